/*
 * Runs routines over structures in emulated memory through a CPU register context. Each method
 * builds a stack frame, saves the registers it reuses, takes arguments in A0–A3, calls other
 * routines by address through Dispatcher.Call and restores its registers before returning.
 * func_80026280 and func_8002632C share a state byte at offset 8 of the structure in A0, and both
 * call 0x80086658 with A0 = 1. func_8002635C decodes a bitstream of variable-length codes into a
 * run of 16-bit words, using a code table in memory and the GTE leading-bit count. func_800265D4
 * prepares an object whose flag bytes at +86..+89 carry state across calls to func_8002667C, and
 * the remaining methods load sign-extended bytes from fixed low addresses into A1 and dispatch to
 * address 0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;

namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Fills the head of the structure in A0 from A1 and A2, then makes three or four calls by
        /// address. The byte at offset 9 decides whether the first halfword is scaled and whether
        /// 0x8007AF30 runs. S3 holds A3 so it can be passed again after the first call, which is
        /// made with A0 = 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80026280(CpuContext c, IMemory m) {
            // The 40-byte frame keeps S0–S3 at +16..+28 and RA at +32, and the epilogue reads the
            // same offsets, so a change to the frame must update both.
            c.SP -= 40;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 32, c.RA);
            m.WriteU32(c.SP + 28, c.S3);
            m.WriteU32(c.SP + 24, c.S2);
            m.WriteU32(c.SP + 20, c.S1);
            // Offset 9 is read once into S1 and used three times: for the scaling below, to choose
            // whether 0x8007AF30 runs, and as A1 for 0x800867B0.
            c.S1 = m.ReadU8(c.S0 + 9);
            // S2 keeps the halfword at +12; it is copied to +14, and its bit 0 later picks the
            // word at +16 or +20.
            c.S2 = m.ReadU16(c.S0 + 12);
            c.S3 = c.A3;
            // Offset 8 is cleared on every call; func_8002632C sets the same byte to 3.
            m.WriteU8(c.S0 + 8, 0);
            if (c.S1 == 0) {
                m.WriteU16(c.S0 + 14, (ushort)(c.S2));
            } else {
                m.WriteU16(c.S0 + 14, (ushort)(c.S2));
                // With offset 9 set, the halfword at +0 becomes A1*3 arithmetically shifted right
                // by 1, which is 1.5×A1 rounded down: A1=100 gives 150, and A1=7 gives 10 (21>>1).
                // Only the low 16 bits are stored.
                c.V0 = c.A1 << 1;
                c.V0 = c.V0 + c.A1;
                c.V0 = (uint)((int)c.V0 >> 1);
                m.WriteU16(c.S0, (ushort)(c.V0));
                goto L0;
            }
            // With the flag clear, A1 is stored unchanged; both paths meet at L0 to store A2 at
            // +2.
            m.WriteU16(c.S0, (ushort)(c.A1));
            L0:
            m.WriteU16(c.S0 + 2, (ushort)(c.A2));
            c.A0 = 1;
            // RA is loaded with the resume address before each dispatch; the caller's RA was saved
            // at SP+32 and is restored at the end.
            c.RA = 0x800262D8;
            Dispatcher.Call(c, m, 0x80086658);
            // Both branches load A0 = S3. Only a zero flag calls 0x8007AF30 first, and A0 is set
            // again after that call so 0x800867B0 still receives A3's value.
            if (c.S1 != 0) {
                c.A0 = c.S3;
            } else {
                c.A0 = c.S3;
                c.RA = 0x800262E8;
                Dispatcher.Call(c, m, 0x8007AF30);
                c.A0 = c.S3;
            }
            c.A1 = c.S1;
            c.RA = 0x800262F4;
            Dispatcher.Call(c, m, 0x800867B0);
            // Bit 0 of the +12 halfword becomes a 0- or 4-byte offset, so an even S2 passes the
            // word at +16 and an odd S2 passes the word at +20; the halfword at +10 goes as A1.
            c.V0 = (uint)(c.S2 & (uint)(1));
            c.V0 = c.V0 << 2;
            c.V0 = c.S0 + c.V0;
            c.A0 = m.ReadU32(c.V0 + 16);
            c.A1 = m.ReadU16(c.S0 + 10);
            c.RA = 0x80026310;
            Dispatcher.Call(c, m, 0x8008682C);
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 40;
        }

        /// <summary>
        /// Calls 0x80086658 with A0 = 1, as func_80026280 does, then writes 3 to offset 8 of the
        /// structure in A0; S0 holds the pointer across the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002632C(CpuContext c, IMemory m) {
            c.SP -= 24;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20, c.RA);
            c.A0 = 1;
            c.RA = 0x80026344;
            Dispatcher.Call(c, m, 0x80086658);
            c.V0 = 3;
            m.WriteU8(c.S0 + 8, (byte)(c.V0));
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 24;
        }

        /// <summary>
        /// Decodes into the buffer at A1. The source at A0 holds two halfwords that are copied to
        /// the output head, a width and height at +4/+6, a section length at +8, a section starting
        /// at +10, and after that section a bitstream read 16 bits at a time. Output words start at
        /// A1+4, and once decoding ends the space up to A1 + 4 + 4 × (first halfword) is filled
        /// with 0xFE00.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002635C(CpuContext c, IMemory m) {
            c.SP -= 40;
            m.WriteU32(c.SP + 32, c.RA);
            m.WriteU32(c.SP + 28, c.FP);
            m.WriteU32(c.SP + 24, c.S2);
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 16, c.S0);
            c.V0 = m.ReadU16(c.A0);
            c.S2 = c.A1;
            m.WriteU16(c.S2, (ushort)(c.V0));
            c.V0 = m.ReadU16(c.A0 + 2);
            m.WriteU16(c.S2 + 2, (ushort)(c.V0));
            c.V1 = m.ReadU16(c.A0 + 4);
            c.V0 = m.ReadU16(c.A0 + 6);
            // Width and height are rounded up to 16-unit tiles and multiplied, (w+15)>>4 times
            // (h+15)>>4; for example, 100×40 gives 7×3 = 21 tiles, and the product lands in LO.
            c.V1 = c.V1 + 15;
            c.V1 = (uint)((int)c.V1 >> 4);
            c.V0 = c.V0 + 15;
            c.V0 = (uint)((int)c.V0 >> 4);
            var _tmp = (long)((int)c.V1) * ((int)c.V0); c.LO = (uint)_tmp; c.HI = (uint)(_tmp >> 32);
            // FP keeps SP before a variable-size area is carved below it; the epilogue restores SP
            // from FP, so FP must stay untouched until then.
            c.FP = c.SP;
            // A1 points at the section at +10 for the call below, while S0 skips past it by the
            // length at +8 to reach the bitstream.
            c.S0 = c.A0 + 10;
            c.V0 = m.ReadU16(c.A0 + 8);
            c.A1 = c.S0;
            c.S0 = c.S0 + c.V0;
            c.V1 = c.LO;
            // For n tiles, S1 = 6n is the number of headers to decode and A2 = 12n is the scratch
            // size in bytes. The size is rounded up to a multiple of 8 so SP stays 8-aligned; for
            // n = 21, 252 bytes become 256.
            c.A2 = c.V1 << 1;
            c.A2 = c.A2 + c.V1;
            c.S1 = c.A2 << 1;
            c.A2 = c.A2 << 2;
            c.V0 = c.A2 + 7;
            c.V0 = c.V0 >> 3;
            c.V0 = c.V0 << 3;
            c.SP -= c.V0;
            // The scratch area starts 16 bytes above the new SP, which leaves the lowest 16 bytes
            // as the callee's argument area.
            c.A0 = c.SP + 16;
            c.RA = 0x800263E8;
            // The returned V0 is taken as the base of two 6n-byte arrays: T1 walks the first,
            // which supplies high bytes, and T3 = T1 + 6n walks the second, which supplies low
            // bytes.
            Dispatcher.Call(c, m, 0x80083D0C);
            // The first two halfwords prime a 32-bit window, with the first halfword shifted into
            // the top 16 bits and the two joined at L_slide. A1 = 16 counts the bits that can be
            // consumed before a refill; the window always holds A1+16 valid bits from the top.
            c.V1 = m.ReadU16(c.S0);
            c.A0 = m.ReadU16(c.S0 + 2);
            c.S0 = c.S0 + 4;
            c.A1 = 0x10;
            c.T1 = c.V0;
            c.T3 = c.T1 + c.S1;
            c.A3 = c.S2 + 4;
            // Constants kept in registers for the loop: T9 is the wrap value that ends the header
            // count, T8 the 0xFE00 marker, T2 = 16, T7 = 6, T6 = 5, T5 = 23, and T4 the base of
            // the code table.
            c.T9 = 0xFFFFFFFF;
            c.T8 = 0xFE00;
            c.T2 = c.A1;
            c.T7 = 6;
            c.T6 = 5;
            c.T5 = 0x17;
            c.V0 = 0x80050000;
            c.T4 = c.V0 + 10504;
            c.V1 = (uint)(c.V1 << ((int)c.A1 & 31));

            L_slide:
            while (true) { // outer slide loop
                c.A0 = c.V1 | c.A0;

                L_nextword:
                while (true) {
                    // S1 counts down from 6n, and the loop exits when it wraps to 0xFFFFFFFF. With
                    // n = 0 it wraps at once, so no header is decoded and only padding is written.
                    c.S1 = c.S1 - 1;
                    if (c.S1 == c.T9) break;
                    // Each header word joins one byte from each array, with the high byte from T1:
                    // bytes 0x12 and 0x34 give 0x1234.
                    c.V1 = m.ReadU8(c.T3);
                    c.T3 = c.T3 + 1;
                    c.V0 = m.ReadU8(c.T1);
                    c.T1 = c.T1 + 1;
                    c.V0 = c.V0 << 8;
                    c.V1 = c.V1 | c.V0;
                    m.WriteU16(c.A3, (ushort)(c.V1));
                    c.A3 = c.A3 + 2;
                    while (true) {
                        // The window is written to GTE register 30; on the top-bit-clear path,
                        // register 31 is read back as its count of leading zero bits.
                        Gte.Write(30, c.A0);
                        if ((int)c.A0 >= 0) {
                            c.V1 = c.A0 >> 29;
                        } else {
                            c.V1 = c.A0 >> 29;
                            c.V0 = (uint)(((int)c.V1 < 6) ? 1 : 0);
                            if (c.V0 == 0) {
                                c.A2 = (uint)3;
                            } else {
                                c.A2 = (uint)3;
                                m.WriteU16(c.A3, (ushort)(c.T8));
                                c.A3 = c.A3 + 2;
                                c.A1 = c.A1 - 2;
                                // When two bits still fit (A1 stays positive) the window just
                                // shifts. Otherwise A1 gains 16 and the next halfword is shifted
                                // left by 16 − A1 before the loop rejoins at L_slide.
                                if ((int)c.A1 > 0) {
                                    c.A0 = c.A0 << 2;
                                    Irq.Poll(c, m);
                                    goto L_nextword;
                                }
                                c.A0 = c.A0 << 2;
                                c.A1 = c.A1 + 16;
                                c.V1 = m.ReadU16(c.S0);
                                c.S0 = c.S0 + 2;
                                c.V0 = c.T2 - c.A1;
                                c.V1 = (uint)(c.V1 << ((int)c.V0 & 31));
                                Irq.Poll(c, m);
                                goto L_slide;
                            }
                            if (c.V1 != c.T7) {
                                c.V0 = (uint)(1023);
                            } else {
                                c.V0 = (uint)(1023);
                                c.V0 = 1;
                            }
                            m.WriteU16(c.A3, (ushort)(c.V0));
                            c.A3 = c.A3 + 2;
                            goto L_ccmd;
                        }
                        // With the top bit clear, A2 is the number of leading zeros, and T0 = A2 ×
                        // 256 selects the 256-byte (64-entry) sub-table for that count.
                        c.A2 = Gte.Read(31);
                        c.V0 = c.A0 >> 23;
                        // With nine or more leading zeros, nine bits are dropped and A2 falls by
                        // nine to the zeros that remain. The index is then taken past those zeros,
                        // while T0 still reflects the full count.
                        if (c.V0 != 0) {
                            c.T0 = c.A2 << 8;
                        } else {
                            c.T0 = c.A2 << 8;
                            c.A1 = c.A1 - 9;
                            if ((int)c.A1 > 0) {
                                c.A0 = c.A0 << 9;
                            } else {
                                c.A0 = c.A0 << 9;
                                c.A1 = c.A1 + 16;
                                c.V1 = m.ReadU16(c.S0);
                                c.S0 = c.S0 + 2;
                                c.V0 = c.T2 - c.A1;
                                c.V1 = (uint)(c.V1 << ((int)c.V0 & 31));
                                c.A0 = c.A0 | c.V1;
                            }
                            c.A2 = c.A2 - 9;
                            goto L_cc;
                        }
                        // Exactly five leading zeros act as an escape: the six bits of the prefix
                        // are consumed, the next 16 window bits are written verbatim, and A2 = 16
                        // makes L_ccmd consume them.
                        if (c.A2 != c.T6) {
                            c.V0 = c.T5 - c.A2;
                            goto L_after13;
                        }
                        c.V0 = c.T5 - c.A2;
                        c.A1 = c.A1 - 6;
                        if ((int)c.A1 > 0) {
                            c.A0 = c.A0 << 6;
                        } else {
                            c.A0 = c.A0 << 6;
                            c.A1 = c.A1 + 16;
                            c.V1 = m.ReadU16(c.S0);
                            c.S0 = c.S0 + 2;
                            c.V0 = c.T2 - c.A1;
                            c.V1 = (uint)(c.V1 << ((int)c.V0 & 31));
                            c.A0 = c.A0 | c.V1;
                        }
                        c.V0 = c.A0 >> 16;
                        m.WriteU16(c.A3, (ushort)(c.V0));
                        c.A3 = c.A3 + 2;
                        c.A2 = 16;
                        goto L_ccmd;
                        L_cc:
                        c.V0 = c.T5 - c.A2;
                        L_after13:
                        c.V0 = c.A0 >> (int)(c.V0 & 31);
                        c.V0 = c.V0 & 252;
                        c.T0 = c.T0 + c.V0;
                        c.V0 = c.T0 + c.T4;
                        // The low 16 bits of each 32-bit table entry are the output word, and its
                        // top 6 bits give the number of window bits the whole code takes, which
                        // L_ccmd consumes.
                        c.V0 = m.ReadU32(c.V0);
                        c.A3 = c.A3 + 2;
                        c.A2 = c.V0 >> 26;
                        m.WriteU16(c.A3 - 2, (ushort)(c.V0));
                        L_ccmd:
                        c.A1 = c.A1 - c.A2;
                        if ((int)c.A1 > 0) {
                            c.A0 = (uint)(c.A0 << ((int)c.A2 & 31));
                            // Irq.Poll runs on every path that loops back, so it is called
                            // throughout a long decode.
                            Irq.Poll(c, m);
                        } else {
                            c.A0 = (uint)(c.A0 << ((int)c.A2 & 31));
                            c.A1 = c.A1 + 16;
                            c.V1 = m.ReadU16(c.S0);
                            c.S0 = c.S0 + 2;
                            c.V0 = c.T2 - c.A1;
                            c.V1 = (uint)(c.V1 << ((int)c.V0 & 31));
                            c.A0 = c.A0 | c.V1;
                            Irq.Poll(c, m);
                        }
                    }
                }
                break;
            }

            // The padding end is the output-head halfword × 4 + 4 bytes; a value of 100 gives A1 +
            // 404. The compare is unsigned, so if the output already reaches that end, nothing is
            // added.
            c.V0 = m.ReadU16(c.S2);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + 4;
            c.A1 = c.S2 + c.V0;
            c.V0 = (uint)((c.A3 < c.A1) ? 1 : 0);
            if (c.V0 != 0) {
                c.V1 = (uint)(0xFE00);
                while (true) {
                    m.WriteU16(c.A3, (ushort)(c.V1));
                    c.A3 = c.A3 + 2;
                    c.V0 = (uint)((c.A3 < c.A1) ? 1 : 0);
                    if (c.V0 == 0) break;
                    Irq.Poll(c, m);
                }
            }
            // SP is reset from FP, which releases the scratch area, before the saved registers are
            // read at their fixed frame offsets.
            c.SP = c.FP;
            c.RA = m.ReadU32(c.SP + 32);
            c.FP = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 40;
        }

        /// <summary>
        /// Prepares the object at A0 for the index in A1, with A2 as its buffer. It stores a
        /// halfword from a 2-byte-entry table indexed by A1 at +84 and A2 at +80, and clears the
        /// flag bytes +86..+89 that func_8002667C uses. It then sets the buffer's first two words
        /// to buffer+8 and buffer+10088 and calls four routines with the object in A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800265D4(CpuContext c, IMemory m) {
            c.SP -= 32;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            c.V0 = 0x80050000;
            c.V0 = c.V0 + 13576;
            // The entry address is A1 × 2 plus the table base, so index 3 reads the halfword 6
            // bytes in.
            c.A1 = c.A1 << 1;
            c.A1 = c.A1 + c.V0;
            m.WriteU32(c.SP + 24, c.RA);
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.S0 + 80, c.A2);
            c.S1 = c.A2;
            c.V0 = m.ReadU16(c.A1);
            c.A1 = 0;
            m.WriteU8(c.S0 + 86, 0);
            m.WriteU8(c.S0 + 87, 0);
            m.WriteU8(c.S0 + 88, 0);
            m.WriteU8(c.S0 + 89, 0);
            m.WriteU16(c.S0 + 84, (ushort)(c.V0));
            c.V0 = c.S1 + 8;
            m.WriteU32(c.S1, c.V0);
            c.V0 = c.S1 + 10088;
            m.WriteU32(c.S1 + 4, c.V0);
            c.RA = 0x80026630;
            // A0 still holds the object here, and A1 was cleared to 0 for this call.
            Dispatcher.Call(c, m, 0x8002589C);
            c.A0 = c.S0;
            c.A1 = 2;
            c.A2 = c.S1;
            c.RA = 0x80026640;
            Dispatcher.Call(c, m, 0x80025914);
            // The last two calls receive addresses inside the buffer at fixed offsets from A2:
            // 20168 passed twice, then 52936 and 57544.
            c.A0 = c.S0;
            c.A1 = c.S1 + 20168;
            c.A2 = c.A1;
            c.RA = 0x80026650;
            Dispatcher.Call(c, m, 0x80025924);
            c.A0 = c.S0;
            c.A1 = 52936;
            c.A1 = c.S1 + c.A1;
            c.A2 = 57544;
            c.A2 = c.S1 + c.A2;
            c.RA = 0x80026668;
            Dispatcher.Call(c, m, 0x80025930);
            c.RA = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 32;
        }

        /// <summary>
        /// One step of the object at A0, driven by four flag bytes. A set +86 means 0x80025940
        /// (given the sign-extended halfword at +84) and 0x80025A10 have run. If +87 is set, the
        /// step calls 0x80025BB4 with 640 and 256 and moves the request to +88. On a later step +88
        /// leads to 0x80025B44, a wait for byte +44 to reach 2, and then +89 = 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002667C(CpuContext c, IMemory m) {
            c.SP -= 24;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20, c.RA);
            c.V0 = m.ReadU8(c.S0 + 86);
            if (c.V0 == 0) {
                c.A1 = (uint)(short)(m.ReadU16(c.S0 + 84));
                c.RA = 0x800266A8;
                Dispatcher.Call(c, m, 0x80025940);
                c.A0 = c.S0;
                c.RA = 0x800266B0;
                Dispatcher.Call(c, m, 0x80025A10);
                c.V0 = 1;
                m.WriteU8(c.S0 + 86, (byte)(c.V0));
            }
            c.A0 = c.S0;
            c.RA = 0x800266C0;
            Dispatcher.Call(c, m, 0x80025A50);
            c.V1 = c.V0;
            // A result of 0 from 0x80025A50 sets +87, so 0x80025BB4 can be started later in this
            // same call.
            if (c.V1 != 0) {
                c.V0 = 1;
            } else {
                c.V0 = 1;
                m.WriteU8(c.S0 + 87, (byte)(c.V0));
            }
            // Only results 2 and 3 clear +86, so the next step repeats the two setup calls;
            // negative values, 0, 1 and values of 4 or more leave it set.
            if ((int)c.V1 < 0) {
                c.V0 = (uint)(((int)c.V1 < 4) ? 1 : 0);
            } else {
                c.V0 = (uint)(((int)c.V1 < 4) ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = (uint)(((int)c.V1 < 2) ? 1 : 0);
                } else {
                    c.V0 = (uint)(((int)c.V1 < 2) ? 1 : 0);
                    if (c.V0 == 0) {
                        m.WriteU8(c.S0 + 86, 0);
                    }
                }
            }
            c.V0 = m.ReadU8(c.S0 + 88);
            // +88 is checked before +87, so a request made in this step is answered by 0x80025B44
            // only on a later call.
            if (c.V0 != 0) {
                m.WriteU8(c.S0 + 88, 0);
                c.A0 = c.S0;
                c.RA = 0x8002670C;
                Dispatcher.Call(c, m, 0x80025B44);
                c.V1 = 2;
                // Nothing in this loop writes +44, so it ends only when the byte reads 2; Irq.Poll
                // is called on each pass.
                while (true) {
                    c.V0 = m.ReadU8(c.S0 + 44);
                    if (c.V0 == c.V1) break;
                    c.V0 = 1;
                    Irq.Poll(c, m);
                }
                c.V0 = 1;
                m.WriteU8(c.S0 + 89, (byte)(c.V0));
            } else {
                c.V0 = m.ReadU8(c.S0 + 87);
                if (c.V0 == 0) {
                    c.A0 = c.S0;
                } else {
                    c.A0 = c.S0;
                    c.A1 = 640;
                    c.V0 = 1;
                    c.A2 = 256;
                    m.WriteU8(c.A0 + 87, 0);
                    m.WriteU8(c.A0 + 88, (byte)(c.V0));
                    c.RA = 0x80026750;
                    Dispatcher.Call(c, m, 0x80025BB4);
                }
            }
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 24;
        }

        /// <summary>
        /// Keeps the object from A0 in S0 so that 0x80025AEC and then 0x80025904 both receive it in
        /// A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80026760(CpuContext c, IMemory m) {
            c.SP -= 24;
            m.WriteU32(c.SP + 16, c.S0);
            m.WriteU32(c.SP + 20, c.RA);
            c.S0 = c.A0;
            c.RA = 0x80026774;
            Dispatcher.Call(c, m, 0x80025AEC);
            c.A0 = c.S0;
            c.RA = 0x8002677C;
            Dispatcher.Call(c, m, 0x80025904);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 24;
        }

        /// <summary>
        /// Loads sign-extended bytes from fixed low addresses into A1 one after another, each load
        /// replacing the previous value. It clears LO between the two groups and dispatches to
        /// address 0 after the first three loads and at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800509C4(CpuContext c, IMemory m) {
            c.A1 = (uint)(sbyte)m.ReadU8(0x214);
            c.A1 = (uint)(sbyte)m.ReadU8(0x5DC);
            c.A1 = (uint)(sbyte)m.ReadU8(0x83C);
            Dispatcher.Call(c, m, 0);
            c.A1 = (uint)(sbyte)m.ReadU8(0x2C0);
            c.A1 = (uint)(sbyte)m.ReadU8(0x734);
            c.A1 = (uint)(sbyte)m.ReadU8(0x8C4);
            c.A1 = (uint)(sbyte)m.ReadU8(0x2AC);
            c.A1 = (uint)(sbyte)m.ReadU8(0x718);
            c.A1 = (uint)(sbyte)m.ReadU8(0x8B4);
            c.A1 = (uint)(sbyte)m.ReadU8(0x23C);
            c.A1 = (uint)(sbyte)m.ReadU8(0x630);
            c.A1 = (uint)(sbyte)m.ReadU8(0x85C);
            c.LO = 0;
            c.A1 = (uint)(sbyte)m.ReadU8(0x294);
            c.A1 = (uint)(sbyte)m.ReadU8(0x6D4);
            c.A1 = (uint)(sbyte)m.ReadU8(0x89C);
            c.A1 = (uint)(sbyte)m.ReadU8(0x270);
            c.A1 = (uint)(sbyte)m.ReadU8(0x698);
            c.A1 = (uint)(sbyte)m.ReadU8(0x884);
            Dispatcher.Call(c, m, 0);
        }

        /// <summary>
        /// Same shape as func_800509C4, with different addresses in some loads; func_80051244
        /// repeats this method exactly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80050C84(CpuContext c, IMemory m) {
            c.A1 = (uint)(sbyte)m.ReadU8(0x2E4);
            c.A1 = (uint)(sbyte)m.ReadU8(0x5DC);
            c.A1 = (uint)(sbyte)m.ReadU8(0x83C);
            Dispatcher.Call(c, m, 0);
            c.A1 = (uint)(sbyte)m.ReadU8(0x3B8);
            c.A1 = (uint)(sbyte)m.ReadU8(0x734);
            c.A1 = (uint)(sbyte)m.ReadU8(0x8C4);
            c.A1 = (uint)(sbyte)m.ReadU8(0x39C);
            c.A1 = (uint)(sbyte)m.ReadU8(0x718);
            c.A1 = (uint)(sbyte)m.ReadU8(0x8B4);
            c.A1 = (uint)(sbyte)m.ReadU8(0x318);
            c.A1 = (uint)(sbyte)m.ReadU8(0x630);
            c.A1 = (uint)(sbyte)m.ReadU8(0x85C);
            c.LO = 0;
            c.A1 = (uint)(sbyte)m.ReadU8(0x294);
            c.A1 = (uint)(sbyte)m.ReadU8(0x6D4);
            c.A1 = (uint)(sbyte)m.ReadU8(0x89C);
            c.A1 = (uint)(sbyte)m.ReadU8(0x35C);
            c.A1 = (uint)(sbyte)m.ReadU8(0x698);
            c.A1 = (uint)(sbyte)m.ReadU8(0x884);
            Dispatcher.Call(c, m, 0);
        }

        /// <summary>
        /// Same addresses and order as func_800509C4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80050F44(CpuContext c, IMemory m) {
            c.A1 = (uint)(sbyte)m.ReadU8(0x214);
            c.A1 = (uint)(sbyte)m.ReadU8(0x5DC);
            c.A1 = (uint)(sbyte)m.ReadU8(0x83C);
            Dispatcher.Call(c, m, 0);
            c.A1 = (uint)(sbyte)m.ReadU8(0x2C0);
            c.A1 = (uint)(sbyte)m.ReadU8(0x734);
            c.A1 = (uint)(sbyte)m.ReadU8(0x8C4);
            c.A1 = (uint)(sbyte)m.ReadU8(0x2AC);
            c.A1 = (uint)(sbyte)m.ReadU8(0x718);
            c.A1 = (uint)(sbyte)m.ReadU8(0x8B4);
            c.A1 = (uint)(sbyte)m.ReadU8(0x23C);
            c.A1 = (uint)(sbyte)m.ReadU8(0x630);
            c.A1 = (uint)(sbyte)m.ReadU8(0x85C);
            c.LO = 0;
            c.A1 = (uint)(sbyte)m.ReadU8(0x294);
            c.A1 = (uint)(sbyte)m.ReadU8(0x6D4);
            c.A1 = (uint)(sbyte)m.ReadU8(0x89C);
            c.A1 = (uint)(sbyte)m.ReadU8(0x270);
            c.A1 = (uint)(sbyte)m.ReadU8(0x698);
            c.A1 = (uint)(sbyte)m.ReadU8(0x884);
            Dispatcher.Call(c, m, 0);
        }

        /// <summary>
        /// Same addresses and order as func_80050C84.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80051244(CpuContext c, IMemory m) {
            c.A1 = (uint)(sbyte)m.ReadU8(0x2E4);
            c.A1 = (uint)(sbyte)m.ReadU8(0x5DC);
            c.A1 = (uint)(sbyte)m.ReadU8(0x83C);
            Dispatcher.Call(c, m, 0);
            c.A1 = (uint)(sbyte)m.ReadU8(0x3B8);
            c.A1 = (uint)(sbyte)m.ReadU8(0x734);
            c.A1 = (uint)(sbyte)m.ReadU8(0x8C4);
            c.A1 = (uint)(sbyte)m.ReadU8(0x39C);
            c.A1 = (uint)(sbyte)m.ReadU8(0x718);
            c.A1 = (uint)(sbyte)m.ReadU8(0x8B4);
            c.A1 = (uint)(sbyte)m.ReadU8(0x318);
            c.A1 = (uint)(sbyte)m.ReadU8(0x630);
            c.A1 = (uint)(sbyte)m.ReadU8(0x85C);
            c.LO = 0;
            c.A1 = (uint)(sbyte)m.ReadU8(0x294);
            c.A1 = (uint)(sbyte)m.ReadU8(0x6D4);
            c.A1 = (uint)(sbyte)m.ReadU8(0x89C);
            c.A1 = (uint)(sbyte)m.ReadU8(0x35C);
            c.A1 = (uint)(sbyte)m.ReadU8(0x698);
            c.A1 = (uint)(sbyte)m.ReadU8(0x884);
            Dispatcher.Call(c, m, 0);
        }

        /// <summary>
        /// Makes three sign-extended byte loads into A1 and one dispatch to address 0; the methods
        /// below follow the same shape with other addresses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800515C4(CpuContext c, IMemory m) {
            c.A1 = (uint)(sbyte)m.ReadU8(0x470);
            c.A1 = (uint)(sbyte)m.ReadU8(0x5F8);
            c.A1 = (uint)(sbyte)m.ReadU8(0x844);
            Dispatcher.Call(c, m, 0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800515E4(CpuContext c, IMemory m) {
            c.A1 = (uint)(sbyte)m.ReadU8(0x47C);
            c.A1 = (uint)(sbyte)m.ReadU8(0x604);
            c.A1 = (uint)(sbyte)m.ReadU8(0x84C);
            Dispatcher.Call(c, m, 0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80051604(CpuContext c, IMemory m) {
            c.A1 = (uint)(sbyte)m.ReadU8(0x450);
            c.A1 = (uint)(sbyte)m.ReadU8(0x5CC);
            c.A1 = (uint)(sbyte)m.ReadU8(0x834);
            Dispatcher.Call(c, m, 0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80051624(CpuContext c, IMemory m) {
            c.A1 = (uint)(sbyte)m.ReadU8(0x448);
            c.A1 = (uint)(sbyte)m.ReadU8(0x5A8);
            c.A1 = (uint)(sbyte)m.ReadU8(0x824);
            Dispatcher.Call(c, m, 0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80051644(CpuContext c, IMemory m) {
            c.A1 = (uint)(sbyte)m.ReadU8(0x504);
            c.A1 = (uint)(sbyte)m.ReadU8(0x6E8);
            c.A1 = (uint)(sbyte)m.ReadU8(0x8A4);
            Dispatcher.Call(c, m, 0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80051664(CpuContext c, IMemory m) {
            c.A1 = (uint)(sbyte)m.ReadU8(0x4A8);
            c.A1 = (uint)(sbyte)m.ReadU8(0x658);
            c.A1 = (uint)(sbyte)m.ReadU8(0x86C);
            Dispatcher.Call(c, m, 0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80051684(CpuContext c, IMemory m) {
            c.A1 = (uint)(sbyte)m.ReadU8(0x464);
            c.A1 = (uint)(sbyte)m.ReadU8(0x5DC);
            c.A1 = (uint)(sbyte)m.ReadU8(0x83C);
            Dispatcher.Call(c, m, 0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800516A4(CpuContext c, IMemory m) {
            c.A1 = (uint)(sbyte)m.ReadU8(0x534);
            c.A1 = (uint)(sbyte)m.ReadU8(0x734);
            c.A1 = (uint)(sbyte)m.ReadU8(0x8C4);
            Dispatcher.Call(c, m, 0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800516C4(CpuContext c, IMemory m) {
            c.A1 = (uint)(sbyte)m.ReadU8(0x51C);
            c.A1 = (uint)(sbyte)m.ReadU8(0x718);
            c.A1 = (uint)(sbyte)m.ReadU8(0x8B4);
            Dispatcher.Call(c, m, 0);
        }
    }
}
