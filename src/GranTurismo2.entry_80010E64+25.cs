/*
 * Runs fixed chains of guest calls on a shared CpuContext and IMemory. Registers are fields of c,
 * and 32-bit words are read and written through m. Dispatcher.Call jumps to a guest address after
 * RA has been set to the address where control should come back; arguments go in A0–A2 and results
 * come back in V0. Three routines do the work: a start-up chain of ten calls, a routine that runs
 * a two-call set-up only while the word at 0x801697D0 is zero, and a helper that refreshes a block
 * at offset 364 of a record only when the key at offset 360 changes. Most of the other entry_
 * methods resume one of these routines partway through, so they need the registers and stack frame
 * that the skipped steps would have left.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Runs ten guest calls in a fixed order and then pops a 24-byte stack frame. Before each
        /// call, RA is set to the address just past that call site, so a guest routine that returns
        /// through RA resumes at the right step of the chain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010E64(CpuContext c, IMemory m) {
            c.RA = 2147552876;// 0x80010E6C;
            Dispatcher.Call(c, m, 2148006180);
            c.RA = 2147552884;// 0x80010E74;
            Dispatcher.Call(c, m, 2148001952);
            c.RA = 2147552892;// 0x80010E7C;
            Dispatcher.Call(c, m, 2148009208);
            c.RA = 2147552900;// 0x80010E84;
            Dispatcher.Call(c, m, 2147552492);
            // A0 is built in two steps, upper half then low offset: 0x80010000 + 7480 (0x1D38)
            // gives 0x80011D38, the only argument loaded for the next call.
            c.A0 = 2147549184;// 0x80010000;
            c.A0 = c.A0 + 7480;
            c.RA = 2147552912;// 0x80010E90;
            Dispatcher.Call(c, m, 2147554452);
            c.RA = 2147552920;// 0x80010E98;
            Dispatcher.Call(c, m, 2147549916);
            c.RA = 2147552928;// 0x80010EA0;
            Dispatcher.Call(c, m, 2147549376);
            c.RA = 2147552936;// 0x80010EA8;
            Dispatcher.Call(c, m, 2147551336);
            // A0 and A1 both receive 4095 (0xFFF). A1 is copied from A0, so changing the constant
            // on this line changes both arguments.
            c.A0 = 4095;
            c.A1 = c.A0;
            c.RA = 2147552948;// 0x80010EB4;
            Dispatcher.Call(c, m, 2147983620);
            // The final call gets A0 = 1, and nothing here reloads A1 after the preceding call.
            c.A0 = 1;
            c.RA = 2147552956;// 0x80010EBC;
            Dispatcher.Call(c, m, 2148005936);
            // RA is reloaded from offset 16 of the current frame and SP rises by 24. This method
            // pushes no frame itself, so a 24-byte frame with the return address at SP+16 must
            // already be on the stack when it starts.
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Same chain as entry_80010E64 without its first call, so it starts from the second call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010E68(CpuContext c, IMemory m) {
            c.RA = 2147552884;// 0x80010E74;
            Dispatcher.Call(c, m, 2148001952);
            c.RA = 2147552892;// 0x80010E7C;
            Dispatcher.Call(c, m, 2148009208);
            c.RA = 2147552900;// 0x80010E84;
            Dispatcher.Call(c, m, 2147552492);
            c.A0 = 2147549184;// 0x80010000;
            c.A0 = c.A0 + 7480;
            c.RA = 2147552912;// 0x80010E90;
            Dispatcher.Call(c, m, 2147554452);
            c.RA = 2147552920;// 0x80010E98;
            Dispatcher.Call(c, m, 2147549916);
            c.RA = 2147552928;// 0x80010EA0;
            Dispatcher.Call(c, m, 2147549376);
            c.RA = 2147552936;// 0x80010EA8;
            Dispatcher.Call(c, m, 2147551336);
            c.A0 = 4095;
            c.A1 = c.A0;
            c.RA = 2147552948;// 0x80010EB4;
            Dispatcher.Call(c, m, 2147983620);
            c.A0 = 1;
            c.RA = 2147552956;// 0x80010EBC;
            Dispatcher.Call(c, m, 2148005936);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Body is identical to entry_80010E68: the second call onward, then the frame pop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010E6C(CpuContext c, IMemory m) {
            c.RA = 2147552884;// 0x80010E74;
            Dispatcher.Call(c, m, 2148001952);
            c.RA = 2147552892;// 0x80010E7C;
            Dispatcher.Call(c, m, 2148009208);
            c.RA = 2147552900;// 0x80010E84;
            Dispatcher.Call(c, m, 2147552492);
            c.A0 = 2147549184;// 0x80010000;
            c.A0 = c.A0 + 7480;
            c.RA = 2147552912;// 0x80010E90;
            Dispatcher.Call(c, m, 2147554452);
            c.RA = 2147552920;// 0x80010E98;
            Dispatcher.Call(c, m, 2147549916);
            c.RA = 2147552928;// 0x80010EA0;
            Dispatcher.Call(c, m, 2147549376);
            c.RA = 2147552936;// 0x80010EA8;
            Dispatcher.Call(c, m, 2147551336);
            c.A0 = 4095;
            c.A1 = c.A0;
            c.RA = 2147552948;// 0x80010EB4;
            Dispatcher.Call(c, m, 2147983620);
            c.A0 = 1;
            c.RA = 2147552956;// 0x80010EBC;
            Dispatcher.Call(c, m, 2148005936);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Starts at the third call of the chain, skipping the first two.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010E70(CpuContext c, IMemory m) {
            c.RA = 2147552892;// 0x80010E7C;
            Dispatcher.Call(c, m, 2148009208);
            c.RA = 2147552900;// 0x80010E84;
            Dispatcher.Call(c, m, 2147552492);
            c.A0 = 2147549184;// 0x80010000;
            c.A0 = c.A0 + 7480;
            c.RA = 2147552912;// 0x80010E90;
            Dispatcher.Call(c, m, 2147554452);
            c.RA = 2147552920;// 0x80010E98;
            Dispatcher.Call(c, m, 2147549916);
            c.RA = 2147552928;// 0x80010EA0;
            Dispatcher.Call(c, m, 2147549376);
            c.RA = 2147552936;// 0x80010EA8;
            Dispatcher.Call(c, m, 2147551336);
            c.A0 = 4095;
            c.A1 = c.A0;
            c.RA = 2147552948;// 0x80010EB4;
            Dispatcher.Call(c, m, 2147983620);
            c.A0 = 1;
            c.RA = 2147552956;// 0x80010EBC;
            Dispatcher.Call(c, m, 2148005936);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Identical to entry_80010E70, resuming at the third call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010E74(CpuContext c, IMemory m) {
            c.RA = 2147552892;// 0x80010E7C;
            Dispatcher.Call(c, m, 2148009208);
            c.RA = 2147552900;// 0x80010E84;
            Dispatcher.Call(c, m, 2147552492);
            c.A0 = 2147549184;// 0x80010000;
            c.A0 = c.A0 + 7480;
            c.RA = 2147552912;// 0x80010E90;
            Dispatcher.Call(c, m, 2147554452);
            c.RA = 2147552920;// 0x80010E98;
            Dispatcher.Call(c, m, 2147549916);
            c.RA = 2147552928;// 0x80010EA0;
            Dispatcher.Call(c, m, 2147549376);
            c.RA = 2147552936;// 0x80010EA8;
            Dispatcher.Call(c, m, 2147551336);
            c.A0 = 4095;
            c.A1 = c.A0;
            c.RA = 2147552948;// 0x80010EB4;
            Dispatcher.Call(c, m, 2147983620);
            c.A0 = 1;
            c.RA = 2147552956;// 0x80010EBC;
            Dispatcher.Call(c, m, 2148005936);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Starts at the fourth call, then runs the rest of the chain and the frame pop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010E7C(CpuContext c, IMemory m) {
            c.RA = 2147552900;// 0x80010E84;
            Dispatcher.Call(c, m, 2147552492);
            c.A0 = 2147549184;// 0x80010000;
            c.A0 = c.A0 + 7480;
            c.RA = 2147552912;// 0x80010E90;
            Dispatcher.Call(c, m, 2147554452);
            c.RA = 2147552920;// 0x80010E98;
            Dispatcher.Call(c, m, 2147549916);
            c.RA = 2147552928;// 0x80010EA0;
            Dispatcher.Call(c, m, 2147549376);
            c.RA = 2147552936;// 0x80010EA8;
            Dispatcher.Call(c, m, 2147551336);
            c.A0 = 4095;
            c.A1 = c.A0;
            c.RA = 2147552948;// 0x80010EB4;
            Dispatcher.Call(c, m, 2147983620);
            c.A0 = 1;
            c.RA = 2147552956;// 0x80010EBC;
            Dispatcher.Call(c, m, 2148005936);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Adds 7480 to whatever A0 holds on entry instead of loading 0x80010000 first. A caller
        /// must therefore place 0x80010000 in A0 to get the same 0x80011D38 argument as the full
        /// chain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010E88(CpuContext c, IMemory m) {
            c.A0 = c.A0 + 7480;
            c.RA = 2147552912;// 0x80010E90;
            Dispatcher.Call(c, m, 2147554452);
            c.RA = 2147552920;// 0x80010E98;
            Dispatcher.Call(c, m, 2147549916);
            c.RA = 2147552928;// 0x80010EA0;
            Dispatcher.Call(c, m, 2147549376);
            c.RA = 2147552936;// 0x80010EA8;
            Dispatcher.Call(c, m, 2147551336);
            c.A0 = 4095;
            c.A1 = c.A0;
            c.RA = 2147552948;// 0x80010EB4;
            Dispatcher.Call(c, m, 2147983620);
            c.A0 = 1;
            c.RA = 2147552956;// 0x80010EBC;
            Dispatcher.Call(c, m, 2148005936);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Resumes after the call that takes 0x80011D38 and runs the last five calls of the chain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010E90(CpuContext c, IMemory m) {
            c.RA = 2147552920;// 0x80010E98;
            Dispatcher.Call(c, m, 2147549916);
            c.RA = 2147552928;// 0x80010EA0;
            Dispatcher.Call(c, m, 2147549376);
            c.RA = 2147552936;// 0x80010EA8;
            Dispatcher.Call(c, m, 2147551336);
            c.A0 = 4095;
            c.A1 = c.A0;
            c.RA = 2147552948;// 0x80010EB4;
            Dispatcher.Call(c, m, 2147983620);
            c.A0 = 1;
            c.RA = 2147552956;// 0x80010EBC;
            Dispatcher.Call(c, m, 2148005936);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Runs the last four calls of the chain, then pops the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010E98(CpuContext c, IMemory m) {
            c.RA = 2147552928;// 0x80010EA0;
            Dispatcher.Call(c, m, 2147549376);
            c.RA = 2147552936;// 0x80010EA8;
            Dispatcher.Call(c, m, 2147551336);
            c.A0 = 4095;
            c.A1 = c.A0;
            c.RA = 2147552948;// 0x80010EB4;
            Dispatcher.Call(c, m, 2147983620);
            c.A0 = 1;
            c.RA = 2147552956;// 0x80010EBC;
            Dispatcher.Call(c, m, 2148005936);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Runs the last three calls of the chain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010E9C(CpuContext c, IMemory m) {
            c.RA = 2147552936;// 0x80010EA8;
            Dispatcher.Call(c, m, 2147551336);
            c.A0 = 4095;
            c.A1 = c.A0;
            c.RA = 2147552948;// 0x80010EB4;
            Dispatcher.Call(c, m, 2147983620);
            c.A0 = 1;
            c.RA = 2147552956;// 0x80010EBC;
            Dispatcher.Call(c, m, 2148005936);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Skips the A0 = 4095 load, so A1 takes the caller's A0 value; the last two calls then run
        /// and the frame is popped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010EAC(CpuContext c, IMemory m) {
            c.A1 = c.A0;
            c.RA = 2147552948;// 0x80010EB4;
            Dispatcher.Call(c, m, 2147983620);
            c.A0 = 1;
            c.RA = 2147552956;// 0x80010EBC;
            Dispatcher.Call(c, m, 2148005936);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Copies the caller's A0 into A1, sets A0 to 1 and makes only the final call of the chain;
        /// the call that would use the copied pair is not made.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010EB0(CpuContext c, IMemory m) {
            c.A1 = c.A0;
            c.A0 = 1;
            c.RA = 2147552956;// 0x80010EBC;
            Dispatcher.Call(c, m, 2148005936);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Pops the 24-byte frame without reloading RA, so the caller's RA is left as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010EC4(CpuContext c, IMemory m) {
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Pops the 24-byte frame, then runs gt2_show_vendor_bootlogo_task0 with the raised SP.
        /// That method pushes its own 24-byte frame, so the two SP adjustments cancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010EC8(CpuContext c, IMemory m) {
            c.SP = c.SP + 24;
            gt2_show_vendor_bootlogo_task0(c, m);
            return;
        }

        /// <summary>
        /// Returns the address 0x801697D0 in V0. Only when the word stored there is zero does it
        /// first make two guest calls: one with no arguments set here, then one given that address
        /// in A0, 0x80011D84 in A1 and 0x801F0CE0 in A2. A nonzero word skips both calls, so the
        /// set-up repeats on every invocation until some code stores a nonzero value at that
        /// address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_show_vendor_bootlogo_task0(CpuContext c, IMemory m) {
            // 0x80170000 - 26672 (0x6830) = 0x801697D0. The word there is read into V1 before the
            // frame is pushed, while V0 still holds the upper half.
            c.V0 = 2148990976;// 0x80170000;
            c.V1 = m.ReadU32(c.V0 - 26672);
            // Pushes a 24-byte frame; S0 is saved at SP+16 and RA at SP+20, and both are restored
            // from those slots before returning.
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 16, c.S0);
            // S0 keeps 0x801697D0 across the calls, which may overwrite V0 and the argument
            // registers. S0 is the source of both A0 and the returned V0.
            c.S0 = c.V0 - 26672;
            // Both branches store RA at SP+20, so the shared epilogue can reload it whichever path
            // ran.
            if (c.V1 != 0) {
                m.WriteU32(c.SP + 20, c.RA);
            } else {
                m.WriteU32(c.SP + 20, c.RA);
                c.RA = 2147553008;// 0x80010EF0;
                Dispatcher.Call(c, m, 2148007992);
                // A1 = 0x80010000 + 7556 (0x1D84) = 0x80011D84 and A2 = 0x801F0000 + 3296 (0xCE0)
                // = 0x801F0CE0. The upper halves are loaded first and the offsets are added after
                // A0 is set.
                c.A1 = 2147549184;// 0x80010000;
                c.A2 = 2149515264;// 0x801F0000;
                c.A0 = c.S0;
                c.A1 = c.A1 + 7556;
                c.A2 = c.A2 + 3296;
                c.RA = 2147553032;// 0x80010F08;
                Dispatcher.Call(c, m, 2148031292);
            }
            // V0 is set from S0 after the calls, so any V0 produced by the called code is replaced
            // by 0x801697D0.
            c.V0 = c.S0;
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Resumes just after the frame push. It needs SP already lowered by 24, V0 holding
        /// 0x80170000 and V1 holding the word to test; it then saves S0 and runs the rest.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010ED8(CpuContext c, IMemory m) {
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.V0 - 26672;
            if (c.V1 != 0) {
                m.WriteU32(c.SP + 20, c.RA);
            } else {
                m.WriteU32(c.SP + 20, c.RA);
                c.RA = 2147553008;// 0x80010EF0;
                Dispatcher.Call(c, m, 2148007992);
                c.A1 = 2147549184;// 0x80010000;
                c.A2 = 2149515264;// 0x801F0000;
                c.A0 = c.S0;
                c.A1 = c.A1 + 7556;
                c.A2 = c.A2 + 3296;
                c.RA = 2147553032;// 0x80010F08;
                Dispatcher.Call(c, m, 2148031292);
            }
            c.V0 = c.S0;
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Resumes with S0 already saved at SP+16. It still needs V0 = 0x80170000 so that S0
        /// becomes 0x801697D0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010EDC(CpuContext c, IMemory m) {
            c.S0 = c.V0 - 26672;
            if (c.V1 != 0) {
                m.WriteU32(c.SP + 20, c.RA);
            } else {
                m.WriteU32(c.SP + 20, c.RA);
                c.RA = 2147553008;// 0x80010EF0;
                Dispatcher.Call(c, m, 2148007992);
                c.A1 = 2147549184;// 0x80010000;
                c.A2 = 2149515264;// 0x801F0000;
                c.A0 = c.S0;
                c.A1 = c.A1 + 7556;
                c.A2 = c.A2 + 3296;
                c.RA = 2147553032;// 0x80010F08;
                Dispatcher.Call(c, m, 2148031292);
            }
            c.V0 = c.S0;
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Needs S0 already holding the address; it only tests V1 and continues.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010EE0(CpuContext c, IMemory m) {
            if (c.V1 != 0) {
                m.WriteU32(c.SP + 20, c.RA);
            } else {
                m.WriteU32(c.SP + 20, c.RA);
                c.RA = 2147553008;// 0x80010EF0;
                Dispatcher.Call(c, m, 2148007992);
                c.A1 = 2147549184;// 0x80010000;
                c.A2 = 2149515264;// 0x801F0000;
                c.A0 = c.S0;
                c.A1 = c.A1 + 7556;
                c.A2 = c.A2 + 3296;
                c.RA = 2147553032;// 0x80010F08;
                Dispatcher.Call(c, m, 2148031292);
            }
            c.V0 = c.S0;
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Runs the zero-word path without testing any value, then returns S0 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010EE4(CpuContext c, IMemory m) {
            m.WriteU32(c.SP + 20, c.RA);
            c.RA = 2147553008;// 0x80010EF0;
            Dispatcher.Call(c, m, 2148007992);
            c.A1 = 2147549184;// 0x80010000;
            c.A2 = 2149515264;// 0x801F0000;
            c.A0 = c.S0;
            c.A1 = c.A1 + 7556;
            c.A2 = c.A2 + 3296;
            c.RA = 2147553032;// 0x80010F08;
            Dispatcher.Call(c, m, 2148031292);
            c.V0 = c.S0;
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Adds the low offsets to A1 and A2 as they arrive. The caller must already have loaded
        /// 0x80010000 and 0x801F0000 into them, and the address into A0, before the second call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010EFC(CpuContext c, IMemory m) {
            c.A1 = c.A1 + 7556;
            c.A2 = c.A2 + 3296;
            c.RA = 2147553032;// 0x80010F08;
            Dispatcher.Call(c, m, 2148031292);
            c.V0 = c.S0;
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Adds 3296 to A2 but makes no call, then returns S0 in V0 and pops the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010F04(CpuContext c, IMemory m) {
            c.A2 = c.A2 + 3296;
            c.V0 = c.S0;
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Treats A0 as a record base and A1 as a key. When the word at base+360 already equals A1,
        /// nothing is called; otherwise the key is stored there first and a guest call runs with A0
        /// = base+364, A1 = the new key and A2 = 2048. Either way V0 returns base+364. Example:
        /// with base 0x80100000, stored key 3 and A1 = 5, it writes 5 at 0x80100168 and calls with
        /// A0 = 0x8010016C; a second call with A1 = 5 then makes no call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task0800(CpuContext c, IMemory m) {
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20, c.RA);
            // The stored key at +360 is compared with the incoming A1 before anything is written,
            // so an equal key leaves the block at +364 untouched.
            c.V0 = m.ReadU32(c.S0 + 360);
            if (c.V0 == c.A1) {
                c.A0 = c.S0 + 364;
            } else {
                c.A0 = c.S0 + 364;
                // The new key is written before the call, so the record already shows the new key
                // while the called routine runs.
                m.WriteU32(c.S0 + 360, c.A1);
                c.A2 = 2048;
                c.RA = 2147553096;// 0x80010F48;
                Dispatcher.Call(c, m, 2147986292);
            }
            // V0 is computed from S0 after the call, so the called code must leave S0 unchanged
            // for the right address to come back.
            c.V0 = c.S0 + 364;
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Resumes after S0 has been saved and loaded with the record base, so the frame must
        /// already be pushed and S0 must hold the base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010F28(CpuContext c, IMemory m) {
            m.WriteU32(c.SP + 20, c.RA);
            c.V0 = m.ReadU32(c.S0 + 360);
            if (c.V0 == c.A1) {
                c.A0 = c.S0 + 364;
            } else {
                c.A0 = c.S0 + 364;
                m.WriteU32(c.S0 + 360, c.A1);
                c.A2 = 2048;
                c.RA = 2147553096;// 0x80010F48;
                Dispatcher.Call(c, m, 2147986292);
            }
            c.V0 = c.S0 + 364;
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Resumes with RA already saved at SP+20, then performs the key comparison.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010F2C(CpuContext c, IMemory m) {
            c.V0 = m.ReadU32(c.S0 + 360);
            if (c.V0 == c.A1) {
                c.A0 = c.S0 + 364;
            } else {
                c.A0 = c.S0 + 364;
                m.WriteU32(c.S0 + 360, c.A1);
                c.A2 = 2048;
                c.RA = 2147553096;// 0x80010F48;
                Dispatcher.Call(c, m, 2147986292);
            }
            c.V0 = c.S0 + 364;
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Epilogue only: reloads RA and S0 from SP+20 and SP+16 and pops the 24-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010F4C(CpuContext c, IMemory m) {
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Pops a 24-byte frame and then hands control to gt2_main_task080 with the raised SP; RA
        /// and S0 are not reloaded here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010F58(CpuContext c, IMemory m) {
            c.SP = c.SP + 24;
            gt2_main_task080(c, m);
            return;
        }
    }
}
