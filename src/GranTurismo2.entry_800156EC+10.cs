/*
 * Runs one screen on an emulated CPU state: each method takes its arguments from CpuContext
 * registers and returns results in them, saves callee-saved registers in a stack frame in IMemory,
 * and reaches other routines through Dispatcher.Call by address. An object passed in A0 has its
 * byte +744 set by gt2_ovr1_race_screen_run_the_view_loop; the first-pass method reads that byte
 * while it sets up the object and a shared block at 2148204544 - 27392. The step method advances
 * one frame and leaves 1 or 0 in V0. Teardown releases the block's sub-objects at +4, +40 and
 * +216, which the first pass creates and the step polls. A settings block at 2149384192 - 26400 +
 * 49020 is read by several methods, and its byte +10 decides whether the paths for the second
 * record at +468 run.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800156EC(CpuContext c, IMemory m) {
        // Frame of 40 bytes. The fifth argument is read at SP+56, which is the caller's SP+16. A3
        // is moved to T0 first because A3 is then reused for that stack argument.
        c.SP = c.SP - 40u;
        c.T0 = c.A3;
        c.A1 = 2149384192u;
        c.A1 = c.A1 - 26400u;
        c.V0 = 50440u;
        c.A3 = (uint)m.ReadU16(c.SP + 56u);
        c.V0 = c.A1 + c.V0;
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 28u, c.S1);
        m.WriteU32(c.SP + 24u, c.S0);
        // Stores A2 and the original A3 into the two words after A1base + 50440. A1base is the
        // shared region at 2149384192 - 26400.
        m.WriteU32(c.V0 + 4u, c.A2);
        m.WriteU32(c.V0 + 8u, c.T0);
        c.V0 = 2148204544u;
        c.S1 = c.V0 - 27392u;
        c.S0 = c.S1 + 4u;
        // Computes A0 * 2880: V1 = A0*3, then V1*16 - V1 = A0*45, then shifted left by 6. For
        // example, A0 = 2 gives byte offset 5760 into a table that starts at S0 = base + 4. The
        // word at +424 of that entry is then set to 0xFFFFFFFF.
        c.V1 = c.A0 << 1;
        c.V1 = c.V1 + c.A0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 6;
        c.V0 = c.V0 + c.S0;
        c.V1 = 4294967295u;
        m.WriteU32(c.V0 + 424u, c.V1);
        c.V0 = 50600u;
        c.A0 = c.A1 + c.V0;
        c.V0 = 1u;
        // The call only happens when A2 equals 1. In that case it gets A0 = A1base + 50600, A1 =
        // 1, A2 = the original A3, A3 = the stack halfword, and a zero in the outgoing
        // fifth-argument slot. In every other case only A1 is set to 1.
        if (c.A2 != c.V0) {
            c.A1 = c.V0;
        }
        else {
            c.A1 = c.V0;
            m.WriteU32(c.SP + 16u, 0u);
            c.A2 = c.T0;
            c.A3 = c.A3 & 65535u;
            c.RA = 2147571564u;
            Dispatcher.Call(c, m, 0x8005E3C4u);
        }
        // Byte base + 28 is the flag that the first pass sets from the object's byte +744. When
        // that flag is zero, two more calls run. The second one is passed the object pointer that
        // gt2_ovr1_race_screen_run_the_view_loop stores in the global word at 2147680256 - 2828.
        c.V0 = (uint)m.ReadU8(c.S0 + 24u);
        if (c.V0 == 0u) {
            c.A0 = c.S1 + 23846u;
            c.RA = 2147571588u;
            Dispatcher.Call(c, m, 0x8002A6F8u);
            c.V0 = 2147680256u;
            c.A0 = m.ReadU32(c.V0 - 2828u);
            c.RA = 2147571604u;
            Dispatcher.Call(c, m, 0x80029C84u);
        }
        // Function epilogue
        c.RA = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800157A8(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 20u, c.RA);
        // Keeps the object pointer in S0 across the calls. A0 still holds it for the first call.
        c.S0 = c.A0;
        c.RA = 2147571644u;
        Dispatcher.Call(c, m, 0x8007FE8Cu);
        c.A0 = 0u;
        c.V0 = 2147680256u;
        c.V0 = c.V0 - 4200u;
        // Stores the value 2147680256 - 4200 in the object's first word. It then clears byte +742,
        // which the first pass uses as a run-once guard.
        m.WriteU32(c.S0, c.V0);
        m.WriteU8(c.S0 + 742u, (byte)0);
        c.RA = 2147571668u;
        Dispatcher.Call(c, m, 0x8007D23Cu);
        c.V1 = 2149384192u;
        c.V1 = m.ReadU32(c.V1 - 27692u);
        m.WriteU8(c.S0 + 743u, (byte)0);
        // The second call's V0 result is added to the global word at 2149384192 - 27692, and the
        // sum is stored at +112. The object pointer is returned in V0.
        c.V1 = c.V0 + c.V1;
        c.V0 = c.S0;
        m.WriteU32(c.V0 + 112u, c.V1);
        // Function epilogue
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr1_main_task0780_caller00(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        c.V0 = 2147680256u;
        c.V0 = c.V0 - 4200u;
        m.WriteU32(c.SP + 16u, c.RA);
        // Writes the same value into the object's first word that entry_800157A8 writes, then
        // calls 0x8007FEC8 with A0 unchanged.
        m.WriteU32(c.A0, c.V0);
        c.RA = 2147571732u;
        Dispatcher.Call(c, m, 0x8007FEC8u);
        // Function epilogue
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr1_race_screen_run_the_view_loop(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        c.V0 = 2147680256u;
        m.WriteU32(c.SP + 16u, c.RA);
        // Publishes the object in the global word that entry_800156EC later passes to 0x80029C84.
        // The low byte of A1 is stored at +744. The first pass and entry_800156EC turn that byte
        // into a nonzero test.
        m.WriteU32(c.V0 - 2828u, c.A0);
        m.WriteU8(c.A0 + 744u, (byte)c.A1);
        c.RA = 2147571772u;
        Dispatcher.Call(c, m, 0x800833E8u);
        // Function epilogue
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr1_race_screen_first_pass_runs_once
    (CpuContext c, IMemory m)

    {
        // When PreHook.Run returns false, the first pass is skipped completely and no register or
        // memory state is changed.
        if (!PreHook.Run(GT2Port.Multiplayer.RaceStartLine.FrameBegins, c, m)) {
            return;
        }

        gt2_ovr1_race_screen_first_pass_runs_once_Impl(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr1_race_screen_first_pass_runs_once_Impl(CpuContext c, IMemory m) {
        // S4 is the screen object, S6 is the shared block base 2148204544 - 27392, and S5 is S6 +
        // 4. FP is the settings block used through the rest of the method. S7 holds the constant
        // 1.
        c.SP = c.SP - 56u;
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.A0;
        c.V0 = 2148204544u;
        m.WriteU32(c.SP + 40u, c.S6);
        c.S6 = c.V0 - 27392u;
        m.WriteU32(c.SP + 52u, c.RA);
        m.WriteU32(c.SP + 48u, c.FP);
        m.WriteU32(c.SP + 44u, c.S7);
        m.WriteU32(c.SP + 36u, c.S5);
        m.WriteU32(c.SP + 28u, c.S3);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.RA = 2147571848u;
        Dispatcher.Call(c, m, 0x800809B0u);
        c.A0 = c.S4;
        c.A1 = 1u;
        c.RA = 2147571860u;
        Dispatcher.Call(c, m, 0x8007FF70u);
        c.A0 = c.S6;
        c.A1 = c.S4;
        c.RA = 2147571872u;
        Dispatcher.Call(c, m, 0x80016A58u);
        // Fills five records, each made of two halfwords, at +116, +132, +148, +164 and +180. The
        // first halfwords are 256, 512, 768, 1024 and 1280. The second halfword at +150 is 4256
        // unless settings byte +10 is zero, in which case it is 1.
        c.A2 = 4256u;
        c.V0 = 256u;
        c.S7 = 1u;
        m.WriteU16(c.S4 + 116u, (ushort) c.V0);
        c.V0 = 512u;
        c.A1 = c.S4 + 132u;
        m.WriteU16(c.S4 + 118u, (ushort) c.S7);
        m.WriteU16(c.S4 + 132u, (ushort) c.V0);
        c.A3 = 3u;
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 26400u;
        c.V1 = 49020u;
        c.FP = c.V0 + c.V1;
        m.WriteU16(c.A1 + 2u, (ushort) c.A3);
        c.V0 = (uint)m.ReadU8(c.FP + 10u);
        if (c.V0 != 0u) {
            c.S5 = c.S6 + 4u;
        }
        else {
            c.S5 = c.S6 + 4u;
            c.A2 = c.S7;
        }
        c.S0 = c.S4 + 56u;
        c.A0 = c.S0;
        c.V0 = 768u;
        c.S3 = c.S4 + 148u;
        m.WriteU16(c.S4 + 148u, (ushort) c.V0);
        c.V0 = 1024u;
        c.S2 = c.S4 + 164u;
        m.WriteU16(c.S3 + 2u, (ushort) c.A2);
        m.WriteU16(c.S4 + 164u, (ushort) c.V0);
        c.V0 = 4256u;
        m.WriteU16(c.S2 + 2u, (ushort) c.V0);
        c.V0 = 1280u;
        c.S1 = c.S4 + 180u;
        m.WriteU16(c.S4 + 180u, (ushort) c.V0);
        c.V0 = 2u;
        m.WriteU16(c.S1 + 2u, (ushort) c.V0);
        c.RA = 2147572016u;
        // A1 still holds S4 + 132 from earlier. So the records at +132, +148, +164 and +180 are
        // passed to 0x800800B4 in turn, each with S4 + 56. The record at +116 is not passed.
        Dispatcher.Call(c, m, 0x800800B4u);
        c.A0 = c.S0;
        c.A1 = c.S3;
        c.RA = 2147572028u;
        Dispatcher.Call(c, m, 0x800800B4u);
        c.A0 = c.S0;
        c.A1 = c.S2;
        c.RA = 2147572040u;
        Dispatcher.Call(c, m, 0x800800B4u);
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.RA = 2147572052u;
        Dispatcher.Call(c, m, 0x800800B4u);
        // Turns byte +744 into 0 or 1 and stores it at S5 + 24. entry_800156EC and the step method
        // read that flag.
        c.V0 = (uint)m.ReadU8(c.S4 + 744u);
        c.V0 = (uint)(0u < c.V0 ? 1 : 0);
        m.WriteU8(c.S5 + 24u, (byte) c.V0);
        c.V0 = (uint)m.ReadU8(c.S4 + 742u);
        // Byte +742 works as a guard. The call to 0x80014E28 runs only while +742 is zero, and the
        // byte is set to 1 before the call. entry_800157A8 clears it again.
        if (c.V0 != 0u) {
            c.A0 = c.S5;
        }
        else {
            c.A0 = c.S5;
            c.A1 = (uint)m.ReadU8(c.S4 + 744u);
            m.WriteU8(c.S4 + 742u, (byte) c.S7);
            c.A1 = (uint)(0u < c.A1 ? 1 : 0);
            c.RA = 2147572100u;
            Dispatcher.Call(c, m, 0x80014E28u);
        }
        c.A0 = c.S6;
        c.RA = 2147572108u;
        Dispatcher.Call(c, m, 0x8002732Cu);
        c.RA = 2147572116u;
        Dispatcher.Call(c, m, 0x80018A68u);
        // Chooses the starting count: 180 normally, 120 when settings byte +10 is 3, and 0 when
        // settings byte +13 is zero, whatever byte +10 holds. The count is written to S5 + 26 and
        // S5 + 28. S5 + 30 starts at 0, and the step method counts it up.
        c.V0 = (uint)m.ReadU8(c.FP + 10u);
        c.A3 = 3u;
        if (c.V0 != c.A3) {
            c.V1 = 180u;
        }
        else {
            c.V1 = 180u;
            c.V1 = 120u;
        }
        c.V0 = (uint)m.ReadU8(c.FP + 13u);
        if (c.V0 == 0u) {
            c.V1 = 0u;
        }
        m.WriteU16(c.S5 + 26u, (ushort) c.V1);
        c.V0 = c.V1 & 65535u;
        c.A0 = c.S4;
        m.WriteU16(c.S5 + 30u, (ushort) 0);
        m.WriteU16(c.S5 + 28u, (ushort) c.V0);
        c.RA = 2147572180u;
        Dispatcher.Call(c, m, 0x800299D8u);
        // A0 becomes 0x88888889. Word +24 is multiplied by 85 and shifted left by 18, wrapping in
        // 32 bits. The signed high product, plus V0, shifted right by 5, minus the sign bit,
        // divides by 60 rounding toward zero. For example, 1 gives 22282240, and 22282240 / 60 =
        // 371370. Values above 96 wrap to negative.
        c.A0 = 2290614272u;
        c.V1 = m.ReadU32(c.S4 + 24u);
        c.A0 = c.A0 | 34953u;
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 18;
        long res69 = (long)(int)c.V0 * (int)c.A0;
        c.LO = (uint)res69;
        c.HI = (uint)(res69 >> 32);
        c.A0 = c.S5;
        c.A3 = c.HI;
        c.V1 = c.A3 + c.V0;
        c.V1 = (uint)((int)c.V1 >> 5);
        c.V0 = (uint)((int)c.V0 >> 31);
        c.V1 = c.V1 - c.V0;
        m.WriteU32(c.S5 + 23848u, c.V1);
        c.RA = 2147572248u;
        Dispatcher.Call(c, m, 0x8001503Cu);
        c.A0 = c.S6;
        c.RA = 2147572256u;
        Dispatcher.Call(c, m, 0x80016ABCu);
        c.A0 = c.S6;
        c.RA = 2147572264u;
        Dispatcher.Call(c, m, 0x8002797Cu);
        c.A0 = c.S6 + 17676u;
        c.RA = 2147572272u;
        Dispatcher.Call(c, m, 0x8001681Cu);
        c.A0 = c.S5;
        c.RA = 2147572280u;
        Dispatcher.Call(c, m, 0x8001523Cu);
        // Sets up two records inside the object, +196 with 0 and +468 with 1. The step method
        // updates them later through 0x800100F4.
        c.S3 = c.S4 + 196u;
        c.A0 = c.S3;
        c.A1 = 0u;
        c.RA = 2147572296u;
        Dispatcher.Call(c, m, 0x80010000u);
        c.S2 = c.S4 + 468u;
        c.A0 = c.S2;
        c.A1 = 1u;
        c.RA = 2147572312u;
        Dispatcher.Call(c, m, 0x80010000u);
        c.A0 = c.S4;
        c.RA = 2147572320u;
        Dispatcher.Call(c, m, 0x80029D58u);
        c.A0 = c.S4;
        c.RA = 2147572328u;
        Dispatcher.Call(c, m, 0x8002E390u);
        c.S1 = c.S6 + 40u;
        c.RA = 2147572336u;
        Dispatcher.Call(c, m, 0x80018AD8u);
        c.A0 = c.S1;
        c.A1 = 0u;
        // Resets the frame counter at +740, which the step method increments, and the pending
        // request byte at +745.
        m.WriteU16(c.S4 + 740u, (ushort) 0);
        m.WriteU8(c.S4 + 745u, (byte)0);
        c.RA = 2147572356u;
        // Sets up the shared sub-objects at base + 40 with 0 and base + 216 with 1. Each is linked
        // from the word at +156 of the matching object record, then polled each frame and released
        // by teardown.
        Dispatcher.Call(c, m, 0x80014B54u);
        c.S0 = c.S6 + 216u;
        c.A0 = c.S0;
        c.A1 = 1u;
        c.RA = 2147572372u;
        Dispatcher.Call(c, m, 0x80014B54u);
        c.A0 = c.S3;
        m.WriteU32(c.S3 + 156u, c.S1);
        m.WriteU32(c.S2 + 156u, c.S0);
        // The word at base + 17672 is cleared here. The step method passes base + 17676 to
        // 0x80016978.
        m.WriteU32(c.S6 + 17672u, 0u);
        m.WriteU8(c.S5 + 23854u, (byte) c.S7);
        // Word +24 is replaced by settings byte +8 only after the division above has read its old
        // value. The step method also subtracts that same settings byte from the count each frame.
        c.V1 = (uint)m.ReadU8(c.FP + 8u);
        c.V0 = 2148204544u;
        // Clears the global byte that the step method tests to decide whether to return 1.
        m.WriteU8(c.V0 - 29336u, (byte)0);
        m.WriteU32(c.S4 + 24u, c.V1);
        c.RA = 2147572412u;
        Dispatcher.Call(c, m, 0x800100F4u);
        c.A0 = c.S2;
        c.RA = 2147572420u;
        Dispatcher.Call(c, m, 0x800100F4u);
        m.WriteU8(c.S4 + 746u, (byte)0);
        m.WriteU8(c.S4 + 747u, (byte)0);
        c.V0 = (uint)m.ReadU8(c.FP + 10u);
        // When settings byte +10 is zero, sets bytes +746 and +747 and byte +259 of both records.
        // Byte +746 picks which routine the step calls at the end, and byte +747 makes
        // entry_80015E44 flip byte +29 around its call.
        if (c.V0 == 0u) {
            m.WriteU8(c.S4 + 746u, (byte) c.S7);
            m.WriteU8(c.S4 + 747u, (byte) c.S7);
            m.WriteU8(c.S3 + 259u, (byte) c.S7);
            m.WriteU8(c.S2 + 259u, (byte) c.S7);
        }
        // Function epilogue
        c.RA = m.ReadU32(c.SP + 52u);
        c.FP = m.ReadU32(c.SP + 48u);
        c.S7 = m.ReadU32(c.SP + 44u);
        c.S6 = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 56u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr1_race_screen_teardown(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 2148204544u;
        m.WriteU32(c.SP + 20u, c.RA);
        c.S0 = c.S0 - 27392u;
        c.RA = 2147572532u;
        // Frees resources in the reverse direction of the first pass: two calls without arguments,
        // then 0x800153F8 on base + 4, then 0x8007FB38 on the sub-objects at base + 40 and base +
        // 216.
        Dispatcher.Call(c, m, 0x8007FEF0u);
        c.RA = 2147572540u;
        Dispatcher.Call(c, m, 0x8007C570u);
        c.A0 = c.S0 + 4u;
        c.RA = 2147572548u;
        Dispatcher.Call(c, m, 0x800153F8u);
        c.A0 = c.S0 + 40u;
        c.RA = 2147572556u;
        Dispatcher.Call(c, m, 0x8007FB38u);
        c.A0 = c.S0 + 216u;
        c.RA = 2147572564u;
        Dispatcher.Call(c, m, 0x8007FB38u);
        // Function epilogue
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr1_race_screen_step_one_frame_and_say_whether_to_continue
    (CpuContext c, IMemory m)

    {
        // When PreHook.Run returns false, both the frame step and FrameDone are skipped, and V0 is
        // left as the caller had it.
        if (!PreHook.Run(GT2Port.Multiplayer.RaceStartLine.FrameEnds, c, m)) {
            return;
        }

        gt2_ovr1_race_screen_step_one_frame_and_say_whether_to_continue_Impl(c, m);

        GT2Port.Multiplayer.RaceStartLine.FrameDone(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr1_race_screen_step_one_frame_and_say_whether_to_continue_Impl(CpuContext c, IMemory m) {
        // S0 is the screen object, S2 is the shared base, and S3 and S4 are the sub-objects at
        // base + 40 and base + 216. Both sub-objects are polled before any decision is made.
        c.SP = c.SP - 48u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        c.V0 = 2148204544u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.V0 - 27392u;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.S2 + 40u;
        c.A0 = c.S3;
        m.WriteU32(c.SP + 40u, c.RA);
        m.WriteU32(c.SP + 36u, c.S5);
        m.WriteU32(c.SP + 32u, c.S4);
        m.WriteU32(c.SP + 20u, c.S1);
        c.RA = 2147572636u;
        Dispatcher.Call(c, m, 0x80014BB4u);
        c.S4 = c.S2 + 216u;
        c.A0 = c.S4;
        c.RA = 2147572648u;
        Dispatcher.Call(c, m, 0x80014BB4u);
        // The frame counter at +740 is a halfword, so it wraps to 0 after 65535.
        c.V0 = (uint)m.ReadU16(c.S0 + 740u);
        c.V0 = c.V0 + 1u;
        m.WriteU16(c.S0 + 740u, (ushort) c.V0);
        // Byte +745 holds a pending request, 1 or 2, stored below. While it is set, input is not
        // read. Instead the routine for record S1 + 36 + (value - 1) * 176 is checked.
        c.V0 = (uint)m.ReadU8(c.S0 + 745u);
        bool finished = false;
        if (c.V0 != 0u) {
            c.S1 = c.S2 + 4u;
            c.A0 = c.S0;
            // The value is multiplied by 176: V0*3, then shifted left by 2 (V0*12), minus V0
            // (V0*11), then shifted left by 4. For example, a request of 2 gives V0 = 1 and A1 =
            // S1 + 212.
            c.V0 = c.V0 - 1u;
            c.A1 = c.V0 << 1;
            c.A1 = c.A1 + c.V0;
            c.A1 = c.A1 << 2;
            c.A1 = c.A1 - c.V0;
            c.A1 = c.A1 << 4;
            c.A1 = c.A1 + 36u;
            c.A1 = c.A1 + c.S1;
            c.RA = 2147573168u;
            Dispatcher.Call(c, m, 0x80029D6Cu);
            // A result of exactly 1 leaves the request pending. Any other result runs 0x80014FBC
            // and clears +745.
            c.V0 = c.V0 ^ 1u;
            if (c.V0 == 0u) {
                c.V0 = 2148204544u;
            }
            else {
                c.V0 = 2148204544u;
                c.A0 = c.S1;
                c.RA = 2147573188u;
                Dispatcher.Call(c, m, 0x80014FBCu);
                m.WriteU8(c.S0 + 745u, (byte)0);
                c.V0 = 2148204544u;
            }
        }
        else {
            // A0 records that a request is wanted and A1 holds its value, starting at 1. A2 is 1
            // only when settings byte +10 is zero. S5 and A3 are the two input words at base + 144
            // and base + 320.
            c.S1 = c.S2 + 4u;
            c.A0 = 0u;
            c.A1 = 1u;
            c.S5 = c.S2 + 144u;
            c.A3 = c.S2 + 320u;
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 26400u;
            c.V1 = 49020u;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)m.ReadU8(c.V0 + 10u);
            c.V1 = (uint)m.ReadU8(c.S1 + 24u);
            // The button test is skipped when flag S1 + 24 is set. Otherwise a request is raised
            // when byte 3 of the first sub-object is zero. When A2 is set and byte 3 of the second
            // sub-object is also zero, the request gets value 2.
            if (c.V1 != 0u) {
                c.A2 = (uint)(c.V0 < c.A1 ? 1 : 0);
            }
            else {
                c.A2 = (uint)(c.V0 < c.A1 ? 1 : 0);
                c.V0 = (uint)m.ReadU8(c.S3 + 3u);
                if (c.A2 == 0u) {
                    c.A0 = (uint)(c.V0 < 1u ? 1 : 0);
                }
                else {
                    c.A0 = (uint)(c.V0 < 1u ? 1 : 0);
                    c.V0 = (uint)m.ReadU8(c.S4 + 3u);
                    if (c.V0 == 0u) {
                        c.A0 = c.A1;
                        c.A1 = 2u;
                    }
                }
            }
            c.V0 = m.ReadU32(c.S5 + 4u);
            // Bit 0x20000 in the first input word toggles byte S1 + 23854. Any nonzero value
            // becomes 0, and 0 becomes 1.
            c.V1 = 131072u;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0u) {
                c.V0 = (uint)m.ReadU8(c.S1 + 23854u);
                c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                m.WriteU8(c.S1 + 23854u, (byte) c.V0);
            }
            bool noQuitRequest = false;
            if (c.A0 != 0u) {
                c.V1 = 65536u;
            }
            else {
                // Bit 0x10000 in the first input word raises request 1. When A2 is set, the same
                // bit in the second input word raises request 2 and overrides it.
                c.V1 = 65536u;
                c.V0 = m.ReadU32(c.S5 + 4u);
                c.V0 = c.V0 & c.V1;
                if (c.V0 != 0u) {
                    c.A0 = 1u;
                }
                if (c.A2 != 0u) {
                    c.V0 = m.ReadU32(c.A3 + 4u);
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 != 0u) {
                        c.A0 = 1u;
                        c.A1 = 2u;
                    }
                }
                if (c.A0 == 0u) {
                    noQuitRequest = true;
                }
            }
            if (!noQuitRequest) {
                // A raised request ends the frame with V0 = 0 when the byte at the shared base is
                // nonzero. Otherwise the request is stored in +745 only while the signed halfword
                // at 2148204544 - 3546 is negative.
                c.V0 = (uint)m.ReadU8(c.S2 + 0u);
                if (c.V0 != 0u) {
                    c.V0 = 0u;
                    finished = true;
                }
                else {
                    c.V0 = 0u;
                    c.V0 = 2148204544u;
                    c.V0 = (uint)(short)m.ReadU16(c.V0 - 3546u);
                    if ((int)c.V0 < 0) {
                        m.WriteU8(c.S0 + 745u, (byte) c.A1);
                    }
                }
            }
            if (!finished) {
                c.V0 = (uint)m.ReadU8(c.S0 + 745u);
                if (c.V0 == 0u) {
                    c.V0 = 2149384192u;
                }
                else {
                    c.V0 = 2149384192u;
                    c.A0 = c.S1;
                    c.RA = 2147572944u;
                    Dispatcher.Call(c, m, 0x80014F3Cu);
                    c.V0 = 2149384192u;
                }
                // S2 is reused here as the settings block, no longer the shared base.
                c.V0 = c.V0 - 26400u;
                c.V1 = 49020u;
                c.S2 = c.V0 + c.V1;
                // Counts S1 + 28 down by settings byte +8 and stops at 0. For example, 5 minus 8
                // gives -3, which is stored as 0. A nonzero S1 + 30 counts up by the same step. It
                // is left at 0 until some other code makes it nonzero, because the first pass
                // stores 0 there.
                c.A1 = (uint)m.ReadU16(c.S1 + 28u);
                c.V0 = (uint)m.ReadU8(c.S2 + 8u);
                c.A1 = c.A1 - c.V0;
                if ((int)c.A1 < 0) {
                    c.A1 = 0u;
                }
                m.WriteU16(c.S1 + 28u, (ushort) c.A1);
                c.A1 = (uint)m.ReadU16(c.S1 + 30u);
                if (c.A1 == 0u) {
                    c.A0 = c.S1 + 17672u;
                }
                else {
                    c.A0 = c.S1 + 17672u;
                    c.A1 = c.A1 + c.V0;
                }
                m.WriteU16(c.S1 + 30u, (ushort) c.A1);
                c.RA = 2147573020u;
                Dispatcher.Call(c, m, 0x80016978u);
                c.V1 = 2148204544u;
                c.A1 = 2147680256u;
                // The global word at 2147680256 - 2888 is a one-shot trigger. It is cleared before
                // 0x8003F990 is called with base + 436.
                c.V0 = m.ReadU32(c.A1 - 2888u);
                if (c.V0 == 0u) {
                    c.V1 = c.V1 - 27392u;
                }
                else {
                    c.V1 = c.V1 - 27392u;
                    m.WriteU32(c.A1 - 2888u, 0u);
                    c.A0 = c.V1 + 436u;
                    c.RA = 2147573056u;
                    Dispatcher.Call(c, m, 0x8003F990u);
                }
                c.RA = 2147573064u;
                Dispatcher.Call(c, m, 0x8003EBF0u);
                c.A0 = c.S0 + 196u;
                c.RA = 2147573072u;
                Dispatcher.Call(c, m, 0x800100F4u);
                // The record at +468 is updated only when settings byte +10 is zero, matching A2
                // above.
                c.V0 = (uint)m.ReadU8(c.S2 + 10u);
                if (c.V0 != 0u) {
                    c.A0 = c.S0;
                }
                else {
                    c.A0 = c.S0;
                    c.A0 = c.S0 + 468u;
                    c.RA = 2147573096u;
                    Dispatcher.Call(c, m, 0x800100F4u);
                    c.A0 = c.S0;
                }
                c.A1 = c.S5;
                c.RA = 2147573108u;
                Dispatcher.Call(c, m, 0x8002E550u);
                // 0x8002E550 gets the object and the first input word. Any result other than 1
                // ends the frame with V0 = 0.
                c.V0 = c.V0 ^ 1u;
                if (c.V0 == 0u) {
                    c.V0 = 2148204544u;
                }
                else {
                    c.V0 = 2148204544u;
                    c.V0 = 0u;
                    finished = true;
                }
            }
        }
        if (!finished) {
            // At this point V0 holds 2148204544 on every path, so this reads the global byte that
            // the first pass cleared. When that byte is nonzero, V0 = 0. Otherwise V0 = 1, after
            // 0x80029B60 runs. When no request is pending, either 0x80014ED0 (byte +746 set) or
            // 0x80014E6C runs with base + 4 and the record at +196.
            c.V0 = (uint)m.ReadU8(c.V0 - 29336u);
            if (c.V0 != 0u) {
                c.V0 = 0u;
            }
            else {
                c.V0 = 0u;
                c.A0 = c.S0;
                c.RA = 2147573220u;
                Dispatcher.Call(c, m, 0x80029B60u);
                c.V0 = (uint)m.ReadU8(c.S0 + 745u);
                if (c.V0 != 0u) {
                    c.V0 = 1u;
                }
                else {
                    c.V0 = 1u;
                    c.V0 = (uint)m.ReadU8(c.S0 + 746u);
                    if (c.V0 != 0u) {
                        c.A0 = c.S1;
                        c.A1 = c.S0 + 196u;
                        c.RA = 2147573276u;
                        Dispatcher.Call(c, m, 0x80014ED0u);
                        c.V0 = 1u;
                    }
                    else {
                        c.A0 = c.S1;
                        c.A1 = c.S0 + 196u;
                        c.RA = 2147573260u;
                        Dispatcher.Call(c, m, 0x80014E6Cu);
                        c.V0 = 1u;
                    }
                }
            }
        }
        // Function epilogue
        c.RA = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80015E44(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.RA);
        // When byte +747 is set, byte +29 is flipped before 0x8007FFAC and flipped again after it.
        // The second check reads +747 again, so the flip is only undone if the call leaves +747
        // set.
        c.V0 = (uint)m.ReadU8(c.S0 + 747u);
        if (c.V0 != 0u) {
            c.V0 = (uint)m.ReadU8(c.S0 + 29u);
            c.V0 = c.V0 ^ 1u;
            m.WriteU8(c.S0 + 29u, (byte) c.V0);
        }
        c.A0 = c.S0;
        c.RA = 2147573372u;
        Dispatcher.Call(c, m, 0x8007FFACu);
        c.V0 = (uint)m.ReadU8(c.S0 + 747u);
        if (c.V0 != 0u) {
            c.V0 = (uint)m.ReadU8(c.S0 + 29u);
            c.V0 = c.V0 ^ 1u;
            m.WriteU8(c.S0 + 29u, (byte) c.V0);
        }
        // RA is restored early. The code after it makes no calls. It copies the four words at +132
        // to +147 of the object into the global area at 2148204544 - 27424.
        c.RA = m.ReadU32(c.SP + 20u);
        c.V0 = 2148204544u;
        c.A3 = c.V0 - 27424u;
        c.V1 = m.ReadU32(c.S0 + 132u);
        c.A1 = m.ReadU32(c.S0 + 136u);
        c.A2 = m.ReadU32(c.S0 + 140u);
        m.WriteU32(c.A3, c.V1);
        m.WriteU32(c.A3 + 4u, c.A1);
        m.WriteU32(c.A3 + 8u, c.A2);
        c.V1 = m.ReadU32(c.S0 + 144u);
        m.WriteU32(c.A3 + 12u, c.V1);
        // Function epilogue
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80015ED8(CpuContext c, IMemory m) {
        // Only sets up a frame and calls 0x800292A0 with the caller's argument registers
        // unchanged.
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.RA = 2147573480u;
        Dispatcher.Call(c, m, 0x800292A0u);
        // Function epilogue
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

}
