/*
 * Produces a block of text rows and 12-byte table-driven records for the structure in A1. Rows are
 * placed relative to an x origin in A2 and a y origin in A3, and the caller's A0 is passed to
 * every record and closing call. A mode byte from a global record picks the rows, partly through
 * two word tables of jump targets: an optional icon record, label strings, a counter-derived
 * value, a list of recent entries or one looked-up entry, and a row of digit records. The digits
 * come either from formatted text or from splitting two numbers into tens and ones. Every string
 * call shares one context block at SP+0x20, SP+0x40 is reused as a scratch buffer, and S4 carries
 * the running row y downward.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002C76C(CpuContext c, IMemory m)
        {
            // Reserves a 0xC0-byte frame. Saved registers sit at SP+0x98..0xBC and locals at
            // SP+0x20..0x90, and A0/A1 are parked at SP+0xC0/0xC4 so both survive the many calls
            // below.
            c.SP -= 0x000000C0;
            m.WriteU32(c.SP + 0x000000AC, c.S5);
            // S5 keeps the x origin from A2 for the whole routine; S6 receives the y origin from
            // A3 in both arms of the branch below.
            c.S5 = c.A2;
            c.V0 = 0x801D0000;
            m.WriteU32(c.SP + 0x000000C0, c.A0);
            // A0 becomes the base 0x801C98E0 of a global record; offsets 0xC5A8, 0xBF7C and
            // 0x10AC0 from it are used below.
            c.A0 = c.V0 - 0x00006720;
            c.V0 = 0x0000C5A8;
            c.V0 = c.A0 + c.V0;
            m.WriteU32(c.SP + 0x000000BC, c.RA);
            m.WriteU32(c.SP + 0x000000B8, c.FP);
            m.WriteU32(c.SP + 0x000000B4, c.S7);
            m.WriteU32(c.SP + 0x000000B0, c.S6);
            m.WriteU32(c.SP + 0x000000A8, c.S4);
            m.WriteU32(c.SP + 0x000000A4, c.S3);
            m.WriteU32(c.SP + 0x000000A0, c.S2);
            m.WriteU32(c.SP + 0x0000009C, c.S1);
            m.WriteU32(c.SP + 0x00000098, c.S0);
            m.WriteU32(c.SP + 0x000000C4, c.A1);
            // SP+0x88 holds the entry-table pointer read by the list and lookup rows. It defaults
            // to base+0xC5A8 and is replaced only when the halfword test below matches.
            m.WriteU32(c.SP + 0x00000088, c.V0);
            // SP+0x8C becomes 1 when the byte at A1+0x728 is nonzero, else 0. This flag shortens
            // the list by one, changes the value source for the first counter row and suppresses
            // the second counter row.
            c.V0 = m.ReadU8(c.A1 + 0x00000728);
            c.V0 = (0x00000000 < c.V0) ? 1u : 0u;
            m.WriteU32(c.SP + 0x0000008C, c.V0);
            c.V0 = 0x0000BF7C;
            c.V0 = c.A0 + c.V0;
            // Bytes 0xF and 0xA of the record at base+0xBF7C give the cap saved at SP+0x90 and the
            // mode S7 that drives every branch below.
            c.T0 = m.ReadU8(c.V0 + 0x0000000F);
            // FP starts as 3, so the list shows FP-1 = 2 entries unless the 0x8002CABC case raises
            // FP to 6.
            c.FP = 0x00000003;
            m.WriteU32(c.SP + 0x00000090, c.T0);
            c.V1 = (uint)(short)m.ReadU16(c.A1 + 0x00000018);
            c.S7 = m.ReadU8(c.V0 + 0x0000000A);
            // The halfword at A1+0x18 is sign-extended and compared with 3; only an exact match
            // moves the entry-table pointer to base+0x10AC0.
            if (c.V1 != c.FP)
            {
                c.S6 = c.A3;
            }
            else
            {
                c.S6 = c.A3;
                c.V0 = 0x00010000;
                c.V0 = c.V0 | 0x00000AC0;
                c.A0 = c.A0 + c.V0;
                m.WriteU32(c.SP + 0x00000088, c.A0);
            }
            // Decides whether the icon block runs. Modes 0, 2, 4 and 11 enter L_Icon and every
            // other mode goes straight to L_Text; for example S7=1 is below 3 and nonzero, so it
            // skips the icon.
            c.V0 = 0x00000002;
            if (c.S7 == c.V0)
            {
                c.V0 = ((int)c.S7 < 3) ? 1u : 0u;
            }
            else
            {
                c.V0 = ((int)c.S7 < 3) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V0 = 0x00000004;
                }
                else
                {
                    c.V0 = 0x00000004;
                    if (c.S7 == 0)
                    {
                        c.A0 = c.SP + 0x00000020;
                        goto L_Icon;
                    }
                    c.A0 = c.SP + 0x00000020;
                    goto L_Text;
                }
                // Among modes 3 and above, only 4 and 11 reach the icon; all others go to L_Text.
                if (c.S7 == c.V0)
                {
                    c.V0 = 0x0000000B;
                }
                else
                {
                    c.V0 = 0x0000000B;
                    if (c.S7 != c.V0)
                    {
                        c.A0 = c.SP + 0x00000020;
                        goto L_Text;
                    }
                    c.A0 = c.SP + 0x00000020;
                }
            }
        // Clamps (signed byte at A1+0x77C) minus 1 into 0..5 to choose an entry. For example, 0
        // gives -1 and becomes 0, and 9 gives 8 and becomes 5.
        L_Icon:
            c.T0 = m.ReadU32(c.SP + 0x000000C4);
            c.V0 = (uint)(sbyte)m.ReadU8(c.T0 + 0x0000077C);
            c.S0 = c.V0 - 0x00000001;
            if ((int)c.S0 >= 0)
            {
                c.V0 = ((int)c.S0 < 6) ? 1u : 0u;
            }
            else
            {
                c.V0 = ((int)c.S0 < 6) ? 1u : 0u;
                c.S0 = 0x00000000;
                c.V0 = ((int)c.S0 < 6) ? 1u : 0u;
            }
            if (c.V0 == 0)
            {
                c.S0 = 0x00000005;
            }
            // Calls 0x80081478 with the saved A0 and the constant 0x284078; the three words below
            // are written to the address it returns in V0.
            c.A1 = 0x00280000;
            c.A0 = m.ReadU32(c.SP + 0x000000C0);
            c.A1 = c.A1 | 0x00004078;
            c.RA = 0x8002C870;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80081478);
            c.A0 = 0x80030000;
            c.A0 = c.A0 - 0x00000864;
            // A1 = S0*12, computed as (S0*2+S0)*4; for example S0=3 gives 36, the offset of entry
            // 3 in the 12-byte table at 0x8002F79C.
            c.A1 = c.S0 << 1;
            c.A1 = c.A1 + c.S0;
            c.A1 = c.A1 << 2;
            c.V1 = c.A1 + c.A0;
            c.A2 = c.V0;
            c.V0 = c.A0 + c.A1;
            c.A0 = c.A0 - 0x00000004;
            c.A0 = c.A1 + c.A0;
            c.V1 = m.ReadU16(c.V1);
            c.V0 = m.ReadU16(c.V0 + 0x00000002);
            // Each halfword is moved into the top half and arithmetic-shifted right by 17, which
            // sign-extends and halves it, rounding toward minus infinity. Then x = S5 - h0/2 +
            // 0x44 and y = S6 - h1/2 + 0x0E; for example h0=20 and S5=100 give x = 100-10+68 =
            // 158.
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            c.V1 = c.V1 - 0x00000044;
            c.V1 = c.S5 - c.V1;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            c.V0 = c.V0 - 0x0000000E;
            c.V0 = c.S6 - c.V0;
            // Packs y into the upper 16 bits and x into the lower 16. The word just before the
            // entry and the entry's first word, which holds h0 and h1, are then copied into the
            // record's next two words.
            c.V0 = c.V0 << 16;
            c.V1 = c.V1 + c.V0;
            m.WriteU32(c.A2 + 0x00000000, c.V1);
            c.V0 = m.ReadU32(c.A0 + 0x00000000);
            m.WriteU32(c.A2 + 0x00000004, c.V0);
            c.V0 = m.ReadU32(c.A0 + 0x00000004);
            m.WriteU32(c.A2 + 0x00000008, c.V0);
            // Passes the halfword at offset 8 of the same-indexed 12-byte entry of the table at
            // 0x8002F6F0 to 0x8007DA44, together with the saved A0.
            c.V0 = 0x80030000;
            c.V0 = c.V0 - 0x00000910;
            c.A1 = c.A1 + c.V0;
            c.A1 = m.ReadU16(c.A1 + 0x00000008);
            c.A0 = m.ReadU32(c.SP + 0x000000C0);
            c.RA = 0x8002C900;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA44);
            // L_Text expects A0 = SP+0x20, so both routes into it set A0 first.
            c.A0 = c.SP + 0x00000020;
        L_Text:
            c.A1 = 0xFFFFFFFF;
            c.RA = 0x8002C90C;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006AC68);
            c.S0 = c.SP + 0x00000020;
            c.A0 = c.S0;
            c.A1 = 0x80090000;
            c.T0 = m.ReadU32(c.SP + 0x000000C0);
            c.A1 = c.A1 + 0x00003124;
            m.WriteU32(c.S0 + 0x00000010, c.T0);
            c.RA = 0x8002C928;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA80);
            c.V0 = 0x00280000;
            c.V0 = c.V0 | 0x00004078;
            m.WriteU32(c.S0 + 0x00000014, c.V0);
            // S4 is the running row y, starting 0x4C below the y origin. Modes 12 and above skip
            // the table and go straight to the shared status rows; lower modes index the word
            // table at 0x8002F288 and jump to the address found there.
            c.V0 = (c.S7 < 0x0000000C) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.S4 = c.S6 + 0x0000004C;
            }
            else
            {
                c.S4 = c.S6 + 0x0000004C;
                c.V0 = 0x80030000;
                c.V0 = c.V0 - 0x00000D78;
                c.V1 = c.S7 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1 + 0x00000000);
                switch (c.V0)
                {
                    case 0x8002C960: goto L_8002C960;
                    case 0x8002CAB8: goto L_8002CAB8;
                    case 0x8002CABC: goto L_8002CABC;
                    case 0x8002CB10: goto L_8002CB10;
                    case 0x8002CB80: goto L_8002CB80;
                    case 0x8002CDC4: goto L_8002CDC4;
                    case 0x8002D028: goto L_8002D028;
                    // Any table value not listed is handed to the dispatcher as a call target, and
                    // the routine returns from there.
                    default: RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0); return;
                }
            // This case prints two strings, at 0x801C6C57 and 13 bytes later, at x+4 with y+0x26
            // and y+0x40 through 0x8006AC90, keeping both returned values.
            L_8002C960:
                c.A0 = c.SP + 0x00000020;
                c.S0 = 0x801C0000;
                c.S0 = c.S0 + 0x00006C57;
                c.A1 = c.S0;
                c.S1 = c.S5 + 0x00000004;
                c.A2 = c.S1;
                c.A3 = c.S6 + 0x00000026;
                m.WriteU32(c.SP + 0x00000010, 0x00000000);
                c.RA = 0x8002C984;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006AC90);
                c.S2 = c.V0;
                c.A0 = c.SP + 0x00000020;
                c.A1 = c.S0 + 0x0000000D;
                c.A2 = c.S1;
                c.A3 = c.S6 + 0x00000040;
                m.WriteU32(c.SP + 0x00000010, 0x00000000);
                c.RA = 0x8002C9A0;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006AC90);
                c.S0 = c.V0;
                // The signed compare leaves S2 as the larger of the two results; for example 40
                // and 52 give 52.
                c.V0 = ((int)c.S2 < (int)c.S0) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V1 = 0x80030000;
                }
                else
                {
                    c.V1 = 0x80030000;
                    c.S2 = c.S0;
                }
                // Fills the halfword record at 0x8002F8E0 with x+2 at +0, y+0x21 at +2 and S2+5 at
                // +4, then hands it to 0x8006B77C. The second call reuses the same record with
                // only +2 changed, to y+0x3B.
                c.S0 = c.V1 - 0x00000720;
                c.A1 = c.S0;
                c.A0 = m.ReadU32(c.SP + 0x000000C0);
                c.V0 = c.S5 + 0x00000002;
                m.WriteU16(c.V1 - 0x00000720, (ushort)c.V0);
                c.V0 = c.S2 + 0x00000005;
                m.WriteU16(c.S0 + 0x00000004, (ushort)c.V0);
                c.V0 = c.S6 + 0x00000021;
                m.WriteU16(c.S0 + 0x00000002, (ushort)c.V0);
                c.RA = 0x8002C9DC;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B77C);
                c.A1 = c.S0;
                c.A0 = m.ReadU32(c.SP + 0x000000C0);
                c.V0 = c.S6 + 0x0000003B;
                m.WriteU16(c.A1 + 0x00000002, (ushort)c.V0);
                c.RA = 0x8002C9F0;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B77C);
                // Multiplying the word at 0x80046F64 by 0xAAAAAAAB unsigned and shifting the high
                // half right by 1 divides it by 3; for example 300 gives 100.
                c.V0 = 0x80040000;
                c.V1 = m.ReadU32(c.V0 + 0x00006F64);
                c.V0 = 0xAAAA0000;
                c.V0 = c.V0 | 0x0000AAAB;
                ulong _mult = (ulong)c.V1 * (ulong)c.V0;
                c.LO = (uint)_mult;
                c.HI = (uint)(_mult >> 32);
                c.T0 = c.HI;
                c.A2 = c.T0 >> 1;
                c.T0 = m.ReadU32(c.SP + 0x0000008C);
                // When the SP+0x8C flag is set, the value is instead the word at offset 0xF8 of
                // the entry-table pointer, and the adjustment below is skipped.
                if (c.T0 == 0)
                {
                    c.S0 = c.SP + 0x00000040;
                }
                else
                {
                    c.S0 = c.SP + 0x00000040;
                    c.T0 = m.ReadU32(c.SP + 0x00000088);
                    c.A2 = m.ReadU32(c.T0 + 0x000000F8);
                    c.A0 = c.S0;
                    goto L_TimeValue;
                }
                // Adds (n*1000)/900, where n is the low nibble of the byte at 0x8002F864. n*1000
                // is built as ((n*31)*4+n)*8, and the signed multiply by 0x91A2B3C5, adding V0 to
                // HI, shifting right 9 and subtracting the sign divides by 900 toward zero. For
                // example n=3 gives 3000/900 = 3, so a counter of 300 yields 103.
                c.A0 = 0x91A20000;
                c.V0 = 0x80030000;
                c.V1 = m.ReadU8(c.V0 - 0x0000079C);
                c.A0 = c.A0 | 0x0000B3C5;
                c.V1 = c.V1 & 0x0000000F;
                c.V0 = c.V1 << 5;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                long _temp_hi = (long)(int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)_temp_hi;
                c.HI = (uint)(_temp_hi >> 32);
                c.T0 = c.HI;
                c.V1 = c.T0 + c.V0;
                c.V1 = (uint)((int)c.V1 >> 9);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.V1 = c.V1 - c.V0;
                c.A2 = c.A2 + c.V1;
                c.A0 = c.S0;
            // 0x80068734 receives the buffer at SP+0x40 and the value. 0x8006B3F4 then prints that
            // buffer at x+0x46, y+0x31, with 7, 5, 0 and 2 as the outgoing stack arguments.
            L_TimeValue:
                c.A1 = c.A2;
                c.RA = 0x8002CA80;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80068734);
                c.A0 = c.SP + 0x00000020;
                c.A1 = c.S0;
                c.A2 = c.S5 + 0x00000046;
                c.A3 = c.S6 + 0x00000031;
                c.V0 = 0x00000007;
                m.WriteU32(c.SP + 0x00000010, c.V0);
                c.V0 = 0x00000005;
                m.WriteU32(c.SP + 0x00000014, c.V0);
                c.V0 = 0x00000002;
                m.WriteU32(c.SP + 0x00000018, 0x00000000);
                m.WriteU32(c.SP + 0x0000001C, c.V0);
                c.RA = 0x8002CAB0;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B3F4);
                c.V0 = 0x800B0000;
                goto L_Status;
            // Entering at 0x8002CAB8 first moves the y origin 0x12 up, then shares the 0x8002CABC
            // case with that lower S6.
            L_8002CAB8:
                c.S6 = c.S6 - 0x00000012;
            L_8002CABC:
                c.S4 = c.S6 + 0x00000032;
                c.FP = 0x00000006;
                c.A0 = c.SP + 0x00000020;
                c.A1 = 0x801C0000;
                c.A1 = c.A1 + 0x00006C64;
                c.A2 = c.S5 + 0x00000004;
                c.A3 = c.S6 + 0x00000026;
                m.WriteU32(c.SP + 0x00000010, 0x00000000);
                c.RA = 0x8002CAE0;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006AC90);
                c.A2 = 0x80030000;
                c.A1 = c.A2 - 0x00000720;
                c.V1 = c.S5 + 0x00000002;
                c.A0 = m.ReadU32(c.SP + 0x000000C0);
                c.V0 = c.V0 + 0x00000005;
                m.WriteU16(c.A2 - 0x00000720, (ushort)c.V1);
                m.WriteU16(c.A1 + 0x00000004, (ushort)c.V0);
                c.V0 = c.S6 + 0x00000021;
                m.WriteU16(c.A1 + 0x00000002, (ushort)c.V0);
                c.RA = 0x8002CB08;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B77C);
                c.V0 = 0x800B0000;
                goto L_Status;
            // Places the same string by the byte at 0x801C98A2: values 2 and 3 use y+0x14, and all
            // others use y+0x26. The record's +2 is that row minus 5, and the list then starts 12
            // lower.
            L_8002CB10:
                c.V0 = 0x801D0000;
                c.V1 = m.ReadU8(c.V0 - 0x0000675E);
                c.V0 = ((int)c.V1 < 4) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.S4 = c.S6 + 0x00000026;
                }
                else
                {
                    c.S4 = c.S6 + 0x00000026;
                    c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.A0 = c.SP + 0x00000020;
                        goto L_Label;
                    }
                    c.A0 = c.SP + 0x00000020;
                    c.S4 = c.S6 + 0x00000014;
                }
                c.A0 = c.SP + 0x00000020;
            L_Label:
                c.A1 = 0x801C0000;
                c.A1 = c.A1 + 0x00006C64;
                c.A2 = c.S5 + 0x00000004;
                c.A3 = c.S4;
                m.WriteU32(c.SP + 0x00000010, 0x00000000);
                c.RA = 0x8002CB54;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006AC90);
                c.A2 = 0x80030000;
                c.A1 = c.A2 - 0x00000720;
                c.V1 = c.S5 + 0x00000002;
                c.A0 = m.ReadU32(c.SP + 0x000000C0);
                c.V0 = c.V0 + 0x00000005;
                m.WriteU16(c.A2 - 0x00000720, (ushort)c.V1);
                m.WriteU16(c.A1 + 0x00000004, (ushort)c.V0);
                c.V0 = c.S4 - 0x00000005;
                m.WriteU16(c.A1 + 0x00000002, (ushort)c.V0);
                c.RA = 0x8002CB7C;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B77C);
                c.S4 = c.S4 + 0x0000000C;
            }
        L_8002CB80:
            c.V0 = 0x800B0000;
        // Picks one of two status layouts by the byte at 0x800A951C: zero lists recent entries,
        // and nonzero prints one entry found through 0x8003D1E4 and 0x8005E378. S3, the signed
        // halfword at +4 of the entry-table pointer, is the entry count.
        L_Status:
            c.T0 = m.ReadU32(c.SP + 0x00000088);
            c.V0 = m.ReadU8(c.V0 - 0x00006AE4);
            c.S3 = (uint)(short)m.ReadU16(c.T0 + 0x00000004);
            if (c.V0 == 0)
            {
                // The start index is S3 - (FP-1), or one lower when the SP+0x8C flag is set, so
                // the last FP-1 entries are shown or the FP-1 before the last. For example S3=4
                // and FP=3 give 2 (entries 2 and 3), and with the flag set 1 (entries 1 and 2).
                c.T0 = m.ReadU32(c.SP + 0x0000008C);
                if (c.T0 == 0)
                {
                    c.V1 = c.FP - 0x00000001;
                }
                else
                {
                    c.V1 = c.FP - 0x00000001;
                    c.V0 = c.S3 - 0x00000001;
                    c.V0 = c.V0 - c.V1;
                    goto L_ListStart;
                }
                c.V0 = c.S3 - c.V1;
            L_ListStart:
                c.S2 = c.V0;
                // FP now holds 2, the fourth stack argument. S0 = S2*20+8 is the byte offset of
                // the word for entry S2, since entries are 20 bytes apart.
                c.S1 = c.SP + 0x00000040;
                c.FP = 0x00000002;
                c.V0 = c.S2 << (int)(c.FP & 31);
                c.V0 = c.V0 + c.S2;
                c.V0 = c.V0 << (int)(c.FP & 31);
                c.S0 = c.V0 + 0x00000008;
                while (true)
                {
                    c.V0 = ((int)c.S2 < (int)c.S3) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    // Negative indices, which occur when S3 is below the row count, print nothing
                    // and do not move S4, but S0 and S2 still advance. For example S3=1 and FP=3
                    // start at -1 and print only entry 0.
                    if ((int)c.S2 >= 0)
                    {
                        c.T0 = m.ReadU32(c.SP + 0x00000088);
                        c.V0 = c.T0 + c.S0;
                        c.A1 = m.ReadU32(c.V0 + 0x00000000);
                        c.A0 = c.S1;
                        c.RA = 0x8002CC00;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80068734);
                        c.A0 = c.SP + 0x00000020;
                        c.A1 = c.S1;
                        c.A2 = c.S5 + 0x00000046;
                        c.A3 = c.S4;
                        c.T0 = 0x00000007;
                        m.WriteU32(c.SP + 0x00000010, c.T0);
                        c.T0 = 0x00000005;
                        m.WriteU32(c.SP + 0x00000014, c.T0);
                        m.WriteU32(c.SP + 0x00000018, 0x00000000);
                        m.WriteU32(c.SP + 0x0000001C, c.FP);
                        c.RA = 0x8002CC2C;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B3F4);
                        // Each printed row moves the row y 9 down.
                        c.S4 = c.S4 + 0x00000009;
                    }
                    c.S0 = c.S0 + 0x00000014;
                    c.S2 = c.S2 + 0x00000001;
                    // Calls the runtime interrupt poll once per pass.
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
            }
            else
            {
                // Passes A1+0x2C to 0x8003D1E4, then gives its result minus 1 to 0x8005E378
                // together with the entry-table pointer. The returned value is converted into
                // SP+0x40 and printed at x+0x46.
                c.T0 = m.ReadU32(c.SP + 0x000000C4);
                c.A0 = c.T0 + 0x0000002C;
                c.RA = 0x8002CC48;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8003D1E4);
                c.A0 = m.ReadU32(c.SP + 0x00000088);
                c.A1 = c.V0 - 0x00000001;
                c.RA = 0x8002CC54;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8005E378);
                c.S0 = c.SP + 0x00000040;
                c.A0 = c.S0;
                c.A1 = c.V0;
                c.RA = 0x8002CC64;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80068734);
                c.A0 = c.SP + 0x00000020;
                c.A1 = c.S0;
                c.S3 = c.S5 + 0x00000046;
                c.A2 = c.S3;
                c.A3 = c.S4;
                c.S2 = 0x00000007;
                c.S1 = 0x00000005;
                c.S0 = 0x00000002;
                m.WriteU32(c.SP + 0x00000010, c.S2);
                m.WriteU32(c.SP + 0x00000014, c.S1);
                m.WriteU32(c.SP + 0x00000018, 0x00000000);
                m.WriteU32(c.SP + 0x0000001C, c.S0);
                c.RA = 0x8002CC98;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B3F4);
                // The string at 0x8002F278 is printed at x+0x46-r, where r is the value 0x8006B3F4
                // returned for the previous print.
                c.A0 = c.SP + 0x00000020;
                c.A1 = 0x80030000;
                c.A1 = c.A1 - 0x00000D88;
                c.V0 = c.V0 - 0x00000046;
                c.A2 = c.S5 - c.V0;
                c.A3 = c.S4;
                m.WriteU32(c.SP + 0x00000010, c.S2);
                m.WriteU32(c.SP + 0x00000014, c.S1);
                m.WriteU32(c.SP + 0x00000018, 0x00000000);
                m.WriteU32(c.SP + 0x0000001C, c.S0);
                c.RA = 0x8002CCC4;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B3F4);
                // The string at 0x8002F27C is printed at x+0x46 through 0x8006AC90, and the row
                // then advances 9.
                c.A0 = c.SP + 0x00000020;
                c.A1 = 0x80030000;
                c.A1 = c.A1 - 0x00000D84;
                c.A2 = c.S3;
                c.A3 = c.S4;
                m.WriteU32(c.SP + 0x00000010, 0x00000000);
                c.RA = 0x8002CCE0;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006AC90);
                c.S4 = c.S4 + 0x00000009;
            }
            // Without the SP+0x8C flag, one more row is printed. It shows counter/3, minus the
            // word at A1+0x7AC, plus (n*1000)/900 from the same nibble; for example a counter of
            // 300, a word of 40 and n=0 give 60.
            c.T0 = m.ReadU32(c.SP + 0x0000008C);
            if (c.T0 != 0)
            {
                c.V0 = (c.S7 < 0x0000000C) ? 1u : 0u;
            }
            else
            {
                c.V0 = (c.S7 < 0x0000000C) ? 1u : 0u;
                c.V0 = 0x80040000;
                c.V1 = m.ReadU32(c.V0 + 0x00006F64);
                c.V0 = 0xAAAA0000;
                c.V0 = c.V0 | 0x0000AAAB;
                ulong _temp_lo_4 = (ulong)c.V1 * (ulong)c.V0;
                c.LO = (uint)_temp_lo_4;
                c.HI = (uint)(_temp_lo_4 >> 32);
                c.A0 = 0x91A20000;
                c.V0 = 0x80030000;
                c.V1 = m.ReadU8(c.V0 - 0x0000079C);
                c.A0 = c.A0 | 0x0000B3C5;
                c.V1 = c.V1 & 0x0000000F;
                c.V0 = c.V1 << 5;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.A2 = c.HI;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                long _temp_hi_3 = (long)(int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)_temp_hi_3;
                c.HI = (uint)(_temp_hi_3 >> 32);
                c.T0 = m.ReadU32(c.SP + 0x000000C4);
                c.S0 = c.SP + 0x00000040;
                c.A1 = m.ReadU32(c.T0 + 0x000007AC);
                c.A0 = c.S0;
                c.V1 = c.A2 >> 1;
                c.A2 = c.V1 - c.A1;
                c.T1 = c.HI;
                c.A1 = c.T1 + c.V0;
                c.A1 = (uint)((int)c.A1 >> 9);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.A1 = c.A1 - c.V0;
                c.A1 = c.A2 + c.A1;
                c.RA = 0x8002CD6C;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80068734);
                c.A0 = c.SP + 0x00000020;
                c.A1 = c.S0;
                c.A2 = c.S5 + 0x00000046;
                c.A3 = c.S4;
                c.V0 = 0x00000007;
                m.WriteU32(c.SP + 0x00000010, c.V0);
                c.V0 = 0x00000005;
                m.WriteU32(c.SP + 0x00000014, c.V0);
                c.V0 = 0x00000002;
                m.WriteU32(c.SP + 0x00000018, 0x00000000);
                m.WriteU32(c.SP + 0x0000001C, c.V0);
                c.RA = 0x8002CD9C;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B3F4);
                c.V0 = (c.S7 < 0x0000000C) ? 1u : 0u;
            }
            // Modes 12 and above go to the exit. Lower modes index the second word table at
            // 0x8002F2B8, which selects either the digit block at 0x8002CDC4 or the exit.
            if (c.V0 == 0)
            {
                c.V0 = 0x80030000;
                goto L_8002D028;
            }
            c.V0 = 0x80030000;
            c.V0 = c.V0 - 0x00000D48;
            c.V1 = c.S7 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1 + 0x00000000);
            switch (c.V0)
            {
                case 0x8002CDC4: goto L_8002CDC4;
                case 0x8002D028: goto L_8002D028;
                default: RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0); return;
            }
        // Prints the string at 0x801C6C50 at x+4, y+8, and calls 0x8007DA80 on the context with
        // 0x80093130 before building the digits.
        L_8002CDC4:
            c.A0 = c.SP + 0x00000020;
            c.A1 = 0x801C0000;
            c.A1 = c.A1 + 0x00006C50;
            c.A2 = c.S5 + 0x00000004;
            c.A3 = c.S6 + 0x00000008;
            m.WriteU32(c.SP + 0x00000010, 0x00000000);
            c.RA = 0x8002CDE0;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006AC90);
            c.A0 = c.SP + 0x00000020;
            c.A1 = 0x80090000;
            c.A1 = c.A1 + 0x00003130;
            c.RA = 0x8002CDF0;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA80);
            // A2 = min(cap, max(h, 1)), where h is the signed halfword at A1+0x634 and cap is the
            // byte saved at SP+0x90. For example h=0 with cap 9 gives 1, and h=15 with cap 9 gives
            // 9.
            c.T0 = m.ReadU32(c.SP + 0x000000C4);
            c.A2 = (uint)(short)m.ReadU16(c.T0 + 0x00000634);
            if ((int)c.A2 <= 0)
            {
                c.A2 = 0x00000001;
            }
            c.T0 = m.ReadU32(c.SP + 0x00000090);
            c.V0 = ((int)c.T0 < (int)c.A2) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.S1 = c.SP + 0x00000040;
            }
            else
            {
                c.S1 = c.SP + 0x00000040;
                c.A2 = c.T0;
            }
            // Digits start 12 to the right of x. Modes 1, 6 and 10 take L_Count and every other
            // mode takes L_Split; L_SplitTotal only finishes loading the same 0x66666667 constant.
            c.V0 = 0x00000006;
            if (c.S7 == c.V0)
            {
                c.S5 = c.S5 + 0x0000000C;
            }
            else
            {
                c.S5 = c.S5 + 0x0000000C;
                c.V0 = ((int)c.S7 < 7) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V0 = 0x00000001;
                }
                else
                {
                    c.V0 = 0x00000001;
                    if (c.S7 == c.V0)
                    {
                        c.V0 = 0x66660000;
                        goto L_Count;
                    }
                    c.V0 = 0x66660000;
                    c.V0 = c.V0 | 0x00006667;
                    goto L_Split;
                }
                c.V0 = 0x0000000A;
                if (c.S7 != c.V0)
                {
                    c.V0 = 0x66660000;
                    goto L_SplitTotal;
                }
                c.V0 = 0x66660000;
            }
        L_Count:
            c.V0 = ((int)c.A2 < 1000) ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.S3 = c.SP + 0x00000080;
            }
            else
            {
                c.S3 = c.SP + 0x00000080;
                c.A2 = 0x000003E7;
            }
            c.A0 = c.S3;
            c.A1 = 0x80030000;
            c.A1 = c.A1 - 0x00000D80;
            c.RA = 0x8002CE78;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008CF34);
            c.A0 = c.S3;
            c.RA = 0x8002CE80;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008CFC4);
            c.S0 = c.V0;
            if ((int)c.S0 <= 0)
            {
                c.S2 = 0x00000000;
            }
            else
            {
                c.S2 = 0x00000000;
                c.A0 = c.S3;
                // Subtracts 0x30 (ASCII '0') from each character and stores the results from
                // SP+0x40 onward; S1 ends one past the last stored byte.
                while (true)
                {
                    c.V0 = c.A0 + c.S2;
                    c.V0 = m.ReadU8(c.V0 + 0x00000000);
                    c.S2 = c.S2 + 0x00000001;
                    c.V0 = c.V0 - 0x00000030;
                    m.WriteU8(c.S1 + 0x00000000, (byte)c.V0);
                    c.V0 = ((int)c.S2 < (int)c.S0) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S1 = c.S1 + 0x00000001;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                c.S1 = c.S1 + 0x00000001;
            }
            // Right-aligns to four 8-unit cells by moving x by (4-count)*8; for example 3
            // characters shift it 8 and one character shifts it 24.
            c.V0 = 0x00000004;
            c.V0 = c.V0 - c.S0;
            c.V0 = c.V0 << 3;
            c.S5 = c.S5 + c.V0;
            goto L_Digits;
        L_SplitTotal:
            c.V0 = c.V0 | 0x00006667;
        L_Split:
            long _temp_lo = (long)(int)c.A2 * (long)(int)c.V0;
            c.LO = (uint)_temp_lo;
            c.HI = (uint)(_temp_lo >> 32);
            c.V0 = (uint)((int)c.A2 >> 31);
            c.T0 = c.HI;
            c.V1 = (uint)((int)c.T0 >> 2);
            c.S0 = c.V1 - c.V0;
            if (c.S0 != 0)
            {
                m.WriteU8(c.S1 + 0x00000000, (byte)c.S0);
                c.S1 = c.S1 + 0x00000001;
            }
            else
            {
                c.S5 = c.S5 + 0x00000008;
            }
            c.V0 = 0x66660000;
            c.T0 = m.ReadU32(c.SP + 0x00000090);
            c.V0 = c.V0 | 0x00006667;
            // Stores the ones digit A2-10*tens and then code 11. The cap at SP+0x90 is then split
            // the same way, again omitting a zero tens digit but without shifting x. For example
            // A2=7 and cap 12 give bytes 7, 11, 1, 2, with x shifted 8.
            long _temp_hi_4 = (long)(int)c.T0 * (long)(int)c.V0;
            c.LO = (uint)_temp_hi_4;
            c.HI = (uint)(_temp_hi_4 >> 32);
            c.V0 = c.S0 << 2;
            c.V0 = c.V0 + c.S0;
            c.V0 = c.V0 << 1;
            c.V0 = c.A2 - c.V0;
            m.WriteU8(c.S1 + 0x00000000, (byte)c.V0);
            c.S1 = c.S1 + 0x00000001;
            c.V0 = 0x0000000B;
            m.WriteU8(c.S1 + 0x00000000, (byte)c.V0);
            c.T0 = c.HI;
            c.V1 = (uint)((int)c.T0 >> 2);
            c.T0 = m.ReadU32(c.SP + 0x00000090);
            c.V0 = (uint)((int)c.T0 >> 31);
            c.S0 = c.V1 - c.V0;
            if (c.S0 == 0)
            {
                c.S1 = c.S1 + 0x00000001;
            }
            else
            {
                c.S1 = c.S1 + 0x00000001;
                m.WriteU8(c.S1 + 0x00000000, (byte)c.S0);
                c.S1 = c.S1 + 0x00000001;
            }
            c.V0 = c.S0 << 2;
            c.V0 = c.V0 + c.S0;
            c.T0 = m.ReadU32(c.SP + 0x00000090);
            c.V0 = c.V0 << 1;
            c.V0 = c.T0 - c.V0;
            m.WriteU8(c.S1 + 0x00000000, (byte)c.V0);
            c.S1 = c.S1 + 0x00000001;
        L_Digits:
            c.V0 = 0xFFFFFFFF;
            m.WriteU8(c.S1 + 0x00000000, (byte)c.V0);
            c.S0 = (uint)(sbyte)m.ReadU8(c.SP + 0x00000040);
            if ((int)c.S0 < 0)
            {
                c.S1 = c.SP + 0x00000041;
            }
            else
            {
                c.S1 = c.SP + 0x00000041;
                c.V0 = 0x80030000;
                // S2, S2+2 and S2-4 address the 12-byte table at 0x8002F70C. Each digit d gets a
                // record from 0x80081478 built like the icon: x = S5 - h0/2 and y = S6 - h1/2 +
                // 0x13, then two words copied from entry d starting 4 bytes before it.
                c.S2 = c.V0 - 0x000008F4;
                c.S4 = c.S2 + 0x00000002;
                c.S3 = c.S2 - 0x00000004;
                while (true)
                {
                    c.A1 = 0x00280000;
                    c.A0 = m.ReadU32(c.SP + 0x000000C0);
                    c.A1 = c.A1 | 0x00004078;
                    c.RA = 0x8002CFA0;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80081478);
                    c.A0 = c.S0 << 1;
                    c.A0 = c.A0 + c.S0;
                    c.A0 = c.A0 << 2;
                    c.V1 = c.A0 + c.S2;
                    c.A2 = c.V0;
                    c.V0 = c.A0 + c.S4;
                    c.A0 = c.A0 + c.S3;
                    c.V1 = m.ReadU16(c.V1);
                    c.V0 = m.ReadU16(c.V0);
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 17);
                    c.V1 = c.S5 - c.V1;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 17);
                    c.V0 = c.V0 - 0x00000013;
                    c.V0 = c.S6 - c.V0;
                    c.V0 = c.V0 << 16;
                    c.V1 = c.V1 + c.V0;
                    m.WriteU32(c.A2 + 0x00000000, c.V1);
                    c.V0 = m.ReadU32(c.A0 + 0x00000000);
                    m.WriteU32(c.A2 + 0x00000004, c.V0);
                    c.V0 = m.ReadU32(c.A0 + 0x00000004);
                    // Each digit moves x 8 to the right.
                    c.S5 = c.S5 + 0x00000008;
                    m.WriteU32(c.A2 + 0x00000008, c.V0);
                    c.S0 = (uint)(sbyte)m.ReadU8(c.S1 + 0x00000000);
                    if ((int)c.S0 < 0)
                    {
                        break;
                    }
                    c.S1 = c.S1 + 0x00000001;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                c.S1 = c.S1 + 0x00000001;
            }
            // Finishes with 0x8007DA44 on the saved A0 and the halfword at 0x8002F710.
            c.V0 = 0x80030000;
            c.A1 = m.ReadU16(c.V0 - 0x000008F0);
            c.A0 = m.ReadU32(c.SP + 0x000000C0);
            c.RA = 0x8002D028;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA44);
        L_8002D028:
            c.RA = m.ReadU32(c.SP + 0x000000BC);
            c.FP = m.ReadU32(c.SP + 0x000000B8);
            c.S7 = m.ReadU32(c.SP + 0x000000B4);
            c.S6 = m.ReadU32(c.SP + 0x000000B0);
            c.S5 = m.ReadU32(c.SP + 0x000000AC);
            c.S4 = m.ReadU32(c.SP + 0x000000A8);
            c.S3 = m.ReadU32(c.SP + 0x000000A4);
            c.S2 = m.ReadU32(c.SP + 0x000000A0);
            c.S1 = m.ReadU32(c.SP + 0x0000009C);
            c.S0 = m.ReadU32(c.SP + 0x00000098);
            c.SP += 0x000000C0;
        }
    }
}
