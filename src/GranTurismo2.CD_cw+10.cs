/*
 * Writes a one-byte command and its parameter bytes through byte locations whose addresses are
 * held in the words at 2148139008+31440, +31444, +31452 and +31456, then optionally waits for the
 * outcome. The same locations are used by the volume set-up, flush and handler set-up routines.
 * CD_cw builds a 56-byte stack frame, checks the command and writes it, then either returns at
 * once or starts a polling wait. The wait is split across BIOS_1_OBJ_D78, BIOS_1_OBJ_DA8 and the
 * entry_ methods, which rely on the S registers and SP that CD_cw set up and finish in
 * BIOS_1_OBJ_E90, which undoes that frame. Results travel in V0 as 0, -1 or -2, and pieces hand
 * control to each other through Dispatcher.Call on fixed addresses.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// The low byte of A0 is the command (kept in S1) and A1 points to its parameter bytes (S0). A2
    /// is an optional destination for 8 bytes copied at the end (S6), and a nonzero A3 (S2) makes
    /// the method return 0 right after writing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_cw(CpuContext c, IMemory m)
    {
        // The word at +30740 works as a level: when it is 2 or more, 2148065268 is called with the
        // command's word from the table at +30768 in A1.
        c.V0 = 2148139008u;
        c.V0 = m.ReadU32(c.V0 + 30740u);
        // Reserves a 56-byte frame and saves S0–S6 and RA at offsets 24–52. BIOS_1_OBJ_E90 reads
        // them back from the same offsets, so the two sets of offsets must stay matched.
        c.SP = c.SP - 56u;
        m.WriteU32(c.SP + 24u, c.S0);
        c.S0 = c.A1;
        m.WriteU32(c.SP + 48u, c.S6);
        c.S6 = c.A2;
        m.WriteU32(c.SP + 32u, c.S2);
        c.S2 = c.A3;
        m.WriteU32(c.SP + 28u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 52u, c.RA);
        m.WriteU32(c.SP + 44u, c.S5);
        m.WriteU32(c.SP + 40u, c.S4);
        c.V0 = (int)c.V0 < 2 ? 1u : 0u;
        m.WriteU32(c.SP + 36u, c.S3);
        if (c.V0 == 0u)
        {
            // Table entries are 4 bytes wide, so for command 14 this reads +30768+56.
            c.V0 = c.S1 & 255u;
            c.V0 = c.V0 << 2;
            c.A1 = 2148139008u;
            c.A1 = c.A1 + c.V0;
            c.A1 = m.ReadU32(c.A1 + 30768u);
            c.A0 = 2148073472u;
            c.A0 = c.A0 + 3644u;
            c.RA = 2148053144u;
            Dispatcher.Call(c, m, 2148065268u);
        }
        // The word table at +31312 gives each command's parameter count, and the copy loop below
        // uses the same table. A command that needs parameters but has a null A1 is refused with
        // V0 = -2 before anything is written.
        c.V0 = c.S1 & 255u;
        c.V1 = c.V0 << 2;
        c.V0 = 2148139008u;
        c.V0 = c.V0 + c.V1;
        c.V0 = m.ReadU32(c.V0 + 31312u);
        c.A0 = 0u;
        if (c.V0 != 0u && c.S0 == 0u)
        {
            c.V0 = 2148139008u;
            c.V0 = m.ReadU32(c.V0 + 30740u);
            // At a level of 1 or more, the refusal first goes through 2148065268 with the
            // command's +30768 entry. At 0 or below it is silent.
            if ((int)c.V0 <= 0)
            {
                c.V0 = 4294967294u;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148054040u);
                return;
            }
            c.V0 = 4294967294u;
            c.A1 = 2148139008u;
            c.A1 = c.A1 + c.V1;
            c.A1 = m.ReadU32(c.A1 + 30768u);
            c.A0 = 2148073472u;
            c.A0 = c.A0 + 3652u;
            c.RA = 2148053228u;
            Dispatcher.Call(c, m, 2148065268u);
            c.V0 = 4294967294u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148054040u);
            return;
        }
        // 2148051692 is called with A0 = A1 = 0 before any byte of the command is written.
        c.A1 = 0u;
        c.RA = 2148053244u;
        Dispatcher.Call(c, m, 2148051692u);
        // Only command 2 copies its first four parameter bytes to +30756..+30759. Both arms set V0
        // to 14 for the next test: after command 2, V1 is 2 and the test fails; otherwise the test
        // succeeds only for command 14.
        c.V1 = c.S1 & 255u;
        c.V0 = 2u;
        if (c.V1 != c.V0)
        {
            c.V0 = 14u;
        }
        else
        {
            // A0 runs 0..3 and the loop stops once it reaches 4, so exactly four bytes are copied.
            c.A0 = 0u;
            c.V0 = c.S0 + c.A0;
            while (true)
            {
                c.V0 = m.ReadU8(c.V0);
                c.At = 2148139008u;
                c.At = c.At + c.A0;
                m.WriteU8(c.At + 30756u, (byte)c.V0);
                c.A0 = c.A0 + 1u;
                c.V0 = (int)c.A0 < 4 ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V0 = c.S0 + c.A0;
                Irq.Poll(c, m);
            }
            c.V0 = c.S0 + c.A0;
            c.V1 = c.S1 & 255u;
            c.V0 = 14u;
        }
        // Command 14 keeps its first parameter byte at +30760.
        if (c.V1 == c.V0)
        {
            c.V0 = m.ReadU8(c.S0);
            c.At = 2148139008u;
            m.WriteU8(c.At + 30760u, (byte)c.V0);
        }
        // The byte at +31464 is cleared before sending. The wait checks it, and the tail turns a
        // value of 5 there into -1. The byte at +31465 is cleared too, but only for commands whose
        // word at +31056 is nonzero.
        c.A1 = 2148139008u;
        c.A1 = c.A1 + 31464u;
        c.A0 = c.V1 << 2;
        m.WriteU8(c.A1, (byte)0);
        c.V0 = 2148139008u;
        c.V0 = c.V0 + c.A0;
        c.V0 = m.ReadU32(c.V0 + 31056u);
        c.V1 = 2148139008u;
        c.V1 = c.V1 + 31056u;
        if (c.V0 != 0u)
        {
            m.WriteU8(c.A1 + 1u, (byte)0);
        }
        // 0 goes through the +31440 pointer before any parameter goes through the +31456 one.
        c.V0 = 2148139008u;
        c.V0 = m.ReadU32(c.V0 + 31440u);
        m.WriteU8(c.V0, (byte)0);
        // +31056+256 is +31312, so V1 addresses the command's count word. The loop re-reads that
        // word each pass and compares signed, so a count of 0 or less sends nothing. For a count
        // of 3, S0[0], S0[1] and S0[2] are written in order to the same location.
        c.V0 = c.V1 + 256u;
        c.V1 = c.A0 + c.V0;
        c.V0 = m.ReadU32(c.V1);
        c.A0 = 0u;
        if ((int)c.V0 > 0)
        {
            c.A1 = c.V1;
            c.V0 = c.S0 + c.A0;
            while (true)
            {
                c.V1 = 2148139008u;
                c.V1 = m.ReadU32(c.V1 + 31456u);
                c.V0 = m.ReadU8(c.V0);
                m.WriteU8(c.V1, (byte)c.V0);
                c.V0 = m.ReadU32(c.A1);
                c.A0 = c.A0 + 1u;
                c.V0 = (int)c.A0 < (int)c.V0 ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V0 = c.S0 + c.A0;
                Irq.Poll(c, m);
            }
            c.V0 = c.S0 + c.A0;
        }
        // The command byte is kept at +30761, where the failure path reads it back, and is written
        // through the +31452 pointer only after all parameters.
        c.V0 = 2148139008u;
        c.V0 = m.ReadU32(c.V0 + 31452u);
        c.At = 2148139008u;
        m.WriteU8(c.At + 30761u, (byte)c.S1);
        m.WriteU8(c.V0, (byte)c.S1);
        // A nonzero A3 skips the wait and continues at 2148054040 with V0 = 0.
        if (c.S2 != 0u)
        {
            c.V0 = 0u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148054040u);
            return;
        }
        // 2148057912 with A0 = -1 returns a reference value. That value plus 960 is stored at
        // 2149384192-26544 as the limit, the counter at -26540 is reset, and the address
        // 2148073472+3668 is stored at -26536 for the failure path.
        c.V0 = 0u;
        c.A0 = 4294967295u;
        c.RA = 2148053496u;
        Dispatcher.Call(c, m, 2148057912u);
        c.V0 = c.V0 + 960u;
        c.A0 = 2148139008u;
        c.A0 = c.A0 + 31464u;
        c.At = 2149384192u;
        m.WriteU32(c.At - 26544u, c.V0);
        c.At = 2149384192u;
        m.WriteU32(c.At - 26540u, 0u);
        c.V1 = m.ReadU8(c.A0);
        c.V0 = 2148073472u;
        c.V0 = c.V0 + 3668u;
        c.At = 2149384192u;
        m.WriteU32(c.At - 26536u, c.V0);
        // The status byte was cleared above, so a nonzero value here means one of the calls since
        // then wrote it. Control then goes straight to 2148053960 with A2 holding the destination.
        if (c.V1 != 0u)
        {
            c.A2 = c.S6;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148053960u);
            return;
        }
        // S2 and S4 address the status bytes at +31464 and +31465. S3 and S5 are the word tables
        // at +30896 and +30768. All four stay set for BIOS_1_OBJ_DA8 and the entry_ methods.
        c.A2 = c.S6;
        c.S5 = 2148139008u;
        c.S5 = c.S5 + 30768u;
        c.S3 = 2148139008u;
        c.S3 = c.S3 + 30896u;
        c.S2 = c.A0;
        c.S4 = c.S2 + 1u;
        c.A0 = 4294967295u;
        c.RA = 2148053584u;
        Dispatcher.Call(c, m, 2148057912u);
        // The wait continues while the new reference value is at most the stored limit (signed)
        // and the counter before its increment is at most 3932160. Otherwise it falls to the
        // failure path. With a limit of 1000, a new value of 1001 goes there at once.
        c.V1 = 2149384192u;
        c.V1 = m.ReadU32(c.V1 - 26544u);
        c.V1 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
        if (c.V1 == 0u)
        {
            c.V0 = 2149384192u;
            c.V0 = m.ReadU32(c.V0 - 26540u);
            c.V1 = c.V0;
            c.V0 = c.V0 + 1u;
            c.At = 2149384192u;
            m.WriteU32(c.At - 26540u, c.V0);
            c.V0 = 3932160u;
            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.V0 = 0u;
                BIOS_1_OBJ_D78(c, m);
                return;
            }
        }
        // On failure, 2148065292 runs first. The bytes at +31464 and +31465 then pick entries from
        // the S3 table and the stored command byte picks one from the S5 table. The +31465 entry
        // goes into the fifth-argument slot at SP+16 for 2148065268. After 2148054216, control
        // leaves with V0 = -1 through 2148053760.
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 3488u;
        c.RA = 2148053664u;
        Dispatcher.Call(c, m, 2148065292u);
        c.A0 = m.ReadU8(c.S2);
        c.V0 = m.ReadU8(c.S2 + 1u);
        c.A1 = 2149384192u;
        c.A1 = m.ReadU32(c.A1 - 26536u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.S3;
        c.A0 = c.A0 << 2;
        c.V1 = m.ReadU32(c.V0);
        c.V0 = 2148139008u;
        c.V0 = m.ReadU8(c.V0 + 30761u);
        c.A0 = c.A0 + c.S3;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.S5;
        m.WriteU32(c.SP + 16u, c.V1);
        c.A2 = m.ReadU32(c.V0);
        c.A3 = m.ReadU32(c.A0);
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 3504u;
        c.RA = 2148053740u;
        Dispatcher.Call(c, m, 2148065268u);
        c.RA = 2148053748u;
        Dispatcher.Call(c, m, 2148054216u);
        c.V0 = 4294967295u;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2148053760u);
    }

    /// <summary>
    /// Re-enters the wait at CD_cw's second reference-value call and repeats the same limit check
    /// and failure path. It needs SP, S2, S3 and S5 exactly as CD_cw left them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8008B248(CpuContext c, IMemory m)
    {
        c.A0 = 4294967295u;
        c.RA = 2148053584u;
        Dispatcher.Call(c, m, 2148057912u);
        c.V1 = 2149384192u;
        c.V1 = m.ReadU32(c.V1 - 26544u);
        c.V1 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
        if (c.V1 == 0u)
        {
            c.V0 = 2149384192u;
            c.V0 = m.ReadU32(c.V0 - 26540u);
            c.V1 = c.V0;
            c.V0 = c.V0 + 1u;
            c.At = 2149384192u;
            m.WriteU32(c.At - 26540u, c.V0);
            c.V0 = 3932160u;
            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.V0 = 0u;
                BIOS_1_OBJ_D78(c, m);
                return;
            }
        }
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 3488u;
        c.RA = 2148053664u;
        Dispatcher.Call(c, m, 2148065292u);
        c.A0 = m.ReadU8(c.S2);
        c.V0 = m.ReadU8(c.S2 + 1u);
        c.A1 = 2149384192u;
        c.A1 = m.ReadU32(c.A1 - 26536u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.S3;
        c.A0 = c.A0 << 2;
        c.V1 = m.ReadU32(c.V0);
        c.V0 = 2148139008u;
        c.V0 = m.ReadU8(c.V0 + 30761u);
        c.A0 = c.A0 + c.S3;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.S5;
        m.WriteU32(c.SP + 16u, c.V1);
        c.A2 = m.ReadU32(c.V0);
        c.A3 = m.ReadU32(c.A0);
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 3504u;
        c.RA = 2148053740u;
        Dispatcher.Call(c, m, 2148065268u);
        c.RA = 2148053748u;
        Dispatcher.Call(c, m, 2148054216u);
        c.V0 = 4294967295u;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2148053760u);
    }

    /// <summary>
    /// Reached from the wait with V0 = 0, and a nonzero V0 ends with -1. After 2148056524, a zero
    /// result sends control to 2148053944. Otherwise the low two bits of the byte read through the
    /// +31440 pointer are saved in S1 for BIOS_1_OBJ_DA8 to write back.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void BIOS_1_OBJ_D78(CpuContext c, IMemory m)
    {
        if (c.V0 != 0u)
        {
            c.V0 = 4294967295u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148054040u);
            return;
        }
        c.V0 = 4294967295u;
        c.RA = 2148053776u;
        Dispatcher.Call(c, m, 2148056524u);
        if (c.V0 == 0u)
        {
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148053944u);
            return;
        }
        c.V0 = 2148139008u;
        c.V0 = m.ReadU32(c.V0 + 31440u);
        c.V0 = m.ReadU8(c.V0);
        c.S1 = c.V0 & 3u;
        BIOS_1_OBJ_DA8(c, m);
    }

    /// <summary>
    /// Calls 2148050312 until it returns 0. A result with bit value 4 calls the handler address at
    /// +30736, if nonzero, with the byte at S4 and 2149384192-26560. Bit value 2 calls the handler
    /// at +30732 with the byte at S2 and 2149384192-26568. Both may run in one pass, 4 first.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void BIOS_1_OBJ_DA8(CpuContext c, IMemory m)
    {
        while (true)
        {
            c.RA = 2148053816u;
            Dispatcher.Call(c, m, 2148050312u);
            c.S0 = c.V0;
            c.V0 = c.S0 & 4u;
            if (c.S0 == 0u)
            {
                break;
            }
            if (c.V0 != 0u)
            {
                c.V0 = 2148139008u;
                c.V0 = m.ReadU32(c.V0 + 30736u);
                if (c.V0 != 0u)
                {
                    c.A0 = m.ReadU8(c.S4);
                    c.A1 = 2149384192u;
                    c.A1 = c.A1 - 26560u;
                    c.RA = 2148053872u;
                    Dispatcher.Call(c, m, c.V0);
                }
            }
            c.V0 = c.S0 & 2u;
            if (c.V0 != 0u)
            {
                c.V0 = 2148139008u;
                c.V0 = m.ReadU32(c.V0 + 30732u);
                if (c.V0 != 0u)
                {
                    c.A0 = m.ReadU8(c.S2);
                    c.A1 = 2149384192u;
                    c.A1 = c.A1 - 26568u;
                    c.RA = 2148053920u;
                    Dispatcher.Call(c, m, c.V0);
                }
            }
            Irq.Poll(c, m);
        }
        // Puts back the two bits saved in S1 through the +31440 pointer.
        c.V0 = 2148139008u;
        c.V0 = m.ReadU32(c.V0 + 31440u);
        m.WriteU8(c.V0, (byte)c.S1);
        c.V0 = m.ReadU8(c.S2);
        c.A2 = c.S6;
        // While the status byte at +31464 is still 0, control goes back to 2148053576 instead of
        // finishing.
        if (c.V0 == 0u)
        {
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148053576u);
            return;
        }
        // When A2 is non-null, 8 bytes are copied from 2149384192-26568 to it. V1 starts at 7 and
        // the loop stops after the pass that brings it to -1 (A1), which makes 8 passes.
        c.A0 = 2149384192u;
        c.A0 = c.A0 - 26568u;
        c.V1 = 7u;
        if (c.A2 != 0u)
        {
            c.A1 = 4294967295u;
            while (true)
            {
                c.V0 = m.ReadU8(c.A0);
                c.A0 = c.A0 + 1u;
                c.V1 = c.V1 - 1u;
                m.WriteU8(c.A2, (byte)c.V0);
                if (c.V1 == c.A1)
                {
                    break;
                }
                c.A2 = c.A2 + 1u;
                Irq.Poll(c, m);
            }
            c.A2 = c.A2 + 1u;
        }
        // A status byte of 5 ends with V0 = -1 through BIOS_1_OBJ_E90. Any other value continues
        // at 2148054040 with V0 = 0.
        c.A0 = 0u;
        c.V0 = 2148139008u;
        c.V0 = c.V0 + 31464u;
        c.V1 = m.ReadU8(c.V0);
        c.V0 = 5u;
        if (c.V1 != c.V0)
        {
            c.V0 = c.A0;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148054040u);
            return;
        }
        c.V0 = c.A0;
        c.A0 = 4294967295u;
        c.V0 = c.A0;
        BIOS_1_OBJ_E90(c, m);
    }

    /// <summary>
    /// Enters BIOS_1_OBJ_DA8's tail after its handler loop. It needs S2 and S6 from CD_cw.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8008B3B8(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU8(c.S2);
        c.A2 = c.S6;
        if (c.V0 == 0u)
        {
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148053576u);
            return;
        }
        c.A0 = 2149384192u;
        c.A0 = c.A0 - 26568u;
        c.V1 = 7u;
        if (c.A2 != 0u)
        {
            c.A1 = 4294967295u;
            while (true)
            {
                c.V0 = m.ReadU8(c.A0);
                c.A0 = c.A0 + 1u;
                c.V1 = c.V1 - 1u;
                m.WriteU8(c.A2, (byte)c.V0);
                if (c.V1 == c.A1)
                {
                    break;
                }
                c.A2 = c.A2 + 1u;
                Irq.Poll(c, m);
            }
            c.A2 = c.A2 + 1u;
        }
        c.A0 = 0u;
        c.V0 = 2148139008u;
        c.V0 = c.V0 + 31464u;
        c.V1 = m.ReadU8(c.V0);
        c.V0 = 5u;
        if (c.V1 != c.V0)
        {
            c.V0 = c.A0;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148054040u);
            return;
        }
        c.V0 = c.A0;
        c.A0 = 4294967295u;
        c.V0 = c.A0;
        BIOS_1_OBJ_E90(c, m);
    }

    /// <summary>
    /// Enters at the 8-byte copy. A2 must already hold the destination or 0, and the status test
    /// that follows reads +31464 directly.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8008B3C8(CpuContext c, IMemory m)
    {
        c.A0 = 2149384192u;
        c.A0 = c.A0 - 26568u;
        c.V1 = 7u;
        if (c.A2 != 0u)
        {
            c.A1 = 4294967295u;
            while (true)
            {
                c.V0 = m.ReadU8(c.A0);
                c.A0 = c.A0 + 1u;
                c.V1 = c.V1 - 1u;
                m.WriteU8(c.A2, (byte)c.V0);
                if (c.V1 == c.A1)
                {
                    break;
                }
                c.A2 = c.A2 + 1u;
                Irq.Poll(c, m);
            }
            c.A2 = c.A2 + 1u;
        }
        c.A0 = 0u;
        c.V0 = 2148139008u;
        c.V0 = c.V0 + 31464u;
        c.V1 = m.ReadU8(c.V0);
        c.V0 = 5u;
        if (c.V1 != c.V0)
        {
            c.V0 = c.A0;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148054040u);
            return;
        }
        c.V0 = c.A0;
        c.A0 = 4294967295u;
        c.V0 = c.A0;
        BIOS_1_OBJ_E90(c, m);
    }

    /// <summary>
    /// Restores RA and S0–S6 from CD_cw's save offsets and releases its 56 bytes. V0 is left as
    /// set, so the result survives. SP must be exactly as CD_cw left it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void BIOS_1_OBJ_E90(CpuContext c, IMemory m)
    {
        c.RA = m.ReadU32(c.SP + 52u);
        c.S6 = m.ReadU32(c.SP + 48u);
        c.S5 = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// A0 points to four bytes, sent in two groups opened by writing 2 and then 3 through the
    /// +31440 pointer. Bytes 0 and 1 go through the +31456 and +31444 pointers, bytes 2 and 3
    /// through +31452 and +31456, and finally 32 goes through +31444. V0 is 0 on return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_vol(CpuContext c, IMemory m)
    {
        c.V1 = 2148139008u;
        c.V1 = m.ReadU32(c.V1 + 31440u);
        c.V0 = 2u;
        m.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2148139008u;
        c.V1 = m.ReadU32(c.V1 + 31456u);
        c.V0 = m.ReadU8(c.A0);
        m.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2148139008u;
        c.V1 = m.ReadU32(c.V1 + 31444u);
        c.V0 = m.ReadU8(c.A0 + 1u);
        m.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2148139008u;
        c.V1 = m.ReadU32(c.V1 + 31440u);
        c.V0 = 3u;
        m.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2148139008u;
        c.V1 = m.ReadU32(c.V1 + 31452u);
        c.V0 = m.ReadU8(c.A0 + 2u);
        m.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2148139008u;
        c.V1 = m.ReadU32(c.V1 + 31456u);
        c.V0 = m.ReadU8(c.A0 + 3u);
        m.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2148139008u;
        c.V1 = m.ReadU32(c.V1 + 31444u);
        c.V0 = 32u;
        m.WriteU8(c.V1, (byte)c.V0);
        c.V0 = 0u;
    }

    /// <summary>
    /// After writing 1 through +31440, the method loops while the low three bits of the byte read
    /// through +31444 are nonzero. Each pass writes 1, 7 and 7 through +31440, +31444 and +31456,
    /// polls and reads again. It then resets the status bytes, writes 0 through +31440 and +31444,
    /// and stores the word 4901 through the +31448 pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_flush(CpuContext c, IMemory m)
    {
        c.V1 = 2148139008u;
        c.V1 = m.ReadU32(c.V1 + 31440u);
        c.V0 = 1u;
        m.WriteU8(c.V1, (byte)c.V0);
        c.V0 = 2148139008u;
        c.V0 = m.ReadU32(c.V0 + 31444u);
        c.V0 = m.ReadU8(c.V0);
        c.V0 = c.V0 & 7u;
        c.A0 = 1u;
        if (c.V0 != 0u)
        {
            c.V1 = 7u;
            while (true)
            {
                c.V0 = 2148139008u;
                c.V0 = m.ReadU32(c.V0 + 31440u);
                m.WriteU8(c.V0, (byte)c.A0);
                c.V0 = 2148139008u;
                c.V0 = m.ReadU32(c.V0 + 31444u);
                m.WriteU8(c.V0, (byte)c.V1);
                c.V0 = 2148139008u;
                c.V0 = m.ReadU32(c.V0 + 31456u);
                m.WriteU8(c.V0, (byte)c.V1);
                c.V0 = 2148139008u;
                c.V0 = m.ReadU32(c.V0 + 31444u);
                c.V0 = m.ReadU8(c.V0);
                c.V0 = c.V0 & 7u;
                if (c.V0 == 0u)
                {
                    break;
                }
                Irq.Poll(c, m);
            }
        }
        c.V1 = 2148139008u;
        c.V1 = c.V1 + 31464u;
        // +31466 is cleared and read back so that +31465 receives the same value. +31464 is then
        // set to 2.
        m.WriteU8(c.V1 + 2u, (byte)0);
        c.V0 = m.ReadU8(c.V1 + 2u);
        m.WriteU8(c.V1 + 1u, (byte)c.V0);
        c.A0 = 2148139008u;
        c.A0 = m.ReadU32(c.A0 + 31440u);
        c.V0 = 2u;
        m.WriteU8(c.V1, (byte)c.V0);
        m.WriteU8(c.A0, (byte)0);
        c.V0 = 2148139008u;
        c.V0 = m.ReadU32(c.V0 + 31444u);
        m.WriteU8(c.V0, (byte)0);
        c.V1 = 2148139008u;
        c.V1 = m.ReadU32(c.V1 + 31448u);
        c.V0 = 4901u;
        m.WriteU32(c.V1, c.V0);
    }

    /// <summary>
    /// Uses the word at +31460 as a base for halfword writes. +384 and +386 become 16383 only when
    /// +440 and +442 both read 0, while +432 and +434 always become 16383 and +426 becomes 49153.
    /// The bytes 128, 0, 128, 0 are then sent with the same write sequence as CD_vol, and V0 is 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_initvol(CpuContext c, IMemory m)
    {
        c.V1 = 2148139008u;
        c.V1 = m.ReadU32(c.V1 + 31460u);
        c.V0 = m.ReadU16(c.V1 + 440u);
        c.SP = c.SP - 8u;
        if (c.V0 == 0u)
        {
            c.V0 = m.ReadU16(c.V1 + 442u);
            if (c.V0 == 0u)
            {
                c.V0 = 16383u;
                m.WriteU16(c.V1 + 384u, (ushort)c.V0);
                m.WriteU16(c.V1 + 386u, (ushort)c.V0);
                c.V1 = 2148139008u;
                c.V1 = m.ReadU32(c.V1 + 31460u);
            }
        }
        c.V0 = 16383u;
        m.WriteU16(c.V1 + 432u, (ushort)c.V0);
        m.WriteU16(c.V1 + 434u, (ushort)c.V0);
        c.V0 = 49153u;
        m.WriteU16(c.V1 + 426u, (ushort)c.V0);
        c.V1 = 2148139008u;
        c.V1 = m.ReadU32(c.V1 + 31440u);
        c.V0 = 128u;
        // The four stack bytes at SP..SP+3 stand in for CD_vol's A0 buffer and are read back in
        // that order.
        m.WriteU8(c.SP + 2u, (byte)c.V0);
        m.WriteU8(c.SP, (byte)c.V0);
        c.V0 = 2u;
        m.WriteU8(c.SP + 3u, (byte)0);
        m.WriteU8(c.SP + 1u, (byte)0);
        m.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2148139008u;
        c.V1 = m.ReadU32(c.V1 + 31456u);
        c.V0 = m.ReadU8(c.SP);
        m.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2148139008u;
        c.V1 = m.ReadU32(c.V1 + 31444u);
        c.V0 = m.ReadU8(c.SP + 1u);
        m.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2148139008u;
        c.V1 = m.ReadU32(c.V1 + 31440u);
        c.V0 = 3u;
        m.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2148139008u;
        c.V1 = m.ReadU32(c.V1 + 31452u);
        c.V0 = m.ReadU8(c.SP + 2u);
        m.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2148139008u;
        c.V1 = m.ReadU32(c.V1 + 31456u);
        c.V0 = m.ReadU8(c.SP + 3u);
        m.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2148139008u;
        c.V1 = m.ReadU32(c.V1 + 31444u);
        c.V0 = 32u;
        m.WriteU8(c.V1, (byte)c.V0);
        c.V0 = 0u;
        c.SP = c.SP + 8u;
    }

    /// <summary>
    /// Clears the handler words at +30736 and +30732, so BIOS_1_OBJ_DA8 skips its calls until they
    /// are set again. It also clears the words at +30748 and +30744, then calls 2148056184, then
    /// 2148056232 with A0 = 2 and A1 = 2148073472-17876. Only RA is saved, in a 24-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_initintr(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.At = 2148139008u;
        m.WriteU32(c.At + 30736u, 0u);
        c.At = 2148139008u;
        m.WriteU32(c.At + 30732u, 0u);
        c.At = 2148139008u;
        m.WriteU32(c.At + 30748u, 0u);
        c.At = 2148139008u;
        m.WriteU32(c.At + 30744u, 0u);
        c.RA = 2148054712u;
        Dispatcher.Call(c, m, 2148056184u);
        c.A1 = 2148073472u;
        c.A1 = c.A1 - 17876u;
        c.A0 = 2u;
        c.RA = 2148054728u;
        Dispatcher.Call(c, m, 2148056232u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
