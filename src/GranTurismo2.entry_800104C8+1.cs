/*
 * Both methods run one fixed sequence, using the CPU registers in `c` as their working state and
 * `m` as memory. They save two or three counter registers into the frame at SP and make one
 * dispatched call. They then copy the same source records twice into an area whose base is the
 * caller's S1, and set individual bytes of that area. Next they run four counted loops of
 * dispatched calls over entries at fixed offsets from one base address, then make four single
 * calls. Finally they reload the saved registers and raise SP by 40. Loop counters and base
 * pointers pass from one stage to the next through the registers, so the order of the stages
 * matters.
 */
using System;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Expects S1 to hold the destination base for the copies and byte stores, and SP to point at a
    /// 40-byte frame. S2, S0 and S1 are overwritten along the way, and the registers are reloaded
    /// from the frame only at the end.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800104C8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // S2 and S0 are stored before they are reused as counters and offsets. The frame slots at
        // 20, 28, 32 and 36, which are read back at the end, are not written here.
        m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 16u, c.S0);
            // RA is set to the return address before each dispatched call, so the callee finds it
            // in RA.
            c.RA = 2147550420u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060720u);
            c.S2 = 0u;
            // T0, A3, A2 and A1 hold the same value, so the four source records read below sit at
            // base+5488, +5500, +5512 and +5524. That is a 12-byte stride, while their copies land
            // 11 bytes apart.
            c.T0 = 2148073472u;
            c.A3 = 2148073472u;
            c.A2 = 2148073472u;
            c.A1 = 2148073472u;
            c.A0 = 2148139008u;
            // V1 is the offset of the current destination block from S1. It is 10 on the first
            // pass and 92 on the second, and 174 on exit, the first byte after both blocks.
            c.V1 = 10u;
            while (true)
            {
            // A signed compare against 2 makes the body run exactly twice (S2 = 0 and 1). The exit
            // branch still sets V0 = S1 + V1 as the body does.
            c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
            if (c.V0 == 0u)
            {
            c.V0 = c.S1 + c.V1;
            break;
            }
            c.V0 = c.S1 + c.V1;
            // Only the destination moves between passes. No source address depends on S2, so both
            // 82-byte blocks receive the same data.
            c.V1 = c.V1 + 82u;
            c.T4 = c.T0 + 5488u;
            // Each ReadWordLeft/ReadWordRight pair fills one 32-bit register from an address that
            // need not be 4-byte aligned. The matching write pairs store it the same way, which
            // matters because the 11-byte stride leaves most destinations unaligned.
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            // The byte is sign-extended into T3 and truncated back to a byte on store, so the
            // copied value is unchanged.
            c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 3u, c.T1);
            m.WriteWordRight(c.V0 + 0u, c.T1);
            m.WriteWordLeft(c.V0 + 7u, c.T2);
            m.WriteWordRight(c.V0 + 4u, c.T2);
            m.WriteU8(c.V0 + 8u, (byte)c.T3);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 9u, (byte)c.T1);
            m.WriteU8(c.V0 + 10u, (byte)c.T2);
            // The second 11-byte record goes to V0+11..21. The third and fourth follow at
            // V0+22..32 and V0+33..43.
            c.T4 = c.A3 + 5500u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 14u, c.T1);
            m.WriteWordRight(c.V0 + 11u, c.T1);
            m.WriteWordLeft(c.V0 + 18u, c.T2);
            m.WriteWordRight(c.V0 + 15u, c.T2);
            m.WriteU8(c.V0 + 19u, (byte)c.T3);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 20u, (byte)c.T1);
            m.WriteU8(c.V0 + 21u, (byte)c.T2);
            c.T4 = c.A2 + 5512u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 25u, c.T1);
            m.WriteWordRight(c.V0 + 22u, c.T1);
            m.WriteWordLeft(c.V0 + 29u, c.T2);
            m.WriteWordRight(c.V0 + 26u, c.T2);
            m.WriteU8(c.V0 + 30u, (byte)c.T3);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 31u, (byte)c.T1);
            m.WriteU8(c.V0 + 32u, (byte)c.T2);
            c.T4 = c.A1 + 5524u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 36u, c.T1);
            m.WriteWordRight(c.V0 + 33u, c.T1);
            m.WriteWordLeft(c.V0 + 40u, c.T2);
            m.WriteWordRight(c.V0 + 37u, c.T2);
            m.WriteU8(c.V0 + 41u, (byte)c.T3);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 42u, (byte)c.T1);
            m.WriteU8(c.V0 + 43u, (byte)c.T2);
            // The fifth source is 20 bytes, five words, copied to V0+62..81. Bytes 44..61 of each
            // block are not written by this loop.
            c.T4 = c.A0 + 28376u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = m.ReadWordLeft(c.T3, c.T4 + 11u);
            c.T3 = m.ReadWordRight(c.T3, c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 65u, c.T1);
            m.WriteWordRight(c.V0 + 62u, c.T1);
            m.WriteWordLeft(c.V0 + 69u, c.T2);
            m.WriteWordRight(c.V0 + 66u, c.T2);
            m.WriteWordLeft(c.V0 + 73u, c.T3);
            m.WriteWordRight(c.V0 + 70u, c.T3);
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 15u);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 12u);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 19u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 16u);
            m.WriteWordLeft(c.V0 + 77u, c.T1);
            m.WriteWordRight(c.V0 + 74u, c.T1);
            m.WriteWordLeft(c.V0 + 81u, c.T2);
            m.WriteWordRight(c.V0 + 78u, c.T2);
            c.S2 = c.S2 + 1u;
            // Irq.Poll runs once per iteration, after the counter has advanced.
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.S2 = 0u;
            // S3 becomes the base 2149384192 - 26400, which the later loops also use. S0 = 15476
            // is the first entry's offset from it.
            c.V0 = 2149384192u;
            c.S3 = c.V0 - 26400u;
            c.S0 = 15476u;
            c.A0 = 1u;
            c.V1 = c.A0;
            c.V0 = 240u;
            // These stores set fixed bytes at S1: byte 0 = 1, bytes 174 and 175 = 0, bytes 177,
            // 178 and 181 = 1, byte 179 = 240 and byte 180 = 192. They begin at offset 174, right
            // after the two copied blocks.
            m.WriteU8(c.S1 + 179u, (byte)c.V0);
            c.V0 = 192u;
            m.WriteU8(c.S1 + 180u, (byte)c.V0);
            // V0 = S1 + 1, so the stores below write byte 2 = 0, 3 = 2, 4 = 1, 5 = 0, 6 = 2 and 8
            // = 1. Byte 7 is left as it was.
            c.V0 = c.S1 + c.A0;
            m.WriteU8(c.S1 + 177u, (byte)c.V1);
            m.WriteU8(c.S1 + 178u, (byte)c.V1);
            m.WriteU8(c.S1 + 181u, (byte)c.V1);
            c.V1 = 2u;
            m.WriteU8(c.S1 + 0u, (byte)c.A0);
            m.WriteU8(c.S1 + 174u, (byte)0);
            m.WriteU8(c.S1 + 175u, (byte)0);
            m.WriteU8(c.V0 + 1u, (byte)0);
            m.WriteU8(c.V0 + 2u, (byte)c.V1);
            m.WriteU8(c.V0 + 3u, (byte)c.A0);
            m.WriteU8(c.V0 + 4u, (byte)0);
            m.WriteU8(c.V0 + 5u, (byte)c.V1);
            m.WriteU8(c.V0 + 7u, (byte)c.A0);
            while (true)
            {
            // This loop makes two calls, with A0 = base + 15476 and then base + 31900 after S0
            // steps by 16424.
            c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
            if (c.V0 == 0u)
            {
            // Both the exit path and the body set V0 here because S3 is derived from it after the
            // loop.
            c.V0 = 2149449728u;
            break;
            }
            c.V0 = 2149449728u;
            c.A0 = c.S0 + c.S3;
            c.RA = 2147550912u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147551128u);
            c.S0 = c.S0 + 16424u;
            c.S2 = c.S2 + 1u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.S2 = 0u;
            c.S3 = c.V0 + 6368u;
            c.V0 = 2149384192u;
            c.S1 = c.V0 - 26400u;
            c.S0 = 536u;
            while (true)
            {
            // The bound is the unsigned 16-bit count at S3+6, read again on every pass. A callee
            // that changes it changes how many calls follow, and a count of 0 makes no calls.
            c.V0 = (uint)m.ReadU16(c.S3 + 6u);
            c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u)
            {
            // The exit path sets V0 because S4 is computed from it right after the loop.
            c.V0 = 2149384192u;
            break;
            }
            c.V0 = 2149384192u;
            // Entry i is passed as base + 536 + 36*i; for example, the third call gets base + 608.
            c.A0 = c.S0 + c.S1;
            c.RA = 2147550972u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147868008u);
            c.S0 = c.S0 + 36u;
            c.S2 = c.S2 + 1u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.S2 = 0u;
            c.S4 = c.V0 - 26400u;
            // S4 holds the same base as before, and S3 = 5144 is the offset of the first row.
            c.S3 = 5144u;
            while (true)
            {
            // The outer loop covers six rows of ten entries each, 60 calls in all.
            c.V0 = (uint)((int)c.S2 < 6 ? 1 : 0);
            if (c.V0 == 0u)
            {
            c.S1 = 0u;
            break;
            }
            c.S1 = 0u;
            // S1, which held the destination base, is reused here as the inner counter, so the
            // stores through S1 above must come first.
            c.S0 = c.S3 + c.S4;
            while (true)
            {
            c.V0 = (uint)((int)c.S1 < 10 ? 1 : 0);
            if (c.V0 == 0u) break;
            c.A0 = c.S0;
            c.RA = 2147551032u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147868188u);
            // Entries are 164 bytes apart and rows 1640 = 10*164 apart, so the rows are
            // contiguous. The last entry is at base + 5144 + 59*164 = base + 14820.
            c.S0 = c.S0 + 164u;
            c.S1 = c.S1 + 1u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.S3 = c.S3 + 1640u;
            c.S2 = c.S2 + 1u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.S0 = 2149384192u;
            c.S0 = c.S0 - 26400u;
            // These offsets continue the same 164-byte stride, starting at 14984 = 5144 + 60*164,
            // then 15148 and 15312. They are passed to a different callee.
            c.A0 = c.S0 + 14984u;
            c.RA = 2147551072u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147868796u);
            c.A0 = c.S0 + 15148u;
            c.RA = 2147551080u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147868796u);
            c.A0 = c.S0 + 15312u;
            c.RA = 2147551088u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147868796u);
            // The last call gets base + 184 and a callee of its own.
            c.A0 = c.S0 + 184u;
            c.RA = 2147551096u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147551156u);
            // RA and S0..S4 are read back from frame slots 16..36, then SP is raised by 40.
            c.RA = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
            return;
    }
    /// <summary>
    /// Does the same work as entry_800104C8, step for step. The one difference is that S3 is also
    /// stored at SP+28 along with S2 and S0, so the value later read back into S3 is the one it
    /// held on entry.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800104C4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 16u, c.S0);
            c.RA = 2147550420u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060720u);
            c.S2 = 0u;
            c.T0 = 2148073472u;
            c.A3 = 2148073472u;
            c.A2 = 2148073472u;
            c.A1 = 2148073472u;
            c.A0 = 2148139008u;
            c.V1 = 10u;
            // Two passes, copying the same 11-byte records and 20-byte record into blocks at S1+10
            // and S1+92.
            while (true)
            {
            c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
            if (c.V0 == 0u)
            {
            c.V0 = c.S1 + c.V1;
            break;
            }
            c.V0 = c.S1 + c.V1;
            c.V1 = c.V1 + 82u;
            c.T4 = c.T0 + 5488u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 3u, c.T1);
            m.WriteWordRight(c.V0 + 0u, c.T1);
            m.WriteWordLeft(c.V0 + 7u, c.T2);
            m.WriteWordRight(c.V0 + 4u, c.T2);
            m.WriteU8(c.V0 + 8u, (byte)c.T3);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 9u, (byte)c.T1);
            m.WriteU8(c.V0 + 10u, (byte)c.T2);
            c.T4 = c.A3 + 5500u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 14u, c.T1);
            m.WriteWordRight(c.V0 + 11u, c.T1);
            m.WriteWordLeft(c.V0 + 18u, c.T2);
            m.WriteWordRight(c.V0 + 15u, c.T2);
            m.WriteU8(c.V0 + 19u, (byte)c.T3);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 20u, (byte)c.T1);
            m.WriteU8(c.V0 + 21u, (byte)c.T2);
            c.T4 = c.A2 + 5512u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 25u, c.T1);
            m.WriteWordRight(c.V0 + 22u, c.T1);
            m.WriteWordLeft(c.V0 + 29u, c.T2);
            m.WriteWordRight(c.V0 + 26u, c.T2);
            m.WriteU8(c.V0 + 30u, (byte)c.T3);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 31u, (byte)c.T1);
            m.WriteU8(c.V0 + 32u, (byte)c.T2);
            c.T4 = c.A1 + 5524u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 36u, c.T1);
            m.WriteWordRight(c.V0 + 33u, c.T1);
            m.WriteWordLeft(c.V0 + 40u, c.T2);
            m.WriteWordRight(c.V0 + 37u, c.T2);
            m.WriteU8(c.V0 + 41u, (byte)c.T3);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 42u, (byte)c.T1);
            m.WriteU8(c.V0 + 43u, (byte)c.T2);
            c.T4 = c.A0 + 28376u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = m.ReadWordLeft(c.T3, c.T4 + 11u);
            c.T3 = m.ReadWordRight(c.T3, c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 65u, c.T1);
            m.WriteWordRight(c.V0 + 62u, c.T1);
            m.WriteWordLeft(c.V0 + 69u, c.T2);
            m.WriteWordRight(c.V0 + 66u, c.T2);
            m.WriteWordLeft(c.V0 + 73u, c.T3);
            m.WriteWordRight(c.V0 + 70u, c.T3);
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 15u);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 12u);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 19u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 16u);
            m.WriteWordLeft(c.V0 + 77u, c.T1);
            m.WriteWordRight(c.V0 + 74u, c.T1);
            m.WriteWordLeft(c.V0 + 81u, c.T2);
            m.WriteWordRight(c.V0 + 78u, c.T2);
            c.S2 = c.S2 + 1u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            // From here on the byte stores, the two calls at base + 15476 and base + 31900, and
            // the counted loop all match entry_800104C8.
            c.S2 = 0u;
            c.V0 = 2149384192u;
            c.S3 = c.V0 - 26400u;
            c.S0 = 15476u;
            c.A0 = 1u;
            c.V1 = c.A0;
            c.V0 = 240u;
            m.WriteU8(c.S1 + 179u, (byte)c.V0);
            c.V0 = 192u;
            m.WriteU8(c.S1 + 180u, (byte)c.V0);
            c.V0 = c.S1 + c.A0;
            m.WriteU8(c.S1 + 177u, (byte)c.V1);
            m.WriteU8(c.S1 + 178u, (byte)c.V1);
            m.WriteU8(c.S1 + 181u, (byte)c.V1);
            c.V1 = 2u;
            m.WriteU8(c.S1 + 0u, (byte)c.A0);
            m.WriteU8(c.S1 + 174u, (byte)0);
            m.WriteU8(c.S1 + 175u, (byte)0);
            m.WriteU8(c.V0 + 1u, (byte)0);
            m.WriteU8(c.V0 + 2u, (byte)c.V1);
            m.WriteU8(c.V0 + 3u, (byte)c.A0);
            m.WriteU8(c.V0 + 4u, (byte)0);
            m.WriteU8(c.V0 + 5u, (byte)c.V1);
            m.WriteU8(c.V0 + 7u, (byte)c.A0);
            while (true)
            {
            c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
            if (c.V0 == 0u)
            {
            c.V0 = 2149449728u;
            break;
            }
            c.V0 = 2149449728u;
            c.A0 = c.S0 + c.S3;
            c.RA = 2147550912u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147551128u);
            c.S0 = c.S0 + 16424u;
            c.S2 = c.S2 + 1u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.S2 = 0u;
            c.S3 = c.V0 + 6368u;
            c.V0 = 2149384192u;
            c.S1 = c.V0 - 26400u;
            c.S0 = 536u;
            // The loop bound is again the 16-bit count at S3+6, re-read each pass.
            while (true)
            {
            c.V0 = (uint)m.ReadU16(c.S3 + 6u);
            c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u)
            {
            c.V0 = 2149384192u;
            break;
            }
            c.V0 = 2149384192u;
            c.A0 = c.S0 + c.S1;
            c.RA = 2147550972u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147868008u);
            c.S0 = c.S0 + 36u;
            c.S2 = c.S2 + 1u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.S2 = 0u;
            c.S4 = c.V0 - 26400u;
            c.S3 = 5144u;
            // There are 60 calls, at base + 5144 + 164*k for k = 0..59, with S1 serving as the
            // inner counter.
            while (true)
            {
            c.V0 = (uint)((int)c.S2 < 6 ? 1 : 0);
            if (c.V0 == 0u)
            {
            c.S1 = 0u;
            break;
            }
            c.S1 = 0u;
            c.S0 = c.S3 + c.S4;
            while (true)
            {
            c.V0 = (uint)((int)c.S1 < 10 ? 1 : 0);
            if (c.V0 == 0u) break;
            c.A0 = c.S0;
            c.RA = 2147551032u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147868188u);
            c.S0 = c.S0 + 164u;
            c.S1 = c.S1 + 1u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.S3 = c.S3 + 1640u;
            c.S2 = c.S2 + 1u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.S0 = 2149384192u;
            c.S0 = c.S0 - 26400u;
            // The next three calls take entries 60, 61 and 62 of the same 164-byte stride.
            c.A0 = c.S0 + 14984u;
            c.RA = 2147551072u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147868796u);
            c.A0 = c.S0 + 15148u;
            c.RA = 2147551080u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147868796u);
            c.A0 = c.S0 + 15312u;
            c.RA = 2147551088u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147868796u);
            c.A0 = c.S0 + 184u;
            c.RA = 2147551096u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147551156u);
            // Registers are reloaded from slots 16..36, and the 40-byte frame is released.
            c.RA = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
            return;
    }
}
