using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

/// <summary>Split candidate: func_8004DAD4</summary>
public static partial class GranTurismo2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004DAD4(CpuContext c, IMemory m) {
        // A0 is kept in S6, A1 in S1, A2 in S2 and A3 in S5. The fifth and sixth arguments are
        // read from SP+80 and SP+84.
        c.SP -= 64;
        m.WriteU32(c.SP + 48, c.S6);
        c.S6 = c.A0;
        m.WriteU32(c.SP + 28, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 32, c.S2);
        c.S2 = c.A2;
        m.WriteU32(c.SP + 36, c.S3);
        c.S3 = 0;
        m.WriteU32(c.SP + 44, c.S5);
        c.S5 = c.A3;
        c.V0 = c.S5 << 8;
        m.WriteU32(c.SP + 56, c.FP);
        // The low byte of A3 is repeated into two bytes here and into three later: 0x40 gives
        // 0x4040, then 0x404040. A3 above 255 spills into the upper copies.
        c.FP = c.S5 | c.V0;
        c.V0 = 2147876864;
        m.WriteU32(c.SP + 52, c.S7);
        c.S7 = c.V0 - 0x4EAC;
        c.A1 = 2149384192;
        c.A0 = m.ReadU32(c.SP + 80);
        c.A1 = c.A1 - 0x6720;
        m.WriteU32(c.SP + 60, c.RA);
        m.WriteU32(c.SP + 40, c.S4);
        m.WriteU32(c.SP + 24, c.S0);
        // Start entry = base + 5144 + 1640*arg5. Each pass adds 164, so the ten entries of one
        // group span exactly 1640 bytes.
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V1 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + 5144;
        c.S4 = c.V0 + c.A1;
        while (true) {
            c.V0 = ((int)c.S3 < 10) ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 2147876864;
                break;
            }
            c.V0 = 2147876864;
            c.V0 = m.ReadU32(c.V0 - 0x4E14);
            // The status byte is read as signed. Status 1 and above draws icon status-1; 0 and
            // negative draw only the box.
            c.V1 = (uint)(sbyte)m.ReadU8(c.S4 + 1);
            c.T0 = m.ReadU32(c.SP + 84);
            c.S0 = c.V1 - 1;
            m.WriteU32(c.SP + 16, c.V0);
            // The entry whose index equals the sixth argument takes the word at -0x4E18 instead of
            // the one at -0x4E14.
            if (c.T0 == c.S3) {
                c.V0 = 2147876864;
                c.V0 = m.ReadU32(c.V0 - 0x4E18);
                m.WriteU32(c.SP + 16, c.V0);
            }
            c.A0 = 2147876864;
            c.A0 = c.A0 - 0x4E3C;
            c.A1 = c.SP + 16;
            c.A2 = c.S5;
            c.A3 = 128;
            c.RA = 2147802016;
            Dispatcher.Call(c, m, 2147923272);
            c.A0 = c.S6;
            c.A1 = c.V0;
            c.RA = 2147802028;
            Dispatcher.Call(c, m, 2148001592);
            // Five points at +4..+22 trace the corners of a 20 by 28 box, with the first point
            // repeated last to close it.
            c.V1 = c.S1 + 20;
            m.WriteU16(c.V0 + 12, (ushort)(c.V1 & 0xFFFF));
            m.WriteU16(c.V0 + 8, (ushort)(c.V1 & 0xFFFF));
            c.V1 = c.S2 + 28;
            m.WriteU16(c.V0 + 20, (ushort)(c.S1 & 0xFFFF));
            m.WriteU16(c.V0 + 16, (ushort)(c.S1 & 0xFFFF));
            m.WriteU16(c.V0 + 4, (ushort)(c.S1 & 0xFFFF));
            m.WriteU16(c.V0 + 22, (ushort)(c.S2 & 0xFFFF));
            m.WriteU16(c.V0 + 10, (ushort)(c.S2 & 0xFFFF));
            m.WriteU16(c.V0 + 6, (ushort)(c.S2 & 0xFFFF));
            m.WriteU16(c.V0 + 18, (ushort)(c.V1 & 0xFFFF));
            m.WriteU16(c.V0 + 14, (ushort)(c.V1 & 0xFFFF));
            if ((int)c.S0 >= 0) {
                c.A0 = c.S6;
                c.A1 = c.S5 << 16;
                c.A1 = c.FP | c.A1;
                c.RA = 2147802096;
                Dispatcher.Call(c, m, 2148013176);
                // Icon entries are 12 bytes. S7 points 4 bytes into the same entries that start at
                // -0x4EB0, so its two halves are each entry's bytes 4-7.
                c.A1 = c.S0 << 1;
                c.A1 = c.A1 + c.S0;
                c.A1 = c.A1 << 2;
                c.V1 = c.A1 + c.S7;
                c.A0 = (uint)m.ReadU16(c.V1);
                c.V1 = c.S7 + c.A1;
                c.T0 = 2147876864;
                c.T0 = c.T0 - 0x4EB0;
                c.A1 = c.A1 + c.T0;
                c.V1 = (uint)m.ReadU16(c.V1 + 2);
                // Shifting left 16 and then arithmetic right 17 halves the sign-extended value.
                // Subtracting w/2-10 and h/2-14 centres the icon in the box; for example, width 16
                // moves it 2 right.
                c.A0 = c.A0 << 16;
                c.A0 = (uint)((int)c.A0 >> 17);
                c.A0 = c.A0 - 10;
                c.A0 = c.S1 - c.A0;
                c.V1 = c.V1 << 16;
                c.V1 = (uint)((int)c.V1 >> 17);
                c.V1 = c.V1 - 14;
                c.V1 = c.S2 - c.V1;
                c.V1 = c.V1 << 16;
                c.A0 = c.A0 + c.V1;
                m.WriteU32(c.V0, c.A0);
                c.V1 = m.ReadU32(c.A1);
                m.WriteU32(c.V0 + 4, c.V1);
                c.V1 = m.ReadU32(c.A1 + 4);
                m.WriteU32(c.V0 + 8, c.V1);
                c.A1 = (uint)m.ReadU16(c.A1 + 8);
                c.A0 = c.S6;
                // Bit 5 is set on the half from entry offset 8 before it is passed on.
                c.A1 = c.A1 | 32u;
                c.RA = 2147802220;
                Dispatcher.Call(c, m, 2147998276);
            }
            // The step of 22 is the box width of 20 plus a 2-unit gap.
            c.S1 = c.S1 + 22;
            c.S4 = c.S4 + 164;
            c.S3 = c.S3 + 1;
            { RecompOne.Runtime.Interrupts.Irq.Poll(c, m); }
        }
        c.RA = m.ReadU32(c.SP + 60);
        c.FP = m.ReadU32(c.SP + 56);
        c.S7 = m.ReadU32(c.SP + 52);
        c.S6 = m.ReadU32(c.SP + 48);
        c.S5 = m.ReadU32(c.SP + 44);
        c.S4 = m.ReadU32(c.SP + 40);
        c.S3 = m.ReadU32(c.SP + 36);
        c.S2 = m.ReadU32(c.SP + 32);
        c.S1 = m.ReadU32(c.SP + 28);
        c.S0 = m.ReadU32(c.SP + 24);
        c.SP += 64;
        return;
    }
}
