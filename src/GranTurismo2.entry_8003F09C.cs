/*
 * Snapshots fields of the record at A1 into a 92-byte block at A0: words A1+1628..1663 go to
 * A0+0..35, words A1+1664..1699 to A0+36..71, the word at A1+1540 to A0+72, halfwords
 * A1+1604..1609 to A0+80..85, and the halfwords at A1+1780 and A1+1782 to A0+88 and A0+90.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8003F09C(CpuContext c, IMemory m)
    {
        c.V1 = c.A0;
        c.V0 = c.A1 + 1628;
        c.A2 = c.A1 + 1660;
        // Each pass moves 16 bytes, and the stop test comes before V1 advances, so two passes copy
        // 32 bytes and leave V0 at A1+1660; the ninth word is copied after the loop, with V1
        // stepped by hand.
        while (true)
        {
            c.T0 = m.ReadU32(c.V0 + 0);
            c.T1 = m.ReadU32(c.V0 + 4);
            c.T2 = m.ReadU32(c.V0 + 8);
            c.T3 = m.ReadU32(c.V0 + 12);
            m.WriteU32(c.V1 + 0, c.T0);
            m.WriteU32(c.V1 + 4, c.T1);
            m.WriteU32(c.V1 + 8, c.T2);
            m.WriteU32(c.V1 + 12, c.T3);
            c.V0 = c.V0 + 16;
            if (c.V0 == c.A2)
            {
                break;
            }
            c.V1 = c.V1 + 16;
            Irq.Poll(c, m);
        }
        c.V1 = c.V1 + 16;
        c.T0 = m.ReadU32(c.V0 + 0);
        m.WriteU32(c.V1 + 0, c.T0);
        c.V1 = c.A0 + 36;
        c.V0 = c.A1 + 1664;
        c.A2 = c.A1 + 1696;
        while (true)
        {
            c.T0 = m.ReadU32(c.V0 + 0);
            c.T1 = m.ReadU32(c.V0 + 4);
            c.T2 = m.ReadU32(c.V0 + 8);
            c.T3 = m.ReadU32(c.V0 + 12);
            m.WriteU32(c.V1 + 0, c.T0);
            m.WriteU32(c.V1 + 4, c.T1);
            m.WriteU32(c.V1 + 8, c.T2);
            m.WriteU32(c.V1 + 12, c.T3);
            c.V0 = c.V0 + 16;
            if (c.V0 == c.A2)
            {
                break;
            }
            c.V1 = c.V1 + 16;
            Irq.Poll(c, m);
        }
        c.V1 = c.V1 + 16;
        c.A3 = 0u;
        c.A2 = c.A1;
        c.T0 = m.ReadU32(c.V0 + 0);
        m.WriteU32(c.V1 + 0, c.T0);
        c.V0 = m.ReadU32(c.A1 + 1540);
        c.V1 = c.A0;
        m.WriteU32(c.A0 + 72, c.V0);
        // A3 counts copied halfwords and the loop ends when it reaches 3; V1 is stepped only while
        // another pass follows.
        while (true)
        {
            c.V0 = m.ReadU16(c.A2 + 1604);
            c.A2 = c.A2 + 2;
            c.A3 = c.A3 + 1;
            m.WriteU16(c.V1 + 80, (ushort)c.V0);
            c.V0 = c.A3 < 3 ? 1u : 0u;
            if (c.V0 == 0)
            {
                break;
            }
            c.V1 = c.V1 + 2;
            Irq.Poll(c, m);
        }
        c.V1 = c.V1 + 2;
        c.V0 = m.ReadU16(c.A1 + 1780);
        m.WriteU16(c.A0 + 88, (ushort)c.V0);
        c.V0 = m.ReadU16(c.A1 + 1782);
        m.WriteU16(c.A0 + 90, (ushort)c.V0);
    }
}
