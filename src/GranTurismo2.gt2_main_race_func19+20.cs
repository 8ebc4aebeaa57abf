using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func19(CpuContext c, IMemory m)
    {
        // lui r4, 1
        c.A0 = 65536u;
        // ori r4, r4, 20442
        c.A0 = c.A0 | 20442u;
        c.V1 = 65536u;
        c.V1 = c.V1 | 2752u;
        c.V0 = 2149384192u;
        // subi r2, r2, 26400
        c.V0 = c.V0 - 26400u;
        // add r4, r2, r4
        c.A0 = (c.V0 + c.A0);
        // 65536 + 2752 = 68288; with the 252 added below, the source starts at base + 68540.
        c.A1 = (c.V0 + c.V1);
        c.V1 = c.A1 + 252u;
        // Words can be moved whole only if source and destination are both 4-byte aligned. OR-ing
        // the two addresses leaves the low two bits clear only when neither address has them set.
        c.V0 = c.V1 | c.A0;
        // andi r2, r2, 3
        c.V0 = c.V0 & 3u;
        if (c.V0 == 0u)
        {
            // addiu r2, r5, 700
            c.V0 = c.A1 + 700u;
            // Copies 700 - 252 = 448 bytes, 28 blocks of 16, from base + 68540 to base + 85978.
            do
            {
                c.A2 = m.ReadU32(c.V1 + 0u);
                c.A3 = m.ReadU32(c.V1 + 4u);
                c.T0 = m.ReadU32(c.V1 + 8u);
                c.T1 = m.ReadU32(c.V1 + 12u);
                // sw r6, 0(r4)
                m.WriteU32(c.A0 + 0u, c.A2);
                // sw r7, 4(r4)
                m.WriteU32(c.A0 + 4u, c.A3);
                // sw r8, 8(r4)
                m.WriteU32(c.A0 + 8u, c.T0);
                // sw r9, 12(r4)
                m.WriteU32(c.A0 + 12u, c.T1);
                c.V1 = c.V1 + 16u;
                // The exit test comes before the destination advance, so after the last block A0
                // is one step behind. The extra advance after the loop makes it up.
                if (c.V1 == c.V0) { break; }
                // addiu r4, r4, 16
                c.A0 = c.A0 + 16u;
                // Gives the runtime a chance to deliver pending interrupts during the long copy.
                // The final block skips it.
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            while (true);
        }
        else
        {
            // addiu r2, r5, 700
            c.V0 = c.A1 + 700u;
            // Each word is built from a left and a right partial access, so either pointer may sit
            // at any byte offset. The length is the same 448 bytes.
            do
            {
                c.A2 = m.ReadWordLeft(c.A2, c.V1 + 3u);
                c.A2 = m.ReadWordRight(c.A2, c.V1 + 0u);
                c.A3 = m.ReadWordLeft(c.A3, c.V1 + 7u);
                c.A3 = m.ReadWordRight(c.A3, c.V1 + 4u);
                c.T0 = m.ReadWordLeft(c.T0, c.V1 + 11u);
                c.T0 = m.ReadWordRight(c.T0, c.V1 + 8u);
                c.T1 = m.ReadWordLeft(c.T1, c.V1 + 15u);
                c.T1 = m.ReadWordRight(c.T1, c.V1 + 12u);
                // swl r6, 3(r4)
                m.WriteWordLeft(c.A0 + 3u, c.A2);
                // swr r6, 0(r4)
                m.WriteWordRight(c.A0 + 0u, c.A2);
                // swl r7, 7(r4)
                m.WriteWordLeft(c.A0 + 7u, c.A3);
                // swr r7, 4(r4)
                m.WriteWordRight(c.A0 + 4u, c.A3);
                // swl r8, 11(r4)
                m.WriteWordLeft(c.A0 + 11u, c.T0);
                // swr r8, 8(r4)
                m.WriteWordRight(c.A0 + 8u, c.T0);
                // swl r9, 15(r4)
                m.WriteWordLeft(c.A0 + 15u, c.T1);
                // swr r9, 12(r4)
                m.WriteWordRight(c.A0 + 12u, c.T1);
                c.V1 = c.V1 + 16u;
                if (c.V1 == c.V0) { break; }
                // addiu r4, r4, 16
                c.A0 = c.A0 + 16u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            while (true);
        }

        // addiu r4, r4, 16
        c.A0 = c.A0 + 16u;
        c.V0 = 2149384192u;
        // subi r2, r2, 26400
        c.V0 = c.V0 - 26400u;
        c.V1 = 49020u;
        c.V0 = (c.V0 + c.V1);
        c.V1 = 1u;
        // The byte at base + 49029 is set to 1 only after every block has been copied.
        m.WriteU8(c.V0 + 9u, (byte)c.V1);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenu_func3010(CpuContext c, IMemory m)
    {
        // addiu r2, r0, 32416
        c.V0 = 0u + 32416u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenu_func301(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        // sw ra, 16(sp)
        m.WriteU32(c.SP + 16u, c.RA);
        // RA is set to the address after the call site, so the dispatched routine returns as a
        // jump-and-link would. Every call below follows this rule.
        c.RA = 2147917840u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147917816u);
        // addiu r2, r2, 8191
        c.V0 = c.V0 + 8191u;
        // 4294959104 clears the low 13 bits. With the 8191 added first, this rounds up to a
        // multiple of 8192: 32416 becomes 40960, and the shift by 13 gives 5.
        c.V1 = 4294959104u;
        // and r2, r2, r3
        c.V0 = c.V0 & c.V1;
        // Negative values get the signed-division adjustment before the arithmetic shift. The
        // masked value is already a multiple of 8192, so the quotient does not change.
        if ((int)c.V0 < 0)
        {
            // addiu r2, r2, 8191
            c.V0 = c.V0 + 8191u;
        }
        // lw ra, 16(sp)
        c.RA = m.ReadU32(c.SP + 16u);
        // sra r2, r2, 13
        c.V0 = (uint)((int)(c.V0) >> 13);
        // addiu sp, sp, 24
        c.SP = c.SP + 24u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenu_func30(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        // sw r17, 20(sp)
        m.WriteU32(c.SP + 20u, c.S1);
        // move r17, r4
        c.S1 = c.A0;
        // sw ra, 24(sp)
        m.WriteU32(c.SP + 24u, c.RA);
        // sw r16, 16(sp)
        m.WriteU32(c.SP + 16u, c.S0);
        c.RA = 2147917904u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147996460u);
        // move r4, r17
        c.A0 = c.S1;
        c.RA = 2147917912u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147917824u);
        // move r4, r17
        c.A0 = c.S1;
        c.A1 = 2148073472u;
        // addiu r5, r5, 7336
        c.A1 = c.A1 + 7336u;
        // sb r2, 3(r17)
        m.WriteU8(c.S1 + 3u, (byte)c.V0);
        // li r2, 19
        c.V0 = 19u;
        // sb r2, 2(r17)
        m.WriteU8(c.S1 + 2u, (byte)c.V0);
        c.RA = 2147917940u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147996528u);
        // addiu r4, r17, 96
        c.A0 = c.S1 + 96u;
        c.A1 = 2148073472u;
        // addiu r5, r5, 7364
        c.A1 = c.A1 + 7364u;
        // li r6, 32
        c.A2 = 32u;
        c.RA = 2147917960u;
        // These four calls use ranges that run end to end. Data-base offsets 7364, 7396, 7524 and
        // 7652 pair with block offsets 96, 128, 256 and 384, with lengths 32, 128, 128 and 128,
        // covering 416 bytes in all.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148061152u);
        // addiu r4, r17, 128
        c.A0 = c.S1 + 128u;
        // S0 keeps the start of the 128-byte ranges so the next two calls can step it by 128.
        c.S0 = 2148073472u;
        // addiu r16, r16, 7396
        c.S0 = c.S0 + 7396u;
        // move r5, r16
        c.A1 = c.S0;
        // li r6, 128
        c.A2 = 128u;
        c.RA = 2147917984u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148061152u);
        // addiu r4, r17, 256
        c.A0 = c.S1 + 256u;
        // addiu r5, r16, 128
        c.A1 = c.S0 + 128u;
        // li r6, 128
        c.A2 = 128u;
        c.RA = 2147918000u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148061152u);
        // addiu r4, r17, 384
        c.A0 = c.S1 + 384u;
        // addiu r5, r16, 256
        c.A1 = c.S0 + 256u;
        // li r6, 128
        c.A2 = 128u;
        c.RA = 2147918016u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148061152u);
        // lw ra, 24(sp)
        c.RA = m.ReadU32(c.SP + 24u);
        // lw r17, 20(sp)
        c.S1 = m.ReadU32(c.SP + 20u);
        // lw r16, 16(sp)
        c.S0 = m.ReadU32(c.SP + 16u);
        // addiu sp, sp, 32
        c.SP = c.SP + 32u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_funcA0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        c.V0 = 2148073472u;
        // move r4, r5
        c.A0 = c.A1;
        // sw ra, 16(sp)
        m.WriteU32(c.SP + 16u, c.RA);
        // addiu r5, r2, 7316
        c.A1 = c.V0 + 7316u;
        c.RA = 2147918060u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147996648u);
        // lw ra, 16(sp)
        c.RA = m.ReadU32(c.SP + 16u);
        // addiu sp, sp, 24
        c.SP = c.SP + 24u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_funcC0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        c.V0 = 2148073472u;
        // sw ra, 16(sp)
        m.WriteU32(c.SP + 16u, c.RA);
        // lbu r6, 3(r4)
        c.A2 = (uint)m.ReadU8(c.A0 + 3u);
        // move r4, r5
        c.A0 = c.A1;
        // addiu r5, r2, 7316
        c.A1 = c.V0 + 7316u;
        // sll r6, r6, 13
        c.A2 = c.A2 << (13 & 0x1F);
        c.RA = 2147918108u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147996712u);
        // lw ra, 16(sp)
        c.RA = m.ReadU32(c.SP + 16u);
        // addiu sp, sp, 24
        c.SP = c.SP + 24u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_funcD1(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        // sw ra, 16(sp)
        m.WriteU32(c.SP + 16u, c.RA);
        c.RA = 2147918140u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147917816u);
        // addiu r3, r2, 127
        c.V1 = c.V0 + 127u;
        // 4294967168 clears the low 7 bits. With the +127 this rounds up to a multiple of 128:
        // 1000 becomes 1024, and 1024 stays 1024.
        c.V0 = 4294967168u;
        // lw ra, 16(sp)
        c.RA = m.ReadU32(c.SP + 16u);
        c.V0 = c.V1 & c.V0;
        // addiu sp, sp, 24
        c.SP = c.SP + 24u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_funcD0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 48u;
        // sw r16, 32(sp)
        m.WriteU32(c.SP + 32u, c.S0);
        // move r16, r5
        c.S0 = c.A1;
        // sw r17, 36(sp)
        m.WriteU32(c.SP + 36u, c.S1);
        // sw ra, 40(sp)
        m.WriteU32(c.SP + 40u, c.RA);
        // move r17, r6
        c.S1 = c.A2;
        c.RA = 2147918192u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147917816u);
        // addiu r2, r2, 127
        c.V0 = c.V0 + 127u;
        c.V1 = 4294967168u;
        c.V0 = c.V0 & c.V1;
        c.A2 = 2148073472u;
        // This is 7 here and 6 in gt2_main_funcE2; otherwise the two routines match.
        c.A0 = 7u;
        c.A1 = c.S0;
        c.A2 = c.A2 + 7316u;
        c.A3 = c.S1;
        // sw r0, 16(sp)
        m.WriteU32(c.SP + 16u, 0u);
        // sw r2, 20(sp)
        m.WriteU32(c.SP + 20u, c.V0);
        // sw r0, 24(sp)
        m.WriteU32(c.SP + 24u, 0u);
        c.RA = 2147918240u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147997272u);
        // lw ra, 40(sp)
        c.RA = m.ReadU32(c.SP + 40u);
        // lw r17, 36(sp)
        c.S1 = m.ReadU32(c.SP + 36u);
        // lw r16, 32(sp)
        c.S0 = m.ReadU32(c.SP + 32u);
        // addiu sp, sp, 48
        c.SP = c.SP + 48u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_funcE2(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 48u;
        // sw r16, 32(sp)
        m.WriteU32(c.SP + 32u, c.S0);
        // move r16, r5
        c.S0 = c.A1;
        // sw r17, 36(sp)
        m.WriteU32(c.SP + 36u, c.S1);
        // sw ra, 40(sp)
        m.WriteU32(c.SP + 40u, c.RA);
        // move r17, r6
        c.S1 = c.A2;
        c.RA = 2147918288u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147917816u);
        // addiu r2, r2, 127
        c.V0 = c.V0 + 127u;
        c.V1 = 4294967168u;
        c.V0 = c.V0 & c.V1;
        c.A2 = 2148073472u;
        c.A0 = 6u;
        c.A1 = c.S0;
        c.A2 = c.A2 + 7316u;
        c.A3 = c.S1;
        // sw r0, 16(sp)
        m.WriteU32(c.SP + 16u, 0u);
        // sw r2, 20(sp)
        m.WriteU32(c.SP + 20u, c.V0);
        // sw r0, 24(sp)
        m.WriteU32(c.SP + 24u, 0u);
        c.RA = 2147918336u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147997272u);
        // lw ra, 40(sp)
        c.RA = m.ReadU32(c.SP + 40u);
        // lw r17, 36(sp)
        c.S1 = m.ReadU32(c.SP + 36u);
        // lw r16, 32(sp)
        c.S0 = m.ReadU32(c.SP + 32u);
        // addiu sp, sp, 48
        c.SP = c.SP + 48u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenu_func31(CpuContext c, IMemory m)
    {
        // Copies 512 bytes from the first argument to the start of the second. Then it copies
        // 31900 bytes from the base to second + 512. Last, it stores at second + 32412 a value
        // computed over the first 32412 bytes (512 + 31900).
        c.SP = c.SP - 32u;
        // move r2, r4
        c.V0 = c.A0;
        // sw r17, 20(sp)
        m.WriteU32(c.SP + 20u, c.S1);
        // move r17, r5
        c.S1 = c.A1;
        // move r4, r17
        c.A0 = c.S1;
        // move r5, r2
        c.A1 = c.V0;
        // li r6, 512
        c.A2 = 512u;
        // sw r16, 16(sp)
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 2149384192u;
        // sw ra, 24(sp)
        m.WriteU32(c.SP + 24u, c.RA);
        // subi r16, r16, 26400
        c.S0 = c.S0 - 26400u;
        c.RA = 2147918404u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148061152u);
        // addiu r4, r17, 512
        c.A0 = c.S1 + 512u;
        // move r5, r16
        c.A1 = c.S0;
        // li r6, 31900
        c.A2 = 31900u;
        c.RA = 2147918420u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148061152u);
        // move r4, r17
        c.A0 = c.S1;
        // li r5, 32412
        c.A1 = 32412u;
        c.RA = 2147918432u;
        // This must run after both copies because it covers all 32412 bytes. The result lands just
        // past that range, so it is not part of its own input. gt2_main_shared_racemenu_func3010
        // returns 32416, which is this range plus the stored word.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148020600u);
        // sw r2, 32412(r17)
        m.WriteU32(c.S1 + 32412u, c.V0);
        // lw ra, 24(sp)
        c.RA = m.ReadU32(c.SP + 24u);
        // lw r17, 20(sp)
        c.S1 = m.ReadU32(c.SP + 20u);
        // lw r16, 16(sp)
        c.S0 = m.ReadU32(c.SP + 16u);
        // addiu sp, sp, 32
        c.SP = c.SP + 32u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_funcE1(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        // sw r16, 16(sp)
        m.WriteU32(c.SP + 16u, c.S0);
        // Copies 31900 bytes from second argument + 512 back to the base, then passes the base to
        // another routine.
        c.S0 = 2149384192u;
        c.S0 = c.S0 - 26400u;
        c.A0 = c.S0;
        // addiu r5, r5, 512
        c.A1 = c.A1 + 512u;
        // sw ra, 20(sp)
        m.WriteU32(c.SP + 20u, c.RA);
        // li r6, 31900
        c.A2 = 31900u;
        c.RA = 2147918492u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148061152u);
        c.A0 = c.S0;
        c.RA = 2147918500u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147918664u);
        // lw ra, 20(sp)
        c.RA = m.ReadU32(c.SP + 20u);
        // lw r16, 16(sp)
        c.S0 = m.ReadU32(c.SP + 16u);
        // addiu sp, sp, 24
        c.SP = c.SP + 24u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_arcade_bcopy0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        c.V0 = 2149384192u;
        // subi r2, r2, 26400
        c.V0 = c.V0 - 26400u;
        // addiu r4, r5, 15988
        c.A0 = c.A1 + 15988u;
        // addiu r5, r2, 31900
        c.A1 = c.V0 + 31900u;
        // sw ra, 16(sp)
        m.WriteU32(c.SP + 16u, c.RA);
        // li r6, 16424
        c.A2 = 16424u;
        c.RA = 2147918548u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148065220u);
        // lw ra, 16(sp)
        c.RA = m.ReadU32(c.SP + 16u);
        // addiu sp, sp, 24
        c.SP = c.SP + 24u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_menuarcade_func3(CpuContext c, IMemory m)
    {
        // addiu r2, r5, 15988
        c.V0 = c.A1 + 15988u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_menu_func3(CpuContext c, IMemory m)
    {
        // addiu r2, r5, 1048
        c.V0 = c.A1 + 1048u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_menu_func4(CpuContext c, IMemory m)
    {
        // addiu r2, r5, 5656
        c.V0 = c.A1 + 5656u;
    }
    /// <summary>
    /// Offsets 15496, 15660, 15824 and 15988 (gt2_main_shared_menuarcade_func3) are 164 bytes
    /// apart. Only the second argument is used.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_menu_func5(CpuContext c, IMemory m)
    {
        // addiu r2, r5, 15496
        c.V0 = c.A1 + 15496u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_menu_func6(CpuContext c, IMemory m)
    {
        // addiu r2, r5, 15660
        c.V0 = c.A1 + 15660u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_menu_func7(CpuContext c, IMemory m)
    {
        // addiu r2, r5, 15824
        c.V0 = c.A1 + 15824u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_funcE0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        // move r4, r5
        c.A0 = c.A1;
        // sw ra, 20(sp)
        m.WriteU32(c.SP + 20u, c.RA);
        // sw r16, 16(sp)
        m.WriteU32(c.SP + 16u, c.S0);
        // lw r16, 32412(r4)
        c.S0 = m.ReadU32(c.A0 + 32412u);
        // li r5, 32412
        c.A1 = 32412u;
        c.RA = 2147918640u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148020600u);
        // lw ra, 20(sp)
        c.RA = m.ReadU32(c.SP + 20u);
        // XOR is zero only when the stored and recomputed values match, so the result is 1 on a
        // match and 0 otherwise.
        c.S0 = c.S0 ^ c.V0;
        c.V0 = (uint)(c.S0 < 1u ? 1 : 0);
        // lw r16, 16(sp)
        c.S0 = m.ReadU32(c.SP + 16u);
        // addiu sp, sp, 24
        c.SP = c.SP + 24u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_funcE10(CpuContext c, IMemory m)
    {
        // Copies 40 bytes from the first argument, 20 at offsets 72–91 and 20 at 154–173, back to
        // back into a fixed destination. Left/right pairs let either side be unaligned.
        c.V0 = 2148139008u;
        c.A3 = c.V0 + 28396u;
        c.V1 = m.ReadWordLeft(c.V1, c.A0 + 75u);
        c.V1 = m.ReadWordRight(c.V1, c.A0 + 72u);
        c.A1 = m.ReadWordLeft(c.A1, c.A0 + 79u);
        c.A1 = m.ReadWordRight(c.A1, c.A0 + 76u);
        c.A2 = m.ReadWordLeft(c.A2, c.A0 + 83u);
        c.A2 = m.ReadWordRight(c.A2, c.A0 + 80u);
        m.WriteWordLeft(c.A3 + 3u, c.V1);
        m.WriteWordRight(c.A3 + 0u, c.V1);
        m.WriteWordLeft(c.A3 + 7u, c.A1);
        m.WriteWordRight(c.A3 + 4u, c.A1);
        m.WriteWordLeft(c.A3 + 11u, c.A2);
        m.WriteWordRight(c.A3 + 8u, c.A2);
        c.V1 = m.ReadWordLeft(c.V1, c.A0 + 87u);
        c.V1 = m.ReadWordRight(c.V1, c.A0 + 84u);
        c.A1 = m.ReadWordLeft(c.A1, c.A0 + 91u);
        c.A1 = m.ReadWordRight(c.A1, c.A0 + 88u);
        m.WriteWordLeft(c.A3 + 15u, c.V1);
        m.WriteWordRight(c.A3 + 12u, c.V1);
        m.WriteWordLeft(c.A3 + 19u, c.A1);
        m.WriteWordRight(c.A3 + 16u, c.A1);
        // A3 is reused as scratch below, so the destination is rebuilt in V0 and the offsets
        // continue at 20.
        c.V0 = c.V0 + 28396u;
        c.V1 = m.ReadWordLeft(c.V1, c.A0 + 157u);
        c.V1 = m.ReadWordRight(c.V1, c.A0 + 154u);
        c.A1 = m.ReadWordLeft(c.A1, c.A0 + 161u);
        c.A1 = m.ReadWordRight(c.A1, c.A0 + 158u);
        c.A2 = m.ReadWordLeft(c.A2, c.A0 + 165u);
        c.A2 = m.ReadWordRight(c.A2, c.A0 + 162u);
        c.A3 = m.ReadWordLeft(c.A3, c.A0 + 169u);
        c.A3 = m.ReadWordRight(c.A3, c.A0 + 166u);
        m.WriteWordLeft(c.V0 + 23u, c.V1);
        m.WriteWordRight(c.V0 + 20u, c.V1);
        m.WriteWordLeft(c.V0 + 27u, c.A1);
        m.WriteWordRight(c.V0 + 24u, c.A1);
        m.WriteWordLeft(c.V0 + 31u, c.A2);
        m.WriteWordRight(c.V0 + 28u, c.A2);
        m.WriteWordLeft(c.V0 + 35u, c.A3);
        m.WriteWordRight(c.V0 + 32u, c.A3);
        c.V1 = m.ReadWordLeft(c.V1, c.A0 + 173u);
        c.V1 = m.ReadWordRight(c.V1, c.A0 + 170u);
        m.WriteWordLeft(c.V0 + 39u, c.V1);
        m.WriteWordRight(c.V0 + 36u, c.V1);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func16_1418(CpuContext c, IMemory m)
    {
        // The frame is 56 bytes, so the fifth argument sits in the caller's slot at 72(sp), that
        // is 56 + 16.
        c.SP = c.SP - 56u;
        // sw r16, 32(sp)
        m.WriteU32(c.SP + 32u, c.S0);
        // move r16, r4
        c.S0 = c.A0;
        // sw r17, 36(sp)
        m.WriteU32(c.SP + 36u, c.S1);
        // sw r19, 44(sp)
        m.WriteU32(c.SP + 44u, c.S3);
        // move r19, r7
        c.S3 = c.A3;
        // move r7, r6
        c.A3 = c.A2;
        // sw ra, 48(sp)
        m.WriteU32(c.SP + 48u, c.RA);
        // sw r18, 40(sp)
        m.WriteU32(c.SP + 40u, c.S2);
        // lw r4, 4(r16)
        c.A0 = m.ReadU32(c.S0 + 4u);
        // lh r6, 8(r16)
        c.A2 = (uint)(short)m.ReadU16(c.S0 + 8u);
        // lw r18, 72(sp)
        c.S2 = m.ReadU32(c.SP + 72u);
        // move r17, r5
        c.S1 = c.A1;
        c.RA = 2147918900u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921560u);
        // A0 becomes the second argument on both paths. Only a nonzero result triggers the extra
        // call.
        if (c.V0 == 0u)
        {
            // move r4, r17
            c.A0 = c.S1;
        }
        else
        {
            // move r4, r17
            c.A0 = c.S1;
            c.A1 = 2148073472u;
            // subi r5, r5, 1420
            c.A1 = c.A1 - 1420u;
            c.RA = 2147918920u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148061216u);
        }
        c.A0 = c.S0 + 12u;
        c.A1 = 2148073472u;
        c.A1 = c.A1 + 7804u;
        // The third argument is the signed halfword at offset 10.
        c.A2 = (uint)(short)m.ReadU16(c.S0 + 10u);
        c.A3 = 128u;
        c.RA = 2147918944u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147923272u);
        c.A1 = c.S1;
        // The pointer at offset 4 is read again after the call, and the result goes to its offset
        // 20.
        c.V1 = m.ReadU32(c.S0 + 4u);
        c.A2 = c.S3 + 5u;
        m.WriteU32(c.V1 + 20u, c.V0);
        // lh r3, 8(r16)
        c.V1 = (uint)(short)m.ReadU16(c.S0 + 8u);
        // The sixth argument is -2. The fifth is the signed halfword at offset 8 and the seventh
        // is 0.
        c.V0 = 4294967294u;
        m.WriteU32(c.SP + 20u, c.V0);
        m.WriteU32(c.SP + 24u, 0u);
        // sw r3, 16(sp)
        m.WriteU32(c.SP + 16u, c.V1);
        // lw r4, 4(r16)
        c.A0 = m.ReadU32(c.S0 + 4u);
        // move r7, r18
        c.A3 = c.S2;
        c.RA = 2147918992u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921728u);
        // lw r4, 0(r16)
        c.A0 = m.ReadU32(c.S0 + 0u);
        // lw r5, 16(r16)
        c.A1 = m.ReadU32(c.S0 + 16u);
        c.RA = 2147919008u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147995684u);
        // li r3, 4
        c.V1 = 4u;
        // sh r3, 4(r2)
        m.WriteU16(c.V0 + 4u, (ushort)(c.V1 & 0xFFFFu));
        // li r3, 6
        c.V1 = 6u;
        // sh r3, 6(r2)
        m.WriteU16(c.V0 + 6u, (ushort)(c.V1 & 0xFFFFu));
        // subi r3, r18, 12
        c.V1 = c.S2 - 12u;
        // sh r19, 0(r2)
        m.WriteU16(c.V0 + 0u, (ushort)(c.S3 & 0xFFFFu));
        // sh r3, 2(r2)
        m.WriteU16(c.V0 + 2u, (ushort)(c.V1 & 0xFFFFu));
        // lw r4, 0(r16)
        c.A0 = m.ReadU32(c.S0 + 0u);
        // li r5, 544
        c.A1 = 544u;
        c.RA = 2147919048u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998276u);
        // lw ra, 48(sp)
        c.RA = m.ReadU32(c.SP + 48u);
        // lw r19, 44(sp)
        c.S3 = m.ReadU32(c.SP + 44u);
        // lw r18, 40(sp)
        c.S2 = m.ReadU32(c.SP + 40u);
        // lw r17, 36(sp)
        c.S1 = m.ReadU32(c.SP + 36u);
        // lw r16, 32(sp)
        c.S0 = m.ReadU32(c.SP + 32u);
        // addiu sp, sp, 56
        c.SP = c.SP + 56u;
    }
}
