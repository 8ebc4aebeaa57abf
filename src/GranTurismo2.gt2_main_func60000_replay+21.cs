/*
 * Routines here share a CpuContext register set and an IMemory address space. Arguments arrive in
 * A0–A3 and results leave in V0. A routine that calls others first saves RA and any S registers it
 * reuses in a frame taken from SP, and restores them before returning. Calls go through
 * Dispatcher.Call by address, with RA set first, and loops call Irq.Poll once per pass. The
 * routines link 32-byte records, pack and unpack a 0x80-byte block, scale vectors, look up arcsine
 * and arctangent in tables, write fixed addresses, and compute checksums and string hashes.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
namespace Recompiled
{
public static partial class GranTurismo2
{

/// <summary>
/// Links records in the order given by A1 signed index bytes at A0+0x24B, where record i sits at A0
/// + i*32 + 0xC. For each index it clears the byte at A0+i+0x23C and sets record byte 4 to i+1. It
/// also writes i into the previous record's byte 7, and 0xFF into the current byte 7 until the next
/// pass overwrites it. V0 returns the first record. Example: indices 5, 2, 7 give record 5 bytes
/// 6/7 = 0x51/2, record 2 = 0x52/7, record 7 = 0x53/0xFF.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_main_func60000_replay(CpuContext c, IMemory m)
{
c.T0 = 0x00000000u;
c.A3 = c.T0;
c.A2 = c.A0 + 0x24Bu;
c.T1 = c.A2 + c.A1;
c.T2 = 0xFFFFFFFFu;
while (true)
{
c.A1 = (uint)(sbyte)m.ReadU8(c.A2);
c.A2 = c.A2 + 0x1u;
c.V0 = c.A0 + c.A1;
m.WriteU8(c.V0 + 0x23Cu, 0);
c.V0 = c.A1 << 5;
c.V0 = c.V0 + 0xCu;
c.V1 = c.A0 + c.V0;
c.V0 = c.A1 + 0x1u;
// A3 holds the previous record and is zero on the first pass, so only later records write a link
// into a predecessor.
if (c.A3 == 0x0)
{
m.WriteU8(c.V1 + 0x4u, (byte)c.V0);
}
else
{
m.WriteU8(c.V1 + 0x4u, (byte)c.V0);
m.WriteU8(c.A3 + 0x7u, (byte)c.A1);
}
m.WriteU8(c.V1 + 0x7u, (byte)c.T2);
// V0 is 1 while indices remain, so the XOR gives 0x52 for inner records and 0x53 for the last; the
// first record takes 0x51 instead.
c.V0 = (uint)(c.A2 < c.T1 ? 1 : 0);
if (c.T0 != 0x0)
{
c.V0 = c.V0 ^ 0x53u;
}
else
{
c.V0 = c.V0 ^ 0x53u;
c.T0 = c.V1;
c.V0 = 0x51u;
}
m.WriteU8(c.V1 + 0x6u, (byte)c.V0);
// The loop exits only when A2 lands exactly on T1.
if (c.A2 == c.T1)
{
break;
}
c.A3 = c.V1;
Irq.Poll(c, m);
}
c.A3 = c.V1;
c.V0 = c.T0;
}

/// <summary>
/// Calls 0x8008CE30 on the record in A0 with A1 = 0 and A2 = 0x20, then sets byte 6 to 0xA0 and
/// byte 7 to 0xFF. S0 carries the record address across the call.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_main_func_15_0030(CpuContext c, IMemory m)
{
c.SP = c.SP + 0xFFFFFFE8u;
m.WriteU32(c.SP + 0x10u, c.S0);
c.S0 = c.A0;
c.A1 = 0x0u;
m.WriteU32(c.SP + 0x14u, c.RA);
c.A2 = 0x20u;
c.RA = 0x800829B8u;
Dispatcher.Call(c, m, 0x8008CE30u);
c.V0 = 0xA0u;
m.WriteU8(c.S0 + 0x6u, (byte)c.V0);
c.V0 = 0xFFFFFFFFu;
m.WriteU8(c.S0 + 0x7u, (byte)c.V0);
c.RA = m.ReadU32(c.SP + 0x14u);
c.S0 = m.ReadU32(c.SP + 0x10u);
c.SP = c.SP + 0x18u;
}

/// <summary>
/// Packs the 0x80-byte block at A2 into an entry at A0. The word at A2+4 goes to offset 0, A1 to
/// byte 4, block byte 0x7E to byte 5, block byte 0 to byte 6, and the low byte of the halfword at
/// A2+8 to byte 7. It then calls 0x8008CEDC with A0 = entry+8 and A1 = A2+0xA. func_15_001 reads
/// these offsets back.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_main_task05_sdkevent_f251(CpuContext c, IMemory m)
{
c.SP = c.SP + 0xFFFFFFE8u;
m.WriteU32(c.SP + 0x10u, c.RA);
c.V0 = m.ReadU32(c.A2 + 0x4u);
c.V1 = (uint)(short)m.ReadU16(c.A2 + 0x8u);
m.WriteU32(c.A0, c.V0);
c.V0 = (uint)m.ReadU8(c.A2);
m.WriteU8(c.A0 + 0x4u, (byte)c.A1);
m.WriteU8(c.A0 + 0x6u, (byte)c.V0);
c.V0 = (uint)m.ReadU8(c.A2 + 0x7Eu);
c.A1 = c.A2 + 0xAu;
m.WriteU8(c.A0 + 0x7u, (byte)c.V1);
m.WriteU8(c.A0 + 0x5u, (byte)c.V0);
c.A0 = c.A0 + 0x8u;
c.RA = 0x80082A10u;
Dispatcher.Call(c, m, 0x8008CEDCu);
c.RA = m.ReadU32(c.SP + 0x10u);
c.SP = c.SP + 0x18u;
}

/// <summary>
/// Unpacks the entry at A0 into the block at A1. First it calls 0x8008CE30 on the block with A1 = 0
/// and A2 = 0x80, then restores the fields f251 packed. Next it calls 0x8008CEDC with A0 =
/// block+0xA and A1 = entry+8. Last, it stores into block byte 0x7F the V0 that 0x80082B78 returns
/// for the block.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_main_func_15_001(CpuContext c, IMemory m)
{
c.SP = c.SP + 0xFFFFFFE0u;
m.WriteU32(c.SP + 0x14u, c.S1);
c.S1 = c.A0;
m.WriteU32(c.SP + 0x10u, c.S0);
c.S0 = c.A1;
c.A0 = c.S0;
c.A1 = 0x0u;
m.WriteU32(c.SP + 0x18u, c.RA);
c.A2 = 0x80u;
c.RA = 0x80082A48u;
Dispatcher.Call(c, m, 0x8008CE30u);
c.V0 = m.ReadU32(c.S1);
c.V1 = (uint)(sbyte)m.ReadU8(c.S1 + 0x7u);
m.WriteU32(c.S0 + 0x4u, c.V0);
c.V0 = (uint)m.ReadU8(c.S1 + 0x6u);
c.A0 = c.S0 + 0xAu;
// Entry byte 6 is widened to a whole word, so block bytes 1–3 become zero.
m.WriteU32(c.S0, c.V0);
c.V0 = (uint)m.ReadU8(c.S1 + 0x5u);
c.A1 = c.S1 + 0x8u;
m.WriteU16(c.S0 + 0x8u, (ushort)c.V1);
m.WriteU8(c.S0 + 0x7Eu, (byte)c.V0);
c.RA = 0x80082A74u;
Dispatcher.Call(c, m, 0x8008CEDCu);
c.A0 = c.S0;
c.RA = 0x80082A7Cu;
Dispatcher.Call(c, m, 0x80082B78u);
m.WriteU8(c.S0 + 0x7Fu, (byte)c.V0);
c.RA = m.ReadU32(c.SP + 0x18u);
c.S1 = m.ReadU32(c.SP + 0x14u);
c.S0 = m.ReadU32(c.SP + 0x10u);
c.SP = c.SP + 0x20u;
}

/// <summary>
/// Calls 0x8007DC40 with the block at 0x801F0D00 as first argument and the incoming A0 as second.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_main_shared_arcaderace_func30(CpuContext c, IMemory m)
{
c.SP = c.SP + 0xFFFFFFE8u;
c.A1 = c.A0;
c.A0 = 0x801F0000u;
m.WriteU32(c.SP + 0x10u, c.RA);
c.A0 = c.A0 + 0xD00u;
c.RA = 0x80082AACu;
Dispatcher.Call(c, m, 0x8007DC40u);
c.RA = m.ReadU32(c.SP + 0x10u);
c.SP = c.SP + 0x18u;
}

/// <summary>
/// Same shape as the previous routine, but calls 0x8007DA80.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_main_race_func16_1411_caller(CpuContext c, IMemory m)
{
c.SP = c.SP + 0xFFFFFFE8u;
c.A1 = c.A0;
c.A0 = 0x801F0000u;
m.WriteU32(c.SP + 0x10u, c.RA);
c.A0 = c.A0 + 0xD00u;
c.RA = 0x80082AD4u;
Dispatcher.Call(c, m, 0x8007DA80u);
c.RA = m.ReadU32(c.SP + 0x10u);
c.SP = c.SP + 0x18u;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_unknown_task1F(CpuContext c, IMemory m)
{
}

/// <summary>
/// Stores A0 at 0x801F0D14, inside the block the neighbouring routines use.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_unknown_task20(CpuContext c, IMemory m)
{
c.V0 = 0x801F0000u;
m.WriteU32(c.V0 + 0xD14u, c.A0);
}

/// <summary>
/// Fills the 0x801F0D00 block and calls 0x8007DB30 with the block, the incoming A3, and the address
/// of the caller's stack arguments. A0 goes to +0x10, A1 to halfword +0x18, and A2 plus byte +0xA
/// to halfword +0x1A.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_unknown_task17(CpuContext c, IMemory m)
{
// A3 goes to the caller's SP+0xC, just below its SP+0x10 where arguments past the fourth sit, so
// they form one contiguous run.
m.WriteU32(c.SP + 0xCu, c.A3);
c.SP = c.SP + 0xFFFFFFE8u;
c.V0 = 0x801F0000u;
c.V0 = c.V0 + 0xD00u;
m.WriteU32(c.SP + 0x10u, c.RA);
c.V1 = (uint)m.ReadU8(c.V0 + 0xAu);
m.WriteU32(c.V0 + 0x10u, c.A0);
c.A0 = c.V0;
m.WriteU16(c.V0 + 0x18u, (ushort)c.A1);
c.A1 = c.A3;
c.A2 = c.A2 + c.V1;
m.WriteU16(c.V0 + 0x1Au, (ushort)c.A2);
// New SP+0x28 equals the caller's SP+0x10.
c.A2 = c.SP + 0x28u;
c.RA = 0x80082B30u;
Dispatcher.Call(c, m, 0x8007DB30u);
c.RA = m.ReadU32(c.SP + 0x10u);
c.SP = c.SP + 0x18u;
}

/// <summary>
/// Same block setup as task17, minus the +0xA byte added to A2 and the stack arguments; calls
/// 0x8007DB9C with A3 in A1.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_unknown_task18(CpuContext c, IMemory m)
{
c.SP = c.SP + 0xFFFFFFE8u;
c.V0 = 0x801F0000u;
c.V0 = c.V0 + 0xD00u;
m.WriteU32(c.SP + 0x10u, c.RA);
m.WriteU32(c.V0 + 0x10u, c.A0);
c.A0 = c.V0;
m.WriteU16(c.V0 + 0x18u, (ushort)c.A1);
c.A1 = c.A3;
m.WriteU16(c.V0 + 0x1Au, (ushort)c.A2);
c.RA = 0x80082B68u;
Dispatcher.Call(c, m, 0x8007DB9Cu);
c.RA = m.ReadU32(c.SP + 0x10u);
c.SP = c.SP + 0x18u;
}

/// <summary>
/// XORs the 32 words at A0 and folds the result to one byte, the XOR of the accumulated word's four
/// bytes. Example: a lone nonzero word 0x01020304 yields 0x04.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_main_task05_sdkevent_f250(CpuContext c, IMemory m)
{
c.V1 = 0x0u;
c.A1 = c.A0 + 0x80u;
while (true)
{
c.V0 = m.ReadU32(c.A0);
c.A0 = c.A0 + 0x4u;
// The exit test comes before the XOR, so the final word is folded in after the loop.
if (c.A0 == c.A1)
{
break;
}
c.V1 = c.V1 ^ c.V0;
Irq.Poll(c, m);
}
c.V1 = c.V1 ^ c.V0;
c.V0 = c.V1 >> 16;
c.V1 = c.V1 ^ c.V0;
c.V0 = c.V1 >> 8;
c.V1 = c.V1 ^ c.V0;
c.V0 = c.V1 & 0xFFu;
}

/// <summary>
/// Calls 0x8007AF30, then writes the saved A0 to 0x1F8010A0, zero to 0x1F8010A4, and 0x01000401 to
/// 0x1F8010A8. Last it writes 0x04000002 to 0x1F801814.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_main_sharedovr_func5000_gpu(CpuContext c, IMemory m)
{
c.SP = c.SP + 0xFFFFFFE8u;
m.WriteU32(c.SP + 0x10u, c.S0);
m.WriteU32(c.SP + 0x14u, c.RA);
c.S0 = c.A0;
c.RA = 0x80082BBCu;
Dispatcher.Call(c, m, 0x8007AF30u);
c.V0 = 0x1F800000u;
c.V0 = c.V0 | 0x1080u;
c.A1 = 0x1F800000u;
c.A1 = c.A1 | 0x1810u;
c.A0 = 0x1000000u;
c.A0 = c.A0 | 0x401u;
c.V1 = 0x4000000u;
c.V1 = c.V1 | 0x2u;
m.WriteU32(c.V0 + 0x20u, c.S0);
m.WriteU32(c.V0 + 0x24u, 0x0u);
m.WriteU32(c.V0 + 0x28u, c.A0);
m.WriteU32(c.A1 + 0x4u, c.V1);
c.RA = m.ReadU32(c.SP + 0x14u);
c.S0 = m.ReadU32(c.SP + 0x10u);
c.SP = c.SP + 0x18u;
}

/// <summary>
/// Takes an address in A0 and a word count in A1. It sets bit 0x08000000 at 0x1F8010F0, keeping
/// that word's other bits, and zeroes 0x1F8010E8. It then writes the last word's address to
/// 0x1F8010E0, the count to 0x1F8010E4, and 0x11000002 to 0x1F8010E8 last.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_main_sharedovr_func502_dmasetter(CpuContext c, IMemory m)
{
c.A2 = 0x1F800000u;
c.A2 = c.A2 | 0x1080u;
c.A3 = 0x11000000u;
c.A3 = c.A3 | 0x2u;
c.V0 = m.ReadU32(c.A2 + 0x70u);
c.V1 = 0x8000000u;
c.V0 = c.V0 | c.V1;
m.WriteU32(c.A2 + 0x70u, c.V0);
// Last word = A0 + (A1-1)*4; A0 = 0x80100000 with A1 = 4 gives 0x8010000C.
c.V0 = c.A1 + 0xFFFFFFFFu;
c.V0 = c.V0 << 2;
c.A0 = c.A0 + c.V0;
m.WriteU32(c.A2 + 0x68u, 0x0u);
m.WriteU32(c.A2 + 0x60u, c.A0);
m.WriteU32(c.A2 + 0x64u, c.A1);
m.WriteU32(c.A2 + 0x68u, c.A3);
}

/// <summary>
/// Writes 0x02000000, then 0x01000000, to 0x1F801814.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_main_sharedovr_funcC1(CpuContext c, IMemory m)
{
c.V0 = 0x1F800000u;
c.V0 = c.V0 | 0x1810u;
c.V1 = 0x2000000u;
m.WriteU32(c.V0 + 0x4u, c.V1);
c.V1 = 0x1000000u;
m.WriteU32(c.V0 + 0x4u, c.V1);
}

/// <summary>
/// Scales three signed words at A1 by one power of two and stores them as halfwords at A0. The OR
/// of their absolute values goes to GTE register 30, and the shift is 0x13 minus register 31. A
/// positive shift moves right arithmetically and a negative one moves left; V0 returns the shift.
/// Example: register 31 reading 19 leaves the values unshifted.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_main_race_func14_0(CpuContext c, IMemory m)
{
c.A2 = m.ReadU32(c.A1);
c.A3 = m.ReadU32(c.A1 + 0x4u);
if ((int)(c.A2) >= 0)
{
c.V1 = c.A2;
}
else
{
c.V1 = 0x0u - c.A2;
}
c.A1 = m.ReadU32(c.A1 + 0x8u);
if ((int)(c.A3) >= 0)
{
c.V0 = c.A3;
}
else
{
c.V0 = 0x0u - c.A3;
}
c.V0 = c.V1 | c.V0;
if ((int)(c.A1) >= 0)
{
c.V1 = c.A1;
}
else
{
c.V1 = 0x0u - c.A1;
}
c.V0 = c.V0 | c.V1;
Gte.Write(30, c.V0);
c.V1 = 0x13u;
c.V0 = Gte.Read(31);
c.V1 = c.V1 - c.V0;
if ((int)(c.V1) < 0)
{
c.V0 = 0x0u - c.V1;
c.A2 = c.A2 << (int)(c.V0 & 31);
c.A3 = c.A3 << (int)(c.V0 & 31);
c.A1 = c.A1 << (int)(c.V0 & 31);
}
else
{
c.V0 = 0x0u - c.V1;
c.A2 = (uint)((int)(c.A2) >> (int)(c.V1 & 31));
c.A3 = (uint)((int)(c.A3) >> (int)(c.V1 & 31));
c.A1 = (uint)((int)(c.A1) >> (int)(c.V1 & 31));
}
c.V0 = c.V1;
m.WriteU16(c.A0, (ushort)c.A2);
m.WriteU16(c.A0 + 0x2u, (ushort)c.A3);
m.WriteU16(c.A0 + 0x4u, (ushort)c.A1);
}

/// <summary>
/// Loads three halfwords at A1 into GTE registers 9–11 and runs command 0x4AA00428. A zero vector
/// returns V0 = 0 and stores zeros. Otherwise the sum of registers 25–27 goes to 0x80081288, and
/// 0x1000000 is divided by its result R. That quotient goes into register 8 for command 0x4B98003D,
/// and registers 9–11 are stored at A0. V0 returns R.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_main_race_func14_1(CpuContext c, IMemory m)
{
c.SP = c.SP + 0xFFFFFFE0u;
m.WriteU32(c.SP + 0x14u, c.S1);
c.S1 = c.A0;
m.WriteU32(c.SP + 0x10u, c.S0);
c.S0 = c.A1;
m.WriteU32(c.SP + 0x18u, c.RA);
c.A1 = (uint)(short)m.ReadU16(c.S0);
c.A0 = (uint)(short)m.ReadU16(c.S0 + 0x2u);
c.V1 = (uint)(short)m.ReadU16(c.S0 + 0x4u);
Gte.Write(9, c.A1);
Gte.Write(10, c.A0);
Gte.Write(11, c.V1);
Gte.Execute(0x4AA00428u);
c.V0 = c.A1 | c.A0;
c.V0 = c.V0 | c.V1;
if (c.V0 == 0x0u)
{
c.A2 = 0x0u;
}
else
{
c.A2 = 0x0u;
c.A0 = Gte.Read(25);
c.V0 = Gte.Read(26);
c.V1 = Gte.Read(27);
c.A0 = c.A0 + c.V0;
c.A0 = c.A0 + c.V1;
c.A1 = c.A2;
c.RA = 0x80082D40u;
Dispatcher.Call(c, m, 0x80081288u);
c.A2 = c.V0;
c.A3 = 0x1000000u;
if (c.A2 != 0)
{
if (c.A3 == 0x80000000u && c.A2 == 0xFFFFFFFFu)
{
c.LO = 0x80000000u;
c.HI = 0x0u;
}
else
{
c.LO = (uint)((int)(c.A3) / (int)(c.A2));
c.HI = (uint)((int)(c.A3) % (int)(c.A2));
}
}
c.A1 = (uint)(short)m.ReadU16(c.S0);
c.A0 = (uint)(short)m.ReadU16(c.S0 + 0x2u);
c.V1 = (uint)(short)m.ReadU16(c.S0 + 0x4u);
Gte.Write(9, c.A1);
Gte.Write(10, c.A0);
Gte.Write(11, c.V1);
c.V0 = c.LO;
Gte.Write(8, c.V0);
Gte.Execute(0x4B98003Du);
c.A1 = Gte.Read(9);
c.A0 = Gte.Read(10);
c.V1 = Gte.Read(11);
}
m.WriteU16(c.S1, (ushort)c.A1);
m.WriteU16(c.S1 + 0x2u, (ushort)c.A0);
m.WriteU16(c.S1 + 0x4u, (ushort)c.V1);
c.RA = m.ReadU32(c.SP + 0x18u);
c.S1 = m.ReadU32(c.SP + 0x14u);
c.S0 = m.ReadU32(c.SP + 0x10u);
c.V0 = c.A2;
c.SP = c.SP + 0x20u;
}

/// <summary>
/// Maps a signed fraction in A0's low 16 bits to an angle using halfword table 0x800A2AC4. Below
/// -4095 it returns -0x400, and 4096 or more returns 0x400. Inputs 0..4095 read entry A0, while
/// negative inputs read entry -A0 and negate it. Example: -5 returns minus entry 5.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_main_arcsine_of_a_twelve_bit_fraction(CpuContext c, IMemory m)
{
c.A0 = c.A0 << 16;
c.A0 = (uint)((int)(c.A0) >> 16);
c.V0 = (uint)((int)(c.A0) < -4095 ? 1 : 0);
if (c.V0 != 0x0u)
{
c.V0 = (uint)((int)(c.A0) < 4096 ? 1 : 0);
c.V0 = 0xFFFFFC00u;
return;
}
c.V0 = (uint)((int)(c.A0) < 4096 ? 1 : 0);
if (c.V0 == 0x0u)
{
c.V0 = 0x400u;
return;
}
c.V0 = 0x400u;
if ((int)(c.A0) >= 0)
{
c.V0 = 0x800A0000u;
c.V1 = 0x800A0000u;
c.V1 = c.V1 + 0x2AC4u;
c.V0 = c.A0 << 1;
c.V0 = c.V0 + c.V1;
c.V0 = (uint)(short)m.ReadU16(c.V0);
return;
}
c.V0 = 0x800A0000u;
c.V0 = c.V0 + 0x2AC4u;
c.V1 = c.A0 << 1;
c.V0 = c.V0 - c.V1;
c.V0 = m.ReadU16(c.V0);
c.V0 = 0x0u - c.V0;
c.V0 = c.V0 << 16;
c.V0 = (uint)((int)(c.V0) >> 16);
}

/// <summary>
/// Turns A0 and A1, cut to signed 16 bits, into an angle; both zero returns 0. The smaller
/// magnitude times 4096, divided by the larger, gives a ratio 0..4096 into halfword table
/// 0x800A4AC8. A three-bit case index selects a byte from 0x800A2A8C, sign-extended and XORed into
/// that entry. It also selects a halfword from 0x800A2A94 that is added, and the sum is
/// sign-extended from 16 bits.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_main_arctangent_of_y_over_x(CpuContext c, IMemory m)
{
c.A1 = c.A1 << 16;
c.A1 = (uint)((int)(c.A1) >> 16);
c.A0 = c.A0 << 16;
c.A0 = (uint)((int)(c.A0) >> 16);
c.V0 = c.A1 | c.A0;
if (c.V0 == 0x0u)
{
c.A2 = c.A1;
c.V0 = 0x0u;
return;
}
c.A2 = c.A1;
if ((int)(c.A2) >= 0)
{
c.V1 = c.A0;
}
else
{
c.V1 = c.A0;
c.A2 = 0x0u - c.A2;
}
if ((int)(c.V1) >= 0)
{
c.V0 = (uint)((int)(c.A2) < (int)(c.V1) ? 1 : 0);
}
else
{
c.V0 = (uint)((int)(c.A2) < (int)(c.V1) ? 1 : 0);
c.V1 = 0x0u - c.V1;
c.V0 = (uint)((int)(c.A2) < (int)(c.V1) ? 1 : 0);
}
if (c.V0 != 0x0u)
{
// Equal magnitudes give ratio 4096, so the table spans 4097 entries.
c.V0 = c.A2 << 12;
c.A3 = c.V1;
}
else
{
c.V0 = c.A2 << 12;
c.A3 = c.A2;
c.V0 = c.V1 << 12;
}
if (c.A3 != 0)
{
if (c.V0 == 0x80000000u && c.A3 == 0xFFFFFFFFu)
{
c.LO = 0x80000000u;
c.HI = 0x0u;
}
else
{
c.LO = (uint)((int)(c.V0) / (int)(c.A3));
c.HI = (uint)((int)(c.V0) % (int)(c.A3));
}
}
// Case bits: 4 if A0 < 0, 2 if A1 < 0, 1 if |A1| < |A0|. Example: A0 = 3, A1 = -1 gives ratio 1365
// and case 3.
c.V0 = (uint)((int)(c.A0) >> 31);
if ((int)(c.A1) >= 0)
{
c.A3 = c.V0 & 0x4u;
}
else
{
c.A3 = c.V0 & 0x4u;
c.A3 = c.A3 | 0x2u;
}
c.V0 = (uint)((int)(c.A2) < (int)(c.V1) ? 1 : 0);
if (c.V0 != 0)
{
c.A3 = c.A3 | 0x1u;
}
c.V0 = 0x800A0000u;
c.V0 = c.V0 + 0x2A94u;
c.A0 = c.A3 << 1;
c.A0 = c.A0 + c.V0;
c.V0 = 0x800A0000u;
c.V0 = c.V0 + 0x2A8Cu;
c.V0 = c.A3 + c.V0;
c.V1 = 0x800A0000u;
c.V1 = c.V1 + 0x4AC8u;
c.A1 = (uint)(short)m.ReadU16(c.A0);
c.A0 = (uint)(sbyte)m.ReadU8(c.V0);
c.V0 = c.LO;
c.V0 = c.V0 << 1;
c.V0 = c.V0 + c.V1;
c.V0 = (uint)(short)m.ReadU16(c.V0);
c.V0 = c.V0 ^ c.A0;
c.V0 = c.V0 + c.A1;
c.V0 = c.V0 << 16;
c.V0 = (uint)((int)(c.V0) >> 16);
}

/// <summary>
/// Copies the counter at 0x801F0510+0x44 to +0x60, then compares A0 with it; on mismatch it returns
/// 8. On a match it sets the counter to A0+1 and moves the +0x5E slot on by one, wrapping to 0 at
/// the +0x54 word. It also increments the +0x5A count and calls 0x8007CFD4 with the slot address in
/// A0 and A2 and 0x200 in A1. It returns 2 when the new count equals the +0x54 word, else 0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_unk_intovr_task000_setter00(CpuContext c, IMemory m)
{
c.A2 = c.A1;
c.A1 = c.A0;
c.A0 = 0x801F0000u;
c.A0 = c.A0 + 0x510u;
c.SP = c.SP + 0xFFFFFFE8u;
m.WriteU32(c.SP + 0x14u, c.RA);
m.WriteU32(c.SP + 0x10u, c.S0);
c.V0 = m.ReadU32(c.A0 + 0x44u);
c.S0 = 0x8u;
c.A3 = c.A1 + 0x1u;
if (c.A1 != c.V0)
{
m.WriteU32(c.A0 + 0x60u, c.V0);
}
else
{
m.WriteU32(c.A0 + 0x60u, c.V0);
c.A2 = m.ReadU32(c.A0 + 0x50u);
c.V1 = (uint)m.ReadU16(c.A0 + 0x5Eu);
c.A1 = (uint)m.ReadU16(c.A0 + 0x5Au);
// Slot address = word +0x50 + slot*0x800; slot 3 of base 0x80100000 is 0x80101800.
c.V0 = c.V1 << 11;
c.A2 = c.A2 + c.V0;
c.V0 = m.ReadU32(c.A0 + 0x54u);
c.V1 = c.V1 + 0x1u;
if (c.V1 != c.V0)
{
c.A1 = c.A1 + 0x1u;
}
else
{
c.A1 = c.A1 + 0x1u;
c.V1 = 0x0u;
}
c.V0 = c.A1 ^ c.V0;
c.V0 = (uint)(c.V0 < 1 ? 1 : 0);
c.S0 = c.V0 << 1;
m.WriteU32(c.A0 + 0x44u, c.A3);
m.WriteU16(c.A0 + 0x5Au, (ushort)c.A1);
m.WriteU16(c.A0 + 0x5Eu, (ushort)c.V1);
c.A0 = c.A2;
c.A1 = 0x200u;
c.RA = 0x80082F60u;
Dispatcher.Call(c, m, 0x8007CFD4u);
}
c.V0 = c.S0;
c.RA = m.ReadU32(c.SP + 0x14u);
c.S0 = m.ReadU32(c.SP + 0x10u);
c.SP = c.SP + 0x18u;
}

/// <summary>
/// Appends a 16-byte entry at the free pointer stored at 0x801C93EC. The entry gets byte 3 = 3 and
/// takes over the 24-bit link in A0's first word, which then points to the entry. A1–A3 fill the
/// entry's next three words, and the pointer advances by 16, so repeated calls chain entries
/// newest-first.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_unknown_task13_00(CpuContext c, IMemory m)
{
// For word-aligned addresses, this partial load and the store at 624 copy bytes 0–2 of A0's word
// into the entry, leaving byte 3.
c.T0 = m.ReadWordLeft(c.T0, c.A0 + 0x2u);
c.T1 = 0x801D0000u;
c.V0 = m.ReadU32(c.T1 + 0xFFFF93ECu);
c.V1 = 0x3u;
m.WriteU8(c.V0 + 0x3u, (byte)c.V1);
m.WriteWordLeft(c.V0 + 0x2u, c.T0);
// Shifting left 8 places the entry's low 24 bits where the partial store at A0+2 writes them,
// keeping A0's byte 3.
c.V1 = c.V0 << 8;
m.WriteWordLeft(c.A0 + 0x2u, c.V1);
m.WriteU32(c.V0 + 0x4u, c.A1);
m.WriteU32(c.V0 + 0x8u, c.A2);
m.WriteU32(c.V0 + 0xCu, c.A3);
c.V0 = c.V0 + 0x10u;
m.WriteU32(c.T1 + 0xFFFF93ECu, c.V0);
}

/// <summary>
/// Builds a state block at SP+0x3010 in a 0x3068-byte frame and passes it in A0 to 0x800847D0. It
/// holds A0 twice and A0-1, A1 twice and A1-1, three zeroed words, a pointer to the 0x3000-byte
/// area at SP+0x10, and a pointer to itself. Both live in this frame only until the call returns.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_main_gzip_decompress_setup(CpuContext c, IMemory m)
{
c.SP = c.SP + 0xFFFFCF98u;
m.WriteU32(c.SP + 0x3018u, c.A0);
m.WriteU32(c.SP + 0x301Cu, c.A0);
c.A0 = c.A0 + 0xFFFFFFFFu;
m.WriteU32(c.SP + 0x3030u, c.A1);
m.WriteU32(c.SP + 0x3034u, c.A1);
c.A1 = c.A1 + 0xFFFFFFFFu;
c.V0 = c.SP + 0x10u;
m.WriteU32(c.SP + 0x3020u, c.A0);
c.A0 = c.SP + 0x3010u;
m.WriteU32(c.SP + 0x3060u, c.RA);
m.WriteU32(c.SP + 0x3010u, 0x0u);
m.WriteU32(c.SP + 0x3014u, 0x0u);
m.WriteU32(c.SP + 0x302Cu, 0x0u);
m.WriteU32(c.SP + 0x3038u, c.A1);
m.WriteU32(c.SP + 0x303Cu, c.V0);
m.WriteU32(c.SP + 0x3040u, c.A0);
c.RA = 0x80082FF4u;
Dispatcher.Call(c, m, 0x800847D0u);
c.RA = m.ReadU32(c.SP + 0x3060u);
c.SP = c.SP + 0x3068u;
}

/// <summary>
/// Hashes the zero-terminated string at A0 by rotating the value left 6 and adding each unsigned
/// byte. An empty string gives 0, and "AB" gives 0x41, then 0x1040 + 0x42 = 0x1082.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_main_arcade_func3(CpuContext c, IMemory m)
{
c.V0 = 0x0u;
while (true)
{
c.A1 = (uint)m.ReadU8(c.A0);
c.A0 = c.A0 + 0x1u;
if (c.A1 == 0x0)
{
c.V1 = c.V0 << 6;
return;
}
c.V1 = c.V0 << 6;
c.V0 = c.V0 >> 26;
c.V0 = c.V1 | c.V0;
c.V0 = c.V0 + c.A1;
Irq.Poll(c, m);
}
}
}
}
