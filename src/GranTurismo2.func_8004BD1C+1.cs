namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004BD1C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            c.SP = c.SP - 128;

                   m.WriteU32(c.SP + 88, c.S0); // sw $s0, 88($sp)
            c.S0 = c.A0; // or $s0, $a0, $zero
            c.V0 = c.A1; // or $v0, $a1, $zero
            c.A0 = c.SP + 24; // addiu $a0, $sp, 24
                   m.WriteU32(c.SP + 124, c.RA); // sw $ra, 124($sp)
                   m.WriteU32(c.SP + 120, c.FP); // sw $fp, 120($sp)
                   m.WriteU32(c.SP + 116, c.S7); // sw $s7, 116($sp)
                   m.WriteU32(c.SP + 112, c.S6); // sw $s6, 112($sp)
                   m.WriteU32(c.SP + 108, c.S5); // sw $s5, 108($sp)
                   m.WriteU32(c.SP + 104, c.S4); // sw $s4, 104($sp)
                   m.WriteU32(c.SP + 100, c.S3); // sw $s3, 100($sp)
                   m.WriteU32(c.SP + 96, c.S2); // sw $s2, 96($sp)
                   m.WriteU32(c.SP + 92, c.S1); // sw $s1, 92($sp)
                   // A2 goes to the caller's argument home area, above this 128-byte frame, so it
                   // survives the calls below. It is reloaded from there at each use.
                   m.WriteU32(c.SP + 136, c.A2); // sw $a2, 136($sp)
                   // Slot 80 holds the return value. Only the mode-8 path writes it, so the
                   // drawing path returns 0.
                   m.WriteU32(c.SP + 80, 0); // sw $zero, 80($sp)
            c.S3 = (uint)(short)m.ReadU16(c.V0 + 12); // lh $s3, 12($v0)
            c.S4 = m.ReadU32(c.V0); // lw $s4, 0($v0)
            c.T0 = (uint)(short)m.ReadU16(c.V0 + 14); // lh $t0, 14($v0)
                   m.WriteU32(c.SP + 76, c.T0); // sw $t0, 76($sp)
            c.FP = m.ReadU32(c.V0 + 4); // lw $fp, 4($v0)
            c.A1 = 6; // addiu $a1, $zero, 6
            // RA is set to the guest return address before each dispatched call, as a jal would
            // set it.
            c.RA = 2147794300;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921000);
            // Builds the mask 0xFF9FFFFF. Word 12 of the buffer has bits 21 and 22 cleared, then
            // bit 21 set, so that two-bit field ends up as 1 and all other bits are kept.
            c.V1 = 4288610304; // lui $v1, 63744
            c.V1 = c.V1 | 65535; // ori $v1, $v1, 65535
            c.S5 = c.SP + 24; // addiu $s5, $sp, 24
            c.A0 = c.S5; // or $a0, $s5, $zero
            c.A1 = 2149384192; // lui $a1, 32784
            c.V0 = m.ReadU32(c.S5 + 12); // lw $v0, 12($s5)
            c.A1 = c.A1 - 28384; // addiu $a1, $a1, -28384
            c.V0 = c.V0 & c.V1; // and $v0, $v0, $v1
            c.V1 = 2097152; // lui $v1, 32
            c.V0 = c.V0 | c.V1; // or $v0, $v0, $v1
                   m.WriteU32(c.S5 + 16, c.FP); // sw $fp, 16($s5)
                   m.WriteU32(c.S5 + 12, c.V0); // sw $v0, 12($s5)
            c.RA = 2147794352;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998336);
            // T0 and the A/V registers are not kept across calls, so the record's y is reloaded
            // from slot 76 after each one. Slot 72 gets y + 8, the top edge of the box.
            c.T0 = m.ReadU32(c.SP + 76); // lw $t0, 76($sp)
            c.V0 = 4; // addiu $v0, $zero, 4
            c.T0 = c.T0 + 8; // addiu $t0, $t0, 8
            // Mode 4 draws the panel and returns 0. Other modes draw nothing: below 5 they return
            // 0, and from 5 up they return 1 only for 8.
            if (c.S0 == c.V0)
            {
                    m.WriteU32(c.SP + 72, c.T0); // sw $t0, 72($sp)
            }
            else
            {
                    m.WriteU32(c.SP + 72, c.T0); // sw $t0, 72($sp)
                c.V0 = (uint)((int)c.S0 < 5 ? 1 : 0); // slti $v0, $s0, 5
                if (c.V0 != 0u)
                {
                    c.V0 = c.S0 ^ 8; // xori $v0, $s0, 8
                    goto L21;
                }
                c.V0 = c.S0 ^ 8; // xori $v0, $s0, 8
                c.V0 = (uint)(c.V0 < 1u ? 1 : 0); // sltiu $v0, $v0, 1
                    m.WriteU32(c.SP + 80, c.V0); // sw $v0, 80($sp)
                goto L21;
            }
            c.V1 = (uint)(short)m.ReadU16(c.S4 + 38); // lh $v1, 38($s4)
            // With the next three lines this gives 1 for every value except -1. The nor/srl pair
            // gives 1 for values of 0 or more, and slti gives 1 below -1. So a -1 in halfword 38
            // of the record skips drawing and returns 0.
            c.V0 = ~(0u | c.V1); // nor $v0, $zero, $v1
            c.V0 = c.V0 >> 31; // srl $v0, $v0, 31
            c.V1 = (uint)((int)c.V1 < -1 ? 1 : 0); // slti $v1, $v1, -1
            c.V0 = c.V0 | c.V1; // or $v0, $v0, $v1
            if (c.V0 != 0u)
            {
                c.V0 = (uint)(short)m.ReadU16(c.S4 + 36); // lh $v0, 36($s4)
                c.V1 = (uint)(short)m.ReadU16(c.S4 + 20); // lh $v1, 20($s4)
                // Ratio scaled to 128: halfword 36 times 128 divided by halfword 20, e.g.
                // 50*128/100 = 64. A zero divisor skips the division and leaves LO and HI
                // unchanged, so S2 then takes whatever LO last held.
                c.V0 = c.V0 << 7; // sll $v0, $v0, 7
                if (c.V1 != 0u) {
                    // INT_MIN / -1 is special-cased to LO = INT_MIN, HI = 0, as the processor
                    // gives, because C# would throw OverflowException here.
                    if (c.V0 == 2147483648u && c.V1 == 4294967295u) { c.LO = 2147483648u; c.HI = 0; }
                    else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
                }
                c.S2 = c.LO; // mflo $s2
                // A ratio of zero or below draws nothing and returns 0.
                if ((int)c.S2 <= 0)
                {
                    c.A1 = 3276800; // lui $a1, 50
                    goto L21;
                }
                c.A1 = 3276800; // lui $a1, 50
                c.A1 = c.A1 | 15440; // ori $a1, $a1, 15440
                c.A0 = 44171264; // lui $a0, 674
                c.A0 = c.A0 | 41634; // ori $a0, $a0, 41634
                c.V0 = 6553600; // lui $v0, 100
                c.V1 = (uint)(short)m.ReadU16(c.S4 + 38); // lh $v1, 38($s4)
                c.V0 = c.V0 | 25700; // ori $v0, $v0, 25700
                    m.WriteU32(c.SP + 56, c.A1); // sw $a1, 56($sp)
                    m.WriteU32(c.SP + 60, c.A0); // sw $a0, 60($sp)
                if ((int)c.V1 < 0)
                {
                        m.WriteU32(c.SP + 68, c.V0); // sw $v0, 68($sp)
                    goto L18;
                }
                    m.WriteU32(c.SP + 68, c.V0); // sw $v0, 68($sp)
                // Runs only when halfword 38 is non-negative. It moves x right by half the unused
                // width, e.g. S2 = 64 moves it by (128-64)>>1 = 32. The shift is arithmetic, so a
                // ratio above 128 moves x left.
                c.V0 = 128; // addiu $v0, $zero, 128
                c.V0 = c.V0 - c.S2; // subu $v0, $v0, $s2
                c.V0 = (uint)((int)c.V0 >> 1); // sra $v0, $v0, 1
                c.S3 = c.S3 + c.V0; // addu $s3, $s3, $v0
                L18:
                c.V0 = 2147876864; // lui $v0, 32775
                c.S6 = c.V0 - 20872; // addiu $s6, $v0, -20872
                c.A0 = c.S6; // or $a0, $s6, $zero
                c.S1 = c.SP + 56; // addiu $s1, $sp, 56
                c.A1 = c.S1; // or $a1, $s1, $zero
                c.A2 = c.S2; // or $a2, $s2, $zero
                // The same routine is called with fourth arguments 512, 256 and 128 on the ratio
                // S2. The 512 result goes to slot 64 and the 256 result to S7.
                c.A3 = 512; // addiu $a3, $zero, 512
                c.RA = 2147794544;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147923272);
                c.A0 = c.S6; // or $a0, $s6, $zero
                c.A1 = c.S1; // or $a1, $s1, $zero
                c.A2 = c.S2; // or $a2, $s2, $zero
                c.A3 = 256; // addiu $a3, $zero, 256
                    m.WriteU32(c.SP + 64, c.V0); // sw $v0, 64($sp)
                c.RA = 2147794568;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147923272);
                c.V1 = 2149384192; // lui $v1, 32784
                c.S0 = (uint)(short)m.ReadU16(c.V1 - 28484); // lh $s0, -28484($v1)
                c.S7 = c.V0; // or $s7, $v0, $zero
                // The global halfword is capped at 12. Values below 13, negatives included, pass
                // unchanged.
                c.V0 = (uint)((int)c.S0 < 13 ? 1 : 0); // slti $v0, $s0, 13
                if (c.V0 == 0)
                {
                    c.S0 = 12; // addiu $s0, $zero, 12
                }
                c.V0 = (uint)(short)m.ReadU16(c.S4 + 6); // lh $v0, 6($s4)
                // Only when the third argument equals halfword 6 of the record are slot 64 and S7
                // replaced, by the 128 call and then the slot-60 call.
                c.T0 = m.ReadU32(c.SP + 136); // lw $t0, 136($sp)
                if (c.T0 != c.V0)
                {
                    c.A0 = c.S6; // or $a0, $s6, $zero
                    goto L22;
                }
                c.A0 = c.S6; // or $a0, $s6, $zero
                c.A1 = c.S1; // or $a1, $s1, $zero
                c.A2 = c.S2; // or $a2, $s2, $zero
                c.A3 = 128; // addiu $a3, $zero, 128
                c.RA = 2147794632;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147923272);
                    m.WriteU32(c.SP + 64, c.V0); // sw $v0, 64($sp)
                c.A0 = c.SP + 60; // addiu $a0, $sp, 60
                c.A1 = c.SP + 64; // addiu $a1, $sp, 64
                c.A2 = c.S0; // or $a2, $s0, $zero
                c.A3 = 12; // addiu $a3, $zero, 12
                c.RA = 2147794656;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147923272);
                c.S7 = c.V0; // or $s7, $v0, $zero
                c.A0 = c.S6; // or $a0, $s6, $zero
                L22:
                c.A1 = c.SP + 68; // addiu $a1, $sp, 68
                c.A2 = c.S2; // or $a2, $s2, $zero
                c.A3 = 128; // addiu $a3, $zero, 128
                c.RA = 2147794680;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147923272);
                c.A0 = c.S5; // or $a0, $s5, $zero
                c.A2 = c.S3 + 40; // addiu $a2, $s3, 40
                    // Stores the result of the 128 call on slot 68 into word 20 of the buffer.
                    m.WriteU32(c.A0 + 20, c.V0); // sw $v0, 20($a0)
                c.V0 = 1; // addiu $v0, $zero, 1
                c.V1 = 2147876864; // lui $v1, 32775
                c.T0 = m.ReadU32(c.SP + 136); // lw $t0, 136($sp)
                c.V1 = c.V1 - 20340; // addiu $v1, $v1, -20340
                    // Under o32 the fifth argument goes in the outgoing slot at SP+16; here it is
                    // 1.
                    m.WriteU32(c.SP + 16, c.V0); // sw $v0, 16($sp)
                // Word table indexed by the third argument, 4 bytes per entry; the index is used
                // as given.
                c.V0 = c.T0 << 2; // sll $v0, $t0, 2
                c.V0 = c.V0 + c.V1; // addu $v0, $v0, $v1
                c.T0 = m.ReadU32(c.SP + 76); // lw $t0, 76($sp)
                c.A1 = m.ReadU32(c.V0); // lw $a1, 0($v0)
                c.A3 = c.T0 + 28; // addiu $a3, $t0, 28
                c.RA = 2147794736;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921332);
                c.A0 = c.FP; // or $a0, $fp, $zero
                c.A1 = c.S7; // or $a1, $s7, $zero
                c.RA = 2147794748;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147995684);
                c.V1 = c.V0; // or $v1, $v0, $zero
                c.A1 = m.ReadU32(c.SP + 64); // lw $a1, 64($sp)
                // First record: x+2, y+10, 77 by 21. This sits inside the 80 by 24 box below, with
                // right edge x+79 and bottom y+31.
                c.V0 = c.S3 + 2; // addiu $v0, $s3, 2
                
                    m.WriteU16(c.V1 + 0, (ushort)c.V0); // sh $v0, 0($v1)
                c.T0 = m.ReadU32(c.SP + 76); // lw $t0, 76($sp)
                c.A0 = c.FP; // or $a0, $fp, $zero
                c.V0 = c.T0 + 10; // addiu $v0, $t0, 10
                
                    m.WriteU16(c.V1 + 2, (ushort)c.V0); // sh $v0, 2($v1)
                c.V0 = 77; // addiu $v0, $zero, 77
                
                    m.WriteU16(c.V1 + 4, (ushort)c.V0); // sh $v0, 4($v1)
                c.V0 = 21; // addiu $v0, $zero, 21
                
                    m.WriteU16(c.V1 + 6, (ushort)c.V0); // sh $v0, 6($v1)
                c.RA = 2147794800;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148001592);
                c.A0 = c.FP; // or $a0, $fp, $zero
                c.V1 = c.S3 + 80; // addiu $v1, $s3, 80
                    // Five outline points: (x,y+8), (x+80,y+8), (x+80,y+32), (x,y+32) and back to
                    // (x,y+8), closing the loop.
                    m.WriteU16(c.V0 + 20, (ushort)c.S3); // sh $s3, 20($v0)
                    m.WriteU16(c.V0 + 16, (ushort)c.S3); // sh $s3, 16($v0)
                    m.WriteU16(c.V0 + 4, (ushort)c.S3); // sh $s3, 4($v0)
                    m.WriteU16(c.V0 + 12, (ushort)c.V1); // sh $v1, 12($v0)
                    m.WriteU16(c.V0 + 8, (ushort)c.V1); // sh $v1, 8($v0)
                c.T0 = (uint)m.ReadU16(c.SP + 72); // lhu $t0, 72($sp)
                    m.WriteU16(c.V0 + 22, (ushort)c.T0); // sh $t0, 22($v0)
                c.T0 = (uint)m.ReadU16(c.SP + 72); // lhu $t0, 72($sp)
                    m.WriteU16(c.V0 + 10, (ushort)c.T0); // sh $t0, 10($v0)
                c.T0 = (uint)m.ReadU16(c.SP + 72); // lhu $t0, 72($sp)
                    m.WriteU16(c.V0 + 6, (ushort)c.T0); // sh $t0, 6($v0)
                c.T0 = m.ReadU32(c.SP + 76); // lw $t0, 76($sp)
                c.A1 = 544; // addiu $a1, $zero, 544
                c.V1 = c.T0 + 32; // addiu $v1, $t0, 32
                    m.WriteU16(c.V0 + 18, (ushort)c.V1); // sh $v1, 18($v0)
                    m.WriteU16(c.V0 + 14, (ushort)c.V1); // sh $v1, 14($v0)
                c.RA = 2147794888;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998276);
                c.A0 = c.FP; // or $a0, $fp, $zero
                c.A1 = 33554432; // lui $a1, 512
                c.RA = 2147794900;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147995684);
                c.V1 = c.V0; // or $v1, $v0, $zero
                c.A0 = c.FP; // or $a0, $fp, $zero
                c.A1 = 512; // addiu $a1, $zero, 512
                    // Rectangle at (x, y+8), 80 by 24, the same bounds as the outline.
                    m.WriteU16(c.V1 + 0, (ushort)c.S3); // sh $s3, 0($v1)
                c.T0 = (uint)m.ReadU16(c.SP + 72); // lhu $t0, 72($sp)
                c.V0 = 80; // addiu $v0, $zero, 80
                    m.WriteU16(c.V1 + 4, (ushort)c.V0); // sh $v0, 4($v1)
                c.V0 = 24; // addiu $v0, $zero, 24
                    m.WriteU16(c.V1 + 6, (ushort)c.V0); // sh $v0, 6($v1)
                    m.WriteU16(c.V1 + 2, (ushort)c.T0); // sh $t0, 2($v1)
                c.RA = 2147794944;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998276);
            }
            // Every path ends here; V0 gets the flag from slot 80.
            L21:
            c.V0 = m.ReadU32(c.SP + 80); // lw $v0, 80($sp)
            c.RA = m.ReadU32(c.SP + 124); // lw $ra, 124($sp)
            c.FP = m.ReadU32(c.SP + 120); // lw $fp, 120($sp)
            c.S7 = m.ReadU32(c.SP + 116); // lw $s7, 116($sp)
            c.S6 = m.ReadU32(c.SP + 112); // lw $s6, 112($sp)
            c.S5 = m.ReadU32(c.SP + 108); // lw $s5, 108($sp)
            c.S4 = m.ReadU32(c.SP + 104); // lw $s4, 104($sp)
            c.S3 = m.ReadU32(c.SP + 100); // lw $s3, 100($sp)
            c.S2 = m.ReadU32(c.SP + 96); // lw $s2, 96($sp)
            c.S1 = m.ReadU32(c.SP + 92); // lw $s1, 92($sp)
            c.S0 = m.ReadU32(c.SP + 88); // lw $s0, 88($sp)
            c.SP = c.SP + 128; // addiu $sp, $sp, 128
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004C034(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            c.SP = c.SP - 32;

            c.V0 = 2149384192; // lui $v0, 32784
            c.V1 = 2149384192; // lui $v1, 32784
                   m.WriteU32(c.SP + 24, c.S2); // sw $s2, 24($sp)
            c.S2 = m.ReadU32(c.V0 - 28508); // lw $s2, -28508($v0)
            c.V0 = m.ReadU32(c.V1 - 28512); // lw $v0, -28512($v1)
                   m.WriteU32(c.SP + 28, c.RA); // sw $ra, 28($sp)
                   m.WriteU32(c.SP + 20, c.S1); // sw $s1, 20($sp)
                   m.WriteU32(c.SP + 16, c.S0); // sw $s0, 16($sp)
            c.V1 = m.ReadU32(c.S2 + 456); // lw $v1, 456($s2)
                   // V0 was loaded from the global before these stores; the first word of the
                   // block it points at is cleared.
                   m.WriteU32(c.V0, 0); // sw $zero, 0($v0)
            c.V0 = 16; // addiu $v0, $zero, 16
                   m.WriteU16(c.V1 + 20, (ushort)c.V0); // sh $v0, 20($v1)
            c.V0 = 4294967295; // addiu $v0, $zero, -1
                   m.WriteU16(c.V1 + 22, (ushort)c.V0); // sh $v0, 22($v1)
            // When A0 is nonzero, the global byte is not cleared and the first setup call is
            // skipped. The second call always runs.
            if (c.A0 != 0u)
            {
                    m.WriteU16(c.V1 + 24, (ushort)0); // sh $zero, 24($v1)
                goto L0;
            }
                   m.WriteU16(c.V1 + 24, (ushort)0); // sh $zero, 24($v1)
            c.V0 = 2149384192; // lui $v0, 32784
                   // Clearing this byte makes the test further down store 1 into both flag bytes.
                   m.WriteU8(c.V0 - 28492, (byte)0); // sb $zero, -28492($v0)
            c.A0 = 2147876864; // lui $a0, 32775
            c.A0 = c.A0 - 20612; // addiu $a0, $a0, -20612
            c.A1 = 2147811328; // lui $a1, 32779
            c.A1 = c.A1 - 17856; // addiu $a1, $a1, -17856
            c.A2 = 0; // or $a2, $zero, $zero
            c.RA = 2147795096;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147929548);
            L0:
            c.A0 = 2147876864; // lui $a0, 32775
            c.A0 = c.A0 - 20560; // addiu $a0, $a0, -20560
            c.A1 = 2147811328; // lui $a1, 32779
            c.A1 = c.A1 - 17124; // addiu $a1, $a1, -17124
            c.A2 = 0; // or $a2, $zero, $zero
            c.RA = 2147795120;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147929548);
            c.A1 = 1; // addiu $a1, $zero, 1
            c.V0 = 2149384192; // lui $v0, 32784
            c.A0 = c.V0 - 26400; // addiu $a0, $v0, -26400
            c.V0 = 49020; // addiu $v0, $zero, 49020
            c.V0 = c.A0 + c.V0; // addu $v0, $a0, $v0
            c.V1 = (uint)(short)m.ReadU16(c.V0 + 1410); // lh $v1, 1410($v0)
            c.A2 = (uint)(short)m.ReadU16(c.V0 + 1412); // lh $a2, 1412($v0)
            // A1 starts at 1 and stays 1 only when halfword 1410 is 0 or 1 and the index at 1412
            // lies in [0, limit). The limit is the halfword at base+15476 for 0 or base+31900 for
            // 1. Any other value gives 0. E.g. with limit 6, index 5 gives 1, and 6 or -1 gives 0.
            if (c.V1 == 0u)
            {
                c.A3 = c.A0 + 31900; // addiu $a3, $a0, 31900
            }
            else
            {
                c.A3 = c.A0 + 31900; // addiu $a3, $a0, 31900
                if (c.V1 == c.A1)
                {
                    goto L1;
                }
                c.A1 = 0; // or $a1, $zero, $zero
                goto L2;
            }
            c.A3 = c.A0 + 15476; // addiu $a3, $a0, 15476
            L1:
            c.V0 = (uint)(short)m.ReadU16(c.A3); // lh $v0, 0($a3)
            // 1 when the index is negative or not below the limit.
            c.V1 = c.A2 >> 31; // srl $v1, $a2, 31
            c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0); // slt $v0, $a2, $v0
            c.V0 = c.V0 ^ 1; // xori $v0, $v0, 1
            c.V1 = c.V1 | c.V0; // or $v1, $v1, $v0
            if (c.V1 == 0)
            {
                c.V0 = 2147876864; // lui $v0, 32775
                goto L3;
            }
            c.V0 = 2147876864; // lui $v0, 32775
            c.A1 = 0; // or $a1, $zero, $zero
            L2:
            c.V0 = 2147876864; // lui $v0, 32775
            L3:
            c.A2 = c.V0 - 20452; // addiu $a2, $v0, -20452
            c.V1 = 2149384192; // lui $v1, 32784
            c.A0 = 2147680256; // lui $a0, 32703
            c.V0 = 2149384192; // lui $v0, 32784
            c.S1 = c.V0 - 26400; // addiu $s1, $v0, -26400
            c.V0 = 48324; // addiu $v0, $zero, 48324
            c.V0 = c.S1 + c.V0; // addu $v0, $s1, $v0
                   m.WriteU8(c.A2 + 32, (byte)c.A1); // sb $a1, 32($a2)
            c.V1 = (uint)(sbyte)m.ReadU8(c.V1 - 28492); // lb $v1, -28492($v1)
            c.A0 = (uint)m.ReadU8(c.A0 - 2895); // lbu $a0, -2895($a0)
            c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 6); // lb $v0, 6($v0)
            // Both flag bytes get 1 when the global byte is 0, else 0.
            c.V1 = (uint)(c.V1 < 1u ? 1 : 0); // sltiu $v1, $v1, 1
                   m.WriteU8(c.A2 + 8, (byte)c.V1); // sb $v1, 8($a2)
                   m.WriteU8(c.A2 + 80, (byte)c.V1); // sb $v1, 80($a2)
            // If the signed byte at base+48324+6 is nonzero, the byte just copied to offset 56 is
            // overwritten with 0.
            if (c.V0 == 0u)
            {
                    m.WriteU8(c.A2 + 56, (byte)c.A0); // sb $a0, 56($a2)
                goto L4;
            }
                   m.WriteU8(c.A2 + 56, (byte)c.A0); // sb $a0, 56($a2)
                   m.WriteU8(c.A2 + 56, (byte)0); // sb $zero, 56($a2)
            L4:
            c.S0 = 2149384192; // lui $s0, 32784
            c.A1 = 524288; // lui $a1, 8
            // S0 keeps the upper address half across calls. The block pointer itself is read again
            // from the global after each call.
            c.A0 = m.ReadU32(c.S0 - 28512); // lw $a0, -28512($s0)
            c.V0 = 64; // addiu $v0, $zero, 64
            c.V1 = c.A0 + 1220; // addiu $v1, $a0, 1220
                   m.WriteU8(c.V1 + 9, (byte)c.V0); // sb $v0, 9($v1)
            c.V0 = 1; // addiu $v0, $zero, 1
                   m.WriteU8(c.V1 + 8, (byte)c.V0); // sb $v0, 8($v1)
            c.V0 = 32727; // addiu $v0, $zero, 32727
                   m.WriteU16(c.A0 + 1220, (ushort)c.V0); // sh $v0, 1220($a0)
            c.V0 = 9; // addiu $v0, $zero, 9
                   m.WriteU16(c.V1 + 2, (ushort)c.V0); // sh $v0, 2($v1)
            c.V0 = 2148204544; // lui $v0, 32796
            c.V0 = m.ReadU32(c.V0 - 24832); // lw $v0, -24832($v0)
            c.A0 = c.A0 + 1232; // addiu $a0, $a0, 1232
                   m.WriteU32(c.V1 + 4, c.V0); // sw $v0, 4($v1)
            c.RA = 2147795348;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147926644);
            c.A1 = 200; // addiu $a1, $zero, 200
            c.A0 = m.ReadU32(c.S0 - 28512); // lw $a0, -28512($s0)
            c.A2 = c.A1; // or $a2, $a1, $zero
            c.A0 = c.A0 + 1544; // addiu $a0, $a0, 1544
            c.RA = 2147795368;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147784576);
            c.A1 = 49052; // addiu $a1, $zero, 49052
            c.A1 = c.S1 + c.A1; // addu $a1, $s1, $a1
            c.A0 = m.ReadU32(c.S0 - 28512); // lw $a0, -28512($s0)
            c.A2 = c.S2 + 532; // addiu $a2, $s2, 532
            c.A0 = c.A0 + 1764; // addiu $a0, $a0, 1764
            c.RA = 2147795392;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147781592);
            c.V0 = m.ReadU32(c.S0 - 28512); // lw $v0, -28512($s0)
            // Halfword 1788 is cleared before the last call, which gets the block at 1792 and -1.
            c.A1 = 4294967295; // addiu $a1, $zero, -1
            c.A0 = c.V0 + 1792; // addiu $a0, $v0, 1792
                   m.WriteU16(c.V0 + 1788, (ushort)0); // sh $zero, 1788($v0)
            c.RA = 2147795412;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147927216);
            c.RA = m.ReadU32(c.SP + 28); // lw $ra, 28($sp)
            c.S2 = m.ReadU32(c.SP + 24); // lw $s2, 24($sp)
            c.S1 = m.ReadU32(c.SP + 20); // lw $s1, 20($sp)
            c.S0 = m.ReadU32(c.SP + 16); // lw $s0, 16($sp)
            c.SP = c.SP + 32; // addiu $sp, $sp, 32

        }
    }
}
