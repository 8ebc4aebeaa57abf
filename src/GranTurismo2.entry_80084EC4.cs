/*
 * Reads a list of length values through a bit buffer and builds three lookup tables from them. The
 * buffer is fed 16 bits at a time, and the lengths are coded with a table-driven code. First it
 * zeroes the rest of a 19-slot length set, with each slot chosen by a byte table. It then builds a
 * 7-bit table through 0x80083E00 and uses it to decode plain values (below 16) and the repeat
 * symbols 16, 17 and 18, until the total of the counts at SP+0xA28 and SP+0xA24 is reached. Those
 * lengths feed two more 0x80083E00 builds, with 9-bit and 6-bit lookups, and then a call to
 * 0x80084364. Before any callback, the bit state in S1, S3, S4 and S5 is saved to the structure at
 * S0 (offsets 12, 16, 20, 24, 36, 40, 72); afterwards it is reloaded from the structure pointer
 * the callback returns.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// On entry, T1 must hold 0x800B0000 and S2 the index of the first length slot still to
        /// clear; the first loop reads both before setting them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80084EC4(CpuContext c, IMemory m)
        {
        // Each pass takes byte table[S2] from 0x800B70B8 as a slot number and stores zero into
        // that 4-byte slot of the array whose address is kept at SP+0xA2C.
        h_read_head_entropy_loop:
            c.T1 = c.T1 + 0x000070B8u;
            c.V0 = c.S2 + c.T1;
            c.S2 = c.S2 + 0x00000001u;
            c.V0 = (uint)m.ReadU8(c.V0);
            c.T0 = m.ReadU32(c.SP + 0x00000A2Cu);
            // The byte is a slot number, so it is scaled by 4 to address a word in the array.
            c.V0 = (c.V0 << 2);
            c.V0 = c.T0 + c.V0;
            m.WriteU32(c.V0, 0x00000000u);
            // Signed compare, so clearing continues until S2 reaches 19; if S2 is already 19 or
            // more, exactly one slot is cleared.
            c.V0 = ((int)c.S2 < (int)0x00000013 ? 1u : 0u);
            if (c.V0 == 0u) goto t_36;
            // T1 is restored to the page base because the next pass adds the table offset again.
            c.T1 = 0x800B0000u;
            Irq.Poll(c, m);
            goto h_read_head_entropy_loop;
        t_36:
            c.T1 = 0x800B0000u;
            // Builds a table from 19 lengths, passing the array and two counts of 19 in registers
            // and the rest in stack slots. The slot at 0x20 holds a lookup width of 7, the slots
            // at 0x18 and 0x1C point at S0+0x38 and S0+0x40 (read back below as table base and
            // width), and the slots at 0x10 and 0x14 are zero.
            c.A0 = c.S0;
            c.A1 = c.SP + 0x00000028u;
            c.A2 = 0x00000013;
            c.A3 = c.A2;
            c.V0 = c.S0 + 0x00000038u;
            m.WriteU32(c.SP + 0x00000018u, c.V0);
            c.V0 = c.S0 + 0x00000040u;
            m.WriteU32(c.SP + 0x0000001Cu, c.V0);
            c.V0 = 0x00000007u;
            m.WriteU32(c.SP + 0x00000010u, 0x00000000u);
            m.WriteU32(c.SP + 0x00000014u, 0x00000000u);
            m.WriteU32(c.SP + 0x00000020u, c.V0);
            c.RA = 0x80084F24u;
            Dispatcher.Call(c, m, 0x80083E00u);
            // A nonzero word at S0 is a callback address. The bit state is saved first, and the
            // returned value replaces S0 as the structure pointer.
            c.V0 = m.ReadU32(c.S0);
            c.A0 = c.S0;
            if (c.V0 == 0u) goto t_77;
            m.WriteU32(c.A0 + 12, c.S4);
            m.WriteU32(c.A0 + 16, c.S5);
            m.WriteU32(c.A0 + 20, c.S3);
            m.WriteU32(c.A0 + 24, c.S1);
            m.WriteU32(c.A0 + 36, c.S7);
            m.WriteU32(c.A0 + 40, c.FP);
            m.WriteU32(c.A0 + 72, c.S6);
            c.RA = 0x80084F54u;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
            c.S6 = m.ReadU32(c.S0 + 72);
        t_77:
            c.A3 = 0x00000000u;
            // The number of lengths to decode is the sum of the two counts at SP+0xA28 and
            // SP+0xA24, and it is stored at SP+0xA20.
            c.T1 = m.ReadU32(c.SP + 0x00000A28u);
            c.T0 = m.ReadU32(c.SP + 0x00000A24u);
            c.V0 = 0x00000001u;
            c.T1 = c.T1 + c.T0;
            m.WriteU32(c.SP + 0x00000A20u, c.T1);
            c.V1 = m.ReadU32(c.S0 + 0x00000040u);
            c.T0 = m.ReadU32(c.SP + 0x00000A20u);
            // Lookup mask from the stored width, for example width 7 gives (1 << 7) - 1 = 0x7F.
            c.V0 = c.V0 << (int)((int)c.V1 & 31);
            c.V0 = c.V0 - 0x00000001u;
            m.WriteU32(c.SP + 0x00000A1Cu, c.V0);
            c.T1 = m.ReadU32(c.S0 + 0x00000038u);
            c.S2 = c.A3;
            m.WriteU32(c.SP + 0x00000A14u, c.T1);
            // Signed test, so a total of zero or less skips decoding and goes straight to the
            // table builds.
            if ((int)c.T0 <= 0) goto t_305;
            c.A1 = m.ReadU32(c.SP + 0x00000A2Cu);
        h_18C:
            c.T1 = m.ReadU32(c.SP + 0x00000A1Cu);
            c.T0 = m.ReadU32(c.SP + 0x00000A14u);
            c.V0 = c.S3 & c.T1;
            c.V0 = (c.V0 << 3);
            c.A2 = c.T0 + c.V0;
            c.V1 = (uint)m.ReadU8(c.A2 + 6u);
            // S1 counts the buffered bits beyond 16, so a lookup always has 16 loaded bits behind
            // it. For example, with S1 = 3 (19 bits held), dropping 5 bits gives -2 and forces a
            // refill.
            c.S1 = c.S1 - c.V1;
            if ((int)c.S1 < 0) goto t_184;
            c.S3 = c.S3 >> (int)((int)c.V1 & 31);
            goto t_186;
        t_184:
            c.S3 = c.S3 >> (int)((int)c.V1 & 31);
            // In the example, -2 + 16 = 14, so the next halfword is ORed in starting at bit 14,
            // just above the 14 bits still held.
            c.S1 = c.S1 + 0x00000010u;
            // When the input pointer S4 reaches the limit S5, the refill callback at S0+4 runs
            // with the bit state saved. A1, A2 and A3 are live across the call, so they are kept
            // in the stack slots at 0xA34 to 0xA3C.
            if (c.S4 != c.S5) goto t_185;
            c.V0 = m.ReadU32(c.S0 + 0x00000004u);
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12, c.S5);
            m.WriteU32(c.A0 + 16, c.S5);
            m.WriteU32(c.A0 + 20, c.S3);
            m.WriteU32(c.A0 + 24, c.S1);
            m.WriteU32(c.A0 + 36, c.S7);
            m.WriteU32(c.A0 + 40, c.FP);
            m.WriteU32(c.A0 + 72, c.S6);
            m.WriteU32(c.SP + 0x00000A34u, c.A1);
            m.WriteU32(c.SP + 0x00000A38u, c.A2);
            m.WriteU32(c.SP + 0x00000A3Cu, c.A3);
            c.RA = 0x80085018u;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
            c.S6 = m.ReadU32(c.S0 + 72);
            c.A3 = m.ReadU32(c.SP + 0x00000A3Cu);
            c.A2 = m.ReadU32(c.SP + 0x00000A38u);
            c.A1 = m.ReadU32(c.SP + 0x00000A34u);
        t_185:
            c.V0 = (uint)m.ReadU16(c.S4);
            c.S4 = c.S4 + 0x00000002u;
            c.V0 = (c.V0 << (int)((int)c.S1 & 31));
            c.S3 = c.S3 | c.V0;
        t_186:
            c.V1 = (uint)m.ReadU16(c.A2 + 4u);
            // Values below 16 are lengths. Each one is stored at A1, the store pointer advances,
            // and the value becomes the previous length in A3 for symbol 16.
            c.V0 = ((int)c.V1 < (int)0x00000010 ? 1u : 0u);
            if (c.V0 == 0u) goto t_208;
            c.V0 = 0x00000010u;
            c.A3 = c.V1;
            m.WriteU32(c.A1, c.V1);
            c.A1 = c.A1 + 0x00000004u;
            c.S2 = c.S2 + 0x00000001u;
            goto t_300;
        t_208:
            c.V0 = 0x00000010u;
            // Symbol 16 reads 2 extra bits. The mask is taken before the width test because S3 is
            // shifted only after the symbol is known.
            c.S6 = c.S3 & 0x00000003u;
            if (c.V1 != c.V0) goto t_211;
            c.S1 = c.S1 - 0x00000002u;
            if ((int)c.S1 < 0) goto t_215;
            c.S3 = c.S3 >> 2;
            goto t_227;
        t_211:
            c.V0 = 0x00000011u;
            // 0x7F is the 7-bit mask for symbol 18; it is replaced by the 3-bit mask when the
            // symbol is 17.
            c.S6 = c.S3 & 0x0000007Fu;
            if (c.V1 != c.V0) goto t_243;
            c.S6 = c.S3 & 0x00000007u;
            c.S1 = c.S1 - 0x00000003u;
            if ((int)c.S1 < 0) goto t_237;
            c.S3 = c.S3 >> 3;
            goto t_255;
        t_215:
            c.S3 = c.S3 >> 2;
            c.S1 = c.S1 + c.V0;
            if (c.S4 != c.S5) goto t_224;
            c.V0 = m.ReadU32(c.S0 + 0x00000004u);
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12, c.S5);
            m.WriteU32(c.A0 + 16, c.S5);
            m.WriteU32(c.A0 + 20, c.S3);
            m.WriteU32(c.A0 + 24, c.S1);
            m.WriteU32(c.A0 + 36, c.S7);
            m.WriteU32(c.A0 + 40, c.FP);
            m.WriteU32(c.A0 + 72, c.S6);
            m.WriteU32(c.SP + 0x00000A34u, c.A1);
            m.WriteU32(c.SP + 0x00000A3Cu, c.A3);
            c.RA = 0x800850C8u;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
            c.S6 = m.ReadU32(c.S0 + 72);
            c.A3 = m.ReadU32(c.SP + 0x00000A3Cu);
            c.A1 = m.ReadU32(c.SP + 0x00000A34u);
        t_224:
            c.V0 = (uint)m.ReadU16(c.S4);
            c.S4 = c.S4 + 0x00000002u;
            c.V0 = (c.V0 << (int)((int)c.S1 & 31));
            c.S3 = c.S3 | c.V0;
        t_227:
            c.V1 = c.S6 + 0x00000002u;
            c.T1 = 0xFFFFFFFFu;
            if (c.V1 == c.T1) goto t_235;
            c.V0 = c.S2 << 2;
            c.A0 = c.T1;
            c.T0 = m.ReadU32(c.SP + 0x00000A2Cu);
            c.V0 = c.V0 + c.T0;
        // S2 and A1 advance together so the length count and the store pointer stay in step.
        h_fill_zero_array:
            m.WriteU32(c.V0, c.A3);
            c.V0 = c.V0 + 0x00000004u;
            c.A1 = c.A1 + 0x00000004u;
            c.V1 = c.V1 - 0x00000001u;
            if (c.V1 == c.A0) goto t_233;
            c.S2 = c.S2 + 0x00000001u;
            Irq.Poll(c, m);
            goto h_fill_zero_array;
        t_233:
            c.S2 = c.S2 + 0x00000001u;
        t_235:
            goto t_300;
        t_237:
            c.S3 = c.S3 >> 3;
            c.S1 = c.S1 + 0x00000010u;
            if (c.S4 != c.S5) goto t_246;
            c.V0 = m.ReadU32(c.S0 + 0x00000004u);
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12, c.S5);
            m.WriteU32(c.A0 + 16, c.S5);
            m.WriteU32(c.A0 + 20, c.S3);
            m.WriteU32(c.A0 + 24, c.S1);
            m.WriteU32(c.A0 + 36, c.S7);
            m.WriteU32(c.A0 + 40, c.FP);
            m.WriteU32(c.A0 + 72, c.S6);
            m.WriteU32(c.SP + 0x00000A34u, c.A1);
            c.RA = 0x80085190u;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
            c.S6 = m.ReadU32(c.S0 + 72);
            c.A1 = m.ReadU32(c.SP + 0x00000A34u);
        t_246:
            c.V0 = (uint)m.ReadU16(c.S4);
            c.S4 = c.S4 + 0x00000002u;
            c.V0 = (c.V0 << (int)((int)c.S1 & 31));
            c.S3 = c.S3 | c.V0;
        t_255:
            c.V1 = c.S6 + 0x00000002u;
            goto t_290;
        t_243:
            c.S1 = c.S1 - 0x00000007u;
            if ((int)c.S1 < 0) goto t_281;
            c.S3 = c.S3 >> 7;
            goto t_289;
        t_281:
            c.S3 = c.S3 >> 7;
            c.S1 = c.S1 + 0x00000010u;
            if (c.S4 != c.S5) goto t_282;
            c.V0 = m.ReadU32(c.S0 + 0x00000004u);
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12, c.S5);
            m.WriteU32(c.A0 + 16, c.S5);
            m.WriteU32(c.A0 + 20, c.S3);
            m.WriteU32(c.A0 + 24, c.S1);
            m.WriteU32(c.A0 + 36, c.S7);
            m.WriteU32(c.A0 + 40, c.FP);
            m.WriteU32(c.A0 + 72, c.S6);
            m.WriteU32(c.SP + 0x00000A34u, c.A1);
            c.RA = 0x80085244u;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
            c.S6 = m.ReadU32(c.S0 + 72);
            c.A1 = m.ReadU32(c.SP + 0x00000A34u);
        t_282:
            c.V0 = (uint)m.ReadU16(c.S4);
            c.S4 = c.S4 + 0x00000002u;
            c.V0 = (c.V0 << (int)((int)c.S1 & 31));
            c.S3 = c.S3 | c.V0;
        t_289:
            c.V1 = c.S6 + 0x0000000Au;
        t_290:
            c.T1 = 0xFFFFFFFFu;
            if (c.V1 == c.T1) goto t_298;
            c.V0 = c.S2 << 2;
            c.A0 = c.T1;
            c.T0 = m.ReadU32(c.SP + 0x00000A2Cu);
            c.V0 = c.V0 + c.T0;
        h_400:
            m.WriteU32(c.V0, 0x00000000u);
            c.V0 = c.V0 + 0x00000004u;
            c.A1 = c.A1 + 0x00000004u;
            c.V1 = c.V1 - 0x00000001u;
            if (c.V1 == c.A0) goto t_296;
            c.S2 = c.S2 + 0x00000001u;
            Irq.Poll(c, m);
            goto h_400;
        t_296:
            c.S2 = c.S2 + 0x00000001u;
            goto t_299;
        t_298:
            c.V0 = c.S2 << 2;
        t_299:
            c.A3 = 0x00000000u;
        t_300:
            c.T1 = m.ReadU32(c.SP + 0x00000A20u);
            // Decoding stops once S2 reaches the total. A repeat run is not clipped to the total,
            // so S2 can end above it.
            c.V0 = ((int)c.S2 < (int)c.T1 ? 1u : 0u);
            if (c.V0 == 0u) goto t_305;
            Irq.Poll(c, m);
            goto h_18C;
        t_305:
            c.V0 = m.ReadU32(c.S0);
            c.A0 = c.S0;
            if (c.V0 == 0u) goto t_309;
            m.WriteU32(c.A0 + 12, c.S4);
            m.WriteU32(c.A0 + 16, c.S5);
            m.WriteU32(c.A0 + 20, c.S3);
            m.WriteU32(c.A0 + 24, c.S1);
            m.WriteU32(c.A0 + 36, c.S7);
            m.WriteU32(c.A0 + 40, c.FP);
            m.WriteU32(c.A0 + 72, c.S6);
            c.RA = 0x800852F8u;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
            c.S6 = m.ReadU32(c.S0 + 72);
        t_309:
            c.A0 = c.S0;
            c.A1 = c.SP + 0x00000028u;
            // The second build uses the first SP+0xA28 lengths, with count 0x101 in A3, the two
            // tables at 0x800B6FC0 and 0x800B7000, and width 9. Its outputs go to S0+0x38 and
            // S0+0x40 again, replacing the 7-bit table.
            c.A2 = m.ReadU32(c.SP + 0x00000A28u);
            c.V0 = m.ReadU32(c.S0 + 0x0000002Cu);
            c.A3 = 0x00000101u;
            // The word at S0+0x2C is copied to S0+0x34 before the build.
            m.WriteU32(c.S0 + 0x00000034u, c.V0);
            c.V0 = 0x800B0000u;
            c.V0 = c.V0 + 0x00006FC0u;
            m.WriteU32(c.SP + 0x00000010u, c.V0);
            c.V0 = 0x800B0000u;
            c.V0 = c.V0 + 0x00007000u;
            m.WriteU32(c.SP + 0x00000014u, c.V0);
            c.V0 = c.S0 + 0x00000038u;
            m.WriteU32(c.SP + 0x00000018u, c.V0);
            c.V0 = c.S0 + 0x00000040u;
            m.WriteU32(c.SP + 0x0000001Cu, c.V0);
            c.V0 = 0x00000009u;
            m.WriteU32(c.SP + 0x00000020u, c.V0);
            c.RA = 0x80085364u;
            Dispatcher.Call(c, m, 0x80083E00u);
            c.V0 = m.ReadU32(c.S0);
            c.A0 = c.S0;
            if (c.V0 == 0u) goto t_360;
            m.WriteU32(c.A0 + 12, c.S4);
            m.WriteU32(c.A0 + 16, c.S5);
            m.WriteU32(c.A0 + 20, c.S3);
            m.WriteU32(c.A0 + 24, c.S1);
            m.WriteU32(c.A0 + 36, c.S7);
            m.WriteU32(c.A0 + 40, c.FP);
            m.WriteU32(c.A0 + 72, c.S6);
            c.RA = 0x80085394u;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
            c.S6 = m.ReadU32(c.S0 + 72);
        t_360:
            c.A0 = c.S0;
            // The third build starts at lengths[SP+0xA28] and takes the remaining SP+0xA24
            // lengths. It uses the tables at 0x800B7040 and 0x800B707C, width 6, and outputs at
            // S0+0x3C and S0+0x44, so the second table stays intact.
            c.A3 = 0x00000000u;
            c.V0 = 0x800B0000u;
            c.V0 = c.V0 + 0x00007040u;
            m.WriteU32(c.SP + 0x00000010u, c.V0);
            c.V0 = 0x800B0000u;
            c.T0 = m.ReadU32(c.SP + 0x00000A28u);
            c.T1 = m.ReadU32(c.SP + 0x00000A2Cu);
            c.A2 = m.ReadU32(c.SP + 0x00000A24u);
            c.V0 = c.V0 + 0x0000707Cu;
            m.WriteU32(c.SP + 0x00000014u, c.V0);
            c.V0 = c.S0 + 0x0000003Cu;
            m.WriteU32(c.SP + 0x00000018u, c.V0);
            c.V0 = c.S0 + 0x00000044u;
            m.WriteU32(c.SP + 0x0000001Cu, c.V0);
            c.V0 = 0x00000006u;
            m.WriteU32(c.SP + 0x00000020u, c.V0);
            c.A1 = c.T0 << 2;
            c.A1 = c.T1 + c.A1;
            c.RA = 0x80085794u;
            Dispatcher.Call(c, m, 0x80083E00u);
            c.V0 = m.ReadU32(c.S0);
            c.A0 = c.S0;
            // Unlike the other callback reloads, this one leaves S6 unchanged.
            if (c.V0 == 0u) goto t_400;
            m.WriteU32(c.A0 + 12, c.S4);
            m.WriteU32(c.A0 + 16, c.S5);
            m.WriteU32(c.A0 + 20, c.S3);
            m.WriteU32(c.A0 + 24, c.S1);
            m.WriteU32(c.A0 + 36, c.S7);
            m.WriteU32(c.A0 + 40, c.FP);
            m.WriteU32(c.A0 + 72, c.S6);
            c.RA = 0x800857C4u;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
        t_400:
            c.A0 = c.S0;
            // 0x80084364 works on the state in the structure, so the bit state is saved before the
            // call and reloaded after it.
            m.WriteU32(c.S0 + 0x00000024u, c.S7);
            m.WriteU32(c.S0 + 0x00000028u, c.FP);
            m.WriteU32(c.S0 + 12, c.S4);
            m.WriteU32(c.S0 + 16, c.S5);
            m.WriteU32(c.S0 + 20, c.S3);
            m.WriteU32(c.S0 + 24, c.S1);
            c.RA = 0x80085800u;
            Dispatcher.Call(c, m, 0x80084364u);
            c.S7 = m.ReadU32(c.S0 + 0x00000024u);
            c.FP = m.ReadU32(c.S0 + 0x00000028u);
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
            c.T1 = m.ReadU32(c.SP + 0x00000A18u);
            // S6 receives the lowest buffered bit.
            c.S6 = c.S3 & 0x00000001u;
            // When the word at SP+0xA18 is nonzero, the saved registers and RA are restored and
            // the 0xA68-byte frame is released before returning.
            if (c.T1 == 0x00000000u) goto t_434;
            c.RA = m.ReadU32(c.SP + 0x0000A64u);
            c.FP = m.ReadU32(c.SP + 0x0000A60u);
            c.S7 = m.ReadU32(c.SP + 0x0000A5Cu);
            c.S6 = m.ReadU32(c.SP + 0x0000A58u);
            c.S5 = m.ReadU32(c.SP + 0x0000A54u);
            c.S4 = m.ReadU32(c.SP + 0x0000A50u);
            c.S3 = m.ReadU32(c.SP + 0x0000A4Cu);
            c.S2 = m.ReadU32(c.SP + 0x0000A48u);
            c.S1 = m.ReadU32(c.SP + 0x0000A44u);
            c.S0 = m.ReadU32(c.SP + 0x0000A40u);
            c.SP = c.SP + 0x0000A68u;
            return;
        t_434:
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80084B5Cu);
            return;
        }
    }
}
