/*
 * Computes a blend value for the object in A0 through func_80037420 and stores it in the halfword
 * at +1800. The inputs are the object's word at +1700 and A1−2276 as the pair to subtract, 0xC00
 * as the base, and A2 as the first argument of the inner call. Some results also update the
 * four-slot field at +1216 or a byte counter.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80037494(CpuContext c, IMemory m) {
        c.SP -= 32;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        c.A3 = c.A2;
        c.A1 = c.S1 - 2276;
        m.WriteU32(c.SP + 24, c.RA);
        c.A0 = m.ReadU32(c.S0 + 1700);
        c.A2 = 0xC00;
        c.RA = 0x800374C0;
        Dispatcher.Call(c, m, 0x80037420);
        c.A1 = c.V0;
        // A zero result with A1 below the word at +1700 sets the +1216 halfword of all four
        // 104-byte slots to 0x1000; func_800372EC clears this same field.
        if (c.A1 != 0u) {
            m.WriteU16(c.S0 + 1800, (ushort)c.A1);
        } else {
            m.WriteU16(c.S0 + 1800, (ushort)c.A1);
            c.V0 = m.ReadU32(c.S0 + 1700);
            c.V0 = (uint)((int)c.S1 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 0x1000;
                goto L0;
            }
            c.V0 = 0x1000;
            c.A0 = 0u;
            c.A2 = 0x1000;
            c.V1 = c.S0;
            while (true) {
                m.WriteU16(c.V1 + 1216, (ushort)c.A2);
                c.A0 = c.A0 + 1;
                c.V0 = (uint)(c.A0 < 4 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.V1 = c.V1 + 104;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 104;
        }
        c.V0 = 0x1000;
    L0:
        if (c.A1 != c.V0 && c.A1 != 0u) {
            c.V0 = (uint)(m.ReadU8(c.S0 + 1564));
            c.V0 = c.V0 + 1;
            m.WriteU8(c.S0 + 1564, (byte)c.V0);
        }
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
    }
}
