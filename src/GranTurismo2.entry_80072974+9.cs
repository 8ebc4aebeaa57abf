/*
 * Works on emulated CPU state: registers live in a CpuContext, memory is reached through IMemory,
 * and every call to another routine goes through Dispatcher.Call by address. entry_80072974 fills
 * a series of u16 result slots in a structure at S0, calling one helper per sub-block. It then
 * calls a callback stored at offset 4 with code 1 and loops, polling, until the code becomes 39,
 * 40 or -1. gt2_main_shared_racemenu_func4 uses the same offsets, taken from the pointer word at
 * 0x801D0000 - 27476, but calls different per-block helpers and ends by calling the offset-4
 * callback with code 2. The short wrappers each store a distinct value from 0 to 5 in the u16 at
 * offset 0 of that structure, then call 0x8007263C and 0x80072494 with zero. gt2_main_race_func1E
 * and gt2_main_race_func20 share a byte flag at 0x801D0000 - 27424.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Needs S0, S1 and SP set on entry, and pops a 32-byte frame it never pushes. V0 ends as 1 for
    /// code 39, 2 for code 40, or the incoming S2 for code -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80072974(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The byte at S0+32 becomes 1 only when both bits of 0x1010 are set in A0. For A0 = 0x1010
        // the XOR gives 0 and 0 < 1 yields 1; for A0 = 0x0010 it leaves 0x1000 and yields 0.
        c.V0 = c.A0 & 0x1010;
        c.V0 = c.V0 ^ 0x1010;
        c.V0 = (uint)(c.V0 < 1 ? 1 : 0);
        m.WriteU8(c.S0 + 32, (byte)c.V0);
        // Each helper returns in V0, but its result is stored only after the next call's arguments
        // are set, so each store writes the previous call's result.
        c.A0 = c.S0 + 52;
        c.RA = 0x8007298C;
        Dispatcher.Call(c, m, 0x8006BE64);
        // The blocks at S0+80, 232, 384 and onward up to 1600 are 152 bytes apart, and each call's
        // result lands at block start + 148. The call on S0+80 is stored at S0+228, and the one on
        // S0+232 at S0+380.
        c.A0 = c.S0 + 80;
        c.A1 = c.S1;
        c.RA = 0x80072998;
        Dispatcher.Call(c, m, 0x8006E43C);
        c.A0 = c.S0 + 232;
        c.A1 = c.S1;
        m.WriteU16(c.S0 + 228, (ushort)c.V0);
        c.RA = 0x800729A8;
        Dispatcher.Call(c, m, 0x8006E43C);
        c.A0 = c.S0 + 384;
        c.A1 = c.S1;
        m.WriteU16(c.S0 + 380, (ushort)c.V0);
        c.RA = 0x800729B8;
        Dispatcher.Call(c, m, 0x8006E43C);
        c.A0 = c.S0 + 536;
        c.A1 = c.S1;
        m.WriteU16(c.S0 + 532, (ushort)c.V0);
        c.RA = 0x800729C8;
        Dispatcher.Call(c, m, 0x8006E43C);
        // This call and the next take the fixed addresses 0x80090000 + 8132 and + 8164 instead of
        // S0 blocks; their results go to S0+2130 and S0+2132.
        c.A0 = 0x80090000;
        c.A0 = c.A0 + 8132;
        c.A1 = c.S1;
        m.WriteU16(c.S0 + 684, (ushort)c.V0);
        c.RA = 0x800729DC;
        Dispatcher.Call(c, m, 0x8006D9DC);
        c.A0 = 0x80090000;
        c.A0 = c.A0 + 8164;
        c.A1 = c.S1;
        m.WriteU16(c.S0 + 2130, (ushort)c.V0);
        c.RA = 0x800729F0;
        Dispatcher.Call(c, m, 0x8006CFC4);
        c.A0 = c.S0 + 688;
        c.A1 = c.S1;
        m.WriteU16(c.S0 + 2132, (ushort)c.V0);
        c.RA = 0x80072A00;
        Dispatcher.Call(c, m, 0x8006E43C);
        c.A0 = c.S0 + 840;
        c.A1 = c.S1;
        m.WriteU16(c.S0 + 836, (ushort)c.V0);
        c.RA = 0x80072A10;
        Dispatcher.Call(c, m, 0x8006E43C);
        c.A0 = c.S0 + 992;
        c.A1 = c.S1;
        m.WriteU16(c.S0 + 988, (ushort)c.V0);
        c.RA = 0x80072A20;
        Dispatcher.Call(c, m, 0x8006E43C);
        // The call on S0+1752 sits between the 992 and 1144 blocks. Its result goes to S0+1872,
        // after the 992 block's result is written to S0+1140.
        c.A0 = c.S0 + 1752;
        c.A1 = c.S1;
        m.WriteU16(c.S0 + 1140, (ushort)c.V0);
        c.RA = 0x80072A30;
        Dispatcher.Call(c, m, 0x80073720);
        c.A0 = c.S0 + 1144;
        c.A1 = c.S1;
        m.WriteU16(c.S0 + 1872, (ushort)c.V0);
        c.RA = 0x80072A40;
        Dispatcher.Call(c, m, 0x8006E43C);
        c.A0 = c.S0 + 1296;
        c.A1 = c.S1;
        m.WriteU16(c.S0 + 1292, (ushort)c.V0);
        c.RA = 0x80072A50;
        Dispatcher.Call(c, m, 0x8006E43C);
        c.A0 = c.S0 + 1448;
        c.A1 = c.S1;
        m.WriteU16(c.S0 + 1444, (ushort)c.V0);
        c.RA = 0x80072A60;
        Dispatcher.Call(c, m, 0x8006E43C);
        c.A0 = c.S0 + 1600;
        c.A1 = c.S1;
        m.WriteU16(c.S0 + 1596, (ushort)c.V0);
        c.RA = 0x80072A70;
        Dispatcher.Call(c, m, 0x8006E43C);
        // Calls the function pointer held at S0+4 with A0 = 1 and A1 = 0, and its V0 becomes the
        // first code the loop tests. The last block's result is stored just before the call.
        c.A0 = 1;
        c.V1 = m.ReadU32(c.S0 + 4);
        c.A1 = 0;
        m.WriteU16(c.S0 + 1748, (ushort)c.V0);
        c.RA = 0x80072A84;
        Dispatcher.Call(c, m, c.V1);
        c.A0 = c.V0;
        // Dispatches on the code in A0 using signed compares, so -1 takes the below-40 branch.
        // Codes 39 and 40 end the loop, -1 returns at once with V0 = S2, and any other value goes
        // to LA_Poll for a fresh code.
        while (true)
        {
            c.V0 = 39;
            if (c.A0 == c.V0) { c.V0 = (uint)((int)c.A0 < 40 ? 1 : 0); goto LA_Case39;}
            c.V0 = (uint)((int)c.A0 < 40 ? 1 : 0);
            if (c.V0 == 0) { c.V0 = 0xFFFFFFFF; goto LA_Check40;}
            c.V0 = 0xFFFFFFFF;
            if (c.A0 == c.V0) { c.V0 = c.S2; goto LA_Return;}
            // Any code below 40 other than -1 and 39 polls again.
            c.V0 = c.S2; goto LA_Poll;

        LA_Check40:
            c.V0 = 40;
            // Codes above 40 also poll; V1 gets S0+52 on both branches for the LA_Case40 path.
            if (c.A0 == c.V0) { c.V1 = c.S0 + 52; goto LA_Case40;}
            c.V1 = c.S0 + 52; goto LA_Poll;

        // If the signed u16 at S0+76 is already negative it is kept. Otherwise it is replaced by
        // the bitwise NOT of the u16 at S0+56: 5 becomes 0xFFFA (-6), but a source of 0x8000 or
        // more gives a non-negative result.
        LA_Case39:
            c.V1 = c.S0 + 52;
            c.V0 = (uint)(short)m.ReadU16(c.V1 + 24);
            if ((int)c.V0 < 0) { c.V0 = 0x80090000; goto LA_Case39Store;}
            c.V0 = 0x80090000;
            c.V0 = (uint)m.ReadU16(c.V1 + 4);
            c.V0 = ~(0U | c.V0);
            m.WriteU16(c.V1 + 24, (ushort)c.V0);
            c.V0 = 0x80090000;
        // The words at S0+40 and S0+44 both receive 0x80090000 - 1336 = 0x8008FAC8.
        LA_Case39Store:
            c.V0 = c.V0 - 1336;
            m.WriteU32(c.S0 + 40, c.V0);
            m.WriteU32(c.S0 + 44, c.V0);
            // 0x8006EF50 is called with A0 still holding the code. Then 0x80072494 gets -1, and S2
            // records outcome 1, which the code after the loop copies into V0.
            c.RA = 0x80072AF8;
            Dispatcher.Call(c, m, 0x8006EF50);
            c.A0 = 0xFFFFFFFF;
            c.RA = 0x80072B00;
            Dispatcher.Call(c, m, 0x80072494);
            c.S2 = 1;
            break;

        // Same steps as LA_Case39, except that S2 ends as 2.
        LA_Case40:
            c.V0 = (uint)(short)m.ReadU16(c.V1 + 24);
            if ((int)c.V0 < 0) { c.V0 = 0x80090000; goto LA_Case40Store;}
            c.V0 = 0x80090000;
            c.V0 = (uint)m.ReadU16(c.V1 + 4);
            c.V0 = ~(0U | c.V0);
            m.WriteU16(c.V1 + 24, (ushort)c.V0);
            c.V0 = 0x80090000;
        LA_Case40Store:
            c.V0 = c.V0 - 1336;
            m.WriteU32(c.S0 + 40, c.V0);
            m.WriteU32(c.S0 + 44, c.V0);
            c.RA = 0x80072B3C;
            Dispatcher.Call(c, m, 0x8006EF50);
            c.A0 = 0xFFFFFFFF;
            c.RA = 0x80072B44;
            Dispatcher.Call(c, m, 0x80072494);
            c.S2 = 2;
            break;

        // Passes the current code to 0x80072494, takes its V0 as the next code, and services
        // interrupts through Irq.Poll before testing again. The loop has no bound, so it ends only
        // when 39, 40 or -1 comes back.
        LA_Poll:
            c.RA = 0x80072B54;
            Dispatcher.Call(c, m, 0x80072494);
            c.A0 = c.V0;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.V0 = c.S2;

    // Restores RA, S2, S1 and S0 from offsets 28 down to 16 and pops 32 bytes, leaving V0 as the
    // result.
    LA_Return:
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Keeps its A0 argument in S2 and passes it as A1 to most helpers below. It builds a local
    /// record at SP+24 and two words at SP+56 and SP+60, reads through the global structure held in
    /// S1, and ends by calling that structure's offset-4 callback with A0 = 2. The 88-byte frame
    /// saves S0 to S3 and RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenu_func4(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 88;
        m.WriteU32(c.SP + 72, c.S2);
        c.S2 = c.A0;
        // 0x02420000 | 0x362A gives 0x0242362A, stored at SP+60 next to 0x02000000 at SP+56; both
        // are passed by address to 0x8006B548 on the flag-set path.
        c.V1 = 0x2420000;
        c.V1 = c.V1 | 0x362A;
        c.V0 = 0x801D0000;
        m.WriteU32(c.SP + 68, c.S1);
        c.S1 = m.ReadU32(c.V0 - 27476);
        c.A0 = c.SP + 24;
        m.WriteU32(c.SP + 80, c.RA);
        m.WriteU32(c.SP + 76, c.S3);
        m.WriteU32(c.SP + 64, c.S0);
        // The record at SP+24 is first set up by 0x8006AC68 from the signed u16 at S1+48. It is
        // then passed to 0x8007DA80 with the address 0x801D0000 - 27452.
        c.A1 = (uint)(short)m.ReadU16(c.S1 + 48);
        c.V0 = 0x2000000;
        m.WriteU32(c.SP + 56, c.V0);
        m.WriteU32(c.SP + 60, c.V1);
        c.RA = 0x80072BBC;
        Dispatcher.Call(c, m, 0x8006AC68);
        c.A0 = c.SP + 24;
        c.A1 = 0x801D0000;
        c.A1 = c.A1 - 27452;
        c.RA = 0x80072BCC;
        Dispatcher.Call(c, m, 0x8007DA80);
        // 0xFF9FFFFF clears bits 21 and 22 of the word at record+12, then 0x00200000 sets bit 21,
        // so those bits always end as 01; for example, 0x00600000 becomes 0x00200000.
        c.A1 = 0xFF9F0000;
        c.A1 = c.A1 | 0xFFFF;
        c.A0 = 0x25C0000;
        c.A0 = c.A0 | 0x5248;
        c.S0 = c.SP + 24;
        c.V1 = m.ReadU32(c.S0 + 12);
        c.V0 = 1;
        // The record also gets byte 1 at +28, the argument at +16 and 0x025C5248 at +20.
        m.WriteU8(c.S0 + 28, (byte)c.V0);
        c.V0 = 0x200000;
        m.WriteU32(c.S0 + 16, c.S2);
        m.WriteU32(c.S0 + 20, c.A0);
        c.V1 = c.V1 & c.A1;
        c.V1 = c.V1 | c.V0;
        c.V0 = 0x801D0000;
        m.WriteU32(c.S0 + 12, c.V1);
        // The byte at 0x801D0000 - 26400 picks the path. Zero calls 0x8006EE08 on the argument;
        // nonzero calls 0x8006ADB4 on the local record. The same test is repeated further down.
        c.V0 = (uint)m.ReadU8(c.V0 - 26400);
        if (c.V0 != 0) { c.S3 = 1; goto LA_8021E308;}
        c.S3 = 1;
        c.S0 = 0x800000;
        c.S0 = c.S0 | 0x8080;
        c.A0 = c.S2;
        c.A2 = 176;
        // Stack arguments at SP+16 and SP+20 are 1 and 0x808080. The two calls differ only in the
        // word read from S1+40 or S1+44 and in A3, 198 versus 234.
        m.WriteU32(c.SP + 16, c.S3);
        m.WriteU32(c.SP + 20, c.S0);
        c.A1 = m.ReadU32(c.S1 + 40);
        c.A3 = 198;
        c.RA = 0x80072C3C;
        Dispatcher.Call(c, m, 0x8006EE08);
        c.A0 = c.S2;
        c.A2 = 176;
        m.WriteU32(c.SP + 16, c.S3);
        m.WriteU32(c.SP + 20, c.S0);
        c.A1 = m.ReadU32(c.S1 + 44);
        c.A3 = 234;
        c.RA = 0x80072C58;
        Dispatcher.Call(c, m, 0x8006EE08);
        goto LA_8021E338;
    // Here A0 is the local record, because S0 still holds SP+24. Only SP+16 is written, and A3 is
    // 214 and 250, each 16 higher than on the other path.
    LA_8021E308:
        c.A0 = c.S0;
        c.A2 = 176;
        m.WriteU32(c.SP + 16, c.S3);
        c.A1 = m.ReadU32(c.S1 + 40);
        c.A3 = 214;
        c.RA = 0x80072C78;
        Dispatcher.Call(c, m, 0x8006ADB4);
        c.A0 = c.S0;
        c.A2 = 176;
        m.WriteU32(c.SP + 16, c.S3);
        c.A1 = m.ReadU32(c.S1 + 44);
        c.A3 = 250;
        c.RA = 0x80072C90;
        Dispatcher.Call(c, m, 0x8006ADB4);
    LA_8021E338:
        c.A0 = c.S1 + 52;
        c.RA = 0x80072C98;
        Dispatcher.Call(c, m, 0x8006BEB4);
        c.V1 = c.V0;
        if (c.V1 == 0) { c.V0 = 0x801D0000; goto LA_8021E434;}
        c.V0 = 0x801D0000;
        c.V0 = (uint)m.ReadU8(c.V0 - 26400);
        if (c.V0 != 0) { c.A0 = c.SP + 56; goto LA_8021E3E4;}
        c.A0 = c.SP + 56;
        // The value is copied into the low three bytes of the word at SP+20, so V1 = 0x40 gives
        // 0x404040. A1 is read from the table at 0x80090000 + 8628, indexed by the signed u16 at
        // S1+16 times 4; index 3 reads offset 12.
        c.A0 = c.S2;
        c.A2 = 28;
        c.V0 = c.V1 << 8;
        c.V0 = c.V1 | c.V0;
        c.V1 = c.V1 << 16;
        c.A1 = (uint)(short)m.ReadU16(c.S1 + 16);
        c.V0 = c.V0 | c.V1;
        m.WriteU32(c.SP + 20, c.V0);
        c.V0 = 0x80090000;
        c.V0 = c.V0 + 8628;
        m.WriteU32(c.SP + 16, 0);
        c.A1 = c.A1 << 2;
        c.A1 = c.A1 + c.V0;
        c.A1 = m.ReadU32(c.A1);
        c.A3 = 102;
        c.RA = 0x80072CF4;
        Dispatcher.Call(c, m, 0x8006EE08);
        c.A0 = c.S1 + 52;
        goto LA_8021E42C;
    // 0x8006B548 takes SP+56, SP+60, the value and 128, and its result replaces record+20. Then
    // 0x8006AC90 is called with the same table entry, A2 = 28, A3 = 126 and stack argument 1.
    LA_8021E3E4:
        c.A1 = c.SP + 60;
        c.A2 = c.V1;
        c.A3 = 128;
        c.RA = 0x80072D0C;
        Dispatcher.Call(c, m, 0x8006B548);
        c.A0 = c.SP + 24;
        c.A2 = 28;
        m.WriteU32(c.A0 + 20, c.V0);
        c.V1 = (uint)(short)m.ReadU16(c.S1 + 16);
        c.V0 = 1;
        m.WriteU32(c.SP + 16, c.V0);
        c.V0 = 0x80090000;
        c.V0 = c.V0 + 8628;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.A1 = m.ReadU32(c.V1);
        c.A3 = 126;
        c.RA = 0x80072D40;
        Dispatcher.Call(c, m, 0x8006AC90);
        c.A0 = c.S1 + 52;
    // Both nonzero-value paths join here with A0 = S1+52.
    LA_8021E42C:
        c.A1 = c.S2;
        c.A2 = 24;
        c.A3 = 110;
        c.RA = 0x80072D54;
        Dispatcher.Call(c, m, 0x8006BEF4);
        c.A0 = c.S2;
        c.A1 = 544;
        c.RA = 0x80072D60;
        Dispatcher.Call(c, m, 0x8007DA44);
    LA_8021E434:
        c.A0 = c.S1 + 80;
        c.A1 = c.S2;
        c.A2 = c.SP + 24;
        c.RA = 0x80072D70;
        Dispatcher.Call(c, m, 0x8006E5B8);
        c.A0 = c.S1 + 232;
        c.A1 = c.S2;
        c.A2 = c.SP + 24;
        c.RA = 0x80072D80;
        Dispatcher.Call(c, m, 0x8006E5B8);
        c.A0 = c.S1 + 384;
        c.A1 = c.S2;
        c.A2 = c.SP + 24;
        c.RA = 0x80072D90;
        Dispatcher.Call(c, m, 0x8006E5B8);
        c.A0 = c.S1 + 536;
        c.A1 = c.S2;
        c.A2 = c.SP + 24;
        c.RA = 0x80072DA0;
        Dispatcher.Call(c, m, 0x8006E5B8);
        c.A0 = 0x80090000;
        c.A0 = c.A0 + 8132;
        c.A1 = c.S2;
        c.A2 = c.SP + 24;
        c.RA = 0x80072DB4;
        Dispatcher.Call(c, m, 0x8006DAF8);
        c.A0 = c.S2;
        c.A1 = 32;
        c.RA = 0x80072DC0;
        Dispatcher.Call(c, m, 0x8007DA44);
        c.A0 = 0x80090000;
        c.A0 = c.A0 + 8164;
        c.A1 = c.S2;
        c.RA = 0x80072DD0;
        Dispatcher.Call(c, m, 0x8006D50C);
        c.A0 = c.S1 + 688;
        c.A1 = c.S2;
        c.A2 = c.SP + 24;
        c.RA = 0x80072DE0;
        Dispatcher.Call(c, m, 0x8006E5B8);
        c.A0 = c.S1 + 840;
        c.A1 = c.S2;
        c.A2 = c.SP + 24;
        c.RA = 0x80072DF0;
        Dispatcher.Call(c, m, 0x8006E5B8);
        c.A0 = c.S1 + 992;
        c.A1 = c.S2;
        c.A2 = c.SP + 24;
        c.RA = 0x80072E00;
        Dispatcher.Call(c, m, 0x8006E5B8);
        c.A0 = c.S1 + 1144;
        c.A1 = c.S2;
        c.A2 = c.SP + 24;
        c.RA = 0x80072E10;
        Dispatcher.Call(c, m, 0x8006E5B8);
        c.A0 = c.S1 + 1296;
        c.A1 = c.S2;
        c.A2 = c.SP + 24;
        c.RA = 0x80072E20;
        Dispatcher.Call(c, m, 0x8006E5B8);
        c.A0 = c.S1 + 1448;
        c.A1 = c.S2;
        c.A2 = c.SP + 24;
        c.RA = 0x80072E30;
        Dispatcher.Call(c, m, 0x8006E5B8);
        c.A0 = c.S1 + 1600;
        c.A1 = c.S2;
        c.A2 = c.SP + 24;
        c.RA = 0x80072E40;
        Dispatcher.Call(c, m, 0x8006E5B8);
        c.A0 = c.S1 + 1752;
        c.A1 = c.S2;
        c.RA = 0x80072E4C;
        Dispatcher.Call(c, m, 0x80073AFC);
        // Calls the callback at S1+4 with A0 = 2 and A1 = the argument, then restores the five
        // saved registers.
        c.A0 = 2;
        c.V0 = m.ReadU32(c.S1 + 4);
        c.A1 = c.S2;
        c.RA = 0x80072E60;
        Dispatcher.Call(c, m, c.V0);
        c.RA = m.ReadU32(c.SP + 80);
        c.S3 = m.ReadU32(c.SP + 76);
        c.S2 = m.ReadU32(c.SP + 72);
        c.S1 = m.ReadU32(c.SP + 68);
        c.S0 = m.ReadU32(c.SP + 64);
        c.SP = c.SP + 88;
    }

    /// <summary>
    /// Zeroes the u16 at offset 0 of the global structure, then calls 0x800724F8, 0x8007263C and
    /// 0x80072494 with A0 = 0, in that order.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func16(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.V0 = 0x801D0000;
        c.V0 = m.ReadU32(c.V0 - 27476);
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.RA);
        m.WriteU16(c.V0, (ushort)0);
        c.RA = 0x80072E94;
        Dispatcher.Call(c, m, 0x800724F8);
        c.RA = 0x80072E9C;
        Dispatcher.Call(c, m, 0x8007263C);
        c.A0 = 0;
        c.RA = 0x80072EA4;
        Dispatcher.Call(c, m, 0x80072494);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Same as gt2_main_race_func16, except that 0x80072598 is called in place of 0x800724F8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func17(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.V0 = 0x801D0000;
        c.V0 = m.ReadU32(c.V0 - 27476);
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.RA);
        m.WriteU16(c.V0, (ushort)0);
        c.RA = 0x80072ECC;
        Dispatcher.Call(c, m, 0x80072598);
        c.RA = 0x80072ED4;
        Dispatcher.Call(c, m, 0x8007263C);
        c.A0 = 0;
        c.RA = 0x80072EDC;
        Dispatcher.Call(c, m, 0x80072494);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Stores 1 in the u16 at offset 0 of the global structure, then calls 0x8007263C and
    /// 0x80072494 with zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_menu_func9(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 24;
        c.V0 = 0x801D0000;
        c.V1 = m.ReadU32(c.V0 - 27476);
        c.V0 = 1;
        m.WriteU32(c.SP + 16, c.RA);
        m.WriteU16(c.V1, (ushort)c.V0);
        c.RA = 0x80072F08;
        Dispatcher.Call(c, m, 0x8007263C);
        c.A0 = 0;
        c.RA = 0x80072F10;
        Dispatcher.Call(c, m, 0x80072494);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Identical to gt2_main_menu_func9, except that the stored value is 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_menu_funcA(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 24;
        c.V0 = 0x801D0000;
        c.V1 = m.ReadU32(c.V0 - 27476);
        c.V0 = 2;
        m.WriteU32(c.SP + 16, c.RA);
        m.WriteU16(c.V1, (ushort)c.V0);
        c.RA = 0x80072F3C;
        Dispatcher.Call(c, m, 0x8007263C);
        c.A0 = 0;
        c.RA = 0x80072F44;
        Dispatcher.Call(c, m, 0x80072494);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Stores 3 and makes the same two calls, then clears the byte at 0x801D0000 - 27424. After it
    /// returns, gt2_main_race_func20 reports 0 until something sets that byte again.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func1E(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 24;
        c.V0 = 0x801D0000;
        c.V1 = m.ReadU32(c.V0 - 27476);
        c.V0 = 3;
        m.WriteU32(c.SP + 16, c.RA);
        m.WriteU16(c.V1, (ushort)c.V0);
        c.RA = 0x80072F70;
        Dispatcher.Call(c, m, 0x8007263C);
        c.A0 = 0;
        c.RA = 0x80072F78;
        Dispatcher.Call(c, m, 0x80072494);
        c.RA = m.ReadU32(c.SP + 16);
        c.V0 = 0x801D0000;
        m.WriteU8(c.V0 - 27424, (byte)0);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Leaf with no frame: V0 becomes 1 when the byte at 0x801D0000 - 27424 is nonzero. The byte is
    /// sign-extended, but the unsigned compare still gives 1 for negative bytes; 0x80 becomes
    /// 0xFFFFFF80.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func20(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.V0 = 0x801D0000;
        c.V0 = (uint)(sbyte)m.ReadU8(c.V0 - 27424);
        c.V0 = (uint)(0U < c.V0 ? 1 : 0);
    }

    /// <summary>
    /// Stores a buffer address in the word at S1 + 0x8000 + 9896, which is S1 + 42664. It passes
    /// that address to 0x8006A038, then to 0x8006A214 as both A0 and A1 with A2 = 0x8000. Finally
    /// it stores 4 in the u16 at offset 0 and calls 0x8007263C and 0x80072494 with zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenu_func3(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 32;
        c.V0 = 0x801D0000;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = m.ReadU32(c.V0 - 27476);
        c.V0 = 0x8000;
        m.WriteU32(c.SP + 24, c.RA);
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.S1 + c.V0;
        c.V0 = c.S1 + 9892;
        // A nonzero A0 overrides the default S1 + 9892: the default is written first and then
        // overwritten, so the word ends as A0. A zero A0 keeps the default.
        if (c.A0 == 0) { goto LA_8021E85C;}
        m.WriteU32(c.S0 + 9896, c.V0);
        m.WriteU32(c.S0 + 9896, c.A0);
        goto LA_8021E864;
    LA_8021E85C:
        m.WriteU32(c.S0 + 9896, c.V0);
    // The word is re-read from memory, so both branches pass the same stored value to the calls.
    LA_8021E864:
        c.A0 = m.ReadU32(c.S0 + 9896);
        c.RA = 0x80072FD8;
        Dispatcher.Call(c, m, 0x8006A038);
        c.A0 = m.ReadU32(c.S0 + 9896);
        c.A2 = 0x8000;
        c.A1 = c.A0;
        c.RA = 0x80072FE8;
        Dispatcher.Call(c, m, 0x8006A214);
        c.V0 = 4;
        m.WriteU16(c.S1, (ushort)c.V0);
        c.RA = 0x80072FF4;
        Dispatcher.Call(c, m, 0x8007263C);
        c.A0 = 0;
        c.RA = 0x80072FFC;
        Dispatcher.Call(c, m, 0x80072494);
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Chooses the buffer the same way as gt2_main_shared_racemenu_func3, but calls only 0x8006A038
    /// on it and stores state value 5.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_menu_funcB(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 24;
        c.V0 = 0x801D0000;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = m.ReadU32(c.V0 - 27476);
        c.V0 = 0x8000;
        m.WriteU32(c.SP + 20, c.RA);
        c.V1 = c.S0 + c.V0;
        c.V0 = c.S0 + 9892;
        if (c.A0 == 0) { goto LA_8021E8FC;}
        m.WriteU32(c.V1 + 9896, c.V0);
        m.WriteU32(c.V1 + 9896, c.A0);
        goto LA_8021E904;
    LA_8021E8FC:
        m.WriteU32(c.V1 + 9896, c.V0);
    LA_8021E904:
        c.A0 = m.ReadU32(c.V1 + 9896);
        c.RA = 0x80073048;
        Dispatcher.Call(c, m, 0x8006A038);
        c.V0 = 5;
        m.WriteU16(c.S0, (ushort)c.V0);
        c.RA = 0x80073054;
        Dispatcher.Call(c, m, 0x8007263C);
        c.A0 = 0;
        c.RA = 0x8007305C;
        Dispatcher.Call(c, m, 0x80072494);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
}
