/*
 * Builds a three-word result at S2 from a table of 16-byte records at S1. One path copies record
 * 0's words at +8..+0x10. The other scales the position in T0 by a global word and walks the table
 * to find a record. It then hands that record's and the next record's word triples, with a weight
 * clamped to 0..0x1000, to the routine at 0x80011088. func_80011944 runs the whole path. Each
 * other method resumes the same body at a later address, so it needs the registers that earlier
 * steps would have set.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

public static partial class GranTurismo2 {

    // func_80011944 from GT2.exe
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011944(CpuContext c, IMemory m) {

        // When T0 is zero the copy path runs whatever A1 holds. Otherwise a signed A1 below 2 also
        // copies, since the walk needs a pair of records.
        if (c.T0 == 0) {
            c.V0 = (int)c.A1 < 2 ? 1u : 0u;
        } else {
            c.V0 = (int)c.A1 < 2 ? 1u : 0u;
            if (c.V0 == 0u) {
                // V0 takes the upper part of the global's address; the read at lab_80011D24_L0
                // subtracts 0x7294 from it.
                c.V0 = 0x800B0000u;
                goto lab_80011D24_L0;
            } else {
                c.V0 = 0x800B0000u;
            }
        }
        // Copy path: record 0's three words at S1+8, +0xC and +0x10 go straight to S2, with no
        // weighting and no call.
        c.T1 = m.ReadU32(c.S1 + 0x8u);
        c.T2 = m.ReadU32(c.S1 + 0xCu);
        c.T3 = m.ReadU32(c.S1 + 0x10u);
        m.WriteU32(c.S2 + 0, c.T1);
        m.WriteU32(c.S2 + 4, c.T2);
        m.WriteU32(c.S2 + 8, c.T3);
        goto lab_80011D24_L5;

    lab_80011D24_L0:

        c.V0 = m.ReadU32(c.V0 - 0x7294u);
        {
            // Signed 32x32 to 64-bit product of T0 and the global word, split into HI and LO the
            // way the MIPS multiply leaves it.
            long __mul = (long)((int)c.T0) * (long)((int)c.V0);
            c.LO = (uint)__mul; c.HI = (uint)(__mul >> 32);
        }
        {
            // S0 is the index of the record the position falls in. A1 becomes count minus one, the
            // last index the walk may move to.
            c.S0 = 0u;
            c.A1 = c.A1 - 1u;
            c.T3 = c.HI;
            c.T2 = c.LO;
            // V0 is the low 32 bits of the 64-bit product shifted right 12. For example, T0 =
            // 0x2000 and a global of 0x1800 give 0x3000000, so V0 = 0x3000.
            c.V0 = c.T2 >> 12;
            c.A0 = c.T3 << 20;
            c.V0 = c.V0 | c.A0;
            c.V1 = (uint)((int)c.T3 >> 12);
            // With no later record the walk is skipped, and T0 still holds its incoming value when
            // the call setup reads it.
            if ((int)c.A1 <= 0) { c.V1 = c.V0; goto lab_80011F08_L1; }
        }
        c.V1 = c.V0;
        // Each pass compares the remaining V1 with the word at +4 of record S0+1. If V1 is smaller
        // the walk stops with S0 unchanged; otherwise that word is subtracted and S0 advances.
        // Trace with V1 = 0x3000, words 0x1000 then 0x4000 and A1 = 3: record 1 is passed (V1 =
        // 0x2000, S0 = 1), record 2 is not, so S0 stays 1 and T0 = 0x4000.
        while (true) {
            c.A0 = c.S0 + 1;
            {
                c.V0 = c.A0 << 4;
                c.V0 = c.S1 + c.V0;
            }
            c.T0 = m.ReadU32(c.V0 + 0x4u);
            c.V0 = (int)c.V1 < (int)c.T0 ? 1u : 0u;
            if (c.V0 != 0u) {
                c.V0 = (int)c.A0 < (int)c.A1 ? 1u : 0u;
                goto lab_80011F08_L1;
            } else {
                c.V0 = (int)c.A0 < (int)c.A1 ? 1u : 0u;
                c.S0 = c.A0;
                // Reaching index A1 ends the walk on the last record. The subtraction after the
                // loop still applies, so V1 may stay at or above T0, and the clamp below absorbs
                // that.
                if (c.V0 == 0u) { break; }
            }
            c.V1 = c.V1 - c.T0;
            // Irq.Poll runs once per record passed, so a long walk still lets pending interrupts
            // be handled.
            Irq.Poll(c, m);
        }
        c.V1 = c.V1 - c.T0;

    lab_80011F08_L1:

        if (c.T0 == 0) { c.A0 = c.V1; goto lab_80011E18_L2; }
        {
            c.A0 = c.V1;
            // A1:A0 becomes V1 sign-extended to 64 bits and shifted left 12, and A3:A2 is T0
            // sign-extended. With V1 = 0x2000 this gives A0 = 0x2000000 and A1 = 0.
            c.A1 = (uint)((int)c.V1 >> 31);
            c.A2 = c.T0;
            c.A3 = (uint)((int)c.T0 >> 31);
            c.A1 = c.A1 << 12;
            c.V0 = c.A0 >> 20;
            c.A1 = c.A1 | c.V0;
            c.A0 = c.A0 << 12;
            // jal to 80086084
            c.RA = 0x800119F8u;
            // RA is set first to the return address the called routine expects. Its V0 result
            // becomes the weight in A3.
            Dispatcher.Call(c, m, 0x80086084u);
            c.A3 = c.V0;
            goto lab_80011E2C_L4;
        }

    lab_80011E18_L2:

        c.A3 = 0u;

    lab_80011E2C_L4:

        if ((int)c.A3 >= 0) {
            // Clamp the weight to 0..0x1000: a negative value becomes 0, and 0x1000 or more
            // becomes 0x1000. The routine at 0x80011088 therefore never gets a weight outside that
            // range.
            c.V0 = (int)c.A3 < 0x1000 ? 1u : 0u;
        } else {
            c.V0 = (int)c.A3 < 0x1000 ? 1u : 0u;
            c.A3 = 0u;
            goto lab_80011E44_L3;
        }
        if (c.V0 != 0u) {
            // A0 receives the destination S2 on every branch before the call.
            c.A0 = c.S2;
            goto lab_80011E4C_L4;
        }
        c.A0 = c.S2;
        c.A3 = 0x1000u;

    lab_80011E44_L3:

        c.A0 = c.S2;

    lab_80011E4C_L4:

        {
            // A1 points at record S0's triple (S1 + S0*16 + 8) and A2 at record S0+1's triple (S1
            // + S0*16 + 0x18). With S0 = 1 these are S1+0x18 and S1+0x28.
            c.A2 = c.S0 << 4;
            c.A1 = c.A2 + 0x4u;
            c.A1 = c.S1 + c.A1;
            c.A1 = c.A1 + 0x4u;
            c.A2 = c.A2 + c.S1;
            c.A2 = c.A2 + 0x18u;
        }
        // jal to 80011088
        c.RA = 0x80011A40u;
        // The callee gets the destination, both triples and the clamped weight; on return control
        // falls into the shared epilogue.
        Dispatcher.Call(c, m, 0x80011088u);

    lab_80011D24_L5:

        c.RA = m.ReadU32(c.SP + 0x1Cu);
        // S0-S2 and RA come back from SP+0x10..0x1C, and the 0x20-byte frame is released. The
        // caller must already have built and filled this frame.
        c.S2 = m.ReadU32(c.SP + 0x18u);
        c.S1 = m.ReadU32(c.SP + 0x14u);
        c.S0 = m.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 0x20u;
        return;
    }



    // gt2_01 from GT2.exe
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011954_gt2_01(CpuContext c, IMemory m) {
            // Copy path alone: record 0's triple from S1+8 goes to S2 and the frame is unwound,
            // with no weighting.
            c.T1 = m.ReadU32(c.S1 + 0x8u);
            c.T2 = m.ReadU32(c.S1 + 0xCu);
            c.T3 = m.ReadU32(c.S1 + 0x10u);
            m.WriteU32(c.S2 + 0, c.T1);
            m.WriteU32(c.S2 + 4, c.T2);
            m.WriteU32(c.S2 + 8, c.T3);
            // Epilogue
            c.RA = m.ReadU32(c.SP + 0x1Cu);
            c.S2 = m.ReadU32(c.SP + 0x18u);
            c.S1 = m.ReadU32(c.SP + 0x14u);
            c.S0 = m.ReadU32(c.SP + 0x10u);
            c.SP = c.SP + 0x20u;
        return;
    }



    // func_80011970 from GT2.exe
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011970(CpuContext c, IMemory m) {

        // Entry at the global read. V0 must already hold the upper address part, T0 the position
        // and A1 the record count; S1 and S2 must be set as for func_80011944.
        c.V0 = m.ReadU32(c.V0 - 0x7294u);
        {
            long __mul = (long)((int)c.T0) * (long)((int)c.V0);
            c.LO = (uint)__mul; c.HI = (uint)(__mul >> 32);
        }
        {
            c.S0 = 0u;
            c.A1 = c.A1 - 1u;
            c.T3 = c.HI;
            c.T2 = c.LO;
            c.V0 = c.T2 >> 12;
            c.A0 = c.T3 << 20;
            c.V0 = c.V0 | c.A0;
            c.V1 = (uint)((int)c.T3 >> 12);
            // A count of one or less leaves no record to walk to, so T0 keeps its incoming value.
            if ((int)c.A1 <= 0) { c.V1 = c.V0; goto lab_80011C14_L0; }
        }
        c.V1 = c.V0;
        while (true) {
            c.A0 = c.S0 + 1;
            {
                c.V0 = c.A0 << 4;
                c.V0 = c.S1 + c.V0;
            }
            c.T0 = m.ReadU32(c.V0 + 0x4u);
            c.V0 = (int)c.V1 < (int)c.T0 ? 1u : 0u;
            if (c.V0 != 0u) {
                c.V0 = (int)c.A0 < (int)c.A1 ? 1u : 0u;
                goto lab_80011C14_L0;
            } else {
                c.V0 = (int)c.A0 < (int)c.A1 ? 1u : 0u;
                c.S0 = c.A0;
                if (c.V0 == 0u) { break; }
            }
            c.V1 = c.V1 - c.T0;
            Irq.Poll(c, m);
        }
        c.V1 = c.V1 - c.T0;

    lab_80011C14_L0:

        if (c.T0 == 0) { c.A0 = c.V1; goto lab_80011B24_L1; }
        {
            c.A0 = c.V1;
            c.A1 = (uint)((int)c.V1 >> 31);
            c.A2 = c.T0;
            c.A3 = (uint)((int)c.T0 >> 31);
            c.A1 = c.A1 << 12;
            c.V0 = c.A0 >> 20;
            c.A1 = c.A1 | c.V0;
            c.A0 = c.A0 << 12;
            // jal to 80086084
            c.RA = 0x800119F8u;
            Dispatcher.Call(c, m, 0x80086084u);
            c.A3 = c.V0;
            goto lab_80011B38_L3;
        }

    lab_80011B24_L1:

        c.A3 = 0u;

    lab_80011B38_L3:

        if ((int)c.A3 >= 0) {
            c.V0 = (int)c.A3 < 0x1000 ? 1u : 0u;
        } else {
            c.V0 = (int)c.A3 < 0x1000 ? 1u : 0u;
            c.A3 = 0u;
            goto lab_80011B50_L2;
        }
        if (c.V0 != 0u) {
            c.A0 = c.S2;
            goto lab_80011B58_L3;
        }
        c.A0 = c.S2;
        c.A3 = 0x1000u;

    lab_80011B50_L2:

        c.A0 = c.S2;

    lab_80011B58_L3:

        {
            c.A2 = c.S0 << 4;
            c.A1 = c.A2 + 0x4u;
            c.A1 = c.S1 + c.A1;
            c.A1 = c.A1 + 0x4u;
            c.A2 = c.A2 + c.S1;
            c.A2 = c.A2 + 0x18u;
        }
        // jal to 80011088
        c.RA = 0x80011A40u;
        Dispatcher.Call(c, m, 0x80011088u);
        c.RA = m.ReadU32(c.SP + 0x1Cu);
        c.S2 = m.ReadU32(c.SP + 0x18u);
        c.S1 = m.ReadU32(c.SP + 0x14u);
        c.S0 = m.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 0x20u;
        return;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800119A4(CpuContext c, IMemory m) {

    // Loop-top entry. S0 is the current index, V1 the remaining position, A1 the last index and S1
    // the table; the jump back to this label stands in for the while loop.
    lab_800119A4:

        c.A0 = c.S0 + 1;
        {
            c.V0 = c.A0 << 4;
            c.V0 = c.S1 + c.V0;
        }
        c.T0 = m.ReadU32(c.V0 + 0x4u);
        c.V0 = (int)c.V1 < (int)c.T0 ? 1u : 0u;
        if (c.V0 != 0u) {
            c.V0 = (int)c.A0 < (int)c.A1 ? 1u : 0u;
            goto lab_80011C14_L1;
        } else {
            c.V0 = (int)c.A0 < (int)c.A1 ? 1u : 0u;
            c.S0 = c.A0;
            if (c.V0 == 0u) { goto lab_80011BC4_L0; }
        }
        // Subtract the passed record's word before polling and looping again, as in the full
        // routine.
        c.V1 = c.V1 - c.T0;
        Irq.Poll(c, m);
        goto lab_800119A4;

    lab_80011BC4_L0:

        c.V1 = c.V1 - c.T0;

    lab_80011C14_L1:

        if (c.T0 == 0) { c.A0 = c.V1; goto lab_80011B24_L2; }
        {
            c.A0 = c.V1;
            c.A1 = (uint)((int)c.V1 >> 31);
            c.A2 = c.T0;
            c.A3 = (uint)((int)c.T0 >> 31);
            c.A1 = c.A1 << 12;
            c.V0 = c.A0 >> 20;
            c.A1 = c.A1 | c.V0;
            c.A0 = c.A0 << 12;
            // jal to 80086084
            c.RA = 0x800119F8u;
            Dispatcher.Call(c, m, 0x80086084u);
            c.A3 = c.V0;
            goto lab_80011B38_L4;
        }

    lab_80011B24_L2:

        c.A3 = 0u;

    lab_80011B38_L4:

        if ((int)c.A3 >= 0) {
            c.V0 = (int)c.A3 < 0x1000 ? 1u : 0u;
        } else {
            c.V0 = (int)c.A3 < 0x1000 ? 1u : 0u;
            c.A3 = 0u;
            goto lab_80011B50_L3;
        }
        if (c.V0 != 0u) {
            c.A0 = c.S2;
            goto lab_80011B58_L4;
        }
        c.A0 = c.S2;
        c.A3 = 0x1000u;

    lab_80011B50_L3:

        c.A0 = c.S2;

    lab_80011B58_L4:

        {
            c.A2 = c.S0 << 4;
            c.A1 = c.A2 + 0x4u;
            c.A1 = c.S1 + c.A1;
            c.A1 = c.A1 + 0x4u;
            c.A2 = c.A2 + c.S1;
            c.A2 = c.A2 + 0x18u;
        }
        // jal to 80011088
        c.RA = 0x80011A40u;
        Dispatcher.Call(c, m, 0x80011088u);
        c.RA = m.ReadU32(c.SP + 0x1Cu);
        c.S2 = m.ReadU32(c.SP + 0x18u);
        c.S1 = m.ReadU32(c.SP + 0x14u);
        c.S0 = m.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 0x20u;
        return;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800119D0(CpuContext c, IMemory m) {

        // Entry after the walk. V1 is the remainder, T0 the word of record S0+1, and S0 must
        // already index the first record of the pair.
        if (c.T0 == 0) { c.A0 = c.V1; goto lab_80011B24; }
        {
            c.A0 = c.V1;
            c.A1 = (uint)((int)c.V1 >> 31);
            c.A2 = c.T0;
            c.A3 = (uint)((int)c.T0 >> 31);
            c.A1 = c.A1 << 12;
            c.V0 = c.A0 >> 20;
            c.A1 = c.A1 | c.V0;
            c.A0 = c.A0 << 12;
            // jal 0x80086084
            c.RA = 0x800119F8u;
            Dispatcher.Call(c, m, 0x80086084u);
            c.A3 = c.V0;
            goto lab_80011B38;
        }

    lab_80011B24:

        c.A3 = 0u;

    lab_80011B38:

        if ((int)c.A3 >= 0) {
            c.V0 = (int)c.A3 < 0x1000 ? 1u : 0u;
        } else {
            c.V0 = (int)c.A3 < 0x1000 ? 1u : 0u;
            c.A3 = 0u;
            goto lab_80011B50;
        }
        if (c.V0 != 0u) {
            c.A0 = c.S2;
            goto lab_80011B58;
        }
        c.A0 = c.S2;
        c.A3 = 0x1000u;

    lab_80011B50:

        c.A0 = c.S2;

    lab_80011B58:

        {
            c.A2 = c.S0 << 4;
            c.A1 = c.A2 + 0x4u;
            c.A1 = c.S1 + c.A1;
            c.A1 = c.A1 + 0x4u;
            c.A2 = c.A2 + c.S1;
            c.A2 = c.A2 + 0x18u;
        }
        // jal 0x80011088
        c.RA = 0x80011A40u;
        Dispatcher.Call(c, m, 0x80011088u);
        c.RA = m.ReadU32(c.SP + 0x1Cu);
        c.S2 = m.ReadU32(c.SP + 0x18u);
        c.S1 = m.ReadU32(c.SP + 0x14u);
        c.S0 = m.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 0x20u;
        return;

    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011A00(CpuContext c, IMemory m) {

        // Forces a zero weight; the clamp passes 0 unchanged, so the callee gets weight 0.
        c.A3 = 0u;

        if ((int)c.A3 >= 0) {
            c.V0 = (int)c.A3 < 0x1000 ? 1u : 0u;
        } else {
            c.V0 = (int)c.A3 < 0x1000 ? 1u : 0u;
            c.A3 = 0u;
            goto lab_80011B50;
        }
        if (c.V0 != 0u) {
            c.A0 = c.S2;
            goto lab_80011B58;
        }
        c.A0 = c.S2;
        c.A3 = 0x1000u;

    lab_80011B50:

        c.A0 = c.S2;

    lab_80011B58:

        {
            c.A2 = c.S0 << 4;
            c.A1 = c.A2 + 0x4u;
            c.A1 = c.S1 + c.A1;
            c.A1 = c.A1 + 0x4u;
            c.A2 = c.A2 + c.S1;
            c.A2 = c.A2 + 0x18u;
        }
        // jal 0x80011088
        c.RA = 0x80011A40u;
        Dispatcher.Call(c, m, 0x80011088u);
        c.RA = m.ReadU32(c.SP + 0x1Cu);
        c.S2 = m.ReadU32(c.SP + 0x18u);
        c.S1 = m.ReadU32(c.SP + 0x14u);
        c.S0 = m.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 0x20u;
        return;

    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011A04(CpuContext c, IMemory m) {

        // Entry at the clamp with an unclamped weight in A3. For example, -5 becomes 0 and 0x1800
        // becomes 0x1000.
        if ((int)c.A3 >= 0) {
            c.V0 = (int)c.A3 < 0x1000 ? 1u : 0u;
        } else {
            c.V0 = (int)c.A3 < 0x1000 ? 1u : 0u;
            c.A3 = 0u;
            goto lab_80011B50;
        }
        if (c.V0 != 0u) {
            c.A0 = c.S2;
            goto lab_80011B58;
        }
        c.A0 = c.S2;
        c.A3 = 0x1000u;

    lab_80011B50:

        c.A0 = c.S2;

    lab_80011B58:

        {
            c.A2 = c.S0 << 4;
            c.A1 = c.A2 + 0x4u;
            c.A1 = c.S1 + c.A1;
            c.A1 = c.A1 + 0x4u;
            c.A2 = c.A2 + c.S1;
            c.A2 = c.A2 + 0x18u;
        }
        // jal 0x80011088
        c.RA = 0x80011A40u;
        Dispatcher.Call(c, m, 0x80011088u);
        c.RA = m.ReadU32(c.SP + 0x1Cu);
        c.S2 = m.ReadU32(c.SP + 0x18u);
        c.S1 = m.ReadU32(c.SP + 0x14u);
        c.S0 = m.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 0x20u;
        return;

    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011A14(CpuContext c, IMemory m) {

        // Entry after the range test. V0 must be 1 when A3 is below 0x1000, and 0 forces A3 to
        // 0x1000. Only that upper bound is applied here, so A3 must already be non-negative.
        if (c.V0 != 0u) {
            c.A0 = c.S2;
        } else {
            c.A0 = c.S2;
            c.A3 = 0x1000u;
            c.A0 = c.S2;
        }
        {
            c.A2 = c.S0 << 4;
            c.A1 = c.A2 + 0x4u;
            c.A1 = c.S1 + c.A1;
            c.A1 = c.A1 + 0x4u;
            c.A2 = c.A2 + c.S1;
            c.A2 = c.A2 + 0x18u;
        }
        // jal 0x80011088
        c.RA = 0x80011A40u;
        Dispatcher.Call(c, m, 0x80011088u);
        c.RA = m.ReadU32(c.SP + 0x1Cu);
        c.S2 = m.ReadU32(c.SP + 0x18u);
        c.S1 = m.ReadU32(c.SP + 0x14u);
        c.S0 = m.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 0x20u;
        return;

    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011A20(CpuContext c, IMemory m) {

        // Entry with the weight in A3 already final; only the destination and the record pointers
        // are set before the call.
        c.A0 = c.S2;
        {
            c.A2 = c.S0 << 4;
            c.A1 = c.A2 + 0x4u;
            c.A1 = c.S1 + c.A1;
            c.A1 = c.A1 + 0x4u;
            c.A2 = c.A2 + c.S1;
            c.A2 = c.A2 + 0x18u;
        }
        // jal 0x80011088
        c.RA = 0x80011A40u;
        Dispatcher.Call(c, m, 0x80011088u);
        c.RA = m.ReadU32(c.SP + 0x1Cu);
        c.S2 = m.ReadU32(c.SP + 0x18u);
        c.S1 = m.ReadU32(c.SP + 0x14u);
        c.S0 = m.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 0x20u;
        return;

    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011A24(CpuContext c, IMemory m) {
        {
            // Entry with A0 already holding the destination; S0 and S1 still select the pair of
            // records.
            c.A2 = c.S0 << 4;
            c.A1 = c.A2 + 0x4u;
            c.A1 = c.S1 + c.A1;
            c.A1 = c.A1 + 0x4u;
            c.A2 = c.A2 + c.S1;
            c.A2 = c.A2 + 0x18u;
        }
        // jal 0x80011088
        c.RA = 0x80011A40u;
        Dispatcher.Call(c, m, 0x80011088u);
        c.RA = m.ReadU32(c.SP + 0x1Cu);
        c.S2 = m.ReadU32(c.SP + 0x18u);
        c.S1 = m.ReadU32(c.SP + 0x14u);
        c.S0 = m.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 0x20u;
        return;

    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011A40(CpuContext c, IMemory m) {

        // Epilogue
        c.RA = m.ReadU32(c.SP + 0x1Cu);
        // Epilogue alone: restores the saved registers and releases the 0x20-byte frame, for
        // callers resuming after the call to 0x80011088.
        c.S2 = m.ReadU32(c.SP + 0x18u);
        c.S1 = m.ReadU32(c.SP + 0x14u);
        c.S0 = m.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 0x20u;
        return;

    }
}
