/*
 * Drives small records in memory reached through IMemory, using the CpuContext registers for
 * arguments (A0–A3, plus one on the caller's stack), results (V0) and scratch. One group steps a
 * record through states 0 to 3: it claims a shared flag, calls out at set steps, and undoes that
 * work when released. A second group keeps a list object with the selected index at offset 0, a
 * count at 2, packed entries from 4 and a counter at 132 that runs up to 32. That counter makes
 * each entry fade in and staggers when the entries appear as they are drawn. Callee-saved
 * registers and RA are stored to a stack frame and restored before return, and RA is set to the
 * return point before each Dispatcher.Call.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
namespace Recompiled
{
    public static partial class GranTurismo2
    {

        /// <summary>
        /// Does nothing but save and restore registers unless the signed byte at A0+24 is nonzero.
        /// In that case it gets a record from one routine, fills it from A2, A3 and the halfword at
        /// A0, and passes the caller's A1 and that halfword to a second routine.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017F0C(CpuContext c, IMemory m)
        {
            // This is a 40-byte frame, so the fifth argument, 16 bytes above the entry SP in the
            // caller's frame, is read at the new SP + 56.
            c.SP = c.SP - 40u;
            c.V1 = m.ReadU32(c.SP + 56u);
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A1;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A2;
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 32u, c.RA);
            m.WriteU32(c.SP + 16u, c.S0);
            // Only zero against nonzero matters here, so sign-extending the byte does not change
            // the test.
            c.V0 = (uint)((sbyte)m.ReadU8(c.A0 + 24u));
            c.S0 = (uint)((short)m.ReadU16(c.A0));
            c.S3 = c.A3;
            if (c.V0 != 0u)
            {
                c.A0 = c.S1;
                // Copies the fifth argument into the three low bytes: 0x40 becomes 0x404040. For
                // values above 255 the shifted copies overlap.
                c.A1 = c.V1 << 8;
                c.A1 = c.V1 | c.A1;
                c.V0 = c.V1 << 16;
                c.A1 = c.A1 | c.V0;
                c.RA = 2147581784u;
                // Called with A0 = the caller's A1. The record it returns in V0 is filled in
                // below.
                Dispatcher.Call(c, m, 2148013176u);
                c.A0 = c.S1;
                c.A1 = c.S0;
                // The third argument minus 28 goes to +0 and the fourth argument minus 100 goes to
                // +2.
                c.V1 = c.S2 - 28u;
                m.WriteU16(c.V0, (ushort)(c.V1));
                c.V1 = c.S3 - 100u;
                // The field at +6 comes from the halfword at A0: bit 4 moves to bit 14 and bits
                // 0-3 move to bits 2-5. For 21 (0x15), 16<<10 = 16384 plus 5<<2 = 20 gives 16404.
                c.A2 = c.A1 & 16u;
                c.A2 = c.A2 << 10;
                m.WriteU16(c.V0 + 2u, (ushort)(c.V1));
                c.V1 = c.A1 & 15u;
                c.V1 = c.V1 << 2;
                c.A2 = c.A2 | c.V1;
                c.V1 = 1u;
                m.WriteU8(c.V0 + 5u, (byte)(c.V1));
                c.V1 = 188u;
                m.WriteU16(c.V0 + 8u, (ushort)(c.V1));
                c.V1 = 200u;
                m.WriteU16(c.V0 + 6u, (ushort)(c.A2));
                m.WriteU8(c.V0 + 4u, (byte)(0u));
                m.WriteU16(c.V0 + 10u, (ushort)(c.V1));
                c.RA = 2147581864u;
                // A0 and A1 were set before the stores (the caller's A1 and the halfword from A0),
                // and A2 still holds the +6 field.
                Dispatcher.Call(c, m, 2147998276u);
            }
            c.RA = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
            return;
        }

        /// <summary>
        /// Looks up a 16-byte entry. The routine at 2147581140 gets the same A0 and returns an
        /// index in V0. The word at offset 12 of that entry, in the table whose base is the word at
        /// A0+4, comes back in V0; index 3 reads base + 60.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017FC4(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            m.WriteU32(c.SP + 20u, c.RA);
            c.S0 = c.A0;
            c.RA = 2147581912u;
            Dispatcher.Call(c, m, 2147581140u);
            // Multiplies the index by 16, the entry size.
            c.V0 = c.V0 << 4;
            c.V1 = m.ReadU32(c.S0 + 4u);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.V1 = (uint)(c.V1 + c.V0);
            c.V0 = m.ReadU32(c.V1 + 12u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Same lookup as func_80017FC4, but it returns the word at offset 8 of the entry, so index
        /// 3 reads base + 56.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017FF8(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            m.WriteU32(c.SP + 20u, c.RA);
            c.S0 = c.A0;
            c.RA = 2147581964u;
            Dispatcher.Call(c, m, 2147581140u);
            c.V0 = c.V0 << 4;
            c.V1 = m.ReadU32(c.S0 + 4u);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.V1 = (uint)(c.V1 + c.V0);
            c.V0 = m.ReadU32(c.V1 + 8u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Resets the state record that func_80018078 steps. It stores A1 as the word at +4, clears
        /// the bytes at +1, +2 and +3 and the state byte at 0, and sets the halfword at +8 to
        /// 0xFFFF (-1 when read signed). V0 is left as 0xFFFFFFFF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001802C(CpuContext c, IMemory m)
        {
            c.V0 = 4294967295u;
            m.WriteU32(c.A0 + 4u, c.A1);
            m.WriteU8(c.A0 + 1u, (byte)(0u));
            m.WriteU8(c.A0 + 2u, (byte)(0u));
            m.WriteU8(c.A0 + 3u, (byte)(0u));
            m.WriteU16(c.A0 + 8u, (ushort)(c.V0));
            m.WriteU8(c.A0, (byte)(0u));
            return;
        }

        /// <summary>
        /// Arms the record. The third argument (A2) becomes the halfword at +8, which the state-2
        /// call later uses. The state becomes 1, so the next step tries to claim the shared flag.
        /// A1 is not read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001804C(CpuContext c, IMemory m)
        {
            c.V0 = 1u;
            m.WriteU16(c.A0 + 8u, (ushort)(c.A2));
            m.WriteU8(c.A0, (byte)(c.V0));
            return;
        }

        /// <summary>
        /// Requests release: if the claim byte at +1 is set, byte +2 becomes 1, so the next
        /// func_80018078 step takes its release branch. The state byte returns to 0 either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001805C_gt2_03(CpuContext c, IMemory m)
        {
            c.V0 = (uint)((sbyte)m.ReadU8(c.A0 + 1u));
            if (c.V0 != 0u)
            {
                m.WriteU8(c.A0 + 2u, (byte)(1u));
            }
            c.V0 = 1u;
            m.WriteU8(c.A0, (byte)(0u));
            return;
        }

        /// <summary>
        /// Advances the record at A0 by one step; the byte at A1+550 is a claim flag shared between
        /// records. Release comes first: when bytes +1 and +2 share a set bit, it undoes the
        /// state-2 call if byte +3 is set, then clears the flag, +1 and +2. Otherwise the state
        /// byte decides: 1 claims a free flag and moves to 2, 2 calls out and moves to 3, 3 holds,
        /// and any other value resets to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018078(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 24u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            c.V0 = (uint)m.ReadU8(c.S0 + 1u);
            c.A0 = (uint)m.ReadU8(c.S0 + 2u);
            // This is a bitwise AND, not a logical one: values 1 and 1 pass, but 1 and 2 would
            // not.
            c.V0 = c.V0 & c.A0;
            c.S1 = c.A1;
            if (c.V0 != 0u)
            {
                c.V0 = (uint)((sbyte)m.ReadU8(c.S0 + 3u));
                // Both outside calls take A0 = 2148466688 - 672, a fixed address.
                c.A0 = 2148466688u;
                if (c.V0 != 0u)
                {
                    c.A0 = c.A0 - 672u;
                    c.RA = 2147582140u;
                    Dispatcher.Call(c, m, 2147641184u);
                    // Clearing +3 records that the state-2 call has been undone, so it is not
                    // undone twice.
                    m.WriteU8(c.S0 + 3u, (byte)(0u));
                }
                // Frees the shared claim so another record can move on from state 1.
                m.WriteU8(c.S1 + 550u, (byte)(0u));
                m.WriteU8(c.S0 + 1u, (byte)(0u));
                m.WriteU8(c.S0 + 2u, (byte)(0u));
            }
            else
            {
                c.V1 = (uint)((sbyte)m.ReadU8(c.S0));
                c.V0 = 2u;
                if (c.V1 == c.V0)
                {
                    c.V0 = ((int)c.V1 < 3) ? 1u : 0u;
                    c.A0 = 2148466688u;
                    // The call gets the signed halfword at +8 (set by func_8001804C, or -1 after a
                    // reset) and the word at +4 (set by func_8001802C).
                    c.A1 = (uint)((short)m.ReadU16(c.S0 + 8u));
                    c.A2 = m.ReadU32(c.S0 + 4u);
                    c.A0 = c.A0 - 672u;
                    c.RA = 2147582280u;
                    Dispatcher.Call(c, m, 2147640788u);
                    c.V0 = (uint)m.ReadU8(c.S0);
                    c.V1 = 1u;
                    m.WriteU8(c.S0 + 3u, (byte)(c.V1));
                    c.V0 = c.V0 + 1u;
                    // State 2 becomes 3, and byte +3 = 1 marks that the call above was made.
                    m.WriteU8(c.S0, (byte)(c.V0));
                }
                else
                {
                    // This test is signed. States 0 and below fall to the reset in the inner else,
                    // states above 3 reset in the branch below, and 3 is left unchanged.
                    c.V0 = ((int)c.V1 < 3) ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        c.V0 = 3u;
                        if (c.V1 != c.V0)
                        {
                            m.WriteU8(c.S0, (byte)(0u));
                        }
                    }
                    else
                    {
                        c.V0 = 1u;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = c.A0 << 24;
                            // A0 still holds the byte at +2 read at the start, so a pending
                            // release blocks the claim.
                            if (c.V0 == 0u)
                            {
                                c.V0 = (uint)((sbyte)m.ReadU8(c.S1 + 550u));
                                // If another record holds the flag, nothing changes and the claim
                                // is tried again on a later step.
                                if (c.V0 == 0u)
                                {
                                    m.WriteU8(c.S1 + 550u, (byte)(c.V1));
                                    c.V0 = (uint)m.ReadU8(c.S0);
                                    m.WriteU8(c.S0 + 1u, (byte)(c.V1));
                                    c.V0 = c.V0 + 1u;
                                    m.WriteU8(c.S0, (byte)(c.V0));
                                }
                            }
                        }
                        else
                        {
                            c.V0 = c.A0 << 24;
                            // State 0 and negative states are stored back as 0.
                            m.WriteU8(c.S0, (byte)(0u));
                        }
                    }
                }
            }
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Only in state 3, and only when bit 0 of the byte at +3 is set, calls the routine at
        /// 2147640956 with the same fixed address that func_80018078 uses. In every other case it
        /// does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018170(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.V1 = (uint)((sbyte)m.ReadU8(c.A0));
            c.V0 = 3u;
            if (c.V1 == c.V0)
            {
                c.V0 = (uint)((sbyte)m.ReadU8(c.A0 + 3u));
                c.V0 = c.V0 & 1u;
                if (c.V0 != 0u)
                {
                    c.A0 = 2148466688u;
                    c.A0 = c.A0 - 672u;
                    c.RA = 2147582376u;
                    Dispatcher.Call(c, m, 2147640956u);
                }
            }
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Draws only when the state byte at A0 is 3 and the byte at 2148466688 - 583 is nonzero.
        /// It then gets a record from the routine at 2148009040, passing the caller's A1 and
        /// 0x01808080. It fills the record with 282, 112 and 96, the third argument at +8, the
        /// fourth plus 4 at +10, and zeros at +12 to +15.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800181B8(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            c.T0 = c.A1;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A2;
            m.WriteU32(c.SP + 20u, c.S1);
            c.V0 = 2148466688u;
            c.V0 = (uint)m.ReadU8(c.V0 - 583u);
            c.A1 = 0u;
            m.WriteU32(c.SP + 24u, c.RA);
            c.V1 = (uint)((sbyte)m.ReadU8(c.A0));
            // Unsigned 0 < byte, which is 1 exactly when the byte is nonzero.
            c.A2 = (c.A1 < c.V0) ? 1u : 0u;
            c.V0 = 3u;
            c.S1 = c.A3;
            if (c.V1 == c.V0)
            {
                c.A1 = c.A2 & 1u;
            }
            // A1 is 0 unless the state is 3 and that byte is nonzero.
            if (c.A1 == 0u)
            {
                c.A1 = 25165824u;
            }
            else
            {
                c.A1 = 25165824u;
                // 25165824 | 32896 = 0x01800000 | 0x8080 = 0x01808080.
                c.A1 = c.A1 | 32896u;
                c.A0 = c.T0;
                c.RA = 2147582472u;
                Dispatcher.Call(c, m, 2148009040u);
                c.V1 = 282u;
                m.WriteU16(c.V0, (ushort)(c.V1));
                c.V1 = c.S1 + 4u;
                m.WriteU16(c.V0 + 10u, (ushort)(c.V1));
                c.V1 = 112u;
                m.WriteU16(c.V0 + 16u, (ushort)(c.V1));
                c.V1 = 96u;
                m.WriteU16(c.V0 + 8u, (ushort)(c.S0));
                m.WriteU8(c.V0 + 12u, (byte)(0u));
                m.WriteU8(c.V0 + 13u, (byte)(0u));
                m.WriteU16(c.V0 + 14u, (ushort)(0u));
                m.WriteU16(c.V0 + 18u, (ushort)(c.V1));
            }
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Resets a list object. The counter at +132 becomes -1, so func_800182AC holds it there
        /// and func_800182FC draws nothing, and the selected index at 0 becomes 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001824C(CpuContext c, IMemory m)
        {
            c.V0 = 4294967295u;
            m.WriteU16(c.A0 + 132u, (ushort)(c.V0));
            m.WriteU16(c.A0, (ushort)(0u));
            return;
        }

        /// <summary>
        /// Loads a list. If the signed count in A1 is below 1 or the source pointer A2 is 0, it
        /// returns without writing. Otherwise the counter at +132 becomes 0, the count goes to +2,
        /// and count halfwords are copied from A2 to offset 4 onward. A count of 3 lands them at
        /// +4, +6 and +8, where func_800182FC reads them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001825C(CpuContext c, IMemory m)
        {
            c.V0 = ((int)c.A1 < 1) ? 1u : 0u;
            c.V1 = (c.A2 < 1u) ? 1u : 0u;
            c.V0 = c.V0 | c.V1;
            c.A3 = 0u;
            if (c.V0 != 0u)
            {
                return;
            }
            m.WriteU16(c.A0 + 132u, (ushort)(0u));
            m.WriteU16(c.A0 + 2u, (ushort)(c.A1));
            if ((int)c.A1 <= 0)
            {
                return;
            }
            while (true)
            {
                c.V0 = (uint)m.ReadU16(c.A2);
                c.A2 = c.A2 + 2u;
                c.A3 = c.A3 + 1u;
                // A0 moves forward 2 per item, so the fixed +4 offset walks through the entries.
                m.WriteU16(c.A0 + 4u, (ushort)(c.V0));
                c.V0 = ((int)c.A3 < (int)c.A1) ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    break;
                }
                c.A0 = c.A0 + 2u;
                // Polls interrupts between items, but not after the last one.
                Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 2u;
            return;
        }

        /// <summary>
        /// Sets the counter at +132 to 0xFFEF, which is -17 when read signed. func_800182AC then
        /// counts it up to -1 over 16 steps and holds it there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800182A0(CpuContext c, IMemory m)
        {
            c.V0 = 4294967279u;
            m.WriteU16(c.A0 + 132u, (ushort)(c.V0));
            return;
        }

        /// <summary>
        /// Steps the counter at +132. From -17 to -2 it adds one and stores the result. At -1 it
        /// stays put: V0 gets 0xFFFF + 1 = 0x10000, but nothing is written. From 0 upward it adds
        /// one and clamps at 32, so 31 becomes 32 and 32 stays 32, with V0 = 32.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800182AC(CpuContext c, IMemory m)
        {
            c.V0 = (uint)((short)m.ReadU16(c.A0 + 132u));
            c.V1 = (uint)m.ReadU16(c.A0 + 132u);
            if ((int)c.V0 < 0)
            {
                c.V0 = ((int)c.V0 < -1) ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.V0 = c.V1 + 1u;
                    m.WriteU16(c.A0 + 132u, (ushort)(c.V0));
                }
                else
                {
                    c.V0 = c.V1 + 1u;
                }
                return;
            }
            c.V0 = c.V1 + 1u;
            m.WriteU16(c.A0 + 132u, (ushort)(c.V0));
            // Sign-extends the low 16 bits so the cap test sees the same value a signed read
            // would.
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = ((int)c.V0 < 33) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.V0 = 32u;
            }
            else
            {
                c.V0 = 32u;
                m.WriteU16(c.A0 + 132u, (ushort)(c.V0));
            }
            return;
        }

        /// <summary>
        /// Stores the selected index, the halfword at offset 0 that func_800182FC highlights.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800182F4(CpuContext c, IMemory m)
        {
            m.WriteU16(c.A0, (ushort)(c.A1));
            return;
        }

        /// <summary>
        /// Draws the list when the counter at +132 is not negative. Entry i is placed at A3 -
        /// 10*count + 10*i and appears once the counter reaches 24*i/count. Each drawn entry sends
        /// records to three dispatched routines with A1 (S7) as their first argument, and a final
        /// call with 32 follows the loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800182FC(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 72u;
            m.WriteU32(c.SP + 44u, c.S3);
            c.S3 = c.A0;
            m.WriteU32(c.SP + 60u, c.S7);
            c.S7 = c.A1;
            m.WriteU32(c.SP + 56u, c.S6);
            c.S6 = c.A2;
            m.WriteU32(c.SP + 68u, c.RA);
            m.WriteU32(c.SP + 64u, c.FP);
            m.WriteU32(c.SP + 52u, c.S5);
            m.WriteU32(c.SP + 48u, c.S4);
            m.WriteU32(c.SP + 40u, c.S2);
            m.WriteU32(c.SP + 36u, c.S1);
            m.WriteU32(c.SP + 32u, c.S0);
            c.V0 = (uint)((short)m.ReadU16(c.S3 + 132u));
            c.S0 = c.A3;
            // A negative counter, after func_8001824C or during the -17 run, skips all drawing.
            if ((int)c.V0 >= 0)
            {
                c.S2 = 0u;
                c.FP = 255u;
                c.S5 = c.S6 - 1u;
                c.S4 = c.S3;
                c.V1 = (uint)((short)m.ReadU16(c.S3 + 2u));
                c.S1 = c.S2;
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 1;
                // count*10 is computed as ((count<<2) + count)<<1. With count 3 and A3 = 100, the
                // rows sit at 70, 80 and 90.
                c.S0 = (uint)(c.S0 - c.V0);

                while (true)
                {
                    // The count is read again from memory on each pass.
                    c.V1 = (uint)((short)m.ReadU16(c.S3 + 2u));
                    c.V0 = ((int)c.S2 < (int)c.V1) ? 1u : 0u;
                    c.A0 = c.S7;
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    if (c.V1 != 0u)
                    {
                        // This guards the one signed division that overflows. Here 0 <= i < count,
                        // so the divisor is at least 1 and S1 = i*24.
                        if (c.S1 == 2147483648u && c.V1 == 4294967295u)
                        {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.S1 / (int)c.V1);
                            c.HI = (uint)((int)c.S1 % (int)c.V1);
                        }
                    }
                    // The delay for entry i is i*24/count, so with count 3 the entries start at
                    // counter values 0, 8 and 16.
                    c.V1 = c.LO;
                    c.V0 = (uint)((short)m.ReadU16(c.S3 + 132u));
                    c.V0 = c.V0 - c.V1;
                    c.T2 = 8u;
                    if ((int)c.V0 >= 0)
                    {
                        // The weight is 8 - (counter - delay), floored at 0. It is 8 when the
                        // entry first appears and falls to 0 eight steps later. For entry 1 of 3
                        // at counter 10 it is 8 - 2 = 6.
                        c.A2 = c.T2 - c.V0;
                        if ((int)c.A2 < 0)
                        {
                            c.A2 = 0u;
                        }
                        // The entry holds three 5-bit fields (bits 0-4, 5-9 and 10-14). Each is
                        // shifted to land 3 bits up, which gives 0..248.
                        c.V1 = (uint)m.ReadU16(c.S4 + 4u);
                        c.V0 = c.V1 & 31u;
                        c.T1 = c.V0 << 3;
                        c.V0 = (uint)(c.FP - c.T1);
                        // Each field moves toward 255 by weight/8: f + (255 - f)*w/8. A field of
                        // 80 with weight 4 gives 80 + 700/8 = 80 + 87 = 167; weight 0 leaves 80
                        // and weight 8 gives 255.
                        long product = (long)(int)c.V0 * (long)(int)c.A2;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V0 = c.V1 & 992u;
                        c.A3 = c.V0 >> 2;
                        c.V1 = c.V1 & 31744u;
                        c.A0 = c.LO;
                        c.T0 = c.V1 >> 7;
                        // Adding 7 before the arithmetic shift makes the divide by 8 round toward
                        // zero for negative products, like signed division.
                        if ((int)c.A0 < 0)
                        {
                            c.A0 = c.A0 + 7u;
                        }

                        c.V0 = (uint)(c.FP - c.A3);
                        product = (long)(int)c.V0 * (long)(int)c.A2;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V0 = (uint)((int)c.A0 >> 3);
                        c.V1 = c.LO;
                        c.T1 = (uint)(c.T1 + c.V0);
                        if ((int)c.V1 < 0)
                        {
                            c.V1 = c.V1 + 7u;
                        }

                        c.V0 = (uint)(c.FP - c.T0);
                        product = (long)(int)c.V0 * (long)(int)c.A2;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V0 = (uint)((int)c.V1 >> 3);
                        c.A1 = c.LO;
                        c.A3 = (uint)(c.A3 + c.V0);
                        if ((int)c.A1 < 0)
                        {
                            c.A1 = c.A1 + 7u;
                        }

                        c.V0 = (uint)((int)c.A1 >> 3);
                        c.T0 = (uint)(c.T0 + c.V0);
                        c.A0 = c.S7;
                        c.A1 = c.SP + 16u;
                        c.T2 = 8u;
                        m.WriteU16(c.SP + 20u, (ushort)(c.T2));
                        c.T2 = 6u;
                        // Packs the three results as bytes 0, 1 and 2 of the word at SP+24. The
                        // word at SP+28 holds the same three values, each shifted right by 2.
                        c.V0 = c.A3 << 8;
                        c.V0 = c.T1 | c.V0;
                        c.V1 = c.T0 << 16;
                        c.V0 = c.V0 | c.V1;
                        c.V1 = (uint)((int)c.T1 >> 2);
                        m.WriteU32(c.SP + 24u, c.V0);
                        c.V0 = (uint)((int)c.A3 >> 2);
                        c.V0 = c.V0 << 8;
                        c.V1 = c.V1 | c.V0;
                        c.V0 = (uint)((int)c.T0 >> 2);
                        c.V0 = c.V0 << 16;
                        c.V1 = c.V1 | c.V0;
                        // The stack record holds the third argument at +16, the row position at
                        // +18, 8 and 6 at +20 and +22, then the two packed words. Its address is
                        // passed in A1.
                        m.WriteU16(c.SP + 16u, (ushort)(c.S6));
                        m.WriteU16(c.SP + 18u, (ushort)(c.S0));
                        m.WriteU16(c.SP + 22u, (ushort)(c.T2));
                        m.WriteU32(c.SP + 28u, c.V1);
                        c.RA = 2147583096u;
                        Dispatcher.Call(c, m, 2147923684u);
                        c.A0 = c.S7;
                        c.A1 = 0u;
                        c.RA = 2147583108u;
                        // Called with A1 = 0. The returned record gets the same position and the
                        // same 8 and 6.
                        Dispatcher.Call(c, m, 2147995684u);
                        c.T2 = 8u;
                        m.WriteU16(c.V0 + 4u, (ushort)(c.T2));
                        c.T2 = 6u;
                        m.WriteU16(c.V0, (ushort)(c.S6));
                        m.WriteU16(c.V0 + 2u, (ushort)(c.S0));
                        m.WriteU16(c.V0 + 6u, (ushort)(c.T2));
                        c.V0 = (uint)((short)m.ReadU16(c.S3));
                        c.A2 = 40u;
                        // The entry whose index equals the selected index at offset 0 gets 128
                        // instead of 40, which replicates to 0x808080 rather than 0x282828.
                        if (c.S2 == c.V0)
                        {
                            c.A2 = 128u;
                        }

                        c.A0 = c.S7;
                        c.A1 = c.A2 << 8;
                        c.A1 = c.A2 | c.A1;
                        c.V0 = c.A2 << 16;
                        c.A1 = c.A1 | c.V0;
                        c.RA = 2147583176u;
                        Dispatcher.Call(c, m, 2148001592u);
                        // Five value pairs, from +4/+6 to +20/+22, walk the corners (S6-1, S0-1),
                        // (S6+8, S0-1), (S6+8, S0+6) and (S6-1, S0+6), then return to the first.
                        // The first and last pairs are equal.
                        c.V1 = c.S6 + 8u;
                        m.WriteU16(c.V0 + 12u, (ushort)(c.V1));
                        m.WriteU16(c.V0 + 8u, (ushort)(c.V1));
                        c.V1 = c.S0 - 1u;
                        m.WriteU16(c.V0 + 22u, (ushort)(c.V1));
                        m.WriteU16(c.V0 + 10u, (ushort)(c.V1));
                        m.WriteU16(c.V0 + 6u, (ushort)(c.V1));
                        c.V1 = c.S0 + 6u;
                        m.WriteU16(c.V0 + 20u, (ushort)(c.S5));
                        m.WriteU16(c.V0 + 16u, (ushort)(c.S5));
                        m.WriteU16(c.V0 + 4u, (ushort)(c.S5));
                        m.WriteU16(c.V0 + 18u, (ushort)(c.V1));
                        m.WriteU16(c.V0 + 14u, (ushort)(c.V1));
                    }

                    // These advances run for every entry, drawn or skipped, so positions and
                    // delays stay tied to the index.
                    c.S0 = c.S0 + 10u;
                    c.S4 = c.S4 + 2u;
                    c.S1 = c.S1 + 24u;
                    c.S2 = c.S2 + 1u;
                    Irq.Poll(c, m);
                }

                // A0 still holds S7, set just before the loop test that ended the loop.
                c.A1 = 32u;
                c.RA = 2147583256u;
                Dispatcher.Call(c, m, 2147998276u);
            }
            c.RA = m.ReadU32(c.SP + 68u);
            c.FP = m.ReadU32(c.SP + 64u);
            c.S7 = m.ReadU32(c.SP + 60u);
            c.S6 = m.ReadU32(c.SP + 56u);
            c.S5 = m.ReadU32(c.SP + 52u);
            c.S4 = m.ReadU32(c.SP + 48u);
            c.S3 = m.ReadU32(c.SP + 44u);
            c.S2 = m.ReadU32(c.SP + 40u);
            c.S1 = m.ReadU32(c.SP + 36u);
            c.S0 = m.ReadU32(c.SP + 32u);
            c.SP = c.SP + 72u;
            return;
        }

        /// <summary>
        /// Sets the halfword at 0 to -1. It then passes the sub-object at A0+4 and the fixed
        /// address 2147811328 - 2436 to the routine at 2147590116. Finally it stores A1 as the word
        /// at A0+36 and again at A0+48.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018548(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A1;
            c.V0 = 4294967295u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.S0 + 4u;
            c.A1 = 2147811328u;
            c.A0 = c.S1;
            c.A1 = c.A1 - 2436u;
            m.WriteU32(c.SP + 28u, c.RA);
            m.WriteU16(c.S0, (ushort)(c.V0));
            c.RA = 2147583360u;
            Dispatcher.Call(c, m, 2147590116u);
            // S1 + 32 is A0 + 36.
            m.WriteU32(c.S1 + 32u, c.S2);
            m.WriteU32(c.S0 + 48u, c.S2);
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Starts the counter at offset 0 from 0, then calls the routine at 2147590388 with the
        /// sub-object at A0+4 and A1 = 0xFFFFFFFF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800185A0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            m.WriteU16(c.A0, (ushort)(0u));
            c.A0 = c.A0 + 4u;
            c.A1 = 4294967295u;
            c.RA = 2147583416u;
            Dispatcher.Call(c, m, 2147590388u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Sets the counter at offset 0 to -1, where the stepping rule holds it, then calls the
        /// routine at 2147590540 with the sub-object at A0+4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800185C8(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            c.V0 = 4294967295u;
            m.WriteU32(c.SP + 16u, c.RA);
            m.WriteU16(c.A0, (ushort)(c.V0));
            c.A0 = c.A0 + 4u;
            c.RA = 2147583456u;
            Dispatcher.Call(c, m, 2147590540u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Runs the routine at 2147590596 on the sub-object at A0+4, then steps the halfword at
        /// offset 0 with the same rule as func_800182AC. Values below -1 count up, -1 holds, and 0
        /// and above count up to a cap of 32.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800185F0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20u, c.RA);
            c.A0 = c.S0 + 4u;
            c.RA = 2147583496u;
            Dispatcher.Call(c, m, 2147590596u);
            c.V0 = (uint)((short)m.ReadU16(c.S0));
            c.V1 = (uint)m.ReadU16(c.S0);
            if ((int)c.V0 < 0)
            {
                c.V0 = ((int)c.V0 < -1) ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.V0 = c.V1 + 1u;
                    m.WriteU16(c.S0, (ushort)(c.V0));
                }
                else
                {
                    c.V0 = c.V1 + 1u;
                }
            }
            else
            {
                c.V0 = c.V1 + 1u;
                m.WriteU16(c.S0, (ushort)(c.V0));
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = ((int)c.V0 < 33) ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.V0 = 32u;
                }
                else
                {
                    c.V0 = 32u;
                    m.WriteU16(c.S0, (ushort)(c.V0));
                }
            }
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

    }
}
