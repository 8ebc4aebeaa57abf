/*
 * These five methods drive one state block whose address arrives in A0, working through the
 * CpuContext registers and IMemory. entry_80013CF8 fills the block's counters and flags, prepares
 * sub-objects at offsets 0xB0, 0x114, 0x1D0 and 0x2FC, and stores the block address in the global
 * word at 0x800A8D5C. entry_80013EEC is the repeated step: it counts down the block's timers,
 * flips a parity byte, and runs a state switch on the halfword at 0x19E. entry_800141FC reads the
 * same fields when it passes them on. entry_800142CC and gt2_ovr5_load_car_model_display_info
 * write the fields that gate that switch. entry_80014290 passes the two sub-objects at 0xB0 and
 * 0x114 to 0x8007FB38.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Initialises the block passed in A0, which is held in S4 for the whole call. It ends with
    /// 0x19C set to 8 and 0x1F8 set to 1, the values entry_80013EEC and entry_800142CC later test.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80013CF8(CpuContext c, IMemory m) {
        // The 88-byte frame keeps RA and S0–S5 at offsets 56–80, and the epilogue reloads them
        // from the same slots. Any call added between the prologue and epilogue must leave SP
        // balanced.
        c.SP = c.SP - 88u;
        m.WriteU32(c.SP + 72u, c.S4);
        c.S4 = c.A0;
        m.WriteU32(c.SP + 80u, c.RA);
        m.WriteU32(c.SP + 76u, c.S5);
        m.WriteU32(c.SP + 68u, c.S3);
        m.WriteU32(c.SP + 64u, c.S2);
        m.WriteU32(c.SP + 60u, c.S1);
        m.WriteU32(c.SP + 56u, c.S0);
        // Each Dispatcher.Call is preceded by setting RA to the address after the call site, so
        // the callee sees a return address in c.RA.
        c.RA = 0x80013D20u;
        Dispatcher.Call(c, m, 0x800809B0u);
        c.A1 = 0x2Cu;
        // S0 keeps 0x80050000 across the six calls. A0 is re-read from 0x800508F0 before every
        // call because an argument register is not preserved across calls.
        c.S0 = 0x80050000u;
        m.WriteU8(c.S4 + 0x74u, (byte)0);
        c.A0 = m.ReadU32(c.S0 + 0x8F0u);
        c.V0 = 0x2u;
        m.WriteU16(c.S4 + 0x72u, (ushort)c.V0);
        c.RA = 0x80013D3Cu;
        Dispatcher.Call(c, m, 0x80013B28u);
        c.A0 = m.ReadU32(c.S0 + 0x8F0u);
        c.A1 = 0x9u;
        c.RA = 0x80013D48u;
        Dispatcher.Call(c, m, 0x80013B60u);
        c.A0 = m.ReadU32(c.S0 + 0x8F0u);
        c.A1 = 0x2Du;
        c.RA = 0x80013D54u;
        Dispatcher.Call(c, m, 0x80013B28u);
        c.A0 = m.ReadU32(c.S0 + 0x8F0u);
        c.A1 = 0x18u;
        c.RA = 0x80013D60u;
        Dispatcher.Call(c, m, 0x80013B60u);
        c.A0 = m.ReadU32(c.S0 + 0x8F0u);
        c.A1 = 0x2Eu;
        c.RA = 0x80013D6Cu;
        Dispatcher.Call(c, m, 0x80013B28u);
        c.A0 = m.ReadU32(c.S0 + 0x8F0u);
        c.A1 = 0xAu;
        c.RA = 0x80013D78u;
        Dispatcher.Call(c, m, 0x80013B60u);
        // S5 holds block+0x1D0 in a callee-saved register so it survives the calls; it is passed
        // again as A0 before the calls to 0x8001E22C and 0x8001E924.
        c.S5 = c.S4 + 0x1D0u;
        c.RA = 0x80013D80u;
        Dispatcher.Call(c, m, 0x8001F210u);
        c.V0 = 0x80050000u;
        c.A0 = m.ReadU32(c.V0 + 0x8F8u);
        c.A1 = 0x6000u;
        c.RA = 0x80013D90u;
        Dispatcher.Call(c, m, 0x80076A88u);
        c.A0 = c.S5;
        c.RA = 0x80013D98u;
        Dispatcher.Call(c, m, 0x8001E22Cu);
        // A0 becomes 0x801C0000 + 0x3080 = 0x801C3080.
        c.A0 = 0x801C0000u;
        c.A0 = c.A0 + 0x3080u;
        c.V0 = 0x1u;
        m.WriteU32(c.S4 + 0x1F8u, c.V0);
        m.WriteU16(c.S4 + 0x1CEu, (ushort)0);
        c.RA = 0x80013DB0u;
        Dispatcher.Call(c, m, 0x8001DA24u);
        c.A0 = 0x800B0000u;
        // 0x800B0000 − 0x72A0 = 0x800A8D60. entry_80013EEC passes the same address to 0x8002055C.
        c.A0 = c.A0 - 0x72A0u;
        c.A1 = 0u;
        c.RA = 0x80013DC0u;
        Dispatcher.Call(c, m, 0x80020490u);
        c.A0 = 0x800B0000u;
        // 0x800B0000 − 0x7298 = 0x800A8D68, the address entry_80013EEC later passes to 0x80020A94.
        c.A0 = c.A0 - 0x7298u;
        c.A1 = 0u;
        c.RA = 0x80013DD0u;
        Dispatcher.Call(c, m, 0x800209B0u);
        c.V0 = 0x801D0000u;
        m.WriteU8(c.S4 + 0x71u, (byte)0);
        m.WriteU8(c.S4 + 0x1CCu, (byte)0);
        m.WriteU8(c.S4 + 0x1C4u, (byte)0);
        m.WriteU8(c.S4 + 0x1B0u, (byte)0);
        m.WriteU16(c.S4 + 0x19Cu, (ushort)0);
        // The halfword at 0x801D156C is sign-extended. Both branches store the block address at
        // 0x800A8D5C, but only a non-negative value is passed on to 0x80017480 with A1 = 0; for
        // example, 0xFFFF reads as −1 and skips the call.
        c.A0 = (uint)(short)m.ReadU16(c.V0 + 0x156Cu);
        c.V0 = 0x800B0000u;
        if ((int)c.A0 < 0) {
            m.WriteU32(c.V0 - 0x72A4u, c.S4);
        }
        else {
            m.WriteU32(c.V0 - 0x72A4u, c.S4);
            c.A1 = 0u;
            c.RA = 0x80013E00u;
            Dispatcher.Call(c, m, 0x80017480u);
        }
        // S3 = 8 is callee-saved, so the same 8 goes into the stack record at SP+0x2C and, at the
        // end, into 0x19C, which was zeroed earlier.
        c.S3 = 0x8u;
        c.RA = 0x80013E08u;
        Dispatcher.Call(c, m, 0x80018F6Cu);
        // Builds a record at SP+0x10..0x31 from globals at 0x800508F4–0x80050920, plus 0x801A5050
        // and 0x800A9040. SP+0x28 holds the word from 0x800508F4 plus 0x6000, and SP+0x2E holds
        // the upper 16 bits of the word at 0x80050918. A1 points at the record's start and A2 at
        // its +0x10 part.
        c.A0 = c.S4 + 0x2FCu;
        c.A1 = c.SP + 0x10u;
        c.V0 = 0x801A0000u;
        c.V0 = c.V0 + 0x5050u;
        m.WriteU32(c.SP + 0x18u, c.V0);
        c.V0 = 0x800B0000u;
        c.V0 = c.V0 - 0x6FC0u;
        m.WriteU32(c.SP + 0x24u, c.V0);
        c.V0 = 0x80050000u;
        c.V1 = 0x80050000u;
        c.A3 = 0x80050000u;
        c.T0 = m.ReadU32(c.V0 + 0x8FCu);
        c.V1 = m.ReadU32(c.V1 + 0x900u);
        c.V0 = m.ReadU32(c.A3 + 0x8F4u);
        c.A2 = c.SP + 0x20u;
        m.WriteU32(c.SP + 0x20u, c.V0);
        c.V0 = c.V0 + 0x6000u;
        m.WriteU32(c.SP + 0x28u, c.V0);
        c.V0 = 0x80050000u;
        m.WriteU32(c.SP + 0x14u, c.V1);
        c.V1 = c.V0 + 0x918u;
        c.V0 = m.ReadU32(c.V0 + 0x918u);
        m.WriteU16(c.SP + 0x2Cu, (ushort)c.S3);
        m.WriteU32(c.SP + 0x10u, c.T0);
        c.V1 = (uint)m.ReadU16(c.V1 + 0x8u);
        c.V0 = c.V0 >> 16;
        m.WriteU16(c.SP + 0x2Eu, (ushort)c.V0);
        m.WriteU16(c.SP + 0x30u, (ushort)c.V1);
        c.RA = 0x80013E7Cu;
        Dispatcher.Call(c, m, 0x8001D118u);
        // Offsets 0xB0 and 0x114 are each passed to 0x8007FAB8 with index 0 or 1 and the shared A2
        // = 0x800A6F5C, then to 0x80083A04. entry_80014290 later passes both to 0x8007FB38.
        c.S2 = c.S4 + 0xB0u;
        c.A0 = c.S2;
        c.A1 = 0u;
        c.S0 = 0x800A0000u;
        c.S0 = c.S0 + 0x6F5Cu;
        c.A2 = c.S0;
        c.RA = 0x80013E98u;
        Dispatcher.Call(c, m, 0x8007FAB8u);
        c.S1 = c.S4 + 0x114u;
        c.A0 = c.S1;
        c.A1 = 1u;
        c.A2 = c.S0;
        c.RA = 0x80013EACu;
        Dispatcher.Call(c, m, 0x8007FAB8u);
        c.A0 = c.S2;
        c.RA = 0x80013EB4u;
        Dispatcher.Call(c, m, 0x80083A04u);
        c.A0 = c.S1;
        c.RA = 0x80013EBCu;
        Dispatcher.Call(c, m, 0x80083A04u);
        c.A0 = c.S5;
        c.RA = 0x80013EC4u;
        Dispatcher.Call(c, m, 0x8001E924u);
        m.WriteU16(c.S4 + 0x19Cu, (ushort)c.S3);
        c.RA = m.ReadU32(c.SP + 0x50u);
        c.S5 = m.ReadU32(c.SP + 0x4Cu);
        c.S4 = m.ReadU32(c.SP + 0x48u);
        c.S3 = m.ReadU32(c.SP + 0x44u);
        c.S2 = m.ReadU32(c.SP + 0x40u);
        c.S1 = m.ReadU32(c.SP + 0x3Cu);
        c.S0 = m.ReadU32(c.SP + 0x38u);
        c.SP = c.SP + 88u;
    }

    /// <summary>
    /// One step over the block. V0 returns S3, which is 1 unless the byte at 0x71 is non-zero; in
    /// that case it is 0 and 0x80018FF0 is called instead of 0x80019028. S4 = 1 is the default A2
    /// for the call to 0x8001E328 in state 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80013EEC(CpuContext c, IMemory m) {
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = 1u;
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.S3;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.S0 + 0x178u;
        m.WriteU32(c.SP + 36u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        c.RA = 0x80013F1Cu;
        Dispatcher.Call(c, m, 0x80080C9Cu);
        // This is the decrement-if-positive pattern used for 0x72, 0x1C4, 0x1CC and 0x19C. The
        // signed read decides, and the unsigned read supplies the value, so a counter of 2 goes
        // 2→1→0 and then stays at 0; a negative value is left unchanged.
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 0x72u);
        c.V1 = (uint)m.ReadU16(c.S0 + 0x72u);
        if ((int)c.V0 <= 0) {
            c.V0 = c.V1 - 1u;
        }
        else {
            c.V0 = c.V1 - 1u;
            m.WriteU16(c.S0 + 0x72u, (ushort)c.V0);
        }
        c.A0 = c.S0 + 0xBCu;
        // (v + 1) & 1 flips the byte at 0x70 between 0 and 1; entry_800141FC passes it as A2 to
        // 0x8001B9AC.
        c.V0 = (uint)m.ReadU8(c.S0 + 0x70u);
        c.A1 = c.S2;
        c.V0 = c.V0 + 1u;
        c.V0 = c.V0 & 1u;
        m.WriteU8(c.S0 + 0x70u, (byte)c.V0);
        c.RA = 0x80013F4Cu;
        Dispatcher.Call(c, m, 0x80083998u);
        c.A0 = c.S0 + 0x120u;
        c.A1 = c.S0 + 0x188u;
        c.RA = 0x80013F58u;
        Dispatcher.Call(c, m, 0x80083998u);
        // While the byte at 0x74 is non-zero, the function address stored at 0x78 is called with
        // A0 = the word at 0x7C and A1 = A2 = 1. The low byte of its V0 goes back into 0x74, so a
        // zero result stops later calls; entry_80013CF8 clears 0x74.
        c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 0x74u);
        if (c.V0 == 0u) {
            c.A1 = 1u;
        }
        else {
            c.A1 = 1u;
            c.A0 = m.ReadU32(c.S0 + 0x7Cu);
            c.V0 = m.ReadU32(c.S0 + 0x78u);
            c.A2 = c.A1;
            c.RA = 0x80013F7Cu;
            Dispatcher.Call(c, m, c.V0);
            m.WriteU8(c.S0 + 0x74u, (byte)c.V0);
        }
        c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 0x1C4u);
        c.V1 = (uint)m.ReadU8(c.S0 + 0x1C4u);
        if ((int)c.V0 <= 0) {
            c.V0 = c.V1 - 1u;
        }
        else {
            c.V0 = c.V1 - 1u;
            m.WriteU8(c.S0 + 0x1C4u, (byte)c.V0);
        }
        c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 0x1CCu);
        c.V1 = (uint)m.ReadU8(c.S0 + 0x1CCu);
        if ((int)c.V0 <= 0) {
            c.V0 = c.V1 - 1u;
        }
        else {
            c.V0 = c.V1 - 1u;
            m.WriteU8(c.S0 + 0x1CCu, (byte)c.V0);
        }
        // Each byte is sign-extended to uint before the unsigned "< 1" test, so the test passes
        // only for exactly 0; 0xFF becomes 0xFFFFFFFF and fails. The switch below runs only when
        // 0x1C4, 0x1B0 and 0x1CC are all zero.
        c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 0x1C4u);
        c.A0 = (uint)(sbyte)m.ReadU8(c.S0 + 0x1B0u);
        c.V1 = (uint)(sbyte)m.ReadU8(c.S0 + 0x1CCu);
        c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
        c.A0 = (uint)(c.A0 < 1u ? 1 : 0);
        c.V0 = c.V0 & c.A0;
        c.V1 = (uint)(c.V1 < 1u ? 1 : 0);
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0u) {
            c.S1 = c.S0 + 0x2FCu;
        }
        else {
            c.S1 = c.S0 + 0x2FCu;
            c.A0 = c.S1;
            c.RA = 0x80013FD8u;
            Dispatcher.Call(c, m, 0x8001D258u);
            // Dispatches on the signed halfword at 0x19E. Values 1, 0, 2 and 3 have branches; a
            // negative value reaches the "< 2" branch but does nothing there, and values above 3
            // do nothing.
            c.V1 = (uint)(short)m.ReadU16(c.S0 + 0x19Eu);
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            if (c.V1 == c.S3) {
                c.A0 = c.S0 + 0x1D0u;
                c.A1 = c.S0;
                c.A2 = 0u;
                c.RA = 0x800140D0u;
                Dispatcher.Call(c, m, 0x8001E328u);
                c.V0 = (uint)(short)m.ReadU16(c.S0 + 0x19Cu);
                if ((int)c.V0 <= 0) {
                    c.V0 = 0x800B0000u;
                }
                else {
                    c.V0 = 0x800B0000u;
                    c.S2 = 0u;
                }
                // A1 is block+0x178, or 0 once 0x19C is positive. A result of −2 clears 0x19E and
                // calls 0x80060840 with A0 = 2. Any result other than −1 calls 0x80014380 with the
                // block, the word at 0x800A8D64, and 0.
                c.S1 = c.V0 - 0x72A0u;
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.A2 = 1u;
                c.RA = 0x800140F8u;
                Dispatcher.Call(c, m, 0x8002055Cu);
                c.V1 = c.V0;
                c.V0 = 0xFFFFFFFEu;
                if (c.V1 == c.V0) {
                    c.V0 = 0xFFFFFFFFu;
                    m.WriteU16(c.S0 + 0x19Eu, (ushort)0);
                    c.A0 = 2u;
                    c.RA = 0x8001417Cu;
                    Dispatcher.Call(c, m, 0x80060840u);
                }
                else {
                    c.V0 = 0xFFFFFFFFu;
                    c.A0 = c.S0;
                    if (c.V1 != c.V0) {
                        c.A1 = m.ReadU32(c.S1 + 0x4u);
                        c.A2 = 0u;
                        c.RA = 0x80014190u;
                        Dispatcher.Call(c, m, 0x80014380u);
                    }
                }
            }
            else if (c.V0 != 0u) {
                c.V0 = 0x2u;
                // State 0 passes A2 = 1, or 0 when 0x19C is positive, then calls 0x8002055C and
                // 0x80020A94 with all-zero arguments.
                if (c.V1 == 0u) {
                    c.V0 = (uint)(short)m.ReadU16(c.S0 + 0x19Cu);
                    if ((int)c.V0 <= 0) {
                        c.A0 = c.S0 + 0x1D0u;
                    }
                    else {
                        c.A0 = c.S0 + 0x1D0u;
                        c.S4 = 0u;
                    }
                    c.A1 = c.S0;
                    c.A2 = c.S4;
                    c.RA = 0x80014038u;
                    Dispatcher.Call(c, m, 0x8001E328u);
                    c.A0 = 0x800B0000u;
                    c.A0 = c.A0 - 0x72A0u;
                    c.A1 = 0u;
                    c.A2 = c.A1;
                    c.RA = 0x8001404Cu;
                    Dispatcher.Call(c, m, 0x8002055Cu);
                    c.A0 = 0x800B0000u;
                    c.A0 = c.A0 - 0x7298u;
                    c.A1 = 0u;
                    c.A2 = c.A1;
                    c.RA = 0x80014060u;
                    Dispatcher.Call(c, m, 0x80020A94u);
                }
            }
            else {
                c.V0 = 0x2u;
                if (c.V1 == c.V0) {
                    c.V0 = 0x3u;
                    c.A0 = c.S0 + 0x1D0u;
                    c.A1 = c.S0;
                    c.A2 = 0u;
                    c.RA = 0x80014128u;
                    Dispatcher.Call(c, m, 0x8001E328u);
                    c.V0 = (uint)(short)m.ReadU16(c.S0 + 0x19Cu);
                    if ((int)c.V0 <= 0) {
                        c.V0 = 0x800B0000u;
                    }
                    else {
                        c.V0 = 0x800B0000u;
                        c.S2 = 0u;
                    }
                    // Same handling as state 1, but uses 0x800A8D68 with 0x80020A94; the word read
                    // for 0x80014380 is at 0x800A8D6C.
                    c.S1 = c.V0 - 0x7298u;
                    c.A0 = c.S1;
                    c.A1 = c.S2;
                    c.A2 = 1u;
                    c.RA = 0x80014150u;
                    Dispatcher.Call(c, m, 0x80020A94u);
                    c.V1 = c.V0;
                    c.V0 = 0xFFFFFFFEu;
                    if (c.V1 == c.V0) {
                        c.V0 = 0xFFFFFFFFu;
                        m.WriteU16(c.S0 + 0x19Eu, (ushort)0);
                        c.A0 = 2u;
                        c.RA = 0x8001417Cu;
                        Dispatcher.Call(c, m, 0x80060840u);
                    }
                    else {
                        c.V0 = 0xFFFFFFFFu;
                        c.A0 = c.S0;
                        if (c.V1 != c.V0) {
                            c.A1 = m.ReadU32(c.S1 + 0x4u);
                            c.A2 = 0u;
                            c.RA = 0x80014190u;
                            Dispatcher.Call(c, m, 0x80014380u);
                        }
                    }
                }
                else {
                    c.V0 = 0x3u;
                    c.A0 = c.S0 + 0x1D0u;
                    if (c.V1 == c.V0) {
                        c.A1 = c.S0;
                        c.A2 = 0u;
                        c.RA = 0x80014074u;
                        Dispatcher.Call(c, m, 0x8001E328u);
                        // S1 is block+0x2FC, so this tests the byte at block+0x84E. Only when it
                        // is zero is the table entry cleared and the state reset.
                        c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 0x552u);
                        if (c.V0 != 0u) {
                            c.A1 = 0x801D0000u;
                        }
                        else {
                            c.A1 = 0x801D0000u;
                            // A1 = 0x801D0000 − 0x6720 + 0x3C74 = 0x801CD554. The index v is the
                            // halfword at A1+0x4018.
                            c.A1 = c.A1 - 0x6720u;
                            c.A1 = c.A1 + 0x3C74u;
                            c.V1 = (uint)(short)m.ReadU16(c.A1 + 0x4018u);
                            c.A0 = 0x3u;
                            // The shifts compute ((4v + v)·8 + v)·4 = 164v, so v = 2 clears the
                            // halfword at A1 + 328 + 0xA6. A0 still holds 3 from the shift count
                            // when 0x80060840 is called.
                            c.V0 = c.V1 << 2;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << ((int)c.A0 & 31);
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.A1;
                            m.WriteU16(c.V0 + 0xA6u, (ushort)0);
                            m.WriteU16(c.S0 + 0x19Eu, (ushort)0);
                            c.RA = 0x800140B8u;
                            Dispatcher.Call(c, m, 0x80060840u);
                        }
                    }
                }
            }
            // 0x19C is only counted down on steps where the switch ran.
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 0x19Cu);
            c.V1 = (uint)m.ReadU16(c.S0 + 0x19Cu);
            if ((int)c.V0 <= 0) {
                c.V0 = c.V1 - 1u;
            }
            else {
                c.V0 = c.V1 - 1u;
                m.WriteU16(c.S0 + 0x19Cu, (ushort)c.V0);
            }
        }
        c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 0x71u);
        if (c.V0 != 0u) {
            c.S3 = 0u;
            c.RA = 0x800141BCu;
            Dispatcher.Call(c, m, 0x80018FF0u);
        }
        if (c.S3 != 0u) {
            c.RA = 0x800141CCu;
            Dispatcher.Call(c, m, 0x80019028u);
        }
        c.RA = 0x800141D4u;
        Dispatcher.Call(c, m, 0x80081EA8u);
        // Stores the result of 0x80081EA8 at 0x85C; entry_800141FC stores the same call's result
        // at 0x860.
        m.WriteU32(c.S0 + 0x85Cu, c.V0);
        c.V0 = c.S3;
        c.RA = m.ReadU32(c.SP + 0x24u);
        c.S4 = m.ReadU32(c.SP + 0x20u);
        c.S3 = m.ReadU32(c.SP + 0x1Cu);
        c.S2 = m.ReadU32(c.SP + 0x18u);
        c.S1 = m.ReadU32(c.SP + 0x14u);
        c.S0 = m.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Builds four halfwords at SP+0x18 — 0, 0, 0x200, 0x1F8 — and passes them to 0x8008034C for
    /// block+0x80 and block+0x90. It calls 0x8001EA24 on block+0x1D0 only when state 0x19E is 0.
    /// The fifth argument to 0x8001B9AC, block+0xA0, goes in the stack argument slot at SP+0x10.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800141FC(CpuContext c, IMemory m) {
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 32u, c.S0);
        m.WriteU32(c.SP + 36u, c.RA);
        c.S0 = c.A0;
        c.RA = 0x80014210u;
        Dispatcher.Call(c, m, 0x80080D04u);
        c.V0 = 0x200u;
        m.WriteU16(c.SP + 0x1Cu, (ushort)c.V0);
        c.V0 = 0x1F8u;
        m.WriteU16(c.SP + 0x18u, (ushort)0);
        m.WriteU16(c.SP + 0x1Au, (ushort)0);
        m.WriteU16(c.SP + 0x1Eu, (ushort)c.V0);
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 0x19Eu);
        c.A1 = m.ReadU32(c.S0 + 0x88u);
        if (c.V0 != 0u) {
            c.A0 = c.S0 + 0x80u;
        }
        else {
            c.A0 = c.S0 + 0x80u;
            c.A0 = c.S0 + 0x1D0u;
            c.RA = 0x80014240u;
            Dispatcher.Call(c, m, 0x8001EA24u);
            c.A0 = c.S0 + 0x80u;
        }
        c.A1 = c.SP + 0x18u;
        c.RA = 0x8001424Cu;
        Dispatcher.Call(c, m, 0x8008034Cu);
        c.A0 = c.S0 + 0x2FCu;
        c.A1 = m.ReadU32(c.S0 + 0x98u);
        c.A3 = m.ReadU32(c.S0 + 0x88u);
        c.A2 = (uint)(sbyte)m.ReadU8(c.S0 + 0x70u);
        c.V0 = c.S0 + 0xA0u;
        m.WriteU32(c.SP + 0x10u, c.V0);
        c.RA = 0x80014268u;
        Dispatcher.Call(c, m, 0x8001B9ACu);
        c.A0 = c.S0 + 0x90u;
        c.A1 = c.SP + 0x18u;
        c.RA = 0x80014274u;
        Dispatcher.Call(c, m, 0x8008034Cu);
        c.RA = 0x8001427Cu;
        Dispatcher.Call(c, m, 0x80081EA8u);
        m.WriteU32(c.S0 + 0x860u, c.V0);
        c.RA = m.ReadU32(c.SP + 0x24u);
        c.S0 = m.ReadU32(c.SP + 0x20u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Passes the block to 0x8007FEF0, then passes the two sub-objects that entry_80013CF8 set up
    /// at 0xB0 and 0x114 to 0x8007FB38.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80014290(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 20u, c.RA);
        c.S0 = c.A0;
        c.RA = 0x800142A4u;
        Dispatcher.Call(c, m, 0x8007FEF0u);
        c.A0 = c.S0 + 0xB0u;
        c.RA = 0x800142ACu;
        Dispatcher.Call(c, m, 0x8007FB38u);
        c.A0 = c.S0 + 0x114u;
        c.RA = 0x800142B4u;
        Dispatcher.Call(c, m, 0x8007FB38u);
        c.RA = m.ReadU32(c.SP + 0x14u);
        c.S0 = m.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Takes the result of 0x8001D68C on block+0x2FC. If that result is non-negative and bit 0 of
    /// the word at 0x1F8 is set, it stores 1 at 0x1C0 and the result at 0x1BC, sets 0x1C4 to 3 and
    /// 0x19C to 8, and calls 0x80060840(2); otherwise it calls 0x80060840(0). Because
    /// entry_80013EEC decrements 0x1C4 before testing it, a 3 lets the switch run again on the
    /// third step after this, as 3→2→1→0. 0x19C is written again after the call so the callee
    /// cannot leave another value there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800142CC(CpuContext c, IMemory m) {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        c.A0 = c.S1 + 0x2FCu;
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        c.RA = 0x800142E8u;
        Dispatcher.Call(c, m, 0x8001D68Cu);
        c.A0 = 0u;
        c.V1 = m.ReadU32(c.S1 + 0x1F8u);
        if ((int)c.V0 < 0) {
            c.A1 = c.V0;
        }
        else {
            c.A1 = c.V0;
            c.A0 = c.V1 & 1u;
        }
        if (c.A0 == 0u) {
            c.A0 = 0x2u;
            c.A0 = 0u;
            c.RA = 0x80014334u;
            Dispatcher.Call(c, m, 0x80060840u);
        }
        else {
            c.A0 = 0x2u;
            c.V0 = 0x1u;
            m.WriteU32(c.S1 + 0x1C0u, c.V0);
            c.V0 = 0x3u;
            c.S0 = 0x8u;
            m.WriteU32(c.S1 + 0x1BCu, c.A1);
            m.WriteU8(c.S1 + 0x1C4u, (byte)c.V0);
            m.WriteU16(c.S1 + 0x19Cu, (ushort)c.S0);
            c.RA = 0x80014324u;
            Dispatcher.Call(c, m, 0x80060840u);
            m.WriteU16(c.S1 + 0x19Cu, (ushort)c.S0);
        }
        c.RA = m.ReadU32(c.SP + 0x18u);
        c.S1 = m.ReadU32(c.SP + 0x14u);
        c.S0 = m.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Has no frame of its own: A1–A3 and the five caller stack words at SP+0x10..0x20 are copied
    /// into block fields 0x1A0–0x1B8. A1 and the word at SP+0x18 are truncated to bytes at 0x1B0
    /// and 0x1B1. A non-zero 0x1B0 stops entry_80013EEC's switch, and that step never decrements
    /// it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_load_car_model_display_info(CpuContext c, IMemory m) {
        c.V0 = m.ReadU32(c.SP + 0x10u);
        c.V1 = m.ReadU32(c.SP + 0x14u);
        c.T0 = m.ReadU32(c.SP + 0x18u);
        c.T1 = m.ReadU32(c.SP + 0x1Cu);
        c.T2 = m.ReadU32(c.SP + 0x20u);
        m.WriteU8(c.A0 + 0x1B0u, (byte)c.A1);
        m.WriteU32(c.A0 + 0x1A0u, c.A2);
        m.WriteU32(c.A0 + 0x1A4u, c.A3);
        m.WriteU32(c.A0 + 0x1A8u, c.V0);
        m.WriteU32(c.A0 + 0x1ACu, c.V1);
        m.WriteU8(c.A0 + 0x1B1u, (byte)c.T0);
        m.WriteU32(c.A0 + 0x1B4u, c.T1);
        m.WriteU32(c.A0 + 0x1B8u, c.T2);
    }
}
