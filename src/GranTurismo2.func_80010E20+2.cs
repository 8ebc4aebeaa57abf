/*
 * Builds a 3×3 matrix of 16-bit 4.12 fixed-point values from a vector of three signed 32-bit
 * integers and writes it to a buffer the caller supplies. The main entry saves its registers in a
 * 64-byte stack frame and reads x, y and z from the address in A1. It then makes two normalization
 * passes: y against the length of all three components, then x and z against the length of x and z
 * alone. Each pass uses the GTE leading-zero count to scale its inputs so their squared sum fits
 * in 32 bits, then passes that sum to a dispatched routine. The two other entry points resume this
 * same body partway through and depend on the frame and registers the main entry has already set
 * up.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// A0 holds the output buffer address and A1 points at three consecutive signed 32-bit
        /// words. RA, FP and S0 to S7 are saved in the frame and restored before SP is raised
        /// again, so callers see them unchanged. V0, V1, A0 to A3, HI and LO are left clobbered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010E20(CpuContext c, IMemory m)
        {
            // Reserves 64 bytes. Offsets 24 to 60 hold saved registers, and offset 16 holds the
            // absolute x that both normalization passes reload.
            c.SP = c.SP - 64;
            m.WriteU32(c.SP + 60, c.RA);
            m.WriteU32(c.SP + 56, c.FP);
            m.WriteU32(c.SP + 52, c.S7);
            m.WriteU32(c.SP + 48, c.S6);
            m.WriteU32(c.SP + 44, c.S5);
            m.WriteU32(c.SP + 40, c.S4);
            m.WriteU32(c.SP + 36, c.S3);
            m.WriteU32(c.SP + 32, c.S2);
            m.WriteU32(c.SP + 28, c.S1);
            m.WriteU32(c.SP + 24, c.S0);
            // The output pointer goes just above the frame, in the caller's argument slot. It is
            // reloaded only at the end because A0 is reused for the sums passed to the dispatched
            // routine.
            m.WriteU32(c.SP + 64, c.A0);
            c.S3 = m.ReadU32(c.A1);
            // x is stored here first. The negative branch below overwrites it with its negation,
            // so the slot ends up holding |x|.
            m.WriteU32(c.SP + 16, c.S3);
            c.A2 = m.ReadU32(c.A1 + 4);
            c.S2 = m.ReadU32(c.A1 + 8);
            // Absolute values serve only the bit-width estimate; the signed originals in S3, A2
            // and S2 are what get scaled and squared. For x = -5 the slot becomes 5 while S3 keeps
            // -5.
            if ((int)c.S3 >= 0)
            {
                c.A3 = 0u - c.S3;
            }
            else
            {
                c.A3 = 0u - c.S3;
                m.WriteU32(c.SP + 16, c.A3);
            }
            if ((int)c.A2 >= 0)
            {
                c.V0 = c.A2;
            }
            else
            {
                c.V0 = c.A2;
                c.V0 = 0u - c.A2;
            }
            if ((int)c.S2 >= 0)
            {
                c.FP = c.S2;
            }
            else
            {
                c.FP = c.S2;
                c.FP = 0u - c.S2;
            }
            c.A3 = m.ReadU32(c.SP + 16);
            // OR-ing the three magnitudes yields a value whose highest set bit is that of the
            // largest magnitude, which is all the shift calculation needs.
            c.V0 = c.A3 | c.V0;
            c.V0 = c.V0 | c.FP;
            // GTE register 30 takes the value and register 31 returns its leading-zero count. So
            // 31 minus that count is the position of the top set bit, and subtracting 14 gives the
            // shift that moves that bit to bit 14.
            Gte.Write(30, c.V0);
            c.V0 = 31u;
            c.V1 = Gte.Read(31);
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 - 14u;
            // A negative shift means the values are small, so they move left by its negation;
            // otherwise they move arithmetically right and keep their signs. Example: a largest
            // magnitude of 100 has count 25, so the shift is 31-25-14 = -8 and 100 becomes 25600.
            // A largest magnitude of 65536 has count 15, so the shift is 2 and it becomes 16384.
            if ((int)c.V0 < 0)
            {
                c.S1 = (uint)((int)c.A2 >> ((int)c.V0 & 31));
                c.V0 = 0u - c.V0;
                c.A0 = c.S3 << ((int)c.V0 & 31);
                c.S1 = c.A2 << ((int)c.V0 & 31);
                c.V0 = c.S2 << ((int)c.V0 & 31);
            }
            else
            {
                c.S1 = (uint)((int)c.A2 >> ((int)c.V0 & 31));
                c.A0 = (uint)((int)c.S3 >> ((int)c.V0 & 31));
                c.V0 = (uint)((int)c.S2 >> ((int)c.V0 & 31));
            }
            // Each scaled value fits in 15 bits plus sign, so each square is below 2^30. Only LO
            // is kept, and the three-term sum still fits an unsigned 32-bit word.
            long a = (long)(int)c.A0 * (long)(int)c.A0;
            c.LO = (uint)a;
            c.HI = (uint)(a >> 32);
            c.S6 = c.LO;
            long b = (long)(int)c.S1 * (long)(int)c.S1;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.V1 = c.LO;
            long e = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            // S5 and S7 are preset to 0 and 4096 (1.0 in 4.12). If the routine returns zero, these
            // defaults become the result instead of dividing by zero.
            c.S5 = 0u;
            c.S7 = 4096u;
            c.A1 = c.S5;
            c.A0 = c.S6 + c.V1;
            c.S4 = c.LO;
            c.A0 = c.A0 + c.S4;
            // RA is set to the address just past this call site, mirroring the link register. The
            // routine receives the sum of all three squares in A0 and 0 in A1, and returns its
            // result in V0.
            c.RA = 2147553048u;
            Dispatcher.Call(c, m, 2148012680u);
            c.S0 = c.V0;
            // A0 is set to x'²+z'² in both arms, so it holds that sum whichever way the test goes.
            if (c.S0 == 0u)
            {
                c.A0 = c.S6 + c.S4;
            }
            else
            {
                c.A0 = c.S6 + c.S4;
                c.A1 = c.S5;
                c.RA = 2147553068u;
                // This second call works on x'²+z'² alone. Its V0 result becomes the numerator of
                // the second factor, while the first result in S0 stays the common divisor.
                Dispatcher.Call(c, m, 2148012680u);
                // Shifting left by 12 before dividing keeps the quotient in 4.12. Example: y' =
                // 2048 with a divisor of 4096 gives 2048·4096/4096 = 2048, which is 0.5.
                c.V1 = c.S1 << 12;
                {
                    // This guard reproduces the processor's division. A zero divisor leaves LO and
                    // HI untouched. int.MinValue divided by -1, which would throw in C#, yields LO
                    // = 0x80000000 and HI = 0 instead.
                    if (c.S0 != 0)
                    {
                        if (c.V1 == 0x80000000u && c.S0 == 0xFFFFFFFFu)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V1 / (int)c.S0);
                            c.HI = (uint)((int)c.V1 % (int)c.S0);
                        }
                    }
                }
                // S5 now holds the y factor; after the next division S7 holds the x–z factor, both
                // with 4096 meaning 1.0.
                c.S5 = c.LO;
                c.V0 = c.V0 << 12;
                {
                    if (c.S0 != 0)
                    {
                        if (c.V0 == 0x80000000u && c.S0 == 0xFFFFFFFFu)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.S0);
                            c.HI = (uint)((int)c.V0 % (int)c.S0);
                        }
                    }
                }
                c.S7 = c.LO;
            }
            // The second pass combines only x and z. It reloads |x| from the frame because A3 was
            // reused, and recomputes the shift for this pair's width.
            c.A3 = m.ReadU32(c.SP + 16);
            c.V0 = c.A3 | c.FP;
            Gte.Write(30, c.V0);
            c.V0 = 31u;
            c.V1 = Gte.Read(31);
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 - 14u;
            if ((int)c.V0 < 0)
            {
                c.S1 = (uint)((int)c.S3 >> ((int)c.V0 & 31));
                c.V0 = 0u - c.V0;
                c.S1 = c.S3 << ((int)c.V0 & 31);
                c.S2 = c.S2 << ((int)c.V0 & 31);
            }
            else
            {
                c.S1 = (uint)((int)c.S3 >> ((int)c.V0 & 31));
                c.S2 = (uint)((int)c.S2 >> ((int)c.V0 & 31));
            }
            // The squares of the rescaled x and z are summed for the routine, with S3 and S0
            // preset to 0 and 4096 for the zero case.
            long f = (long)(int)c.S1 * (long)(int)c.S1;
            c.LO = (uint)f;
            c.HI = (uint)(f >> 32);
            c.V0 = c.LO;
            long g = (long)(int)c.S2 * (long)(int)c.S2;
            c.LO = (uint)g;
            c.HI = (uint)(g >> 32);
            c.S3 = 0u;
            c.S0 = 4096u;
            c.A1 = c.S3;
            c.V1 = c.LO;
            c.A0 = c.V0 + c.V1;
            c.RA = 2147553208u;
            Dispatcher.Call(c, m, 2148012680u);
            c.V1 = c.V0;
            // When the result is nonzero, S3 becomes x·4096 over the result and S0 becomes z·4096
            // over it, each in 4.12.
            if (c.V1 == 0u)
            {
                c.V0 = c.S1 << 12;
            }
            else
            {
                c.V0 = c.S1 << 12;
                {
                    if (c.V1 != 0)
                    {
                        // Zero-divisor and overflow handling here matches the earlier divisions.
                        if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                }
                c.S3 = c.LO;
                c.V0 = c.S2 << 12;
                {
                    if (c.V1 != 0)
                    {
                        if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                }
                c.S0 = c.LO;
            }
            // The x and y factors are both negated, so their product keeps a positive sign, while
            // products with S7 take the negated x.
            c.S3 = 0u - c.S3;
            c.S5 = 0u - c.S5;
            // A product of two 4.12 values is in 8.24. It is brought back to 4.12 with an
            // arithmetic right shift by 12 before storing. Only LO is kept, since both factors
            // stay near 4096 in magnitude.
            long h = (long)(int)c.S3 * (long)(int)c.S5;
            c.LO = (uint)h;
            c.HI = (uint)(h >> 32);
            c.A2 = c.LO;
            long i = (long)(int)c.S3 * (long)(int)c.S7;
            c.LO = (uint)i;
            c.HI = (uint)(i >> 32);
            c.A0 = c.LO;
            // The z factor is negated too. S0 now supplies the first matrix entry and is
            // multiplied by both S5 and S7.
            c.S0 = 0u - c.S0;
            long p = (long)(int)c.S0 * (long)(int)c.S5;
            c.LO = (uint)p;
            c.HI = (uint)(p >> 32);
            c.V0 = 0u - c.S3;
            // The output is nine halfwords at offsets 0 to 16, one row per six bytes. With factors
            // X, Y, Z and second factor C, the rows are (-Z, -XY, -XC), (0, C, -Y) and (X, -ZY,
            // -ZC), products shifted by 12. If both routine calls return zero, the defaults give
            // (-4096,0,0), (0,4096,0) and (0,0,-4096).
            c.A3 = m.ReadU32(c.SP + 64);
            c.A1 = c.LO;
            m.WriteU16(c.A3, (ushort)c.S0);
            m.WriteU16(c.A3 + 6, (ushort)0);
            long r = (long)(int)c.S0 * (long)(int)c.S7;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
            m.WriteU16(c.A3 + 8, (ushort)c.S7);
            m.WriteU16(c.A3 + 10, (ushort)c.S5);
            m.WriteU16(c.A3 + 12, (ushort)c.V0);
            // The negation comes after the shift, so for products that are not multiples of 4096
            // the result can differ by one from shifting the negated product. Example: XY = 1
            // stores 0, whereas (-1)>>12 would give -1.
            c.V0 = (uint)((int)c.A2 >> 12);
            c.V0 = 0u - c.V0;
            m.WriteU16(c.A3 + 2, (ushort)c.V0);
            c.V0 = (uint)((int)c.A0 >> 12);
            m.WriteU16(c.A3 + 4, (ushort)c.V0);
            c.V0 = (uint)((int)c.A1 >> 12);
            c.V0 = 0u - c.V0;
            m.WriteU16(c.A3 + 14, (ushort)c.V0);
            // LO still holds the -Z·C product from the multiply issued before the stores; it is
            // read only now, after the other entries are written.
            c.V1 = c.LO;
            c.V0 = (uint)((int)c.V1 >> 12);
            m.WriteU16(c.A3 + 16, (ushort)c.V0);
            // Restores the callee-saved registers from the prologue's offsets and releases the
            // frame. The output pointer slot at SP+64 is in the caller's area and is left as
            // written.
            c.RA = m.ReadU32(c.SP + 60);
            c.FP = m.ReadU32(c.SP + 56);
            c.S7 = m.ReadU32(c.SP + 52);
            c.S6 = m.ReadU32(c.SP + 48);
            c.S5 = m.ReadU32(c.SP + 44);
            c.S4 = m.ReadU32(c.SP + 40);
            c.S3 = m.ReadU32(c.SP + 36);
            c.S2 = m.ReadU32(c.SP + 32);
            c.S1 = m.ReadU32(c.SP + 28);
            c.S0 = m.ReadU32(c.SP + 24);
            c.SP = c.SP + 64;
        }

        /// <summary>
        /// Resumes the main body where the absolute value of y is taken, then runs both passes, the
        /// matrix stores and the epilogue. It needs the state the main entry set up: the 64-byte
        /// frame with saved registers and the output pointer at SP+64, |x| at SP+16, and x, y and z
        /// in S3, A2 and S2. Without that state the epilogue still restores registers from whatever
        /// lies on the stack and raises SP by 64. RA is reloaded from the frame rather than kept as
        /// passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010E70(CpuContext c, IMemory m)
        {
            // Only the magnitude in V0 feeds the width estimate; A2 keeps the signed y for
            // scaling.
            if ((int)c.A2 >= 0)
            {
                c.V0 = c.A2;
            }
            else
            {
                c.V0 = c.A2;
                c.V0 = 0u - c.A2;
            }
            if ((int)c.S2 >= 0)
            {
                c.FP = c.S2;
            }
            else
            {
                c.FP = c.S2;
                c.FP = 0u - c.S2;
            }
            c.A3 = m.ReadU32(c.SP + 16);
            c.V0 = c.A3 | c.V0;
            c.V0 = c.V0 | c.FP;
            // The same leading-zero shift rule applies. Example: a largest magnitude of 300 has
            // top bit 8, so the shift is -6 and values move left by 6.
            Gte.Write(30, c.V0);
            c.V0 = 31u;
            c.V1 = Gte.Read(31);
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 - 14u;
            if ((int)c.V0 < 0)
            {
                c.S1 = (uint)((int)c.A2 >> ((int)c.V0 & 31));
                c.V0 = 0u - c.V0;
                c.A0 = c.S3 << ((int)c.V0 & 31);
                c.S1 = c.A2 << ((int)c.V0 & 31);
                c.V0 = c.S2 << ((int)c.V0 & 31);
            }
            else
            {
                c.S1 = (uint)((int)c.A2 >> ((int)c.V0 & 31));
                c.A0 = (uint)((int)c.S3 >> ((int)c.V0 & 31));
                c.V0 = (uint)((int)c.S2 >> ((int)c.V0 & 31));
            }
            // Squares go into S6, V1 and S4, with S4 kept until the second call's sum.
            long a = (long)(int)c.A0 * (long)(int)c.A0;
            c.LO = (uint)a;
            c.HI = (uint)(a >> 32);
            c.S6 = c.LO;
            long b = (long)(int)c.S1 * (long)(int)c.S1;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.V1 = c.LO;
            long e = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            c.S5 = 0u;
            c.S7 = 4096u;
            c.A1 = c.S5;
            c.A0 = c.S6 + c.V1;
            c.S4 = c.LO;
            c.A0 = c.A0 + c.S4;
            c.RA = 2147553048u;
            // The return address recorded here matches the main entry's, so both paths look
            // identical to the dispatched routine.
            Dispatcher.Call(c, m, 2148012680u);
            c.S0 = c.V0;
            if (c.S0 == 0u)
            {
                c.A0 = c.S6 + c.S4;
            }
            else
            {
                c.A0 = c.S6 + c.S4;
                c.A1 = c.S5;
                c.RA = 2147553068u;
                Dispatcher.Call(c, m, 2148012680u);
                // This branch runs only with a nonzero S0, so the inner zero test always passes
                // here; only the overflow case changes the result.
                c.V1 = c.S1 << 12;
                {
                    if (c.S0 != 0)
                    {
                        if (c.V1 == 0x80000000u && c.S0 == 0xFFFFFFFFu)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V1 / (int)c.S0);
                            c.HI = (uint)((int)c.V1 % (int)c.S0);
                        }
                    }
                }
                c.S5 = c.LO;
                c.V0 = c.V0 << 12;
                {
                    if (c.S0 != 0)
                    {
                        if (c.V0 == 0x80000000u && c.S0 == 0xFFFFFFFFu)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.S0);
                            c.HI = (uint)((int)c.V0 % (int)c.S0);
                        }
                    }
                }
                c.S7 = c.LO;
            }
            // The frame slot is the only source of |x| at this point, since the earlier A3 value
            // was overwritten by the OR.
            c.A3 = m.ReadU32(c.SP + 16);
            c.V0 = c.A3 | c.FP;
            Gte.Write(30, c.V0);
            c.V0 = 31u;
            c.V1 = Gte.Read(31);
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 - 14u;
            if ((int)c.V0 < 0)
            {
                c.S1 = (uint)((int)c.S3 >> ((int)c.V0 & 31));
                c.V0 = 0u - c.V0;
                c.S1 = c.S3 << ((int)c.V0 & 31);
                c.S2 = c.S2 << ((int)c.V0 & 31);
            }
            else
            {
                c.S1 = (uint)((int)c.S3 >> ((int)c.V0 & 31));
                c.S2 = (uint)((int)c.S2 >> ((int)c.V0 & 31));
            }
            long f = (long)(int)c.S1 * (long)(int)c.S1;
            c.LO = (uint)f;
            c.HI = (uint)(f >> 32);
            c.V0 = c.LO;
            long g = (long)(int)c.S2 * (long)(int)c.S2;
            c.LO = (uint)g;
            c.HI = (uint)(g >> 32);
            c.S3 = 0u;
            c.S0 = 4096u;
            c.A1 = c.S3;
            c.V1 = c.LO;
            c.A0 = c.V0 + c.V1;
            c.RA = 2147553208u;
            // The routine gets x''²+z''² with A1 = 0, and its V0 result becomes the divisor for
            // both x and z.
            Dispatcher.Call(c, m, 2148012680u);
            c.V1 = c.V0;
            if (c.V1 == 0u)
            {
                c.V0 = c.S1 << 12;
            }
            else
            {
                c.V0 = c.S1 << 12;
                {
                    if (c.V1 != 0)
                    {
                        if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                }
                c.S3 = c.LO;
                c.V0 = c.S2 << 12;
                {
                    if (c.V1 != 0)
                    {
                        if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                }
                c.S0 = c.LO;
            }
            // The sign flips here determine the signs of the stored entries, as in the main
            // entry's row layout.
            c.S3 = 0u - c.S3;
            c.S5 = 0u - c.S5;
            long h = (long)(int)c.S3 * (long)(int)c.S5;
            c.LO = (uint)h;
            c.HI = (uint)(h >> 32);
            c.A2 = c.LO;
            long i = (long)(int)c.S3 * (long)(int)c.S7;
            c.LO = (uint)i;
            c.HI = (uint)(i >> 32);
            c.A0 = c.LO;
            c.S0 = 0u - c.S0;
            long p = (long)(int)c.S0 * (long)(int)c.S5;
            c.LO = (uint)p;
            c.HI = (uint)(p >> 32);
            c.V0 = 0u - c.S3;
            // The output pointer read from SP+64 must have been stored by the main entry's
            // prologue.
            c.A3 = m.ReadU32(c.SP + 64);
            c.A1 = c.LO;
            m.WriteU16(c.A3, (ushort)c.S0);
            m.WriteU16(c.A3 + 6, (ushort)0);
            long r = (long)(int)c.S0 * (long)(int)c.S7;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
            m.WriteU16(c.A3 + 8, (ushort)c.S7);
            m.WriteU16(c.A3 + 10, (ushort)c.S5);
            m.WriteU16(c.A3 + 12, (ushort)c.V0);
            c.V0 = (uint)((int)c.A2 >> 12);
            c.V0 = 0u - c.V0;
            m.WriteU16(c.A3 + 2, (ushort)c.V0);
            c.V0 = (uint)((int)c.A0 >> 12);
            m.WriteU16(c.A3 + 4, (ushort)c.V0);
            c.V0 = (uint)((int)c.A1 >> 12);
            c.V0 = 0u - c.V0;
            m.WriteU16(c.A3 + 14, (ushort)c.V0);
            c.V1 = c.LO;
            c.V0 = (uint)((int)c.V1 >> 12);
            m.WriteU16(c.A3 + 16, (ushort)c.V0);
            // The same ten registers saved by the main entry are restored, and SP returns to its
            // value before that entry.
            c.RA = m.ReadU32(c.SP + 60);
            c.FP = m.ReadU32(c.SP + 56);
            c.S7 = m.ReadU32(c.SP + 52);
            c.S6 = m.ReadU32(c.SP + 48);
            c.S5 = m.ReadU32(c.SP + 44);
            c.S4 = m.ReadU32(c.SP + 40);
            c.S3 = m.ReadU32(c.SP + 36);
            c.S2 = m.ReadU32(c.SP + 32);
            c.S1 = m.ReadU32(c.SP + 28);
            c.S0 = m.ReadU32(c.SP + 24);
            c.SP = c.SP + 64;
        }

        /// <summary>
        /// Resumes one step later, where the absolute value of z is taken. On entry V0 must already
        /// hold |y|, and the frame, the SP+16 slot and S3, A2 and S2 must be set as for the other
        /// resume point. From there it runs the width estimate, both normalization passes, the nine
        /// halfword stores and the register restore.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010E7C(CpuContext c, IMemory m)
        {
            // FP keeps |z| for both OR steps, the three-way one here and the x–z one in the second
            // pass.
            if ((int)c.S2 >= 0)
            {
                c.FP = c.S2;
            }
            else
            {
                c.FP = c.S2;
                c.FP = 0u - c.S2;
            }
            c.A3 = m.ReadU32(c.SP + 16);
            // V0 is taken as |y| exactly as found on entry; any other value changes the shift for
            // all three components.
            c.V0 = c.A3 | c.V0;
            c.V0 = c.V0 | c.FP;
            Gte.Write(30, c.V0);
            c.V0 = 31u;
            c.V1 = Gte.Read(31);
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 - 14u;
            // Left shifts use the negated count masked to 5 bits, matching the processor's
            // shift-amount handling.
            if ((int)c.V0 < 0)
            {
                c.S1 = (uint)((int)c.A2 >> ((int)c.V0 & 31));
                c.V0 = 0u - c.V0;
                c.A0 = c.S3 << ((int)c.V0 & 31);
                c.S1 = c.A2 << ((int)c.V0 & 31);
                c.V0 = c.S2 << ((int)c.V0 & 31);
            }
            else
            {
                c.S1 = (uint)((int)c.A2 >> ((int)c.V0 & 31));
                c.A0 = (uint)((int)c.S3 >> ((int)c.V0 & 31));
                c.V0 = (uint)((int)c.S2 >> ((int)c.V0 & 31));
            }
            long a = (long)(int)c.A0 * (long)(int)c.A0;
            c.LO = (uint)a;
            c.HI = (uint)(a >> 32);
            c.S6 = c.LO;
            long b = (long)(int)c.S1 * (long)(int)c.S1;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.V1 = c.LO;
            long e = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            c.S5 = 0u;
            c.S7 = 4096u;
            c.A1 = c.S5;
            c.A0 = c.S6 + c.V1;
            c.S4 = c.LO;
            c.A0 = c.A0 + c.S4;
            c.RA = 2147553048u;
            // The first result goes into S0 and divides both later numerators, so it is kept
            // across the second call.
            Dispatcher.Call(c, m, 2148012680u);
            c.S0 = c.V0;
            if (c.S0 == 0u)
            {
                c.A0 = c.S6 + c.S4;
            }
            else
            {
                c.A0 = c.S6 + c.S4;
                c.A1 = c.S5;
                c.RA = 2147553068u;
                Dispatcher.Call(c, m, 2148012680u);
                c.V1 = c.S1 << 12;
                {
                    // Results are 4.12 quotients. Example: 1024<<12 divided by 4096 gives 1024,
                    // which is 0.25.
                    if (c.S0 != 0)
                    {
                        if (c.V1 == 0x80000000u && c.S0 == 0xFFFFFFFFu)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V1 / (int)c.S0);
                            c.HI = (uint)((int)c.V1 % (int)c.S0);
                        }
                    }
                }
                c.S5 = c.LO;
                c.V0 = c.V0 << 12;
                {
                    if (c.S0 != 0)
                    {
                        if (c.V0 == 0x80000000u && c.S0 == 0xFFFFFFFFu)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.S0);
                            c.HI = (uint)((int)c.V0 % (int)c.S0);
                        }
                    }
                }
                c.S7 = c.LO;
            }
            // The x–z pair is rescaled independently of y, so its shift can differ from the first
            // pass.
            c.A3 = m.ReadU32(c.SP + 16);
            c.V0 = c.A3 | c.FP;
            Gte.Write(30, c.V0);
            c.V0 = 31u;
            c.V1 = Gte.Read(31);
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 - 14u;
            if ((int)c.V0 < 0)
            {
                c.S1 = (uint)((int)c.S3 >> ((int)c.V0 & 31));
                c.V0 = 0u - c.V0;
                c.S1 = c.S3 << ((int)c.V0 & 31);
                c.S2 = c.S2 << ((int)c.V0 & 31);
            }
            else
            {
                c.S1 = (uint)((int)c.S3 >> ((int)c.V0 & 31));
                c.S2 = (uint)((int)c.S2 >> ((int)c.V0 & 31));
            }
            long f = (long)(int)c.S1 * (long)(int)c.S1;
            c.LO = (uint)f;
            c.HI = (uint)(f >> 32);
            c.V0 = c.LO;
            long g = (long)(int)c.S2 * (long)(int)c.S2;
            c.LO = (uint)g;
            c.HI = (uint)(g >> 32);
            c.S3 = 0u;
            c.S0 = 4096u;
            c.A1 = c.S3;
            c.V1 = c.LO;
            c.A0 = c.V0 + c.V1;
            c.RA = 2147553208u;
            // A zero result keeps S3 = 0 and S0 = 4096, so x maps to 0 and z to 1.0.
            Dispatcher.Call(c, m, 2148012680u);
            c.V1 = c.V0;
            if (c.V1 == 0u)
            {
                c.V0 = c.S1 << 12;
            }
            else
            {
                c.V0 = c.S1 << 12;
                {
                    if (c.V1 != 0)
                    {
                        if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                }
                c.S3 = c.LO;
                c.V0 = c.S2 << 12;
                {
                    if (c.V1 != 0)
                    {
                        if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                }
                c.S0 = c.LO;
            }
            // Negating S3 and S5 before multiplying makes S3·S5 equal to X·Y, while S3·S7 gives
            // -X·C.
            c.S3 = 0u - c.S3;
            c.S5 = 0u - c.S5;
            long h = (long)(int)c.S3 * (long)(int)c.S5;
            c.LO = (uint)h;
            c.HI = (uint)(h >> 32);
            c.A2 = c.LO;
            long i = (long)(int)c.S3 * (long)(int)c.S7;
            c.LO = (uint)i;
            c.HI = (uint)(i >> 32);
            c.A0 = c.LO;
            c.S0 = 0u - c.S0;
            long p = (long)(int)c.S0 * (long)(int)c.S5;
            c.LO = (uint)p;
            c.HI = (uint)(p >> 32);
            c.V0 = 0u - c.S3;
            // Stores are halfword truncations of 32-bit values, so only the low 16 bits of each
            // entry are kept.
            c.A3 = m.ReadU32(c.SP + 64);
            c.A1 = c.LO;
            m.WriteU16(c.A3, (ushort)c.S0);
            m.WriteU16(c.A3 + 6, (ushort)0);
            long r = (long)(int)c.S0 * (long)(int)c.S7;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
            m.WriteU16(c.A3 + 8, (ushort)c.S7);
            m.WriteU16(c.A3 + 10, (ushort)c.S5);
            m.WriteU16(c.A3 + 12, (ushort)c.V0);
            c.V0 = (uint)((int)c.A2 >> 12);
            c.V0 = 0u - c.V0;
            m.WriteU16(c.A3 + 2, (ushort)c.V0);
            c.V0 = (uint)((int)c.A0 >> 12);
            m.WriteU16(c.A3 + 4, (ushort)c.V0);
            c.V0 = (uint)((int)c.A1 >> 12);
            c.V0 = 0u - c.V0;
            m.WriteU16(c.A3 + 14, (ushort)c.V0);
            c.V1 = c.LO;
            c.V0 = (uint)((int)c.V1 >> 12);
            m.WriteU16(c.A3 + 16, (ushort)c.V0);
            // The epilogue is the only part that releases the frame, so reaching here without the
            // main prologue leaves SP 64 bytes higher than the caller's frame.
            c.RA = m.ReadU32(c.SP + 60);
            c.FP = m.ReadU32(c.SP + 56);
            c.S7 = m.ReadU32(c.SP + 52);
            c.S6 = m.ReadU32(c.SP + 48);
            c.S5 = m.ReadU32(c.SP + 44);
            c.S4 = m.ReadU32(c.SP + 40);
            c.S3 = m.ReadU32(c.SP + 36);
            c.S2 = m.ReadU32(c.SP + 32);
            c.S1 = m.ReadU32(c.SP + 28);
            c.S0 = m.ReadU32(c.SP + 24);
            c.SP = c.SP + 64;
        }
    }
}
