using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    /// <summary>
    /// Routines here work on a CpuContext and an IMemory. Arguments arrive in A0..A3 and results
    /// return in V0, while S0..S2 and RA are saved to the stack and restored before a normal
    /// return.
    /// </summary>
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Fills in a screen object at A0: +0 gets A2, +4 gets A1 and +12 gets the slot table
        /// 0x8002EF58. The object pointer is returned in V0, and the phase code at +8 is left
        /// untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80015EF8(CpuContext c, IMemory m)
        {
            c.V0 = c.A0; // move $v0, $a0
            c.V1 = 0x80030000u;
            // The immediate is sign-extended, so 0x80030000 - 0x10A8 = 0x8002EF58; that is why the
            // high half is 0x8003 rather than 0x8002.
            c.V1 = unchecked(c.V1 - 4264u); // addiu $v1, $v1, -0x10A8
            m.WriteU32(c.V0 + 12u, c.V1); // sw $v1,12 ($v0)
            m.WriteU32(c.V0 + 4u, c.A1); // sw $a1,4 ($v0)
            m.WriteU32(c.V0 + 0u, c.A2); // sw $a2,0 ($v0)
            return;
        }

        /// <summary>
        /// Points +12 at the same slot table as entry_80015EF8. It then calls 0x80086060 with the
        /// object still in A0, but only when bit 0 of A1 is set. Offsets +0, +4 and +8 are not
        /// written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80015F14(CpuContext c, IMemory m)
        {
            c.SP = unchecked(c.SP - 24u);
            c.V0 = 0x80030000u;
            c.V0 = unchecked(c.V0 - 4264u); // addiu $v0, $v0, -0x10A8
            // Only bit 0 counts, so A1 = 2 behaves like 0 and skips the call; on the calling path
            // A1 is 1.
            c.A1 = c.A1 & 1u;
            // RA must be saved before the call below replaces it; it is restored on both paths.
            m.WriteU32(c.SP + 16u, c.RA); // sw $ra,16($sp)
            if (c.A1 == 0u)
            {
                m.WriteU32(c.A0 + 12u, c.V0); // sw $v0,12($a0)
                goto L_80015F74;
            }
            m.WriteU32(c.A0 + 12u, c.V0);
            c.RA = 0x80015F38u; // jal 0x80086060
            Dispatcher.Call(c, m, 0x80086060u);
            goto L_80015F74;
        L_80015F74:
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = unchecked(c.SP + 24u);
            return;
        }

        /// <summary>
        /// Calls the slots at +12, +16 and +20 of the object's slot table in that order, each with
        /// the object in A0. The table pointer is reread from +12 before each call, so a slot that
        /// replaces it redirects the calls that follow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr1_screen_call_load_then_run_then_unload_slots(CpuContext c, IMemory m)
        {
            c.SP = unchecked(c.SP - 24u);
            m.WriteU32(c.SP + 16u, c.S0); // sw $s0,16($sp)
            // S0 keeps the object across the calls, since A0 and V0 are not preserved by callees.
            c.S0 = c.A0; // move $s0, $a0
            m.WriteU32(c.SP + 20u, c.RA); // sw $ra,20($sp)
            c.V0 = m.ReadU32(c.S0 + 12u); // lw $v0,12($s0)
            c.V0 = m.ReadU32(c.V0 + 12u); // lw $v0,12($v0)
            // The first slot gets A0 as passed in, which is still the object.
            c.RA = 0x80015F70u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            c.V0 = m.ReadU32(c.S0 + 12u); // lw $v0,12($s0)
            c.V0 = m.ReadU32(c.V0 + 16u); // lw $v0,16($v0)
            c.A0 = c.S0; // move $a0, $s0
            c.RA = 0x80015F88u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            c.V0 = m.ReadU32(c.S0 + 12u); // lw $v0,12($s0)
            c.V0 = m.ReadU32(c.V0 + 20u); // lw $v0,20($v0)
            c.A0 = c.S0; // move $a0, $s0
            c.RA = 0x80015FA0u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            c.RA = m.ReadU32(c.SP + 20u); // lw $ra,20($sp)
            c.S0 = m.ReadU32(c.SP + 16u); // lw $s0,16($sp)
            c.SP = unchecked(c.SP + 24u);
            return;
        }

        /// <summary>
        /// The multiplayer hook runs first. When it returns false the local decision below is
        /// skipped, so this method itself writes neither V0 nor the stored code at +8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr1_arcade_race_loop_decide_next_phase_from_code(CpuContext c, IMemory m)
        {
            // Enter hook for multiplayer phase sync.
            if (!PreHook.Run(GT2Port.Multiplayer.RacePhases.PhaseDecided, c, m))
            {
                return;
            }

            gt2_ovr1_arcade_race_loop_decide_next_phase_from_code_Impl(c, m);
        }

        /// <summary>
        /// Phase decision from code A1 for the object at A0. A1 = 0 returns the stored code at +8.
        /// Every other value is returned in V0 unchanged, and only 2 and 3 are also stored at +8.
        /// Negative values, 1 and anything from 4 up are returned without being stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr1_arcade_race_loop_decide_next_phase_from_code_Impl(CpuContext c, IMemory m)
        {
            if (c.A1 == 0u)
            {
                c.V0 = m.ReadU32(c.A0 + 8u); // lw $v0,8 ($a0)
                return;
            }
            // This is a signed compare, so values with the top bit set, such as 0xFFFFFFFF, take
            // this path and are never stored.
            if ((int)c.A1 < 0)
            {
                c.V0 = ((int)c.A1 < 4) ? 1u : 0u; // slti $v0, $a1, 4
            }
            else
            {
                c.V0 = ((int)c.A1 < 4) ? 1u : 0u; // slti $v0, $a1, 4
                if (c.V0 == 0u)
                {
                    c.V0 = ((int)c.A1 < 2) ? 1u : 0u; // slti $v0, $a1, 2
                }
                else
                {
                    // Here 1 <= A1 <= 3.
                    c.V0 = ((int)c.A1 < 2) ? 1u : 0u; // slti $v0, $a1, 2
                    if (c.V0 != 0u)
                    {
                        c.V0 = c.A1; // move $v0, $a1
                    }
                    else
                    {
                        c.V0 = c.A1; // move $v0, $a1
                        // This store is reached only for A1 = 2 or 3.
                        m.WriteU32(c.A0 + 8u, c.A1); // sw $a1,8 ($a0)
                        return;
                    }
                }
            }
            c.V0 = c.A1; // move $v0, $a1
        }

        /// <summary>
        /// Stores phase code 3 at +8 and nothing else, so a later decision with A1 = 0 returns 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr1_arcade_race_loop_load_slot_does_nothing(CpuContext c, IMemory m)
        {
            c.V0 = 3;
            m.WriteU32(c.A0 + 8u, c.V0);
            return;
        }

        /// <summary>
        /// Phase loop for the object at A0. Each phase calls one slot of the object's slot table,
        /// at offsets 24 through 60 with one slot per phase label. It passes the slot's result as
        /// A1 to 0x80015FB0 and uses the returned code to pick the next step from a 13-entry jump
        /// table. Each phase also loads S1 and S0 with the two targets the table can tail-call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr1_arcade_race_loop_run_phase_state_machine(CpuContext c, IMemory m)
        {
            // 32-byte frame with S0 at +16, S1 at +20, S2 at +24 and RA at +28. The entry_800160xx
            // methods build no frame of their own but run the same epilogue, so this layout must
            // stay in step with theirs.
            c.SP = unchecked(c.SP - 32u);
            m.WriteU32(c.SP + 24u, c.S2); // sw $s2,24($sp)
            // S2 holds the object for the whole loop; every phase and the epilogue depend on it.
            c.S2 = c.A0; // move $s2, $a0
            m.WriteU32(c.SP + 28u, c.RA); // sw $ra,28($sp)
            m.WriteU32(c.SP + 20u, c.S1); // sw $s1,20($sp)
            m.WriteU32(c.SP + 16u, c.S0); // sw $s0,16($sp)
        L_80016010:
            c.V0 = m.ReadU32(c.S2 + 12u); // lw $v0,12($s2)
            c.V0 = m.ReadU32(c.V0 + 24u); // lw $v0,24($v0)
            c.A0 = c.S2; // move $a0, $s2
            c.RA = 0x80016028u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            // The slot result must move to A1 before V0 is reused for the address high half, or
            // the decision call would get the wrong code.
            c.A1 = c.V0; // move $a1, $v0
            c.V0 = 0x80020000u;
            c.S1 = unchecked(c.V0 + 0x6258u); // addiu $s1, $v0, 0x6258
            c.V0 = 0x80020000u;
            c.S0 = unchecked(c.V0 + 0x6040u); // addiu $s0, $v0, 0x6040
            goto L_80016214;
        L_80016040:
            c.V0 = m.ReadU32(c.S2 + 12u); // lw $v0,12($s2)
            c.V0 = m.ReadU32(c.V0 + 28u); // lw $v0,28($v0)
            c.A0 = c.S2; // move $a0, $s2
            c.RA = 0x80016058u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            c.A1 = c.V0; // move $a1, $v0
            c.V0 = 0x80020000u;
            // Word +0 of the object picks the S0 target: nonzero gives 0x80026188 and zero gives
            // 0x80026100. S1 is 0x80026010 either way.
            c.V1 = m.ReadU32(c.S2); // lw $v1,0 ($s2)
            if (c.V1 != 0u)
            {
                c.S1 = unchecked(c.V0 + 0x6010u); // addiu $s1, $v0, 0x6010
                c.V0 = 0x80020000u;
                c.S0 = unchecked(c.V0 + 0x6188u); // addiu $s0, $v0, 0x6188
                goto L_80016214;
            }
            c.S1 = unchecked(c.V0 + 0x6010u); // addiu $s1, $v0, 0x6010
            c.V0 = 0x80020000u;
            c.S0 = unchecked(c.V0 + 0x6100u); // addiu $s0, $v0, 0x6100
            goto L_80016214;
        L_80016088:
            c.V0 = m.ReadU32(c.S2 + 12u); // lw $v0,12($s2)
            c.V0 = m.ReadU32(c.V0 + 32u); // lw $v0,32($v0)
            c.A0 = c.S2; // move $a0, $s2
            c.RA = 0x800160A0u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            // Here +0 picks S1 instead: zero gives 0x80026160 and nonzero gives 0x800261E8. S0 is
            // 0x800260D0 either way.
            c.V1 = m.ReadU32(c.S2); // lw $v1,0 ($s2)
            if (c.V1 == 0u)
            {
                c.A1 = c.V0; // move $a1, $v0
                c.V0 = 0x80020000u;
                c.S1 = unchecked(c.V0 + 0x6160u); // addiu $s1, $v0, 0x6160
                goto L_800160C0;
            }
            c.A1 = c.V0; // move $a1, $v0
            c.V0 = 0x80020000u;
            c.S1 = unchecked(c.V0 + 0x61E8u); // addiu $s1, $v0, 0x61E8
        L_800160C0:
            c.V0 = 0x80020000u;
            c.S0 = unchecked(c.V0 + 0x60D0u); // addiu $s0, $v0, 0x60D0
            goto L_80016214;
        L_800160D0:
            c.V0 = m.ReadU32(c.S2 + 12u); // lw $v0,12($s2)
            c.V0 = m.ReadU32(c.V0 + 36u); // lw $v0,36($v0)
            c.A0 = c.S2; // move $a0, $s2
            c.RA = 0x800160E8u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            c.A1 = c.V0; // move $a1, $v0
            c.V0 = 0x80020000u;
            c.S1 = unchecked(c.V0 + 0x6088u); // addiu $s1, $v0, 0x6088
            c.V0 = 0x80020000u;
            c.S0 = unchecked(c.V0 + 0x6258u); // addiu $s0, $v0, 0x6258
            goto L_80016214;
        L_80016100:
            c.V0 = m.ReadU32(c.S2 + 12u); // lw $v0,12($s2)
            c.V0 = m.ReadU32(c.V0 + 40u); // lw $v0,40($v0)
            c.A0 = c.S2; // move $a0, $s2
            c.RA = 0x80016118u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            c.A1 = c.V0; // move $a1, $v0
            c.V0 = 0x80020000u;
            c.S1 = unchecked(c.V0 + 0x6040u); // addiu $s1, $v0, 0x6040
            c.V0 = 0x80020000u;
            c.S0 = unchecked(c.V0 + 0x6130u); // addiu $s0, $v0, 0x6130
            goto L_80016214;
        L_80016130:
            c.V0 = m.ReadU32(c.S2 + 12u); // lw $v0,12($s2)
            c.V0 = m.ReadU32(c.V0 + 44u); // lw $v0,44($v0)
            c.A0 = c.S2; // move $a0, $s2
            c.RA = 0x80016148u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            c.A1 = c.V0; // move $a1, $v0
            c.V0 = 0x80020000u;
            c.S1 = unchecked(c.V0 + 0x6100u); // addiu $s1, $v0, 0x6100
            c.V0 = 0x80020000u;
            c.S0 = unchecked(c.V0 + 0x6160u); // addiu $s0, $v0, 0x6160
            goto L_80016214;
        L_80016160:
            c.V0 = m.ReadU32(c.S2 + 12u); // lw $v0,12($s2)
            c.V0 = m.ReadU32(c.V0 + 48u); // lw $v0,48($v0)
            c.A0 = c.S2; // move $a0, $s2
            c.RA = 0x80016178u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            c.A1 = c.V0; // move $a1, $v0
            c.V0 = 0x80020000u;
            c.S1 = unchecked(c.V0 + 0x6100u); // addiu $s1, $v0, 0x6100
            // This phase shares the S0 = 0x80026088 setup with the last phase.
            goto L_8001620C;
        L_80016188:
            c.V0 = m.ReadU32(c.S2 + 12u); // lw $v0,12($s2)
            c.V0 = m.ReadU32(c.V0 + 52u); // lw $v0,52($v0)
            c.A0 = c.S2; // move $a0, $s2
            c.RA = 0x800161A0u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            c.A1 = c.V0; // move $a1, $v0
            c.V0 = 0x80020000u;
            c.S1 = unchecked(c.V0 + 0x6040u); // addiu $s1, $v0, 0x6040
            c.V0 = 0x80020000u;
            c.S0 = unchecked(c.V0 + 0x61B8u); // addiu $s0, $v0, 0x61B8
            goto L_80016214;
        L_800161B8:
            c.V0 = m.ReadU32(c.S2 + 12u); // lw $v0,12($s2)
            c.V0 = m.ReadU32(c.V0 + 56u); // lw $v0,56($v0)
            c.A0 = c.S2; // move $a0, $s2
            c.RA = 0x800161D0u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            c.A1 = c.V0; // move $a1, $v0
            c.V0 = 0x80020000u;
            c.S1 = unchecked(c.V0 + 0x6188u); // addiu $s1, $v0, 0x6188
            c.V0 = 0x80020000u;
            c.S0 = unchecked(c.V0 + 0x61E8u); // addiu $s0, $v0, 0x61E8
            goto L_80016214;
        L_800161E8:
            c.V0 = m.ReadU32(c.S2 + 12u); // lw $v0,12($s2)
            c.V0 = m.ReadU32(c.V0 + 60u); // lw $v0,60($v0)
            c.A0 = c.S2; // move $a0, $s2
            c.RA = 0x80016200u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            c.A1 = c.V0; // move $a1, $v0
            c.V0 = 0x80020000u;
            c.S1 = unchecked(c.V0 + 0x6188u); // addiu $s1, $v0, 0x6188
        L_8001620C:
            c.V0 = 0x80020000u;
            c.S0 = unchecked(c.V0 + 0x6088u); // addiu $s0, $v0, 0x6088
        L_80016214:
            c.A0 = c.S2;
            c.RA = 0x8001621Cu; // jal 0x80015FB0
            Dispatcher.Call(c, m, 0x80015FB0u);
            // The code minus one is compared unsigned. Code 0 wraps to 0xFFFFFFFF and fails the <
            // 13 test, as does any code above 13, so only codes 1..13 index the table.
            c.V1 = unchecked(c.V0 - 1u);
            c.V0 = (c.V1 < 13u) ? 1u : 0u; // sltiu $v0, $v1, 0xD
            if (c.V0 == 0u)
            {
                // Out-of-range codes leave the loop through the epilogue with V0 = 0x80030000.
                c.V0 = 0x80030000u;
                goto L_80016258;
            }
            c.V0 = 0x80030000u;
            // 0x80030000 - 0x10E0 = 0x8002EF20, the jump table base. Code 1 reads the word at
            // 0x8002EF20 and code 13 reads the word at 0x8002EF50.
            c.V0 = unchecked(c.V0 - 4320u); // addiu $v0, $v0, -0x10E0
            c.V1 = c.V1 << 2;
            c.V1 = unchecked(c.V1 + c.V0);
            c.V0 = m.ReadU32(c.V1);
            // The word read from the table is matched against known targets. Phase labels loop
            // back, the two tail entries call S1 or S0, and any other address is called through
            // the dispatcher. The three calling paths return at once.
            switch (c.V0)
            {
                // Interrupts are polled on every backward jump, so a phase sequence that keeps
                // looping still lets them run.
                case 0x80016010u: RecompOne.Runtime.Interrupts.Irq.Poll(c, m); goto L_80016010;
                case 0x80016040u: RecompOne.Runtime.Interrupts.Irq.Poll(c, m); goto L_80016040;
                case 0x80016088u: RecompOne.Runtime.Interrupts.Irq.Poll(c, m); goto L_80016088;
                case 0x800160D0u: RecompOne.Runtime.Interrupts.Irq.Poll(c, m); goto L_800160D0;
                case 0x80016100u: RecompOne.Runtime.Interrupts.Irq.Poll(c, m); goto L_80016100;
                case 0x80016130u: RecompOne.Runtime.Interrupts.Irq.Poll(c, m); goto L_80016130;
                case 0x80016160u: RecompOne.Runtime.Interrupts.Irq.Poll(c, m); goto L_80016160;
                case 0x80016188u: RecompOne.Runtime.Interrupts.Irq.Poll(c, m); goto L_80016188;
                case 0x800161B8u: RecompOne.Runtime.Interrupts.Irq.Poll(c, m); goto L_800161B8;
                case 0x800161E8u: RecompOne.Runtime.Interrupts.Irq.Poll(c, m); goto L_800161E8;
                case 0x80016248u: RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.S1); return;
                case 0x80016250u: RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.S0); return;
                case 0x80016258u: goto L_80016258;
                default: RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0); return;
            }
        L_80016258:
            c.RA = m.ReadU32(c.SP + 28u); // lw $ra,28($sp)
            c.S2 = m.ReadU32(c.SP + 24u); // lw $s2,24($sp)
            c.S1 = m.ReadU32(c.SP + 20u); // lw $s1,20($sp)
            c.S0 = m.ReadU32(c.SP + 16u); // lw $s0,16($sp)
            c.SP = unchecked(c.SP + 32u);
            return;
        }

        /// <summary>
        /// This runs the same loop entered at the first phase label. It builds no frame, so S2 must
        /// already hold the object and SP must point at a frame laid out as in
        /// gt2_ovr1_arcade_race_loop_run_phase_state_machine. The epilogue restores RA and S0..S2
        /// from that frame and pops 32 bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80016010(CpuContext c, IMemory m)
        {
        L_80016010:
            c.V0 = m.ReadU32(c.S2 + 12u); // lw $v0,12($s2)
            c.V0 = m.ReadU32(c.V0 + 24u); // lw $v0,24($v0)
            c.A0 = c.S2; // move $a0, $s2
            c.RA = 0x80016028u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            c.A1 = c.V0; // move $a1, $v0
            c.V0 = 0x80020000u;
            c.S1 = unchecked(c.V0 + 0x6258u); // addiu $s1, $v0, 0x6258
            c.V0 = 0x80020000u;
            c.S0 = unchecked(c.V0 + 0x6040u); // addiu $s0, $v0, 0x6040
            goto L_80016214;
        L_80016040:
            c.V0 = m.ReadU32(c.S2 + 12u); // lw $v0,12($s2)
            c.V0 = m.ReadU32(c.V0 + 28u); // lw $v0,28($v0)
            c.A0 = c.S2; // move $a0, $s2
            c.RA = 0x80016058u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            c.A1 = c.V0; // move $a1, $v0
            c.V0 = 0x80020000u;
            c.V1 = m.ReadU32(c.S2); // lw $v1,0 ($s2)
            if (c.V1 != 0u)
            {
                c.S1 = unchecked(c.V0 + 0x6010u); // addiu $s1, $v0, 0x6010
                c.V0 = 0x80020000u;
                c.S0 = unchecked(c.V0 + 0x6188u); // addiu $s0, $v0, 0x6188
                goto L_80016214;
            }
            c.S1 = unchecked(c.V0 + 0x6010u); // addiu $s1, $v0, 0x6010
            c.V0 = 0x80020000u;
            c.S0 = unchecked(c.V0 + 0x6100u); // addiu $s0, $v0, 0x6100
            goto L_80016214;
        L_80016088:
            c.V0 = m.ReadU32(c.S2 + 12u); // lw $v0,12($s2)
            c.V0 = m.ReadU32(c.V0 + 32u); // lw $v0,32($v0)
            c.A0 = c.S2; // move $a0, $s2
            c.RA = 0x800160A0u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            c.V1 = m.ReadU32(c.S2); // lw $v1,0 ($s2)
            if (c.V1 == 0u)
            {
                c.A1 = c.V0; // move $a1, $v0
                c.V0 = 0x80020000u;
                c.S1 = unchecked(c.V0 + 0x6160u); // addiu $s1, $v0, 0x6160
                goto L_800160C0;
            }
            c.A1 = c.V0; // move $a1, $v0
            c.V0 = 0x80020000u;
            c.S1 = unchecked(c.V0 + 0x61E8u); // addiu $s1, $v0, 0x61E8
        L_800160C0:
            c.V0 = 0x80020000u;
            c.S0 = unchecked(c.V0 + 0x60D0u); // addiu $s0, $v0, 0x60D0
            goto L_80016214;
        L_800160D0:
            c.V0 = m.ReadU32(c.S2 + 12u); // lw $v0,12($s2)
            c.V0 = m.ReadU32(c.V0 + 36u); // lw $v0,36($v0)
            c.A0 = c.S2; // move $a0, $s2
            c.RA = 0x800160E8u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            c.A1 = c.V0; // move $a1, $v0
            c.V0 = 0x80020000u;
            c.S1 = unchecked(c.V0 + 0x6088u); // addiu $s1, $v0, 0x6088
            c.V0 = 0x80020000u;
            c.S0 = unchecked(c.V0 + 0x6258u); // addiu $s0, $v0, 0x6258
            goto L_80016214;
        L_80016100:
            c.V0 = m.ReadU32(c.S2 + 12u); // lw $v0,12($s2)
            c.V0 = m.ReadU32(c.V0 + 40u); // lw $v0,40($v0)
            c.A0 = c.S2; // move $a0, $s2
            c.RA = 0x80016118u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            c.A1 = c.V0; // move $a1, $v0
            c.V0 = 0x80020000u;
            c.S1 = unchecked(c.V0 + 0x6040u); // addiu $s1, $v0, 0x6040
            c.V0 = 0x80020000u;
            c.S0 = unchecked(c.V0 + 0x6130u); // addiu $s0, $v0, 0x6130
            goto L_80016214;
        L_80016130:
            c.V0 = m.ReadU32(c.S2 + 12u); // lw $v0,12($s2)
            c.V0 = m.ReadU32(c.V0 + 44u); // lw $v0,44($v0)
            c.A0 = c.S2; // move $a0, $s2
            c.RA = 0x80016148u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            c.A1 = c.V0; // move $a1, $v0
            c.V0 = 0x80020000u;
            c.S1 = unchecked(c.V0 + 0x6100u); // addiu $s1, $v0, 0x6100
            c.V0 = 0x80020000u;
            c.S0 = unchecked(c.V0 + 0x6160u); // addiu $s0, $v0, 0x6160
            goto L_80016214;
        L_80016160:
            c.V0 = m.ReadU32(c.S2 + 12u); // lw $v0,12($s2)
            c.V0 = m.ReadU32(c.V0 + 48u); // lw $v0,48($v0)
            c.A0 = c.S2; // move $a0, $s2
            c.RA = 0x80016178u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            c.A1 = c.V0; // move $a1, $v0
            c.V0 = 0x80020000u;
            c.S1 = unchecked(c.V0 + 0x6100u); // addiu $s1, $v0, 0x6100
            goto L_8001620C;
        L_80016188:
            c.V0 = m.ReadU32(c.S2 + 12u); // lw $v0,12($s2)
            c.V0 = m.ReadU32(c.V0 + 52u); // lw $v0,52($v0)
            c.A0 = c.S2; // move $a0, $s2
            c.RA = 0x800161A0u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            c.A1 = c.V0; // move $a1, $v0
            c.V0 = 0x80020000u;
            c.S1 = unchecked(c.V0 + 0x6040u); // addiu $s1, $v0, 0x6040
            c.V0 = 0x80020000u;
            c.S0 = unchecked(c.V0 + 0x61B8u); // addiu $s0, $v0, 0x61B8
            goto L_80016214;
        L_800161B8:
            c.V0 = m.ReadU32(c.S2 + 12u); // lw $v0,12($s2)
            c.V0 = m.ReadU32(c.V0 + 56u); // lw $v0,56($v0)
            c.A0 = c.S2; // move $a0, $s2
            c.RA = 0x800161D0u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            c.A1 = c.V0; // move $a1, $v0
            c.V0 = 0x80020000u;
            c.S1 = unchecked(c.V0 + 0x6188u); // addiu $s1, $v0, 0x6188
            c.V0 = 0x80020000u;
            c.S0 = unchecked(c.V0 + 0x61E8u); // addiu $s0, $v0, 0x61E8
            goto L_80016214;
        L_800161E8:
            c.V0 = m.ReadU32(c.S2 + 12u); // lw $v0,12($s2)
            c.V0 = m.ReadU32(c.V0 + 60u); // lw $v0,60($v0)
            c.A0 = c.S2; // move $a0, $s2
            c.RA = 0x80016200u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            c.A1 = c.V0; // move $a1, $v0
            c.V0 = 0x80020000u;
            c.S1 = unchecked(c.V0 + 0x6188u); // addiu $s1, $v0, 0x6188
        L_8001620C:
            c.V0 = 0x80020000u;
            c.S0 = unchecked(c.V0 + 0x6088u); // addiu $s0, $v0, 0x6088
        L_80016214:
            c.A0 = c.S2;
            c.RA = 0x8001621Cu; // jal 0x80015FB0
            Dispatcher.Call(c, m, 0x80015FB0u);
            c.V1 = unchecked(c.V0 - 1u);
            c.V0 = (c.V1 < 13u) ? 1u : 0u; // sltiu $v0, $v1, 0xD
            if (c.V0 == 0u)
            {
                c.V0 = 0x80030000u;
                goto L_80016258;
            }
            c.V0 = 0x80030000u;
            c.V0 = unchecked(c.V0 - 4320u); // addiu $v0, $v0, -0x10E0
            c.V1 = c.V1 << 2;
            c.V1 = unchecked(c.V1 + c.V0);
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0)
            {
                case 0x80016010u: RecompOne.Runtime.Interrupts.Irq.Poll(c, m); goto L_80016010;
                case 0x80016040u: RecompOne.Runtime.Interrupts.Irq.Poll(c, m); goto L_80016040;
                case 0x80016088u: RecompOne.Runtime.Interrupts.Irq.Poll(c, m); goto L_80016088;
                case 0x800160D0u: RecompOne.Runtime.Interrupts.Irq.Poll(c, m); goto L_800160D0;
                case 0x80016100u: RecompOne.Runtime.Interrupts.Irq.Poll(c, m); goto L_80016100;
                case 0x80016130u: RecompOne.Runtime.Interrupts.Irq.Poll(c, m); goto L_80016130;
                case 0x80016160u: RecompOne.Runtime.Interrupts.Irq.Poll(c, m); goto L_80016160;
                case 0x80016188u: RecompOne.Runtime.Interrupts.Irq.Poll(c, m); goto L_80016188;
                case 0x800161B8u: RecompOne.Runtime.Interrupts.Irq.Poll(c, m); goto L_800161B8;
                case 0x800161E8u: RecompOne.Runtime.Interrupts.Irq.Poll(c, m); goto L_800161E8;
                case 0x80016248u: RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.S1); return;
                case 0x80016250u: RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.S0); return;
                case 0x80016258u: goto L_80016258;
                default: RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0); return;
            }
        L_80016258:
            c.RA = m.ReadU32(c.SP + 28u); // lw $ra,28($sp)
            c.S2 = m.ReadU32(c.SP + 24u); // lw $s2,24($sp)
            c.S1 = m.ReadU32(c.SP + 20u); // lw $s1,20($sp)
            c.S0 = m.ReadU32(c.SP + 16u); // lw $s0,16($sp)
            c.SP = unchecked(c.SP + 32u);
            return;
        }

        /// <summary>
        /// This runs only the second phase, then one decision, with the same frame and S2
        /// preconditions as entry_80016010. Its switch knows only the two tail entries and the
        /// exit. Every other table target, phase labels included, is called through the dispatcher
        /// by address, and this method then returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80016040(CpuContext c, IMemory m)
        {
            c.V0 = m.ReadU32(c.S2 + 12u); // lw $v0,12($s2)
            c.V0 = m.ReadU32(c.V0 + 28u); // lw $v0,28($v0)
            c.A0 = c.S2; // move $a0, $s2
            c.RA = 0x80016058u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            c.A1 = c.V0; // move $a1, $v0
            c.V0 = 0x80020000u;
            c.V1 = m.ReadU32(c.S2); // lw $v1,0 ($s2)
            if (c.V1 != 0u)
            {
                c.S1 = unchecked(c.V0 + 0x6010u); // addiu $s1, $v0, 0x6010
                c.V0 = 0x80020000u;
                c.S0 = unchecked(c.V0 + 0x6188u); // addiu $s0, $v0, 0x6188
                goto L_80016214;
            }
            c.S1 = unchecked(c.V0 + 0x6010u); // addiu $s1, $v0, 0x6010
            c.V0 = 0x80020000u;
            c.S0 = unchecked(c.V0 + 0x6100u); // addiu $s0, $v0, 0x6100
            goto L_80016214;
        L_80016214:
            c.A0 = c.S2;
            c.RA = 0x8001621Cu; // jal 0x80015FB0
            Dispatcher.Call(c, m, 0x80015FB0u);
            c.V1 = unchecked(c.V0 - 1u);
            c.V0 = (c.V1 < 13u) ? 1u : 0u; // sltiu $v0, $v1, 0xD
            if (c.V0 == 0u)
            {
                c.V0 = 0x80030000u;
                goto L_80016258;
            }
            c.V0 = 0x80030000u;
            c.V0 = unchecked(c.V0 - 4320u); // addiu $v0, $v0, -0x10E0
            c.V1 = c.V1 << 2;
            c.V1 = unchecked(c.V1 + c.V0);
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0)
            {
                case 0x80016248u: RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.S1); return;
                case 0x80016250u: RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.S0); return;
                case 0x80016258u: goto L_80016258;
                default: RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0); return;
            }
        L_80016258:
            c.RA = m.ReadU32(c.SP + 28u); // lw $ra,28($sp)
            c.S2 = m.ReadU32(c.SP + 24u); // lw $s2,24($sp)
            c.S1 = m.ReadU32(c.SP + 20u); // lw $s1,20($sp)
            c.S0 = m.ReadU32(c.SP + 16u); // lw $s0,16($sp)
            c.SP = unchecked(c.SP + 32u);
            return;
        }

        /// <summary>
        /// This runs only the third phase, with the same preconditions and switch rules as
        /// entry_80016040.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80016088(CpuContext c, IMemory m)
        {
            c.V0 = m.ReadU32(c.S2 + 12u); // lw $v0,12($s2)
            c.V0 = m.ReadU32(c.V0 + 32u); // lw $v0,32($v0)
            c.A0 = c.S2; // move $a0, $s2
            c.RA = 0x800160A0u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            c.V1 = m.ReadU32(c.S2); // lw $v1,0 ($s2)
            if (c.V1 == 0u)
            {
                c.A1 = c.V0; // move $a1, $v0
                c.V0 = 0x80020000u;
                c.S1 = unchecked(c.V0 + 0x6160u); // addiu $s1, $v0, 0x6160
                goto L_800160C0;
            }
            c.A1 = c.V0; // move $a1, $v0
            c.V0 = 0x80020000u;
            c.S1 = unchecked(c.V0 + 0x61E8u); // addiu $s1, $v0, 0x61E8
        L_800160C0:
            c.V0 = 0x80020000u;
            c.S0 = unchecked(c.V0 + 0x60D0u); // addiu $s0, $v0, 0x60D0
            c.A0 = c.S2;
            c.RA = 0x8001621Cu; // jal 0x80015FB0
            Dispatcher.Call(c, m, 0x80015FB0u);
            c.V1 = unchecked(c.V0 - 1u);
            c.V0 = (c.V1 < 13u) ? 1u : 0u; // sltiu $v0, $v1, 0xD
            if (c.V0 == 0u)
            {
                c.V0 = 0x80030000u;
                goto L_80016258;
            }
            c.V0 = 0x80030000u;
            c.V0 = unchecked(c.V0 - 4320u); // addiu $v0, $v0, -0x10E0
            c.V1 = c.V1 << 2;
            c.V1 = unchecked(c.V1 + c.V0);
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0)
            {
                case 0x80016248u: RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.S1); return;
                case 0x80016250u: RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.S0); return;
                case 0x80016258u: goto L_80016258;
                default: RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0); return;
            }
        L_80016258:
            c.RA = m.ReadU32(c.SP + 28u); // lw $ra,28($sp)
            c.S2 = m.ReadU32(c.SP + 24u); // lw $s2,24($sp)
            c.S1 = m.ReadU32(c.SP + 20u); // lw $s1,20($sp)
            c.S0 = m.ReadU32(c.SP + 16u); // lw $s0,16($sp)
            c.SP = unchecked(c.SP + 32u);
            return;
        }

        /// <summary>
        /// This runs only the fourth phase, with the same preconditions and switch rules as
        /// entry_80016040.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800160D0(CpuContext c, IMemory m)
        {
            c.V0 = m.ReadU32(c.S2 + 12u); // lw $v0,12($s2)
            c.V0 = m.ReadU32(c.V0 + 36u); // lw $v0,36($v0)
            c.A0 = c.S2; // move $a0, $s2
            c.RA = 0x800160E8u; // jalr $v0
            Dispatcher.Call(c, m, c.V0);
            c.A1 = c.V0; // move $a1, $v0
            c.V0 = 0x80020000u;
            c.S1 = unchecked(c.V0 + 0x6088u); // addiu $s1, $v0, 0x6088
            c.V0 = 0x80020000u;
            c.S0 = unchecked(c.V0 + 0x6258u); // addiu $s0, $v0, 0x6258
            c.A0 = c.S2;
            c.RA = 0x8001621Cu; // jal 0x80015FB0
            Dispatcher.Call(c, m, 0x80015FB0u);
            c.V1 = unchecked(c.V0 - 1u);
            c.V0 = (c.V1 < 13u) ? 1u : 0u; // sltiu $v0, $v1, 0xD
            if (c.V0 == 0u)
            {
                c.V0 = 0x80030000u;
                goto L_80016258;
            }
            c.V0 = 0x80030000u;
            c.V0 = unchecked(c.V0 - 4320u); // addiu $v0, $v0, -0x10E0
            c.V1 = c.V1 << 2;
            c.V1 = unchecked(c.V1 + c.V0);
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0)
            {
                case 0x80016248u: RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.S1); return;
                case 0x80016250u: RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.S0); return;
                case 0x80016258u: goto L_80016258;
                default: RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0); return;
            }
        L_80016258:
            c.RA = m.ReadU32(c.SP + 28u); // lw $ra,28($sp)
            c.S2 = m.ReadU32(c.SP + 24u); // lw $s2,24($sp)
            c.S1 = m.ReadU32(c.SP + 20u); // lw $s1,20($sp)
            c.S0 = m.ReadU32(c.SP + 16u); // lw $s0,16($sp)
            c.SP = unchecked(c.SP + 32u);
            return;
        }
    }
}
