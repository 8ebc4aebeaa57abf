/*
 * Runs a per-object update on an emulated CPU context (c) and memory (m) for the object whose
 * address is in S2. Each of the five methods enters the same sequence at a later step, and all of
 * them finish by reloading S0–S3 and RA from a 40-byte stack frame and popping it. The steps are:
 * an optional modulo-3 counter, a state byte that picks a path, a choice of one of two records, a
 * lookup call whose result goes into S1, a wrapped-distance calculation, and a four-way dispatch
 * on a type nibble. The object fields at S2+256, 259, 261, 263 and 268, plus fixed global
 * addresses, are the state shared between the steps. Callers of the later entry points must
 * already have set the registers that the skipped steps would have set.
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
        /// Full entry point. A nonzero V0 on entry advances the counter at S2+263, and then the
        /// state handling runs. S1, S2 and S3 must be set, and the frame at SP must already hold
        /// the saved registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010BF0(CpuContext c, IMemory m)
        {
            // V0 on entry only decides whether the counter moves. V1 is loaded with 3, the wrap
            // limit, in both arms.
            if (c.V0 == 0u)
            {
                c.V1 = 3u;
            }
            else
            {
                c.V1 = 3u;
                c.V0 = ((uint)m.ReadU8(c.S2 + 263u));
                c.V0 = c.V0 + 1u;
                m.WriteU8(c.S2 + 263u, (byte)c.V0);
                // Masking to 8 bits makes 255+1 compare as 0, the same as the stored byte.
                c.V0 = c.V0 & 255u;
                if (c.V0 == c.V1)
                {
                    m.WriteU8(c.S2 + 263u, (byte)0);
                }
            }
            // State byte at S2+261. Value 1 leaves this if/else and reaches L5. Value 0 jumps to
            // the record lookup at L0. Value 2 takes the checks below. Any other value exits
            // through L6.
            c.V1 = ((uint)m.ReadU8(c.S2 + 261u));
            c.A0 = 1u;
            if (c.V1 == c.A0)
            {
                c.V0 = ((uint)((int)c.V1 < 2 ? 1 : 0));
            }
            else
            {
                c.V0 = ((uint)((int)c.V1 < 2 ? 1 : 0));
                // The byte is zero-extended, so "less than 2 and not 1" can only be 0 here.
                if (c.V0 != 0u)
                {
                    if (c.V1 == 0u)
                    {
                        c.A1 = (0x800E0000u);
                        goto L0;
                    }
                    c.A1 = (0x800E0000u);
                    goto L6;
                }
                // States from 3 to 255 fail this test and skip all the work.
                c.V0 = 2u;
                if (c.V1 != c.V0)
                {
                    goto L6;
                }
                // In state 2, a nonzero S1 resets the state to 0 and goes straight to the lookup,
                // keeping whatever index S2+268 already holds.
                if (c.S1 != 0u)
                {
                    m.WriteU8(c.S2 + 261u, (byte)0);
                }
                else
                {
                    // A nonzero S3 goes to L5, the same call that state 1 makes.
                    if (c.S3 != 0u)
                    {
                        goto L5;
                    }
                    // A nonzero byte at S2+259 keeps the current index at S2+268 and skips
                    // re-choosing it.
                    c.V0 = ((uint)m.ReadU8(c.S2 + 259u));
                    if (c.V0 != 0u)
                    {
                        c.A1 = (0x800E0000u);
                        goto L0;
                    }
                    c.A1 = (0x800E0000u);
                    c.V0 = 2148204544u;
                    c.V0 = ((uint)(sbyte)m.ReadU8(c.V0 - 25084u));
                    if (c.V0 == c.A0)
                    {
                        m.WriteU8(c.S2 + 268u, (byte)0);
                        goto L0;
                    }
                    m.WriteU8(c.S2 + 268u, ((byte)c.A0));
                }
                c.A1 = (0x800E0000u);
                L0:;
                // A1 becomes 0x800E0000 - 27392 = 0x800D9500, the base of the record table. S3 =
                // base + 46388 = 0x800E4A34 points to a second block that supplies A0 here and a
                // pointer at +16 later.
                c.A1 = c.A1 - 27392u;
                c.V0 = 46388u;
                c.S3 = c.A1 + c.V0;
                c.V0 = ((uint)m.ReadU8(c.S2 + 268u));
                c.A0 = (m.ReadU32(c.S3 + 28u));
                // Multiplies the index by 2880 using shifts: v*3, then *16 - *1 gives v*45, then
                // <<6 gives v*2880. Example: index 1 puts S0 at 0x800D9500 + 2880 + 392.
                c.V1 = c.V0 << 1;
                c.V1 = c.V1 + c.V0;
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 6;
                c.A1 = c.A1 + c.V0;
                c.S0 = c.A1 + 392u;
                // The call gets three arguments: A0 is the word at S3+28, A1 is the sign-extended
                // halfword at S0+1588, and A2 is the word at S0+1584. RA is set so the dispatcher
                // can return to the following step.
                c.A1 = ((uint)((short)m.ReadU16(c.S0 + 1588u)));
                c.A2 = (m.ReadU32(c.S0 + 1584u));
                c.RA = 2147552472u;
                Dispatcher.Call(c, m, 2147555268u);
                // The result is kept in S1 so it survives the later calls. The code reads it as a
                // record address with a halfword at +0 and words at +8 and +12.
                c.S1 = c.V0;
                // A zero result calls 2147549912 with the object in A0 and skips the distance and
                // dispatch steps entirely.
                if (c.S1 == 0u)
                {
                    c.A0 = c.S2;
                    c.RA = 2147552492u;
                    Dispatcher.Call(c, m, 2147549912u);
                    goto L6;
                }
                // A2 is re-read because Dispatcher.Call may have changed c.A2.
                c.A2 = (m.ReadU32(c.S0 + 1584u));
                // T0 is the word at S1+12 and A0 is the word at S1+8. A1 comes through the pointer
                // stored at S3+16 and is the amount added when a value lies below A0.
                c.T0 = (m.ReadU32(c.S1 + 12u));
                c.A0 = (m.ReadU32(c.S1 + 8u));
                c.V0 = (m.ReadU32(c.S3 + 16u));
                // A signed comparison is used. Any value below the start A0 is lifted by A1 before
                // A0 is subtracted, which measures a distance that wraps around. Example: A0=100,
                // A1=200, T0=50, A2=150 gives T0=150 and A2=50.
                c.V1 = ((uint)((int)c.T0 < (int)c.A0 ? 1 : 0));
                c.A1 = (m.ReadU32(c.V0));
                if (c.V1 == 0u)
                {
                    c.V0 = ((uint)((int)c.A2 < (int)c.A0 ? 1 : 0));
                }
                else
                {
                    c.V0 = ((uint)((int)c.A2 < (int)c.A0 ? 1 : 0));
                    c.T0 = c.T0 + c.A1;
                }
                if (c.V0 != 0u)
                {
                    c.A2 = c.A2 + c.A1;
                }
                c.T0 = c.T0 - c.A0;
                c.A2 = c.A2 - c.A0;
                // A zero distance in T0 stores 0 at 0x800E0000 - 29332 and skips the call, so that
                // call never receives a zero T0.
                if (c.T0 == 0u)
                {
                    c.S0 = (0x800E0000u);
                }
                else
                {
                    c.S0 = (0x800E0000u);
                    // Builds the 64-bit value A2<<12 across A0 (low) and A1 (high), sign-extended,
                    // and passes T0 sign-extended in A2/A3. Example: A2=50 gives A0=204800, A1=0.
                    // A2=-1 gives A0=0xFFFFF000, A1=0xFFFFFFFF.
                    c.A0 = c.A2;
                    c.A1 = ((uint)((int)c.A2 >> 31));
                    c.A2 = c.T0;
                    c.A3 = ((uint)((int)c.T0 >> 31));
                    c.A1 = c.A1 << 12;
                    c.V0 = c.A0 >> 20;
                    c.A1 = c.A1 | c.V0;
                    c.A0 = c.A0 << 12;
                    c.RA = 2147552600u;
                    Dispatcher.Call(c, m, 2148032644u);
                    // The call's V0 result goes to the same global that the zero case clears.
                    m.WriteU32(c.S0 - 29332u, c.V0);
                    goto L1;
                }
                m.WriteU32(c.S0 - 29332u, (uint)(sbyte)0);
                L1:;
                // The whole halfword at the start of the S1 record is copied to S2+256. Only its
                // low 4 bits pick the handler.
                c.V0 = ((uint)m.ReadU16(c.S1));
                c.V1 = c.V0 & 15u;
                m.WriteU16(c.S2 + 256u, ((ushort)c.V0));
                c.V0 = 1u;
                // Type 1 leaves this block and reaches the call to 2147553988. Type 0 goes to L2,
                // type 2 to L3 and type 3 to L4. Types 4 to 15 exit with no handler call.
                if (c.V1 == c.V0)
                {
                    c.V0 = ((uint)((int)c.V1 < 2 ? 1 : 0));
                }
                else
                {
                    c.V0 = ((uint)((int)c.V1 < 2 ? 1 : 0));
                    if (c.V0 != 0u)
                    {
                        if (c.V1 == 0u)
                        {
                            c.A0 = c.S2;
                            goto L2;
                        }
                        c.A0 = c.S2;
                        goto L6;
                    }
                    c.V0 = 2u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 3u;
                        goto L3;
                    }
                    c.V0 = 3u;
                    if (c.V1 == c.V0)
                    {
                        c.A0 = c.S2;
                        goto L4;
                    }
                    c.A0 = c.S2;
                    goto L6;
                    // Type 0 handler. A0 was set to the object before the jump, and A1 gets the
                    // record from S1.
                    L2:;
                    c.A1 = c.S1;
                    c.RA = 2147552700u;
                    Dispatcher.Call(c, m, 2147553704u);
                    goto L6;
                }
                // Type 1 handler, with the same object and record arguments.
                c.A0 = c.S2;
                c.A1 = c.S1;
                c.RA = 2147552720u;
                Dispatcher.Call(c, m, 2147553988u);
                goto L6;
                L3:;
                // Type 2 handler. V0 was set to 3 before the jump, but A0 and A1 are loaded here.
                c.A0 = c.S2;
                c.A1 = c.S1;
                c.RA = 2147552740u;
                Dispatcher.Call(c, m, 2147554168u);
                goto L6;
                L4:;
                // Type 3 handler. A0 already holds the object from the branch that jumped here.
                c.A1 = c.S1;
                c.RA = 2147552756u;
                Dispatcher.Call(c, m, 2147554664u);
                goto L6;
            }
            L5:;
            // Shared by state 1 and by state 2 when S1 is zero and S3 is nonzero. It receives only
            // the object in A0.
            c.A0 = c.S2;
            c.RA = 2147552772u;
            Dispatcher.Call(c, m, 2147555076u);
            L6:;
            // Every path ends here. It reloads RA and S3..S0 from SP+32 down to SP+16 and drops 40
            // bytes, so the frame must have been filled before entry.
            c.RA = (m.ReadU32(c.SP + 32u));
            c.S3 = (m.ReadU32(c.SP + 28u));
            c.S2 = (m.ReadU32(c.SP + 24u));
            c.S1 = (m.ReadU32(c.SP + 20u));
            c.S0 = (m.ReadU32(c.SP + 16u));
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Same sequence as func_80010BF0 but starting at the state byte, so the counter at S2+263
        /// is untouched and V0 on entry does not matter. S1, S2, S3 and the stack frame must
        /// already be set up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010C18(CpuContext c, IMemory m)
        {
            // State 1 falls through to L5, 0 goes to L0, 2 gets the extra checks, and any other
            // value exits.
            c.V1 = ((uint)m.ReadU8(c.S2 + 261u));
            c.A0 = 1u;
            if (c.V1 == c.A0)
            {
                c.V0 = ((uint)((int)c.V1 < 2 ? 1 : 0));
            }
            else
            {
                c.V0 = ((uint)((int)c.V1 < 2 ? 1 : 0));
                if (c.V0 != 0u)
                {
                    if (c.V1 == 0u)
                    {
                        c.A1 = (0x800E0000u);
                        goto L0;
                    }
                    c.A1 = (0x800E0000u);
                    goto L6;
                }
                c.V0 = 2u;
                if (c.V1 != c.V0)
                {
                    goto L6;
                }
                // In state 2 a nonzero S1 clears the state and keeps the current index at S2+268.
                if (c.S1 != 0u)
                {
                    m.WriteU8(c.S2 + 261u, (byte)0);
                }
                else
                {
                    if (c.S3 != 0u)
                    {
                        goto L5;
                    }
                    // A nonzero S2+259 skips re-choosing the index. Otherwise the global byte
                    // decides: 1 gives index 0, anything else gives A0, which is 1 here.
                    c.V0 = ((uint)m.ReadU8(c.S2 + 259u));
                    if (c.V0 != 0u)
                    {
                        c.A1 = (0x800E0000u);
                        goto L0;
                    }
                    c.A1 = (0x800E0000u);
                    c.V0 = 2148204544u;
                    c.V0 = ((uint)(sbyte)m.ReadU8(c.V0 - 25084u));
                    if (c.V0 == c.A0)
                    {
                        m.WriteU8(c.S2 + 268u, (byte)0);
                        goto L0;
                    }
                    m.WriteU8(c.S2 + 268u, ((byte)c.A0));
                }
                c.A1 = (0x800E0000u);
                L0:;
                // Table base 0x800D9500, second block at 0x800E4A34, and an index stride of 2880
                // bytes plus 392.
                c.A1 = c.A1 - 27392u;
                c.V0 = 46388u;
                c.S3 = c.A1 + c.V0;
                c.V0 = ((uint)m.ReadU8(c.S2 + 268u));
                c.A0 = (m.ReadU32(c.S3 + 28u));
                c.V1 = c.V0 << 1;
                c.V1 = c.V1 + c.V0;
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 6;
                c.A1 = c.A1 + c.V0;
                c.S0 = c.A1 + 392u;
                // Lookup arguments come from the selected record at +1588 (signed halfword) and
                // +1584 (word).
                c.A1 = ((uint)((short)m.ReadU16(c.S0 + 1588u)));
                c.A2 = (m.ReadU32(c.S0 + 1584u));
                c.RA = 2147552472u;
                Dispatcher.Call(c, m, 2147555268u);
                c.S1 = c.V0;
                // A zero lookup result hands the object to 2147549912 and exits.
                if (c.S1 == 0u)
                {
                    c.A0 = c.S2;
                    c.RA = 2147552492u;
                    Dispatcher.Call(c, m, 2147549912u);
                    goto L6;
                }
                // Wrapped distances: the end at S1+12 and the value at S0+1584 are each lifted by
                // the word behind S3+16 when below the start at S1+8.
                c.A2 = (m.ReadU32(c.S0 + 1584u));
                c.T0 = (m.ReadU32(c.S1 + 12u));
                c.A0 = (m.ReadU32(c.S1 + 8u));
                c.V0 = (m.ReadU32(c.S3 + 16u));
                c.V1 = ((uint)((int)c.T0 < (int)c.A0 ? 1 : 0));
                c.A1 = (m.ReadU32(c.V0));
                if (c.V1 == 0u)
                {
                    c.V0 = ((uint)((int)c.A2 < (int)c.A0 ? 1 : 0));
                }
                else
                {
                    c.V0 = ((uint)((int)c.A2 < (int)c.A0 ? 1 : 0));
                    c.T0 = c.T0 + c.A1;
                }
                if (c.V0 != 0u)
                {
                    c.A2 = c.A2 + c.A1;
                }
                c.T0 = c.T0 - c.A0;
                c.A2 = c.A2 - c.A0;
                // Zero distance clears the global at 0x800E0000 - 29332. Otherwise the shifted
                // 64-bit value and the sign-extended distance are passed on and the result is
                // stored there.
                if (c.T0 == 0u)
                {
                    c.S0 = (0x800E0000u);
                }
                else
                {
                    c.S0 = (0x800E0000u);
                    c.A0 = c.A2;
                    c.A1 = ((uint)((int)c.A2 >> 31));
                    c.A2 = c.T0;
                    c.A3 = ((uint)((int)c.T0 >> 31));
                    c.A1 = c.A1 << 12;
                    c.V0 = c.A0 >> 20;
                    c.A1 = c.A1 | c.V0;
                    c.A0 = c.A0 << 12;
                    c.RA = 2147552600u;
                    Dispatcher.Call(c, m, 2148032644u);
                    m.WriteU32(c.S0 - 29332u, c.V0);
                    goto L1;
                }
                m.WriteU32(c.S0 - 29332u, (uint)(sbyte)0);
                L1:;
                // The type nibble from the record's first halfword selects the handler for 0 to 3,
                // and the halfword is also copied to S2+256.
                c.V0 = ((uint)m.ReadU16(c.S1));
                c.V1 = c.V0 & 15u;
                m.WriteU16(c.S2 + 256u, ((ushort)c.V0));
                c.V0 = 1u;
                if (c.V1 == c.V0)
                {
                    c.V0 = ((uint)((int)c.V1 < 2 ? 1 : 0));
                }
                else
                {
                    c.V0 = ((uint)((int)c.V1 < 2 ? 1 : 0));
                    if (c.V0 != 0u)
                    {
                        if (c.V1 == 0u)
                        {
                            c.A0 = c.S2;
                            goto L2;
                        }
                        c.A0 = c.S2;
                        goto L6;
                    }
                    c.V0 = 2u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 3u;
                        goto L3;
                    }
                    c.V0 = 3u;
                    if (c.V1 == c.V0)
                    {
                        c.A0 = c.S2;
                        goto L4;
                    }
                    c.A0 = c.S2;
                    goto L6;
                    // Type 0 handler call.
                    L2:;
                    c.A1 = c.S1;
                    c.RA = 2147552700u;
                    Dispatcher.Call(c, m, 2147553704u);
                    goto L6;
                }
                // Type 1 handler call, reached by falling out of the if/else.
                c.A0 = c.S2;
                c.A1 = c.S1;
                c.RA = 2147552720u;
                Dispatcher.Call(c, m, 2147553988u);
                goto L6;
                L3:;
                // Type 2 handler call.
                c.A0 = c.S2;
                c.A1 = c.S1;
                c.RA = 2147552740u;
                Dispatcher.Call(c, m, 2147554168u);
                goto L6;
                L4:;
                // Type 3 handler call.
                c.A1 = c.S1;
                c.RA = 2147552756u;
                Dispatcher.Call(c, m, 2147554664u);
                goto L6;
            }
            L5:;
            // Object-only call for state 1, or state 2 with S1 zero and S3 nonzero.
            c.A0 = c.S2;
            c.RA = 2147552772u;
            Dispatcher.Call(c, m, 2147555076u);
            L6:;
            // Restores the saved registers from the 40-byte frame and pops it.
            c.RA = (m.ReadU32(c.SP + 32u));
            c.S3 = (m.ReadU32(c.SP + 28u));
            c.S2 = (m.ReadU32(c.SP + 24u));
            c.S1 = (m.ReadU32(c.SP + 20u));
            c.S0 = (m.ReadU32(c.SP + 16u));
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Entry at the state-2 test. The caller must already have V1 = the state byte and A0 = the
        /// value compared with the global byte, because A0 is also what gets written as the index.
        /// Any V1 other than 2 goes straight to the register restore.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010C40(CpuContext c, IMemory m)
        {
            c.V0 = 2u;
            if (c.V1 == c.V0)
            {
                // A nonzero S1 clears the state byte and reuses the existing index.
                if (c.S1 != 0u)
                {
                    m.WriteU8(c.S2 + 261u, (byte)0);
                }
                else
                {
                    // A nonzero S3 takes the object-only call at L5, which in this method sits
                    // inside the state-2 block.
                    if (c.S3 != 0u)
                    {
                        goto L5;
                    }
                    c.V0 = ((uint)m.ReadU8(c.S2 + 259u));
                    if (c.V0 != 0u)
                    {
                        c.A1 = (0x800E0000u);
                        goto L0;
                    }
                    c.A1 = (0x800E0000u);
                    c.V0 = 2148204544u;
                    // The global signed byte equal to A0 gives index 0, otherwise A0 itself is
                    // stored. Example: A0=1 and global 0 gives index 1.
                    c.V0 = ((uint)(sbyte)m.ReadU8(c.V0 - 25084u));
                    if (c.V0 == c.A0)
                    {
                        m.WriteU8(c.S2 + 268u, (byte)0);
                        goto L0;
                    }
                    m.WriteU8(c.S2 + 268u, ((byte)c.A0));
                }
                c.A1 = (0x800E0000u);
                L0:;
                // Computes the record address from the index at S2+268 with the 2880-byte stride,
                // then calls the lookup.
                c.A1 = c.A1 - 27392u;
                c.V0 = 46388u;
                c.S3 = c.A1 + c.V0;
                c.V0 = ((uint)m.ReadU8(c.S2 + 268u));
                c.A0 = (m.ReadU32(c.S3 + 28u));
                c.V1 = c.V0 << 1;
                c.V1 = c.V1 + c.V0;
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 6;
                c.A1 = c.A1 + c.V0;
                c.S0 = c.A1 + 392u;
                c.A1 = ((uint)((short)m.ReadU16(c.S0 + 1588u)));
                c.A2 = (m.ReadU32(c.S0 + 1584u));
                c.RA = 2147552472u;
                Dispatcher.Call(c, m, 2147555268u);
                c.S1 = c.V0;
                // A zero lookup result goes to 2147549912 with the object and then exits.
                if (c.S1 == 0u)
                {
                    c.A0 = c.S2;
                    c.RA = 2147552492u;
                    Dispatcher.Call(c, m, 2147549912u);
                    goto L6;
                }
                // Lifts values below the start by the wrap amount, then subtracts the start.
                // Example: start 100, wrap 200, end 50 gives a distance of 150.
                c.A2 = (m.ReadU32(c.S0 + 1584u));
                c.T0 = (m.ReadU32(c.S1 + 12u));
                c.A0 = (m.ReadU32(c.S1 + 8u));
                c.V0 = (m.ReadU32(c.S3 + 16u));
                c.V1 = ((uint)((int)c.T0 < (int)c.A0 ? 1 : 0));
                c.A1 = (m.ReadU32(c.V0));
                if (c.V1 == 0u)
                {
                    c.V0 = ((uint)((int)c.A2 < (int)c.A0 ? 1 : 0));
                }
                else
                {
                    c.V0 = ((uint)((int)c.A2 < (int)c.A0 ? 1 : 0));
                    c.T0 = c.T0 + c.A1;
                }
                if (c.V0 != 0u)
                {
                    c.A2 = c.A2 + c.A1;
                }
                c.T0 = c.T0 - c.A0;
                c.A2 = c.A2 - c.A0;
                // Only a nonzero distance reaches the call. Its result, or 0, goes to the global
                // at 0x800E0000 - 29332.
                if (c.T0 == 0u)
                {
                    c.S0 = (0x800E0000u);
                }
                else
                {
                    c.S0 = (0x800E0000u);
                    c.A0 = c.A2;
                    c.A1 = ((uint)((int)c.A2 >> 31));
                    c.A2 = c.T0;
                    c.A3 = ((uint)((int)c.T0 >> 31));
                    c.A1 = c.A1 << 12;
                    c.V0 = c.A0 >> 20;
                    c.A1 = c.A1 | c.V0;
                    c.A0 = c.A0 << 12;
                    c.RA = 2147552600u;
                    Dispatcher.Call(c, m, 2148032644u);
                    m.WriteU32(c.S0 - 29332u, c.V0);
                    goto L1;
                }
                m.WriteU32(c.S0 - 29332u, (uint)(sbyte)0);
                L1:;
                // The record's first halfword is saved to S2+256, and its low nibble picks one of
                // four handlers. Values 4 to 15 skip them.
                c.V0 = ((uint)m.ReadU16(c.S1));
                c.V1 = c.V0 & 15u;
                m.WriteU16(c.S2 + 256u, ((ushort)c.V0));
                c.V0 = 1u;
                if (c.V1 == c.V0)
                {
                    c.V0 = ((uint)((int)c.V1 < 2 ? 1 : 0));
                }
                else
                {
                    c.V0 = ((uint)((int)c.V1 < 2 ? 1 : 0));
                    if (c.V0 != 0u)
                    {
                        if (c.V1 == 0u)
                        {
                            c.A0 = c.S2;
                            goto L2;
                        }
                        c.A0 = c.S2;
                        goto L6;
                    }
                    c.V0 = 2u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 3u;
                        goto L3;
                    }
                    c.V0 = 3u;
                    if (c.V1 == c.V0)
                    {
                        c.A0 = c.S2;
                        goto L4;
                    }
                    c.A0 = c.S2;
                    goto L6;
                    // Type 0 handler.
                    L2:;
                    c.A1 = c.S1;
                    c.RA = 2147552700u;
                    Dispatcher.Call(c, m, 2147553704u);
                    goto L6;
                }
                // Type 1 handler.
                c.A0 = c.S2;
                c.A1 = c.S1;
                c.RA = 2147552720u;
                Dispatcher.Call(c, m, 2147553988u);
                goto L6;
                L3:;
                // Type 2 handler.
                c.A0 = c.S2;
                c.A1 = c.S1;
                c.RA = 2147552740u;
                Dispatcher.Call(c, m, 2147554168u);
                goto L6;
                L4:;
                // Type 3 handler. A0 was set before the jump.
                c.A1 = c.S1;
                c.RA = 2147552756u;
                Dispatcher.Call(c, m, 2147554664u);
                goto L6;
                L5:;
                // Object-only call for state 2 with S1 zero and S3 nonzero.
                c.A0 = c.S2;
                c.RA = 2147552772u;
                Dispatcher.Call(c, m, 2147555076u);
            }
            L6:;
            // Common exit: reload RA and S3..S0 and release the 40-byte frame.
            c.RA = (m.ReadU32(c.SP + 32u));
            c.S3 = (m.ReadU32(c.SP + 28u));
            c.S2 = (m.ReadU32(c.SP + 24u));
            c.S1 = (m.ReadU32(c.SP + 20u));
            c.S0 = (m.ReadU32(c.SP + 16u));
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Entry at the S3 test inside state 2. A nonzero S3 makes only the object-only call. A
        /// zero S3 re-chooses the index and runs the lookup and dispatch. A0 must hold the value
        /// compared with the global byte and stored as the index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010C5C(CpuContext c, IMemory m)
        {
            if (c.S3 == 0u)
            {
                // A nonzero S2+259 keeps the stored index and sets only the table base.
                c.V0 = ((uint)m.ReadU8(c.S2 + 259u));
                if (c.V0 != 0u)
                {
                    c.A1 = (0x800E0000u);
                }
                else
                {
                    c.A1 = (0x800E0000u);
                    c.V0 = 2148204544u;
                    c.V0 = ((uint)(sbyte)m.ReadU8(c.V0 - 25084u));
                    if (c.V0 == c.A0)
                    {
                        m.WriteU8(c.S2 + 268u, (byte)0);
                    }
                    else
                    {
                        m.WriteU8(c.S2 + 268u, ((byte)c.A0));
                        c.A1 = (0x800E0000u);
                    }
                }
                // Table base 0x800D9500. S3 = 0x800E4A34. The record sits at base + index*2880 +
                // 392.
                c.A1 = c.A1 - 27392u;
                c.V0 = 46388u;
                c.S3 = c.A1 + c.V0;
                c.V0 = ((uint)m.ReadU8(c.S2 + 268u));
                c.A0 = (m.ReadU32(c.S3 + 28u));
                c.V1 = c.V0 << 1;
                c.V1 = c.V1 + c.V0;
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 6;
                c.A1 = c.A1 + c.V0;
                c.S0 = c.A1 + 392u;
                c.A1 = ((uint)((short)m.ReadU16(c.S0 + 1588u)));
                c.A2 = (m.ReadU32(c.S0 + 1584u));
                c.RA = 2147552472u;
                Dispatcher.Call(c, m, 2147555268u);
                c.S1 = c.V0;
                // A zero lookup result calls 2147549912 with the object. The else branch holds all
                // the remaining work.
                if (c.S1 == 0u)
                {
                    c.A0 = c.S2;
                    c.RA = 2147552492u;
                    Dispatcher.Call(c, m, 2147549912u);
                }
                else
                {
                    // A2 is re-read after the call. Both the end at S1+12 and the value at S0+1584
                    // wrap by the word behind S3+16 before the start is subtracted.
                    c.A2 = (m.ReadU32(c.S0 + 1584u));
                    c.T0 = (m.ReadU32(c.S1 + 12u));
                    c.A0 = (m.ReadU32(c.S1 + 8u));
                    c.V0 = (m.ReadU32(c.S3 + 16u));
                    c.V1 = ((uint)((int)c.T0 < (int)c.A0 ? 1 : 0));
                    c.A1 = (m.ReadU32(c.V0));
                    if (c.V1 == 0u)
                    {
                        c.V0 = ((uint)((int)c.A2 < (int)c.A0 ? 1 : 0));
                    }
                    else
                    {
                        c.V0 = ((uint)((int)c.A2 < (int)c.A0 ? 1 : 0));
                        c.T0 = c.T0 + c.A1;
                    }
                    if (c.V0 != 0u)
                    {
                        c.A2 = c.A2 + c.A1;
                    }
                    c.T0 = c.T0 - c.A0;
                    c.A2 = c.A2 - c.A0;
                    // Zero distance clears the global. Otherwise the 64-bit A2<<12 and the
                    // sign-extended distance are passed on, and the result is stored.
                    if (c.T0 == 0u)
                    {
                        c.S0 = (0x800E0000u);
                    }
                    else
                    {
                        c.S0 = (0x800E0000u);
                        c.A0 = c.A2;
                        c.A1 = ((uint)((int)c.A2 >> 31));
                        c.A2 = c.T0;
                        c.A3 = ((uint)((int)c.T0 >> 31));
                        c.A1 = c.A1 << 12;
                        c.V0 = c.A0 >> 20;
                        c.A1 = c.A1 | c.V0;
                        c.A0 = c.A0 << 12;
                        c.RA = 2147552600u;
                        Dispatcher.Call(c, m, 2148032644u);
                        m.WriteU32(c.S0 - 29332u, c.V0);
                        goto L0;
                    }
                    m.WriteU32(c.S0 - 29332u, (uint)(sbyte)0);
                    L0:;
                    // Stores the record's first halfword at S2+256 and dispatches on its low
                    // nibble. Types 4 to 15 fall to L4 without a call.
                    c.V0 = ((uint)m.ReadU16(c.S1));
                    c.V1 = c.V0 & 15u;
                    m.WriteU16(c.S2 + 256u, ((ushort)c.V0));
                    c.V0 = 1u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = ((uint)((int)c.V1 < 2 ? 1 : 0));
                    }
                    else
                    {
                        c.V0 = ((uint)((int)c.V1 < 2 ? 1 : 0));
                        if (c.V0 != 0u)
                        {
                            if (c.V1 == 0u)
                            {
                                c.A0 = c.S2;
                                goto L1;
                            }
                            c.A0 = c.S2;
                            goto L4;
                        }
                        c.V0 = 2u;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 3u;
                            goto L2;
                        }
                        c.V0 = 3u;
                        if (c.V1 == c.V0)
                        {
                            c.A0 = c.S2;
                            goto L3;
                        }
                        c.A0 = c.S2;
                        goto L4;
                        // Type 0 handler.
                        L1:;
                        c.A1 = c.S1;
                        c.RA = 2147552700u;
                        Dispatcher.Call(c, m, 2147553704u);
                        goto L4;
                    }
                    // Type 1 handler.
                    c.A0 = c.S2;
                    c.A1 = c.S1;
                    c.RA = 2147552720u;
                    Dispatcher.Call(c, m, 2147553988u);
                    goto L4;
                    L2:;
                    // Type 2 handler.
                    c.A0 = c.S2;
                    c.A1 = c.S1;
                    c.RA = 2147552740u;
                    Dispatcher.Call(c, m, 2147554168u);
                    goto L4;
                    L3:;
                    // Type 3 handler. Control falls through to the exit.
                    c.A1 = c.S1;
                    c.RA = 2147552756u;
                    Dispatcher.Call(c, m, 2147554664u);
                }
            }
            else
            {
                // Nonzero S3: only the object is passed to 2147555076.
                c.A0 = c.S2;
                c.RA = 2147552772u;
                Dispatcher.Call(c, m, 2147555076u);
            }
            L4:;
            // Restores S0–S3 and RA from the frame and pops 40 bytes.
            c.RA = (m.ReadU32(c.SP + 32u));
            c.S3 = (m.ReadU32(c.SP + 28u));
            c.S2 = (m.ReadU32(c.SP + 24u));
            c.S1 = (m.ReadU32(c.SP + 20u));
            c.S0 = (m.ReadU32(c.SP + 16u));
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Entry after the index has been chosen. It stores the low byte of A0 as the index at
        /// S2+268, then runs the lookup, distance and type dispatch. S2, the stack frame and A0
        /// must be set by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010C90(CpuContext c, IMemory m)
        {
            m.WriteU8(c.S2 + 268u, ((byte)c.A0));
            c.A1 = (0x800E0000u);
            c.A1 = c.A1 - 27392u;
            c.V0 = 46388u;
            c.S3 = c.A1 + c.V0;
            // The index is read back from memory, so only the low 8 bits of A0 count. Example: A0
            // = 0x101 gives index 1 and an offset of 2880.
            c.V0 = ((uint)m.ReadU8(c.S2 + 268u));
            c.A0 = (m.ReadU32(c.S3 + 28u));
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 6;
            c.A1 = c.A1 + c.V0;
            c.S0 = c.A1 + 392u;
            // Lookup arguments: the word at 0x800E4A34+28, the signed halfword at record+1588 and
            // the word at record+1584.
            c.A1 = ((uint)((short)m.ReadU16(c.S0 + 1588u)));
            c.A2 = (m.ReadU32(c.S0 + 1584u));
            c.RA = 2147552472u;
            Dispatcher.Call(c, m, 2147555268u);
            c.S1 = c.V0;
            // A zero result calls 2147549912 with the object and skips everything else.
            if (c.S1 == 0u)
            {
                c.A0 = c.S2;
                c.RA = 2147552492u;
                Dispatcher.Call(c, m, 2147549912u);
            }
            else
            {
                // Wrapped distance. Example: start 100, wrap 200, value 150 gives 50. If the end
                // at S1+12 equals the start, the distance is 0.
                c.A2 = (m.ReadU32(c.S0 + 1584u));
                c.T0 = (m.ReadU32(c.S1 + 12u));
                c.A0 = (m.ReadU32(c.S1 + 8u));
                c.V0 = (m.ReadU32(c.S3 + 16u));
                c.V1 = ((uint)((int)c.T0 < (int)c.A0 ? 1 : 0));
                c.A1 = (m.ReadU32(c.V0));
                if (c.V1 == 0u)
                {
                    c.V0 = ((uint)((int)c.A2 < (int)c.A0 ? 1 : 0));
                }
                else
                {
                    c.V0 = ((uint)((int)c.A2 < (int)c.A0 ? 1 : 0));
                    c.T0 = c.T0 + c.A1;
                }
                if (c.V0 != 0u)
                {
                    c.A2 = c.A2 + c.A1;
                }
                c.T0 = c.T0 - c.A0;
                c.A2 = c.A2 - c.A0;
                // A zero distance stores 0 in the global at 0x800E0000 - 29332 instead of making
                // the call.
                if (c.T0 == 0u)
                {
                    c.S0 = (0x800E0000u);
                }
                else
                {
                    c.S0 = (0x800E0000u);
                    // The high word comes from the sign bits shifted left by 12, plus the top 12
                    // bits of A2. The low word is A2<<12.
                    c.A0 = c.A2;
                    c.A1 = ((uint)((int)c.A2 >> 31));
                    c.A2 = c.T0;
                    c.A3 = ((uint)((int)c.T0 >> 31));
                    c.A1 = c.A1 << 12;
                    c.V0 = c.A0 >> 20;
                    c.A1 = c.A1 | c.V0;
                    c.A0 = c.A0 << 12;
                    c.RA = 2147552600u;
                    Dispatcher.Call(c, m, 2148032644u);
                    m.WriteU32(c.S0 - 29332u, c.V0);
                    goto L0;
                }
                m.WriteU32(c.S0 - 29332u, (uint)(sbyte)0);
                L0:;
                // The halfword is copied to S2+256. Its low nibble 0 to 3 chooses the handler, and
                // each handler gets the object and the record.
                c.V0 = ((uint)m.ReadU16(c.S1));
                c.V1 = c.V0 & 15u;
                m.WriteU16(c.S2 + 256u, ((ushort)c.V0));
                c.V0 = 1u;
                if (c.V1 == c.V0)
                {
                    c.V0 = ((uint)((int)c.V1 < 2 ? 1 : 0));
                }
                else
                {
                    c.V0 = ((uint)((int)c.V1 < 2 ? 1 : 0));
                    if (c.V0 != 0u)
                    {
                        if (c.V1 == 0u)
                        {
                            c.A0 = c.S2;
                            goto L1;
                        }
                        c.A0 = c.S2;
                        goto L4;
                    }
                    c.V0 = 2u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 3u;
                        goto L2;
                    }
                    c.V0 = 3u;
                    if (c.V1 == c.V0)
                    {
                        c.A0 = c.S2;
                        goto L3;
                    }
                    c.A0 = c.S2;
                    goto L4;
                    // Type 0 handler.
                    L1:;
                    c.A1 = c.S1;
                    c.RA = 2147552700u;
                    Dispatcher.Call(c, m, 2147553704u);
                    goto L4;
                }
                // Type 1 handler.
                c.A0 = c.S2;
                c.A1 = c.S1;
                c.RA = 2147552720u;
                Dispatcher.Call(c, m, 2147553988u);
                goto L4;
                L2:;
                // Type 2 handler.
                c.A0 = c.S2;
                c.A1 = c.S1;
                c.RA = 2147552740u;
                Dispatcher.Call(c, m, 2147554168u);
                goto L4;
                L3:;
                // Type 3 handler.
                c.A1 = c.S1;
                c.RA = 2147552756u;
                Dispatcher.Call(c, m, 2147554664u);
            }
            L4:;
            // Every path ends here and restores the registers saved in the 40-byte frame.
            c.RA = (m.ReadU32(c.SP + 32u));
            c.S3 = (m.ReadU32(c.SP + 28u));
            c.S2 = (m.ReadU32(c.SP + 24u));
            c.S1 = (m.ReadU32(c.SP + 20u));
            c.S0 = (m.ReadU32(c.SP + 16u));
            c.SP = c.SP + 40u;
        }
    }
}
