/*
 * Maps a number in A0 to an argument triple and runs a shared lookup. For A0 below 50 it reads a
 * word from the table at 2148073472 - 936 and matches it against twenty-one values; each case sets
 * S1, sets S0 (8 unless a case sets 11 or 14), and often sets A1 to A0 minus a per-case base. The
 * tail passes S1, the low byte of A1 and S0 to 2147968840 and retries once after 2147879204 if the
 * result is -1. It then stores a word through the A2 pointer when that is nonzero and returns the
 * result in V0.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class GranTurismo2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_gtmode_get_part_number(CpuContext c, IMemory m) {
        // Builds a 48-byte frame whose slots every exit through L23 restores, as do the epilogues
        // of the entry_ methods. A3 keeps the caller's A1 as the fourth argument of the first
        // lookup, and S5 keeps the A2 output pointer.
        c.SP = c.SP - 48u;
        c.A3 = c.A1;
        m.WriteU32(c.SP + 36u, c.S5);
        c.S5 = c.A2;
        m.WriteU32(c.SP + 20u, c.S1);
        // S1 and S0 start at 4294967295 and A1 at 1, which is exactly what the lookup receives
        // when A0 is 50 or more and the switch is skipped.
        c.S1 = 4294967295u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.S1;
        c.A1 = 1u;
        c.V0 = (uint)(c.A0 < 50u ? 1 : 0);
        m.WriteU32(c.SP + 40u, c.RA);
        m.WriteU32(c.SP + 32u, c.S4);
        m.WriteU32(c.SP + 28u, c.S3);
        if (c.V0 == 0u) {
            m.WriteU32(c.SP + 24u, c.S2);
        }
        else {
            m.WriteU32(c.SP + 24u, c.S2);
            c.V0 = 2148073472u;
            c.V0 = c.V0 - 936u;
            // Table slots are 4-byte words, so A0 = 3 reads the word at base + 12.
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            uint a = c.V0;
            if (a <= 2147968540u) {
                if (a <= 2147968492u) {
                    if (a <= 2147968468u) {
                        if (a == 2147968460u) {
                            goto L0;
                        }
                        if (a == 2147968468u) {
                            goto L1;
                        }
                    }
                    else {
                        if (a == 2147968476u) {
                            goto L2;
                        }
                        if (a == 2147968484u) {
                            goto L3;
                        }
                        if (a == 2147968492u) {
                            goto L4;
                        }
                    }
                }
                else if (a <= 2147968508u) {
                    if (a == 2147968500u) {
                        goto L5;
                    }
                    if (a == 2147968508u) {
                        goto L6;
                    }
                }
                else {
                    if (a == 2147968516u) {
                        goto L7;
                    }
                    if (a == 2147968524u) {
                        goto L8;
                    }
                    if (a == 2147968540u) {
                        goto L9;
                    }
                }
            }
            else if (a <= 2147968604u) {
                if (a <= 2147968568u) {
                    if (a == 2147968552u) {
                        goto L10;
                    }
                    if (a == 2147968568u) {
                        goto L11;
                    }
                }
                else {
                    if (a == 2147968580u) {
                        goto L12;
                    }
                    if (a == 2147968592u) {
                        goto L13;
                    }
                    if (a == 2147968604u) {
                        goto L14;
                    }
                }
            }
            else if (a <= 2147968640u) {
                if (a == 2147968616u) {
                    goto L15;
                }
                if (a == 2147968628u) {
                    goto L16;
                }
                if (a == 2147968640u) {
                    goto L17;
                }
            }
            else {
                if (a == 2147968652u) {
                    goto L18;
                }
                if (a == 2147968664u) {
                    goto L19;
                }
                if (a == 2147968676u) {
                    goto L20;
                }
            }
            // A table word matching no case is called as code through the dispatcher, and this
            // method returns straight after, skipping the lookup tail and the epilogue.
            Dispatcher.Call(c, m, c.V0);
            return;
            L0: ;
            c.S1 = 0u;
            goto L21;
            L1: ;
            c.S1 = 1u;
            goto L21;
            L2: ;
            c.S1 = 7u;
            goto L21;
            L3: ;
            c.S1 = 8u;
            goto L21;
            L4: ;
            c.S1 = 10u;
            goto L21;
            L5: ;
            c.S1 = 16u;
            goto L21;
            L6: ;
            c.S1 = 27u;
            goto L21;
            L7: ;
            c.S1 = 28u;
            goto L21;
            // Passes S1 = 5 and S0 = 14 with A1 fixed at 1, jumping past L21 so S0 is not reset to
            // 8; gt2_main_gtmode_get_racing_modify_part uses the same 5 and 14.
            L8: ;
            c.S1 = 5u;
            c.A1 = 1u;
            c.S0 = 14u;
            goto L22;
            L9: ;
            // From here the cases subtract a per-case base so A1 counts within its range; for
            // example, A0 = 36 reaching this case gives A1 = 2.
            c.S1 = 18u;
            c.A1 = c.A0 - 34u;
            goto L21;
            L10: ;
            // Like L8, this case skips L21 and keeps its own S0 of 11.
            c.S1 = 4u;
            c.A1 = c.A0 - 17u;
            c.S0 = 11u;
            goto L22;
            L11: ;
            c.S1 = 17u;
            c.A1 = c.A0 - 12u;
            goto L21;
            L12: ;
            c.S1 = 11u;
            c.A1 = c.A0 - 28u;
            goto L21;
            L13: ;
            c.S1 = 12u;
            c.A1 = c.A0 - 45u;
            goto L21;
            L14: ;
            c.S1 = 9u;
            c.A1 = c.A0 - 6u;
            goto L21;
            L15: ;
            c.S1 = 20u;
            c.A1 = c.A0 - 25u;
            goto L21;
            L16: ;
            c.S1 = 15u;
            c.A1 = c.A0 - 2u;
            goto L21;
            L17: ;
            c.S1 = 19u;
            c.A1 = c.A0 - 15u;
            goto L21;
            L18: ;
            c.S1 = 21u;
            c.A1 = c.A0 - 20u;
            goto L21;
            L19: ;
            c.S1 = 22u;
            c.A1 = c.A0 - 38u;
            goto L21;
            L20: ;
            c.S1 = 14u;
            c.A1 = c.A0 - 9u;
            L21: ;
            c.S0 = 8u;
        }
        L22: ;
        c.A0 = c.S1;
        // Only the low byte of A1 is passed, so A0 = 33 reaching the A0 - 34 case gives 4294967295
        // and passes 255.
        c.S3 = c.A1 & 255u;
        c.A1 = c.S3;
        c.A2 = c.S0;
        c.RA = 2147968708u;
        Dispatcher.Call(c, m, 2147968840u);
        c.S2 = c.V0;
        c.S4 = 4294967295u;
        // 4294967295 (-1) from the lookup means no match. The else branch calls 2147879204 with A0
        // = 2148073472 - 944 and repeats the lookup with that call's V0 as A3, keeping the second
        // result even if it is also -1.
        if (c.S2 != c.S4) {
            c.A0 = 2148073472u;
        }
        else {
            c.A0 = 2148073472u;
            c.A0 = c.A0 - 944u;
            c.RA = 2147968732u;
            Dispatcher.Call(c, m, 2147879204u);
            c.A0 = c.S1;
            c.A1 = c.S3;
            c.A2 = c.S0;
            c.A3 = c.V0;
            c.RA = 2147968752u;
            Dispatcher.Call(c, m, 2147968840u);
            c.S2 = c.V0;
        }
        // With a nonzero output pointer, a miss writes 0 to it. A hit passes S1 and the result to
        // 2147970860 and stores the word at offset 4 of the returned record, while V0 still
        // returns the lookup result.
        if (c.S5 == 0u) {
            c.V0 = c.S2;
        }
        else {
            c.V0 = c.S2;
            if (c.S2 != c.S4) {
                c.A0 = c.S1;
            }
            else {
                c.A0 = c.S1;
                m.WriteU32(c.S5, 0u);
                goto L23;
            }
            c.A1 = c.S2;
            c.RA = 2147968788u;
            Dispatcher.Call(c, m, 2147970860u);
            c.V0 = m.ReadU32(c.V0 + 4u);
            m.WriteU32(c.S5, c.V0);
            c.V0 = c.S2;
        }
        L23: ;
        c.RA = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
    }

}
