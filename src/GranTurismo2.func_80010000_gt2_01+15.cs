/*
 * Maintains a record of at least 272 bytes, passed by address in A0, through a CpuContext register
 * file, an IMemory guest memory and Dispatcher.Call for routines outside the file.
 * func_80010000_gt2_01 fills the record's index (+268), mode (+263) and counter (+270) bytes.
 * func_800101FC uses that index to copy a 32-byte block from a table of 2880-byte entries into
 * +164..+195. func_800100F4 runs each pass: it snapshots +184..+192, calls the update that the
 * byte at 0x800A951C selects, then derives deltas and halfword triples. The shorter methods enter
 * partway into these and rely on the stack frame and registers the longer method already set up.
 */
namespace Recompiled
{
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Dispatch;
    using RecompOne.Runtime.Memory;

    public static partial class GranTurismo2
    {
        // func_80010000_gt2_01
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010000_gt2_01(CpuContext c, IMemory m)
        {
            // S1 and S0 are callee-saved copies of A0 and A1, so they survive the call below. The
            // epilogue restores both from this 32-byte frame, where RA sits at +24.
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A1;
            c.A1 = 0u;
            m.WriteU32(c.SP + 24u, c.RA);
            // Passes the record pointer, zero and 272 in A0..A2 to 0x8008CE30. Every field this
            // method writes afterwards lies inside that 272-byte span, so these stores must stay
            // after the call.
            c.A2 = 272u;
            c.RA = 2147549220u; // 0x80010024
            Dispatcher.Call(c, m, 0x8008ce30u);
            c.V0 = 2149384192u;
            // A0 becomes 0x801C98E0 (0x801D0000 minus 26400), the base that the later reads at
            // +174, +175 and +49030 are taken from.
            c.A0 = c.V0 - 26400u;
            // Only the low byte of the second argument is kept; func_800101FC later reads it as
            // the table index.
            m.WriteU8(c.S1 + 268u, (byte)(c.S0));
            c.V1 = (uint)(m.ReadU8(c.A0 + 175u));
            c.V0 = 1u;
            // +263 defaults to 1 and keeps that value whenever the byte at 0x800A951C is zero.
            m.WriteU8(c.S1 + 263u, (byte)(c.V0));
            c.V0 = 2148204544u;
            // +270 starts from the byte at base+175. func_800102D8 counts it up, and the
            // 0x80011704 and 0x800103C0 calls receive it as A1.
            m.WriteU8(c.S1 + 270u, (byte)(c.V1));
            // Reads the byte at 0x800A951C (0x800B0000 minus 27364), the same byte that
            // func_800100F4 and func_800102D8 branch on.
            c.V0 = (uint)(m.ReadU8(c.V0 - 27364u));
            if (c.V0 == 0u) // BEQ
            {
                c.V0 = 49020u;
            }
            else
            {
                c.V0 = 49020u;
                c.V0 = (c.A0 + c.V0);
                // Nonzero flag: if the byte at base+49030 equals 3, +263 becomes 2; otherwise +263
                // copies the byte at base+174. Example: a byte of 3 gives mode 2, while a byte of
                // 5 gives whatever base+174 holds.
                c.V1 = (uint)(m.ReadU8(c.V0 + 10u));
                c.V0 = 3u;
                if (c.V1 == c.V0) // BEQ
                {
                    c.V0 = 2u;
                }
                else
                {
                    c.V0 = 2u;
                    c.V0 = (uint)(m.ReadU8(c.A0 + 174u));
                }
                m.WriteU8(c.S1 + 263u, (byte)(c.V0));
            }
            // Restores the registers saved in the prologue and releases the 32-byte frame;
            // func_80010070 and func_80010074 enter at this tail.
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        // func_80010070
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010070(CpuContext c, IMemory m)
        {
            // Entry at the final store of func_80010000_gt2_01. It expects S1 to hold the record
            // pointer, V0 the mode value and SP the 32-byte frame that method built, and it pops
            // that frame.
            m.WriteU8(c.S1 + 263u, (byte)(c.V0));
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        // func_80010074
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010074(CpuContext c, IMemory m)
        {
            // Holds only the epilogue of func_80010000_gt2_01. SP must point at that frame, with
            // RA at +24, S1 at +20 and S0 at +16, or the caller's registers come back wrong.
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        // func_80010088
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010088(CpuContext c, IMemory m)
        {
            // Builds a 40-byte frame. Slots +16, +20 and +24 carry the fifth to seventh arguments
            // to 0x8007B320, and RA is kept at +32 above them.
            c.SP = c.SP - 40u;
            c.T0 = 240u;
            c.T1 = 132u;
            m.WriteU32(c.SP + 32u, c.RA);
            // The byte at record+259 acts as a flag. Any nonzero value becomes a shift of 1,
            // halving 240, 132 and A3 with the sign kept; zero leaves them unchanged.
            c.V1 = (uint)(m.ReadU8(c.A0 + 259u));
            c.V0 = 320u;
            // Writes four halfwords at A0: 0, 0, 320, and at +6 the shifted value (240, or 120
            // when the flag is set). The call then receives A0 unchanged.
            m.WriteU16(c.A0 + 0u, (ushort)(0u));
            m.WriteU16(c.A0 + 2u, (ushort)(0u));
            m.WriteU16(c.A0 + 4u, (ushort)(c.V0));
            c.V1 = (0u < c.V1 ? 1u : 0u);
            c.T0 = (uint)((int)c.T0 >> (int)c.V1);
            c.T1 = (uint)((int)c.T1 >> (int)c.V1);
            // A3 is shifted arithmetically, so a negative A3 such as -10 becomes -5 rather than a
            // large positive value.
            c.A3 = (uint)((int)c.A3 >> (int)c.V1);
            // The call receives two spans around the inputs: A2 minus and plus 160 in A1 and A2,
            // and A3 minus and plus T1 in stack +16 and A3.
            c.V0 = c.A3 - c.T1;
            m.WriteU16(c.A0 + 6u, (ushort)(c.T0));
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = 32767u;
            // The caller's A1 is passed through as the sixth argument. func_80010298 supplies it
            // from a halfword table, while func_80010388 takes it from its own caller.
            m.WriteU32(c.SP + 20u, c.A1);
            // Example with A2 = 0, A3 = 0 and a zero flag: A1 = -160, A2 = 160, A3 = 132 and stack
            // +16 = -132. With the flag set, T1 is 66, so A3 = 66 and stack +16 = -66.
            c.A1 = c.A2 - 160u;
            c.A2 = c.A2 + 160u;
            c.A3 = c.A3 + c.T1;
            m.WriteU32(c.SP + 24u, c.V0);
            c.RA = 2147549412u; // 0x800100E4
            Dispatcher.Call(c, m, 0x8007b320u);
            // Only RA was saved, so only RA is restored before the 40-byte frame is released.
            c.RA = m.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
        }

        // func_800100F4
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800100F4(CpuContext c, IMemory m)
        {
            // Builds a 24-byte frame with S0 at +16 and RA at +20. S0 holds the record pointer
            // through all three calls.
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.V0 = 1u;
            m.WriteU32(c.SP + 20u, c.RA);
            // Fields +264..+266 and +271 are reset on every pass, so each reflects only this pass.
            m.WriteU8(c.S0 + 271u, (byte)(0u));
            m.WriteU8(c.S0 + 264u, (byte)(0u));
            m.WriteU8(c.S0 + 265u, (byte)(0u));
            // Copies the three words at +184..+192 into +204..+212 before the update call, so the
            // deltas computed afterwards measure only what that call changed.
            c.T0 = m.ReadU32(c.S0 + 184u);
            c.T1 = m.ReadU32(c.S0 + 188u);
            c.T2 = m.ReadU32(c.S0 + 192u);
            m.WriteU32(c.S0 + 204u, c.T0);
            m.WriteU32(c.S0 + 208u, c.T1);
            m.WriteU32(c.S0 + 212u, c.T2);
            m.WriteU8(c.S0 + 267u, (byte)(c.V0));
            c.V0 = 2148204544u;
            m.WriteU8(c.S0 + 266u, (byte)(0u));
            c.V0 = (uint)(m.ReadU8(c.V0 - 27364u));
            // BEQ to 0x80010158 when the byte is zero; a nonzero byte falls through to 0x800102D8.
            if (c.V0 != 0u)
            {
                c.RA = 2147549520u; // 0x80010150
                // A0 still holds the record pointer here, since nothing after entry overwrote it.
                Dispatcher.Call(c, m, 0x800102d8u);
                // A2 = record+184 is the base of the current triple, which the subtraction steps
                // below index with +4 and +8.
                c.A2 = c.S0 + 184u;
            }
            else
            {
                c.A0 = c.S0;
                c.RA = 2147549536u; // 0x80010160
                Dispatcher.Call(c, m, 0x800109fcu);
                c.A2 = c.S0 + 184u;
            }
            c.V0 = m.ReadU32(c.S0 + 184u);
            c.V1 = m.ReadU32(c.S0 + 204u);
            c.A3 = c.S0 + 204u;
            // Example: if +184 was 100 at the snapshot and 130 after the update, +216 gets 30. The
            // subtraction is unsigned, so a decrease wraps to the two's-complement negative.
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.S0 + 216u, c.V0);
            c.V0 = m.ReadU32(c.A2 + 4u);
            c.V1 = m.ReadU32(c.A3 + 4u);
            c.A1 = c.S0 + 216u;
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.A1 + 4u, c.V0);
            c.V0 = m.ReadU32(c.A2 + 8u);
            c.V1 = m.ReadU32(c.A3 + 8u);
            c.A0 = c.S0 + 228u;
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.A1 + 8u, c.V0);
            // 0x80081164 receives A0 = record+228, A1 = the delta triple at +216, A2 = +184 and A3
            // = +204; its V0 result is stored at +252.
            c.RA = 2147549604u; // 0x800101A4
            Dispatcher.Call(c, m, 0x80081164u);
            c.A0 = c.S0 + 196u;
            c.A1 = c.S0 + 164u;
            m.WriteU32(c.S0 + 252u, c.V0);
            c.RA = 2147549620u; // 0x800101B4
            // 0x800811B0 receives record+196 and record+164, the same pair func_800101FC passes
            // after loading +164..+195.
            Dispatcher.Call(c, m, 0x800811b0u);
            // The nine halfwords at +164 are read with a 6-byte stride: +236..+240 get indices 2,
            // 5 and 8, and +244..+248 get indices 0, 3 and 6. The 16-bit stores drop the sign
            // extension again.
            c.V0 = (uint)(short)(m.ReadU16(c.S0 + 168u));
            c.V1 = (uint)(short)(m.ReadU16(c.S0 + 174u));
            c.A0 = (uint)(short)(m.ReadU16(c.S0 + 180u));
            m.WriteU16(c.S0 + 236u, (ushort)(c.V0));
            c.V0 = c.S0 + 236u;
            m.WriteU16(c.V0 + 2u, (ushort)(c.V1));
            m.WriteU16(c.V0 + 4u, (ushort)(c.A0));
            c.V0 = (uint)(short)(m.ReadU16(c.S0 + 164u));
            c.V1 = (uint)(short)(m.ReadU16(c.S0 + 170u));
            c.A0 = (uint)(short)(m.ReadU16(c.S0 + 176u));
            m.WriteU16(c.S0 + 244u, (ushort)(c.V0));
            c.V0 = c.S0 + 244u;
            m.WriteU16(c.V0 + 2u, (ushort)(c.V1));
            m.WriteU16(c.V0 + 4u, (ushort)(c.A0));
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        // func_80010158
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010158(CpuContext c, IMemory m)
        {
            // Entry at the zero-flag branch of func_800100F4. It expects S0 = record pointer and
            // SP at that method's 24-byte frame with RA at +20, then runs the same update, delta
            // and copy steps and pops the frame.
            c.A0 = c.S0;
            c.RA = 2147549536u; // 0x80010160
            Dispatcher.Call(c, m, 0x800109fcu);
            c.A2 = c.S0 + 184u;
            c.V0 = m.ReadU32(c.S0 + 184u);
            c.V1 = m.ReadU32(c.S0 + 204u);
            c.A3 = c.S0 + 204u;
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.S0 + 216u, c.V0);
            c.V0 = m.ReadU32(c.A2 + 4u);
            c.V1 = m.ReadU32(c.A3 + 4u);
            c.A1 = c.S0 + 216u;
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.A1 + 4u, c.V0);
            c.V0 = m.ReadU32(c.A2 + 8u);
            c.V1 = m.ReadU32(c.A3 + 8u);
            c.A0 = c.S0 + 228u;
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.A1 + 8u, c.V0);
            c.RA = 2147549604u; // 0x800101A4
            Dispatcher.Call(c, m, 0x80081164u);
            c.A0 = c.S0 + 196u;
            c.A1 = c.S0 + 164u;
            m.WriteU32(c.S0 + 252u, c.V0);
            c.RA = 2147549620u; // 0x800101B4
            Dispatcher.Call(c, m, 0x800811b0u);
            c.V0 = (uint)(short)(m.ReadU16(c.S0 + 168u));
            c.V1 = (uint)(short)(m.ReadU16(c.S0 + 174u));
            c.A0 = (uint)(short)(m.ReadU16(c.S0 + 180u));
            m.WriteU16(c.S0 + 236u, (ushort)(c.V0));
            c.V0 = c.S0 + 236u;
            m.WriteU16(c.V0 + 2u, (ushort)(c.V1));
            m.WriteU16(c.V0 + 4u, (ushort)(c.A0));
            c.V0 = (uint)(short)(m.ReadU16(c.S0 + 164u));
            c.V1 = (uint)(short)(m.ReadU16(c.S0 + 170u));
            c.A0 = (uint)(short)(m.ReadU16(c.S0 + 176u));
            m.WriteU16(c.S0 + 244u, (ushort)(c.V0));
            c.V0 = c.S0 + 244u;
            m.WriteU16(c.V0 + 2u, (ushort)(c.V1));
            m.WriteU16(c.V0 + 4u, (ushort)(c.A0));
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        // func_80010164
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010164(CpuContext c, IMemory m)
        {
            // Entry after the 0x800109FC call of func_800100F4. Unlike func_80010158 it never sets
            // A2, so the caller must already hold record+184 in A2, the record in S0 and the
            // 24-byte frame in SP.
            c.V0 = m.ReadU32(c.S0 + 184u);
            c.V1 = m.ReadU32(c.S0 + 204u);
            c.A3 = c.S0 + 204u;
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.S0 + 216u, c.V0);
            c.V0 = m.ReadU32(c.A2 + 4u);
            c.V1 = m.ReadU32(c.A3 + 4u);
            c.A1 = c.S0 + 216u;
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.A1 + 4u, c.V0);
            c.V0 = m.ReadU32(c.A2 + 8u);
            c.V1 = m.ReadU32(c.A3 + 8u);
            c.A0 = c.S0 + 228u;
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.A1 + 8u, c.V0);
            c.RA = 2147549604u; // 0x800101A4
            Dispatcher.Call(c, m, 0x80081164u);
            c.A0 = c.S0 + 196u;
            c.A1 = c.S0 + 164u;
            m.WriteU32(c.S0 + 252u, c.V0);
            c.RA = 2147549620u; // 0x800101B4
            Dispatcher.Call(c, m, 0x800811b0u);
            c.V0 = (uint)(short)(m.ReadU16(c.S0 + 168u));
            c.V1 = (uint)(short)(m.ReadU16(c.S0 + 174u));
            c.A0 = (uint)(short)(m.ReadU16(c.S0 + 180u));
            m.WriteU16(c.S0 + 236u, (ushort)(c.V0));
            c.V0 = c.S0 + 236u;
            m.WriteU16(c.V0 + 2u, (ushort)(c.V1));
            m.WriteU16(c.V0 + 4u, (ushort)(c.A0));
            c.V0 = (uint)(short)(m.ReadU16(c.S0 + 164u));
            c.V1 = (uint)(short)(m.ReadU16(c.S0 + 170u));
            c.A0 = (uint)(short)(m.ReadU16(c.S0 + 176u));
            m.WriteU16(c.S0 + 244u, (ushort)(c.V0));
            c.V0 = c.S0 + 244u;
            m.WriteU16(c.V0 + 2u, (ushort)(c.V1));
            m.WriteU16(c.V0 + 4u, (ushort)(c.A0));
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        // func_800101FC
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800101FC(CpuContext c, IMemory m)
        {
            // Builds a 24-byte frame that saves only RA. A1 takes over the record pointer so that
            // A0 can address the table.
            c.SP = c.SP - 24u;
            c.A1 = c.A0;
            c.A0 = 2148204544u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.V0 = (uint)(m.ReadU8(c.A1 + 268u));
            c.A0 = c.A0 - 27392u;
            // Scales the index from +268 by 2880 using shifts: times 3, then times 15 (16x minus
            // x), then times 64. Example: index 2 gives 5760, so the entry starts at 0x800A9500 +
            // 5760 + 392.
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 6;
            c.A0 = c.A0 + c.V0;
            c.A0 = c.A0 + 392u;
            c.V0 = m.ReadU32(c.A0 + 20u);
            m.WriteU32(c.A1 + 160u, c.V0);
            // Copies 32 bytes, entry+2076..+2107, into record+164..+195 in two batches of four
            // words. This replaces the triple at +184..+192 that func_800100F4 snapshots and
            // differences.
            c.A2 = m.ReadU32(c.A0 + 2076u);
            c.A3 = m.ReadU32(c.A0 + 2080u);
            c.T0 = m.ReadU32(c.A0 + 2084u);
            c.T1 = m.ReadU32(c.A0 + 2088u);
            m.WriteU32(c.A1 + 164u, c.A2);
            m.WriteU32(c.A1 + 168u, c.A3);
            m.WriteU32(c.A1 + 172u, c.T0);
            m.WriteU32(c.A1 + 176u, c.T1);
            c.A2 = m.ReadU32(c.A0 + 2092u);
            c.A3 = m.ReadU32(c.A0 + 2096u);
            c.T0 = m.ReadU32(c.A0 + 2100u);
            c.T1 = m.ReadU32(c.A0 + 2104u);
            m.WriteU32(c.A1 + 180u, c.A2);
            m.WriteU32(c.A1 + 184u, c.A3);
            m.WriteU32(c.A1 + 188u, c.T0);
            m.WriteU32(c.A1 + 192u, c.T1);
            c.A0 = c.A1 + 196u;
            c.A1 = c.A1 + 164u;
            c.RA = 2147549832u; // 0x80010288
            // Makes the same call that func_800100F4 makes after its update, here applied to the
            // freshly copied block.
            Dispatcher.Call(c, m, 0x800811b0u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        // func_80010298
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010298(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            // Indexes a halfword table at 0x8002F370 (0x80030000 minus 3216) with the byte at
            // 0x801C9992, which lies 178 bytes past the base func_80010000_gt2_01 reads from.
            // Example: a byte of 3 reads the halfword at 0x8002F376.
            c.V0 = 2147680256u;
            c.V1 = 2149384192u;
            c.V0 = c.V0 - 3216u;
            c.V1 = (uint)(m.ReadU8(c.V1 - 26222u));
            c.A2 = 0u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 + c.V0;
            // The halfword is zero-extended into A1, which func_80010088 forwards as its sixth
            // argument; A2 and A3 are both zero.
            c.A1 = (uint)(m.ReadU16(c.V1));
            c.A3 = c.A2;
            c.RA = 2147549896u; // 0x800102C8
            // A0 is still this method's argument, so func_80010088 writes its four halfwords into
            // that record.
            Dispatcher.Call(c, m, 0x80010088u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        // func_800102D8
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800102D8(CpuContext c, IMemory m)
        {
            // Reads the flag at 0x800A951C before building the frame. A nonzero flag skips the
            // +156 checks and the +270 counter and goes straight to func_80010298 and 0x80011704.
            c.V0 = 2148204544u;
            c.V0 = (uint)(m.ReadU8(c.V0 - 27364u));
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            if (c.V0 != 0u) // BNE
            {
                m.WriteU32(c.SP + 20u, c.RA);
                c.A0 = c.S0;
                c.RA = 2147550060u; // 0x8001036C
                Dispatcher.Call(c, m, 0x80010298u);
                // 0x80011704 gets the record and the +270 byte as read after func_80010298
                // returns.
                c.A1 = (uint)(m.ReadU8(c.S0 + 270u));
                c.A0 = c.S0;
                c.RA = 2147550072u; // 0x80010378
                Dispatcher.Call(c, m, 0x80011704u);
            }
            else
            {
                m.WriteU32(c.SP + 20u, c.RA);
                // +156 holds a pointer. The checks below test bit 0x200 of the word at pointer+140
                // and bit 0x100 of the word at pointer+144, and both words are read before either
                // test.
                c.V1 = m.ReadU32(c.S0 + 156u);
                c.V0 = m.ReadU32(c.V1 + 140u);
                c.V1 = m.ReadU32(c.V1 + 144u);
                c.V0 = c.V0 & 512u;
                if (c.V0 == 0u) // BEQ
                {
                    c.V0 = 1u;
                }
                else
                {
                    c.V0 = 1u;
                    // Sets +271. func_800100F4 clears it at the start of each pass; nothing in
                    // this method clears it.
                    m.WriteU8(c.S0 + 271u, (byte)(c.V0));
                }
                c.V0 = c.V1 & 256u;
                if (c.V0 == 0u) // BEQ
                {
                    c.V1 = 9u;
                }
                else
                {
                    c.V1 = 9u;
                    // Counts +270 from 0 to 8 and wraps: 8 becomes 9 and is reset to 0. The test
                    // is equality, so a value already above 9 keeps rising until the byte
                    // overflows from 255 to 0.
                    c.V0 = (uint)(m.ReadU8(c.S0 + 270u));
                    c.V0 = c.V0 + 1u;
                    m.WriteU8(c.S0 + 270u, (byte)(c.V0));
                    c.V0 = c.V0 & 0xffu;
                    if (c.V0 == c.V1)
                    {
                        c.V0 = 2148204544u;
                        m.WriteU8(c.S0 + 270u, (byte)(0u));
                    }
                }
                c.V0 = 2148204544u;
                // The halfword at 0x800A9520 picks the follow-up. Nonzero calls 0x80010608 with
                // the record; zero runs the same pair as the nonzero-flag branch.
                c.V0 = (uint)(m.ReadU16(c.V0 - 27360u));
                if (c.V0 != 0u) // BNE
                {
                    c.A0 = c.S0;
                    c.RA = 2147550044u; // 0x8001035C
                    Dispatcher.Call(c, m, 0x80010608u);
                }
                else
                {
                    c.A0 = c.S0;
                    c.RA = 2147550060u; // 0x8001036C
                    Dispatcher.Call(c, m, 0x80010298u);
                    c.A1 = (uint)(m.ReadU8(c.S0 + 270u));
                    c.A0 = c.S0;
                    c.RA = 2147550072u; // 0x80010378
                    Dispatcher.Call(c, m, 0x80011704u);
                }
            }
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        // func_80010314
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010314(CpuContext c, IMemory m)
        {
            // Entry at the bit 0x100 test of func_800102D8. It expects V1 = the word at
            // pointer+144, S0 = record and that method's 24-byte frame with S0 and RA saved, and
            // it skips the flag and bit 0x200 checks.
            c.V0 = c.V1 & 256u;
            if (c.V0 == 0u) // BEQ
            {
                c.V1 = 9u;
            }
            else
            {
                c.V1 = 9u;
                c.V0 = (uint)(m.ReadU8(c.S0 + 270u));
                c.V0 = c.V0 + 1u;
                m.WriteU8(c.S0 + 270u, (byte)(c.V0));
                c.V0 = c.V0 & 0xffu;
                if (c.V0 == c.V1)
                {
                    c.V0 = 2148204544u;
                    m.WriteU8(c.S0 + 270u, (byte)(0u));
                }
            }
            c.V0 = 2148204544u;
            c.V0 = (uint)(m.ReadU16(c.V0 - 27360u));
            if (c.V0 != 0u) // BNE
            {
                c.A0 = c.S0;
                c.RA = 2147550044u; // 0x8001035C
                Dispatcher.Call(c, m, 0x80010608u);
            }
            else
            {
                c.A0 = c.S0;
                c.RA = 2147550060u; // 0x8001036C
                Dispatcher.Call(c, m, 0x80010298u);
                c.A1 = (uint)(m.ReadU8(c.S0 + 270u));
                c.A0 = c.S0;
                c.RA = 2147550072u; // 0x80010378
                Dispatcher.Call(c, m, 0x80011704u);
            }
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        // func_80010340
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010340(CpuContext c, IMemory m)
        {
            // Entry at the halfword test of func_800102D8; it needs S0 and the saved frame but no
            // other registers.
            c.V0 = 2148204544u;
            c.V0 = (uint)(m.ReadU16(c.V0 - 27360u));
            if (c.V0 != 0u) // BNE
            {
                c.A0 = c.S0;
                c.RA = 2147550044u; // 0x8001035C
                Dispatcher.Call(c, m, 0x80010608u);
            }
            else
            {
                c.A0 = c.S0;
                c.RA = 2147550060u; // 0x8001036C
                Dispatcher.Call(c, m, 0x80010298u);
                c.A1 = (uint)(m.ReadU8(c.S0 + 270u));
                c.A0 = c.S0;
                c.RA = 2147550072u; // 0x80010378
                Dispatcher.Call(c, m, 0x80011704u);
            }
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        // func_80010344
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010344(CpuContext c, IMemory m)
        {
            // Like func_80010340 but without loading the base, so V0 must already be 0x800B0000 or
            // a different halfword is tested.
            c.V0 = (uint)(m.ReadU16(c.V0 - 27360u));
            if (c.V0 != 0u) // BNE
            {
                c.A0 = c.S0;
                c.RA = 2147550044u; // 0x8001035C
                Dispatcher.Call(c, m, 0x80010608u);
            }
            else
            {
                c.A0 = c.S0;
                c.RA = 2147550060u; // 0x8001036C
                Dispatcher.Call(c, m, 0x80010298u);
                c.A1 = (uint)(m.ReadU8(c.S0 + 270u));
                c.A0 = c.S0;
                c.RA = 2147550072u; // 0x80010378
                Dispatcher.Call(c, m, 0x80011704u);
            }
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        // func_80010364
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010364(CpuContext c, IMemory m)
        {
            // Runs only the func_80010298 and 0x80011704 pair, then pops the frame of
            // func_800102D8.
            c.A0 = c.S0;
            c.RA = 2147550060u; // 0x8001036C
            Dispatcher.Call(c, m, 0x80010298u);
            c.A1 = (uint)(m.ReadU8(c.S0 + 270u));
            c.A0 = c.S0;
            c.RA = 2147550072u; // 0x80010378
            Dispatcher.Call(c, m, 0x80011704u);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        // func_80010378
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010378(CpuContext c, IMemory m)
        {
            // Holds only the 24-byte epilogue of func_800102D8, restoring RA from +20 and S0 from
            // +16.
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        // func_80010388
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010388(CpuContext c, IMemory m)
        {
            // Works like func_80010298 calling func_80010088, except that A1 comes straight from
            // this method's caller instead of the halfword table; A2 and A3 are zero.
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A2 = 0u;
            m.WriteU32(c.SP + 20u, c.RA);
            c.A3 = c.A2;
            c.RA = 2147550116u; // 0x800103A4
            Dispatcher.Call(c, m, 0x80010088u);
            c.A1 = (uint)(m.ReadU8(c.S0 + 270u));
            c.A0 = c.S0;
            c.RA = 2147550128u; // 0x800103B0
            // 0x800103C0 then receives the record and its +270 byte, in the place that 0x80011704
            // holds in the func_800102D8 paths.
            Dispatcher.Call(c, m, 0x800103c0u);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
    }
}
