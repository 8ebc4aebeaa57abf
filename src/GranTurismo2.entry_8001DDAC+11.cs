/*
 * Advances a small state machine kept in a record whose address arrives in A0. The signed 16-bit
 * state at offset 0 picks one of six handlers through a jump table in memory. Each handler calls
 * one helper with fields of the record, then chooses the next state (held in S2) and a result code
 * (held in S0, usually 0x80000000 with a small number in the low bits). Every path that reaches
 * the shared tail calls 0x800171C0, returns the result code in V0, writes the next state back to
 * offset 0 and pops the 40-byte stack frame. The other entry_ methods each begin at one handler or
 * label and run the same tail, so they depend on the frame, S1, S2 and S3 that entry_8001DDAC set
 * up.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Works on emulated MIPS registers in c and emulated memory in m, with A0 holding the record
    /// pointer. S0–S3 and RA are saved because the MIPS convention makes them callee-saved, and
    /// this code keeps values in them across its helper calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8001DDAC(CpuContext c, IMemory m) {
        // Reserves a 40-byte frame. Offsets 16, 20, 24, 28 and 32 hold S0, S1, S2, S3 and RA, and
        // the tail restores them from the same offsets.
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 24u, c.S2);
        // S2 is the next state. It starts at 0, so any path that never sets it resets the stored
        // state to 0.
        c.S2 = 0x0u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.V0 = 0x801D0000u;
        c.V0 = c.V0 - 0x6720u;
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 28u, c.S3);
        // The halfword is read zero-extended. After the decrement, the shift pair below
        // sign-extends its low 16 bits, so a state of 0 becomes -1 (0xFFFFFFFF).
        c.V1 = (uint)m.ReadU16(c.S1);
        // S3 = 0x801C98E0 + 0x3C74 = 0x801CD554. The counter handlers read a halfword at S3 and
        // another at S3 + 16408 (0x801D156C).
        c.S3 = c.V0 + 0x3C74u;
        c.V1 = c.V1 - 0x1u;
        c.V1 = c.V1 << 16;
        c.V1 = (uint)((int)c.V1 >> 16);
        // The unsigned compare tests both ends at once. States 1..6 give indexes 0..5 and pass.
        // State 0 (0xFFFFFFFF) and states 7 and up fail and go to the tail with result 0 and next
        // state 0.
        c.V0 = (uint)(c.V1 < 0x6u ? 1 : 0);
        if (c.V0 == 0u) {
            c.S0 = c.S2;
            goto L_8001DFC0;
        }
        else {
            c.S0 = c.S2;
            c.V0 = 0x80020000u;
            c.V0 = c.V0 + 0x4094u;
            // Table entries are 4 bytes each. For example, state 3 gives index 2, which is read
            // from 0x80024094 + 8 = 0x8002409C.
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            // The word read from the table is a code address, and this switch maps it back to the
            // matching label.
            switch (c.V0) {
                case 0x8001DE14u: goto L_8001DE14;
                case 0x8001DE34u: goto L_8001DE34;
                case 0x8001DE7Cu: goto L_8001DE7C;
                case 0x8001DEA4u: goto L_8001DEA4;
                case 0x8001DEE8u: goto L_8001DEE8;
                case 0x8001DF10u: goto L_8001DF10;
                case 0x8001DF38u: goto L_8001DF38;
                case 0x8001DF48u: goto L_8001DF48;
                case 0x8001DF94u: goto L_8001DF94;
                case 0x8001DFA0u: goto L_8001DFA0;
                case 0x8001DFA8u: goto L_8001DFA8;
            }
            // A table value that matches none of the labels is passed to Dispatcher.Call as a call
            // target. The method then returns at once, without restoring the frame or writing the
            // state.
            Dispatcher.Call(c, m, c.V0);
            return;
        }
        // State 1 calls 0x80017A70 with the word at offset 4 and A1 = 0, then sets next state 6
        // and result 0x8000001C.
        L_8001DE14:
        c.A0 = m.ReadU32(c.S1 + 0x4u);
        c.A1 = 0x0u;
        c.S2 = 0x6u;
        c.S0 = 0x80000000u;
        c.S0 = c.S0 | 0x1Cu;
        c.RA = 0x8001DE2Cu;
        Dispatcher.Call(c, m, 0x80017A70u);
        goto L_8001DFC0;
        // State 2 calls 0x8001796C with the words at offsets 0xC, 0x10 and 0x30 and A3 = 0, then
        // checks the signed halfword counter at S3 + 16408.
        L_8001DE34:
        c.A0 = m.ReadU32(c.S1 + 0xCu);
        c.A1 = m.ReadU32(c.S1 + 0x10u);
        c.A2 = m.ReadU32(c.S1 + 0x30u);
        c.A3 = 0x0u;
        c.RA = 0x8001DE48u;
        Dispatcher.Call(c, m, 0x8001796Cu);
        c.V0 = (uint)(short)m.ReadU16(c.S3 + 16408u);
        // A non-negative counter ends the handler here with next state 2 and result 0x80000008.
        // Only a negative counter falls through to be reloaded.
        if ((int)c.V0 < 0) {
            c.S2 = 0x2u;
        }
        else {
            c.S2 = 0x2u;
            c.S0 = 0x80000000u;
            c.S0 = c.S0 | 0x8u;
            goto L_8001DFC0;
        }
        // Here the next state becomes 1, replacing the 2 set in the branch. The counter is
        // reloaded from the halfword at S3 with result 0x80000004.
        c.A1 = 0x0u;
        c.S2 = 0x1u;
        c.S0 = 0x80000000u;
        c.A0 = (uint)(short)m.ReadU16(c.S3);
        c.S0 = c.S0 | 0x4u;
        goto L_8001DE84;
        // State 3 does the same reload as state 2's negative path, but with result 0x80000005 and
        // no helper call first.
        L_8001DE7C:
        c.A1 = 0x0u;
        c.S2 = 0x1u;
        c.S0 = 0x80000000u;
        c.A0 = (uint)(short)m.ReadU16(c.S3);
        c.S0 = c.S0 | 0x5u;
        // For example, a halfword of 10 at S3 stores 9 at S3 + 16408. A value of 0 stores 0xFFFF,
        // which the next state-2 check reads as -1. 0x80017480 is then called with A0 set to the
        // new value and A1 = 0.
        L_8001DE84:
        c.A0 = c.A0 - 0x1u;
        m.WriteU16(c.S3 + 16408u, (ushort)c.A0);
        c.RA = 0x8001DE9Cu;
        Dispatcher.Call(c, m, 0x80017480u);
        goto L_8001DFC0;
        // State 4 calls 0x80017C98 with the words at offsets 0x14 and 0x18 and A2 = 0, then reads
        // offset 0x18 again after the call.
        L_8001DEA4:
        c.A0 = m.ReadU32(c.S1 + 0x14u);
        c.A1 = m.ReadU32(c.S1 + 0x18u);
        c.A2 = 0x0u;
        c.RA = 0x8001DEB4u;
        Dispatcher.Call(c, m, 0x80017C98u);
        c.V0 = m.ReadU32(c.S1 + 0x18u);
        c.V1 = c.V0 - 0x7u;
        // Values 7..34 at offset 0x18 (indexes 0..27) go through a second table at 0x800240AC. Any
        // other value, including those below 7 that wrap to large unsigned numbers, goes to the
        // label that sets state 4 and result 0x80000007.
        c.V0 = (uint)(c.V1 < 0x1Cu ? 1 : 0);
        if (c.V0 == 0u) {
            c.V0 = 0x80020000u;
            goto L_8001DF38;
        }
        c.V0 = 0x80020000u;
        c.V0 = c.V0 + 0x40ACu;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.V1);
        switch (c.V0) {
            case 0x8001DEE8u: goto L_8001DEE8;
            case 0x8001DF10u: goto L_8001DF10;
            case 0x8001DF38u: goto L_8001DF38;
            case 0x8001DF94u: goto L_8001DF94;
            case 0x8001DFA0u: goto L_8001DFA0;
        }
        // As with the first table, an unmatched address is dispatched and the method returns
        // without running the tail.
        Dispatcher.Call(c, m, c.V0);
        return;
        // Reached from state 5 or from the second table. It calls 0x80017D6C with offsets 0x14 and
        // 0x18, A2 = 0 and offset 0x10 in A3, then sets next state 3 and result 0x80000006.
        L_8001DEE8:
        c.A2 = 0x0u;
        c.S2 = 0x3u;
        c.S0 = 0x80000000u;
        c.A0 = m.ReadU32(c.S1 + 0x14u);
        c.A1 = m.ReadU32(c.S1 + 0x18u);
        c.A3 = m.ReadU32(c.S1 + 0x10u);
        c.S0 = c.S0 | 0x6u;
        c.RA = 0x8001DF08u;
        Dispatcher.Call(c, m, 0x80017D6Cu);
        goto L_8001DFC0;
        // Makes the same call as the label above and differs only in its result code, 0x8000001F.
        L_8001DF10:
        c.A2 = 0x0u;
        c.S2 = 0x3u;
        c.S0 = 0x80000000u;
        c.A0 = m.ReadU32(c.S1 + 0x14u);
        c.A1 = m.ReadU32(c.S1 + 0x18u);
        c.A3 = m.ReadU32(c.S1 + 0x10u);
        c.S0 = c.S0 | 0x1Fu;
        c.RA = 0x8001DF30u;
        Dispatcher.Call(c, m, 0x80017D6Cu);
        goto L_8001DFC0;
        // Sets next state 4 and result 0x80000007 without calling a helper. It is reached from
        // either table or from state 4's out-of-range case.
        L_8001DF38:
        c.S2 = 0x4u;
        c.S0 = 0x80000000u;
        c.S0 = c.S0 | 0x7u;
        goto L_8001DFC0;
        // State 6 makes the same 0x80017D6C call as the labels above and leaves next state 3 on
        // every path. The word at offset 0x18 then only selects the result code.
        L_8001DF48:
        c.A0 = m.ReadU32(c.S1 + 0x14u);
        c.A1 = m.ReadU32(c.S1 + 0x18u);
        c.A3 = m.ReadU32(c.S1 + 0x10u);
        c.A2 = 0x0u;
        c.RA = 0x8001DF5Cu;
        Dispatcher.Call(c, m, 0x80017D6Cu);
        c.V0 = m.ReadU32(c.S1 + 0x18u);
        c.V1 = c.V0 - 0x6u;
        // Values 6..49 (indexes 0..43) use a third table at 0x8002411C, whose accepted targets
        // give result 0x80000009 or 0. Values out of range give 0.
        c.V0 = (uint)(c.V1 < 0x2Cu ? 1 : 0);
        if (c.V0 == 0u) {
            c.S2 = 0x3u;
            goto L_8001DFA0;
        }
        c.S2 = 0x3u;
        c.V0 = 0x80020000u;
        c.V0 = c.V0 + 0x411Cu;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.V1);
        switch (c.V0) {
            case 0x8001DF94u: goto L_8001DF94;
            case 0x8001DFA0u: goto L_8001DFA0;
        }
        Dispatcher.Call(c, m, c.V0);
        return;
        // Sets only the result code. S2 keeps whatever the path set, which is still 0 when this
        // label is reached straight from the first table.
        L_8001DF94:
        c.S0 = 0x80000000u;
        c.S0 = c.S0 | 0x9u;
        goto L_8001DFC0;
        // Result 0, with S2 left as the path set it, then falls into the tail.
        L_8001DFA0:
        c.S0 = 0x0u;
        goto L_8001DFC0;
        // Calls 0x80018100 with the words at offsets 0x28, 0x2C and 0x30 and A3 = 0. The result is
        // 0, and because S2 is still its initial 0, the stored state resets to 0.
        L_8001DFA8:
        c.A3 = 0x0u;
        c.A0 = m.ReadU32(c.S1 + 0x28u);
        c.A1 = m.ReadU32(c.S1 + 0x2Cu);
        c.A2 = m.ReadU32(c.S1 + 0x30u);
        c.S0 = c.A3;
        c.RA = 0x8001DFC0u;
        Dispatcher.Call(c, m, 0x80018100u);
        // Shared tail for every path that picked a label.
        L_8001DFC0:
        c.RA = 0x8001DFC8u;
        // 0x800171C0 gets no arguments set here, so it sees whatever the A registers last held. It
        // runs before V0 and the state are written.
        Dispatcher.Call(c, m, 0x800171C0u);
        // V0 is set after the call, so the helper's own return value is dropped and the caller
        // receives the result code.
        c.V0 = c.S0;
        // Only the low 16 bits of S2 are stored, matching the 16-bit read at entry. S1 still
        // points to the record because callees preserve the S registers.
        m.WriteU16(c.S1, (ushort)c.S2);
        // The state is written before S2 is restored, then every saved register is reloaded and
        // the 40-byte frame is released.
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Starts at state 1's handler and then runs the shared tail. It needs the 40-byte frame and S1
    /// that entry_8001DDAC set up, because the tail restores registers from SP + 16..32 and adds 40
    /// to SP.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001DE14(CpuContext c, IMemory m) {
        c.A0 = m.ReadU32(c.S1 + 0x4u); // entry_8001DE14
        c.A1 = 0x0u;
        c.S2 = 0x6u;
        c.S0 = 0x80000000u;
        c.S0 = c.S0 | 0x1Cu;
        c.RA = 0x8001DE2Cu;
        Dispatcher.Call(c, m, 0x80017A70u);
        c.RA = 0x8001DFC8u;
        Dispatcher.Call(c, m, 0x800171C0u);
        c.V0 = c.S0;
        m.WriteU16(c.S1, (ushort)c.S2);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Starts at state 2's handler. Besides the frame and S1, it needs S3 to already hold
    /// 0x801CD554, since both counter halfwords are addressed from it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001DE34(CpuContext c, IMemory m) {
        c.A0 = m.ReadU32(c.S1 + 0xCu); // entry_8001DE34
        c.A1 = m.ReadU32(c.S1 + 0x10u);
        c.A2 = m.ReadU32(c.S1 + 0x30u);
        c.A3 = 0x0u;
        c.RA = 0x8001DE48u;
        Dispatcher.Call(c, m, 0x8001796Cu);
        c.V0 = (uint)(short)m.ReadU16(c.S3 + 16408u);
        if ((int)c.V0 < 0) {
            c.S2 = 0x2u;
        }
        else {
            c.S2 = 0x2u;
            c.S0 = 0x80000000u;
            c.S0 = c.S0 | 0x8u;
            goto L_8001DFC0;
        }
        c.A1 = 0x0u;
        c.S2 = 0x1u;
        c.S0 = 0x80000000u;
        c.A0 = (uint)(short)m.ReadU16(c.S3);
        c.S0 = c.S0 | 0x4u;
        c.A0 = c.A0 - 0x1u;
        // The decremented counter is truncated to 16 bits, so a halfword of 0 at S3 becomes 0xFFFF
        // here.
        m.WriteU16(c.S3 + 16408u, (ushort)c.A0);
        c.RA = 0x8001DE9Cu;
        Dispatcher.Call(c, m, 0x80017480u);
        L_8001DFC0:
        c.RA = 0x8001DFC8u;
        Dispatcher.Call(c, m, 0x800171C0u);
        c.V0 = c.S0;
        m.WriteU16(c.S1, (ushort)c.S2);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Starts at state 3's counter reload and ends with next state 1 and result 0x80000005, using
    /// S3 as set by entry_8001DDAC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001DE7C(CpuContext c, IMemory m) {
        c.A1 = 0x0u; // entry_8001DE7C
        c.S2 = 0x1u;
        c.S0 = 0x80000000u;
        c.A0 = (uint)(short)m.ReadU16(c.S3);
        c.S0 = c.S0 | 0x5u;
        c.A0 = c.A0 - 0x1u;
        m.WriteU16(c.S3 + 16408u, (ushort)c.A0);
        c.RA = 0x8001DE9Cu;
        Dispatcher.Call(c, m, 0x80017480u);
        c.RA = 0x8001DFC8u;
        Dispatcher.Call(c, m, 0x800171C0u);
        c.V0 = c.S0;
        m.WriteU16(c.S1, (ushort)c.S2);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Starts at state 4's handler. The second table and all of its labels are repeated locally, so
    /// every matched target ends in this method's own tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001DEA4(CpuContext c, IMemory m) {
        c.A0 = m.ReadU32(c.S1 + 0x14u); // entry_8001DEA4
        c.A1 = m.ReadU32(c.S1 + 0x18u);
        c.A2 = 0x0u;
        c.RA = 0x8001DEB4u;
        Dispatcher.Call(c, m, 0x80017C98u);
        c.V0 = m.ReadU32(c.S1 + 0x18u);
        c.V1 = c.V0 - 0x7u;
        c.V0 = (uint)(c.V1 < 0x1Cu ? 1 : 0);
        // Values of offset 0x18 below 7 or above 34 skip the table and take next state 4 with
        // result 0x80000007.
        if (c.V0 == 0u) {
            c.V0 = 0x80020000u;
            goto L_8001DF38;
        }
        c.V0 = 0x80020000u;
        c.V0 = c.V0 + 0x40ACu;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.V1);
        switch (c.V0) {
            case 0x8001DEE8u: goto L_8001DEE8;
            case 0x8001DF10u: goto L_8001DF10;
            case 0x8001DF38u: goto L_8001DF38;
            case 0x8001DF94u: goto L_8001DF94;
            case 0x8001DFA0u: goto L_8001DFA0;
        }
        Dispatcher.Call(c, m, c.V0);
        return;
        L_8001DEE8:
        c.A2 = 0x0u;
        c.S2 = 0x3u;
        c.S0 = 0x80000000u;
        c.A0 = m.ReadU32(c.S1 + 0x14u);
        c.A1 = m.ReadU32(c.S1 + 0x18u);
        c.A3 = m.ReadU32(c.S1 + 0x10u);
        c.S0 = c.S0 | 0x6u;
        c.RA = 0x8001DF08u;
        Dispatcher.Call(c, m, 0x80017D6Cu);
        goto L_8001DFC0;
        L_8001DF10:
        c.A2 = 0x0u;
        c.S2 = 0x3u;
        c.S0 = 0x80000000u;
        c.A0 = m.ReadU32(c.S1 + 0x14u);
        c.A1 = m.ReadU32(c.S1 + 0x18u);
        c.A3 = m.ReadU32(c.S1 + 0x10u);
        c.S0 = c.S0 | 0x1Fu;
        c.RA = 0x8001DF30u;
        Dispatcher.Call(c, m, 0x80017D6Cu);
        goto L_8001DFC0;
        L_8001DF38:
        c.S2 = 0x4u;
        c.S0 = 0x80000000u;
        c.S0 = c.S0 | 0x7u;
        goto L_8001DFC0;
        L_8001DF94:
        c.S0 = 0x80000000u;
        c.S0 = c.S0 | 0x9u;
        goto L_8001DFC0;
        L_8001DFA0:
        c.S0 = 0x0u;
        L_8001DFC0:
        c.RA = 0x8001DFC8u;
        Dispatcher.Call(c, m, 0x800171C0u);
        c.V0 = c.S0;
        m.WriteU16(c.S1, (ushort)c.S2);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Runs the state-5 call to 0x80017D6C, then the tail, ending with next state 3 and result
    /// 0x80000006.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001DEE8(CpuContext c, IMemory m) {
        c.A2 = 0x0u; // entry_8001DEE8
        c.S2 = 0x3u;
        c.S0 = 0x80000000u;
        c.A0 = m.ReadU32(c.S1 + 0x14u);
        c.A1 = m.ReadU32(c.S1 + 0x18u);
        c.A3 = m.ReadU32(c.S1 + 0x10u);
        c.S0 = c.S0 | 0x6u;
        c.RA = 0x8001DF08u;
        Dispatcher.Call(c, m, 0x80017D6Cu);
        c.RA = 0x8001DFC8u;
        Dispatcher.Call(c, m, 0x800171C0u);
        c.V0 = c.S0;
        m.WriteU16(c.S1, (ushort)c.S2);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Same call and next state as entry_8001DEE8, but with result 0x8000001F.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001DF10(CpuContext c, IMemory m) {
        c.A2 = 0x0u; // entry_8001DF10
        c.S2 = 0x3u;
        c.S0 = 0x80000000u;
        c.A0 = m.ReadU32(c.S1 + 0x14u);
        c.A1 = m.ReadU32(c.S1 + 0x18u);
        c.A3 = m.ReadU32(c.S1 + 0x10u);
        c.S0 = c.S0 | 0x1Fu;
        c.RA = 0x8001DF30u;
        Dispatcher.Call(c, m, 0x80017D6Cu);
        c.RA = 0x8001DFC8u;
        Dispatcher.Call(c, m, 0x800171C0u);
        c.V0 = c.S0;
        m.WriteU16(c.S1, (ushort)c.S2);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Sets next state 4 and result 0x80000007 without any helper call, then runs the tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001DF38(CpuContext c, IMemory m) {
        c.S2 = 0x4u; // entry_8001DF38
        c.S0 = 0x80000000u;
        c.S0 = c.S0 | 0x7u;
        c.RA = 0x8001DFC8u;
        Dispatcher.Call(c, m, 0x800171C0u);
        c.V0 = c.S0;
        m.WriteU16(c.S1, (ushort)c.S2);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Starts at state 6. Next state is always 3, and the third table chooses between result
    /// 0x80000009 and 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001DF48(CpuContext c, IMemory m) {
        c.A0 = m.ReadU32(c.S1 + 0x14u); // entry_8001DF48
        c.A1 = m.ReadU32(c.S1 + 0x18u);
        c.A3 = m.ReadU32(c.S1 + 0x10u);
        c.A2 = 0x0u;
        c.RA = 0x8001DF5Cu;
        Dispatcher.Call(c, m, 0x80017D6Cu);
        c.V0 = m.ReadU32(c.S1 + 0x18u);
        c.V1 = c.V0 - 0x6u;
        c.V0 = (uint)(c.V1 < 0x2Cu ? 1 : 0);
        if (c.V0 == 0u) {
            c.S2 = 0x3u;
            goto L_8001DFA0;
        }
        c.S2 = 0x3u;
        c.V0 = 0x80020000u;
        c.V0 = c.V0 + 0x411Cu;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.V1);
        switch (c.V0) {
            case 0x8001DF94u: goto L_8001DF94;
            case 0x8001DFA0u: goto L_8001DFA0;
        }
        Dispatcher.Call(c, m, c.V0);
        return;
        L_8001DF94:
        c.S0 = 0x80000000u;
        c.S0 = c.S0 | 0x9u;
        goto L_8001DFC0;
        L_8001DFA0:
        c.S0 = 0x0u;
        L_8001DFC0:
        c.RA = 0x8001DFC8u;
        Dispatcher.Call(c, m, 0x800171C0u);
        c.V0 = c.S0;
        m.WriteU16(c.S1, (ushort)c.S2);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Sets only result 0x80000009. The stored state is whatever S2 holds on entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001DF94(CpuContext c, IMemory m) {
        c.S0 = 0x80000000u; // entry_8001DF94
        c.S0 = c.S0 | 0x9u;
        c.RA = 0x8001DFC8u;
        Dispatcher.Call(c, m, 0x800171C0u);
        c.V0 = c.S0;
        m.WriteU16(c.S1, (ushort)c.S2);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Sets result 0 and stores S2 as it stands on entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001DFA0(CpuContext c, IMemory m) {
        c.S0 = 0x0u; // entry_8001DFA0
        c.RA = 0x8001DFC8u;
        Dispatcher.Call(c, m, 0x800171C0u);
        c.V0 = c.S0;
        m.WriteU16(c.S1, (ushort)c.S2);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Calls 0x80018100, then the tail with result 0. S2 is stored as found, which is 0 when
    /// reached through entry_8001DDAC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001DFA8(CpuContext c, IMemory m) {
        c.A3 = 0x0u; // entry_8001DFA8
        c.A0 = m.ReadU32(c.S1 + 0x28u);
        c.A1 = m.ReadU32(c.S1 + 0x2Cu);
        c.A2 = m.ReadU32(c.S1 + 0x30u);
        c.S0 = c.A3;
        c.RA = 0x8001DFC0u;
        Dispatcher.Call(c, m, 0x80018100u);
        c.RA = 0x8001DFC8u;
        Dispatcher.Call(c, m, 0x800171C0u);
        c.V0 = c.S0;
        m.WriteU16(c.S1, (ushort)c.S2);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
}
