/*
 * Two routines are here, each split into chained entry points that fall through to one another.
 * The first turns S2, S3 and a record at S7 into a signed ratio in FP. It passes FP with fixed or
 * computed pairs through 0x800105e0 and feeds the results, plus fields of the S7 record, into
 * calls on the block at S7+0xa4. It then calls 0x80010088 with S7 and a clamped value and restores
 * the saved registers. The second looks up a key byte in a table of 0xb40-byte records and returns
 * the first matching index, or 0. The smaller functions enter the middle of these bodies and rely
 * on registers and a stack frame already set by the code before them.
 */
using System;
namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800107D0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // S2 - 0x8a is clamped by a signed test so negatives become 0. A3 = S3 - 0x78 is later
        // scaled into S0 in func_800107E0.
        c.S0 = c.S2 - 0x0000008a;
        c.A3 = c.S3 - 0x78;
        if ((int)c.S0 < 0)
        {
            c.S0 = 0u;
        }
        func_800107E0(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800107E0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // FP = (S0 << 12) / (S3 - 0x8a) is a signed quotient with 12 fractional bits. For example,
        // S0 = 3 and S3 = 0x8e give 12288 / 4 = 3072 (0xC00).
        c.V1 = c.S0 << 12;
        c.V0 = c.S3 - 0x0000008a;
        if (c.V0 != 0)
        {
            // INT_MIN / -1 would throw in C#, so that case is set directly to the wrapped quotient
            // with a zero remainder. A zero divisor skips both branches and leaves LO as it was,
            // so FP takes the old LO.
            if (c.V1 == 0x80000000 && c.V0 == 0xffffffff)
            {
                c.LO = 0x80000000;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)(int)((int)c.V1 / (int)c.V0);
                c.HI = (uint)(int)((int)c.V1 % (int)c.V0);
            }
        }
        c.FP = c.LO;
        c.A0 = 0x00000018;
        c.A1 = 0x000000aa;
        c.A2 = 0x0000cccc;
        // These steps and the three after the loads build S0 = A3 * 19660 from shifts and
        // subtractions: 31, 124, 123, 984, 983, then 983 * 5 = 4915 and 4915 * 4 = 19660. For
        // example, A3 = 2 gives 39320.
        c.S0 = c.A3 << 5;
        c.S0 = c.S0 - c.A3;
        c.S0 = c.S0 << 2;
        c.S0 = c.S0 - c.A3;
        c.S0 = c.S0 << 3;
        c.S0 = c.S0 - c.A3;
        // Words at S7+0xb8, +0xbc and +0xc0 and the signed halfword at +0xc4 are read before any
        // call. 0xcccc is added to the +0xbc word and 0x800 to the halfword, and these are kept in
        // S5 and S4 across the calls below.
        c.S6 = m.ReadU32(c.S7 + 0x000000b8);
        c.S2 = m.ReadU32(c.S7 + 0x000000c0);
        c.V0 = m.ReadU32(c.S7 + 0x000000bc);
        c.V1 = (uint)(short)m.ReadU16(c.S7 + 0x000000c4);
        c.S5 = c.V0 + c.A2;
        c.S4 = c.V1 + 0x800;
        c.V0 = c.S0 << 2;
        c.S0 = c.S0 + c.V0;
        c.S0 = c.S0 << 2;
        // Each call to 0x800105e0 here and in func_800108E4 passes FP in A2 next to two values in
        // A0 and A1, and its V0 result is used right after the call.
        c.A2 = c.FP;
        // Before each dispatched call, RA is set to the address the callee would return to.
        c.RA = 0x80010840;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800105e0);
        c.S1 = c.S7 + 0x000000a4;
        // The call's V0 plus the signed halfword at S7+0xc6 becomes S3, the A2 argument of the
        // 0x8007b088 call.
        c.V1 = (uint)(short)m.ReadU16(c.S7 + 0x000000c6);
        c.A0 = c.S1;
        c.S3 = c.V1 + c.V0;
        c.RA = 0x80010854;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007af60);
        c.A0 = c.S1;
        // A three-word buffer at SP+16 holding S6, S5 and S2 is passed by address. The second
        // 0x8007b050 call reuses the same slots with 0, 0 and the latest V0.
        c.A1 = c.SP + 0x00000010;
        m.WriteU32(c.SP + 16, c.S6);
        m.WriteU32(c.SP + 20, c.S5);
        m.WriteU32(c.SP + 24, c.S2);
        c.RA = 0x8001086c;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007b050);
        c.A0 = c.S1;
        c.A1 = c.S4;
        c.A2 = c.S3;
        c.A3 = 0x00000000;
        c.RA = 0x80010880;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007b088);
        c.A0 = 0x00050000;
        c.A0 = c.A0 | 0x0000d4bc;
        c.A1 = c.S0;
        c.A2 = c.FP;
        c.RA = 0x80010894;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800105e0);
        c.A0 = c.S1;
        c.A1 = c.SP + 0x00000010;
        m.WriteU32(c.SP + 16, 0x00000000);
        m.WriteU32(c.SP + 20, 0x00000000);
        m.WriteU32(c.SP + 24, c.V0);
        c.RA = 0x800108ac;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007b050);
        c.S4 = 0x00000000;
        c.A0 = 0x00000050;
        c.A1 = c.S4;
        c.A2 = c.FP;
        c.RA = 0x800108c0;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800105e0);
        // The result is clamped to 0..0x50 in A2. For example, -5 gives 0 (from S4), 0x60 gives
        // 0x50, and 0x30 stays 0x30.
        if ((int)c.V0 < 0)
        {
            c.A2 = c.S4;
        }
        else
        {
            c.A2 = c.V0;
            c.V0 = 0x00000050;
            c.V0 = (int)c.V0 < (int)c.A2 ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.A2 = 0x00000050;
            }
        }
        c.A0 = c.S7 + 0x000000a4;
        func_800108E4(c, m);
    }

    /// <summary>
    /// This entry sets only A0 before the shared sequence. A2, S4, FP, S7 and the stack frame must
    /// already hold what func_800107E0 leaves in them.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800108E0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.A0 = c.S7 + 0x000000a4;
        func_800108E4(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800108E4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.A1 = c.S4;
        // A2 is negated for the 0x8007b088 call, so a clamped 0x50 is passed as -0x50, with S4 (0)
        // as A1.
        c.A2 = 0u - c.A2;
        c.A3 = 0x00000000;
        c.RA = 0x800108f4;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007b088);
        c.S6 = 0x00000000;
        // S6 = 0 and S5 = -80 (0xffffffb0) later become A2 and A3 of the 0x80010088 call in
        // func_80010938.
        c.S5 = 0xffffffb0;
        c.A0 = 0x000001c2;
        c.A1 = 0x00000399;
        c.A2 = c.FP;
        c.RA = 0x8001090c;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800105e0);
        c.A1 = c.V0;
        c.V0 = 0x00000399;
        // The result is clamped into S2 within 0x1c2..0x399 (450..921). Values above 921 become
        // 921 and values below 450 become 450.
        c.V0 = (int)c.V0 < (int)c.A1 ? 1u : 0u;
        if (c.V0 != 0)
        {
            c.S2 = 0x00000399;
        }
        else
        {
            c.S2 = c.A1;
            c.V0 = (int)c.S2 < 0x1c2 ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.S2 = 0x000001c2;
            }
        }
        func_80010934(c, m);
    }

    /// <summary>
    /// Together with func_80010938 and func_80010944, this builds one call: A0 = S7, A1 = S2, A2 =
    /// S6, A3 = S5, then 0x80010088, then the register restore.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010934(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.A0 = c.S7;
        func_80010938(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010938(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.A1 = c.S2;
        c.A2 = c.S6;
        c.A3 = c.S5;
        func_80010944(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010944(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.RA = 0x8001094c;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80010088);
        func_8001094C(c, m);
    }

    /// <summary>
    /// RA, FP and S0 to S7 are reloaded from SP+0x20..0x44 and the 0x48-byte frame is released.
    /// Every path through func_800107D0's chain ends here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001094C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.RA = m.ReadU32(c.SP + 0x00000044);
        c.FP = m.ReadU32(c.SP + 0x00000040);
        c.S7 = m.ReadU32(c.SP + 0x0000003c);
        c.S6 = m.ReadU32(c.SP + 0x00000038);
        c.S5 = m.ReadU32(c.SP + 0x00000034);
        c.S4 = m.ReadU32(c.SP + 0x00000030);
        c.S3 = m.ReadU32(c.SP + 0x0000002c);
        c.S2 = m.ReadU32(c.SP + 0x00000028);
        c.S1 = m.ReadU32(c.SP + 0x00000024);
        c.S0 = m.ReadU32(c.SP + 0x00000020);
        c.SP = c.SP + 0x48;
    }

    /// <summary>
    /// V0 gets the index of the first record whose sign-extended key byte equals A0. It is 0 if the
    /// 0x80012378 call returns nonzero or if no record matches. S0 and RA are kept in a 24-byte
    /// frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001097C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.S0);
        m.WriteU32(c.SP + 20, c.RA);
        c.S0 = c.A0;
        c.RA = 0x80010990;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80012378);
        if (c.V0 != 0)
        {
            c.V0 = 0x00000000;
        }
        else
        {
            // The table base is 0x800b0000 - 0x6b00 + 4 = 0x800A9504. The record count is the
            // unsigned byte at base + 0x5d2d (0x800AF231), so at most 255 records are scanned, and
            // a count of 0 returns 0 at once.
            c.V0 = 0x800b0000;
            c.V0 = c.V0 - 0x00006b00;
            c.V0 = c.V0 + 0x00000004;
            c.A1 = (uint)m.ReadU8(c.V0 + 0x00005d2d);
            c.V1 = 0x00000000;
            c.A2 = c.V0;
            c.A0 = 0x00000184;
            while (true)
            {
                c.V0 = (int)c.V1 < (int)c.A1 ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V0 = 0x00000000;
                    break;
                }
                // A0 starts at 0x184 and grows by 0xb40 per record, so keys sit at base + 0x900,
                // base + 0x1440, and so on; record 1's key is at 0x800AA944. Because the byte is
                // sign-extended, 0xFF matches only S0 = 0xFFFFFFFF.
                c.V0 = c.A0 + c.A2;
                c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 0x0000077c);
                if (c.V0 == c.S0)
                {
                    c.A0 = c.A0 + 0xb40;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    c.V0 = c.V1;
                    break;
                }
                c.A0 = c.A0 + 0xb40;
                c.V1 = c.V1 + 1;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
        }
        c.RA = m.ReadU32(c.SP + 0x00000014);
        c.S0 = m.ReadU32(c.SP + 0x00000010);
        c.SP = c.SP + 0x18;
    }

    /// <summary>
    /// This is the match exit of the loop below: it returns the index held in V1 and pops the
    /// 24-byte frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800109A0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.V0 = c.V1;
        func_800109EC(c, m);
    }

    /// <summary>
    /// This repeats the table setup of func_8001097C without the 0x80012378 check. S0 must already
    /// hold the key and the 24-byte frame must already be pushed.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800109A8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.V0 = 0x800b0000;
        c.V0 = c.V0 - 0x00006b00;
        c.V0 = c.V0 + 0x00000004;
        c.A1 = (uint)m.ReadU8(c.V0 + 0x00005d2d);
        c.V1 = 0x00000000;
        c.A2 = c.V0;
        c.A0 = 0x00000184;
        func_800109C4(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800109C4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // A match goes through the dispatcher to func_800109A0, which returns V1. When the count
        // runs out, control reaches func_800109E8, which sets V0 to 0.
        while (true)
        {
            c.V0 = (int)c.V1 < (int)c.A1 ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = c.A0 + c.A2;
                break;
            }
            c.V0 = c.A0 + c.A2;
            c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 0x0000077c);
            if (c.V0 == c.S0)
            {
                c.A0 = c.A0 + 0xb40;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800109a0);
                return;
            }
            c.A0 = c.A0 + 0xb40;
            c.V1 = c.V1 + 1;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        func_800109E8(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800109E8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.V0 = 0x00000000;
        func_800109EC(c, m);
    }

    /// <summary>
    /// This shared exit restores RA and S0 from SP+20 and SP+16 and pops 24 bytes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800109EC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.RA = m.ReadU32(c.SP + 0x00000014);
        c.S0 = m.ReadU32(c.SP + 0x00000010);
        c.SP = c.SP + 0x18;
    }
}
