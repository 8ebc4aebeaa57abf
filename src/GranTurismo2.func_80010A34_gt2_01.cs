/*
 * Carries out the body of func_800109FC from its flags read onward, without the frame setup or the
 * call to 0x80012378. It expects S2 to hold the object pointer, A1 the wrap bound, and SP a
 * 40-byte frame whose slots +16 to +32 already hold S0 to S3 and RA. It then applies the same
 * flag-driven counter, toggle and index changes. The mode byte at offset 261 next picks the lookup
 * through 0x800117C4 or the call to 0x80011704. Entering without that frame makes the epilogue
 * restore and pop the wrong stack words.
 */
#pragma warning disable CS0105
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010A34_gt2_01(CpuContext c, IMemory m) {
            // callSelect is cleared when the low two flag bits are 0 or 3; runEntry and runIdle
            // are set on separate branches, never both.
            bool callSelect = true;
            bool runEntry = false;
            bool runIdle = false;
            // S3 becomes 1 whenever bit 2048 is set, so mode 2 can tell that the mode byte was
            // just stepped.
            c.S3 = 0u;
            c.V0 = 0x801D0000u;
            c.V0 = (c.V0 - 26400u);
            c.A0 = 49020u;
            c.V1 = m.ReadU32((c.S2 + 156u));
            c.V0 = (c.V0 + c.A0);
            // Flags come through the pointer at object offset 156, and S1 is a global byte whose
            // value (zero, 6 or other) chooses the adjustment branch.
            c.S0 = m.ReadU32((c.V1 + 108u));
            c.S1 = (uint)m.ReadU8((c.V0 + 10u));
            c.V1 = (c.S0 & 2048u);
            // The mode byte at offset 261 cycles 0, 1, 2: incrementing to 3 makes the XOR zero and
            // the byte is cleared.
            if (c.V1 != 0u) {
                c.V0 = (uint)m.ReadU8((c.S2 + 261u));
                c.V0 = (c.V0 + 1u);
                m.WriteU8((c.S2 + 261u), (byte)c.V0);
                c.V0 = (c.V0 & 255u);
                c.V0 = (c.V0 ^ 3u);
                if (c.V0 != 0u) {
                    c.S3 = (1u);
                }
                else {
                    c.S3 = (1u);
                    m.WriteU8((c.S2 + 261u), (byte)0);
                }
            }
            // A zero S1 with bit 256 set flips the byte at offset 259 between zero and 1; any
            // nonzero input becomes 0.
            if (c.S1 == 0u) {
                c.V0 = 6u;
                c.V0 = (c.S0 & 256u);
                if (c.V0 == 0u) {
                    c.V0 = (c.S0 & 1024u);
                }
                else {
                    c.V0 = (c.S0 & 1024u);
                    c.V0 = (uint)m.ReadU8((c.S2 + 259u));
                    c.V0 = (uint)((c.V0 < 1u) ? 1 : 0);
                    m.WriteU8((c.S2 + 259u), (byte)c.V0);
                    c.V0 = (c.S0 & 1024u);
                }
            }
            else {
                c.V0 = 6u;
                if (c.S1 != c.V0) {
                    c.A0 = 0x800B0000u;
                    c.V0 = (uint)m.ReadU8((c.S2 + 268u));
                    c.A0 = (c.A0 - 27392u);
                    // The index at offset 268 is scaled by 2880 (3, then 45, then times 64) to
                    // reach its row; index 1 lands 2880 bytes in.
                    c.V1 = (c.V0 << 1);
                    c.V1 = (c.V1 + c.V0);
                    c.V0 = (c.V1 << 4);
                    c.V0 = (c.V0 - c.V1);
                    c.V0 = (c.V0 << 6);
                    c.A0 = (c.A0 + c.V0);
                    c.V1 = (c.S0 & 3u);
                    c.V0 = 1u;
                    c.A0 = (uint)(((sbyte)m.ReadU8((c.A0 + 2308u))));
                    // Bits 0-1 equal to 1 decrement, wrapping 0 to the caller's bound in A1; equal
                    // to 2 increment, wrapping values above A1 to 1. Example: bound 3, value 1,
                    // decrement gives 0, then 3.
                    if (c.V1 == c.V0) {
                        c.V0 = 2u;
                        c.A0 = (c.A0 - 1u);
                        if (c.A0 == 0u) {
                            c.A0 = c.A1;
                        }
                    }
                    else {
                        c.V0 = 2u;
                        if (c.V1 == c.V0) {
                            c.V0 = (c.S0 & 1024u);
                            c.A0 = (c.A0 + 1u);
                            c.V0 = (uint)(((int)c.A1 < (int)c.A0) ? 1 : 0);
                            if (c.V0 != 0u) {
                                c.A0 = (1u);
                            }
                        }
                        else {
                            c.V0 = (c.S0 & 1024u);
                            callSelect = false;
                        }
                    }
                    // The new index at offset 268 is whatever 0x8001097C returns for the stepped
                    // value in A0.
                    if (callSelect) {
                        c.RA = 0x80010BBCu;
                        Dispatcher.Call(c, m, 0x8001097Cu);
                        m.WriteU8((c.S2 + 268u), (byte)c.V0);
                        c.V0 = (c.S0 & 1024u);
                    }
                }
                else {
                    c.A0 = 0x800B0000u;
                    c.V0 = 0x800B0000u;
                    c.V0 = (c.V0 - 27392u);
                    c.A0 = (c.V0 + 4u);
                    // For S1 equal to 6, nothing is written while the halfword at base+32 is
                    // nonzero.
                    c.V0 = (uint)m.ReadU16((c.A0 + 28u));
                    if (c.V0 != 0u) {
                        c.V0 = (c.S0 & 1024u);
                    }
                    else {
                        c.V0 = (c.S0 & 1024u);
                        // Bit 16 alone writes 0xFF and bit 4096 alone writes 1 to the row byte at
                        // base+4+421; both or neither skip the write.
                        c.V1 = (c.S0 & 4112u);
                        c.V0 = 16u;
                        if (c.V1 == c.V0) {
                            c.V0 = 4096u;
                            c.V0 = (uint)m.ReadU8((c.S2 + 268u));
                            c.V1 = (c.V0 << 1);
                            c.V1 = (c.V1 + c.V0);
                            c.V0 = (c.V1 << 4);
                            c.V0 = (c.V0 - c.V1);
                            c.V0 = (c.V0 << 6);
                            c.V0 = (c.V0 + c.A0);
                            c.V1 = uint.MaxValue;
                            m.WriteU8((c.V0 + 421u), (byte)c.V1);
                            c.V0 = (c.S0 & 1024u);
                        }
                        else {
                            c.V0 = 4096u;
                            if (c.V1 == c.V0) {
                                c.V0 = (c.S0 & 1024u);
                                c.V0 = (uint)m.ReadU8((c.S2 + 268u));
                                c.V1 = (c.V0 << 1);
                                c.V1 = (c.V1 + c.V0);
                                c.V0 = (c.V1 << 4);
                                c.V0 = (c.V0 - c.V1);
                                c.V0 = (c.V0 << 6);
                                c.V0 = (c.V0 + c.A0);
                                c.V1 = 1u;
                                m.WriteU8((c.V0 + 421u), (byte)c.V1);
                                c.V0 = (c.S0 & 1024u);
                            }
                            else {
                                c.V0 = (c.S0 & 1024u);
                            }
                        }
                    }
                }
            }
            // Bit 1024 steps the byte at offset 262 through 0 to 8 and bit 512 steps the byte at
            // 263 through 0 to 2, each cleared on reaching its limit.
            if (c.V0 == 0u) {
                c.V1 = 9u;
                c.V0 = (c.S0 & 512u);
            }
            else {
                c.V1 = 9u;
                c.V0 = (uint)m.ReadU8((c.S2 + 262u));
                c.V0 = (c.V0 + 1u);
                m.WriteU8((c.S2 + 262u), (byte)c.V0);
                c.V0 = (c.V0 & 255u);
                if (c.V0 != c.V1) {
                    c.V0 = (c.S0 & 512u);
                }
                else {
                    c.V0 = (c.S0 & 512u);
                    m.WriteU8((c.S2 + 262u), (byte)0);
                    c.V0 = (c.S0 & 512u);
                }
            }
            if (c.V0 == 0u) {
                c.V1 = 3u;
            }
            else {
                c.V1 = 3u;
                c.V0 = (uint)m.ReadU8((c.S2 + 263u));
                c.V0 = (c.V0 + 1u);
                m.WriteU8((c.S2 + 263u), (byte)c.V0);
                c.V0 = (c.V0 & 255u);
                if (c.V0 == c.V1) {
                    m.WriteU8((c.S2 + 263u), (byte)0);
                }
            }
            // Mode 1 goes idle, 0 runs the lookup, 2 chooses below, higher modes do neither.
            c.V1 = (uint)m.ReadU8((c.S2 + 261u));
            c.A0 = (1u);
            if (c.V1 == c.A0) {
                c.V0 = (uint)((c.V1 < 2u) ? 1 : 0);
                runIdle = true;
            }
            else {
                c.V0 = (uint)((c.V1 < 2u) ? 1 : 0);
                if (c.V0 != 0u) {
                    if (c.V1 == 0u) {
                        c.A1 = 0x800B0000u;
                        runEntry = true;
                    }
                    else {
                        c.A1 = 0x800B0000u;
                    }
                }
                else {
                    c.V0 = 2u;
                    if (c.V1 == c.V0) {
                        // Mode 2: nonzero S1 clears the mode and looks up; else a fresh bit-2048
                        // step goes idle; else the lookup runs after an index reset when offset
                        // 259 is zero.
                        if (c.S1 != 0u) {
                            m.WriteU8((c.S2 + 261u), (byte)0);
                            c.A1 = 0x800B0000u;
                            runEntry = true;
                        }
                        else if (c.S3 != 0u) {
                            runIdle = true;
                        }
                        else {
                            c.V0 = (uint)m.ReadU8((c.S2 + 259u));
                            if (c.V0 != 0u) {
                                c.A1 = 0x800B0000u;
                            }
                            else {
                                c.A1 = 0x800B0000u;
                                c.V0 = 0x800B0000u;
                                // The index becomes 0 when this signed global byte equals 1 (A0)
                                // and 1 for any other value.
                                c.V0 = (uint)(((sbyte)m.ReadU8((c.V0 - 25084u))));
                                if (c.V0 == c.A0) {
                                    m.WriteU8((c.S2 + 268u), (byte)0);
                                }
                                else {
                                    m.WriteU8((c.S2 + 268u), (byte)c.A0);
                                    c.A1 = 0x800B0000u;
                                }
                            }
                            runEntry = true;
                        }
                    }
                }
            }
            if (runEntry) {
                // The lookup takes the word at base+46388+28 and the row's halfword at +1980 and
                // word at +1976, returning an entry pointer or zero.
                c.A1 = (c.A1 - 27392u);
                c.V0 = 46388u;
                c.S3 = (c.A1 + c.V0);
                c.V0 = (uint)m.ReadU8((c.S2 + 268u));
                c.A0 = m.ReadU32((c.S3 + 28u));
                c.V1 = (c.V0 << 1);
                c.V1 = (c.V1 + c.V0);
                c.V0 = (c.V1 << 4);
                c.V0 = (c.V0 - c.V1);
                c.V0 = (c.V0 << 6);
                c.A1 = (c.A1 + c.V0);
                c.S0 = (c.A1 + 392u);
                c.A1 = (uint)(((short)m.ReadU16((c.S0 + 1588u))));
                c.A2 = m.ReadU32((c.S0 + 1584u));
                c.RA = 0x80010CD8u;
                Dispatcher.Call(c, m, 0x800117C4u);
                c.S1 = c.V0;
                // No entry sends the object to 0x800102D8 and ends this path.
                if (c.S1 == 0u) {
                    c.A0 = c.S2;
                    c.RA = 0x80010CECu;
                    Dispatcher.Call(c, m, 0x800102D8u);
                }
                else {
                    // The position is read again since the call may change A2; end and position
                    // under the start get the cycle length from S3+16 added. Example: start 10,
                    // end 5, length 50 gives span 45.
                    c.A2 = m.ReadU32((c.S0 + 1584u));
                    c.T0 = m.ReadU32((c.S1 + 12u));
                    c.A0 = m.ReadU32((c.S1 + 8u));
                    c.V0 = m.ReadU32((c.S3 + 16u));
                    c.V1 = (uint)(((int)c.T0 < (int)c.A0) ? 1 : 0);
                    c.A1 = m.ReadU32((c.V0 + 0u));
                    if (c.V1 == 0u) {
                        c.V0 = (uint)(((int)c.A2 < (int)c.A0) ? 1 : 0);
                    }
                    else {
                        c.V0 = (uint)(((int)c.A2 < (int)c.A0) ? 1 : 0);
                        c.T0 = (c.T0 + c.A1);
                    }
                    if (c.V0 != 0u) {
                        c.A2 = (c.A2 + c.A1);
                    }
                    c.T0 = (c.T0 - c.A0);
                    c.A2 = (c.A2 - c.A0);
                    // A zero span writes 0 to the global word at 0x800B0000 minus 29332 instead of
                    // calling 0x80086084.
                    if (c.T0 == 0u) {
                        c.S0 = 0x800B0000u;
                        m.WriteU32((c.S0 - 29332u), 0u);
                    }
                    else {
                        c.S0 = 0x800B0000u;
                        c.A0 = c.A2;
                        // The offset shifted left 12 and the span are each passed as sign-extended
                        // 64-bit pairs; offset 1 gives A0 4096, A1 0.
                        c.A1 = (uint)((int)c.A2 >> 31);
                        c.A2 = c.T0;
                        c.A3 = (uint)((int)c.T0 >> 31);
                        c.A1 = (c.A1 << 12);
                        c.V0 = (c.A0 >> 20);
                        c.A1 = (c.A1 | c.V0);
                        c.A0 = (c.A0 << 12);
                        c.RA = 0x80010D58u;
                        Dispatcher.Call(c, m, 0x80086084u);
                        m.WriteU32((c.S0 - 29332u), c.V0);
                    }
                    // The halfword at entry+0 is saved at object offset 256, and its low nibble 0
                    // to 3 selects one of four handlers taking the object and entry.
                    c.V0 = (uint)m.ReadU16((c.S1 + 0u));
                    c.V1 = (c.V0 & 15u);
                    m.WriteU16((c.S2 + 256u), (ushort)c.V0);
                    c.V0 = 1u;
                    if (c.V1 == c.V0) {
                        c.V0 = (uint)((c.V1 < 2u) ? 1 : 0);
                        c.A0 = c.S2;
                        c.A1 = c.S1;
                        c.RA = 0x80010DD0u;
                        Dispatcher.Call(c, m, 0x800112C4u);
                    }
                    else {
                        c.V0 = (uint)((c.V1 < 2u) ? 1 : 0);
                        if (c.V0 != 0u) {
                            if (c.V1 == 0u) {
                                c.A0 = c.S2;
                                c.A1 = c.S1;
                                c.RA = 0x80010DBCu;
                                Dispatcher.Call(c, m, 0x800111A8u);
                            }
                            else {
                                c.A0 = c.S2;
                            }
                        }
                        else {
                            c.V0 = 2u;
                            if (c.V1 == c.V0) {
                                c.V0 = 3u;
                                c.A0 = c.S2;
                                c.A1 = c.S1;
                                c.RA = 0x80010DE4u;
                                Dispatcher.Call(c, m, 0x80011378u);
                            }
                            else {
                                c.V0 = 3u;
                                if (c.V1 == c.V0) {
                                    c.A0 = c.S2;
                                    c.A1 = c.S1;
                                    c.RA = 0x80010DF4u;
                                    Dispatcher.Call(c, m, 0x80011568u);
                                }
                                else {
                                    c.A0 = c.S2;
                                }
                            }
                        }
                    }
                }
            }
            // The idle call receives just the object pointer.
            if (runIdle) {
                c.A0 = c.S2;
                c.RA = 0x80010E04u;
                Dispatcher.Call(c, m, 0x80011704u);
            }
            // The shared epilogue reloads the registers the caller's frame saved and pops 40
            // bytes.
            c.RA = m.ReadU32((c.SP + 32u));
            c.S3 = m.ReadU32((c.SP + 28u));
            c.S2 = m.ReadU32((c.SP + 24u));
            c.S1 = m.ReadU32((c.SP + 20u));
            c.S0 = m.ReadU32((c.SP + 16u));
            c.SP = (c.SP + 40u);
        }
        
    }
}
