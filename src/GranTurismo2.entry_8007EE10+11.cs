/*
 * Advances per-slot state on a record reached through S1 by driving a CpuContext register set and
 * an IMemory image, with every outside routine reached through Dispatcher.Call by address. The two
 * longer entries each store one result into a slot and bump the slot counter in S7. They then look
 * up a handler address in a seven-word table indexed by S3 - 1, and run one of the short entry_
 * methods' bodies or dispatch to the address read. Every path ends in the same epilogue, which
 * writes counters back, restores RA, FP and S0–S7 from SP+32..68 and pops a 72-byte frame, so
 * callers must enter with that frame laid out. The last three methods are leaf helpers that fill
 * fields of a caller-supplied block.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>
    /// Stores one word per call into a 20-entry array at S1+492, indexed by S7. The word is 0 when
    /// the check routine returns nonzero, otherwise the word at (frame pointer at SP+72)+1292.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007EE10(CpuContext c, IMemory m) {
        // SP+72 holds a base pointer; its field at +1292 is both the argument to the check and the
        // value stored.
        c.A3 = m.ReadU32(c.SP + 72U);
        // S0 defaults to 0 so the nonzero-check path stores 0 without reloading.
        c.S0 = 0U;
        c.A0 = c.A3 + 1292U;
        c.RA = 2148003360U;
        Dispatcher.Call(c, m, 2148019064U);
        // V0 gets S7*4 on both branches, because the store below always needs the byte offset of
        // the slot.
        if (c.V0 != 0U) {
            c.V0 = (uint)(c.S7 << 2);
        } else {
        c.V0 = (uint)(c.S7 << 2);
        c.T0 = m.ReadU32(c.SP + 72U);
        c.S0 = m.ReadU32(c.T0 + 1292U);
        }
        c.V0 = c.S1 + c.V0;
        // Example: S7 = 3 gives S1 + 12 + 492, the fourth word of the array.
        m.WriteU32(c.V0 + 492U, c.S0);
        c.S7 = (uint)((c.S7 + 1U));
        c.V0 = 20U;
        // S7 counts 0..19; the step from 19 to 20 wraps it to 0 and carries one into S3.
        if (c.S7 == c.V0) {
            c.S7 = 0U;
            c.S3 = (uint)((c.S3 + 1U));
        }
        c.T0 = m.ReadU32(c.SP + 20U);
        // A nonzero word at SP+20 skips the whole handler lookup and goes straight to the
        // epilogue.
        if (c.T0 != 0U) {
            c.V1 = (uint)((c.S3 - 1U));
        } else {
        c.V1 = (uint)((c.S3 - 1U));
        // S0 is reloaded as a byte from S1+603 and becomes A0 for most handlers below.
        c.S0 = m.ReadU8(c.S1 + 603U);
        // The comparison is unsigned, so S3 = 0 gives V1 = 0xFFFFFFFF and skips the table, while
        // S3 = 1..7 gives indexes 0..6.
        c.V0 = (uint)((c.V1 < 7U) ? 1 : 0);
        if (c.V0 == 0U) {
            c.V0 = 2148073472U;
        } else {
        c.V0 = 2148073472U;
        c.V0 = (uint)((c.V0 + 1496U));
        c.V1 = (uint)((c.V1 << 2));
        c.V1 = (uint)((c.V1 + c.V0));
        // Reads entry V1 of the word table at that constant + 1496. Example: S3 = 3 gives V1 = 2,
        // byte offset 8.
        c.V0 = m.ReadU32(c.V1);
        // The case labels equal the suffixes of the entry_ methods below, and each case runs the
        // same call as that method. An unlisted value is dispatched to directly with no return
        // here, so the epilogue is then left to that target.
        switch (c.V0) {
            case 0x8007EEFCU:
                c.A0 = c.S0;
                c.RA = 2148003588U;
                Dispatcher.Call(c, m, 2148036152U);
                break;
            case 0x8007EF0CU:
                c.A0 = c.S0;
                c.RA = 2148003604U;
                Dispatcher.Call(c, m, 2148036088U);
                break;
            case 0x8007EF1CU:
                c.A0 = c.S0;
                c.A3 = m.ReadU32(c.SP + 72U);
                // The argument pair here is 0 and the base's +1292 field address, passed to the
                // same routine that the next four cases use with other arguments.
                c.A1 = 0U;
                c.A2 = c.A3 + 1292U;
                c.RA = 2148003632U;
                Dispatcher.Call(c, m, 2148036168U);
                break;
            case 0x8007EF38U:
                c.A0 = c.S0;
                c.T0 = m.ReadU32(c.SP + 72U);
                // Passes the already incremented slot counter plus 16.
                c.A1 = c.S7 + 16U;
                c.A2 = c.T0 + 1292U;
                c.RA = 2148003660U;
                Dispatcher.Call(c, m, 2148036168U);
                break;
            case 0x8007EF54U:
                c.A0 = c.S1;
                c.A1 = c.S7 + 1U;
                c.RA = 2148003680U;
                // The first call takes the record S1 and S7 + 1. Its V0 result then becomes A1 for
                // the second call.
                Dispatcher.Call(c, m, 2148017740U);
                c.A0 = c.S0;
                c.A3 = m.ReadU32(c.SP + 72U);
                c.A1 = c.V0;
                c.A2 = c.A3 + 1292U;
                c.RA = 2148003700U;
                Dispatcher.Call(c, m, 2148036168U);
                break;
            case 0x8007EF7CU:
                // SP+24 and SP+28 hold pointers, and the words they point to become A1 and A2.
                c.T0 = m.ReadU32(c.SP + 24U);
                c.A3 = m.ReadU32(c.SP + 28U);
                c.A1 = m.ReadU32(c.T0);
                c.A2 = m.ReadU32(c.A3);
                c.A0 = c.S0;
                c.RA = 2148003732U;
                Dispatcher.Call(c, m, 2148036168U);
                break;
            case 0x8007EF9CU:
                c.T0 = m.ReadU32(c.SP + 24U);
                c.A3 = m.ReadU32(c.SP + 28U);
                c.A1 = m.ReadU32(c.T0);
                c.A2 = m.ReadU32(c.A3);
                c.A0 = c.S0;
                c.RA = 2148003764U;
                // Same arguments as the case above, but a different target routine.
                Dispatcher.Call(c, m, 2148036184U);
                break;
            default:
                Dispatcher.Call(c, m, c.V0);
                return;
        }
        // Any handler returning nonzero clears S4, which the epilogue stores as a halfword.
        if (c.V0 != 0U) {
        c.S4 = 0U;
        }
        }
        }
        // Epilogue: copies the byte at SP+16 to base+58 and S4 to base+56, then S3 and FP as bytes
        // to the record at +609 and +610.
        c.A3 = m.ReadU8(c.SP + 16U);
        c.T0 = m.ReadU32(c.SP + 72U);
        c.V0 = 1U;
        m.WriteU8(c.T0 + 58U, (byte)c.A3);
        m.WriteU16(c.T0 + 56U, (ushort)c.S4);
        m.WriteU8(c.S1 + 609U, (byte)c.S3);
        m.WriteU8(c.S1 + 610U, (byte)c.FP);
        // S7 goes to S1+4 on both paths. Only when FP is not 1 are +605 (FP) and +611 (ZR's low
        // byte) also written.
        if (c.FP == c.V0) {
            m.WriteU32(c.S1 + 4U, c.S7);
        } else {
        m.WriteU32(c.S1 + 4U, c.S7);
        m.WriteU8(c.S1 + 605U, (byte)c.FP);
        m.WriteU8(c.S1 + 611U, (byte)c.ZR);
        }
        // Registers are restored only after every write through S1, which still holds the record
        // pointer until this point.
        c.RA = m.ReadU32(c.SP + 68U);
        c.FP = m.ReadU32(c.SP + 64U);
        c.S7 = m.ReadU32(c.SP + 60U);
        c.S6 = m.ReadU32(c.SP + 56U);
        c.S5 = m.ReadU32(c.SP + 52U);
        c.S4 = m.ReadU32(c.SP + 48U);
        c.S3 = m.ReadU32(c.SP + 44U);
        c.S2 = m.ReadU32(c.SP + 40U);
        c.S1 = m.ReadU32(c.SP + 36U);
        c.S0 = m.ReadU32(c.SP + 32U);
        // Pops the 72-byte frame, whose saved registers were read from offsets 32..68.
        c.SP = (uint)((c.SP + 72U));
    }

    /// <summary>
    /// Fills one 32-byte record per call at S1 + 12 + 32*S7 (old S7), choosing between two fill
    /// routines on the same check used by entry_8007EE10. Once S7 reaches 15 it flags S1+607, calls
    /// a finishing routine, polls interrupts and hands off to another address. Fifteen records span
    /// S1+12 up to S1+491, just before the word array at S1+492.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007EE54(CpuContext c, IMemory m) {
        // V0 uses the old S7; S7 is incremented before either fill call, so A1 below sees the new
        // count.
        c.V0 = (uint)((c.S7 << 5));
        c.S7 = (uint)((c.S7 + 1U));
        c.A3 = m.ReadU32(c.SP + 72U);
        c.V0 = (uint)((c.V0 + 12U));
        // S0 and S2 both hold the record address. The nonzero branch passes S2, which is equal
        // here.
        c.S0 = c.S1 + c.V0;
        c.S2 = c.S0;
        // S6 keeps base+1292 for the check and for the zero-result fill call.
        c.S6 = c.A3 + 1292U;
        c.A0 = c.S6;
        c.RA = 2148003448U;
        Dispatcher.Call(c, m, 2148019064U);
        if (c.V0 != 0U) {
            c.A0 = c.S0;
            c.A0 = c.S2;
            c.RA = 2148003484U;
            // The check returned nonzero: the record alone is passed to this fill routine.
            Dispatcher.Call(c, m, 2148018588U);
            c.V0 = 15U;
        } else {
            c.A0 = c.S0;
            c.A1 = c.S7;
            c.A2 = c.S6;
            c.RA = 2148003468U;
            // The check returned zero: the fill routine gets the record, the new count and
            // base+1292.
            Dispatcher.Call(c, m, 2148018648U);
            c.V0 = 15U;
        }
        // Any count other than 15 falls through to the handler lookup and epilogue shared with
        // entry_8007EE10.
        if (c.S7 != c.V0) {
        c.V0 = 1U;
        } else {
        c.V0 = 1U;
        // At 15 records, 1 is stored to S1+607 before the finishing routine is given S1.
        m.WriteU8(c.S1 + 607U, (byte)c.V0);
        c.A0 = c.S1;
        c.RA = 2148003508U;
        Dispatcher.Call(c, m, 2148017864U);
        // Interrupts are polled before the final dispatch, and this path returns without running
        // the register-restore epilogue here.
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2148003156U);
        return;
        }
        // From here the lookup and epilogue match entry_8007EE10 line for line.
        c.T0 = m.ReadU32(c.SP + 20U);
        if (c.T0 != 0U) {
            c.V1 = (uint)((c.S3 - 1U));
        } else {
        c.V1 = (uint)((c.S3 - 1U));
        c.S0 = m.ReadU8(c.S1 + 603U);
        c.V0 = (uint)((c.V1 < 7U) ? 1 : 0);
        if (c.V0 == 0U) {
            c.V0 = 2148073472U;
        } else {
        c.V0 = 2148073472U;
        c.V0 = (uint)((c.V0 + 1496U));
        c.V1 = (uint)((c.V1 << 2));
        c.V1 = (uint)((c.V1 + c.V0));
        c.V0 = m.ReadU32(c.V1);
        switch (c.V0) {
            case 0x8007EEFCU:
                c.A0 = c.S0;
                c.RA = 2148003588U;
                Dispatcher.Call(c, m, 2148036152U);
                break;
            case 0x8007EF0CU:
                c.A0 = c.S0;
                c.RA = 2148003604U;
                Dispatcher.Call(c, m, 2148036088U);
                break;
            case 0x8007EF1CU:
                c.A0 = c.S0;
                c.A3 = m.ReadU32(c.SP + 72U);
                c.A1 = 0U;
                c.A2 = c.A3 + 1292U;
                c.RA = 2148003632U;
                Dispatcher.Call(c, m, 2148036168U);
                break;
            case 0x8007EF38U:
                c.A0 = c.S0;
                c.T0 = m.ReadU32(c.SP + 72U);
                c.A1 = c.S7 + 16U;
                c.A2 = c.T0 + 1292U;
                c.RA = 2148003660U;
                Dispatcher.Call(c, m, 2148036168U);
                break;
            case 0x8007EF54U:
                c.A0 = c.S1;
                c.A1 = c.S7 + 1U;
                c.RA = 2148003680U;
                Dispatcher.Call(c, m, 2148017740U);
                c.A0 = c.S0;
                c.A3 = m.ReadU32(c.SP + 72U);
                c.A1 = c.V0;
                c.A2 = c.A3 + 1292U;
                c.RA = 2148003700U;
                Dispatcher.Call(c, m, 2148036168U);
                break;
            case 0x8007EF7CU:
                c.T0 = m.ReadU32(c.SP + 24U);
                c.A3 = m.ReadU32(c.SP + 28U);
                c.A1 = m.ReadU32(c.T0);
                c.A2 = m.ReadU32(c.A3);
                c.A0 = c.S0;
                c.RA = 2148003732U;
                Dispatcher.Call(c, m, 2148036168U);
                break;
            case 0x8007EF9CU:
                c.T0 = m.ReadU32(c.SP + 24U);
                c.A3 = m.ReadU32(c.SP + 28U);
                c.A1 = m.ReadU32(c.T0);
                c.A2 = m.ReadU32(c.A3);
                c.A0 = c.S0;
                c.RA = 2148003764U;
                Dispatcher.Call(c, m, 2148036184U);
                break;
            default:
                Dispatcher.Call(c, m, c.V0);
                return;
        }
        if (c.V0 != 0U) {
        c.S4 = 0U;
        }
        }
        }
        c.A3 = m.ReadU8(c.SP + 16U);
        c.T0 = m.ReadU32(c.SP + 72U);
        c.V0 = 1U;
        m.WriteU8(c.T0 + 58U, (byte)c.A3);
        m.WriteU16(c.T0 + 56U, (ushort)c.S4);
        m.WriteU8(c.S1 + 609U, (byte)c.S3);
        m.WriteU8(c.S1 + 610U, (byte)c.FP);
        if (c.FP == c.V0) {
            m.WriteU32(c.S1 + 4U, c.S7);
        } else {
        m.WriteU32(c.S1 + 4U, c.S7);
        m.WriteU8(c.S1 + 605U, (byte)c.FP);
        m.WriteU8(c.S1 + 611U, (byte)c.ZR);
        }
        c.RA = m.ReadU32(c.SP + 68U);
        c.FP = m.ReadU32(c.SP + 64U);
        c.S7 = m.ReadU32(c.SP + 60U);
        c.S6 = m.ReadU32(c.SP + 56U);
        c.S5 = m.ReadU32(c.SP + 52U);
        c.S4 = m.ReadU32(c.SP + 48U);
        c.S3 = m.ReadU32(c.SP + 44U);
        c.S2 = m.ReadU32(c.SP + 40U);
        c.S1 = m.ReadU32(c.SP + 36U);
        c.S0 = m.ReadU32(c.SP + 32U);
        c.SP = (uint)((c.SP + 72U));
    }

    /// <summary>
    /// Runs the first table case directly, calling its routine with A0 = S0, clearing S4 on a
    /// nonzero result, then running the shared epilogue; the frame must already hold SP+16, SP+72
    /// and the saved registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007EEFC(CpuContext c, IMemory m) {
        c.A0 = c.S0;
        c.RA = 2148003588U;
        Dispatcher.Call(c, m, 2148036152U);
        if (c.V0 != 0U) {
        c.S4 = 0U;
        }
        c.A3 = m.ReadU8(c.SP + 16U);
        c.T0 = m.ReadU32(c.SP + 72U);
        c.V0 = 1U;
        m.WriteU8(c.T0 + 58U, (byte)c.A3);
        m.WriteU16(c.T0 + 56U, (ushort)c.S4);
        m.WriteU8(c.S1 + 609U, (byte)c.S3);
        m.WriteU8(c.S1 + 610U, (byte)c.FP);
        if (c.FP == c.V0) {
            m.WriteU32(c.S1 + 4U, c.S7);
        } else {
        m.WriteU32(c.S1 + 4U, c.S7);
        m.WriteU8(c.S1 + 605U, (byte)c.FP);
        m.WriteU8(c.S1 + 611U, (byte)c.ZR);
        }
        c.RA = m.ReadU32(c.SP + 68U);
        c.FP = m.ReadU32(c.SP + 64U);
        c.S7 = m.ReadU32(c.SP + 60U);
        c.S6 = m.ReadU32(c.SP + 56U);
        c.S5 = m.ReadU32(c.SP + 52U);
        c.S4 = m.ReadU32(c.SP + 48U);
        c.S3 = m.ReadU32(c.SP + 44U);
        c.S2 = m.ReadU32(c.SP + 40U);
        c.S1 = m.ReadU32(c.SP + 36U);
        c.S0 = m.ReadU32(c.SP + 32U);
        c.SP = (uint)((c.SP + 72U));
    }

    /// <summary>
    /// Second table case: same shape as entry_8007EEFC with a different routine, A0 = S0 only.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007EF0C(CpuContext c, IMemory m) {
        c.A0 = c.S0;
        c.RA = 2148003604U;
        Dispatcher.Call(c, m, 2148036088U);
        if (c.V0 != 0U) {
        c.S4 = 0U;
        }
        c.A3 = m.ReadU8(c.SP + 16U);
        c.T0 = m.ReadU32(c.SP + 72U);
        c.V0 = 1U;
        m.WriteU8(c.T0 + 58U, (byte)c.A3);
        m.WriteU16(c.T0 + 56U, (ushort)c.S4);
        m.WriteU8(c.S1 + 609U, (byte)c.S3);
        m.WriteU8(c.S1 + 610U, (byte)c.FP);
        if (c.FP == c.V0) {
            m.WriteU32(c.S1 + 4U, c.S7);
        } else {
        m.WriteU32(c.S1 + 4U, c.S7);
        m.WriteU8(c.S1 + 605U, (byte)c.FP);
        m.WriteU8(c.S1 + 611U, (byte)c.ZR);
        }
        c.RA = m.ReadU32(c.SP + 68U);
        c.FP = m.ReadU32(c.SP + 64U);
        c.S7 = m.ReadU32(c.SP + 60U);
        c.S6 = m.ReadU32(c.SP + 56U);
        c.S5 = m.ReadU32(c.SP + 52U);
        c.S4 = m.ReadU32(c.SP + 48U);
        c.S3 = m.ReadU32(c.SP + 44U);
        c.S2 = m.ReadU32(c.SP + 40U);
        c.S1 = m.ReadU32(c.SP + 36U);
        c.S0 = m.ReadU32(c.SP + 32U);
        c.SP = (uint)((c.SP + 72U));
    }

    /// <summary>
    /// Third table case: calls the shared four-case routine with A0 = S0, A1 = 0 and A2 =
    /// base+1292, then the shared epilogue.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007EF1C(CpuContext c, IMemory m) {
        c.A0 = c.S0;
        c.A3 = m.ReadU32(c.SP + 72U);
        c.A1 = 0U;
        c.A2 = c.A3 + 1292U;
        c.RA = 2148003632U;
        Dispatcher.Call(c, m, 2148036168U);
        if (c.V0 != 0U) {
        c.S4 = 0U;
        }
        c.A3 = m.ReadU8(c.SP + 16U);
        c.T0 = m.ReadU32(c.SP + 72U);
        c.V0 = 1U;
        m.WriteU8(c.T0 + 58U, (byte)c.A3);
        m.WriteU16(c.T0 + 56U, (ushort)c.S4);
        m.WriteU8(c.S1 + 609U, (byte)c.S3);
        m.WriteU8(c.S1 + 610U, (byte)c.FP);
        if (c.FP == c.V0) {
            m.WriteU32(c.S1 + 4U, c.S7);
        } else {
        m.WriteU32(c.S1 + 4U, c.S7);
        m.WriteU8(c.S1 + 605U, (byte)c.FP);
        m.WriteU8(c.S1 + 611U, (byte)c.ZR);
        }
        c.RA = m.ReadU32(c.SP + 68U);
        c.FP = m.ReadU32(c.SP + 64U);
        c.S7 = m.ReadU32(c.SP + 60U);
        c.S6 = m.ReadU32(c.SP + 56U);
        c.S5 = m.ReadU32(c.SP + 52U);
        c.S4 = m.ReadU32(c.SP + 48U);
        c.S3 = m.ReadU32(c.SP + 44U);
        c.S2 = m.ReadU32(c.SP + 40U);
        c.S1 = m.ReadU32(c.SP + 36U);
        c.S0 = m.ReadU32(c.SP + 32U);
        c.SP = (uint)((c.SP + 72U));
    }

    /// <summary>
    /// Fourth table case: like entry_8007EF1C but A1 = S7 + 16, using S7 after any wrap done by the
    /// caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007EF38(CpuContext c, IMemory m) {
        c.A0 = c.S0;
        c.T0 = m.ReadU32(c.SP + 72U);
        c.A1 = c.S7 + 16U;
        c.A2 = c.T0 + 1292U;
        c.RA = 2148003660U;
        Dispatcher.Call(c, m, 2148036168U);
        if (c.V0 != 0U) {
        c.S4 = 0U;
        }
        c.A3 = m.ReadU8(c.SP + 16U);
        c.T0 = m.ReadU32(c.SP + 72U);
        c.V0 = 1U;
        m.WriteU8(c.T0 + 58U, (byte)c.A3);
        m.WriteU16(c.T0 + 56U, (ushort)c.S4);
        m.WriteU8(c.S1 + 609U, (byte)c.S3);
        m.WriteU8(c.S1 + 610U, (byte)c.FP);
        if (c.FP == c.V0) {
            m.WriteU32(c.S1 + 4U, c.S7);
        } else {
        m.WriteU32(c.S1 + 4U, c.S7);
        m.WriteU8(c.S1 + 605U, (byte)c.FP);
        m.WriteU8(c.S1 + 611U, (byte)c.ZR);
        }
        c.RA = m.ReadU32(c.SP + 68U);
        c.FP = m.ReadU32(c.SP + 64U);
        c.S7 = m.ReadU32(c.SP + 60U);
        c.S6 = m.ReadU32(c.SP + 56U);
        c.S5 = m.ReadU32(c.SP + 52U);
        c.S4 = m.ReadU32(c.SP + 48U);
        c.S3 = m.ReadU32(c.SP + 44U);
        c.S2 = m.ReadU32(c.SP + 40U);
        c.S1 = m.ReadU32(c.SP + 36U);
        c.S0 = m.ReadU32(c.SP + 32U);
        c.SP = (uint)((c.SP + 72U));
    }

    /// <summary>
    /// Fifth table case: derives A1 by first calling a routine with S1 and S7 + 1, then passes that
    /// result on.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007EF54(CpuContext c, IMemory m) {
        c.A0 = c.S1;
        c.A1 = c.S7 + 1U;
        c.RA = 2148003680U;
        Dispatcher.Call(c, m, 2148017740U);
        c.A0 = c.S0;
        c.A3 = m.ReadU32(c.SP + 72U);
        c.A1 = c.V0;
        c.A2 = c.A3 + 1292U;
        c.RA = 2148003700U;
        Dispatcher.Call(c, m, 2148036168U);
        if (c.V0 != 0U) {
        c.S4 = 0U;
        }
        c.A3 = m.ReadU8(c.SP + 16U);
        c.T0 = m.ReadU32(c.SP + 72U);
        c.V0 = 1U;
        m.WriteU8(c.T0 + 58U, (byte)c.A3);
        m.WriteU16(c.T0 + 56U, (ushort)c.S4);
        m.WriteU8(c.S1 + 609U, (byte)c.S3);
        m.WriteU8(c.S1 + 610U, (byte)c.FP);
        if (c.FP == c.V0) {
            m.WriteU32(c.S1 + 4U, c.S7);
        } else {
        m.WriteU32(c.S1 + 4U, c.S7);
        m.WriteU8(c.S1 + 605U, (byte)c.FP);
        m.WriteU8(c.S1 + 611U, (byte)c.ZR);
        }
        c.RA = m.ReadU32(c.SP + 68U);
        c.FP = m.ReadU32(c.SP + 64U);
        c.S7 = m.ReadU32(c.SP + 60U);
        c.S6 = m.ReadU32(c.SP + 56U);
        c.S5 = m.ReadU32(c.SP + 52U);
        c.S4 = m.ReadU32(c.SP + 48U);
        c.S3 = m.ReadU32(c.SP + 44U);
        c.S2 = m.ReadU32(c.SP + 40U);
        c.S1 = m.ReadU32(c.SP + 36U);
        c.S0 = m.ReadU32(c.SP + 32U);
        c.SP = (uint)((c.SP + 72U));
    }

    /// <summary>
    /// Sixth table case: A1 and A2 are fetched through the pointers at SP+24 and SP+28.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007EF7C(CpuContext c, IMemory m) {
        c.T0 = m.ReadU32(c.SP + 24U);
        c.A3 = m.ReadU32(c.SP + 28U);
        c.A1 = m.ReadU32(c.T0);
        c.A2 = m.ReadU32(c.A3);
        c.A0 = c.S0;
        c.RA = 2148003732U;
        Dispatcher.Call(c, m, 2148036168U);
        if (c.V0 != 0U) {
        c.S4 = 0U;
        }
        c.A3 = m.ReadU8(c.SP + 16U);
        c.T0 = m.ReadU32(c.SP + 72U);
        c.V0 = 1U;
        m.WriteU8(c.T0 + 58U, (byte)c.A3);
        m.WriteU16(c.T0 + 56U, (ushort)c.S4);
        m.WriteU8(c.S1 + 609U, (byte)c.S3);
        m.WriteU8(c.S1 + 610U, (byte)c.FP);
        if (c.FP == c.V0) {
            m.WriteU32(c.S1 + 4U, c.S7);
        } else {
        m.WriteU32(c.S1 + 4U, c.S7);
        m.WriteU8(c.S1 + 605U, (byte)c.FP);
        m.WriteU8(c.S1 + 611U, (byte)c.ZR);
        }
        c.RA = m.ReadU32(c.SP + 68U);
        c.FP = m.ReadU32(c.SP + 64U);
        c.S7 = m.ReadU32(c.SP + 60U);
        c.S6 = m.ReadU32(c.SP + 56U);
        c.S5 = m.ReadU32(c.SP + 52U);
        c.S4 = m.ReadU32(c.SP + 48U);
        c.S3 = m.ReadU32(c.SP + 44U);
        c.S2 = m.ReadU32(c.SP + 40U);
        c.S1 = m.ReadU32(c.SP + 36U);
        c.S0 = m.ReadU32(c.SP + 32U);
        c.SP = (uint)((c.SP + 72U));
    }

    /// <summary>
    /// Seventh table case: same arguments as entry_8007EF7C, different routine.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007EF9C(CpuContext c, IMemory m) {
        c.T0 = m.ReadU32(c.SP + 24U);
        c.A3 = m.ReadU32(c.SP + 28U);
        c.A1 = m.ReadU32(c.T0);
        c.A2 = m.ReadU32(c.A3);
        c.A0 = c.S0;
        c.RA = 2148003764U;
        Dispatcher.Call(c, m, 2148036184U);
        if (c.V0 != 0U) {
        c.S4 = 0U;
        }
        c.A3 = m.ReadU8(c.SP + 16U);
        c.T0 = m.ReadU32(c.SP + 72U);
        c.V0 = 1U;
        m.WriteU8(c.T0 + 58U, (byte)c.A3);
        m.WriteU16(c.T0 + 56U, (ushort)c.S4);
        m.WriteU8(c.S1 + 609U, (byte)c.S3);
        m.WriteU8(c.S1 + 610U, (byte)c.FP);
        if (c.FP == c.V0) {
            m.WriteU32(c.S1 + 4U, c.S7);
        } else {
        m.WriteU32(c.S1 + 4U, c.S7);
        m.WriteU8(c.S1 + 605U, (byte)c.FP);
        m.WriteU8(c.S1 + 611U, (byte)c.ZR);
        }
        c.RA = m.ReadU32(c.SP + 68U);
        c.FP = m.ReadU32(c.SP + 64U);
        c.S7 = m.ReadU32(c.SP + 60U);
        c.S6 = m.ReadU32(c.SP + 56U);
        c.S5 = m.ReadU32(c.SP + 52U);
        c.S4 = m.ReadU32(c.SP + 48U);
        c.S3 = m.ReadU32(c.SP + 44U);
        c.S2 = m.ReadU32(c.SP + 40U);
        c.S1 = m.ReadU32(c.SP + 36U);
        c.S0 = m.ReadU32(c.SP + 32U);
        c.SP = (uint)((c.SP + 72U));
    }

    /// <summary>
    /// Takes a 40-byte block from the cursor word at 2149384192 - 27668, links it at A1+2, fills
    /// its fields from the source at A0 and A2, advances the cursor by 40, and leaves block+4 in
    /// V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func320(CpuContext c, IMemory m) {
        c.T0 = c.A0;
        // The partial-word read merges bytes from A1+2 into V1, and that value is copied into the
        // new block at +2.
        c.V1 = m.ReadWordLeft(c.V1, c.A1 + 2U);
        c.T1 = 2149384192U;
        c.A3 = m.ReadU32(c.T1 - 27668U);
        c.V0 = 9U;
        // Byte 9 goes into block+3 before the partial store at +2, which follows it in program
        // order.
        m.WriteU8(c.A3 + 3U, (byte)c.V0);
        m.WriteWordLeft(c.A3 + 2U, c.V1);
        c.V0 = (uint)((c.A3 << 8));
        // Writes the block address shifted left by 8 back at A1+2, so A1's link now refers to the
        // new block.
        m.WriteWordLeft(c.A1 + 2U, c.V0);
        c.V0 = m.ReadU8(c.T0 + 15U);
        // A1 is 5888 when the byte at source+15 is nonzero, otherwise 3840; both branches set 5888
        // first.
        if (c.V0 != 0U) {
        c.A1 = 5888U;
        } else {
        c.A1 = 5888U;
        c.A1 = 3840U;
        }
        c.V0 = 738197504U;
        c.V1 = m.ReadU16(c.T0 + 20U);
        // The XOR with 738197504 is applied to A2 before it is stored as block+4.
        c.V0 = c.A2 ^ c.V0;
        m.WriteU32(c.A3 + 4U, c.V0);
        m.WriteU16(c.A3 + 12U, (ushort)c.V1);
        c.A0 = m.ReadU16(c.T0 + 16U);
        c.V0 = (uint)((c.A3 + 40U));
        // The cursor advances by exactly the 40 bytes the block uses, so consecutive calls hand
        // out adjacent blocks.
        m.WriteU32(c.T1 - 27668U, c.V0);
        m.WriteU16(c.A3 + 14U, (ushort)c.A0);
        c.A0 = m.ReadU16(c.T0 + 18U);
        // Derived halfwords from V1 = source+20, e.g. V1 = 100 with the flag set: +20 = 115, +28 =
        // 5988, +36 = 100 + 5903 = 6003. With the flag clear, +28 = 3940 and +36 = 3955. Each is
        // truncated to 16 bits.
        c.V0 = (uint)((c.V1 + 15U));
        m.WriteU16(c.A3 + 20U, (ushort)c.V0);
        c.V0 = (uint)((c.V1 + c.A1));
        m.WriteU16(c.A3 + 28U, (ushort)c.V0);
        c.V0 = (uint)((c.A1 | 15U));
        c.V1 = (uint)((c.V1 + c.V0));
        // V0 returns the address of block+4, not the block start.
        c.V0 = (uint)((c.A3 + 4U));
        m.WriteU16(c.A3 + 36U, (ushort)c.V1);
        m.WriteU16(c.A3 + 22U, (ushort)c.A0);
    }

    /// <summary>
    /// Stores A1 at A0, A2 at A0+16 and the low byte of A3 at A0+35, with no reads.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenuarcade_func40(CpuContext c, IMemory m) {
        m.WriteU32(c.A0, c.A1);
        m.WriteU32(c.A0 + 16U, c.A2);
        m.WriteU8(c.A0 + 35U, (byte)c.A3);
    }

    /// <summary>
    /// Writes scaled and packed halfwords into the block at A0 from A1, A2, A3 and a fifth argument
    /// on the stack at SP+16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenuarcade_func41(CpuContext c, IMemory m) {
        // Shifts are arithmetic, so negative inputs round down. For example, A3 = 64 gives 16 at
        // +8 and 4 at +32.
        c.V0 = (uint)(((int)c.A3 >> 2));
        c.A3 = (uint)(((int)c.A3 >> 4));
        m.WriteU16(c.A0 + 4U, (ushort)c.A1);
        c.A1 = (uint)(((int)c.A1 >> 6));
        m.WriteU16(c.A0 + 6U, (ushort)c.A2);
        c.A2 = (uint)(((int)c.A2 >> 8));
        // A2 loses its low 8 bits and moves up 4, so it lands above the 4 bits kept from A1 >> 6
        // only when A1 >> 6 is below 16.
        c.A2 = (uint)((c.A2 << 4));
        m.WriteU16(c.A0 + 8U, (ushort)c.V0);
        m.WriteU16(c.A0 + 32U, (ushort)c.A3);
        c.V0 = m.ReadU32(c.SP + 16U);
        // Example: A1 = 1024, A2 = 512 gives 16 | 32 = 48 at +12, while +4 and +6 keep the
        // unshifted 1024 and 512.
        c.A1 = c.A1 | c.A2;
        m.WriteU16(c.A0 + 12U, (ushort)c.A1);
        // The stack word read into V0 is stored, truncated to 16 bits, at +10.
        m.WriteU16(c.A0 + 10U, (ushort)c.V0);
    }
}
