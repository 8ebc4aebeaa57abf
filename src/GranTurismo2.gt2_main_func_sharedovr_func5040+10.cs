/*
 * Clamps and packs rectangles, manages a shared block cursor, and turns two-byte codes into table
 * addresses, all through registers on a CpuContext and memory reached through IMemory. Several
 * methods share words at fixed negative offsets from 0x801D0000. gt2_main_task073 sets up a buffer
 * record and the cursor at -27668. gt2_main_sharedovr_func503 moves that cursor to one half of the
 * buffer and stores the half's end at -27664, and gt2_main_shared_racemenuarcade_func1 takes
 * 24-byte blocks from the cursor. gt2_bios_set_kanji_font_table stores a dispatched call's result
 * at -27368, which gt2_main_shared_racemenuarcade_func430 reads back as the base for its 30-byte
 * entry addresses.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_func_sharedovr_func5040(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Base value for the shared words. The four signed halfwords at -27656 hold the
            // reference rectangle: left, top, width, height.
            c.V0 = 2149384192u;
            c.A2 = c.V0 - 27656u;
            // T2/T3 are the reference origin. Every input coordinate is made absolute by adding
            // them.
            c.T2 = (uint)(short)m.ReadU16(c.V0 - 27656u);
            c.T3 = (uint)(short)m.ReadU16(c.A2 + 2u);
            c.V0 = (uint)(short)m.ReadU16(c.A1);
            c.V1 = (uint)(short)m.ReadU16(c.A1 + 2u);
            // A0 is replaced by the pointer stored at A0+12, so all three writes at the end go
            // into that block and not the caller's record.
            c.A0 = m.ReadU32(c.A0 + 12u);
            // T0/A3 are the absolute left/top of the input rectangle. T1/A1 below become its
            // right/bottom edges (position plus extent).
            c.T0 = c.T2 + c.V0;
            c.A3 = c.T3 + c.V1;
            c.V0 = (uint)(short)m.ReadU16(c.A1 + 4u);
            c.V1 = (uint)(short)m.ReadU16(c.A1 + 6u);
            c.T1 = c.T0 + c.V0;
            c.A1 = c.A3 + c.V1;
            c.V0 = (uint)(short)m.ReadU16(c.A2 + 4u);
            c.V1 = (uint)(short)m.ReadU16(c.A2 + 6u);
            // A2/T4 are the reference right and bottom edges, used as upper clamp bounds.
            c.A2 = c.T2 + c.V0;
            c.T4 = c.T3 + c.V1;
            // The word stored at +12 is packed here from the unclamped left/top, 11 bits each (top
            // in bits 11-21, left in bits 0-10), under the tagged top byte. A negative left keeps
            // only its low bits: left -10 packs as 2038.
            c.V0 = c.A3 & 2047u;
            c.V0 = c.V0 << 11;
            c.V1 = c.T0 & 2047u;
            c.V0 = c.V0 | c.V1;
            c.V1 = 3841982464u;
            c.T5 = c.V0 | c.V1;
            // Eight clamps follow. Each test result is computed in both branches so the next test
            // is ready, and the else branch applies the clamp for the test just made. These first
            // four raise left, top, right and bottom to at least the reference left/top.
            c.V0 = (uint)((int)c.T0 < (int)c.T2 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = (uint)((int)c.A3 < (int)c.T3 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.A3 < (int)c.T3 ? 1 : 0);
                c.T0 = c.T2;
            }
            if (c.V0 == 0u)
            {
                c.V0 = (uint)((int)c.T1 < (int)c.T2 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.T1 < (int)c.T2 ? 1 : 0);
                c.A3 = c.T3;
            }
            if (c.V0 == 0u)
            {
                c.V0 = (uint)((int)c.A1 < (int)c.T3 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.A1 < (int)c.T3 ? 1 : 0);
                c.T1 = c.T2;
            }
            // The sense flips here: any edge not below the reference right or bottom is set equal
            // to it, so every edge ends inside origin..origin+extent.
            if (c.V0 == 0u)
            {
                c.V0 = (uint)((int)c.T0 < (int)c.A2 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.T0 < (int)c.A2 ? 1 : 0);
                c.A1 = c.T3;
            }
            if (c.V0 != 0u)
            {
                c.V0 = (uint)((int)c.A3 < (int)c.T4 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.A3 < (int)c.T4 ? 1 : 0);
                c.T0 = c.A2;
            }
            if (c.V0 != 0u)
            {
                c.V0 = (uint)((int)c.T1 < (int)c.A2 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.T1 < (int)c.A2 ? 1 : 0);
                c.A3 = c.T4;
            }
            if (c.V0 != 0u)
            {
                c.V0 = (uint)((int)c.A1 < (int)c.T4 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.A1 < (int)c.T4 ? 1 : 0);
                c.T1 = c.A2;
            }
            // Right and bottom become inclusive by subtracting one after clamping, so a right edge
            // clamped to 320 is written as 319.
            if (c.V0 != 0u)
            {
                c.T1 = c.T1 - 1u;
            }
            else
            {
                c.T1 = c.T1 - 1u;
                c.A1 = c.T4;
            }
            // Example: reference 0,0,320,240 and input -10,5,100,300 give left 0, top 5, right 89,
            // bottom 239. +4 gets (5<<10)|0, +8 gets (239<<10)|89, and +12 gets (5<<11)|2038.
            c.A1 = c.A1 - 1u;
            // The words at +4 and +8 use 10-bit fields, so coordinates are taken modulo 1024 under
            // their own tag bytes.
            c.V0 = c.A3 & 1023u;
            c.V0 = c.V0 << 10;
            c.V1 = c.T0 & 1023u;
            c.V0 = c.V0 | c.V1;
            c.V1 = 3808428032u;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.A0 + 4u, c.V0);
            c.V0 = c.A1 & 1023u;
            c.V0 = c.V0 << 10;
            c.V1 = c.T1 & 1023u;
            c.V0 = c.V0 | c.V1;
            c.V1 = 3825205248u;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.A0 + 8u, c.V0);
            // Written last, this replaces the word at +12 of the target block.
            m.WriteU32(c.A0 + 12u, c.T5);
        }

        /// <summary>
        /// Takes the block at the shared cursor (base-27668), fills it and links it in at A0.
        /// Returns the block address plus 4 in V0 and advances the cursor by 24 bytes. The cursor
        /// must already be set by gt2_main_task073 or gt2_main_sharedovr_func503.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racemenuarcade_func1(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The left partial-word read merges the bytes at A0+2 into A2, so what A0's word held
            // is carried into the new block by the partial store at V0+2 below.
            c.A2 = m.ReadWordLeft(c.A2, c.A0 + 2u);
            c.A3 = 2149384192u;
            c.V0 = m.ReadU32(c.A3 - 27668u);
            c.V1 = 5u;
            // The top byte of the block's first word is set to 5. Its lower bytes come from the
            // partial store of A2 that follows.
            m.WriteU8(c.V0 + 3u, (byte)c.V1);
            m.WriteWordLeft(c.V0 + 2u, c.A2);
            // The block address shifted left 8 is partial-stored at A0+2. This puts the low 24
            // bits of the block address into A0's word and leaves A0's top byte unchanged.
            c.V1 = c.V0 << 8;
            m.WriteWordLeft(c.A0 + 2u, c.V1);
            c.V1 = 3774873600u;
            m.WriteU32(c.V0 + 4u, c.V1);
            // A1's top byte is XORed with this constant before A1 is stored at +8. The low 24 bits
            // pass through unchanged.
            c.V1 = 1677721600u;
            c.A1 = c.A1 ^ c.V1;
            c.V1 = c.V0 + 24u;
            m.WriteU32(c.V0 + 8u, c.A1);
            // V0 is returned pointing at the +4 word. The cursor write must use V1, the address 24
            // bytes further on.
            c.V0 = c.V0 + 4u;
            m.WriteU32(c.A3 - 27668u, c.V1);
        }

        /// <summary>
        /// Fills the three-word record at A0: start address A1, word count A2&gt;&gt;2, and a half
        /// selector of 0. It also points the shared cursor at A1. A byte size of 4000 stores 1000,
        /// and a remainder below 4 bytes is dropped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_task073(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.A2 = c.A2 >> 2;
            m.WriteU32(c.A0, c.A1);
            c.V1 = c.A1;
            c.V0 = 2149384192u;
            m.WriteU32(c.A0 + 4u, c.A2);
            m.WriteU32(c.A0 + 8u, 0u);
            m.WriteU32(c.V0 - 27668u, c.V1);
        }

        /// <summary>
        /// Switches the record built by gt2_main_task073 to its other half. It sets the shared
        /// cursor to that half's start and the word at base-27664 to that half's end.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_sharedovr_func503(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.A2 = m.ReadU32(c.A0);
            c.V0 = m.ReadU32(c.A0 + 8u);
            c.A1 = m.ReadU32(c.A0 + 4u);
            // A nonzero selector at +8 means the upper half was last chosen, so offset 0 is used.
            // A zero selector gives an offset of count>>1 words.
            if (c.V0 != 0u)
            {
                c.V1 = 0u;
            }
            else
            {
                c.V1 = 0u;
                c.V1 = c.A1 >> 1;
            }
            c.V0 = 2149384192u;
            // Stored back so the next call picks the other half.
            m.WriteU32(c.A0 + 8u, c.V1);
            c.V1 = c.V1 << 2;
            c.V1 = c.A2 + c.V1;
            c.A0 = 2149384192u;
            m.WriteU32(c.V0 - 27668u, c.V1);
            // Example: count 1000 with selector 0 stores selector 500, cursor start+2000 and end
            // start+4000. The next call gives selector 0, cursor start and end start+2000. With
            // count 1001 each half is 500 words and the last word is not used.
            c.V0 = c.A1 >> 1;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            m.WriteU32(c.A0 - 27664u, c.V1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_bios_set_kanji_font_table(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Reserves 24 bytes of stack and saves RA at SP+16, because the dispatched call
            // overwrites RA.
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            // Argument passed to the dispatched routine. Its value is not interpreted here.
            c.A0 = 4294934848u;
            // RA is set to the return address the dispatched routine will use, before control
            // passes through Dispatcher.Call.
            c.RA = 2148009224u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148059512u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.V1 = 2149384192u;
            // The routine's V0 result is kept at base-27368.
            // gt2_main_shared_racemenuarcade_func430 reads this word as its base, so this must run
            // before any lookup.
            m.WriteU32(c.V1 - 27368u, c.V0);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Maps a two-byte code in A0 to an address in V0. It subtracts 8481, takes the low byte as
        /// column and the next byte as row, then computes T0 + 30*(94*row + adjusted column + T1),
        /// where T0 is the base from -27368 and T1 is a per-row offset. Codes in gaps return the
        /// base as read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racemenuarcade_func430(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // After the subtraction, A1 is the 0-based column and A3 the 0-based row. The
            // comparison with 3166 uses the full value, not the masked bytes.
            c.A0 = c.A0 - 8481u;
            c.A1 = c.A0 & 255u;
            c.V0 = 2149384192u;
            c.T0 = m.ReadU32(c.V0 - 27368u);
            // Default row offset of -886 (as signed). It is kept only for rows handled at L16,
            // which skip the halfword table.
            c.T1 = 4294966410u;
            c.V0 = c.A0 >> 8;
            c.A3 = c.V0 & 255u;
            // Columns 94 and above return the base at once, except code 3166 (row 12, column 94),
            // which goes on to the row handling.
            c.V0 = (uint)((int)c.A1 < 94 ? 1 : 0);
            if (c.V0 != 0u)
            {
                // A2 keeps the base as read, so fallbacks return it even after T0 is lowered by
                // 8192.
                c.A2 = c.T0;
            }
            else
            {
                c.A2 = c.T0;
                c.V0 = 3166u;
                if (c.A0 == c.V0)
                {
                    c.V0 = (uint)((int)c.A3 < 15 ? 1 : 0);
                    goto L0;
                }
                c.V0 = (uint)((int)c.A3 < 15 ? 1 : 0);
                c.V0 = c.T0;
                return;
            }
            c.V0 = (uint)((int)c.A3 < 15 ? 1 : 0);

        L0: ;
            // Rows 15 and up skip the per-row tables and go to L16.
            if (c.V0 == 0u)
            {
                c.V0 = 2148073472u;
                goto L16;
            }
            c.V0 = 2148073472u;
            c.V0 = c.V0 + 22896u;
            c.V1 = c.A3 << 1;
            c.V1 = c.V1 + c.V0;
            // Rows 0-14 take T1 from a signed halfword table indexed by row.
            c.T1 = (uint)(short)m.ReadU16(c.V1);
            c.V0 = (uint)((int)c.A3 < 8 ? 1 : 0);
            // Rows 8-14 use a base 8192 bytes lower.
            if (c.V0 != 0u)
            {
                c.V1 = c.A3 - 1u;
            }
            else
            {
                c.V1 = c.A3 - 1u;
                c.T0 = c.T0 - 8192u;
            }
            // This test on row-1 is unsigned. Row 0 wraps to a huge value and goes straight to the
            // formula with its column unchanged. Rows 1-14 fetch a handler address from a word
            // table at index row-1.
            c.V0 = (uint)(c.V1 < 14u ? 1 : 0);
            if (c.V0 == 0u)
            {
                // A0 now holds the raw column for the range tests. A1 is the column that is
                // reduced by the widths of the skipped gaps.
                c.A0 = c.A1;
                goto L17;
            }
            c.A0 = c.A1;
            c.V0 = 2148073472u;
            c.V0 = c.V0 + 1680u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);

            // The fetched handler address is matched against known entries. The cases for
            // 0x800805b0 through 0x80080680 also exist as the entry_ methods named by those
            // addresses. Any other address runs through the dispatcher, and its V0 is returned.
            uint _sw = c.V0;
            if (_sw <= 2148009632u)
            {
                if (_sw <= 2148009584u)
                {
                    if (_sw == 0x800805b0u) goto L1;
                    if (_sw == 0x80080624u) goto L2;
                    if (_sw == 0x80080670u) goto L4;
                }
                else
                {
                    if (_sw == 0x80080678u) goto L5;
                    if (_sw == 0x80080680u) goto L6;
                    if (_sw == 0x800806a0u) goto L7;
                }
            }
            else if (_sw <= 2148009704u)
            {
                if (_sw == 0x800806c0u) goto L8;
                if (_sw == 0x800806c8u) goto L9;
                if (_sw == 0x800806e8u) goto L10;
            }
            else if (_sw <= 2148009792u)
            {
                if (_sw == 0x8008070cu) goto L11;
                if (_sw == 0x80080740u) goto L12;
            }
            else
            {
                if (_sw == 0x80080760u) goto L13;
                if (_sw == 0x800807c8u) goto L15;
            }
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            return;

        // Columns 0-13 are direct and 14-24 are a gap. 25-32 subtract 11, 33-40 are a gap, 41-47
        // subtract 19, 48-58 are a gap, 59-73 subtract 30 and 74-80 are a gap. 81-88 subtract 37,
        // 89-92 are a gap, and 93 and up subtract 41. For example, column 30 becomes adjusted
        // column 19.
        L1: ;
            c.V0 = (uint)((int)c.A0 < 14 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V1 = c.A3 << 1;
                goto L18;
            }
            c.V1 = c.A3 << 1;
            c.V0 = (uint)((int)c.A0 < 25 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.A1 = c.A1 - 11u;
                goto L15;
            }
            c.A1 = c.A1 - 11u;
            c.V0 = (uint)((int)c.A0 < 33 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V1 = c.V1 + c.A3;
                goto L19;
            }
            c.V1 = c.V1 + c.A3;
            c.V0 = (uint)((int)c.A0 < 41 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.A1 = c.A1 - 8u;
                goto L15;
            }
            c.A1 = c.A1 - 8u;
            c.V0 = (uint)((int)c.A0 < 48 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = (uint)((int)c.A0 < 59 ? 1 : 0);
                goto L17;
            }
            c.V0 = (uint)((int)c.A0 < 59 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.A1 = c.A1 - 11u;
                goto L15;
            }
            c.A1 = c.A1 - 11u;
            c.V0 = (uint)((int)c.A0 < 74 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = (uint)((int)c.A0 < 81 ? 1 : 0);
                goto L17;
            }
            c.V0 = (uint)((int)c.A0 < 81 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.A1 = c.A1 - 7u;
                goto L15;
            }
            c.A1 = c.A1 - 7u;
            c.V0 = (uint)((int)c.A0 < 89 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = (uint)((int)c.A0 < 93 ? 1 : 0);
                goto L17;
            }
            c.V0 = (uint)((int)c.A0 < 93 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.A1 = c.A1 - 4u;
                goto L17;
            }
            c.A1 = c.A1 - 4u;
            c.V0 = c.A2;
            return;

        // Columns 0-14 are a gap, 15-24 are direct and 25-31 are a gap. 32-57 subtract 7, 58-63
        // are a gap, 64-89 subtract 13, and 90 and up are a gap.
        L2: ;
            c.V0 = (uint)((int)c.A0 < 15 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = (uint)((int)c.A0 < 25 ? 1 : 0);
                goto L15;
            }
            c.V0 = (uint)((int)c.A0 < 25 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V1 = c.A3 << 1;
                goto L18;
            }
            c.V1 = c.A3 << 1;
            c.V0 = (uint)((int)c.A0 < 32 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.A1 = c.A1 - 7u;
                goto L15;
            }
            c.A1 = c.A1 - 7u;
            c.V0 = (uint)((int)c.A0 < 58 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V1 = c.V1 + c.A3;
                goto L19;
            }
            c.V1 = c.V1 + c.A3;
            c.V0 = (uint)((int)c.A0 < 64 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.A1 = c.A1 - 6u;
                goto L15;
            }
            c.A1 = c.A1 - 6u;
            c.V0 = (uint)((int)c.A0 < 90 ? 1 : 0);

        // Shared tail: V0 holds whether the column is below the case's upper limit. Below the
        // limit, the formula runs with A1 as adjusted so far. Otherwise the base is returned.
        L3: ;
            if (c.V0 != 0u)
            {
                c.V1 = c.A3 << 1;
                goto L18;
            }
            c.V1 = c.A3 << 1;
            c.V0 = c.A2;
            return;

        // For this row only columns below 83 are valid; the next case allows columns below 86.
        L4: ;
            c.V0 = (uint)((int)c.A0 < 83 ? 1 : 0);
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            goto L3;

        L5: ;
            c.V0 = (uint)((int)c.A0 < 86 ? 1 : 0);
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            goto L3;

        // Columns 0-23 are direct, 24-31 are a gap, 32-55 subtract 8, and 56 and up are a gap.
        L6: ;
            c.V0 = (uint)((int)c.A0 < 24 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V1 = c.A3 << 1;
                goto L18;
            }
            c.V1 = c.A3 << 1;
            c.V0 = (uint)((int)c.A0 < 32 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.A1 = c.A1 - 8u;
                goto L15;
            }
            c.A1 = c.A1 - 8u;
            c.V0 = (uint)((int)c.A0 < 56 ? 1 : 0);
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            goto L3;

        // Columns 0-32 are direct, 33-47 are a gap, 48-80 subtract 15, and 81 and up are a gap.
        L7: ;
            c.V0 = (uint)((int)c.A0 < 33 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V1 = c.A3 << 1;
                goto L18;
            }
            c.V1 = c.A3 << 1;
            c.V0 = (uint)((int)c.A0 < 48 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.A1 = c.A1 - 15u;
                goto L15;
            }
            c.A1 = c.A1 - 15u;
            c.V0 = (uint)((int)c.A0 < 81 ? 1 : 0);
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            goto L3;

        // Only columns below 32 are valid, with no adjustment.
        L8: ;
            c.V0 = (uint)((int)c.A0 < 32 ? 1 : 0);
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            goto L3;

        // Columns 0-15 are checked against a signed byte table indexed by column. An entry of -1
        // is a gap, and any other value passes the column through unchanged. Columns 16-27
        // subtract 7, and 28 and up are a gap.
        L9: ;
            c.V0 = 2148073472u;
            c.V1 = c.V0 + 22924u;
            c.V0 = (uint)((int)c.A0 < 16 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = c.V1 + c.A0;
                goto L14;
            }
            c.V0 = c.V1 + c.A0;
            c.A1 = c.A1 - 7u;
            c.V0 = (uint)((int)c.A0 < 28 ? 1 : 0);
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            goto L3;

        // Column 0 is a gap, 1-13 are direct and 14-16 are a gap. 17-29 subtract 3, and 30 and up
        // are a gap.
        L10: ;
            if ((int)c.A0 <= 0)
            {
                c.V0 = (uint)((int)c.A0 < 14 ? 1 : 0);
                goto L15;
            }
            c.V0 = (uint)((int)c.A0 < 14 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V1 = c.A3 << 1;
                goto L18;
            }
            c.V1 = c.A3 << 1;
            c.V0 = (uint)((int)c.A0 < 17 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.A1 = c.A1 - 3u;
                goto L15;
            }
            c.A1 = c.A1 - 3u;
            c.V0 = (uint)((int)c.A0 < 30 ? 1 : 0);
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            goto L3;

        // Columns 0-13 go through a second byte table where -1 marks a gap. 14-15 subtract 5,
        // 16-31 are a gap, 32-47 subtract 21, and 48 and up are a gap.
        L11: ;
            c.V0 = 2148073472u;
            c.V1 = c.V0 + 22940u;
            c.V0 = (uint)((int)c.A0 < 14 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = c.V1 + c.A0;
                goto L14;
            }
            c.V0 = c.V1 + c.A0;
            c.V0 = (uint)((int)c.A0 < 16 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.A1 = c.A1 - 5u;
                goto L17;
            }
            c.A1 = c.A1 - 5u;
            c.V0 = (uint)((int)c.A0 < 32 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.A1 = c.A1 - 16u;
                goto L15;
            }
            c.A1 = c.A1 - 16u;
            c.V0 = (uint)((int)c.A0 < 48 ? 1 : 0);
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            goto L3;

        // Columns 0-23 are direct, 24 is a gap, 25-86 subtract 1, and 87 and up are a gap.
        L12: ;
            c.V0 = (uint)((int)c.A0 < 24 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V1 = c.A3 << 1;
                goto L18;
            }
            c.V1 = c.A3 << 1;
            c.V0 = (uint)((int)c.A0 < 25 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.A1 = c.A1 - 1u;
                goto L15;
            }
            c.A1 = c.A1 - 1u;
            c.V0 = (uint)((int)c.A0 < 87 ? 1 : 0);
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            goto L3;

        // Columns 0-26 are direct, 27 is a gap and 28-34 subtract 1. 35 is a gap, 36-62 subtract
        // 2, 63-85 subtract 1, and 86-93 are a gap. Column 94 can only arrive through code 3166
        // and returns T0+6630.
        L13: ;
            c.V0 = (uint)((int)c.A0 < 27 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V1 = c.A3 << 1;
                goto L18;
            }
            c.V1 = c.A3 << 1;
            c.V0 = (uint)((int)c.A0 < 28 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.A1 = c.A1 - 1u;
                goto L15;
            }
            c.A1 = c.A1 - 1u;
            c.V0 = (uint)((int)c.A0 < 35 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V1 = c.V1 + c.A3;
                goto L19;
            }
            c.V1 = c.V1 + c.A3;
            c.V0 = (uint)((int)c.A0 < 36 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.A1 = c.A1 - 1u;
                goto L15;
            }
            c.A1 = c.A1 - 1u;
            c.V0 = (uint)((int)c.A0 < 63 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = (uint)((int)c.A0 < 86 ? 1 : 0);
                goto L17;
            }
            c.V0 = (uint)((int)c.A0 < 86 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.A1 = c.A1 + 1u;
                goto L17;
            }
            c.A1 = c.A1 + 1u;
            c.V0 = 94u;
            if (c.A0 != c.V0)
            {
                c.V0 = c.T0 + 6630u;
                goto L15;
            }
            c.V0 = c.T0 + 6630u;
            return;

        // Byte-table check shared by L9 and L11. A value of -1 falls through to the base return.
        L14: ;
            c.A1 = (uint)(sbyte)m.ReadU8(c.V0);
            c.V0 = 0xFFFFFFFF;
            if (c.A1 != c.V0)
            {
                c.V1 = c.A3 << 1;
                goto L18;
            }
            c.V1 = c.A3 << 1;

        // Common gap exit: V0 is the base as read from -27368.
        L15: ;
            c.V0 = c.A2;
            return;

        // Rows 15-45 keep the column as is, with T1 = -886 and the full base. Row 46 is valid only
        // for columns below 51, and higher rows return the base. Example: row 15, column 0 gives
        // T0 + 30*(1410-886) = T0+15720.
        L16: ;
            c.V0 = (uint)((int)c.A3 < 46 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V1 = c.A3 << 1;
                goto L18;
            }
            c.V1 = c.A3 << 1;
            c.V0 = 46u;
            if (c.A3 != c.V0)
            {
                c.V0 = (uint)((int)c.A1 < 51 ? 1 : 0);
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                goto L15;
            }
            c.V0 = (uint)((int)c.A1 < 51 ? 1 : 0);
            if (c.V0 == 0u)
            {
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                goto L15;
            }

        // Entry points into the formula: L17 starts from row*2, L18 adds row to make row*3, and
        // L19 expects V1 to hold row*3 already.
        L17: ;
            c.V1 = c.A3 << 1;

        L18: ;
            c.V1 = c.V1 + c.A3;

        L19: ;
            // (row*3*16 - row)*2 = row*94, so each row spans 94 columns. Adding the adjusted
            // column and T1 gives the entry index.
            c.V1 = c.V1 << 4;
            c.V1 = c.V1 - c.A3;
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 + c.A1;
            c.V1 = c.V1 + c.T1;
            // index*15*2 = index*30, so each entry is 30 bytes from T0.
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 1;
            c.V0 = c.T0 + c.V0;
        }

        /// <summary>
        /// Standalone form of the 0x800805b0 row case, with the same column ranges. The caller must
        /// already have set A0 = raw column, A1 = column to adjust, A3 = row, A2 = fallback, and
        /// T0/T1 = base and row offset.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800805B0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = (uint)((int)c.A0 < 14 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V1 = c.A3 << 1;
            }
            else
            {
                c.V1 = c.A3 << 1;
                c.V0 = (uint)((int)c.A0 < 25 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.A1 = c.A1 - 11u;
                }
                else
                {
                    c.A1 = c.A1 - 11u;
                    c.V0 = (uint)((int)c.A0 < 33 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.V1 = c.V1 + c.A3;
                        goto L1;
                    }
                    c.V1 = c.V1 + c.A3;
                    c.V0 = (uint)((int)c.A0 < 41 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.A1 = c.A1 - 8u;
                    }
                    else
                    {
                        c.A1 = c.A1 - 8u;
                        c.V0 = (uint)((int)c.A0 < 48 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.V0 = (uint)((int)c.A0 < 59 ? 1 : 0);
                            goto L0;
                        }
                        c.V0 = (uint)((int)c.A0 < 59 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.A1 = c.A1 - 11u;
                        }
                        else
                        {
                            c.A1 = c.A1 - 11u;
                            c.V0 = (uint)((int)c.A0 < 74 ? 1 : 0);
                            if (c.V0 != 0u)
                            {
                                c.V0 = (uint)((int)c.A0 < 81 ? 1 : 0);
                                goto L0;
                            }
                            c.V0 = (uint)((int)c.A0 < 81 ? 1 : 0);
                            if (c.V0 != 0u)
                            {
                                c.A1 = c.A1 - 7u;
                            }
                            else
                            {
                                c.A1 = c.A1 - 7u;
                                c.V0 = (uint)((int)c.A0 < 89 ? 1 : 0);
                                if (c.V0 != 0u)
                                {
                                    c.V0 = (uint)((int)c.A0 < 93 ? 1 : 0);
                                    goto L0;
                                }
                                c.V0 = (uint)((int)c.A0 < 93 ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    c.A1 = c.A1 - 4u;
                                    goto L0;
                                }
                                c.A1 = c.A1 - 4u;
                                c.V0 = c.A2;
                                return;
                            }
                        }
                    }
                }
                c.V0 = c.A2;
                return;

            L0: ;
                c.V1 = c.A3 << 1;
            }
            // V1 reaches row*3 here. The goto L1 paths have already added row themselves.
            c.V1 = c.V1 + c.A3;

        L1: ;
            c.V1 = c.V1 << 4;
            c.V1 = c.V1 - c.A3;
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 + c.A1;
            c.V1 = c.V1 + c.T1;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 1;
            c.V0 = c.T0 + c.V0;
        }

        /// <summary>
        /// Standalone form of the 0x80080624 row case, with the same ranges and the same register
        /// preconditions as entry_800805B0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80080624(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = (uint)((int)c.A0 < 15 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = (uint)((int)c.A0 < 25 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.A0 < 25 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V1 = c.A3 << 1;
                    goto L0;
                }
                c.V1 = c.A3 << 1;
                c.V0 = (uint)((int)c.A0 < 32 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.A1 = c.A1 - 7u;
                }
                else
                {
                    c.A1 = c.A1 - 7u;
                    c.V0 = (uint)((int)c.A0 < 58 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.V1 = c.V1 + c.A3;
                        goto L1;
                    }
                    c.V1 = c.V1 + c.A3;
                    c.V0 = (uint)((int)c.A0 < 64 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.A1 = c.A1 - 6u;
                    }
                    else
                    {
                        c.A1 = c.A1 - 6u;
                        c.V0 = (uint)((int)c.A0 < 90 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.V1 = c.A3 << 1;
                            goto L0;
                        }
                        c.V1 = c.A3 << 1;
                        c.V0 = c.A2;
                        return;
                    }
                }
            }
            // Columns 0-14, 25-31 and 58-63 all leave through here, returning the base in A2.
            c.V0 = c.A2;
            return;

        L0: ;
            c.V1 = c.V1 + c.A3;

        L1: ;
            c.V1 = c.V1 << 4;
            c.V1 = c.V1 - c.A3;
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 + c.A1;
            c.V1 = c.V1 + c.T1;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 1;
            c.V0 = c.T0 + c.V0;
        }

        /// <summary>
        /// Leaves "column below 83" in V0 and hands off to the code at 0x80080660 through the
        /// dispatcher.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80080670(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = (uint)((int)c.A0 < 83 ? 1 : 0);
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80080660u);
        }

        /// <summary>
        /// Same hand-off as entry_80080670, with a column limit of 86.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80080678(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = (uint)((int)c.A0 < 86 ? 1 : 0);
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80080660u);
        }

        /// <summary>
        /// Same ranges as the 0x80080680 case. Columns 0-23 use the formula directly and 24-31
        /// return A2. For 32 and up, A1 is reduced by 8 and the test against 56 is handed to
        /// 0x80080660.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80080680(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = (uint)((int)c.A0 < 24 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V1 = c.A3 << 1;
            }
            else
            {
                c.V1 = c.A3 << 1;
                c.V0 = (uint)((int)c.A0 < 32 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.A1 = c.A1 - 8u;
                }
                else
                {
                    c.A1 = c.A1 - 8u;
                    c.V0 = (uint)((int)c.A0 < 56 ? 1 : 0);
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80080660u);
                    return;
                }
                c.V0 = c.A2;
                return;
            }
            // Inline copy of the shared formula: V0 = T0 + 30*(94*row + A1 + T1).
            c.V1 = c.V1 + c.A3;
            c.V1 = c.V1 << 4;
            c.V1 = c.V1 - c.A3;
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 + c.A1;
            c.V1 = c.V1 + c.T1;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 1;
            c.V0 = c.T0 + c.V0;
        }
    }
}
