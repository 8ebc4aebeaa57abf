/*
 * These routines act on an object passed in A0, with arguments and results in the fields of the
 * CpuContext c and data in IMemory m; methods that change S registers or RA save them on their own
 * stack frame and restore them before returning. entry_8001AAF4 fills the object from a source
 * record and clears its byte at +28, entry_8001AC20 completes the setup and sets +28 to 1, and
 * entry_8001AB64 clears +28 again. entry_8001A708 and entry_8001A8A4 do their work only while +28
 * is nonzero. entry_8001AB6C reads a halfword index at a fixed address and, while the object's
 * byte at +29 is zero, passes data from that index's 164-byte table entry to entry_8001AC20. Other
 * routines are reached through Call, with the return address put in RA first.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using static RecompOne.Runtime.Dispatch.Dispatcher;

public static partial class GranTurismo2
{
    #region Generated entries

    /// <summary>
    /// Runs only when the signed byte at A0+28 is nonzero. A1 is kept in S4 and is the first
    /// argument of every call in the loop, A2 seeds the running S0 value, and A3 (kept in S6) is
    /// the fixed second halfword of each record. The routine at 0x80060BEC gets the word at A0+12
    /// and the stack slots SP+32 and SP+36, and its return value sets how many entries the loop
    /// handles.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001A708(CpuContext c, IMemory m)
    {
        // The 88-byte frame holds a record at SP+16..31, the slots SP+32..40 filled around the
        // first call, and the saved S0-S7, FP and RA at SP+48..84; A0 goes to the caller's slot at
        // SP+88 so it can be read back inside the loop after A0 is reused.
        c.SP = c.SP - 88;
        m.WriteU32(c.SP + 64, c.S4);
        c.S4 = c.A1;
        m.WriteU32(c.SP + 48, c.S0);
        c.S0 = c.A2;
        m.WriteU32(c.SP + 84, c.RA);
        m.WriteU32(c.SP + 80, c.FP);
        m.WriteU32(c.SP + 76, c.S7);
        m.WriteU32(c.SP + 72, c.S6);
        m.WriteU32(c.SP + 68, c.S5);
        m.WriteU32(c.SP + 60, c.S3);
        m.WriteU32(c.SP + 56, c.S2);
        m.WriteU32(c.SP + 52, c.S1);
        m.WriteU32(c.SP + 88, c.A0);
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 28);
        if (c.V0 == 0)
        {
            c.S6 = c.A3;
        }
        else
        {
            c.S6 = c.A3;
            c.A1 = c.SP + 32;
            c.S1 = 0;
            // S5 keeps the address SP+32; the word stored there by the call is then used as a
            // cursor that each pass reads one halfword through and advances by 2.
            c.S5 = c.A1;
            // FP and S7 stay at 10 and 8 for the whole loop and are written as the third and
            // fourth halfword of both the stack record and the returned block.
            c.FP = 10;
            c.S7 = 8;
            c.A0 = m.ReadU32(c.A0 + 12);
            c.A2 = c.SP + 36;
            c.RA = 0x8001A770;
            Call(c, m, 0x80060BEC);
            // S2 and S3 hold A3-1 and A3+8, the outer bounds on the second halfword of the outline
            // written below.
            c.S2 = c.S6 - 1;
            c.S3 = c.S6 + 8;
            // The count is kept at SP+40 and re-read on every pass because V0 is overwritten by
            // the calls.
            m.WriteU32(c.SP + 40, c.V0);
            while (true)
            {
                c.T0 = m.ReadU32(c.SP + 40);
                // Signed compare, so a count of zero or a negative count ends the loop before any
                // entry is handled.
                c.V0 = (int)c.S1 < (int)c.T0 ? 1u : 0u;
                if (c.V0 == 0)
                {
                    // S0 is lowered by 12 on the exit path too, matching the step at the top of
                    // each pass; the saved S0 is restored at the end either way.
                    c.S0 = c.S0 - 12;
                    break;
                }
                // Each entry's first halfword steps down by 12 from A2: with A2 = 100 the first
                // entry uses 88, the second 76, the third 64.
                c.S0 = c.S0 - 12;
                c.A0 = c.S4;
                c.V0 = m.ReadU32(c.S5);
                c.A1 = c.SP + 16;
                // A2 takes the next halfword from the cursor; its low 15 bits feed the colour
                // widening below.
                c.A2 = m.ReadU16(c.V0);
                c.V0 = c.V0 + 2;
                m.WriteU32(c.S5, c.V0);
                // Fills a 16-byte record at SP+16: halfwords S0, A3, 10 and 8, a zero word, then
                // the widened colour at SP+28; its address goes in A1 to 0x8006B6E4.
                m.WriteU16(c.SP + 16, (ushort)(c.S0));
                m.WriteU16(c.SP + 18, (ushort)(c.S6));
                m.WriteU16(c.SP + 20, (ushort)(c.FP));
                m.WriteU16(c.SP + 22, (ushort)(c.S7));
                m.WriteU32(c.SP + 24, 0);
                // Widens a 15-bit colour. Bits 0-4 move to bits 3-7, bits 5-9 to bits 11-15 and
                // bits 10-14 to bits 19-23, each scaled by 8, so 0x001F gives 0xF8, 0x03E0 gives
                // 0xF800 and 0x7C00 gives 0xF80000.
                c.V1 = c.A2 & 31;
                c.V1 = c.V1 << 3;
                c.V0 = c.A2 & 992;
                c.V0 = c.V0 << 6;
                c.V1 = c.V1 | c.V0;
                c.A2 = c.A2 & 31744;
                c.A2 = c.A2 << 9;
                c.V1 = c.V1 | c.A2;
                m.WriteU32(c.SP + 28, c.V1);
                c.RA = 0x8001A7E4;
                Call(c, m, 0x8006B6E4);
                c.A0 = c.S4;
                c.A1 = 0;
                c.RA = 0x8001A7F0;
                // The word returned here is used as the address of a block whose first four
                // halfwords get the same S0, A3, 10, 8 values as the stack record.
                Call(c, m, 0x8007D024);
                // The saved A0 is reloaded from SP+88 into T0 because A0 now holds S4.
                c.T0 = m.ReadU32(c.SP + 88);
                m.WriteU16(c.V0, (ushort)(c.S0));
                m.WriteU16(c.V0 + 2, (ushort)(c.S6));
                m.WriteU16(c.V0 + 4, (ushort)(c.FP));
                m.WriteU16(c.V0 + 6, (ushort)(c.S7));
                // Compares the loop index with the signed byte at A0+17; the matching entry gets
                // 180, every other entry 70.
                c.V0 = (uint)(sbyte)m.ReadU8(c.T0 + 17);
                if (c.S1 != c.V0)
                {
                    c.V1 = 70;
                }
                else
                {
                    c.V1 = 70;
                    c.V1 = 180;
                }
                c.A0 = c.S4;
                // Copies the value into the three low bytes, so 70 gives 0x464646 and 180 gives
                // 0xB4B4B4, passed in A1 with S4 in A0.
                c.A1 = c.V1 << 8;
                c.A1 = c.V1 | c.A1;
                c.V0 = c.V1 << 16;
                c.A1 = c.A1 | c.V0;
                c.RA = 0x8001A830;
                Call(c, m, 0x8007E738);
                // The index is advanced before the stores below, which use only S0, S2, S3 and the
                // returned V0.
                c.S1 = c.S1 + 1;
                // Writes five halfword pairs into the block returned by 0x8007E738: (+4,+6),
                // (+8,+10), (+12,+14), (+16,+18) and (+20,+22) get (S0-1, A3-1), (S0+10, A3-1),
                // (S0+10, A3+8), (S0-1, A3+8) and again (S0-1, A3-1). With S0 = 88 and A3 = 40
                // they run 87/39, 98/39, 98/48, 87/48, 87/39, one unit outside the 10-by-8 area at
                // 88/40.
                c.V1 = c.S0 - 1;
                m.WriteU16(c.V0 + 20, (ushort)(c.V1));
                m.WriteU16(c.V0 + 16, (ushort)(c.V1));
                m.WriteU16(c.V0 + 4, (ushort)(c.V1));
                c.V1 = c.S0 + 10;
                m.WriteU16(c.V0 + 12, (ushort)(c.V1));
                m.WriteU16(c.V0 + 8, (ushort)(c.V1));
                m.WriteU16(c.V0 + 22, (ushort)(c.S2));
                m.WriteU16(c.V0 + 10, (ushort)(c.S2));
                m.WriteU16(c.V0 + 6, (ushort)(c.S2));
                m.WriteU16(c.V0 + 18, (ushort)(c.S3));
                m.WriteU16(c.V0 + 14, (ushort)(c.S3));
                // Irq.Poll runs once per pass, after that entry's calls and stores.
                Irq.Poll(c, m);
            }
            c.A0 = c.S4;
            // S4 and 544 go to 0x8007DA44 after the loop; this happens even when the count was
            // zero, as long as the byte at A0+28 was set.
            c.A1 = 544;
            c.RA = 0x8001A874;
            Call(c, m, 0x8007DA44);
        }
        c.RA = m.ReadU32(c.SP + 84);
        c.FP = m.ReadU32(c.SP + 80);
        c.S7 = m.ReadU32(c.SP + 76);
        c.S6 = m.ReadU32(c.SP + 72);
        c.S5 = m.ReadU32(c.SP + 68);
        c.S4 = m.ReadU32(c.SP + 64);
        c.S3 = m.ReadU32(c.SP + 60);
        c.S2 = m.ReadU32(c.SP + 56);
        c.S1 = m.ReadU32(c.SP + 52);
        c.S0 = m.ReadU32(c.SP + 48);
        c.SP = c.SP + 88;
    }

    /// <summary>
    /// Runs only when the signed byte at A0+28 is nonzero. A0 (kept in S2) is the object, A1 (S3)
    /// supplies the word at +8 passed to 0x8007B374 and 0x8006C31C, and A2 (S1) is a second
    /// structure whose fields at +156..+212 are read and whose first eight bytes are overwritten.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001A8A4(CpuContext c, IMemory m)
    {
        // The 248-byte frame holds work areas passed by address, SP+32, SP+96 and SP+192, each
        // first handed to 0x8007AF60, plus a three-word buffer at SP+64 and a record at SP+80.
        c.SP = c.SP - 248;
        m.WriteU32(c.SP + 232, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 236, c.S3);
        c.S3 = c.A1;
        m.WriteU32(c.SP + 240, c.RA);
        m.WriteU32(c.SP + 228, c.S1);
        m.WriteU32(c.SP + 224, c.S0);
        c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 28);
        if (c.V0 == 0)
        {
            c.S1 = c.A2;
        }
        else
        {
            c.S1 = c.A2;
            c.A0 = c.SP + 32;
            c.RA = 0x8001A8DC;
            Call(c, m, 0x8007AF60);
            // The halfwords at A2+170 and A2+168 are sign-extended and negated before being passed
            // with SP+32, so 300 goes in as -300.
            c.A1 = (uint)(short)m.ReadU16(c.S1 + 170);
            c.A0 = c.SP + 32;
            c.A1 = 0 - c.A1;
            c.RA = 0x8001A8EC;
            Call(c, m, 0x8007B14C);
            c.A1 = (uint)(short)m.ReadU16(c.S1 + 168);
            c.A0 = c.SP + 32;
            c.A1 = 0 - c.A1;
            c.RA = 0x8001A8FC;
            Call(c, m, 0x8007B0C4);
            c.S0 = c.SP + 32;
            c.A0 = c.S0;
            // The three words at A2+156..164 are copied to SP+64 so the call gets them by address
            // along with SP+32.
            c.V0 = m.ReadU32(c.S1 + 156);
            c.V1 = m.ReadU32(c.S1 + 160);
            c.A2 = m.ReadU32(c.S1 + 164);
            c.A1 = c.SP + 64;
            m.WriteU32(c.SP + 64, c.V0);
            m.WriteU32(c.SP + 68, c.V1);
            m.WriteU32(c.SP + 72, c.A2);
            c.RA = 0x8001A924;
            Call(c, m, 0x8007B050);
            c.V1 = (uint)(short)m.ReadU16(c.S1 + 188);
            c.T0 = (uint)(short)m.ReadU16(c.S1 + 190);
            c.T1 = (uint)(short)m.ReadU16(c.S1 + 192);
            c.T2 = (uint)(short)m.ReadU16(c.S1 + 194);
            c.A1 = (uint)(short)m.ReadU16(c.S1 + 196);
            c.A2 = (uint)(short)m.ReadU16(c.S1 + 198);
            c.A3 = (uint)(short)m.ReadU16(c.S1 + 200);
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 202);
            // The halfwords at A2+188..194 overwrite the first four halfwords of A2; those at
            // +196..+200 go in A1-A3 and those at +202..+206 in the stack slots SP+16..24 for
            // 0x8007B320, each sign-extended.
            m.WriteU16(c.S1, (ushort)(c.V1));
            m.WriteU16(c.S1 + 2, (ushort)(c.T0));
            m.WriteU16(c.S1 + 4, (ushort)(c.T1));
            m.WriteU16(c.S1 + 6, (ushort)(c.T2));
            m.WriteU32(c.SP + 16, c.V0);
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 204);
            m.WriteU32(c.SP + 20, c.V0);
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 206);
            c.A0 = c.S1;
            m.WriteU32(c.SP + 24, c.V0);
            c.RA = 0x8001A974;
            Call(c, m, 0x8007B320);
            c.A0 = c.S1;
            c.A1 = c.S0;
            // A2 is the word at A1+8 and A3 is 16; the same four arguments are passed again in the
            // second pass below.
            c.A2 = m.ReadU32(c.S3 + 8);
            c.A3 = 16;
            c.RA = 0x8001A988;
            Call(c, m, 0x8007B374);
            // Builds a record at SP+80: bytes 1, 0, 0, 1 at +80..+83, a byte at +84, halfwords
            // from A0+0 and A0+2 at +86 and +88, and the word at A0+32 at +92; its address goes to
            // 0x80061490.
            c.V0 = 1;
            m.WriteU8(c.SP + 80, (byte)(c.V0));
            m.WriteU8(c.SP + 81, (byte)(0));
            m.WriteU8(c.SP + 82, (byte)(0));
            m.WriteU8(c.SP + 83, (byte)(c.V0));
            c.V0 = m.ReadU32(c.S2 + 32);
            m.WriteU32(c.SP + 92, c.V0);
            c.V0 = m.ReadU16(c.S2);
            m.WriteU16(c.SP + 86, (ushort)(c.V0));
            c.V1 = m.ReadU16(c.S2 + 2);
            // The byte at SP+84 starts at 64 and keeps that value when the word at A0+20 is
            // negative.
            c.V0 = 64;
            m.WriteU8(c.SP + 84, (byte)(c.V0));
            m.WriteU16(c.SP + 88, (ushort)(c.V1));
            c.V0 = m.ReadU32(c.S2 + 20);
            if ((int)c.V0 < 0)
            {
                c.V1 = c.V0;
            }
            else
            {
                c.V1 = c.V0;
                // Otherwise the word is clamped to 4096 and the byte becomes (4096 - value)
                // shifted right by 6: 0 gives 64, 1024 gives 48, and 4096 or more gives 0.
                c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = 4096;
                }
                else
                {
                    c.V0 = 4096;
                    c.V1 = 4096;
                }
                c.V0 = c.V0 - c.V1;
                if ((int)c.V0 < 0)
                {
                    c.V0 = c.V0 + 63;
                }
                c.V0 = (uint)((int)c.V0 >> 6);
                m.WriteU8(c.SP + 84, (byte)(c.V0));
            }
            c.S0 = c.SP + 96;
            c.A0 = c.S0;
            c.RA = 0x8001AA08;
            Call(c, m, 0x8007AF60);
            // The word at SP+92 (from A0+32) goes to 0x80061544, and its result becomes the middle
            // word of the vector (0, result, 0) passed with SP+96 to 0x8007B050.
            c.A0 = m.ReadU32(c.SP + 92);
            c.RA = 0x8001AA14;
            Call(c, m, 0x80061544);
            c.A0 = c.S0;
            c.A1 = c.SP + 64;
            m.WriteU32(c.SP + 64, 0);
            m.WriteU32(c.SP + 68, c.V0);
            m.WriteU32(c.SP + 72, 0);
            c.RA = 0x8001AA2C;
            Call(c, m, 0x8007B050);
            c.S0 = c.SP + 80;
            c.A0 = c.S0;
            c.RA = 0x8001AA38;
            Call(c, m, 0x80061490);
            c.A0 = c.SP + 192;
            c.RA = 0x8001AA40;
            Call(c, m, 0x8007AF60);
            // 0x80067444 gets A2's structure, the record at SP+80 and zero.
            c.A0 = c.S1;
            c.A1 = c.S0;
            c.A2 = 0;
            c.RA = 0x8001AA50;
            Call(c, m, 0x80067444);
            // When the signed byte at A2+208 is nonzero, SP+32 is rebuilt with only the +168 step
            // and no +170 step, the +156..164 vector is applied again, the 0x8007B374 call is
            // repeated, and then 0x8006C31C is called.
            c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 208);
            if (c.V0 != 0)
            {
                c.A0 = c.SP + 32;
                c.RA = 0x8001AA68;
                Call(c, m, 0x8007AF60);
                c.A1 = (uint)(short)m.ReadU16(c.S1 + 168);
                c.A0 = c.SP + 32;
                c.A1 = 0 - c.A1;
                c.RA = 0x8001AA78;
                Call(c, m, 0x8007B0C4);
                c.S0 = c.SP + 32;
                c.A0 = c.S0;
                c.V0 = m.ReadU32(c.S1 + 156);
                c.V1 = m.ReadU32(c.S1 + 160);
                c.A2 = m.ReadU32(c.S1 + 164);
                c.A1 = c.SP + 64;
                m.WriteU32(c.SP + 64, c.V0);
                m.WriteU32(c.SP + 68, c.V1);
                m.WriteU32(c.SP + 72, c.A2);
                c.RA = 0x8001AAA0;
                Call(c, m, 0x8007B050);
                c.A0 = c.S1;
                c.A1 = c.S0;
                c.A2 = m.ReadU32(c.S3 + 8);
                c.A3 = 16;
                c.RA = 0x8001AAB4;
                Call(c, m, 0x8007B374);
                // Arguments are A0+44, the word at A1+8 plus 160, A2, a flag that is 1 when the
                // signed byte at A2+209 is nonzero (the compare is unsigned, so negative bytes
                // also give 1), and the word at A2+212 in the stack slot SP+16.
                c.A0 = c.S2 + 44;
                c.A2 = c.S1;
                c.A1 = m.ReadU32(c.S3 + 8);
                c.A3 = (uint)(sbyte)m.ReadU8(c.A2 + 209);
                c.V0 = m.ReadU32(c.A2 + 212);
                c.A1 = c.A1 + 160;
                c.A3 = (uint)(0 < c.A3 ? 1 : 0);
                m.WriteU32(c.SP + 16, c.V0);
                c.RA = 0x8001AAD8;
                Call(c, m, 0x8006C31C);
            }
        }
        c.RA = m.ReadU32(c.SP + 240);
        c.S3 = m.ReadU32(c.SP + 236);
        c.S2 = m.ReadU32(c.SP + 232);
        c.S1 = m.ReadU32(c.SP + 228);
        c.S0 = m.ReadU32(c.SP + 224);
        c.SP = c.SP + 248;
    }

    /// <summary>
    /// Sets up the object at A0 from the record at A1: halfwords at A1+14 and A1+16 go to A0+0 and
    /// A0+2, the byte at A1+12 to A0+16, and the words at A1+0..8 to A0+32..40. The bytes at A0+28,
    /// +29, +17 and +356 are cleared, so the methods that test A0+28 do nothing until
    /// entry_8001AC20 sets it; A0+44 and 393216 then go to 0x8006C274.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001AAF4(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.RA);
        m.WriteU8(c.A0 + 29, (byte)(0));
        c.V0 = m.ReadU16(c.A1 + 14);
        m.WriteU16(c.A0, (ushort)(c.V0));
        c.V0 = m.ReadU16(c.A1 + 16);
        m.WriteU16(c.A0 + 2, (ushort)(c.V0));
        c.V0 = m.ReadU8(c.A1 + 12);
        m.WriteU8(c.A0 + 16, (byte)(c.V0));
        c.V1 = m.ReadU32(c.A1);
        c.A2 = m.ReadU32(c.A1 + 4);
        c.A3 = m.ReadU32(c.A1 + 8);
        m.WriteU32(c.A0 + 32, c.V1);
        m.WriteU32(c.A0 + 36, c.A2);
        m.WriteU32(c.A0 + 40, c.A3);
        m.WriteU8(c.A0 + 28, (byte)(0));
        m.WriteU8(c.A0 + 17, (byte)(0));
        m.WriteU8(c.A0 + 356, (byte)(0));
        c.A0 = c.A0 + 44;
        c.A1 = 393216;
        c.RA = 0x8001AB54;
        Call(c, m, 0x8006C274);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Clears only the byte at A0+28, after which entry_8001A708 and entry_8001A8A4 return without
    /// calling anything.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001AB64(CpuContext c, IMemory m)
    {
        m.WriteU8(c.A0 + 28, (byte)(0));
    }

    /// <summary>
    /// Reads a signed halfword index at a fixed address and, if it is not negative and the byte at
    /// A0+29 is zero, calls entry_8001AC20 with values from that index's table entry; otherwise it
    /// returns with nothing changed.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001AB6C(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 56;
        // V1 is the fixed base 2149384192 - 26400 + 15476; entry_8001AC20 derives the same base,
        // and the index is read from base+16408.
        c.V0 = 2149384192;
        c.V0 = c.V0 - 26400;
        c.V1 = c.V0 + 15476;
        m.WriteU32(c.SP + 48, c.RA);
        m.WriteU32(c.SP + 44, c.S3);
        m.WriteU32(c.SP + 40, c.S2);
        m.WriteU32(c.SP + 36, c.S1);
        m.WriteU32(c.SP + 32, c.S0);
        c.S2 = (uint)(short)m.ReadU16(c.V1 + 16408);
        if ((int)c.S2 < 0)
        {
            c.S3 = c.A0;
        }
        else
        {
            c.S3 = c.A0;
            c.V0 = (uint)(sbyte)m.ReadU8(c.S3 + 29);
            if (c.V0 != 0)
            {
                // For a nonnegative index the shifts and adds build index*164+4: index*5, times 8,
                // plus index gives index*41, times 4 gives index*164. Index 2 gives 332, so the
                // entry starts at base+332.
                c.S0 = c.S2 << 2;
            }
            else
            {
                c.S0 = c.S2 << 2;
                c.S0 = c.S0 + c.S2;
                c.S0 = c.S0 << 3;
                c.S0 = c.S0 + c.S2;
                c.S0 = c.S0 << 2;
                c.S0 = c.S0 + 4;
                c.S0 = c.S0 + c.V1;
                // The words at entry+140 and entry+4 go to 0x80018350; entry_8001AC20 then gets
                // A0, the word from +140, that call's result, the index, and on the stack 1, the
                // word at entry+8 and the halfword at entry+162.
                c.S1 = m.ReadU32(c.S0 + 140);
                c.A1 = m.ReadU32(c.S0 + 4);
                c.A0 = c.S1;
                c.RA = 0x8001ABD8;
                Call(c, m, 0x80018350);
                c.A0 = c.S3;
                c.V1 = 1;
                c.A2 = m.ReadU16(c.S0 + 162);
                c.A1 = c.S1;
                m.WriteU32(c.SP + 16, c.V1);
                c.V1 = m.ReadU32(c.S0 + 8);
                c.A3 = c.S2;
                m.WriteU32(c.SP + 24, c.A2);
                c.A2 = c.V0;
                m.WriteU32(c.SP + 20, c.V1);
                c.RA = 0x8001AC04;
                Call(c, m, 0x8001AC20);
            }
        }
        c.RA = m.ReadU32(c.SP + 48);
        c.S3 = m.ReadU32(c.SP + 44);
        c.S2 = m.ReadU32(c.SP + 40);
        c.S1 = m.ReadU32(c.SP + 36);
        c.S0 = m.ReadU32(c.SP + 32);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Fills the object at A0 from A1 and from the object's own words at +32..40, sets A0+28 to 1
    /// and then, by the sign of the index in A3, either loads data from that table entry or works
    /// from A1 alone. After the 224-byte frame is made, the stack arguments sit at SP+240 (flag),
    /// SP+244 (mask word) and SP+248 (stored at A0+20).
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001AC20(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 224;
        m.WriteU32(c.SP + 184, c.S0);
        // The caller's third stack argument is read here into S0 and later stored at A0+20.
        c.S0 = m.ReadU32(c.SP + 248);
        m.WriteU32(c.SP + 208, c.S6);
        c.S6 = c.A0;
        m.WriteU32(c.SP + 188, c.S1);
        c.S1 = c.A2;
        m.WriteU32(c.SP + 204, c.S5);
        c.S5 = c.A3;
        // A1 is kept at SP+228 because later calls need it after A0-A3 have been reused.
        m.WriteU32(c.SP + 228, c.A1);
        c.A0 = c.A1;
        m.WriteU32(c.SP + 220, c.RA);
        m.WriteU32(c.SP + 216, c.FP);
        m.WriteU32(c.SP + 212, c.S7);
        m.WriteU32(c.SP + 200, c.S4);
        m.WriteU32(c.SP + 196, c.S3);
        m.WriteU32(c.SP + 192, c.S2);
        c.RA = 0x8001AC68;
        Call(c, m, 0x8005D950);
        // The halfwords at +4 and +6 of the block returned by 0x8005D950 are stored zero-extended
        // as words at A0+4 and A0+8.
        c.V1 = m.ReadU16(c.V0 + 4);
        c.S7 = m.ReadU32(c.S6 + 32);
        c.S4 = m.ReadU32(c.S6 + 36);
        c.FP = m.ReadU32(c.S6 + 40);
        m.WriteU32(c.S6 + 4, c.V1);
        c.V0 = m.ReadU16(c.V0 + 6);
        c.T0 = m.ReadU32(c.SP + 228);
        m.WriteU8(c.S6 + 17, (byte)(c.S1));
        // The byte at A0+16 is kept shifted left by 24 in S1, so shifting right later yields it
        // sign-extended (S2) and yields its bit 4 (through >>20 and &256).
        c.S1 = m.ReadU8(c.S6 + 16);
        c.A1 = c.S7;
        m.WriteU8(c.S6 + 29, (byte)(0));
        m.WriteU32(c.S6 + 20, c.S0);
        m.WriteU32(c.S6 + 8, c.V0);
        c.A0 = c.V0;
        c.S1 = c.S1 << 24;
        m.WriteU32(c.S6 + 12, c.T0);
        c.RA = 0x8001ACAC;
        Call(c, m, 0x8005D908);
        // Two records built at SP+40 start with 576 and then 164 or 165; their last two halfwords
        // come from S7+16/+18, then from the block at S7+8 plus the word stored at S7+8.
        c.S2 = 576;
        c.V0 = 164;
        c.S0 = c.S7 + 8;
        c.A0 = c.S7;
        m.WriteU16(c.SP + 40, (ushort)(c.S2));
        m.WriteU16(c.SP + 42, (ushort)(c.V0));
        c.V0 = m.ReadU16(c.S0 + 8);
        c.S3 = c.SP + 40;
        m.WriteU16(c.SP + 44, (ushort)(c.V0));
        c.V0 = m.ReadU16(c.S0 + 10);
        c.A1 = c.S3;
        m.WriteU16(c.SP + 46, (ushort)(c.V0));
        c.RA = 0x8001ACE0;
        Call(c, m, 0x8007BC1C);
        c.V1 = m.ReadU32(c.S7 + 8);
        c.V0 = 165;
        m.WriteU16(c.SP + 40, (ushort)(c.S2));
        m.WriteU16(c.SP + 42, (ushort)(c.V0));
        c.S0 = c.S0 + c.V1;
        c.V0 = m.ReadU16(c.S0 + 8);
        c.A0 = c.S7;
        m.WriteU16(c.SP + 44, (ushort)(c.V0));
        c.V0 = m.ReadU16(c.S0 + 10);
        c.A1 = c.S3;
        m.WriteU16(c.SP + 46, (ushort)(c.V0));
        c.RA = 0x8001AD10;
        Call(c, m, 0x8007BC58);
        c.V0 = m.ReadU16(c.S0 + 8);
        c.A0 = m.ReadU32(c.S6 + 4);
        c.V0 = c.V0 << 2;
        // The first of those halfwords is multiplied by 4 before being stored at A0+24; the second
        // goes to A0+26 unchanged.
        m.WriteU16(c.S6 + 24, (ushort)(c.V0));
        c.V0 = m.ReadU16(c.S0 + 10);
        c.A1 = c.S7;
        m.WriteU16(c.S6 + 26, (ushort)(c.V0));
        c.RA = 0x8001AD30;
        Call(c, m, 0x8005D92C);
        c.A0 = m.ReadU32(c.S6 + 4);
        c.A1 = c.S4;
        // The word at A0+4 goes with S7, and that word plus 1 goes with S4, to the same routine
        // 0x8005D92C.
        c.A0 = c.A0 + 1;
        c.RA = 0x8001AD40;
        Call(c, m, 0x8005D92C);
        c.A0 = c.S7;
        c.S2 = (uint)((int)c.S1 >> 24);
        c.A1 = c.S2;
        c.RA = 0x8001AD50;
        Call(c, m, 0x8006101C);
        c.A0 = c.S7;
        c.A1 = c.SP + 24;
        c.S0 = c.SP + 32;
        c.A2 = c.S0;
        c.RA = 0x8001AD64;
        Call(c, m, 0x80061504);
        c.A0 = c.S7 + 64;
        c.A1 = c.SP + 24;
        c.A2 = c.S0;
        c.RA = 0x8001AD74;
        Call(c, m, 0x80061308);
        c.A0 = c.S3;
        c.A1 = c.S4 + 17312;
        c.A2 = 0;
        // Record at SP+40 for 0x8007BA70: the low 4 bits of the A0+16 byte times 64, bit 4 of that
        // byte as 256 or 0, then 64 and 224. A byte of 0x13 gives 192, 256, 64, 224.
        c.V0 = c.S2 & 15;
        c.V0 = c.V0 << 6;
        c.S1 = (uint)((int)c.S1 >> 20);
        c.S1 = c.S1 & 256;
        m.WriteU16(c.SP + 40, (ushort)(c.V0));
        c.V0 = 64;
        m.WriteU16(c.SP + 44, (ushort)(c.V0));
        c.V0 = 224;
        m.WriteU16(c.SP + 42, (ushort)(c.S1));
        m.WriteU16(c.SP + 46, (ushort)(c.V0));
        c.RA = 0x8001ADAC;
        Call(c, m, 0x8007BA70);
        c.A0 = c.S6;
        c.A1 = (uint)(sbyte)m.ReadU8(c.S6 + 17);
        c.V0 = 1;
        // Sets the flag that entry_8001A708 and entry_8001A8A4 check, then calls 0x8001A5B8 with
        // A0 and the signed byte at A0+17, which holds the A2 argument stored above.
        m.WriteU8(c.S6 + 28, (byte)(c.V0));
        c.RA = 0x8001ADC0;
        Call(c, m, 0x8001A5B8);
        // The three calls run only when the stack flag at SP+240 is nonzero and the word at SP+244
        // has a set bit outside bits 8-12, the five bits the mask 4294959359 clears.
        c.T0 = m.ReadU32(c.SP + 240);
        if (c.T0 == 0)
        {
            c.V0 = 4294959359;
        }
        else
        {
            c.V0 = 4294959359;
            c.T0 = m.ReadU32(c.SP + 244);
            c.V0 = c.T0 & c.V0;
            if (c.V0 == 0)
            {
                c.A0 = c.T0;
            }
            else
            {
                c.A0 = c.T0;
                c.A1 = c.FP;
                c.RA = 0x8001ADEC;
                Call(c, m, 0x800615E8);
                c.A0 = c.FP;
                c.A1 = c.S2;
                c.A2 = 1;
                c.RA = 0x8001ADFC;
                Call(c, m, 0x800678E8);
                c.A0 = c.S7;
                c.A2 = m.ReadU16(c.FP + 20);
                c.A1 = 0;
                c.RA = 0x8001AE0C;
                Call(c, m, 0x8006155C);
            }
        }
        // A nonnegative index selects the table entry at base+4+index*164, the same layout
        // entry_8001AB6C uses; S4 points 8 bytes into it.
        if ((int)c.S5 >= 0)
        {
            c.S2 = 2149384192;
            c.S2 = c.S2 - 26400;
            c.S2 = c.S2 + 15476;
            c.S0 = c.S5 << 2;
            c.S0 = c.S0 + c.S5;
            c.S0 = c.S0 << 3;
            c.S0 = c.S0 + c.S5;
            c.S0 = c.S0 << 2;
            c.S0 = c.S0 + 4;
            c.S0 = c.S0 + c.S2;
            c.S4 = c.S0 + 8;
            c.A0 = c.S4;
            // The areas at A0+358 and A0+806 are filled in this order by 0x800771AC and
            // 0x80075930, before entry_8001B10C gets them along with A0+916, the entry's first
            // word and entry+8.
            c.S1 = c.S6 + 358;
            c.A1 = c.S1;
            c.RA = 0x8001AE8C;
            Call(c, m, 0x800771AC);
            c.A0 = c.S1;
            c.S3 = c.S6 + 806;
            c.A1 = c.S3;
            c.RA = 0x8001AE9C;
            Call(c, m, 0x80075930);
            c.A0 = c.S6 + 916;
            c.A2 = c.S4;
            c.A1 = m.ReadU32(c.S0);
            c.A3 = c.S1;
            m.WriteU32(c.SP + 16, c.S3);
            c.RA = 0x8001AEB4;
            Call(c, m, 0x8001B10C);
            // A0+29 is set to 1 only when the index still equals the halfword at base+16408, which
            // makes entry_8001AB6C skip this object on later calls.
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 16408);
            if (c.S5 != c.V0)
            {
                c.V0 = 1;
            }
            else
            {
                c.V0 = 1;
                m.WriteU8(c.S6 + 29, (byte)(c.V0));
            }
        }
        else
        {
            // A negative index uses no table entry: 0x80076954 fills a buffer at SP+48 from A1,
            // which feeds the same two steps into A0+358 and A0+806, and entry_8001AFA8 gets
            // A0+916 and A1. A0+29 stays 0 on this path.
            c.S2 = 2149384192;
            c.S0 = c.SP + 48;
            c.A0 = m.ReadU32(c.SP + 228);
            c.A1 = c.S0;
            c.RA = 0x8001AE24;
            Call(c, m, 0x80076954);
            c.A0 = c.S0;
            c.S0 = c.S6 + 358;
            c.A1 = c.S0;
            c.RA = 0x8001AE34;
            Call(c, m, 0x800771AC);
            c.A0 = c.S0;
            c.A1 = c.S6 + 806;
            c.RA = 0x8001AE40;
            Call(c, m, 0x80075930);
            c.A1 = m.ReadU32(c.SP + 228);
            c.A0 = c.S6 + 916;
            c.RA = 0x8001AE4C;
            Call(c, m, 0x8001AFA8);
        }
        c.RA = m.ReadU32(c.SP + 220);
        c.FP = m.ReadU32(c.SP + 216);
        c.S7 = m.ReadU32(c.SP + 212);
        c.S6 = m.ReadU32(c.SP + 208);
        c.S5 = m.ReadU32(c.SP + 204);
        c.S4 = m.ReadU32(c.SP + 200);
        c.S3 = m.ReadU32(c.SP + 196);
        c.S2 = m.ReadU32(c.SP + 192);
        c.S1 = m.ReadU32(c.SP + 188);
        c.S0 = m.ReadU32(c.SP + 184);
        c.SP = c.SP + 224;
    }

    #endregion Generated entries
}
