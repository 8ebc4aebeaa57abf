// RecompOne Runtime - Auto-generated
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Has an empty body, so a call through it changes neither registers nor memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004A918(CpuContext c, IMemory m)
        {
        }

        // func_8004A920
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004A920(CpuContext c, IMemory m)
        {
            // Stack frame
            c.SP -= 24u;

            // Loads the two global pointers kept 28508 and 28512 bytes below 2149384192. S0 keeps
            // that base because it survives the dispatched call, so the second pointer can be read
            // again afterwards. The method arms a countdown that func_8004A990 decrements, then
            // sets three fields of the structure 1100 bytes into the second pointer's object.
            c.V0 = 2149384192u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 2149384192u;
            c.A1 = 2147876864u;
            c.V0 = m.ReadU32(c.V0 - 28508u);
            c.A0 = m.ReadU32(c.S0 - 28512u);
            // Adding the sign-extended -20632 subtracts it, giving A1 = 2147876864 - 20632 =
            // 2147856232 as the second argument of the call below.
            c.A1 = c.A1 + unchecked((uint)(short)(-20632));
            m.WriteU32(c.SP + 20u, c.RA);
            c.V1 = m.ReadU32(c.V0 + 456u);
            c.V0 = 24u;
            c.A0 = c.A0 + 1100u;
            // Stores 24 in the halfword at offset 20 of the object referenced from offset 456.
            // func_8004A990 counts this halfword down once per call and acts when it reaches zero.
            m.WriteU16(c.V1 + 20u, (ushort)c.V0);
            c.RA = 2147789144u;
            Dispatcher.Call(c, m, 2147956040u);
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 26400u;
            // The pointer is read again through S0 because A0 and V1 are not kept across the call.
            c.V1 = m.ReadU32(c.S0 - 28512u);
            // The stored address is 2149384192 - 26400 + 31887 = 2149389679, the same address
            // func_8004A990 passes as a second argument on its success path.
            c.V0 = c.V0 + 31887u;
            c.V1 = c.V1 + 1100u;
            m.WriteU32(c.V1 + 36u, c.V0);
            c.V0 = 11u;
            // Halfwords 11 at offset 30 and 256 at offset 32 of the same structure complete the
            // setup.
            m.WriteU16(c.V1 + 30u, (ushort)c.V0);
            c.V0 = 256u;
            m.WriteU16(c.V1 + 32u, (ushort)c.V0);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP += 24u;
            return;
        }

        // func_8004A990
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004A990(CpuContext c, IMemory m)
        {
            // Advances the countdown armed by func_8004A920, then checks a routine on the
            // offset-1100 structure. V0 returns 1 only when that routine reports 0 and the
            // follow-up calls run, and 0 for every other outcome. S2 builds that result and starts
            // at 0 in both branches below.
            c.V0 = 2149384192u;
            c.V0 = m.ReadU32(c.V0 - 28508u);
            // Stack frame
            c.SP -= 40u;

            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 32u, c.RA);
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            c.A0 = m.ReadU32(c.V0 + 456u);
            c.S1 = c.V0 + 424u;
            // The signed copy decides whether the countdown is running. The unsigned copy in V1 is
            // what gets decremented, so a count of 0 or below is left unchanged.
            c.V0 = (uint)(int)(short)m.ReadU16(c.A0 + 20u);
            c.V1 = m.ReadU16(c.A0 + 20u);
            if ((int)c.V0 <= 0)
            {
                c.S2 = 0u;
            }
            else
            {
                c.S2 = 0u;
                c.V0 = c.V1 - 1u;
                m.WriteU16(c.A0 + 20u, (ushort)c.V0);
                // Shifting by 16 tests only the stored low halfword. For example, a count of 1
                // becomes 0 and runs the block, while 2 becomes 1 and does not.
                c.V0 = c.V0 << 16;
                if (c.V0 == 0u)
                {
                    c.S3 = 2149384192u;
                    c.S0 = 2149384192u;
                    c.A0 = m.ReadU32(c.S0 - 28512u);
                    c.A0 = c.A0 + 1100u;
                    c.RA = 2147789292u;
                    // When the countdown expires, a routine runs on the offset-1100 structure.
                    // Then the address func_8004A920 stored at its offset 36 is passed on, and the
                    // returned low halfword is stored at offset 28.
                    Dispatcher.Call(c, m, 2147956300u);
                    c.S0 = m.ReadU32(c.S0 - 28512u);
                    c.S0 = c.S0 + 1100u;
                    c.A0 = m.ReadU32(c.S0 + 36u);
                    c.RA = 2147789316u;
                    Dispatcher.Call(c, m, 2148061124u);
                    m.WriteU16(c.S0 + 28u, (ushort)c.V0);
                }
            }
            c.S3 = 2149384192u;
            c.A0 = m.ReadU32(c.S3 - 28512u);
            c.A1 = c.S1;
            c.A0 = c.A0 + 1100u;
            c.RA = 2147789340u;
            // Runs on every call, whether or not the countdown expired. A1 is the address 424
            // bytes into the first global object, and the value returned in V0 chooses among the
            // three outcomes below.
            Dispatcher.Call(c, m, 2147956512u);
            c.V1 = c.V0;
            c.V0 = uint.MaxValue;
            // A result of -1 (uint.MaxValue) calls 2147878976 with 0 and returns 0. Any other
            // negative result returns 0 with no call.
            if (c.V1 == c.V0)
            {
                c.A0 = 0u;
                c.RA = 2147789388u;
                Dispatcher.Call(c, m, 2147878976u);
                c.V0 = c.S2;
            }
            else if ((int)c.V1 < 0)
            {
                c.V0 = c.S2;
            }
            else
            {
                c.V0 = c.S2;
                // Only a result of exactly 0 takes the success path; a positive result falls
                // through and returns 0.
                if (c.V1 == 0u)
                {
                    // Calls 2147878976 with 3, then twice obtains an object from 2147870564 and
                    // passes an address inside it as the first argument to 2148060892.
                    c.A0 = 3u;
                    c.RA = 2147789404u;
                    Dispatcher.Call(c, m, 2147878976u);
                    c.S0 = 2149384192u;
                    c.RA = 2147789412u;
                    Dispatcher.Call(c, m, 2147870564u);
                    // The first object gets, at its offset 24, the call's first argument; the
                    // second argument is the address 2149389679 that func_8004A920 also stores.
                    c.A0 = c.V0 + 24u;
                    c.S0 = c.S0 - 26400u;
                    c.A1 = c.S0 + 31887u;
                    c.RA = 2147789428u;
                    Dispatcher.Call(c, m, 2148060892u);
                    // S2 is set after the first pair of calls, so this branch reports 1.
                    c.S2 = 1u;
                    c.RA = 2147789436u;
                    Dispatcher.Call(c, m, 2147870564u);
                    // S0 moves from 2149384192 - 26400 by another 49020. The word at its offset 92
                    // goes to offset 20 of the second object, and the addresses 1340 and 236 past
                    // S0 become the next call's two arguments.
                    c.V1 = 49020u;
                    c.S0 = c.S0 + c.V1;
                    c.A0 = c.S0 + 1340u;
                    c.V1 = m.ReadU32(c.S0 + 92u);
                    c.A1 = c.S0 + 236u;
                    m.WriteU32(c.V0 + 20u, c.V1);
                    c.RA = 2147789464u;
                    Dispatcher.Call(c, m, 2148060892u);
                    c.A0 = m.ReadU32(c.S3 - 28512u);
                    c.A0 = c.A0 + 1100u;
                    c.RA = 2147789476u;
                    // Last, the offset-1100 structure is passed to 2147956448. Then the first
                    // global, with A1 = 2147876864 - 20216 = 2147856648, is passed to 2147779492.
                    Dispatcher.Call(c, m, 2147956448u);
                    c.V0 = 2149384192u;
                    c.A1 = 2147876864u;
                    c.A0 = m.ReadU32(c.V0 - 28508u);
                    c.A1 = c.A1 + unchecked((uint)(short)(-20216));
                    c.RA = 2147789496u;
                    Dispatcher.Call(c, m, 2147779492u);
                    c.V0 = c.S2;
                }
            }
            c.RA = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP += 40u;
            return;
        }

        // func_8004AAD8
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004AAD8(CpuContext c, IMemory m)
        {
            // Forwards the word at offset 8 of the object in A0 to 2147957500 as the second
            // argument, with the offset-1100 structure of the second global as the first.
            c.V0 = 2149384192u;
            c.V0 = m.ReadU32(c.V0 - 28512u);
            // Stack frame
            c.SP -= 24u;

            m.WriteU32(c.SP + 16u, c.RA);
            // A1 must be read here, before A0 is replaced with the structure address.
            c.A1 = m.ReadU32(c.A0 + 8u);
            c.A0 = c.V0 + 1100u;
            c.RA = 2147789556u;
            Dispatcher.Call(c, m, 2147957500u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP += 24u;
            return;
        }

        // func_8004AB04
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004AB04(CpuContext c, IMemory m)
        {
            // Stack frame
            c.SP -= 88u;

            // Takes a code in A0, a record pointer in A1 and an index in A2, and fills a stack
            // buffer. V0 returns 1 when the code is 8 and 0 otherwise; code 4 may also make a
            // further call. S5 holds the result and starts at 0.
            m.WriteU32(c.SP + 64u, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 60u, c.S1);
            c.S1 = c.A1;
            m.WriteU32(c.SP + 80u, c.S6);
            c.S6 = c.A2;
            m.WriteU32(c.SP + 76u, c.S5);
            c.S5 = 0u;
            c.A0 = c.SP + 24u;
            c.A1 = 6u;
            m.WriteU32(c.SP + 84u, c.RA);
            m.WriteU32(c.SP + 72u, c.S4);
            m.WriteU32(c.SP + 68u, c.S3);
            m.WriteU32(c.SP + 56u, c.S0);
            // From the record: S4 is the signed halfword at 14 plus 8, S3 the word at 4, and S0
            // the pointer at offset 0.
            c.V0 = (uint)(int)(short)m.ReadU16(c.S1 + 14u);
            c.S3 = m.ReadU32(c.S1 + 4u);
            c.S0 = m.ReadU32(c.S1);
            c.S4 = c.V0 + 8u;
            c.RA = 2147789652u;
            // Runs for every code: 2147921000 gets the buffer at SP+24 and 6, then the byte 28
            // bytes into that buffer is set to 1. The buffer later goes to the code-4 call as A2.
            Dispatcher.Call(c, m, 2147921000u);
            c.A2 = c.SP + 24u;
            c.V0 = 1u;
            m.WriteU8(c.A2 + 28u, (byte)c.V0);
            c.V0 = 4u;
            if (c.S2 == c.V0)
            {
                c.V0 = 8u;
                c.V1 = (uint)(int)(short)m.ReadU16(c.S0 + 38u);
                // V0 is 1 when the halfword at 38 is not negative, and V1 is 1 when it is below
                // -1. So the call below is skipped only when that halfword is exactly -1.
                c.V0 = ~(0u | c.V1);
                c.V0 = c.V0 >> 31;
                c.V1 = (uint)(((int)c.V1 < -1) ? 1 : 0);
                c.V0 = c.V0 | c.V1;
                if (c.V0 == 0u)
                {
                    c.A1 = c.S3;
                    c.V0 = c.S5;
                }
                else
                {
                    c.A1 = c.S3;
                    c.V0 = (uint)(int)(short)m.ReadU16(c.S0 + 36u);
                    c.V1 = (uint)(int)(short)m.ReadU16(c.S0 + 20u);
                    // Divides the halfword at 36, scaled by 128, by the halfword at 20, using a
                    // signed divide that runs only for a nonzero divisor.
                    c.V0 = 0u | (c.V0 << 7);
                    if (c.V1 != 0u)
                    {
                        if (c.V0 == 2147483648u && c.V1 == uint.MaxValue)
                        {
                            // The one overflowing pair, 2147483648 divided by -1, gets quotient
                            // 2147483648 and remainder 0 without dividing.
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                    c.V0 = c.LO;
                    // Multiplies the quotient by the record's halfword at 16, then shifts right by
                    // 7 with sign. Example: 100 and 50 give 12800 / 50 = 256. With 30 at offset
                    // 16, 256 * 30 = 7680, and 7680 >> 7 = 60. So the value at 16 is scaled by the
                    // ratio of the halfwords at 36 and 20.
                    c.V1 = (uint)(int)(short)m.ReadU16(c.S1 + 16u);
                    long product = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    // A0 is the 32-byte entry for the index, starting 316 bytes into the second
                    // global; index 2 gives 316 + 64 = 380. A1 is the record's word at 4, A2 the
                    // buffer and A3 34. The stack slots at SP+16 and SP+20 carry S4 and the scaled
                    // value.
                    c.A0 = c.S6 << 5;
                    c.A0 = c.A0 + 316u;
                    c.V0 = 2149384192u;
                    c.V0 = m.ReadU32(c.V0 - 28512u);
                    c.A3 = 34u;
                    m.WriteU32(c.SP + 16u, c.S4);
                    c.A0 = c.A0 + c.V0;
                    c.V1 = c.LO;
                    c.V0 = (uint)((int)c.V1 >> 7);
                    m.WriteU32(c.SP + 20u, c.V0);
                    c.RA = 2147789800u;
                    Dispatcher.Call(c, m, 2147784164u);
                    c.V0 = c.S5;
                }
            }
            else
            {
                // Code 8 returns 1 without a further call; any code other than 4 or 8 returns 0.
                c.V0 = 8u;
                if (c.S2 == c.V0)
                {
                    c.V0 = c.S5;
                    c.S5 = 1u;
                    c.V0 = c.S5;
                }
                else
                {
                    c.V0 = c.S5;
                }
            }
            c.RA = m.ReadU32(c.SP + 84u);
            c.S6 = m.ReadU32(c.SP + 80u);
            c.S5 = m.ReadU32(c.SP + 76u);
            c.S4 = m.ReadU32(c.SP + 72u);
            c.S3 = m.ReadU32(c.SP + 68u);
            c.S2 = m.ReadU32(c.SP + 64u);
            c.S1 = m.ReadU32(c.SP + 60u);
            c.S0 = m.ReadU32(c.SP + 56u);
            c.SP += 88u;
            return;
        }

        // func_8004AC20
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004AC20(CpuContext c, IMemory m)
        {
            // Stack frame
            c.SP -= 48u;

            // For each index 0 to 3, fills the four-word array at A0 with the smallest unsigned
            // value that 2147868052 returns over a table of entries plus one extra entry. The
            // table starts at 2149384192 - 26400 + 50600, and its signed halfword count is at
            // offset 4.
            m.WriteU32(c.SP + 40u, c.S6);
            c.S6 = c.A0;
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 26400u;
            c.V1 = 50600u;
            m.WriteU32(c.SP + 36u, c.S5);
            c.S5 = c.V0 + c.V1;
            c.V1 = uint.MaxValue;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = 3u;
            c.V0 = c.S6 + 12u;
            m.WriteU32(c.SP + 44u, c.RA);
            m.WriteU32(c.SP + 32u, c.S4);
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            // Writes uint.MaxValue downward from offset 12. S2 counts 3, 2, 1, 0, so exactly four
            // words are reset before it goes negative. Starting at the maximum lets any smaller
            // first result replace it.
            while (true)
            {
                m.WriteU32(c.V0, c.V1);
                c.S2 = c.S2 - 1u;
                if ((int)c.S2 < 0)
                {
                    break;
                }
                c.V0 = c.V0 - 4u;
                // Irq.Poll is invoked on each pass of every loop in this method.
                Irq.Poll(c, m);
            }
            c.V0 = c.V0 - 4u;
            c.S2 = 0u;
            c.S4 = 8u;
            while (true)
            {
                c.V0 = (uint)(int)(short)m.ReadU16(c.S5 + 4u);
                c.V0 = (uint)(((int)c.S2 < (int)c.V0) ? 1 : 0);
                // Stops when the entry number reaches the count, so a count of 0 or below skips
                // the table. S1 is cleared on the way out because the last loop reuses it as the
                // index.
                if (c.V0 == 0u)
                {
                    c.S1 = 0u;
                    break;
                }
                c.S1 = 0u;
                // Entries start 8 bytes into the table and are 20 bytes apart, so entry 2 is at
                // offset 48.
                c.S3 = c.S4;
                c.S0 = c.S6;
                while (true)
                {
                    c.V0 = (uint)(((int)c.S1 < 4) ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.A0 = c.S5 + c.S3;
                        break;
                    }
                    c.A0 = c.S5 + c.S3;
                    c.A1 = c.S1;
                    c.RA = 2147789996u;
                    Dispatcher.Call(c, m, 2147868052u);
                    c.V1 = m.ReadU32(c.S0);
                    // The comparison is unsigned: a smaller returned value replaces the stored
                    // one, and an equal value leaves it unchanged.
                    c.V1 = (uint)((c.V0 < c.V1) ? 1 : 0);
                    if (c.V1 != 0u)
                    {
                        m.WriteU32(c.S0, c.V0);
                    }
                    c.S0 = c.S0 + 4u;
                    c.S1 = c.S1 + 1u;
                    Irq.Poll(c, m);
                }
                c.S4 = c.S4 + 20u;
                c.S2 = c.S2 + 1u;
                Irq.Poll(c, m);
            }
            // After the counted entries, the entry 208 bytes into the table is checked the same
            // way for all four indexes.
            c.S0 = c.S6;
            while (true)
            {
                c.V0 = (uint)(((int)c.S1 < 4) ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.A0 = c.S5 + 208u;
                    break;
                }
                c.A0 = c.S5 + 208u;
                c.A1 = c.S1;
                c.RA = 2147790068u;
                Dispatcher.Call(c, m, 2147868052u);
                c.V1 = m.ReadU32(c.S0);
                c.V1 = (uint)((c.V0 < c.V1) ? 1 : 0);
                if (c.V1 != 0u)
                {
                    m.WriteU32(c.S0, c.V0);
                }
                c.S0 = c.S0 + 4u;
                c.S1 = c.S1 + 1u;
                Irq.Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP + 44u);
            c.S6 = m.ReadU32(c.SP + 40u);
            c.S5 = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP += 48u;
            return;
        }

        // func_8004AD40
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004AD40(CpuContext c, IMemory m)
        {
            // Writes a fixed word at offset 0 of the block in A0. Each word at offsets 4 to 20
            // then gets one of two fixed values, the one built in S3 or the one in S4. A1 picks
            // the value at offset 20. For the others the choice compares the array in A3 with
            // 2147868052's results for the source in A2.
            c.V1 = 34865152u;
            c.V1 = c.V1 | 18010u;
            c.V0 = 39452672u;
            c.V0 = c.V0 | 23130u;
            // Stack frame
            c.SP -= 48u;

            m.WriteU32(c.SP + 36u, c.S5);
            c.S5 = c.A2;
            m.WriteU32(c.SP + 40u, c.RA);
            m.WriteU32(c.SP + 32u, c.S4);
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            m.WriteU32(c.A0, c.V1);
            // A nonzero A1 makes offset 20 hold the S3 value, and zero leaves the S4 value; both
            // branches store the S4 value first.
            if (c.A1 == 0u)
            {
                m.WriteU32(c.A0 + 20u, c.V0);
            }
            else
            {
                m.WriteU32(c.A0 + 20u, c.V0);
                c.V0 = 33619968u;
                c.V0 = c.V0 | 12384u;
                m.WriteU32(c.A0 + 20u, c.V0);
            }
            c.S1 = 0u;
            c.S4 = 39452672u;
            c.S4 = c.S4 | 23130u;
            c.S3 = 33619968u;
            c.S3 = c.S3 | 12384u;
            c.S2 = c.A3;
            c.S0 = c.A0;
            // Each index 0 to 3 first writes the S4 value in its slot. It overwrites it with the
            // S3 value unless the array word is unsigned-less than the returned value. Example:
            // array word 5 and result 7 keep S4, while array word 10 and result 7 give S3, as an
            // equal pair does.
            while (true)
            {
                c.A0 = c.S5;
                c.A1 = c.S1;
                m.WriteU32(c.S0 + 4u, c.S4);
                c.RA = 2147790264u;
                Dispatcher.Call(c, m, 2147868052u);
                c.V1 = m.ReadU32(c.S2);
                c.V1 = (uint)((c.V1 < c.V0) ? 1 : 0);
                if (c.V1 == 0u)
                {
                    m.WriteU32(c.S0 + 4u, c.S3);
                }
                c.S2 = c.S2 + 4u;
                c.S1 = c.S1 + 1u;
                c.V0 = (uint)(((int)c.S1 < 4) ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                // S0 advances only after the bound test, so the four slots are offsets 4, 8, 12
                // and 16.
                c.S0 = c.S0 + 4u;
                Irq.Poll(c, m);
            }
            c.S0 = c.S0 + 4u;
            c.RA = m.ReadU32(c.SP + 40u);
            c.S5 = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP += 48u;
            return;
        }
    }
}
