/*
 * Ports game routines onto a register model: each method reads its arguments from CpuContext
 * registers, works through IMemory, and returns results in V0 or by writing into memory its
 * arguments point to. Calls go through Dispatcher.Call with RA set to the return address first.
 * Non-leaf methods save the callee-saved registers in a stack frame and restore them before
 * returning. Every loop calls Irq.Poll once per iteration. gt2_main_shared_gt_race_func4001 fills
 * the two-channel fields at 0x94–0xAF of a record, and gt2_main_shared_gt_race_func4003 reads
 * those same offsets from its A0 record to add up a value based on 0x1000.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
/// <summary>
/// Takes a record in A0, a value in A1 and a halfword output array in A2 (kept in FP). It gets
/// intermediate values from two calls into frame slots, looks up a 6-byte row in a byte table, and
/// builds three base-plus-step pairs from it. It fills FP[count] down to FP[1] and then sets FP[0]
/// from FP[1] and FP[2].
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_main_switch_func00(CpuContext c, IMemory m)
{
    long product;
    // The 0x50-byte frame holds S0–S7, FP and RA from 0x28 to 0x4C, scratch results at 0x18–0x22,
    // and the raw count at 0x24. Callers depend on all of them being restored at the end.
    c.SP -= 0x50;
    m.WriteU32(c.SP + 0x2C, c.S1);
    c.S1 = c.A0;
    m.WriteU32(c.SP + 0x28, c.S0);
    c.S0 = c.A1;
    m.WriteU32(c.SP + 0x48, c.FP);
    c.FP = c.A2;
    // A1–A3 and the stack-argument slot at SP+0x10 (which holds SP+0x1C) point into this frame as
    // the first call's four output locations.
    c.A1 = c.SP + 0x18;
    c.A2 = c.SP + 0x19;
    c.A3 = c.SP + 0x1A;
    c.V0 = c.SP + 0x1C;
    m.WriteU32(c.SP + 0x4C, c.RA);
    m.WriteU32(c.SP + 0x44, c.S7);
    m.WriteU32(c.SP + 0x40, c.S6);
    m.WriteU32(c.SP + 0x3C, c.S5);
    m.WriteU32(c.SP + 0x38, c.S4);
    m.WriteU32(c.SP + 0x34, c.S3);
    m.WriteU32(c.SP + 0x30, c.S2);
    m.WriteU32(c.SP + 0x10, c.V0);
    c.RA = 0x80074B88;
    Dispatcher.Call(c, m, 0x80076070);
    c.A0 = c.S1;
    c.A2 = c.SP + 0x1E;
    c.A3 = c.SP + 0x20;
    // The byte at SP+0x19 is read only after the first call, so that call must come first.
    c.A1 = m.ReadU8(c.SP + 0x19);
    c.V0 = c.SP + 0x22;
    m.WriteU32(c.SP + 0x10, c.V0);
    c.RA = 0x80074BA4;
    Dispatcher.Call(c, m, 0x80075FAC);
    // The raw byte goes into SP+0x24 for use as the loop count. S5 becomes max(byte, 5) and
    // selects the table row; for example, 3 uses row 5 and 7 uses row 7.
    c.S5 = m.ReadU8(c.S1 + 0x2A);
    c.V0 = (int)c.S5 < 0x5 ? 1U : 0U;
    if (c.V0 == 0)
    {
        m.WriteU32(c.SP + 0x24, c.S5);
    }
    else
    {
        m.WriteU32(c.SP + 0x24, c.S5);
        c.S5 = 0x5;
    }

    c.A0 = 0x10620000;
    c.A0 = c.A0 | 0x4DD3;
    // The shifts and adds build A1 = 1138*S0 in steps: 9, 72, 71, 568, 569, 1138. For example, S0
    // = 2 gives 2276.
    c.A1 = c.S0 << 3;
    c.A1 = c.A1 + c.S0;
    // T0 = (S0 − 150) << 12. Its high product with 0x10624DD3, shifted right by 4 with the sign
    // bit subtracted, divides by 250 rounding toward zero. For example, S0 = 200 gives 204800/250
    // = 819 in S4.
    c.T0 = c.S0 - 0x96;
    c.T0 = c.T0 << 12;
    product = (long)(int)c.T0 * (int)c.A0;
    c.LO = (uint)product;
    c.HI = (uint)(product >> 32);
    c.A1 = c.A1 << 3;
    c.A1 = c.A1 - c.S0;
    c.A1 = c.A1 << 3;
    c.A1 = c.A1 + c.S0;
    c.A1 = c.A1 << 1;
    c.A2 = 0x0;
    c.S2 = c.S5 << 1;
    // The signed halfword at record+0x28 is shifted left by 12, and the same reciprocal with a
    // shift of 6 divides it by 1000 to give S1. For example, 250 gives 1024000/1000 = 1024.
    c.A3 = (uint)(short)m.ReadU16(c.S1 + 0x28);
    c.V1 = (uint)(short)m.ReadU16(c.SP + 0x1E);
    c.A3 = c.A3 << 12;
    // V0 = (V1*25736) >> 12, then A0 = 100*V0. For example, V1 = 100 gives 628 and then 62800,
    // which is multiplied by the byte at record+0x32.
    c.V0 = c.V1 << 1;
    c.T1 = c.HI;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 3;
    product = (long)(int)c.A3 * (int)c.A0;
    c.LO = (uint)product;
    c.HI = (uint)(product >> 32);
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 3;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 4;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 3;
    c.V0 = (uint)((int)c.V0 >> 12);
    c.A0 = c.V0 << 1;
    c.A0 = c.A0 + c.V0;
    c.A0 = c.A0 << 3;
    c.A0 = c.A0 + c.V0;
    c.T3 = c.HI;
    // This is the last read through the record pointer. S1 is overwritten right after, so this
    // read has to come before that.
    c.V0 = m.ReadU8(c.S1 + 0x32);
    c.A0 = c.A0 << 2;
    product = (long)(int)c.V0 * (int)c.A0;
    c.LO = (uint)product;
    c.HI = (uint)(product >> 32);
    // S2 = S5*6 + 0x800923E2 is the address of a 6-byte table row. For example, index 5 gives
    // base+30.
    c.S2 = c.S2 + c.S5;
    c.S2 = c.S2 << 1;
    c.T0 = (uint)((int)c.T0 >> 31);
    c.S4 = (uint)((int)c.T1 >> 4);
    c.S4 = c.S4 - c.T0;
    c.A3 = (uint)((int)c.A3 >> 31);
    c.V0 = 0x80090000;
    c.V0 = c.V0 + 0x23E2;
    c.S2 = c.S2 + c.V0;
    c.S1 = (uint)((int)c.T3 >> 6);
    c.A0 = c.LO;
    c.S1 = c.S1 - c.A3;
    c.RA = 0x80074C84;
    // Called with A0 = byte*100*scaled halfword, A1 = 1138*S0 and A2 = 0.
    Dispatcher.Call(c, m, 0x80075E90);
    // High(V0*0x88888889) + V0, shifted right by 5 with the sign subtracted, divides by 60 toward
    // zero. For example, 6000 gives 100.
    c.V1 = 0x88880000;
    c.V1 = c.V1 | 0x8889;
    product = (long)(int)c.V0 * (int)c.V1;
    c.LO = (uint)product;
    c.HI = (uint)(product >> 32);
    c.S0 = 0xC0000;
    c.A1 = c.S1;
    c.A2 = 0x0;
    c.V1 = c.HI;
    c.A0 = c.V1 + c.V0;
    c.A0 = (uint)((int)c.A0 >> 5);
    c.V0 = (uint)((int)c.V0 >> 31);
    c.A0 = c.A0 - c.V0;
    c.RA = 0x80074CB4;
    Dispatcher.Call(c, m, 0x80075E90);
    // 0xC8000 = 819200 is divided by each table byte; for example, 200 gives 4096 and 100 gives
    // 8192. Every divisor is a byte, so the 0x80000000/−1 branch cannot be taken. A zero byte
    // skips the division and leaves LO unchanged.
    c.S1 = m.ReadU8(c.S2 + 0x1);
    c.S0 = c.S0 | 0x8000;
    if (c.S1 != 0)
    {
        if (c.S0 == 0x80000000 && c.S1 == 0xFFFFFFFF)
        {
            c.LO = 0x80000000;
            c.HI = 0x0;
        }
        else
        {
            c.LO = (uint)((int)(c.S0) / (int)(c.S1));
            c.HI = (uint)((int)(c.S0) % (int)(c.S1));
        }
    }

    c.S1 = c.LO;
    c.A1 = m.ReadU8(c.S2);
    if (c.A1 != 0)
    {
        if (c.S0 == 0x80000000 && c.A1 == 0xFFFFFFFF)
        {
            c.LO = 0x80000000;
            c.HI = 0x0;
        }
        else
        {
            c.LO = (uint)((int)(c.S0) / (int)(c.A1));
            c.HI = (uint)((int)(c.S0) % (int)(c.A1));
        }
    }

    c.A1 = c.LO;
    // The divisions never touch V0, so S6 still holds the second 0x80075E90 result here.
    c.S6 = c.V0;
    c.A0 = c.S4;
    // Each byte pair gives A1 = 819200/even − 819200/odd, passed to 0x80075A5C with the same A0 =
    // S4. For example, bytes 100 and 200 give A1 = 4096.
    c.A1 = c.A1 - c.S1;
    c.RA = 0x80074CE4;
    Dispatcher.Call(c, m, 0x80075A5C);
    c.S3 = m.ReadU8(c.S2 + 0x3);
    if (c.S3 != 0)
    {
        if (c.S0 == 0x80000000 && c.S3 == 0xFFFFFFFF)
        {
            c.LO = 0x80000000;
            c.HI = 0x0;
        }
        else
        {
            c.LO = (uint)((int)(c.S0) / (int)(c.S3));
            c.HI = (uint)((int)(c.S0) % (int)(c.S3));
        }
    }

    c.S3 = c.LO;
    c.A1 = m.ReadU8(c.S2 + 0x2);
    if (c.A1 != 0)
    {
        if (c.S0 == 0x80000000 && c.A1 == 0xFFFFFFFF)
        {
            c.LO = 0x80000000;
            c.HI = 0x0;
        }
        else
        {
            c.LO = (uint)((int)(c.S0) / (int)(c.A1));
            c.HI = (uint)((int)(c.S0) % (int)(c.A1));
        }
    }

    c.A1 = c.LO;
    // S7 = 819200/byte1 + the first 0x80075A5C result.
    c.S7 = c.S1 + c.V0;
    c.A0 = c.S4;
    c.A1 = c.A1 - c.S3;
    c.RA = 0x80074D14;
    Dispatcher.Call(c, m, 0x80075A5C);
    c.S1 = m.ReadU8(c.S2 + 0x5);
    if (c.S1 != 0)
    {
        if (c.S0 == 0x80000000 && c.S1 == 0xFFFFFFFF)
        {
            c.LO = 0x80000000;
            c.HI = 0x0;
        }
        else
        {
            c.LO = (uint)((int)(c.S0) / (int)(c.S1));
            c.HI = (uint)((int)(c.S0) % (int)(c.S1));
        }
    }

    c.S1 = c.LO;
    c.V1 = m.ReadU8(c.S2 + 0x4);
    if (c.V1 != 0)
    {
        if (c.S0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
        {
            c.LO = 0x80000000;
            c.HI = 0x0;
        }
        else
        {
            c.LO = (uint)((int)(c.S0) / (int)(c.V1));
            c.HI = (uint)((int)(c.S0) % (int)(c.V1));
        }
    }

    c.S0 = c.LO;
    c.A0 = c.S4;
    // S3 = 819200/byte3 + the second result. S5 is reloaded with the raw, unclamped count before
    // the third call.
    c.S3 = c.S3 + c.V0;
    c.S5 = m.ReadU32(c.SP + 0x24);
    c.A1 = c.S0 - c.S1;
    c.RA = 0x80074D48;
    Dispatcher.Call(c, m, 0x80075A5C);
    if ((int)(c.S5) <= 0x0)
    {
        // With a count of zero or less, S1 = 819200/byte5 + the third result and no output entries
        // are written.
        c.S1 = c.S1 + c.V0;
    }
    else
    {
        c.S1 = c.S1 + c.V0;
        // S0 starts at FP + 2*count, so the loop writes halfwords from FP[count] down to FP[1].
        // For example, count 3 writes FP+6, FP+4 and FP+2.
        c.S2 = 0x1;
        c.V0 = c.S5 << ((int)c.S2 & 0x1F);
        c.S0 = c.V0 + c.FP;

        while (true)
        {
            // Only on the last pass (S5 == 1) is S6 first combined with S1 through 0x80075A5C.
            if (c.S5 != c.S2)
            {
                c.A0 = c.S6;
            }
            else
            {
                c.A0 = c.S6;
                c.A1 = c.S1;
                c.RA = 0x80074D6C;
                Dispatcher.Call(c, m, 0x80075A5C);
                c.S6 = c.V0;
                c.A0 = c.S6;
            }

            // Each pass stores 0x80075A5C(S6, 1000) and then steps S6 with S7 and S7 with S3
            // through the same routine.
            c.A1 = 0x3E8;
            c.RA = 0x80074D7C;
            Dispatcher.Call(c, m, 0x80075A5C);
            m.WriteU16(c.S0, (ushort)c.V0);
            c.A0 = c.S6;
            c.A1 = c.S7;
            c.RA = 0x80074D8C;
            Dispatcher.Call(c, m, 0x80075A5C);
            c.S6 = c.V0;
            c.A0 = c.S7;
            c.A1 = c.S3;
            c.RA = 0x80074D9C;
            Dispatcher.Call(c, m, 0x80075A5C);
            c.S7 = c.V0;
            c.S5 = c.S5 - 0x1;
            if ((int)(c.S5) <= 0x0)
            {
                break;
            }

            c.S0 = c.S0 - 0x2;
            // Gives pending interrupts a chance to run on each iteration of the loop.
            Irq.Poll(c, m);
        }

        c.S0 = c.S0 - 0x2;
    }

    // FP[0] = (3*FP[1] + FP[2])/4, rounded toward zero by adding 3 to negative sums. For example,
    // 100 and 60 give 90, and −3 and −2 give −11, then −8 >> 2 = −2.
    c.V0 = (uint)(short)m.ReadU16(c.FP + 0x2);
    c.A0 = (uint)(short)m.ReadU16(c.FP + 0x4);
    c.V1 = c.V0 << 1;
    c.V1 = c.V1 + c.V0;
    c.V0 = c.V1 + c.A0;
    if ((int)(c.V0) < 0x0)
    {
        c.V0 = c.V0 + 0x3;
    }

    c.V0 = (uint)((int)c.V0 >> 2);
    m.WriteU16(c.FP, (ushort)c.V0);
    // Restores the saved registers in the frame layout used at entry.
    c.RA = m.ReadU32(c.SP + 0x4C);
    c.FP = m.ReadU32(c.SP + 0x48);
    c.S7 = m.ReadU32(c.SP + 0x44);
    c.S6 = m.ReadU32(c.SP + 0x40);
    c.S5 = m.ReadU32(c.SP + 0x3C);
    c.S4 = m.ReadU32(c.SP + 0x38);
    c.S3 = m.ReadU32(c.SP + 0x34);
    c.S2 = m.ReadU32(c.SP + 0x30);
    c.S1 = m.ReadU32(c.SP + 0x2C);
    c.S0 = m.ReadU32(c.SP + 0x28);
    c.SP = c.SP + 0x50;
    return;
}

/// <summary>
/// Leaf routine with A0 = n, A1 = source halfwords, and A2 and A3 = output halfword arrays. It
/// writes the one-third and two-thirds points between each pair of neighbours, and scaled copies at
/// the ends.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_main_race_switch_func100(CpuContext c, IMemory m)
{
    long product;
    // A3[1] = 9*src[1]/8. Adding 7 to negative values makes the shift round toward zero; for
    // example, −9 becomes −2 >> 3 = −1.
    c.V1 = (uint)(short)m.ReadU16(c.A1 + 0x2);
    c.V0 = c.V1 << 3;
    c.V0 = c.V0 + c.V1;
    if ((int)(c.V0) < 0x0)
    {
        c.V0 = c.V0 + 0x7;
    }

    c.V0 = (uint)((int)c.V0 >> 3);
    m.WriteU16(c.A3 + 0x2, (ushort)c.V0);
    c.T1 = 0x1;
    // The loop runs only when n > 1.
    c.V0 = (int)c.T1 < (int)c.A0 ? 1U : 0U;
    if (c.V0 != 0)
    {
        // The high word of the product with 0x55555556, minus the sign bit, divides by 3 toward
        // zero.
        c.T4 = 0x55550000;
        c.T4 = c.T4 | 0x5556;
        c.T0 = c.A1 + 0x2;
        c.T3 = c.A3 + 0x2;
        c.T2 = c.A2 + 0x2;

        while (true)
        {
            // A2[i] = (2*src[i] + src[i+1])/3. For example, 30 and 60 give 40.
            c.V0 = (uint)(short)m.ReadU16(c.T0);
            c.V1 = (uint)(short)m.ReadU16(c.T0 + 0x2);
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.V1;
            product = (long)(int)c.V0 * (int)c.T4;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.T5 = c.HI;
            c.V0 = c.T5 - c.V0;
            m.WriteU16(c.T2, (ushort)c.V0);
            // A3[i+1] = (src[i] + 2*src[i+1])/3. For the same 30 and 60 this gives 50.
            c.V0 = (uint)(short)m.ReadU16(c.T0 + 0x2);
            c.V1 = (uint)(short)m.ReadU16(c.T0);
            c.V0 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            product = (long)(int)c.V1 * (int)c.T4;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T1 = c.T1 + 0x1;
            c.T0 = c.T0 + 0x2;
            c.T2 = c.T2 + 0x2;
            c.V1 = (uint)((int)c.V1 >> 31);
            // The test uses the incremented T1, so i runs from 1 to n−1, filling A2[1..n−1] and
            // A3[2..n].
            c.V0 = (int)c.T1 < (int)c.A0 ? 1U : 0U;
            c.T5 = c.HI;
            c.V1 = c.T5 - c.V1;
            m.WriteU16(c.T3 + 0x2, (ushort)c.V1);
            if (c.V0 == 0)
            {
                break;
            }

            c.T3 = c.T3 + 0x2;
            Irq.Poll(c, m);
        }

        c.T3 = c.T3 + 0x2;
    }

    // A0 becomes the byte offset 2n, giving A2[n] = 7*src[n]/8.
    c.A0 = c.A0 << 1;
    c.V0 = c.A0 + c.A1;
    c.V1 = (uint)(short)m.ReadU16(c.V0);
    c.V0 = c.V1 << 3;
    c.V0 = c.V0 - c.V1;
    if ((int)(c.V0) >= 0x0)
    {
        c.A0 = c.A0 + c.A2;
    }
    else
    {
        c.A0 = c.A0 + c.A2;
        c.V0 = c.V0 + 0x7;
    }

    c.V0 = (uint)((int)c.V0 >> 3);
    m.WriteU16(c.A0, (ushort)c.V0);
    // Sets the ends at index 0: A2[0] = 7*src[0]/8 and A3[0] = 9*src[0]/8. For example, 16 gives
    // 14 and 18.
    c.V1 = (uint)(short)m.ReadU16(c.A1);
    c.V0 = c.V1 << 3;
    c.V0 = c.V0 - c.V1;
    if ((int)(c.V0) < 0x0)
    {
        c.V0 = c.V0 + 0x7;
    }

    c.V0 = (uint)((int)c.V0 >> 3);
    m.WriteU16(c.A2, (ushort)c.V0);
    c.V1 = (uint)(short)m.ReadU16(c.A1);
    c.V0 = c.V1 << 3;
    c.V0 = c.V0 + c.V1;
    if ((int)(c.V0) < 0x0)
    {
        c.V0 = c.V0 + 0x7;
    }

    c.V0 = (uint)((int)c.V0 >> 3);
    m.WriteU16(c.A3, (ushort)c.V0);
    return;
}

/// <summary>
/// Sums two channels of the A0 record for the inputs A1 and A2 and returns 0x1000 + sum in V0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_main_shared_gt_race_func4003(CpuContext c, IMemory m)
{
    long product;
    c.SP -= 0x8;
    c.T5 = 0x0;
    c.T3 = c.T5;
    c.T7 = 0x1;
    c.T6 = 0x2;
    c.T1 = c.A0;
    c.T4 = c.SP;
    c.T2 = c.T1;
    // The inputs are stored as halfwords in the frame so that T4 can step through them alongside
    // the record fields.
    m.WriteU16(c.SP + 0x0, (ushort)c.A1);
    m.WriteU16(c.SP + 0x2, (ushort)c.A2);

    // There are two passes. T2 steps the halfwords at 0x94/0x96 and 0x98/0x9A, T1 steps the words
    // at 0xA4/0xA8, and T3 indexes the mode bytes at 0xAE/0xAF.
    while (true)
    {
        c.V0 = (int)c.T3 < 0x2 ? 1U : 0U;
        if (c.V0 == 0)
        {
            // On exit, V0 = 0x1000 + T5, the total of both channels.
            c.V0 = c.T5 + 0x1000;
            break;
        }

        c.V0 = c.T5 + 0x1000;
        c.T0 = (uint)(short)m.ReadU16(c.T2 + 0x98);
        // A channel whose 0x98 halfword is zero adds nothing.
        if (c.T0 != 0)
        {
            c.A3 = (uint)(short)m.ReadU16(c.T4 + 0x0);
            c.A2 = (uint)(short)m.ReadU16(c.T2 + 0x94);
            c.V0 = (int)c.A3 < (int)c.A2 ? 1U : 0U;
            // For an input at or above the threshold A2, the channel adds a falloff only below
            // 3*A2 and adds 0 from 3*A2 upward.
            if (c.V0 == 0)
            {
                c.V1 = 0x0;
                c.V0 = c.A2 << 1;
                c.V0 = c.V0 + c.A2;
                c.V0 = (int)c.A3 < (int)c.V0 ? 1U : 0U;
                if (c.V0 != 0)
                {
                    // The word is divided by 4 toward zero, with 3 added first when it is
                    // negative.
                    c.V1 = m.ReadU32(c.T1 + 0xA4);
                    if ((int)(c.V1) >= 0x0)
                    {
                        c.V0 = c.A3 - c.A2;
                    }
                    else
                    {
                        c.V0 = c.A3 - c.A2;
                        c.V1 = c.V1 + 0x3;
                    }

                    // Adds T0 − ((w/4)*((d*d) >> 12)) >> 12. For example, T0 = 4096, w = 4096 and
                    // d = 2048 give 4096 − 256 = 3840.
                    product = (long)(int)c.V0 * (int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T8 = c.LO;
                    c.V1 = (uint)((int)c.V1 >> 2);
                    c.V0 = (uint)((int)c.T8 >> 12);
                    product = (long)(int)c.V1 * (int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T8 = c.LO;
                    c.V0 = (uint)((int)c.T8 >> 12);
                    c.V1 = c.T0 - c.V0;
                }

                c.T5 = c.T5 + c.V1;
            }
            else
            {
                // Below the threshold, the channel's mode byte chooses the formula.
                c.V1 = 0x0;
                c.V0 = c.A0 + c.T3;
                c.A1 = m.ReadU8(c.V0 + 0xAE);
                c.V0 = (int)c.A1 < 0x2 ? 1U : 0U;
                // Mode 1 adds (w*((x*x) >> 12)) >> 12 with no base. For example, w = 4096 and x =
                // 2048 add 1024.
                if (c.A1 == c.T7)
                {
                    product = (long)(int)c.A3 * (int)c.A3;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T8 = c.LO;
                    c.V1 = m.ReadU32(c.T1 + 0xA4);
                    c.V0 = (uint)((int)c.T8 >> 12);
                    product = (long)(int)c.V1 * (int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T8 = c.LO;
                    c.V1 = (uint)((int)c.T8 >> 12);
                    c.T5 = c.T5 + c.V1;
                }
                else if (c.V0 != 0)
                {
                    // Mode 0 uses the falloff formula with the full word, not w/4.
                    if (c.A1 == 0x0)
                    {
                        c.V0 = c.A3 - c.A2;
                        product = (long)(int)c.V0 * (int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.T8 = c.LO;
                        c.V1 = m.ReadU32(c.T1 + 0xA4);
                        c.V0 = (uint)((int)c.T8 >> 12);
                        product = (long)(int)c.V1 * (int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.T8 = c.LO;
                        c.V0 = (uint)((int)c.T8 >> 12);
                        c.V1 = c.T0 - c.V0;
                        c.T5 = c.T5 + c.V1;
                    }
                    else
                    {
                        c.V0 = c.A3 - c.A2;
                        c.T5 = c.T5 + c.V1;
                    }
                }
                else if (c.A1 == c.T6)
                {
                    // Mode 2 adds T0*x/A2. For example, T0 = 4096, x = 1024 and A2 = 2048 add
                    // 2048.
                    product = (long)(int)c.T0 * (int)c.A3;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V1 = c.LO;
                    if (c.A2 != 0)
                    {
                        if (c.V1 == 0x80000000 && c.A2 == 0xFFFFFFFF)
                        {
                            c.LO = 0x80000000;
                            c.HI = 0x0;
                        }
                        else
                        {
                            c.LO = (uint)((int)(c.V1) / (int)(c.A2));
                            c.HI = (uint)((int)(c.V1) % (int)(c.A2));
                        }
                    }

                    c.V1 = c.LO;
                    c.T5 = c.T5 + c.V1;
                }
                else
                {
                    // Any other mode leaves V1 at 0, so nothing is added.
                    product = (long)(int)c.T0 * (int)c.A3;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T5 = c.T5 + c.V1;
                }
            }
        }

        c.T1 = c.T1 + 0x4;
        c.T4 = c.T4 + 0x2;
        c.T2 = c.T2 + 0x2;
        c.T3 = c.T3 + 0x1;
        Irq.Poll(c, m);
    }

    c.SP = c.SP + 0x8;
    return;
}

/// <summary>
/// Sign-extends A1 and A2, calls 0x80074F24 with the record still in A0, and returns the result
/// capped at 0x1000 + the halfword at record+0xAC.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_main_shared_gt_race_func4002(CpuContext c, IMemory m)
{
    c.SP -= 0x18;
    m.WriteU32(c.SP + 0x10, c.S0);
    c.S0 = c.A0;
    // A left shift followed by an arithmetic right shift by 16 sign-extends each low halfword.
    c.A1 = c.A1 << 16;
    c.A2 = c.A2 << 16;
    c.A1 = (uint)((int)c.A1 >> 16);
    m.WriteU32(c.SP + 0x14, c.RA);
    c.A2 = (uint)((int)c.A2 >> 16);
    c.RA = 0x80075098;
    Dispatcher.Call(c, m, 0x80074F24);
    c.V1 = (uint)(short)m.ReadU16(c.S0 + 0xAC);
    c.A0 = c.V0;
    // For example, with 0xAC = 2048 the cap is 6144, so a result of 7000 returns 6144 and 5000
    // returns 5000.
    c.V1 = c.V1 + 0x1000;
    c.V0 = (int)c.V1 < (int)c.A0 ? 1U : 0U;
    if (c.V0 != 0)
    {
        c.A0 = c.V1;
    }

    c.RA = m.ReadU32(c.SP + 0x14);
    c.S0 = m.ReadU32(c.SP + 0x10);
    c.V0 = c.A0;
    c.SP = c.SP + 0x18;
    return;
}

/// <summary>
/// Fills the record in A1 from bytes of the record in A0. It computes 0xAC, the fields of channel
/// one, and channel two only when its three bytes are all nonzero.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_main_shared_gt_race_func4001(CpuContext c, IMemory m)
{
    long product;
    c.SP -= 0x30;
    m.WriteU32(c.SP + 0x24, c.S1);
    c.S1 = c.A0;
    m.WriteU32(c.SP + 0x2C, c.RA);
    m.WriteU32(c.SP + 0x28, c.S2);
    m.WriteU32(c.SP + 0x20, c.S0);
    c.V0 = m.ReadU8(c.S1 + 0x2D);
    if (c.V0 == 0)
    {
        c.S0 = c.A1;
        m.WriteU16(c.S0 + 0xAC, (ushort)0x0);
    }
    else
    {
        c.S0 = c.A1;
        // The high word of the product with 0x66666667, shifted right by 2, divides by 10. For
        // example, byte 5 gives 20480/10 = 2048.
        c.V1 = 0x6666 << 16;
        c.V0 = m.ReadU8(c.S1 + 0x2D);
        c.V1 = c.V1 | 0x6667;
        c.V0 = c.V0 << 12;
        product = (long)(int)c.V0 * (int)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.A3 = c.HI;
        c.V0 = (uint)((int)c.A3 >> 2);
        m.WriteU16(c.S0 + 0xAC, (ushort)c.V0);
        // If any of the bytes at 0x178, 0x179 or 0x17A is zero, 0xAC is set back to 0.
        c.V0 = m.ReadU8(c.S1 + 0x178);
        if (c.V0 != 0)
        {
            c.V0 = m.ReadU8(c.S1 + 0x179);
            if (c.V0 != 0)
            {
                c.V0 = m.ReadU8(c.S1 + 0x17A);
            }
        }

        if (c.V0 == 0)
        {
            m.WriteU16(c.S0 + 0xAC, (ushort)0x0);
        }
    }

    // A zero at 0xAC clears every channel field, so gt2_main_shared_gt_race_func4003 then adds
    // nothing for either channel.
    c.V0 = (uint)(short)m.ReadU16(c.S0 + 0xAC);
    if (c.V0 == 0)
    {
        m.WriteU8(c.S0 + 0xAE, (byte)0x0);
        m.WriteU16(c.S0 + 0x98, (ushort)0x0);
        m.WriteU32(c.S0 + 0x9C, 0x0);
        m.WriteU32(c.S0 + 0xA4, 0x0);
        m.WriteU16(c.S0 + 0x94, (ushort)0x0);
        m.WriteU8(c.S0 + 0xAF, (byte)0x0);
        m.WriteU16(c.S0 + 0x9A, (ushort)0x0);
        m.WriteU32(c.S0 + 0xA0, 0x0);
        m.WriteU32(c.S0 + 0xA8, 0x0);
        m.WriteU16(c.S0 + 0x96, (ushort)0x0);
    }
    else
    {
        // A mode byte of 3 or more is stored as 0.
        c.V0 = m.ReadU8(c.S1 + 0x19C);
        m.WriteU8(c.S0 + 0xAE, (byte)c.V0);
        c.V0 = c.V0 & 0xFF;
        c.V0 = c.V0 < 0x3 ? 1U : 0U;
        if (c.V0 != 0)
        {
            c.S2 = 0x6666 << 16;
        }
        else
        {
            c.S2 = 0x6666 << 16;
            m.WriteU8(c.S0 + 0xAE, (byte)0x0);
        }

        c.V0 = m.ReadU8(c.S1 + 0x179);
        c.S2 = c.S2 | 0x6667;
        c.V0 = c.V0 << 12;
        product = (long)(int)c.V0 * (int)c.S2;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V1 = c.HI;
        c.V0 = (uint)((int)c.V1 >> 2);
        m.WriteU16(c.S0 + 0x98, (ushort)c.V0);
        c.V0 = m.ReadU8(c.S1 + 0x17A);
        c.V0 = c.V0 << 12;
        product = (long)(int)c.V0 * (int)c.S2;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V0 = (uint)((int)c.V0 >> 31);
        c.V1 = c.HI;
        c.V1 = (uint)((int)c.V1 >> 2);
        c.V1 = c.V1 - c.V0;
        m.WriteU32(c.S0 + 0x9C, c.V1);
        // 0x94 = 100*byte as a halfword. For example, 10 gives 1000, and A1 = 1000² >> 12 = 244.
        c.V0 = m.ReadU8(c.S1 + 0x178);
        c.V1 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 3;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 18;
        c.V0 = (uint)((int)c.V0 >> 16);
        product = (long)(int)c.V0 * (int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.A2 = 0x0;
        c.A0 = (uint)(short)m.ReadU16(c.S0 + 0x98);
        c.V1 = c.V1 << 2;
        m.WriteU16(c.S0 + 0x94, (ushort)c.V1);
        c.T0 = c.LO;
        c.A1 = (uint)((int)c.T0 >> 12);
        c.RA = 0x80075220;
        // The result, from A0 = 0x98, A1 = the squared threshold and A2 = 0, goes to 0xA4, the
        // word that gt2_main_shared_gt_race_func4003 uses to scale channel one.
        Dispatcher.Call(c, m, 0x80075E90);
        m.WriteU32(c.S0 + 0xA4, c.V0);
        // Channel two is zeroed first, so it stays empty unless the check below passes.
        m.WriteU8(c.S0 + 0xAF, (byte)0x0);
        m.WriteU16(c.S0 + 0x9A, (ushort)0x0);
        m.WriteU32(c.S0 + 0xA0, 0x0);
        m.WriteU16(c.S0 + 0x96, (ushort)0x0);
        m.WriteU32(c.S0 + 0xA8, 0x0);
        c.A0 = m.ReadU8(c.S1 + 0x17C);
        c.A1 = m.ReadU8(c.S1 + 0x17D);
        c.V1 = m.ReadU8(c.S1 + 0x17B);
        c.V0 = c.A0 + c.A1;
        c.V0 = c.V0 + c.V1;
        // All of the bytes at 0x17B, 0x17C and 0x17D must be nonzero for channel two to be filled.
        if (c.V0 != 0 && c.A0 != 0 && c.V1 != 0 && c.A1 != 0)
        {
            c.V0 = m.ReadU8(c.S1 + 0x19D);
            m.WriteU8(c.S0 + 0xAF, (byte)c.V0);
            c.V0 = c.V0 & 0xFF;
            c.V0 = c.V0 < 0x3 ? 1U : 0U;
            if (c.V0 == 0)
            {
                m.WriteU8(c.S0 + 0xAF, (byte)0x0);
            }

            // Channel two uses the same derivations from 0x17C, 0x17D and 0x17B, filling 0x9A,
            // 0xA0, 0x96 and 0xA8.
            c.V0 = m.ReadU8(c.S1 + 0x17C);
            c.V0 = c.V0 << 12;
            product = (long)(int)c.V0 * (int)c.S2;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V1 = c.HI;
            c.V0 = (uint)((int)c.V1 >> 2);
            m.WriteU16(c.S0 + 0x9A, (ushort)c.V0);
            c.V0 = m.ReadU8(c.S1 + 0x17D);
            c.V0 = c.V0 << 12;
            product = (long)(int)c.V0 * (int)c.S2;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.HI;
            c.V1 = (uint)((int)c.V1 >> 2);
            c.V1 = c.V1 - c.V0;
            m.WriteU32(c.S0 + 0xA0, c.V1);
            c.V0 = m.ReadU8(c.S1 + 0x17B);
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V1 << 18;
            c.V0 = (uint)((int)c.V0 >> 16);
            product = (long)(int)c.V0 * (int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.A2 = 0x0;
            c.A0 = (uint)(short)m.ReadU16(c.S0 + 0x9A);
            c.V1 = c.V1 << 2;
            m.WriteU16(c.S0 + 0x96, (ushort)c.V1);
            c.T0 = c.LO;
            c.A1 = (uint)((int)c.T0 >> 12);
            c.RA = 0x8007530C;
            Dispatcher.Call(c, m, 0x80075E90);
            m.WriteU32(c.S0 + 0xA8, c.V0);
        }
    }

    c.RA = m.ReadU32(c.SP + 0x2C);
    c.S2 = m.ReadU32(c.SP + 0x28);
    c.S1 = m.ReadU32(c.SP + 0x24);
    c.S0 = m.ReadU32(c.SP + 0x20);
    c.SP = c.SP + 0x30;
    return;
}
}
