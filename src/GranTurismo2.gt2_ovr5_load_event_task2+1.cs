/*
 * Sets up one 0xD0-byte record inside a caller-supplied block and hands it to helper routines,
 * using the emulated MIPS CPU state and memory. gt2_ovr5_load_event_task2 computes the record's
 * address from an index and then fills it. It copies 0x84 bytes of source data into it, sets flag
 * bytes and passes parts of it to dispatched routines. gt2_ovr5_load_event_task4 makes one
 * dispatched call with the caller's A0, all-ones and a length of 0x17E8.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled {
    public static partial class GranTurismo2 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_ovr5_load_event_task2(CpuContext c, IMemory m) {
            // Opens a 0x30-byte frame that saves S0–S5 and RA, which are restored before
            // returning.
            c.SP -= 0x30u;
            m.WriteU32(c.SP + 0x18u, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 0x1Cu, c.S3);
            c.S3 = c.A2;
            m.WriteU32(c.SP + 0x24u, c.S5);
            c.S5 = c.A3;
            c.A0 = 0x10000u | 0x4FDAu;
            // Computes 0xD0 * A1 + 0x5C, since ((3A1)*4 + A1)*16 = 208A1; for A1=2 the record
            // starts at base + 0x1FC.
            c.V0 = (((((c.A1 << 1) + c.A1) << 2) + c.A1) << 4) + 0x5Cu;
            m.WriteU32(c.SP + 0x14u, c.S1);
            c.S1 = c.S2 + c.V0;
            c.V1 = 0x801D0000u - 0x6720u;
            // Computes 448 * A1; S4 becomes that plus 0x14FDA plus 0x801C98E0, a second per-index
            // address passed to the last call.
            c.V0 = ((c.A1 << 3) - c.A1) << 6;
            m.WriteU32(c.SP + 0x10u, c.S0);
            // The source pointer comes from the caller's stack-argument area; 0x40, 0x48 and 0x4C
            // are read the same way later.
            c.S0 = m.ReadU32(c.SP + 0x44u);
            c.V0 += c.A0;
            m.WriteU32(c.SP + 0x20u, c.S4);
            c.S4 = c.V0 + c.V1;
            m.WriteU32(c.SP + 0x28u, c.RA);
            // Only a non-negative A2 clears the record (zero, length 0xD0) and sets byte 0x8C to 1
            // and byte 0x8D to A2's low byte; otherwise those bytes are kept.
            if ((int)c.S3 >= 0) {
                c.A0 = c.S1;
                c.A1 = 0u;
                c.A2 = 0xD0u;
                c.RA = 0x80011084u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008CE30u);
                c.V0 = 1u;
                m.WriteU8(c.S1 + 0x8Cu, (byte)c.V0);
                m.WriteU8(c.S1 + 0x8Du, (byte)c.S3);
            }
            m.WriteU8(c.S1 + 0x8Eu, (byte)c.S5);
            c.V0 = m.ReadU32(c.SP + 0x40u);
            c.A0 = c.S1 + 0x8u;
            m.WriteU8(c.S1 + 0x8Fu, (byte)c.V0);
            c.V0 = m.ReadU32(c.S0 + 0x8Cu);
            c.V1 = c.S0 + 0x8u;
            m.WriteU32(c.S1, c.V0);
            c.V0 = m.ReadU32(c.S0 + 0x4u);
            c.A1 = c.S0 + 0x88u;
            m.WriteU32(c.S1 + 0x4u, c.V0);
            // Copies source+8 up to source+0x88 in 16-byte steps, eight rounds, polling interrupts
            // between rounds but not after the last.
            for (;;) {
                c.T0 = m.ReadU32(c.V1);
                c.T1 = m.ReadU32(c.V1 + 0x4u);
                c.T2 = m.ReadU32(c.V1 + 0x8u);
                c.T3 = m.ReadU32(c.V1 + 0xCu);
                m.WriteU32(c.A0, c.T0);
                m.WriteU32(c.A0 + 0x4u, c.T1);
                m.WriteU32(c.A0 + 0x8u, c.T2);
                m.WriteU32(c.A0 + 0xCu, c.T3);
                c.V1 += 0x10u;
                if (c.V1 == c.A1) {
                    break;
                }
                c.A0 += 0x10u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            // The loop breaks before advancing A0, so this step is needed to reach record+0x88 for
            // the final word.
            c.A0 += 0x10u;
            c.S0 = c.S1 + 0x8u;
            c.T0 = m.ReadU32(c.V1);
            m.WriteU32(c.A0, c.T0);
            // Sets bit 0x40 of record byte 0x82 (0x8 + 0x7A).
            c.V0 = (uint)m.ReadU8(c.S0 + 0x7Au) | 0x40u;
            m.WriteU8(c.S0 + 0x7Au, (byte)c.V0);
            c.A0 = m.ReadU32(c.S1);
            c.RA = 0x80011110u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060AE8u);
            c.A0 = c.S1 + 0x90u;
            c.A1 = c.V0;
            c.RA = 0x8001111Cu;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008CEDCu);
            c.V0 = m.ReadU32(c.SP + 0x48u);
            c.A0 = c.S0;
            // These halfwords are written relative to the block base, not the record, so each call
            // overwrites them.
            m.WriteU16(c.S2 + 0x582u, (ushort)c.V0);
            c.V0 = m.ReadU32(c.SP + 0x4Cu);
            c.A1 = c.S4;
            m.WriteU16(c.S2 + 0x584u, (ushort)c.V0);
            c.RA = 0x80011138u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800771ACu);
            // Returns the record's address in V0.
            c.V0 = c.S1;
            c.RA = m.ReadU32(c.SP + 0x28u);
            c.S5 = m.ReadU32(c.SP + 0x24u);
            c.S4 = m.ReadU32(c.SP + 0x20u);
            c.S3 = m.ReadU32(c.SP + 0x1Cu);
            c.S2 = m.ReadU32(c.SP + 0x18u);
            c.S1 = m.ReadU32(c.SP + 0x14u);
            c.S0 = m.ReadU32(c.SP + 0x10u);
            c.SP += 0x30u;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_ovr5_load_event_task4(CpuContext c, IMemory m) {
            c.SP -= 0x18u;
            c.A1 = 0xFFFFFFFFu;
            m.WriteU32(c.SP + 0x10u, c.RA);
            // A1 is all ones and A2 is the length 0x17E8; A0 is passed through unchanged from the
            // caller.
            c.A2 = 0x17E8u;
            c.RA = 0x80011174u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008CE30u);
            c.RA = m.ReadU32(c.SP + 0x10u);
            c.SP += 0x18u;
        }
    }
}
