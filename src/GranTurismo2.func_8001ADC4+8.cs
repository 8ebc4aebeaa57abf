/*
 * Builds a set of draw records for the object passed in A0, and routes operations on a two-kind
 * handle record to one of two routine families. func_8001ADC4 reads these fields from the object:
 * halfwords at 0 and 2, a byte at 138, a byte at 139, flags at 144, and signed counters at 140 and
 * 142. The counter at 140 selects what it emits. At -2 or below it emits one record built on the
 * stack. From 0 up it emits five segment records, updates three sub-objects at S7+4, S7+48 and
 * S7+92 through 0x8001A9EC and 0x8001A220, and emits two filled records. The routines from
 * func_8001B37C on read byte 0 of the record in A0 to pick a kind, then act on the object pointer
 * stored at word 4. All data moves through CpuContext registers and IMemory; routines that keep
 * registers save them in their own frame and restore them before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// A0 (kept in S7) is the object and A1 (kept in S6) is the first argument to the emit calls.
    /// The third argument is parked at SP+104, in the caller's area above this frame, and reloaded
    /// before each 0x8001A9EC and 0x8001A220 call, because those calls overwrite A2. A counter of
    /// exactly -1 at offset 140 skips all work.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001ADC4(CpuContext c, IMemory m)
    {
        // A 96-byte frame holds S0–S7, FP and RA, all restored at exit; slots 16–51 are scratch.
        c.SP = c.SP - 96u;
        m.WriteU32(c.SP + 84u, c.S7);
        c.S7 = c.A0;
        m.WriteU32(c.SP + 80u, c.S6);
        c.S6 = c.A1;
        m.WriteU32(c.SP + 76u, c.S5);
        c.S5 = 127u;
        m.WriteU32(c.SP + 104u, c.A2);
        c.A2 = 0u;
        // The default offset -2 is kept in S1 and at SP+40 and later added to vertical-field
        // values; flag bit 8 changes it to -4.
        c.T0 = 4294967294u;
        m.WriteU32(c.SP + 92u, c.RA);
        m.WriteU32(c.SP + 88u, c.FP);
        m.WriteU32(c.SP + 72u, c.S4);
        m.WriteU32(c.SP + 68u, c.S3);
        m.WriteU32(c.SP + 64u, c.S2);
        m.WriteU32(c.SP + 60u, c.S1);
        m.WriteU32(c.SP + 56u, c.S0);
        m.WriteU32(c.SP + 40u, c.T0);
        // The flags are cached at SP+32 so bits 1, 2, 8 and 0x80 can be retested after calls that
        // clobber T0.
        c.T0 = m.ReadU16(c.S7 + 144u);
        c.S1 = 4294967294u;
        c.V0 = c.T0 & 8u;
        m.WriteU32(c.SP + 32u, c.T0);
        if (c.V0 != 0u)
        {
            c.T0 = 4294967292u;
            m.WriteU32(c.SP + 40u, c.T0);
            c.S1 = c.T0;
        }
        // A counter below -1 takes the first path, 0 and up the second; V0 precomputes counter <
        // 12 for the second path.
        c.A1 = (uint)(short)m.ReadU16(c.S7 + 140u);
        c.V0 = (uint)((int)c.A1 < 12 ? 1 : 0);
        if ((int)c.A1 < 0)
        {
            c.V0 = (uint)((int)c.A1 < -1 ? 1 : 0);
            // A0 = counter + 17, so -2 gives 15 and -17 gives 0.
            c.A0 = c.A1 + 17u;
            if (c.V0 != 0u)
            {
                // S0 = 255 - (A0*255)/16. Adding 15 before the arithmetic shift rounds negative
                // values toward zero. Counter -2 gives 3825/16 = 239, so S0 = 16; counter -17
                // gives S0 = 255.
                c.V0 = c.A0 << 8;
                c.V0 = c.V0 - c.A0;
                if ((int)c.V0 < 0)
                {
                    c.V0 = c.V0 + 15u;
                }
                c.V0 = (uint)((int)c.V0 >> 4);
                c.V1 = 255u;
                c.S0 = c.V1 - c.V0;
                // S0/S3 and S1/S4 are two value pairs. Flag bit 1 moves the value from S0 to S3. A
                // nonzero signed byte 136 then moves the whole first pair into the second, leaving
                // the first pair zero.
                c.S1 = 0u;
                c.S3 = c.S1;
                c.T0 = m.ReadU32(c.SP + 32u);
                c.V0 = c.T0 & 1u;
                c.S4 = c.S1;
                if (c.V0 != 0u)
                {
                    c.S3 = c.S0;
                    c.S0 = c.S1;
                }
                c.V0 = (uint)(sbyte)m.ReadU8(c.S7 + 136u);
                if (c.V0 != 0u)
                {
                    c.S1 = c.S0;
                    c.S4 = c.S3;
                    c.S3 = 0u;
                    c.S0 = c.S3;
                }
                // A2 = byte139 - (byte139*A0)/16; with byte139 = 32 and A0 = 15, 480/16 = 30, so
                // A2 = 2.
                c.V1 = m.ReadU8(c.S7 + 139u);
                {
                    long product = (long)(int)(c.V1) * (long)(int)(c.A0);
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                // Each pair is packed into one word with the S0 or S1 value in the high halfword.
                c.V0 = c.S0 << 16;
                c.S0 = c.S3 | c.V0;
                c.V0 = c.S1 << 16;
                c.A0 = c.LO;
                c.S5 = c.S4 | c.V0;
                if ((int)c.A0 < 0)
                {
                    c.A0 = c.A0 + 15u;
                }
                c.V0 = (uint)((int)c.A0 >> 4);
                c.A2 = c.V1 - c.V0;
                // A 16-byte record is built at SP+16 and its address passed in A1. It holds
                // halfwords for offset0 - A2, offset2, 2*A2 and byte138, then the two packed
                // words.
                c.V0 = m.ReadU16(c.S7 + 0u);
                c.V1 = c.A2 << 1;
                m.WriteU16(c.SP + 20u, (ushort)c.V1);
                c.V0 = c.V0 - c.A2;
                m.WriteU16(c.SP + 16u, (ushort)c.V0);
                c.V0 = m.ReadU16(c.S7 + 2u);
                c.A0 = c.S6;
                m.WriteU16(c.SP + 18u, (ushort)c.V0);
                c.V0 = m.ReadU8(c.S7 + 138u);
                c.A1 = c.SP + 16u;
                m.WriteU32(c.SP + 24u, c.S0);
                m.WriteU32(c.SP + 28u, c.S5);
                m.WriteU16(c.SP + 22u, (ushort)c.V0);
                // RA is loaded before every Dispatcher.Call; the caller's RA saved at SP+92 is
                // what is restored at exit.
                c.RA = 0x8001AF14;
                Dispatcher.Call(c, m, 0x80011B18);
                c.A0 = c.S6;
                c.A1 = 32u;
                c.RA = 0x8001AF20;
                Dispatcher.Call(c, m, 0x8007DA44);
                // S0 points at the sub-object at S7+4. The value 0x8001A9EC returns is halved by
                // an arithmetic shift. Field +16 becomes offset0 minus that half, and +18 becomes
                // offset2 plus the -2/-4 offset. Then 0x8001A220 is called with A1 = S6 and A2 =
                // the saved third argument.
                c.S0 = c.S7 + 4u;
                c.A1 = m.ReadU32(c.SP + 104u);
                c.A0 = c.S0;
                c.RA = 0x8001AF30;
                Dispatcher.Call(c, m, 0x8001A9EC);
                c.A0 = c.S0;
                c.V0 = (uint)((int)(c.V0) >> 1);
                c.A2 = m.ReadU32(c.SP + 104u);
                c.V1 = (uint)(short)m.ReadU16(c.S7 + 0u);
                c.A3 = (uint)(short)m.ReadU16(c.S7 + 2u);
                c.V1 = c.V1 - c.V0;
                m.WriteU16(c.A0 + 16u, (ushort)c.V1);
                c.T0 = m.ReadU32(c.SP + 40u);
                c.A1 = c.S6;
                c.A3 = c.A3 + c.T0;
                m.WriteU16(c.A0 + 18u, (ushort)c.A3);
                c.RA = 0x8001AF60;
                Dispatcher.Call(c, m, 0x8001A220);
            }
        }
        else
        {
            // A counter of 12 or more keeps the prologue values S5 = 127 and A2 = 0; below 12 both
            // scale with the counter.
            if (c.V0 == 0u)
            {
                c.V0 = 12u;
            }
            else
            {
                // S5 = counter*127/12 and A2 = (2*byte139)*(12-counter)/12, both truncated toward
                // zero. For counter 6 and byte139 = 32, S5 = 762/12 = 63 and A2 = 64*6/12 = 32.
                c.V0 = 12u;
                c.V1 = m.ReadU8(c.S7 + 139u);
                c.A0 = c.V0 - c.A1;
                c.V1 = c.V1 << 1;
                {
                    long product = (long)(int)(c.V1) * (long)(int)(c.A0);
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.V0 = c.A1 << 7;
                c.V0 = c.V0 - c.A1;
                c.V1 = c.LO;
                // Multiplying by 0x2AAAAAAB and keeping HI gives about x/6. The >>1 makes it x/12,
                // and subtracting x>>31 (-1 when x is negative) rounds toward zero.
                c.A0 = 715784192u;
                c.A0 = c.A0 | 43691u;
                {
                    long product = (long)(int)(c.V0) * (long)(int)(c.A0);
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.A3 = c.HI;
                {
                    long product = (long)(int)(c.V1) * (long)(int)(c.A0);
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.V0 = (uint)((int)c.V0 >> 31);
                c.A0 = (uint)((int)c.A3 >> 1);
                c.S5 = c.A0 - c.V0;
                c.V1 = (uint)((int)c.V1 >> 31);
                c.A1 = c.HI;
                c.V0 = (uint)((int)c.A1 >> 1);
                c.A2 = c.V0 - c.V1;
            }
            // Flag bit 2 negates A2, moving S2 to the other side of offset0.
            c.T0 = m.ReadU32(c.SP + 32u);
            c.V0 = c.T0 & 2u;
            if (c.V0 != 0u)
            {
                c.A2 = 0u - c.A2;
            }
            // S5 is copied into the low three bytes, so 127 becomes 0x7F7F7F, which is passed as
            // A1 to every 0x8007F7F4 call.
            c.V0 = c.S5 << 8;
            c.V0 = c.S5 | c.V0;
            c.V1 = c.S5 << 16;
            c.S0 = c.V0 | c.V1;
            c.A0 = c.S6;
            c.A1 = c.S0;
            // S2 = offset0 + A2, and S3 and S4 lie byte139 below and above it. FP = offset2, and
            // SP+36 = FP + byte138.
            c.V0 = (uint)(short)m.ReadU16(c.S7 + 0u);
            c.V1 = m.ReadU8(c.S7 + 139u);
            c.FP = (uint)(short)m.ReadU16(c.S7 + 2u);
            c.S2 = c.V0 + c.A2;
            c.S3 = c.S2 - c.V1;
            c.V0 = m.ReadU8(c.S7 + 138u);
            c.S4 = c.S2 + c.V1;
            c.V0 = c.FP + c.V0;
            m.WriteU32(c.SP + 36u, c.V0);
            c.RA = 0x8001B018;
            // 0x8007F7F4 returns in V0 a pointer whose halfwords +0, +2, +4 and +6 are filled
            // next. The first two records span S3..S4 at FP and at SP+36; the last three span
            // FP..SP+36 at S3, S2 and S4.
            Dispatcher.Call(c, m, 0x8007F7F4);
            c.A0 = c.S6;
            c.A1 = c.S0;
            m.WriteU16(c.V0 + 0u, (ushort)c.S3);
            m.WriteU16(c.V0 + 4u, (ushort)c.S4);
            m.WriteU16(c.V0 + 2u, (ushort)c.FP);
            m.WriteU16(c.V0 + 6u, (ushort)c.FP);
            c.RA = 0x8001B034;
            Dispatcher.Call(c, m, 0x8007F7F4);
            c.A0 = c.S6;
            c.A1 = c.S0;
            m.WriteU16(c.V0 + 0u, (ushort)c.S3);
            m.WriteU16(c.V0 + 4u, (ushort)c.S4);
            c.T0 = m.ReadU16(c.SP + 36u);
            m.WriteU16(c.V0 + 2u, (ushort)c.T0);
            c.T0 = m.ReadU16(c.SP + 36u);
            m.WriteU16(c.V0 + 6u, (ushort)c.T0);
            c.RA = 0x8001B05C;
            Dispatcher.Call(c, m, 0x8007F7F4);
            c.A0 = c.S6;
            c.A1 = c.S0;
            m.WriteU16(c.V0 + 0u, (ushort)c.S3);
            m.WriteU16(c.V0 + 4u, (ushort)c.S3);
            m.WriteU16(c.V0 + 2u, (ushort)c.FP);
            c.T0 = m.ReadU16(c.SP + 36u);
            m.WriteU16(c.V0 + 6u, (ushort)c.T0);
            c.RA = 0x8001B07C;
            Dispatcher.Call(c, m, 0x8007F7F4);
            c.A0 = c.S6;
            c.A1 = c.S0;
            m.WriteU16(c.V0 + 0u, (ushort)c.S2);
            m.WriteU16(c.V0 + 4u, (ushort)c.S2);
            m.WriteU16(c.V0 + 2u, (ushort)c.FP);
            c.T0 = m.ReadU16(c.SP + 36u);
            m.WriteU16(c.V0 + 6u, (ushort)c.T0);
            c.RA = 0x8001B09C;
            Dispatcher.Call(c, m, 0x8007F7F4);
            // This repeats the S7+4 step of the first path, with +18 now FP plus the -2/-4 offset.
            c.S0 = c.S7 + 4u;
            c.A1 = m.ReadU32(c.SP + 104u);
            c.A0 = c.S0;
            m.WriteU16(c.V0 + 0u, (ushort)c.S4);
            m.WriteU16(c.V0 + 4u, (ushort)c.S4);
            m.WriteU16(c.V0 + 2u, (ushort)c.FP);
            c.T0 = m.ReadU16(c.SP + 36u);
            m.WriteU16(c.V0 + 6u, (ushort)c.T0);
            c.RA = 0x8001B0C0;
            Dispatcher.Call(c, m, 0x8001A9EC);
            c.A0 = c.S0;
            c.A1 = c.S6;
            c.V0 = (uint)((int)(c.V0) >> 1);
            c.A2 = m.ReadU32(c.SP + 104u);
            c.T0 = m.ReadU32(c.SP + 40u);
            c.A3 = (uint)(short)m.ReadU16(c.S7 + 0u);
            c.V1 = c.FP + c.T0;
            c.A3 = c.A3 - c.V0;
            m.WriteU16(c.A0 + 18u, (ushort)c.V1);
            m.WriteU16(c.A0 + 16u, (ushort)c.A3);
            c.RA = 0x8001B0EC;
            Dispatcher.Call(c, m, 0x8001A220);
            // Offset 140 is reread after the calls; if it is not negative, the sub-objects at
            // S7+48 and S7+92 are updated too.
            c.V0 = (uint)(short)m.ReadU16(c.S7 + 140u);
            c.S0 = c.S7 + 48u;
            if ((int)c.V0 >= 0)
            {
                c.A1 = m.ReadU32(c.SP + 104u);
                c.A0 = c.S0;
                c.RA = 0x8001B108;
                Dispatcher.Call(c, m, 0x8001A9EC);
                c.A0 = c.S0;
                c.A2 = m.ReadU32(c.SP + 104u);
                // Each sub-object gets byte +14 = low byte of S5 and +18 = SP+36 + S1. Field +16
                // is a start edge plus (byte139 - returned value)/2. The start is S3 for the first
                // and S2 for the second, and since each span is byte139 wide, each is offset by
                // half the spare width.
                c.V1 = m.ReadU8(c.S7 + 139u);
                c.T0 = m.ReadU32(c.SP + 36u);
                c.A1 = c.S6;
                m.WriteU8(c.A0 + 14u, (byte)c.S5);
                c.S1 = c.T0 + c.S1;
                c.V1 = c.V1 - c.V0;
                c.V1 = (uint)((int)c.V1 >> 1);
                c.V1 = c.S3 + c.V1;
                m.WriteU16(c.A0 + 18u, (ushort)c.S1);
                m.WriteU16(c.A0 + 16u, (ushort)c.V1);
                c.RA = 0x8001B13C;
                Dispatcher.Call(c, m, 0x8001A220);
                c.S0 = c.S7 + 92u;
                c.A1 = m.ReadU32(c.SP + 104u);
                c.A0 = c.S0;
                c.RA = 0x8001B14C;
                Dispatcher.Call(c, m, 0x8001A9EC);
                c.A0 = c.S0;
                c.V1 = m.ReadU8(c.S7 + 139u);
                c.A2 = m.ReadU32(c.SP + 104u);
                c.A1 = c.S6;
                m.WriteU16(c.A0 + 18u, (ushort)c.S1);
                m.WriteU8(c.A0 + 14u, (byte)c.S5);
                c.V1 = c.V1 - c.V0;
                c.V1 = (uint)((int)c.V1 >> 1);
                c.V1 = c.S2 + c.V1;
                m.WriteU16(c.A0 + 16u, (ushort)c.V1);
                c.RA = 0x8001B178;
                Dispatcher.Call(c, m, 0x8001A220);
            }
            // A2 = byte139 * signed halfword 142 / 6, toward zero (same constant trick, no extra
            // shift). For example, 32*9 = 288 gives 48, and a value of 6 gives exactly byte139.
            c.V1 = m.ReadU8(c.S7 + 139u);
            c.V0 = (uint)(short)m.ReadU16(c.S7 + 142u);
            {
                long product = (long)(int)(c.V1) * (long)(int)(c.V0);
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.V1 = c.LO;
            c.V0 = 715784192u;
            c.V0 = c.V0 | 43691u;
            {
                long product = (long)(int)(c.V1) * (long)(int)(c.V0);
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.V1 = (uint)((int)c.V1 >> 31);
            c.V0 = (uint)(sbyte)m.ReadU8(c.S7 + 136u);
            c.A3 = c.HI;
            c.A2 = c.A3 - c.V1;
            // A nonzero byte 136 extends A2 from S2 toward lower values and sets S3 = S2; zero
            // extends it upward and sets S4 = S2. SP+44 keeps S2 and SP+48 the far end for the
            // 0x8007E0B0 record.
            if (c.V0 != 0u)
            {
                c.S3 = c.S2;
                m.WriteU32(c.SP + 44u, c.S3);
                c.A2 = c.S3 - c.A2;
            }
            else
            {
                c.S4 = c.S2;
                c.A2 = c.S4 + c.A2;
                m.WriteU32(c.SP + 44u, c.S4);
            }
            m.WriteU32(c.SP + 48u, c.A2);
            // V1 is 0 below 12, else 60 - 4*(counter-12) floored at 0. So 12 gives 60, 20 gives
            // 28, and 27 or more gives 0.
            c.A0 = (uint)(short)m.ReadU16(c.S7 + 140u);
            c.V0 = (uint)((int)c.A0 < 12 ? 1 : 0);
            c.V1 = 0u;
            if (c.V0 == 0u)
            {
                c.V0 = c.A0 - 12u;
                c.V0 = c.V0 << 2;
                c.V1 = 60u;
                c.V1 = c.V1 - c.V0;
                if ((int)c.V1 < 0)
                {
                    c.V1 = 0u;
                }
            }
            // S0 = S5*255 >> 7, so 127 gives 32385 >> 7 = 253.
            c.V0 = c.S5 << 8;
            c.V0 = c.V0 - c.S5;
            c.S0 = (uint)((int)c.V0 >> 7);
            c.T0 = m.ReadU32(c.SP + 32u);
            // S2 is 128, or 255 when flag bit 0x80 is set.
            c.S2 = 128u;
            c.V0 = c.T0 & c.S2;
            if (c.V0 != 0u)
            {
                c.S2 = 255u;
            }
            {
                long product = (long)(int)(c.S2) * (long)(int)(c.V1);
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.V1 = c.LO;
            // With 0x88888889 read as signed, adding x back to HI and shifting right 5 divides by
            // 60 toward zero. So S1 = S2*V1/60, for example 128*60/60 = 128 and 128*28/60 = 59.
            c.V0 = 2290614272u;
            c.V0 = c.V0 | 34953u;
            {
                long product = (long)(int)(c.V1) * (long)(int)(c.V0);
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.S5 = c.S0 << 16;
            c.T0 = m.ReadU32(c.SP + 32u);
            c.A3 = c.HI;
            c.V0 = c.A3 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 5);
            c.V1 = (uint)((int)c.V1 >> 31);
            c.S1 = c.V0 - c.V1;
            // With flag bit 1, S0 and S1 trade values (S2 keeps the pre-swap S1), and S5 becomes
            // the old S0 unshifted instead of S0 << 16.
            c.V0 = c.T0 & 1u;
            c.S2 = c.S1;
            if (c.V0 != 0u)
            {
                c.S1 = c.S0;
                c.S0 = c.S2;
                c.S5 = c.S1;
            }
            c.V0 = (uint)(short)m.ReadU16(c.S7 + 142u);
            // From here on, every call gets S6 + 4 as A0, unlike the earlier calls.
            c.S6 = c.S6 + 4u;
            // The 0x8007E0B0 record is filled only when halfword 142 is positive. Words +0 and +16
            // get the packed bytes with a fixed high byte, and +8 and +24 get S5. Halfword pairs
            // +4/+6, +12/+14, +20/+22 and +28/+30 combine SP+44 or SP+48 with FP or SP+36.
            if ((int)c.V0 > 0)
            {
                c.A0 = c.S6;
                c.RA = 0x8001B280;
                Dispatcher.Call(c, m, 0x8007E0B0);
                c.V1 = c.S2 << 8;
                c.V1 = c.S1 | c.V1;
                c.A0 = c.S0 << 16;
                c.V1 = c.V1 | c.A0;
                c.A0 = 973078528u;
                c.V1 = c.V1 | c.A0;
                m.WriteU32(c.V0 + 16u, c.V1);
                m.WriteU32(c.V0 + 0u, c.V1);
                m.WriteU32(c.V0 + 24u, c.S5);
                m.WriteU32(c.V0 + 8u, c.S5);
                c.T0 = m.ReadU16(c.SP + 44u);
                m.WriteU16(c.V0 + 20u, (ushort)c.T0);
                c.T0 = m.ReadU16(c.SP + 44u);
                m.WriteU16(c.V0 + 4u, (ushort)c.T0);
                c.T0 = m.ReadU16(c.SP + 48u);
                m.WriteU16(c.V0 + 28u, (ushort)c.T0);
                c.T0 = m.ReadU16(c.SP + 48u);
                m.WriteU16(c.V0 + 14u, (ushort)c.FP);
                m.WriteU16(c.V0 + 6u, (ushort)c.FP);
                m.WriteU16(c.V0 + 12u, (ushort)c.T0);
                c.T0 = m.ReadU16(c.SP + 36u);
                m.WriteU16(c.V0 + 30u, (ushort)c.T0);
                c.T0 = m.ReadU16(c.SP + 36u);
                m.WriteU16(c.V0 + 22u, (ushort)c.T0);
            }
            // S1 | S2<<8 | S0<<16 is sent with a different fixed high byte. The returned record
            // gets S3 or S4 at +4, +8, +12 and +16, and FP or SP+36 at +6, +10, +14 and +18.
            c.A0 = c.S6;
            c.A1 = c.S2 << 8;
            c.A1 = c.S1 | c.A1;
            c.V0 = c.S0 << 16;
            c.A1 = c.A1 | c.V0;
            c.V0 = 33554432u;
            c.A1 = c.A1 | c.V0;
            c.RA = 0x8001B314;
            Dispatcher.Call(c, m, 0x8007D060);
            c.A0 = c.S6;
            c.A1 = 32u;
            m.WriteU16(c.V0 + 12u, (ushort)c.S3);
            m.WriteU16(c.V0 + 4u, (ushort)c.S3);
            m.WriteU16(c.V0 + 16u, (ushort)c.S4);
            m.WriteU16(c.V0 + 8u, (ushort)c.S4);
            m.WriteU16(c.V0 + 10u, (ushort)c.FP);
            m.WriteU16(c.V0 + 6u, (ushort)c.FP);
            c.T0 = m.ReadU16(c.SP + 36u);
            m.WriteU16(c.V0 + 18u, (ushort)c.T0);
            c.T0 = m.ReadU16(c.SP + 36u);
            m.WriteU16(c.V0 + 14u, (ushort)c.T0);
            c.RA = 0x8001B34C;
            Dispatcher.Call(c, m, 0x8007DA44);
        }
        // This single exit serves every path, including the -1 counter, so all saved registers
        // come back unchanged.
        c.RA = m.ReadU32(c.SP + 92u);
        c.FP = m.ReadU32(c.SP + 88u);
        c.S7 = m.ReadU32(c.SP + 84u);
        c.S6 = m.ReadU32(c.SP + 80u);
        c.S5 = m.ReadU32(c.SP + 76u);
        c.S4 = m.ReadU32(c.SP + 72u);
        c.S3 = m.ReadU32(c.SP + 68u);
        c.S2 = m.ReadU32(c.SP + 64u);
        c.S1 = m.ReadU32(c.SP + 60u);
        c.S0 = m.ReadU32(c.SP + 56u);
        c.SP = c.SP + 96u;
    }

    /// <summary>
    /// Bit 0 of byte 0 of the record in A0 picks 0x80019FE4 or 0x8001C118, called with A0 = word 4
    /// and A1 = word 8. Word 12 is then stored into that object, at +32 for kind 0 or +16 for kind
    /// 1. The masked bit can only be 0 or 1, so one branch always runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001B37C(CpuContext c, IMemory m)
    {
        // S1 keeps the record and S0 the object across the call, so the store after it reaches the
        // same object.
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        c.V0 = m.ReadU8(c.S1 + 0u);
        c.V1 = c.V0 & 1u;
        c.V0 = 1u;
        if (c.V1 == 0u)
        {
            c.S0 = m.ReadU32(c.S1 + 4u);
            c.A1 = m.ReadU32(c.S1 + 8u);
            c.A0 = c.S0;
            c.RA = 0x8001B3C4;
            Dispatcher.Call(c, m, 0x80019FE4);
            // Word 12 is read after the call returns, so it reflects any change that call made to
            // the record.
            c.V0 = m.ReadU32(c.S1 + 12u);
            m.WriteU32(c.S0 + 32u, c.V0);
        }
        else if (c.V1 == c.V0)
        {
            c.S0 = m.ReadU32(c.S1 + 4u);
            c.A1 = m.ReadU32(c.S1 + 8u);
            c.A0 = c.S0;
            c.RA = 0x8001B3E0;
            Dispatcher.Call(c, m, 0x8001C118);
            c.V0 = m.ReadU32(c.S1 + 12u);
            m.WriteU32(c.S0 + 16u, c.V0);
        }
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// For kind 0, halfwords +6 = 60 and +8 = 120 are written before calling 0x8001A0F4 with A1 =
    /// 0xFFFFFFFF. Kind 1 only calls 0x8001C1B0; only A0 changes, so the caller's A1–A3 reach it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001B400(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.V0 = m.ReadU8(c.A0 + 0u);
        c.V1 = c.V0 & 1u;
        c.V0 = 1u;
        if (c.V1 == 0u)
        {
            c.V0 = 60u;
            c.A0 = m.ReadU32(c.A0 + 4u);
            c.A1 = uint.MaxValue;
            m.WriteU16(c.A0 + 6u, (ushort)c.V0);
            c.V0 = 120u;
            m.WriteU16(c.A0 + 8u, (ushort)c.V0);
            c.RA = 0x8001B448;
            Dispatcher.Call(c, m, 0x8001A0F4);
        }
        else if (c.V1 == c.V0)
        {
            c.A0 = m.ReadU32(c.A0 + 4u);
            c.RA = 0x8001B45C;
            Dispatcher.Call(c, m, 0x8001C1B0);
        }
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// The object at word 4 goes to 0x8001A1C4 (kind 0) or 0x8001C1D8 (kind 1), with A1–A3 passed
    /// through; the frame only preserves RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001B46C(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.V0 = m.ReadU8(c.A0 + 0u);
        c.V1 = c.V0 & 1u;
        c.V0 = 1u;
        if (c.V1 == 0u)
        {
            c.A0 = m.ReadU32(c.A0 + 4u);
            c.RA = 0x8001B4A4;
            Dispatcher.Call(c, m, 0x8001A1C4);
        }
        else if (c.V1 == c.V0)
        {
            c.A0 = m.ReadU32(c.A0 + 4u);
            c.RA = 0x8001B4B8;
            Dispatcher.Call(c, m, 0x8001C1D8);
        }
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Same routing as the previous method, to 0x8001A18C or 0x8001C1C4, and any V0 from the target
    /// is left in place.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001B4C8(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.V0 = m.ReadU8(c.A0 + 0u);
        c.V1 = c.V0 & 1u;
        c.V0 = 1u;
        if (c.V1 == 0u)
        {
            c.A0 = m.ReadU32(c.A0 + 4u);
            c.RA = 0x8001B500;
            Dispatcher.Call(c, m, 0x8001A18C);
        }
        else if (c.V1 == c.V0)
        {
            c.A0 = m.ReadU32(c.A0 + 4u);
            c.RA = 0x8001B514;
            Dispatcher.Call(c, m, 0x8001C1C4);
        }
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Kind 0 goes to 0x8001A220, which func_8001ADC4 calls directly on its sub-objects. Here the
    /// caller's A1–A3 stand in for the S6 and saved-argument values it supplies.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001B524(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.V0 = m.ReadU8(c.A0 + 0u);
        c.V1 = c.V0 & 1u;
        c.V0 = 1u;
        if (c.V1 == 0u)
        {
            c.A0 = m.ReadU32(c.A0 + 4u);
            c.RA = 0x8001B55C;
            Dispatcher.Call(c, m, 0x8001A220);
        }
        else if (c.V1 == c.V0)
        {
            c.A0 = m.ReadU32(c.A0 + 4u);
            c.RA = 0x8001B570;
            Dispatcher.Call(c, m, 0x8001C234);
        }
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// The low halfwords of A1 and A2 go to +16/+18 for kind 0 and to +8/+10 for kind 1. The kind-0
    /// offsets are the ones func_8001ADC4 fills before 0x8001A220. No call is made, so no frame is
    /// opened.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001B580(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU8(c.A0 + 0u);
        c.V1 = c.V0 & 1u;
        c.V0 = 1u;
        if (c.V1 == 0u)
        {
            c.V0 = m.ReadU32(c.A0 + 4u);
            m.WriteU16(c.V0 + 16u, (ushort)c.A1);
            m.WriteU16(c.V0 + 18u, (ushort)c.A2);
        }
        else if (c.V1 == c.V0)
        {
            c.V0 = m.ReadU32(c.A0 + 4u);
            m.WriteU16(c.V0 + 8u, (ushort)c.A1);
            m.WriteU16(c.V0 + 10u, (ushort)c.A2);
        }
    }

    /// <summary>
    /// The low byte of A1 goes to +14 for kind 0, the byte func_8001ADC4 sets from S5, or to +12
    /// for kind 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001B5CC(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU8(c.A0 + 0u);
        c.V1 = c.V0 & 1u;
        c.V0 = 1u;
        if (c.V1 == 0u)
        {
            c.V0 = m.ReadU32(c.A0 + 4u);
            m.WriteU8(c.V0 + 14u, (byte)c.A1);
        }
        else if (c.V1 == c.V0)
        {
            c.V0 = m.ReadU32(c.A0 + 4u);
            m.WriteU8(c.V0 + 12u, (byte)c.A1);
        }
    }

    /// <summary>
    /// Unlike the other routines, this one tests the whole byte 0, so values other than 0 and 1 do
    /// nothing. Kind 0 sets bit 8 of halfword +12 before 0x8001A158; kind 1 sets bit 1 of byte +4
    /// before 0x8001C1B8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001B608(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.V1 = m.ReadU8(c.A0 + 0u);
        c.V0 = 1u;
        if (c.V1 == 0u)
        {
            c.A0 = m.ReadU32(c.A0 + 4u);
            // The read-modify-write keeps the field's other bits; setting the bit before the call
            // lets the target see it already set.
            c.V0 = m.ReadU16(c.A0 + 12u);
            c.V0 = c.V0 | 8u;
            m.WriteU16(c.A0 + 12u, (ushort)c.V0);
            c.RA = 0x8001B64C;
            Dispatcher.Call(c, m, 0x8001A158);
        }
        else if (c.V1 == c.V0)
        {
            c.A0 = m.ReadU32(c.A0 + 4u);
            c.V0 = m.ReadU8(c.A0 + 4u);
            c.V0 = c.V0 | 1u;
            m.WriteU8(c.A0 + 4u, (byte)c.V0);
            c.RA = 0x8001B670;
            Dispatcher.Call(c, m, 0x8001C1B8);
        }
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
