using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// There is no prologue here. It runs inside a 376-byte frame set up before entry, reads the
    /// caller's area above that frame (SP+380, SP+392), and pops the frame at the end, restoring
    /// the registers saved at SP+336..372.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8006A814(CpuContext c, IMemory m)
    {
        c.V0 = 2149515264u; // lui 0x801F
        c.A1 = c.V0 - 477u; // addiu 0xFE23
        c.A0 = c.SP + 304u; // addiu 0x130
        c.A2 = 72u; // addiu 0x48
        c.T0 = m.ReadU32(c.SP + 392u);
        c.V0 = c.S6 + 14u; // addiu 0xE
        // The fifth argument goes in the outgoing slot SP+16. It is rewritten before each
        // 0x8006A3FC call because the calls take different values (S6+14, S6+38, S6+14).
        m.WriteU32(c.SP + 16u, c.V0);
        c.A3 = c.T0 - 122u; // addiu 0xFF86
        c.RA = 2147919928u; // jal 0x8006A3FC returns_to=0x8006A838
        Dispatcher.Call(c, m, 2147918844u); // wrap 0x8006A3FC
        c.V1 = (uint)m.ReadU8(c.S7 + 65u);
        c.V0 = 3u; // addiu 0x3
        // A byte of 3 at S7+65 selects the table path. Any other value converts the word at S7+68
        // through 0x80060EB4 and 0x80060E94 instead. Both paths fill the buffer at SP+48.
        if (c.V1 == c.V0)
        {
            c.V0 = m.ReadU32(c.S7 + 68u);
            // The upper 16 bits of the word at S7+68 index 4-byte entries at 0x80091E80, and the
            // low byte goes on in A2. Example: 0x00040012 reads the entry at 0x80091E90 with A2 =
            // 0x12.
            c.A1 = c.V0 >> 16;
            c.A2 = c.V0 & 255u; // andi 0xFF
            c.V0 = (uint)(c.A1 < 6u ? 1 : 0);
            if (c.V0 != 0u) // bnez
            {
                c.V1 = 2148073472u; // lui 0x8009
            }
            else
            {
                c.V1 = 2148073472u; // lui 0x8009
                // An index of 6 or more falls back to entry 0.
                c.A1 = 0u;
            }
            // delay_slot
            c.V1 = c.V1 + 7808u; // addiu 0x1E80
            c.V0 = c.A1 << 2;
            c.V0 = c.V0 + c.V1;
            c.A1 = m.ReadU32(c.V0);
            c.A0 = c.SP + 48u; // addiu 0x30
            c.RA = 2147920000u; // jal 0x8008CF34 returns_to=0x8006A880
            Dispatcher.Call(c, m, 2148060980u); // wrap 0x8008CF34
            c.S1 = c.SP + 304u; // addiu 0x130
        }
        else
        {
            c.A0 = m.ReadU32(c.S7 + 68u);
            c.RA = 2147920020u; // jal 0x80060EB4 returns_to=0x8006A894
            Dispatcher.Call(c, m, 2147880628u); // wrap 0x80060EB4
            c.A0 = c.V0;
            c.RA = 2147920028u; // jal 0x80060E94 returns_to=0x8006A89C
            Dispatcher.Call(c, m, 2147880596u); // wrap 0x80060E94
            // 0x80060E94 returns an address; the word stored there, not the address itself, is
            // passed on.
            c.A1 = m.ReadU32(c.V0);
            c.A0 = c.SP + 48u; // addiu 0x30
            c.RA = 2147920040u; // jal 0x8008CEDC returns_to=0x8006A8A8
            Dispatcher.Call(c, m, 2148060892u); // wrap 0x8008CEDC
            c.S1 = c.SP + 304u; // addiu 0x130
        }
        // S1 keeps SP+304 across calls so both later 0x8006A3FC calls get the same first argument.
        c.A0 = c.S1; // move
        c.S0 = c.SP + 48u; // addiu 0x30
        c.A1 = c.S0; // move
        c.A2 = 172u; // addiu 0xAC
        c.T0 = m.ReadU32(c.SP + 392u);
        c.V0 = c.S6 + 38u; // addiu 0x26
        m.WriteU32(c.SP + 16u, c.V0);
        c.A3 = c.T0 - 122u; // addiu 0xFF86
        c.RA = 2147920080u; // jal 0x8006A3FC returns_to=0x8006A8D0
        Dispatcher.Call(c, m, 2147918844u); // wrap 0x8006A3FC
        c.A0 = c.S7; // move
        c.A1 = c.S0; // move
        c.RA = 2147920092u; // jal 0x80069048 returns_to=0x8006A8DC
        Dispatcher.Call(c, m, 2147913800u); // wrap 0x80069048
        c.A0 = c.S1; // move
        c.A1 = c.S0; // move
        c.A2 = 148u; // addiu 0x94
        c.T0 = m.ReadU32(c.SP + 392u);
        c.V0 = c.S6 + 14u; // addiu 0xE
        m.WriteU32(c.SP + 16u, c.V0);
        c.A3 = c.T0 - 32u; // addiu 0xFFE0
        c.RA = 2147920124u; // jal 0x8006A3FC returns_to=0x8006A8FC
        Dispatcher.Call(c, m, 2147918844u); // wrap 0x8006A3FC
        c.A0 = c.S5 + 16u; // addiu 0x10
        c.S0 = 2148073472u; // lui 0x8009
        c.S0 = c.S0 + 7804u;
        c.A1 = c.S0; // move
        c.A2 = c.S4; // move
        c.A3 = 128u; // addiu 0x80
        c.RA = 2147920344u; // jal 0x8006B548 returns_to=0x8006A9D8
        Dispatcher.Call(c, m, 2147923272u); // wrap 0x8006B548
        c.A0 = c.SP + 328u; // addiu 0x148
        c.A1 = c.S0; // move
        c.A2 = 96u; // addiu 0x60
        c.A3 = 128u; // addiu 0x80
        // The first 0x8006B548 result is stored at SP+328 before the second call, whose first
        // argument is that address. It is reloaded below into the record.
        m.WriteU32(c.SP + 328u, c.V0);
        c.RA = 2147920368u; // jal 0x8006B548 returns_to=0x8006A9F0
        Dispatcher.Call(c, m, 2147923272u); // wrap 0x8006B548
        c.A0 = m.ReadU32(c.SP + 380u);
        c.T0 = m.ReadU32(c.SP + 392u);
        c.A2 = m.ReadU32(c.SP + 328u);
        c.A1 = c.SP + 32u; // addiu 0x20
        m.WriteU32(c.SP + 44u, c.V0);
        c.V1 = c.T0 - 144u; // addiu 0xFF70
        // Record at SP+32 for 0x8006B77C: halfwords T0-144, S6-42, 288 and 84, then the two
        // 0x8006B548 results at SP+40 and SP+44.
        m.WriteU16(c.SP + 32u, (ushort)c.V1);
        c.V1 = c.S6 - 42u; // addiu 0xFFD6
        m.WriteU16(c.SP + 34u, (ushort)c.V1);
        c.V1 = 288u; // addiu 0x120
        m.WriteU16(c.SP + 36u, (ushort)c.V1);
        c.V1 = 84u; // addiu 0x54
        m.WriteU16(c.SP + 38u, (ushort)c.V1);
        m.WriteU32(c.SP + 40u, c.A2);
        c.RA = 2147920428u; // jal 0x8006B77C returns_to=0x8006AA2C
        Dispatcher.Call(c, m, 2147923836u); // wrap 0x8006B77C
        c.A0 = m.ReadU32(c.SP + 380u);
        c.A1 = 544u; // addiu 0x220
        c.RA = 2147920440u; // jal 0x8007DA44 returns_to=0x8006AA38
        Dispatcher.Call(c, m, 2147998276u); // wrap 0x8007DA44
        c.RA = m.ReadU32(c.SP + 372u);
        c.FP = m.ReadU32(c.SP + 368u);
        c.S7 = m.ReadU32(c.SP + 364u);
        c.S6 = m.ReadU32(c.SP + 360u);
        c.S5 = m.ReadU32(c.SP + 356u);
        c.S4 = m.ReadU32(c.SP + 352u);
        c.S3 = m.ReadU32(c.SP + 348u);
        c.S2 = m.ReadU32(c.SP + 344u);
        c.S1 = m.ReadU32(c.SP + 340u);
        c.S0 = m.ReadU32(c.SP + 336u);
        c.SP = c.SP + 376u; // addiu 0x178
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func53(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 72u; // addiu 0xFFB8
        c.V1 = m.ReadU32(c.SP + 88u);
        m.WriteU32(c.SP + 52u, c.S5);
        c.S5 = c.A0; // move
        m.WriteU32(c.SP + 60u, c.S7);
        c.S7 = c.A1; // move
        m.WriteU32(c.SP + 64u, c.FP);
        c.FP = m.ReadU32(c.SP + 92u);
        c.V0 = 128u; // addiu 0x80
        m.WriteU32(c.SP + 56u, c.S6);
        m.WriteU32(c.SP + 80u, c.A2);
        // S6 and S3 are the incoming A2 - 128 and A3 - 4. The originals stay at SP+80 and SP+84
        // for the last record.
        c.S6 = c.A2 - 128u; // addiu 0xFF80
        m.WriteU32(c.SP + 44u, c.S3);
        m.WriteU32(c.SP + 84u, c.A3);
        c.S3 = c.A3 - 4u; // addiu 0xFFFC
        m.WriteU32(c.SP + 68u, c.RA);
        m.WriteU32(c.SP + 48u, c.S4);
        m.WriteU32(c.SP + 40u, c.S2);
        m.WriteU32(c.SP + 36u, c.S1);
        // S4 = 128 - fifth stack argument, floored at 0. It is passed as A2, with A3 = 128, to
        // every 0x8006B548 call here. Example: 32 gives 96; 200 would give -72 and becomes 0.
        c.S4 = c.V0 - c.V1; // subu
        if ((int)c.S4 >= 0) // bgez
        {
            m.WriteU32(c.SP + 32u, c.S0);
        }
        else
        {
            m.WriteU32(c.SP + 32u, c.S0);
            c.S4 = 0u; // move
        }
        c.S0 = (uint)(short)m.ReadU16(c.S5 + 2u);
        c.V0 = (uint)(short)m.ReadU16(c.S5);
        // S0 becomes ((halfword at S5+2) - sixth stack argument) << 8, divided signed by the
        // halfword at S5, so the ratio is in 1/256 units. Example: 300, 100 and 400 give (200 <<
        // 8) / 400 = 128.
        c.S0 = c.S0 - c.FP; // subu
        c.S0 = c.S0 << 8;
        if (c.V0 != 0u)
        {
            // MIPS gives LO = 0x80000000 and HI = 0 for int.MinValue / -1, but C# int division
            // throws OverflowException there, so this case is set by hand.
            if (c.S0 == 2147483648u && c.V0 == uint.MaxValue)
            {
                c.LO = 2147483648u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.S0 / (int)c.V0);
                c.HI = (uint)((int)c.S0 % (int)c.V0);
            }
        }
        c.S0 = c.LO;
        c.S2 = 2148073472u; // lui 0x8009
        c.S2 = c.S2 + 7832u;
        c.A0 = c.S2; // move
        c.S1 = 2148073472u; // lui 0x8009
        c.S1 = c.S1 + 7804u;
        c.A1 = c.S1; // move
        c.A2 = c.S4; // move
        c.A3 = 128u; // addiu 0x80
        c.T0 = 8u; // addiu 0x8
        // Record at SP+16 holds four halfwords at +0..+6, then two words at +8 and +12 taken from
        // 0x8006B548 results. It is passed to 0x8006B6E4 by address.
        m.WriteU16(c.SP + 16u, (ushort)c.S6);
        m.WriteU16(c.SP + 18u, (ushort)c.S3);
        m.WriteU16(c.SP + 22u, (ushort)c.T0);
        m.WriteU16(c.SP + 20u, (ushort)c.S0);
        c.RA = 2147920660u; // jal 0x8006B548 returns_to=0x8006AB14
        Dispatcher.Call(c, m, 2147923272u); // wrap 0x8006B548
        c.A0 = 2148073472u; // lui 0x8009
        c.A0 = c.A0 + 7840u;
        c.A1 = c.S1; // move
        c.A2 = c.S4; // move
        c.A3 = 128u; // addiu 0x80
        m.WriteU32(c.SP + 24u, c.V0);
        c.RA = 2147920688u; // jal 0x8006B548 returns_to=0x8006AB30
        Dispatcher.Call(c, m, 2147923272u); // wrap 0x8006B548
        c.A0 = c.S7; // move
        c.A1 = c.SP + 16u; // addiu 0x10
        m.WriteU32(c.SP + 28u, c.V0);
        c.RA = 2147920704u; // jal 0x8006B6E4 returns_to=0x8006AB40
        Dispatcher.Call(c, m, 2147923684u); // wrap 0x8006B6E4
        c.V0 = c.S6 + c.S0; // addu
        // Only SP+16, SP+20 and the two words are rewritten for the second call. The halfwords at
        // SP+18 and SP+22 keep the first call's values.
        m.WriteU16(c.SP + 16u, (ushort)c.V0);
        c.V0 = (uint)(short)m.ReadU16(c.S5 + 2u);
        c.V1 = m.ReadU32(c.SP + 96u);
        // The same ratio with the seventh stack argument added before the shift; subtracting S0
        // below leaves the second piece's length. Example: 300, 100, 400 and a seventh argument of
        // 100 give (300 << 8) / 400 = 192, so 192 - 128 = 64, placed at S6 + 128.
        c.V0 = c.V0 - c.FP; // subu
        c.V0 = c.V0 + c.V1; // addu
        c.V1 = (uint)(short)m.ReadU16(c.S5);
        c.V0 = c.V0 << 8;
        if (c.V1 != 0u)
        {
            // Same int.MinValue / -1 case as above, kept out of C# division, which would throw.
            if (c.V0 == 2147483648u && c.V1 == uint.MaxValue)
            {
                c.LO = 2147483648u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        c.V0 = c.LO;
        c.A0 = 2148073472u; // lui 0x8009
        c.A0 = c.A0 + 7836u;
        c.A1 = c.S1; // move
        c.A2 = c.S4; // move
        c.A3 = 128u; // addiu 0x80
        c.V0 = c.V0 - c.S0; // subu
        m.WriteU16(c.SP + 20u, (ushort)c.V0);
        c.RA = 2147920776u; // jal 0x8006B548 returns_to=0x8006AB88
        Dispatcher.Call(c, m, 2147923272u); // wrap 0x8006B548
        c.A0 = c.S2; // move
        c.A1 = c.S1; // move
        c.A2 = c.S4; // move
        c.A3 = 128u; // addiu 0x80
        m.WriteU32(c.SP + 24u, c.V0);
        c.RA = 2147920800u; // jal 0x8006B548 returns_to=0x8006ABA0
        Dispatcher.Call(c, m, 2147923272u); // wrap 0x8006B548
        c.A0 = c.S7; // move
        c.A1 = c.SP + 16u; // addiu 0x10
        m.WriteU32(c.SP + 28u, c.V0);
        c.RA = 2147920816u; // jal 0x8006B6E4 returns_to=0x8006ABB0
        Dispatcher.Call(c, m, 2147923684u); // wrap 0x8006B6E4
        c.A0 = c.S7; // move
        c.A1 = 544u; // addiu 0x220
        c.RA = 2147920828u; // jal 0x8007DA44 returns_to=0x8006ABBC
        Dispatcher.Call(c, m, 2147998276u); // wrap 0x8007DA44
        c.A0 = c.S7; // move
        c.A1 = 0u; // move
        c.RA = 2147920840u; // jal 0x8007D024 returns_to=0x8006ABC8
        Dispatcher.Call(c, m, 2147995684u); // wrap 0x8007D024
        c.V1 = c.V0; // move
        c.A0 = 2148073472u; // lui 0x8009
        c.A0 = c.A0 + 7844u;
        c.A1 = c.S1; // move
        c.A2 = c.S4; // move
        c.A3 = 128u; // addiu 0x80
        c.V0 = 256u; // addiu 0x100
        c.T0 = 8u; // addiu 0x8
        // 0x8007D024 returns an address, and four halfwords are written there: S6, S3, 256, 8.
        m.WriteU16(c.V1, (ushort)c.S6);
        m.WriteU16(c.V1 + 4u, (ushort)c.V0);
        m.WriteU16(c.V1 + 2u, (ushort)c.S3);
        m.WriteU16(c.V1 + 6u, (ushort)c.T0);
        c.RA = 2147920892u; // jal 0x8006B548 returns_to=0x8006ABFC
        Dispatcher.Call(c, m, 2147923272u); // wrap 0x8006B548
        c.A0 = c.S7; // move
        c.A1 = c.V0; // move
        c.RA = 2147920904u; // jal 0x8007D024 returns_to=0x8006AC08
        Dispatcher.Call(c, m, 2147995684u); // wrap 0x8007D024
        c.T0 = m.ReadU32(c.SP + 80u);
        c.V1 = c.V0; // move
        // The second record is A2 - 129, A3 - 6, 258, 12. Read as position and size, it reaches
        // one unit past the first record on each side horizontally and two vertically. Example: A2
        // = 160 and A3 = 120 give 32,116,256,8 and 31,114,258,12.
        c.V0 = c.T0 - 129u; // addiu 0xFF7F
        m.WriteU16(c.V1, (ushort)c.V0);
        c.V0 = 258u; // addiu 0x102
        m.WriteU16(c.V1 + 4u, (ushort)c.V0);
        c.T0 = m.ReadU32(c.SP + 84u);
        c.V0 = c.T0 - 6u; // addiu 0xFFFA
        m.WriteU16(c.V1 + 2u, (ushort)c.V0);
        c.V0 = 12u; // addiu 0xC
        m.WriteU16(c.V1 + 6u, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 68u);
        c.FP = m.ReadU32(c.SP + 64u);
        c.S7 = m.ReadU32(c.SP + 60u);
        c.S6 = m.ReadU32(c.SP + 56u);
        c.S5 = m.ReadU32(c.SP + 52u);
        c.S4 = m.ReadU32(c.SP + 48u);
        c.S3 = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 72u; // addiu 0x48
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func16_140(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u; // addiu 0xFFE8
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 20u, c.RA);
        c.S0 = c.A0; // move
        c.RA = 2147921020u; // jal 0x8007DC40 returns_to=0x8006AC7C
        Dispatcher.Call(c, m, 2147998784u); // wrap 0x8007DC40
        // The byte at A0+28 is cleared only after 0x8007DC40 returns, so the callee still sees its
        // earlier value. S0 holds A0 because the call may change A0.
        m.WriteU8(c.S0 + 28u, (byte)0);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u; // addiu 0x18
    }

    /// <summary>
    /// Draws a zero-terminated string. Each character advances by its 0x8007DC78 result plus the
    /// fifth stack argument. V0 returns the total advance minus one spacing, the same sum
    /// 0x8006AD3C computes. Example: three characters advancing 8 with spacing 1 give 27 - 1 = 26.
    /// An empty string returns minus the spacing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func16_1412(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 48u; // addiu 0xFFD0
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = m.ReadU32(c.SP + 64u);
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A0; // move
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A1; // move
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A2; // move
        m.WriteU32(c.SP + 40u, c.S6);
        c.S6 = c.A3; // move
        m.WriteU32(c.SP + 36u, c.S5);
        c.S5 = c.S2; // move
        m.WriteU32(c.SP + 44u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        while (true)
        {
            c.S0 = (uint)(sbyte)m.ReadU8(c.S1);
            if (c.S0 == 0u) // beqz
            {
                c.S1 = c.S1 + 1u; // addiu 0x1
                break;
            }
            // delay_slot
            c.S1 = c.S1 + 1u; // addiu 0x1
            c.A0 = c.S3; // move
            // 0x8007DD3C gets the byte zero-extended, while 0x8007DC78 gets it sign-extended, with
            // the following byte (0 after the last character) in A2. Bytes 0x80 and up therefore
            // differ between the two calls.
            c.A1 = c.S0 & 255u;
            c.A2 = c.S2; // move
            c.A3 = c.S6; // move
            c.RA = 2147921136u; // jal 0x8007DD3C returns_to=0x8006ACF0
            Dispatcher.Call(c, m, 2147999036u); // wrap 0x8007DD3C
            c.A0 = c.S3; // move
            c.A2 = (uint)(sbyte)m.ReadU8(c.S1);
            c.A1 = c.S0; // move
            c.RA = 2147921152u; // jal 0x8007DC78 returns_to=0x8006AD00
            Dispatcher.Call(c, m, 2147998840u); // wrap 0x8007DC78
            c.V0 = c.V0 + c.S4;
            c.S2 = c.S2 + c.V0;
            Irq.Poll(c, m);
        }
        c.V0 = c.S2 - c.S5;
        c.V0 = c.V0 - c.S4; // subu
        c.RA = m.ReadU32(c.SP + 44u);
        c.S6 = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u; // addiu 0x30
    }

    /// <summary>
    /// Measures a string without drawing it. Per character it adds the 0x8007DC78 result for that
    /// byte and the next one, plus the A2 spacing, then drops one trailing spacing. This is the
    /// same arithmetic as 0x8006AC90, so measured and drawn widths agree. An empty string gives
    /// minus the spacing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func52(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 40u; // addiu 0xFFD8
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A0; // move
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A1; // move
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A2; // move
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 0u; // move
        m.WriteU32(c.SP + 32u, c.RA);
        while (true)
        {
            c.A1 = (uint)m.ReadU8(c.S0);
            // Shifting up 24 and arithmetically back down sign-extends the byte, matching the draw
            // loop's signed load.
            c.A1 = c.A1 << 24;
            if (c.A1 == 0u)
            {
                c.S0 = c.S0 + 1u; // addiu 0x1
                break;
            }
            c.S0 = c.S0 + 1u; // addiu 0x1
            Irq.Poll(c, m);
            c.A0 = c.S3; // move
            c.A2 = (uint)(sbyte)m.ReadU8(c.S0);
            c.A1 = (uint)((int)c.A1 >> 24);
            c.RA = 2147921272u; // jal 0x8007DC78 returns_to=0x8006AD78
            Dispatcher.Call(c, m, 2147998840u); // wrap 0x8007DC78
            c.V0 = c.V0 + c.S2;
            c.S1 = c.S1 + c.V0;
        }
        c.V0 = c.S1 - c.S2; // subu
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u; // addiu 0x28
    }

    /// <summary>
    /// Draws the string centred on A2: start = A2 - (width &gt;&gt; 1), with the width from
    /// 0x8006AD3C. The fifth stack argument is used as the spacing for both calls. Example: A2 =
    /// 160 and width 51 give 51 &gt;&gt; 1 = 25, so the start is 135.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func16_141A(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 48u; // addiu 0xFFD0
        m.WriteU32(c.SP + 32u, c.S2);
        c.S2 = c.A0; // move
        m.WriteU32(c.SP + 36u, c.S3);
        c.S3 = c.A1; // move
        m.WriteU32(c.SP + 24u, c.S0);
        c.S0 = c.A2; // move
        m.WriteU32(c.SP + 40u, c.S4);
        c.S4 = c.A3; // move
        m.WriteU32(c.SP + 28u, c.S1);
        c.S1 = m.ReadU32(c.SP + 64u);
        m.WriteU32(c.SP + 44u, c.RA);
        c.A2 = c.S1; // move
        c.RA = 2147921388u; // jal 0x8006AD3C returns_to=0x8006ADEC
        Dispatcher.Call(c, m, 2147921212u); // wrap 0x8006AD3C
        c.A0 = c.S2; // move
        c.A1 = c.S3; // move
        // This is an arithmetic shift, so an empty string's negative width (spacing 2 gives -2)
        // moves the start one to the right.
        c.V0 = (uint)((int)c.V0 >> 1);
        c.A2 = c.S0 - c.V0;
        c.A3 = c.S4; // move
        // The spacing goes back into the outgoing fifth-argument slot for 0x8006AC90, and V0 is
        // left as 0x8006AC90 returns it.
        m.WriteU32(c.SP + 16u, c.S1);
        c.RA = 2147921416u; // jal 0x8006AC90 returns_to=0x8006AE08
        Dispatcher.Call(c, m, 2147921040u); // wrap 0x8006AC90
        c.RA = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 48u; // addiu 0x30
    }

    /// <summary>
    /// Right-aligned variant: start = A2 - width, so the string ends at A2. Example: A2 = 300 and
    /// width 60 give a start of 240.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenuarcade_func5(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 48u; // addiu 0xFFD0
        m.WriteU32(c.SP + 32u, c.S2);
        c.S2 = c.A0; // move
        m.WriteU32(c.SP + 36u, c.S3);
        c.S3 = c.A1; // move
        m.WriteU32(c.SP + 24u, c.S0);
        c.S0 = c.A2; // move
        m.WriteU32(c.SP + 40u, c.S4);
        c.S4 = c.A3; // move
        m.WriteU32(c.SP + 28u, c.S1);
        c.S1 = m.ReadU32(c.SP + 64u);
        m.WriteU32(c.SP + 44u, c.RA);
        c.A2 = c.S1; // move
        c.RA = 2147921504u; // jal 0x8006AD3C returns_to=0x8006AE60
        Dispatcher.Call(c, m, 2147921212u); // wrap 0x8006AD3C
        c.A0 = c.S2; // move
        c.A1 = c.S3; // move
        c.A2 = c.S0 - c.V0; // subu
        c.A3 = c.S4; // move
        m.WriteU32(c.SP + 16u, c.S1);
        c.RA = 2147921528u; // jal 0x8006AC90 returns_to=0x8006AE78
        Dispatcher.Call(c, m, 2147921040u); // wrap 0x8006AC90
        c.RA = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 48u; // addiu 0x30
    }

    /// <summary>
    /// Cuts a string in place to fit A3, so the string must be writable. It sums each character's
    /// 0x8007DC78 advance plus the A2 spacing. When the running sum exceeds A3 (signed compare), it
    /// writes 0 over that character and returns 1. It returns 0 if the terminator comes first or
    /// the string is empty. Example: A3 = 20, advances of 8, spacing 1 give sums 9, 18, 27, so the
    /// third character is cut and two remain.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func16_14180(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 40u; // addiu 0xFFD8
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A0; // move
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A1; // move
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A2; // move
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.A3; // move
        m.WriteU32(c.SP + 36u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        c.A1 = (uint)m.ReadU8(c.S0);
        c.A1 = c.A1 << 24;
        if (c.A1 == 0u) // beqz
        {
            c.S1 = 0u; // move
            c.V0 = 0u; // move
        }
        else
        {
            c.S1 = 0u; // move
            // delay_slot
            c.A0 = c.S2; // move
            while (true)
            {
                c.A2 = (uint)(sbyte)m.ReadU8(c.S0 + 1u);
                c.A1 = (uint)((int)c.A1 >> 24);
                c.RA = 2147921640u; // jal 0x8007DC78 returns_to=0x8006AEE8
                Dispatcher.Call(c, m, 2147998840u); // wrap 0x8007DC78
                c.V0 = c.V0 + c.S3;
                c.S1 = c.S1 + c.V0;
                // This compare includes the spacing after the current character, unlike the width
                // routines, which drop the last one.
                c.V0 = (uint)((int)c.S4 < (int)c.S1 ? 1 : 0);
                if (c.V0 == 0u) // beqz
                {
                    c.V0 = 1u;
                }
                else
                {
                    c.V0 = 1u;
                    m.WriteU8(c.S0, (byte)0);
                    break;
                }
                // delay_slot
                c.S0 = c.S0 + 1u; // addiu 0x1
                c.A1 = (uint)m.ReadU8(c.S0);
                c.A1 = c.A1 << 24;
                if (c.A1 == 0u) // beqz
                {
                    c.A0 = c.S2; // move
                    c.V0 = 0u; // move
                    break;
                }
                // A0 is reloaded on every pass because the call may change it.
                c.A0 = c.S2; // move
                Irq.Poll(c, m);
            }
        }
        c.RA = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u; // addiu 0x28
    }

    /// <summary>
    /// Draws a string with fixed-width digits. Bytes '0'..'9' are drawn as byte | 256 at x + sixth
    /// stack argument - (byte at A0+8 &gt;&gt; 1) and advance by the spacing + byte at A0+8 +
    /// seventh argument, so every digit takes the same room. Other bytes are drawn and advanced as
    /// in 0x8006AC90. The result is the advance minus one spacing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func16_1417(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 56u; // addiu 0xFFC8
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A0; // move
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A1; // move
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A2; // move
        m.WriteU32(c.SP + 40u, c.S6);
        c.S6 = c.A3; // move
        m.WriteU32(c.SP + 48u, c.FP);
        c.FP = c.S1; // move
        m.WriteU32(c.SP + 52u, c.RA);
        m.WriteU32(c.SP + 44u, c.S7);
        m.WriteU32(c.SP + 36u, c.S5);
        m.WriteU32(c.SP + 32u, c.S4);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S4 = (uint)m.ReadU8(c.S3 + 8u);
        c.S5 = m.ReadU32(c.SP + 72u);
        // Example: a byte of 10 at A0+8 and a sixth argument of 5 draw each digit at x + 0. With
        // spacing 1 and a seventh argument of 0, each digit advances 11.
        c.S7 = (uint)((int)c.S4 >> 1);
        while (true)
        {
            c.V0 = (uint)m.ReadU8(c.S2);
            c.S0 = (uint)(sbyte)m.ReadU8(c.S2);
            if (c.S0 == 0u) // beqz
            {
                c.S2 = c.S2 + 1u; // addiu 0x1
                break;
            }
            // delay_slot
            c.S2 = c.S2 + 1u; // addiu 0x1
            c.V0 = c.V0 - 48u;
            // One unsigned compare covers '0'..'9' because bytes below '0' wrap to large values.
            // Example: '5' (53) gives 5 < 10, while '/' (47) gives 0xFFFFFFFF.
            c.V0 = (uint)(c.V0 < 10u ? 1 : 0);
            if (c.V0 == 0u) // beqz
            {
                c.A0 = c.S3;
            }
            else
            {
                c.A0 = c.S3; // move
                c.A1 = c.S0 & 255u;
                // Example: '7' (0x37) is passed as 0x137.
                c.A1 = c.A1 | 256u;
                c.V1 = m.ReadU32(c.SP + 76u);
                c.A3 = c.S6; // move
                c.A2 = c.S1 + c.V1;
                c.A2 = c.A2 - c.S7; // subu
                c.RA = 2147921868u; // jal 0x8007DD3C returns_to=0x8006AFCC
                Dispatcher.Call(c, m, 2147999036u); // wrap 0x8007DD3C
                c.V0 = c.S1 + c.S5;
                c.V1 = m.ReadU32(c.SP + 80u);
                c.V0 = c.V0 + c.S4;
                c.S1 = c.V0 + c.V1;
                Irq.Poll(c, m);
                continue;
            }
            c.A1 = c.S0 & 255u;
            c.A2 = c.S1; // move
            c.A3 = c.S6; // move
            c.RA = 2147921904u; // jal 0x8007DD3C returns_to=0x8006AFF0
            Dispatcher.Call(c, m, 2147999036u); // wrap 0x8007DD3C
            c.A0 = c.S3; // move
            c.A2 = (uint)(sbyte)m.ReadU8(c.S2);
            c.A1 = c.S0; // move
            c.RA = 2147921920u; // jal 0x8007DC78 returns_to=0x8006B000
            Dispatcher.Call(c, m, 2147998840u); // wrap 0x8007DC78
            c.V0 = c.V0 + c.S5;
            c.S1 = c.S1 + c.V0;
            Irq.Poll(c, m);
        }
        c.V0 = c.S1 - c.FP; // subu
        c.V0 = c.V0 - c.S5; // subu
        c.RA = m.ReadU32(c.SP + 52u);
        c.FP = m.ReadU32(c.SP + 48u);
        c.S7 = m.ReadU32(c.SP + 44u);
        c.S6 = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 56u; // addiu 0x38
    }

    /// <summary>
    /// Measures a string the way the fixed-digit draw routine advances. Digits add the byte at A0+8
    /// + the A2 spacing + A3; other bytes add the 0x8007DC78 advance + the spacing. One spacing is
    /// dropped at the end. Widths agree only when A2 and A3 equal that routine's fifth and seventh
    /// stack arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func16_1416(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 40u; // addiu 0xFFD8
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A0; // move
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A1; // move
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A2; // move
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.A3; // move
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 0u; // move
        m.WriteU32(c.SP + 36u, c.RA);
        while (true)
        {
            c.V0 = (uint)m.ReadU8(c.S1);
            c.A1 = (uint)(sbyte)m.ReadU8(c.S1);
            if (c.A1 == 0u) // beqz
            {
                c.S1 = c.S1 + 1u; // addiu 0x1
                break;
            }
            // delay_slot
            c.S1 = c.S1 + 1u; // addiu 0x1
            c.V0 = c.V0 - 48u;
            c.V0 = (uint)(c.V0 < 10u ? 1 : 0);
            if (c.V0 != 0u) // bnez
            {
                // The digit width is read from A0+8 on every digit, where the draw routine reads
                // it once before its loop.
                c.V0 = (uint)m.ReadU8(c.S3 + 8u);
                c.V0 = c.S2 + c.V0;
                c.V0 = c.V0 + c.S4;
                c.S0 = c.S0 + c.V0;
                Irq.Poll(c, m);
            }
            else
            {
                c.A2 = (uint)(sbyte)m.ReadU8(c.S1);
                c.A0 = c.S3; // move
                c.RA = 2147922108u; // jal 0x8007DC78 returns_to=0x8006B0BC
                Dispatcher.Call(c, m, 2147998840u); // wrap 0x8007DC78
                c.V0 = c.V0 + c.S2;
                c.S0 = c.S0 + c.V0;
                Irq.Poll(c, m);
            }
        }
        c.V0 = c.S0 - c.S2; // subu
        c.RA = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u; // addiu 0x28
    }
}
