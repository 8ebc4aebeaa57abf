/*
 * Five routines work on a shared CPU context c and memory image m. Arguments come in A0–A3,
 * results go out in V0, and the S registers a routine uses are saved in its stack frame and
 * restored before it returns. entry_8002797C guards a one-time step per object with a flag byte,
 * then calls entry_800275E8. That routine finds a matching record and spreads a permutation of
 * small values over blocks of the object. entry_80027C1C turns a point into grid coordinates for
 * entry_800279E8, which tests the elements of one 4x4 grid cell with GTE commands and returns the
 * hit element or 0. entry_80027BBC reduces a helper's result on a difference vector to a 0/1 sign
 * flag.
 */
namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Takes the object base in A0 and a value in A1 that is passed on to 0x80060E94. The
        /// 96-byte frame holds the saved registers at SP+56..SP+92 and these locals: an 8-byte slot
        /// buffer at SP+16, a state word at SP+24, the matched record at SP+28, a slot counter at
        /// SP+32, the group step at SP+36, header cursors at SP+40 and SP+48, and the buffer
        /// pointer at SP+44.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800275E8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.SP = c.SP - 96;
            m.WriteU32(c.SP + 60, c.S1);
            // A0 stays in S1 as the object base for the 0xE5700 offset used later, while A1
            // becomes A0, the argument of 0x80060E94.
            c.S1 = c.A0;
            c.A0 = c.A1;
            m.WriteU32(c.SP + 92, c.RA);
            m.WriteU32(c.SP + 88, c.FP);
            m.WriteU32(c.SP + 84, c.S7);
            m.WriteU32(c.SP + 80, c.S6);
            m.WriteU32(c.SP + 76, c.S5);
            m.WriteU32(c.SP + 72, c.S4);
            m.WriteU32(c.SP + 68, c.S3);
            m.WriteU32(c.SP + 64, c.S2);
            m.WriteU32(c.SP + 56, c.S0);
            c.RA = 0x80027620;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060E94);
            // If bit 0x40 of the halfword at offset 8 of the structure returned by 0x80060E94 is
            // set, control goes straight to the epilogue and nothing else runs.
            c.V0 = (uint)m.ReadU16(c.V0 + 8);
            c.V0 = c.V0 & 0x0040;
            if (c.V0 != 0u)
            {
                c.V0 = 0x801D0000;
            }
            else
            {
                c.V0 = 0x801D0000;
                // 0x801D0000 - 0x6720 + 0xbf7c = 0x801D585C; the same sum is rebuilt at each later
                // use of this block.
                c.V0 = c.V0 - 0x6720;
                c.V1 = 0xbf7c;
                c.V0 = c.V0 + c.V1;
                // The byte at block offset 9 picks the key passed to the match routine: nonzero
                // selects the block field at 0x801D58A0, zero selects the fixed address 0x8002F1B8
                // (0x80030000 - 0xe48).
                c.V1 = (uint)(byte)m.ReadU8(c.V0 + 9);
                if (c.V1 != 0u)
                {
                    c.S2 = c.V0 + 0x44;
                }
                else
                {
                    c.S2 = c.V0 + 0x44;
                    c.V0 = 0x80030000;
                    c.S2 = c.V0 - 0xe48;
                }
                // If the key's first byte is 0 (read sign-extended), the routine ends without
                // writing anything.
                c.V0 = (uint)(sbyte)m.ReadU8(c.S2);
                if (c.V0 == 0u)
                {
                    c.S0 = 7u << 17;
                }
                else
                {
                    c.S0 = 7u << 17;
                    // (7 << 17) | 0x5700 = 0xE5700, so S0 = object base + 0xE5700. 0x8005D8D4 gets
                    // 7 and this address, and the code afterwards reads that address as a table
                    // header.
                    c.S0 = c.S0 | 0x5700;
                    c.A0 = 7;
                    c.S0 = c.S1 + c.S0;
                    c.A1 = c.S0;
                    c.RA = 0x8002767C;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8005D8D4);
                    c.S3 = c.S0;
                    // As used here, the header's halfword +0 is the record size in words beyond a
                    // 16-byte head, halfword +2 is the record count, and records start at +16.
                    // SP+28 holds the matched record, and 0 means none.
                    c.S1 = c.S3 + 16;
                    m.WriteU32(c.SP + 28, 0u);
                    c.V0 = (uint)m.ReadU16(c.S3 + 2);
                    c.V1 = (uint)m.ReadU16(c.S3);
                    if (c.V0 == 0u)
                    {
                        c.S0 = 0u;
                    }
                    else
                    {
                        c.S0 = 0u;
                        // The record stride is size*4 + 16. For example, a size of 5 gives 36
                        // bytes, so record k lies at header + 16 + 36k.
                        c.V0 = c.V1 << 2;
                        c.S4 = c.V0 + 16;
                        while (true)
                        {
                            c.A0 = c.S1;
                            c.A1 = c.S2;
                            c.RA = 0x800276AC;
                            // 0x8008CF00 gets the record start and the key, and a result of 0
                            // marks a match. The loop does not stop on a match, so when several
                            // records match, the last one stays in SP+28.
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008CF00);
                            if (c.V0 == 0u)
                            {
                                m.WriteU32(c.SP + 28, c.S1);
                            }
                            c.V0 = (uint)m.ReadU16(c.S3 + 2);
                            c.S0 = c.S0 + 1;
                            // The counter is compared, signed, against the count, which is reread
                            // on every pass.
                            c.V0 = ((int)c.S0 < (int)c.V0) ? 1u : 0u;
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            c.S1 = c.S1 + c.S4;
                            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                        }
                        // S1 ends one stride past the last record, at header + 16 + count*stride,
                        // and becomes FP, the first per-group block. With a count of 0, S1 stays
                        // at header + 16.
                        c.S1 = c.S1 + c.S4;
                    }
                    c.T0 = m.ReadU32(c.SP + 28);
                    // With no matching record, the routine ends without touching any block.
                    if (c.T0 == 0u)
                    {
                        c.V0 = 0x800B0000;
                    }
                    else
                    {
                        c.V0 = 0x800B0000;
                        // When the byte at 0x800A951C is zero, 0x8007D23C is called with -1 and
                        // its result replaces the word at 0x801D585C + 0x54. That word is then
                        // copied into SP+24 as the state passed to 0x80083AE0.
                        c.V0 = (uint)(byte)m.ReadU8(c.V0 - 0x6ae4);
                        if (c.V0 != 0u)
                        {
                            c.FP = c.S1;
                        }
                        else
                        {
                            c.FP = c.S1;
                            c.A0 = 0xffffffff;
                            c.S0 = 0x801D0000;
                            c.S0 = c.S0 - 0x6720;
                            c.V0 = 0xbf7c;
                            c.S0 = c.S0 + c.V0;
                            c.RA = 0x80027704;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007D23C);
                            m.WriteU32(c.S0 + 0x54, c.V0);
                            c.FP = c.S1;
                        }
                        // S7 walks the per-slot blocks, which start 8032 bytes after FP, while FP
                        // advances one block per group.
                        c.S7 = c.FP + 8032;
                        c.T0 = c.SP + 16;
                        c.V0 = 0x801D0000;
                        c.V0 = c.V0 - 0x6720;
                        c.V1 = 0xbf7c;
                        c.V0 = c.V0 + c.V1;
                        m.WriteU32(c.SP + 32, 0u);
                        m.WriteU32(c.SP + 44, c.T0);
                        c.V0 = m.ReadU32(c.V0 + 0x54);
                        // S6 walks 12-byte descriptors from 0x8002F5A4, and the bound of
                        // 0x8002F5A4 + 60 gives exactly five groups. Descriptor fields used: word
                        // +0 is a table pointer, halfwords +4 and +6 are copied, halfword +8 is
                        // the block step, and byte +10 is the value count S5.
                        c.S6 = 0x80030000;
                        c.S6 = c.S6 - 0xa5c;
                        m.WriteU32(c.SP + 48, c.S3);
                        m.WriteU32(c.SP + 24, c.V0);
                        while (true)
                        {
                            c.T0 = 0x80030000;
                            c.T0 = c.T0 - 0xa5c;
                            c.V0 = c.T0 + 60;
                            c.V0 = (int)c.S6 < (int)c.V0 ? 1u : 0u;
                            if (c.V0 == 0u)
                            {
                                c.S2 = 0u;
                                break;
                            }
                            c.S2 = 0u;
                            c.A0 = c.SP + 16;
                            c.A1 = 0xffffffff;
                            c.T0 = (uint)m.ReadU16(c.S6 + 8);
                            m.WriteU32(c.SP + 36, c.T0);
                            c.S5 = (uint)(byte)m.ReadU8(c.S6 + 10);
                            c.A2 = 8u;
                            c.RA = 0x80027778;
                            // Before each group, 0x8008CE30 is called with the buffer at SP+16, -1
                            // and 8. The free-slot test below expects each of the first S5 buffer
                            // bytes to read as -1 afterwards.
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008CE30);
                            c.S0 = c.S2;
                            while (true)
                            {
                                // This fills buffer slots 0..S5-1 with a permutation of 0..S5-1.
                                // For each value S0, it draws from 0x80083AE0 until the draw
                                // modulo S5 hits a slot still holding -1, then stores S0 there.
                                // Example with S5 = 3 and draws 1, 1, 0, 2: 0 goes to slot 1, then
                                // 1 goes to slot 0 after one retry, then 2 goes to slot 2.
                                c.V0 = ((int)c.S0 < (int)c.S5) ? 1u : 0u;
                                if (c.V0 == 0u)
                                {
                                    c.S1 = c.S7 + 14;
                                    break;
                                }
                                c.S1 = c.S7 + 14;
                                while (true)
                                {
                                    c.A0 = c.SP + 24;
                                    c.RA = 0x80027790;
                                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80083AE0);
                                    // Inside this loop S5 is at least 1, because S5 is an unsigned
                                    // byte and the loop runs only while 0 <= S0 < S5. The division
                                    // therefore always happens here.
                                    if (c.S5 != 0u)
                                    {
                                        c.LO = c.V0 / c.S5;
                                        c.HI = c.V0 % c.S5;
                                    }
                                    c.V1 = c.HI;
                                    c.T0 = m.ReadU32(c.SP + 44);
                                    c.V1 = c.T0 + c.V1;
                                    c.V0 = (uint)(sbyte)m.ReadU8(c.V1);
                                    c.T0 = 0xffffffff;
                                    if (c.V0 == c.T0)
                                    {
                                        break;
                                    }
                                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                }
                                m.WriteU8(c.V1, (byte)c.S0);
                                c.S0 = c.S0 + 1;
                                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                            }
                            // SP+40 is the header address plus 2 per group, so its halfword +4 is
                            // this group's slot count (header +4, +6 ... +12). S3 is the current
                            // slot's 4-byte entry in the matched record, at record + 4*SP+32, and
                            // SP+32 keeps counting across groups.
                            c.T0 = m.ReadU32(c.SP + 48);
                            c.S0 = 0u;
                            m.WriteU32(c.SP + 40, c.T0);
                            c.T0 = m.ReadU32(c.SP + 32);
                            c.S4 = c.S6;
                            c.V0 = c.T0 << 2;
                            c.T0 = m.ReadU32(c.SP + 28);
                            c.S3 = c.V0 + c.T0;
                            while (true)
                            {
                                c.T0 = m.ReadU32(c.SP + 40);
                                c.V0 = (uint)m.ReadU16(c.T0 + 4);
                                // Every slot advances S1, S7 and S3 by one step whether or not a
                                // value is placed; once all S5 values are placed, the remaining
                                // slots are only stepped over.
                                c.V0 = ((int)c.S0 < (int)c.V0) ? 1u : 0u;
                                if (c.V0 == 0u)
                                {
                                    c.V0 = ((int)c.S2 < (int)c.S5) ? 1u : 0u;
                                    break;
                                }
                                c.V0 = ((int)c.S2 < (int)c.S5) ? 1u : 0u;
                                if (c.V0 != 0u)
                                {
                                    c.A0 = c.SP + 24;
                                    c.RA = 0x80027810;
                                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80083AE0);
                                    // A slot takes the next value when its entry's halfword +18 is
                                    // not 19 and its halfword +16 is at least the draw's low 12
                                    // bits (signed compare). With 1024 at +16, draws ending in
                                    // 0x3FF or 0x400 place a value, and 0x401 does not.
                                    c.A1 = c.V0 & 0x0fff;
                                    c.V1 = 19;
                                    c.V0 = (uint)m.ReadU16(c.S3 + 18);
                                    c.A0 = (uint)m.ReadU16(c.S3 + 16);
                                    if (c.V0 == c.V1)
                                    {
                                        // Code 19 skips the slot; this compare result is not used
                                        // afterwards.
                                        c.V0 = ((int)c.A0 < (int)c.A1) ? 1u : 0u;
                                    }
                                    else
                                    {
                                        c.V0 = ((int)c.A0 < (int)c.A1) ? 1u : 0u;
                                        if (c.V0 != 0u)
                                        {
                                            c.A0 = c.S7;
                                        }
                                        else
                                        {
                                            c.A0 = c.S7;
                                            // For permutation value v, the block at S7 gets
                                            // halfword +12 = descriptor +4 and halfword +14 =
                                            // descriptor +6 + v. The word at +8 is an offset from
                                            // S7+8 where the two halfwords of descriptor table
                                            // entry v (table + 4v) go, at +4 and +6. 0x8007BCA0
                                            // then gets the block, 0, 0 and that destination
                                            // address.
                                            c.T0 = m.ReadU32(c.SP + 44);
                                            c.A3 = c.S7 + 8;
                                            c.V0 = c.T0 + c.S2;
                                            c.A2 = (uint)(sbyte)m.ReadU8(c.V0);
                                            c.V0 = (uint)m.ReadU16(c.S4 + 4);
                                            c.A1 = 0u;
                                            m.WriteU16(c.S1 - 2, (ushort)c.V0);
                                            c.V0 = (uint)m.ReadU16(c.S4 + 6);
                                            c.V1 = m.ReadU32(c.S1 - 6);
                                            c.V0 = c.V0 + c.A2;
                                            m.WriteU16(c.S1, (ushort)c.V0);
                                            c.V0 = m.ReadU32(c.S4);
                                            c.A2 = c.A2 << 2;
                                            c.V0 = c.A2 + c.V0;
                                            c.V0 = (uint)m.ReadU16(c.V0);
                                            c.A3 = c.A3 + c.V1;
                                            m.WriteU16(c.A3 + 4, (ushort)c.V0);
                                            c.V0 = m.ReadU32(c.S4);
                                            c.S2 = c.S2 + 1;
                                            c.A2 = c.A2 + c.V0;
                                            c.V0 = (uint)m.ReadU16(c.A2 + 2);
                                            c.A2 = c.A1;
                                            m.WriteU16(c.A3 + 6, (ushort)c.V0);
                                            c.RA = 0x80027890;
                                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007BCA0);
                                        }
                                    }
                                }
                                // SP+36 is the group step from descriptor +8, the byte size of one
                                // block in both block runs.
                                c.T0 = m.ReadU32(c.SP + 36);
                                c.S0 = c.S0 + 1;
                                c.S1 = c.S1 + c.T0;
                                c.S7 = c.S7 + c.T0;
                                c.T0 = m.ReadU32(c.SP + 32);
                                c.S3 = c.S3 + 4;
                                c.T0 = c.T0 + 1;
                                m.WriteU32(c.SP + 32, c.T0);
                                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                            }
                            // Values the group's slots did not take all go into the group's block
                            // at FP. FP does not move in this loop, so the same block is rewritten
                            // and passed to 0x8007BCA0 once per leftover value.
                            c.S1 = c.FP + 8;
                            c.S0 = c.S6;
                            while (true)
                            {
                                // V0 is the signed test S2 < S5, made when the slot loop ended or
                                // at the end of the previous pass.
                                if (c.V0 == 0u)
                                {
                                    c.A0 = c.FP;
                                    break;
                                }
                                c.A0 = c.FP;
                                c.T0 = m.ReadU32(c.SP + 44);
                                c.A3 = m.ReadU32(c.FP + 8);
                                c.V0 = c.T0 + c.S2;
                                c.V1 = (uint)(sbyte)m.ReadU8(c.V0);
                                c.V0 = (uint)m.ReadU16(c.S0 + 4);
                                m.WriteU16(c.S1 + 4, (ushort)c.V0);
                                c.V0 = (uint)m.ReadU16(c.S0 + 6);
                                c.A1 = 0u;
                                c.V0 = c.V0 + c.V1;
                                m.WriteU16(c.S1 + 6, (ushort)c.V0);
                                c.V0 = m.ReadU32(c.S0);
                                c.V1 = c.V1 << 2;
                                c.V0 = c.V1 + c.V0;
                                c.V0 = (uint)m.ReadU16(c.V0);
                                c.A3 = c.S1 + c.A3;
                                m.WriteU16(c.A3 + 4, (ushort)c.V0);
                                c.V0 = m.ReadU32(c.S0);
                                c.A2 = c.A1;
                                c.V1 = c.V1 + c.V0;
                                c.V0 = (uint)m.ReadU16(c.V1 + 2);
                                c.S2 = c.S2 + 1;
                                m.WriteU16(c.A3 + 6, (ushort)c.V0);
                                c.RA = 0x80027924;
                                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007BCA0);
                                c.V0 = ((int)c.S2 < (int)c.S5) ? 1u : 0u;
                                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                            }
                            // For the next group, FP moves by one block, S6 moves to the next
                            // descriptor and the header cursor moves by 2 bytes.
                            c.T0 = m.ReadU32(c.SP + 36);
                            c.FP = c.FP + c.T0;
                            c.T0 = m.ReadU32(c.SP + 48);
                            c.S6 = c.S6 + 12;
                            c.T0 = c.T0 + 2;
                            m.WriteU32(c.SP + 48, c.T0);
                            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                        }
                    }
                }
            }
            // Every exit path, early or complete, passes through this epilogue.
            c.RA = m.ReadU32(c.SP + 92);
            c.FP = m.ReadU32(c.SP + 88);
            c.S7 = m.ReadU32(c.SP + 84);
            c.S6 = m.ReadU32(c.SP + 80);
            c.S5 = m.ReadU32(c.SP + 76);
            c.S4 = m.ReadU32(c.SP + 72);
            c.S3 = m.ReadU32(c.SP + 68);
            c.S2 = m.ReadU32(c.SP + 64);
            c.S1 = m.ReadU32(c.SP + 60);
            c.S0 = m.ReadU32(c.SP + 56);
            c.SP = c.SP + 96;
        }

        /// <summary>
        /// Runs entry_800275E8 at most once per object. The byte at object + 0x11D700 (0x118000 +
        /// 0x5700) is a flag, set to 1 before the work. If the flag is already set, V0 returns 1;
        /// otherwise V0 is whatever the last callee leaves.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002797C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.SP = c.SP - 32;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            c.V0 = 0x110000;
            c.V0 = c.V0 | 0x8000;
            c.V1 = c.S1 + c.V0;
            m.WriteU32(c.SP + 24, c.RA);
            m.WriteU32(c.SP + 16, c.S0);
            c.V0 = (uint)(byte)m.ReadU8(c.V1 + 0x5700);
            if (c.V0 != 0u)
            {
                c.V0 = 1;
            }
            else
            {
                c.V0 = 1;
                c.S0 = c.S1 + 4;
                m.WriteU8(c.V1 + 0x5700, (byte)c.V0);
                // The byte at object + 0x5D30 (S0 + 0x5d2c) goes as A1 to 0x8002743C and to
                // entry_800275E8. It is read again before the last call because the calls in
                // between may change A1.
                c.A1 = (uint)(byte)m.ReadU8(c.S0 + 0x5d2c);
                c.RA = 0x800279C0;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8002743C);
                // A0 is reloaded with the object because the previous call may change it.
                c.A0 = c.S1;
                c.RA = 0x800279C8;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800274D4);
                c.A1 = (uint)(byte)m.ReadU8(c.S0 + 0x5d2c);
                c.A0 = c.S1;
                c.RA = 0x800279D4;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800275E8);
            }
            c.RA = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Takes a grid structure in A0, a table of 8-byte entries in A1 and two coordinates in A2
        /// and A3. It returns in V0 the first element of the point's 4x4 cell that passes the GTE
        /// test, or 0. It makes no calls, so only S0 and S1 are saved and RA is untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800279E8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.SP = c.SP - 8;
            m.WriteU32(c.SP + 0, c.S0);
            m.WriteU32(c.SP + 4, c.S1);
            // Grid layout as used: signed halfwords +0/+2 are origins and +4/+6 are right-shift
            // amounts for the two axes. Sixteen halfword cell counts start at +8, and sixteen word
            // list pointers start at +40.
            c.V0 = (uint)(short)m.ReadU16(c.A0 + 0);
            c.V1 = (uint)(short)m.ReadU16(c.A0 + 4);
            c.V0 = c.A2 - c.V0;
            // This is an arithmetic shift by the low 5 bits of the stored amount. Example: origin
            // 100, shift 8 and A2 = 612 give 512 >> 8 = column 2.
            c.T0 = (uint)((int)c.V0 >> ((int)c.V1 & 31));
            c.V0 = (uint)(short)m.ReadU16(c.A0 + 2);
            c.V1 = (uint)(short)m.ReadU16(c.A0 + 6);
            c.V0 = c.A3 - c.V0;
            c.V1 = (uint)((int)c.V0 >> ((int)c.V1 & 31));
            // The compares are unsigned, so a negative difference wraps to a large value and is
            // rejected like a column or row above 3.
            c.V0 = (c.T0 < 4) ? 1u : 0u;
            bool inGrid = false;
            if (c.V0 == 0u)
            {
                c.S0 = c.A1;
            }
            else
            {
                c.S0 = c.A1;
                c.V0 = (c.V1 < 4) ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.V0 = c.V1 << 2;
                    inGrid = true;
                }
                else
                {
                    c.V0 = c.V1 << 2;
                }
            }
            if (!inGrid)
            {
                c.V0 = 0;
            }
            else
            {
                // Cell index = row*4 + column. Row 1, column 2 gives 6, whose count is the
                // halfword at A0+20 and whose list pointer is the word at A0+64.
                c.V0 = c.V0 + c.T0;
                c.V1 = c.V0 << 1;
                c.V1 = c.A0 + c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.A0 + c.V0;
                c.V1 = (uint)m.ReadU16(c.V1 + 8);
                c.T7 = m.ReadU32(c.V0 + 40);
                c.V0 = c.V1 << 2;
                // An empty cell returns 0. T9 marks the end of the cell's list, at list + count*4.
                if (c.V1 == 0u)
                {
                    c.T9 = c.T7 + c.V0;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    c.V0 = 0;
                }
                else
                {
                    c.T9 = c.T7 + c.V0;
                    c.A1 = m.ReadU32(c.T7 + 0);
                    c.T2 = c.T7 + 4;
                    // T2 is the prefetch cursor for the next element. It is clamped to the last
                    // list entry, so the overlapped load rereads that entry instead of going past
                    // the end.
                    if (c.T2 != c.T9)
                    {
                        c.V0 = c.A2 & 0xffff;
                    }
                    else
                    {
                        c.V0 = c.A2 & 0xffff;
                        c.T2 = c.T9 - 4;
                    }
                    c.T0 = m.ReadU32(c.A1 + 0);
                    c.A3 = c.A3 << 16;
                    // GTE register 12 gets the point, with A2 in the low halfword and A3 in the
                    // high one.
                    c.V0 = c.V0 | c.A3;
                    RecompOne.Runtime.Gte.Write(12, c.V0);
                    c.A3 = m.ReadU32(c.A1 + 4);
                    // Element word +0 packs three 9-bit indices (bits 0-8, 9-17, 18-26) and word
                    // +4 packs a fourth in bits 0-8. Each index times 8 is the byte offset of an
                    // entry in the A1 table, and that entry's first word is loaded. Example: index
                    // 5 gives offset 40.
                    c.V1 = c.T0 << 3;
                    c.V1 = c.V1 & 0x0000ff8;
                    c.V1 = c.V1 + c.S0;
                    c.T4 = m.ReadU32(c.V1 + 0);
                    c.A0 = c.T0 >> 6;
                    c.A0 = c.A0 & 0x0000ff8;
                    c.A0 = c.A0 + c.S0;
                    c.T5 = m.ReadU32(c.A0 + 0);
                    RecompOne.Runtime.Gte.Write(13, c.T4);
                    c.A0 = c.T0 >> 15;
                    c.A0 = c.A0 & 0x0000ff8;
                    c.A0 = c.A0 + c.S0;
                    c.T8 = m.ReadU32(c.A0 + 0);
                    RecompOne.Runtime.Gte.Write(14, c.T5);
                    c.A0 = c.A3 << 3;
                    c.A0 = c.A0 & 0x0000ff8;
                    c.A0 = c.A0 + c.S0;
                    c.T6 = m.ReadU32(c.A0 + 0);
                    // The loop is pipelined. Command 0x4B400006 starts with registers 13/14
                    // holding entries a and b, and its result is read from register 24 at the next
                    // step, while the next element's words load in between.
                    RecompOne.Runtime.Gte.Execute(0x4B400006);
                    c.T3 = m.ReadU32(c.T2 + 0);
                    c.V0 = c.T0;
                    // Each pass tests the element in S1 using a, b, c in T4/T5/T8 and d in T6,
                    // while the next element's words load from T3. On entry, V0 holds the current
                    // element's word +0.
                    while (true)
                    {
                        c.T0 = m.ReadU32(c.T3 + 0);
                        c.V0 = c.V0 << 1;
                        c.S1 = c.A1;
                        // Bit 30 of the current element's word +0 picks the fourth entry: when
                        // set, d from word +4 is kept; when clear, d is replaced by c.
                        if ((int)c.V0 < 0)
                        {
                            c.T1 = c.T4;
                        }
                        else
                        {
                            c.T1 = c.T4;
                            c.T6 = c.T8;
                        }
                        RecompOne.Runtime.Gte.Write(13, c.T8);
                        // Register 24 gives four results from the pairs (a,b), (c,b), (c,d) and
                        // (a,d), with register 12 fixed at the point. The first and third results
                        // are negated.
                        c.V0 = RecompOne.Runtime.Gte.Read(24);
                        c.A3 = m.ReadU32(c.T3 + 4);
                        RecompOne.Runtime.Gte.Execute(0x4B400006);
                        c.V1 = c.T0 << 3;
                        c.V1 = c.V1 & 0x0000ff8;
                        c.V1 = c.V1 + c.S0;
                        c.A0 = c.T0 >> 6;
                        c.T4 = m.ReadU32(c.V1 + 0);
                        RecompOne.Runtime.Gte.Write(14, c.T6);
                        c.V1 = RecompOne.Runtime.Gte.Read(24);
                        c.A0 = c.A0 & 0x0000ff8;
                        RecompOne.Runtime.Gte.Execute(0x4B400006);
                        c.A0 = c.A0 + c.S0;
                        c.T5 = m.ReadU32(c.A0 + 0);
                        c.A0 = c.T0 >> 15;
                        c.A0 = c.A0 & 0x0000ff8;
                        c.A0 = c.A0 + c.S0;
                        c.V0 = (uint)(-(int)c.V0);
                        RecompOne.Runtime.Gte.Write(13, c.T1);
                        c.T8 = m.ReadU32(c.A0 + 0);
                        c.A2 = RecompOne.Runtime.Gte.Read(24);
                        c.A0 = c.A3 << 3;
                        RecompOne.Runtime.Gte.Execute(0x4B400006);
                        c.A0 = c.A0 & 0x0000ff8;
                        c.A0 = c.A0 + c.S0;
                        c.T6 = m.ReadU32(c.A0 + 0);
                        c.A2 = (uint)(-(int)c.A2);
                        c.T2 = c.T2 + 4;
                        if (c.T2 != c.T9)
                        {
                            c.A3 = c.V0 | c.V1;
                        }
                        else
                        {
                            c.A3 = c.V0 | c.V1;
                            c.T2 = c.T9 - 4;
                        }
                        c.A1 = c.T3;
                        c.T3 = m.ReadU32(c.T2 + 0);
                        // This loads the next element's a and b, so the command started below
                        // produces the next pass's first result.
                        RecompOne.Runtime.Gte.Write(13, c.T4);
                        RecompOne.Runtime.Gte.Write(14, c.T5);
                        c.V0 = RecompOne.Runtime.Gte.Read(24);
                        c.T1 = c.T4;
                        RecompOne.Runtime.Gte.Execute(0x4B400006);
                        c.V0 = c.A2 | c.V0;
                        // The element passes when the OR of the four values has its sign bit
                        // clear, meaning none is negative; V0 then returns that element's pointer.
                        c.V0 = c.A3 | c.V0;
                        // T7 counts tested elements. After count elements with no pass, the method
                        // returns 0.
                        c.T7 = c.T7 + 4;
                        if ((int)c.V0 >= 0)
                        {
                            c.V0 = c.S1;
                            break;
                        }
                        c.V0 = c.S1;
                        if (c.T7 == c.T9)
                        {
                            c.V0 = c.T0;
                            c.V0 = 0;
                            break;
                        }
                        c.V0 = c.T0;
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                }
            }
            c.S1 = m.ReadU32(c.SP + 4);
            c.S0 = m.ReadU32(c.SP + 0);
            c.SP = c.SP + 8;
        }

        /// <summary>
        /// Builds at SP+16 the three word differences between the words at A1 and those at A0+24,
        /// +28, +32, then calls 0x80081A78 with that vector and A0+36. Returns 1 when the helper's
        /// result has its sign bit clear, and 0 when it is negative.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80027BBC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.SP = c.SP - 40;
            c.A2 = c.A0;
            m.WriteU32(c.SP + 32, c.RA);
            c.V0 = m.ReadU32(c.A1 + 0);
            c.V1 = m.ReadU32(c.A2 + 24);
            c.A3 = c.A2 + 24;
            // The differences wrap modulo 2^32, like the rest of the register arithmetic.
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.SP + 16, c.V0);
            c.V0 = m.ReadU32(c.A1 + 4);
            c.V1 = m.ReadU32(c.A3 + 4);
            c.A0 = c.SP + 16;
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.A0 + 4, c.V0);
            c.V0 = m.ReadU32(c.A1 + 8);
            c.V1 = m.ReadU32(c.A3 + 8);
            c.A1 = c.A2 + 36;
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.A0 + 8, c.V0);
            c.RA = 0x80027C08;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80081A78);
            // NOR with 0 is a bitwise NOT, so after the logical shift by 31 a result of -5 gives
            // 0, and 0 or 7 gives 1.
            c.V0 = ~(0 | c.V0);
            c.RA = m.ReadU32(c.SP + 32);
            c.V0 = c.V0 >> 31;
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Converts the point at A1 (words +0 and +8) into coordinates relative to the object at
        /// A0. It returns entry_800279E8's result for the grid at object+156 and the entry table at
        /// object+164.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80027C1C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.SP = c.SP - 24;
            c.V1 = c.A0;
            c.A0 = 0xffc00000;
            m.WriteU32(c.SP + 16, c.RA);
            c.V0 = m.ReadU32(c.V1 + 48);
            c.A2 = m.ReadU32(c.A1 + 0);
            c.A3 = m.ReadU32(c.A1 + 8);
            c.A1 = m.ReadU32(c.V1 + 164);
            // Masking with 0xFFC00000 clears the low 22 bits of the object's words +48 and +56,
            // giving a base that is a multiple of 0x400000. The differences are then shifted right
            // arithmetically by 10. Example: 0x00512345 masks to 0x00400000, and coordinate
            // 0x00450000 gives 0x50000 >> 10 = 320.
            c.V0 = c.V0 & c.A0;
            c.A2 = c.A2 - c.V0;
            c.V0 = m.ReadU32(c.V1 + 56);
            c.A2 = (uint)((int)c.A2 >> 10);
            c.V0 = c.V0 & c.A0;
            c.A3 = c.A3 - c.V0;
            c.A0 = m.ReadU32(c.V1 + 156);
            c.A3 = (uint)((int)c.A3 >> 10);
            c.RA = 0x80027C60;
            // V0 from entry_800279E8 is left as this method's return value.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800279E8);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }
}
