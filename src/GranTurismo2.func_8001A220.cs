/*
 * Walks a byte sequence referenced by the object passed in A0. For each byte it makes dispatched
 * calls with a running value, a fixed second value and a packed three-byte value, and it writes
 * mode words into the structure passed in A2 before those calls. The emulated registers in c and
 * the memory m carry all state: arguments arrive in A0–A2, intermediates live in a 120-byte stack
 * frame, and the saved registers are reloaded before returning. The signed count at object offset
 * 36 picks the path. At -1 nothing more happens after setup, below -1 one scaled pair of records
 * goes to 0x80011B18, and at zero or more the per-byte loop runs. In the loop the packed value is
 * interpolated between two byte triples and scaled by a factor byte, and the running value
 * advances by a per-byte width.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class GranTurismo2 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A220(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // product holds the full signed 64-bit result of each multiply, so LO and HI can be
            // split from it as the emulated multiply unit exposes them. Only LO is read
            // afterwards.
            long product;
            // Opens a 120-byte frame whose slots 80–116 hold the saved registers. Scratch slots
            // used here all lie between 16 and 72, so any new slot must stay below 80 or it will
            // overwrite a saved value.
            c.SP = c.SP - 120u;
            m.WriteU32(c.SP + 88u, c.S2);
            // S2 keeps the object pointer for the whole call because A0 is reused as an argument
            // register for every dispatched call.
            c.S2 = c.A0;
            m.WriteU32(c.SP + 116u, c.RA);
            m.WriteU32(c.SP + 112u, c.FP);
            m.WriteU32(c.SP + 108u, c.S7);
            m.WriteU32(c.SP + 104u, c.S6);
            m.WriteU32(c.SP + 100u, c.S5);
            m.WriteU32(c.SP + 96u, c.S4);
            m.WriteU32(c.SP + 92u, c.S3);
            m.WriteU32(c.SP + 84u, c.S1);
            m.WriteU32(c.SP + 80u, c.S0);
            // The second and third arguments go to the slots just above this frame (SP+124 and
            // SP+128), since A1 and A2 are clobbered by calls. Every later use reloads them from
            // there.
            m.WriteU32(c.SP + 124u, c.A1);
            m.WriteU32(c.SP + 128u, c.A2);
            // Slot 40 holds the pointer at object+32. The loop reads one byte through it per pass
            // and then increments it, so it works as a cursor over the sequence.
            c.T4 = m.ReadU32(c.S2 + 32u);
            m.WriteU32(c.SP + 40u, c.T4);
            // Slot 32 becomes the signed count at +36 times the byte at +0, keeping only LO. A
            // count of 5 and a byte of 3 start it at 15. When +36 is below +38, the loop divides
            // it by byte +0 each pass and stops once it reaches zero or below.
            c.V1 = (uint)(short)m.ReadU16(c.S2 + 36u);
            c.V0 = (uint)m.ReadU8(c.S2 + 0u);
            product = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.A1 = m.ReadU32(c.S2 + 28u);
            c.T4 = c.LO;
            m.WriteU32(c.SP + 32u, c.T4);
            // Slot 36 keeps the zero-extended 16-bit flag word from +12. Later tests read its bits
            // 0–1, 2, 3, 4, 5, 6 and 7–8.
            c.T5 = (uint)m.ReadU16(c.S2 + 12u);
            c.A0 = c.A2;
            m.WriteU32(c.SP + 36u, c.T5);
            // Call function at 0x8007da80
            c.RA = 0x8001A290; Dispatcher.Call(c, m, 0x8007DA80u);
            // Slot 48 starts as the signed value at +16 and is the running value that each loop
            // pass advances. Slot 52, from +18, is never changed and is passed alongside it.
            c.T4 = (uint)(short)m.ReadU16(c.S2 + 16u);
            // S4 is the signed byte at +11. Only the path for counts below -1 uses it, after
            // halving it.
            c.S4 = (uint)(sbyte)m.ReadU8(c.S2 + 11u);
            m.WriteU32(c.SP + 48u, c.T4);
            c.T4 = m.ReadU32(c.SP + 128u);
            c.T5 = m.ReadU32(c.SP + 36u);
            // Slot 56 caches the byte at offset 8 of the third argument. It is the advance for a
            // byte equal to 32 and for the first two kinds of per-byte call.
            c.T4 = (uint)m.ReadU8(c.T4 + 8u);
            // Flag bits 7–8 choose how slot 48 is adjusted. 0x80 subtracts half of what 0x8001A9EC
            // returns, 0x100 subtracts all of it, and 0 or 0x180 leave it as is. A result of 90
            // under 0x80 lowers slot 48 by 45.
            c.V1 = c.T5 & 384u;
            m.WriteU32(c.SP + 56u, c.T4);
            c.T5 = (uint)(short)m.ReadU16(c.S2 + 18u);
            c.V0 = 128u;
            if (c.V1 == c.V0) {
                m.WriteU32(c.SP + 52u, c.T5);
                c.A1 = m.ReadU32(c.SP + 128u);
                c.A0 = c.S2;
                // Call function at 0x8001a9ec
                c.RA = 0x8001A2F8; Dispatcher.Call(c, m, 0x8001A9ECu);
                c.T5 = m.ReadU32(c.SP + 48u);
                // The shift is arithmetic, so a negative result rounds toward negative infinity:
                // -5 halves to -3.
                c.V0 = (uint)((int)c.V0 >> 1);
                c.T5 = c.T5 - c.V0;
                m.WriteU32(c.SP + 48u, c.T5);
            } else {
                m.WriteU32(c.SP + 52u, c.T5);
                c.V0 = 256u;
                if (c.V1 == c.V0) {
                    c.A1 = m.ReadU32(c.SP + 128u);
                    c.A0 = c.S2;
                    // Call function at 0x8001a9ec
                    c.RA = 0x8001A2D8; Dispatcher.Call(c, m, 0x8001A9ECu);
                    c.T4 = m.ReadU32(c.SP + 48u);
                    c.T4 = c.T4 - c.V0;
                    m.WriteU32(c.SP + 48u, c.T4);
                }
            }
            // Slot 60 becomes 1 when the byte at offset 28 of the third argument is zero and 2
            // otherwise. It is only copied into the four-halfword entry written when flag bit 2 is
            // set.
            c.T4 = m.ReadU32(c.SP + 128u);
            c.V0 = (uint)m.ReadU8(c.T4 + 28u);
            c.T5 = 1u;
            if (c.V0 == 0) {
                m.WriteU32(c.SP + 60u, c.T5);
            } else {
                m.WriteU32(c.SP + 60u, c.T5);
                c.T4 = 2u;
                m.WriteU32(c.SP + 60u, c.T4);
            }
            // V1 was overwritten by the flag test and the calls, so the count is read again. Zero
            // or more runs the loop, below -1 builds the scaled pair, and exactly -1 goes straight
            // to the epilogue.
            c.V1 = (uint)(short)m.ReadU16(c.S2 + 36u);
            if ((int)c.V1 < 0) {
                c.V0 = ((int)c.V1 < -1 ? 1u : 0u);
                if (c.V0 == 0) {
                    c.A0 = c.S2;
                } else {
                    // For counts below -1, S1 is the value at +2 plus 1 plus the count. With +2 =
                    // 10 and count -4, S1 = 7.
                    c.A0 = c.S2;
                    c.V0 = (uint)(short)m.ReadU16(c.S2 + 2u);
                    c.A1 = m.ReadU32(c.SP + 128u);
                    c.V0 = c.V0 + 1u;
                    c.S1 = c.V0 + c.V1;
                    // Call function at 0x8001a9ec
                    c.RA = 0x8001A354; Dispatcher.Call(c, m, 0x8001A9ECu);
                    // S3 keeps the result of 0x8001A9EC, and S7 becomes S3 scaled by S1 over the
                    // +2 value held in S0. With S3 = 40, S1 = 7 and S0 = 10, S7 is 28.
                    c.S3 = c.V0;
                    product = (long)(int)c.S3 * (long)(int)c.S1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V1 = c.LO;
                    c.S0 = (uint)(short)m.ReadU16(c.S2 + 2u);
                    // Every division here follows one pattern. A zero divisor skips the block and
                    // leaves LO and HI as they were, which here is the product just computed. The
                    // one overflowing case, int.MinValue divided by -1, yields quotient
                    // int.MinValue and remainder 0, where C# division would throw.
                    if (c.S0 != 0) {
                    if (c.V1 == 2147483648u && c.S0 == unchecked((uint)-1)) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.V1 / (int)c.S0);
                        c.HI = (uint)((int)c.V1 % (int)c.S0);
                    }
                    }
                    c.S7 = c.LO;
                    // S4 is halved arithmetically and scaled by S1/S0. T1 later becomes the half
                    // minus that scaled share, roughly the half times (S0 - S1)/S0 after
                    // truncation.
                    c.S4 = (uint)((int)c.S4 >> 1);
                    product = (long)(int)c.S4 * (long)(int)c.S1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V1 = c.LO;
                    if (c.S0 != 0) {
                    if (c.V1 == 2147483648u && c.S0 == unchecked((uint)-1)) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.V1 / (int)c.S0);
                        c.HI = (uint)((int)c.V1 % (int)c.S0);
                    }
                    }
                    c.T1 = c.LO;
                    // Each byte of the triple at +20, +21 and +22 is negated, scaled by S1/S0 and
                    // added back, which fades it by (S0 - S1)/S0. With byte 200, S1 = 7 and S0 =
                    // 10, -1400/10 gives -140, and 200 - 140 = 60.
                    c.T0 = (uint)m.ReadU8(c.S2 + 20u);
                    c.V0 = 0u - c.T0;
                    product = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V1 = c.LO;
                    if (c.S0 != 0) {
                    if (c.V1 == 2147483648u && c.S0 == unchecked((uint)-1)) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.V1 / (int)c.S0);
                        c.HI = (uint)((int)c.V1 % (int)c.S0);
                    }
                    }
                    c.T3 = c.LO;
                    c.A2 = (uint)m.ReadU8(c.S2 + 21u);
                    c.V0 = 0u - c.A2;
                    product = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V1 = c.LO;
                    if (c.S0 != 0) {
                    if (c.V1 == 2147483648u && c.S0 == unchecked((uint)-1)) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.V1 / (int)c.S0);
                        c.HI = (uint)((int)c.V1 % (int)c.S0);
                    }
                    }
                    c.T2 = c.LO;
                    c.V1 = (uint)m.ReadU8(c.S2 + 22u);
                    c.V0 = 0u - c.V1;
                    product = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T6 = c.LO;
                    if (c.S0 != 0) {
                    if (c.T6 == 2147483648u && c.S0 == unchecked((uint)-1)) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.T6 / (int)c.S0);
                        c.HI = (uint)((int)c.T6 % (int)c.S0);
                    }
                    }
                    c.A3 = c.LO;
                    // S0 is replaced by the result right after this, so this is the last division
                    // by the +2 value. From here on S0 holds the +4 value scaled by S1/S0.
                    c.V0 = (uint)(short)m.ReadU16(c.S2 + 4u);
                    product = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T6 = c.LO;
                    if (c.S0 != 0) {
                    if (c.T6 == 2147483648u && c.S0 == unchecked((uint)-1)) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.T6 / (int)c.S0);
                        c.HI = (uint)((int)c.T6 % (int)c.S0);
                    }
                    }
                    c.S0 = c.LO;
                    c.A0 = m.ReadU32(c.SP + 124u);
                    c.T4 = m.ReadU32(c.SP + 48u);
                    c.T5 = m.ReadU32(c.SP + 52u);
                    c.T1 = c.S4 - c.T1;
                    c.S5 = c.T0 + c.T3;
                    c.V0 = c.T4 + c.S7;
                    // The 16-byte record at SP+16 for 0x80011B18 gets several halfwords. +16 is
                    // slot 48 plus S7. +18 is slot 52 minus the halved +11 byte minus T1. +20 is
                    // the scaled +4 value plus S3 minus S7. +22 is twice T1.
                    m.WriteU16(c.SP + 16u, (ushort)c.V0);
                    c.V0 = c.T5 - c.S4;
                    c.V0 = c.V0 - c.T1;
                    m.WriteU16(c.SP + 18u, (ushort)c.V0);
                    c.V0 = c.T1 << 1;
                    m.WriteU16(c.SP + 22u, (ushort)c.V0);
                    c.S4 = c.A2 + c.T2;
                    // The faded components are packed into bits 0–7, 8–15 and 16–23 without
                    // masking. A component above 255 or below zero therefore carries into the
                    // neighbouring bits.
                    c.V0 = c.S4 << 8;
                    c.V0 = c.S5 | c.V0;
                    c.S6 = c.V1 + c.A3;
                    c.V1 = c.S6 << 16;
                    c.V0 = c.V0 | c.V1;
                    // The packed word is also kept in slot 64 so it can be moved from +28 to +24
                    // for the second record.
                    m.WriteU32(c.SP + 64u, c.V0);
                    c.T4 = m.ReadU32(c.SP + 64u);
                    c.A1 = c.SP + 16u;
                    m.WriteU32(c.SP + 24u, 0);
                    m.WriteU32(c.SP + 28u, c.T4);
                    c.V0 = c.S0 + c.S3;
                    c.V0 = c.V0 - c.S7;
                    m.WriteU16(c.SP + 20u, (ushort)c.V0);
                    // Call function at 0x80011b18
                    c.RA = 0x8001A488; Dispatcher.Call(c, m, 0x80011B18u);
                    c.A0 = m.ReadU32(c.SP + 124u);
                    c.T5 = m.ReadU32(c.SP + 48u);
                    c.T4 = m.ReadU32(c.SP + 64u);
                    c.A1 = c.SP + 16u;
                    // The second record changes only a few fields. +16 becomes slot 48 minus the
                    // scaled +4 value, the packed word moves to +24, and +28 is zeroed. It relies
                    // on the halfwords at +18 to +22 still holding what was written before the
                    // first call.
                    m.WriteU32(c.SP + 28u, 0);
                    c.S0 = c.T5 - c.S0;
                    m.WriteU16(c.SP + 16u, (ushort)c.S0);
                    m.WriteU32(c.SP + 24u, c.T4);
                    // Call function at 0x80011b18
                    c.RA = 0x8001A4AC; Dispatcher.Call(c, m, 0x80011B18u);
                    c.A0 = m.ReadU32(c.SP + 124u);
                    // The pair is followed by a call to 0x8007DA44 with the first argument and 32.
                    c.A1 = 32u;
                    // Call function at 0x8007da44
                    c.RA = 0x8001A4B8; Dispatcher.Call(c, m, 0x8007DA44u);
                }
            } else {
                c.V0 = ((int)c.V1 < -1 ? 1u : 0u);
                // For counts of zero or more, slot 44 is the loop index. Slot 68 holds flag bit 5
                // moved to bit 25, and slot 72 holds flag bits 0–1 moved to bits 21–22. Flags 0x23
                // give 0x02000000 and 0x00600000.
                c.T5 = m.ReadU32(c.SP + 36u);
                m.WriteU32(c.SP + 44u, 0);
                c.V0 = c.T5 >> 4;
                c.V0 = c.V0 & 2u;
                c.T4 = c.V0;
                c.T4 = c.T4 << 24;
                m.WriteU32(c.SP + 68u, c.V0);
                c.V0 = c.T5 & 3u;
                c.V0 = c.V0 << 21;
                m.WriteU32(c.SP + 68u, c.T4);
                m.WriteU32(c.SP + 72u, c.V0);
                // Each pass runs while the index is below the signed value at +40. It reads one
                // byte, may make calls, then advances the cursor, running value, countdown and
                // index and polls interrupts.
                while (true) {
                    c.V0 = (uint)(short)m.ReadU16(c.S2 + 40u);
                    c.T5 = m.ReadU32(c.SP + 44u);
                    c.V0 = ((int)c.T5 < (int)c.V0 ? 1u : 0u);
                    if (c.V0 == 0) break;
                    c.T4 = m.ReadU32(c.SP + 36u);
                    c.A1 = (uint)(short)m.ReadU16(c.S2 + 36u);
                    c.A0 = (uint)(short)m.ReadU16(c.S2 + 38u);
                    c.S7 = c.T4 >> 6;
                    c.V0 = ((int)c.A1 < (int)c.A0 ? 1u : 0u);
                    // When +36 is below +38, the per-pass limit S1 (and T2) is the slot-32
                    // countdown divided by the byte at +0, and S7 takes flag bit 6. With slot 32
                    // at 15 and byte 3, S1 is 5, and on the next pass 14/3 gives 4.
                    if (c.V0 != 0) {
                        c.S7 = c.S7 & 1u;
                        c.V0 = (uint)m.ReadU8(c.S2 + 0u);
                        c.T4 = m.ReadU32(c.SP + 32u);
                        if (c.V0 != 0) {
                        if (c.T4 == 2147483648u && c.V0 == unchecked((uint)-1)) {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.T4 / (int)c.V0);
                            c.HI = (uint)((int)c.T4 % (int)c.V0);
                        }
                        }
                        c.T2 = c.LO;
                        c.S1 = c.T2;
                    } else {
                        // Otherwise slot 32 is reset to 1 on each pass, so while this branch is
                        // taken the countdown check below always passes and only the +40 bound
                        // ends the loop. S1 comes from +2, T2 from +8, and S7 is cleared.
                        c.S7 = c.S7 & 1u;
                        c.T5 = 1u;
                        c.V0 = c.T4 & 8u;
                        m.WriteU32(c.SP + 32u, c.T5);
                        c.S1 = (uint)(short)m.ReadU16(c.S2 + 2u);
                        c.T2 = (uint)(short)m.ReadU16(c.S2 + 8u);
                        if (c.V0 == 0) {
                            c.S7 = 0;
                        } else {
                            c.S7 = 0;
                            // With flag bit 3 set, S1 and T2 become (+36 minus +38) minus the
                            // index divided by the byte at +1. With a difference of 6, index 4 and
                            // byte 2, the result is 4.
                            c.V0 = (uint)m.ReadU8(c.S2 + 1u);
                            c.T4 = m.ReadU32(c.SP + 44u);
                            if (c.V0 != 0) {
                            if (c.T4 == 2147483648u && c.V0 == unchecked((uint)-1)) {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)c.T4 / (int)c.V0);
                                c.HI = (uint)((int)c.T4 % (int)c.V0);
                            }
                            }
                            c.V0 = c.LO;
                            c.V1 = c.A1 - c.A0;
                            c.T2 = c.V1 - c.V0;
                            c.S1 = c.T2;
                        }
                    }
                    c.T5 = m.ReadU32(c.SP + 32u);
                    // A countdown of zero or below stops the loop before any call for the current
                    // byte.
                    if ((int)c.T5 <= 0) break;
                    // S1 is bounded by the +2 value T1. Above it, S1 becomes T1 and S7 is cleared;
                    // below zero it also becomes T1, without clearing S7. With T1 = 10, a value of
                    // 12 gives 10, and -3 also gives 10.
                    c.T1 = (uint)(short)m.ReadU16(c.S2 + 2u);
                    c.V0 = ((int)c.T1 < (int)c.S1 ? 1u : 0u);
                    if (c.V0 != 0) {
                        c.S7 = 0;
                        c.S1 = c.T1;
                    }
                    if ((int)c.S1 < 0) {
                        c.S1 = c.T1;
                    }
                    c.V0 = (uint)(short)m.ReadU16(c.S2 + 36u);
                    c.V1 = (uint)(short)m.ReadU16(c.S2 + 38u);
                    c.V0 = ((int)c.V0 < (int)c.V1 ? 1u : 0u);
                    // Both branches interpolate from the triple at +20..+22 toward the triple at
                    // +24..+26. When +36 is not below +38, T2 is bounded by the +8 value V1 the
                    // same way as S1, and the fraction is (V1 - T2)/V1. Otherwise the fraction is
                    // S0/T1 with S0 = T1 - S1. Start 100, end 200 and fraction 3/10 give 130.
                    if (c.V0 == 0) {
                        c.S0 = c.T1 - c.S1;
                        c.V1 = (uint)(short)m.ReadU16(c.S2 + 8u);
                        c.V0 = ((int)c.V1 < (int)c.T2 ? 1u : 0u);
                        if (c.V0 != 0) {
                            c.T2 = c.V1;
                        }
                        if ((int)c.T2 < 0) {
                            c.T2 = c.V1;
                        }
                        c.A3 = (uint)m.ReadU8(c.S2 + 20u);
                        c.V0 = (uint)m.ReadU8(c.S2 + 24u);
                        c.T2 = c.V1 - c.T2;
                        c.V0 = c.V0 - c.A3;
                        product = (long)(int)c.V0 * (long)(int)c.T2;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.T0 = c.LO;
                        if (c.V1 != 0) {
                        if (c.T0 == 2147483648u && c.V1 == unchecked((uint)-1)) {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.T0 / (int)c.V1);
                            c.HI = (uint)((int)c.T0 % (int)c.V1);
                        }
                        }
                        c.T0 = c.LO;
                        c.A2 = (uint)m.ReadU8(c.S2 + 21u);
                        c.V0 = (uint)m.ReadU8(c.S2 + 25u);
                        c.V0 = c.V0 - c.A2;
                        product = (long)(int)c.V0 * (long)(int)c.T2;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.T1 = c.LO;
                        if (c.V1 != 0) {
                        if (c.T1 == 2147483648u && c.V1 == unchecked((uint)-1)) {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.T1 / (int)c.V1);
                            c.HI = (uint)((int)c.T1 % (int)c.V1);
                        }
                        }
                        c.A1 = c.LO;
                        c.A0 = (uint)m.ReadU8(c.S2 + 22u);
                        c.V0 = (uint)m.ReadU8(c.S2 + 26u);
                        c.V0 = c.V0 - c.A0;
                        product = (long)(int)c.V0 * (long)(int)c.T2;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.T1 = c.LO;
                        if (c.V1 != 0) {
                        if (c.T1 == 2147483648u && c.V1 == unchecked((uint)-1)) {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.T1 / (int)c.V1);
                            c.HI = (uint)((int)c.T1 % (int)c.V1);
                        }
                        }
                        c.V1 = c.LO;
                        // S5 completes the first component. The other two are finished after the
                        // branch as S4 = A2 + A1 and S6 = A0 + V1, so each branch must leave those
                        // four registers holding matching values.
                        c.S5 = c.A3 + c.T0;
                    } else {
                        c.S0 = c.T1 - c.S1;
                        c.A3 = (uint)m.ReadU8(c.S2 + 20u);
                        c.V0 = (uint)m.ReadU8(c.S2 + 24u);
                        c.V0 = c.V0 - c.A3;
                        product = (long)(int)c.V0 * (long)(int)c.S0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V1 = c.LO;
                        if (c.T1 != 0) {
                        if (c.V1 == 2147483648u && c.T1 == unchecked((uint)-1)) {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.V1 / (int)c.T1);
                            c.HI = (uint)((int)c.V1 % (int)c.T1);
                        }
                        }
                        c.T0 = c.LO;
                        c.A2 = (uint)m.ReadU8(c.S2 + 21u);
                        c.V0 = (uint)m.ReadU8(c.S2 + 25u);
                        c.V0 = c.V0 - c.A2;
                        product = (long)(int)c.V0 * (long)(int)c.S0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V1 = c.LO;
                        if (c.T1 != 0) {
                        if (c.V1 == 2147483648u && c.T1 == unchecked((uint)-1)) {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.V1 / (int)c.T1);
                            c.HI = (uint)((int)c.V1 % (int)c.T1);
                        }
                        }
                        c.A1 = c.LO;
                        c.A0 = (uint)m.ReadU8(c.S2 + 22u);
                        c.V0 = (uint)m.ReadU8(c.S2 + 26u);
                        c.V0 = c.V0 - c.A0;
                        product = (long)(int)c.V0 * (long)(int)c.S0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V1 = c.LO;
                        if (c.T1 != 0) {
                        if (c.V1 == 2147483648u && c.T1 == unchecked((uint)-1)) {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.V1 / (int)c.T1);
                            c.HI = (uint)((int)c.V1 % (int)c.T1);
                        }
                        }
                        c.V1 = c.LO;
                        c.S5 = c.A3 + c.T0;
                    }
                    c.S4 = c.A2 + c.A1;
                    c.S6 = c.A0 + c.V1;
                    // Each component is multiplied by the byte at +14 and shifted right 8, scaling
                    // it by factor/256. A component of 130 with factor 128 gives 65. The results
                    // are packed unmasked into slot 64.
                    c.V0 = (uint)m.ReadU8(c.S2 + 14u);
                    product = (long)(int)c.S5 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T0 = c.LO;
                    product = (long)(int)c.S4 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V1 = c.LO;
                    product = (long)(int)c.S6 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T4 = m.ReadU32(c.SP + 40u);
                    c.S5 = (uint)((int)c.T0 >> 8);
                    c.S4 = (uint)((int)c.V1 >> 8);
                    c.V0 = c.LO;
                    c.S6 = (uint)((int)c.V0 >> 8);
                    c.V0 = c.S4 << 8;
                    c.V0 = c.S5 | c.V0;
                    c.V1 = c.S6 << 16;
                    c.V0 = c.V0 | c.V1;
                    m.WriteU32(c.SP + 64u, c.V0);
                    c.V0 = 32u;
                    // The current byte is read twice. S1 holds it sign-extended for the compare
                    // and the 0x8007DC78 call, and FP holds it zero-extended for the range test
                    // and the mirrored calls.
                    c.S1 = (uint)(sbyte)m.ReadU8(c.T4 + 0u);
                    c.FP = (uint)m.ReadU8(c.T4 + 0u);
                    // A byte of 32 makes no calls. Its advance is the slot-56 value plus the
                    // signed byte at +10.
                    if (c.S1 == c.V0) {
                        c.A0 = 4288610304u;
                        c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 10u);
                        c.T5 = m.ReadU32(c.SP + 56u);
                        c.S3 = c.T5 + c.V0;
                    } else {
                        // For any other byte the third argument is prepared first. Word +16 gets
                        // the first argument plus 4, and word +20 gets the packed value OR slot
                        // 68. Word +12 keeps its bits except 21–22, which come from slot 72;
                        // 4288610304 OR 65535 is 0xFF9FFFFF, the mask clearing those two bits.
                        c.A0 = 4288610304u;
                        c.T5 = m.ReadU32(c.SP + 128u);
                        c.T4 = m.ReadU32(c.SP + 124u);
                        c.V1 = m.ReadU32(c.T5 + 12u);
                        c.V0 = c.T4 + 4u;
                        m.WriteU32(c.T5 + 16u, c.V0);
                        c.T4 = m.ReadU32(c.SP + 64u);
                        c.T5 = m.ReadU32(c.SP + 68u);
                        c.V0 = c.T4 | c.T5;
                        c.T4 = m.ReadU32(c.SP + 128u);
                        c.A0 = c.A0 | 65535u;
                        m.WriteU32(c.T4 + 20u, c.V0);
                        c.T5 = m.ReadU32(c.SP + 72u);
                        c.V1 = c.V1 & c.A0;
                        c.V1 = c.V1 | c.T5;
                        m.WriteU32(c.T4 + 12u, c.V1);
                        c.T4 = m.ReadU32(c.SP + 36u);
                        c.V0 = c.T4 & 16u;
                        // Flag bit 4 selects a single call with the byte OR 256, slot 48 and slot
                        // 52, and the advance is taken from slot 56.
                        if (c.V0 != 0) {
                            c.A1 = c.S1 & 255u;
                            c.A0 = m.ReadU32(c.SP + 128u);
                            c.A2 = m.ReadU32(c.SP + 48u);
                            c.A3 = m.ReadU32(c.SP + 52u);
                            c.A1 = c.A1 | 256u;
                            // Call function at 0x8007dd3c
                            c.RA = 0x8001A7CC; Dispatcher.Call(c, m, 0x8007DD3Cu);
                            c.S3 = m.ReadU32(c.SP + 56u);
                        } else {
                            c.A1 = c.S1 & 255u;
                            // Without bit 4, the test passes for bytes 48 through 57, since
                            // smaller values wrap to 208 or more after the subtraction and mask.
                            // Those bytes get one call with the byte OR 512 and slot 48 plus half
                            // of (slot 56 plus the +10 byte), with slot 56 as the advance.
                            c.V0 = c.FP - 48u;
                            c.V0 = c.V0 & 255u;
                            c.V0 = ((int)c.V0 < 10 ? 1u : 0u);
                            if (c.V0 != 0) {
                                c.A1 = c.A1 | 512u;
                                c.A0 = m.ReadU32(c.SP + 128u);
                                c.A3 = m.ReadU32(c.SP + 52u);
                                c.A2 = (uint)(sbyte)m.ReadU8(c.S2 + 10u);
                                c.S3 = m.ReadU32(c.SP + 56u);
                                c.T5 = m.ReadU32(c.SP + 48u);
                                c.A2 = c.S3 + c.A2;
                                c.A2 = (uint)((int)c.A2 >> 1);
                                c.A2 = c.T5 + c.A2;
                                // Call function at 0x8007dd3c
                                c.RA = 0x8001A810; Dispatcher.Call(c, m, 0x8007DD3Cu);
                            } else {
                                // Any other byte gets a call with the byte alone in A1. Then
                                // 0x8007DC78 receives the sign-extended byte and the signed byte
                                // after it in the sequence, and its V0 result becomes the advance.
                                c.A1 = c.A1 | 512u;
                                c.A0 = m.ReadU32(c.SP + 128u);
                                c.A2 = m.ReadU32(c.SP + 48u);
                                c.A3 = m.ReadU32(c.SP + 52u);
                                c.A1 = c.S1 & 255u;
                                // Call function at 0x8007dd3c
                                c.RA = 0x8001A82C; Dispatcher.Call(c, m, 0x8007DD3Cu);
                                c.T4 = m.ReadU32(c.SP + 40u);
                                c.A0 = m.ReadU32(c.SP + 128u);
                                c.A2 = (uint)(sbyte)m.ReadU8(c.T4 + 1u);
                                c.A1 = c.S1;
                                // Call function at 0x8007dc78
                                c.RA = 0x8001A840; Dispatcher.Call(c, m, 0x8007DC78u);
                                c.S3 = c.V0;
                            }
                        }
                        // As on the 32 path, the signed byte at +10 is added to the advance.
                        c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 10u);
                        if (c.S7 == 0) {
                            c.S3 = c.S3 + c.V0;
                        } else {
                            // When S7 is still set, two extra calls follow: flag bit 6 on the +36
                            // < +38 path, with S1 not cut down to T1. The three components and the
                            // +4 value are scaled by S0 over the +2 value, where S0 = T1 - S1.
                            // Unlike the earlier division by byte +0, a zero +2 value here leaves
                            // the products unchanged.
                            c.S3 = c.S3 + c.V0;
                            product = (long)(int)c.S5 * (long)(int)c.S0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.V1 = c.LO;
                            c.V0 = (uint)(short)m.ReadU16(c.S2 + 2u);
                            if (c.V0 != 0) {
                            if (c.V1 == 2147483648u && c.V0 == unchecked((uint)-1)) {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)c.V1 / (int)c.V0);
                                c.HI = (uint)((int)c.V1 % (int)c.V0);
                            }
                            }
                            c.T1 = c.LO;
                            product = (long)(int)c.S4 * (long)(int)c.S0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.V1 = c.LO;
                            if (c.V0 != 0) {
                            if (c.V1 == 2147483648u && c.V0 == unchecked((uint)-1)) {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)c.V1 / (int)c.V0);
                                c.HI = (uint)((int)c.V1 % (int)c.V0);
                            }
                            }
                            c.A2 = c.LO;
                            product = (long)(int)c.S6 * (long)(int)c.S0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.V1 = c.LO;
                            if (c.V0 != 0) {
                            if (c.V1 == 2147483648u && c.V0 == unchecked((uint)-1)) {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)c.V1 / (int)c.V0);
                                c.HI = (uint)((int)c.V1 % (int)c.V0);
                            }
                            }
                            c.T0 = c.LO;
                            c.V1 = (uint)(short)m.ReadU16(c.S2 + 4u);
                            product = (long)(int)c.V1 * (long)(int)c.S0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.V1 = c.LO;
                            if (c.V0 != 0) {
                            if (c.V1 == 2147483648u && c.V0 == unchecked((uint)-1)) {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)c.V1 / (int)c.V0);
                                c.HI = (uint)((int)c.V1 % (int)c.V0);
                            }
                            }
                            c.S7 = c.LO;
                            c.A0 = m.ReadU32(c.SP + 128u);
                            c.T4 = m.ReadU32(c.SP + 124u);
                            c.A3 = m.ReadU32(c.SP + 52u);
                            // For these calls, word +16 of the third argument gets the first
                            // argument itself rather than plus 4. Word +12 gets bit 21 set and bit
                            // 22 cleared. Word +20 gets the scaled packed triple with bit 25 set.
                            m.WriteU32(c.A0 + 16u, c.T4);
                            c.T4 = 33554432u;
                            c.T5 = m.ReadU32(c.SP + 128u);
                            c.S0 = c.FP & 255u;
                            c.V0 = 4288610304u;
                            c.V1 = m.ReadU32(c.A0 + 12u);
                            c.V0 = c.V0 | 65535u;
                            c.V1 = c.V1 & c.V0;
                            c.V0 = 2097152u;
                            c.V1 = c.V1 | c.V0;
                            m.WriteU32(c.T5 + 12u, c.V1);
                            c.A2 = c.A2 << 8;
                            c.A2 = c.T1 | c.A2;
                            c.T0 = c.T0 << 16;
                            c.A2 = c.A2 | c.T0;
                            c.A2 = c.A2 | c.T4;
                            m.WriteU32(c.T5 + 20u, c.A2);
                            c.T5 = m.ReadU32(c.SP + 48u);
                            c.A1 = c.S0;
                            // Both extra calls pass the zero-extended byte and slot 52. Only the
                            // slot-48 value differs: minus S7 for the first, plus S7 for the
                            // second.
                            c.A2 = c.T5 - c.S7;
                            // Call function at 0x8007dd3c
                            c.RA = 0x8001A928; Dispatcher.Call(c, m, 0x8007DD3Cu);
                            c.A1 = c.S0;
                            c.A0 = m.ReadU32(c.SP + 128u);
                            c.T4 = m.ReadU32(c.SP + 48u);
                            c.A3 = m.ReadU32(c.SP + 52u);
                            c.A2 = c.T4 + c.S7;
                            // Call function at 0x8007dd3c
                            c.RA = 0x8001A940; Dispatcher.Call(c, m, 0x8007DD3Cu);
                        }
                    }
                    // With flag bit 2, 0x8007D024 gets the first argument and twice the packed
                    // value. Four halfwords are written through the pointer it returns: the 16-bit
                    // values at slots 48 and 52, the advance S3, and slot 60.
                    c.T5 = m.ReadU32(c.SP + 36u);
                    c.V0 = c.T5 & 4u;
                    if (c.V0 != 0) {
                        c.T4 = m.ReadU32(c.SP + 64u);
                        c.A0 = m.ReadU32(c.SP + 124u);
                        c.A1 = c.T4 << 1;
                        // Call function at 0x8007d024
                        c.RA = 0x8001A964; Dispatcher.Call(c, m, 0x8007D024u);
                        c.T5 = (uint)m.ReadU16(c.SP + 48u);
                        m.WriteU16(c.V0 + 0u, (ushort)c.T5);
                        c.T4 = (uint)m.ReadU16(c.SP + 52u);
                        m.WriteU16(c.V0 + 4u, (ushort)c.S3);
                        m.WriteU16(c.V0 + 2u, (ushort)c.T4);
                        c.T5 = (uint)m.ReadU16(c.SP + 60u);
                        m.WriteU16(c.V0 + 6u, (ushort)c.T5);
                    }
                    // This is the per-pass bookkeeping: cursor plus 1, slot 48 plus the advance,
                    // countdown minus 1, index plus 1. Slot 48 is written only here within the
                    // loop, so every call in a pass sees the value from before the advance.
                    c.T4 = m.ReadU32(c.SP + 40u);
                    c.T5 = m.ReadU32(c.SP + 48u);
                    c.T4 = c.T4 + 1u;
                    m.WriteU32(c.SP + 40u, c.T4);
                    c.T4 = m.ReadU32(c.SP + 32u);
                    c.T5 = c.T5 + c.S3;
                    m.WriteU32(c.SP + 48u, c.T5);
                    c.T5 = m.ReadU32(c.SP + 44u);
                    c.T4 = c.T4 - 1u;
                    c.T5 = c.T5 + 1u;
                    m.WriteU32(c.SP + 32u, c.T4);
                    m.WriteU32(c.SP + 44u, c.T5);
                    // Interrupts are polled once per pass, so pending ones are serviced during
                    // long sequences.
                    Irq.Poll(c, m);
                }
            }
            // Every path reaches this point, including count -1 and any loop exit. The saved
            // registers are reloaded from slots 80–116 and the 120-byte frame is released.
            c.RA = m.ReadU32(c.SP + 116u);
            c.FP = m.ReadU32(c.SP + 112u);
            c.S7 = m.ReadU32(c.SP + 108u);
            c.S6 = m.ReadU32(c.SP + 104u);
            c.S5 = m.ReadU32(c.SP + 100u);
            c.S4 = m.ReadU32(c.SP + 96u);
            c.S3 = m.ReadU32(c.SP + 92u);
            c.S2 = m.ReadU32(c.SP + 88u);
            c.S1 = m.ReadU32(c.SP + 84u);
            c.S0 = m.ReadU32(c.SP + 80u);
            c.SP = c.SP + 120u;
        }
    }
}
