using System.Runtime.CompilerServices;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Fills two blocks from 0x8007e0e0 and one from 0x8007d060 with halfwords taken from saved
        /// registers, then pops the 0x38-byte stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800199E4(CpuContext c, IMemory m) {
            c.A0 = c.S7;
            c.A1 = c.S1;
            // RA is set to the value the original jal would leave, so the callee sees the same
            // return address it would on hardware.
            c.RA = 0x800199f0;
            Dispatcher.Call(c, m, 0x8007e0e0); // _jal 0x8007e0e0
            // Arguments for the next call are loaded here, but V0 still points at the block just
            // returned, so the stores below fill that block.
            c.A0 = c.S7;
            c.A1 = c.S3;
            // Only the low 16 bits are stored: S4 = 0x00012345 writes 0x2345. Every store must
            // finish before the next Dispatcher.Call, which replaces V0. S0, S4 and FP still hold
            // this routine's values because MIPS callees preserve the s-registers and FP.
            m.WriteU16(c.V0 + 0x4, (ushort)(c.S4)); // sh $s4, 0x4 ($v0)
            m.WriteU16(c.V0 + 0x6, (ushort)(c.S0)); // sh $s0, 0x6 ($v0)
            m.WriteU16(c.V0 + 0x8, (ushort)(0)); // sh $zero, 0x8 ($v0)
            m.WriteU16(c.V0 + 0xa, (ushort)(c.S0)); // sh $s0, 0xa ($v0)
            m.WriteU16(c.V0 + 0xc, (ushort)(0)); // sh $zero, 0xc ($v0)
            m.WriteU16(c.V0 + 0xe, (ushort)(c.FP)); // sh $fp, 0xe ($v0)
            c.RA = 0x80019a14;
            Dispatcher.Call(c, m, 0x8007e0e0); // _jal 0x8007e0e0
            c.A0 = c.S7;
            c.A1 = c.S3;
            m.WriteU16(c.V0 + 0x4, (ushort)(c.S4)); // sh $s4, 0x4 ($v0)
            m.WriteU16(c.V0 + 0x6, (ushort)(c.S0)); // sh $s0, 0x6 ($v0)
            m.WriteU16(c.V0 + 0x8, (ushort)(0)); // sh $zero, 0x8 ($v0)
            m.WriteU16(c.V0 + 0xa, (ushort)(0)); // sh $zero, 0xa ($v0)
            m.WriteU16(c.V0 + 0xc, (ushort)(0)); // sh $zero, 0xc ($v0)
            m.WriteU16(c.V0 + 0xe, (ushort)(c.FP)); // sh $fp, 0xe ($v0)
            c.RA = 0x80019a38;
            // This block gets eight halfwords, 0x4 through 0x12, two more than the 0x8007e0e0
            // blocks. This routine never writes offsets below 0x4.
            Dispatcher.Call(c, m, 0x8007d060); // _jal 0x8007d060
            m.WriteU16(c.V0 + 0x4, (ushort)(c.S4)); // sh $s4, 0x4 ($v0)
            m.WriteU16(c.V0 + 0x6, (ushort)(c.S0)); // sh $s0, 0x6 ($v0)
            m.WriteU16(c.V0 + 0x8, (ushort)(0)); // sh $zero, 0x8 ($v0)
            m.WriteU16(c.V0 + 0xa, (ushort)(0)); // sh $zero, 0xa ($v0)
            m.WriteU16(c.V0 + 0xc, (ushort)(c.S2)); // sh $s2, 0xc ($v0)
            m.WriteU16(c.V0 + 0xe, (ushort)(c.S0)); // sh $s0, 0xe ($v0)
            m.WriteU16(c.V0 + 0x10, (ushort)(c.S2)); // sh $s2, 0x10 ($v0)
            m.WriteU16(c.V0 + 0x12, (ushort)(0)); // sh $zero, 0x12 ($v0)
            // The restores run only after the last store, because the stores read S0, S2 and S4.
            // Reloading first would write the caller's values instead. The ten saved words sit at
            // SP+0x10 through SP+0x34, since 0x10 + 9*4 = 0x34.
            c.RA = m.ReadU32(c.SP + 0x34);
            c.FP = m.ReadU32(c.SP + 0x30);
            c.S7 = m.ReadU32(c.SP + 0x2c);
            c.S6 = m.ReadU32(c.SP + 0x28);
            c.S5 = m.ReadU32(c.SP + 0x24);
            c.S4 = m.ReadU32(c.SP + 0x20);
            c.S3 = m.ReadU32(c.SP + 0x1c);
            c.S2 = m.ReadU32(c.SP + 0x18);
            c.S1 = m.ReadU32(c.SP + 0x14);
            c.S0 = m.ReadU32(c.SP + 0x10);
            // 0x38 is 56 bytes: the frame ends just past its top slot at 0x34.
            c.SP = c.SP + 0x38;
        }

        /// <summary>
        /// Same layout, but both blocks come from 0x8007d060. No arguments are loaded after the
        /// second call because no further call follows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80019A58(CpuContext c, IMemory m) {
            c.A0 = c.S7;
            c.A1 = c.S1;
            c.RA = 0x80019a64;
            Dispatcher.Call(c, m, 0x8007d060); // _jal 0x8007d060
            c.A0 = c.S7;
            c.A1 = c.S3;
            m.WriteU16(c.V0 + 0x4, (ushort)(c.S5)); // sh $s5, 0x4 ($v0)
            m.WriteU16(c.V0 + 0x6, (ushort)(0)); // sh $zero, 0x6 ($v0)
            m.WriteU16(c.V0 + 0x8, (ushort)(0)); // sh $zero, 0x8 ($v0)
            m.WriteU16(c.V0 + 0xa, (ushort)(0)); // sh $zero, 0xa ($v0)
            m.WriteU16(c.V0 + 0xc, (ushort)(c.S4)); // sh $s4, 0xc ($v0)
            m.WriteU16(c.V0 + 0xe, (ushort)(c.S0)); // sh $s0, 0xe ($v0)
            m.WriteU16(c.V0 + 0x10, (ushort)(0)); // sh $zero, 0x10 ($v0)
            m.WriteU16(c.V0 + 0x12, (ushort)(c.S0)); // sh $s0, 0x12 ($v0)
            c.RA = 0x80019a90;
            Dispatcher.Call(c, m, 0x8007d060); // _jal 0x8007d060
            m.WriteU16(c.V0 + 0x4, (ushort)(c.S5)); // sh $s5, 0x4 ($v0)
            m.WriteU16(c.V0 + 0x6, (ushort)(0)); // sh $zero, 0x6 ($v0)
            m.WriteU16(c.V0 + 0x8, (ushort)(c.S2)); // sh $s2, 0x8 ($v0)
            m.WriteU16(c.V0 + 0xa, (ushort)(0)); // sh $zero, 0xa ($v0)
            m.WriteU16(c.V0 + 0xc, (ushort)(c.S4)); // sh $s4, 0xc ($v0)
            m.WriteU16(c.V0 + 0xe, (ushort)(c.S0)); // sh $s0, 0xe ($v0)
            m.WriteU16(c.V0 + 0x10, (ushort)(c.S2)); // sh $s2, 0x10 ($v0)
            m.WriteU16(c.V0 + 0x12, (ushort)(c.S0)); // sh $s0, 0x12 ($v0)
            c.RA = m.ReadU32(c.SP + 0x34);
            c.FP = m.ReadU32(c.SP + 0x30);
            c.S7 = m.ReadU32(c.SP + 0x2c);
            c.S6 = m.ReadU32(c.SP + 0x28);
            c.S5 = m.ReadU32(c.SP + 0x24);
            c.S4 = m.ReadU32(c.SP + 0x20);
            c.S3 = m.ReadU32(c.SP + 0x1c);
            c.S2 = m.ReadU32(c.SP + 0x18);
            c.S1 = m.ReadU32(c.SP + 0x14);
            c.S0 = m.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x38;
        }

        /// <summary>
        /// Same shape. The first and third calls pass S1 and the second passes S3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80019AB4(CpuContext c, IMemory m) {
            c.A0 = c.S7;
            c.A1 = c.S1;
            c.RA = 0x80019ac0;
            Dispatcher.Call(c, m, 0x8007e0e0); // _jal 0x8007e0e0
            c.A0 = c.S7;
            c.A1 = c.S3;
            m.WriteU16(c.V0 + 0x4, (ushort)(c.S4)); // sh $s4, 0x4 ($v0)
            m.WriteU16(c.V0 + 0x6, (ushort)(c.S0)); // sh $s0, 0x6 ($v0)
            m.WriteU16(c.V0 + 0x8, (ushort)(c.S2)); // sh $s2, 0x8 ($v0)
            m.WriteU16(c.V0 + 0xa, (ushort)(c.S6)); // sh $s6, 0xa ($v0)
            m.WriteU16(c.V0 + 0xc, (ushort)(c.S2)); // sh $s2, 0xc ($v0)
            m.WriteU16(c.V0 + 0xe, (ushort)(0)); // sh $zero, 0xe ($v0)
            c.RA = 0x80019ae4;
            Dispatcher.Call(c, m, 0x8007e0e0); // _jal 0x8007e0e0
            c.A0 = c.S7;
            c.A1 = c.S1;
            m.WriteU16(c.V0 + 0x4, (ushort)(c.S4)); // sh $s4, 0x4 ($v0)
            m.WriteU16(c.V0 + 0x6, (ushort)(c.S0)); // sh $s0, 0x6 ($v0)
            m.WriteU16(c.V0 + 0x8, (ushort)(c.S2)); // sh $s2, 0x8 ($v0)
            m.WriteU16(c.V0 + 0xa, (ushort)(c.S6)); // sh $s6, 0xa ($v0)
            m.WriteU16(c.V0 + 0xc, (ushort)(c.S2)); // sh $s2, 0xc ($v0)
            m.WriteU16(c.V0 + 0xe, (ushort)(c.S0)); // sh $s0, 0xe ($v0)
            c.RA = 0x80019b08;
            Dispatcher.Call(c, m, 0x8007d060); // _jal 0x8007d060
            m.WriteU16(c.V0 + 0x4, (ushort)(c.S4)); // sh $s4, 0x4 ($v0)
            m.WriteU16(c.V0 + 0x6, (ushort)(c.S0)); // sh $s0, 0x6 ($v0)
            m.WriteU16(c.V0 + 0x8, (ushort)(c.S2)); // sh $s2, 0x8 ($v0)
            m.WriteU16(c.V0 + 0xa, (ushort)(0)); // sh $zero, 0xa ($v0)
            m.WriteU16(c.V0 + 0xc, (ushort)(0)); // sh $zero, 0xc ($v0)
            m.WriteU16(c.V0 + 0xe, (ushort)(c.S0)); // sh $s0, 0xe ($v0)
            m.WriteU16(c.V0 + 0x10, (ushort)(0)); // sh $zero, 0x10 ($v0)
            m.WriteU16(c.V0 + 0x12, (ushort)(0)); // sh $zero, 0x12 ($v0)
            c.RA = m.ReadU32(c.SP + 0x34);
            c.FP = m.ReadU32(c.SP + 0x30);
            c.S7 = m.ReadU32(c.SP + 0x2c);
            c.S6 = m.ReadU32(c.SP + 0x28);
            c.S5 = m.ReadU32(c.SP + 0x24);
            c.S4 = m.ReadU32(c.SP + 0x20);
            c.S3 = m.ReadU32(c.SP + 0x1c);
            c.S2 = m.ReadU32(c.SP + 0x18);
            c.S1 = m.ReadU32(c.SP + 0x14);
            c.S0 = m.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x38;
        }

    }
}
