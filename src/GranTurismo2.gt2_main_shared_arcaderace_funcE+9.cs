/*
 * Builds, starts, closes, steps and draws two kinds of on-screen object kept in guest memory. The
 * first kind holds one sub-object at +4 and the second holds three, at +4, +44 and +84. Each
 * method works on CpuContext registers and IMemory and gets its object pointer in A0. Methods that
 * make calls save RA and the S registers they use in a stack frame, and pass work to other
 * routines through Dispatcher.Call. A signed 16-bit counter (+50, or +130 in the three-part
 * object) holds the phase. -1 is idle. Values below -1 count up to -1 while the panel shrinks.
 * Values from 0 up count toward 72, where the flag bit 128 at +44 is cleared. The initializers set
 * the counter to -1. funcF/func7 set it to 0. func10/funcB0 set it to a negative start. func11
 * advances it and func12 draws from it.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Fills the object at A0 from the descriptor at A1 and leaves its counter idle at -1. A
        /// shared global block is filled before the sub-object at +4 is set up through the
        /// dispatcher.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcaderace_funcE(CpuContext c, IMemory m)
        {
            // Makes a 32-byte frame. S0–S2 and RA are saved here and restored just before return.
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A1;
            m.WriteU32(c.SP + 28u, c.RA);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 16u, c.S0);
            // The two halfwords at descriptor +0 and +2 are copied to +0 and +2. func12 reads them
            // as the signed centre X and top Y.
            c.V0 = (uint)m.ReadU16(c.S1);
            c.S2 = c.A0;
            m.WriteU16(c.S2, (ushort)(c.V0 & 0xFFFFu));
            c.V0 = (uint)m.ReadU16(c.S1 + 2u);
            m.WriteU16(c.S2 + 2u, (ushort)(c.V0 & 0xFFFFu));
            // Bits 1–2 of descriptor byte +20 select the pair written to +46 and +48. 0 gives
            // 80/12, 2 gives 96/12, 4 gives 96/24 and 6 gives 128/24. For example, 0x86 & 6 = 6,
            // so +46 = 128 and +48 = 24.
            c.V0 = (uint)m.ReadU8(c.S1 + 20u);
            c.V1 = c.V0 & 6u;
            c.V0 = 2u;
            if(c.V1 == c.V0)
            {
                c.V0 = (uint)((((int)c.V1 < 3) ? 1 : 0));
                c.V1 = 96u;
                c.V0 = 12u;
            }
            else
            {
                c.V0 = (uint)((((int)c.V1 < 3) ? 1 : 0));
                if(c.V0 != 0u)
                {
                    c.V0 = 4u;
                    c.V1 = 80u;
                    c.V0 = 12u;
                }
                else
                {
                    c.V0 = 4u;
                    if(c.V1 == c.V0)
                    {
                        c.V0 = 6u;
                        c.V1 = 96u;
                        c.V0 = 24u;
                    }
                    else
                    {
                        c.V0 = 6u;
                        if(c.V1 == c.V0)
                        {
                            c.V1 = 80u;
                            c.V1 = 128u;
                            c.V0 = 24u;
                        }
                        else
                        {
                            c.V1 = 80u;
                            c.V0 = 12u;
                        }
                    }
                }
            }
            // Base of a fixed global area. The block at base+7848 carries the descriptor's +24
            // word, +22 byte and +8 word into the call below.
            c.A1 = 2148073472u;
            m.WriteU16(c.S2 + 46u, (ushort)(c.V1 & 0xFFFFu));
            m.WriteU16(c.S2 + 48u, (ushort)(c.V0 & 0xFFFFu));
            c.V0 = m.ReadU32(c.S1 + 24u);
            c.A1 = c.A1 + 7848u;
            m.WriteU32(c.A1 + 16u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S1 + 22u);
            m.WriteU8(c.A1 + 11u, (byte)(c.V0 & 0xFFu));
            c.V0 = m.ReadU32(c.S1 + 8u);
            c.S0 = c.S2 + 4u;
            m.WriteU32(c.A1 + 20u, c.V0);
            // The call receives the sub-object address (obj+4) in A0, the global block in A1 and
            // the descriptor's +4 word in A2.
            c.A2 = m.ReadU32(c.S1 + 4u);
            c.A0 = c.S0;
            c.RA = 2147933572u;
            Dispatcher.Call(c, m, 2147927136u);
            // The signed descriptor byte +21 goes into byte 10 of the sub-object, which is obj+14.
            // This happens after the call has run.
            c.V0 = (uint)((sbyte)m.ReadU8(c.S1 + 21u));
            m.WriteU8(c.S0 + 10u, (byte)(c.V0 & 0xFFu));
            c.V0 = (uint)m.ReadU8(c.S1 + 20u);
            // The whole byte +20 is kept as the flag halfword at +44. func12 tests bit 2 there,
            // and funcF/func11 set and clear bit 7.
            m.WriteU16(c.S2 + 44u, (ushort)(c.V0 & 0xFFFFu));
            c.V0 = m.ReadU32(c.S1 + 12u);
            m.WriteU32(c.S2 + 52u, c.V0);
            c.V1 = m.ReadU32(c.S1 + 16u);
            c.V0 = uint.MaxValue;
            // A counter of -1 is the idle phase. func11 leaves it unchanged and func12 draws
            // nothing.
            m.WriteU16(c.S2 + 50u, (ushort)(c.V0 & 0xFFFFu));
            m.WriteU32(c.S2 + 56u, c.V1);
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Starts the object. It calls the sub-object routine with -1, sets the counter to 0 and
        /// sets flag bit 128. func11 then counts up from 0 and clears that bit when it wraps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcaderace_funcF(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A0 = c.S0 + 4u;
            m.WriteU32(c.SP + 20u, c.RA);
            c.A1 = uint.MaxValue;
            c.RA = 2147933676u;
            Dispatcher.Call(c, m, 2147927216u);
            c.V0 = (uint)m.ReadU16(c.S0 + 44u);
            m.WriteU16(c.S0 + 50u, (ushort)0);
            c.V0 = c.V0 | 128u;
            m.WriteU16(c.S0 + 44u, (ushort)(c.V0 & 0xFFFFu));
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Makes the object idle without any call. It sets the counter at +50 and the sub-object
        /// halfword at +38 (sub-object +34) to 0xFFFF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_unknown_task4(CpuContext c, IMemory m)
        {
            c.V0 = uint.MaxValue;
            m.WriteU16(c.A0 + 50u, (ushort)(c.V0 & 0xFFFFu));
            m.WriteU16(c.A0 + 38u, (ushort)(c.V0 & 0xFFFFu));
            return;
        }

        /// <summary>
        /// Puts the counter at 0xFFF3, which is -13. func11 climbs 12 steps to -1, and during that
        /// climb func12 draws the shrinking panel. The sub-object at +4 is passed to another
        /// routine afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcaderace_func10(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            c.V0 = 4294967283u;
            m.WriteU32(c.SP + 16u, c.RA);
            m.WriteU16(c.A0 + 50u, (ushort)(c.V0 & 0xFFFFu));
            c.A0 = c.A0 + 4u;
            c.RA = 2147933748u;
            Dispatcher.Call(c, m, 2147927368u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Advances the phase counter at +50 once. V0 returns -2, 0 or -1, based on the counter
        /// sign and the input word at A1+4. Both sign-extended (V0) and raw (V1) copies are read,
        /// so the same halfword can be tested as signed and then incremented.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcaderace_func11(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            m.WriteU32(c.SP + 20u, c.RA);
            c.V0 = (uint)((short)m.ReadU16(c.A0 + 50u));
            c.V1 = (uint)m.ReadU16(c.A0 + 50u);
            // Non-negative branch. The counter increments, but when the new value reaches 72 it is
            // stored as 12 and bit 128 of +44 is cleared. From 0 it runs 1..71, then goes 71 → 12,
            // and after that it cycles within 12..71.
            if(((int)c.V0) >= 0)
            {
                c.S0 = 4294967294u;
                c.V0 = c.V1 + 1u;
                m.WriteU16(c.A0 + 50u, (ushort)(c.V0 & 0xFFFFu));
                c.V0 = c.V0 << 16;
                c.V0 = (uint)(((int)c.V0 >> 16));
                c.V0 = (uint)((((int)c.V0 < 72) ? 1 : 0));
                if(c.V0 != 0u)
                {
                    c.V1 = 12u;
                }
                else
                {
                    c.V1 = 12u;
                    c.V0 = (uint)m.ReadU16(c.A0 + 44u);
                    m.WriteU16(c.A0 + 50u, (ushort)(c.V1 & 0xFFFFu));
                    c.V0 = c.V0 & 65407u;
                    m.WriteU16(c.A0 + 44u, (ushort)(c.V0 & 0xFFFFu));
                }
                // When A1 is nonzero, the word at A1+4 picks the result. Any of mask 0x500 gives
                // -1, which wins over mask 0xA00, which gives 0. Neither gives -2. When A1 is zero
                // the result stays -2.
                if(c.A1 != 0u)
                {
                    c.A1 = m.ReadU32(c.A1 + 4u);
                    c.V0 = c.A1 & 2560u;
                    if(c.V0 == 0u)
                    {
                        c.V0 = c.A1 & 1280u;
                    }
                    else
                    {
                        c.V0 = c.A1 & 1280u;
                        c.S0 = 0u;
                    }
                    if(c.V0 != 0u)
                    {
                        c.S0 = uint.MaxValue;
                    }
                }
                // The sub-object is processed here. The return value is S0 and not whatever this
                // call leaves in V0.
                c.A0 = c.A0 + 4u;
                c.RA = 2147933912u;
                Dispatcher.Call(c, m, 2147927424u);
                c.V0 = c.S0;
            }
            else
            {
                // Negative branch. Values below -1 step up by one, and -1 itself is not stored
                // back, so the counter stops at -1. This branch always returns -2.
                c.S0 = 4294967294u;
                c.V0 = (uint)((((int)c.V0 < -1) ? 1 : 0));
                if(c.V0 == 0u)
                {
                    c.V0 = c.V1 + 1u;
                }
                else
                {
                    c.V0 = c.V1 + 1u;
                    m.WriteU16(c.A0 + 50u, (ushort)(c.V0 & 0xFFFFu));
                }
                c.V0 = 4294967294u;
            }
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Draws the object from its phase counter. A1 (S3) is a pointer that is passed to the draw
        /// calls and advanced by 4. A2 (FP) is passed on as the fifth argument on the stack at
        /// SP+16. Nothing is drawn when the counter is -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcaderace_func12(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 96u;
            m.WriteU32(c.SP + 64u, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 68u, c.S3);
            c.S3 = c.A1;
            m.WriteU32(c.SP + 88u, c.FP);
            c.FP = c.A2;
            m.WriteU32(c.SP + 60u, c.S1);
            c.S1 = 127u;
            m.WriteU32(c.SP + 76u, c.S5);
            c.S5 = 4294967294u;
            m.WriteU32(c.SP + 80u, c.S6);
            m.WriteU32(c.SP + 92u, c.RA);
            m.WriteU32(c.SP + 84u, c.S7);
            m.WriteU32(c.SP + 72u, c.S4);
            m.WriteU32(c.SP + 56u, c.S0);
            // S4 is the left edge: signed X at +0 minus half the unsigned width at +46. For
            // example, X=160 and width 96 give 112.
            c.V0 = (uint)m.ReadU16(c.S2 + 46u);
            c.V1 = (uint)((short)m.ReadU16(c.S2));
            c.S7 = (uint)m.ReadU16(c.S2 + 44u);
            c.V0 = c.V0 >> 1;
            c.S4 = c.V1 - c.V0;
            // Flag bit 2 at +44 sets S5, the Y adjustment for the sub-object call, to -4 instead
            // of -2.
            c.V0 = c.S7 & 4u;
            if(c.V0 == 0u)
            {
                c.S6 = c.S3 + 8u;
            }
            else
            {
                c.S6 = c.S3 + 8u;
                c.S5 = 4294967292u;
            }
            c.A2 = (uint)((short)m.ReadU16(c.S2 + 50u));
            if(((int)c.A2) >= 0)
            {
                // Below 12, the grey level S1 ramps as counter*127/12. The multiply-high by
                // 0x2AAAAAAB, the shift right by 1 and the sign-bit subtraction make a truncating
                // divide by 12. For example, a counter of 6 gives 762 → 63. At 12 and above, S1
                // stays 127.
                c.V0 = (uint)((((int)c.A2 < 12) ? 1 : 0));
                if(c.V0 == 0u)
                {
                    c.V1 = 715784192u;
                }
                else
                {
                    c.V1 = 715784192u;
                    c.V1 = c.V1 | 43691u;
                    c.V0 = c.A2 << 7;
                    c.V0 = c.V0 - c.A2;
                    long e = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)e;
                    c.HI = (uint)(e >> 32);
                    c.V0 = (uint)(((int)c.V0 >> 31));
                    c.T0 = c.HI;
                    c.V1 = (uint)(((int)c.T0 >> 1));
                    c.S1 = c.V1 - c.V0;
                }
                c.A0 = c.S3;
                c.S0 = (uint)((short)m.ReadU16(c.S2 + 2u));
                c.V1 = (uint)m.ReadU16(c.S2 + 48u);
                // The grey value is packed into three bytes (S1 | S1<<8 | S1<<16). Two copies of
                // the rectangle (left, Y, width, height) are built at SP+24 and SP+32, and the
                // first call gets SP+24.
                c.A1 = c.S1 << 8;
                m.WriteU16(c.SP + 32u, (ushort)(c.S4 & 0xFFFFu));
                m.WriteU16(c.SP + 24u, (ushort)(c.S4 & 0xFFFFu));
                c.V0 = (uint)m.ReadU16(c.S2 + 2u);
                c.A1 = c.S1 | c.A1;
                m.WriteU16(c.SP + 34u, (ushort)(c.V0 & 0xFFFFu));
                m.WriteU16(c.SP + 26u, (ushort)(c.V0 & 0xFFFFu));
                c.V0 = c.S1 << 16;
                c.A1 = c.A1 | c.V0;
                c.V0 = (uint)m.ReadU16(c.S2 + 46u);
                c.A2 = c.SP + 24u;
                m.WriteU16(c.SP + 36u, (ushort)(c.V0 & 0xFFFFu));
                m.WriteU16(c.SP + 28u, (ushort)(c.V0 & 0xFFFFu));
                c.V0 = (uint)m.ReadU16(c.S2 + 48u);
                c.S0 = c.S0 + c.V1;
                m.WriteU32(c.SP + 52u, c.A1);
                m.WriteU16(c.SP + 38u, (ushort)(c.V0 & 0xFFFFu));
                m.WriteU16(c.SP + 30u, (ushort)(c.V0 & 0xFFFFu));
                c.RA = 2147934328u;
                Dispatcher.Call(c, m, 2148001664u);
                // The second call uses the SP+32 rectangle extended by two words. These are the
                // object's +56 word and the global word at base+7876.
                c.A0 = c.S6;
                c.V0 = 2148073472u;
                c.V1 = m.ReadU32(c.S2 + 56u);
                c.V0 = m.ReadU32(c.V0 + 7876u);
                c.A1 = c.SP + 32u;
                m.WriteU32(c.SP + 40u, c.V1);
                m.WriteU32(c.SP + 44u, c.V0);
                c.RA = 2147934360u;
                Dispatcher.Call(c, m, 2147923684u);
                c.A0 = c.S3;
                c.A1 = 512u;
                c.RA = 2147934372u;
                Dispatcher.Call(c, m, 2147998276u);
                // The sub-object at obj+4 gets the grey value in byte 32 (obj+36). It is then
                // called with the centre X (S4 + width/2) and bottom Y plus S5 (Y + height - 2 or
                // - 4).
                c.A0 = c.S2 + 4u;
                c.A1 = c.S3;
                m.WriteU8(c.A0 + 32u, (byte)(c.S1 & 0xFFu));
                c.A2 = (uint)m.ReadU16(c.S2 + 46u);
                c.A3 = c.S0 + c.S5;
                m.WriteU32(c.SP + 16u, c.FP);
                c.A2 = c.A2 >> 1;
                c.A2 = c.S4 + c.A2;
                c.RA = 2147934408u;
                Dispatcher.Call(c, m, 2147927516u);
                c.S3 = c.S3 + 4u;
                // The counter is read again after the calls. A2 becomes the blend weight out of
                // 60, which is 60 - 4*(counter-12) clamped to 0. For example, 20 gives 28 and 28
                // gives 0. Below 12 the weight is 0.
                c.V1 = (uint)((short)m.ReadU16(c.S2 + 50u));
                c.V0 = (uint)((((int)c.V1 < 12) ? 1 : 0));
                if(c.V0 != 0u)
                {
                    c.A2 = 0u;
                    c.S1 = 128u;
                }
                else
                {
                    c.A2 = 0u;
                    c.V0 = c.V1 - 12u;
                    c.V0 = c.V0 << 2;
                    c.V1 = 60u;
                    c.A2 = c.V1 - c.V0;
                    if(((int)c.A2) >= 0)
                    {
                        c.S1 = 128u;
                    }
                    else
                    {
                        c.S1 = 128u;
                        c.A2 = 0u;
                        c.S1 = 128u;
                    }
                }
                // Flag bit 128, which funcF sets and func11 clears, lifts the grey level from 128
                // to 255.
                c.V0 = c.S7 & c.S1;
                if(c.V0 == 0u)
                {
                    c.A0 = c.S2 + 52u;
                }
                else
                {
                    c.A0 = c.S2 + 52u;
                    c.S1 = 255u;
                }
                // The first blend call combines the colour word at +52 with the packed grey at
                // SP+48, weighted A2/60. Its result is kept at SP+52.
                c.A1 = c.SP + 48u;
                c.A3 = 60u;
                c.V0 = c.S1 << 8;
                c.V0 = c.S1 | c.V0;
                c.V1 = c.S1 << 16;
                c.V0 = c.V0 | c.V1;
                m.WriteU32(c.SP + 48u, c.V0);
                c.RA = 2147934512u;
                Dispatcher.Call(c, m, 2147923272u);
                m.WriteU32(c.SP + 52u, c.V0);
                // The second blend call combines that result with the global word at base+7876,
                // weighted (12 - counter) out of 12 and clamped to 0. So below a counter of 12 the
                // global colour takes a growing share.
                c.V1 = (uint)((short)m.ReadU16(c.S2 + 50u));
                c.V0 = 12u;
                c.A2 = c.V0 - c.V1;
                if(((int)c.A2) >= 0)
                {
                    c.A0 = c.SP + 52u;
                }
                else
                {
                    c.A0 = c.SP + 52u;
                    c.A2 = 0u;
                }
                c.A1 = 2148073472u;
                c.A1 = c.A1 + 7876u;
                c.A3 = 12u;
                c.RA = 2147934556u;
                Dispatcher.Call(c, m, 2147923272u);
                c.A0 = c.S3;
                c.A1 = c.V0;
                m.WriteU32(c.SP + 52u, c.A1);
                c.RA = 2147934572u;
                // The call returns V0, used as a pointer where the left, Y, width and height
                // halfwords are written before the final call with 544.
                Dispatcher.Call(c, m, 2147995684u);
                m.WriteU16(c.V0, (ushort)(c.S4 & 0xFFFFu));
                c.V1 = (uint)m.ReadU16(c.S2 + 2u);
                m.WriteU16(c.V0 + 2u, (ushort)(c.V1 & 0xFFFFu));
                c.V1 = (uint)m.ReadU16(c.S2 + 46u);
                c.A0 = c.S3;
                m.WriteU16(c.V0 + 4u, (ushort)(c.V1 & 0xFFFFu));
                c.V1 = (uint)m.ReadU16(c.S2 + 48u);
                c.A1 = 544u;
                m.WriteU16(c.V0 + 6u, (ushort)(c.V1 & 0xFFFFu));
                c.RA = 2147934620u;
                Dispatcher.Call(c, m, 2147998276u);
            }
            else
            {
                // Negative phase. -1 draws nothing. For values below -1, A2 = counter + 13 runs
                // 0..11 from -13 up to -2.
                c.V0 = (uint)((((int)c.A2 < 12) ? 1 : 0));
                c.V0 = (uint)((((int)c.A2 < -1) ? 1 : 0));
                if(c.V0 == 0u)
                {
                    c.A2 = c.A2 + 13u;
                }
                else
                {
                    c.A2 = c.A2 + 13u;
                    // The shrunk width is width - width*A2/12, using the same divide-by-12. For
                    // example, width 96 at counter -7 gives A2=6 and a width of 48, centred at X -
                    // 24. At -2 it gives 8.
                    c.S0 = (uint)m.ReadU16(c.S2 + 46u);
                    long a = (long)(int)c.S0 * (long)(int)c.A2;
                    c.LO = (uint)a;
                    c.HI = (uint)(a >> 32);
                    c.V1 = c.LO;
                    c.V0 = 715784192u;
                    c.V0 = c.V0 | 43691u;
                    long b = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)b;
                    c.HI = (uint)(b >> 32);
                    c.A0 = c.S2 + 52u;
                    c.A1 = 2148073472u;
                    c.A1 = c.A1 + 7876u;
                    c.A3 = 12u;
                    c.V1 = (uint)(((int)c.V1 >> 31));
                    c.T1 = c.HI;
                    c.V0 = (uint)(((int)c.T1 >> 1));
                    c.V0 = c.V0 - c.V1;
                    c.S0 = c.S0 - c.V0;
                    c.RA = 2147934128u;
                    // The colour comes from blending +52 with the global word at base+7876 by A2
                    // out of 12. Both extra rectangle words are set to that one result.
                    Dispatcher.Call(c, m, 2147923272u);
                    c.V1 = (uint)m.ReadU16(c.S2);
                    m.WriteU16(c.SP + 36u, (ushort)(c.S0 & 0xFFFFu));
                    c.S0 = (uint)(((int)c.S0 >> 1));
                    c.V1 = c.V1 - c.S0;
                    m.WriteU16(c.SP + 32u, (ushort)(c.V1 & 0xFFFFu));
                    c.V1 = (uint)m.ReadU16(c.S2 + 2u);
                    c.A0 = c.S3;
                    m.WriteU32(c.SP + 52u, c.V0);
                    m.WriteU16(c.SP + 34u, (ushort)(c.V1 & 0xFFFFu));
                    c.V1 = (uint)m.ReadU16(c.S2 + 48u);
                    c.A1 = c.SP + 32u;
                    m.WriteU32(c.SP + 40u, c.V0);
                    m.WriteU32(c.SP + 44u, c.V0);
                    m.WriteU16(c.SP + 38u, (ushort)(c.V1 & 0xFFFFu));
                    c.RA = 2147934188u;
                    Dispatcher.Call(c, m, 2147923684u);
                    c.A0 = c.S3;
                    c.A1 = 32u;
                    c.RA = 2147934620u;
                    Dispatcher.Call(c, m, 2147998276u);
                }
            }
            c.RA = m.ReadU32(c.SP + 92u);
            c.FP = m.ReadU32(c.SP + 88u);
            c.S7 = m.ReadU32(c.SP + 84u);
            c.S6 = m.ReadU32(c.SP + 80u);
            c.S5 = m.ReadU32(c.SP + 76u);
            c.S4 = m.ReadU32(c.SP + 72u);
            c.S3 = m.ReadU32(c.SP + 68u);
            c.S2 = m.ReadU32(c.SP + 64u);
            c.S1 = m.ReadU32(c.SP + 60u);
            c.S0 = m.ReadU32(c.SP + 56u);
            c.SP = c.SP + 96u;
            return;
        }

        /// <summary>
        /// Fills the three-part object at A0 from the descriptor at A1. It sets up sub-objects at
        /// +4, +44 and +84 through the dispatcher, each with the shared block at base+7880. The
        /// counter at +130 is left idle at -1. A nonzero A2 is recorded as byte 1 at +125.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func16_10(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 48u;
            m.WriteU32(c.SP + 32u, c.S4);
            c.S4 = c.A0;
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A1;
            m.WriteU32(c.SP + 40u, c.RA);
            m.WriteU32(c.SP + 36u, c.S5);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            // The descriptor +36 halfword and +40 word are loaded early. After the extent table
            // they go into block bytes +11 and +16.
            c.V0 = (uint)m.ReadU16(c.S3);
            c.A1 = (uint)m.ReadU16(c.S3 + 36u);
            c.A0 = m.ReadU32(c.S3 + 40u);
            m.WriteU16(c.S4, (ushort)(c.V0 & 0xFFFFu));
            c.V0 = (uint)m.ReadU16(c.S3 + 2u);
            m.WriteU16(c.S4 + 2u, (ushort)(c.V0 & 0xFFFFu));
            c.V0 = (uint)m.ReadU16(c.S3 + 32u);
            // This uses the same table as funcE, keyed on bits 1–2 of descriptor +32. Here the
            // pair lands at +126 and +128.
            c.V1 = c.V0 & 6u;
            c.V0 = 2u;
            if(c.V1 == c.V0)
            {
                c.S5 = c.A2;
                c.V1 = 96u;
                c.V0 = 12u;
            }
            else
            {
                c.S5 = c.A2;
                c.V0 = (uint)((((int)c.V1 < 3) ? 1 : 0));
                if(c.V0 != 0u)
                {
                    c.V0 = 4u;
                    c.V1 = 80u;
                    c.V0 = 12u;
                }
                else
                {
                    c.V0 = 4u;
                    if(c.V1 == c.V0)
                    {
                        c.V0 = 6u;
                        c.V1 = 96u;
                        c.V0 = 24u;
                    }
                    else
                    {
                        c.V0 = 6u;
                        if(c.V1 == c.V0)
                        {
                            c.V1 = 80u;
                            c.V1 = 128u;
                            c.V0 = 24u;
                        }
                        else
                        {
                            c.V1 = 80u;
                            c.V0 = 12u;
                        }
                    }
                }
            }
            m.WriteU16(c.S4 + 128u, (ushort)(c.V0 & 0xFFFFu));
            c.V0 = 2148073472u;
            c.S2 = c.V0 + 7880u;
            m.WriteU16(c.S4 + 126u, (ushort)(c.V1 & 0xFFFFu));
            m.WriteU32(c.S2 + 16u, c.A0);
            m.WriteU8(c.S2 + 11u, (byte)(c.A1 & 0xFFu));
            // The block value at +12 is 200 for the first sub-object. Bit 0x2000000 of the
            // descriptor's +16 word raises it to 233.
            c.V1 = m.ReadU32(c.S3 + 16u);
            c.V0 = 200u;
            m.WriteU16(c.S2 + 12u, (ushort)(c.V0 & 0xFFFFu));
            m.WriteU32(c.S2 + 20u, c.V1);
            c.V0 = m.ReadU32(c.S3 + 16u);
            c.S0 = 33554432u;
            c.V0 = c.V0 & c.S0;
            if(c.V0 == 0u)
            {
                c.V0 = 233u;
            }
            else
            {
                c.V0 = 233u;
                m.WriteU16(c.S2 + 12u, (ushort)(c.V0 & 0xFFFFu));
            }
            c.A0 = c.S4 + 4u;
            c.A2 = m.ReadU32(c.S3 + 4u);
            c.A1 = c.S2;
            c.RA = 2147934916u;
            Dispatcher.Call(c, m, 2147927136u);
            // The block is changed to the +20 word and 192 (or 225 with the same bit) before the
            // second call. The third call at +84 reuses those values unchanged.
            c.V1 = m.ReadU32(c.S3 + 20u);
            c.V0 = 192u;
            m.WriteU16(c.S2 + 12u, (ushort)(c.V0 & 0xFFFFu));
            m.WriteU32(c.S2 + 20u, c.V1);
            c.V0 = m.ReadU32(c.S3 + 20u);
            c.V0 = c.V0 & c.S0;
            if(c.V0 == 0u)
            {
                c.V0 = 225u;
            }
            else
            {
                c.V0 = 225u;
                m.WriteU16(c.S2 + 12u, (ushort)(c.V0 & 0xFFFFu));
            }
            c.S0 = c.S4 + 44u;
            c.A0 = c.S0;
            c.A2 = m.ReadU32(c.S3 + 8u);
            c.A1 = c.S2;
            c.RA = 2147934976u;
            Dispatcher.Call(c, m, 2147927136u);
            c.S1 = c.S4 + 84u;
            // The signed descriptor byte +34 goes into byte 10 of the second and third sub-objects
            // (+54, +94).
            c.V0 = (uint)((sbyte)m.ReadU8(c.S3 + 34u));
            c.A0 = c.S1;
            m.WriteU8(c.S0 + 10u, (byte)(c.V0 & 0xFFu));
            c.A2 = m.ReadU32(c.S3 + 12u);
            c.A1 = c.S2;
            c.RA = 2147935004u;
            Dispatcher.Call(c, m, 2147927136u);
            c.V0 = (uint)((sbyte)m.ReadU8(c.S3 + 34u));
            m.WriteU8(c.S1 + 10u, (byte)(c.V0 & 0xFFu));
            c.V1 = (uint)m.ReadU8(c.S3 + 44u);
            // The unsigned comparison stores 1 for any nonzero A2 and 0 otherwise.
            c.V0 = (uint)((0u < c.S5) ? 1 : 0);
            m.WriteU8(c.S4 + 125u, (byte)(c.V0 & 0xFFu));
            m.WriteU8(c.S4 + 124u, (byte)(c.V1 & 0xFFu));
            c.V0 = (uint)m.ReadU16(c.S3 + 32u);
            m.WriteU16(c.S4 + 134u, (ushort)(c.V0 & 0xFFFFu));
            c.V0 = m.ReadU32(c.S3 + 24u);
            m.WriteU32(c.S4 + 140u, c.V0);
            c.V1 = m.ReadU32(c.S3 + 28u);
            c.V0 = uint.MaxValue;
            // The counter at +130 is set to -1 (idle), and +132 is cleared.
            m.WriteU16(c.S4 + 130u, (ushort)(c.V0 & 0xFFFFu));
            m.WriteU16(c.S4 + 132u, (ushort)0);
            m.WriteU32(c.S4 + 144u, c.V1);
            c.RA = m.ReadU32(c.SP + 40u);
            c.S5 = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 48u;
            return;
        }

        /// <summary>
        /// Starts the three-part object. It calls each sub-object's routine, the first with 60 and
        /// the other two with -1. It then zeroes +130 and +132 and sets bit 128 of the flag
        /// halfword at +134.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racemenuarcade_func7(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A0 = c.S0 + 4u;
            m.WriteU32(c.SP + 20u, c.RA);
            c.A1 = 60u;
            c.RA = 2147935140u;
            Dispatcher.Call(c, m, 2147927216u);
            c.A0 = c.S0 + 44u;
            c.A1 = uint.MaxValue;
            c.RA = 2147935152u;
            Dispatcher.Call(c, m, 2147927216u);
            c.A0 = c.S0 + 84u;
            c.A1 = uint.MaxValue;
            c.RA = 2147935164u;
            Dispatcher.Call(c, m, 2147927216u);
            c.V0 = (uint)m.ReadU16(c.S0 + 134u);
            m.WriteU16(c.S0 + 130u, (ushort)0);
            m.WriteU16(c.S0 + 132u, (ushort)0);
            c.V0 = c.V0 | 128u;
            m.WriteU16(c.S0 + 134u, (ushort)(c.V0 & 0xFFFFu));
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Makes the three-part object idle. It sets +130 to -1, clears +132 and sets +34 of each
        /// sub-object (+38, +78, +118) to 0xFFFF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_unknown_task5(CpuContext c, IMemory m)
        {
            c.V0 = uint.MaxValue;
            m.WriteU16(c.A0 + 130u, (ushort)(c.V0 & 0xFFFFu));
            m.WriteU16(c.A0 + 132u, (ushort)0);
            m.WriteU16(c.A0 + 38u, (ushort)(c.V0 & 0xFFFFu));
            m.WriteU16(c.A0 + 78u, (ushort)(c.V0 & 0xFFFFu));
            m.WriteU16(c.A0 + 118u, (ushort)(c.V0 & 0xFFFFu));
            return;
        }

        /// <summary>
        /// Sets the counter at +130 to 0xFFEF, which is -17. It then passes each of the three
        /// sub-objects in order to the same routine that func10 uses for its single sub-object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_funcB0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.V0 = 4294967279u;
            c.A0 = c.S0 + 4u;
            m.WriteU32(c.SP + 20u, c.RA);
            m.WriteU16(c.S0 + 130u, (ushort)(c.V0 & 0xFFFFu));
            c.RA = 2147935260u;
            Dispatcher.Call(c, m, 2147927368u);
            c.A0 = c.S0 + 44u;
            c.RA = 2147935268u;
            Dispatcher.Call(c, m, 2147927368u);
            c.A0 = c.S0 + 84u;
            c.RA = 2147935276u;
            Dispatcher.Call(c, m, 2147927368u);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

    }
}
