/*
 * Sets up and then advances a group of blocks inside a record whose address is held in the word at
 * 0x801D0000-28512, together with an object reached through the word at 0x801D0000-28508.
 * func_8004AE08 fills the record from a table of 20-byte entries, giving one 32-byte slot per
 * entry, and adds template-based blocks and a helper object at 0x80060000-20860. It also loads a
 * countdown of 24 into the halfword at +20 of the object pointed to by ptr2+456. func_8004B19C is
 * called repeatedly and relies on that setup: each call ticks the countdown, resets blocks at
 * fixed counts, and hands every block to its update routine. Once the countdown is zero and bit 0
 * of its argument is set, it tests a flag word and may call FinishMenuSelection, which leaves the
 * result (0, 1 or 2) in V0.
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
    /// Uses a 136-byte frame: saved registers sit at SP+96..SP+132, SP+16 and SP+32 are scratch
    /// buffers passed to helpers, and SP+88 holds the first entry index. S5 points at a table at
    /// 0x801D0000-26400+50600 whose halfwords at +2, +4 and +6 give a start value, an entry count
    /// and a chosen index; the entries are 20 bytes apart from +8, plus one more at +208.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8004AE08(CpuContext c, IMemory m)
{
c.SP = c.SP - 136;
c.V1 = 0x801D0000;
c.V1 = c.V1 - 26400;
c.A1 = 49052;
c.A1 = c.V1 + c.A1;
m.WriteU32(c.SP + 104, c.S2);
c.S2 = 0;
c.V0 = 0x801D0000;
m.WriteU32(c.SP + 120, c.S6);
c.S6 = c.V0;
m.WriteU32(c.SP + 124, c.S7);
c.S7 = c.SP + 32;
c.V0 = 0x801D0000;
// The record pointer is read from this global again after most calls instead of being kept in a
// register.
c.A0 = m.ReadU32(c.S6 - 28512);
c.A2 = m.ReadU32(c.V0 - 28508);
c.V0 = 50600;
m.WriteU32(c.SP + 116, c.S5);
c.S5 = c.V1 + c.V0;
m.WriteU32(c.SP + 132, c.RA);
m.WriteU32(c.SP + 128, c.FP);
m.WriteU32(c.SP + 112, c.S4);
m.WriteU32(c.SP + 108, c.S3);
m.WriteU32(c.SP + 100, c.S1);
m.WriteU32(c.SP + 96, c.S0);
// FP holds the chosen index. Exactly the entry whose computed index equals it gets flag 1 in the
// loop below.
c.FP = (uint)(short)m.ReadU16(c.S5 + 6);
c.A0 = c.A0 + 4;
c.A2 = c.A2 + 532;
c.RA = 0x8004AE78;
Dispatcher.Call(c, m, 0x80048BD8u);
c.V0 = m.ReadU32(c.S6 - 28512);
c.A1 = 4294967295;
c.A0 = c.V0 + 32;
m.WriteU16(c.V0 + 28, (ushort)0);
c.RA = 0x8004AE8C;
Dispatcher.Call(c, m, 0x8006C4B0u);
c.A0 = c.SP + 16;
c.RA = 0x8004AE94;
Dispatcher.Call(c, m, 0x8004AC20u);
c.V1 = m.ReadU32(c.S6 - 28512);
c.V0 = (uint)(short)m.ReadU16(c.S5 + 4);
c.S4 = 316;
// The entry count is copied into the record at +312, and the loop bound is re-read from there on
// every pass.
m.WriteU16(c.V1 + 312, (ushort)c.V0);
c.V1 = (uint)(short)m.ReadU16(c.S5 + 2);
c.V0 = (uint)(short)m.ReadU16(c.S5 + 4);
c.S3 = 8;
// SP+88 = table+2 minus table+4. Example: 10 and 3 give a base of 7, so the loop uses indexes 7, 8
// and 9, and with FP = 8 only the second entry is flagged.
c.V1 = c.V1 - c.V0;
m.WriteU32(c.SP + 88, c.V1);
while (true)
{
c.V0 = m.ReadU32(c.S6 - 28512);
c.V0 = (uint)(short)m.ReadU16(c.V0 + 312);
// This is a signed compare, so a count of zero or less skips the loop body entirely.
c.V0 = (((int)c.S2 < (int)c.V0)) ? 1u : 0u;
if ((int)c.V0 == 0)
{
c.S0 = c.S5 + c.S3;
break;
}
c.S0 = c.S5 + c.S3;
c.A0 = c.S7;
c.A2 = c.S0;
c.T0 = m.ReadU32(c.SP + 88);
c.A3 = c.SP + 16;
c.S1 = c.T0 + c.S2;
// XOR is zero only when S1 equals FP, and the unsigned "< 1" test turns that into 1, or 0
// otherwise.
c.A1 = c.S1 ^ c.FP;
c.A1 = ((c.A1 < (uint)1)) ? 1u : 0u;
c.RA = 0x8004AEF4;
Dispatcher.Call(c, m, 0x8004AD40u);
c.A1 = c.S1 + 1;
c.A2 = c.S0;
c.A3 = c.S7;
// S3 moves to the next 20-byte table entry, S2 to the next count, and S4 (below) to the next
// 32-byte slot, starting at record+316.
c.S3 = c.S3 + 20;
c.A0 = m.ReadU32(c.S6 - 28512);
c.S2 = c.S2 + 1;
c.A0 = c.A0 + c.S4;
c.RA = 0x8004AF14;
Dispatcher.Call(c, m, 0x800495A8u);
c.S4 = c.S4 + 32;
Irq.Poll(c, m);
}
// After the loop, the extra entry at table+208 is always built with flag 1 and stored in slot
// record+636 under index FP+1.
c.S1 = c.SP + 32;
c.A0 = c.S1;
c.A1 = 1;
c.S0 = c.S5 + 208;
c.A2 = c.S0;
c.A3 = c.SP + 16;
c.RA = 0x8004AF38;
Dispatcher.Call(c, m, 0x8004AD40u);
c.A1 = c.FP + 1;
c.A2 = c.S0;
c.A3 = c.S1;
c.A0 = m.ReadU32(c.S6 - 28512);
c.S2 = 4;
c.A0 = c.A0 + 636;
c.RA = 0x8004AF54;
Dispatcher.Call(c, m, 0x800495A8u);
c.A1 = 0x80060000;
c.A1 = c.A1 - 20760;
c.A2 = m.ReadU32(c.S6 - 28512);
c.V0 = 0x80060000;
c.A0 = c.A2 + 696;
c.V1 = c.A2;
// Copies seven words (28 bytes) of a template at 0x80060000-20788 to record+668. The same template
// is copied again to record+808 further down.
c.T0 = c.V0 - 20788;
c.T1 = m.ReadU32(c.T0);
c.T2 = m.ReadU32(c.T0 + 4);
c.T3 = m.ReadU32(c.T0 + 8);
m.WriteU32(c.V1 + 668, c.T1);
m.WriteU32(c.V1 + 672, c.T2);
m.WriteU32(c.V1 + 676, c.T3);
c.T1 = m.ReadU32(c.T0 + 12);
c.T2 = m.ReadU32(c.T0 + 16);
c.T3 = m.ReadU32(c.T0 + 20);
m.WriteU32(c.V1 + 680, c.T1);
m.WriteU32(c.V1 + 684, c.T2);
m.WriteU32(c.V1 + 688, c.T3);
c.T1 = m.ReadU32(c.T0 + 24);
m.WriteU32(c.V1 + 692, c.T1);
c.V0 = 4294967295;
// Sets the halfword at record+692 to 0xFFFF after the copy. func_8004B19C zeroes it when the
// countdown reaches 8.
m.WriteU16(c.A2 + 692, (ushort)c.V0);
c.RA = 0x8004AFB8;
// Sets up the block at record+696 from data at 0x80060000-20760.
Dispatcher.Call(c, m, 0x80048D14u);
c.V1 = 0x25A0000;
c.V1 = c.V1 | 23130;
c.V0 = c.SP + 48;
// S2 starts at 4, so five words are stored going downward at SP+48, 44, 40, 36 and 32 before S2
// turns negative.
while (true)
{
m.WriteU32(c.V0, c.V1);
c.S2 = c.S2 - 1;
if ((int)c.S2 < 0)
{
break;
}
c.V0 = c.V0 - 4;
Irq.Poll(c, m);
}
c.V0 = c.V0 - 4;
c.V0 = 0x2010000;
c.S3 = 0x801D0000;
c.S0 = m.ReadU32(c.S3 - 28512);
c.V0 = c.V0 | 5728;
// SP+52 gets a second constant, making a six-word buffer at SP+32 that is passed as A3 to
// 0x800495A8 below.
m.WriteU32(c.SP + 52, c.V0);
c.S0 = c.S0 + 776;
c.RA = 0x8004AFF0;
// The value returned by 0x8005E764 becomes A2 for the block at record+776.
Dispatcher.Call(c, m, 0x8005E764u);
c.A0 = c.S0;
c.A1 = 4294967295;
c.A2 = c.V0;
c.A3 = c.SP + 32;
c.RA = 0x8004B004;
Dispatcher.Call(c, m, 0x800495A8u);
c.A1 = 0x80060000;
c.A1 = c.A1 - 20728;
c.V0 = 0x80060000;
c.A2 = m.ReadU32(c.S3 - 28512);
c.S4 = 4294967295;
c.A0 = c.A2 + 836;
c.V1 = c.A2;
c.T0 = c.V0 - 20788;
c.T1 = m.ReadU32(c.T0);
c.T2 = m.ReadU32(c.T0 + 4);
c.T3 = m.ReadU32(c.T0 + 8);
m.WriteU32(c.V1 + 808, c.T1);
m.WriteU32(c.V1 + 812, c.T2);
m.WriteU32(c.V1 + 816, c.T3);
c.T1 = m.ReadU32(c.T0 + 12);
c.T2 = m.ReadU32(c.T0 + 16);
c.T3 = m.ReadU32(c.T0 + 20);
m.WriteU32(c.V1 + 820, c.T1);
m.WriteU32(c.V1 + 824, c.T2);
m.WriteU32(c.V1 + 828, c.T3);
c.T1 = m.ReadU32(c.T0 + 24);
m.WriteU32(c.V1 + 832, c.T1);
// The halfword at record+832 is set to 0xFFFF, matching record+692, and is also zeroed at
// countdown 8.
m.WriteU16(c.A2 + 832, (ushort)c.S4);
c.RA = 0x8004B068;
Dispatcher.Call(c, m, 0x80048D14u);
c.S1 = c.SP + 56;
c.A0 = c.S1;
c.A1 = 0x801D0000;
c.A1 = c.A1 - 28384;
c.RA = 0x8004B07C;
// Fills the buffer at SP+56 from 0x801D0000-28384. Both calls to 0x8006AD3C below read it.
Dispatcher.Call(c, m, 0x8007DA80u);
c.A0 = c.S1;
c.S0 = 0x801C0000;
c.S0 = c.S0 + 28605;
c.A1 = c.S0;
c.A2 = 1;
c.RA = 0x8004B094;
Dispatcher.Call(c, m, 0x8006AD3Cu);
c.S2 = c.V0;
c.A0 = c.S1;
c.A1 = c.S0 + 11;
c.A2 = 1;
c.RA = 0x8004B0A8;
Dispatcher.Call(c, m, 0x8006AD3Cu);
c.V1 = c.V0;
// Keeps the larger of the two signed results. Example: 40 and 52 give 52, so 56 is written at +28
// of both blocks at 0x80060000-20696 and 0x80060000-20664, and 84 at record+916.
c.V0 = (((int)c.S2 < (int)c.V1)) ? 1u : 0u;
if ((int)c.V0 == 0)
{
c.A1 = 0x80060000;
}
else
{
c.A1 = 0x80060000;
c.S2 = c.V1;
}
c.A1 = c.A1 - 20696;
c.V0 = c.S2 + 4;
c.S0 = 0x80060000;
c.V1 = m.ReadU32(c.S3 - 28512);
c.S0 = c.S0 - 20664;
m.WriteU16(c.A1 + 28, (ushort)c.V0);
m.WriteU16(c.S0 + 28, (ushort)c.V0);
c.V0 = c.S2 + 32;
c.A0 = c.V1 + 920;
m.WriteU16(c.V1 + 916, (ushort)c.V0);
c.RA = 0x8004B0E8;
Dispatcher.Call(c, m, 0x80048D14u);
c.A0 = m.ReadU32(c.S3 - 28512);
c.A1 = c.S0;
c.A0 = c.A0 + 1000;
c.RA = 0x8004B0F8;
Dispatcher.Call(c, m, 0x80048D14u);
c.V1 = 0x80060000;
c.A0 = c.V1 - 20860;
c.A1 = 0x80050000;
c.V0 = m.ReadU32(c.S3 - 28512);
c.A1 = c.A1 - 21756;
c.V0 = (uint)(short)m.ReadU16(c.V0 + 312);
c.A2 = 0;
// The entry count is also stored in the halfword at 0x80060000-20860. func_8004B19C later passes
// that same object to 0x8006CFC4, 0x8006D4B0, 0x8006CE70 and 0x8006CED8.
m.WriteU16(c.V1 - 20860, (ushort)c.V0);
c.RA = 0x8004B11C;
Dispatcher.Call(c, m, 0x8006CDCCu);
c.V0 = 0x801D0000;
c.V1 = m.ReadU32(c.S3 - 28512);
c.A1 = m.ReadU32(c.V0 - 28508);
c.V0 = 0x80060000;
c.A0 = c.V1;
// Copies five words (20 bytes) from 0x80060000-20808 to record+1080..1099, then overwrites the
// halfword at +1098 with 0xFFFF.
c.T0 = c.V0 - 20808;
c.T1 = m.ReadU32(c.T0);
c.T2 = m.ReadU32(c.T0 + 4);
c.T3 = m.ReadU32(c.T0 + 8);
m.WriteU32(c.V1 + 1080, c.T1);
m.WriteU32(c.V1 + 1084, c.T2);
m.WriteU32(c.V1 + 1088, c.T3);
c.T1 = m.ReadU32(c.T0 + 12);
c.T2 = m.ReadU32(c.T0 + 16);
m.WriteU32(c.V1 + 1092, c.T1);
m.WriteU32(c.V1 + 1096, c.T2);
m.WriteU16(c.A0 + 1098, (ushort)c.S4);
c.V1 = m.ReadU32(c.A1 + 456);
c.V0 = 24;
// Starts the countdown that func_8004B19C decrements by one per call.
m.WriteU16(c.V1 + 20, (ushort)c.V0);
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
c.SP = c.SP + 136;
}


    /// <summary>
    /// Returns 0 in V0 unless FinishMenuSelection runs. A0 is kept in S7 and only its bit 0 is
    /// used. S4 points at the countdown object and S6 at ptr2+424.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004B19C(CpuContext c, IMemory m)
    {
        c.V0 = 0x801D0000u;
        c.V0 = m.ReadU32(c.V0 - 28508u);
        c.SP = c.SP - 56;
        m.WriteU32(c.SP + 44, c.S7);
        c.S7 = c.A0;
        m.WriteU32(c.SP + 36, c.S5);
        m.WriteU32(c.SP + 48, c.RA);
        m.WriteU32(c.SP + 40, c.S6);
        m.WriteU32(c.SP + 32, c.S4);
        m.WriteU32(c.SP + 28, c.S3);
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 20, c.S1);
        m.WriteU32(c.SP + 16, c.S0);
        c.S4 = m.ReadU32(c.V0 + 456);
        c.S6 = c.V0 + 424;
        c.V0 = (uint)(short)m.ReadU16(c.S4 + 20);
        c.V1 = (uint)m.ReadU16(c.S4 + 20);
        // The countdown is decremented only while it is positive, so once it reaches 0 it stays
        // there. Starting from 24, call 12 leaves 12, call 16 leaves 8, and call 24 leaves 0.
        if ((int)c.V0 <= 0)
        {
            c.S5 = 0;
        }
        else
        {
            c.S5 = 0;
            c.V0 = c.V1 - 1;
            m.WriteU16(c.S4 + 20, (ushort)c.V0);
            // The shift pair sign-extends the new 16-bit value before the comparisons.
            c.V0 = (uint)(c.V0 << 16);
            c.V1 = (uint)((int)c.V0 >> 16);
            // When the count reaches zero, the shared object at 0x80060000-20860 is passed to
            // 0x8006CE70 once.
            if (c.V1 == 0)
            {
                c.A0 = 0x80060000u;
                c.A0 = c.A0 - 20860u;
                c.RA = 0x8004B22Cu;
                Dispatcher.Call(c, m, 0x8006CE70u);
            }
            else if ((int)c.V1 < 0)
            {
                c.V0 = 8u;
            }
            else
            {
                c.V0 = 8u;
                // At 8, the two halfwords set to 0xFFFF by func_8004AE08 are cleared.
                if (c.V1 == c.V0)
                {
                    c.V0 = 12u;
                    c.V0 = 0x801D0000u;
                    c.V0 = m.ReadU32(c.V0 - 28512u);
                    m.WriteU16(c.V0 + 692, (ushort)0);
                    m.WriteU16(c.V0 + 832, (ushort)0);
                }
                else
                {
                    c.V0 = 12u;
                    if (c.V1 == c.V0)
                    {
                        // At 12, the four blocks at record+696, 836, 920 and 1000 each get +24
                        // zeroed, 0x8006C4B0 called on block+28 with -1, and +76 zeroed. Then
                        // record+1098 is cleared.
                        c.S0 = 0x80060000u;
                        c.S3 = 0x801D0000u;
                        c.S0 = m.ReadU32(c.S3 - 28512);
                        c.A1 = 4294967295u;
                        c.A0 = c.S0 + 724u;
                        c.S0 = c.S0 + 696u;
                        m.WriteU16(c.S0 + 24, (ushort)0);
                        c.RA = 0x8004B268u;
                        Dispatcher.Call(c, m, 0x8006C4B0u);
                        c.S1 = m.ReadU32(c.S3 - 28512);
                        c.A1 = 4294967295u;
                        m.WriteU16(c.S0 + 76, (ushort)0);
                        c.A0 = c.S1 + 864u;
                        c.S1 = c.S1 + 836u;
                        m.WriteU16(c.S1 + 24, (ushort)0);
                        c.RA = 0x8004B284u;
                        Dispatcher.Call(c, m, 0x8006C4B0u);
                        c.S2 = m.ReadU32(c.S3 - 28512);
                        c.A1 = 4294967295u;
                        m.WriteU16(c.S1 + 76, (ushort)0);
                        c.A0 = c.S2 + 948u;
                        c.S2 = c.S2 + 920u;
                        m.WriteU16(c.S2 + 24, (ushort)0);
                        c.RA = 0x8004B2A0u;
                        Dispatcher.Call(c, m, 0x8006C4B0u);
                        c.S0 = m.ReadU32(c.S3 - 28512);
                        c.A1 = 4294967295u;
                        m.WriteU16(c.S2 + 76, (ushort)0);
                        c.A0 = c.S0 + 1028u;
                        c.S0 = c.S0 + 1000u;
                        m.WriteU16(c.S0 + 24, (ushort)0);
                        c.RA = 0x8004B2BCu;
                        Dispatcher.Call(c, m, 0x8006C4B0u);
                        c.V0 = m.ReadU32(c.S3 - 28512);
                        m.WriteU16(c.S0 + 76, (ushort)0);
                        m.WriteU16(c.V0 + 1098, (ushort)0);
                    }
                    else
                    {
                        c.S0 = 0x80060000u;
                    }
                }
            }
        }
        // Everything from here runs on every call, whatever the countdown value.
        c.S0 = 0x80060000u;
        c.S0 = c.S0 - 20860u;
        c.A0 = c.S0;
        c.A1 = c.S6;
        c.RA = 0x8004B2DCu;
        Dispatcher.Call(c, m, 0x8006CFC4u);
        c.S1 = 0x801D0000u;
        c.V0 = m.ReadU32(c.S1 - 28512u);
        c.A0 = c.S0;
        c.A2 = (uint)(short)m.ReadU16(c.V0 + 312u);
        c.A1 = 3u;
        // 0x8006D4B0 gets 3 and the entry count minus 3.
        c.A2 = c.A2 - 3;
        c.RA = 0x8004B2F8u;
        Dispatcher.Call(c, m, 0x8006D4B0u);
        c.A0 = m.ReadU32(c.S1 - 28512u);
        c.A0 = c.A0 + 1080;
        c.RA = 0x8004B304u;
        // Each block goes to its update routine. The ones at +668, +808 and +4 use 0x8006BE64,
        // while the four blocks built with 0x80048D14 use 0x80048E14.
        Dispatcher.Call(c, m, 0x8006BCB8u);
        c.A0 = m.ReadU32(c.S1 - 28512u);
        c.A0 = c.A0 + 668u;
        c.RA = 0x8004B310u;
        Dispatcher.Call(c, m, 0x8006BE64u);
        c.A0 = m.ReadU32(c.S1 - 28512u);
        c.A0 = c.A0 + 696u;
        c.RA = 0x8004B31Cu;
        Dispatcher.Call(c, m, 0x80048E14u);
        c.A0 = m.ReadU32(c.S1 - 28512u);
        c.A0 = c.A0 + 808u;
        c.RA = 0x8004B328u;
        Dispatcher.Call(c, m, 0x8006BE64u);
        c.A0 = m.ReadU32(c.S1 - 28512u);
        c.A0 = c.A0 + 836u;
        c.RA = 0x8004B334u;
        Dispatcher.Call(c, m, 0x80048E14u);
        c.A0 = m.ReadU32(c.S1 - 28512u);
        c.A0 = c.A0 + 920;
        c.RA = 0x8004B340u;
        Dispatcher.Call(c, m, 0x80048E14u);
        c.A0 = m.ReadU32(c.S1 - 28512u);
        c.A0 = c.A0 + 1000;
        c.RA = 0x8004B34Cu;
        Dispatcher.Call(c, m, 0x80048E14u);
        // The record pointer is read once here for both of the last two calls.
        c.S0 = m.ReadU32(c.S1 - 28512u);
        c.A0 = c.S0 + 4;
        c.RA = 0x8004B358u;
        Dispatcher.Call(c, m, 0x8006BE64u);
        c.A0 = c.S0 + 32;
        c.RA = 0x8004B360u;
        Dispatcher.Call(c, m, 0x8006C580u);
        // The countdown is read again after the calls, and only a zero value can lead to a nonzero
        // result.
        c.V0 = (uint)(short)m.ReadU16(c.S4 + 20);
        if (c.V0 != 0)
        {
            c.V0 = c.S5;
        }
        else
        {
            c.V0 = c.S5;
            c.V0 = (uint)(c.S7 & 1u);
            if (c.V0 == 0)
            {
                c.V0 = c.S5;
            }
            else
            {
                c.V0 = c.S5;
                // Tests masks 2560 and 1280 on the word at ptr2+428. Both masks fit in the
                // positive range, so the signed "> 0" check is a nonzero test. If bits of both
                // masks are set, the 1280 branch wins.
                c.V0 = m.ReadU32(c.S6 + 4);
                c.V1 = (uint)(c.V0 & 2560);
                c.V1 = (((int)0 < (int)c.V1)) ? 1u : 0u;
                c.V0 = (uint)(c.V0 & 1280);
                c.A0 = (((int)0 < (int)c.V0)) ? 1u : 0u;
                c.V0 = (uint)(c.V1 | c.A0);
                if (c.V0 == 0)
                {
                    c.V0 = c.S5;
                }
                else
                {
                    c.V0 = c.S5;
                    if (c.A0 != 0)
                    {
                        c.V0 = m.ReadU32(c.S1 - 28512);
                        c.V0 = m.ReadU32(c.V0);
                        // With mask 1280, the word at record+0 decides the outcome: if it is zero,
                        // 0x80060840 gets 4 and FinishMenuSelection runs; otherwise 0x80060840
                        // gets 0 and the result stays 0.
                        if (c.V0 == 0)
                        {
                            c.A0 = 4u;
                            c.S2 = 0x801D0000u;
                            c.RA = 0x8004B3E4u;
                            Dispatcher.Call(c, m, 0x80060840u);
                            FinishMenuSelection(c, m);
                        }
                        else
                        {
                            c.A0 = 4u;
                            c.A0 = (uint)0;
                            c.RA = 0x8004B3C8u;
                            Dispatcher.Call(c, m, 0x80060840u);
                            c.V0 = c.S5;
                        }
                    }
                    else if (c.V1 == 0)
                    {
                        c.S2 = 0x801D0000u;
                        FinishMenuSelection(c, m);
                    }
                    else
                    {
                        c.S2 = 0x801D0000u;
                        // This is the case where only mask 2560 matched: 0x80060840 gets 3, then
                        // FinishMenuSelection runs.
                        c.A0 = 3u;
                        c.S2 = 0x801D0000u;
                        c.RA = 0x8004B3E4u;
                        Dispatcher.Call(c, m, 0x80060840u);
                        FinishMenuSelection(c, m);
                    }
                }
            }
        }

        c.RA = m.ReadU32(c.SP + 48);
        c.S7 = m.ReadU32(c.SP + 44);
        c.S6 = m.ReadU32(c.SP + 40);
        c.S5 = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Expects S2 = 0x801D0000 from the caller. It sets S5 and V0 to 1 or 2, but the caller
    /// restores S5 from its frame, so only V0 carries the result out. For each block it writes the
    /// bitwise NOT of the halfword at +4 into +24; for example, 0x0003 becomes 0xFFFC.
    /// </summary>
    private static void FinishMenuSelection(CpuContext c, IMemory m)
    {
        c.A0 = m.ReadU32(c.S2 - 28512u);
        c.V1 = c.A0 + 4u;
        c.V0 = (uint)m.ReadU16(c.V1 + 4);
        c.A0 = c.A0 + 32u;
        c.V0 = (uint)~(0u | c.V0);
        m.WriteU16(c.V1 + 24, (ushort)c.V0);
        c.RA = 0x8004B404u;
        Dispatcher.Call(c, m, 0x8006C548u);
        c.A0 = 0x80060000u;
        c.A0 = c.A0 - 20860u;
        c.RA = 0x8004B410u;
        Dispatcher.Call(c, m, 0x8006CED8u);
        c.A0 = m.ReadU32(c.S2 - 28512u);
        c.V1 = c.A0 + 668u;
        c.V0 = (uint)m.ReadU16(c.V1 + 4);
        c.S0 = c.A0 + 696u;
        c.V0 = (uint)~(0u | c.V0);
        m.WriteU16(c.V1 + 24, (ushort)c.V0);
        c.V0 = (uint)m.ReadU16(c.S0 + 4);
        c.A0 = c.A0 + 724u;
        c.V0 = (uint)~(0u | c.V0);
        m.WriteU16(c.S0 + 24, (ushort)c.V0);
        c.RA = 0x8004B440u;
        Dispatcher.Call(c, m, 0x8006C548u);
        c.A0 = m.ReadU32(c.S2 - 28512u);
        // S1 is -17, so its low 16 bits, 0xFFEF, go into +76 of each of the four blocks at
        // record+696, 836, 920 and 1000.
        c.S1 = 4294967279u;
        m.WriteU16(c.S0 + 76, (ushort)c.S1);
        c.V1 = c.A0 + 808u;
        c.V0 = (uint)m.ReadU16(c.V1 + 4);
        c.S0 = c.A0 + 836u;
        c.V0 = (uint)~(0u | c.V0);
        m.WriteU16(c.V1 + 24, (ushort)c.V0);
        c.V0 = (uint)m.ReadU16(c.S0 + 4);
        c.A0 = c.A0 + 864u;
        c.V0 = (uint)~(0u | c.V0);
        m.WriteU16(c.S0 + 24, (ushort)c.V0);
        c.RA = 0x8004B474u;
        Dispatcher.Call(c, m, 0x8006C548u);
        c.A0 = m.ReadU32(c.S2 - 28512u);
        m.WriteU16(c.S0 + 76, (ushort)c.S1);
        c.S0 = c.A0 + 920u;
        c.V0 = (uint)m.ReadU16(c.S0 + 4);
        c.A0 = c.A0 + 948u;
        c.V0 = (uint)~(0u | c.V0);
        m.WriteU16(c.S0 + 24, (ushort)c.V0);
        c.RA = 0x8004B494u;
        Dispatcher.Call(c, m, 0x8006C548u);
        c.A0 = m.ReadU32(c.S2 - 28512u);
        m.WriteU16(c.S0 + 76, (ushort)c.S1);
        c.S0 = c.A0 + 1000u;
        c.V0 = (uint)m.ReadU16(c.S0 + 4);
        c.A0 = c.A0 + 1028u;
        c.V0 = (uint)~(0u | c.V0);
        m.WriteU16(c.S0 + 24, (ushort)c.V0);
        c.RA = 0x8004B4B4u;
        Dispatcher.Call(c, m, 0x8006C548u);
        c.A0 = m.ReadU32(c.S2 - 28512u);
        m.WriteU16(c.S0 + 76, (ushort)c.S1);
        c.V1 = c.A0 + 1080u;
        // The block at record+1080 uses other offsets: +18 gets the NOT of +16.
        c.V0 = (uint)m.ReadU16(c.V1 + 16);
        c.V0 = (uint)~(0u | c.V0);
        m.WriteU16(c.V1 + 18, (ushort)c.V0);
        // If the word at record+0 is nonzero, 0x800483A4 is called with ptr2 and 0x80060000-20180
        // and the result is 1; otherwise it is 2.
        c.V0 = m.ReadU32(c.A0);
        if (c.V0 == 0)
        {
            c.V0 = 0x801D0000u;
        }
        else
        {
            c.V0 = 0x801D0000u;
            c.A0 = m.ReadU32(c.V0 - 28508u);
            c.A1 = 0x80060000u;
            c.A1 = c.A1 - 20180u;
            c.S5 = 1u;
            c.RA = 0x8004B4F4u;
            Dispatcher.Call(c, m, 0x800483A4u);
            c.V0 = c.S5;
            return;
        }
        c.S5 = 2u;
        c.V0 = c.S5;
    }
}
