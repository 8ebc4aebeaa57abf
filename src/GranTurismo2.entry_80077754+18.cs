/*
 * Recompiled MIPS routines that run on a shared CpuContext register file and IMemory. Arguments
 * arrive in A0–A3 plus the stack word at SP+16, results leave in V0, and calls go by address
 * through Dispatcher.Call after RA is set. The entry_ methods resume a larger routine: each makes
 * one call, steps S2 to the next list word, and then either jumps back to 0x80077688 or unwinds a
 * 56-byte frame they never build. The copyfunc methods combine arrays of 1-, 2- or 4-byte
 * elements. The gt_race methods copy record fields, or pass bytes four at a time to 0x800779C4 and
 * store each result byte.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Multiplies S1 by S0 as signed 32-bit values and passes the low 32 bits of the product in A2,
    /// with T0 in A0 and A3 in A1, to 0x8008DFC4. Afterwards the next list word decides the path. A
    /// nonzero word polls interrupts and continues at 0x80077688 with that word in V0. A zero word
    /// restores RA and S0–S6 from SP+24..52 and releases the 56-byte frame. Example: S1=3 and S0=-4
    /// give HI:LO = 0xFFFFFFFF:0xFFFFFFF4, so A2 = 0xFFFFFFF4.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80077754(CpuContext c, IMemory m)
    {
        { long __r = (long)(int)c.S1 * (long)(int)c.S0; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); };
        c.A0 = c.T0;
        c.A2 = c.LO;
        c.A1 = c.A3;
        c.RA = 0x80077768;
        Dispatcher.Call(c, m, 0x8008DFC4);
        // S2 is a cursor over 32-bit words. It advances before the read, so each pass through
        // these continuation points looks at the following word, and a zero word ends the walk by
        // falling into the epilogue.
        c.S2 = c.S2 + 4;
        c.V0 = m.ReadU32(c.S2);
        // Returning right after the dispatched call keeps the epilogue below from running, so the
        // 56-byte frame stays in place for whatever runs at 0x80077688.
        if (c.V0 != 0) { Irq.Poll(c, m); Dispatcher.Call(c, m, 0x80077688); return; }
        // The load order mirrors the save slots, from RA at SP+52 down to S0 at SP+24. The words
        // at SP+16..23 serve as outgoing argument space and are not restored.
        c.RA = m.ReadU32(c.SP + 52);
        c.S6 = m.ReadU32(c.SP + 48);
        c.S5 = m.ReadU32(c.SP + 44);
        c.S4 = m.ReadU32(c.SP + 40);
        c.S3 = m.ReadU32(c.SP + 36);
        c.S2 = m.ReadU32(c.SP + 32);
        c.S1 = m.ReadU32(c.SP + 28);
        c.S0 = m.ReadU32(c.SP + 24);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Same shape as entry_80077754, but the call to 0x800778E4 receives A0=100, A1=S1, A2=S0 and
    /// A3=T0. The incoming A3 goes in the SP+16 slot as a fifth argument, the same slot
    /// gt2_main_copyfunc1 reads its destination pointer from. RA is 0x80077794, the same return
    /// address entry_8007777C uses, so both resume at one shared point.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80077770(CpuContext c, IMemory m)
    {
        // The stack word is written before the call because a callee can only find a fifth
        // argument there, not in a register.
        m.WriteU32(c.SP + 16, c.A3);
        c.A0 = 100;
        c.A1 = c.S1;
        c.A2 = c.S0;
        c.A3 = c.T0;
        c.RA = 0x80077794;
        Dispatcher.Call(c, m, 0x800778E4);
        c.S2 = c.S2 + 4;
        c.V0 = m.ReadU32(c.S2);
        // A nonzero next word sends control back to 0x80077688 with the frame still live. A zero
        // word falls through to the same 56-byte unwind as the other entry points.
        if (c.V0 != 0) { Irq.Poll(c, m); Dispatcher.Call(c, m, 0x80077688); return; }
        c.RA = m.ReadU32(c.SP + 52);
        c.S6 = m.ReadU32(c.SP + 48);
        c.S5 = m.ReadU32(c.SP + 44);
        c.S4 = m.ReadU32(c.SP + 40);
        c.S3 = m.ReadU32(c.SP + 36);
        c.S2 = m.ReadU32(c.SP + 32);
        c.S1 = m.ReadU32(c.SP + 28);
        c.S0 = m.ReadU32(c.SP + 24);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Identical to entry_80077770 except that A0 is 1000 instead of 100. Both set RA to
    /// 0x80077794, so they share the code that follows the call.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8007777C(CpuContext c, IMemory m)
    {
        m.WriteU32(c.SP + 16, c.A3);
        c.A0 = 1000;
        c.A1 = c.S1;
        c.A2 = c.S0;
        c.A3 = c.T0;
        c.RA = 0x80077794;
        Dispatcher.Call(c, m, 0x800778E4);
        c.S2 = c.S2 + 4;
        c.V0 = m.ReadU32(c.S2);
        if (c.V0 != 0) { Irq.Poll(c, m); Dispatcher.Call(c, m, 0x80077688); return; }
        c.RA = m.ReadU32(c.SP + 52);
        c.S6 = m.ReadU32(c.SP + 48);
        c.S5 = m.ReadU32(c.SP + 44);
        c.S4 = m.ReadU32(c.SP + 40);
        c.S3 = m.ReadU32(c.SP + 36);
        c.S2 = m.ReadU32(c.SP + 32);
        c.S1 = m.ReadU32(c.SP + 28);
        c.S0 = m.ReadU32(c.SP + 24);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Passes S1, S0 and T0 as A0–A2 to 0x80077880, then runs the same next-word test and frame
    /// unwind as the other entry points. No A3 or stack argument is set here, so the callee sees
    /// whatever those already held.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8007779C(CpuContext c, IMemory m)
    {
        c.A0 = c.S1;
        c.A1 = c.S0;
        c.A2 = c.T0;
        c.RA = 0x800777AC;
        Dispatcher.Call(c, m, 0x80077880);
        c.S2 = c.S2 + 4;
        c.V0 = m.ReadU32(c.S2);
        if (c.V0 != 0) { Irq.Poll(c, m); Dispatcher.Call(c, m, 0x80077688); return; }
        c.RA = m.ReadU32(c.SP + 52);
        c.S6 = m.ReadU32(c.SP + 48);
        c.S5 = m.ReadU32(c.SP + 44);
        c.S4 = m.ReadU32(c.SP + 40);
        c.S3 = m.ReadU32(c.SP + 36);
        c.S2 = m.ReadU32(c.SP + 32);
        c.S1 = m.ReadU32(c.SP + 28);
        c.S0 = m.ReadU32(c.SP + 24);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Passes S1, T0 and A3 as A0–A2 to 0x80077800, the address gt2_main_copyfunc0_iterator calls
    /// once per element. It then continues with the shared next-word test and unwind.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800777B4(CpuContext c, IMemory m)
    {
        c.A0 = c.S1;
        c.A1 = c.T0;
        c.A2 = c.A3;
        c.RA = 0x800777C4;
        Dispatcher.Call(c, m, 0x80077800);
        c.S2 = c.S2 + 4;
        c.V0 = m.ReadU32(c.S2);
        if (c.V0 != 0) { Irq.Poll(c, m); Dispatcher.Call(c, m, 0x80077688); return; }
        c.RA = m.ReadU32(c.SP + 52);
        c.S6 = m.ReadU32(c.SP + 48);
        c.S5 = m.ReadU32(c.SP + 44);
        c.S4 = m.ReadU32(c.SP + 40);
        c.S3 = m.ReadU32(c.SP + 36);
        c.S2 = m.ReadU32(c.SP + 32);
        c.S1 = m.ReadU32(c.SP + 28);
        c.S0 = m.ReadU32(c.SP + 24);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Adds the element at A1 into the element at A2 in place. A0 gives the element width: 1 uses
    /// bytes, 2 halfwords and 4 words, and any other value (0, 3, negatives, above 4) writes
    /// nothing. The stored sum wraps to the element width. For example, width 2 with *A2=0xFFFF and
    /// *A1=0x0003 gives 0x10002, stored as 0x0002. After a write, V0 keeps the unwrapped sum, not a
    /// status.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_copyfunc0_transform(CpuContext c, IMemory m)
    {
        c.V0 = 2;
        // Width 2 is tested first, ahead of the signed split at 3 that separates the 4-byte case
        // from the 1-byte case.
        if (c.A0 == c.V0)
        {
            c.V0 = ((int)(c.A0) < 3 ? 1u : 0u);
            c.V0 = m.ReadU16(c.A2);                      // lhu
            c.V1 = m.ReadU16(c.A1);                      // lhu
            c.V0 = c.V0 + c.V1;
            m.WriteU16(c.A2, (ushort)c.V0);              // sh
            return;
        }
        // Signed compare: widths of 3 or more go to the word path, where only exactly 4 writes.
        // Negative widths land on the byte side and then fail the equals-1 test.
        c.V0 = ((int)(c.A0) < 3 ? 1u : 0u);
        if (c.V0 == 0)
        {
            c.V0 = 1;
            c.V0 = 4;
            if (c.A0 == c.V0)
            {
                c.V0 = m.ReadU32(c.A2);                  // lw
                c.V1 = m.ReadU32(c.A1);                  // lw
                c.V0 = c.V0 + c.V1;
                m.WriteU32(c.A2, c.V0);                  // sw
            }
            return;
        }
        c.V0 = 1;
        if (c.A0 == c.V0)
        {
            c.V0 = m.ReadU8(c.A2);                       // lbu
            c.V1 = m.ReadU8(c.A1);                       // lbu
            c.V0 = c.V0 + c.V1;
            m.WriteU8(c.A2, (byte)c.V0);                 // sb
        }
    }

    /// <summary>
    /// Calls 0x80077800 A1 times. Each call gets A0 = element width (kept in S2) and A1 = the
    /// incoming A2, held fixed in S3. A2 is a pointer that starts at the incoming A3 and steps by
    /// the width after each call. Example: width 2, count 3 and A3=0x1000 give calls with A2 =
    /// 0x1000, 0x1002 and 0x1004. S0–S3 and RA are kept in a 40-byte frame so the caller's values
    /// survive the callee calls.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_copyfunc0_iterator(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 40;
        m.WriteU32(c.SP + 24, c.S2);                 // sw
        c.S2 = c.A0;
        m.WriteU32(c.SP + 16, c.S0);                 // sw
        c.S0 = c.A1;
        m.WriteU32(c.SP + 28, c.S3);                 // sw
        c.S3 = c.A2;
        m.WriteU32(c.SP + 20, c.S1);                 // sw
        c.S1 = c.A3;
        // The count is tested before any call, so zero touches no element. RA is still saved on
        // both paths because the shared epilogue reloads it.
        if (c.S0 == 0)
        {
            m.WriteU32(c.SP + 32, c.RA);             // sw
        }
        else
        {
            m.WriteU32(c.SP + 32, c.RA);             // sw
            while (true)
            {
                c.A0 = c.S2;
                c.A1 = c.S3;
                c.A2 = c.S1;
                c.RA = 0x800778BC;
                Dispatcher.Call(c, m, 0x80077800);
                // Decrement-then-test gives exactly N calls for a count of N, with the pointer
                // stepping only between calls.
                c.S0 = c.S0 - 1;
                if (c.S0 == 0) break;
                c.S1 = c.S1 + c.S2;
                // Polling once per pass lets interrupts be serviced during long element runs.
                Irq.Poll(c, m);
            }
            c.S1 = c.S1 + c.S2;
        }
        c.RA = m.ReadU32(c.SP + 32);                 // lw
        c.S3 = m.ReadU32(c.SP + 28);                 // lw
        c.S2 = m.ReadU32(c.SP + 24);                 // lw
        c.S1 = m.ReadU32(c.SP + 20);                 // lw
        c.S0 = m.ReadU32(c.SP + 16);                 // lw
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Scales an array in place. For A2 elements of width A1, each destination element (pointer
    /// taken from the stack slot SP+16) becomes destination * source / A0, with the source pointer
    /// in A3 advancing alongside. The product is signed 32-bit and the quotient truncates toward
    /// zero. With A0=100, a destination of 250 and a source of 40 give 10000/100 = 100. Width 2
    /// reads halfwords zero-extended, width 1 reads bytes sign-extended and width 4 reads words.
    /// Other widths write nothing but still advance both pointers.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_copyfunc1(CpuContext c, IMemory m)
    {
        // The destination pointer is the fifth argument, so the caller must store it at SP+16
        // before the call. A count of zero returns without touching memory.
        c.T0 = m.ReadU32(c.SP + 16);                 // lw
        c.T4 = 2;
        if (c.A2 == 0) return;
        // The signed width-below-3 test cannot change inside the loop, so it is computed once. T3,
        // T4 and T2 hold the width constants 1, 2 and 4.
        c.T1 = ((int)(c.A1) < 3 ? 1u : 0u);
        c.T3 = 1;
        c.T2 = 4;
        while (true)
        {
            if (c.A1 == c.T4)
            {
                c.V1 = m.ReadU16(c.T0);                      // lhu
                c.V0 = m.ReadU16(c.A3);                      // lhu
                { long __r = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); };
                c.V0 = c.LO;
                // Only the low 32 bits of the product feed the divide. When A0 is 0, LO still
                // holds the product from the multiply, so the raw product is stored. The
                // 0x80000000 by -1 case is pinned to quotient 0x80000000 and remainder 0.
                if (c.A0 != 0) { if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; } else { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); } }
                c.V1 = c.LO;
                m.WriteU16(c.T0, (ushort)c.V1);              // sh
            }
            else if (c.T1 != 0)
            {
                if (c.A1 == c.T3)
                {
                    // Bytes are sign-extended here, unlike the zero-extended halfwords above. For
                    // example, 0xF6 (-10) times 5 is -50, and with A0=10 the result -5 is stored
                    // as 0xFB.
                    c.V1 = (uint)((sbyte)(m.ReadU8(c.T0)));  // lb
                    c.V0 = (uint)((sbyte)(m.ReadU8(c.A3)));  // lb
                    { long __r = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); };
                    c.V0 = c.LO;
                    if (c.A0 != 0) { if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; } else { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); } }
                    c.V1 = c.LO;
                    m.WriteU8(c.T0, (byte)c.V1);             // sb
                }
            }
            else if (c.A1 == c.T2)
            {
                c.V1 = m.ReadU32(c.T0);
                c.V0 = m.ReadU32(c.A3);
                { long __r = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); };
                c.V0 = c.LO;
                if (c.A0 != 0) { if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; } else { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); } }
                c.V1 = c.LO;
                m.WriteU32(c.T0, c.V1);
            }
            // Both pointers step by the width after each element, including elements of
            // unsupported widths. The loop ends when the decremented count reaches zero.
            c.A3 = c.A3 + c.A1;
            c.A2 = c.A2 - 1;
            if (c.A2 == 0) break;
            c.T0 = c.T0 + c.A1;
            Irq.Poll(c, m);
        }
        c.T0 = c.T0 + c.A1;
    }

    /// <summary>
    /// Interpolates linearly between A0 and A1 over A2 positions, with A3 as a 1-based position. V0
    /// becomes A0 + (A1-A0)*(A3-1)/(A2-1), using signed 32-bit math truncated toward zero. Example:
    /// A0=10, A1=30, A2=5 and A3=3 give 10 + 20*2/4 = 20. A3=1 yields A0 and A3=A2 yields A1. An A3
    /// of 0 wraps to -1 and gives the point one step before A0.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_gt_race_func00_transform(CpuContext c, IMemory m)
    {
        // The test is signed, so a count such as 0xFFFFFFFF also counts as below 2 and returns A0
        // unchanged.
        c.V0 = ((int)(c.A2) < 2 ? 1u : 0u);
        c.A3 = c.A3 - 1;
        if (c.V0 != 0)
        {
            c.V0 = c.A0;
            return;
        }
        c.V0 = c.A1 - c.A0;
        { long __r = (long)(int)c.V0 * (long)(int)c.A3; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); };
        c.V1 = c.LO;
        // A2 is at least 2 here, so the divisor A2-1 is at least 1 and the zero guard never skips
        // the divide.
        c.A2 = c.A2 - 1;
        if (c.A2 != 0) { if (c.V1 == 0x80000000u && c.A2 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; } else { c.LO = (uint)((int)c.V1 / (int)c.A2); c.HI = (uint)((int)c.V1 % (int)c.A2); } }
        c.V0 = c.LO;
        c.V0 = c.A0 + c.V0;
    }

    /// <summary>
    /// Reads the record pointer stored at A0+8 and makes two calls to 0x800779C4, each with three
    /// bytes from that record and one byte from A0. The first call uses record bytes 10, 11 and 9
    /// with A0's byte 144; the second uses 14, 15 and 13 with byte 145. The low byte of each V0
    /// result goes to the output record A1 at offsets 46 and 47. S0, S1, S2 and RA are saved in a
    /// 32-byte frame.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_gt_race_func04(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32;
        c.V0 = c.A0;
        m.WriteU32(c.SP + 24, c.S2);                 // sw
        c.S2 = c.A1;
        m.WriteU32(c.SP + 28, c.RA);                 // sw
        m.WriteU32(c.SP + 20, c.S1);                 // sw
        m.WriteU32(c.SP + 16, c.S0);                 // sw
        c.S0 = m.ReadU32(c.V0 + 8);                  // lw
        c.A3 = m.ReadU8(c.V0 + 144);                 // lbu
        c.A0 = m.ReadU8(c.S0 + 10);                  // lbu
        c.A1 = m.ReadU8(c.S0 + 11);                  // lbu
        c.A2 = m.ReadU8(c.S0 + 9);                   // lbu
        // Byte 145 is loaded before the first call and kept in S1. A0 is overwritten with a record
        // byte, and the callee may change the argument registers.
        c.S1 = m.ReadU8(c.V0 + 145);                 // lbu
        c.RA = 0x80077A38;
        Dispatcher.Call(c, m, 0x800779C4);
        m.WriteU8(c.S2 + 46, (byte)c.V0);           // sb
        c.A0 = m.ReadU8(c.S0 + 14);                  // lbu
        c.A1 = m.ReadU8(c.S0 + 15);                  // lbu
        c.A2 = m.ReadU8(c.S0 + 13);                  // lbu
        c.A3 = c.S1;
        c.RA = 0x80077A50;
        Dispatcher.Call(c, m, 0x800779C4);
        m.WriteU8(c.S2 + 47, (byte)c.V0);           // sb
        c.RA = m.ReadU32(c.SP + 28);                 // lw
        c.S2 = m.ReadU32(c.SP + 24);                 // lw
        c.S1 = m.ReadU32(c.SP + 20);                 // lw
        c.S0 = m.ReadU32(c.SP + 16);                 // lw
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Copies fields from record A0 to record A1. Eight 16-bit values from A0+124..138 go to
    /// A1+24..38, then the halfword at A0+140 goes to A1+40 and the byte at A0+142 to A1+427. The
    /// counter A3 runs from 0 and the loop stops when it reaches 8, with source and destination
    /// advancing by 2 each pass.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_gt_race_func03(CpuContext c, IMemory m)
    {
        c.A3 = 0;
        c.A2 = c.A0;
        c.V1 = c.A1;
        while (true)
        {
            c.V0 = m.ReadU16(c.A2 + 124);                // lhu
            c.A2 = c.A2 + 2;
            c.A3 = c.A3 + 1;
            m.WriteU16(c.V1 + 24, (ushort)c.V0);       // sh
            c.V0 = ((int)(c.A3) < 8 ? 1u : 0u);
            if (c.V0 == 0) break;
            c.V1 = c.V1 + 2;
            Irq.Poll(c, m);
        }
        c.V1 = c.V1 + 2;
        c.V0 = m.ReadU16(c.A0 + 140);                // lhu
        m.WriteU16(c.A1 + 40, (ushort)c.V0);       // sh
        c.V0 = m.ReadU8(c.A0 + 142);                 // lbu
        m.WriteU8(c.A1 + 427, (byte)c.V0);          // sb
    }

    /// <summary>
    /// Copies the two bytes at A0+146 and A0+147 into A1+136 and A1+137, with no calls and no
    /// frame.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_gt_race_func02(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU8(c.A0 + 146);                 // lbu
        m.WriteU8(c.A1 + 136, (byte)c.V0);
        c.V0 = m.ReadU8(c.A0 + 147);                 // lbu
        m.WriteU8(c.A1 + 137, (byte)c.V0);
    }

    /// <summary>
    /// Shifts its two arguments up one position and calls 0x80077634 with A0 = 0x80092E08
    /// (0x80090000 + 0x2E08), A1 = its own A0 and A2 = its own A1. Only RA needs saving, in a
    /// 24-byte frame, and V0 is whatever 0x80077634 leaves.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_gt_race_func01(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        // The incoming A0 is parked in V0 because A0 is about to be overwritten with the constant
        // address.
        c.V0 = c.A0;
        c.A2 = c.A1;
        c.A0 = 0x80090000;
        c.A0 = c.A0 + 0x2E08;
        m.WriteU32(c.SP + 16, c.RA);
        c.A1 = c.V0;
        c.RA = 0x80077AE4;
        Dispatcher.Call(c, m, 0x80077634);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// First calls 0x80077634 with the constant 0x80092E24 and its own two arguments, the same
    /// forwarding pattern as func01 and func06_copy. It then reads a record pointer from A0+32 and
    /// makes ten calls to 0x800779C4. Each call passes three bytes of that record as A0–A2 and one
    /// byte from A0+164..173 as A3. The low byte of each result is stored in the output record A1
    /// at offsets 115, 117, 119, 121, 127, 129, 131, 133, 111 and 123. S0–S7, FP and RA go into a
    /// 64-byte frame.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_gt_race_func00(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 64;
        m.WriteU32(c.SP + 28, c.S1);                 // sw
        c.S1 = c.A0;
        m.WriteU32(c.SP + 32, c.S2);                 // sw
        c.S2 = c.A1;
        c.A0 = 0x80090000;
        c.A0 = c.A0 + 0x2E24;
        c.A1 = c.S1;
        c.A2 = c.S2;
        m.WriteU32(c.SP + 60, c.RA);                 // sw
        m.WriteU32(c.SP + 56, c.FP);                 // sw
        m.WriteU32(c.SP + 52, c.S7);                 // sw
        m.WriteU32(c.SP + 48, c.S6);                 // sw
        m.WriteU32(c.SP + 44, c.S5);                 // sw
        m.WriteU32(c.SP + 40, c.S4);                 // sw
        m.WriteU32(c.SP + 36, c.S3);                 // sw
        m.WriteU32(c.SP + 24, c.S0);                 // sw
        c.RA = 0x80077B3C;
        Dispatcher.Call(c, m, 0x80077634);
        // Fields of A0 are read only after the 0x80077634 call, so they reflect anything that call
        // wrote.
        c.S0 = m.ReadU32(c.S1 + 32);                 // lw
        // Bytes 164..173 of A0 supply the fourth argument of the ten calls in order. Bytes
        // 165..169 sit in S3–S7, and 170 and 171 are spilled to SP+16 and SP+17 because no saved
        // register is left for them.
        c.V1 = m.ReadU8(c.S1 + 170);                 // lbu
        c.A3 = m.ReadU8(c.S1 + 164);                 // lbu
        c.S3 = m.ReadU8(c.S1 + 165);                 // lbu
        c.S4 = m.ReadU8(c.S1 + 166);                 // lbu
        c.S5 = m.ReadU8(c.S1 + 167);                 // lbu
        c.S6 = m.ReadU8(c.S1 + 168);                 // lbu
        c.S7 = m.ReadU8(c.S1 + 169);                 // lbu
        // The first eight calls pair up on a shared third argument: record+39 serves calls one and
        // two, +46 three and four, +53 five and six, and +60 seven and eight. FP keeps that byte
        // across each call, and A2 is reloaded from FP after every call because the callee may
        // change A2.
        c.FP = m.ReadU8(c.S0 + 39);                  // lbu
        c.A0 = m.ReadU8(c.S0 + 40);                  // lbu
        c.A1 = m.ReadU8(c.S0 + 41);                  // lbu
        m.WriteU8(c.SP + 16, (byte)c.V1);           // sb
        c.V1 = m.ReadU8(c.S1 + 171);                 // lbu
        c.A2 = c.FP;
        m.WriteU8(c.SP + 17, (byte)c.V1);           // sb
        c.RA = 0x80077B7C;
        Dispatcher.Call(c, m, 0x800779C4);
        c.A2 = c.FP;
        m.WriteU8(c.S2 + 115, (byte)c.V0);          // sb
        c.A0 = m.ReadU8(c.S0 + 43);                  // lbu
        c.A1 = m.ReadU8(c.S0 + 44);                  // lbu
        // The mask keeps only the low byte. The value came from a byte load, so it is already in
        // range.
        c.A3 = c.S3 & 0xFF;
        c.RA = 0x80077B94;
        Dispatcher.Call(c, m, 0x800779C4);
        c.A3 = c.S4 & 0xFF;
        m.WriteU8(c.S2 + 117, (byte)c.V0);          // sb
        c.FP = m.ReadU8(c.S0 + 46);                  // lbu
        c.A0 = m.ReadU8(c.S0 + 47);                  // lbu
        c.A1 = m.ReadU8(c.S0 + 48);                  // lbu
        c.A2 = c.FP;
        c.RA = 0x80077BB0;
        Dispatcher.Call(c, m, 0x800779C4);
        c.A2 = c.FP;
        m.WriteU8(c.S2 + 119, (byte)c.V0);          // sb
        c.A0 = m.ReadU8(c.S0 + 50);                  // lbu
        c.A1 = m.ReadU8(c.S0 + 51);                  // lbu
        c.A3 = c.S5 & 0xFF;
        c.RA = 0x80077BC8;
        Dispatcher.Call(c, m, 0x800779C4);
        c.A3 = c.S6 & 0xFF;
        m.WriteU8(c.S2 + 121, (byte)c.V0);          // sb
        c.FP = m.ReadU8(c.S0 + 53);                  // lbu
        c.A0 = m.ReadU8(c.S0 + 54);                  // lbu
        c.A1 = m.ReadU8(c.S0 + 55);                  // lbu
        c.A2 = c.FP;
        c.RA = 0x80077BE4;
        Dispatcher.Call(c, m, 0x800779C4);
        c.A2 = c.FP;
        m.WriteU8(c.S2 + 127, (byte)c.V0);          // sb
        c.A0 = m.ReadU8(c.S0 + 57);                  // lbu
        c.A1 = m.ReadU8(c.S0 + 58);                  // lbu
        c.A3 = c.S7 & 0xFF;
        c.RA = 0x80077BFC;
        Dispatcher.Call(c, m, 0x800779C4);
        // The spilled byte 170 is reloaded from the frame for the seventh call, and byte 171
        // follows from SP+17 for the eighth.
        c.A3 = m.ReadU8(c.SP + 16);                  // lbu
        m.WriteU8(c.S2 + 129, (byte)c.V0);          // sb
        c.FP = m.ReadU8(c.S0 + 60);                  // lbu
        c.A0 = m.ReadU8(c.S0 + 61);                  // lbu
        c.A1 = m.ReadU8(c.S0 + 62);                  // lbu
        c.A2 = c.FP;
        c.RA = 0x80077C18;
        Dispatcher.Call(c, m, 0x800779C4);
        m.WriteU8(c.S2 + 131, (byte)c.V0);          // sb
        c.A0 = m.ReadU8(c.S0 + 64);                  // lbu
        c.A1 = m.ReadU8(c.S0 + 65);                  // lbu
        c.A3 = m.ReadU8(c.SP + 17);                  // lbu
        c.A2 = c.FP;
        c.RA = 0x80077C30;
        Dispatcher.Call(c, m, 0x800779C4);
        m.WriteU8(c.S2 + 133, (byte)c.V0);          // sb
        // The last two calls break the pairing. Each takes its own third-argument byte (record+67,
        // record+71) and its fourth from A0+172 and A0+173, and their results go to offsets 111
        // and 123.
        c.A0 = m.ReadU8(c.S0 + 68);                  // lbu
        c.A1 = m.ReadU8(c.S0 + 69);                  // lbu
        c.A2 = m.ReadU8(c.S0 + 67);                  // lbu
        c.A3 = m.ReadU8(c.S1 + 172);                 // lbu
        c.RA = 0x80077C4C;
        Dispatcher.Call(c, m, 0x800779C4);
        m.WriteU8(c.S2 + 111, (byte)c.V0);          // sb
        c.A0 = m.ReadU8(c.S0 + 72);                  // lbu
        c.A1 = m.ReadU8(c.S0 + 73);                  // lbu
        c.A2 = m.ReadU8(c.S0 + 71);                  // lbu
        c.A3 = m.ReadU8(c.S1 + 173);                 // lbu
        c.RA = 0x80077C68;
        Dispatcher.Call(c, m, 0x800779C4);
        m.WriteU8(c.S2 + 123, (byte)c.V0);          // sb
        c.RA = m.ReadU32(c.SP + 60);                 // lw
        c.FP = m.ReadU32(c.SP + 56);                 // lw
        c.S7 = m.ReadU32(c.SP + 52);                 // lw
        c.S6 = m.ReadU32(c.SP + 48);                 // lw
        c.S5 = m.ReadU32(c.SP + 44);                 // lw
        c.S4 = m.ReadU32(c.SP + 40);                 // lw
        c.S3 = m.ReadU32(c.SP + 36);                 // lw
        c.S2 = m.ReadU32(c.SP + 32);                 // lw
        c.S1 = m.ReadU32(c.SP + 28);                 // lw
        c.S0 = m.ReadU32(c.SP + 24);                 // lw
        c.SP = c.SP + 64;
    }

    /// <summary>
    /// Does nothing: no registers or memory change, so the caller's argument registers and V0 come
    /// back unchanged.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_gt_race_func05_nop(CpuContext c, IMemory m)
    {
    }

    /// <summary>
    /// Reads the record pointer at A0+112 and calls 0x800779C4 once, with that record's bytes 12,
    /// 13 and 9 as A0–A2 and A0's byte 180 as A3. It then stores the result's low byte at A1+422.
    /// S0 carries the output pointer across the call, and S0 and RA are saved in a 24-byte frame.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_gt_race_func08_transform_use1(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        c.V0 = c.A0;
        m.WriteU32(c.SP + 16, c.S0);                 // sw
        c.S0 = c.A1;
        m.WriteU32(c.SP + 20, c.RA);                 // sw
        c.V1 = m.ReadU32(c.V0 + 112);                // lw
        c.A3 = m.ReadU8(c.V0 + 180);                 // lbu
        c.A0 = m.ReadU8(c.V1 + 12);                  // lbu
        c.A1 = m.ReadU8(c.V1 + 13);                  // lbu
        c.A2 = m.ReadU8(c.V1 + 9);                   // lbu
        c.RA = 0x80077CD4;
        Dispatcher.Call(c, m, 0x800779C4);
        m.WriteU8(c.S0 + 422, (byte)c.V0);          // sb
        c.RA = m.ReadU32(c.SP + 20);                 // lw
        c.S0 = m.ReadU32(c.SP + 16);                 // lw
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Same steps as func08 with different offsets: the record pointer comes from A0+116, the
    /// record bytes are 13, 14 and 10, and the fourth argument comes from A0+181. The result is
    /// stored at A1+418.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_gt_race_func07_transform_use(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        c.V0 = c.A0;
        m.WriteU32(c.SP + 16, c.S0);                 // sw
        c.S0 = c.A1;
        m.WriteU32(c.SP + 20, c.RA);                 // sw
        c.V1 = m.ReadU32(c.V0 + 116);                // lw
        c.A3 = m.ReadU8(c.V0 + 181);                 // lbu
        c.A0 = m.ReadU8(c.V1 + 13);                  // lbu
        c.A1 = m.ReadU8(c.V1 + 14);                  // lbu
        c.A2 = m.ReadU8(c.V1 + 10);                  // lbu
        c.RA = 0x80077D18;
        Dispatcher.Call(c, m, 0x800779C4);
        m.WriteU8(c.S0 + 418, (byte)c.V0);          // sb
        c.RA = m.ReadU32(c.SP + 20);                 // lw
        c.S0 = m.ReadU32(c.SP + 16);                 // lw
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Same forwarding as func01, but with the constant 0x80092E50 (0x80090000 + 0x2E50) as A0 for
    /// 0x80077634. The caller's A0 and A1 become A1 and A2.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_gt_race_func06_copy(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        c.V0 = c.A0;
        c.A2 = c.A1;
        c.A0 = 0x80090000;
        c.A0 = c.A0 + 0x2E50;
        m.WriteU32(c.SP + 16, c.RA);
        c.A1 = c.V0;
        c.RA = 0x80077D4C;
        Dispatcher.Call(c, m, 0x80077634);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Indexes an array of 8-byte entries that starts 8 bytes into the structure at A0. Entry A1 is
    /// at A0 + A1*8 + 8, which is passed to 0x80077F38 as A0, with the incoming A2 as A1. Example:
    /// A1=3 gives 3&lt;&lt;3 = 24, plus 8 = 32, so A0+32. The shift and add wrap in 32 bits, and V0
    /// is whatever 0x80077F38 returns.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_gtmode_get_part(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        c.A1 = c.A1 << 3;
        c.A1 = c.A1 + 8;
        c.A0 = c.A0 + c.A1;
        m.WriteU32(c.SP + 16, c.RA);
        c.A1 = c.A2;
        c.RA = 0x80077D78;
        Dispatcher.Call(c, m, 0x80077F38);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
}
