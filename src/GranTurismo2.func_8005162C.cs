/*
 * Advances a step counter kept in a record and, at certain counter values, resets or starts work
 * on blocks at offsets from P, the word read from the base constant minus 28512. The counter is
 * the signed halfword at record offset 20. It rises by one only while the halfword at offset 24 is
 * zero, and step 163 sets that halfword to 1. After the per-step action the counter is stored
 * back, and the same fixed series of dispatched calls runs over P's blocks. A later stage, chosen
 * by helper results, may complement stored halfwords and return 1 in V0; otherwise V0 is 0, and
 * every path ends with one call on P+472.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005162C(CpuContext c, IMemory m) {
        // Reserves a 56-byte frame, because the body overwrites RA and S0–S7 across dispatched
        // calls; they are stored at offsets 16 to 48 and reloaded at the end.
        c.SP = c.SP - 56u;
        c.V0 = 2149384192u;
        m.WriteU32(c.SP + 36u, c.S5);
        // S5 is a pointer read from a fixed address; its word at offset 456 gives the counter
        // record in S4, and its offsets 424 and 564 are used later.
        c.S5 = m.ReadU32(c.V0 - 28508u);
        m.WriteU32(c.SP + 40u, c.S6);
        // The caller's A0 is kept in S6 until the completion check after the common calls; S6 is
        // then reused for an address.
        c.S6 = c.A0;
        m.WriteU32(c.SP + 28u, c.S3);
        // S3 starts at zero and becomes S5+424 only when the conditions tested further down hold.
        c.S3 = 0u;
        m.WriteU32(c.SP + 48u, c.RA);
        m.WriteU32(c.SP + 44u, c.S7);
        m.WriteU32(c.SP + 32u, c.S4);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S4 = m.ReadU32(c.S5 + 456u);
        // Both halfwords are sign-extended; with offset 24 at zero a stored 23 becomes 24 and
        // matches the first case below, while a nonzero flag leaves S1 at its stored value.
        c.V0 = unchecked((uint)((short)m.ReadU16(c.S4 + 24u)));
        c.S1 = unchecked((uint)((short)m.ReadU16(c.S4 + 20u)));
        if (c.V0 != 0u) {
            // S7 is the return value and stays 0 unless the completion stage is reached.
            c.S7 = c.S3;
        } else {
            c.S7 = c.S3;
            c.S1 = c.S1 + 1u;
        }
        // Matches S1 against 24, 48, 60, 72, 84, 96, 108, 120, 132, 133 and 163 through splits at
        // 96, 60 and 132; any other value goes straight to the common calls. V0 and S2 are set on
        // both sides of each branch, so either path leaves the same value.
        c.V0 = 96u;
        if (c.S1 == c.V0) {
            c.V0 = unchecked((uint)((int)c.S1 < 97 ? 1 : 0));
        } else {
            c.V0 = unchecked((uint)((int)c.S1 < 97 ? 1 : 0));
            if (c.V0 == 0u) {
                c.V0 = 60u;
            } else {
                c.V0 = 60u;
                if (c.S1 == c.V0) {
                    c.V0 = unchecked((uint)((int)c.S1 < 61 ? 1 : 0));
                    goto L2;
                }
                c.V0 = unchecked((uint)((int)c.S1 < 61 ? 1 : 0));
                if (c.V0 == 0u) {
                    c.V0 = 24u;
                } else {
                    c.V0 = 24u;
                    if (c.S1 == c.V0) {
                        c.V0 = 48u;
                        goto L0;
                    }
                    c.V0 = 48u;
                    if (c.S1 == c.V0) {
                        c.S2 = 2149384192u;
                        goto L1;
                    }
                    c.S2 = 2149384192u;
                    goto L13;
                }
                c.V0 = 72u;
                if (c.S1 == c.V0) {
                    c.V0 = 84u;
                    goto L3;
                }
                c.V0 = 84u;
                if (c.S1 == c.V0) {
                    c.S2 = 2149384192u;
                    goto L4;
                }
                c.S2 = 2149384192u;
                goto L13;
            }
            c.V0 = 132u;
            if (c.S1 == c.V0) {
                c.V0 = unchecked((uint)((int)c.S1 < 133 ? 1 : 0));
                goto L8;
            }
            c.V0 = unchecked((uint)((int)c.S1 < 133 ? 1 : 0));
            if (c.V0 == 0u) {
                c.V0 = 108u;
            } else {
                c.V0 = 108u;
                if (c.S1 == c.V0) {
                    c.V0 = 120u;
                    goto L5;
                }
                c.V0 = 120u;
                if (c.S1 == c.V0) {
                    c.S2 = 2149384192u;
                    goto L6;
                }
                c.S2 = 2149384192u;
                goto L13;
            }
            c.V0 = 133u;
            if (c.S1 == c.V0) {
                c.V0 = 163u;
                goto L9;
            }
            c.V0 = 163u;
            if (c.S1 == c.V0) {
                c.S2 = 2149384192u;
                goto L10;
            }
            c.S2 = 2149384192u;
            goto L13;
        }
        // Counter 96 resets the block at P+1016 through L7, with P+1044 as the call argument.
        c.V0 = 2149384192u;
        c.S0 = m.ReadU32(c.V0 - 28512u);
        c.A1 = 4294967295u;
        c.A0 = c.S0 + 1044u;
        c.S0 = c.S0 + 1016u;
        goto L7;
        // Counter 24 only clears halfword 22 of the record.
        L0:
        m.WriteU16(c.S4 + 22u, (ushort)(0));
        goto L12;
        // Counter 48 resets the block at P+760 through L7, with P+788 as the call argument.
        L1:
        c.V0 = 2149384192u;
        c.S0 = m.ReadU32(c.V0 - 28512u);
        c.A1 = 4294967295u;
        c.A0 = c.S0 + 788u;
        c.S0 = c.S0 + 760u;
        goto L7;
        // Counter 60 calls the L7 routine on P+840 with A1 = -1, then zeroes halfword P+904
        // instead of the L7 pair.
        L2:
        c.S0 = 2149384192u;
        c.A0 = m.ReadU32(c.S0 - 28512u);
        c.A1 = 4294967295u;
        c.A0 = c.A0 + 840u;
        c.RA = 2147817300u;
        Dispatcher.Call(c, m, 2147927216u);
        c.V0 = m.ReadU32(c.S0 - 28512u);
        m.WriteU16(c.V0 + 904u, (ushort)(0));
        goto L12;
        // Counter 72 resets the block at P+908, with P+936 as the call argument.
        L3:
        c.V0 = 2149384192u;
        c.S0 = m.ReadU32(c.V0 - 28512u);
        c.A1 = 4294967295u;
        c.A0 = c.S0 + 936u;
        c.S0 = c.S0 + 908u;
        goto L7;
        // Counter 84 zeroes a halfword at a fixed address and one in P's area, with no call.
        L4:
        c.V0 = 2149384192u;
        c.V1 = m.ReadU32(c.V0 - 28512u);
        c.V0 = 2147876864u;
        m.WriteU16(c.V0 - 18750u, (ushort)(0));
        m.WriteU16(c.V1 + 1012u, (ushort)(0));
        goto L12;
        // Counter 108 does the same as counter 84 with other offsets.
        L5:
        c.V0 = 2149384192u;
        c.V1 = m.ReadU32(c.V0 - 28512u);
        c.V0 = 2147876864u;
        m.WriteU16(c.V0 - 18686u, (ushort)(0));
        m.WriteU16(c.V1 + 1120u, (ushort)(0));
        goto L12;
        // Counter 120 resets the block at P+1124 with P+1152 as the argument, falling through into
        // L7.
        L6:
        c.V0 = 2149384192u;
        c.S0 = m.ReadU32(c.V0 - 28512u);
        c.A1 = 4294967295u;
        c.A0 = c.S0 + 1152u;
        c.S0 = c.S0 + 1124u;
        // Zeroes halfwords 24 and 76 of the block in S0 around the call on A0 with A1 = -1; S0 is
        // callee-saved, so it still points at the block after the call.
        L7:
        m.WriteU16(c.S0 + 24u, (ushort)(0));
        c.RA = 2147817436u;
        Dispatcher.Call(c, m, 2147927216u);
        m.WriteU16(c.S0 + 76u, (ushort)(0));
        goto L12;
        // Counter 132 makes one call on a fixed address and sets S2 itself, because it jumps past
        // L12.
        L8:
        c.A0 = 2147876864u;
        c.A0 = c.A0 - 18580u;
        c.RA = 2147817456u;
        Dispatcher.Call(c, m, 2147929712u);
        c.S2 = 2149384192u;
        goto L13;
        // Counter 133 waits while the signed halfword P+144 is below P+2: S1 goes back to 132, so
        // the next increment yields 133 again. Once P+144 reaches P+2, the call gets A1 = 2 and A2
        // = P+2 minus 3 (10 gives 7), and S1 stays 133 so the next step is 134.
        L9:
        c.V0 = 2149384192u;
        c.V1 = m.ReadU32(c.V0 - 28512u);
        c.V0 = unchecked((uint)((short)m.ReadU16(c.V1 + 144u)));
        c.A2 = unchecked((uint)((short)m.ReadU16(c.V1 + 2u)));
        c.V0 = unchecked((uint)((int)c.V0 < (int)c.A2 ? 1 : 0));
        c.V0 = c.V0 ^ 1u;
        if (c.V0 == 0u) {
            c.S1 = 132u;
            goto L12;
        }
        c.S1 = 132u;
        c.A0 = 2147876864u;
        c.A0 = c.A0 - 18580u;
        c.A1 = 2u;
        c.A2 = c.A2 - 3u;
        c.RA = 2147817524u;
        Dispatcher.Call(c, m, 2147931312u);
        c.S1 = 133u;
        goto L12;
        // Counter 163 sets the stop flag, so later calls stop advancing the counter. A nonzero
        // helper result calls a routine on P+1272 and sets byte P+1397 to 1; zero calls one on
        // P+1420. S1 then becomes 164, and L12 reloads S2.
        L10:
        c.S2 = 1u;
        m.WriteU16(c.S4 + 24u, (ushort)(c.S2));
        c.RA = 2147817544u;
        Dispatcher.Call(c, m, 2147814656u);
        if (c.V0 == 0u) {
            c.S0 = 2149384192u;
        } else {
            c.S0 = 2149384192u;
            c.A0 = m.ReadU32(c.S0 - 28512u);
            c.A0 = c.A0 + 1272u;
            c.RA = 2147817564u;
            Dispatcher.Call(c, m, 2147935112u);
            c.V0 = m.ReadU32(c.S0 - 28512u);
            m.WriteU8(c.V0 + 1397u, (byte)(c.S2));
            goto L11;
        }
        c.V0 = 2149384192u;
        c.A0 = m.ReadU32(c.V0 - 28512u);
        c.A0 = c.A0 + 1420u;
        c.RA = 2147817592u;
        Dispatcher.Call(c, m, 2147933648u);
        L11:
        c.S1 = c.S1 + 1u;
        // S2 again holds the base constant; P is re-read through it before most calls rather than
        // kept in a register.
        L12:
        c.S2 = 2149384192u;
        L13:
        c.S0 = m.ReadU32(c.S2 - 28512u);
        m.WriteU16(c.S4 + 20u, (ushort)(c.S1));
        c.A0 = c.S0 + 692u;
        c.RA = 2147817616u;
        Dispatcher.Call(c, m, 2147925604u);
        c.A0 = c.S0 + 720u;
        c.RA = 2147817624u;
        Dispatcher.Call(c, m, 2147927424u);
        c.A0 = m.ReadU32(c.S2 - 28512u);
        c.A0 = c.A0 + 760u;
        c.RA = 2147817636u;
        Dispatcher.Call(c, m, 2147782164u);
        c.A0 = m.ReadU32(c.S2 - 28512u);
        c.A0 = c.A0 + 840u;
        c.RA = 2147817648u;
        Dispatcher.Call(c, m, 2147927424u);
        c.A0 = m.ReadU32(c.S2 - 28512u);
        c.A0 = c.A0 + 880u;
        c.RA = 2147817660u;
        Dispatcher.Call(c, m, 2147925604u);
        c.A0 = m.ReadU32(c.S2 - 28512u);
        c.A0 = c.A0 + 908u;
        c.RA = 2147817672u;
        Dispatcher.Call(c, m, 2147782164u);
        c.A0 = 2147876864u;
        c.A0 = c.A0 - 18752u;
        c.RA = 2147817684u;
        Dispatcher.Call(c, m, 2147783284u);
        c.A0 = m.ReadU32(c.S2 - 28512u);
        c.A0 = c.A0 + 988u;
        c.RA = 2147817696u;
        Dispatcher.Call(c, m, 2147925604u);
        c.A0 = m.ReadU32(c.S2 - 28512u);
        c.A0 = c.A0 + 1016u;
        c.RA = 2147817708u;
        Dispatcher.Call(c, m, 2147782164u);
        c.A0 = 2147876864u;
        c.A0 = c.A0 - 18688u;
        c.RA = 2147817720u;
        Dispatcher.Call(c, m, 2147783284u);
        c.A0 = m.ReadU32(c.S2 - 28512u);
        c.A0 = c.A0 + 1096u;
        c.RA = 2147817732u;
        Dispatcher.Call(c, m, 2147925604u);
        c.A0 = m.ReadU32(c.S2 - 28512u);
        c.A0 = c.A0 + 1124u;
        c.RA = 2147817744u;
        Dispatcher.Call(c, m, 2147782164u);
        // When P+144 is at least P+2 (the counter 133 test), the next call gets S5+424 as A1;
        // otherwise it gets 0.
        c.V1 = m.ReadU32(c.S2 - 28512u);
        c.V0 = unchecked((uint)((short)m.ReadU16(c.V1 + 144u)));
        c.V1 = unchecked((uint)((short)m.ReadU16(c.V1 + 2u)));
        c.V0 = unchecked((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
        c.V0 = c.V0 ^ 1u;
        if (c.V0 != 0u) {
            c.S3 = c.S5 + 424u;
        }
        c.A0 = 2147876864u;
        c.A0 = c.A0 - 18580u;
        c.A1 = c.S3;
        c.RA = 2147817800u;
        Dispatcher.Call(c, m, 2147930052u);
        c.A0 = 2147876864u;
        c.A0 = c.A0 - 18624u;
        c.RA = 2147817812u;
        Dispatcher.Call(c, m, 2147925456u);
        c.A0 = m.ReadU32(c.S2 - 28512u);
        // S3 is set again here without a condition, so the earlier conditional value only reaches
        // the call before.
        c.S3 = c.S5 + 424u;
        c.A0 = c.A0 + 1204u;
        c.RA = 2147817828u;
        Dispatcher.Call(c, m, 2147925604u);
        // S3 keeps S5+424 only when S1 is at least 163 and the caller's A0 is 1; S1 = 150 or A0 =
        // 0 zeroes it.
        c.V0 = unchecked((uint)((int)c.S1 < 163 ? 1 : 0));
        c.V1 = c.S6 ^ 1u;
        c.V0 = c.V0 | c.V1;
        if (c.V0 == 0u) {
            c.V0 = 2147876864u;
        } else {
            c.V0 = 2147876864u;
            c.S3 = 0u;
        }
        // S6 now holds a fixed address for the stage's last call; L17 may replace it.
        c.S6 = c.V0 - 20944u;
        c.RA = 2147817860u;
        // Same helper as at counter 163: a nonzero result selects the routine on P+1272, zero the
        // one on P+1420.
        Dispatcher.Call(c, m, 2147814656u);
        if (c.V0 == 0u) {
            c.A1 = c.S3;
        } else {
            c.A1 = c.S3;
            c.A0 = m.ReadU32(c.S2 - 28512u);
            c.A0 = c.A0 + 1272u;
            c.RA = 2147817880u;
            Dispatcher.Call(c, m, 2147935292u);
            c.V1 = c.V0;
            goto L14;
        }
        c.A0 = m.ReadU32(c.S2 - 28512u);
        c.A0 = c.A0 + 1420u;
        c.RA = 2147817900u;
        Dispatcher.Call(c, m, 2147933764u);
        c.V1 = c.V0;
        // A zero result from the P+1420 routine is turned into 1 before classification, while
        // negative results keep their value.
        c.V0 = 4294967295u;
        if (c.V1 != c.V0 && unchecked((int)c.V1 >= 0u)) {
            if (c.V1 != 0u) {
                goto L15;
            }
            c.V1 = 1u;
        }
        // A 0 result, only possible from the P+1272 routine, swaps S6 and enters the completion
        // stage; 1 enters it with S6 unchanged. A -1 calls 2147878976 with A0 = 0 and skips the
        // stage, and other values skip it directly, leaving the return value at 0.
        L14:
        if (c.V1 == 0u) {
            c.V0 = 2147876864u;
            goto L17;
        }
        c.V0 = 2147876864u;
        L15:
        if (unchecked((int)c.V1 > 0u)) {
            c.V0 = 1u;
        } else {
            c.V0 = 1u;
            c.V0 = 4294967295u;
            if (c.V1 == c.V0) {
                c.V0 = 2149384192u;
                goto L16;
            }
            c.V0 = 2149384192u;
            goto L20;
        }
        if (c.V1 == c.V0) {
            c.V0 = 2149384192u;
            goto L18;
        }
        c.V0 = 2149384192u;
        goto L20;
        L16:
        c.A0 = 0u;
        c.RA = 2147817996u;
        Dispatcher.Call(c, m, 2147878976u);
        c.V0 = 2149384192u;
        goto L20;
        L17:
        c.S6 = c.V0 - 19064u;
        // Calls one of the two routines picked by the helper, then 2147878976 with A0 = 3.
        L18:
        c.RA = 2147818016u;
        Dispatcher.Call(c, m, 2147814656u);
        if (c.V0 == 0u) {
            c.V0 = 2149384192u;
        } else {
            c.V0 = 2149384192u;
            c.A0 = m.ReadU32(c.V0 - 28512u);
            c.A0 = c.A0 + 1272u;
            c.RA = 2147818036u;
            Dispatcher.Call(c, m, 2147935228u);
            goto L19;
        }
        c.A0 = m.ReadU32(c.V0 - 28512u);
        c.A0 = c.A0 + 1420u;
        c.RA = 2147818056u;
        Dispatcher.Call(c, m, 2147933724u);
        L19:
        c.A0 = 3u;
        c.RA = 2147818064u;
        Dispatcher.Call(c, m, 2147878976u);
        // Each listed block's halfword 24 gets the complement of its halfword 4, truncated to 16
        // bits, so 1 becomes 65534; ~(0 | x) is that complement. The fixed-address entries use
        // offsets 0 and 2 instead.
        c.S1 = 2149384192u;
        c.A0 = m.ReadU32(c.S1 - 28512u);
        c.V1 = c.A0 + 692u;
        c.V0 = unchecked((uint)(m.ReadU16(c.V1 + 4u)));
        c.A0 = c.A0 + 720u;
        c.V0 = ~(0u | c.V0);
        m.WriteU16(c.V1 + 24u, (ushort)(c.V0));
        c.RA = 2147818100u;
        Dispatcher.Call(c, m, 2147927368u);
        c.A0 = m.ReadU32(c.S1 - 28512u);
        c.S0 = c.A0 + 760u;
        c.V0 = unchecked((uint)(m.ReadU16(c.S0 + 4u)));
        c.A0 = c.A0 + 788u;
        c.V0 = ~(0u | c.V0);
        m.WriteU16(c.S0 + 24u, (ushort)(c.V0));
        c.RA = 2147818132u;
        Dispatcher.Call(c, m, 2147927368u);
        c.A0 = m.ReadU32(c.S1 - 28512u);
        // 4294967279 truncates to halfword 65519 (-17 signed), written to offset 76 of the blocks
        // at P+760, P+908, P+1016 and P+1124; S2 keeps it across the calls.
        c.S2 = 4294967279u;
        m.WriteU16(c.S0 + 76u, (ushort)(c.S2));
        c.A0 = c.A0 + 840u;
        c.RA = 2147818152u;
        Dispatcher.Call(c, m, 2147927368u);
        c.A0 = m.ReadU32(c.S1 - 28512u);
        c.V1 = c.A0 + 880u;
        c.V0 = unchecked((uint)(m.ReadU16(c.V1 + 4u)));
        c.S0 = c.A0 + 908u;
        c.V0 = ~(0u | c.V0);
        m.WriteU16(c.V1 + 24u, (ushort)(c.V0));
        c.V0 = unchecked((uint)(m.ReadU16(c.S0 + 4u)));
        c.A0 = c.A0 + 936u;
        c.V0 = ~(0u | c.V0);
        m.WriteU16(c.S0 + 24u, (ushort)(c.V0));
        c.RA = 2147818200u;
        Dispatcher.Call(c, m, 2147927368u);
        c.V0 = 2147876864u;
        c.V1 = c.V0 - 18752u;
        m.WriteU16(c.S0 + 76u, (ushort)(c.S2));
        c.V0 = unchecked((uint)(m.ReadU16(c.V0 - 18752u)));
        c.A0 = m.ReadU32(c.S1 - 28512u);
        c.V0 = ~(0u | c.V0);
        m.WriteU16(c.V1 + 2u, (ushort)(c.V0));
        c.V1 = c.A0 + 988u;
        c.V0 = unchecked((uint)(m.ReadU16(c.V1 + 4u)));
        c.S0 = c.A0 + 1016u;
        c.V0 = ~(0u | c.V0);
        m.WriteU16(c.V1 + 24u, (ushort)(c.V0));
        c.V0 = unchecked((uint)(m.ReadU16(c.S0 + 4u)));
        c.A0 = c.A0 + 1044u;
        c.V0 = ~(0u | c.V0);
        m.WriteU16(c.S0 + 24u, (ushort)(c.V0));
        c.RA = 2147818268u;
        Dispatcher.Call(c, m, 2147927368u);
        c.V0 = 2147876864u;
        c.V1 = c.V0 - 18688u;
        // Makes the function return 1 on this path.
        c.S7 = 1u;
        m.WriteU16(c.S0 + 76u, (ushort)(c.S2));
        c.V0 = unchecked((uint)(m.ReadU16(c.V0 - 18688u)));
        c.A0 = m.ReadU32(c.S1 - 28512u);
        c.V0 = ~(0u | c.V0);
        m.WriteU16(c.V1 + 2u, (ushort)(c.V0));
        c.V1 = c.A0 + 1096u;
        c.V0 = unchecked((uint)(m.ReadU16(c.V1 + 4u)));
        c.S0 = c.A0 + 1124u;
        c.V0 = ~(0u | c.V0);
        m.WriteU16(c.V1 + 24u, (ushort)(c.V0));
        c.V0 = unchecked((uint)(m.ReadU16(c.S0 + 4u)));
        c.A0 = c.A0 + 1152u;
        c.V0 = ~(0u | c.V0);
        m.WriteU16(c.S0 + 24u, (ushort)(c.V0));
        c.RA = 2147818340u;
        Dispatcher.Call(c, m, 2147927368u);
        c.A0 = 2147876864u;
        c.A0 = c.A0 - 18580u;
        m.WriteU16(c.S0 + 76u, (ushort)(c.S2));
        c.RA = 2147818356u;
        Dispatcher.Call(c, m, 2147929816u);
        c.A0 = c.S5;
        c.V0 = 2147876864u;
        c.A1 = c.V0 - 18624u;
        c.V0 = unchecked((uint)(m.ReadU16(c.V0 - 18624u)));
        c.V1 = m.ReadU32(c.S1 - 28512u);
        c.V0 = ~(0u | c.V0);
        c.V1 = c.V1 + 1204u;
        m.WriteU16(c.A1 + 2u, (ushort)(c.V0));
        c.V0 = unchecked((uint)(m.ReadU16(c.V1 + 4u)));
        c.A1 = c.S6;
        c.V0 = ~(0u | c.V0);
        m.WriteU16(c.V1 + 24u, (ushort)(c.V0));
        // Halfword 22 of the record becomes 65535, where counter 24 sets it to 0.
        c.V0 = 4294967295u;
        m.WriteU16(c.S4 + 22u, (ushort)(c.V0));
        c.RA = 2147818416u;
        // The stage's last call takes S5 in A0 and, in A1, the address chosen in S6.
        Dispatcher.Call(c, m, 2147779492u);
        c.V0 = 2149384192u;
        // Every path calls 2147814596 with P+472 and the word at S5+564, then returns S7 in V0 and
        // restores RA, S0–S7 and SP from the frame.
        L20:
        c.A0 = m.ReadU32(c.V0 - 28512u);
        c.A1 = m.ReadU32(c.S5 + 564u);
        c.A0 = c.A0 + 472u;
        c.RA = 2147818436u;
        Dispatcher.Call(c, m, 2147814596u);
        c.V0 = c.S7;
        c.RA = m.ReadU32(c.SP + 48u);
        c.S7 = m.ReadU32(c.SP + 44u);
        c.S6 = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 56u;
    }
}
