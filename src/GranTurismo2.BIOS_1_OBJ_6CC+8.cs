/*
 * Waits for a status source that is polled for a bitmask, and turns what it reports into a return
 * code. While waiting, bits 4 and 2 of each mask may call handler pointers kept in globals, and a
 * status byte that has been set leads to an 8-byte copy into a caller buffer. CD_ready builds a
 * 64-byte frame, arms a deadline and a pass counter, and then waits through BIOS_1_OBJ_91C and
 * BIOS_1_OBJ_94C. The wait ends when a status byte is set, when the limit is hit, or when S7
 * allows returning 0 at once. BIOS_1_OBJ_7B4 and BIOS_1_OBJ_A7C pop that frame. The entry_ methods
 * repeat the tails of their neighbours, and their names match the addresses 0x8008ADEC and
 * 0x8008AF5C that other methods here dispatch to.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Drains the polled events, then decides the result from the byte at S2. It relies on S1,
        /// S2, S3, S5, S6 and S7 being set up by the caller: S3 is the expected status, S7 an
        /// optional 8-byte destination, and S6 picks between a retry jump and returning 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BIOS_1_OBJ_6CC(CpuContext c, IMemory m)
        {
            // The loop exits only when the poll at 0x8008A588 returns 0, so every queued mask is
            // served before the status byte is read.
            while (true)
            {
                // RA is loaded before each call that must come back here. The later tail jumps
                // leave RA untouched, so their target returns straight to this method's caller.
                c.RA = 2148052060u;
                Dispatcher.Call(c, m, 0x8008A588u);
                c.S0 = c.V0;
                if (c.S0 == 0u)
                {
                    c.V0 = c.S0 & 4u;
                    break;
                }
                // Bit value 4 selects the first handler. Both branches reload V0 with the bit-2
                // test, so the check below always sees bit 2.
                c.V0 = c.S0 & 4u;
                if (c.V0 == 0u)
                {
                    c.V0 = c.S0 & 2u;
                }
                else
                {
                    c.V0 = c.S0 & 2u;
                    c.V0 = 2148139008u;
                    // A nonzero word at 2148139008+30736 is called as a handler; a zero word means
                    // the event is dropped.
                    c.V0 = m.ReadU32(c.V0 + 30736u);
                    if (c.V0 != 0u)
                    {
                        // The handler gets the byte at S5 in A0 and, in A1, the 8-byte buffer that
                        // lies 26560 below 2149384192.
                        c.A0 = (uint)m.ReadU8(c.S5);
                        c.A1 = 2149384192u;
                        c.A1 = c.A1 - 26560u;
                        c.RA = 2148052116u;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    c.V0 = c.S0 & 2u;
                }
                if (c.V0 == 0u)
                {
                    Irq.Poll(c, m);
                }
                else
                {
                    c.V0 = 2148139008u;
                    // The second handler pointer sits 4 bytes lower, at +30732. It gets the byte
                    // at S2 and the buffer 8 bytes below the first one (26568 rather than 26560).
                    c.V0 = m.ReadU32(c.V0 + 30732u);
                    if (c.V0 == 0u)
                    {
                        Irq.Poll(c, m);
                    }
                    else
                    {
                        c.A0 = (uint)m.ReadU8(c.S2);
                        c.A1 = 2149384192u;
                        c.A1 = c.A1 - 26568u;
                        c.RA = 2148052164u;
                        Dispatcher.Call(c, m, c.V0);
                        Irq.Poll(c, m);
                    }
                }
            }
            // After draining, S1 is written to the byte addressed by the pointer stored at
            // 2148139008+31440.
            c.V0 = 2148139008u;
            c.V0 = m.ReadU32(c.V0 + 31440u);
            m.WriteU8(c.V0, (byte)c.S1);
            c.V0 = (uint)m.ReadU8(c.S2);
            c.A2 = c.V0 & 255u;
            c.V0 = 5u;
            // Success needs the status byte to equal S3 or 5. For example, with S3 = 2, status 2
            // or 5 is accepted and status 3 is rejected.
            if (c.A2 == c.S3 || c.A2 == c.V0)
            {
                // Writes S3 over the status byte. This changes nothing when the byte matched S3
                // and replaces it when it was 5.
                m.WriteU8(c.S2, (byte)c.S3);
                c.A1 = c.S7;
                c.A0 = 2149384192u;
                c.A0 = c.A0 - 26568u;
                c.V1 = 7u;
                // A zero S7 skips the copy, but the status is still returned.
                if (c.A1 != 0u)
                {
                    // V1 counts down 7, 6, … 0 and the loop stops when it wraps to -1 (A3), so
                    // exactly 8 bytes are copied. A1 advances only between bytes, and the
                    // increment after the loop leaves it one past the eighth byte.
                    c.A3 = 4294967295u;
                    while (true)
                    {
                        c.V0 = (uint)m.ReadU8(c.A0);
                        c.A0 = c.A0 + 1;
                        c.V1 = c.V1 - 1;
                        m.WriteU8(c.A1, (byte)c.V0);
                        if (c.V1 == c.A3) break;
                        c.A1 = c.A1 + 1;
                        Irq.Poll(c, m);
                    }
                    c.A1 = c.A1 + 1;
                }
                // V0 carries the matched status byte into the jump to 0x8008AD3C.
                c.V0 = c.A2;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x8008AD3Cu);
                return;
            }
            // On a mismatch, a zero S6 retries through 0x8008AB6C; a nonzero S6 returns 0 after
            // the saved registers are restored.
            if (c.S6 == 0u)
            {
                c.V0 = 0u;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x8008AB6Cu);
                return;
            }
            c.V0 = 0u;
            BIOS_1_OBJ_7B4(c, m);
        }

        /// <summary>
        /// Same decision as the tail of BIOS_1_OBJ_6CC, but entered with the drain loop and the S1
        /// write skipped, so the registers must already hold that method's values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8008ACDC(CpuContext c, IMemory m)
        {
            c.V0 = (uint)m.ReadU8(c.S2);
            c.A2 = c.V0 & 255u;
            c.V0 = 5u;
            if (c.A2 == c.S3 || c.A2 == c.V0)
            {
                m.WriteU8(c.S2, (byte)c.S3);
                c.A1 = c.S7;
                c.A0 = 2149384192u;
                c.A0 = c.A0 - 26568u;
                c.V1 = 7u;
                if (c.A1 != 0u)
                {
                    c.A3 = 4294967295u;
                    while (true)
                    {
                        c.V0 = (uint)m.ReadU8(c.A0);
                        c.A0 = c.A0 + 1;
                        c.V1 = c.V1 - 1;
                        m.WriteU8(c.A1, (byte)c.V0);
                        if (c.V1 == c.A3) break;
                        c.A1 = c.A1 + 1;
                        Irq.Poll(c, m);
                    }
                    c.A1 = c.A1 + 1;
                }
                c.V0 = c.A2;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x8008AD3Cu);
                return;
            }
            if (c.S6 == 0u)
            {
                c.V0 = 0u;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x8008AB6Cu);
                return;
            }
            c.V0 = 0u;
            BIOS_1_OBJ_7B4(c, m);
        }

        /// <summary>
        /// Pops the 64-byte frame laid out by CD_ready: RA from +60, FP from +56, S7 down to S0
        /// from +52 to +24, then SP rises by 64. These offsets must match the stores in CD_ready;
        /// the +16 argument slot is not restored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BIOS_1_OBJ_7B4(CpuContext c, IMemory m)
        {
            c.RA = m.ReadU32(c.SP + 60u);
            c.FP = m.ReadU32(c.SP + 56u);
            c.S7 = m.ReadU32(c.SP + 52u);
            c.S6 = m.ReadU32(c.SP + 48u);
            c.S5 = m.ReadU32(c.SP + 44u);
            c.S4 = m.ReadU32(c.SP + 40u);
            c.S3 = m.ReadU32(c.SP + 36u);
            c.S2 = m.ReadU32(c.SP + 32u);
            c.S1 = m.ReadU32(c.SP + 28u);
            c.S0 = m.ReadU32(c.SP + 24u);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Starts a wait. It saves RA, FP and S0–S7 into a new 64-byte frame and points FP, S5 and
        /// S2 at fixed tables and status bytes. It then arms a deadline and a counter and checks
        /// them on the first pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CD_ready(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 64;
            m.WriteU32(c.SP + 52u, c.S7);
            // S7 (from A0) is tested in BIOS_1_OBJ_94C: zero keeps waiting, nonzero returns 0 when
            // no status byte is set.
            c.S7 = c.A0;
            m.WriteU32(c.SP + 36u, c.S3);
            // S3 (from A1) is the 8-byte destination for the result buffers; zero skips the
            // copies.
            c.S3 = c.A1;
            c.A0 = 4294967295u;
            m.WriteU32(c.SP + 60u, c.RA);
            m.WriteU32(c.SP + 56u, c.FP);
            m.WriteU32(c.SP + 48u, c.S6);
            m.WriteU32(c.SP + 44u, c.S5);
            m.WriteU32(c.SP + 40u, c.S4);
            m.WriteU32(c.SP + 32u, c.S2);
            m.WriteU32(c.SP + 28u, c.S1);
            m.WriteU32(c.SP + 24u, c.S0);
            c.RA = 2148052392u;
            // Called with A0 = -1. The V0 it returns plus 0x3C0 (960) becomes the deadline.
            Dispatcher.Call(c, m, 0x8008C338u);
            c.FP = 2148139008u;
            c.FP = c.FP + 30768;
            c.S5 = 2148139008u;
            c.S5 = c.S5 + 30896;
            // S2 points at three consecutive status bytes; S6 = S2+1 and S4 = S2+2 name the second
            // and third.
            c.S2 = 2148139008u;
            c.S2 = c.S2 + 31464;
            c.S6 = c.S2 + 1;
            c.S4 = c.S2 + 2;
            c.V0 = c.V0 + 0x3C0;
            c.At = 2149384192u;
            // The words at 2149384192 minus 26544, 26540 and 26536 hold the deadline, a pass
            // counter reset to 0 here, and a pointer passed in A1 on the failure path.
            m.WriteU32(c.At - 26544u, c.V0);
            c.V0 = 2148073472u;
            c.V0 = c.V0 + 3632;
            c.At = 2149384192u;
            m.WriteU32(c.At - 26540u, 0u);
            c.At = 2149384192u;
            m.WriteU32(c.At - 26536u, c.V0);
            c.A0 = 4294967295u;
            c.RA = 2148052468u;
            // Each pass reads the value again and compares it, signed, against the deadline. For
            // example, with a deadline of 1960, a reading of 1961 counts as expired.
            Dispatcher.Call(c, m, 0x8008C338u);
            c.V1 = 2149384192u;
            c.V1 = m.ReadU32(c.V1 - 26544u);
            c.V1 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
            if (c.V1 == 0u)
            {
                // When the deadline has not passed, the counter is bumped and waiting continues
                // only while its old value is at most 3932160. An old value of 3932160 continues
                // and 3932161 fails, so at most 3932161 passes wait.
                c.V0 = 2149384192u;
                c.V0 = m.ReadU32(c.V0 - 26540u);
                c.V1 = c.V0;
                c.V0 = c.V0 + 1;
                c.At = 2149384192u;
                m.WriteU32(c.At - 26540u, c.V0);
                c.V0 = 3932160u;
                c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    // V0 = 0 tells BIOS_1_OBJ_91C to check for pending events rather than finish
                    // with -1.
                    c.V0 = 0u;
                    BIOS_1_OBJ_91C(c, m);
                    return;
                }
            }
            // Failure path, taken once the deadline passes or the counter runs out. It calls
            // 0x8008E00C with a fixed address, then 0x8008DFF4 with table entries chosen by the
            // status bytes.
            c.A0 = 2148073472u;
            c.A0 = c.A0 + 3488;
            c.RA = 2148052548u;
            Dispatcher.Call(c, m, 0x8008E00Cu);
            // The first two status bytes index 4-byte entries of the table at S5, and the byte at
            // 2148139008+30761 indexes the table at FP. For example, a first status byte of 3
            // reads S5+12.
            c.A0 = (uint)m.ReadU8(c.S2);
            c.V0 = (uint)m.ReadU8(c.S2 + 1);
            c.A1 = 2149384192u;
            c.A1 = m.ReadU32(c.A1 - 26536u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S5;
            c.A0 = c.A0 << 2;
            c.V1 = m.ReadU32(c.V0 + 0);
            c.V0 = 2148139008u;
            c.V0 = (uint)m.ReadU8(c.V0 + 30761u);
            c.A0 = c.A0 + c.S5;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.FP;
            // The entry chosen by the second status byte goes on the stack at SP+16, after the
            // four register arguments A0–A3.
            m.WriteU32(c.SP + 16, c.V1);
            c.A2 = m.ReadU32(c.V0 + 0);
            c.A3 = m.ReadU32(c.A0 + 0);
            c.A0 = 2148073472u;
            c.A0 = c.A0 + 3504;
            c.RA = 2148052624u;
            Dispatcher.Call(c, m, 0x8008DFF4u);
            c.RA = 2148052632u;
            Dispatcher.Call(c, m, 0x8008B4C8u);
            // Ends the wait with V0 = -1 by jumping, without a new RA, to 0x8008AEA4.
            c.V0 = 4294967295u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x8008AEA4u);
        }

        /// <summary>
        /// Repeats CD_ready from the second read onward and keeps the stored deadline and counter.
        /// BIOS_1_OBJ_94C jumps to 0x8008ADEC to wait another pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8008ADEC(CpuContext c, IMemory m)
        {
            c.A0 = 4294967295u;
            c.RA = 2148052468u;
            Dispatcher.Call(c, m, 0x8008C338u);
            c.V1 = 2149384192u;
            c.V1 = m.ReadU32(c.V1 - 26544u);
            c.V1 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
            if (c.V1 == 0u)
            {
                c.V0 = 2149384192u;
                c.V0 = m.ReadU32(c.V0 - 26540u);
                c.V1 = c.V0;
                c.V0 = c.V0 + 1;
                c.At = 2149384192u;
                m.WriteU32(c.At - 26540u, c.V0);
                c.V0 = 3932160u;
                c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.V0 = 0u;
                    BIOS_1_OBJ_91C(c, m);
                    return;
                }
            }
            c.A0 = 2148073472u;
            c.A0 = c.A0 + 3488;
            c.RA = 2148052548u;
            Dispatcher.Call(c, m, 0x8008E00Cu);
            c.A0 = (uint)m.ReadU8(c.S2);
            c.V0 = (uint)m.ReadU8(c.S2 + 1);
            c.A1 = 2149384192u;
            c.A1 = m.ReadU32(c.A1 - 26536u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S5;
            c.A0 = c.A0 << 2;
            c.V1 = m.ReadU32(c.V0 + 0);
            c.V0 = 2148139008u;
            c.V0 = (uint)m.ReadU8(c.V0 + 30761u);
            c.A0 = c.A0 + c.S5;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.FP;
            m.WriteU32(c.SP + 16, c.V1);
            c.A2 = m.ReadU32(c.V0 + 0);
            c.A3 = m.ReadU32(c.A0 + 0);
            c.A0 = 2148073472u;
            c.A0 = c.A0 + 3504;
            c.RA = 2148052624u;
            Dispatcher.Call(c, m, 0x8008DFF4u);
            c.RA = 2148052632u;
            Dispatcher.Call(c, m, 0x8008B4C8u);
            c.V0 = 4294967295u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x8008AEA4u);
        }

        /// <summary>
        /// A nonzero V0 finishes at once with -1. Otherwise 0x8008BDCC is called, and a zero result
        /// jumps to 0x8008AF5C to inspect the status bytes without draining.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BIOS_1_OBJ_91C(CpuContext c, IMemory m)
        {
            if (c.V0 != 0u)
            {
                c.V0 = 4294967295u;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x8008B004u);
                return;
            }
            c.V0 = 4294967295u;
            c.RA = 2148052660u;
            Dispatcher.Call(c, m, 0x8008BDCCu);
            if (c.V0 == 0u)
            {
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x8008AF5Cu);
                return;
            }
            // Keeps the low two bits of the byte behind the pointer at +31440 in S1 (for example
            // 0x17 keeps 3). BIOS_1_OBJ_94C writes S1 back there after draining.
            c.V0 = 2148139008u;
            c.V0 = m.ReadU32(c.V0 + 31440u);
            c.V0 = (uint)m.ReadU8(c.V0);
            c.S1 = c.V0 & 3u;
            BIOS_1_OBJ_94C(c, m);
        }

        /// <summary>
        /// Drains events like BIOS_1_OBJ_6CC, except that the first handler gets the second status
        /// byte (S6). Afterwards it reports whichever of the third or second status bytes is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BIOS_1_OBJ_94C(CpuContext c, IMemory m)
        {
            while (true)
            {
                c.RA = 2148052700u;
                Dispatcher.Call(c, m, 0x8008A588u);
                c.S0 = c.V0;
                if (c.S0 == 0u)
                {
                    c.V0 = c.S0 & 4u;
                    break;
                }
                c.V0 = c.S0 & 4u;
                if (c.V0 == 0u)
                {
                    c.V0 = c.S0 & 2u;
                }
                else
                {
                    c.V0 = c.S0 & 2u;
                    c.V0 = 2148139008u;
                    c.V0 = m.ReadU32(c.V0 + 30736u);
                    if (c.V0 != 0u)
                    {
                        c.A0 = (uint)m.ReadU8(c.S6);
                        c.A1 = 2149384192u;
                        c.A1 = c.A1 - 26560u;
                        c.RA = 2148052756u;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    c.V0 = c.S0 & 2u;
                }
                if (c.V0 == 0u)
                {
                    Irq.Poll(c, m);
                }
                else
                {
                    c.V0 = 2148139008u;
                    c.V0 = m.ReadU32(c.V0 + 30732u);
                    if (c.V0 == 0u)
                    {
                        Irq.Poll(c, m);
                    }
                    else
                    {
                        c.A0 = (uint)m.ReadU8(c.S2);
                        c.A1 = 2149384192u;
                        c.A1 = c.A1 - 26568u;
                        c.RA = 2148052804u;
                        Dispatcher.Call(c, m, c.V0);
                        Irq.Poll(c, m);
                    }
                }
            }
            c.V0 = 2148139008u;
            c.V0 = m.ReadU32(c.V0 + 31440u);
            m.WriteU8(c.V0, (byte)c.S1);
            // The third status byte is checked first. A nonzero value is cleared, the buffer 26552
            // below 2149384192 is copied to S3, and the byte itself becomes the result.
            c.V0 = (uint)m.ReadU8(c.S4);
            c.A2 = c.V0 & 255u;
            if (c.A2 != 0u)
            {
                m.WriteU8(c.S2 + 2, 0);
                c.A0 = 2149384192u;
                c.A0 = c.A0 - 26552u;
                c.A1 = c.S3;
                // With S3 zero the copy is skipped, but the same status is still returned at the
                // end.
                if (c.S3 != 0u)
                {
                    c.V1 = 7u;
                    c.A3 = 4294967295u;
                    while (true)
                    {
                        c.V0 = (uint)m.ReadU8(c.A0);
                        c.A0 = c.A0 + 1;
                        c.V1 = c.V1 - 1;
                        m.WriteU8(c.A1, (byte)c.V0);
                        if (c.V1 == c.A3) break;
                        c.A1 = c.A1 + 1;
                        Irq.Poll(c, m);
                    }
                    c.A1 = c.A1 + 1;
                    c.V0 = c.A2;
                    Irq.Poll(c, m);
                    Dispatcher.Call(c, m, 0x8008B004u);
                    return;
                }
            }
            else
            {
                // If the third byte is zero, the second status byte is checked instead; its data
                // sits in the buffer 26560 below 2149384192.
                c.V0 = (uint)m.ReadU8(c.S4 - 1);
                c.A2 = c.V0 & 255u;
                if (c.A2 == 0u)
                {
                    // If neither byte is set and S7 is zero, the wait loops back through
                    // 0x8008ADEC, so the deadline and counter keep advancing. Otherwise the frame
                    // is popped and 0 is returned.
                    if (c.S7 == 0u)
                    {
                        c.V0 = 0u;
                        Irq.Poll(c, m);
                        Dispatcher.Call(c, m, 0x8008ADECu);
                        return;
                    }
                    c.V0 = 0u;
                    BIOS_1_OBJ_A7C(c, m);
                    return;
                }
                // The second status byte is cleared before its buffer is copied, so it reads as
                // zero on the next check.
                m.WriteU8(c.S2 + 1, 0);
                c.A1 = c.S3;
                c.A0 = 2149384192u;
                c.A0 = c.A0 - 26560u;
                c.V1 = 7u;
                if (c.A1 != 0u)
                {
                    c.A3 = 4294967295u;
                    while (true)
                    {
                        c.V0 = (uint)m.ReadU8(c.A0);
                        c.A0 = c.A0 + 1;
                        c.V1 = c.V1 - 1;
                        m.WriteU8(c.A1, (byte)c.V0);
                        if (c.V1 == c.A3) break;
                        c.A1 = c.A1 + 1;
                        Irq.Poll(c, m);
                    }
                    c.A1 = c.A1 + 1;
                }
            }
            // V0 becomes the nonzero status byte that was found, and control jumps to 0x8008B004
            // with RA unchanged.
            c.V0 = c.A2;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x8008B004u);
        }

        /// <summary>
        /// Same checks as the tail of BIOS_1_OBJ_94C, without the drain or the S1 write.
        /// BIOS_1_OBJ_91C jumps to 0x8008AF5C when 0x8008BDCC returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8008AF5C(CpuContext c, IMemory m)
        {
            c.V0 = (uint)m.ReadU8(c.S4);
            c.A2 = c.V0 & 255u;
            if (c.A2 != 0u)
            {
                m.WriteU8(c.S2 + 2, 0);
                c.A0 = 2149384192u;
                c.A0 = c.A0 - 26552u;
                c.A1 = c.S3;
                if (c.S3 != 0u)
                {
                    c.V1 = 7u;
                    c.A3 = 4294967295u;
                    while (true)
                    {
                        c.V0 = (uint)m.ReadU8(c.A0);
                        c.A0 = c.A0 + 1;
                        c.V1 = c.V1 - 1;
                        m.WriteU8(c.A1, (byte)c.V0);
                        if (c.V1 == c.A3) break;
                        c.A1 = c.A1 + 1;
                        Irq.Poll(c, m);
                    }
                    c.A1 = c.A1 + 1;
                    c.V0 = c.A2;
                    Irq.Poll(c, m);
                    Dispatcher.Call(c, m, 0x8008B004u);
                    return;
                }
            }
            else
            {
                c.V0 = (uint)m.ReadU8(c.S4 - 1);
                c.A2 = c.V0 & 255u;
                if (c.A2 == 0u)
                {
                    if (c.S7 == 0u)
                    {
                        c.V0 = 0u;
                        Irq.Poll(c, m);
                        Dispatcher.Call(c, m, 0x8008ADECu);
                        return;
                    }
                    c.V0 = 0u;
                    BIOS_1_OBJ_A7C(c, m);
                    return;
                }
                m.WriteU8(c.S2 + 1, 0);
                c.A1 = c.S3;
                c.A0 = 2149384192u;
                c.A0 = c.A0 - 26560u;
                c.V1 = 7u;
                if (c.A1 != 0u)
                {
                    c.A3 = 4294967295u;
                    while (true)
                    {
                        c.V0 = (uint)m.ReadU8(c.A0);
                        c.A0 = c.A0 + 1;
                        c.V1 = c.V1 - 1;
                        m.WriteU8(c.A1, (byte)c.V0);
                        if (c.V1 == c.A3) break;
                        c.A1 = c.A1 + 1;
                        Irq.Poll(c, m);
                    }
                    c.A1 = c.A1 + 1;
                }
            }
            c.V0 = c.A2;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x8008B004u);
        }

        /// <summary>
        /// Same frame pop as BIOS_1_OBJ_7B4. BIOS_1_OBJ_94C uses it to return 0 with RA again
        /// holding the value CD_ready saved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BIOS_1_OBJ_A7C(CpuContext c, IMemory m)
        {
            c.RA = m.ReadU32(c.SP + 60u);
            c.FP = m.ReadU32(c.SP + 56u);
            c.S7 = m.ReadU32(c.SP + 52u);
            c.S6 = m.ReadU32(c.SP + 48u);
            c.S5 = m.ReadU32(c.SP + 44u);
            c.S4 = m.ReadU32(c.SP + 40u);
            c.S3 = m.ReadU32(c.SP + 36u);
            c.S2 = m.ReadU32(c.SP + 32u);
            c.S1 = m.ReadU32(c.SP + 28u);
            c.S0 = m.ReadU32(c.SP + 24u);
            c.SP = c.SP + 64u;
        }
    }
}
