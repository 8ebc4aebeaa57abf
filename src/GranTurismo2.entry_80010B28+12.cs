/*
 * Fills six records, each obtained from the routine at 0x80080450 and stamped with a level byte,
 * then gets one more block from 0x8007D024, copies eight bytes into it from 0x80033DB8 and
 * releases a 40-byte stack frame. Every method here runs that same sequence from a different
 * starting point: entry_80010B28 derives the level from V1, entry_80010B48 from A0, and
 * entry_80010B64 starts at the clamped maximum of 96. The remaining methods perform one loop pass,
 * each beginning at a later step, and then pass control to 0x80010B84. State is shared only
 * through CpuContext registers and memory: S1 points to a structure whose words at 120, 136 and
 * 144 and halfword at 140 steer the output, S0 counts records, and S2, S3 and S4 hold loop
 * constants. Each later entry assumes the earlier steps already left the registers it reads in
 * place.
 */
namespace Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

public static partial class GranTurismo2 {
    /// <summary>
    /// Picks a level from V1 and the word at S1+136, copies that byte into the low three bytes of
    /// S2, writes the six records, then does the eight-byte copy and releases the frame. Example:
    /// V1 = 5 gives 40 and S2 = 0x282828, while V1 = 20 with a zero word at S1+136 gives 128, which
    /// is clamped to 96, so S2 = 0x606060.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010B28(CpuContext c, IMemory m) {
        // The test is signed, so any V1 below 15, negatives included, takes the first branch and
        // is multiplied by 8.
        c.V0 = ((int)c.V1 < 15) ? 1u : 0u;
        c.A0 = 0;
        if (c.V0 != 0) {
            c.V1 = c.V1 << 3;
        } else {
            // For V1 of 15 or more the shifted value is discarded. A zero word at S1+136 selects
            // 128. Otherwise the nested test on A0, which is 0 here, always passes and V1 becomes
            // A0 << 3, which is 0.
            c.V1 = c.V1 << 3;
            c.V0 = m.ReadU32(c.S1 + 136);
            if (c.V0 == 0) {
                c.V1 = 128;
            } else {
                c.V1 = 128;
                c.V0 = ((int)c.A0 < 15) ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = ((int)c.V1 < 96) ? 1u : 0u;
                } else {
                    c.V0 = ((int)c.V1 < 96) ? 1u : 0u;
                    c.V1 = c.A0 << 3;
                }
            }
        }
        // Clamp: any level of 96 or more becomes 96, so a level of 128 always ends as 96. The V1
        // << 8 in the else branch is computed again from 96.
        c.V0 = ((int)c.V1 < 96) ? 1u : 0u;
        if (c.V0 != 0) {
            c.V0 = c.V1 << 8;
        } else {
            c.V0 = c.V1 << 8;
            c.V1 = 96;
            c.V0 = c.V1 << 8;
        }
        // S2 = level | level << 8 | level << 16, the same byte in bits 0 to 23, and it is passed
        // as A1 to every record request in the loop.
        c.V0 = c.V1 | c.V0;
        c.V1 = c.V1 << 16;
        c.S2 = c.V0 | c.V1;
        // S0 is the record index, 0 to 5. S4 (32752) and S3 (256) are constants stored at offsets
        // 14 and 16 of every record.
        c.S0 = 0;
        c.S4 = 32752;
        c.S3 = 256;
        while (true) {
            c.V0 = ((int)c.S0 < 6) ? 1u : 0u;
            if (c.V0 == 0) {
                break;
            }
            // Each pass asks 0x80080450 for a record, passing the word at S1+120 and the packed
            // level. Its V0 result becomes the record base in A0, and RA holds the address the
            // call resumes at.
            c.A0 = m.ReadU32(c.S1 + 120);
            c.A1 = c.S2;
            c.RA = 0x80010B9C;
            Dispatcher.Call(c, m, 0x80080450);
            // These are the defaults for records 0 to 2: offset 8 gets S0 * 256, offset 10 is
            // based on 0, and offset 18 gets 256.
            c.A3 = c.S0 << 8;
            c.T1 = 0;
            c.T0 = 256;
            c.A0 = c.V0;
            c.A2 = m.ReadU32(c.S1 + 144);
            // Records 3 to 5 restart the count at 0 through S0 - 3, use 26 instead of 10 as the
            // base, and take 256 as the offset-10 base and 255 for offset 18. With the word at
            // S1+144 equal to 1, the first halfwords of records 0 to 5 are 10, 12, 14, 26, 28, 30;
            // with 0 they are 10, 11, 12, 26, 27, 28.
            c.V0 = ((int)c.S0 < 3) ? 1u : 0u;
            c.V1 = c.S0 << (int)(c.A2 & 31);
            if (c.V0 != 0) {
                c.A1 = c.V1 + 10;
            } else {
                c.A1 = c.V1 + 10;
                c.V1 = c.S0 - 3;
                c.V0 = c.V1 << (int)(c.A2 & 31);
                c.A1 = c.V0 + 26;
                c.A3 = c.V1 << 8;
                c.T1 = c.T0;
                c.T0 = 255;
            }
            // Any nonzero word at S1+144 also sets bit 7, so 10 becomes 138.
            if (c.A2 == 0) {
                c.V0 = c.A1;
            } else {
                c.V0 = c.A1;
                c.V0 = c.A1 | 128;
            }
            m.WriteU16(c.A0, (ushort)(c.V0));
            m.WriteU16(c.A0 + 8, (ushort)(c.A3));
            // Offset 10 receives the base (0 or 256) minus the halfword at S1+140, truncated to 16
            // bits. For example, 256 - 16 = 240, while 0 - 16 wraps to 0xFFF0.
            c.V0 = m.ReadU16(c.S1 + 140);
            // S0 advances here because none of the remaining stores read it.
            c.S0 = c.S0 + 1;
            m.WriteU8(c.A0 + 13, (byte)(0));
            m.WriteU8(c.A0 + 12, (byte)(0));
            m.WriteU16(c.A0 + 14, (ushort)(c.S4));
            m.WriteU16(c.A0 + 16, (ushort)(c.S3));
            m.WriteU16(c.A0 + 18, (ushort)(c.T0));
            c.V0 = c.T1 - c.V0;
            m.WriteU16(c.A0 + 10, (ushort)(c.V0));
            // Interrupts are polled once per record written.
            Irq.Poll(c, m);
        }
        // After six records, a block is requested from 0x8007D024 with the word at S1+120 and A1 =
        // 0, and its V0 result is the copy destination.
        c.A0 = m.ReadU32(c.S1 + 120);
        c.A1 = 0;
        c.RA = 0x80010C20;
        Dispatcher.Call(c, m, 0x8007D024);
        // T5 = 0x80033DB8. Each Left/Right pair builds one register from the four bytes at its
        // base, so the two pairs copy eight bytes to V0 through V0+7 without needing either
        // address to be word-aligned.
        c.V1 = 0x80030000;
        c.T5 = c.V1 + 15800;
        c.T2 = m.ReadWordLeft(c.T2, c.T5 + 3);
        c.T2 = m.ReadWordRight(c.T2, c.T5);
        c.T3 = m.ReadWordLeft(c.T3, c.T5 + 7);
        c.T3 = m.ReadWordRight(c.T3, c.T5 + 4);
        m.WriteWordLeft(c.V0 + 3, c.T2);
        m.WriteWordRight(c.V0, c.T2);
        m.WriteWordLeft(c.V0 + 7, c.T3);
        m.WriteWordRight(c.V0 + 4, c.T3);
        // Restores RA and S0 to S4 from the slots at SP+16 through SP+36 and pops 40 bytes. This
        // balances the stack only if the code that reached this sequence filled those slots in a
        // 40-byte frame.
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }
    /// <summary>
    /// Runs the same sequence but takes the level from A0 instead of V1: an A0 below 15 gives A0
    /// &lt;&lt; 3, otherwise the incoming V1 is kept. Example: A0 = 3 gives 24 and S2 = 0x181818,
    /// while A0 = 20 with V1 = 200 gives 96 after the clamp.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010B48(CpuContext c, IMemory m) {
        c.V0 = ((int)c.A0 < 15) ? 1u : 0u;
        if (c.V0 == 0) {
            c.V0 = ((int)c.V1 < 96) ? 1u : 0u;
        } else {
            // This comparison sees the old V1, so it is repeated after V1 is replaced by A0 << 3.
            c.V0 = ((int)c.V1 < 96) ? 1u : 0u;
            c.V1 = c.A0 << 3;
            c.V0 = ((int)c.V1 < 96) ? 1u : 0u;
        }
        if (c.V0 != 0) {
            c.V0 = c.V1 << 8;
        } else {
            c.V0 = c.V1 << 8;
            c.V1 = 96;
            c.V0 = c.V1 << 8;
        }
        c.V0 = c.V1 | c.V0;
        c.V1 = c.V1 << 16;
        c.S2 = c.V0 | c.V1;
        // From here on, the loop, the final copy and the frame release match entry_80010B28 step
        // for step.
        c.S0 = 0;
        c.S4 = 32752;
        c.S3 = 256;
        while (true) {
            c.V0 = ((int)c.S0 < 6) ? 1u : 0u;
            if (c.V0 == 0) {
                break;
            }
            c.A0 = m.ReadU32(c.S1 + 120);
            c.A1 = c.S2;
            c.RA = 0x80010B9C;
            Dispatcher.Call(c, m, 0x80080450);
            c.A3 = c.S0 << 8;
            c.T1 = 0;
            c.T0 = 256;
            c.A0 = c.V0;
            c.A2 = m.ReadU32(c.S1 + 144);
            c.V0 = ((int)c.S0 < 3) ? 1u : 0u;
            c.V1 = c.S0 << (int)(c.A2 & 31);
            if (c.V0 != 0) {
                c.A1 = c.V1 + 10;
            } else {
                c.A1 = c.V1 + 10;
                c.V1 = c.S0 - 3;
                c.V0 = c.V1 << (int)(c.A2 & 31);
                c.A1 = c.V0 + 26;
                c.A3 = c.V1 << 8;
                c.T1 = c.T0;
                c.T0 = 255;
            }
            if (c.A2 == 0) {
                c.V0 = c.A1;
            } else {
                c.V0 = c.A1;
                c.V0 = c.A1 | 128;
            }
            m.WriteU16(c.A0, (ushort)(c.V0));
            m.WriteU16(c.A0 + 8, (ushort)(c.A3));
            c.V0 = m.ReadU16(c.S1 + 140);
            c.S0 = c.S0 + 1;
            m.WriteU8(c.A0 + 13, (byte)(0));
            m.WriteU8(c.A0 + 12, (byte)(0));
            m.WriteU16(c.A0 + 14, (ushort)(c.S4));
            m.WriteU16(c.A0 + 16, (ushort)(c.S3));
            m.WriteU16(c.A0 + 18, (ushort)(c.T0));
            c.V0 = c.T1 - c.V0;
            m.WriteU16(c.A0 + 10, (ushort)(c.V0));
            Irq.Poll(c, m);
        }
        c.A0 = m.ReadU32(c.S1 + 120);
        c.A1 = 0;
        c.RA = 0x80010C20;
        Dispatcher.Call(c, m, 0x8007D024);
        c.V1 = 0x80030000;
        c.T5 = c.V1 + 15800;
        c.T2 = m.ReadWordLeft(c.T2, c.T5 + 3);
        c.T2 = m.ReadWordRight(c.T2, c.T5);
        c.T3 = m.ReadWordLeft(c.T3, c.T5 + 7);
        c.T3 = m.ReadWordRight(c.T3, c.T5 + 4);
        m.WriteWordLeft(c.V0 + 3, c.T2);
        m.WriteWordRight(c.V0, c.T2);
        m.WriteWordLeft(c.V0 + 7, c.T3);
        m.WriteWordRight(c.V0 + 4, c.T3);
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }
    /// <summary>
    /// Starts at the clamped case, so S2 is always 0x606060, then runs the six-record loop, the
    /// copy and the frame release. S1 and the 40-byte stack frame must already be set up.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010B64(CpuContext c, IMemory m) {
        c.V1 = 96;
        c.V0 = c.V1 << 8;
        c.V0 = c.V1 | c.V0;
        c.V1 = c.V1 << 16;
        c.S2 = c.V0 | c.V1;
        c.S0 = 0;
        c.S4 = 32752;
        c.S3 = 256;
        while (true) {
            c.V0 = ((int)c.S0 < 6) ? 1u : 0u;
            if (c.V0 == 0) {
                break;
            }
            c.A0 = m.ReadU32(c.S1 + 120);
            c.A1 = c.S2;
            c.RA = 0x80010B9C;
            Dispatcher.Call(c, m, 0x80080450);
            c.A3 = c.S0 << 8;
            c.T1 = 0;
            c.T0 = 256;
            c.A0 = c.V0;
            c.A2 = m.ReadU32(c.S1 + 144);
            c.V0 = ((int)c.S0 < 3) ? 1u : 0u;
            c.V1 = c.S0 << (int)(c.A2 & 31);
            if (c.V0 != 0) {
                c.A1 = c.V1 + 10;
            } else {
                c.A1 = c.V1 + 10;
                c.V1 = c.S0 - 3;
                c.V0 = c.V1 << (int)(c.A2 & 31);
                c.A1 = c.V0 + 26;
                c.A3 = c.V1 << 8;
                c.T1 = c.T0;
                c.T0 = 255;
            }
            if (c.A2 == 0) {
                c.V0 = c.A1;
            } else {
                c.V0 = c.A1;
                c.V0 = c.A1 | 128;
            }
            m.WriteU16(c.A0, (ushort)(c.V0));
            m.WriteU16(c.A0 + 8, (ushort)(c.A3));
            c.V0 = m.ReadU16(c.S1 + 140);
            c.S0 = c.S0 + 1;
            m.WriteU8(c.A0 + 13, (byte)(0));
            m.WriteU8(c.A0 + 12, (byte)(0));
            m.WriteU16(c.A0 + 14, (ushort)(c.S4));
            m.WriteU16(c.A0 + 16, (ushort)(c.S3));
            m.WriteU16(c.A0 + 18, (ushort)(c.T0));
            c.V0 = c.T1 - c.V0;
            m.WriteU16(c.A0 + 10, (ushort)(c.V0));
            Irq.Poll(c, m);
        }
        c.A0 = m.ReadU32(c.S1 + 120);
        c.A1 = 0;
        c.RA = 0x80010C20;
        Dispatcher.Call(c, m, 0x8007D024);
        c.V1 = 0x80030000;
        c.T5 = c.V1 + 15800;
        c.T2 = m.ReadWordLeft(c.T2, c.T5 + 3);
        c.T2 = m.ReadWordRight(c.T2, c.T5);
        c.T3 = m.ReadWordLeft(c.T3, c.T5 + 7);
        c.T3 = m.ReadWordRight(c.T3, c.T5 + 4);
        m.WriteWordLeft(c.V0 + 3, c.T2);
        m.WriteWordRight(c.V0, c.T2);
        m.WriteWordLeft(c.V0 + 7, c.T3);
        m.WriteWordRight(c.V0 + 4, c.T3);
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }
    /// <summary>
    /// Performs one loop pass for the current S0, then transfers to 0x80010B84 through the
    /// dispatcher instead of looping here. S1, S2, S3 and S4 must already hold their loop values,
    /// and S0 is incremented before the transfer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010B8C(CpuContext c, IMemory m) {
        c.A0 = m.ReadU32(c.S1 + 120);
        c.A1 = c.S2;
        c.RA = 0x80010B9C;
        Dispatcher.Call(c, m, 0x80080450);
        c.A3 = c.S0 << 8;
        c.T1 = 0;
        c.T0 = 256;
        c.A0 = c.V0;
        c.A2 = m.ReadU32(c.S1 + 144);
        c.V0 = ((int)c.S0 < 3) ? 1u : 0u;
        c.V1 = c.S0 << (int)(c.A2 & 31);
        if (c.V0 != 0) {
            c.A1 = c.V1 + 10;
        } else {
            c.A1 = c.V1 + 10;
            c.V1 = c.S0 - 3;
            c.V0 = c.V1 << (int)(c.A2 & 31);
            c.A1 = c.V0 + 26;
            c.A3 = c.V1 << 8;
            c.T1 = c.T0;
            c.T0 = 255;
        }
        if (c.A2 == 0) {
            c.V0 = c.A1;
        } else {
            c.V0 = c.A1;
            c.V0 = c.A1 | 128;
        }
        m.WriteU16(c.A0, (ushort)(c.V0));
        m.WriteU16(c.A0 + 8, (ushort)(c.A3));
        c.V0 = m.ReadU16(c.S1 + 140);
        c.S0 = c.S0 + 1;
        m.WriteU8(c.A0 + 13, (byte)(0));
        m.WriteU8(c.A0 + 12, (byte)(0));
        m.WriteU16(c.A0 + 14, (ushort)(c.S4));
        m.WriteU16(c.A0 + 16, (ushort)(c.S3));
        m.WriteU16(c.A0 + 18, (ushort)(c.T0));
        c.V0 = c.T1 - c.V0;
        m.WriteU16(c.A0 + 10, (ushort)(c.V0));
        Irq.Poll(c, m);
        // Control continues at 0x80010B84, which lies just before this entry's address.
        Dispatcher.Call(c, m, 0x80010B84);
    }
    /// <summary>
    /// Same body as entry_80010B8C: a single pass from the record request onward, then the hand-off
    /// to 0x80010B84.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010B90(CpuContext c, IMemory m) {
        c.A0 = m.ReadU32(c.S1 + 120);
        c.A1 = c.S2;
        c.RA = 0x80010B9C;
        Dispatcher.Call(c, m, 0x80080450);
        c.A3 = c.S0 << 8;
        c.T1 = 0;
        c.T0 = 256;
        c.A0 = c.V0;
        c.A2 = m.ReadU32(c.S1 + 144);
        c.V0 = ((int)c.S0 < 3) ? 1u : 0u;
        c.V1 = c.S0 << (int)(c.A2 & 31);
        if (c.V0 != 0) {
            c.A1 = c.V1 + 10;
        } else {
            c.A1 = c.V1 + 10;
            c.V1 = c.S0 - 3;
            c.V0 = c.V1 << (int)(c.A2 & 31);
            c.A1 = c.V0 + 26;
            c.A3 = c.V1 << 8;
            c.T1 = c.T0;
            c.T0 = 255;
        }
        if (c.A2 == 0) {
            c.V0 = c.A1;
        } else {
            c.V0 = c.A1;
            c.V0 = c.A1 | 128;
        }
        m.WriteU16(c.A0, (ushort)(c.V0));
        m.WriteU16(c.A0 + 8, (ushort)(c.A3));
        c.V0 = m.ReadU16(c.S1 + 140);
        c.S0 = c.S0 + 1;
        m.WriteU8(c.A0 + 13, (byte)(0));
        m.WriteU8(c.A0 + 12, (byte)(0));
        m.WriteU16(c.A0 + 14, (ushort)(c.S4));
        m.WriteU16(c.A0 + 16, (ushort)(c.S3));
        m.WriteU16(c.A0 + 18, (ushort)(c.T0));
        c.V0 = c.T1 - c.V0;
        m.WriteU16(c.A0 + 10, (ushort)(c.V0));
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80010B84);
    }
    /// <summary>
    /// Starts after the record request, so V0 must already hold the record base. A3 must already
    /// hold S0 &lt;&lt; 8, because only the path for records 3 to 5 sets A3 here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010BA0(CpuContext c, IMemory m) {
        c.T1 = 0;
        c.T0 = 256;
        c.A0 = c.V0;
        c.A2 = m.ReadU32(c.S1 + 144);
        c.V0 = ((int)c.S0 < 3) ? 1u : 0u;
        c.V1 = c.S0 << (int)(c.A2 & 31);
        if (c.V0 != 0) {
            c.A1 = c.V1 + 10;
        } else {
            c.A1 = c.V1 + 10;
            c.V1 = c.S0 - 3;
            c.V0 = c.V1 << (int)(c.A2 & 31);
            c.A1 = c.V0 + 26;
            c.A3 = c.V1 << 8;
            c.T1 = c.T0;
            c.T0 = 255;
        }
        if (c.A2 == 0) {
            c.V0 = c.A1;
        } else {
            c.V0 = c.A1;
            c.V0 = c.A1 | 128;
        }
        m.WriteU16(c.A0, (ushort)(c.V0));
        m.WriteU16(c.A0 + 8, (ushort)(c.A3));
        c.V0 = m.ReadU16(c.S1 + 140);
        c.S0 = c.S0 + 1;
        m.WriteU8(c.A0 + 13, (byte)(0));
        m.WriteU8(c.A0 + 12, (byte)(0));
        m.WriteU16(c.A0 + 14, (ushort)(c.S4));
        m.WriteU16(c.A0 + 16, (ushort)(c.S3));
        m.WriteU16(c.A0 + 18, (ushort)(c.T0));
        c.V0 = c.T1 - c.V0;
        m.WriteU16(c.A0 + 10, (ushort)(c.V0));
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80010B84);
    }
    /// <summary>
    /// Starts at the shift, so V0 must hold the S0 &lt; 3 flag, and A0, A2, A3, T0 and T1 must hold
    /// the values left by the earlier steps of the pass.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010BB4(CpuContext c, IMemory m) {
        c.V1 = c.S0 << (int)(c.A2 & 31);
        if (c.V0 != 0) {
            c.A1 = c.V1 + 10;
        } else {
            c.A1 = c.V1 + 10;
            c.V1 = c.S0 - 3;
            c.V0 = c.V1 << (int)(c.A2 & 31);
            c.A1 = c.V0 + 26;
            c.A3 = c.V1 << 8;
            c.T1 = c.T0;
            c.T0 = 255;
        }
        if (c.A2 == 0) {
            c.V0 = c.A1;
        } else {
            c.V0 = c.A1;
            c.V0 = c.A1 | 128;
        }
        m.WriteU16(c.A0, (ushort)(c.V0));
        m.WriteU16(c.A0 + 8, (ushort)(c.A3));
        c.V0 = m.ReadU16(c.S1 + 140);
        c.S0 = c.S0 + 1;
        m.WriteU8(c.A0 + 13, (byte)(0));
        m.WriteU8(c.A0 + 12, (byte)(0));
        m.WriteU16(c.A0 + 14, (ushort)(c.S4));
        m.WriteU16(c.A0 + 16, (ushort)(c.S3));
        m.WriteU16(c.A0 + 18, (ushort)(c.T0));
        c.V0 = c.T1 - c.V0;
        m.WriteU16(c.A0 + 10, (ushort)(c.V0));
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80010B84);
    }
    /// <summary>
    /// Like entry_80010BB4, except that V1 must already hold S0 shifted by the low five bits of A2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010BB8(CpuContext c, IMemory m) {
        if (c.V0 != 0) {
            c.A1 = c.V1 + 10;
        } else {
            c.A1 = c.V1 + 10;
            c.V1 = c.S0 - 3;
            c.V0 = c.V1 << (int)(c.A2 & 31);
            c.A1 = c.V0 + 26;
            c.A3 = c.V1 << 8;
            c.T1 = c.T0;
            c.T0 = 255;
        }
        if (c.A2 == 0) {
            c.V0 = c.A1;
        } else {
            c.V0 = c.A1;
            c.V0 = c.A1 | 128;
        }
        m.WriteU16(c.A0, (ushort)(c.V0));
        m.WriteU16(c.A0 + 8, (ushort)(c.A3));
        c.V0 = m.ReadU16(c.S1 + 140);
        c.S0 = c.S0 + 1;
        m.WriteU8(c.A0 + 13, (byte)(0));
        m.WriteU8(c.A0 + 12, (byte)(0));
        m.WriteU16(c.A0 + 14, (ushort)(c.S4));
        m.WriteU16(c.A0 + 16, (ushort)(c.S3));
        m.WriteU16(c.A0 + 18, (ushort)(c.T0));
        c.V0 = c.T1 - c.V0;
        m.WriteU16(c.A0 + 10, (ushort)(c.V0));
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80010B84);
    }
    /// <summary>
    /// Always takes the path for records 3 to 5. The A1 = V1 + 10 store is overwritten, so only S0,
    /// A2, T0 and A0 affect the result. Example: S0 = 4 and A2 = 1 give A1 = 28, A3 = 256, T1 = the
    /// incoming T0, and T0 = 255.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010BBC(CpuContext c, IMemory m) {
        c.A1 = c.V1 + 10;
        c.V1 = c.S0 - 3;
        c.V0 = c.V1 << (int)(c.A2 & 31);
        c.A1 = c.V0 + 26;
        c.A3 = c.V1 << 8;
        c.T1 = c.T0;
        c.T0 = 255;
        if (c.A2 == 0) {
            c.V0 = c.A1;
        } else {
            c.V0 = c.A1;
            c.V0 = c.A1 | 128;
        }
        m.WriteU16(c.A0, (ushort)(c.V0));
        m.WriteU16(c.A0 + 8, (ushort)(c.A3));
        c.V0 = m.ReadU16(c.S1 + 140);
        c.S0 = c.S0 + 1;
        m.WriteU8(c.A0 + 13, (byte)(0));
        m.WriteU8(c.A0 + 12, (byte)(0));
        m.WriteU16(c.A0 + 14, (ushort)(c.S4));
        m.WriteU16(c.A0 + 16, (ushort)(c.S3));
        m.WriteU16(c.A0 + 18, (ushort)(c.T0));
        c.V0 = c.T1 - c.V0;
        m.WriteU16(c.A0 + 10, (ushort)(c.V0));
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80010B84);
    }
    /// <summary>
    /// Follows the path for records 3 to 5 from the S0 - 3 step. T1 copies whatever T0 holds on
    /// entry, and that value becomes the base that offset 10 subtracts from.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010BC0(CpuContext c, IMemory m) {
        c.V1 = c.S0 - 3;
        c.V0 = c.V1 << (int)(c.A2 & 31);
        c.A1 = c.V0 + 26;
        c.A3 = c.V1 << 8;
        c.T1 = c.T0;
        c.T0 = 255;
        if (c.A2 == 0) {
            c.V0 = c.A1;
        } else {
            c.V0 = c.A1;
            c.V0 = c.A1 | 128;
        }
        m.WriteU16(c.A0, (ushort)(c.V0));
        m.WriteU16(c.A0 + 8, (ushort)(c.A3));
        c.V0 = m.ReadU16(c.S1 + 140);
        c.S0 = c.S0 + 1;
        m.WriteU8(c.A0 + 13, (byte)(0));
        m.WriteU8(c.A0 + 12, (byte)(0));
        m.WriteU16(c.A0 + 14, (ushort)(c.S4));
        m.WriteU16(c.A0 + 16, (ushort)(c.S3));
        m.WriteU16(c.A0 + 18, (ushort)(c.T0));
        c.V0 = c.T1 - c.V0;
        m.WriteU16(c.A0 + 10, (ushort)(c.V0));
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80010B84);
    }
    /// <summary>
    /// Expects V1 to hold S0 - 3 already, and derives A1 and A3 from it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010BC4(CpuContext c, IMemory m) {
        c.V0 = c.V1 << (int)(c.A2 & 31);
        c.A1 = c.V0 + 26;
        c.A3 = c.V1 << 8;
        c.T1 = c.T0;
        c.T0 = 255;
        if (c.A2 == 0) {
            c.V0 = c.A1;
        } else {
            c.V0 = c.A1;
            c.V0 = c.A1 | 128;
        }
        m.WriteU16(c.A0, (ushort)(c.V0));
        m.WriteU16(c.A0 + 8, (ushort)(c.A3));
        c.V0 = m.ReadU16(c.S1 + 140);
        c.S0 = c.S0 + 1;
        m.WriteU8(c.A0 + 13, (byte)(0));
        m.WriteU8(c.A0 + 12, (byte)(0));
        m.WriteU16(c.A0 + 14, (ushort)(c.S4));
        m.WriteU16(c.A0 + 16, (ushort)(c.S3));
        m.WriteU16(c.A0 + 18, (ushort)(c.T0));
        c.V0 = c.T1 - c.V0;
        m.WriteU16(c.A0 + 10, (ushort)(c.V0));
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80010B84);
    }
    /// <summary>
    /// Expects A1 to be computed already, so only A3, T1 and T0 are set before the stores.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010BCC(CpuContext c, IMemory m) {
        c.A3 = c.V1 << 8;
        c.T1 = c.T0;
        c.T0 = 255;
        if (c.A2 == 0) {
            c.V0 = c.A1;
        } else {
            c.V0 = c.A1;
            c.V0 = c.A1 | 128;
        }
        m.WriteU16(c.A0, (ushort)(c.V0));
        m.WriteU16(c.A0 + 8, (ushort)(c.A3));
        c.V0 = m.ReadU16(c.S1 + 140);
        c.S0 = c.S0 + 1;
        m.WriteU8(c.A0 + 13, (byte)(0));
        m.WriteU8(c.A0 + 12, (byte)(0));
        m.WriteU16(c.A0 + 14, (ushort)(c.S4));
        m.WriteU16(c.A0 + 16, (ushort)(c.S3));
        m.WriteU16(c.A0 + 18, (ushort)(c.T0));
        c.V0 = c.T1 - c.V0;
        m.WriteU16(c.A0 + 10, (ushort)(c.V0));
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80010B84);
    }
    /// <summary>
    /// Starts latest of all and sets only T0 to 255, so A1, A3 and T1 must already be set. The
    /// record stores, the S0 increment, the interrupt poll and the transfer to 0x80010B84 follow.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010BD4(CpuContext c, IMemory m) {
        c.T0 = 255;
        if (c.A2 == 0) {
            c.V0 = c.A1;
        } else {
            c.V0 = c.A1;
            c.V0 = c.A1 | 128;
        }
        m.WriteU16(c.A0, (ushort)(c.V0));
        m.WriteU16(c.A0 + 8, (ushort)(c.A3));
        c.V0 = m.ReadU16(c.S1 + 140);
        c.S0 = c.S0 + 1;
        m.WriteU8(c.A0 + 13, (byte)(0));
        m.WriteU8(c.A0 + 12, (byte)(0));
        m.WriteU16(c.A0 + 14, (ushort)(c.S4));
        m.WriteU16(c.A0 + 16, (ushort)(c.S3));
        m.WriteU16(c.A0 + 18, (ushort)(c.T0));
        c.V0 = c.T1 - c.V0;
        m.WriteU16(c.A0 + 10, (ushort)(c.V0));
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80010B84);
    }
}
