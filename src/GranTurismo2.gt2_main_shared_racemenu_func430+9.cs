namespace Recompiled {
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Dispatch;
    using RecompOne.Runtime.Interrupts;
    public static partial class GranTurismo2 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racemenu_func430(CpuContext c, IMemory m) {
            // Opens a 64-byte frame. S0-S6 and RA are saved here and restored before return, so
            // the caller's values survive both calls.
            c.SP = c.SP - 64u;
            m.WriteU32(c.SP + 36u, c.S1);
            // After the 64-byte drop, SP+80, +84 and +88 are the caller's fifth, sixth and seventh
            // stack arguments (caller SP+16 onward). These reads must come after the SP
            // adjustment.
            c.S1 = m.ReadU32(c.SP + 80u);
            m.WriteU32(c.SP + 40u, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 44u, c.S3);
            c.S3 = c.A1;
            m.WriteU32(c.SP + 32u, c.S0);
            c.S0 = c.A2;
            m.WriteU32(c.SP + 56u, c.S6);
            c.S6 = c.A3;
            m.WriteU32(c.SP + 48u, c.S4);
            c.S4 = m.ReadU32(c.SP + 88u);
            m.WriteU32(c.SP + 52u, c.S5);
            c.S5 = m.ReadU32(c.SP + 84u);
            m.WriteU32(c.SP + 60u, c.RA);
            //   mov r6, r17
            c.A2 = c.S1;
            //   mov r7, r20
            c.A3 = c.S4;
            c.RA = 2147922232u;
            // The result in V0 is halved and taken off the x passed in A2, so the second call
            // starts half that amount to the left: x 160 with result 48 gives 136. The arithmetic
            // shift keeps a negative result negative and rounds down (-5 becomes -3).
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921988u);
            //   mov r4, r18
            c.A0 = c.S2;
            //   mov r5, r19
            c.A1 = c.S3;
            //   sra r2, r2, 1
            c.V0 = (uint)((int)c.V0 >> 1);
            //   subu r6, r16, r2
            c.A2 = c.S0 - c.V0;
            //   mov r7, r22
            c.A3 = c.S6;
            // The fifth to seventh arguments go to the second call unchanged, in the outgoing
            // slots SP+16 to SP+24.
            m.WriteU32(c.SP + 16u, c.S1);
            m.WriteU32(c.SP + 20u, c.S5);
            m.WriteU32(c.SP + 24u, c.S4);
            c.RA = 2147922268u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921728u);
            c.RA = m.ReadU32(c.SP + 60u);
            c.S6 = m.ReadU32(c.SP + 56u);
            c.S5 = m.ReadU32(c.SP + 52u);
            c.S4 = m.ReadU32(c.SP + 48u);
            c.S3 = m.ReadU32(c.SP + 44u);
            c.S2 = m.ReadU32(c.SP + 40u);
            c.S1 = m.ReadU32(c.SP + 36u);
            c.S0 = m.ReadU32(c.SP + 32u);
            c.SP = c.SP + 64u;
            return;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racemenuarcade_func6(CpuContext c, IMemory m) {
            // Same frame and argument layout as the centring routine above.
            c.SP = c.SP - 64u;
            m.WriteU32(c.SP + 36u, c.S1);
            c.S1 = m.ReadU32(c.SP + 80u);
            m.WriteU32(c.SP + 48u, c.S4);
            c.S4 = c.A0;
            m.WriteU32(c.SP + 52u, c.S5);
            c.S5 = c.A1;
            m.WriteU32(c.SP + 32u, c.S0);
            c.S0 = c.A2;
            m.WriteU32(c.SP + 56u, c.S6);
            c.S6 = c.A3;
            m.WriteU32(c.SP + 44u, c.S3);
            c.S3 = m.ReadU32(c.SP + 88u);
            m.WriteU32(c.SP + 40u, c.S2);
            c.S2 = m.ReadU32(c.SP + 84u);
            m.WriteU32(c.SP + 60u, c.RA);
            //   mov r6, r17
            c.A2 = c.S1;
            //   mov r7, r19
            c.A3 = c.S3;
            c.RA = 2147922384u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921988u);
            //   mov r4, r20
            c.A0 = c.S4;
            //   mov r5, r21
            c.A1 = c.S5;
            //   subu r6, r16, r2
            c.A2 = c.S0 - c.V0;
            //   mov r7, r22
            c.A3 = c.S6;
            // Here the whole V0 result is subtracted from x rather than half of it, so the output
            // ends at the given x: x 300 with result 48 starts at 252.
            m.WriteU32(c.SP + 16u, c.S1);
            m.WriteU32(c.SP + 20u, c.S2);
            m.WriteU32(c.SP + 24u, c.S3);
            c.RA = 2147922416u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921728u);
            c.RA = m.ReadU32(c.SP + 60u);
            c.S6 = m.ReadU32(c.SP + 56u);
            c.S5 = m.ReadU32(c.SP + 52u);
            c.S4 = m.ReadU32(c.SP + 48u);
            c.S3 = m.ReadU32(c.SP + 44u);
            c.S2 = m.ReadU32(c.SP + 40u);
            c.S1 = m.ReadU32(c.SP + 36u);
            c.S0 = m.ReadU32(c.SP + 32u);
            c.SP = c.SP + 64u;
            return;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcaderace_funcD1(CpuContext c, IMemory m) {
            // Opens a 56-byte frame. SP+72 and +76 are the fifth and sixth arguments and become
            // the two advance steps, S4 and S5. SP+80 (a flag) and SP+84 (an x offset for '.') are
            // the seventh and eighth.
            c.SP = c.SP - 56u;
            m.WriteU32(c.SP + 32u, c.S4);
            c.S4 = m.ReadU32(c.SP + 72u);
            m.WriteU32(c.SP + 36u, c.S5);
            c.S5 = m.ReadU32(c.SP + 76u);
            m.WriteU32(c.SP + 40u, c.S6);
            c.S6 = c.A0;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A1;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A2;
            m.WriteU32(c.SP + 28u, c.S3);
            // S3 records whether the character last peeked at was ':' or '.'. It starts at 0, so
            // the first character is judged only by the one after it.
            c.S3 = 0u;
            m.WriteU32(c.SP + 44u, c.S7);
            // S7 keeps the x as passed, before the half-width shift below, and the return value is
            // measured from it.
            c.S7 = c.S1;
            m.WriteU32(c.SP + 52u, c.RA);
            m.WriteU32(c.SP + 48u, c.FP);
            m.WriteU32(c.SP + 16u, c.S0);
            // A3 is parked in the caller's home slot because every draw call below needs it again
            // after A3 has been reused.
            m.WriteU32(c.SP + 68u, c.A3);
            //   lbu r2, [r22 + 8 (0x8)]
            c.V0 = (uint)m.ReadU8(c.S6 + 8u);
            c.FP = m.ReadU32(c.SP + 84u);
            //   sra r2, r2, 1
            c.V0 = (uint)((int)c.V0 >> 1);
            // The start is pulled left by half the byte at offset 8 of the A0 record: x 100 with a
            // byte of 8 starts at 96.
            c.S1 = c.S1 - c.V0;
            while (true) {
                // Characters are read sign-extended, so only a true 0 byte ends the string. The
                // pointer is advanced on both paths.
                c.S0 = (uint)unchecked((sbyte)m.ReadU8(c.S2));
                if (c.S0 == 0u) {
                    c.S2 = c.S2 + 1u;
                    break;
                }
                c.S2 = c.S2 + 1u;
                //   li r8, 32 (0x20)
                c.T0 = 32u;
                // A space is never drawn. It moves the pen by the S4 step, does not touch the S3
                // flag, and skips the extra-pixel check.
                if (c.S0 != c.T0) {
                    //   li r8, 46 (0x2E)
                    c.T0 = 46u;
                } else {
                    //   li r8, 46 (0x2E)
                    c.T0 = 46u;
                    c.S1 = c.S1 + c.S4;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    continue;
                }
                // Only a '.' is drawn shifted by the eighth argument. The pen itself does not move
                // by that offset.
                if (c.S0 != c.T0) {
                    c.A2 = c.S1;
                } else {
                  c.A2 = c.S1;
                  c.A2 = c.S1 + c.FP;
                }
                //   andi r5, r16, 255 (0xFF)
                c.A1 = c.S0 & 255u;
                //   mov r4, r22
                c.A0 = c.S6;
                // The draw call gets the A0 record, the character in the low 8 bits with bit 8
                // set, the x, and the saved fourth argument.
                c.A3 = m.ReadU32(c.SP + 68u);
                //   ori r5, r5, 256 (0x100)
                c.A1 = c.A1 | 256u;
                c.RA = 2147922616u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147999036u);
                // Peeks at the next character without consuming it, so a character is followed by
                // the narrow step S5 when either it was flagged on the previous peek or the next
                // character is ':' or '.'.
                c.V0 = (uint)unchecked((sbyte)m.ReadU8(c.S2));
                //   mov r4, r19
                c.A0 = c.S3;
                //   xori r3, r2, 58 (0x3A)
                c.V1 = c.V0 ^ 58u;
                //   sltiu r3, r3, 1
                c.V1 = (uint)(c.V1 < 1u ? 1 : 0);
                //   xori r2, r2, 46 (0x2E)
                c.V0 = c.V0 ^ 46u;
                //   sltiu r2, r2, 1
                c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                //   or r19, r3, r2
                c.S3 = c.V1 | c.V0;
                c.A0 = c.A0 | c.S3;
                if (c.A0 == 0u) {
                    c.S1 = c.S1 + c.S4;
                } else {
                    // Adds S4, takes it off again and adds S5, so the net advance is S5. For
                    // example, with S4 10 and S5 6 the pen moves 6.
                    c.S1 = c.S1 + c.S4;
                    c.V0 = c.S1 - c.S4;
                    c.S1 = c.V0 + c.S5;
                }
                // When the seventh argument is 0, no character gets the extra pixel.
                c.T0 = m.ReadU32(c.SP + 80u);
                if (c.T0 == 0u) {
                    //   xori r2, r16, 43 (0x2B)
                    c.V0 = c.S0 ^ 43u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    continue;
                }
                //   xori r2, r16, 43 (0x2B)
                c.V0 = c.S0 ^ 43u;
                //   sltiu r2, r2, 1
                c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                //   xori r3, r16, 45 (0x2D)
                c.V1 = c.S0 ^ 45u;
                //   sltiu r3, r3, 1
                c.V1 = (uint)(c.V1 < 1u ? 1 : 0);
                //   or r2, r2, r3
                c.V0 = c.V0 | c.V1;
                //   xori r3, r16, 79 (0x4F)
                c.V1 = c.S0 ^ 79u;
                //   sltiu r3, r3, 1
                c.V1 = (uint)(c.V1 < 1u ? 1 : 0);
                //   or r2, r2, r3
                c.V0 = c.V0 | c.V1;
                // With the flag set, '+', '-' and 'O' each add one more unit of advance.
                if (c.V0 == 0u) {
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    continue;
                }
                c.S1 = c.S1 + 1u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            // The return value is the final pen x minus the x as passed, plus S4-S5. For example,
            // x 100, byte 8, "12" with steps 10 and 6 ends at 116, so it returns 16+4 = 20.
            c.V1 = c.S1 - c.S7;
            c.V0 = c.S4 - c.S5;
            c.RA = m.ReadU32(c.SP + 52u);
            c.FP = m.ReadU32(c.SP + 48u);
            c.S7 = m.ReadU32(c.SP + 44u);
            c.S6 = m.ReadU32(c.SP + 40u);
            c.S5 = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            // (BD) jr r31
            //   addu r2, r2, r3
            c.V0 = c.V1 + c.V0;
            c.SP = c.SP + 56u;
            return;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcaderace_funcD0(CpuContext c, IMemory m) {
            // Leaf routine with no frame. T0 accumulates the width and T2 is the separator flag,
            // both starting at 0.
            c.T0 = 0u;
            //   mov r10, r8
            c.T2 = c.T0;
            c.T1 = (uint)m.ReadU8(c.A1);
            //   lb r2, [r5 + 0]
            c.V0 = (uint)unchecked((sbyte)m.ReadU8(c.A1));
            // With no frame, SP+16 is the caller's fifth argument, the extra-pixel flag.
            c.T3 = m.ReadU32(c.SP + 16u);
            // An empty string returns 0 without entering the loop.
            if (c.V0 == 0u) {
                //   addiu r5, r5, 1
                c.A1 = c.A1 + 1u;
            } else {
                //   addiu r5, r5, 1
                c.A1 = c.A1 + 1u;
                // Each pass measures the character in T1, and A1 already points at the one after
                // it.
                while (true) {
                    //   lb r2, [r5 + 0]
                    c.V0 = (uint)unchecked((sbyte)m.ReadU8(c.A1));
                    //   mov r4, r10
                    c.A0 = c.T2;
                    //   xori r3, r2, 58 (0x3A)
                    c.V1 = c.V0 ^ 58u;
                    //   sltiu r3, r3, 1
                    c.V1 = (uint)(c.V1 < 1u ? 1 : 0);
                    //   xori r2, r2, 46 (0x2E)
                    c.V0 = c.V0 ^ 46u;
                    //   sltiu r2, r2, 1
                    c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                    //   or r10, r3, r2
                    c.T2 = c.V1 | c.V0;
                    // Uses the A3 step when the flag from the previous peek or the next character
                    // is ':' or '.', and A2 otherwise. For "1.5" with A2 8 and A3 4, the width is
                    // 4+4+8 = 16.
                    c.A0 = c.A0 | c.T2;
                    if (c.A0 == 0u) {
                        //   addu r8, r8, r6
                        c.T0 = c.T0 + c.A2;
                    } else {
                        //   addu r8, r8, r6
                        c.T0 = c.T0 + c.A2;
                        //   subu r2, r8, r6
                        c.V0 = c.T0 - c.A2;
                        //   addu r8, r2, r7
                        c.T0 = c.V0 + c.A3;
                    }
                    // Spaces get no special case here and are counted like any other character.
                    if (c.T3 == 0u) {
                        c.V0 = c.T1 << 24;
                    } else {
                        //   sll r2, r9, 24 (0x18)
                        c.V0 = c.T1 << 24;
                        //   sra r2, r2, 24 (0x18)
                        c.V0 = (uint)((int)c.V0 >> 24);
                        c.V1 = c.V0 ^ 43u;
                        c.V1 = (uint)(c.V1 < 1u ? 1 : 0);
                        c.V0 = c.V0 ^ 45u;
                        c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                        c.V1 = c.V1 | c.V0;
                        // Only '+' and '-' add the extra unit in this measurement.
                        if (c.V1 != 0u) {
                            c.T0 = c.T0 + 1u;
                        }
                    }
                    // T1 is loaded unsigned for the next pass and re-sign-extended before it is
                    // compared.
                    c.T1 = (uint)m.ReadU8(c.A1);
                    //   lb r2, [r5 + 0]
                    c.V0 = (uint)unchecked((sbyte)m.ReadU8(c.A1));
                    if (c.V0 == 0u) {
                        break;
                    }
                    //   addiu r5, r5, 1
                    c.A1 = c.A1 + 1u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                //   addiu r5, r5, 1
                c.A1 = c.A1 + 1u;
            }
            // (BD) jr r31
            //   mov r2, r8
            c.V0 = c.T0;
            return;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcaderace_funcD(CpuContext c, IMemory m) {
            // 72-byte frame. SP+88 to SP+100 are the caller's fifth to eighth arguments.
            c.SP = c.SP - 72u;
            m.WriteU32(c.SP + 44u, c.S3);
            c.S3 = m.ReadU32(c.SP + 88u);
            m.WriteU32(c.SP + 36u, c.S1);
            c.S1 = m.ReadU32(c.SP + 92u);
            m.WriteU32(c.SP + 48u, c.S4);
            c.S4 = c.A0;
            m.WriteU32(c.SP + 52u, c.S5);
            c.S5 = c.A1;
            m.WriteU32(c.SP + 32u, c.S0);
            c.S0 = c.A2;
            m.WriteU32(c.SP + 60u, c.S7);
            c.S7 = c.A3;
            m.WriteU32(c.SP + 40u, c.S2);
            c.S2 = m.ReadU32(c.SP + 96u);
            m.WriteU32(c.SP + 56u, c.S6);
            c.S6 = m.ReadU32(c.SP + 100u);
            m.WriteU32(c.SP + 64u, c.RA);
            //   mov r6, r19
            c.A2 = c.S3;
            //   mov r7, r17
            c.A3 = c.S1;
            m.WriteU32(c.SP + 16u, c.S2);
            c.RA = 2147923020u;
            // A0 and A1 reach this call exactly as the caller passed them.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147922784u);
            //   mov r4, r20
            c.A0 = c.S4;
            //   mov r5, r21
            c.A1 = c.S5;
            //   subu r6, r16, r2
            c.A2 = c.S0 - c.V0;
            //   mov r7, r23
            c.A3 = c.S7;
            // The second call gets x minus the whole V0 result, so the output ends at the given x.
            m.WriteU32(c.SP + 16u, c.S3);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 28u, c.S6);
            c.RA = 2147923056u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147922456u);
            c.RA = m.ReadU32(c.SP + 64u);
            c.S7 = m.ReadU32(c.SP + 60u);
            c.S6 = m.ReadU32(c.SP + 56u);
            c.S5 = m.ReadU32(c.SP + 52u);
            c.S4 = m.ReadU32(c.SP + 48u);
            c.S3 = m.ReadU32(c.SP + 44u);
            c.S2 = m.ReadU32(c.SP + 40u);
            c.S1 = m.ReadU32(c.SP + 36u);
            c.S0 = m.ReadU32(c.SP + 32u);
            c.SP = c.SP + 72u;
            return;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func1A(CpuContext c, IMemory m) {
            // Same layout as the routine above, but this one centres.
            c.SP = c.SP - 72u;
            m.WriteU32(c.SP + 52u, c.S5);
            c.S5 = m.ReadU32(c.SP + 88u);
            m.WriteU32(c.SP + 36u, c.S1);
            c.S1 = m.ReadU32(c.SP + 92u);
            m.WriteU32(c.SP + 44u, c.S3);
            c.S3 = c.A0;
            m.WriteU32(c.SP + 48u, c.S4);
            c.S4 = c.A1;
            m.WriteU32(c.SP + 32u, c.S0);
            c.S0 = c.A2;
            m.WriteU32(c.SP + 60u, c.S7);
            c.S7 = c.A3;
            m.WriteU32(c.SP + 40u, c.S2);
            c.S2 = m.ReadU32(c.SP + 96u);
            m.WriteU32(c.SP + 56u, c.S6);
            c.S6 = m.ReadU32(c.SP + 100u);
            m.WriteU32(c.SP + 64u, c.RA);
            //   mov r6, r21
            c.A2 = c.S5;
            //   mov r7, r17
            c.A3 = c.S1;
            m.WriteU32(c.SP + 16u, c.S2);
            c.RA = 2147923188u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147922784u);
            //   mov r4, r19
            c.A0 = c.S3;
            //   mov r5, r20
            c.A1 = c.S4;
            //   sra r2, r2, 1
            c.V0 = (uint)((int)c.V0 >> 1);
            //   subu r6, r16, r2
            c.A2 = c.S0 - c.V0;
            //   mov r7, r23
            c.A3 = c.S7;
            // Here V0 was halved before being subtracted, so the second call starts half the
            // result left of x: x 160 with result 40 gives 140.
            m.WriteU32(c.SP + 16u, c.S5);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 28u, c.S6);
            c.RA = 2147923228u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147922456u);
            c.RA = m.ReadU32(c.SP + 64u);
            c.S7 = m.ReadU32(c.SP + 60u);
            c.S6 = m.ReadU32(c.SP + 56u);
            c.S5 = m.ReadU32(c.SP + 52u);
            c.S4 = m.ReadU32(c.SP + 48u);
            c.S3 = m.ReadU32(c.SP + 44u);
            c.S2 = m.ReadU32(c.SP + 40u);
            c.S1 = m.ReadU32(c.SP + 36u);
            c.S0 = m.ReadU32(c.SP + 32u);
            c.SP = c.SP + 72u;
            return;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func16_1410(CpuContext c, IMemory m) {
            //   mov r11, r4
            c.T3 = c.A0;
            //   mov r8, r7
            c.T0 = c.A3;
            // The ratio in A2 is clamped to at most the divisor in A3 and then to at least 0,
            // using signed compares.
            c.V0 = (uint)((int)c.T0 < (int)c.A2 ? 1 : 0);
            if (c.V0 == 0u) {
                //   mov r10, r5
                c.T2 = c.A1;
            } else {
                //   mov r10, r5
                c.T2 = c.A1;
                //   mov r6, r8
                c.A2 = c.T0;
            }
            if ((int)c.A2 < 0) {
                //   li r6, 0 (0x0)
                c.A2 = 0u;
            }
            //   lbu r2, [r11 + 0]
            c.V0 = (uint)m.ReadU8(c.T3);
            //   lbu r3, [r10 + 0]
            c.V1 = (uint)m.ReadU8(c.T2);
            //   subu r3, r3, r2
            c.V1 = c.V1 - c.V0;
            // (BD) mult r3, r6
            long a = (long)unchecked((int)c.V1)*(long)unchecked((int)c.A2);
            // Each channel is computed as a + (b-a)*t/d from the bytes at A0 and A1. The product
            // is signed, and the division truncates toward zero.
            c.LO = (uint)a;
            c.HI = (uint)(a >> 32);
            //   mflo r3
            c.V1 = c.LO;
            // When d is 0 the division is skipped, and LO still holds the product. The clamps have
            // already forced t to 0 by then, so every channel equals the byte from A0.
            if (c.T0 != 0u) {
                // Dividing int.MinValue by -1 throws OverflowException in C#, so that case stores
                // a fixed quotient instead.
                if (c.V1 == 2147483648u && c.T0 == uint.MaxValue) { c.LO = 2147483648u; c.HI = 0u; } else { c.LO = (uint)((int)c.V1 / (int)c.T0); c.HI = (uint)((int)c.V1 % (int)c.T0); }
            }
            //   mflo r9
            c.T1 = c.LO;
            c.A1 = (uint)m.ReadU8(c.T3 + 1u);
            //   lbu r3, [r10 + 1]
            c.V1 = (uint)m.ReadU8(c.T2 + 1u);
            c.V1 = c.V1 - c.A1;
            // (BD) mult r3, r6
            long b = (long)unchecked((int)c.V1)*(long)unchecked((int)c.A2);
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            //   mflo r3
            c.V1 = c.LO;
            if (c.T0 != 0u) {
                if (c.V1 == 2147483648u && c.T0 == uint.MaxValue) { c.LO = 2147483648u; c.HI = 0u; } else { c.LO = (uint)((int)c.V1 / (int)c.T0); c.HI = (uint)((int)c.V1 % (int)c.T0); }
            }
            //   mflo r7
            c.A3 = c.LO;
            c.A0 = (uint)m.ReadU8(c.T3 + 2u);
            //   lbu r3, [r10 + 2]
            c.V1 = (uint)m.ReadU8(c.T2 + 2u);
            c.V1 = c.V1 - c.A0;
            // (BD) mult r3, r6
            long e = (long)unchecked((int)c.V1)*(long)unchecked((int)c.A2);
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            //   mflo r3
            c.V1 = c.LO;
            if (c.T0 != 0u) {
                if (c.V1 == 2147483648u && c.T0 == uint.MaxValue) { c.LO = 2147483648u; c.HI = 0u; } else { c.LO = (uint)((int)c.V1 / (int)c.T0); c.HI = (uint)((int)c.V1 % (int)c.T0); }
            }
            //   mflo r6
            c.A2 = c.LO;
            //   li r8, 16711680 (0xFF0000)
            c.T0 = 16711680u;
            //   lbu r3, [r11 + 3]
            c.V1 = (uint)m.ReadU8(c.T3 + 3u);
            //   ori r8, r8, 65535 (0xFFFF)
            c.T0 = c.T0 | 65535u;
            //   sll r3, r3, 24 (0x18)
            c.V1 = c.V1 << 24;
            //   addu r2, r2, r9
            c.V0 = c.V0 + c.T1;
            // Example: A0 bytes (0,100,200), A1 bytes (255,0,200), t 1 and d 4 give 63, 75 and
            // 200.
            c.A1 = c.A1 + c.A3;
            c.A1 = c.A1 << 8;
            c.V0 = c.V0 | c.A1;
            c.A0 = c.A0 + c.A2;
            c.A0 = c.A0 << 16;
            // Channels are ORed into bits 0-23 and masked, and byte 3 is copied from A0 unblended.
            c.V0 = c.V0 | c.A0;
            //   and r2, r2, r8
            c.V0 = c.V0 & c.T0;
            // (BD) jr r31
            //   or r2, r3, r2
            c.V0 = c.V1 | c.V0;
            return;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_menu_func8(CpuContext c, IMemory m) {
            // 32-byte frame. The A1 record holds x, y, w and h as halfwords at 0, 2, 4 and 6, and
            // two words at 8 and 12.
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 24u, c.S2);
            //   mov r18, r5
            c.S2 = c.A1;
            m.WriteU32(c.SP + 28u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            //   lw r16, [r18 + 8 (0x8)]
            c.S0 = m.ReadU32(c.S2 + 8u);
            //   lw r17, [r18  + 12 (0xC)]
            c.S1 = m.ReadU32(c.S2 + 12u);
            c.RA = 2147923524u;
            // The returned V0 is used as the base of the 32-byte record written below.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147999920u);
            // The low byte of the word at +8 is repeated into bits 0-23, which assumes it is below
            // 256; a byte of 0x40 gives 0x404040. The constant is then ORed in.
            c.A0 = 973078528u;
            //   sll r3, r16, 8 (0x8)
            c.V1 = c.S0 << 8;
            //   or r3, r16, r3
            c.V1 = c.S0 | c.V1;
            //   sll r16, r16, 16 (0x10)
            c.S0 = c.S0 << 16;
            //   or r3, r3, r16
            c.V1 = c.V1 | c.S0;
            // Offsets 0 and 16 get the first value, and 8 and 24 get the second without the
            // constant. X sits at 4 and 20, x+w at 12 and 28, y at 6 and 14, and y+h at 22 and 30.
            c.V1 = c.V1 | c.A0;
            //   sw r3, [r2 + 16 (0x10)]
            m.WriteU32(c.V0 + 16u, c.V1);
            //   sw r3, [r2 + 0]
            m.WriteU32(c.V0 + 0u, c.V1);
            //   sll r3, r17, 8 (0x8)
            c.V1 = c.S1 << 8;
            //   or r3, r17, r3
            c.V1 = c.S1 | c.V1;
            //   sll r17, r17, 16 (0x10)
            c.S1 = c.S1 << 16;
            //   or r3, r3, r17
            c.V1 = c.V1 | c.S1;
            //   sw r3, [r2 + 24 (0x18)]
            m.WriteU32(c.V0 + 24u, c.V1);
            //   sw r3, [r2 + 8 (0x8)]
            m.WriteU32(c.V0 + 8u, c.V1);
            //   lhu r3, [r18 + 0]
            c.V1 = (uint)m.ReadU16(c.S2 + 0u);
            //   sh r3, [r2 + 20 (0x14)]
            m.WriteU16(c.V0 + 20u, (ushort)c.V1);
            //   sh r3, [r2 + 4 (0x4)]
            m.WriteU16(c.V0 + 4u, (ushort)c.V1);
            //   lhu r3, [r18 + 0]
            c.V1 = (uint)m.ReadU16(c.S2 + 0u);
            //   lhu r4, [r18 + 4]
            c.A0 = (uint)m.ReadU16(c.S2 + 4u);
            //   addu r3, r3, r4
            c.V1 = c.V1 + c.A0;
            //   sh r3, [r2 + 28 (0x1C)]
            m.WriteU16(c.V0 + 28u, (ushort)c.V1);
            //   sh r3, [r2 + 12 (0xC)]
            m.WriteU16(c.V0 + 12u, (ushort)c.V1);
            //   lhu r3, [r18 + 2]
            c.V1 = (uint)m.ReadU16(c.S2 + 2u);
            //   sh r3, [r2 + 14 (0xE)]
            m.WriteU16(c.V0 + 14u, (ushort)c.V1);
            //   sh r3, [r2 + 6 (0x6)]
            m.WriteU16(c.V0 + 6u, (ushort)c.V1);
            //   lhu r3, [r18 + 2]
            c.V1 = (uint)m.ReadU16(c.S2 + 2u);
            //   lhu r4, [r18 + 6]
            c.A0 = (uint)m.ReadU16(c.S2 + 6u);
            //   addu r3, r3, r4
            c.V1 = c.V1 + c.A0;
            //   sh r3, [r2 + 30 (0x1E)]
            m.WriteU16(c.V0 + 30u, (ushort)c.V1);
            //   sh r3, [r2 + 22 (0x16)]
            m.WriteU16(c.V0 + 22u, (ushort)c.V1);
            //   lw r31, [r29 + 28 (0x1C)]
            c.RA = m.ReadU32(c.SP + 28u);
            //   lw r18, [r29 + 24 (0x18)]
            c.S2 = m.ReadU32(c.SP + 24u);
            //   lw r17, [r29 + 20 (0x14)]
            c.S1 = m.ReadU32(c.SP + 20u);
            //   lw r16, [r29 + 16 (0x10)]
            c.S0 = m.ReadU32(c.SP + 16u);
            // (BD) jr r31
            //   nop
            c.SP = c.SP + 32u;
            // Sums are truncated to 16 bits on store, so x 10 with w 100 stores 110, but a total
            // above 65535 wraps.
            return;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func16_1415(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            //   mov r16, r5
            c.S0 = c.A1;
            m.WriteU32(c.SP + 20u, c.RA);
            c.RA = 2147923704u;
            // Same record layout as the routine above, except that the two words at +8 and +12 are
            // copied whole rather than built from a repeated byte.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147999920u);
            //   lw r3, [r16 + 8 (0x8)]
            c.V1 = m.ReadU32(c.S0 + 8u);
            c.A0 = 973078528u;
            // Only the first word gets the constant, at offsets 0 and 16.
            c.V1 = c.V1 | c.A0;
            //   sw r3, [r2 + 16 (0x10)]
            m.WriteU32(c.V0 + 16u, c.V1);
            //   sw r3, [r2 + 0]
            m.WriteU32(c.V0 + 0u, c.V1);
            //   lw r3, [r16 + 12 (0xC)]
            c.V1 = m.ReadU32(c.S0 + 12u);
            //   sw r3, [r2 + 24 (0x18)]
            m.WriteU32(c.V0 + 24u, c.V1);
            //   sw r3, [r2 + 8 (0x8)]
            m.WriteU32(c.V0 + 8u, c.V1);
            //   lhu r3, [r16 + 0]
            c.V1 = (uint)m.ReadU16(c.S0 + 0u);
            //   sh r3, [r2 + 20 (0x14)]
            m.WriteU16(c.V0 + 20u, (ushort)c.V1);
            //   sh r3, [r2 + 4 (0x4)]
            m.WriteU16(c.V0 + 4u, (ushort)c.V1);
            //   lhu r3, [r16 + 0]
            c.V1 = (uint)m.ReadU16(c.S0 + 0u);
            //   lhu r4, [r16 + 4]
            c.A0 = (uint)m.ReadU16(c.S0 + 4u);
            //   addu r3, r3, r4
            c.V1 = c.V1 + c.A0;
            //   sh r3, [r2 + 28 (0x1C)]
            m.WriteU16(c.V0 + 28u, (ushort)c.V1);
            //   sh r3, [r2 + 12 (0xC)]
            m.WriteU16(c.V0 + 12u, (ushort)c.V1);
            //   lhu r3, [r16 + 2]
            c.V1 = (uint)m.ReadU16(c.S0 + 2u);
            //   sh r3, [r2 + 14 (0xE)]
            m.WriteU16(c.V0 + 14u, (ushort)c.V1);
            //   sh r3, [r2 + 6 (0x6)]
            m.WriteU16(c.V0 + 6u, (ushort)c.V1);
            //   lhu r3, [r16 + 2]
            c.V1 = (uint)m.ReadU16(c.S0 + 2u);
            //   lhu r4, [r16 + 6]
            c.A0 = (uint)m.ReadU16(c.S0 + 6u);
            //   addu r3, r3, r4
            c.V1 = c.V1 + c.A0;
            //   sh r3, [r2 + 30 (0x1E)]
            m.WriteU16(c.V0 + 30u, (ushort)c.V1);
            //   sh r3, [r2 + 22 (0x16)]
            m.WriteU16(c.V0 + 22u, (ushort)c.V1);
            //   lw r31, [r29 + 20 (0x14)]
            c.RA = m.ReadU32(c.SP + 20u);
            //   lw r16, [r29 + 16 (0x10)]
            c.S0 = m.ReadU32(c.SP + 16u);
            // (BD) jr r31
            //   nop
            c.SP = c.SP + 24u;
            return;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func16_1413(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            //   mov r16, r5
            c.S0 = c.A1;
            m.WriteU32(c.SP + 20u, c.RA);
            c.RA = 2147923856u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147999920u);
            //   lw r3, [r16 + 8 (0x8)]
            c.V1 = m.ReadU32(c.S0 + 8u);
            // This routine matches the one above except for this constant.
            c.A0 = 939524096u;
            c.V1 = c.V1 | c.A0;
            //   sw r3, [r2 + 16 (0x10)]
            m.WriteU32(c.V0 + 16u, c.V1);
            //   sw r3, [r2 + 0]
            m.WriteU32(c.V0 + 0u, c.V1);
            //   lw r3, [r16 + 12 (0xC)]
            c.V1 = m.ReadU32(c.S0 + 12u);
            //   sw r3, [r2 + 24 (0x18)]
            m.WriteU32(c.V0 + 24u, c.V1);
            //   sw r3, [r2 + 8 (0x8)]
            m.WriteU32(c.V0 + 8u, c.V1);
            //   lhu r3, [r16 + 0]
            c.V1 = (uint)m.ReadU16(c.S0 + 0u);
            //   sh r3, [r2 + 20 (0x14)]
            m.WriteU16(c.V0 + 20u, (ushort)c.V1);
            //   sh r3, [r2 + 4 (0x4)]
            m.WriteU16(c.V0 + 4u, (ushort)c.V1);
            //   lhu r3, [r16 + 0]
            c.V1 = (uint)m.ReadU16(c.S0 + 0u);
            //   lhu r4, [r16 + 4]
            c.A0 = (uint)m.ReadU16(c.S0 + 4u);
            //   addu r3, r3, r4
            c.V1 = c.V1 + c.A0;
            //   sh r3, [r2 + 28 (0x1C)]
            m.WriteU16(c.V0 + 28u, (ushort)c.V1);
            //   sh r3, [r2 + 12 (0xC)]
            m.WriteU16(c.V0 + 12u, (ushort)c.V1);
            //   lhu r3, [r16 + 2]
            c.V1 = (uint)m.ReadU16(c.S0 + 2u);
            //   sh r3, [r2 + 14 (0xE)]
            m.WriteU16(c.V0 + 14u, (ushort)c.V1);
            //   sh r3, [r2 + 6 (0x6)]
            m.WriteU16(c.V0 + 6u, (ushort)c.V1);
            //   lhu r3, [r16 + 2]
            c.V1 = (uint)m.ReadU16(c.S0 + 2u);
            //   lhu r4, [r16 + 6]
            c.A0 = (uint)m.ReadU16(c.S0 + 6u);
            //   addu r3, r3, r4
            c.V1 = c.V1 + c.A0;
            //   sh r3, [r2 + 30 (0x1E)]
            m.WriteU16(c.V0 + 30u, (ushort)c.V1);
            //   sh r3, [r2 + 22 (0x16)]
            m.WriteU16(c.V0 + 22u, (ushort)c.V1);
            //   lw r31, [r29 + 20 (0x14)]
            c.RA = m.ReadU32(c.SP + 20u);
            //   lw r16, [r29 + 16 (0x10)]
            c.S0 = m.ReadU32(c.SP + 16u);
            // (BD) jr r31
            //   nop
            c.SP = c.SP + 24u;
            return;
        }
    }
}
