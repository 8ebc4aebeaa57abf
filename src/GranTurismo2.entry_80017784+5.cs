/*
 * Runs a selection step for an object whose pointer arrives in A0, using a shared block at base
 * minus 26400 plus 49020 and a grid with a 16424-byte row stride and a 164-byte column stride.
 * entry_80017784 saves S0–S2 and RA in a 32-byte frame and picks an arm from a jump table indexed
 * by a shared byte. Each arm runs subroutines through Dispatcher.Call and leaves a result code in
 * V0. CommitSelection copies a grid halfword into the shared block and sets a done flag. The other
 * entry_ methods repeat single arms on their own, and entry_80017964 writes a value back into the
 * grid.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80017784(CpuContext c, IMemory m) {
            // Builds a 32-byte frame with S0 at +16, S1 at +20, S2 at +24 and RA at +28. The
            // epilogue below and the standalone entry_ methods read these same slots back, so the
            // layout must stay in step across all of them.
            c.SP -= 32u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 24u, c.S2);
            // V0 ends as the shared block address, base minus 26400 plus 49020. CommitSelection
            // keeps the same value in A2 and entry_80017964 keeps it in T0.
            c.V0 = 2149384192u;
            c.V0 -= 26400u;
            c.V1 = 49020u;
            c.V0 += c.V1;
            m.WriteU32(c.SP + 28u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            // Signed byte at object +1488; zero skips the table and goes straight to
            // CommitSelection.
            c.V1 = (uint)(sbyte)m.ReadU8(c.S0 + 1488u);
            // S1 holds the unsigned byte at shared +10. It selects the table entry and is later
            // passed as A1 to the 2147578124 routine.
            c.S1 = m.ReadU8(c.V0 + 10u);
            if (c.V1 == 0) {
                c.S2 = 2u;
                CommitSelection(c, m);
            } else {
                c.S2 = 2u;
                // Subtracting 1 and then comparing unsigned below 10 accepts only S1 values 1 to
                // 10. An S1 of 0 wraps to the largest uint and fails, as does anything above 10,
                // and those cases fall back to CommitSelection.
                c.V1 = c.S1 - 1;
                c.V0 = (uint)(c.V1 < 10u ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = 2147680256u;
                    CommitSelection(c, m);
                } else {
                    // The entry address is (2147680256 minus 3912) plus (S1 - 1) * 4, with S2 = 2
                    // as the shift count. For S1 = 3 the word read is 8 bytes into the table.
                    c.V0 = 2147680256u;
                    c.V0 -= 3912u;
                    c.V1 = c.V1 << (int)(c.S2 & 31);
                    c.V1 += c.V0;
                    c.V0 = m.ReadU32(c.V1 + 0u);
                    // Switches on the loaded word, not on S1, so several indices can share an arm.
                    // Any word not listed is passed to Dispatcher.Call as a call target.
                    switch (c.V0) {
                        // Runs three routines on the object, the second with A1 = 0, then reads
                        // the signed status byte at object +1032. Status 0 gives V0 = 11, status 2
                        // gives V0 = 7, and any other status commits and gives 9.
                        case 2147579880u:
                            c.A0 = c.S0;
                            c.RA = 2147579888u;
                            Dispatcher.Call(c, m, 2147578228u);
                            c.A0 = c.S0;
                            c.A1 = 0u;
                            c.RA = 2147579900u;
                            Dispatcher.Call(c, m, 2147578368u);
                            c.A0 = c.S0;
                            c.RA = 2147579908u;
                            Dispatcher.Call(c, m, 2147578296u);
                            c.V1 = (uint)(sbyte)m.ReadU8(c.S0 + 1032u);
                            if (c.V1 == 0) {
                                c.V0 = 2u;
                                c.V0 = 11u;
                            } else {
                                c.V0 = 2u;
                                if (c.V1 == c.V0) {
                                    c.V0 = 2149384192u;
                                    c.V0 = 7u;
                                } else {
                                    c.V0 = 2149384192u;
                                    CommitSelection(c, m);
                                }
                            }
                            break;
                        // Runs two routines first. Status 0 or 2 gives V0 = 7 and nothing else;
                        // any other status runs 2147578296 and then commits.
                        case 2147579948u:
                            c.A0 = c.S0;
                            c.RA = 2147579956u;
                            Dispatcher.Call(c, m, 2147578228u);
                            c.A0 = c.S0;
                            c.A1 = 0u;
                            c.RA = 2147579968u;
                            Dispatcher.Call(c, m, 2147578368u);
                            c.V1 = (uint)(sbyte)m.ReadU8(c.S0 + 1032u);
                            if (c.V1 == 0) {
                                c.V0 = 2u;
                                c.V0 = 7u;
                            } else {
                                c.V0 = 2u;
                                if (c.V1 == c.V0) {
                                    c.V0 = 7u;
                                } else {
                                    c.V0 = 7u;
                                    c.A0 = c.S0;
                                    c.RA = 2147580112u;
                                    Dispatcher.Call(c, m, 2147578296u);
                                    CommitSelection(c, m);
                                }
                            }
                            break;
                        // Two table words share this arm. The first sets S2 to 11, the second
                        // keeps the 2 left from the table shift, and S2 later becomes A2 for the
                        // 2147578124 call.
                        case 2147580000u:
                        case 2147580004u:
                            if (c.V0 == 2147580000u) {
                                c.S2 = 11u;
                            }
                            c.A0 = c.S0;
                            c.RA = 2147580012u;
                            Dispatcher.Call(c, m, 2147578228u);
                            c.A0 = c.S0;
                            c.A1 = 0u;
                            c.RA = 2147580024u;
                            Dispatcher.Call(c, m, 2147578368u);
                            c.V1 = (uint)(sbyte)m.ReadU8(c.S0 + 1032u);
                            c.V0 = 2u;
                            if (c.V1 == c.V0) {
                                c.A0 = c.V1;
                                c.V0 = 7u;
                            } else {
                                c.A0 = c.V1;
                                // applyOption is true only for status 0 or 4: below 3 it tests for
                                // 0, from 3 upward it tests for 4. Status 1 or 3, negative values
                                // and values above 4 take the commit path instead.
                                c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                                bool applyOption = c.V0 == 0u ? c.A0 == 4u : c.V1 == 0;
                                c.V0 = 4u;
                                c.A0 = c.S0;
                                // The option routine receives the object, the table index byte S1
                                // and the S2 value (11 or 2). V0 is then set to 4 as the result
                                // code.
                                if (applyOption) {
                                    c.A1 = c.S1;
                                    c.A2 = c.S2;
                                    c.RA = 2147580088u;
                                    Dispatcher.Call(c, m, 2147578124u);
                                    c.V0 = 4u;
                                } else {
                                    c.A0 = c.S0;
                                    c.RA = 2147580112u;
                                    Dispatcher.Call(c, m, 2147578296u);
                                    CommitSelection(c, m);
                                }
                            }
                            break;
                        case 2147580112u:
                            CommitSelection(c, m);
                            break;
                        default:
                            // Unlisted targets are called and the method returns at once, skipping
                            // the epilogue. The frame and the saved S0–S2 and RA are therefore not
                            // restored on this path.
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                }
            }
            // Restores from the slots written in the prologue and pops the 32 bytes. V0 keeps
            // whatever result the chosen path set.
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Reads row and column indices from shared +1410 and +1412. When both are non-negative, it
        /// copies the halfword at offset 166 of that grid cell into shared +88. It then writes 1 to
        /// object +1489 and leaves 9 in V0. S0 must hold the object, and A0–A3, V0 and V1 are
        /// overwritten.
        /// </summary>
        private static void CommitSelection(CpuContext c, IMemory m) {
            c.V0 = 2149384192u;
            c.A3 = c.V0 - 26400u;
            c.V0 = 49020u;
            c.A2 = c.A3 + c.V0;
            // Both indices are sign-extended 16-bit values, so a halfword with its top bit set
            // becomes a negative index.
            c.A0 = (uint)(short)m.ReadU16(c.A2 + 1410u);
            c.A1 = (uint)(short)m.ReadU16(c.A2 + 1412u);
            // ~x >> 31 is 1 exactly when bit 31 of x is clear. V1 is therefore 1 only when both
            // indices are zero or positive. A negative index skips the copy but the flag is still
            // set.
            c.V1 = ~(0u | c.A0);
            c.V1 = c.V1 >> 31;
            c.V0 = ~(0u | c.A1);
            c.V0 = c.V0 >> 31;
            c.V1 = c.V1 & c.V0;
            if (c.V1 == 0) {
                c.V0 = c.A0 << 9;
            } else {
                // Computes row * 16424 as ((A0*513)*4 + A0)*8, so the cell sits at A3 + 15476 +
                // row*16424 + column*164. For row 1 and column 2 that is A3 + 32228, and the read
                // is at A3 + 32394.
                c.V0 = c.A0 << 9;
                c.V0 += c.A0;
                c.V0 = c.V0 << 2;
                c.V0 += c.A0;
                c.V0 = c.V0 << 3;
                c.V0 += 15476u;
                c.V0 += c.A3;
                // Computes the column stride as ((A1*5)*8 + A1)*4, which is A1*164.
                c.V1 = (uint)(c.A1 << 2);
                c.V1 += c.A1;
                c.V1 = c.V1 << 3;
                c.V1 += c.A1;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = (uint)m.ReadU16(c.V1 + 166u);
                m.WriteU16(c.A2 + 88u, (ushort)c.V0);
            }
            // Object +1489 is set on both branches, whether or not a value was copied.
            c.V0 = 1u;
            m.WriteU8(c.S0 + 1489u, (byte)c.V0);
            c.V0 = 9u;
        }
        /// <summary>
        /// Repeats the 2147579880 switch arm with CommitSelection inline. S0 must hold the object
        /// and a 32-byte frame must already be laid out as in entry_80017784, since the method ends
        /// by restoring S0–S2 and RA from SP+16 to SP+28 and popping 32 bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800177E8(CpuContext c, IMemory m) {
            c.A0 = c.S0;
            c.RA = 2147579888u;
            Dispatcher.Call(c, m, 2147578228u);
            c.A0 = c.S0;
            c.A1 = 0u;
            c.RA = 2147579900u;
            Dispatcher.Call(c, m, 2147578368u);
            c.A0 = c.S0;
            c.RA = 2147579908u;
            Dispatcher.Call(c, m, 2147578296u);
            c.V1 = (uint)(sbyte)m.ReadU8(c.S0 + 1032u);
            if (c.V1 == 0) {
                c.V0 = 2u;
                c.V0 = 11u;
            } else {
                c.V0 = 2u;
                if (c.V1 == c.V0) {
                    c.V0 = 2149384192u;
                    c.V0 = 7u;
                } else {
                    c.V0 = 2149384192u;
                    c.A3 = c.V0 - 26400u;
                    c.V0 = 49020u;
                    c.A2 = c.A3 + c.V0;
                    c.A0 = (uint)(short)m.ReadU16(c.A2 + 1410u);
                    c.A1 = (uint)(short)m.ReadU16(c.A2 + 1412u);
                    c.V1 = ~(0u | c.A0);
                    c.V1 = c.V1 >> 31;
                    c.V0 = ~(0u | c.A1);
                    c.V0 = c.V0 >> 31;
                    c.V1 = c.V1 & c.V0;
                    if (c.V1 == 0) {
                        c.V0 = c.A0 << 9;
                    } else {
                        c.V0 = c.A0 << 9;
                        c.V0 += c.A0;
                        c.V0 = c.V0 << 2;
                        c.V0 += c.A0;
                        c.V0 = c.V0 << 3;
                        c.V0 += 15476u;
                        c.V0 += c.A3;
                        c.V1 = (uint)(c.A1 << 2);
                        c.V1 += c.A1;
                        c.V1 = c.V1 << 3;
                        c.V1 += c.A1;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = (uint)m.ReadU16(c.V1 + 166u);
                        m.WriteU16(c.A2 + 88u, (ushort)c.V0);
                    }
                    c.V0 = 1u;
                    m.WriteU8(c.S0 + 1489u, (byte)c.V0);
                    c.V0 = 9u;
                }
            }
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Repeats the 2147579948 arm: status 0 or 2 gives 7; otherwise 2147578296 runs and the
        /// inline commit sets the flag and gives 9. The frame precondition is the same as for
        /// entry_800177E8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001782C(CpuContext c, IMemory m) {
            c.A0 = c.S0;
            c.RA = 2147579956u;
            Dispatcher.Call(c, m, 2147578228u);
            c.A0 = c.S0;
            c.A1 = 0u;
            c.RA = 2147579968u;
            Dispatcher.Call(c, m, 2147578368u);
            c.V1 = (uint)(sbyte)m.ReadU8(c.S0 + 1032u);
            if (c.V1 == 0) {
                c.V0 = 2u;
                c.V0 = 7u;
            } else {
                c.V0 = 2u;
                if (c.V1 == c.V0) {
                    c.V0 = 7u;
                } else {
                    c.V0 = 7u;
                    c.A0 = c.S0;
                    c.RA = 2147580112u;
                    Dispatcher.Call(c, m, 2147578296u);
                    c.V0 = 2149384192u;
                    c.A3 = c.V0 - 26400u;
                    c.V0 = 49020u;
                    c.A2 = c.A3 + c.V0;
                    c.A0 = (uint)(short)m.ReadU16(c.A2 + 1410u);
                    c.A1 = (uint)(short)m.ReadU16(c.A2 + 1412u);
                    c.V1 = ~(0u | c.A0);
                    c.V1 = c.V1 >> 31;
                    c.V0 = ~(0u | c.A1);
                    c.V0 = c.V0 >> 31;
                    c.V1 = c.V1 & c.V0;
                    if (c.V1 == 0) {
                        c.V0 = c.A0 << 9;
                    } else {
                        c.V0 = c.A0 << 9;
                        c.V0 += c.A0;
                        c.V0 = c.V0 << 2;
                        c.V0 += c.A0;
                        c.V0 = c.V0 << 3;
                        c.V0 += 15476u;
                        c.V0 += c.A3;
                        c.V1 = (uint)(c.A1 << 2);
                        c.V1 += c.A1;
                        c.V1 = c.V1 << 3;
                        c.V1 += c.A1;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = (uint)m.ReadU16(c.V1 + 166u);
                        m.WriteU16(c.A2 + 88u, (ushort)c.V0);
                    }
                    c.V0 = 1u;
                    m.WriteU8(c.S0 + 1489u, (byte)c.V0);
                    c.V0 = 9u;
                }
            }
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Repeats the first of the paired arms. It sets S2 to 11 before the shared body, so the
        /// option routine receives 11 in A2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80017860(CpuContext c, IMemory m) {
            c.S2 = 11u;
            c.A0 = c.S0;
            c.RA = 2147580012u;
            Dispatcher.Call(c, m, 2147578228u);
            c.A0 = c.S0;
            c.A1 = 0u;
            c.RA = 2147580024u;
            Dispatcher.Call(c, m, 2147578368u);
            c.V1 = (uint)(sbyte)m.ReadU8(c.S0 + 1032u);
            c.V0 = 2u;
            if (c.V1 == c.V0) {
                c.A0 = c.V1;
                c.V0 = 7u;
            } else {
                c.A0 = c.V1;
                c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                bool applyOption = c.V0 == 0u ? c.A0 == 4u : c.V1 == 0;
                c.V0 = 4u;
                c.A0 = c.S0;
                if (applyOption) {
                    c.A1 = c.S1;
                    c.A2 = c.S2;
                    c.RA = 2147580088u;
                    Dispatcher.Call(c, m, 2147578124u);
                    c.V0 = 4u;
                } else {
                    c.A0 = c.S0;
                    c.RA = 2147580112u;
                    Dispatcher.Call(c, m, 2147578296u);
                    c.V0 = 2149384192u;
                    c.A3 = c.V0 - 26400u;
                    c.V0 = 49020u;
                    c.A2 = c.A3 + c.V0;
                    c.A0 = (uint)(short)m.ReadU16(c.A2 + 1410u);
                    c.A1 = (uint)(short)m.ReadU16(c.A2 + 1412u);
                    c.V1 = ~(0u | c.A0);
                    c.V1 = c.V1 >> 31;
                    c.V0 = ~(0u | c.A1);
                    c.V0 = c.V0 >> 31;
                    c.V1 = c.V1 & c.V0;
                    if (c.V1 == 0) {
                        c.V0 = c.A0 << 9;
                    } else {
                        c.V0 = c.A0 << 9;
                        c.V0 += c.A0;
                        c.V0 = c.V0 << 2;
                        c.V0 += c.A0;
                        c.V0 = c.V0 << 3;
                        c.V0 += 15476u;
                        c.V0 += c.A3;
                        c.V1 = (uint)(c.A1 << 2);
                        c.V1 += c.A1;
                        c.V1 = c.V1 << 3;
                        c.V1 += c.A1;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = (uint)m.ReadU16(c.V1 + 166u);
                        m.WriteU16(c.A2 + 88u, (ushort)c.V0);
                    }
                    c.V0 = 1u;
                    m.WriteU8(c.S0 + 1489u, (byte)c.V0);
                    c.V0 = 9u;
                }
            }
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Repeats the second paired arm with S2 used as it stands on entry; in entry_80017784 that
        /// value is 2 from the table shift. S0, S1 and the 32-byte frame must already be set up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80017864(CpuContext c, IMemory m) {
            c.A0 = c.S0;
            c.RA = 2147580012u;
            Dispatcher.Call(c, m, 2147578228u);
            c.A0 = c.S0;
            c.A1 = 0u;
            c.RA = 2147580024u;
            Dispatcher.Call(c, m, 2147578368u);
            c.V1 = (uint)(sbyte)m.ReadU8(c.S0 + 1032u);
            c.V0 = 2u;
            if (c.V1 == c.V0) {
                c.A0 = c.V1;
                c.V0 = 7u;
            } else {
                c.A0 = c.V1;
                c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                bool applyOption = c.V0 == 0u ? c.A0 == 4u : c.V1 == 0;
                c.V0 = 4u;
                c.A0 = c.S0;
                if (applyOption) {
                    c.A1 = c.S1;
                    c.A2 = c.S2;
                    c.RA = 2147580088u;
                    Dispatcher.Call(c, m, 2147578124u);
                    c.V0 = 4u;
                } else {
                    c.A0 = c.S0;
                    c.RA = 2147580112u;
                    Dispatcher.Call(c, m, 2147578296u);
                    c.V0 = 2149384192u;
                    c.A3 = c.V0 - 26400u;
                    c.V0 = 49020u;
                    c.A2 = c.A3 + c.V0;
                    c.A0 = (uint)(short)m.ReadU16(c.A2 + 1410u);
                    c.A1 = (uint)(short)m.ReadU16(c.A2 + 1412u);
                    c.V1 = ~(0u | c.A0);
                    c.V1 = c.V1 >> 31;
                    c.V0 = ~(0u | c.A1);
                    c.V0 = c.V0 >> 31;
                    c.V1 = c.V1 & c.V0;
                    if (c.V1 == 0) {
                        c.V0 = c.A0 << 9;
                    } else {
                        c.V0 = c.A0 << 9;
                        c.V0 += c.A0;
                        c.V0 = c.V0 << 2;
                        c.V0 += c.A0;
                        c.V0 = c.V0 << 3;
                        c.V0 += 15476u;
                        c.V0 += c.A3;
                        c.V1 = (uint)(c.A1 << 2);
                        c.V1 += c.A1;
                        c.V1 = c.V1 << 3;
                        c.V1 += c.A1;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = (uint)m.ReadU16(c.V1 + 166u);
                        m.WriteU16(c.A2 + 88u, (ushort)c.V0);
                    }
                    c.V0 = 1u;
                    m.WriteU8(c.S0 + 1489u, (byte)c.V0);
                    c.V0 = 9u;
                }
            }
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// A0 arrives as the object pointer and is kept in T1. The method stores the signed
        /// halfword at A3 + 85976 into offset 166 of the grid cell that CommitSelection reads from,
        /// then decides whether to set two flag bytes on the object. It uses no stack frame, and
        /// leaves 11 in V0 when the flags are set or 7 when it returns early.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80017964(CpuContext c, IMemory m) {
            c.T1 = c.A0;
            c.V0 = 2149384192u;
            c.A3 = c.V0 - 26400u;
            c.V0 = 49020u;
            c.T0 = c.A3 + c.V0;
            // A3 + 65536 + 20440 gives offset 85976 from A3.
            c.A0 = 65536u;
            c.A0 = c.A3 + c.A0;
            c.A1 = (uint)(short)m.ReadU16(c.T0 + 1410u);
            c.A2 = (uint)(short)m.ReadU16(c.T0 + 1412u);
            c.A0 = (uint)(short)m.ReadU16(c.A0 + 20440u);
            c.V1 = ~(0u | c.A1);
            c.V1 = c.V1 >> 31;
            c.V0 = ~(0u | c.A2);
            c.V0 = c.V0 >> 31;
            c.V1 = c.V1 & c.V0;
            // Uses the same non-negative test and cell arithmetic as CommitSelection, but stores
            // into the cell instead of reading from it. A negative index skips the store.
            if (c.V1 == 0) {
                c.V1 = c.A1 << 9;
            } else {
                c.V1 = c.A1 << 9;
                c.V1 += c.A1;
                c.V1 = c.V1 << 2;
                c.V1 += c.A1;
                c.V1 = c.V1 << 3;
                c.V1 += 15476u;
                c.V1 += c.A3;
                c.V0 = (uint)(c.A2 << 2);
                c.V0 += c.A2;
                c.V0 = c.V0 << 3;
                c.V0 += c.A2;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                m.WriteU16(c.V0 + 166u, (ushort)c.A0);
            }
            // Unsigned byte at 2148204544 minus 29336. A value of 0 or 1 sets the flags at once
            // without checking the shared byte.
            c.V0 = 2148204544u;
            c.V0 = m.ReadU8(c.V0 - 29336u);
            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = 11u;
                c.A0 = c.T1 + 908u;
            } else {
                c.V0 = 11u;
                // Otherwise shared +10, the byte entry_80017784 uses as its table index, decides.
                // A value of 2 or 11 returns with V0 = 7 and writes no flags; any other value
                // falls through and sets them.
                c.V1 = m.ReadU8(c.T0 + 10u);
                c.V0 = 2u;
                if (c.V1 == c.V0) {
                    c.V0 = 11u;
                    c.V0 = 7u;
                    return;
                }
                c.V0 = 11u;
                c.A0 = c.T1 + 908u;
                if (c.V1 == c.V0) {
                    c.V0 = 7u;
                    return;
                }
            }
            // Writes 1 to object +1484 and +1485, that is 908 + 576 and 908 + 577.
            c.V1 = 1u;
            m.WriteU8(c.A0 + 576u, (byte)c.V1);
            m.WriteU8(c.A0 + 577u, (byte)c.V1);
        }
    }
}
