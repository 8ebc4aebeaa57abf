/*
 * Four routines share timed state through pointers stored at fixed words: with base 2149384192, P
 * is the word at base-28508, Q is the word at P+456, and R is the word at base-28512.
 * func_8004ED00 and func_8004E88C set up fields in Q and R and pass the sub-objects at R+4, R+48
 * and R+88 to other routines. func_8004E88C also sets the flag R+1672 to 1 and the counter R+1676
 * to 0. func_8004E978 then advances the counts at Q+20 and R+1676, fires steps at fixed counts and
 * leaves 0 or 1 in V0, while func_8004EC28 checks the same flag and counter. Each routine saves
 * the S registers and RA it uses in its stack frame and restores them before returning.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004E88C(CpuContext c, IMemory m)
    {
        // V1 ends as 2149384192 - 26400 + 49020 = 2149406812. Its byte at +11 becomes S1, the
        // index into the table read before the second call.
        c.A0 = 2149384192u;
        c.V1 = 2149384192u;
        c.V1 = c.V1 - 26400u;
        c.V0 = 49020u;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.A0 - 28508u);
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 2149384192u;
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = (uint)m.ReadU8(c.V1 + 11u);
        c.A0 = m.ReadU32(c.V0 + 456u);
        c.V0 = m.ReadU32(c.S0 - 28512u);
        // Q+20 starts at 0, or at 60 when the signed byte at R+0 is zero. func_8004E978 increments
        // it before comparing with 60, 120 and 180, so a start of 60 gives 61 on the first step
        // and never matches 60.
        m.WriteU16(c.A0 + 20u, (ushort)0);
        c.V0 = (uint)(sbyte)m.ReadU8(c.V0);
        if (c.V0 != 0u) {
            c.V1 = c.A0;
        } else {
            c.V1 = c.A0;
            c.V0 = 60u;
            m.WriteU16(c.A0 + 20u, (ushort)c.V0);
        }
        c.V0 = 2149384192u;
        c.A0 = 2147876864u;
        c.A1 = m.ReadU32(c.V0 - 28480u);
        c.A0 = c.A0 - 19344u;
        // While Q+22 is 0, func_8004E978 keeps incrementing Q+20. It sets Q+22 to 1 at count 180.
        m.WriteU16(c.V1 + 22u, (ushort)0);
        c.RA = 2147805432u;
        Dispatcher.Call(c, m, 2147812704u);
        c.A1 = 2147876864u;
        c.A1 = c.A1 - 19724u;
        c.V0 = 2147876864u;
        c.V0 = c.V0 - 19476u;
        // A2 is the word at (2147876864 - 19476) + S1 * 4, a table with a 4-byte stride. For S1 =
        // 3 it reads address 2147857400.
        c.V1 = c.S1 << 2;
        c.V1 = c.V1 + c.V0;
        // S0 is set to the base before the calls, and R is re-read through it after each call
        // instead of being kept in a register.
        c.A0 = m.ReadU32(c.S0 - 28512u);
        c.A2 = m.ReadU32(c.V1);
        c.A0 = c.A0 + 4u;
        c.RA = 2147805472u;
        Dispatcher.Call(c, m, 2147927136u);
        c.A1 = 2147876864u;
        c.A1 = c.A1 - 19696u;
        c.A2 = 2149318656u;
        c.A0 = m.ReadU32(c.S0 - 28512u);
        c.A2 = c.A2 + 31043u;
        c.A0 = c.A0 + 48u;
        c.RA = 2147805500u;
        // The target is the same as the previous call, now for the sub-object at R+48 with its own
        // A1 and A2.
        Dispatcher.Call(c, m, 2147927136u);
        c.A1 = 2147876864u;
        c.A1 = c.A1 - 19772u;
        c.A0 = m.ReadU32(c.S0 - 28512u);
        c.A2 = 0u;
        c.A0 = c.A0 + 88u;
        c.RA = 2147805524u;
        Dispatcher.Call(c, m, 2147934668u);
        // Flag R+1672 = 1 and counter R+1676 = 0 arm the counting in func_8004E978 and the check
        // in func_8004EC28.
        c.V1 = m.ReadU32(c.S0 - 28512u);
        c.V0 = 1u;
        m.WriteU32(c.V1 + 1672u, c.V0);
        m.WriteU16(c.V1 + 1676u, (ushort)0);
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004E978(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 48u;
        m.WriteU32(c.SP + 40u, c.S6);
        // S6 keeps the incoming A0. After the count, the call on R+88 gets P+424 in A1 only when
        // S6 is exactly 1.
        c.S6 = c.A0;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 2149384192u;
        c.A0 = m.ReadU32(c.S0 - 28512u);
        c.V0 = 2149384192u;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = m.ReadU32(c.V0 - 28508u);
        m.WriteU32(c.SP + 44u, c.RA);
        m.WriteU32(c.SP + 36u, c.S5);
        m.WriteU32(c.SP + 32u, c.S4);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        // S2 is Q, whose halfwords at +20 (count) and +22 (stop flag) are updated below. S3 is P.
        c.S2 = m.ReadU32(c.S3 + 456u);
        c.A0 = c.A0 + 4u;
        c.RA = 2147805628u;
        Dispatcher.Call(c, m, 2147927424u);
        c.A0 = m.ReadU32(c.S0 - 28512u);
        c.A0 = c.A0 + 48u;
        c.RA = 2147805640u;
        Dispatcher.Call(c, m, 2147927424u);
        c.A0 = m.ReadU32(c.S0 - 28512u);
        // S5 is the value left in V0. It is 0 unless the call on R+88 returns 0 or 1.
        c.S5 = 0u;
        c.V0 = m.ReadU32(c.A0 + 1672u);
        // S4 = P+424 on both paths. The R+1676 counter is touched only while the flag at R+1672 is
        // nonzero.
        if (c.V0 == 0u) {
            c.S4 = c.S3 + 424u;
        } else {
            c.S4 = c.S3 + 424u;
            c.V0 = (uint)(short)m.ReadU16(c.A0 + 1676u);
            c.V1 = (uint)m.ReadU16(c.A0 + 1676u);
            // A negative counter is left alone. This routine stores 0xFFFF (-1) there once the
            // call on R+88 returns 0 or 1, which freezes the count.
            if ((int)c.V0 < 0) {
                c.V0 = c.V1 + 1u;
            } else {
                c.V0 = c.V1 + 1u;
                // The counter is incremented, then read back sign-extended from 16 bits. Values
                // below 25 need nothing more.
                m.WriteU16(c.A0 + 1676u, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V1 < 25 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = (uint)((int)c.V1 < 145 ? 1 : 0);
                } else {
                    c.V0 = (uint)((int)c.V1 < 145 ? 1 : 0);
                    // From 145 up, the counter is clamped to 144, so A1 = counter - 24 runs from 1
                    // to 120. For example, 30 gives 6, and a clamped 145 gives 120.
                    if (c.V0 != 0u) {
                        c.V0 = 144u;
                    } else {
                        c.V0 = 144u;
                        m.WriteU16(c.A0 + 1676u, (ushort)c.V0);
                    }
                    c.A0 = m.ReadU32(c.S0 - 28512u);
                    c.A1 = (uint)(short)m.ReadU16(c.A0 + 1676u);
                    // func_8004EC28 passes this same R+2004 address in A3 once the counter is at
                    // least 24.
                    c.A0 = c.A0 + 2004u;
                    c.A1 = c.A1 - 24u;
                    c.RA = 2147805740u;
                    Dispatcher.Call(c, m, 2147805188u);
                }
            }
        }
        // S0 becomes the signed count at Q+20, incremented only while Q+22 is 0. The comparisons
        // below then pick at most one of the steps at 60, 120 or 180.
        c.V0 = (uint)(short)m.ReadU16(c.S2 + 22u);
        c.S0 = (uint)(short)m.ReadU16(c.S2 + 20u);
        if (c.V0 != 0u) {
            c.V0 = 120u;
        } else {
            c.V0 = 120u;
            c.S0 = c.S0 + 1u;
        }
        // At exactly 120, if the signed byte at R+44 is nonzero, 2147878976 is called with A0 = 3,
        // and R+48 is passed to 2147927216 with A1 = 0xFFFFFFFF.
        if (c.S0 == c.V0) {
            c.V0 = (uint)((int)c.S0 < 121 ? 1 : 0);
            c.S1 = 2149384192u;
            c.V0 = m.ReadU32(c.S1 - 28512u);
            c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 44u);
            if (c.V0 != 0u) {
                c.A0 = 3u;
                c.RA = 2147805904u;
                Dispatcher.Call(c, m, 2147878976u);
                c.A0 = m.ReadU32(c.S1 - 28512u);
                c.A1 = uint.MaxValue;
                c.A0 = c.A0 + 48u;
                c.RA = 2147805920u;
                Dispatcher.Call(c, m, 2147927216u);
            }
        } else {
            c.V0 = (uint)((int)c.S0 < 121 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = 60u;
                c.S1 = 2149384192u;
                // At exactly 60, the same pair of calls runs for R+4, guarded by the byte at R+0
                // instead of R+44.
                if (c.S0 == c.V0) {
                    c.V0 = m.ReadU32(c.S1 - 28512u);
                    c.V0 = (uint)(sbyte)m.ReadU8(c.V0);
                    if (c.V0 != 0u) {
                        c.A0 = 3u;
                        c.RA = 2147805844u;
                        Dispatcher.Call(c, m, 2147878976u);
                        c.A0 = m.ReadU32(c.S1 - 28512u);
                        c.A1 = uint.MaxValue;
                        c.A0 = c.A0 + 4u;
                        c.RA = 2147805860u;
                        Dispatcher.Call(c, m, 2147927216u);
                    }
                }
            } else {
                c.V0 = 180u;
                c.S1 = 1u;
                // At 180, the stop flag Q+22 becomes 1, R+88 is passed on, the byte at R+213
                // becomes 1, and the stored count becomes 181, so this branch runs once.
                if (c.S0 == c.V0) {
                    c.S0 = 2149384192u;
                    c.A0 = m.ReadU32(c.S0 - 28512u);
                    m.WriteU16(c.S2 + 22u, (ushort)c.S1);
                    c.A0 = c.A0 + 88u;
                    c.RA = 2147805948u;
                    Dispatcher.Call(c, m, 2147935112u);
                    c.V0 = m.ReadU32(c.S0 - 28512u);
                    c.S0 = 181u;
                    m.WriteU8(c.V0 + 213u, (byte)c.S1);
                }
            }
        }
        // Q+20 is written back as the old count, plus one while Q+22 was 0, or as 181 after the
        // 180 step.
        m.WriteU16(c.S2 + 20u, (ushort)c.S0);
        c.V0 = 2147876864u;
        // S1 defaults to 2147876864 - 19344, the address func_8004E88C passes in A0. It becomes
        // 2147876864 - 19064 if the call below returns 0, and it is then handed to 2147779492.
        c.S1 = c.V0 - 19344u;
        c.V0 = (uint)((int)c.S0 < 180 ? 1 : 0);
        // S4 is zeroed when the count is below 180 or when S6 ^ 1 is nonzero, that is, S6 is not
        // 1. For example, count 181 with S6 = 1 keeps P+424.
        c.V1 = c.S6 ^ 1u;
        c.V0 = c.V0 | c.V1;
        if (c.V0 == 0u) {
            c.V0 = 2149384192u;
        } else {
            c.V0 = 2149384192u;
            c.S4 = 0u;
        }
        c.A0 = m.ReadU32(c.V0 - 28512u);
        c.A1 = c.S4;
        c.A0 = c.A0 + 88u;
        c.RA = 2147806012u;
        Dispatcher.Call(c, m, 2147935292u);
        // The returned value picks the outcome: 0 or 1 runs the finishing block and returns 1,
        // 0xFFFFFFFF calls 2147878976 with A0 = 0, and any other value returns 0.
        c.V1 = c.V0;
        c.V0 = 2147876864u;
        if (c.V1 == 0u) {
            c.S1 = c.V0 - 19064u;
        } else {
            c.V0 = c.S5;
        }
        if (c.V1 == 0u || c.V1 == 1u) {
            c.A0 = 3u;
            c.RA = 2147806096u;
            Dispatcher.Call(c, m, 2147878976u);
            c.S0 = 2149384192u;
            c.A0 = m.ReadU32(c.S0 - 28512u);
            // Each sub-object goes to 2147927368 only when its guard byte is set: R+0 for R+4 and
            // R+44 for R+48, the same guards used at counts 60 and 120.
            c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
            if (c.V0 != 0u) {
                c.A0 = c.A0 + 4u;
                c.RA = 2147806132u;
                Dispatcher.Call(c, m, 2147927368u);
                c.A0 = m.ReadU32(c.S0 - 28512u);
            }
            c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 44u);
            if (c.V0 != 0u) {
                c.A0 = c.A0 + 48u;
                c.RA = 2147806164u;
                Dispatcher.Call(c, m, 2147927368u);
            }
            c.A0 = m.ReadU32(c.S0 - 28512u);
            c.S5 = 1u;
            c.A0 = c.A0 + 88u;
            c.RA = 2147806180u;
            Dispatcher.Call(c, m, 2147935228u);
            c.A0 = c.S3;
            c.A1 = c.S1;
            c.V1 = m.ReadU32(c.S0 - 28512u);
            c.V0 = uint.MaxValue;
            // Writing 0xFFFF makes the R+1676 counter negative. That stops its increments above
            // and fails the at-least-24 check in func_8004EC28.
            m.WriteU16(c.V1 + 1676u, (ushort)c.V0);
            c.RA = 2147806204u;
            Dispatcher.Call(c, m, 2147779492u);
            c.V0 = c.S5;
        } else if (c.V1 == uint.MaxValue) {
            c.A0 = 0u;
            c.RA = 2147806076u;
            Dispatcher.Call(c, m, 2147878976u);
            c.V0 = c.S5;
        }
        c.RA = m.ReadU32(c.SP + 44u);
        c.S6 = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004EC28(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 48u;
        m.WriteU32(c.SP + 32u, c.S2);
        c.S2 = 2149384192u;
        c.V0 = m.ReadU32(c.S2 - 28512u);
        m.WriteU32(c.SP + 40u, c.RA);
        m.WriteU32(c.SP + 36u, c.S3);
        m.WriteU32(c.SP + 28u, c.S1);
        m.WriteU32(c.SP + 24u, c.S0);
        // S1 is the word at offset 8 of the object in the incoming A0. It is passed as A1 to the
        // first three calls.
        c.S1 = m.ReadU32(c.A0 + 8u);
        c.A0 = c.V0 + 88u;
        c.V0 = 2149384192u;
        c.S3 = m.ReadU32(c.V0 - 28508u);
        c.A1 = c.S1;
        // S0 = P+532 goes to the first call in A2. It is then written to SP+16, below the
        // saved-register slots at 24 to 40, before each of the next two calls.
        c.S0 = c.S3 + 532u;
        c.A2 = c.S0;
        c.RA = 2147806312u;
        Dispatcher.Call(c, m, 2147935672u);
        c.A1 = c.S1;
        c.A2 = 176u;
        c.A0 = m.ReadU32(c.S2 - 28512u);
        // The calls for R+4 and R+48 differ only in A3, 200 versus 300. A2 is 176 for both.
        c.A3 = 200u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.A0 = c.A0 + 4u;
        c.RA = 2147806340u;
        Dispatcher.Call(c, m, 2147927516u);
        c.A1 = c.S1;
        c.A2 = 176u;
        c.A0 = m.ReadU32(c.S2 - 28512u);
        c.A3 = 300u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.A0 = c.A0 + 48u;
        c.RA = 2147806368u;
        Dispatcher.Call(c, m, 2147927516u);
        c.A3 = m.ReadU32(c.S2 - 28512u);
        c.V0 = m.ReadU32(c.A3 + 1672u);
        // The last call runs only when flag R+1672 is nonzero and the signed counter R+1676 is at
        // least 24, so a frozen counter of -1 skips it. SP+16 holds 1 for that call.
        if (c.V0 != 0u) {
            c.V0 = (uint)(short)m.ReadU16(c.A3 + 1676u);
            c.V0 = (uint)((int)c.V0 < 24 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = 1u;
            } else {
                c.V0 = 1u;
                m.WriteU32(c.SP + 16u, c.V0);
                c.A0 = c.A3 + 1680u;
                c.A1 = c.S3 + 192u;
                c.A2 = c.S3 + 208u;
                c.A3 = c.A3 + 2004u;
                c.RA = 2147806436u;
                Dispatcher.Call(c, m, 2147780436u);
            }
        }
        c.RA = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 48u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004ED00(CpuContext c, IMemory m)
    {
        // The incoming A0 moves to A1 and decides below whether 2147929548 is called. A0 is reused
        // for P.
        c.A1 = c.A0;
        c.V0 = 2149384192u;
        c.A0 = m.ReadU32(c.V0 - 28508u);
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 20u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        c.V1 = m.ReadU32(c.A0 + 456u);
        c.V0 = 12u;
        // Q+20, the count func_8004E978 advances, is set to 12 here, and Q+26 is cleared.
        m.WriteU16(c.V1 + 20u, (ushort)c.V0);
        c.V0 = 2147876864u;
        m.WriteU16(c.V1 + 26u, (ushort)0);
        c.V1 = c.V0 - 19612u;
        // The bytes at 2147876864 - 19612 + 12 and + 36 both end as 1 when the byte at P+576 is
        // nonzero, and as 0 otherwise.
        m.WriteU8(c.V1 + 12u, (byte)0);
        m.WriteU8(c.V1 + 36u, (byte)0);
        c.V0 = (uint)m.ReadU8(c.A0 + 576u);
        if (c.V0 == 0u) {
            c.V0 = 1u;
        } else {
            c.V0 = 1u;
            m.WriteU8(c.V1 + 12u, (byte)c.V0);
            m.WriteU8(c.V1 + 36u, (byte)c.V0);
        }
        // Only a zero argument calls 2147929548 on the block at 2147876864 - 19556 and then stores
        // 2 in its halfword at +6. S0 ends as the base on both paths.
        if (c.A1 != 0u) {
            c.S0 = 2149384192u;
        } else {
            c.S0 = 2149384192u;
            c.S0 = 2147876864u;
            c.S0 = c.S0 - 19556u;
            c.A0 = c.S0;
            c.A1 = 2147811328u;
            c.A1 = c.A1 - 11148u;
            c.A2 = 0u;
            c.RA = 2147806580u;
            Dispatcher.Call(c, m, 2147929548u);
            c.V0 = 2u;
            m.WriteU16(c.S0 + 6u, (ushort)c.V0);
            c.S0 = 2149384192u;
        }
        c.A1 = 2147876864u;
        c.A0 = m.ReadU32(c.S0 - 28512u);
        c.A1 = c.A1 - 19884u;
        c.A0 = c.A0 + 1048u;
        c.RA = 2147806612u;
        Dispatcher.Call(c, m, 2147781908u);
        c.A1 = 2147876864u;
        c.A0 = m.ReadU32(c.S0 - 28512u);
        c.A1 = c.A1 - 19852u;
        c.A0 = c.A0 + 1128u;
        c.RA = 2147806632u;
        Dispatcher.Call(c, m, 2147781908u);
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 26400u;
        c.V1 = 49020u;
        c.V0 = c.V0 + c.V1;
        c.V1 = m.ReadU32(c.S0 - 28512u);
        // V0 is again 2149406812, as in func_8004E88C. Its byte at +12 is stored as a halfword at
        // R+1208, and its byte at +11 goes in A0 to 2147798264.
        c.A1 = (uint)m.ReadU8(c.V0 + 12u);
        m.WriteU16(c.V1 + 1208u, (ushort)c.A1);
        c.A0 = (uint)m.ReadU8(c.V0 + 11u);
        c.RA = 2147806676u;
        Dispatcher.Call(c, m, 2147798264u);
        c.A1 = 2147876864u;
        c.A1 = c.A1 - 21472u;
        c.A2 = 0u;
        c.V1 = m.ReadU32(c.S0 - 28512u);
        c.V0 = 8u;
        c.A0 = c.V1 + 236u;
        // R+1308 is set to 8 before the call on R+236. After that call, R+236 and R+238 are
        // overwritten with 176 and 410.
        m.WriteU16(c.V1 + 1308u, (ushort)c.V0);
        c.RA = 2147806708u;
        Dispatcher.Call(c, m, 2147934668u);
        c.V1 = m.ReadU32(c.S0 - 28512u);
        c.V0 = 176u;
        m.WriteU16(c.V1 + 236u, (ushort)c.V0);
        c.V0 = 410u;
        c.A0 = c.V1;
        m.WriteU16(c.V1 + 238u, (ushort)c.V0);
        c.V0 = 2147876864u;
        // Seven words (28 bytes) are copied from 2147876864 - 19912 to R+1212 through R+1239.
        c.T2 = c.V0 - 19912u;
        c.A3 = m.ReadU32(c.T2);
        c.T0 = m.ReadU32(c.T2 + 4u);
        c.T1 = m.ReadU32(c.T2 + 8u);
        m.WriteU32(c.V1 + 1212u, c.A3);
        m.WriteU32(c.V1 + 1216u, c.T0);
        m.WriteU32(c.V1 + 1220u, c.T1);
        c.A3 = m.ReadU32(c.T2 + 12u);
        c.T0 = m.ReadU32(c.T2 + 16u);
        c.T1 = m.ReadU32(c.T2 + 20u);
        m.WriteU32(c.V1 + 1224u, c.A3);
        m.WriteU32(c.V1 + 1228u, c.T0);
        m.WriteU32(c.V1 + 1232u, c.T1);
        c.A3 = m.ReadU32(c.T2 + 24u);
        m.WriteU32(c.V1 + 1236u, c.A3);
        c.V1 = m.ReadU32(c.S0 - 28512u);
        c.V0 = 2147876864u;
        // The halfword at R+1236, inside the last copied word, is zeroed after the copy, because
        // zeroing it first would be overwritten. A0 and V1 both hold R here.
        m.WriteU16(c.A0 + 1236u, (ushort)0);
        // A second 28-byte block, from 2147876864 - 19820, fills R+1280 through R+1307. The
        // halfword at R+1304 in its last word is likewise zeroed afterwards.
        c.T2 = c.V0 - 19820u;
        c.A3 = m.ReadU32(c.T2);
        c.T0 = m.ReadU32(c.T2 + 4u);
        c.T1 = m.ReadU32(c.T2 + 8u);
        m.WriteU32(c.A0 + 1280u, c.A3);
        m.WriteU32(c.A0 + 1284u, c.T0);
        m.WriteU32(c.A0 + 1288u, c.T1);
        c.A3 = m.ReadU32(c.T2 + 12u);
        c.T0 = m.ReadU32(c.T2 + 16u);
        c.T1 = m.ReadU32(c.T2 + 20u);
        m.WriteU32(c.A0 + 1292u, c.A3);
        m.WriteU32(c.A0 + 1296u, c.T0);
        m.WriteU32(c.A0 + 1300u, c.T1);
        c.A3 = m.ReadU32(c.T2 + 24u);
        m.WriteU32(c.A0 + 1304u, c.A3);
        m.WriteU16(c.V1 + 1304u, (ushort)0);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
