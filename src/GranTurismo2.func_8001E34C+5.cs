/*
 * These routines work on a MIPS register set (CpuContext) and an IMemory interface. Each routine
 * that makes calls first lowers SP, saves RA and the S registers it uses, and restores them before
 * it returns. Arguments arrive in A0–A3, with extra ones at SP+16 onward, and results leave in V0.
 * Every call goes through Dispatcher.Call with a target address, after RA is loaded with the
 * address to resume at. Several routines share fixed memory blocks; for example, the signed byte
 * at 2149318656+13137 that func_8001E614 and func_8001E8AC read is the byte that func_8001E34C
 * writes at (2149318656+13136)+1.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Takes an object pointer in A0, which is kept in S2, and a flag in A1, which is kept in
        /// S1. It decrements a countdown, asks one routine for a code, then dispatches through a
        /// jump table on that code. It returns 0, 1 or 2 in V0, depending on which branch runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001E34C(CpuContext c, IMemory m)
        {
            // Builds a 32-byte frame with S0, S1, S2 and RA at SP+16..28. The shared exit at
            // loc_8001E4F8 undoes this frame.
            c.SP -= 32u;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 28u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            // The word at S2+456 points to a sub-record whose word at +20 is the countdown.
            c.V1 = m.ReadU32(c.S2 + 456u);
            c.S1 = c.A1;
            c.V0 = m.ReadU32(c.V1 + 20u);
            // The compare is signed, so a countdown of zero or below is left untouched. A
            // countdown of 1 is stored back as 0 and also triggers the extra call below it.
            if ((int)c.V0 <= 0) {
                c.S0 = 0u;
            } else {
                c.S0 = 0u;
                c.V0 -= 1u;
                if(c.V0 != 0u) {
                    m.WriteU32(c.V1 + 20u, c.V0);
                } else {
                    m.WriteU32(c.V1 + 20u, c.V0);
                    // A0 = 2147811328 - 720 is the first argument to each of the routines
                    // 2147596128, 2147596392 and 2147596272 in this method.
                    c.A0 = 2147811328u;
                    c.A0 -= 720u;
                    c.RA = 2147607444u;
                    Dispatcher.Call(c, m, 2147596128u);
                }
            }
            // Both branches compute S2+420, but the zero-flag branch then replaces it with 0. The
            // next call therefore receives either a pointer into the object or 0.
            if(c.S1 != 0u) {
                c.A1 = c.S2 + 420u;
            } else {
                c.A1 = c.S2 + 420u;
                c.A1 = 0u;
            }
            c.A0 = 2147811328u;
            c.A0 -= 720u;
            c.RA = 2147607468u;
            Dispatcher.Call(c, m, 2147596392u);
            // Adding 4 and comparing unsigned accepts results from -4 through 5 as table indices 0
            // through 9. For example, -4 gives index 0 and 5 gives index 9. A result of 6 gives
            // 10, and -5 wraps to 0xFFFFFFFF; both fall to loc_8001E490.
            c.S1 = c.V0;
            c.V1 = c.S1 + 4u;
            c.V0 = (uint)(c.V1 < 10u ? 1 : 0);
            if(c.V0 == 0u) {
                c.V0 = 2147614720u;
                goto loc_8001E490;
            }
            // The table holds one 32-bit code address per index at 2147614720+29500, so the index
            // is scaled by 4. Known addresses map to the local labels.
            c.V0 = 2147614720u;
            c.V0 += 29500u;
            c.V1 <<= 2;
            c.V1 += c.V0;
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0)
            {
                case 2147607516u: goto loc_8001E3DC;
                case 2147607532u: goto loc_8001E3EC;
                case 2147607548u: goto loc_8001E3FC;
                case 2147607576u: goto loc_8001E418;
                case 2147607696u: goto loc_8001E490;
                case 2147607796u: goto loc_8001E4F4;
                // A table entry that matches no local label is called directly through the
                // dispatcher, and the method returns straight after that call.
                default: Dispatcher.Call(c, m, c.V0); return;
            }

        // This case and the next one set V0 from S0, which is still 0, and jump past loc_8001E4F4
        // to the register restore.
        loc_8001E3DC:
            c.A0 = 0u;
            c.RA = 2147607524u;
            Dispatcher.Call(c, m, 2147878976u);
            c.V0 = c.S0;
            goto loc_8001E4F8;

        loc_8001E3EC:
            c.A0 = 6u;
            c.RA = 2147607540u;
            Dispatcher.Call(c, m, 2147878976u);
            c.V0 = c.S0;
            goto loc_8001E4F8;

        // Calls 2147878976 with 4, then calls 2147596272, and returns 2.
        loc_8001E3FC:
            c.A0 = 4u;
            c.RA = 2147607556u;
            Dispatcher.Call(c, m, 2147878976u);
            c.A0 = 2147811328u;
            c.A0 -= 720u;
            c.RA = 2147607568u;
            Dispatcher.Call(c, m, 2147596272u);
            c.S0 = 2u;
            goto loc_8001E4F4;

        // Writes the low byte of (result - 3) at (2149384192 - 26400 + 48324) + 4, then calls
        // 2147878976 with A0 = 3. A0 already holds 3 before the store, and no intervening call
        // changes it.
        loc_8001E418:
            c.A0 = 3u;
            c.V0 = 2149384192u;
            c.V0 -= 26400u;
            c.V1 = 48324u;
            c.V0 += c.V1;
            c.V1 = c.S1 - 3u;
            m.WriteU8(c.V0 + 4u, (byte)c.V1);
            c.RA = 2147607608u;
            Dispatcher.Call(c, m, 2147878976u);
            c.A0 = 2147811328u;
            c.A0 -= 720u;
            // S0 now serves as a block address rather than the return value. Byte +1 receives the
            // raw result and halfword +6 receives result - 4. The halfword is reread after the
            // call to 2147571648, because S0 survives that call.
            c.S0 = 2149318656u;
            c.S0 += 13136u;
            c.V0 = c.S1 - 4u;
            m.WriteU8(c.S0 + 1u, (byte)c.S1);
            m.WriteU16(c.S0 + 6u, (ushort)c.V0);
            c.RA = 2147607640u;
            Dispatcher.Call(c, m, 2147596272u);
            c.A0 = c.S2;
            c.S1 = 2147811328u;
            c.S1 += 9312u;
            c.A1 = c.S1;
            c.RA = 2147607660u;
            Dispatcher.Call(c, m, 2147571648u);
            c.V1 = 2147811328u;
            // The halfword is read back sign-extended and used as a word index into the table at
            // 2147811328 - 548. For example, a result of 5 stores 1 and reads the word at table+4.
            // The word read is copied to (2147811328 + 9312) + 16, and the method returns 1.
            c.V0 = (uint)(short)(m.ReadU16(c.S0 + 6u));
            c.V1 -= 548u;
            c.V0 <<= 2;
            c.V0 += c.V1;
            c.V0 = m.ReadU32(c.V0);
            c.S0 = 1u;
            m.WriteU32(c.S1 + 16u, c.V0);
            goto loc_8001E4F4;

        // Also handles every out-of-range result. It writes the low byte of (result - 6) to the
        // same +4 location and calls 2147878976 with 3.
        loc_8001E490:
            c.A0 = 3u;
            c.V0 = 2149384192u;
            c.V0 -= 26400u;
            c.V1 = 48324u;
            c.V0 += c.V1;
            c.V1 = c.S1 - 6u;
            m.WriteU8(c.V0 + 4u, (byte)c.V1);
            c.RA = 2147607728u;
            Dispatcher.Call(c, m, 2147878976u);
            c.A0 = 2147811328u;
            c.A0 -= 720u;
            c.V0 = 2149318656u;
            c.V0 += 13136u;
            c.V1 = 6u;
            // Puts 6 in byte +1 of the shared block and writes 0xFFFF to halfword +6, which reads
            // as -1 when taken signed. Other paths store result - 4 in that halfword.
            m.WriteU8(c.V0 + 1u, (byte)c.V1);
            c.V1 = uint.MaxValue;
            m.WriteU16(c.V0 + 6u, (ushort)c.V1);
            c.RA = 2147607764u;
            Dispatcher.Call(c, m, 2147596272u);
            // The constant (2097152 | 33974 = 2131126) goes to (2147811328 + 9228) + 12 before
            // 2147571648 is called with S2. The method then returns 1.
            c.V0 = 2097152u;
            c.V0 |= 33974u;
            c.A0 = c.S2;
            c.A1 = 2147811328u;
            c.A1 += 9228u;
            m.WriteU32(c.A1 + 12u, c.V0);
            c.RA = 2147607792u;
            Dispatcher.Call(c, m, 2147571648u);
            c.S0 = 1u;

        // Paths that end here return whatever S0 holds at that point: 1 or 2.
        loc_8001E4F4:
            c.V0 = c.S0;

        loc_8001E4F8:
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP += 32u;
        }

        /// <summary>
        /// Forwards three values to routine 2147597192: A0 = 2147811328 - 720, A1 = the word at
        /// A1+8, and A2 = the word at the object's +452. The 24-byte frame only preserves RA.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001E510(CpuContext c, IMemory m)
        {
            c.SP -= 24u;
            c.V0 = 2147811328u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.A2 = m.ReadU32(c.A0 + 452u);
            c.A1 = m.ReadU32(c.A1 + 8u);
            c.A0 = c.V0 - 720u;
            c.RA = 2147607852u;
            Dispatcher.Call(c, m, 2147597192u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP += 24u;
        }

        /// <summary>
        /// Fills the record at A0 with fixed defaults, without any frame or calls. The record gets
        /// flag bytes at 212–213, a set of halfwords from 172 to 210, and words at 168 and 216. It
        /// also zeroes counters at 160–194 and the word at offset 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001E53C(CpuContext c, IMemory m)
        {
            c.V1 = 10616832u;
            c.V1 |= 41634u;
            c.A1 = 589824u;
            c.A1 |= 19660u;
            c.V0 = 1u;
            m.WriteU8(c.A0 + 212u, (byte)c.V0);
            m.WriteU8(c.A0 + 213u, (byte)c.V0);
            c.V0 = 94u;
            m.WriteU16(c.A0 + 172u, (ushort)c.V0);
            c.V0 = 5376u;
            m.WriteU16(c.A0 + 174u, (ushort)c.V0);
            c.V0 = 256u;
            m.WriteU16(c.A0 + 196u, (ushort)c.V0);
            c.V0 = 240u;
            m.WriteU16(c.A0 + 198u, (ushort)c.V0);
            // Only the low 16 bits are stored, so 4294967168 becomes 0xFF80, which is -128 as a
            // signed halfword. Likewise, 4294967246 becomes 0xFFCE, which is -50.
            c.V0 = 4294967168u;
            m.WriteU16(c.A0 + 200u, (ushort)c.V0);
            c.V0 = 128u;
            m.WriteU16(c.A0 + 202u, (ushort)c.V0);
            c.V0 = 90u;
            m.WriteU16(c.A0 + 204u, (ushort)c.V0);
            c.V0 = 4294967246u;
            m.WriteU16(c.A0 + 206u, (ushort)c.V0);
            c.V0 = 400u;
            m.WriteU16(c.A0 + 208u, (ushort)c.V0);
            // V0 is loaded here but stored only later, at offset 210. The writes in between do not
            // use V0.
            c.V0 = 32767u;
            m.WriteU32(c.A0 + 216u, c.V1);
            m.WriteU16(c.A0 + 176u, (ushort)0);
            m.WriteU32(c.A0 + 180u, 0u);
            m.WriteU32(c.A0 + 184u, 0u);
            m.WriteU32(c.A0 + 188u, 0u);
            m.WriteU32(c.A0 + 164u, 0u);
            m.WriteU32(c.A0 + 160u, 0u);
            m.WriteU32(c.A0 + 168u, c.A1);
            m.WriteU16(c.A0 + 192u, (ushort)0);
            m.WriteU16(c.A0 + 194u, (ushort)0);
            m.WriteU16(c.A0 + 210u, (ushort)c.V0);
            m.WriteU32(c.A0, 0u);
        }

        /// <summary>
        /// Advances the record set up by func_8001E53C. Halfword 174 steps by 16 modulo 16384, and
        /// the word at 168 gains 32768 only when A2 is large enough.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001E5D8(CpuContext c, IMemory m)
        {
            c.V0 = (uint)(m.ReadU16(c.A0 + 174u));
            c.V0 += 16u;
            // The 14-bit mask wraps the angle-like counter. For example, 16380 + 16 = 16396, which
            // masks to 12.
            c.V0 &= 16383u;
            m.WriteU16(c.A0 + 174u, (ushort)c.V0);
            c.V0 = 64400u;
            // This is a signed compare, so the word at 168 is bumped only when A2 as an int
            // exceeds 64400. Both exits leave 32768 in V1.
            c.V0 = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0);
            if(c.V0 == 0u) {
                c.V1 = 32768u;
                return;
            }
            c.V1 = 32768u;
            c.V0 = m.ReadU32(c.A0 + 168u);
            c.V0 += c.V1;
            m.WriteU32(c.A0 + 168u, c.V0);
        }

        /// <summary>
        /// Takes a record in A0 and a value in A1. A1 is compared against the record's id, and a
        /// negative A1 means the second stage is skipped. The method makes five calls to 2147588992
        /// at fixed offsets from the record's x, then optionally builds and submits an extra
        /// packet. Finally it makes a closing call to 2147578200.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001E614(CpuContext c, IMemory m)
        {
            c.SP -= 80u;
            c.V0 = 2149318656u;
            m.WriteU32(c.SP + 68u, c.S7);
            // Sign-extends the shared byte written by func_8001E34C. Its value is passed as the
            // first argument to the lookup routines 2147603276 and 2147603236.
            c.S7 = (uint)((sbyte)m.ReadU8(c.V0 + 13137u));
            c.V1 = c.A0;
            m.WriteU32(c.SP + 76u, c.RA);
            m.WriteU32(c.SP + 72u, c.FP);
            m.WriteU32(c.SP + 64u, c.S6);
            m.WriteU32(c.SP + 60u, c.S5);
            m.WriteU32(c.SP + 56u, c.S4);
            m.WriteU32(c.SP + 52u, c.S3);
            m.WriteU32(c.SP + 48u, c.S2);
            m.WriteU32(c.SP + 44u, c.S1);
            m.WriteU32(c.SP + 40u, c.S0);
            // A1 is parked in the caller's argument slot at SP+84 so that it survives the many
            // calls. It is reloaded into T0 whenever it is tested.
            m.WriteU32(c.SP + 84u, c.A1);
            // From the record: a signed id at +16 and an object pointer at +20, whose +572 and
            // +452 are used later. The record also holds a word at +4 and signed halfwords at +8,
            // +10 and +12, which land in S3, SP+36 and FP.
            c.S6 = (uint)((short)(m.ReadU16(c.V1 + 16u)));
            c.V0 = m.ReadU32(c.V1 + 20u);
            c.A0 = c.S7;
            c.T0 = c.V0 + 572u;
            m.WriteU32(c.SP + 32u, c.T0);
            c.S4 = m.ReadU32(c.V0 + 452u);
            c.S2 = m.ReadU32(c.V1 + 4u);
            c.S3 = (uint)((short)(m.ReadU16(c.V1 + 8u)));
            c.T0 = (uint)((short)(m.ReadU16(c.V1 + 10u)));
            m.WriteU32(c.SP + 36u, c.T0);
            c.FP = (uint)((short)(m.ReadU16(c.V1 + 12u)));
            c.A1 = c.S6;
            c.RA = 2147608200u;
            Dispatcher.Call(c, m, 2147603276u);
            c.T0 = m.ReadU32(c.SP + 84u);
            c.V1 = c.S6 ^ c.T0;
            // S1 becomes 1 exactly when the record id equals the saved A1.
            c.S1 = (uint)(c.V1 < 1u ? 1 : 0);
            // Multiplies the lookup result by 12 through shift-add-shift: (x*2 + x)*4. For
            // example, 2 becomes 24. This selects a 12-byte entry in the table at 2147811328 -
            // 2108.
            c.V1 = c.V0 << 1;
            c.V1 += c.V0;
            c.V1 <<= 2;
            c.V0 = 2147811328u;
            c.V0 -= 2108u;
            // A negative A1 forces S1 to 1 regardless of the id comparison.
            if((int)c.T0 >= 0) {
                c.S5 = c.V1 + c.V0;
            } else {
                c.S5 = c.V1 + c.V0;
                c.S1 = 1u;
            }
            // The five calls share A0, A1 and the stack words S4 and S1. They differ in the x
            // offset (0, +88, -96, -132, +160), A3 (420, 240, 404, 372, 404) and the index 0–4 at
            // SP+24. Each stack argument is written again before every call.
            c.S0 = 2148466688u;
            c.S0 += 2248u;
            c.A0 = c.S0;
            c.A1 = c.S2;
            c.A2 = c.S3;
            c.A3 = 420u;
            m.WriteU32(c.SP + 16u, c.S4);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 24u, 0u);
            c.RA = 2147608288u;
            Dispatcher.Call(c, m, 2147588992u);
            c.A0 = c.S0;
            c.A1 = c.S2;
            c.A2 = c.S3 + 88u;
            c.A3 = 240u;
            c.V0 = 1u;
            m.WriteU32(c.SP + 16u, c.S4);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 24u, c.V0);
            c.RA = 2147608324u;
            Dispatcher.Call(c, m, 2147588992u);
            c.A0 = c.S0;
            c.A1 = c.S2;
            c.A2 = c.S3 - 96u;
            c.A3 = 404u;
            c.V0 = 2u;
            m.WriteU32(c.SP + 16u, c.S4);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 24u, c.V0);
            c.RA = 2147608360u;
            Dispatcher.Call(c, m, 2147588992u);
            c.A0 = c.S0;
            c.A1 = c.S2;
            c.A2 = c.S3 - 132u;
            c.A3 = 372u;
            c.V0 = 3u;
            m.WriteU32(c.SP + 16u, c.S4);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 24u, c.V0);
            c.RA = 2147608396u;
            Dispatcher.Call(c, m, 2147588992u);
            c.A0 = c.S0;
            c.A1 = c.S2;
            c.A2 = c.S3 + 160u;
            c.A3 = 404u;
            c.V0 = 4u;
            m.WriteU32(c.SP + 16u, c.S4);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 24u, c.V0);
            c.RA = 2147608432u;
            Dispatcher.Call(c, m, 2147588992u);
            // With a negative A1, the method goes straight to the register restore after the five
            // calls.
            c.T0 = m.ReadU32(c.SP + 84u);
            if((int)c.T0 < 0) {
                c.A0 = c.S7;
            } else {
                c.A0 = c.S7;
                c.A1 = c.S6;
                c.RA = 2147608456u;
                Dispatcher.Call(c, m, 2147603236u);
                c.A0 = 2147614720u;
                c.A0 += 29220u;
                c.A1 = c.V0;
                c.RA = 2147608472u;
                Dispatcher.Call(c, m, 2148060928u);
                // S0 ends up as 1 if either call to 2148060928 (with the tables at +29220 and
                // +29244) returns 0, and that skips the packet block.
                c.S0 = (uint)(c.V0 < 1u ? 1 : 0);
                c.A0 = c.S7;
                c.A1 = c.S6;
                c.RA = 2147608488u;
                Dispatcher.Call(c, m, 2147603236u);
                c.A0 = 2147614720u;
                c.A0 += 29244u;
                c.A1 = c.V0;
                c.RA = 2147608504u;
                Dispatcher.Call(c, m, 2148060928u);
                if(c.V0 == 0u) {
                    c.S0 = 1u;
                }
                // Replicates FP's low byte into bytes 0–2. For example, FP = 0x10 gives 0x101010,
                // which is passed to 2148013176 together with S2.
                if(c.S0 != 0u) {
                    c.A1 = c.FP << 8;
                } else {
                    c.A1 = c.FP << 8;
                    c.A0 = c.S2;
                    c.A1 = c.FP | c.A1;
                    c.V0 = c.FP << 16;
                    c.A1 = c.A1 | c.V0;
                    c.RA = 2147608544u;
                    Dispatcher.Call(c, m, 2148013176u);
                    // Shifting left by 16 and then arithmetically right by 17 sign-extends each
                    // halfword and halves it. For example, 0x0030 becomes 24 and 0xFFF0 becomes
                    // -8.
                    c.A1 = (uint)(m.ReadU16(c.S5 + 4u));
                    c.V1 = (uint)(m.ReadU16(c.S5 + 6u));
                    c.T0 = m.ReadU32(c.SP + 36u);
                    c.A1 <<= 16;
                    c.A1 = (uint)((int)c.A1 >> 17);
                    c.A1 = c.S3 - c.A1;
                    c.V1 <<= 16;
                    c.V1 = (uint)((int)c.V1 >> 17);
                    c.A0 = c.T0 - c.V1;
                    c.V1 += 2u;
                    c.A0 -= c.V1;
                    c.A0 <<= 16;
                    // Packs the x coordinate in the low half and the y coordinate (shifted by 16)
                    // in the high half. For example, S3 = 100 with width 48 gives x = 76, and a
                    // saved y of 50 with height 40 gives 50 - 20 - 22 = 8. The word is then
                    // 0x0008004C.
                    c.A1 += c.A0;
                    m.WriteU32(c.V0, c.A1);
                    // Copies the first two words of the 12-byte entry after the packed position.
                    // Halfword +8 of the entry is then passed to 2147998276.
                    c.V1 = m.ReadU32(c.S5);
                    m.WriteU32(c.V0 + 4u, c.V1);
                    c.V1 = m.ReadU32(c.S5 + 4u);
                    m.WriteU32(c.V0 + 8u, c.V1);
                    c.A1 = (uint)(m.ReadU16(c.S5 + 8u));
                    c.A0 = c.S2;
                    c.RA = 2147608636u;
                    Dispatcher.Call(c, m, 2147998276u);
                }
                // Takes another lookup, maps it through 2147879204, and calls 2147578200. That
                // call receives object+572, S2, S3 and the stack words y, FP, S0 and -1.
                c.A0 = c.S7;
                c.A1 = c.S6;
                c.RA = 2147608648u;
                Dispatcher.Call(c, m, 2147603236u);
                c.A0 = c.V0;
                c.RA = 2147608656u;
                Dispatcher.Call(c, m, 2147879204u);
                c.A1 = c.S2;
                c.A2 = c.V0;
                c.A3 = c.S3;
                c.A0 = m.ReadU32(c.SP + 32u);
                c.T0 = m.ReadU32(c.SP + 36u);
                c.V0 = uint.MaxValue;
                m.WriteU32(c.SP + 20u, c.FP);
                m.WriteU32(c.SP + 24u, c.S0);
                m.WriteU32(c.SP + 28u, c.V0);
                m.WriteU32(c.SP + 16u, c.T0);
                c.RA = 2147608700u;
                Dispatcher.Call(c, m, 2147578200u);
            }
            c.RA = m.ReadU32(c.SP + 76u);
            c.FP = m.ReadU32(c.SP + 72u);
            c.S7 = m.ReadU32(c.SP + 68u);
            c.S6 = m.ReadU32(c.SP + 64u);
            c.S5 = m.ReadU32(c.SP + 60u);
            c.S4 = m.ReadU32(c.SP + 56u);
            c.S3 = m.ReadU32(c.SP + 52u);
            c.S2 = m.ReadU32(c.SP + 48u);
            c.S1 = m.ReadU32(c.SP + 44u);
            c.S0 = m.ReadU32(c.SP + 40u);
            c.SP += 80u;
        }

        /// <summary>
        /// Takes an object in A0, which is kept in S4 and S5 at +572, and a mode in A1. A nonzero
        /// mode sets a few sub-record words and refreshes the element at object+572 from the stored
        /// index. Zero mode runs a longer setup: it gets a new index, stores it in several blocks,
        /// makes a chain of init calls, and finishes by setting the sub-record's +32 to 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001E8AC(CpuContext c, IMemory m)
        {
            c.SP -= 48u;
            m.WriteU32(c.SP + 32u, c.S4);
            c.S4 = c.A0;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.S4 + 572u;
            m.WriteU32(c.SP + 36u, c.S5);
            c.S5 = c.S1;
            c.V0 = 2149318656u;
            m.WriteU32(c.SP + 40u, c.RA);
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 16u, c.S0);
            c.V1 = m.ReadU32(c.S4 + 456u);
            // S2 holds the same shared signed byte that func_8001E614 reads.
            c.S2 = (uint)((sbyte)m.ReadU8(c.V0 + 13137u));
            if(c.A1 == 0u) {
                c.S3 = c.V1;
            } else {
                c.S3 = c.V1;
                c.A0 = c.S1;
                c.V0 = 24u;
                m.WriteU32(c.V1 + 36u, c.V0);
                c.V0 = 32u;
                m.WriteU32(c.V1 + 40u, c.V0);
                c.V0 = 2147811328u;
                m.WriteU16(c.V0 - 654u, (ushort)0);
                c.V0 = 2u;
                m.WriteU32(c.V1 + 24u, c.V0);
                c.RA = 2147608852u;
                Dispatcher.Call(c, m, 2147577504u);
                c.S0 = 2148466688u;
                c.S0 += 1976u;
                // A1 is read from halfword +10 before S0 is overwritten with the first lookup
                // result. Both lookups therefore use the index held in that halfword.
                c.A1 = (uint)((short)(m.ReadU16(c.S0 + 10u)));
                c.A0 = c.S2;
                c.RA = 2147608872u;
                Dispatcher.Call(c, m, 2147603196u);
                c.A0 = c.S2;
                c.A1 = (uint)((short)(m.ReadU16(c.S0 + 10u)));
                c.S0 = c.V0;
                c.RA = 2147608888u;
                Dispatcher.Call(c, m, 2147603236u);
                c.A0 = c.V0;
                c.RA = 2147608896u;
                Dispatcher.Call(c, m, 2147879204u);
                c.A0 = c.S1;
                c.A1 = c.S0;
                c.A2 = c.V0;
                c.RA = 2147608912u;
                Dispatcher.Call(c, m, 2147577576u);
                goto loc_8001EAA0;
            }
            // The sub-record (S3) gets 24 at +20 and +36, -1 at +40 and 0 at +24. The index
            // returned by 2147603316 is stored at +28 and kept in S1.
            c.A0 = c.S2;
            c.V0 = 24u;
            m.WriteU32(c.S3 + 20u, c.V0);
            m.WriteU32(c.S3 + 36u, c.V0);
            c.V0 = uint.MaxValue;
            m.WriteU32(c.S3 + 40u, c.V0);
            m.WriteU32(c.S3 + 24u, 0u);
            c.RA = 2147608952u;
            Dispatcher.Call(c, m, 2147603316u);
            c.S1 = c.V0;
            m.WriteU32(c.S3 + 28u, c.S1);
            c.A0 = m.ReadU32(c.S4 + 552u);
            c.S0 = 2148466688u;
            c.RA = 2147608972u;
            // S0 is loaded before the call and finished after it, relying on the callee to
            // preserve S0.
            Dispatcher.Call(c, m, 2147576308u);
            c.S0 = c.S0 + 1976u;
            c.A1 = 2147811328u;
            c.A1 = c.A1 - 688u;
            c.V0 = 2147614720u;
            c.V0 = c.V0 - 6636u;
            c.V1 = 2147811328u;
            c.V1 = c.V1 + 8452u;
            // The block at 2147811328 - 688 gets a code address at +8 and the object at +12. The
            // block is then passed as A1 to 2147600300.
            m.WriteU32(c.A1 + 8u, c.V0);
            c.V0 = c.S2 << 2;
            c.V0 = c.V0 + c.V1;
            m.WriteU32(c.A1 + 12u, c.S4);
            // Takes a word from the table at 2147811328 + 8452, indexed by the shared byte times
            // 4.
            c.A2 = m.ReadU32(c.V0);
            c.A0 = c.S0;
            c.RA = 2147609028u;
            Dispatcher.Call(c, m, 2147600300u);
            c.A0 = 2148466688u;
            c.A0 = c.A0 + 5448u;
            c.A1 = 2147811328u;
            c.A1 = c.A1 - 652u;
            c.V1 = 2147811328u;
            c.V1 = c.V1 + 7028u;
            c.V0 = c.S2 << 1;
            c.V0 = c.V0 + c.V1;
            // Takes a signed halfword from the table at 2147811328 + 7028, indexed by the shared
            // byte times 2. It is stored at +12 of the block at 2148466688 + 1976.
            c.V1 = (uint)((short)(m.ReadU16(c.V0)));
            c.V0 = 1u;
            m.WriteU16(c.S0 + 16u, (ushort)c.V0);
            c.V0 = 2147811328u;
            // The new index is stored in halfword +10 of that block, which the nonzero-mode path
            // later reads back.
            m.WriteU16(c.S0 + 10u, (ushort)c.S1);
            m.WriteU16(c.V0 - 654u, (ushort)0);
            m.WriteU16(c.S0 + 12u, (ushort)c.V1);
            c.RA = 2147609092u;
            Dispatcher.Call(c, m, 2147592884u);
            c.A0 = 2148466688u;
            c.A0 = c.A0 + 5600u;
            c.A1 = 2147811328u;
            c.A1 = c.A1 - 628u;
            c.RA = 2147609112u;
            Dispatcher.Call(c, m, 2147592884u);
            c.A0 = c.S2;
            c.A1 = c.S1;
            c.RA = 2147609124u;
            Dispatcher.Call(c, m, 2147603236u);
            c.A1 = c.S4;
            c.A2 = c.V0;
            c.A0 = m.ReadU32(c.A1 + 552u);
            c.A3 = 0u;
            c.RA = 2147609144u;
            Dispatcher.Call(c, m, 2147575116u);
            c.A0 = 2148466688u;
            c.A0 = c.A0 + 2024u;
            c.RA = 2147609156u;
            // 2147607868 is 0x8001E53C in hex, the suffix in func_8001E53C's name. The call fills
            // the record at 2148466688 + 2024.
            Dispatcher.Call(c, m, 2147607868u);
            c.A0 = c.S5;
            c.RA = 2147609164u;
            Dispatcher.Call(c, m, 2147577504u);
            c.A0 = c.S2;
            c.A1 = c.S1;
            c.RA = 2147609176u;
            Dispatcher.Call(c, m, 2147603196u);
            c.A0 = c.S2;
            c.A1 = c.S1;
            c.S0 = c.V0;
            c.RA = 2147609192u;
            Dispatcher.Call(c, m, 2147603236u);
            c.A0 = c.V0;
            c.RA = 2147609200u;
            Dispatcher.Call(c, m, 2147879204u);
            c.A0 = c.S5;
            c.A1 = c.S0;
            c.A2 = c.V0;
            c.RA = 2147609216u;
            Dispatcher.Call(c, m, 2147577576u);
            // The block at 2148466688 + 2248 is the one func_8001E614 passes to its five calls.
            // Here it is handed to 2147586148 and then to 2147586892.
            c.S0 = 2148466688u;
            c.S0 = c.S0 + 2248u;
            c.A0 = c.S0;
            c.RA = 2147609232u;
            Dispatcher.Call(c, m, 2147586148u);
            c.A0 = c.S0;
            c.RA = 2147609240u;
            Dispatcher.Call(c, m, 2147586892u);
            c.V0 = 1u;
            m.WriteU32(c.S3 + 32u, c.V0);

        loc_8001EAA0:
            c.RA = m.ReadU32(c.SP + 40u);
            c.S5 = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP += 48u;
        }
    }
}
