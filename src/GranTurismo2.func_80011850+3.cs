/*
 * Mid-loop entry points of the search in func_80011804, working on the registers it set up: T0
 * entry, T1 window start, A3 window end, T2 range start, T4 wrap length, and A1 and A2 keys.
 * func_80011850 raises A2 by T4 when A1 is past the range start. func_80011864 returns the entry
 * in V0 when start <= key < end. Otherwise func_8001187C and func_80011880 advance the slot and
 * counter, poll interrupts and dispatch back to the loop head at 0x80011804.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011850(CpuContext ctx, IMemory mem)
    {
        ctx.V0 = (uint)((int)ctx.T2 < (int)ctx.A1 ? 1 : 0);
        bool wrapped = ctx.V0 != 0u;
        ctx.V0 = (uint)((int)ctx.V1 < (int)ctx.T1 ? 1 : 0);
        if (wrapped)
        {
            ctx.V1 += ctx.T4;
            ctx.V0 = (uint)((int)ctx.V1 < (int)ctx.T1 ? 1 : 0);
        }

        func_80011864(ctx, mem);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011864(CpuContext ctx, IMemory mem)
    {
        if (ctx.V0 != 0u)
        {
            ctx.V0 = (uint)((int)ctx.V1 < (int)ctx.A3 ? 1 : 0);
        }
        else
        {
            ctx.V0 = (uint)((int)ctx.V1 < (int)ctx.A3 ? 1 : 0);
            if (ctx.V0 != 0u)
            {
                ctx.A0 += 4u;
                ctx.V0 = ctx.T0;
                return;
            }
        }

        func_8001187C(ctx, mem);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001187C(CpuContext ctx, IMemory mem)
    {
        ctx.A0 += 4u;
        func_80011880(ctx, mem);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011880(CpuContext ctx, IMemory mem)
    {
        ctx.T3++;
        Irq.Poll(ctx, mem);
        Dispatcher.Call(ctx, mem, 2147555332u);
    }
}
