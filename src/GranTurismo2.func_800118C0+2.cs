/*
 * Entry points into the middle of func_80011890: func_800118C0 repeats its type 0 call and
 * func_800118D0 its type 1 call. Both continue into func_800118D8, which negates the word at S0 +
 * 8 and restores RA and S0. They rely on the 24-byte frame func_80011890 pushed and on S0 holding
 * its A1.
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
    public static void func_800118C0(CpuContext ctx, IMemory mem)
    {
        ctx.A1 = ctx.S0;
        ctx.RA = 2147555528u;
        Dispatcher.Call(ctx, mem, 2147555576u);
        func_800118D8(ctx, mem);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800118D0(CpuContext ctx, IMemory mem)
    {
        ctx.A1 = ctx.S0;
        ctx.RA = 2147555544u;
        Dispatcher.Call(ctx, mem, 2147555928u);
        func_800118D8(ctx, mem);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800118D8(CpuContext ctx, IMemory mem)
    {
        ctx.V0 = mem.ReadU32(ctx.S0 + 8u);
        ctx.V0 = 0u - ctx.V0;
        mem.WriteU32(ctx.S0 + 8u, ctx.V0);
        ctx.RA = mem.ReadU32(ctx.SP + 20u);
        ctx.S0 = mem.ReadU32(ctx.SP + 16u);
        ctx.SP += 24u;
    }
}
