/*
 * Runs one step of a mode-driven handler over a fixed state record in memory.
 * gt2_main_task033_setter gives a record at A0 its starting values. gt2_main_task033 takes a code
 * byte in A0 and an input block pointer in A1, then chooses a branch from the record's mode byte
 * at +354 through word tables held in memory. The branches update record fields and move a pointer
 * held in S2, which starts as the word at +124. Most of them end by storing that pointer at +128
 * and, unless bit 32 of the flags word at +136 is set, passing it to the routine at 0x8007c744.
 * The entry_ methods repeat the code from single table targets through the shared epilogue, and
 * they depend on the 40-byte frame and the S1, S2, S3, S4 and A0 values set up by
 * gt2_main_task033's prologue.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using static Recompiled.GranTurismo2;

namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Sets the record at A0 to its starting state. The word at +124 gets 2148073472+952 and
        /// +128 gets 4 less (2148073472+948). +132 is cleared, and the bytes at +350, +351 and +358
        /// become 1 (from V1). Every other listed byte, including the mode byte at +354, becomes 0.
        /// The stores hit separate addresses and nothing is read, so their order does not matter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task033_setter(CpuContext c, IMemory m) {
            c.V1 = 1;
            c.V0 = 2148073472u;
            c.V0 += 952;
            m.WriteU32((c.A0 + 124), c.V0);
            c.V0 -= 4;
            m.WriteU8((c.A0 + 116), 0);
            m.WriteU8((c.A0 + 354), 0);
            m.WriteU8((c.A0 + 351), (byte)c.V1);
            m.WriteU32((c.A0 + 128), c.V0);
            m.WriteU32((c.A0 + 132), 0);
            m.WriteU8((c.A0 + 358), (byte)c.V1);
            m.WriteU8((c.A0 + 355), 0);
            m.WriteU8((c.A0 + 350), (byte)c.V1);
            m.WriteU8((c.A0 + 360), 0);
            m.WriteU8((c.A0 + 348), 0);
            m.WriteU8((c.A0 + 349), 0);
            m.WriteU8((c.A0 + 361), 0);
            m.WriteU8((c.A0 + 353), 0);
        }

        /// <summary>
        /// Takes a code in A0, of which only the low byte is used, and an input block pointer in
        /// A1. The block's first two words are copied to +140 and +144, and its bytes 1, 2, 4 and 5
        /// feed single branches. Only codes 2 and 5 go past the common setup; any other code
        /// returns right after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task033(CpuContext c, IMemory m) {
            c.A2 = c.A1;
            c.A1 = c.A0;
            // S1 is the fixed record this handler works on, at 2149515264+1296.
            c.A0 = 2149515264u;
            c.A0 += 1296;
            // Opens a 40-byte frame with S0 to S4 and RA saved at SP+16..36. Every exit through
            // L21, and every entry_ method, restores them from these same slots.
            c.SP -= 40;
            m.WriteU32((c.SP + 20), c.S1);
            c.S1 = c.A0;
            c.V0 = 2u;
            m.WriteU32((c.SP + 28), c.S3);
            c.S3 = c.A2;
            m.WriteU32((c.SP + 36), c.RA);
            m.WriteU32((c.SP + 32), c.S4);
            m.WriteU32((c.SP + 24), c.S2);
            m.WriteU32((c.SP + 16), c.S0);
            // S4 is a copy of the flags word at +136, and S2 is the pointer word at +124. Branches
            // test S4 bits and step S2 down by 4 or 8 before L20 writes it back to +128.
            c.S4 = m.ReadU32((c.S1 + 136));
            c.S2 = m.ReadU32((c.S1 + 124));
            c.A1 &= 255;
            // The byte at +358 is set to 2 on every call, before the code is checked.
            m.WriteU8((c.S1 + 358), (byte)c.V0);
            c.V1 = m.ReadU32(c.S3);
            c.V0 = m.ReadU32((c.S3 + 4));
            // A0 now holds the input block's first word, and its bits (16, 2, 64, 32, 16385) steer
            // the branches below.
            c.A0 = c.V1;
            m.WriteU32((c.S1 + 144), c.V0);
            c.V0 = 2u;
            m.WriteU32((c.S1 + 140), c.V1);
            c.V1 = m.ReadU8((c.S1 + 354));
            // Code 2 goes to L9 with V1 still the raw mode byte. Code 5 continues with V1 reduced
            // by 6.
            if (c.A1 == c.V0) {
                c.V0 = 5u;
                goto L9;
            }
            c.V0 = 5u;
            if (c.A1 != c.V0) {
                c.V1 -= 6;
                goto L21;
            }
            c.V1 -= 6;
            // The unsigned compare also catches modes below 6, because the subtraction wraps them
            // to a huge value, so any mode outside 6..27 goes to L5. For mode 10, V1 becomes 4 and
            // the index becomes 16, so the target word is read from 2148073472+760+16.
            c.V0 = (c.V1 < 22u) ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 2148073472u;
                goto L5;
            }
            c.V0 = 2148073472u;
            c.V0 += 760;
            c.V1 <<= 2;
            c.V1 += c.V0;
            c.V0 = m.ReadU32(c.V1);
            // Each table word is a code address, and the known ones map to labels here. Any other
            // address is handed to the dispatcher, and this method then returns without running
            // its own epilogue.
            switch (c.V0) {
                case 0x8007cb40: goto L0;
                case 0x8007cb4c: goto L1;
                case 0x8007cb60: goto L2;
                case 0x8007cb7c: goto L4;
                case 0x8007cb94: goto L5;
                case 0x8007cc40: goto L10;
                case 0x8007cc70: goto L11;
                case 0x8007ccfc: goto L12;
                case 0x8007cd64: goto L13;
                case 0x8007cd74: goto L14;
                case 0x8007cd8c: goto L15;
                case 0x8007cdac: goto L18;
                default: Dispatcher.Call(c, m, c.V0); return;
            }
// Resets the pointer to 2148073472+948, the value the setter stores at +128.
L0: // 0x8007cb40
            c.V0 = 2148073472u;
            c.S2 = c.V0 + 948;
            goto L19;
// The pointer moves back 4 either way. Input bit 16 then leads to the call at L8; without it, the
// flag-32 test at L20 runs.
L1: // 0x8007cb4c
            c.V0 = c.A0 & 16;
            if (c.V0 != 0) {
                c.S2 -= 4;
                goto L8;
            }
            c.S2 -= 4;
            c.V0 = c.S4 & 32;
            goto L20;
// Input bit 16 goes to L8. Otherwise the pointer moves back 4 only when input bit 2 is set.
L2: // 0x8007cb60
            c.V0 = c.A0 & 16;
            if (c.V0 != 0) {
                c.V0 = c.A0 & 2;
                goto L8;
            }
            c.V0 = c.A0 & 2;
            if (c.V0 == 0) {
                c.V0 = c.S4 & 32;
                goto L20;
            }
            c.V0 = c.S4 & 32;
L3:
            c.S2 -= 4;
            goto L19;
// When both bits of 16385 are set in the input word, byte +360 becomes 1 before the shared L5
// tests.
L4: // 0x8007cb7c
            c.V1 = c.A0 & 16385;
            c.V0 = 16385u;
            if (c.V1 != c.V0) {
                c.V0 = c.A0 & 16;
                goto L6;
            }
            c.V0 = c.A0 & 16;
            c.V0 = 1u;
            m.WriteU8((c.S1 + 360), (byte)c.V0);
// Input bit 16 goes to L8. Otherwise, with flag bit 32768 the pointer steps back 4, and without it
// the pointer is replaced by 2148073472+980 (L7).
L5: // 0x8007cb94
            c.V0 = c.A0 & 16;
L6:
            if (c.V0 != 0) {
                c.V0 = c.S4 & 32768;
                goto L8;
            }
            c.V0 = c.S4 & 32768;
            if (c.V0 != 0) {
                c.S2 -= 4;
                goto L19;
            }
            c.S2 -= 4;
            c.V0 = 2148073472u;
L7:
            c.S2 = c.V0 + 980;
            goto L19;
// Calls 0x8007ca58 with the record and exits without storing S2, so +128 keeps its old value on
// this path.
L8:
            c.A0 = c.S1;
            c.RA = 0x8007cbbc;
            Dispatcher.Call(c, m, 0x8007ca58);
            goto L21;
// On the code 2 path, four flag and input bit pairs are tested in order. The first match moves the
// pointer (back 4 at L3, or to 2148073472+980 at L7) and skips the mode table. The matches are
// flag 64 with input bit 2 clear, flag 128 with input bit 64 set, flag 256 with input bit 2 clear,
// and flag 512 with input bit 32 clear.
L9:
            c.V0 = c.S4 & 64;
            if (c.V0 == 0) {
                c.V0 = c.A0 & 2;
            } else {
                c.V0 = c.A0 & 2;
                if (c.V0 == 0) {
                    Irq.Poll(c, m);
                    goto L3;
                }
            }
            c.V0 = c.S4 & 128;
            if (c.V0 == 0) {
                c.V0 = c.A0 & 64;
            } else {
                c.V0 = c.A0 & 64;
                if (c.V0 != 0) {
                    Irq.Poll(c, m);
                    goto L3;
                }
            }
            c.V0 = c.S4 & 256;
            if (c.V0 == 0) {
                c.V0 = c.A0 & 2;
            } else {
                c.V0 = c.A0 & 2;
                if (c.V0 == 0) {
                    c.V0 = 2148073472u;
                    Irq.Poll(c, m);
                    goto L7;
                }
                c.V0 = 2148073472u;
            }
            c.V0 = c.S4 & 512;
            if (c.V0 == 0) {
                c.V0 = c.A0 & 32;
            } else {
                c.V0 = c.A0 & 32;
                if (c.V0 == 0) {
                    Irq.Poll(c, m);
                    goto L3;
                }
            }
            // Only when none match is the mode looked up, in a second table at 2148073472+848 that
            // covers modes 3..27. Mode 3 reads entry 0, and modes outside that range go to L18.
            c.V1 -= 3;
            c.V0 = (c.V1 < 25u) ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 2148073472u;
                goto L18;
            }
            c.V0 = 2148073472u;
            c.V0 += 848;
            c.V1 <<= 2;
            c.V1 += c.V0;
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0) {
                case 0x8007cc40: goto L10;
                case 0x8007cc70: goto L11;
                case 0x8007ccfc: goto L12;
                case 0x8007cd64: goto L13;
                case 0x8007cd74: goto L14;
                case 0x8007cd8c: goto L15;
                case 0x8007cdac: goto L18;
                default: Dispatcher.Call(c, m, c.V0); return;
            }
// Stores input byte 1 at +120, then maps input bytes 1 and 2 through the byte table at
// 2148073472+2340 into +348 and +349. It then clears the halfword at +16 and applies the pointer
// without stepping it.
L10: // 0x8007cc40
            c.V0 = 2148073472u;
            c.V1 = m.ReadU8((c.S3 + 1));
            c.A0 = m.ReadU8((c.S3 + 2));
            c.V0 += 2340;
            m.WriteU8((c.S1 + 120), (byte)c.V1);
            c.V1 += c.V0;
            c.V1 = m.ReadU8((c.V1));
            c.A0 += c.V0;
            m.WriteU8((c.S1 + 348), (byte)c.V1);
            c.V0 = m.ReadU8((c.A0));
            m.WriteU8((c.S1 + 349), (byte)c.V0);
            goto L17;
// Advances the counter byte at +120 as two decimal digits held in nibbles. It adds 1, but if the
// low nibble would reach 10 it adds 7 instead, so 0x19 becomes 0x20 rather than 0x1A. A1, the
// table byte for the old counter, chooses which two-byte slot at +148 receives input bytes 1 and
// 2: slot A1-1, or, when A1 is 0, the slot numbered by +349.
L11: // 0x8007cc70
            c.V0 = 2148073472u;
            c.V0 += 2340;
            c.A3 = m.ReadU8((c.S1 + 120));
            c.T2 = m.ReadU8((c.S3 + 1));
            c.A0 = m.ReadU8((c.S3 + 2));
            c.T1 = m.ReadU8((c.S1 + 349));
            c.T0 = c.A3 + 1;
            c.V0 = c.A3 + c.V0;
            c.V1 = c.T0 & 15;
            c.V1 = ((int)c.V1 < 10) ? 1u : 0u;
            c.A1 = m.ReadU8((c.V0));
            if (c.V1 == 0) {
                c.T0 = c.A3 + 7;
            }
            m.WriteU8((c.S1 + 120), (byte)c.T0);
            if (c.A1 != 0) {
                c.V0 = c.A1 - 1;
            } else {
                c.V0 = c.A1 - 1;
                c.V0 = c.T1;
            }
            c.V0 <<= 1;
            c.V0 = c.S1 + c.V0;
            m.WriteU8((c.V0 + 148), (byte)c.T2);
            if (c.A1 != 0) {
                m.WriteU8((c.V0 + 149), (byte)c.A0);
            } else {
                m.WriteU8((c.V0 + 149), (byte)c.A0);
                // A zero table byte sets +361 and clears bit 32 in S4, so L20 will call
                // 0x8007c744, and control then goes to L18. Only the register copy changes; the
                // word at +136 in memory keeps the bit.
                c.V0 = 1u;
                m.WriteU8((c.S1 + 361), (byte)c.V0);
                c.V0 = 0xffffffdfu;
                c.S4 &= c.V0;
                goto L18;
            }
            // If +349's value is below A1, control goes straight to L18. Otherwise the pointer
            // steps back 4 and +16 is cleared, and when the two values are equal the counter at
            // +120 is also reset to 0.
            c.V0 = ((int)c.T1 < (int)c.A1) ? 1u : 0u;
            if (c.V0 != 0) {
                goto L18;
            }
            if (c.A1 != c.T1) {
                goto L16;
            }
            m.WriteU8((c.S1 + 120), 0);
            goto L16;
// Saves the old word at +96 in S0, then calls 0x8007c36c with the input block. The V0 result is
// stored at +96, with input bytes 4 and 5 stored at +100 and +101. An unchanged result bumps the
// count byte at +102; for example, a count going from 10 to 11 fails the below-11 test and sends
// control to L8.
L12: // 0x8007ccfc
            c.S0 = m.ReadU32((c.S1 + 96));
            c.A0 = c.S3;
            c.RA = 0x8007cd08;
            Dispatcher.Call(c, m, 0x8007c36c);
            c.V1 = m.ReadU8((c.S3 + 4));
            m.WriteU8((c.S1 + 100), (byte)c.V1);
            c.V1 = m.ReadU8((c.S3 + 5));
            m.WriteU32((c.S1 + 96), c.V0);
            if (c.S0 != c.V0) {
                m.WriteU8((c.S1 + 101), (byte)c.V1);
            } else {
                m.WriteU8((c.S1 + 101), (byte)c.V1);
                c.V0 = m.ReadU8((c.S1 + 102));
                c.V0 += 1;
                m.WriteU8((c.S1 + 102), (byte)c.V0);
                c.V0 = c.V0 & 255;
                c.V0 = (c.V0 < 11u) ? 1u : 0u;
                if (c.V0 == 0) {
                    Irq.Poll(c, m);
                    goto L8;
                }
            }
            // A result below the word at +72, compared unsigned, moves the pointer back 8 bytes
            // before L18.
            c.V0 = m.ReadU32((c.S1 + 96));
            c.V1 = m.ReadU32((c.S1 + 72));
            c.V0 = (c.V0 < c.V1) ? 1u : 0u;
            if (c.V0 == 0) {
                goto L18;
            }
            c.S2 -= 8;
            goto L18;
// Sets +355 and +357 to 1 and exits without calling 0x8007ca18 or writing +128.
L13: // 0x8007cd64
            c.V0 = 1u;
            m.WriteU8((c.S1 + 355), (byte)c.V0);
            m.WriteU8((c.S1 + 357), (byte)c.V0);
            goto L21;
// Clears +352, +362 and the count at +102, sets +355 to 2, and then goes to L18.
L14: // 0x8007cd74
            c.V0 = 2u;
            m.WriteU8((c.S1 + 352), 0);
            m.WriteU8((c.S1 + 362), 0);
            m.WriteU8((c.S1 + 355), (byte)c.V0);
            m.WriteU8((c.S1 + 102), 0);
            goto L18;
// Clears +355 and +353, sets +362 to 1, and then goes to L18.
L15: // 0x8007cd8c
            c.V0 = 1u;
            m.WriteU8((c.S1 + 355), 0);
            m.WriteU8((c.S1 + 362), (byte)c.V0);
            m.WriteU8((c.S1 + 353), 0);
            goto L18;
L16:
            c.S2 -= 4;
L17:
            m.WriteU16((c.S1 + 16), 0);
            goto L19;
// Calls 0x8007ca18 with the record. A nonzero V0 ends the call with +128 unchanged.
L18: // 0x8007cdac
            c.A0 = c.S1;
            c.RA = 0x8007cdb4;
            Dispatcher.Call(c, m, 0x8007ca18);
            if (c.V0 != 0) {
                goto L21;
            }
L19:
            c.V0 = c.S4 & 32;
// V0 holds flag bit 32 here on every path that arrives. +128 always receives S2, and 0x8007c744 is
// called with the record and the new pointer only when the bit is clear.
L20:
            if (c.V0 != 0) {
                m.WriteU32((c.S1 + 128), c.S2);
            } else {
                m.WriteU32((c.S1 + 128), c.S2);
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.RA = 0x8007cdd4;
                Dispatcher.Call(c, m, 0x8007c744);
            }
L21:
            c.RA = m.ReadU32((c.SP + 36));
            c.S4 = m.ReadU32((c.SP + 32));
            c.S3 = m.ReadU32((c.SP + 28));
            c.S2 = m.ReadU32((c.SP + 24));
            c.S1 = m.ReadU32((c.SP + 20));
            c.S0 = m.ReadU32((c.SP + 16));
            c.SP += 40;
            return;
        }

        /// <summary>
        /// Repeats label L0 through L19 and the epilogue of gt2_main_task033. It needs that
        /// method's frame and its S1 and S4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007CB40(CpuContext c, IMemory m) {
            c.V0 = 2148073472u;
            c.S2 = c.V0 + 948;
            c.V0 = c.S4 & 32;
            if (c.V0 != 0) {
                m.WriteU32((c.S1 + 128), c.S2);
            } else {
                m.WriteU32((c.S1 + 128), c.S2);
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.RA = 0x8007cdd4;
                Dispatcher.Call(c, m, 0x8007c744);
            }
            c.RA = m.ReadU32((c.SP + 36));
            c.S4 = m.ReadU32((c.SP + 32));
            c.S3 = m.ReadU32((c.SP + 28));
            c.S2 = m.ReadU32((c.SP + 24));
            c.S1 = m.ReadU32((c.SP + 20));
            c.S0 = m.ReadU32((c.SP + 16));
            c.SP += 40;
        }

        /// <summary>
        /// Repeats label L1. S2 drops by 4 either way; input bit 16 in A0 then leads to the
        /// 0x8007ca58 call, otherwise to the flag-32 store and call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007CB4C(CpuContext c, IMemory m) {
            c.V0 = c.A0 & 16;
            if (c.V0 != 0) {
                c.S2 -= 4;
            } else {
                c.S2 -= 4;
                c.V0 = c.S4 & 32;
                goto L0;
            }
            c.A0 = c.S1;
            c.RA = 0x8007cbbc;
            Dispatcher.Call(c, m, 0x8007ca58);
            goto L1;
L0:
            if (c.V0 != 0) {
                m.WriteU32((c.S1 + 128), c.S2);
            } else {
                m.WriteU32((c.S1 + 128), c.S2);
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.RA = 0x8007cdd4;
                Dispatcher.Call(c, m, 0x8007c744);
            }
L1:
            c.RA = m.ReadU32((c.SP + 36));
            c.S4 = m.ReadU32((c.SP + 32));
            c.S3 = m.ReadU32((c.SP + 28));
            c.S2 = m.ReadU32((c.SP + 24));
            c.S1 = m.ReadU32((c.SP + 20));
            c.S0 = m.ReadU32((c.SP + 16));
            c.SP += 40;
        }

        /// <summary>
        /// Repeats label L2. Without input bit 16, the pointer moves back 4 only when input bit 2
        /// is set, and the flag-32 step then runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007CB60(CpuContext c, IMemory m) {
            c.V0 = c.A0 & 16;
            if (c.V0 != 0) {
                c.V0 = c.A0 & 2;
            } else {
                c.V0 = c.A0 & 2;
                if (c.V0 == 0) {
                    c.V0 = c.S4 & 32;
                    goto L1;
                }
                c.V0 = c.S4 & 32;
                c.S2 -= 4;
                goto L0;
            }
            c.A0 = c.S1;
            c.RA = 0x8007cbbc;
            Dispatcher.Call(c, m, 0x8007ca58);
            goto L2;
L0:
            c.V0 = c.S4 & 32;
L1:
            if (c.V0 != 0) {
                m.WriteU32((c.S1 + 128), c.S2);
            } else {
                m.WriteU32((c.S1 + 128), c.S2);
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.RA = 0x8007cdd4;
                Dispatcher.Call(c, m, 0x8007c744);
            }
L2:
            c.RA = m.ReadU32((c.SP + 36));
            c.S4 = m.ReadU32((c.SP + 32));
            c.S3 = m.ReadU32((c.SP + 28));
            c.S2 = m.ReadU32((c.SP + 24));
            c.S1 = m.ReadU32((c.SP + 20));
            c.S0 = m.ReadU32((c.SP + 16));
            c.SP += 40;
        }

        /// <summary>
        /// Repeats labels L4 to L7, including the +360 marker for input bits 16385 and the switch
        /// of the pointer to 2148073472+980.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007CB7C(CpuContext c, IMemory m) {
            c.V1 = c.A0 & 16385;
            c.V0 = 16385u;
            if (c.V1 != c.V0) {
                c.V0 = c.A0 & 16;
            } else {
                c.V0 = c.A0 & 16;
                c.V0 = 1u;
                m.WriteU8((c.S1 + 360), (byte)c.V0);
                c.V0 = c.A0 & 16;
            }
            if (c.V0 != 0) {
                c.V0 = c.S4 & 32768;
            } else {
                c.V0 = c.S4 & 32768;
                if (c.V0 != 0) {
                    c.S2 -= 4;
                    goto L0;
                }
                c.S2 -= 4;
                c.V0 = 2148073472u;
                c.S2 = c.V0 + 980;
                goto L0;
            }
            c.A0 = c.S1;
            c.RA = 0x8007cbbc;
            Dispatcher.Call(c, m, 0x8007ca58);
            goto L1;
L0:
            c.V0 = c.S4 & 32;
            if (c.V0 != 0) {
                m.WriteU32((c.S1 + 128), c.S2);
            } else {
                m.WriteU32((c.S1 + 128), c.S2);
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.RA = 0x8007cdd4;
                Dispatcher.Call(c, m, 0x8007c744);
            }
L1:
            c.RA = m.ReadU32((c.SP + 36));
            c.S4 = m.ReadU32((c.SP + 32));
            c.S3 = m.ReadU32((c.SP + 28));
            c.S2 = m.ReadU32((c.SP + 24));
            c.S1 = m.ReadU32((c.SP + 20));
            c.S0 = m.ReadU32((c.SP + 16));
            c.SP += 40;
        }

        /// <summary>
        /// Repeats label L10, mapping input bytes 1 and 2 through the table at 2148073472+2340. It
        /// reads them from the block that S3 points to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007CC40(CpuContext c, IMemory m) {
            c.V0 = 2148073472u;
            c.V1 = m.ReadU8((c.S3 + 1));
            c.A0 = m.ReadU8((c.S3 + 2));
            c.V0 += 2340;
            m.WriteU8((c.S1 + 120), (byte)c.V1);
            c.V1 += c.V0;
            c.V1 = m.ReadU8((c.V1));
            c.A0 += c.V0;
            m.WriteU8((c.S1 + 348), (byte)c.V1);
            c.V0 = m.ReadU8((c.A0));
            m.WriteU8((c.S1 + 349), (byte)c.V0);
            m.WriteU16((c.S1 + 16), 0);
            c.V0 = c.S4 & 32;
            if (c.V0 != 0) {
                m.WriteU32((c.S1 + 128), c.S2);
                goto L0;
            }
            m.WriteU32((c.S1 + 128), c.S2);
            c.A0 = c.S1;
            c.A1 = c.S2;
            c.RA = 0x8007cdd4;
            Dispatcher.Call(c, m, 0x8007c744);
L0:
            c.RA = m.ReadU32((c.SP + 36));
            c.S4 = m.ReadU32((c.SP + 32));
            c.S3 = m.ReadU32((c.SP + 28));
            c.S2 = m.ReadU32((c.SP + 24));
            c.S1 = m.ReadU32((c.SP + 20));
            c.S0 = m.ReadU32((c.SP + 16));
            c.SP += 40;
        }

        /// <summary>
        /// Repeats label L11, with the nibble-wise counter step and slot write. A zero table byte
        /// goes through the 0x8007ca18 call at L0 with flag 32 cleared in S4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007CC70(CpuContext c, IMemory m) {
            c.V0 = 2148073472u;
            c.V0 += 2340;
            c.A3 = m.ReadU8((c.S1 + 120));
            c.T2 = m.ReadU8((c.S3 + 1));
            c.A0 = m.ReadU8((c.S3 + 2));
            c.T1 = m.ReadU8((c.S1 + 349));
            c.T0 = c.A3 + 1;
            c.V0 = c.A3 + c.V0;
            c.V1 = c.T0 & 15;
            c.V1 = ((int)c.V1 < 10) ? 1u : 0u;
            c.A1 = m.ReadU8((c.V0));
            if (c.V1 == 0) {
                c.T0 = c.A3 + 7;
            }
            m.WriteU8((c.S1 + 120), (byte)c.T0);
            if (c.A1 != 0) {
                c.V0 = c.A1 - 1;
            } else {
                c.V0 = c.A1 - 1;
                c.V0 = c.T1;
            }
            c.V0 <<= 1;
            c.V0 = c.S1 + c.V0;
            m.WriteU8((c.V0 + 148), (byte)c.T2);
            if (c.A1 != 0) {
                m.WriteU8((c.V0 + 149), (byte)c.A0);
            } else {
                m.WriteU8((c.V0 + 149), (byte)c.A0);
                c.V0 = 1u;
                m.WriteU8((c.S1 + 361), (byte)c.V0);
                c.V0 = 0xffffffdfu;
                c.S4 &= c.V0;
                goto L0;
            }
            c.V0 = ((int)c.T1 < (int)c.A1) ? 1u : 0u;
            if (c.V0 == 0) {
                // When +349's value is at least A1, the pointer steps back 4 and the 0x8007ca18
                // call is skipped, matching the L16 path.
                if (c.A1 == c.T1) {
                    m.WriteU8((c.S1 + 120), 0);
                }
                c.S2 -= 4;
                m.WriteU16((c.S1 + 16), 0);
                goto L1;
            }
L0:
            c.A0 = c.S1;
            c.RA = 0x8007cdb4;
            Dispatcher.Call(c, m, 0x8007ca18);
            if (c.V0 != 0) {
                goto L2;
            }
L1:
            c.V0 = c.S4 & 32;
            if (c.V0 != 0) {
                m.WriteU32((c.S1 + 128), c.S2);
                goto L2;
            }
            m.WriteU32((c.S1 + 128), c.S2);
            c.A0 = c.S1;
            c.A1 = c.S2;
            c.RA = 0x8007cdd4;
            Dispatcher.Call(c, m, 0x8007c744);
L2:
            c.RA = m.ReadU32((c.SP + 36));
            c.S4 = m.ReadU32((c.SP + 32));
            c.S3 = m.ReadU32((c.SP + 28));
            c.S2 = m.ReadU32((c.SP + 24));
            c.S1 = m.ReadU32((c.SP + 20));
            c.S0 = m.ReadU32((c.SP + 16));
            c.SP += 40;
        }

        /// <summary>
        /// Repeats label L12, taking the same input block in S3 and the same repeat count at +102.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007CCFC(CpuContext c, IMemory m) {
            c.S0 = m.ReadU32((c.S1 + 96));
            c.A0 = c.S3;
            c.RA = 0x8007cd08;
            Dispatcher.Call(c, m, 0x8007c36c);
            c.V1 = m.ReadU8((c.S3 + 4));
            m.WriteU8((c.S1 + 100), (byte)c.V1);
            c.V1 = m.ReadU8((c.S3 + 5));
            m.WriteU32((c.S1 + 96), c.V0);
            if (c.S0 != c.V0) {
                m.WriteU8((c.S1 + 101), (byte)c.V1);
            } else {
                m.WriteU8((c.S1 + 101), (byte)c.V1);
                c.V0 = m.ReadU8((c.S1 + 102));
                c.V0 += 1;
                m.WriteU8((c.S1 + 102), (byte)c.V0);
                c.V0 = c.V0 & 255;
                c.V0 = (c.V0 < 11u) ? 1u : 0u;
                if (c.V0 == 0) {
                    Irq.Poll(c, m);
                    // Once the count reaches 11, it continues at 0x8007cbb4 through the dispatcher
                    // and returns without running this method's epilogue.
                    Dispatcher.Call(c, m, 0x8007cbb4);
                    return;
                }
            }
            c.V0 = m.ReadU32((c.S1 + 96));
            c.V1 = m.ReadU32((c.S1 + 72));
            c.V0 = (c.V0 < c.V1) ? 1u : 0u;
            if (c.V0 != 0) {
                c.S2 -= 8;
            }
            c.A0 = c.S1;
            c.RA = 0x8007cdb4;
            Dispatcher.Call(c, m, 0x8007ca18);
            if (c.V0 == 0) {
                c.V0 = c.S4 & 32;
                if (c.V0 != 0) {
                    m.WriteU32((c.S1 + 128), c.S2);
                } else {
                    m.WriteU32((c.S1 + 128), c.S2);
                    c.A0 = c.S1;
                    c.A1 = c.S2;
                    c.RA = 0x8007cdd4;
                    Dispatcher.Call(c, m, 0x8007c744);
                }
            }
            c.RA = m.ReadU32((c.SP + 36));
            c.S4 = m.ReadU32((c.SP + 32));
            c.S3 = m.ReadU32((c.SP + 28));
            c.S2 = m.ReadU32((c.SP + 24));
            c.S1 = m.ReadU32((c.SP + 20));
            c.S0 = m.ReadU32((c.SP + 16));
            c.SP += 40;
        }

        /// <summary>
        /// Repeats label L13: it sets two bytes and restores the frame without the 0x8007ca18 call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007CD64(CpuContext c, IMemory m) {
            c.V0 = 1u;
            m.WriteU8((c.S1 + 355), (byte)c.V0);
            m.WriteU8((c.S1 + 357), (byte)c.V0);
            c.RA = m.ReadU32((c.SP + 36));
            c.S4 = m.ReadU32((c.SP + 32));
            c.S3 = m.ReadU32((c.SP + 28));
            c.S2 = m.ReadU32((c.SP + 24));
            c.S1 = m.ReadU32((c.SP + 20));
            c.S0 = m.ReadU32((c.SP + 16));
            c.SP += 40;
        }

        /// <summary>
        /// Repeats label L14, then the L18 call to 0x8007ca18, whose nonzero result skips the +128
        /// store.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007CD74(CpuContext c, IMemory m) {
            c.V0 = 2u;
            m.WriteU8((c.S1 + 352), 0);
            m.WriteU8((c.S1 + 362), 0);
            m.WriteU8((c.S1 + 355), (byte)c.V0);
            m.WriteU8((c.S1 + 102), 0);
            c.A0 = c.S1;
            c.RA = 0x8007cdb4;
            Dispatcher.Call(c, m, 0x8007ca18);
            if (c.V0 == 0) {
                c.V0 = c.S4 & 32;
                if (c.V0 != 0) {
                    m.WriteU32((c.S1 + 128), c.S2);
                } else {
                    m.WriteU32((c.S1 + 128), c.S2);
                    c.A0 = c.S1;
                    c.A1 = c.S2;
                    c.RA = 0x8007cdd4;
                    Dispatcher.Call(c, m, 0x8007c744);
                }
            }
            c.RA = m.ReadU32((c.SP + 36));
            c.S4 = m.ReadU32((c.SP + 32));
            c.S3 = m.ReadU32((c.SP + 28));
            c.S2 = m.ReadU32((c.SP + 24));
            c.S1 = m.ReadU32((c.SP + 20));
            c.S0 = m.ReadU32((c.SP + 16));
            c.SP += 40;
        }
    }
}
