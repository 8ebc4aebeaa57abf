/*
 * Runs an update for the record passed in A0 and ends by handing control to another address. If
 * the word at 0x800A7720 is nonzero, it first checks the record and then up to four sub-records
 * spaced 0xF0 bytes apart, passing each ready one to the handler stored at 0x800A76A8. In the same
 * gated loop it repeats a handshake while the countdown at 0x800A7718 stays above zero: calls to
 * 0x800A76A4 and 0x80087EA8, stores at 0x801C95C0/0x801C95BC, a wait on bit 7 and setting bit 4.
 * It then picks one of two state words at 0x800A76F4, calls 0x800A76BC on a record chosen by that
 * state, and continues at an address the state selects. entry_80089000 and entry_8008914C repeat
 * these steps from midway, reading S0–S4 as this method leaves them.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Keeps the record pointer in S1 for the whole method. Every exit is a Dispatcher.Call to
        /// a continuation address, either followed by return or at the very end, so the chosen
        /// address decides what runs next.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PDRESRES_OBJ_1874(CpuContext c, IMemory m)
        {
            // The gate word at 0x800A7720 controls both the first check and the loop. It is read
            // again before the loop because the handler called in between may change it.
            c.V0 = 0x800A0000;
            c.V0 = m.ReadU32(c.V0 + 0x00007720u);
            // Opens a 0x30-byte frame and saves RA and S0–S6 at 0x10–0x2C. Nothing in this method
            // restores them or SP, so the continuations reached by the final Dispatcher.Call
            // targets start with this frame still open.
            c.SP = (uint)((int)c.SP + -0x30);
            m.WriteU32(c.SP + 0x00000014u, c.S1);
            // A0 is overwritten by each call below, so the record pointer has to live in S1.
            c.S1 = c.A0;
            m.WriteU32(c.SP + 0x0000002Cu, c.RA);
            m.WriteU32(c.SP + 0x00000028u, c.S6);
            m.WriteU32(c.SP + 0x00000024u, c.S5);
            m.WriteU32(c.SP + 0x00000020u, c.S4);
            m.WriteU32(c.SP + 0x0000001Cu, c.S3);
            m.WriteU32(c.SP + 0x00000018u, c.S2);

            if (c.V0 == 0x0)
            {
                m.WriteU32(c.SP + 0x00000010u, c.S0);
            }
            else
            {
                m.WriteU32(c.SP + 0x00000010u, c.S0);
                // The record goes to the handler only when its bytes 0x37 and 0x38 are both zero
                // and the record is pending.
                c.V0 = (uint)m.ReadU8(c.S1 + 0x00000037u);
                if (c.V0 == 0x0)
                {
                    c.V0 = (uint)m.ReadU8(c.S1 + 0x00000038u);
                    if (c.V0 == 0x0)
                    {
                        // A record whose word 0x10 points back to itself counts as pending without
                        // looking at byte 0x39; otherwise byte 0x39 must be zero. Example: S1 =
                        // 0x80100000 with word 0x10 = 0x80100000 skips the 0x39 test.
                        c.V0 = m.ReadU32(c.S1 + 0x00000010u);
                        bool pending = true;
                        if (c.S1 != c.V0)
                        {
                            c.V0 = (uint)m.ReadU8(c.S1 + 0x00000039u);
                            pending = c.V0 == 0x0;
                        }

                        if (pending)
                        {
                            // Word 0x30 is a pointer, and the handler runs only if the byte it
                            // points to is zero.
                            c.V0 = m.ReadU32(c.S1 + 0x00000030u);
                            c.V0 = (uint)m.ReadU8(c.V0);
                            if (c.V0 == 0x0)
                            {
                                c.V0 = 0x800A0000;
                                c.V0 = m.ReadU32(c.V0 + 0x000076A8u);
                                c.A0 = c.S1;
                                c.RA = 0x80088F7Cu;
                                Dispatcher.Call(c, m, c.V0);
                            }
                        }
                    }
                }
            }

            // With the gate at zero the loop is skipped, S0 stays -1, and control goes straight to
            // the state selection.
            c.S5 = 0x800A0000;
            c.S5 = m.ReadU32(c.S5 + 0x00007720u);
            if (c.S5 == 0x0)
            {
                c.S0 = 0xFFFFFFFFu;
            }
            else
            {
                // S0 counts passes starting at -1, and S3 holds the 0x3C that each pass stores at
                // 0x801C95C0. S2 starts one stride below zero (-0xF0), so the pass with S0 = 0
                // lands on offset 0.
                c.S0 = 0xFFFFFFFFu;
                c.S3 = 0x0000003Cu;
                c.S2 = 0xFFFFFF10u;
                while (true)
                {
                    c.V0 = 0x800A0000;
                    // The decremented countdown is written back on both branches. A count of 1
                    // becomes 0 and ends the loop before that pass does any work.
                    c.V0 = m.ReadU32(c.V0 + 0x00007718u);
                    c.V0 = c.V0 - 1u;
                    c.At = 0x800A0000;
                    if ((int)c.V0 <= 0)
                    {
                        m.WriteU32(c.At + 0x00007718u, c.V0);
                        break;
                    }

                    m.WriteU32(c.At + 0x00007718u, c.V0);
                    // The first pass (S0 = -1) works only on the main record. Later passes first
                    // run the same pending checks on the sub-record at (word 0x0C of the record) +
                    // S2.
                    if ((int)c.S0 < 0)
                    {
                        c.A0 = c.S1;
                    }
                    else
                    {
                        c.A0 = c.S1;
                        // Trace: for S0 = 0, 1, 2, 3, S2 is 0, 0xF0, 0x1E0 and 0x2D0, so each of
                        // the four sub-records is checked once. Here A0 is that sub-record, so the
                        // handler at 0x800A76A8 gets the sub-record rather than S1.
                        c.V0 = m.ReadU32(c.S1 + 0x0000000Cu);
                        c.A0 = c.V0 + c.S2;
                        c.V0 = (uint)m.ReadU8(c.A0 + 0x00000037u);
                        if (c.V0 == 0x0)
                        {
                            c.V0 = (uint)m.ReadU8(c.A0 + 0x00000038u);
                            if (c.V0 == 0x0)
                            {
                                c.V0 = m.ReadU32(c.A0 + 0x00000010u);
                                bool pending = true;
                                if (c.A0 != c.V0)
                                {
                                    c.V0 = (uint)m.ReadU8(c.A0 + 0x00000039u);
                                    pending = c.V0 == 0x0;
                                }

                                if (pending)
                                {
                                    c.V0 = m.ReadU32(c.A0 + 0x00000030u);
                                    c.V0 = (uint)m.ReadU8(c.V0);
                                    if (c.V0 == 0x0)
                                    {
                                        c.V0 = 0x800A0000;
                                        c.V0 = m.ReadU32(c.V0 + 0x000076A8u);
                                        c.RA = 0x80089034u;
                                        Dispatcher.Call(c, m, c.V0);
                                    }
                                }
                            }
                        }
                        // The calls below take the main record again.
                        c.A0 = c.S1;
                    }

                    // Calls the routine at 0x800A76A4 with A1 = 1 and passes the low byte of its
                    // result as A1 to 0x80087EA8. A negative result from the second call ends the
                    // method through 0x800894A8.
                    c.V0 = 0x800A0000;
                    c.V0 = m.ReadU32(c.V0 + 0x000076A4u);
                    c.A1 = 0x00000000u | 0x00000001u;
                    c.RA = 0x8008904Cu;
                    Dispatcher.Call(c, m, c.V0);
                    c.A0 = c.S1;
                    c.A1 = c.V0 & 0x000000FFu;
                    c.RA = 0x80089058u;
                    Dispatcher.Call(c, m, 0x80087EA8u);
                    if ((int)c.V0 < 0)
                    {
                        Irq.Poll(c, m);
                        Dispatcher.Call(c, m, 0x800894A8u);
                        return;
                    }

                    // Reads the halfword at 0x1F801120 and writes 0xFFFFFF7F (every bit except bit
                    // 7) into the word pointed to by 0x800A7710. It then stores S3 at 0x801C95C0
                    // and the halfword at 0x801C95BC.
                    c.V0 = 0x1F800000;
                    c.V0 = c.V0 | 0x00001120u;
                    c.A1 = (uint)m.ReadU16(c.V0);
                    c.V1 = 0x800A0000;
                    c.V1 = m.ReadU32(c.V1 + 0x00007710u);
                    c.A0 = 0x800A0000;
                    c.A0 = m.ReadU32(c.A0 + 0x00007714u);
                    c.V0 = 0xFFFFFF7Fu;
                    m.WriteU32(c.V1, c.V0);
                    c.V0 = (uint)m.ReadU16(c.A0 + 0x00000004u);
                    c.At = 0x801D0000;
                    m.WriteU32(c.At - 0x00006A40u, c.S3);
                    c.At = 0x801D0000;
                    m.WriteU32(c.At - 0x00006A44u, c.A1);
                    // If bit 7 of the halfword at offset 4 of the block pointed to by 0x800A7714
                    // is set, the code calls 0x80088B54 repeatedly, polling interrupts between
                    // tries, until the bit clears. A nonzero result from that call ends the wait
                    // as aborted, with A0 = 0.
                    c.V0 = c.V0 & 0x00000080u;

                    bool aborted = false;
                    if (c.V0 != 0x0)
                    {
                        while (true)
                        {
                            c.RA = 0x800890ACu;
                            Dispatcher.Call(c, m, 0x80088B54u);
                            if (c.V0 != 0x0)
                            {
                                c.A0 = 0u;
                                aborted = true;
                                break;
                            }

                            c.A0 = 0u;
                            c.V0 = 0x800A0000;
                            c.V0 = m.ReadU32(c.V0 + 0x00007714u);
                            c.V0 = (uint)m.ReadU16(c.V0 + 0x00000004u);
                            c.V0 = c.V0 & 0x00000080u;
                            if (c.V0 == 0x0)
                            {
                                break;
                            }
                            Irq.Poll(c, m);
                        }
                    }

                    // Only a completed wait sets bit 4 (0x10) of the halfword at offset 0x0A of
                    // the same block, with A0 = 1 as the success flag.
                    if (!aborted)
                    {
                        c.V1 = 0x800A0000;
                        c.V1 = m.ReadU32(c.V1 + 0x00007714u);
                        c.V0 = (uint)m.ReadU16(c.V1 + 0x0000000Au);
                        c.A0 = 1u;
                        c.V0 = c.V0 | 0x00000010u;
                        m.WriteU16(c.V1 + 0x0000000Au, (ushort)c.V0);
                    }

                    // An aborted pass still counts in S0 and then continues at 0x80089420 instead
                    // of running more passes.
                    if (c.A0 == 0x0)
                    {
                        c.S0 = c.S0 + 1u;
                        Irq.Poll(c, m);
                        Dispatcher.Call(c, m, 0x80089420u);
                        return;
                    }

                    // S0 runs from -1 to 3, so there are at most five passes; the pass with S0 = 3
                    // raises it to 4 and leaves the loop. S2 advances one 0xF0 stride per pass.
                    c.S0 = c.S0 + 1u;
                    c.V0 = ((int)c.S0 < 4) ? 1u : 0u;
                    if (c.V0 == 0x0)
                    {
                        c.S2 = c.S2 + 0x000000F0u;
                        break;
                    }

                    c.S2 = c.S2 + 0x000000F0u;
                    Irq.Poll(c, m);
                }
            }

            // S0 = 0 is the record pointer used later when the chosen state is not positive.
            c.S0 = 0u;
            c.V1 = 0x800A0000;
            // A0 becomes 1 when the word at 0x800A76DC is zero and 0 otherwise. With the countdown
            // below 2, that A0 goes to 0x80089324 and no state is examined.
            c.V1 = m.ReadU32(c.V1 + 0x000076DCu);
            c.V0 = 0x800A0000;
            c.V0 = m.ReadU32(c.V0 + 0x00007718u);
            c.V0 = ((int)c.V0 < 2) ? 1u : 0u;
            if (c.V0 != 0x0)
            {
                c.A0 = (c.V1 < 1u) ? 1u : 0u;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80089324u);
                return;
            }

            // S2 = 0x800A76F4 + 4*A0 is the chosen state word and S3 = A0*0xF0 (A0*15*16) is the
            // matching table offset. Example: A0 = 1 gives S2 = 0x800A76F8 and S3 = 0xF0. S4 = 3
            // is the state value tested below.
            c.A0 = (c.V1 < 1u) ? 1u : 0u;
            c.V1 = 0x800A0000;
            c.V1 = c.V1 + 0x000076F4u;
            c.V0 = c.A0 << 2;
            c.S2 = c.V0 + c.V1;
            c.V0 = c.A0 << 4;
            c.V0 = c.V0 - c.A0;
            c.S3 = c.V0 << 4;
            c.S4 = 3u;
            c.S6 = 0x0000003Cu;
            c.A0 = m.ReadU32(c.S2);
            // A negative state skips the rest and continues at 0x80089324.
            if ((int)c.A0 < 0)
            {
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80089324u);
                return;
            }

            if ((int)c.A0 <= 0)
            {
                c.V0 = c.A0 << 4;
            }
            else
            {
                // For a positive state n, S0 = (word 0x0C of the table entry at (word at
                // 0x800A76D0) + S3) + (n-1)*0xF0, and the routine at 0x800A76BC is called on it.
                // Example: n = 2 gives base + 0x1E0 - 0xF0 = base + 0xF0.
                c.V0 = c.A0 << 4;
                c.V1 = 0x800A0000;
                c.V1 = m.ReadU32(c.V1 + 0x000076D0u);
                c.V0 = c.V0 - c.A0;
                c.V1 = c.S3 + c.V1;
                c.V1 = m.ReadU32(c.V1 + 0x0000000Cu);
                c.V0 = c.V0 << 4;
                c.V1 = c.V1 + c.V0;
                c.S0 = c.V1 - 0x000000F0u;
                c.V0 = 0x800A0000;
                c.V0 = m.ReadU32(c.V0 + 0x000076BCu);
                c.A0 = c.S0;
                c.RA = 0x80089198u;
                Dispatcher.Call(c, m, c.V0);
            }

            // The state is read again after the call. Value 3 calls 0x800A76BC on S0 - 0xF0 and
            // continues at 0x80089238 with V0 = 1. Values 0 and 1 go to 0x800891FC. A value of 4
            // is rewritten to 3, and it, 2, negative values and values above 4 go to 0x80089240.
            c.V1 = m.ReadU32(c.S2);
            if (c.V1 != c.S4)
            {
                c.V0 = ((int)c.V1 < 4) ? 1u : 0u;
                if (c.V0 == 0x0)
                {
                    c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                }
                else
                {
                    c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                    if (c.V0 == 0x0)
                    {
                        c.A0 = c.S1;
                        Irq.Poll(c, m);
                        Dispatcher.Call(c, m, 0x80089240u);
                        return;
                    }

                    c.A0 = c.S1;
                    if ((int)c.V1 < 0)
                    {
                        Irq.Poll(c, m);
                        Dispatcher.Call(c, m, 0x80089240u);
                        return;
                    }

                    Irq.Poll(c, m);
                    Dispatcher.Call(c, m, 0x800891FCu);
                    return;
                }

                c.V0 = 4u;
                if (c.V1 != c.V0)
                {
                    c.A0 = c.S1;
                    Irq.Poll(c, m);
                    Dispatcher.Call(c, m, 0x80089240u);
                    return;
                }

                c.A0 = c.S1;
                // State 4 is replaced by S4 (3) before continuing, so the stored slot reads 3
                // afterwards.
                m.WriteU32(c.S2, c.S4);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80089240u);
                return;
            }

            c.V0 = 0x800A0000;
            c.V0 = m.ReadU32(c.V0 + 0x000076BCu);
            // S0 - 0xF0 is one stride before the record chosen above; for state 3 that is entry 1
            // of the same array.
            c.A0 = c.S0 - 0x000000F0u;
            c.RA = 0x800891F4u;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = 1u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80089238u);
        }
    }
}
