/*
 * Builds and fills in a record that one dispatched call returns, driven by the value passed in A0
 * and by three flag words passed in A1, A2 and A3. It saves its callee-saved registers in an
 * 80-byte stack frame and spills A1 to A3 into the caller's argument slots, so it can read them
 * back later as flags. The record pointer stays in S3 from its creation to the end. Depending on
 * the flags and on the first call's result, which is kept in FP, it sets a count byte, sets up
 * 208-byte entries, copies a 64-byte block into a fixed area, writes several byte, halfword and
 * bit fields, and passes an aligned address to the final calls. Every callee is reached through
 * Dispatcher.Call by address, with registers in CpuContext and memory in IMemory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// NoInlining keeps this as its own .NET method; all inputs and outputs travel through the
    /// register fields of c and the memory behind m.
    /// </summary>
    [MethodImpl (MethodImplOptions.NoInlining)]
    public static void entry_80013108 (CpuContext c, IMemory m)
    {
        // Opens an 80-byte frame: SP+40..76 hold saved registers, SP+16..28 are outgoing stack
        // arguments and SP+32 is a local word.
        c.SP = c.SP - 80u;
        m.WriteU32 (c.SP + 68u, c.S7);
        // A0 is copied into S7 because A0 is reused for every call argument; S7 is passed again to
        // several later calls.
        c.S7 = c.A0;
        c.V0 = 2148073472u;
        m.WriteU32 (c.SP + 40u, c.S0);
        c.S0 = m.ReadU32 (c.V0 + 11884u);
        m.WriteU32 (c.SP + 76u, c.RA);
        m.WriteU32 (c.SP + 72u, c.FP);
        m.WriteU32 (c.SP + 64u, c.S6);
        m.WriteU32 (c.SP + 60u, c.S5);
        m.WriteU32 (c.SP + 56u, c.S4);
        m.WriteU32 (c.SP + 52u, c.S3);
        m.WriteU32 (c.SP + 48u, c.S2);
        m.WriteU32 (c.SP + 44u, c.S1);
        // A1, A2 and A3 go into the caller's argument slots above this frame (SP+84, +88, +92), so
        // they survive the calls and can be read again as flags.
        m.WriteU32 (c.SP + 84u, c.A1);
        m.WriteU32 (c.SP + 88u, c.A2);
        m.WriteU32 (c.SP + 92u, c.A3);
        // Before each dispatch, RA is loaded with a constant, which the callee receives as its
        // return address.
        c.RA = 2147561808u;
        Dispatcher.Call (c, m, 2147587384u);
        c.A0 = 0;
        c.T0 = 2149384192u;
        c.T0 = c.T0 - 10924u;
        // S5 is a signed 16-bit value read from a fixed area and sign-extended; it later indexes
        // 164-byte entries in the same area.
        c.S5 = (uint)(short)m.ReadU16 (c.T0 + 16408u);
        // FP keeps the first call's result; a nonzero value selects the one-entry setup, the value
        // 10 at offset 10 and the second buffer address near the end.
        c.FP = c.V0;
        c.RA = 2147561832u;
        Dispatcher.Call (c, m, 2147996220u);
        c.A0 = c.S7;
        // The second call's result goes into the local word at SP+32, whose address is passed
        // later as an argument.
        m.WriteU32 (c.SP + 32u, c.V0);
        c.RA = 2147561844u;
        Dispatcher.Call (c, m, 2147621484u);
        c.A0 = 0;
        c.A1 = 1u;
        // S4 is the result of the call made with the original A0; its halfword at +2 and its bytes
        // +68..+131 are read later.
        c.S4 = c.V0;
        c.A2 = c.S4;
        c.A3 = c.A0;
        // Three zero stack arguments go with A0=0, A1=1, A2=S4 and A3=0; this call's result
        // becomes S3, the record that every later write targets.
        m.WriteU32 (c.SP + 16u, 0u);
        m.WriteU32 (c.SP + 20u, 0u);
        m.WriteU32 (c.SP + 24u, 0u);
        c.RA = 2147561880u;
        Dispatcher.Call (c, m, 2147551792u);
        c.S3 = c.V0;
        c.A1 = (uint)m.ReadU16 (c.S4 + 2u);
        c.A0 = c.S0;
        c.RA = 2147561896u;
        Dispatcher.Call (c, m, 2147975532u);
        c.A0 = c.V0;
        c.A1 = 2147614720u;
        c.A1 = c.A1 + 10668u;
        // S0 takes the local slot's address before the call, so it is still available in the
        // branch where the result is zero.
        c.S0 = c.SP + 32u;
        c.RA = 2147561916u;
        Dispatcher.Call (c, m, 2148060928u);
        if (c.V0 == 0u)
        {
            c.A0 = c.S0;
            c.RA = 2147561932u;
            Dispatcher.Call (c, m, 2147586172u);
            c.A0 = c.S3;
            c.A1 = c.V0;
            c.RA = 2147561944u;
            Dispatcher.Call (c, m, 2147870192u);
        }

        c.T1 = m.ReadU32 (c.SP + 92u);
        // The six-entry setup runs only when the A3 argument is nonzero and bit 0 of the A2
        // argument is set.
        if (c.T1 != 0u)
        {
            c.T2 = m.ReadU32 (c.SP + 88u);
            c.V0 = c.T2 & 1u;
            if (c.V0 == 0u)
            {
                c.V0 = 6u;
            }
            else
            {
                c.V0 = 6u;
                // The count byte at S3+90 becomes 6; the loop after the copy reads it back as its
                // bound.
                m.WriteU8 (c.S3 + 90u, (byte)c.V0);
                c.S0 = 0u;
                c.S2 = 5u;
                c.S1 = 92u;
                // Six passes, i from 0 to 5: entry i at S3+92+208*i receives 5-i, the local slot
                // address and the A3 flag. The last pass uses offset 92+5*208=1132 and the value
                // 0.
                while (true)
                {
                    c.V0 = (uint)((int)c.S0 < 6 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.A0 = c.S3 + c.S1;
                        break;
                    }

                    c.A0 = c.S3 + c.S1;
                    c.A1 = c.S2 - c.S0;
                    c.A3 = m.ReadU32 (c.SP + 92u);
                    c.A2 = c.SP + 32u;
                    c.RA = 2147562024u;
                    Dispatcher.Call (c, m, 2147561340u);
                    c.S1 = c.S1 + 208u;
                    c.S0 = c.S0 + 1u;
                    Irq.Poll (c, m);
                }

                c.V0 = 2149384192u;
                c.A0 = c.V0 - 26464u;
                c.V1 = c.S4 + 68u;
                // OR-ing source and destination and testing the low two bits checks that both are
                // 4-byte aligned; aligned pointers get plain 32-bit accesses, others get
                // left/right partial accesses.
                c.V0 = c.V1 | c.A0;
                c.V0 = c.V0 & 3u;
                if (c.V0 == 0u)
                {
                    // Copies the 64 bytes from S4+68 up to S4+132 to a fixed destination, 16 bytes
                    // per pass, ending when the source reaches S4+132.
                    c.V0 = c.S4 + 132u;
                    while (true)
                    {
                        c.T3 = m.ReadU32 (c.V1);
                        c.T0 = m.ReadU32 (c.V1 + 4u);
                        c.T1 = m.ReadU32 (c.V1 + 8u);
                        c.T2 = m.ReadU32 (c.V1 + 12u);
                        m.WriteU32 (c.A0, c.T3);
                        m.WriteU32 (c.A0 + 4u, c.T0);
                        m.WriteU32 (c.A0 + 8u, c.T1);
                        m.WriteU32 (c.A0 + 12u, c.T2);
                        c.V1 = c.V1 + 16u;
                        if (c.V1 == c.V0) break;
                        c.A0 = c.A0 + 16u;
                        Irq.Poll (c, m);
                    }
                }
                else
                {
                    c.V0 = c.S4 + 132u;
                    while (true)
                    {
                        // Each ReadWordLeft/ReadWordRight pair builds one 32-bit word from a
                        // possibly unaligned address; the write pairs store it the same way.
                        c.T3 = m.ReadWordLeft (c.T3, c.V1 + 3u);
                        c.T3 = m.ReadWordRight (c.T3, c.V1);
                        c.T0 = m.ReadWordLeft (c.T0, c.V1 + 7u);
                        c.T0 = m.ReadWordRight (c.T0, c.V1 + 4u);
                        c.T1 = m.ReadWordLeft (c.T1, c.V1 + 11u);
                        c.T1 = m.ReadWordRight (c.T1, c.V1 + 8u);
                        c.T2 = m.ReadWordLeft (c.T2, c.V1 + 15u);
                        c.T2 = m.ReadWordRight (c.T2, c.V1 + 12u);
                        m.WriteWordLeft (c.A0 + 3u, c.T3);
                        m.WriteWordRight (c.A0, c.T3);
                        m.WriteWordLeft (c.A0 + 7u, c.T0);
                        m.WriteWordRight (c.A0 + 4u, c.T0);
                        m.WriteWordLeft (c.A0 + 11u, c.T1);
                        m.WriteWordRight (c.A0 + 8u, c.T1);
                        m.WriteWordLeft (c.A0 + 15u, c.T2);
                        m.WriteWordRight (c.A0 + 12u, c.T2);
                        c.V1 = c.V1 + 16u;
                        if (c.V1 == c.V0) break;
                        c.A0 = c.A0 + 16u;
                        Irq.Poll (c, m);
                    }
                }
                c.A0 = c.A0 + 16u;
                c.S2 = 0u;
                c.V0 = 2149384192u;
                c.S6 = c.V0 - 26400u;
                // S1 starts at 65536|20442 = 85978 and grows by 448 per entry, so entry i is
                // paired with the fixed-area address S6+85978+448*i.
                c.S1 = 65536u;
                c.S1 = c.S1 | 20442u;
                c.S0 = 92u;
                // The bound is read again from the count byte on each pass; entry i passes the
                // address 8 bytes into its 208-byte entry.
                while (true)
                {
                    c.V0 = (uint)m.ReadU8 (c.S3 + 90u);
                    c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.A0 = c.S3 + c.S0;
                        break;
                    }

                    c.A0 = c.S3 + c.S0;
                    c.A0 = c.A0 + 8u;
                    c.A1 = c.S1 + c.S6;
                    c.RA = 2147562248u;
                    Dispatcher.Call (c, m, 2147971500u);
                    c.S1 = c.S1 + 448u;
                    c.S0 = c.S0 + 208u;
                    c.S2 = c.S2 + 1u;
                    Irq.Poll (c, m);
                }
            }
        }

        // A nonzero first-call result sets the count byte to 1, so the loop below handles only
        // entry 0; when both branches run, this replaces the earlier 6.
        if (c.FP == 0u)
        {
            c.V0 = 1u;
        }
        else
        {
            c.V0 = 1u;
            m.WriteU8 (c.S3 + 90u, (byte)c.V0);
            c.A0 = c.S7;
            c.RA = 2147562284u;
            // A call on the original A0 returns a value that goes, with a fixed address, to one
            // call; the same fixed address alone then goes to the next call.
            Dispatcher.Call (c, m, 2147589104u);
            c.A0 = c.V0;
            c.S0 = 2148270080u;
            c.S0 = c.S0 + 16464u;
            c.A1 = c.S0;
            c.RA = 2147562304u;
            Dispatcher.Call (c, m, 2147866836u);
            c.A0 = c.S0;
            c.RA = 2147562312u;
            Dispatcher.Call (c, m, 2147917276u);
            // The same aligned-or-unaligned 64-byte copy from S4+68 as in the branch above.
            c.V0 = 2149384192u;
            c.A0 = c.V0 - 26464u;
            c.V1 = c.S4 + 68u;
            c.V0 = c.V1 | c.A0;
            c.V0 = c.V0 & 3u;
            if (c.V0 == 0u)
            {
                c.V0 = c.S4 + 132u;
                while (true)
                {
                    c.T3 = m.ReadU32 (c.V1);
                    c.T0 = m.ReadU32 (c.V1 + 4u);
                    c.T1 = m.ReadU32 (c.V1 + 8u);
                    c.T2 = m.ReadU32 (c.V1 + 12u);
                    m.WriteU32 (c.A0, c.T3);
                    m.WriteU32 (c.A0 + 4u, c.T0);
                    m.WriteU32 (c.A0 + 8u, c.T1);
                    m.WriteU32 (c.A0 + 12u, c.T2);
                    c.V1 = c.V1 + 16u;
                    if (c.V1 == c.V0) break;
                    c.A0 = c.A0 + 16u;
                    Irq.Poll (c, m);
                }
            }
            else
            {
                c.V0 = c.S4 + 132u;
                while (true)
                {
                    c.T3 = m.ReadWordLeft (c.T3, c.V1 + 3u);
                    c.T3 = m.ReadWordRight (c.T3, c.V1);
                    c.T0 = m.ReadWordLeft (c.T0, c.V1 + 7u);
                    c.T0 = m.ReadWordRight (c.T0, c.V1 + 4u);
                    c.T1 = m.ReadWordLeft (c.T1, c.V1 + 11u);
                    c.T1 = m.ReadWordRight (c.T1, c.V1 + 8u);
                    c.T2 = m.ReadWordLeft (c.T2, c.V1 + 15u);
                    c.T2 = m.ReadWordRight (c.T2, c.V1 + 12u);
                    m.WriteWordLeft (c.A0 + 3u, c.T3);
                    m.WriteWordRight (c.A0, c.T3);
                    m.WriteWordLeft (c.A0 + 7u, c.T0);
                    m.WriteWordRight (c.A0 + 4u, c.T0);
                    m.WriteWordLeft (c.A0 + 11u, c.T1);
                    m.WriteWordRight (c.A0 + 8u, c.T1);
                    m.WriteWordLeft (c.A0 + 15u, c.T2);
                    m.WriteWordRight (c.A0 + 12u, c.T2);
                    c.V1 = c.V1 + 16u;
                    if (c.V1 == c.V0) break;
                    c.A0 = c.A0 + 16u;
                    Irq.Poll (c, m);
                }
            }
            c.A0 = c.A0 + 16u;
            c.S2 = 0u;
            c.V0 = 2149384192u;
            // The same per-entry loop as above, here with S4 as the base register because S4's
            // earlier value is no longer read.
            c.S4 = c.V0 - 26400u;
            c.S1 = 65536u;
            c.S1 = c.S1 | 20442u;
            c.S0 = 92u;
            while (true)
            {
                c.V0 = (uint)m.ReadU8 (c.S3 + 90u);
                c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.A0 = c.S3 + c.S0;
                    break;
                }

                c.A0 = c.S3 + c.S0;
                c.A0 = c.A0 + 8u;
                c.A1 = c.S1 + c.S4;
                c.RA = 2147562524u;
                Dispatcher.Call (c, m, 2147971500u);
                c.S1 = c.S1 + 448u;
                c.S0 = c.S0 + 208u;
                c.S2 = c.S2 + 1u;
                Irq.Poll (c, m);
            }
        }

        c.T3 = m.ReadU32 (c.SP + 84u);
        // A zero A1 argument triggers a call with S5, 0 and FP, then a call on the record with
        // A1=0, A2=-1, A3=3 and four stack arguments.
        if (c.T3 != 0u)
        {
            c.V0 = 1u;
        }
        else
        {
            c.V0 = 1u;
            c.A0 = c.S5;
            c.A1 = 0u;
            c.A2 = c.FP;
            c.RA = 2147562572u;
            Dispatcher.Call (c, m, 2147581956u);
            c.A0 = c.S3;
            c.A1 = 0u;
            c.A2 = uint.MaxValue;
            c.A3 = 3u;
            // V0 = (((S5*5)<<3)+S5)<<2 + 4 = 164*S5 + 4; for S5 = 2 this is 332, the word at
            // offset 4 of entry 2 in the table at T0.
            c.V0 = c.S5 << 2;
            c.V0 = c.V0 + c.S5;
            c.V0 = c.V0 << (int)(c.A3 & 31);
            c.V0 = c.V0 + c.S5;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + 4u;
            c.T0 = 2149384192u;
            c.T0 = c.T0 - 10924u;
            c.V0 = c.T0 + c.V0;
            m.WriteU32 (c.SP + 16u, 0u);
            m.WriteU32 (c.SP + 20u, c.V0);
            m.WriteU32 (c.SP + 24u, 0u);
            m.WriteU32 (c.SP + 28u, c.S5);
            c.RA = 2147562644u;
            Dispatcher.Call (c, m, 2147553280u);
            c.V0 = 1u;
        }

        // V0 is 1 on both paths above, so offset 9 is always set to 1.
        m.WriteU8 (c.S3 + 9u, (byte)c.V0);
        // Offset 10 ends as 1 when FP is zero and as 10 when FP is nonzero; the later write makes
        // it 12 whenever the A1 argument is nonzero.
        if (c.FP == 0u)
        {
            m.WriteU8 (c.S3 + 10u, (byte)c.V0);
        }
        else
        {
            m.WriteU8 (c.S3 + 10u, (byte)c.V0);
            c.V0 = 10u;
            m.WriteU8 (c.S3 + 10u, (byte)c.V0);
        }

        c.T1 = m.ReadU32 (c.SP + 84u);
        if (c.T1 == 0u)
        {
            c.V0 = 12u;
        }
        else
        {
            c.V0 = 12u;
            m.WriteU8 (c.S3 + 10u, (byte)c.V0);
        }

        c.A0 = c.S7;
        c.RA = 2147562696u;
        Dispatcher.Call (c, m, 2147584176u);
        c.A0 = c.S7;
        // Results of calls on S7 fill the halfwords at 1404 and 1414; the third result is reduced
        // to 1 if nonzero, else 0, for bit 0 of the word at 1416.
        m.WriteU16 (c.S3 + 1404u, (ushort)c.V0);
        c.RA = 2147562708u;
        Dispatcher.Call (c, m, 2147587324u);
        c.A0 = c.S7;
        m.WriteU16 (c.S3 + 1414u, (ushort)c.V0);
        c.RA = 2147562720u;
        Dispatcher.Call (c, m, 2147587448u);
        c.A0 = c.S7;
        c.A1 = 4294967294u;
        c.V1 = m.ReadU32 (c.S3 + 1416u);
        c.V0 = (uint)(0u < c.V0 ? 1 : 0);
        // Mask 4294967294 clears only bit 0, so the other bits of the word at 1416 keep their
        // values.
        c.V1 = c.V1 & c.A1;
        c.V1 = c.V1 | c.V0;
        m.WriteU32 (c.S3 + 1416u, c.V1);
        c.RA = 2147562752u;
        Dispatcher.Call (c, m, 2147587516u);
        c.A0 = c.S7;
        // Mask 4294967289 clears bits 1 and 2, which take the low two bits of the next result
        // shifted left by one; a result of 7 gives 3<<1 = 6.
        c.A1 = 4294967289u;
        c.V0 = c.V0 & 3u;
        c.V1 = m.ReadU32 (c.S3 + 1416u);
        c.V0 = c.V0 << 1;
        c.V1 = c.V1 & c.A1;
        c.V1 = c.V1 | c.V0;
        m.WriteU32 (c.S3 + 1416u, c.V1);
        c.RA = 2147562788u;
        Dispatcher.Call (c, m, 2147583388u);
        // Only the low byte of this call's result is stored at 1408.
        m.WriteU8 (c.S3 + 1408u, (byte)c.V0);
        c.T2 = m.ReadU32 (c.SP + 92u);
        // Under the same flags as the six-entry setup, the halfword at 1414 is replaced: the
        // halfword at offset 156 of entry S5 is masked to 14 bits (0..16383) and 5 is added, so
        // 16386 becomes 2+5 = 7.
        if (c.T2 == 0u)
        {
            c.V1 = 65536u;
        }
        else
        {
            c.V1 = 65536u;
            c.T3 = m.ReadU32 (c.SP + 88u);
            c.V0 = c.T3 & 1u;
            if (c.V0 == 0u)
            {
                c.V0 = c.S5 << 2;
            }
            else
            {
                c.V0 = c.S5 << 2;
                c.V0 = c.V0 + c.S5;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.S5;
                c.V0 = c.V0 << 2;
                c.T0 = 2149384192u;
                c.T0 = c.T0 - 10924u;
                c.V0 = c.V0 + c.T0;
                c.V0 = (uint)m.ReadU16 (c.V0 + 156u);
                c.V0 = c.V0 & 16383u;
                c.V0 = c.V0 + 5u;
                m.WriteU16 (c.S3 + 1414u, (ushort)c.V0);
                c.V1 = 65536u;
            }
        }

        // S1 is a base address rounded down to a multiple of 4 by the mask 4294967292: base+68568
        // normally, base+50880 when FP is nonzero.
        c.V1 = c.V1 | 3032u;
        c.V0 = 2149384192u;
        c.A1 = c.V0 - 26400u;
        c.V1 = c.A1 + c.V1;
        c.A0 = 4294967292u;
        if (c.FP == 0u)
        {
            c.S1 = c.V1 & c.A0;
        }
        else
        {
            c.S1 = c.V1 & c.A0;
            c.V0 = 50880u;
            c.V0 = c.A1 + c.V0;
            c.S1 = c.V0 & c.A0;
        }

        c.A0 = c.S1;
        c.RA = 2147562928u;
        // S1 is passed alone first; when the A1 argument is zero it is passed again with the word
        // at offset 4 of entry S5, and then with that entry's offset-12 address (S0+8).
        Dispatcher.Call (c, m, 2147553632u);
        c.T1 = m.ReadU32 (c.SP + 84u);
        if (c.T1 != 0u)
        {
            c.S0 = c.S5 << 2;
        }
        else
        {
            c.S0 = c.S5 << 2;
            c.S0 = c.S0 + c.S5;
            c.S0 = c.S0 << 3;
            c.S0 = c.S0 + c.S5;
            c.S0 = c.S0 << 2;
            c.S0 = c.S0 + 4u;
            c.T2 = 2149384192u;
            c.T2 = c.T2 - 10924u;
            c.S0 = c.T2 + c.S0;
            c.A1 = m.ReadU32 (c.S0);
            c.A0 = c.S1;
            c.RA = 2147562988u;
            Dispatcher.Call (c, m, 2147553668u);
            c.A0 = c.S1;
            c.A1 = c.S0 + 8u;
            c.RA = 2147563000u;
            Dispatcher.Call (c, m, 2147559864u);
        }

        // Restores RA, FP and S0 to S7 from the frame and releases its 80 bytes, the reverse of
        // the prologue.
        c.RA = m.ReadU32 (c.SP + 76u);
        c.FP = m.ReadU32 (c.SP + 72u);
        c.S7 = m.ReadU32 (c.SP + 68u);
        c.S6 = m.ReadU32 (c.SP + 64u);
        c.S5 = m.ReadU32 (c.SP + 60u);
        c.S4 = m.ReadU32 (c.SP + 56u);
        c.S3 = m.ReadU32 (c.SP + 52u);
        c.S2 = m.ReadU32 (c.SP + 48u);
        c.S1 = m.ReadU32 (c.SP + 44u);
        c.S0 = m.ReadU32 (c.SP + 40u);
        c.SP = c.SP + 80u;
    }
}
