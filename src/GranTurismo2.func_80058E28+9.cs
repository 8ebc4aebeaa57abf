/*
 * Implements routines over a CPU register context and memory that share one object, reached
 * through the global pointer at 0x801D0000-28508 and its word at +456; its signed halfword at +20
 * acts as a counter and its halfword at +22 as a mode flag. func_8005916C clears both,
 * func_8005947C sets the counter to 16, func_8005918C ramps it between 0 and 56, and three
 * countdown routines decrement it and make a call when it reaches zero. func_80059240 reads the
 * counter to compute a level for each of eight table records and calls func_80058E28 for every
 * record whose level is positive; that routine issues a fixed sequence of dispatcher calls through
 * a local block on its stack. Arguments travel in A0–A3 plus stack words from SP+16, results come
 * back in V0, and every routine with a frame restores the registers it saved before returning.
 * func_800593F4 stands apart, setting fields of the structure at A0 from A1.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Handles one record for func_80059240: the first argument is kept for the closing calls,
        /// A1 is the record index, A2 the record pointer, A3 a value from 0x80074AE4, and four
        /// stack words are read at SP+200, 204, 208 and 212. It fills the block at SP+32 and the
        /// second area at SP+64 through a chain of dispatcher calls. It picks extra calls by
        /// whether the record word at +4 is 0xFFFFFFFF and by the eighth argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80058E28(CpuContext c, IMemory m) {
            // Reserves a 184-byte frame, so the caller's argument slots start at the new SP+184;
            // that is why A0..A3 are spilled to 184..196 and the stack arguments are read from 200
            // upward.
            c.SP = c.SP - 184u;
            m.WriteU32(c.SP + 144u, c.S0);
            c.S0 = c.A1;
            m.WriteU32(c.SP + 184u, c.A0);
            c.A0 = c.SP + 32u;
            m.WriteU32(c.SP + 164u, c.S5);
            c.S5 = m.ReadU32(c.SP + 200u);
            c.A1 = 6u;
            m.WriteU32(c.SP + 172u, c.S7);
            c.S7 = m.ReadU32(c.SP + 208u);
            c.V0 = 128u;
            m.WriteU32(c.SP + 180u, c.RA);
            m.WriteU32(c.SP + 176u, c.FP);
            m.WriteU32(c.SP + 168u, c.S6);
            m.WriteU32(c.SP + 160u, c.S4);
            m.WriteU32(c.SP + 156u, c.S3);
            m.WriteU32(c.SP + 152u, c.S2);
            m.WriteU32(c.SP + 148u, c.S1);
            m.WriteU32(c.SP + 192u, c.A2);
            m.WriteU32(c.SP + 196u, c.A3);
            // FP keeps the record's word at +4; it is tested below against 0xFFFFFFFF and passed
            // to the branch calls.
            c.FP = m.ReadU32(c.A2 + 4u);
            // S5 becomes the fifth argument plus twice (128 minus the seventh): with 32 and 128 it
            // stays 32, with 32 and 32 it becomes 224; S5 offsets every later position argument.
            c.V0 = c.V0 - c.S7;
            c.V0 = c.V0 << 1;
            c.S5 = c.S5 + c.V0;
            // RA is set to the address after the call site before each dispatch, as the called
            // code expects.
            c.RA = 0x80058E8Cu;
            global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006AC68u);
            c.S2 = c.SP + 32u;
            c.A0 = c.S2;
            c.A1 = 0x801D0000u;
            c.V0 = 1u;
            // After 0x8006AC68 has been given the block and 6, byte +28 of the block is set to 1
            // and the first argument is stored at +16.
            m.WriteU8(c.S2 + 28u, (byte)c.V0);
            c.T0 = m.ReadU32(c.SP + 184u);
            c.A1 = c.A1 - 28336u;
            m.WriteU32(c.S2 + 16u, c.T0);
            c.RA = 0x80058EB0u;
            global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA80u);
            c.V1 = 0xFF9F0000u;
            c.V1 = c.V1 | 0xFFFFu;
            c.V0 = 0x80060000u;
            c.S4 = c.V0 - 11768u;
            c.A0 = c.S4;
            c.A1 = 0x80060000u;
            c.A1 = c.A1 - 11464u;
            c.A2 = c.S7;
            c.V0 = m.ReadU32(c.S2 + 12u);
            c.A3 = 128u;
            // The 0xFF9FFFFF mask clears bits 21 and 22 of the block's word at +12, then 2097152
            // (0x200000) sets bit 21 alone.
            c.V0 = c.V0 & c.V1;
            c.V1 = 2097152u;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.S2 + 12u, c.V0);
            c.RA = 0x80058EECu;
            // 0x8006B548 gets a fixed address, the seventh argument and 128; its V0 is stored into
            // the block's +20 word before the block is used again, and the same pattern repeats
            // before each later block call.
            global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B548u);
            c.S1 = c.SP + 64u;
            c.A0 = c.S1;
            c.A1 = 0x80060000u;
            c.A1 = c.A1 - 21688u;
            c.A2 = c.S0 + 1u;
            m.WriteU32(c.S2 + 20u, c.V0);
            c.RA = 0x80058F08u;
            global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008CF34u);
            c.A0 = c.S2;
            c.A1 = c.S1;
            // Stack words for 0x8006AF40 are 1, -2 and 0 at SP+16..24; the position arguments are
            // S5-2 and the sixth argument plus 12, which S0 keeps for the branch calls.
            c.A2 = c.S5 - 2u;
            c.S6 = 1u;
            c.T0 = m.ReadU32(c.SP + 204u);
            c.V0 = 0xFFFFFFFEu;
            m.WriteU32(c.SP + 16u, c.S6);
            m.WriteU32(c.SP + 20u, c.V0);
            m.WriteU32(c.SP + 24u, 0u);
            c.S0 = c.T0 + 12u;
            c.A3 = c.S0;
            c.RA = 0x80058F38u;
            global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006AF40u);
            c.T0 = m.ReadU32(c.SP + 192u);
            c.V0 = m.ReadU32(c.T0 + 4u);
            // ~V0 is nonzero unless the record's word at +4 is 0xFFFFFFFF, so only that value
            // selects the shorter branch.
            c.V0 = ~(0u | c.V0);
            if (c.V0 != 0u) {
                c.S3 = c.FP;
                c.A0 = c.S4;
                c.A1 = 0x80060000u;
                c.A1 = c.A1 - 11460u;
                c.A2 = c.S7;
                c.A3 = 128u;
                c.RA = 0x80058FC0u;
                global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B548u);
                m.WriteU32(c.S2 + 20u, c.V0);
                c.T0 = m.ReadU32(c.SP + 212u);
                // A zero eighth argument, which func_80059240 passes unless it chose its S0+15312
                // table, uses 0x80068734 and 0x8006B3F4 with stack words 8, 7, 0, 0. Otherwise the
                // code calls 0x80068CA0, 0x8008D020 and 0x8006B184 with 1, -3, 0.
                if (c.T0 == 0u) {
                    c.A0 = c.S1;
                    c.A1 = c.S3;
                    c.RA = 0x80059020u;
                    global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80068734u);
                    c.A0 = c.S2;
                    c.A1 = c.S1;
                    c.A2 = c.S5 + 96u;
                    c.A3 = c.S0;
                    c.V0 = 8u;
                    m.WriteU32(c.SP + 16u, c.V0);
                    c.V0 = 7u;
                    m.WriteU32(c.SP + 20u, c.V0);
                    m.WriteU32(c.SP + 24u, 0u);
                    m.WriteU32(c.SP + 28u, 0u);
                    c.RA = 0x8005904Cu;
                    global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B3F4u);
                    c.A0 = c.SP + 32u;
                } else {
                    c.A0 = c.S1;
                    c.A1 = c.FP;
                    c.RA = 0x80058FDCu;
                    global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80068CA0u);
                    c.A0 = c.S1;
                    c.A1 = 0x801C0000u;
                    c.A1 = c.A1 + 27783u;
                    c.RA = 0x80058FECu;
                    global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008D020u);
                    c.A0 = c.S2;
                    c.A1 = c.S1;
                    c.A2 = c.S5 + 96u;
                    c.A3 = c.S0;
                    c.V0 = 0xFFFFFFFDu;
                    m.WriteU32(c.SP + 16u, c.S6);
                    m.WriteU32(c.SP + 20u, c.V0);
                    m.WriteU32(c.SP + 24u, 0u);
                    c.RA = 0x80059010u;
                    global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B184u);
                    c.A0 = c.SP + 32u;
                }
                c.A1 = 0x801D0000u;
                c.A1 = c.A1 - 28384u;
                c.RA = 0x8005905Cu;
                global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA80u);
                c.S2 = 0x80060000u;
                c.S2 = c.S2 - 11768u;
                c.A0 = c.S2;
                c.S0 = 0x80060000u;
                c.S0 = c.S0 - 11456u;
                c.A1 = c.S0;
                c.A2 = c.S7;
                c.A3 = 128u;
                c.RA = 0x80059080u;
                global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B548u);
                c.S1 = c.SP + 32u;
                c.A0 = c.S1;
                // S4 now holds S5+112, shared by both 0x8006AC90 calls; the first passes the
                // record word at +8 with the sixth argument, the second the fourth argument with
                // the sixth argument plus 18.
                c.S4 = c.S5 + 112u;
                c.A2 = c.S4;
                c.S3 = 1u;
                c.T0 = m.ReadU32(c.SP + 192u);
                c.A3 = m.ReadU32(c.SP + 204u);
                c.A1 = c.T0 + 8u;
                m.WriteU32(c.S1 + 20u, c.V0);
                m.WriteU32(c.SP + 16u, c.S3);
                c.RA = 0x800590ACu;
                global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006AC90u);
                c.A0 = c.S2;
                c.A1 = c.S0;
                c.A2 = c.S7;
                c.A3 = 128u;
                c.RA = 0x800590C0u;
                global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B548u);
                c.A0 = c.S1;
                c.A1 = m.ReadU32(c.SP + 196u);
                c.T0 = m.ReadU32(c.SP + 204u);
                c.A2 = c.S4;
                m.WriteU32(c.A0 + 20u, c.V0);
                m.WriteU32(c.SP + 16u, c.S3);
                c.A3 = c.T0 + 18u;
                c.RA = 0x800590E0u;
                global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006AC90u);
                // A0 is left at 0x80060000 in both branches so the shared tail forms the same
                // fixed address S4 held at entry.
                c.A0 = 0x80060000u;
            } else {
                // Sentinel branch: with the +4 word equal to 0xFFFFFFFF, a single 0x8006ADB4 call
                // is made at S5+112 with the sixth argument plus 8.
                c.S3 = c.FP;
                c.A0 = c.S2;
                c.A1 = 0x801D0000u;
                c.A1 = c.A1 - 28384u;
                c.RA = 0x80058F64u;
                global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA80u);
                c.A0 = c.S4;
                c.A1 = 0x80060000u;
                c.A1 = c.A1 - 11456u;
                c.A2 = c.S7;
                c.A3 = 128u;
                c.RA = 0x80058F7Cu;
                global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B548u);
                c.A0 = c.S2;
                c.A1 = 0x801C0000u;
                c.A1 = c.A1 + 28694u;
                c.T0 = m.ReadU32(c.SP + 204u);
                c.A2 = c.S5 + 112u;
                m.WriteU32(c.A0 + 20u, c.V0);
                m.WriteU32(c.SP + 16u, c.S6);
                c.A3 = c.T0 + 8u;
                c.RA = 0x80058FA0u;
                global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006ADB4u);
                c.A0 = 0x80060000u;
            }
            c.A0 = c.A0 - 11768u;
            c.A1 = 0x80060000u;
            c.A1 = c.A1 - 11452u;
            c.A2 = c.S7;
            c.A3 = 128u;
            c.V0 = 400u;
            // Builds halfwords at SP+132..138: S5+200, the halfword at the sixth argument's slot,
            // 400 and 40. They follow the 0x8006B548 result stored at SP+128.
            m.WriteU16(c.SP + 136u, (ushort)c.V0);
            c.V0 = 40u;
            m.WriteU16(c.SP + 138u, (ushort)c.V0);
            c.V0 = c.S5 + 200u;
            c.T0 = (uint)m.ReadU16(c.SP + 204u);
            m.WriteU16(c.SP + 132u, (ushort)c.V0);
            m.WriteU16(c.SP + 134u, (ushort)c.T0);
            c.RA = 0x8005911Cu;
            global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B548u);
            c.A1 = c.SP + 128u;
            c.A0 = m.ReadU32(c.SP + 184u);
            c.A2 = 24u;
            m.WriteU32(c.SP + 128u, c.V0);
            c.RA = 0x80059130u;
            // Finishes with 0x800683FC, given the first argument, SP+128 and 24, then 0x8007DA44,
            // given the first argument and 0.
            global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800683FCu);
            c.A0 = m.ReadU32(c.SP + 184u);
            c.A1 = 0u;
            c.RA = 0x8005913Cu;
            global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA44u);
            // Restores RA, FP and S0..S7 from the frame and releases it; V0 holds whatever the
            // last call left.
            c.RA = m.ReadU32(c.SP + 180u);
            c.FP = m.ReadU32(c.SP + 176u);
            c.S7 = m.ReadU32(c.SP + 172u);
            c.S6 = m.ReadU32(c.SP + 168u);
            c.S5 = m.ReadU32(c.SP + 164u);
            c.S4 = m.ReadU32(c.SP + 160u);
            c.S3 = m.ReadU32(c.SP + 156u);
            c.S2 = m.ReadU32(c.SP + 152u);
            c.S1 = m.ReadU32(c.SP + 148u);
            c.S0 = m.ReadU32(c.SP + 144u);
            c.SP = c.SP + 184u;
        }
        
        /// <summary>
        /// Clears the counter at +20 and the flag at +22 of the object reached through the global
        /// pointer at 0x801D0000-28508 and its word at +456.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005916C(CpuContext c, IMemory m) {
            c.V0 = 0x801D0000u;
            c.V0 = m.ReadU32(c.V0 - 28508u);
            c.V0 = m.ReadU32(c.V0 + 456u);
            m.WriteU16(c.V0 + 20u, (ushort)0);
            m.WriteU16(c.V0 + 22u, (ushort)0);
        }
        
        /// <summary>
        /// Steps the object's signed halfword at +20 by one per call, upward and clamped at 56
        /// while the flag at +22 is zero, downward and clamped at 0 while it is set, and stores it
        /// back. Returns 0 in V0, or 2 when the value is 17 or more, A0 bit 0 is set and bits 0xF00
        /// of the word at global+428 are nonzero; in that case it calls 0x80060840 with 3, resets
        /// the value to 12 and sets the flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005918C(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            c.V0 = 0x801D0000u;
            c.V1 = m.ReadU32(c.V0 - 28508u);
            // A2 becomes the result and stays 0 unless the reset path runs.
            c.A2 = 0u;
            m.WriteU32(c.SP + 20u, c.RA);
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = m.ReadU32(c.V1 + 456u);
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 22u);
            c.A1 = (uint)(short)m.ReadU16(c.S0 + 20u);
            if (c.V0 == 0u) {
                c.V1 = c.V1 + 424u;
                // Counting up: 56 becomes 57, fails the < 57 test and is clamped back to 56.
                c.A1 = c.A1 + 1u;
                c.V0 = (uint)((int)c.A1 < 57 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = (uint)((int)c.A1 < 17 ? 1 : 0);
                } else {
                    c.V0 = (uint)((int)c.A1 < 17 ? 1 : 0);
                    c.A1 = 56u;
                    c.V0 = (uint)((int)c.A1 < 17 ? 1 : 0);
                }
            } else {
                c.V1 = c.V1 + 424u;
                // Counting down: 0 becomes -1, fails the >= 0 test and A2, still 0, replaces it.
                c.A1 = c.A1 - 1u;
                if ((int)c.A1 >= 0) {
                    c.V0 = (uint)((int)c.A1 < 17 ? 1 : 0);
                } else {
                    c.V0 = (uint)((int)c.A1 < 17 ? 1 : 0);
                    c.A1 = c.A2;
                    c.V0 = (uint)((int)c.A1 < 17 ? 1 : 0);
                }
            }
            // Values below 17 are stored and return 0; from 17 up the reset check runs after the
            // store, so 16 counting up becomes 17, is stored, then may be replaced by 12 with the
            // flag set.
            if (c.V0 != 0u) {
                m.WriteU16(c.S0 + 20u, (ushort)c.A1);
            } else {
                m.WriteU16(c.S0 + 20u, (ushort)c.A1);
                c.V0 = c.A0 & 1u;
                if (c.V0 != 0u) {
                    c.V0 = m.ReadU32(c.V1 + 4u);
                    c.V0 = c.V0 & 0xF00u;
                    if (c.V0 != 0u) {
                        c.A0 = 3u;
                        c.RA = 0x80059218u;
                        global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060840u);
                        c.A2 = 2u;
                        c.V0 = 12u;
                        m.WriteU16(c.S0 + 20u, (ushort)c.V0);
                        c.V0 = 1u;
                        m.WriteU16(c.S0 + 22u, (ushort)c.V0);
                    }
                }
            }
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.V0 = c.A2;
            c.SP = c.SP + 24u;
        }
        
        /// <summary>
        /// Walks eight records of a table chosen by a global byte, derives a level for each from
        /// the counter at +20 and the flag at +22, and calls func_80058E28 for each record whose
        /// level is positive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80059240(CpuContext c, IMemory m) {
            c.V0 = 0x801D0000u;
            c.V0 = m.ReadU32(c.V0 - 28508u);
            c.SP = c.SP - 88u;
            m.WriteU32(c.SP + 84u, c.RA);
            m.WriteU32(c.SP + 80u, c.FP);
            m.WriteU32(c.SP + 76u, c.S7);
            m.WriteU32(c.SP + 72u, c.S6);
            m.WriteU32(c.SP + 68u, c.S5);
            m.WriteU32(c.SP + 64u, c.S4);
            m.WriteU32(c.SP + 60u, c.S3);
            m.WriteU32(c.SP + 56u, c.S2);
            m.WriteU32(c.SP + 52u, c.S1);
            m.WriteU32(c.SP + 48u, c.S0);
            c.V0 = m.ReadU32(c.V0 + 456u);
            c.FP = 0u;
            m.WriteU32(c.SP + 32u, c.V0);
            // S3 is the signed counter from +20 and drives each record's level S1 below.
            c.S3 = (uint)(short)m.ReadU16(c.V0 + 20u);
            c.V0 = 0x801D0000u;
            c.S0 = c.V0 - 26400u;
            c.V0 = 49020u;
            c.V0 = c.S0 + c.V0;
            // The byte at 0x801D0000-26400+49020+10 selects the table base S7 and the flag FP for
            // func_80058E28: 8 gives S0+15148, 7 gives S0+14984, and any other value gives
            // S0+15312 with FP = 1.
            c.A1 = (uint)m.ReadU8(c.V0 + 10u);
            // The word at +8 of the structure A0 points to is kept at SP+36 and becomes
            // func_80058E28's first argument for every record.
            c.A0 = m.ReadU32(c.A0 + 8u);
            c.V1 = 8u;
            bool altTable = false;
            if (c.A1 == c.V1) {
                m.WriteU32(c.SP + 36u, c.A0);
                c.S7 = c.S0 + 15148u;
            } else {
                m.WriteU32(c.SP + 36u, c.A0);
                c.V0 = (uint)((int)c.A1 < 9 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = 7u;
                    altTable = true;
                } else {
                    c.V0 = 7u;
                    c.S7 = c.S0 + 14984u;
                    altTable = c.A1 != c.V0;
                }
            }
            if (altTable) {
                c.FP = 1u;
                c.V0 = 0x801D0000u;
                c.V0 = c.V0 - 26400u;
                c.S7 = c.V0 + 15312u;
            }
            // S6 starts at 32 and rises by 4, and S5 starts at 120 and rises by 44; they become
            // the fifth and sixth arguments. S4 starts at 4 and rises by 20, so record i sits at
            // S7+4+20i.
            c.S6 = 32u;
            c.S5 = 120u;
            c.S2 = 0u;
            c.T0 = 0x2AAA0000u;
            c.T0 = c.T0 | 0xAAABu;
            m.WriteU32(c.SP + 40u, c.T0);
            c.S4 = 4u;
            while (true) {
                // Runs eight times, for S2 = 0..7, polling interrupts at the end of each pass.
                c.V0 = (uint)((int)c.S2 < 8 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.T0 = m.ReadU32(c.SP + 32u);
                c.V0 = (uint)(short)m.ReadU16(c.T0 + 22u);
                // Flag clear: each record uses S3-16, then S3 drops by 4, so records come in one
                // after another. Positive values are clamped to 8 and scaled by 16 (<<7 then >>3):
                // with S3 = 30 the records get 128, 128, 96, 32, then nothing once the difference
                // is non-positive.
                if (c.V0 == 0u) {
                    c.V0 = c.S3 << 7;
                    c.S1 = c.S3 - 16u;
                    if ((int)c.S1 <= 0) {
                        c.V0 = (uint)((int)c.S1 < 9 ? 1 : 0);
                    } else {
                        c.V0 = (uint)((int)c.S1 < 9 ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.V0 = c.S1 << 7;
                        } else {
                            c.V0 = c.S1 << 7;
                            c.S1 = 8u;
                            c.V0 = c.S1 << 7;
                        }
                        if ((int)c.V0 >= 0) {
                            c.S1 = (uint)((int)c.V0 >> 3);
                        } else {
                            c.S1 = (uint)((int)c.V0 >> 3);
                            c.V0 = c.V0 + 7u;
                            c.S1 = (uint)((int)c.V0 >> 3);
                        }
                    }
                    c.S3 = c.S3 - 4u;
                } else {
                    // Flag set: every record uses the same S3, taking the high word of (S3<<7) ×
                    // 0x2AAAAAAB, shifting it right once and subtracting the sign bit. For S3 =
                    // 12, 1536 gives a high word of 256 and S1 = 128.
                    c.V0 = c.S3 << 7;
                    c.T0 = m.ReadU32(c.SP + 40u);
                    long a = (long)(int)c.V0 * (long)(int)c.T0;
                    c.LO = (uint)a;
                    c.HI = (uint)(a >> 32);
                    c.V0 = (uint)((int)c.V0 >> 31);
                    c.T0 = c.HI;
                    c.V1 = (uint)((int)c.T0 >> 1);
                    c.S1 = c.V1 - c.V0;
                }
                // Records whose S1 is zero or negative are skipped, but the per-record values
                // still advance.
                if ((int)c.S1 <= 0) {
                    c.S0 = c.S7 + c.S4;
                } else {
                    c.S0 = c.S7 + c.S4;
                    c.A0 = 0xFFFFFFFCu;
                    c.T0 = 0x80170000u;
                    // 0x80074AE4 gets 0x80170000-26473 rounded down to a multiple of 4 and the
                    // record's first word; its V0 becomes func_80058E28's fourth argument.
                    c.T0 = c.T0 - 26473u;
                    c.A1 = m.ReadU32(c.S0);
                    c.A0 = c.T0 & c.A0;
                    c.RA = 0x8005938Cu;
                    global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80074AE4u);
                    c.A1 = c.S2;
                    c.A2 = c.S0;
                    c.A0 = m.ReadU32(c.SP + 36u);
                    c.A3 = c.V0;
                    // Stack words SP+16..28 carry the fifth to eighth arguments: S6, S5, S1 and
                    // FP.
                    m.WriteU32(c.SP + 16u, c.S6);
                    m.WriteU32(c.SP + 20u, c.S5);
                    m.WriteU32(c.SP + 24u, c.S1);
                    m.WriteU32(c.SP + 28u, c.FP);
                    c.RA = 0x800593B0u;
                    global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80058E28u);
                }
                c.S6 = c.S6 + 4u;
                c.S5 = c.S5 + 44u;
                c.S4 = c.S4 + 20u;
                c.S2 = c.S2 + 1u;
                global::RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP + 84u);
            c.FP = m.ReadU32(c.SP + 80u);
            c.S7 = m.ReadU32(c.SP + 76u);
            c.S6 = m.ReadU32(c.SP + 72u);
            c.S5 = m.ReadU32(c.SP + 68u);
            c.S4 = m.ReadU32(c.SP + 64u);
            c.S3 = m.ReadU32(c.SP + 60u);
            c.S2 = m.ReadU32(c.SP + 56u);
            c.S1 = m.ReadU32(c.SP + 52u);
            c.S0 = m.ReadU32(c.SP + 48u);
            c.SP = c.SP + 88u;
        }
        
        /// <summary>
        /// Sets the word at +168 and halfword at +176 of the structure at A0 from A1, sets +164 to
        /// 19660 and steps the halfword at +174 by 8 modulo 0x4000. For A1 below 90 the two fields
        /// follow formulas; from 90 up they are 0xC0000 and -64.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800593F4(CpuContext c, IMemory m) {
            c.V0 = 0xC0000u;
            // A2 records signed A1 < 90 and chooses both formulas; negative A1 also takes them.
            c.A2 = (uint)((int)c.A1 < 90 ? 1 : 0);
            if (c.A2 == 0u) {
                m.WriteU32(c.A0 + 168u, c.V0);
            } else {
                m.WriteU32(c.A0 + 168u, c.V0);
                c.V0 = 0xB60B0000u;
                c.V0 = c.V0 | 0x60B7u;
                c.V1 = c.A1 << 19;
                // For A1 = 45, V1 = 23592960; the high product word plus V1, shifted right 6,
                // gives 262144, so +168 becomes 0x80000. A1 = 0 gives 0x40000, and the formula
                // rises toward the 0xC0000 used from 90 up.
                long a = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)a;
                c.HI = (uint)(a >> 32);
                c.A3 = c.HI;
                c.V0 = c.A3 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 6);
                c.V1 = (uint)((int)c.V1 >> 31);
                c.V0 = c.V0 - c.V1;
                c.V1 = 0x40000u;
                c.V0 = c.V0 + c.V1;
                m.WriteU32(c.A0 + 168u, c.V0);
            }
            c.V0 = 0xFFFFFFC0u;
            if (c.A2 == 0u) {
                m.WriteU16(c.A0 + 176u, (ushort)c.V0);
            } else {
                m.WriteU16(c.A0 + 176u, (ushort)c.V0);
                c.V1 = 90u;
                c.V1 = c.V1 - c.A1;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 1;
                // For A1 = 45: 90-45 = 45, tripled to 135, doubled to 270, plus 64 is 334, so +176
                // gets -334; A1 = 0 gives -604.
                c.V0 = c.V0 + 64u;
                c.V0 = 0u - c.V0;
                m.WriteU16(c.A0 + 176u, (ushort)c.V0);
            }
            c.V0 = (uint)m.ReadU16(c.A0 + 174u);
            c.V1 = 19660u;
            m.WriteU32(c.A0 + 164u, c.V1);
            c.V0 = c.V0 + 8u;
            // The & 0x3FFF wraps the halfword, so 0x3FFC steps to 4.
            c.V0 = c.V0 & 0x3FFFu;
            m.WriteU16(c.A0 + 174u, (ushort)c.V0);
        }
        
        /// <summary>
        /// Sets the counter at +20 of the global+456 object to 16 and zeroes the word at +520 of
        /// the structure held by the pointer at 0x801D0000-28512. Then it calls 0x80050560 with a
        /// fixed address and that structure plus 1072.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005947C(CpuContext c, IMemory m) {
            c.V0 = 0x801D0000u;
            c.V1 = 0x801D0000u;
            c.V0 = m.ReadU32(c.V0 - 28508u);
            c.A1 = m.ReadU32(c.V1 - 28512u);
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.A0 = m.ReadU32(c.V0 + 456u);
            c.V0 = 16u;
            m.WriteU16(c.A0 + 20u, (ushort)c.V0);
            c.A0 = 0x80060000u;
            c.A0 = c.A0 - 20944u;
            // A1 still holds the structure pointer here and is offset only after this store.
            m.WriteU32(c.A1 + 520u, 0u);
            c.A1 = c.A1 + 1072u;
            c.RA = 0x800594B4u;
            global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80050560u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        
        /// <summary>
        /// Counts the halfword at +20 of the global+456 object down by one per call while it is
        /// positive. On the call that brings it to zero it calls 0x800483A4 with the global pointer
        /// value and a fixed address and returns 1, otherwise 0: 1 fires and returns 1, 5 becomes 4
        /// and returns 0, and zero or negative values are left alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800594C4(CpuContext c, IMemory m) {
            c.V0 = 0x801D0000u;
            c.A0 = m.ReadU32(c.V0 - 28508u);
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.A1 = m.ReadU32(c.A0 + 456u);
            c.V0 = (uint)(short)m.ReadU16(c.A1 + 20u);
            c.V1 = (uint)m.ReadU16(c.A1 + 20u);
            if ((int)c.V0 <= 0) {
                c.A2 = 0u;
            } else {
                c.A2 = 0u;
                c.V0 = c.V1 - 1u;
                m.WriteU16(c.A1 + 20u, (ushort)c.V0);
                // Only the low 16 bits are tested, matching the halfword store.
                c.V0 = c.V0 << 16;
                if (c.V0 == 0u) {
                    c.A1 = 0x80060000u;
                    c.A1 = c.A1 - 11028u;
                    c.RA = 0x8005950Cu;
                    global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800483A4u);
                    c.A2 = 1u;
                }
            }
            c.RA = m.ReadU32(c.SP + 16u);
            c.V0 = c.A2;
            c.SP = c.SP + 24u;
        }
        
        /// <summary>
        /// Same countdown as func_800594C4 on the same halfword, differing only in the fixed
        /// address passed to 0x800483A4; returns 1 on the call that reaches zero, else 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80059520(CpuContext c, IMemory m) {
            c.V0 = 0x801D0000u;
            c.A0 = m.ReadU32(c.V0 - 28508u);
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.A1 = m.ReadU32(c.A0 + 456u);
            c.V0 = (uint)(short)m.ReadU16(c.A1 + 20u);
            c.V1 = (uint)m.ReadU16(c.A1 + 20u);
            if ((int)c.V0 <= 0) {
                c.A2 = 0u;
            } else {
                c.A2 = 0u;
                c.V0 = c.V1 - 1u;
                m.WriteU16(c.A1 + 20u, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                if (c.V0 == 0u) {
                    c.A1 = 0x80060000u;
                    c.A1 = c.A1 - 10956u;
                    c.RA = 0x80059568u;
                    global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800483A4u);
                    c.A2 = 1u;
                }
            }
            c.RA = m.ReadU32(c.SP + 16u);
            c.V0 = c.A2;
            c.SP = c.SP + 24u;
        }
        
        /// <summary>
        /// Same countdown as func_800594C4 with another fixed address for 0x800483A4; returns 1 on
        /// the call that reaches zero, else 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005957C(CpuContext c, IMemory m) {
            c.V0 = 0x801D0000u;
            c.A0 = m.ReadU32(c.V0 - 28508u);
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.A1 = m.ReadU32(c.A0 + 456u);
            c.V0 = (uint)(short)m.ReadU16(c.A1 + 20u);
            c.V1 = (uint)m.ReadU16(c.A1 + 20u);
            if ((int)c.V0 <= 0) {
                c.A2 = 0u;
            } else {
                c.A2 = 0u;
                c.V0 = c.V1 - 1u;
                m.WriteU16(c.A1 + 20u, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                if (c.V0 == 0u) {
                    c.A1 = 0x80060000u;
                    c.A1 = c.A1 - 10884u;
                    c.RA = 0x800595C4u;
                    global::RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800483A4u);
                    c.A2 = 1u;
                }
            }
            c.RA = m.ReadU32(c.SP + 16u);
            c.V0 = c.A2;
            c.SP = c.SP + 24u;
        }
        
        /// <summary>
        /// Returns at once without touching registers or memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800595D8(CpuContext c, IMemory m) {
        }
    }
}
