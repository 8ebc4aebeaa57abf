/*
 * Resets four 0x68-byte records that begin at offset 0x460 of the structure in A0. It clears
 * several small fields in each and sets +56, +63 and +100 from the global word at 0x80046F48. A
 * zero global gives fixed defaults; a nonzero one copies or derives them from neighbouring
 * globals.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80032A1C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
		c.A2 = 0u;
		c.T3 = 0x80040000u;
		c.T2 = 0x80040000u;
		c.T1 = 0xFFFFFFC1u;
		c.T0 = 0x80040000u;
		c.A3 = 4096u;
		c.A1 = 0x460u;
		while (true)
		{
			c.V0 = ((int)c.A2 < 4) ? 1u : 0u;
			if (c.V0 == 0u)
			{
				c.V1 = c.A0 + c.A1;
				return;
			}
			c.V1 = c.A0 + c.A1;
			c.V0 = m.ReadU32(c.T3 + 28488u);
			m.WriteU16(c.V1 + 58u, (ushort)0u);
			if (c.V0 == 0u)
			{
				m.WriteU16(c.V1 + 60u, (ushort)0u);
				m.WriteU32(c.V1 + 100u, 0u);
				m.WriteU8(c.V1 + 63u, (byte)0u);
				m.WriteU16(c.V1 + 56u, (ushort)c.A3);
			}
			else
			{
				m.WriteU16(c.V1 + 60u, (ushort)0u);
				c.V0 = m.ReadU32(c.T2 + 28500u);
				m.WriteU32(c.V1 + 100u, c.V0);
				// A negative copied value sets byte +63 to 0xC1, the low byte of T1, while zero or
				// a positive value clears it.
				if ((int)c.V0 >= 0)
				{
					m.WriteU8(c.V1 + 63u, (byte)0u);
				}
				else
				{
					m.WriteU8(c.V1 + 63u, (byte)c.T1);
				}
				c.V0 = (uint)m.ReadU16(c.T0 + 28504u);
				// Example: a halfword of 1000 at 0x80046F58 stores 4096 - 1000 = 3096 at +56,
				// truncated to 16 bits.
				c.V0 = c.A3 - c.V0;
				m.WriteU16(c.V1 + 56u, (ushort)c.V0);
			}
			c.A1 = c.A1 + 0x68;
			c.A2 = c.A2 + 0x1;
			m.WriteU8(c.V1 + 62u, (byte)0u);
			m.WriteU8(c.V1 + 34u, (byte)0u);
			RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
		}
    }
}
