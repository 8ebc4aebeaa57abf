/*
 * Routines that read and write guest memory through IMemory and pass arguments in A0 to A3 and
 * results in V0. Two use the Gte unit to turn packed input words into three 32-bit sums. Others
 * transpose or shift 3x3 halfword tables, pack a rectangle into three command words, and advance
 * the state block at 0x801F0510. The rest maintain a base structure: fifteen 32-byte records at
 * +0xC, a 20-word table at +0x1EC, flag bytes at +0x23C and an index list at +0x24B. Calls go
 * through Dispatcher.Call with RA set first, and loops call Irq.Poll between iterations.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Writes three 32-bit sums to the words at A0 and returns A0 in V0. A1 points to five
        /// words loaded into Gte control registers 0 to 4, A2 to three input words, and A3 to three
        /// words added at the end. Each input word w splits into lo = w &amp; 0xFFF, mid = (w
        /// &gt;&gt; 12) &amp; 0xFFF and signed hi = w &gt;&gt; 24, so 0x12345678 gives 0x678, 0x345
        /// and 0x12. Lane i ends as r1 + (r2 &lt;&lt; 12) + r3 + A3[i], where r1, r2 and r3 are
        /// read after the three Gte commands.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void gt2_main_shared_racegtarcade_func5_gte(CpuContext c, IMemory m)
        {
            // V0 keeps the destination because A0 is reused as scratch below.
            c.V0 = c.A0;
            c.V1 = m.ReadU32(c.A1);
            c.A0 = m.ReadU32(c.A1 + 4);
            Gte.WriteControl(0, c.V1);
            c.V1 = m.ReadU32(c.A1 + 8);
            Gte.WriteControl(1, c.A0);
            c.A0 = m.ReadU32(c.A1 + 12);
            Gte.WriteControl(2, c.V1);
            c.V1 = m.ReadU32(c.A1 + 16);
            Gte.WriteControl(3, c.A0);
            Gte.WriteControl(4, c.V1);
            c.T4 = m.ReadU32(c.A2);
            c.T3 = m.ReadU32(c.A2 + 4);
            // The low 12 bits of the first two words are packed as the two halves of one register,
            // and the third word's low bits go into the next register.
            c.T0 = c.T4 & 0xFFF;
            c.T2 = m.ReadU32(c.A2 + 8);
            c.V1 = c.T3 & 0xFFF;
            c.V1 <<= 16;
            c.T0 |= c.V1;
            c.V1 = c.T2 & 0xFFF;
            Gte.Write(0, c.T0);
            Gte.Write(1, c.V1);
            // The arithmetic shift keeps the top byte's sign, and the & 0xFFFF below stops it from
            // spilling into the upper half where the second word's top byte goes. A top byte of
            // 0xFF gives -1, masked to 0xFFFF.
            c.T0 = (uint)((int)c.T4 >> 24);
            Gte.Execute(0x4A486012u);
            c.T0 &= 0xFFFF;
            c.V1 = (uint)((int)c.T3 >> 24);
            c.V1 <<= 16;
            c.T0 |= c.V1;
            c.V1 = (uint)((int)c.T2 >> 24);
            Gte.Write(4, c.T0);
            Gte.Write(5, c.V1);
            // These reads come after the first Execute and before the second, so they hold the
            // first command's results. Moving them past the next Execute would pick up the second
            // command's results instead.
            c.A0 = Gte.Read(9);
            c.A1 = Gte.Read(10);
            c.A2 = Gte.Read(11);
            Gte.Execute(0x4A416012u);
            // This takes bits 12 to 23 of each word. The 0xFFF mask removes the sign bits brought
            // in by the arithmetic shift.
            c.T0 = (uint)((int)c.T4 >> 12);
            c.T0 &= 0xFFF;
            c.V1 = (uint)((int)c.T3 >> 12);
            c.V1 &= 0xFFF;
            c.V1 <<= 16;
            c.T0 |= c.V1;
            c.V1 = (uint)((int)c.T2 >> 12);
            c.V1 &= 0xFFF;
            Gte.Write(2, c.T0);
            Gte.Write(3, c.V1);
            c.V1 = Gte.Read(9);
            c.T0 = Gte.Read(10);
            c.T1 = Gte.Read(11);
            c.T4 = m.ReadU32(c.A3);
            Gte.Execute(0x4A40E012u);
            // The second command's results are shifted left 12 to line up with the mid field's
            // position in the input.
            c.V1 <<= 12;
            c.A0 += c.V1;
            c.V1 = c.T0 << 12;
            c.A1 += c.V1;
            c.T3 = m.ReadU32(c.A3 + 4);
            c.V1 = c.T1 << 12;
            c.A2 += c.V1;
            // These are registers 25 to 27 after the third command. Each is added together with
            // the matching A3 word, and all additions wrap modulo 2^32.
            c.V1 = Gte.Read(25);
            c.T0 = Gte.Read(26);
            c.T1 = Gte.Read(27);
            c.T2 = m.ReadU32(c.A3 + 8);
            c.A0 += c.V1;
            c.A0 += c.T4;
            c.A1 += c.T0;
            c.A1 += c.T3;
            c.A2 += c.T1;
            c.A2 += c.T2;
            // On return A0 to A2 still hold the three sums; V1 and T0 to T4 are clobbered.
            m.WriteU32(c.V0, c.A0);
            m.WriteU32(c.V0 + 4, c.A1);
            m.WriteU32(c.V0 + 8, c.A2);
        }

        /// <summary>
        /// Transposes a 3x3 table of 16-bit entries: 18 bytes, row-major, with 6-byte rows. When A0
        /// and A1 differ, entry (r, c) at A1 becomes entry (c, r) at A0. When they are equal, the
        /// table is transposed in place. V0, V1 and A2 are left as scratch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void gt2_main_shared_racegtarcade_funcC0(CpuContext c, IMemory m)
        {
            if (c.A1 != c.A0)
            {
                // Source offsets 0, 6 and 12 form the first column and become the destination's
                // first row at 0, 2 and 4. Sign-extending and then truncating back to 16 bits
                // leaves the bits unchanged.
                c.V0 = (uint)(short)m.ReadU16(c.A1);
                c.V1 = (uint)(short)m.ReadU16(c.A1 + 6);
                c.A2 = (uint)(short)m.ReadU16(c.A1 + 12);
                m.WriteU16(c.A0, (ushort)c.V0);
                m.WriteU16(c.A0 + 2, (ushort)c.V1);
                m.WriteU16(c.A0 + 4, (ushort)c.A2);
                c.V0 = (uint)(short)m.ReadU16(c.A1 + 2);
                c.V1 = (uint)(short)m.ReadU16(c.A1 + 8);
                c.A2 = (uint)(short)m.ReadU16(c.A1 + 14);
                m.WriteU16(c.A0 + 6, (ushort)c.V0);
                m.WriteU16(c.A0 + 8, (ushort)c.V1);
                m.WriteU16(c.A0 + 10, (ushort)c.A2);
                c.V0 = (uint)(short)m.ReadU16(c.A1 + 4);
                c.V1 = (uint)(short)m.ReadU16(c.A1 + 10);
                c.A2 = (uint)(short)m.ReadU16(c.A1 + 16);
                m.WriteU16(c.A0 + 12, (ushort)c.V0);
                m.WriteU16(c.A0 + 14, (ushort)c.V1);
                m.WriteU16(c.A0 + 16, (ushort)c.A2);
            }
            else
            {
                // Swaps entries 1 and 3 (offsets 2 and 6), then 2 and 6 (offsets 4 and 12), then 5
                // and 7 (offsets 10 and 14). Each old value is held in a register before its slot
                // is overwritten, and the diagonal at 0, 8 and 16 stays put.
                c.V1 = (uint)(short)m.ReadU16(c.A1 + 2);
                c.V0 = (uint)(short)m.ReadU16(c.A1 + 6);
                m.WriteU16(c.A1 + 2, (ushort)c.V0);
                c.V0 = (uint)(short)m.ReadU16(c.A1 + 4);
                m.WriteU16(c.A1 + 6, (ushort)c.V1);
                c.V1 = (uint)(short)m.ReadU16(c.A1 + 12);
                m.WriteU16(c.A1 + 4, (ushort)c.V1);
                c.V1 = (uint)(short)m.ReadU16(c.A1 + 10);
                m.WriteU16(c.A1 + 12, (ushort)c.V0);
                c.V0 = (uint)(short)m.ReadU16(c.A1 + 14);
                m.WriteU16(c.A1 + 10, (ushort)c.V0);
                m.WriteU16(c.A1 + 14, (ushort)c.V1);
            }
        }

        /// <summary>
        /// Uses the same packing and the same three Gte commands as
        /// gt2_main_shared_racegtarcade_func5_gte, but takes no fourth pointer, so each word
        /// written at A0 is only r1 + (r2 &lt;&lt; 12) + r3. A3 serves as scratch, so whatever the
        /// caller had there is lost. V0 returns the destination.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void gt2_main_shared_racegtarcade_funcC1(CpuContext c, IMemory m)
        {
            c.V0 = c.A0;
            c.V1 = m.ReadU32(c.A1);
            c.A0 = m.ReadU32(c.A1 + 4);
            Gte.WriteControl(0, c.V1);
            c.V1 = m.ReadU32(c.A1 + 8);
            Gte.WriteControl(1, c.A0);
            c.A0 = m.ReadU32(c.A1 + 12);
            Gte.WriteControl(2, c.V1);
            c.V1 = m.ReadU32(c.A1 + 16);
            Gte.WriteControl(3, c.A0);
            Gte.WriteControl(4, c.V1);
            c.V1 = m.ReadU32(c.A2);
            c.A3 = m.ReadU32(c.A2 + 4);
            c.T2 = c.V1 & 0xFFF;
            c.T0 = m.ReadU32(c.A2 + 8);
            c.T1 = c.A3 & 0xFFF;
            c.T1 <<= 16;
            c.T2 |= c.T1;
            c.T1 = c.T0 & 0xFFF;
            Gte.Write(0, c.T2);
            Gte.Write(1, c.T1);
            // For the input 0xFF801000, hi is -1 and is masked to 0xFFFF, mid is 0x801 and lo is
            // 0.
            c.T2 = (uint)((int)c.V1 >> 24);
            Gte.Execute(0x4A486012u);
            c.T2 &= 0xFFFF;
            c.T1 = (uint)((int)c.A3 >> 24);
            c.T1 <<= 16;
            c.T2 |= c.T1;
            c.T1 = (uint)((int)c.T0 >> 24);
            Gte.Write(4, c.T2);
            Gte.Write(5, c.T1);
            // The first command's results must be taken before the second Execute overwrites them.
            c.A0 = Gte.Read(9);
            c.A1 = Gte.Read(10);
            c.A2 = Gte.Read(11);
            Gte.Execute(0x4A416012u);
            c.T2 = (uint)((int)c.V1 >> 12);
            c.T2 &= 0xFFF;
            c.T1 = (uint)((int)c.A3 >> 12);
            c.T1 &= 0xFFF;
            c.T1 <<= 16;
            c.T2 |= c.T1;
            c.T1 = (uint)((int)c.T0 >> 12);
            c.T1 &= 0xFFF;
            Gte.Write(2, c.T2);
            Gte.Write(3, c.T1);
            c.V1 = Gte.Read(9);
            c.A3 = Gte.Read(10);
            c.T0 = Gte.Read(11);
            Gte.Execute(0x4A40E012u);
            c.V1 <<= 12;
            c.A0 += c.V1;
            c.V1 = c.A3 << 12;
            c.A1 += c.V1;
            c.V1 = c.T0 << 12;
            c.A2 += c.V1;
            c.V1 = Gte.Read(25);
            c.A3 = Gte.Read(26);
            c.T0 = Gte.Read(27);
            c.A0 += c.V1;
            c.A1 += c.A3;
            c.A2 += c.T0;
            m.WriteU32(c.V0, c.A0);
            m.WriteU32(c.V0 + 4, c.A1);
            m.WriteU32(c.V0 + 8, c.A2);
        }

        /// <summary>
        /// Packs the rectangle of four signed halfwords at A1 (x at 0, y at 2, width at 4, height
        /// at 6) into three words and passes them, with A0 untouched, to the routine at 0x80082F74.
        /// A1 gets 0xE3000000 | (y &amp; 0x3FF) &lt;&lt; 10 | (x &amp; 0x3FF). A2 uses the same
        /// layout with tag 0xE4 for the inclusive far corner (x + w - 1, y + h - 1). A3 is
        /// 0xE5000000 with 11-bit fields at shift 11. For x 16, y 8, w 320, h 240 this gives A1
        /// 0xE3002010, A2 0xE403DD4F and A3 0xE5004010.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void gt2_unknown_task13_0(CpuContext c, IMemory m)
        {
            // The 24-byte frame saves only RA, at SP+16, because the dispatched call overwrites
            // it.
            c.SP -= 24;
            c.T1 = 0xE3000000u;
            m.WriteU32(c.SP + 16, c.RA);
            c.T0 = (uint)(short)m.ReadU16(c.A1 + 4);
            c.V1 = (uint)(short)m.ReadU16(c.A1 + 0);
            c.A2 = (uint)(short)m.ReadU16(c.A1 + 6);
            c.A3 = (uint)(short)m.ReadU16(c.A1 + 2);
            // Subtracting 1 makes the far corner inclusive. A zero width at x 0 gives -1, which
            // the mask turns into 0x3FF.
            c.V0 = c.V1 + c.T0;
            c.T0 = c.V0 - 1;
            c.V0 = c.A3 + c.A2;
            c.A2 = c.V0 - 1;
            c.A1 = c.A3 & 0x3FF;
            c.A1 <<= 10;
            c.V0 = c.V1 & 0x3FF;
            c.A1 |= c.V0;
            c.A2 &= 0x3FF;
            c.A2 <<= 10;
            c.V0 = c.T0 & 0x3FF;
            c.A2 |= c.V0;
            c.T0 = 0xE4000000u;
            c.A3 &= 0x7FF;
            c.A3 <<= 11;
            c.V1 &= 0x7FF;
            c.A3 |= c.V1;
            c.V0 = 0xE5000000u;
            c.A1 |= c.T1;
            c.A2 |= c.T0;
            c.A3 |= c.V0;
            // RA holds the return point for the callee and is restored from the frame afterwards.
            c.RA = 0x80082520;
            Dispatcher.Call(c, m, 0x80082F74);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
        }

        /// <summary>
        /// Copies nine signed halfwords from A1 to A0, shifting each right arithmetically by A2
        /// &amp; 31, and returns A0 in V0. For example, -8 (0xFFF8) shifted by 2 becomes -2
        /// (0xFFFE). Because values are sign-extended first, any shift of 16 or more yields 0 or
        /// 0xFFFF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void gt2_main_shared_racegtarcade_func7310(CpuContext c, IMemory m)
        {
            c.T1 = c.A0;
            c.A3 = c.T1;
            // T0 marks the end of the 18-byte source. The loop does three passes of three entries
            // and stops when A1 reaches T0, whatever A2 is.
            c.T0 = c.A1 + 18;
            do
            {
                c.V0 = (uint)(short)m.ReadU16(c.A1);
                c.V1 = (uint)(short)m.ReadU16(c.A1 + 2);
                c.A0 = (uint)(short)m.ReadU16(c.A1 + 4);
                c.V0 = (uint)((int)c.V0 >> (int)(c.A2 & 31));
                m.WriteU16(c.A3, (ushort)c.V0);
                c.V1 = (uint)((int)c.V1 >> (int)(c.A2 & 31));
                m.WriteU16(c.A3 + 2, (ushort)c.V1);
                c.A0 = (uint)((int)c.A0 >> (int)(c.A2 & 31));
                m.WriteU16(c.A3 + 4, (ushort)c.A0);
                c.A1 += 6;
                if (c.A1 == c.T0)
                {
                    break;
                }
                c.A3 += 6;
                // Irq.Poll runs between passes but not after the last one.
                Irq.Poll(c, m);
            } while (true);
            // Leaves A3 six bytes past the last row written.
            c.A3 += 6;
            c.V0 = c.T1;
            return;
        }

        /// <summary>
        /// Works on the state block at 0x801F0510, held in S2. If the first argument differs from
        /// the word at +0x44, only +0x60 changes and 8 is returned. On a match, the pointer at
        /// +0x50 advances by 0x800, +0x44 becomes the argument plus one, the halfword at +0x58 is
        /// cleared, and the count at +0x54 drops by min(count, 0x800 - old +0x58). Up to two calls
        /// to 0x8007CFD4 are made, and the result is 0, or 2 when a non-zero step empties the
        /// count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void gt2_main_task200100(CpuContext c, IMemory m)
        {
            // The arguments are moved down one register so that A0 can carry the block address.
            c.A2 = c.A1;
            c.A1 = c.A0;
            c.A0 = 0x801F0000u;
            c.A0 += 0x510u;
            // The 2088-byte frame keeps the saved registers at SP+2064 to SP+2087. The 2048 bytes
            // from SP+16 are the buffer passed to the first call.
            c.SP -= 2088;
            m.WriteU32(c.SP + 2072, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 2084, c.RA);
            m.WriteU32(c.SP + 2080, c.S4);
            m.WriteU32(c.SP + 2076, c.S3);
            m.WriteU32(c.SP + 2068, c.S1);
            m.WriteU32(c.SP + 2064, c.S0);
            c.V0 = m.ReadU32(c.S2 + 0x44);
            c.S3 = 8;
            c.A0 = (uint)m.ReadU16(c.S2 + 0x58);
            c.A2 = c.A1 + 1;
            if (c.A1 == c.V0)
            {
                m.WriteU32(c.S2 + 0x60, c.V0);
                c.S4 = m.ReadU32(c.S2 + 0x50);
                c.S0 = m.ReadU32(c.S2 + 0x54);
                // S1 is the room left in this 0x800 step after the offset at +0x58, and the
                // unsigned compare clamps it to the remaining count. With offset 0x200 and count
                // 0x900, S1 is 0x600 and 0x300 remains. With count 0x100, S1 is 0x100 and nothing
                // remains.
                c.V0 = 0x800u;
                c.S1 = c.V0 - c.A0;
                c.V1 = c.S4 + c.V0;
                c.V0 = (uint)(c.S0 < c.S1 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.S1 = c.S0;
                }
                c.S0 -= c.S1;
                c.S3 = 0;
                // The old offset divided by 4 is the length for the first call, and a zero offset
                // skips that call. An offset of 0x200 passes 0x80.
                c.A1 = (uint)((int)c.A0 >> 2);
                m.WriteU32(c.S2 + 0x50, c.V1);
                m.WriteU32(c.S2 + 0x44, c.A2);
                m.WriteU16(c.S2 + 0x58, 0);
                if (c.A1 != 0)
                {
                    m.WriteU32(c.S2 + 0x54, c.S0);
                    c.A0 = c.SP + 16;
                    c.RA = 0x80082608;
                    Dispatcher.Call(c, m, 0x8007CFD4);
                }
                else
                {
                    m.WriteU32(c.S2 + 0x54, c.S0);
                }
                if (c.S1 != 0)
                {
                    // Rounds S1 up to whole 4-byte units for the second call, so 5 gives 2 and
                    // 0x600 gives 0x180.
                    c.V0 = c.S1 + 3;
                    if (c.S0 == 0)
                    {
                        c.A1 = c.V0 >> 2;
                        // When this step used up the last of the count, the byte at +0x167 is
                        // cleared and the result becomes 2.
                        m.WriteU8(c.S2 + 0x167, 0);
                        c.S3 = 2;
                    }
                    else
                    {
                        c.A1 = c.V0 >> 2;
                    }
                    // The second call gets the +0x50 pointer as it was before the advance.
                    c.A0 = c.S4;
                    c.RA = 0x80082628;
                    Dispatcher.Call(c, m, 0x8007CFD4);
                }
                else
                {
                    c.V0 = c.S1 + 3;
                }
            }
            else
            {
                m.WriteU32(c.S2 + 0x60, c.V0);
            }
            // Result: 8 on no match, 2 after emptying the count, and 0 otherwise. S0 to S4 and RA
            // are restored from the frame.
            c.V0 = c.S3;
            c.RA = m.ReadU32(c.SP + 2084);
            c.S4 = m.ReadU32(c.SP + 2080);
            c.S3 = m.ReadU32(c.SP + 2076);
            c.S2 = m.ReadU32(c.SP + 2072);
            c.S1 = m.ReadU32(c.SP + 2068);
            c.S0 = m.ReadU32(c.SP + 2064);
            c.SP += 2088;
            return;
        }

        /// <summary>
        /// Pops a 2088-byte frame, the size gt2_main_task200100 uses, then continues straight into
        /// gt2_main_shared_menu_func10_replay_11 with the registers as they stand. A0 and A1 must
        /// therefore already be set up for that search.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void entry_80082648(CpuContext c, IMemory m)
        {
            c.SP += 2088;
            gt2_main_shared_menu_func10_replay_11(c, m);
        }

        /// <summary>
        /// Searches the 20-word table from A0 + 0x1EC up to A0 + 0x23C for the value in A1. On a
        /// hit it returns the slot index plus 0x24 in V0, so the third slot gives 0x26. On a miss
        /// V0 returns the searched value itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void gt2_main_shared_menu_func10_replay_11(CpuContext c, IMemory m)
        {
            c.V1 = c.A0 + 0x1EC;
            c.A3 = 0x24;
            do
            {
                c.V0 = m.ReadU32(c.V1);
                c.A2 = c.A0 + 0x23C;
                if (c.V0 == c.A1)
                {
                    c.V1 += 4;
                    c.V0 = c.A3;
                    return;
                }

                c.V1 += 4;
                if (c.V1 == c.A2)
                {
                    break;
                }
                c.A3 += 1;
                Irq.Poll(c, m);
            } while (true);
            // On a miss, A3 ends at 0x38, which is 0x24 plus 20.
            c.A3 += 1;
            c.V0 = c.A1;
            return;
        }

        /// <summary>
        /// Walks the same 20-word table. Every slot holding A1 is cleared to 0, and A1 is written
        /// into the first slot that held 0xFFFFFFFF. That slot's 0-based index is returned in V0,
        /// or 0xFFFFFFFF if no slot was free. Unlike gt2_main_shared_menu_func10_replay_11, the
        /// index carries no 0x24 offset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void gt2_main_shared_menu_func10_replay_13(CpuContext c, IMemory m)
        {
            c.V1 = c.A0 + 0x1EC;
            c.T2 = 0;
            c.A3 = c.T2;
            c.T0 = 0xFFFFFFFFu;
            do
            {
                c.V0 = m.ReadU32(c.V1);
                c.T1 = c.A0 + 0x23C;
                if (c.V0 != c.A1)
                {
                    c.A2 = c.V0 + 1;
                }
                else
                {
                    c.A2 = c.V0 + 1;
                    // A match is cleared before the free-slot test. When A1 is 0xFFFFFFFF, the
                    // first such slot is cleared and then rewritten with A1, and later ones stay
                    // 0.
                    m.WriteU32(c.V1, c.T2);
                }
                // T0 + 1 is zero only while no slot has been chosen, and A2 is zero only when the
                // old word was 0xFFFFFFFF. The OR is therefore zero only at the first free slot.
                c.V0 = c.T0 + 1;
                c.V0 = c.A2 | c.V0;
                if (c.V0 != 0)
                {
                    c.V1 += 4;
                }
                else
                {
                    c.V1 += 4;
                    m.WriteU32(c.V1 - 4, c.A1);
                    c.T0 = c.A3;
                }
                if (c.V1 == c.T1)
                {
                    break;
                }
                c.A3 += 1;
                Irq.Poll(c, m);
            } while (true);
            c.A3 += 1;
            c.V0 = c.T0;
            return;
        }

        /// <summary>
        /// First calls 0x8008CE30 with (A0 + 0x23C, 0, 0xF), covering the 15 flag bytes. It then
        /// follows each chain that starts at a record whose byte +6 is 0x51, marking its members 1
        /// if every link has 0x50 in the high nibble of byte +6, else 0. Next it lists the indices
        /// of records with flag 0 at +0x24B and stores their count at +0x25A. Finally, each listed
        /// record whose byte +6 is not 0xA0 gets flag -1 and is passed to 0x8008299C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void gt2_main_func_15_003(CpuContext c, IMemory m)
        {
            c.SP -= 40;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            c.A0 = c.S1 + 0x23C;
            c.A1 = 0;
            c.A2 = 0xF;
            m.WriteU32(c.SP + 32, c.RA);
            m.WriteU32(c.SP + 28, c.S3);
            m.WriteU32(c.SP + 24, c.S2);
            m.WriteU32(c.SP + 16, c.S0);
            c.RA = 0x800826F4;
            Dispatcher.Call(c, m, 0x8008CE30);
            // A3 walks the records and T1 counts their index. T4 = A0 + 0x1EC ends the walk after
            // 15 records (0x1E0 / 32).
            c.A3 = c.S1 + 0xC;
            c.T4 = c.S1 + 0x1EC;
            c.T1 = 0;
            c.T5 = 0x51;
            c.T3 = 0x50;
            c.T2 = 0xFFFFFFFFu;
            do
            {
                c.A0 = (uint)m.ReadU8(c.A3 + 6);
                c.A1 = c.T1;
                if (c.A0 != c.T5)
                {
                    c.A3 += 32;
                }
                else
                {
                    c.A3 += 32;
                    c.T0 = 2;
                    c.A2 = 1;
                    do
                    {
                        // Record n lies at base + 12 + n * 32, and its flag is the byte at base +
                        // 0x23C + n. Byte +7 holds the signed index of the next record, and -1
                        // ends the chain.
                        c.V0 = c.A1 << 5;
                        c.V0 += 12;
                        c.V0 = c.S1 + c.V0;
                        c.V1 = c.A1 + 0x23C;
                        c.A0 = (uint)m.ReadU8(c.V0 + 6);
                        c.A1 = (uint)(sbyte)m.ReadU8(c.V0 + 7);
                        c.V0 = c.A0 & 0xF0;
                        // A link without 0x50 in the high nibble of byte +6 breaks the chain: A2
                        // becomes 0 and that link is not marked.
                        if (c.V0 == c.T3)
                        {
                            c.V1 = c.S1 + c.V1;
                        }
                        else
                        {
                            c.V1 = c.S1 + c.V1;
                            c.A2 = 0;
                            break;
                        }
                        if (c.A1 == c.T2)
                        {
                            // Members are marked 2 so the pass below can tell this chain from
                            // records already settled.
                            m.WriteU8(c.V1, (byte)c.T0);
                            break;
                        }
                        m.WriteU8(c.V1, (byte)c.T0);
                        Irq.Poll(c, m);
                    } while (true);
                    c.V1 = c.S1 + 0x23C;
                    // Replaces every 2 with A2: 1 for a complete chain, 0 for a broken one.
                    do
                    {
                        c.V0 = (uint)(sbyte)m.ReadU8(c.V1);
                        c.A0 = c.S1 + 0x24B;
                        if (c.V0 != c.T0)
                        {
                            c.V1 += 1;
                        }
                        else
                        {
                            c.V1 += 1;
                            m.WriteU8(c.V1 - 1, (byte)c.A2);
                        }
                        if (c.V1 == c.A0)
                        {
                            break;
                        }
                        Irq.Poll(c, m);
                    } while (true);
                }
                if (c.A3 == c.T4)
                {
                    break;
                }
                c.T1 += 1;
                Irq.Poll(c, m);
            } while (true);
            c.T1 += 1;
            c.V1 = c.S1 + 0x23C;
            c.A3 = c.V1;
            c.A0 = c.S1 + 0x24B;
            c.A2 = c.A0;
            // Appends the index of each flag-0 record to the byte list at base + 0x24B. Fifteen
            // entries fit exactly before base + 0x25A.
            do
            {
                c.V0 = (uint)(sbyte)m.ReadU8(c.V1);
                c.A1 = c.V1 - c.A3;
                if (c.V0 != 0)
                {
                    c.V1 += 1;
                }
                else
                {
                    c.V1 += 1;
                    m.WriteU8(c.A0, (byte)c.A1);
                    c.A0 += 1;
                }
                if (c.V1 == c.A2)
                {
                    break;
                }
                c.V0 = c.A0 - 0x4B;
                Irq.Poll(c, m);
            } while (true);
            // A0 started at base + 0x24B, so A0 - base - 0x4B is 0x200 plus the count. The byte
            // write keeps only the count, so 0x205 stores 5.
            c.V0 = c.A0 - 0x4B;
            c.V0 -= c.S1;
            m.WriteU8(c.S1 + 0x25A, (byte)c.V0);
            c.S0 = c.S1 + 0xC;
            c.S2 = c.S1 + 0x1EC;
            c.S1 = c.S1 + 0x23C;
            c.S3 = 0xA0;
            do
            {
                c.V0 = (uint)(sbyte)m.ReadU8(c.S1);
                c.V1 = (uint)m.ReadU8(c.S0 + 6);
                if (c.V0 == 0)
                {
                    c.A0 = 0xFFFFFFFFu;
                    if (c.V1 != c.S3)
                    {
                        m.WriteU8(c.S1, (byte)c.A0);
                        c.A0 = c.S0;
                        c.RA = 0x800827EC;
                        Dispatcher.Call(c, m, 0x8008299C);
                    }
                }
                else
                {
                    c.A0 = 0xFFFFFFFFu;
                }

                c.S0 += 32;
                if (c.S0 == c.S2)
                {
                    break;
                }
                c.S1 += 1;
                Irq.Poll(c, m);
            } while (true);
            c.S1 += 1;
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 40;
        }

        /// <summary>
        /// Scans the fifteen records at A0 + 0xC. For each one whose byte +6 is 0x51, it calls
        /// 0x8008CF00 with the second argument (kept in S2) and the record address + 8. V0 returns
        /// the first record for which that call returns 0, or 0 if none does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void gt2_main_func5100_replay(CpuContext c, IMemory m)
        {
            c.SP -= 32;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.A1;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.S1 + 0xC;
            m.WriteU32(c.SP + 28, c.RA);
            do
            {
                c.V1 = (uint)m.ReadU8(c.S0 + 6);
                c.V0 = 0x51;
                if (c.V1 != c.V0)
                {
                    c.A1 = c.S0 + 8;
                }
                else
                {
                    c.A1 = c.S0 + 8;
                    c.A0 = c.S2;
                    c.RA = 0x8008284C;
                    Dispatcher.Call(c, m, 0x8008CF00);
                    if (c.V0 == 0)
                    {
                        c.V0 = c.S0;
                        break;
                    }
                    c.V0 = c.S0;
                }
                // The scan ends at base + 0x1EC, after 15 records of 32 bytes.
                c.V0 = c.S1 + 0x1EC;
                c.S0 += 32;
                if (c.S0 == c.V0)
                {
                    c.V0 = 0;
                    break;
                }
                c.V0 = 0;
                Irq.Poll(c, m);
            } while (true);

            c.RA = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 32;
        }

        /// <summary>
        /// Calls 0x80082814 with A0 and A1 unchanged. If that returns a non-zero record pointer, it
        /// follows the record's chain and copies each record's byte +4 into consecutive bytes
        /// starting at A2. A negative link in byte +7 ends the chain after that record's byte is
        /// copied. V0 returns the first record pointer, or 0 with nothing written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void gt2_main_shared_menu_func10_replay_0(CpuContext c, IMemory m)
        {
            c.SP -= 32;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 16, c.S0);
            m.WriteU32(c.SP + 24, c.RA);
            c.S0 = c.A2;
            c.RA = 0x80082898;
            Dispatcher.Call(c, m, 0x80082814);
            c.A1 = c.V0;
            if (c.A1 != 0)
            {
                c.A0 = c.A1;
                do
                {
                    c.V0 = (uint)m.ReadU8(c.A0 + 4);
                    c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 7);
                    m.WriteU8(c.S0, (byte)c.V0);
                    c.S0 += 1;
                    // The next record's address is base + link * 32 + 12, so link 2 gives base +
                    // 0x4C.
                    c.V0 = c.V1 << 5;
                    c.V0 += 12;
                    if ((int)c.V1 < 0)
                    {
                        break;
                    }
                    c.A0 = c.S1 + c.V0;
                    Irq.Poll(c, m);
                } while (true);
                c.A0 = c.S1 + c.V0;
            }
            c.RA = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.V0 = c.A1;
            c.SP += 32;
        }

        /// <summary>
        /// Calls 0x8008299C on each of the fifteen records at A0 + 0xC in order. It then calls
        /// 0x8008CE30 with (A0 + 0x1EC, -1, 0x50), spanning the 80-byte, 20-word table that the two
        /// table-search routines scan. The -1 matches the value
        /// gt2_main_shared_menu_func10_replay_13 treats as a free slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void gt2_main_func_15_000(CpuContext c, IMemory m)
        {
            c.SP -= 32;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.S1 + 0xC;
            m.WriteU32(c.SP + 24, c.RA);
            do
            {
                // The record pointer lives in S0 so it survives each call.
                c.A0 = c.S0;
                c.RA = 0x80082900;
                Dispatcher.Call(c, m, 0x8008299C);
                c.V0 = c.S1 + 0x1EC;
                c.S0 += 32;
                if (c.S0 == c.V0)
                {
                    break;
                }
                c.A0 = c.S1 + 0x1EC;
                Irq.Poll(c, m);
            } while (true);
            c.A0 = c.S1 + 0x1EC;
            c.A1 = 0xFFFFFFFFu;
            c.A2 = 0x50;
            c.RA = 0x8008291C;
            Dispatcher.Call(c, m, 0x8008CE30);
            c.RA = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 32;
        }

        /// <summary>
        /// Resumes the loop of gt2_main_func_15_000 at its end test, relying on that routine's
        /// frame and registers. S0 is the already advanced record pointer, V0 the end address A0 +
        /// 0x1EC, and S1 the base. If records remain, it polls and re-enters the loop body at
        /// 0x800828F8. Otherwise it makes the same final call and restores S0, S1 and RA from the
        /// 32-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void entry_80082908(CpuContext c, IMemory m)
        {
            if (c.S0 != c.V0)
            {
                c.A0 = c.S1 + 0x1EC;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x800828F8);
                return;
            }
            c.A0 = c.S1 + 0x1EC;
            c.A1 = 0xFFFFFFFFu;
            c.A2 = 0x50;
            c.RA = 0x8008291C;
            Dispatcher.Call(c, m, 0x8008CE30);
            c.RA = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 32;
        }

    }
}
