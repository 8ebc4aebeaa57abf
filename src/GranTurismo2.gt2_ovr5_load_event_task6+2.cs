/*
 * Three routines work directly on a CpuContext register file and IMemory guest memory, taking
 * arguments in A0-A3 and returning values in V0, and they reach other routines through
 * Dispatcher.Call with RA preset to the address where execution resumes. The first method copies a
 * 132-byte block from A1 to A0. It then fills halfword fields from offset 6064 of that copy with
 * single bytes taken from records returned by one lookup routine. The second method sets up a
 * structure at a fixed address measured from 2149384192 - 26400, copies a 64-byte slice of a
 * looked-up record just below that base, and chains further calls over the results. entry_80012F7C
 * fills a caller-supplied record, repeating a selection loop until a check routine returns 1, and
 * saves and restores its S registers on its own stack frame so they survive the nested calls, as
 * the other two methods do.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {

    /// <summary>
    /// A0 points at the destination and A1 at the source record. Both move into S0 and S1 because
    /// those registers are saved here and survive the lookup calls, while A0, A1 and V0 are
    /// overwritten by each call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_load_event_task6(CpuContext c, IMemory m) {
        // Reserves a 32-byte frame: S0, S1 and RA go at SP+16, +20 and +24 and are reloaded from
        // there at the end.
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        c.V1 = c.S0;
        c.V0 = c.S1;
        // A0 marks the end of the copy, 128 bytes past the source. The loop stops when the read
        // pointer V0 reaches it, after 8 passes of 16 bytes.
        c.A0 = c.S1 + 128;
        m.WriteU32(c.SP + 24, c.RA);
        // Each pass copies four words. V1 advances only when another pass follows, and Irq.Poll is
        // called between passes but not after the last one.
        while (true) {
            c.A2 = m.ReadU32(c.V0);
            c.A3 = m.ReadU32(c.V0 + 4);
            c.T0 = m.ReadU32(c.V0 + 8);
            c.T1 = m.ReadU32(c.V0 + 12);
            m.WriteU32(c.V1, c.A2);
            m.WriteU32(c.V1 + 4, c.A3);
            m.WriteU32(c.V1 + 8, c.T0);
            m.WriteU32(c.V1 + 12, c.T1);
            c.V0 = c.V0 + 16;
            if (c.V0 == c.A0) {
                break;
            }
            c.V1 = c.V1 + 16;
            Irq.Poll(c, m);
        }
        // After the loop V0 already equals source+128 while V1 still points at the last chunk
        // written, so V1 is advanced here and one more word is copied, making 132 bytes in total.
        c.V1 = c.V1 + 16;
        c.A2 = m.ReadU32(c.V0);
        m.WriteU32(c.V1, c.A2);
        // Each following group calls the same lookup with a small index in A0 and a halfword id
        // from the source in A1. It reads one byte from the address returned in V0 and stores it
        // zero-extended as a halfword. For example, index 18 with the id at source+18 fills
        // destination+6064.
        c.A1 = m.ReadU16(c.S1 + 18);
        c.A0 = 18;
        c.RA = 2147559968;
        Dispatcher.Call(c, m, 2147970860);
        c.V0 = m.ReadU8(c.V0 + 8);
        m.WriteU16(c.S0 + 6064, (ushort)(c.V0));
        c.A1 = m.ReadU16(c.S1 + 4);
        c.A0 = 0;
        c.RA = 2147559992;
        Dispatcher.Call(c, m, 2147970860);
        c.V0 = m.ReadU8(c.V0 + 8);
        m.WriteU16(c.S0 + 6066, (ushort)(c.V0));
        c.A1 = m.ReadU16(c.S1 + 6);
        c.A0 = 1;
        c.RA = 2147560016;
        Dispatcher.Call(c, m, 2147970860);
        c.V0 = m.ReadU8(c.V0 + 8);
        m.WriteU16(c.S0 + 6068, (ushort)(c.V0));
        c.A1 = m.ReadU16(c.S1 + 22);
        c.A0 = 22;
        c.RA = 2147560040;
        Dispatcher.Call(c, m, 2147970860);
        c.V0 = m.ReadU8(c.V0 + 8);
        m.WriteU16(c.S0 + 6070, (ushort)(c.V0));
        c.A1 = m.ReadU16(c.S1 + 24);
        c.A0 = 23;
        c.RA = 2147560064;
        Dispatcher.Call(c, m, 2147970860);
        // This lookup reads its byte at offset 4 of the result instead of 8; later groups use
        // offsets 11, 14 and 4 for indices 4, 5 and 13.
        c.V0 = m.ReadU8(c.V0 + 4);
        m.WriteU16(c.S0 + 6072, (ushort)(c.V0));
        c.A1 = m.ReadU16(c.S1 + 16);
        c.A0 = 17;
        c.RA = 2147560088;
        Dispatcher.Call(c, m, 2147970860);
        c.V0 = m.ReadU8(c.V0 + 8);
        // The next store goes to 6076, so this method never writes the halfword at 6074.
        m.WriteU16(c.S0 + 6076, (ushort)(c.V0));
        c.A1 = m.ReadU16(c.S1 + 44);
        c.A0 = 15;
        c.RA = 2147560112;
        Dispatcher.Call(c, m, 2147970860);
        c.V0 = m.ReadU8(c.V0 + 8);
        m.WriteU16(c.S0 + 6078, (ushort)(c.V0));
        c.A1 = m.ReadU16(c.S1 + 42);
        c.A0 = 14;
        c.RA = 2147560136;
        Dispatcher.Call(c, m, 2147970860);
        c.V0 = m.ReadU8(c.V0 + 8);
        m.WriteU16(c.S0 + 6080, (ushort)(c.V0));
        c.A1 = m.ReadU16(c.S1 + 46);
        c.A0 = 16;
        c.RA = 2147560160;
        Dispatcher.Call(c, m, 2147970860);
        c.V0 = m.ReadU8(c.V0 + 8);
        m.WriteU16(c.S0 + 6082, (ushort)(c.V0));
        c.A1 = m.ReadU16(c.S1 + 36);
        c.A0 = 10;
        c.RA = 2147560184;
        Dispatcher.Call(c, m, 2147970860);
        c.V0 = m.ReadU8(c.V0 + 8);
        m.WriteU16(c.S0 + 6084, (ushort)(c.V0));
        c.A1 = m.ReadU16(c.S1 + 30);
        c.A0 = 7;
        c.RA = 2147560208;
        Dispatcher.Call(c, m, 2147970860);
        c.V0 = m.ReadU8(c.V0 + 8);
        m.WriteU16(c.S0 + 6086, (ushort)(c.V0));
        c.A1 = m.ReadU16(c.S1 + 32);
        c.A0 = 8;
        c.RA = 2147560232;
        Dispatcher.Call(c, m, 2147970860);
        c.V0 = m.ReadU8(c.V0 + 8);
        m.WriteU16(c.S0 + 6088, (ushort)(c.V0));
        c.A1 = m.ReadU16(c.S1 + 38);
        c.A0 = 11;
        c.RA = 2147560256;
        Dispatcher.Call(c, m, 2147970860);
        c.V0 = m.ReadU8(c.V0 + 8);
        m.WriteU16(c.S0 + 6090, (ushort)(c.V0));
        c.A1 = m.ReadU16(c.S1 + 34);
        c.A0 = 9;
        c.RA = 2147560280;
        Dispatcher.Call(c, m, 2147970860);
        c.V0 = m.ReadU8(c.V0 + 8);
        m.WriteU16(c.S0 + 6092, (ushort)(c.V0));
        c.A1 = m.ReadU16(c.S1 + 40);
        c.A0 = 12;
        c.RA = 2147560304;
        Dispatcher.Call(c, m, 2147970860);
        c.V0 = m.ReadU8(c.V0 + 8);
        m.WriteU16(c.S0 + 6094, (ushort)(c.V0));
        c.A1 = m.ReadU16(c.S1 + 50);
        c.A0 = 19;
        c.RA = 2147560328;
        Dispatcher.Call(c, m, 2147970860);
        c.V0 = m.ReadU8(c.V0 + 8);
        m.WriteU16(c.S0 + 6096, (ushort)(c.V0));
        c.A1 = m.ReadU16(c.S1 + 48);
        c.A0 = 20;
        c.RA = 2147560352;
        Dispatcher.Call(c, m, 2147970860);
        c.V0 = m.ReadU8(c.V0 + 8);
        m.WriteU16(c.S0 + 6098, (ushort)(c.V0));
        c.A1 = m.ReadU16(c.S1 + 26);
        c.A0 = 4;
        c.RA = 2147560376;
        Dispatcher.Call(c, m, 2147970860);
        c.V0 = m.ReadU8(c.V0 + 11);
        m.WriteU16(c.S0 + 6100, (ushort)(c.V0));
        c.A1 = m.ReadU16(c.S1 + 28);
        c.A0 = 5;
        c.RA = 2147560400;
        Dispatcher.Call(c, m, 2147970860);
        c.V0 = m.ReadU8(c.V0 + 14);
        m.WriteU16(c.S0 + 6102, (ushort)(c.V0));
        c.A1 = m.ReadU16(c.S1 + 52);
        c.A0 = 27;
        c.RA = 2147560424;
        Dispatcher.Call(c, m, 2147970860);
        c.V0 = m.ReadU8(c.V0 + 8);
        m.WriteU16(c.S0 + 6104, (ushort)(c.V0));
        c.A1 = m.ReadU16(c.S1 + 54);
        c.A0 = 28;
        c.RA = 2147560448;
        Dispatcher.Call(c, m, 2147970860);
        c.V0 = m.ReadU8(c.V0 + 8);
        m.WriteU16(c.S0 + 6106, (ushort)(c.V0));
        c.A1 = m.ReadU16(c.S1 + 20);
        c.A0 = 21;
        c.RA = 2147560472;
        Dispatcher.Call(c, m, 2147970860);
        c.V0 = m.ReadU8(c.V0 + 8);
        m.WriteU16(c.S0 + 6108, (ushort)(c.V0));
        c.A1 = m.ReadU16(c.S1 + 8);
        c.A0 = 2;
        c.RA = 2147560496;
        Dispatcher.Call(c, m, 2147970860);
        c.V0 = m.ReadU8(c.V0 + 8);
        // The two halfwords after 6110 are cleared before the byte for index 2 is stored at 6110.
        m.WriteU16(c.S0 + 6112, (ushort)(0));
        m.WriteU16(c.S0 + 6114, (ushort)(0));
        m.WriteU16(c.S0 + 6110, (ushort)(c.V0));
        c.A1 = m.ReadU16(c.S1 + 14);
        c.A0 = 13;
        c.RA = 2147560524;
        Dispatcher.Call(c, m, 2147970860);
        c.V0 = m.ReadU8(c.V0 + 4);
        m.WriteU16(c.S0 + 6116, (ushort)(c.V0));
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// A0 is kept in FP and A1 in S7. S7 becomes a byte of the structure and later chooses one of
    /// three addresses. The 72-byte frame saves RA, FP and S0-S7 and leaves SP+16..SP+28 free for a
    /// later call's stack arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_load_event(CpuContext c, IMemory m) {
        c.SP = c.SP - 72;
        m.WriteU32(c.SP + 64, c.FP);
        c.FP = c.A0;
        m.WriteU32(c.SP + 60, c.S7);
        c.S7 = c.A1;
        c.V0 = 2148073472;
        c.A1 = c.FP;
        m.WriteU32(c.SP + 32, c.S0);
        // S0 is the base 2149384192 - 26400 that the fixed addresses below are measured from. S2 =
        // base + 49020 is the structure being set up, and S1 is the word at 2148073472 + 11884.
        c.S0 = 2149384192;
        c.S0 = c.S0 - 26400;
        m.WriteU32(c.SP + 36, c.S1);
        c.S1 = m.ReadU32(c.V0 + 11884);
        c.V0 = 49020;
        m.WriteU32(c.SP + 40, c.S2);
        c.S2 = c.S0 + c.V0;
        m.WriteU32(c.SP + 68, c.RA);
        m.WriteU32(c.SP + 56, c.S6);
        m.WriteU32(c.SP + 52, c.S5);
        m.WriteU32(c.SP + 48, c.S4);
        m.WriteU32(c.SP + 44, c.S3);
        // The call with S1 and FP returns a pointer in V0, which is kept in S3 as the source
        // record for the rest of the method.
        c.A0 = c.S1;
        c.RA = 2147560644;
        Dispatcher.Call(c, m, 2147975948);
        // The next call gets (S2, 0, 1420). The index math in between is stored in S4 and S5 so it
        // survives that call.
        c.A0 = c.S2;
        c.A1 = 0;
        c.A2 = 1420;
        c.V1 = c.S0 + 15476;
        c.S4 = (uint)(short)m.ReadU16(c.V1 + 16408);
        c.S3 = c.V0;
        // Shifts and adds compute 164 * S4 + 4 without a multiply, going 4S, 5S, 40S, 41S, 164S.
        // S5 is thus element S4 of a 164-byte-stride array starting 4 bytes into base + 15476; for
        // S4 = 2, S5 = base + 15476 + 332.
        c.V0 = c.S4 << 2;
        c.V0 = c.V0 + c.S4;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 4;
        c.S5 = c.V0 + c.V1;
        c.RA = 2147560700;
        Dispatcher.Call(c, m, 2148060720);
        c.V0 = 2;
        // base+1 is not word-aligned, so each word is built with a left/right load pair. The bytes
        // at base+1..base+8 land at S2+0..S2+7.
        c.T0 = m.ReadWordLeft(c.T0, c.S0 + 4);
        c.T0 = m.ReadWordRight(c.T0, c.S0 + 1);
        c.T1 = m.ReadWordLeft(c.T1, c.S0 + 8);
        c.T1 = m.ReadWordRight(c.T1, c.S0 + 5);
        m.WriteWordLeft(c.S2 + 3, c.T0);
        m.WriteWordRight(c.S2 + 0, c.T0);
        m.WriteWordLeft(c.S2 + 7, c.T1);
        m.WriteWordRight(c.S2 + 4, c.T1);
        // S0 serves as the constant 1 for the byte fields below and is set to 0 before the copy
        // branch.
        c.S0 = 1;
        m.WriteU8(c.S2 + 8, (byte)(c.V0));
        m.WriteU8(c.S2 + 9, (byte)(c.S0));
        // Only the low byte of the S7 argument is kept, at S2+10.
        m.WriteU8(c.S2 + 10, (byte)(c.S7));
        m.WriteU8(c.S2 + 13, (byte)(c.S0));
        m.WriteU8(c.S2 + 14, (byte)(0));
        // Three times, a source halfword (offsets 0, 2 and 148) goes with S1 to one routine, and
        // its V0 result goes with S2 or S2+68 to a second routine.
        c.A1 = m.ReadU16(c.S3);
        c.A0 = c.S1;
        c.RA = 2147560772;
        Dispatcher.Call(c, m, 2147975532);
        c.A0 = c.S2;
        c.A1 = c.V0;
        c.RA = 2147560784;
        Dispatcher.Call(c, m, 2147870024);
        c.A1 = m.ReadU16(c.S3 + 2);
        c.A0 = c.S1;
        c.RA = 2147560796;
        Dispatcher.Call(c, m, 2147975532);
        c.A0 = c.S2;
        c.A1 = c.V0;
        c.RA = 2147560808;
        Dispatcher.Call(c, m, 2147870192);
        c.A1 = m.ReadU16(c.S3 + 148);
        c.A0 = c.S1;
        c.RA = 2147560820;
        Dispatcher.Call(c, m, 2147975532);
        c.A0 = c.S2 + 68;
        c.A1 = c.V0;
        c.RA = 2147560832;
        Dispatcher.Call(c, m, 2148060892);
        // A2 = base - 64, the 64 bytes just below base, and A1 = source+68. OR-ing the two
        // addresses and masking with 3 gives zero only when both are word-aligned, which selects
        // the plain word copy over the left/right copy.
        c.V0 = 2149384192;
        c.A2 = c.V0 - 26464;
        c.A1 = c.S3 + 68;
        c.A0 = c.A1 | c.A2;
        c.A0 = c.A0 & 3;
        // The word at S2+1416 becomes (value | 1) & 0xFFFFFFF9, which sets bit 0 and clears bits 1
        // and 2, so 0x6 becomes 0x1 and 0xF becomes 0x9. Both branches below store it.
        c.V1 = m.ReadU32(c.S2 + 1416);
        c.V0 = 5;
        m.WriteU8(c.S2 + 11, (byte)(c.V0));
        c.V0 = unchecked((uint)-1);
        // -1 truncated to a halfword writes 0xFFFF into three fields.
        m.WriteU16(c.S2 + 1404, (ushort)(c.V0));
        m.WriteU16(c.S2 + 1410, (ushort)(c.V0));
        m.WriteU16(c.S2 + 1412, (ushort)(c.V0));
        c.V0 = 4294967289;
        m.WriteU8(c.S2 + 12, (byte)(0));
        m.WriteU8(c.S2 + 15, (byte)(c.S0));
        m.WriteU8(c.S2 + 90, (byte)(c.S0));
        m.WriteU16(c.S2 + 1414, (ushort)(0));
        m.WriteU8(c.S2 + 1408, (byte)(0));
        c.V1 = c.V1 | c.S0;
        c.V1 = c.V1 & c.V0;
        c.S0 = 0;
        if (c.A0 == 0) {
            m.WriteU32(c.S2 + 1416, c.V1);
            c.V0 = c.S3 + 132;
            // Either loop copies 64 bytes in four passes, stopping when A1 reaches source+132.
            while (true) {
                c.T0 = m.ReadU32(c.A1 + 0);
                c.T1 = m.ReadU32(c.A1 + 4);
                c.T2 = m.ReadU32(c.A1 + 8);
                c.T3 = m.ReadU32(c.A1 + 12);
                m.WriteU32(c.A2 + 0, c.T0);
                m.WriteU32(c.A2 + 4, c.T1);
                m.WriteU32(c.A2 + 8, c.T2);
                m.WriteU32(c.A2 + 12, c.T3);
                c.A1 = c.A1 + 16;
                if (c.A1 == c.V0) {
                    break;
                }
                c.A2 = c.A2 + 16;
                Irq.Poll(c, m);
            }
            c.A2 = c.A2 + 16;
        } else {
            m.WriteU32(c.S2 + 1416, c.V1);
            c.V0 = c.S3 + 132;
            while (true) {
                // In this path every word is read and written with left/right pairs, so misaligned
                // addresses still copy byte for byte.
                c.T0 = m.ReadWordLeft(c.T0, c.A1 + 3);
                c.T0 = m.ReadWordRight(c.T0, c.A1 + 0);
                c.T1 = m.ReadWordLeft(c.T1, c.A1 + 7);
                c.T1 = m.ReadWordRight(c.T1, c.A1 + 4);
                c.T2 = m.ReadWordLeft(c.T2, c.A1 + 11);
                c.T2 = m.ReadWordRight(c.T2, c.A1 + 8);
                c.T3 = m.ReadWordLeft(c.T3, c.A1 + 15);
                c.T3 = m.ReadWordRight(c.T3, c.A1 + 12);
                m.WriteWordLeft(c.A2 + 3, c.T0);
                m.WriteWordRight(c.A2 + 0, c.T0);
                m.WriteWordLeft(c.A2 + 7, c.T1);
                m.WriteWordRight(c.A2 + 4, c.T1);
                m.WriteWordLeft(c.A2 + 11, c.T2);
                m.WriteWordRight(c.A2 + 8, c.T2);
                m.WriteWordLeft(c.A2 + 15, c.T3);
                m.WriteWordRight(c.A2 + 12, c.T3);
                c.A1 = c.A1 + 16;
                if (c.A1 == c.V0) {
                    break;
                }
                c.A2 = c.A2 + 16;
                Irq.Poll(c, m);
            }
            c.A2 = c.A2 + 16;
        }
        // The call on FP yields V0, which is passed with S4 and 0 to the next routine.
        c.A0 = c.FP;
        c.RA = 2147561068;
        Dispatcher.Call(c, m, 2147587384);
        c.A0 = c.S4;
        c.A1 = c.S0;
        c.A2 = c.V0;
        c.RA = 2147561084;
        Dispatcher.Call(c, m, 2147581956);
        // This call gets eight arguments: (S2, 0, -1, 3) in A0-A3 and (0, S5, 0, S4) in the stack
        // slots SP+16..SP+28, above the 16 bytes kept for the register arguments.
        c.A0 = c.S2;
        c.A1 = 0;
        c.A2 = unchecked((uint)-1);
        c.A3 = 3;
        m.WriteU32(c.SP + 16, 0);
        m.WriteU32(c.SP + 20, c.S5);
        m.WriteU32(c.SP + 24, c.S0);
        m.WriteU32(c.SP + 28, c.S4);
        c.RA = 2147561120;
        Dispatcher.Call(c, m, 2147553280);
        // A1 is the base again. A0 = base + 50880 with its low two bits cleared, for the call
        // after the S6 choice.
        c.V0 = 2149384192;
        c.A1 = c.V0 - 26400;
        c.V0 = 50880;
        c.V0 = c.A1 + c.V0;
        c.V1 = 4294967292;
        c.A0 = c.V0 & c.V1;
        c.V0 = 8;
        // S7 chooses S6: 7 gives base + 14984, 8 gives base + 15148 and 9 gives base + 15312,
        // three entries 164 bytes apart. The signed test S7 < 9 separates 7 from 9 before the
        // equality checks.
        if (c.S7 == c.V0) {
            c.V0 = ((int)c.S7 < 9) ? 1u : 0u;
            c.S6 = c.A1 + 15148;
        } else {
            c.V0 = ((int)c.S7 < 9) ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 9;
                if (c.S7 == c.V0) {
                    c.S6 = c.A1 + 15312;
                }
            } else {
                c.V0 = 7;
                if (c.S7 == c.V0) {
                    c.S6 = c.A1 + 14984;
                }
            }
        }
        // The chosen S6 and the word at S5+140 go with the aligned A0 to the next routine.
        c.A2 = m.ReadU32(c.S5 + 140);
        c.A1 = c.S6;
        c.RA = 2147561232;
        Dispatcher.Call(c, m, 2147610916);
        // S0 = base + 68568 (65536 | 3032), rounded down to a multiple of 4. It is the first
        // argument of the last three calls, which also receive the word at S5 and the address
        // S5+8.
        c.V0 = 65536;
        c.V0 = c.V0 | 3032;
        c.S0 = 2149384192;
        c.S0 = c.S0 - 26400;
        c.S0 = c.S0 + c.V0;
        c.V0 = 4294967292;
        c.S0 = c.S0 & c.V0;
        c.A0 = c.S0;
        c.RA = 2147561268;
        Dispatcher.Call(c, m, 2147553632);
        c.A1 = m.ReadU32(c.S5);
        c.A0 = c.S0;
        c.RA = 2147561280;
        Dispatcher.Call(c, m, 2147553668);
        c.A0 = c.S0;
        c.A1 = c.S5 + 8;
        c.RA = 2147561292;
        Dispatcher.Call(c, m, 2147559864);
        c.RA = m.ReadU32(c.SP + 68);
        c.FP = m.ReadU32(c.SP + 64);
        c.S7 = m.ReadU32(c.SP + 60);
        c.S6 = m.ReadU32(c.SP + 56);
        c.S5 = m.ReadU32(c.SP + 52);
        c.S4 = m.ReadU32(c.SP + 48);
        c.S3 = m.ReadU32(c.SP + 44);
        c.S2 = m.ReadU32(c.SP + 40);
        c.S1 = m.ReadU32(c.SP + 36);
        c.S0 = m.ReadU32(c.SP + 32);
        c.SP = c.SP + 72;
    }

    /// <summary>
    /// S2 is the record to fill, S5 a value stored as a byte at record+141, and S4 an argument
    /// given to a routine called twice. S3 is a table whose first word is a count, followed by
    /// signed halfword entries.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80012F7C(CpuContext c, IMemory m) {
        c.SP = c.SP - 56;
        m.WriteU32(c.SP + 32, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 44, c.S5);
        c.S5 = c.A1;
        m.WriteU32(c.SP + 40, c.S4);
        c.S4 = c.A2;
        m.WriteU32(c.SP + 36, c.S3);
        c.S3 = c.A3;
        c.A1 = 0;
        m.WriteU32(c.SP + 48, c.RA);
        m.WriteU32(c.SP + 28, c.S1);
        m.WriteU32(c.SP + 24, c.S0);
        c.S0 = m.ReadU32(c.S3);
        c.A2 = 208;
        c.RA = 2147561404;
        Dispatcher.Call(c, m, 2148060720);
        // The loop repeats until the check routine returns exactly 1, since V0 ^ 1 is zero only
        // then. A return of 0 or 2 retries after Irq.Poll.
        while (true) {
            c.A0 = c.S4;
            c.RA = 2147561412;
            Dispatcher.Call(c, m, 2148023008);
            // This takes the unsigned remainder by the count; with a count of 0 the division is
            // skipped and HI keeps its previous value. With V0 = 23 and a count of 5 the index is
            // 3, and the second reduction leaves it at 3, so the entry is read from table+4+6.
            if (c.S0 != 0) {
                c.LO = (uint)(c.V0 / c.S0);
                c.HI = (uint)(c.V0 % c.S0);
            }
            c.V1 = c.HI;
            if (c.S0 != 0) {
                c.LO = (uint)(c.V1 / c.S0);
                c.HI = (uint)(c.V1 % c.S0);
            }
            c.V0 = c.HI;
            c.V0 = c.V0 << 1;
            c.V0 = c.S3 + c.V0;
            // The entry is sign-extended. S1 + 1 goes to one routine, whose V0 result is passed
            // with record+8 to another.
            c.S1 = (uint)(short)m.ReadU16(c.V0 + 4);
            c.A0 = c.S1 + 1;
            c.RA = 2147561456;
            Dispatcher.Call(c, m, 2147969216);
            c.A0 = c.V0;
            c.A1 = c.S2 + 8;
            c.RA = 2147561468;
            Dispatcher.Call(c, m, 2147970908);
            c.A0 = 2148073472;
            c.V0 = 2148073472;
            c.V1 = 2;
            // When the global at 2148073472 + 10360 is not 2, A0 is the word at +11888 plus 256;
            // when it is 2, A0 is the word at +10352 plus 16.
            c.V0 = m.ReadU32(c.V0 + 10360);
            c.A0 = m.ReadU32(c.A0 + 11888);
            if (c.V0 != c.V1) {
                c.V0 = 2148073472;
                c.A0 = c.A0 + 256;
            } else {
                c.V0 = 2148073472;
                c.V0 = m.ReadU32(c.V0 + 10352);
                c.A0 = c.V0 + 16;
            }
            c.A1 = c.S1;
            c.RA = 2147561520;
            Dispatcher.Call(c, m, 2147975224);
            // The word at the returned address replaces S1 and is the value the check routine
            // receives.
            c.S1 = m.ReadU32(c.V0);
            c.A0 = c.S1;
            c.RA = 2147561532;
            Dispatcher.Call(c, m, 2147879792);
            c.V0 = c.V0 ^ 1;
            if (c.V0 == 0) {
                break;
            }
            Irq.Poll(c, m);
        }
        // The halfword at record+36 is read zero-extended, so only 0 takes the first branch.
        // Otherwise lookup index 5 with that id supplies S1 as the word at result+8.
        c.A1 = m.ReadU16(c.S2 + 36);
        if ((int)c.A1 <= 0) {
            c.A0 = c.S1;
        } else {
            c.A0 = c.S1;
            c.A0 = 5;
            c.RA = 2147561568;
            Dispatcher.Call(c, m, 2147970860);
            c.S1 = m.ReadU32(c.V0 + 8);
            c.A0 = c.S1;
        }
        // The addresses SP+16 and SP+20 are passed to the callee; afterwards only the word at
        // SP+20 is read back, as a base pointer.
        c.A1 = c.SP + 16;
        c.A2 = c.SP + 20;
        c.RA = 2147561592;
        Dispatcher.Call(c, m, 2147879916);
        c.A0 = c.S4;
        // The returned V0 becomes a divisor. A new result from the S4 routine modulo that divisor
        // picks a byte at [SP+20] + remainder, and a zero divisor leaves HI unchanged.
        c.S0 = c.V0;
        c.RA = 2147561604;
        Dispatcher.Call(c, m, 2148023008);
        if (c.S0 != 0) {
            c.LO = (uint)(c.V0 / c.S0);
            c.HI = (uint)(c.V0 % c.S0);
        }
        c.V1 = c.HI;
        c.V0 = m.ReadU32(c.SP + 20);
        c.A0 = c.S1;
        c.V0 = c.V0 + c.V1;
        c.V0 = m.ReadU8(c.V0);
        c.V1 = 1;
        m.WriteU32(c.S2 + 0, c.A0);
        m.WriteU8(c.S2 + 140, (byte)(c.V1));
        m.WriteU8(c.S2 + 141, (byte)(c.S5));
        m.WriteU8(c.S2 + 142, (byte)(c.V1));
        m.WriteU8(c.S2 + 143, (byte)(0));
        // Shifting left and then arithmetically right by 24 sign-extends the byte, so 0xFE is
        // stored at record+4 as -2.
        c.V0 = c.V0 << 24;
        c.V0 = (uint)((int)c.V0 >> 24);
        m.WriteU32(c.S2 + 4, c.V0);
        c.RA = 2147561668;
        // A0 still holds S1, set before the stores.
        Dispatcher.Call(c, m, 2147879656);
        c.A0 = c.S2 + 144;
        c.A1 = c.V0;
        c.RA = 2147561680;
        Dispatcher.Call(c, m, 2148060892);
        // Sets bit 6 of the byte at record+130 (record+8+122) and keeps its other bits, so 0x05
        // becomes 0x45.
        c.V1 = c.S2 + 8;
        c.V0 = m.ReadU8(c.V1 + 122);
        c.V0 = c.V0 | 64;
        m.WriteU8(c.V1 + 122, (byte)(c.V0));
        c.RA = m.ReadU32(c.SP + 48);
        c.S5 = m.ReadU32(c.SP + 44);
        c.S4 = m.ReadU32(c.SP + 40);
        c.S3 = m.ReadU32(c.SP + 36);
        c.S2 = m.ReadU32(c.SP + 32);
        c.S1 = m.ReadU32(c.SP + 28);
        c.S0 = m.ReadU32(c.SP + 24);
        c.SP = c.SP + 56;
    }

}
