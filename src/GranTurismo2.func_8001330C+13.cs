/*
 * Reads and updates a shared state block whose address is loaded from a fixed global word at the
 * start of each routine. A 32-byte table of signed flag bytes at base+12200 marks entries of a
 * 92-byte record array. Some routines count the set flags, sum a signed 16-bit field of the
 * flagged records, toggle or clear flags, or report for one index whether the remaining amount and
 * the count leave room for it. func_8001358C derives that remaining amount from the halfword at
 * base+1678, minus 80068FE8's result, minus the flagged sum. func_80013728 and func_800139C0 fill
 * a local setup block, format these numbers into a stack buffer and pass them on with fixed
 * positional arguments, while func_8001330C writes corner positions for a row of 16-by-32 quads.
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
        /// <summary>
        /// Lays out a centred row from a zero-terminated string of two-byte entries (A1), but only
        /// when the global byte is zero. A2 is the centre x and A3 the top y. A0 and the fifth
        /// stack argument are handed to 8007F01C for every entry for which 8007F18C returns
        /// nonzero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001330C(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 48;
            m.WriteU32(c.SP + 40, c.S6);
            c.S6 = c.A0;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A2;
            m.WriteU32(c.SP + 28, c.S3);
            c.S3 = c.A3;
            c.V0 = 2148204544u;
            c.V1 = 2149384192u;
            m.WriteU32(c.SP + 36, c.S5);
            // The fifth argument lives in the caller's frame: the 48-byte frame plus the 16-byte
            // argument area puts it at SP+64.
            c.S5 = m.ReadU32(c.SP + 64);
            c.V0 = m.ReadU32(c.V0 - 29224u);
            c.V1 = m.ReadU8(c.V1 - 26400u);
            m.WriteU32(c.SP + 44, c.RA);
            m.WriteU32(c.SP + 32, c.S4);
            m.WriteU32(c.SP + 24, c.S2);
            m.WriteU32(c.SP + 16, c.S0);
            // The word at base+8 stays in S4 and is passed as A0 to 8007F18C for every entry.
            c.S4 = m.ReadU32(c.V0 + 8);
            // A nonzero byte at the second global skips all layout, and nothing is written.
            if (c.V1 != 0)
            {
                c.A0 = 0;
            }
            else
            {
                c.A0 = 0;
                // Measure pass: counts entries by their first byte only, 12 units each. For three
                // entries followed by a zero byte, the loop adds 12 for entries 1 and 2, and the
                // add after the loop covers entry 0, giving 36. An empty string gives 0.
                c.V0 = m.ReadU8(c.A1);
                if (c.V0 == 0)
                {
                    c.V1 = c.A1;
                }
                else
                {
                    c.V1 = c.A1;
                    for (;;)
                    {
                        c.V1 = c.V1 + 2;
                        c.V0 = m.ReadU8(c.V1);
                        if (c.V0 == 0)
                            break;
                        c.A0 = c.A0 + 12;
                        Irq.Poll(c, m);
                    }
                    c.A0 = c.A0 + 12;
                }
                // The arithmetic shift halves the total width, so a width of 36 with a centre of
                // 160 starts the first entry at x = 142.
                c.V0 = (uint)((int)c.A0 >> 1);
                c.S1 = c.S1 - c.V0;
                c.S0 = c.A1;
                // Bottom edge of every quad: top + 31.
                c.S2 = c.S3 + 31;
                for (;;)
                {
                    c.V0 = m.ReadU8(c.S0);
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S4;
                        break;
                    }
                    c.A0 = c.S4;
                    c.A1 = c.V0;
                    c.V0 = m.ReadU8(c.S0 + 1);
                    // The two bytes form a big-endian 16-bit code, e.g. bytes 0x82 and 0x60 give
                    // 0x8260.
                    c.A1 = c.A1 << 8;
                    c.A1 = c.A1 | c.V0;
                    c.RA = 0x800133B4u;
                    Dispatcher.Call(c, m, 0x8007F18Cu);
                    // A zero result skips this entry's writes, but the x advance below still
                    // happens, leaving a 12-unit gap.
                    if (c.V0 == 0)
                    {
                        c.A0 = c.V0;
                    }
                    else
                    {
                        c.A0 = c.V0;
                        c.A1 = c.S6;
                        c.A2 = c.S5;
                        c.RA = 0x800133C8u;
                        Dispatcher.Call(c, m, 0x8007F01Cu);
                        // 8007F01C returns a record whose halfwords at +4/+6, +12/+14, +20/+22 and
                        // +28/+30 receive the corners (x,y), (x+15,y), (x,y+31) and (x+15,y+31).
                        // The halfword at +18 is read first so its other bits survive.
                        c.V1 = m.ReadU16(c.V0 + 18);
                        c.A0 = c.S1 + 15;
                        m.WriteU16(c.V0 + 4, (ushort)(c.S1));
                        m.WriteU16(c.V0 + 6, (ushort)(c.S3));
                        m.WriteU16(c.V0 + 12, (ushort)(c.A0));
                        m.WriteU16(c.V0 + 14, (ushort)(c.S3));
                        m.WriteU16(c.V0 + 20, (ushort)(c.S1));
                        m.WriteU16(c.V0 + 22, (ushort)(c.S2));
                        m.WriteU16(c.V0 + 28, (ushort)(c.A0));
                        m.WriteU16(c.V0 + 30, (ushort)(c.S2));
                        // Mask 0xFF9F clears bits 5 and 6, then bit 5 is set, so those two bits
                        // always end as 01 whatever they held.
                        c.V1 = c.V1 & 65439;
                        c.V1 = c.V1 | 32;
                        m.WriteU16(c.V0 + 18, (ushort)(c.V1));
                    }
                    // The advance is 12 while quads are 16 wide, so neighbours overlap by 4. S0
                    // steps to the next two-byte entry.
                    c.S1 = c.S1 + 12;
                    c.S0 = c.S0 + 2;
                    Irq.Poll(c, m);
                }
            }
            c.RA = m.ReadU32(c.SP + 44);
            c.S6 = m.ReadU32(c.SP + 40);
            c.S5 = m.ReadU32(c.SP + 36);
            c.S4 = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 48;
        }

        /// <summary>
        /// Runs 80013230, then 800132CC on the word at base+36, then on base+40, in that order, but
        /// only when the global byte is zero. S0 keeps the base across the calls because it is
        /// callee-saved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013430(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24;
            c.V1 = 2149384192u;
            c.V1 = m.ReadU8(c.V1 - 26400u);
            c.V0 = 2148204544u;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = m.ReadU32(c.V0 - 29224u);
            if (c.V1 != 0)
            {
                // RA is stored in both arms so the shared epilogue can reload it.
                m.WriteU32(c.SP + 20, c.RA);
            }
            else
            {
                m.WriteU32(c.SP + 20, c.RA);
                c.RA = 0x80013458u;
                Dispatcher.Call(c, m, 0x80013230u);
                c.A0 = m.ReadU32(c.S0 + 36);
                c.RA = 0x80013464u;
                Dispatcher.Call(c, m, 0x800132CCu);
                c.A0 = m.ReadU32(c.S0 + 40);
                c.RA = 0x80013470u;
                Dispatcher.Call(c, m, 0x800132CCu);
            }
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Same guard and 80013230 call, followed by 800132CC on the word at base+32 only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013480(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24;
            c.V1 = 2149384192u;
            c.V1 = m.ReadU8(c.V1 - 26400u);
            c.V0 = 2148204544u;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = m.ReadU32(c.V0 - 29224u);
            if (c.V1 != 0)
            {
                m.WriteU32(c.SP + 20, c.RA);
            }
            else
            {
                m.WriteU32(c.SP + 20, c.RA);
                c.RA = 0x800134A8u;
                Dispatcher.Call(c, m, 0x80013230u);
                c.A0 = m.ReadU32(c.S0 + 32);
                c.RA = 0x800134B4u;
                Dispatcher.Call(c, m, 0x800132CCu);
            }
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Returns in V0 the sum of the signed 16-bit field at base+9206+92*i over each i in 0..31
        /// whose flag byte at base+12200+i is nonzero; with no flags set it returns 0. A0 starts at
        /// 2440 and A3 at base+6684, so index 0 reads base+9206 and each step adds 92.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800134C4(CpuContext c, IMemory m)
        {
            c.A1 = 0;
            c.V1 = c.A1;
            c.V0 = 2148204544u;
            c.A2 = m.ReadU32(c.V0 - 29224u);
            c.A0 = 2440;
            c.A3 = c.A2 + 6684;
            do
            {
                c.V0 = ((int)c.V1 < 32) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V0 = c.A2 + c.V1;
                    break;
                }
                c.V0 = c.A2 + c.V1;
                // Flag bytes are sign-extended, so 0xFF counts as set just like 1.
                c.V0 = (uint)((sbyte)m.ReadU8(c.V0 + 12200));
                if (c.V0 == 0)
                {
                    c.V0 = c.A3 + c.A0;
                }
                else
                {
                    c.V0 = c.A3 + c.A0;
                    c.V0 = (uint)((short)m.ReadU16(c.V0 + 82));
                    // Signed addition, so negative fields reduce the sum.
                    c.A1 = c.A1 + c.V0;
                }
                c.A0 = c.A0 + 92;
                c.V1 = c.V1 + 1;
                Irq.Poll(c, m);
            }
            while(true);
            c.V0 = c.A1;
        }

        /// <summary>
        /// Counts the nonzero flag bytes at base+12200..+12231 and returns the count (0..32) in V0.
        /// The index test runs after each byte, so exactly 32 bytes are read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013518(CpuContext c, IMemory m)
        {
            c.V0 = 2148204544u;
            c.A1 = m.ReadU32(c.V0 - 29224u);
            c.A0 = 0;
            c.V1 = c.A0;
            c.V0 = c.A1 + c.V1;
            do
            {
                c.V0 = (uint)((sbyte)m.ReadU8(c.V0 + 12200));
                if (c.V0 != 0)
                {
                    c.A0 = c.A0 + 1;
                }
                c.V1 = c.V1 + 1;
                c.V0 = ((int)c.V1 < 32) ? 1u : 0u;
                if (c.V0 == 0)
                    break;
                c.V0 = c.A1 + c.V1;
                Irq.Poll(c, m);
            }
            while(true);
            c.V0 = c.A1 + c.V1;
            c.V0 = c.A0;
        }

        /// <summary>
        /// Returns the signed byte at base+1676 plus the flag count, e.g. 5 and 3 set flags give 8.
        /// The byte is held in S0 so the call leaves it intact.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013558(CpuContext c, IMemory m)
        {
            c.V0 = 2148204544u;
            c.V0 = m.ReadU32(c.V0 - 29224u);
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 20, c.RA);
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = (uint)((sbyte)m.ReadU8(c.V0 + 1676));
            c.RA = 0x80013578u;
            Dispatcher.Call(c, m, 0x80013518u);
            c.RA = m.ReadU32(c.SP + 20);
            c.V0 = c.S0 + c.V0;
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Returns h - f - s, where h is the signed halfword at base+1678, f is 80068FE8's result
        /// for base+1680, and s is 800134C4's flagged sum; e.g. 1000 - 300 - 450 = 250. S0 carries
        /// the partial difference between the two calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001358C(CpuContext c, IMemory m)
        {
            c.V0 = 2148204544u;
            c.V0 = m.ReadU32(c.V0 - 29224u);
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 20, c.RA);
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = (uint)((short)m.ReadU16(c.V0 + 1678));
            c.A0 = c.V0 + 1680;
            c.RA = 0x800135ACu;
            Dispatcher.Call(c, m, 0x80068FE8u);
            c.S0 = c.S0 - c.V0;
            c.RA = 0x800135B4u;
            Dispatcher.Call(c, m, 0x800134C4u);
            c.V0 = c.S0 - c.V0;
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Returns the signed halfword at base+1678 with no other effect; it is the starting value
        /// func_8001358C subtracts from.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800135C8(CpuContext c, IMemory m)
        {
            c.V0 = 2148204544u;
            c.V0 = m.ReadU32(c.V0 - 29224u);
            c.V0 = (uint)((short)m.ReadU16(c.V0 + 1678));
        }

        /// <summary>
        /// Takes an index (A0) and a pointer to an output word (A1), returns 1 or 0 in V0 and
        /// writes status 0, 1 or 2 through A1. If the flag is exactly 1 it returns 1 with status 0.
        /// Otherwise the record field at base+9206+92*index is subtracted from func_8001358C's
        /// result. Below zero returns 0 with status 1. If func_80013558 gives exactly 32 it returns
        /// 0 with status 2. Otherwise it returns 1 with status 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800135E0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32;
            c.V0 = 2148204544u;
            m.WriteU32(c.SP + 24, c.S2);
            c.S2 = m.ReadU32(c.V0 - 29224u);
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 28, c.RA);
            c.S1 = c.A1;
            c.RA = 0x80013608u;
            // The remaining amount is taken first and kept in V1 for the comparison below.
            Dispatcher.Call(c, m, 0x8001358Cu);
            c.V1 = c.V0;
            // Status defaults to 0; later branches overwrite it as each check is reached.
            m.WriteU32(c.S1, (uint)(0));
            c.V0 = c.S2 + c.S0;
            c.V0 = (uint)((sbyte)m.ReadU8(c.V0 + 12200));
            c.A0 = 1;
            // Only the exact value 1 takes the early path; other nonzero flag values, such as -1,
            // go through the checks.
            if (c.V0 != c.A0)
            {
                // The shift/add sequence computes 92*index via 2i, 3i, 24i, 23i, 92i; index 2
                // gives 184.
                c.V0 = c.S0 << 1;
                c.V0 = c.V0 + c.S0;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 - c.S0;
                c.V0 = c.V0 << 2;
                c.V0 = c.S2 + c.V0;
                m.WriteU32(c.S1, c.A0);
                c.V0 = (uint)((short)m.ReadU16(c.V0 + 9206));
                c.V1 = c.V1 - c.V0;
                // Example: remaining 250 and a field of 300 give -50, so status 1 and result 0; a
                // field of 250 gives 0, which passes.
                if ((int)c.V1 < 0)
                {
                    c.V0 = 0;
                }
                else
                {
                    c.V0 = 0;
                    c.V0 = 2;
                    m.WriteU32(c.S1, c.V0);
                    c.RA = 0x80013664u;
                    // Only an exact 32 from func_80013558 fails here, and the status then stays 2.
                    Dispatcher.Call(c, m, 0x80013558u);
                    c.V1 = 32;
                    if (c.V0 == c.V1)
                    {
                        c.V0 = 1;
                        c.V0 = 0;
                    }
                    else
                    {
                        c.V0 = 1;
                        // Passing every check resets the status to 0.
                        m.WriteU32(c.S1, (uint)(0));
                    }
                }
            }
            else
            {
                c.V0 = c.S0 << 1;
                c.V0 = 1;
            }
            c.RA = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Toggles the flag at base+12200+A0: exactly 1 becomes 0, and anything else, including
        /// other nonzero values, becomes 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013694(CpuContext c, IMemory m)
        {
            c.V0 = 2148204544u;
            c.V0 = m.ReadU32(c.V0 - 29224u);
            c.V1 = c.V0 + c.A0;
            c.V0 = (uint)((sbyte)m.ReadU8(c.V1 + 12200));
            c.A0 = 1;
            if (c.V0 == c.A0)
            {
                m.WriteU8(c.V1 + 12200, (byte)(0));
                return;
            }
            m.WriteU8(c.V1 + 12200, (byte)(c.A0));
        }

        /// <summary>
        /// Zeroes flag bytes from base+12232 down to base+12200. V1 counts from 32 down to 0 and
        /// the exit test comes after each write, so 33 bytes are written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800136C4(CpuContext c, IMemory m)
        {
            c.V0 = 2148204544u;
            c.V0 = m.ReadU32(c.V0 - 29224u);
            c.V1 = 32;
            c.V0 = c.V0 + c.V1;
            do
            {
                m.WriteU8(c.V0 + 12200, (byte)(0));
                c.V1 = c.V1 - 1;
                if ((int)c.V1 < 0)
                    break;
                c.V0 = c.V0 - 1;
                Irq.Poll(c, m);
            }
            while(true);
            c.V0 = c.V0 - 1;
        }

        /// <summary>
        /// Copies the signed halfword at base+1678 into base+6680, and 80068FE8's result for
        /// base+1680 into base+6682: the two terms func_8001358C uses before the flagged sum. S0
        /// keeps base+6680 across the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800136EC(CpuContext c, IMemory m)
        {
            c.V0 = 2148204544u;
            c.A0 = m.ReadU32(c.V0 - 29224u);
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 20, c.RA);
            m.WriteU32(c.SP + 16, c.S0);
            c.V0 = (uint)((short)m.ReadU16(c.A0 + 1678));
            c.S0 = c.A0 + 6680;
            m.WriteU16(c.A0 + 6680, (ushort)(c.V0));
            c.A0 = c.A0 + 1680;
            c.RA = 0x80013714u;
            Dispatcher.Call(c, m, 0x80068FE8u);
            m.WriteU16(c.S0 + 2, (ushort)(c.V0));
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Builds a 32-byte setup block at SP+32, then formats two numeric lines into the buffer at
        /// SP+64. Each line goes to 8006AF40 at 320 minus 8006B044's result, with 138 and 158 as
        /// the fourth argument. A1 picks the values: nonzero uses the byte at base+1676 and h-f
        /// from base+1678/1680. Zero uses func_80013558 and func_8001358C, which add the flag count
        /// and subtract the flagged sum. Both paths end with 8006AA68 on base+6680 and the caller's
        /// A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013728(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 360;
            c.V0 = 2148204544u;
            m.WriteU32(c.SP + 348, c.S7);
            c.S7 = m.ReadU32(c.V0 - 29224u);
            m.WriteU32(c.SP + 320, c.S0);
            c.S0 = c.A1;
            m.WriteU32(c.SP + 356, c.RA);
            m.WriteU32(c.SP + 352, c.FP);
            m.WriteU32(c.SP + 344, c.S6);
            m.WriteU32(c.SP + 340, c.S5);
            m.WriteU32(c.SP + 336, c.S4);
            m.WriteU32(c.SP + 332, c.S3);
            m.WriteU32(c.SP + 328, c.S2);
            m.WriteU32(c.SP + 324, c.S1);
            // A0 is parked in the caller's argument home slot (SP+360 after the 360-byte frame)
            // and read back twice later.
            m.WriteU32(c.SP + 360, c.A0);
            c.A1 = (uint)((short)m.ReadU16(c.S7 + 44));
            c.A0 = c.SP + 32;
            c.RA = 0x80013770u;
            Dispatcher.Call(c, m, 0x8006AC68u);
            // 0xFF9F0000|0xFFFF = 0xFF9FFFFF clears bits 21 and 22 of the word at +12, then
            // 0x200000 sets bit 21: the same 01 pattern as in func_8001330C, 16 bits higher.
            c.V1 = 4288610304u;
            c.V1 = c.V1 | 65535u;
            c.S6 = c.SP + 32;
            c.A0 = c.S6;
            c.A1 = 2148204544u;
            // A1 is the global 8 bytes past the one that holds the base pointer.
            c.A1 = c.A1 - 29216u;
            c.V0 = m.ReadU32(c.S6 + 12);
            c.T0 = m.ReadU32(c.SP + 360);
            c.V0 = c.V0 & c.V1;
            c.V1 = 2097152u;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.S6 + 16, c.T0);
            m.WriteU32(c.S6 + 12, c.V0);
            c.RA = 0x800137A8u;
            Dispatcher.Call(c, m, 0x8007DA80u);
            c.V0 = 38404096u;
            c.V0 = c.V0 | 16694;
            c.FP = 1;
            // FP holds 1 for the rest of the routine; besides this store at +28 it serves as a
            // stack argument.
            m.WriteU8(c.S6 + 28, (byte)(c.FP));
            m.WriteU32(c.S6 + 20, c.V0);
            if (c.S0 != 0)
            {
                c.S2 = c.SP + 64;
                c.A0 = c.S2;
                c.S0 = c.S7 + 1164;
                c.S1 = 2149515264u;
                c.S1 = c.S1 - 1189;
                // base+1164+512 = base+1676, the same signed byte func_80013558 starts from.
                c.A2 = (uint)((sbyte)m.ReadU8(c.S0 + 512));
                c.A1 = c.S1;
                c.RA = 0x800137E0u;
                Dispatcher.Call(c, m, 0x8008CF34u);
                c.A0 = c.S6;
                c.A1 = c.S2;
                c.A2 = c.FP;
                c.A3 = 0;
                c.RA = 0x800137F4u;
                Dispatcher.Call(c, m, 0x8006B044u);
                c.A0 = c.S6;
                c.A1 = c.S2;
                c.S5 = 320;
                // A2 = 320 minus 8006B044's result, so a return of 48 gives 272. The fifth to
                // seventh arguments go at SP+16/20/24 as the MIPS calling convention places them:
                // 1, -2 (0xFFFFFFFE) and 0.
                c.A2 = c.S5 - c.V0;
                c.A3 = 138;
                c.S4 = 4294967294u;
                m.WriteU32(c.SP + 16, c.FP);
                m.WriteU32(c.SP + 20, c.S4);
                m.WriteU32(c.SP + 24, (uint)(0));
                c.RA = 0x8001381Cu;
                Dispatcher.Call(c, m, 0x8006AF40u);
                c.S3 = c.S7 + 1680;
                // base+1164+514 = base+1678. The first value formatted next is that minus
                // 80068FE8's result, and the second is base+1678 itself from func_800135C8.
                c.S0 = (uint)((short)m.ReadU16(c.S0 + 514));
                c.A0 = c.S3;
                c.RA = 0x8001382Cu;
                Dispatcher.Call(c, m, 0x80068FE8u);
                c.S0 = c.S0 - c.V0;
                c.RA = 0x80013834u;
                Dispatcher.Call(c, m, 0x800135C8u);
                c.A0 = c.S2;
                c.A1 = c.S1 + 25;
                c.A2 = c.S0;
                c.A3 = c.V0;
                c.RA = 0x80013848u;
                Dispatcher.Call(c, m, 0x8008CF34u);
                c.A0 = c.S6;
                c.A1 = c.S2;
                c.A2 = c.FP;
                c.A3 = 0;
                c.RA = 0x8001385Cu;
                Dispatcher.Call(c, m, 0x8006B044u);
                c.A0 = c.S6;
                c.A1 = c.S2;
                c.A2 = c.S5 - c.V0;
                c.A3 = 158;
                m.WriteU32(c.SP + 16, c.FP);
                m.WriteU32(c.SP + 20, c.S4);
                m.WriteU32(c.SP + 24, (uint)(0));
                c.RA = 0x8001387Cu;
                Dispatcher.Call(c, m, 0x8006AF40u);
                // 80068FE8 is called again and its result is stored at base+6682, the same slot
                // func_800136EC fills.
                c.A0 = c.S3;
                c.RA = 0x80013884u;
                Dispatcher.Call(c, m, 0x80068FE8u);
                c.A0 = c.S7 + 6680;
                c.A2 = 176;
                c.A1 = m.ReadU32(c.SP + 360);
                c.A3 = 170;
                m.WriteU16(c.A0 + 2, (ushort)(c.V0));
                c.V0 = 128;
                m.WriteU32(c.SP + 16, c.V0);
                m.WriteU32(c.SP + 20, (uint)(0));
                // The seventh argument is 0 here; the other branch passes the flagged sum instead.
                m.WriteU32(c.SP + 24, (uint)(0));
            }
            else
            {
                c.S1 = 2149515264u;
                c.RA = 0x800138B4u;
                Dispatcher.Call(c, m, 0x80013558u);
                c.S2 = c.SP + 64;
                c.A0 = c.S2;
                c.S1 = c.S1 - 1189;
                c.A1 = c.S1;
                c.A2 = c.V0;
                c.RA = 0x800138CCu;
                Dispatcher.Call(c, m, 0x8008CF34u);
                c.A0 = c.S6;
                c.A1 = c.S2;
                c.A2 = 1;
                c.A3 = 0;
                c.RA = 0x800138E0u;
                Dispatcher.Call(c, m, 0x8006B044u);
                c.A0 = c.S6;
                c.A1 = c.S2;
                c.S4 = 320;
                c.A2 = c.S4 - c.V0;
                c.A3 = 138;
                c.S3 = 4294967294u;
                m.WriteU32(c.SP + 16, c.FP);
                m.WriteU32(c.SP + 20, c.S3);
                m.WriteU32(c.SP + 24, (uint)(0));
                c.RA = 0x80013908u;
                Dispatcher.Call(c, m, 0x8006AF40u);
                c.RA = 0x80013910u;
                // The second line formats func_8001358C's remaining amount against base+1678.
                Dispatcher.Call(c, m, 0x8001358Cu);
                c.S0 = c.V0;
                c.RA = 0x80013918u;
                Dispatcher.Call(c, m, 0x800135C8u);
                c.A0 = c.S2;
                c.A1 = c.S1 + 25;
                c.A2 = c.S0;
                c.A3 = c.V0;
                c.RA = 0x8001392Cu;
                Dispatcher.Call(c, m, 0x8008CF34u);
                c.A0 = c.S6;
                c.A1 = c.S2;
                c.A2 = 1;
                c.A3 = 0;
                c.RA = 0x80013940u;
                Dispatcher.Call(c, m, 0x8006B044u);
                c.A0 = c.S6;
                c.A1 = c.S2;
                c.A2 = c.S4 - c.V0;
                c.A3 = 158;
                m.WriteU32(c.SP + 16, c.FP);
                m.WriteU32(c.SP + 20, c.S3);
                m.WriteU32(c.SP + 24, (uint)(0));
                c.RA = 0x80013960u;
                Dispatcher.Call(c, m, 0x8006AF40u);
                c.RA = 0x80013968u;
                // The flagged sum becomes the seventh argument (SP+24).
                Dispatcher.Call(c, m, 0x800134C4u);
                c.A0 = c.S7 + 6680;
                c.A2 = 176;
                c.A3 = 170;
                c.A1 = m.ReadU32(c.SP + 360);
                c.V1 = 128;
                m.WriteU32(c.SP + 16, c.V1);
                m.WriteU32(c.SP + 20, (uint)(0));
                m.WriteU32(c.SP + 24, c.V0);
            }
            c.RA = 0x80013990u;
            // Called in both branches with A0 = base+6680, A1 = the caller's A0, A2 = 176, A3 =
            // 170, and stack arguments 128, 0 and the branch-specific value.
            Dispatcher.Call(c, m, 0x8006AA68u);
            c.RA = m.ReadU32(c.SP + 356);
            c.FP = m.ReadU32(c.SP + 352);
            c.S7 = m.ReadU32(c.SP + 348);
            c.S6 = m.ReadU32(c.SP + 344);
            c.S5 = m.ReadU32(c.SP + 340);
            c.S4 = m.ReadU32(c.SP + 336);
            c.S3 = m.ReadU32(c.SP + 332);
            c.S2 = m.ReadU32(c.SP + 328);
            c.S1 = m.ReadU32(c.SP + 324);
            c.S0 = m.ReadU32(c.SP + 320);
            c.SP = c.SP + 360;
        }

        /// <summary>
        /// Prepares the same setup block as func_80013728, with A0 stored at +16. It then formats
        /// the flag count from func_80013518 with a different fixed address and passes it to
        /// 8006AF40 at 320 minus 8006B044's result and 224, with stack arguments 1, -2 and 0.
        /// Unlike func_80013728 it does not call 8006AA68.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800139C0(CpuContext c, IMemory m)
        {
            c.V0 = 2148204544u;
            c.V0 = m.ReadU32(c.V0 - 29224u);
            c.SP = c.SP - 336;
            m.WriteU32(c.SP + 324, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 332, c.RA);
            m.WriteU32(c.SP + 328, c.S2);
            m.WriteU32(c.SP + 320, c.S0);
            c.A1 = (uint)((short)m.ReadU16(c.V0 + 44));
            c.A0 = c.SP + 32;
            c.RA = 0x800139ECu;
            Dispatcher.Call(c, m, 0x8006AC68u);
            c.V1 = 4288610304u;
            c.V1 = c.V1 | 65535u;
            c.S0 = c.SP + 32;
            c.A0 = c.S0;
            c.A1 = 2148204544u;
            c.V0 = m.ReadU32(c.S0 + 12);
            c.A1 = c.A1 - 29216u;
            m.WriteU32(c.S0 + 16, c.S1);
            c.V0 = c.V0 & c.V1;
            c.V1 = 2097152u;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.S0 + 12, c.V0);
            c.RA = 0x80013A20u;
            Dispatcher.Call(c, m, 0x8007DA80u);
            c.V0 = 38404096u;
            c.V0 = c.V0 | 16694;
            c.S2 = 1;
            m.WriteU8(c.S0 + 28, (byte)(c.S2));
            m.WriteU32(c.S0 + 20, c.V0);
            c.RA = 0x80013A38u;
            Dispatcher.Call(c, m, 0x80013518u);
            c.S1 = c.SP + 64;
            c.A0 = c.S1;
            c.A1 = 2149318656u;
            c.A1 = c.A1 - 26060;
            c.A2 = c.V0;
            c.RA = 0x80013A50u;
            Dispatcher.Call(c, m, 0x8008CF34u);
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.A2 = c.S2;
            c.A3 = 0;
            c.RA = 0x80013A64u;
            Dispatcher.Call(c, m, 0x8006B044u);
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.A2 = 320;
            c.A2 = c.A2 - c.V0;
            c.A3 = 224;
            c.V0 = 4294967294u;
            m.WriteU32(c.SP + 16, c.S2);
            m.WriteU32(c.SP + 20, c.V0);
            m.WriteU32(c.SP + 24, (uint)(0));
            c.RA = 0x80013A8Cu;
            Dispatcher.Call(c, m, 0x8006AF40u);
            c.RA = m.ReadU32(c.SP + 332);
            c.S2 = m.ReadU32(c.SP + 328);
            c.S1 = m.ReadU32(c.SP + 324);
            c.S0 = m.ReadU32(c.SP + 320);
            c.SP = c.SP + 336;
        }

    }
}
