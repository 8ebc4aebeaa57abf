/*
 * Runs per-frame passes over an array of car records laid out 2880 bytes apart, plus three small
 * helper routines. Per-car routines almost always receive the record address plus 44 and keep
 * their state in fixed offsets of it. The first two methods take or look up a car base and count,
 * then call many dispatched routines in a fixed order. Results are mixed in fixed point with 12
 * fractional bits: products are summed and divided by 4096, rounding toward zero. The helpers are
 * a 216-byte sum, a routine that validates a block with that sum before acting on it, and a
 * weighted blend of two values that wrap every 4096.
 */
namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Takes the car array base in A0 and the car count in A1, and keeps them in FP and S7
        /// across every call. It runs five per-car passes in turn, then makes one call with the
        /// base and count. Every loop test is a signed compare against the count, so a count of
        /// zero or less skips every pass and goes straight to the final call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_ovr1_race_step_every_car_then_rebuild_its_rotation(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // A halfword at a fixed global address decides whether a one-off call runs before the
            // passes; it runs only when that halfword is zero.
            c.V0 = 2148204544u;
            c.V0 = (uint)m.ReadU16(c.V0 - 27360u);
            // Sets up a 64-byte frame holding RA, FP and S0 to S7. They are reloaded at the end,
            // so callers get their saved registers back unchanged.
            c.SP = c.SP - 64u;
            m.WriteU32(c.SP + 56u, c.FP);
            c.FP = c.A0;
            m.WriteU32(c.SP + 52u, c.S7);
            c.S7 = c.A1;
            m.WriteU32(c.SP + 60u, c.RA);
            m.WriteU32(c.SP + 48u, c.S6);
            m.WriteU32(c.SP + 44u, c.S5);
            m.WriteU32(c.SP + 40u, c.S4);
            m.WriteU32(c.SP + 36u, c.S3);
            m.WriteU32(c.SP + 32u, c.S2);
            m.WriteU32(c.SP + 28u, c.S1);
            // Both branches store S0. Only the zero case goes on to make the extra call.
            if (c.V0 != 0u) {
                m.WriteU32(c.SP + 24u, c.S0);
            }
            else {
                m.WriteU32(c.SP + 24u, c.S0);
                c.RA = 2147739948u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147760864u);
            }
            c.S2 = 0u;
            c.S0 = c.FP;
            c.V0 = (uint)(((int)c.S2 < (int)c.S7) ? 1 : 0);
            while (true) {
                if (c.V0 == 0u) {
                    c.A0 = c.S0 + 44u;
                    break;
                }
                // A0 already holds the car pointer, so S0 can move on by 2880 to the next record
                // before the call without changing what the call receives.
                c.A0 = c.S0 + 44u;
                c.S0 = c.S0 + 2880u;
                // Copies the signed halfword at record+1834 (44+1790) into the word at fixed
                // address 528482304 just before each car's call. That word is the shared slot the
                // second pass reads through S6.
                c.V0 = (uint)(short)m.ReadU16(c.A0 + 1790u);
                c.At = 528482304u;
                m.WriteU32(c.At, c.V0);
                c.S2 = c.S2 + 1u;
                c.RA = 2147739992u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147755760u);
                c.V0 = (uint)(((int)c.S2 < (int)c.S7) ? 1 : 0);
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.S2 = 0u;
            c.S6 = 528482304u;
            c.S5 = c.FP;
            while (true) {
                c.V0 = (uint)(((int)c.S2 < (int)c.S7) ? 1 : 0);
                if (c.V0 == 0u) {
                    c.S1 = c.S5 + 44u;
                    break;
                }
                c.S1 = c.S5 + 44u;
                // The byte at global+176 is an index. Multiplied by 4, it selects one word from
                // each of two tables 8 bytes apart. For index 1 the entries are read at base+27800
                // into S3 and base+27808 into S4. They act as the two multipliers below.
                c.T0 = 2149384192u;
                c.T0 = c.T0 - 26400u;
                c.A1 = (uint)m.ReadU8(c.T0 + 176u);
                c.T0 = 2147745792u;
                c.T0 = c.T0 + 27796u;
                c.A0 = 1u;
                c.S0 = (uint)(short)m.ReadU16(c.S1 + 1608u);
                c.V0 = c.A1 << 2;
                c.V1 = c.V0 + c.T0;
                c.T0 = 2147745792u;
                c.T0 = c.T0 + 27804u;
                c.V0 = c.V0 + c.T0;
                c.S3 = m.ReadU32(c.V1);
                c.S4 = m.ReadU32(c.V0);
                // Only when the index equals 1 is the value from record+1652 (44+1608) open to
                // replacement. A call on the words at +1620 and +1624 returns a result. If that
                // result is 2276 or more, S0 becomes the result of a second call on the negated
                // first word and the second word.
                if (c.A1 == c.A0) {
                    c.A0 = m.ReadU32(c.S1 + 1576u);
                    c.A1 = m.ReadU32(c.S1 + 1580u);
                    c.RA = 2147740104u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147730272u);
                    c.V0 = (uint)(((int)c.V0 < 2276) ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.A0 = m.ReadU32(c.S1 + 1576u);
                        c.A1 = m.ReadU32(c.S1 + 1580u);
                        c.A0 = 0u - c.A0;
                        c.RA = 2147740132u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148014832u);
                        c.S0 = c.V0;
                    }
                }
                c.A1 = (uint)(short)m.ReadU16(c.S1 + 1864u);
                c.A0 = c.S0;
                c.RA = 2147740148u;
                // S0 and the halfword at +1908 (44+1864) go through a call. Its result times S3,
                // plus the halfword at +1910 times -S4, forms the sum. Only the low 32 bits of
                // each 64-bit product (LO) are used.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147766496u);
                long a = (long)(int)c.V0 * (long)(int)c.S3;
                c.LO = (uint)a;
                c.HI = (uint)(a >> 32);
                c.A0 = c.LO;
                c.V1 = (uint)(short)m.ReadU16(c.S1 + 1866u);
                c.V0 = 0u - c.S4;
                long b = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)b;
                c.HI = (uint)(b >> 32);
                c.V1 = c.LO;
                c.V0 = c.A0 + c.V1;
                // Divides by 4096, rounding toward zero. Negative sums get 4095 added first. For
                // example, -5000 becomes -905, which shifts to -1; without the bias -5000 would
                // shift to -2.
                if ((int)c.V0 >= 0) {
                    c.S0 = (uint)((int)c.V0 >> 12);
                }
                else {
                    c.S0 = (uint)((int)c.V0 >> 12);
                    c.V0 = c.V0 + 4095u;
                    c.S0 = (uint)((int)c.V0 >> 12);
                }
                // Averages the previous value stored at +1918 (44+1874) with the new S0. Adding
                // the sign bit before the shift makes the halving round toward zero, so -3 gives
                // (-3+1)>>1 = -1.
                c.A1 = (uint)(short)m.ReadU16(c.S1 + 1874u);
                c.A0 = m.ReadU32(c.S6);
                c.A1 = c.A1 + c.S0;
                c.V0 = c.A1 >> 31;
                c.A1 = c.A1 + c.V0;
                c.A1 = (uint)((int)c.A1 >> 1);
                c.RA = 2147740220u;
                // This call takes the shared-slot word first and the average second. Its result is
                // added to +1910, and S0 is saved at +1918, so the next frame averages against it.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965324u);
                c.V1 = (uint)m.ReadU16(c.S1 + 1866u);
                m.WriteU16(c.S1 + 1874u, (ushort)c.S0);
                c.V1 = c.V1 + c.V0;
                m.WriteU16(c.S1 + 1866u, (ushort)c.V1);
                // The updated +1910 and the shared word go through the same routine, now in the
                // opposite argument order. The result is added to +1908, passed through
                // 2147766432, and stored back. It is then combined with +1652 into +1894.
                c.A0 = (uint)(short)m.ReadU16(c.S1 + 1866u);
                c.A1 = m.ReadU32(c.S6);
                c.S5 = c.S5 + 2880u;
                c.RA = 2147740252u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965324u);
                c.V1 = (uint)m.ReadU16(c.S1 + 1864u);
                c.V1 = c.V1 + c.V0;
                // Shifting left then right by 16 sign-extends the low halfword, so the call sees
                // the same signed value that is stored at +1908.
                c.A0 = c.V1 << 16;
                c.A0 = (uint)((int)c.A0 >> 16);
                m.WriteU16(c.S1 + 1864u, (ushort)c.V1);
                c.RA = 2147740280u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147766432u);
                c.A1 = c.V0 << 16;
                c.A0 = (uint)(short)m.ReadU16(c.S1 + 1608u);
                c.A1 = (uint)((int)c.A1 >> 16);
                m.WriteU16(c.S1 + 1864u, (ushort)c.V0);
                c.RA = 2147740300u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147766496u);
                // A second chain mirrors the first using +1648 and +1912. Their combination is
                // scaled by 2147965292 with 81920 (65536|16384). The halfword at +1914 is scaled
                // with 40960 and subtracted. The difference runs through 2147965324 with the
                // shared word and is added to +1914.
                c.A0 = (uint)(short)m.ReadU16(c.S1 + 1604u);
                c.A1 = (uint)(short)m.ReadU16(c.S1 + 1868u);
                m.WriteU16(c.S1 + 1850u, (ushort)c.V0);
                c.RA = 2147740316u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147766496u);
                c.A0 = c.V0;
                c.A1 = 65536u;
                c.A1 = c.A1 | 16384u;
                c.RA = 2147740332u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965292u);
                c.A1 = 40960u;
                c.A0 = (uint)(short)m.ReadU16(c.S1 + 1870u);
                c.S0 = c.V0;
                c.RA = 2147740348u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965292u);
                c.A1 = m.ReadU32(c.S6);
                c.A0 = c.S0 - c.V0;
                c.RA = 2147740360u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965324u);
                c.A0 = (uint)m.ReadU16(c.S1 + 1870u);
                c.A0 = c.A0 + c.V0;
                m.WriteU16(c.S1 + 1870u, (ushort)c.A0);
                c.A0 = c.A0 << 16;
                // The updated +1914 goes through 2147965324 and is added to +1912. It is rewrapped
                // through 2147766432, stored, and combined with +1648 into +1896. In this way
                // +1894 and +1896 are rebuilt from the two parallel chains.
                c.A1 = m.ReadU32(c.S6);
                c.A0 = (uint)((int)c.A0 >> 16);
                c.RA = 2147740392u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965324u);
                c.V1 = (uint)m.ReadU16(c.S1 + 1868u);
                c.S2 = c.S2 + 1u;
                c.V1 = c.V1 + c.V0;
                c.A0 = c.V1 << 16;
                c.A0 = (uint)((int)c.A0 >> 16);
                m.WriteU16(c.S1 + 1868u, (ushort)c.V1);
                c.RA = 2147740420u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147766432u);
                c.A1 = c.V0 << 16;
                c.A0 = (uint)(short)m.ReadU16(c.S1 + 1604u);
                c.A1 = (uint)((int)c.A1 >> 16);
                m.WriteU16(c.S1 + 1868u, (ushort)c.V0);
                c.RA = 2147740440u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147766496u);
                m.WriteU16(c.S1 + 1852u, (ushort)c.V0);
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            // Third pass: one call per car, each on record+44.
            c.S2 = 0u;
            c.S0 = c.FP;
            while (true) {
                c.V0 = (uint)(((int)c.S2 < (int)c.S7) ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.A0 = c.S0 + 44u;
                c.RA = 2147740476u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147758940u);
                c.S0 = c.S0 + 2880u;
                c.S2 = c.S2 + 1u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            // Fourth pass: the call takes six arguments. A0 to A2 are record+1684, +1692 and
            // +1700. A3 is the signed halfword at +1648. The fifth and sixth arguments, from +1650
            // and +1652, go in the stack slots at SP+16 and SP+20, as the MIPS o32 convention
            // requires.
            c.S2 = 0u;
            c.S0 = c.FP;
            c.V0 = (uint)(((int)c.S2 < (int)c.S7) ? 1 : 0);
            while (true) {
                if (c.V0 == 0u) {
                    c.A0 = c.S0 + 1684u;
                    break;
                }
                c.A0 = c.S0 + 1684u;
                c.A1 = c.S0 + 1692u;
                c.V0 = c.S0 + 44u;
                c.A2 = c.S0 + 1700u;
                c.A3 = (uint)(short)m.ReadU16(c.V0 + 1604u);
                c.V1 = (uint)(short)m.ReadU16(c.V0 + 1606u);
                c.S0 = c.S0 + 2880u;
                m.WriteU32(c.SP + 16u, c.V1);
                c.V0 = (uint)(short)m.ReadU16(c.V0 + 1608u);
                c.S2 = c.S2 + 1u;
                m.WriteU32(c.SP + 20u, c.V0);
                c.RA = 2147740552u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147765924u);
                c.V0 = (uint)(((int)c.S2 < (int)c.S7) ? 1 : 0);
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            // Fifth pass: one call per car on record+44. On exit A0 is reset to the array base for
            // the closing call.
            c.S1 = 0u;
            c.S0 = c.FP;
            while (true) {
                c.V0 = (uint)(((int)c.S1 < (int)c.S7) ? 1 : 0);
                if (c.V0 == 0u) {
                    c.A0 = c.FP;
                    break;
                }
                c.A0 = c.FP;
                c.A0 = c.S0 + 44u;
                c.RA = 2147740588u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147739628u);
                c.S0 = c.S0 + 2880u;
                c.S1 = c.S1 + 1u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            // The closing call receives the array base in A0 and the count in A1.
            c.A1 = c.S7;
            c.RA = 2147740608u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147681984u);
            // Reloads the saved registers from the frame and releases its 64 bytes.
            c.RA = m.ReadU32(c.SP + 60u);
            c.FP = m.ReadU32(c.SP + 56u);
            c.S7 = m.ReadU32(c.SP + 52u);
            c.S6 = m.ReadU32(c.SP + 48u);
            c.S5 = m.ReadU32(c.SP + 44u);
            c.S4 = m.ReadU32(c.SP + 40u);
            c.S3 = m.ReadU32(c.SP + 36u);
            c.S2 = m.ReadU32(c.SP + 32u);
            c.S1 = m.ReadU32(c.SP + 28u);
            c.S0 = m.ReadU32(c.SP + 24u);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Finds the car array at a fixed global base+392 and the car count in a global byte. It
        /// runs a fixed sequence of whole-array calls, with some per-car work switched by two
        /// globals and by whether there are exactly two cars. A mode byte then chooses how cars are
        /// paired for the last routine: none, car 0 with car 1, car 0 with every other car, or
        /// neighbours in an order list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_ovr1_race_run_every_car_physics_pass(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            c.SP = c.SP - 40u;
            // S3 ends up as the car array base (global+392). S2 is the count byte at
            // global+4+23853 and is used as the loop limit everywhere.
            c.V0 = 2148204544u;
            c.V0 = c.V0 - 27392u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.V0 + 4u;
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.V0 + 392u;
            m.WriteU32(c.SP + 36u, c.RA);
            m.WriteU32(c.SP + 32u, c.S4);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 20u, c.S1);
            c.S2 = (uint)m.ReadU8(c.S0 + 23853u);
            c.A0 = c.S3;
            c.A1 = c.S2;
            c.RA = 2147740716u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147737796u);
            // The halfword at global+4+28 must be zero for the extra call 2147697792 to run.
            c.V0 = (uint)m.ReadU16(c.S0 + 28u);
            if (c.V0 != 0u) {
                c.A0 = c.S3;
            }
            else {
                c.A0 = c.S3;
                c.A1 = c.S2;
                c.RA = 2147740740u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147697792u);
                c.A0 = c.S3;
            }
            // Each of these calls gets the same (cars, count) pair. A0 and A1 are reloaded before
            // every call, because under the MIPS convention a callee may overwrite its argument
            // registers.
            c.A1 = c.S2;
            c.RA = 2147740752u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147758984u);
            c.A0 = c.S3;
            c.A1 = c.S2;
            c.RA = 2147740764u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147759324u);
            c.A0 = c.S3;
            c.A1 = c.S2;
            c.RA = 2147740776u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147759480u);
            c.A0 = c.S3;
            c.A1 = c.S2;
            c.RA = 2147740788u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147739876u);
            c.A0 = c.S3;
            c.A1 = c.S2;
            c.RA = 2147740800u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147733396u);
            // This call is made with no argument setup, so it gets whatever A0 to A3 the previous
            // call left.
            c.RA = 2147740808u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147733864u);
            // Reads the mode byte at global-26400+49020+10. Only when it equals 3 does a per-car
            // call run on record+44 here.
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 26400u;
            c.V1 = 49020u;
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)m.ReadU8(c.V0 + 10u);
            c.V0 = 3u;
            if (c.V1 != c.V0) {
                c.S1 = 0u;
            }
            else {
                c.S1 = 0u;
                c.S0 = c.S3;
                while (true) {
                    c.V0 = (uint)(((int)c.S1 < (int)c.S2) ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A0 = c.S0 + 44u;
                    c.RA = 2147740864u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147735032u);
                    c.S0 = c.S0 + 2880u;
                    c.S1 = c.S1 + 1u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
            }
            c.RA = 2147740884u;
            // The result of 2147558264 chooses the path. Zero calls 2147562480 on every record
            // base, without the +44. Non-zero calls it on car 0 only; with exactly two cars it
            // then calls 2147742448 with 1 and also handles car 1 at base+2880.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147558264u);
            if (c.V0 == 0u) {
                // With no cars the per-car loop is skipped, but the whole-array call at L1 still
                // runs.
                if (c.S2 == 0u) {
                    c.S1 = 0u;
                    goto L0;
                }
                c.S1 = 0u;
                c.S0 = c.S3;
                while (true) {
                    c.A0 = c.S0;
                    c.RA = 2147740912u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147562480u);
                    c.S1 = c.S1 + 1u;
                    c.V0 = (uint)(((int)c.S1 < (int)c.S2) ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S0 = c.S0 + 2880u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                c.S0 = c.S0 + 2880u;
                c.A0 = c.S3;
                goto L1;
            }
            c.A0 = c.S3;
            c.RA = 2147740944u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147562480u);
            c.V0 = 2u;
            if (c.S2 != c.V0) {
                c.A0 = c.S3;
                goto L1;
            }
            c.A0 = c.S3;
            c.A0 = 1u;
            c.RA = 2147740964u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147742448u);
            c.A0 = c.S3 + 2880u;
            c.RA = 2147740972u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147562480u);
L0:
            c.A0 = c.S3;
L1:
            c.A1 = c.S2;
            c.RA = 2147740984u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147755368u);
            c.RA = 2147740992u;
            // 2147558264 is queried again. When it is non-zero and there are exactly two cars,
            // 2147743048 is called with 1.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147558264u);
            if (c.V0 == 0u) {
                c.V0 = 2u;
            }
            else {
                c.V0 = 2u;
                if (c.S2 != c.V0) {
                    c.V0 = 2149384192u;
                    goto L2;
                }
                c.V0 = 2149384192u;
                c.A0 = 1u;
                c.RA = 2147741016u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147743048u);
            }
            c.V0 = 2149384192u;
L2:
            c.V0 = c.V0 - 26400u;
            c.V1 = 49020u;
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)m.ReadU8(c.V0 + 10u);
            c.V0 = 2u;
            if (c.V1 == c.V0) {
                c.A0 = c.V1;
            }
            else {
                c.A0 = c.V1;
                c.V0 = (uint)(((int)c.V1 < 3) ? 1 : 0);
                if (c.V0 != 0u) {
                    if (c.V1 == 0u) {
                        c.A0 = c.S3 + 44u;
                        goto L3;
                    }
                    c.A0 = c.S3 + 44u;
                    goto L4;
                }
                c.V0 = 4u;
                if (c.A0 == c.V0) {
                    c.V0 = 12u;
                }
                else {
                    c.V0 = 12u;
                    if (c.A0 != c.V0) {
                        goto L4;
                    }
                }
            }
            // The byte at global-26442 decides between pairing neighbours in an order list and
            // pairing car 0 with every other car.
            c.V0 = 2149384192u;
            c.V0 = (uint)m.ReadU8(c.V0 - 26442u);
            if (c.V0 != 0u) {
                c.S1 = 1u;
            }
            else {
                c.S1 = 1u;
                c.V0 = (uint)(((int)c.S1 < (int)c.S2) ? 1 : 0);
                if (c.V0 == 0u) {
                    c.S0 = c.S3 + 2880u;
                    goto L4;
                }
                c.S0 = c.S3 + 2880u;
                while (true) {
                    c.A0 = c.S3 + 44u;
                    c.A1 = c.S0 + 44u;
                    c.RA = 2147741140u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147754544u);
                    c.S1 = c.S1 + 1u;
                    c.V0 = (uint)(((int)c.S1 < (int)c.S2) ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S0 = c.S0 + 2880u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                c.S0 = c.S0 + 2880u;
                goto L4;
            }
            // The order list is made of signed byte car indexes at global-31368. Its length n is
            // the signed byte at car 0's +1916.
            c.V0 = (uint)(sbyte)m.ReadU8(c.S3 + 1916u);
            c.V0 = c.V0 - 1u;
            if ((int)c.V0 <= 0) {
                c.S1 = 0u;
            }
            else {
                c.S1 = 0u;
                c.V0 = 2149384192u;
                c.S4 = c.V0 - 31368u;
                c.S0 = c.S1 + 1u;
                // The first loop pairs neighbours as (list[j+1], list[j]) for j from 0 to n-2.
                // When n is 1 or less it is skipped.
                while (true) {
                    // Turns a list entry into a record offset: v*3, then times 16 minus v*3 gives
                    // v*45, and shifting by 6 gives v*2880. Index 2 therefore gives 5760, the
                    // third record, and 44 is added for the per-car pointer.
                    c.V0 = c.S0 + c.S4;
                    c.V1 = (uint)(sbyte)m.ReadU8(c.V0);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.A0 = c.V0 << 4;
                    c.A0 = c.A0 - c.V0;
                    c.A0 = c.A0 << 6;
                    c.A0 = c.S3 + c.A0;
                    c.V0 = c.S1 + c.S4;
                    c.V1 = (uint)(sbyte)m.ReadU8(c.V0);
                    c.A0 = c.A0 + 44u;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.A1 = c.V0 << 4;
                    c.A1 = c.A1 - c.V0;
                    c.A1 = c.A1 << 6;
                    c.A1 = c.S3 + c.A1;
                    c.A1 = c.A1 + 44u;
                    c.RA = 2147741276u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147754544u);
                    c.V0 = (uint)(sbyte)m.ReadU8(c.S3 + 1916u);
                    c.S1 = c.S0;
                    c.V0 = c.V0 - 1u;
                    c.V0 = (uint)(((int)c.S1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S0 = c.S1 + 1u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                c.S0 = c.S1 + 1u;
            }
            // The second loop continues from k = n to count-1 with (list[k-1], list[k]), the
            // opposite argument order. For n=3 and count=5 the pairs are (l1,l0) and (l2,l1), then
            // (l2,l3) and (l3,l4). When n is count or more it is skipped.
            c.S1 = (uint)(sbyte)m.ReadU8(c.S3 + 1916u);
            c.V0 = (uint)(((int)c.S1 < (int)c.S2) ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 2149384192u;
                goto L4;
            }
            c.V0 = 2149384192u;
            c.S0 = c.V0 - 31368u;
            c.V0 = c.S1 + c.S0;
            while (true) {
                c.A1 = c.V0;
                c.V1 = (uint)(sbyte)m.ReadU8(c.V0 - 1u);
                c.S1 = c.S1 + 1u;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.A0 = c.V0 << 4;
                c.A0 = c.A0 - c.V0;
                c.A0 = c.A0 << 6;
                c.A0 = c.S3 + c.A0;
                c.V1 = (uint)(sbyte)m.ReadU8(c.A1);
                c.A0 = c.A0 + 44u;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.A1 = c.V0 << 4;
                c.A1 = c.A1 - c.V0;
                c.A1 = c.A1 << 6;
                c.A1 = c.S3 + c.A1;
                c.A1 = c.A1 + 44u;
                c.RA = 2147741404u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147754544u);
                c.V0 = (uint)(((int)c.S1 < (int)c.S2) ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.V0 = c.S1 + c.S0;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.V0 = c.S1 + c.S0;
            goto L4;
L3:
            c.A1 = c.S3 + 2924u;
            c.RA = 2147741432u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147754040u);
L4:
            c.RA = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Adds the 216 bytes starting at A0 as unsigned values and returns the total in V0, also
        /// leaving it in A1. A0 ends at start+216. The largest possible total is 216*255 = 55080,
        /// so the sum cannot overflow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8003EF18(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            c.A1 = 0u;
            c.V1 = c.A1;
            while (true) {
                c.V0 = (uint)m.ReadU8(c.A0);
                c.V1 = c.V1 + 1u;
                c.A1 = c.A1 + c.V0;
                // Unsigned count test: the loop exits right after the 216th byte. The increment
                // after the loop keeps A0 consistent with the per-iteration step.
                c.V0 = (uint)((c.V1 < 216u) ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.A0 = c.A0 + 1u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 1u;
            c.V0 = c.A1;
        }

        /// <summary>
        /// Gets two pointers from calls: S1 names a small status area and S0 a block. It marks byte
        /// S1+0 with 3 and sums the 216 bytes at S0+8. It returns 1 in V0 if the status byte at
        /// S1+1 is non-zero, after clearing an area and handing the block to a routine for the
        /// record passed in A0. Otherwise it returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8003EF40(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 28u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            c.RA = 2147741532u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147558240u);
            c.S1 = c.V0;
            c.RA = 2147741540u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147558148u);
            c.V1 = 3u;
            c.S0 = c.V0;
            // The 3 is written to S1+0 between the second and third calls.
            m.WriteU8(c.S1, (byte)c.V1);
            c.RA = 2147741556u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147558576u);
            // S0+8 goes to 2147741464, whose hex form 0x8003EF18 matches the summing routine
            // above. A zero total clears the flag at S1+1; a non-zero total leaves the flag as it
            // was.
            c.S0 = c.S0 + 8u;
            c.A0 = c.S0;
            c.RA = 2147741568u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147741464u);
            if (c.V0 == 0u) {
                m.WriteU8(c.S1 + 1u, (byte)0);
            }
            c.V0 = (uint)m.ReadU8(c.S1 + 1u);
            if (c.V0 == 0u) {
                // Calls 2147558240 with the arguments (S1+6, 0, 828), then sets the flag at S1+1
                // to 1.
                c.A0 = c.S1 + 6u;
            }
            else {
                c.A0 = c.S1 + 6u;
                c.A1 = 0u;
                c.A2 = 828u;
                c.RA = 2147741608u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060720u);
                c.A1 = c.S0;
                c.V0 = 1u;
                m.WriteU8(c.S1 + 1u, (byte)c.V0);
                // The bytes at +1118 and +1116 of the A0 record are saved before 2147701148 runs
                // on that record with the block at S0+8, and written back afterwards. Whatever
                // that call does to those two bytes is undone.
                c.S0 = (uint)m.ReadU8(c.S2 + 1118u);
                c.S1 = (uint)m.ReadU8(c.S2 + 1116u);
                c.A0 = c.S2;
                c.RA = 2147741636u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147701148u);
                c.V0 = 1u;
                m.WriteU8(c.S2 + 1118u, (byte)c.S0);
                m.WriteU8(c.S2 + 1116u, (byte)c.S1);
                goto L0;
            }
            c.V0 = 0u;
L0:
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Blends two values that wrap every 4096. A0 weights the value from A1, and A2 weights the
        /// value from A3. Both values are first passed through 2147766432. The weighted sum is
        /// divided by 4096, rounded toward zero, and passed through 2147766432 again, whose V0 is
        /// the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8003EFF0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            c.SP = c.SP - 40u;
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A0;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A3;
            c.A0 = c.A1;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A2;
            m.WriteU32(c.SP + 32u, c.RA);
            m.WriteU32(c.SP + 16u, c.S0);
            c.RA = 2147741724u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147766432u);
            c.S0 = c.V0;
            c.A0 = c.S1;
            c.RA = 2147741736u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147766432u);
            c.S1 = c.V0;
            // Keeps the two values within 2048 of each other before blending. If the difference
            // S0-S1 is 2048 or more, S1 gains 4096. If it is below -2048, S0 gains 4096. A
            // difference of exactly -2048 is left unchanged.
            c.V1 = c.S0 - c.S1;
            c.V0 = (uint)(((int)c.V1 < 2048) ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = (uint)(((int)c.V1 < -2048) ? 1 : 0);
            }
            else {
                c.V0 = (uint)(((int)c.V1 < -2048) ? 1 : 0);
                c.S1 = c.S1 + 4096u;
                goto L0;
            }
            long a;
            if (c.V0 == 0u) {
                a = (long)(int)c.S3 * (long)(int)c.S0;
                c.LO = (uint)a;
                c.HI = (uint)(a >> 32);
                goto L1;
            }
            long b = (long)(int)c.S3 * (long)(int)c.S0;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.S0 = c.S0 + 4096u;
L0:
            long e = (long)(int)c.S3 * (long)(int)c.S0;
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
L1:
            c.V0 = c.LO;
            long f = (long)(int)c.S2 * (long)(int)c.S1;
            c.LO = (uint)f;
            c.HI = (uint)(f >> 32);
            c.V1 = c.LO;
            c.V0 = c.V0 + c.V1;
            // For negative sums, adding 4095 before the arithmetic shift makes the division by
            // 4096 round toward zero rather than down.
            if ((int)c.V0 < 0) {
                c.V0 = c.V0 + 4095u;
            }
            c.A0 = (uint)((int)c.V0 >> 12);
            c.RA = 2147741824u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147766432u);
            c.RA = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }
    }
}
