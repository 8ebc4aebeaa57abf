/*
 * Routines that run a guest CPU's code against a CpuContext register set and an IMemory, and reach
 * other routines through Dispatcher.Call by numeric address. They share state in words and bytes
 * near base 2148139008, including two callback slots at +30732 and +30736, a flag word at +30744,
 * a four-byte status block at +31464, and pointers stored at +31440 to +31456. CD_init writes that
 * state, and CD_datasync and the BIOS_1_OBJ_14A4/14D8 loop read it. A method that builds a stack
 * frame is followed by the sibling that unwinds it: CD_init by BIOS_1_OBJ_1320, CD_datasync by
 * BIOS_1_OBJ_1448, and BIOS_1_OBJ_14A4 by BIOS_1_OBJ_14D8. The callback methods forward to entries
 * of a routine-pointer table found through 2148204544-29692.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Interrupts.Irq;
using static RecompOne.Runtime.Gte;

public static partial class GranTurismo2 {
    /// <summary>
    /// Builds a 24-byte frame with RA at SP+16, which only BIOS_1_OBJ_1320 unwinds. It leaves V0=0
    /// when the final query returns 2. It leaves V0=-1 when command 10 or 12 returns nonzero or the
    /// query returns anything else.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_init(CpuContext c, IMemory m) {
        c.SP = unchecked(c.SP - 24u);
        c.A0 = unchecked(2148073472u);
        c.A0 = unchecked(c.A0 + 3732u);
        // RA must be saved before the first call, because each call below overwrites RA with its
        // own return address.
        m.WriteU32(c.SP + 16u, c.RA);
        c.RA = unchecked(2148054768u);
        Dispatcher.Call(c, m, 2148065292u);
        c.A0 = unchecked(2148073472u);
        c.A0 = unchecked(c.A0 + 3744u);
        c.A1 = unchecked(2148139008u);
        c.A1 = unchecked(c.A1 + 31468u);
        c.RA = unchecked(2148054788u);
        Dispatcher.Call(c, m, 2148065268u);
        // Zeroing the slots at +30736 and +30732 means BIOS_1_OBJ_14D8 skips both callbacks until
        // something stores an address there. Byte +30761, which CD_datasync uses as a table index,
        // starts at 0.
        c.At = unchecked(2148139008u);
        m.WriteU8(c.At + 30761u, (byte)unchecked(0u));
        c.At = unchecked(2148139008u);
        m.WriteU8(c.At + 30760u, (byte)unchecked(0u));
        c.At = unchecked(2148139008u);
        m.WriteU32(c.At + 30736u, unchecked(0u));
        c.At = unchecked(2148139008u);
        m.WriteU32(c.At + 30732u, unchecked(0u));
        c.At = unchecked(2148139008u);
        m.WriteU32(c.At + 30748u, unchecked(0u));
        c.At = unchecked(2148139008u);
        m.WriteU32(c.At + 30744u, unchecked(0u));
        c.RA = unchecked(2148054840u);
        Dispatcher.Call(c, m, 2148056184u);
        c.A1 = unchecked(2148073472u);
        c.A1 = unchecked(c.A1 - 17876u);
        c.A0 = unchecked(2u);
        c.RA = unchecked(2148054856u);
        Dispatcher.Call(c, m, 2148056232u);
        c.V1 = unchecked(2148139008u);
        c.V1 = m.ReadU32(c.V1 + 31440u);
        c.V0 = unchecked(1u);
        m.WriteU8(c.V1, (byte)c.V0);
        c.V0 = unchecked(2148139008u);
        c.V0 = m.ReadU32(c.V0 + 31444u);
        c.V0 = unchecked((uint)m.ReadU8(c.V0));
        c.V0 = unchecked(c.V0 & 7u);
        // Only the low three bits of the byte behind the +31444 pointer are tested. The loop
        // writes 1, then 7 to two bytes, and rereads until those bits read zero; there is no retry
        // count.
        if (c.V0 == unchecked(0u)) {
            c.A0 = unchecked(1u);
        } else {
            c.A0 = unchecked(1u);
            c.V1 = unchecked(7u);
            while (true) {
                c.V0 = unchecked(2148139008u);
                c.V0 = m.ReadU32(c.V0 + 31440u);
                m.WriteU8(c.V0, (byte)c.A0);
                c.V0 = unchecked(2148139008u);
                c.V0 = m.ReadU32(c.V0 + 31444u);
                m.WriteU8(c.V0, (byte)c.V1);
                c.V0 = unchecked(2148139008u);
                c.V0 = m.ReadU32(c.V0 + 31456u);
                m.WriteU8(c.V0, (byte)c.V1);
                c.V0 = unchecked(2148139008u);
                c.V0 = m.ReadU32(c.V0 + 31444u);
                c.V0 = unchecked((uint)m.ReadU8(c.V0));
                c.V0 = unchecked(c.V0 & 7u);
                if (c.V0 == unchecked(0u)) {
                    break;
                }
                Poll(c, m);
            }
        }
        c.A0 = unchecked(1u);
        c.A1 = unchecked(0u);
        c.V1 = unchecked(2148139008u);
        c.V1 = unchecked(c.V1 + 31464u);
        // Sets up the status block at +31464. Byte 2 is set to 0 and byte 1 gets byte 2's value
        // read back. Byte 0 is set to 2. CD_datasync and BIOS_1_OBJ_14D8 later read bytes 0 and 1.
        m.WriteU8(c.V1 + 2u, (byte)unchecked(0u));
        c.V0 = unchecked((uint)m.ReadU8(c.V1 + 2u));
        c.A2 = unchecked(0u);
        m.WriteU8(c.V1 + 1u, (byte)c.V0);
        c.A3 = unchecked(2148139008u);
        c.A3 = m.ReadU32(c.A3 + 31440u);
        c.V0 = unchecked(2u);
        m.WriteU8(c.V1, (byte)c.V0);
        m.WriteU8(c.A3, (byte)unchecked(0u));
        c.V0 = unchecked(2148139008u);
        c.V0 = m.ReadU32(c.V0 + 31444u);
        c.A3 = unchecked(0u);
        m.WriteU8(c.V0, (byte)unchecked(0u));
        c.V1 = unchecked(2148139008u);
        c.V1 = m.ReadU32(c.V1 + 31448u);
        c.V0 = unchecked(4901u);
        m.WriteU32(c.V1, c.V0);
        c.RA = unchecked(2148055076u);
        // Every command in this method goes through the routine at 2148053044, with the command in
        // A0 and A1 to A3 zero. This first one is command 1.
        Dispatcher.Call(c, m, 2148053044u);
        c.V0 = unchecked(2148139008u);
        c.V0 = m.ReadU32(c.V0 + 30744u);
        c.V0 = unchecked(c.V0 & 16u);
        // Bit 4 (value 16) of word +30744 was zeroed above, so command 1 repeats only if a call in
        // between set it.
        if (c.V0 == unchecked(0u)) {
            c.A0 = unchecked(1u);
        } else {
            c.A0 = unchecked(1u);
            c.A1 = unchecked(0u);
            c.A2 = unchecked(0u);
            c.A3 = unchecked(0u);
            c.RA = unchecked(2148055116u);
            Dispatcher.Call(c, m, 2148053044u);
        }
        c.A0 = unchecked(10u);
        c.A1 = unchecked(0u);
        c.A2 = unchecked(0u);
        c.A3 = unchecked(0u);
        c.RA = unchecked(2148055136u);
        Dispatcher.Call(c, m, 2148053044u);
        // Any nonzero result from command 10 counts as failure. V0 is set to -1 before control
        // passes to 2148055208.
        if (c.V0 != unchecked(0u)) {
            c.V0 = unchecked((uint)-1);
            Poll(c, m);
            Dispatcher.Call(c, m, 2148055208u);
            return;
        }
        c.V0 = unchecked((uint)-1);
        c.A0 = unchecked(12u);
        c.A1 = unchecked(0u);
        c.A2 = unchecked(0u);
        c.A3 = unchecked(0u);
        c.RA = unchecked(2148055164u);
        Dispatcher.Call(c, m, 2148053044u);
        if (c.V0 != unchecked(0u)) {
            c.A0 = unchecked(0u);
        } else {
            c.A0 = unchecked(0u);
            c.A1 = unchecked(0u);
            c.RA = unchecked(2148055180u);
            // The query runs with A0=A1=0 and only the result 2 yields V0=0. A result of 3, for
            // example, yields -1.
            Dispatcher.Call(c, m, 2148051692u);
            c.A0 = c.V0;
            c.V1 = unchecked(2u);
            if (c.A0 != c.V1) {
                c.V0 = unchecked((uint)-1);
                Poll(c, m);
                Dispatcher.Call(c, m, 2148055208u);
                return;
            }
            c.V0 = unchecked((uint)-1);
            c.V0 = unchecked(0u);
            Poll(c, m);
            Dispatcher.Call(c, m, 2148055208u);
            return;
        }
        c.V0 = unchecked((uint)-1);
        // Only this exit unwinds the frame through BIOS_1_OBJ_1320.
        BIOS_1_OBJ_1320(c, m);
    }

    /// <summary>
    /// Restores RA from SP+16 and releases 24 bytes. It is valid only on the frame CD_init built.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void BIOS_1_OBJ_1320(CpuContext c, IMemory m) {
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = unchecked(c.SP + 24u);
    }

    /// <summary>
    /// Waits on bit 24 of a status word and returns 0, 1 or -1 in V0. It builds a 48-byte frame
    /// that keeps S0 to S4 and RA. BIOS_1_OBJ_1448 unwinds that frame, and entry_8008B920 reuses
    /// it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_datasync(CpuContext c, IMemory m) {
        c.SP = unchecked(c.SP - 48u);
        m.WriteU32(c.SP + 32u, c.S2);
        // The argument is kept in S2. If it is zero and bit 24 is set, checking continues; if it
        // is nonzero, the method returns 1 as soon as the bit is seen.
        c.S2 = c.A0;
        c.A0 = unchecked((uint)-1);
        m.WriteU32(c.SP + 44u, c.RA);
        m.WriteU32(c.SP + 40u, c.S4);
        m.WriteU32(c.SP + 36u, c.S3);
        m.WriteU32(c.SP + 28u, c.S1);
        m.WriteU32(c.SP + 24u, c.S0);
        c.RA = unchecked(2148055264u);
        // The value returned for A0=-1 is the time base. The deadline stored at 2149384192-26544
        // is that value plus 960: 5000 gives 5960.
        Dispatcher.Call(c, m, 2148057912u);
        // S4 is the pass limit, S3 the table at +30768, S1 the status block and S0 the table at
        // +30896. These registers must survive every pass, because entry_8008B920 uses them
        // without setting them.
        c.S4 = unchecked(3932160u);
        c.S3 = unchecked(2148139008u);
        c.S3 = unchecked(c.S3 + 30768u);
        c.S1 = unchecked(2148139008u);
        c.S1 = unchecked(c.S1 + 31464u);
        c.S0 = unchecked(2148139008u);
        c.S0 = unchecked(c.S0 + 30896u);
        c.V0 = unchecked(c.V0 + 960u);
        c.At = unchecked(2149384192u);
        // The counter at -26540 starts at 0. The word at -26536 holds the pointer that the timeout
        // report passes as A1.
        m.WriteU32(c.At - 26544u, c.V0);
        c.V0 = unchecked(2148073472u);
        c.V0 = unchecked(c.V0 + 3756u);
        c.At = unchecked(2149384192u);
        m.WriteU32(c.At - 26540u, unchecked(0u));
        c.At = unchecked(2149384192u);
        m.WriteU32(c.At - 26536u, c.V0);
        c.A0 = unchecked((uint)-1);
        c.RA = unchecked(2148055336u);
        Dispatcher.Call(c, m, 2148057912u);
        c.V1 = unchecked(2149384192u);
        c.V1 = m.ReadU32(c.V1 - 26544u);
        // The comparison is signed, and time runs out once the deadline is below the latest
        // reading. Separately, a pass whose count before incrementing exceeds 3932160 also takes
        // the timeout path. Either way the incremented count is stored.
        c.V1 = unchecked((uint)((int)c.V1 < (int)c.V0 ? 1 : 0));
        if (c.V1 == unchecked(0u)) {
            c.V0 = unchecked(2149384192u);
            c.V0 = m.ReadU32(c.V0 - 26540u);
            c.V1 = c.V0;
            c.V0 = unchecked(c.V0 + 1u);
            c.V1 = unchecked((uint)((int)c.S4 < (int)c.V1 ? 1 : 0));
            c.At = unchecked(2149384192u);
            if (c.V1 == unchecked(0u)) {
                m.WriteU32(c.At - 26540u, c.V0);
                c.V0 = unchecked(0u);
                // V0 is cleared so that BIOS_1_OBJ_1448 goes on to test the status bit.
                BIOS_1_OBJ_1448(c, m);
                return;
            }
            m.WriteU32(c.At - 26540u, c.V0);
        }
        // On the timeout path the method makes a first call with a fixed pointer and then gathers
        // report arguments. A3 is the +30896 table entry for status byte 0, and SP+16 holds the
        // entry for status byte 1. A2 is the +30768 entry for byte +30761. For example, byte 0 = 2
        // reads the word at +30896+8.
        c.A0 = unchecked(2148073472u);
        c.A0 = unchecked(c.A0 + 3488u);
        c.RA = unchecked(2148055408u);
        Dispatcher.Call(c, m, 2148065292u);
        c.A0 = unchecked((uint)m.ReadU8(c.S1));
        c.V0 = unchecked((uint)m.ReadU8(c.S1 + 1u));
        c.A1 = unchecked(2149384192u);
        c.A1 = m.ReadU32(c.A1 - 26536u);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = unchecked(c.V0 + c.S0);
        c.A0 = unchecked(c.A0 << 2);
        c.V1 = m.ReadU32(c.V0);
        c.V0 = unchecked(2148139008u);
        c.V0 = unchecked((uint)m.ReadU8(c.V0 + 30761u));
        c.A0 = unchecked(c.A0 + c.S0);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = unchecked(c.V0 + c.S3);
        m.WriteU32(c.SP + 16u, c.V1);
        c.A2 = m.ReadU32(c.V0);
        c.A3 = m.ReadU32(c.A0);
        c.A0 = unchecked(2148073472u);
        c.A0 = unchecked(c.A0 + 3504u);
        c.RA = unchecked(2148055484u);
        Dispatcher.Call(c, m, 2148065268u);
        c.RA = unchecked(2148055492u);
        // After the report, V0 is -1 and control goes to 2148055504 with the 48-byte frame still
        // in place.
        Dispatcher.Call(c, m, 2148054216u);
        c.V0 = unchecked((uint)-1);
        Poll(c, m);
        Dispatcher.Call(c, m, 2148055504u);
        return;
    }

    /// <summary>
    /// Repeats CD_datasync's steps from the second time reading on. It sets up no frame or
    /// registers, so it depends on S0 to S4 and the 48-byte frame left by an earlier CD_datasync.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8008B920(CpuContext c, IMemory m) {
        c.A0 = unchecked((uint)-1);
        c.RA = unchecked(2148055336u);
        Dispatcher.Call(c, m, 2148057912u);
        c.V1 = unchecked(2149384192u);
        c.V1 = m.ReadU32(c.V1 - 26544u);
        c.V1 = unchecked((uint)((int)c.V1 < (int)c.V0 ? 1 : 0));
        if (c.V1 == unchecked(0u)) {
            c.V0 = unchecked(2149384192u);
            c.V0 = m.ReadU32(c.V0 - 26540u);
            c.V1 = c.V0;
            c.V0 = unchecked(c.V0 + 1u);
            c.V1 = unchecked((uint)((int)c.S4 < (int)c.V1 ? 1 : 0));
            c.At = unchecked(2149384192u);
            if (c.V1 == unchecked(0u)) {
                m.WriteU32(c.At - 26540u, c.V0);
                c.V0 = unchecked(0u);
                BIOS_1_OBJ_1448(c, m);
                return;
            }
            m.WriteU32(c.At - 26540u, c.V0);
        }
        c.A0 = unchecked(2148073472u);
        c.A0 = unchecked(c.A0 + 3488u);
        c.RA = unchecked(2148055408u);
        Dispatcher.Call(c, m, 2148065292u);
        c.A0 = unchecked((uint)m.ReadU8(c.S1));
        c.V0 = unchecked((uint)m.ReadU8(c.S1 + 1u));
        c.A1 = unchecked(2149384192u);
        c.A1 = m.ReadU32(c.A1 - 26536u);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = unchecked(c.V0 + c.S0);
        c.A0 = unchecked(c.A0 << 2);
        c.V1 = m.ReadU32(c.V0);
        c.V0 = unchecked(2148139008u);
        c.V0 = unchecked((uint)m.ReadU8(c.V0 + 30761u));
        c.A0 = unchecked(c.A0 + c.S0);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = unchecked(c.V0 + c.S3);
        m.WriteU32(c.SP + 16u, c.V1);
        c.A2 = m.ReadU32(c.V0);
        c.A3 = m.ReadU32(c.A0);
        c.A0 = unchecked(2148073472u);
        c.A0 = unchecked(c.A0 + 3504u);
        c.RA = unchecked(2148055484u);
        Dispatcher.Call(c, m, 2148065268u);
        c.RA = unchecked(2148055492u);
        Dispatcher.Call(c, m, 2148054216u);
        c.V0 = unchecked((uint)-1);
        Poll(c, m);
        Dispatcher.Call(c, m, 2148055504u);
        return;
    }

    /// <summary>
    /// Callers enter with V0=0; a nonzero V0 returns -1. Otherwise it reads the word behind the
    /// pointer at +31492. If bit 24 (16777216) is clear it returns 0. If the bit is set it returns
    /// 1 when S2 is nonzero and keeps waiting when S2 is zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void BIOS_1_OBJ_1448(CpuContext c, IMemory m) {
        if (c.V0 != unchecked(0u)) {
            c.V0 = unchecked((uint)-1);
        } else {
            c.V0 = unchecked((uint)-1);
            c.V0 = unchecked(2148139008u);
            c.V0 = m.ReadU32(c.V0 + 31492u);
            c.V0 = m.ReadU32(c.V0);
            c.V1 = unchecked(16777216u);
            c.V0 = unchecked(c.V0 & c.V1);
            if (c.V0 == unchecked(0u)) {
                c.V0 = unchecked(0u);
            } else {
                c.V0 = unchecked(0u);
                if (c.S2 == unchecked(0u)) {
                    c.V0 = unchecked(1u);
                    Poll(c, m);
                    // The frame is not restored here. Control passes to 2148055328 with the frame
                    // and S registers intact, so the check can run again.
                    Dispatcher.Call(c, m, 2148055328u);
                    return;
                }
                c.V0 = unchecked(1u);
            }
        }
        // Unwinds the 48-byte CD_datasync frame in the reverse of the save order.
        c.RA = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = unchecked(c.SP + 48u);
    }

    /// <summary>
    /// Stores A0 unchanged in the word at +31412.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_set_test_parmnum(CpuContext c, IMemory m) {
        c.At = unchecked(2148139008u);
        m.WriteU32(c.At + 31412u, c.A0);
    }

    /// <summary>
    /// Builds a 40-byte frame that BIOS_1_OBJ_14D8 unwinds. Only the low two bits of the byte
    /// behind the +31440 pointer are kept in S2, for writing back after the loop. S1 points at
    /// status byte 1 and S3 at byte 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void BIOS_1_OBJ_14A4(CpuContext c, IMemory m) {
        c.V0 = unchecked(2148139008u);
        c.V0 = m.ReadU32(c.V0 + 31440u);
        c.SP = unchecked(c.SP - 40u);
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = unchecked(2148139008u);
        c.S1 = unchecked(c.S1 + 31465u);
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 28u, c.S3);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 16u, c.S0);
        c.V0 = unchecked((uint)m.ReadU8(c.V0));
        c.S3 = unchecked(c.S1 - 1u);
        c.S2 = unchecked(c.V0 & 3u);
        BIOS_1_OBJ_14D8(c, m);
        return;
    }

    /// <summary>
    /// Loops until the routine at 2148050312 returns 0. If bit 2 of a result is set, the +30736
    /// callback runs with status byte 1 and pointer 2149384192-26560. If bit 1 is set, the +30732
    /// callback runs with byte 0 and pointer 2149384192-26568. A result of 6 runs both, +30736
    /// first; a result of 1 runs neither and loops again.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void BIOS_1_OBJ_14D8(CpuContext c, IMemory m) {
        while (true) {
            c.RA = unchecked(2148055656u);
            Dispatcher.Call(c, m, 2148050312u);
            c.S0 = c.V0;
            if (c.S0 == unchecked(0u)) {
                c.V0 = unchecked(c.S0 & 4u);
                break;
            }
            c.V0 = unchecked(c.S0 & 4u);
            if (c.V0 == unchecked(0u)) {
                c.V0 = unchecked(c.S0 & 2u);
            } else {
                c.V0 = unchecked(c.S0 & 2u);
                c.V0 = unchecked(2148139008u);
                c.V0 = m.ReadU32(c.V0 + 30736u);
                if (c.V0 != unchecked(0u)) {
                    c.A0 = unchecked((uint)m.ReadU8(c.S1));
                    c.A1 = unchecked(2149384192u);
                    c.A1 = unchecked(c.A1 - 26560u);
                    c.RA = unchecked(2148055712u);
                    // The target address comes from memory, and an empty (zero) slot is skipped.
                    Dispatcher.Call(c, m, c.V0);
                }
                c.V0 = unchecked(c.S0 & 2u);
            }
            if (c.V0 == unchecked(0u)) {
                Poll(c, m);
            } else {
                c.V0 = unchecked(2148139008u);
                c.V0 = m.ReadU32(c.V0 + 30732u);
                if (c.V0 == unchecked(0u)) {
                    Poll(c, m);
                } else {
                    c.A0 = unchecked((uint)m.ReadU8(c.S3));
                    c.A1 = unchecked(2149384192u);
                    c.A1 = unchecked(c.A1 - 26568u);
                    c.RA = unchecked(2148055760u);
                    Dispatcher.Call(c, m, c.V0);
                    Poll(c, m);
                }
            }
        }
        // Writes back only the two bits saved in S2, so the byte's upper bits are dropped: an
        // original 7 becomes 3.
        c.V0 = unchecked(2148139008u);
        c.V0 = m.ReadU32(c.V0 + 31440u);
        m.WriteU8(c.V0, (byte)c.S2);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = unchecked(c.SP + 40u);
    }

    /// <summary>
    /// Calls 2148055960, sets bit 30 of SR and loads fixed values into GTE control registers 24 to
    /// 30.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_sysinit_gte_setup(CpuContext c, IMemory m) {
        c.At = unchecked(2148139008u);
        // RA is parked in the fixed word at +31508 instead of on the stack, and reloaded from
        // there after the call.
        m.WriteU32(c.At + 31508u, c.RA);
        c.RA = unchecked(2148055840u);
        Dispatcher.Call(c, m, 2148055960u);
        c.RA = unchecked(2148139008u);
        c.RA = m.ReadU32(c.RA + 31508u);
        c.V0 = c.SR;
        // The OR keeps every other SR bit as it was.
        c.V1 = unchecked(1073741824u);
        c.V0 = unchecked(c.V0 | c.V1);
        c.SR = c.V0;
        c.T0 = unchecked(341u);
        WriteControl(29, c.T0);
        c.T0 = unchecked(256u);
        WriteControl(30, c.T0);
        c.T0 = unchecked(1000u);
        WriteControl(26, c.T0);
        // As a signed 32-bit value this is -4194.
        c.T0 = unchecked(4294963102u);
        WriteControl(27, c.T0);
        c.T0 = unchecked(20971520u);
        WriteControl(28, c.T0);
        WriteControl(24, 0u);
        WriteControl(25, 0u);
        return;
    }

    /// <summary>
    /// Calls 2148059416, then reaches a structure through the routine at address 176, called with
    /// T1=86. The word at +24 of that structure, plus 40, is the patch target. If the six words
    /// there equal the table at 2148073472-17340, they are overwritten with the six words at
    /// -17316. The calls to 2148059400 and 2148059464 follow whether or not the words matched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _patch_gte(CpuContext c, IMemory m) {
        c.At = unchecked(2149384192u);
        m.WriteU32(c.At - 26520u, c.RA);
        c.RA = unchecked(2148055976u);
        Dispatcher.Call(c, m, 2148059416u);
        c.T1 = unchecked(86u);
        c.T2 = unchecked(176u);
        c.RA = unchecked(2148055992u);
        Dispatcher.Call(c, m, c.T2);
        c.V0 = m.ReadU32(c.V0 + 24u);
        c.V0 = unchecked(c.V0 + 40u);
        c.T7 = c.V0;
        c.T2 = unchecked(2148073472u);
        c.T2 = unchecked(c.T2 - 17340u);
        c.T1 = unchecked(2148073472u);
        c.T1 = unchecked(c.T1 - 17316u);
        // Both table spans are 24 bytes, so exactly six words are compared and, on a match, six
        // are copied.
        bool matched = true;
        while (true) {
            c.V1 = m.ReadU32(c.T2);
            c.T3 = m.ReadU32(c.V0);
            c.T2 = unchecked(c.T2 + 4u);
            // The first mismatch stops the scan. A target that differs at its third word is read
            // three times and never written.
            if (c.V1 != c.T3) {
                c.V0 = unchecked(c.V0 + 4u);
                matched = false;
                break;
            }
            c.V0 = unchecked(c.V0 + 4u);
            if (c.T2 == c.T1) {
                break;
            }
            Poll(c, m);
        }
        if (matched) {
            c.V0 = c.T7;
            c.T2 = unchecked(2148073472u);
            c.T2 = unchecked(c.T2 - 17316u);
            c.T1 = unchecked(2148073472u);
            c.T1 = unchecked(c.T1 - 17292u);
            while (true) {
                c.V1 = m.ReadU32(c.T2);
                m.WriteU32(c.V0, c.V1);
                c.T2 = unchecked(c.T2 + 4u);
                if (c.T2 == c.T1) {
                    break;
                }
                c.V0 = unchecked(c.V0 + 4u);
                Poll(c, m);
            }
            c.V0 = unchecked(c.V0 + 4u);
        }
        c.RA = unchecked(2148056104u);
        Dispatcher.Call(c, m, 2148059400u);
        c.RA = unchecked(2148056112u);
        Dispatcher.Call(c, m, 2148059464u);
        c.RA = unchecked(2149384192u);
        c.RA = m.ReadU32(c.RA - 26520u);
    }

    /// <summary>
    /// Stores At, V0, V1 and RA into the save area at K0 (+4, +8, +12, +124) before V0 and V1 are
    /// overwritten with Cause and EPC. It then forwards to ResetCallback.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8008BC44(CpuContext c, IMemory m) {
        m.WriteU32(c.K0 + 4u, c.At);
        m.WriteU32(c.K0 + 8u, c.V0);
        m.WriteU32(c.K0 + 12u, c.V1);
        m.WriteU32(c.K0 + 124u, c.RA);
        m.WriteU32(c.K0 + 4u, c.At);
        m.WriteU32(c.K0 + 8u, c.V0);
        c.V0 = c.Cause;
        m.WriteU32(c.K0 + 12u, c.V1);
        c.V1 = c.EPC;
        m.WriteU32(c.K0 + 124u, c.RA);
        ResetCallback(c, m);
    }

    /// <summary>
    /// Does the same saves and loads as entry_8008BC44 once each, then forwards to ResetCallback.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8008BC5C(CpuContext c, IMemory m) {
        m.WriteU32(c.K0 + 4u, c.At);
        m.WriteU32(c.K0 + 8u, c.V0);
        c.V0 = c.Cause;
        m.WriteU32(c.K0 + 12u, c.V1);
        c.V1 = c.EPC;
        m.WriteU32(c.K0 + 124u, c.RA);
        ResetCallback(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PATCHGTE_OBJ_DC(CpuContext c, IMemory m) {
        ResetCallback(c, m);
    }

    /// <summary>
    /// Each forwarder reads the table pointer at 2148204544-29692 and calls one slot: +4 DMA, +8
    /// Interrupt, +12 Reset, +16 Stop, +20 both VSync methods, +24 Restart. A0 to A3 pass through,
    /// and V0 is whatever the target leaves.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ResetCallback(CpuContext c, IMemory m) {
        c.V0 = unchecked(2148204544u);
        c.V0 = m.ReadU32(c.V0 - 29692u);
        c.SP = unchecked(c.SP - 24u);
        m.WriteU32(c.SP + 16u, c.RA);
        c.V0 = m.ReadU32(c.V0 + 12u);
        c.RA = unchecked(2148056216u);
        Dispatcher.Call(c, m, c.V0);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = unchecked(c.SP + 24u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void InterruptCallback(CpuContext c, IMemory m) {
        c.V0 = unchecked(2148204544u);
        c.V0 = m.ReadU32(c.V0 - 29692u);
        c.SP = unchecked(c.SP - 24u);
        m.WriteU32(c.SP + 16u, c.RA);
        c.V0 = m.ReadU32(c.V0 + 8u);
        c.RA = unchecked(2148056264u);
        Dispatcher.Call(c, m, c.V0);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = unchecked(c.SP + 24u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DMACallback(CpuContext c, IMemory m) {
        c.V0 = unchecked(2148204544u);
        c.V0 = m.ReadU32(c.V0 - 29692u);
        c.SP = unchecked(c.SP - 24u);
        m.WriteU32(c.SP + 16u, c.RA);
        c.V0 = m.ReadU32(c.V0 + 4u);
        c.RA = unchecked(2148056312u);
        Dispatcher.Call(c, m, c.V0);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = unchecked(c.SP + 24u);
    }

    /// <summary>
    /// Unlike VSyncCallbacks, this one shifts the caller's A0 into A1 and passes 4 as A0. An
    /// argument X therefore reaches slot +20 as (4, X).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VSyncCallback(CpuContext c, IMemory m) {
        c.SP = unchecked(c.SP - 24u);
        c.V0 = unchecked(2148204544u);
        c.V0 = m.ReadU32(c.V0 - 29692u);
        c.A1 = c.A0;
        m.WriteU32(c.SP + 16u, c.RA);
        c.V0 = m.ReadU32(c.V0 + 20u);
        c.A0 = unchecked(4u);
        c.RA = unchecked(2148056364u);
        Dispatcher.Call(c, m, c.V0);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = unchecked(c.SP + 24u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VSyncCallbacks(CpuContext c, IMemory m) {
        c.V0 = unchecked(2148204544u);
        c.V0 = m.ReadU32(c.V0 - 29692u);
        c.SP = unchecked(c.SP - 24u);
        m.WriteU32(c.SP + 16u, c.RA);
        c.V0 = m.ReadU32(c.V0 + 20u);
        c.RA = unchecked(2148056412u);
        Dispatcher.Call(c, m, c.V0);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = unchecked(c.SP + 24u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StopCallback(CpuContext c, IMemory m) {
        c.V0 = unchecked(2148204544u);
        c.V0 = m.ReadU32(c.V0 - 29692u);
        c.SP = unchecked(c.SP - 24u);
        m.WriteU32(c.SP + 16u, c.RA);
        c.V0 = m.ReadU32(c.V0 + 16u);
        c.RA = unchecked(2148056460u);
        Dispatcher.Call(c, m, c.V0);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = unchecked(c.SP + 24u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void RestartCallback(CpuContext c, IMemory m) {
        c.V0 = unchecked(2148204544u);
        c.V0 = m.ReadU32(c.V0 - 29692u);
        c.SP = unchecked(c.SP - 24u);
        m.WriteU32(c.SP + 16u, c.RA);
        c.V0 = m.ReadU32(c.V0 + 24u);
        c.RA = unchecked(2148056508u);
        Dispatcher.Call(c, m, c.V0);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = unchecked(c.SP + 24u);
    }

    /// <summary>
    /// Returns the zero-extended halfword at +31614.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckCallback(CpuContext c, IMemory m) {
        c.V0 = unchecked(2148139008u);
        c.V0 = unchecked((uint)m.ReadU16(c.V0 + 31614u));
    }

    /// <summary>
    /// Reads the pointer at 2148204544-29684 and returns the halfword it points at.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetIntrMask(CpuContext c, IMemory m) {
        c.V0 = unchecked(2148204544u);
        c.V0 = m.ReadU32(c.V0 - 29684u);
        c.V0 = unchecked((uint)m.ReadU16(c.V0));
    }

    /// <summary>
    /// Returns the previous mask in V0 and stores only the low 16 bits of A0. For example, 65541
    /// stores 5.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetIntrMask(CpuContext c, IMemory m) {
        c.V1 = unchecked(2148204544u);
        c.V1 = m.ReadU32(c.V1 - 29684u);
        c.V0 = unchecked((uint)m.ReadU16(c.V1));
        m.WriteU16(c.V1, (ushort)c.A0);
    }
}
