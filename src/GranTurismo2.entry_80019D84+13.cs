/*
 * Routines that work on CpuContext registers and IMemory, passing control through Dispatcher.Call
 * with RA set to the address where work resumes. func_80019F60 fills a table by calling
 * func_80019EA4 once per entry, and func_80019EA4 uses func_80019E60 to pick a 0–3 class.
 * func_80019FE4 initialises a record, and func_8001A0F4, func_8001A158 and func_8001A18C set up a
 * 16-bit counter in it at +36 (with +38 and +40) that func_8001A1C4 then steps. The entry_ methods
 * are resume points that advance six stack words and four saved registers, then jump to
 * 0x80019c20. entry_80019E30 restores the saved registers and releases the 104-byte frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2 {
    #region functions
    /// <summary>
    /// Adds fixed steps to the stack words at SP+36..56 (592, 134, 68, 156, 68, 24) and to S2, S7,
    /// S3 and FP (3, 24, 44, 1). It polls interrupts before jumping to 0x80019c20, so callers that
    /// resume here skip any call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80019D84(CpuContext c, IMemory m) { c.T0 = m.ReadU32(c.SP + 36u);c.T0 = c.T0 + 592u;m.WriteU32(c.SP + 36u, c.T0);c.T0 = m.ReadU32(c.SP + 40u);c.T0 = c.T0 + 134u;m.WriteU32(c.SP + 40u, c.T0);c.T0 = m.ReadU32(c.SP + 44u);c.S2 = c.S2 + 3u;c.T0 = c.T0 + 68u;m.WriteU32(c.SP + 44u, c.T0);c.T0 = m.ReadU32(c.SP + 48u);c.S7 = c.S7 + 24u;c.T0 = c.T0 + 156u;m.WriteU32(c.SP + 48u, c.T0);c.T0 = m.ReadU32(c.SP + 52u);c.S3 = c.S3 + 44u;c.T0 = c.T0 + 68u;m.WriteU32(c.SP + 52u, c.T0);c.T0 = m.ReadU32(c.SP + 56u);c.FP = c.FP + 1u;c.T0 = c.T0 + 24u;m.WriteU32(c.SP + 56u, c.T0);Irq.Poll(c, m);Dispatcher.Call(c, m, 0x80019c20u); }
    /// <summary>
    /// Calls 0x800182fc with A0 = S1 plus the word at SP+40 and A1–A3 = S4–S6. The offset is read
    /// before the step below adds 134 to it. RA is set to entry_80019DA4, whose body is the same as
    /// the tail here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80019D8C(CpuContext c, IMemory m) { c.T0 = m.ReadU32(c.SP + 40u);c.A1 = c.S4;c.A2 = c.S5;c.A3 = c.S6;c.A0 = c.S1 + c.T0;c.RA = 0x80019da4u;Dispatcher.Call(c, m, 0x800182fcu);c.T0 = m.ReadU32(c.SP + 36u);c.T0 = c.T0 + 592u;m.WriteU32(c.SP + 36u, c.T0);c.T0 = m.ReadU32(c.SP + 40u);c.T0 = c.T0 + 134u;m.WriteU32(c.SP + 40u, c.T0);c.T0 = m.ReadU32(c.SP + 44u);c.S2 = c.S2 + 3u;c.T0 = c.T0 + 68u;m.WriteU32(c.SP + 44u, c.T0);c.T0 = m.ReadU32(c.SP + 48u);c.S7 = c.S7 + 24u;c.T0 = c.T0 + 156u;m.WriteU32(c.SP + 48u, c.T0);c.T0 = m.ReadU32(c.SP + 52u);c.S3 = c.S3 + 44u;c.T0 = c.T0 + 68u;m.WriteU32(c.SP + 52u, c.T0);c.T0 = m.ReadU32(c.SP + 56u);c.FP = c.FP + 1u;c.T0 = c.T0 + 24u;m.WriteU32(c.SP + 56u, c.T0);Irq.Poll(c, m);Dispatcher.Call(c, m, 0x80019c20u); }
    /// <summary>
    /// Resume point after the call made by entry_80019D8C. It does the same advance-and-jump as
    /// entry_80019D84.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80019DA4(CpuContext c, IMemory m) { c.T0 = m.ReadU32(c.SP + 36u);c.T0 = c.T0 + 592u;m.WriteU32(c.SP + 36u, c.T0);c.T0 = m.ReadU32(c.SP + 40u);c.T0 = c.T0 + 134u;m.WriteU32(c.SP + 40u, c.T0);c.T0 = m.ReadU32(c.SP + 44u);c.S2 = c.S2 + 3u;c.T0 = c.T0 + 68u;m.WriteU32(c.SP + 44u, c.T0);c.T0 = m.ReadU32(c.SP + 48u);c.S7 = c.S7 + 24u;c.T0 = c.T0 + 156u;m.WriteU32(c.SP + 48u, c.T0);c.T0 = m.ReadU32(c.SP + 52u);c.S3 = c.S3 + 44u;c.T0 = c.T0 + 68u;m.WriteU32(c.SP + 52u, c.T0);c.T0 = m.ReadU32(c.SP + 56u);c.FP = c.FP + 1u;c.T0 = c.T0 + 24u;m.WriteU32(c.SP + 56u, c.T0);Irq.Poll(c, m);Dispatcher.Call(c, m, 0x80019c20u); }
    /// <summary>
    /// Calls 0x80018ed4 with A0 = S1 plus the word at SP+36 and A1–A3 = S4–S6. The word at SP+120
    /// is copied to SP+16 as a stack-passed argument. RA points at entry_80019DCC, which repeats
    /// the tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80019DAC(CpuContext c, IMemory m) { c.A1 = c.S4;c.T0 = m.ReadU32(c.SP + 120u);c.A2 = c.S5;m.WriteU32(c.SP + 16u, c.T0);c.T0 = m.ReadU32(c.SP + 36u);c.A3 = c.S6;c.A0 = c.S1 + c.T0;c.RA = 0x80019dccu;Dispatcher.Call(c, m, 0x80018ed4u);c.T0 = m.ReadU32(c.SP + 36u);c.T0 = c.T0 + 592u;m.WriteU32(c.SP + 36u, c.T0);c.T0 = m.ReadU32(c.SP + 40u);c.T0 = c.T0 + 134u;m.WriteU32(c.SP + 40u, c.T0);c.T0 = m.ReadU32(c.SP + 44u);c.S2 = c.S2 + 3u;c.T0 = c.T0 + 68u;m.WriteU32(c.SP + 44u, c.T0);c.T0 = m.ReadU32(c.SP + 48u);c.S7 = c.S7 + 24u;c.T0 = c.T0 + 156u;m.WriteU32(c.SP + 48u, c.T0);c.T0 = m.ReadU32(c.SP + 52u);c.S3 = c.S3 + 44u;c.T0 = c.T0 + 68u;m.WriteU32(c.SP + 52u, c.T0);c.T0 = m.ReadU32(c.SP + 56u);c.FP = c.FP + 1u;c.T0 = c.T0 + 24u;m.WriteU32(c.SP + 56u, c.T0);Irq.Poll(c, m);Dispatcher.Call(c, m, 0x80019c20u); }
    /// <summary>
    /// Resume point after the call made by entry_80019DAC. It does the same advance-and-jump.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80019DCC(CpuContext c, IMemory m) { c.T0 = m.ReadU32(c.SP + 36u);c.T0 = c.T0 + 592u;m.WriteU32(c.SP + 36u, c.T0);c.T0 = m.ReadU32(c.SP + 40u);c.T0 = c.T0 + 134u;m.WriteU32(c.SP + 40u, c.T0);c.T0 = m.ReadU32(c.SP + 44u);c.S2 = c.S2 + 3u;c.T0 = c.T0 + 68u;m.WriteU32(c.SP + 44u, c.T0);c.T0 = m.ReadU32(c.SP + 48u);c.S7 = c.S7 + 24u;c.T0 = c.T0 + 156u;m.WriteU32(c.SP + 48u, c.T0);c.T0 = m.ReadU32(c.SP + 52u);c.S3 = c.S3 + 44u;c.T0 = c.T0 + 68u;m.WriteU32(c.SP + 52u, c.T0);c.T0 = m.ReadU32(c.SP + 56u);c.FP = c.FP + 1u;c.T0 = c.T0 + 24u;m.WriteU32(c.SP + 56u, c.T0);Irq.Poll(c, m);Dispatcher.Call(c, m, 0x80019c20u); }
    /// <summary>
    /// Reloads RA, FP and S7..S0 from SP+100 down to SP+64, then pops 104 bytes. It does not jump,
    /// so the caller continues at the restored RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80019E30(CpuContext c, IMemory m) { c.RA = m.ReadU32(c.SP + 100u);c.FP = m.ReadU32(c.SP + 96u);c.S7 = m.ReadU32(c.SP + 92u);c.S6 = m.ReadU32(c.SP + 88u);c.S5 = m.ReadU32(c.SP + 84u);c.S4 = m.ReadU32(c.SP + 80u);c.S3 = m.ReadU32(c.SP + 76u);c.S2 = m.ReadU32(c.SP + 72u);c.S1 = m.ReadU32(c.SP + 68u);c.S0 = m.ReadU32(c.SP + 64u);c.SP = (uint)((int)c.SP + 104); }
    /// <summary>
    /// Returns V0 = 300000*A1 / (A0*A0) as signed 32-bit integers. The shift-and-add chain builds
    /// 9375*A1, and the final &lt;&lt;5 makes it 300000*A1. Only the low 32 bits of the square are
    /// used. When that value is zero or negative, the result is 35001. Example: A0=100, A1=40 gives
    /// 12,000,000 / 10,000 = 1200. 300000*A1 wraps for A1 above 7158.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019E60(CpuContext c, IMemory m) { var product = (ulong)((long)(int)c.A0 * (long)(int)c.A0);c.LO = (uint)(product & 0xFFFFFFFFu);c.HI = (uint)(product >> 32);c.V1 = 35001u;c.V0 = c.A1 << 3;c.V0 = c.V0 + c.A1;c.V0 = c.V0 << 3;c.V0 = c.V0 + c.A1;c.V0 = c.V0 << 2;c.V0 = c.V0 + c.A1;c.V0 = c.V0 << 5;c.V0 = c.V0 - c.A1;c.A0 = c.LO;if ((int)c.A0 <= 0){c.V0 = c.V0 << 5;}else{c.V0 = c.V0 << 5;if (c.A0 != 0){if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu){c.LO = 0x80000000u;c.HI = 0u;}else{c.LO = (uint)((int)c.V0 / (int)c.A0);c.HI = (uint)((int)c.V0 % (int)c.A0);}}c.V1 = c.LO;}c.V0 = c.V1; }
    /// <summary>
    /// Builds a 10-byte entry at A0 from a source record at A1. Byte +1 is the low byte of the
    /// result of 0x8005e874(source, 45). Byte +3 is the top 3 bits of source+148, and +8 is its low
    /// 13 bits. Field +4 is the low 14 bits of source+152, and +6 is copied from source+150. Byte
    /// +2 is a class from func_80019E60(+4, +8). The later tests overwrite the earlier ones, so the
    /// class is 3 for results ≥10981, 2 for 5900–10980, 1 for 3600–5899 and 0 below. Example: a
    /// result of 1200 gives 0, and 35001 gives 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019EA4(CpuContext c, IMemory m) { c.SP = (uint)((int)c.SP + -32);m.WriteU32(c.SP + 20u, c.S1);c.S1 = c.A0;m.WriteU32(c.SP + 16u, c.S0);c.S0 = c.A1;c.A0 = c.S0;m.WriteU32(c.SP + 24u, c.RA);c.A1 = 45u;c.RA = 0x80019ec8u;Dispatcher.Call(c, m, 0x8005e874u);m.WriteU8(c.S1 + 1u, (byte)c.V0);c.V0 = (uint)m.ReadU16(c.S0 + 148u);c.V0 = c.V0 >> 13;m.WriteU8(c.S1 + 3u, (byte)c.V0);c.V0 = (uint)m.ReadU16(c.S0 + 152u);c.V0 = c.V0 & 16383u;m.WriteU16(c.S1 + 4u, (ushort)c.V0);c.V0 = (uint)m.ReadU16(c.S0 + 150u);m.WriteU16(c.S1 + 6u, (ushort)c.V0);c.V0 = (uint)m.ReadU16(c.S0 + 148u);c.A0 = (uint)(short)m.ReadU16(c.S1 + 4u);c.V0 = c.V0 & 8191u;m.WriteU16(c.S1 + 8u, (ushort)c.V0);c.A1 = (uint)(short)m.ReadU16(c.S1 + 8u);c.V0 = 3u;m.WriteU8(c.S1 + 2u, (byte)c.V0);c.RA = 0x80019f18u;Dispatcher.Call(c, m, 0x80019e60u);c.V1 = c.V0;c.V0 = (uint)((int)c.V1 < 10981 ? 1 : 0);if (c.V0 != 0){c.V0 = 2u;m.WriteU8(c.S1 + 2u, (byte)c.V0);}else{c.V0 = 2u;}c.V0 = (uint)((int)c.V1 < 5900 ? 1 : 0);if (c.V0 != 0){c.V0 = 1u;m.WriteU8(c.S1 + 2u, (byte)c.V0);}else{c.V0 = 1u;}c.V0 = (uint)((int)c.V1 < 3600 ? 1 : 0);if (c.V0 != 0){m.WriteU8(c.S1 + 2u, (byte)0);}c.RA = m.ReadU32(c.SP + 24u);c.S1 = m.ReadU32(c.SP + 20u);c.S0 = m.ReadU32(c.SP + 16u);c.SP = (uint)((int)c.SP + 32); }
    /// <summary>
    /// Writes a header at A0: +0 is the first halfword of the source, +2 is zero and +4 holds the
    /// source pointer. It then converts exactly 100 source records into entries. Record i starts at
    /// source+4+164*i, and entry i is written at A0+8+10*i, so the table spans 1008 bytes.
    /// Interrupts are polled every iteration.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019F60(CpuContext c, IMemory m) { c.SP = (uint)((int)c.SP + -40);m.WriteU32(c.SP + 28u, c.S3);c.S3 = c.A0;m.WriteU32(c.SP + 32u, c.S4);c.S4 = c.A1;m.WriteU32(c.SP + 24u, c.S2);c.S2 = 0u;m.WriteU32(c.SP + 20u, c.S1);c.S1 = 8u;m.WriteU32(c.SP + 36u, c.RA);m.WriteU32(c.SP + 16u, c.S0);c.V0 = (uint)(short)m.ReadU16(c.S4);c.S0 = 4u;m.WriteU16(c.S3 + 2u, (ushort)0);m.WriteU32(c.S3 + 4u, c.S4);m.WriteU16(c.S3, (ushort)c.V0);while (true){c.V0 = (uint)((int)c.S2 < 100 ? 1 : 0);if (c.V0 == 0)  { c.A0 = c.S3 + c.S1; break; }c.A0 = c.S3 + c.S1;c.A1 = c.S4 + c.S0;c.RA = 0x80019fb4u;Dispatcher.Call(c, m, 0x80019ea4u);c.S1 = c.S1 + 10u;c.S0 = c.S0 + 164u;c.S2 = c.S2 + 1u;Irq.Poll(c, m);}c.RA = m.ReadU32(c.SP + 36u);c.S4 = m.ReadU32(c.SP + 32u);c.S3 = m.ReadU32(c.SP + 28u);c.S2 = m.ReadU32(c.SP + 24u);c.S1 = m.ReadU32(c.SP + 20u);c.S0 = m.ReadU32(c.SP + 16u);c.SP = (uint)((int)c.SP + 40); }
    /// <summary>
    /// With a non-null source in A1, it copies fields into the record at A0, rearranging two:
    /// source+14 goes to +11 and source+16 goes to +28. With A1 zero, it writes fixed defaults
    /// instead, including 0xFFFFFF at +20 and +24. Either way it then sets +32 to 0x80027128, +14
    /// to 128 and +36 to 0xFFFF (-1 as a signed halfword).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019FE4(CpuContext c, IMemory m) { if (c.A1 != 0){c.A2 = c.A0;c.V0 = (uint)m.ReadU8(c.A1);m.WriteU8(c.A2, (byte)c.V0);c.V0 = (uint)m.ReadU8(c.A1 + 1u);m.WriteU8(c.A2 + 1u, (byte)c.V0);c.V0 = (uint)(short)m.ReadU16(c.A1 + 2u);m.WriteU16(c.A2 + 2u, (ushort)c.V0);c.V0 = (uint)(short)m.ReadU16(c.A1 + 4u);m.WriteU16(c.A2 + 4u, (ushort)c.V0);c.V0 = (uint)(short)m.ReadU16(c.A1 + 6u);m.WriteU16(c.A2 + 6u, (ushort)c.V0);c.V0 = (uint)(short)m.ReadU16(c.A1 + 8u);m.WriteU16(c.A2 + 8u, (ushort)c.V0);c.V0 = (uint)(sbyte)m.ReadU8(c.A1 + 10u);m.WriteU8(c.A2 + 10u, (byte)c.V0);c.V0 = (uint)(sbyte)m.ReadU8(c.A1 + 14u);m.WriteU8(c.A2 + 11u, (byte)c.V0);c.V0 = (uint)m.ReadU16(c.A1 + 12u);m.WriteU16(c.A2 + 12u, (ushort)c.V0);c.V0 = m.ReadU32(c.A1 + 16u);m.WriteU32(c.A2 + 28u, c.V0);c.V0 = m.ReadU32(c.A1 + 20u);m.WriteU32(c.A2 + 20u, c.V0);c.V0 = m.ReadU32(c.A1 + 24u);m.WriteU32(c.A2 + 24u, c.V0);}else{c.A2 = c.A0;c.A0 = 16711680u;c.A0 = c.A0 | 65535u;c.V0 = 128u;m.WriteU8(c.A2, (byte)c.V0);c.V0 = 2u;m.WriteU8(c.A2 + 1u, (byte)c.V0);c.V0 = 30u;c.V1 = 16u;m.WriteU16(c.A2 + 2u, (ushort)c.V0);m.WriteU16(c.A2 + 6u, (ushort)c.V0);c.V0 = 1u;m.WriteU8(c.A2 + 10u, (byte)c.V0);c.V0 = 2148073472u;c.V0 = c.V0 + 12580u;m.WriteU16(c.A2 + 4u, (ushort)c.V1);m.WriteU16(c.A2 + 8u, (ushort)c.V1);m.WriteU8(c.A2 + 11u, (byte)c.V1);m.WriteU16(c.A2 + 12u, (ushort)0);m.WriteU32(c.A2 + 28u, c.V0);m.WriteU32(c.A2 + 20u, c.A0);m.WriteU32(c.A2 + 24u, c.A0);}c.V0 = 2147614720u;c.V0 = c.V0 + 28968u;m.WriteU32(c.A2 + 32u, c.V0);c.V0 = 128u;m.WriteU8(c.A2 + 14u, (byte)c.V0);c.V0 = 4294967295u;m.WriteU16(c.A2 + 36u, (ushort)c.V0); }
    /// <summary>
    /// Clears the counter at +36 and calls 0x8008cfc4 with the word at +32, storing the result's
    /// low 16 bits at +40. If A1 is non-negative, A1 becomes the counter base at +38. Otherwise +38
    /// = halfword +2 + (result / byte +0), a truncating signed division. Example: result 600, byte
    /// 128 and +2 = 30 give 30 + 4 = 34.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001A0F4(CpuContext c, IMemory m) { c.SP = (uint)((int)c.SP + -32);m.WriteU32(c.SP + 16u, c.S0);c.S0 = c.A0;m.WriteU32(c.SP + 24u, c.RA);m.WriteU32(c.SP + 20u, c.S1);c.A0 = m.ReadU32(c.S0 + 32u);c.S1 = c.A1;m.WriteU16(c.S0 + 36u, (ushort)0);c.RA = 0x8001a118u;Dispatcher.Call(c, m, 0x8008cfc4u);c.A0 = c.V0 << 16;c.V1 = (uint)m.ReadU8(c.S0);c.A0 = (uint)((int)c.A0 >> 16);if (c.V1 != 0){if (c.A0 == 0x80000000u && c.V1 == 0xFFFFFFFFu){c.LO = 0x80000000u;c.HI = 0u;}else{c.LO = (uint)((int)c.A0 / (int)c.V1);c.HI = (uint)((int)c.A0 % (int)c.V1);}}c.A0 = c.LO;c.V1 = (uint)m.ReadU16(c.S0 + 2u);m.WriteU16(c.S0 + 40u, (ushort)c.V0);c.V1 = c.V1 + c.A0;if ((int)c.S1 >= 0){m.WriteU16(c.S0 + 38u, (ushort)c.V1);m.WriteU16(c.S0 + 38u, (ushort)c.S1);}else{m.WriteU16(c.S0 + 38u, (ushort)c.V1);}c.RA = m.ReadU32(c.SP + 24u);c.S1 = m.ReadU32(c.SP + 20u);c.S0 = m.ReadU32(c.SP + 16u);c.SP = (uint)((int)c.SP + 32); }
    /// <summary>
    /// Calls func_8001A0F4 with A1 = -1 to force the computed base, then starts the counter at that
    /// base by copying +38 into +36.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001A158(CpuContext c, IMemory m) { c.SP = (uint)((int)c.SP + -24);m.WriteU32(c.SP + 16u, c.S0);c.S0 = c.A0;m.WriteU32(c.SP + 20u, c.RA);c.A1 = 4294967295u;c.RA = 0x8001a170u;Dispatcher.Call(c, m, 0x8001a0f4u);c.V0 = (uint)m.ReadU16(c.S0 + 38u);m.WriteU16(c.S0 + 36u, (ushort)c.V0);c.RA = m.ReadU32(c.SP + 20u);c.S0 = m.ReadU32(c.SP + 16u);c.SP = (uint)((int)c.SP + 24); }
    /// <summary>
    /// Sets the counter at +36 to the bitwise NOT of halfword +2, for example 30 becomes -31. It
    /// refreshes +40 from 0x8008cfc4 but leaves +38 unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001A18C(CpuContext c, IMemory m) { c.SP = (uint)((int)c.SP + -24);m.WriteU32(c.SP + 16u, c.S0);c.S0 = c.A0;m.WriteU32(c.SP + 20u, c.RA);c.V0 = (uint)m.ReadU16(c.S0 + 2u);c.A0 = m.ReadU32(c.S0 + 32u);c.V0 = ~(0u | c.V0);m.WriteU16(c.S0 + 36u, (ushort)c.V0);c.RA = 0x8001a1b0u;Dispatcher.Call(c, m, 0x8008cfc4u);m.WriteU16(c.S0 + 40u, (ushort)c.V0);c.RA = m.ReadU32(c.SP + 20u);c.S0 = m.ReadU32(c.SP + 16u);c.SP = (uint)((int)c.SP + 24); }
    /// <summary>
    /// Steps the signed counter at +36. When it is non-negative, it increments and wraps back to
    /// +38 once it reaches +38 + +6. Example: base 34 and length 30 means 63 steps to 34. Negative
    /// values below -1 count up by one per call. At -1 the counter stays put, so a value from
    /// func_8001A18C such as -31 halts after 30 calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001A1C4(CpuContext c, IMemory m) { c.A1 = c.A0;c.V0 = (uint)(short)m.ReadU16(c.A1 + 36u);c.V1 = (uint)m.ReadU16(c.A1 + 36u);if ((int)c.V0 >= 0){c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);c.V0 = c.V1 + 1u;m.WriteU16(c.A1 + 36u, (ushort)c.V0);c.V0 = c.V0 << 16;c.V1 = (uint)(short)m.ReadU16(c.A1 + 38u);c.A0 = (uint)(short)m.ReadU16(c.A1 + 6u);c.V0 = (uint)((int)c.V0 >> 16);c.V1 = c.V1 + c.A0;c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);c.V1 = (uint)m.ReadU16(c.A1 + 38u);if (c.V0 == 0)  { m.WriteU16(c.A1 + 36u, (ushort)c.V1);return; }}else{c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);if (c.V0 == 0){c.V0 = c.V1 + 1u;return;}c.V0 = c.V1 + 1u;m.WriteU16(c.A1 + 36u, (ushort)c.V0);} }
    #endregion functions

}
