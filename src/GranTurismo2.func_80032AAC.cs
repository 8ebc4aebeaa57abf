/*
 * Resets four 0x68-byte records beginning at offset 0x460 of the structure in A0, zeroing the same
 * byte, halfword and word fields in each and setting byte +30 to 0xFF.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80032AAC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
		c.A1 = 0u;
		c.A2 = 0xFFu;
		c.V1 = 0x460u;
		while (true)
		{
			c.V0 = ((int)c.A1 < 4) ? 1u : 0u;
			if (c.V0 == 0u)
			{
				c.V0 = c.A0 + c.V1;
				return;
			}
			c.V0 = c.A0 + c.V1;
			// The offset and count advance before the stores, which still use V0 from the old
			// offset; on exit V0 points one record past the last.
			c.V1 = c.V1 + 0x68;
			c.A1 = c.A1 + 0x1;
			m.WriteU8(c.V0 + 28u, (byte)0u);
			m.WriteU8(c.V0 + 30u, (byte)c.A2);
			m.WriteU8(c.V0 + 29u, (byte)0u);
			m.WriteU16(c.V0 + 32u, (ushort)0u);
			m.WriteU16(c.V0 + 64u, (ushort)0u);
			m.WriteU16(c.V0 + 68u, (ushort)0u);
			m.WriteU16(c.V0 + 70u, (ushort)0u);
			m.WriteU16(c.V0 + 66u, (ushort)0u);
			m.WriteU16(c.V0 + 18u, (ushort)0u);
			m.WriteU32(c.V0 + 72u, 0u);
			m.WriteU32(c.V0 + 76u, 0u);
			m.WriteU8(c.V0 + 31u, (byte)0u);
			m.WriteU16(c.V0 + 12u, (ushort)0u);
			RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
		}
    }
}
