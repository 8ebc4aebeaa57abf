using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

/// <summary>Split candidate: func_8004D7D0</summary>
public static partial class GranTurismo2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004D7D0(CpuContext c, IMemory m) {
        // The 168-byte frame saves every callee-saved register plus RA, and all are restored
        // before returning. SP+32..63 holds a 32-byte block. SP+64..127 is a text buffer below the
        // save area at SP+128.
        c.SP -= 168;
        m.WriteU32(c.SP + 156, c.S7);
        c.S7 = c.A0;
        m.WriteU32(c.SP + 148, c.S5);
        c.S5 = c.A2;
        m.WriteU32(c.SP + 160, c.FP);
        c.FP = c.A3;
        c.V0 = 65536;
        c.V0 = c.V0 | 3032u;
        c.A0 = c.SP + 32;
        // The second argument is parked in its home slot in the caller's frame because A1 is
        // reused at once. It is read back from there later.
        m.WriteU32(c.SP + 172, c.A1);
        c.A1 = 6;
        m.WriteU32(c.SP + 136, c.S2);
        c.S2 = 2149384192;
        c.S2 = c.S2 - 0x6720;
        c.S2 = c.S2 + c.V0;
        m.WriteU32(c.SP + 128, c.S0);
        // With the frame opened, the fifth and sixth arguments sit at SP+184 and SP+188, which are
        // the caller's offsets 16 and 20.
        c.S0 = m.ReadU32(c.SP + 184);
        c.V0 = 4294967292;
        m.WriteU32(c.SP + 144, c.S4);
        c.S4 = m.ReadU32(c.SP + 188);
        // Clearing the low two bits rounds the table base down to a 4-byte boundary.
        c.S2 = c.S2 & c.V0;
        m.WriteU32(c.SP + 164, c.RA);
        m.WriteU32(c.SP + 152, c.S6);
        m.WriteU32(c.SP + 140, c.S3);
        m.WriteU32(c.SP + 132, c.S1);
        // RA gets the emulated return address before each dispatch, as the processor's call
        // instruction would set it.
        c.RA = 2147801148;
        Dispatcher.Call(c, m, 2147921000);
        // The mask 0xFF9FFFFF followed by OR 0x200000 sets the two-bit field in bits 21-22 of the
        // word at +12 to 1 and keeps every other bit.
        c.A2 = 4288610304;
        c.A2 = c.A2 | 65535u;
        c.S3 = c.SP + 32;
        c.A0 = c.S3;
        c.A1 = 2149384192;
        c.A1 = c.A1 - 0x6EE0;
        c.V0 = m.ReadU32(c.S3 + 12);
        c.V1 = 1;
        m.WriteU8(c.S3 + 28, (byte)(c.V1 & 0xFF));
        c.V1 = 2097152;
        c.V0 = c.V0 & c.A2;
        c.V0 = c.V0 | c.V1;
        m.WriteU32(c.S3 + 12, c.V0);
        c.RA = 2147801204;
        Dispatcher.Call(c, m, 2147998336);
        c.A0 = 2147876864;
        c.A0 = c.A0 - 0x4E3C;
        c.A1 = 2147876864;
        c.A1 = c.A1 - 0x4E30;
        c.A2 = c.FP;
        c.A3 = 128;
        m.WriteU32(c.S3 + 16, c.S7);
        c.RA = 2147801236;
        Dispatcher.Call(c, m, 2147923272);
        c.A0 = c.S3;
        // Entry address = base + 680*arg5 + 68*arg6, so each group is ten 68-byte entries. For
        // example, arg5 = 1 and arg6 = 2 give base + 816.
        c.S1 = c.S0 << 2;
        c.S1 = c.S1 + c.S0;
        c.V1 = c.S1 << 4;
        c.S1 = c.S1 + c.V1;
        c.S1 = c.S1 << 3;
        c.A1 = c.S2 + c.S1;
        c.S0 = c.S4 << 4;
        c.S0 = c.S0 + c.S4;
        c.S0 = c.S0 << 2;
        c.A1 = c.A1 + c.S0;
        c.A2 = c.S5 + 10;
        c.A3 = 192;
        c.S6 = c.V0;
        c.S4 = 1;
        m.WriteU32(c.S3 + 20, c.S6);
        m.WriteU32(c.SP + 16, c.S4);
        c.RA = 2147801308;
        Dispatcher.Call(c, m, 2147921040);
        c.V1 = 542113792;
        c.S0 = c.S0 + c.S1;
        c.S2 = c.S2 + c.S0;
        c.V0 = (uint)(short)m.ReadU16(c.S2 + 64);
        c.V1 = c.V1 | 51705u;
        // The half at +64 is scaled by 1000 (31*4+1 = 125, then *8) and divided by 1014 through
        // the high word of a signed multiply by 0x2050C9F9. For example, 507 becomes 500.
        c.A2 = c.V0 << 5;
        c.A2 = c.A2 - c.V0;
        c.A2 = c.A2 << 2;
        c.A2 = c.A2 + c.V0;
        c.A2 = c.A2 << 3;
        long firstProduct = (long)(int)c.A2 * (long)(int)c.V1; c.LO = (uint)firstProduct; c.HI = (uint)(firstProduct >> 32);
        // Formatted text goes to SP+64 and must fit in 64 bytes, or it overwrites the saved
        // registers.
        c.S0 = c.SP + 64;
        c.A0 = c.S0;
        c.V0 = 2149318656;
        c.S1 = c.V0 + 28905;
        c.A1 = c.S1;
        // Subtracting the dividend's sign bit moves negative quotients toward zero, matching
        // signed integer division.
        c.A2 = (uint)((int)c.A2 >> 31);
        c.T0 = c.HI;
        c.V0 = (uint)((int)c.T0 >> 7);
        c.A2 = c.V0 - c.A2;
        c.RA = 2147801392;
        Dispatcher.Call(c, m, 2148060980);
        c.A0 = c.S3;
        c.A1 = c.S0;
        c.A2 = c.S5 + 100;
        c.A3 = 214;
        c.V0 = 4294967293;
        m.WriteU32(c.SP + 16, c.S4);
        m.WriteU32(c.SP + 20, c.V0);
        m.WriteU32(c.SP + 24, 0);
        c.RA = 2147801428;
        Dispatcher.Call(c, m, 2147921728);
        // The text address defaults to S1-23 and is replaced only for values 0, 2, 3 and 4 of the
        // half at +66. The value 1, negative values and larger values keep the default.
        c.A1 = c.S1 - 23;
        c.V1 = (uint)(short)m.ReadU16(c.S2 + 66);
        c.V0 = 2;
        c.A0 = c.V1;
        if (c.V1 == c.V0) {
            c.A1 = c.S1 - 9;
        } else {
            c.V0 = ((int)c.V1 < 3) ? 1u : 0u;
            if (c.V0 != 0) {
                c.V0 = 3;
                if (c.A0 == 0) c.A1 = c.S1 - 18;
            } else {
                c.V0 = 3;
                bool isThree = c.A0 == c.V0;
                c.V0 = 4;
                if (isThree) c.A1 = c.S1 - 13;
                else if (c.A0 == c.V0) c.A1 = c.S1 - 5;
            }
        }
        c.A0 = c.SP + 32;
        c.A2 = c.S5 + 16;
        c.A3 = 214;
        c.S2 = 1;
        m.WriteU32(c.SP + 16, c.S2);
        c.RA = 2147801552;
        Dispatcher.Call(c, m, 2147921040);
        c.S1 = c.SP + 32;
        m.WriteU32(c.S1 + 20, c.S6);
        c.T0 = m.ReadU32(c.SP + 172);
        c.V1 = 1093140480;
        c.V0 = (uint)m.ReadU16(c.T0);
        c.V1 = c.V1 | 17169u;
        c.A2 = c.V0 << 2;
        c.A2 = c.A2 + c.V0;
        c.A2 = c.A2 << 3;
        c.A2 = c.A2 - c.V0;
        c.A2 = c.A2 << 4;
        c.A2 = c.A2 + c.V0;
        c.A2 = c.A2 << 4;
        long secondProduct = (long)(int)c.A2 * (long)(int)c.V1; c.LO = (uint)secondProduct; c.HI = (uint)(secondProduct >> 32);
        c.S0 = c.SP + 64;
        c.A0 = c.S0;
        c.A1 = 2149318656;
        c.A1 = c.A1 + 28910;
        c.A2 = (uint)m.ReadU16(c.T0);
        c.T0 = c.HI;
        c.V0 = (uint)((int)c.T0 >> 12);
        c.A3 = c.V0;
        c.RA = 2147801644;
        Dispatcher.Call(c, m, 2148060980);
        c.A0 = c.S1;
        c.A1 = c.S0;
        c.A2 = c.S5 + 10;
        c.A3 = 270;
        m.WriteU32(c.SP + 16, c.S2);
        c.RA = 2147801668;
        Dispatcher.Call(c, m, 2147921040);
        // The three calls differ only in the word taken from the second argument (+4, +8, +12),
        // the constant in A2, and a row offset 72 apart. Stack slots 16 and 20 pass the fourth
        // argument and the block at SP+32.
        c.A0 = c.S7;
        // T0 is reloaded from the home slot before each use because the call before it may have
        // changed it.
        c.T0 = m.ReadU32(c.SP + 172);
        c.A2 = 6872;
        m.WriteU32(c.SP + 16, c.FP);
        m.WriteU32(c.SP + 20, c.S1);
        c.A1 = m.ReadU32(c.T0 + 4);
        c.A3 = c.S5 + 72;
        c.RA = 2147801700;
        Dispatcher.Call(c, m, 2147800804);
        c.A0 = c.S7;
        c.T0 = m.ReadU32(c.SP + 172);
        c.A2 = 23150;
        m.WriteU32(c.SP + 16, c.FP);
        m.WriteU32(c.SP + 20, c.S1);
        c.A1 = m.ReadU32(c.T0 + 8);
        c.A3 = c.S5 + 144;
        c.RA = 2147801732;
        Dispatcher.Call(c, m, 2147800804);
        c.A0 = c.S7;
        c.T0 = m.ReadU32(c.SP + 172);
        c.A2 = 2357;
        m.WriteU32(c.SP + 16, c.FP);
        m.WriteU32(c.SP + 20, c.S1);
        c.A1 = m.ReadU32(c.T0 + 12);
        c.A3 = c.S5 + 216;
        c.RA = 2147801764;
        Dispatcher.Call(c, m, 2147800804);
        c.RA = m.ReadU32(c.SP + 164);
        c.FP = m.ReadU32(c.SP + 160);
        c.S7 = m.ReadU32(c.SP + 156);
        c.S6 = m.ReadU32(c.SP + 152);
        c.S5 = m.ReadU32(c.SP + 148);
        c.S4 = m.ReadU32(c.SP + 144);
        c.S3 = m.ReadU32(c.SP + 140);
        c.S2 = m.ReadU32(c.SP + 136);
        c.S1 = m.ReadU32(c.SP + 132);
        c.S0 = m.ReadU32(c.SP + 128);
        c.SP += 168;
        return;
    }
}
