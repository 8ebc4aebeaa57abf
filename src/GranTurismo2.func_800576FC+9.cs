/*
 * These methods work on one record that holds a word at +0 passed on to callees, a word at +4
 * pointing to an array of 1076-byte entries, a signed cursor byte at +8, a signed entry count at
 * +9, and one ready-flag byte per entry from +10 onward. func_800576FC builds one entry per call,
 * sets that entry's flag and reports when the cursor reaches the count. The accessors after it
 * read fields only from flagged entries. func_80057A70 runs a handler picked by a code through a
 * jump table, and func_80057D24 and func_80057D74 arm and count down a 20-step timer. Each method
 * follows the MIPS calling convention on the shared CpuContext: arguments in A0–A3, result in V0,
 * callee-saved registers spilled to the stack and restored.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Builds the entry at the cursor in record A0, then advances the cursor. Returns V0 = 1
        /// when the advanced cursor equals the count and 0 otherwise. It also returns 0 without
        /// touching anything when the cursor is already at or past the count. For entry 0 one call
        /// prepares it. For later entries a probe call with the entry's two leading halfwords must
        /// return non-negative first. A failed probe still advances the cursor but leaves the entry
        /// unbuilt and its flag unset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800576FC(CpuContext c, IMemory m)
        {
            // A 56-byte frame holds RA and S0–S6, which this method reuses across calls and
            // restores before returning.
            c.SP = c.SP - 56u;
            m.WriteU32(c.SP + 44u, c.S5);
            c.S5 = c.A0;
            m.WriteU32(c.SP + 48u, c.S6);
            c.S6 = 0u;
            m.WriteU32(c.SP + 52u, c.RA);
            m.WriteU32(c.SP + 40u, c.S4);
            m.WriteU32(c.SP + 36u, c.S3);
            m.WriteU32(c.SP + 32u, c.S2);
            m.WriteU32(c.SP + 28u, c.S1);
            m.WriteU32(c.SP + 24u, c.S0);
            // Both bytes are sign-extended, so the cursor/count test below is a signed comparison.
            c.S2 = (uint)(sbyte)m.ReadU8(c.S5 + 8u);
            c.V0 = (uint)(sbyte)m.ReadU8(c.S5 + 9u);
            c.V0 = (uint)(((int)c.S2 < (int)c.V0) ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.S4 = c.S6;
                c.V0 = c.S6;
            }
            else
            {
                c.S4 = c.S6;
                // Shift-and-add for index*1076: 16i+i=17i, *4=68i, -i=67i, *4=268i, +i=269i,
                // *4=1076i. Example: index 3 gives a byte offset of 3228 into the array at record
                // +4.
                c.V0 = c.S2 << 4;
                c.V0 = c.V0 + c.S2;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 - c.S2;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.S2;
                c.V1 = m.ReadU32(c.S5 + 4u);
                c.V0 = c.V0 << 2;
                if (c.S2 != 0u)
                {
                    c.S1 = (uint)(c.V1 + c.V0);
                    c.A0 = m.ReadU32(c.S5 + 0u);
                    c.S3 = (uint)(short)m.ReadU16(c.S1 + 0u);
                    c.S0 = (uint)(short)m.ReadU16(c.S1 + 2u);
                    c.A1 = c.S3;
                    c.A2 = c.S0;
                    // RA is set to the address the callee would return to, as the MIPS code
                    // expected; Dispatcher.Call then runs the routine at that address.
                    c.RA = 2147841944u;
                    Dispatcher.Call(c, m, 2147872332u);
                    // A negative result from the probe leaves S4 at 0, which skips the build chain
                    // below.
                    if ((int)c.V0 < 0)
                    {
                        c.A1 = c.S1 + 4u;
                    }
                    else
                    {
                        c.A1 = c.S1 + 4u;
                        c.A0 = m.ReadU32(c.S5 + 0u);
                        c.A2 = c.S3;
                        c.A3 = c.S0;
                        // S4 = 1 marks the entry as accepted so the build chain and flag write
                        // run.
                        c.S4 = 1u;
                        c.RA = 2147841972u;
                        Dispatcher.Call(c, m, 2147872836u);
                    }
                }
                else
                {
                    c.S1 = (uint)(c.V1 + c.V0);
                    c.A0 = m.ReadU32(c.S5 + 0u);
                    c.A1 = c.S1 + 4u;
                    c.S4 = 1u;
                    c.RA = 2147841912u;
                    Dispatcher.Call(c, m, 2147873808u);
                }
                // S4 gates the build steps; with S4 = 0 only the cursor advance below happens.
                if (c.S4 == 0u)
                {
                    c.A0 = c.S1 + 4u;
                }
                else
                {
                    c.A0 = c.S1 + 4u;
                    // Three chained calls each take the previous block as input: entry+4 into
                    // entry+200, then entry+200 into entry+648.
                    c.S0 = c.S1 + 200u;
                    c.A1 = c.S0;
                    c.RA = 2147841992u;
                    Dispatcher.Call(c, m, 2147971604u);
                    c.A0 = c.S0;
                    c.A1 = c.S1 + 648u;
                    c.RA = 2147842004u;
                    Dispatcher.Call(c, m, 2147965232u);
                    c.A1 = c.S1 + 660u;
                    c.A2 = c.S1 + 692u;
                    c.A3 = c.S1 + 724u;
                    // The count halfword at entry+658 is the first argument, and three entry
                    // addresses fill A1–A3. The fifth and sixth arguments go to SP+16 and SP+20
                    // because o32 reserves the first 16 bytes of the frame for the four register
                    // arguments. Those two addresses (entry+756 and entry+916) are the ones
                    // func_80057910 and func_80057954 return.
                    c.A0 = (uint)m.ReadU16(c.S1 + 658u);
                    c.V0 = c.S1 + 756u;
                    m.WriteU32(c.SP + 16u, c.V0);
                    c.V0 = c.S1 + 916u;
                    m.WriteU32(c.SP + 20u, c.V0);
                    c.RA = 2147842040u;
                    Dispatcher.Call(c, m, 2147960988u);
                    // The flag byte at record+10+index is what every accessor below checks before
                    // reading the entry.
                    c.V1 = (uint)(c.S5 + c.S2);
                    c.V0 = 1u;
                    m.WriteU8(c.V1 + 10u, (byte)(c.V0 & 0xFF));
                }
                // The cursor is incremented as an unsigned byte and stored, then sign-extended
                // through <<24 and >>24 to match the signed count. Example: cursor 2 and count 3
                // give 3, which equals the count, so 1 is returned.
                c.V0 = (uint)m.ReadU8(c.S5 + 8u);
                c.V1 = (uint)(sbyte)m.ReadU8(c.S5 + 9u);
                c.V0 = c.V0 + 1u;
                m.WriteU8(c.S5 + 8u, (byte)(c.V0 & 0xFF));
                c.V0 = c.V0 << 24;
                c.V0 = (uint)((int)c.V0 >> 24);
                if (c.V0 != c.V1)
                {
                    c.V0 = c.S6;
                }
                else
                {
                    c.V0 = c.S6;
                    c.S6 = 1u;
                    c.V0 = c.S6;
                }
            }
            // The saved registers are restored in the same slots they were written to in the
            // prologue.
            c.RA = m.ReadU32(c.SP + 52u);
            c.S6 = m.ReadU32(c.SP + 48u);
            c.S5 = m.ReadU32(c.SP + 44u);
            c.S4 = m.ReadU32(c.SP + 40u);
            c.S3 = m.ReadU32(c.SP + 36u);
            c.S2 = m.ReadU32(c.SP + 32u);
            c.S1 = m.ReadU32(c.SP + 28u);
            c.S0 = m.ReadU32(c.SP + 24u);
            c.SP = c.SP + 56u;
            return;
        }

        /// <summary>
        /// Scans every entry of record A0 and writes three maxima to A1+0, A1+4 and A1+8, looking
        /// only at flagged entries. The first is the signed last element of the halfword list at
        /// entry+660. The second is the halfword at entry+648 and the third the halfword at
        /// entry+652. Each maximum starts at -1, so with no flagged entries all three outputs stay
        /// 0xFFFFFFFF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80057854(CpuContext c, IMemory m)
        {
            c.T2 = uint.MaxValue;
            c.T3 = c.T2;
            c.T4 = c.T2;
            c.A3 = 0u;
            c.T5 = (uint)(sbyte)m.ReadU8(c.A0 + 9u);
            c.T1 = c.A3;
            while (true)
            {
                // The loop bound is the signed count byte; a count of zero or below runs no
                // iterations.
                c.V0 = (uint)(((int)c.A3 < (int)c.T5) ? 1 : 0);
                if (c.V0 == 0u) break;
                c.V0 = m.ReadU32(c.A0 + 4u);
                // T1 is a running byte offset that grows by 1076 each pass, giving index*1076
                // without a multiply.
                c.T0 = (uint)(c.V0 + c.T1);
                c.V0 = (uint)(c.A0 + c.A3);
                c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 10u);
                if (c.V0 == 0u)
                {
                    c.A2 = c.T0 + 648u;
                }
                else
                {
                    c.A2 = c.T0 + 648u;
                    // The halfword at entry+658 is a list length n, and the list starts at
                    // entry+660, so the last element is at entry+660+2*(n-1). Example: n = 4 reads
                    // entry+666.
                    c.V0 = (uint)(m.ReadU16(c.A2 + 10u));
                    c.V0 = c.V0 - 1u;
                    c.V0 = c.V0 << 1;
                    c.V0 = c.A2 + c.V0;
                    c.V1 = (uint)((short)(m.ReadU16(c.V0 + 12u)));
                    // All three maxima use signed comparisons. The two zero-extended halfwords
                    // (0..65535) always beat the starting -1.
                    c.V0 = (uint)(((int)c.T2 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.T2 = c.V1;
                    }
                    c.V1 = (uint)(m.ReadU16(c.T0 + 648u));
                    c.V0 = (uint)(((int)c.T3 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.T3 = c.V1;
                    }
                    c.V1 = (uint)(m.ReadU16(c.A2 + 4u));
                    c.V0 = (uint)(((int)c.T4 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.T4 = c.V1;
                    }
                }
                c.T1 = c.T1 + 1076u;
                c.A3 = c.A3 + 1u;
                // Pending interrupts are polled once per entry so they are serviced during the
                // scan.
                Irq.Poll(c, m);
            }
            m.WriteU32(c.A1 + 0u, c.T2);
            m.WriteU32(c.A1 + 4u, c.T3);
            m.WriteU32(c.A1 + 8u, c.T4);
            return;
        }

        /// <summary>
        /// Returns in V0 the address entry+756 for index A1 of record A0 when that entry's flag is
        /// set, and 0 otherwise. It is the same address func_800576FC passes as the fifth argument
        /// when building the entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80057910(CpuContext c, IMemory m)
        {
            c.V0 = (uint)(c.A0 + c.A1);
            c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 10u);
            if (c.V0 == 0u)
            {
                c.V1 = 0u;
            }
            else
            {
                c.V1 = 0u;
                c.V0 = c.A1 << 4;
                c.V0 = c.V0 + c.A1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 - c.A1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A1;
                c.V1 = m.ReadU32(c.A0 + 4u);
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 + 756u;
            }
            c.V0 = c.V1;
            return;
        }

        /// <summary>
        /// Returns the address entry+916 for index A1 when the entry is flagged, else 0. It is the
        /// sixth argument func_800576FC passes during the build.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80057954(CpuContext c, IMemory m)
        {
            c.V0 = (uint)(c.A0 + c.A1);
            c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 10u);
            if (c.V0 == 0u)
            {
                c.V1 = 0u;
            }
            else
            {
                c.V1 = 0u;
                c.V0 = c.A1 << 4;
                c.V0 = c.V0 + c.A1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 - c.A1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A1;
                c.V1 = m.ReadU32(c.A0 + 4u);
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 + 916u;
            }
            c.V0 = c.V1;
            return;
        }

        /// <summary>
        /// For index A2 of record A0, copies the four halfwords at entry+648..654 to A1+12..18, but
        /// only when the entry is flagged. For an unflagged entry nothing is written and V0 is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80057998(CpuContext c, IMemory m)
        {
            c.V0 = (uint)(c.A0 + c.A2);
            c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 10u);
            if (c.V0 == 0u)
            {
                c.V1 = c.A2 << 4;
                return;
            }
            c.V1 = c.A2 << 4;
            c.V1 = c.V1 + c.A2;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 - c.A2;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.A2;
            // The array base is re-read from record+4 before each copy, and each read uses the
            // same index*1076 offset held in V1.
            c.V0 = m.ReadU32(c.A0 + 4u);
            c.V1 = c.V1 << 2;
            c.V0 = c.V1 + c.V0;
            c.V0 = (uint)(m.ReadU16(c.V0 + 648u));
            m.WriteU16(c.A1 + 12u, (ushort)c.V0);
            c.V0 = m.ReadU32(c.A0 + 4u);
            c.V0 = c.V1 + c.V0;
            c.V0 = (uint)(m.ReadU16(c.V0 + 650u));
            m.WriteU16(c.A1 + 14u, (ushort)c.V0);
            c.V0 = m.ReadU32(c.A0 + 4u);
            c.V0 = c.V1 + c.V0;
            c.V0 = (uint)(m.ReadU16(c.V0 + 652u));
            m.WriteU16(c.A1 + 16u, (ushort)c.V0);
            c.V0 = m.ReadU32(c.A0 + 4u);
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint)(m.ReadU16(c.V1 + 654u));
            m.WriteU16(c.A1 + 18u, (ushort)c.V0);
            return;
        }

        /// <summary>
        /// Returns the zero-extended halfword at entry+648 for index A1 when flagged, the same
        /// field func_80057998 copies to A1+12. An unflagged entry gives 0xFFFFFFFF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80057A28(CpuContext c, IMemory m)
        {
            c.V0 = (uint)(c.A0 + c.A1);
            c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 10u);
            if (c.V0 != 0u)
            {
                c.V0 = c.A1 << 4;
                c.V0 = c.V0 + c.A1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 - c.A1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A1;
                c.V1 = m.ReadU32(c.A0 + 4u);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(m.ReadU16(c.V0 + 648u));
                return;
            }
            c.V0 = c.A1 << 4;
            c.V0 = uint.MaxValue;
            return;
        }

        /// <summary>
        /// Runs one of eight handlers chosen by code A0 (0..8) for slot A2, using the object at A1.
        /// It computes two per-slot pointers into a global block, S0 at slot*40 and S1 at
        /// slot*28+320. Codes of 9 or more skip the handlers and return 0. Only the last handler
        /// produces a non-zero result: a signed byte from the slot's 8-byte row in the selected
        /// table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80057A70(CpuContext c, IMemory m)
        {
            // A 96-byte frame holds RA and S0–S7 plus a local buffer starting at SP+24.
            c.SP = c.SP - 96u;
            m.WriteU32(c.SP + 80u, c.S6);
            c.S6 = c.A0;
            m.WriteU32(c.SP + 72u, c.S4);
            c.S4 = c.A1;
            m.WriteU32(c.SP + 64u, c.S2);
            c.S2 = c.A2;
            m.WriteU32(c.SP + 84u, c.S7);
            c.S7 = 0u;
            c.V0 = 2147876864u;
            m.WriteU32(c.SP + 76u, c.S5);
            // S5 is the default table of 8-byte rows indexed by slot. Its rows hold a word at +0
            // and a signed byte at +4.
            c.S5 = c.V0 - 11708u;
            c.A0 = 2147876864u;
            c.A0 = c.A0 - 11652u;
            c.A0 = c.S2 + c.A0;
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 26400u;
            c.V1 = 49020u;
            c.V0 = c.V0 + c.V1;
            m.WriteU32(c.SP + 88u, c.RA);
            m.WriteU32(c.SP + 68u, c.S3);
            m.WriteU32(c.SP + 60u, c.S1);
            m.WriteU32(c.SP + 56u, c.S0);
            // S3 = signed halfword at A1+14 plus a signed per-slot byte from a small table indexed
            // directly by slot.
            c.A1 = (uint)((short)(m.ReadU16(c.S4 + 14u)));
            c.V1 = (uint)(sbyte)m.ReadU8(c.A0);
            // The byte at offset 10 of this global is compared against 10 and 7, so values 7..9
            // select the alternate tables below. Any other value keeps the defaults.
            c.A0 = (uint)m.ReadU8(c.V0 + 10u);
            c.V0 = (uint)(((int)c.A0 < 10) ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.S3 = c.A1 + c.V1;
                c.A0 = c.SP + 24u;
            }
            else
            {
                c.S3 = c.A1 + c.V1;
                c.V0 = (uint)(((int)c.A0 < 7) ? 1 : 0);
                c.A0 = c.SP + 24u;
                if (c.V0 == 0u)
                {
                    // For values 7..9, both the row table S5 and the per-slot byte added into S3
                    // come from alternate tables.
                    c.V0 = 2147876864u;
                    c.V1 = 2147876864u;
                    c.V1 = c.V1 - 11544u;
                    c.V1 = c.S2 + c.V1;
                    c.V1 = (uint)(sbyte)m.ReadU8(c.V1);
                    c.S5 = c.V0 - 11592u;
                    c.S3 = c.A1 + c.V1;
                    c.A0 = c.SP + 24u;
                }
            }
            // The local buffer at SP+24 and the value 6 are passed to a callee before any handler
            // runs.
            c.A1 = 6u;
            c.V1 = 2149384192u;
            // The pointer read from the global word is offset by slot*40 for S0 and slot*28+320
            // for S1. Example: slot 2 gives ptr+80 and ptr+376.
            c.V0 = c.S2 << 2;
            c.V0 = c.V0 + c.S2;
            c.V1 = m.ReadU32(c.V1 - 28512u);
            c.V0 = c.V0 << 3;
            c.S0 = c.V1 + c.V0;
            c.V0 = c.S2 << 3;
            c.V0 = c.V0 - c.S2;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + 320u;
            c.S1 = c.V1 + c.V0;
            c.RA = 2147842888u;
            Dispatcher.Call(c, m, 2147921000u);
            c.V0 = 1u;
            // Writes 1 to byte 28 of the local buffer that starts at SP+24.
            m.WriteU8(c.SP + 52u, (byte)(c.V0 & 0xFF));
            // The unsigned comparison lets a single test reject every code of 9 or more.
            c.V0 = (uint)((c.S6 < 9u) ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 2147876864u;
            }
            else
            {
                c.V0 = 2147876864u;
                // The jump table is a list of code addresses indexed by code*4. Each case label
                // below is one of those stored addresses.
                c.V0 = c.V0 - 21724u;
                c.V1 = c.S6 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1);
                switch (c.V0)
                {
                    // This handler passes the row word as A2 with a fixed table address, then
                    // copies a 28-byte template into S1. Afterwards it sets the halfword at S1+24
                    // to 0xFFFF, replacing the first two bytes of the copied seventh word.
                    case 2147842936u:
                        c.A0 = c.S0;
                        c.V0 = c.S2 << 3;
                        c.V0 = c.V0 + c.S5;
                        c.A1 = 2147876864u;
                        c.A2 = m.ReadU32(c.V0);
                        c.A1 = c.A1 - 11764u;
                        c.RA = 2147842964u;
                        Dispatcher.Call(c, m, 2147927136u);
                        c.V0 = 2147876864u;
                        c.T3 = c.V0 - 11736u;
                        c.T0 = m.ReadU32(c.T3);
                        c.T1 = m.ReadU32(c.T3 + 4u);
                        c.T2 = m.ReadU32(c.T3 + 8u);
                        m.WriteU32(c.S1 + 0u, c.T0);
                        m.WriteU32(c.S1 + 4u, c.T1);
                        m.WriteU32(c.S1 + 8u, c.T2);
                        c.T0 = m.ReadU32(c.T3 + 12u);
                        c.T1 = m.ReadU32(c.T3 + 16u);
                        c.T2 = m.ReadU32(c.T3 + 20u);
                        m.WriteU32(c.S1 + 12u, c.T0);
                        m.WriteU32(c.S1 + 16u, c.T1);
                        m.WriteU32(c.S1 + 20u, c.T2);
                        c.T0 = m.ReadU32(c.T3 + 24u);
                        m.WriteU32(c.S1 + 24u, c.T0);
                        c.V0 = uint.MaxValue;
                        m.WriteU16(c.S1 + 24u, (ushort)c.V0);
                        break;
                    case 2147843044u:
                        // This handler calls with S0 and -1, then clears the halfword at S1+24.
                        c.A0 = c.S0;
                        c.A1 = uint.MaxValue;
                        c.RA = 2147843056u;
                        Dispatcher.Call(c, m, 2147927216u);
                        m.WriteU16(c.S1 + 24u, (ushort)0);
                        break;
                    case 2147843064u:
                        // After the call, S1+24 gets the bitwise complement of the halfword at
                        // S1+4. Example: 0x00F0 gives 0xFF0F.
                        c.A0 = c.S0;
                        c.RA = 2147843072u;
                        Dispatcher.Call(c, m, 2147927368u);
                        c.V0 = (uint)m.ReadU16(c.S1 + 4u);
                        c.V0 = ~(0u | c.V0);
                        m.WriteU16(c.S1 + 24u, (ushort)c.V0);
                        break;
                    case 2147843092u:
                        c.A0 = c.S0;
                        c.RA = 2147843100u;
                        Dispatcher.Call(c, m, 2147927424u);
                        c.A0 = c.S1;
                        c.RA = 2147843108u;
                        Dispatcher.Call(c, m, 2147925604u);
                        break;
                    case 2147843116u:
                        // The low byte of the signed halfword at A1+16 goes to S0+32. The fifth
                        // argument, the local buffer address, is placed at SP+16 per o32.
                        c.V0 = (uint)((short)(m.ReadU16(c.S4 + 16u)));
                        c.A0 = c.S0;
                        m.WriteU8(c.A0 + 32u, (byte)(c.V0 & 0xFF));
                        c.A2 = (uint)((short)(m.ReadU16(c.S4 + 12u)));
                        c.V0 = c.SP + 24u;
                        m.WriteU32(c.SP + 16u, c.V0);
                        c.A1 = m.ReadU32(c.S4 + 4u);
                        c.A3 = c.S3 + 24u;
                        c.RA = 2147843152u;
                        Dispatcher.Call(c, m, 2147927516u);
                        // The second call takes S1, the A1+4 pointer advanced by 4, the halfword
                        // at A1+12 less 8, and S3-2. The third call takes that same advanced
                        // pointer with 544.
                        c.A0 = c.S1;
                        c.A3 = c.S3 - 2u;
                        c.A1 = m.ReadU32(c.S4 + 4u);
                        c.A2 = (uint)((short)(m.ReadU16(c.S4 + 12u)));
                        c.A1 = c.A1 + 4u;
                        c.A2 = c.A2 - 8u;
                        c.RA = 2147843180u;
                        Dispatcher.Call(c, m, 2147925748u);
                        c.A0 = m.ReadU32(c.S4 + 4u);
                        c.A1 = 544u;
                        c.A0 = c.A0 + 4u;
                        c.RA = 2147843196u;
                        Dispatcher.Call(c, m, 2147998276u);
                        break;
                    case 2147843204u:
                        // 7340032 | 28784 gives 0x00707070 in the word at S0+20. The mask 65527
                        // clears bit 3 (value 8) of the flags halfword at S0+12.
                        c.V1 = 7340032u;
                        c.V0 = (uint)(m.ReadU16(c.S0 + 12u));
                        c.V1 = c.V1 | 28784u;
                        m.WriteU32(c.S0 + 20u, c.V1);
                        c.V0 = c.V0 & 65527u;
                        m.WriteU16(c.S0 + 12u, (ushort)c.V0);
                        break;
                    case 2147843232u:
                        // 9437184 | 28736 gives 0x00907040 in the word at S0+20, and bit 3 of
                        // S0+12 is set. The next case does the same without the call.
                        c.V1 = 9437184u;
                        c.V1 = c.V1 | 28736u;
                        c.V0 = (uint)(m.ReadU16(c.S0 + 12u));
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 20u, c.V1);
                        c.V0 = c.V0 | 8u;
                        m.WriteU16(c.A0 + 12u, (ushort)c.V0);
                        c.RA = 2147843264u;
                        Dispatcher.Call(c, m, 2147927316u);
                        break;
                    case 2147843272u:
                        c.V1 = 9437184u;
                        c.V0 = (uint)(m.ReadU16(c.S0 + 12u));
                        c.V1 = c.V1 | 28736u;
                        m.WriteU32(c.S0 + 20u, c.V1);
                        c.V0 = c.V0 | 8u;
                        m.WriteU16(c.S0 + 12u, (ushort)c.V0);
                        break;
                    case 2147843300u:
                        // The only handler that sets the return value: the signed byte at +4 of
                        // the slot's row in S5.
                        c.V0 = c.S2 << 3;
                        c.V0 = c.V0 + c.S5;
                        c.S7 = (uint)(sbyte)m.ReadU8(c.V0 + 4u);
                        break;
                    // A table entry matching none of the cases is run through the dispatcher as a
                    // jump target. This path returns at once without reaching the epilogue below.
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            // V0 is 0 unless the last handler ran.
            c.V0 = c.S7;
            c.RA = m.ReadU32(c.SP + 88u);
            c.S7 = m.ReadU32(c.SP + 84u);
            c.S6 = m.ReadU32(c.SP + 80u);
            c.S5 = m.ReadU32(c.SP + 76u);
            c.S4 = m.ReadU32(c.SP + 72u);
            c.S3 = m.ReadU32(c.SP + 68u);
            c.S2 = m.ReadU32(c.SP + 64u);
            c.S1 = m.ReadU32(c.SP + 60u);
            c.S0 = m.ReadU32(c.SP + 56u);
            c.SP = c.SP + 96u;
            return;
        }

        /// <summary>
        /// Arms the countdown read by func_80057D74, storing A0 as a halfword at +22 and 20 at +20
        /// of the object found through a global pointer's +456 field. It then makes three calls,
        /// feeding the first call's result into the second and passing 8 to the third.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80057D24(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            c.V0 = 2149384192u;
            c.V0 = m.ReadU32(c.V0 - 28508u);
            c.V1 = 2149384192u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.A1 = m.ReadU32(c.V0 + 456u);
            c.V0 = m.ReadU32(c.V1 - 28512u);
            m.WriteU16(c.A1 + 22u, (ushort)c.A0);
            c.A0 = c.V0 + 1516u;
            c.V0 = 20u;
            m.WriteU16(c.A1 + 20u, (ushort)c.V0);
            c.RA = 2147843412u;
            Dispatcher.Call(c, m, 2147839968u);
            c.A0 = c.V0;
            c.RA = 2147843420u;
            Dispatcher.Call(c, m, 2147812500u);
            c.A0 = 8u;
            c.RA = 2147843428u;
            Dispatcher.Call(c, m, 2147779016u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Ticks the countdown armed by func_80057D24 and returns V0 = 1 only on the tick that
        /// takes it from 1 to 0. That tick picks a table from the same mode byte func_80057A70
        /// tests and passes it, with the global object, to a final call. A counter already at zero
        /// or negative as a signed halfword is left alone and gives 0. Example: after arming with
        /// 20, calls 1–19 return 0, call 20 returns 1 and later calls return 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80057D74(CpuContext c, IMemory m)
        {
            c.V0 = 2149384192u;
            c.V0 = m.ReadU32(c.V0 - 28508u);
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 24u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            c.A0 = m.ReadU32(c.V0 + 456u);
            // The signed read decides whether to tick; the zero-extended copy is what gets
            // decremented and stored.
            c.V0 = (uint)((short)(m.ReadU16(c.A0 + 20u)));
            c.V1 = (uint)m.ReadU16(c.A0 + 20u);
            if ((int)c.V0 <= 0)
            {
                c.A1 = 0u;
            }
            else
            {
                c.A1 = 0u;
                c.V0 = c.V1 - 1u;
                m.WriteU16(c.A0 + 20u, (ushort)c.V0);
                // Shifting left 16 tests only the stored 16-bit result for zero.
                c.V0 = c.V0 << 16;
                if (c.V0 != 0u)
                {
                    c.A0 = 2147876864u;
                }
                else
                {
                    c.A0 = 2147876864u;
                    c.V0 = 2149384192u;
                    c.V0 = c.V0 - 26400u;
                    c.V1 = 49020u;
                    c.V0 = c.V0 + c.V1;
                    // This is the mode byte func_80057A70 reads. S1 starts as the default table.
                    c.V1 = (uint)m.ReadU8(c.V0 + 10u);
                    c.S1 = c.A0 - 11412u;
                    c.V0 = (uint)(((int)c.V1 < 10) ? 1 : 0);
                    c.A0 = c.V1;
                    // Values 7..9 switch to the alternate table, and the +16 field is not written.
                    if (c.V0 != 0u && (int)c.V1 >= 7)
                    {
                        c.V0 = 2147876864u;
                        c.S1 = c.V0 - 11376u;
                    }
                    else if (c.V0 == 0u && c.A0 == 10u)
                    {
                        // Exactly 10: the default table's +16 word gets a fixed address.
                        c.V0 = 2149384192u;
                        c.V0 = c.V0 - 31632u;
                        m.WriteU32(c.S1 + 16u, c.V0);
                    }
                    else
                    {
                        // Below 7 or above 10: the +16 word is chosen by a signed halfword at +2
                        // of another global. Below 2 it gets a fixed address. Otherwise a call
                        // fills a buffer at global+1452, using the halfword at +0 plus 1 as its
                        // third argument, and that buffer's address is stored.
                        c.V0 = 2149384192u;
                        c.V0 = c.V0 - 26400u;
                        c.V1 = 50452u;
                        c.V1 = c.V0 + c.V1;
                        c.V0 = (uint)((short)(m.ReadU16(c.V1 + 2u)));
                        c.V0 = (uint)(((int)c.V0 < 2) ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.V0 = 2149318656u;
                            c.V1 = 2147876864u;
                            c.V0 = c.V0 + 28201u;
                        }
                        else
                        {
                            c.V0 = 2149318656u;
                            c.A1 = 2149318656u;
                            c.A1 = c.A1 + 30942u;
                            c.S0 = 2149384192u;
                            c.A0 = m.ReadU32(c.S0 - 28512u);
                            c.A2 = (uint)((short)(m.ReadU16(c.V1)));
                            c.A0 = c.A0 + 1452u;
                            c.A2 = c.A2 + 1u;
                            c.RA = 2147843688u;
                            Dispatcher.Call(c, m, 2148060980u);
                            c.V0 = m.ReadU32(c.S0 - 28512u);
                            c.V1 = 2147876864u;
                            c.V0 = c.V0 + 1452u;
                        }
                        // 0x80060000-11396 is the default table's base (-11412) plus 16, the same
                        // field written in the mode-10 branch.
                        m.WriteU32(c.V1 - 11396u, c.V0);
                    }
                    c.V0 = 2149384192u;
                    c.A0 = m.ReadU32(c.V0 - 28508u);
                    c.A1 = c.S1;
                    c.RA = 2147843720u;
                    Dispatcher.Call(c, m, 2147779492u);
                    // A1 carries the return value into V0 in the epilogue, so 1 is returned only
                    // here.
                    c.A1 = 1u;
                }
            }
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.V0 = c.A1;
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Returns immediately and leaves the context and memory unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80057EA4(CpuContext c, IMemory m)
        {
            return;
        }
    }
}
