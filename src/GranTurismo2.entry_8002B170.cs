/*
 * Runs once per call to lay out one frame of drawing, keyed by a signed 16-bit counter read
 * through the first argument, with the second argument passed as the first argument to most
 * helpers. A mode byte at 0x801D585C+0xA picks the branch. Mode 3 draws a quad and a ramped
 * rectangle. The other modes build a six-entry slot table and then go through a jump table to
 * per-mode row drawing, before a shared rectangle stage. Stages become active once the counter
 * passes fixed thresholds, and most step values are clamped so they stop growing. Stages share
 * state through the stack frame: the block at SP+0x20 that draw calls receive, the slot bytes at
 * SP+0x80, and the pointer at SP+0x9c that earlier stages may replace and the final draw reads.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002B170(CpuContext c, IMemory m) {
            // The 0xC8-byte frame holds outgoing fifth to eighth arguments at 0x10..0x1C and a
            // block at 0x20 that draw calls receive. It also holds a buffer at 0x40, six slot
            // bytes at 0x80..0x85, words passed by address at 0x90/0x94/0x98, a chosen pointer at
            // 0x9c, and saved registers at 0xA0..0xC4. Offsets 0xC8 and 0xCC land in the caller's
            // argument slots.
            c.SP -= 0xc8;
            // 0x801C0000 + 0x6CA0 gives 0x801C6CA0, the starting value of the pointer kept at
            // SP+0x9c. The mode-3 paths add 0x3EB or 0x17E8 to it, and the final draw at counter
            // 150 and above reads it back.
            c.V0 = 0x801C0000u;
            c.V0 += 0x6CA0u;
            // A0 and A1 are parked in the caller's argument slots because both registers are
            // reused as call arguments right away; every later use reloads them from SP+0xc8 and
            // SP+0xcc.
            m.WriteU32(c.SP + 0xc8, c.A0);
            c.A0 = c.SP + 0x20;
            m.WriteU32(c.SP + 0xcc, c.A1);
            c.A1 = 0xffffffff;
            m.WriteU32(c.SP + 0x9c, c.V0);
            c.V0 = 0x801D0000;
            m.WriteU32(c.SP + 0xb4, c.S5);
            // S5 = 0x801D0000 - 0x6720 = 0x801C98E0. From it, FP = 0x801D5DF4 and S6 = 0x801D5DE8.
            // S6+4 and S6+8 are read in mode 3. FP is passed to 0x8005E6B0, and FP+2, FP+0x88 and
            // FP+0x8E are read in the 0x8002B938 branch.
            c.S5 = c.V0 - 0x6720;
            c.V0 = 0xC514;
            m.WriteU32(c.SP + 0xc0, c.FP);
            c.FP = c.S5 + c.V0;
            c.V0 = 0xC508;
            m.WriteU32(c.SP + 0xb8, c.S6);
            c.S6 = c.S5 + c.V0;
            // RA, FP and S0..S7 are saved here and reloaded at L_ret, so the callee-saved
            // registers this routine uses look unchanged to its caller.
            m.WriteU32(c.SP + 0xc4, c.RA);
            m.WriteU32(c.SP + 0xbc, c.S7);
            m.WriteU32(c.SP + 0xb0, c.S4);
            m.WriteU32(c.SP + 0xac, c.S3);
            m.WriteU32(c.SP + 0xa8, c.S2);
            m.WriteU32(c.SP + 0xa4, c.S1);
            m.WriteU32(c.SP + 0xa0, c.S0);
            // Each Dispatcher.Call is preceded by loading RA with the address that follows the
            // call site, the same value a MIPS jump-and-link would leave there.
            c.RA = 0x8002B1D4;
            // The first call receives the local block at SP+0x20 and -1; this sets the block up
            // before any field of it is written.
            Dispatcher.Call(c, m, 0x8006AC68);
            c.S0 = c.SP + 0x20;
            c.A0 = c.S0;
            c.A1 = 0x80090000;
            c.T1 = m.ReadU32(c.SP + 0xcc);
            c.A1 += 0x313c;
            // The second argument is copied into block+0x10, so the helpers that receive only the
            // block still reach it.
            m.WriteU32(c.S0 + 0x10, c.T1);
            c.RA = 0x8002B1F0;
            // 0x8007DA80 is called with the block and 0x8009313C; the same pair is called again
            // before several later draws that reuse the block.
            Dispatcher.Call(c, m, 0x8007DA80);
            c.V1 = 0xFF9F0000u;
            c.V1 |= 0xFFFF;
            c.V0 = m.ReadU32(c.S0 + 0x0C);
            c.T1 = m.ReadU32(c.SP + 0xc8);
            // ANDing with 0xFF9FFFFF clears bits 21 and 22 of block+0xC, and ORing 0x200000 then
            // sets bit 21. Those two bits always end up 01: for example 0x00600000 becomes
            // 0x00200000.
            c.V0 &= c.V1;
            c.V1 = 0x200000;
            c.V0 |= c.V1;
            m.WriteU32(c.S0 + 0x0C, c.V0);
            // The counter is sign-extended from 16 bits; any negative value skips every drawing
            // step and goes straight to the register restore.
            c.A1 = (uint)(int)(short)m.ReadU16(c.T1);
            if ((int)c.A1 < 0) {
                c.A0 = 0x1;
            } else {
                c.A0 = 0x1;
                c.T1 = 0x801D0000u;
                c.T1 += 0x585C;
                // This mode byte is read again after the jump-table handlers to choose the
                // rectangle stage; value 3 keeps control in the branch that follows, and any other
                // value continues at the 0x8002AB60 call further down.
                c.V1 = (uint)(byte)m.ReadU8(c.T1 + 0xA);
                c.V0 = 0x3;
                if (c.V1 == c.V0) {
                    // The word at S6+4 (0x801D5DEC) must equal 1 for the quad and ramp path. Any
                    // other value draws one item with fixed arguments and returns.
                    c.V0 = m.ReadU32(c.S6 + 0x4);
                    if (c.V0 != c.A0) {
                        c.A0 = c.S0;
                    } else {
                        c.A0 = c.S0;
                        c.A0 = m.ReadU32(c.SP + 0xcc);
                        c.RA = 0x8002B254;
                        // 0x8002AB60 receives the second argument; the non-3 modes make the same
                        // call before their own work.
                        Dispatcher.Call(c, m, 0x8002AB60);
                        c.T1 = m.ReadU32(c.SP + 0xc8);
                        c.V0 = (uint)(int)(short)m.ReadU16(c.T1);
                        // S2 = counter - 120 is the step of this stage. A counter of 120 or less
                        // skips to the second ramp; for example, 125 gives step 5.
                        c.S2 = c.V0 - 0x78;
                        if ((int)c.S2 <= 0) {
                            c.T1 = 0x801D0000u;
                        } else {
                            c.T1 = 0x801D0000u;
                            c.T1 += 0x585C;
                            c.A1 = c.T1 + 0x10;
                            c.V0 = 0x80090000;
                            c.S3 = 0;
                            // Defaults for when no threshold test passes: S3 = 0 means no quad is
                            // drawn, S4 is the SP+0x9c pointer plus 0x3EB, and SP+0x90 receives
                            // the word at 0x8002F62C.
                            c.T1 = m.ReadU32(c.SP + 0x9c);
                            c.A0 = m.ReadU32(c.V0 + 0x2E6C);
                            c.S4 = c.T1 + 0x3EB;
                            c.RA = 0x8002B290;
                            // 0x8007830C is called with the word at 0x80092E6C and with
                            // 0x801D586C. Adding 0x44 to its result gives the pointer S0, which is
                            // passed to 0x8003D7B8 and whose byte at +0x30 is compared below.
                            Dispatcher.Call(c, m, 0x8007830C);
                            c.S0 = c.V0 + 0x44;
                            c.A0 = c.S0;
                            c.V0 = 0x80030000;
                            c.V0 = m.ReadU32(c.V0 - 0x9D4);
                            m.WriteU32(c.SP + 0x90, c.V0);
                            // S1 is the word at S6+8. It is compared unsigned against the result
                            // of 0x8003D7B8(S0, n) for n = 4, 3, 2, 1 in turn. Each test that
                            // passes overwrites S3, S4 and the word at SP+0x90, so the last
                            // passing test, the one with the smallest n, decides what is drawn.
                            c.S1 = m.ReadU32(c.S6 + 0x8);
                            c.A1 = 0x4;
                            c.RA = 0x8002B2B4;
                            Dispatcher.Call(c, m, 0x8003D7B8);
                            c.V0 = c.S1 < c.V0 ? 1u : 0u;
                            if (c.V0 == 0) {
                                c.T1 = 0x801D0000u;
                            } else {
                                c.T1 = 0x801D0000u;
                                c.T1 += 0x585C;
                                // The entry address is S5 + 0x1418 + 1640*a + 164*b, where a is
                                // the byte at +0xB and b is the byte at +0xC. The shifts compute
                                // 205a<<3 and 41b<<2. For a=1, b=2 the entry lies 1968 (0x7B0)
                                // bytes past S5+0x1418.
                                c.A0 = (uint)(byte)m.ReadU8(c.T1 + 0xB);
                                c.V1 = c.A0 << 1;
                                c.V1 += c.A0;
                                c.V0 = c.V1 << 4;
                                c.V1 += c.V0;
                                c.V1 = c.V1 << 2;
                                c.V1 += c.A0;
                                c.V1 = c.V1 << 3;
                                c.V1 += 0x1418;
                                c.A0 = (uint)(byte)m.ReadU8(c.T1 + 0xC);
                                c.V1 += c.S5;
                                c.V0 = c.A0 << 2;
                                c.V0 += c.A0;
                                c.V0 = c.V0 << 3;
                                c.V0 += c.A0;
                                c.V0 = c.V0 << 2;
                                c.V1 += c.V0;
                                c.V0 = (uint)(sbyte)m.ReadU8(c.V1 + 0x1);
                                // A nonzero signed byte at entry+1 rules out the n=4 choice even
                                // when the first comparison passed.
                                if (c.V0 != 0) {
                                    c.A0 = c.S0;
                                    goto L_CheckTier3;
                                }
                                c.A0 = c.S0;
                                // The n=4 choice also needs the byte at entry+2, plus one, to
                                // equal the byte at S0+0x30. For example, 4 passes against 5,
                                // while 5 against 5 fails.
                                c.V0 = (uint)m.ReadU8(c.V1 + 0x2);
                                c.V1 = (uint)m.ReadU8(c.S0 + 0x30);
                                c.V0 += 0x1;
                                if (c.V0 != c.V1) {
                                    c.V0 = 0x80060000;
                                    goto L_CheckTier3;
                                }
                                c.V0 = 0x80060000;
                                // The n=4 choice sets record pointer 0x8005B1B0, pointer SP+0x9c
                                // value + 0x17E8, and the word from 0x8002F628. The four record
                                // pointers chosen here and below sit 12 bytes apart, which covers
                                // the fields +0..+9 that the quad code reads.
                                c.S3 = c.V0 - 0x4E50;
                                c.V0 = 0x80030000;
                                c.T1 = m.ReadU32(c.SP + 0x9c);
                                c.V0 = m.ReadU32(c.V0 - 0x9D8);
                                c.S4 = c.T1 + 0x17E8;
                                m.WriteU32(c.SP + 0x90, c.V0);
                            }
                            c.A0 = c.S0;
                            // This point is reached both by the gotos above, with A0 already
                            // holding S0, and by falling through when the n=4 comparison fails.
                            L_CheckTier3:
                            c.A1 = 0x3;
                            c.RA = 0x8002B354;
                            Dispatcher.Call(c, m, 0x8003D7B8);
                            c.V0 = c.S1 < c.V0 ? 1u : 0u;
                            if (c.V0 == 0) {
                                c.V0 = 0x80060000;
                            } else {
                                c.V0 = 0x80060000;
                                // The n=3 choice sets record 0x8005B1A4, pointer 0x801C703C and
                                // the word at 0x8002F628, the same word n=4 uses.
                                c.S3 = c.V0 - 0x4E5C;
                                c.V1 = 0x801C0000;
                                c.V0 = 0x80030000;
                                c.V0 = m.ReadU32(c.V0 - 0x9D8);
                                c.S4 = c.V1 + 0x703C;
                                m.WriteU32(c.SP + 0x90, c.V0);
                            }
                            c.A0 = c.S0;
                            c.A1 = 0x2;
                            c.RA = 0x8002B384;
                            Dispatcher.Call(c, m, 0x8003D7B8);
                            c.V0 = c.S1 < c.V0 ? 1u : 0u;
                            if (c.V0 == 0) {
                                c.V0 = 0x80060000;
                            } else {
                                c.V0 = 0x80060000;
                                // The n=2 choice sets record 0x8005B198, pointer 0x801C7051 and
                                // the word at 0x8002F624.
                                c.S3 = c.V0 - 0x4E68;
                                c.V1 = 0x801C0000;
                                c.V0 = 0x80030000;
                                c.V0 = m.ReadU32(c.V0 - 0x9DC);
                                c.S4 = c.V1 + 0x7051;
                                m.WriteU32(c.SP + 0x90, c.V0);
                            }
                            c.A0 = c.S0;
                            c.A1 = 0x1;
                            c.RA = 0x8002B3B4;
                            Dispatcher.Call(c, m, 0x8003D7B8);
                            c.V0 = c.S1 < c.V0 ? 1u : 0u;
                            if (c.V0 == 0) {
                                c.V0 = 0x80060000;
                            } else {
                                c.V0 = 0x80060000;
                                // The n=1 choice sets record 0x8005B18C, pointer 0x801C7065 and
                                // the word at 0x8002F620.
                                c.S3 = c.V0 - 0x4E74;
                                c.V1 = 0x801C0000;
                                c.V0 = 0x80030000;
                                c.V0 = m.ReadU32(c.V0 - 0x9E0);
                                c.S4 = c.V1 + 0x7065;
                                m.WriteU32(c.SP + 0x90, c.V0);
                            }
                            // From here S5 no longer holds the base address; it holds the constant
                            // 1, used for the S2 comparison and as a stack argument.
                            c.S5 = 0x1;
                            if (c.S2 != c.S5) {
                                c.V0 = (uint)((int)c.S2 < 13 ? 1 : 0);
                            } else {
                                c.V0 = (uint)((int)c.S2 < 13 ? 1 : 0);
                                c.A0 = 0x3;
                                c.RA = 0x8002B3EC;
                                // 0x80060840(3) runs only when the step is exactly 1, that is when
                                // the counter equals 121.
                                Dispatcher.Call(c, m, 0x80060840);
                                c.V0 = (uint)((int)c.S2 < 13 ? 1 : 0);
                            }
                            if (c.V0 == 0) {
                                // The step is capped at 12, so every counter from 132 upward
                                // behaves like 132.
                                c.S2 = 0xc;
                            }
                            c.A0 = 0x80030000;
                            c.A0 -= 0x9E4;
                            c.A1 = c.SP + 0x90;
                            c.A2 = c.S2;
                            c.A3 = 0xc;
                            c.RA = 0x8002B414;
                            // 0x8006B548 receives the table at 0x8002F61C, the address of the word
                            // at SP+0x90, the step S2 and the step count 12. Its result is stored
                            // into block+0x14 below.
                            Dispatcher.Call(c, m, 0x8006B548);
                            c.S1 = c.SP + 0x20;
                            c.A0 = c.S1;
                            c.A1 = c.S4;
                            c.A2 = 0xA0;
                            c.A3 = 0xCE;
                            m.WriteU32(c.S1 + 0x14, c.V0);
                            c.V0 = 0xffffffff;
                            // The value -1 at SP+0x10 is the fifth argument of 0x8006ADB4, which
                            // draws the S4 pointer at (160, 206) using the block.
                            m.WriteU32(c.SP + 0x10, c.V0);
                            c.RA = 0x8002B438;
                            Dispatcher.Call(c, m, 0x8006ADB4);
                            c.A0 = c.S1;
                            c.A1 = 0x80090000;
                            c.A1 += 0x3130;
                            c.RA = 0x8002B448;
                            // The block is reset with 0x8009313C again after the draw, so the next
                            // draw starts from the same setup.
                            Dispatcher.Call(c, m, 0x8007DA80);
                            c.S0 = c.SP + 0x40;
                            c.A1 = m.ReadU32(c.S6 + 0x8);
                            c.A0 = c.S0;
                            c.RA = 0x8002B458;
                            // 0x80068734 fills the buffer at SP+0x40 from the word at S6+8, the
                            // same value that was compared in the threshold tests.
                            Dispatcher.Call(c, m, 0x80068734);
                            c.A0 = c.S1;
                            c.A1 = c.S0;
                            c.A2 = 0xA0;
                            c.A3 = 0xB2;
                            c.V0 = 0x8;
                            m.WriteU32(c.SP + 0x10, c.V0);
                            c.V0 = 0x7;
                            m.WriteU32(c.SP + 0x14, c.V0);
                            m.WriteU32(c.SP + 0x18, c.S5);
                            m.WriteU32(c.SP + 0x1c, 0);
                            c.RA = 0x8002B484;
                            // 0x8006B49C draws the buffer at (160, 178) with stack arguments 8, 7,
                            // 1 and 0.
                            Dispatcher.Call(c, m, 0x8006B49C);
                            // A zero S3 means no threshold choice was made, so the quad is
                            // skipped.
                            if (c.S3 == 0) {
                                c.V0 = 0x2AAA0000u;
                            } else {
                                c.V0 = 0x2AAA0000u;
                                // These lines divide 16*S2 by 12 using the multiply-high constant
                                // 0x2AAAAAAB. HI is about x/6, shifting right by 1 gives x/12, and
                                // subtracting the sign bit rounds toward zero. S2 = 12 gives 192
                                // -> 16, S2 = 3 gives 4, and S2 = 1 gives 1, so the 12-step value
                                // becomes a 1..16 step.
                                c.V0 |= 0xAAAB;
                                c.V1 = c.S2 << 4;
                                long product = (long)(int)c.V1 * (int)c.V0;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.V1 = (uint)((int)c.V1 >> 0x1F);
                                // The record's signed 16-bit value at +6 is halved with rounding
                                // toward zero: adding the sign bit before the shift makes 33 give
                                // 16 and -33 give -16.
                                c.V0 = (uint)m.ReadU16(c.S3 + 0x6);
                                c.S0 = 0x10;
                                c.V0 = c.V0 << 0x10;
                                c.T0 = c.HI;
                                c.A0 = (uint)((int)c.T0 >> 0x1);
                                c.S2 = c.A0 - c.V1;
                                c.A0 = (uint)((int)c.V0 >> 0x10);
                                c.V0 = c.V0 >> 0x1F;
                                c.A0 += c.V0;
                                c.V1 = 0x80030000;
                                c.V1 -= 0xA18;
                                c.V0 = c.S0 - c.S2;
                                c.V0 += c.V1;
                                // The byte table at 0x8002F5E8 is read at index 16 - S2 here and
                                // at index S2 below. Each byte is multiplied by the half value.
                                // The first product shifted right by 7 becomes S4; the second
                                // shifted right by 8 becomes S1.
                                c.V0 = (uint)m.ReadU8(c.V0 + 0x0);
                                c.A0 = (uint)((int)c.A0 >> 0x1);
                                product = (long)(int)c.V0 * (int)c.A0;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.V1 = c.S2 + c.V1;
                                c.T0 = c.LO;
                                c.V0 = (uint)m.ReadU8(c.V1 + 0x0);
                                product = (long)(int)c.V0 * (int)c.A0;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.A1 = 0x80030000;
                                c.A1 -= 0xA04;
                                c.A3 = c.S0;
                                c.A2 = c.S2;
                                c.A0 = 0x80030000;
                                c.A0 -= 0x9FC;
                                c.S4 = (uint)((int)c.T0 >> 0x7);
                                c.V1 = c.LO;
                                c.S1 = (uint)((int)c.V1 >> 0x8);
                                c.RA = 0x8002B518;
                                // 0x8006B548 is called with table 0x8002F604, data at 0x8002F5FC,
                                // step S2 and step count 16.
                                Dispatcher.Call(c, m, 0x8006B548);
                                if (c.S2 != c.S0) {
                                    c.A1 = c.V0;
                                } else {
                                    // At the last step (S2 == 16) the helper result is discarded,
                                    // and the word at 0x8002F600 is passed instead.
                                    c.A1 = c.V0;
                                    c.V0 = 0x80030000;
                                    c.V0 = m.ReadU32(c.V0 - 0xA00);
                                    c.A1 = c.V0;
                                }
                                c.S0 = (uint)m.ReadU16(c.S3 + 0x4);
                                c.A0 = m.ReadU32(c.SP + 0xcc);
                                c.S0 = c.S0 << 0x10;
                                // The record's value at +4 is halved by an arithmetic shift, which
                                // rounds down: 33 gives 16 and -33 gives -17.
                                c.S0 = (uint)((int)c.S0 >> 0x11);
                                c.RA = 0x8002B544;
                                // 0x8007E864 returns in V0 a pointer to a record whose corner
                                // fields are filled below.
                                Dispatcher.Call(c, m, 0x8007E864);
                                // The corners are centred on (160, 110). The top pair is inset by
                                // S1 and the bottom pair pushed out by S1, with half-height S4.
                                // With half width 16, S1 = 4 and S4 = 10, the corners are
                                // (148,100) at +4, (172,100) at +0xC, (140,120) at +0x14 and
                                // (180,120) at +0x1C.
                                c.V1 = 0xA0;
                                c.V1 -= c.S0;
                                c.A0 = c.V1 + c.S1;
                                c.V1 -= c.S1;
                                c.S0 += 0xA0;
                                m.WriteU16(c.V0 + 0x14, (ushort)c.V1);
                                c.V1 = c.S0 - c.S1;
                                c.S0 += c.S1;
                                m.WriteU16(c.V0 + 0xC, (ushort)c.V1);
                                c.V1 = 0x6E;
                                c.V1 -= c.S4;
                                m.WriteU16(c.V0 + 0xE, (ushort)c.V1);
                                m.WriteU16(c.V0 + 0x6, (ushort)c.V1);
                                c.V1 = c.S4 + 0x6E;
                                m.WriteU16(c.V0 + 0x4, (ushort)c.A0);
                                m.WriteU16(c.V0 + 0x1C, (ushort)c.S0);
                                m.WriteU16(c.V0 + 0x1E, (ushort)c.V1);
                                m.WriteU16(c.V0 + 0x16, (ushort)c.V1);
                                // The byte pairs at +8, +0x10, +0x18 and +0x20 span the record's
                                // rectangle: origin (u, v) from bytes +0 and +1, far edges u +
                                // byte[+4] - 1 and v + byte[+6] - 1. For example, u = 16 with
                                // width 32 gives a far edge of 47.
                                c.V1 = (uint)m.ReadU8(c.S3 + 0x0);
                                m.WriteU8(c.V0 + 0x18, (byte)c.V1);
                                m.WriteU8(c.V0 + 0x8, (byte)c.V1);
                                c.V1 = (uint)m.ReadU8(c.S3 + 0x0);
                                c.A0 = (uint)m.ReadU8(c.S3 + 0x4);
                                c.V1 += c.A0;
                                c.V1 -= 0x1;
                                m.WriteU8(c.V0 + 0x20, (byte)c.V1);
                                m.WriteU8(c.V0 + 0x10, (byte)c.V1);
                                c.V1 = (uint)m.ReadU8(c.S3 + 0x1);
                                m.WriteU8(c.V0 + 0x11, (byte)c.V1);
                                m.WriteU8(c.V0 + 0x9, (byte)c.V1);
                                c.V1 = (uint)m.ReadU8(c.S3 + 0x1);
                                c.A0 = (uint)m.ReadU8(c.S3 + 0x6);
                                c.V1 += c.A0;
                                c.V1 -= 0x1;
                                m.WriteU8(c.V0 + 0x21, (byte)c.V1);
                                m.WriteU8(c.V0 + 0x19, (byte)c.V1);
                                // The u16 at +0xA is copied from record+2, and +0x12 is copied
                                // from record+8 with bit 0x20 set.
                                c.V1 = (uint)m.ReadU16(c.S3 + 0x2);
                                m.WriteU16(c.V0 + 0xA, (ushort)c.V1);
                                c.V1 = (uint)m.ReadU16(c.S3 + 0x8);
                                c.V1 |= 0x20;
                                m.WriteU16(c.V0 + 0x12, (ushort)c.V1);
                            }
                        }
                        // The second ramp runs for mode 3 with S6+4 equal to 1 whether or not the
                        // quad stage was active. Its step is counter - 90, and a counter of 90 or
                        // less returns.
                        c.T1 = m.ReadU32(c.SP + 0xc8);
                        c.V0 = (uint)(int)(short)m.ReadU16(c.T1);
                        c.S2 = c.V0 - 0x5A;
                        if ((int)c.S2 <= 0) {
                            c.V0 = (uint)((int)c.S2 < 17 ? 1 : 0);
                            goto L_ret;
                        }
                        c.V0 = (uint)((int)c.S2 < 17 ? 1 : 0);
                        if (c.V0 != 0) {
                            c.V1 = c.S2 << 2;
                        } else {
                            c.V1 = c.S2 << 2;
                            // The step is capped at 16, so the value 4*S2 stays within 64.
                            c.S2 = 0x10;
                            c.V1 = c.S2 << 2;
                        }
                        // 4*S2 is placed in each of the three low bytes: counter 100 gives step 10
                        // and 0x282828. L_FadeRect then adds top byte 2, giving 0x02282828.
                        c.A1 = c.S2 << 0xa;
                        c.A1 = c.V1 | c.A1;
                        c.V0 = c.S2 << 0x12;
                        goto L_FadeRect;
                    }
                    // This path is taken when S6+4 is not 1. It stores 0x6E at block+0x14 and
                    // draws the SP+0x9c pointer plus 0x3EB at (160, 160) with a fifth argument of
                    // 0, then returns without any rectangle.
                    c.A2 = 0xA0;
                    c.A3 = c.A2;
                    c.T1 = m.ReadU32(c.SP + 0x9c);
                    c.V0 = 0x6E;
                    c.A1 = c.T1 + 0x3EB;
                    m.WriteU32(c.A0 + 0x14, c.V0);
                    m.WriteU32(c.SP + 0x10, 0);
                    c.RA = 0x8002B65C;
                    Dispatcher.Call(c, m, 0x8006ADB4);
                    goto L_ret;
                }
                c.A0 = m.ReadU32(c.SP + 0xcc);
                c.S3 = 0;
                c.RA = 0x8002B670;
                Dispatcher.Call(c, m, 0x8002AB60);
                c.A2 = 0xA0;
                c.A3 = 0xD8;
                c.T1 = m.ReadU32(c.SP + 0xc8);
                c.A1 = m.ReadU32(c.SP + 0xcc);
                c.A0 = c.T1 + 0x2;
                c.RA = 0x8002B688;
                // 0x8002A630 receives the first argument plus 2, the second argument, and (160,
                // 216).
                Dispatcher.Call(c, m, 0x8002A630);
                // S7 = -1 and S3 = 0 are the values the row helpers receive when no slot is found.
                c.S7 = 0xffffffff;
                c.T1 = 0x801D0000;
                c.T1 += 0x585C;
                c.V1 = c.S7;
                c.S1 = 0x5;
                c.V0 = c.SP + 0x85;
                // S4, the byte at 0x801D585C+0x5A, is the number of rows the handlers draw.
                c.S4 = (uint)m.ReadU8(c.T1 + 0x5A);
                do {
                    // This loop writes 0xFF to the six bytes from SP+0x85 down to SP+0x80, so a
                    // slot that is never filled reads as -1.
                    m.WriteU8(c.V0, (byte)c.V1);
                    c.S1 = c.S1 - 0x1;
                    if ((int)c.S1 < 0) break;
                    c.V0 = c.V0 - 0x1;
                    Irq.Poll(c, m);
                } while (true);
                c.V0 = c.V0 - 0x1;
                c.S1 = 0;
                c.V0 = 0x800B0000;
                // Six records 2880 (0xB40) bytes apart are scanned, starting at 0x800A9688, and
                // the signed byte at record+0x77C is read. A value v in 1..6 stores the record
                // index into slot v-1. Zero or negative values wrap to large unsigned numbers and
                // are skipped. When two records share a value, the later record wins. For example,
                // record 2 holding 1 sets slot 0 to 2.
                c.A3 = c.V0 - 0x6AFC;
                c.A2 = c.SP + 0x80;
                c.A1 = 0x184;
                do {
                    c.V0 = (uint)((int)c.S1 < 6 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.A0 = c.A1 + c.A3;
                        break;
                    }
                    c.A0 = c.A1 + c.A3;
                    c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 0x77C);
                    c.V1 = c.V0 - 0x1;
                    c.V0 = (uint)(c.V1 < 6u ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = c.A2 + c.V1;
                    } else {
                        c.V0 = c.A2 + c.V1;
                        m.WriteU8(c.V0 + 0x0, (byte)c.S1);
                    }
                    c.A1 = c.A1 + 0xB40;
                    c.S1 = c.S1 + 0x1;
                    Irq.Poll(c, m);
                } while (true);
                // The first slot holding a nonnegative index wins. If none does, control goes to
                // L_NoEntry with S3 = 0 and S7 = -1.
                c.S1 = 0;
                c.V1 = c.SP + 0x80;
                do {
                    c.V0 = (uint)((int)c.S1 < 6 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = c.V1 + c.S1;
                        goto L_NoEntry;
                    }
                    c.V0 = c.V1 + c.S1;
                    c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 0x0);
                    if ((int)c.V0 >= 0) {
                        c.V0 = c.SP + c.S1;
                        break;
                    }
                    c.V0 = c.SP + c.S1;
                    c.S1 = c.S1 + 0x1;
                    Irq.Poll(c, m);
                } while (true);
                c.A0 = 0x800B0000;
                c.A0 -= 0x6B00;
                c.T1 = 0x801D0000;
                c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 0x80);
                c.T1 = c.T1 + 0x585C;
                // j*3, then <<4 minus j*3, gives 45j, and <<6 gives 2880j. So the base 0x800A9500
                // + 2880j + 0x188 reaches the same record the scan read for index j.
                c.V1 = c.V0 << 1;
                c.V1 = c.V1 + c.V0;
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 6;
                c.A0 = c.A0 + c.V0;
                c.A0 = c.A0 + 0x188;
                c.V0 = (uint)m.ReadU8(c.T1 + 0xF);
                // S3 = min(signed u16 at record+0x634, byte at 0x801D585C+0xF plus 1). For
                // example, 5 against a byte of 2 gives 3. S7 takes the word at record+0x7AC.
                c.S3 = (uint)(int)(short)m.ReadU16(c.A0 + 0x634);
                c.S7 = m.ReadU32(c.A0 + 0x7AC);
                c.S2 = c.V0 + 0x1;
                c.V0 = (uint)((int)c.S2 < (int)c.S3 ? 1 : 0);
                if (c.V0 == 0) {
                    c.T1 = 0x801D0000u;
                    goto L_SelectMode;
                }
                c.T1 = 0x801D0000u;
                c.S3 = c.S2;
                L_NoEntry:
                c.T1 = 0x801D0000u;
                L_SelectMode:
                c.T1 += 0x585C;
                c.V1 = (uint)m.ReadU8(c.T1 + 0xA);
                // A mode below 12 selects a word from the table at 0x8002F248 at offset mode*4. A
                // mode of 12 or more skips the table and reaches L_8002BA90.
                c.V0 = (uint)(c.V1 < 0xcu ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 0x80030000;
                } else {
                    c.V0 = 0x80030000;
                    c.V0 -= 0xDB8;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = m.ReadU32(c.V1 + 0x0);
                    uint match_0 = c.V0;
                    // Each known target address maps to a label in this method. Any other address
                    // is handed to the dispatcher, and this method returns right after.
                    if (match_0 == 0x8002B7B0) goto L_8002B7B0;
                    if (match_0 == 0x8002B8A4) goto L_8002B8A4;
                    if (match_0 == 0x8002B938) goto L_8002B938;
                    if (match_0 == 0x8002BA90) goto L_8002BA90;
                    if (match_0 == 0x8002BAF8) goto L_8002BAF8;
                    Dispatcher.Call(c, m, c.V0);
                    return;
                    L_8002B7B0:
                    if (c.S4 == 0) {
                        c.S1 = 0;
                    } else {
                        c.S1 = 0;
                        c.S6 = c.SP + 0x80;
                        c.S5 = c.SP + 0x20;
                        c.FP = 0x1;
                        c.S0 = 0xBE;
                        // Row i starts at counter 190 + 16i and receives counter minus that start
                        // as its step. The first row that has not started ends the loop early. For
                        // example, counter 215 draws rows 0 and 1 and stops at row 2 with step -7.
                        while (true) {
                            c.T1 = m.ReadU32(c.SP + 0xc8);
                            c.V0 = (uint)(int)(short)m.ReadU16(c.T1);
                            c.S2 = c.V0 - c.S0;
                            if ((int)c.S2 < 0) {
                                c.A1 = c.S2;
                                goto L_RowsDone;
                            }
                            c.A1 = c.S2;
                            c.A2 = c.S1;
                            c.S0 = c.S0 + 0x10;
                            c.V0 = c.S6 + c.S1;
                            c.A0 = m.ReadU32(c.SP + 0xcc);
                            c.A3 = (uint)(sbyte)m.ReadU8(c.V0 + 0x0);
                            c.S1 = c.S1 + 0x1;
                            m.WriteU32(c.SP + 0x10, c.S3);
                            m.WriteU32(c.SP + 0x14, c.S7);
                            m.WriteU32(c.SP + 0x18, c.S5);
                            m.WriteU32(c.SP + 0x1c, c.FP);
                            c.RA = 0x8002B810;
                            // 0x8002ACE0 receives the second argument, step, row index and slot
                            // byte, plus stack arguments S3, S7, the block and 1.
                            Dispatcher.Call(c, m, 0x8002ACE0);
                            c.V0 = (uint)((int)c.S1 < (int)c.S4 ? 1 : 0);
                            if (c.V0 == 0) break;
                            Irq.Poll(c, m);
                        }
                    }
                    // Both exits arrive at L_RowsDone with the counter in V0: the loop exit still
                    // holds it from its own read, and the normal end reads it again here.
                    c.T1 = m.ReadU32(c.SP + 0xc8);
                    c.V0 = (uint)(int)(short)m.ReadU16(c.T1);
                    L_RowsDone:
                    c.S2 = c.V0 - 0xEE;
                    if ((int)c.S2 < 0) {
                        c.V0 = 0x801C0000;
                        goto L_8002BAF8;
                    }
                    c.V0 = 0x801C0000;
                    // The drawn pointer is 0x801C7814, moved 0x17 bytes on when slot 0 holds a
                    // nonzero index. The word 0x00144080 is stored at SP+0x94 for the next helper
                    // call.
                    c.S1 = c.V0 + 0x7814;
                    c.V0 = 0x140000;
                    c.V1 = (uint)(sbyte)m.ReadU8(c.SP + 0x80);
                    c.V0 = c.V0 | 0x4080;
                    if (c.V1 != 0) {
                        m.WriteU32(c.SP + 0x94, c.V0);
                        c.S1 = c.S1 + 0x17;
                    } else {
                        m.WriteU32(c.SP + 0x94, c.V0);
                    }
                    c.V0 = (uint)((int)c.S2 < 9 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.A0 = 0x80030000;
                    } else {
                        c.A0 = 0x80030000;
                        // The step is capped at 8 to match the step count of 8 passed to
                        // 0x8006B548.
                        c.S2 = 0x8;
                    }
                    c.A0 = c.A0 - 0x9FC;
                    c.A1 = c.SP + 0x94;
                    c.A2 = c.S2;
                    c.A3 = 0x8;
                    c.RA = 0x8002B878;
                    Dispatcher.Call(c, m, 0x8006B548);
                    c.S0 = c.SP + 0x20;
                    c.A0 = c.S0;
                    c.A1 = 0x80090000;
                    c.A1 += 0x313c;
                    // The helper result goes to block+0x14; the block is then reset and the
                    // pointer is drawn at (160, 180).
                    m.WriteU32(c.S0 + 0x14, c.V0);
                    c.RA = 0x8002B890;
                    Dispatcher.Call(c, m, 0x8007DA80);
                    c.A0 = c.S0;
                    c.A1 = c.S1;
                    c.A2 = 0xA0;
                    c.A3 = 0xB4;
                    goto L_DrawHeader;
                    L_8002B8A4:
                    c.T1 = m.ReadU32(c.SP + 0xc8);
                    c.V0 = (uint)(int)(short)m.ReadU16(c.T1);
                    // This handler draws no rows: from counter 190 it draws 0x801C84AA, or
                    // 0x801C84BC when slot 0 is nonzero, at (160, 140), with the same step limit
                    // of 8.
                    c.S2 = c.V0 - 0xBE;
                    if ((int)c.S2 < 0) {
                        c.V0 = 0x140000;
                        goto L_8002BAF8;
                    }
                    c.V0 = 0x140000;
                    c.V0 = c.V0 | 0x4080;
                    c.V1 = 0x801D0000;
                    c.A0 = (uint)(sbyte)m.ReadU8(c.SP + 0x80);
                    c.S1 = c.V1 - 0x7B56;
                    if (c.A0 == 0) {
                        m.WriteU32(c.SP + 0x98, c.V0);
                    } else {
                        m.WriteU32(c.SP + 0x98, c.V0);
                        c.S1 = c.S1 + 0x12;
                    }
                    c.V0 = (uint)((int)c.S2 < 9 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.A0 = 0x80030000;
                    } else {
                        c.A0 = 0x80030000;
                        c.S2 = 0x8;
                    }
                    c.A0 = c.A0 - 0x9FC;
                    c.A1 = c.SP + 0x98;
                    c.A2 = c.S2;
                    c.A3 = 0x8;
                    c.RA = 0x8002B900;
                    Dispatcher.Call(c, m, 0x8006B548);
                    c.S0 = c.SP + 0x20;
                    c.A0 = c.S0;
                    c.A1 = 0x80090000;
                    c.A1 += 0x313c;
                    m.WriteU32(c.S0 + 0x14, c.V0);
                    c.RA = 0x8002B918;
                    Dispatcher.Call(c, m, 0x8007DA80);
                    c.A0 = c.S0;
                    c.A1 = c.S1;
                    c.A2 = 0xA0;
                    c.A3 = 0x8C;
                    // The two handlers share this draw with a fifth argument of 0 and then go to
                    // the rectangle stage.
                    L_DrawHeader:
                    m.WriteU32(c.SP + 0x10, 0);
                    c.RA = 0x8002B930;
                    Dispatcher.Call(c, m, 0x8006ADB4);
                    c.T1 = 0x801D0000u;
                    goto L_ModeFade;
                    L_8002B938:
                    c.V0 = (uint)(int)(short)m.ReadU16(c.FP + 0x2);
                    c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                    c.V0 = c.V0 ^ 0x1;
                    if (c.V0 != 0) {
                        c.T1 = m.ReadU32(c.SP + 0xc8);
                        c.V0 = (uint)(int)(short)m.ReadU16(c.T1);
                        c.V0 = (uint)((int)c.V0 < 442 ? 1 : 0);
                        if (c.V0 != 0) {
                            c.V0 = 0x801C0000;
                        } else {
                            c.V0 = 0x801C0000;
                            c.V0 += 0x78C6;
                            // From counter 442 the pointer 0x801C78C6 replaces the one at SP+0x9c,
                            // which the final draw reads. 0x8005E6B0 then receives FP and the slot
                            // table before any row is drawn.
                            m.WriteU32(c.SP + 0x9c, c.V0);
                            c.A0 = c.FP;
                            c.S0 = c.SP + 0x80;
                            c.A1 = c.S0;
                            c.RA = 0x8002B984;
                            Dispatcher.Call(c, m, 0x8005E6B0);
                            c.S1 = 0;
                            c.S5 = c.S0;
                            c.S3 = c.SP + 0x20;
                            c.S6 = 0x80030000;
                            // Rows start at 442 + 16i. Each row passes the signed byte at FP +
                            // slot + 0x88 and the word at 0x8002F610 to 0x8002AF8C, and the step
                            // is not capped. A row that has not started exits through L_8002BAF8;
                            // running out of rows exits through L_ModeFade, and both end in the
                            // same code.
                            c.S0 = 0x1BA;
                            c.V0 = (uint)((int)c.S1 < (int)c.S4 ? 1 : 0);
                            while (true) {
                                if (c.V0 == 0) {
                                    c.T1 = 0x801D0000u;
                                    goto L_ModeFade;
                                }
                                c.T1 = 0x801D0000u;
                                c.T1 = m.ReadU32(c.SP + 0xc8);
                                c.V0 = (uint)(int)(short)m.ReadU16(c.T1);
                                c.S2 = c.V0 - c.S0;
                                if ((int)c.S2 < 0) {
                                    c.A1 = c.S2;
                                    goto L_8002BAF8;
                                }
                                c.A1 = c.S2;
                                c.A2 = c.S1;
                                c.S0 = c.S0 + 0x10;
                                c.V0 = c.S5 + c.S1;
                                c.A3 = (uint)(sbyte)m.ReadU8(c.V0 + 0x0);
                                c.A0 = m.ReadU32(c.SP + 0xcc);
                                c.V0 = c.FP + c.A3;
                                c.V1 = (uint)(sbyte)m.ReadU8(c.V0 + 0x88);
                                c.V0 = m.ReadU32(c.S6 - 0x9F0);
                                c.S1 = c.S1 + 0x1;
                                m.WriteU32(c.SP + 0x14, c.S3);
                                m.WriteU32(c.SP + 0x18, c.V0);
                                m.WriteU32(c.SP + 0x10, c.V1);
                                c.RA = 0x8002B9F4;
                                Dispatcher.Call(c, m, 0x8002AF8C);
                                c.V0 = (uint)((int)c.S1 < (int)c.S4 ? 1 : 0);
                                Irq.Poll(c, m);
                            }
                        }
                        c.V0 = (uint)(int)(short)m.ReadU16(c.T1);
                        c.V0 = (uint)((int)c.V0 < 316 ? 1 : 0);
                        if (c.V0 != 0) {
                            c.V0 = 0x801C0000;
                        } else {
                            c.V0 = 0x801C0000;
                            // For counters 316..441 the pointer becomes 0x801C78D7 and rows start
                            // at 316. Each row reads the byte at FP + slot + 0x8E and the word at
                            // 0x8002F614, and there is no 0x8005E6B0 call. Counters below 316
                            // continue at L_8002BA90.
                            c.V0 += 0x78D7;
                            m.WriteU32(c.SP + 0x9c, c.V0);
                            c.S1 = 0;
                            c.S5 = c.SP + 0x80;
                            c.S3 = c.SP + 0x20;
                            c.S6 = 0x80030000;
                            c.S0 = 0x13C;
                            c.V0 = (uint)((int)c.S1 < (int)c.S4 ? 1 : 0);
                            while (true) {
                                if (c.V0 == 0) {
                                    c.T1 = 0x801D0000u;
                                    goto L_ModeFade;
                                }
                                c.T1 = 0x801D0000u;
                                c.T1 = m.ReadU32(c.SP + 0xc8);
                                c.V0 = (uint)(int)(short)m.ReadU16(c.T1);
                                c.S2 = c.V0 - c.S0;
                                if ((int)c.S2 < 0) {
                                    c.A1 = c.S2;
                                    goto L_8002BAF8;
                                }
                                c.A1 = c.S2;
                                c.A2 = c.S1;
                                c.S0 = c.S0 + 0x10;
                                c.V0 = c.S5 + c.S1;
                                c.A3 = (uint)(sbyte)m.ReadU8(c.V0 + 0x0);
                                c.A0 = m.ReadU32(c.SP + 0xcc);
                                c.V0 = c.FP + c.A3;
                                c.V1 = (uint)(sbyte)m.ReadU8(c.V0 + 0x8E);
                                c.V0 = m.ReadU32(c.S6 - 0x9EC);
                                c.S1 = c.S1 + 0x1;
                                m.WriteU32(c.SP + 0x14, c.S3);
                                m.WriteU32(c.SP + 0x18, c.V0);
                                m.WriteU32(c.SP + 0x10, c.V1);
                                c.RA = 0x8002BA88;
                                Dispatcher.Call(c, m, 0x8002AF8C);
                                c.V0 = (uint)((int)c.S1 < (int)c.S4 ? 1 : 0);
                                Irq.Poll(c, m);
                            }
                        }
                    }
                }
                // This handler matches the 0x8002B7B0 rows, starting at 190 with 16 between rows,
                // except that the last stack argument is 0 and no stage follows the rows.
                L_8002BA90:
                if (c.S4 == 0) {
                    c.S1 = 0;
                } else {
                    c.S1 = 0;
                    c.S6 = c.SP + 0x80;
                    c.S5 = c.SP + 0x20;
                    c.S0 = 0xBE;
                    while (true) {
                        c.T1 = m.ReadU32(c.SP + 0xc8);
                        c.V0 = (uint)(int)(short)m.ReadU16(c.T1);
                        c.S2 = c.V0 - c.S0;
                        if ((int)c.S2 < 0) {
                            c.A1 = c.S2;
                            break;
                        }
                        c.A1 = c.S2;
                        c.A2 = c.S1;
                        c.S0 = c.S0 + 0x10;
                        c.V0 = c.S6 + c.S1;
                        c.A0 = m.ReadU32(c.SP + 0xcc);
                        c.A3 = (uint)(sbyte)m.ReadU8(c.V0 + 0x0);
                        c.S1 = c.S1 + 0x1;
                        m.WriteU32(c.SP + 0x10, c.S3);
                        m.WriteU32(c.SP + 0x14, c.S7);
                        m.WriteU32(c.SP + 0x18, c.S5);
                        m.WriteU32(c.SP + 0x1c, 0);
                        c.RA = 0x8002BAEC;
                        Dispatcher.Call(c, m, 0x8002ACE0);
                        c.V0 = (uint)((int)c.S1 < (int)c.S4 ? 1 : 0);
                        if (c.V0 == 0) break;
                        Irq.Poll(c, m);
                    }
                }
                L_8002BAF8:
                c.T1 = 0x801D0000u;
                L_ModeFade:
                c.T1 = c.T1 + 0x585C;
                c.A1 = (uint)(byte)m.ReadU8(c.T1 + 0xA);
                c.V0 = 0x1;
                // Modes 1 and 6..11 get the full rectangle. Modes 0, 2..5 and 12 or more get the
                // partial one. Mode 3 never gets here, because its branch ends at L_ret or
                // L_FadeRect.
                if (c.A1 != c.V0) {
                    if (c.A1 == 0) {
                        c.V0 = (uint)((int)c.A1 < 12 ? 1 : 0);
                        goto L_PartialFade;
                    }
                    c.V0 = (uint)((int)c.A1 < 12 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = (uint)((int)c.A1 < 6 ? 1 : 0);
                        goto L_PartialFade;
                    }
                    c.V0 = (uint)((int)c.A1 < 6 ? 1 : 0);
                    if (c.V0 != 0) {
                        goto L_PartialFade;
                    }
                }
                c.T1 = m.ReadU32(c.SP + 0xc8);
                c.V0 = (uint)(int)(short)m.ReadU16(c.T1);
                // The step is counter - 158, capped at 16. A counter of 158 or less returns
                // without a rectangle.
                c.S2 = c.V0 - 0x9E;
                if ((int)c.S2 <= 0) {
                    c.V0 = (uint)((int)c.S2 < 17 ? 1 : 0);
                    goto L_ret;
                }
                c.V0 = (uint)((int)c.S2 < 17 ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = c.S2 << 1;
                } else {
                    c.V0 = c.S2 << 1;
                    c.S2 = 0x10;
                    c.V0 = c.S2 << 1;
                }
                // V0 = 3*S2, and the shifts place 6*S2 in each of the three low bytes. Step 16
                // gives 96 per byte, so A1 becomes 0x02606060 once top byte 2 is added.
                c.V0 = c.V0 + c.S2;
                c.V1 = c.V0 << 1;
                c.A1 = c.V0 << 9;
                c.A1 = c.V1 | c.A1;
                c.V0 = c.V0 << 17;
                L_FadeRect:
                c.A1 = c.A1 | c.V0;
                c.V0 = 2 << 24;
                c.A0 = m.ReadU32(c.SP + 0xcc);
                c.A1 = c.A1 | c.V0;
                c.RA = 0x8002BB7C;
                // 0x8007D024 receives the second argument and the packed value, and returns a
                // record whose four u16 fields get (0, 0, 320, 240). 0x8007DA44 is then called
                // with 0x40.
                Dispatcher.Call(c, m, 0x8007D024);
                c.V1 = c.V0;
                c.A1 = 0x40;
                c.A0 = m.ReadU32(c.SP + 0xcc);
                c.V0 = 0x140;
                m.WriteU16(c.V1 + 0x4, (ushort)c.V0);
                c.V0 = 0xF0;
                m.WriteU16(c.V1 + 0x0, (ushort)0);
                m.WriteU16(c.V1 + 0x2, (ushort)0);
                m.WriteU16(c.V1 + 0x6, (ushort)c.V0);
                c.RA = 0x8002BBA4;
                Dispatcher.Call(c, m, 0x8007DA44);
                goto L_ret;
                L_PartialFade:
                c.T1 = m.ReadU32(c.SP + 0xc8);
                c.V0 = (uint)(int)(short)m.ReadU16(c.T1);
                // The partial path uses the same step, counter - 158 capped at 16, but packs 4*S2
                // per byte. It fills (0, 50, 320, 190) instead of the full size.
                c.S2 = c.V0 - 0x9E;
                if ((int)c.S2 <= 0) {
                    c.V0 = (uint)((int)c.S2 < 17 ? 1 : 0);
                } else {
                    c.V0 = (uint)((int)c.S2 < 17 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V1 = c.S2 << 2;
                    } else {
                        c.V1 = c.S2 << 2;
                        c.S2 = 0x10;
                        c.V1 = c.S2 << 2;
                    }
                    c.A1 = c.S2 << 10;
                    c.A1 = c.V1 | c.A1;
                    c.V0 = c.S2 << 18;
                    c.A1 = c.A1 | c.V0;
                    c.V0 = 2 << 24;
                    c.A0 = m.ReadU32(c.SP + 0xcc);
                    c.A1 = c.A1 | c.V0;
                    c.RA = 0x8002BBF8;
                    Dispatcher.Call(c, m, 0x8007D024);
                    c.V1 = c.V0;
                    c.A1 = 0x40;
                    c.A0 = m.ReadU32(c.SP + 0xcc);
                    c.V0 = 0x32;
                    m.WriteU16(c.V1 + 0x2, (ushort)c.V0);
                    c.V0 = 0x140;
                    m.WriteU16(c.V1 + 0x4, (ushort)c.V0);
                    c.V0 = 0xBE;
                    m.WriteU16(c.V1 + 0x0, (ushort)0);
                    m.WriteU16(c.V1 + 0x6, (ushort)c.V0);
                    c.RA = 0x8002BC24;
                    Dispatcher.Call(c, m, 0x8007DA44);
                    // The counter pointer is reloaded because T1 was overwritten above; the path
                    // with a step of zero or less still holds it from its entry.
                    c.T1 = m.ReadU32(c.SP + 0xc8);
                }
                c.V0 = (uint)(int)(short)m.ReadU16(c.T1);
                c.V0 = (uint)((int)c.V0 < 150 ? 1 : 0);
                // From counter 150, a record with 0x80 gets (0, 48, 320, 2). Then the block is
                // reset and 0x000A376F is put at block+0x14. The SP+0x9c pointer is drawn at (160,
                // 46), and a record with 0 gets (0, 0, 320, 48).
                if (c.V0 == 0) {
                    c.A0 = m.ReadU32(c.SP + 0xcc);
                    c.A1 = 0x80;
                    c.RA = 0x8002BC4C;
                    Dispatcher.Call(c, m, 0x8007D024);
                    c.V1 = c.V0;
                    c.A0 = c.SP + 0x20;
                    c.A1 = 0x80090000;
                    c.A1 += 0x313c;
                    c.S1 = 0x30;
                    c.S0 = 0x140;
                    c.V0 = 0x2;
                    m.WriteU16(c.V1 + 0x0, (ushort)0);
                    m.WriteU16(c.V1 + 0x2, (ushort)c.S1);
                    m.WriteU16(c.V1 + 0x4, (ushort)c.S0);
                    m.WriteU16(c.V1 + 0x6, (ushort)c.V0);
                    c.RA = 0x8002BC7C;
                    Dispatcher.Call(c, m, 0x8007DA80);
                    c.V0 = 0xA0000;
                    c.V0 |= 0x376F;
                    c.A0 = c.SP + 0x20;
                    c.A2 = 0xA0;
                    c.A1 = m.ReadU32(c.SP + 0x9c);
                    c.A3 = 0x2E;
                    m.WriteU32(c.A0 + 0x14, c.V0);
                    m.WriteU32(c.SP + 0x10, 0);
                    c.RA = 0x8002BCA0;
                    Dispatcher.Call(c, m, 0x8006ADB4);
                    c.A0 = m.ReadU32(c.SP + 0xcc);
                    c.A1 = 0;
                    c.RA = 0x8002BCAC;
                    Dispatcher.Call(c, m, 0x8007D024);
                    c.V1 = c.V0;
                    m.WriteU16(c.V1 + 0x0, (ushort)0);
                    m.WriteU16(c.V1 + 0x2, (ushort)0);
                    m.WriteU16(c.V1 + 0x4, (ushort)c.S0);
                    m.WriteU16(c.V1 + 0x6, (ushort)c.S1);
                }
            }
            L_ret:
            c.RA = m.ReadU32(c.SP + 0xc4);
            c.FP = m.ReadU32(c.SP + 0xc0);
            c.S7 = m.ReadU32(c.SP + 0xbc);
            c.S6 = m.ReadU32(c.SP + 0xb8);
            c.S5 = m.ReadU32(c.SP + 0xb4);
            c.S4 = m.ReadU32(c.SP + 0xb0);
            c.S3 = m.ReadU32(c.SP + 0xac);
            c.S2 = m.ReadU32(c.SP + 0xa8);
            c.S1 = m.ReadU32(c.SP + 0xa4);
            c.S0 = m.ReadU32(c.SP + 0xa0);
            c.SP += 0xc8;
        }
    }
}
