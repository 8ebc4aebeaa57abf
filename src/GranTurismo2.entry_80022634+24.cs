/*
 * Each routine works on a shared register set (CpuContext) and an addressable memory (IMemory). It
 * lowers SP to open a stack frame, spills the saved registers S0–S3 and RA it will overwrite,
 * takes arguments from A0–A3 and loads RA before each Dispatcher.Call; it then reloads the spilled
 * values and SP before returning, leaving any result in V0. The entry_ routines manage one fixed
 * object 24252 bytes below 2148270080: entry_80022874 sets it up, entry_800228D4 switches it to a
 * table entry only when the requested index differs from the recorded one, and entry_80022934
 * forgets that index and stops the object. A byte flag at offset 696 makes stopping happen once
 * per start. The gt2_ovr6 routines fill and read a structure reached through A0 whose sub-parts at
 * offsets 8 and 36 are handed to other routines; setters write fields at 18–20, 52–56 and 68–72,
 * and the DecDCT_inout callers swap 68 and 72, record the handed-out word at 76 and act later only
 * when it is nonzero.
 */
namespace Recompiled
{
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Dispatch;
    using RecompOne.Runtime.Memory;

    public static partial class GranTurismo2
    {
        /// <summary>
        /// Takes an object in A0 and two output addresses in A1 and A2. The object goes to the
        /// first call unchanged, the value returned there becomes the first argument of both later
        /// calls, and two results are written through the output addresses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80022634(CpuContext c, IMemory m)
        {
            // A 40-byte frame: S0 at 16, S1–S3 at 20–28 and RA at 32; the same slots are reloaded
            // at the end, before SP is raised.
            c.SP = c.SP - 40u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A1;
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A2;
            m.WriteU32(c.SP + 32u, c.RA);
            m.WriteU32(c.SP + 16u, c.S0);
            c.RA = 2147624540u;
            Dispatcher.Call(c, m, 2147624148u);
            // S0 keeps the first call's result because V0 and the argument registers are
            // overwritten by every later call.
            c.S0 = c.V0;
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.RA = 2147624556u;
            Dispatcher.Call(c, m, 2147624132u);
            c.A0 = c.S0;
            // The second call returns an address; only the 16-bit value there is read, and it is
            // stored zero-extended as a full word at the first output address.
            c.V0 = (uint)m.ReadU16(c.V0);
            c.A1 = c.S1;
            m.WriteU32(c.S2, c.V0);
            c.RA = 2147624576u;
            Dispatcher.Call(c, m, 2147624112u);
            m.WriteU32(c.S3, c.V0);
            c.RA = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Runs two calls. The first gets the object in A0 with 0 and 700; for the fixed object of
        /// entry_80022874, the offsets 692 and 696 used below lie under 700. The second gets the
        /// original A0–A2 back from S0–S2, since the first call may overwrite the argument
        /// registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800226A0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A1;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A2;
            c.A1 = 0u;
            m.WriteU32(c.SP + 28u, c.RA);
            c.A2 = 700u;
            c.RA = 2147624652u;
            Dispatcher.Call(c, m, 2148060720u);
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.A2 = c.S2;
            c.RA = 2147624668u;
            Dispatcher.Call(c, m, 2147977104u);
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Sets the word at offset 692 to the word at offset 0 plus the first call's result rounded
        /// up to a multiple of 4. The incoming A1 (236 from entry_80022874) goes to that call
        /// together with 0 and 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80022714(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A2 = 0u;
            m.WriteU32(c.SP + 20u, c.RA);
            c.A3 = 1u;
            c.RA = 2147624752u;
            Dispatcher.Call(c, m, 2147977164u);
            // Adding 3 and masking with 4294967292 (all bits but the low two) rounds up: 13 gives
            // 16, 16 stays 16.
            c.V0 = c.V0 + 3u;
            c.A0 = 4294967292u;
            c.V1 = m.ReadU32(c.S0);
            c.V0 = c.V0 & c.A0;
            c.V1 = c.V1 + c.V0;
            m.WriteU32(c.S0 + 692u, c.V1);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Passes the caller's A1 and the word at offset 692 to one call, then hands the word at
        /// 692 alone to another. The field is read again because the argument registers do not
        /// survive the first call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80022758(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A0 = c.A1;
            m.WriteU32(c.SP + 20u, c.RA);
            c.A1 = m.ReadU32(c.S0 + 692u);
            c.RA = 2147624824u;
            Dispatcher.Call(c, m, 2147866784u);
            c.A0 = m.ReadU32(c.S0 + 692u);
            c.RA = 2147624836u;
            Dispatcher.Call(c, m, 2147983812u);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Restarts the object. It first calls 2147625016, which is the address in the name
        /// entry_80022838 written in decimal, so any earlier start is undone. Only after three more
        /// calls does it set the byte at 696 to 1, so a later entry_80022838 knows there is
        /// something to stop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80022794(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A1;
            m.WriteU32(c.SP + 28u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            c.RA = 2147624884u;
            Dispatcher.Call(c, m, 2147625016u);
            // V1 becomes 2155872256 | 32897. Together with the multiply-high, the add, the
            // arithmetic shift by 7 and the subtraction of the sign bit, this divides V0 by 255 in
            // signed integer arithmetic.
            c.V1 = 2155872256u;
            c.V0 = 2149384192u;
            c.V0 = (uint)m.ReadU8(c.V0 - 26221u);
            c.V1 = c.V1 | 32897u;
            // The byte is scaled by 16384 before the division, so the 16-bit argument is byte *
            // 16384 / 255 truncated: 255 gives 16384, 128 gives 8224, 0 gives 0. The sign term is
            // 0, since the scaled byte is never negative.
            c.V0 = c.V0 << 14;
            {
                long p = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
            }
            c.A3 = c.HI;
            c.A0 = c.A3 + c.V0;
            c.A0 = (uint)((int)c.A0 >> (int)7u);
            c.V0 = (uint)((int)c.V0 >> (int)31u);
            c.A0 = c.A0 - c.V0;
            c.A0 = c.A0 & 65535u;
            c.RA = 2147624936u;
            Dispatcher.Call(c, m, 2147983968u);
            // Offset 12 is the sub-object given to the last two calls and to the stop call in
            // entry_80022838.
            c.S1 = c.S0 + 12u;
            c.A0 = c.S1;
            // Shifting by 3, adding S2 and shifting by 3 again multiplies by 72. A1 becomes S2 *
            // 72 + 12 bytes past the word at offset 692, so index 2 gives 156 and the 0 passed by
            // entry_800228D4 gives 12.
            c.A1 = c.S2 << 3;
            c.A1 = c.A1 + c.S2;
            c.A1 = c.A1 << 3;
            c.A1 = c.A1 + 12u;
            c.V0 = m.ReadU32(c.S0 + 692u);
            c.A2 = m.ReadU32(c.S0);
            c.A1 = c.V0 + c.A1;
            c.RA = 2147624976u;
            Dispatcher.Call(c, m, 2147984128u);
            c.A0 = c.S1;
            c.RA = 2147624984u;
            Dispatcher.Call(c, m, 2147984548u);
            c.V0 = 1u;
            m.WriteU8(c.S0 + 696u, (byte)c.V0);
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Makes the stop call on offset 12 only when the flag at 696 is nonzero, then clears the
        /// flag on every path. Calling this twice in a row therefore stops only once, and a
        /// never-started object gets no call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80022838(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20u, c.RA);
            c.V0 = (uint)m.ReadU8(c.S0 + 696u);
            if (c.V0 != 0u)
            {
                c.A0 = c.S0 + 12u;
                c.RA = 2147625056u;
                Dispatcher.Call(c, m, 2147984600u);
            }
            m.WriteU8(c.S0 + 696u, (byte)0);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Initialises the fixed object. The global word read first is kept in S1 across three
        /// calls and handed to the last one; the middle two targets equal the addresses in the
        /// names entry_800226A0 and entry_80022714.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80022874(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            c.V0 = 2148073472u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = m.ReadU32(c.V0 + 11892u);
            m.WriteU32(c.SP + 24u, c.RA);
            m.WriteU32(c.SP + 16u, c.S0);
            c.RA = 2147625104u;
            Dispatcher.Call(c, m, 2147976048u);
            c.S0 = 2148270080u;
            c.S0 = c.S0 - 24252u;
            c.A0 = c.S0;
            // The second argument lies 704 bytes past the object (24252 − 23548), just beyond the
            // 700 bytes given to the first call inside entry_800226A0. The 30720 reaches only that
            // routine's second call.
            c.A1 = 2148270080u;
            c.A1 = c.A1 - 23548u;
            c.A2 = 30720u;
            c.RA = 2147625132u;
            Dispatcher.Call(c, m, 2147624608u);
            c.A0 = c.S0;
            c.A1 = 236u;
            c.RA = 2147625144u;
            Dispatcher.Call(c, m, 2147624724u);
            c.A0 = c.S1;
            c.RA = 2147625152u;
            Dispatcher.Call(c, m, 2147977552u);
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Switches the object to table entry A0. If A0 equals the word at 2147811328 + 10828,
        /// nothing else happens. Otherwise that word is updated and the table word goes to
        /// entry_80022758, then entry_80022794 runs with 0; both targets match those names'
        /// addresses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800228D4(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            c.A3 = 2147811328u;
            c.V0 = m.ReadU32(c.A3 + 10828u);
            c.A2 = c.A0;
            m.WriteU32(c.SP + 20u, c.RA);
            if (c.V0 == c.A2)
            {
                // S0 is spilled on both paths because the common epilogue reloads it either way.
                m.WriteU32(c.SP + 16u, c.S0);
            }
            else
            {
                m.WriteU32(c.SP + 16u, c.S0);
                c.V0 = 2147811328u;
                c.V0 = c.V0 + 10832u;
                // Entries are 4-byte words from 2147811328 + 10832, just after the recorded index,
                // so index 3 reads +10844. A0 must be an index the table holds, since it is scaled
                // and added with no bound.
                c.V1 = c.A2 << 2;
                c.V1 = c.V1 + c.V0;
                c.S0 = 2148270080u;
                c.S0 = c.S0 - 24252u;
                c.A1 = m.ReadU32(c.V1);
                c.A0 = c.S0;
                // The new index is recorded before the calls, so a repeated request for it is
                // skipped.
                m.WriteU32(c.A3 + 10828u, c.A2);
                c.RA = 2147625240u;
                Dispatcher.Call(c, m, 2147624792u);
                c.A0 = c.S0;
                c.A1 = 0u;
                c.RA = 2147625252u;
                Dispatcher.Call(c, m, 2147624852u);
            }
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Writes 4294967295 into the recorded index, so the next entry_800228D4 request for any
        /// other value reloads. It then stops the object through the address of entry_80022838;
        /// only RA is spilled because no saved register is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80022934(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            c.V0 = 2147811328u;
            c.V1 = 4294967295u;
            c.A0 = 2148270080u;
            c.A0 = c.A0 - 24252u;
            m.WriteU32(c.SP + 16u, c.RA);
            m.WriteU32(c.V0 + 10828u, c.V1);
            c.RA = 2147625300u;
            Dispatcher.Call(c, m, 2147625016u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Sets up the structure in A0. Its address goes to a global word that
        /// gt2_ovr6_main_task200110_caller000 reads back, offset 4 is zeroed, and offsets 8 and 36
        /// (with the incoming A1) go to two calls. The word 12 past 2149515264 + 1664 is replaced
        /// by 2147549184 + 1452, and its old value is kept at offset 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_fill_memory(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A1;
            c.A0 = c.S0 + 8u;
            c.V0 = 2148204544u;
            m.WriteU32(c.SP + 24u, c.RA);
            m.WriteU32(c.V0 - 29348u, c.S0);
            m.WriteU32(c.S0 + 4u, 0u);
            c.RA = 2147549228u;
            Dispatcher.Call(c, m, 2147550736u);
            c.A0 = c.S0 + 36u;
            c.A1 = c.S1;
            c.RA = 2147549240u;
            Dispatcher.Call(c, m, 2147551568u);
            c.V1 = 2147549184u;
            c.V0 = 2149515264u;
            c.V0 = c.V0 + 1664u;
            // The old word is read before it is overwritten; gt2_ovr6_task00 later copies offset 0
            // back to the same place (1664 + 12 = 1676).
            c.A0 = m.ReadU32(c.V0 + 12u);
            c.V1 = c.V1 + 1452u;
            m.WriteU32(c.V0 + 12u, c.V1);
            m.WriteU32(c.S0, c.A0);
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Puts the word from offset 0 of the structure in A0 back at 2149515264 + 1676, the slot
        /// gt2_ovr6_fill_memory overwrote.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_task00(CpuContext c, IMemory m)
        {
            c.V1 = m.ReadU32(c.A0);
            c.V0 = 2149515264u;
            m.WriteU32(c.V0 + 1676u, c.V1);
        }

        /// <summary>
        /// Adding 8 first makes the halfword and word land at structure offsets 18 and 20; the
        /// halfword keeps only the low 16 bits of A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_large_task00(CpuContext c, IMemory m)
        {
            c.A0 = c.A0 + 8u;
            m.WriteU16(c.A0 + 10u, (ushort)c.A1);
            m.WriteU32(c.A0 + 12u, c.A2);
        }

        /// <summary>
        /// Sets the two words at 68 and 72 that gt2_ovr6_DecDCT_inout_caller020 swaps on each use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_large_task01(CpuContext c, IMemory m)
        {
            m.WriteU32(c.A0 + 68u, c.A1);
            m.WriteU32(c.A0 + 72u, c.A2);
        }

        /// <summary>
        /// Offsets are relative to the sub-part at 36, so A1 and A2 land at structure offsets 52
        /// and 56.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_large_task02(CpuContext c, IMemory m)
        {
            c.A0 = c.A0 + 36u;
            m.WriteU32(c.A0 + 16u, c.A1);
            m.WriteU32(c.A0 + 20u, c.A2);
        }

        /// <summary>
        /// Reads the words at index A1 and A1 + 1 of the table at 2148073472 + 9104. The call gets
        /// A1 = the first word plus a global word and A2 = their difference minus 25, while A0
        /// passes through; with words 100 and 300, A2 is 175.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_main_task200110_caller0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            c.V1 = 2148073472u;
            c.V1 = c.V1 + 9104u;
            c.V0 = c.A1 << 2;
            c.V0 = c.V0 + c.V1;
            c.A1 = c.A1 + 1u;
            c.A1 = c.A1 << 2;
            c.A1 = c.A1 + c.V1;
            m.WriteU32(c.SP + 16u, c.RA);
            c.A3 = m.ReadU32(c.V0);
            c.V0 = 2149384192u;
            c.A2 = m.ReadU32(c.A1);
            c.A1 = m.ReadU32(c.V0 - 27700u);
            c.A2 = c.A2 - c.A3;
            c.A1 = c.A3 + c.A1;
            c.A2 = c.A2 - 25u;
            c.RA = 2147549416u;
            Dispatcher.Call(c, m, 2147549432u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// After one call on the incoming A0, fills a record at 2149515264 + 1296 with fixed values
        /// and with the range given by start A1 and length A2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_main_task200110_caller00(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A1;
            m.WriteU32(c.SP + 16u, c.S0);
            m.WriteU32(c.SP + 24u, c.RA);
            c.S0 = c.A2;
            c.RA = 2147549460u;
            Dispatcher.Call(c, m, 2148015196u);
            // S0 becomes the last address of the range, start + length − 1. Start 4096 and length
            // 256 give 4351; a length of 0 gives start − 1.
            c.S0 = c.S1 + c.S0;
            c.S0 = c.S0 - 1u;
            c.V1 = 2149515264u;
            c.V1 = c.V1 + 1296u;
            c.V0 = 192u;
            m.WriteU8(c.V1 + 33u, (byte)c.V0);
            c.V0 = 32768u;
            m.WriteU16(c.V1 + 24u, (ushort)c.V0);
            c.V0 = 1u;
            // A0 points at byte 32 of the record, so the stores through it at +2 and +3 set bytes
            // 34 and 35.
            c.A0 = c.V1 + 32u;
            m.WriteU8(c.V1 + 32u, (byte)0);
            m.WriteU32(c.V1 + 36u, c.S1);
            m.WriteU32(c.V1 + 40u, c.S0);
            m.WriteU8(c.A0 + 2u, (byte)c.V0);
            c.V0 = 7u;
            m.WriteU8(c.A0 + 3u, (byte)c.V0);
            c.V0 = 2147549184u;
            c.V0 = c.V0 + 1056u;
            m.WriteU32(c.V1 + 44u, c.V0);
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Clears word 76, so gt2_ovr6_DecDCT_inout_caller0 returns 0 until
        /// gt2_ovr6_DecDCT_inout_caller020 stores there again. Then calls one target with 1,
        /// another with the address 2147549184 + 1180, and a third with the sub-part at 8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_large_task03(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A0 = 1u;
            m.WriteU32(c.SP + 20u, c.RA);
            m.WriteU32(c.S0 + 76u, 0u);
            c.RA = 2147549584u;
            Dispatcher.Call(c, m, 2148034136u);
            c.A0 = 2147549184u;
            c.A0 = c.A0 + 1180u;
            c.RA = 2147549596u;
            Dispatcher.Call(c, m, 2148034804u);
            c.A0 = c.S0 + 8u;
            c.RA = 2147549604u;
            Dispatcher.Call(c, m, 2147550772u);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Returns in V0 a code from 0 to 3, chosen from the structure in A0 and a global byte. The
        /// same target is called before and after: first with 0, then with the value that first
        /// call returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_callback_task0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A0 = 0u;
            m.WriteU32(c.SP + 24u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            c.RA = 2147549648u;
            Dispatcher.Call(c, m, 2148015352u);
            // The code starts at 1 and keeps it unless a branch below changes it.
            c.S1 = 1u;
            c.V1 = (uint)m.ReadU16(c.S0 + 16u);
            // With the halfword at 16 nonzero, the code is 0 when the byte at 44 equals 2 and 1
            // otherwise.
            if (c.V1 != 0u)
            {
                c.A0 = c.V0;
                c.V1 = (uint)m.ReadU8(c.S0 + 44u);
                c.V0 = 2u;
                if (c.V1 == c.V0)
                {
                    c.S1 = 0u;
                }
            }
            else
            {
                c.A0 = c.V0;
                // With the halfword zero, a set bit of value 4 in the word at 8 gives 2. When that
                // bit is clear, the byte at 358 of the record at 2149515264 + 1296 gives 3 if it
                // is zero and 1 if not.
                c.V0 = m.ReadU32(c.S0 + 8u);
                c.V0 = c.V0 & 4u;
                if (c.V0 == 0u)
                {
                    c.V0 = 2149515264u;
                    c.V0 = c.V0 + 1296u;
                    c.V0 = (uint)m.ReadU8(c.V0 + 358u);
                    if (c.V0 == 0u)
                    {
                        c.S1 = 3u;
                    }
                }
                else
                {
                    c.V0 = 2149515264u;
                    c.S1 = 2u;
                }
            }
            c.RA = 2147549752u;
            Dispatcher.Call(c, m, 2148015352u);
            c.V0 = c.S1;
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Calls the target that gt2_ovr6_large_task03 calls with an address, this time with 0,
        /// then passes the sub-parts at 36 and 8 to two further calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_dctout_callback_task0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20u, c.RA);
            c.A0 = 0u;
            c.RA = 2147549800u;
            Dispatcher.Call(c, m, 2148034804u);
            c.A0 = c.S0 + 36u;
            c.RA = 2147549808u;
            Dispatcher.Call(c, m, 2147551888u);
            c.A0 = c.S0 + 8u;
            c.RA = 2147549816u;
            Dispatcher.Call(c, m, 2147550884u);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Makes a single call with A0 = 6.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_task2001110_caller0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.A0 = 6u;
            c.RA = 2147549848u;
            Dispatcher.Call(c, m, 2147992812u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Returns 0 without calling anything when word 76 is zero. Otherwise passes the sub-part
        /// at 36 with the signed halfwords at 64 and 66 to one call, then with those at 60 and 62
        /// plus word 76 to another, and returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_DecDCT_inout_caller0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 28u, c.RA);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 16u, c.S0);
            c.S2 = m.ReadU32(c.S1 + 76u);
            if (c.S2 == 0u)
            {
                c.S0 = c.S1 + 36u;
                c.V0 = 0u;
            }
            else
            {
                c.S0 = c.S1 + 36u;
                // The halfwords are sign-extended, so 65535 stored there arrives as 4294967295.
                c.A1 = (uint)(int)(short)m.ReadU16(c.S1 + 64u);
                c.A2 = (uint)(int)(short)m.ReadU16(c.S1 + 66u);
                c.A0 = c.S0;
                c.RA = 2147549920u;
                Dispatcher.Call(c, m, 2147551636u);
                c.A0 = c.S0;
                c.A1 = (uint)(int)(short)m.ReadU16(c.S1 + 60u);
                c.A2 = (uint)(int)(short)m.ReadU16(c.S1 + 62u);
                c.A3 = c.S2;
                c.RA = 2147549940u;
                Dispatcher.Call(c, m, 2147551716u);
                c.V0 = 1u;
            }
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Stores the low 16 bits of A1 and A2 at 60 and 62 and copies halfwords 4 and 6 of the
        /// record returned by the first call to 64 and 66. It then swaps words 68 and 72 and passes
        /// that record, with the word previously at 68, to a call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_DecDCT_inout_caller020(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 40u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A1;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A2;
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.S0 + 8u;
            m.WriteU32(c.SP + 32u, c.RA);
            c.A0 = c.S3;
            c.RA = 2147550024u;
            Dispatcher.Call(c, m, 2147551380u);
            m.WriteU16(c.S0 + 60u, (ushort)c.S1);
            m.WriteU16(c.S0 + 62u, (ushort)c.S2);
            // V0 still holds the first call's result here, because no call intervenes until the
            // swap is done.
            c.V1 = (uint)m.ReadU16(c.V0 + 4u);
            c.S1 = m.ReadU32(c.S0 + 68u);
            m.WriteU16(c.S0 + 64u, (ushort)c.V1);
            c.A1 = (uint)m.ReadU16(c.V0 + 6u);
            // Both words are read before either is written. With 68 = X and 72 = Y, afterwards 68
            // = Y and 72 = X, and X is the one used.
            c.V1 = m.ReadU32(c.S0 + 72u);
            c.A0 = c.V0;
            m.WriteU32(c.S0 + 72u, c.S1);
            m.WriteU16(c.S0 + 66u, (ushort)c.A1);
            c.A1 = c.S1;
            m.WriteU32(c.S0 + 68u, c.V1);
            c.RA = 2147550076u;
            Dispatcher.Call(c, m, 2147551936u);
            c.A0 = c.S3;
            c.RA = 2147550084u;
            Dispatcher.Call(c, m, 2147551500u);
            // The word that was at 68 is both returned in V0 and stored at 76, which
            // gt2_ovr6_DecDCT_inout_caller0 tests and passes on.
            c.V0 = c.S1;
            m.WriteU32(c.S0 + 76u, c.V0);
            c.RA = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Calls two targets on the same three arguments, kept in S0–S2 so the second call receives
        /// them unchanged; gt2_ovr6_DecDCT_inout_caller02 calls the same two targets in the
        /// opposite order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_DecDCT_inout_caller01(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A1;
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 28u, c.RA);
            c.S2 = c.A2;
            c.RA = 2147550156u;
            Dispatcher.Call(c, m, 2147549864u);
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.A2 = c.S2;
            c.RA = 2147550172u;
            Dispatcher.Call(c, m, 2147549976u);
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Calls the two targets of gt2_ovr6_DecDCT_inout_caller01 in reverse order; only A0 is
        /// kept in S0 for the second call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_DecDCT_inout_caller02(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            m.WriteU32(c.SP + 20u, c.RA);
            c.S0 = c.A0;
            c.RA = 2147550216u;
            Dispatcher.Call(c, m, 2147549976u);
            c.A0 = c.S0;
            c.RA = 2147550224u;
            Dispatcher.Call(c, m, 2147549864u);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Moves the incoming A0 and A1 into A1 and A2 and, before one call, puts in A0 the
        /// structure address that gt2_ovr6_fill_memory stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_main_task200110_caller000(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            c.V0 = c.A0;
            c.A2 = c.A1;
            c.V1 = 2148204544u;
            c.A0 = m.ReadU32(c.V1 - 29348u);
            m.WriteU32(c.SP + 16u, c.RA);
            c.A1 = c.V0;
            c.RA = 2147550272u;
            Dispatcher.Call(c, m, 2147550288u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
    }
}
