/*
 * Keeps two stored words in step with a pair of calls, draws a framed rectangle with optional
 * captions and a proportional marker, writes a signed integer as text in one of several split
 * forms, and sets up, disables and steps a small record holding a value kept within bounds. The
 * first two routines each store one of two neighbouring words. When a flag word is nonzero and a
 * byte is zero, each then reapplies both words in the same order. The record routines share one
 * layout: words at 0 and 4, a byte at 8, and signed halfwords at 10 (value), 12 (lower bound), 14
 * (upper bound), 18 (negative disables) and 20 (counter). func_80054CD4 has to run before
 * func_80054D10 so that the bounds and the enable halfword are set, and func_80054CC8 stops later
 * steps.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    // 0x8005471C: func_8005471C
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005471C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // A0 is stored into the word at 0x801D0000-28440 on both paths. The word at -28444 decides
        // whether anything else happens. When it is nonzero and the byte at -26400 is zero, the
        // object word at -28504 goes to 0x8007F174 and then twice to 0x8006ECD8: first with the
        // newly stored -28440 value, then with the current -28436 value.
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 20, c.S1);
        // S1 carries the new value across the calls, which is why S1, S0 and RA are saved in the
        // 32-byte frame and restored at the end.
        c.S1 = c.A0;
        c.V0 = 0x801D;
        c.V0 <<= 16;
        c.V1 = m.ReadU32(c.V0 - 28444);
        c.V0 = 0x801D;
        c.V0 <<= 16;
        m.WriteU32(c.SP + 24, c.RA);
        m.WriteU32(c.SP + 16, c.S0);
        if (c.V1 == 0)
        {
            m.WriteU32(c.V0 - 28440, c.S1);
        }
        else
        {
            m.WriteU32(c.V0 - 28440, c.S1);
            c.V0 = 0x801D;
            c.V0 <<= 16;
            c.V0 = m.ReadU8(c.V0 - 26400);
            if (c.V0 == 0)
            {
                c.V0 = 0x801D;
                c.V0 <<= 16;
                // S0 keeps the object read once from -28504, so it survives the call and serves as
                // A0 for both 0x8006ECD8 calls.
                c.S0 = m.ReadU32(c.V0 - 28504);
                c.A0 = c.S0;
                c.RA = 0x80054764;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007F174);
                c.A0 = c.S0;
                c.A1 = c.S1;
                c.RA = 0x80054770;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006ECD8);
                c.V0 = 0x801D;
                c.V0 <<= 16;
                c.A1 = m.ReadU32(c.V0 - 28436);
                c.A0 = c.S0;
                c.RA = 0x80054780;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006ECD8);
            }
            else
            {
                c.V0 = 0x801D;
                c.V0 <<= 16;
            }
        }
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    // 0x80054794: func_80054794
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80054794(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // This mirrors func_8005471C for the word at -28436 under the same guard. The two
        // 0x8006ECD8 calls still pass the -28440 value first and the -28436 value second, so
        // either setter reapplies the pair in one fixed order.
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        c.V0 = 0x801D;
        c.V0 <<= 16;
        c.V1 = m.ReadU32(c.V0 - 28444);
        c.V0 = 0x801D;
        c.V0 <<= 16;
        m.WriteU32(c.SP + 24, c.RA);
        m.WriteU32(c.SP + 16, c.S0);
        if (c.V1 == 0)
        {
            m.WriteU32(c.V0 - 28436, c.S1);
        }
        else
        {
            m.WriteU32(c.V0 - 28436, c.S1);
            c.V0 = 0x801D;
            c.V0 <<= 16;
            c.V0 = m.ReadU8(c.V0 - 26400);
            if (c.V0 == 0)
            {
                c.V0 = 0x801D;
                c.V0 <<= 16;
                c.S0 = m.ReadU32(c.V0 - 28504);
                c.A0 = c.S0;
                c.RA = 0x800547DC;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007F174);
                c.V0 = 0x801D;
                c.V0 <<= 16;
                c.A1 = m.ReadU32(c.V0 - 28440);
                c.A0 = c.S0;
                c.RA = 0x800547EC;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006ECD8);
                c.A0 = c.S0;
                c.A1 = c.S1;
                c.RA = 0x800547F8;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006ECD8);
            }
            else
            {
                c.V0 = 0x801D;
                c.V0 <<= 16;
            }
        }
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    // 0x8005480C: func_8005480C
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005480C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The caller's A0 is kept in its home slot SP+128 and reread before each call that needs
        // it. The fifth to tenth arguments are read at SP+144..SP+164. SP+152 is a width, SP+148 a
        // signed level, and SP+156, SP+160 and SP+164 are optional values that are tested for
        // zero. S3 (A3) and S5 (fifth argument) are base coordinates added to every position
        // written below.
        c.SP = c.SP - 128;
        m.WriteU32(c.SP + 104, c.S4);
        c.S4 = c.A1;
        m.WriteU32(c.SP + 120, c.FP);
        c.FP = c.A2;
        m.WriteU32(c.SP + 100, c.S3);
        c.S3 = c.A3;
        m.WriteU32(c.SP + 128, c.A0);
        c.A0 = c.SP + 32;
        c.A1 = 6;
        m.WriteU32(c.SP + 124, c.RA);
        m.WriteU32(c.SP + 116, c.S7);
        m.WriteU32(c.SP + 112, c.S6);
        m.WriteU32(c.SP + 108, c.S5);
        m.WriteU32(c.SP + 96, c.S2);
        m.WriteU32(c.SP + 92, c.S1);
        m.WriteU32(c.SP + 88, c.S0);
        // S4 points at three signed halfwords. S2 = [4] - [2] is the span later used as the
        // divisor; for example, {50, 0, 200} gives 200.
        c.V1 = (uint)(short)m.ReadU16(c.S4 + 4);
        c.V0 = (uint)(short)m.ReadU16(c.S4 + 2);
        c.S5 = m.ReadU32(c.SP + 144);
        c.S7 = m.ReadU32(c.SP + 156);
        c.S2 = c.V1 - c.V0;
        c.RA = 0x80054868;
        // The area at SP+32 (held in S1 from here on) is prepared with the value 6 before its
        // fields are patched.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006AC68);
        c.V1 = 0xFF9F;
        c.V1 <<= 16;
        c.V1 = c.V1 | 65535;
        c.S1 = c.SP + 32;
        c.A0 = c.S1;
        c.A1 = 0x801D;
        c.A1 <<= 16;
        c.A1 -= 28400;
        c.V0 = m.ReadU32(c.S1 + 12);
        c.T0 = m.ReadU32(c.SP + 128);
        // The mask 0xFF9FFFFF clears bits 21 and 22 of the word at S1+12, then 0x00200000 sets bit
        // 21, so that two-bit field ends up as 1 whatever it held. The caller's A0 is then copied
        // into S1+16.
        c.V0 = c.V0 & c.V1;
        c.V1 = 32;
        c.V1 <<= 16;
        c.V0 = c.V0 | c.V1;
        m.WriteU32(c.S1 + 16, c.T0);
        m.WriteU32(c.S1 + 12, c.V0);
        c.RA = 0x800548A0;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA80);
        c.V0 = 0x8006;
        c.V0 <<= 16;
        // S6 stays the first operand of later 0x8006B548 calls. Each call passes two addresses, FP
        // as the third value and 256 or 128 as the fourth, and its word result is stored where the
        // drawing structures read it.
        c.S6 = c.V0 - 15252;
        c.A0 = c.S6;
        c.A1 = 0x8006;
        c.A1 <<= 16;
        c.A1 -= 15236;
        c.A2 = c.FP;
        c.A3 = 256;
        c.RA = 0x800548C0;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B548);
        // S0 = 1 becomes the stack argument at SP+16 for both 0x8006ADB4 calls. Each call happens
        // only when its value argument is nonzero: the first at S3+8 and the second at S3+width-8,
        // both at S5+4.
        c.S0 = 1;
        if (c.S7 == 0)
        {
            m.WriteU32(c.S1 + 20, c.V0);
        }
        else
        {
            m.WriteU32(c.S1 + 20, c.V0);
            m.WriteU32(c.SP + 16, c.S0);
            c.A0 = c.S1;
            c.A1 = c.S7;
            c.A2 = c.S3 + 8;
            c.A3 = c.S5 + 4;
            c.RA = 0x800548E4;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006ADB4);
        }
        c.T0 = m.ReadU32(c.SP + 160);
        if (c.T0 == 0)
        {
            c.A0 = c.S1;
        }
        else
        {
            c.A0 = c.S1;
            c.A1 = c.T0;
            c.T0 = m.ReadU32(c.SP + 152);
            c.A3 = c.S5 + 4;
            m.WriteU32(c.SP + 16, c.S0);
            c.A2 = c.S3 + c.T0;
            c.A2 = c.A2 - 8;
            c.RA = 0x80054910;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006ADB4);
        }
        // When the tenth argument is nonzero, 0x8008CF34 fills the buffer at SP+64 from the
        // address 0x80060000-22100 (also used by func_80054B9C) and s4[0]-s4[1]+1; for example,
        // {51, 1, ...} gives 51. S1 is then switched to the block at -28384 with a 128 result. The
        // buffer goes to 0x8006AF40 at S3+width+2, S5+19, with stack arguments 0, -3, 0.
        c.T0 = m.ReadU32(c.SP + 164);
        if (c.T0 == 0)
        {
            c.S0 = c.SP + 64;
        }
        else
        {
            c.S0 = c.SP + 64;
            c.A0 = c.S0;
            c.A1 = 0x8006;
            c.A1 <<= 16;
            c.A2 = (uint)(short)m.ReadU16(c.S4);
            c.V0 = (uint)(short)m.ReadU16(c.S4 + 2);
            c.A1 -= 22100;
            c.A2 = c.A2 - c.V0;
            c.A2 = c.A2 + 1;
            c.RA = 0x80054940;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008CF34);
            c.A0 = c.S1;
            c.A1 = 0x801D;
            c.A1 <<= 16;
            c.A1 -= 28384;
            c.RA = 0x80054950;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA80);
            c.A0 = c.S6;
            c.A1 = 0x8006;
            c.A1 <<= 16;
            c.A1 -= 15224;
            c.A2 = c.FP;
            c.A3 = 128;
            c.RA = 0x80054968;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B548);
            c.A0 = c.S1;
            c.A1 = c.S0;
            c.T0 = m.ReadU32(c.SP + 152);
            c.A3 = c.S5 + 19;
            m.WriteU32(c.A0 + 20, c.V0);
            c.V0 = 0xFFFFFFFD;
            m.WriteU32(c.SP + 16, 0);
            m.WriteU32(c.SP + 20, c.V0);
            m.WriteU32(c.SP + 24, 0);
            c.A2 = c.S3 + c.T0;
            c.A2 = c.A2 + 2;
            c.RA = 0x80054998;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006AF40);
        }
        // The marker is skipped when the span S2 is zero or negative, so the division never sees
        // zero. Its offset is width*(s4[0]-s4[1])/S2, truncated. For example, width 100 with {50,
        // 0, 200} gives 5000/200 = 25.
        if ((int)c.S2 <= 0)
        {
            c.A0 = c.S6;
        }
        else
        {
            c.A0 = c.S6;
            c.V0 = (uint)(short)m.ReadU16(c.S4);
            c.V1 = (uint)(short)m.ReadU16(c.S4 + 2);
            c.T0 = m.ReadU32(c.SP + 152);
            c.V0 = c.V0 - c.V1;
            // Only the low 32 bits of the product become the dividend.
            long product = (long)(int)c.T0 * (long)(int)c.V0;
            c.LO = (uint)product; c.HI = (uint)(product >> 32);
            c.V1 = c.LO;
            if (c.S2 != 0)
            {
                if (c.V1 == 0x80000000 && c.S2 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; }
                else { c.LO = (uint)((int)c.V1 / (int)c.S2); c.HI = (uint)((int)c.V1 % (int)c.S2); }
            }
            c.S0 = c.LO;
            c.A1 = 0x8006;
            c.A1 <<= 16;
            c.A1 -= 15220;
            c.A2 = c.FP;
            c.A3 = 128;
            c.S0 = c.S3 + c.S0;
            c.RA = 0x800549E0;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B548);
            c.A0 = m.ReadU32(c.SP + 128);
            c.A1 = c.V0;
            c.RA = 0x800549EC;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007D024);
            c.S0 = c.S0 - 2;
            c.V1 = c.S5 + 5;
            // The structure returned by 0x8007D024 takes position and size halfwords at +0, +2, +4
            // and +6. The -2 centres the 4-wide, 12-high marker on the offset, so 25 above puts it
            // at S3+23, S5+5.
            m.WriteU16(c.V0 + 2, (ushort)c.V1);
            c.V1 = 4;
            m.WriteU16(c.V0 + 4, (ushort)c.V1);
            c.V1 = 12;
            m.WriteU16(c.V0, (ushort)c.S0);
            m.WriteU16(c.V0 + 6, (ushort)c.V1);
        }
        // SP+80 gets the word at 0x80060000-15212, replaced by the word at -15208 when the sixth
        // argument is zero or positive. That word is the second operand of the next two 0x8006B548
        // calls.
        c.V0 = 0x8006;
        c.V0 <<= 16;
        c.V0 = m.ReadU32(c.V0 - 15212);
        c.T0 = m.ReadU32(c.SP + 148);
        if ((int)c.T0 < 0)
        {
            m.WriteU32(c.SP + 80, c.V0);
        }
        else
        {
            m.WriteU32(c.SP + 80, c.V0);
            c.V0 = 0x8006;
            c.V0 <<= 16;
            c.V0 = m.ReadU32(c.V0 - 15208);
            m.WriteU32(c.SP + 80, c.V0);
        }
        c.A0 = c.S6;
        c.S2 = c.SP + 80;
        c.A1 = c.S2;
        c.A2 = c.FP;
        c.A3 = 256;
        c.T0 = m.ReadU32(c.SP + 152);
        // The rectangle at SP+64 sits one unit inside the outline drawn later: S3+1, S5+9, width-2
        // wide and 5 high. Building it overwrites the text buffer, which was already passed to
        // 0x8006AF40.
        c.V0 = c.S3 + 1;
        m.WriteU16(c.SP + 64, (ushort)c.V0);
        c.V0 = c.S5 + 9;
        m.WriteU16(c.SP + 66, (ushort)c.V0);
        c.V0 = c.T0 - 2;
        m.WriteU16(c.SP + 68, (ushort)c.V0);
        c.V0 = 5;
        m.WriteU16(c.SP + 70, (ushort)c.V0);
        c.RA = 0x80054A70;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B548);
        c.A0 = c.S6;
        c.A1 = c.S2;
        c.A2 = c.FP;
        c.A3 = 128;
        // The results for 256 and 128 land at SP+72 and SP+76, directly after the rectangle, so
        // SP+64..SP+79 form the record that goes to 0x8006B77C.
        m.WriteU32(c.SP + 72, c.V0);
        c.RA = 0x80054A88;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B548);
        c.T0 = m.ReadU32(c.SP + 148);
        if ((int)c.T0 < 0)
        {
            m.WriteU32(c.SP + 76, c.V0);
        }
        else
        {
            m.WriteU32(c.SP + 76, c.V0);
            // For a non-negative level, S1 = 8 - level, clamped at 0; level 3 gives 5 and level 10
            // gives 0. Each of the two stored words is copied to SP+80 and passed back through
            // 0x8006B548 with the address 0x80060000-15232, S1 and 8, and the result replaces it
            // in place.
            c.V0 = 8;
            c.S1 = c.V0 - c.T0;
            if ((int)c.S1 >= 0)
            {
                c.A0 = c.S2;
            }
            else
            {
                c.A0 = c.S2;
                c.S1 = 0;
            }
            c.S0 = 0x8006;
            c.S0 <<= 16;
            c.S0 = c.S0 - 15232;
            c.A1 = c.S0;
            c.A2 = c.S1;
            c.V0 = m.ReadU32(c.SP + 72);
            c.A3 = 8;
            m.WriteU32(c.SP + 80, c.V0);
            c.RA = 0x80054ACC;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B548);
            c.A0 = c.S2;
            c.A1 = c.S0;
            c.A2 = c.S1;
            c.V1 = m.ReadU32(c.SP + 76);
            c.A3 = 8;
            m.WriteU32(c.SP + 72, c.V0);
            m.WriteU32(c.SP + 80, c.V1);
            c.RA = 0x80054AEC;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B548);
            m.WriteU32(c.SP + 76, c.V0);
        }
        c.A0 = m.ReadU32(c.SP + 128);
        c.A1 = c.SP + 64;
        c.RA = 0x80054AFC;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B77C);
        c.A0 = 0x8006;
        c.A0 <<= 16;
        c.A0 = c.A0 - 15252;
        c.A1 = 0x8006;
        c.A1 <<= 16;
        c.A1 = c.A1 - 15216;
        c.A2 = c.FP;
        c.A3 = 128;
        c.RA = 0x80054B18;
        // A separate result, from the address -15216 with FP and 128, goes to 0x8007E7DC, which
        // returns the structure filled next.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B548);
        c.A0 = m.ReadU32(c.SP + 128);
        c.A1 = c.V0;
        c.RA = 0x80054B24;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007E7DC);
        c.A0 = m.ReadU32(c.SP + 128);
        // Five x,y halfword pairs are written at +4..+22: (S3, S5+8), (S3+width-1, S5+8),
        // (S3+width-1, S5+14), (S3, S5+14), then (S3, S5+8) again, which closes the outline. Width
        // 100 with S3 = 10 spans x 10..109.
        m.WriteU16(c.V0 + 20, (ushort)c.S3);
        m.WriteU16(c.V0 + 16, (ushort)c.S3);
        m.WriteU16(c.V0 + 4, (ushort)c.S3);
        c.T0 = m.ReadU32(c.SP + 152);
        c.A1 = 544;
        c.V1 = c.S3 + c.T0;
        c.V1 = c.V1 - 1;
        m.WriteU16(c.V0 + 12, (ushort)c.V1);
        m.WriteU16(c.V0 + 8, (ushort)c.V1);
        c.V1 = c.S5 + 8;
        m.WriteU16(c.V0 + 22, (ushort)c.V1);
        m.WriteU16(c.V0 + 10, (ushort)c.V1);
        m.WriteU16(c.V0 + 6, (ushort)c.V1);
        c.V1 = c.S5 + 14;
        m.WriteU16(c.V0 + 18, (ushort)c.V1);
        m.WriteU16(c.V0 + 14, (ushort)c.V1);
        c.RA = 0x80054B6C;
        // The routine finishes with 0x8007DA44, which gets the caller's A0 and 544.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA44);
        c.RA = m.ReadU32(c.SP + 124);
        c.FP = m.ReadU32(c.SP + 120);
        c.S7 = m.ReadU32(c.SP + 116);
        c.S6 = m.ReadU32(c.SP + 112);
        c.S5 = m.ReadU32(c.SP + 108);
        c.S4 = m.ReadU32(c.SP + 104);
        c.S3 = m.ReadU32(c.SP + 100);
        c.S2 = m.ReadU32(c.SP + 96);
        c.S1 = m.ReadU32(c.SP + 92);
        c.S0 = m.ReadU32(c.SP + 88);
        c.SP = c.SP + 128;
    }

    // 0x80054B9C: func_80054B9C
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80054B9C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // Writes the signed value in A1 as text at A0, in the form chosen by the low four bits of
        // A2. A negative value first gets the byte 45 written and A0 advanced, then is negated, so
        // the later paths work on its magnitude.
        c.SP = c.SP - 24;
        c.T0 = c.A1;
        if ((int)c.T0 >= 0)
        {
            m.WriteU32(c.SP + 16, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 16, c.RA);
            c.T0 = (0 - c.T0);
            c.V0 = 45;
            m.WriteU8(c.A0, (byte)c.V0);
            c.A0 = c.A0 + 1;
        }
        // Modes 5..15 match nothing, so the routine returns with nothing more written. Modes 0..4
        // index a table of four-byte entries at 0x80060000-22068, and each entry is compared below
        // against known addresses.
        c.V1 = c.A2 & 15;
        c.V0 = (uint)(c.V1 < 5 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = 0x8006;
            c.V0 <<= 16;
        }
        else
        {
            c.V0 = 0x8006;
            c.V0 <<= 16;
            c.V0 = c.V0 - 22068;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            uint target = c.V0;
            // In the plain case, the magnitude goes to 0x8008CF34 with the address
            // 0x80060000-22100.
            if (target == 0x80054BE8)
            {
                c.A1 = 0x8006;
                c.A1 <<= 16;
                c.A1 -= 22100;
                c.A2 = c.T0;
                c.RA = 0x80054BF8;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008CF34);
            }
            else if (target == 0x80054C00 || target == 0x80054C34 || target == 0x80054C3C || target == 0x80054C78)
            {
                if (target == 0x80054C00)
                {
                    // The high word of value*0x66666667, shifted right by 2 and minus the sign
                    // bit, gives value/10 truncated. A3 becomes the remainder by subtracting
                    // A2*5*2. For example, 1234 gives A2 = 123 and A3 = 4, passed with the address
                    // -22096.
                    c.V0 = 0x6666;
                    c.V0 <<= 16;
                    c.V0 = c.V0 | 26215;
                    long product = (long)(int)c.T0 * (long)(int)c.V0;
                    c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    c.A1 = 0x8006;
                    c.A1 <<= 16;
                    c.A1 -= 22096;
                    c.V0 = (uint)((int)c.T0 >> 31);
                    c.T1 = c.HI;
                    c.A2 = (uint)((int)c.T1 >> 2);
                    c.A2 = c.A2 - c.V0;
                    c.A3 = c.A2 << 2;
                    c.A3 = c.A3 + c.A2;
                    c.A3 = c.A3 << 1;
                }
                else if (target == 0x80054C78)
                {
                    // The same reciprocal method with 0x10624DD3 and a shift of 6 gives
                    // value/1000. A3 = value - A2*1000, built as ((A2*31)*4 + A2)*8. For example,
                    // 12345 gives 12 and 345, passed with the address -22080.
                    c.V0 = 0x1062;
                    c.V0 <<= 16;
                    c.V0 = c.V0 | 19923;
                    long product = (long)(int)c.T0 * (long)(int)c.V0;
                    c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    c.A1 = 0x8006;
                    c.A1 <<= 16;
                    c.A1 -= 22080;
                    c.V0 = (uint)((int)c.T0 >> 31);
                    c.T1 = c.HI;
                    c.A2 = (uint)((int)c.T1 >> 6);
                    c.A2 = c.A2 - c.V0;
                    c.A3 = c.A2 << 5;
                    c.A3 = c.A3 - c.A2;
                    c.A3 = c.A3 << 2;
                    c.A3 = c.A3 + c.A2;
                    c.A3 = c.A3 << 3;
                }
                else
                {
                    // This entry first multiplies the value by 5 (value + value*4) and then shares
                    // the next path, so 123 becomes 615.
                    if (target == 0x80054C34)
                    {
                        c.V0 = c.T0 << 2;
                        c.T0 = c.T0 + c.V0;
                    }
                    // 0x51EB851F with a shift of 5 gives value/100, and A3 = value - A2*100, built
                    // as ((A2*3)*8 + A2)*4. For example, 615 gives 6 and 15, and 1234 gives 12 and
                    // 34, both passed with the address -22088.
                    c.V0 = 0x51EB;
                    c.V0 <<= 16;
                    c.V0 = c.V0 | 34079;
                    long product = (long)(int)c.T0 * (long)(int)c.V0;
                    c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    c.A1 = 0x8006;
                    c.A1 <<= 16;
                    c.A1 -= 22088;
                    c.V0 = (uint)((int)c.T0 >> 31);
                    c.T1 = c.HI;
                    c.A2 = (uint)((int)c.T1 >> 5);
                    c.A2 = c.A2 - c.V0;
                    c.A3 = c.A2 << 1;
                    c.A3 = c.A3 + c.A2;
                    c.A3 = c.A3 << 3;
                    c.A3 = c.A3 + c.A2;
                    c.A3 = c.A3 << 2;
                }
                // Each split case passes the quotient in A2 and the remainder in A3 to 0x8008CF34.
                c.A3 = c.T0 - c.A3;
                c.RA = 0x80054CB8;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008CF34);
            }
            else
            {
                // A table entry that matches none of the known addresses is called directly, and
                // the routine returns straight after it.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                return;
            }
        }
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    // 0x80054CC8: func_80054CC8
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80054CC8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // 0xFFFF in the halfword at +18 reads as -1, which func_80054D10 treats as disabled.
        c.V0 = unchecked((uint)-1);
        m.WriteU16(c.A0 + 18, (ushort)c.V0);
    }

    // 0x80054CD4: func_80054CD4
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80054CD4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The counter at +20 and the enable halfword at +18 are cleared, and 0 counts as enabled.
        // A1 and A2 fill the words at 0 and 4, and the low byte of A3 goes to +8.
        c.V0 = m.ReadU32(c.SP + 16);
        m.WriteU16(c.A0 + 20, (ushort)0);
        m.WriteU16(c.A0 + 18, (ushort)0);
        m.WriteU32(c.A0, c.A1);
        m.WriteU32(c.A0 + 4, c.A2);
        m.WriteU8(c.A0 + 8, (byte)c.A3);
        // The fifth argument (SP+16) is an address whose 8 bytes are copied to +10..+17 with
        // unaligned left/right word accesses, so neither side needs 4-byte alignment. These bytes
        // supply the value at +10 and the bounds at +12 and +14.
        c.V1 = m.ReadWordLeft(c.V1, c.V0 + 3);
        c.V1 = m.ReadWordRight(c.V1, c.V0);
        c.T0 = m.ReadWordLeft(c.T0, c.V0 + 7);
        c.T0 = m.ReadWordRight(c.T0, c.V0 + 4);
        m.WriteWordLeft(c.A0 + 13, c.V1);
        m.WriteWordRight(c.A0 + 10, c.V1);
        m.WriteWordLeft(c.A0 + 17, c.T0);
        m.WriteWordRight(c.A0 + 14, c.T0);
    }

    // 0x80054D10: func_80054D10
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80054D10(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // Steps the record at A0 once using the block at A1. A record whose +18 halfword is
        // negative is left untouched.
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.RA);
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 18);
        if ((int)c.V0 >= 0)
        {
            // The counter at +20 runs 0..60: after the increment, 61 or more resets it to 0.
            c.V0 = (uint)m.ReadU16(c.A0 + 20);
            c.V0 = c.V0 + 1;
            m.WriteU16(c.A0 + 20, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < 61 ? 1 : 0);
            if (c.V0 == 0)
            {
                m.WriteU16(c.A0 + 20, (ushort)0);
            }
            // A zero A1 skips the adjustment, so only the counter advances.
            if (c.A1 != 0)
            {
                // The step A2 starts at 0, becomes -1 when bit 16 of the first word is set, and
                // gains 1 for bit 4096, so both bits together cancel.
                c.V1 = m.ReadU32(c.A1);
                c.A3 = (uint)(short)m.ReadU16(c.A0 + 10);
                c.V0 = c.V1 & 16;
                if (c.V0 == 0)
                {
                    c.A2 = 0;
                }
                else
                {
                    c.A2 = 0;
                    c.A2 = unchecked((uint)-1);
                }
                c.V0 = c.V1 & 4096;
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 & 12;
                }
                else
                {
                    c.V0 = c.V1 & 12;
                    c.A2 = c.A2 + 1;
                }
                // If bit 4 or bit 8 of the first word is set, the step is multiplied by 10
                // (A2*5*2); for example, -1 becomes -10.
                if (c.V0 == 0)
                {
                    c.V0 = c.A2 << 2;
                }
                else
                {
                    c.V0 = c.A2 << 2;
                    c.V0 = c.V0 + c.A2;
                    c.A2 = c.V0 << 1;
                }
                // Bits 4 and 8 of the OR of the words at +4 and +12 then subtract or add 1, so -10
                // with bit 8 set becomes -9.
                c.V0 = m.ReadU32(c.A1 + 4);
                c.V1 = m.ReadU32(c.A1 + 12);
                c.V1 = c.V0 | c.V1;
                c.V0 = c.V1 & 4;
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 & 8;
                }
                else
                {
                    c.V0 = c.V1 & 8;
                    c.A2 = c.A2 - 1;
                }
                if (c.V0 != 0)
                {
                    c.A2 = c.A2 + 1;
                }
                // A nonzero step is added to the value at +10. A result below the lower bound at
                // +12, or above the upper bound at +14, becomes that bound. For example, value 5
                // with bounds 0..100 and step -10 gives -5, which is clamped to 0.
                if ((int)c.A2 != 0)
                {
                    if ((int)c.A2 < 0)
                    {
                        c.V1 = (uint)(short)m.ReadU16(c.A0 + 12);
                        c.A3 = c.A2 + c.A3;
                        c.V0 = (uint)((int)c.A3 < (int)c.V1 ? 1 : 0);
                    }
                    else
                    {
                        c.V1 = (uint)(short)m.ReadU16(c.A0 + 14);
                        c.A3 = c.A2 + c.A3;
                        c.V0 = (uint)((int)c.V1 < (int)c.A3 ? 1 : 0);
                    }
                    if (c.V0 != 0)
                    {
                        c.A3 = c.V1;
                    }
                }
                c.V0 = (uint)(short)m.ReadU16(c.A0 + 10);
                // Only a changed value is written back, followed by a call to 0x80060840 with A0
                // replaced by 8.
                if (c.V0 != c.A3)
                {
                    m.WriteU16(c.A0 + 10, (ushort)c.A3);
                    c.A0 = 8;
                    c.RA = 0x80054E10;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060840);
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
}
