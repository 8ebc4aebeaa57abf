/*
 * Four entry points load S0 with 8, 9, 10 or 11 and fall into a shared tail. The tail calls a
 * dispatched routine with S1 in A0 and that constant in A1. It then runs func_800117B0 to restore
 * S0, S1 and RA and to pop a 32-byte frame that the caller must already have pushed.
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
    public static void func_80011788(CpuContext ctx, IMemory mem)
    {
        ctx.S0 = 8u;
        func_800117A4(ctx, mem);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011790(CpuContext ctx, IMemory mem)
    {
        ctx.S0 = 9u;
        func_800117A4(ctx, mem);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011798(CpuContext ctx, IMemory mem)
    {
        ctx.S0 = 10u;
        func_800117A4(ctx, mem);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800117A0(CpuContext ctx, IMemory mem)
    {
        ctx.S0 = 11u;
        func_800117A4(ctx, mem);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800117A4(CpuContext ctx, IMemory mem)
    {
        ctx.A0 = ctx.S1;
        ctx.A1 = ctx.S0;
        // RA is 0x800117B0, so the dispatched routine returns to the point whose epilogue
        // func_800117B0 runs next.
        ctx.RA = 2147555248u;
        Dispatcher.Call(ctx, mem, 2147554240u);
        func_800117B0(ctx, mem);
    }
}
