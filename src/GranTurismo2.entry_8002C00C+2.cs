namespace Recompiled;

    public static partial class GranTurismo2
    {

        /// <summary>
        /// This queues a sprite centred on (x, y) = (A2, A3) for the record at A1+0x880, then a run
        /// of segments offset by (x, y). A0 is passed as the first argument of every call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public static  void entry_8002C00C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The frame is 48 bytes. S0-S6 must reach the caller unchanged and every call
            // overwrites RA, so all of them are stored here and reloaded before return.
            c.SP -= 48;
            m.WriteU32(c.SP + 40, c.S6);
            // A0 to A3 are kept in S6, S2, S1 and S0 so they survive the calls below.
            c.S6 = c.A0;
            m.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.A1;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A2;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A3;
            // lui $a1, 0x260
            c.A1 = unchecked((uint)(int)(((uint)(0x260 & 0xFFFF) << 16)));

            // ori $a1, $a1, 0x6060
            c.A1 = unchecked(c.A1 | ((uint)(0x6060 & 0xFFFF)));

            // S5 points at the record at base + 0x880. Its +0 picks the sprite entry, +8 holds the
            // segment count, +10 holds how many segments keep the first word, and the 8-byte
            // entries start at +12.
            m.WriteU32(c.SP + 36, c.S5);
            // addiu $s5, $s2, 0x880
            c.S5 = unchecked(c.S2 + (uint)(int)((short)(0x880 & 0xFFFF)));

            // sll $v0, $s0, 16
            c.V0 = unchecked((uint)((int)c.S0 << 16));

            // S3 packs the position as (y << 16) | x for the segment loop. The OR needs x to fit
            // in 0..0xFFFF; a negative x would set the whole high half.
            m.WriteU32(c.SP + 28, c.S3);
            // or $s3, $v0, $s1
            c.S3 = unchecked(c.V0 | c.S1);

            m.WriteU32(c.SP + 44, c.RA);
            m.WriteU32(c.SP + 32, c.S4);
            // jal 0x80081478
            c.RA = unchecked(0x8002c058);
            // This call returns the packet in V0, filled below from the 12-byte entry picked by
            // the halfword at record+0. The width and height at 0x8002F634 + 12*i are halved to
            // centre the sprite on (x, y). sll 16 then sra 17 sign-extends the halfword and rounds
            // down, so 33 gives 16. The position is packed as (x - w/2) + ((y - h/2) << 16); for
            // example x=100, y=50, w=64, h=32 gives 0x00220044. The words at 0x8002F630 + 12*i and
            // the next word, the width/height word itself, go to packet +4 and +8.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80081478);
            // lui $a2, 0x8003
            c.A2 = unchecked((uint)(int)(((uint)(0x8003 & 0xFFFF) << 16)));

            // lh $a0, 0x880($s2)
            c.A0 = unchecked((uint)(int)(short)m.ReadU16((uint)(int)(c.S2 + 0x880)));

            // addiu $a2, $a2, -0x9CC
            c.A2 = unchecked(c.A2 + (uint)(int)((short)(-2508 & 0xFFFF)));

            // sll $v1, $a0, 1
            c.V1 = unchecked((uint)((int)c.A0 << 1));

            // addu $v1, $v1, $a0
            c.V1 = unchecked(c.V1 + c.A0);

            // sll $v1, $v1, 2
            c.V1 = unchecked((uint)((int)c.V1 << 2));

            // addu $a0, $v1, $a2
            c.A0 = unchecked(c.V1 + c.A2);

            // addu $v1, $a2, $v1
            c.V1 = unchecked(c.A2 + c.V1);

            // lhu $a0, 0x0($a0)
            c.A0 = unchecked((uint)m.ReadU16(c.A0));

            // lhu $v1, 0x2($v1)
            c.V1 = unchecked((uint)m.ReadU16((uint)(int)(c.V1 + 2)));

            // sll $a0, $a0, 16
            c.A0 = unchecked((uint)((int)c.A0 << 16));

            // sra $a0, $a0, 17
            c.A0 = unchecked((uint)((int)c.A0 >> 17));

            // subu $s1, $s1, $a0
            c.S1 = unchecked(c.S1 - c.A0);

            // sll $v1, $v1, 16
            c.V1 = unchecked((uint)((int)c.V1 << 16));

            // sra $v1, $v1, 17
            c.V1 = unchecked((uint)((int)c.V1 >> 17));

            // subu $s0, $s0, $v1
            c.S0 = unchecked(c.S0 - c.V1);

            // sll $s0, $s0, 16
            c.S0 = unchecked((uint)((int)c.S0 << 16));

            // addu $s1, $s1, $s0
            c.S1 = unchecked(c.S1 + c.S0);

            // sw $s1, 0x0($v0)
            m.WriteU32(c.V0, c.S1);

            // lh $a0, 0x880($s2)
            c.A0 = unchecked((uint)(int)(short)m.ReadU16((uint)(int)(c.S2 + 0x880)));

            // addiu $a2, $a2, -0x4
            c.A2 = unchecked(c.A2 + (uint)(int)((short)(-4 & 0xFFFF)));

            // sll $v1, $a0, 1
            c.V1 = unchecked((uint)((int)c.A0 << 1));

            // addu $v1, $v1, $a0
            c.V1 = unchecked(c.V1 + c.A0);

            // sll $v1, $v1, 2
            c.V1 = unchecked((uint)((int)c.V1 << 2));

            // addu $v1, $v1, $a2
            c.V1 = unchecked(c.V1 + c.A2);

            // lw $v1, 0x0($v1)
            c.V1 = unchecked(m.ReadU32(c.V1));

            // sw $v1, 0x4($v0)
            m.WriteU32((uint)(int)(c.V0 + 4), c.V1);

            // lh $a1, 0x880($s2)
            c.A1 = unchecked((uint)(int)(short)m.ReadU16((uint)(int)(c.S2 + 0x880)));

            // lui $s4, 0x250
            c.S4 = unchecked((uint)(int)(((uint)(0x250 & 0xFFFF) << 16)));

            // sll $v1, $a1, 1
            c.V1 = unchecked((uint)((int)c.A1 << 1));

            // addu $v1, $v1, $a1
            c.V1 = unchecked(c.V1 + c.A1);

            // sll $v1, $v1, 2
            c.V1 = unchecked((uint)((int)c.V1 << 2));

            // addu $v1, $v1, $a2
            c.V1 = unchecked(c.V1 + c.A2);

            // lw $v1, 0x4($v1)
            c.V1 = unchecked(m.ReadU32((uint)(int)(c.V1 + 4)));

            // ori $s4, $s4, 0x5050
            c.S4 = unchecked(c.S4 | ((uint)(0x5050 & 0xFFFF)));

            // sw $v1, 0x8($v0)
            m.WriteU32((uint)(int)(c.V0 + 8), c.V1);

            // lh $v1, 0x880($s2)
            c.V1 = unchecked((uint)(int)(short)m.ReadU16((uint)(int)(c.S2 + 0x880)));

            // move $s0, $zero
            c.S0 = c.ZERO;

            // sll $v0, $v1, 1
            c.V0 = unchecked((uint)((int)c.V1 << 1));

            // addu $v0, $v0, $v1
            c.V0 = unchecked(c.V0 + c.V1);

            // sll $v0, $v0, 2
            c.V0 = unchecked((uint)((int)c.V0 << 2));

            // addu $v0, $v0, $a2
            c.V0 = unchecked(c.V0 + c.A2);

            // lhu $a1, 0x8($v0)
            c.A1 = unchecked((uint)m.ReadU16((uint)(int)(c.V0 + 8)));

            // move $a0, $s6
            c.A0 = c.S6;

            // ori $a1, $a1, 0x20
            c.A1 = unchecked(c.A1 | ((uint)(0x20 & 0xFFFF)));

            // jal 0x8007DA44
            c.RA = unchecked(0x8002c114);
            // The halfword at 0x8002F638 + 12*i is passed here ORed with 0x20.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007da44);
            // lh $s1, 0x8($s5)
            c.S1 = unchecked((uint)(int)(short)m.ReadU16((uint)(int)(c.S5 + 8)));

            // lh $s2, 0xA($s5)
            c.S2 = unchecked((uint)(int)(short)m.ReadU16((uint)(int)(c.S5 + 10)));

            // blez $s1
            if ((int)c.S1 <= 0)
            {
                // move $a0, $s6
                c.A0 = c.S6;
            }
            else
            {
                // move $a0, $s6
                c.A0 = c.S6;

                // slt $v0, $s0, $s2
                c.V0 = (int)c.S0 < (int)c.S2 ? 1u : 0u;

                // This loop draws S1 segments, S1 being the halfword at record+8. The first S2 of
                // them (record+10) use the word 0x02505050 held in S4. From index S2 on, S4
                // becomes 0x020000F4 and stays that way, since nothing sets it back. If S2 <= 0
                // every segment gets the second word; if S2 >= S1 every segment gets the first. If
                // S1 <= 0 the loop is skipped entirely.
                while (true)
                {
                    // bnez $v0
                    if (c.V0 != 0)
                    {
                        // move $a0, $s6
                        c.A0 = c.S6;
                    }
                    else
                    {
                        // move $a0, $s6
                        c.A0 = c.S6;

                        // lui $s4, 0x200
                        c.S4 = unchecked((uint)(int)(((uint)(0x200 & 0xFFFF) << 16)));

                        // ori $s4, $s4, 0xF4
                        c.S4 = unchecked(c.S4 | ((uint)(0xF4 & 0xFFFF)));
                    }

                    // move $a1, $s4
                    c.A1 = c.S4;

                    // jal 0x8007D060
                    c.RA = unchecked(0x8002c140);
                    // V0 is the packet returned here. Words +4 and +8 get entry i, and +12 and +16
                    // get entry i+1, from 8-byte entries starting at record+12. Consecutive
                    // segments share an entry, so S1 segments read S1 + 1 entries. S3 is added to
                    // every copied word with a single 32-bit add.
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007d060);
                    // sll $a0, $s0, 3
                    c.A0 = unchecked((uint)((int)c.S0 << 3));

                    // addu $a0, $s5, $a0
                    c.A0 = unchecked(c.S5 + c.A0);

                    // lw $v1, 0xC($a0)
                    c.V1 = unchecked(m.ReadU32((uint)(int)(c.A0 + 12)));

                    // addiu $a1, $s0, 0x1
                    c.A1 = unchecked(c.S0 + (uint)(int)((short)(0x1 & 0xFFFF)));

                    // addu $v1, $v1, $s3
                    c.V1 = unchecked(c.V1 + c.S3);

                    // sw $v1, 0x4($v0)
                    m.WriteU32((uint)(int)(c.V0 + 4), c.V1);

                    // lw $v1, 0x10($a0)
                    c.V1 = unchecked(m.ReadU32((uint)(int)(c.A0 + 16)));

                    // sll $a0, $a1, 3
                    c.A0 = unchecked((uint)((int)c.A1 << 3));

                    // addu $a0, $s5, $a0
                    c.A0 = unchecked(c.S5 + c.A0);

                    // addu $v1, $v1, $s3
                    c.V1 = unchecked(c.V1 + c.S3);

                    // sw $v1, 0x8($v0)
                    m.WriteU32((uint)(int)(c.V0 + 8), c.V1);

                    // lw $v1, 0xC($a0)
                    c.V1 = unchecked(m.ReadU32((uint)(int)(c.A0 + 12)));

                    // addu $v1, $v1, $s3
                    c.V1 = unchecked(c.V1 + c.S3);

                    // sw $v1, 0xC($v0)
                    m.WriteU32((uint)(int)(c.V0 + 12), c.V1);

                    // lw $v1, 0x10($a0)
                    c.V1 = unchecked(m.ReadU32((uint)(int)(c.A0 + 16)));

                    // move $s0, $a1
                    c.S0 = c.A1;

                    // addu $v1, $v1, $s3
                    c.V1 = unchecked(c.V1 + c.S3);

                    // sw $v1, 0x10($v0)
                    m.WriteU32((uint)(int)(c.V0 + 16), c.V1);

                    // slt $v0, $s0, $s1
                    c.V0 = (int)c.S0 < (int)c.S1 ? 1u : 0u;

                    // beqz $v0
                    if (c.V0 == 0)
                    {
                        // The loop leaves after S1 segments, once the next index equals the count.
                        break;
                    }

                    // slt $v0, $s0, $s2
                    c.V0 = (int)c.S0 < (int)c.S2 ? 1u : 0u;
                    // The poll sits on the back edge, so pending interrupts are serviced between
                    // segments.
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }

                // slt $v0, $s0, $s2
                c.V0 = (int)c.S0 < (int)c.S2 ? 1u : 0u;

                // move $a0, $s6
                c.A0 = c.S6;
            }

            // move $a1, $zero
            c.A1 = c.ZERO;

            // jal 0x8007DA44
            c.RA = unchecked(0x8002c1a4);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007da44);
            // lw $ra, 0x2C($sp)
            c.RA = unchecked(m.ReadU32((uint)(int)(c.SP + 44)));

            // lw $s6, 0x28($sp)
            c.S6 = unchecked(m.ReadU32((uint)(int)(c.SP + 40)));

            // lw $s5, 0x24($sp)
            c.S5 = unchecked(m.ReadU32((uint)(int)(c.SP + 36)));

            // lw $s4, 0x20($sp)
            c.S4 = unchecked(m.ReadU32((uint)(int)(c.SP + 32)));

            // lw $s3, 0x1C($sp)
            c.S3 = unchecked(m.ReadU32((uint)(int)(c.SP + 28)));

            // lw $s2, 0x18($sp)
            c.S2 = unchecked(m.ReadU32((uint)(int)(c.SP + 24)));

            // lw $s1, 0x14($sp)
            c.S1 = unchecked(m.ReadU32((uint)(int)(c.SP + 20)));

            // lw $s0, 0x10($sp)
            c.S0 = unchecked(m.ReadU32((uint)(int)(c.SP + 16)));

            // jr $ra
            // addiu $sp, $sp, 0x30
            c.SP = unchecked(c.SP + 48);
            return;
        }

        /// <summary>
        /// Relative to (x, y) = (A2, A3), this queues two 0x8002BF14 calls with a ratio-derived
        /// value, a selected sprite, a box, a fixed sprite and the hundreds-and-above digits of the
        /// halfword at A1+0x6DA. A0 goes first to every call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public static  void entry_8002C1CC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The frame is 56 bytes. S0-S7, FP and RA are stored for the same reason; FP serves as
            // an ordinary saved register holding A0.
            c.SP -= 56;
            m.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.A1;
            m.WriteU32(c.SP + 52, c.RA);
            m.WriteU32(c.SP + 48, c.FP);
            m.WriteU32(c.SP + 44, c.S7);
            m.WriteU32(c.SP + 40, c.S6);
            m.WriteU32(c.SP + 36, c.S5);
            m.WriteU32(c.SP + 32, c.S4);
            m.WriteU32(c.SP + 28, c.S3);
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 16, c.S0);
            // lh $v0, 0x6D8($s2)
            c.V0 = unchecked((uint)(int)(short)m.ReadU16((uint)(int)(c.S2 + 0x6d8)));

            // sll $s0, $v0, 4
            c.S0 = unchecked((uint)((int)c.V0 << 4));

            // addu $s0, $s0, $v0
            c.S0 = unchecked(c.S0 + c.V0);

            // sll $s0, $s0, 2
            c.S0 = unchecked((uint)((int)c.S0 << 2));

            // subu $s0, $s0, $v0
            c.S0 = unchecked(c.S0 - c.V0);

            // sll $v0, $s0, 3
            c.V0 = unchecked((uint)((int)c.S0 << 3));

            // addu $s0, $s0, $v0
            c.S0 = unchecked(c.S0 + c.V0);

            // lh $v0, 0x886($s2)
            c.V0 = unchecked((uint)(int)(short)m.ReadU16((uint)(int)(c.S2 + 0x886)));

            // sll $s0, $s0, 2
            c.S0 = unchecked((uint)((int)c.S0 << 2));

            // div $zero, $s0, $v0
            if (c.V0 != 0)
            {
                // C# throws OverflowException for int.MinValue / -1 even in unchecked code, so
                // that case is set by hand to the MIPS result: quotient 0x80000000, remainder 0. A
                // zero divisor skips the division and leaves LO with its earlier value, and S0
                // takes that value.
                if (c.S0 == 0x80000000u && c.V0 == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                }
                else
                {
                    c.LO = unchecked((uint)((int)c.S0 / (int)c.V0));
                    c.HI = unchecked((uint)((int)c.S0 % (int)c.V0));
                }
            }

            // mflo $s0
            c.S0 = c.LO;

            // move $fp, $a0
            c.FP = c.A0;

            // move $s5, $a2
            c.S5 = c.A2;

            // move $s6, $a3
            c.S6 = c.A3;

            // sll $s1, $s6, 16
            c.S1 = unchecked((uint)((int)c.S6 << 16));

            // or $s1, $s1, $s5
            c.S1 = unchecked(c.S1 | c.S5);

            // move $a2, $s1
            c.A2 = c.S1;

            // lui $a3, 0x8003
            c.A3 = unchecked((uint)(int)(((uint)(0x8003 & 0xFFFF) << 16)));

            // addiu $a3, $a3, -0x780
            c.A3 = unchecked(c.A3 + (uint)(int)((short)(-1920 & 0xFFFF)));

            // addiu $s0, $s0, 0x4FA
            c.S0 = unchecked(c.S0 + (uint)(int)((short)(0x4fa & 0xFFFF)));

            // sll $s0, $s0, 16
            c.S0 = unchecked((uint)((int)c.S0 << 16));

            // sra $s0, $s0, 16
            c.S0 = unchecked((uint)((int)c.S0 >> 16));

            // move $a1, $s0
            c.A1 = c.S0;

            // jal 0x8002BF14
            c.RA = unchecked(0x8002c260);
            // A1 is 2412 * [base+0x6D8] / [base+0x886] + 0x4FA (1274), truncated to signed 16
            // bits; the 2412 is built by shifts as 67 * 9 * 4. Example: 5 and 10 give 12060 / 10 =
            // 1206, +1274 = 2480, and two equal values give 3686. A2 packs y high and x low.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8002bf14);
            // move $a0, $fp
            c.A0 = c.FP;

            // move $a1, $s0
            c.A1 = c.S0;

            // move $a2, $s1
            c.A2 = c.S1;

            // lui $a3, 0x8003
            c.A3 = unchecked((uint)(int)(((uint)(0x8003 & 0xFFFF) << 16)));

            // addiu $a3, $a3, -0x768
            c.A3 = unchecked(c.A3 + (uint)(int)((short)(-1896 & 0xFFFF)));

            // jal 0x8002BF14
            c.RA = unchecked(0x8002c278);
            // This call gets the same A1 and A2 as the one above; only the table in A3 differs,
            // 0x8002F898 here against 0x8002F880, 0x18 bytes apart.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8002bf14);
            // lui $a1, 0x28
            c.A1 = unchecked((uint)(int)(((uint)(0x28 & 0xFFFF) << 16)));

            // lbu $v1, 0x645($s2)
            c.V1 = unchecked((uint)m.ReadU8((uint)(int)(c.S2 + 0x645)));

            // addiu $v0, $zero, 0x1
            c.V0 = unchecked(0u + (uint)(int)((short)(0x1 & 0xFFFF)));

            // beq $v1, $v0
            if (c.V1 == c.V0)
            {

                // ori $a1, $a1, 0x4078
                c.A1 = unchecked(c.A1 | ((uint)(0x4078 & 0xFFFF)));
            }
            else
            {

                // ori $a1, $a1, 0x4078
                c.A1 = unchecked(c.A1 | ((uint)(0x4078 & 0xFFFF)));

                // lui $a1, 0x1C
                c.A1 = unchecked((uint)(int)(((uint)(0x1c & 0xFFFF) << 16)));

                // ori $a1, $a1, 0x2644
                c.A1 = unchecked(c.A1 | ((uint)(0x2644 & 0xFFFF)));
            }

            // move $a0, $fp
            c.A0 = c.FP;

            // jal 0x80081478
            c.RA = unchecked(0x8002c29c);
            // A 1 at base+0x645 selects 0x00284078 for this call, and any other value selects
            // 0x001C2644. The sprite is picked in two steps. The byte at base+0x644 indexes the
            // byte table at 0x8002F874, and that entry, read signed, is the index i into the
            // 12-byte entries whose width and height are at 0x8002F70C. The sprite is placed at (x
            // - w/2 + 23, y - h/2 + 2), and the two words at 0x8002F708 + 12*i go to packet +4 and
            // +8.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80081478);
            // lui $a2, 0x8003
            c.A2 = unchecked((uint)(int)(((uint)(0x8003 & 0xFFFF) << 16)));

            // addiu $a2, $a2, -0x78C
            c.A2 = unchecked(c.A2 + (uint)(int)((short)(-1932 & 0xFFFF)));

            // lui $a1, 0x8003
            c.A1 = unchecked((uint)(int)(((uint)(0x8003 & 0xFFFF) << 16)));

            // lbu $v1, 0x644($s2)
            c.V1 = unchecked((uint)m.ReadU8((uint)(int)(c.S2 + 0x644)));

            // addiu $a1, $a1, -0x8F4
            c.A1 = unchecked(c.A1 + (uint)(int)((short)(-2292 & 0xFFFF)));

            // addu $v1, $v1, $a2
            c.V1 = unchecked(c.V1 + c.A2);

            // lb $a0, 0x0($v1)
            c.A0 = unchecked((uint)(int)(sbyte)m.ReadU8(c.V1));

            // move $a3, $v0
            c.A3 = c.V0;

            // sll $v1, $a0, 1
            c.V1 = unchecked((uint)((int)c.A0 << 1));

            // addu $v1, $v1, $a0
            c.V1 = unchecked(c.V1 + c.A0);

            // sll $v1, $v1, 2
            c.V1 = unchecked((uint)((int)c.V1 << 2));

            // addu $a0, $v1, $a1
            c.A0 = unchecked(c.V1 + c.A1);

            // addu $v1, $a1, $v1
            c.V1 = unchecked(c.A1 + c.V1);

            // lhu $a0, 0x0($a0)
            c.A0 = unchecked((uint)m.ReadU16(c.A0));

            // lhu $v0, 0x2($v1)
            c.V0 = unchecked((uint)m.ReadU16((uint)(int)(c.V1 + 2)));

            // sll $a0, $a0, 16
            c.A0 = unchecked((uint)((int)c.A0 << 16));

            // sra $a0, $a0, 17
            c.A0 = unchecked((uint)((int)c.A0 >> 17));

            // addiu $a0, $a0, -0x17
            c.A0 = unchecked(c.A0 + (uint)(int)((short)(-0x17 & 0xFFFF)));

            // subu $a0, $s5, $a0
            c.A0 = unchecked(c.S5 - c.A0);

            // sll $v0, $v0, 16
            c.V0 = unchecked((uint)((int)c.V0 << 16));

            // sra $v0, $v0, 17
            c.V0 = unchecked((uint)((int)c.V0 >> 17));

            // addiu $v0, $v0, -0x2
            c.V0 = unchecked(c.V0 + (uint)(int)((short)(-0x2 & 0xFFFF)));

            // subu $v0, $s6, $v0
            c.V0 = unchecked(c.S6 - c.V0);

            // sll $v0, $v0, 16
            c.V0 = unchecked((uint)((int)c.V0 << 16));

            // addu $a0, $a0, $v0
            c.A0 = unchecked(c.A0 + c.V0);

            // sw $a0, 0x0($a3)
            m.WriteU32(c.A3, c.A0);

            // lbu $v0, 0x644($s2)
            c.V0 = unchecked((uint)m.ReadU8((uint)(int)(c.S2 + 0x644)));

            // addu $v0, $v0, $a2
            c.V0 = unchecked(c.V0 + c.A2);

            // lb $v1, 0x0($v0)
            c.V1 = unchecked((uint)(int)(sbyte)m.ReadU8(c.V0));

            // addiu $a1, $a1, -0x4
            c.A1 = unchecked(c.A1 + (uint)(int)((short)(-0x4 & 0xFFFF)));

            // sll $v0, $v1, 1
            c.V0 = unchecked((uint)((int)c.V1 << 1));

            // addu $v0, $v0, $v1
            c.V0 = unchecked(c.V0 + c.V1);

            // sll $v0, $v0, 2
            c.V0 = unchecked((uint)((int)c.V0 << 2));

            // addu $v0, $v0, $a1
            c.V0 = unchecked(c.V0 + c.A1);

            // lw $v0, 0x0($v0)
            c.V0 = unchecked(m.ReadU32(c.V0));

            // sw $v0, 0x4($a3)
            m.WriteU32((uint)(int)(c.A3 + 4), c.V0);

            // lbu $v0, 0x644($s2)
            c.V0 = unchecked((uint)m.ReadU8((uint)(int)(c.S2 + 0x644)));

            // addu $v0, $v0, $a2
            c.V0 = unchecked(c.V0 + c.A2);

            // lb $v1, 0x0($v0)
            c.V1 = unchecked((uint)(int)(sbyte)m.ReadU8(c.V0));

            // sll $v0, $v1, 1
            c.V0 = unchecked((uint)((int)c.V1 << 1));

            // addu $v0, $v0, $v1
            c.V0 = unchecked(c.V0 + c.V1);

            // sll $v0, $v0, 2
            c.V0 = unchecked((uint)((int)c.V0 << 2));

            // addu $v0, $v0, $a1
            c.V0 = unchecked(c.V0 + c.A1);

            // lw $v0, 0x4($v0)
            c.V0 = unchecked(m.ReadU32((uint)(int)(c.V0 + 4)));

            // sw $v0, 0x8($a3)
            m.WriteU32((uint)(int)(c.A3 + 8), c.V0);

            // lhu $a1, 0x8($a1)
            c.A1 = unchecked((uint)m.ReadU16((uint)(int)(c.A1 + 8)));

            // move $a0, $fp
            c.A0 = c.FP;

            // ori $a1, $a1, 0x20
            c.A1 = unchecked(c.A1 | ((uint)(0x20 & 0xFFFF)));

            // jal 0x8007DA44
            c.RA = unchecked(0x8002c374);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007da44);
            // move $a0, $fp
            c.A0 = c.FP;

            // lui $a1, 0x21E
            c.A1 = unchecked((uint)(int)(((uint)(0x21E & 0xFFFF) << 16)));

            // ori $a1, $a1, 0x1E1E
            c.A1 = unchecked(c.A1 | ((uint)(0x1E1E & 0xFFFF)));

            // jal 0x8007D024
            c.RA = unchecked(0x8002c384);
            // The block returned here gets four halfwords: x+16, y-6, 14 and 16. 0x8007DA44 is
            // then called with 0x40.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007d024);
            // move $a0, $fp
            c.A0 = c.FP;

            // addiu $a1, $zero, 0x40
            c.A1 = unchecked(0u + (uint)(int)((short)(0x40 & 0xFFFF)));

            // addiu $v1, $s5, 0x10
            c.V1 = unchecked(c.S5 + (uint)(int)((short)(0x10 & 0xFFFF)));

            // sh $v1, 0x0($v0)
            m.WriteU16(c.V0, (ushort)(c.V1 & 0xFFFFu));

            // addiu $v1, $s6, -0x6
            c.V1 = unchecked(c.S6 + (uint)(int)((short)(-0x6 & 0xFFFF)));

            // sh $v1, 0x2($v0)
            m.WriteU16((uint)(int)(c.V0 + 2), (ushort)(c.V1 & 0xFFFFu));

            // addiu $v1, $zero, 0xE
            c.V1 = unchecked(0u + (uint)(int)((short)(0xe & 0xFFFF)));

            // sh $v1, 0x4($v0)
            m.WriteU16((uint)(int)(c.V0 + 4), (ushort)(c.V1 & 0xFFFFu));

            // addiu $v1, $zero, 0x10
            c.V1 = unchecked(0u + (uint)(int)((short)(0x10 & 0xFFFF)));

            // sh $v1, 0x6($v0)
            m.WriteU16((uint)(int)(c.V0 + 6), (ushort)(c.V1 & 0xFFFFu));

            // jal 0x8007DA44
            c.RA = unchecked(0x8002c3b0);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007da44);
            // move $a0, $fp
            c.A0 = c.FP;

            // lui $a1, 0x28
            c.A1 = unchecked((uint)(int)(((uint)(0x28 & 0xFFFF) << 16)));

            // ori $a1, $a1, 0x4078
            c.A1 = unchecked(c.A1 | ((uint)(0x4078 & 0xFFFF)));

            // jal 0x80081478
            c.RA = unchecked(0x8002c3c0);
            // This is a fixed sprite with width and height at 0x8002F700, placed at (x - w/2 + 18,
            // y - h/2 + 40). The words at 0x8002F6FC and 0x8002F700 fill packet +4 and +8. The
            // halfword at 0x8002F704, ORed with 0x20, goes to the call after it.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80081478);
            // move $a3, $v0
            c.A3 = c.V0;

            // lui $a0, 0x8003
            c.A0 = unchecked((uint)(int)(((uint)(0x8003 & 0xFFFF) << 16)));

            // lhu $v1, -0x900($a0)
            c.V1 = unchecked((uint)m.ReadU16((uint)(int)(c.A0 - 0x900)));

            // addiu $a0, $a0, -0x900
            c.A0 = unchecked(c.A0 + (uint)(int)((short)(-0x900 & 0xFFFF)));

            // lhu $v0, 0x2($a0)
            c.V0 = unchecked((uint)m.ReadU16((uint)(int)(c.A0 + 2)));

            // sll $v1, $v1, 16
            c.V1 = unchecked((uint)((int)c.V1 << 16));

            // sra $v1, $v1, 17
            c.V1 = unchecked((uint)((int)c.V1 >> 17));

            // addiu $v1, $v1, -0x12
            c.V1 = unchecked(c.V1 + (uint)(int)((short)(-0x12 & 0xFFFF)));

            // subu $v1, $s5, $v1
            c.V1 = unchecked(c.S5 - c.V1);

            // sll $v0, $v0, 16
            c.V0 = unchecked((uint)((int)c.V0 << 16));

            // sra $v0, $v0, 17
            c.V0 = unchecked((uint)((int)c.V0 >> 17));

            // addiu $v0, $v0, -0x28
            c.V0 = unchecked(c.V0 + (uint)(int)((short)(-0x28 & 0xFFFF)));

            // subu $v0, $s6, $v0
            c.V0 = unchecked(c.S6 - c.V0);

            // sll $v0, $v0, 16
            c.V0 = unchecked((uint)((int)c.V0 << 16));

            // addu $v1, $v1, $v0
            c.V1 = unchecked(c.V1 + c.V0);

            // sw $v1, 0x0($a3)
            m.WriteU32(c.A3, c.V1);

            // lw $v0, -0x4($a0)
            c.V0 = unchecked(m.ReadU32((uint)(int)(c.A0 - 0x4)));

            // addiu $a0, $a0, -0x4
            c.A0 = unchecked(c.A0 + (uint)(int)((short)(-0x4 & 0xFFFF)));

            // sw $v0, 0x4($a3)
            m.WriteU32((uint)(int)(c.A3 + 4), c.V0);

            // lw $v0, 0x4($a0)
            c.V0 = unchecked(m.ReadU32((uint)(int)(c.A0 + 4)));

            // sw $v0, 0x8($a3)
            m.WriteU32((uint)(int)(c.A3 + 8), c.V0);

            // lhu $a1, 0x8($a0)
            c.A1 = unchecked((uint)m.ReadU16((uint)(int)(c.A0 + 8)));

            // move $a0, $fp
            c.A0 = c.FP;

            // ori $a1, $a1, 0x20
            c.A1 = unchecked(c.A1 | ((uint)(0x20 & 0xFFFF)));

            // jal 0x8007DA44
            c.RA = unchecked(0x8002c428);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007da44);
            // lui $v1, 0x51EB
            c.V1 = unchecked((uint)(int)(((uint)(0x51EB & 0xFFFF) << 16)));

            // lhu $v0, 0x6DA($s2)
            c.V0 = unchecked((uint)m.ReadU16((uint)(int)(c.S2 + 0x6da)));

            // ori $v1, $v1, 0x851F
            c.V1 = unchecked(c.V1 | ((uint)(0x851F & 0xFFFF)));

            // multu $v0, $v1
            {
                // Multiplying by 0x51EB851F and keeping HI >> 5 gives v / 100 exactly for every
                // 16-bit v, so the two lowest decimal digits are dropped. Example: 12345 gives
                // 123. The largest input, 65535, gives 655, so three columns always suffice.
                ulong __result = (ulong)c.V0 * (ulong)c.V1;
                c.LO = (uint)__result;
                c.HI = (uint)(__result >> 32);
            }

            // move $s3, $zero
            c.S3 = c.ZERO;

            // addiu $s1, $zero, 0x64
            c.S1 = unchecked(0u + (uint)(int)((short)(0x64 & 0xFFFF)));

            // move $s4, $s3
            c.S4 = c.S3;

            // addiu $s5, $s5, 0x2
            c.S5 = unchecked(c.S5 + (uint)(int)((short)(0x2 & 0xFFFF)));

            // addiu $s6, $s6, 0x18
            c.S6 = unchecked(c.S6 + (uint)(int)((short)(0x18 & 0xFFFF)));

            // lui $v0, 0x8003
            c.V0 = unchecked((uint)(int)(((uint)(0x8003 & 0xFFFF) << 16)));

            // addiu $s7, $v0, -0x984
            c.S7 = unchecked(c.V0 + (uint)(int)((short)(-2436 & 0xFFFF)));

            // mfhi $t0
            c.T0 = c.HI;

            // srl $v0, $t0, 5
            c.V0 = unchecked(c.T0 >> 5);

            // andi $s2, $v0, 0xFFFF
            c.S2 = unchecked(c.V0 & ((uint)(0xFFFF & 0xFFFF)));

            // There are three passes, over divisors 100, 10 and 1, counted by S4, so S1 is never
            // zero or -1 inside the loop. Each pass takes the digit S0 = S2 / S1 and keeps the
            // remainder in S2. A digit is drawn only once a nonzero digit has been seen (S3),
            // which drops leading zeros: 123 draws 1, 2, 3, while 5 draws only the last column. S5
            // moves 12 to the right on every pass, drawn or not. The digits therefore stay
            // right-aligned in fixed columns centred at x+2, x+14 and x+26, all at y+24.
            while (true)
            {
                // div $zero, $s2, $s1
                if (c.S1 != 0)
                {
                    if (c.S2 == 0x80000000u && c.S1 == 0xFFFFFFFFu)
                    {
                        c.LO = 0x80000000u;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = unchecked((uint)((int)c.S2 / (int)c.S1));
                        c.HI = unchecked((uint)((int)c.S2 % (int)c.S1));
                    }
                }

                // mflo $s0
                c.S0 = c.LO;

                // mult $s0, $s1
                {
                    // This is a signed product, and only LO (digit * divisor) is used, to form the
                    // remainder.
                    long __result = (long)(int)c.S0 * (long)(int)c.S1;
                    c.LO = (uint)__result;
                    c.HI = (uint)(__result >> 32);
                }

                // sltu $v0, $zero, $s0
                c.V0 = 0 < c.S0 ? 1u : 0u;

                // or $v0, $v0, $s3
                c.V0 = unchecked(c.V0 | c.S3);

                // mflo $v1
                c.V1 = c.LO;

                // beqz $v0
                if (c.V0 == 0)
                {
                    // subu $s2, $s2, $v1
                    c.S2 = unchecked(c.S2 - c.V1);
                }
                else
                {
                    // subu $s2, $s2, $v1
                    c.S2 = unchecked(c.S2 - c.V1);

                    // move $a0, $fp
                    c.A0 = c.FP;

                    // lui $a1, 0x28
                    c.A1 = unchecked((uint)(int)(((uint)(0x28 & 0xFFFF) << 16)));

                    // ori $a1, $a1, 0x4078
                    c.A1 = unchecked(c.A1 | ((uint)(0x4078 & 0xFFFF)));

                    // jal 0x80081478
                    c.RA = unchecked(0x8002c498);
                    // Each digit sprite uses entry digit*12, with width and height at 0x8002F67C
                    // and words at 0x8002F678 copied to packet +4 and +8. It is centred on the
                    // current column (S5, S6). Drawing one sets S3, so every later digit is drawn
                    // too, zeros included.
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80081478);
                    // sll $a0, $s0, 1
                    c.A0 = unchecked((uint)((int)c.S0 << 1));

                    // addu $a0, $a0, $s0
                    c.A0 = unchecked(c.A0 + c.S0);

                    // sll $a0, $a0, 2
                    c.A0 = unchecked((uint)((int)c.A0 << 2));

                    // addu $v1, $a0, $s7
                    c.V1 = unchecked(c.A0 + c.S7);

                    // move $a3, $v0
                    c.A3 = c.V0;

                    // lui $t0, 0x8003
                    c.T0 = unchecked((uint)(int)(((uint)(0x8003 & 0xFFFF) << 16)));

                    // addiu $t0, $t0, -0x982
                    c.T0 = unchecked(c.T0 + (uint)(int)((short)(-2434 & 0xFFFF)));

                    // addu $v0, $a0, $t0
                    c.V0 = unchecked(c.A0 + c.T0);

                    // lui $t0, 0x8003
                    c.T0 = unchecked((uint)(int)(((uint)(0x8003 & 0xFFFF) << 16)));

                    // addiu $t0, $t0, -0x988
                    c.T0 = unchecked(c.T0 + (uint)(int)((short)(-2440 & 0xFFFF)));

                    // addu $a0, $a0, $t0
                    c.A0 = unchecked(c.A0 + c.T0);

                    // lhu $v1, 0x0($v1)
                    c.V1 = unchecked((uint)m.ReadU16(c.V1));

                    // lhu $v0, 0x0($v0)
                    c.V0 = unchecked((uint)m.ReadU16(c.V0));

                    // sll $v1, $v1, 16
                    c.V1 = unchecked((uint)((int)c.V1 << 16));

                    // sra $v1, $v1, 17
                    c.V1 = unchecked((uint)((int)c.V1 >> 17));

                    // subu $v1, $s5, $v1
                    c.V1 = unchecked(c.S5 - c.V1);

                    // sll $v0, $v0, 16
                    c.V0 = unchecked((uint)((int)c.V0 << 16));

                    // sra $v0, $v0, 17
                    c.V0 = unchecked((uint)((int)c.V0 >> 17));

                    // subu $v0, $s6, $v0
                    c.V0 = unchecked(c.S6 - c.V0);

                    // sll $v0, $v0, 16
                    c.V0 = unchecked((uint)((int)c.V0 << 16));

                    // addu $v1, $v1, $v0
                    c.V1 = unchecked(c.V1 + c.V0);

                    // sw $v1, 0x0($a3)
                    m.WriteU32(c.A3, c.V1);

                    // lw $v0, 0x0($a0)
                    c.V0 = unchecked(m.ReadU32(c.A0));

                    // sw $v0, 0x4($a3)
                    m.WriteU32((uint)(int)(c.A3 + 4), c.V0);

                    // lw $v0, 0x4($a0)
                    c.V0 = unchecked(m.ReadU32((uint)(int)(c.A0 + 4)));

                    // addiu $s3, $zero, 0x1
                    c.S3 = unchecked(0u + (uint)(int)((short)(0x1 & 0xFFFF)));

                    // sw $v0, 0x8($a3)
                    m.WriteU32((uint)(int)(c.A3 + 8), c.V0);
                }

                // lui $v0, 0x6666
                c.V0 = unchecked((uint)(int)(((uint)(0x6666 & 0xFFFF) << 16)));

                // ori $v0, $v0, 0x6667
                c.V0 = unchecked(c.V0 | ((uint)(0x6667 & 0xFFFF)));

                // mult $s1, $v0
                {
                    // This divides S1 by 10 by multiplying with 0x66666667, taking HI >> 2 and
                    // subtracting the sign bit, so 100 becomes 10, then 1, then 0. When S1 reaches
                    // 1 the started flag S3 is forced on. The last column is then drawn even when
                    // its digit is zero, so a value under 100 still shows "0".
                    long __result = (long)(int)c.S1 * (long)(int)c.V0;
                    c.LO = (uint)__result;
                    c.HI = (uint)(__result >> 32);
                }

                // sra $v0, $s1, 31
                c.V0 = unchecked((uint)((int)c.S1 >> 31));

                // mfhi $t0
                c.T0 = c.HI;

                // sra $v1, $t0, 2
                c.V1 = unchecked((uint)((int)c.T0 >> 2));

                // subu $s1, $v1, $v0
                c.S1 = unchecked(c.V1 - c.V0);

                // addiu $v0, $zero, 0x1
                c.V0 = unchecked(0u + (uint)(int)((short)(0x1 & 0xFFFF)));

                // bne $s1, $v0
                if (c.S1 != c.V0)
                {

                    // addiu $s5, $s5, 0xC
                    c.S5 = unchecked(c.S5 + (uint)(int)((short)(0xc & 0xFFFF)));
                }
                else
                {

                    // addiu $s5, $s5, 0xC
                    c.S5 = unchecked(c.S5 + (uint)(int)((short)(0xc & 0xFFFF)));

                    // move $s3, $v0
                    c.S3 = c.V0;
                }

                // addiu $s4, $s4, 0x1
                c.S4 = unchecked(c.S4 + (uint)(int)((short)(0x1 & 0xFFFF)));

                // slti $v0, $s4, 0x3
                c.V0 = ((int)c.S4) < ((int)((short)(0x3 & 0xFFFF))) ? 1u : 0u;

                // beqz $v0
                if (c.V0 == 0)
                {
                    // There are only three columns.
                    break;
                }

                // lui $v0, 0x8003
                c.V0 = unchecked((uint)(int)(((uint)(0x8003 & 0xFFFF) << 16)));

                // The poll sits on the back edge, so pending interrupts are serviced between
                // digits.
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }

            // lui $v0, 0x8003
            c.V0 = unchecked((uint)(int)(((uint)(0x8003 & 0xFFFF) << 16)));

            // lhu $a1, -0x980($v0)
            c.A1 = unchecked((uint)m.ReadU16((uint)(int)(c.V0 - 0x980)));

            // move $a0, $fp
            c.A0 = c.FP;

            // ori $a1, $a1, 0x20
            c.A1 = unchecked(c.A1 | ((uint)(0x20 & 0xFFFF)));

            // jal 0x8007DA44
            c.RA = unchecked(0x8002c554);
            // This is called once after the loop, not once per digit, with the halfword at
            // 0x8002F680 ORed with 0x20.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007da44);
            // lw $ra, 0x34($sp)
            c.RA = unchecked(m.ReadU32((uint)(int)(c.SP + 52)));

            // lw $fp, 0x30($sp)
            c.FP = unchecked(m.ReadU32((uint)(int)(c.SP + 48)));

            // lw $s7, 0x2C($sp)
            c.S7 = unchecked(m.ReadU32((uint)(int)(c.SP + 44)));

            // lw $s6, 0x28($sp)
            c.S6 = unchecked(m.ReadU32((uint)(int)(c.SP + 40)));

            // lw $s5, 0x24($sp)
            c.S5 = unchecked(m.ReadU32((uint)(int)(c.SP + 36)));

            // lw $s4, 0x20($sp)
            c.S4 = unchecked(m.ReadU32((uint)(int)(c.SP + 32)));

            // lw $s3, 0x1C($sp)
            c.S3 = unchecked(m.ReadU32((uint)(int)(c.SP + 28)));

            // lw $s2, 0x18($sp)
            c.S2 = unchecked(m.ReadU32((uint)(int)(c.SP + 24)));

            // lw $s1, 0x14($sp)
            c.S1 = unchecked(m.ReadU32((uint)(int)(c.SP + 20)));

            // lw $s0, 0x10($sp)
            c.S0 = unchecked(m.ReadU32((uint)(int)(c.SP + 16)));

            // jr $ra
            // addiu $sp, $sp, 0x38
            c.SP = unchecked(c.SP + 56);
            return;
        }
    
        /// <summary>
        /// When the halfword at A1+0x154 is nonzero, this queues two 0x8002BF14 calls with a value
        /// derived from A1+0x76E, then two sprites centred on (x, y) = (A2, A3).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public static  void entry_8002C584(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The frame is 48 bytes. S0-S5 and RA are reloaded at the end on both paths, including
            // when nothing is drawn.
            c.SP -= 48;
            m.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 28, c.S3);
            c.S3 = c.A2;
            m.WriteU32(c.SP + 32, c.S4);
            c.S4 = c.A3;
            // addiu $a0, $zero, 0x2000
            c.A0 = unchecked(0u + (uint)(int)((short)(0x2000 & 0xFFFF)));

            m.WriteU32(c.SP + 40, c.RA);
            m.WriteU32(c.SP + 36, c.S5);
            m.WriteU32(c.SP + 20, c.S1);
            // A zero halfword at base+0x154 queues nothing, and the function only restores
            // registers. Otherwise values up to 0x3000 keep divisor 0x2000, negatives included
            // because the compare is signed; larger values switch it to 0x4000.
            m.WriteU32(c.SP + 16, c.S0);
            // lh $v0, 0x154($a1)
            c.V0 = unchecked((uint)(int)(short)m.ReadU16((uint)(int)(c.A1 + 0x154)));

            // beqz $v0
            if (c.V0 == 0)
            {
                // move $s5, $zero
                c.S5 = c.ZERO;
            }
            else
            {
                // move $s5, $zero
                c.S5 = c.ZERO;

                // lh $a1, 0x76E($a1)
                c.A1 = unchecked((uint)(int)(short)m.ReadU16((uint)(int)(c.A1 + 0x76e)));

                // slti $v0, $v0, 0x3001
                c.V0 = ((int)c.V0) < ((int)((short)(0x3001 & 0xFFFF))) ? 1u : 0u;

                // bnez $v0
                if (c.V0 != 0)
                {
                    // addiu $a1, $a1, -0x1000
                    c.A1 = unchecked(c.A1 + (uint)(int)((short)(-4096 & 0xFFFF)));
                }
                else
                {
                    // addiu $a1, $a1, -0x1000
                    c.A1 = unchecked(c.A1 + (uint)(int)((short)(-4096 & 0xFFFF)));

                    // addiu $a0, $zero, 0x4000
                    c.A0 = unchecked(0u + (uint)(int)((short)(0x4000 & 0xFFFF)));
                }

                // bltz $a1
                if ((int)c.A1 >= 0)
                {
                    // sll $v0, $a1, 2
                    c.V0 = unchecked((uint)((int)c.A1 << 2));

                    // addu $v0, $v0, $a1
                    c.V0 = unchecked(c.V0 + c.A1);

                    // sll $v0, $v0, 2
                    c.V0 = unchecked((uint)((int)c.V0 << 2));

                    // addu $v0, $v0, $a1
                    c.V0 = unchecked(c.V0 + c.A1);

                    // sll $v1, $v0, 6
                    c.V1 = unchecked((uint)((int)c.V0 << 6));

                    // addu $v0, $v0, $v1
                    c.V0 = unchecked(c.V0 + c.V1);

                    // div $zero, $v0, $a0
                    if (c.A0 != 0)
                    {
                        // This is the same int.MinValue / -1 guard as the other divisions. Here A0
                        // is always 0x2000 or 0x4000, so neither that case nor a zero divisor
                        // arises.
                        if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = unchecked((uint)((int)c.V0 / (int)c.A0));
                            c.HI = unchecked((uint)((int)c.V0 % (int)c.A0));
                        }
                    }

                    // mflo $v0
                    c.V0 = c.LO;
                }
                else
                {
                    // sll $v0, $a1, 2
                    c.V0 = unchecked((uint)((int)c.A1 << 2));

                    // addu $v0, $v0, $a1
                    c.V0 = unchecked(c.V0 + c.A1);

                    // sll $v0, $v0, 2
                    c.V0 = unchecked((uint)((int)c.V0 << 2));

                    // addu $v0, $v0, $a1
                    c.V0 = unchecked(c.V0 + c.A1);

                    // sll $v1, $v0, 6
                    c.V1 = unchecked((uint)((int)c.V0 << 6));

                    // addu $v0, $v0, $v1
                    c.V0 = unchecked(c.V0 + c.V1);

                    // bgez $v0
                    if ((int)c.V0 < 0)
                    {
                        // addiu $v0, $v0, 0xFFF
                        c.V0 = unchecked(c.V0 + (uint)(int)((short)(0xfff & 0xFFFF)));
                    }

                    // sra $v0, $v0, 12
                    c.V0 = unchecked((uint)((int)c.V0 >> 12));
                }

                // addiu $v0, $v0, 0x6AA
                c.V0 = unchecked(c.V0 + (uint)(int)((short)(0x6aa & 0xFFFF)));

                // move $a0, $s2
                c.A0 = c.S2;

                // sll $s1, $v0, 16
                c.S1 = unchecked((uint)((int)c.V0 << 16));

                // sra $s1, $s1, 16
                c.S1 = unchecked((uint)((int)c.S1 >> 16));

                // move $a1, $s1
                c.A1 = c.S1;

                // sll $s0, $s4, 16
                c.S0 = unchecked((uint)((int)c.S4 << 16));

                // or $s0, $s0, $s3
                c.S0 = unchecked(c.S0 | c.S3);

                // move $a2, $s0
                c.A2 = c.S0;

                // lui $a3, 0x8003
                c.A3 = unchecked((uint)(int)(((uint)(0x8003 & 0xFFFF) << 16)));

                // addiu $a3, $a3, -0x750
                c.A3 = unchecked(c.A3 + (uint)(int)((short)(-1872 & 0xFFFF)));

                // jal 0x8002BF14
                c.RA = unchecked(0x8002c650);
                // A1 is d = [base+0x76E] - 0x1000 times 1365, built by shifts as 21 * 65. For d >=
                // 0 the product is divided by the divisor chosen above. For d < 0 it is biased by
                // 0xFFF and shifted right 12, which divides by 4096 rounding toward zero whatever
                // divisor was chosen. 0x6AA (1706) is then added and the sum truncated to signed
                // 16 bits. Example: 0x1800 with divisor 0x2000 gives 1365*2048 = 2795520, / 8192 =
                // 341, +1706 = 2047. 0x0800 gives -2795520 / 4096 = -682, +1706 = 1024.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8002bf14);
                // move $a0, $s2
                c.A0 = c.S2;

                // move $a1, $s1
                c.A1 = c.S1;

                // move $a2, $s0
                c.A2 = c.S0;

                // lui $a3, 0x8003
                c.A3 = unchecked((uint)(int)(((uint)(0x8003 & 0xFFFF) << 16)));

                // addiu $a3, $a3, -0x738
                c.A3 = unchecked(c.A3 + (uint)(int)((short)(-1848 & 0xFFFF)));

                // jal 0x8002BF14
                c.RA = unchecked(0x8002c668);
                // This call gets the same A1 and A2 as the one above; only the table in A3
                // differs, 0x8002F8C8 against 0x8002F8B0.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8002bf14);
                // move $a0, $s2
                c.A0 = c.S2;

                // lui $a1, 0x260
                c.A1 = unchecked((uint)(int)(((uint)(0x260 & 0xFFFF) << 16)));

                // ori $a1, $a1, 0x6060
                c.A1 = unchecked(c.A1 | ((uint)(0x6060 & 0xFFFF)));

                // jal 0x80081478
                c.RA = unchecked(0x8002c678);
                // This sprite is centred exactly on (x, y). Width and height are at 0x8002F7E4,
                // the words at 0x8002F7E0 and 0x8002F7E4 go to packet +4 and +8, and the halfword
                // at 0x8002F7E8 is ORed with 0x20.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80081478);
                // lui $a0, 0x8003
                c.A0 = unchecked((uint)(int)(((uint)(0x8003 & 0xFFFF) << 16)));

                // addiu $a0, $a0, -0x81C
                c.A0 = unchecked(c.A0 + (uint)(int)((short)(-2076 & 0xFFFF)));

                // move $a1, $v0
                c.A1 = c.V0;

                // lhu $v1, 0x0($a0)
                c.V1 = unchecked((uint)m.ReadU16(c.A0));

                // lhu $v0, 0x2($a0)
                c.V0 = unchecked((uint)m.ReadU16((uint)(int)(c.A0 + 2)));

                // addiu $a0, $a0, -0x4
                c.A0 = unchecked(c.A0 + (uint)(int)((short)(-0x4 & 0xFFFF)));

                // sll $v1, $v1, 16
                c.V1 = unchecked((uint)((int)c.V1 << 16));

                // sra $v1, $v1, 17
                c.V1 = unchecked((uint)((int)c.V1 >> 17));

                // subu $v1, $s3, $v1
                c.V1 = unchecked(c.S3 - c.V1);

                // sll $v0, $v0, 16
                c.V0 = unchecked((uint)((int)c.V0 << 16));

                // sra $v0, $v0, 17
                c.V0 = unchecked((uint)((int)c.V0 >> 17));

                // subu $v0, $s4, $v0
                c.V0 = unchecked(c.S4 - c.V0);

                // sll $v0, $v0, 16
                c.V0 = unchecked((uint)((int)c.V0 << 16));

                // addu $v1, $v1, $v0
                c.V1 = unchecked(c.V1 + c.V0);

                // sw $v1, 0x0($a1)
                m.WriteU32(c.A1, c.V1);

                // lw $v0, 0x0($a0)
                c.V0 = unchecked(m.ReadU32(c.A0));

                // sw $v0, 0x4($a1)
                m.WriteU32((uint)(int)(c.A1 + 4), c.V0);

                // lw $v0, 0x4($a0)
                c.V0 = unchecked(m.ReadU32((uint)(int)(c.A0 + 4)));

                // sw $v0, 0x8($a1)
                m.WriteU32((uint)(int)(c.A1 + 8), c.V0);

                // lhu $a1, 0x8($a0)
                c.A1 = unchecked((uint)m.ReadU16((uint)(int)(c.A0 + 8)));

                // move $a0, $s2
                c.A0 = c.S2;

                // ori $a1, $a1, 0x20
                c.A1 = unchecked(c.A1 | ((uint)(0x20 & 0xFFFF)));

                // jal 0x8007DA44
                c.RA = unchecked(0x8002c6dc);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007da44);
                // move $a0, $s2
                c.A0 = c.S2;

                // lui $a1, 0x228
                c.A1 = unchecked((uint)(int)(((uint)(0x228 & 0xFFFF) << 16)));

                // ori $a1, $a1, 0x2828
                c.A1 = unchecked(c.A1 | ((uint)(0x2828 & 0xFFFF)));

                // jal 0x80081478
                c.RA = unchecked(0x8002c6ec);
                // The second centred sprite uses its own packet word, 0x02282828. Width and height
                // are at 0x8002F7F0, and the words at 0x8002F7EC and 0x8002F7F0 are copied.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80081478);
                // move $a1, $v0
                c.A1 = c.V0;

                // lui $a0, 0x8003
                c.A0 = unchecked((uint)(int)(((uint)(0x8003 & 0xFFFF) << 16)));

                // lhu $v1, -0x810($a0)
                c.V1 = unchecked((uint)m.ReadU16((uint)(int)(c.A0 - 0x810)));

                // addiu $a0, $a0, -0x810
                c.A0 = unchecked(c.A0 + (uint)(int)((short)(-0x810 & 0xFFFF)));

                // lhu $v0, 0x2($a0)
                c.V0 = unchecked((uint)m.ReadU16((uint)(int)(c.A0 + 2)));

                // sll $v1, $v1, 16
                c.V1 = unchecked((uint)((int)c.V1 << 16));

                // sra $v1, $v1, 17
                c.V1 = unchecked((uint)((int)c.V1 >> 17));

                // subu $v1, $s3, $v1
                c.V1 = unchecked(c.S3 - c.V1);

                // sll $v0, $v0, 16
                c.V0 = unchecked((uint)((int)c.V0 << 16));

                // sra $v0, $v0, 17
                c.V0 = unchecked((uint)((int)c.V0 >> 17));

                // subu $v0, $s4, $v0
                c.V0 = unchecked(c.S4 - c.V0);

                // sll $v0, $v0, 16
                c.V0 = unchecked((uint)((int)c.V0 << 16));

                // addu $v1, $v1, $v0
                c.V1 = unchecked(c.V1 + c.V0);

                // sw $v1, 0x0($a1)
                m.WriteU32(c.A1, c.V1);

                // lw $v0, -0x4($a0)
                c.V0 = unchecked(m.ReadU32((uint)(int)(c.A0 - 0x4)));

                // addiu $a0, $a0, -0x4
                c.A0 = unchecked(c.A0 + (uint)(int)((short)(-0x4 & 0xFFFF)));

                // sw $v0, 0x4($a1)
                m.WriteU32((uint)(int)(c.A1 + 4), c.V0);

                // lw $v0, 0x4($a0)
                c.V0 = unchecked(m.ReadU32((uint)(int)(c.A0 + 4)));

                // sw $v0, 0x8($a1)
                m.WriteU32((uint)(int)(c.A1 + 8), c.V0);

                // lhu $a1, 0x8($a0)
                c.A1 = unchecked((uint)m.ReadU16((uint)(int)(c.A0 + 8)));

                // move $a0, $s2
                c.A0 = c.S2;

                // jal 0x8007DA44
                c.RA = unchecked(0x8002c748);
                // Unlike the other sprites, this one passes its halfword from 0x8002F7F4 without
                // ORing in 0x20.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007da44);
            }

            // lw $ra, 0x28($sp)
            c.RA = unchecked(m.ReadU32((uint)(int)(c.SP + 40)));

            // lw $s5, 0x24($sp)
            c.S5 = unchecked(m.ReadU32((uint)(int)(c.SP + 36)));

            // lw $s4, 0x20($sp)
            c.S4 = unchecked(m.ReadU32((uint)(int)(c.SP + 32)));

            // lw $s3, 0x1C($sp)
            c.S3 = unchecked(m.ReadU32((uint)(int)(c.SP + 28)));

            // lw $s2, 0x18($sp)
            c.S2 = unchecked(m.ReadU32((uint)(int)(c.SP + 24)));

            // lw $s1, 0x14($sp)
            c.S1 = unchecked(m.ReadU32((uint)(int)(c.SP + 20)));

            // lw $s0, 0x10($sp)
            c.S0 = unchecked(m.ReadU32((uint)(int)(c.SP + 16)));

            // jr $ra
            // addiu $sp, $sp, 0x30
            c.SP = unchecked(c.SP + 48);
            return;
        }
    }
