/*
 * Runs part of one emulated routine over a register file (CpuContext) and a guest address space
 * (IMemory), with several entry points that each start at a different point but share the same
 * tail. The full path writes a few header bytes at S1 and V0. It then walks three fixed-stride
 * tables, calling a guest routine on each element through Dispatcher.Call. It makes four more
 * single calls on fixed addresses, restores S0–S4 and RA from the stack frame and pops 0x28 bytes.
 * The loop counters S2 and S1, the pointers S0, S3 and S4, and V0 carry state between the stages,
 * so a later entry point relies on the registers its caller has already set up.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Full-length entry point: it needs S1 and V0 to point at writable byte blocks, S0/S3 to
        /// form the first table's base, S2 to hold the starting count, and a saved frame already at
        /// SP.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8001067C(CpuContext c, IMemory m) {
            // These two stores use V1's low byte before V1 is overwritten on the next line, so
            // moving them below that line would store 2 instead.
            m.WriteU8(c.S1 + 0xB2u, (byte)c.V1);
            m.WriteU8(c.S1 + 0xB5u, (byte)c.V1);
            // From here the stores at V0+2 and V0+5 write the value 2; entry points that skip this
            // line write whatever V1 the caller left instead.
            c.V1 = 0x2u;
            m.WriteU8(c.S1 + 0x0u, (byte)c.A0);
            // Offsets 0xAE and 0xAF of the S1 block are cleared, while offsets 0xB2 and 0xB5 keep
            // the caller's V1 byte.
            m.WriteU8(c.S1 + 0xAEu, (byte)(sbyte)0b0);
            m.WriteU8(c.S1 + 0xAFu, (byte)(sbyte)0b0);
            // The V0 block gets bytes at offsets 1 to 5 and 7; offset 0 and offset 6 are left as
            // they were.
            m.WriteU8(c.V0 + 0x1u, (byte)(sbyte)0b0);
            m.WriteU8(c.V0 + 0x2u, (byte)c.V1);
            m.WriteU8(c.V0 + 0x3u, (byte)c.A0);
            m.WriteU8(c.V0 + 0x4u, (byte)(sbyte)0b0);
            m.WriteU8(c.V0 + 0x5u, (byte)c.V1);
            m.WriteU8(c.V0 + 0x7u, (byte)c.A0);
            // First table: runs while signed S2 < 2, so from S2 = 0 it visits two elements at
            // S0+S3 and S0+S3+0x4028; if S2 is already 2 or more it makes no calls.
            while (true) {
                c.V0 = (uint)((int)c.S2 < (int)0b10 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 0x801E0000u;
                    break;
                }
                // V0 is set to the same value on both the loop path and the exit path, so after
                // the loop V0 is 0x801E0000 however many iterations ran.
                c.V0 = 0x801E0000u;
                c.A0 = c.S0 + c.S3;
                // RA is set to the guest address just after the call before dispatching, following
                // the MIPS jump-and-link convention the called routine returns through.
                c.RA = 0x800106C0u;
                Dispatcher.Call(c, m, 0x80010798u);
                c.S0 = c.S0 + 0x4028u;
                c.S2 = c.S2 + 0x1u;
                // Irq.Poll runs once per iteration, so every pass through the loop gives it a
                // turn.
                Irq.Poll(c, m);
            }
            c.S2 = 0x0u;
            // S3 becomes 0x801E18E0, and the second loop reads its bound as a 16-bit value at
            // S3+6, that is 0x801E18E6.
            c.S3 = c.V0 + 0x18E0u;
            c.V0 = 0x801D0000u;
            // S1 = 0x801D0000 - 0x6720 = 0x801C98E0, the common base for the second and third
            // tables and the final calls.
            c.S1 = c.V0 - 0x6720u;
            c.S0 = 0x218u;
            while (true) {
                // The bound is read again on every iteration rather than cached, so a change to
                // that halfword made by the called routine affects the loop. A zero halfword gives
                // no iterations, since a zero-extended 16-bit value is never negative as an int.
                c.V0 = (uint)m.ReadU16(c.S3 + 0x6u);
                c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 0x801D0000u;
                    break;
                }
                c.V0 = 0x801D0000u;
                // Element address is base + 0x218 + i*0x24: the first is 0x801C9AF8 and the second
                // 0x801C9B1C.
                c.A0 = c.S0 + c.S1;
                c.RA = 0x800106FCu;
                Dispatcher.Call(c, m, 0x8005DD68u);
                c.S0 = c.S0 + 0x24u;
                c.S2 = c.S2 + 0x1u;
                Irq.Poll(c, m);
            }
            c.S2 = 0x0u;
            // S4 = 0x801C98E0 again, derived from V0 rather than copied from S1.
            c.S4 = c.V0 - 0x6720u;
            c.S3 = 0x1418u;
            while (true) {
                // Outer loop of the third table runs six rows, from S2 = 0 to 5.
                c.V0 = (uint)((int)c.S2 < (int)0b110 ? 1 : 0);
                if (c.V0 == 0) {
                    c.S1 = 0x0u;
                    break;
                }
                c.S1 = 0x0u;
                // Row start is S4+S3: row 0 begins at 0x801C98E0 + 0x1418 = 0x801CACF8.
                c.S0 = c.S3 + c.S4;
                while (true) {
                    // Inner loop makes ten calls per row with a 0xA4 stride; 10 * 0xA4 = 0x668
                    // equals the row step, so the 60 elements lie back to back with no gaps.
                    c.V0 = (uint)((int)c.S1 < (int)0b1010 ? 1 : 0);
                    if (c.V0 == 0)
                        break;
                    c.A0 = c.S0;
                    c.RA = 0x80010738u;
                    Dispatcher.Call(c, m, 0x8005DE1Cu);
                    c.S0 = c.S0 + 0xA4u;
                    c.S1 = c.S1 + 0x1u;
                    Irq.Poll(c, m);
                }
                // After six rows S3 has reached 0x1418 + 6*0x668 = 0x3A88, the first offset passed
                // to the calls below.
                c.S3 = c.S3 + 0x668u;
                c.S2 = c.S2 + 0x1u;
                Irq.Poll(c, m);
            }
            c.S0 = 0x801D0000u;
            c.S0 = c.S0 - 0x6720u;
            // The three offsets 0x3A88, 0x3B2C and 0x3BD0 are 0xA4 apart, so these are three more
            // blocks of the same size placed just after the 60-element grid, each passed to
            // 0x8005E07C.
            c.A0 = c.S0 + 0x3A88u;
            c.RA = 0x80010760u;
            Dispatcher.Call(c, m, 0x8005E07Cu);
            c.A0 = c.S0 + 0x3B2Cu;
            c.RA = 0x80010768u;
            Dispatcher.Call(c, m, 0x8005E07Cu);
            c.A0 = c.S0 + 0x3BD0u;
            c.RA = 0x80010770u;
            Dispatcher.Call(c, m, 0x8005E07Cu);
            // A0 = 0x801C98E0 + 0xB8 = 0x801C9998 for the last call before returning.
            c.A0 = c.S0 + 0xB8u;
            c.RA = 0x80010778u;
            Dispatcher.Call(c, m, 0x800107B4u);
            // Restores the callee-saved registers and RA from the slots at SP+0x10 to SP+0x24;
            // this only works if code before this entry point stored them there.
            c.RA = m.ReadU32(c.SP + 0x24u);
            c.S4 = m.ReadU32(c.SP + 0x20u);
            c.S3 = m.ReadU32(c.SP + 0x1Cu);
            c.S2 = m.ReadU32(c.SP + 0x18u);
            c.S1 = m.ReadU32(c.SP + 0x14u);
            c.S0 = m.ReadU32(c.SP + 0x10u);
            // Pops the 0x28-byte frame; any entry point that is reached without that frame in
            // place leaves SP wrong for the caller.
            c.SP = c.SP + 0x28u;
        }
        /// <summary>
        /// Starts after the S1+0, S1+0xB2 and S1+0xB5 stores and after V1 is set to 2; from here on
        /// it runs the same steps as entry_8001067C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8001068C(CpuContext c, IMemory m) {
            m.WriteU8(c.S1 + 0xAEu, (byte)(sbyte)0b0);
            m.WriteU8(c.S1 + 0xAFu, (byte)(sbyte)0b0);
            m.WriteU8(c.V0 + 0x1u, (byte)(sbyte)0b0);
            // Here V1 is not forced to 2, so offsets 2 and 5 receive the low byte of whatever V1
            // the caller passed.
            m.WriteU8(c.V0 + 0x2u, (byte)c.V1);
            m.WriteU8(c.V0 + 0x3u, (byte)c.A0);
            m.WriteU8(c.V0 + 0x4u, (byte)(sbyte)0b0);
            m.WriteU8(c.V0 + 0x5u, (byte)c.V1);
            m.WriteU8(c.V0 + 0x7u, (byte)c.A0);
            // Same two-element walk with stride 0x4028, starting from the caller's S2, S0 and S3.
            while (true) {
                c.V0 = (uint)((int)c.S2 < (int)0b10 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 0x801E0000u;
                    break;
                }
                c.V0 = 0x801E0000u;
                c.A0 = c.S0 + c.S3;
                c.RA = 0x800106C0u;
                Dispatcher.Call(c, m, 0x80010798u);
                c.S0 = c.S0 + 0x4028u;
                c.S2 = c.S2 + 0x1u;
                Irq.Poll(c, m);
            }
            c.S2 = 0x0u;
            c.S3 = c.V0 + 0x18E0u;
            c.V0 = 0x801D0000u;
            c.S1 = c.V0 - 0x6720u;
            c.S0 = 0x218u;
            while (true) {
                // The bound halfword at 0x801E18E6 is read again on each pass, as in the full
                // entry point.
                c.V0 = (uint)m.ReadU16(c.S3 + 0x6u);
                c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 0x801D0000u;
                    break;
                }
                c.V0 = 0x801D0000u;
                c.A0 = c.S0 + c.S1;
                c.RA = 0x800106FCu;
                Dispatcher.Call(c, m, 0x8005DD68u);
                c.S0 = c.S0 + 0x24u;
                c.S2 = c.S2 + 0x1u;
                Irq.Poll(c, m);
            }
            c.S2 = 0x0u;
            c.S4 = c.V0 - 0x6720u;
            c.S3 = 0x1418u;
            while (true) {
                c.V0 = (uint)((int)c.S2 < (int)0b110 ? 1 : 0);
                if (c.V0 == 0) {
                    c.S1 = 0x0u;
                    break;
                }
                c.S1 = 0x0u;
                c.S0 = c.S3 + c.S4;
                while (true) {
                    c.V0 = (uint)((int)c.S1 < (int)0b1010 ? 1 : 0);
                    if (c.V0 == 0)
                        break;
                    c.A0 = c.S0;
                    c.RA = 0x80010738u;
                    // Inner calls step through the 60 contiguous 0xA4-byte elements, ten per row.
                    Dispatcher.Call(c, m, 0x8005DE1Cu);
                    c.S0 = c.S0 + 0xA4u;
                    c.S1 = c.S1 + 0x1u;
                    Irq.Poll(c, m);
                }
                c.S3 = c.S3 + 0x668u;
                c.S2 = c.S2 + 0x1u;
                Irq.Poll(c, m);
            }
            c.S0 = 0x801D0000u;
            c.S0 = c.S0 - 0x6720u;
            c.A0 = c.S0 + 0x3A88u;
            c.RA = 0x80010760u;
            Dispatcher.Call(c, m, 0x8005E07Cu);
            c.A0 = c.S0 + 0x3B2Cu;
            c.RA = 0x80010768u;
            Dispatcher.Call(c, m, 0x8005E07Cu);
            c.A0 = c.S0 + 0x3BD0u;
            c.RA = 0x80010770u;
            Dispatcher.Call(c, m, 0x8005E07Cu);
            c.A0 = c.S0 + 0xB8u;
            c.RA = 0x80010778u;
            Dispatcher.Call(c, m, 0x800107B4u);
            // Same frame teardown; SP+0x10 to SP+0x24 must hold the saved registers.
            c.RA = m.ReadU32(c.SP + 0x24u);
            c.S4 = m.ReadU32(c.SP + 0x20u);
            c.S3 = m.ReadU32(c.SP + 0x1Cu);
            c.S2 = m.ReadU32(c.SP + 0x18u);
            c.S1 = m.ReadU32(c.SP + 0x14u);
            c.S0 = m.ReadU32(c.SP + 0x10u);
            c.SP = c.SP + 0x28u;
        }
        /// <summary>
        /// Enters at the V0+2 store and leaves the S1 block and V0+1 untouched; V1 and A0 come from
        /// the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_80010698(CpuContext c, IMemory m) {
            m.WriteU8(c.V0 + 0x2u, (byte)c.V1);
            m.WriteU8(c.V0 + 0x3u, (byte)c.A0);
            m.WriteU8(c.V0 + 0x4u, (byte)(sbyte)0b0);
            m.WriteU8(c.V0 + 0x5u, (byte)c.V1);
            m.WriteU8(c.V0 + 0x7u, (byte)c.A0);
            // With S2 starting at 0 this makes two calls to 0x80010798, at S0+S3 and S0+S3+0x4028.
            while (true) {
                c.V0 = (uint)((int)c.S2 < (int)0b10 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 0x801E0000u;
                    break;
                }
                c.V0 = 0x801E0000u;
                c.A0 = c.S0 + c.S3;
                c.RA = 0x800106C0u;
                Dispatcher.Call(c, m, 0x80010798u);
                c.S0 = c.S0 + 0x4028u;
                c.S2 = c.S2 + 0x1u;
                Irq.Poll(c, m);
            }
            c.S2 = 0x0u;
            c.S3 = c.V0 + 0x18E0u;
            c.V0 = 0x801D0000u;
            c.S1 = c.V0 - 0x6720u;
            c.S0 = 0x218u;
            while (true) {
                // If the halfword at 0x801E18E6 holds 3, the loop calls 0x8005DD68 on 0x801C9AF8,
                // 0x801C9B1C and 0x801C9B40.
                c.V0 = (uint)m.ReadU16(c.S3 + 0x6u);
                c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 0x801D0000u;
                    break;
                }
                c.V0 = 0x801D0000u;
                c.A0 = c.S0 + c.S1;
                c.RA = 0x800106FCu;
                Dispatcher.Call(c, m, 0x8005DD68u);
                c.S0 = c.S0 + 0x24u;
                c.S2 = c.S2 + 0x1u;
                Irq.Poll(c, m);
            }
            c.S2 = 0x0u;
            c.S4 = c.V0 - 0x6720u;
            c.S3 = 0x1418u;
            while (true) {
                c.V0 = (uint)((int)c.S2 < (int)0b110 ? 1 : 0);
                if (c.V0 == 0) {
                    c.S1 = 0x0u;
                    break;
                }
                c.S1 = 0x0u;
                c.S0 = c.S3 + c.S4;
                while (true) {
                    c.V0 = (uint)((int)c.S1 < (int)0b1010 ? 1 : 0);
                    if (c.V0 == 0)
                        break;
                    c.A0 = c.S0;
                    c.RA = 0x80010738u;
                    Dispatcher.Call(c, m, 0x8005DE1Cu);
                    c.S0 = c.S0 + 0xA4u;
                    c.S1 = c.S1 + 0x1u;
                    Irq.Poll(c, m);
                }
                c.S3 = c.S3 + 0x668u;
                c.S2 = c.S2 + 0x1u;
                Irq.Poll(c, m);
            }
            c.S0 = 0x801D0000u;
            c.S0 = c.S0 - 0x6720u;
            c.A0 = c.S0 + 0x3A88u;
            c.RA = 0x80010760u;
            Dispatcher.Call(c, m, 0x8005E07Cu);
            c.A0 = c.S0 + 0x3B2Cu;
            c.RA = 0x80010768u;
            Dispatcher.Call(c, m, 0x8005E07Cu);
            c.A0 = c.S0 + 0x3BD0u;
            c.RA = 0x80010770u;
            Dispatcher.Call(c, m, 0x8005E07Cu);
            c.A0 = c.S0 + 0xB8u;
            c.RA = 0x80010778u;
            Dispatcher.Call(c, m, 0x800107B4u);
            // Restores registers and pops the frame exactly as the full entry point does.
            c.RA = m.ReadU32(c.SP + 0x24u);
            c.S4 = m.ReadU32(c.SP + 0x20u);
            c.S3 = m.ReadU32(c.SP + 0x1Cu);
            c.S2 = m.ReadU32(c.SP + 0x18u);
            c.S1 = m.ReadU32(c.SP + 0x14u);
            c.S0 = m.ReadU32(c.SP + 0x10u);
            c.SP = c.SP + 0x28u;
        }
        /// <summary>
        /// Enters later still, writing only offsets 4, 5 and 7 of the V0 block before the table
        /// loops.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_800106A0(CpuContext c, IMemory m) {
            m.WriteU8(c.V0 + 0x4u, (byte)(sbyte)0b0);
            m.WriteU8(c.V0 + 0x5u, (byte)c.V1);
            m.WriteU8(c.V0 + 0x7u, (byte)c.A0);
            while (true) {
                c.V0 = (uint)((int)c.S2 < (int)0b10 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 0x801E0000u;
                    break;
                }
                c.V0 = 0x801E0000u;
                c.A0 = c.S0 + c.S3;
                c.RA = 0x800106C0u;
                Dispatcher.Call(c, m, 0x80010798u);
                c.S0 = c.S0 + 0x4028u;
                c.S2 = c.S2 + 0x1u;
                Irq.Poll(c, m);
            }
            c.S2 = 0x0u;
            // S3 is rebuilt from the V0 value set by the first loop, so the caller's S3 only
            // matters for that first loop.
            c.S3 = c.V0 + 0x18E0u;
            c.V0 = 0x801D0000u;
            c.S1 = c.V0 - 0x6720u;
            c.S0 = 0x218u;
            while (true) {
                c.V0 = (uint)m.ReadU16(c.S3 + 0x6u);
                c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 0x801D0000u;
                    break;
                }
                c.V0 = 0x801D0000u;
                c.A0 = c.S0 + c.S1;
                c.RA = 0x800106FCu;
                Dispatcher.Call(c, m, 0x8005DD68u);
                c.S0 = c.S0 + 0x24u;
                c.S2 = c.S2 + 0x1u;
                Irq.Poll(c, m);
            }
            c.S2 = 0x0u;
            c.S4 = c.V0 - 0x6720u;
            c.S3 = 0x1418u;
            while (true) {
                c.V0 = (uint)((int)c.S2 < (int)0b110 ? 1 : 0);
                if (c.V0 == 0) {
                    c.S1 = 0x0u;
                    break;
                }
                c.S1 = 0x0u;
                c.S0 = c.S3 + c.S4;
                while (true) {
                    c.V0 = (uint)((int)c.S1 < (int)0b1010 ? 1 : 0);
                    if (c.V0 == 0)
                        break;
                    c.A0 = c.S0;
                    c.RA = 0x80010738u;
                    Dispatcher.Call(c, m, 0x8005DE1Cu);
                    c.S0 = c.S0 + 0xA4u;
                    c.S1 = c.S1 + 0x1u;
                    Irq.Poll(c, m);
                }
                c.S3 = c.S3 + 0x668u;
                c.S2 = c.S2 + 0x1u;
                Irq.Poll(c, m);
            }
            // Same three calls to 0x8005E07C on the blocks at 0x801CD368, 0x801CD40C and
            // 0x801CD4B0.
            c.S0 = 0x801D0000u;
            c.S0 = c.S0 - 0x6720u;
            c.A0 = c.S0 + 0x3A88u;
            c.RA = 0x80010760u;
            Dispatcher.Call(c, m, 0x8005E07Cu);
            c.A0 = c.S0 + 0x3B2Cu;
            c.RA = 0x80010768u;
            Dispatcher.Call(c, m, 0x8005E07Cu);
            c.A0 = c.S0 + 0x3BD0u;
            c.RA = 0x80010770u;
            Dispatcher.Call(c, m, 0x8005E07Cu);
            c.A0 = c.S0 + 0xB8u;
            c.RA = 0x80010778u;
            Dispatcher.Call(c, m, 0x800107B4u);
            c.RA = m.ReadU32(c.SP + 0x24u);
            c.S4 = m.ReadU32(c.SP + 0x20u);
            c.S3 = m.ReadU32(c.SP + 0x1Cu);
            c.S2 = m.ReadU32(c.SP + 0x18u);
            c.S1 = m.ReadU32(c.SP + 0x14u);
            c.S0 = m.ReadU32(c.SP + 0x10u);
            c.SP = c.SP + 0x28u;
        }
        /// <summary>
        /// Writes only V0+5 (V1's byte) and V0+7 (A0's byte), then runs all three table walks and
        /// the tail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_800106A4(CpuContext c, IMemory m) {
            m.WriteU8(c.V0 + 0x5u, (byte)c.V1);
            m.WriteU8(c.V0 + 0x7u, (byte)c.A0);
            while (true) {
                c.V0 = (uint)((int)c.S2 < (int)0b10 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 0x801E0000u;
                    break;
                }
                c.V0 = 0x801E0000u;
                c.A0 = c.S0 + c.S3;
                c.RA = 0x800106C0u;
                Dispatcher.Call(c, m, 0x80010798u);
                c.S0 = c.S0 + 0x4028u;
                c.S2 = c.S2 + 0x1u;
                Irq.Poll(c, m);
            }
            c.S2 = 0x0u;
            c.S3 = c.V0 + 0x18E0u;
            c.V0 = 0x801D0000u;
            c.S1 = c.V0 - 0x6720u;
            c.S0 = 0x218u;
            while (true) {
                // Signed S2 is compared against the zero-extended halfword, so counts up to 65535
                // are honoured.
                c.V0 = (uint)m.ReadU16(c.S3 + 0x6u);
                c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 0x801D0000u;
                    break;
                }
                c.V0 = 0x801D0000u;
                c.A0 = c.S0 + c.S1;
                c.RA = 0x800106FCu;
                Dispatcher.Call(c, m, 0x8005DD68u);
                c.S0 = c.S0 + 0x24u;
                c.S2 = c.S2 + 0x1u;
                Irq.Poll(c, m);
            }
            c.S2 = 0x0u;
            c.S4 = c.V0 - 0x6720u;
            c.S3 = 0x1418u;
            while (true) {
                c.V0 = (uint)((int)c.S2 < (int)0b110 ? 1 : 0);
                if (c.V0 == 0) {
                    c.S1 = 0x0u;
                    break;
                }
                c.S1 = 0x0u;
                c.S0 = c.S3 + c.S4;
                while (true) {
                    c.V0 = (uint)((int)c.S1 < (int)0b1010 ? 1 : 0);
                    if (c.V0 == 0)
                        break;
                    c.A0 = c.S0;
                    c.RA = 0x80010738u;
                    Dispatcher.Call(c, m, 0x8005DE1Cu);
                    c.S0 = c.S0 + 0xA4u;
                    c.S1 = c.S1 + 0x1u;
                    Irq.Poll(c, m);
                }
                c.S3 = c.S3 + 0x668u;
                c.S2 = c.S2 + 0x1u;
                Irq.Poll(c, m);
            }
            c.S0 = 0x801D0000u;
            c.S0 = c.S0 - 0x6720u;
            c.A0 = c.S0 + 0x3A88u;
            c.RA = 0x80010760u;
            Dispatcher.Call(c, m, 0x8005E07Cu);
            c.A0 = c.S0 + 0x3B2Cu;
            c.RA = 0x80010768u;
            Dispatcher.Call(c, m, 0x8005E07Cu);
            c.A0 = c.S0 + 0x3BD0u;
            c.RA = 0x80010770u;
            Dispatcher.Call(c, m, 0x8005E07Cu);
            // Last call gets A0 = 0x801C9998, then the frame is torn down.
            c.A0 = c.S0 + 0xB8u;
            c.RA = 0x80010778u;
            Dispatcher.Call(c, m, 0x800107B4u);
            c.RA = m.ReadU32(c.SP + 0x24u);
            c.S4 = m.ReadU32(c.SP + 0x20u);
            c.S3 = m.ReadU32(c.SP + 0x1Cu);
            c.S2 = m.ReadU32(c.SP + 0x18u);
            c.S1 = m.ReadU32(c.SP + 0x14u);
            c.S0 = m.ReadU32(c.SP + 0x10u);
            c.SP = c.SP + 0x28u;
        }
        /// <summary>
        /// Finishes one pass of the first loop: sets A0 to the element address, advances S0 by
        /// 0x4028 and S2 by one, then hands control on without calling 0x80010798 itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_800106BC(CpuContext c, IMemory m) {
            c.A0 = c.S0 + c.S3;
            c.S0 = c.S0 + 0x4028u;
            c.S2 = c.S2 + 0x1u;
            Irq.Poll(c, m);
            // Control continues through Dispatcher at 0x800106AC, so the rest of the routine runs
            // from that address rather than in this method.
            Dispatcher.Call(c, m, 0x800106ACu);
        }
        /// <summary>
        /// Its address is the RA value set before the first loop's call, so it resumes right after
        /// that call returns: step the pointer and the counter, poll, then continue at 0x800106AC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_800106C0(CpuContext c, IMemory m) {
            c.S0 = c.S0 + 0x4028u;
            c.S2 = c.S2 + 0x1u;
            Irq.Poll(c, m);
            // Irq.Poll has already run for this pass before the dispatch, matching the order
            // inside the loop.
            Dispatcher.Call(c, m, 0x800106ACu);
        }
        /// <summary>
        /// Starts the second stage; the caller must already have set S3 to 0x801E18E0 (bound at
        /// S3+6) and S2 to the starting count, normally 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_800106D4(CpuContext c, IMemory m) {
            c.V0 = 0x801D0000u;
            c.S1 = c.V0 - 0x6720u;
            c.S0 = 0x218u;
            while (true) {
                // With a zero bound no element calls are made and control goes straight to the
                // third table.
                c.V0 = (uint)m.ReadU16(c.S3 + 0x6u);
                c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 0x801D0000u;
                    break;
                }
                c.V0 = 0x801D0000u;
                c.A0 = c.S0 + c.S1;
                c.RA = 0x800106FCu;
                Dispatcher.Call(c, m, 0x8005DD68u);
                c.S0 = c.S0 + 0x24u;
                c.S2 = c.S2 + 0x1u;
                Irq.Poll(c, m);
            }
            c.S2 = 0x0u;
            // S4 comes from V0, which both exits of the loop above set to 0x801D0000.
            c.S4 = c.V0 - 0x6720u;
            c.S3 = 0x1418u;
            while (true) {
                c.V0 = (uint)((int)c.S2 < (int)0b110 ? 1 : 0);
                if (c.V0 == 0) {
                    c.S1 = 0x0u;
                    break;
                }
                c.S1 = 0x0u;
                c.S0 = c.S3 + c.S4;
                while (true) {
                    c.V0 = (uint)((int)c.S1 < (int)0b1010 ? 1 : 0);
                    if (c.V0 == 0)
                        break;
                    c.A0 = c.S0;
                    c.RA = 0x80010738u;
                    // Each inner call receives the next 0xA4-byte element, moving from 0x801CACF8
                    // to 0x801CACF8 + 59*0xA4.
                    Dispatcher.Call(c, m, 0x8005DE1Cu);
                    c.S0 = c.S0 + 0xA4u;
                    c.S1 = c.S1 + 0x1u;
                    Irq.Poll(c, m);
                }
                c.S3 = c.S3 + 0x668u;
                c.S2 = c.S2 + 0x1u;
                Irq.Poll(c, m);
            }
            c.S0 = 0x801D0000u;
            c.S0 = c.S0 - 0x6720u;
            c.A0 = c.S0 + 0x3A88u;
            c.RA = 0x80010760u;
            Dispatcher.Call(c, m, 0x8005E07Cu);
            c.A0 = c.S0 + 0x3B2Cu;
            c.RA = 0x80010768u;
            Dispatcher.Call(c, m, 0x8005E07Cu);
            c.A0 = c.S0 + 0x3BD0u;
            c.RA = 0x80010770u;
            Dispatcher.Call(c, m, 0x8005E07Cu);
            c.A0 = c.S0 + 0xB8u;
            c.RA = 0x80010778u;
            Dispatcher.Call(c, m, 0x800107B4u);
            // Frame teardown identical to the other entry points.
            c.RA = m.ReadU32(c.SP + 0x24u);
            c.S4 = m.ReadU32(c.SP + 0x20u);
            c.S3 = m.ReadU32(c.SP + 0x1Cu);
            c.S2 = m.ReadU32(c.SP + 0x18u);
            c.S1 = m.ReadU32(c.SP + 0x14u);
            c.S0 = m.ReadU32(c.SP + 0x10u);
            c.SP = c.SP + 0x28u;
        }
        /// <summary>
        /// Like entry_800106D4 but one step later, so V0 must already hold 0x801D0000 on entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_800106D8(CpuContext c, IMemory m) {
            // S1 is taken from the caller's V0; any other value moves every second-table address
            // by the same amount.
            c.S1 = c.V0 - 0x6720u;
            c.S0 = 0x218u;
            while (true) {
                c.V0 = (uint)m.ReadU16(c.S3 + 0x6u);
                c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 0x801D0000u;
                    break;
                }
                c.V0 = 0x801D0000u;
                c.A0 = c.S0 + c.S1;
                c.RA = 0x800106FCu;
                Dispatcher.Call(c, m, 0x8005DD68u);
                c.S0 = c.S0 + 0x24u;
                c.S2 = c.S2 + 0x1u;
                Irq.Poll(c, m);
            }
            c.S2 = 0x0u;
            // S4 no longer depends on the caller's V0 because the second loop resets V0 to
            // 0x801D0000 before exiting.
            c.S4 = c.V0 - 0x6720u;
            c.S3 = 0x1418u;
            while (true) {
                c.V0 = (uint)((int)c.S2 < (int)0b110 ? 1 : 0);
                if (c.V0 == 0) {
                    c.S1 = 0x0u;
                    break;
                }
                c.S1 = 0x0u;
                c.S0 = c.S3 + c.S4;
                while (true) {
                    c.V0 = (uint)((int)c.S1 < (int)0b1010 ? 1 : 0);
                    if (c.V0 == 0)
                        break;
                    c.A0 = c.S0;
                    c.RA = 0x80010738u;
                    Dispatcher.Call(c, m, 0x8005DE1Cu);
                    c.S0 = c.S0 + 0xA4u;
                    c.S1 = c.S1 + 0x1u;
                    Irq.Poll(c, m);
                }
                // S3 advances by one full row of ten elements; after six rows the outer test fails
                // with S3 = 0x3A88.
                c.S3 = c.S3 + 0x668u;
                c.S2 = c.S2 + 0x1u;
                Irq.Poll(c, m);
            }
            c.S0 = 0x801D0000u;
            c.S0 = c.S0 - 0x6720u;
            c.A0 = c.S0 + 0x3A88u;
            c.RA = 0x80010760u;
            Dispatcher.Call(c, m, 0x8005E07Cu);
            c.A0 = c.S0 + 0x3B2Cu;
            c.RA = 0x80010768u;
            Dispatcher.Call(c, m, 0x8005E07Cu);
            c.A0 = c.S0 + 0x3BD0u;
            c.RA = 0x80010770u;
            Dispatcher.Call(c, m, 0x8005E07Cu);
            c.A0 = c.S0 + 0xB8u;
            c.RA = 0x80010778u;
            Dispatcher.Call(c, m, 0x800107B4u);
            // Reloads RA and S0–S4 from the shared frame and releases its 0x28 bytes before
            // returning.
            c.RA = m.ReadU32(c.SP + 0x24u);
            c.S4 = m.ReadU32(c.SP + 0x20u);
            c.S3 = m.ReadU32(c.SP + 0x1Cu);
            c.S2 = m.ReadU32(c.SP + 0x18u);
            c.S1 = m.ReadU32(c.SP + 0x14u);
            c.S0 = m.ReadU32(c.SP + 0x10u);
            c.SP = c.SP + 0x28u;
        }
    }
}
