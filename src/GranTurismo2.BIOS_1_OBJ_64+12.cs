/*
 * Reads up to eight bytes through a pointer stored at 0x800A7ADC, for as long as bit 0x20 stays
 * set in the byte behind the pointer at 0x800A7AD0. It records the first two of those bytes as a
 * status pair, then branches on a one-byte kind code kept at SP+0x10. BIOS_1_OBJ_64 does the read
 * and the bookkeeping, then tail-jumps through a five-entry table at 0x80090E14 for kinds 1 to 5,
 * and otherwise to entry_8008AAB8. The BIOS_1_OBJ_264 to BIOS_1_OBJ_4B0 methods store state bytes
 * near 0x800A7AE8, copy the eight bytes from SP+0x18 into buffers near 0x801C9838, put a result
 * code in V0 and leave through 0x8008AAD8, while BIOS_1_OBJ_550 pops a 0x30-byte frame. CD_sync
 * opens a 0x40-byte frame, arms a deadline and a pass counter, and then either reports and returns
 * -1 or continues in BIOS_1_OBJ_69C. All methods share one CpuContext under MIPS register
 * conventions, so registers set by one method are inputs to the next.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static unsafe partial class GranTurismo2
    {
        /// <summary>
        /// Expects the kind code at SP+0x10 and a pointer in A0. Only the low three bits of the
        /// byte at A0 are compared with the kind, so a byte of 0x0B matches kind 3. On a mismatch
        /// it clears S0 and tail-jumps to 0x8008A5DC without reading bytes or touching the status
        /// words.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BIOS_1_OBJ_64(CpuContext c, IMemory m)
        {
            c.V0 = m.ReadU8(c.A0);
            c.V1 = m.ReadU8(c.SP + 0x10);
            c.V0 = c.V0 & 0x7;
            if (c.V1 != c.V0)
            {
                c.S0 = 0x0;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x8008A5DC);
                return;
            }
            // S0 counts the bytes read, and A0 is the base of the eight-byte buffer at SP+0x18.
            c.S0 = 0x0;
            c.A0 = c.SP + 0x18;
            while (true)
            {
                // Each pass rereads the pointer at 0x800A7AD0 and tests bit 0x20 of the byte it
                // points to. The loop stops as soon as that bit is clear, so zero bytes may be
                // read.
                c.V0 = 0x800A0000;
                c.V0 = m.ReadU32(c.V0 + 0x7AD0);
                c.V0 = m.ReadU8(c.V0);
                c.V0 = c.V0 & 0x20;
                if (c.V0 == 0x0)
                {
                    c.V1 = c.A0 + c.S0;
                    break;
                }
                // The destination is computed before S0 is incremented, so the first byte lands at
                // SP+0x18 and the eighth at SP+0x1F.
                c.V1 = c.A0 + c.S0;
                c.V0 = 0x800A0000;
                c.V0 = m.ReadU32(c.V0 + 0x7ADC);
                c.V0 = m.ReadU8(c.V0);
                c.S0 = c.S0 + 0x1;
                m.WriteU8(c.V1, (byte)c.V0);
                // This signed compare caps the read at eight bytes even if bit 0x20 stays set.
                // With five bytes available, S0 ends at 5.
                c.V0 = (uint)((int)c.S0 < 8 ? 1 : 0);
                if (c.V0 == 0x0)
                {
                    break;
                }
                // Irq.Poll runs at each loop back-edge and before each tail transfer in these
                // methods.
                Irq.Poll(c, m);
            }
            // Pads the rest of the buffer with zeros so all eight bytes are defined. With S0 = 5
            // it writes SP+0x1D through SP+0x1F, and with S0 = 8 it writes nothing.
            c.V0 = (uint)((int)c.S0 < 8 ? 1 : 0);
            if (c.V0 == 0x0)
            {
                c.V1 = c.S0;
            }
            else
            {
                c.V1 = c.S0;
                c.A0 = c.SP + 0x18;
                c.V0 = c.A0 + c.V1;
                while (true)
                {
                    m.WriteU8(c.V0, 0x0);
                    c.V1 = c.V1 + 0x1;
                    c.V0 = (uint)((int)c.V1 < 8 ? 1 : 0);
                    if (c.V0 == 0x0)
                    {
                        break;
                    }
                    c.V0 = c.A0 + c.V1;
                    Irq.Poll(c, m);
                }
                c.V0 = c.A0 + c.V1;
            }
            // After the read, writes 1 to the byte behind the pointer at 0x800A7AD0, and 7 to the
            // bytes behind the pointers at 0x800A7AD4 and 0x800A7AE0; V1 holds the 7 for both of
            // the last two stores.
            c.V1 = 0x800A0000;
            c.V1 = m.ReadU32(c.V1 + 0x7AD0);
            c.V0 = 0x1;
            m.WriteU8(c.V1, (byte)c.V0);
            c.V0 = 0x800A0000;
            c.V0 = m.ReadU32(c.V0 + 0x7AD4);
            c.V1 = 0x7;
            m.WriteU8(c.V0, (byte)c.V1);
            c.V0 = 0x800A0000;
            c.V0 = m.ReadU32(c.V0 + 0x7AE0);
            m.WriteU8(c.V0, (byte)c.V1);
            // For kind 3, the status record is left unchanged when a table word is zero; that word
            // is at 0x800A79D0 plus four times the byte at 0x800A7829. Every other kind updates
            // the record.
            c.V1 = m.ReadU8(c.SP + 0x10);
            c.V0 = 0x3;
            bool skipStatusRecord = false;
            if (c.V1 == c.V0)
            {
                c.V0 = 0x800A0000;
                c.V0 = m.ReadU8(c.V0 + 0x7829);
                c.V0 = c.V0 << 2;
                c.At = 0x800A0000;
                c.At = c.At + c.V0;
                c.V0 = m.ReadU32(c.At + 0x79D0);
                skipStatusRecord = c.V0 == 0x0;
            }
            if (!skipStatusRecord)
            {
                // The counter at 0x800A7820 rises only on a rising edge of bit 0x10, meaning the
                // stored status at 0x800A7818 lacked it and the new first byte has it. With old
                // 0x02 and new 0x12 it increments; with old 0x12 and new 0x12 it does not.
                c.V0 = 0x800A0000;
                c.V0 = m.ReadU32(c.V0 + 0x7818);
                c.V0 = c.V0 & 0x10;
                if (c.V0 == 0x0)
                {
                    c.V0 = m.ReadU8(c.SP + 0x18);
                    c.V0 = c.V0 & 0x10;
                    if (c.V0 != 0x0)
                    {
                        c.V0 = 0x800A0000;
                        c.V0 = m.ReadU32(c.V0 + 0x7820);
                        c.V0 = c.V0 + 0x1;
                        c.At = 0x800A0000;
                        m.WriteU32(c.At + 0x7820, c.V0);
                    }
                }
                // The first two bytes become the new status pair at 0x800A7818 and 0x800A781C. S1
                // gets the first byte masked with 0x1D, which later methods here test for nonzero;
                // when the record is skipped, S1 keeps its earlier value.
                c.V0 = m.ReadU8(c.SP + 0x18);
                c.V1 = m.ReadU8(c.SP + 0x19);
                c.V0 = c.V0 & 0xFF;
                c.S1 = c.V0 & 0x1D;
                c.At = 0x800A0000;
                m.WriteU32(c.At + 0x7818, c.V0);
                c.At = 0x800A0000;
                m.WriteU32(c.At + 0x781C, c.V1);
            }
            // Kind 5 with the signed word at 0x800A7814 at 3 or above calls 0x8008DFF4 with A0 =
            // 0x80090DCC. The word is then read again, and only if it is still at least 3 does a
            // second call pass A1 to A3 as the 0x800A7830 table word for the index at 0x800A7829,
            // the stored status, and the second byte.
            c.V1 = m.ReadU8(c.SP + 0x10);
            c.V0 = 0x5;
            if (c.V1 == c.V0)
            {
                c.V0 = 0x800A0000;
                c.V0 = m.ReadU32(c.V0 + 0x7814);
                c.V0 = (uint)((int)c.V0 < 3 ? 1 : 0);
                if (c.V0 == 0x0)
                {
                    c.A0 = 0x80090000;
                    c.A0 = c.A0 + 0xDCC;
                    // RA holds the address just after this call site, as a MIPS jal would set it.
                    c.RA = 0x8008A770;
                    Dispatcher.Call(c, m, 0x8008DFF4);
                    c.V0 = 0x800A0000;
                    c.V0 = m.ReadU32(c.V0 + 0x7814);
                    c.V0 = (uint)((int)c.V0 < 3 ? 1 : 0);
                    if (c.V0 == 0x0)
                    {
                        c.V0 = 0x800A0000;
                        c.V0 = m.ReadU8(c.V0 + 0x7829);
                        c.A2 = 0x800A0000;
                        c.A2 = m.ReadU32(c.A2 + 0x7818);
                        c.A3 = 0x800A0000;
                        c.A3 = m.ReadU32(c.A3 + 0x781C);
                        c.V0 = c.V0 << 2;
                        c.A1 = 0x800A0000;
                        c.A1 = c.A1 + c.V0;
                        c.A1 = m.ReadU32(c.A1 + 0x7830);
                        c.A0 = 0x80090000;
                        c.A0 = c.A0 + 0xDD8;
                        c.RA = 0x8008A7BC;
                        Dispatcher.Call(c, m, 0x8008DFF4);
                    }
                }
            }
            // Kind minus one is compared unsigned, so kinds 1 to 5 give indexes 0 to 4. Kind 0
            // wraps to 0xFFFFFFFF and takes the fallback along with kinds above 5.
            c.V0 = m.ReadU8(c.SP + 0x10);
            c.V1 = c.V0 - 0x1;
            c.V0 = (uint)(c.V1 < 5 ? 1 : 0);
            if (c.V0 == 0x0)
            {
                c.V0 = c.V1 << 2;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x8008AAB8);
                return;
            }
            // The target is the word at 0x80090E14 + 4*(kind-1); for kind 3, V0 = 8 and the
            // address is read from 0x80090E1C.
            c.V0 = c.V1 << 2;
            c.At = 0x80090000;
            c.At = c.At + c.V0;
            c.V0 = m.ReadU32(c.At + 0xE14);
            Dispatcher.Call(c, m, c.V0);
        }

        /// <summary>
        /// Picks a state code from S1 and the table at 0x800A78D0. A nonzero S1 stores 5 and
        /// returns 2; otherwise a nonzero table word for the index at 0x800A7829 stores 3 and
        /// returns 1; otherwise it stores 2 and returns 2. Each path copies the eight bytes at
        /// SP+0x18 to 0x801C9838 before leaving through 0x8008AAD8 with the code in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BIOS_1_OBJ_264(CpuContext c, IMemory m)
        {
            if (c.S1 == 0x0)
            {
                c.V0 = 0x5;
            }
            else
            {
                c.V0 = 0x5;
                c.V1 = 0x800A0000;
                c.V1 = c.V1 + 0x7AE8;
                m.WriteU8(c.V1, (byte)c.V0);
                c.V1 = 0x801D0000;
                // 0x801D0000 - 0x67C8 gives 0x801C9838, the destination of the copy.
                c.V1 = c.V1 - 0x67C8;
                if (c.V1 == 0x0)
                {
                    c.A1 = c.SP + 0x18;
                    Irq.Poll(c, m);
                    Dispatcher.Call(c, m, 0x8008A930);
                    return;
                }
                c.A1 = c.SP + 0x18;
                // A0 counts down from 7, and the loop exits once it wraps to 0xFFFFFFFF (held in
                // A2), so exactly eight bytes are copied for counts 7 down to 0.
                c.A0 = 7;
                c.A2 = uint.MaxValue;
                while (true)
                {
                    c.V0 = m.ReadU8(c.A1);
                    c.A1 = c.A1 + 0x1;
                    c.A0 = c.A0 - 0x1;
                    m.WriteU8(c.V1, (byte)c.V0);
                    if (c.A0 == c.A2)
                    {
                        break;
                    }
                    c.V1 = c.V1 + 0x1;
                    Irq.Poll(c, m);
                }
                // V1 also advances on exit, ending one past the buffer at 0x801C9840.
                c.V1 = c.V1 + 0x1;
                c.V0 = 0x2;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x8008AAD8);
                return;
            }
            // The index byte at 0x800A7829 is scaled by four to select a word in the table at
            // 0x800A78D0.
            c.V0 = 0x800A0000;
            c.V0 = m.ReadU8(c.V0 + 0x7829);
            c.V0 = c.V0 << 2;
            c.At = 0x800A0000;
            c.At = c.At + c.V0;
            c.V0 = m.ReadU32(c.At + 0x78D0);
            if (c.V0 == 0x0)
            {
                c.V0 = 0x3;
            }
            else
            {
                c.V0 = 0x3;
                c.V1 = 0x800A0000;
                c.V1 = c.V1 + 0x7AE8;
                m.WriteU8(c.V1, (byte)c.V0);
                c.V1 = 0x801D0000;
                c.V1 = c.V1 - 0x67C8;
                if (c.V1 == 0x0)
                {
                    c.A1 = c.SP + 0x18;
                }
                else
                {
                    c.A1 = c.SP + 0x18;
                    c.A0 = 7;
                    c.A2 = uint.MaxValue;
                    while (true)
                    {
                        c.V0 = m.ReadU8(c.A1);
                        c.A1 = c.A1 + 0x1;
                        c.A0 = c.A0 - 0x1;
                        m.WriteU8(c.V1, (byte)c.V0);
                        if (c.A0 == c.A2)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 0x1;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 0x1;
                }
                c.V0 = 0x1;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x8008AAD8);
                return;
            }
            // Last case, with S1 zero and a zero table word: state 2 and return code 2.
            c.V1 = 0x800A0000;
            c.V1 = c.V1 + 0x7AE8;
            c.V0 = 0x2;
            m.WriteU8(c.V1, (byte)c.V0);
            c.V1 = 0x801D0000;
            c.V1 = c.V1 - 0x67C8;
            if (c.V1 == 0x0)
            {
                c.A1 = c.SP + 0x18;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x8008A930);
                return;
            }
            c.A1 = c.SP + 0x18;
            c.A0 = 7;
            c.A2 = uint.MaxValue;
            while (true)
            {
                c.V0 = m.ReadU8(c.A1);
                c.A1 = c.A1 + 0x1;
                c.A0 = c.A0 - 0x1;
                m.WriteU8(c.V1, (byte)c.V0);
                if (c.A0 == c.A2)
                {
                    break;
                }
                c.V1 = c.V1 + 0x1;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 0x1;
            c.V0 = 0x2;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x8008AAD8);
        }

        /// <summary>
        /// Stores 5 in the state byte at 0x800A7AE8 when S1 is nonzero and 2 otherwise. It copies
        /// the eight bytes at SP+0x18 to 0x801C9838 and leaves with 2 in V0, whatever S1 was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BIOS_1_OBJ_364(CpuContext c, IMemory m)
        {
            if (c.S1 == 0x0)
            {
                c.V0 = 0x2;
            }
            else
            {
                c.V0 = 0x2;
                c.V0 = 0x5;
            }
            c.At = 0x800A0000;
            m.WriteU8(c.At + 0x7AE8, (byte)c.V0);
            c.V1 = 0x801D0000;
            c.V1 = c.V1 - 0x67C8;
            if (c.V1 == 0x0)
            {
                c.A1 = c.SP + 0x18;
            }
            else
            {
                c.A1 = c.SP + 0x18;
                c.A0 = 7;
                c.A2 = uint.MaxValue;
                while (true)
                {
                    c.V0 = m.ReadU8(c.A1);
                    c.A1 = c.A1 + 0x1;
                    c.A0 = c.A0 - 0x1;
                    m.WriteU8(c.V1, (byte)c.V0);
                    if (c.A0 == c.A2)
                    {
                        break;
                    }
                    c.V1 = c.V1 + 0x1;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 0x1;
            }
            c.V0 = 0x2;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x8008AAD8);
        }

        /// <summary>
        /// Sets return code 2 and continues at 0x8008AAD8; BIOS_1_OBJ_264 also dispatches here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8008A930(CpuContext c, IMemory m)
        {
            c.V0 = 0x2;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x8008AAD8);
        }

        /// <summary>
        /// Works on the second state byte at 0x800A7AE9 and the buffer at 0x801C9840 (0x801D0000 -
        /// 0x67C0). S0 equal to 1 clears S1; in BIOS_1_OBJ_64, S0 ends as the number of bytes read.
        /// The stored state is then 5 for a nonzero S1 and 1 otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BIOS_1_OBJ_3B0(CpuContext c, IMemory m)
        {
            if (c.S1 == 0x0)
            {
                c.V0 = 0x1;
            }
            else
            {
                c.V0 = 0x1;
                if (c.S0 == c.V0)
                {
                    c.S1 = 0x0;
                }
            }
            if (c.S1 == 0x0)
            {
                c.V1 = 0x1;
            }
            else
            {
                c.V1 = 0x1;
                c.V1 = 0x5;
            }
            c.V0 = 0x800A0000;
            c.V0 = c.V0 + 0x7AE8;
            m.WriteU8(c.V0 + 0x1, (byte)c.V1);
            c.V1 = 0x801D0000;
            c.V1 = c.V1 - 0x67C0;
            if (c.V1 == 0x0)
            {
                c.A1 = c.SP + 0x18;
            }
            else
            {
                c.A1 = c.SP + 0x18;
                c.A0 = 7;
                c.A2 = uint.MaxValue;
                while (true)
                {
                    c.V0 = m.ReadU8(c.A1);
                    c.A1 = c.A1 + 0x1;
                    c.A0 = c.A0 - 0x1;
                    m.WriteU8(c.V1, (byte)c.V0);
                    if (c.A0 == c.A2)
                    {
                        break;
                    }
                    c.V1 = c.V1 + 0x1;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 0x1;
            }
            // Then clears the bytes behind the pointers at 0x800A7AD0 and 0x800A7AD4, and leaves
            // with 4 in V0.
            c.V0 = 0x800A0000;
            c.V0 = m.ReadU32(c.V0 + 0x7AD0);
            m.WriteU8(c.V0, 0x0);
            c.V1 = 0x800A0000;
            c.V1 = m.ReadU32(c.V1 + 0x7AD4);
            c.V0 = 0x4;
            m.WriteU8(c.V1, 0x0);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x8008AAD8);
        }

        /// <summary>
        /// Writes 4 to the state byte at 0x800A7AEA, reads it back into 0x800A7AE9, and copies the
        /// eight bytes at SP+0x18 to both 0x801C9848 and 0x801C9840 before leaving with 4 in V0.
        /// The first copy uses V1 as the counter and A0 as the destination, the reverse of the
        /// second; both copy eight bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BIOS_1_OBJ_430(CpuContext c, IMemory m)
        {
            c.A0 = 0x801D0000;
            c.A0 = c.A0 - 0x67B8;
            c.V0 = 0x800A0000;
            c.V0 = c.V0 + 0x7AE8;
            c.V1 = 0x4;
            m.WriteU8(c.V0 + 0x2, (byte)c.V1);
            c.V1 = m.ReadU8(c.V0 + 0x2);
            c.A1 = c.SP + 0x18;
            m.WriteU8(c.V0 + 0x1, (byte)c.V1);
            if (c.A0 == 0x0)
            {
                c.V1 = 0x7;
            }
            else
            {
                c.V1 = 0x7;
                c.A2 = uint.MaxValue;
                while (true)
                {
                    c.V0 = m.ReadU8(c.A1);
                    c.A1 = c.A1 + 0x1;
                    c.V1 = c.V1 - 0x1;
                    m.WriteU8(c.A0, (byte)c.V0);
                    if (c.V1 == c.A2)
                    {
                        break;
                    }
                    c.A0 = c.A0 + 0x1;
                    Irq.Poll(c, m);
                }
                c.A0 = c.A0 + 0x1;
            }
            c.V1 = 0x801D0000;
            c.V1 = c.V1 - 0x67C0;
            if (c.V1 == 0x0)
            {
                c.A1 = c.SP + 0x18;
            }
            else
            {
                c.A1 = c.SP + 0x18;
                c.A0 = 7;
                c.A2 = uint.MaxValue;
                while (true)
                {
                    c.V0 = m.ReadU8(c.A1);
                    c.A1 = c.A1 + 0x1;
                    c.A0 = c.A0 - 0x1;
                    m.WriteU8(c.V1, (byte)c.V0);
                    if (c.A0 == c.A2)
                    {
                        break;
                    }
                    c.V1 = c.V1 + 0x1;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 0x1;
            }
            c.V0 = 0x4;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x8008AAD8);
        }

        /// <summary>
        /// Same pattern one slot lower: writes 5 to 0x800A7AE9 and copies that value to 0x800A7AE8.
        /// It copies the eight bytes to 0x801C9838 and 0x801C9840 and leaves with 6 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BIOS_1_OBJ_4B0(CpuContext c, IMemory m)
        {
            c.A0 = 0x801D0000;
            c.A0 = c.A0 - 0x67C8;
            c.V0 = 0x800A0000;
            c.V0 = c.V0 + 0x7AE8;
            c.V1 = 0x5;
            m.WriteU8(c.V0 + 0x1, (byte)c.V1);
            c.V1 = m.ReadU8(c.V0 + 0x1);
            c.A1 = c.SP + 0x18;
            m.WriteU8(c.V0, (byte)c.V1);
            if (c.A0 == 0x0)
            {
                c.V1 = 0x7;
            }
            else
            {
                c.V1 = 0x7;
                c.A2 = uint.MaxValue;
                while (true)
                {
                    c.V0 = m.ReadU8(c.A1);
                    c.A1 = c.A1 + 0x1;
                    c.V1 = c.V1 - 0x1;
                    m.WriteU8(c.A0, (byte)c.V0);
                    if (c.V1 == c.A2)
                    {
                        break;
                    }
                    c.A0 = c.A0 + 0x1;
                    Irq.Poll(c, m);
                }
                c.A0 = c.A0 + 0x1;
            }
            c.V1 = 0x801D0000;
            c.V1 = c.V1 - 0x67C0;
            if (c.V1 == 0x0)
            {
                c.A1 = c.SP + 0x18;
            }
            else
            {
                c.A1 = c.SP + 0x18;
                c.A0 = 7;
                c.A2 = uint.MaxValue;
                while (true)
                {
                    c.V0 = m.ReadU8(c.A1);
                    c.A1 = c.A1 + 0x1;
                    c.A0 = c.A0 - 0x1;
                    m.WriteU8(c.V1, (byte)c.V0);
                    if (c.A0 == c.A2)
                    {
                        break;
                    }
                    c.V1 = c.V1 + 0x1;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 0x1;
            }
            c.V0 = 0x6;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x8008AAD8);
        }

        /// <summary>
        /// Fallback for kinds outside 1 to 5. It calls 0x8008E00C with A0 = 0x80090DF4, then
        /// 0x8008DFF4 with A0 = 0x80090E08 and the kind byte in A1, and returns 0 through
        /// BIOS_1_OBJ_550. The kind is read again from SP+0x10 after the first call instead of
        /// being kept in a register.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8008AAB8(CpuContext c, IMemory m)
        {
            c.A0 = 0x80090000;
            c.A0 = c.A0 + 0xDF4;
            c.RA = 0x8008AAC4;
            Dispatcher.Call(c, m, 0x8008E00C);
            c.A1 = (uint)m.ReadU8(c.SP + 0x10);
            c.A0 = 0x80090000;
            c.A0 = c.A0 + 0xE08;
            c.RA = 0x8008AAD4;
            Dispatcher.Call(c, m, 0x8008DFF4);
            c.V0 = 0x0;
            BIOS_1_OBJ_550(c, m);
        }

        /// <summary>
        /// Returns 0 by setting V0 and popping the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8008AAD4(CpuContext c, IMemory m)
        {
            c.V0 = 0x0;
            BIOS_1_OBJ_550(c, m);
        }

        /// <summary>
        /// Epilogue of the 0x30-byte frame: restores RA, S1 and S0 from SP+0x28, SP+0x24 and
        /// SP+0x20, then pops the frame. V0 is left as the caller set it, so it carries the return
        /// value. SP must equal the value the matching prologue left, or the wrong words are
        /// restored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BIOS_1_OBJ_550(CpuContext c, IMemory m)
        {
            c.RA = m.ReadU32(c.SP + 0x28);
            c.S1 = m.ReadU32(c.SP + 0x24);
            c.S0 = m.ReadU32(c.SP + 0x20);
            c.SP = c.SP + 0x30;
        }

        /// <summary>
        /// Opens a 0x40-byte frame, saves S0 to S7, FP and RA, and keeps the two arguments in S6
        /// and S7. The first call to 0x8008C338 with A0 = -1 returns a value in V0, which plus
        /// 0x3C0 becomes the deadline; a value of 1000 gives 1960.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CD_sync(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 0x40;
            m.WriteU32(c.SP + 0x30, c.S6);
            c.S6 = c.A0;
            m.WriteU32(c.SP + 0x34, c.S7);
            c.S7 = c.A1;
            c.A0 = uint.MaxValue;
            m.WriteU32(c.SP + 0x3C, c.RA);
            m.WriteU32(c.SP + 0x38, c.FP);
            m.WriteU32(c.SP + 0x2C, c.S5);
            m.WriteU32(c.SP + 0x28, c.S4);
            m.WriteU32(c.SP + 0x24, c.S3);
            m.WriteU32(c.SP + 0x20, c.S2);
            m.WriteU32(c.SP + 0x1C, c.S1);
            m.WriteU32(c.SP + 0x18, c.S0);
            c.RA = 0x8008AB28;
            Dispatcher.Call(c, m, 0x8008C338);

            // FP and S4 point at the tables at 0x800A7830 and 0x800A78B0, and S2 and S5 point at
            // the state bytes 0x800A7AE8 and 0x800A7AE9. entry_8008AB6C relies on these registers
            // already being set.
            c.FP = 0x800A0000;
            c.FP = c.FP + 0x7830;
            c.S4 = 0x800A0000;
            c.S4 = c.S4 + 0x78B0;
            c.S2 = 0x800A0000;
            c.S2 = c.S2 + 0x7AE8;
            c.S5 = c.S2 + 0x1;
            c.S3 = 0x2;

            // The deadline goes to 0x801C9850, the pass counter at 0x801C9854 starts at 0, and
            // 0x801C9858 holds 0x80090E28, which is later passed as A1 in the report.
            c.V0 = c.V0 + 0x3C0;
            c.At = 0x801D0000;
            m.WriteU32(c.At - 0x67B0, c.V0);
            c.V0 = 0x80090000;
            c.V0 = c.V0 + 0xE28;
            c.At = 0x801D0000;
            m.WriteU32(c.At - 0x67AC, 0x0);
            c.At = 0x801D0000;
            m.WriteU32(c.At - 0x67A8, c.V0);
            // The second value is compared signed with the deadline. While the deadline is not
            // below it, the counter is post-incremented, and the check passes if the old count was
            // at most 0x3C0000. With deadline 1960, a value of 1961 fails at once, and a value of
            // 1500 with an old count of 0x3C0001 also fails.
            c.A0 = uint.MaxValue;
            c.RA = 0x8008AB74;
            Dispatcher.Call(c, m, 0x8008C338);
            c.V1 = 0x801D0000;
            c.V1 = m.ReadU32(c.V1 - 0x67B0);
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            bool withinBudget = false;
            if (c.V1 == 0x0)
            {
                c.V0 = 0x801D0000;
                c.V0 = m.ReadU32(c.V0 - 0x67AC);
                c.V1 = c.V0;
                c.V0 = c.V0 + 0x1;
                c.At = 0x801D0000;
                m.WriteU32(c.At - 0x67AC, c.V0);
                c.V0 = 0x3C0000;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                withinBudget = c.V0 == 0x0;
            }
            // Failure path: calls 0x8008E00C with A0 = 0x80090DA0, then 0x8008DFF4 with A0 =
            // 0x80090DB0. Its other arguments are A1 = the word at 0x801C9858, A2 = the 0x800A7830
            // word for the index at 0x800A7829, and A3 = the 0x800A78B0 word for the state byte at
            // 0x800A7AE8.
            if (!withinBudget)
            {
                c.A0 = 0x80090000;
                c.A0 = c.A0 + 0xDA0;
                c.RA = 0x8008ABC4;
                Dispatcher.Call(c, m, 0x8008E00C);

                c.A0 = m.ReadU8(c.S2);
                c.V0 = m.ReadU8(c.S2 + 0x1);
                c.A1 = 0x801D0000;
                c.A1 = m.ReadU32(c.A1 - 0x67A8);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.S4;
                c.A0 = c.A0 << 2;
                c.V1 = m.ReadU32(c.V0);
                c.V0 = 0x800A0000;
                c.V0 = m.ReadU8(c.V0 + 0x7829);
                c.A0 = c.A0 + c.S4;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.FP;
                // The 0x800A78B0 word for the state byte at 0x800A7AE9 goes in the stack slot at
                // SP+0x10, where MIPS calls pass a fifth argument.
                m.WriteU32(c.SP + 0x10, c.V1);
                c.A2 = m.ReadU32(c.V0);
                c.A3 = m.ReadU32(c.A0);
                c.A0 = 0x80090000;
                c.A0 = c.A0 + 0xDB0;
                c.RA = 0x8008AC10;
                Dispatcher.Call(c, m, 0x8008DFF4);
                // After 0x8008B4C8, V0 becomes -1 and control continues at 0x8008AC24.
                c.RA = 0x8008AC18;
                Dispatcher.Call(c, m, 0x8008B4C8);

                c.V0 = uint.MaxValue;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x8008AC24);
                return;
            }

            // Within budget: V0 = 0 sends BIOS_1_OBJ_69C down its main path.
            c.V0 = 0x0;
            BIOS_1_OBJ_69C(c, m);
        }

        /// <summary>
        /// Re-entry point that repeats CD_sync's deadline and counter check without re-arming the
        /// deadline or resetting the counter, so each pass through here uses one count. It relies
        /// on S2, S4 and FP as CD_sync left them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8008AB6C(CpuContext c, IMemory m)
        {
            c.A0 = uint.MaxValue;
            c.RA = 0x8008AB74;
            Dispatcher.Call(c, m, 0x8008C338);
            c.V1 = 0x801D0000;
            c.V1 = m.ReadU32(c.V1 - 0x67B0);
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            bool withinBudget = false;
            if (c.V1 == 0x0)
            {
                c.V0 = 0x801D0000;
                c.V0 = m.ReadU32(c.V0 - 0x67AC);
                c.V1 = c.V0;
                c.V0 = c.V0 + 0x1;
                c.At = 0x801D0000;
                m.WriteU32(c.At - 0x67AC, c.V0);
                c.V0 = 0x3C0000;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                withinBudget = c.V0 == 0x0;
            }
            if (!withinBudget)
            {
                c.A0 = 0x80090000;
                c.A0 = c.A0 + 0xDA0;
                c.RA = 0x8008ABC4;
                Dispatcher.Call(c, m, 0x8008E00C);

                c.A0 = m.ReadU8(c.S2);
                c.V0 = m.ReadU8(c.S2 + 0x1);
                c.A1 = 0x801D0000;
                c.A1 = m.ReadU32(c.A1 - 0x67A8);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.S4;
                c.A0 = c.A0 << 2;
                c.V1 = m.ReadU32(c.V0);
                c.V0 = 0x800A0000;
                c.V0 = m.ReadU8(c.V0 + 0x7829);
                c.A0 = c.A0 + c.S4;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.FP;
                m.WriteU32(c.SP + 0x10, c.V1);
                c.A2 = m.ReadU32(c.V0);
                c.A3 = m.ReadU32(c.A0);
                c.A0 = 0x80090000;
                c.A0 = c.A0 + 0xDB0;
                c.RA = 0x8008AC10;
                Dispatcher.Call(c, m, 0x8008DFF4);
                c.RA = 0x8008AC18;
                Dispatcher.Call(c, m, 0x8008B4C8);

                c.V0 = uint.MaxValue;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x8008AC24);
                return;
            }
            c.V0 = 0x0;
            BIOS_1_OBJ_69C(c, m);
        }

        /// <summary>
        /// Branches on V0: a nonzero value goes to 0x8008AD3C with -1 in V0. Otherwise it calls
        /// 0x8008BDCC; a zero result goes to 0x8008ACDC, and a nonzero one puts the low two bits of
        /// the byte behind the pointer at 0x800A7AD0 in S1 and continues in BIOS_1_OBJ_6CC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BIOS_1_OBJ_69C(CpuContext c, IMemory m)
        {
            if (c.V0 != 0x0)
            {
                c.V0 = uint.MaxValue;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x8008AD3C);
                return;
            }
            // V0 is set to -1 before the call, and the call's result then replaces it for the zero
            // test.
            c.V0 = uint.MaxValue;
            c.RA = 0x8008AC34;
            Dispatcher.Call(c, m, 0x8008BDCC);
            if (c.V0 == 0x0)
            {
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x8008ACDC);
                return;
            }
            c.V0 = 0x800A0000;
            c.V0 = m.ReadU32(c.V0 + 0x7AD0);
            c.V0 = m.ReadU8(c.V0);
            c.S1 = c.V0 & 0x3;
            BIOS_1_OBJ_6CC(c, m);
        }
    }
}
