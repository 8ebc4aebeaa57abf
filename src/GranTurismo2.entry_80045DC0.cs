/*
 * Updates a pair of signed 32-bit words at S1+1588 and S1+1592 and their companion halfwords at
 * S1+1246 and S1+1454, then advances several stride values and hands control to 0x80045B28.
 * Scalars computed at the start are shared with three branches through registers and stack slots.
 * The slot at SP+36 selects the branch: 3, 2 or any other value. Every branch builds its arguments
 * in A0–A3 and passes them through Dispatcher.Call to the same helpers at 0x80086084, 0x80075A94
 * and 0x80075BF4. Results come back in V0 and are written back to memory.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Inputs come only from the CpuContext registers (S1, S3, S5, S6, SP) and the stack slots
        /// at SP+16 through SP+52. Outputs go to memory, so every register a caller relies on must
        /// be set before entry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80045DC0(CpuContext c, IMemory m)
        {
            // The stack slot at SP+36 is written here and read back later to pick a branch.
            // Holding it in memory keeps it intact across the dispatched calls, which can clobber
            // T1 and T2.
            c.T1 = 2u;
            m.WriteU32((c.SP + 36u), c.T1);
            // T0 holds an adjustment term that is added later to the word at S5+144 or S5+148. It
            // stays 0 when the byte at S5+2 equals 1, or when the byte at S1+1561 is not 1.
            c.A0 = m.ReadU8((c.S5 + 2u));
            c.T2 = 1u;
            if (c.A0 == c.T2) {
                c.T0 = 0u;
            } else {
                c.T0 = 0u;
                // When the byte at S1+1561 equals 1, the byte at S1+1560 indexes a table of 4-byte
                // words that starts at S5+52.
                c.V0 = m.ReadU8((c.S1 + 1561u));
                if (c.V0 == c.T2) {
                    c.V0 = m.ReadU8((c.S1 + 1560u));
                    // Sign-extending the halfword keeps negative factors correct in the signed
                    // multiply that follows.
                    c.V1 = (uint)(short)m.ReadU16((c.S5 + 8u));
                    c.V0 = c.V0 << 2;
                    c.V0 = c.S5 + c.V0;
                    c.V0 = m.ReadU32((c.V0 + 52u));
                    { long _d = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)_d; c.HI = (uint)(_d >> 32); }
                    c.V0 = 2u;
                    // Only the low 32 bits (LO) of the product are used. The shift right by 12 is
                    // arithmetic, so the factors act as fixed-point values with 4096 meaning one.
                    // For example, 100 times a table word of 8192 gives 819200, and 819200 >> 12
                    // is 200.
                    c.T1 = c.LO;
                    c.T0 = (uint)((int)c.T1 >> 12);
                    // When the byte at S5+2 is 2, T0 is scaled a second time by the word at
                    // S6+140, using the same 4096-based rule.
                    if (c.A0 == c.V0) {
                        c.V0 = m.ReadU32((c.S6 + 140u));
                        { long _d = (long)(int)c.V0 * (long)(int)c.T0; c.LO = (uint)_d; c.HI = (uint)(_d >> 32); }
                        c.T1 = c.LO;
                        c.T0 = (uint)((int)c.T1 >> 12);
                    }
                }
            }
            // This reads back the slot written at entry and compares it with 3. Any value other
            // than 3 or 2 reaches the final branch.
            c.T2 = m.ReadU32((c.SP + 36u));
            c.V0 = 3u;
            if (c.T2 == c.V0) {
                c.V0 = 2u;
                // The stored V0 = 2 is overwritten at once. A0 receives S3 plus the stack words at
                // SP+16 and SP+20.
                c.V0 = m.ReadU32((c.SP + 16u));
                c.V1 = m.ReadU32((c.SP + 20u));
                c.V0 = c.S3 + c.V0;
                c.V0 = c.V0 + c.V1;
                c.A0 = c.V0;
                c.A1 = (uint)((int)c.V0 >> 31);
                c.V0 = m.ReadU32((c.S5 + 144u));
                c.V1 = m.ReadU32((c.S5 + 148u));
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 + c.T0;
                c.A2 = c.V0;
                c.A3 = (uint)((int)c.V0 >> 31);
                // These shifts turn the sign-extended pair A1:A0 into the 64-bit value times
                // 65536. A sum of -1 becomes A1 = 0xFFFFFFFF and A0 = 0xFFFF0000. A3:A2 carries
                // the second operand, sign-extended to 64 bits.
                c.A1 = (uint)(c.A1 << 16);
                c.V0 = c.A0 >> 16;
                c.A1 = (uint)(c.A1 | c.V0);
                c.A0 = c.A0 << 16;
                c.RA = 0x80046008u;
                Dispatcher.Call(c, m, 0x80086084u);
                // The word loaded from this fixed address is the first argument of 0x80075A94, and
                // the previous result is the second. The branch for slot value 2 passes them in
                // the opposite order.
                c.A0 = 528482304u;
                c.A0 = m.ReadU32((c.A0));
                c.A1 = c.V0;
                c.RA = 0x80046018u;
                Dispatcher.Call(c, m, 0x80075A94u);
                c.S0 = c.V0;
                // A byte at a fixed table address plus 10 is compared with the slot value. The
                // direct store of S2 + S0 happens only when they match, the byte at S5 is 5, and
                // the halfword at S1+1554 is 3073 or more.
                c.T1 = 2149384192u;
                c.T1 = c.T1 + 22620u;
                c.V0 = m.ReadU8((c.T1 + 10u));
                c.T2 = m.ReadU32((c.SP + 36u));
                c.S2 = m.ReadU32((c.S1 + 1588u));
                bool stored = false;
                if (c.V0 != c.T2) {
                    c.V0 = 5u;
                } else {
                    c.V0 = 5u;
                    c.V1 = m.ReadU8((c.S5));
                    if (c.V1 == c.V0) {
                        c.V0 = (uint)(short)m.ReadU16((c.S1 + 1554u));
                        c.V0 = (uint)((int)c.V0 < 3073 ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.V0 = c.S2 + c.S0;
                        } else {
                            c.V0 = c.S2 + c.S0;
                            // stored skips the averaging step below, so the word gets S2 + S0
                            // exactly once.
                            m.WriteU32((c.S1 + 1588u), c.V0);
                            stored = true;
                        }
                    }
                }
                if (!stored) {
                    // Adding the sign bit before the arithmetic shift halves toward zero. For
                    // example, -3 gives (-3 + 1) >> 1 = -1, not -2. Half of (halfword S1+1246 +
                    // S0) is added to the word at S1+1588.
                    c.V0 = (uint)(short)m.ReadU16((c.S1 + 1246u));
                    c.V0 = c.V0 + c.S0;
                    c.V1 = c.V0 >> 31;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = m.ReadU32((c.S1 + 1588u));
                    c.V0 = (uint)((int)c.V0 >> 1);
                    c.V1 = c.V1 + c.V0;
                    m.WriteU32((c.S1 + 1588u), c.V1);
                }
                // The check helper runs only when the words at S6+4, 32, 60 and 88 add up to a
                // nonzero value.
                c.V0 = m.ReadU32((c.S6 + 4u));
                c.V1 = m.ReadU32((c.S6 + 32u));
                c.V0 = c.V0 + c.V1;
                c.V1 = m.ReadU32((c.S6 + 60u));
                c.A0 = m.ReadU32((c.S6 + 88u));
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 + c.A0;
                if (c.V0 != 0u) {
                    c.A0 = m.ReadU32((c.S1 + 1588u));
                    c.A1 = c.S2;
                    c.RA = 0x800460BCu;
                    Dispatcher.Call(c, m, 0x80075BF4u);
                    // A negative result from 0x80075BF4, or an old value S2 of zero, clears both
                    // the stored word and S0. The halfwords written next then become 0 too.
                    if ((int)c.V0 < 0 || c.S2 == 0u) {
                        m.WriteU32((c.S1 + 1588u), 0u);
                        c.S0 = 0u;
                    }
                }
                // Both words of the pair receive the same value. Both halfwords receive the low 16
                // bits of S0.
                c.V0 = m.ReadU32((c.S1 + 1588u));
                m.WriteU16((c.S1 + 1454u), (ushort)(c.S0));
                m.WriteU16((c.S1 + 1246u), (ushort)(c.S0));
                m.WriteU32((c.S1 + 1592u), c.V0);
                // S3 halved toward zero goes into both S6+116 and S6+120.
                c.V0 = c.S3 >> 31;
                c.V0 = c.S3 + c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                m.WriteU32((c.S6 + 116u), c.V0);
                m.WriteU32((c.S6 + 120u), c.V0);
            } else {
                c.V0 = 2u;
                c.T1 = m.ReadU32((c.SP + 36u));
                if (c.T1 == c.V0) {
                    // S2 becomes the midpoint of the pair, halved toward zero. For example, 100
                    // and 60 give 80.
                    c.V1 = m.ReadU32((c.S1 + 1588u));
                    c.V0 = m.ReadU32((c.S1 + 1592u));
                    c.V1 = c.V1 + c.V0;
                    c.V0 = c.V1 >> 31;
                    c.V1 = c.V1 + c.V0;
                    c.S2 = (uint)((int)c.V1 >> 1);
                    c.V0 = m.ReadU32((c.SP + 16u));
                    c.V1 = m.ReadU32((c.SP + 20u));
                    c.V0 = c.S3 + c.V0;
                    c.V0 = c.V0 + c.V1;
                    c.A0 = c.V0;
                    c.A1 = (uint)((int)c.V0 >> 31);
                    c.V0 = m.ReadU32((c.S5 + 144u));
                    c.V1 = m.ReadU32((c.S5 + 148u));
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 + c.T0;
                    c.A2 = c.V0;
                    c.A3 = (uint)((int)c.V0 >> 31);
                    c.A1 = (uint)(c.A1 << 16);
                    c.V0 = c.A0 >> 16;
                    c.A1 = (uint)(c.A1 | c.V0);
                    c.A0 = c.A0 << 16;
                    c.RA = 0x80046168u;
                    Dispatcher.Call(c, m, 0x80086084u);
                    c.A1 = 528482304u;
                    c.A1 = m.ReadU32((c.A1));
                    c.A0 = c.V0;
                    c.RA = 0x80046178u;
                    // The result S0 is averaged with the halfword at S1+1246 and added to the
                    // midpoint. S4 keeps the old midpoint for the check call.
                    Dispatcher.Call(c, m, 0x80075A94u);
                    c.S0 = c.V0;
                    c.S4 = c.S2;
                    c.V0 = (uint)(short)m.ReadU16((c.S1 + 1246u));
                    c.A0 = m.ReadU32((c.S6 + 32u));
                    c.V0 = c.V0 + c.S0;
                    c.V1 = c.V0 >> 31;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    c.S2 = c.S2 + c.V0;
                    c.V1 = m.ReadU32((c.S6 + 4u));
                    c.V0 = m.ReadU32((c.S6 + 60u));
                    c.V1 = c.V1 + c.A0;
                    c.A0 = m.ReadU32((c.S6 + 88u));
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 + c.A0;
                    // The check uses the same four-word sum as the slot-3 branch, with the new
                    // midpoint in A0 and the old one in A1. On failure, S2 and S0 are both set to
                    // 0.
                    if (c.V1 != 0u) {
                        c.A0 = c.S2;
                        c.A1 = c.S4;
                        c.RA = 0x800461C8u;
                        Dispatcher.Call(c, m, 0x80075BF4u);
                        if ((int)c.V0 < 0 || c.S4 == 0u) {
                            c.S2 = 0u;
                            c.S0 = c.S2;
                        }
                    }
                    // The halfword at S1+1246 is stored from S0 before S0 is reused for the old
                    // difference [1588] - [1592]. That difference and the signed halfword at
                    // S1+884 go to 0x80075A5C.
                    c.A0 = (uint)(short)m.ReadU16((c.S1 + 884u));
                    c.V1 = m.ReadU32((c.S1 + 1588u));
                    c.V0 = m.ReadU32((c.S1 + 1592u));
                    m.WriteU16((c.S1 + 1246u), (ushort)(c.S0));
                    c.S0 = c.V1 - c.V0;
                    c.A1 = c.S0;
                    c.RA = 0x800461FCu;
                    Dispatcher.Call(c, m, 0x80075A5Cu);
                    // A2 is -4 as a signed value. A0 is [SP+16] - [SP+20] minus the previous
                    // result. A1 comes from S5+152.
                    c.A2 = 4294967292u;
                    c.A0 = m.ReadU32((c.SP + 16u));
                    c.V1 = m.ReadU32((c.SP + 20u));
                    c.A1 = m.ReadU32((c.S5 + 152u));
                    c.A0 = c.A0 - c.V1;
                    c.A0 = c.A0 - c.V0;
                    c.RA = 0x80046218u;
                    Dispatcher.Call(c, m, 0x80075B04u);
                    c.A1 = 528482304u;
                    c.A1 = m.ReadU32((c.A1));
                    c.A0 = c.V0;
                    c.RA = 0x80046228u;
                    Dispatcher.Call(c, m, 0x80075A94u);
                    c.A0 = c.V0;
                    // S0 becomes half the old difference, halved toward zero. It is kept in A1,
                    // and S0 is then increased by half of (halfword S1+1454 + the latest result).
                    c.V0 = c.S0 >> 31;
                    c.V0 = c.S0 + c.V0;
                    c.S0 = (uint)((int)c.V0 >> 1);
                    c.V0 = (uint)(short)m.ReadU16((c.S1 + 1454u));
                    c.A1 = c.S0;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = c.V0 >> 31;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    c.S0 = c.S0 + c.V0;
                    { long _d = (long)(int)c.A1 * (long)(int)c.S0; c.LO = (uint)_d; c.HI = (uint)(_d >> 32); }
                    c.T1 = c.LO;
                    // The sign test uses only the low 32 bits of the product of the old
                    // half-difference and the new one. A negative product means the spread changed
                    // sign.
                    if ((int)c.T1 >= 0) {
                        c.V0 = c.S2 + c.S0;
                    } else {
                        c.V0 = c.S2 + c.S0;
                        c.S0 = 0u;
                        c.A0 = 0u - c.A1;
                        c.V0 = c.S2 + c.S0;
                    }
                    // The pair is rebuilt as midpoint plus and minus the half-spread. For example,
                    // S2 = 80 and S0 = 20 give 100 and 60.
                    m.WriteU32((c.S1 + 1588u), c.V0);
                    c.V0 = c.S2 - c.S0;
                    m.WriteU32((c.S1 + 1592u), c.V0);
                    c.V0 = c.S3 >> 31;
                    c.V0 = c.S3 + c.V0;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    m.WriteU16((c.S1 + 1454u), (ushort)(c.A0));
                    m.WriteU32((c.S6 + 116u), c.V0);
                    m.WriteU32((c.S6 + 120u), c.V0);
                } else {
                    // The byte at S5 indexes a table of 4-byte entries only when it is below 7.
                    // Larger values skip straight to the per-side loop. SP+40 is cleared on both
                    // paths.
                    c.V1 = m.ReadU8((c.S5));
                    c.V0 = (uint)(c.V1 < 7u ? 1 : 0);
                    if (c.V0 == 0u) {
                        m.WriteU32((c.SP + 40u), 0u);
                    } else {
                        m.WriteU32((c.SP + 40u), 0u);
                        c.V0 = 2147745792u;
                        c.V0 = c.V0 + 27964u;
                        c.V1 = (uint)(c.V1 << 2);
                        c.V1 = c.V1 + c.V0;
                        c.V0 = m.ReadU32((c.V1));
                        // Each table entry is compared as an address. The five listed values are
                        // handled inline. Any other entry is passed to Dispatcher.Call, and this
                        // method returns without the stride updates at its end.
                        switch (c.V0)
                        {
                            // Side 0 gets [S5+144] + T0 and side 1 gets 0. All of S3 goes to
                            // S6+116.
                            case 0x800462CCu:
                                c.V0 = m.ReadU32((c.S5 + 144u));
                                m.WriteU32((c.SP + 28u), 0u);
                                c.V0 = c.V0 + c.T0;
                                m.WriteU32((c.SP + 24u), c.V0);
                                m.WriteU32((c.S6 + 116u), c.S3);
                                m.WriteU32((c.S6 + 120u), 0u);
                                break;
                            // Side 1 receives [S5+148] without T0. S3 is split so that S6+120 gets
                            // the helper result and S6+116 gets the remainder.
                            case 0x800462E8u:
                                c.V0 = m.ReadU32((c.S5 + 144u));
                                c.V0 = c.V0 + c.T0;
                                m.WriteU32((c.SP + 24u), c.V0);
                                c.V0 = m.ReadU32((c.S5 + 148u));
                                m.WriteU32((c.SP + 28u), c.V0);
                                c.V0 = m.ReadU32((c.S1 + 1588u));
                                c.A1 = m.ReadU32((c.S1 + 1592u));
                                c.A0 = (uint)(short)m.ReadU16((c.S1 + 884u));
                                c.A1 = c.V0 - c.A1;
                                c.RA = 0x80046318u;
                                Dispatcher.Call(c, m, 0x80075A5Cu);
                                c.V1 = c.S3 - c.V0;
                                m.WriteU32((c.S6 + 116u), c.V1);
                                m.WriteU32((c.S6 + 120u), c.V0);
                                break;
                            // This mirrors the first case: only side 1 gets a value, with T0
                            // added, and all of S3 goes to S6+120.
                            case 0x80046324u:
                                m.WriteU32((c.SP + 24u), 0u);
                                c.V0 = m.ReadU32((c.S5 + 148u));
                                c.V0 = c.V0 + c.T0;
                                m.WriteU32((c.SP + 28u), c.V0);
                                m.WriteU32((c.S6 + 116u), 0u);
                                m.WriteU32((c.S6 + 120u), c.S3);
                                break;
                            // Here T0 is added to side 1 only. S3 is split with S0 at S6+116, and
                            // that S0 still holds its value from entry.
                            case 0x80046344u:
                                c.V0 = m.ReadU32((c.S5 + 144u));
                                m.WriteU32((c.SP + 24u), c.V0);
                                c.V0 = m.ReadU32((c.S5 + 148u));
                                c.V0 = c.V0 + c.T0;
                                m.WriteU32((c.SP + 28u), c.V0);
                                c.V0 = c.S3 - c.S0;
                                m.WriteU32((c.S6 + 116u), c.S0);
                                m.WriteU32((c.S6 + 120u), c.V0);
                                break;
                            // Leaves the side slots and the S6 words unchanged.
                            case 0x8004636Cu:
                                break;
                            default:
                                Dispatcher.Call(c, m, c.V0);
                                return;
                        }
                    }
                    // For slot value 1, the current difference [1588] - [1592] is saved in SP+40.
                    // It is compared after the loop to detect a sign change.
                    c.T2 = m.ReadU32((c.SP + 36u));
                    c.T1 = 1u;
                    c.S3 = 0u;
                    if (c.T2 == c.T1) {
                        c.V1 = m.ReadU32((c.S1 + 1588u));
                        c.V0 = m.ReadU32((c.S1 + 1592u));
                        c.V1 = c.V1 - c.V0;
                        m.WriteU32((c.SP + 40u), c.V1);
                    }
                    // S2 walks across S1+1588 and S1+1592, and FP walks across offsets +116 and
                    // +120, 4 bytes per pass. S3 counts the passes.
                    c.T2 = m.ReadU32((c.SP + 48u));
                    c.S2 = c.S1;
                    c.FP = c.T2;
                    m.WriteU32((c.SP + 44u), c.T2);
                    // Runs for exactly two passes, S3 = 0 and S3 = 1. A pass does nothing when the
                    // flag byte at S5+10+S3 is zero.
                    while (true) {
                        c.V0 = (uint)((int)c.S3 < 2 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.V0 = c.S5 + c.S3;
                            break;
                        }
                        c.V0 = c.S5 + c.S3;
                        c.V0 = m.ReadU8((c.V0 + 10u));
                        c.S0 = 0u;
                        if (c.V0 != 0u) {
                            c.V1 = (uint)(c.S3 << 2);
                            c.V0 = c.SP + c.V1;
                            c.V0 = m.ReadU32((c.V0 + 24u));
                            c.S4 = (uint)(c.S3 << 1);
                            c.S7 = m.ReadU32((c.S2 + 1588u));
                            if (c.V0 != 0u) {
                                // A nonzero side value at SP+24+4*S3 becomes the 64-bit second
                                // operand. The first operand is built the same way as before from
                                // the word at FP + fixed base + 116 plus SP+16+4*S3.
                                c.A2 = c.V0;
                                c.A3 = (uint)((int)c.V0 >> 31);
                                c.T1 = 528482304u;
                                c.V0 = c.FP + c.T1;
                                c.V1 = c.SP + c.V1;
                                c.V0 = m.ReadU32((c.V0 + 116u));
                                c.V1 = m.ReadU32((c.V1 + 16u));
                                c.V0 = c.V0 + c.V1;
                                c.A0 = c.V0;
                                c.A1 = (uint)((int)c.V0 >> 31);
                                c.A1 = (uint)(c.A1 << 16);
                                c.V0 = c.A0 >> 16;
                                c.A1 = (uint)(c.A1 | c.V0);
                                c.A0 = c.A0 << 16;
                                c.RA = 0x80046414u;
                                Dispatcher.Call(c, m, 0x80086084u);
                                c.A1 = 528482304u;
                                c.A1 = m.ReadU32((c.A1));
                                c.A0 = c.V0;
                                c.RA = 0x80046424u;
                                Dispatcher.Call(c, m, 0x80075A94u);
                                c.S0 = c.V0;
                            }
                            // (2*S3+1) times 104 is built with shifts: 3x, then 12x, 13x and 104x.
                            // It addresses the halfword at S1+1142+104*(2*S3+1), which is S1+1246
                            // for pass 0 and S1+1454 for pass 1.
                            c.A0 = c.S4 + 1u;
                            c.V0 = (uint)(c.A0 << 1);
                            c.V0 = c.V0 + c.A0;
                            c.V0 = (uint)(c.V0 << 2);
                            c.V0 = c.V0 + c.A0;
                            c.V0 = (uint)(c.V0 << 3);
                            c.V0 = c.S1 + c.V0;
                            c.V0 = (uint)(short)m.ReadU16((c.V0 + 1142u));
                            c.T1 = 528482304u;
                            c.V0 = c.V0 + c.S0;
                            c.V1 = c.V0 >> 31;
                            c.V0 = c.V0 + c.V1;
                            c.V1 = m.ReadU32((c.S2 + 1588u));
                            c.V0 = (uint)((int)c.V0 >> 1);
                            c.A1 = c.V1 + c.V0;
                            // These are 56*S3 and 28*(2*S3+1) from the base at [SP+44] plus the
                            // fixed base. After the +4 they read offsets 4 and 32 in pass 0, and
                            // 60 and 88 in pass 1.
                            c.V1 = (uint)(c.S3 << 4);
                            c.V1 = c.V1 - c.S4;
                            c.V1 = c.V1 << 2;
                            c.V0 = (uint)(c.A0 << 3);
                            c.V0 = c.V0 - c.A0;
                            m.WriteU32((c.S2 + 1588u), c.A1);
                            c.T2 = m.ReadU32((c.SP + 44u));
                            c.V0 = c.V0 << 2;
                            c.V1 = c.V1 + c.T2;
                            c.V1 = c.V1 + c.T1;
                            c.V0 = c.V0 + c.T2;
                            c.V0 = c.V0 + c.T1;
                            c.V1 = m.ReadU32((c.V1 + 4u));
                            c.V0 = m.ReadU32((c.V0 + 4u));
                            c.V1 = c.V1 + c.V0;
                            c.A0 = c.A1;
                            if (c.V1 != 0u) {
                                c.A1 = c.S7;
                                c.RA = 0x800464B4u;
                                Dispatcher.Call(c, m, 0x80075BF4u);
                                // S7 holds the word from before this pass. A negative check
                                // result, or S7 being zero, clears the word and S0.
                                if ((int)c.V0 < 0 || c.S7 == 0u) {
                                    m.WriteU32((c.S2 + 1588u), 0u);
                                    c.S0 = 0u;
                                }
                            }
                            // The offset is recomputed because A0 and V0 were reused. S0 is
                            // written to the same halfword read at the start of the pass.
                            c.V1 = c.S4 + 1u;
                            c.V0 = (uint)(c.V1 << 1);
                            c.V0 = c.V0 + c.V1;
                            c.V0 = (uint)(c.V0 << 2);
                            c.V0 = c.V0 + c.V1;
                            c.V0 = (uint)(c.V0 << 3);
                            c.V0 = c.S1 + c.V0;
                            m.WriteU16((c.V0 + 1142u), (ushort)(c.S0));
                        }
                        // Irq.Poll runs once per pass.
                        c.FP = c.FP + 4u;
                        c.S2 = c.S2 + 4u;
                        c.S3 = c.S3 + 1u;
                        Irq.Poll(c, m);
                    }
                    c.T2 = m.ReadU32((c.SP + 36u));
                    c.T1 = 1u;
                    if (c.T2 == c.T1) {
                        c.V1 = m.ReadU32((c.S1 + 1588u));
                        c.V0 = m.ReadU32((c.S1 + 1592u));
                        c.T2 = m.ReadU32((c.SP + 40u));
                        c.V1 = c.V1 - c.V0;
                        bool swap;
                        // A swap is needed when the saved difference and the new one lie on
                        // opposite sides of zero. A move from positive to zero counts, and so does
                        // a move from negative to zero or above.
                        if ((int)c.T2 > 0 && (int)c.V1 <= 0) {
                            swap = true;
                        } else {
                            c.T1 = m.ReadU32((c.SP + 40u));
                            swap = (int)c.T1 < 0 && (int)c.V1 >= 0;
                        }
                        // The byte at S5+3, which must be 0 or 1, picks which word of the pair is
                        // copied over the other. For example, 0 copies S1+1588 into S1+1592.
                        if (swap) {
                            c.V0 = m.ReadU8((c.S5 + 3u));
                            c.T2 = 1u;
                            c.V1 = c.T2 - c.V0;
                            c.V1 = (uint)(c.V1 << 2);
                            c.V0 = (uint)(c.V0 << 2);
                            c.V0 = c.S1 + c.V0;
                            c.V0 = m.ReadU32((c.V0 + 1588u));
                            c.V1 = c.S1 + c.V1;
                            m.WriteU32((c.V1 + 1588u), c.V0);
                            // The unsigned subtraction makes values below 4 wrap around, so only
                            // byte values 4 and 5 set the byte at S1+1596 to 1.
                            c.V0 = m.ReadU8((c.S5));
                            c.V0 = c.V0 - 4u;
                            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                            c.T1 = c.T2;
                            if (c.V0 != 0u) {
                                m.WriteU8((c.S1 + 1596u), (byte)(c.T1));
                            }
                        }
                    }
                }
            }
            // Every branch that falls through advances S6 and [SP+48] by 144 and [SP+52] by 2880,
            // and counts [SP+32] up by one.
            c.S6 = c.S6 + 144u;
            c.T2 = m.ReadU32((c.SP + 48u));
            c.T1 = m.ReadU32((c.SP + 52u));
            c.T2 = c.T2 + 144u;
            m.WriteU32((c.SP + 48u), c.T2);
            c.T2 = m.ReadU32((c.SP + 32u));
            c.T1 = c.T1 + 2880u;
            m.WriteU32((c.SP + 52u), c.T1);
            c.T2 = c.T2 + 1u;
            m.WriteU32((c.SP + 32u), c.T2);
            Irq.Poll(c, m);
            // Control continues at 0x80045B28 with the updated registers and stack slots.
            Dispatcher.Call(c, m, 0x80045B28u);
        }

    }
}
