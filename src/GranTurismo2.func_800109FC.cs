/*
 * Runs one update step for the object whose pointer arrives in A0 and stays in S2. It reads a
 * flags word through the object, then advances small wrapping counters and adjusts either a
 * selection index or a row byte. The mode byte at offset 261 then chooses one of two paths. The
 * lookup path calls 0x800117C4, stores a value from 0x80086084 in a global word and dispatches on
 * the found entry's low four bits; the idle path calls 0x80011704. Every path ends in one epilogue
 * that restores S0 to S3 and RA from a 40-byte frame.
 */
#pragma warning disable CS0105
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800109FC(CpuContext c, IMemory m) {
            // callSelect stays true unless the low two flag bits are 0 or 3, which skips the call
            // to 0x8001097C; runEntry and runIdle choose the final path, and no branch sets both.
            bool callSelect = true;
            bool runEntry = false;
            bool runIdle = false;
            // The frame holds S0 at +16, S1 at +20, S2 at +24, S3 at +28 and RA at +32; the
            // epilogue reads the same slots back, so these offsets must stay in step with it.
            c.SP = c.SP - 40u;
            m.WriteU32((c.SP + 24u), c.S2);
            // S2 keeps the object pointer for the whole method, since A0 is reused for arguments
            // and arithmetic.
            c.S2 = c.A0;
            m.WriteU32((c.SP + 32u), c.RA);
            m.WriteU32((c.SP + 28u), c.S3);
            m.WriteU32((c.SP + 20u), c.S1);
            m.WriteU32((c.SP + 16u), c.S0);
            c.RA = 0x80010A1Cu;
            // A1 becomes the wrap bound for the selection step below: 1 when 0x80012378 returns
            // nonzero, otherwise the byte at 0x800B0000 minus 3535.
            Dispatcher.Call(c, m, 0x80012378u);
            if (c.V0 != 0u) {
                c.A1 = 1u;
            }
            else {
                c.A1 = 1u;
                c.V0 = 0x800B0000u;
                c.A1 = (uint)m.ReadU8((c.V0 - 3535u));
            }
            // S3 records whether bit 2048 was seen on this call; mode 2 reads it later to prefer
            // the idle call.
            c.S3 = 0u;
            c.V0 = 0x801D0000u;
            c.V0 = (c.V0 - 26400u);
            c.A0 = 49020u;
            c.V1 = m.ReadU32((c.S2 + 156u));
            c.V0 = (c.V0 + c.A0);
            // S0 is the flags word reached through the pointer at object offset 156; bits 0-1, 4,
            // 8, 9, 10, 11 and 12 drive the branches below.
            c.S0 = m.ReadU32((c.V1 + 108u));
            // S1 is a byte from a fixed global area; zero, 6 and any other value pick the three
            // adjustment branches, and a nonzero value also changes mode 2 below.
            c.S1 = (uint)m.ReadU8((c.V0 + 10u));
            c.V1 = (c.S0 & 2048u);
            // Bit 2048 steps the mode byte at offset 261 through 0, 1, 2: the XOR with 3 is zero
            // only when the increment reaches 3, which clears the byte. Example: 2 becomes 3, XOR
            // gives 0, byte reset to 0.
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
            // With S1 zero, bit 256 toggles the byte at offset 259: zero becomes 1 and any nonzero
            // value becomes 0.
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
                // Rows are 2880 bytes apart: shift-and-add gives index*3, shift 4 minus that gives
                // *45, shift 6 gives *2880. Example: index 2 yields 6, 90, then 5760 bytes past
                // the table base.
                if (c.S1 != c.V0) {
                    c.A0 = 0x800B0000u;
                    c.V0 = (uint)m.ReadU8((c.S2 + 268u));
                    c.A0 = (c.A0 - 27392u);
                    c.V1 = (c.V0 << 1);
                    c.V1 = (c.V1 + c.V0);
                    c.V0 = (c.V1 << 4);
                    c.V0 = (c.V0 - c.V1);
                    c.V0 = (c.V0 << 6);
                    c.A0 = (c.A0 + c.V0);
                    c.V1 = (c.S0 & 3u);
                    c.V0 = 1u;
                    // The row entry at +2308 is read as a signed byte, so stored values above 127
                    // become negative before stepping.
                    c.A0 = (uint)(((sbyte)m.ReadU8((c.A0 + 2308u))));
                    // Low bits equal to 1 step the value down and wrap 0 to the bound in A1; low
                    // bits equal to 2 step it up and wrap anything above A1 (signed) to 1.
                    // Example: bound 4, value 4, step up gives 5, which becomes 1.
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
                    // The stepped value goes to 0x8001097C in A0, and that call's return value,
                    // not the stepped value, is stored as the new index at offset 268.
                    if (callSelect) {
                        c.RA = 0x80010BBCu;
                        Dispatcher.Call(c, m, 0x8001097Cu);
                        m.WriteU8((c.S2 + 268u), (byte)c.V0);
                        c.V0 = (c.S0 & 1024u);
                    }
                }
                else {
                    // With S1 equal to 6, a nonzero halfword at table base plus 32 leaves the row
                    // alone; otherwise bits 16 and 4096 are masked together so exactly one of them
                    // must be set to write.
                    c.A0 = 0x800B0000u;
                    c.V0 = 0x800B0000u;
                    c.V0 = (c.V0 - 27392u);
                    c.A0 = (c.V0 + 4u);
                    c.V0 = (uint)m.ReadU16((c.A0 + 28u));
                    if (c.V0 != 0u) {
                        c.V0 = (c.S0 & 1024u);
                    }
                    else {
                        c.V0 = (c.S0 & 1024u);
                        // Only bit 16 set writes 0xFF to the current row's byte at base+4+421;
                        // only bit 4096 set writes 1; both or neither write nothing.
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
            // Bit 1024 advances the counter at offset 262 through 0 to 8, clearing it when the
            // increment reaches 9.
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
            // Bit 512 advances the counter at offset 263 through 0, 1, 2, clearing it when it
            // reaches 3.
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
            // Mode 1 runs the idle call, mode 0 runs the lookup, mode 2 decides below, and any
            // mode above 2 runs neither path.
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
                        // In mode 2 a nonzero S1 resets the mode to 0 and runs the lookup;
                        // otherwise a bit-2048 step this call goes idle; otherwise the lookup
                        // runs, first resetting the index at 268 when the toggle at 259 is zero.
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
                                // A0 still holds 1 from the mode test: a global signed byte equal
                                // to 1 sets index 0, any other value sets index 1.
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
                // S3 is base+46388; its word at +28 plus the current row's halfword at +1980 and
                // word at +1976 (S0 is row+392) are the arguments to 0x800117C4, which returns an
                // entry pointer or zero.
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
                // A zero result hands the object to 0x800102D8 and skips the rest of this path.
                if (c.S1 == 0u) {
                    c.A0 = c.S2;
                    c.RA = 0x80010CECu;
                    Dispatcher.Call(c, m, 0x800102D8u);
                }
                else {
                    // A2 is reloaded from the row because the call may have changed it.
                    c.A2 = m.ReadU32((c.S0 + 1584u));
                    c.T0 = m.ReadU32((c.S1 + 12u));
                    c.A0 = m.ReadU32((c.S1 + 8u));
                    c.V0 = m.ReadU32((c.S3 + 16u));
                    // Start (+8), end (+12) and the row position lie on a cycle whose length is
                    // the word reached through S3+16: any below the start gain one length, then
                    // the start is subtracted. Example: start 100, end 40, position 50, length 200
                    // give 140 and 150.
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
                    // A zero span stores 0 in the global word at 0x800B0000 minus 29332 without
                    // calling 0x80086084.
                    if (c.T0 == 0u) {
                        c.S0 = 0x800B0000u;
                        m.WriteU32((c.S0 - 29332u), 0u);
                    }
                    else {
                        c.S0 = 0x800B0000u;
                        c.A0 = c.A2;
                        // The offset goes out as a sign-extended 64-bit value shifted left 12 in
                        // A1:A0 and the span as a sign-extended pair in A3:A2. Example: offset 150
                        // gives A0 614400, A1 0.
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
                    // The entry's first halfword is copied to object offset 256; low bits 0 to 3
                    // call 0x800111A8, 0x800112C4, 0x80011378 or 0x80011568 with the object and
                    // entry, and other values call nothing.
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
            // The idle path passes only the object pointer to 0x80011704.
            if (runIdle) {
                c.A0 = c.S2;
                c.RA = 0x80010E04u;
                Dispatcher.Call(c, m, 0x80011704u);
            }
            // Every path reaches this epilogue, which restores the saved registers and releases
            // the 40-byte frame.
            c.RA = m.ReadU32((c.SP + 32u));
            c.S3 = m.ReadU32((c.SP + 28u));
            c.S2 = m.ReadU32((c.SP + 24u));
            c.S1 = m.ReadU32((c.SP + 20u));
            c.S0 = m.ReadU32((c.SP + 16u));
            c.SP = (c.SP + 40u);
        }
        
    }
}
