/*
 * Draws a header and five rows into the record passed in A2, taking the values from the record at
 * A0. It first prepares the target: bits 21-22 of +12 are set to 1, A1 is stored at +16, and
 * 0x8007DA80 is called. A positive count at A0 is formatted through 0x8008CF34 into the SP+32
 * buffer and drawn with 0x8006B184 at A3. Each of five rows then fetches a value through the
 * pointer at A0+4, passes it to 0x80068734 with the same buffer, and draws it with 0x8006B384 at
 * positions 60 apart.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Dispatch.Dispatcher;
namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800495E4(CpuContext c, IMemory m) {
            // The 328-byte frame holds a local buffer at SP+32 shared by every draw, saved
            // registers at SP+288..SP+324 and stack arguments at SP+16..SP+28. The fifth and sixth
            // arguments sit at SP+344 and SP+348.
            c.SP -= 328;
            m.WriteU32(c.SP + 304, c.S4);
            c.S4 = c.A0;
            m.WriteU32(c.SP + 296, c.S2);
            c.S2 = c.A3;
            c.V1 = 0xFF9F0000;
            c.V1 = c.V1 | 0xFFFF;
            m.WriteU32(c.SP + 300, c.S3);
            c.S3 = c.A2;
            c.A0 = c.S3;
            m.WriteU32(c.SP + 324, c.RA);
            m.WriteU32(c.SP + 320, c.FP);
            m.WriteU32(c.SP + 316, c.S7);
            m.WriteU32(c.SP + 312, c.S6);
            m.WriteU32(c.SP + 308, c.S5);
            m.WriteU32(c.SP + 292, c.S1);
            m.WriteU32(c.SP + 288, c.S0);
            m.WriteU32(c.S3 + 16, c.A1);
            c.A1 = 0x801D0000;
            c.V0 = m.ReadU32(c.S3 + 12);
            c.V0 = c.V0 & c.V1;
            c.V1 = 2 << 20;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.S3 + 12, c.V0);
            c.S6 = m.ReadU32(c.SP + 344);
            c.S5 = m.ReadU32(c.SP + 348);
            c.A1 = c.A1 - 28384;
            c.RA = 0x80049658;
            Dispatcher.Call(c, m, 0x8007DA80);
            c.A2 = (uint)(int)(short)m.ReadU16(c.S4);
            // A count of zero or less skips the header draw, but the row position still advances.
            if ((int)c.A2 <= 0) {
                c.A0 = c.SP + 32;
            } else {
                c.A0 = c.SP + 32;
                c.A1 = 0x80060000;
                c.A1 = c.A1 - 22428;
                c.RA = 0x80049674;
                Dispatcher.Call(c, m, 0x8008CF34);
                c.A0 = 0x80060000;
                c.A0 = c.A0 - 21672;
                c.A1 = c.S4 + 8;
                c.A2 = c.S5;
                c.A3 = 0x80;
                c.RA = 0x8004968C;
                Dispatcher.Call(c, m, 0x8006B548);
                c.A0 = c.S3;
                c.A1 = c.SP + 32;
                c.A2 = c.S2;
                c.A3 = c.S6;
                m.WriteU32(c.S3 + 20, c.V0);
                c.V0 = 0x00000001;
                m.WriteU32(c.SP + 16, c.V0);
                c.V0 = 0xFFFFFFFE;
                m.WriteU32(c.SP + 20, c.V0);
                m.WriteU32(c.SP + 24, 0);
                c.RA = 0x800496B8;
                Dispatcher.Call(c, m, 0x8006B184);
            }
            // Row positions start at A3+60 and step by 60, so the five rows land at A3+60 through
            // A3+300.
            c.S2 = c.S2 + 60;
            c.S0 = 0;
            c.FP = 6;
            c.S7 = 5;
            c.S1 = 12;
            while (true) {
                // S0 counts 0 to 4, and the loop exits when it reaches 5.
                c.V0 = (uint)((int)c.S0 < 5 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
                    break;
                }
                c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
                c.A0 = m.ReadU32(c.S4 + 4);
                c.A1 = m.ReadU32(c.A0);
                // Rows 0-3 get their value from 0x8005DD94, given the pointer at A0+4 and the row
                // index. Row 4 uses the word that pointer points to directly.
                if (c.V0 != 0) {
                    c.A1 = c.S0;
                    c.RA = 0x800496F4;
                    Dispatcher.Call(c, m, 0x8005DD94);
                    c.A1 = c.V0;
                }
                c.A0 = c.SP + 32;
                c.RA = 0x80049700;
                Dispatcher.Call(c, m, 0x80068734);
                c.T0 = 0x80060000;
                c.A0 = c.T0 - 21672;
                // S1 takes the values 12, 16, 20, 24 and 28, so each row passes its own four-byte
                // entry of the A0 record to 0x8006B548. That call's result becomes the word at
                // A2+20.
                c.A1 = c.S4 + c.S1;
                c.A2 = c.S5;
                c.A3 = 0x80;
                c.RA = 0x80049718;
                Dispatcher.Call(c, m, 0x8006B548);
                c.A0 = c.S3;
                c.A1 = c.SP + 32;
                c.A2 = c.S2;
                c.A3 = c.S6;
                m.WriteU32(c.S3 + 20, c.V0);
                // The stack arguments 6 and 5 and the two zeros are the same for every row.
                m.WriteU32(c.SP + 16, c.FP);
                m.WriteU32(c.SP + 20, c.S7);
                m.WriteU32(c.SP + 24, 0);
                m.WriteU32(c.SP + 28, 0);
                c.RA = 0x80049740;
                Dispatcher.Call(c, m, 0x8006B384);
                c.S2 = c.S2 + 60;
                c.S1 = c.S1 + 4;
                c.S0 = c.S0 + 1;
                Irq.Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP + 324);
            c.FP = m.ReadU32(c.SP + 320);
            c.S7 = m.ReadU32(c.SP + 316);
            c.S6 = m.ReadU32(c.SP + 312);
            c.S5 = m.ReadU32(c.SP + 308);
            c.S4 = m.ReadU32(c.SP + 304);
            c.S3 = m.ReadU32(c.SP + 300);
            c.S2 = m.ReadU32(c.SP + 296);
            c.S1 = m.ReadU32(c.SP + 292);
            c.S0 = m.ReadU32(c.SP + 288);
            c.SP += 328;
        }

    }
}
