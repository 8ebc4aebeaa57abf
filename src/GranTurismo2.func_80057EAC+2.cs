/*
 * Three routines that work on the emulated MIPS registers in CpuContext and on IMemory, sharing
 * state reached through two pointer words loaded at 2149384192-28512 (called P here) and
 * 2149384192-28508 (Q), and a record whose address sits at Q+456. func_80057EAC sets up that
 * record, the objects at P+1304 and P+1156, an 8-byte-entry table at 2147876864-11708 and several
 * flag bytes. func_80058108 reads the same state back. It counts down the record's halfword at
 * +20, polls the objects, and moves the mode halfword at +24 between 0, 1 and 2 according to the
 * codes the polls return. func_800580DC is a wrapping counter that func_80058108 calls on one
 * path.
 */
using System.Buffers.Binary;
using System.Numerics;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Takes a flag in A0, kept in callee-saved S4 for the whole body, and saves S0-S4 and RA
        /// in a 40-byte frame that is restored at the end. A nonzero flag skips two clears of the
        /// byte at 2149384192-28428 and keeps the halfword at +6 of the record at 2147876864-11644
        /// across the call that resets it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80057EAC(CpuContext c, IMemory m) {
            // func_80057EAC @ 0x80057EAC
            c.SP = c.SP - 40u;
            // Each saved register gets its own slot at SP+16..SP+36, and the same slots are read
            // back before SP is raised again.
            m.WriteU32(c.SP + 32u, c.S4);
            c.S4 = c.A0;
            c.A1 = 2147876864u;
            c.A1 = c.A1 - 21264u;
            c.A2 = 0u;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = 2149384192u;
            // P is re-read through S2 after every call because A0 and V0 are not preserved across
            // Dispatcher.Call.
            c.A0 = m.ReadU32(c.S2 - 28512u);
            c.V0 = 2149384192u;
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = m.ReadU32(c.V0 - 28508u);
            c.V0 = 16u;
            m.WriteU32(c.SP + 36u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            // V1 is the record at Q+456 that func_80058108 keeps in S4.
            c.V1 = m.ReadU32(c.S3 + 456u);
            c.A0 = c.A0 + 1304u;
            // Initial values read by func_80058108: a countdown of 16 at +20, 0xFFFF at +22 and
            // mode 0 at +24. Its one-time step fires on the 16th run after this, when 1 is
            // decremented to 0.
            m.WriteU16(c.V1 + 20u, (ushort)(c.V0 & 0xFFFFu));
            c.V0 = uint.MaxValue;
            m.WriteU16(c.V1 + 22u, (ushort)(c.V0 & 0xFFFFu));
            m.WriteU16(c.V1 + 24u, (ushort)(0u & 0xFFFFu));
            // Before each Dispatcher.Call, RA is given the guest return address so the callee sees
            // the expected link register.
            c.RA = 2147843848u;
            // Runs routine 2147934668 on the object at P+1304 with a constant address in A1 and 0
            // in A2. The same call is then repeated for P+1156.
            Dispatcher.Call(c, m, 2147934668u);
            c.A1 = 2147876864u;
            c.A1 = c.A1 - 21472u;
            c.A2 = 0u;
            c.S1 = 176u;
            c.V0 = m.ReadU32(c.S2 - 28512u);
            c.S0 = 410u;
            c.A0 = c.V0 + 1156u;
            // Once the routine has run, the object's first two halfwords are set to 176 and 410.
            // S1 and S0 carry these values into the second call because they are callee-saved.
            m.WriteU16(c.V0 + 1304u, (ushort)(c.S1 & 0xFFFFu));
            m.WriteU16(c.V0 + 1306u, (ushort)(c.S0 & 0xFFFFu));
            c.RA = 2147843888u;
            Dispatcher.Call(c, m, 2147934668u);
            c.V0 = m.ReadU32(c.S2 - 28512u);
            m.WriteU16(c.V0 + 1156u, (ushort)(c.S1 & 0xFFFFu));
            // Both branches store 410 at +1158. Only a zero flag also clears the signed flag byte
            // at 2149384192-28428.
            if (c.S4 != 0u) {
                m.WriteU16(c.V0 + 1158u, (ushort)(c.S0 & 0xFFFFu));
            } else {
                m.WriteU16(c.V0 + 1158u, (ushort)(c.S0 & 0xFFFFu));
                c.V0 = 2149384192u;
                m.WriteU8(c.V0 - 28428u, (byte)(0u & 0xFFu));
            }
            c.A0 = 0u;
            c.V0 = 2147876864u;
            // A2 is the table that func_80058108 indexes as table + code*8. Its bytes +4 and +28
            // start cleared.
            c.A2 = c.V0 - 11708u;
            c.S0 = 2149384192u;
            m.WriteU8(c.A2 + 4u, (byte)(0u & 0xFFu));
            m.WriteU8(c.A2 + 28u, (byte)(0u & 0xFFu));
            c.V0 = (uint)m.ReadU8(c.S3 + 576u);
            // Both bytes are set to 1 only if this flag byte is 0 and Q+576 is nonzero. For
            // example, Q+576 = 3 with flag 0 gives A0 = 1 and both bytes become 1. With a nonzero
            // flag A0 stays 0.
            c.V1 = (uint)(sbyte)m.ReadU8(c.S0 - 28428u);
            if (c.V1 != 0u) {
                c.V0 = ((c.A0 < c.V0) ? 1u : 0u);
            } else {
                c.V0 = ((c.A0 < c.V0) ? 1u : 0u);
                c.A0 = c.V0 & 1u;
            }
            if (c.A0 == 0u) {
                c.V0 = 1u;
            } else {
                c.V0 = 1u;
                m.WriteU8(c.A2 + 4u, (byte)(c.V0 & 0xFFu));
                m.WriteU8(c.A2 + 28u, (byte)(c.V0 & 0xFFu));
            }
            // This byte, at 2149384192-26400+49020+10, is also what func_80058108 compares with 1
            // and 10 before using a table entry.
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 26400u;
            c.V1 = 49020u;
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)m.ReadU8(c.V0 + 10u);
            c.V0 = 10u;
            if (c.V1 == c.V0) {
                c.V1 = 2147876864u;
            } else {
                // If that byte is not 10, 6 is written to the halfwords at 2147876864-11644 and
                // -11640. The 8 bytes at table+48 are copied over table+40, and byte +6 of the
                // entry at table+56 is copied into its byte +5.
                c.V1 = 2147876864u;
                c.A0 = 6u;
                c.V0 = 2147876864u;
                c.V0 = c.V0 - 11652u;
                m.WriteU16(c.V1 - 11644u, (ushort)(c.A0 & 0xFFFFu));
                c.A1 = (uint)m.ReadU8(c.V0 + 6u);
                c.V1 = c.V1 - 11644u;
                m.WriteU16(c.V1 + 4u, (ushort)(c.A0 & 0xFFFFu));
                c.A3 = m.ReadU32(c.A2 + 48u);
                c.T0 = m.ReadU32(c.A2 + 52u);
                m.WriteU32(c.A2 + 40u, c.A3);
                m.WriteU32(c.A2 + 44u, c.T0);
                m.WriteU8(c.V0 + 5u, (byte)(c.A1 & 0xFFu));
            }
            // Both paths call routine 2147929548 on the record at 2147876864-11644 with A1 =
            // 2147811328+31344 and A2 = 0.
            if (c.S4 == 0u) {
                c.A1 = 2147811328u;
            } else {
                c.A1 = 2147811328u;
                c.S0 = 2147876864u;
                c.S0 = c.S0 - 11644u;
                c.A0 = c.S0;
                c.A1 = c.A1 + 31344u;
                // With a nonzero flag, the halfword at +6 is saved sign-extended in S1 and its low
                // 16 bits are written back after the call.
                c.S1 = (uint)(short)m.ReadU16(c.S0 + 6u);
                c.A2 = 0u;
                c.RA = 2147844096u;
                Dispatcher.Call(c, m, 2147929548u);
                m.WriteU16(c.S0 + 6u, (ushort)(c.S1 & 0xFFFFu));
                goto L0;
            }
            c.A0 = 2147876864u;
            c.A0 = c.A0 - 11644u;
            c.A1 = c.A1 + 31344u;
            c.A2 = 0u;
            c.RA = 2147844124u;
            Dispatcher.Call(c, m, 2147929548u);
            // With a zero flag, the byte at 2149384192-28428 is cleared again after the call. S0
            // still holds 2149384192 from the earlier load.
            m.WriteU8(c.S0 - 28428u, (byte)(0u & 0xFFu));
        L0:
            c.V0 = (uint)m.ReadU8(c.S3 + 577u);
            if (c.V0 == 0u) {
                c.S0 = 2149384192u;
            } else {
                c.S0 = 2149384192u;
                // Fills the header at P+544: halfword +0 = 32727, +2 = 9, byte +8 = 1, byte +9 =
                // 64, and word +4 copied from a global. The routine is then called on P+556 with
                // A1 = 655360.
                c.A1 = 655360u;
                c.A0 = m.ReadU32(c.S0 - 28512u);
                c.V0 = 64u;
                c.V1 = c.A0 + 544u;
                m.WriteU8(c.V1 + 9u, (byte)(c.V0 & 0xFFu));
                c.V0 = 1u;
                m.WriteU8(c.V1 + 8u, (byte)(c.V0 & 0xFFu));
                c.V0 = 32727u;
                m.WriteU16(c.A0 + 544u, (ushort)(c.V0 & 0xFFFFu));
                c.V0 = 9u;
                m.WriteU16(c.V1 + 2u, (ushort)(c.V0 & 0xFFFFu));
                c.V0 = 2148204544u;
                c.V0 = m.ReadU32(c.V0 - 24832u);
                c.A0 = c.A0 + 556u;
                m.WriteU32(c.V1 + 4u, c.V0);
                c.RA = 2147844208u;
                Dispatcher.Call(c, m, 2147926644u);
                // Sets up P+868 with 200 in both A1 and A2.
                c.A1 = 200u;
                c.A0 = m.ReadU32(c.S0 - 28512u);
                c.A2 = c.A1;
                c.A0 = c.A0 + 868u;
                c.RA = 2147844228u;
                Dispatcher.Call(c, m, 2147784576u);
            }
            // P+1088 is set up with A1 = 2149384192-26400+49052 and A2 = Q+532. P+1112 is cleared
            // and P+1116 is set up with -1. func_80058108 calls into both objects on every run.
            c.A1 = 2149384192u;
            c.A1 = c.A1 - 26400u;
            c.V0 = 49052u;
            c.A1 = c.A1 + c.V0;
            c.S0 = 2149384192u;
            c.A0 = m.ReadU32(c.S0 - 28512u);
            c.A2 = c.S3 + 532u;
            c.A0 = c.A0 + 1088u;
            c.RA = 2147844264u;
            Dispatcher.Call(c, m, 2147781592u);
            c.V0 = m.ReadU32(c.S0 - 28512u);
            c.A1 = uint.MaxValue;
            c.A0 = c.V0 + 1116u;
            m.WriteU16(c.V0 + 1112u, (ushort)(0u & 0xFFFFu));
            c.RA = 2147844284u;
            Dispatcher.Call(c, m, 2147927216u);
            // Restores the callee-saved registers and RA from the slots written on entry.
            c.RA = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Moves the byte at 2149384192-26400+181 through 0, 1, 2, 3 and back to 0. For example, 3
        /// becomes 4, fails V1 &lt; 4 and is stored as 0. The byte is zero-extended first, so any
        /// stored value of 3 or more also resets (255+1 = 256 gives 0). func_80058108 calls it by
        /// its address 2147844316.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800580DC(CpuContext c, IMemory m) {
            // func_800580DC @ 0x800580DC
            c.V0 = 2149384192u;
            c.A0 = c.V0 - 26400u;
            c.V1 = (uint)m.ReadU8(c.A0 + 181u);
            c.V1 = c.V1 + 1u;
            c.V0 = ((c.V1 < 4u) ? 1u : 0u);
            if (c.V0 == 0u) {
                c.V1 = 0u;
            }
            m.WriteU8(c.A0 + 181u, (byte)(c.V1 & 0xFFu));
        }

        /// <summary>
        /// Takes a flag in A0 (S7) and returns S5 in V0. S5 is 1 exactly on the paths that end in
        /// routine 2147779492 with Q in A0, and 0 otherwise. S6 is set on those same paths and
        /// selects the cleanup after L14. S4 is the record set up by func_80057EAC.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80058108(CpuContext c, IMemory m) {
            // func_80058108 @ 0x80058108
            c.SP = c.SP - 56u;
            c.V0 = 2149384192u;
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = m.ReadU32(c.V0 - 28508u);
            m.WriteU32(c.SP + 44u, c.S7);
            c.S7 = c.A0;
            m.WriteU32(c.SP + 36u, c.S5);
            c.S5 = 0u;
            m.WriteU32(c.SP + 40u, c.S6);
            c.S6 = c.S5;
            m.WriteU32(c.SP + 48u, c.RA);
            m.WriteU32(c.SP + 32u, c.S4);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            c.S4 = m.ReadU32(c.S3 + 456u);
            // The signed read decides whether counting is active, and the unsigned copy is what
            // gets decremented. A value of 16 becomes 15. A value of 0 or any halfword with the
            // top bit set, such as 0xFFFF, is left alone.
            c.V0 = (uint)(short)m.ReadU16(c.S4 + 20u);
            c.V1 = (uint)m.ReadU16(c.S4 + 20u);
            if ((int)c.V0 <= (int)0) {
                c.S2 = c.S3 + 424u;
            } else {
                c.S2 = c.S3 + 424u;
                c.V0 = c.V1 - 1u;
                m.WriteU16(c.S4 + 20u, (ushort)(c.V0 & 0xFFFFu));
                // Shifting left by 16 tests only the low 16 bits of the decremented value, so the
                // one-time step runs just when 1 becomes 0.
                c.V0 = c.V0 << 16;
                if (c.V0 != 0u) {
                    c.S1 = 2149384192u;
                    goto L0;
                }
                
                c.S1 = 2149384192u;
                c.S0 = 2147876864u;
                c.S0 = c.S0 - 11644u;
                c.A0 = c.S0;
                c.RA = 2147844480u;
                // One-time step: calls routine 2147929712 on the record at 2147876864-11644, sets
                // its +28 to 0xFFFF and clears the record's +22.
                Dispatcher.Call(c, m, 2147929712u);
                c.V0 = uint.MaxValue;
                m.WriteU16(c.S0 + 28u, (ushort)(c.V0 & 0xFFFFu));
                m.WriteU16(c.S4 + 22u, (ushort)(0u & 0xFFFFu));
            }

            c.S1 = 2149384192u;
        L0:
            c.S0 = m.ReadU32(c.S1 - 28512u);
            c.A0 = c.S0 + 1088u;
            c.RA = 2147844508u;
            Dispatcher.Call(c, m, 2147925604u);
            c.A0 = c.S0 + 1116u;
            c.RA = 2147844516u;
            Dispatcher.Call(c, m, 2147927424u);
            c.V0 = (uint)m.ReadU8(c.S3 + 577u);
            if (c.V0 != 0u) {
                c.A0 = m.ReadU32(c.S1 - 28512u);
                c.A1 = m.ReadU32(c.S3 + 564u);
                c.A0 = c.A0 + 868u;
                c.RA = 2147844548u;
                Dispatcher.Call(c, m, 2147784820u);
            }

            // S2 is the extra argument for the polls: Q+424 when the flag is nonzero, else 0.
            if (c.S7 == 0u) {
                c.S2 = 0u;
            }

            // Branches on the mode at +24: 1 and 2 have their own polls, and every other value,
            // including the initial 0, goes to L2.
            c.V1 = (uint)(short)m.ReadU16(c.S4 + 24u);
            c.V0 = 1u;
            if (c.V1 == c.V0) {
                c.V0 = 2u;
            } else {
                c.V0 = 2u;
                if (c.V1 != c.V0) {
                    c.A1 = 0u;
                    goto L2;
                }
                
                // Mode 2 polls P+1304 with 0 and P+1156 with S2. This is the reverse of mode 1,
                // and the second poll's V0 becomes the code in S0.
                c.A1 = 0u;
                c.A0 = 2147876864u;
                c.A0 = c.A0 - 11644u;
                c.A1 = 0u;
                c.RA = 2147844600u;
                Dispatcher.Call(c, m, 2147930052u);
                c.A0 = m.ReadU32(c.S1 - 28512u);
                c.A1 = 0u;
                c.A0 = c.A0 + 1304u;
                c.RA = 2147844616u;
                Dispatcher.Call(c, m, 2147935292u);
                c.A0 = m.ReadU32(c.S1 - 28512u);
                c.A1 = c.S2;
                c.A0 = c.A0 + 1156u;
                c.RA = 2147844632u;
                Dispatcher.Call(c, m, 2147935292u);
                c.S0 = c.V0;
                // Mode 2 codes: -2 and -3 do nothing and keep the mode. -1 calls routine
                // 2147878976 with 2 and resets the mode to 0. Any value of 0 or more, or below -3,
                // takes the hand-off below.
                c.V0 = (uint)((int)c.S0 < -3 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = (uint)((int)c.S0 < -1 ? 1 : 0);
                } else {
                    c.V0 = (uint)((int)c.S0 < -1 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = uint.MaxValue;
                        goto L14;
                    }
                    
                    c.V0 = uint.MaxValue;
                    if (c.S0 == c.V0) {
                        c.A0 = 2u;
                        goto L1;
                    }
                    
                    c.A0 = 2u;
                }
                // Stores the code's low byte at two places, 2149384192-26400+49112+143 and +31886.
                // The +31886 byte is what L6 later turns into P+1281. Q+124 is then loaded from
                // the record's +26, which L6 stored.
                c.A0 = 3u;
                c.V1 = 2149384192u;
                c.V1 = c.V1 - 26400u;
                c.V0 = 49112u;
                c.V0 = c.V1 + c.V0;
                m.WriteU8(c.V0 + 143u, (byte)(c.S0 & 0xFFu));
                m.WriteU8(c.V1 + 31886u, (byte)(c.S0 & 0xFFu));
                c.RA = 2147844696u;
                Dispatcher.Call(c, m, 2147878976u);
                c.S6 = 1u;
                c.A0 = c.S3;
                c.A1 = 2147876864u;
                c.V0 = (uint)(short)m.ReadU16(c.S4 + 26u);
                c.A1 = c.A1 - 20944u;
                goto L12;
            }

            // Mode 1 polls P+1156 with 0, then P+1304 with S2.
            c.A0 = 2147876864u;
            c.A0 = c.A0 - 11644u;
            c.A1 = 0u;
            c.RA = 2147844736u;
            Dispatcher.Call(c, m, 2147930052u);
            c.A0 = m.ReadU32(c.S1 - 28512u);
            c.A1 = 0u;
            c.A0 = c.A0 + 1156u;
            c.RA = 2147844752u;
            Dispatcher.Call(c, m, 2147935292u);
            c.A0 = m.ReadU32(c.S1 - 28512u);
            c.A1 = c.S2;
            c.A0 = c.A0 + 1304u;
            c.RA = 2147844768u;
            Dispatcher.Call(c, m, 2147935292u);
            c.S0 = c.V0;
            c.V0 = uint.MaxValue;
            // Mode 1 codes: -1 calls the routine with 2 and resets the mode. Any positive code or
            // one below -3 calls it with 1 and resets. -2 and -3 do nothing. 0 calls it with 3,
            // sets Q+124 to 2 and hands off.
            if (c.S0 != c.V0) {
                if ((int)c.S0 >= (int)0) {
                    c.V0 = (uint)((int)c.S0 < -3 ? 1 : 0);
                } else {
                    c.V0 = (uint)((int)c.S0 < -3 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.A0 = 1u;
                        goto L1;
                    }
                    
                    c.A0 = 1u;
                    goto L14;
                }
                if (c.S0 != 0u) {
                    c.A0 = 1u;
                    goto L1;
                }
                
                c.A0 = 1u;
                c.A0 = 3u;
                c.RA = 2147844824u;
                Dispatcher.Call(c, m, 2147878976u);
                c.S6 = 1u;
                c.V0 = 2u;
                m.WriteU8(c.S3 + 124u, (byte)(c.V0 & 0xFFu));
                c.A0 = c.S3;
                c.A1 = 2147876864u;
                c.A1 = c.A1 - 20944u;
                goto L10;
            }
            
            c.A0 = 2u;
        // L1 calls routine 2147878976 with the argument chosen above and returns the record to
        // mode 0.
        L1:
            c.RA = 2147844864u;
            Dispatcher.Call(c, m, 2147878976u);
            m.WriteU16(c.S4 + 24u, (ushort)(0u & 0xFFFFu));
            goto L14;

        // Mode 0 (and any other value) polls both objects with 0, then takes the code in S0 from
        // routine 2147930052 on the record at 2147876864-11644, called with S2.
        L2:
            c.A0 = m.ReadU32(c.S1 - 28512u);
            c.A0 = c.A0 + 1156u;
            c.RA = 2147844884u;
            Dispatcher.Call(c, m, 2147935292u);
            c.A0 = m.ReadU32(c.S1 - 28512u);
            c.A1 = 0u;
            c.A0 = c.A0 + 1304u;
            c.RA = 2147844900u;
            Dispatcher.Call(c, m, 2147935292u);
            c.A0 = 2147876864u;
            c.A0 = c.A0 - 11644u;
            c.A1 = c.S2;
            c.RA = 2147844916u;
            Dispatcher.Call(c, m, 2147930052u);
            c.S0 = c.V0;
            // Code -3 calls routine 2147878976 with 6. -2 does nothing. -1 and -4 call it with 0.
            // Any other code goes to L4 as a table index.
            c.V0 = 4294967293u;
            if (c.S0 == c.V0) {
                c.V0 = (uint)(c.S0 < unchecked((uint)((int)(-2))) ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.S0 < (int)-2 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = 4294967292u;
                } else {
                    c.V0 = 4294967292u;
                    if (c.S0 == c.V0) {
                        c.V0 = 2147876864u;
                        goto L3;
                    }
                    
                    c.V0 = 2147876864u;
                    c.V0 = c.V0 - 11708u;
                    goto L4;
                }
                c.V0 = 4294967294u;
                if (c.S0 == c.V0) {
                    c.V0 = uint.MaxValue;
                    goto L14;
                }
                
                c.V0 = uint.MaxValue;
                if (c.S0 == c.V0) {
                    c.V0 = 2147876864u;
                    goto L3;
                }
                
                c.V0 = 2147876864u;
                c.V0 = c.V0 - 11708u;
                goto L4;
            }
            
            c.A0 = 6u;
            c.RA = 2147844992u;
            Dispatcher.Call(c, m, 2147878976u);
            goto L14;
            
        L3:
            c.A0 = 0u;
            c.RA = 2147845008u;
            Dispatcher.Call(c, m, 2147878976u);
            goto L14;

        L4:
            c.A0 = c.S0 << 3;
            c.A0 = c.A0 + c.V0;
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 26400u;
            c.V1 = 49020u;
            c.V0 = c.V0 + c.V1;
            c.S2 = 1u;
            // The entry byte is only checked when the byte at +49020+10 is 1 or 10. Any other
            // value goes straight to L8.
            c.V1 = (uint)m.ReadU8(c.V0 + 10u);
            c.S1 = (uint)(sbyte)m.ReadU8(c.A0 + 5u);
            if (c.V1 == c.S2) {
                c.V0 = 10u;
            } else {
                c.V0 = 10u;
                if (c.V1 != c.V0) {
                    goto L8;
                }
                
            }
            
            // Entry byte 1 or 4 goes to L6, 2 to L7 and -5 to L5. Every other value goes to L8.
            if (c.S1 == c.S2) {
                c.V0 = (uint)((int)c.S1 < (int)2 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.S1 < (int)2 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = 4294967291u;
                } else {
                    c.V0 = 4294967291u;
                    if (c.S1 != c.V0) {
                        goto L8;
                    }
                    
                    goto L5;
                }
                c.V0 = 2u;
                if (c.S1 == c.V0) {
                    c.V0 = 4u;
                    goto L7;
                }
                
                c.V0 = 4u;
                if (c.S1 == c.V0) {
                    c.V0 = 2149384192u;
                    goto L6;
                }
                
                c.V0 = 2149384192u;
                goto L8;

            L5:
                c.A0 = 1u;
                c.RA = 2147845136u;
                Dispatcher.Call(c, m, 2147878976u);
                c.RA = 2147845144u;
                Dispatcher.Call(c, m, 2147844316u);
                goto L14;
            }
            
            c.V0 = 2149384192u;
        L6:
            c.S0 = c.V0 - 26400u;
            c.V0 = 49020u;
            c.V0 = c.S0 + c.V0;
            // Tests bit 3 of the word at +49020+1416. For example, 0x0C has it set and hands off
            // with Q+124 set to the entry byte.
            c.V0 = m.ReadU32(c.V0 + 1416u);
            c.V0 = c.V0 >> 3;
            c.V0 = c.V0 & 1;
            if (c.V0 != 0u) {
                c.A0 = 3u;
                c.RA = 2147845200u;
                Dispatcher.Call(c, m, 2147878976u);
                c.S6 = 1u;
                m.WriteU8(c.S3 + 124u, (byte)(c.S1 & 0xFFu));
                c.A0 = c.S3;
                c.A1 = 2147876864u;
                c.A1 = c.A1 - 20944u;
                goto L10;
            }
            
            // With bit 3 clear, mode 2 is entered. The routine is called with 1, and P+1281
            // becomes 1 if the +31886 byte is nonzero. Routine 2147935112 runs on P+1156, the mode
            // is set to 2, and the entry byte is kept in +26 for mode 2's hand-off.
            c.A0 = 1u;
            c.RA = 2147845232u;
            Dispatcher.Call(c, m, 2147878976u);
            c.A0 = 2149384192u;
            c.V0 = (uint)m.ReadU8(c.S0 + 31886u);
            c.V1 = m.ReadU32(c.A0 - 28512u);
            c.V0 = (uint)((0u < c.V0) ? 1 : 0);
            m.WriteU8(c.V1 + 1281u, (byte)(c.V0 & 0xFFu));
            c.A0 = m.ReadU32(c.A0 - 28512u);
            c.A0 = c.A0 + 1156u;
            c.RA = 2147845264u;
            Dispatcher.Call(c, m, 2147935112u);
            c.V0 = 2u;
            m.WriteU16(c.S4 + 24u, (ushort)(c.V0 & 0xFFFFu));
            m.WriteU16(c.S4 + 26u, (ushort)(c.S1 & 0xFFFFu));
            goto L14;

        L7:
            c.A0 = 1u;
            c.RA = 2147845288u;
            Dispatcher.Call(c, m, 2147878976u);
            c.S0 = 2149384192u;
            c.A0 = m.ReadU32(c.S0 - 28512u);
            c.A0 = c.A0 + 1304u;
            c.RA = 2147845304u;
            Dispatcher.Call(c, m, 2147935112u);
            c.V0 = m.ReadU32(c.S0 - 28512u);
            m.WriteU8(c.V0 + 1429u, (byte)(c.S2 & 0xFFu));
            m.WriteU16(c.S4 + 24u, (ushort)(c.S2 & 0xFFFFu));
            goto L14;

        L8:
            c.A0 = 3u;
            c.RA = 2147845332u;
            Dispatcher.Call(c, m, 2147878976u);
            c.V0 = 4294967293u;
            if (c.S1 == c.V0) {
                c.S6 = 1u;
            } else {
                c.S6 = 1u;
                c.V0 = 4294967294u;
                if (c.S1 == c.V0) {
                    c.A0 = c.S3;
                    goto L9;
                }
                
                c.A0 = c.S3;
                c.A1 = 2147876864u;
                goto L11;
            }
            
            c.A1 = 2147876864u;
            c.A1 = c.A1 - 11840u;
            c.S5 = 1u;
            c.V0 = 2149384192u;
            c.A0 = m.ReadU32(c.V0 - 28508u);
            c.V0 = 2149384192u;
            m.WriteU8(c.V0 - 28428u, (byte)(c.S6 & 0xFFu));
            goto L13;

        L9:
            c.A1 = 2147876864u;
            c.A1 = c.A1 - 19172u;
        L10:
            c.S5 = 1u;
            c.RA = 2147845412u;
            Dispatcher.Call(c, m, 2147779492u);
            goto L14;

        L11:
            c.A1 = c.A1 - 20944u;
            c.V1 = 2147876864u;
            c.V1 = c.V1 - 11708u;
            // Re-reads byte +5 of entry S0, the same value already held in S1, for storage in
            // Q+124.
            c.V0 = c.S0 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 5u);
        L12:
            c.S5 = 1u;
            m.WriteU8(c.A0 + 124u, (byte)(c.V0 & 0xFFu));
        L13:
            c.RA = 2147845460u;
            Dispatcher.Call(c, m, 2147779492u);
        L14:
            if (c.S6 == 0u) {
                c.A0 = 2147876864u;
            } else {
                c.A0 = 2147876864u;
                c.A0 = c.A0 - 11644u;
                c.RA = 2147845476u;
                Dispatcher.Call(c, m, 2147929816u);
                c.V0 = 2149384192u;
                c.A0 = m.ReadU32(c.V0 - 28512u);
                c.V1 = c.A0 + 1088u;
                c.V0 = (uint)m.ReadU16(c.V1 + 4u);
                c.A0 = c.A0 + 1116u;
                // Stores the bitwise complement of P+1088's halfword +4 at its +24. For example,
                // 0x0005 becomes 0xFFFA.
                c.V0 = ~(0u | c.V0);
                m.WriteU16(c.V1 + 24u, (ushort)(c.V0 & 0xFFFFu));
                c.RA = 2147845512u;
                Dispatcher.Call(c, m, 2147927368u);
                c.V0 = uint.MaxValue;
                // Puts the record's +22 back to 0xFFFF, the value func_80057EAC starts with. The
                // one-time countdown step sets it to 0.
                m.WriteU16(c.S4 + 22u, (ushort)(c.V0 & 0xFFFFu));
            }

            // V0 is 1 after a hand-off and 0 otherwise.
            c.V0 = c.S5;
            c.RA = m.ReadU32(c.SP + 48u);
            c.S7 = m.ReadU32(c.SP + 44u);
            c.S6 = m.ReadU32(c.SP + 40u);
            c.S5 = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 56u;
        }
    }
}
