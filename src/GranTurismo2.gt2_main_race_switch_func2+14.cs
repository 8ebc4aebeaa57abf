/*
 * Copies settings from an array of 8-byte source entries into fields of a destination record,
 * choosing which fields by a case number. gt2_main_race_switch_func2 takes the record in A0, the
 * case number in A1, the source pointer in A2 and, for one case, an entry count in A3. It saves S0
 * to S2 and RA in a 48-byte stack frame, looks the case up in a word table, runs the matching
 * body, then restores the frame. Each entry_ method repeats one case body followed by the same
 * restore, so it only works when entered with the frame, S0 and S2 already set as the switch
 * leaves them. Three cases call other routines through Dispatcher.Call, and the loops call
 * Irq.Poll on each pass that repeats.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_race_switch_func2(CpuContext c, IMemory m)
        {
            // Reserves 48 bytes: SP+16..31 is scratch for one case, and SP+32..44 hold S0, S1, S2
            // and RA, which the epilogue at L14 reloads.
            c.SP = unchecked(c.SP - 48);
            m.WriteU32(unchecked(c.SP + 40), c.S2);
            // S2 keeps the destination record for the whole switch and is handed to each helper in
            // A0.
            c.S2 = c.A0;
            m.WriteU32(unchecked(c.SP + 32), c.S0);
            // S0 walks the source array; cases read bytes at S0 and S0+8, so source entries are 8
            // bytes apart.
            c.S0 = c.A2;
            // Unsigned compare, so a negative case number read as uint is huge and fails too; any
            // A1 of 17 or more skips all cases and returns through L14 with nothing written.
            c.V0 = (uint)(c.A1 < 17 ? 1 : 0);
            m.WriteU32(unchecked(c.SP + 44), c.RA);
            if (c.V0 == 0)
            {
                // S1 is stored on both branches so the epilogue can reload it whichever way is
                // taken.
                m.WriteU32(unchecked(c.SP + 36), c.S1);
                goto L14;
            }
            m.WriteU32(unchecked(c.SP + 36), c.S1);
            // These two constants form the address of a table of 17 word entries, one target
            // address per case number.
            c.V0 = 2148073472;
            c.V0 = unchecked(c.V0 - 1648);
            // Index times 4 gives the entry offset; for A1 = 3 the word at table+12 is read.
            c.V1 = unchecked(c.A1 << 2);
            c.V1 = unchecked(c.V1 + c.V0);
            c.V0 = m.ReadU32(c.V1);
            uint targetAddress = c.V0;
            // The target is matched against the known case addresses by nested range checks; a
            // match jumps to the case body whose address also names its entry_ method.
            if (targetAddress <= 0x8005FB30)
            {
                if (targetAddress <= 0x8005FA50)
                {
                    if (targetAddress == 0x8005FA20)
                        goto L0;
                    if (targetAddress == 0x8005FA38)
                        goto L1;
                    if (targetAddress == 0x8005FA50)
                        goto L2;
                }
                else if (targetAddress <= 0x8005FAF4)
                {
                    if (targetAddress == 0x8005FAC4)
                        goto L3;
                    if (targetAddress == 0x8005FAF4)
                        goto L4;
                }
                else
                {
                    if (targetAddress == 0x8005FB0C)
                        goto L5;
                    if (targetAddress == 0x8005FB30)
                        goto L6;
                }
            }
            else if (targetAddress <= 0x8005FBA0)
            {
                if (targetAddress == 0x8005FB48)
                    goto L7;
                if (targetAddress == 0x8005FB60)
                    goto L8;
                if (targetAddress == 0x8005FBA0)
                    goto L10;
            }
            else if (targetAddress <= 0x8005FC28)
            {
                if (targetAddress == 0x8005FC10)
                    goto L11;
                if (targetAddress == 0x8005FC28)
                    goto L12;
            }
            else
            {
                if (targetAddress == 0x8005FC6C)
                    goto L21;
                if (targetAddress == 0x8005FC78)
                    goto L22;
            }
            // Dispatch fallback
            Dispatcher.Call(c, m, c.V0);
            // Returns directly, without passing through L14, so SP stays 48 lower and S0, S1, S2
            // and RA are not reloaded here.
            return;
        L0:
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            m.WriteU8(c.S2 + 96, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
            m.WriteU8(c.S2 + 97, (byte)c.V0);
            goto L14;
        L1:
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            m.WriteU8(c.S2 + 92, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
            m.WriteU8(c.S2 + 93, (byte)c.V0);
            goto L14;
        L2:
            c.A0 = c.S2;
            c.RA = 2147875416;
            // Calls the routine at 0x8005f800 with the record in A0; its result in V0 decides
            // whether fields 102 to 107 are also written.
            Dispatcher.Call(c, m, 0x8005f800);
            // XOR with 1 is nonzero for any result other than 1, so only a result of exactly 1
            // skips the extra writes; for example V0 = 0 writes all eight bytes 100 to 107.
            c.V0 = c.V0 ^ 1;
            if (c.V0 != 0)
            {
                // The first entry's byte fills 102 and 103 and the second entry's byte fills 106
                // and 107, the same layout as case L3.
                c.V0 = (uint)(byte)m.ReadU8(c.S0);
                m.WriteU8(c.S2 + 102, (byte)c.V0);
                c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
                m.WriteU8(c.S2 + 106, (byte)c.V0);
                c.V0 = (uint)(byte)m.ReadU8(c.S0);
                m.WriteU8(c.S2 + 103, (byte)c.V0);
                c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
                m.WriteU8(c.S2 + 107, (byte)c.V0);
            }
            // Written in every outcome: the first entry's byte into 100 and 101, the second into
            // 104 and 105.
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            m.WriteU8(c.S2 + 100, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
            m.WriteU8(c.S2 + 104, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            m.WriteU8(c.S2 + 101, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
            m.WriteU8(c.S2 + 105, (byte)c.V0);
            goto L14;
        L3:
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            m.WriteU8(c.S2 + 102, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
            m.WriteU8(c.S2 + 106, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            m.WriteU8(c.S2 + 103, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
            m.WriteU8(c.S2 + 107, (byte)c.V0);
            goto L14;
        L4:
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            m.WriteU8(c.S2 + 90, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
            m.WriteU8(c.S2 + 91, (byte)c.V0);
            goto L14;
        L5:
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            // Subtracting 128 and keeping the low byte shifts the value by half the byte range;
            // 200 becomes 72 and 5 wraps to 133.
            c.V0 = unchecked(c.V0 - 128);
            m.WriteU8(c.S2 + 94, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
            c.V0 = unchecked(c.V0 - 128);
            m.WriteU8(c.S2 + 95, (byte)c.V0);
            goto L14;
        L6:
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            m.WriteU8(c.S2 + 108, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
            m.WriteU8(c.S2 + 109, (byte)c.V0);
            goto L14;
        L7:
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            m.WriteU8(c.S2 + 80, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
            m.WriteU8(c.S2 + 81, (byte)c.V0);
            goto L14;
        L8:
            c.S1 = 0;
        L9:
            c.A0 = c.S2;
            c.RA = 2147875692;
            // The routine at 0x8005f834 is called with the record on every pass, so the loop limit
            // is reread each time rather than kept.
            Dispatcher.Call(c, m, 0x8005f834);
            // Signed compare: a count of zero or less copies nothing, and the first source
            // halfword goes straight to offset 76.
            c.V0 = (uint)((int)c.S1 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0)
                goto L16;
            // S1 is incremented before it is used as the offset, so the first copy lands at S2+62,
            // not 60; with a count of 3, entries 0 to 2 fill 62, 64 and 66.
            c.V0 = unchecked(c.S1 + 1);
            c.V1 = (uint)(ushort)m.ReadU16(c.S0);
            // Only the first halfword of each 8-byte entry is taken.
            c.S0 = unchecked(c.S0 + 8);
            c.S1 = c.V0;
            c.V0 = unchecked(c.S1 << 1);
            c.V0 = unchecked(c.S2 + c.V0);
            m.WriteU16(c.V0 + 60, (ushort)c.V1);
            // Lets pending interrupts run on each pass of the loop.
            Irq.Poll(c, m);
            goto L9;
        L16:
            c.V0 = (uint)(ushort)m.ReadU16(c.S0);
            m.WriteU16(c.S2 + 76, (ushort)c.V0);
            goto L14;
        L10:
            c.A1 = (uint)(short)m.ReadU16(c.S2 + 6076);
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            c.A0 = c.S2;
            m.WriteU8(c.S2 + 78, (byte)c.V0);
            c.RA = 2147875764;
            Dispatcher.Call(c, m, 0x8005eaa4);
            // A zero result ends the case with only offset 78 written.
            if (c.V0 == 0)
                goto L17;
            c.A0 = c.S2;
            // The called routine is given SP+16 as a buffer; the loop below reads 8 halfwords, 16
            // bytes, from it, which fit below the saved S0 at SP+32.
            c.A1 = unchecked(c.SP + 16);
            c.RA = 2147875780;
            Dispatcher.Call(c, m, 0x8005e93c);
            c.A1 = 0;
            c.A0 = unchecked(c.SP + 16);
            c.V1 = c.S2;
        // Copies the 8 halfwords into S2+60 through S2+74; A1 counts 1 to 8 and the loop leaves
        // right after the eighth write.
        L18:
            c.V0 = (uint)(ushort)m.ReadU16(c.A0);
            c.A0 = unchecked(c.A0 + 2);
            c.A1 = unchecked(c.A1 + 1);
            m.WriteU16(c.V1 + 60, (ushort)c.V0);
            c.V0 = (uint)(c.A1 < 8 ? 1 : 0);
            if (c.V0 == 0)
                goto L19;
            c.V1 = unchecked(c.V1 + 2);
            Irq.Poll(c, m);
            goto L18;
        L19:
            c.V1 = unchecked(c.V1 + 2);
            // Mirrors the byte at 78 and the halfwords at 76, 6070 and 6072 into 123, 124, 126 and
            // 128.
            c.V0 = (uint)(byte)m.ReadU8(c.S2 + 78);
            c.V1 = (uint)(ushort)m.ReadU16(c.S2 + 76);
            c.A0 = (uint)(ushort)m.ReadU16(c.S2 + 6070);
            c.A1 = (uint)(ushort)m.ReadU16(c.S2 + 6072);
            m.WriteU8(c.S2 + 123, (byte)c.V0);
            m.WriteU16(c.S2 + 124, (ushort)c.V1);
            m.WriteU16(c.S2 + 126, (ushort)c.A0);
            m.WriteU16(c.S2 + 128, (ushort)c.A1);
            goto L14;
        L11:
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            m.WriteU8(c.S2 + 82, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
            m.WriteU8(c.S2 + 83, (byte)c.V0);
            goto L14;
        L12:
            if ((int)c.A3 <= 0)
            {
                c.A0 = 0;
                goto L14;
            }
            c.A0 = 0;
            c.V0 = 2148073472;
            // A1 is a second table, of word offsets into the record, formed from the same base
            // constant plus 5536.
            c.A1 = unchecked(c.V0 + 5536);
        L13:
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 6);
            c.V1 = (uint)(byte)m.ReadU8(c.S0);
            // Index times 4: index 2 reads table+8, and if that word is 130 the byte lands at
            // S2+130; a negative index reads a word before the table.
            c.V0 = unchecked(c.V0 << 2);
            c.V0 = unchecked(c.V0 + c.A1);
            c.V0 = m.ReadU32(c.V0);
            c.A0 = unchecked(c.A0 + 1);
            c.V0 = unchecked(c.S2 + c.V0);
            m.WriteU8(c.V0, (byte)c.V1);
            // A3 is positive here, so the unsigned compare stops after exactly A3 entries.
            c.V0 = (uint)(c.A0 < c.A3 ? 1 : 0);
            if (c.V0 == 0)
                goto L20;
            c.S0 = unchecked(c.S0 + 8);
            Irq.Poll(c, m);
            goto L13;
        L20:
            c.S0 = unchecked(c.S0 + 8);
            goto L14;
        L17:
            c.A0 = c.S2;
            goto L14;
        L21:
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            m.WriteU8(c.S2 + 116, (byte)c.V0);
            goto L14;
        L22:
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            m.WriteU8(c.S2 + 117, (byte)c.V0);
        L14:;
            // Reloads RA, S2, S1 and S0 from the frame and drops it, undoing the prologue; every
            // path except the dispatch fallback ends here.
            c.RA = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = unchecked(c.SP + 48);
        }

        /// <summary>
        /// Entry 8005fa20
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8005FA20(CpuContext c, IMemory m)
        {
            // Same body as case L0 followed by the L14 epilogue; it relies on SP, S0 and S2
            // holding the values set by the switch's prologue, since it reads the frame at
            // SP+32..44 and releases 48 bytes.
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            m.WriteU8(c.S2 + 96, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
            m.WriteU8(c.S2 + 97, (byte)c.V0);
            // Reloads the saved registers and adds 48 to SP, undoing a frame this method never set
            // up itself.
            c.RA = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = unchecked(c.SP + 48);
        }

        /// <summary>
        /// Entry 8005fa38
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8005FA38(CpuContext c, IMemory m)
        {
            // Case L1's two-byte copy into fields 92 and 93, then the shared epilogue.
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            m.WriteU8(c.S2 + 92, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
            m.WriteU8(c.S2 + 93, (byte)c.V0);
            c.RA = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = unchecked(c.SP + 48);
        }

        /// <summary>
        /// Entry 8005fa50
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8005FA50(CpuContext c, IMemory m)
        {
            // Case L2: the helper at 0x8005f800 decides whether 102 to 107 are written; 100, 101,
            // 104 and 105 always are.
            c.A0 = c.S2;
            c.RA = 2147875416;
            Dispatcher.Call(c, m, 0x8005f800);
            c.V0 = c.V0 ^ 1;
            if (c.V0 != 0)
            {
                c.V0 = (uint)(byte)m.ReadU8(c.S0);
                m.WriteU8(c.S2 + 102, (byte)c.V0);
                c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
                m.WriteU8(c.S2 + 106, (byte)c.V0);
                c.V0 = (uint)(byte)m.ReadU8(c.S0);
                m.WriteU8(c.S2 + 103, (byte)c.V0);
                c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
                m.WriteU8(c.S2 + 107, (byte)c.V0);
            }
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            m.WriteU8(c.S2 + 100, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
            m.WriteU8(c.S2 + 104, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            m.WriteU8(c.S2 + 101, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
            m.WriteU8(c.S2 + 105, (byte)c.V0);
            c.RA = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = unchecked(c.SP + 48);
        }

        /// <summary>
        /// Entry 8005fac4
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8005FAC4(CpuContext c, IMemory m)
        {
            // Case L3: the first entry's byte goes to 102 and 103, the second entry's to 106 and
            // 107.
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            m.WriteU8(c.S2 + 102, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
            m.WriteU8(c.S2 + 106, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            m.WriteU8(c.S2 + 103, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
            m.WriteU8(c.S2 + 107, (byte)c.V0);
            c.RA = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = unchecked(c.SP + 48);
        }

        /// <summary>
        /// Entry 8005faf4
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8005FAF4(CpuContext c, IMemory m)
        {
            // Case L4's two-byte copy into fields 90 and 91.
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            m.WriteU8(c.S2 + 90, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
            m.WriteU8(c.S2 + 91, (byte)c.V0);
            c.RA = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = unchecked(c.SP + 48);
        }

        /// <summary>
        /// Entry 8005fb0c
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8005FB0C(CpuContext c, IMemory m)
        {
            // Case L5: both bytes are stored minus 128, truncated to a byte, at 94 and 95.
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            c.V0 = unchecked(c.V0 - 128);
            m.WriteU8(c.S2 + 94, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
            c.V0 = unchecked(c.V0 - 128);
            m.WriteU8(c.S2 + 95, (byte)c.V0);
            c.RA = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = unchecked(c.SP + 48);
        }

        /// <summary>
        /// Entry 8005fb30
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8005FB30(CpuContext c, IMemory m)
        {
            // Case L6's two-byte copy into 108 and 109.
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            m.WriteU8(c.S2 + 108, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
            m.WriteU8(c.S2 + 109, (byte)c.V0);
            c.RA = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = unchecked(c.SP + 48);
        }

        /// <summary>
        /// Entry 8005fb48
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8005FB48(CpuContext c, IMemory m)
        {
            // Case L7's two-byte copy into 80 and 81.
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            m.WriteU8(c.S2 + 80, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
            m.WriteU8(c.S2 + 81, (byte)c.V0);
            c.RA = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = unchecked(c.SP + 48);
        }

        /// <summary>
        /// Entry 8005fb60
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8005FB60(CpuContext c, IMemory m)
        {
            // Case L8: halfwords from successive entries go to 62, 64 and up while S1 is below the
            // count from 0x8005f834, then the next entry's halfword goes to 76.
            c.S1 = 0;
        L9:
            c.A0 = c.S2;
            c.RA = 2147875692;
            Dispatcher.Call(c, m, 0x8005f834);
            c.V0 = (uint)((int)c.S1 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0)
                goto L16;
            c.V0 = unchecked(c.S1 + 1);
            c.V1 = (uint)(ushort)m.ReadU16(c.S0);
            c.S0 = unchecked(c.S0 + 8);
            c.S1 = c.V0;
            c.V0 = unchecked(c.S1 << 1);
            c.V0 = unchecked(c.S2 + c.V0);
            m.WriteU16(c.V0 + 60, (ushort)c.V1);
            Irq.Poll(c, m);
            goto L9;
        L16:
            c.V0 = (uint)(ushort)m.ReadU16(c.S0);
            m.WriteU16(c.S2 + 76, (ushort)c.V0);
            c.RA = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = unchecked(c.SP + 48);
        }

        /// <summary>
        /// Entry 8005fba0
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8005FBA0(CpuContext c, IMemory m)
        {
            // Case L10: stores the first byte at 78, and only if the helper at 0x8005eaa4 returns
            // nonzero fills 60 to 74 from the SP+16 buffer and mirrors fields into 123 to 128.
            c.A1 = (uint)(short)m.ReadU16(c.S2 + 6076);
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            c.A0 = c.S2;
            m.WriteU8(c.S2 + 78, (byte)c.V0);
            c.RA = 2147875764;
            Dispatcher.Call(c, m, 0x8005eaa4);
            if (c.V0 == 0)
                goto L17;
            c.A0 = c.S2;
            c.A1 = unchecked(c.SP + 16);
            c.RA = 2147875780;
            Dispatcher.Call(c, m, 0x8005e93c);
            c.A1 = 0;
            c.A0 = unchecked(c.SP + 16);
            c.V1 = c.S2;
        // The SP+16 buffer lies in the frame the switch prologue reserved, so this copy also
        // depends on that frame.
        L18:
            c.V0 = (uint)(ushort)m.ReadU16(c.A0);
            c.A0 = unchecked(c.A0 + 2);
            c.A1 = unchecked(c.A1 + 1);
            m.WriteU16(c.V1 + 60, (ushort)c.V0);
            c.V0 = (uint)(c.A1 < 8 ? 1 : 0);
            if (c.V0 == 0)
                goto L19;
            c.V1 = unchecked(c.V1 + 2);
            Irq.Poll(c, m);
            goto L18;
        L19:
            c.V1 = unchecked(c.V1 + 2);
            c.V0 = (uint)(byte)m.ReadU8(c.S2 + 78);
            c.V1 = (uint)(ushort)m.ReadU16(c.S2 + 76);
            c.A0 = (uint)(ushort)m.ReadU16(c.S2 + 6070);
            c.A1 = (uint)(ushort)m.ReadU16(c.S2 + 6072);
            m.WriteU8(c.S2 + 123, (byte)c.V0);
            m.WriteU16(c.S2 + 124, (ushort)c.V1);
            m.WriteU16(c.S2 + 126, (ushort)c.A0);
            m.WriteU16(c.S2 + 128, (ushort)c.A1);
            goto L14;
        L17:
            c.A0 = c.S2;
        L14:;
            c.RA = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = unchecked(c.SP + 48);
        }

        /// <summary>
        /// Entry 8005fc10
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8005FC10(CpuContext c, IMemory m)
        {
            // Case L11's two-byte copy into 82 and 83.
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            m.WriteU8(c.S2 + 82, (byte)c.V0);
            c.V0 = (uint)(byte)m.ReadU8(c.S0 + 8);
            m.WriteU8(c.S2 + 83, (byte)c.V0);
            c.RA = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = unchecked(c.SP + 48);
        }

        /// <summary>
        /// Entry 8005fc28
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8005FC28(CpuContext c, IMemory m)
        {
            // Case L12: writes the bytes of A3 entries at record offsets looked up through the
            // table at base plus 5536, using each entry's halfword index.
            if ((int)c.A3 <= 0)
            {
                c.A0 = 0;
                goto L14;
            }
            c.A0 = 0;
            c.V0 = 2148073472;
            c.A1 = unchecked(c.V0 + 5536);
        L13:
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 6);
            c.V1 = (uint)(byte)m.ReadU8(c.S0);
            c.V0 = unchecked(c.V0 << 2);
            c.V0 = unchecked(c.V0 + c.A1);
            c.V0 = m.ReadU32(c.V0);
            c.A0 = unchecked(c.A0 + 1);
            c.V0 = unchecked(c.S2 + c.V0);
            m.WriteU8(c.V0, (byte)c.V1);
            c.V0 = (uint)(c.A0 < c.A3 ? 1 : 0);
            if (c.V0 == 0)
                goto L20;
            c.S0 = unchecked(c.S0 + 8);
            Irq.Poll(c, m);
            goto L13;
        L20:
            c.S0 = unchecked(c.S0 + 8);
        L14:;
            c.RA = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = unchecked(c.SP + 48);
        }

        /// <summary>
        /// Entry 8005fc6c
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8005FC6C(CpuContext c, IMemory m)
        {
            // Case L21: a single byte from the first entry into 116.
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            m.WriteU8(c.S2 + 116, (byte)c.V0);
            c.RA = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = unchecked(c.SP + 48);
        }

        /// <summary>
        /// Entry 8005fc78
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8005FC78(CpuContext c, IMemory m)
        {
            // Case L22: a single byte from the first entry into 117.
            c.V0 = (uint)(byte)m.ReadU8(c.S0);
            m.WriteU8(c.S2 + 117, (byte)c.V0);
            c.RA = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = unchecked(c.SP + 48);
        }
    }
}
