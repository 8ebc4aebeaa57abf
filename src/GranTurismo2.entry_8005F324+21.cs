/*
 * Turns signed 16-bit selection indices, stored as halfwords from offset 6064 of a large
 * structure, into pointers to table entries inside that same structure, and answers small yes/no
 * or count questions about it. gt2_main_shared_gt_race_func6 fills a whole pointer record at once,
 * and the seven entry_ methods each recompute one slot of that record from an index already in S1,
 * then dispatch with a small code in A0 and pop a 56-byte frame. The other methods take the
 * structure base in A0 and return their answer in V0. State passes only through CpuContext
 * registers and IMemory; Dispatcher.Call targets are reached by number with RA set first.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Rebuilds record slot 108 from index S1 and base S3 with the formula func6 uses for the
    /// halfword at 6096: 12*S1+5280. For S1=2: 2&lt;&lt;1=4, +2=6, &lt;&lt;2=24, +5280=5304, so the
    /// slot gets S3+5304. It then dispatches with code 19 in A0 and the record in A2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005F324(CpuContext c, IMemory m)
    {
        c.A1 = (uint)(c.S1 << 1);
        c.A1 = unchecked(c.A1 + c.S1);
        c.A1 = (uint)(c.A1 << 2);
        c.A1 = unchecked(c.A1 + 5280u);
        c.A1 = unchecked(c.S3 + c.A1);
        m.WriteU32(unchecked(c.S2 + 108), c.A1);
        c.A0 = unchecked(19u);
        c.A2 = unchecked(c.S2);
        c.RA = unchecked(2147873780u);
        // All seven entry methods load this same value into RA before the same dispatch target.
        Dispatcher.Call(c, m, 2147967744u);
        // These entries never push the 56-byte frame they pop. SP must already point at a frame
        // with saved RA, S3, S2, S1 and S0 at offsets 48, 44, 40, 36 and 32.
        c.RA = m.ReadU32(unchecked(c.SP + 48));
        c.S3 = m.ReadU32(unchecked(c.SP + 44));
        c.S2 = m.ReadU32(unchecked(c.SP + 40));
        c.S1 = m.ReadU32(unchecked(c.SP + 36));
        c.S0 = m.ReadU32(unchecked(c.SP + 32));
        c.SP = unchecked(c.SP + 56u);
    }
    /// <summary>
    /// Same shape as entry_8005F324, with func6's formula for the halfword at 6098: 12*S1+5328,
    /// stored at record offset 104, dispatch code 20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005F344(CpuContext c, IMemory m)
    {
        c.A1 = (uint)(c.S1 << 1);
        c.A1 = unchecked(c.A1 + c.S1);
        c.A1 = (uint)(c.A1 << 2);
        c.A1 = unchecked(c.A1 + 5328u);
        c.A1 = unchecked(c.S3 + c.A1);
        m.WriteU32(unchecked(c.S2 + 104), c.A1);
        c.A0 = unchecked(20u);
        c.A2 = unchecked(c.S2);
        c.RA = unchecked(2147873780u);
        Dispatcher.Call(c, m, 2147967744u);
        c.RA = m.ReadU32(unchecked(c.SP + 48));
        c.S3 = m.ReadU32(unchecked(c.SP + 44));
        c.S2 = m.ReadU32(unchecked(c.SP + 40));
        c.S1 = m.ReadU32(unchecked(c.SP + 36));
        c.S0 = m.ReadU32(unchecked(c.SP + 32));
        c.SP = unchecked(c.SP + 56u);
    }
    /// <summary>
    /// Formula for the halfword at 6100: 12*S1+5392, stored at record offset 60, dispatch code 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005F364(CpuContext c, IMemory m)
    {
        c.A1 = (uint)(c.S1 << 1);
        c.A1 = unchecked(c.A1 + c.S1);
        c.A1 = (uint)(c.A1 << 2);
        c.A1 = unchecked(c.A1 + 5392u);
        c.A1 = unchecked(c.S3 + c.A1);
        m.WriteU32(unchecked(c.S2 + 60), c.A1);
        c.A0 = unchecked(4u);
        c.A2 = unchecked(c.S2);
        c.RA = unchecked(2147873780u);
        Dispatcher.Call(c, m, 2147967744u);
        c.RA = m.ReadU32(unchecked(c.SP + 48));
        c.S3 = m.ReadU32(unchecked(c.SP + 44));
        c.S2 = m.ReadU32(unchecked(c.SP + 40));
        c.S1 = m.ReadU32(unchecked(c.SP + 36));
        c.S0 = m.ReadU32(unchecked(c.SP + 32));
        c.SP = unchecked(c.SP + 56u);
    }
    /// <summary>
    /// Formula for the halfword at 6102, with a 28-byte stride built as (S1*8-S1)*4. For S1=3:
    /// 24-3=21, *4=84, +5456=5540. The result goes to record offset 64 with dispatch code 5.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005F384(CpuContext c, IMemory m)
    {
        c.A1 = (uint)(c.S1 << 3);
        c.A1 = unchecked(c.A1 - c.S1);
        c.A1 = (uint)(c.A1 << 2);
        c.A1 = unchecked(c.A1 + 5456u);
        c.A1 = unchecked(c.S3 + c.A1);
        m.WriteU32(unchecked(c.S2 + 64), c.A1);
        c.A0 = unchecked(5u);
        c.A2 = unchecked(c.S2);
        c.RA = unchecked(2147873780u);
        Dispatcher.Call(c, m, 2147967744u);
        c.RA = m.ReadU32(unchecked(c.SP + 48));
        c.S3 = m.ReadU32(unchecked(c.SP + 44));
        c.S2 = m.ReadU32(unchecked(c.SP + 40));
        c.S1 = m.ReadU32(unchecked(c.SP + 36));
        c.S0 = m.ReadU32(unchecked(c.SP + 32));
        c.SP = unchecked(c.SP + 56u);
    }
    /// <summary>
    /// Formula for the halfword at 6104: 16*S1+5616, stored at record offset 112, dispatch code 27.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005F3A4(CpuContext c, IMemory m)
    {
        c.A1 = (uint)(c.S1 << 4);
        c.A1 = unchecked(c.A1 + 5616u);
        c.A1 = unchecked(c.S3 + c.A1);
        m.WriteU32(unchecked(c.S2 + 112), c.A1);
        c.A0 = unchecked(27u);
        c.A2 = unchecked(c.S2);
        c.RA = unchecked(2147873780u);
        Dispatcher.Call(c, m, 2147967744u);
        c.RA = m.ReadU32(unchecked(c.SP + 48));
        c.S3 = m.ReadU32(unchecked(c.SP + 44));
        c.S2 = m.ReadU32(unchecked(c.SP + 40));
        c.S1 = m.ReadU32(unchecked(c.SP + 36));
        c.S0 = m.ReadU32(unchecked(c.SP + 32));
        c.SP = unchecked(c.SP + 56u);
    }
    /// <summary>
    /// Formula for the halfword at 6106: 16*S1+5656, stored at record offset 116, dispatch code 28.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005F3BC(CpuContext c, IMemory m)
    {
        c.A1 = (uint)(c.S1 << 4);
        c.A1 = unchecked(c.A1 + 5656u);
        c.A1 = unchecked(c.S3 + c.A1);
        m.WriteU32(unchecked(c.S2 + 116), c.A1);
        c.A0 = unchecked(28u);
        c.A2 = unchecked(c.S2);
        c.RA = unchecked(2147873780u);
        Dispatcher.Call(c, m, 2147967744u);
        c.RA = m.ReadU32(unchecked(c.SP + 48));
        c.S3 = m.ReadU32(unchecked(c.SP + 44));
        c.S2 = m.ReadU32(unchecked(c.SP + 40));
        c.S1 = m.ReadU32(unchecked(c.SP + 36));
        c.S0 = m.ReadU32(unchecked(c.SP + 32));
        c.SP = unchecked(c.SP + 56u);
    }
    /// <summary>
    /// Formula for the halfword at 6108: 32*S1+5696, stored at record offset 36, dispatch code 21.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005F3D4(CpuContext c, IMemory m)
    {
        c.A1 = (uint)(c.S1 << 5);
        c.A1 = unchecked(c.A1 + 5696u);
        c.A1 = unchecked(c.S3 + c.A1);
        m.WriteU32(unchecked(c.S2 + 36), c.A1);
        c.A0 = unchecked(21u);
        c.A2 = unchecked(c.S2);
        c.RA = unchecked(2147873780u);
        Dispatcher.Call(c, m, 2147967744u);
        c.RA = m.ReadU32(unchecked(c.SP + 48));
        c.S3 = m.ReadU32(unchecked(c.SP + 44));
        c.S2 = m.ReadU32(unchecked(c.SP + 40));
        c.S1 = m.ReadU32(unchecked(c.SP + 36));
        c.S0 = m.ReadU32(unchecked(c.SP + 32));
        c.SP = unchecked(c.SP + 56u);
    }

    /// <summary>
    /// A0 is the structure base and A1 the record to fill. After one dispatched call, it writes 29
    /// pointers, one to each word of the record from offset 4 through 116, exactly once each. Each
    /// pointer is base + offset + stride*index, where the index is a sign-extended halfword read
    /// from base+6064 onward. Strides are built from shifts and adds (12, 16, 20, 24, 28, 32, 36,
    /// 76), so a negative index yields a pointer below its table.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_gt_race_func6(CpuContext c, IMemory m)
    {
        // Opens a 32-byte frame and saves S0, S1 and RA at 16, 20 and 24, because S0 and S1 hold
        // base and record across the call.
        c.SP = unchecked(c.SP - 32u);
        m.WriteU32(unchecked(c.SP + 16), c.S0);
        c.S0 = c.A0;
        m.WriteU32(unchecked(c.SP + 20), c.S1);
        c.S1 = c.A1;
        // The call gets the arguments swapped: record in A0, base in A1.
        c.A0 = c.S1;
        m.WriteU32(unchecked(c.SP + 24), c.RA);
        c.A1 = c.S0;
        c.RA = unchecked(2147873844u);
        Dispatcher.Call(c, m, 2147967936u);
        // Stride 76 is ((i*4+i)*4-i)*4. For index 2: 8+2=10, *4=40, -2=38, *4=152, +2440=2592,
        // giving base+2592 at record offset 32.
        c.V1 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6064)));
        c.V0 = unchecked(c.V1 << 2);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = unchecked(c.V0 - c.V1);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = unchecked(c.V0 + 2440u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 32), c.V0);
        c.V1 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6066)));
        c.V0 = unchecked(c.V1 << 1);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = unchecked(c.V0 + 2760u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 4), c.V0);
        c.V0 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6068)));
        c.V0 = unchecked(c.V0 << 4);
        c.V0 = unchecked(c.V0 + 2792u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 8), c.V0);
        c.V1 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6076)));
        c.V0 = unchecked(c.V1 << 3);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = unchecked(c.V0 + 4632u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 28), c.V0);
        c.V0 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6078)));
        c.V0 = unchecked(c.V0 << 4);
        c.V0 = unchecked(c.V0 + 4792u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 96), c.V0);
        c.V1 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6080)));
        c.V0 = unchecked(c.V1 << 1);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = unchecked(c.V0 + 4872u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 92), c.V0);
        c.V1 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6082)));
        c.V0 = unchecked(c.V1 << 1);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = unchecked(c.V0 + 4936u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 100), c.V0);
        c.V1 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6084)));
        c.V0 = unchecked(c.V1 << 1);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = unchecked(c.V0 + 4968u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 80), c.V0);
        c.V1 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6086)));
        c.V0 = unchecked(c.V1 << 1);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = unchecked(c.V0 + 5000u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 68), c.V0);
        c.V1 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6088)));
        c.V0 = unchecked(c.V1 << 1);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = unchecked(c.V0 + 5032u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 72), c.V0);
        c.V1 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6090)));
        c.V0 = unchecked(c.V1 << 1);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = unchecked(c.V0 + 5064u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 84), c.V0);
        c.V1 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6092)));
        c.V0 = unchecked(c.V1 << 1);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = unchecked(c.V0 + 5128u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 76), c.V0);
        c.V1 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6094)));
        c.V0 = unchecked(c.V1 << 2);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = unchecked(c.V0 + 5160u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 88), c.V0);
        c.V1 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6096)));
        c.V0 = unchecked(c.V1 << 1);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = unchecked(c.V0 + 5280u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 108), c.V0);
        c.V1 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6098)));
        c.V0 = unchecked(c.V1 << 1);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = unchecked(c.V0 + 5328u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 104), c.V0);
        c.V1 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6100)));
        c.V0 = unchecked(c.V1 << 1);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = unchecked(c.V0 + 5392u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 60), c.V0);
        c.V1 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6102)));
        c.V0 = unchecked(c.V1 << 3);
        c.V0 = unchecked(c.V0 - c.V1);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = unchecked(c.V0 + 5456u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 64), c.V0);
        c.V0 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6104)));
        c.V0 = unchecked(c.V0 << 4);
        c.V0 = unchecked(c.V0 + 5616u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 112), c.V0);
        c.V0 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6106)));
        c.V0 = unchecked(c.V0 << 4);
        c.V0 = unchecked(c.V0 + 5656u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 116), c.V0);
        c.V0 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6108)));
        c.V0 = unchecked(c.V0 << 5);
        c.V0 = unchecked(c.V0 + 5696u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 36), c.V0);
        c.V1 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6110)));
        c.V0 = unchecked(c.V1 << 1);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = unchecked(c.V0 << 3);
        c.V0 = unchecked(c.V0 + 5912u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 12), c.V0);
        c.V1 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6112)));
        c.V0 = unchecked(c.V1 << 2);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = unchecked(c.V0 + 5940u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 16), c.V0);
        c.V1 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6114)));
        c.V0 = unchecked(c.V1 << 2);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = unchecked(c.V0 - c.V1);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = unchecked(c.V0 + 5964u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 20), c.V0);
        c.V0 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6116)));
        c.V0 = unchecked(c.V0 << 4);
        c.V0 = unchecked(c.V0 + 6044u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 24), c.V0);
        // The index at 6070 feeds three tables with strides 4, 64 and 8, filling record offsets
        // 40, 44 and 48.
        c.V1 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6070)));
        c.V0 = unchecked(c.V1 << 2);
        c.V0 = unchecked(c.V0 + 3032u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 40), c.V0);
        c.V0 = unchecked(c.V1 << 6);
        c.V0 = unchecked(c.V0 + 3072u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 44), c.V0);
        c.V0 = unchecked(c.V1 << 3);
        c.V0 = unchecked(c.V0 + 3712u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 48), c.V0);
        // The index at 6072 feeds two tables with strides 4 and 64, filling offsets 52 and 56.
        c.V1 = unchecked((uint)(short)m.ReadU16(unchecked(c.S0 + 6072)));
        c.V0 = unchecked(c.V1 << 2);
        c.V0 = unchecked(c.V0 + 3952u);
        c.V0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 52), c.V0);
        c.V0 = unchecked(c.V1 << 6);
        c.V0 = unchecked(c.V0 + 3992u);
        // S0 is reused as scratch for the last pointer; its caller value is restored from the
        // stack just below.
        c.S0 = unchecked(c.S0 + c.V0);
        m.WriteU32(unchecked(c.S1 + 56), c.S0);
        c.RA = m.ReadU32(unchecked(c.SP + 24));
        c.S1 = m.ReadU32(unchecked(c.SP + 20));
        c.S0 = m.ReadU32(unchecked(c.SP + 16));
        c.SP = unchecked(c.SP + 32u);
    }
    /// <summary>
    /// Does nothing: every register and all memory are left as they were.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unknown_nop0(CpuContext c, IMemory m)
    {
    }

    /// <summary>
    /// Returns V0=1 if any of the three words at A0+5116, +5120 and +5124 is non-negative as a
    /// signed value, else 0. V1 counts 1, 2, 3, stopping at 4. A0 comes back advanced by 16, and A1
    /// holds the same result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_has_na_tune_parts(CpuContext c, IMemory m)
    {
        c.A1 = unchecked(0u);
        c.V1 = unchecked(1u);
        c.A0 = unchecked(c.A0 + 4u);
        while (true)
        {
            c.V0 = m.ReadU32(unchecked(c.A0 + 5112));
            if (unchecked((int)c.V0 >= 0))
            {
                c.A1 = unchecked(1u);
            }
            c.V1 = unchecked(c.V1 + 1u);
            c.V0 = unchecked(((int)c.V1 < (int)4) ? 1u : 0u);
            if (c.V0 == 0u) break;
            c.A0 = unchecked(c.A0 + 4u);
            // Irq.Poll runs only on passes that loop back, so twice here, never after the last
            // word.
            Irq.Poll(c, m);
        }
        c.A0 = unchecked(c.A0 + 4u);
        c.V0 = unchecked(c.A1);
    }

    /// <summary>
    /// Same scan as gt2_main_race_has_na_tune_parts, over four words at A0+5264 to +5276. The bound
    /// is V1&lt;5. V0=1 if any is non-negative, and A0 ends advanced by 20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_has_turbo_parts(CpuContext c, IMemory m)
    {
        c.A1 = unchecked(0u);
        c.V1 = unchecked(1u);
        c.A0 = unchecked(c.A0 + 4u);
        while (true)
        {
            c.V0 = m.ReadU32(unchecked(c.A0 + 5260));
            if (unchecked((int)c.V0 >= 0))
            {
                c.A1 = unchecked(1u);
            }
            c.V1 = unchecked(c.V1 + 1u);
            c.V0 = unchecked(((int)c.V1 < (int)5) ? 1u : 0u);
            if (c.V0 == 0u) break;
            c.A0 = unchecked(c.A0 + 4u);
            Irq.Poll(c, m);
        }
        c.A0 = unchecked(c.A0 + 4u);
        c.V0 = unchecked(c.A1);
    }

    /// <summary>
    /// Returns V0=1 only when the sign-extended halfword at A0+6064 equals 3: XOR with 3 gives zero
    /// just then, and the unsigned test against 1 turns zero into 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_switch_func13(CpuContext c, IMemory m)
    {
        c.V0 = unchecked((uint)(short)m.ReadU16(unchecked(c.A0 + 6064)));
        c.V0 = unchecked(c.V0 ^ 3u);
        c.V0 = unchecked((c.V0 < 1u) ? 1u : 0u);
    }

    /// <summary>
    /// Returns V0=1 when the halfword at A0+6068 is positive as a signed value. Zero and negative
    /// values give 0, so 0x8000 gives 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_setter5(CpuContext c, IMemory m)
    {
        c.V0 = unchecked((uint)(short)m.ReadU16(unchecked(c.A0 + 6068)));
        c.V0 = unchecked((0 < (int)c.V0) ? 1u : 0u);
    }

    /// <summary>
    /// Returns V0=1 only when the signed halfword at A0+6076 equals 3, using the same
    /// XOR-and-compare test.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_setter0(CpuContext c, IMemory m)
    {
        c.V0 = unchecked((uint)(short)m.ReadU16(unchecked(c.A0 + 6076)));
        c.V0 = unchecked(c.V0 ^ 3u);
        c.V0 = unchecked((c.V0 < 1u) ? 1u : 0u);
    }

    /// <summary>
    /// Uses the index at A0+6076 with stride 36, as func6 does for the table at 4632. It returns
    /// byte 9 of that entry (4641-4632), zero-extended into V0. For index 1 it reads A0+36+4641. A0
    /// is left pointing at base+36*index.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_switch_func11(CpuContext c, IMemory m)
    {
        c.V1 = unchecked((uint)(short)m.ReadU16(unchecked(c.A0 + 6076)));
        c.V0 = unchecked(c.V1 << 3);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = unchecked(c.V0 << 2);
        c.A0 = unchecked(c.A0 + c.V0);
        c.V0 = unchecked(m.ReadU8(unchecked(c.A0 + 4641)));
    }

    /// <summary>
    /// Counts the leading non-negative signed words among the four at A0+5600 to +5612, stopping at
    /// the first negative one. V0 gets 0 to 4. For words 5, 2, -1, 7 it returns 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_gtmode_task5(CpuContext c, IMemory m)
    {
        c.A1 = unchecked(0u);
        c.V1 = unchecked(1u);
        c.A0 = unchecked(c.A0 + 4u);
        while (true)
        {
            c.V0 = m.ReadU32(unchecked(c.A0 + 5596));
            // On an early exit, A0 skips the final +4 that the full-length path applies.
            if (unchecked((int)c.V0 < 0))
            {
                c.V1 = unchecked(c.V1 + 1u);
                c.V0 = unchecked(c.A1);
                return;
            }
            c.V1 = unchecked(c.V1 + 1u);
            c.A1 = unchecked(c.A1 + 1u);
            c.V0 = unchecked(((int)c.V1 < (int)5) ? 1u : 0u);
            if (c.V0 == 0u) break;
            c.A0 = unchecked(c.A0 + 4u);
            Irq.Poll(c, m);
        }
        c.A0 = unchecked(c.A0 + 4u);
        c.V0 = unchecked(c.A1);
    }

    /// <summary>
    /// Opens an 88-byte frame and asks the same dispatched routine with A1=10, then 11, then 12.
    /// Each time A0 is the base and A2 points at the 64 bytes from SP+16 to SP+79. It stops at the
    /// first positive (signed) result and returns V0=1, else 0 after all three.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_race_func00(CpuContext c, IMemory m)
    {
        c.SP = unchecked(c.SP - 88u);
        m.WriteU32(unchecked(c.SP + 80), c.S0);
        c.S0 = c.A0;
        c.A1 = unchecked(10u);
        m.WriteU32(unchecked(c.SP + 84), c.RA);
        c.A2 = unchecked(c.SP + 16u);
        c.RA = unchecked(2147874984u);
        Dispatcher.Call(c, m, 2147875996u);
        if (unchecked((int)c.V0 > 0))
        {
            c.V0 = unchecked(1u);
        }
        else
        {
            c.V0 = unchecked(1u);
            // A0 is reloaded from S0 before each later call, so it does not depend on what the
            // previous call left in A0.
            c.A0 = c.S0;
            c.A1 = unchecked(11u);
            c.A2 = unchecked(c.SP + 16u);
            c.RA = unchecked(2147875008u);
            Dispatcher.Call(c, m, 2147875996u);
            if (unchecked((int)c.V0 > 0))
            {
                c.A0 = c.S0;
                c.V0 = unchecked(1u);
            }
            else
            {
                c.A0 = c.S0;
                c.A1 = unchecked(12u);
                c.A2 = unchecked(c.SP + 16u);
                c.RA = unchecked(2147875028u);
                Dispatcher.Call(c, m, 2147875996u);
                c.V0 = unchecked((uint)(0 < (int)c.V0 ? 1u : 0u));
            }
        }
        c.RA = m.ReadU32(unchecked(c.SP + 84));
        c.S0 = m.ReadU32(unchecked(c.SP + 80));
        c.SP = unchecked(c.SP + 88u);
    }
    /// <summary>
    /// Returns V0=1 only when the signed halfword at A0+6108 equals 5.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_setter1(CpuContext c, IMemory m)
    {
        c.V0 = unchecked((uint)(short)m.ReadU16(unchecked(c.A0 + 6108)));
        c.V0 = unchecked(c.V0 ^ 5u);
        c.V0 = unchecked((c.V0 < 1u) ? 1u : 0u);
    }

    /// <summary>
    /// Returns V0=1 only when the signed halfword at A0+6104 equals 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_setter2(CpuContext c, IMemory m)
    {
        c.V0 = unchecked((uint)(short)m.ReadU16(unchecked(c.A0 + 6104)));
        c.V0 = unchecked(c.V0 ^ 1u);
        c.V0 = unchecked((c.V0 < 1u) ? 1u : 0u);
    }

    /// <summary>
    /// Returns V0=1 only when the signed halfword at A0+6106 equals 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_setter3(CpuContext c, IMemory m)
    {
        c.V0 = unchecked((uint)(short)m.ReadU16(unchecked(c.A0 + 6106)));
        c.V0 = unchecked(c.V0 ^ 1u);
        c.V0 = unchecked((c.V0 < 1u) ? 1u : 0u);
    }

    /// <summary>
    /// Returns V0=1 when byte 75 (2515-2440) of the 76-byte entry selected by the index at A0+6064
    /// is zero, else 0. This is the same entry that func6 stores at record offset 32. A0 is left at
    /// base+76*index.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_setter4_null(CpuContext c, IMemory m)
    {
        c.V1 = unchecked((uint)(short)m.ReadU16(unchecked(c.A0 + 6064)));
        c.V0 = unchecked(c.V1 << 2);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = unchecked(c.V0 - c.V1);
        c.V0 = unchecked(c.V0 << 2);
        c.A0 = unchecked(c.A0 + c.V0);
        c.V0 = unchecked(m.ReadU8(unchecked(c.A0 + 2515)));
        c.V0 = unchecked((c.V0 < 1u) ? 1u : 0u);
    }

    /// <summary>
    /// Keeps the output pointer from A1 in S0 and opens a 232-byte frame. It makes three dispatched
    /// calls in order: first with the incoming A0 and the stack area at SP+16, then with that area
    /// and a fixed base, then with that base and base|448. Afterwards it copies seven bytes into
    /// the output: halfwords to offsets 0, 2 and 4 and a byte to offset 6.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_gt_race_func4(CpuContext c, IMemory m)
    {
        c.SP = unchecked(c.SP - 232u);
        m.WriteU32(unchecked(c.SP + 216), c.S0);
        c.S0 = c.A1;
        m.WriteU32(unchecked(c.SP + 220), c.S1);
        // S1 is built as the fixed base with 448 ORed in. It is the same value later passed as A1
        // to the third call, and the halfwords copied to offsets 2 and 4 are read from it.
        c.S1 = unchecked(528482304u);
        c.S1 = unchecked(c.S1 | 448u);
        m.WriteU32(unchecked(c.SP + 224), c.RA);
        // The area from SP+16 up to the saved S0 at SP+216 is 200 bytes, and both of the first two
        // calls receive a pointer to it.
        c.A1 = unchecked(c.SP + 16u);
        c.RA = unchecked(2147875196u);
        Dispatcher.Call(c, m, 2147873808u);
        c.A0 = unchecked(c.SP + 16u);
        c.A1 = unchecked(528482304u);
        c.RA = unchecked(2147875208u);
        Dispatcher.Call(c, m, 2147971604u);
        c.A0 = unchecked(528482304u);
        c.A1 = c.A0;
        c.A1 = unchecked(c.A1 | 448u);
        c.RA = unchecked(2147875224u);
        Dispatcher.Call(c, m, 2147965232u);
        c.V0 = unchecked(m.ReadU16(unchecked(c.S1)));
        m.WriteU16(unchecked(c.S0 + 2), unchecked((ushort)(c.V0)));
        c.V0 = unchecked(m.ReadU16(unchecked(c.S1 + 4)));
        c.V1 = unchecked(528482304u);
        m.WriteU16(unchecked(c.S0 + 4), unchecked((ushort)(c.V0)));
        // Offsets 0 and 6 of the output come from the plain fixed base (V1) at +90 and +138, not
        // from S1.
        c.V0 = unchecked(m.ReadU16(unchecked(c.V1 + 90)));
        m.WriteU16(unchecked(c.S0), unchecked((ushort)(c.V0)));
        c.V0 = unchecked(m.ReadU8(unchecked(c.V1 + 138)));
        m.WriteU8(unchecked(c.S0 + 6), unchecked((byte)(c.V0)));
        c.RA = m.ReadU32(unchecked(c.SP + 224));
        c.S1 = m.ReadU32(unchecked(c.SP + 220));
        c.S0 = m.ReadU32(unchecked(c.SP + 216));
        c.SP = unchecked(c.SP + 232u);
    }
}
