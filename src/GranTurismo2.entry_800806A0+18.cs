/*
 * Two groups of routines live here. The first maps A0 through chains of signed thresholds,
 * subtracting a fixed amount from A1 per band, returning A2 for gap values, handing higher bands
 * to 0x80080660, and otherwise returning T0 + 30 * (94 * A3 + A1 + T1) in V0. The second drives a
 * loop object through its table pointer at offset 0: setup, mode selection, a begin/end pair that
 * makes it current in the word at 0x80090000 + 22960, and a per-call step. begin__11psxViewLoop
 * must precede gt2_main_shared_video_func0, which restores the previous current object saved at
 * offset 4.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Splits A0 into three bands with signed compares. Below 33 it computes the result from A1
        /// unchanged. From 33 to 47 it subtracts 15 from A1 and returns A2. From 48 up it keeps
        /// that reduction, sets V0 to whether A0 is below 81, and passes control to 0x80080660 with
        /// V1 already holding 2 * A3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800806A0(CpuContext c, IMemory m)
        {
            c.V0 = (uint)((int)c.A0 < 33 ? 1 : 0);
            c.V1 = c.A3 << 1;
            if (c.V0 == 0)
            {
                c.V0 = (uint)((int)c.A0 < 48 ? 1 : 0);
                c.A1 = c.A1 - 15u;
                if (c.V0 == 0)
                {
                    c.V0 = (uint)((int)c.A0 < 81 ? 1 : 0);
                    // Interrupts are polled before control leaves for 0x80080660, and nothing runs
                    // after that call returns, so the V0, V1 and reduced A1 set here are the
                    // values that routine starts from.
                    Irq.Poll(c, m);
                    Dispatcher.Call(c, m, 0x80080660u);
                    return;
                }
                // The 33 to 47 band returns A2 unchanged, even though A1 has already been reduced.
                c.V0 = c.A2;
                return;
            }
            // The shift-and-add chain yields V1 = 94 * A3 + A1 + T1 and then V0 = T0 + 30 * V1,
            // all in wrapping 32-bit arithmetic. For A3 = 1, A1 = 2, T1 = 0 and T0 = 0 this gives
            // V1 = 96 and V0 = 2880.
            c.V1 = c.V1 + c.A3;
            c.V1 = c.V1 << 4;
            c.V1 = c.V1 - c.A3;
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 + c.A1;
            c.V1 = c.V1 + c.T1;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 1;
            c.V0 = c.T0 + c.V0;
        }

        /// <summary>
        /// Sets V0 to whether A0 is below 32 as a signed compare, polls interrupts and continues at
        /// 0x80080660. Every other register passes through untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800806C0(CpuContext c, IMemory m)
        {
            c.V0 = (uint)((int)c.A0 < 32 ? 1 : 0);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80080660u);
        }

        /// <summary>
        /// For A0 below 16 the adjustment comes from a signed byte table at 0x80090000 + 22924
        /// indexed by A0, which replaces A1. From 16 up, A1 is reduced by 7 and the chain continues
        /// at 0x80080660 with V0 set to whether A0 is below 28.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800806C8(CpuContext c, IMemory m)
        {
            c.V0 = 0x80090000u;
            c.V1 = c.V0 + 22924u;
            c.V0 = (uint)((int)c.A0 < 16 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = c.V1 + c.A0;
                c.A1 = c.A1 - 7u;
                c.V0 = (uint)((int)c.A0 < 28 ? 1 : 0);
                // On this path V1 still holds the table base, not 2 * A3, when control passes to
                // 0x80080660.
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80080660u);
                return;
            }
            c.V0 = c.V1 + c.A0;
            // The byte is sign-extended, so a table entry of 0xFF becomes 0xFFFFFFFF and matches
            // the -1 marker tested next. Other entries can act as negative adjustments.
            c.A1 = (uint)(sbyte)m.ReadU8(c.V0 + 0u);
            c.V0 = 0xFFFFFFFFu;
            c.V1 = c.A3 << 1;
            // A -1 entry marks an A0 with no result, and A2 is returned, as the other routines
            // here do for their gaps.
            if (c.A1 == c.V0)
            {
                c.V0 = c.A2;
                return;
            }
            // Same formula as entry_800806A0, but with A1 taken from the table. An entry of 3 with
            // A3 = 0, T1 = 0 and T0 = 100 gives V1 = 3 and V0 = 190.
            c.V1 = c.V1 + c.A3;
            c.V1 = c.V1 << 4;
            c.V1 = c.V1 - c.A3;
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 + c.A1;
            c.V1 = c.V1 + c.T1;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 1;
            c.V0 = c.T0 + c.V0;
        }

        /// <summary>
        /// An A0 of zero or below returns A2 at once. Values 1 to 13 compute with A1 unchanged, and
        /// 14 to 16 return A2 after A1 drops by 3. From 17 up the reduction is kept and control
        /// continues at 0x80080660 with V0 set to whether A0 is below 30.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800806E8(CpuContext c, IMemory m)
        {
            c.V0 = (uint)((int)c.A0 < 14 ? 1 : 0);
            if ((int)c.A0 <= 0)
            {
                c.V0 = c.A2;
                return;
            }
            c.V1 = c.A3 << 1;
            if (c.V0 == 0)
            {
                c.V0 = (uint)((int)c.A0 < 17 ? 1 : 0);
                c.A1 = c.A1 - 3u;
                if (c.V0 == 0)
                {
                    c.V0 = (uint)((int)c.A0 < 30 ? 1 : 0);
                    Irq.Poll(c, m);
                    Dispatcher.Call(c, m, 0x80080660u);
                    return;
                }
                c.V0 = c.A2;
                return;
            }
            c.V1 = c.V1 + c.A3;
            c.V1 = c.V1 << 4;
            c.V1 = c.V1 - c.A3;
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 + c.A1;
            c.V1 = c.V1 + c.T1;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 1;
            c.V0 = c.T0 + c.V0;
        }

        /// <summary>
        /// A0 below 14 reads a signed byte from 0x80090000 + 22940 as A1. Values 14 and 15 subtract
        /// 5 from A1, and 16 to 31 return A2 after a total reduction of 21. From 32 up that
        /// reduction is kept and control continues at 0x80080660 with V0 set to whether A0 is below
        /// 48.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8008070C(CpuContext c, IMemory m)
        {
            c.V0 = 0x80090000u;
            c.V1 = c.V0 + 22940u;
            c.V0 = (uint)((int)c.A0 < 14 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = c.V1 + c.A0;
                c.V0 = (uint)((int)c.A0 < 16 ? 1 : 0);
                c.A1 = c.A1 - 5u;
                if (c.V0 == 0)
                {
                    c.V0 = (uint)((int)c.A0 < 32 ? 1 : 0);
                    c.A1 = c.A1 - 16u;
                    if (c.V0 == 0)
                    {
                        c.V0 = (uint)((int)c.A0 < 48 ? 1 : 0);
                        Irq.Poll(c, m);
                        Dispatcher.Call(c, m, 0x80080660u);
                        return;
                    }
                    c.V0 = c.A2;
                    return;
                }
                // Only the 14 and 15 band reaches this line. It prepares 2 * A3 for the shared
                // formula below, the same starting value the table path sets in its own branch.
                c.V1 = c.A3 << 1;
            }
            else
            {
                c.V0 = c.V1 + c.A0;
                c.A1 = (uint)(sbyte)m.ReadU8(c.V0 + 0u);
                c.V0 = 0xFFFFFFFFu;
                c.V1 = c.A3 << 1;
                // An entry of -1 returns A2. Any other entry falls through to the shared formula
                // with A1 as read.
                if (c.A1 == c.V0)
                {
                    c.V0 = c.A2;
                    return;
                }
            }
            // Both the table path and the 14 to 15 band join here with V1 = 2 * A3, giving V0 = T0
            // + 30 * (94 * A3 + A1 + T1).
            c.V1 = c.V1 + c.A3;
            c.V1 = c.V1 << 4;
            c.V1 = c.V1 - c.A3;
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 + c.A1;
            c.V1 = c.V1 + c.T1;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 1;
            c.V0 = c.T0 + c.V0;
        }

        /// <summary>
        /// A0 below 24 computes with A1 as given, and exactly 24 returns A2 after reducing A1 by 1.
        /// From 25 up that reduction is kept and control continues at 0x80080660 with V0 set to
        /// whether A0 is below 87.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80080740(CpuContext c, IMemory m)
        {
            c.V0 = (uint)((int)c.A0 < 24 ? 1 : 0);
            c.V1 = c.A3 << 1;
            if (c.V0 == 0)
            {
                c.V0 = (uint)((int)c.A0 < 25 ? 1 : 0);
                c.A1 = c.A1 - 1u;
                if (c.V0 == 0)
                {
                    c.V0 = (uint)((int)c.A0 < 87 ? 1 : 0);
                    Irq.Poll(c, m);
                    Dispatcher.Call(c, m, 0x80080660u);
                    return;
                }
                c.V0 = c.A2;
                return;
            }
            c.V1 = c.V1 + c.A3;
            c.V1 = c.V1 << 4;
            c.V1 = c.V1 - c.A3;
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 + c.A1;
            c.V1 = c.V1 + c.T1;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 1;
            c.V0 = c.T0 + c.V0;
        }

        /// <summary>
        /// A1 is adjusted by range. Below 27 it is unchanged, 28..34 gives -1, 36..62 gives -2, and
        /// 63..85 gives -1. Exactly 27 and exactly 35 return A2. Values 86 and up return A2 unless
        /// A0 is 94.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80080760(CpuContext c, IMemory m)
        {
            c.V0 = (uint)((int)c.A0 < 27 ? 1 : 0);
            c.V1 = c.A3 << 1;
            if (c.V0 != 0)
            {
                // For A0 below 27 this completes V1 = 3 * A3, the value the shared tail expects
                // before its shift.
                c.V1 = c.V1 + c.A3;
            }
            else
            {
                c.V0 = (uint)((int)c.A0 < 28 ? 1 : 0);
                c.A1 = c.A1 - 1u;
                if (c.V0 != 0)
                {
                    c.V0 = c.A2;
                    return;
                }
                c.V0 = (uint)((int)c.A0 < 35 ? 1 : 0);
                // V1 = 3 * A3 is built early so the 28 to 34 band can go straight to the shared
                // tail.
                c.V1 = c.V1 + c.A3;
                if (c.V0 == 0)
                {
                    c.V0 = (uint)((int)c.A0 < 36 ? 1 : 0);
                    c.A1 = c.A1 - 1u;
                    if (c.V0 != 0)
                    {
                        c.V0 = c.A2;
                        return;
                    }
                    c.V0 = (uint)((int)c.A0 < 63 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = (uint)((int)c.A0 < 86 ? 1 : 0);
                    }
                    else
                    {
                        c.V0 = (uint)((int)c.A0 < 86 ? 1 : 0);
                        // This add undoes one of the two decrements, leaving the 63 to 85 band at
                        // a net -1, the same as the 28 to 34 band.
                        c.A1 = c.A1 + 1u;
                        if (c.V0 == 0)
                        {
                            c.V0 = 94u;
                            if (c.A0 != c.V0)
                            {
                                c.V0 = c.A2;
                                return;
                            }
                            // An A0 of exactly 94 skips the formula and returns T0 + 6630. With T0
                            // = 1000 that is 7630.
                            c.V0 = c.T0 + 6630u;
                            return;
                        }
                    }
                    // V1 is rebuilt as 3 * A3, the same value set on entry to this branch, before
                    // joining the shared tail.
                    c.V1 = c.A3 << 1;
                    c.V1 = c.V1 + c.A3;
                }
            }
            // Starting from V1 = 3 * A3, the shared tail yields V0 = T0 + 30 * (94 * A3 + A1 +
            // T1), so each unit taken off A1 lowers the result by 30.
            c.V1 = c.V1 << 4;
            c.V1 = c.V1 - c.A3;
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 + c.A1;
            c.V1 = c.V1 + c.T1;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 1;
            c.V0 = c.T0 + c.V0;
        }

        /// <summary>
        /// Reads the current loop object from the word at 0x80090000 + 22960 and loads its table
        /// pointer from offset 0. It then calls the routine in slot 64 with that object in A0,
        /// saving RA on a 24-byte frame around the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_task071000(CpuContext c, IMemory m)
        {
            c.V0 = 0x80090000u;
            c.A0 = m.ReadU32(c.V0 + 22960u);
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.V0 = m.ReadU32(c.A0 + 0u);
            c.V0 = m.ReadU32(c.V0 + 64u);
            c.RA = 0x80080848u;
            Dispatcher.Call(c, m, c.V0);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Initialises a loop object at A0. It runs the routine at 0x800833A0 on the object first,
        /// then installs the table pointer 0x80090000 + 1736 at offset 0 and sets its fields. The
        /// object address is returned in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void __11psxViewLoop(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            m.WriteU32(c.SP + 20u, c.RA);
            c.S0 = c.A0;
            c.RA = 0x8008086Cu;
            Dispatcher.Call(c, m, 0x800833A0u);
            // S0 keeps the object across the call, because A0 is not preserved by callees, and V0
            // returns it.
            c.V0 = c.S0;
            c.V1 = 0x80090000u;
            c.V1 = c.V1 + 1736u;
            // A0 becomes obj + 8, so the two stores through it land at offsets 16 and 20: the code
            // address 0x80080820 and zero.
            c.A0 = c.V0 + 8u;
            m.WriteU32(c.V0 + 0u, c.V1);
            c.V1 = 0x80080000u;
            c.V1 = c.V1 + 2080u;
            m.WriteU32(c.A0 + 8u, c.V1);
            m.WriteU32(c.A0 + 12u, 0u);
            // Defaults are word 24 = 1, countdown byte 28 = 3, counter byte 29 = 0 and its limit
            // byte 30 = 1, with bytes 33, 34 and 36 cleared. These are the fields
            // begin__11psxViewLoop and gt2_main_sharedovr_funcC read.
            c.A0 = 1u;
            c.V1 = 3u;
            m.WriteU32(c.V0 + 24u, c.A0);
            m.WriteU8(c.V0 + 28u, (byte)c.V1);
            m.WriteU8(c.V0 + 29u, (byte)0);
            m.WriteU8(c.V0 + 30u, (byte)c.A0);
            m.WriteU8(c.V0 + 33u, (byte)0);
            m.WriteU8(c.V0 + 34u, (byte)0);
            m.WriteU8(c.V0 + 36u, (byte)0);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Puts the table pointer 0x80090000 + 1736 back at offset 0 of the object in A0, the same
        /// value __11psxViewLoop installs. It then passes the object unchanged in A0 to 0x800833B4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_task07800(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            c.V0 = 0x80090000u;
            c.V0 = c.V0 + 1736u;
            m.WriteU32(c.SP + 16u, c.RA);
            m.WriteU32(c.A0 + 0u, c.V0);
            c.RA = 0x800808DCu;
            Dispatcher.Call(c, m, 0x800833B4u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Applies mode flags A1 to the object in A0. Bit 6 selects entry 4 of the halfword table
        /// at 0x80090000 + 22964; otherwise the low two bits pick entries 0 to 3. The chosen entry
        /// goes to offset 42, and bit 2 picks 480 over 240 for offset 44. Flags 6 give entry 2, 480
        /// and byte 34 = 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_task0720(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            c.A2 = c.A0;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A1;
            c.A0 = 4u;
            c.V0 = c.S0 & 64u;
            m.WriteU32(c.SP + 20u, c.RA);
            if (c.V0 == 0)
            {
                c.A0 = c.S0 & 3u;
            }
            c.V1 = 0x80090000u;
            c.V1 = c.V1 + 22964u;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.V1;
            // The low byte of the flags is kept at offset 35, and offsets 38 and 40 are zeroed
            // before the block copy below.
            m.WriteU8(c.A2 + 35u, (byte)c.S0);
            m.WriteU16(c.A2 + 38u, (ushort)0);
            m.WriteU16(c.A2 + 40u, (ushort)0);
            c.V0 = m.ReadU16(c.V0 + 0u);
            m.WriteU16(c.A2 + 42u, (ushort)c.V0);
            c.V0 = c.S0 & 4u;
            c.V1 = 480u;
            if (c.V0 == 0)
            {
                c.V1 = 240u;
            }
            c.A1 = 0x80090000u;
            c.V0 = m.ReadU8(c.A1 + 22957u);
            m.WriteU16(c.A2 + 44u, (ushort)c.V1);
            // The left/right word pairs read the unaligned eight bytes at offsets 38 to 45 into A3
            // and T0, then write them at 46 to 53, so the second block starts as a copy of the
            // first.
            c.A3 = m.ReadWordLeft(c.A3, c.A2 + 41u);
            c.A3 = m.ReadWordRight(c.A3, c.A2 + 38u);
            c.T0 = m.ReadWordLeft(c.T0, c.A2 + 45u);
            c.T0 = m.ReadWordRight(c.T0, c.A2 + 42u);
            m.WriteWordLeft(c.A2 + 49u, c.A3);
            m.WriteWordRight(c.A2 + 46u, c.A3);
            m.WriteWordLeft(c.A2 + 53u, c.T0);
            m.WriteWordRight(c.A2 + 50u, c.T0);
            // The byte at 0x80090000 + 22957 holds the last flags applied, and the three calls run
            // only when the flags differ. The compare is against the full 32-bit A1, so flags
            // above 255 never match and always run them.
            if (c.V0 == c.S0)
            {
                c.V0 = c.S0 >> 2;
            }
            else
            {
                c.V0 = c.S0 >> 2;
                c.A0 = 0xFFFFFFFFu;
                c.V0 = c.V0 & 1u;
                // The new flags are recorded first, so a repeat call with the same value skips
                // this block. Byte 34 gets bit 2 of the flags, the flag gt2_main_sharedovr_funcC
                // checks before calling 0x8007D200.
                m.WriteU8(c.A1 + 22957u, (byte)c.S0);
                m.WriteU8(c.A2 + 34u, (byte)c.V0);
                c.RA = 0x80080990u;
                // The three calls run in order: 0x8007D23C with -1, 0x8007F830 with 1, then
                // 0x8007D0F0 with the flags, which S0 carries across the first two.
                Dispatcher.Call(c, m, 0x8007D23Cu);
                c.A0 = 1u;
                c.RA = 0x80080998u;
                Dispatcher.Call(c, m, 0x8007F830u);
                c.A0 = c.S0;
                c.RA = 0x800809A0u;
                Dispatcher.Call(c, m, 0x8007D0F0u);
            }
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Makes the object in A0 current: the previous word at 0x80090000 + 22960 is saved in its
        /// offset 4 and replaced by the object. gt2_main_shared_video_func0 undoes both, so calls
        /// must pair in nesting order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void begin__11psxViewLoop(CpuContext c, IMemory m)
        {
            c.V0 = 0x80090000u;
            c.V1 = m.ReadU32(c.V0 + 22960u);
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.V0 + 22960u, c.S0);
            c.V0 = 0x80090000u;
            // Counter byte 29 resumes from the byte at 0x80090000 + 22956 only when that value is
            // below the limit at offset 30, by unsigned compare; otherwise it starts at 0. A saved
            // 2 with a limit of 3 resumes at 2, and with a limit of 1 it is always 0.
            c.A0 = m.ReadU8(c.V0 + 22956u);
            m.WriteU32(c.SP + 20u, c.RA);
            c.V0 = m.ReadU8(c.S0 + 30u);
            c.A1 = 0u;
            c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
            m.WriteU32(c.S0 + 4u, c.V1);
            if (c.V0 != 0)
            {
                c.A1 = c.A0;
            }
            // Countdown byte 28 is reloaded with 3, and flag bytes 31 and 32 are cleared for the
            // new run.
            c.V0 = 3u;
            c.A0 = 0x801F0000u;
            c.A0 = c.A0 + 1672u;
            m.WriteU8(c.S0 + 29u, (byte)c.A1);
            c.A1 = c.S0 + 8u;
            m.WriteU8(c.S0 + 28u, (byte)c.V0);
            m.WriteU8(c.S0 + 31u, (byte)0);
            m.WriteU8(c.S0 + 32u, (byte)0);
            c.RA = 0x80080A10u;
            // Passes obj + 8 and the block at 0x801F0000 + 1672 to 0x80083030.
            // gt2_main_shared_video_func0 later passes the same pair to 0x800830CC, and offset 64
            // is cleared only after this call returns.
            Dispatcher.Call(c, m, 0x80083030u);
            m.WriteU32(c.S0 + 64u, 0u);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Runs one pass over the object in A0 through its table. After 0x80081E74 it calls slots
        /// 32 and 40, then slot 36 unless a check has already set the result, then slots 44 and 48,
        /// and returns the result in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80080A24(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = 0u;
            c.V0 = 0x801F0000u;
            c.V0 = c.V0 + 3184u;
            m.WriteU32(c.SP + 24u, c.RA);
            // If the byte at offset 74 of the block at 0x801F0000 + 3184 is zero, the bytes at
            // offsets 76 and 77 are joined little-endian into a halfword. The result is 1 only
            // when that halfword equals 61305, since the XOR then gives 0.
            c.V1 = m.ReadU8(c.V0 + 74u);
            c.V0 = c.V0 + 74u;
            if (c.V1 == 0)
            {
                c.V1 = m.ReadU8(c.V0 + 3u);
                c.V0 = m.ReadU8(c.V0 + 2u);
                c.V1 = c.V1 << 8;
                c.V0 = c.V0 | c.V1;
                c.V0 = c.V0 ^ 61305u;
                c.S1 = (uint)(c.V0 < 1u ? 1 : 0);
            }
            c.RA = 0x80080A74u;
            Dispatcher.Call(c, m, 0x80081E74u);
            c.V0 = m.ReadU32(c.S0 + 0u);
            c.V0 = m.ReadU32(c.V0 + 32u);
            c.A0 = c.S0;
            c.RA = 0x80080A8Cu;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = m.ReadU32(c.S0 + 0u);
            c.V0 = m.ReadU32(c.V0 + 40u);
            c.A0 = c.S0;
            c.RA = 0x80080AA4u;
            Dispatcher.Call(c, m, c.V0);
            // Slot 36 runs only when the check above did not set S1, and its V0 becomes the return
            // value. A nonzero byte at offset 74 always leads here.
            if (c.S1 == 0)
            {
                c.V0 = m.ReadU32(c.S0 + 0u);
                c.V0 = m.ReadU32(c.V0 + 36u);
                c.A0 = c.S0;
                c.RA = 0x80080AC4u;
                Dispatcher.Call(c, m, c.V0);
                c.S1 = c.V0;
            }
            c.V0 = m.ReadU32(c.S0 + 0u);
            c.V0 = m.ReadU32(c.V0 + 44u);
            c.A0 = c.S0;
            c.RA = 0x80080AE0u;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = m.ReadU32(c.S0 + 0u);
            c.V0 = m.ReadU32(c.V0 + 48u);
            c.A0 = c.S0;
            c.RA = 0x80080AF8u;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = c.S1;
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Resumes partway through entry_80080A24, just after slot 36 returns. It expects S0 to
        /// hold the object, V0 the slot's result, and SP to point at the 32-byte frame that routine
        /// built, which it pops on return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80080AC4(CpuContext c, IMemory m)
        {
            c.S1 = c.V0;
            c.V0 = m.ReadU32(c.S0 + 0u);
            c.V0 = m.ReadU32(c.V0 + 44u);
            c.A0 = c.S0;
            c.RA = 0x80080AE0u;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = m.ReadU32(c.S0 + 0u);
            c.V0 = m.ReadU32(c.V0 + 48u);
            c.A0 = c.S0;
            c.RA = 0x80080AF8u;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = c.S1;
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Per-call step for the object in A0, bracketed by two calls to 0x80081EA8 whose results
        /// go to offsets 100 and 104. In between it advances counter byte 29, steps countdown byte
        /// 28, calls 0x8007D23C with word 24, and fires table slots 56 and 60 when their flags are
        /// set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_sharedovr_funcC(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 24u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            c.RA = 0x80080B28u;
            Dispatcher.Call(c, m, 0x80081EA8u);
            c.V1 = m.ReadU8(c.S0 + 33u);
            m.WriteU32(c.S0 + 100u, c.V0);
            // 0x8007AF30 runs up front only when byte 33 is zero. When byte 33 is set, 0x80082C3C
            // runs later instead.
            if (c.V1 == 0)
            {
                c.RA = 0x80080B40u;
                Dispatcher.Call(c, m, 0x8007AF30u);
            }
            // Byte 29 counts up and wraps to 0 on reaching the limit at offset 30, by signed
            // compare. With limit 3 it goes 0, 1, 2, 0; with the default limit of 1 it stays 0.
            c.V1 = m.ReadU8(c.S0 + 29u);
            c.V0 = m.ReadU8(c.S0 + 30u);
            c.V1 = c.V1 + 1u;
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V1 = 0u;
            }
            // Byte 32 is loaded from the low byte of word 24 on every call, so slot 56 runs each
            // time that byte is nonzero.
            c.V0 = m.ReadU8(c.S0 + 24u);
            c.A0 = m.ReadU8(c.S0 + 28u);
            m.WriteU8(c.S0 + 29u, (byte)c.V1);
            m.WriteU8(c.S0 + 32u, (byte)c.V0);
            // Countdown byte 28 stops at 0, and the step that reaches 0 sets byte 31. Starting
            // from 3, the third call sets it, and later calls leave the countdown alone.
            if (c.A0 != 0)
            {
                c.V0 = c.A0 - 1u;
                m.WriteU8(c.S0 + 28u, (byte)c.V0);
                c.V0 = c.V0 & 255u;
                if (c.V0 == 0)
                {
                    m.WriteU8(c.S0 + 31u, (byte)1);
                }
                c.V0 = 1u;
            }
            c.A0 = m.ReadU32(c.S0 + 24u);
            c.RA = 0x80080B94u;
            Dispatcher.Call(c, m, 0x8007D23Cu);
            c.V0 = m.ReadU8(c.S0 + 33u);
            if (c.V0 != 0)
            {
                c.RA = 0x80080BACu;
                Dispatcher.Call(c, m, 0x80082C3Cu);
            }
            c.A0 = 0u;
            c.RA = 0x80080BB4u;
            // 0x80081CF8 is called with 0 and its returned value kept in S1. That value is passed
            // back to it after the slot calls.
            Dispatcher.Call(c, m, 0x80081CF8u);
            c.V1 = m.ReadU8(c.S0 + 32u);
            c.S1 = c.V0;
            if (c.V1 != 0)
            {
                c.V0 = m.ReadU32(c.S0 + 0u);
                m.WriteU8(c.S0 + 32u, (byte)0);
                c.V0 = m.ReadU32(c.V0 + 56u);
                c.A0 = c.S0;
                c.RA = 0x80080BDCu;
                Dispatcher.Call(c, m, c.V0);
                // Slot 60 is reached only inside the slot 56 branch, so a set byte 31 waits until
                // a call where byte 32 is nonzero. Both bytes are cleared before their slot runs.
                c.V0 = m.ReadU8(c.S0 + 31u);
                if (c.V0 != 0)
                {
                    c.V0 = m.ReadU32(c.S0 + 0u);
                    m.WriteU8(c.S0 + 31u, (byte)0);
                    c.V0 = m.ReadU32(c.V0 + 60u);
                    c.A0 = c.S0;
                    c.RA = 0x80080C04u;
                    Dispatcher.Call(c, m, c.V0);
                }
            }
            c.A0 = c.S1;
            c.RA = 0x80080C0Cu;
            Dispatcher.Call(c, m, 0x80081CF8u);
            // Byte 34, set from bit 2 of the flags by gt2_main_task0720, decides whether
            // 0x8007D200 runs.
            c.V0 = m.ReadU8(c.S0 + 34u);
            if (c.V0 != 0)
            {
                c.RA = 0x80080C24u;
                Dispatcher.Call(c, m, 0x8007D200u);
            }
            c.RA = 0x80080C2Cu;
            Dispatcher.Call(c, m, 0x80081EA8u);
            m.WriteU32(c.S0 + 104u, c.V0);
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Ends a run begun by begin__11psxViewLoop. It hands obj + 8 and the block at 0x801F0000 +
        /// 1672 to 0x800830CC, then calls 0x8007AF30. It saves counter byte 29 to 0x80090000 +
        /// 22956 so the next begin can resume it, and makes the object saved at offset 4 current
        /// again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_video_func0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A0 = 0x801F0000u;
            c.A0 = c.A0 + 1672u;
            m.WriteU32(c.SP + 20u, c.RA);
            c.A1 = c.S0 + 8u;
            c.RA = 0x80080C64u;
            Dispatcher.Call(c, m, 0x800830CCu);
            c.RA = 0x80080C6Cu;
            Dispatcher.Call(c, m, 0x8007AF30u);
            c.V1 = m.ReadU8(c.S0 + 29u);
            c.RA = m.ReadU32(c.SP + 20u);
            c.V0 = 0x80090000u;
            m.WriteU8(c.V0 + 22956u, (byte)c.V1);
            c.V1 = m.ReadU32(c.S0 + 4u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.V0 = 0x80090000u;
            m.WriteU32(c.V0 + 22960u, c.V1);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Empty handler: returns with every register, V0 included, as it came in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_sharedovr_func_15_nop(CpuContext c, IMemory m)
        {
        }

        /// <summary>
        /// Handler that only sets V0 to 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_sharedovr_func_15_ret1(CpuContext c, IMemory m)
        {
            c.V0 = 1u;
        }

        /// <summary>
        /// Runs a fixed sequence on parts of the object in A0. It makes three calls on obj + 56,
        /// one on obj + 88, and one on obj + 56 with A1 = obj + 38, the block gt2_main_task0720
        /// fills. It then calls 0x8007C328, with S0 holding obj + 56 across all calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_sharedovr_func50(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.S1 + 56u;
            m.WriteU32(c.SP + 24u, c.RA);
            c.A0 = c.S0;
            c.RA = 0x80080CC4u;
            Dispatcher.Call(c, m, 0x80080298u);
            c.A0 = c.S0;
            c.RA = 0x80080CCCu;
            Dispatcher.Call(c, m, 0x800802C8u);
            c.A0 = c.S0;
            c.RA = 0x80080CD4u;
            Dispatcher.Call(c, m, 0x80080300u);
            c.A0 = c.S1 + 88u;
            c.RA = 0x80080CDCu;
            Dispatcher.Call(c, m, 0x800804B4u);
            c.A0 = c.S0;
            c.A1 = c.S1 + 38u;
            c.RA = 0x80080CE8u;
            Dispatcher.Call(c, m, 0x80080144u);
            c.RA = 0x80080CF0u;
            Dispatcher.Call(c, m, 0x8007C328u);
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
    }
}
