using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

/// <summary>Split candidate: func_8004DF40</summary>
public static partial class GranTurismo2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004DF40(CpuContext c, IMemory m) {
        // The 552-byte frame holds four halves at SP+16 and a 512-byte area at SP+24. Whatever the
        // calls write there must end before the saved registers at SP+536.
        c.SP -= 552;
        c.V0 = 2147876864;
        c.V0 = c.V0 - 0x4C2C;
        // A0 selects a 4-byte entry of the table at -0x4C2C; for example, index 3 reads the word
        // 12 bytes in.
        c.A0 = c.A0 << 2;
        c.A0 = c.A0 + c.V0;
        m.WriteU32(c.SP + 548, c.RA);
        m.WriteU32(c.SP + 544, c.S2);
        m.WriteU32(c.SP + 540, c.S1);
        m.WriteU32(c.SP + 536, c.S0);
        c.A0 = m.ReadU32(c.A0);
        c.S1 = 2149384192;
        c.RA = 2147802992;
        Dispatcher.Call(c, m, 2147879204);
        c.A0 = c.V0;
        c.RA = 2147803000;
        Dispatcher.Call(c, m, 2147866960);
        c.S2 = c.V0;
        c.A0 = (uint)m.ReadU16(c.S2 + 4);
        c.A1 = m.ReadU32(c.S1 - 0x6F40);
        c.A0 = c.A0 + 1;
        c.RA = 2147803020;
        Dispatcher.Call(c, m, 2147866924);
        c.A0 = c.SP + 16;
        c.A2 = 0;
        c.A1 = m.ReadU32(c.S1 - 0x6F40);
        c.V0 = 512;
        // The four halves are passed by address to the next call, so they must stay consecutive in
        // this order.
        m.WriteU16(c.SP + 16, (ushort)(c.V0 & 0xFFFF));
        c.V0 = 256;
        m.WriteU16(c.SP + 18, (ushort)(c.V0 & 0xFFFF));
        c.V0 = 64;
        m.WriteU16(c.SP + 20, (ushort)(c.V0 & 0xFFFF));
        c.V0 = 224;
        m.WriteU16(c.SP + 22, (ushort)(c.V0 & 0xFFFF));
        c.A1 = c.A1 + 17312;
        c.RA = 2147803072;
        Dispatcher.Call(c, m, 2147990128);
        c.RA = 2147803080;
        Dispatcher.Call(c, m, 2147987248);
        c.S0 = c.SP + 24;
        c.A0 = c.S0;
        c.A2 = 0;
        c.A1 = m.ReadU32(c.S1 - 0x6F40);
        c.A3 = c.A2;
        c.A1 = c.A1 + 32;
        c.RA = 2147803108;
        Dispatcher.Call(c, m, 2147907936);
        c.A0 = c.S0;
        c.A1 = 24;
        c.A2 = 0;
        c.RA = 2147803124;
        Dispatcher.Call(c, m, 2147907620);
        c.V0 = 786432;
        c.V0 = c.V0 | 62359u;
        c.S0 = 2148204544;
        c.S0 = c.S0 - 0x6B00;
        c.S0 = c.S0 + c.V0;
        // Clearing the low two bits aligns the buffer address down to 4 bytes.
        c.V0 = 4294967292;
        c.S0 = c.S0 & c.V0;
        c.A0 = (uint)m.ReadU16(c.S2 + 4);
        c.A1 = c.S0;
        c.RA = 2147803164;
        Dispatcher.Call(c, m, 2147866924);
        c.A0 = c.S0;
        c.A1 = 24;
        c.RA = 2147803176;
        Dispatcher.Call(c, m, 2147880988);
        c.S1 = 2149384192;
        c.A1 = 655360;
        c.A2 = m.ReadU32(c.S1 - 0x6F60);
        c.V0 = 64;
        c.A0 = c.A2 + 1692;
        c.V1 = c.A2 + 1680;
        // The record at +1680 is filled completely before the call that receives +1692, 12 bytes
        // past its start.
        m.WriteU8(c.V1 + 9, (byte)(c.V0 & 0xFF));
        c.V0 = 1;
        m.WriteU8(c.V1 + 8, (byte)(c.V0 & 0xFF));
        c.V0 = 32727;
        m.WriteU16(c.A2 + 1680, (ushort)(c.V0 & 0xFFFF));
        c.V0 = 9;
        m.WriteU16(c.V1 + 2, (ushort)(c.V0 & 0xFFFF));
        m.WriteU32(c.V1 + 4, c.S0);
        c.RA = 2147803236;
        Dispatcher.Call(c, m, 2147926644);
        c.A1 = 352;
        // The pointer is read again from memory because A2 is not preserved across the previous
        // call.
        c.A0 = m.ReadU32(c.S1 - 0x6F60);
        c.A2 = 480;
        c.A0 = c.A0 + 2004;
        c.RA = 2147803256;
        Dispatcher.Call(c, m, 2147784576);
        c.V0 = m.ReadU32(c.S1 - 0x6F60);
        m.WriteU8(c.V0 + 2216, (byte)(0 & 0xFF));
        c.RA = m.ReadU32(c.SP + 548);
        c.S2 = m.ReadU32(c.SP + 544);
        c.S1 = m.ReadU32(c.SP + 540);
        c.S0 = m.ReadU32(c.SP + 536);
        c.SP += 552;
        return;
    }
}
