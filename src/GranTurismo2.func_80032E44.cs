/*
 * Clears the halfwords at 0x73A, 0x73C, 0x74A, 0x74E and 0x752 of the structure in A0 and copies
 * its halfwords at 0x648 and 0x644 into 0x748 and 0x74C.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80032E44(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
		c.V0 = (uint)m.ReadU16(c.A0 + 0x648);
		c.V1 = (uint)m.ReadU16(c.A0 + 0x644);
		m.WriteU16(c.A0 + 0x752, (ushort)0u);
		m.WriteU16(c.A0 + 0x74A, (ushort)0u);
		m.WriteU16(c.A0 + 0x73A, (ushort)0u);
		m.WriteU16(c.A0 + 0x74E, (ushort)0u);
		m.WriteU16(c.A0 + 0x73C, (ushort)0u);
		m.WriteU16(c.A0 + 0x748, (ushort)c.V0);
		m.WriteU16(c.A0 + 0x74C, (ushort)c.V1);
		return;
    }
}
