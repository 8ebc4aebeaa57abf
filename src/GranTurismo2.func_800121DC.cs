/*
 * Builds or refreshes a 1420-byte block at a fixed address (S5) and returns its address. When the
 * first argument is zero, the block is cleared and header bytes are filled from the descriptor in
 * the third argument. Up to two caller records are then gathered, and six 208-byte slots from
 * offset 92 are filled; slots without a caller record are filled through func_80011EC0. Each slot
 * is then completed through either 0x80076FC0 or a load path that can call func_80012130. In both
 * modes, 64 bytes are copied from a source to just below the fixed address, and each slot is
 * passed to 0x800771AC.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800121DC(CpuContext c, IMemory m)
    {
        // Arguments five, six and seven are read from SP+176, SP+180 and SP+184. A1 is kept at
        // SP+164 and A3 at SP+172 for use inside the slot loop.
        c.SP = c.SP - 160;
        c.V1 = c.A0;
        c.V0 = 2148073472u;
        c.A0 = m.ReadU32(c.V0 + 11884u);
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 26400u;
        m.WriteU32(c.SP + 120, c.S0);
        c.S0 = c.V0;
        c.V0 = 49020u;
        m.WriteU32(c.SP + 140, c.S5);
        c.S5 = c.S0 + c.V0;
        c.V0 = 2148073472u;
        c.V0 = m.ReadU32(c.V0 + 11888u);
        m.WriteU32(c.SP + 152, c.FP);
        c.FP = c.A2;
        m.WriteU32(c.SP + 156, c.RA);
        m.WriteU32(c.SP + 148, c.S7);
        m.WriteU32(c.SP + 144, c.S6);
        m.WriteU32(c.SP + 136, c.S4);
        m.WriteU32(c.SP + 132, c.S3);
        m.WriteU32(c.SP + 128, c.S2);
        m.WriteU32(c.SP + 124, c.S1);
        m.WriteU32(c.SP + 164, c.A1);
        // A nonzero second argument selects the word at global+11888 instead of global+11884. The
        // chosen word, kept at SP+100, is the first argument of every 0x8007816C lookup and the A1
        // passed to func_80011EC0.
        if (c.A1 == 0u)
        {
            m.WriteU32(c.SP + 172, c.A3);
        }
        else
        {
            m.WriteU32(c.SP + 172, c.A3);
            c.A0 = c.V0;
        }
        // A nonzero first argument skips all setup and goes straight to the 0x8007830C call after
        // the slot loop.
        if (c.V1 != 0u)
        {
            m.WriteU32(c.SP + 100, c.A0);
        }
        else
        {
            m.WriteU32(c.SP + 100, c.A0);
            c.A0 = 0u;
            m.WriteU16(c.S5 + 88u, (ushort)0);
            m.WriteU32(c.SP + 104, c.FP);
            c.RA = 0x8001225C;
            // The result is stored at SP+96, and its address goes as the fourth argument to both
            // helpers, which pass it on to 0x80083AE0.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007D23C);
            c.A0 = c.S5;
            c.A1 = 0u;
            c.A2 = 1420u;
            m.WriteU32(c.SP + 96, c.V0);
            c.RA = 0x80012270;
            // This call runs over the whole 1420-byte block with value 0 before any field of the
            // block is written.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008CE30);
            c.V0 = 2u;
            // The paired left and right reads and writes copy bytes S0+1 to S0+8 into S5 to S5+7
            // whatever their alignment.
            c.T0 = m.ReadWordLeft(c.T0, c.S0 + 4u);
            c.T0 = m.ReadWordRight(c.T0, c.S0 + 1u);
            c.T1 = m.ReadWordLeft(c.T1, c.S0 + 8u);
            c.T1 = m.ReadWordRight(c.T1, c.S0 + 5u);
            m.WriteWordLeft(c.S5 + 3u, c.T0);
            m.WriteWordRight(c.S5, c.T0);
            m.WriteWordLeft(c.S5 + 7u, c.T1);
            m.WriteWordRight(c.S5 + 4u, c.T1);
            m.WriteU8(c.S5 + 8u, (byte)c.V0);
            m.WriteU8(c.S5 + 9u, (byte)c.V0);
            c.V0 = 4u;
            m.WriteU8(c.S5 + 10u, (byte)c.V0);
            c.V0 = 5u;
            m.WriteU8(c.S5 + 11u, (byte)c.V0);
            m.WriteU8(c.S5 + 12u, (byte)0);
            c.V0 = (uint)m.ReadU8(c.FP + 68u);
            m.WriteU8(c.S5 + 14u, (byte)0);
            // Byte +13 becomes 1 only when descriptor byte 68 is zero, and byte +15 copies
            // descriptor byte 69.
            c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
            m.WriteU8(c.S5 + 13u, (byte)c.V0);
            c.V0 = (uint)m.ReadU8(c.FP + 69u);
            c.A0 = m.ReadU32(c.SP + 100);
            m.WriteU8(c.S5 + 15u, (byte)c.V0);
            c.A1 = (uint)m.ReadU16(c.FP);
            c.S4 = 0u;
            c.RA = 0x800122D8;
            // The descriptor halfwords at offsets 0, 2 and 148 are each looked up with the SP+100
            // word and passed to a different setter.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007816C);
            c.A0 = c.S5;
            c.A1 = c.V0;
            c.RA = 0x800122E4;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8005E548);
            c.A1 = (uint)m.ReadU16(c.FP + 2u);
            c.A0 = m.ReadU32(c.SP + 100);
            c.RA = 0x800122F4;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007816C);
            c.A0 = c.S5;
            c.A1 = c.V0;
            c.RA = 0x80012300;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8005E5F0);
            c.A1 = (uint)m.ReadU16(c.FP + 148u);
            c.A0 = m.ReadU32(c.SP + 100);
            c.RA = 0x80012310;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007816C);
            c.A0 = c.S5 + 68u;
            c.A1 = c.V0;
            c.RA = 0x8001231C;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008CEDC);
            c.V1 = m.ReadU32(c.S5 + 1416u);
            c.V0 = uint.MaxValue;
            m.WriteU16(c.S5 + 1404u, (ushort)c.V0);
            m.WriteU16(c.S5 + 1410u, (ushort)c.V0);
            m.WriteU16(c.S5 + 1412u, (ushort)c.V0);
            c.V0 = 4294967289u;
            m.WriteU16(c.S5 + 1414u, (ushort)0);
            m.WriteU8(c.S5 + 1408u, (byte)0);
            // The word at +1416 has bit 0 set and bits 1 and 2 cleared; the mask 4294967289 is -7,
            // that is 0xFFFFFFF9.
            c.V1 = c.V1 | 1u;
            c.V1 = c.V1 & c.V0;
            m.WriteU32(c.S5 + 1416u, c.V1);
            // SP+24 holds 12-byte records and S4 counts them. The fifth argument fills record 0,
            // and its halfword at +8 is cleared, so in func_80011EC0 it can only clash on its word
            // at +0.
            c.T4 = m.ReadU32(c.SP + 176);
            if (c.T4 != 0u)
            {
                c.S4 = 1u;
                c.T0 = m.ReadU32(c.T4);
                c.T1 = m.ReadU32(c.T4 + 4u);
                c.T2 = m.ReadU32(c.T4 + 8u);
                m.WriteU32(c.SP + 24, c.T0);
                m.WriteU32(c.SP + 28, c.T1);
                m.WriteU32(c.SP + 32, c.T2);
                m.WriteU16(c.SP + 32u, (ushort)0);
            }
            c.T4 = m.ReadU32(c.SP + 184);
            // The seventh argument goes into the next free record, at index 0 or 1. With both
            // arguments given, it lands at SP+36 and S4 becomes 2.
            if (c.T4 == 0u)
            {
                c.V1 = c.S4 << 1;
            }
            else
            {
                c.V1 = c.S4 << 1;
                c.V1 = c.V1 + c.S4;
                c.S4 = c.S4 + 1u;
                c.V1 = c.V1 << 2;
                c.V0 = c.SP + 24u;
                c.V0 = c.V0 + c.V1;
                c.T0 = m.ReadU32(c.T4);
                c.T1 = m.ReadU32(c.T4 + 4u);
                c.T2 = m.ReadU32(c.T4 + 8u);
                m.WriteU32(c.V0, c.T0);
                m.WriteU32(c.V0 + 4u, c.T1);
                m.WriteU32(c.V0 + 8u, c.T2);
                m.WriteU16(c.V0 + 8u, (ushort)0);
            }
            c.A0 = c.FP;
            c.RA = 0x800123C0;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80078138);
            // There are six slots, and the count is also stored at S5+90. SP+112 holds the slot
            // offset, which starts at 92 and grows by 208, so slot 5 spans 1132 to 1339 and stays
            // inside the block.
            c.S6 = 6u;
            c.S3 = 0u;
            c.T4 = c.SP + 24u;
            c.S1 = c.T4;
            c.T0 = 92u;
            m.WriteU8(c.S5 + 90u, (byte)c.S6);
            m.WriteU32(c.SP + 108, c.T4);
            m.WriteU32(c.SP + 112, c.T0);
            c.V0 = (uint)((int)c.S3 < (int)c.S6 ? 1 : 0);
            while (true)
            {
                if (c.V0 == 0u)
                {
                    c.S7 = 0u;
                    goto CopyHeader;
                }
                // S7 is reset for each slot, so slots taken from caller records pass selector 0 to
                // func_80012130.
                c.S7 = 0u;
                c.T1 = m.ReadU32(c.SP + 112);
                // S2 is the slot type: 3 for slot 0 when the fifth argument is given, 4 for slot 1
                // when the seventh is given, and 1 otherwise.
                c.S2 = 1u;
                if (c.S3 == 0u)
                {
                    c.S0 = c.S5 + c.T1;
                }
                else
                {
                    c.S0 = c.S5 + c.T1;
                    if (c.S3 == c.S2)
                    {
                        c.A0 = c.S0;
                        goto SlotOne;
                    }
                    c.A0 = c.S0;
                    c.A1 = 0u;
                    goto ClearSlot;
                }
                c.T2 = m.ReadU32(c.SP + 176);
                if (c.T2 == 0u)
                {
                    c.A0 = c.S0;
                    goto ClearArg;
                }
                c.A0 = c.S0;
                c.S2 = 3u;
                goto ClearArg;
            SlotOne:
                c.T3 = m.ReadU32(c.SP + 184);
                if (c.T3 == 0u)
                {
                    c.A1 = 0u;
                    goto ClearSlot;
                }
                c.A1 = 0u;
                c.S2 = 4u;
                c.A0 = c.S0;
            ClearArg:
                c.A1 = 0u;
            ClearSlot:
                c.A2 = 208u;
                c.RA = 0x80012448;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008CE30);
                // Slots below S4 use caller records. Otherwise S3 equals S4, so func_80011EC0
                // writes the next free record and scans every earlier record for clashes, and S4
                // then grows by one.
                c.V0 = (uint)((int)c.S3 < (int)c.S4 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.A0 = c.S1;
                }
                else
                {
                    c.A0 = c.S1;
                    m.WriteU32(c.SP + 20, c.S4);
                    c.S4 = c.S4 + 1u;
                    c.A1 = m.ReadU32(c.SP + 100);
                    c.A2 = m.ReadU32(c.SP + 104);
                    c.T4 = m.ReadU32(c.SP + 108);
                    c.A3 = c.SP + 96u;
                    m.WriteU32(c.SP + 16, c.T4);
                    c.RA = 0x80012474;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80011EC0);
                    c.S7 = c.V0;
                    // A generated record's byte +4 is cleared; that byte is copied later into slot
                    // byte +143.
                    m.WriteU8(c.S1 + 4u, (byte)0);
                }
                c.V0 = m.ReadU32(c.S1);
                m.WriteU32(c.S0, c.V0);
                c.V1 = (uint)(sbyte)m.ReadU8(c.S1 + 5u);
                c.T0 = 1u;
                c.V0 = c.S3 + 1u;
                c.A0 = m.ReadU32(c.SP + 180);
                // Byte +141 holds the position counted from the end: slot 0 gets 5 and slot 5 gets
                // 0.
                c.V0 = c.S6 - c.V0;
                m.WriteU8(c.S0 + 141u, (byte)c.V0);
                // Dispatch by type: type 1 goes to LoadModel, type 3 calls 0x80076FC0 with the
                // original A3, and type 4 calls it with the sixth argument loaded earlier.
                c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
                m.WriteU8(c.S0 + 140u, (byte)c.T0);
                if (c.V0 != 0u)
                {
                    m.WriteU32(c.S0 + 4u, c.V1);
                }
                else
                {
                    m.WriteU32(c.S0 + 4u, c.V1);
                    c.V0 = (uint)((int)c.S2 < 4 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 4u;
                    }
                    else
                    {
                        c.V0 = 4u;
                        if (c.S2 != c.V0)
                        {
                            goto LoadModel;
                        }
                        goto CallSetup;
                    }
                    c.A0 = m.ReadU32(c.SP + 172);
                CallSetup:
                    c.A1 = c.S0 + 8u;
                    c.RA = 0x800124D8;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076FC0);
                    goto SlotDone;
                }
            LoadModel:
                c.A0 = (uint)m.ReadU16(c.S1 + 8u);
                c.RA = 0x800124EC;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800768C0);
                c.A0 = c.V0;
                c.A1 = c.S0 + 8u;
                c.RA = 0x800124F8;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F5C);
                c.A1 = (uint)m.ReadU16(c.S0 + 36u);
                c.A0 = 5u;
                c.RA = 0x80012504;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                c.V1 = c.V0;
                c.V0 = (uint)m.ReadU8(c.V1 + 14u);
                if (c.V0 == 0u)
                {
                    c.A0 = c.S1;
                }
                else
                {
                    c.A0 = c.S1;
                    c.A2 = c.S7;
                    c.A1 = m.ReadU32(c.V1 + 8u);
                    c.A3 = c.SP + 96u;
                    m.WriteU32(c.S0, c.A1);
                    c.RA = 0x8001252C;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80012130);
                    c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 5u);
                    m.WriteU32(c.S0 + 4u, c.V0);
                }
            SlotDone:
                c.T1 = m.ReadU32(c.SP + 164);
                // A nonzero second argument sets bit 6 of the byte at slot+130.
                if (c.T1 == 0u)
                {
                    c.V1 = c.S0 + 8u;
                }
                else
                {
                    c.V1 = c.S0 + 8u;
                    c.V0 = (uint)m.ReadU8(c.V1 + 122u);
                    c.V0 = c.V0 | 64u;
                    m.WriteU8(c.V1 + 122u, (byte)c.V0);
                }
                m.WriteU8(c.S0 + 142u, (byte)c.S2);
                c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 4u);
                c.T2 = m.ReadU32(c.SP + 112);
                c.S1 = c.S1 + 12u;
                c.T2 = c.T2 + 208u;
                m.WriteU32(c.SP + 112, c.T2);
                c.A0 = m.ReadU32(c.S0);
                c.S3 = c.S3 + 1u;
                m.WriteU8(c.S0 + 143u, (byte)c.V0);
                c.RA = 0x80012580;
                // The slot's word +0 is passed through 0x80060AE8, and the result is handed to
                // 0x8008CEDC for slot+144.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060AE8);
                c.A0 = c.S0 + 144u;
                c.A1 = c.V0;
                c.RA = 0x8001258C;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008CEDC);
                c.V0 = (uint)((int)c.S3 < (int)c.S6 ? 1 : 0);
                Irq.Poll(c, m);
            }
        }
        // On the path that skips setup, the result of 0x8007830C, given S5+16, replaces the
        // descriptor as the source of the 64-byte copy below.
        c.A0 = m.ReadU32(c.SP + 100);
        c.A1 = c.S5 + 16u;
        c.RA = 0x800125A0;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007830C);
        c.FP = c.V0;
    CopyHeader:
        c.V0 = 2149384192u;
        c.A1 = c.V0 - 26464u;
        c.V1 = c.FP + 68u;
        c.V0 = c.V1 | c.A1;
        c.V0 = c.V0 & 3u;
        if (c.V0 == 0u)
        {
            c.V0 = c.FP + 132u;
        }
        else
        {
            c.V0 = c.FP + 132u;
            while (true)
            {
                c.T3 = m.ReadWordLeft(c.T3, c.V1 + 3u);
                c.T3 = m.ReadWordRight(c.T3, c.V1);
                c.T4 = m.ReadWordLeft(c.T4, c.V1 + 7u);
                c.T4 = m.ReadWordRight(c.T4, c.V1 + 4u);
                c.T0 = m.ReadWordLeft(c.T0, c.V1 + 11u);
                c.T0 = m.ReadWordRight(c.T0, c.V1 + 8u);
                c.T1 = m.ReadWordLeft(c.T1, c.V1 + 15u);
                c.T1 = m.ReadWordRight(c.T1, c.V1 + 12u);
                m.WriteWordLeft(c.A1 + 3u, c.T3);
                m.WriteWordRight(c.A1, c.T3);
                m.WriteWordLeft(c.A1 + 7u, c.T4);
                m.WriteWordRight(c.A1 + 4u, c.T4);
                m.WriteWordLeft(c.A1 + 11u, c.T0);
                m.WriteWordRight(c.A1 + 8u, c.T0);
                m.WriteWordLeft(c.A1 + 15u, c.T1);
                m.WriteWordRight(c.A1 + 12u, c.T1);
                c.V1 = c.V1 + 16u;
                if (c.V1 == c.V0) break;
                c.A1 = c.A1 + 16u;
                Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 16u;
            c.S2 = 0u;
            goto InitSlots;
        }
        while (true)
        {
            c.T2 = m.ReadU32(c.V1);
            c.T3 = m.ReadU32(c.V1 + 4u);
            c.T4 = m.ReadU32(c.V1 + 8u);
            c.T0 = m.ReadU32(c.V1 + 12u);
            m.WriteU32(c.A1, c.T2);
            m.WriteU32(c.A1 + 4u, c.T3);
            m.WriteU32(c.A1 + 8u, c.T4);
            m.WriteU32(c.A1 + 12u, c.T0);
            c.V1 = c.V1 + 16u;
            if (c.V1 == c.V0) break;
            c.A1 = c.A1 + 16u;
            Irq.Poll(c, m);
        }
        c.A1 = c.A1 + 16u;
        c.S2 = 0u;
    InitSlots:
        c.V0 = 2149384192u;
        c.S3 = c.V0 - 26400u;
        c.S1 = 65536u;
        c.S1 = c.S1 | 20442u;
        c.S0 = 92u;
        while (true)
        {
            c.V0 = (uint)m.ReadU8(c.S5 + 90u);
            c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u) { c.A0 = c.S5 + c.S0; break; }
            c.A0 = c.S5 + c.S0;
            c.A0 = c.A0 + 8u;
            c.A1 = c.S1 + c.S3;
            c.RA = 0x80012678;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800771AC);
            c.S1 = c.S1 + 448u;
            c.S0 = c.S0 + 208u;
            c.S2 = c.S2 + 1u;
            Irq.Poll(c, m);
        }
        // The block address S5 is the return value.
        c.V0 = c.S5;
        c.RA = m.ReadU32(c.SP + 156);
        c.FP = m.ReadU32(c.SP + 152);
        c.S7 = m.ReadU32(c.SP + 148);
        c.S6 = m.ReadU32(c.SP + 144);
        c.S5 = m.ReadU32(c.SP + 140);
        c.S4 = m.ReadU32(c.SP + 136);
        c.S3 = m.ReadU32(c.SP + 132);
        c.S2 = m.ReadU32(c.SP + 128);
        c.S1 = m.ReadU32(c.SP + 124);
        c.S0 = m.ReadU32(c.SP + 120);
        c.SP = c.SP + 160;
        return;
    }
}
