/*
 * Epilogue that reloads RA, S1 and S0 from offsets 24, 20 and 16 of the current stack frame, then
 * frees its 32 bytes.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800117B0(CpuContext ctx, IMemory mem)
{
    ctx.RA = mem.ReadU32((ctx.SP + 24u));
    ctx.S1 = mem.ReadU32((ctx.SP + 20u));
    ctx.S0 = mem.ReadU32((ctx.SP + 16u));
    ctx.SP = (ctx.SP + 32u);
    return;
    
    }
}
