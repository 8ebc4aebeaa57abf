/*
 * These routines drive one object that keeps a small stack of record pointers. A signed byte at
 * +524 indexes a word array at +460, +456 holds the entry last left behind, and +452 holds the
 * entry being acted on. func_80011BB8 resets the stack to one entry, func_800122A0 pushes and
 * func_800122D4 pops. func_80011BC4 builds the object's sub-parts, global pointers and fixed
 * records, then calls word 0 of the current record. func_80011EC4 advances the object once per
 * call: it runs a pending callback registered by func_800123A4, counts down the halfword at +526,
 * and acts on the status returned by word 4 of the current record, which can start a 16-step
 * countdown with direction flag +525. func_800121A8 turns that countdown into offsets and weights
 * through func_800120D4.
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
        /// Stores the address 2147614720 + 4204 into the first word of the object at A0, then calls
        /// 2148007624 with A0 unchanged. RA is spilled at SP+16 because the call overwrites it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011B90(CpuContext c, IMemory m)
        {
            c.SP -= 24u;
            c.V0 = 2147614720u;
            c.V0 += 4204u;
            m.WriteU32(c.SP + 16u, c.RA);
            m.WriteU32(c.A0, c.V0);
            // RA is loaded with this call's return address before every Dispatcher.Call and is
            // restored from the stack afterwards.
            c.RA = 2147556264u;
            Dispatcher.Call(c, m, 2148007624u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP += 24u;
        }


        /// <summary>
        /// Resets the record stack: index byte +524 becomes 0 and slot 0 of the word array at +460
        /// receives A1, so the next read of the current entry yields A1. +456 and +452 are left as
        /// they were.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011BB8(CpuContext c, IMemory m)
        {
            m.WriteU8(c.A0 + 524u, (byte)0);
            m.WriteU32(c.A0 + 460u, c.A1);
        }


        /// <summary>
        /// Sets up the object at A0. It is kept in S1 for the whole body because S registers
        /// survive calls, and eight saved registers plus RA are spilled into a 72-byte frame that
        /// is restored at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011BC4(CpuContext c, IMemory m)
        {
            c.SP -= 72u;
            m.WriteU32(c.SP + 36u, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 64u, c.RA);
            m.WriteU32(c.SP + 60u, c.S7);
            m.WriteU32(c.SP + 56u, c.S6);
            m.WriteU32(c.SP + 52u, c.S5);
            m.WriteU32(c.SP + 48u, c.S4);
            m.WriteU32(c.SP + 44u, c.S3);
            m.WriteU32(c.SP + 40u, c.S2);
            m.WriteU32(c.SP + 32u, c.S0);
            c.RA = 2147556340u;
            Dispatcher.Call(c, m, 2148010416u);
            c.A0 = c.S1;
            c.A1 = 100u;
            m.WriteU8(c.S1 + 540u, (byte)0);
            c.RA = 2147556356u;
            Dispatcher.Call(c, m, 2148007792u);
            // Two sub-parts get their own routines: +88 with a third argument of 65536, and +56
            // with 65536 | 2624 = 68160. S0 keeps +56 because the next seven calls all take it as
            // A0.
            c.A0 = c.S1 + 88u;
            c.A1 = 2149253120u;
            c.A1 -= 27200u;
            c.A2 = 65536u;
            c.RA = 2147556376u;
            Dispatcher.Call(c, m, 2148009108u);
            c.S0 = c.S1 + 56u;
            c.A0 = c.S0;
            c.A1 = 2147745792u;
            c.A1 -= 22844u;
            c.A2 = 65536u;
            c.A2 |= 2624u;
            c.RA = 2147556404u;
            Dispatcher.Call(c, m, 2148008072u);
            // Six records spaced 16 bytes apart, from +124 to +204, get their first two halfwords.
            // The first halfwords run 0 to 5 (+124:0, +156:1, +172:2, +188:3, +204:4, +140:5) and
            // the second are 4, 32 or 4192. S5, S6 and S7 keep 1, 5 and 3 for reuse further down.
            c.A0 = c.S0;
            c.A1 = 4u;
            c.S5 = 1u;
            c.V1 = 32u;
            c.V0 = 2u;
            c.S7 = 3u;
            m.WriteU16(c.S1 + 172u, (ushort)(c.V0));
            c.V0 = 4192u;
            c.S6 = 5u;
            m.WriteU16(c.S1 + 124u, (ushort)(0));
            m.WriteU16(c.S1 + 126u, (ushort)(c.A1));
            m.WriteU16(c.S1 + 156u, (ushort)(c.S5));
            m.WriteU16(c.S1 + 158u, (ushort)(c.V1));
            m.WriteU16(c.S1 + 174u, (ushort)(c.V1));
            m.WriteU16(c.S1 + 188u, (ushort)(c.S7));
            m.WriteU16(c.S1 + 190u, (ushort)(c.V0));
            m.WriteU16(c.S1 + 204u, (ushort)(c.A1));
            m.WriteU16(c.S1 + 206u, (ushort)(c.V0));
            m.WriteU16(c.S1 + 140u, (ushort)(c.S6));
            m.WriteU16(c.S1 + 142u, (ushort)(c.A1));
            // One call on +56 comes first, then six calls each pass +56 with one record, in the
            // order 124, 156, 172, 188, 204, 140.
            c.RA = 2147556488u;
            Dispatcher.Call(c, m, 2148008192u);
            c.A0 = c.S0;
            c.A1 = c.S1 + 124u;
            c.RA = 2147556500u;
            Dispatcher.Call(c, m, 2148008116u);
            c.A0 = c.S0;
            c.A1 = c.S1 + 156u;
            c.RA = 2147556512u;
            Dispatcher.Call(c, m, 2148008116u);
            c.A0 = c.S0;
            c.A1 = c.S1 + 172u;
            c.RA = 2147556524u;
            Dispatcher.Call(c, m, 2148008116u);
            c.A0 = c.S0;
            c.A1 = c.S1 + 188u;
            c.RA = 2147556536u;
            Dispatcher.Call(c, m, 2148008116u);
            c.A0 = c.S0;
            c.A1 = c.S1 + 204u;
            c.RA = 2147556548u;
            Dispatcher.Call(c, m, 2148008116u);
            c.A0 = c.S0;
            c.A1 = c.S1 + 140u;
            c.RA = 2147556560u;
            Dispatcher.Call(c, m, 2148008116u);
            // S0 becomes the base of a block handed to 2147555432 with 14 as its second argument.
            // The pending-callback flag at +112 is cleared here, so no callback runs until
            // func_800123A4 registers one.
            c.S0 = 2148401152u;
            c.S0 += 5568u;
            c.A0 = c.S0;
            c.A1 = 14u;
            m.WriteU8(c.S1 + 112u, (byte)0);
            c.RA = 2147556584u;
            Dispatcher.Call(c, m, 2147555432u);
            c.S2 = 2149318656u;
            c.S2 -= 27136u;
            c.A0 = c.S2;
            c.A1 = 30u;
            // V0 as it stands after that call is rounded up to a multiple of 4 and added to S0,
            // then stored in a global word; a value of 10 stores S0 + 12. The next store puts the
            // object pointer itself in the neighbouring global at 2148204544 − 29336.
            c.V0 += 3u;
            c.V1 = 4294967292u;
            c.V0 &= c.V1;
            c.V1 = 2148204544u;
            c.V0 += c.S0;
            m.WriteU32(c.V1 - 29332u, c.V0);
            c.V0 = 2148204544u;
            m.WriteU32(c.V0 - 29336u, c.S1);
            c.RA = 2147556636u;
            Dispatcher.Call(c, m, 2147921000u);
            // S4 keeps +220 and S3 a constant address. Both feed 2148006584 below, first for +220
            // with A1 = 0, then for +320 with A1 = 1.
            c.S4 = c.S1 + 220u;
            c.A0 = c.S4;
            c.A1 = 0u;
            c.S3 = 2148139008u;
            c.S3 += 28508u;
            c.A2 = c.S3;
            // Four records around S2 are filled: S2 − 16, S2 + 32, S2 − 64 and S2 − 48 get a byte
            // at +8 of 12, 7, 5 and 3 and a zero byte at +9. S2 + 28 gets the byte 1.
            c.T3 = 2149318656u;
            c.A3 = c.T3 - 27152u;
            c.V0 = 12u;
            c.T4 = 2149318656u;
            c.T0 = c.T4 - 27104u;
            m.WriteU8(c.S2 + 28u, (byte)(c.S5));
            m.WriteU8(c.A3 + 8u, (byte)(c.V0));
            c.V0 = 7u;
            c.T5 = 2149318656u;
            c.T1 = c.T5 - 27200u;
            c.T6 = 2149318656u;
            c.T2 = c.T6 - 27184u;
            m.WriteU8(c.A3 + 9u, (byte)0);
            m.WriteU8(c.T0 + 8u, (byte)(c.V0));
            m.WriteU8(c.T0 + 9u, (byte)0);
            m.WriteU8(c.T1 + 8u, (byte)(c.S6));
            m.WriteU8(c.T1 + 9u, (byte)0);
            m.WriteU8(c.T2 + 8u, (byte)(c.S7));
            m.WriteU8(c.T2 + 9u, (byte)0);
            // The block at S0 holds relative word offsets at +4 through +32. Each pair becomes
            // absolute by adding S0 and is stored as words +0 and +4 of one record, in the same
            // record order. If the word at S0 + 4 held 256, the record at S2 − 16 would get S0 +
            // 256 as word +0.
            c.V0 = m.ReadU32(c.S0 + 4u);
            c.V1 = m.ReadU32(c.S0 + 8u);
            c.V0 += c.S0;
            c.V1 += c.S0;
            m.WriteU32(c.T3 - 27152u, c.V0);
            m.WriteU32(c.A3 + 4u, c.V1);
            c.V0 = m.ReadU32(c.S0 + 12u);
            c.V1 = m.ReadU32(c.S0 + 16u);
            c.V0 += c.S0;
            c.V1 += c.S0;
            m.WriteU32(c.T4 - 27104u, c.V0);
            m.WriteU32(c.T0 + 4u, c.V1);
            c.V0 = m.ReadU32(c.S0 + 20u);
            c.V1 = m.ReadU32(c.S0 + 24u);
            c.V0 += c.S0;
            c.V1 += c.S0;
            m.WriteU32(c.T5 - 27200u, c.V0);
            m.WriteU32(c.T1 + 4u, c.V1);
            c.V0 = m.ReadU32(c.S0 + 28u);
            c.V1 = m.ReadU32(c.S0 + 32u);
            c.V0 += c.S0;
            c.V1 += c.S0;
            m.WriteU32(c.T6 - 27184u, c.V0);
            m.WriteU32(c.T2 + 4u, c.V1);
            c.RA = 2147556836u;
            Dispatcher.Call(c, m, 2148006584u);
            c.S0 = c.S1 + 320u;
            c.A0 = c.S0;
            c.A1 = 1u;
            c.A2 = c.S3;
            c.RA = 2147556856u;
            Dispatcher.Call(c, m, 2148006584u);
            // Both sub-parts are passed to 2148022788 only after both were set up, +220 first.
            c.A0 = c.S4;
            c.RA = 2147556864u;
            Dispatcher.Call(c, m, 2148022788u);
            c.A0 = c.S0;
            c.RA = 2147556872u;
            Dispatcher.Call(c, m, 2148022788u);
            // This global address is the same one func_80011EC4 passes to 2147937124 on each call.
            c.A0 = 2148204544u;
            c.A0 -= 29340u;
            c.RA = 2147556884u;
            Dispatcher.Call(c, m, 2147937108u);
            // The address 2147680256 + 1732 is kept in the global at 2148204544 − 29344, which
            // func_80012348 reads back, and is also A0 for 2147937264. The words at SP+16, SP+20
            // and SP+24 (480, 352, 481) are passed after A1 = 352, A2 = 0 and A3 = 128.
            c.A0 = 2147680256u;
            c.A0 += 1732u;
            c.A1 = 352u;
            c.A2 = 0u;
            c.V0 = 2148204544u;
            m.WriteU32(c.V0 - 29344u, c.A0);
            c.V0 = 480u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = c.A1;
            m.WriteU32(c.SP + 20u, c.V0);
            c.V0 = 481u;
            c.A3 = 128u;
            m.WriteU32(c.SP + 24u, c.V0);
            c.RA = 2147556940u;
            Dispatcher.Call(c, m, 2147937264u);
            // The countdown at +526 and the previous entry at +456 are cleared, and +452 is set to
            // the current entry. Word 0 of that entry's record is called with A0 = 0 when
            // non-zero. The entry is dereferenced without a check, so it must already point to a
            // readable record; func_80011BB8 is what sets index 0 and its entry.
            c.V0 = (uint)((sbyte)m.ReadU8(c.S1 + 524u));
            m.WriteU32(c.S1 + 456u, 0u);
            m.WriteU16(c.S1 + 526u, (ushort)0);
            c.V0 <<= 2;
            c.V0 = c.S1 + c.V0;
            c.V1 = m.ReadU32(c.V0 + 460u);
            c.V0 = (uint)((sbyte)m.ReadU8(c.S1 + 524u));
            c.V0 <<= 2;
            m.WriteU32(c.S1 + 452u, c.V1);
            c.S1 = c.S1 + c.V0;
            c.V0 = m.ReadU32(c.S1 + 460u);
            c.V0 = m.ReadU32(c.V0);
            if (c.V0 != 0u) {
                c.A0 = 0u;
                c.RA = 2147557016u;
                Dispatcher.Call(c, m, c.V0);
            }
            c.RA = m.ReadU32(c.SP + 64u);
            c.S7 = m.ReadU32(c.SP + 60u);
            c.S6 = m.ReadU32(c.SP + 56u);
            c.S5 = m.ReadU32(c.SP + 52u);
            c.S4 = m.ReadU32(c.SP + 48u);
            c.S3 = m.ReadU32(c.SP + 44u);
            c.S2 = m.ReadU32(c.SP + 40u);
            c.S1 = m.ReadU32(c.SP + 36u);
            c.S0 = m.ReadU32(c.SP + 32u);
            c.SP += 72u;
        }


        /// <summary>
        /// Advances the object at A0 (kept in S0) once. Returns 1 in V0, or 0 when the status
        /// dispatch below picks the third case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011EC4(CpuContext c, IMemory m)
        {
            c.SP -= 32u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 24u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            c.RA = 2147557084u;
            Dispatcher.Call(c, m, 2148011164u);
            // The counter word at +532 goes up by one on every call. The two calls to 2148022680
            // pair +232 with +420 and +332 with +436.
            c.A0 = c.S0 + 232u;
            c.V0 = m.ReadU32(c.S0 + 532u);
            c.A1 = c.S0 + 420u;
            c.V0 = c.V0 + 1u;
            m.WriteU32(c.S0 + 532u, c.V0);
            c.RA = 2147557108u;
            Dispatcher.Call(c, m, 2148022680u);
            c.A0 = c.S0 + 332u;
            c.A1 = c.S0 + 436u;
            c.RA = 2147557120u;
            Dispatcher.Call(c, m, 2148022680u);
            c.A0 = 2148204544u;
            c.A0 -= 29340u;
            c.RA = 2147557132u;
            Dispatcher.Call(c, m, 2147937124u);
            // A pending callback registered by func_800123A4 runs with A0 = word +120 and A1 = A2
            // = 1. The low byte of its result goes back to +112, so it runs again on later calls
            // for as long as that byte is non-zero.
            c.V0 = (uint)((sbyte)m.ReadU8(c.S0 + 112u));
            c.S1 = 1u;
            if (c.V0 != 0u) {
                c.A1 = c.S1;
                c.A0 = m.ReadU32(c.S0 + 120u);
                c.V0 = m.ReadU32(c.S0 + 116u);
                c.A2 = c.S1;
                c.RA = 2147557172u;
                Dispatcher.Call(c, m, c.V0);
                m.WriteU8(c.S0 + 112u, (byte)(c.V0));
            }
            // The countdown at +526 is read as a signed halfword; zero or negative values leave it
            // untouched.
            c.V0 = (uint)((short)m.ReadU16(c.S0 + 526u));
            c.V1 = (uint)(m.ReadU16(c.S0 + 526u));
            if ((int)c.V0 <= 0) {
                c.V0 = c.V1 - 1u;
            } else {
                // A positive count is decremented and stored, and the shift by 16 tests the sign
                // of the new 16-bit value. A count of 16 becomes 15 and goes on; 1 becomes 0 and
                // skips the rest of this branch.
                c.V0 = c.V1 - 1u;
                m.WriteU16(c.S0 + 526u, (ushort)(c.V0));
                c.V0 <<= 16;
                if ((int)c.V0 > 0) {
                    // While the count stays positive, +452 points at the previous entry from +456.
                    // If that pointer and its record's word +4 are non-zero, word +4 is called
                    // with A0 = 0.
                    c.V0 = m.ReadU32(c.S0 + 456u);
                    m.WriteU32(c.S0 + 452u, c.V0);
                    if (c.V0 != 0u) {
                        c.V0 = m.ReadU32(c.V0 + 4u);
                        if (c.V0 != 0u) {
                            c.A0 = 0u;
                            c.RA = 2147557248u;
                            Dispatcher.Call(c, m, c.V0);
                        }
                    }
                }
            }
            // +452 then returns to the current entry, and its record's word +4 is called with A0 =
            // 1. Its V0 becomes the status in V1, which stays 0 when word +4 is zero.
            c.V0 = (uint)((sbyte)m.ReadU8(c.S0 + 524u));
            c.V0 <<= 2;
            c.V0 = c.S0 + c.V0;
            c.V1 = m.ReadU32(c.V0 + 460u);
            c.V0 = (uint)((sbyte)m.ReadU8(c.S0 + 524u));
            c.V0 <<= 2;
            c.V0 = c.S0 + c.V0;
            m.WriteU32(c.S0 + 452u, c.V1);
            c.V0 = m.ReadU32(c.V0 + 460u);
            c.V0 = m.ReadU32(c.V0 + 4u);
            c.V1 = 0u;
            if (c.V0 != 0u) {
                c.A0 = 1u;
                c.RA = 2147557320u;
                Dispatcher.Call(c, m, c.V0);
                c.V1 = c.V0;
            }
            // Statuses of 5 or more, compared unsigned, skip the dispatch and keep the result 1.
            // Smaller ones index a table of words at 2147614720 + 4180, and the word read selects
            // a case by address. Any unlisted address is called directly, and the routine returns
            // right after it.
            c.V0 = ((c.V1 < 5u) ? 1u : 0u);
            if (c.V0 == 0u) {
                c.V0 = 2147614720u;
            } else {
                c.V0 = 2147614720u;
                c.V0 += 4180u;
                c.V1 <<= 2;
                c.V1 += c.V0;
                c.V0 = m.ReadU32(c.V1);
                switch (c.V0) {
                    // Calls word 0 of the current record with A0 = 0, then starts a 16-step
                    // countdown with direction flag +525 = 0.
                    case 2147557364u:
                        c.V0 = (uint)((sbyte)m.ReadU8(c.S0 + 524u));
                        c.V0 <<= 2;
                        c.V0 = c.S0 + c.V0;
                        c.V1 = m.ReadU32(c.V0 + 460u);
                        c.V0 = (uint)((sbyte)m.ReadU8(c.S0 + 524u));
                        c.V0 <<= 2;
                        c.V0 = c.S0 + c.V0;
                        m.WriteU32(c.S0 + 452u, c.V1);
                        c.V0 = m.ReadU32(c.V0 + 460u);
                        c.V0 = m.ReadU32(c.V0);
                        if (c.V0 != 0u) {
                            c.A0 = 0u;
                            c.RA = 2147557436u;
                            Dispatcher.Call(c, m, c.V0);
                        }
                        c.V0 = 16u;
                        m.WriteU16(c.S0 + 526u, (ushort)(c.V0));
                        m.WriteU8(c.S0 + 525u, (byte)0);
                        break;
                    // Pops the stack with func_800122D4 (2147558100). Only when the result is 0 or
                    // more is word 0 of the new current record called with A0 = 1 and a countdown
                    // of 16 started with +525 = 1. At index 0 the pop returns −1 and nothing
                    // changes.
                    case 2147557452u:
                        c.A0 = c.S0;
                        c.RA = 2147557460u;
                        Dispatcher.Call(c, m, 2147558100u);
                        if ((int)c.V0 >= 0) {
                            c.V0 = (uint)((sbyte)m.ReadU8(c.S0 + 524u));
                            c.V0 <<= 2;
                            c.V0 = c.S0 + c.V0;
                            c.V1 = m.ReadU32(c.V0 + 460u);
                            c.V0 = (uint)((sbyte)m.ReadU8(c.S0 + 524u));
                            c.V0 <<= 2;
                            c.V0 = c.S0 + c.V0;
                            m.WriteU32(c.S0 + 452u, c.V1);
                            c.V0 = m.ReadU32(c.V0 + 460u);
                            c.V0 = m.ReadU32(c.V0);
                            if (c.V0 != 0u) {
                                c.A0 = 1u;
                                c.RA = 2147557540u;
                                Dispatcher.Call(c, m, c.V0);
                            }
                            c.V0 = 16u;
                            m.WriteU16(c.S0 + 526u, (ushort)(c.V0));
                            c.V0 = 1u;
                            m.WriteU8(c.S0 + 525u, (byte)(c.V0));
                        }
                        break;
                    // Only this case changes the result: S1 = 0 ends up in V0.
                    case 2147557560u:
                        c.S1 = 0u;
                        break;
                    case 2147557564u:
                        break;
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            c.V0 = c.S1;
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP += 32u;
        }


        /// <summary>
        /// Fills two four-halfword records, A1 and A2, from the countdown t at +526 and the flag at
        /// +525. Both get 0 at +0, 352 at +4 and 480 at +6; only +2 depends on t, and negative
        /// results wrap as unsigned halfwords.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800120D4(CpuContext c, IMemory m)
        {
            c.V0 = 352u;
            m.WriteU16(c.A2 + 4u, (ushort)(c.V0));
            m.WriteU16(c.A1 + 4u, (ushort)(c.V0));
            c.V0 = 480u;
            m.WriteU16(c.A2 + 6u, (ushort)(c.V0));
            m.WriteU16(c.A1 + 6u, (ushort)(c.V0));
            c.V0 = (uint)((sbyte)m.ReadU8(c.A0 + 525u));
            c.V1 = 16u;
            if (c.V0 == 0u) {
                m.WriteU16(c.A2 + 0u, (ushort)(0));
                m.WriteU16(c.A1 + 0u, (ushort)(0));
                // With flag 0, A1+2 = 200t/16 and A2+2 = 5(t − 16). 200t is built as ((3t)·8 +
                // t)·8, and adding 15 before the shift makes negatives round toward zero. t = 16
                // gives 200 and 0; t = 8 gives 100 and −40; t = 0 gives 0 and −80.
                c.V1 = (uint)((short)m.ReadU16(c.A0 + 526u));
                c.V0 = c.V1 << 1;
                c.V0 += c.V1;
                c.V0 <<= 3;
                c.V0 += c.V1;
                c.V0 <<= 3;
                if ((int)c.V0 < 0) {
                    c.V0 += 15u;
                }
                c.V0 = (uint)(((int)c.V0) >> 4);
                m.WriteU16(c.A1 + 2u, (ushort)(c.V0));
                c.V1 = (uint)((short)m.ReadU16(c.A0 + 526u));
                c.V1 -= 16u;
                c.V0 = c.V1 << 2;
                c.V0 += c.V1;
                m.WriteU16(c.A2 + 2u, (ushort)(c.V0));
                return;
            }
            // With flag 1 the values mirror: A2+2 = 5(16 − t) and A1+2 = −200t/16. t = 16 gives 0
            // and −200; t = 8 gives 40 and −100; t = 0 gives 80 and 0.
            m.WriteU16(c.A2 + 0u, (ushort)(0));
            m.WriteU16(c.A1 + 0u, (ushort)(0));
            c.V0 = (uint)((short)m.ReadU16(c.A0 + 526u));
            c.V1 -= c.V0;
            c.V0 = c.V1 << 2;
            c.V0 += c.V1;
            m.WriteU16(c.A2 + 2u, (ushort)(c.V0));
            c.V1 = (uint)((short)m.ReadU16(c.A0 + 526u));
            c.V1 = 0u - c.V1;
            c.V0 = c.V1 << 1;
            c.V0 += c.V1;
            c.V0 <<= 3;
            c.V0 += c.V1;
            c.V0 <<= 3;
            if ((int)c.V0 < 0) {
                c.V0 += 15u;
            }
            c.V0 = (uint)(((int)c.V0) >> 4);
            m.WriteU16(c.A1 + 2u, (ushort)(c.V0));
        }


        /// <summary>
        /// Combines previous and current records using the countdown. func_800120D4 (2147557588)
        /// fills two records in the frame at SP+16 and SP+24. Weight w = 128t/16 = 8t uses the same
        /// round-toward-zero shift, so t = 16 gives 128 and t = 4 gives 32.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800121A8(CpuContext c, IMemory m)
        {
            c.SP -= 56u;
            m.WriteU32(c.SP + 36u, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 48u, c.RA);
            m.WriteU32(c.SP + 44u, c.S3);
            m.WriteU32(c.SP + 40u, c.S2);
            m.WriteU32(c.SP + 32u, c.S0);
            c.RA = 2147557832u;
            Dispatcher.Call(c, m, 2148011268u);
            c.A0 = c.S1;
            c.A1 = c.SP + 16u;
            c.S2 = c.SP + 24u;
            c.A2 = c.S2;
            c.RA = 2147557852u;
            Dispatcher.Call(c, m, 2147557588u);
            c.V0 = (uint)((short)m.ReadU16(c.S1 + 526u));
            c.A3 = c.V0 << 7;
            if ((int)c.A3 < 0) {
                c.A3 += 15u;
            }
            c.S3 = (uint)(((int)c.A3) >> 4);
            // Only while t > 0, the previous entry from +456 goes to 2147555612 with the record at
            // +172 and weight w. Then +172 goes with the SP+24 record to 2148008780.
            if ((int)c.V0 > 0) {
                c.A0 = c.S1;
                c.A1 = m.ReadU32(c.S1 + 456u);
                c.S0 = c.S1 + 172u;
                c.A2 = c.S0;
                c.A3 = c.S3;
                c.RA = 2147557908u;
                Dispatcher.Call(c, m, 2147555612u);
                c.A0 = c.S0;
                c.A1 = c.S2;
                c.RA = 2147557920u;
                Dispatcher.Call(c, m, 2148008780u);
            }
            // The current entry always goes to 2147555612 with the record at +156 and weight 128 −
            // w, then +156 with the SP+16 record. With t > 0 the two weights add up to 128; at t =
            // 0 the current entry gets all 128.
            c.A0 = c.S1;
            c.S0 = c.S1 + 156u;
            c.A2 = c.S0;
            c.V0 = (uint)((sbyte)m.ReadU8(c.S1 + 524u));
            c.A3 = 128u;
            c.V0 <<= 2;
            c.V0 = c.S1 + c.V0;
            c.A1 = m.ReadU32(c.V0 + 460u);
            c.A3 -= c.S3;
            c.RA = 2147557960u;
            Dispatcher.Call(c, m, 2147555612u);
            c.A0 = c.S0;
            c.A1 = c.SP + 16u;
            c.RA = 2147557972u;
            Dispatcher.Call(c, m, 2148008780u);
            // 2147995684 is called with the word at +148 and 0. The four halfwords at the address
            // it returns in V0 are set to 0, 0, 352 and 480, and the word at 2149515264 + 1688 is
            // copied into +528.
            c.A0 = m.ReadU32(c.S1 + 148u);
            c.A1 = 0u;
            c.RA = 2147557984u;
            Dispatcher.Call(c, m, 2147995684u);
            c.V1 = 352u;
            m.WriteU16(c.V0 + 4u, (ushort)(c.V1));
            c.V1 = 2149515264u;
            c.A0 = m.ReadU32(c.V1 + 1688u);
            c.V1 = 480u;
            m.WriteU16(c.V0 + 0u, (ushort)(0));
            m.WriteU16(c.V0 + 2u, (ushort)(0));
            m.WriteU16(c.V0 + 6u, (ushort)(c.V1));
            m.WriteU32(c.S1 + 528u, c.A0);
            c.RA = m.ReadU32(c.SP + 48u);
            c.S3 = m.ReadU32(c.SP + 44u);
            c.S2 = m.ReadU32(c.SP + 40u);
            c.S1 = m.ReadU32(c.SP + 36u);
            c.S0 = m.ReadU32(c.SP + 32u);
            c.SP += 56u;
        }


        /// <summary>
        /// Pushes A1. The current entry (+460 plus four times the signed index at +524) is kept in
        /// +456, the index goes up by one, and A1 is written to the new slot. (x &lt;&lt; 24)
        /// &gt;&gt; 22 sign-extends the new byte and multiplies it by 4; from index 0, entry 0
        /// moves to +456 and A1 lands at +464.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800122A0(CpuContext c, IMemory m)
        {
            c.V1 = (uint)((sbyte)m.ReadU8(c.A0 + 524u));
            c.V0 = (uint)(m.ReadU8(c.A0 + 524u));
            c.V1 <<= 2;
            c.V1 = c.A0 + c.V1;
            c.V1 = m.ReadU32(c.V1 + 460u);
            c.V0 = c.V0 + 1u;
            m.WriteU8(c.A0 + 524u, (byte)(c.V0));
            c.V0 <<= 24;
            c.V0 = (uint)(((int)c.V0) >> 22);
            m.WriteU32(c.A0 + 456u, c.V1);
            c.A0 = c.A0 + c.V0;
            m.WriteU32(c.A0 + 460u, c.A1);
        }


        /// <summary>
        /// Pops one entry. When the signed index at +524 is above 0, the entry being left goes to
        /// +456, the index drops by one, and the new index is returned in V0 (index 2 returns 1).
        /// At 0 or below nothing is stored and V0 = 0xFFFFFFFF, which sign-testing callers read as
        /// −1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800122D4(CpuContext c, IMemory m)
        {
            c.A1 = c.A0;
            c.V1 = (uint)((sbyte)m.ReadU8(c.A1 + 524u));
            if ((int)c.V1 > 0) {
                c.V1 <<= 2;
                c.V1 = c.A1 + c.V1;
                c.A0 = (uint)(m.ReadU8(c.A1 + 524u));
                c.V1 = m.ReadU32(c.V1 + 460u);
                c.A0 = c.A0 - 1u;
                c.V0 = c.A0 << 24;
                c.V0 = (uint)(((int)c.V0) >> 24);
                m.WriteU32(c.A1 + 456u, c.V1);
                m.WriteU8(c.A1 + 524u, (byte)(c.A0));
                return;
            }
            c.V1 <<= 2;
            c.V0 = uint.MaxValue;
        }


        /// <summary>
        /// Calls 2148007664 on the object, then 2148006712 on the sub-parts at +220 and +320, the
        /// same pair func_80011BC4 passed to 2148006584. S0 keeps the object pointer across the
        /// calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012314(CpuContext c, IMemory m)
        {
            c.SP -= 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            m.WriteU32(c.SP + 20u, c.RA);
            c.S0 = c.A0;
            c.RA = 2147558184u;
            Dispatcher.Call(c, m, 2148007664u);
            c.A0 = c.S0 + 220u;
            c.RA = 2147558192u;
            Dispatcher.Call(c, m, 2148006712u);
            c.A0 = c.S0 + 320u;
            c.RA = 2147558200u;
            Dispatcher.Call(c, m, 2148006712u);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP += 24u;
        }


        /// <summary>
        /// After 2148011156 on the object, runs a pending callback once with A1 = 1 and A2 = 0 and
        /// stores the low byte of its result in +112. It then passes the address func_80011BC4 kept
        /// at 2148204544 − 29344 to 2147937452.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012348(CpuContext c, IMemory m)
        {
            c.SP -= 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            m.WriteU32(c.SP + 20u, c.RA);
            c.S0 = c.A0;
            c.RA = 2147558236u;
            Dispatcher.Call(c, m, 2148011156u);
            c.V0 = (uint)((sbyte)m.ReadU8(c.S0 + 112u));
            c.A1 = 1u;
            if (c.V0 != 0u) {
                c.A0 = m.ReadU32(c.S0 + 120u);
                c.V0 = m.ReadU32(c.S0 + 116u);
                c.A2 = 0u;
                c.RA = 2147558272u;
                Dispatcher.Call(c, m, c.V0);
                m.WriteU8(c.S0 + 112u, (byte)(c.V0));
            }
            c.V0 = 2148204544u;
            c.A0 = m.ReadU32(c.V0 - 29344u);
            c.RA = 2147558292u;
            Dispatcher.Call(c, m, 2147937452u);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP += 24u;
        }


        /// <summary>
        /// Registers a callback only if none is pending. With +112 zero it sets +112 to 1, stores
        /// routine A1 at +116 and argument A2 at +120, and returns 1. Otherwise it changes nothing
        /// and returns 0, so a second registration is refused until the first callback's result
        /// byte is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800123A4(CpuContext c, IMemory m)
        {
            c.V0 = (uint)((sbyte)m.ReadU8(c.A0 + 112u));
            if (c.V0 == 0u) {
                c.V0 = 1u;
                c.V1 = c.V0;
                m.WriteU8(c.A0 + 112u, (byte)(c.V1));
                m.WriteU32(c.A0 + 116u, c.A1);
                m.WriteU32(c.A0 + 120u, c.A2);
                return;
            }
            c.V0 = 0u;
        }
    }
}
