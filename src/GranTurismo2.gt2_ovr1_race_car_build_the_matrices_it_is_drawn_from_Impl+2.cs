/*
 * Three routines run on the emulated CPU state. Each takes its arguments in A0–A3 (the third also
 * takes one on the stack), reads and writes shared memory through IMemory, and hands work to other
 * routines through Call, with RA set to the return address.
 * gt2_ovr1_race_car_build_the_matrices_it_is_drawn_from_Impl takes an object in A0, refreshes
 * three-word vectors inside it through two calls, and folds a call's result, divided by 256, into
 * two of those vectors. It then fills up to four records through further calls. entry_8001374C and
 * entry_80013824 both choose a table base from the object's halfword at +24, where 2 and 3 pick
 * different bases, and both write a common block at object+2176. entry_80013824 also uses an
 * argument and a mode byte to decide whether to call more routines and rebuild a six-slot map. All
 * three read the same global byte at 2148204544−27364 and skip their table updates when it is
 * nonzero.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Dispatch.Dispatcher;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Expects the object in A0. The frame is 144 bytes: SP+16, SP+32, SP+40 and SP+72 are
        /// scratch blocks passed to callees, and the saved registers sit at SP+104..136.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_ovr1_race_car_build_the_matrices_it_is_drawn_from_Impl(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 144u;
            m.WriteU32(c.SP + 116u, c.S3);
            // S3 holds the object pointer for the whole routine, because A0 is overwritten below
            // to pass arguments to the calls.
            c.S3 = c.A0;
            m.WriteU32(c.SP + 136u, c.RA);
            m.WriteU32(c.SP + 132u, c.S7);
            m.WriteU32(c.SP + 128u, c.S6);
            m.WriteU32(c.SP + 124u, c.S5);
            m.WriteU32(c.SP + 120u, c.S4);
            m.WriteU32(c.SP + 112u, c.S2);
            m.WriteU32(c.SP + 108u, c.S1);
            m.WriteU32(c.SP + 104u, c.S0);
            // The byte at +15 is cleared only when the byte at +14 is nonzero. Both paths then set
            // S2 to object+2076, which is the first argument of the first call below and the
            // second argument of the call to 0x800814B4.
            c.V0 = (uint)(m.ReadU8(c.S3 + 14u));
            if (c.V0 == 0u) goto L_80016624;
            c.S2 = c.S3 + 2076u;
            m.WriteU8(c.S3 + 15u, (byte)(0u));
            goto L_80016630;
            L_80016624:
            c.S2 = c.S3 + 2076u;
            L_80016630:
            c.A0 = c.S2;
            c.A1 = c.S3 + 1672u;
            c.S4 = 0u;
            c.S6 = c.SP + 40u;
            c.S1 = c.S3 + 2140u;
            // Word +1580 is copied to +20 before any call can change it.
            c.V0 = m.ReadU32(c.S3 + 1580u);
            m.WriteU32(c.S3 + 20u, c.V0);
            // The three words at +2096 are saved at +2140 before the calls, so the difference
            // computed after them is new minus old.
            c.T0 = m.ReadU32(c.S3 + 2096u);
            c.T1 = m.ReadU32(c.S3 + 2100u);
            c.T2 = m.ReadU32(c.S3 + 2104u);
            m.WriteU32(c.S3 + 2140u, c.T0);
            m.WriteU32(c.S3 + 2144u, c.T1);
            m.WriteU32(c.S3 + 2148u, c.T2);
            c.S0 = c.S3 + 2096u;
            c.RA = 2147562608u;
            // 0x8001336C is called twice, first with (object+2076, object+1672) and then with
            // (object+2108, object+1708). The subtraction that follows rereads +2096, so it sees
            // whatever is in memory after these calls.
            Call(c, m, 0x8001336Cu);
            c.A0 = c.S3 + 2108u;
            c.A1 = c.S3 + 1708u;
            c.RA = 2147562620u;
            Call(c, m, 0x8001336Cu);
            c.S5 = c.SP + 72u;
            c.V0 = m.ReadU32(c.S3 + 2096u);
            c.V1 = m.ReadU32(c.S3 + 2140u);
            c.A1 = c.S3 + 2152u;
            // Each component is a signed 32-bit subtraction, stored at +2152, +2156 and +2160. For
            // example, old 1000 and new 1300 store 300.
            c.V0 = (uint)((int)(c.V0) - (int)(c.V1));
            m.WriteU32(c.S3 + 2152u, c.V0);
            c.V0 = m.ReadU32(c.S0 + 4u);
            c.V1 = m.ReadU32(c.S1 + 4u);
            c.A0 = c.SP + 16u;
            c.V0 = (uint)((int)(c.V0) - (int)(c.V1));
            m.WriteU32(c.A1 + 4u, c.V0);
            c.V0 = m.ReadU32(c.S0 + 8u);
            c.V1 = m.ReadU32(c.S1 + 8u);
            c.A2 = c.SP + 32u;
            c.V0 = (uint)((int)(c.V0) - (int)(c.V1));
            m.WriteU32(c.A1 + 8u, c.V0);
            // SP+32 is built as three halfwords: 0, 0 and the object's halfword at +90. 0x800814B4
            // is called with SP+16, object+2076 and this block, and the three words at SP+16..24
            // are read back next.
            m.WriteU16(c.SP + 32u, (ushort)(0u));
            m.WriteU16(c.SP + 34u, (ushort)(0u));
            c.V0 = (uint)(m.ReadU16(c.S3 + 90u));
            c.A1 = c.S2;
            m.WriteU16(c.SP + 36u, (ushort)(c.V0));
            c.RA = 2147562708u;
            Call(c, m, 0x800814B4u);
            c.V0 = 2148204544u;
            // S7 holds the global base 2148204544−27392 = 2148177152, used by the loop's call to
            // 0x800168A4.
            c.S7 = c.V0 - 27392u;
            c.S1 = c.S3;
            c.S2 = c.S3;
            c.V0 = m.ReadU32(c.S3 + 2096u);
            c.V1 = m.ReadU32(c.S3 + 2100u);
            c.A0 = m.ReadU32(c.S3 + 2104u);
            c.A1 = m.ReadU32(c.SP + 16u);
            c.A2 = m.ReadU32(c.SP + 20u);
            c.A3 = m.ReadU32(c.SP + 24u);
            // Each result word is shifted right by 8 arithmetically, which divides by 256 rounding
            // toward negative infinity: 4736 gives 18, and −1 gives −1 rather than 0.
            c.A1 = (uint)((int)(c.A1) >> 8);
            c.A2 = (uint)((int)(c.A2) >> 8);
            c.A3 = (uint)((int)(c.A3) >> 8);
            // The same three scaled values are added to both the vector at +2096 and the vector at
            // +2128, so the difference between those two vectors stays the same.
            c.V0 = (uint)((int)(c.V0) + (int)(c.A1));
            c.V1 = (uint)((int)(c.V1) + (int)(c.A2));
            c.A0 = (uint)((int)(c.A0) + (int)(c.A3));
            m.WriteU32(c.S3 + 2096u, c.V0);
            m.WriteU32(c.S0 + 4u, c.V1);
            m.WriteU32(c.S0 + 8u, c.A0);
            c.V0 = m.ReadU32(c.S3 + 2128u);
            c.V1 = m.ReadU32(c.S3 + 2132u);
            c.A0 = m.ReadU32(c.S3 + 2136u);
            c.V0 = (uint)((int)(c.V0) + (int)(c.A1));
            c.V1 = (uint)((int)(c.V1) + (int)(c.A2));
            c.A0 = (uint)((int)(c.A0) + (int)(c.A3));
            m.WriteU32(c.S3 + 2128u, c.V0);
            c.V0 = c.S3 + 2128u;
            m.WriteU32(c.V0 + 4u, c.V1);
            m.WriteU32(c.V0 + 8u, c.A0);
            L_80016784:
            c.V0 = (uint)(((int)(c.S4) < 4) ? 1 : 0);
            c.V1 = (uint)((int)(c.S4) >> 1);
            if (c.V0 == 0u) goto L_8001690C;
            // The shift-and-add sequence computes 52×v for v = S4>>1, as ((2v+v)<<2 + v)<<2 =
            // 13v·4. For v=1 it gives 52.
            c.V0 = (uint)((int)(c.V1) << 1);
            c.V0 = (uint)((int)(c.V0) + (int)(c.V1));
            c.V0 = (uint)((int)(c.V0) << 2);
            c.V0 = (uint)((int)(c.V0) + (int)(c.V1));
            c.V0 = (uint)((int)(c.V0) << 2);
            c.V0 = (uint)((int)(c.S3) + (int)(c.V0));
            // Two signed halfwords are read: one from the current 104-byte step at +1180 and one
            // from the shared row at +352.
            c.V1 = (uint)(short)(m.ReadU16(c.S2 + 1180u));
            c.V0 = (uint)(short)(m.ReadU16(c.V0 + 352u));
            c.T0 = m.ReadU32(c.S1 + 1996u);
            c.T1 = m.ReadU32(c.S1 + 2000u);
            // Words +1996 and +2000 of the current 16-byte step are copied down to +1988 and
            // +1992. The halfword at +1990 is then replaced by row+352 minus step+1180, truncated
            // to 16 bits.
            m.WriteU32(c.S1 + 1988u, c.T0);
            m.WriteU32(c.S1 + 1992u, c.T1);
            c.V0 = (uint)((int)(c.V0) - (int)(c.V1));
            m.WriteU16(c.S1 + 1990u, (ushort)(c.V0));
            // Only a negative signed byte at step+1192 leads to the calls below. A zero or
            // positive byte skips straight to the loop's advance.
            c.V0 = (uint)((sbyte)m.ReadU8(c.S2 + 1192u));
            if (((int)(c.V0)) < 0) goto L_80016878;
            c.A0 = c.S7 + 17676u;
            goto L_800168B4;
            L_80016878:
            c.A0 = c.S7 + 17676u;
            c.A1 = 0u;
            c.RA = 2147562916u;
            // 0x800168A4 is called with (S7+17676, 0). A zero result in V0 also skips the rest of
            // the pass. A nonzero result is kept in S0 as the record to fill.
            Call(c, m, 0x800168A4u);
            c.S0 = c.V0;
            c.A0 = c.S6;
            if (c.S0 == 0u) goto L_800168B4;
            c.A1 = c.S3 + 2076u;
            c.RA = 2147562936u;
            // 0x8007AFC0 gets (SP+40, object+2076). SP+72 is then passed alone to 0x8007AF60,
            // after which its words at offsets 20, 24 and 28 are overwritten.
            Call(c, m, 0x8007AFC0u);
            c.A0 = c.S5;
            c.RA = 2147562944u;
            Call(c, m, 0x8007AF60u);
            c.V0 = (uint)(short)(m.ReadU16(c.S1 + 1988u));
            // Each signed halfword at step+1988, +1990 and +1992 is shifted left by 4 into a word,
            // so −3 becomes −48.
            c.V0 = (uint)((int)(c.V0) << 4);
            m.WriteU32(c.SP + 92u, c.V0);
            c.V0 = (uint)(short)(m.ReadU16(c.S1 + 1990u));
            c.A0 = c.S6;
            c.V0 = (uint)((int)(c.V0) << 4);
            m.WriteU32(c.SP + 96u, c.V0);
            c.V0 = (uint)(short)(m.ReadU16(c.S1 + 1992u));
            c.A1 = c.S5;
            c.V0 = (uint)((int)(c.V0) << 4);
            m.WriteU32(c.SP + 100u, c.V0);
            c.RA = 2147562996u;
            // 0x8007B008 gets (SP+40, SP+72). Afterwards the words at SP+60..68, which are offsets
            // 20..28 of the SP+40 block, are copied to record+12..20.
            Call(c, m, 0x8007B008u);
            c.T0 = m.ReadU32(c.SP + 60u);
            c.T1 = m.ReadU32(c.SP + 64u);
            c.T2 = m.ReadU32(c.SP + 68u);
            m.WriteU32(c.S0 + 12u, c.T0);
            m.WriteU32(c.S0 + 16u, c.T1);
            m.WriteU32(c.S0 + 20u, c.T2);
            c.V1 = (uint)(m.ReadU16(c.SP + 60u));
            c.A0 = (uint)(m.ReadU16(c.SP + 64u));
            c.V0 = (uint)(m.ReadU16(c.SP + 68u));
            // Record+8 gets the XOR of the low halfwords of those three words. For example, 0x0010
            // ^ 0x0003 ^ 0x0100 = 0x0113.
            c.V1 = (uint)((int)(c.V1) ^ (int)(c.A0));
            c.V0 = (uint)((int)(c.V0) ^ (int)(c.V1));
            m.WriteU16(c.S0 + 8u, (ushort)(c.V0));
            // The byte at step+1192 is reread unsigned here, so the negative byte that chose this
            // path is stored as 0..255 times 16: 0xFF gives 4080 at record+6. Record+4 is set to
            // 0.
            c.V0 = (uint)(m.ReadU8(c.S2 + 1192u));
            m.WriteU16(c.S0 + 4u, (ushort)(0u));
            c.V0 = (uint)((int)(c.V0) << 4);
            m.WriteU16(c.S0 + 6u, (ushort)(c.V0));
            L_800168B4:
            c.S1 = (uint)((int)(c.S1) + 16u);
            c.S2 = (uint)((int)(c.S2) + 104u);
            c.S4 = (uint)((int)(c.S4) + 1u);
            Irq.Poll(c, m);
            goto L_80016784;
            L_8001690C:
            c.V0 = 2148204544u;
            c.V0 = c.V0 - 27392u;
            c.A1 = c.V0 + 4u;
            c.V0 = (uint)(m.ReadU8(c.A1 + 24u));
            if (c.V0 != 0u) goto L_80016B94;
            // The object's halfword at +24 gates the rest. Values of 4 and above, and values below
            // 2, reach the epilogue without writes, so only 2 and 3 continue.
            c.V1 = (uint)(short)(m.ReadU16(c.S3 + 24u));
            c.V0 = (uint)(((int)(c.V1) < 4) ? 1 : 0);
            if (c.V0 == 0u) goto L_80016998;
            c.V0 = (uint)(((int)(c.V1) < 2) ? 1 : 0);
            if (c.V0 != 0u) goto L_800169A0;
            c.V1 = 2149384192u;
            // A0 is the object's signed halfword at +12, used as an index into two tables.
            // ((3i)<<2 − i)<<4 = 176i, plus 36 and base+4, gives a 176-byte record A2; for i=1, A2
            // is base+216.
            c.A0 = (uint)(short)(m.ReadU16(c.S3 + 12u));
            c.V1 = c.V1 - 26400u;
            c.V0 = c.A0 << 1;
            c.V0 = (uint)((int)(c.V0) + (int)(c.A0));
            c.V0 = c.V0 << 2;
            c.V0 = (uint)((int)(c.V0) - (int)(c.A0));
            c.V0 = c.V0 << 4;
            c.V0 = (uint)((int)(c.V0) + 36u);
            c.A2 = (uint)((int)(c.V0) + (int)(c.A1));
            c.A1 = (uint)((int)(c.A2) + 90u);
            // The halfword at A2+96 is set to 2 whatever happens next.
            c.V0 = 2u;
            m.WriteU16(c.A1 + 6u, (ushort)(c.V0));
            // ((5i)<<3 + i)<<1 = 82i selects an 82-byte entry in the table at 2149384192−26400. If
            // that entry's byte at +54 is nonzero, or the object's word at +36 is nonzero, the
            // three halfwords at A2+90..94 are zeroed instead of copied.
            c.V0 = c.A0 << 2;
            c.V0 = (uint)((int)(c.V0) + (int)(c.A0));
            c.V0 = c.V0 << 3;
            c.V0 = (uint)((int)(c.V0) + (int)(c.A0));
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)(c.V0) + (int)(c.V1));
            c.V0 = (uint)(m.ReadU8(c.V0 + 54u));
            if (c.V0 != 0u) goto L_800169A8;
            c.V0 = m.ReadU32(c.S3 + 36u);
            if (c.V0 != 0u) goto L_800169A8;
            // Otherwise A2+90 receives the object's halfword at +1932. A2+92 and A2+94 receive
            // bytes +1934 and +1935, each times 16, so a byte of 5 becomes 80.
            c.V0 = (uint)(m.ReadU16(c.S3 + 1932u));
            m.WriteU16(c.A2 + 90u, (ushort)(c.V0));
            c.V0 = (uint)(m.ReadU8(c.S3 + 1934u));
            c.V0 = (uint)((int)(c.V0) << 4);
            m.WriteU16(c.A2 + 92u, (ushort)(c.V0));
            c.V0 = (uint)(m.ReadU8(c.S3 + 1935u));
            c.V0 = (uint)((int)(c.V0) << 4);
            m.WriteU16(c.A2 + 94u, (ushort)(c.V0));
            goto L_80016B94;
            // These two branch targets only set scratch registers and then join the epilogue.
            L_80016998:
            c.V0 = (uint)(((int)(c.V1) < 2) ? 1 : 0);
            goto L_80016B94;
            L_800169A0:
            c.V1 = 2149384192u;
            goto L_80016B94;
            L_800169A8:
            m.WriteU16(c.A1 + 0u, (ushort)(0u));
            m.WriteU16(c.A1 + 2u, (ushort)(0u));
            m.WriteU16(c.A1 + 4u, (ushort)(0u));
            L_80016B94:
            c.RA = m.ReadU32(c.SP + 136u);
            c.S7 = m.ReadU32(c.SP + 132u);
            c.S6 = m.ReadU32(c.SP + 128u);
            c.S5 = m.ReadU32(c.SP + 124u);
            c.S4 = m.ReadU32(c.SP + 120u);
            c.S3 = m.ReadU32(c.SP + 116u);
            c.S2 = m.ReadU32(c.SP + 112u);
            c.S1 = m.ReadU32(c.SP + 108u);
            c.S0 = m.ReadU32(c.SP + 104u);
            c.SP = c.SP + 144u;
        }
        /// <summary>
        /// Expects the object in A0, an index in A1 and a word value in A2. It uses no stack frame
        /// and writes into the object's block at +2176, plus, when allowed, into one of two tables.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8001374C(CpuContext c, IMemory m)
        {
            // T0 is the table base 2149384192−26400. A3 defaults to T0+50600, which a halfword of
            // 2 at object+24 keeps and a value of 3 replaces with T0+68288 (65536|2752).
            c.V0 = 2149384192u;
            c.T0 = (uint)((int)(c.V0) - 26400);
            c.V0 = 50600u;
            c.A3 = (uint)((int)(c.T0) + (int)(c.V0));
            c.V1 = (uint)(short)(m.ReadU16(c.A0 + 24u));
            c.V0 = 2u;
            if (c.V1 == c.V0) goto L_80013898;
            c.V0 = 3u;
            // Any value other than 2 or 3 skips the table write and goes to the common part at
            // L_800137E0.
            if (c.V1 != c.V0) goto L_800137E0;
            c.V0 = 2147680256u;
            c.V0 = 65536u;
            c.V0 = (uint)((int)(c.V0) | 2752);
            c.A3 = (uint)((int)(c.T0) + (int)(c.V0));
            L_80013898:
            c.V0 = 2148204544u;
            // The table write happens only when the global byte at 2148204544−27364 is zero. The
            // word A2 lands at A3 + 4×A1 + 232, so index 3 writes to A3+244.
            c.V0 = (uint)(m.ReadU8(c.V0 - 27364u));
            if (c.V0 != 0u) goto L_800137E0;
            c.V0 = 2147680256u;
            c.V0 = (uint)((int)(c.A1) << 2);
            c.V0 = (uint)((int)(c.A3) + (int)(c.V0));
            m.WriteU32(c.V0 + 232u, c.A2);
            c.V0 = 2147680256u;
            goto L_8001384C;
            L_800137E0:
            c.V0 = 2147680256u;
            L_8001384C:
            c.V0 = (uint)((int)(c.V0) - 2884);
            c.A1 = (uint)((int)(c.A1) << 2);
            c.V0 = (uint)((int)(c.A1) + (int)(c.V0));
            c.A0 = (uint)((int)(c.A0) + 2176u);
            c.A3 = 120u;
            c.V0 = m.ReadU32(c.V0);
            c.V1 = 49020u;
            // The block gets halfword 120 at +526, A2 at +532 and the table word at +536.
            m.WriteU16(c.A0 + 526u, (ushort)(c.A3));
            m.WriteU32(c.A0 + 532u, c.A2);
            m.WriteU32(c.A0 + 536u, c.V0);
            c.V0 = 2149384192u;
            c.V0 = (uint)((int)(c.V0) - 26400);
            c.V0 = (uint)((int)(c.V0) + (int)(c.V1));
            // The rest runs only when the byte at 2149384192−26400+49020+10 equals 6. Any other
            // value ends the routine.
            c.V1 = (uint)(m.ReadU8(c.V0 + 10u));
            c.V0 = 6u;
            if (c.V1 != c.V0) goto L_8001392C;
            c.V0 = 2148204544u;
            // V1 is a pointer read from the global word at 2148204544−27356. +540 is first set to
            // all ones, then replaced by the word at V1+4+4×index unless the word at V1 itself is
            // all ones.
            c.V1 = m.ReadU32(c.V0 - 27356u);
            c.V0 = uint.MaxValue;
            m.WriteU32(c.A0 + 540u, c.V0);
            c.V0 = m.ReadU32(c.V1);
            // ~(x|0) is just a bitwise NOT, so the test is nonzero exactly when x is not
            // 0xFFFFFFFF.
            c.V0 = (uint)(~((int)((int)(c.V0) | (int)(0u))));
            if (c.V0 != 0u) goto L_80013920;
            c.V0 = (uint)((int)(c.V1) + (int)(c.A1));
            goto L_80013928;
            L_80013920:
            c.V0 = (uint)((int)(c.V1) + (int)(c.A1));
            c.V0 = m.ReadU32(c.V0 + 4u);
            m.WriteU32(c.A0 + 540u, c.V0);
            L_80013928:
            m.WriteU16(c.A0 + 528u, (ushort)(c.A3));
            m.WriteU32(c.A0 + 544u, c.A2);
            return;
            L_8001392C:
            c.V0 = 2148204544u;
        }
        /// <summary>
        /// Expects the object in A0, a signed value in A1, words in A2 and A3, and a halfword fifth
        /// argument at the caller's SP+16. A2 and A3 are spilled to the caller's slots at SP+96 and
        /// SP+100, and the fifth argument is copied to SP+40, so all three stay available across
        /// the calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80013824(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 88u;
            m.WriteU32(c.SP + 68u, c.S5);
            c.S5 = c.A0;
            m.WriteU32(c.SP + 76u, c.S7);
            c.S7 = c.A1;
            m.WriteU32(c.SP + 72u, c.S6);
            c.S6 = 0u;
            c.V0 = 2149384192u;
            c.T1 = 2149384192u;
            c.T1 = (uint)((int)(c.T1) + 22620);
            m.WriteU32(c.SP + 84u, c.RA);
            m.WriteU32(c.SP + 80u, c.FP);
            m.WriteU32(c.SP + 64u, c.S4);
            m.WriteU32(c.SP + 60u, c.S3);
            m.WriteU32(c.SP + 56u, c.S2);
            m.WriteU32(c.SP + 52u, c.S1);
            m.WriteU32(c.SP + 48u, c.S0);
            m.WriteU32(c.SP + 96u, c.A2);
            m.WriteU32(c.SP + 100u, c.A3);
            // Mode byte S4 comes from 2149384192+22620+10. The word at +64 of the same block is
            // passed to 0x80060EB4, whose result is passed to 0x80060E94; that call's result V1 is
            // read at +8 in some modes.
            c.A0 = m.ReadU32(c.T1 + 64u);
            c.T2 = (uint)(m.ReadU16(c.SP + 104u));
            m.WriteU16(c.SP + 40u, (ushort)(c.T2));
            c.S4 = (uint)(m.ReadU8(c.T1 + 10u));
            c.V0 = (uint)((int)(c.V0) - 26400);
            c.RA = 2147563660u;
            Call(c, m, 0x80060EB4u);
            c.A0 = c.V0;
            c.RA = 2147563668u;
            Call(c, m, 0x80060E94u);
            c.V1 = c.V0;
            c.V0 = 6u;
            // Modes 1, 6 and 10 take the path at L_80013994. Every other mode goes to L_80013928.
            if (c.S4 == c.V0) goto L_80013994;
            c.V0 = (uint)(((int)(c.S4) < 7) ? 1 : 0);
            if (c.V0 == 0u) goto L_800138EC;
            c.V0 = 1u;
            if (c.S4 == c.V0) goto L_80013994;
            c.V0 = 2149384192u;
            c.V0 = (uint)((int)(c.V0) - 26400);
            goto L_80013928;
            L_800138EC:
            c.V0 = 10u;
            if (c.S4 != c.V0) goto L_80013924;
            c.V0 = 2149384192u;
            L_80013994:
            c.V0 = (uint)(((int)(c.S7) < 999) ? 1 : 0);
            if (c.V0 == 0u) goto L_80014488;
            c.V0 = (uint)(m.ReadU16(c.V1 + 8u));
            c.V0 = c.V0 >> 5;
            c.S6 = c.V0 & 1u;
            goto L_800139E4;
            L_80013924:
            c.V0 = 2149384192u;
            c.V0 = (uint)((int)(c.V0) - 26400);
            L_80013928:
            c.V1 = 49020u;
            c.V0 = (uint)((int)(c.V0) + (int)(c.V1));
            c.V1 = (uint)(m.ReadU8(c.V0 + 15u));
            if (c.V1 != 0u) goto L_8001395C;
            c.V0 = (uint)(((int)(c.V1) < (int)(c.S7)) ? 1 : 0);
            c.V1 = 100u;
            c.V0 = (uint)(((int)(c.V1) < (int)(c.S7)) ? 1 : 0);
            goto L_80013960;
            L_8001395C:
            c.V0 = (uint)(((int)(c.V1) < (int)(c.S7)) ? 1 : 0);
            L_80013960:
            if (c.V0 != 0u) goto L_80014488;
            // An A1 equal to the limit sets S6 to 1. Below it, S6 becomes 1 only if 0x8003D138
            // returns nonzero. With a limit of 100, A1 = 100 sets S6, 101 exits, and 50 depends on
            // the call.
            if (c.S7 == c.V1) goto L_800139CC;
            c.RA = 2147563812u;
            Call(c, m, 0x8003D138u);
            if (c.V0 == 0u) goto L_800139D0;
            L_800139CC:
            c.S6 = 1u;
            L_800139D0:
            if (c.S6 == 0u) goto L_800139E4;
            // When S6 is set, 0x80036ACC is called with object+44, and the original A3 is stored
            // at object+36.
            c.V0 = 2149384192u;
            c.A0 = (uint)((int)(c.S5) + 44u);
            c.RA = 2147563840u;
            Call(c, m, 0x80036ACCu);
            c.T3 = m.ReadU32(c.SP + 100u);
            m.WriteU32(c.S5 + 36u, c.T3);
            L_800139E4:
            c.V0 = 2149384192u;
            // S2 defaults to table base+50600, and S1 and FP to the global word at
            // 2148177152+4+32. A halfword of 2 at object+24 keeps S2, 3 switches it to base+68288
            // as in entry_8001374C, and any other value skips to the common writes at L_80013E34.
            c.S3 = (uint)((int)(c.V0) - 26400);
            c.V1 = 50600u;
            c.V0 = 2148204544u;
            c.V0 = c.V0 - 27392u;
            c.A0 = c.V0 + 4u;
            c.S2 = (uint)((int)(c.S3) + (int)(c.V1));
            c.V0 = 2u;
            c.S1 = m.ReadU32(c.A0 + 32u);
            c.V1 = (uint)(short)(m.ReadU16(c.S5 + 24u));
            if (c.V1 == c.V0) goto L_80013AA0;
            c.FP = c.S1;
            c.V0 = 3u;
            if (c.V1 != c.V0) goto L_800135DC;
            c.V1 = (uint)((int)(c.S5) + 2176u);
            c.V0 = 65536u;
            c.V0 = (uint)((int)(c.V0) | 2752);
            c.S2 = (uint)((int)(c.S3) + (int)(c.V0));
            goto L_80013AD8;
            L_800135DC:
            c.V1 = (uint)((int)(c.S5) + 2176u);
            goto L_80013E34;
            L_80013AA0:
            c.FP = c.S1;
            L_80013AD8:
            c.V0 = (uint)(m.ReadU8(c.A0 + 24u));
            if (c.V0 != 0u) goto L_80013B24;
            c.A0 = (uint)((int)(c.S5) + 2176u);
            c.S0 = (uint)((int)(c.S5) + 2176u);
            c.A0 = c.S2;
            c.A1 = c.S7;
            c.V0 = (uint)((sbyte)m.ReadU8(c.S0 + 524u));
            c.A2 = m.ReadU32(c.SP + 96u);
            c.A3 = (uint)(m.ReadU16(c.SP + 40u));
            c.V0 = (uint)((0u < c.V0) ? 1 : 0);
            m.WriteU32(c.SP + 16u, c.V0);
            c.RA = 2147563980u;
            Call(c, m, 0x8005E3C4u);
            c.V0 = 49020u;
            c.V0 = (uint)((int)(c.S3) + (int)(c.V0));
            c.V1 = (uint)(m.ReadU8(c.V0 + 10u));
            c.V0 = 6u;
            // In mode 6, the block at object+2176 gets +540 from the word at S1, left all ones
            // when that word is all ones. It also gets halfword 120 at +528 and the original A2 at
            // +544.
            if (c.V1 != c.V0) goto L_80013B3C;
            c.V0 = uint.MaxValue;
            m.WriteU32(c.S0 + 540u, c.V0);
            c.V1 = m.ReadU32(c.S1 + 0u);
            c.V0 = (uint)(~((int)((int)(c.V1) | (int)(0u))));
            if (c.V0 != 0u) goto L_80013B90;
            c.V0 = 120u;
            goto L_80013B9C;
            L_80013B90:
            c.V0 = 120u;
            m.WriteU32(c.S0 + 540u, c.V1);
            L_80013B9C:
            m.WriteU16(c.S0 + 528u, (ushort)(c.V0));
            c.T4 = m.ReadU32(c.SP + 96u);
            m.WriteU32(c.S0 + 544u, c.T4);
            goto L_80013BA8;
            L_80013B3C:
            c.V0 = uint.MaxValue;
            L_80013BA8:
            c.V0 = (uint)((sbyte)m.ReadU8(c.S5 + 2700u));
            if (c.V0 != 0u) goto L_80013C88;
            c.A0 = m.ReadU32(c.FP + 0u);
            c.V0 = (uint)(~((int)((int)(c.A0) | (int)(0u))));
            if (c.V0 == 0u) goto L_80013BF4;
            c.V1 = 1u;
            c.T1 = m.ReadU32(c.SP + 96u);
            c.V1 = (uint)((c.T1 < c.A0) ? 1 : 0);
            goto L_80013BF8;
            L_80013BF4:
            c.V1 = 1u;
            L_80013BF8:
            if (c.V1 == 0u) goto L_80013C80;
            c.V0 = 2149384192u;
            c.A0 = (uint)((int)(c.V0) - 26400);
            c.V0 = 49020u;
            c.V0 = (uint)((int)(c.A0) + (int)(c.V0));
            c.V1 = (uint)(m.ReadU8(c.V0 + 10u));
            c.V0 = 6u;
            if (c.V1 != c.V0) goto L_80013C88;
            // The record copied is at S2+8+20×(n−1), where n is the signed halfword at S2+4, so
            // n=3 copies from S2+48. After the copy, the byte at table base+50441 is set to 1.
            c.V1 = (uint)(short)(m.ReadU16(c.S2 + 4u));
            c.V1 = (uint)((int)(c.V1) - (int)(1u));
            c.V0 = c.V1 << 2;
            c.V0 = (uint)((int)(c.V0) + (int)(c.V1));
            c.V0 = c.V0 << 2;
            c.V0 = (uint)((int)(c.V0) + 8u);
            c.V0 = (uint)((int)(c.S2) + (int)(c.V0));
            c.T2 = m.ReadU32(c.V0 + 0u);
            c.T3 = m.ReadU32(c.V0 + 4u);
            c.T4 = m.ReadU32(c.V0 + 8u);
            c.T1 = m.ReadU32(c.V0 + 12u);
            m.WriteU32(c.FP + 0u, c.T2);
            m.WriteU32(c.FP + 4u, c.T3);
            m.WriteU32(c.FP + 8u, c.T4);
            m.WriteU32(c.FP + 12u, c.T1);
            c.T2 = m.ReadU32(c.V0 + 16u);
            m.WriteU32(c.FP + 16u, c.T2);
            c.V0 = 50440u;
            c.V0 = (uint)((int)(c.A0) + (int)(c.V0));
            c.V1 = 1u;
            m.WriteU8(c.V0 + 1u, (byte)(c.V1));
            goto L_80013C88;
            L_80013C80:
            c.V0 = 2149384192u;
            L_80013C88:
            if (c.S6 != 0u) goto L_80013C9C;
            c.V0 = 2149384192u;
            goto L_80014270;
            L_80013C9C:
            c.V0 = 2149384192u;
            c.S0 = (uint)((int)(c.V0) - 26400);
            c.V0 = 50440u;
            c.V0 = (uint)((int)(c.S0) + (int)(c.V0));
            c.A0 = 2148204544u;
            // The signed byte at object+1916 is stored at table base+50440 and as a halfword at
            // S2+0, and the original A3 goes to S2+248. 0x8002A6F8 is then called with
            // 2148177152+23846.
            c.V1 = (uint)((sbyte)m.ReadU8(c.S5 + 1916u));
            c.A0 = c.A0 - 27392u;
            m.WriteU8(c.V0 + 0u, (byte)(c.V1));
            c.V0 = (uint)((sbyte)m.ReadU8(c.S5 + 1916u));
            c.T2 = m.ReadU32(c.SP + 100u);
            c.A0 = c.A0 + 23846u;
            m.WriteU32(c.S2 + 248u, c.T2);
            m.WriteU16(c.S2 + 0u, (ushort)(c.V0));
            c.RA = 2147564284u;
            Call(c, m, 0x8002A6F8u);
            // Only modes 2 and 11 rebuild the six-slot map below. Other modes go to the common
            // writes.
            c.V0 = 2u;
            if (c.S4 == c.V0) goto L_80013CFC;
            c.V0 = 11u;
            c.V1 = (uint)((int)(c.S5) + 2176u);
            if (c.S4 != c.V0) goto L_80013E34;
            L_80013CFC:
            c.V0 = 50452u;
            c.A0 = (uint)((int)(c.S0) + (int)(c.V0));
            c.A1 = 0u;
            c.A2 = uint.MaxValue;
            c.V1 = (uint)((int)(c.SP) + 24u);
            // First pass: six halfword slots at SP+24..34 are set to 0xFFFF (−1 as signed), and
            // six bytes from base+50452+142 are cleared.
            L_80013D10:
            c.V0 = (uint)(((int)(c.A1) < 6) ? 1 : 0);
            if (c.V0 == 0u) goto L_80013D58;
            c.V0 = (uint)((int)(c.A0) + (int)(c.A1));
            m.WriteU16(c.V1 + 0u, (ushort)(c.A2));
            c.V1 = (uint)((int)(c.V1) + 2u);
            c.A1 = (uint)((int)(c.A1) + 1u);
            m.WriteU8(c.V0 + 142u, (byte)(0u));
            Irq.Poll(c, m);
            goto L_80013D10;
            L_80013D58:
            c.A1 = 0u;
            // Second pass: walks 2880-byte records starting at 2148177152+4+388, as many as the
            // byte at 2149384192+22620+90. A record whose signed byte at +1916 is v in 1..6 writes
            // its index into slot v−1, and later records overwrite earlier ones.
            c.V0 = 2148204544u;
            c.T0 = c.V0 - 27388u;
            c.A3 = (uint)((int)(c.SP) + 24u);
            c.A2 = 388u;
            L_80013D6C:
            c.T3 = 2149384192u;
            c.T3 = (uint)((int)(c.T3) + 22620);
            c.V0 = (uint)(m.ReadU8(c.T3 + 90u));
            c.V0 = (uint)(((int)(c.A1) < (int)(c.V0)) ? 1 : 0);
            if (c.V0 == 0u) goto L_80013DCC;
            c.V0 = (uint)((int)(c.A2) + (int)(c.T0));
            c.V0 = (uint)((sbyte)m.ReadU8(c.V0 + 1916u));
            c.V1 = (uint)((int)(c.V0) - (int)(1u));
            // Subtracting 1 and comparing unsigned against 6 rejects v ≤ 0 as well as v > 6, since
            // 0 − 1 wraps to 0xFFFFFFFF.
            c.V0 = (uint)((c.V1 < 6u) ? 1 : 0);
            if (c.V0 != 0u) goto L_80013DB0;
            c.V0 = c.V1 << 1;
            goto L_80013DBC;
            L_80013DB0:
            c.V0 = c.V1 << 1;
            c.V0 = (uint)((int)(c.A3) + (int)(c.V0));
            m.WriteU16(c.V0 + 0u, (ushort)(c.A1));
            L_80013DBC:
            c.A2 = (uint)((int)(c.A2) + 2880u);
            c.A1 = (uint)((int)(c.A1) + 1u);
            Irq.Poll(c, m);
            goto L_80013D6C;
            L_80013DCC:
            c.A1 = 0u;
            c.V0 = 2147680256u;
            c.T0 = c.V0 - 2868u;
            c.A3 = (uint)((int)(c.SP) + 24u);
            L_80013D8C:
            c.V0 = (uint)(((int)(c.A1) < 6) ? 1 : 0);
            if (c.V0 == 0u) goto L_80013E2C;
            c.A2 = (uint)(short)(m.ReadU16(c.A3 + 0u));
            c.V0 = (uint)((int)(c.A1) + (int)(c.T0));
            if (((int)(c.A2)) < 0) goto L_80013E10;
            c.V1 = (uint)((sbyte)m.ReadU8(c.V0 + 0u));
            c.V0 = (uint)((int)(c.A0) + (int)(c.A2));
            m.WriteU8(c.V0 + 142u, (byte)(c.V1));
            L_80013E10:
            c.A3 = (uint)((int)(c.A3) + 2u);
            c.A1 = (uint)((int)(c.A1) + 1u);
            Irq.Poll(c, m);
            goto L_80013D8C;
            L_80013E2C:
            c.RA = 2147564524u;
            Call(c, m, 0x8005E67Cu);
            c.V1 = (uint)((int)(c.S5) + 2176u);
            goto L_80013E34;
            L_80013B24:
            c.A0 = (uint)((int)(c.S5) + 2176u);
            c.V0 = uint.MaxValue;
            m.WriteU32(c.A0 + 540u, c.V0);
            c.V1 = m.ReadU32(c.S1 + 0u);
            c.V0 = (uint)(~((int)((int)(c.V1) | (int)(0u))));
            if (c.V0 == 0u) goto L_80014270;
            m.WriteU32(c.A0 + 540u, c.V1);
            L_80014270:
            c.V1 = (uint)((int)(c.S5) + 2176u);
            L_80013E34:
            c.V0 = 120u;
            m.WriteU16(c.V1 + 526u, (ushort)(c.V0));
            c.V0 = 2149318656u;
            c.T4 = m.ReadU32(c.SP + 96u);
            c.V0 = c.V0 + 27748u;
            m.WriteU32(c.V1 + 532u, c.T4);
            m.WriteU32(c.V1 + 536u, c.V0);
            // Finally, when S6 is set and the object's halfword at +24 is 2 or 3, 0x80029C84 is
            // called with the global word at 2147680256−2828. Other cases only reach the epilogue.
            if (c.S6 == 0u) goto L_80014488;
            c.V1 = (uint)(short)(m.ReadU16(c.S5 + 24u));
            c.V0 = (uint)(((int)(c.V1) < 4) ? 1 : 0);
            if (c.V0 == 0u) goto L_80013EC8;
            c.V0 = (uint)(((int)(c.V1) < 2) ? 1 : 0);
            if (c.V0 != 0u) goto L_80013ED8;
            c.V0 = 2147680256u;
            c.A0 = m.ReadU32(c.V0 - 2828u);
            c.RA = 2147564640u;
            Call(c, m, 0x80029C84u);
            goto L_80014488;
            L_80013ED8:
            c.V0 = 2147680256u;
            goto L_80014488;
            L_80013EC8:
            c.V0 = (uint)(((int)(c.V1) < 2) ? 1 : 0);
            L_80014488:
            c.RA = m.ReadU32(c.SP + 84u);
            c.FP = m.ReadU32(c.SP + 80u);
            c.S7 = m.ReadU32(c.SP + 76u);
            c.S6 = m.ReadU32(c.SP + 72u);
            c.S5 = m.ReadU32(c.SP + 68u);
            c.S4 = m.ReadU32(c.SP + 64u);
            c.S3 = m.ReadU32(c.SP + 60u);
            c.S2 = m.ReadU32(c.SP + 56u);
            c.S1 = m.ReadU32(c.SP + 52u);
            c.S0 = m.ReadU32(c.SP + 48u);
            c.SP = c.SP + 88u;
        }
    }
}
