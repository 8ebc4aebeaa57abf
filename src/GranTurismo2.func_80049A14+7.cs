/*
 * These routines share three global words: a base pointer at 2149384192 - 28512, an object pointer
 * at 2149384192 - 28508, and an 8-byte-entry table pointer at 2149384192 - 28496. The object's
 * word at +456 points to a record with a 16-bit countdown at +20 and a mode halfword at +22.
 * func_80049D90 resets that record and picks the table and related pointers from a mode byte, then
 * fills blocks inside the base area through dispatched calls. func_80049A14 acts on one indexed
 * slot pair, choosing its work through a jump table on a selector, and reads entries of that
 * table. func_80049C68, func_80049D28, func_80049CB0 and func_80049D58 arm and step the countdown,
 * with arguments in A0 to A3 and results in V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80049A14(CpuContext c, IMemory m) {
        // Builds an 88-byte frame, spilling S0 to S5 and RA at SP+56 to SP+80; the case branches
        // reload them at L_80049AB4, reached through L_80049D08 or a direct jump.
        c.SP = c.SP - 88u;
        m.WriteU32(c.SP + 72u, c.S4);
        // S4 keeps the selector (A0), S2 the source record pointer (A1) and S3 the slot index
        // (A2); S5 is the result and stays 0 unless the L_80049BC0 branch runs.
        c.S4 = c.A0;
        m.WriteU32(c.SP + 64u, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 68u, c.S3);
        c.S3 = c.A2;
        m.WriteU32(c.SP + 76u, c.S5);
        c.S5 = 0u;
        // The first dispatched call gets the local buffer at SP+24 and 6; that buffer is later
        // passed by address through the stack slot at SP+16 in the L_80049BBC branch.
        c.A0 = c.SP + 24u;
        c.A1 = 6u;
        c.V1 = 2149384192u;
        // S0 becomes base + S3*40 and S1 becomes base + S3*28 + 320, where base is the word read
        // from 2149384192 - 28512; index 2 gives base+80 and base+376.
        c.V0 = c.S3 << 2;
        c.V0 = c.V0 + c.S3;
        c.V1 = m.ReadU32(c.V1 - 28512u);
        c.V0 = c.V0 << 3;
        m.WriteU32(c.SP + 80u, c.RA);
        m.WriteU32(c.SP + 60u, c.S1);
        m.WriteU32(c.SP + 56u, c.S0);
        c.S0 = c.V1 + c.V0;
        c.V0 = c.S3 << 3;
        c.V0 = c.V0 - c.S3;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 320u;
        c.S1 = c.V1 + c.V0;
        c.RA = 2147785340u;
        Dispatcher.Call(c, m, 2147921000u);
        c.V0 = 1u;
        m.WriteU8(c.SP + 52u, (byte)c.V0);
        // Unsigned compare, so only selectors 0 to 8 use the jump table; anything larger,
        // including values that are negative as int, skips it and returns 0.
        c.V0 = (uint)(c.S4 < 9u ? 1 : 0);
        if (c.V0 == 0u) {
            c.V0 = 2147876864u;
        } else {
            c.V0 = 2147876864u;
            c.V0 = c.V0 - 22424u;
            // The table entry sits selector*4 bytes into the table at 2147876864 - 22424, so
            // selector 3 reads offset 12. The loaded word is a code address matched against the
            // case labels; an unmatched one goes to Dispatcher.Call and the routine returns
            // straight after that call.
            c.V1 = c.S4 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0) {
                case 2147785388u:  goto L_80049B0C;
                case 2147785504u:  goto L_80049BA8;
                case 2147785524u:  goto L_80049BB0;
                case 2147785552u:  goto L_80049BEC;
                case 2147785576u:  goto L_80049BBC;
                case 2147785672u:  goto L_80049AD4;
                case 2147785700u:  goto L_80049BDC;
                case 2147785740u:  goto L_80049BA0;
                case 2147785768u:  goto L_80049BC0;
                default: Dispatcher.Call(c, m, c.V0); return;
            }
        }
        // L_80049AB0 copies the result S5 into V0; L_80049AB4 reloads the spilled registers and
        // releases the frame.
        L_80049AB0:
        c.V0 = c.S5;
        L_80049AB4:
        c.RA = m.ReadU32(c.SP + 80u);
        c.S5 = m.ReadU32(c.SP + 76u);
        c.S4 = m.ReadU32(c.SP + 72u);
        c.S3 = m.ReadU32(c.SP + 68u);
        c.S2 = m.ReadU32(c.SP + 64u);
        c.S1 = m.ReadU32(c.SP + 60u);
        c.S0 = m.ReadU32(c.SP + 56u);
        c.SP = c.SP + 88u;
        return;
        L_80049B0C:
        c.A0 = c.S0;
        c.V0 = 2149384192u;
        c.V1 = m.ReadU32(c.V0 - 28496u);
        c.V0 = c.S3 << 3;
        c.A1 = 2147876864u;
        c.V0 = c.V0 + c.V1;
        c.A2 = m.ReadU32(c.V0);
        c.A1 = c.A1 - 21216u;
        c.RA = 2147785424u;
        Dispatcher.Call(c, m, 2147927136u);
        // Copies seven words (28 bytes, the S1 slot stride) from the block at 2147876864 - 21188
        // into the S1 slot, then overwrites its halfword at +24 with 0xFFFF.
        c.V0 = 2147876864u;
        c.T3 = c.V0 - 21188u;
        c.T0 = m.ReadU32(c.T3);
        c.T1 = m.ReadU32(c.T3 + 4u);
        c.T2 = m.ReadU32(c.T3 + 8u);
        m.WriteU32(c.S1, c.T0);
        m.WriteU32(c.S1 + 4u, c.T1);
        m.WriteU32(c.S1 + 8u, c.T2);
        c.T0 = m.ReadU32(c.T3 + 12u);
        c.T1 = m.ReadU32(c.T3 + 16u);
        c.T2 = m.ReadU32(c.T3 + 20u);
        m.WriteU32(c.S1 + 12u, c.T0);
        m.WriteU32(c.S1 + 16u, c.T1);
        m.WriteU32(c.S1 + 20u, c.T2);
        c.T0 = m.ReadU32(c.T3 + 24u);
        m.WriteU32(c.S1 + 24u, c.T0);
        c.V0 = uint.MaxValue;
        m.WriteU16(c.S1 + 24u, (ushort)c.V0);
        goto L_80049D08;
        L_80049BA8:
        c.A0 = c.S0;
        c.A1 = uint.MaxValue;
        c.RA = 2147785516u;
        Dispatcher.Call(c, m, 2147927216u);
        m.WriteU16(c.S1 + 24u, (ushort)0);
        goto L_80049D08;
        L_80049BB0:
        c.A0 = c.S0;
        c.RA = 2147785532u;
        Dispatcher.Call(c, m, 2147927368u);
        // The halfword at S1+24 becomes the bitwise complement of the one at S1+4, cut to 16 bits;
        // 0x0005 gives 0xFFFA.
        c.V0 = (uint)m.ReadU16(c.S1 + 4u);
        c.V0 = ~(0u | c.V0);
        m.WriteU16(c.S1 + 24u, (ushort)c.V0);
        goto L_80049D08;
        L_80049BBC:
        c.V0 = (uint)(short)m.ReadU16(c.S2 + 16u);
        c.A0 = c.S0;
        m.WriteU8(c.A0 + 32u, (byte)c.V0);
        c.A2 = (uint)(short)m.ReadU16(c.S2 + 12u);
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 14u);
        c.V0 = c.SP + 24u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.A1 = m.ReadU32(c.S2 + 4u);
        c.A3 = c.A3 + 24u;
        c.RA = 2147785616u;
        Dispatcher.Call(c, m, 2147927516u);
        // The second call works on the S1 slot with the S2+4 word plus 4 and the +12 and +14
        // fields reduced by 8 and 2, so 100 and 50 become 92 and 48; the third gets that word plus
        // 4 and 544.
        c.A0 = c.S1;
        c.A1 = m.ReadU32(c.S2 + 4u);
        c.A2 = (uint)(short)m.ReadU16(c.S2 + 12u);
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 14u);
        c.A1 = c.A1 + 4u;
        c.A2 = c.A2 - 8u;
        c.A3 = c.A3 - 2u;
        c.RA = 2147785648u;
        Dispatcher.Call(c, m, 2147925748u);
        c.A0 = m.ReadU32(c.S2 + 4u);
        c.A1 = 544u;
        c.A0 = c.A0 + 4u;
        c.RA = 2147785664u;
        Dispatcher.Call(c, m, 2147998276u);
        c.V0 = c.S5;
        goto L_80049AB4;
        L_80049AD4:
        c.V1 = 7340032u;
        c.V0 = (uint)m.ReadU16(c.S0 + 12u);
        c.V1 = c.V1 | 28784u;
        m.WriteU32(c.S0 + 20u, c.V1);
        c.V0 = c.V0 & 65527u;
        m.WriteU16(c.S0 + 12u, (ushort)c.V0);
        goto L_80049D08;
        L_80049BDC:
        c.V1 = 9437184u;
        c.V1 = c.V1 | 28736u;
        c.V0 = (uint)m.ReadU16(c.S0 + 12u);
        c.A0 = c.S0;
        m.WriteU32(c.A0 + 20u, c.V1);
        c.V0 = c.V0 | 8u;
        m.WriteU16(c.A0 + 12u, (ushort)c.V0);
        c.RA = 2147785732u;
        Dispatcher.Call(c, m, 2147927316u);
        c.V0 = c.S5;
        goto L_80049AB4;
        L_80049BEC:
        c.A0 = c.S0;
        c.RA = 2147785560u;
        Dispatcher.Call(c, m, 2147927424u);
        c.A0 = c.S1;
        c.RA = 2147785568u;
        Dispatcher.Call(c, m, 2147925604u);
        c.V0 = c.S5;
        goto L_80049AB4;
        L_80049BA0:
        c.V1 = 9437184u;
        c.V0 = (uint)m.ReadU16(c.S0 + 12u);
        c.V1 = c.V1 | 28736u;
        m.WriteU32(c.S0 + 20u, c.V1);
        c.V0 = c.V0 | 8u;
        m.WriteU16(c.S0 + 12u, (ushort)c.V0);
        goto L_80049D08;
        L_80049BC0:
        c.V0 = 2149384192u;
        c.V1 = m.ReadU32(c.V0 - 28496u);
        c.V0 = c.S3 << 3;
        c.V0 = c.V0 + c.V1;
        c.S5 = (uint)(sbyte)m.ReadU8(c.V0 + 4u);
        L_80049D08:
        c.V0 = c.S5;
        goto L_80049AB4;
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80049C68(CpuContext c, IMemory m) {
        // Arms the countdown: A0 becomes the mode halfword at +22 of the record and 20 goes into
        // the counter at +20; then one call gets base+1768 and another gets 8.
        c.SP = c.SP - 24u;
        c.V0 = 2149384192u;
        c.V0 = m.ReadU32(c.V0 - 28508u);
        c.V1 = 2149384192u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.A1 = m.ReadU32(c.V0 + 456u);
        c.V0 = m.ReadU32(c.V1 - 28512u);
        m.WriteU16(c.A1 + 22u, (ushort)c.A0);
        c.A0 = c.V0 + 1768u;
        c.V0 = 20u;
        m.WriteU16(c.A1 + 20u, (ushort)c.V0);
        c.RA = 2147785880u;
        Dispatcher.Call(c, m, 2147812500u);
        c.A0 = 8u;
        c.RA = 2147785888u;
        Dispatcher.Call(c, m, 2147779016u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80049CB0(CpuContext c, IMemory m) {
        // Steps the countdown and reports in V0. A counter of 0 or below, as signed, is left alone
        // and gives 0; otherwise it drops by one and gives 0 while still nonzero. On reaching 0,
        // mode 1 gives 4 with no call, and any other mode makes a dispatched call with A1 =
        // 2147876864 - 20908 and gives 1. After func_80049C68, calls 1 to 19 give 0 and call 20
        // gives 4 or 1.
        c.V0 = 2149384192u;
        c.A0 = m.ReadU32(c.V0 - 28508u);
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.A1 = m.ReadU32(c.A0 + 456u);
        c.V0 = (uint)(short)m.ReadU16(c.A1 + 20u);
        c.V1 = (uint)m.ReadU16(c.A1 + 20u);
        if ((int)c.V0 <= 0) {
            c.A2 = 0u;
        } else {
            c.A2 = 0u;
            c.V0 = c.V1 - 1u;
            m.WriteU16(c.A1 + 20u, (ushort)c.V0);
            // The shift tests only the low 16 bits of the decremented value, which is what was
            // stored.
            c.V0 = c.V0 << 16;
            if (c.V0 != 0u) {
                c.V0 = 1u;
            } else {
                c.V0 = 1u;
                c.V1 = (uint)(short)m.ReadU16(c.A1 + 22u);
                if (c.V1 != c.V0) {
                    c.A1 = 2147876864u;
                } else {
                    c.A1 = 2147876864u;
                    c.A2 = 4u;
                    goto L_80049D04;
                }
                c.A1 = c.A1 - 20908u;
                c.RA = 2147785996u;
                Dispatcher.Call(c, m, 2147779492u);
                c.A2 = 1u;
            }
        }
        L_80049D04:
        c.RA = m.ReadU32(c.SP + 16u);
        c.V0 = c.A2;
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Empty body; nothing is read or changed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80049D20(CpuContext c, IMemory m) {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80049D28(CpuContext c, IMemory m) {
        // Reloads the counter with 20 without touching the mode halfword, then makes one
        // dispatched call with A0 to A3 as the caller left them.
        c.V0 = 2149384192u;
        c.V0 = m.ReadU32(c.V0 - 28508u);
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.V1 = m.ReadU32(c.V0 + 456u);
        c.V0 = 20u;
        m.WriteU16(c.V1 + 20u, (ushort)c.V0);
        c.RA = 2147786056u;
        Dispatcher.Call(c, m, 2147779048u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80049D58(CpuContext c, IMemory m) {
        c.V0 = 2149384192u;
        c.V0 = m.ReadU32(c.V0 - 28508u);
        c.V1 = m.ReadU32(c.V0 + 456u);
        c.V0 = (uint)m.ReadU16(c.V1 + 20u);
        c.V0 = c.V0 - 1u;
        m.WriteU16(c.V1 + 20u, (ushort)c.V0);
        // V0 becomes 4 when bit 15 of the decremented value is set and 0 otherwise: 1 gives 0, 0
        // wraps to 0xFFFFFFFF and gives 4, and 0x8001 gives 4.
        c.V0 = c.V0 >> 13;
        c.V0 = c.V0 & 4u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80049D88(CpuContext c, IMemory m) {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80049D90(CpuContext c, IMemory m) {
        c.SP = c.SP - 40u;
        // T0 keeps the A0 flag; only a zero flag makes the A3 store and the call at L_80049F60.
        c.T0 = c.A0;
        c.V0 = 2149384192u;
        c.V1 = 2149318656u;
        c.A2 = c.V1 + 30972u;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = m.ReadU32(c.V0 - 28508u);
        c.V0 = 16u;
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        // Resets the record: counter +20 to 16, mode +22 to 0xFFFF, +24 to 0.
        c.V1 = m.ReadU32(c.S3 + 456u);
        c.A0 = 50452u;
        m.WriteU16(c.V1 + 20u, (ushort)c.V0);
        c.V0 = uint.MaxValue;
        m.WriteU16(c.V1 + 22u, (ushort)c.V0);
        m.WriteU16(c.V1 + 24u, (ushort)0);
        c.V1 = 2149384192u;
        c.V1 = c.V1 - 26400u;
        // The mode byte sits at region+49020+10, where region is 2149384192 - 26400; V1 points at
        // region+50452, two signed halfwords used only for mode 2.
        c.V0 = 49020u;
        c.V0 = c.V1 + c.V0;
        c.V1 = c.V1 + c.A0;
        c.A1 = (uint)m.ReadU8(c.V0 + 10u);
        c.V0 = 2u;
        // The mode sets the table pointer at 2149384192 - 28496, a word at 2147876864 - 20892
        // offset from 2149318656, and A3. Mode 0 gives table 2147876864 - 21160, offset 28221 and
        // A3 4; mode 1 and modes other than 0, 2 and 11 give the same table, offset 28201 and 4;
        // mode 11 gives table - 21072, offset 33904 and 2.
        if (c.A1 == c.V0) {
            c.A0 = c.A1;
        } else {
            c.A0 = c.A1;
            c.V0 = (uint)((int)c.A1 < 3 ? 1 : 0);
            if (c.V0 != 0u) {
                if (c.A1 == 0u) {
                    c.A3 = 4u;
                    goto L_80049E84;
                }
                c.A3 = 4u;
                c.V1 = 2149384192u;
                goto L_80049E90;
            }
            c.V0 = 11u;
            if (c.A0 != c.V0) {
                c.A3 = 4u;
                goto L_80049E80;
            }
            c.A3 = 4u;
            c.A2 = c.A2 + 2932u;
            c.A3 = 2u;
            c.V0 = 2149384192u;
            c.V1 = 2147876864u;
            c.V1 = c.V1 - 21072u;
            goto L_80049E8C;
        }
        // Mode 2 keeps offset 30972. If first+1 < second the table is 2147876864 - 21128 and A3 is
        // 4, otherwise - 21096 and 3; halfwords 4 and 5 give 5 < 5 false, so - 21096 and 3.
        c.V0 = (uint)(short)m.ReadU16(c.V1);
        c.V1 = (uint)(short)m.ReadU16(c.V1 + 2u);
        c.V0 = c.V0 + 1u;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        c.V0 = c.V0 ^ 1u;
        if (c.V0 == 0u) {
            c.A3 = 3u;
        } else {
            c.A3 = 3u;
            c.V0 = 2149384192u;
            c.V1 = 2147876864u;
            c.V1 = c.V1 - 21096u;
            goto L_80049E8C;
        }
        c.A3 = 4u;
        c.V0 = 2149384192u;
        c.V1 = 2147876864u;
        c.V1 = c.V1 - 21128u;
        L_80049E8C:
        m.WriteU32(c.V0 - 28496u, c.V1);
        c.V0 = 2147876864u;
        m.WriteU32(c.V0 - 20892u, c.A2);
        goto L_80049F60;
        L_80049E84:
        c.V1 = 2149384192u;
        c.V0 = 2147876864u;
        c.V0 = c.V0 - 21160u;
        m.WriteU32(c.V1 - 28496u, c.V0);
        c.V1 = 2147876864u;
        c.V0 = c.A2 - 2751u;
        goto L_80049F68;
        L_80049E80:
        c.V1 = 2149384192u;
        L_80049E90:
        c.V0 = 2147876864u;
        c.V0 = c.V0 - 21160u;
        m.WriteU32(c.V1 - 28496u, c.V0);
        c.V1 = 2147876864u;
        c.V0 = 2149318656u;
        c.V0 = c.V0 + 28201u;
        L_80049F68:
        m.WriteU32(c.V1 - 20892u, c.V0);
        L_80049F60:
        if (c.T0 != 0u) {
            c.A1 = 2147876864u;
        } else {
            c.A1 = 2147876864u;
            c.V0 = 2147876864u;
            c.A0 = c.V0 - 21056u;
            c.A1 = 2147811328u;
            c.A1 = c.A1 - 26092u;
            c.A2 = 0u;
            m.WriteU16(c.V0 - 21056u, (ushort)c.A3);
            m.WriteU16(c.A0 + 4u, (ushort)c.A3);
            c.RA = 2147786476u;
            Dispatcher.Call(c, m, 2147929548u);
            c.A1 = 2147876864u;
        }
        c.A1 = c.A1 - 21264u;
        // S2 keeps 2149384192 so the base pointer at S2 - 28512 is read again before each use.
        c.S2 = 2149384192u;
        c.A0 = m.ReadU32(c.S2 - 28512u);
        c.A2 = 0u;
        c.A0 = c.A0 + 1620u;
        c.RA = 2147786504u;
        Dispatcher.Call(c, m, 2147934668u);
        // Fills the block at base+544: halfword 32727 at +0, 9 at +2, a word from 2148204544 -
        // 24832 at +4, and bytes 1 and 64 at +8 and +9; the next call gets base+556 and 655360.
        c.A1 = 655360u;
        c.A0 = m.ReadU32(c.S2 - 28512u);
        c.V0 = 64u;
        c.V1 = c.A0 + 544u;
        m.WriteU8(c.V1 + 9u, (byte)c.V0);
        c.V0 = 1u;
        m.WriteU8(c.V1 + 8u, (byte)c.V0);
        c.V0 = 32727u;
        m.WriteU16(c.A0 + 544u, (ushort)c.V0);
        c.V0 = 9u;
        m.WriteU16(c.V1 + 2u, (ushort)c.V0);
        c.V0 = 2148204544u;
        c.V0 = m.ReadU32(c.V0 - 24832u);
        c.A0 = c.A0 + 556u;
        m.WriteU32(c.V1 + 4u, c.V0);
        c.RA = 2147786568u;
        Dispatcher.Call(c, m, 2147926644u);
        // The next calls get base+868 with 200 in A1 and A2, then base+1088 with the mode block
        // plus 32 and the object from 2149384192 - 28508 plus 532.
        c.A1 = 200u;
        c.A0 = m.ReadU32(c.S2 - 28512u);
        c.A2 = c.A1;
        c.A0 = c.A0 + 868u;
        c.RA = 2147786588u;
        Dispatcher.Call(c, m, 2147784576u);
        c.V0 = 2149384192u;
        c.S1 = c.V0 - 26400u;
        c.S0 = 49020u;
        c.S0 = c.S1 + c.S0;
        c.A1 = c.S0 + 32u;
        c.A0 = m.ReadU32(c.S2 - 28512u);
        c.A2 = c.S3 + 532u;
        c.A0 = c.A0 + 1088u;
        c.RA = 2147786624u;
        Dispatcher.Call(c, m, 2147781592u);
        c.V0 = m.ReadU32(c.S2 - 28512u);
        c.A1 = uint.MaxValue;
        c.A0 = c.V0 + 1116u;
        // Clears the halfword at base+1112, then calls with base+1116 and 0xFFFFFFFF, the callee
        // and A1 of the L_80049BA8 case in func_80049A14.
        m.WriteU16(c.V0 + 1112u, (ushort)0);
        c.RA = 2147786644u;
        Dispatcher.Call(c, m, 2147927216u);
        // Mode 0 fills base+1556 and base+1588 from the halfwords at region+252 and region+254. It
        // stores those pointers at +16 of the descriptors at 2147876864 - 21328 and - 21296, and
        // passes them with base+1396 and base+1476 to one routine; the second of those calls is at
        // L_8004A1C0.
        c.V0 = (uint)m.ReadU8(c.S0 + 10u);
        if (c.V0 != 0u) {
            c.V0 = 2147876864u;
        } else {
            c.V0 = 2147876864u;
            c.S0 = 2149318656u;
            c.S0 = c.S0 + 30786u;
            c.A1 = c.S0;
            c.S1 = c.S1 + 184u;
            c.A0 = m.ReadU32(c.S2 - 28512u);
            c.A2 = (uint)m.ReadU16(c.S1 + 68u);
            c.A0 = c.A0 + 1556u;
            c.RA = 2147786692u;
            Dispatcher.Call(c, m, 2148060980u);
            c.A1 = 2147876864u;
            c.V0 = m.ReadU32(c.S2 - 28512u);
            c.A1 = c.A1 - 21328u;
            c.A0 = c.V0 + 1396u;
            c.V0 = c.V0 + 1556u;
            m.WriteU32(c.A1 + 16u, c.V0);
            c.RA = 2147786720u;
            Dispatcher.Call(c, m, 2147781908u);
            c.A1 = c.S0;
            c.A0 = m.ReadU32(c.S2 - 28512u);
            c.A2 = (uint)m.ReadU16(c.S1 + 70u);
            c.A0 = c.A0 + 1588u;
            c.RA = 2147786740u;
            Dispatcher.Call(c, m, 2148060980u);
            c.A1 = 2147876864u;
            c.V0 = m.ReadU32(c.S2 - 28512u);
            c.A1 = c.A1 - 21296u;
            c.A0 = c.V0 + 1476u;
            c.V0 = c.V0 + 1588u;
            m.WriteU32(c.A1 + 16u, c.V0);
            goto L_8004A1C0;
        }
        // A nonzero mode sets word +16 of the descriptors at 2147876864 - 21424, - 21392 and -
        // 21360 from 2149318656 + 28449 and the words at region+50600+248 and +208. They then go
        // with base+1156, +1236 and +1316 to the same routine.
        c.A1 = c.V0 - 21424u;
        c.V0 = 2149318656u;
        c.V0 = c.V0 + 28449u;
        m.WriteU32(c.A1 + 16u, c.V0);
        c.V0 = 50600u;
        c.V0 = c.S1 + c.V0;
        c.V1 = 2147876864u;
        c.S1 = c.V1 - 21392u;
        c.A0 = m.ReadU32(c.V0 + 248u);
        c.V1 = 2147876864u;
        m.WriteU32(c.S1 + 16u, c.A0);
        c.A0 = m.ReadU32(c.V0 + 208u);
        c.A2 = (uint)(short)m.ReadU16(c.V0);
        c.S0 = c.V1 - 21360u;
        // When the signed halfword at region+50600 is n > 0, the first descriptor's +16 becomes
        // entry n-1 of the word table at 2147876864 - 21004, so n = 3 reads offset 8; for n of 0
        // or below it stays 2149318656 + 28449.
        if ((int)c.A2 <= 0) {
            m.WriteU32(c.S0 + 16u, c.A0);
        } else {
            m.WriteU32(c.S0 + 16u, c.A0);
            c.V0 = 2147876864u;
            c.V0 = c.V0 - 21004u;
            c.V1 = c.A2 - 1u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            m.WriteU32(c.A1 + 16u, c.V0);
        }
        c.A0 = m.ReadU32(c.S2 - 28512u);
        c.A0 = c.A0 + 1156u;
        c.RA = 2147786876u;
        Dispatcher.Call(c, m, 2147781908u);
        c.A0 = m.ReadU32(c.S2 - 28512u);
        c.A1 = c.S1;
        c.A0 = c.A0 + 1236u;
        c.RA = 2147786892u;
        Dispatcher.Call(c, m, 2147781908u);
        c.A0 = m.ReadU32(c.S2 - 28512u);
        c.A1 = c.S0;
        c.A0 = c.A0 + 1316u;
        L_8004A1C0:
        c.RA = 2147786912u;
        Dispatcher.Call(c, m, 2147781908u);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
}
