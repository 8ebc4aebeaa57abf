/*
 * Fills a 12-byte output at A1 from a table of 16-byte entries at A0. func_8001192C sums the
 * 32-bit weight at offset 4 of each of the count entries, using the count at offset 2.
 * SelectByWeight then either copies entry 0's three words at offset 8, or scales the total by a
 * global fixed-point word to pick two adjacent entries. It passes their records and a 0..4096
 * amount to the routine at 0x80011088. S1, S2 and S0 hold the table, output and index, and the
 * 32-byte frame is popped at the end.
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
    public static void func_800118F8(CpuContext ctx, IMemory mem)
    {
        ctx.SP -= 32u;
        mem.WriteU32(ctx.SP + 20u, ctx.S1);
        ctx.S1 = ctx.A0;
        mem.WriteU32(ctx.SP + 24u, ctx.S2);
        ctx.S2 = ctx.A1;
        ctx.T0 = 0u;
        mem.WriteU32(ctx.SP + 28u, ctx.RA);
        mem.WriteU32(ctx.SP + 16u, ctx.S0);
        ctx.A1 = (uint)mem.ReadU16(ctx.S1 + 2u);
        ctx.S0 = ctx.T0;
        if (ctx.A1 != 0u)
        {
            ctx.V1 = ctx.S1;
            func_8001192C(ctx, mem);
            return;
        }

        // A count of 0 skips summing, so the total stays 0 and the plain copy is used.
        SelectByWeight(ctx, mem);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001192C(CpuContext ctx, IMemory mem)
    {
        while (true)
        {
            ctx.V0 = mem.ReadU32(ctx.V1 + 4u);
            ctx.S0++;
            ctx.T0 += ctx.V0;
            ctx.V0 = (uint)((int)ctx.S0 < (int)ctx.A1 ? 1 : 0);
            if (ctx.V0 == 0u)
            {
                break;
            }
            ctx.V1 += 16u;
            Irq.Poll(ctx, mem);
        }
        ctx.V1 += 16u;

        SelectByWeight(ctx, mem);
    }

    private static void SelectByWeight(CpuContext ctx, IMemory mem)
    {
        ctx.V0 = (uint)((int)ctx.A1 < 2 ? 1 : 0);
        // A zero total, or fewer than two entries, takes the direct copy.
        if (ctx.T0 == 0u || ctx.V0 != 0u)
        {
            if (ctx.T0 != 0u)
            {
                ctx.V0 = 2148204544u;
            }
            ctx.T1 = mem.ReadU32(ctx.S1 + 8u);
            ctx.T2 = mem.ReadU32(ctx.S1 + 12u);
            ctx.T3 = mem.ReadU32(ctx.S1 + 16u);
            mem.WriteU32(ctx.S2, ctx.T1);
            mem.WriteU32(ctx.S2 + 4u, ctx.T2);
            mem.WriteU32(ctx.S2 + 8u, ctx.T3);
        }
        else
        {
            ctx.V0 = 2148204544u;
            ctx.V0 = mem.ReadU32(ctx.V0 - 29332u);
            // The 64-bit product shifted right by 12 scales the total by a value with 12 fraction
            // bits: total 310 and global 2048 give 310 * 2048 >> 12 = 155.
            long product = (long)(int)ctx.T0 * (long)(int)ctx.V0;
            ctx.LO = (uint)product;
            ctx.HI = (uint)(product >> 32);
            ctx.S0 = 0u;
            ctx.A1 -= 1u;
            ctx.T3 = ctx.HI;
            ctx.T2 = ctx.LO;
            ctx.V0 = ctx.T2 >> 12;
            ctx.A0 = ctx.T3 << 20;
            ctx.V0 |= ctx.A0;
            ctx.V1 = (uint)((int)ctx.T3 >> 12);
            ctx.V1 = ctx.V0;

            // Each step compares the remainder with the next entry's weight and subtracts that
            // weight when the remainder is not below it. With weights 10, 100, 200 and 155: 155 >=
            // 100 leaves 55 at index 1, then 55 < 200 stops there.
            if ((int)ctx.A1 > 0)
            {
                while (true)
                {
                    ctx.A0 = ctx.S0 + 1u;
                    ctx.V0 = ctx.A0 << 4;
                    ctx.V0 = ctx.S1 + ctx.V0;
                    ctx.T0 = mem.ReadU32(ctx.V0 + 4u);
                    ctx.V0 = (uint)((int)ctx.V1 < (int)ctx.T0 ? 1 : 0);
                    bool inside = ctx.V0 != 0u;
                    ctx.V0 = (uint)((int)ctx.A0 < (int)ctx.A1 ? 1 : 0);
                    if (inside)
                    {
                        break;
                    }
                    ctx.S0 = ctx.A0;
                    ctx.V1 -= ctx.T0;
                    if (ctx.V0 == 0u)
                    {
                        break;
                    }
                    Irq.Poll(ctx, mem);
                }
            }

            ctx.A0 = ctx.V1;
            // The remainder shifted left by 12 goes as a 64-bit pair in A1:A0, and the weight,
            // sign-extended, goes in A2:A3. A zero weight skips the call and uses 0.
            if (ctx.T0 != 0u)
            {
                ctx.A1 = (uint)((int)ctx.V1 >> 31);
                ctx.A2 = ctx.T0;
                ctx.A3 = (uint)((int)ctx.T0 >> 31);
                ctx.A1 <<= 12;
                ctx.V0 = ctx.A0 >> 20;
                ctx.A1 |= ctx.V0;
                ctx.A0 <<= 12;
                ctx.RA = 2147555832u;
                Dispatcher.Call(ctx, mem, 2148032644u);
                ctx.A3 = ctx.V0;
            }
            else
            {
                ctx.A3 = 0u;
            }

            ctx.V0 = (uint)((int)ctx.A3 < 4096 ? 1 : 0);
            if ((int)ctx.A3 < 0)
            {
                ctx.A3 = 0u;
            }
            else if (ctx.V0 == 0u)
            {
                ctx.A3 = 4096u;
            }
            ctx.A0 = ctx.S2;

            // A1 points at entry S0's record (S0 * 16 + 8) and A2 at the next entry's (S0 * 16 +
            // 24).
            ctx.A2 = ctx.S0 << 4;
            ctx.A1 = ctx.A2 + 4u;
            ctx.A1 = ctx.S1 + ctx.A1;
            ctx.A1 += 4u;
            ctx.A2 += ctx.S1;
            ctx.A2 += 24u;
            ctx.RA = 2147555904u;
            Dispatcher.Call(ctx, mem, 2147553416u);
        }

        ctx.RA = mem.ReadU32(ctx.SP + 28u);
        ctx.S2 = mem.ReadU32(ctx.SP + 24u);
        ctx.S1 = mem.ReadU32(ctx.SP + 20u);
        ctx.S0 = mem.ReadU32(ctx.SP + 16u);
        ctx.SP += 32u;
    }
}
