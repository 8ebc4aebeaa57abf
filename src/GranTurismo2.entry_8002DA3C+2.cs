/*
 * These routines work on emulated registers in a CpuContext and on memory reached through IMemory.
 * Each one saves the callee-saved registers in a stack frame, fills records handed back by
 * routines reached through Dispatcher.Call, and restores the registers before it returns. Many
 * records follow one pattern: 0x80081478 returns a record pointer. The method writes a packed
 * position word at +0, then copies two words from a 12-byte table entry near 0x8002F800 into +4
 * and +8. It then passes a halfword from that same entry to 0x8007DA44. The position is centred:
 * half of each of the entry's two signed halfwords is subtracted from the coordinates the caller
 * supplied, and the two 16-bit results are packed, the first into the low half and the second into
 * the high half. The loops call Irq.Poll between iterations.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// A0 (kept in S3) is the first argument of every dispatched call here. A1 is a base pointer
    /// whose signed halfwords at +0x63C, +0x63E and +0x640 are the three inputs. A2/A3 (kept in
    /// S4/S5) are a reference point. Each input fills one record fetched from 0x8007D024, and a
    /// final centred record is then built from the table entry at 0x8002F810.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8002DA3C(CpuContext c, IMemory m)
    {
        // The 72-byte frame keeps the callee-saved registers at SP+32..60 and RA at SP+64.
        // SP+16..24 hold the three inputs so that the loop can walk them with S2.
        c.SP -= 72;
        m.WriteU32(c.SP + 44, c.S3);
        c.S3 = c.A0;
        m.WriteU32(c.SP + 48, c.S4);
        c.S4 = c.A2;
        m.WriteU32(c.SP + 52, c.S5);
        c.S5 = c.A3;
        m.WriteU32(c.SP + 32, c.S0);
        c.S0 = 0x00000000u;
        // S7 becomes 0x8002F8F4, a byte table indexed by the loop counter S0. Its signed entries
        // are added to S4 to give each record's +0 halfword.
        c.V0 = 0x80030000u;
        m.WriteU32(c.SP + 60, c.S7);
        c.S7 = c.V0 - 1804u;
        m.WriteU32(c.SP + 64, c.RA);
        m.WriteU32(c.SP + 56, c.S6);
        m.WriteU32(c.SP + 40, c.S2);
        m.WriteU32(c.SP + 36, c.S1);
        // Sign-extending before the word store keeps negative inputs negative through the scaling
        // below.
        c.V0 = (uint)(short)m.ReadU16(c.A1 + 0x0000063Cu);
        c.S6 = 0x00000006u;
        m.WriteU32(c.SP + 16, c.V0);
        c.V0 = (uint)(short)m.ReadU16(c.A1 + 0x0000063Eu);
        c.S2 = c.SP + 16;
        m.WriteU32(c.SP + 20, c.V0);
        c.V0 = 0x80030000u;
        c.V1 = (uint)(short)m.ReadU16(c.A1 + 0x00000640u);
        // S1 walks a word table at 0x8002F8F8, one word per iteration, which is passed as the key
        // to 0x8007D024.
        c.S1 = c.V0 - 1800u;
        m.WriteU32(c.SP + 24, c.V1);
        // The loop runs exactly three times, with S0 going 0, 1, 2. Each record's +0 store happens
        // at the bottom of its own iteration; the last one happens after the break, with V1
        // carrying the value.
        while (true)
        {
            c.A1 = m.ReadU32(c.S1 + 0x00000000u);
            c.A0 = c.S3;
            c.RA = 0x8002DAB0u;
            // The V0 returned here is the record pointer, and both branches below copy it into A1.
            Dispatcher.Call(c, m, 0x8007D024u);
            c.A0 = m.ReadU32(c.S2 + 0x00000000u);
            // This multiplies the input by 21 using shifts: (v*4+v)*4+v. For example, an input of
            // 1000 gives 21000.
            c.V1 = c.A0 << 2;
            c.V1 += c.A0;
            c.V1 <<= 2;
            c.A0 = c.V1 + c.A0;
            // Adding 0xFFF to a negative product before the arithmetic shift by 12 makes the
            // division by 4096 round toward zero. So 21000 gives 5, and -21000 gives
            // (-21000+4095)>>12 = -5 rather than -6.
            if ((int)(c.A0) >= 0)
            {
                c.A1 = c.V0;
            }
            else
            {
                c.A1 = c.V0;
                c.A0 = c.A0 + 0x00000FFFu;
            }
            c.S2 = c.S2 + 0x00000004u;
            c.S1 = c.S1 + 0x00000004u;
            // V1 is formed before S0 is incremented, so iteration i reads byte i of the S7 table.
            c.V1 = c.S0 + c.S7;
            c.S0 = c.S0 + 0x00000001u;
            c.A0 = (uint)((int)c.A0 >> 12);
            c.V0 = c.A0 - 0x00000006u;
            c.V1 = (uint)m.ReadU8(c.V1 + 0x00000000u);
            // The +2 field gets S5 - (scaled - 6), that is S5 + 6 - scaled; with S5 = 200 and a
            // scaled value of 5 this is 201. The +4 field always gets 6, and +6 gets the scaled
            // value itself.
            c.V0 = c.S5 - c.V0;
            m.WriteU16(c.A1 + 0x00000002u, (ushort)c.V0);
            c.V0 = (uint)((int)c.S0 < 3 ? 1 : 0);
            m.WriteU16(c.A1 + 0x00000004u, (ushort)c.S6);
            m.WriteU16(c.A1 + 0x00000006u, (ushort)c.A0);
            // This sign-extends the table byte, so 0xFE becomes -2 before it is added to S4.
            c.V1 <<= 24;
            c.V1 = (uint)((int)c.V1 >> 24); // sra
            c.V1 = c.V1 + c.S4;
            // The loop exits before the +0 store, which is completed after the loop for the third
            // record.
            if (c.V0 == 0u) break;
            m.WriteU16(c.A1 + 0x00000000u, (ushort)c.V1);
            Irq.Poll(c, m);
        }
        m.WriteU16(c.A1 + 0x00000000u, (ushort)c.V1);
        c.A0 = c.S3;
        // A1 = 0x00808080 is passed to 0x80081478, and the returned V0 is the record filled below.
        c.A1 = 0x00800000u;
        c.A1 = c.A1 | 0x00008080u;
        c.RA = 0x8002DB28u;
        Dispatcher.Call(c, m, 0x80081478u);
        c.A1 = 0x80030000u;
        c.A0 = (uint)m.ReadU16(c.A1 - 2028u);
        c.A1 = c.A1 - 2028u;
        c.V1 = (uint)m.ReadU16(c.A1 + 2);
        // Shifting a halfword left 16 and then arithmetically right 17 both sign-extends and
        // halves it, rounding down: 33 gives 16, and 0xFFFF (-1) gives -1.
        c.A0 = c.A0 << 16;
        c.A0 = (uint)((int)c.A0 >> 17); // sra
        c.A0 = c.S4 - c.A0;
        c.V1 = c.V1 << 16;
        c.V1 = (uint)((int)c.V1 >> 17); // sra
        c.V1 = c.S5 - c.V1;
        c.V1 = c.V1 << 16;
        // The two results are packed as low + (high << 16). With S4 = 160, S5 = 120 and halfwords
        // 32 and 16, this gives (112<<16) + 144.
        c.A0 = c.A0 + c.V1;
        m.WriteU32(c.V0 + 0x00000000u, c.A0);
        // The entry at 0x8002F810 supplies its +0 word to record +4 and its +4 word (the two
        // halfwords just halved) to record +8. Its +8 halfword, with bit 0x20 set, becomes the
        // second argument of 0x8007DA44.
        c.V1 = m.ReadU32(c.A1 + 0xFFFFFFFCu);
        c.A1 = c.A1 - 4u;
        m.WriteU32(c.V0 + 0x00000004u, c.V1);
        c.V1 = m.ReadU32(c.A1 + 0x00000004u);
        m.WriteU32(c.V0 + 0x00000008u, c.V1);
        c.A1 = (uint)m.ReadU16(c.A1 + 0x00000008u);
        c.A0 = c.S3;
        c.A1 = c.A1 | 0x00000020u;
        c.RA = 0x8002DB84u;
        Dispatcher.Call(c, m, 0x8007DA44u);
        // V0 is not restored, so it holds whatever 0x8007DA44 returned.
        c.RA = m.ReadU32(c.SP + 64);
        c.S7 = m.ReadU32(c.SP + 60);
        c.S6 = m.ReadU32(c.SP + 56);
        c.S5 = m.ReadU32(c.SP + 52);
        c.S4 = m.ReadU32(c.SP + 48);
        c.S3 = m.ReadU32(c.SP + 44);
        c.S2 = m.ReadU32(c.SP + 40);
        c.S1 = m.ReadU32(c.SP + 36);
        c.S0 = m.ReadU32(c.SP + 32);
        c.SP += 72;
        return;
    }
    /// <summary>
    /// A0 (S4) is the context, A1 (S6) a base pointer, and A2/A3 (S5/FP) a centre. There are two
    /// passes, one for each signed halfword at +0x498 and +0x500. Each pass fills two four-word
    /// records through 0x8002BCF0. Two centred records follow, and the argument each passes to
    /// 0x80081478 depends on the sign of the byte at +0x794.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8002DBB0(CpuContext c, IMemory m)
    {
        c.SP -= 64;
        m.WriteU32(c.SP + 40, c.S4);
        c.S4 = c.A0;
        m.WriteU32(c.SP + 48, c.S6);
        c.S6 = c.A1;
        m.WriteU32(c.SP + 44, c.S5);
        c.S5 = c.A2;
        m.WriteU32(c.SP + 56, c.FP);
        c.FP = c.A3;
        // S2 packs an offset with FP-8 in the high half and S5-7 in the low half. S7 keeps the
        // high half alone so that the second pass can pair it with S5+7. For example, S5 = 100 and
        // FP = 50 give (42<<16)|93, then (42<<16)|107.
        c.V1 = c.FP - 8u;
        c.V1 = c.V1 << 16;
        c.V0 = c.S5 - 7u;
        m.WriteU32(c.SP + 32, c.S2);
        c.S2 = c.V1 | c.V0;
        m.WriteU32(c.SP + 60, c.RA);
        m.WriteU32(c.SP + 52, c.S7);
        m.WriteU32(c.SP + 36, c.S3);
        m.WriteU32(c.SP + 28, c.S1);
        m.WriteU32(c.SP + 24, c.S0);
        // The two halfwords are stored at SP+16 and SP+20, and S3 indexes them as words.
        c.V0 = (uint)(short)m.ReadU16(c.S6 + 0x00000498u);
        c.S3 = 0x00000000u;
        m.WriteU32(c.SP + 16, c.V0);
        c.V0 = (uint)(short)m.ReadU16(c.S6 + 0x00000500u);
        c.S7 = c.V1; // move
        m.WriteU32(c.SP + 20, c.V0);
        // The loop makes two passes, with S3 going 0 then 1.
        while (true)
        {
            c.A0 = c.S4;
            c.A1 = 0x003C0000u;
            c.A1 = c.A1 | 0x00006428u;
            c.V0 = c.S3 << 2;
            c.V0 = c.SP + c.V0;
            c.S0 = m.ReadU32(c.V0 + 0x00000010u);
            c.S3 = c.S3 + 0x00000001u;
            // The stored value is negated and then cut to a signed 16-bit value below, so 4096
            // arrives at 0x8002BCF0 as -4096.
            c.S0 = 0u - c.S0;
            c.RA = 0x8002DC38u;
            // 0x8007D060 returns a record pointer, kept in S1. The first call passes 0x003C6428
            // and the second passes 0.
            Dispatcher.Call(c, m, 0x8007D060u);
            c.S1 = c.V0;
            c.A0 = c.S1 + 4u;
            c.S0 = c.S0 << 16;
            c.S0 = (uint)((int)c.S0 >> 16); // sra
            c.A1 = c.S0; // move
            // The four calls share S0 and use the offset pairs (-28,-76), (28,-76), (-28,76),
            // (28,76). The words 4294967268 and 4294967220 are -28 and -76.
            c.A2 = 4294967268u;
            c.A3 = 4294967220u;
            c.RA = 0x8002DC58u;
            Dispatcher.Call(c, m, 0x8002BCF0u);
            c.A0 = c.S1 + 8u;
            c.A1 = c.S0; // move
            c.A2 = 0x0000001Cu;
            c.A3 = 4294967220u;
            c.RA = 0x8002DC6Cu;
            Dispatcher.Call(c, m, 0x8002BCF0u);
            c.A0 = c.S1 + 12u;
            c.A1 = c.S0; // move
            c.A2 = 4294967268u;
            c.A3 = 0x0000004Cu;
            c.RA = 0x8002DC80u;
            Dispatcher.Call(c, m, 0x8002BCF0u);
            c.A0 = c.S1 + 16u;
            c.A1 = c.S0; // move
            c.A2 = 0x0000001Cu;
            c.A3 = 0x0000004Cu;
            c.RA = 0x8002DC94u;
            Dispatcher.Call(c, m, 0x8002BCF0u);
            c.A0 = c.S4;
            c.A1 = 0x00000000u;
            // Each of the four result words then gets S2 added, moving every point by the packed
            // offset with one add per word.
            c.V0 = m.ReadU32(c.S1 + 4u);
            c.V1 = m.ReadU32(c.S1 + 8u);
            c.V0 = c.V0 + c.S2;
            m.WriteU32(c.S1 + 4u, c.V0);
            c.V0 = m.ReadU32(c.S1 + 12u);
            c.V1 = c.V1 + c.S2;
            m.WriteU32(c.S1 + 8u, c.V1);
            c.V1 = m.ReadU32(c.S1 + 16u);
            c.V0 = c.V0 + c.S2;
            c.V1 = c.V1 + c.S2;
            m.WriteU32(c.S1 + 12u, c.V0);
            m.WriteU32(c.S1 + 16u, c.V1);
            c.RA = 0x8002DCD0u;
            Dispatcher.Call(c, m, 0x8007D060u);
            c.S1 = c.V0;
            c.A0 = c.S1 + 4u;
            c.A1 = c.S0; // move
            // The second record uses the pairs ±51 and ±99. The words 4294967245 and 4294967197
            // are -51 and -99.
            c.A2 = 4294967245u;
            c.A3 = 4294967197u;
            c.RA = 0x8002DCE8u;
            Dispatcher.Call(c, m, 0x8002BCF0u);
            c.A0 = c.S1 + 8u;
            c.A1 = c.S0; // move
            c.A2 = 0x00000033u;
            c.A3 = 4294967197u;
            c.RA = 0x8002DCFCu;
            Dispatcher.Call(c, m, 0x8002BCF0u);
            c.A0 = c.S1 + 12u;
            c.A1 = c.S0; // move
            c.A2 = 4294967245u;
            c.A3 = 0x00000063u;
            c.RA = 0x8002DD10u;
            Dispatcher.Call(c, m, 0x8002BCF0u);
            c.A0 = c.S1 + 16u;
            c.A1 = c.S0; // move
            c.A2 = 0x00000033u;
            c.A3 = 0x00000063u;
            c.RA = 0x8002DD24u;
            Dispatcher.Call(c, m, 0x8002BCF0u);
            c.V0 = c.S5 + 7u;
            c.A1 = m.ReadU32(c.S1 + 4u);
            c.A2 = m.ReadU32(c.S1 + 8u);
            c.V1 = m.ReadU32(c.S1 + 12u);
            c.A0 = m.ReadU32(c.S1 + 16u);
            // These adds use S2 before it is replaced, so both records of a pass share one offset.
            c.A1 = c.A1 + c.S2;
            c.A2 = c.A2 + c.S2;
            c.V1 = c.V1 + c.S2;
            c.A0 = c.A0 + c.S2;
            c.S2 = c.S7 | c.V0;
            c.V0 = (uint)((int)c.S3 < 2 ? 1 : 0);
            m.WriteU32(c.S1 + 4u, c.A1);
            m.WriteU32(c.S1 + 8u, c.A2);
            m.WriteU32(c.S1 + 12u, c.V1);
            // The loop exits before the +16 store, which is completed after the loop.
            if (c.V0 == 0u) break;
            m.WriteU32(c.S1 + 16u, c.A0);
            Irq.Poll(c, m);
        }
        m.WriteU32(c.S1 + 16u, c.A0);
        c.S2 = 0x80030000u;
        c.S0 = c.S2 - 1972u;
        c.A1 = 0x00300000u;
        // This is a signed byte. A positive value gives 0x4080 to the first record and 0x303030 to
        // the second, a negative value swaps them, and zero gives 0x303030 to both.
        c.S1 = (uint)(sbyte)m.ReadU8(c.S6 + 0x00000794u);
        if ((int)(c.S1) <= 0)
        {
            c.A1 = c.A1 | 0x00003030u;
        }
        else
        {
            c.A1 = c.A1 | 0x00003030u;
            c.A1 = 0x00004080u;
        }
        c.A0 = c.S4;
        c.RA = 0x8002DD8Cu;
        Dispatcher.Call(c, m, 0x80081478u);
        c.A1 = c.V0; // move
        // For the entry at 0x8002F84C, the low half is S5 - (h4/2 + 6) and the high half is FP -
        // (h6/2 - 6). With S5 = 100, FP = 50 and halfwords 40 and 20, this gives low 74 and high
        // 46.
        c.V1 = (uint)m.ReadU16(c.S0 + 0x00000004u);
        c.V0 = (uint)m.ReadU16(c.S0 + 0x00000006u);
        c.V1 = c.V1 << 16;
        c.V1 = (uint)((int)c.V1 >> 17); // sra
        c.V1 = c.V1 + 6u;
        c.V1 = c.S5 - c.V1;
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 17); // sra
        c.V0 = c.V0 - 6u;
        c.V0 = c.FP - c.V0;
        c.V0 = c.V0 << 16;
        c.V1 = c.V1 + c.V0;
        m.WriteU32(c.A1 + 0x00000000u, c.V1);
        // 0x80030000 + 0xFFFFF84C wraps to 0x8002F84C, the same entry as S0.
        c.V0 = m.ReadU32(c.S2 + 0xFFFFF84Cu);
        m.WriteU32(c.A1 + 4u, c.V0);
        c.V0 = m.ReadU32(c.S0 + 4u);
        c.A0 = c.S4;
        m.WriteU32(c.A1 + 8u, c.V0);
        c.A1 = (uint)m.ReadU16(c.S0 + 0x00000008u);
        // S0 moves to the next 12-byte entry, 0x8002F858.
        c.S0 = c.S0 + 12u;
        c.RA = 0x8002DDE8u;
        Dispatcher.Call(c, m, 0x8007DA44u);
        c.A1 = 0x00300000u;
        // The test is the opposite of the earlier one, so the two records receive the values in
        // swapped order.
        if ((int)(c.S1) >= 0)
        {
            c.A1 = c.A1 | 0x00003030u;
        }
        else
        {
            c.A1 = c.A1 | 0x00003030u;
            c.A1 = 0x00004080u;
        }
        c.A0 = c.S4;
        c.RA = 0x8002DE00u;
        Dispatcher.Call(c, m, 0x80081478u);
        c.A1 = c.V0; // move
        c.V1 = (uint)m.ReadU16(c.S0 + 0x00000004u);
        c.V0 = (uint)m.ReadU16(c.S0 + 0x00000006u);
        c.V1 = c.V1 << 16;
        c.V1 = (uint)((int)c.V1 >> 17); // sra
        // The second record's low half is S5 - (h/2 - 10), which is 16 more than the first
        // record's for equal halfwords.
        c.V1 = c.V1 - 10u;
        c.V1 = c.S5 - c.V1;
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 17); // sra
        c.V0 = c.V0 - 6u;
        c.V0 = c.FP - c.V0;
        c.V0 = c.V0 << 16;
        c.V1 = c.V1 + c.V0;
        m.WriteU32(c.A1 + 0x00000000u, c.V1);
        c.V0 = m.ReadU32(c.S0);
        m.WriteU32(c.A1 + 4u, c.V0);
        c.V0 = m.ReadU32(c.S0 + 4u);
        c.A0 = c.S4;
        m.WriteU32(c.A1 + 8u, c.V0);
        c.A1 = (uint)m.ReadU16(c.S0 + 0x00000008u);
        c.RA = 0x8002DE5Cu;
        Dispatcher.Call(c, m, 0x8007DA44u);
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
    /// <summary>
    /// A0 (S3) is the context, A1 a base pointer, and A2/A3 a centre saved at SP+144/148. The
    /// method does work only when the word at 0x80046F48 is nonzero or 0x800418E8 returns 2. It
    /// gathers four values spaced 0x68 bytes apart from the base, then emits four records for each
    /// of the two rows.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8002DE8C(CpuContext c, IMemory m)
    {
        // skipDraw becomes true only when the gate word is zero and the call returns something
        // other than 2.
        bool skipDraw = false;
        c.V0 = 0x80040000u;
        c.V0 = m.ReadU32(c.V0 + 0x00006F48u);
        c.SP -= 136;
        m.WriteU32(c.SP + 108, c.S3);
        c.S3 = c.A0;
        m.WriteU32(c.SP + 100, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 132, c.RA);
        m.WriteU32(c.SP + 128, c.FP);
        m.WriteU32(c.SP + 124, c.S7);
        m.WriteU32(c.SP + 120, c.S6);
        m.WriteU32(c.SP + 116, c.S5);
        m.WriteU32(c.SP + 112, c.S4);
        m.WriteU32(c.SP + 104, c.S2);
        m.WriteU32(c.SP + 96, c.S0);
        // A2 and A3 go into the caller's argument area above the frame, and they are read back
        // from there after the many calls.
        m.WriteU32(c.SP + 144, c.A2);
        if (c.V0 != 0u)
        {
            m.WriteU32(c.SP + 148, c.A3);
        }
        else
        {
            m.WriteU32(c.SP + 148, c.A3);
            c.RA = 0x8002DEDCu;
            Dispatcher.Call(c, m, 0x800418E8u);
            c.V1 = 0x00000002u;
            skipDraw = c.V0 != c.V1;
        }
        if (!skipDraw)
        {
            // Unsigned bytes at +0x4AE, +0x516, +0x57E and +0x5E6 fill the four-word array at
            // SP+16.
            c.V0 = (uint)m.ReadU8(c.S1 + 0x000004AEu);
            m.WriteU32(c.SP + 16, c.V0);
            c.V0 = (uint)m.ReadU8(c.S1 + 0x00000516u);
            c.S0 = 0x00000000u;
            m.WriteU32(c.SP + 20, c.V0);
            c.V0 = (uint)m.ReadU8(c.S1 + 0x0000057Eu);
            c.S2 = c.SP + 16;
            m.WriteU32(c.SP + 24, c.V0);
            c.V0 = (uint)m.ReadU8(c.S1 + 0x000005E6u);
            // Offsetting S1 by 0x2C makes the first +0x49F read land on base+0x4CB. Each pass then
            // adds 0x68.
            c.S1 = c.S1 + 0x0000002Cu;
            m.WriteU32(c.SP + 28, c.V0);
            c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
            // There are four passes. Each calls 0x80043108 with a signed byte and the addresses of
            // slot i in the arrays at SP+32, SP+48 and SP+64, which are read back later.
            while (true)
            {
                if (c.V0 == 0u)
                {
                    c.A3 = c.S0 << 2;
                    break;
                }
                c.A3 = c.S0 << 2;
                c.A1 = c.A3 + c.S2;
                c.A2 = c.A1; // move
                c.A3 = c.A1; // move
                c.A0 = (uint)(sbyte)m.ReadU8(c.S1 + 0x0000049Fu);
                c.A1 = c.A1 + 0x00000010u;
                c.A2 = c.A2 + 0x00000020u;
                c.A3 = c.A3 + 0x00000030u;
                c.S1 = c.S1 + 0x00000068u;
                c.S0 = c.S0 + 0x00000001u;
                c.RA = 0x8002DF4Cu;
                Dispatcher.Call(c, m, 0x80043108u);
                c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
                Irq.Poll(c, m);
            }
            // There are two passes, and each handles two slots. Slot 2*FP is reached through
            // S4..S7, which advance by 8. Slot 2*FP+1 is reached through the bases saved at
            // SP+80..92 plus S1, which is 4 and then 12.
            c.FP = 0x00000000u;
            c.T0 = m.ReadU32(c.SP + 148);
            c.S1 = 0x00000004u;
            // S2 is the high-half coordinate. It is A3-8 on the first pass and A3+8 on the second,
            // so A3 = 100 gives 92 and then 108.
            c.S2 = c.T0 - 8u;
            c.T0 = c.SP + 64;
            c.S7 = c.T0; // move
            m.WriteU32(c.SP + 88, c.T0);
            c.T0 = c.SP + 32;
            c.S6 = c.T0; // move
            m.WriteU32(c.SP + 80, c.T0);
            c.T0 = c.SP + 48;
            c.S5 = c.T0; // move
            m.WriteU32(c.SP + 84, c.T0);
            c.T0 = c.SP + 16;
            c.S4 = c.T0; // move
            m.WriteU32(c.SP + 92, c.T0);
            while (true)
            {
                c.V0 = (uint)((int)c.FP < 2 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.T0 = 0x80030000u;
                    break;
                }
                c.T0 = 0x80030000u;
                c.S0 = c.T0 - 2008u;
                c.A0 = 0x80030000u;
                c.A0 = c.A0 - 1788u;
                c.A1 = 0x80030000u;
                c.A1 = c.A1 - 1784u;
                c.A2 = m.ReadU32(c.S4 + 0x00000000u);
                c.A3 = 0x00000100u;
                c.RA = 0x8002DFC0u;
                // 0x8006B548 receives 0x8002F904, 0x8002F908, the slot's byte and 0x100. Its
                // result becomes the second argument of 0x80081478.
                Dispatcher.Call(c, m, 0x8006B548u);
                c.A0 = c.S3;
                c.A1 = c.V0; // move
                c.RA = 0x8002DFCCu;
                Dispatcher.Call(c, m, 0x80081478u);
                c.A1 = c.V0; // move
                c.V1 = (uint)m.ReadU16(c.S0 + 0x00000004u);
                c.V0 = (uint)m.ReadU16(c.S0 + 0x00000006u);
                // The centred position has low half A2 - h4/2 and high half S2 - h6/2, where the
                // two halfwords come from S0's entry.
                c.T0 = m.ReadU32(c.SP + 144);
                c.V1 = c.V1 << 16;
                c.V1 = (uint)((int)c.V1 >> 17); // sra
                c.V1 = c.T0 - c.V1;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 17); // sra
                c.V0 = c.S2 - c.V0;
                c.V0 = c.V0 << 16;
                c.V1 = c.V1 + c.V0;
                c.T0 = 0x80030000u;
                m.WriteU32(c.A1 + 0x00000000u, c.V1);
                // 0x80030000 + 0xFFFFF828 wraps to 0x8002F828, the entry S0 starts at.
                c.V0 = m.ReadU32(c.T0 + 0xFFFFF828u);
                c.S4 = c.S4 + 0x00000008u;
                m.WriteU32(c.A1 + 4u, c.V0);
                c.V0 = m.ReadU32(c.S0 + 4u);
                c.A0 = c.S3;
                m.WriteU32(c.A1 + 8u, c.V0);
                c.A1 = (uint)m.ReadU16(c.S0 + 0x00000008u);
                // On each pass, S0 steps through 0x8002F828, 0x8002F81C, 0x8002F834 and
                // 0x8002F840. It is reset at the top of the next pass.
                c.S0 = c.S0 - 12u;
                c.RA = 0x8002E028u;
                Dispatcher.Call(c, m, 0x8007DA44u);
                c.A0 = c.S3;
                c.V1 = m.ReadU32(c.S5 + 0x00000000u);
                c.V0 = m.ReadU32(c.S6 + 0x00000000u);
                c.A1 = m.ReadU32(c.S7 + 0x00000000u);
                // The three slot words are packed with the SP+32 value in the low byte, the SP+48
                // value in the next byte, and the SP+64 value from bit 16 up. For example, 0x10,
                // 0x20 and 0x30 give 0x302010.
                c.V1 = c.V1 << 8;
                c.V0 = c.V0 | c.V1;
                c.A1 = c.A1 << 16;
                c.A1 = c.V0 | c.A1;
                c.RA = 0x8002E04Cu;
                Dispatcher.Call(c, m, 0x80081478u);
                c.A1 = c.V0; // move
                c.V1 = (uint)m.ReadU16(c.S0 + 0x00000004u);
                c.V0 = (uint)m.ReadU16(c.S0 + 0x00000006u);
                c.T0 = m.ReadU32(c.SP + 144);
                c.V1 = c.V1 << 16;
                c.V1 = (uint)((int)c.V1 >> 17); // sra
                c.V1 = c.T0 - c.V1;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 17); // sra
                c.V0 = c.S2 - c.V0;
                c.V0 = c.V0 << 16;
                c.V1 = c.V1 + c.V0;
                m.WriteU32(c.A1 + 0x00000000u, c.V1);
                c.V0 = m.ReadU32(c.S0 + 0x00000000u);
                c.FP = c.FP + 0x00000001u;
                m.WriteU32(c.A1 + 4u, c.V0);
                c.V0 = m.ReadU32(c.S0 + 4u);
                c.A0 = c.S3;
                m.WriteU32(c.A1 + 8u, c.V0);
                c.A1 = (uint)m.ReadU16(c.S0 + 0x00000008u);
                c.S0 = c.S0 + 0x00000018u;
                c.RA = 0x8002E0A4u;
                Dispatcher.Call(c, m, 0x8007DA44u);
                c.A0 = 0x80030000u;
                c.A0 = c.A0 - 1788u;
                c.T0 = m.ReadU32(c.SP + 92);
                c.A1 = 0x80030000u;
                c.A1 = c.A1 - 1784u;
                // The second slot of the pass is read through the saved base plus S1.
                c.V0 = c.T0 + c.S1;
                c.A2 = m.ReadU32(c.V0 + 0x00000000u);
                c.A3 = 0x00000100u;
                c.RA = 0x8002E0C8u;
                Dispatcher.Call(c, m, 0x8006B548u);
                c.A0 = c.S3;
                c.A1 = c.V0; // move
                c.RA = 0x8002E0D4u;
                Dispatcher.Call(c, m, 0x80081478u);
                c.A1 = c.V0; // move
                c.V1 = (uint)m.ReadU16(c.S0 + 0x00000004u);
                c.V0 = (uint)m.ReadU16(c.S0 + 0x00000006u);
                c.T0 = m.ReadU32(c.SP + 144);
                c.V1 = c.V1 << 16;
                c.V1 = (uint)((int)c.V1 >> 17); // sra
                c.V1 = c.T0 - c.V1;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 17); // sra
                c.V0 = c.S2 - c.V0;
                c.V0 = c.V0 << 16;
                c.V1 = c.V1 + c.V0;
                c.T0 = 0x80030000u;
                m.WriteU32(c.A1 + 0x00000000u, c.V1);
                c.V0 = m.ReadU32(c.T0 + 0xFFFFF834u);
                c.S7 = c.S7 + 0x00000008u;
                m.WriteU32(c.A1 + 4u, c.V0);
                c.V0 = m.ReadU32(c.S0 + 4u);
                c.A0 = c.S3;
                m.WriteU32(c.A1 + 8u, c.V0);
                c.A1 = (uint)m.ReadU16(c.S0 + 0x00000008u);
                c.S0 = c.S0 + 0x0000000Cu;
                c.RA = 0x8002E130u;
                Dispatcher.Call(c, m, 0x8007DA44u);
                c.T0 = m.ReadU32(c.SP + 84);
                c.A0 = c.S3;
                c.V0 = c.T0 + c.S1;
                c.T0 = m.ReadU32(c.SP + 80);
                c.V1 = m.ReadU32(c.V0 + 0x00000000u);
                c.V0 = c.T0 + c.S1;
                c.V1 = c.V1 << 8;
                c.T0 = m.ReadU32(c.SP + 88);
                c.V0 = m.ReadU32(c.V0 + 0x00000000u);
                c.A1 = c.T0 + c.S1;
                c.A1 = m.ReadU32(c.A1 + 0x00000000u);
                c.V0 = c.V0 | c.V1;
                c.A1 = c.A1 << 16;
                c.A1 = c.V0 | c.A1;
                c.RA = 0x8002E16Cu;
                Dispatcher.Call(c, m, 0x80081478u);
                c.A1 = c.V0; // move
                c.V1 = (uint)m.ReadU16(c.S0 + 0x00000004u);
                c.V0 = (uint)m.ReadU16(c.S0 + 0x00000006u);
                c.T0 = m.ReadU32(c.SP + 144);
                c.V1 = c.V1 << 16;
                c.V1 = (uint)((int)c.V1 >> 17); // sra
                c.V1 = c.T0 - c.V1;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 17); // sra
                c.V0 = c.S2 - c.V0;
                c.V0 = c.V0 << 16;
                c.V1 = c.V1 + c.V0;
                m.WriteU32(c.A1 + 0x00000000u, c.V1);
                c.V0 = m.ReadU32(c.S0 + 0x00000000u);
                c.S6 = c.S6 + 0x00000008u;
                m.WriteU32(c.A1 + 4u, c.V0);
                c.V0 = m.ReadU32(c.S0 + 4u);
                c.S5 = c.S5 + 0x00000008u;
                m.WriteU32(c.A1 + 8u, c.V0);
                c.A1 = (uint)m.ReadU16(c.S0 + 0x00000008u);
                c.A0 = c.S3;
                c.RA = 0x8002E1C4u;
                Dispatcher.Call(c, m, 0x8007DA44u);
                c.T0 = m.ReadU32(c.SP + 148);
                c.S1 = c.S1 + 0x00000008u;
                // S2 is reloaded from the saved A3 plus 8 for the second pass, and S1 moves on to
                // the next odd slot.
                c.S2 = c.T0 + 8u;
                Irq.Poll(c, m);
            }
        }
        c.RA = m.ReadU32(c.SP + 132);
        c.FP = m.ReadU32(c.SP + 128);
        c.S7 = m.ReadU32(c.SP + 124);
        c.S6 = m.ReadU32(c.SP + 120);
        c.S5 = m.ReadU32(c.SP + 116);
        c.S4 = m.ReadU32(c.SP + 112);
        c.S3 = m.ReadU32(c.SP + 108);
        c.S2 = m.ReadU32(c.SP + 104);
        c.S1 = m.ReadU32(c.SP + 100);
        c.S0 = m.ReadU32(c.SP + 96);
        c.SP += 136;
        return;
    }
}
