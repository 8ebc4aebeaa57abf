/*
 * Sets up a block whose address arrives in S1, then a run of records in a fixed memory region,
 * working through CpuContext registers and IMemory in MIPS calling style. It first calls
 * 0x8008CE30 with the S1 address, 0 and 182 as arguments, copies the same fixed table data into
 * two 82-byte groups of the block, and writes a row of byte fields. It then walks fixed record
 * arrays and calls a routine for each record, and ends with four single calls. The return address
 * and saved registers come back from their stack slots before SP is raised by 40.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using static Recompiled.GranTurismo2;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800104B0(CpuContext c, IMemory m)
    {
        // A0, A1 and A2 are the arguments for the first call: the block base from S1, then 0, then
        // 182.
        c.A0 = c.S1;
        c.A1 = 0;
        c.A2 = 182;
        // The return address and callee-saved registers go to fixed stack slots so the nested
        // calls cannot lose them. The same slots are read back at the end.
        m.WriteU32(c.SP + 36, c.RA);
        m.WriteU32(c.SP + 32, c.S4);
        m.WriteU32(c.SP + 28, c.S3);
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 16, c.S0);
        // RA is set to the return address before each Dispatcher.Call, as a jump-and-link would
        // do, so the callee sees a normal link value.
        c.RA = 0x800104D4;
        Dispatcher.Call(c, m, 0x8008CE30u);
        c.S2 = 0;
        // T0, A3, A2 and A1 share one base and A0 holds another. None of them changes inside the
        // loop, so both passes read the same source bytes.
        c.T0 = 2148073472;
        c.A3 = 2148073472;
        c.A2 = 2148073472;
        c.A1 = 2148073472;
        c.A0 = 2148139008;
        // V1 is the destination offset inside the S1 block. It is 10 on the first pass and 92 on
        // the second, stepping by 82.
        c.V1 = (uint)(10);
        while(true)
        {
            // S2 counts passes, compared as a signed value, so the body runs exactly twice.
            c.V0 = (uint)(((int)c.S2 < (int)2) ? 1u : 0u);
            if (c.V0 == 0)
            {
                // On exit V0 holds S1 + 174 (10 + 82 + 82). It is overwritten before it is read
                // again.
                c.V0 = (uint)(c.S1 + c.V1);
                break;
            }
            c.V0 = (uint)(c.S1 + c.V1);
            c.V1 = c.V1 + 82;
            // Each ReadWordLeft/ReadWordRight pair builds one 32-bit word from an address that
            // need not be 4-aligned. The matching write pair stores it the same way, so the copy
            // works at any byte offset. This group moves 11 bytes: two words, then three single
            // bytes.
            c.T4 = c.T0 + 5488;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 0);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4);
            // The byte is sign-extended into T3, but only its low 8 bits are written back, so the
            // stored byte equals the source byte.
            c.T3 = (uint)((int)(sbyte)m.ReadU8(c.T4 + 8));
            m.WriteWordLeft(c.V0 + 3, c.T1);
            m.WriteWordRight(c.V0 + 0, c.T1);
            m.WriteWordLeft(c.V0 + 7, c.T2);
            m.WriteWordRight(c.V0 + 4, c.T2);
            m.WriteU8(c.V0 + 8, (byte)c.T3);
            c.T1 = (uint)((int)(sbyte)m.ReadU8(c.T4 + 9));
            c.T2 = (uint)((int)(sbyte)m.ReadU8(c.T4 + 10));
            m.WriteU8(c.V0 + 9, (byte)c.T1);
            m.WriteU8(c.V0 + 10, (byte)c.T2);
            // The next source record starts 12 bytes after the previous one, but it is packed at
            // destination offset 11. The four 11-byte records fill offsets 0 through 43.
            c.T4 = c.A3 + 5500;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 0);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4);
            c.T3 = (uint)((int)(sbyte)m.ReadU8(c.T4 + 8));
            m.WriteWordLeft(c.V0 + 14, c.T1);
            m.WriteWordRight(c.V0 + 11, c.T1);
            m.WriteWordLeft(c.V0 + 18, c.T2);
            m.WriteWordRight(c.V0 + 15, c.T2);
            m.WriteU8(c.V0 + 19, (byte)c.T3);
            c.T1 = (uint)((int)(sbyte)m.ReadU8(c.T4 + 9));
            c.T2 = (uint)((int)(sbyte)m.ReadU8(c.T4 + 10));
            m.WriteU8(c.V0 + 20, (byte)c.T1);
            m.WriteU8(c.V0 + 21, (byte)c.T2);
            c.T4 = c.A2 + 5512;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 0);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4);
            c.T3 = (uint)((int)(sbyte)m.ReadU8(c.T4 + 8));
            m.WriteWordLeft(c.V0 + 25, c.T1);
            m.WriteWordRight(c.V0 + 22, c.T1);
            m.WriteWordLeft(c.V0 + 29, c.T2);
            m.WriteWordRight(c.V0 + 26, c.T2);
            m.WriteU8(c.V0 + 30, (byte)c.T3);
            c.T1 = (uint)((int)(sbyte)m.ReadU8(c.T4 + 9));
            c.T2 = (uint)((int)(sbyte)m.ReadU8(c.T4 + 10));
            m.WriteU8(c.V0 + 31, (byte)c.T1);
            m.WriteU8(c.V0 + 32, (byte)c.T2);
            c.T4 = c.A1 + 5524;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 0);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4);
            c.T3 = (uint)((int)(sbyte)m.ReadU8(c.T4 + 8));
            m.WriteWordLeft(c.V0 + 36, c.T1);
            m.WriteWordRight(c.V0 + 33, c.T1);
            m.WriteWordLeft(c.V0 + 40, c.T2);
            m.WriteWordRight(c.V0 + 37, c.T2);
            m.WriteU8(c.V0 + 41, (byte)c.T3);
            c.T1 = (uint)((int)(sbyte)m.ReadU8(c.T4 + 9));
            c.T2 = (uint)((int)(sbyte)m.ReadU8(c.T4 + 10));
            m.WriteU8(c.V0 + 42, (byte)c.T1);
            m.WriteU8(c.V0 + 43, (byte)c.T2);
            // A 20-byte run from the second base goes to destination offsets 62 through 81 as five
            // unaligned words. Offsets 44 to 61 of each group are not written here.
            c.T4 = c.A0 + 28376;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 0);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4);
            c.T3 = m.ReadWordLeft(c.T3, c.T4 + 11);
            c.T3 = m.ReadWordRight(c.T3, c.T4 + 8);
            m.WriteWordLeft(c.V0 + 65, c.T1);
            m.WriteWordRight(c.V0 + 62, c.T1);
            m.WriteWordLeft(c.V0 + 69, c.T2);
            m.WriteWordRight(c.V0 + 66, c.T2);
            m.WriteWordLeft(c.V0 + 73, c.T3);
            m.WriteWordRight(c.V0 + 70, c.T3);
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 15);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 12);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 19);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 16);
            m.WriteWordLeft(c.V0 + 77, c.T1);
            m.WriteWordRight(c.V0 + 74, c.T1);
            m.WriteWordLeft(c.V0 + 81, c.T2);
            m.WriteWordRight(c.V0 + 78, c.T2);
            // Irq.Poll after each pass lets pending interrupts be serviced while the loop runs.
            c.S2 = c.S2 + 1;
            Irq.Poll(c, m);
        }
        // After the copies, the byte writes below fill fields of the S1 block. For example, offset
        // 179 gets 240 and offset 180 gets 192, while 177, 178 and 181 get 1.
        c.S2 = 0;
        c.V0 = 2149384192;
        c.S3 = c.V0 - 26400;
        c.S0 = (uint)(15476);
        c.A0 = (uint)(1);
        c.V1 = c.A0;
        c.V0 = (uint)(240);
        m.WriteU8(c.S1 + 179, (byte)c.V0);
        c.V0 = (uint)(192);
        m.WriteU8(c.S1 + 180, (byte)c.V0);
        // V0 = S1 + 1, so the writes through V0 land at S1 offsets 2, 3, 4, 5, 6 and 8, holding 0,
        // 2, 1, 0, 2 and 1. Offset 7 is not written here.
        c.V0 = (uint)(c.S1 + c.A0);
        m.WriteU8(c.S1 + 177, (byte)c.V1);
        m.WriteU8(c.S1 + 178, (byte)c.V1);
        m.WriteU8(c.S1 + 181, (byte)c.V1);
        c.V1 = (uint)(2);
        m.WriteU8(c.S1 + 0, (byte)c.A0);
        m.WriteU8(c.S1 + 174, (byte)0);
        m.WriteU8(c.S1 + 175, (byte)0);
        m.WriteU8(c.V0 + 1, (byte)0);
        m.WriteU8(c.V0 + 2, (byte)c.V1);
        m.WriteU8(c.V0 + 3, (byte)c.A0);
        m.WriteU8(c.V0 + 4, (byte)0);
        m.WriteU8(c.V0 + 5, (byte)c.V1);
        m.WriteU8(c.V0 + 7, (byte)c.A0);
        while(true)
        {
            // Two calls to 0x80010798 are made, with A0 at region base + 15476 and then at base +
            // 31900 (15476 + 16424).
            c.V0 = (uint)(((int)c.S2 < (int)2) ? 1u : 0u);
            if (c.V0 == 0)
            {
                // The next loop adds 6368 to this V0 value to locate its count field.
                c.V0 = 2149449728;
                break;
            }
            c.V0 = 2149449728;
            c.A0 = (uint)(c.S0 + c.S3);
            c.RA = 0x800106C0;
            Dispatcher.Call(c, m, 0x80010798u);
            c.S0 = c.S0 + 16424;
            c.S2 = c.S2 + 1;
            Irq.Poll(c, m);
        }
        c.S2 = 0;
        c.S3 = c.V0 + 6368;
        c.V0 = 2149384192;
        c.S1 = c.V0 - 26400;
        c.S0 = (uint)(536);
        while(true)
        {
            // The count is reread from the 16-bit field at S3+6 on every pass, so a callee that
            // changes it changes the number of passes. A zero count makes no calls.
            c.V0 = (uint)(m.ReadU16(c.S3 + 6));
            c.V0 = (uint)(((int)c.S2 < (int)c.V0) ? 1u : 0u);
            if (c.V0 == 0)
            {
                c.V0 = 2149384192;
                break;
            }
            c.V0 = 2149384192;
            // A0 points at 36-byte records starting at region base + 536: pass 0 uses +536 and
            // pass 1 uses +572.
            c.A0 = (uint)(c.S0 + c.S1);
            c.RA = 0x800106FC;
            Dispatcher.Call(c, m, 0x8005DD68u);
            c.S0 = c.S0 + 36;
            c.S2 = c.S2 + 1;
            Irq.Poll(c, m);
        }
        c.S2 = 0;
        // Six groups of ten 164-byte records cover 60 contiguous records from base + 5144. The
        // group step of 1640 equals 10 × 164; for example, group 1, record 0 is at base + 6784.
        c.S4 = c.V0 - 26400;
        c.S3 = (uint)(5144);
        while(true)
        {
            c.V0 = (uint)(((int)c.S2 < (int)6) ? 1u : 0u);
            if (c.V0 == 0)
            {
                c.S1 = (uint)(0);
                break;
            }
            c.S1 = (uint)(0);
            c.S0 = (uint)(c.S3 + c.S4);
            while(true)
            {
                // The inner loop restarts S1 at 0 for each group and passes each record address to
                // 0x8005DE1C in A0.
                c.V0 = (uint)(((int)c.S1 < (int)10) ? 1u : 0u);
                if (c.V0 == 0) break;
                c.A0 = c.S0;
                c.RA = 0x80010738;
                Dispatcher.Call(c, m, 0x8005DE1Cu);
                c.S0 = c.S0 + 164;
                c.S1 = c.S1 + 1;
                Irq.Poll(c, m);
            }
            c.S3 = c.S3 + 1640;
            c.S2 = c.S2 + 1;
            Irq.Poll(c, m);
        }
        c.S0 = 2149384192;
        c.S0 = c.S0 - 26400;
        // Three records 164 bytes apart, at base + 14984, 15148 and 15312, each go to 0x8005E07C.
        // Then base + 184 goes to 0x800107B4.
        c.A0 = c.S0 + 14984;
        c.RA = 0x80010760;
        Dispatcher.Call(c, m, 0x8005E07Cu);
        c.A0 = c.S0 + 15148;
        c.RA = 0x80010768;
        Dispatcher.Call(c, m, 0x8005E07Cu);
        c.A0 = c.S0 + 15312;
        c.RA = 0x80010770;
        Dispatcher.Call(c, m, 0x8005E07Cu);
        c.A0 = c.S0 + 184;
        c.RA = 0x80010778;
        Dispatcher.Call(c, m, 0x800107B4u);
        // RA and S0 through S4 are read back from their stack slots (S1 from SP+20), and SP is
        // raised by 40 to leave the frame.
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 40;
    }
}
