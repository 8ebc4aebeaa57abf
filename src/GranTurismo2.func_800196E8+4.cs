/*
 * Keeps a small state record addressed by A0: a mode word at offset 0, cycled index bytes at 4 and
 * 5, backup bytes at 6 and 7, and a byte table of slot values starting at offset 8. func_80019D5C
 * ties the rest together. It reads an input record (a word at +0 whose 0x10000 bit picks the bit
 * layout, and a bit mask at +4), looks up a signed code for the slot index in A2, and then resets
 * the table, cycles an index byte, or stores a value derived from the mask bits into a slot. Its
 * call targets equal the addresses spelled in the names of func_80019C4C, func_80019934,
 * func_80019B24 and func_800196E8. Several methods also call one common target with a small code
 * in A0 (0, 1 or 5). The methods that make calls reserve stack below SP, save RA and the S
 * registers they use, and restore them on every exit path.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Stores the value in A2 into slot A1 of the byte table at A0+8. First it moves that
        /// slot's old byte to a second slot j, which comes from a call. How the move is done
        /// depends on the mode word: mode 0 copies raw, mode 1 honours the backup bytes at 6 and 7
        /// for slots 2 and 3, mode 2 converts the byte through a call, and any other mode returns
        /// without writing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800196E8(CpuContext c, IMemory m)
        {
            // Reserves 0x28 bytes for saving S0–S3 and RA; they are restored at L10, the only
            // exit.
            c.SP -= 0x28;
            m.WriteU32(c.SP + 0x14, c.S1);
            // A0, A1 and A2 are parked in S1 (record), S2 (slot index) and S3 (value) so they
            // survive the calls. A1 is then reloaded with the value as the call's second argument,
            // while A0 is still the record.
            c.S1 = c.A0;
            m.WriteU32(c.SP + 0x18, c.S2);
            c.S2 = c.A1;
            m.WriteU32(c.SP + 0x1C, c.S3);
            c.S3 = c.A2;
            c.A1 = c.S3;
            m.WriteU32(c.SP + 0x20, c.RA);
            m.WriteU32(c.SP + 0x10, c.S0);
            c.RA = 2147587860u;
            Dispatcher.Call(c, m, 2147587480u);
            // The call's V0 result is used from here on as the slot index j; a negative j means
            // the move step writes nothing.
            c.A1 = c.V0;
            // Dispatches on the mode word: 1 goes to the block after this if, 0 falls through to
            // the raw move below, 2 goes to L0, and any other value returns with nothing written.
            c.V1 = m.ReadU32(c.S1 + 0x00000000);
            c.V0 = 1;
            if (c.V1 == c.V0)
            {
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
            }
            else
            {
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    if (c.V1 != 0)
                    {
                        goto L10;
                    }
                }
                else
                {
                    c.V0 = 2;
                    if (c.V1 != c.V0)
                    {
                        goto L10;
                    }
                    goto L0;
                }
                // Mode 0 copies slot S2's old byte into slot j, then L8 stores the value into slot
                // S2. With slots [5,7], S2 = 0, j = 1 and value 7, the table becomes [7,5].
                if ((int)(c.A1) < 0)
                {
                    c.V0 = c.S1 + 0x00000008;
                    goto L8;
                }
                c.V0 = c.S1 + 0x00000008;
                c.V1 = c.V0 + c.S2;
                c.V1 = m.ReadU8(c.V1 + 0x00000000);
                c.V0 = c.V0 + c.A1;
                m.WriteU8(c.V0 + 0x00000000, (byte)c.V1);
                goto L8;

                // In mode 2, slot S2's old byte is converted before it lands in slot j. For j of 2
                // or 3 the first conversion call is used, for any other non-negative j the second
                // one is, and a negative j skips the move.
                L0: ;
                if ((int)(c.A1) < 0)
                {
                    c.V0 = ((int)c.A1 < 4) ? 1u : 0u;
                }
                else
                {
                    c.V0 = ((int)c.A1 < 4) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.V0 = ((int)c.A1 < 2) ? 1u : 0u;
                    }
                    else
                    {
                        c.V0 = ((int)c.A1 < 2) ? 1u : 0u;
                        if (c.V0 != 0)
                        {
                            c.S0 = c.S1 + 0x00000008;
                        }
                        else
                        {
                            c.S0 = c.S1 + 0x00000008;
                            c.V0 = c.S0 + c.S2;
                            c.A0 = m.ReadU8(c.V0 + 0x00000000);
                            c.S0 = c.S0 + c.A1;
                            c.RA = 2147587992u;
                            Dispatcher.Call(c, m, 2147586584u);
                            m.WriteU8(c.S0 + 0x00000000, (byte)c.V0);
                            goto L1;
                        }
                    }
                    // A1 is non-negative on this path, so the test always takes the else branch.
                    if ((int)(c.A1) < 0)
                    {
                        c.S0 = c.S1 + 0x00000008;
                    }
                    else
                    {
                        c.S0 = c.S1 + 0x00000008;
                        c.V0 = c.S0 + c.S2;
                        c.A0 = m.ReadU8(c.V0 + 0x00000000);
                        c.S0 = c.S0 + c.A1;
                        c.RA = 2147588024u;
                        Dispatcher.Call(c, m, 2147586640u);
                        m.WriteU8(c.S0 + 0x00000000, (byte)c.V0);
                    }
                }
                // Stores the value into slot S2. For S2 of 2 or 3 it first passes through the same
                // call used for destinations 2 and 3. Any other S2, including a negative one,
                // which compares as less than 2, is written raw via L8 or L9.
                L1: ;
                c.V0 = ((int)c.S2 < 4) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V0 = ((int)c.S2 < 2) ? 1u : 0u;
                    goto L8;
                }
                c.V0 = ((int)c.S2 < 2) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = c.S1 + c.S2;
                    goto L9;
                }
                c.V0 = c.S1 + c.S2;
                c.A0 = c.S3;
                c.S0 = c.S1 + 0x00000008;
                c.S0 = c.S0 + c.S2;
                c.RA = 2147588064u;
                Dispatcher.Call(c, m, 2147586584u);
                m.WriteU8(c.S0 + 0x00000000, (byte)c.V0);
                goto L10;
            }
            // Mode 1 moves slot S2's old byte into slot j. Slots 2 and 3 are record bytes 0xA and
            // 0xB. When that byte has bit 7 set, so it reads as a negative sbyte, the backup byte
            // at 6 or 7 stands in for it.
            if ((int)(c.A1) < 0)
            {
                c.V0 = c.S1 + c.S2;
            }
            else
            {
                c.V0 = c.S1 + c.S2;
                c.V1 = m.ReadU8(c.V0 + 0x00000008);
                c.V0 = 2;
                if (c.S2 == c.V0)
                {
                    c.V0 = 3;
                }
                else
                {
                    c.V0 = 3;
                    if (c.S2 == c.V0)
                    {
                        c.V0 = 2;
                        goto L2;
                    }
                    c.V0 = 2;
                    goto L3;
                }
                // For S2 = 2, V1 already holds byte 0xA; it is replaced by backup byte 6 only when
                // byte 0xA is negative, e.g. 0x85.
                c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 0x0000000A);
                if ((int)(c.V0) >= 0)
                {
                    c.V0 = 2;
                    goto L3;
                }
                c.V0 = 2;
                c.V1 = m.ReadU8(c.S1 + 0x00000006);
                goto L3;
                L2:
                c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 0x0000000B);
                if ((int)(c.V0) >= 0)
                {
                    c.V0 = 2;
                }
                else
                {
                    c.V0 = 2;
                    c.V1 = m.ReadU8(c.S1 + 0x00000007);
                }
                // On the write side, for j = 2 or 3 the moved byte goes into the table slot if
                // that slot is non-negative. Otherwise it goes into the backup byte, leaving the
                // flagged slot byte in place.
                L3:
                if (c.A1 == c.V0)
                {
                    c.V0 = 3;
                }
                else
                {
                    c.V0 = 3;
                    if (c.A1 != c.V0)
                    {
                        goto L5;
                    }
                    goto L4;
                }
                c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 0x0000000A);
                if ((int)(c.V0) < 0)
                {
                    m.WriteU8(c.S1 + 0x00000006, (byte)c.V1);
                    goto L6;
                }
                m.WriteU8(c.S1 + 0x0000000A, (byte)c.V1);
                goto L6;
                L4:
                c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 0x0000000B);
                if ((int)(c.V0) < 0)
                {
                    m.WriteU8(c.S1 + 0x00000007, (byte)c.V1);
                    goto L6;
                }
                m.WriteU8(c.S1 + 0x0000000B, (byte)c.V1);
                goto L6;
                // Any other j (0, 1, or 4 and up) gets a plain write to slot j.
                L5:
                if ((int)(c.A1) < 0)
                {
                    c.V0 = c.S1 + c.A1;
                }
                else
                {
                    c.V0 = c.S1 + c.A1;
                    m.WriteU8(c.V0 + 0x00000008, (byte)c.V1);
                }
            }
            // Stores the value into slot S2. For S2 = 2 or 3, if the other slot of the pair (3 or
            // 2) holds a byte with bit 7 set, that slot is first restored from its backup at 7 or
            // 6, and byte 5 is cleared.
            L6:
            c.V0 = 2;
            if (c.S2 == c.V0)
            {
                c.V0 = 3;
            }
            else
            {
                c.V0 = 3;
                if (c.S2 == c.V0)
                {
                    c.V0 = c.S1 + c.S2;
                    goto L7;
                }
                c.V0 = c.S1 + c.S2;
                // Any other S2 is a plain write of the value's low byte.
                m.WriteU8(c.V0 + 0x00000008, (byte)c.S3);
                goto L10;
            }
            c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 0x0000000B);
            if ((int)(c.V0) >= 0)
            {
                c.V1 = c.S1 + 0x00000004;
            }
            else
            {
                c.V1 = c.S1 + 0x00000004;
                c.V0 = m.ReadU8(c.V1 + 0x00000003);
                m.WriteU8(c.S1 + 0x0000000B, (byte)c.V0);
                m.WriteU8(c.V1 + 0x00000001, 0);
            }
            m.WriteU8(c.S1 + 0x0000000A, (byte)c.S3);
            goto L10;

            L7:
            c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 0x0000000A);
            if ((int)(c.V0) >= 0)
            {
                c.V1 = c.S1 + 0x00000004;
            }
            else
            {
                c.V1 = c.S1 + 0x00000004;
                c.V0 = m.ReadU8(c.V1 + 0x00000002);
                m.WriteU8(c.S1 + 0x0000000A, (byte)c.V0);
                m.WriteU8(c.V1 + 0x00000001, 0);
            }
            m.WriteU8(c.S1 + 0x0000000B, (byte)c.S3);
            goto L10;

            L8:
            c.V0 = c.S1 + c.S2;

            L9:
            m.WriteU8(c.V0 + 0x00000008, (byte)c.S3);

            L10:
            c.RA = m.ReadU32(c.SP + 0x20);
            c.S3 = m.ReadU32(c.SP + 0x1C);
            c.S2 = m.ReadU32(c.SP + 0x18);
            c.S1 = m.ReadU32(c.SP + 0x14);
            c.S0 = m.ReadU32(c.SP + 0x10);
            c.SP += 0x28;
        }

        /// <summary>
        /// Cycles the byte at A0+4 using bits 4 (down) and 8 (up) of the mask at A1+4. Returns 1 in
        /// V0 when nothing changed and 0 when it acted. Mode 2 wraps the byte within 0..1 and mode
        /// 1 within 0..2. The new value also sets bytes 8 and 9, which func_800196E8 treats as
        /// slots 0 and 1. Mode 0 and the 0x10000 layout only react to stray mask bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019934(CpuContext c, IMemory m)
        {
            c.SP -= 0x20;
            m.WriteU32(c.SP + 0x14, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 0x18, c.S2);
            // V1 = 0x10000 is the layout flag tested in the input's first word; the mask word from
            // +4 goes into A0.
            c.V1 = 0x00010000;
            m.WriteU32(c.SP + 0x1C, c.RA);
            m.WriteU32(c.SP + 0x10, c.S0);
            c.V0 = m.ReadU32(c.A1 + 0x00000000);
            c.A0 = m.ReadU32(c.A1 + 0x00000004);
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0)
            {
                c.S2 = 0x00000001;
            }
            else
            {
                c.S2 = 0x00000001;
                // 0xFFFE0000 | 0xFFFF = 0xFFFEFFFF, every bit except 0x10000. With the flag set,
                // any such mask bit goes to L2, and an empty remainder returns 1.
                c.V0 = 0xFFFE0000;
                c.V0 = c.V0 | 0xFFFF;
                c.V0 = c.A0 & c.V0;
                if (c.V0 == 0)
                {
                    c.V0 = c.S2;
                    goto L9;
                }
                c.V0 = 0;
                goto L2;
            }
            // With the flag clear, dispatches on mode: 1 falls through to the 0..2 cycle after
            // this if, 0 goes to L0, 2 goes to L1, and anything else returns 1 untouched.
            c.V1 = m.ReadU32(c.S1 + 0x00000000);
            if (c.V1 == c.S2)
            {
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
            }
            else
            {
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V0 = 0x00000002;
                }
                else
                {
                    c.V0 = 0x00000002;
                    if (c.V1 == 0)
                    {
                        c.V0 = c.S2;
                        goto L0;
                    }
                    c.V0 = c.S2;
                    goto L9;
                }
                if (c.V1 == c.V0)
                {
                    c.V0 = c.S2;
                    goto L1;
                }
                c.V0 = c.S2;
                goto L9;
                // In mode 0, a mask with any bit above the low two calls the common target with 0
                // and returns 0; bits 1 and 2 alone, or no bits, return 1.
                L0:
                c.V0 = 0xFFFFFFFC;
                c.V0 = c.A0 & c.V0;
                if (c.V0 == 0)
                {
                    c.V0 = c.S2;
                    goto L9;
                }
                c.V0 = c.S2;
                c.A0 = 0;
                c.RA = 2147588560u;
                Dispatcher.Call(c, m, 2147878976u);
                c.S2 = 0;
                goto L8;
                // In mode 2, mask bits above 0x8 abort through L2. Bit 4 steps the byte down and
                // bit 8 steps it up, wrapping within 0..1 (0 down gives 1; 1 up gives 2, which
                // becomes 0). With both bits set, the steps cancel.
                L1:
                c.V0 = 0xFFFFFFF0;
                c.V0 = c.A0 & c.V0;
                if (c.V0 != 0)
                {
                    c.V0 = c.A0 & 0x00000004;
                    goto L2;
                }
                c.V0 = c.A0 & 0x00000004;
                c.S0 = m.ReadU8(c.S1 + 0x00000004);
                if (c.V0 == 0)
                {
                    c.V0 = c.A0 & 0x00000008;
                }
                else
                {
                    c.V0 = c.A0 & 0x00000008;
                    c.S0 = c.S0 - 1;
                    if ((int)(c.S0) < 0)
                    {
                        c.S0 = 1;
                    }
                }
                if (c.V0 != 0)
                {
                    c.S0 = 1 + c.S0;
                    c.V0 = ((int)c.S0 < 2) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.S0 = 0;
                    }
                }
                // An unchanged byte returns 1 and calls nothing. Otherwise the common target is
                // called with 5, the new byte is stored, and the result becomes 0.
                c.V0 = m.ReadU8(c.S1 + 0x00000004);
                if (c.S0 == c.V0)
                {
                    c.V0 = c.S2;
                    goto L9;
                }
                c.V0 = c.S2;
                c.S2 = 0;
                c.A0 = 5;
                c.RA = 2147588668u;
                Dispatcher.Call(c, m, 2147878976u);
                // Mode 2 outcome: a new value of 1 sets byte 8 to 2 and byte 9 to 3; a new value
                // of 0 sets both bytes to 0x80.
                if (c.S0 != 0)
                {
                    m.WriteU8(c.S1 + 0x00000004, (byte)c.S0);
                    goto L5;
                }
                m.WriteU8(c.S1 + 0x00000004, (byte)c.S0);
                c.V0 = 0x80;
                m.WriteU8(c.S1 + 0x00000008, (byte)c.V0);
                goto L7;
            }
            // Mode 1 applies the same abort rule for bits above 0x8, then cycles byte 4 within
            // 0..2 (0 down gives 2; 2 up gives 3, which becomes 0).
            c.V0 = 0xFFFFFFF0;
            c.V0 = c.A0 & c.V0;
            if (c.V0 == 0)
            {
                c.V0 = c.A0 & 0x00000004;
                goto L3;
            }
            c.V0 = c.A0 & 0x00000004;
            // L2 is the exit for rejected masks: it calls the common target with A0 = 0 and
            // returns 0.
            L2:
            c.A0 = 0;
            c.RA = 2147588712u;
            Dispatcher.Call(c, m, 2147878976u);
            c.V0 = 0;
            goto L9;
            L3:
            c.S0 = m.ReadU8(c.S1 + 0x00000004);
            if (c.V0 == 0)
            {
                c.V0 = c.A0 & 0x00000008;
            }
            else
            {
                c.V0 = c.A0 & 0x00000008;
                c.S0 = c.S0 - 1;
                if ((int)(c.S0) < 0)
                {
                    c.S0 = 2;
                }
            }
            if (c.V0 != 0)
            {
                c.S0 = 1 + c.S0;
                c.V0 = ((int)c.S0 < 3) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.S0 = 0;
                }
            }
            c.V0 = m.ReadU8(c.S1 + 0x00000004);
            if (c.S0 == c.V0)
            {
                c.V0 = c.S2;
                goto L9;
            }
            c.V0 = c.S2;
            c.S2 = 0;
            c.A0 = 5;
            c.RA = 2147588804u;
            Dispatcher.Call(c, m, 2147878976u);
            // Mode 1 outcome: a new 0 sets bytes 8 and 9 to 0x82, a new 1 sets both to 0x80, and a
            // new 2 sets byte 8 to 2 and byte 9 to 3.
            if (c.S0 == 0)
            {
                m.WriteU8(c.S1 + 0x00000004, (byte)c.S0);
            }
            else
            {
                m.WriteU8(c.S1 + 0x00000004, (byte)c.S0);
                c.V0 = 0x00000001;
                if (c.S0 == c.V0)
                {
                    c.V0 = 0x00000002;
                    goto L4;
                }
                c.V0 = 0x00000002;
                m.WriteU8(c.S1 + 0x00000008, (byte)c.V0);
                goto L6;
            }
            c.V0 = 0x82;
            m.WriteU8(c.S1 + 0x00000008, (byte)c.V0);
            goto L7;

            L4:
            c.V0 = 0x80;
            m.WriteU8(c.S1 + 0x00000008, (byte)c.V0);
            goto L7;

            L5:
            c.V0 = 0x00000002;
            m.WriteU8(c.S1 + 0x00000008, (byte)c.V0);
            L6:
            c.V0 = 0x00000003;
            L7:
            m.WriteU8(c.S1 + 0x00000009, (byte)c.V0);
            // L8 returns S2, which is 0 on every path that changed state; L9 is entered with V0
            // already set.
            L8:
            c.V0 = c.S2;
            L9:
            c.RA = m.ReadU32(c.SP + 0x1C);
            c.S2 = m.ReadU32(c.SP + 0x18);
            c.S1 = m.ReadU32(c.SP + 0x14);
            c.S0 = m.ReadU32(c.SP + 0x10);
            c.SP += 0x20;
        }

        /// <summary>
        /// Cycles byte 5 within 0..8 using bits 4 (down) and 8 (up) of the mask at A1+4, but only
        /// in mode 1 with the 0x10000 flag clear. Returns 1 when nothing changed and 0 when it
        /// acted. Leaving 0 saves slots 2 and 3 into backups 6 and 7. A non-zero value n loads both
        /// slots from a table, and returning to 0 restores them from the backups.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019B24(CpuContext c, IMemory m)
        {
            c.SP -= 0x20;
            m.WriteU32(c.SP + 0x18, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 0x1C, c.RA);
            m.WriteU32(c.SP + 0x14, c.S1);
            m.WriteU32(c.SP + 0x10, c.S0);
            c.V0 = m.ReadU32(c.A1 + 0x00000000);
            c.V1 = 0x00010000;
            c.V0 = c.V0 & c.V1;
            c.V1 = m.ReadU32(c.A1 + 0x00000004);
            // The flag set, a mode other than 1, or a mask with neither bit 4 nor bit 8 (V1 & 0xC
            // == 0) all return 1 with A0 = 1.
            if (c.V0 != 0)
            {
                c.A0 = 0x00000001;
            }
            else
            {
                c.A0 = 0x00000001;
                c.V0 = m.ReadU32(c.S2 + 0x00000000);
                if (c.V0 != c.A0)
                {
                    c.V0 = c.A0;
                    goto L1;
                }
                c.V0 = c.A0;
                c.V0 = c.V1 & 0x0000000C;
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 & 0x00000004;
                }
                else
                {
                    c.V0 = c.V1 & 0x00000004;
                    // Steps the byte at +5: down from 0 wraps to 8, up from 8 wraps to 0, and both
                    // bits together cancel (0 goes to -1, then 8, then 9, then 0).
                    c.S1 = m.ReadU8(c.S2 + 0x00000005);
                    if (c.V0 == 0)
                    {
                        c.V0 = c.V1 & 0x00000008;
                    }
                    else
                    {
                        c.V0 = c.V1 & 0x00000008;
                        c.S1 = c.S1 - 1;
                        if ((int)(c.S1) < 0)
                        {
                            c.S1 = 8;
                        }
                    }
                    if (c.V0 == 0)
                    {
                        c.S0 = c.S2 + 0x00000004;
                    }
                    else
                    {
                        c.S0 = c.S2 + 0x00000004;
                        c.S1 = 1 + c.S1;
                        c.V0 = ((int)c.S1 < 9) ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            c.S1 = 0;
                        }
                    }
                    // No change returns 1 without calling anything.
                    c.V0 = m.ReadU8(c.S0 + 0x00000001);
                    if (c.S1 == c.V0)
                    {
                        c.V0 = c.A0;
                        goto L1;
                    }
                    c.V0 = c.A0;
                    // Otherwise the common target is called with 5, and A0 becomes 0, the value
                    // returned at L0.
                    c.A0 = 0x00000005;
                    c.RA = 2147589056u;
                    Dispatcher.Call(c, m, 2147878976u);
                    // Byte 5 still holds its old value here. When that value was 0, slots 2 and 3
                    // (bytes 0xA and 0xB) are saved into bytes 6 and 7 before they are
                    // overwritten.
                    c.V0 = m.ReadU8(c.S0 + 0x00000001);
                    if (c.V0 != 0)
                    {
                        c.A0 = 0;
                    }
                    else
                    {
                        c.A0 = 0;
                        c.V0 = m.ReadU8(c.S2 + 0x0000000A);
                        m.WriteU8(c.S0 + 0x00000002, (byte)c.V0);
                        c.V0 = m.ReadU8(c.S2 + 0x0000000B);
                        m.WriteU8(c.S0 + 0x00000003, (byte)c.V0);
                    }
                    // Stores the new index. A value of 0 restores slots 2 and 3 from the backups;
                    // any other value loads them from the table below.
                    if (c.S1 != 0)
                    {
                        m.WriteU8(c.S0 + 0x00000001, (byte)c.S1);
                    }
                    else
                    {
                        m.WriteU8(c.S0 + 0x00000001, (byte)c.S1);
                        c.V0 = m.ReadU8(c.S0 + 0x00000002);
                        m.WriteU8(c.S2 + 0x0000000A, (byte)c.V0);
                        c.V0 = m.ReadU8(c.S0 + 0x00000003);
                        m.WriteU8(c.S2 + 0x0000000B, (byte)c.V0);
                        goto L0;
                    }
                    // Entries are 4 bytes apart, and bytes 0 and 2 of entry n go into slots 2 and
                    // 3; e.g. n = 3 reads base+12 and base+14.
                    c.V0 = 2147811328u - 16096;
                    c.V1 = c.S1 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = m.ReadU8(c.V1 + 0x00000000);
                    m.WriteU8(c.S2 + 0x0000000A, (byte)c.V0);
                    c.V0 = m.ReadU8(c.V1 + 0x00000002);
                    m.WriteU8(c.S2 + 0x0000000B, (byte)c.V0);
                }
            }
            L0:
            c.V0 = c.A0;
            L1:
            c.RA = m.ReadU32(c.SP + 0x1C);
            c.S2 = m.ReadU32(c.SP + 0x18);
            c.S1 = m.ReadU32(c.SP + 0x14);
            c.S0 = m.ReadU32(c.SP + 0x10);
            c.SP += 0x20;
        }

        /// <summary>
        /// Resets the slot table at A0+8..A0+0x12 to an 11-byte default row chosen by the mode
        /// word. The rows sit 12 bytes apart at offsets 5488 (mode 0), 5500 (mode 1) and 5512 (mode
        /// 2) from a fixed base, and any other mode returns without writing. Mode 2 also clears
        /// byte 4, and mode 1 clears bytes 4 and 5. It makes no calls and uses no stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019C4C(CpuContext c, IMemory m)
        {
            c.V1 = m.ReadU32(c.A0 + 0x00000000);
            c.V0 = 1;
            if (c.V1 == c.V0)
            {
                c.A1 = c.V1;
                goto L0;
            }
            c.A1 = c.V1;
            c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
            if (c.V0 != 0)
            {
                // Mode 0 falls through to the copy just below; a negative mode returns.
                if (c.V1 == 0)
                {
                    c.V0 = 2148073472u;
                }
                else
                {
                    c.V0 = 2148073472u;
                    return;
                }
            }
            else
            {
                c.V0 = 2;
                if (c.A1 == c.V0)
                {
                    c.V0 = 2148073472u;
                    goto L2;
                }
                c.V0 = 2148073472u;
                return;
            }
            c.T1 = c.V0 + 5488;
            // Each Left/Right pair, at offsets +3 and +0, moves one 4-byte group, so two pairs
            // copy row bytes 0–7 into record bytes 8–0xF. Row bytes 8–10 are then copied one at a
            // time.
            c.A2 = m.ReadWordLeft(c.A2, c.T1 + 0x00000003);
            c.A2 = m.ReadWordRight(c.A2, c.T1 + 0x00000000);
            c.A3 = m.ReadWordLeft(c.A3, c.T1 + 0x00000007);
            c.A3 = m.ReadWordRight(c.A3, c.T1 + 0x00000004);
            c.T0 = (uint)(sbyte)m.ReadU8(c.T1 + 0x00000008);
            m.WriteWordLeft(c.A0 + 0x0000000B, c.A2);
            m.WriteWordRight(c.A0 + 0x00000008, c.A2);
            m.WriteWordLeft(c.A0 + 0x0000000F, c.A3);
            m.WriteWordRight(c.A0 + 0x0000000C, c.A3);
            m.WriteU8(c.A0 + 0x00000010, (byte)c.T0);
            c.A2 = (uint)(sbyte)m.ReadU8(c.T1 + 0x00000009);
            c.A3 = (uint)(sbyte)m.ReadU8(c.T1 + 0x0000000A);
            m.WriteU8(c.A0 + 0x00000011, (byte)c.A2);
            m.WriteU8(c.A0 + 0x00000012, (byte)c.A3);
            goto L1;

            L2:
            c.T1 = c.V0 + 5512;
            c.A2 = m.ReadWordLeft(c.A2, c.T1 + 0x00000003);
            c.A2 = m.ReadWordRight(c.A2, c.T1 + 0x00000000);
            c.A3 = m.ReadWordLeft(c.A3, c.T1 + 0x00000007);
            c.A3 = m.ReadWordRight(c.A3, c.T1 + 0x00000004);
            c.T0 = (uint)(sbyte)m.ReadU8(c.T1 + 0x00000008);
            m.WriteWordLeft(c.A0 + 0x0000000B, c.A2);
            m.WriteWordRight(c.A0 + 0x00000008, c.A2);
            m.WriteWordLeft(c.A0 + 0x0000000F, c.A3);
            m.WriteWordRight(c.A0 + 0x0000000C, c.A3);
            m.WriteU8(c.A0 + 0x00000010, (byte)c.T0);
            c.A2 = (uint)(sbyte)m.ReadU8(c.T1 + 0x00000009);
            c.A3 = (uint)(sbyte)m.ReadU8(c.T1 + 0x0000000A);
            m.WriteU8(c.A0 + 0x00000011, (byte)c.A2);
            m.WriteU8(c.A0 + 0x00000012, (byte)c.A3);
            // Mode 2 also clears byte 4, the index func_80019934 cycles.
            m.WriteU8(c.A0 + 0x00000004, 0);
            goto L1;

            L0:
            c.V0 = 2148073472u;
            c.T1 = c.V0 + 5500;
            c.A2 = m.ReadWordLeft(c.A2, c.T1 + 0x00000003);
            c.A2 = m.ReadWordRight(c.A2, c.T1 + 0x00000000);
            c.A3 = m.ReadWordLeft(c.A3, c.T1 + 0x00000007);
            c.A3 = m.ReadWordRight(c.A3, c.T1 + 0x00000004);
            c.T0 = (uint)(sbyte)m.ReadU8(c.T1 + 0x00000008);
            m.WriteWordLeft(c.A0 + 0x0000000B, c.A2);
            m.WriteWordRight(c.A0 + 0x00000008, c.A2);
            m.WriteWordLeft(c.A0 + 0x0000000F, c.A3);
            m.WriteWordRight(c.A0 + 0x0000000C, c.A3);
            m.WriteU8(c.A0 + 0x00000010, (byte)c.T0);
            c.A2 = (uint)(sbyte)m.ReadU8(c.T1 + 0x00000009);
            c.A3 = (uint)(sbyte)m.ReadU8(c.T1 + 0x0000000A);
            m.WriteU8(c.A0 + 0x00000011, (byte)c.A2);
            m.WriteU8(c.A0 + 0x00000012, (byte)c.A3);
            // Mode 1 clears both byte 4 and byte 5, the indices func_80019934 and func_80019B24
            // cycle.
            m.WriteU8(c.A0 + 0x00000004, 0);
            m.WriteU8(c.A0 + 0x00000005, 0);

            L1:;
        }

        /// <summary>
        /// Handles one input for slot index A2, using the input record in A1. Returns 0 in V0 when
        /// nothing was done, 1 when state changed, and 2 for code -2 with bit 0x200 or 0x800 set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019D5C(CpuContext c, IMemory m)
        {
            c.SP -= 0x30;
            m.WriteU32(c.SP + 0x24, c.S5);
            c.S5 = c.A0;
            m.WriteU32(c.SP + 0x1C, c.S3);
            c.S3 = c.A1;
            m.WriteU32(c.SP + 0x10, c.S0);
            // S0 = -1 means no value has been chosen; S4 holds the result and stays 0 until an
            // action succeeds.
            c.S0 = 0xFFFFFFFF;
            m.WriteU32(c.SP + 0x20, c.S4);
            c.V0 = 2147811328u - 16164;
            c.A2 = c.A2 << 1;
            c.A2 = c.A2 + c.V0;
            m.WriteU32(c.SP + 0x28, c.RA);
            m.WriteU32(c.SP + 0x18, c.S2);
            m.WriteU32(c.SP + 0x14, c.S1);
            // Reads a signed halfword code at base + A2*2 (index 3 reads base+6); sign extension
            // makes 0xFFFF read as -1 and 0xFFFE as -2.
            c.S2 = (uint)(short)m.ReadU16(c.A2 + 0x00000000);
            c.S1 = m.ReadU32(c.S3 + 0x00000004);
            // Dispatches on the code: -1 goes to the reset after this if, -2 to L0, 0 to L1, and
            // every other code to L2.
            if (c.S2 == c.S0)
            {
                c.S4 = 0;
            }
            else
            {
                c.S4 = 0;
                if ((int)(c.S2) >= 0)
                {
                    c.V0 = 0xFFFFFFFE;
                }
                else
                {
                    c.V0 = 0xFFFFFFFE;
                    if (c.S2 == c.V0)
                    {
                        c.V0 = c.S1 & 0x00000A00;
                        goto L0;
                    }
                    c.V0 = c.S1 & 0x00000A00;
                    goto L2;
                }
                if (c.S2 == 0)
                {
                    c.A0 = c.S5;
                    goto L1;
                }
                c.A0 = c.S5;
                goto L2;
                // Code -2 returns 2 if the mask has bit 0x200 or 0x800, and 0 otherwise; nothing
                // is called.
                L0:
                if (c.V0 == 0)
                {
                    c.V0 = 0x00000002;
                    goto L4;
                }
                c.V0 = 0x00000002;
                goto L5;
            }
            // For code -1 with bit 0x200 or 0x800 set, it resets the table via the func_80019C4C
            // target, calls the common target with 1, and returns 1; otherwise it returns 0.
            c.V0 = c.S1 & 0x00000A00;
            if (c.V0 == 0)
            {
                c.V0 = c.S4;
                goto L5;
            }
            c.V0 = c.S4;
            c.A0 = c.S5;
            c.RA = 2147589620u;
            Dispatcher.Call(c, m, 2147589196u);
            c.A0 = 0x00000001;
            c.RA = 2147589628u;
            Dispatcher.Call(c, m, 2147878976u);
            c.V0 = 0x00000001;
            goto L5;

            // For code 0 it delegates to the func_80019934 target, which returns 0 when it acted,
            // so the result is inverted: 0 becomes 1 and anything else becomes 0.
            L1:
            c.A1 = c.S3;
            c.RA = 2147589644u;
            Dispatcher.Call(c, m, 2147588404u);
            if (c.V0 != 0)
            {
                c.V0 = c.S4;
                goto L5;
            }
            c.V0 = c.S4;
            c.S4 = 0x00000001;
            goto L4;

            // Codes 2 and 3 in mode 1 first try the func_80019B24 target. If it acted (returned
            // 0), this returns 1; otherwise the input goes on to the bit scan like every other
            // code.
            L2:
            c.V1 = m.ReadU32(c.S5 + 0x00000000);
            c.V0 = 0x00000001;
            if (c.V1 != c.V0)
            {
                c.V0 = ((int)c.S2 < 4) ? 1u : 0u;
            }
            else
            {
                c.V0 = ((int)c.S2 < 4) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V0 = ((int)c.S2 < 2) ? 1u : 0u;
                }
                else
                {
                    c.V0 = ((int)c.S2 < 2) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.A0 = c.S5;
                    }
                    else
                    {
                        c.A0 = c.S5;
                        c.A1 = c.S3;
                        c.RA = 2147589700u;
                        Dispatcher.Call(c, m, 2147588900u);
                        if (c.V0 == 0)
                        {
                            c.V0 = 0x00000001;
                            goto L5;
                        }
                        c.V0 = 0x00000001;
                    }
                }
            }
            // The bit scan: the 0x10000 flag picks which mask bits map to a value. Checks run in a
            // fixed order, and a later set bit overrides an earlier one.
            c.V0 = m.ReadU32(c.S3 + 0x00000000);
            c.V1 = 0x00010000;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0)
            {
                c.V0 = c.S1 & 0x00000001;
            }
            else
            {
                // With the flag set, bits 1, 2, 4 and 8 give values 0, 1, 2 and 3; e.g. mask 0x5
                // yields 2.
                c.V0 = c.S1 & 0x00000001;
                if (c.V0 == 0)
                {
                    c.V0 = c.S1 & 0x00000002;
                }
                else
                {
                    c.V0 = c.S1 & 0x00000002;
                    c.S0 = 0;
                }
                if (c.V0 == 0)
                {
                    c.V0 = c.S1 & 0x00000004;
                }
                else
                {
                    c.V0 = c.S1 & 0x00000004;
                    c.S0 = 0x00000001;
                }
                if (c.V0 == 0)
                {
                    c.V0 = c.S1 & 0x00000008;
                }
                else
                {
                    c.V0 = c.S1 & 0x00000008;
                    c.S0 = 0x00000002;
                }
                if (c.V0 == 0)
                {
                    goto L3;
                }
                c.S0 = 0x00000003;
                goto L3;
            }
            // With the flag clear, 0x10 gives 4, 0x20 gives 5, 0x1000 gives 12, 0x2000 gives 13,
            // 0x200 gives 9, 0x100 gives 8, 0x400 gives 10 and 0x800 gives 11, checked in that
            // order; mask 0x810 yields 11.
            c.V0 = c.S1 & 0x00000010;
            if (c.V0 == 0)
            {
                c.V0 = c.S1 & 0x00000020;
            }
            else
            {
                c.V0 = c.S1 & 0x00000020;
                c.S0 = 0x00000004;
            }
            if (c.V0 == 0)
            {
                c.V0 = c.S1 & 0x00001000;
            }
            else
            {
                c.V0 = c.S1 & 0x00001000;
                c.S0 = 0x00000005;
            }
            if (c.V0 == 0)
            {
                c.V0 = c.S1 & 0x00002000;
            }
            else
            {
                c.V0 = c.S1 & 0x00002000;
                c.S0 = 0x0000000C;
            }
            if (c.V0 == 0)
            {
                c.V0 = c.S1 & 0x00000200;
            }
            else
            {
                c.V0 = c.S1 & 0x00000200;
                c.S0 = 0x0000000D;
            }
            if (c.V0 == 0)
            {
                c.V0 = c.S1 & 0x00000100;
            }
            else
            {
                c.V0 = c.S1 & 0x00000100;
                c.S0 = 0x00000009;
            }
            if (c.V0 == 0)
            {
                c.V0 = c.S1 & 0x00000400;
            }
            else
            {
                c.V0 = c.S1 & 0x00000400;
                c.S0 = 0x00000008;
            }
            if (c.V0 == 0)
            {
                c.V0 = c.S1 & 0x00000800;
            }
            else
            {
                c.V0 = c.S1 & 0x00000800;
                c.S0 = 0x0000000A;
            }
            if (c.V0 != 0)
            {
                c.S0 = 0x0000000B;
            }
            // If no bit mapped, S0 is still -1 and the method returns 0. Otherwise it calls the
            // common target with 1, stores S0 into slot S2 via the func_800196E8 target, and
            // returns 1.
            L3:
            if ((int)(c.S0) < 0)
            {
                c.V0 = c.S4;
                goto L5;
            }
            c.V0 = c.S4;
            c.A0 = 0x00000001;
            c.RA = 2147589896u;
            Dispatcher.Call(c, m, 2147878976u);
            c.A0 = c.S5;
            c.A1 = c.S2;
            c.A2 = c.S0;
            c.RA = 2147589912u;
            Dispatcher.Call(c, m, 2147587816u);
            c.S4 = 0x00000001;
            L4:
            c.V0 = c.S4;
            L5:
            c.RA = m.ReadU32(c.SP + 0x28);
            c.S5 = m.ReadU32(c.SP + 0x24);
            c.S4 = m.ReadU32(c.SP + 0x20);
            c.S3 = m.ReadU32(c.SP + 0x1C);
            c.S2 = m.ReadU32(c.SP + 0x18);
            c.S1 = m.ReadU32(c.SP + 0x14);
            c.S0 = m.ReadU32(c.SP + 0x10);
            c.SP += 0x30;
        }
    }
}
