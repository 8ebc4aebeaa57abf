/*
 * Runs one step of a small state machine whose state is a signed byte at S2+27, and returns 1 or 0
 * in V0. entry_80015AE8 reads the state, fetches a word for it from a seven-entry table and jumps
 * to the inline case whose address matches. A case may advance the state to 1 through 6, move the
 * running offset at S2+60, or call helpers through Dispatcher.Call. Most cases return only if the
 * argument register A2 is nonzero; case L6 returns early when A2 equals 1 instead. Every path
 * except the unmatched-address one ends by reloading RA and S3 through S0 from SP+56 down to SP+40
 * and popping 64 bytes, so callers must have set up that frame. The other entry_ methods run the
 * same code as a tail of one case and rely on registers that the skipped part would have set.
 */
namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Besides the frame, this method needs S2 (the state record), S3 (a record of pointers),
        /// A2 and A3 to be set on entry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80015AE8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The byte is sign-extended, so a negative state becomes a huge unsigned value and
            // fails the unsigned test below.
            c.V1 = (uint)(sbyte)m.ReadU8(c.S2 + 27u);
            c.V0 = (uint)(c.V1 < 7u ? 1 : 0);
            // A state of 7 or more, or any negative state, skips the table and reaches L8,
            // returning 1 with memory unchanged.
            if (c.V0 == 0u)
            {
                c.V0 = 2147614720u;
            }
            else
            {
                c.V0 = 2147614720u;
                c.V0 = c.V0 + 28808u;
                // Each table entry is 4 bytes, so state 2 reads the word at 2147614720 + 28808 +
                // 8.
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1);
                uint a = c.V0;
                // The fetched word is compared in two ranges to narrow the search. Each matching
                // address jumps to the inline copy of that handler.
                if (a <= 2147572684u)
                {
                    if (a == 2147572504u) goto L0;
                    if (a == 2147572596u) goto L1;
                    if (a == 2147572684u) goto L2;
                }
                else if (a <= 2147572884u)
                {
                    if (a == 2147572788u) goto L3;
                    if (a == 2147572884u) goto L4;
                }
                else
                {
                    if (a == 2147572976u) goto L6;
                    if (a == 2147573096u) goto L7;
                }
                // Any other address is called indirectly. This path then returns at once and does
                // not run the register reload at L9.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                return;
                // Case L0 has the same code as entry_80015B18. With A2 == 0 it only returns 1.
                L0:;
                if (c.A2 == 0u)
                {
                    c.S0 = 2048u;
                    goto L8;
                }
                c.S0 = 2048u;
                c.A0 = m.ReadU32(c.S2 + 40u);
                c.V0 = (uint)(c.A0 < c.S0 ? 1 : 0);
                // S0 becomes the unsigned minimum of 2048 and the word at S2+40. For example, 1000
                // gives 1000 and 5000 gives 2048.
                if (c.V0 != 0u) c.S0 = c.A0;
                c.V0 = m.ReadU32(c.S2 + 36u);
                c.V0 = (uint)(c.V0 < c.S0 ? 1 : 0);
                // If the word at S2+36 is below that size, the case returns 1 with the state
                // unchanged. For example, with 500 and S0 = 1000 it stops here.
                if (c.V0 != 0u)
                {
                    c.V0 = 1u;
                    goto L9;
                }
                c.V0 = 1u;
                // The state is set to 1 before the helper call. Case L3 writes its state after the
                // call instead.
                m.WriteU8(c.S2 + 27u, (byte)c.V0);
                c.V0 = 2147811328u;
                c.A0 = m.ReadU32(c.S3 + 8u);
                c.A1 = m.ReadU32(c.S3);
                // The word at 2147811328 - 2564 is also the step that case L1 adds to the offset.
                // Changes to it affect both cases.
                c.A2 = m.ReadU32(c.V0 - 2564u);
                c.A3 = m.ReadU32(c.S3 + 20u);
                c.RA = 2147572588u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148023252u);
                // The running offset is reset to 0 here so that case L1 starts counting from zero.
                m.WriteU32(c.S2 + 60u, 0u);
                goto L8;
                // Case L1 has the same code as entry_80015B74. It advances the offset and keeps
                // the state until the helper returns nonzero.
                L1:;
                if (c.A2 == 0u)
                {
                    c.V0 = 1u;
                    goto L9;
                }
                c.V0 = 1u;
                c.V0 = 2147811328u;
                c.V1 = m.ReadU32(c.S2 + 60u);
                c.V0 = m.ReadU32(c.V0 - 2564u);
                c.A0 = m.ReadU32(c.S2 + 40u);
                c.S0 = c.V1 + c.V0;
                c.V0 = (uint)(c.A0 < c.S0 ? 1 : 0);
                // The new offset is the old offset plus the step, capped at the word at S2+40. For
                // example, 4096 + 2048 with a cap of 5000 gives 5000.
                if (c.V0 != 0u) c.S0 = c.A0;
                c.V0 = m.ReadU32(c.S2 + 36u);
                c.V0 = (uint)(c.V0 < c.S0 ? 1 : 0);
                // As in L0, a value at S2+36 below S0 returns 1 without storing the new offset.
                if (c.V0 != 0u)
                {
                    c.V0 = 1u;
                    goto L9;
                }
                c.V0 = 1u;
                c.RA = 2147572668u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148023468u);
                // The state moves to 2 only on a nonzero helper result. The offset is stored at L5
                // either way, and the 2 left in V0 is replaced by 1 at L8.
                if (c.V0 == 0u)
                {
                    c.V0 = 2u;
                    goto L5;
                }
                c.V0 = 2u;
                m.WriteU8(c.S2 + 27u, (byte)c.V0);
                goto L5;
                // Case L2 has the same code as entry_80015BCC. Its first helper receives the word
                // at S3 and the caller's A3.
                L2:;
                if (c.A2 == 0u)
                {
                    c.V0 = 1u;
                    goto L9;
                }
                c.V0 = 1u;
                c.A0 = m.ReadU32(c.S3);
                c.A1 = c.A3;
                c.RA = 2147572704u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147880988u);
                // Two 8-byte stack areas, at SP+16 and SP+24, are passed to the next two helpers
                // in A1 and A2. S1 keeps the second address for reuse.
                c.A1 = c.SP + 16u;
                c.S1 = c.SP + 24u;
                c.V1 = 2148073472u;
                c.V1 = c.V1 + 6768u;
                // The signed halfword at S2+1092 is doubled to index a table of signed halfwords.
                // For example, index 3 reads the halfword at 2148073472 + 6768 + 6.
                c.V0 = (uint)(short)m.ReadU16(c.S2 + 1092u);
                c.A0 = m.ReadU32(c.S3);
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 + c.V1;
                c.S0 = (uint)(short)m.ReadU16(c.V0);
                c.A2 = c.S1;
                c.RA = 2147572748u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147882244u);
                c.A1 = c.SP + 16u;
                // After the helper that received the two stack areas returns, the table value is
                // written at offset 6 of each area, before both are passed on.
                m.WriteU16(c.SP + 30u, (ushort)c.S0);
                m.WriteU16(c.SP + 22u, (ushort)c.S0);
                c.A0 = m.ReadU32(c.S3);
                c.A2 = c.S1;
                // The last helper receives the pointer at S3 plus 64. The state then becomes 3.
                c.A0 = c.A0 + 64u;
                c.RA = 2147572776u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147881736u);
                c.V0 = 3u;
                m.WriteU8(c.S2 + 27u, (byte)c.V0);
                goto L8;
                // Case L3 has the same code as entry_80015C34. It mirrors L0 but uses S2+48 and
                // S2+44, S3+12 and S3+4, and the global word at 2147811328 - 2560.
                L3:;
                if (c.A2 == 0u)
                {
                    c.S0 = 2048u;
                    goto L8;
                }
                c.S0 = 2048u;
                c.A0 = m.ReadU32(c.S2 + 48u);
                c.V0 = (uint)(c.A0 < c.S0 ? 1 : 0);
                if (c.V0 != 0u) c.S0 = c.A0;
                c.V0 = m.ReadU32(c.S2 + 44u);
                c.V0 = (uint)(c.V0 < c.S0 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = 1u;
                    goto L9;
                }
                c.V0 = 1u;
                c.V0 = 2147811328u;
                c.A0 = m.ReadU32(c.S3 + 12u);
                c.A1 = m.ReadU32(c.S3 + 4u);
                c.A2 = m.ReadU32(c.V0 - 2560u);
                c.A3 = m.ReadU32(c.S3 + 20u);
                c.RA = 2147572868u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148023252u);
                c.V0 = 4u;
                // State 4 is written only after the helper call, and then the running offset is
                // cleared for case L4.
                m.WriteU8(c.S2 + 27u, (byte)c.V0);
                m.WriteU32(c.S2 + 60u, 0u);
                goto L8;
                // Case L4 has the same code as entry_80015C94. It mirrors L1 with the S2+48 cap,
                // the S2+44 limit and the step at 2147811328 - 2560, and moves to state 5.
                L4:;
                if (c.A2 == 0u)
                {
                    c.V0 = 1u;
                    goto L9;
                }
                c.V0 = 1u;
                c.V0 = 2147811328u;
                c.V1 = m.ReadU32(c.S2 + 60u);
                c.V0 = m.ReadU32(c.V0 - 2560u);
                c.A0 = m.ReadU32(c.S2 + 48u);
                c.S0 = c.V1 + c.V0;
                c.V0 = (uint)(c.A0 < c.S0 ? 1 : 0);
                if (c.V0 != 0u) c.S0 = c.A0;
                c.V0 = m.ReadU32(c.S2 + 44u);
                c.V0 = (uint)(c.V0 < c.S0 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = 1u;
                    goto L9;
                }
                c.V0 = 1u;
                c.RA = 2147572956u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148023468u);
                // State 5 is set only on a nonzero helper result. Both outcomes still store the
                // new offset at L5.
                if (c.V0 == 0u)
                {
                    c.V0 = 5u;
                }
                else
                {
                    c.V0 = 5u;
                    m.WriteU8(c.S2 + 27u, (byte)c.V0);
                }
                // L5 is shared by L1 and L4. It stores the capped sum in S0 as the new offset,
                // then returns 1 through L8.
                L5:;
                m.WriteU32(c.S2 + 60u, c.S0);
                goto L8;
                // Case L6 uses S0 = 1 both as the value compared with A2 and as the byte it may
                // later write to S2+26. When A2 equals 1 it returns 1 at once.
                L6:;
                c.S0 = 1u;
                if (c.A2 == c.S0)
                {
                    c.A0 = c.SP + 32u;
                    goto L8;
                }
                c.A0 = c.SP + 32u;
                // Four halfwords are built at SP+32 from A3: (A3 & 15) << 6, (A3 << 4) & 256, 64
                // and 224. For example, A3 = 19 gives 192, 256, 64, 224.
                c.V0 = c.A3 & 15u;
                c.V0 = c.V0 << 6;
                m.WriteU16(c.SP + 32u, (ushort)c.V0);
                c.V0 = c.A3 << 4;
                c.V0 = c.V0 & 256u;
                m.WriteU16(c.SP + 34u, (ushort)c.V0);
                c.V0 = 64u;
                m.WriteU16(c.SP + 36u, (ushort)c.V0);
                c.V0 = 224u;
                m.WriteU16(c.SP + 38u, (ushort)c.V0);
                c.A1 = m.ReadU32(c.S3 + 4u);
                c.A2 = 0u;
                // The helper receives SP+32 in A0, the word at S3+4 plus 17312 in A1, and 0 in A2.
                c.A1 = c.A1 + 17312u;
                c.RA = 2147573044u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147990128u);
                c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 17u);
                // A nonzero signed byte at S2+17 sets state 6 and returns 1. Otherwise the case
                // goes on to the finishing sequence below.
                if (c.V0 == 0u)
                {
                    c.V0 = 6u;
                }
                else
                {
                    c.V0 = 6u;
                    m.WriteU8(c.S2 + 27u, (byte)c.V0);
                    goto L8;
                }
                // The helper at 2147573204 is called with the record in A0 and all bits set in A1.
                c.A0 = c.S2;
                c.A1 = uint.MaxValue;
                c.RA = 2147573080u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147573204u);
                // This path returns 0. It writes S0's low byte, which this case set to 1, to S2+26
                // and clears the byte at S2+24.
                c.V0 = 0u;
                m.WriteU8(c.S2 + 26u, (byte)c.S0);
                m.WriteU8(c.S2 + 24u, (byte)0);
                goto L9;
                // Case L7 returns 1 when A2 is 0 or when the signed byte at S2+32 is 0. Only then
                // does it skip the work.
                L7:;
                if (c.A2 == 0u)
                {
                    c.V0 = 1u;
                    goto L9;
                }
                c.V0 = 1u;
                c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 32u);
                if (c.V0 == 0u)
                {
                    c.V0 = 1u;
                    goto L9;
                }
                c.V0 = 1u;
                c.V0 = m.ReadU32(c.S3 + 16u);
                c.A0 = m.ReadU32(c.S3);
                // A2 takes the unsigned halfword 20 bytes into the block that S3+16 points to. A1
                // is set to 0 for this call.
                c.A2 = (uint)m.ReadU16(c.V0 + 20u);
                c.A1 = 0u;
                c.RA = 2147573140u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147882332u);
                // Case L7 ends like L6: it calls the helper with the record and all bits set,
                // writes 1 to S2+26, clears S2+24 and returns 0.
                c.A0 = c.S2;
                c.A1 = uint.MaxValue;
                c.RA = 2147573152u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147573204u);
                c.V0 = 0u;
                c.V1 = 1u;
                m.WriteU8(c.S2 + 26u, (byte)c.V1);
                m.WriteU8(c.S2 + 24u, (byte)0);
                goto L9;
            }
            // L8 forces the result to 1, replacing values such as 2, 5 or a table address that
            // were left in V0. Jumps to L9 keep V0 as it is.
            L8:;
            c.V0 = 1u;
            L9:;
            // The frame is unwound in a fixed layout: RA at SP+56, S3 at +52, S2 at +48, S1 at +44
            // and S0 at +40, then SP moves up 64.
            c.RA = m.ReadU32(c.SP + 56u);
            c.S3 = m.ReadU32(c.SP + 52u);
            c.S2 = m.ReadU32(c.SP + 48u);
            c.S1 = m.ReadU32(c.SP + 44u);
            c.S0 = m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Runs case L0 on its own: it clamps the size from S2+40 to at most 2048, sets state 1,
        /// calls the helper, clears the offset and unwinds the frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80015B18(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            if (c.A2 == 0u)
            {
                c.S0 = 2048u;
                goto L0;
            }
            c.S0 = 2048u;
            c.A0 = m.ReadU32(c.S2 + 40u);
            c.V0 = (uint)(c.A0 < c.S0 ? 1 : 0);
            if (c.V0 != 0u) c.S0 = c.A0;
            c.V0 = m.ReadU32(c.S2 + 36u);
            c.V0 = (uint)(c.V0 < c.S0 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = 1u;
                goto L1;
            }
            c.V0 = 1u;
            m.WriteU8(c.S2 + 27u, (byte)c.V0);
            c.V0 = 2147811328u;
            c.A0 = m.ReadU32(c.S3 + 8u);
            c.A1 = m.ReadU32(c.S3);
            c.A2 = m.ReadU32(c.V0 - 2564u);
            c.A3 = m.ReadU32(c.S3 + 20u);
            c.RA = 2147572588u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148023252u);
            m.WriteU32(c.S2 + 60u, 0u);
            L0:;
            c.V0 = 1u;
            L1:;
            c.RA = m.ReadU32(c.SP + 56u);
            c.S3 = m.ReadU32(c.SP + 52u);
            c.S2 = m.ReadU32(c.SP + 48u);
            c.S1 = m.ReadU32(c.SP + 44u);
            c.S0 = m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Enters L0 at the limit check, so S0 must already hold the clamped size. It returns 1
        /// early when the word at S2+36 is below S0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80015B38(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = m.ReadU32(c.S2 + 36u);
            c.V0 = (uint)(c.V0 < c.S0 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = 1u;
                goto L0;
            }
            c.V0 = 1u;
            m.WriteU8(c.S2 + 27u, (byte)c.V0);
            c.V0 = 2147811328u;
            c.A0 = m.ReadU32(c.S3 + 8u);
            c.A1 = m.ReadU32(c.S3);
            c.A2 = m.ReadU32(c.V0 - 2564u);
            c.A3 = m.ReadU32(c.S3 + 20u);
            c.RA = 2147572588u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148023252u);
            m.WriteU32(c.S2 + 60u, 0u);
            c.V0 = 1u;
            L0:;
            c.RA = m.ReadU32(c.SP + 56u);
            c.S3 = m.ReadU32(c.SP + 52u);
            c.S2 = m.ReadU32(c.SP + 48u);
            c.S1 = m.ReadU32(c.SP + 44u);
            c.S0 = m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Clears the running offset at S2+60, returns 1 and unwinds the frame. This is the last
        /// step of L0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80015B6C_gt2_03(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            m.WriteU32(c.S2 + 60u, 0u);
            c.V0 = 1u;
            c.RA = m.ReadU32(c.SP + 56u);
            c.S3 = m.ReadU32(c.SP + 52u);
            c.S2 = m.ReadU32(c.SP + 48u);
            c.S1 = m.ReadU32(c.SP + 44u);
            c.S0 = m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Runs case L1 on its own: it adds the step to the offset, caps it at S2+40, checks S2+36
        /// and may set state 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80015B74(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            if (c.A2 == 0u)
            {
                c.V0 = 1u;
                goto L0;
            }
            c.V0 = 1u;
            c.V0 = 2147811328u;
            c.V1 = m.ReadU32(c.S2 + 60u);
            c.V0 = m.ReadU32(c.V0 - 2564u);
            c.A0 = m.ReadU32(c.S2 + 40u);
            c.S0 = c.V1 + c.V0;
            c.V0 = (uint)(c.A0 < c.S0 ? 1 : 0);
            if (c.V0 != 0u) c.S0 = c.A0;
            c.V0 = m.ReadU32(c.S2 + 36u);
            c.V0 = (uint)(c.V0 < c.S0 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = 1u;
                goto L0;
            }
            c.V0 = 1u;
            c.RA = 2147572668u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148023468u);
            if (c.V0 == 0u)
            {
                c.V0 = 2u;
            }
            else
            {
                c.V0 = 2u;
                m.WriteU8(c.S2 + 27u, (byte)c.V0);
            }
            m.WriteU32(c.S2 + 60u, c.S0);
            c.V0 = 1u;
            L0:;
            c.RA = m.ReadU32(c.SP + 56u);
            c.S3 = m.ReadU32(c.SP + 52u);
            c.S2 = m.ReadU32(c.SP + 48u);
            c.S1 = m.ReadU32(c.SP + 44u);
            c.S0 = m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Enters L1 at the limit check, so S0 must already hold the new capped offset.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80015BA0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = m.ReadU32(c.S2 + 36u);
            c.V0 = (uint)(c.V0 < c.S0 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = 1u;
                goto L0;
            }
            c.V0 = 1u;
            c.RA = 2147572668u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148023468u);
            if (c.V0 == 0u)
            {
                c.V0 = 2u;
            }
            else
            {
                c.V0 = 2u;
                m.WriteU8(c.S2 + 27u, (byte)c.V0);
            }
            m.WriteU32(c.S2 + 60u, c.S0);
            c.V0 = 1u;
            L0:;
            c.RA = m.ReadU32(c.SP + 56u);
            c.S3 = m.ReadU32(c.SP + 52u);
            c.S2 = m.ReadU32(c.SP + 48u);
            c.S1 = m.ReadU32(c.SP + 44u);
            c.S0 = m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Finishes L1 from a helper result already in V0: nonzero sets state 2. S0 must hold the
        /// offset to store.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80015BBC_gt2_03(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            if (c.V0 == 0u)
            {
                c.V0 = 2u;
            }
            else
            {
                c.V0 = 2u;
                m.WriteU8(c.S2 + 27u, (byte)c.V0);
            }
            m.WriteU32(c.S2 + 60u, c.S0);
            c.V0 = 1u;
            c.RA = m.ReadU32(c.SP + 56u);
            c.S3 = m.ReadU32(c.SP + 52u);
            c.S2 = m.ReadU32(c.SP + 48u);
            c.S1 = m.ReadU32(c.SP + 44u);
            c.S0 = m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Runs case L2 on its own: three helper calls with the two stack areas, then state 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80015BCC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            if (c.A2 == 0u)
            {
                c.V0 = 1u;
                goto L0;
            }
            c.V0 = 1u;
            c.A0 = m.ReadU32(c.S3);
            c.A1 = c.A3;
            c.RA = 2147572704u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147880988u);
            c.A1 = c.SP + 16u;
            c.S1 = c.SP + 24u;
            c.V1 = 2148073472u;
            c.V1 = c.V1 + 6768u;
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 1092u);
            c.A0 = m.ReadU32(c.S3);
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.V1;
            c.S0 = (uint)(short)m.ReadU16(c.V0);
            c.A2 = c.S1;
            c.RA = 2147572748u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147882244u);
            c.A1 = c.SP + 16u;
            m.WriteU16(c.SP + 30u, (ushort)c.S0);
            m.WriteU16(c.SP + 22u, (ushort)c.S0);
            c.A0 = m.ReadU32(c.S3);
            c.A2 = c.S1;
            c.A0 = c.A0 + 64u;
            c.RA = 2147572776u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147881736u);
            c.V0 = 3u;
            m.WriteU8(c.S2 + 27u, (byte)c.V0);
            c.V0 = 1u;
            L0:;
            c.RA = m.ReadU32(c.SP + 56u);
            c.S3 = m.ReadU32(c.SP + 52u);
            c.S2 = m.ReadU32(c.SP + 48u);
            c.S1 = m.ReadU32(c.SP + 44u);
            c.S0 = m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Enters L2 after its first helper call, so S2 and S3 must still hold the records. The
        /// table value is reloaded here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80015BE0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.A1 = c.SP + 16u;
            c.S1 = c.SP + 24u;
            c.V1 = 2148073472u;
            c.V1 = c.V1 + 6768u;
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 1092u);
            c.A0 = m.ReadU32(c.S3);
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.V1;
            c.S0 = (uint)(short)m.ReadU16(c.V0);
            c.A2 = c.S1;
            c.RA = 2147572748u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147882244u);
            c.A1 = c.SP + 16u;
            m.WriteU16(c.SP + 30u, (ushort)c.S0);
            m.WriteU16(c.SP + 22u, (ushort)c.S0);
            c.A0 = m.ReadU32(c.S3);
            c.A2 = c.S1;
            c.A0 = c.A0 + 64u;
            c.RA = 2147572776u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147881736u);
            c.V0 = 3u;
            m.WriteU8(c.S2 + 27u, (byte)c.V0);
            c.V0 = 1u;
            c.RA = m.ReadU32(c.SP + 56u);
            c.S3 = m.ReadU32(c.SP + 52u);
            c.S2 = m.ReadU32(c.SP + 48u);
            c.S1 = m.ReadU32(c.SP + 44u);
            c.S0 = m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Enters L2 after the second helper call, so S0 must hold the table value and S1 must
        /// equal SP+24.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80015C0C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.A1 = c.SP + 16u;
            m.WriteU16(c.SP + 30u, (ushort)c.S0);
            m.WriteU16(c.SP + 22u, (ushort)c.S0);
            c.A0 = m.ReadU32(c.S3);
            c.A2 = c.S1;
            c.A0 = c.A0 + 64u;
            c.RA = 2147572776u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147881736u);
            c.V0 = 3u;
            m.WriteU8(c.S2 + 27u, (byte)c.V0);
            c.V0 = 1u;
            c.RA = m.ReadU32(c.SP + 56u);
            c.S3 = m.ReadU32(c.SP + 52u);
            c.S2 = m.ReadU32(c.SP + 48u);
            c.S1 = m.ReadU32(c.SP + 44u);
            c.S0 = m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Sets state 3 and returns 1. This is the last step of L2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80015C28(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = 3u;
            m.WriteU8(c.S2 + 27u, (byte)c.V0);
            c.V0 = 1u;
            c.RA = m.ReadU32(c.SP + 56u);
            c.S3 = m.ReadU32(c.SP + 52u);
            c.S2 = m.ReadU32(c.SP + 48u);
            c.S1 = m.ReadU32(c.SP + 44u);
            c.S0 = m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Runs case L3 on its own: it clamps the size from S2+48, checks S2+44, calls the helper,
        /// then sets state 4 and clears the offset.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80015C34(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            if (c.A2 == 0u)
            {
                c.S0 = 2048u;
                goto L0;
            }
            c.S0 = 2048u;
            c.A0 = m.ReadU32(c.S2 + 48u);
            c.V0 = (uint)(c.A0 < c.S0 ? 1 : 0);
            if (c.V0 != 0u) c.S0 = c.A0;
            c.V0 = m.ReadU32(c.S2 + 44u);
            c.V0 = (uint)(c.V0 < c.S0 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = 1u;
                goto L1;
            }
            c.V0 = 1u;
            c.V0 = 2147811328u;
            c.A0 = m.ReadU32(c.S3 + 12u);
            c.A1 = m.ReadU32(c.S3 + 4u);
            c.A2 = m.ReadU32(c.V0 - 2560u);
            c.A3 = m.ReadU32(c.S3 + 20u);
            c.RA = 2147572868u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148023252u);
            c.V0 = 4u;
            m.WriteU8(c.S2 + 27u, (byte)c.V0);
            m.WriteU32(c.S2 + 60u, 0u);
            L0:;
            c.V0 = 1u;
            L1:;
            c.RA = m.ReadU32(c.SP + 56u);
            c.S3 = m.ReadU32(c.SP + 52u);
            c.S2 = m.ReadU32(c.SP + 48u);
            c.S1 = m.ReadU32(c.SP + 44u);
            c.S0 = m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Enters L3 at the limit check against S2+44, so S0 must already hold the clamped size.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80015C54(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = m.ReadU32(c.S2 + 44u);
            c.V0 = (uint)(c.V0 < c.S0 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = 1u;
                goto L0;
            }
            c.V0 = 1u;
            c.V0 = 2147811328u;
            c.A0 = m.ReadU32(c.S3 + 12u);
            c.A1 = m.ReadU32(c.S3 + 4u);
            c.A2 = m.ReadU32(c.V0 - 2560u);
            c.A3 = m.ReadU32(c.S3 + 20u);
            c.RA = 2147572868u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148023252u);
            c.V0 = 4u;
            m.WriteU8(c.S2 + 27u, (byte)c.V0);
            m.WriteU32(c.S2 + 60u, 0u);
            c.V0 = 1u;
            L0:;
            c.RA = m.ReadU32(c.SP + 56u);
            c.S3 = m.ReadU32(c.SP + 52u);
            c.S2 = m.ReadU32(c.SP + 48u);
            c.S1 = m.ReadU32(c.SP + 44u);
            c.S0 = m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Writes state 4, clears the offset and returns 1. This is the last step of L3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80015C84(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = 4u;
            m.WriteU8(c.S2 + 27u, (byte)c.V0);
            m.WriteU32(c.S2 + 60u, 0u);
            c.V0 = 1u;
            c.RA = m.ReadU32(c.SP + 56u);
            c.S3 = m.ReadU32(c.SP + 52u);
            c.S2 = m.ReadU32(c.SP + 48u);
            c.S1 = m.ReadU32(c.SP + 44u);
            c.S0 = m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Runs case L4 on its own: it advances the offset by the step at 2147811328 - 2560, caps
        /// it at S2+48 and may set state 5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80015C94(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            if (c.A2 == 0u)
            {
                c.V0 = 1u;
                goto L0;
            }
            c.V0 = 1u;
            c.V0 = 2147811328u;
            c.V1 = m.ReadU32(c.S2 + 60u);
            c.V0 = m.ReadU32(c.V0 - 2560u);
            c.A0 = m.ReadU32(c.S2 + 48u);
            c.S0 = c.V1 + c.V0;
            c.V0 = (uint)(c.A0 < c.S0 ? 1 : 0);
            if (c.V0 != 0u) c.S0 = c.A0;
            c.V0 = m.ReadU32(c.S2 + 44u);
            c.V0 = (uint)(c.V0 < c.S0 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = 1u;
                goto L0;
            }
            c.V0 = 1u;
            c.RA = 2147572956u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148023468u);
            if (c.V0 == 0u)
            {
                c.V0 = 5u;
            }
            else
            {
                c.V0 = 5u;
                m.WriteU8(c.S2 + 27u, (byte)c.V0);
            }
            m.WriteU32(c.S2 + 60u, c.S0);
            c.V0 = 1u;
            L0:;
            c.RA = m.ReadU32(c.SP + 56u);
            c.S3 = m.ReadU32(c.SP + 52u);
            c.S2 = m.ReadU32(c.SP + 48u);
            c.S1 = m.ReadU32(c.SP + 44u);
            c.S0 = m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Enters L4 at the limit check, so S0 must hold the new capped offset. The offset is
        /// stored whether or not the state changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80015CC0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = m.ReadU32(c.S2 + 44u);
            c.V0 = (uint)(c.V0 < c.S0 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = 1u;
                goto L0;
            }
            c.V0 = 1u;
            c.RA = 2147572956u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148023468u);
            if (c.V0 == 0u)
            {
                c.V0 = 5u;
            }
            else
            {
                c.V0 = 5u;
                m.WriteU8(c.S2 + 27u, (byte)c.V0);
            }
            m.WriteU32(c.S2 + 60u, c.S0);
            c.V0 = 1u;
            L0:;
            c.RA = m.ReadU32(c.SP + 56u);
            c.S3 = m.ReadU32(c.SP + 52u);
            c.S2 = m.ReadU32(c.SP + 48u);
            c.S1 = m.ReadU32(c.SP + 44u);
            c.S0 = m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 64u;
        }
    }
}
