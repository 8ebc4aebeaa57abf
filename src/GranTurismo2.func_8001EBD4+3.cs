/*
 * Four routines share the CPU context c and memory m. Each takes arguments in A0–A3 and in caller
 * stack slots, returns a value in V0, and saves the callee-saved registers it uses in its own
 * frame, restoring them on exit. func_8001EBD4 fills a stack buffer, derives a level capped at 255
 * from its fifth and sixth arguments, and passes that level through a chain of calls.
 * func_8001EE24 picks one of nine cases through a word table, and in one case calls func_8001EBD4
 * with a ratio it computes. func_8001F084 sets up an object reached through the global word at
 * 2148204544 - 29336 (offset 452), clearing its state at +20 and loading a countdown of 12 at +24;
 * func_8001F11C reads and advances both fields on each call.
 */
namespace Recompiled {
    public static partial class GranTurismo2 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001EBD4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // Reserves a 184-byte frame. After this the caller's SP+16 and SP+20 slots sit at
            // SP+200 and SP+204, which is where the fifth and sixth arguments are read from below.
            c.SP = c.SP - 184u;
            m.WriteU32(c.SP + 152u, c.S2);
            c.S2 = m.ReadU32(c.SP + 200u);
            m.WriteU32(c.SP + 160u, c.S4);
            c.S4 = m.ReadU32(c.SP + 204u);
            m.WriteU32(c.SP + 168u, c.S6);
            // A0–A3 move into S6, S0, S5 and S7 so they survive the calls below. FP = A3 + 8
            // becomes the A3 argument of two later calls.
            c.S6 = c.A0;
            m.WriteU32(c.SP + 144u, c.S0);
            c.S0 = c.A1;
            m.WriteU32(c.SP + 164u, c.S5);
            c.S5 = c.A2;
            m.WriteU32(c.SP + 172u, c.S7);
            c.S7 = c.A3;
            m.WriteU32(c.SP + 176u, c.FP);
            c.FP = c.S7 + 8u;
            // RA is saved here and reloaded at the end because every Dispatcher.Call below is
            // preceded by a write to RA.
            m.WriteU32(c.SP + 180u, c.RA);
            m.WriteU32(c.SP + 156u, c.S3);
            m.WriteU32(c.SP + 148u, c.S1);
            c.RA = 2147609632u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147617972u);
            c.S1 = c.SP + 48u;
            c.A0 = c.S1;
            c.A1 = 30u;
            // Computes 164 * A1 + 4 using shifts and adds: ((S0*5)*8 + S0)*4 = 164*S0. For
            // example, A1 = 2 gives 332, so S0 points at the A1-th 164-byte record, 4 bytes into
            // the block returned by the first call.
            c.V1 = c.S0 << 2;
            c.V1 = c.V1 + c.S0;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + c.S0;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + 4u;
            c.S0 = c.V0 + c.V1;
            c.RA = 2147609676u;
            // The buffer at SP+48 goes to this call with 30, then to the next call with a fixed
            // address. The code after that reads back and patches its word at SP+60, which is
            // buffer offset 12.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921000u);
            c.A0 = c.S1;
            c.A1 = 2149318656u;
            c.A1 = c.A1 - 27200u;
            c.RA = 2147609692u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998336u);
            // Builds the mask 0xFF9FFFFF (4288610304 | 65535). It clears bits 21 and 22 of the
            // buffer word at offset 12, and then bit 21 (2097152) is set; A0 from entry is stored
            // at offset 16.
            c.V0 = 4288610304u;
            c.V1 = m.ReadU32(c.SP + 60u);
            c.V0 = c.V0 | 65535u;
            m.WriteU32(c.SP + 64u, c.S6);
            c.V1 = c.V1 & c.V0;
            c.V0 = 2097152u;
            c.V1 = c.V1 | c.V0;
            c.S3 = c.S2;
            m.WriteU32(c.SP + 60u, c.V1);
            // Derives the level S3 from the fifth argument S2 and the sixth argument S4. A
            // non-negative S4 scales in 128ths: S2 = 200 and S4 = 96 give 19200 >> 7 = 150. A
            // negative S4 is an offset from S2 + 128: S2 = 50 and S4 = -30 give 148.
            if ((int)c.S4 >= 0) {
                long scaled = (long)(int)c.S3 * (long)(int)c.S4;
                c.LO = (uint)scaled;
                c.HI = (uint)(scaled >> 32);
                c.T0 = c.LO;
                // Only the low 32 bits of the product are shifted, so a product beyond 32 bits
                // wraps before the divide by 128.
                c.S3 = (uint)((int)c.T0 >> 7);
            } else {
                c.V0 = c.S3 + 128u;
                c.S3 = c.V0 + c.S4;
            }
            // Caps the level at 255. There is no lower bound, so a negative result passes through
            // unchanged.
            if ((int)c.S3 >= 256) {
                c.S3 = 255u;
            }
            // Multiplying by 0x55555556, taking HI and subtracting the sign word gives S3 / 3
            // truncated toward zero; the same correction gives S3 / 2 in V0. For S3 = 255 the
            // packed word is 127 | 127 << 8 | 85 << 16 | 0x2000000.
            c.V0 = 1431633920u;
            c.V0 = c.V0 | 21846u;
            long third = (long)(int)c.S3 * (long)(int)c.V0;
            c.LO = (uint)third;
            c.HI = (uint)(third >> 32);
            c.V1 = (uint)((int)c.S3 >> 31);
            c.V0 = c.S3 - c.V1;
            c.V0 = (uint)((int)c.V0 >> 1);
            c.A0 = c.V0 << 8;
            c.V0 = c.V0 | c.A0;
            c.T0 = c.HI;
            c.V1 = c.T0 - c.V1;
            c.V1 = c.V1 << 16;
            c.V0 = c.V0 | c.V1;
            c.V1 = 33554432u;
            c.V0 = c.V0 | c.V1;
            // Storing the packed word at buffer offset 20 completes the SP+48 buffer before it is
            // passed on.
            m.WriteU32(c.SP + 68u, c.V0);
            c.A0 = m.ReadU32(c.S0 + 140u);
            c.S1 = 1u;
            c.RA = 2147609840u;
            // This call converts the word at offset 140 of the selected record. Its V0 becomes A1
            // of the next call, which also takes the buffer, x = A2 - 110, y = A3 + 8, and a fifth
            // argument of 1 in the SP+16 slot.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147879656u);
            c.S2 = c.SP + 48u;
            c.A0 = c.S2;
            c.A1 = c.V0;
            c.A2 = c.S5 - 110u;
            c.A3 = c.FP;
            m.WriteU32(c.SP + 16u, c.S1);
            c.RA = 2147609868u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921040u);
            // Builds four halfwords at SP+32: A2 - 124, A3 - 8, 9 and 16, followed by the word at
            // SP+40 from the next call. The address of this record is later passed as A1 together
            // with the level S3.
            c.V0 = c.S5 - 124u;
            m.WriteU16(c.SP + 32u, (ushort)c.V0);
            c.V0 = c.S7 - 8u;
            m.WriteU16(c.SP + 34u, (ushort)c.V0);
            c.V0 = 9u;
            m.WriteU16(c.SP + 36u, (ushort)c.V0);
            c.V0 = 16u;
            m.WriteU16(c.SP + 38u, (ushort)c.V0);
            c.A0 = m.ReadU32(c.S0 + 140u);
            c.A1 = m.ReadU32(c.S0 + 4u);
            c.RA = 2147609916u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147880232u);
            c.A0 = c.S6;
            c.A1 = c.SP + 32u;
            c.A2 = c.S3;
            m.WriteU32(c.SP + 40u, c.V0);
            c.RA = 2147609936u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147924744u);
            // The word at offset 144 of the record must be read before S0 is reused as the address
            // of a second buffer at SP+80, which this call fills.
            c.A1 = m.ReadU32(c.S0 + 144u);
            c.S0 = c.SP + 80u;
            c.A0 = c.S0;
            c.RA = 2147609952u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147608584u);
            // Passes both buffers, x = A2 + 120 and y = A3 + 8, with stack arguments 1, -2
            // (4294967294) and 0 in the SP+16, SP+20 and SP+24 slots.
            c.A0 = c.S2;
            c.A1 = c.S0;
            c.A2 = c.S5 + 120u;
            c.A3 = c.FP;
            c.V0 = 4294967294u;
            m.WriteU32(c.SP + 16u, c.S1);
            m.WriteU32(c.SP + 20u, c.V0);
            m.WriteU32(c.SP + 24u, 0u);
            c.RA = 2147609988u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147922308u);
            c.A0 = c.S6;
            // Repeats the level into the three low bytes, so S3 = 100 gives 0x646464. The V0
            // returned by this call is used below as the address of three words to fill.
            c.A1 = c.S3 << 8;
            c.A1 = c.S3 | c.A1;
            c.V0 = c.S3 << 16;
            c.A1 = c.A1 | c.V0;
            c.RA = 2147610012u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148013176u);
            // Reads two halfwords at 2147811328 - 17920 and halves each with sign (shift left 16,
            // then arithmetic shift right 17), so 40 becomes 20. A2 minus the first goes into the
            // low 16 bits of the first word and A3 minus the second into the high 16 bits. The low
            // part is added, not masked, so a value outside 0..65535 carries into the high half.
            c.A1 = 2147811328u;
            c.A0 = (uint)m.ReadU16(c.A1 - 17920u);
            c.A1 = c.A1 - 17920u;
            c.V1 = (uint)m.ReadU16(c.A1 + 2u);
            c.A0 = c.A0 << 16;
            c.A0 = (uint)((int)c.A0 >> 17);
            c.A0 = c.S5 - c.A0;
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            c.V1 = c.S7 - c.V1;
            c.V1 = c.V1 << 16;
            c.A0 = c.A0 + c.V1;
            m.WriteU32(c.V0, c.A0);
            // The next two words are copied from base - 4 and from base itself, the word that
            // holds both halfwords just read. The halfword at base + 4 becomes A1 of the final
            // call, whose A0 is the entry A0.
            c.V1 = m.ReadU32(c.A1 - 4u);
            c.A1 = c.A1 - 4u;
            m.WriteU32(c.V0 + 4u, c.V1);
            c.V1 = m.ReadU32(c.A1 + 4u);
            m.WriteU32(c.V0 + 8u, c.V1);
            c.A1 = (uint)m.ReadU16(c.A1 + 8u);
            c.A0 = c.S6;
            c.RA = 2147610100u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998276u);
            // Restores every saved register and releases the frame; V0 keeps whatever the last
            // call left in it.
            c.RA = m.ReadU32(c.SP + 180u);
            c.FP = m.ReadU32(c.SP + 176u);
            c.S7 = m.ReadU32(c.SP + 172u);
            c.S6 = m.ReadU32(c.SP + 168u);
            c.S5 = m.ReadU32(c.SP + 164u);
            c.S4 = m.ReadU32(c.SP + 160u);
            c.S3 = m.ReadU32(c.SP + 156u);
            c.S2 = m.ReadU32(c.SP + 152u);
            c.S1 = m.ReadU32(c.SP + 148u);
            c.S0 = m.ReadU32(c.SP + 144u);
            c.SP = c.SP + 184u;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001EE24(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // Takes a case number in A0, a pointer in A1 to a block whose first two words are
            // further pointers, and a signed index in A2. V0 returns 0, or 1 in one case.
            c.SP = c.SP - 88u;
            m.WriteU32(c.SP + 64u, c.S2);
            c.S2 = c.A1;
            m.WriteU32(c.SP + 60u, c.S1);
            c.S1 = c.A2;
            m.WriteU32(c.SP + 76u, c.S5);
            c.S5 = 0u;
            m.WriteU32(c.SP + 68u, c.S3);
            // The unsigned compare sends any A0 of 9 or more, including negative values read as
            // large unsigned numbers, straight to the epilogue with result 0.
            c.V0 = (uint)(c.A0 < 9u ? 1 : 0);
            m.WriteU32(c.SP + 84u, c.RA);
            m.WriteU32(c.SP + 80u, c.S6);
            m.WriteU32(c.SP + 72u, c.S4);
            m.WriteU32(c.SP + 56u, c.S0);
            // S0 is the first block word and S4 the second; S6 is the word at offset 44 of the S0
            // object. S3 starts at 0 and stays 0 unless a case below picks one of three addresses
            // for it.
            c.S0 = m.ReadU32(c.S2);
            c.S4 = m.ReadU32(c.S2 + 4u);
            c.S6 = m.ReadU32(c.S0 + 44u);
            c.S3 = c.S5;
            if (c.V0 != 0u) {
                // Loads a target address from the word table at 2147614720 + 15704, indexed by A0
                // * 4 for A0 from 0 to 8. Three addresses are handled inline below and 2147610712
                // does nothing. Any other address is dispatched directly, and the method then
                // returns at once, skipping the epilogue.
                c.V0 = 2147614720u;
                c.V0 = c.V0 + 15704u;
                c.V1 = c.A0 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1);
                uint target = c.V0;
                if (target == 2147610252u) {
                    if ((int)c.S1 >= 0) {
                        // Forms (halfword 36 << 7) / halfword 20 as a signed ratio in 128ths; for
                        // example, 3 and 4 give 384 / 4 = 96. A zero divisor skips the divide, so
                        // LO keeps its earlier value. The most-negative-by-minus-one case is given
                        // fixed values so the C# divide cannot throw.
                        c.V0 = (uint)(short)m.ReadU16(c.S0 + 36u);
                        c.V1 = (uint)(short)m.ReadU16(c.S0 + 20u);
                        c.A0 = (uint)(short)m.ReadU16(c.S0 + 6u);
                        c.V0 = c.V0 << 7;
                        if (c.V1 != 0u) {
                            if (c.V0 == 2147483648u && c.V1 == uint.MaxValue) {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)c.V0 / (int)c.V1);
                                c.HI = (uint)((int)c.V0 % (int)c.V1);
                            }
                        }
                        c.T0 = c.LO;
                        // When the index equals halfword 6 of the object, the ratio is replaced by
                        // the negated result of this call on the object.
                        if (c.S1 == c.A0) {
                            c.A0 = c.S0;
                            c.RA = 2147610300u;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147929956u);
                            c.T0 = 0u - c.V0;
                        }
                        // A ratio of zero skips the rest of this case.
                        if (c.T0 != 0u) {
                            // V0 is 1 unless halfword 38 is exactly -1. ~v >> 31 is 1 for any
                            // non-negative v, and the second test covers v < -1.
                            c.V1 = (uint)(short)m.ReadU16(c.S0 + 38u);
                            c.V0 = ~c.V1;
                            c.V0 = c.V0 >> 31;
                            c.V1 = (uint)((int)c.V1 < -1 ? 1 : 0);
                            c.V0 = c.V0 | c.V1;
                            c.A0 = c.S4 + 4u;
                            if (c.V0 != 0u) {
                                c.A2 = (uint)(short)m.ReadU16(c.S2 + 12u);
                                c.A3 = (uint)(short)m.ReadU16(c.S2 + 14u);
                                c.V0 = (uint)(short)m.ReadU16(c.S2 + 16u);
                                c.A1 = c.S1;
                                m.WriteU32(c.SP + 20u, c.T0);
                                m.WriteU32(c.SP + 16u, c.V0);
                                c.RA = 2147610372u;
                                // 2147609556 is func_8001EBD4 above. It is called with A0 = second
                                // block word + 4, A1 = the index, A2 and A3 from halfwords 12 and
                                // 14, fifth argument halfword 16, and sixth argument the ratio. A
                                // ratio of 96 therefore scales the fifth argument to 96/128 of
                                // itself there, and a negated result acts as an offset from it
                                // plus 128.
                                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147609556u);
                            }
                            c.V0 = (uint)(short)m.ReadU16(c.S0 + 6u);
                            if (c.S1 == c.V0) {
                                // S2 defaults to 0x606060 (6291456 | 24672); results 1 and 2 of
                                // the call switch it to 0x142864. Results 0 to 2 each pick an
                                // address for S3, and any other result leaves S3 at 0.
                                c.S2 = 6291456u;
                                c.S2 = c.S2 | 24672u;
                                c.A0 = c.S1;
                                c.RA = 2147610404u;
                                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147609304u);
                                c.V1 = c.V0;
                                c.V0 = 2149318656u;
                                if (c.V1 == 0u) {
                                    c.S3 = c.V0 - 24976u;
                                } else if (c.V1 == 1u) {
                                    c.S3 = c.V0 - 24928u;
                                    c.S2 = 1310720u;
                                    c.S2 = c.S2 | 10340u;
                                } else if (c.V1 == 2u) {
                                    c.S3 = c.V0 - 24956u;
                                    c.S2 = 1310720u;
                                    c.S2 = c.S2 | 10340u;
                                }
                                // The rest runs only when the word at offset 20 of the S6 object
                                // is zero, halfword 38 is non-negative and S3 was set.
                                c.V0 = m.ReadU32(c.S6 + 20u);
                                c.V1 = 0u;
                                if (c.V0 == 0u) {
                                    c.V0 = (uint)(short)m.ReadU16(c.S0 + 38u);
                                    c.V0 = ~c.V0;
                                    c.V0 = c.V0 >> 31;
                                    if (c.S3 != 0u) {
                                        c.V1 = c.V0 & 1u;
                                    }
                                    c.V0 = 2149384192u;
                                    if (c.V1 != 0u) {
                                        // A byte at 2149384192 - 26400 chooses between two calls,
                                        // both given S4, S3, 176 and S2. A zero byte uses A3 =
                                        // 386, with 1 and S2 on the stack. Otherwise a buffer at
                                        // SP+24 is prepared as in func_8001EBD4, with S4 and S2
                                        // stored at its offsets 16 and 20, and A3 = 410.
                                        c.V0 = (uint)m.ReadU8(c.V0 - 26400u);
                                        // A0 is set before the byte test because the first call on
                                        // the non-zero path takes this buffer address.
                                        c.A0 = c.SP + 24u;
                                        if (c.V0 == 0u) {
                                            c.A0 = c.S4;
                                            c.A1 = c.S3;
                                            c.A2 = 176u;
                                            c.A3 = 386u;
                                            c.V0 = 1u;
                                            m.WriteU32(c.SP + 16u, c.V0);
                                            m.WriteU32(c.SP + 20u, c.S2);
                                            c.RA = 2147610588u;
                                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147608992u);
                                        } else {
                                            c.A1 = 30u;
                                            c.RA = 2147610604u;
                                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921000u);
                                            c.A0 = c.SP + 24u;
                                            c.A1 = 2149318656u;
                                            c.A1 = c.A1 - 27200u;
                                            c.RA = 2147610620u;
                                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998336u);
                                            c.V0 = 4288610304u;
                                            c.V0 = c.V0 | 65535u;
                                            c.A0 = c.SP + 24u;
                                            c.A1 = c.S3;
                                            c.A2 = 176u;
                                            c.V1 = m.ReadU32(c.A0 + 12u);
                                            c.A3 = 410u;
                                            m.WriteU32(c.A0 + 16u, c.S4);
                                            m.WriteU32(c.A0 + 20u, c.S2);
                                            c.V1 = c.V1 & c.V0;
                                            c.V0 = 2097152u;
                                            c.V1 = c.V1 | c.V0;
                                            c.V0 = 1u;
                                            m.WriteU32(c.A0 + 12u, c.V1);
                                            m.WriteU32(c.SP + 16u, c.V0);
                                            c.RA = 2147610684u;
                                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921332u);
                                        }
                                    }
                                }
                            }
                        }
                    }
                } else if (target == 2147610692u) {
                    // Returns 1 only when the index is non-negative and the call yields 0;
                    // otherwise the result stays 0.
                    c.S5 = 0u;
                    if ((int)c.S1 >= 0) {
                        c.A0 = c.S1;
                        c.RA = 2147610708u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147609304u);
                        c.S5 = (uint)(c.V0 < 1u ? 1 : 0);
                    }
                } else if (target != 2147610712u) {
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    return;
                }
            }
            // S5 is the result, and no other path writes it.
            c.V0 = c.S5;
            c.RA = m.ReadU32(c.SP + 84u);
            c.S6 = m.ReadU32(c.SP + 80u);
            c.S5 = m.ReadU32(c.SP + 76u);
            c.S4 = m.ReadU32(c.SP + 72u);
            c.S3 = m.ReadU32(c.SP + 68u);
            c.S2 = m.ReadU32(c.SP + 64u);
            c.S1 = m.ReadU32(c.SP + 60u);
            c.S0 = m.ReadU32(c.SP + 56u);
            c.SP = c.SP + 88u;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001F084(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 24u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            c.RA = 2147610776u;
            // S1 keeps this call's V0, whose first halfword is copied below. S0 is the object at
            // offset 452 of the structure at the global word 2148204544 - 29336, the same object
            // that func_8001F11C reads.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147617972u);
            c.V1 = 2148204544u;
            c.V1 = m.ReadU32(c.V1 - 29336u);
            c.S0 = m.ReadU32(c.V1 + 452u);
            c.S1 = c.V0;
            c.RA = 2147610800u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147608872u);
            c.A3 = 2147811328u;
            c.A0 = c.A3 - 15300u;
            c.A1 = 2147614720u;
            c.A1 = c.A1 - 4572u;
            c.V0 = 2147811328u;
            c.V1 = uint.MaxValue;
            // Sets to 0xFFFF the halfword at offset 24 of the two records at 2147811328 - 15356
            // and - 15328, which fall at -15332 and -15304. func_8001F11C later zeroes or refills
            // these halfwords.
            m.WriteU16(c.V0 - 15332u, (ushort)c.V1);
            c.V0 = 2147811328u;
            m.WriteU16(c.V0 - 15304u, (ushort)c.V1);
            c.V0 = (uint)(short)m.ReadU16(c.S1);
            c.A2 = c.S0;
            // Copies the signed first halfword of S1 into 2147811328 - 15300. That address, a
            // fixed address and the object S0 go to the next call.
            m.WriteU16(c.A3 - 15300u, (ushort)c.V0);
            c.RA = 2147610852u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147929548u);
            c.A0 = 2148204544u;
            c.A0 = c.A0 + 5360u;
            c.A1 = 2147811328u;
            c.A1 = c.A1 - 15248u;
            c.A2 = 0u;
            c.RA = 2147610876u;
            // The block at 2148204544 + 5360 goes here with a fixed address and 0; func_8001F11C
            // passes the same block to several of its calls.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147934668u);
            c.V0 = 12u;
            // Leaves the object in state 0 with a countdown of 12 at offset 24. func_8001F11C
            // decrements the countdown on each call and acts when it reaches 0.
            m.WriteU32(c.S0 + 20u, 0u);
            m.WriteU32(c.S0 + 24u, c.V0);
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001F11C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // Takes a flag in A0. V0 returns 2 when the state-0 status call reports -1, and 0
            // otherwise.
            c.V0 = 2148204544u;
            c.V0 = m.ReadU32(c.V0 - 29336u);
            c.SP = c.SP - 40u;
            m.WriteU32(c.SP + 32u, c.S4);
            c.S4 = 0u;
            m.WriteU32(c.SP + 36u, c.RA);
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            c.S1 = m.ReadU32(c.V0 + 452u);
            // S0 is the address at offset 420 of the global structure when A0 is non-zero, and 0
            // otherwise. It becomes A1 of one of the two status calls below, depending on the
            // state.
            c.S0 = c.V0 + 420u;
            if (c.A0 == 0u) {
                c.S0 = c.S4;
            }
            c.V0 = 2147811328u;
            // Both records, at 2147811328 - 15356 and - 15328, are passed to the same call before
            // the countdown and state are examined.
            c.S3 = c.V0 - 15356u;
            c.A0 = c.S3;
            c.RA = 2147610980u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147925604u);
            c.V0 = 2147811328u;
            c.S2 = c.V0 - 15328u;
            c.A0 = c.S2;
            c.RA = 2147610996u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147925604u);
            // Counts down the word at offset 24. A positive value is decremented and stored; on
            // reaching 0, the call on 2147811328 - 15300 runs and the halfwords at offset 24 of
            // both records are zeroed. A value of 0 or less is not stored, so it stays as it is.
            // Starting from 12, the twelfth call reaches 0.
            c.V0 = m.ReadU32(c.S1 + 24u);
            if ((int)c.V0 > 0) {
                c.V0 = c.V0 - 1u;
                m.WriteU32(c.S1 + 24u, c.V0);
                if (c.V0 == 0u) {
                    c.A0 = 2147811328u;
                    c.A0 = c.A0 - 15300u;
                    c.RA = 2147611032u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147929712u);
                    m.WriteU16(c.S3 + 24u, (ushort)0);
                    m.WriteU16(c.S2 + 24u, (ushort)0);
                }
            } else {
                c.V0 = c.V0 - 1u;
            }
            // The word at offset 20 holds the state: 0 and 1 are handled below, and any other
            // value does nothing.
            c.V1 = m.ReadU32(c.S1 + 20u);
            c.V0 = 1u;
            if (c.V1 == 0u) {
                c.A0 = 2148204544u;
                c.A0 = c.A0 + 5360u;
                c.A1 = 0u;
                c.RA = 2147611088u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935292u);
                c.V0 = 2147811328u;
                c.S2 = c.V0 - 15300u;
                c.A0 = c.S2;
                c.A1 = c.S0;
                c.RA = 2147611108u;
                // The status result chooses the code for the call at 2147878976. -3 sends 6, -4
                // sends 0, -1 sends 4 after a refill, and -2 sends nothing. Any other value sends
                // 1 and moves to state 1.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147930052u);
                c.V1 = c.V0;
                if (c.V1 == 4294967293u) {
                    c.A0 = 6u;
                    c.RA = 2147611184u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
                } else if (c.V1 == 4294967292u) {
                    c.A0 = 0u;
                    c.RA = 2147611200u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
                } else if (c.V1 == uint.MaxValue) {
                    c.A0 = c.S2;
                    c.RA = 2147611216u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147929816u);
                    // Each record's halfword at +24 becomes the bitwise complement of its halfword
                    // at +4; for example, 0x00FF gives 0xFF00.
                    c.A0 = 4u;
                    c.S4 = 2u;
                    c.A1 = 2147811328u;
                    c.A1 = c.A1 - 15356u;
                    c.A2 = 2147811328u;
                    c.A2 = c.A2 - 15328u;
                    c.V0 = (uint)m.ReadU16(c.A1 + 4u);
                    c.V1 = (uint)m.ReadU16(c.A2 + 4u);
                    c.V0 = ~c.V0;
                    c.V1 = ~c.V1;
                    m.WriteU16(c.A1 + 24u, (ushort)c.V0);
                    m.WriteU16(c.A2 + 24u, (ushort)c.V1);
                    c.RA = 2147611268u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
                } else if (c.V1 != 4294967294u) {
                    c.A0 = 1u;
                    c.RA = 2147611284u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
                    c.S0 = 2148204544u;
                    c.S0 = c.S0 + 5360u;
                    c.A0 = c.S0;
                    c.RA = 2147611300u;
                    // The byte at offset 125 of the block at 2148204544 + 5360 is set to 1
                    // together with the change to state 1.
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935112u);
                    c.V0 = 1u;
                    m.WriteU8(c.S0 + 125u, (byte)c.V0);
                    m.WriteU32(c.S1 + 20u, c.V0);
                }
            } else if (c.V1 == c.V0) {
                // In state 1 the two calls run in reverse order: the status call gets A1 = 0, and
                // the block call gets S0 and supplies the result.
                c.A0 = 2147811328u;
                c.A0 = c.A0 - 15300u;
                c.A1 = 0u;
                c.RA = 2147611332u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147930052u);
                c.A0 = 2148204544u;
                c.A0 = c.A0 + 5360u;
                c.A1 = c.S0;
                c.RA = 2147611348u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935292u);
                // Adding 3 and comparing unsigned below 5 keeps only results -3 to 1, mapping them
                // to indexes 0 to 4 of the word table at 2147614720 + 15744; for example, -1 gives
                // index 2. Any other result leaves the state unchanged.
                c.V1 = c.V0 + 3u;
                c.V0 = (uint)(c.V1 < 5u ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = 2147614720u;
                } else {
                    c.V0 = 2147614720u;
                    c.V0 = c.V0 + 15744u;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = m.ReadU32(c.V1);
                    uint target = c.V0;
                    // 2147611392 passes 2. 2147611400 first calls with the signed halfword at
                    // 2147811328 - 15294 and then passes 1, like 2147611416. 2147611444 does
                    // nothing. Any other address is dispatched directly and returns without the
                    // epilogue.
                    if (target == 2147611392u) {
                        c.A0 = 2u;
                    } else if (target == 2147611400u) {
                        c.V0 = 2147811328u;
                        c.A0 = (uint)(short)m.ReadU16(c.V0 - 15294u);
                        c.RA = 2147611416u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147609440u);
                        c.A0 = 1u;
                    } else if (target == 2147611416u) {
                        c.A0 = 1u;
                    } else if (target != 2147611444u) {
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        return;
                    }
                    // Every handled case except 2147611444 makes the coded call, then a call on
                    // the block at 2148204544 + 5360, and returns the state to 0.
                    if (target != 2147611444u) {
                        c.RA = 2147611428u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
                        c.A0 = 2148204544u;
                        c.A0 = c.A0 + 5360u;
                        c.RA = 2147611440u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935228u);
                        m.WriteU32(c.S1 + 20u, 0u);
                    }
                }
            }
            c.V0 = c.S4;
            c.RA = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }
    }
}
