/*
 * Routines that work on an emulated register file (CpuContext) and memory (IMemory), taking
 * arguments in A0–A3. Most keep RA and the S registers they use in a stack frame below SP, and
 * they reach other routines through Dispatcher.Call with a target address after loading RA with
 * the return address. Several methods share one node layout: a halfword key at +0, a halfword
 * count at +2, a next pointer at +4, a slice pointer at +8 and an entry pointer at +0xC.
 * gt2_main_task0750 keeps such nodes ordered by key, gt2_unknown_task1C and
 * gt2_main_sharedovr_func504 give them buffer slices, and gt2_main_sharedovr_func504 and
 * gt2_main_sharedovr_func10 chain pool entries together through partial-word reads and writes.
 * gt2_main_task074, gt2_main_sharedovr_func501 and gt2_main_sharedovr_func502 describe a buffer
 * and switch between its two halves.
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
        #region Recompiled Code

        /// <summary>
        /// Takes the object in S2, a request in A1, a value in A2 and a pass-through argument in
        /// S3. Bytes 2–5 of the request become four halfwords in a local buffer at SP+0x10. It then
        /// records A2, looks up a handler pair through 2148006852, runs the first handler or a
        /// fallback, runs the second handler if present, and ticks the halfword counter at S2+0x60.
        /// It expects the caller to have saved RA and S0–S3 in a 0x38-byte frame, which it
        /// releases.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007FD2C(CpuContext c, IMemory m) {
            c.V0 = (uint)m.ReadU8(c.A1 + (uint)0x2);
            c.V1 = (uint)m.ReadU8(c.A1 + (uint)0x3);
            c.A0 = (uint)m.ReadU8(c.A1 + (uint)0x4);
            c.A1 = (uint)m.ReadU8(c.A1 + (uint)0x5);
            m.WriteU16(c.SP + (uint)0x10, (ushort)c.V0);
            m.WriteU16(c.SP + (uint)0x12, (ushort)c.V1);
            m.WriteU16(c.SP + (uint)0x14, (ushort)c.A0);
            m.WriteU16(c.SP + (uint)0x16, (ushort)c.A1);
            c.A0 = c.S2;
            c.S1 = c.ZR;
            c.S0 = (uint)m.ReadU8(c.S2 + (uint)0x2);
            // S1 is zero here, so V0 becomes 1 when A2 is nonzero and 0 otherwise (A2 = 0 gives 0,
            // A2 = 7 gives 1); the result goes to S2+3.
            c.V0 = (c.S1 < c.A2) ? 1u : 0u;
            m.WriteU8(c.S2 + (uint)0x3, (byte)c.V0);
            m.WriteU8(c.S2 + (uint)0x2, (byte)c.A2);
            // The XOR followed by the compare-below-1 turns equality into a flag. S0 is 1 when the
            // byte read from S2+2 before it was overwritten equals A2, and 0 otherwise.
            c.V0 = c.S0 ^ c.A2;
            c.S0 = (c.V0 < 1u) ? 1u : 0u;
            c.RA = 2148007324u;
            // The lookup returns 0 or a pointer whose words at +4 and +8 are used as routine
            // addresses. V1 and S1 stay 0 when it returns 0.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148006852u);
            c.V1 = c.S1;
            if (c.V0 != 0u)
            {
                c.V1 = m.ReadU32(c.V0 + (uint)0x4);
                c.S1 = m.ReadU32(c.V0 + (uint)0x8);
            }
            c.A0 = c.S2;
            // The first handler receives the object in A0, S3 in A1, the local halfword buffer in
            // A2 and the same-value flag in A3.
            if (c.V1 != 0u)
            {
                c.A1 = c.S3;
                c.A2 = c.SP + (uint)0x10;
                c.A3 = c.S0;
                c.RA = 2148007384u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
            }
            else
            {
                // With no first handler, 2148022452 is called on the sub-block at S2+0xC with 0 as
                // its second argument, and the halfword at S2+0x48 is cleared afterwards.
                c.A0 = c.S2 + (uint)0xC;
                c.A1 = c.ZR;
                c.RA = 2148007360u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148022452u);
                m.WriteU16(c.S2 + (uint)0x48, (ushort)0);
            }
            // The second handler runs after either branch whenever its address is nonzero, with
            // only the object as argument.
            if (c.S1 != 0u)
            {
                c.A0 = c.S2;
                c.RA = 2148007400u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.S1);
            }
            // Decrements the halfword at S2+0x60 and sign-extends the stored 16-bit result so it
            // can be compared with -1 held in V1.
            c.V0 = (uint)m.ReadU16(c.S2 + (uint)0x60);
            c.V1 = uint.MaxValue;
            c.V0 = c.V0 - 1u;
            m.WriteU16(c.S2 + (uint)0x60, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            // Only the step from 0 to 0xFFFF (sign-extended -1) clears the four halfwords at
            // S2+0x5A..0x60. The last of them is the counter itself, so a counter at 0 comes back
            // as 0, not 0xFFFF, while a counter at 5 just becomes 4. Both branches return S2+0x5A
            // in V0.
            if (c.V0 != c.V1)
            {
                c.V0 = c.S2 + (uint)0x5A;
            }
            else
            {
                c.V0 = c.S2 + (uint)0x5A;
                m.WriteU16(c.V0, (ushort)0);
                m.WriteU16(c.V0 + (uint)0x2, (ushort)0);
                m.WriteU16(c.V0 + (uint)0x4, (ushort)0);
                m.WriteU16(c.V0 + (uint)0x6, (ushort)0);
            }
            // Restores RA and S0–S3 from the frame the caller built and drops all 0x38 bytes of
            // it.
            c.RA = m.ReadU32(c.SP + (uint)0x30);
            c.S3 = m.ReadU32(c.SP + (uint)0x2C);
            c.S2 = m.ReadU32(c.SP + (uint)0x28);
            c.S1 = m.ReadU32(c.SP + (uint)0x24);
            c.S0 = m.ReadU32(c.SP + (uint)0x20);
            c.SP = c.SP + (uint)0x38;
        }

        /// <summary>
        /// Runs the same steps as entry_8007FD2C, except that it builds only two halfwords in the
        /// local buffer at SP+0x10 before the first handler sees it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007FD50(CpuContext c, IMemory m) {
            c.V0 = (uint)m.ReadU8(c.A1 + (uint)0x3);
            c.V1 = (uint)m.ReadU8(c.A1 + (uint)0x2);
            c.A0 = (uint)m.ReadU8(c.A1 + (uint)0x4);
            // Bytes 2 and 3 combine little-endian into one halfword (byte 2 = 0x34 and byte 3 =
            // 0x12 give 0x1234), and byte 4 becomes the second halfword.
            c.V0 = c.V0 << 8;
            c.V1 = c.V1 | c.V0;
            m.WriteU16(c.SP + (uint)0x10, (ushort)c.V1);
            m.WriteU16(c.SP + (uint)0x12, (ushort)c.A0);
            c.A0 = c.S2;
            c.S1 = c.ZR;
            c.S0 = (uint)m.ReadU8(c.S2 + (uint)0x2);
            // Sets the nonzero-A2 flag at S2+3 and the new byte at S2+2, and makes S0 1 when that
            // byte did not change, as in entry_8007FD2C.
            c.V0 = (c.S1 < c.A2) ? 1u : 0u;
            m.WriteU8(c.S2 + (uint)0x3, (byte)c.V0);
            m.WriteU8(c.S2 + (uint)0x2, (byte)c.A2);
            c.V0 = c.S0 ^ c.A2;
            c.S0 = (c.V0 < 1u) ? 1u : 0u;
            c.RA = 2148007324u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148006852u);
            c.V1 = c.S1;
            if (c.V0 != 0u)
            {
                c.V1 = m.ReadU32(c.V0 + (uint)0x4);
                c.S1 = m.ReadU32(c.V0 + (uint)0x8);
            }
            c.A0 = c.S2;
            if (c.V1 != 0u)
            {
                c.A1 = c.S3;
                c.A2 = c.SP + (uint)0x10;
                c.A3 = c.S0;
                c.RA = 2148007384u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
            }
            else
            {
                c.A0 = c.S2 + (uint)0xC;
                c.A1 = c.ZR;
                c.RA = 2148007360u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148022452u);
                m.WriteU16(c.S2 + (uint)0x48, (ushort)0);
            }
            if (c.S1 != 0u)
            {
                c.A0 = c.S2;
                c.RA = 2148007400u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.S1);
            }
            // Same counter tick: a counter at 0 wraps to -1, which clears S2+0x5A..0x60 and so
            // also returns the counter to 0.
            c.V0 = (uint)m.ReadU16(c.S2 + (uint)0x60);
            c.V1 = uint.MaxValue;
            c.V0 = c.V0 - 1u;
            m.WriteU16(c.S2 + (uint)0x60, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (c.V0 != c.V1)
            {
                c.V0 = c.S2 + (uint)0x5A;
            }
            else
            {
                c.V0 = c.S2 + (uint)0x5A;
                m.WriteU16(c.V0, (ushort)0);
                m.WriteU16(c.V0 + (uint)0x2, (ushort)0);
                m.WriteU16(c.V0 + (uint)0x4, (ushort)0);
                m.WriteU16(c.V0 + (uint)0x6, (ushort)0);
            }
            c.RA = m.ReadU32(c.SP + (uint)0x30);
            c.S3 = m.ReadU32(c.SP + (uint)0x2C);
            c.S2 = m.ReadU32(c.SP + (uint)0x28);
            c.S1 = m.ReadU32(c.SP + (uint)0x24);
            c.S0 = m.ReadU32(c.SP + (uint)0x20);
            c.SP = c.SP + (uint)0x38;
        }

        /// <summary>
        /// Calls 2148059496 with 0, then calls 2148056564 with 0 and keeps its result. It writes
        /// three words at fixed addresses, then calls 2148056564 again with the kept result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_sysinit_gpu_setup(CpuContext c, IMemory m) {
            c.SP = c.SP - (uint)0x18;
            m.WriteU32(c.SP + (uint)0x10, c.RA);
            c.A0 = c.ZR;
            c.RA = 2148007492u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148059496u);
            c.A0 = c.ZR;
            c.RA = 2148007500u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148056564u);
            // Builds A1 = 0x1F801080 and A2 = 0x1F801810 from upper and lower halves; the writes
            // below go to fixed offsets from them.
            c.A1 = (uint)0x1F80 << 16;
            c.A1 = c.A1 | (uint)(int)(ushort)0x1080;
            c.A2 = (uint)0x1F80 << 16;
            c.A2 = c.A2 | (uint)(int)(ushort)0x1810;
            c.V1 = (uint)(int)(short)0x401;
            m.WriteU32(c.A1 + (uint)0x28, c.V1);
            // Read-modify-write: OR-ing in 0x800 sets that one bit at A1+0x70 and leaves every
            // other bit as it was.
            c.V1 = m.ReadU32(c.A1 + (uint)0x70);
            c.A0 = c.V0;
            c.V1 = c.V1 | (uint)(int)(ushort)0x800;
            m.WriteU32(c.A1 + (uint)0x70, c.V1);
            m.WriteU32(c.A2 + (uint)0x4, 0u);
            c.RA = 2148007548u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148056564u);
            c.RA = m.ReadU32(c.SP + (uint)0x10);
            c.SP = c.SP + (uint)0x18;
        }

        /// <summary>
        /// Calls 2148010072 with the object in A0, then stores 0x80090630 in its word at offset 0
        /// and 2 in its byte at 0x1E, and returns the object in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task0710(CpuContext c, IMemory m) {
            c.SP = c.SP - (uint)0x18;
            m.WriteU32(c.SP + (uint)0x10, c.S0);
            m.WriteU32(c.SP + (uint)0x14, c.RA);
            c.S0 = c.A0;
            c.RA = 2148007584u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148010072u);
            c.V0 = c.S0;
            c.V1 = (uint)0x8009 << 16;
            c.V1 = c.V1 + (uint)0x630;
            // These stores happen after the call returns, so they are the values left at offsets 0
            // and 0x1E whatever the call wrote there.
            m.WriteU32(c.V0 + (uint)0x0, c.V1);
            c.V1 = (uint)(int)(short)0x2;
            m.WriteU8(c.V0 + (uint)0x1E, (byte)c.V1);
            c.RA = m.ReadU32(c.SP + (uint)0x14);
            c.S0 = m.ReadU32(c.SP + (uint)0x10);
            c.SP = c.SP + (uint)0x18;
        }

        /// <summary>
        /// Stores 0x80090630 at the object's offset 0 before calling 2148010180, the reverse of the
        /// order in gt2_main_task0710, so the called routine already sees that value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task0780(CpuContext c, IMemory m) {
            c.SP = c.SP - (uint)0x18;
            c.V0 = (uint)0x8009 << 16;
            c.V0 = c.V0 + (uint)0x630;
            m.WriteU32(c.SP + (uint)0x10, c.RA);
            m.WriteU32(c.A0 + (uint)0x0, c.V0);
            c.RA = 2148007648u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148010180u);
            c.RA = m.ReadU32(c.SP + (uint)0x10);
            c.SP = c.SP + (uint)0x18;
        }

        /// <summary>
        /// Treats the word at the object's offset 0 as a table of routine addresses. It calls the
        /// entry at +0x18, then the entry at +0x34 twice, then three fixed routines: the first on
        /// the sub-object at offset 56 and the last on the object itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_sharedovr_func7(CpuContext c, IMemory m) {
            c.SP = c.SP - (uint)0x18;
            m.WriteU32(c.SP + (uint)0x10, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + (uint)0x14, c.RA);
            // The table pointer is reloaded before each indirect call, so a call that replaces the
            // word at offset 0 changes which routine the next call reaches.
            c.V0 = m.ReadU32(c.S0 + (uint)0x0);
            c.V0 = m.ReadU32(c.V0 + (uint)0x18);
            c.RA = 2148007704u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.V0 = m.ReadU32(c.S0 + (uint)0x0);
            c.V0 = m.ReadU32(c.V0 + (uint)0x34);
            c.A0 = c.S0;
            c.RA = 2148007728u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.V0 = m.ReadU32(c.S0 + (uint)0x0);
            c.V0 = m.ReadU32(c.V0 + (uint)0x34);
            c.A0 = c.S0;
            c.RA = 2148007752u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.A0 = (uint)((int)c.S0 + 56);
            c.RA = 2148007760u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148008600u);
            c.RA = 2148007768u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147987248u);
            c.A0 = c.S0;
            c.RA = 2148007776u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148011076u);
            c.RA = m.ReadU32(c.SP + (uint)0x14);
            c.S0 = m.ReadU32(c.SP + (uint)0x10);
            c.SP = c.SP + (uint)0x18;
        }

        /// <summary>
        /// Clears the halfword at A0+0x6C and sets A0+0x6E to 0 when bit 0x4 of A1 is set, or to
        /// 240 (0xF0) when it is clear. It then calls 2148010220 with A0 and A1 unchanged; for
        /// example, A1 = 5 gives 0 and A1 = 3 gives 240.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task072(CpuContext c, IMemory m) {
            c.SP = c.SP - (uint)0x18;
            c.V0 = c.A1 & (uint)(int)(ushort)0x4;
            m.WriteU32(c.SP + (uint)0x10, c.RA);
            m.WriteU16(c.A0 + (uint)0x6C, (ushort)0);
            if (c.V0 != 0u)
            {
                m.WriteU16(c.A0 + (uint)0x6E, (ushort)0);
            }
            else
            {
                c.V0 = (uint)(int)(short)0xF0;
                m.WriteU16(c.A0 + (uint)0x6E, (ushort)c.V0);
            }
            c.RA = 2148007836u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148010220u);
            c.RA = m.ReadU32(c.SP + (uint)0x10);
            c.SP = c.SP + (uint)0x18;
        }

        /// <summary>
        /// Builds four halfwords at a fixed address from the signed halfwords at offsets 0x26,
        /// 0x28, 0x2A and 0x2C. Only the second of them also gets a value chosen by the byte at
        /// 0x1D added to it. It then calls 2148011172 with the object still in A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_sharedovr_func5(CpuContext c, IMemory m) {
            c.SP = c.SP - (uint)0x18;
            m.WriteU32(c.SP + (uint)0x10, c.RA);
            c.V0 = (uint)m.ReadU8(c.A0 + (uint)0x1D);
            c.A1 = (uint)(int)(short)m.ReadU16(c.A0 + (uint)0x26);
            c.V1 = (uint)(int)(short)m.ReadU16(c.A0 + (uint)0x28);
            c.A2 = (uint)(int)(short)m.ReadU16(c.A0 + (uint)0x2A);
            c.A3 = (uint)(int)(short)m.ReadU16(c.A0 + (uint)0x2C);
            // The byte at 0x1D indexes the halfword array at 0x6C, so index 1 reads 0x6E. If that
            // holds 240 and offset 0x28 holds 16, the second stored halfword is 256.
            c.V0 = c.V0 << 1;
            c.V0 = c.A0 + c.V0;
            c.T0 = (uint)(int)(short)m.ReadU16(c.V0 + (uint)0x6C);
            c.V0 = (uint)0x801D << 16;
            // 0x801D0000 - 0x6C08 = 0x801C93F8.
            c.V0 = c.V0 - (uint)0x6C08;
            m.WriteU16(c.V0, (ushort)c.A1);
            m.WriteU16(c.V0 + (uint)0x4, (ushort)c.A2);
            m.WriteU16(c.V0 + (uint)0x6, (ushort)c.A3);
            c.V1 = c.V1 + c.T0;
            m.WriteU16(c.V0 + (uint)0x2, (ushort)c.V1);
            c.RA = 2148007924u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148011172u);
            c.RA = m.ReadU32(c.SP + (uint)0x10);
            c.SP = c.SP + (uint)0x18;
        }

        /// <summary>
        /// Releases 0x18 bytes of stack and continues into gt2_main_sharedovr_func_12, whose own
        /// 0x18-byte allocation puts its frame at the SP this method was entered with.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80080000(CpuContext c, IMemory m) {
            c.SP = c.SP + (uint)0x18;
            gt2_main_sharedovr_func_12(c, m);
        }

        /// <summary>
        /// Picks the signed halfword at offset 0x6C + 2 × (byte at 0x1D), as
        /// gt2_main_sharedovr_func5 does. It passes that halfword to 2148015916 as the second
        /// argument, with 0 as the first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_sharedovr_func_12(CpuContext c, IMemory m) {
            c.SP = c.SP - (uint)0x18;
            m.WriteU32(c.SP + (uint)0x10, c.RA);
            c.V0 = (uint)m.ReadU8(c.A0 + (uint)0x1D);
            c.V0 = c.V0 << 1;
            c.A0 = c.A0 + c.V0;
            c.A1 = (uint)(int)(short)m.ReadU16(c.A0 + (uint)0x6C);
            c.A0 = c.ZR;
            c.RA = 2148007976u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148015916u);
            c.RA = m.ReadU32(c.SP + (uint)0x10);
            c.SP = c.SP + (uint)0x18;
        }

        /// <summary>
        /// Returns 0x801F0CE0 in V0. When the word at that address is zero, it first calls
        /// 2148011676 and then calls 2148031292 with that address, 0x80090674 and 0x801F0CF0; when
        /// the word is nonzero, both calls are skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_callback_double_buffer_flip(CpuContext c, IMemory m) {
            c.V0 = (uint)0x801F << 16;
            c.V1 = m.ReadU32(c.V0 + (uint)0xCE0);
            c.SP = c.SP - (uint)0x18;
            m.WriteU32(c.SP + (uint)0x10, c.S0);
            c.S0 = c.V0 + (uint)0xCE0;
            m.WriteU32(c.SP + (uint)0x14, c.RA);
            // The check runs on every call, so the two calls repeat for as long as the word at
            // 0x801F0CE0 stays zero.
            if (c.V1 == 0u)
            {
                c.RA = 2148008028u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148011676u);
                c.A1 = (uint)0x8009 << 16;
                c.A2 = (uint)0x801F << 16;
                c.A0 = c.S0;
                // 0x80090000 + 1652 = 0x80090674 and 0x801F0000 + 3312 = 0x801F0CF0, which is 16
                // bytes past the address in S0.
                c.A1 = (uint)((int)c.A1 + 1652);
                c.A2 = (uint)((int)c.A2 + 3312);
                c.RA = 2148008052u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148031292u);
            }
            c.V0 = c.S0;
            c.RA = m.ReadU32(c.SP + (uint)0x14);
            c.S0 = m.ReadU32(c.SP + (uint)0x10);
            c.SP = c.SP + (uint)0x18;
        }

        /// <summary>
        /// Stores the buffer address from A1 at offset 4 and its size in 4-byte words at 0x14,
        /// clears the word at 0x18, then calls 2148008192 with the object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task074(CpuContext c, IMemory m) {
            c.SP = c.SP - (uint)0x18;
            // A logical shift turns the byte count into a word count and drops any remainder: 64
            // bytes and 66 bytes both give 16. The count is stored as a halfword, so only its low
            // 16 bits are kept.
            c.A2 = c.A2 >> 2;
            m.WriteU32(c.SP + (uint)0x10, c.RA);
            m.WriteU32(c.A0 + (uint)0x4, c.A1);
            m.WriteU16(c.A0 + (uint)0x14, (ushort)c.A2);
            m.WriteU32(c.A0 + (uint)0x18, 0u);
            c.RA = 2148008100u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148008192u);
            c.RA = m.ReadU32(c.SP + (uint)0x10);
            c.SP = c.SP + (uint)0x18;
        }

        /// <summary>
        /// Inserts the node in A1 into the singly linked list whose head pointer is at A0+0,
        /// keeping the list in ascending order of each node's halfword key at +0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task0750(CpuContext c, IMemory m) {
            c.A3 = c.ZR;
            c.A2 = m.ReadU32(c.A0 + (uint)0x0);
            // The keys are zero-extended halfwords, so the signed compare below orders them as
            // unsigned values from 0 to 65535.
            c.T0 = (uint)m.ReadU16(c.A1 + (uint)0x0);
            c.V1 = c.A2;
            if (c.A2 != 0u)
            {
                while (true)
                {
                    c.V0 = (uint)m.ReadU16(c.V1 + (uint)0x0);
                    c.A2 = m.ReadU32(c.V1 + (uint)0x4);
                    // The walk stops at the first node whose key is strictly greater than the new
                    // key, so a new node goes after every node with an equal key. Inserting 3 into
                    // keys 1, 3, 3, 5 gives 1, 3, 3, new 3, 5.
                    c.V0 = ((int)c.T0 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 != 0u) break;
                    // A3 trails one node behind as the predecessor and stays 0 when the new node
                    // belongs at the front.
                    c.A3 = c.V1;
                    if (c.A2 == 0u)
                    {
                        c.V1 = c.A2;
                        break;
                    }
                    c.V1 = c.A2;
                    // Polls for pending interrupts once per step of the walk.
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
            }
            // V1 is the node that will follow the new one, or 0 when the new node goes at the end,
            // which includes the empty-list case.
            m.WriteU32(c.A1 + (uint)0x4, c.V1);
            // With no predecessor the head pointer itself is replaced; this covers both an empty
            // list and insertion ahead of the first node.
            if (c.A3 == 0u)
            {
                m.WriteU32(c.A0 + (uint)0x0, c.A1);
                return;
            }
            m.WriteU32(c.A3 + (uint)0x4, c.A1);
        }

        /// <summary>
        /// Clears the word at offset 0, the word at 8 and the halfword at 0x16. With 0x16 at 0, the
        /// next gt2_main_sharedovr_func501 call on the same object selects the upper half.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task0740(CpuContext c, IMemory m) {
            m.WriteU32(c.A0 + (uint)0x0, 0u);
            m.WriteU32(c.A0 + (uint)0x8, 0u);
            m.WriteU16(c.A0 + (uint)0x16, (ushort)0);
        }

        /// <summary>
        /// Walks the node list headed at A0+0 and gives each node a consecutive slice of the buffer
        /// whose address is at A0+0xC. Each node's +8 receives the current position, which then
        /// advances 4 bytes per unit of the count at node+2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_unknown_task1C(CpuContext c, IMemory m) {
            c.A1 = m.ReadU32(c.A0 + (uint)0x0);
            c.A0 = m.ReadU32(c.A0 + (uint)0xC);
            c.V1 = c.A1;
            // An empty list returns at once and nothing is written.
            if (c.A1 == 0u) return;
            while (true)
            {
                c.A1 = m.ReadU32(c.V1 + (uint)0x4);
                c.V0 = (uint)m.ReadU16(c.V1 + (uint)0x2);
                m.WriteU32(c.V1 + (uint)0x8, c.A0);
                // Example: base 0x2000 with counts 3 and 5 gives the first node 0x2000 and the
                // second 0x200C, and the position ends at 0x2020.
                c.V0 = c.V0 << 2;
                c.A0 = c.A0 + c.V0;
                if (c.A1 == 0u) break;
                c.V1 = c.A1;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.V1 = c.A1;
        }

        /// <summary>
        /// Takes entries from a pool whose cursor word is at a fixed address, and saves the cursor
        /// value P at A0+0x1C. It links the 8-byte entry at P+16 in after the entry that A0+4
        /// points to. Each list node then gets a 16-byte entry in node+0xC and a buffer slice in
        /// node+8, and is passed with the caller's A1 to 2148008780. The advanced cursor is written
        /// back at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_sharedovr_func504(CpuContext c, IMemory m) {
            c.SP = c.SP - (uint)0x28;
            m.WriteU32(c.SP + (uint)0x1C, c.S3);
            c.S3 = c.A1;
            c.V0 = (uint)0x801D << 16;
            // 0x801D0000 - 0x6C14 = 0x801C93EC, the same address that receives the advanced cursor
            // once every node has its entry.
            c.V0 = m.ReadU32(c.V0 - (uint)0x6C14);
            c.V1 = (uint)(int)(short)0x1;
            m.WriteU32(c.SP + (uint)0x20, c.RA);
            m.WriteU32(c.SP + (uint)0x18, c.S2);
            m.WriteU32(c.SP + (uint)0x14, c.S1);
            m.WriteU32(c.SP + (uint)0x10, c.S0);
            m.WriteU32(c.A0 + (uint)0x1C, c.V0);
            c.V0 = (uint)((int)c.V0 + 16);
            c.A2 = c.V0 << 8;
            m.WriteU8(c.V0 + (uint)0x3, (byte)c.V1);
            m.WriteU32(c.V0 + (uint)0x4, 0u);
            c.V1 = m.ReadU32(c.A0 + (uint)0x4);
            // Splice: the partial word at +2 of the entry that A0+4 points to is copied into the
            // new entry's +2, and that old location receives the new entry's address shifted left
            // by 8. The old entry now leads to the new one, and the new one leads to whatever the
            // old one led to.
            c.A1 = m.ReadWordLeft(c.A1, c.V1 + (uint)0x2);
            m.WriteWordLeft(c.V1 + (uint)0x2, c.A2);
            m.WriteWordLeft(c.V0 + (uint)0x2, c.A1);
            c.S1 = (uint)((int)c.V0 + 8);
            c.V1 = m.ReadU32(c.A0 + (uint)0x0);
            c.S2 = m.ReadU32(c.A0 + (uint)0xC);
            c.S0 = c.V1;
            if (c.V1 != 0u)
            {
                while (true)
                {
                    // Each node gets the next 16-byte entry, starting at P+24, in node+0xC, and
                    // its slice position in node+8, before the call that receives it.
                    m.WriteU32(c.S0 + (uint)0xC, c.S1);
                    c.S1 = (uint)((int)c.S1 + 16);
                    c.A0 = c.S0;
                    c.A1 = c.S3;
                    m.WriteU32(c.S0 + (uint)0x8, c.S2);
                    c.RA = 2148008384u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148008780u);
                    c.V0 = (uint)m.ReadU16(c.S0 + (uint)0x2);
                    c.V1 = m.ReadU32(c.S0 + (uint)0x4);
                    c.V0 = c.V0 << 2;
                    c.S2 = c.S2 + c.V0;
                    if (c.V1 == 0u) break;
                    c.S0 = c.V1;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                c.S0 = c.V1;
            }
            c.RA = m.ReadU32(c.SP + (uint)0x20);
            c.S3 = m.ReadU32(c.SP + (uint)0x1C);
            c.S2 = m.ReadU32(c.SP + (uint)0x18);
            c.V0 = (uint)0x801D << 16;
            // For n nodes the cursor ends at P+24+16·n: with 2 nodes it moves from P to P+56, and
            // with an empty list to P+24.
            m.WriteU32(c.V0 - (uint)0x6C14, c.S1);
            c.S1 = m.ReadU32(c.SP + (uint)0x14);
            c.S0 = m.ReadU32(c.SP + (uint)0x10);
            c.SP = c.SP + (uint)0x28;
        }

        /// <summary>
        /// Walks the node list at A0+0 and splices each node's entry (the address in node+0xC) in
        /// after the last word of that node's slice. It then adds two 8-byte entries from the block
        /// whose address is at A0+0x1C, after the word that A0+0x10 points to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_sharedovr_func10(CpuContext c, IMemory m) {
            c.A3 = c.A0;
            c.A1 = m.ReadU32(c.A3 + (uint)0x0);
            c.T0 = (uint)(int)(short)0x3;
            while (true)
            {
                if (c.A1 == 0u)
                {
                    c.V1 = c.A1;
                    break;
                }
                c.V1 = c.A1;
                c.A1 = m.ReadU32(c.V1 + (uint)0x4);
                c.V0 = (uint)m.ReadU16(c.V1 + (uint)0x2);
                c.A2 = m.ReadU32(c.V1 + (uint)0x8);
                c.V1 = m.ReadU32(c.V1 + (uint)0xC);
                c.V0 = c.V0 << 2;
                // V0 = slice start + 4·count is the end of the slice, and the word reached through
                // V0-2 is the last word inside it. For example, start 0x2000 with count 3 gives
                // end 0x200C and last word 0x2008.
                c.V0 = (uint)((int)c.A2 + c.V0);
                c.A0 = m.ReadWordLeft(c.A0, c.V0 - 2u);
                // The entry's byte at +3 is set to 3. The entry takes over the link held by the
                // slice's last word, and that word then points to the entry.
                m.WriteU8(c.V1 + (uint)0x3, (byte)c.T0);
                m.WriteWordLeft(c.V1 + (uint)0x2, c.A0);
                c.V1 = c.V1 << 8;
                m.WriteWordLeft(c.V0 - 2u, c.V1);
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            // The block P at A0+0x1C gets two entries. The one at P has byte +3 = 1 and word +4 =
            // 0x01000000. The one at P+8 has byte +0xB = 1 and word +0xC = the word at A0+0x18 XOR
            // 0xE1000200.
            c.A2 = m.ReadU32(c.A3 + (uint)0x10);
            c.A0 = m.ReadU32(c.A3 + (uint)0x18);
            c.V0 = m.ReadU32(c.A3 + (uint)0x1C);
            c.V1 = 16777216u;
            m.WriteU32(c.V0 + (uint)0x4, c.V1);
            // Each splice inserts directly after the word that A0+0x10 points to. So the entry at
            // P+8, spliced second, ends up in front of the one at P, and P keeps the link that
            // word had before.
            c.V1 = m.ReadWordLeft(c.V1, c.A2 + (uint)0x2);
            c.A1 = 1u;
            m.WriteU8(c.V0 + (uint)0x3, (byte)c.A1);
            m.WriteWordLeft(c.V0 + (uint)0x2, c.V1);
            c.V1 = c.V0 << 8;
            m.WriteWordLeft(c.A2 + (uint)0x2, c.V1);
            c.V1 = 3774873600u;
            c.V1 = c.V1 | (uint)(int)(ushort)0x200;
            c.A0 = c.A0 ^ c.V1;
            m.WriteU32(c.V0 + (uint)0xC, c.A0);
            c.V1 = m.ReadWordLeft(c.V1, c.A2 + (uint)0x2);
            m.WriteU8(c.V0 + (uint)0xB, (byte)c.A1);
            m.WriteWordLeft(c.V0 + (uint)0xA, c.V1);
            c.V0 = c.V0 + (uint)0x8;
            c.V0 = c.V0 << 8;
            m.WriteWordLeft(c.A2 + (uint)0x2, c.V0);
        }

        /// <summary>
        /// Calls 2148019112 with the word at A0+8 as its argument, which gt2_main_sharedovr_func501
        /// sets, and does nothing when that word is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_sharedovr_func500(CpuContext c, IMemory m) {
            c.SP = c.SP - (uint)0x18;
            m.WriteU32(c.SP + (uint)0x10, c.RA);
            c.A0 = m.ReadU32(c.A0 + (uint)0x8);
            if (c.A0 != 0u)
            {
                c.RA = 2148008632u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148019112u);
            }
            c.RA = m.ReadU32(c.SP + (uint)0x10);
            c.SP = c.SP + (uint)0x18;
        }

        /// <summary>
        /// Switches between the two halves of the buffer whose base is at A0+4 and whose word count
        /// is at A0+0x14. The halfword at 0x16 becomes half the count when it was 0 and 0 when it
        /// was nonzero, and A0+8 receives the address of the last word of the half just selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_sharedovr_func501(CpuContext c, IMemory m) {
            c.A1 = c.ZR;
            c.V0 = (uint)m.ReadU16(c.A0 + (uint)0x14);
            c.V1 = (uint)m.ReadU16(c.A0 + (uint)0x16);
            c.A2 = m.ReadU32(c.A0 + (uint)0x4);
            c.V0 = c.V0 >> 1;
            if (c.V1 == 0u)
            {
                c.A1 = c.V0;
            }
            // Example: count 16 (half 8) and base 0x1000. From 0x16 = 0 it becomes 8 and A0+8 =
            // 0x1000 + 4·15 = 0x103C; the next call sets 0x16 = 0 and A0+8 = 0x1000 + 4·7 =
            // 0x101C.
            c.V0 = c.A1 + c.V0;
            c.V1 = (uint)((int)c.V0 + -1);
            c.V0 = c.V1 << 2;
            c.V0 = c.A2 + c.V0;
            m.WriteU16(c.A0 + (uint)0x16, (ushort)c.A1);
            m.WriteU32(c.A0 + (uint)0x8, c.V0);
        }

        /// <summary>
        /// Works on the half selected by the halfword at A0+0x16. It stores that half's first word
        /// address in A0+0xC and its last word address in A0+0x10, then calls 2148019196 with the
        /// first address in A0 and the half's word count in A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_sharedovr_func502(CpuContext c, IMemory m) {
            c.SP = c.SP - (uint)0x18;
            c.V1 = c.A0;
            m.WriteU32(c.SP + (uint)0x10, c.RA);
            c.V0 = (uint)m.ReadU16(c.V1 + (uint)0x16);
            c.A0 = m.ReadU32(c.V1 + (uint)0x4);
            c.A1 = (uint)m.ReadU16(c.V1 + (uint)0x14);
            c.V0 = c.V0 << 2;
            c.A0 = c.A0 + c.V0;
            c.A1 = c.A1 >> 1;
            c.V0 = c.A1 << 2;
            // Example: base 0x1000, count 16 and offset 8 give first 0x1020 and last 0x1020 + 4·8
            // - 4 = 0x103C; with offset 0 they are 0x1000 and 0x101C.
            c.V0 = c.A0 + c.V0;
            c.V0 = (uint)((int)c.V0 + -4);
            m.WriteU32(c.V1 + (uint)0xC, c.A0);
            m.WriteU32(c.V1 + (uint)0x10, c.V0);
            c.RA = 2148008764u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148019196u);
            c.RA = m.ReadU32(c.SP + (uint)0x10);
            c.SP = c.SP + (uint)0x18;
        }
        #endregion
    }
}
