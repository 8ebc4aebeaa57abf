/*
 * Builds four-corner drawing records and steps small counters by reading and writing a shared
 * CpuContext register set and an IMemory address space. Arguments arrive in A0–A3 and in stack
 * slots above SP, and results come back in V0. The two sprite builders and the gradient builder
 * each get an output record in V0 from a routine reached through Dispatcher.Call, then fill its
 * corner coordinates, texture bytes or colors from a source record. func_80011EBC fills a state
 * record whose counter func_80011F18, func_80011F20 and func_80011F34 reset, reverse and advance,
 * and func_80011F84 reads that same record to size and color its output. func_800121E0,
 * func_800122A4 and the three routines after them set up and drive a second counter at offset 48,
 * bounded by offset 66.
 */
#nullable enable
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Builds a textured quad centred on (A2, A3) from the source record at A1. The signed
        /// halfwords at +4 and +6 are multiplied by the sixth stack argument and shifted right by
        /// 8, so a scale of 256 leaves them unchanged. Example: +4 = 32 and scale 512 give
        /// 32*512&gt;&gt;8 = 64, so x runs from A2-64 to A2+64. Corners sit 8 bytes apart from +4
        /// in the record returned in V0, in the order top-left, top-right, bottom-left,
        /// bottom-right, and each is followed by two texture bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011C48(CpuContext c, IMemory m)
        {
            // With a 40-byte frame, the caller's fifth and sixth stack arguments are found at
            // SP+56 and SP+60 after this adjustment.
            c.SP -= 40;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A2;
            c.A2 = m.ReadU32(c.SP + 60);
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A1;
            m.WriteU32(c.SP + 36, c.RA);
            m.WriteU32(c.SP + 32, c.S4);
            m.WriteU32(c.SP + 28, c.S3);
            m.WriteU32(c.SP + 24, c.S2);
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 4);
            { long _r64 = (long)(int)c.V0 * (long)(int)c.A2; c.LO = (uint)_r64; c.HI = (uint)(_r64 >> 32); }
            // Only LO, the low 32 bits of the product, is kept; HI is not read.
            c.S3 = c.LO;
            c.V1 = (uint)(short)m.ReadU16(c.S0 + 6);
            { long _r64 = (long)(int)c.V1 * (long)(int)c.A2; c.LO = (uint)_r64; c.HI = (uint)(_r64 >> 32); }
            c.A1 = m.ReadU32(c.SP + 56);
            c.S2 = c.A3;
            // The fifth argument is copied into bits 0–7, 8–15 and 16–23, so 0x80 becomes
            // 0x808080; a value above 0xFF would make the copies overlap.
            c.V0 = c.A1 << 8;
            c.V0 = c.A1 | c.V0;
            c.A1 = c.A1 << 16;
            c.S4 = c.LO;
            c.A1 = c.V0 | c.A1;
            // RA points just past the call so the callee returns here. A0 is passed through
            // untouched, and the V0 it leaves is the record filled below.
            c.RA = 0x80011CAC;
            Dispatcher.Call(c, m, 0x8007E864);
            // The arithmetic shift keeps negative scaled sizes negative. The result is subtracted
            // from the centre for the left edge and added for the right edge.
            c.A0 = (uint)((int)c.S3 >> 8);
            c.V1 = c.S1 - c.A0;
            c.S1 = c.S1 + c.A0;
            c.A0 = (uint)((int)c.S4 >> 8);
            // Left x goes to +4 and +20 and right x to +12 and +28; top y goes to +6 and +14 and
            // bottom y to +22 and +30.
            m.WriteU16(c.V0 + 20, (ushort)c.V1);
            m.WriteU16(c.V0 + 4, (ushort)c.V1);
            c.V1 = c.S2 - c.A0;
            c.S2 = c.S2 + c.A0;
            m.WriteU16(c.V0 + 28, (ushort)c.S1);
            m.WriteU16(c.V0 + 12, (ushort)c.S1);
            m.WriteU16(c.V0 + 14, (ushort)c.V1);
            m.WriteU16(c.V0 + 6, (ushort)c.V1);
            m.WriteU16(c.V0 + 30, (ushort)c.S2);
            m.WriteU16(c.V0 + 22, (ushort)c.S2);
            // Left corners take u from source byte +0. Right corners take +0 plus the byte at +4
            // minus 1, so u 64 with width 32 ends at 95. The sum is stored as a byte, so a total
            // past 255 wraps.
            c.V1 = (uint)m.ReadU8(c.S0);
            m.WriteU8(c.V0 + 24, (byte)(c.V1));
            m.WriteU8(c.V0 + 8, (byte)(c.V1));
            c.V1 = (uint)m.ReadU8(c.S0);
            c.A0 = (uint)m.ReadU8(c.S0 + 4);
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 - 1;
            m.WriteU8(c.V0 + 32, (byte)(c.V1));
            m.WriteU8(c.V0 + 16, (byte)(c.V1));
            // v follows the same rule, using source bytes +1 and +6.
            c.V1 = (uint)m.ReadU8(c.S0 + 1);
            m.WriteU8(c.V0 + 17, (byte)(c.V1));
            m.WriteU8(c.V0 + 9, (byte)(c.V1));
            c.V1 = (uint)m.ReadU8(c.S0 + 1);
            c.A0 = (uint)m.ReadU8(c.S0 + 6);
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 - 1;
            m.WriteU8(c.V0 + 33, (byte)(c.V1));
            m.WriteU8(c.V0 + 25, (byte)(c.V1));
            // The source halfwords at +2 and +8 are copied unchanged to +10 and +18, after the
            // texture bytes of the first two corners.
            c.V1 = (uint)m.ReadU16(c.S0 + 2);
            m.WriteU16(c.V0 + 10, (ushort)c.V1);
            c.V1 = (uint)m.ReadU16(c.S0 + 8);
            m.WriteU16(c.V0 + 18, (ushort)c.V1);
            c.RA = m.ReadU32(c.SP + 36);
            c.S4 = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 40;
            return;
        }

        /// <summary>
        /// Builds the same quad as func_80011C48, but with a 48-byte frame. The scale is the sixth
        /// stack argument at SP+68 and the replicated byte comes from the fifth at SP+64. A seventh
        /// argument at SP+72 is ORed into the halfword stored at +18, and the A1 passed to the
        /// callee also has bit 25 set (33554432 is 0x02000000).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011D74_gt2_03(CpuContext c, IMemory m)
        {
            c.SP -= 48;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A2;
            c.A2 = m.ReadU32(c.SP + 68);
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A1;
            m.WriteU32(c.SP + 40, c.RA);
            m.WriteU32(c.SP + 36, c.S5);
            m.WriteU32(c.SP + 32, c.S4);
            m.WriteU32(c.SP + 28, c.S3);
            m.WriteU32(c.SP + 24, c.S2);
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 4);
            { long _r64 = (long)(int)c.V0 * (long)(int)c.A2; c.LO = (uint)_r64; c.HI = (uint)(_r64 >> 32); }
            c.V0 = m.ReadU32(c.SP + 64);
            c.A1 = c.V0 << 8;
            c.A1 = c.V0 | c.A1;
            c.V0 = c.V0 << 16;
            c.A1 = c.A1 | c.V0;
            c.S5 = c.LO;
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 6);
            { long _r64 = (long)(int)c.V0 * (long)(int)c.A2; c.LO = (uint)_r64; c.HI = (uint)(_r64 >> 32); }
            c.S2 = c.A3;
            c.V1 = 33554432;
            // S3 is callee-saved, so the seventh argument survives the dispatched call and is used
            // at the end.
            c.S3 = m.ReadU32(c.SP + 72);
            c.S4 = c.LO;
            c.A1 = c.A1 | c.V1;
            c.RA = 0x80011DEC;
            Dispatcher.Call(c, m, 0x8007E864);
            c.A0 = (uint)((int)c.S5 >> 8);
            c.V1 = c.S1 - c.A0;
            c.S1 = c.S1 + c.A0;
            c.A0 = (uint)((int)c.S4 >> 8);
            m.WriteU16(c.V0 + 20, (ushort)c.V1);
            m.WriteU16(c.V0 + 4, (ushort)c.V1);
            c.V1 = c.S2 - c.A0;
            c.S2 = c.S2 + c.A0;
            m.WriteU16(c.V0 + 28, (ushort)c.S1);
            m.WriteU16(c.V0 + 12, (ushort)c.S1);
            m.WriteU16(c.V0 + 14, (ushort)c.V1);
            m.WriteU16(c.V0 + 6, (ushort)c.V1);
            m.WriteU16(c.V0 + 30, (ushort)c.S2);
            m.WriteU16(c.V0 + 22, (ushort)c.S2);
            c.V1 = (uint)m.ReadU8(c.S0);
            m.WriteU8(c.V0 + 24, (byte)(c.V1));
            m.WriteU8(c.V0 + 8, (byte)(c.V1));
            c.V1 = (uint)m.ReadU8(c.S0);
            c.A0 = (uint)m.ReadU8(c.S0 + 4);
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 - 1;
            m.WriteU8(c.V0 + 32, (byte)(c.V1));
            m.WriteU8(c.V0 + 16, (byte)(c.V1));
            c.V1 = (uint)m.ReadU8(c.S0 + 1);
            m.WriteU8(c.V0 + 17, (byte)(c.V1));
            m.WriteU8(c.V0 + 9, (byte)(c.V1));
            c.V1 = (uint)m.ReadU8(c.S0 + 1);
            c.A0 = (uint)m.ReadU8(c.S0 + 6);
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 - 1;
            m.WriteU8(c.V0 + 33, (byte)(c.V1));
            m.WriteU8(c.V0 + 25, (byte)(c.V1));
            c.V1 = (uint)m.ReadU16(c.S0 + 2);
            m.WriteU16(c.V0 + 10, (ushort)c.V1);
            c.V1 = (uint)m.ReadU16(c.S0 + 8);
            // The OR adds bits to the copied halfword rather than replacing it, and only the low
            // 16 bits are stored.
            c.V1 = c.V1 | c.S3;
            m.WriteU16(c.V0 + 18, (ushort)c.V1);
            c.RA = m.ReadU32(c.SP + 40);
            c.S5 = m.ReadU32(c.SP + 36);
            c.S4 = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 48;
            return;
        }

        /// <summary>
        /// Copies the source record at A1 into the state record at A0. Halfwords +0, +2, +16 and
        /// +18 go to +6, +8, +10 and +12, and the words at +4, +8 and +12 go to +16, +20 and +24.
        /// The counter at +0 becomes 0xFFFF, the -1 that func_80011F34 leaves alone and
        /// func_80011F84 skips.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011EBC(CpuContext c, IMemory m)
        {
            c.V0 = (uint)m.ReadU16(c.A1);
            m.WriteU16(c.A0 + 6, (ushort)c.V0);
            c.V0 = (uint)m.ReadU16(c.A1 + 2);
            m.WriteU16(c.A0 + 8, (ushort)c.V0);
            c.V0 = m.ReadU32(c.A1 + 4);
            m.WriteU32(c.A0 + 16, c.V0);
            c.V0 = m.ReadU32(c.A1 + 8);
            m.WriteU32(c.A0 + 20, c.V0);
            c.V0 = m.ReadU32(c.A1 + 12);
            m.WriteU32(c.A0 + 24, c.V0);
            c.V0 = (uint)m.ReadU16(c.A1 + 18);
            m.WriteU16(c.A0 + 12, (ushort)c.V0);
            c.V1 = (uint)m.ReadU16(c.A1 + 16);
            c.V0 = 4294967295;
            m.WriteU16(c.A0, (ushort)c.V0);
            m.WriteU16(c.A0 + 10, (ushort)c.V1);
            return;
        }

        /// <summary>
        /// A counter of 0 makes func_80011F34 count up from zero to the limit at +10.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011F18(CpuContext c, IMemory m)
        {
            m.WriteU16(c.A0, (ushort)0);
            return;
        }

        /// <summary>
        /// Stores the complement of the limit at +10, which is -(limit+1). With limit 5 the counter
        /// becomes -6, and func_80011F34 then counts it up to -1 and stops.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011F20(CpuContext c, IMemory m)
        {
            c.V0 = (uint)m.ReadU16(c.A0 + 10);
            c.V0 = ~(0u | c.V0);
            m.WriteU16(c.A0, (ushort)c.V0);
            return;
        }

        /// <summary>
        /// Advances the counter at +0 by one. Non-negative values go up and are clamped to the
        /// signed limit at +10, so limit 5 gives 0, 1, …, 5, 5. Values below -1 go up toward -1,
        /// and -1 itself is never changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011F34(CpuContext c, IMemory m)
        {
            c.V0 = (uint)(short)m.ReadU16(c.A0);
            c.V1 = (uint)m.ReadU16(c.A0);
            // V1 holds the zero-extended halfword, so the increment wraps within 16 bits when
            // stored.
            if ((int)c.V0 >= 0)
            {
                c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);
                // At exactly -1 nothing is written. V0 still returns the unsigned halfword plus
                // one, which is 0x10000.
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 + 1;
                    return;
                }
                c.V0 = c.V1 + 1;
                m.WriteU16(c.A0, (ushort)c.V0);
                return;
            }
            c.V0 = c.V1 + 1;
            m.WriteU16(c.A0, (ushort)c.V0);
            // Shifting left 16 and then arithmetically right 16 sign-extends the stored value
            // before the signed compare, so 0x7FFF+1 compares as -32768.
            c.V0 = c.V0 << 16;
            c.V1 = (uint)(short)m.ReadU16(c.A0 + 10);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            c.V1 = (uint)m.ReadU16(c.A0 + 10);
            // A new value equal to or above the limit is replaced by the limit.
            if (c.V0 == 0)
            {
                m.WriteU16(c.A0, (ushort)c.V1);
            }
            return;
        }

        /// <summary>
        /// Draws a quad whose width and colors blend with the counter in the state record at A0,
        /// laid out as func_80011EBC writes it; nothing is built while the counter is -1. A2 is the
        /// x anchor and A3 the top y; the width is at +6, the height at +8, the limit at +10 and
        /// the flags at +12. A1 is handed as A0 to the routine at 0x8007E0B0, whose V0 record
        /// receives the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011F84(CpuContext c, IMemory m)
        {
            c.SP -= 64;
            c.T4 = c.A0;
            m.WriteU32(c.SP + 60, c.RA);
            m.WriteU32(c.SP + 56, c.FP);
            m.WriteU32(c.SP + 52, c.S7);
            m.WriteU32(c.SP + 48, c.S6);
            m.WriteU32(c.SP + 44, c.S5);
            m.WriteU32(c.SP + 40, c.S4);
            m.WriteU32(c.SP + 36, c.S3);
            m.WriteU32(c.SP + 32, c.S2);
            m.WriteU32(c.SP + 28, c.S1);
            m.WriteU32(c.SP + 24, c.S0);
            // A3 is parked in the caller's argument slot at SP+76 and the height in the local slot
            // at SP+16, because both are read back after the dispatched call.
            m.WriteU32(c.SP + 76, c.A3);
            c.A3 = (uint)(short)m.ReadU16(c.T4 + 6);
            c.T6 = (uint)(short)m.ReadU16(c.T4 + 8);
            c.V0 = 4294967295;
            m.WriteU32(c.SP + 16, c.T6);
            c.V1 = (uint)(short)m.ReadU16(c.T4);
            c.T2 = (uint)(short)m.ReadU16(c.T4 + 10);
            if (c.V1 == c.V0)
            {
                c.T5 = c.A1;
            }
            else
            {
                c.T5 = c.A1;
                // Turns the counter into a weight. Counting up from 0, weight = limit - counter
                // runs from limit down to 0. Counting up from -(limit+1), weight = limit + 1 +
                // counter runs from 0 up to limit. With limit 5, counter 2 and counter -3 both
                // give weight 3.
                if ((int)c.V1 >= 0)
                {
                    c.T3 = c.T2 - c.V1;
                }
                else
                {
                    c.T3 = c.T2 - c.V1;
                    c.V0 = c.T2 + 1;
                    c.T3 = c.V0 + c.V1;
                }
                c.V0 = (uint)m.ReadU16(c.T4 + 12);
                c.V0 = c.V0 & 1;
                // Bit 0 of the flags at +12 picks the anchor side. Clear: the left edge is A2 and
                // the right edge A2+width. Set: the right edge is A2 and the left edge A2-width.
                if (c.V0 == 0)
                {
                    c.S7 = c.A2 - c.A3;
                    c.S7 = c.A2;
                    c.FP = c.S7 + c.A3;
                }
                else
                {
                    c.S7 = c.A2 - c.A3;
                    c.FP = c.A2;
                }
                { long _r64 = (long)(int)c.A3 * (long)(int)c.T3; c.LO = (uint)_r64; c.HI = (uint)(_r64 >> 32); }
                // The edge offset is width*weight/limit, using C# signed division that truncates
                // toward zero. When the limit is 0 every division below is skipped, leaving the
                // raw product in LO. The 0x80000000 / -1 case yields 0x80000000 instead of
                // throwing OverflowException.
                c.V1 = c.LO;
                if (c.T2 != 0u)
                {
                    if (c.V1 == 0x80000000u && c.T2 == 4294967295u)
                    {
                        c.LO = 0x80000000u; c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V1 / (int)c.T2); c.HI = (uint)((int)c.V1 % (int)c.T2);
                    }
                }
                c.A3 = c.LO;
                // Six channel values are blended. The start bytes at +16..+18 and +20..+22 each
                // move toward the end bytes at +24..+26 by (end-start)*weight/limit; start 40, end
                // 240, weight 3 and limit 5 give 40+120 = 160.
                c.S2 = (uint)m.ReadU8(c.T4 + 16);
                c.A1 = (uint)m.ReadU8(c.T4 + 24);
                c.V0 = c.A1 - c.S2;
                { long _r64 = (long)(int)c.V0 * (long)(int)c.T3; c.LO = (uint)_r64; c.HI = (uint)(_r64 >> 32); }
                c.V1 = c.LO;
                if (c.T2 != 0u)
                {
                    if (c.V1 == 0x80000000u && c.T2 == 4294967295u)
                    {
                        c.LO = 0x80000000u; c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V1 / (int)c.T2); c.HI = (uint)((int)c.V1 % (int)c.T2);
                    }
                }
                c.T1 = c.LO;
                c.S6 = (uint)m.ReadU8(c.T4 + 17);
                c.A0 = (uint)m.ReadU8(c.T4 + 25);
                c.V0 = c.A0 - c.S6;
                { long _r64 = (long)(int)c.V0 * (long)(int)c.T3; c.LO = (uint)_r64; c.HI = (uint)(_r64 >> 32); }
                c.V1 = c.LO;
                if (c.T2 != 0u)
                {
                    if (c.V1 == 0x80000000u && c.T2 == 4294967295u)
                    {
                        c.LO = 0x80000000u; c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V1 / (int)c.T2); c.HI = (uint)((int)c.V1 % (int)c.T2);
                    }
                }
                c.T0 = c.LO;
                c.S5 = (uint)m.ReadU8(c.T4 + 18);
                c.V1 = (uint)m.ReadU8(c.T4 + 26);
                c.V0 = c.V1 - c.S5;
                { long _r64 = (long)(int)c.V0 * (long)(int)c.T3; c.LO = (uint)_r64; c.HI = (uint)(_r64 >> 32); }
                c.S0 = c.LO;
                if (c.T2 != 0u)
                {
                    if (c.S0 == 0x80000000u && c.T2 == 4294967295u)
                    {
                        c.LO = 0x80000000u; c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.S0 / (int)c.T2); c.HI = (uint)((int)c.S0 % (int)c.T2);
                    }
                }
                c.A2 = c.LO;
                c.S1 = (uint)m.ReadU8(c.T4 + 20);
                c.A1 = c.A1 - c.S1;
                { long _r64 = (long)(int)c.A1 * (long)(int)c.T3; c.LO = (uint)_r64; c.HI = (uint)(_r64 >> 32); }
                c.S0 = c.LO;
                if (c.T2 != 0u)
                {
                    if (c.S0 == 0x80000000u && c.T2 == 4294967295u)
                    {
                        c.LO = 0x80000000u; c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.S0 / (int)c.T2); c.HI = (uint)((int)c.S0 % (int)c.T2);
                    }
                }
                c.A1 = c.LO;
                c.S4 = (uint)m.ReadU8(c.T4 + 21);
                c.A0 = c.A0 - c.S4;
                { long _r64 = (long)(int)c.A0 * (long)(int)c.T3; c.LO = (uint)_r64; c.HI = (uint)(_r64 >> 32); }
                c.S0 = c.LO;
                if (c.T2 != 0u)
                {
                    if (c.S0 == 0x80000000u && c.T2 == 4294967295u)
                    {
                        c.LO = 0x80000000u; c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.S0 / (int)c.T2); c.HI = (uint)((int)c.S0 % (int)c.T2);
                    }
                }
                c.A0 = c.LO;
                c.S3 = (uint)m.ReadU8(c.T4 + 22);
                c.V1 = c.V1 - c.S3;
                { long _r64 = (long)(int)c.V1 * (long)(int)c.T3; c.LO = (uint)_r64; c.HI = (uint)(_r64 >> 32); }
                c.V1 = c.LO;
                if (c.T2 != 0u)
                {
                    if (c.V1 == 0x80000000u && c.T2 == 4294967295u)
                    {
                        c.LO = 0x80000000u; c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V1 / (int)c.T2); c.HI = (uint)((int)c.V1 % (int)c.T2);
                    }
                }
                c.V0 = c.LO;
                // Each edge moves outward by the offset, so at full weight the quad is three
                // widths wide and at zero weight one width.
                c.S7 = c.S7 - c.A3;
                c.FP = c.FP + c.A3;
                c.S2 = c.S2 + c.T1;
                c.S6 = c.S6 + c.T0;
                // The byte at +19 goes into callee-saved S0 so it survives the call and later
                // becomes the top byte of the first color word.
                c.S0 = (uint)m.ReadU8(c.T4 + 19);
                c.S5 = c.S5 + c.A2;
                c.S1 = c.S1 + c.A1;
                c.S4 = c.S4 + c.A0;
                c.A0 = c.T5;
                c.S3 = c.S3 + c.V0;
                c.RA = 0x80012134;
                Dispatcher.Call(c, m, 0x8007E0B0);
                // 0x38 is ORed into the +19 byte, which then fills bits 24–31 above channels
                // packed at bits 0–7, 8–15 and 16–23. The packing holds only while each blended
                // channel stays within 0..255; a larger value spills into the next field.
                c.S0 = c.S0 | 56;
                c.S0 = c.S0 << 24;
                c.S6 = c.S6 << 8;
                c.S2 = c.S2 | c.S6;
                c.S5 = c.S5 << 16;
                c.S2 = c.S2 | c.S5;
                c.S0 = c.S0 | c.S2;
                c.S4 = c.S4 << 8;
                c.S1 = c.S1 | c.S4;
                c.S3 = c.S3 << 16;
                c.S1 = c.S1 | c.S3;
                // Output corners are 8 bytes apart, each a color word followed by x and y. Left
                // corners at +0 and +16 get the first set plus the +19 byte, and right corners at
                // +8 and +24 get the second set with a zero top byte.
                m.WriteU32(c.V0 + 16, c.S0);
                m.WriteU32(c.V0, c.S0);
                m.WriteU32(c.V0 + 24, c.S1);
                m.WriteU32(c.V0 + 8, c.S1);
                m.WriteU16(c.V0 + 20, (ushort)c.S7);
                m.WriteU16(c.V0 + 4, (ushort)c.S7);
                m.WriteU16(c.V0 + 28, (ushort)c.FP);
                m.WriteU16(c.V0 + 12, (ushort)c.FP);
                // The top y is the low half of the saved A3. The bottom y is A3 plus the height,
                // cut to 16 bits.
                c.T6 = (uint)m.ReadU16(c.SP + 76);
                m.WriteU16(c.V0 + 14, (ushort)c.T6);
                c.T7 = (uint)m.ReadU16(c.SP + 76);
                m.WriteU16(c.V0 + 6, (ushort)c.T7);
                c.T6 = m.ReadU32(c.SP + 76);
                c.T7 = m.ReadU32(c.SP + 16);
                c.V1 = c.T6 + c.T7;
                m.WriteU16(c.V0 + 30, (ushort)c.V1);
                m.WriteU16(c.V0 + 22, (ushort)c.V1);
            }
            c.RA = m.ReadU32(c.SP + 60);
            c.FP = m.ReadU32(c.SP + 56);
            c.S7 = m.ReadU32(c.SP + 52);
            c.S6 = m.ReadU32(c.SP + 48);
            c.S5 = m.ReadU32(c.SP + 44);
            c.S4 = m.ReadU32(c.SP + 40);
            c.S3 = m.ReadU32(c.SP + 36);
            c.S2 = m.ReadU32(c.SP + 32);
            c.S1 = m.ReadU32(c.SP + 28);
            c.S0 = m.ReadU32(c.SP + 24);
            c.SP += 64;
            return;
        }

        /// <summary>
        /// Fills an object record at A0, copying from A1 only when A1 is nonzero. Halfwords +0 and
        /// +2 go to +6 and +8, bytes +4..+6 to +10..+12, halfwords +8..+12 to +32..+36, words
        /// +16..+24 to +20..+28, and word +28 to +16. In either case byte +0 becomes 1, byte +1
        /// becomes 20, the counter at +48 becomes -1 and its limit at +66 becomes 20+75 = 95.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800121E0(CpuContext c, IMemory m)
        {
            if (c.A1 == 0u)
            {
                c.V0 = 1;
            }
            else
            {
                c.V0 = 1;
                c.V0 = (uint)(short)m.ReadU16(c.A1);
                m.WriteU16(c.A0 + 6, (ushort)c.V0);
                c.V0 = (uint)(short)m.ReadU16(c.A1 + 2);
                m.WriteU16(c.A0 + 8, (ushort)c.V0);
                c.V0 = m.ReadU32(c.A1 + 28);
                m.WriteU32(c.A0 + 16, c.V0);
                c.V0 = (uint)(sbyte)m.ReadU8(c.A1 + 4);
                m.WriteU8(c.A0 + 10, (byte)(c.V0));
                c.V0 = (uint)(sbyte)m.ReadU8(c.A1 + 5);
                m.WriteU8(c.A0 + 11, (byte)(c.V0));
                c.V0 = (uint)(sbyte)m.ReadU8(c.A1 + 6);
                m.WriteU8(c.A0 + 12, (byte)(c.V0));
                c.V0 = (uint)(short)m.ReadU16(c.A1 + 8);
                m.WriteU16(c.A0 + 32, (ushort)c.V0);
                c.V0 = (uint)(short)m.ReadU16(c.A1 + 10);
                m.WriteU16(c.A0 + 34, (ushort)c.V0);
                c.V0 = (uint)(short)m.ReadU16(c.A1 + 12);
                m.WriteU16(c.A0 + 36, (ushort)c.V0);
                c.V0 = m.ReadU32(c.A1 + 16);
                m.WriteU32(c.A0 + 20, c.V0);
                c.V0 = m.ReadU32(c.A1 + 20);
                m.WriteU32(c.A0 + 24, c.V0);
                c.V0 = m.ReadU32(c.A1 + 24);
                m.WriteU32(c.A0 + 28, c.V0);
                c.V0 = 1;
            }
            m.WriteU8(c.A0, (byte)(c.V0));
            c.V0 = 20;
            c.V1 = 4294967295;
            m.WriteU8(c.A0 + 1, (byte)(c.V0));
            // Sign-extending the stored byte reproduces 20, so the limit written below is 95.
            c.V0 = (uint)((int)((uint)(c.V0 << 24)) >> 24);
            c.V0 = c.V0 + 75;
            m.WriteU16(c.A0 + 48, (ushort)c.V1);
            m.WriteU16(c.A0 + 66, (ushort)c.V0);
            return;
        }

        /// <summary>
        /// Calls the routine at 0x80012368 with the same A0, then restarts the counter at +48 from
        /// 0 and resets its limit to the signed byte at +1 plus 75. That byte is read after the
        /// call, so any change the callee makes to it reaches the new limit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800122A4(CpuContext c, IMemory m)
        {
            c.SP -= 24;
            m.WriteU32(c.SP + 16, c.S0);
            m.WriteU32(c.SP + 20, c.RA);
            // S0 is callee-saved and restored at exit, so it carries the record pointer across the
            // call.
            c.S0 = c.A0;
            c.RA = 0x800122B8;
            Dispatcher.Call(c, m, 0x80012368);
            c.V0 = (uint)m.ReadU8(c.S0 + 1);
            m.WriteU16(c.S0 + 48, (ushort)0);
            c.V0 = c.V0 << 24;
            c.V0 = (uint)((int)c.V0 >> 24);
            c.V0 = c.V0 + 75;
            m.WriteU16(c.S0 + 66, (ushort)c.V0);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
        }

        /// <summary>
        /// Stores -1 at +48, the value func_80012308 leaves alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800122E0(CpuContext c, IMemory m)
        {
            c.V0 = 4294967295;
            m.WriteU16(c.A0 + 48, (ushort)c.V0);
            return;
        }

        /// <summary>
        /// A positive counter at +48 becomes -16 (0xFFF0); zero or a negative counter is left
        /// alone. V0 returns 0xFFFFFFF0 in both cases.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800122EC(CpuContext c, IMemory m)
        {
            c.V0 = (uint)(short)m.ReadU16(c.A0 + 48);
            if ((int)c.V0 <= 0)
            {
                c.V0 = 4294967280;
                return;
            }
            c.V0 = 4294967280;
            m.WriteU16(c.A0 + 48, (ushort)c.V0);
            return;
        }

        /// <summary>
        /// Steps the counter at +48 the way func_80011F34 steps +0: values below -1 count up to -1
        /// and stay there, so -16 reaches -1 after 15 calls. A non-negative value goes up, and once
        /// the new value exceeds the signed limit at +66 it is replaced by the signed byte at +1
        /// plus 15. With byte 20 and limit 95, 95 is kept, the next step gives 96, and that becomes
        /// 35, so the count loops from 35 to 95.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012308(CpuContext c, IMemory m)
        {
            c.V0 = (uint)(short)m.ReadU16(c.A0 + 48);
            c.V1 = (uint)m.ReadU16(c.A0 + 48);
            if ((int)c.V0 >= 0)
            {
                c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 + 1;
                    return;
                }
                c.V0 = c.V1 + 1;
                m.WriteU16(c.A0 + 48, (ushort)c.V0);
                return;
            }
            c.V0 = c.V1 + 1;
            m.WriteU16(c.A0 + 48, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.V1 = (uint)(short)m.ReadU16(c.A0 + 66);
            c.V0 = (uint)((int)c.V0 >> 16);
            // The limit itself is allowed to stand; only a value strictly above it causes the
            // reset.
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V1 != 0)
            {
                c.V0 = (uint)m.ReadU8(c.A0 + 1);
                c.V0 = c.V0 << 24;
                c.V0 = (uint)((int)c.V0 >> 24);
                c.V0 = c.V0 + 15;
                m.WriteU16(c.A0 + 48, (ushort)c.V0);
            }
            return;
        }
    }
}
