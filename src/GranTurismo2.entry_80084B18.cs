/*
 * Decodes a run of DEFLATE-style compressed blocks, continuing from a decoder state record whose
 * address arrives in V0, and writes the decoded bytes through an output pointer. Each pass reads a
 * final-block flag and a 2-bit block type, then takes one of three paths: it copies a stored block
 * byte by byte, fills in the fixed code lengths, or reads a dynamic header and the code lengths it
 * describes. For the last two it builds lookup tables through 0x80083E00 and hands the symbol
 * decoding to 0x80084364. The working registers stay in step with the record: input pointer and
 * end (S4, S5), bit buffer and count (S3, S1), output pointer and end (S7, FP) and S6 are written
 * into it before every call out and read back after. Callbacks stored in the record at offsets 0,
 * 4 and 28 return a record pointer that replaces S0. Header values, the code-length arrays and
 * spill slots live in a 2664-byte stack frame that SP already points at on entry and that is
 * released on exit.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Expects V0 to hold the decoder record and SP to point at an existing 2664-byte frame
        /// whose saved S0–S7, FP and RA sit at SP+2624..SP+2660. Record layout as used here: +0, +4
        /// and +28 hold callback addresses; +12/+16 the input pointer and end; +20/+24 the bit
        /// buffer and bit count; +36/+40 the output pointer and end; +44 is copied into +52 before
        /// table builds; +56/+64 and +60/+68 receive table results; +72 is carried in S6.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80084B18(CpuContext c, IMemory m) {
            // S0 keeps the record pointer for the whole routine, but a callback can replace it, so
            // every reload below reads from the current S0.
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
            c.S6 = m.ReadU32(c.S0 + 72);
            // Primes a 16-bit lookahead. From here on the buffer S3 holds S1+16 valid bits, so any
            // read of up to 16 bits can mask S3 before the count is checked. For example, with
            // S1=3 the buffer holds 3 bits; after this halfword it holds 19, and S1 still reads 3.
            c.V0 = m.ReadU16(c.S4);
            c.S4 = c.S4 + 2;
            c.V0 = c.V0 << (int)(c.S1 & 31);
            c.S3 = c.S3 | c.V0;
            // A nonzero record +72 skips block decoding entirely. Its low buffer byte goes into S6
            // and control passes to 0x80084ADC, and this routine returns right after that call.
            if (c.S6 != 0) {
                c.S6 = c.S3 & 255;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80084ADC);
                return;
            }
            c.S6 = c.S3 & 255;
            // SP+2604 keeps the base of the 4-byte-per-entry code-length array at SP+40. It lives
            // in the frame because T0, A1 and V1 are reused and may be clobbered by calls.
            c.T0 = c.SP + 40;
            m.WriteU32(c.SP + 2604, c.T0);
            // Peeks the final-block flag before any bits are consumed; the shift that consumes
            // this bit happens at the top of the loop.
            c.S6 = c.S3 & 1;
            while (true) {
                // Every bit read follows this pattern: take the value from S3, subtract the width
                // from S1 and shift S3. Only when S1 goes negative is another halfword needed.
                // Adding 16 then gives the count of valid bits left, and the new halfword is ORed
                // in right above them.
                c.S1 = c.S1 - 1;
                if ((int)c.S1 >= 0) {
                    c.S3 = c.S3 >> 1;
                } else {
                    c.S3 = c.S3 >> 1;
                    // When the input pointer has reached the input end, the refill routine stored
                    // at record +4 must supply more input before the halfword read below.
                    if (c.S4 != c.S5) {
                        c.S1 = c.S1 + 16;
                    } else {
                        c.S1 = c.S1 + 16;
                        // Record +4 holds the refill routine. The full register state is stored
                        // into the record with A0 = record, so the callee sees the current
                        // position. S5 is stored as the input pointer because it equals S4 on this
                        // path.
                        c.V0 = m.ReadU32(c.S0 + 4);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12, c.S5);
                        m.WriteU32(c.A0 + 16, c.S5);
                        m.WriteU32(c.A0 + 20, c.S3);
                        m.WriteU32(c.A0 + 24, c.S1);
                        m.WriteU32(c.A0 + 36, c.S7);
                        m.WriteU32(c.A0 + 40, c.FP);
                        m.WriteU32(c.A0 + 72, c.S6);
                        c.RA = 0x80084B98;
                        // The callee returns a record pointer in V0, and it becomes the new S0.
                        // All seven fields are reloaded from it, so the callee may move the input
                        // window and change the input end.
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                        c.S6 = m.ReadU32(c.S0 + 72);
                    }
                    // The new halfword is placed at bit S1, just above the bits still valid. For
                    // example, with S1=0 a 1-bit read leaves S1=-1 and then 15, so the halfword's
                    // bit 0 lands at bit 15 and the buffer again holds S1+16=31 bits.
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2;
                    c.V0 = c.V0 << (int)(c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // Saves the final-block flag in SP+2584, because S6 is reused at once for the
                // block type. The loop checks this slot after the block is done.
                m.WriteU32(c.SP + 2584, c.S6);
                // Two bits give the block type: 0 is stored, 1 is fixed, 2 is dynamic, and 3 takes
                // no decoding path.
                c.S6 = c.S3 & 3;
                c.S1 = c.S1 - 2;
                if ((int)c.S1 >= 0) {
                    c.S3 = c.S3 >> 2;
                } else {
                    c.S3 = c.S3 >> 2;
                    if (c.S4 != c.S5) {
                        c.S1 = c.S1 + 16;
                    } else {
                        c.S1 = c.S1 + 16;
                        c.V0 = m.ReadU32(c.S0 + 4);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12, c.S5);
                        m.WriteU32(c.A0 + 16, c.S5);
                        m.WriteU32(c.A0 + 20, c.S3);
                        m.WriteU32(c.A0 + 24, c.S1);
                        m.WriteU32(c.A0 + 36, c.S7);
                        m.WriteU32(c.A0 + 40, c.FP);
                        m.WriteU32(c.A0 + 72, c.S6);
                        c.RA = 0x80084C0C;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                        c.S6 = m.ReadU32(c.S0 + 72);
                    }
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2;
                    c.V0 = c.V0 << (int)(c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // Record +0 is an optional hook called between the block header and the block body
                // whenever it is nonzero. Unlike the refill path, it stores the live S4 as the
                // input pointer, and the record it returns replaces S0.
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0) {
                    c.S2 = c.S6;
                } else {
                    // The block type is copied into S2 before the hook runs, because the hook path
                    // reloads S6 from the record.
                    c.S2 = c.S6;
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12, c.S4);
                    m.WriteU32(c.A0 + 16, c.S5);
                    m.WriteU32(c.A0 + 20, c.S3);
                    m.WriteU32(c.A0 + 24, c.S1);
                    m.WriteU32(c.A0 + 36, c.S7);
                    m.WriteU32(c.A0 + 40, c.FP);
                    m.WriteU32(c.A0 + 72, c.S6);
                    c.RA = 0x80084C70;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                    c.S6 = m.ReadU32(c.S0 + 72);
                }
                // Types 1 and 2 leave this set, so the table build and symbol decoding at the
                // bottom run. The stored path and type 3 clear it and go straight to the
                // final-block check.
                bool decodeBlock = true;
                c.V0 = 2;
                if (c.S2 == c.V0) {
                    // Dynamic header, first field: 5 bits plus 257 give the literal/length code
                    // count, 257..288. The result is kept in SP+2600.
                    c.S6 = c.S3 & 31;
                    c.S1 = c.S1 - 5;
                    if ((int)c.S1 >= 0) {
                        c.S3 = c.S3 >> 5;
                    } else {
                        c.S3 = c.S3 >> 5;
                        if (c.S4 != c.S5) {
                            c.S1 = c.S1 + 16;
                        } else {
                            c.S1 = c.S1 + 16;
                            c.V0 = m.ReadU32(c.S0 + 4);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12, c.S5);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.S7);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            c.RA = 0x80084CDC;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                            c.S6 = m.ReadU32(c.S0 + 72);
                        }
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2;
                        c.V0 = c.V0 << (int)(c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    c.S6 = c.S6 + 257;
                    m.WriteU32(c.SP + 2600, c.S6);
                    // Second field: 5 bits plus 1 give the distance code count, 1..32, kept in
                    // SP+2596.
                    c.S6 = c.S3 & 31;
                    c.S1 = c.S1 - 5;
                    if ((int)c.S1 >= 0) {
                        c.S3 = c.S3 >> 5;
                    } else {
                        c.S3 = c.S3 >> 5;
                        if (c.S4 != c.S5) {
                            c.S1 = c.S1 + 16;
                        } else {
                            c.S1 = c.S1 + 16;
                            c.V0 = m.ReadU32(c.S0 + 4);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12, c.S5);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.S7);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            c.RA = 0x80084D54;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                            c.S6 = m.ReadU32(c.S0 + 72);
                        }
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2;
                        c.V0 = c.V0 << (int)(c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    c.S6 = c.S6 + 1;
                    m.WriteU32(c.SP + 2596, c.S6);
                    // Third field: 4 bits, which become the number of 3-bit code-length-code
                    // lengths to read, 4..19.
                    c.S6 = c.S3 & 15;
                    c.S1 = c.S1 - 4;
                    if ((int)c.S1 >= 0) {
                        c.S3 = c.S3 >> 4;
                    } else {
                        c.S3 = c.S3 >> 4;
                        if (c.S4 != c.S5) {
                            c.S1 = c.S1 + 16;
                        } else {
                            c.S1 = c.S1 + 16;
                            c.V0 = m.ReadU32(c.S0 + 4);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12, c.S5);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.S7);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            c.RA = 0x80084DCC;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                            c.S6 = m.ReadU32(c.S0 + 72);
                        }
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2;
                        c.V0 = c.V0 << (int)(c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // S2 counts how many 3-bit lengths have been stored so far.
                    c.S2 = 0;
                    // Copies record +44 into +52 before this table build; the fixed and dynamic
                    // literal builds do the same.
                    c.V0 = m.ReadU32(c.S0 + 44);
                    // A1 = field + 4 is the loop limit; with a field of 0 exactly four lengths are
                    // read.
                    c.A1 = c.S6 + 4;
                    if ((int)c.A1 <= 0) {
                        m.WriteU32(c.S0 + 52, c.V0);
                    } else {
                        m.WriteU32(c.S0 + 52, c.V0);
                        while (true) {
                            // Each 3-bit length is stored at a slot chosen by the byte table at
                            // 0x80090000+28856, indexed by S2. The byte read there is scaled by 4
                            // and added to the array base, so lengths land in permuted order
                            // within the 19 slots.
                            c.S6 = c.S3 & 7;
                            c.S1 = c.S1 - 3;
                            c.T1 = 2148139008u;
                            c.T1 = c.T1 + 28856;
                            c.V0 = c.S2 + c.T1;
                            c.S3 = c.S3 >> 3;
                            c.V0 = m.ReadU8(c.V0);
                            c.T0 = m.ReadU32(c.SP + 2604);
                            c.V0 = c.V0 << 2;
                            // V1, the destination slot, is computed before any refill. V1 and A1
                            // are spilled to SP+2608/2612 around the refill callback and restored
                            // after, because the callback may overwrite them.
                            if ((int)c.S1 >= 0) {
                                c.V1 = c.T0 + c.V0;
                            } else {
                                c.V1 = c.T0 + c.V0;
                                if (c.S4 != c.S5) {
                                    c.S1 = c.S1 + 16;
                                } else {
                                    c.S1 = c.S1 + 16;
                                    c.V0 = m.ReadU32(c.S0 + 4);
                                    c.A0 = c.S0;
                                    m.WriteU32(c.A0 + 12, c.S5);
                                    m.WriteU32(c.A0 + 16, c.S5);
                                    m.WriteU32(c.A0 + 20, c.S3);
                                    m.WriteU32(c.A0 + 24, c.S1);
                                    m.WriteU32(c.A0 + 36, c.S7);
                                    m.WriteU32(c.A0 + 40, c.FP);
                                    m.WriteU32(c.A0 + 72, c.S6);
                                    m.WriteU32(c.SP + 2608, c.V1);
                                    m.WriteU32(c.SP + 2612, c.A1);
                                    c.RA = 0x80084E74;
                                    Dispatcher.Call(c, m, c.V0);
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32(c.S0 + 12);
                                    c.S5 = m.ReadU32(c.S0 + 16);
                                    c.S3 = m.ReadU32(c.S0 + 20);
                                    c.S1 = m.ReadU32(c.S0 + 24);
                                    c.S7 = m.ReadU32(c.S0 + 36);
                                    c.FP = m.ReadU32(c.S0 + 40);
                                    c.S6 = m.ReadU32(c.S0 + 72);
                                    c.A1 = m.ReadU32(c.SP + 2612);
                                    c.V1 = m.ReadU32(c.SP + 2608);
                                }
                                c.V0 = m.ReadU16(c.S4);
                                c.S4 = c.S4 + 2;
                                c.V0 = c.V0 << (int)(c.S1 & 31);
                                c.S3 = c.S3 | c.V0;
                            }
                            // The count is checked before the store, and the last store happens
                            // after the break, so exactly A1 lengths are written. Example: A1=4
                            // stores indices 0..3.
                            c.S2 = c.S2 + 1;
                            c.V0 = (uint)((int)c.S2 < (int)c.A1 ? 1 : 0);
                            if (c.V0 == 0) {
                                break;
                            }
                            m.WriteU32(c.V1, c.S6);
                            Irq.Poll(c, m);
                        }
                        m.WriteU32(c.V1, c.S6);
                    }
                    // Any of the 19 slots not covered by the header are zeroed through the same
                    // permutation. For example, after 4 lengths the loop zeroes the slots for
                    // order indices 4..18, which is 15 entries.
                    c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
                    while (c.V0 != 0) {
                        c.T1 = 2148139008u;
                        Irq.Poll(c, m);
                        c.T1 = c.T1 + 28856;
                        c.V0 = c.S2 + c.T1;
                        c.S2 = c.S2 + 1;
                        c.V0 = m.ReadU8(c.V0);
                        c.T0 = m.ReadU32(c.SP + 2604);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.T0 + c.V0;
                        m.WriteU32(c.V0, 0);
                        c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
                    }
                    // First table build: A1 points at the 19 code-length-code lengths, and A2 and
                    // A3 are both 19. The stack arguments at SP+16..SP+32 are 0, 0, the record
                    // addresses +56 and +64, and 7.
                    c.T1 = 2148139008u;
                    c.A0 = c.S0;
                    c.A1 = c.SP + 40;
                    c.A2 = 19;
                    c.A3 = c.A2;
                    c.V0 = c.S0 + 56;
                    // SP+16..SP+32 are the stack-passed arguments of 0x80083E00. Both later builds
                    // set them the same way.
                    m.WriteU32(c.SP + 24, c.V0);
                    c.V0 = c.S0 + 64;
                    m.WriteU32(c.SP + 28, c.V0);
                    c.V0 = 7;
                    m.WriteU32(c.SP + 16, 0);
                    m.WriteU32(c.SP + 20, 0);
                    m.WriteU32(c.SP + 32, c.V0);
                    c.RA = 0x80084F24;
                    Dispatcher.Call(c, m, 0x80083E00);
                    c.V0 = m.ReadU32(c.S0);
                    if (c.V0 == 0) {
                        c.A0 = c.S0;
                    } else {
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12, c.S4);
                        m.WriteU32(c.A0 + 16, c.S5);
                        m.WriteU32(c.A0 + 20, c.S3);
                        m.WriteU32(c.A0 + 24, c.S1);
                        m.WriteU32(c.A0 + 36, c.S7);
                        m.WriteU32(c.A0 + 40, c.FP);
                        m.WriteU32(c.A0 + 72, c.S6);
                        c.RA = 0x80084F54;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                        c.S6 = m.ReadU32(c.S0 + 72);
                    }
                    // A3 holds the previous code length for repeat code 16. It starts at 0, so a
                    // repeat with nothing before it fills zeros.
                    c.A3 = 0;
                    c.T1 = m.ReadU32(c.SP + 2600);
                    c.T0 = m.ReadU32(c.SP + 2596);
                    c.V0 = 1;
                    // The literal and distance counts are summed into SP+2592. The loop below
                    // reads exactly that many code lengths into one continuous array.
                    c.T1 = c.T1 + c.T0;
                    m.WriteU32(c.SP + 2592, c.T1);
                    // The table builder's result at record +64 is used as a bit width. The lookup
                    // mask is (1 << width) - 1; for example, width 7 gives 127.
                    c.V1 = m.ReadU32(c.S0 + 64);
                    c.T0 = m.ReadU32(c.SP + 2592);
                    c.V0 = c.V0 << (int)(c.V1 & 31);
                    c.V0 = c.V0 - 1;
                    m.WriteU32(c.SP + 2588, c.V0);
                    // Record +56 is the table base. It is cached in SP+2580 because A2, T0 and T1
                    // are reused inside the loop.
                    c.T1 = m.ReadU32(c.S0 + 56);
                    c.S2 = c.A3;
                    if ((int)c.T0 <= 0) {
                        m.WriteU32(c.SP + 2580, c.T1);
                    } else {
                        m.WriteU32(c.SP + 2580, c.T1);
                        c.A1 = m.ReadU32(c.SP + 2604);
                        while (true) {
                            c.T1 = m.ReadU32(c.SP + 2588);
                            c.T0 = m.ReadU32(c.SP + 2580);
                            // Table entries are 8 bytes each. The low masked buffer bits pick an
                            // entry; the byte at +6 gives how many bits the code uses, and the
                            // 16-bit value at +4 gives the decoded symbol.
                            c.V0 = c.S3 & c.T1;
                            c.V0 = c.V0 << 3;
                            c.A2 = c.T0 + c.V0;
                            c.V1 = m.ReadU8(c.A2 + 6);
                            // Only the code's own length is consumed, not the full mask width. A1,
                            // A2 and A3 are spilled to SP+2612..2620 across a refill callback so
                            // the entry and output position survive it.
                            c.S1 = c.S1 - c.V1;
                            if ((int)c.S1 >= 0) {
                                c.S3 = c.S3 >> (int)(c.V1 & 31);
                            } else {
                                c.S3 = c.S3 >> (int)(c.V1 & 31);
                                if (c.S4 != c.S5) {
                                    c.S1 = c.S1 + 16;
                                } else {
                                    c.S1 = c.S1 + 16;
                                    c.V0 = m.ReadU32(c.S0 + 4);
                                    c.A0 = c.S0;
                                    m.WriteU32(c.A0 + 12, c.S5);
                                    m.WriteU32(c.A0 + 16, c.S5);
                                    m.WriteU32(c.A0 + 20, c.S3);
                                    m.WriteU32(c.A0 + 24, c.S1);
                                    m.WriteU32(c.A0 + 36, c.S7);
                                    m.WriteU32(c.A0 + 40, c.FP);
                                    m.WriteU32(c.A0 + 72, c.S6);
                                    m.WriteU32(c.SP + 2612, c.A1);
                                    m.WriteU32(c.SP + 2616, c.A2);
                                    m.WriteU32(c.SP + 2620, c.A3);
                                    c.RA = 0x80085018;
                                    Dispatcher.Call(c, m, c.V0);
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32(c.S0 + 12);
                                    c.S5 = m.ReadU32(c.S0 + 16);
                                    c.S3 = m.ReadU32(c.S0 + 20);
                                    c.S1 = m.ReadU32(c.S0 + 24);
                                    c.S7 = m.ReadU32(c.S0 + 36);
                                    c.FP = m.ReadU32(c.S0 + 40);
                                    c.S6 = m.ReadU32(c.S0 + 72);
                                    c.A3 = m.ReadU32(c.SP + 2620);
                                    c.A2 = m.ReadU32(c.SP + 2616);
                                    c.A1 = m.ReadU32(c.SP + 2612);
                                }
                                c.V0 = m.ReadU16(c.S4);
                                c.S4 = c.S4 + 2;
                                c.V0 = c.V0 << (int)(c.S1 & 31);
                                c.S3 = c.S3 | c.V0;
                            }
                            // Symbols below 16 are literal code lengths. Each one is stored,
                            // becomes the previous length in A3, and advances both the index S2
                            // and the write pointer A1.
                            c.V1 = m.ReadU16(c.A2 + 4);
                            c.V0 = (uint)((int)c.V1 < 16 ? 1 : 0);
                            if (c.V0 != 0) {
                                c.V0 = 16;
                                c.A3 = c.V1;
                                m.WriteU32(c.A1, c.V1);
                                c.A1 = c.A1 + 4;
                                c.S2 = c.S2 + 1;
                            } else {
                                c.V0 = 16;
                                // Symbol 16 repeats the previous length A3. Two extra bits give
                                // the run length.
                                if (c.V1 == c.V0) {
                                    c.S6 = c.S3 & 3;
                                    c.S1 = c.S1 - 2;
                                    if ((int)c.S1 >= 0) {
                                        c.S3 = c.S3 >> 2;
                                    } else {
                                        c.S3 = c.S3 >> 2;
                                        if (c.S4 != c.S5) {
                                            c.S1 = c.S1 + c.V0;
                                        } else {
                                            c.S1 = c.S1 + c.V0;
                                            c.V0 = m.ReadU32(c.S0 + 4);
                                            c.A0 = c.S0;
                                            m.WriteU32(c.A0 + 12, c.S5);
                                            m.WriteU32(c.A0 + 16, c.S5);
                                            m.WriteU32(c.A0 + 20, c.S3);
                                            m.WriteU32(c.A0 + 24, c.S1);
                                            m.WriteU32(c.A0 + 36, c.S7);
                                            m.WriteU32(c.A0 + 40, c.FP);
                                            m.WriteU32(c.A0 + 72, c.S6);
                                            m.WriteU32(c.SP + 2612, c.A1);
                                            m.WriteU32(c.SP + 2620, c.A3);
                                            c.RA = 0x800850C8;
                                            Dispatcher.Call(c, m, c.V0);
                                            c.S0 = c.V0;
                                            c.S4 = m.ReadU32(c.S0 + 12);
                                            c.S5 = m.ReadU32(c.S0 + 16);
                                            c.S3 = m.ReadU32(c.S0 + 20);
                                            c.S1 = m.ReadU32(c.S0 + 24);
                                            c.S7 = m.ReadU32(c.S0 + 36);
                                            c.FP = m.ReadU32(c.S0 + 40);
                                            c.S6 = m.ReadU32(c.S0 + 72);
                                            c.A3 = m.ReadU32(c.SP + 2620);
                                            c.A1 = m.ReadU32(c.SP + 2612);
                                        }
                                        c.V0 = m.ReadU16(c.S4);
                                        c.S4 = c.S4 + 2;
                                        c.V0 = c.V0 << (int)(c.S1 & 31);
                                        c.S3 = c.S3 | c.V0;
                                    }
                                    // V1 starts at extra+2 and the loop stops when it reaches -1,
                                    // so extra+3 entries are written, 3..6. For example, extra 1
                                    // writes A3 four times, starting at index S2.
                                    c.V1 = c.S6 + 2;
                                    c.T1 = 0xFFFFFFFF;
                                    // V1 can only be -1 here if the extra value were -3. Because
                                    // the extra value comes from a 2-bit mask, the fill loop
                                    // always runs.
                                    if (c.V1 == c.T1) {
                                        c.V0 = c.S2 << 2;
                                    } else {
                                        c.V0 = c.S2 << 2;
                                        c.A0 = c.T1;
                                        c.T0 = m.ReadU32(c.SP + 2604);
                                        c.V0 = c.V0 + c.T0;
                                        while (true) {
                                            m.WriteU32(c.V0, c.A3);
                                            c.V0 = c.V0 + 4;
                                            c.A1 = c.A1 + 4;
                                            c.V1 = c.V1 - 1;
                                            if (c.V1 == c.A0) {
                                                break;
                                            }
                                            c.S2 = c.S2 + 1;
                                            Irq.Poll(c, m);
                                        }
                                        c.S2 = c.S2 + 1;
                                    }
                                } else {
                                    c.S6 = c.S3 & 3;
                                    c.V0 = 17;
                                    // Symbol 17 writes a run of zeros; its count comes from 3
                                    // extra bits, giving 3..10 entries.
                                    if (c.V1 == c.V0) {
                                        c.S6 = c.S3 & 127;
                                        c.S6 = c.S3 & 7;
                                        c.S1 = c.S1 - 3;
                                        if ((int)c.S1 >= 0) {
                                            c.S3 = c.S3 >> 3;
                                        } else {
                                            c.S3 = c.S3 >> 3;
                                            if (c.S4 != c.S5) {
                                                c.S1 = c.S1 + 16;
                                            } else {
                                                c.S1 = c.S1 + 16;
                                                c.V0 = m.ReadU32(c.S0 + 4);
                                                c.A0 = c.S0;
                                                m.WriteU32(c.A0 + 12, c.S5);
                                                m.WriteU32(c.A0 + 16, c.S5);
                                                m.WriteU32(c.A0 + 20, c.S3);
                                                m.WriteU32(c.A0 + 24, c.S1);
                                                m.WriteU32(c.A0 + 36, c.S7);
                                                m.WriteU32(c.A0 + 40, c.FP);
                                                m.WriteU32(c.A0 + 72, c.S6);
                                                m.WriteU32(c.SP + 2612, c.A1);
                                                c.RA = 0x80085190;
                                                Dispatcher.Call(c, m, c.V0);
                                                c.S0 = c.V0;
                                                c.S4 = m.ReadU32(c.S0 + 12);
                                                c.S5 = m.ReadU32(c.S0 + 16);
                                                c.S3 = m.ReadU32(c.S0 + 20);
                                                c.S1 = m.ReadU32(c.S0 + 24);
                                                c.S7 = m.ReadU32(c.S0 + 36);
                                                c.FP = m.ReadU32(c.S0 + 40);
                                                c.S6 = m.ReadU32(c.S0 + 72);
                                                c.A1 = m.ReadU32(c.SP + 2612);
                                            }
                                            c.V0 = m.ReadU16(c.S4);
                                            c.S4 = c.S4 + 2;
                                            c.V0 = c.V0 << (int)(c.S1 & 31);
                                            c.S3 = c.S3 | c.V0;
                                        }
                                        // Same counting as the repeat above: extra+2 down to -1
                                        // writes extra+3 zeros.
                                        c.V1 = c.S6 + 2;
                                        c.T1 = 0xFFFFFFFF;
                                        if (c.V1 == c.T1) {
                                            c.V0 = c.S2 << 2;
                                        } else {
                                            c.V0 = c.S2 << 2;
                                            c.A0 = c.T1;
                                            c.T0 = m.ReadU32(c.SP + 2604);
                                            c.V0 = c.V0 + c.T0;
                                            while (true) {
                                                m.WriteU32(c.V0, 0);
                                                c.V0 = c.V0 + 4;
                                                c.A1 = c.A1 + 4;
                                                c.V1 = c.V1 - 1;
                                                if (c.V1 == c.A0) {
                                                    break;
                                                }
                                                c.S2 = c.S2 + 1;
                                                Irq.Poll(c, m);
                                            }
                                            c.S2 = c.S2 + 1;
                                        }
                                    } else {
                                        // Any other symbol from the table, that is 18 and above,
                                        // writes a longer run of zeros. Seven extra bits plus 11
                                        // give a run of 11..138 entries.
                                        c.S6 = c.S3 & 127;
                                        c.S1 = c.S1 - 7;
                                        if ((int)c.S1 >= 0) {
                                            c.S3 = c.S3 >> 7;
                                        } else {
                                            c.S3 = c.S3 >> 7;
                                            if (c.S4 != c.S5) {
                                                c.S1 = c.S1 + 16;
                                            } else {
                                                c.S1 = c.S1 + 16;
                                                c.V0 = m.ReadU32(c.S0 + 4);
                                                c.A0 = c.S0;
                                                m.WriteU32(c.A0 + 12, c.S5);
                                                m.WriteU32(c.A0 + 16, c.S5);
                                                m.WriteU32(c.A0 + 20, c.S3);
                                                m.WriteU32(c.A0 + 24, c.S1);
                                                m.WriteU32(c.A0 + 36, c.S7);
                                                m.WriteU32(c.A0 + 40, c.FP);
                                                m.WriteU32(c.A0 + 72, c.S6);
                                                m.WriteU32(c.SP + 2612, c.A1);
                                                c.RA = 0x80085244;
                                                Dispatcher.Call(c, m, c.V0);
                                                c.S0 = c.V0;
                                                c.S4 = m.ReadU32(c.S0 + 12);
                                                c.S5 = m.ReadU32(c.S0 + 16);
                                                c.S3 = m.ReadU32(c.S0 + 20);
                                                c.S1 = m.ReadU32(c.S0 + 24);
                                                c.S7 = m.ReadU32(c.S0 + 36);
                                                c.FP = m.ReadU32(c.S0 + 40);
                                                c.S6 = m.ReadU32(c.S0 + 72);
                                                c.A1 = m.ReadU32(c.SP + 2612);
                                            }
                                            c.V0 = m.ReadU16(c.S4);
                                            c.S4 = c.S4 + 2;
                                            c.V0 = c.V0 << (int)(c.S1 & 31);
                                            c.S3 = c.S3 | c.V0;
                                        }
                                        // Starting from extra+10 and counting down to -1 gives
                                        // extra+11 zeros. Example: extra 0 writes 11 zeros and
                                        // extra 127 writes 138.
                                        c.V1 = c.S6 + 10;
                                        c.T1 = 0xFFFFFFFF;
                                        if (c.V1 == c.T1) {
                                            c.V0 = c.S2 << 2;
                                        } else {
                                            c.V0 = c.S2 << 2;
                                            c.A0 = c.T1;
                                            c.T0 = m.ReadU32(c.SP + 2604);
                                            c.V0 = c.V0 + c.T0;
                                            while (true) {
                                                m.WriteU32(c.V0, 0);
                                                c.V0 = c.V0 + 4;
                                                c.A1 = c.A1 + 4;
                                                c.V1 = c.V1 - 1;
                                                if (c.V1 == c.A0) {
                                                    break;
                                                }
                                                c.S2 = c.S2 + 1;
                                                Irq.Poll(c, m);
                                            }
                                            c.S2 = c.S2 + 1;
                                        }
                                    }
                                    // After a zero run, A3 is reset so a following code 16 repeats
                                    // zeros rather than an older length.
                                    c.A3 = 0;
                                }
                            }
                            // The loop stops once S2 is no longer below the combined count in
                            // SP+2592. A run can carry S2 past that count before the check.
                            c.T1 = m.ReadU32(c.SP + 2592);
                            c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);
                            if (c.V0 == 0) {
                                break;
                            }
                            Irq.Poll(c, m);
                        }
                    }
                    // The hook at record +0 runs again before the literal/length table is built.
                    c.V0 = m.ReadU32(c.S0);
                    if (c.V0 == 0) {
                        c.A0 = c.S0;
                    } else {
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12, c.S4);
                        m.WriteU32(c.A0 + 16, c.S5);
                        m.WriteU32(c.A0 + 20, c.S3);
                        m.WriteU32(c.A0 + 24, c.S1);
                        m.WriteU32(c.A0 + 36, c.S7);
                        m.WriteU32(c.A0 + 40, c.FP);
                        m.WriteU32(c.A0 + 72, c.S6);
                        c.RA = 0x800852F8;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                        c.S6 = m.ReadU32(c.S0 + 72);
                    }
                    // Second build, for literal/length codes: A1 is the start of the lengths, A2
                    // the literal count, and A3 is 257. SP+16/SP+20 carry the addresses
                    // 0x80090000+28608 and +28672, results go to record +56/+64, and the last
                    // argument is 9.
                    c.A0 = c.S0;
                    c.A1 = c.SP + 40;
                    c.A2 = m.ReadU32(c.SP + 2600);
                    c.V0 = m.ReadU32(c.S0 + 44);
                    c.A3 = 257;
                    m.WriteU32(c.S0 + 52, c.V0);
                    c.V0 = 2148139008u;
                    c.V0 = c.V0 + 28608;
                    m.WriteU32(c.SP + 16, c.V0);
                    c.V0 = 2148139008u;
                    c.V0 = c.V0 + 28672;
                    m.WriteU32(c.SP + 20, c.V0);
                    c.V0 = c.S0 + 56;
                    m.WriteU32(c.SP + 24, c.V0);
                    c.V0 = c.S0 + 64;
                    m.WriteU32(c.SP + 28, c.V0);
                    c.V0 = 9;
                    m.WriteU32(c.SP + 32, c.V0);
                    c.RA = 0x80085364;
                    Dispatcher.Call(c, m, 0x80083E00);
                    c.V0 = m.ReadU32(c.S0);
                    if (c.V0 == 0) {
                        c.A0 = c.S0;
                    } else {
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12, c.S4);
                        m.WriteU32(c.A0 + 16, c.S5);
                        m.WriteU32(c.A0 + 20, c.S3);
                        m.WriteU32(c.A0 + 24, c.S1);
                        m.WriteU32(c.A0 + 36, c.S7);
                        m.WriteU32(c.A0 + 40, c.FP);
                        m.WriteU32(c.A0 + 72, c.S6);
                        c.RA = 0x80085394;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                        c.S6 = m.ReadU32(c.S0 + 72);
                    }
                    // Arguments for the distance table are set up here, but the call itself is the
                    // shared one after the branch. Results go to record +60/+68, with addresses
                    // 0x80090000+28736 and +28796, A3 = 0 and a last argument of 6.
                    c.A0 = c.S0;
                    c.A3 = 0;
                    c.V0 = 2148139008u;
                    c.V0 = c.V0 + 28736;
                    m.WriteU32(c.SP + 16, c.V0);
                    c.V0 = 2148139008u;
                    c.T0 = m.ReadU32(c.SP + 2600);
                    c.T1 = m.ReadU32(c.SP + 2604);
                    c.A2 = m.ReadU32(c.SP + 2596);
                    c.V0 = c.V0 + 28796;
                    m.WriteU32(c.SP + 20, c.V0);
                    c.V0 = c.S0 + 60;
                    m.WriteU32(c.SP + 24, c.V0);
                    c.V0 = c.S0 + 68;
                    m.WriteU32(c.SP + 28, c.V0);
                    c.V0 = 6;
                    m.WriteU32(c.SP + 32, c.V0);
                    // The distance lengths follow the literal lengths in the same array. For
                    // example, a count of 257 puts them at SP+40+1028.
                    c.A1 = c.T0 << 2;
                    c.A1 = c.T1 + c.A1;
                } else if (c.S2 != 0) {
                    c.V0 = 1;
                    // Type 3 builds no tables and decodes nothing; the loop only checks the
                    // final-block flag.
                    if (c.S2 != c.V0) {
                        c.A0 = 8;
                        decodeBlock = false;
                    } else {
                        c.A0 = 8;
                        // Fixed code lengths go into a 288-entry array at SP+1304. Entries 0..143
                        // get 8, filled downward from SP+1876 = SP+1304 + 4*143 while S2 counts
                        // from 143 to below 0.
                        c.S2 = 143;
                        c.V0 = m.ReadU32(c.S0 + 44);
                        c.V1 = c.SP + 1876;
                        m.WriteU32(c.S0 + 52, c.V0);
                        while (true) {
                            m.WriteU32(c.V1, c.A0);
                            c.S2 = c.S2 - 1;
                            if ((int)c.S2 < 0) {
                                break;
                            }
                            c.V1 = c.V1 - 4;
                            Irq.Poll(c, m);
                        }
                        c.V1 = c.V1 - 4;
                        // Entries 144..255 get 9, filled upward from SP+1880, the slot right after
                        // entry 143.
                        c.S2 = 144;
                        c.A0 = 9;
                        c.V1 = c.SP + 1880;
                        while (true) {
                            m.WriteU32(c.V1, c.A0);
                            c.S2 = c.S2 + 1;
                            c.V0 = (uint)((int)c.S2 < 256 ? 1 : 0);
                            if (c.V0 == 0) {
                                break;
                            }
                            c.V1 = c.V1 + 4;
                            Irq.Poll(c, m);
                        }
                        c.V1 = c.V1 + 4;
                        // Entries 256..279 get 7. S2 is 256 here, so this range is always filled,
                        // and its address is rebuilt from S2.
                        c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0);
                        if (c.V0 == 0) {
                            c.V0 = c.S2 << 2;
                        } else {
                            c.V0 = c.S2 << 2;
                            c.A0 = 7;
                            c.V1 = c.SP + 1304;
                            c.V1 = c.V0 + c.V1;
                            while (true) {
                                m.WriteU32(c.V1, c.A0);
                                c.S2 = c.S2 + 1;
                                c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0);
                                if (c.V0 == 0) {
                                    break;
                                }
                                c.V1 = c.V1 + 4;
                                Irq.Poll(c, m);
                            }
                            c.V1 = c.V1 + 4;
                        }
                        // Entries 280..287 get 8, which completes 288 lengths.
                        c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0);
                        if (c.V0 == 0) {
                            c.V1 = c.SP + 1304;
                        } else {
                            c.V1 = c.SP + 1304;
                            c.A0 = 8;
                            c.V0 = c.S2 << 2;
                            c.V1 = c.V0 + c.V1;
                            while (true) {
                                m.WriteU32(c.V1, c.A0);
                                c.S2 = c.S2 + 1;
                                c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0);
                                if (c.V0 == 0) {
                                    break;
                                }
                                c.V1 = c.V1 + 4;
                                Irq.Poll(c, m);
                            }
                            c.V1 = c.V1 + 4;
                        }
                        // Thirty distance lengths of 5 fill SP+2572 down to SP+2456, the words
                        // that follow the 288 literal entries.
                        c.V1 = 5;
                        c.S2 = 29;
                        c.V0 = c.SP + 2572;
                        while (true) {
                            m.WriteU32(c.V0, c.V1);
                            c.S2 = c.S2 - 1;
                            if ((int)c.S2 < 0) {
                                break;
                            }
                            c.V0 = c.V0 - 4;
                            Irq.Poll(c, m);
                        }
                        c.V0 = c.V0 - 4;
                        // The fixed literal/length table is built from all 288 lengths with A3 =
                        // 257 and the same two address arguments as the dynamic path. The last
                        // argument here is 7 instead of 9.
                        c.A0 = c.S0;
                        c.A1 = c.SP + 1304;
                        c.A2 = 288;
                        c.A3 = 257;
                        c.V0 = 2148139008u;
                        c.V0 = c.V0 + 28608;
                        m.WriteU32(c.SP + 16, c.V0);
                        c.V0 = 2148139008u;
                        c.V0 = c.V0 + 28672;
                        m.WriteU32(c.SP + 20, c.V0);
                        c.V0 = c.S0 + 56;
                        m.WriteU32(c.SP + 24, c.V0);
                        c.V0 = c.S0 + 64;
                        m.WriteU32(c.SP + 28, c.V0);
                        c.V0 = 7;
                        m.WriteU32(c.SP + 32, c.V0);
                        c.RA = 0x8008574C;
                        Dispatcher.Call(c, m, 0x80083E00);
                        // The fixed distance table arguments are 30 lengths at SP+2456, A3 = 0 and
                        // a last argument of 5. The shared call below uses them.
                        c.A0 = c.S0;
                        c.A1 = c.SP + 2456;
                        c.A2 = 30;
                        c.A3 = 0;
                        c.V0 = 2148139008u;
                        c.V0 = c.V0 + 28736;
                        m.WriteU32(c.SP + 16, c.V0);
                        c.V0 = 2148139008u;
                        c.V0 = c.V0 + 28796;
                        m.WriteU32(c.SP + 20, c.V0);
                        c.V0 = c.S0 + 60;
                        m.WriteU32(c.SP + 24, c.V0);
                        c.V0 = c.S0 + 68;
                        m.WriteU32(c.SP + 28, c.V0);
                        c.V0 = 5;
                        m.WriteU32(c.SP + 32, c.V0);
                    }
                } else {
                    // Stored block: no tables are built; bytes are copied from the bit stream to
                    // the output.
                    c.V0 = 1;
                    // Because the buffer always holds S1+16 bits and 16 is a multiple of 8,
                    // dropping S1&7 bits lines reading up with a byte boundary. For example, S1=13
                    // drops 5 bits and leaves 24 valid bits, or 3 whole bytes.
                    c.V0 = c.S1 & 7;
                    c.S1 = c.S1 - c.V0;
                    if ((int)c.S1 >= 0) {
                        c.S3 = c.S3 >> (int)(c.V0 & 31);
                    } else {
                        c.S3 = c.S3 >> (int)(c.V0 & 31);
                        if (c.S4 != c.S5) {
                            c.S1 = c.S1 + 16;
                        } else {
                            c.S1 = c.S1 + 16;
                            c.V0 = m.ReadU32(c.S0 + 4);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12, c.S5);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.S7);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            c.RA = 0x8008544C;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                        }
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2;
                        c.V0 = c.V0 << (int)(c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // The first 16 bits are the byte count; they are parked in SP+2592 while the
                    // next 16 bits are read into S6.
                    c.S6 = c.S3 & 65535;
                    c.S1 = c.S1 - 16;
                    if ((int)c.S1 >= 0) {
                        c.S3 = c.S3 >> 16;
                    } else {
                        c.S3 = c.S3 >> 16;
                        if (c.S4 != c.S5) {
                            c.S1 = c.S1 + 16;
                        } else {
                            c.S1 = c.S1 + 16;
                            c.V0 = m.ReadU32(c.S0 + 4);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12, c.S5);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.S7);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            c.RA = 0x800854B8;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                            c.S6 = m.ReadU32(c.S0 + 72);
                        }
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2;
                        c.V0 = c.V0 << (int)(c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    m.WriteU32(c.SP + 2592, c.S6);
                    c.S6 = c.S3 & 65535;
                    c.S1 = c.S1 - 16;
                    if ((int)c.S1 >= 0) {
                        c.S3 = c.S3 >> 16;
                    } else {
                        c.S3 = c.S3 >> 16;
                        if (c.S4 != c.S5) {
                            c.S1 = c.S1 + 16;
                        } else {
                            c.S1 = c.S1 + 16;
                            c.V0 = m.ReadU32(c.S0 + 4);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12, c.S5);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.S7);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            c.RA = 0x8008552C;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                            c.S6 = m.ReadU32(c.S0 + 72);
                        }
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2;
                        c.V0 = c.V0 << (int)(c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // T0 is the count minus 1. A value of 0xFFFFFFFF means the count was 0, and
                    // then no bytes are copied.
                    c.T0 = m.ReadU32(c.SP + 2592);
                    c.T1 = 0xFFFFFFFF;
                    c.T0 = c.T0 - 1;
                    if (c.T0 == c.T1) {
                        m.WriteU32(c.SP + 2592, c.T0);
                    } else {
                        m.WriteU32(c.SP + 2592, c.T0);
                        // S2 = 0xFFFFFFFF is the end mark the copy loop compares its down-counter
                        // against.
                        c.S2 = c.T1;
                        while (true) {
                            // When the output pointer reaches the output end, the routine at
                            // record +28 is called with the state saved, storing FP as the output
                            // pointer. The record it returns replaces S0, and its output fields
                            // give the new S7 and FP.
                            if (c.S7 != c.FP) {
                                c.A0 = c.S0;
                            } else {
                                c.A0 = c.S0;
                                c.V0 = m.ReadU32(c.S0 + 28);
                                m.WriteU32(c.A0 + 12, c.S4);
                                m.WriteU32(c.A0 + 16, c.S5);
                                m.WriteU32(c.A0 + 20, c.S3);
                                m.WriteU32(c.A0 + 24, c.S1);
                                m.WriteU32(c.A0 + 36, c.FP);
                                m.WriteU32(c.A0 + 40, c.FP);
                                m.WriteU32(c.A0 + 72, c.S6);
                                c.RA = 0x800855A0;
                                Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 12);
                                c.S5 = m.ReadU32(c.S0 + 16);
                                c.S3 = m.ReadU32(c.S0 + 20);
                                c.S1 = m.ReadU32(c.S0 + 24);
                                c.S7 = m.ReadU32(c.S0 + 36);
                                c.FP = m.ReadU32(c.S0 + 40);
                            }
                            // Each copied byte is the next 8 bits of the buffer, so bytes already
                            // held in S3 are used up before new halfwords are read.
                            c.S6 = c.S3 & 255;
                            c.S1 = c.S1 - 8;
                            if ((int)c.S1 >= 0) {
                                c.S3 = c.S3 >> 8;
                            } else {
                                c.S3 = c.S3 >> 8;
                                if (c.S4 != c.S5) {
                                    c.S1 = c.S1 + 16;
                                } else {
                                    c.S1 = c.S1 + 16;
                                    c.V0 = m.ReadU32(c.S0 + 4);
                                    c.A0 = c.S0;
                                    m.WriteU32(c.A0 + 12, c.S5);
                                    m.WriteU32(c.A0 + 16, c.S5);
                                    m.WriteU32(c.A0 + 20, c.S3);
                                    m.WriteU32(c.A0 + 24, c.S1);
                                    m.WriteU32(c.A0 + 36, c.S7);
                                    m.WriteU32(c.A0 + 40, c.FP);
                                    m.WriteU32(c.A0 + 72, c.S6);
                                    c.RA = 0x800855FC;
                                    Dispatcher.Call(c, m, c.V0);
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32(c.S0 + 12);
                                    c.S5 = m.ReadU32(c.S0 + 16);
                                    c.S3 = m.ReadU32(c.S0 + 20);
                                    c.S1 = m.ReadU32(c.S0 + 24);
                                    c.S7 = m.ReadU32(c.S0 + 36);
                                    c.FP = m.ReadU32(c.S0 + 40);
                                    c.S6 = m.ReadU32(c.S0 + 72);
                                }
                                c.V0 = m.ReadU16(c.S4);
                                c.S4 = c.S4 + 2;
                                c.V0 = c.V0 << (int)(c.S1 & 31);
                                c.S3 = c.S3 | c.V0;
                            }
                            // The byte is written and the output pointer advances. The remaining
                            // count is reloaded from SP+2592, because S2 holds the end mark and T0
                            // is clobbered by calls.
                            m.WriteU8(c.S7, (byte)c.S6);
                            c.T0 = m.ReadU32(c.SP + 2592);
                            c.S7 = c.S7 + 1;
                            // The loop stops when the decremented count reaches the end mark.
                            // Example: a count of 3 is stored as 2, and the copies leave 1, 0 and
                            // then -1, so three bytes are written.
                            c.T0 = c.T0 - 1;
                            if (c.T0 == c.S2) {
                                break;
                            }
                            m.WriteU32(c.SP + 2592, c.T0);
                            Irq.Poll(c, m);
                        }
                        m.WriteU32(c.SP + 2592, c.T0);
                    }
                    // Stored blocks skip the shared table build and symbol decoding.
                    decodeBlock = false;
                }
                // For fixed and dynamic blocks this call builds the distance table from the
                // arguments prepared in the chosen branch. The hook at record +0 then runs again
                // before decoding.
                if (decodeBlock) {
                    c.RA = 0x80085794;
                    Dispatcher.Call(c, m, 0x80083E00);
                    c.V0 = m.ReadU32(c.S0);
                    if (c.V0 == 0) {
                        c.A0 = c.S0;
                    } else {
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12, c.S4);
                        m.WriteU32(c.A0 + 16, c.S5);
                        m.WriteU32(c.A0 + 20, c.S3);
                        m.WriteU32(c.A0 + 24, c.S1);
                        m.WriteU32(c.A0 + 36, c.S7);
                        m.WriteU32(c.A0 + 40, c.FP);
                        m.WriteU32(c.A0 + 72, c.S6);
                        c.RA = 0x800857C4;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                    }
                    // The bit reader and output state are written into the record so that
                    // 0x80084364 can decode from the current position. They are read back from the
                    // same S0 afterwards, not from a returned pointer; S6 is not part of this
                    // exchange.
                    c.A0 = c.S0;
                    m.WriteU32(c.S0 + 36, c.S7);
                    m.WriteU32(c.S0 + 40, c.FP);
                    m.WriteU32(c.S0 + 12, c.S4);
                    m.WriteU32(c.S0 + 16, c.S5);
                    m.WriteU32(c.S0 + 20, c.S3);
                    m.WriteU32(c.S0 + 24, c.S1);
                    c.RA = 0x80085800;
                    Dispatcher.Call(c, m, 0x80084364);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                }
                // A nonzero final-block flag from SP+2584 ends the loop after this block.
                // Otherwise the next block header is read.
                c.T1 = m.ReadU32(c.SP + 2584);
                if (c.T1 != 0) {
                    break;
                }
                // Peeks the next block's final-block flag; the shift at the top of the loop
                // consumes it.
                c.S6 = c.S3 & 1;
                Irq.Poll(c, m);
            }
            c.S6 = c.S3 & 1;
            // The saved registers are restored from the frame slots at SP+2624..SP+2660 and the
            // 2664-byte frame is released, so nothing stored in the frame is valid after return.
            c.RA = m.ReadU32(c.SP + 2660);
            c.FP = m.ReadU32(c.SP + 2656);
            c.S7 = m.ReadU32(c.SP + 2652);
            c.S6 = m.ReadU32(c.SP + 2648);
            c.S5 = m.ReadU32(c.SP + 2644);
            c.S4 = m.ReadU32(c.SP + 2640);
            c.S3 = m.ReadU32(c.SP + 2636);
            c.S2 = m.ReadU32(c.SP + 2632);
            c.S1 = m.ReadU32(c.SP + 2628);
            c.S0 = m.ReadU32(c.SP + 2624);
            c.SP = c.SP + 2664;
        }
    }
}
