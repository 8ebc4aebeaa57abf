/*
 * Keeps two 16-bit counters in memory and acts when they reach set values, working on CPU state
 * held in a register context and a memory interface. func_8005A474 stores 16 in a halfword at
 * offset 20 of a record reached through two pointer loads. func_8005A4A8 counts that halfword down
 * once per call, and on the call that brings it to zero it calls routine 2147779492 and returns 1
 * in V0. A second counter at 2147876864 - 10848 is cleared by func_8005A50C, stepped by
 * func_8005A518, and read by func_8005A5F8, which uses it to set up a series of calls unless it
 * holds -1. The remaining short methods load sign-extended bytes from fixed addresses into A1 and
 * then pass control to the dispatcher.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Arms the countdown used by func_8005A4A8. It finds the record through the word at
        /// 2149384192 - 28508, then the word at offset 456 of that object, and stores 16 at record
        /// offset 20. It then calls routine 2147779016 with A0 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005A474(CpuContext c, IMemory m)
        {
            // Opens a 24-byte frame and keeps RA at SP+16, because the call below overwrites RA.
            c.SP = c.SP - 24u;
            c.V0 = 2149384192u;
            c.V0 = m.ReadU32(c.V0 - 28508u);
            c.A0 = 0u;
            m.WriteU32(c.SP + 16u, (c.RA));
            c.V1 = m.ReadU32(c.V0 + 456u);
            c.V0 = 16u;
            m.WriteU16(c.V1 + 20u, ((ushort)c.V0));
            // RA is loaded with the return address before each dispatcher call, and the saved copy
            // is read back from the frame after the call.
            c.RA = 2147853464u;
            Dispatcher.Call(c, m, 2147779016u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Decrements the halfword at offset 20 of the same record. It returns 1 in V0 only on the
        /// call that takes the halfword from 1 to 0, after calling routine 2147779492. Example:
        /// after func_8005A474 stores 16, calls 1 to 15 return 0 and the 16th returns 1. Later
        /// calls find 0 and return 0 without writing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005A4A8(CpuContext c, IMemory m)
        {
            c.V0 = 2149384192u;
            c.A0 = m.ReadU32(c.V0 - 28508u);
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, (c.RA));
            c.A1 = m.ReadU32(c.A0 + 456u);
            // The halfword is read twice. The sign-extended copy decides whether counting is
            // active, and the zero-extended copy is the one that gets decremented.
            c.V0 = ((uint)(short)m.ReadU16(c.A1 + 20u));
            c.V1 = ((uint)m.ReadU16(c.A1 + 20u));
            // Zero or negative leaves the counter untouched. Stored values of 32768 or more read
            // as negative here.
            if ((int)c.V0 <= 0)
            {
                c.A2 = 0u;
            }
            else
            {
                c.A2 = 0u;
                c.V0 = c.V1 - 1u;
                m.WriteU16(c.A1 + 20u, ((ushort)c.V0));
                // Shifting left by 16 keeps only the low 16 bits, so the test is true exactly when
                // the stored halfword became 0.
                c.V0 = c.V0 << 16;
                if (c.V0 == 0)
                {
                    c.A1 = 2147876864u;
                    c.A1 = c.A1 - 10796u;
                    c.RA = 2147853552u;
                    // A0 still holds the object pointer loaded at the top, so it is passed on with
                    // A1 = 2147876864 - 10796.
                    Dispatcher.Call(c, m, 2147779492u);
                    c.A2 = 1u;
                }
            }
            c.RA = m.ReadU32(c.SP + 16u);
            // A2 carries the result out of both branches into V0.
            c.V0 = c.A2;
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Has no body, so it returns with all registers and memory unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005A504(CpuContext c, IMemory m)
        {
        }

        /// <summary>
        /// Clears the counter that func_8005A518 steps and func_8005A5F8 reads. No other method
        /// here moves that counter off -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005A50C(CpuContext c, IMemory m)
        {
            c.V0 = 2147876864u;
            m.WriteU16(c.V0 - 10848u, ((ushort)0u));
        }

        /// <summary>
        /// Steps the counter at 2147876864 - 10848 once per call and returns 1 in V0 only when it
        /// fires, otherwise 0. S0 and S1 are saved in the 32-byte frame and restored before
        /// returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005A518(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            c.V0 = 2149384192u;
            m.WriteU32(c.SP + 16u, (c.S0));
            c.S0 = 2147876864u;
            c.V0 = m.ReadU32(c.V0 - 28508u);
            c.V1 = ((uint)m.ReadU16(c.S0 - 10848u));
            c.A1 = 0u;
            m.WriteU32(c.SP + 24u, (c.RA));
            m.WriteU32(c.SP + 20u, (c.S1));
            c.S1 = c.V0;
            // The signed view picks the branch. V1 keeps the unsigned copy that is incremented.
            c.V0 = ((uint)(short)m.ReadU16(c.S0 - 10848u));
            if ((int)c.V0 >= 0)
            {
                c.A2 = c.S1 + 424u;
                c.V0 = c.V1 + 1u;
                m.WriteU16(c.S0 - 10848u, ((ushort)c.V0));
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                // Values of 37 or more are rewritten as 36. Without firing, the counter therefore
                // climbs 0, 1, and so on up to 36 and stays there.
                c.V0 = (((int)c.V0 < 37) ? 1u : 0u);
                if (c.V0 != 0)
                {
                    c.V0 = 36u;
                }
                else
                {
                    c.V0 = 36u;
                    m.WriteU16(c.S0 - 10848u, ((ushort)c.V0));
                }
                c.V0 = ((uint)(short)m.ReadU16(c.S0 - 10848u));
                // Below 32 it never fires. From 32 on, firing also needs bit 0 of the caller's A0
                // set and the word at S1 + 428 (A2 + 4) to share a bit with mask 2560.
                c.V0 = (((int)c.V0 < 32) ? 1u : 0u);
                if (c.V0 != 0)
                {
                    c.V0 = c.A1;
                }
                else
                {
                    c.V0 = c.A1;
                    c.V0 = c.A0 & 1;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.A1;
                    }
                    else
                    {
                        c.V0 = c.A1;
                        c.V0 = m.ReadU32(c.A2 + 4u);
                        c.V0 = c.V0 & 2560;
                        if (c.V0 == 0)
                        {
                            c.V0 = c.A1;
                        }
                        else
                        {
                            c.V0 = c.A1;
                            // On firing, calls routine 2147878976 with A0 = 3, then stores 65524,
                            // which reads back as -12. This puts the counter in its negative
                            // range.
                            c.A0 = 3u;
                            c.RA = 2147853764u;
                            Dispatcher.Call(c, m, 2147878976u);
                            c.V0 = 4294967284u;
                            m.WriteU16(c.S0 - 10848u, ((ushort)c.V0));
                            c.A0 = c.S1;
                            c.A1 = 2147876864u;
                            c.A1 = c.A1 - 20944u;
                            c.RA = 2147853788u;
                            // This is the same routine func_8005A4A8 calls, here with A0 = the
                            // object pointer and A1 = 2147876864 - 20944.
                            Dispatcher.Call(c, m, 2147779492u);
                            c.A1 = 1u;
                            c.V0 = c.A1;
                        }
                    }
                }
            }
            else
            {
                // In the negative branch, values below -1 are incremented and stored, and -1 is
                // left as is. Example: after firing, -12 becomes -11, then -10, reaching -1 after
                // eleven calls and then staying there. This branch always returns 0.
                c.A2 = c.S1 + 424u;
                c.V0 = (((int)c.V0 < -1) ? 1u : 0u);
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 + 1u;
                }
                else
                {
                    c.V0 = c.V1 + 1u;
                    m.WriteU16(c.S0 - 10848u, ((ushort)c.V0));
                }
                c.V0 = 0u;
            }
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Reads the counter and, unless it is -1, fills a structure at SP+24. It then makes three
        /// pairs of calls, routine 2147923272 followed by routine 2147921332, and one more call to
        /// 2147921332. Their arguments are derived from the counter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005A5F8(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 88u;
            // The word 33554432 at SP+56 is passed by address, through S3, to each 2147923272
            // call.
            c.V0 = 33554432u;
            m.WriteU32(c.SP + 56u, (c.V0));
            c.V0 = 2147876864u;
            c.A2 = ((uint)(short)m.ReadU16(c.V0 - 10848u));
            c.V1 = 4294967295u;
            m.WriteU32(c.SP + 84u, (c.RA));
            m.WriteU32(c.SP + 80u, (c.S4));
            m.WriteU32(c.SP + 76u, (c.S3));
            m.WriteU32(c.SP + 72u, (c.S2));
            m.WriteU32(c.SP + 68u, (c.S1));
            m.WriteU32(c.SP + 64u, (c.S0));
            // S1 first holds the word at offset 8 of the caller's A0 structure. It is copied into
            // the frame structure before S1 is reused.
            c.S1 = m.ReadU32(c.A0 + 8u);
            // A counter of -1 (4294967295 after sign extension) skips all the calls, but the
            // registers are still restored.
            if (c.A2 == c.V1)
            {
                c.S4 = c.A2;
            }
            else
            {
                c.S4 = c.A2;
                // Derives S4 from the counter: negative counters are negated, others are reduced
                // by 24. Examples: -12 gives 12, 30 gives 6, 36 gives 12, and 0 gives -24 as a
                // signed value.
                if ((int)c.S4 < 0)
                {
                    c.S4 = 0u - c.S4;
                }
                else
                {
                    c.S4 = c.S4 - 24u;
                }
                // Calls routine 2147921000 with the structure at SP+24 and 6. S0 then keeps that
                // structure's address for the later calls.
                c.A0 = c.SP + 24u;
                c.A1 = 6u;
                c.RA = 2147853908u;
                Dispatcher.Call(c, m, 2147921000u);
                c.S0 = c.SP + 24u;
                c.A0 = c.S0;
                c.A1 = 2149384192u;
                c.A1 = c.A1 - 28368u;
                m.WriteU32(c.S0 + 16u, (c.S1));
                c.RA = 2147853932u;
                Dispatcher.Call(c, m, 2147998336u);
                // Builds mask 4288675839. ANDing with it clears bits 21 and 22 of the structure
                // word at offset 12, and the OR with 2097152 then sets bit 21.
                c.V1 = 4288610304u;
                c.V1 = c.V1 | 65535;
                c.S3 = c.SP + 56u;
                c.A0 = c.S3;
                c.A1 = 2147876864u;
                c.A1 = c.A1 - 10844u;
                // Each 2147923272 call gets the same S4 and A3 = 12. The second argument changes
                // each time: 2147876864 minus 10844, 10840, then 10836, which are four bytes apart
                // and just above the counter.
                c.A2 = c.S4;
                c.V0 = m.ReadU32(c.S0 + 12u);
                c.A3 = 12u;
                c.V0 = c.V0 & c.V1;
                c.V1 = 2097152u;
                c.V0 = c.V0 | c.V1;
                m.WriteU32(c.S0 + 12u, (c.V0));
                c.RA = 2147853988u;
                Dispatcher.Call(c, m, 2147923272u);
                c.A0 = c.S0;
                c.S1 = 2149384192u;
                // S1 now becomes a base address. The four 2147921332 calls use S1, S1+17, S1+45
                // and S1+78 with the pairs (176, 180), (176, 260), (152, 320) and (200, 350).
                c.S1 = c.S1 - 31517u;
                c.A1 = c.S1;
                c.A2 = 176u;
                c.A3 = 180u;
                c.S2 = 1u;
                // The result of 2147923272 goes to structure offset 20 before the matching
                // 2147921332 call. The fourth call sees the third value, since offset 20 is not
                // rewritten.
                m.WriteU32(c.S0 + 20u, (c.V0));
                // SP+16 is the stack slot for a fifth argument and is set to 1 again before every
                // 2147921332 call.
                m.WriteU32(c.SP + 16u, (c.S2));
                c.RA = 2147854028u;
                Dispatcher.Call(c, m, 2147921332u);
                c.A0 = c.S0;
                c.A1 = 2149384192u;
                c.A1 = c.A1 - 28336u;
                c.RA = 2147854044u;
                Dispatcher.Call(c, m, 2147998336u);
                c.A0 = c.S3;
                c.A1 = 2147876864u;
                c.A1 = c.A1 - 10840u;
                c.A2 = c.S4;
                c.A3 = 12u;
                c.RA = 2147854068u;
                Dispatcher.Call(c, m, 2147923272u);
                c.A0 = c.S0;
                c.A1 = c.S1 + 17u;
                c.A2 = 176u;
                c.A3 = 260u;
                m.WriteU32(c.S0 + 20u, (c.V0));
                m.WriteU32(c.SP + 16u, (c.S2));
                c.RA = 2147854096u;
                Dispatcher.Call(c, m, 2147921332u);
                c.A0 = c.S3;
                c.A1 = 2147876864u;
                c.A1 = c.A1 - 10836u;
                c.A2 = c.S4;
                c.A3 = 12u;
                c.RA = 2147854120u;
                Dispatcher.Call(c, m, 2147923272u);
                c.A0 = c.S0;
                c.A1 = c.S1 + 45u;
                c.A2 = 152u;
                c.A3 = 320u;
                m.WriteU32(c.S0 + 20u, (c.V0));
                m.WriteU32(c.SP + 16u, (c.S2));
                c.RA = 2147854148u;
                Dispatcher.Call(c, m, 2147921332u);
                c.A0 = c.S0;
                c.A1 = c.S1 + 78u;
                c.A2 = 200u;
                c.A3 = 350u;
                m.WriteU32(c.SP + 16u, (c.S2));
                c.RA = 2147854172u;
                Dispatcher.Call(c, m, 2147921332u);
            }
            // Restores RA and S0 to S4 on both paths, including the early exit at -1.
            c.RA = m.ReadU32(c.SP + 84u);
            c.S4 = m.ReadU32(c.SP + 80u);
            c.S3 = m.ReadU32(c.SP + 76u);
            c.S2 = m.ReadU32(c.SP + 72u);
            c.S1 = m.ReadU32(c.SP + 68u);
            c.S0 = m.ReadU32(c.SP + 64u);
            c.SP = c.SP + 88u;
        }

        /// <summary>
        /// A1 is left holding the byte at 4294952400, sign-extended through sbyte. A byte of 255
        /// becomes 4294967295, and one of 127 stays 127.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005C80C(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952288u));
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952400u));
            Dispatcher.Call(c, m, 0u);
        }

        /// <summary>
        /// Calls through the dispatcher with the registers as received.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005C81C(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0u);
        }

        /// <summary>
        /// A1 ends with the signed byte at 4294952304. func_8005C92C, func_8005C9BC, func_8005CA4C,
        /// func_8005CADC, func_8005CB6C, func_8005CC8C, func_8005CD1C and func_8005CDAC read the
        /// same two addresses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005C89C(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952288u));
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952304u));
            Dispatcher.Call(c, m, 0u);
        }

        /// <summary>
        /// Single-read form: A1 gets the signed byte at 4294952400, then control passes to the
        /// dispatcher.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005C8AC(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952400u));
            Dispatcher.Call(c, m, 0u);
        }

        /// <summary>
        /// Sets up no registers before the call. func_8005C94C, func_8005C9E4, func_8005CA7C,
        /// func_8005CB14 and func_8005CBAC do the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005C8B4(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005C92C(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952288u));
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952304u));
            Dispatcher.Call(c, m, 0u);
        }

        /// <summary>
        /// The single-read methods use addresses from 4294952272 to 4294952400 in steps of 16. This
        /// one uses 4294952320.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005C93C(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952320u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005C944(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952400u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005C94C(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005C9BC(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952288u));
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952304u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005C9CC(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952320u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005C9D4(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952336u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005C9DC(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952400u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005C9E4(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CA4C(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952288u));
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952304u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CA5C(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952320u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CA64(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952336u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CA6C(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952352u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CA74(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952400u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CA7C(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CADC(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952288u));
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952304u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CAEC(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952320u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CAF4(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952336u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CAFC(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952352u));
            Dispatcher.Call(c, m, 0u);
        }

        /// <summary>
        /// Reads 4294952368, the byte that func_8005CB94 also reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CB04(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952368u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CB0C(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952400u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CB14(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CB6C(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952288u));
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952304u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CB7C(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952320u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CB84(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952336u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CB8C(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952352u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CB94(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952368u));
            Dispatcher.Call(c, m, 0u);
        }

        /// <summary>
        /// This is the only method here that reads 4294952384.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CB9C(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952384u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CBA4(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952400u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CBAC(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0u);
        }

        /// <summary>
        /// Reads two bytes, 4294952288 then 4294952400, like func_8005C80C, so A1 ends with the
        /// second.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CBFC(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952288u));
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952400u));
            Dispatcher.Call(c, m, 0u);
        }

        /// <summary>
        /// Reads 4294952272, the lowest address in the group. func_8005CCA4 and func_8005CD3C read
        /// it too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CC0C(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952272u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CC8C(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952288u));
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952304u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CC9C(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952400u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CCA4(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952272u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CD1C(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952288u));
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952304u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CD2C(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952320u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CD34(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952400u));
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CD3C(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952272u));
            Dispatcher.Call(c, m, 0u);
        }

        /// <summary>
        /// A1 ends with the signed byte at 4294952304 before the dispatcher call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005CDAC(CpuContext c, IMemory m)
        {
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952288u));
            c.A1 = ((uint)(sbyte)m.ReadU8(4294952304u));
            Dispatcher.Call(c, m, 0u);
        }
    }
}
