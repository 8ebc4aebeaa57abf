/*
 * Two routines that step through a count of entries read from a structure passed in A0, and give
 * each entry a fade level from 0 to 15. For each step they build packed 24-bit colours by scaling
 * per-channel bytes with that level, and fill four-halfword coordinate records returned by guest
 * routines 0x8007D024 and 0x8007F7F4. Both use the CpuContext registers and the IMemory stack
 * frame: they save callee-saved registers on entry, keep loop state in S registers and stack slots
 * across Dispatcher.Call, and restore everything before returning. Several divisions by 15 are
 * done with a multiply-high by 0x88888889, an add of the dividend, an arithmetic shift by 3, and a
 * subtract of the dividend's sign.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>
    /// Takes a structure pointer in A0, an argument in A1 that is kept for later calls, and a
    /// second structure pointer in A2 (held in FP). The step count is the signed halfword at
    /// A0+0x3E. Each step makes a span of three colour shades and, when room remains, a second
    /// record whose offset grows with the square of the remaining fade. The last step also produces
    /// two extra calls that use a fixed guest address.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80012948(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // Opens a 0x160-byte frame. Slots 0x118..0x134 keep values across the calls in the loop,
        // and the caller's argument slot at SP+0x164 keeps A1.
        c.SP = (c.SP - 0x160u);
        m.WriteU32(c.SP + 0x140u, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 0x15Cu, c.RA);
        m.WriteU32(c.SP + 0x158u, c.FP);
        m.WriteU32(c.SP + 0x154u, c.S7);
        m.WriteU32(c.SP + 0x150u, c.S6);
        m.WriteU32(c.SP + 0x14Cu, c.S5);
        m.WriteU32(c.SP + 0x148u, c.S4);
        m.WriteU32(c.SP + 0x144u, c.S3);
        m.WriteU32(c.SP + 0x13Cu, c.S1);
        m.WriteU32(c.SP + 0x138u, c.S0);
        m.WriteU32(c.SP + 0x164u, c.A1);
        // S6 is the number of steps and also the divisor for every per-step position. When it is
        // zero or negative, the loop body never runs.
        c.S6 = (uint)(short)m.ReadU16(c.S2 + 0x3Eu);
        c.FP = c.A2;
        m.WriteU32(c.FP + 0x10u, c.A1);
        c.A1 = m.ReadU32(c.S2 + 0x10u);
        c.A0 = c.FP;
        // Every guest call sets RA to the address the callee would return to, then jumps through
        // the dispatcher. Any caller-saved register (V, A, T, LO, HI) may differ afterwards, so
        // values that must survive are kept in S registers or on the stack.
        c.RA = 0x80012994u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA80u);
        // The mask 0xFF9FFFFF clears bits 21 and 22 of the word at FP+0xC. The low two bits of the
        // signed byte at S2+0 are then put there. For example, byte 6 gives (6&3)<<21 = 0x400000.
        c.A0 = 0xFF9F0000u;
        c.A0 = (c.A0 | 0xFFFFu);
        c.V1 = m.ReadU32(c.FP + 0xCu);
        c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 0x0u);
        c.V1 = (c.V1 & c.A0);
        c.V0 = (c.V0 & 0x3u);
        c.V0 = (c.V0 << 21);
        c.V1 = (c.V1 | c.V0);
        m.WriteU32(c.FP + 0xCu, c.V1);
        c.A1 = (uint)(short)m.ReadU16(c.S2 + 0x6u);
        // This is a signed division guarded against a zero divisor. The INT_MIN / -1 case is
        // special-cased to quotient 0x80000000 and remainder 0, so the C# division cannot throw.
        if (c.S6 != 0u) {
            {
                if (c.A1 == 2147483648u && c.S6 == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.A1 / (int)c.S6);
                    c.HI = (uint)((int)c.A1 % (int)c.S6);
                }
            }
        }
        // A1 becomes halfword(S2+6)/count. The value minus one is kept at 0x12C and is later
        // written as the third halfword of each record.
        c.A1 = c.LO;
        // The three channel bytes at S2+0x1C..0x1E are saved on the stack because every temporary
        // register is reused around the guest calls in the loop.
        c.T4 = ((uint)m.ReadU8(c.S2 + 0x1Cu));
        m.WriteU32(c.SP + 0x118u, c.T4);
        c.T4 = ((uint)m.ReadU8(c.S2 + 0x1Du));
        c.S5 = 0u;
        m.WriteU32(c.SP + 0x11Cu, c.T4);
        c.T4 = ((uint)m.ReadU8(c.S2 + 0x1Eu));
        c.S7 = 0x88880000u;
        m.WriteU32(c.SP + 0x120u, c.T4);
        // Slot 0x134 starts as the signed halfword at S2+2. After each accepted extra record it
        // moves to S1+S3+1, and an extra record is only emitted when the new start lies beyond it.
        c.T4 = (uint)(short)m.ReadU16(c.S2 + 0x2u);
        c.S7 = (c.S7 | 0x8889u);
        m.WriteU32(c.SP + 0x134u, c.T4);
        // Slot 0x130 = halfword(S2+4) + halfword(S2+8) + signed byte(S2+0xC) + 3. It is passed as
        // A3 to 0x8006AC90.
        c.V1 = (uint)(short)m.ReadU16(c.S2 + 0x4u);
        c.A0 = (uint)(short)m.ReadU16(c.S2 + 0x8u);
        c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 0xCu);
        c.V1 = (c.V1 + c.A0);
        c.V0 = (c.V0 + 0x3u);
        c.V1 = (c.V1 + c.V0);
        m.WriteU32(c.SP + 0x130u, c.V1);
        c.A1 = (c.A1 - 0x1u);
        m.WriteU32(c.SP + 0x12Cu, c.A1);
        // S5 counts steps from 0 while it is below S6 in signed order. One exit is this count
        // check; the other is a negative level below.
        while (true) {
            c.V0 = (uint)((int)(c.S5) < (int)(c.S6) ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            // S1 = signedbyte(S2+1)*step/count. The level is S0 = halfword(S2+0x30) - S1. For
            // example, with a byte of 20, a count of 4, step 2 and a halfword of 12: S1 = 40/4 =
            // 10 and S0 = 2.
            c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 0x1u);
            long lprod16;
            lprod16 = unchecked((long)(int)(c.V0) * (long)(int)(c.S5));
            c.LO = (uint)lprod16;
            c.HI = (uint)(lprod16 >> 32);
            c.V1 = c.LO;
            if (c.S6 != 0u) {
                {
                    if (c.V1 == 2147483648u && c.S6 == uint.MaxValue) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.V1 / (int)c.S6);
                        c.HI = (uint)((int)c.V1 % (int)c.S6);
                    }
                }
            }
            c.S1 = c.LO;
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 0x30u);
            c.S0 = (c.V0 - c.S1);
            // A negative level ends the whole loop, not just this step, so later steps are never
            // processed.
            if ((int)(c.S0) < 0) {
                c.V0 = (uint)((int)(c.S0) < 16 ? 1 : 0);
                break;
            }
            // The level is capped at 15 so the channel scaling below never goes past full value.
            c.V0 = (uint)((int)(c.S0) < 16 ? 1 : 0);
            if (c.V0 == 0) {
                c.S0 = 15u;
            }
            // Each channel is multiplied by the level and divided by 15 with the 0x88888889
            // high-multiply. For example, channel 200 at level 15: 3000/15 = 200; at level 6:
            // 1200/15 = 80.
            c.T4 = m.ReadU32(c.SP + 0x118u);
            long lprod17;
            lprod17 = unchecked((long)(int)(c.T4) * (long)(int)(c.S0));
            c.LO = (uint)lprod17;
            c.HI = (uint)(lprod17 >> 32);
            c.V1 = c.LO;
            c.T4 = m.ReadU32(c.SP + 0x11Cu);
            long lprod18;
            lprod18 = unchecked((long)(int)(c.T4) * (long)(int)(c.S0));
            c.LO = (uint)lprod18;
            c.HI = (uint)(lprod18 >> 32);
            c.A1 = c.LO;
            long lprod19;
            lprod19 = unchecked((long)(int)(c.V1) * (long)(int)(c.S7));
            c.LO = (uint)lprod19;
            c.HI = (uint)(lprod19 >> 32);
            c.T0 = c.HI;
            long lprod20;
            lprod20 = unchecked((long)(int)(c.A1) * (long)(int)(c.S7));
            c.LO = (uint)lprod20;
            c.HI = (uint)(lprod20 >> 32);
            c.A2 = c.HI;
            c.T4 = m.ReadU32(c.SP + 0x120u);
            long lprod21;
            lprod21 = unchecked((long)(int)(c.T4) * (long)(int)(c.S0));
            c.LO = (uint)lprod21;
            c.HI = (uint)(lprod21 >> 32);
            c.T1 = c.LO;
            // T2 = halfword(S2+6)*step/count. It is the step's offset that is later added to
            // halfword(S2+2) to make S4.
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 0x6u);
            long lprod22;
            lprod22 = unchecked((long)(int)(c.V0) * (long)(int)(c.S5));
            c.LO = (uint)lprod22;
            c.HI = (uint)(lprod22 >> 32);
            c.T2 = c.LO;
            long lprod23;
            lprod23 = unchecked((long)(int)(c.T1) * (long)(int)(c.S7));
            c.LO = (uint)lprod23;
            c.HI = (uint)(lprod23 >> 32);
            c.A0 = m.ReadU32(c.SP + 0x164u);
            c.T0 = (c.T0 + c.V1);
            c.T3 = c.HI;
            // T0, A3 and A2 now hold the red, green and blue quotients (bytes 0x1C, 0x1D, 0x1E).
            // The sign subtraction rounds toward zero for negative products.
            c.T0 = (uint)((int)c.T0 >> 3);
            c.V1 = (uint)((int)c.V1 >> 31);
            if (c.S6 != 0u) {
                {
                    if (c.T2 == 2147483648u && c.S6 == uint.MaxValue) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.T2 / (int)c.S6);
                        c.HI = (uint)((int)c.T2 % (int)c.S6);
                    }
                }
            }
            c.T2 = c.LO;
            c.T0 = (c.T0 - c.V1);
            c.V1 = (uint)((int)c.T0 >> 1);
            c.A3 = (c.A2 + c.A1);
            c.A3 = (uint)((int)c.A3 >> 3);
            c.A1 = (uint)((int)c.A1 >> 31);
            c.A3 = (c.A3 - c.A1);
            // A1 packs the full-level colour as r | g<<8 | b<<16 and is the second argument to
            // 0x8007D024.
            c.A1 = (c.A3 << 8);
            c.A1 = (c.T0 | c.A1);
            c.T4 = 0x2000000u;
            c.T0 = (uint)((int)c.T0 >> 2);
            c.A2 = (c.T3 + c.T1);
            c.A2 = (uint)((int)c.A2 >> 3);
            c.T1 = (uint)((int)c.T1 >> 31);
            c.A2 = (c.A2 - c.T1);
            c.V0 = (c.A2 << 16);
            c.A1 = (c.A1 | c.V0);
            // V1 packs each channel shifted right by one (half value), and T0 below packs each
            // channel shifted right by two (quarter value). Both get bit 25 (0x2000000) set and
            // are stored at 0x124 and 0x128.
            c.V0 = (uint)((int)c.A3 >> 1);
            c.V0 = (c.V0 << 8);
            c.V1 = (c.V1 | c.V0);
            c.V0 = (uint)((int)c.A2 >> 1);
            c.V0 = (c.V0 << 16);
            c.V1 = (c.V1 | c.V0);
            c.T4 = (c.V1 | c.T4);
            c.A3 = (uint)((int)c.A3 >> 2);
            c.A3 = (c.A3 << 8);
            c.T0 = (c.T0 | c.A3);
            c.A2 = (uint)((int)c.A2 >> 2);
            c.A2 = (c.A2 << 16);
            c.T0 = (c.T0 | c.A2);
            m.WriteU32(c.SP + 0x124u, c.T4);
            c.T4 = 0x2000000u;
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 0x2u);
            c.T4 = (c.T0 | c.T4);
            m.WriteU32(c.SP + 0x128u, c.T4);
            // S4 = halfword(S2+2) + T2 is the step's base coordinate, used for the span record,
            // the centring below, and the extra record.
            c.S4 = (c.V0 + c.T2);
            c.RA = 0x80012B80u;
            // A0 is the A1 argument saved on entry. The returned V0 is treated as a pointer to
            // four halfwords. It gets S4 at +0, halfword(S2+4)+halfword(S2+8) at +2, the saved
            // count-based value at +4, and 2 at +6.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007D024u);
            c.A0 = (c.SP + 0x18u);
            c.A1 = c.S5;
            m.WriteU16(c.V0, (ushort)(c.S4));
            c.A2 = m.ReadU16(c.S2 + 0x4u);
            c.A3 = m.ReadU16(c.S2 + 0x8u);
            c.T4 = m.ReadU16(c.SP + 0x12Cu);
            c.V1 = 2u;
            m.WriteU16(c.V0 + 0x6u, (ushort)(c.V1));
            c.A2 = (c.A2 + c.A3);
            m.WriteU16(c.V0 + 0x4u, (ushort)(c.T4));
            m.WriteU16(c.V0 + 0x2u, (ushort)(c.A2));
            // Fills the 0x18 stack buffer for this step number. That buffer is then passed to
            // 0x8006AD3C with the signed byte at S2+0xB, and the result, kept in S3, is treated as
            // a width.
            c.RA = 0x80012BB0u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80011BB0u);
            c.A0 = c.FP;
            c.A2 = (uint)(sbyte)m.ReadU8(c.S2 + 0xBu);
            c.A1 = (c.SP + 0x18u);
            c.RA = 0x80012BC0u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006AD3Cu);
            c.S3 = c.V0;
            // S1 = S4 - S3/2 - 1 starts the width S3 centred on S4. For example, S4 = 100 and S3 =
            // 20 give S1 = 89.
            c.V0 = (uint)((int)c.S3 >> 1);
            c.V0 = (c.S4 - c.V0);
            c.T4 = m.ReadU32(c.SP + 0x134u);
            c.S1 = (c.V0 - 0x1u);
            // The extra record is made only when the stored end in slot 0x134 is below S1
            // (signed), so consecutive spans are skipped where they would overlap.
            c.V0 = (uint)((int)c.T4 < (int)c.S1 ? 1 : 0);
            if (c.V0 == 0) {
                c.A0 = c.FP;
            } else {
                c.A0 = c.FP;
                c.T4 = m.ReadU32(c.SP + 0x124u);
                c.A1 = (c.SP + 0x18u);
                // The half-value colour is written to FP+0x14 before 0x8006AC90 runs. The fifth
                // argument, the signed byte at S2+0xB, goes in the stack argument slot at SP+0x10.
                m.WriteU32(c.FP + 0x14u, c.T4);
                c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 0xBu);
                c.A3 = m.ReadU32(c.SP + 0x130u);
                c.A2 = c.S1;
                m.WriteU32(c.SP + 0x10u, c.V0);
                c.RA = 0x80012C00u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006AC90u);
                // S0 becomes (15-level)^2/15, from 0 to 15. For example, level 15 gives 0, level 5
                // gives 100/15 = 6, and level 0 gives 225/15 = 15.
                c.V0 = 0xFu;
                c.S0 = (c.V0 - c.S0);
                long lprod27;
                lprod27 = unchecked((long)(int)(c.S0) * (long)(int)(c.S0));
                c.LO = (uint)lprod27;
                c.HI = (uint)(lprod27 >> 32);
                c.V1 = c.LO;
                long lprod28;
                lprod28 = unchecked((long)(int)(c.V1) * (long)(int)(c.S7));
                c.LO = (uint)lprod28;
                c.HI = (uint)(lprod28 >> 32);
                c.V0 = (c.S1 + c.S3);
                c.A0 = m.ReadU32(c.SP + 0x164u);
                c.A1 = m.ReadU32(c.SP + 0x128u);
                // The stored end is moved to S1 + S3 + 1, one past the span just used, for the
                // next overlap test.
                c.V0 = (c.V0 + 0x1u);
                m.WriteU32(c.SP + 0x134u, c.V0);
                c.T0 = c.HI;
                c.V0 = (c.T0 + c.V1);
                c.V0 = (uint)((int)c.V0 >> 3);
                c.V1 = (uint)((int)c.V1 >> 31);
                c.S0 = (c.V0 - c.V1);
                c.RA = 0x80012C48u;
                // Requests a record for the quarter-value colour. It gets S4 at +0 and +4, and
                // halfword(S2+4)+halfword(S2+8) at +6. Offset +2 gets halfword(S2+4) plus
                // halfword(S2+8)*S0/15, so it moves toward the +6 value as the fade shrinks.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007F7F4u);
                m.WriteU16(c.V0 + 0x4u, (ushort)(c.S4));
                m.WriteU16(c.V0, (ushort)(c.S4));
                c.V1 = (uint)(short)m.ReadU16(c.S2 + 0x8u);
                long lprod29;
                lprod29 = unchecked((long)(int)(c.V1) * (long)(int)(c.S0));
                c.LO = (uint)lprod29;
                c.HI = (uint)(lprod29 >> 32);
                c.V1 = c.LO;
                long lprod30;
                lprod30 = unchecked((long)(int)(c.V1) * (long)(int)(c.S7));
                c.LO = (uint)lprod30;
                c.HI = (uint)(lprod30 >> 32);
                c.A0 = m.ReadU16(c.S2 + 0x4u);
                c.T0 = c.HI;
                c.A1 = (c.T0 + c.V1);
                c.A1 = (uint)((int)c.A1 >> 3);
                c.V1 = (uint)((int)c.V1 >> 31);
                c.A1 = (c.A1 - c.V1);
                c.A0 = (c.A0 + c.A1);
                m.WriteU16(c.V0 + 0x2u, (ushort)(c.A0));
                c.V1 = m.ReadU16(c.S2 + 0x4u);
                c.A0 = m.ReadU16(c.S2 + 0x8u);
                c.V1 = (c.V1 + c.A0);
                m.WriteU16(c.V0 + 0x6u, (ushort)(c.V1));
            }
            // The last step (S5 == count-1) does two more calls with a fixed address in A1. These
            // are 0x8006AD3C with A2 = 1, then 0x8006AC90.
            c.V0 = (c.S6 - 0x1u);
            if (c.S5 != c.V0) {
                c.A0 = c.FP;
            } else {
                c.A0 = c.FP;
                c.A1 = 0x80100000u;
                c.A1 = (c.A1 - 0x7A54u);
                c.T4 = m.ReadU32(c.SP + 0x124u);
                c.A2 = 1u;
                m.WriteU32(c.FP + 0x14u, c.T4);
                c.RA = 0x80012CC4u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006AD3Cu);
                c.A0 = c.FP;
                c.A1 = 0x80100000u;
                c.A1 = (c.A1 - 0x7A54u);
                // A2 = halfword(S2+2) + halfword(S2+6) - returned width - 5, and A3 =
                // halfword(S2+4) + halfword(S2+8) - 2. Together they place the final call against
                // the right and bottom edges given by those fields.
                c.A2 = (uint)(short)m.ReadU16(c.S2 + 0x2u);
                c.T0 = (uint)(short)m.ReadU16(c.S2 + 0x6u);
                c.A3 = (uint)(short)m.ReadU16(c.S2 + 0x4u);
                c.T1 = (uint)(short)m.ReadU16(c.S2 + 0x8u);
                c.V1 = 1u;
                m.WriteU32(c.SP + 0x10u, c.V1);
                c.A2 = (c.A2 + c.T0);
                c.A2 = (c.A2 - c.V0);
                c.A2 = (c.A2 - 0x5u);
                c.A3 = (c.A3 + c.T1);
                c.A3 = (c.A3 - 0x2u);
                c.RA = 0x80012D00u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006AC90u);
            }
            c.S5 = (c.S5 + 0x1u);
            // Polls interrupts once per step.
            Irq.Poll(c, m);
        }
        // Restores the saved registers and frees the frame, undoing the prologue in reverse.
        c.RA = m.ReadU32(c.SP + 0x15Cu);
        c.FP = m.ReadU32(c.SP + 0x158u);
        c.S7 = m.ReadU32(c.SP + 0x154u);
        c.S6 = m.ReadU32(c.SP + 0x150u);
        c.S5 = m.ReadU32(c.SP + 0x14Cu);
        c.S4 = m.ReadU32(c.SP + 0x148u);
        c.S3 = m.ReadU32(c.SP + 0x144u);
        c.S2 = m.ReadU32(c.SP + 0x140u);
        c.S1 = m.ReadU32(c.SP + 0x13Cu);
        c.S0 = m.ReadU32(c.SP + 0x138u);
        c.SP = (c.SP + 0x160u);
    }
    /// <summary>
    /// Takes a structure pointer in A0 (held in S1), a caller argument in A1, and a set selector in
    /// A3. It walks signed halfword samples and, for each pair of consecutive accepted samples that
    /// are both non-negative, fills a record whose first point is the earlier sample's coordinates
    /// and whose second point is the current one. The colour fades toward 255 per channel as the
    /// level rises.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80012D38(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // Opens a 0x68-byte frame. Slots 0x18..0x34 hold temporaries around the guest call, 0x38
        // holds the previous Y, and 0x10 holds 255 minus the third channel.
        c.SP = (c.SP - 0x68u);
        m.WriteU32(c.SP + 0x44u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 0x5Cu, c.S7);
        // S7 (previous Y), T2 (previous X) and FP (previous sample's sign flag) start at zero. So
        // the first accepted sample can never produce a record.
        c.S7 = 0u;
        c.T2 = c.S7;
        m.WriteU32(c.SP + 0x60u, c.FP);
        m.WriteU32(c.SP + 0x64u, c.RA);
        m.WriteU32(c.SP + 0x58u, c.S6);
        m.WriteU32(c.SP + 0x54u, c.S5);
        m.WriteU32(c.SP + 0x50u, c.S4);
        m.WriteU32(c.SP + 0x4Cu, c.S3);
        m.WriteU32(c.SP + 0x48u, c.S2);
        m.WriteU32(c.SP + 0x40u, c.S0);
        m.WriteU32(c.SP + 0x6Cu, c.A1);
        // T7 is the signed halfword at S1+8, used both as a scale numerator and as a vertical
        // extent.
        c.T7 = (uint)(short)m.ReadU16(c.S1 + 0x8u);
        // A3 == 0 selects the bytes at 0x14..0x16, the divisor at 0x32 and the sample pointer at
        // 0x28. Any other value selects 0x18..0x1A, the pointer at 0x2C, and ten times the
        // halfword at 0x38, computed as ((v<<2)+v)<<1.
        if (c.A3 == 0) {
            c.FP = c.S7;
            c.T5 = m.ReadU8(c.S1 + 0x14u);
            c.T4 = m.ReadU8(c.S1 + 0x15u);
            c.T6 = m.ReadU8(c.S1 + 0x16u);
            c.T3 = (uint)(short)m.ReadU16(c.S1 + 0x32u);
            c.A0 = m.ReadU32(c.S1 + 0x28u);
        } else {
            c.FP = c.S7;
            c.T5 = m.ReadU8(c.S1 + 0x18u);
            c.T4 = m.ReadU8(c.S1 + 0x19u);
            c.T6 = m.ReadU8(c.S1 + 0x1Au);
            c.V1 = (uint)(short)m.ReadU16(c.S1 + 0x38u);
            c.A0 = m.ReadU32(c.S1 + 0x2Cu);
            c.V0 = (c.V1 << 2);
            c.V0 = (c.V0 + c.V1);
            c.T3 = (c.V0 << 1);
        }
        // The signed halfword at S1+0x40 is the sample count. When it is zero or negative, nothing
        // is read or emitted.
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 0x40u);
        c.V1 = m.ReadU16(c.S1 + 0x40u);
        if ((int)(c.V0) <= 0) {
            c.S3 = 0u;
        } else {
            c.S3 = 0u;
            c.T9 = 15u;
            c.S4 = 0x88880000u;
            c.S4 = (c.S4 | 0x8889u);
            c.T8 = 0xFFu;
            // These constants stay fixed during the loop: 15 as the top level, 255 as the channel
            // ceiling, and 255 minus the third channel, spilled to SP+0x10.
            c.S0 = (c.T8 - c.T6);
            m.WriteU32(c.SP + 0x10u, c.S0);
            // S6 walks the sample array two bytes per step. S5 grows by 250 (0xFA) per step and is
            // compared with halfword(S1+0x20).
            c.S6 = c.A0;
            c.S5 = c.S3;
            while (true) {
                c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 0x1u);
                long lprod31;
                lprod31 = unchecked((long)(int)(c.V0) * (long)(int)(c.S3));
                c.LO = (uint)lprod31;
                c.HI = (uint)(lprod31 >> 32);
                c.A2 = c.LO;
                // T0 is the count, taken again from the low 16 bits of V1 with sign extension, and
                // is the divisor for this step's position.
                c.V0 = (c.V1 << 16);
                c.T0 = (uint)((int)c.V0 >> 16);
                if (c.T0 != 0u) {
                    {
                        if (c.A2 == 2147483648u && c.T0 == uint.MaxValue) {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.A2 / (int)c.T0);
                            c.HI = (uint)((int)c.A2 % (int)c.T0);
                        }
                    }
                }
                c.V1 = c.LO;
                c.V0 = (uint)(short)m.ReadU16(c.S1 + 0x30u);
                c.V0 = (c.V0 - c.V1);
                // As in the routine above, a negative halfword(S1+0x30) - position ends the loop
                // entirely.
                if ((int)(c.V0) < 0) {
                    c.A3 = (c.T9 - c.V0);
                    break;
                }
                // A3 = 15 - (halfword(S1+0x30) - position), floored at 0 but not capped above.
                c.A3 = (c.T9 - c.V0);
                if ((int)(c.A3) >= 0) {
                    c.V0 = (c.T8 - c.T5);
                } else {
                    c.V0 = (c.T8 - c.T5);
                    c.A3 = 0u;
                }
                // Each channel becomes base + (255-base)*A3/15. For example, base 100 gives 100 at
                // A3 = 0, 100 + 155*6/15 = 162 at A3 = 6, and 255 at A3 = 15.
                long lprod32;
                lprod32 = unchecked((long)(int)(c.V0) * (long)(int)(c.A3));
                c.LO = (uint)lprod32;
                c.HI = (uint)(lprod32 >> 32);
                c.V0 = c.LO;
                long lprod33;
                lprod33 = unchecked((long)(int)(c.V0) * (long)(int)(c.S4));
                c.LO = (uint)lprod33;
                c.HI = (uint)(lprod33 >> 32);
                c.S2 = c.HI;
                c.A0 = (c.T8 - c.T4);
                long lprod34;
                lprod34 = unchecked((long)(int)(c.A0) * (long)(int)(c.A3));
                c.LO = (uint)lprod34;
                c.HI = (uint)(lprod34 >> 32);
                c.A0 = c.LO;
                c.S0 = m.ReadU32(c.SP + 0x10u);
                long lprod35;
                lprod35 = unchecked((long)(int)(c.S0) * (long)(int)(c.A3));
                c.LO = (uint)lprod35;
                c.HI = (uint)(lprod35 >> 32);
                c.A2 = c.LO;
                long lprod36;
                lprod36 = unchecked((long)(int)(c.A0) * (long)(int)(c.S4));
                c.LO = (uint)lprod36;
                c.HI = (uint)(lprod36 >> 32);
                c.A1 = (c.S2 + c.V0);
                c.A1 = (uint)((int)c.A1 >> 3);
                c.V1 = c.HI;
                c.V0 = (uint)((int)c.V0 >> 31);
                c.A1 = (c.A1 - c.V0);
                long lprod37;
                lprod37 = unchecked((long)(int)(c.A2) * (long)(int)(c.S4));
                c.LO = (uint)lprod37;
                c.HI = (uint)(lprod37 >> 32);
                c.A1 = (c.T5 + c.A1);
                c.V1 = (c.V1 + c.A0);
                c.V1 = (uint)((int)c.V1 >> 3);
                c.A0 = (uint)((int)c.A0 >> 31);
                c.V1 = (c.V1 - c.A0);
                c.V1 = (c.T4 + c.V1);
                c.V1 = (c.V1 << 8);
                c.A1 = (c.A1 | c.V1);
                // When halfword(S1+0x20) is below the running 250-per-step counter, this step is
                // skipped, and the previous point and flag stay as they were.
                c.V1 = (uint)(short)m.ReadU16(c.S1 + 0x20u);
                c.V1 = (uint)((int)(c.V1) < (int)(c.S5) ? 1 : 0);
                c.T1 = c.HI;
                c.V0 = (c.T1 + c.A2);
                c.V0 = (uint)((int)c.V0 >> 3);
                c.A2 = (uint)((int)c.A2 >> 31);
                c.V0 = (c.V0 - c.A2);
                c.V0 = (c.T6 + c.V0);
                c.V0 = (c.V0 << 16);
                if (c.V1 != 0u) {
                    c.T1 = (c.A1 | c.V0);
                } else {
                    c.T1 = (c.A1 | c.V0);
                    // The X offset is halfword(S1+6)*index/count. The sample is loaded signed from
                    // S6 and scaled as T7*sample/T3, with T3 from the selected set.
                    c.V0 = (uint)(short)m.ReadU16(c.S1 + 0x6u);
                    long lprod38;
                    lprod38 = unchecked((long)(int)(c.V0) * (long)(int)(c.S3));
                    c.LO = (uint)lprod38;
                    c.HI = (uint)(lprod38 >> 32);
                    c.V1 = c.LO;
                    if (c.T0 != 0u) {
                        {
                            if (c.V1 == 2147483648u && c.T0 == uint.MaxValue) {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)c.V1 / (int)c.T0);
                                c.HI = (uint)((int)c.V1 % (int)c.T0);
                            }
                        }
                    }
                    c.A2 = c.LO;
                    c.A1 = (uint)(short)m.ReadU16(c.S6);
                    long lprod39;
                    lprod39 = unchecked((long)(int)(c.T7) * (long)(int)(c.A1));
                    c.LO = (uint)lprod39;
                    c.HI = (uint)(lprod39 >> 32);
                    c.V1 = c.LO;
                    if (c.T3 != 0u) {
                        {
                            if (c.V1 == 2147483648u && c.T3 == uint.MaxValue) {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)c.V1 / (int)c.T3);
                                c.HI = (uint)((int)c.V1 % (int)c.T3);
                            }
                        }
                    }
                    c.A0 = c.LO;
                    // The scaled sample is multiplied by (15-A3)^2/15 and divided by 15 again, so
                    // it shrinks as A3 rises. For example, a scaled 30 with A3 = 10 gives 25/15 =
                    // 1, and 30*1/15 = 2.
                    c.V0 = (c.T9 - c.A3);
                    long lprod40;
                    lprod40 = unchecked((long)(int)(c.V0) * (long)(int)(c.V0));
                    c.LO = (uint)lprod40;
                    c.HI = (uint)(lprod40 >> 32);
                    c.V1 = c.LO;
                    long lprod41;
                    lprod41 = unchecked((long)(int)(c.V1) * (long)(int)(c.S4));
                    c.LO = (uint)lprod41;
                    c.HI = (uint)(lprod41 >> 32);
                    c.T0 = c.HI;
                    c.V0 = (c.T0 + c.V1);
                    c.V0 = (uint)((int)c.V0 >> 3);
                    c.V1 = (uint)((int)c.V1 >> 31);
                    c.V0 = (c.V0 - c.V1);
                    long lprod42;
                    lprod42 = unchecked((long)(int)(c.A0) * (long)(int)(c.V0));
                    c.LO = (uint)lprod42;
                    c.HI = (uint)(lprod42 >> 32);
                    c.A0 = c.LO;
                    long lprod43;
                    lprod43 = unchecked((long)(int)(c.A0) * (long)(int)(c.S4));
                    c.LO = (uint)lprod43;
                    c.HI = (uint)(lprod43 >> 32);
                    // The old X moves to S2, the old flag to A3, and the old Y to slot 0x38 before
                    // the new ones are computed. FP becomes 1 when the current sample is
                    // non-negative, because ~sample has its top bit set exactly then.
                    c.S2 = c.T2;
                    c.A1 = ~(0u | c.A1);
                    c.A3 = c.FP;
                    c.FP = (c.A1 >> 31);
                    c.V1 = (uint)(short)m.ReadU16(c.S1 + 0x4u);
                    c.V0 = (uint)(short)m.ReadU16(c.S1 + 0x2u);
                    // New Y = halfword(S1+4) + T7 - scaled value, and new X = halfword(S1+2) + X
                    // offset.
                    c.V1 = (c.V1 + c.T7);
                    m.WriteU32(c.SP + 0x38u, c.S7);
                    c.T2 = (c.V0 + c.A2);
                    c.T0 = c.HI;
                    c.V0 = (c.T0 + c.A0);
                    c.V0 = (uint)((int)c.V0 >> 3);
                    c.A0 = (uint)((int)c.A0 >> 31);
                    c.V0 = (c.V0 - c.A0);
                    // A record is emitted only after the first sample (index > 0) and only when
                    // both the previous and the current flags are 1.
                    if ((int)(c.S3) <= 0) {
                        c.S7 = (c.V1 - c.V0);
                    } else {
                        c.S7 = (c.V1 - c.V0);
                        c.V0 = (c.FP & c.A3);
                        if (c.V0 == 0) {
                            c.A1 = c.T1;
                        } else {
                            c.A1 = c.T1;
                            c.A0 = m.ReadU32(c.SP + 0x6Cu);
                            // T2..T9 are spilled because the guest call may overwrite them, and
                            // the loop still needs them. T2 is reloaded before it is written as
                            // the current X.
                            m.WriteU32(c.SP + 0x18u, c.T2);
                            m.WriteU32(c.SP + 0x1Cu, c.T3);
                            m.WriteU32(c.SP + 0x20u, c.T4);
                            m.WriteU32(c.SP + 0x24u, c.T5);
                            m.WriteU32(c.SP + 0x28u, c.T6);
                            m.WriteU32(c.SP + 0x2Cu, c.T7);
                            m.WriteU32(c.SP + 0x30u, c.T8);
                            m.WriteU32(c.SP + 0x34u, c.T9);
                            c.RA = 0x80012FCCu;
                            // A0 is the saved A1 argument and A1 is the faded colour. The returned
                            // record gets previous X at +0, previous Y at +2, current X at +4 and
                            // current Y at +6.
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007F7F4u);
                            m.WriteU16(c.V0, (ushort)(c.S2));
                            c.T2 = m.ReadU32(c.SP + 0x18u);
                            m.WriteU16(c.V0 + 0x4u, (ushort)(c.T2));
                            c.S0 = m.ReadU16(c.SP + 0x38u);
                            m.WriteU16(c.V0 + 0x6u, (ushort)(c.S7));
                            m.WriteU16(c.V0 + 0x2u, (ushort)(c.S0));
                            c.T9 = m.ReadU32(c.SP + 0x34u);
                            c.T8 = m.ReadU32(c.SP + 0x30u);
                            c.T7 = m.ReadU32(c.SP + 0x2Cu);
                            c.T6 = m.ReadU32(c.SP + 0x28u);
                            c.T5 = m.ReadU32(c.SP + 0x24u);
                            c.T4 = m.ReadU32(c.SP + 0x20u);
                            c.T3 = m.ReadU32(c.SP + 0x1Cu);
                        }
                    }
                }
                // Moves to the next sample. The count is re-read each pass, so a change to
                // halfword(S1+0x40) by a called routine changes the bound.
                c.S6 = (c.S6 + 0x2u);
                c.S3 = (c.S3 + 0x1u);
                c.V0 = (uint)(short)m.ReadU16(c.S1 + 0x40u);
                c.V1 = m.ReadU16(c.S1 + 0x40u);
                c.V0 = (uint)((int)(c.S3) < (int)(c.V0) ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.S5 = (c.S5 + 0xFAu);
                Irq.Poll(c, m);
            }
            c.S5 = (c.S5 + 0xFAu);
        }
        // Restores the saved registers and frees the 0x68-byte frame.
        c.RA = m.ReadU32(c.SP + 0x64u);
        c.FP = m.ReadU32(c.SP + 0x60u);
        c.S7 = m.ReadU32(c.SP + 0x5Cu);
        c.S6 = m.ReadU32(c.SP + 0x58u);
        c.S5 = m.ReadU32(c.SP + 0x54u);
        c.S4 = m.ReadU32(c.SP + 0x50u);
        c.S3 = m.ReadU32(c.SP + 0x4Cu);
        c.S2 = m.ReadU32(c.SP + 0x48u);
        c.S1 = m.ReadU32(c.SP + 0x44u);
        c.S0 = m.ReadU32(c.SP + 0x40u);
        c.SP = (c.SP + 0x68u);
    }
}
