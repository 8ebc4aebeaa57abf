/*
 * Runs a small state machine over one shared record whose pointer sits in a global slot (base
 * 2148204544 plus 5512). func_80020788 installs that pointer and copies setup data in.
 * func_80020828 stores a mode in the record's first halfword, initializes the record through
 * func_8002062C and enters state 0 through func_800205C8, which stores a handler at record+4 and
 * calls it with phase 0. func_80020868 refreshes six sub-objects and calls the current handler
 * with phase 1, then keeps switching state by the returned codes until -1, 8 or 13 ends the step.
 * func_800203B0 and func_8002049C follow that phase convention (0 sets up, 1 polls) and return
 * such codes.
 */
using System;
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Handler built on the sub-object at record+384 and its status halfword at record+532;
        /// each sub-object's status sits 148 bytes past its start and is written by func_80020868.
        /// Phase 0 resets the sub-object, stores words at record+40 and +44, calls 2147612396 and
        /// returns -1. Phase 1 returns 3, 2, 13 or -1 as traced below, and any other phase returns
        /// -1 with no side effects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800203B0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Saves S0, S1 and RA in a 32-byte frame; every path ends at L6, which restores them.
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.V0 = 2148204544u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = m.ReadU32(c.V0 + 5512u);
            c.V0 = 1u;
            m.WriteU32(c.SP + 24u, c.RA);
            // Sign-extended, so a stored 0xFFFF reads as -1, which the phase-1 tests rely on.
            c.A1 = (uint)(short)m.ReadU16(c.S0 + 532u);
            if (c.A0 == c.V0) goto L7;
            c.S1 = uint.MaxValue;
            // Signed test: phases 2 and up, and through the next test any negative phase, go
            // straight to L6 and return -1.
            c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
            if (c.V0 == 0u) goto L6;
            c.V0 = c.S1;
            if (c.A0 != 0u) goto L6;
            // Phase 0 path; it reaches L6 with S1 set to -1 above, so it returns -1.
            c.A0 = c.S0 + 384u;
            c.RA = 2147615732u;
            Dispatcher.Call(c, m, 2147935112u);
            c.V0 = 2149515264u;
            c.V0 = c.V0 - 2193u;
            m.WriteU32(c.S0 + 40u, c.V0);
            c.V0 = 2147614720u;
            c.V0 = c.V0 + 15768u;
            m.WriteU32(c.S0 + 44u, c.V0);
            c.RA = 2147615760u;
            Dispatcher.Call(c, m, 2147612396u);
            goto L6;
        L7:
            c.S1 = uint.MaxValue;
            // Phase 1 reads the halfword at index record+16 in the array pointed to by record+12,
            // with the index doubled for 2-byte entries; e.g. index 3 reads array+6.
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 16u);
            c.V1 = m.ReadU32(c.S0 + 12u);
            c.V0 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V1 = (uint)(short)m.ReadU16(c.V1);
            c.V0 = 2u;
            // Any entry other than 2 passes record+384 to 2147935228 and returns 3; entry 2 falls
            // through to the status checks.
            if (c.V1 == c.V0) goto L8;
            c.A0 = c.S0 + 384u;
            c.RA = 2147615808u;
            Dispatcher.Call(c, m, 2147935228u);
            c.S1 = 3u;
            goto L6;
        L8:
            if (c.A1 != 0u) goto L9;
            c.A0 = 1u;
            c.RA = 2147615872u;
            Dispatcher.Call(c, m, 2147878976u);
            c.S1 = 2u;
            goto L6;
        L9:
            if ((int)c.A1 <= 0) goto L10;
            if (c.A1 != c.A0) goto L6;
            goto L12;
        L10:
            if (c.A1 != c.S1) goto L14;
        L12:
            c.S1 = 13u;
            goto L6;
        L14:
            c.V0 = c.S1;
        L6:
            c.V0 = c.S1;
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        
        /// <summary>
        /// Handler built on the sub-object at record+80 and its status at record+228. Phase 0 calls
        /// 2147878976 with 0, resets the sub-object and clears its byte at +125. It then picks the
        /// word for record+40 from the mode halfword at record+0, does the shared +44 store and
        /// call, and returns -1. Phase 1 mirrors func_800203B0, except that array entries 2 and 4
        /// take the return-3 path and every other entry reaches the status checks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002049C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The frame holds S0, S1, S2 and RA; all exits pass L5, which restores them.
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 24u, c.S2);
            c.V0 = 2148204544u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = m.ReadU32(c.V0 + 5512u);
            c.V0 = 1u;
            m.WriteU32(c.SP + 28u, c.RA);
            m.WriteU32(c.SP + 16u, c.S0);
            c.A1 = (uint)(short)m.ReadU16(c.S1 + 228u);
            if (c.A0 == c.V0) goto L6;
            c.S2 = uint.MaxValue;
            c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
            if (c.V0 == 0u) goto L4;
            c.V0 = c.S2;
            // Negative phases jump to L5 with V0 already -1, skipping the copy from S2 at L4; the
            // result is the same.
            if (c.A0 != 0u) goto L5;
            c.A0 = 0u;
            c.RA = 2147615972u;
            Dispatcher.Call(c, m, 2147878976u);
            c.S0 = c.S1 + 80u;
            c.A0 = c.S0;
            c.RA = 2147615984u;
            Dispatcher.Call(c, m, 2147935112u);
            // Byte 125 of this sub-object is record+205; func_8002062C sets the matching byte of
            // the record+232 sub-object to 1.
            m.WriteU8(c.S0 + 125u, 0);
            // Mode 2 selects one constant for record+40, and any other mode selects the other.
            c.V1 = (uint)(short)m.ReadU16(c.S1);
            c.V0 = 2u;
            if (c.V1 == c.V0) goto L10;
            c.V0 = 2149515264u;
            c.V0 = c.V0 - 1641u;
            goto L0;
        L10:
            c.V0 = 2149318656u;
            c.V0 = c.V0 - 25143u;
        L0:
            m.WriteU32(c.S1 + 40u, c.V0);
            c.V0 = 2147614720u;
            c.V0 = c.V0 + 15768u;
            m.WriteU32(c.S1 + 44u, c.V0);
            c.RA = 2147616040u;
            Dispatcher.Call(c, m, 2147612396u);
            goto L4;
        L6:
            c.S2 = uint.MaxValue;
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 16u);
            c.V1 = m.ReadU32(c.S1 + 12u);
            c.V0 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V1 = (uint)(short)m.ReadU16(c.V1);
            c.V0 = 2u;
            // Entries 2 and 4 both go to L7, which passes record+80 to 2147935228 and returns 3.
            if (c.V1 == c.V0) goto L7;
            c.V0 = 4u;
            if (c.V1 != c.V0) goto L1;
        L7:
            c.A0 = c.S1 + 80u;
            c.RA = 2147616096u;
            Dispatcher.Call(c, m, 2147935228u);
            c.S2 = 3u;
            goto L4;
        L1:
            if (c.A1 != 0u) goto L2;
            c.A0 = 1u;
            c.RA = 2147616160u;
            Dispatcher.Call(c, m, 2147878976u);
            c.S2 = 2u;
            goto L4;
        L2:
            if ((int)c.A1 <= 0) goto L9;
            if (c.A1 != c.A0) goto L4;
            goto L8;
        L9:
            if (c.A1 != c.S2) goto L4;
        L8:
            c.V0 = c.S2;
            c.S2 = 13u;
            goto L4;
        L4:
            c.V0 = c.S2;
        L5:
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        
        /// <summary>
        /// Only sets V0 to -1. func_800205C8 installs it for negative state indices, so a negative
        /// code passed on by func_80020868's loop comes back as -1 and ends the step.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800205C0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = uint.MaxValue;
        }
        
        /// <summary>
        /// Switches the record to state A0. A negative index selects func_800205C0
        /// (2147614720+1472); otherwise the handler is the word at 2147811328-14216 plus 4*index,
        /// e.g. index 3 reads 12 bytes past the table start, so the index must lie within the
        /// table. The handler goes to record+4 and the index's low 16 bits to record+2. The handler
        /// is then called with A0 and A1 both 0, and its V0 is left as this method's result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800205C8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = 2148204544u;
            c.A1 = m.ReadU32(c.V0 + 5512u);
            c.SP = c.SP - 24u;
            // Signed test, so any negative index takes the fallback, not only -1.
            if ((int)c.A0 >= 0) goto L0;
            m.WriteU32(c.SP + 16u, c.RA);
            c.V0 = 2147614720u;
            c.V0 = c.V0 + 1472u;
            goto L1;
        L0:
            m.WriteU32(c.SP + 16u, c.RA);
            c.V0 = 2147811328u;
            c.V0 = c.V0 - 14216u;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
        L1:
            m.WriteU32(c.A1 + 4u, c.V0);
            m.WriteU16(c.A1 + 2u, (ushort)c.A0);
            c.A0 = 0u;
            // Reads back the handler just stored, so the call goes through the record's value.
            c.V0 = m.ReadU32(c.A1 + 4u);
            c.A1 = c.A0;
            c.RA = 2147616284u;
            Dispatcher.Call(c, m, c.V0);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        
        /// <summary>
        /// Initializes the record. It copies a 28-byte block into record+52..+79 and then forces
        /// the halfword at +76 to -1. It sets up six sub-objects (+80, +232, +384, +536, +840,
        /// +688) by calling 2147934668 with each one's descriptor, 48 bytes apart from
        /// 2147811328-14568, and A2 = 0. It also copies a 56-byte block into record+992..+1047,
        /// stores one word in both +40 and +44, and ends with a call to 2147612396.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002062C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.SP = c.SP - 32u;
            c.A1 = 2147811328u;
            c.A1 = c.A1 - 14568u;
            c.V0 = 2148204544u;
            c.A2 = 0u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = m.ReadU32(c.V0 + 5512u);
            c.V0 = 2147811328u;
            m.WriteU32(c.SP + 24u, c.RA);
            m.WriteU32(c.SP + 16u, c.S0);
            c.A0 = c.S1 + 80u;
            c.T2 = c.V0 - 14596u;
            c.A3 = m.ReadU32(c.T2);
            c.T0 = m.ReadU32(c.T2 + 4u);
            c.T1 = m.ReadU32(c.T2 + 8u);
            m.WriteU32(c.S1 + 52u, c.A3);
            m.WriteU32(c.S1 + 56u, c.T0);
            m.WriteU32(c.S1 + 60u, c.T1);
            c.A3 = m.ReadU32(c.T2 + 12u);
            c.T0 = m.ReadU32(c.T2 + 16u);
            c.T1 = m.ReadU32(c.T2 + 20u);
            m.WriteU32(c.S1 + 64u, c.A3);
            m.WriteU32(c.S1 + 68u, c.T0);
            m.WriteU32(c.S1 + 72u, c.T1);
            c.A3 = m.ReadU32(c.T2 + 24u);
            m.WriteU32(c.S1 + 76u, c.A3);
            // The halfword at record+76 becomes 0xFFFF, so func_80020868 treats it as negative and
            // skips its update until something rewrites it.
            c.V0 = uint.MaxValue;
            m.WriteU16(c.S1 + 76u, (ushort)c.V0);
            c.RA = 2147616420u;
            Dispatcher.Call(c, m, 2147934668u);
            c.S0 = c.S1 + 232u;
            c.A0 = c.S0;
            c.A1 = 2147811328u;
            c.A1 = c.A1 - 14520u;
            c.A2 = 0u;
            c.RA = 2147616444u;
            Dispatcher.Call(c, m, 2147934668u);
            c.A0 = c.S1 + 384u;
            c.A1 = 2147811328u;
            c.A1 = c.A1 - 14472u;
            c.A2 = 0u;
            c.V0 = 1u;
            // Done after the +232 sub-object's setup call; func_8002049C clears the same byte of
            // the +80 sub-object.
            m.WriteU8(c.S0 + 125u, (byte)c.V0);
            c.RA = 2147616472u;
            Dispatcher.Call(c, m, 2147934668u);
            c.A0 = c.S1 + 536u;
            c.A1 = 2147811328u;
            c.A1 = c.A1 - 14424u;
            c.A2 = 0u;
            c.RA = 2147616492u;
            Dispatcher.Call(c, m, 2147934668u);
            c.A0 = c.S1 + 840u;
            c.A1 = 2147811328u;
            c.A1 = c.A1 - 14376u;
            c.A2 = 0u;
            c.RA = 2147616512u;
            Dispatcher.Call(c, m, 2147934668u);
            // Copies 48 bytes in 16-byte steps; the loop exits when the source reaches start+48,
            // after three passes, without advancing V1 the third time.
            c.V1 = c.S1 + 992u;
            c.V0 = 2147811328u;
            c.V0 = c.V0 - 14280u;
            c.A0 = c.V0 + 48u;
        L0:
            c.A3 = m.ReadU32(c.V0);
            c.T0 = m.ReadU32(c.V0 + 4u);
            c.T1 = m.ReadU32(c.V0 + 8u);
            c.T2 = m.ReadU32(c.V0 + 12u);
            m.WriteU32(c.V1, c.A3);
            m.WriteU32(c.V1 + 4u, c.T0);
            m.WriteU32(c.V1 + 8u, c.T1);
            m.WriteU32(c.V1 + 12u, c.T2);
            c.V0 = c.V0 + 16u;
            if (c.V0 == c.A0) goto L1;
            c.V1 = c.V1 + 16u;
            // Runs the runtime's interrupt poll on each backward jump of the copy loop.
            Irq.Poll(c, m);
            goto L0;
        L1:
            c.V1 = c.V1 + 16u;
                c.A0 = c.S1 + 688u;
                c.A1 = 2147811328u;
                c.A1 = c.A1 - 14328u;
                c.A2 = 0u;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4u);
                m.WriteU32(c.V1, c.A3);
                m.WriteU32(c.V1 + 4u, c.T0);
                c.RA = 2147616608u;
                Dispatcher.Call(c, m, 2147934668u);
                c.V0 = 2147614720u;
                c.V0 = c.V0 + 15768u;
                m.WriteU32(c.S1 + 40u, c.V0);
                m.WriteU32(c.S1 + 44u, c.V0);
                c.RA = 2147616628u;
                Dispatcher.Call(c, m, 2147612396u);
                c.RA = m.ReadU32(c.SP + 24u);
                c.S1 = m.ReadU32(c.SP + 20u);
                c.S0 = m.ReadU32(c.SP + 16u);
                c.SP = c.SP + 32u;
        }
        
        /// <summary>
        /// Installs a record described by the parameter block at A0. Word 0 is the record pointer
        /// and goes to the global slot at base+5512 that the other methods read. The pointers at
        /// +12, +16 and +20 each name a 12-byte block, copied to base+5552, +5520 and +5536. Words
        /// +4 and +8 go to record+8 and record+12, the array the handlers index, and the halfword
        /// at +24 goes to record+48. Returns record+66588 (65536 | 1052) in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80020788(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = m.ReadU32(c.A0);
            c.A1 = m.ReadU32(c.A0 + 12u);
            c.V1 = 2148204544u;
            c.T1 = c.V1 + 5552u;
            c.A2 = m.ReadU32(c.A1);
            c.A3 = m.ReadU32(c.A1 + 4u);
            c.T0 = m.ReadU32(c.A1 + 8u);
            m.WriteU32(c.T1, c.A2);
            m.WriteU32(c.T1 + 4u, c.A3);
            m.WriteU32(c.T1 + 8u, c.T0);
            c.A1 = m.ReadU32(c.A0 + 16u);
            c.V1 = 2148204544u;
            c.T1 = c.V1 + 5520u;
            c.A2 = m.ReadU32(c.A1);
            c.A3 = m.ReadU32(c.A1 + 4u);
            c.T0 = m.ReadU32(c.A1 + 8u);
            m.WriteU32(c.T1, c.A2);
            m.WriteU32(c.T1 + 4u, c.A3);
            m.WriteU32(c.T1 + 8u, c.T0);
            c.A1 = m.ReadU32(c.A0 + 20u);
            c.V1 = 2148204544u;
            c.T1 = c.V1 + 5536u;
            c.A2 = m.ReadU32(c.A1);
            c.A3 = m.ReadU32(c.A1 + 4u);
            c.T0 = m.ReadU32(c.A1 + 8u);
            m.WriteU32(c.T1, c.A2);
            m.WriteU32(c.T1 + 4u, c.A3);
            m.WriteU32(c.T1 + 8u, c.T0);
            c.V1 = m.ReadU32(c.A0 + 4u);
            c.A1 = 65536u;
            m.WriteU32(c.V0 + 8u, c.V1);
            c.V1 = m.ReadU32(c.A0 + 8u);
            c.A1 = c.A1 | 1052u;
            m.WriteU32(c.V0 + 12u, c.V1);
            c.A0 = (uint)m.ReadU16(c.A0 + 24u);
            c.V1 = 2148204544u;
            m.WriteU32(c.V1 + 5512u, c.V0);
            m.WriteU16(c.V0 + 48u, (ushort)c.A0);
            c.V0 = c.V0 + c.A1;
        }
        
        /// <summary>
        /// Starts a run: stores A0 as the mode halfword at record+0, which func_8002049C and
        /// func_80020868 test, and points record+1048 at record+1052. It then calls 2147917880 with
        /// that address, initializes through func_8002062C and enters state 0 through
        /// func_800205C8. The record pointer is read from the global slot, so func_80020788 or
        /// something else must have set it first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80020828(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = 2148204544u;
            c.V0 = m.ReadU32(c.V0 + 5512u);
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            m.WriteU16(c.V0, (ushort)c.A0);
            c.A0 = c.V0 + 1052u;
            m.WriteU32(c.V0 + 1048u, c.A0);
            c.RA = 2147616840u;
            Dispatcher.Call(c, m, 2147917880u);
            c.RA = 2147616848u;
            Dispatcher.Call(c, m, 2147616300u);
            c.A0 = 0u;
            c.RA = 2147616856u;
            Dispatcher.Call(c, m, 2147616200u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        
        /// <summary>
        /// Runs one update step with A0 as input for every sub-object. It calls 2147925604 on the
        /// block at record+52, then 2147935292 on each sub-object, storing each result in that
        /// sub-object's status halfword, and calls the current handler at record+4 with phase 1.
        /// The returned code drives the loop at L0, and the method returns 0, 1 or 2 from S2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80020868(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.SP = c.SP - 32u;
            c.V0 = 2148204544u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = m.ReadU32(c.V0 + 5512u);
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = 0u;
            m.WriteU32(c.SP + 28u, c.RA);
            c.A0 = c.S1 + 52u;
            c.RA = 2147616916u;
            Dispatcher.Call(c, m, 2147925604u);
            c.A0 = c.S1 + 80u;
            c.A1 = c.S0;
            c.RA = 2147616928u;
            Dispatcher.Call(c, m, 2147935292u);
            c.A0 = c.S1 + 232u;
            c.A1 = c.S0;
            // Written after the next call's arguments are set, but V0 is still the previous
            // result: +80's goes to +228, +232's to +380, +384's to +532, and so on.
            m.WriteU16(c.S1 + 228u, (ushort)c.V0);
            c.RA = 2147616944u;
            Dispatcher.Call(c, m, 2147935292u);
            c.A0 = c.S1 + 384u;
            c.A1 = c.S0;
            m.WriteU16(c.S1 + 380u, (ushort)c.V0);
            c.RA = 2147616960u;
            Dispatcher.Call(c, m, 2147935292u);
            c.A0 = c.S1 + 536u;
            c.A1 = c.S0;
            m.WriteU16(c.S1 + 532u, (ushort)c.V0);
            c.RA = 2147616976u;
            Dispatcher.Call(c, m, 2147935292u);
            c.A0 = c.S1 + 840u;
            c.A1 = c.S0;
            m.WriteU16(c.S1 + 684u, (ushort)c.V0);
            c.RA = 2147616992u;
            Dispatcher.Call(c, m, 2147935292u);
            c.A0 = c.S1 + 688u;
            c.A1 = c.S0;
            m.WriteU16(c.S1 + 988u, (ushort)c.V0);
            c.RA = 2147617008u;
            Dispatcher.Call(c, m, 2147935292u);
            c.A0 = 1u;
            c.V1 = m.ReadU32(c.S1 + 4u);
            c.A1 = c.S2;
            m.WriteU16(c.S1 + 836u, (ushort)c.V0);
            c.RA = 2147617028u;
            // Phase 1 call of the current handler; A1 is 0, copied from S2.
            Dispatcher.Call(c, m, c.V1);
            c.A0 = c.V0;
        L0:
            c.V0 = 8u;
            // Code 8 goes to L5 and 13 to L3, and -1 returns S2, still 0 here; any other code,
            // negative or not, goes to L6 to switch state.
            if (c.A0 == c.V0) goto L5;
            c.V0 = (uint)((int)c.A0 < 9 ? 1 : 0);
            if (c.V0 == 0u) goto L1;
            c.V0 = uint.MaxValue;
            if (c.A0 == c.V0) goto L7;
            goto L6;
        L1:
            c.V0 = 13u;
            if (c.A0 == c.V0) goto L3;
            c.V1 = c.S1 + 52u;
            goto L6;
        L5:
            c.V1 = (uint)(short)m.ReadU16(c.S1);
            c.V0 = 1u;
            if (c.V1 == c.V0) goto L9;
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            if (c.V0 == 0u) goto L10;
            c.V0 = 2u;
            if (c.V1 == 0u) goto L11;
            goto L7;
        L10:
            c.V0 = 2u;
            if (c.V1 == c.V0) goto L9;
            goto L7;
        L11:
            c.V1 = c.S1 + 52u;
            // If the halfword at record+76 is not negative, it becomes the bitwise NOT of the
            // halfword at record+56; e.g. 0x0003 becomes 0xFFFC.
            c.V0 = (uint)(short)m.ReadU16(c.V1 + 24u);
            if ((int)c.V0 < 0) goto L12;
            c.V0 = 2147614720u;
            c.V0 = (uint)m.ReadU16(c.V1 + 4u);
            c.V0 = ~(0u | c.V0);
            m.WriteU16(c.V1 + 24u, (ushort)c.V0);
            c.V0 = 2147614720u;
            goto L13;
        L12:
            c.V0 = 2147614720u;
        L13:
            c.V0 = c.V0 + 15768u;
            // Both +40 and +44 get the same word before the call to 2147612396, as in
            // func_8002062C.
            m.WriteU32(c.S1 + 40u, c.V0);
            m.WriteU32(c.S1 + 44u, c.V0);
            c.RA = 2147617200u;
            Dispatcher.Call(c, m, 2147612396u);
            c.A0 = uint.MaxValue;
            goto L8;
        L9:
            c.A0 = 8u;
        L8:
            c.S2 = 2u;
            c.RA = 2147617220u;
            Dispatcher.Call(c, m, 2147616200u);
            c.V0 = c.S2;
            goto L7;
        // Code 13 repeats the mode-0 update of +76, +40 and +44, switches to state -1 and returns
        // 1.
        L3:
            c.V1 = c.S1 + 52u;
            c.V0 = (uint)(short)m.ReadU16(c.V1 + 24u);
            if ((int)c.V0 < 0) goto L14;
            c.V0 = 2147614720u;
            c.V0 = (uint)m.ReadU16(c.V1 + 4u);
            c.V0 = ~(0u | c.V0);
            m.WriteU16(c.V1 + 24u, (ushort)c.V0);
            c.V0 = 2147614720u;
            goto L15;
        L14:
            c.V0 = 2147614720u;
        L15:
            c.V0 = c.V0 + 15768u;
            m.WriteU32(c.S1 + 40u, c.V0);
            m.WriteU32(c.S1 + 44u, c.V0);
            c.RA = 2147617280u;
            Dispatcher.Call(c, m, 2147612396u);
            c.A0 = uint.MaxValue;
            c.RA = 2147617288u;
            Dispatcher.Call(c, m, 2147616200u);
            c.S2 = 1u;
            goto L7;
        L6:
            c.RA = 2147617304u;
            Dispatcher.Call(c, m, 2147616200u);
            c.A0 = c.V0;
            // Interrupt poll on each pass round the dispatch loop.
            Irq.Poll(c, m);
            goto L0;
        L7:
            c.V0 = c.S2;
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
    }
}
