/*
 * Routines that fill small parameter blocks and fixed-layout records and hand them to helper
 * routines at fixed addresses through Dispatcher.Call. Arguments arrive in A0–A3, and a fifth or
 * sixth argument sits at the caller's SP+16 and SP+20. Every method saves the registers it uses in
 * its own stack frame and reloads them before returning. Several routines walk a list of entries
 * reached through the global pointer at 0x801D0000 - 28512, with a signed halfword count at offset
 * 1276 and a table of entry pointers at offset 1244. A shared byte flag at 0x801D0000 - 26400
 * gates the work: func_8004CFC0 and func_8004D2EC act only when it is nonzero, and func_8004D0EC
 * only when it is zero. func_8004D0EC calls func_8004D074 to fill its records, and func_8004D474
 * picks one of nine actions from a jump table.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using System.Numerics;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

/// <summary>
/// Contains recompiled methods for GranTurismo2.
/// </summary>
public static partial class GranTurismo2
{
    /// <summary>
    /// Recompiled method at 0x8004CFC0 to 0x8004D074 (size: 0xB4).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void func_8004CFC0(CpuContext c, IMemory m)
    {
        // Reads the shared byte flag. When it is zero, this method only saves and restores
        // registers.
        c.V0 = 2149384192u;
        c.V0 = (uint)m.ReadU8(c.V0 - 26400u);
        // The 80-byte frame holds saved registers at SP+56..76, a local block starting at SP+24,
        // and the outgoing fifth-argument slot at SP+16.
        c.SP = c.SP - 80u;
        m.WriteU32(c.SP + 64u, c.S2);
        // The arguments are moved into callee-saved registers so they survive the helper calls: A0
        // goes to S2, A1 to S3, A2 to S4 and A3 to S1.
        c.S2 = c.A0;
        m.WriteU32(c.SP + 68u, c.S3);
        c.S3 = c.A1;
        m.WriteU32(c.SP + 72u, c.S4);
        c.S4 = c.A2;
        m.WriteU32(c.SP + 60u, c.S1);
        c.S1 = c.A3;
        m.WriteU32(c.SP + 76u, c.RA);
        if (c.V0 == 0)
        {
            // S0 is stored in both branches because the epilogue reloads it unconditionally.
            m.WriteU32(c.SP + 56u, c.S0);
        }
        else
        {
            m.WriteU32(c.SP + 56u, c.S0);
            // Helper 0x8006AC68 receives the local block at SP+24 and the value 6 before any field
            // of the block is set here.
            c.A0 = c.SP + 24u;
            c.A1 = 6u;
            c.RA = 2147799044u;
            Dispatcher.Call(c, m, 2147921000u);
            c.S0 = c.SP + 24u;
            c.A0 = c.S0;
            c.A1 = 2149384192u;
            c.A1 = c.A1 - 28384u;
            c.V0 = 1u;
            // Byte +28 is set to 1 and the first argument is stored at +16 before the block goes
            // to 0x8007DA80, together with the address 0x801D0000 - 28384.
            m.WriteU8(c.S0 + 28u, (byte)c.V0);
            m.WriteU32(c.S0 + 16u, c.S2);
            c.RA = 2147799076u;
            Dispatcher.Call(c, m, 2147998336u);
            c.A0 = c.S0;
            c.V0 = 2149384192u;
            // The low byte of the fourth argument is repeated into bytes +20, +21 and +22. For
            // example, A3 = 0x1234 writes 0x34 three times.
            m.WriteU8(c.A0 + 20u, (byte)c.S1);
            m.WriteU8(c.A0 + 21u, (byte)c.S1);
            m.WriteU8(c.A0 + 22u, (byte)c.S1);
            // Helper 0x8006AC90 gets the block (A0 still holds SP+24), the word at offset 1240 of
            // the shared structure, the second and third arguments, and a fifth argument of 1
            // placed in SP+16.
            c.V1 = m.ReadU32(c.V0 - 28512u);
            c.V0 = 1u;
            c.A2 = c.S3;
            m.WriteU32(c.SP + 16u, c.V0);
            c.A1 = m.ReadU32(c.V1 + 1240u);
            c.A3 = c.S4;
            c.RA = 2147799124u;
            Dispatcher.Call(c, m, 2147921040u);
        }
        c.RA = m.ReadU32(c.SP + 76u);
        c.S4 = m.ReadU32(c.SP + 72u);
        c.S3 = m.ReadU32(c.SP + 68u);
        c.S2 = m.ReadU32(c.SP + 64u);
        c.S1 = m.ReadU32(c.SP + 60u);
        c.S0 = m.ReadU32(c.SP + 56u);
        c.SP = c.SP + 80u;
        return;
    }
    /// <summary>
    /// Recompiled method at 0x8004D074 to 0x8004D0EC (size: 0x78).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void func_8004D074(CpuContext c, IMemory m)
    {
        // The 32-byte frame moves the caller's SP+16, the fifth argument, to SP+48 here.
        c.SP = c.SP - 32u;
        c.V0 = c.A1;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A2;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A3;
        // The arguments are rotated for helper 0x8007F01C: the fifth becomes A0, the first becomes
        // A1 and the second becomes A2. The third and fourth arguments are kept in S1 and S0.
        c.A1 = c.A0;
        c.A0 = m.ReadU32(c.SP + 48u);
        m.WriteU32(c.SP + 24u, c.RA);
        c.A2 = c.V0;
        c.RA = 2147799200u;
        Dispatcher.Call(c, m, 2148003868u);
        // The pointer returned in V0 is the record filled below. It is left in V0, so it is also
        // this method's result.
        c.V1 = m.ReadU16(c.V0 + 18u);
        c.A0 = c.S1 + 15u;
        // Four halfword pairs are written at +4/+6, +12/+14, +20/+22 and +28/+30, combining the
        // third argument or that value plus 15 with the fourth argument or that value plus 15. For
        // example, A2 = 100 and A3 = 50 give (100,50), (115,50), (100,65) and (115,65).
        m.WriteU16(c.V0 + 6u, (ushort)c.S0);
        m.WriteU16(c.V0 + 14u, (ushort)c.S0);
        c.S0 = c.S0 + 15u;
        m.WriteU16(c.V0 + 4u, (ushort)c.S1);
        m.WriteU16(c.V0 + 12u, (ushort)c.A0);
        m.WriteU16(c.V0 + 20u, (ushort)c.S1);
        m.WriteU16(c.V0 + 22u, (ushort)c.S0);
        m.WriteU16(c.V0 + 28u, (ushort)c.A0);
        m.WriteU16(c.V0 + 30u, (ushort)c.S0);
        // Mask 0xFF9F clears bits 5 and 6 of the halfword read from +18, then bit 5 is set. For
        // example, 0x00E0 becomes 0x00A0.
        c.V1 = c.V1 & 65439u;
        c.V1 = c.V1 | 32u;
        m.WriteU16(c.V0 + 18u, (ushort)c.V1);
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
    }
    /// <summary>
    /// Recompiled method at 0x8004D0EC to 0x8004D2EC (size: 0x200).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void func_8004D0EC(CpuContext c, IMemory m)
    {
        // Along with the flag, this reads the word at 0x801D0000 - 28504. It is kept at SP+24 and
        // passed to 0x8007F18C for every two-byte code.
        c.V0 = 2149384192u;
        c.V1 = 2149384192u;
        c.V1 = (uint)m.ReadU8(c.V1 - 26400u);
        c.V0 = m.ReadU32(c.V0 - 28504u);
        c.SP = c.SP - 80u;
        m.WriteU32(c.SP + 64u, c.S6);
        c.S6 = c.A0;
        m.WriteU32(c.SP + 52u, c.S3);
        c.S3 = c.A2;
        m.WriteU32(c.SP + 76u, c.RA);
        m.WriteU32(c.SP + 72u, c.FP);
        m.WriteU32(c.SP + 68u, c.S7);
        m.WriteU32(c.SP + 60u, c.S5);
        m.WriteU32(c.SP + 56u, c.S4);
        m.WriteU32(c.SP + 48u, c.S2);
        m.WriteU32(c.SP + 44u, c.S1);
        m.WriteU32(c.SP + 40u, c.S0);
        // The fourth and second arguments are parked at SP+92, the caller's home slot for A3, and
        // at SP+28, then reloaded on each outer pass.
        m.WriteU32(c.SP + 92u, c.A3);
        m.WriteU32(c.SP + 28u, c.A1);
        // Unlike the neighbouring routines, the work here runs only when the flag is zero.
        if (c.V1 != 0)
        {
            m.WriteU32(c.SP + 24u, c.V0);
        }
        else
        {
            m.WriteU32(c.SP + 24u, c.V0);
            // S5 counts entries. FP holds the address 0x80070000 - 20024, passed as A1 to each
            // 0x8006B548 call in the inner loop.
            c.S5 = 0u;
            c.V0 = 2147876864u;
            c.FP = c.V0 - 20024u;
            c.T0 = c.A3 << 1;
            m.WriteU32(c.SP + 32u, c.T0);
            while (true)
            {
                c.V0 = 2149384192u;
                // The count is re-read on every pass. The comparison is signed, so a count of zero
                // or less runs no passes.
                c.V1 = m.ReadU32(c.V0 - 28512u);
                c.V0 = (uint)(short)m.ReadU16(c.V1 + 1276u);
                c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = c.S5 << 2;
                    break;
                }
                c.V0 = c.S5 << 2;
                c.V0 = c.V1 + c.V0;
                // S0 restarts at the second argument for every entry. S1 points at that entry's
                // byte sequence, taken from offset 1244 + 4*S5.
                c.S0 = m.ReadU32(c.SP + 28u);
                c.T1 = m.ReadU32(c.SP + 32u);
                c.T0 = m.ReadU32(c.SP + 92u);
                c.S1 = m.ReadU32(c.V0 + 1244u);
                c.V0 = c.T1 + c.T0;
                // S7 is (3*A3) << 10, so S7 >> 12 below equals 3*A3/4 rounded down. S4 is A3 >> 2.
                // For A3 = 8, S7 = 24576, S7 >> 12 = 6 and S4 = 2.
                c.S7 = c.V0 << 10;
                c.S4 = (uint)((int)c.T0 >> 2);
                while (true)
                {
                    // Each step consumes two bytes and stops when the first byte is zero. The pair
                    // is combined high byte first, so 0x12 followed by 0x34 gives 0x1234.
                    c.V0 = m.ReadU8(c.S1);
                    if (c.V0 == 0)
                    {
                        c.A1 = c.V0;
                        break;
                    }
                    c.A1 = c.V0;
                    c.A1 = (uint)(c.A1 << 8);
                    c.V0 = m.ReadU8(c.S1 + 1u);
                    c.A0 = m.ReadU32(c.SP + 24u);
                    c.A1 = c.A1 | c.V0;
                    c.RA = 2147799480u;
                    // A zero result from 0x8007F18C skips all output for this pair, but the
                    // position still advances below.
                    Dispatcher.Call(c, m, 2148004236u);
                    c.S2 = c.V0;
                    if (c.S2 == 0)
                    {
                        c.A1 = c.FP;
                    }
                    else
                    {
                        // A nonzero result leads to three calls to func_8004D074. Each uses the
                        // same first argument, the current S0 and the lookup result as the fifth
                        // argument, and the second coordinate is S3, then S3 - 1, then S3 + 1. The
                        // first call uses a 0x8006B548 result built from S7 >> 12, and the other
                        // two use results built from S4.
                        c.A1 = c.FP;
                        c.A0 = 2147876864u;
                        c.A0 = c.A0 - 20028u;
                        c.A2 = (uint)((int)c.S7 >> 12);
                        c.A3 = 128u;
                        c.RA = 2147799512u;
                        Dispatcher.Call(c, m, 2147923272u);
                        c.A0 = c.S6;
                        c.A1 = c.V0;
                        c.A2 = c.S0;
                        c.A3 = c.S3;
                        m.WriteU32(c.SP + 16u, c.S2);
                        c.RA = 2147799536u;
                        Dispatcher.Call(c, m, 2147799156u);
                        c.A0 = 2147876864u;
                        c.A0 = c.A0 - 20028u;
                        c.A1 = c.FP;
                        c.A2 = c.S4;
                        c.A3 = 128u;
                        c.RA = 2147799560u;
                        Dispatcher.Call(c, m, 2147923272u);
                        c.A0 = c.S6;
                        c.A1 = c.V0;
                        c.A2 = c.S0;
                        c.A3 = c.S3 - 1u;
                        m.WriteU32(c.SP + 16u, c.S2);
                        c.RA = 2147799584u;
                        Dispatcher.Call(c, m, 2147799156u);
                        c.A0 = 2147876864u;
                        c.A0 = c.A0 - 20028u;
                        c.A1 = c.FP;
                        c.A2 = c.S4;
                        c.A3 = 128u;
                        c.RA = 2147799608u;
                        Dispatcher.Call(c, m, 2147923272u);
                        c.A0 = c.S6;
                        c.A1 = c.V0;
                        c.A2 = c.S0;
                        c.A3 = c.S3 + 1u;
                        m.WriteU32(c.SP + 16u, c.S2);
                        c.RA = 2147799632u;
                        Dispatcher.Call(c, m, 2147799156u);
                    }
                    // S0 advances by 12 and S1 by 2 for every pair, whether or not the lookup
                    // matched.
                    c.S0 = c.S0 + 12u;
                    c.S1 = c.S1 + 2u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                // After each sequence, 0x8006B548 is called with address 0x80070000 - 20008, the
                // unchanged fourth argument and 384. Its result and the first argument go to
                // 0x8007D024, whose returned pointer receives four halfwords.
                c.T1 = 2147876864u;
                c.A0 = c.T1 - 20028u;
                c.A1 = 2147876864u;
                c.A1 = c.A1 - 20008u;
                c.A2 = m.ReadU32(c.SP + 92u);
                c.A3 = 384u;
                c.RA = 2147799672u;
                Dispatcher.Call(c, m, 2147923272u);
                c.A0 = c.S6;
                c.A1 = c.V0;
                c.RA = 2147799684u;
                Dispatcher.Call(c, m, 2147995684u);
                c.A0 = c.S6;
                c.A1 = 32u;
                // The record gets the first halfword of the saved second argument at +0 (its
                // starting value, not the advanced S0), S3 + 16 at +2, 324 at +4 and 1 at +6. It
                // is then followed by 0x8007DA44 with the first argument and 32.
                c.T0 = (uint)m.ReadU16(c.SP + 28u);
                c.V1 = c.S3 + 16u;
                m.WriteU16(c.V0 + 2u, (ushort)c.V1);
                c.V1 = 324u;
                m.WriteU16(c.V0 + 4u, (ushort)c.V1);
                c.V1 = 1u;
                m.WriteU16(c.V0 + 6u, (ushort)c.V1);
                m.WriteU16(c.V0, (ushort)c.T0);
                c.RA = 2147799728u;
                Dispatcher.Call(c, m, 2147998276u);
                // S3 grows by 22 per entry, so entry n uses A2 + 22n. For example, A2 = 40 gives
                // S3 = 84 for the third entry, whose record +2 becomes 100.
                c.S3 = c.S3 + 22u;
                c.S5 = c.S5 + 1u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
        }
        c.RA = m.ReadU32(c.SP + 76u);
        c.FP = m.ReadU32(c.SP + 72u);
        c.S7 = m.ReadU32(c.SP + 68u);
        c.S6 = m.ReadU32(c.SP + 64u);
        c.S5 = m.ReadU32(c.SP + 60u);
        c.S4 = m.ReadU32(c.SP + 56u);
        c.S3 = m.ReadU32(c.SP + 52u);
        c.S2 = m.ReadU32(c.SP + 48u);
        c.S1 = m.ReadU32(c.SP + 44u);
        c.S0 = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 80u;
        return;
    }
    /// <summary>
    /// Recompiled method at 0x8004D2EC to 0x8004D474 (size: 0x188).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void func_8004D2EC(CpuContext c, IMemory m)
    {
        // As in func_8004CFC0, the work runs only when the shared flag is nonzero.
        c.V0 = 2149384192u;
        c.V0 = (uint)m.ReadU8(c.V0 - 26400u);
        c.SP = c.SP - 96u;
        m.WriteU32(c.SP + 76u, c.S5);
        // A0 is kept in S5 and A1 in both S7 and FP. A2 goes to S2, which advances per entry, and
        // A3 goes to S3.
        c.S5 = c.A0;
        m.WriteU32(c.SP + 84u, c.S7);
        c.S7 = c.A1;
        m.WriteU32(c.SP + 64u, c.S2);
        c.S2 = c.A2;
        m.WriteU32(c.SP + 68u, c.S3);
        c.S3 = c.A3;
        m.WriteU32(c.SP + 88u, c.FP);
        c.FP = c.S7;
        m.WriteU32(c.SP + 92u, c.RA);
        m.WriteU32(c.SP + 80u, c.S6);
        m.WriteU32(c.SP + 72u, c.S4);
        m.WriteU32(c.SP + 60u, c.S1);
        if (c.V0 == 0)
        {
            m.WriteU32(c.SP + 56u, c.S0);
        }
        else
        {
            m.WriteU32(c.SP + 56u, c.S0);
            c.A0 = c.SP + 24u;
            c.A1 = 6u;
            c.RA = 2147799876u;
            Dispatcher.Call(c, m, 2147921000u);
            // A2 becomes 0xFF9FFFFF. The word at +12 has bits 21 and 22 cleared and bit 21 set, so
            // 0x00600000 becomes 0x00200000.
            c.A2 = 4288610304u;
            c.A2 = c.A2 | 65535u;
            c.S0 = c.SP + 24u;
            c.A0 = c.S0;
            c.A1 = 2149384192u;
            c.A1 = c.A1 - 28384u;
            // S1 counts entries. S4 is a constant 1, used as the fifth argument and as record
            // field +6. S6 keeps the base 0x80070000.
            c.S1 = 0u;
            c.S4 = 1u;
            c.V0 = 2147876864u;
            c.S6 = c.V0;
            c.V1 = m.ReadU32(c.S0 + 12u);
            c.V0 = c.S4;
            m.WriteU8(c.S0 + 28u, (byte)c.V0);
            c.V0 = 2097152u;
            m.WriteU32(c.S0 + 16u, c.S5);
            c.V1 = c.V1 & c.A2;
            c.V1 = c.V1 | c.V0;
            m.WriteU32(c.S0 + 12u, c.V1);
            c.RA = 2147799952u;
            Dispatcher.Call(c, m, 2147998336u);
            c.A0 = c.S6 - 20028u;
            c.A1 = 2147876864u;
            c.A1 = c.A1 - 20024u;
            c.A2 = c.S3;
            c.A3 = 128u;
            // The low byte of the fourth argument goes to +20..+22. Then 0x8006B548, called with
            // 0x80070000 - 20028, 0x80070000 - 20024, that argument and 128, returns a word that
            // is stored at +20.
            m.WriteU8(c.S0 + 20u, (byte)c.S3);
            m.WriteU8(c.S0 + 21u, (byte)c.S3);
            m.WriteU8(c.S0 + 22u, (byte)c.S3);
            c.RA = 2147799988u;
            Dispatcher.Call(c, m, 2147923272u);
            m.WriteU32(c.S0 + 20u, c.V0);
            while (true)
            {
                c.T0 = 2149384192u;
                c.V1 = m.ReadU32(c.T0 - 28512u);
                c.V0 = (uint)(short)m.ReadU16(c.V1 + 1276u);
                // This is the same signed entry count check as in func_8004D0EC.
                c.V0 = (uint)((int)c.S1 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.A0 = c.SP + 24u;
                    break;
                }
                c.A0 = c.SP + 24u;
                // For each entry, 0x8006AC90 gets the block, the entry pointer, the second
                // argument, the current S2 and a fifth argument of 1. S1 is incremented after A1
                // is loaded, so the pre-increment index selects the entry.
                c.A2 = c.S7;
                c.A3 = c.S2;
                c.V0 = c.S1 << 2;
                c.V0 = c.V1 + c.V0;
                m.WriteU32(c.SP + 16u, c.S4);
                c.A1 = m.ReadU32(c.V0 + 1244u);
                c.S1 = c.S1 + 1u;
                c.RA = 2147800056u;
                Dispatcher.Call(c, m, 2147921040u);
                // The record from 0x8007D024 gets the second argument at +0, S2 at +2, 324 at +4
                // and 1 at +6. It is then passed on to 0x8007DA44 with 32.
                c.A0 = c.S6 - 20028u;
                c.T0 = 2147876864u;
                c.A1 = c.T0 - 20008u;
                c.A2 = c.S3;
                c.A3 = 384u;
                c.RA = 2147800080u;
                Dispatcher.Call(c, m, 2147923272u);
                c.A0 = c.S5;
                c.A1 = c.V0;
                c.RA = 2147800092u;
                Dispatcher.Call(c, m, 2147995684u);
                c.A0 = c.S5;
                c.A1 = 32u;
                c.T0 = 324u;
                m.WriteU16(c.V0 + 0u, (ushort)c.FP);
                m.WriteU16(c.V0 + 2u, (ushort)c.S2);
                m.WriteU16(c.V0 + 4u, (ushort)c.T0);
                m.WriteU16(c.V0 + 6u, (ushort)c.S4);
                c.RA = 2147800124u;
                Dispatcher.Call(c, m, 2147998276u);
                // S2 moves 22 further for each entry.
                c.S2 = c.S2 + 22u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
        }
        c.RA = m.ReadU32(c.SP + 92u);
        c.FP = m.ReadU32(c.SP + 88u);
        c.S7 = m.ReadU32(c.SP + 84u);
        c.S6 = m.ReadU32(c.SP + 80u);
        c.S5 = m.ReadU32(c.SP + 76u);
        c.S4 = m.ReadU32(c.SP + 72u);
        c.S3 = m.ReadU32(c.SP + 68u);
        c.S2 = m.ReadU32(c.SP + 64u);
        c.S1 = m.ReadU32(c.SP + 60u);
        c.S0 = m.ReadU32(c.SP + 56u);
        c.SP = c.SP + 96u;
        return;
    }
    /// <summary>
    /// Recompiled method at 0x8004D474 to 0x8004D6E4 (size: 0x270).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void func_8004D474(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 96u;
        m.WriteU32(c.SP + 84u, c.S7);
        c.S7 = c.A0;
        m.WriteU32(c.SP + 68u, c.S3);
        c.S3 = c.A1;
        m.WriteU32(c.SP + 64u, c.S2);
        c.S2 = c.A2;
        m.WriteU32(c.SP + 88u, c.FP);
        // FP carries the return value. It stays 0 unless the case that reads a signed table byte
        // runs.
        c.FP = 0u;
        c.A0 = c.SP + 24u;
        c.A1 = 6u;
        c.V1 = 2149384192u;
        // S0 = base + 40*A2 + 504 and S1 = base + 28*A2 + 824, where base is the shared structure
        // pointer. For example, A2 = 2 gives base + 584 and base + 880.
        c.V0 = c.S2 << 2;
        c.V0 = c.V0 + c.S2;
        c.V0 = c.V0 << 3;
        c.V1 = m.ReadU32(c.V1 - 28512u);
        c.V0 = c.V0 + 504u;
        m.WriteU32(c.SP + 92u, c.RA);
        m.WriteU32(c.SP + 80u, c.S6);
        m.WriteU32(c.SP + 76u, c.S5);
        m.WriteU32(c.SP + 72u, c.S4);
        m.WriteU32(c.SP + 60u, c.S1);
        m.WriteU32(c.SP + 56u, c.S0);
        // From the record at A1, S4 takes the word at +4, and S5 and S6 take the halfwords at +12
        // and +14, sign-extended.
        c.S4 = m.ReadU32(c.S3 + 4u);
        c.S5 = (uint)(short)m.ReadU16(c.S3 + 12u);
        c.S6 = (uint)(short)m.ReadU16(c.S3 + 14u);
        c.S0 = c.V1 + c.V0;
        c.V0 = c.S2 << 3;
        c.V0 = c.V0 - c.S2;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 824u;
        c.S1 = c.V1 + c.V0;
        c.RA = 2147800312u;
        Dispatcher.Call(c, m, 2147921000u);
        c.V0 = 1u;
        m.WriteU8(c.SP + 52u, (byte)c.V0);
        // The comparison is unsigned, so any A0 of 9 or more, including negative values, skips the
        // switch and returns 0.
        c.V0 = (uint)(c.S7 < 9u ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = 2147876864u;
        }
        else
        {
            c.V0 = 2147876864u;
            // A 32-bit code address is loaded from the table at 0x80070000 - 22232 + 4*A0. Each
            // case label is one of these addresses.
            c.V0 = c.V0 - 22232u;
            c.V1 = c.S7 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0)
            {
                // This case calls 0x8006C460 with S0, the address 0x80070000 - 19668 and the word
                // at 0x80070000 - 19612 + 8*A2. It then copies 28 bytes from 0x80070000 - 19640
                // into the record at S1.
                case 2147800360u:
                    c.A0 = c.S0;
                    c.V1 = 2147876864u;
                    c.V1 = c.V1 - 19612u;
                    c.V0 = c.S2 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.A1 = 2147876864u;
                    c.A2 = m.ReadU32(c.V0);
                    c.A1 = c.A1 - 19668u;
                    c.RA = 2147800396u;
                    Dispatcher.Call(c, m, 2147927136u);
                    c.V0 = 2147876864u;
                    c.T3 = c.V0 - 19640u;
                    c.T0 = m.ReadU32(c.T3);
                    c.T1 = m.ReadU32(c.T3 + 4u);
                    c.T2 = m.ReadU32(c.T3 + 8u);
                    m.WriteU32(c.S1 + 0u, c.T0);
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
                    // The store to +24 comes after the copy, so 0xFFFF replaces the low half of
                    // the last copied word.
                    c.V0 = uint.MaxValue;
                    m.WriteU16(c.S1 + 24u, (ushort)c.V0);
                    break;
                case 2147800476u:
                    c.A0 = c.S0;
                    c.A1 = uint.MaxValue;
                    c.RA = 2147800488u;
                    Dispatcher.Call(c, m, 2147927216u);
                    m.WriteU16(c.S1 + 24u, (ushort)0);
                    break;
                case 2147800496u:
                    c.A0 = c.S0;
                    c.RA = 2147800504u;
                    Dispatcher.Call(c, m, 2147927368u);
                    // Field +24 gets the bitwise complement of the halfword at +4. For example,
                    // 0x00F0 becomes 0xFF0F.
                    c.V0 = m.ReadU16(c.S1 + 4u);
                    c.V0 = ~(0u | c.V0);
                    m.WriteU16(c.S1 + 24u, (ushort)c.V0);
                    break;
                case 2147800524u:
                    c.A0 = c.S0;
                    c.RA = 2147800532u;
                    Dispatcher.Call(c, m, 2147927424u);
                    c.A0 = c.S1;
                    c.RA = 2147800540u;
                    Dispatcher.Call(c, m, 2147925604u);
                    c.V0 = c.FP;
                    break;
                case 2147800548u:
                    // When the index in A2 is 0, this case does nothing.
                    if (c.S2 == 0)
                    {
                        c.A0 = c.S0;
                        break;
                    }
                    c.A0 = c.S0;
                    c.A1 = c.S4;
                    c.A2 = c.S5;
                    // Byte S0+32 takes the low byte of the halfword at A1+16, and the local block
                    // goes in as the fifth argument of 0x8006C5DC. Calls to 0x8006BEF4 with S1,
                    // S4+4, S5-8 and S6-4, and to 0x8007DA44 with S4+4 and 544, follow.
                    c.V0 = (uint)(short)m.ReadU16(c.S3 + 16u);
                    c.A3 = c.S6 + 16u;
                    m.WriteU8(c.A0 + 32u, (byte)c.V0);
                    c.V0 = c.SP + 24u;
                    m.WriteU32(c.SP + 16u, c.V0);
                    c.RA = 2147800588u;
                    Dispatcher.Call(c, m, 2147927516u);
                    c.A0 = c.S1;
                    c.S0 = c.S4 + 4u;
                    c.A1 = c.S0;
                    c.A2 = c.S5 - 8u;
                    c.A3 = c.S6 - 4u;
                    c.RA = 2147800612u;
                    Dispatcher.Call(c, m, 2147925748u);
                    c.A0 = c.S0;
                    c.A1 = 544u;
                    c.RA = 2147800624u;
                    Dispatcher.Call(c, m, 2147998276u);
                    c.V0 = c.FP;
                    break;
                case 2147800632u:
                    // The word at +20 becomes 0x707070 and bit 3 of the halfword at +12 is
                    // cleared.
                    c.V1 = 7340032u;
                    c.V0 = m.ReadU16(c.S0 + 12u);
                    c.V1 = c.V1 | 28784u;
                    m.WriteU32(c.S0 + 20u, c.V1);
                    c.V0 = c.V0 & 65527u;
                    m.WriteU16(c.S0 + 12u, (ushort)c.V0);
                    break;
                case 2147800660u:
                    // This case and the next both store 0x907040 at +20 and set bit 3 of the
                    // halfword at +12. Only this one also calls 0x8006C514 with S0.
                    c.V1 = 9437184u;
                    c.V1 = c.V1 | 28736u;
                    c.V0 = m.ReadU16(c.S0 + 12u);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 20u, c.V1);
                    c.V0 = c.V0 | 8u;
                    m.WriteU16(c.A0 + 12u, (ushort)c.V0);
                    c.RA = 2147800692u;
                    Dispatcher.Call(c, m, 2147927316u);
                    c.V0 = c.FP;
                    break;
                case 2147800700u:
                    c.V1 = 9437184u;
                    c.V0 = m.ReadU16(c.S0 + 12u);
                    c.V1 = c.V1 | 28736u;
                    m.WriteU32(c.S0 + 20u, c.V1);
                    c.V0 = c.V0 | 8u;
                    m.WriteU16(c.S0 + 12u, (ushort)c.V0);
                    break;
                case 2147800728u:
                    c.V1 = 2147876864u;
                    c.V1 = c.V1 - 19612u;
                    c.V0 = c.S2 << 3;
                    c.V0 = c.V0 + c.V1;
                    // Reads the signed byte at offset 4 of the same 8-byte table entry used by the
                    // first case. A byte of 0xFE returns 0xFFFFFFFE.
                    c.FP = (uint)(sbyte)m.ReadU8(c.V0 + 4u);
                    break;
                default:
                    // Any other table value is called through the dispatcher, and this path
                    // returns at once without running the register restores below.
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        c.V0 = c.FP;
        c.RA = m.ReadU32(c.SP + 92u);
        c.FP = m.ReadU32(c.SP + 88u);
        c.S7 = m.ReadU32(c.SP + 84u);
        c.S6 = m.ReadU32(c.SP + 80u);
        c.S5 = m.ReadU32(c.SP + 76u);
        c.S4 = m.ReadU32(c.SP + 72u);
        c.S3 = m.ReadU32(c.SP + 68u);
        c.S2 = m.ReadU32(c.SP + 64u);
        c.S1 = m.ReadU32(c.SP + 60u);
        c.S0 = m.ReadU32(c.SP + 56u);
        c.SP = c.SP + 96u;
        return;
    }
    /// <summary>
    /// Recompiled method at 0x8004D6E4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void func_8004D6E4(CpuContext c, IMemory m)
    {
        // The 144-byte frame places the fifth and sixth arguments at SP+160 and SP+164.
        c.SP = c.SP - 144u;
        m.WriteU32(c.SP + 128u, c.S4);
        c.S4 = c.A0;
        m.WriteU32(c.SP + 120u, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 132u, c.S5);
        c.S5 = c.A2;
        m.WriteU32(c.SP + 116u, c.S1);
        c.S1 = c.A3;
        // The result of 0x8006B548, called with 0x80070000 - 20012 and the fifth argument, is
        // stored as a word at offset 20 of the record given as the sixth argument.
        c.A0 = 2147876864u;
        c.A0 = c.A0 - 20028u;
        c.A1 = 2147876864u;
        m.WriteU32(c.SP + 124u, c.S3);
        c.S3 = m.ReadU32(c.SP + 160u);
        c.A1 = c.A1 - 20012u;
        m.WriteU32(c.SP + 112u, c.S0);
        c.S0 = m.ReadU32(c.SP + 164u);
        c.A3 = 128u;
        m.WriteU32(c.SP + 136u, c.RA);
        c.A2 = c.S3;
        c.RA = 2147800888u;
        Dispatcher.Call(c, m, 2147923272u);
        // 0x80068734 receives the 64-byte local buffer at SP+32 and the second argument.
        c.A0 = c.SP + 32u;
        c.A1 = c.S2;
        m.WriteU32(c.S0 + 20u, c.V0);
        c.RA = 2147800904u;
        Dispatcher.Call(c, m, 2147911476u);
        // 0x8006B3F4 gets the sixth argument, the buffer, the fourth argument and 292, with 6, 5,
        // 0 and 0 in the stack slots SP+16..28.
        c.A0 = c.S0;
        c.A1 = c.SP + 32u;
        c.A2 = c.S1;
        c.A3 = 292u;
        c.V0 = 6u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.V0 = 5u;
        m.WriteU32(c.SP + 20u, c.V0);
        m.WriteU32(c.SP + 24u, 0u);
        m.WriteU32(c.SP + 28u, 0u);
        c.RA = 2147800948u;
        Dispatcher.Call(c, m, 2147922932u);
        c.A0 = c.S4;
        c.A1 = c.SP + 96u;
        c.A2 = c.S3;
        // S1 becomes the fourth argument minus the returned value minus 10. For example, 300 with
        // a return of 40 gives 250.
        c.S1 = c.S1 - c.V0;
        c.S1 = c.S1 - 10u;
        // The 12-byte block at SP+96 holds the halfwords S1, 278, 8 and 14, then the third
        // argument as a word. It goes to 0x8006BB08 with the first and fifth arguments.
        c.V0 = 278u;
        m.WriteU16(c.SP + 98u, (ushort)c.V0);
        c.V0 = 8u;
        m.WriteU16(c.SP + 100u, (ushort)c.V0);
        c.V0 = 14u;
        m.WriteU16(c.SP + 96u, (ushort)c.S1);
        m.WriteU16(c.SP + 102u, (ushort)c.V0);
        m.WriteU32(c.SP + 104u, c.S5);
        c.RA = 2147801004u;
        Dispatcher.Call(c, m, 2147924744u);
        c.RA = m.ReadU32(c.SP + 136u);
        c.S5 = m.ReadU32(c.SP + 132u);
        c.S4 = m.ReadU32(c.SP + 128u);
        c.S3 = m.ReadU32(c.SP + 124u);
        c.S2 = m.ReadU32(c.SP + 120u);
        c.S1 = m.ReadU32(c.SP + 116u);
        c.S0 = m.ReadU32(c.SP + 112u);
        c.SP = c.SP + 144u;
        return;
    }
}
