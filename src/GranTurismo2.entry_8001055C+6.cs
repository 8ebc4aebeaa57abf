using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
namespace Recompiled;
/// <summary>
/// GeneratedFunction (entry-only slice); callees use Dispatcher.Call.
/// </summary>
public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001055C(CpuContext c, IMemory m)
    {
        // 8001055C  SWL T2, 0x0012(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(18))), c.T2);
        // 80010560  SWR T2, 0x000F(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(15))), c.T2);
        // 80010564  SB T3, 0x0013(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(19))), (byte)(c.T3));
        // 80010568  LB T1, 0x0009(T4)
        c.T1 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(9))))));
        // 8001056C  LB T2, 0x000A(T4)
        c.T2 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(10))))));
        // 80010570  SB T1, 0x0014(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(20))), (byte)(c.T1));
        // 80010574  SB T2, 0x0015(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(21))), (byte)(c.T2));
        // 80010578  ADDIU T4, A2, 0x1588
        c.T4 = ((uint)((c.A2) + (uint)(short)(5512)));
        // 8001057C  LWL T1, 0x0003(T4)
        c.T1 = m.ReadWordLeft(c.T1, ((uint)((c.T4) + (uint)(short)(3))));
        // 80010580  LWR T1, 0x0000(T4)
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        // 80010584  LWL T2, 0x0007(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(7))));
        // 80010588  LWR T2, 0x0004(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(4))));
        // 8001058C  LB T3, 0x0008(T4)
        c.T3 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(8))))));
        // 80010590  SWL T1, 0x0019(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(25))), c.T1);
        // 80010594  SWR T1, 0x0016(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(22))), c.T1);
        // 80010598  SWL T2, 0x001D(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(29))), c.T2);
        // 8001059C  SWR T2, 0x001A(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(26))), c.T2);
        // 800105A0  SB T3, 0x001E(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(30))), (byte)(c.T3));
        // 800105A4  LB T1, 0x0009(T4)
        c.T1 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(9))))));
        // 800105A8  LB T2, 0x000A(T4)
        c.T2 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(10))))));
        // 800105AC  SB T1, 0x001F(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(31))), (byte)(c.T1));
        // 800105B0  SB T2, 0x0020(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(32))), (byte)(c.T2));
        // 800105B4  ADDIU T4, A1, 0x1594
        c.T4 = ((uint)((c.A1) + (uint)(short)(5524)));
        // 800105B8  LWL T1, 0x0003(T4)
        c.T1 = m.ReadWordLeft(c.T1, ((uint)((c.T4) + (uint)(short)(3))));
        // 800105BC  LWR T1, 0x0000(T4)
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        // 800105C0  LWL T2, 0x0007(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(7))));
        // 800105C4  LWR T2, 0x0004(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(4))));
        // 800105C8  LB T3, 0x0008(T4)
        c.T3 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(8))))));
        // 800105CC  SWL T1, 0x0024(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(36))), c.T1);
        // 800105D0  SWR T1, 0x0021(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(33))), c.T1);
        // 800105D4  SWL T2, 0x0028(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(40))), c.T2);
        // 800105D8  SWR T2, 0x0025(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(37))), c.T2);
        // 800105DC  SB T3, 0x0029(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(41))), (byte)(c.T3));
        // 800105E0  LB T1, 0x0009(T4)
        c.T1 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(9))))));
        // 800105E4  LB T2, 0x000A(T4)
        c.T2 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(10))))));
        // 800105E8  SB T1, 0x002A(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(42))), (byte)(c.T1));
        // 800105EC  SB T2, 0x002B(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(43))), (byte)(c.T2));
        // 800105F0  ADDIU T4, A0, 0x6ED8
        c.T4 = ((uint)((c.A0) + (uint)(short)(28376)));
        // 800105F4  LWL T1, 0x0003(T4)
        c.T1 = m.ReadWordLeft(c.T1, ((uint)((c.T4) + (uint)(short)(3))));
        // 800105F8  LWR T1, 0x0000(T4)
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        // 800105FC  LWL T2, 0x0007(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(7))));
        // 80010600  LWR T2, 0x0004(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(4))));
        // 80010604  LWL T3, 0x000B(T4)
        c.T3 = m.ReadWordLeft(c.T3, ((uint)((c.T4) + (uint)(short)(11))));
        // 80010608  LWR T3, 0x0008(T4)
        c.T3 = m.ReadWordRight(c.T3, ((uint)((c.T4) + (uint)(short)(8))));
        // 8001060C  SWL T1, 0x0041(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(65))), c.T1);
        // 80010610  SWR T1, 0x003E(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(62))), c.T1);
        // 80010614  SWL T2, 0x0045(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(69))), c.T2);
        // 80010618  SWR T2, 0x0042(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(66))), c.T2);
        // 8001061C  SWL T3, 0x0049(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(73))), c.T3);
        // 80010620  SWR T3, 0x0046(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(70))), c.T3);
        // 80010624  LWL T1, 0x000F(T4)
        c.T1 = m.ReadWordLeft(c.T1, ((uint)((c.T4) + (uint)(short)(15))));
        // 80010628  LWR T1, 0x000C(T4)
        c.T1 = m.ReadWordRight(c.T1, ((uint)((c.T4) + (uint)(short)(12))));
        // 8001062C  LWL T2, 0x0013(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(19))));
        // 80010630  LWR T2, 0x0010(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(16))));
        // 80010634  SWL T1, 0x004D(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(77))), c.T1);
        // 80010638  SWR T1, 0x004A(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(74))), c.T1);
        // 8001063C  SWL T2, 0x0051(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(81))), c.T2);
        // 80010640  SWR T2, 0x004E(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(78))), c.T2);
        // 80010648  ADDIU S2, S2, 0x0001
        c.S2 = ((uint)((c.S2) + (uint)(short)(1)));
        // The S2 increment sits above this call although its address 80010648 follows the J at
        // 80010644. It is the jump's delay slot, and MIPS runs that instruction before the jump
        // takes effect. Placing it after Dispatcher.Call would let the loop head see the count
        // from before this record. The poll sits at the backward jump, so it runs exactly once per
        // pass. It gets a chance to service interrupts between records, since nothing else in this
        // run polls.
        Irq.Poll(c, m);
        // 80010644  J 0x800104F0  [tail]
        Dispatcher.Call(c, m, 0x800104F0);
        // Dispatcher.Call runs the loop head and whatever it leads to before returning here. J
        // never comes back, so nothing may follow the call. This return keeps the method from
        // doing more work after the jump.
        return;
    }

    /// <summary>
    /// Entry at 80010564, mid-record. It skips the word store of T2 at V0+0x0F..0x12, so this entry
    /// leaves those bytes as they are. T3's low byte must be ready for V0+0x13. T4 must point at
    /// the record whose bytes 9 and 10 land at V0+0x14 and V0+0x15. From 80010578 on, it matches
    /// entry_8001055C: three record copies, one S2 increment, then the jump to 800104F0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010564(CpuContext c, IMemory m)
    {
        // 80010564  SB T3, 0x0013(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(19))), (byte)(c.T3));
        // 80010568  LB T1, 0x0009(T4)
        c.T1 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(9))))));
        // 8001056C  LB T2, 0x000A(T4)
        c.T2 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(10))))));
        // 80010570  SB T1, 0x0014(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(20))), (byte)(c.T1));
        // 80010574  SB T2, 0x0015(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(21))), (byte)(c.T2));
        // 80010578  ADDIU T4, A2, 0x1588
        c.T4 = ((uint)((c.A2) + (uint)(short)(5512)));
        // 8001057C  LWL T1, 0x0003(T4)
        c.T1 = m.ReadWordLeft(c.T1, ((uint)((c.T4) + (uint)(short)(3))));
        // 80010580  LWR T1, 0x0000(T4)
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        // 80010584  LWL T2, 0x0007(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(7))));
        // 80010588  LWR T2, 0x0004(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(4))));
        // 8001058C  LB T3, 0x0008(T4)
        c.T3 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(8))))));
        // 80010590  SWL T1, 0x0019(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(25))), c.T1);
        // 80010594  SWR T1, 0x0016(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(22))), c.T1);
        // 80010598  SWL T2, 0x001D(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(29))), c.T2);
        // 8001059C  SWR T2, 0x001A(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(26))), c.T2);
        // 800105A0  SB T3, 0x001E(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(30))), (byte)(c.T3));
        // 800105A4  LB T1, 0x0009(T4)
        c.T1 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(9))))));
        // 800105A8  LB T2, 0x000A(T4)
        c.T2 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(10))))));
        // 800105AC  SB T1, 0x001F(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(31))), (byte)(c.T1));
        // 800105B0  SB T2, 0x0020(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(32))), (byte)(c.T2));
        // 800105B4  ADDIU T4, A1, 0x1594
        c.T4 = ((uint)((c.A1) + (uint)(short)(5524)));
        // 800105B8  LWL T1, 0x0003(T4)
        c.T1 = m.ReadWordLeft(c.T1, ((uint)((c.T4) + (uint)(short)(3))));
        // 800105BC  LWR T1, 0x0000(T4)
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        // 800105C0  LWL T2, 0x0007(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(7))));
        // 800105C4  LWR T2, 0x0004(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(4))));
        // 800105C8  LB T3, 0x0008(T4)
        c.T3 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(8))))));
        // 800105CC  SWL T1, 0x0024(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(36))), c.T1);
        // 800105D0  SWR T1, 0x0021(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(33))), c.T1);
        // 800105D4  SWL T2, 0x0028(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(40))), c.T2);
        // 800105D8  SWR T2, 0x0025(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(37))), c.T2);
        // 800105DC  SB T3, 0x0029(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(41))), (byte)(c.T3));
        // 800105E0  LB T1, 0x0009(T4)
        c.T1 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(9))))));
        // 800105E4  LB T2, 0x000A(T4)
        c.T2 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(10))))));
        // 800105E8  SB T1, 0x002A(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(42))), (byte)(c.T1));
        // 800105EC  SB T2, 0x002B(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(43))), (byte)(c.T2));
        // 800105F0  ADDIU T4, A0, 0x6ED8
        c.T4 = ((uint)((c.A0) + (uint)(short)(28376)));
        // 800105F4  LWL T1, 0x0003(T4)
        c.T1 = m.ReadWordLeft(c.T1, ((uint)((c.T4) + (uint)(short)(3))));
        // 800105F8  LWR T1, 0x0000(T4)
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        // 800105FC  LWL T2, 0x0007(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(7))));
        // 80010600  LWR T2, 0x0004(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(4))));
        // 80010604  LWL T3, 0x000B(T4)
        c.T3 = m.ReadWordLeft(c.T3, ((uint)((c.T4) + (uint)(short)(11))));
        // 80010608  LWR T3, 0x0008(T4)
        c.T3 = m.ReadWordRight(c.T3, ((uint)((c.T4) + (uint)(short)(8))));
        // 8001060C  SWL T1, 0x0041(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(65))), c.T1);
        // 80010610  SWR T1, 0x003E(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(62))), c.T1);
        // 80010614  SWL T2, 0x0045(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(69))), c.T2);
        // 80010618  SWR T2, 0x0042(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(66))), c.T2);
        // 8001061C  SWL T3, 0x0049(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(73))), c.T3);
        // 80010620  SWR T3, 0x0046(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(70))), c.T3);
        // 80010624  LWL T1, 0x000F(T4)
        c.T1 = m.ReadWordLeft(c.T1, ((uint)((c.T4) + (uint)(short)(15))));
        // 80010628  LWR T1, 0x000C(T4)
        c.T1 = m.ReadWordRight(c.T1, ((uint)((c.T4) + (uint)(short)(12))));
        // 8001062C  LWL T2, 0x0013(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(19))));
        // 80010630  LWR T2, 0x0010(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(16))));
        // 80010634  SWL T1, 0x004D(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(77))), c.T1);
        // 80010638  SWR T1, 0x004A(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(74))), c.T1);
        // 8001063C  SWL T2, 0x0051(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(81))), c.T2);
        // 80010640  SWR T2, 0x004E(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(78))), c.T2);
        // 80010648  ADDIU S2, S2, 0x0001
        c.S2 = ((uint)((c.S2) + (uint)(short)(1)));
        // S2 was counted in the delay slot of the J at 80010644, before this poll. The poll comes
        // once per pass, between the last store and the jump back.
        Irq.Poll(c, m);
        // 80010644  J 0x800104F0  [tail]
        Dispatcher.Call(c, m, 0x800104F0);
        // The jump to 800104F0 does not come back, so nothing may run after Dispatcher.Call
        // returns.
        return;
    }

    /// <summary>
    /// Entry at 8001056C. It starts after the LB T1 at 80010568, so T1 must already hold byte 9 of
    /// the record at T4. Only T1's low byte reaches V0+0x14, so sign-extended or not, the copy is
    /// the same. Byte 10 is still read here into T2 for V0+0x15. V0+0x0F..0x13 are not written by
    /// this entry. T4 is repointed to A2+0x1588 only after both bytes are read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001056C(CpuContext c, IMemory m)
    {
        // 8001056C  LB T2, 0x000A(T4)
        c.T2 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(10))))));
        // 80010570  SB T1, 0x0014(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(20))), (byte)(c.T1));
        // 80010574  SB T2, 0x0015(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(21))), (byte)(c.T2));
        // 80010578  ADDIU T4, A2, 0x1588
        c.T4 = ((uint)((c.A2) + (uint)(short)(5512)));
        // 8001057C  LWL T1, 0x0003(T4)
        c.T1 = m.ReadWordLeft(c.T1, ((uint)((c.T4) + (uint)(short)(3))));
        // 80010580  LWR T1, 0x0000(T4)
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        // 80010584  LWL T2, 0x0007(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(7))));
        // 80010588  LWR T2, 0x0004(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(4))));
        // 8001058C  LB T3, 0x0008(T4)
        c.T3 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(8))))));
        // 80010590  SWL T1, 0x0019(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(25))), c.T1);
        // 80010594  SWR T1, 0x0016(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(22))), c.T1);
        // 80010598  SWL T2, 0x001D(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(29))), c.T2);
        // 8001059C  SWR T2, 0x001A(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(26))), c.T2);
        // 800105A0  SB T3, 0x001E(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(30))), (byte)(c.T3));
        // 800105A4  LB T1, 0x0009(T4)
        c.T1 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(9))))));
        // 800105A8  LB T2, 0x000A(T4)
        c.T2 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(10))))));
        // 800105AC  SB T1, 0x001F(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(31))), (byte)(c.T1));
        // 800105B0  SB T2, 0x0020(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(32))), (byte)(c.T2));
        // 800105B4  ADDIU T4, A1, 0x1594
        c.T4 = ((uint)((c.A1) + (uint)(short)(5524)));
        // 800105B8  LWL T1, 0x0003(T4)
        c.T1 = m.ReadWordLeft(c.T1, ((uint)((c.T4) + (uint)(short)(3))));
        // 800105BC  LWR T1, 0x0000(T4)
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        // 800105C0  LWL T2, 0x0007(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(7))));
        // 800105C4  LWR T2, 0x0004(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(4))));
        // 800105C8  LB T3, 0x0008(T4)
        c.T3 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(8))))));
        // 800105CC  SWL T1, 0x0024(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(36))), c.T1);
        // 800105D0  SWR T1, 0x0021(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(33))), c.T1);
        // 800105D4  SWL T2, 0x0028(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(40))), c.T2);
        // 800105D8  SWR T2, 0x0025(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(37))), c.T2);
        // 800105DC  SB T3, 0x0029(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(41))), (byte)(c.T3));
        // 800105E0  LB T1, 0x0009(T4)
        c.T1 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(9))))));
        // 800105E4  LB T2, 0x000A(T4)
        c.T2 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(10))))));
        // 800105E8  SB T1, 0x002A(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(42))), (byte)(c.T1));
        // 800105EC  SB T2, 0x002B(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(43))), (byte)(c.T2));
        // 800105F0  ADDIU T4, A0, 0x6ED8
        c.T4 = ((uint)((c.A0) + (uint)(short)(28376)));
        // 800105F4  LWL T1, 0x0003(T4)
        c.T1 = m.ReadWordLeft(c.T1, ((uint)((c.T4) + (uint)(short)(3))));
        // 800105F8  LWR T1, 0x0000(T4)
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        // 800105FC  LWL T2, 0x0007(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(7))));
        // 80010600  LWR T2, 0x0004(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(4))));
        // 80010604  LWL T3, 0x000B(T4)
        c.T3 = m.ReadWordLeft(c.T3, ((uint)((c.T4) + (uint)(short)(11))));
        // 80010608  LWR T3, 0x0008(T4)
        c.T3 = m.ReadWordRight(c.T3, ((uint)((c.T4) + (uint)(short)(8))));
        // 8001060C  SWL T1, 0x0041(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(65))), c.T1);
        // 80010610  SWR T1, 0x003E(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(62))), c.T1);
        // 80010614  SWL T2, 0x0045(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(69))), c.T2);
        // 80010618  SWR T2, 0x0042(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(66))), c.T2);
        // 8001061C  SWL T3, 0x0049(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(73))), c.T3);
        // 80010620  SWR T3, 0x0046(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(70))), c.T3);
        // 80010624  LWL T1, 0x000F(T4)
        c.T1 = m.ReadWordLeft(c.T1, ((uint)((c.T4) + (uint)(short)(15))));
        // 80010628  LWR T1, 0x000C(T4)
        c.T1 = m.ReadWordRight(c.T1, ((uint)((c.T4) + (uint)(short)(12))));
        // 8001062C  LWL T2, 0x0013(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(19))));
        // 80010630  LWR T2, 0x0010(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(16))));
        // 80010634  SWL T1, 0x004D(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(77))), c.T1);
        // 80010638  SWR T1, 0x004A(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(74))), c.T1);
        // 8001063C  SWL T2, 0x0051(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(81))), c.T2);
        // 80010640  SWR T2, 0x004E(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(78))), c.T2);
        // 80010648  ADDIU S2, S2, 0x0001
        c.S2 = ((uint)((c.S2) + (uint)(short)(1)));
        // One poll per pass, after the delay-slot increment of S2 and before the jump to the loop
        // head.
        Irq.Poll(c, m);
        // 80010644  J 0x800104F0  [tail]
        Dispatcher.Call(c, m, 0x800104F0);
        // Ends the method after the tail jump, which stands for a J with no return path.
        return;
    }

    /// <summary>
    /// Entry at 80010578, the start of the A2 record copy. It reads only A0, A1, A2 and V0. T1..T4
    /// are overwritten before any value from them is stored. LWL merges into the old T1 and T2, but
    /// the paired LWR fills the remaining bytes, so the incoming values never reach the buffer.
    /// Nothing below V0+0x16 is written from this entry. It covers V0+0x16..0x2B and V0+0x3E..0x51,
    /// then counts one record in S2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010578(CpuContext c, IMemory m)
    {
        // 80010578  ADDIU T4, A2, 0x1588
        c.T4 = ((uint)((c.A2) + (uint)(short)(5512)));
        // 8001057C  LWL T1, 0x0003(T4)
        c.T1 = m.ReadWordLeft(c.T1, ((uint)((c.T4) + (uint)(short)(3))));
        // 80010580  LWR T1, 0x0000(T4)
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        // 80010584  LWL T2, 0x0007(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(7))));
        // 80010588  LWR T2, 0x0004(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(4))));
        // 8001058C  LB T3, 0x0008(T4)
        c.T3 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(8))))));
        // 80010590  SWL T1, 0x0019(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(25))), c.T1);
        // 80010594  SWR T1, 0x0016(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(22))), c.T1);
        // 80010598  SWL T2, 0x001D(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(29))), c.T2);
        // 8001059C  SWR T2, 0x001A(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(26))), c.T2);
        // 800105A0  SB T3, 0x001E(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(30))), (byte)(c.T3));
        // 800105A4  LB T1, 0x0009(T4)
        c.T1 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(9))))));
        // 800105A8  LB T2, 0x000A(T4)
        c.T2 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(10))))));
        // 800105AC  SB T1, 0x001F(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(31))), (byte)(c.T1));
        // 800105B0  SB T2, 0x0020(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(32))), (byte)(c.T2));
        // 800105B4  ADDIU T4, A1, 0x1594
        c.T4 = ((uint)((c.A1) + (uint)(short)(5524)));
        // 800105B8  LWL T1, 0x0003(T4)
        c.T1 = m.ReadWordLeft(c.T1, ((uint)((c.T4) + (uint)(short)(3))));
        // 800105BC  LWR T1, 0x0000(T4)
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        // 800105C0  LWL T2, 0x0007(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(7))));
        // 800105C4  LWR T2, 0x0004(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(4))));
        // 800105C8  LB T3, 0x0008(T4)
        c.T3 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(8))))));
        // 800105CC  SWL T1, 0x0024(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(36))), c.T1);
        // 800105D0  SWR T1, 0x0021(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(33))), c.T1);
        // 800105D4  SWL T2, 0x0028(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(40))), c.T2);
        // 800105D8  SWR T2, 0x0025(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(37))), c.T2);
        // 800105DC  SB T3, 0x0029(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(41))), (byte)(c.T3));
        // 800105E0  LB T1, 0x0009(T4)
        c.T1 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(9))))));
        // 800105E4  LB T2, 0x000A(T4)
        c.T2 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(10))))));
        // 800105E8  SB T1, 0x002A(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(42))), (byte)(c.T1));
        // 800105EC  SB T2, 0x002B(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(43))), (byte)(c.T2));
        // 800105F0  ADDIU T4, A0, 0x6ED8
        c.T4 = ((uint)((c.A0) + (uint)(short)(28376)));
        // 800105F4  LWL T1, 0x0003(T4)
        c.T1 = m.ReadWordLeft(c.T1, ((uint)((c.T4) + (uint)(short)(3))));
        // 800105F8  LWR T1, 0x0000(T4)
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        // 800105FC  LWL T2, 0x0007(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(7))));
        // 80010600  LWR T2, 0x0004(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(4))));
        // 80010604  LWL T3, 0x000B(T4)
        c.T3 = m.ReadWordLeft(c.T3, ((uint)((c.T4) + (uint)(short)(11))));
        // 80010608  LWR T3, 0x0008(T4)
        c.T3 = m.ReadWordRight(c.T3, ((uint)((c.T4) + (uint)(short)(8))));
        // 8001060C  SWL T1, 0x0041(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(65))), c.T1);
        // 80010610  SWR T1, 0x003E(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(62))), c.T1);
        // 80010614  SWL T2, 0x0045(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(69))), c.T2);
        // 80010618  SWR T2, 0x0042(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(66))), c.T2);
        // 8001061C  SWL T3, 0x0049(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(73))), c.T3);
        // 80010620  SWR T3, 0x0046(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(70))), c.T3);
        // 80010624  LWL T1, 0x000F(T4)
        c.T1 = m.ReadWordLeft(c.T1, ((uint)((c.T4) + (uint)(short)(15))));
        // 80010628  LWR T1, 0x000C(T4)
        c.T1 = m.ReadWordRight(c.T1, ((uint)((c.T4) + (uint)(short)(12))));
        // 8001062C  LWL T2, 0x0013(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(19))));
        // 80010630  LWR T2, 0x0010(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(16))));
        // 80010634  SWL T1, 0x004D(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(77))), c.T1);
        // 80010638  SWR T1, 0x004A(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(74))), c.T1);
        // 8001063C  SWL T2, 0x0051(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(81))), c.T2);
        // 80010640  SWR T2, 0x004E(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(78))), c.T2);
        // 80010648  ADDIU S2, S2, 0x0001
        c.S2 = ((uint)((c.S2) + (uint)(short)(1)));
        // S2 is incremented before this point because it is the delay slot of the J at 80010644.
        // One poll per pass.
        Irq.Poll(c, m);
        // 80010644  J 0x800104F0  [tail]
        Dispatcher.Call(c, m, 0x800104F0);
        // Tail jump; the method must not run anything after the loop head has been dispatched.
        return;
    }

    /// <summary>
    /// Entry at 80010584, between the two halves of the first A2 word pair. T4 must already equal
    /// A2+0x1588. T1 must already hold bytes 0..3 of that record, since its LWL/LWR pair is
    /// skipped. That word is stored at V0+0x16..0x19 unchanged. The rest matches the full run:
    /// bytes 4..10 of the A2 record, then the A1 and A0 records, then one S2 increment.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010584(CpuContext c, IMemory m)
    {
        // 80010584  LWL T2, 0x0007(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(7))));
        // 80010588  LWR T2, 0x0004(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(4))));
        // 8001058C  LB T3, 0x0008(T4)
        c.T3 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(8))))));
        // 80010590  SWL T1, 0x0019(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(25))), c.T1);
        // 80010594  SWR T1, 0x0016(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(22))), c.T1);
        // 80010598  SWL T2, 0x001D(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(29))), c.T2);
        // 8001059C  SWR T2, 0x001A(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(26))), c.T2);
        // 800105A0  SB T3, 0x001E(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(30))), (byte)(c.T3));
        // 800105A4  LB T1, 0x0009(T4)
        c.T1 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(9))))));
        // 800105A8  LB T2, 0x000A(T4)
        c.T2 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(10))))));
        // 800105AC  SB T1, 0x001F(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(31))), (byte)(c.T1));
        // 800105B0  SB T2, 0x0020(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(32))), (byte)(c.T2));
        // 800105B4  ADDIU T4, A1, 0x1594
        c.T4 = ((uint)((c.A1) + (uint)(short)(5524)));
        // 800105B8  LWL T1, 0x0003(T4)
        c.T1 = m.ReadWordLeft(c.T1, ((uint)((c.T4) + (uint)(short)(3))));
        // 800105BC  LWR T1, 0x0000(T4)
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        // 800105C0  LWL T2, 0x0007(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(7))));
        // 800105C4  LWR T2, 0x0004(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(4))));
        // 800105C8  LB T3, 0x0008(T4)
        c.T3 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(8))))));
        // 800105CC  SWL T1, 0x0024(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(36))), c.T1);
        // 800105D0  SWR T1, 0x0021(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(33))), c.T1);
        // 800105D4  SWL T2, 0x0028(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(40))), c.T2);
        // 800105D8  SWR T2, 0x0025(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(37))), c.T2);
        // 800105DC  SB T3, 0x0029(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(41))), (byte)(c.T3));
        // 800105E0  LB T1, 0x0009(T4)
        c.T1 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(9))))));
        // 800105E4  LB T2, 0x000A(T4)
        c.T2 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(10))))));
        // 800105E8  SB T1, 0x002A(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(42))), (byte)(c.T1));
        // 800105EC  SB T2, 0x002B(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(43))), (byte)(c.T2));
        // 800105F0  ADDIU T4, A0, 0x6ED8
        c.T4 = ((uint)((c.A0) + (uint)(short)(28376)));
        // 800105F4  LWL T1, 0x0003(T4)
        c.T1 = m.ReadWordLeft(c.T1, ((uint)((c.T4) + (uint)(short)(3))));
        // 800105F8  LWR T1, 0x0000(T4)
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        // 800105FC  LWL T2, 0x0007(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(7))));
        // 80010600  LWR T2, 0x0004(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(4))));
        // 80010604  LWL T3, 0x000B(T4)
        c.T3 = m.ReadWordLeft(c.T3, ((uint)((c.T4) + (uint)(short)(11))));
        // 80010608  LWR T3, 0x0008(T4)
        c.T3 = m.ReadWordRight(c.T3, ((uint)((c.T4) + (uint)(short)(8))));
        // 8001060C  SWL T1, 0x0041(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(65))), c.T1);
        // 80010610  SWR T1, 0x003E(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(62))), c.T1);
        // 80010614  SWL T2, 0x0045(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(69))), c.T2);
        // 80010618  SWR T2, 0x0042(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(66))), c.T2);
        // 8001061C  SWL T3, 0x0049(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(73))), c.T3);
        // 80010620  SWR T3, 0x0046(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(70))), c.T3);
        // 80010624  LWL T1, 0x000F(T4)
        c.T1 = m.ReadWordLeft(c.T1, ((uint)((c.T4) + (uint)(short)(15))));
        // 80010628  LWR T1, 0x000C(T4)
        c.T1 = m.ReadWordRight(c.T1, ((uint)((c.T4) + (uint)(short)(12))));
        // 8001062C  LWL T2, 0x0013(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(19))));
        // 80010630  LWR T2, 0x0010(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(16))));
        // 80010634  SWL T1, 0x004D(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(77))), c.T1);
        // 80010638  SWR T1, 0x004A(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(74))), c.T1);
        // 8001063C  SWL T2, 0x0051(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(81))), c.T2);
        // 80010640  SWR T2, 0x004E(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(78))), c.T2);
        // 80010648  ADDIU S2, S2, 0x0001
        c.S2 = ((uint)((c.S2) + (uint)(short)(1)));
        // Polled once per pass, after the S2 count from the delay slot and before the jump back to
        // 800104F0.
        Irq.Poll(c, m);
        // 80010644  J 0x800104F0  [tail]
        Dispatcher.Call(c, m, 0x800104F0);
        // Nothing follows the jump at 80010644, so the method ends here.
        return;
    }

    /// <summary>
    /// Entry at 8001058C. Both word loads of the A2 record are skipped. T1 must hold bytes 0..3 and
    /// T2 bytes 4..7 of the record at A2+0x1588, and T4 must still point at it. Bytes 8, 9 and 10
    /// are read here from T4, so a different T4 would mix two records in V0+0x16..0x20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001058C(CpuContext c, IMemory m)
    {
        // 8001058C  LB T3, 0x0008(T4)
        c.T3 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(8))))));
        // 80010590  SWL T1, 0x0019(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(25))), c.T1);
        // 80010594  SWR T1, 0x0016(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(22))), c.T1);
        // 80010598  SWL T2, 0x001D(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(29))), c.T2);
        // 8001059C  SWR T2, 0x001A(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(26))), c.T2);
        // 800105A0  SB T3, 0x001E(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(30))), (byte)(c.T3));
        // 800105A4  LB T1, 0x0009(T4)
        c.T1 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(9))))));
        // 800105A8  LB T2, 0x000A(T4)
        c.T2 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(10))))));
        // 800105AC  SB T1, 0x001F(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(31))), (byte)(c.T1));
        // 800105B0  SB T2, 0x0020(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(32))), (byte)(c.T2));
        // 800105B4  ADDIU T4, A1, 0x1594
        c.T4 = ((uint)((c.A1) + (uint)(short)(5524)));
        // 800105B8  LWL T1, 0x0003(T4)
        c.T1 = m.ReadWordLeft(c.T1, ((uint)((c.T4) + (uint)(short)(3))));
        // 800105BC  LWR T1, 0x0000(T4)
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        // 800105C0  LWL T2, 0x0007(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(7))));
        // 800105C4  LWR T2, 0x0004(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(4))));
        // 800105C8  LB T3, 0x0008(T4)
        c.T3 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(8))))));
        // 800105CC  SWL T1, 0x0024(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(36))), c.T1);
        // 800105D0  SWR T1, 0x0021(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(33))), c.T1);
        // 800105D4  SWL T2, 0x0028(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(40))), c.T2);
        // 800105D8  SWR T2, 0x0025(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(37))), c.T2);
        // 800105DC  SB T3, 0x0029(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(41))), (byte)(c.T3));
        // 800105E0  LB T1, 0x0009(T4)
        c.T1 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(9))))));
        // 800105E4  LB T2, 0x000A(T4)
        c.T2 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(10))))));
        // 800105E8  SB T1, 0x002A(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(42))), (byte)(c.T1));
        // 800105EC  SB T2, 0x002B(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(43))), (byte)(c.T2));
        // 800105F0  ADDIU T4, A0, 0x6ED8
        c.T4 = ((uint)((c.A0) + (uint)(short)(28376)));
        // 800105F4  LWL T1, 0x0003(T4)
        c.T1 = m.ReadWordLeft(c.T1, ((uint)((c.T4) + (uint)(short)(3))));
        // 800105F8  LWR T1, 0x0000(T4)
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        // 800105FC  LWL T2, 0x0007(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(7))));
        // 80010600  LWR T2, 0x0004(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(4))));
        // 80010604  LWL T3, 0x000B(T4)
        c.T3 = m.ReadWordLeft(c.T3, ((uint)((c.T4) + (uint)(short)(11))));
        // 80010608  LWR T3, 0x0008(T4)
        c.T3 = m.ReadWordRight(c.T3, ((uint)((c.T4) + (uint)(short)(8))));
        // 8001060C  SWL T1, 0x0041(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(65))), c.T1);
        // 80010610  SWR T1, 0x003E(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(62))), c.T1);
        // 80010614  SWL T2, 0x0045(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(69))), c.T2);
        // 80010618  SWR T2, 0x0042(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(66))), c.T2);
        // 8001061C  SWL T3, 0x0049(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(73))), c.T3);
        // 80010620  SWR T3, 0x0046(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(70))), c.T3);
        // 80010624  LWL T1, 0x000F(T4)
        c.T1 = m.ReadWordLeft(c.T1, ((uint)((c.T4) + (uint)(short)(15))));
        // 80010628  LWR T1, 0x000C(T4)
        c.T1 = m.ReadWordRight(c.T1, ((uint)((c.T4) + (uint)(short)(12))));
        // 8001062C  LWL T2, 0x0013(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(19))));
        // 80010630  LWR T2, 0x0010(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(16))));
        // 80010634  SWL T1, 0x004D(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(77))), c.T1);
        // 80010638  SWR T1, 0x004A(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(74))), c.T1);
        // 8001063C  SWL T2, 0x0051(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(81))), c.T2);
        // 80010640  SWR T2, 0x004E(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(78))), c.T2);
        // 80010648  ADDIU S2, S2, 0x0001
        c.S2 = ((uint)((c.S2) + (uint)(short)(1)));
        // S2 already counts this record; the ADDIU is the jump's delay slot and runs before it.
        // One poll per pass.
        Irq.Poll(c, m);
        // 80010644  J 0x800104F0  [tail]
        Dispatcher.Call(c, m, 0x800104F0);
        // Tail jump; control continues at 800104F0 and must not resume in this method.
        return;
    }

    /// <summary>
    /// Entry at 80010590, the latest entry point. All three A2 loads are skipped. T1 and T2 must
    /// hold bytes 0..3 and 4..7, and T3 byte 8, of the record at A2+0x1588. Only T3's low byte is
    /// stored at V0+0x1E. T4 must still equal A2+0x1588, because bytes 9 and 10 for V0+0x1F and
    /// V0+0x20 are read through it. From here on it matches every other entry: the A1 and A0
    /// copies, one S2 increment, one poll and the jump to 800104F0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010590(CpuContext c, IMemory m)
    {
        // 80010590  SWL T1, 0x0019(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(25))), c.T1);
        // 80010594  SWR T1, 0x0016(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(22))), c.T1);
        // 80010598  SWL T2, 0x001D(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(29))), c.T2);
        // 8001059C  SWR T2, 0x001A(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(26))), c.T2);
        // 800105A0  SB T3, 0x001E(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(30))), (byte)(c.T3));
        // 800105A4  LB T1, 0x0009(T4)
        c.T1 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(9))))));
        // 800105A8  LB T2, 0x000A(T4)
        c.T2 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(10))))));
        // 800105AC  SB T1, 0x001F(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(31))), (byte)(c.T1));
        // 800105B0  SB T2, 0x0020(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(32))), (byte)(c.T2));
        // 800105B4  ADDIU T4, A1, 0x1594
        c.T4 = ((uint)((c.A1) + (uint)(short)(5524)));
        // 800105B8  LWL T1, 0x0003(T4)
        c.T1 = m.ReadWordLeft(c.T1, ((uint)((c.T4) + (uint)(short)(3))));
        // 800105BC  LWR T1, 0x0000(T4)
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        // 800105C0  LWL T2, 0x0007(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(7))));
        // 800105C4  LWR T2, 0x0004(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(4))));
        // 800105C8  LB T3, 0x0008(T4)
        c.T3 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(8))))));
        // 800105CC  SWL T1, 0x0024(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(36))), c.T1);
        // 800105D0  SWR T1, 0x0021(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(33))), c.T1);
        // 800105D4  SWL T2, 0x0028(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(40))), c.T2);
        // 800105D8  SWR T2, 0x0025(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(37))), c.T2);
        // 800105DC  SB T3, 0x0029(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(41))), (byte)(c.T3));
        // 800105E0  LB T1, 0x0009(T4)
        c.T1 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(9))))));
        // 800105E4  LB T2, 0x000A(T4)
        c.T2 = ((uint)(sbyte)(m.ReadU8(((uint)((c.T4) + (uint)(short)(10))))));
        // 800105E8  SB T1, 0x002A(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(42))), (byte)(c.T1));
        // 800105EC  SB T2, 0x002B(V0)
        m.WriteU8(((uint)((c.V0) + (uint)(short)(43))), (byte)(c.T2));
        // 800105F0  ADDIU T4, A0, 0x6ED8
        c.T4 = ((uint)((c.A0) + (uint)(short)(28376)));
        // 800105F4  LWL T1, 0x0003(T4)
        c.T1 = m.ReadWordLeft(c.T1, ((uint)((c.T4) + (uint)(short)(3))));
        // 800105F8  LWR T1, 0x0000(T4)
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        // 800105FC  LWL T2, 0x0007(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(7))));
        // 80010600  LWR T2, 0x0004(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(4))));
        // 80010604  LWL T3, 0x000B(T4)
        c.T3 = m.ReadWordLeft(c.T3, ((uint)((c.T4) + (uint)(short)(11))));
        // 80010608  LWR T3, 0x0008(T4)
        c.T3 = m.ReadWordRight(c.T3, ((uint)((c.T4) + (uint)(short)(8))));
        // 8001060C  SWL T1, 0x0041(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(65))), c.T1);
        // 80010610  SWR T1, 0x003E(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(62))), c.T1);
        // 80010614  SWL T2, 0x0045(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(69))), c.T2);
        // 80010618  SWR T2, 0x0042(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(66))), c.T2);
        // 8001061C  SWL T3, 0x0049(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(73))), c.T3);
        // 80010620  SWR T3, 0x0046(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(70))), c.T3);
        // 80010624  LWL T1, 0x000F(T4)
        c.T1 = m.ReadWordLeft(c.T1, ((uint)((c.T4) + (uint)(short)(15))));
        // 80010628  LWR T1, 0x000C(T4)
        c.T1 = m.ReadWordRight(c.T1, ((uint)((c.T4) + (uint)(short)(12))));
        // 8001062C  LWL T2, 0x0013(T4)
        c.T2 = m.ReadWordLeft(c.T2, ((uint)((c.T4) + (uint)(short)(19))));
        // 80010630  LWR T2, 0x0010(T4)
        c.T2 = m.ReadWordRight(c.T2, ((uint)((c.T4) + (uint)(short)(16))));
        // 80010634  SWL T1, 0x004D(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(77))), c.T1);
        // 80010638  SWR T1, 0x004A(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(74))), c.T1);
        // 8001063C  SWL T2, 0x0051(V0)
        m.WriteWordLeft(((uint)((c.V0) + (uint)(short)(81))), c.T2);
        // 80010640  SWR T2, 0x004E(V0)
        m.WriteWordRight(((uint)((c.V0) + (uint)(short)(78))), c.T2);
        // 80010648  ADDIU S2, S2, 0x0001
        c.S2 = ((uint)((c.S2) + (uint)(short)(1)));
        // The S2 increment above this call comes from the delay slot of the J at 80010644, so it
        // precedes the jump. The poll runs once per pass, between records.
        Irq.Poll(c, m);
        // 80010644  J 0x800104F0  [tail]
        Dispatcher.Call(c, m, 0x800104F0);
        // The J at 80010644 has no return path, so the method returns as soon as the dispatched
        // code comes back.
        return;
    }

}
