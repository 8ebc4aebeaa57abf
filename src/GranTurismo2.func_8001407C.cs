/*
 * Carries out one of three modes in A0 against the global structure and returns a code in V0. Mode
 * 0 runs a reset sequence through four calls and returns -1. Mode 1 examines the halfword at
 * offset 244: 0 calls 0x80060840 with 1 and returns 2, 1 or -1 returns 22, and any other value
 * returns -1. Mode 2 prepares the stack buffer at SP+24 the way func_80013AA4 prepares its buffer,
 * passes either that buffer or A1 to one of two calls depending on a fixed flag byte, and returns
 * -1. Any other mode returns -1.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001407C(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 80u;
            c.V0 = 2148204544u;
            m.WriteU32(c.SP + 60u, c.S1);
            c.S1 = m.ReadU32(c.V0 - 29224u);
            m.WriteU32(c.SP + 68u, c.S3);
            c.S3 = c.A1;
            m.WriteU32(c.SP + 64u, c.S2);
            m.WriteU32(c.SP + 56u, c.S0);
            c.S0 = 1u;
            m.WriteU32(c.SP + 72u, c.RA);
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 244u);
            // S2 holds -1 as the default result; A0 values other than 0, 1 and 2, including
            // negatives, reach L4 with it.
            if (c.A0 == c.S0)
            {
                c.S2 = uint.MaxValue;
            }
            else
            {
                c.S2 = uint.MaxValue;
                c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = 2u;
                }
                else
                {
                    c.V0 = 2u;
                    if (c.A0 == 0)
                    {
                        c.V0 = c.S2;
                        goto L0;
                    }
                    c.V0 = c.S2;
                    goto L4;
                }
                if (c.A0 == c.V0)
                {
                    c.V0 = c.S2;
                    goto L2;
                }
                c.V0 = c.S2;
                goto L4;
            L0:
                c.A0 = 0u;
                // jal to 0x80060840
                c.RA = 0x800140E4;
                Dispatcher.Call(c, m, 0x80060840);
                // Calls 0x8006E388 with the global's +96 area, then clears byte 125 of that area
                // (global + 221) and resets the words at +36 and +40 to the default address that
                // func_80013EA0 also uses.
                c.S0 = c.S1 + 96u;
                c.A0 = c.S0;
                // jal to 0x8006E388
                c.RA = 0x800140F0;
                Dispatcher.Call(c, m, 0x8006E388);
                c.V0 = 2147614720u;
                c.V0 = c.V0 + 4324u;
                m.WriteU8(c.S0 + 125u, (byte)0);
                m.WriteU32(c.S1 + 36u, c.V0);
                m.WriteU32(c.S1 + 40u, c.V0);
                // jal to 0x80013430
                c.RA = 0x80014108;
                Dispatcher.Call(c, m, 0x80013430);
                c.V0 = c.S2;
                goto L4;
            }
            // Mode 1 on the halfword at +244: nonzero values are split by sign, and only 1 and -1
            // reach L1 for result 22.
            if (c.V0 != 0)
            {
                if ((int)c.V0 <= 0)
                {
                    if (c.V0 == c.S2)
                    {
                        c.V0 = c.S2;
                        goto L1;
                    }
                    c.V0 = c.S2;
                    goto L4;
                }
                if (c.V0 != c.S0)
                {
                    c.V0 = c.S2;
                    goto L4;
                }
                c.V0 = c.S2;
            L1:
                c.S2 = 22u;
                goto L3;
            }
            c.A0 = 1u;
            // jal to 0x80060840
            c.RA = 0x80014148;
            Dispatcher.Call(c, m, 0x80060840);
            c.S2 = 2u;
            goto L3;
        // Starts like func_80013AA4: 0x8006AC68 gets the buffer and the global's halfword at +44,
        // then 0x8007DA80 gets the buffer and a fixed address.
        L2:
            c.A1 = (uint)(short)m.ReadU16(c.S1 + 44u);
            c.A0 = c.SP + 24u;
            // jal to 0x8006AC68
            c.RA = 0x8001415C;
            Dispatcher.Call(c, m, 0x8006AC68);
            c.A0 = c.SP + 24u;
            c.A1 = 2148204544u;
            c.A1 = c.A1 - 29200u;
            // jal to 0x8007DA80
            c.RA = 0x8001416C;
            Dispatcher.Call(c, m, 0x8007DA80);
            // Buffer fields: +20 gets a constant, byte +28 gets 1, +16 gets the caller's A1, and
            // +12 gets the 0xFF9FFFFF mask and 0x200000, which set its two-bit field to 1.
            c.A0 = 4288610304u;
            c.A0 = c.A0 | 65535u;
            c.V0 = 36306944u;
            c.A1 = c.SP + 24u;
            c.V1 = m.ReadU32(c.A1 + 12u);
            c.V0 = c.V0 | 18524u;
            m.WriteU32(c.A1 + 20u, c.V0);
            c.V0 = 2149384192u;
            m.WriteU8(c.A1 + 28u, (byte)c.S0);
            m.WriteU32(c.A1 + 16u, c.S3);
            c.V0 = (uint)m.ReadU8(c.V0 - 26400u);
            c.V1 = c.V1 & c.A0;
            c.A0 = 2097152u;
            c.V1 = c.V1 | c.A0;
            // The byte at a fixed address selects the call. When it is zero, 0x8001330C gets A1,
            // the global's word at +32, 176, 274 and a stack constant. Otherwise 0x8006ADB4 gets
            // the buffer, the same word, 176, 290 and a stack value of 1. Both paths return -1.
            if (c.V0 != 0)
            {
                m.WriteU32(c.A1 + 12u, c.V1);
            }
            else
            {
                m.WriteU32(c.A1 + 12u, c.V1);
                c.V0 = 39845888u;
                c.V0 = c.V0 | 24672u;
                c.A0 = c.S3;
                c.A2 = 176u;
                m.WriteU32(c.SP + 16u, c.V0);
                c.A1 = m.ReadU32(c.S1 + 32u);
                c.A3 = 274u;
                // jal to 0x8001330C
                c.RA = 0x800141CC;
                Dispatcher.Call(c, m, 0x8001330C);
                c.V0 = c.S2;
                goto L4;
            }
            c.A0 = c.A1;
            c.A2 = 176u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.A1 = m.ReadU32(c.S1 + 32u);
            c.A3 = 290u;
            // jal to 0x8006ADB4
            c.RA = 0x800141EC;
            Dispatcher.Call(c, m, 0x8006ADB4);
        // Returns S2, which is 2 or 22 for mode 1 and still -1 for mode 2.
        L3:
            c.V0 = c.S2;
        L4:
            c.RA = m.ReadU32(c.SP + 72u);
            c.S3 = m.ReadU32(c.SP + 68u);
            c.S2 = m.ReadU32(c.SP + 64u);
            c.S1 = m.ReadU32(c.SP + 60u);
            c.S0 = m.ReadU32(c.SP + 56u);
            c.SP = c.SP + 80u;
            return;
        }
    }
}
