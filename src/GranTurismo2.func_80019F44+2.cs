/*
 * Three routines run against emulated CPU registers (CpuContext) and memory (IMemory). They take
 * arguments in A0–A3 and caller stack slots, and reach other routines by address through
 * Dispatcher.Call. func_8001A624 loops over eleven rows and calls the routine at 0x80019F44
 * (func_80019F44) twice per row, at its A1 value minus 80 and plus 80, handing it one of two
 * records at fixed addresses along with the row index. func_80019F44 uses that row index and the
 * A0 record's mode word to choose a 12-byte entry, then writes a packed position and two entry
 * words into memory returned by a callee. For some rows and modes it also makes two extra calls 16
 * units to either side. func_8001A7E0 stores -1, -1, 0 and -1 into four halfwords at A0 and passes
 * the same two fixed records to the routine at 2147586940.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
namespace Recompiled;

public static partial class GranTurismo2 {
    // Function at vram 80019F44
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019F44(CpuContext c, IMemory m) {
        // Allocates a 112-byte frame. S0–S7, FP and RA are saved at SP+72..108, and the block at
        // SP+32 becomes a local record built by the two calls below.
        c.SP = c.SP - 112u;
        m.WriteU32(c.SP + 88u, c.S4);
        // After the 112-byte drop, SP+128, SP+132, SP+136 and SP+140 are the caller's stack
        // arguments 5 to 8. S4 takes argument 5, which is scaled below; S2 takes argument 6, the
        // index that picks the branch; S6 takes argument 7.
        c.S4 = m.ReadU32(c.SP + 128u);
        m.WriteU32(c.SP + 76u, c.S1);
        // S1 keeps the A0 record, whose word at offset 0 is the mode and whose bytes at +4 and
        // +10..17 are read later. S5 keeps A1, passed as A0 to most later calls. FP keeps A2, the
        // value placed in the low half of each packed position.
        c.S1 = c.A0;
        m.WriteU32(c.SP + 92u, c.S5);
        c.S5 = c.A1;
        m.WriteU32(c.SP + 104u, c.FP);
        c.FP = c.A2;
        m.WriteU32(c.SP + 80u, c.S2);
        c.S2 = m.ReadU32(c.SP + 132u);
        c.A0 = c.SP + 32u;
        m.WriteU32(c.SP + 96u, c.S6);
        c.S6 = m.ReadU32(c.SP + 136u);
        c.A1 = 30u;
        m.WriteU32(c.SP + 108u, c.RA);
        m.WriteU32(c.SP + 100u, c.S7);
        m.WriteU32(c.SP + 84u, c.S3);
        m.WriteU32(c.SP + 72u, c.S0);
        // A3 goes to its home slot SP+124 (caller SP+12) and is reread from there whenever the
        // high-half value is needed, because calls overwrite A3 itself.
        m.WriteU32(c.SP + 124u, c.A3);
        c.RA = 2147590040u;
        // Initialises the local record at SP+32 with 30 as second argument. Its fields at +12, +16
        // and +20 are then patched directly.
        Dispatcher.Call(c, m, 2147921000u);
        c.V1 = 4288610304u;
        c.V1 = c.V1 | 65535u;
        c.S0 = c.SP + 32u;
        c.A0 = c.S0;
        c.A1 = 2149318656u;
        c.A1 = c.A1 - 27200u;
        c.T0 = 2147811328u;
        c.V0 = m.ReadU32(c.S0 + 12u);
        // S3 is the default entry address and stays in use on every path that does not replace it.
        c.S3 = c.T0 - 15700u;
        m.WriteU32(c.S0 + 16u, c.S5);
        // The mask 0xFF9FFFFF clears bits 21 and 22 of the word at +12, and the OR with 0x200000
        // sets bit 21, so those two bits always end up 01.
        c.V0 = c.V0 & c.V1;
        c.V1 = 2097152u;
        c.V0 = c.V0 | c.V1;
        m.WriteU32(c.S0 + 12u, c.V0);
        c.RA = 2147590100u;
        Dispatcher.Call(c, m, 2147998336u);
        c.V0 = 1310720u;
        c.V0 = c.V0 | 10340u;
        c.A1 = 48u;
        c.S7 = 1u;
        // A1 becomes the multiplier for S4: 48 normally, 128 when argument 7 equals the row index.
        if (c.S6 != c.S2) {
            m.WriteU32(c.S0 + 20u, c.V0);
        } else {
            m.WriteU32(c.S0 + 20u, c.V0);
            c.A1 = 128u;
        }
        // A negative argument 7 redoes the product with 128, so the first product in that branch
        // is discarded. The shift by 7 below divides by 128: S4 = 200 gives 200*48 = 9600, 9600 >>
        // 7 = 75, or stays 200 with 128.
        if ((int)c.S6 >= 0) {
            long product = (long)(int)c.S4 * (long)(int)c.A1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
        } else {
            long product = (long)(int)c.S4 * (long)(int)c.A1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.A1 = 128u;
            long product2 = (long)(int)c.S4 * (long)(int)c.A1;
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
        }
        // Mode 3 only sets S4 and falls straight to the epilogue, so it writes nothing after the
        // record setup.
        c.V1 = m.ReadU32(c.S1);
        c.V0 = 3u;
        c.T0 = c.LO;
        if (c.V1 == c.V0) {
            c.S4 = (uint)((int)c.T0 >> 7);
        } else {
            c.S4 = (uint)((int)c.T0 >> 7);
            c.V0 = 9u;
            // Row indices 9 and 10 bypass the mode logic and reach the code after this inner
            // block, which exits when argument 7 is negative.
            if (c.S2 == c.V0) {
                c.V0 = (int)c.S2 < (int)10u ? 1u : 0u;
            } else {
                c.V0 = (int)c.S2 < (int)10u ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.V0 = 10u;
                } else {
                    c.V0 = 10u;
                    // Row 0 goes to block_1, which switches on the mode word still held in V1.
                    // Rows 1 to 8 pass S2-1 to the jump table at block_8.
                    if (c.S2 == 0u) {
                        c.A1 = 0u;
                        goto block_1;
                    }
                    c.A1 = 0u;
                    c.V1 = c.S2 - 1u;
                    goto block_8;
                }
                // Indices above 10 also reach block_8, where S2-1 is 10 or more, so the table is
                // skipped and A1 stays 0.
                if (c.S2 != c.V0) {
                    c.A1 = 0u;
                    goto block_7;
                }
                c.A1 = 0u;
                if ((int)c.S6 < 0) {
                    c.A0 = c.S0;
                    goto block_27;
                }
                c.A0 = c.S0;
                c.A1 = 2149318656u;
                c.A1 = c.A1 - 27184u;
                c.RA = 2147590228u;
                // Row 10 patches the record again and calls 2147923272 with S4 and 128. block_0
                // stores that call's V0 at record+20 and uses the unchanged high-half value from
                // SP+124.
                Dispatcher.Call(c, m, 2147998336u);
                c.A0 = 2147811328u;
                c.A0 = c.A0 - 16176u;
                c.A1 = 2147811328u;
                c.A1 = c.A1 - 16168u;
                c.A2 = c.S4;
                c.A3 = 128u;
                c.RA = 2147590256u;
                Dispatcher.Call(c, m, 2147923272u);
                c.A0 = c.S0;
                c.A1 = 2149318656u;
                c.A1 = c.A1 - 24338u;
                c.A3 = m.ReadU32(c.SP + 124u);
                c.A2 = c.FP;
                goto block_0;
            }
            // Row 9 runs the same sequence, but its A1 address is 8 bytes past row 10's and the
            // high-half value is raised by 6.
            if ((int)c.S6 < 0) {
                c.A0 = c.S0;
                goto block_27;
            }
            c.A0 = c.S0;
            c.A1 = 2149318656u;
            c.A1 = c.A1 - 27184u;
            c.RA = 2147590300u;
            Dispatcher.Call(c, m, 2147998336u);
            c.A0 = 2147811328u;
            c.A0 = c.A0 - 16176u;
            c.A1 = 2147811328u;
            c.A1 = c.A1 - 16168u;
            c.A2 = c.S4;
            c.A3 = 128u;
            c.RA = 2147590328u;
            Dispatcher.Call(c, m, 2147923272u);
            c.A0 = c.S0;
            c.A1 = 2149318656u;
            c.A1 = c.A1 - 24330u;
            c.T0 = m.ReadU32(c.SP + 124u);
            c.A2 = c.FP;
            c.A3 = c.T0 + 6u;
        // V0 here is the return of the 2147923272 call. SP+16, the fifth outgoing argument, is set
        // to 1 before the final call.
        block_0:;
            m.WriteU32(c.A0 + 20u, c.V0);
            m.WriteU32(c.SP + 16u, c.S7);
            c.RA = 2147590364u;
            Dispatcher.Call(c, m, 2147921332u);
            goto block_27;
        block_1:;
            // Row 0 branches on the mode: 0 goes to block_2, 1 to the code after this block, 2 to
            // block_3. Negative and other values leave through block_27.
            if (c.V1 == c.S7) {
                c.V0 = (int)c.V1 < (int)2u ? 1u : 0u;
            } else {
                c.V0 = (int)c.V1 < (int)2u ? 1u : 0u;
                if (c.V0 != 0u) {
                    if (c.V1 == 0u) {
                        c.A0 = c.S5;
                        goto block_2;
                    }
                    c.A0 = c.S5;
                    goto block_27;
                }
                c.V0 = 2u;
                if (c.V1 != c.V0) {
                    goto block_27;
                }
                goto block_3;
            block_2:;
                // A1 = S4 | S4<<8 | S4<<16, which for S4 below 256 repeats the byte in the three
                // low bytes; 75 (0x4B) becomes 0x4B4B4B.
                c.A1 = c.S4 << 8;
                c.A1 = c.S4 | c.A1;
                c.V0 = c.S4 << 16;
                c.A1 = c.A1 | c.V0;
                c.RA = 2147590444u;
                // The callee returns a pointer in V0 that receives the packed position at +0 and
                // entry words at +4 and +8.
                Dispatcher.Call(c, m, 2148013176u);
                c.A0 = c.V0;
                c.V1 = m.ReadU16(c.S3 + 4u);
                c.V0 = m.ReadU16(c.S3 + 6u);
                c.T0 = m.ReadU32(c.SP + 124u);
                c.V1 = c.V1 << 16;
                // Shifting left 16 and then arithmetic-right 17 sign-extends the halfword and
                // halves it, rounding down. The entry's +4 and +6 halves are thus centred on FP
                // and the saved A3; an entry value of 40 with FP 160 gives 160 - 20 = 140.
                c.V1 = (uint)((int)c.V1 >> 17);
                c.V1 = c.FP - c.V1;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 17);
                c.V0 = c.T0 - c.V0;
                c.V0 = c.V0 << 16;
                // Packs the FP-based value into the low 16 bits and the A3-based value into the
                // high 16 bits; for example 140 and 92 give 140 + (92 << 16).
                c.V1 = c.V1 + c.V0;
                c.T0 = 2147811328u;
                m.WriteU32(c.A0, c.V1);
                // Mode 0 on row 0 copies the first word of the same default entry that S3 holds,
                // then joins block_25 for the +4 word and the +8 halfword.
                c.V0 = m.ReadU32(c.T0 - 15700u);
                m.WriteU32(c.A0 + 4u, c.V0);
                goto block_25;
            block_3:;
                // Mode 2 on row 0 switches to another entry only when record byte +4 is zero;
                // otherwise the default S3 stays.
                c.V0 = m.ReadU8(c.S1 + 4u);
                if (c.V0 != 0u) {
                    c.A0 = c.S5;
                } else {
                    c.A0 = c.S5;
                    c.V0 = 2147811328u;
                    c.S3 = c.V0 - 15664u;
                }
                c.A1 = c.S4 << 8;
                c.A1 = c.S4 | c.A1;
                c.V0 = c.S4 << 16;
                c.A1 = c.A1 | c.V0;
                c.RA = 2147590556u;
                Dispatcher.Call(c, m, 2148013176u);
                c.A0 = c.V0;
                c.V1 = m.ReadU16(c.S3 + 4u);
                c.V0 = m.ReadU16(c.S3 + 6u);
                c.T0 = m.ReadU32(c.SP + 124u);
                c.V1 = c.V1 << 16;
                c.V1 = (uint)((int)c.V1 >> 17);
                c.V1 = c.FP - c.V1;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 17);
                c.V0 = c.T0 - c.V0;
                c.V0 = c.V0 << 16;
                c.V1 = c.V1 + c.V0;
                m.WriteU32(c.A0, c.V1);
                c.V0 = m.ReadU32(c.S3);
                m.WriteU32(c.A0 + 4u, c.V0);
                c.V0 = m.ReadU32(c.S3 + 4u);
                m.WriteU32(c.A0 + 8u, c.V0);
                c.A1 = m.ReadU16(c.S3 + 8u);
                c.A0 = c.S5;
                // The entry's halfword at +8 is passed with bit 5 (value 32) set.
                c.A1 = c.A1 | 32u;
                c.RA = 2147590648u;
                Dispatcher.Call(c, m, 2147998276u);
                // The flanking pair runs only when argument 7 is zero; any other value ends the
                // call here.
                if (c.S6 != 0u) {
                    c.S1 = c.SP + 64u;
                    goto block_27;
                }
                c.S1 = c.SP + 64u;
                c.A0 = c.S1;
                c.A1 = c.S5;
                // Both calls to 2147924552 share the SP+64 buffer, S5 and the SP+124 value. One
                // passes FP+16 with fifth argument 6, the other FP-16 with -6 (4294967290
                // unsigned); 10 is the sixth argument and the caller's argument 8 the seventh.
                c.A2 = c.FP + 16u;
                c.V0 = 6u;
                c.A3 = m.ReadU32(c.SP + 124u);
                c.T0 = m.ReadU32(c.SP + 140u);
                c.S0 = 10u;
                m.WriteU32(c.SP + 16u, c.V0);
                m.WriteU32(c.SP + 20u, c.S0);
                m.WriteU32(c.SP + 24u, c.T0);
                c.RA = 2147590700u;
                Dispatcher.Call(c, m, 2147924552u);
                c.A0 = c.S1;
                c.A1 = c.S5;
                c.A2 = c.FP - 16u;
                c.A3 = m.ReadU32(c.SP + 124u);
                c.T0 = m.ReadU32(c.SP + 140u);
                c.V0 = 4294967290u;
                m.WriteU32(c.SP + 16u, c.V0);
                m.WriteU32(c.SP + 20u, c.S0);
                m.WriteU32(c.SP + 24u, c.T0);
                c.RA = 2147590740u;
                Dispatcher.Call(c, m, 2147924552u);
                c.A0 = c.S5;
                c.A1 = 32u;
                goto block_26;
            }
            // Mode 1 on row 0: record byte +4 picks the entry. 0 gives one address, 1 (equal to
            // V1) another, and any other value keeps the default S3.
            c.A0 = m.ReadU8(c.S1 + 4u);
            if (c.A0 == 0u) {
                c.V0 = 2147811328u;
            } else {
                c.V0 = 2147811328u;
                if (c.A0 == c.V1) {
                    c.A0 = c.S5;
                    goto block_4;
                }
                c.A0 = c.S5;
                c.A1 = c.S4 << 8;
                goto block_6;
            }
            c.S3 = c.V0 - 15688u;
            goto block_5;
        block_4:;
            c.V0 = 2147811328u;
            c.S3 = c.V0 - 15676u;
        block_5:;
            c.A0 = c.S5;
            c.A1 = c.S4 << 8;
        block_6:;
            c.A1 = c.S4 | c.A1;
            c.V0 = c.S4 << 16;
            c.A1 = c.A1 | c.V0;
            c.RA = 2147590824u;
            Dispatcher.Call(c, m, 2148013176u);
            c.A0 = c.V0;
            c.V1 = m.ReadU16(c.S3 + 4u);
            c.V0 = m.ReadU16(c.S3 + 6u);
            c.T0 = m.ReadU32(c.SP + 124u);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            c.V1 = c.FP - c.V1;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            c.V0 = c.T0 - c.V0;
            c.V0 = c.V0 << 16;
            c.V1 = c.V1 + c.V0;
            m.WriteU32(c.A0, c.V1);
            c.V0 = m.ReadU32(c.S3);
            m.WriteU32(c.A0 + 4u, c.V0);
            c.V0 = m.ReadU32(c.S3 + 4u);
            m.WriteU32(c.A0 + 8u, c.V0);
            c.A1 = m.ReadU16(c.S3 + 8u);
            c.A0 = c.S5;
            c.A1 = c.A1 | 32u;
            c.RA = 2147590916u;
            Dispatcher.Call(c, m, 2147998276u);
            // As in mode 2, the flanking pair needs argument 7 to be zero.
            if (c.S6 != 0u) {
                c.S1 = c.SP + 64u;
                goto block_27;
            }
            c.S1 = c.SP + 64u;
            c.A0 = c.S1;
            c.A1 = c.S5;
            c.A2 = c.FP + 16u;
            c.V0 = 6u;
            c.A3 = m.ReadU32(c.SP + 124u);
            c.T0 = m.ReadU32(c.SP + 140u);
            c.S0 = 10u;
            m.WriteU32(c.SP + 16u, c.V0);
            m.WriteU32(c.SP + 20u, c.S0);
            m.WriteU32(c.SP + 24u, c.T0);
            c.RA = 2147590968u;
            Dispatcher.Call(c, m, 2147924552u);
            c.A0 = c.S1;
            c.A1 = c.S5;
            c.A2 = c.FP - 16u;
            c.A3 = m.ReadU32(c.SP + 124u);
            c.T0 = m.ReadU32(c.SP + 140u);
            c.V0 = 4294967290u;
            m.WriteU32(c.SP + 16u, c.V0);
            m.WriteU32(c.SP + 20u, c.S0);
            m.WriteU32(c.SP + 24u, c.T0);
            c.RA = 2147591008u;
            Dispatcher.Call(c, m, 2147924552u);
            c.A0 = c.S5;
            c.A1 = 32u;
            goto block_26;
        block_7:;
            c.V1 = c.S2 - 1u;
        block_8:;
            // The compare is unsigned, so S2-1 is below 8 only for S2 from 1 to 8; negative
            // indices wrap to large values and skip the table.
            c.V0 = c.V1 < 8u ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = 2147614720u;
            } else {
                c.V0 = 2147614720u;
                c.V0 = c.V0 + 11612u;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                // Reads a code address from an 8-word table indexed by S2-1 and matches it against
                // the case addresses. Each case loads a different byte from record offsets 10 to
                // 17 into A1.
                c.V0 = m.ReadU32(c.V1);
                uint target = c.V0;
                if (target <= 2147591100u) {
                    if (target <= 2147591076u) {
                        if (target == 2147591064u) {
                            goto block_9;
                        }
                        if (target == 2147591076u) {
                            goto block_10;
                        }
                    } else {
                        if (target == 2147591088u) {
                            goto block_11;
                        }
                        if (target == 2147591100u) {
                            goto block_12;
                        }
                    }
                } else {
                    if (target == 2147591112u) {
                        goto block_13;
                    }
                    if (target == 2147591124u) {
                        goto block_14;
                    }
                    if (target == 2147591136u) {
                        goto block_15;
                    }
                    if (target == 2147591148u) {
                        goto block_16;
                    }
                }
                Dispatcher.Call(c, m, c.V0);
                return;
            block_9:;
                c.A1 = m.ReadU8(c.S1 + 10u);
                goto block_17;
            block_10:;
                c.A1 = m.ReadU8(c.S1 + 11u);
                goto block_17;
            block_11:;
                c.A1 = m.ReadU8(c.S1 + 13u);
                goto block_17;
            block_12:;
                c.A1 = m.ReadU8(c.S1 + 12u);
                goto block_17;
            block_13:;
                c.A1 = m.ReadU8(c.S1 + 14u);
                goto block_17;
            block_14:;
                c.A1 = m.ReadU8(c.S1 + 15u);
                goto block_17;
            block_15:;
                c.A1 = m.ReadU8(c.S1 + 17u);
                goto block_17;
            block_16:;
                c.A1 = m.ReadU8(c.S1 + 16u);
            }
        block_17:;
            // Reads the mode word again to decide how A1 (the table byte, or 0) maps to a 12-byte
            // entry.
            c.A0 = m.ReadU32(c.S1);
            c.V0 = 1u;
            if (c.A0 == c.V0) {
                c.V1 = c.A0;
            } else {
                c.V1 = c.A0;
                c.V0 = (int)c.A0 < (int)2u ? 1u : 0u;
                if (c.V0 != 0u) {
                    if (c.A0 == 0u) {
                        c.A0 = c.S5;
                        goto block_18;
                    }
                    c.A0 = c.S5;
                    c.A1 = c.S4 << 8;
                    goto block_24;
                }
                c.V0 = 2u;
                if (c.V1 == c.V0) {
                    c.A0 = c.S5;
                    goto block_20;
                }
                // Modes other than 0, 1 and 2 (3 has already left) skip the lookup and keep the
                // default S3 from the prologue.
                c.A0 = c.S5;
                c.A1 = c.S4 << 8;
                goto block_24;
            block_18:;
                c.V1 = 2147811328u;
                c.V1 = c.V1 - 15652u;
                c.V0 = c.A1 << 1;
                c.V0 = c.V0 + c.V1;
                // Mode 0: the signed halfword at A1*2 in a table gives an index, which is
                // multiplied by 12 (doubled plus itself, then times 4) and added to a base to give
                // S3. Index 5 gives offset 60.
                c.V0 = (uint)(int)(short)m.ReadU16(c.V0);
                c.V1 = c.V0 << 1;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 2;
                c.V0 = 2147811328u;
                c.V0 = c.V0 - 16060u;
                goto block_21;
            }
            // Mode 1: bytes below 128 use the same halfword lookup as mode 0. Values of 128 or
            // more go first to 2147586696 as A0, and that result, times 12, offsets a different
            // base.
            c.V0 = (int)c.A1 < (int)128u ? 1u : 0u;
            if (c.V0 != 0u) {
                c.V1 = 2147811328u;
            } else {
                c.V1 = 2147811328u;
                c.A0 = c.A1;
                c.RA = 2147591284u;
                Dispatcher.Call(c, m, 2147586696u);
                c.V1 = c.V0 << 1;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 2;
                c.V0 = 2147811328u;
                c.V0 = c.V0 - 15796u;
                goto block_19;
            }
            c.V1 = c.V1 - 15652u;
            c.V0 = c.A1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)(int)(short)m.ReadU16(c.V0);
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 2;
            c.V0 = 2147811328u;
            c.V0 = c.V0 - 16060u;
        block_19:;
            c.S3 = c.V1 + c.V0;
            // The extra pair in mode 1 runs only when argument 7 is 1 or 2 (S6-1 unsigned below 2)
            // and the row index is 1 (S2 xor 1 equals 0).
            c.V1 = c.S6 - 1u;
            c.V1 = c.V1 < 2u ? 1u : 0u;
            c.V0 = c.S2 ^ 1u;
            c.V0 = c.V0 < 1u ? 1u : 0u;
            c.V1 = c.V1 & c.V0;
            if (c.V1 == 0u) {
                c.S2 = c.SP + 64u;
                goto block_22;
            }
            c.S2 = c.SP + 64u;
            c.A0 = c.S2;
            c.A1 = c.S5;
            c.A2 = c.FP + 16u;
            c.V0 = 6u;
            c.T0 = m.ReadU32(c.SP + 124u);
            c.S0 = 10u;
            m.WriteU32(c.SP + 16u, c.V0);
            m.WriteU32(c.SP + 20u, c.S0);
            // Here the high-half value is raised by 13 for both flanking calls. The call with 32
            // runs before the main entry is written, unlike on row 0.
            c.S1 = c.T0 + 13u;
            c.T0 = m.ReadU32(c.SP + 140u);
            c.A3 = c.S1;
            m.WriteU32(c.SP + 24u, c.T0);
            c.RA = 2147591432u;
            Dispatcher.Call(c, m, 2147924552u);
            c.A0 = c.S2;
            c.A1 = c.S5;
            c.A2 = c.FP - 16u;
            c.A3 = c.S1;
            c.T0 = m.ReadU32(c.SP + 140u);
            c.V0 = 4294967290u;
            m.WriteU32(c.SP + 16u, c.V0);
            m.WriteU32(c.SP + 20u, c.S0);
            m.WriteU32(c.SP + 24u, c.T0);
            c.RA = 2147591472u;
            Dispatcher.Call(c, m, 2147924552u);
            c.A0 = c.S5;
            c.A1 = 32u;
            c.RA = 2147591484u;
            Dispatcher.Call(c, m, 2147998276u);
            c.A0 = c.S5;
            goto block_23;
        block_20:;
            // Mode 2: A1 goes through 2147586640, and the result indexes another halfword table,
            // again scaled by 12.
            c.A0 = c.A1;
            c.S0 = 2147811328u;
            c.S0 = c.S0 - 15620u;
            c.RA = 2147591508u;
            Dispatcher.Call(c, m, 2147586640u);
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.S0;
            c.V0 = (uint)(int)(short)m.ReadU16(c.V0);
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 2;
            c.V0 = 2147811328u;
            c.V0 = c.V0 - 15916u;
        block_21:;
            c.S3 = c.V1 + c.V0;
        block_22:;
            c.A0 = c.S5;
        block_23:;
            c.A1 = c.S4 << 8;
        // Shared tail: the same byte replication, packing and entry copy as the row-0 paths,
        // ending in the call with the entry's +8 halfword OR 32.
        block_24:;
            c.A1 = c.S4 | c.A1;
            c.V0 = c.S4 << 16;
            c.A1 = c.A1 | c.V0;
            c.RA = 2147591572u;
            Dispatcher.Call(c, m, 2148013176u);
            c.A0 = c.V0;
            c.V1 = m.ReadU16(c.S3 + 4u);
            c.V0 = m.ReadU16(c.S3 + 6u);
            c.T0 = m.ReadU32(c.SP + 124u);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            c.V1 = c.FP - c.V1;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            c.V0 = c.T0 - c.V0;
            c.V0 = c.V0 << 16;
            c.V1 = c.V1 + c.V0;
            m.WriteU32(c.A0, c.V1);
            c.V0 = m.ReadU32(c.S3);
            m.WriteU32(c.A0 + 4u, c.V0);
        block_25:;
            c.V0 = m.ReadU32(c.S3 + 4u);
            m.WriteU32(c.A0 + 8u, c.V0);
            c.A1 = m.ReadU16(c.S3 + 8u);
            c.A0 = c.S5;
            c.A1 = c.A1 | 32u;
        block_26:;
            c.RA = 2147591668u;
            Dispatcher.Call(c, m, 2147998276u);
        }
    block_27:;
        // Restores the registers saved by the prologue and releases the 112-byte frame.
        c.RA = m.ReadU32(c.SP + 108u);
        c.FP = m.ReadU32(c.SP + 104u);
        c.S7 = m.ReadU32(c.SP + 100u);
        c.S6 = m.ReadU32(c.SP + 96u);
        c.S5 = m.ReadU32(c.SP + 92u);
        c.S4 = m.ReadU32(c.SP + 88u);
        c.S3 = m.ReadU32(c.SP + 84u);
        c.S2 = m.ReadU32(c.SP + 80u);
        c.S1 = m.ReadU32(c.SP + 76u);
        c.S0 = m.ReadU32(c.SP + 72u);
        c.SP = c.SP + 112u;
    }

    // Function at vram 8001A624
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001A624(CpuContext c, IMemory m) {
        // Allocates a 104-byte frame. A2 is kept in S2, which advances by 26 per row, and also in
        // its home slot SP+112, so the closing call can use the starting value.
        c.SP = c.SP - 104u;
        m.WriteU32(c.SP + 92u, c.S7);
        c.S7 = c.A0;
        m.WriteU32(c.SP + 72u, c.S2);
        m.WriteU32(c.SP + 112u, c.A2);
        c.S2 = c.A2;
        c.A0 = c.SP + 32u;
        m.WriteU32(c.SP + 80u, c.S4);
        c.S4 = c.A1;
        m.WriteU32(c.SP + 96u, c.FP);
        // SP+128 is the caller's seventh argument (caller SP+24). SP+120 and SP+124, arguments 5
        // and 6, are read on each row and passed on.
        c.FP = m.ReadU32(c.SP + 128u);
        c.A1 = 30u;
        m.WriteU32(c.SP + 88u, c.S6);
        c.S6 = c.A3;
        m.WriteU32(c.SP + 100u, c.RA);
        m.WriteU32(c.SP + 84u, c.S5);
        m.WriteU32(c.SP + 76u, c.S3);
        m.WriteU32(c.SP + 68u, c.S1);
        m.WriteU32(c.SP + 64u, c.S0);
        c.RA = 2147591796u;
        // Same record setup as func_80019F44: initialise with 30, force bits 21–22 of +12 to 01,
        // store A0 at +16, then call 2147998336.
        Dispatcher.Call(c, m, 2147921000u);
        c.V1 = 4288610304u;
        c.V1 = c.V1 | 65535u;
        c.A0 = c.SP + 32u;
        c.A1 = 2149318656u;
        c.A1 = c.A1 - 27200u;
        c.S1 = 0u;
        c.V0 = m.ReadU32(c.A0 + 12u);
        c.S5 = c.A0;
        m.WriteU32(c.A0 + 16u, c.S7);
        c.V0 = c.V0 & c.V1;
        c.V1 = 2097152u;
        c.V0 = c.V0 | c.V1;
        m.WriteU32(c.A0 + 12u, c.V0);
        c.RA = 2147591852u;
        Dispatcher.Call(c, m, 2147998336u);
        c.V0 = 2147811328u;
        // S3 walks a word table one entry per row, supplying A1 for each row's call at 2147921332.
        c.S3 = c.V0 - 16140u;
        while (true) {
            // Runs eleven rows, S1 = 0 to 10, which covers the row indices func_80019F44 branches
            // on: 0, 1–8, 9 and 10.
            c.V0 = (int)c.S1 < (int)11u ? 1u : 0u;
            if (c.V0 == 0u) {
                c.T0 = 2147811328u;
                break;
            }
            c.T0 = 2147811328u;
            c.A0 = c.T0 - 16176u;
            c.T0 = 2147811328u;
            c.A1 = c.T0 - 16172u;
            c.A2 = c.S6;
            c.A3 = 128u;
            c.RA = 2147591896u;
            // The return value of this call is stored at record+20 before the row's call at
            // 2147921332.
            Dispatcher.Call(c, m, 2147923272u);
            c.A0 = c.S5;
            c.A2 = c.S4;
            c.A3 = c.S2;
            // S0 is this row's S2 minus 10 and is used by both calls below; S2 then moves on by
            // 26. With A2 = 40 the rows sit at 40, 66, … 300, and func_80019F44 receives 30, 56, …
            // 290.
            c.S0 = c.S2 - 10u;
            c.S2 = c.S2 + 26u;
            m.WriteU32(c.S5 + 20u, c.V0);
            c.V0 = 1u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.A1 = m.ReadU32(c.S3);
            c.S3 = c.S3 + 4u;
            c.RA = 2147591940u;
            Dispatcher.Call(c, m, 2147921332u);
            c.A0 = 2148204544u;
            c.A0 = c.A0 + 5080u;
            c.A1 = c.S7;
            c.A2 = c.S4 - 80u;
            c.T0 = m.ReadU32(c.SP + 120u);
            c.A3 = c.S0;
            m.WriteU32(c.SP + 16u, c.S6);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 28u, c.FP);
            m.WriteU32(c.SP + 24u, c.T0);
            c.RA = 2147591984u;
            // The target 2147589956 is 0x80019F44, which is func_80019F44. Its stack arguments
            // are, in order, this call's A3, the row index, this call's fifth argument and FP
            // (this call's seventh).
            Dispatcher.Call(c, m, 2147589956u);
            c.A0 = 2148204544u;
            c.A0 = c.A0 + 5104u;
            c.A1 = c.S7;
            c.A2 = c.S4 + 80u;
            c.T0 = m.ReadU32(c.SP + 124u);
            c.A3 = c.S0;
            m.WriteU32(c.SP + 16u, c.S6);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 28u, c.FP);
            m.WriteU32(c.SP + 24u, c.T0);
            c.RA = 2147592028u;
            // Mirrors the first call at A1 + 80, using the record at +5104 and this call's sixth
            // argument as the callee's argument 7.
            Dispatcher.Call(c, m, 2147589956u);
            c.S1 = c.S1 + 1u;
            // Polls interrupts once per row.
            Irq.Poll(c, m);
        }
        c.T0 = m.ReadU32(c.SP + 120u);
        // A negative fifth argument skips the closing call. Otherwise the record is patched again,
        // +20 is set to 0xB3060, and 2147921332 is called with A1 and the starting A2 minus 24.
        if ((int)c.T0 < 0) {
            c.A0 = c.SP + 32u;
        } else {
            c.A0 = c.SP + 32u;
            c.A1 = 2149318656u;
            c.A1 = c.A1 - 27184u;
            c.RA = 2147592064u;
            Dispatcher.Call(c, m, 2147998336u);
            c.V0 = 720896u;
            c.V0 = c.V0 | 12384u;
            c.A0 = c.SP + 32u;
            c.A1 = 2149318656u;
            c.A1 = c.A1 - 24170u;
            c.T0 = m.ReadU32(c.SP + 112u);
            c.A2 = c.S4;
            c.A3 = c.T0 - 24u;
            m.WriteU32(c.A0 + 20u, c.V0);
            c.V0 = 1u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.RA = 2147592112u;
            Dispatcher.Call(c, m, 2147921332u);
        }
        c.RA = m.ReadU32(c.SP + 100u);
        c.FP = m.ReadU32(c.SP + 96u);
        c.S7 = m.ReadU32(c.SP + 92u);
        c.S6 = m.ReadU32(c.SP + 88u);
        c.S5 = m.ReadU32(c.SP + 84u);
        c.S4 = m.ReadU32(c.SP + 80u);
        c.S3 = m.ReadU32(c.SP + 76u);
        c.S2 = m.ReadU32(c.SP + 72u);
        c.S1 = m.ReadU32(c.SP + 68u);
        c.S0 = m.ReadU32(c.SP + 64u);
        c.SP = c.SP + 104u;
    }

    // Function at vram 8001A7E0
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001A7E0(CpuContext c, IMemory m) {
        // Stores -1 as halfwords at A0+0 and A0+2 and 0 at A0+4. It then hands the two fixed
        // records used by func_8001A624 (+5080 and +5104) to 2147586940, and finally stores -1 at
        // A0+6.
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        c.A0 = 2148204544u;
        c.A0 = c.A0 + 5080u;
        m.WriteU32(c.SP + 16u, c.S0);
        // S0 is callee-saved, so the -1 it holds survives both calls and is reused for the last
        // halfword.
        c.S0 = unchecked((uint)-1);
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU16(c.S1, (ushort)(c.S0 & 0xFFFF));
        m.WriteU16(c.S1 + 2u, (ushort)(c.S0 & 0xFFFF));
        m.WriteU16(c.S1 + 4u, (ushort)(0u & 0xFFFF));
        c.RA = 2147592208u;
        Dispatcher.Call(c, m, 2147586940u);
        c.A0 = 2148204544u;
        c.A0 = c.A0 + 5104u;
        c.RA = 2147592220u;
        Dispatcher.Call(c, m, 2147586940u);
        m.WriteU16(c.S1 + 6u, (ushort)(c.S0 & 0xFFFF));
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
