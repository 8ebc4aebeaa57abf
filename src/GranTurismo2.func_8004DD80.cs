using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

/// <summary>Split candidate: func_8004DD80</summary>
public static partial class GranTurismo2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004DD80(CpuContext c, IMemory m) {
        c.SP -= 40;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = 2149384192;
        c.S0 = c.S0 - 0x6720;
        c.A3 = 49020;
        c.A3 = c.S0 + c.A3;
        c.A1 = c.A3 + 16;
        c.V0 = 2148073472;
        m.WriteU32(c.SP + 36, c.RA);
        m.WriteU32(c.SP + 32, c.S4);
        m.WriteU32(c.SP + 28, c.S3);
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 20, c.S1);
        // Record = base + 5144 + 1640*group + 164*entry, with group and entry read from bytes +11
        // and +12 of the block at base+49020. For example, group 1 and entry 2 give base + 7112.
        c.A2 = m.ReadU8(c.A3 + 11);
        c.A0 = m.ReadU32(c.V0 + 11884);
        c.V1 = c.A2 << 1;
        c.V1 = c.V1 + c.A2;
        c.V0 = c.V1 << 4;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.A2;
        c.V1 = c.V1 << 3;
        c.V1 = c.V1 + 5144;
        c.A2 = m.ReadU8(c.A3 + 12);
        c.V1 = c.V1 + c.S0;
        c.V0 = c.A2 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A2;
        c.V0 = c.V0 << 2;
        c.S2 = c.V1 + c.V0;
        c.V0 = 50440;
        c.S0 = c.S0 + c.V0;
        c.RA = 2147802632;
        Dispatcher.Call(c, m, 2147975948);
        c.S3 = c.V0 + 68;
        c.A0 = c.S3;
        c.S0 = m.ReadU32(c.S0 + 8);
        c.A1 = 4;
        c.RA = 2147802652;
        Dispatcher.Call(c, m, 2147735480);
        c.A0 = c.S3;
        c.A1 = 3;
        // Thresholds are fetched for 4, 3, 2 and 1 and compared unsigned. Each match overwrites
        // the level, so the last threshold the value is below wins; no match leaves 0.
        c.S1 = (c.S0 < c.V0) ? 1u : 0u;
        c.RA = 2147802668;
        Dispatcher.Call(c, m, 2147735480);
        c.V0 = (c.S0 < c.V0) ? 1u : 0u;
        c.S4 = c.S0;
        if (c.V0 != 0) c.S1 = 2;
        c.A0 = c.S3;
        c.A1 = 2;
        c.RA = 2147802696;
        Dispatcher.Call(c, m, 2147735480);
        c.V0 = (c.S0 < c.V0) ? 1u : 0u;
        c.A0 = c.S3;
        if (c.V0 != 0) c.S1 = 3;
        c.A1 = 1;
        c.RA = 2147802720;
        Dispatcher.Call(c, m, 2147735480);
        c.V0 = (c.S4 < c.V0) ? 1u : 0u;
        if (c.V0 != 0) c.S1 = 4;
        // A level of 1 on an entry whose status is 0 counts only once the byte at +2 reaches the
        // limit at S3+48. Until then the level drops to 0.
        c.V1 = (uint)(sbyte)m.ReadU8(c.S2 + 1);
        c.V0 = c.S1 ^ 1;
        c.V0 = (c.V0 < 1u) ? 1u : 0u;
        c.V1 = (c.V1 < 1u) ? 1u : 0u;
        c.V1 = c.V1 & c.V0;
        if (c.V1 != 0) {
            c.V1 = m.ReadU8(c.S2 + 2);
            // The counter saturates at 255 instead of wrapping to 0.
            c.V0 = (c.V1 < 255u) ? 1u : 0u;
            if (c.V0 != 0) {
                c.V0 = c.V1 + 1;
                m.WriteU8(c.S2 + 2, (byte)(c.V0 & 0xFF));
            } else {
                c.V0 = c.V1 + 1;
            }
            c.V0 = m.ReadU8(c.S2 + 2);
            c.V1 = m.ReadU8(c.S3 + 48);
            c.V0 = ((int)(byte)c.V0 < (int)(byte)c.V1) ? 1u : 0u;
            c.V0 = c.V0 ^ 1;
            if (c.V0 != 0) {
                c.V0 = 1;
                m.WriteU8(c.S2 + 1, (byte)(c.V0 & 0xFF));
            } else {
                c.V0 = 1;
                c.S1 = 0;
            }
        }
        // Status only ever rises here. Because it is read as signed, a byte of 0x80 or more is
        // replaced even by level 0.
        c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 1);
        c.V0 = ((int)c.V0 < (int)c.S1) ? 1u : 0u;
        if (c.V0 != 0) m.WriteU8(c.S2 + 1, (byte)(c.S1 & 0xFF));
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 40;
        return;
    }
}
