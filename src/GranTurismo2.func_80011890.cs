/*
 * Chooses a handler by the 16-bit type at A0: type 0 calls func_800118F8, type 1 calls the routine
 * at 0x80011A58, and any other type calls nothing. Both calls get the caller's A0 and A1
 * unchanged. In every case the word at offset 8 of the A1 buffer, kept in S0 across the call, is
 * then negated in place. Finally the 24-byte frame holding RA and S0 is popped.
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
    public static void func_80011890(CpuContext ctx, IMemory mem)
    {
        {
            ctx.SP = ctx.SP - 24u;
            mem.WriteU32(ctx.SP + 20u, ctx.RA);
            mem.WriteU32(ctx.SP + 16u, ctx.S0);
            ctx.V1 = (uint)mem.ReadU16(ctx.A0);
            if (ctx.V1 == 0u)
            {
                ctx.S0 = ctx.A1;
            }
            else
            {
                ctx.S0 = ctx.A1;
                ctx.V0 = 1u;
                if (ctx.V1 != ctx.V0)
                {
                    goto L1;
                }
                goto L0;
            }
            ctx.A1 = ctx.S0;
            ctx.RA = 2147555528u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(ctx, mem, 2147555576u);
            goto L1;
        L0:
            ctx.A1 = ctx.S0;
            ctx.RA = 2147555544u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(ctx, mem, 2147555928u);
        L1:
            ctx.V0 = mem.ReadU32(ctx.S0 + 8u);
            ctx.V0 = 0u - ctx.V0;
            mem.WriteU32(ctx.S0 + 8u, ctx.V0);
            ctx.RA = mem.ReadU32(ctx.SP + 20u);
            ctx.S0 = mem.ReadU32(ctx.SP + 16u);
            ctx.SP = ctx.SP + 24u;
            return;
        }
    }
}
