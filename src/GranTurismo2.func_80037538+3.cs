/*
 * Four routines that work on one large record passed in A0. CpuContext serves as the register file
 * and IMemory as guest memory, and each routine restores any callee-saved registers it spills to a
 * stack frame carved from SP. func_80037664 moves the signed halfword at +0x60C toward a target in
 * A1 by a scaled step without passing it. func_800376D8 and func_800377E8 both call it first and
 * then reset fields at +0x610, +0x612 and +0x708, plus a halfword in four records 0x68 bytes
 * apart. func_80037538 retries a call with a growing offset until a measured value reaches 0x5000
 * or ten tries are used.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80037538(CpuContext c, IMemory m)
    {
        c.SP -= 0x48; 
        m.WriteU32(c.SP + 0x30, c.S4);
        c.S4 = c.A0; 
        m.WriteU32(c.SP + 0x24, c.S1);
        c.S1 = c.A1; 
        m.WriteU32(c.SP + 0x2C, c.S3);
        c.S3 = 0; 
        m.WriteU32(c.SP + 0x28, c.S2);
        c.S2 = c.S3; 
        m.WriteU32(c.SP + 0x20, c.S0);
        c.S0 = c.S3; 
        m.WriteU32(c.SP + 0x3C, c.S7);
        c.S7 = c.SP + 0x1C; 
        m.WriteU32(c.SP + 0x40, c.FP);
        c.FP = 0x10000; 
        m.WriteU32(c.SP + 0x44, c.RA);
        m.WriteU32(c.SP + 0x38, c.S6);
        m.WriteU32(c.SP + 0x34, c.S5);
        // A2 and A3 go into the caller's argument slots above this frame and are read back at the
        // end as pointers that receive the final two differences.
        m.WriteU32(c.SP + 0x50, c.A2);
        m.WriteU32(c.SP + 0x54, c.A3);
        c.S6 = m.ReadU8(c.S4 + 0x789); 
        c.S5 = m.ReadU8(c.S4 + 0x78A); 
        // S0 counts tries from 0 to 9 and S1 is the offset under test. If no try ever breaks, S1
        // ends at A1 + 9*0x10000, because the tenth try does not advance it.
        while (true) {
            c.V0 = (int)c.S0 < 0xA ? 1u : 0u; 
            if (c.V0 == 0) {
                c.T0 = 4;
                break;
            }
            c.T0 = 4; 
            c.V0 = m.ReadU32(c.S4 + 0x604); 
            // Mode byte 4 selects 0x80036160 with A0 fixed at 4; any other mode goes to 0x80035D68
            // with the mode byte itself.
            if (c.S6 != c.T0) {
                c.A2 = c.V0 + c.S1; 
                // The fifth argument is passed on the stack as the address SP+0x1C, and A3 is
                // SP+0x18, so the callee fills two words that are read just below.
                m.WriteU32(c.SP + 0x10, c.S7);
                c.A0 = c.S6; 
                c.A1 = c.S5; 
                c.A3 = c.SP + 0x18; 
                c.RA = 0x800375BC; 
                Dispatcher.Call(c, m, 0x80035D68); 
            } else {
                c.A2 = c.V0 + c.S1; 
                m.WriteU32(c.SP + 0x10, c.S7);
                c.A0 = c.T0; 
                c.A1 = c.S5; 
                c.A3 = c.SP + 0x18; 
                c.RA = 0x800375D8; 
                Dispatcher.Call(c, m, 0x80036160); 
            }
            c.A1 = m.ReadU32(c.SP + 0x18); 
            c.V1 = m.ReadU32(c.S4 + 0x65C); 
            c.A0 = m.ReadU32(c.SP + 0x1C); 
            c.V0 = m.ReadU32(c.S4 + 0x660); 
            // The two results are made relative to the reference pair at +0x65C and +0x660 before
            // being measured by 0x8003C360.
            c.S2 = c.A1 - c.V1; 
            c.S3 = c.A0 - c.V0; 
            c.A0 = c.S2; 
            c.A1 = c.S3; 
            c.RA = 0x800375FC; 
            Dispatcher.Call(c, m, 0x8003C360); 
            // A signed result of 0x5000 or more ends the search before S1 advances, so the
            // returned S1 is the offset that produced that result.
            c.V0 = (int)c.V0 < 0x5000 ? 1u : 0u; 
            if (c.V0 == 0) {
                c.V0 = (int)c.S0 < 9 ? 1u : 0u;
                break;
            }
            c.V0 = (int)c.S0 < 9 ? 1u : 0u; 
            if (c.V0 != 0) {
                c.S1 = c.S1 + c.FP; 
            }
            c.S0 = c.S0 + 1; 
            Irq.Poll(c, m);
        }
        c.T0 = m.ReadU32(c.SP + 0x50); 
        // The last differences are stored through the saved pointers, and S1 becomes the return
        // value in V0.
        m.WriteU32(c.T0, c.S2);
        c.T0 = m.ReadU32(c.SP + 0x54); 
        c.V0 = c.S1; 
        m.WriteU32(c.T0, c.S3);
        c.RA = m.ReadU32(c.SP + 0x44);
        c.FP = m.ReadU32(c.SP + 0x40);
        c.S7 = m.ReadU32(c.SP + 0x3C);
        c.S6 = m.ReadU32(c.SP + 0x38);
        c.S5 = m.ReadU32(c.SP + 0x34);
        c.S4 = m.ReadU32(c.SP + 0x30);
        c.S3 = m.ReadU32(c.SP + 0x2C);
        c.S2 = m.ReadU32(c.SP + 0x28);
        c.S1 = m.ReadU32(c.SP + 0x24);
        c.S0 = m.ReadU32(c.SP + 0x20);
        c.SP += 0x48;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80037664(CpuContext c, IMemory m)
    {    
        c.V1 = (uint)(short)m.ReadU16(c.A0 + 0x62);
        c.V0 = 0x1F800000u; 
        c.V0 = m.ReadU32(c.V0);
        {
            // Only the low word of the signed 64-bit product is kept, then shifted right by 16.
            // For example, 0x100 * 0x1000 = 0x100000 gives a step of 0x10.
            long p = (int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)p;
            c.HI = (uint)(p >> 32);
        }
        c.A3 = (uint)(short)m.ReadU16(c.A0 + 0x60C);
        c.A2 = m.ReadU16(c.A0 + 0x60C);
        // If the current value is below the target, the step is added. With a current value of
        // 0x18, a target of 0x20 and a step of 0x10, the sum 0x28 overshoots and is clamped to
        // 0x20.
        c.V0 = (int)c.A3 < (int)c.A1 ? 1u : 0u; 
        c.T0 = c.LO; 
        if (c.V0 != 0) {
            c.V1 = (uint)((int)c.T0 >> 16); 
            c.V0 = c.A2 + c.V1; 
            m.WriteU16(c.A0 + 0x60C, (ushort)c.V0); 
            c.V0 = c.V0 << 16; 
            c.V0 = (uint)((int)c.V0 >> 16); 
            c.V0 = (int)c.A1 < (int)c.V0 ? 1u : 0u; 
        } else {
            c.V1 = (uint)((int)c.T0 >> 16); 
            c.V0 = (int)c.A1 < (int)c.A3 ? 1u : 0u; 
            // If the current value equals the target, nothing is written.
            if (c.V0 == 0) {
                c.V0 = c.A2 - c.V1;
                return;
            }
            c.V0 = c.A2 - c.V1; 
            m.WriteU16(c.A0 + 0x60C, (ushort)c.V0); 
            c.V0 = c.V0 << 16; 
            c.V0 = (uint)((int)c.V0 >> 16); 
            // After subtracting, the value is clamped to the target if it fell below it.
            c.V0 = (int)c.V0 < (int)c.A1 ? 1u : 0u; 
        }
        if (c.V0 != 0) {
            m.WriteU16(c.A0 + 0x60C, (ushort)c.A1); 
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800376D8(CpuContext c, IMemory m)
    {
        c.SP -= 0x28; 
        m.WriteU32(c.SP + 0x14, c.S1);
        c.S1 = c.A0; 
        m.WriteU32(c.SP + 0x20, c.RA);
        m.WriteU32(c.SP + 0x1C, c.S3);
        m.WriteU32(c.SP + 0x18, c.S2);
        m.WriteU32(c.SP + 0x10, c.S0);
        c.RA = 0x800376F8; 
        // The incoming A1 is passed through unchanged as the target for +0x60C.
        Dispatcher.Call(c, m, 0x80037664); 
        c.A0 = m.ReadU32(c.S1 + 0x64C); 
        m.WriteU16(c.S1 + 0x610, (ushort)0); 
        // Adding 0x7F to a negative word makes the later arithmetic shift divide by 128 toward
        // zero. For example, -200 gives -73 >> 7 = -1, while -200 >> 7 alone would give -2.
        if ((int)c.A0 >= 0) {
            m.WriteU16(c.S1 + 0x708, (ushort)0); 
        } else {
            m.WriteU16(c.S1 + 0x708, (ushort)0); 
            c.A0 = c.A0 + 0x7F;
        }
        c.A1 = (uint)(short)m.ReadU16(c.S1 + 0x652); 
        // The halfwords at +0x652 and +0x650 get the same treatment with a bias of 0xF, which
        // makes them a truncating division by 16.
        if ((int)c.A1 >= 0) {
            c.S3 = (uint)((int)c.A0 >> 7); 
        } else {
            c.S3 = (uint)((int)c.A0 >> 7); 
            c.A1 = c.A1 + 0xF;
        }
        c.S0 = (uint)(short)m.ReadU16(c.S1 + 0x650); 
        if ((int)c.S0 >= 0) {
            c.S2 = (uint)((int)c.A1 >> 4); 
        } else {
            c.S2 = (uint)((int)c.A1 >> 4); 
            c.S0 = c.S0 + 0xF;
        }
        c.A0 = m.ReadU32(c.S1 + 0x628); 
        c.A1 = m.ReadU32(c.S1 + 0x62C); 
        c.A2 = m.ReadU32(c.S1 + 0x630); 
        c.S0 = (uint)((int)c.S0 >> 4); 
        c.RA = 0x80037748; 
        // The first call takes the three words at +0x628, +0x62C and +0x630, and its result is
        // kept in S0 across the second call on the three scaled values.
        Dispatcher.Call(c, m, 0x8003C398); 
        c.A0 = c.S3; 
        c.A1 = c.S2; 
        c.A2 = c.S0; 
        c.S0 = c.V0; 
        c.RA = 0x8003775C; 
        Dispatcher.Call(c, m, 0x8003C398); 
        // The clearing branch runs only when the first result is below 0x11C and the second is
        // below 0x22, both compared as signed values.
        c.S0 = (int)c.S0 < 0x11C ? 1u : 0u; 
        c.V1 = 0; 
        if (c.S0 != 0) {
            c.V1 = (int)c.V0 < 0x22 ? 1u : 0u; 
        }
        if (c.V1 != 0) {
            c.V1 = c.S1; 
            m.WriteU16(c.S1 + 0x612, (ushort)0); 
            c.A0 = 0; 
            while (true) {
                m.WriteU16(c.V1 + 0x4C0, (ushort)0); 
                c.A0 = c.A0 + 1; 
                c.V0 = c.A0 < 4 ? 1u : 0u; 
                if (c.V0 == 0) break;
                c.V1 = c.V1 + 0x68; 
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 0x68; 
            c.A0 = c.S1; 
            c.A1 = 7; 
            c.RA = 0x8003779C; 
            // After the fields are cleared, 0x80036980 is called with the record and the value 7.
            Dispatcher.Call(c, m, 0x80036980); 
        } else {
            c.V1 = c.S1;
            c.V0 = 0x1000; 
            // Otherwise +0x612 and the halfword at +0x4C0 in each of the four records are all set
            // to 0x1000.
            m.WriteU16(c.S1 + 0x612, (ushort)c.V0); 
            c.V1 = 0; 
            c.A1 = c.V0; 
            c.A0 = c.S1; 
            while (true) {
                m.WriteU16(c.A0 + 0x4C0, (ushort)c.A1); 
                c.V1 = c.V1 + 1; 
                c.V0 = c.V1 < 4 ? 1u : 0u; 
                if (c.V0 == 0) break;
                c.A0 = c.A0 + 0x68; 
                Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 0x68;
        }
        c.RA = m.ReadU32(c.SP + 0x20);
        c.S3 = m.ReadU32(c.SP + 0x1C);
        c.S2 = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP += 0x28;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800377E8(CpuContext c, IMemory m)
    {
        c.SP -= 0x18; 
        m.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.A0; 
        m.WriteU32(c.SP + 0x14, c.RA);
        // The target is 0, so +0x60C moves toward zero before the fields below are cleared.
        c.A1 = 0; 
        c.RA = 0x80037800; 
        Dispatcher.Call(c, m, 0x80037664); 
        c.V1 = 0; 
        m.WriteU16(c.S0 + 0x610, (ushort)0); 
        m.WriteU16(c.S0 + 0x612, (ushort)0); 
        m.WriteU16(c.S0 + 0x708, (ushort)0); 
        while (true) {
            m.WriteU16(c.S0 + 0x4C0, (ushort)0); 
            c.V1 = c.V1 + 1; 
            c.V0 = c.V1 < 4 ? 1u : 0u; 
            if (c.V0 == 0) break;
            c.S0 = c.S0 + 0x68; 
            Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 0x68; 
        c.RA = m.ReadU32(c.SP + 0x14); 
        c.S0 = m.ReadU32(c.SP + 0x10); 
        c.SP = c.SP + 0x18;
    }

}
