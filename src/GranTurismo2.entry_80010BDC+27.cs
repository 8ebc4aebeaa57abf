/*
 * Each method resumes the same register-level routine at a later step, working on a CpuContext of
 * registers and an IMemory address space. The first group fills fields of a record at A0 from
 * registers and from a halfword read at S1+140, counts in S0, then hands control to 0x80010B84
 * through Dispatcher.Call. The second group copies 8 bytes from 0x80033DB8 to the address in V0
 * and then unwinds a 40-byte stack frame. gt2_main_task070 and its entry points prepare a
 * 32768-byte stack buffer, then step a halfword from 0 to 496 in 16s, making two dispatched calls
 * per step. An entry point that begins past a register load relies on the caller having already
 * set that register.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Writes a record at A0: halfword +0 takes A1 with bit 0x80 set and +8 takes A3, bytes +12 and
    /// +13 are cleared, +14/+16/+18 take S4, S3 and T0, and +10 takes T1 minus the halfword at
    /// S1+140. S0 goes up by one as a running count, then control moves on to 0x80010B84.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010BDC(CpuContext c, IMemory m)
    {
        c.V0 = c.A1;
        // Only the low 16 bits survive the store below, so bits of A1 above 0xFFFF are dropped;
        // for example, A1 = 0x0123 is stored as 0x01A3.
        c.V0 = c.A1 | 0x80U;  // ori
        m.WriteU16(c.A0, (ushort)c.V0);  // sh
        m.WriteU16(c.A0 + 8U, (ushort)c.A3);  // sh
        // The halfword is zero-extended and kept in V0 for the subtraction further down; none of
        // the stores in between change V0.
        c.V0 = m.ReadU16(c.S1 + 140U);
        c.S0 = c.S0 + 1U;  // increment
        m.WriteU8(c.A0 + 13U, (byte)0);  // sb
        m.WriteU8(c.A0 + 12U, (byte)0);  // sb
        m.WriteU16(c.A0 + 14U, (ushort)c.S4);  // sh
        m.WriteU16(c.A0 + 16U, (ushort)c.S3);  // sh
        m.WriteU16(c.A0 + 18U, (ushort)c.T0);  // sh
        // The subtraction wraps as unsigned and is then cut to 16 bits. T1 = 300 with a halfword
        // of 100 stores 200, while T1 = 5 with a halfword of 10 stores 0xFFFB.
        c.V0 = (uint)(c.T1 - c.V0);
        m.WriteU16(c.A0 + 10U, (ushort)c.V0);  // sh
        // Interrupts are polled before control leaves, and every variant in this group reaches
        // this same point.
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80010B84U);
    }

    /// <summary>
    /// Same tail, but it starts after the +0 store, so the halfword at A0 keeps its old value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010BE8(CpuContext c, IMemory m)
    {
        m.WriteU16(c.A0 + 8U, (ushort)c.A3);  // sh
        c.V0 = m.ReadU16(c.S1 + 140U);
        c.S0 = c.S0 + 1U;  // increment
        m.WriteU8(c.A0 + 13U, (byte)0);  // sb
        m.WriteU8(c.A0 + 12U, (byte)0);  // sb
        m.WriteU16(c.A0 + 14U, (ushort)c.S4);  // sh
        m.WriteU16(c.A0 + 16U, (ushort)c.S3);  // sh
        m.WriteU16(c.A0 + 18U, (ushort)c.T0);  // sh
        c.V0 = (uint)(c.T1 - c.V0);
        m.WriteU16(c.A0 + 10U, (ushort)c.V0);  // sh
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80010B84U);
    }

    /// <summary>
    /// Starts at the load from S1+140, so fields +0 and +8 keep their old values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010BEC(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU16(c.S1 + 140U);
        c.S0 = c.S0 + 1U;  // increment
        m.WriteU8(c.A0 + 13U, (byte)0);  // sb
        m.WriteU8(c.A0 + 12U, (byte)0);  // sb
        m.WriteU16(c.A0 + 14U, (ushort)c.S4);  // sh
        m.WriteU16(c.A0 + 16U, (ushort)c.S3);  // sh
        m.WriteU16(c.A0 + 18U, (ushort)c.T0);  // sh
        c.V0 = (uint)(c.T1 - c.V0);
        m.WriteU16(c.A0 + 10U, (ushort)c.V0);  // sh
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80010B84U);
    }

    /// <summary>
    /// Starts after the load, so V0 must already hold the halfword from S1+140 on entry; otherwise
    /// field +10 gets a wrong difference.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010BF0(CpuContext c, IMemory m)
    {
        c.S0 = c.S0 + 1U;  // increment
        m.WriteU8(c.A0 + 13U, (byte)0);  // sb
        m.WriteU8(c.A0 + 12U, (byte)0);  // sb
        m.WriteU16(c.A0 + 14U, (ushort)c.S4);  // sh
        m.WriteU16(c.A0 + 16U, (ushort)c.S3);  // sh
        m.WriteU16(c.A0 + 18U, (ushort)c.T0);  // sh
        c.V0 = (uint)(c.T1 - c.V0);
        m.WriteU16(c.A0 + 10U, (ushort)c.V0);  // sh
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80010B84U);
    }

    /// <summary>
    /// Skips the S0 count and the cleared bytes +12/+13 and writes only +14, +16, +18 and +10. V0
    /// must still hold the value to subtract.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010BFC(CpuContext c, IMemory m)
    {
        m.WriteU16(c.A0 + 14U, (ushort)c.S4);  // sh
        m.WriteU16(c.A0 + 16U, (ushort)c.S3);  // sh
        m.WriteU16(c.A0 + 18U, (ushort)c.T0);  // sh
        c.V0 = (uint)(c.T1 - c.V0);
        m.WriteU16(c.A0 + 10U, (ushort)c.V0);  // sh
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80010B84U);
    }

    /// <summary>
    /// Writes only +16, +18 and +10; the S4 field at +14 is not touched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010C00(CpuContext c, IMemory m)
    {
        m.WriteU16(c.A0 + 16U, (ushort)c.S3);  // sh
        m.WriteU16(c.A0 + 18U, (ushort)c.T0);  // sh
        c.V0 = (uint)(c.T1 - c.V0);
        m.WriteU16(c.A0 + 10U, (ushort)c.V0);  // sh
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80010B84U);
    }

    /// <summary>
    /// V0 must already hold the final difference, because it is stored to +10 unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010C0C(CpuContext c, IMemory m)
    {
        m.WriteU16(c.A0 + 10U, (ushort)c.V0);  // sh
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80010B84U);
    }

    /// <summary>
    /// Calls 0x8007D024 with A1 cleared and RA set to the return point. It then copies 8 bytes from
    /// 0x80030000 + 15800 to the address left in V0 after that call, restores S0–S4 and RA, and
    /// releases the 40-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010C18(CpuContext c, IMemory m)
    {
        c.A1 = 0U;  // move
        c.RA = 0x80010C20U;
        Dispatcher.Call(c, m, 0x8007D024U);
        c.V1 = 0x80030000U;  // lui
        // T5 = 0x80030000 + 0x3DB8 = 0x80033DB8, the source of the copy.
        c.T5 = c.V1 + 15800U;
        // T2 is filled from source bytes 0–3 and T3 from bytes 4–7. Each is built by a Left read
        // at its span's last byte and a Right read at its first byte.
        c.T2 = m.ReadWordLeft(c.T2, c.T5 + 3U);
        c.T2 = m.ReadWordRight(c.T2, c.T5);
        c.T3 = m.ReadWordLeft(c.T3, c.T5 + 7U);
        c.T3 = m.ReadWordRight(c.T3, c.T5 + 4U);
        // The writes mirror the reads at the same offsets from V0, so the 8 bytes land at
        // V0..V0+7.
        m.WriteWordLeft(c.V0 + 3U, c.T2);
        m.WriteWordRight(c.V0, c.T2);
        m.WriteWordLeft(c.V0 + 7U, c.T3);
        m.WriteWordRight(c.V0 + 4U, c.T3);
        // Frame layout: S0..S4 sit at SP+16..SP+32 in 4-byte steps and RA at SP+36. Adding 40
        // afterwards drops the whole frame, so SP must still point at it.
        c.RA = m.ReadU32(c.SP + 36U);  // lw
        c.S4 = m.ReadU32(c.SP + 32U);  // lw
        c.S3 = m.ReadU32(c.SP + 28U);  // lw
        c.S2 = m.ReadU32(c.SP + 24U);  // lw
        c.S1 = m.ReadU32(c.SP + 20U);  // lw
        c.S0 = m.ReadU32(c.SP + 16U);  // lw
        c.SP = c.SP + 40U;  // addiu
    }

    /// <summary>
    /// Resumes the copy with T2's Left half already loaded, so T2 and T5 must already be set up by
    /// the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010C2C(CpuContext c, IMemory m)
    {
        c.T2 = m.ReadWordRight(c.T2, c.T5);
        c.T3 = m.ReadWordLeft(c.T3, c.T5 + 7U);
        c.T3 = m.ReadWordRight(c.T3, c.T5 + 4U);
        m.WriteWordLeft(c.V0 + 3U, c.T2);
        m.WriteWordRight(c.V0, c.T2);
        m.WriteWordLeft(c.V0 + 7U, c.T3);
        m.WriteWordRight(c.V0 + 4U, c.T3);
        c.RA = m.ReadU32(c.SP + 36U);  // lw
        c.S4 = m.ReadU32(c.SP + 32U);  // lw
        c.S3 = m.ReadU32(c.SP + 28U);  // lw
        c.S2 = m.ReadU32(c.SP + 24U);  // lw
        c.S1 = m.ReadU32(c.SP + 20U);  // lw
        c.S0 = m.ReadU32(c.SP + 16U);  // lw
        c.SP = c.SP + 40U;  // addiu
    }

    /// <summary>
    /// Only the stores and the frame unwind remain, so V0, T2 and T3 must hold the destination and
    /// both source words.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010C38(CpuContext c, IMemory m)
    {
        m.WriteWordLeft(c.V0 + 3U, c.T2);
        m.WriteWordRight(c.V0, c.T2);
        m.WriteWordLeft(c.V0 + 7U, c.T3);
        m.WriteWordRight(c.V0 + 4U, c.T3);
        c.RA = m.ReadU32(c.SP + 36U);  // lw
        c.S4 = m.ReadU32(c.SP + 32U);  // lw
        c.S3 = m.ReadU32(c.SP + 28U);  // lw
        c.S2 = m.ReadU32(c.SP + 24U);  // lw
        c.S1 = m.ReadU32(c.SP + 20U);  // lw
        c.S0 = m.ReadU32(c.SP + 16U);  // lw
        c.SP = c.SP + 40U;  // addiu
    }

    /// <summary>
    /// Writes just the second word (bytes 4–7) before unwinding and leaves V0..V0+3 unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010C40(CpuContext c, IMemory m)
    {
        m.WriteWordLeft(c.V0 + 7U, c.T3);
        m.WriteWordRight(c.V0 + 4U, c.T3);
        c.RA = m.ReadU32(c.SP + 36U);  // lw
        c.S4 = m.ReadU32(c.SP + 32U);  // lw
        c.S3 = m.ReadU32(c.SP + 28U);  // lw
        c.S2 = m.ReadU32(c.SP + 24U);  // lw
        c.S1 = m.ReadU32(c.SP + 20U);  // lw
        c.S0 = m.ReadU32(c.SP + 16U);  // lw
        c.SP = c.SP + 40U;  // addiu
    }

    /// <summary>
    /// Restores S4 down to S0 but not RA, so RA keeps whatever the caller left in it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010C4C(CpuContext c, IMemory m)
    {
        c.S4 = m.ReadU32(c.SP + 32U);  // lw
        c.S3 = m.ReadU32(c.SP + 28U);  // lw
        c.S2 = m.ReadU32(c.SP + 24U);  // lw
        c.S1 = m.ReadU32(c.SP + 20U);  // lw
        c.S0 = m.ReadU32(c.SP + 16U);  // lw
        c.SP = c.SP + 40U;  // addiu
    }

    /// <summary>
    /// Leaves RA and S4 as they are and restores S3 down to S0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010C50(CpuContext c, IMemory m)
    {
        c.S3 = m.ReadU32(c.SP + 28U);  // lw
        c.S2 = m.ReadU32(c.SP + 24U);  // lw
        c.S1 = m.ReadU32(c.SP + 20U);  // lw
        c.S0 = m.ReadU32(c.SP + 16U);  // lw
        c.SP = c.SP + 40U;  // addiu
    }

    /// <summary>
    /// Restores only S2, S1 and S0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010C54(CpuContext c, IMemory m)
    {
        c.S2 = m.ReadU32(c.SP + 24U);  // lw
        c.S1 = m.ReadU32(c.SP + 20U);  // lw
        c.S0 = m.ReadU32(c.SP + 16U);  // lw
        c.SP = c.SP + 40U;  // addiu
    }

    /// <summary>
    /// Restores S0 alone; S1 and S2 keep their current values even though the frame is released.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010C5C(CpuContext c, IMemory m)
    {
        c.S0 = m.ReadU32(c.SP + 16U);  // lw
        c.SP = c.SP + 40U;  // addiu
    }

    /// <summary>
    /// Releases the 40-byte frame without restoring any register.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010C60(CpuContext c, IMemory m)
    {
        c.SP = c.SP + 40U;  // addiu
    }

    /// <summary>
    /// Reserves a 32800-byte frame, saves RA and S0 at its top, and calls 0x8008CE30 on a
    /// 32768-byte buffer at SP+24. It then builds a four-halfword record at SP+16 and, for each
    /// step 0, 16, ..., 496, calls 0x8007BA70 with the record and buffer and then 0x8007AF30.
    /// Finally it restores RA and S0 and releases the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task070(CpuContext c, IMemory m)
    {
        c.T4 = 32800U;  // move
        c.SP = (uint)(c.SP - c.T4);
        // T5 is the SP on entry, which is the frame's top; RA and S0 are saved at T5-4 and T5-8.
        c.T5 = (uint)(c.T4 + c.SP);
        // The buffer at SP+24 is 32768 bytes long and ends at SP+32792 = T5-8, exactly where the
        // saved S0 begins, so it stops short of the saved registers.
        c.A0 = c.SP + 24U;  // addiu
        c.A1 = 0U;  // move
        c.A2 = 32768U;  // move
        m.WriteU32(c.T5 - 4U, c.RA);
        m.WriteU32(c.T5 - 8U, c.S0);
        c.RA = 0x80010C8CU;
        Dispatcher.Call(c, m, 0x8008CE30U);
        // Record at SP+16: halfword +16 = 0, +18 = current step, +20 = 1024, +22 = 16. S0 holds
        // the step and starts at 0.
        c.S0 = 0U;  // move
        c.V0 = 1024U;
        m.WriteU16(c.SP + 20U, (ushort)c.V0);
        c.V0 = 16U;
        m.WriteU16(c.SP + 16U, (ushort)0);
        m.WriteU16(c.SP + 18U, (ushort)0);
        m.WriteU16(c.SP + 22U, (ushort)c.V0);
        // Signed test: S0 runs 0, 16, ..., 496, which gives 32 passes, and at 512 the test fails
        // and the loop ends.
        c.V0 = (uint)((int)c.S0 < 512 ? 1 : 0);
        while (c.V0 != 0U)
        {
            c.A0 = c.SP + 16U;  // addiu
            // Only +18 is rewritten on each pass; the other three halfwords keep the values set
            // above.
            m.WriteU16(c.SP + 18U, (ushort)c.S0);
            c.A1 = c.SP + 24U;  // addiu
            c.A2 = 0U;  // move
            c.RA = 0x80010CC4U;
            Dispatcher.Call(c, m, 0x8007BA70U);
            // S0 is advanced before the second call, while the record still holds the step stored
            // above.
            c.S0 = c.S0 + 16U;  // addiu
            c.RA = 0x80010CCCU;
            Dispatcher.Call(c, m, 0x8007AF30U);
            c.V0 = (uint)((int)c.S0 < 512 ? 1 : 0);
            // Interrupts are polled once per pass, at the loop's back edge.
            Irq.Poll(c, m);
            if (c.V0 == 0U) break;
        }
        // A0 is pointed back at the record as the routine exits.
        c.A0 = c.SP + 16U;  // addiu
        c.T4 = 32800U;  // move
        c.T5 = (uint)(c.T4 + c.SP);
        // RA and S0 come back from T5-4 and T5-8, then SP returns to its value on entry.
        c.RA = m.ReadU32(c.T5 - 4U);  // lw
        c.S0 = m.ReadU32(c.T5 - 8U);  // lw
        c.SP = c.SP + c.T4;  // addu
    }

    /// <summary>
    /// Resumes after A0 is set. SP must already be lowered by 32800 and T5 must hold the frame top,
    /// because the saves are addressed from T5.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010C78(CpuContext c, IMemory m)
    {
        c.A1 = 0U;  // move
        c.A2 = 32768U;  // move
        m.WriteU32(c.T5 - 4U, c.RA);
        m.WriteU32(c.T5 - 8U, c.S0);
        c.RA = 0x80010C8CU;
        Dispatcher.Call(c, m, 0x8008CE30U);
        c.S0 = 0U;  // move
        c.V0 = 1024U;
        m.WriteU16(c.SP + 20U, (ushort)c.V0);
        c.V0 = 16U;
        m.WriteU16(c.SP + 16U, (ushort)0);
        m.WriteU16(c.SP + 18U, (ushort)0);
        m.WriteU16(c.SP + 22U, (ushort)c.V0);
        c.V0 = (uint)((int)c.S0 < 512 ? 1 : 0);
        while (c.V0 != 0U)
        {
            c.A0 = c.SP + 16U;  // addiu
            m.WriteU16(c.SP + 18U, (ushort)c.S0);
            c.A1 = c.SP + 24U;  // addiu
            c.A2 = 0U;  // move
            c.RA = 0x80010CC4U;
            Dispatcher.Call(c, m, 0x8007BA70U);
            c.S0 = c.S0 + 16U;  // addiu
            c.RA = 0x80010CCCU;
            Dispatcher.Call(c, m, 0x8007AF30U);
            c.V0 = (uint)((int)c.S0 < 512 ? 1 : 0);
            Irq.Poll(c, m);
            if (c.V0 == 0U) break;
        }
        c.A0 = c.SP + 16U;  // addiu
        c.T4 = 32800U;  // move
        c.T5 = (uint)(c.T4 + c.SP);
        c.RA = m.ReadU32(c.T5 - 4U);  // lw
        c.S0 = m.ReadU32(c.T5 - 8U);  // lw
        c.SP = c.SP + c.T4;  // addu
    }

    /// <summary>
    /// Begins at the register saves, so A0, A1 and A2 must already carry the buffer arguments for
    /// 0x8008CE30.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010C80(CpuContext c, IMemory m)
    {
        m.WriteU32(c.T5 - 4U, c.RA);
        m.WriteU32(c.T5 - 8U, c.S0);
        c.RA = 0x80010C8CU;
        Dispatcher.Call(c, m, 0x8008CE30U);
        c.S0 = 0U;  // move
        c.V0 = 1024U;
        m.WriteU16(c.SP + 20U, (ushort)c.V0);
        c.V0 = 16U;
        m.WriteU16(c.SP + 16U, (ushort)0);
        m.WriteU16(c.SP + 18U, (ushort)0);
        m.WriteU16(c.SP + 22U, (ushort)c.V0);
        c.V0 = (uint)((int)c.S0 < 512 ? 1 : 0);
        while (c.V0 != 0U)
        {
            c.A0 = c.SP + 16U;  // addiu
            m.WriteU16(c.SP + 18U, (ushort)c.S0);
            c.A1 = c.SP + 24U;  // addiu
            c.A2 = 0U;  // move
            c.RA = 0x80010CC4U;
            Dispatcher.Call(c, m, 0x8007BA70U);
            c.S0 = c.S0 + 16U;  // addiu
            c.RA = 0x80010CCCU;
            Dispatcher.Call(c, m, 0x8007AF30U);
            c.V0 = (uint)((int)c.S0 < 512 ? 1 : 0);
            Irq.Poll(c, m);
            if (c.V0 == 0U) break;
        }
        c.A0 = c.SP + 16U;  // addiu
        c.T4 = 32800U;  // move
        c.T5 = (uint)(c.T4 + c.SP);
        c.RA = m.ReadU32(c.T5 - 4U);  // lw
        c.S0 = m.ReadU32(c.T5 - 8U);  // lw
        c.SP = c.SP + c.T4;  // addu
    }

    /// <summary>
    /// Saves S0 but not RA. The caller must already have stored RA at T5-4, because RA is replaced
    /// before the call and reloaded from there at exit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010C84(CpuContext c, IMemory m)
    {
        m.WriteU32(c.T5 - 8U, c.S0);
        c.RA = 0x80010C8CU;
        Dispatcher.Call(c, m, 0x8008CE30U);
        c.S0 = 0U;  // move
        c.V0 = 1024U;
        m.WriteU16(c.SP + 20U, (ushort)c.V0);
        c.V0 = 16U;
        m.WriteU16(c.SP + 16U, (ushort)0);
        m.WriteU16(c.SP + 18U, (ushort)0);
        m.WriteU16(c.SP + 22U, (ushort)c.V0);
        c.V0 = (uint)((int)c.S0 < 512 ? 1 : 0);
        while (c.V0 != 0U)
        {
            c.A0 = c.SP + 16U;  // addiu
            m.WriteU16(c.SP + 18U, (ushort)c.S0);
            c.A1 = c.SP + 24U;  // addiu
            c.A2 = 0U;  // move
            c.RA = 0x80010CC4U;
            Dispatcher.Call(c, m, 0x8007BA70U);
            c.S0 = c.S0 + 16U;  // addiu
            c.RA = 0x80010CCCU;
            Dispatcher.Call(c, m, 0x8007AF30U);
            c.V0 = (uint)((int)c.S0 < 512 ? 1 : 0);
            Irq.Poll(c, m);
            if (c.V0 == 0U) break;
        }
        c.A0 = c.SP + 16U;  // addiu
        c.T4 = 32800U;  // move
        c.T5 = (uint)(c.T4 + c.SP);
        c.RA = m.ReadU32(c.T5 - 4U);  // lw
        c.S0 = m.ReadU32(c.T5 - 8U);  // lw
        c.SP = c.SP + c.T4;  // addu
    }

    /// <summary>
    /// Saves S0 and goes straight to the record setup. 0x8008CE30 is not called, so the buffer
    /// keeps its current contents.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010C88(CpuContext c, IMemory m)
    {
        m.WriteU32(c.T5 - 8U, c.S0);
        c.S0 = 0U;  // move
        c.V0 = 1024U;
        m.WriteU16(c.SP + 20U, (ushort)c.V0);
        c.V0 = 16U;
        m.WriteU16(c.SP + 16U, (ushort)0);
        m.WriteU16(c.SP + 18U, (ushort)0);
        m.WriteU16(c.SP + 22U, (ushort)c.V0);
        c.V0 = (uint)((int)c.S0 < 512 ? 1 : 0);
        while (c.V0 != 0U)
        {
            c.A0 = c.SP + 16U;  // addiu
            m.WriteU16(c.SP + 18U, (ushort)c.S0);
            c.A1 = c.SP + 24U;  // addiu
            c.A2 = 0U;  // move
            c.RA = 0x80010CC4U;
            Dispatcher.Call(c, m, 0x8007BA70U);
            c.S0 = c.S0 + 16U;  // addiu
            c.RA = 0x80010CCCU;
            Dispatcher.Call(c, m, 0x8007AF30U);
            c.V0 = (uint)((int)c.S0 < 512 ? 1 : 0);
            Irq.Poll(c, m);
            if (c.V0 == 0U) break;
        }
        c.A0 = c.SP + 16U;  // addiu
        c.T4 = 32800U;  // move
        c.T5 = (uint)(c.T4 + c.SP);
        c.RA = m.ReadU32(c.T5 - 4U);  // lw
        c.S0 = m.ReadU32(c.T5 - 8U);  // lw
        c.SP = c.SP + c.T4;  // addu
    }

    /// <summary>
    /// S0 is not reset, so the loop starts from the caller's S0, and a signed S0 of 512 or more
    /// skips every pass.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010C90(CpuContext c, IMemory m)
    {
        c.V0 = 1024U;
        m.WriteU16(c.SP + 20U, (ushort)c.V0);
        c.V0 = 16U;
        m.WriteU16(c.SP + 16U, (ushort)0);
        m.WriteU16(c.SP + 18U, (ushort)0);
        m.WriteU16(c.SP + 22U, (ushort)c.V0);
        c.V0 = (uint)((int)c.S0 < 512 ? 1 : 0);
        while (c.V0 != 0U)
        {
            c.A0 = c.SP + 16U;  // addiu
            m.WriteU16(c.SP + 18U, (ushort)c.S0);
            c.A1 = c.SP + 24U;  // addiu
            c.A2 = 0U;  // move
            c.RA = 0x80010CC4U;
            Dispatcher.Call(c, m, 0x8007BA70U);
            c.S0 = c.S0 + 16U;  // addiu
            c.RA = 0x80010CCCU;
            Dispatcher.Call(c, m, 0x8007AF30U);
            c.V0 = (uint)((int)c.S0 < 512 ? 1 : 0);
            Irq.Poll(c, m);
            if (c.V0 == 0U) break;
        }
        c.A0 = c.SP + 16U;  // addiu
        c.T4 = 32800U;  // move
        c.T5 = (uint)(c.T4 + c.SP);
        c.RA = m.ReadU32(c.T5 - 4U);  // lw
        c.S0 = m.ReadU32(c.T5 - 8U);  // lw
        c.SP = c.SP + c.T4;  // addu
    }

    /// <summary>
    /// Field +20 takes the caller's V0 instead of 1024.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010C94(CpuContext c, IMemory m)
    {
        m.WriteU16(c.SP + 20U, (ushort)c.V0);
        c.V0 = 16U;
        m.WriteU16(c.SP + 16U, (ushort)0);
        m.WriteU16(c.SP + 18U, (ushort)0);
        m.WriteU16(c.SP + 22U, (ushort)c.V0);
        c.V0 = (uint)((int)c.S0 < 512 ? 1 : 0);
        while (c.V0 != 0U)
        {
            c.A0 = c.SP + 16U;  // addiu
            m.WriteU16(c.SP + 18U, (ushort)c.S0);
            c.A1 = c.SP + 24U;  // addiu
            c.A2 = 0U;  // move
            c.RA = 0x80010CC4U;
            Dispatcher.Call(c, m, 0x8007BA70U);
            c.S0 = c.S0 + 16U;  // addiu
            c.RA = 0x80010CCCU;
            Dispatcher.Call(c, m, 0x8007AF30U);
            c.V0 = (uint)((int)c.S0 < 512 ? 1 : 0);
            Irq.Poll(c, m);
            if (c.V0 == 0U) break;
        }
        c.A0 = c.SP + 16U;  // addiu
        c.T4 = 32800U;  // move
        c.T5 = (uint)(c.T4 + c.SP);
        c.RA = m.ReadU32(c.T5 - 4U);  // lw
        c.S0 = m.ReadU32(c.T5 - 8U);  // lw
        c.SP = c.SP + c.T4;  // addu
    }

    /// <summary>
    /// +20 is left untouched; only +16, +18 and +22 are set before the loop.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010C98(CpuContext c, IMemory m)
    {
        c.V0 = 16U;
        m.WriteU16(c.SP + 16U, (ushort)0);
        m.WriteU16(c.SP + 18U, (ushort)0);
        m.WriteU16(c.SP + 22U, (ushort)c.V0);
        c.V0 = (uint)((int)c.S0 < 512 ? 1 : 0);
        while (c.V0 != 0U)
        {
            c.A0 = c.SP + 16U;  // addiu
            m.WriteU16(c.SP + 18U, (ushort)c.S0);
            c.A1 = c.SP + 24U;  // addiu
            c.A2 = 0U;  // move
            c.RA = 0x80010CC4U;
            Dispatcher.Call(c, m, 0x8007BA70U);
            c.S0 = c.S0 + 16U;  // addiu
            c.RA = 0x80010CCCU;
            Dispatcher.Call(c, m, 0x8007AF30U);
            c.V0 = (uint)((int)c.S0 < 512 ? 1 : 0);
            Irq.Poll(c, m);
            if (c.V0 == 0U) break;
        }
        c.A0 = c.SP + 16U;  // addiu
        c.T4 = 32800U;  // move
        c.T5 = (uint)(c.T4 + c.SP);
        c.RA = m.ReadU32(c.T5 - 4U);  // lw
        c.S0 = m.ReadU32(c.T5 - 8U);  // lw
        c.SP = c.SP + c.T4;  // addu
    }

    /// <summary>
    /// Runs one pass of the loop body, then dispatches to 0x80010CAC instead of looping inline. A0
    /// must already point at the record, and V0 carries the S0 &lt; 512 result on to that address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010CB4(CpuContext c, IMemory m)
    {
        m.WriteU16(c.SP + 18U, (ushort)c.S0);
        c.A1 = c.SP + 24U;  // addiu
        c.A2 = 0U;  // move
        c.RA = 0x80010CC4U;
        Dispatcher.Call(c, m, 0x8007BA70U);
        c.S0 = c.S0 + 16U;  // addiu
        c.RA = 0x80010CCCU;
        Dispatcher.Call(c, m, 0x8007AF30U);
        c.V0 = (uint)((int)c.S0 < 512 ? 1 : 0);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80010CACU);
    }

    /// <summary>
    /// Same as entry_80010CB4, except +18 is not updated, so the record keeps the step it already
    /// had.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010CB8(CpuContext c, IMemory m)
    {
        c.A1 = c.SP + 24U;  // addiu
        c.A2 = 0U;  // move
        c.RA = 0x80010CC4U;
        Dispatcher.Call(c, m, 0x8007BA70U);
        c.S0 = c.S0 + 16U;  // addiu
        c.RA = 0x80010CCCU;
        Dispatcher.Call(c, m, 0x8007AF30U);
        c.V0 = (uint)((int)c.S0 < 512 ? 1 : 0);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80010CACU);
    }

    /// <summary>
    /// Computes the loop test into V0 and exits through the epilogue. T4 and T5 are recomputed
    /// here, so only SP must still point at the 32800-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010CD0(CpuContext c, IMemory m)
    {
        c.V0 = (uint)((int)c.S0 < 512 ? 1 : 0);
        c.T4 = 32800U;  // move
        c.T5 = (uint)(c.T4 + c.SP);
        c.RA = m.ReadU32(c.T5 - 4U);  // lw
        c.S0 = m.ReadU32(c.T5 - 8U);  // lw
        c.SP = c.SP + c.T4;  // addu
    }

    /// <summary>
    /// Restores S0 and releases the frame using T4 and T5 as the caller left them; RA is not
    /// reloaded.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010CE0(CpuContext c, IMemory m)
    {
        c.S0 = m.ReadU32(c.T5 - 8U);  // lw
        c.SP = c.SP + c.T4;  // addu
    }

}
