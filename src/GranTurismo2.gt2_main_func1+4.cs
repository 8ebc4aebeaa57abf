/*
 * Five mode-driven handlers that share one structure. Each takes a mode in A0, and only modes 0, 1
 * and 2 do any work; other values return −1. Each loads a base pointer from the global word at
 * 0x801D0000 − 27476 and leaves a status code in V0, with −1 as the default. Registers live in
 * CpuContext and memory is reached only through IMemory. Each method lowers ctx.SP, saves RA and
 * the S registers it uses there and restores them on exit, following the MIPS o32 convention. The
 * handlers share fields through the base pointer: the index at +16, the halfword table at +12, the
 * state at +0, the pointer at +36 with the routine that follows its store, the pair at +40/+44,
 * and the blocks at +2360 and +2136.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

public static partial class GranTurismo2
{
    /// <summary>
    /// A0 is the mode and A1 is kept in S5 until it is stored into the stack record at +16. The
    /// result is always S4, copied to V0 at L10, and is one of −1, 1, 3, 10, 12 or 13.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void gt2_main_func1(CpuContext ctx, IMemory mem)
    {
        // The 88-byte frame holds RA and S0–S5 at SP+56..80. SP+16 and SP+20 carry the fifth and
        // sixth call arguments, and SP+24..55 is a local record used by the block at L51.
        ctx.SP -= 88U;
        mem.WriteU32(ctx.SP + 76U, ctx.S5);
        ctx.S5 = ctx.A1;
        mem.WriteU32(ctx.SP + 72U, ctx.S4);
        ctx.V0 = 2149384192U; // 0x801D0000
        mem.WriteU32(ctx.SP + 60U, ctx.S1);
        // This is the shared base pointer read from 0x801D0000 − 27476 = 0x801C94AC. The other
        // four methods read the same word.
        ctx.S1 = mem.ReadU32(ctx.V0 - 27476U);
        ctx.V0 = 1U;
        mem.WriteU32(ctx.SP + 80U, ctx.RA);
        mem.WriteU32(ctx.SP + 68U, ctx.S3);
        mem.WriteU32(ctx.SP + 64U, ctx.S2);
        mem.WriteU32(ctx.SP + 56U, ctx.S0);
        // The signed halfword at +2352 becomes an index that is later scaled by 92 into an array
        // at +4800.
        ctx.S2 = (uint)(short)mem.ReadU16(ctx.S1 + 2352U);
        // S4 starts at −1 on every path. Mode 1 goes to L9 and mode 2 runs the record block at L51
        // and returns −1. Every other mode returns −1 at once.
        if (ctx.A0 == ctx.V0) { ctx.S4 = 4294967295U; goto L9; }
        ctx.S4 = 4294967295U; // 0xFFFFFFFF
        ctx.V0 = (uint)(((int)ctx.A0) < ((int)2U) ? 1 : 0);
        if (ctx.V0 != 0) { goto L10; }
        ctx.V0 = 2U;
        if (ctx.A0 == ctx.V0) { ctx.V0 = ctx.S4; goto L51; }
        goto L10;
    L9: 
        ctx.V0 = (uint)(short)mem.ReadU16(ctx.S1 + 18U);
        ctx.V1 = mem.ReadU16(ctx.S1 + 18U);
        // A signed countdown at +18 that is zero or negative is left unstored and skipped.
        if (((int)ctx.V0) <= 0) { ctx.V0 = ctx.V1 - 1U; goto L20; }
        ctx.V0 = ctx.V1 - 1U;
        mem.WriteU16(ctx.S1 + 18U, (ushort)ctx.V0);
        ctx.V0 = ctx.V0 << 16;
        // Shifting left by 16 tests the low 16 bits of the decremented count: 1 becomes 0 and runs
        // the block below, while 5 becomes 4 and skips to L20.
        if (ctx.V0 != 0) { goto L20; }
        // The byte at +1874 is cleared either way, but a negative index skips the call because
        // there is no array entry to pass.
        if (((int)ctx.S2) < 0) { mem.WriteU8(ctx.S1 + 1874U, (byte)(0)); goto L30; }
        mem.WriteU8(ctx.S1 + 1874U, (byte)(0));
        ctx.A0 = ctx.S1 + 1874U;
        // The offset is built without a multiply: S2·2 + S2 = 3·S2, ·8 = 24·S2, − S2 = 23·S2, ·4 =
        // 92·S2. For S2 = 3, A1 = S1 + 276 + 4800 = S1 + 5076.
        ctx.A1 = ctx.S2 << 1;
        ctx.A1 = ctx.A1 + ctx.S2;
        ctx.A1 = ctx.A1 << 3;
        ctx.A1 = ctx.A1 - ctx.S2;
        ctx.A1 = ctx.A1 << 2;
        ctx.A1 = ctx.S1 + ctx.A1;
        ctx.A1 = ctx.A1 + 4800U;
        // RA gets the call-site link value before each Dispatcher.Call, as a jump-and-link would
        // set it.
        ctx.RA = unchecked((uint)(int)(2147942452U));
        Dispatcher.Call(ctx, mem, 2148060892U);
    L30: 
        ctx.S0 = ctx.S1 + 1752U;
        ctx.A0 = ctx.S0;
        ctx.RA = unchecked((uint)(int)(2147942464U));
        Dispatcher.Call(ctx, mem, 2147956300U);
        ctx.A0 = mem.ReadU32(ctx.S0 + 36U);
        ctx.RA = unchecked((uint)(int)(2147942476U));
        Dispatcher.Call(ctx, mem, 2148061124U);
        mem.WriteU16(ctx.S0 + 28U, (ushort)ctx.V0);
    L20: 
        ctx.V0 = (uint)(short)mem.ReadU16(ctx.S1 + 16U);
        ctx.V1 = mem.ReadU32(ctx.S1 + 12U);
        ctx.V0 = ctx.V0 << 1;
        ctx.V1 = ctx.V1 + ctx.V0;
        ctx.V0 = (uint)(short)mem.ReadU16(ctx.V1);
        // A nonzero entry makes one call on S1+1752 and returns 3 without running the record
        // block.
        if (ctx.V0 == 0) { ctx.V0 = 4294967295U; goto L33; }
        ctx.V0 = 4294967295U; // 0xFFFFFFFF
        ctx.A0 = ctx.S1 + 1752U;
        ctx.RA = unchecked((uint)(int)(2147942520U));
        Dispatcher.Call(ctx, mem, 2147956448U);
        ctx.S4 = 3U;
        goto L10;
    L33: 
        ctx.V1 = (uint)(short)mem.ReadU16(ctx.S1 + 1872U);
        if (ctx.V1 == ctx.V0) { goto L34; }
        if (((int)ctx.V1) < 0) { goto L51; }
        if (ctx.V1 != 0) { goto L51; }
        goto L36;
    L34: 
        ctx.A0 = 2U;
        ctx.RA = unchecked((uint)(int)(2147942576U));
        Dispatcher.Call(ctx, mem, 2147878976U);
        ctx.A0 = ctx.S1 + 1752U;
        ctx.RA = unchecked((uint)(int)(2147942584U));
        Dispatcher.Call(ctx, mem, 2147956448U);
        ctx.V0 = 12U;
        goto L59;
    L36: 
        ctx.A0 = 1U;
        ctx.RA = unchecked((uint)(int)(2147942600U));
        Dispatcher.Call(ctx, mem, 2147878976U);
        ctx.A0 = ctx.S1 + 1752U;
        ctx.RA = unchecked((uint)(int)(2147942608U));
        Dispatcher.Call(ctx, mem, 2147956448U);
        // The state halfword at S1+0 picks the next step: 0 goes to L55, 2 calls with the array
        // entry, and any other value gives −1 after the record block.
        ctx.V1 = (uint)(short)mem.ReadU16(ctx.S1);
        if (ctx.V1 == 0) { goto L55; }
        ctx.V0 = 2U;
        if (ctx.V1 != ctx.V0) { goto L51; }
        ctx.A0 = ctx.S2 << 1;
        ctx.A0 = ctx.A0 + ctx.S2;
        ctx.A0 = ctx.A0 << 3;
        ctx.A0 = ctx.A0 - ctx.S2;
        // V0 holds 2 here, so this is the same 92·S2 offset as above. Now the array entry is the
        // first argument and S1+1874 the second, the reverse of the earlier call.
        ctx.A0 = ctx.A0 << ((int)ctx.V0 & 31);
        ctx.A0 = ctx.S1 + ctx.A0;
        ctx.A0 = ctx.A0 + 4800U;
        ctx.A1 = ctx.S1 + 1874U;
        ctx.RA = unchecked((uint)(int)(2147942664U));
        Dispatcher.Call(ctx, mem, 2147913768U);
        ctx.V0 = 12U;
    // L59 reloads the +18 countdown with 12 and returns 10 after the record block. If nothing else
    // writes +18, the block at L30 next runs on the twelfth later mode-1 call.
    L59: 
        mem.WriteU16(ctx.S1 + 18U, (ushort)ctx.V0);
        ctx.S4 = 10U;
        goto L51;
    L55: 
        ctx.V0 = 2U;
        // L55 calls with S1+7876 and S1+1874, then makes a six-argument call on the block at
        // S1+2360.
        ctx.S0 = ctx.S1 + 7876U;
        ctx.A0 = ctx.S0;
        ctx.A1 = ctx.S1 + 1874U;
        ctx.RA = unchecked((uint)(int)(2147942696U));
        Dispatcher.Call(ctx, mem, 2147913768U);
        ctx.S3 = ctx.S1 + 2360U;
        ctx.A0 = ctx.S3;
        ctx.A1 = ctx.S2;
        ctx.A2 = ctx.S0;
        ctx.A3 = ctx.S1 + 9892U;
        ctx.V0 = 32768U;
        ctx.V0 = ctx.S1 + ctx.V0;
        // The fifth argument is the word at S1 + 42660 (32768 + 9892), and the sixth is S1+7968.
        ctx.V1 = mem.ReadU32(ctx.V0 + 9892U);
        ctx.V0 = ctx.S1 + 7968U;
        mem.WriteU32(ctx.SP + 20U, ctx.V0);
        mem.WriteU32(ctx.SP + 16U, ctx.V1);
        ctx.RA = unchecked((uint)(int)(2147942744U));
        Dispatcher.Call(ctx, mem, 2147914776U);
        // A zero result goes to L69. Otherwise a second call on S3 runs, and only a result of
        // exactly 1 reaches L64, because V0 ^ 1 is then 0.
        if (ctx.V0 == 0) { goto L69; }
        ctx.A0 = ctx.S3;
        ctx.RA = unchecked((uint)(int)(2147942760U));
        Dispatcher.Call(ctx, mem, 2147914204U);
        ctx.V0 = ctx.V0 ^ 1U;
        if (ctx.V0 == 0) { goto L64; }
    L69: 
        ctx.V0 = 2149515264U; // 0x801F0000
        ctx.V0 = ctx.V0 - 1412U;
        mem.WriteU32(ctx.S1 + 36U, ctx.V0);
        ctx.RA = unchecked((uint)(int)(2147942784U));
        Dispatcher.Call(ctx, mem, 2147938208U);
        ctx.S4 = 1U;
        goto L10;
    L64: 
        ctx.S4 = 13U;
        ctx.A1 = (uint)(short)mem.ReadU16(ctx.S1 + 16U);
        ctx.A0 = ctx.S3;
        ctx.RA = unchecked((uint)(int)(2147942808U));
        Dispatcher.Call(ctx, mem, 2147915460U);
        if (ctx.V0 == 0) { goto L73; }
        goto L51;
    L73: 
        ctx.S4 = 12U;
    L51: 
        ctx.A1 = (uint)(short)mem.ReadU16(ctx.S1 + 48U);
        ctx.A0 = ctx.SP + 24U;
        ctx.RA = unchecked((uint)(int)(2147942832U));
        Dispatcher.Call(ctx, mem, 2147921000U);
        // 0xFF9FFFFF clears bits 21–22 and 0x200000 then sets bit 21, so those bits end as 01
        // whatever they held: 0x00600000 becomes 0x00200000.
        ctx.V1 = 4288610304U; // 0xFF9F0000
        ctx.V1 = ctx.V1 | 65535U;
        ctx.S0 = ctx.SP + 24U;
        ctx.A0 = ctx.S0;
        ctx.A1 = 2149384192U; // 0x801D0000
        ctx.V0 = mem.ReadU32(ctx.S0 + 12U);
        // A1 points 8 bytes past the global base-pointer word.
        ctx.A1 = ctx.A1 - 27468U;
        ctx.V0 = ctx.V0 & ctx.V1;
        ctx.V1 = 2097152U;
        ctx.V0 = ctx.V0 | ctx.V1;
        mem.WriteU32(ctx.S0 + 12U, ctx.V0);
        ctx.RA = unchecked((uint)(int)(2147942880U));
        Dispatcher.Call(ctx, mem, 2147998336U);
        ctx.V1 = 34340864U; // 0x020C0000
        // V1 is 0x020C0000 | 0x3060 = 0x020C3060 and is stored at record+20, beside the caller's
        // A1 at +16 and a 1 byte at +28.
        ctx.V1 = ctx.V1 | 12384U;
        ctx.A0 = ctx.S0;
        // S1 is reused from here on because the base pointer is no longer needed.
        ctx.S1 = 2149515264U; // 0x801F0000
        ctx.S1 = ctx.S1 - 1086U;
        ctx.A1 = ctx.S1;
        ctx.A2 = 0U;
        ctx.V0 = 1U;
        mem.WriteU8(ctx.S0 + 28U, (byte)(ctx.V0));
        mem.WriteU32(ctx.S0 + 16U, ctx.S5);
        mem.WriteU32(ctx.S0 + 20U, ctx.V1);
        ctx.RA = unchecked((uint)(int)(2147942928U));
        Dispatcher.Call(ctx, mem, 2147921212U);
        ctx.A0 = ctx.S0;
        ctx.A1 = ctx.S1;
        ctx.A2 = 328U;
        // A2 is 328 minus the previous call's result; a result of 40 gives 288. The fifth argument
        // at SP+16 is zero.
        ctx.A2 = ctx.A2 - ctx.V0;
        ctx.A3 = 124U;
        mem.WriteU32(ctx.SP + 16U, 0U);
        ctx.RA = unchecked((uint)(int)(2147942956U));
        Dispatcher.Call(ctx, mem, 2147921040U);
    L10: 
        ctx.V0 = ctx.S4;
        ctx.RA = mem.ReadU32(ctx.SP + 80U);
        ctx.S5 = mem.ReadU32(ctx.SP + 76U);
        ctx.S4 = mem.ReadU32(ctx.SP + 72U);
        ctx.S3 = mem.ReadU32(ctx.SP + 68U);
        ctx.S2 = mem.ReadU32(ctx.SP + 64U);
        ctx.S1 = mem.ReadU32(ctx.SP + 60U);
        ctx.S0 = mem.ReadU32(ctx.SP + 56U);
        ctx.SP = ctx.SP + 88U;
    }

    /// <summary>
    /// Returns −1, 1 or 13. Mode 0 makes a call on the +2360 block and mode 1 branches on a
    /// routine's result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void gt2_main_func6(CpuContext ctx, IMemory mem)
    {
        ctx.SP -= 32U;
        mem.WriteU32(ctx.SP + 20U, ctx.S1);
        ctx.S1 = ctx.A0;
        mem.WriteU32(ctx.SP + 24U, ctx.S2);
        ctx.S2 = 4294967295U; // 0xFFFFFFFF
        ctx.V0 = 2149384192U; // 0x801D0000
        mem.WriteU32(ctx.SP + 16U, ctx.S0);
        ctx.S0 = mem.ReadU32(ctx.V0 - 27476U);
        ctx.V0 = 1U;
        // RA is saved on both branches. Mode 1 goes to L17, and mode 2 or any negative mode
        // returns −1.
        if (ctx.S1 == ctx.V0) { mem.WriteU32(ctx.SP + 28U, ctx.RA); goto L17; }
        mem.WriteU32(ctx.SP + 28U, ctx.RA);
        ctx.V0 = (uint)(((int)ctx.S1) < ((int)2U) ? 1 : 0);
        if (ctx.V0 == 0) { ctx.V0 = ctx.S2; goto L13; }
        ctx.V0 = ctx.S2;
        if (ctx.S1 != 0) { goto L13; }
        // A nonzero result from the +2360 call goes to L25 and returns 1. A zero result stores the
        // +40/+44 pair, calls, and returns −1.
        ctx.A1 = (uint)(short)mem.ReadU16(ctx.S0 + 16U);
        ctx.A0 = ctx.S0 + 2360U;
        ctx.RA = unchecked((uint)(int)(2147943072U));
        Dispatcher.Call(ctx, mem, 2147915500U);
        if (ctx.V0 != 0) { goto L25; }
        ctx.V0 = 2149515264U; // 0x801F0000
        // The pair is 0x801F0000 − 1784 and 452 below it.
        ctx.V0 = ctx.V0 - 1784U;
        mem.WriteU32(ctx.S0 + 40U, ctx.V0);
        ctx.V0 = ctx.V0 - 452U;
        mem.WriteU32(ctx.S0 + 44U, ctx.V0);
        ctx.RA = unchecked((uint)(int)(2147943104U));
        Dispatcher.Call(ctx, mem, 2147938128U);
        ctx.V0 = ctx.S2;
        goto L13;
    L10: 
        ctx.S2 = 13U;
        goto L18;
    L17: 
        ctx.RA = unchecked((uint)(int)(2147943120U));
        Dispatcher.Call(ctx, mem, 2147997644U);
        if (ctx.V0 == 0) { goto L10; }
        if (ctx.V0 != ctx.S1) { goto L25; }
        ctx.V0 = ctx.S2;
        goto L13;
    L25: 
        ctx.V0 = 2149515264U; // 0x801F0000
        ctx.V0 = ctx.V0 - 1459U;
        mem.WriteU32(ctx.S0 + 36U, ctx.V0);
        ctx.RA = unchecked((uint)(int)(2147943164U));
        Dispatcher.Call(ctx, mem, 2147938208U);
        ctx.S2 = 1U;
    L18: 
        ctx.V0 = ctx.S2;
    L13: 
        ctx.RA = mem.ReadU32(ctx.SP + 28U);
        ctx.S2 = mem.ReadU32(ctx.SP + 24U);
        ctx.S1 = mem.ReadU32(ctx.SP + 20U);
        ctx.S0 = mem.ReadU32(ctx.SP + 16U);
        ctx.SP = ctx.SP + 32U;
    }

    /// <summary>
    /// Returns −1, 14 or 15. Mode 0 branches on the state halfword at +0, and mode 2 calls with the
    /// record at +2136.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void gt2_main_func4(CpuContext ctx, IMemory mem)
    {
        ctx.SP -= 40U;
        mem.WriteU32(ctx.SP + 28U, ctx.S1);
        ctx.S1 = ctx.A0;
        mem.WriteU32(ctx.SP + 32U, ctx.S2);
        ctx.S2 = 4294967295U; // 0xFFFFFFFF
        ctx.V0 = 2149384192U; // 0x801D0000
        mem.WriteU32(ctx.SP + 24U, ctx.S0);
        ctx.S0 = mem.ReadU32(ctx.V0 - 27476U);
        ctx.V0 = 1U;
        if (ctx.S1 == ctx.V0) { mem.WriteU32(ctx.SP + 36U, ctx.RA); goto L35; }
        mem.WriteU32(ctx.SP + 36U, ctx.RA);
        ctx.V0 = (uint)(((int)ctx.S1) < ((int)2U) ? 1 : 0);
        if (ctx.V0 == 0) { goto L10; }
        ctx.V0 = ctx.S2;
        // Mode 0 reads the state halfword: 0 goes to L15, 2 goes to L20, and any other value
        // returns −1.
        if (ctx.S1 != 0) { goto L21; }
        ctx.V1 = (uint)(short)mem.ReadU16(ctx.S0);
        if (ctx.V1 == 0) { goto L15; }
        ctx.V0 = 2U;
        if (ctx.V1 == ctx.V0) { goto L20; }
        ctx.V0 = ctx.S2;
        goto L21;
    L10: 
        ctx.V0 = 2U;
        if (ctx.S1 == ctx.V0) { goto L34; }
        ctx.V0 = ctx.S2;
        goto L21;
    L15: 
        ctx.A0 = ctx.S0 + 2360U;
        ctx.A1 = (uint)(short)mem.ReadU16(ctx.S0 + 16U);
        ctx.V0 = ctx.S0 + 7968U;
        mem.WriteU32(ctx.SP + 16U, ctx.V0);
        ctx.V0 = 32768U; // 0x00008000
        ctx.S1 = ctx.S0 + ctx.V0;
        ctx.A3 = mem.ReadU32(ctx.S1 + 9892U);
        ctx.A2 = ctx.S0 + 9892U;
        ctx.RA = unchecked((uint)(int)(2147943352U));
        Dispatcher.Call(ctx, mem, 2147915608U);
        // A nonzero result stores 0x801F0000 − 1711 at +36, calls, and sets 15. Both outcomes
        // continue to L39.
        if (ctx.V0 == 0) { goto L39; }
        ctx.V0 = 2149515264U; // 0x801F0000
        ctx.V0 = ctx.V0 - 1711U;
        mem.WriteU32(ctx.S0 + 36U, ctx.V0);
        ctx.RA = unchecked((uint)(int)(2147943372U));
        Dispatcher.Call(ctx, mem, 2147938208U);
        ctx.S2 = 15U;
    L39: 
        ctx.V1 = 786432U; // 0x000C0000
        ctx.V1 = ctx.V1 | 20624U;
        ctx.V0 = mem.ReadU32(ctx.S1 + 9892U);
        ctx.A0 = ctx.S0 + 2136U;
        mem.WriteU32(ctx.A0 + 12U, ctx.V1);
        ctx.V0 = ctx.V0 + 5388U;
        mem.WriteU32(ctx.A0 + 16U, ctx.V0);
        ctx.RA = unchecked((uint)(int)(2147943408U));
        Dispatcher.Call(ctx, mem, 2147926092U);
        // This stores the same +40/+44 pair as gt2_main_func6, calls, and returns S2, which is −1
        // or 15.
        ctx.V0 = 2149515264U; // 0x801F0000
        ctx.V0 = ctx.V0 - 1784U;
        mem.WriteU32(ctx.S0 + 40U, ctx.V0);
        ctx.V0 = ctx.V0 - 452U;
        mem.WriteU32(ctx.S0 + 44U, ctx.V0);
        ctx.RA = unchecked((uint)(int)(2147943432U));
        Dispatcher.Call(ctx, mem, 2147938128U);
        ctx.V0 = ctx.S2;
        goto L21;
    L20: 
        ctx.A0 = ctx.S0 + 2360U;
        ctx.RA = unchecked((uint)(int)(2147943448U));
        Dispatcher.Call(ctx, mem, 2147914732U);
        ctx.V1 = 786432U; // 0x000C0000
        ctx.V1 = ctx.V1 | 20624U;
        ctx.A0 = ctx.S0 + 2136U;
        ctx.V0 = 5388U;
        mem.WriteU32(ctx.A0 + 16U, ctx.V0);
        mem.WriteU32(ctx.A0 + 12U, ctx.V1);
        ctx.RA = unchecked((uint)(int)(2147943476U));
        Dispatcher.Call(ctx, mem, 2147926092U);
        ctx.V0 = 2149515264U; // 0x801F0000
        ctx.V0 = ctx.V0 - 1784U;
        mem.WriteU32(ctx.S0 + 40U, ctx.V0);
        ctx.V0 = ctx.V0 - 452U;
        mem.WriteU32(ctx.S0 + 44U, ctx.V0);
        ctx.RA = unchecked((uint)(int)(2147943500U));
        Dispatcher.Call(ctx, mem, 2147938128U);
    L16: 
        ctx.S2 = 14U;
        goto L21;
    L35: 
        ctx.RA = unchecked((uint)(int)(2147943516U));
        Dispatcher.Call(ctx, mem, 2147997644U);
        if (ctx.V0 == 0) { Irq.Poll(ctx, mem); goto L16; }
        if (ctx.V0 != ctx.S1) { goto L41; }
        ctx.V0 = 2149515264U; // 0x801F0000
        ctx.A1 = mem.ReadU32(ctx.V0 + 1752U);
        ctx.A0 = ctx.S0 + 2136U;
        ctx.A1 = ctx.A1 + 5388U;
        ctx.RA = unchecked((uint)(int)(2147943552U));
        Dispatcher.Call(ctx, mem, 2147926132U);
        ctx.V0 = ctx.S2;
        goto L21;
    L41: 
        ctx.V0 = 2149515264U; // 0x801F0000
        ctx.V0 = ctx.V0 - 1711U;
        // The low 16 bits of −1 (0xFFFF) go to +2188, then +36 is stored and the routine called,
        // and the method returns 15.
        mem.WriteU16(ctx.S0 + 2188U, (ushort)(ctx.S2));
        mem.WriteU32(ctx.S0 + 36U, ctx.V0);
        ctx.RA = unchecked((uint)(int)(2147943576U));
        Dispatcher.Call(ctx, mem, 2147938208U);
        ctx.S2 = 15U;
        goto L21;
    L34: 
        ctx.A0 = ctx.S0 + 2136U;
        ctx.RA = unchecked((uint)(int)(2147943592U));
        Dispatcher.Call(ctx, mem, 2147926388U);
    L21: 
        ctx.V0 = ctx.S2;
        ctx.RA = mem.ReadU32(ctx.SP + 36U);
        ctx.S2 = mem.ReadU32(ctx.SP + 32U);
        ctx.S1 = mem.ReadU32(ctx.SP + 28U);
        ctx.S0 = mem.ReadU32(ctx.SP + 24U);
        ctx.SP = ctx.SP + 40U;
    }

    /// <summary>
    /// Has the same shape as gt2_main_func4 without the state dispatch. Returns −1, 15 or 16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void gt2_main_func7(CpuContext ctx, IMemory mem)
    {
        ctx.SP -= 32U;
        mem.WriteU32(ctx.SP + 20U, ctx.S1);
        ctx.S1 = ctx.A0;
        mem.WriteU32(ctx.SP + 24U, ctx.S2);
        ctx.S2 = 4294967295U; // 0xFFFFFFFF
        ctx.V0 = 2149384192U; // 0x801D0000
        mem.WriteU32(ctx.SP + 16U, ctx.S0);
        ctx.S0 = mem.ReadU32(ctx.V0 - 27476U);
        ctx.V0 = 1U;
        if (ctx.S1 == ctx.V0) { mem.WriteU32(ctx.SP + 28U, ctx.RA); goto L16; }
        mem.WriteU32(ctx.SP + 28U, ctx.RA);
        ctx.V0 = (uint)(((int)ctx.S1) < ((int)2U) ? 1 : 0);
        if (ctx.V0 == 0) { goto L9; }
        ctx.V0 = ctx.S2;
        if (ctx.S1 != 0) { goto L11; }
        // A nonzero result takes the 0x801F0000 − 1711 value to L22 and returns 15. A zero result
        // stores the +40/+44 pair and returns −1.
        ctx.A1 = (uint)(short)mem.ReadU16(ctx.S0 + 16U);
        ctx.A0 = ctx.S0 + 2360U;
        ctx.RA = unchecked((uint)(int)(2147943720U));
        Dispatcher.Call(ctx, mem, 2147915548U);
        if (ctx.V0 == 0) { goto L13; }
        ctx.V0 = 2149515264U; // 0x801F0000
        ctx.V0 = ctx.V0 - 1711U;
        goto L22;
    L13: 
        ctx.V0 = 2149515264U; // 0x801F0000
        ctx.V0 = ctx.V0 - 1784U;
        mem.WriteU32(ctx.S0 + 40U, ctx.V0);
        ctx.V0 = ctx.V0 - 452U;
        mem.WriteU32(ctx.S0 + 44U, ctx.V0);
        ctx.RA = unchecked((uint)(int)(2147943760U));
        Dispatcher.Call(ctx, mem, 2147938128U);
        ctx.V0 = ctx.S2;
        goto L11;
    L9: 
        ctx.V0 = 2U;
        if (ctx.S1 == ctx.V0) { goto L19; }
        ctx.V0 = ctx.S2;
        goto L11;
    L16: 
        ctx.RA = unchecked((uint)(int)(2147943776U));
        Dispatcher.Call(ctx, mem, 2147997644U);
        if (ctx.V0 == 0) { goto L17; }
        if (ctx.V0 != ctx.S1) { goto L14; }
        goto L15;
    L17: 
        mem.WriteU16(ctx.S0 + 2188U, (ushort)(ctx.S2));
        ctx.S2 = 16U;
        goto L18;
    L15: 
        ctx.V0 = 2149515264U; // 0x801F0000
        // Unlike gt2_main_func4, this passes the word at 0x801F0000+1752 without adding 5388.
        ctx.A1 = mem.ReadU32(ctx.V0 + 1752U);
        ctx.A0 = ctx.S0 + 2136U;
        ctx.RA = unchecked((uint)(int)(2147943808U));
        Dispatcher.Call(ctx, mem, 2147926132U);
        ctx.V0 = ctx.S2;
        goto L11;
    L14: 
        ctx.V0 = 2149515264U; // 0x801F0000
        ctx.V0 = ctx.V0 - 1711U;
        mem.WriteU16(ctx.S0 + 2188U, (ushort)(ctx.S2));
    L22: 
        mem.WriteU32(ctx.S0 + 36U, ctx.V0);
        ctx.RA = unchecked((uint)(int)(2147943844U));
        Dispatcher.Call(ctx, mem, 2147938208U);
        ctx.S2 = 15U;
        goto L18;
    L19: 
        ctx.A0 = ctx.S0 + 2136U;
        ctx.RA = unchecked((uint)(int)(2147943860U));
        Dispatcher.Call(ctx, mem, 2147926388U);
    L18: 
        ctx.V0 = ctx.S2;
    L11: 
        ctx.RA = mem.ReadU32(ctx.SP + 28U);
        ctx.S2 = mem.ReadU32(ctx.SP + 24U);
        ctx.S1 = mem.ReadU32(ctx.SP + 20U);
        ctx.S0 = mem.ReadU32(ctx.SP + 16U);
        ctx.SP = ctx.SP + 32U;
    }

    /// <summary>
    /// Returns −1, 1, 2, 4, 5, 13 or 33, chosen mostly by the table entry at index +16 and the
    /// halfword at +836.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void gt2_main_func_19(CpuContext ctx, IMemory mem)
    {
        ctx.SP -= 32U;
        mem.WriteU32(ctx.SP + 24U, ctx.S2);
        ctx.V0 = 2149384192U; // 0x801D0000
        mem.WriteU32(ctx.SP + 20U, ctx.S1);
        ctx.S1 = mem.ReadU32(ctx.V0 - 27476U);
        ctx.V0 = 1U;
        mem.WriteU32(ctx.SP + 28U, ctx.RA);
        mem.WriteU32(ctx.SP + 16U, ctx.S0);
        // This read is only used at L26. The mode-1 path makes no call before L26, so A0 is still
        // 1 there for the compare.
        ctx.A1 = (uint)(short)mem.ReadU16(ctx.S1 + 836U);
        if (ctx.A0 == ctx.V0) { ctx.S2 = 4294967295U; goto L13; }
        ctx.S2 = 4294967295U; // 0xFFFFFFFF
        ctx.V0 = (uint)(((int)ctx.A0) < ((int)2U) ? 1 : 0);
        if (ctx.V0 == 0) { ctx.V0 = ctx.S2; goto L41; }
        ctx.V0 = ctx.S2;
        if (ctx.A0 != 0) { goto L41; }
        ctx.V0 = (uint)(short)mem.ReadU16(ctx.S1 + 16U);
        ctx.V1 = mem.ReadU32(ctx.S1 + 12U);
        ctx.V0 = ctx.V0 << 1;
        ctx.V1 = ctx.V1 + ctx.V0;
        ctx.V1 = (uint)(short)mem.ReadU16(ctx.V1);
        ctx.V0 = 2U;
        // Mode 0 uses the same table lookup as gt2_main_func1. An entry of 2 returns 33 and does
        // nothing else.
        if (ctx.V1 == ctx.V0) { ctx.V0 = 33U; goto L41; }
        ctx.V0 = 33U;
        // Otherwise it calls with 0, calls with S1+688, clears the byte at S1+813 (688 + 125),
        // stores 0x801F0000 − 1711 at +40 and 30 less at +44, calls, and returns −1.
        ctx.A0 = 0U;
        ctx.RA = unchecked((uint)(int)(2147943992U));
        Dispatcher.Call(ctx, mem, 2147878976U);
        ctx.S0 = ctx.S1 + 688U;
        ctx.A0 = ctx.S0;
        ctx.RA = unchecked((uint)(int)(2147944004U));
        Dispatcher.Call(ctx, mem, 2147935112U);
        ctx.V0 = 2149515264U; // 0x801F0000
        ctx.V0 = ctx.V0 - 1711U;
        mem.WriteU8(ctx.S0 + 125U, (byte)(0));
        mem.WriteU32(ctx.S1 + 40U, ctx.V0);
        ctx.V0 = ctx.V0 - 30U;
        mem.WriteU32(ctx.S1 + 44U, ctx.V0);
        ctx.RA = unchecked((uint)(int)(2147944032U));
        Dispatcher.Call(ctx, mem, 2147938128U);
        ctx.V0 = ctx.S2;
        goto L41;
    L13: 
        ctx.V0 = (uint)(short)mem.ReadU16(ctx.S1 + 16U);
        ctx.V1 = mem.ReadU32(ctx.S1 + 12U);
        ctx.V0 = ctx.V0 << 1;
        ctx.V1 = ctx.V1 + ctx.V0;
        ctx.V1 = (uint)(short)mem.ReadU16(ctx.V1);
        ctx.V0 = 2U;
        if (ctx.V1 == ctx.V0) { goto L27; }
        ctx.V0 = (uint)(((int)ctx.V1) < ((int)3U) ? 1 : 0);
        if (ctx.V0 == 0) { goto L29; }
        ctx.V0 = ctx.S2;
        if (ctx.V1 != 0) { goto L41; }
        goto L26;
    L29: 
        ctx.V0 = 3U;
        if (ctx.V1 == ctx.V0) { goto L32; }
        ctx.V0 = 4U;
        if (ctx.V1 == ctx.V0) { goto L33; }
        ctx.V0 = ctx.S2;
        goto L41;
    L27: 
        ctx.A0 = 0U;
        ctx.RA = unchecked((uint)(int)(2147944128U));
        Dispatcher.Call(ctx, mem, 2147878976U);
        ctx.A0 = ctx.S1 + 688U;
        ctx.RA = unchecked((uint)(int)(2147944136U));
        Dispatcher.Call(ctx, mem, 2147935228U);
        ctx.S2 = 4U;
        goto L37;
    L32: 
        ctx.A0 = 0U;
        ctx.RA = unchecked((uint)(int)(2147944152U));
        Dispatcher.Call(ctx, mem, 2147878976U);
        ctx.A0 = ctx.S1 + 688U;
        ctx.RA = unchecked((uint)(int)(2147944160U));
        Dispatcher.Call(ctx, mem, 2147935228U);
        ctx.S2 = 5U;
        goto L37;
    L33: 
        ctx.A0 = 0U;
        ctx.RA = unchecked((uint)(int)(2147944176U));
        Dispatcher.Call(ctx, mem, 2147878976U);
        ctx.A0 = ctx.S1 + 688U;
        ctx.RA = unchecked((uint)(int)(2147944184U));
        Dispatcher.Call(ctx, mem, 2147935228U);
        ctx.V0 = 2149515264U; // 0x801F0000
        ctx.V0 = ctx.V0 - 2164U;
        mem.WriteU32(ctx.S1 + 36U, ctx.V0);
        ctx.RA = unchecked((uint)(int)(2147944200U));
        Dispatcher.Call(ctx, mem, 2147938208U);
        ctx.S2 = 1U;
        goto L37;
    L26: 
        if (ctx.A1 == 0) { goto L38; }
        if (((int)ctx.A1) > 0) { goto L36; }
        if (ctx.A1 != ctx.S2) { ctx.V0 = ctx.S2; goto L41; }
        ctx.V0 = ctx.S2;
        goto L39;
    L36: 
        if (ctx.A1 == ctx.A0) { goto L40; }
        ctx.V0 = ctx.S2;
        goto L41;
    L39: 
        ctx.A0 = 0U;
        ctx.RA = unchecked((uint)(int)(2147944264U));
        Dispatcher.Call(ctx, mem, 2147878976U);
        ctx.V0 = ctx.S2;
        goto L41;
    L40: 
        ctx.A0 = ctx.S1 + 688U;
        ctx.RA = unchecked((uint)(int)(2147944280U));
        Dispatcher.Call(ctx, mem, 2147935228U);
        ctx.A0 = 2U;
        ctx.RA = unchecked((uint)(int)(2147944288U));
        Dispatcher.Call(ctx, mem, 2147878976U);
        ctx.S2 = 2U;
        ctx.V0 = ctx.S2;
        goto L41;
    L38: 
        ctx.A0 = ctx.S1 + 688U;
        ctx.RA = unchecked((uint)(int)(2147944304U));
        Dispatcher.Call(ctx, mem, 2147935228U);
        ctx.A0 = 1U;
        ctx.RA = unchecked((uint)(int)(2147944312U));
        Dispatcher.Call(ctx, mem, 2147878976U);
        ctx.S2 = 13U;
    L37: 
        ctx.V0 = ctx.S2;
    L41: 
        ctx.RA = mem.ReadU32(ctx.SP + 28U);
        ctx.S2 = mem.ReadU32(ctx.SP + 24U);
        ctx.S1 = mem.ReadU32(ctx.SP + 20U);
        ctx.S0 = mem.ReadU32(ctx.SP + 16U);
        ctx.SP = ctx.SP + 32U;
    }

}
