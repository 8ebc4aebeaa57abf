/*
 * Evaluates a cubic polynomial for a position found in a table of 56-byte records. The loop steps
 * through the records, subtracting each record's word at offset 4 from V1 until the remainder
 * falls below that word or the count in A1 runs out. The remainder and that word are passed to a
 * dispatched routine, and its result is clamped to 0..0x1000 and scaled to a fraction t with 24
 * fractional bits. From t, t² and t³ it builds three sums, one per output word, scales each by the
 * record's multiplier, adds a base and writes the three words at S2. func_80011B34 runs the same
 * evaluation without the search.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Expects A0 to point at the first record to test, V1 to hold the value to place, S0 to
        /// hold its starting index, A1 to hold the index limit, S1 to hold the table base and S2 to
        /// hold the output address. The frame at SP must already hold the saved registers that the
        /// epilogue restores.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011B0C_gt2_01(CpuContext c, IMemory m) {
    // Example, starting with S0 = 0 and records whose offset-4 words are 100 and 200, with V1 =
    // 250 and A1 = 2: the first pass leaves V1 = 150 and S0 = 1, and the second stops because 150
    // < 200. The result is V1 = 150, T0 = 200 and S0 = 1.
    while (true) {
        // T0 keeps the word of the last record tested, and the code after the loop uses it as the
        // second operand.
        c.T0 = m.ReadU32(c.A0 + 4);
        // The comparison is signed, so a negative V1 stops the loop on the first pass without
        // changing anything.
        c.V0 = (uint)(((int)c.V1 < (int)c.T0) ? 1 : 0);
        if (c.V0 != 0) {
            break;
        }
        // V1 becomes the remainder past this record, and S0 becomes the index of the next record.
        c.V1 = (uint)(c.V1 - c.T0);
        c.S0 = c.S0 + 1;
        // When the index reaches A1, the loop stops even if V1 is still at least T0. The clamp
        // further down then turns the larger ratio into t = 1.
        c.V0 = (uint)(((int)c.S0 < (int)c.A1) ? 1 : 0);
        if (c.V0 == 0) {
            c.A0 = c.A0 + 56;
            break;
        }
        c.A0 = c.A0 + 56;
        // Services pending interrupts once per record passed, so long tables do not hold
        // interrupts off.
        Irq.Poll(c, m);
    }
    // A zero T0 skips the call and gives t = 0. This means the dispatched routine is never reached
    // with a zero second operand.
    if (c.T0 == 0) {
        c.A0 = c.V1;
        c.T1 = 0;
    } else {
        // Builds the two 64-bit arguments as register pairs. A1:A0 holds V1 sign-extended and
        // shifted left by 12, carrying the top 12 bits of V1 into A1. A3:A2 holds T0
        // sign-extended.
        c.A0 = c.V1;
        c.A1 = (uint)((int)c.V1 >> 31);
        c.A2 = c.T0;
        c.A3 = (uint)((int)c.T0 >> 31);
        c.A1 = (uint)(c.A1 << 12);
        c.V0 = (uint)(c.A0 >> 20);
        c.A1 = (uint)(c.A1 | c.V0);
        c.A0 = (uint)(c.A0 << 12);
        // RA is set to the return point the dispatched routine expects before the call. The result
        // is taken from V0.
        c.RA = 0x80011B5C;
        Dispatcher.Call(c, m, 0x80086084);
        c.T1 = c.V0;
    }
    // Clamps T1 to 0..0x1000 and then shifts it left by 12, so 1.0 becomes 0x1000000. For example,
    // 0xC00 becomes 0xC00000, 0x1400 becomes 0x1000000, and any negative value becomes 0.
    if (unchecked((int)c.T1) >= 0) {
        c.V0 = (uint)(((int)c.T1 < 0x1000) ? 1 : 0);
        if (c.V0 != 0) {
            c.T1 = (uint)(c.T1 << 12);
        } else {
            c.T1 = (uint)(c.T1 << 12);
            c.T1 = (uint)0x1000;
            c.T1 = (uint)(c.T1 << 12);
        }
    } else {
        // Negative values give t = 0. The comparison stored in V0 is not used to make that choice.
        c.V0 = (uint)(((int)c.T1 < 0x1000) ? 1 : 0);
        c.T1 = (uint)0;
        c.T1 = (uint)(c.T1 << 12);
    }
    // t² is formed as a full 64-bit product and then reduced by 24 bits. For t = 0xC00000 the
    // product is 0x90000000000, so T4 becomes 0x900000.
    long prod_t1_sq = (long)(int)c.T1 * (long)(int)c.T1;
    c.LO = (uint)prod_t1_sq;
    c.HI = (uint)(prod_t1_sq >> 32);
    c.T9 = c.HI;
    c.T8 = c.LO;
    // Stores the 64-bit product into scratch words at SP+16..23. No later code in this method
    // reads them back.
    m.WriteU32(c.SP + 16, c.T8);
    m.WriteU32(c.SP + 20, c.T9);
    // T4 is bits 24..55 of the product, that is, the 64-bit value shifted right by 24 and
    // truncated to a word. T5 holds the high part, which the code after this point does not use.
    c.T4 = c.T8 >> 24;
    c.V0 = c.T9 << 8;
    c.T4 = c.T4 | c.V0;
    c.T5 = (uint)((int)c.T9 >> 24);
    // t³ = t² · t >> 24. Continuing the example, 0x900000 · 0xC00000 gives 0x6C0000, so T6 = t³
    // and T4 = t².
    long prod1 = (long)(int)c.T4 * (long)(int)c.T1;
    c.LO = (uint)prod1;
    c.HI = (uint)(prod1 >> 32);
    // (S0·8 − S0)·8 = 56·S0. T0 therefore becomes S1 + 56·S0 + 4, the record selected by the
    // search offset by 4. The fields below are read relative to T0.
    c.T0 = (uint)(c.S0 << 3);
    c.T0 = (uint)(c.T0 - c.S0);
    c.T0 = (uint)(c.T0 << 3);
    c.T0 = c.T0 + 4;
    c.T0 = (uint)(c.S1 + c.T0);
    c.T9 = c.HI;
    c.T8 = c.LO;
    m.WriteU32(c.SP + 16, c.T8);
    m.WriteU32(c.SP + 20, c.T9);
    c.T6 = c.T8 >> 24;
    c.V0 = c.T9 << 8;
    c.T6 = c.T6 | c.V0;
    c.T7 = (uint)((int)c.T9 >> 24);
    // First output: the coefficients at T0+20, +24 and +28 multiply t³, t² and t respectively.
    // Each product is reduced by 24 bits, and the three are summed as 64-bit values.
    c.V0 = m.ReadU32(c.T0 + 20);
    long prod2 = (long)(int)c.V0 * (long)(int)c.T6;
    c.LO = (uint)prod2;
    c.HI = (uint)(prod2 >> 32);
    c.A1 = c.HI;
    c.A0 = c.LO;
    c.V0 = m.ReadU32(c.T0 + 24);
    long prod3 = (long)(int)c.V0 * (long)(int)c.T4;
    c.LO = (uint)prod3;
    c.HI = (uint)(prod3 >> 32);
    c.T9 = c.HI;
    c.T8 = c.LO;
    m.WriteU32(c.SP + 16, c.T8);
    m.WriteU32(c.SP + 20, c.T9);
    c.V0 = m.ReadU32(c.T0 + 28);
    long prod4 = (long)(int)c.V0 * (long)(int)c.T1;
    c.LO = (uint)prod4;
    c.HI = (uint)(prod4 >> 32);
    // A2 is the record multiplier at T0+16. A3 is cleared so that A2 acts as a 64-bit value with a
    // zero high word in the wide multiply that follows.
    c.A2 = m.ReadU32(c.T0 + 16);
    c.A3 = 0;
    c.A0 = c.A0 >> 24;
    c.V0 = c.A1 << 8;
    c.A0 = c.A0 | c.V0;
    c.A1 = (uint)((int)c.A1 >> 24);
    c.V0 = c.T8 >> 24;
    c.S0 = c.T9 << 8;
    c.V0 = c.V0 | c.S0;
    c.V1 = (uint)((int)c.T9 >> 24);
    // Low-word add, with the carry recovered by an unsigned compare. If the sum wraps, it is
    // smaller than the addend, so S0 becomes 1 and is added to the high word A1.
    ulong acc0_lo = (ulong)(c.A0 + c.V0);
    c.A0 = (uint)acc0_lo;
    c.S0 = (uint)(((c.A0 < c.V0) ? 1 : 0));
    c.A1 = (uint)(c.A1 + c.V1);
    c.A1 = (uint)(c.A1 + c.S0);
    // The t-term product is read from HI/LO only here. The A1 and A2 moves in between do not
    // disturb it.
    c.T3 = c.HI;
    c.T2 = c.LO;
    c.V0 = c.T2 >> 24;
    c.S0 = c.T3 << 8;
    c.V0 = c.V0 | c.S0;
    c.V1 = (uint)((int)c.T3 >> 24);
    ulong acc1_lo = (ulong)(c.A0 + c.V0);
    c.A0 = (uint)acc1_lo;
    c.T2 = (uint)(((c.A0 < c.V0) ? 1 : 0));
    c.A1 = (uint)(c.A1 + c.V1);
    c.A1 = (uint)(c.A1 + c.T2);
    // Multiplies the 64-bit sum A1:A0 by A2. The unsigned low-by-low product gives the bottom two
    // words, and the signed A2·A1 low word is added to the upper one.
    ulong prod5 = (ulong)c.A2 * (ulong)c.A0;
    c.LO = (uint)prod5;
    c.HI = (uint)(prod5 >> 32);
    c.V1 = c.HI;
    c.V0 = c.LO;
    long prod6 = (long)(int)c.A2 * (long)(int)c.A1;
    c.LO = (uint)prod6;
    c.HI = (uint)(prod6 >> 32);
    c.T2 = c.LO;
    // A3 is always zero here, so this product, and the LO value added just below, add nothing to
    // the upper word.
    long prod7 = (long)(int)c.A0 * (long)(int)c.A3;
    c.LO = (uint)prod7;
    c.HI = (uint)(prod7 >> 32);
    ulong upper1 = (ulong)(c.V1 + c.T2);
    c.V1 = (uint)upper1;
    uint mtc2_128_lo = c.LO;
    c.A0 = (uint)mtc2_128_lo;
    uint upper1b = (uint)((uint)upper1 + (uint)mtc2_128_lo);
    c.V1 = (uint)upper1b;
    // The base value at T0+4 receives the scaled sum. Only bits 24..55 of the product are kept,
    // and V1's sign-extended high part is discarded.
    c.A0 = m.ReadU32(c.T0 + 4);
    c.V0 = (uint)(c.V0 >> 24);
    c.A1 = (uint)(c.V1 << 8);
    c.V0 = (uint)(c.V0 | c.A1);
    c.V1 = (uint)((int)c.V1 >> 24);
    c.A0 = (uint)(c.A0 + c.V0);
    // Writes the first result. The same sequence then repeats for S2+4 and S2+8.
    m.WriteU32(c.S2, c.A0);
    // Second output: the coefficients at T0+32, +36 and +40 multiply t³, t² and t. The result is
    // scaled by T0+16 and added to the base at T0+8.
    c.V0 = m.ReadU32(c.T0 + 32);
    long prod8 = (long)(int)c.V0 * (long)(int)c.T6;
    c.LO = (uint)prod8;
    c.HI = (uint)(prod8 >> 32);
    c.A1 = c.HI;
    c.A0 = c.LO;
    c.V0 = m.ReadU32(c.T0 + 36);
    long prod9 = (long)(int)c.V0 * (long)(int)c.T4;
    c.LO = (uint)prod9;
    c.HI = (uint)(prod9 >> 32);
    c.T9 = c.HI;
    c.T8 = c.LO;
    m.WriteU32(c.SP + 16, c.T8);
    m.WriteU32(c.SP + 20, c.T9);
    c.V0 = m.ReadU32(c.T0 + 40);
    long prod10 = (long)(int)c.V0 * (long)(int)c.T1;
    c.LO = (uint)prod10;
    c.HI = (uint)(prod10 >> 32);
    c.A2 = m.ReadU32(c.T0 + 16);
    c.A3 = 0;
    c.A0 = c.A0 >> 24;
    c.V0 = c.A1 << 8;
    c.A0 = c.A0 | c.V0;
    c.A1 = (uint)((int)c.A1 >> 24);
    c.V0 = c.T8 >> 24;
    c.S0 = c.T9 << 8;
    c.V0 = c.V0 | c.S0;
    c.V1 = (uint)((int)c.T9 >> 24);
    ulong acc3_lo = (ulong)(c.A0 + c.V0);
    c.A0 = (uint)acc3_lo;
    c.S0 = (uint)(((c.A0 < c.V0) ? 1 : 0));
    c.A1 = (uint)(c.A1 + c.V1);
    c.A1 = (uint)(c.A1 + c.S0);
    c.T3 = c.HI;
    c.T2 = c.LO;
    c.V0 = c.T2 >> 24;
    c.S0 = c.T3 << 8;
    c.V0 = c.V0 | c.S0;
    c.V1 = (uint)((int)c.T3 >> 24);
    ulong acc4_lo = (ulong)(c.A0 + c.V0);
    c.A0 = (uint)acc4_lo;
    c.T2 = (uint)(((c.A0 < c.V0) ? 1 : 0));
    c.A1 = (uint)(c.A1 + c.V1);
    c.A1 = (uint)(c.A1 + c.T2);
    ulong prod11 = (ulong)c.A2 * (ulong)c.A0;
    c.LO = (uint)prod11;
    c.HI = (uint)(prod11 >> 32);
    c.V1 = c.HI;
    c.V0 = c.LO;
    long prod12 = (long)(int)c.A2 * (long)(int)c.A1;
    c.LO = (uint)prod12;
    c.HI = (uint)(prod12 >> 32);
    c.T2 = c.LO;
    long prod13 = (long)(int)c.A0 * (long)(int)c.A3;
    c.LO = (uint)prod13;
    c.HI = (uint)(prod13 >> 32);
    ulong upper2 = (ulong)(c.V1 + c.T2);
    c.V1 = (uint)upper2;
    uint mtc2_128_lo2 = c.LO;
    c.A0 = (uint)mtc2_128_lo2;
    uint upper2b = (uint)((uint)upper2 + (uint)mtc2_128_lo2);
    c.V1 = (uint)upper2b;
    c.A0 = m.ReadU32(c.T0 + 8);
    c.V0 = (uint)(c.V0 >> 24);
    c.A1 = (uint)(c.V1 << 8);
    c.V0 = (uint)(c.V0 | c.A1);
    c.V1 = (uint)((int)c.V1 >> 24);
    c.A0 = (uint)(c.A0 + c.V0);
    m.WriteU32(c.S2 + 4, c.A0);
    // Third output: the coefficients at T0+44, +48 and +52 multiply t³, t² and t. The result is
    // scaled by T0+16 and added to the base at T0+12.
    c.V0 = m.ReadU32(c.T0 + 44);
    long prod14 = (long)(int)c.V0 * (long)(int)c.T6;
    c.LO = (uint)prod14;
    c.HI = (uint)(prod14 >> 32);
    c.A1 = c.HI;
    c.A0 = c.LO;
    c.V0 = m.ReadU32(c.T0 + 48);
    long prod15 = (long)(int)c.V0 * (long)(int)c.T4;
    c.LO = (uint)prod15;
    c.HI = (uint)(prod15 >> 32);
    c.T9 = c.HI;
    c.T8 = c.LO;
    m.WriteU32(c.SP + 16, c.T8);
    m.WriteU32(c.SP + 20, c.T9);
    c.V0 = m.ReadU32(c.T0 + 52);
    long prod16 = (long)(int)c.V0 * (long)(int)c.T1;
    c.LO = (uint)prod16;
    c.HI = (uint)(prod16 >> 32);
    c.A2 = m.ReadU32(c.T0 + 16);
    c.A3 = 0;
    c.A0 = c.A0 >> 24;
    c.V0 = c.A1 << 8;
    c.A0 = c.A0 | c.V0;
    c.A1 = (uint)((int)c.A1 >> 24);
    c.V0 = c.T8 >> 24;
    // T1 (t) is reused as the carry scratch here, because t's last use was in the product just
    // above.
    c.T1 = c.T9 << 8;
    c.V0 = c.V0 | c.T1;
    c.V1 = (uint)((int)c.T9 >> 24);
    ulong acc6_lo = (ulong)(c.A0 + c.V0);
    c.A0 = (uint)acc6_lo;
    c.T1 = (uint)(((c.A0 < c.V0) ? 1 : 0));
    c.A1 = (uint)(c.A1 + c.V1);
    c.A1 = (uint)(c.A1 + c.T1);
    c.T3 = c.HI;
    c.T2 = c.LO;
    c.V0 = c.T2 >> 24;
    c.T1 = c.T3 << 8;
    c.V0 = c.V0 | c.T1;
    c.V1 = (uint)((int)c.T3 >> 24);
    ulong acc7_lo = (ulong)(c.A0 + c.V0);
    c.A0 = (uint)acc7_lo;
    c.T1 = (uint)(((c.A0 < c.V0) ? 1 : 0));
    c.A1 = (uint)(c.A1 + c.V1);
    c.A1 = (uint)(c.A1 + c.T1);
    ulong prod17 = (ulong)c.A2 * (ulong)c.A0;
    c.LO = (uint)prod17;
    c.HI = (uint)(prod17 >> 32);
    c.V1 = c.HI;
    c.V0 = c.LO;
    long prod18 = (long)(int)c.A2 * (long)(int)c.A1;
    c.LO = (uint)prod18;
    c.HI = (uint)(prod18 >> 32);
    c.T1 = c.LO;
    long prod19 = (long)(int)c.A0 * (long)(int)c.A3;
    c.LO = (uint)prod19;
    c.HI = (uint)(prod19 >> 32);
    ulong upper3 = (ulong)(c.V1 + c.T1);
    c.V1 = (uint)upper3;
    uint mtc2_128_lo3 = c.LO;
    c.A0 = (uint)mtc2_128_lo3;
    uint upper3b = (uint)((uint)upper3 + (uint)mtc2_128_lo3);
    c.V1 = (uint)upper3b;
    c.A0 = m.ReadU32(c.T0 + 12);
    c.V0 = (uint)(c.V0 >> 24);
    c.A1 = (uint)(c.V1 << 8);
    c.V0 = (uint)(c.V0 | c.A1);
    c.V1 = (uint)((int)c.V1 >> 24);
    c.A0 = (uint)(c.A0 + c.V0);
    m.WriteU32(c.S2 + 8, c.A0);
    // Restores RA and S0–S4 from SP+24..44 and then releases the 48-byte frame. S0 therefore no
    // longer holds the record index after return.
    c.RA = m.ReadU32(c.SP + 44);
    c.S4 = m.ReadU32(c.SP + 40);
    c.S3 = m.ReadU32(c.SP + 36);
    c.S2 = m.ReadU32(c.SP + 32);
    c.S1 = m.ReadU32(c.SP + 28);
    c.S0 = m.ReadU32(c.SP + 24);
    c.SP = c.SP + 48;
    return;
}

        /// <summary>
        /// Entry point for the evaluation alone. V1 must hold the remainder, T0 the record's
        /// offset-4 word, S0 the record index, S1 the table base and S2 the output address. As with
        /// the other method, the frame at SP must hold the saved registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011B34(CpuContext c, IMemory m) {
    // The zero-T0 guard and the call set up here match the search path, so both entries produce
    // the same t for the same V1 and T0.
    if (c.T0 == 0) {
        c.A0 = c.V1;
        c.T1 = 0;
    } else {
        c.A0 = c.V1;
        c.A1 = (uint)((int)c.V1 >> 31);
        c.A2 = c.T0;
        c.A3 = (uint)((int)c.T0 >> 31);
        c.A1 = (uint)(c.A1 << 12);
        c.V0 = (uint)(c.A0 >> 20);
        c.A1 = (uint)(c.A1 | c.V0);
        c.A0 = (uint)(c.A0 << 12);
        // The return point 0x80011B5C is the same one the search path uses, so the dispatched
        // routine returns identically from either entry.
        c.RA = 0x80011B5C;
        Dispatcher.Call(c, m, 0x80086084);
        c.T1 = c.V0;
    }
    // Same clamp: non-negative values from 0x1000 up become 0x1000000, values below 0x1000 are
    // shifted by 12, and negatives become 0.
    if (unchecked((int)c.T1) >= 0) {
        c.V0 = (uint)(((int)c.T1 < 0x1000) ? 1 : 0);
        if (c.V0 != 0) {
            c.T1 = (uint)(c.T1 << 12);
        } else {
            c.T1 = (uint)(c.T1 << 12);
            c.T1 = (uint)0x1000;
            c.T1 = (uint)(c.T1 << 12);
        }
    } else {
        c.V0 = (uint)(((int)c.T1 < 0x1000) ? 1 : 0);
        c.T1 = (uint)0;
        c.T1 = (uint)(c.T1 << 12);
    }
    long prod_t1_sq = (long)(int)c.T1 * (long)(int)c.T1;
    c.LO = (uint)prod_t1_sq;
    c.HI = (uint)(prod_t1_sq >> 32);
    c.T9 = c.HI;
    c.T8 = c.LO;
    m.WriteU32(c.SP + 16, c.T8);
    m.WriteU32(c.SP + 20, c.T9);
    c.T4 = c.T8 >> 24;
    c.V0 = c.T9 << 8;
    c.T4 = c.T4 | c.V0;
    c.T5 = (uint)((int)c.T9 >> 24);
    long prod1 = (long)(int)c.T4 * (long)(int)c.T1;
    c.LO = (uint)prod1;
    c.HI = (uint)(prod1 >> 32);
    // Record address S1 + 56·S0 + 4. Here S0 comes straight from the caller, so it must already be
    // a valid index.
    c.T0 = (uint)(c.S0 << 3);
    c.T0 = (uint)(c.T0 - c.S0);
    c.T0 = (uint)(c.T0 << 3);
    c.T0 = c.T0 + 4;
    c.T0 = (uint)(c.S1 + c.T0);
    c.T9 = c.HI;
    c.T8 = c.LO;
    m.WriteU32(c.SP + 16, c.T8);
    m.WriteU32(c.SP + 20, c.T9);
    c.T6 = c.T8 >> 24;
    c.V0 = c.T9 << 8;
    c.T6 = c.T6 | c.V0;
    c.T7 = (uint)((int)c.T9 >> 24);
    c.V0 = m.ReadU32(c.T0 + 20);
    long prod2 = (long)(int)c.V0 * (long)(int)c.T6;
    c.LO = (uint)prod2;
    c.HI = (uint)(prod2 >> 32);
    c.A1 = c.HI;
    c.A0 = c.LO;
    c.V0 = m.ReadU32(c.T0 + 24);
    long prod3 = (long)(int)c.V0 * (long)(int)c.T4;
    c.LO = (uint)prod3;
    c.HI = (uint)(prod3 >> 32);
    c.T9 = c.HI;
    c.T8 = c.LO;
    m.WriteU32(c.SP + 16, c.T8);
    m.WriteU32(c.SP + 20, c.T9);
    c.V0 = m.ReadU32(c.T0 + 28);
    long prod4 = (long)(int)c.V0 * (long)(int)c.T1;
    c.LO = (uint)prod4;
    c.HI = (uint)(prod4 >> 32);
    c.A2 = m.ReadU32(c.T0 + 16);
    c.A3 = 0;
    c.A0 = c.A0 >> 24;
    c.V0 = c.A1 << 8;
    c.A0 = c.A0 | c.V0;
    c.A1 = (uint)((int)c.A1 >> 24);
    c.V0 = c.T8 >> 24;
    c.S0 = c.T9 << 8;
    c.V0 = c.V0 | c.S0;
    c.V1 = (uint)((int)c.T9 >> 24);
    ulong acc0_lo = (ulong)(c.A0 + c.V0);
    c.A0 = (uint)acc0_lo;
    c.S0 = (uint)(((c.A0 < c.V0) ? 1 : 0));
    c.A1 = (uint)(c.A1 + c.V1);
    c.A1 = (uint)(c.A1 + c.S0);
    c.T3 = c.HI;
    c.T2 = c.LO;
    c.V0 = c.T2 >> 24;
    c.S0 = c.T3 << 8;
    c.V0 = c.V0 | c.S0;
    c.V1 = (uint)((int)c.T3 >> 24);
    ulong acc1_lo = (ulong)(c.A0 + c.V0);
    c.A0 = (uint)acc1_lo;
    c.T2 = (uint)(((c.A0 < c.V0) ? 1 : 0));
    c.A1 = (uint)(c.A1 + c.V1);
    c.A1 = (uint)(c.A1 + c.T2);
    ulong prod5 = (ulong)c.A2 * (ulong)c.A0;
    c.LO = (uint)prod5;
    c.HI = (uint)(prod5 >> 32);
    c.V1 = c.HI;
    c.V0 = c.LO;
    long prod6 = (long)(int)c.A2 * (long)(int)c.A1;
    c.LO = (uint)prod6;
    c.HI = (uint)(prod6 >> 32);
    c.T2 = c.LO;
    long prod7 = (long)(int)c.A0 * (long)(int)c.A3;
    c.LO = (uint)prod7;
    c.HI = (uint)(prod7 >> 32);
    ulong upper1 = (ulong)(c.V1 + c.T2);
    c.V1 = (uint)upper1;
    uint mtc2_128_lo = c.LO;
    c.A0 = (uint)mtc2_128_lo;
    uint upper1b = (uint)((uint)upper1 + (uint)mtc2_128_lo);
    c.V1 = (uint)upper1b;
    c.A0 = m.ReadU32(c.T0 + 4);
    c.V0 = (uint)(c.V0 >> 24);
    c.A1 = (uint)(c.V1 << 8);
    c.V0 = (uint)(c.V0 | c.A1);
    c.V1 = (uint)((int)c.V1 >> 24);
    c.A0 = (uint)(c.A0 + c.V0);
    // The three results land at S2, S2+4 and S2+8, each as base plus bits 24..55 of multiplier
    // times the polynomial sum.
    m.WriteU32(c.S2, c.A0);
    c.V0 = m.ReadU32(c.T0 + 32);
    long prod8 = (long)(int)c.V0 * (long)(int)c.T6;
    c.LO = (uint)prod8;
    c.HI = (uint)(prod8 >> 32);
    c.A1 = c.HI;
    c.A0 = c.LO;
    c.V0 = m.ReadU32(c.T0 + 36);
    long prod9 = (long)(int)c.V0 * (long)(int)c.T4;
    c.LO = (uint)prod9;
    c.HI = (uint)(prod9 >> 32);
    c.T9 = c.HI;
    c.T8 = c.LO;
    m.WriteU32(c.SP + 16, c.T8);
    m.WriteU32(c.SP + 20, c.T9);
    c.V0 = m.ReadU32(c.T0 + 40);
    long prod10 = (long)(int)c.V0 * (long)(int)c.T1;
    c.LO = (uint)prod10;
    c.HI = (uint)(prod10 >> 32);
    c.A2 = m.ReadU32(c.T0 + 16);
    c.A3 = 0;
    c.A0 = c.A0 >> 24;
    c.V0 = c.A1 << 8;
    c.A0 = c.A0 | c.V0;
    c.A1 = (uint)((int)c.A1 >> 24);
    c.V0 = c.T8 >> 24;
    c.S0 = c.T9 << 8;
    c.V0 = c.V0 | c.S0;
    c.V1 = (uint)((int)c.T9 >> 24);
    ulong acc3_lo = (ulong)(c.A0 + c.V0);
    c.A0 = (uint)acc3_lo;
    c.S0 = (uint)(((c.A0 < c.V0) ? 1 : 0));
    c.A1 = (uint)(c.A1 + c.V1);
    c.A1 = (uint)(c.A1 + c.S0);
    c.T3 = c.HI;
    c.T2 = c.LO;
    c.V0 = c.T2 >> 24;
    c.S0 = c.T3 << 8;
    c.V0 = c.V0 | c.S0;
    c.V1 = (uint)((int)c.T3 >> 24);
    ulong acc4_lo = (ulong)(c.A0 + c.V0);
    c.A0 = (uint)acc4_lo;
    c.T2 = (uint)(((c.A0 < c.V0) ? 1 : 0));
    c.A1 = (uint)(c.A1 + c.V1);
    c.A1 = (uint)(c.A1 + c.T2);
    ulong prod11 = (ulong)c.A2 * (ulong)c.A0;
    c.LO = (uint)prod11;
    c.HI = (uint)(prod11 >> 32);
    c.V1 = c.HI;
    c.V0 = c.LO;
    long prod12 = (long)(int)c.A2 * (long)(int)c.A1;
    c.LO = (uint)prod12;
    c.HI = (uint)(prod12 >> 32);
    c.T2 = c.LO;
    long prod13 = (long)(int)c.A0 * (long)(int)c.A3;
    c.LO = (uint)prod13;
    c.HI = (uint)(prod13 >> 32);
    ulong upper2 = (ulong)(c.V1 + c.T2);
    c.V1 = (uint)upper2;
    uint mtc2_128_lo2 = c.LO;
    c.A0 = (uint)mtc2_128_lo2;
    uint upper2b = (uint)((uint)upper2 + (uint)mtc2_128_lo2);
    c.V1 = (uint)upper2b;
    c.A0 = m.ReadU32(c.T0 + 8);
    c.V0 = (uint)(c.V0 >> 24);
    c.A1 = (uint)(c.V1 << 8);
    c.V0 = (uint)(c.V0 | c.A1);
    c.V1 = (uint)((int)c.V1 >> 24);
    c.A0 = (uint)(c.A0 + c.V0);
    m.WriteU32(c.S2 + 4, c.A0);
    c.V0 = m.ReadU32(c.T0 + 44);
    long prod14 = (long)(int)c.V0 * (long)(int)c.T6;
    c.LO = (uint)prod14;
    c.HI = (uint)(prod14 >> 32);
    c.A1 = c.HI;
    c.A0 = c.LO;
    c.V0 = m.ReadU32(c.T0 + 48);
    long prod15 = (long)(int)c.V0 * (long)(int)c.T4;
    c.LO = (uint)prod15;
    c.HI = (uint)(prod15 >> 32);
    c.T9 = c.HI;
    c.T8 = c.LO;
    m.WriteU32(c.SP + 16, c.T8);
    m.WriteU32(c.SP + 20, c.T9);
    c.V0 = m.ReadU32(c.T0 + 52);
    long prod16 = (long)(int)c.V0 * (long)(int)c.T1;
    c.LO = (uint)prod16;
    c.HI = (uint)(prod16 >> 32);
    c.A2 = m.ReadU32(c.T0 + 16);
    c.A3 = 0;
    c.A0 = c.A0 >> 24;
    c.V0 = c.A1 << 8;
    c.A0 = c.A0 | c.V0;
    c.A1 = (uint)((int)c.A1 >> 24);
    c.V0 = c.T8 >> 24;
    c.T1 = c.T9 << 8;
    c.V0 = c.V0 | c.T1;
    c.V1 = (uint)((int)c.T9 >> 24);
    ulong acc6_lo = (ulong)(c.A0 + c.V0);
    c.A0 = (uint)acc6_lo;
    c.T1 = (uint)(((c.A0 < c.V0) ? 1 : 0));
    c.A1 = (uint)(c.A1 + c.V1);
    c.A1 = (uint)(c.A1 + c.T1);
    c.T3 = c.HI;
    c.T2 = c.LO;
    c.V0 = c.T2 >> 24;
    c.T1 = c.T3 << 8;
    c.V0 = c.V0 | c.T1;
    c.V1 = (uint)((int)c.T3 >> 24);
    ulong acc7_lo = (ulong)(c.A0 + c.V0);
    c.A0 = (uint)acc7_lo;
    c.T1 = (uint)(((c.A0 < c.V0) ? 1 : 0));
    c.A1 = (uint)(c.A1 + c.V1);
    c.A1 = (uint)(c.A1 + c.T1);
    ulong prod17 = (ulong)c.A2 * (ulong)c.A0;
    c.LO = (uint)prod17;
    c.HI = (uint)(prod17 >> 32);
    c.V1 = c.HI;
    c.V0 = c.LO;
    long prod18 = (long)(int)c.A2 * (long)(int)c.A1;
    c.LO = (uint)prod18;
    c.HI = (uint)(prod18 >> 32);
    c.T1 = c.LO;
    long prod19 = (long)(int)c.A0 * (long)(int)c.A3;
    c.LO = (uint)prod19;
    c.HI = (uint)(prod19 >> 32);
    ulong upper3 = (ulong)(c.V1 + c.T1);
    c.V1 = (uint)upper3;
    uint mtc2_128_lo3 = c.LO;
    c.A0 = (uint)mtc2_128_lo3;
    uint upper3b = (uint)((uint)upper3 + (uint)mtc2_128_lo3);
    c.V1 = (uint)upper3b;
    c.A0 = m.ReadU32(c.T0 + 12);
    c.V0 = (uint)(c.V0 >> 24);
    c.A1 = (uint)(c.V1 << 8);
    c.V0 = (uint)(c.V0 | c.A1);
    c.V1 = (uint)((int)c.V1 >> 24);
    c.A0 = (uint)(c.A0 + c.V0);
    m.WriteU32(c.S2 + 8, c.A0);
    // Restores saved registers from the 48-byte frame and pops it. The caller's S0–S4 and RA
    // replace the working values.
    c.RA = m.ReadU32(c.SP + 44);
    c.S4 = m.ReadU32(c.SP + 40);
    c.S3 = m.ReadU32(c.SP + 36);
    c.S2 = m.ReadU32(c.SP + 32);
    c.S1 = m.ReadU32(c.SP + 28);
    c.S0 = m.ReadU32(c.SP + 24);
    c.SP = c.SP + 48;
    return;
}
    }
}
