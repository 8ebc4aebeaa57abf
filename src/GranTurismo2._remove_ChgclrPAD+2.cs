/*
 * Holds pad helpers. _remove_ChgclrPAD keeps RA in the single fixed word 0x801C9878, calls
 * 0x8008C918 and target 176 with selector 87, and takes V0 as a base. It reads the word at
 * base+364, clears nine words from that value+1580, then makes two more calls. EnablePAD and
 * DisablePAD call whatever addresses are stored at 0x801C9890 and 0x801C9894.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _remove_ChgclrPAD(CpuContext c, IMemory m)
    {
        c.At = 0x801D0000;
        m.WriteU32(c.At - 0x6788, c.RA);
        c.RA = 0x8008CCD8;
        Dispatcher.Call(c, m, 0x8008C918);
        c.T1 = 87;
        c.T2 = 176;
        c.RA = 0x8008CCE8;
        Dispatcher.Call(c, m, c.T2);
        c.T2 = 9;
        c.V0 = m.ReadU32(c.V0 + 364);
        c.V1 = c.V0 + 1580;

        // T2 counts down from 9, so exactly nine words are cleared at 4-byte steps.
        while (true)
        {
            m.WriteU32(c.V1 + 0, 0x00000000);
            c.V1 = c.V1 + 0x4;
            c.T2 = c.T2 - 1;
            if (c.T2 == 0)
            {
                break;
            }

            Irq.Poll(c, m);
        }

        c.RA = 0x8008CD14;
        Dispatcher.Call(c, m, 0x8008C908);
        c.RA = 0x8008CD1C;
        Dispatcher.Call(c, m, 0x8008C948);
        c.RA = 0x801D0000;
        c.RA = m.ReadU32(c.RA - 0x6788);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void EnablePAD(CpuContext c, IMemory m)
    {
        c.T1 = 0x801D0000;
        c.T1 = m.ReadU32(c.T1 - 0x6770);
        Dispatcher.Call(c, m, c.T1);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void DisablePAD(CpuContext c, IMemory m)
    {
        c.T1 = 0x801D0000;
        c.T1 = m.ReadU32(c.T1 - 0x676C);
        Dispatcher.Call(c, m, c.T1);
        return;
    }
}
