/*
 * Writes a 92-byte block at A1 back into the record at A0, the reverse of entry_8003F09C for the
 * word fields only: A1+0..35 go to A0+1628..1663, A1+36..71 to A0+1664..1699, and A1+72 to
 * A0+1540. The halfwords at block offsets 80 to 90 are not copied back.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8003F16C(CpuContext c, IMemory m)
    {
        c.V1 = c.A0 + 1628;
        c.V0 = c.A1;
        c.A2 = c.A1 + 32;
        // Two 16-byte passes stop when V0 reaches A1+32, and then the word at A1+32 is copied
        // separately, giving 36 bytes; the second loop does the same starting from A1+36.
        while (true)
        {
            c.A3 = m.ReadU32(c.V0 + 0);
            c.T0 = m.ReadU32(c.V0 + 4);
            c.T1 = m.ReadU32(c.V0 + 8);
            c.T2 = m.ReadU32(c.V0 + 12);
            m.WriteU32(c.V1 + 0, c.A3);
            m.WriteU32(c.V1 + 4, c.T0);
            m.WriteU32(c.V1 + 8, c.T1);
            m.WriteU32(c.V1 + 12, c.T2);
            c.V0 = c.V0 + 16;
            if (c.V0 == c.A2)
            {
                break;
            }
            c.V1 = c.V1 + 16;
            Irq.Poll(c, m);
        }
        c.V1 = c.V1 + 16;
        c.A3 = m.ReadU32(c.V0 + 0);
        m.WriteU32(c.V1 + 0, c.A3);
        c.V1 = c.A0 + 1664;
        c.V0 = c.A1 + 36;
        c.A2 = c.A1 + 68;
        while (true)
        {
            c.A3 = m.ReadU32(c.V0 + 0);
            c.T0 = m.ReadU32(c.V0 + 4);
            c.T1 = m.ReadU32(c.V0 + 8);
            c.T2 = m.ReadU32(c.V0 + 12);
            m.WriteU32(c.V1 + 0, c.A3);
            m.WriteU32(c.V1 + 4, c.T0);
            m.WriteU32(c.V1 + 8, c.T1);
            m.WriteU32(c.V1 + 12, c.T2);
            c.V0 = c.V0 + 16;
            if (c.V0 == c.A2)
            {
                break;
            }
            c.V1 = c.V1 + 16;
            Irq.Poll(c, m);
        }
        c.V1 = c.V1 + 16;
        c.A3 = m.ReadU32(c.V0 + 0);
        m.WriteU32(c.V1 + 0, c.A3);
        c.V0 = m.ReadU32(c.A1 + 72);
        m.WriteU32(c.A0 + 1540, c.V0);
    }
}
