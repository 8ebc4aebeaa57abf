/*
 * Advances a three-state controller whose state lives in the record addressed by the word at
 * A0+456, and returns 0, 1 or 2 in V0. Every call first does fixed work: a one-shot call sequence
 * gated by the record's +32 flag, countdowns at +24 and +20, and calls on the shared addresses
 * 0x800F07B8, 0x800F08C8 and 0x800F1548. It then branches on the state word at +28 and asks
 * selection calls for a result code. It reacts to 0xFFFFFFFF, 0xFFFFFFFD, 0xFFFFFFFC or any other
 * code, while 0xFFFFFFFE changes nothing. Transitions store the next state at +28 and a new
 * countdown at +36, so the sequence across calls drives the behaviour.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    ///     @recompiled func_8001FAA8 0x8001FAA8
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001FAA8(CpuContext c, IMemory m)
    {
        // Reserves a 96-byte frame, and all callee-saved registers used below are stored in it so
        // they can be restored before returning.
        c.SP -= 96;
        m.WriteU32(c.SP + 72, c.S4);
        c.S4 = c.A0;
        m.WriteU32(c.SP + 88, c.FP);
        // FP doubles as the return value: it stays 0 unless a branch sets it to 1 or 2.
        c.FP = 0;
        m.WriteU32(c.SP + 84, c.S7);
        // T0 is not preserved across the calls below, so S4+572 is parked at SP+48 and reread
        // before the per-entry call in state 0.
        c.T0 = c.S4 + 572;
        c.V0 = 2149318656;
        c.V1 = 2149384192;
        m.WriteU32(c.SP + 76, c.S5);
        // S5 is a sign-extended halfword from 0x801C3356, which is offset +6 of the block at
        // 0x801C3350 that state 0 fills in later.
        c.S5 = (uint)(short)m.ReadU16(c.V0 + 13142);
        c.V1 = c.V1 - 26400;
        m.WriteU32(c.SP + 92, c.RA);
        m.WriteU32(c.SP + 80, c.S6);
        m.WriteU32(c.SP + 68, c.S3);
        m.WriteU32(c.SP + 64, c.S2);
        m.WriteU32(c.SP + 60, c.S1);
        m.WriteU32(c.SP + 56, c.S0);
        m.WriteU32(c.SP + 48, c.T0);
        // The shifts compute base = V1 + 15476 + S5*16424 (513, then 2052, 2053 and 16424 times
        // S5); for S5 = 1 that is V1 + 31900.
        c.V0 = c.S5 << 9;
        c.V0 = c.V0 + c.S5;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.S5;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + 15476;
        c.V0 = c.V0 + c.V1;
        // Kept on the stack because V0 is overwritten by every call; reread as T0 when an entry is
        // chosen.
        m.WriteU32(c.SP + 52, c.V0);
        c.S3 = m.ReadU32(c.S4 + 456);
        // S7 becomes S4+420 when A1 is nonzero and 0 otherwise; it is the only nonzero second
        // argument handed to the selection calls.
        if (c.A1 != 0)
            c.S7 = c.S4 + 420;
        else
        {
            c.S7 = c.S4 + 420;
            c.S7 = c.FP;
        }

        c.A0 = m.ReadU32(c.S4 + 552);
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 15);
        c.V1 = m.ReadU32(c.S3 + 32);
        // Unsigned compare against the sign-extended byte, so any nonzero byte, negative included,
        // yields 1.
        c.V0 = 0u < c.V0 ? 1u : 0u;
        // Bitwise AND, so the block runs only when that byte is nonzero and bit 0 of the word at
        // S3+32 is set.
        c.V1 = c.V1 & c.V0;
        if (c.V1 == 0)
            c.S0 = c.SP + 32;
        else
        {
            c.S0 = c.SP + 32;
            // SP+32 is a scratch buffer that 0x80016A98 fills and whose address is later passed in
            // the fifth-argument stack slot.
            c.A1 = c.S0;
            c.RA = 0x8001FB4C;
            Dispatcher.Call(c, m, 0x80016A98);
            c.A0 = m.ReadU32(c.S4 + 552);
            c.RA = 0x8001FB58;
            Dispatcher.Call(c, m, 0x80016A2C);
            c.A0 = 0x800F0000;
            c.A0 = c.A0 + 2248;
            c.A1 = c.V0;
            c.A2 = 0;
            c.A3 = 0x80050000;
            c.A3 = c.A3 + 8592;
            c.V1 = m.ReadU32(c.S4 + 452);
            c.V0 = 0xFFFFFFFF;
            // SP+16..28 hold the fifth to eighth arguments: the buffer, -1, 0 and the word at
            // S4+452.
            m.WriteU32(c.SP + 16, c.S0);
            m.WriteU32(c.SP + 20, c.V0);
            m.WriteU32(c.SP + 24, 0);
            m.WriteU32(c.SP + 28, c.V1);
            c.RA = 0x8001FB8C;
            Dispatcher.Call(c, m, 0x80019518);
            // Clearing the flag makes this block run once until state 1's countdown or state 2's
            // 0xFFFFFFFF code sets it again.
            m.WriteU32(c.S3 + 32, 0);
        }

        // Only a positive count is decremented; the two calls fire on the call that brings it to
        // exactly 0. Starting from 3, they fire on the third call.
        c.V0 = m.ReadU32(c.S3 + 24);
        if ((int)c.V0 <= 0)
            c.V0 = c.V0 - 1;
        else
        {
            c.V0 = c.V0 - 1;
            if (c.V0 != 0)
                m.WriteU32(c.S3 + 24, c.V0);
            else
            {
                m.WriteU32(c.S3 + 24, c.V0);
                c.A0 = 0x800F0000;
                c.A0 = c.A0 + 5448;
                c.RA = 0x8001FBB4;
                Dispatcher.Call(c, m, 0x8001ABF4);
                c.A0 = 0x800F0000;
                c.A0 = c.A0 + 1976;
                c.RA = 0x8001FBC0;
                Dispatcher.Call(c, m, 0x8001C83C);
            }
        }

        c.A0 = 0x80050000;
        c.A0 = c.A0 - 672;
        c.RA = 0x8001FBCC;
        Dispatcher.Call(c, m, 0x8006BCB8);
        // Decremented while positive with no action at zero; a stored -1 freezes it.
        c.V0 = m.ReadU32(c.S3 + 20);
        if ((int)c.V0 <= 0)
            c.V0 = c.V0 - 1;
        else
        {
            c.V0 = c.V0 - 1;
            m.WriteU32(c.S3 + 20, c.V0);
        }

        // Byte +14 of the object at S4+552 gates this call; state 2 tests the same byte.
        c.V0 = m.ReadU32(c.S4 + 552);
        c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 14);
        if (c.V0 == 0)
            c.A0 = 0x800F0000;
        else
        {
            c.A0 = 0x800F0000;
            c.A0 = c.A0 + 2024;
            c.A2 = m.ReadU32(c.S4 + 536);
            c.A1 = c.S4 + 436;
            c.RA = 0x8001FC08;
            Dispatcher.Call(c, m, 0x8001E5D8);
        }

        c.V0 = 0x800F0000;
        // S6 is kept for the 0x8001934C calls made on transitions into state 1.
        c.S6 = c.V0 + 2248;
        c.A0 = c.S6;
        c.RA = 0x8001FC18;
        Dispatcher.Call(c, m, 0x80019A9C);
        c.V1 = m.ReadU32(c.S3 + 28);
        // S1 = 1 serves as the compare value and, in state 2, as the value stored into +28 and
        // +32.
        c.S1 = 1;
        // A state word other than 0, 1 or 2 skips to the epilogue and returns 0.
        if (c.V1 == c.S1)
        {
            c.V0 = m.ReadU32(c.S3 + 36);
            if ((int)c.V0 <= 0)
                c.V0 = c.V0 - 1;
            else
            {
                c.V0 = c.V0 - 1;
                if (c.V0 != 0)
                    m.WriteU32(c.S3 + 36, c.V0);
                else
                {
                    m.WriteU32(c.S3 + 36, c.V0);
                    c.A0 = 0x800F0000;
                    c.A0 = c.A0 + 1976;
                    c.RA = 0x8001FE20;
                    Dispatcher.Call(c, m, 0x8001C83C);
                    c.A0 = c.S6;
                    c.RA = 0x8001FE28;
                    Dispatcher.Call(c, m, 0x8001934C);
                    // Setting +32 arms the gated block near the top for the next call.
                    m.WriteU32(c.S3 + 32, c.S1);
                }
            }

            c.A0 = 0x80050000;
            c.A0 = c.A0 - 600;
            c.A1 = 0;
            c.RA = 0x8001FE3C;
            Dispatcher.Call(c, m, 0x8006CFC4);
            c.A0 = 0x800F0000;
            c.A0 = c.A0 + 1976;
            c.A1 = c.S7;
            c.RA = 0x8001FE4C;
            Dispatcher.Call(c, m, 0x8001C88C);
            c.S0 = c.V0;
            c.A0 = 0x800F0000;
            c.A0 = c.A0 + 5448;
            c.A1 = 0;
            c.RA = 0x8001FE60;
            Dispatcher.Call(c, m, 0x8001AC84);
            // 0xFFFFFFFD and 0xFFFFFFFF both return to state 0 with a countdown of 12, after which
            // state 0 calls 0x8006CE70.
            if (c.S0 == 0xFFFFFFFD || c.S0 == 0xFFFFFFFF)
            {
                c.A0 = 2;
                c.RA = 0x8001FE98;
                Dispatcher.Call(c, m, 0x80060840);
                c.A0 = 0x800F0000;
                c.A0 = c.A0 + 1976;
                c.RA = 0x8001FEA4;
                Dispatcher.Call(c, m, 0x8001C880);
                c.A0 = m.ReadU32(c.S4 + 552);
                c.A1 = c.S4;
                c.RA = 0x8001FEB0;
                Dispatcher.Call(c, m, 0x800165E8);
                c.A0 = 0x800F0000;
                c.A0 = c.A0 + 2248;
                m.WriteU32(c.S3 + 32, 0);
                c.RA = 0x8001FEC0;
                Dispatcher.Call(c, m, 0x80019210);
                c.V1 = 0x80050000;
                c.V1 = c.V1 - 672;
                c.V0 = (uint)m.ReadU16(c.V1 + 16);
                // Stores the bitwise complement of the halfword at +16 into +18; only the low 16
                // bits are kept.
                c.V0 = ~(0u | c.V0);
                m.WriteU16(c.V1 + 18, (ushort)c.V0);
                c.V0 = 12;
                m.WriteU32(c.S3 + 28, 0);
                m.WriteU32(c.S3 + 36, c.V0);
            }
            else if (c.S0 != 0xFFFFFFFE)
            {
                c.A0 = 1;
                c.RA = 0x8001FEF0;
                Dispatcher.Call(c, m, 0x80060840);
                c.A0 = 0x800F0000;
                c.A0 = c.A0 + 2248;
                m.WriteU32(c.S3 + 32, 0);
                c.RA = 0x8001FF00;
                Dispatcher.Call(c, m, 0x80019210);
                c.S1 = 0x800F0000;
                c.S0 = c.S1 + 5448;
                c.A0 = c.S0;
                c.A1 = 0x80050000;
                c.A1 = c.A1 - 652;
                c.RA = 0x8001FF18;
                Dispatcher.Call(c, m, 0x8001AAB4);
                c.A0 = c.S0;
                c.V0 = 176;
                m.WriteU16(c.S1 + 5448, (ushort)c.V0);
                c.V0 = 420;
                m.WriteU16(c.A0 + 2, (ushort)c.V0);
                c.RA = 0x8001FF30;
                Dispatcher.Call(c, m, 0x8001ABF4);
                c.V0 = 2;
                m.WriteU32(c.S3 + 28, c.V0);
            }
        }
        else if (c.V1 == 0)
        {
            c.V0 = m.ReadU32(c.S3 + 36);
            if ((int)c.V0 <= 0)
                c.V0 = c.V0 - 1;
            else
            {
                c.V0 = c.V0 - 1;
                if (c.V0 != 0)
                    m.WriteU32(c.S3 + 36, c.V0);
                else
                {
                    m.WriteU32(c.S3 + 36, c.V0);
                    c.A0 = 0x80050000;
                    c.A0 = c.A0 - 600;
                    c.RA = 0x8001FC74;
                    Dispatcher.Call(c, m, 0x8006CE70);
                }
            }

            // S1 keeps 0x80050000-600 for the 0x8006CED8 calls below.
            c.V0 = 0x80050000;
            c.S1 = c.V0 - 600;
            c.A0 = c.S1;
            c.A1 = c.S7;
            c.RA = 0x8001FC88;
            Dispatcher.Call(c, m, 0x8006CFC4);
            c.S0 = c.V0;
            c.A0 = 0x800F0000;
            c.A0 = c.A0 + 1976;
            c.A1 = 0;
            c.RA = 0x8001FC9C;
            Dispatcher.Call(c, m, 0x8001C88C);
            c.A0 = 0x800F0000;
            c.A0 = c.A0 + 5448;
            c.A1 = 0;
            c.RA = 0x8001FCAC;
            Dispatcher.Call(c, m, 0x8001AC84);
            // 0xFFFFFFFD and 0xFFFFFFFC only call 0x80060840 with 6 or 0; the state does not
            // change.
            if (c.S0 == 0xFFFFFFFD)
            {
                c.A0 = 6;
                c.RA = 0x80020064;
                Dispatcher.Call(c, m, 0x80060840);
            }
            else if (c.S0 == 0xFFFFFFFC)
            {
                c.A0 = 0;
                c.RA = 0x80020064;
                Dispatcher.Call(c, m, 0x80060840);
            }
            else if (c.S0 == 0xFFFFFFFF)
            {
                // 0xFFFFFFFF returns 2 and writes S5+4, truncated to a byte, into 0x801C3351.
                c.A0 = 4;
                c.RA = 0x8001FCFC;
                Dispatcher.Call(c, m, 0x80060840);
                c.V1 = 0x801C0000;
                c.V0 = c.S5 + 4;
                m.WriteU8(c.V1 + 13137, (byte)c.V0);
                c.A0 = c.S1;
                c.RA = 0x8001FD10;
                Dispatcher.Call(c, m, 0x8006CED8);
                c.A0 = c.S4 + 572;
                c.RA = 0x8001FD18;
                Dispatcher.Call(c, m, 0x80016EA0);
                c.FP = 2;
            }
            else if (c.S0 != 0xFFFFFFFE)
            {
                // A0 = 1 is both the shift amount and the first argument to 0x80060840. The code
                // selects S2, a signed halfword at 0x800F1678 + S0*2, so code 3 reads 0x800F167E.
                c.A0 = 1;
                c.V1 = 0x800F0000;
                c.V1 = c.V1 + 5752;
                c.V0 = c.S0 << (int)c.A0;
                c.V0 = c.V0 + c.V1;
                c.S2 = (uint)(short)m.ReadU16(c.V0);
                c.S1 = c.S2 << 2;
                c.RA = 0x8001FD38;
                Dispatcher.Call(c, m, 0x80060840);
                c.A0 = 0x80050000;
                c.A0 = c.A0 - 600;
                c.RA = 0x8001FD44;
                Dispatcher.Call(c, m, 0x8006CED8);
                c.A0 = m.ReadU32(c.SP + 48);
                c.T0 = m.ReadU32(c.SP + 52);
                c.S1 = c.S1 + c.S2;
                // Entry address = T0 + 4 + S2*164 (S2*5, *8 + S2, *4); for S2 = 2 that is T0 +
                // 332. The word at entry+140 is passed here and copied below.
                c.S0 = c.S1 << 3;
                c.S0 = c.S0 + c.S2;
                c.S0 = c.S0 << 2;
                c.S0 = c.S0 + 4;
                c.S0 = c.T0 + c.S0;
                c.A2 = m.ReadU32(c.S0 + 140);
                c.A1 = 0xFFFFFFFF;
                c.RA = 0x8001FD70;
                Dispatcher.Call(c, m, 0x80016EE8);
                c.A1 = c.S4;
                c.A2 = c.S5;
                c.A0 = m.ReadU32(c.S4 + 552);
                c.A3 = c.S2;
                c.RA = 0x8001FD84;
                Dispatcher.Call(c, m, 0x80016368);
                c.A0 = 0x800F0000;
                c.A0 = c.A0 + 2024;
                c.RA = 0x8001FD90;
                Dispatcher.Call(c, m, 0x8001E53C);
                c.V0 = 0x80050000;
                m.WriteU16(c.V0 - 654, 0);
                c.V0 = 1;
                // Switches to state 1 with a countdown of 24 calls.
                m.WriteU32(c.S3 + 28, c.V0);
                c.V0 = 24;
                // Fills the block at 0x801C3350: +8 gets S2, +16 and +12 get entry words +140 and
                // +0, and +22 gets byte +13 of the object at S4+552.
                c.A0 = 0x801C0000;
                c.A0 = c.A0 + 13136;
                m.WriteU32(c.S3 + 36, c.V0);
                m.WriteU16(c.A0 + 8, (ushort)c.S2);
                c.V0 = m.ReadU32(c.S0 + 140);
                // V1 = S5*1008 (S5*63*16) and S1 = S2*10, so the byte read is at 0x800F0000 - 576
                // + S5*1008 + S2*10 + 10. With S5 = 1 and S2 = 2 that is offset 1038.
                c.V1 = c.S5 << 6;
                m.WriteU32(c.A0 + 16, c.V0);
                c.V0 = m.ReadU32(c.S0);
                c.V1 = c.V1 - c.S5;
                m.WriteU32(c.A0 + 12, c.V0);
                c.V0 = m.ReadU32(c.S4 + 552);
                c.V1 = c.V1 << 4;
                c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 13);
                c.S1 = c.S1 << 1;
                m.WriteU16(c.A0 + 22, (ushort)c.V0);
                c.V0 = 0x800F0000;
                c.V0 = c.V0 - 576;
                c.V1 = c.V1 + c.V0;
                c.S1 = c.S1 + c.V1;
                c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 10);
                // This fills 0x801C3351, the byte the 0xFFFFFFFF path sets to S5+4.
                m.WriteU8(c.A0 + 1, (byte)c.V0);
            }
        }
        else if (c.V1 == 2)
        {
            c.A0 = 0x80050000;
            c.A0 = c.A0 - 600;
            c.A1 = 0;
            c.RA = 0x8001FF4C;
            Dispatcher.Call(c, m, 0x8006CFC4);
            c.A0 = 0x800F0000;
            c.A0 = c.A0 + 1976;
            c.A1 = 0;
            c.RA = 0x8001FF5C;
            Dispatcher.Call(c, m, 0x8001C88C);
            c.V0 = 0x800F0000;
            c.S2 = c.V0 + 5448;
            c.A0 = c.S2;
            c.A1 = c.S7;
            c.RA = 0x8001FF70;
            // In state 2 only this call receives S7; the code it returns decides the branch.
            Dispatcher.Call(c, m, 0x8001AC84);
            c.S0 = c.V0;
            if (c.S0 == 0xFFFFFFFD)
            {
                c.A0 = 5;
                c.RA = 0x80020064;
                Dispatcher.Call(c, m, 0x80060840);
            }
            else if (c.S0 == 0xFFFFFFFF)
            {
                c.A0 = 2;
                c.RA = 0x8001FFAC;
                Dispatcher.Call(c, m, 0x80060840);
                c.A0 = c.S2;
                c.RA = 0x8001FFB4;
                Dispatcher.Call(c, m, 0x8001AC5C);
                c.A0 = c.S6;
                c.RA = 0x8001FFBC;
                Dispatcher.Call(c, m, 0x8001934C);
                // Returns to state 1 with +32 armed and +36 = 0, so state 1's countdown does not
                // fire.
                m.WriteU32(c.S3 + 32, c.S1);
                m.WriteU32(c.S3 + 28, c.S1);
                m.WriteU32(c.S3 + 36, 0);
            }
            else if (c.S0 != 0xFFFFFFFE)
            {
                c.V0 = m.ReadU32(c.S4 + 552);
                c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 14);
                // If byte +14 is zero, the other codes only call 0x80060840 with 0 and stay in
                // state 2.
                if (c.V0 == 0)
                {
                    c.A0 = 0;
                    c.RA = 0x80020064;
                    Dispatcher.Call(c, m, 0x80060840);
                }
                else
                {
                    c.A0 = 3;
                    c.RA = 0x8001FFEC;
                    Dispatcher.Call(c, m, 0x80060840);
                    c.A0 = 0x800F0000;
                    c.A0 = c.A0 + 1976;
                    c.RA = 0x8001FFF8;
                    Dispatcher.Call(c, m, 0x8001C880);
                    c.A0 = 0x800F0000;
                    c.A0 = c.A0 + 5448;
                    c.V1 = 0x80050000;
                    c.V1 = c.V1 - 672;
                    c.V0 = (uint)m.ReadU16(c.V1 + 16);
                    // Returns 1 and makes the same complement write as in state 1.
                    c.FP = 1;
                    c.V0 = ~(0u | c.V0);
                    m.WriteU16(c.V1 + 18, (ushort)c.V0);
                    c.RA = 0x8002001C;
                    Dispatcher.Call(c, m, 0x8001AC5C);
                    c.A0 = c.S4;
                    c.A1 = 0x80050000;
                    c.A1 = c.A1 + 9480;
                    c.RA = 0x8002002C;
                    Dispatcher.Call(c, m, 0x800157C0);
                    c.A0 = c.S4 + 572;
                    c.RA = 0x80020034;
                    Dispatcher.Call(c, m, 0x80016EA0);
                    c.V0 = 0xFFFFFFFF;
                    // -1 freezes the countdown at +20 and makes func_80020098 skip its 0x80015F40
                    // call.
                    m.WriteU32(c.S3 + 20, c.V0);
                    c.V0 = 0x80050000;
                    c.V0 = c.V0 - 604;
                    c.V0 = c.S0 + c.V0;
                    // A byte from a table at 0x80050000-604, indexed by S0, is copied to
                    // 0x801C3368, block offset +24.
                    c.V1 = (uint)m.ReadU8(c.V0);
                    c.V0 = 0x801C0000;
                    m.WriteU8(c.V0 + 13160, (byte)c.V1);
                }
            }
        }

        // The return value comes from FP before FP and the other saved registers are restored and
        // the frame released.
        c.V0 = c.FP;
        c.RA = m.ReadU32(c.SP + 92);
        c.FP = m.ReadU32(c.SP + 88);
        c.S7 = m.ReadU32(c.SP + 84);
        c.S6 = m.ReadU32(c.SP + 80);
        c.S5 = m.ReadU32(c.SP + 76);
        c.S4 = m.ReadU32(c.SP + 72);
        c.S3 = m.ReadU32(c.SP + 68);
        c.S2 = m.ReadU32(c.SP + 64);
        c.S1 = m.ReadU32(c.SP + 60);
        c.S0 = m.ReadU32(c.SP + 56);
        c.SP = c.SP + 96;
    }
}
