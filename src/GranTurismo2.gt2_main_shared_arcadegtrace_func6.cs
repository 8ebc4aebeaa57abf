/*
 * Rewrites 256 halfwords from A1 into A0 in 16 blocks of 16. Each block uses one mask halfword
 * from the table that starts 512 bytes past the original A1. Entries whose mask bit is set are
 * copied unchanged; the rest go through a GTE command that is configured once from A2 and A3.
 * Irq.Poll runs on every backward jump.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2 {
    // GranTurismo2::gt2_main_shared_arcadegtrace_func6
    // SP: 0, reads_gp: false, writes_gp: false
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcadegtrace_func6(CpuContext c, IMemory m) {
        c.T1 = c.A1 + 512u;
        c.T3 = 0u;
        Gte.Write(6, c.T3);
        // Control registers 21, 22 and 23 get the low, middle and high bytes of A2, each times 16.
        // For example, A2 = 0x112233 gives 0x330, 0x220 and 0x110; A3 goes to data register 8 for
        // every entry.
        c.V0 = c.A2 << 4;
        c.V0 = c.V0 & 4080u;
        Gte.WriteControl(21, c.V0);
        c.V0 = c.A2 >> 4;
        c.V0 = c.V0 & 4080u;
        Gte.WriteControl(22, c.V0);
        c.A2 = c.A2 >> 12;
        c.A2 = c.A2 & 4080u;
        Gte.WriteControl(23, c.A2);
        c.T2 = c.A0 + 512u;
    L_84:
        c.A2 = (uint)m.ReadU16(c.T1);
        c.T0 = c.A0 + 32u;
    L_8C:
        c.V1 = (uint)m.ReadU16(c.A1);
        // Bit 0 of the mask, shifted right once per entry, chooses between a plain copy and the
        // GTE path.
        c.V0 = c.A2 & 1;
        if (c.V0 != 0) {
            c.A1 = c.A1 + 2u;
        } else {
            c.A1 = c.A1 + 2u;
            c.V0 = c.V1;
            Gte.Write(8, c.A3);
            Gte.Write(28, c.V0);
            Gte.Execute(0x4A980011u);
            c.V1 = Gte.Read(29);
            // A nonzero source whose result from register 29 is zero is stored as 0x8000, so it
            // never turns into zero. Other nonzero sources keep their own bit 15 ORed into the
            // result, and a zero source stores the raw result.
            if (c.V0 != 0) {
                if (c.V1 != 0) {
                    c.V0 = c.V0 & 32768u;
                    goto L_BC;
                }
                c.V0 = c.V0 & 32768u;
                c.V1 = 32768u;
                goto L_C4;
            }
            c.V0 = c.V0 & 32768u;
        L_BC:
            c.V1 = c.V1 | c.V0;
        }
    L_C4:
        m.WriteU16(c.A0, (ushort)c.V1);
        c.A0 = c.A0 + 2u;
        if (c.A0 == c.T0) {
            c.A2 = c.A2 >> 1;
            goto L_E0;
        }
        c.A2 = c.A2 >> 1;
        Irq.Poll(c, m);
        goto L_8C;
    L_E0:
        if (c.A0 == c.T2) {
            c.T1 = c.T1 + 2u;
            return;
        }
        c.T1 = c.T1 + 2u;
        Irq.Poll(c, m);
        goto L_84;
    }
}
