/*
 * Routines over a shared record, reached at 2149384192 - 26400 + 49020, and a timer structure,
 * reached through the pointer stored at 2149384192 - 28508. func_80050E94 sets that timer to 24
 * and stores the caller's A0. func_80050EE4 counts it down by one per call and returns 0, 1 or 4
 * in V0. When the countdown expires and the record byte at offset 10 is 7 to 9, it calls
 * func_80050D78, whose address is 2147814776. That function fills the structure at 2149384192 -
 * 28512, and func_80050EE4 then reads offset 2 of it back to pick an address for later calls.
 */
using RecompOne.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
namespace Recompiled;

public static partial class GranTurismo2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80050D00(CpuContext c, IMemory m) {
// The record address is 2149384192 - 26400 + 49020, and the same sum recurs throughout these
// functions.
c.V0 = 2149384192u;
c.V0 = c.V0 - 26400u;
c.V1 = 49020u;
c.V0 = c.V0 + c.V1;
c.V1 = (uint)(m.ReadU8((c.V0 + 10u)));
c.A0 = 1u;
c.A1 = c.V1;
// A0 starts at 1 and drops to 0 when the byte at offset 10 is 0, 2 or 11, so a value of 5 keeps 1.
if (c.V1 == 2u || c.V1 == 0u || c.V1 == 11u) {
	c.A0 = 0u;
}
c.V0 = 2149384192u;
c.V0 = c.V0 - 26400u;
c.V1 = 49020u;
c.V0 = c.V0 + c.V1;
c.V0 = (uint)(m.ReadU8((c.V0 + 9u)));
// A zero byte at offset 9 also forces 0, so V0 is 1 only when both tests pass.
if (c.V0 == 0) {
	c.A0 = 0u;
}
c.V0 = c.A0;
return;
}

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80050D78(CpuContext c, IMemory m) {
// RA and S0–S4 are saved in a 64-byte frame, with SP+16 used as a two-word argument block and
// SP+24 as a buffer for the first call.
c.SP = c.SP - 64u;
m.WriteU32((c.SP + 44u), c.S1);
// S1 defaults to -1, so offset 2 of the output gets 0xFFFF when the byte at offset 10 is outside 7
// to 9.
c.S1 = 4294967295u;
c.A0 = c.SP + 24u;
c.V0 = 2149384192u;
m.WriteU32((c.SP + 48u), c.S2);
c.S2 = c.V0 - 26400u;
m.WriteU32((c.SP + 40u), c.S0);
c.S0 = 49020u;
c.S0 = c.S2 + c.S0;
c.A1 = 2147876864u;
m.WriteU32((c.SP + 60u), c.RA);
m.WriteU32((c.SP + 56u), c.S4);
m.WriteU32((c.SP + 52u), c.S3);
c.V0 = m.ReadU32((c.S0 + 92u));
m.WriteU32((c.SP + 16u), c.V0);
c.V0 = 50600u;
c.V0 = c.S2 + c.V0;
c.S3 = m.ReadU32((c.V0 + 208u));
c.S4 = (uint)(m.ReadU16((c.V0 + 224u)));
c.A1 = c.A1 - 22144u;
c.RA = 2147814868u;
Dispatcher.Call(c, m, 2148060892u);
c.V1 = (uint)(m.ReadU8((c.S0 + 10u)));
c.S0 = c.SP + 16u;
c.V0 = 8u;
c.A0 = c.V1;
// Case 9 passes S4 with A2 = 1, while cases 7 and 8 pass S3 with A2 = 0, and each case uses its
// own table address in A0.
if (c.V1 == 7u || c.V1 == 8u || c.V1 == 9u) {
	if (c.V1 == 9u) {
		c.V0 = 2149384192u;
		m.WriteU32((c.S0 + 4u), c.S4);
		c.A0 = c.S2 + 15312u;
		c.A1 = c.S0;
		c.A2 = 1u;
	} else if (c.V1 == 7u) {
		c.V0 = 2149384192u;
		m.WriteU32((c.S0 + 4u), c.S3);
		c.A0 = c.S2 + 14984u;
		c.A1 = c.S0;
		c.A2 = 0u;
	} else {
		m.WriteU32((c.S0 + 4u), c.S3);
		c.A0 = c.S2 + 15148u;
		c.A1 = c.S0;
		c.A2 = 0u;
	}
	c.RA = 2147815000u;
	Dispatcher.Call(c, m, 2147868880u);
	c.S1 = c.V0;
}
c.V0 = 2149384192u;
c.V0 = m.ReadU32((c.V0 - 28512u));
// S1 is truncated to 16 bits when stored, and S3 and S4 are stored at offsets 8 and 12.
m.WriteU16((c.V0 + 2u), (ushort)c.S1);
m.WriteU32((c.V0 + 8u), c.S3);
m.WriteU32((c.V0 + 12u), c.S4);
c.RA = m.ReadU32((c.SP + 60u));
c.S4 = m.ReadU32((c.SP + 56u));
c.S3 = m.ReadU32((c.SP + 52u));
c.S2 = m.ReadU32((c.SP + 48u));
c.S1 = m.ReadU32((c.SP + 44u));
c.S0 = m.ReadU32((c.SP + 40u));
c.SP = c.SP + 64u;
return;
}

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80050E94(CpuContext c, IMemory m) {
c.V0 = 2149384192u;
c.V1 = 2149384192u;
c.V0 = m.ReadU32((c.V0 - 28508u));
c.A1 = m.ReadU32((c.V1 - 28512u));
c.SP = c.SP - 24u;
m.WriteU32((c.SP + 16u), c.RA);
c.A2 = m.ReadU32((c.V0 + 456u));
c.V0 = 24u;
// This adds 1600 and rounds up to a multiple of 4, so 0x1000 becomes 0x1640 and 0x1001 becomes
// 0x1644.
c.A1 = c.A1 + 1603u;
// Offset 20 holds the countdown that func_80050EE4 decrements, and offset 22 keeps the caller's
// A0.
m.WriteU16((c.A2 + 20u), (ushort)c.V0);
c.V0 = 4294967292u;
m.WriteU16((c.A2 + 22u), (ushort)c.A0);
c.A0 = 2147876864u;
c.A0 = c.A0 - 20944u;
c.A1 = c.A1 & c.V0;
c.RA = 2147815124u;
Dispatcher.Call(c, m, 2147812704u);
c.RA = m.ReadU32((c.SP + 16u));
c.SP = c.SP + 24u;
return;
}

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80050EE4(CpuContext c, IMemory m) {
c.V0 = 2149384192u;
c.V0 = m.ReadU32((c.V0 - 28508u));
c.SP = c.SP - 24u;
m.WriteU32((c.SP + 20u), c.RA);
m.WriteU32((c.SP + 16u), c.S0);
c.A0 = m.ReadU32((c.V0 + 456u));
c.V0 = (uint)(short)(m.ReadU16((c.A0 + 20u)));
c.V1 = (uint)(m.ReadU16((c.A0 + 20u)));
// A counter that is zero or negative returns 0 and changes nothing.
if ((int)c.V0 <= 0) {
	c.A1 = 0u;
} else {
	c.A1 = 0u;
	c.V0 = c.V1 - 1u;
	m.WriteU16((c.A0 + 20u), (ushort)c.V0);
	c.V0 = c.V0 << 16;
	// Only the low 16 bits are tested, so a tick from 1 to 0 expires while a tick from 5 to 4
	// returns 1.
	if (c.V0 != 0) {
		c.V0 = 1u;
		c.A1 = 1u;
	} else {
		c.V0 = 1u;
		c.V1 = (uint)(short)(m.ReadU16((c.A0 + 22u)));
		c.A0 = 2147876864u;
		if (c.V1 == c.V0) {
			c.A1 = 4u;
		} else {
			c.V0 = 2149384192u;
			c.V0 = c.V0 - 26400u;
			c.V1 = 49020u;
			c.V0 = c.V0 + c.V1;
			c.V1 = (uint)(m.ReadU8((c.V0 + 10u)));
			// The signed checks select offset-10 values 7, 8 and 9.
			c.V0 = ((int)c.V1 < 10) ? 1u : 0u;
			c.S0 = c.A0 - 18492u;
			if (c.V0 != 0) {
				c.V0 = ((int)c.V1 < 7) ? 1u : 0u;
				if (c.V0 == 0) {
					c.V0 = 2147876864u;
					c.S0 = c.V0 - 18420u;
					c.RA = 2147815288u;
					Dispatcher.Call(c, m, 2147814776u);
					c.V0 = 2149384192u;
					c.V0 = m.ReadU32((c.V0 - 28512u));
					c.V0 = (uint)(short)(m.ReadU16((c.V0 + 2u)));
					// A negative value at offset 2 keeps the 18420 address, and otherwise the
					// 18456 address is used.
					if ((int)c.V0 < 0) {
						c.V0 = 2147876864u;
					} else {
						c.V0 = 2147876864u;
						c.S0 = c.V0 - 18456u;
					}
					c.A0 = 8u;
					c.RA = 2147815328u;
					Dispatcher.Call(c, m, 2147779016u);
				}
			}
			c.V0 = 2149384192u;
			c.A0 = m.ReadU32((c.V0 - 28508u));
			c.A1 = c.S0;
			c.RA = 2147815344u;
			Dispatcher.Call(c, m, 2147779492u);
			c.A1 = 1u;
		}
	}
}
c.RA = m.ReadU32((c.SP + 20u));
c.S0 = m.ReadU32((c.SP + 16u));
c.V0 = c.A1;
c.SP = c.SP + 24u;
return;
}

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80050FC8(CpuContext c, IMemory m) {
// It returns at once and touches no register or memory.
return;
}
}
