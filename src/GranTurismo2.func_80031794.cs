/*
 * Fills two sets of arrays inside the record passed as the ninth stack argument (held in S2), then
 * writes each set's count and array pointers into that record. The first loop reads A2 & 0xFF
 * bytes from A0. For each byte it stores a scaled word at +0x9C and passes that word, with the
 * eighth argument, to the routine at 0x80075A5C. The result, times a byte of A1 and divided by
 * 200, goes to +0xAC. The second loop, sized by the sixth argument's byte, fills halfwords at
 * +0xC8 and +0xD0 from A3 and the fifth argument.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;

public static partial class GranTurismo2
{
    // func_80031794
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80031794(CpuContext c, IMemory m)
    {
        c.SP -= 0x40;
        c.V0 = m.ReadU32(c.SP + 0x58);
        m.WriteU32(c.SP + 0x28, c.S4);
        c.S4 = c.A0;
        m.WriteU32(c.SP + 0x38, c.FP);
        c.FP = c.A3;
        m.WriteU32(c.SP + 0x18, c.S0);
        c.S0 = 0;
        m.WriteU32(c.SP + 0x34, c.S7);
        c.S7 = c.A2;
        m.WriteU32(c.SP + 0x30, c.S6);
        c.S6 = c.S7 & 0xFF;
        m.WriteU32(c.SP + 0x2C, c.S5);
        // Completed below to 0x51EB851F; multiply-high by it, then a right shift by 6, divides by
        // 200.
        c.S5 = 0x51EB0000;
        m.WriteU32(c.SP + 0x20, c.S2);
        c.S2 = m.ReadU32(c.SP + 0x60);
        c.T0 = m.ReadU8(c.SP + 0x54);
        c.S5 = c.S5 | 0x851F;
        m.WriteU32(c.SP + 0x3C, c.RA);
        m.WriteU32(c.SP + 0x24, c.S3);
        m.WriteU32(c.SP + 0x1C, c.S1);
        // A1 is parked in the caller's slot because A1 carries the call argument inside the loop.
        m.WriteU32(c.SP + 0x44, c.A1);
        // Sign-extends the seventh argument's low halfword into S3, the first loop's multiplier.
        c.V0 = c.V0 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        c.S1 = c.S2;
        // Keeps the sixth argument's byte, which sizes the second loop and becomes its stored
        // count.
        m.WriteU8(c.SP + 0x10, (byte)c.T0);
        // Byte 0 of the A0 array is cleared first, so the first pass reads 0.
        m.WriteU8(c.S4, 0);
        while (true)
        {
            // Signed compare; a count of 0 skips the loop.
            c.V0 = (uint)((int)c.S0 < (int)c.S6 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = c.S4 + c.S0;
                break;
            }
            c.V0 = c.S4 + c.S0;
            c.V1 = m.ReadU8(c.V0);
            // Computes byte*3211280, which after >>12 is byte*784 (10 gives 7840).
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 12;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 4;
            if ((int)c.V0 < 0)
            {
                c.V0 = c.V0 + 0xFFF;
            }
            c.V0 = (uint)((int)c.V0 >> 12);
            {
                var product = (long)(int)c.S3 * (int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.V1 = c.LO;
            // (S3 * byte*784) >> 12 becomes word i at +0x9C and A1 for the call.
            c.A1 = (uint)((int)c.V1 >> 12);
            m.WriteU32(c.S1 + 0x9C, c.A1);
            c.A0 = m.ReadU32(c.SP + 0x5C);
            c.RA = 0x8003185C;
            Dispatcher.Call(c, m, 0x80075A5C);
            c.T0 = m.ReadU32(c.SP + 0x44);
            c.V1 = c.T0 + c.S0;
            c.V1 = m.ReadU8(c.V1);
            {
                // The call's result times byte i of A1, then divided by 200 truncating toward
                // zero: 2000 gives 10, -2000 gives -10.
                var product = (long)(int)c.V0 * (int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.V0 = c.LO;
            {
                var product = (long)(int)c.V0 * (int)c.S5;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.S0 = c.S0 + 1;
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.HI;
            c.V1 = (uint)((int)c.V1 >> 6);
            c.V1 = c.V1 - c.V0;
            m.WriteU32(c.S1 + 0xAC, c.V1);
            c.S1 = c.S1 + 4;
            Irq.Poll(c, m);
        }
        // Header: halfword count at +0x90, pointers to the word arrays at +0x94 and +0x98.
        c.V0 = c.S7 & 0xFF;
        m.WriteU16(c.S2 + 0x90, (ushort)c.V0);
        c.V0 = c.S2 + 0x9C;
        m.WriteU32(c.S2 + 0x94, c.V0);
        c.V0 = c.S2 + 0xAC;
        m.WriteU32(c.S2 + 0x98, c.V0);
        // Byte 0 of the A3 array is cleared first, so its first entry reads 0.
        m.WriteU8(c.FP, 0);
        c.A1 = m.ReadU8(c.SP + 0x10);
        if (c.A1 == 0)
        {
            c.S0 = 0;
        }
        else
        {
            c.S0 = 0;
            c.A3 = 0x80800000;
            c.A3 = c.A3 | 0x8081;
            c.A2 = 0x51EB0000;
            c.A2 = c.A2 | 0x851F;
            c.A0 = c.S2;
            while (true)
            {
                c.V0 = c.FP + c.S0;
                c.V1 = m.ReadU8(c.V0);
                // Computes byte*227; the 0x80808081 multiply-high, add, >>7 and sign subtraction
                // divide by 255, so 255 gives 227 and 100 gives 89.
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 - c.V1;
                {
                    var product = (long)(int)c.V0 * (int)c.A3;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.T0 = c.HI;
                c.V1 = c.T0 + c.V0;
                c.V1 = (uint)((int)c.V1 >> 7);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.V1 = c.V1 - c.V0;
                m.WriteU16(c.A0 + 0xC8, (ushort)c.V1);
                c.T0 = m.ReadU32(c.SP + 0x50);
                c.V0 = c.T0 + c.S0;
                c.V0 = m.ReadU8(c.V0);
                // Fifth-argument byte times 4096, divided by 200 with no sign fix, as the value is
                // never negative: 50 gives 1024.
                c.V0 = c.V0 << 12;
                {
                    var product = (long)(int)c.V0 * (int)c.A2;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.S0 = c.S0 + 1;
                c.T0 = c.HI;
                c.V0 = (uint)((int)c.T0 >> 6);
                m.WriteU16(c.A0 + 0xD0, (ushort)c.V0);
                // Count is tested after the stores, so the zero case is handled before entry.
                c.V0 = (uint)((int)c.S0 < (int)c.A1 ? 1 : 0);
                if (c.V0 == 0) break;
                c.A0 = c.A0 + 2;
                Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 2;
        }
        // Header: count at +0xBC, pointers to the halfword arrays at +0xC8 and +0xD0.
        c.V0 = m.ReadU8(c.SP + 0x10);
        m.WriteU16(c.S2 + 188, (ushort)c.V0);
        c.V0 = c.S2 + 200;
        m.WriteU32(c.S2 + 0xC0, c.V0);
        c.V0 = c.S2 + 208;
        m.WriteU32(c.S2 + 0xC4, c.V0);
        c.RA = m.ReadU32(c.SP + 0x3C);
        c.FP = m.ReadU32(c.SP + 0x38);
        c.S7 = m.ReadU32(c.SP + 0x34);
        c.S6 = m.ReadU32(c.SP + 0x30);
        c.S5 = m.ReadU32(c.SP + 0x2C);
        c.S4 = m.ReadU32(c.SP + 0x28);
        c.S3 = m.ReadU32(c.SP + 0x24);
        c.S2 = m.ReadU32(c.SP + 0x20);
        c.S1 = m.ReadU32(c.SP + 0x1C);
        c.S0 = m.ReadU32(c.SP + 0x18);
        c.SP = c.SP + 64;
    }
}
