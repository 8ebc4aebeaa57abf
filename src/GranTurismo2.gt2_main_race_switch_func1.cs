/*
 * Fills one group of slots in the block at S1, passed in A0, from table records chosen by signed
 * halfword indices stored in that same block; A1 picks the group. A1 indexes a 17-word table at
 * 2148073472−1504 whose words are code addresses. Each listed address has a case that copies bytes
 * or halfwords into slots between S1+60 and S1+117. An unlisted address goes to Dispatcher.Call,
 * and the method returns without restoring its frame. The entry_ methods at 0x80060450–0x800605FC
 * repeat single cases or their tails and end with this same frame restore.
 */
namespace Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_race_switch_func1(CpuContext c, IMemory m)
    {
        // Pushes an 80-byte frame with S0 at +64, S1 at +68, S2 at +72 and RA at +76. The common
        // epilogue and each entry_ continuation read these slots back.
        c.SP = c.SP - 80u;
        m.WriteU32(c.SP + 68u, c.S1);
        c.S1 = c.A0;
        // Unsigned test, so any A1 of 17 or more, including values that are negative when read as
        // signed, skips the table and only restores the frame.
        c.V0 = (uint)(c.A1 < 17u ? 1 : 0);
        m.WriteU32(c.SP + 76u, c.RA);
        m.WriteU32(c.SP + 72u, c.S2);
        if (c.V0 == 0u)
        {
            // S0 is saved on both paths because the epilogue restores it either way.
            m.WriteU32(c.SP + 64u, c.S0);
        }
        else
        {
            m.WriteU32(c.SP + 64u, c.S0);
            // Table slot A1 lies 4·A1 bytes past the base; for example, A1=3 reads the fourth
            // word.
            c.V0 = 2148073472u;
            c.V0 = c.V0 - 1504u;
            c.V1 = c.A1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0)
            {
                // Reads bytes 31 and 34 of the 76-byte record n at S1+2440+76·n, where n is the
                // signed halfword at S1+6064.
                case 2147877968u:
                    c.V1 = (uint)(short)m.ReadU16(c.S1 + 6064u);
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + 2440u;
                    c.V0 = c.S1 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.V0 + 31u);
                    m.WriteU8(c.S1 + 96u, (byte)c.V1);
                    c.V0 = (uint)m.ReadU8(c.V0 + 34u);
                    m.WriteU8(c.S1 + 97u, (byte)c.V0);
                    break;
                // Same record, bytes 21 and 24 into S1+92 and S1+93.
                case 2147878028u:
                    c.V1 = (uint)(short)m.ReadU16(c.S1 + 6064u);
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + 2440u;
                    c.V0 = c.S1 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.V0 + 21u);
                    m.WriteU8(c.S1 + 92u, (byte)c.V1);
                    c.V0 = (uint)m.ReadU8(c.V0 + 24u);
                    m.WriteU8(c.S1 + 93u, (byte)c.V0);
                    break;
                // S0 keeps the record address across the call to 2147874816 so that the second
                // group of copies can still use it.
                case 2147878088u:
                    c.V1 = (uint)(short)m.ReadU16(c.S1 + 6064u);
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + 2440u;
                    c.S0 = c.S1 + c.V0;
                    c.V0 = (uint)m.ReadU8(c.S0 + 42u);
                    m.WriteU8(c.S1 + 100u, (byte)c.V0);
                    c.V0 = (uint)m.ReadU8(c.S0 + 45u);
                    m.WriteU8(c.S1 + 101u, (byte)c.V0);
                    c.V0 = (uint)m.ReadU8(c.S0 + 56u);
                    m.WriteU8(c.S1 + 104u, (byte)c.V0);
                    c.V0 = (uint)m.ReadU8(c.S0 + 59u);
                    c.A0 = c.S1;
                    m.WriteU8(c.S1 + 105u, (byte)c.V0);
                    c.RA = 2147878176u;
                    Dispatcher.Call(c, m, 2147874816u);
                    // The second group of four copies runs unless the call returned exactly 1.
                    c.V0 = c.V0 ^ 1u;
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.V0 = (uint)m.ReadU8(c.S0 + 49u);
                    m.WriteU8(c.S1 + 102u, (byte)c.V0);
                    c.V0 = (uint)m.ReadU8(c.S0 + 52u);
                    m.WriteU8(c.S1 + 103u, (byte)c.V0);
                    c.V0 = (uint)m.ReadU8(c.S0 + 63u);
                    m.WriteU8(c.S1 + 106u, (byte)c.V0);
                    c.V0 = (uint)m.ReadU8(c.S0 + 66u);
                    m.WriteU8(c.S1 + 107u, (byte)c.V0);
                    break;
                // Makes the four copies that case 2147878088 makes conditionally, here
                // unconditionally.
                case 2147878236u:
                    c.V1 = (uint)(short)m.ReadU16(c.S1 + 6064u);
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + 2440u;
                    c.V0 = c.S1 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.V0 + 49u);
                    m.WriteU8(c.S1 + 102u, (byte)c.V1);
                    c.V1 = (uint)m.ReadU8(c.V0 + 52u);
                    m.WriteU8(c.S1 + 103u, (byte)c.V1);
                    c.V1 = (uint)m.ReadU8(c.V0 + 63u);
                    m.WriteU8(c.S1 + 106u, (byte)c.V1);
                    c.V0 = (uint)m.ReadU8(c.V0 + 66u);
                    m.WriteU8(c.S1 + 107u, (byte)c.V0);
                    break;
                // Same record, bytes 11 and 14 into S1+90 and S1+91.
                case 2147878320u:
                    c.V1 = (uint)(short)m.ReadU16(c.S1 + 6064u);
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + 2440u;
                    c.V0 = c.S1 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.V0 + 11u);
                    m.WriteU8(c.S1 + 90u, (byte)c.V1);
                    c.V0 = (uint)m.ReadU8(c.V0 + 14u);
                    m.WriteU8(c.S1 + 91u, (byte)c.V0);
                    break;
                // Fixed value 128 for both slots, with no record read.
                case 2147878380u:
                    c.V0 = 128u;
                    m.WriteU8(c.S1 + 94u, (byte)c.V0);
                    m.WriteU8(c.S1 + 95u, (byte)c.V0);
                    break;
                // Same record, bytes 70 and 74 into S1+108 and S1+109.
                case 2147878396u:
                    c.V1 = (uint)(short)m.ReadU16(c.S1 + 6064u);
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + 2440u;
                    c.V0 = c.S1 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.V0 + 70u);
                    m.WriteU8(c.S1 + 108u, (byte)c.V1);
                    c.V0 = (uint)m.ReadU8(c.V0 + 74u);
                    m.WriteU8(c.S1 + 109u, (byte)c.V0);
                    break;
                // 16-byte records at S1+2792, indexed by the signed halfword at S1+6068; for
                // example, index 3 gives S1+2840. Byte 12 is read twice and stored in both S1+80
                // and S1+81.
                case 2147878456u:
                    c.V0 = (uint)(short)m.ReadU16(c.S1 + 6068u);
                    c.V0 = c.V0 << 4;
                    c.V0 = c.V0 + 2792u;
                    c.V0 = c.S1 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.V0 + 12u);
                    m.WriteU8(c.S1 + 80u, (byte)c.V1);
                    c.V0 = (uint)m.ReadU8(c.V0 + 12u);
                    m.WriteU8(c.S1 + 81u, (byte)c.V0);
                    break;
                // 36-byte records at S1+4632, indexed by S1+6076 with stride (8n+n)·4; n=2 gives
                // S2 = S1+4704. Halfword 26 of the record goes to S1+76.
                case 2147878500u:
                    c.V0 = (uint)(short)m.ReadU16(c.S1 + 6076u);
                    c.V1 = c.V0 << 3;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + 4632u;
                    c.S2 = c.S1 + c.V1;
                    c.V0 = (uint)m.ReadU16(c.S2 + 26u);
                    c.S0 = 0u;
                    m.WriteU16(c.S1 + 76u, (ushort)c.V0);
                    // The limit is fetched again from the routine at 2147874868 (A0 = S1) on every
                    // pass and compared, signed, with the counter S0.
                    while (true)
                    {
                        c.A0 = c.S1;
                        c.RA = 2147878548u;
                        Dispatcher.Call(c, m, 2147874868u);
                        c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.V1 = c.S0 + 1u;
                            break;
                        }
                        // Pass i copies record halfword i at S2+12+2i into S1+62+2i, because the
                        // destination uses the counter after it is incremented; pass 0 writes
                        // S1+62.
                        c.V1 = c.S0 + 1u;
                        c.V0 = c.S0 << 1;
                        c.S0 = c.V1;
                        c.V1 = c.S0 << 1;
                        c.V0 = c.V0 + c.S2;
                        c.V0 = (uint)m.ReadU16(c.V0 + 12u);
                        c.V1 = c.S1 + c.V1;
                        m.WriteU16(c.V1 + 60u, (ushort)c.V0);
                        Irq.Poll(c, m);
                    }
                    // The routine at 2147871396 receives the block in A0 and the record index in
                    // A1, and a zero result ends the case here.
                    c.A1 = (uint)(short)m.ReadU16(c.S1 + 6076u);
                    c.A0 = c.S1;
                    c.RA = 2147878604u;
                    Dispatcher.Call(c, m, 2147871396u);
                    if (c.V0 == 0u)
                    {
                        c.A0 = c.S1;
                        break;
                    }
                    // The routine at 2147871132 receives three stack buffers at SP+16, SP+32 and
                    // SP+48, each 16 bytes long and all below the saved registers at SP+64.
                    c.A0 = c.S1;
                    c.A1 = c.SP + 16u;
                    c.A2 = c.SP + 32u;
                    c.A3 = c.SP + 48u;
                    c.RA = 2147878628u;
                    Dispatcher.Call(c, m, 2147871132u);
                    // Copies the eight halfwords of the first buffer, SP+16..SP+31, into
                    // S1+60..S1+75, overwriting what the loop above stored from S1+62 onward.
                    c.A1 = 0u;
                    c.V1 = c.SP + 16u;
                    c.A0 = c.S1;
                    while (true)
                    {
                        c.V0 = (uint)m.ReadU16(c.V1);
                        c.V1 = c.V1 + 2u;
                        c.A1 = c.A1 + 1u;
                        m.WriteU16(c.A0 + 60u, (ushort)c.V0);
                        // Eight passes, with counter A1 running from 0 to 8; A0 advances only when
                        // another pass follows.
                        c.V0 = (uint)((int)c.A1 < 8 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.A0 = c.A0 + 2u;
                        Irq.Poll(c, m);
                    }
                    c.A0 = c.A0 + 2u;
                    break;
                // Byte 33 of the same 36-byte record (4632+33 = 4665) goes to S1+78.
                case 2147878676u:
                    c.V0 = (uint)(short)m.ReadU16(c.S1 + 6076u);
                    c.V1 = c.V0 << 3;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.S1;
                    c.V0 = (uint)m.ReadU8(c.V1 + 4665u);
                    m.WriteU8(c.S1 + 78u, (byte)c.V0);
                    break;
                // 28-byte records at S1+5456, indexed by S1+6102 with stride (8n−n)·4. Bytes 18
                // and 21 go to S1+82 and S1+83; for example, n=1 reads S1+5502.
                case 2147878712u:
                    c.V1 = (uint)(short)m.ReadU16(c.S1 + 6102u);
                    c.V0 = c.V1 << 3;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + 5456u;
                    c.V0 = c.S1 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.V0 + 18u);
                    m.WriteU8(c.S1 + 82u, (byte)c.V1);
                    c.V0 = (uint)m.ReadU8(c.V0 + 21u);
                    m.WriteU8(c.S1 + 83u, (byte)c.V0);
                    break;
                // 16-byte stride from S1, indexed by S1+6104; the byte at 5627+16·n goes to
                // S1+116.
                case 2147878764u:
                    c.V0 = (uint)(short)m.ReadU16(c.S1 + 6104u);
                    c.V0 = c.V0 << 4;
                    c.V0 = c.V0 + c.S1;
                    c.V0 = (uint)m.ReadU8(c.V0 + 5627u);
                    m.WriteU8(c.S1 + 116u, (byte)c.V0);
                    break;
                // Same stride, indexed by S1+6106; the byte at 5668+16·n goes to S1+117.
                case 2147878792u:
                    c.V0 = (uint)(short)m.ReadU16(c.S1 + 6106u);
                    c.V0 = c.V0 << 4;
                    c.V0 = c.V0 + c.S1;
                    c.V0 = (uint)m.ReadU8(c.V0 + 5668u);
                    m.WriteU8(c.S1 + 117u, (byte)c.V0);
                    break;
                // 32-byte records at S1+5696, indexed by S1+6108 as in entry_800602D4 and
                // entry_8006039C; bytes 13 and 23 go to S1+110 and S1+111.
                case 2147878820u:
                    c.V0 = (uint)(short)m.ReadU16(c.S1 + 6108u);
                    c.V0 = c.V0 << 5;
                    c.V0 = c.V0 + 5696u;
                    c.V0 = c.S1 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.V0 + 13u);
                    m.WriteU8(c.S1 + 110u, (byte)c.V1);
                    c.V0 = (uint)m.ReadU8(c.V0 + 23u);
                    m.WriteU8(c.S1 + 111u, (byte)c.V0);
                    break;
                // Same record, bytes 16 and 26 into S1+112 and S1+113.
                case 2147878864u:
                    c.V0 = (uint)(short)m.ReadU16(c.S1 + 6108u);
                    c.V0 = c.V0 << 5;
                    c.V0 = c.V0 + 5696u;
                    c.V0 = c.S1 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.V0 + 16u);
                    m.WriteU8(c.S1 + 112u, (byte)c.V1);
                    c.V0 = (uint)m.ReadU8(c.V0 + 26u);
                    m.WriteU8(c.S1 + 113u, (byte)c.V0);
                    break;
                // Same record, bytes 19 and 29 into S1+114 and S1+115.
                case 2147878908u:
                    c.V0 = (uint)(short)m.ReadU16(c.S1 + 6108u);
                    c.V0 = c.V0 << 5;
                    c.V0 = c.V0 + 5696u;
                    c.V0 = c.S1 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.V0 + 19u);
                    m.WriteU8(c.S1 + 114u, (byte)c.V1);
                    c.V0 = (uint)m.ReadU8(c.V0 + 29u);
                    m.WriteU8(c.S1 + 115u, (byte)c.V0);
                    break;
                // A table word that matches no case is called directly, and this method returns
                // without running its own frame restore.
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        // Common exit for every case that breaks and for an out-of-range A1.
        c.RA = m.ReadU32(c.SP + 76u);
        c.S2 = m.ReadU32(c.SP + 72u);
        c.S1 = m.ReadU32(c.SP + 68u);
        c.S0 = m.ReadU32(c.SP + 64u);
        c.SP = c.SP + 80u;
    }

}
