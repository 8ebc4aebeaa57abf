/*
 * Builds outline pieces of an S2-by-S0 rectangle on either side of the zero line of a linear value
 * taken at its four corners, and writes them as halfword coordinate records. entry_800196BC does
 * the whole job. It saves registers in a 56-byte stack frame and reads the extents and corner
 * terms from the structure at A1. It then builds a corner/edge mask, interpolates where edges
 * cross zero, and picks an arm through a word table read from memory. Arms get record pointers
 * back in V0 from Dispatcher.Call and fill each one before the next call replaces V0. The other
 * four methods each run one arm plus the frame restore, and need the frame and registers exactly
 * as entry_800196BC leaves them.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Saves RA, FP and S0–S7 at SP+16 to SP+52 of a 56-byte frame and reads its inputs from
        /// the structures at A1 and A2. Every path that reaches the shared exit label restores
        /// those registers and pops the frame. The default path of the table dispatch returns
        /// without doing so.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800196BC(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 56u;
            m.WriteU32(c.SP + 44u, c.S7);
            // S7 keeps the first argument for the whole method, because A0 is reused as scratch
            // and then as the mask; each dispatched call receives it back as A0.
            c.S7 = c.A0;
            m.WriteU32(c.SP + 52u, c.RA);
            m.WriteU32(c.SP + 48u, c.FP);
            m.WriteU32(c.SP + 40u, c.S6);
            m.WriteU32(c.SP + 36u, c.S5);
            m.WriteU32(c.SP + 32u, c.S4);
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            // S2 and S0 (the halfword at +104) are the two extents used for coordinates later; the
            // halfword at +100 is the shared divisor.
            c.S2 = (uint)m.ReadU16(c.A1 + 102u);
            c.V0 = (uint)m.ReadU16(c.A1 + 100u);
            // Shifting left by 12 before the signed divide gives a 12-bit fixed-point ratio: S2 =
            // 320 with divisor 256 gives 1310720 / 256 = 5120. When the divisor is zero both
            // divides are skipped, and LO keeps whatever it held before.
            c.V1 = c.S2 << 12;
            if (c.V0 != 0u) {
                if (c.V1 == 2147483648u && c.V0 == 4294967295u) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)(((int)c.V1) / ((int)c.V0));
                    c.HI = (uint)(((int)c.V1) % ((int)c.V0));
                }
            }
            c.V1 = c.LO;
            c.S0 = (uint)m.ReadU16(c.A1 + 104u);
            c.A0 = (uint)(c.S0 << 12);
            if (c.V0 != 0u) {
                if (c.A0 == 2147483648u && c.V0 == 4294967295u) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)(((int)c.A0) / ((int)c.V0));
                    c.HI = (uint)(((int)c.A0) % ((int)c.V0));
                }
            }
            c.A0 = c.LO;
            // Each ratio is multiplied by the negated signed halfword at +10 or +16, and only the
            // low 32 bits of each product (LO) are kept.
            c.V0 = (uint)((short)m.ReadU16(c.A1 + 10u));
            c.V0 = 0u - c.V0;
            long m0 = ((long)(int)c.V0 * (long)(int)c.V1);
            c.LO = (uint)(m0); c.HI = (uint)((ulong)m0 >> 32);
            c.V0 = (uint)((short)m.ReadU16(c.A1 + 16u));
            c.V1 = c.LO;
            c.V0 = 0u - c.V0;
            long m1 = ((long)(int)c.V0 * (long)(int)c.A0);
            c.LO = (uint)(m1); c.HI = (uint)((ulong)m1 >> 32);
            // A1 becomes the signed halfword at +22, an offset added to every corner value; A0 is
            // cleared so the mask can be collected in it.
            c.A1 = (uint)((short)m.ReadU16(c.A1 + 22u));
            c.A0 = 0u;
            // After the arithmetic shift by 13, A3 is the first term and V1 the second, with T3
            // and T2 holding their negations. The corners come out in this order, each reused
            // below: T0 = A3+V1+off, T1 = -A3+V1+off, A3 = A3-V1+off, T2 = -A3-V1+off.
            c.A3 = (uint)(((int)c.V1) >> 13);
            c.T3 = 0u - c.A3;
            c.T0 = c.LO;
            c.V1 = (uint)(((int)c.T0) >> 13);
            c.V0 = c.A3 + c.V1;
            c.T0 = c.V0 + c.A1;
            // Each non-negative corner sets its own bit (1, 2, 4, 8) and XOR-toggles the two edge
            // bits it touches, so an edge bit stays set only when exactly one of its corners is
            // non-negative. Edge 16 joins T0 and A3, 32 joins T0 and T1, 64 joins T1 and T2, and
            // 128 joins A3 and T2. The first corner assigns 49 (1|16|32) outright because A0
            // starts at zero. Example: T0 = 5 with the rest negative leaves 49, so edges 16 and 32
            // are crossed.
            if ((((int)c.T0) < 0)) {
                c.T2 = 0u - c.V1;
            } else {
                c.T2 = 0u - c.V1;
                c.A0 = 49u;
            }
            c.V0 = c.T3 + c.V1;
            c.T1 = c.V0 + c.A1;
            if ((((int)c.T1) < 0)) {
                c.V0 = c.A3 + c.T2;
            } else {
                c.V0 = c.A3 + c.T2;
                c.A0 = c.A0 | 2u;
                c.A0 = c.A0 ^ 96u;
            }
            c.A3 = c.V0 + c.A1;
            if ((((int)c.A3) < 0)) {
                c.V0 = c.T3 + c.T2;
            } else {
                c.V0 = c.T3 + c.T2;
                c.A0 = c.A0 | 4u;
                c.A0 = c.A0 ^ 144u;
            }
            c.T2 = c.V0 + c.A1;
            if ((((int)c.T2) < 0)) {
                // V1 is being built as the 24-bit mask 0x00FF0000 | 0xFFFF, which is used on the
                // two words read next.
                c.V1 = 16711680u;
            } else {
                c.V1 = 16711680u;
                c.A0 = c.A0 | 8u;
                c.A0 = c.A0 ^ 192u;
            }
            // The words at A2+4 and A2+8, cut to their low 24 bits, become the second argument A1
            // of the dispatched calls.
            c.V0 = m.ReadU32(c.A2 + 4u);
            c.V1 = c.V1 | 65535u;
            c.A1 = c.V0 & c.V1;
            c.V0 = m.ReadU32(c.A2 + 8u);
            c.S3 = c.V0 & c.V1;
            // When corner bit 8 is set the two words trade places: S1 takes the word from +8 and
            // S3 the word from +4. Otherwise S1 comes from +4 and S3 from +8.
            c.V0 = c.A0 & 8u;
            if (c.V0 == 0) {
                c.S1 = c.A1;
            } else {
                c.S1 = c.A1;
                c.S1 = c.S3;
                c.S3 = c.A1;
            }
            // A crossed edge gets its zero point by linear interpolation: extent × near corner ÷
            // (near − far). The corners differ in sign, so the divisor is never zero. Edge 16
            // gives FP on the S0 extent between T0 and A3; for example S0 = 64, T0 = 100, A3 =
            // -300 gives 6400 / 400 = 16. An uncrossed edge leaves its result at 0, and only the
            // low 32 bits of the product are divided.
            c.V0 = c.A0 & 16u;
            if (c.V0 == 0) {
                c.FP = 0u;
            } else {
                c.FP = 0u;
                long m2 = ((long)(int)c.S0 * (long)(int)c.T0);
                c.LO = (uint)(m2); c.HI = (uint)((ulong)m2 >> 32);
                c.V1 = c.LO;
                c.V0 = c.T0 - c.A3;
                if (c.V0 != 0u) {
                    if (c.V1 == 2147483648u && c.V0 == 4294967295u) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)(((int)c.V1) / ((int)c.V0));
                        c.HI = (uint)(((int)c.V1) % ((int)c.V0));
                    }
                }
                c.FP = c.LO;
            }
            // Edge 32 gives S5 on the S2 extent, between T0 and T1.
            c.V0 = c.A0 & 32u;
            if (c.V0 == 0) {
                c.S5 = 0u;
            } else {
                c.S5 = 0u;
                long m3 = ((long)(int)c.S2 * (long)(int)c.T0);
                c.LO = (uint)(m3); c.HI = (uint)((ulong)m3 >> 32);
                c.V1 = c.LO;
                c.V0 = c.T0 - c.T1;
                if (c.V0 != 0u) {
                    if (c.V1 == 2147483648u && c.V0 == 4294967295u) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)(((int)c.V1) / ((int)c.V0));
                        c.HI = (uint)(((int)c.V1) % ((int)c.V0));
                    }
                }
                c.S5 = c.LO;
            }
            // Edge 64 gives S6 on the S0 extent, between T1 and T2.
            c.V0 = c.A0 & 64u;
            if (c.V0 == 0) {
                c.S6 = 0u;
            } else {
                c.S6 = 0u;
                long m4 = ((long)(int)c.S0 * (long)(int)c.T1);
                c.LO = (uint)(m4); c.HI = (uint)((ulong)m4 >> 32);
                c.V1 = c.LO;
                c.V0 = c.T1 - c.T2;
                if (c.V0 != 0u) {
                    if (c.V1 == 2147483648u && c.V0 == 4294967295u) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)(((int)c.V1) / ((int)c.V0));
                        c.HI = (uint)(((int)c.V1) % ((int)c.V0));
                    }
                }
                c.S6 = c.LO;
            }
            // Edge 128 gives S4 on the S2 extent, between A3 and T2; as in the other three, HI
            // from the product is ignored.
            c.V0 = c.A0 & 128u;
            if (c.V0 == 0) {
                c.S4 = 0u;
            } else {
                c.S4 = 0u;
                long m5 = ((long)(int)c.S2 * (long)(int)c.A3);
                c.LO = (uint)(m5); c.HI = (uint)((ulong)m5 >> 32);
                c.V1 = c.LO;
                c.V0 = c.A3 - c.T2;
                if (c.V0 != 0u) {
                    if (c.V1 == 2147483648u && c.V0 == 4294967295u) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)(((int)c.V1) / ((int)c.V0));
                        c.HI = (uint)(((int)c.V1) % ((int)c.V0));
                    }
                }
                c.S4 = c.LO;
            }
            // Only the four corner bits, 0 to 15, select the table entry, and each entry is a
            // four-byte word read from memory.
            c.V1 = c.A0 & 15u;
            c.V0 = (c.V1 < 16u ? 1u : 0u);
            if (c.V0 == 0) {
                c.V0 = 2147680256u;
            } else {
                c.V0 = 2147680256u;
                c.V0 = c.V0 - 3736u;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1);
                // The word read is matched against eight known targets: seven go to the arms below
                // and one jumps straight to the shared exit. Any other value is handed to
                // Dispatcher.Call, and the method returns right after it, skipping the register
                // restore at the end.
                switch(c.V0)
                {
                    case 2147588236u: goto l_gt2_80019DFC;
                    case 2147588268u: goto l_gt2_80019E2C;
                    case 2147588388u: goto l_gt2_80019EB4;
                    case 2147588496u: goto l_gt2_80019F88;
                    case 2147588580u: goto l_gt2_8001A01C;
                    case 2147588696u: goto l_gt2_8001A0F4;
                    case 2147588788u: goto l_gt2_8001A214;
                    case 2147588904u: goto l_gt2_8001A2D4;
                    default: Dispatcher.Call(c, m, c.V0); return;
                }
                // This arm makes one call with A0 = S7 and A1 = S3, then writes the pairs (0,0)
                // and (S2,S0) from offset 0 of the returned record.
                l_gt2_80019DFC:
                c.A0 = c.S7;
                c.A1 = c.S3;
                // RA is loaded with a fixed return address before each call, so the called routine
                // receives it in the context.
                c.RA = 2147588248u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147995684u);
                m.WriteU16(c.V0, (ushort)0);
                m.WriteU16(c.V0 + 2, (ushort)0);
                m.WriteU16(c.V0 + 4, (ushort)c.S2);
                m.WriteU16(c.V0 + 6, (ushort)c.S0);
                goto l_gt2_8001A2D4;
                // This arm fills two six-halfword records and one eight-halfword record. Each is
                // written through V0 right after its call returns and before the next call
                // replaces V0. A0 and A1 for the next call are set first, since the stores leave
                // them alone. Pairs take their first value from 0, S2, S5 or S4 and their second
                // from 0, S0, FP or S6, cut to 16 bits.
                l_gt2_80019E2C:
                c.A0 = c.S7;
                c.A1 = c.S1;
                c.RA = 2147588280u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147999968u);
                c.A0 = c.S7;
                c.A1 = c.S3;
                m.WriteU16(c.V0 + 4, (ushort)0);
                m.WriteU16(c.V0 + 6, (ushort)0);
                m.WriteU16(c.V0 + 8, (ushort)0);
                m.WriteU16(c.V0 + 10, (ushort)c.FP);
                m.WriteU16(c.V0 + 12, (ushort)c.S5);
                m.WriteU16(c.V0 + 14, (ushort)0);
                c.RA = 2147588316u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147999968u);
                c.A0 = c.S7;
                c.A1 = c.S3;
                m.WriteU16(c.V0 + 4, (ushort)c.S5);
                m.WriteU16(c.V0 + 6, (ushort)0);
                m.WriteU16(c.V0 + 8, (ushort)c.S2);
                m.WriteU16(c.V0 + 10, (ushort)0);
                m.WriteU16(c.V0 + 12, (ushort)c.S2);
                m.WriteU16(c.V0 + 14, (ushort)c.S0);
                c.RA = 2147588352u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147995744u);
                m.WriteU16(c.V0 + 4, (ushort)c.S5);
                m.WriteU16(c.V0 + 6, (ushort)0);
                m.WriteU16(c.V0 + 8, (ushort)0);
                m.WriteU16(c.V0 + 10, (ushort)c.FP);
                m.WriteU16(c.V0 + 12, (ushort)c.S2);
                m.WriteU16(c.V0 + 14, (ushort)c.S0);
                m.WriteU16(c.V0 + 16, (ushort)0);
                m.WriteU16(c.V0 + 18, (ushort)c.S0);
                goto l_gt2_8001A2D4;
                // The last record here stops at +12 and jumps into the shared tail at
                // l_gt2_80019F70, which writes +14 = S0, +16 = S2, +18 = S0.
                l_gt2_80019EB4:
                c.A0 = c.S7;
                c.A1 = c.S1;
                c.RA = 2147588400u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147999968u);
                c.A0 = c.S7;
                c.A1 = c.S3;
                m.WriteU16(c.V0 + 4, (ushort)c.S5);
                m.WriteU16(c.V0 + 6, (ushort)0);
                m.WriteU16(c.V0 + 8, (ushort)c.S2);
                m.WriteU16(c.V0 + 10, (ushort)0);
                m.WriteU16(c.V0 + 12, (ushort)c.S2);
                m.WriteU16(c.V0 + 14, (ushort)c.S6);
                c.RA = 2147588436u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147999968u);
                c.A0 = c.S7;
                c.A1 = c.S3;
                m.WriteU16(c.V0 + 4, (ushort)c.S5);
                m.WriteU16(c.V0 + 6, (ushort)0);
                m.WriteU16(c.V0 + 8, (ushort)0);
                m.WriteU16(c.V0 + 10, (ushort)0);
                m.WriteU16(c.V0 + 12, (ushort)0);
                m.WriteU16(c.V0 + 14, (ushort)c.S0);
                c.RA = 2147588472u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147995744u);
                m.WriteU16(c.V0 + 4, (ushort)c.S5);
                m.WriteU16(c.V0 + 6, (ushort)0);
                m.WriteU16(c.V0 + 8, (ushort)c.S2);
                m.WriteU16(c.V0 + 10, (ushort)c.S6);
                m.WriteU16(c.V0 + 12, (ushort)0);
                goto l_gt2_80019F70;
                // This arm uses the eight-halfword target for both calls; the second record gets
                // its +16 and +18 from the shared tail at l_gt2_80019FE4.
                l_gt2_80019F88:
                c.A0 = c.S7;
                c.A1 = c.S1;
                c.RA = 2147588508u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147995744u);
                c.A0 = c.S7;
                c.A1 = c.S3;
                m.WriteU16(c.V0 + 4, (ushort)0);
                m.WriteU16(c.V0 + 6, (ushort)c.FP);
                m.WriteU16(c.V0 + 8, (ushort)0);
                m.WriteU16(c.V0 + 10, (ushort)0);
                m.WriteU16(c.V0 + 12, (ushort)c.S2);
                m.WriteU16(c.V0 + 14, (ushort)c.S6);
                m.WriteU16(c.V0 + 16, (ushort)c.S2);
                m.WriteU16(c.V0 + 18, (ushort)0);
                c.RA = 2147588552u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147995744u);
                m.WriteU16(c.V0 + 4, (ushort)0);
                m.WriteU16(c.V0 + 6, (ushort)c.FP);
                m.WriteU16(c.V0 + 8, (ushort)0);
                m.WriteU16(c.V0 + 10, (ushort)c.S0);
                m.WriteU16(c.V0 + 12, (ushort)c.S2);
                m.WriteU16(c.V0 + 14, (ushort)c.S6);
                goto l_gt2_80019FE4;
                // The third record here stops at +16 and takes +18 = 0 from l_gt2_8001A2C8, the
                // same label that ends the last arm.
                l_gt2_8001A01C:
                c.A0 = c.S7;
                c.A1 = c.S1;
                c.RA = 2147588592u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147999968u);
                c.A0 = c.S7;
                c.A1 = c.S3;
                m.WriteU16(c.V0 + 4, (ushort)c.S4);
                m.WriteU16(c.V0 + 6, (ushort)c.S0);
                m.WriteU16(c.V0 + 8, (ushort)0);
                m.WriteU16(c.V0 + 10, (ushort)c.S0);
                m.WriteU16(c.V0 + 12, (ushort)0);
                m.WriteU16(c.V0 + 14, (ushort)c.FP);
                c.RA = 2147588628u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147999968u);
                c.A0 = c.S7;
                c.A1 = c.S3;
                m.WriteU16(c.V0 + 4, (ushort)c.S4);
                m.WriteU16(c.V0 + 6, (ushort)c.S0);
                m.WriteU16(c.V0 + 8, (ushort)0);
                m.WriteU16(c.V0 + 10, (ushort)0);
                m.WriteU16(c.V0 + 12, (ushort)0);
                m.WriteU16(c.V0 + 14, (ushort)c.FP);
                c.RA = 2147588664u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147995744u);
                m.WriteU16(c.V0 + 4, (ushort)c.S4);
                m.WriteU16(c.V0 + 6, (ushort)c.S0);
                m.WriteU16(c.V0 + 8, (ushort)0);
                m.WriteU16(c.V0 + 10, (ushort)0);
                m.WriteU16(c.V0 + 12, (ushort)c.S2);
                m.WriteU16(c.V0 + 14, (ushort)c.S0);
                m.WriteU16(c.V0 + 16, (ushort)c.S2);
                goto l_gt2_8001A2C8;
                // This arm's second record stops at +12 and falls through into the shared tails,
                // ending with +14 = S0, +16 = S2, +18 = S0.
                l_gt2_8001A0F4:
                c.A0 = c.S7;
                c.A1 = c.S1;
                c.RA = 2147588708u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147995744u);
                c.A0 = c.S7;
                c.A1 = c.S3;
                m.WriteU16(c.V0 + 4, (ushort)c.S5);
                m.WriteU16(c.V0 + 6, (ushort)0);
                m.WriteU16(c.V0 + 8, (ushort)0);
                m.WriteU16(c.V0 + 10, (ushort)0);
                m.WriteU16(c.V0 + 12, (ushort)c.S4);
                m.WriteU16(c.V0 + 14, (ushort)c.S0);
                m.WriteU16(c.V0 + 16, (ushort)0);
                m.WriteU16(c.V0 + 18, (ushort)c.S0);
                c.RA = 2147588752u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147995744u);
                m.WriteU16(c.V0 + 4, (ushort)c.S5);
                m.WriteU16(c.V0 + 6, (ushort)0);
                m.WriteU16(c.V0 + 8, (ushort)c.S2);
                m.WriteU16(c.V0 + 10, (ushort)0);
                m.WriteU16(c.V0 + 12, (ushort)c.S4);
                // These tail labels are reached by fall-through from the arm above or by goto from
                // earlier arms. Each one writes into whatever record V0 points at.
                l_gt2_80019F70:
                m.WriteU16(c.V0 + 14, (ushort)c.S0);
                l_gt2_80019FE4:
                m.WriteU16(c.V0 + 16, (ushort)c.S2);
                m.WriteU16(c.V0 + 18, (ushort)c.S0);
                goto l_gt2_8001A2D4;
                // Unlike the other arms, the third call here passes S1 again instead of S3.
                l_gt2_8001A214:
                c.A0 = c.S7;
                c.A1 = c.S1;
                c.RA = 2147588800u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147999968u);
                c.A0 = c.S7;
                c.A1 = c.S3;
                m.WriteU16(c.V0 + 4, (ushort)c.S4);
                m.WriteU16(c.V0 + 6, (ushort)c.S0);
                m.WriteU16(c.V0 + 8, (ushort)c.S2);
                m.WriteU16(c.V0 + 10, (ushort)c.S6);
                m.WriteU16(c.V0 + 12, (ushort)c.S2);
                m.WriteU16(c.V0 + 14, (ushort)0);
                c.RA = 2147588836u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147999968u);
                c.A0 = c.S7;
                c.A1 = c.S1;
                m.WriteU16(c.V0 + 4, (ushort)c.S4);
                m.WriteU16(c.V0 + 6, (ushort)c.S0);
                m.WriteU16(c.V0 + 8, (ushort)c.S2);
                m.WriteU16(c.V0 + 10, (ushort)c.S6);
                m.WriteU16(c.V0 + 12, (ushort)c.S2);
                m.WriteU16(c.V0 + 14, (ushort)c.S0);
                c.RA = 2147588872u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147995744u);
                m.WriteU16(c.V0 + 4, (ushort)c.S4);
                m.WriteU16(c.V0 + 6, (ushort)c.S0);
                m.WriteU16(c.V0 + 8, (ushort)c.S2);
                m.WriteU16(c.V0 + 10, (ushort)0);
                m.WriteU16(c.V0 + 12, (ushort)0);
                m.WriteU16(c.V0 + 14, (ushort)c.S0);
                m.WriteU16(c.V0 + 16, (ushort)0);
                l_gt2_8001A2C8:
                m.WriteU16(c.V0 + 18, (ushort)0);
            }
            // The shared exit reloads RA, FP and S0–S7 from the offsets the prologue used and pops
            // the 56 bytes, so every path must arrive here with SP unchanged.
            l_gt2_8001A2D4:
            c.RA = m.ReadU32(c.SP + 52u);
            c.FP = m.ReadU32(c.SP + 48u);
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
        
        /// <summary>
        /// Runs the steps of the arm at l_gt2_80019DFC and then the frame restore. It pushes no
        /// frame but pops one, so it must only be entered while SP points at the 56-byte frame laid
        /// out by entry_800196BC, with S7, S3, S2 and S0 holding that method's values. Otherwise
        /// the restore reads unrelated stack words and SP moves up by 56.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8001988C(CpuContext c, IMemory m)
        {
            c.A0 = c.S7;
            c.A1 = c.S3;
            c.RA = 2147588248u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147995684u);
            // V0 is the record pointer returned by the call; the four halfwords start at offset 0,
            // as in the matching arm.
            m.WriteU16(c.V0, (ushort)0);
            m.WriteU16(c.V0 + 2, (ushort)0);
            m.WriteU16(c.V0 + 4, (ushort)c.S2);
            m.WriteU16(c.V0 + 6, (ushort)c.S0);
            // The reload offsets mirror the prologue of entry_800196BC, with S0 at +16 through RA
            // at +52.
            c.RA = m.ReadU32(c.SP + 52u);
            c.FP = m.ReadU32(c.SP + 48u);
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
        /// <summary>
        /// Runs the steps of the arm at l_gt2_80019E2C, then the frame restore. It needs S7, S1,
        /// S3, FP, S5, S2 and S0 as entry_800196BC computed them, and that method's frame on the
        /// stack.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800198AC(CpuContext c, IMemory m)
        {
			c.A0 = c.S7;
			c.A1 = c.S1;
			c.RA = 2147588280u;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147999968u);
			c.A0 = c.S7;
			c.A1 = c.S3;
			m.WriteU16(c.V0 + 4, (ushort)0);
			m.WriteU16(c.V0 + 6, (ushort)0);
			m.WriteU16(c.V0 + 8, (ushort)0);
			m.WriteU16(c.V0 + 10, (ushort)c.FP);
			m.WriteU16(c.V0 + 12, (ushort)c.S5);
			m.WriteU16(c.V0 + 14, (ushort)0);
			c.RA = 2147588316u;
			// The second call reuses A0 = S7 and A1 = S3, which were set before the first record's
			// stores.
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147999968u);
			c.A0 = c.S7;
			c.A1 = c.S3;
			m.WriteU16(c.V0 + 4, (ushort)c.S5);
			m.WriteU16(c.V0 + 6, (ushort)0);
			m.WriteU16(c.V0 + 8, (ushort)c.S2);
			m.WriteU16(c.V0 + 10, (ushort)0);
			m.WriteU16(c.V0 + 12, (ushort)c.S2);
			m.WriteU16(c.V0 + 14, (ushort)c.S0);
			c.RA = 2147588352u;
			// The final call uses the eight-halfword target, so its record is filled up to +18.
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147995744u);
			m.WriteU16(c.V0 + 4, (ushort)c.S5);
			m.WriteU16(c.V0 + 6, (ushort)0);
			m.WriteU16(c.V0 + 8, (ushort)0);
			m.WriteU16(c.V0 + 10, (ushort)c.FP);
			m.WriteU16(c.V0 + 12, (ushort)c.S2);
			m.WriteU16(c.V0 + 14, (ushort)c.S0);
			m.WriteU16(c.V0 + 16, (ushort)0);
			m.WriteU16(c.V0 + 18, (ushort)c.S0);
            c.RA = m.ReadU32(c.SP + 52u);
            c.FP = m.ReadU32(c.SP + 48u);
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
        /// <summary>
        /// Runs the steps of the arm at l_gt2_80019EB4, with the shared tail written inline and the
        /// frame restore after it. It needs S7, S1, S3, S5, S6, S2 and S0 plus the frame from
        /// entry_800196BC.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80019924_gt2_01(CpuContext c, IMemory m)
        {
            c.A0 = c.S7;
            c.A1 = c.S1;
            c.RA = 2147588400u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147999968u);
            c.A0 = c.S7;
            c.A1 = c.S3;
            m.WriteU16(c.V0 + 4, (ushort)c.S5);
            m.WriteU16(c.V0 + 6, (ushort)0);
            m.WriteU16(c.V0 + 8, (ushort)c.S2);
            m.WriteU16(c.V0 + 10, (ushort)0);
            m.WriteU16(c.V0 + 12, (ushort)c.S2);
            m.WriteU16(c.V0 + 14, (ushort)c.S6);
            c.RA = 2147588436u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147999968u);
            c.A0 = c.S7;
            c.A1 = c.S3;
            m.WriteU16(c.V0 + 4, (ushort)c.S5);
            m.WriteU16(c.V0 + 6, (ushort)0);
            m.WriteU16(c.V0 + 8, (ushort)0);
            m.WriteU16(c.V0 + 10, (ushort)0);
            m.WriteU16(c.V0 + 12, (ushort)0);
            m.WriteU16(c.V0 + 14, (ushort)c.S0);
            c.RA = 2147588472u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147995744u);
            m.WriteU16(c.V0 + 4, (ushort)c.S5);
            m.WriteU16(c.V0 + 6, (ushort)0);
            m.WriteU16(c.V0 + 8, (ushort)c.S2);
            m.WriteU16(c.V0 + 10, (ushort)c.S6);
            m.WriteU16(c.V0 + 12, (ushort)0);
            // These last three halfwords are the ones the larger method writes through
            // l_gt2_80019F70.
            m.WriteU16(c.V0 + 14, (ushort)c.S0);
            m.WriteU16(c.V0 + 16, (ushort)c.S2);
            m.WriteU16(c.V0 + 18, (ushort)c.S0);
            c.RA = m.ReadU32(c.SP + 52u);
            c.FP = m.ReadU32(c.SP + 48u);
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
        /// <summary>
        /// Runs the steps of the arm at l_gt2_80019F88, with the shared tail inline and the frame
        /// restore after it. Both calls use the eight-halfword target, and it needs S7, S1, S3, FP,
        /// S6, S2 and S0 as entry_800196BC left them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80019990(CpuContext c, IMemory m)
        {
            c.A0 = c.S7;
            c.A1 = c.S1;
            c.RA = 2147588508u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147995744u);
            c.A0 = c.S7;
            c.A1 = c.S3;
            m.WriteU16(c.V0 + 4, (ushort)0);
            m.WriteU16(c.V0 + 6, (ushort)c.FP);
            m.WriteU16(c.V0 + 8, (ushort)0);
            m.WriteU16(c.V0 + 10, (ushort)0);
            m.WriteU16(c.V0 + 12, (ushort)c.S2);
            m.WriteU16(c.V0 + 14, (ushort)c.S6);
            m.WriteU16(c.V0 + 16, (ushort)c.S2);
            m.WriteU16(c.V0 + 18, (ushort)0);
            c.RA = 2147588552u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147995744u);
            m.WriteU16(c.V0 + 4, (ushort)0);
            m.WriteU16(c.V0 + 6, (ushort)c.FP);
            m.WriteU16(c.V0 + 8, (ushort)0);
            m.WriteU16(c.V0 + 10, (ushort)c.S0);
            m.WriteU16(c.V0 + 12, (ushort)c.S2);
            m.WriteU16(c.V0 + 14, (ushort)c.S6);
            // These final two halfwords match what the larger method writes through
            // l_gt2_80019FE4.
            m.WriteU16(c.V0 + 16, (ushort)c.S2);
            m.WriteU16(c.V0 + 18, (ushort)c.S0);
            // Pops the same 56-byte frame the prologue of entry_800196BC pushed; SP must still
            // point at it here.
            c.RA = m.ReadU32(c.SP + 52u);
            c.FP = m.ReadU32(c.SP + 48u);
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
