/*
 * Recomputes halfword fields on the object passed in A0 (moved to A1) by comparing the argument A2
 * with two fifths of the global word at 0x801D0000-31376. If that value is below A2, the byte at
 * +1897 works as a latch with separate set and clear thresholds, and +1552 becomes 0x1000 or 0.
 * Otherwise +1552 is derived from the halfwords at +1708, +918 and +264 and clamped to 0..0x1000.
 * In both cases +1552 is copied to +1800, +1546, +1554 and +1548 are zeroed, and the +1216
 * halfword of four 104-byte slots is cleared.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800372EC(CpuContext c, IMemory m) {
        c.A1 = c.A0;
        c.A0 = 0x66660000;
        c.V0 = 0x801D0000;
        c.V1 = m.ReadU32(c.V0 - 31376);
        c.A0 = c.A0 | 0x6667;
        c.V1 = c.V1 << 1;
        // Multiplying by 0x66666667, keeping the high word, shifting right once and subtracting
        // the sign yields 2W/5 truncated toward zero. Example: 2W=100 gives a high word of 40 and
        // a result of 20.
        long a = (long)(int)c.V1 * (long)(int)c.A0;
        c.LO = (uint)a;
        c.HI = (uint)(a >> 32);
        c.V1 = (uint)((int)c.V1 >> 31);
        c.A3 = c.HI;
        c.V0 = (uint)((int)c.A3 >> 1);
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0);
        if (c.V0 == 0u) {
            m.WriteU16(c.A1 + 1546, (ushort)0);
        } else {
            m.WriteU16(c.A1 + 1546, (ushort)0);
            c.V0 = (uint)(m.ReadU8(c.A1 + 1897));
            if (c.V0 == 0u) {
                // The latch sets when signed +1708 drops below 2·(+918)−(+264) and clears (at 586)
                // once +1708 reaches the average of +264 and +918. Example: +918=300 and +264=200
                // set it below 400 and clear it at 250 or more.
                c.V0 = (uint)(m.ReadU16(c.A1 + 918));
                c.A0 = (uint)(m.ReadU16(c.A1 + 264));
                c.V1 = (uint)(short)m.ReadU16(c.A1 + 1708);
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 - c.A0;
                c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V1 == 0u) {
                    c.V0 = 1u;
                } else {
                    c.V0 = 1u;
                    m.WriteU8(c.A1 + 1897, (byte)c.V0);
                }
            } else {
                c.V0 = (uint)(m.ReadU16(c.A1 + 264));
                c.V1 = (uint)(m.ReadU16(c.A1 + 918));
                c.V0 = c.V0 + c.V1;
                c.V1 = (uint)(short)m.ReadU16(c.A1 + 1708);
                c.V0 = (uint)((int)c.V0 >> 1);
                c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V1 == 0u) {
                    m.WriteU8(c.A1 + 1897, (byte)0);
                }
            }
            c.V0 = (uint)(m.ReadU8(c.A1 + 1897));
            if (c.V0 != 0u) {
                c.V0 = 0x1000;
                goto L0;
            }
            c.V0 = 0x1000;
            m.WriteU16(c.A1 + 1552, (ushort)0);
            goto L2;
        }
        // The difference (+1708 − +918) is shifted left 13, divided by +264 and subtracted from
        // 0xA00. Example: a difference of 100 and +264 of 400 give 819200/400 = 2048, so +1552
        // becomes 2560−2048 = 512.
        c.V0 = (uint)(short)m.ReadU16(c.A1 + 1708);
        c.V1 = (uint)(m.ReadU16(c.A1 + 918));
        c.V0 = c.V0 - c.V1;
        c.V1 = (uint)m.ReadU16(c.A1 + 264);
        c.V0 = c.V0 << 13;
        if (c.V1 != 0u) {
            if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                c.LO = 0x80000000;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        c.V0 = c.LO;
        c.V1 = 0xA00;
        c.V1 = c.V1 - c.V0;
        m.WriteU16(c.A1 + 1552, (ushort)c.V1);
        // The stored 16-bit value is sign-extended: above 4096 it becomes 0x1000, a negative value
        // becomes 0, and anything else stays.
        c.V1 = c.V1 << 16;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
        if (c.V0 != 0u) {
            c.V0 = 0x1000;
            goto L1;
        }
        c.V0 = 0x1000;
    L0:
        m.WriteU16(c.A1 + 1552, (ushort)c.V0);
        goto L2;
    L1:
        if ((int)c.V1 >= 0) {
            c.A0 = 0u;
            goto L3;
        }
        c.A0 = 0u;
        m.WriteU16(c.A1 + 1552, (ushort)0);
    L2:
        c.A0 = 0u;
    L3:
        c.V0 = (uint)(m.ReadU16(c.A1 + 1552));
        c.V1 = c.A1;
        m.WriteU16(c.A1 + 1554, (ushort)0);
        m.WriteU16(c.A1 + 1800, (ushort)c.V0);
        // Clears the halfword at +1216 in four slots 104 bytes apart, polling interrupts between
        // slots.
        while (true) {
            m.WriteU16(c.V1 + 1216, (ushort)0);
            c.A0 = c.A0 + 1;
            c.V0 = (uint)(c.A0 < 4 ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.V1 = c.V1 + 104;
            Irq.Poll(c, m);
        }
        c.V1 = c.V1 + 104;
        m.WriteU16(c.A1 + 1548, (ushort)0);
    }
}
