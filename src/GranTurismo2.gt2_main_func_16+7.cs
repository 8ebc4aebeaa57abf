/*
 * Seven mode handlers work only through the CpuContext registers and IMemory, and reach other
 * routines by numeric address through Dispatcher.Call. Each one reserves a stack frame, saves the
 * S registers it uses and RA, and loads a block pointer from the word at 2149356716 (2149384192 -
 * 27476). It then branches on the mode passed in A0 and leaves a result code in V0 before
 * restoring the registers and SP. Several handlers share the fields at block offsets 16, 12, 40
 * and 44. funcC, funcD and funcE also share a tail, guarded by showScreen, that stores an address
 * at block+36 and calls 2147938208.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// These thin wrappers over IMemory keep the handlers as plain load and store sequences. LH
        /// returns the raw 16-bit value, and callers cast it through short to sign-extend it. A
        /// stored 0xFFFF therefore becomes 4294967295 and compares equal to the -1 held in S2.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static void SB(IMemory m, uint addr, byte v) => m.WriteU8(addr, v);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static void SH(IMemory m, uint addr, ushort v) => m.WriteU16(addr, v);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static void SW(IMemory m, uint addr, uint v) => m.WriteU32(addr, v);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static ushort LH(IMemory m, uint addr) => m.ReadU16(addr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static uint LW(IMemory m, uint addr) => m.ReadU32(addr);

        /// <summary>
        /// Mode 1 reacts to the signed halfword at block+1444, and mode 0 resets the sub-block at
        /// block+1296. Any other mode only returns -1 (4294967295) in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_func_16(CpuContext c, IMemory m)
        {
            // Reserves a 40-byte frame: offsets 16 through 32 hold S0, S1, S2, S3 and RA. They are
            // reloaded at the end, so the caller sees them unchanged even though RA is overwritten
            // before every call below.
            c.SP = c.SP - 40u;
            c.V0 = 2149384192u;

            SW(m, c.SP + 20u, c.S1);
            // S1 holds the block pointer, and the offsets used below are taken from it.
            c.S1 = LW(m, c.V0 - 27476u);

            SW(m, c.SP + 24u, c.S2);
            SW(m, c.SP + 28u, c.S3);
            // S3 = 1 is both the mode that A0 is compared with and the byte later written at
            // sub-block+125.
            c.S3 = 1u;

            SW(m, c.SP + 32u, c.RA);
            SW(m, c.SP + 16u, c.S0);
            // The flag is read before the branch, and the short cast sign-extends it so that -1
            // can be tested later.
            c.A1 = (uint)(short)LH(m, c.S1 + 1444u);

            if (c.A0 == c.S3) {
                // Default result is -1; each case that acts overwrites S2, which becomes V0 at the
                // end.
                c.S2 = 4294967295u;

                // Table lookup: reads the halfword at table + 2*index, where the table pointer is
                // the word at block+12 and the index is the signed halfword at block+16. For
                // example, index 3 with a table at 1000 reads the halfword at 1006. A nonzero
                // entry takes priority over the flag.
                c.V0 = (uint)(short)LH(m, c.S1 + 16u);
                c.V1 = LW(m, c.S1 + 12u);

                c.V0 = (uint)((int)c.V0 << 1);
                c.V1 = c.V1 + c.V0;
                c.V0 = (uint)(short)LH(m, c.V1 + 0u);

                if (c.V0 != 0u) {
                    // Passes the sub-block address to 2147935228 and returns 3.
                    c.A0 = c.S1 + 1296u;
                    c.RA = 2147946636u;
                    Dispatcher.Call(c, m, 2147935228u);
                    c.S2 = 3u;
                } else if (c.A1 == 0u) {
                    c.A0 = 1u;
                    c.RA = 2147946708u;
                    Dispatcher.Call(c, m, 2147878976u);
                    c.S2 = 31u;
                } else if ((int)c.A1 <= 0 ? c.A1 == c.S2 : c.A1 == c.A0) {
                    c.V0 = c.S2;
                    c.A0 = (int)c.A1 <= 0 ? 2u : 1u;
                    c.S2 = 2u;
                    c.RA = 2147946728u;
                    Dispatcher.Call(c, m, 2147878976u);
                }

                c.V0 = c.S2;
            } else {
                // Only A0 == 0 does any work: the signed test excludes 2 and above, and the inner
                // test excludes negative values.
                c.S2 = 4294967295u;
                c.V0 = c.S2;
                if ((int)c.A0 < 2) {
                    c.S0 = c.S1 + 1296u;
                    if (c.A0 == 0u) {
                        c.A0 = c.S0;
                        c.RA = 2147946556u;
                        // Initialises the sub-block through 2147935112, then sets its byte at
                        // offset 125 to 1.
                        Dispatcher.Call(c, m, 2147935112u);

                        // Stores 2149513436 (2149515264 - 1828) at block+40 and 2148072136
                        // (2148073472 - 1336) at block+44; both stores are in memory before
                        // 2147938128 runs.
                        c.V0 = 2149515264u;
                        c.V0 = c.V0 - 1828u;

                        SB(m, c.S0 + 125u, (byte)c.S3);
                        SW(m, c.S1 + 40u, c.V0);
                        c.V0 = 2148073472u;
                        c.V0 = c.V0 - 1336u;
                        SW(m, c.S1 + 44u, c.V0);

                        c.RA = 2147946588u;
                        Dispatcher.Call(c, m, 2147938128u);

                        c.V0 = c.S2;
                    }
                }
            }

            // Restores the saved registers and releases the frame; V0 keeps the result.
            c.RA = LW(m, c.SP + 32u);
            c.S3 = LW(m, c.SP + 28u);
            c.S2 = LW(m, c.SP + 24u);
            c.S1 = LW(m, c.SP + 20u);
            c.S0 = LW(m, c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Mode 1 queries 2147997644 with A0 still 1, and mode 0 queries 2147918076 about the
        /// block. Some answers lead to the shared tail; other modes return -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_funcC(CpuContext c, IMemory m)
        {
            // Set by the branches that end in the tail. The V0 each of them leaves is the base
            // from which the tail subtracts.
            bool showScreen = false;

            // Uses a 32-byte frame: S0, S1 and S2 at 16 to 24, and RA at 28. RA is stored inside
            // both branches, so the reload at the end is valid on every path.
            c.SP = c.SP - 32u;
            SW(m, c.SP + 20u, c.S1);
            // S1 keeps the mode so that it can later be compared with the call's result (V0 !=
            // S1).
            c.S1 = c.A0;
            SW(m, c.SP + 24u, c.S2);
            c.S2 = 4294967295u;
            c.V0 = 2149384192u;
            SW(m, c.SP + 16u, c.S0);
            c.S0 = LW(m, c.V0 - 27476u);
            c.V0 = 1u;

            if (c.S1 == c.V0) {
                SW(m, c.SP + 28u, c.RA);

                c.RA = 2147946896u;
                Dispatcher.Call(c, m, 2147997644u);

                // A result of 0 returns 30, and a result of 1 (equal to the mode) returns -1. Any
                // other result takes the tail.
                if (c.V0 == 0u) {
                    c.S2 = 30u;
                    c.V0 = c.S2;
                } else if (c.V0 != c.S1) {
                    c.V0 = 2149515264u;
                    showScreen = true;
                } else {
                    c.V0 = c.S2;
                }
            } else {
                SW(m, c.SP + 28u, c.RA);

                c.V0 = c.S2;
                if (c.S1 == 0u) {
                    // Reads the word at block + 42664 (32768 + 9896); it goes to 2147918076
                    // together with the signed index at block+16.
                    c.V0 = 32768u;
                    c.V0 = c.S0 + c.V0;
                    c.A0 = LW(m, c.V0 + 9896u);
                    c.A1 = (uint)(short)LH(m, c.S0 + 16u);
                    c.RA = 2147946848u;
                    Dispatcher.Call(c, m, 2147918076u);

                    // A nonzero answer takes the tail. Zero stores 2149513480 (2149515264 - 1784)
                    // at block+40 and 2149513028 (452 less) at block+44, then calls 2147938128 and
                    // returns -1.
                    if (c.V0 != 0u) {
                        c.V0 = 2149515264u;
                        showScreen = true;
                    } else {
                        c.V0 = 2149515264u;
                        c.V0 = c.V0 - 1784u;
                        SW(m, c.S0 + 40u, c.V0);
                        c.V0 = c.V0 - 452u;
                        SW(m, c.S0 + 44u, c.V0);

                        c.RA = 2147946880u;
                        Dispatcher.Call(c, m, 2147938128u);
                        c.V0 = c.S2;
                    }
                }
            }

            // Tail: stores 2149513686 (2149515264 - 1578) at block+36, calls 2147938208 and
            // returns 33.
            if (showScreen) {
                c.V0 = c.V0 - 1578u;
                SW(m, c.S0 + 36u, c.V0);

                c.RA = 2147946940u;
                Dispatcher.Call(c, m, 2147938208u);

                c.S2 = 33u;
                c.V0 = c.S2;
            }

            c.RA = LW(m, c.SP + 28u);
            c.S2 = LW(m, c.SP + 24u);
            c.S1 = LW(m, c.SP + 20u);
            c.S0 = LW(m, c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Same flow as func_16, over the halfword at block+1292 and the sub-block at block+1144. A
        /// zero flag in mode 1 returns 30. Mode 0 stores 2149513578 (2149515264 - 1686) at block+40
        /// and 2149513457 (121 less) at block+44.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_func_17(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 40u;
            c.V0 = 2149384192u;

            SW(m, c.SP + 20u, c.S1);
            c.S1 = LW(m, c.V0 - 27476u);

            SW(m, c.SP + 24u, c.S2);
            SW(m, c.SP + 28u, c.S3);
            c.S3 = 1u;

            SW(m, c.SP + 32u, c.RA);
            SW(m, c.SP + 16u, c.S0);
            c.A1 = (uint)(short)LH(m, c.S1 + 1292u);

            if (c.A0 == c.S3) {
                c.S2 = 4294967295u;

                c.V0 = (uint)(short)LH(m, c.S1 + 16u);
                c.V1 = LW(m, c.S1 + 12u);

                c.V0 = (uint)((int)c.V0 << 1);
                c.V1 = c.V1 + c.V0;
                c.V0 = (uint)(short)LH(m, c.V1 + 0u);

                if (c.V0 != 0u) {
                    c.A0 = c.S1 + 1144u;
                    c.RA = 2147947124u;
                    Dispatcher.Call(c, m, 2147935228u);
                    c.S2 = 3u;
                } else if (c.A1 == 0u) {
                    c.A0 = 1u;
                    c.RA = 2147947196u;
                    Dispatcher.Call(c, m, 2147878976u);
                    c.S2 = 30u;
                } else if ((int)c.A1 <= 0 ? c.A1 == c.S2 : c.A1 == c.A0) {
                    c.V0 = c.S2;
                    c.A0 = (int)c.A1 <= 0 ? 2u : 1u;
                    c.S2 = 2u;
                    c.RA = 2147947216u;
                    Dispatcher.Call(c, m, 2147878976u);
                }

                c.V0 = c.S2;
            } else {
                c.S2 = 4294967295u;
                c.V0 = c.S2;
                if ((int)c.A0 < 2) {
                    c.S0 = c.S1 + 1144u;
                    if (c.A0 == 0u) {
                        c.A0 = c.S0;
                        c.RA = 2147947048u;
                        Dispatcher.Call(c, m, 2147935112u);

                        c.V0 = 2149515264u;
                        c.V0 = c.V0 - 1686u;

                        SB(m, c.S0 + 125u, (byte)c.S3);
                        SW(m, c.S1 + 40u, c.V0);
                        c.V0 = c.V0 - 121u;
                        SW(m, c.S1 + 44u, c.V0);

                        c.RA = 2147947076u;
                        Dispatcher.Call(c, m, 2147938128u);

                        c.V0 = c.S2;
                    }
                }
            }

            c.RA = LW(m, c.SP + 32u);
            c.S3 = LW(m, c.SP + 28u);
            c.S2 = LW(m, c.SP + 24u);
            c.S1 = LW(m, c.SP + 20u);
            c.S0 = LW(m, c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Follows funcC's pattern but also uses a structure at block+2136 and a halfword at
        /// block+2188. Mode 2 is handled as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_funcD(CpuContext c, IMemory m)
        {
            bool showScreen = false;

            c.SP = c.SP - 32u;
            SW(m, c.SP + 20u, c.S1);
            c.S1 = c.A0;
            SW(m, c.SP + 24u, c.S2);
            c.S2 = 4294967295u;
            c.V0 = 2149384192u;
            SW(m, c.SP + 16u, c.S0);
            c.S0 = LW(m, c.V0 - 27476u);
            c.V0 = 1u;

            if (c.S1 == c.V0) {
                SW(m, c.SP + 28u, c.RA);

                c.RA = 2147947452u;
                Dispatcher.Call(c, m, 2147997644u);

                // In both the zero case and the other-value case, the low 16 bits of S2 (0xFFFF)
                // are written to block+2188. Zero then returns 16; other values take the tail with
                // 2149513553 (2149515264 - 1711).
                if (c.V0 == 0u) {
                    SH(m, c.S0 + 2188u, (ushort)c.S2);
                    c.S2 = 16u;
                    c.V0 = c.S2;
                } else if (c.V0 != c.S1) {
                    c.V0 = 2149515264u;
                    c.V0 = c.V0 - 1711u;
                    SH(m, c.S0 + 2188u, (ushort)c.S2);
                    showScreen = true;
                } else {
                    // A result of 1 passes block+2136 and the word at 2149517016 (2149515264 +
                    // 1752) to 2147926132, then returns -1.
                    c.V0 = 2149515264u;
                    c.A1 = LW(m, c.V0 + 1752u);

                    c.A0 = c.S0 + 2136u;
                    c.RA = 2147947484u;
                    Dispatcher.Call(c, m, 2147926132u);

                    c.V0 = c.S2;
                }
            } else {
                SW(m, c.SP + 28u, c.RA);

                c.V0 = c.S2;
                // Mode 2 passes the block+2136 structure to 2147926388 and returns -1.
                if (c.S1 == 2u) {
                    c.A0 = c.S0 + 2136u;
                    c.RA = 2147947536u;
                    Dispatcher.Call(c, m, 2147926388u);

                    c.V0 = c.S2;
                } else if (c.S1 == 0u) {
                    // S1 becomes block + 32768 and is reused after the call, so the word at
                    // block+42664 is read again for the second call.
                    c.V0 = 32768u;
                    c.S1 = c.S0 + c.V0;
                    c.A0 = LW(m, c.S1 + 9896u);
                    c.A1 = (uint)(short)LH(m, c.S0 + 16u);
                    c.A2 = c.A0;
                    c.RA = 2147947360u;
                    // 2147918164 receives that word in both A0 and A2 and the signed index in A1.
                    // A nonzero result takes the tail with 2149513553.
                    Dispatcher.Call(c, m, 2147918164u);

                    if (c.V0 != 0u) {
                        c.V0 = 2149515264u;
                        c.V0 = c.V0 - 1711u;
                        showScreen = true;
                    } else {
                        c.V0 = 2149515264u;
                        c.A0 = LW(m, c.S1 + 9896u);
                        c.RA = 2147947388u;
                        Dispatcher.Call(c, m, 2147918124u);
                        // 807056 is 786432 | 20624; the bits do not overlap, so the OR equals the
                        // sum. It goes to offset 12 of the block+2136 structure, and the V0 left
                        // by 2147918124 goes to offset 16. The structure is then passed to
                        // 2147926092.
                        c.V1 = 786432u;
                        c.V1 = c.V1 | 20624u;

                        c.A0 = c.S0 + 2136u;
                        SW(m, c.A0 + 16u, c.V0);
                        SW(m, c.A0 + 12u, c.V1);
                        c.RA = 2147947412u;
                        Dispatcher.Call(c, m, 2147926092u);

                        // Stores the same pair of addresses as funcC at block+40 and block+44,
                        // then calls 2147938128; the result is -1.
                        c.V0 = 2149515264u;
                        c.V0 = c.V0 - 1784u;
                        SW(m, c.S0 + 40u, c.V0);
                        c.V0 = c.V0 - 452u;
                        SW(m, c.S0 + 44u, c.V0);

                        c.RA = 2147947436u;
                        Dispatcher.Call(c, m, 2147938128u);

                        c.V0 = c.S2;
                    }
                }
            }

            // Tail: stores the V0 set by the branch (2149513553 on both routes) at block+36, then
            // calls 2147938208; returns 33.
            if (showScreen) {
                SW(m, c.S0 + 36u, c.V0);

                c.RA = 2147947520u;
                Dispatcher.Call(c, m, 2147938208u);

                c.S2 = 33u;
                c.V0 = c.S2;
            }

            c.RA = LW(m, c.SP + 28u);
            c.S2 = LW(m, c.SP + 24u);
            c.S1 = LW(m, c.SP + 20u);
            c.S0 = LW(m, c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Mode handler on the signed halfword at block+988, with the sub-block at block+840.
        /// Unlike func_16, mode 1 has no table lookup, and mode 0 clears the byte at sub-block+125
        /// instead of setting it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_func_18(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            SW(m, c.SP + 24u, c.S2);
            c.V0 = 2149384192u;

            SW(m, c.SP + 20u, c.S1);
            c.S1 = LW(m, c.V0 - 27476u);
            c.V0 = 1u;

            SW(m, c.SP + 28u, c.RA);
            SW(m, c.SP + 16u, c.S0);

            c.V1 = (uint)(short)LH(m, c.S1 + 988u);

            if (c.A0 != c.V0) {
                c.S2 = 4294967295u;
                c.V0 = c.S2;
                // Mode 0 first calls 2147878976 with 0, then initialises the sub-block via
                // 2147935112 and clears its byte at 125. It stores 2149513553 at block+40 and
                // 2148072136 at block+44, calls 2147938128 and returns -1. Modes other than 0 and
                // 1 only return -1.
                if (c.A0 == 0u) {
                    c.A0 = 0u;
                    c.RA = 2147947636u;
                    Dispatcher.Call(c, m, 2147878976u);

                    c.S0 = c.S1 + 840u;
                    c.A0 = c.S0;
                    c.RA = 2147947648u;
                    Dispatcher.Call(c, m, 2147935112u);

                    c.V0 = 2149515264u;
                    c.V0 = c.V0 - 1711u;

                    SB(m, c.S0 + 125u, (byte)0);
                    SW(m, c.S1 + 40u, c.V0);

                    c.V0 = 2148073472u;
                    c.V0 = c.V0 - 1336u;
                    SW(m, c.S1 + 44u, c.V0);

                    c.RA = 2147947680u;
                    Dispatcher.Call(c, m, 2147938128u);

                    c.V0 = c.S2;
                }
            } else {
                c.S2 = 4294967295u;
                // Flag 0 passes the sub-block to 2147935228, calls 2147878976 with 1 and returns
                // 2. Flag -1 calls 2147878976 with 0 and returns -1.
                if (c.V1 == 0u) {
                    c.A0 = c.S1 + 840u;
                    c.RA = 2147947784u;
                    Dispatcher.Call(c, m, 2147935228u);

                    c.A0 = 1u;
                    c.RA = 2147947792u;
                    Dispatcher.Call(c, m, 2147878976u);

                    c.S2 = 2u;
                    c.V0 = c.S2;
                } else if ((int)c.V1 <= 0) {
                    c.V0 = c.S2;
                    if (c.V1 == c.S2) {
                        c.A0 = 0u;
                        c.RA = 2147947744u;
                        Dispatcher.Call(c, m, 2147878976u);
                        c.V0 = c.S2;
                    }
                } else {
                    // A0 is still 1, so only flag 1 matches. It makes the same two calls as flag 0
                    // but returns 39; other positive values return -1 without a call.
                    c.V0 = c.S2;
                    if (c.V1 == c.A0) {
                        c.A0 = c.S1 + 840u;
                        c.RA = 2147947760u;
                        Dispatcher.Call(c, m, 2147935228u);

                        c.A0 = 1u;
                        c.RA = 2147947768u;
                        Dispatcher.Call(c, m, 2147878976u);

                        c.S2 = 39u;
                        c.V0 = c.S2;
                    }
                }
            }

            c.RA = LW(m, c.SP + 28u);
            c.S2 = LW(m, c.SP + 24u);
            c.S1 = LW(m, c.SP + 20u);
            c.S0 = LW(m, c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Same flow as func_16, over the halfword at block+1596 and the sub-block at block+1448. A
        /// zero flag in mode 1 returns 35, and mode 0 stores 2149513344 (2149515264 - 1920) at
        /// block+40.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_func_1C(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 40u;
            c.V0 = 2149384192u;

            SW(m, c.SP + 20u, c.S1);
            c.S1 = LW(m, c.V0 - 27476u);

            SW(m, c.SP + 24u, c.S2);
            SW(m, c.SP + 28u, c.S3);
            c.S3 = 1u;

            SW(m, c.SP + 32u, c.RA);
            SW(m, c.SP + 16u, c.S0);
            c.A1 = (uint)(short)LH(m, c.S1 + 1596u);

            if (c.A0 == c.S3) {
                c.S2 = 4294967295u;

                c.V0 = (uint)(short)LH(m, c.S1 + 16u);
                c.V1 = LW(m, c.S1 + 12u);

                // Same table lookup as func_16: index from block+16, table from block+12; a
                // nonzero entry passes the sub-block to 2147935228 and returns 3.
                c.V0 = (uint)((int)c.V0 << 1);
                c.V1 = c.V1 + c.V0;
                c.V0 = (uint)(short)LH(m, c.V1 + 0u);

                if (c.V0 != 0u) {
                    c.A0 = c.S1 + 1448u;
                    c.RA = 2147947980u;
                    Dispatcher.Call(c, m, 2147935228u);
                    c.S2 = 3u;
                } else if (c.A1 == 0u) {
                    c.A0 = 1u;
                    c.RA = 2147948052u;
                    Dispatcher.Call(c, m, 2147878976u);
                    c.S2 = 35u;
                } else if ((int)c.A1 <= 0 ? c.A1 == c.S2 : c.A1 == c.A0) {
                    c.V0 = c.S2;
                    c.A0 = (int)c.A1 <= 0 ? 2u : 1u;
                    c.S2 = 2u;
                    c.RA = 2147948072u;
                    Dispatcher.Call(c, m, 2147878976u);
                }

                c.V0 = c.S2;
            } else {
                c.S2 = 4294967295u;
                c.V0 = c.S2;
                if ((int)c.A0 < 2) {
                    c.S0 = c.S1 + 1448u;
                    if (c.A0 == 0u) {
                        c.A0 = c.S0;
                        c.RA = 2147947900u;
                        Dispatcher.Call(c, m, 2147935112u);

                        c.V0 = 2149515264u;
                        c.V0 = c.V0 - 1920u;

                        SB(m, c.S0 + 125u, (byte)c.S3);
                        SW(m, c.S1 + 40u, c.V0);

                        c.V0 = 2148073472u;
                        c.V0 = c.V0 - 1336u;
                        SW(m, c.S1 + 44u, c.V0);

                        c.RA = 2147947932u;
                        Dispatcher.Call(c, m, 2147938128u);

                        c.V0 = c.S2;
                    }
                }
            }

            c.RA = LW(m, c.SP + 32u);
            c.S3 = LW(m, c.SP + 28u);
            c.S2 = LW(m, c.SP + 24u);
            c.S1 = LW(m, c.SP + 20u);
            c.S0 = LW(m, c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Laid out like funcD, with three differences. A zero answer from 2147997644 in mode 1
        /// leads to a second query, the branches give the tail other addresses, and the tail
        /// returns 1 instead of 33.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_funcE(CpuContext c, IMemory m)
        {
            bool showScreen = false;

            c.SP = c.SP - 32u;
            SW(m, c.SP + 20u, c.S1);
            c.S1 = c.A0;
            SW(m, c.SP + 24u, c.S2);
            c.S2 = 4294967295u;
            c.V0 = 2149384192u;
            SW(m, c.SP + 16u, c.S0);
            c.S0 = LW(m, c.V0 - 27476u);
            c.V0 = 1u;

            if (c.S1 == c.V0) {
                SW(m, c.SP + 28u, c.RA);

                c.RA = 2147948308u;
                Dispatcher.Call(c, m, 2147997644u);

                // Writes 0xFFFF to block+2188, then passes the word at block+42664 as A0 and A1 to
                // 2147918612. A zero answer takes the tail with 2149513663 (2149515264 - 1601),
                // where the 37 in S2 is replaced by the tail's 1. A nonzero answer passes the same
                // word to 2147918456 and returns 37.
                if (c.V0 == 0u) {
                    c.V0 = 32768u;
                    c.S1 = c.S0 + c.V0;
                    SH(m, c.S0 + 2188u, (ushort)c.S2);

                    c.A0 = LW(m, c.S1 + 9896u);
                    c.A1 = c.A0;
                    c.RA = 2147948372u;
                    Dispatcher.Call(c, m, 2147918612u);

                    if (c.V0 == 0u) {
                        c.S2 = 37u;
                        c.V0 = 2149515264u;
                        c.V0 = c.V0 - 1601u;
                        showScreen = true;
                    } else {
                        c.S2 = 37u;
                        c.A0 = LW(m, c.S1 + 9896u);
                        c.A1 = c.A0;
                        c.RA = 2147948392u;
                        Dispatcher.Call(c, m, 2147918456u);
                        c.V0 = c.S2;
                    }
                } else if (c.V0 != c.S1) {
                    c.V0 = 2149515264u;
                    c.V0 = c.V0 - 1857u;
                    SH(m, c.S0 + 2188u, (ushort)c.S2);
                    showScreen = true;
                } else {
                    c.V0 = 2149515264u;
                    c.A1 = LW(m, c.V0 + 1752u);

                    c.A0 = c.S0 + 2136u;
                    c.RA = 2147948340u;
                    Dispatcher.Call(c, m, 2147926132u);

                    c.V0 = c.S2;
                }
            } else {
                SW(m, c.SP + 28u, c.RA);

                c.V0 = c.S2;
                if (c.S1 == 2u) {
                    c.A0 = c.S0 + 2136u;
                    c.RA = 2147948444u;
                    Dispatcher.Call(c, m, 2147926388u);

                    c.V0 = c.S2;
                } else if (c.S1 == 0u) {
                    c.V0 = 32768u;
                    c.S1 = c.S0 + c.V0;
                    c.A0 = LW(m, c.S1 + 9896u);
                    c.A1 = (uint)(short)LH(m, c.S0 + 16u);
                    c.A2 = c.A0;
                    c.RA = 2147948216u;
                    // The mode 0 query goes to 2147918260, and a nonzero answer takes the tail
                    // with 2149513407.
                    Dispatcher.Call(c, m, 2147918260u);

                    if (c.V0 != 0u) {
                        c.V0 = 2149515264u;
                        c.V0 = c.V0 - 1857u;
                        showScreen = true;
                    } else {
                        c.V0 = 2149515264u;
                        c.A0 = LW(m, c.S1 + 9896u);
                        c.RA = 2147948244u;
                        Dispatcher.Call(c, m, 2147918124u);
                        // 9457676 is 9437184 | 20492, whose bits do not overlap. It goes to offset
                        // 12 of the block+2136 structure, and the V0 left by 2147918124 goes to
                        // offset 16.
                        c.V1 = 9437184u;
                        c.V1 = c.V1 | 20492u;

                        c.A0 = c.S0 + 2136u;
                        SW(m, c.A0 + 16u, c.V0);
                        SW(m, c.A0 + 12u, c.V1);

                        c.RA = 2147948268u;
                        Dispatcher.Call(c, m, 2147926092u);

                        // Stores 2149513365 (2149515264 - 1899) at block+40 and 2149513028 at
                        // block+44, the same value funcD stores there.
                        c.V0 = 2149515264u;
                        c.V0 = c.V0 - 1899u;
                        SW(m, c.S0 + 40u, c.V0);
                        c.V0 = c.V0 - 337u;
                        SW(m, c.S0 + 44u, c.V0);

                        c.RA = 2147948292u;
                        Dispatcher.Call(c, m, 2147938128u);

                        c.V0 = c.S2;
                    }
                }
            }

            // Tail: stores V0 at block+36 and calls 2147938208; it returns 1 here, where funcC and
            // funcD return 33.
            if (showScreen) {
                SW(m, c.S0 + 36u, c.V0);

                c.RA = 2147948428u;
                Dispatcher.Call(c, m, 2147938208u);

                c.S2 = 1u;
                c.V0 = c.S2;
            }

            c.RA = LW(m, c.SP + 28u);
            c.S2 = LW(m, c.SP + 24u);
            c.S1 = LW(m, c.SP + 20u);
            c.S0 = LW(m, c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Mode handler on the signed halfword at block+1140, with the sub-block at block+992. Mode
        /// 1 has no table lookup and makes a call only when the flag is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_func_10(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 40u;
            c.V0 = 2149384192u;

            SW(m, c.SP + 20u, c.S1);
            c.S1 = LW(m, c.V0 - 27476u);

            SW(m, c.SP + 24u, c.S2);
            SW(m, c.SP + 28u, c.S3);
            c.S3 = 1u;

            SW(m, c.SP + 32u, c.RA);
            SW(m, c.SP + 16u, c.S0);
            c.V0 = (uint)(short)LH(m, c.S1 + 1140u);

            if (c.A0 == c.S3) {
                c.S2 = 4294967295u;

                // Flag 0 calls 2147878976 with 1 and returns 2. Flag -1 or 1 returns 39 without a
                // call, and anything else returns -1.
                if (c.V0 == 0u) {
                    c.A0 = 1u;
                    c.RA = 2147948644u;
                    Dispatcher.Call(c, m, 2147878976u);
                    c.S2 = 2u;
                    c.V0 = c.S2;
                } else if ((int)c.V0 <= 0 ? c.V0 == c.S2 : c.V0 == c.A0) {
                    c.S2 = 39u;
                    c.V0 = c.S2;
                } else {
                    c.V0 = c.S2;
                }
            } else {
                c.S2 = 4294967295u;
                c.V0 = c.S2;
                // Mode 0 initialises the sub-block via 2147935112 and sets its byte at 125 to 1.
                // It stores 2149513384 (2149515264 - 1880) at block+40 and 2148072136 at block+44,
                // then calls 2147938128. Other modes return -1.
                if ((int)c.A0 < 2) {
                    c.S0 = c.S1 + 992u;
                    if (c.A0 == 0u) {
                        c.A0 = c.S0;
                        c.RA = 2147948548u;
                        Dispatcher.Call(c, m, 2147935112u);

                        c.V0 = 2149515264u;
                        c.V0 = c.V0 - 1880u;

                        SB(m, c.S0 + 125u, (byte)c.S3);
                        SW(m, c.S1 + 40u, c.V0);

                        c.V0 = 2148073472u;
                        c.V0 = c.V0 - 1336u;
                        SW(m, c.S1 + 44u, c.V0);

                        c.RA = 2147948580u;
                        Dispatcher.Call(c, m, 2147938128u);
                        c.V0 = c.S2;
                    }
                }
            }

            c.RA = LW(m, c.SP + 32u);
            c.S3 = LW(m, c.SP + 28u);
            c.S2 = LW(m, c.SP + 24u);
            c.S1 = LW(m, c.SP + 20u);
            c.S0 = LW(m, c.SP + 16u);
            c.SP = c.SP + 40u;
        }
    }
}
