/*
 * Runs a list of entries whose state is shared through emulated memory: a control block at
 * 2147811328 + 10584, a signed 16-bit counter at 2148270080 - 27384, and a table at 2149384192 -
 * 10924 holding a halfword count at offset 0 and 164-byte records from offset 4. Every method
 * takes its arguments in A0–A3 (plus stack slots) and leaves results in V0 and memory.
 * entry_80020490 sets up the block and sets the counter to -1. entry_800204D8 stores a base x/y in
 * the block, and entry_800204EC copies the count and clamps the halfword at block+6.
 * entry_8002055C steps the counter and turns a block routine's result into a code, while
 * gt2_ovr5_get_garage_car_list_details draws one record's row and entry_8002068C draws the block
 * or a fallback. gt2_ovr5_format_number turns a byte string into 16-bit characters.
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
        /// Passes the caller's A1 to the routine at 2148060980, together with a local byte buffer
        /// at SP+16 and the constant address 2147614720 + 17060. It then widens each buffer byte to
        /// a halfword at the destination in A0, the terminator included. Example: bytes '4', '2', 0
        /// become halfwords 0x0034, 0x0032, 0x0000.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr5_format_number(CpuContext c, IMemory m)
        {
            c.SP -= 88u;
            m.WriteU32(c.SP + 80u, c.S0);
            c.S0 = c.A0;
            // The caller's A1 moves to A2 because A0 and A1 are taken by the buffer and the
            // constant address.
            c.A2 = c.A1;
            c.A1 = 2147614720u;
            c.A0 = c.SP + 16u;
            m.WriteU32(c.SP + 84u, c.RA);
            c.A1 = c.A1 + 17060u;
            c.RA = 2147615028u;
            Dispatcher.Call(c, m, 2148060980u);
            c.V0 = (uint)m.ReadU8(c.SP + 16u);
            c.A0 = 0u;
            // Shifting left and then arithmetic-right by 24 sign-extends the byte, so a byte 0xA0
            // is stored as 0xFFA0.
            c.V0 = c.V0 << 24;
            c.V0 = (uint)((int)c.V0 >> 24);
            m.WriteU16(c.S0, (ushort)c.V0);
            c.V0 = (uint)(sbyte)m.ReadU8(c.SP + 16u);
            // The first byte is written before this test, so an empty string still produces one
            // zero halfword. The pointer advance has no lasting effect because S0 is restored from
            // the stack.
            if (c.V0 == 0u)
            {
                c.S0 = c.S0 + 2u;
            }
            else
            {
                c.S0 = c.S0 + 2u;
                c.A1 = c.SP + 16u;
                while (true)
                {
                    // A0 indexes the buffer from 1, since byte 0 was copied above. Each pass
                    // writes the byte first and only then checks it for the terminator.
                    c.A0 = c.A0 + 1u;
                    c.V0 = c.A1 + c.A0;
                    c.V1 = (uint)m.ReadU8(c.V0);
                    c.V1 = c.V1 << 24;
                    c.V1 = (uint)((int)c.V1 >> 24);
                    m.WriteU16(c.S0, (ushort)c.V1);
                    c.V0 = (uint)(sbyte)m.ReadU8(c.V0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.S0 = c.S0 + 2u;
                    // Polls for interrupts once per copied character.
                    Irq.Poll(c, m);
                }
                c.S0 = c.S0 + 2u;
            }
            c.RA = m.ReadU32(c.SP + 84u);
            c.S0 = m.ReadU32(c.SP + 80u);
            c.SP = c.SP + 88u;
        }

        /// <summary>
        /// Draws one row for the record index in A2 only when the mode in A0 is 4. Mode 6 just
        /// clears the shared counter, and any other mode does nothing. A1 points to parameters: the
        /// word at +0 points to a structure with a halfword at +6, and the word at +4 is the first
        /// argument of every draw call. The halfwords at +12, +14 and +16 are the row x, the row y
        /// and a value forwarded as A2. V0 is 1 on every path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr5_get_garage_car_list_details(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 88u;
            c.V0 = 4u;
            m.WriteU32(c.SP + 84u, c.RA);
            m.WriteU32(c.SP + 80u, c.FP);
            m.WriteU32(c.SP + 76u, c.S7);
            m.WriteU32(c.SP + 72u, c.S6);
            m.WriteU32(c.SP + 68u, c.S5);
            m.WriteU32(c.SP + 64u, c.S4);
            m.WriteU32(c.SP + 60u, c.S3);
            m.WriteU32(c.SP + 56u, c.S2);
            m.WriteU32(c.SP + 52u, c.S1);
            m.WriteU32(c.SP + 48u, c.S0);
            // The index is kept in the caller's argument slot at SP+96 and reloaded into T0 after
            // calls that may overwrite it.
            m.WriteU32(c.SP + 96u, c.A2);
            c.S5 = (uint)(short)m.ReadU16(c.A1 + 14u);
            c.V1 = m.ReadU32(c.A1);
            c.FP = (uint)(short)m.ReadU16(c.A1 + 16u);
            c.S6 = m.ReadU32(c.A1 + 4u);
            c.S7 = (uint)(short)m.ReadU16(c.A1 + 12u);
            if (c.A0 == c.V0)
            {
                // The row y is offset by 4 before every coordinate below is derived from it.
                c.S5 = c.S5 + 4u;
            }
            else
            {
                c.S5 = c.S5 + 4u;
                c.V0 = 6u;
                if (c.A0 == c.V0)
                {
                    c.V0 = 2148270080u;
                    goto L0;
                }
                c.V0 = 2148270080u;
                goto L1;
            }
            c.V0 = (uint)(short)m.ReadU16(c.V1 + 6u);
            c.V1 = 2148270080u;
            c.T0 = m.ReadU32(c.SP + 96u);
            c.A0 = (uint)(short)m.ReadU16(c.V1 - 27384u);
            // V0 is 1 when the index equals the halfword at +6. V1 is 1 when the counter's sign
            // bit is clear, so a counter of -1 (set by entry_80020490, or by entry_8002055C with
            // A2 zero) skips the extra rectangle.
            c.V0 = c.T0 ^ c.V0;
            c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
            c.V1 = ~(0u | c.A0);
            c.V1 = c.V1 >> 31;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0u)
            {
                c.A3 = 1310720u;
            }
            else
            {
                c.A3 = 1310720u;
                c.A3 = c.A3 | 5140u;
                c.A2 = 5242880u;
                c.A2 = c.A2 | 20560u;
                // Multiplying by 0x88888889, adding the dividend to HI, shifting right 5 and
                // subtracting the sign divides counter*128 by 60, truncating toward zero. Counter
                // 30 gives 3840/60 = 64 and counter 60 gives 128, so A2 stays within 0–128 while
                // the counter stays within 0–60.
                c.V0 = 2290614272u;
                c.V0 = c.V0 | 34953u;
                c.V1 = c.A0 << 7;
                long a = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)a;
                c.HI = (uint)(a >> 32);
                c.A0 = c.S6;
                c.A1 = c.SP + 24u;
                // The rectangle at SP+24 is (x, y-14) with width 384 and height 20, followed by
                // the words 0x141414 at +32 and 0x505050 at +36.
                c.V0 = c.S5 - 14u;
                m.WriteU16(c.SP + 26u, (ushort)c.V0);
                c.V0 = 384u;
                m.WriteU16(c.SP + 28u, (ushort)c.V0);
                c.V0 = 20u;
                m.WriteU16(c.SP + 24u, (ushort)c.S7);
                m.WriteU16(c.SP + 30u, (ushort)c.V0);
                m.WriteU32(c.SP + 32u, c.A3);
                m.WriteU32(c.SP + 36u, c.A2);
                c.T0 = c.HI;
                c.A2 = c.T0 + c.V1;
                c.A2 = (uint)((int)c.A2 >> 5);
                c.V1 = (uint)((int)c.V1 >> 31);
                c.A2 = c.A2 - c.V1;
                c.RA = 2147615368u;
                Dispatcher.Call(c, m, 2147923988u);
                c.A0 = c.S6;
                c.A1 = 544u;
                c.RA = 2147615380u;
                Dispatcher.Call(c, m, 2147998276u);
                c.T0 = m.ReadU32(c.SP + 96u);
            }
            // Builds S1 = base + 164*index + 4 from shifts and adds: 4T, then 5T, 40T, 41T and
            // 164T. Index 2 lands 332 + 4 = 336 bytes past 2149384192 - 10924.
            c.S1 = c.T0 << 2;
            c.S1 = c.S1 + c.T0;
            c.S1 = c.S1 << 3;
            c.S1 = c.S1 + c.T0;
            c.S1 = c.S1 << 2;
            c.S1 = c.S1 + 4u;
            c.T0 = 2149384192u;
            c.T0 = c.T0 - 10924u;
            c.S1 = c.S1 + c.T0;
            c.A0 = (uint)m.ReadU16(c.S1 + 152u);
            c.S0 = m.ReadU32(c.S1);
            // Only bit 15 of the halfword at record+152 is passed, so this lookup receives 0 or 1.
            c.A0 = c.A0 >> 15;
            c.RA = 2147615440u;
            Dispatcher.Call(c, m, 2147582604u);
            c.A0 = c.S0;
            c.S2 = c.V0;
            c.RA = 2147615452u;
            Dispatcher.Call(c, m, 2147582632u);
            c.A0 = c.S0;
            c.S4 = c.V0;
            c.RA = 2147615464u;
            Dispatcher.Call(c, m, 2147582716u);
            c.A0 = 2147811328u;
            c.A0 = c.A0 + 10636u;
            c.A1 = 2147811328u;
            c.A1 = c.A1 + 10640u;
            c.A2 = c.FP;
            c.A3 = 128u;
            c.S3 = c.V0;
            c.RA = 2147615496u;
            // The result of this call with the block constants, FP and 128 stays in S2 and is
            // passed at SP+16 to each of the three 2147611532 calls.
            Dispatcher.Call(c, m, 2147923272u);
            c.A0 = c.S6;
            c.A1 = c.S2;
            // The three values from the lookups are placed left to right. x starts at row x - 152
            // and advances by each call's returned V0, with 5 extra before the third.
            c.S0 = c.S7 - 152u;
            c.A2 = c.S0;
            c.A3 = c.S5;
            c.S2 = c.V0;
            m.WriteU32(c.SP + 16u, c.S2);
            c.RA = 2147615528u;
            Dispatcher.Call(c, m, 2147611532u);
            c.A0 = c.S6;
            c.A1 = c.S4;
            c.S0 = c.S0 + c.V0;
            c.A2 = c.S0;
            c.A3 = c.S5;
            m.WriteU32(c.SP + 16u, c.S2);
            c.RA = 2147615556u;
            Dispatcher.Call(c, m, 2147611532u);
            c.A0 = c.S6;
            c.A1 = c.S3;
            c.S0 = c.S0 + c.V0;
            c.A2 = c.S0 + 5u;
            c.A3 = c.S5;
            m.WriteU32(c.SP + 16u, c.S2);
            c.RA = 2147615584u;
            Dispatcher.Call(c, m, 2147611532u);
            // SP+24 is reused for a 9×12 rectangle at (x-165, y-9). Its word at +32 comes from
            // 2147880232 applied to the record's words at +140 and +4.
            c.V0 = c.S7 - 165u;
            m.WriteU16(c.SP + 24u, (ushort)c.V0);
            c.V0 = c.S5 - 9u;
            m.WriteU16(c.SP + 26u, (ushort)c.V0);
            c.V0 = 9u;
            m.WriteU16(c.SP + 28u, (ushort)c.V0);
            c.V0 = 12u;
            m.WriteU16(c.SP + 30u, (ushort)c.V0);
            c.A0 = m.ReadU32(c.S1 + 140u);
            c.A1 = m.ReadU32(c.S1 + 4u);
            c.RA = 2147615632u;
            Dispatcher.Call(c, m, 2147880232u);
            c.A0 = c.S6;
            c.A1 = c.SP + 24u;
            c.A2 = c.FP;
            m.WriteU32(c.SP + 32u, c.V0);
            c.RA = 2147615652u;
            Dispatcher.Call(c, m, 2147924744u);
            c.T0 = 2149384192u;
            c.T0 = c.T0 - 10924u;
            // Only when the halfword at base + 16408 equals the index is an extra element drawn.
            // The pointer returned by 2147995684 receives x-184, y-8, 14 and 8.
            c.V0 = (uint)(short)m.ReadU16(c.T0 + 16408u);
            c.T0 = m.ReadU32(c.SP + 96u);
            if (c.V0 != c.T0)
            {
                c.A1 = 2147811328u;
            }
            else
            {
                c.A1 = 2147811328u;
                c.A0 = 2147811328u;
                c.A0 = c.A0 + 10636u;
                c.A1 = c.A1 + 10648u;
                c.A2 = c.FP;
                c.A3 = 128u;
                c.RA = 2147615704u;
                Dispatcher.Call(c, m, 2147923272u);
                c.A0 = c.S6;
                c.A1 = c.V0;
                c.RA = 2147615716u;
                Dispatcher.Call(c, m, 2147995684u);
                c.V1 = c.S7 - 184u;
                m.WriteU16(c.V0, (ushort)c.V1);
                c.V1 = c.S5 - 8u;
                m.WriteU16(c.V0 + 2u, (ushort)c.V1);
                c.V1 = 14u;
                m.WriteU16(c.V0 + 4u, (ushort)c.V1);
                c.V1 = 8u;
                m.WriteU16(c.V0 + 6u, (ushort)c.V1);
            }
            c.A0 = 2147811328u;
            c.A0 = c.A0 + 10636u;
            c.A1 = 2147811328u;
            c.A1 = c.A1 + 10644u;
            c.A2 = c.FP;
            c.A3 = 128u;
            // Each drawn row ends with a 384×20 rectangle at SP+40, (x-192, y-14), which is passed
            // to 2148001664 with the latest 2147923272 result.
            c.V0 = c.S7 - 192u;
            m.WriteU16(c.SP + 40u, (ushort)c.V0);
            c.V0 = 384u;
            m.WriteU16(c.SP + 44u, (ushort)c.V0);
            c.V0 = c.S5 - 14u;
            m.WriteU16(c.SP + 42u, (ushort)c.V0);
            c.V0 = 20u;
            m.WriteU16(c.SP + 46u, (ushort)c.V0);
            c.RA = 2147615808u;
            Dispatcher.Call(c, m, 2147923272u);
            c.A0 = c.S6;
            c.A1 = c.V0;
            c.A2 = c.SP + 40u;
            c.RA = 2147615824u;
            Dispatcher.Call(c, m, 2148001664u);
            goto L1;
        L0:
            m.WriteU16(c.V0 - 27384u, (ushort)0);
        L1:
            c.RA = m.ReadU32(c.SP + 84u);
            c.FP = m.ReadU32(c.SP + 80u);
            c.S7 = m.ReadU32(c.SP + 76u);
            c.S6 = m.ReadU32(c.SP + 72u);
            c.S5 = m.ReadU32(c.SP + 68u);
            c.S4 = m.ReadU32(c.SP + 64u);
            c.S3 = m.ReadU32(c.SP + 60u);
            c.S2 = m.ReadU32(c.SP + 56u);
            c.S1 = m.ReadU32(c.SP + 52u);
            c.S0 = m.ReadU32(c.SP + 48u);
            c.V0 = 1u;
            c.SP = c.SP + 88u;
        }

        /// <summary>
        /// Calls 2147929548 on the block with the constant 2147614720 + 408 and A2 = 0, then clears
        /// the halfword at A0. It sets the counter to 0xFFFF, which is -1 as a signed halfword, so
        /// rows skip the extra rectangle until entry_8002055C steps the counter to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80020490(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A0 = 2147811328u;
            c.A1 = 2147614720u;
            c.A0 = c.A0 + 10584u;
            c.A1 = c.A1 + 408u;
            m.WriteU32(c.SP + 20u, c.RA);
            c.A2 = 0u;
            c.RA = 2147615928u;
            Dispatcher.Call(c, m, 2147929548u);
            c.V1 = 2148270080u;
            m.WriteU16(c.S0, (ushort)0);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.V0 = uint.MaxValue;
            m.WriteU16(c.V1 - 27384u, (ushort)c.V0);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Stores the low 16 bits of A1 and A2 at block+16 and block+18; entry_8002068C reads them
        /// back as its base x and y.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800204D8(CpuContext c, IMemory m)
        {
            c.V0 = 2147811328u;
            c.V0 = c.V0 + 10584u;
            m.WriteU16(c.V0 + 16u, (ushort)c.A1);
            m.WriteU16(c.V0 + 18u, (ushort)c.A2);
        }

        /// <summary>
        /// Copies the signed count at 2149384192 - 10924 into the halfword at A0 and stores A1 at
        /// A0+4. With a positive count it also writes the count to block+0, calls 2147929712 on the
        /// block, and lowers block+6 to count-1 unless it is already below the count. Count 5 turns
        /// 7 into 4 and leaves 3 as it is. A count of zero or less leaves the block untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800204EC(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            c.V0 = 2149384192u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = (uint)(short)m.ReadU16(c.V0 - 10924u);
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 28u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            if ((int)c.S0 <= 0)
            {
                m.WriteU32(c.S2 + 4u, c.A1);
            }
            else
            {
                m.WriteU32(c.S2 + 4u, c.A1);
                c.V0 = 2147811328u;
                c.S1 = c.V0 + 10584u;
                c.A0 = c.S1;
                m.WriteU16(c.V0 + 10584u, (ushort)c.S0);
                c.RA = 2147616040u;
                Dispatcher.Call(c, m, 2147929712u);
                c.V0 = (uint)(short)m.ReadU16(c.S1 + 6u);
                c.V0 = (uint)((int)c.V0 < (int)c.S0 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = c.S0 - 1u;
                }
                else
                {
                    c.V0 = c.S0 - 1u;
                    m.WriteU16(c.S1 + 6u, (ushort)c.V0);
                }
            }
            m.WriteU16(c.S2, (ushort)c.S0);
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Steps or resets the counter, then, when the halfword at A0 is positive, maps the result
        /// of 2147930052 (block, A1) to V0. Values of zero or more, and -5 or less, are stored at
        /// A0+2 and returned, while -1 returns -2. The values -2, -3 and -4 return -1; -3 also
        /// calls 2147878976 with 6. -2 calls 2147610384 and then 2147878976 with 1, but only when
        /// bit 16 of the word at A1+4 is set. A zero or negative count returns -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8002055C(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 40u;
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A0;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A1;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = uint.MaxValue;
            m.WriteU32(c.SP + 32u, c.RA);
            if (c.A2 == 0u)
            {
                m.WriteU32(c.SP + 20u, c.S1);
            }
            else
            {
                m.WriteU32(c.SP + 20u, c.S1);
                // With A2 non-zero the counter counts 0 to 60 and wraps: 60 becomes 61, fails the
                // < 61 test and is written as 0, and -1 becomes 0. With A2 zero the counter is set
                // to -1.
                c.V1 = 2148270080u;
                c.V0 = (uint)m.ReadU16(c.V1 - 27384u);
                c.V0 = c.V0 + 1u;
                m.WriteU16(c.V1 - 27384u, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V0 < 61 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    goto L0;
                }
                m.WriteU16(c.V1 - 27384u, (ushort)0);
                goto L0;
            }
            c.V0 = 2148270080u;
            m.WriteU16(c.V0 - 27384u, (ushort)c.S0);
        L0:
            c.V0 = (uint)(short)m.ReadU16(c.S3);
            if ((int)c.V0 <= 0)
            {
                c.V0 = 2147811328u;
            }
            else
            {
                c.V0 = 2147811328u;
                c.S1 = c.V0 + 10584u;
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.RA = 2147616220u;
                Dispatcher.Call(c, m, 2147930052u);
                c.V1 = c.V0;
                c.V0 = 4294967293u;
                if (c.V1 == c.V0)
                {
                    c.V0 = (uint)((int)c.V1 < -2 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 < -2 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 4294967292u;
                    }
                    else
                    {
                        c.V0 = 4294967292u;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = c.S0;
                            goto L4;
                        }
                        c.V0 = c.S0;
                        m.WriteU16(c.S3 + 2u, (ushort)c.V1);
                        goto L2;
                    }
                    c.V0 = 4294967294u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = uint.MaxValue;
                        goto L1;
                    }
                    c.V0 = uint.MaxValue;
                    if (c.V1 == c.V0)
                    {
                        c.S0 = 4294967294u;
                        goto L3;
                    }
                    c.S0 = 4294967294u;
                    m.WriteU16(c.S3 + 2u, (ushort)c.V1);
                    goto L2;
                }
                c.A0 = 6u;
                c.RA = 2147616296u;
                Dispatcher.Call(c, m, 2147878976u);
                c.V0 = c.S0;
                goto L4;
            L1:
                c.V0 = m.ReadU32(c.S2 + 4u);
                c.V1 = 65536u;
                c.V0 = c.V0 & c.V1;
                if (c.V0 == 0u)
                {
                    c.A0 = 2149384192u;
                    goto L3;
                }
                c.A0 = 2149384192u;
                c.A0 = c.A0 - 26400u;
                c.A0 = c.A0 + 15476u;
                // Passes the halfword at block+6, with the constant address 2149384192 - 26400 +
                // 15476 and A2 = 0.
                c.A1 = (uint)(short)m.ReadU16(c.S1 + 6u);
                c.A2 = 0u;
                c.RA = 2147616344u;
                Dispatcher.Call(c, m, 2147610384u);
                c.A0 = 1u;
                c.RA = 2147616352u;
                Dispatcher.Call(c, m, 2147878976u);
                c.V0 = c.S0;
                goto L4;
            L2:
                c.S0 = c.V1;
            }
        L3:
            c.V0 = c.S0;
        L4:
            c.RA = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// With a positive count at A0 it calls 2147931404 on the block. Otherwise it calls
        /// 2147611936 with the caller's A1, the constant 2149318656 + 12480, base x - 152, base y +
        /// 64 and the word 0xF0780A at SP+16. A base of (200, 40) gives (48, 104).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8002068C(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 24u, c.RA);
            c.V0 = (uint)(short)m.ReadU16(c.A0);
            if ((int)c.V0 > 0)
            {
                c.A0 = 2147811328u;
            }
            else
            {
                c.A0 = 2147811328u;
                c.V0 = 15728640u;
                c.V0 = c.V0 | 30730u;
                c.A0 = c.A1;
                c.A1 = 2149318656u;
                c.A1 = c.A1 + 12480u;
                m.WriteU32(c.SP + 16u, c.V0);
                c.V0 = 2147811328u;
                c.V0 = c.V0 + 10584u;
                c.A2 = (uint)(short)m.ReadU16(c.V0 + 16u);
                c.A3 = (uint)(short)m.ReadU16(c.V0 + 18u);
                c.A2 = c.A2 - 152u;
                c.A3 = c.A3 + 64u;
                c.RA = 2147616472u;
                Dispatcher.Call(c, m, 2147611936u);
                goto L0;
            }
            c.A0 = c.A0 + 10584u;
            c.RA = 2147616488u;
            Dispatcher.Call(c, m, 2147931404u);
        L0:
            c.RA = m.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }
    }
}
