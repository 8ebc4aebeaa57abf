/*
 * Fills a memory area at S1 from five source records and a set of fixed bytes, then makes a long,
 * fixed series of calls over evenly spaced table entries before returning through the caller's
 * stack frame. entry_800104EC does the whole job: two passes of an 82-byte slot copy, the byte
 * writes, four call loops through Dispatcher.Call, and the register restore. The three other
 * methods each do one pass of the same slot copy, starting from the top or from a later step. Each
 * then increments S2 and continues at one fixed address through the dispatcher. Methods exchange
 * values only through CpuContext registers and IMemory, so each one depends on the registers its
 * caller has already set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;
namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Requires S1 (destination base), T0 and A0..A3 (source bases), S2 (pass counter, normally 0)
    /// and SP (saved-register frame) to be set on entry.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800104EC(CpuContext c, IMemory m)
    {
        // V1 is the current slot's offset from S1. It is 10 for the first pass and 92 for the
        // second, because each pass adds the 82-byte stride.
        c.V1 = 10;
        while (true) {
            // The compare is signed and S2 is not cleared beforehand, so the pass count depends on
            // S2 at entry. From 0 there are two passes, and any S2 of 2 or more skips the copy
            // entirely.
            c.V0 = (int)(c.S2) < 2 ? 1U : 0U;
            if (c.V0 == 0U)
            {
                c.V0 = c.S1 + c.V1;
                break;
            }
            // The source pointers never advance, so both passes copy the same data and only the
            // destination moves.
            c.V0 = c.S1 + c.V1;
            c.V1 = c.V1 + 82;
            // The first record is 11 bytes at T0+5488 and goes to slot offsets 0..10. Each
            // ReadWordLeft/ReadWordRight pair, at offsets +3 and +0, builds one 32-bit value from
            // an address that need not be 4-byte aligned, merging into the register's old
            // contents. The matching write pair stores it the same way.
            c.T4 = c.T0 + 5488;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4);
            // The byte is sign-extended into T3, but truncating it back to a byte writes the same
            // 8 bits. The extension only changes what T3 holds afterwards.
            c.T3 = (uint)((sbyte)m.ReadU8(c.T4 + 8));
            m.WriteWordLeft(c.V0 + 3, c.T1);
            m.WriteWordRight(c.V0, c.T1);
            m.WriteWordLeft(c.V0 + 7, c.T2);
            m.WriteWordRight(c.V0 + 4, c.T2);
            m.WriteU8(c.V0 + 8, (byte)c.T3);
            c.T1 = (uint)((sbyte)m.ReadU8(c.T4 + 9));
            c.T2 = (uint)((sbyte)m.ReadU8(c.T4 + 10));
            m.WriteU8(c.V0 + 9, (byte)c.T1);
            m.WriteU8(c.V0 + 10, (byte)c.T2);
            // The records at A3+5500, A2+5512 and A1+5524 share the 11-byte layout and land at
            // slot offsets 11, 22 and 33, packed back to back.
            c.T4 = c.A3 + 5500;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4);
            c.T3 = (uint)((sbyte)m.ReadU8(c.T4 + 8));
            m.WriteWordLeft(c.V0 + 14, c.T1);
            m.WriteWordRight(c.V0 + 11, c.T1);
            m.WriteWordLeft(c.V0 + 18, c.T2);
            m.WriteWordRight(c.V0 + 15, c.T2);
            m.WriteU8(c.V0 + 19, (byte)c.T3);
            c.T1 = (uint)((sbyte)m.ReadU8(c.T4 + 9));
            c.T2 = (uint)((sbyte)m.ReadU8(c.T4 + 10));
            m.WriteU8(c.V0 + 20, (byte)c.T1);
            m.WriteU8(c.V0 + 21, (byte)c.T2);
            c.T4 = c.A2 + 5512;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4);
            c.T3 = (uint)((sbyte)m.ReadU8(c.T4 + 8));
            m.WriteWordLeft(c.V0 + 25, c.T1);
            m.WriteWordRight(c.V0 + 22, c.T1);
            m.WriteWordLeft(c.V0 + 29, c.T2);
            m.WriteWordRight(c.V0 + 26, c.T2);
            m.WriteU8(c.V0 + 30, (byte)c.T3);
            c.T1 = (uint)((sbyte)m.ReadU8(c.T4 + 9));
            c.T2 = (uint)((sbyte)m.ReadU8(c.T4 + 10));
            m.WriteU8(c.V0 + 31, (byte)c.T1);
            m.WriteU8(c.V0 + 32, (byte)c.T2);
            c.T4 = c.A1 + 5524;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4);
            c.T3 = (uint)((sbyte)m.ReadU8(c.T4 + 8));
            m.WriteWordLeft(c.V0 + 36, c.T1);
            m.WriteWordRight(c.V0 + 33, c.T1);
            m.WriteWordLeft(c.V0 + 40, c.T2);
            m.WriteWordRight(c.V0 + 37, c.T2);
            m.WriteU8(c.V0 + 41, (byte)c.T3);
            c.T1 = (uint)((sbyte)m.ReadU8(c.T4 + 9));
            c.T2 = (uint)((sbyte)m.ReadU8(c.T4 + 10));
            m.WriteU8(c.V0 + 42, (byte)c.T1);
            m.WriteU8(c.V0 + 43, (byte)c.T2);
            // The last record is 20 bytes, five unaligned words from A0+28376, written at slot
            // offsets 62..81. Slot bytes 44..61 are left as they were.
            c.T4 = c.A0 + 28376;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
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
            // Worked example: pass 0 writes within S1+10..S1+91 and pass 1 within S1+92..S1+173.
            // The second slot therefore ends just before the byte written at S1+174.
            c.S2 = c.S2 + 1;
            Irq.Poll(c, m);
            continue;
        }
        // S2 is reused as the counter for every loop below, so it must be reset before each one.
        c.S2 = 0;
        c.V0 = 2149384192;
        // S3 holds a common base, the fixed value minus 26400. The same base is rebuilt several
        // times below, in S1, S4 and S0.
        c.S3 = unchecked(c.V0 - 26400);
        c.S0 = 15476;
        c.A0 = 1;
        c.V1 = c.A0;
        c.V0 = 240;
        // The resulting bytes are: S1+0=1, S1+2=0, S1+3=2, S1+4=1, S1+5=0, S1+6=2, S1+8=1,
        // S1+174=0, S1+175=0, S1+177=1, S1+178=1, S1+179=240, S1+180=192, S1+181=1. S1+1, S1+7 and
        // S1+9 are not written here.
        m.WriteU8(c.S1 + 179, (byte)c.V0);
        c.V0 = 192;
        m.WriteU8(c.S1 + 180, (byte)c.V0);
        // V0 is S1+1 here, so each write through V0 lands one byte further than its offset shows.
        // For example, V0+1 is S1+2 and V0+7 is S1+8.
        c.V0 = c.S1 + c.A0;
        m.WriteU8(c.S1 + 177, (byte)c.V1);
        m.WriteU8(c.S1 + 178, (byte)c.V1);
        m.WriteU8(c.S1 + 181, (byte)c.V1);
        c.V1 = 2;
        m.WriteU8(c.S1 + 0, (byte)c.A0);
        m.WriteU8(c.S1 + 174, (byte)0);
        m.WriteU8(c.S1 + 175, (byte)0);
        m.WriteU8(c.V0 + 1, (byte)0);
        m.WriteU8(c.V0 + 2, (byte)c.V1);
        m.WriteU8(c.V0 + 3, (byte)c.A0);
        m.WriteU8(c.V0 + 4, (byte)0);
        m.WriteU8(c.V0 + 5, (byte)c.V1);
        m.WriteU8(c.V0 + 7, (byte)c.A0);
        while (true) {
            // Runs twice, and A0 advances by 16424 per call. With X as the common base, the calls
            // receive X+15476 and X+31900.
            c.V0 = (int)(c.S2) < 2 ? 1U : 0U;
            if (c.V0 == 0U)
            {
                c.V0 = 2149449728;
                break;
            }
            // V0 is loaded both here and on the exit path. The value used after the loop is
            // therefore set no matter what the called routine leaves in V0.
            c.V0 = 2149449728;
            c.A0 = c.S0 + c.S3;
            // RA is loaded with a return address before each Dispatcher.Call, as every call site
            // in this file does.
            c.RA = 2147550912;
            Dispatcher.Call(c, m, 2147551128);
            c.S0 = c.S0 + 16424;
            c.S2 = c.S2 + 1;
            Irq.Poll(c, m);
            continue;
        }
        c.S2 = 0;
        // The call count for the next loop is the 16-bit value at S3+6, read again on every pass.
        // A count of zero makes no calls, and because the compare is signed against a
        // zero-extended value, counts up to 65535 work.
        c.S3 = c.V0 + 6368;
        c.V0 = 2149384192;
        c.S1 = unchecked(c.V0 - 26400);
        c.S0 = 536;
        while (true) {
            c.V0 = (uint)(m.ReadU16(c.S3 + 6));
            c.V0 = (int)(c.S2) < (int)(c.V0) ? 1U : 0U;
            if (c.V0 == 0U)
            {
                c.V0 = 2149384192;
                break;
            }
            c.V0 = 2149384192;
            // Entries are 36 bytes apart starting at offset 536 from the common base: 536, 572,
            // 608 and onward.
            c.A0 = c.S0 + c.S1;
            c.RA = 2147550972;
            Dispatcher.Call(c, m, 2147868008);
            c.S0 = c.S0 + 36;
            c.S2 = c.S2 + 1;
            Irq.Poll(c, m);
            continue;
        }
        c.S2 = 0;
        // V0 was set to the fixed value on the exit path, so S4 is the same common base again.
        c.S4 = unchecked(c.V0 - 26400);
        // The loop covers six groups of ten entries, each 164 bytes apart. A group spans 10 × 164
        // = 1640 bytes, which is why S3 steps by 1640, and the 60 entries form one unbroken run
        // starting at offset 5144.
        c.S3 = 5144;
        while (true) {
            c.V0 = (int)(c.S2) < 6 ? 1U : 0U;
            if (c.V0 == 0U)
            {
                c.S1 = 0;
                break;
            }
            // S1 is cleared both here and on the exit path, because the inner loop needs it to
            // start at 0 for every group.
            c.S1 = 0;
            c.S0 = c.S3 + c.S4;
            while (true) {
                c.V0 = (int)(c.S1) < 10 ? 1U : 0U;
                if (c.V0 == 0U)
                {
                    break;
                }
                c.A0 = c.S0;
                c.RA = 2147551032;
                Dispatcher.Call(c, m, 2147868188);
                c.S0 = c.S0 + 164;
                c.S1 = c.S1 + 1;
                Irq.Poll(c, m);
                continue;
            }
            c.S3 = c.S3 + 1640;
            c.S2 = c.S2 + 1;
            Irq.Poll(c, m);
            continue;
        }
        // The last entry of the nested loop sits at 5144 + 5×1640 + 9×164 = 14820. The three
        // single calls at 14984, 15148 and 15312 continue the same 164-byte spacing but go to a
        // different routine.
        c.S0 = 2149384192;
        c.S0 = unchecked(c.S0 - 26400);
        c.A0 = c.S0 + 14984;
        c.RA = 2147551072;
        Dispatcher.Call(c, m, 2147868796);
        c.A0 = c.S0 + 15148;
        c.RA = 2147551080;
        Dispatcher.Call(c, m, 2147868796);
        c.A0 = c.S0 + 15312;
        c.RA = 2147551088;
        Dispatcher.Call(c, m, 2147868796);
        // The final call takes a pointer 184 bytes past the common base and goes to its own
        // target.
        c.A0 = c.S0 + 184;
        c.RA = 2147551096;
        Dispatcher.Call(c, m, 2147551156);
        // Restores RA and S0..S4 from SP+16..SP+36 and releases 40 bytes. SP must still point at
        // the frame where those registers were saved.
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
        return;
    }
    /// <summary>
    /// Performs exactly one pass of the slot copy from the top. It computes the slot address as
    /// S1+V1, advances V1 by 82, copies all five records, increments S2, calls Irq.Poll and
    /// continues at a fixed address through the dispatcher instead of testing S2 itself. Requires
    /// S1, V1, T0 and A0..A3 to be set as the full loop sets them.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800104F8(CpuContext c, IMemory m)
    {
        c.V0 = c.S1 + c.V1;
        c.V1 = c.V1 + 82;
        c.T4 = c.T0 + 5488;
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3);
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 4);
        c.T3 = (uint)((sbyte)m.ReadU8(c.T4 + 8));
        m.WriteWordLeft(c.V0 + 3, c.T1);
        m.WriteWordRight(c.V0, c.T1);
        m.WriteWordLeft(c.V0 + 7, c.T2);
        m.WriteWordRight(c.V0 + 4, c.T2);
        m.WriteU8(c.V0 + 8, (byte)c.T3);
        c.T1 = (uint)((sbyte)m.ReadU8(c.T4 + 9));
        c.T2 = (uint)((sbyte)m.ReadU8(c.T4 + 10));
        m.WriteU8(c.V0 + 9, (byte)c.T1);
        m.WriteU8(c.V0 + 10, (byte)c.T2);
        c.T4 = c.A3 + 5500;
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3);
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 4);
        c.T3 = (uint)((sbyte)m.ReadU8(c.T4 + 8));
        m.WriteWordLeft(c.V0 + 14, c.T1);
        m.WriteWordRight(c.V0 + 11, c.T1);
        m.WriteWordLeft(c.V0 + 18, c.T2);
        m.WriteWordRight(c.V0 + 15, c.T2);
        m.WriteU8(c.V0 + 19, (byte)c.T3);
        c.T1 = (uint)((sbyte)m.ReadU8(c.T4 + 9));
        c.T2 = (uint)((sbyte)m.ReadU8(c.T4 + 10));
        m.WriteU8(c.V0 + 20, (byte)c.T1);
        m.WriteU8(c.V0 + 21, (byte)c.T2);
        c.T4 = c.A2 + 5512;
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3);
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 4);
        c.T3 = (uint)((sbyte)m.ReadU8(c.T4 + 8));
        m.WriteWordLeft(c.V0 + 25, c.T1);
        m.WriteWordRight(c.V0 + 22, c.T1);
        m.WriteWordLeft(c.V0 + 29, c.T2);
        m.WriteWordRight(c.V0 + 26, c.T2);
        m.WriteU8(c.V0 + 30, (byte)c.T3);
        c.T1 = (uint)((sbyte)m.ReadU8(c.T4 + 9));
        c.T2 = (uint)((sbyte)m.ReadU8(c.T4 + 10));
        m.WriteU8(c.V0 + 31, (byte)c.T1);
        m.WriteU8(c.V0 + 32, (byte)c.T2);
        c.T4 = c.A1 + 5524;
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3);
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 4);
        c.T3 = (uint)((sbyte)m.ReadU8(c.T4 + 8));
        m.WriteWordLeft(c.V0 + 36, c.T1);
        m.WriteWordRight(c.V0 + 33, c.T1);
        m.WriteWordLeft(c.V0 + 40, c.T2);
        m.WriteWordRight(c.V0 + 37, c.T2);
        m.WriteU8(c.V0 + 41, (byte)c.T3);
        c.T1 = (uint)((sbyte)m.ReadU8(c.T4 + 9));
        c.T2 = (uint)((sbyte)m.ReadU8(c.T4 + 10));
        m.WriteU8(c.V0 + 42, (byte)c.T1);
        m.WriteU8(c.V0 + 43, (byte)c.T2);
        c.T4 = c.A0 + 28376;
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3);
        c.T1 = m.ReadWordRight(c.T1, c.T4);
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
        // S2 is incremented before the dispatch, so code at the target sees the count including
        // this pass.
        c.S2 = c.S2 + 1;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147550448);
        return;
    }
    /// <summary>
    /// Resumes a pass partway into the first record, at its second word. It expects T4 to hold
    /// T0+5488, T1 to already hold the first word, and V0 to hold the slot address. From there it
    /// copies the rest of the slot, then increments S2, polls and dispatches as entry_800104F8
    /// does.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001050C_main(CpuContext c, IMemory m)
    {
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 4);
        c.T3 = (uint)((sbyte)m.ReadU8(c.T4 + 8));
        // T1 is stored without being reloaded, so whatever the caller left in T1 becomes slot
        // bytes 0..3.
        m.WriteWordLeft(c.V0 + 3, c.T1);
        m.WriteWordRight(c.V0, c.T1);
        m.WriteWordLeft(c.V0 + 7, c.T2);
        m.WriteWordRight(c.V0 + 4, c.T2);
        m.WriteU8(c.V0 + 8, (byte)c.T3);
        c.T1 = (uint)((sbyte)m.ReadU8(c.T4 + 9));
        c.T2 = (uint)((sbyte)m.ReadU8(c.T4 + 10));
        m.WriteU8(c.V0 + 9, (byte)c.T1);
        m.WriteU8(c.V0 + 10, (byte)c.T2);
        c.T4 = c.A3 + 5500;
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3);
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 4);
        c.T3 = (uint)((sbyte)m.ReadU8(c.T4 + 8));
        m.WriteWordLeft(c.V0 + 14, c.T1);
        m.WriteWordRight(c.V0 + 11, c.T1);
        m.WriteWordLeft(c.V0 + 18, c.T2);
        m.WriteWordRight(c.V0 + 15, c.T2);
        m.WriteU8(c.V0 + 19, (byte)c.T3);
        c.T1 = (uint)((sbyte)m.ReadU8(c.T4 + 9));
        c.T2 = (uint)((sbyte)m.ReadU8(c.T4 + 10));
        m.WriteU8(c.V0 + 20, (byte)c.T1);
        m.WriteU8(c.V0 + 21, (byte)c.T2);
        c.T4 = c.A2 + 5512;
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3);
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 4);
        c.T3 = (uint)((sbyte)m.ReadU8(c.T4 + 8));
        m.WriteWordLeft(c.V0 + 25, c.T1);
        m.WriteWordRight(c.V0 + 22, c.T1);
        m.WriteWordLeft(c.V0 + 29, c.T2);
        m.WriteWordRight(c.V0 + 26, c.T2);
        m.WriteU8(c.V0 + 30, (byte)c.T3);
        c.T1 = (uint)((sbyte)m.ReadU8(c.T4 + 9));
        c.T2 = (uint)((sbyte)m.ReadU8(c.T4 + 10));
        m.WriteU8(c.V0 + 31, (byte)c.T1);
        m.WriteU8(c.V0 + 32, (byte)c.T2);
        c.T4 = c.A1 + 5524;
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3);
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 4);
        c.T3 = (uint)((sbyte)m.ReadU8(c.T4 + 8));
        m.WriteWordLeft(c.V0 + 36, c.T1);
        m.WriteWordRight(c.V0 + 33, c.T1);
        m.WriteWordLeft(c.V0 + 40, c.T2);
        m.WriteWordRight(c.V0 + 37, c.T2);
        m.WriteU8(c.V0 + 41, (byte)c.T3);
        c.T1 = (uint)((sbyte)m.ReadU8(c.T4 + 9));
        c.T2 = (uint)((sbyte)m.ReadU8(c.T4 + 10));
        m.WriteU8(c.V0 + 42, (byte)c.T1);
        m.WriteU8(c.V0 + 43, (byte)c.T2);
        c.T4 = c.A0 + 28376;
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3);
        c.T1 = m.ReadWordRight(c.T1, c.T4);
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
        // As in the other single-pass methods, S2 grows by one per call. Repeated calls through
        // the dispatcher therefore count passes the same way the loop in entry_800104EC does.
        c.S2 = c.S2 + 1;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147550448);
        return;
    }
    /// <summary>
    /// Resumes a pass later still, at the last two bytes of the first record. Slot offsets 0..8
    /// must already be written, and T4 and V0 must be set as in a full pass. The remaining steps
    /// match entry_800104F8.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001052C(CpuContext c, IMemory m)
    {
        c.T1 = (uint)((sbyte)m.ReadU8(c.T4 + 9));
        c.T2 = (uint)((sbyte)m.ReadU8(c.T4 + 10));
        m.WriteU8(c.V0 + 9, (byte)c.T1);
        m.WriteU8(c.V0 + 10, (byte)c.T2);
        c.T4 = c.A3 + 5500;
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3);
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 4);
        c.T3 = (uint)((sbyte)m.ReadU8(c.T4 + 8));
        m.WriteWordLeft(c.V0 + 14, c.T1);
        m.WriteWordRight(c.V0 + 11, c.T1);
        m.WriteWordLeft(c.V0 + 18, c.T2);
        m.WriteWordRight(c.V0 + 15, c.T2);
        m.WriteU8(c.V0 + 19, (byte)c.T3);
        c.T1 = (uint)((sbyte)m.ReadU8(c.T4 + 9));
        c.T2 = (uint)((sbyte)m.ReadU8(c.T4 + 10));
        m.WriteU8(c.V0 + 20, (byte)c.T1);
        m.WriteU8(c.V0 + 21, (byte)c.T2);
        c.T4 = c.A2 + 5512;
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3);
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 4);
        c.T3 = (uint)((sbyte)m.ReadU8(c.T4 + 8));
        m.WriteWordLeft(c.V0 + 25, c.T1);
        m.WriteWordRight(c.V0 + 22, c.T1);
        m.WriteWordLeft(c.V0 + 29, c.T2);
        m.WriteWordRight(c.V0 + 26, c.T2);
        m.WriteU8(c.V0 + 30, (byte)c.T3);
        c.T1 = (uint)((sbyte)m.ReadU8(c.T4 + 9));
        c.T2 = (uint)((sbyte)m.ReadU8(c.T4 + 10));
        m.WriteU8(c.V0 + 31, (byte)c.T1);
        m.WriteU8(c.V0 + 32, (byte)c.T2);
        c.T4 = c.A1 + 5524;
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3);
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 4);
        c.T3 = (uint)((sbyte)m.ReadU8(c.T4 + 8));
        m.WriteWordLeft(c.V0 + 36, c.T1);
        m.WriteWordRight(c.V0 + 33, c.T1);
        m.WriteWordLeft(c.V0 + 40, c.T2);
        m.WriteWordRight(c.V0 + 37, c.T2);
        m.WriteU8(c.V0 + 41, (byte)c.T3);
        c.T1 = (uint)((sbyte)m.ReadU8(c.T4 + 9));
        c.T2 = (uint)((sbyte)m.ReadU8(c.T4 + 10));
        m.WriteU8(c.V0 + 42, (byte)c.T1);
        m.WriteU8(c.V0 + 43, (byte)c.T2);
        // The 20-byte record is copied in full here too, leaving slot bytes 44..61 untouched,
        // exactly as in the full pass.
        c.T4 = c.A0 + 28376;
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3);
        c.T1 = m.ReadWordRight(c.T1, c.T4);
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
        c.S2 = c.S2 + 1;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147550448);
        return;
    }
}
