/*
 * Register-level routines share one CpuContext and one IMemory. The entry_ fragments are pieces of
 * one character-driven loop. They share a 64-byte stack frame, a running count in S4, a value
 * cursor in S0 and a byte cursor saved at SP+68. Each fragment handles one item, then either jumps
 * back to the loop head through Dispatcher.Call or restores the frame and returns the count. The
 * gt2_ routines seed, split and merge a doubly linked list of blocks with 16-byte headers
 * (previous link, next link, payload size, and a flag word that is zero for free blocks), and fill
 * a buffer through a byte cursor kept in a global word.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

public static partial class GranTurismo2
{
    /// <summary>
    /// Calls the helper with S5, S1 and S2 as its first three arguments and T0, T1 and T3 in the
    /// stack argument slots at SP+16 to SP+24. A negative result makes the routine return -1
    /// (uint.MaxValue). Otherwise the result is added to S4, and the next byte at the SP+68 cursor
    /// decides between looping and returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8008DC6C(CpuContext c, IMemory m)
    {
    c.A0 = c.S5;
    c.A1 = c.S1;
    c.A2 = c.S2;
    m.WriteU32(c.SP + 16u, c.T0);
    m.WriteU32(c.SP + 20u, c.T1);
    m.WriteU32(c.SP + 24u, c.T3);
    c.RA = 2148064392u;
    Dispatcher.Call(c, m, 2148062948u);
    if ((int)c.V0 < 0)
    {
        c.S4 = c.S4 + c.V0;
        c.V0 = uint.MaxValue;
    }
    else
    {
        c.S4 = c.S4 + c.V0;
        // Reads the byte at the saved cursor sign-extended and advances the cursor by one; a zero
        // byte ends the loop. Example: a cursor at "x\0" reads 'x', stores cursor+1 and loops, and
        // the next pass reads 0 and returns.
        c.V0 = m.ReadU32(c.SP + 68u);
        c.T2 = (uint)(sbyte)m.ReadU8(c.V0);
        c.V0 = c.V0 + 1u;
        if (c.T2 != 0u)
        {
            m.WriteU32(c.SP + 68u, c.V0);
            // Interrupts are polled once per iteration before control goes back to the loop head,
            // and the fragment returns at once, leaving the frame in place for that code.
            Irq.Poll(c, m); /* interrupts */
            Dispatcher.Call(c, m, 2148063508u);
            return;
        }
        m.WriteU32(c.SP + 68u, c.V0);
        // V0 takes the count before S4 is reloaded from the frame, so the caller gets the total
        // while S4 regains its saved value.
        c.V0 = c.S4;
    }
    // Restores RA and S0 to S5 from offsets 56 down to 32 and pops the 64-byte frame; every
    // fragment here that ends the loop uses these same offsets.
    c.RA = m.ReadU32(c.SP + 56u);
    c.S5 = m.ReadU32(c.SP + 52u);
    c.S4 = m.ReadU32(c.SP + 48u);
    c.S3 = m.ReadU32(c.SP + 44u);
    c.S2 = m.ReadU32(c.SP + 40u);
    c.S1 = m.ReadU32(c.SP + 36u);
    c.S0 = m.ReadU32(c.SP + 32u);
    c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Same shape as entry_8008DC6C but calls a different helper and puts T2, not T3, in the third
    /// stack slot; T2 is reused as the fetched byte only after the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8008DC90(CpuContext c, IMemory m)
    {
    c.A0 = c.S5;
    c.A1 = c.S1;
    c.A2 = c.S2;
    m.WriteU32(c.SP + 16u, c.T0);
    m.WriteU32(c.SP + 20u, c.T1);
    m.WriteU32(c.SP + 24u, c.T2);
    c.RA = 2148064428u;
    Dispatcher.Call(c, m, 2148063140u);
    if ((int)c.V0 < 0)
    {
        c.S4 = c.S4 + c.V0;
        c.V0 = uint.MaxValue;
    }
    else
    {
        c.S4 = c.S4 + c.V0;
        c.V0 = m.ReadU32(c.SP + 68u);
        c.T2 = (uint)(sbyte)m.ReadU8(c.V0);
        c.V0 = c.V0 + 1u;
        if (c.T2 != 0u)
        {
            m.WriteU32(c.SP + 68u, c.V0);
            Irq.Poll(c, m); /* interrupts */
            Dispatcher.Call(c, m, 2148063508u);
            return;
        }
        m.WriteU32(c.SP + 68u, c.V0);
        c.V0 = c.S4;
    }
    c.RA = m.ReadU32(c.SP + 56u);
    c.S5 = m.ReadU32(c.SP + 52u);
    c.S4 = m.ReadU32(c.SP + 48u);
    c.S3 = m.ReadU32(c.SP + 44u);
    c.S2 = m.ReadU32(c.SP + 40u);
    c.S1 = m.ReadU32(c.SP + 36u);
    c.S0 = m.ReadU32(c.SP + 32u);
    c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Moves S0 past one item without a call: 4 bytes when A1 is below 2 as a signed value,
    /// otherwise 8. Example: A1 = 1 or -1 adds 4, A1 = 5 adds 8. The A1 &lt; 3 results are
    /// overwritten by the cursor load that follows.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8008DCC8(CpuContext c, IMemory m)
    {
    c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
    if (c.V0 == 0u)
    {
        c.V0 = (uint)((int)c.A1 < 3 ? 1 : 0);
        c.S0 = c.S0 + 8u;
    }
    else
    {
        c.V0 = (uint)((int)c.A1 < 3 ? 1 : 0);
        c.S0 = c.S0 + 4u;
    }
    c.V0 = m.ReadU32(c.SP + 68u);
    c.T2 = (uint)(sbyte)m.ReadU8(c.V0);
    c.V0 = c.V0 + 1u;
    if (c.T2 != 0u)
    {
        m.WriteU32(c.SP + 68u, c.V0);
        Irq.Poll(c, m); /* interrupts */
        Dispatcher.Call(c, m, 2148063508u);
        return;
    }
    m.WriteU32(c.SP + 68u, c.V0);
    c.V0 = c.S4;
    c.RA = m.ReadU32(c.SP + 56u);
    c.S5 = m.ReadU32(c.SP + 52u);
    c.S4 = m.ReadU32(c.SP + 48u);
    c.S3 = m.ReadU32(c.SP + 44u);
    c.S2 = m.ReadU32(c.SP + 40u);
    c.S1 = m.ReadU32(c.SP + 36u);
    c.S0 = m.ReadU32(c.SP + 32u);
    c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Skips one 4-byte item in S0 and runs the common tail with S4 unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8008DCD4(CpuContext c, IMemory m)
    {
    c.S0 = c.S0 + 4u;
    c.V0 = m.ReadU32(c.SP + 68u);
    c.T2 = (uint)(sbyte)m.ReadU8(c.V0);
    c.V0 = c.V0 + 1u;
    if (c.T2 != 0u)
    {
        m.WriteU32(c.SP + 68u, c.V0);
        Irq.Poll(c, m); /* interrupts */
        Dispatcher.Call(c, m, 2148063508u);
        return;
    }
    m.WriteU32(c.SP + 68u, c.V0);
    c.V0 = c.S4;
    c.RA = m.ReadU32(c.SP + 56u);
    c.S5 = m.ReadU32(c.SP + 52u);
    c.S4 = m.ReadU32(c.SP + 48u);
    c.S3 = m.ReadU32(c.SP + 44u);
    c.S2 = m.ReadU32(c.SP + 40u);
    c.S1 = m.ReadU32(c.SP + 36u);
    c.S0 = m.ReadU32(c.SP + 32u);
    c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Passes the sign-extended first byte at S0 as A0 to the routine whose address is in S5 and
    /// counts one on success. S0 moves 4 bytes either way, so each item takes a full word.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8008DCE4(CpuContext c, IMemory m)
    {
    c.A0 = (uint)(sbyte)m.ReadU8(c.S0);
    c.RA = 2148064496u;
    Dispatcher.Call(c, m, c.S5);
    if ((int)c.V0 < 0)
    {
        c.S0 = c.S0 + 4u;
        c.V0 = uint.MaxValue;
    }
    else
    {
        c.S0 = c.S0 + 4u;
        c.S4 = c.S4 + 1u;
        c.V0 = m.ReadU32(c.SP + 68u);
        c.T2 = (uint)(sbyte)m.ReadU8(c.V0);
        c.V0 = c.V0 + 1u;
        if (c.T2 != 0u)
        {
            m.WriteU32(c.SP + 68u, c.V0);
            Irq.Poll(c, m); /* interrupts */
            Dispatcher.Call(c, m, 2148063508u);
            return;
        }
        m.WriteU32(c.SP + 68u, c.V0);
        c.V0 = c.S4;
    }
    c.RA = m.ReadU32(c.SP + 56u);
    c.S5 = m.ReadU32(c.SP + 52u);
    c.S4 = m.ReadU32(c.SP + 48u);
    c.S3 = m.ReadU32(c.SP + 44u);
    c.S2 = m.ReadU32(c.SP + 40u);
    c.S1 = m.ReadU32(c.SP + 36u);
    c.S0 = m.ReadU32(c.SP + 32u);
    c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Puts the 32-bit word at S0 into the first stack argument slot, calls the helper with S5, S1
    /// and S2, and adds a non-negative result to S4; a negative result returns -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8008DD00(CpuContext c, IMemory m)
    {
    c.A0 = c.S5;
    c.A1 = c.S1;
    c.V0 = m.ReadU32(c.S0);
    c.A2 = c.S2;
    m.WriteU32(c.SP + 16u, c.V0);
    c.RA = 2148064536u;
    Dispatcher.Call(c, m, 2148061668u);
    if ((int)c.V0 >= 0)
    {
        c.S0 = c.S0 + 4u;
        c.S4 = c.S4 + c.V0;
        c.V0 = m.ReadU32(c.SP + 68u);
        c.T2 = (uint)(sbyte)m.ReadU8(c.V0);
        c.V0 = c.V0 + 1u;
        if (c.T2 != 0u)
        {
            m.WriteU32(c.SP + 68u, c.V0);
            Irq.Poll(c, m); /* interrupts */
            Dispatcher.Call(c, m, 2148063508u);
            return;
        }
        m.WriteU32(c.SP + 68u, c.V0);
        c.V0 = c.S4;
    }
    else
    {
        c.S0 = c.S0 + 4u;
        c.V0 = uint.MaxValue;
    }
    c.RA = m.ReadU32(c.SP + 56u);
    c.S5 = m.ReadU32(c.SP + 52u);
    c.S4 = m.ReadU32(c.SP + 48u);
    c.S3 = m.ReadU32(c.SP + 44u);
    c.S2 = m.ReadU32(c.SP + 40u);
    c.S1 = m.ReadU32(c.SP + 36u);
    c.S0 = m.ReadU32(c.SP + 32u);
    c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Stores A0 (base) and A1 (total bytes) in two global words, then writes a header at the base
    /// with zero links, a zero flag and size A1 - 16, clamped to 0 below 16. Example: 4096 gives
    /// 4080; 10 gives 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_init_task00(CpuContext c, IMemory m)
    {
    c.V0 = 2148204544u;
    c.V1 = 2148204544u;
    m.WriteU32(c.V0 - 29360u, c.A0);
    c.A0 = (uint)(c.A1 < 16u ? 1 : 0);
    if (c.A0 == 0u)
    {
        m.WriteU32(c.V1 - 29356u, c.A1);
        c.A1 = c.A1 - 16u;
    }
    else
    {
        m.WriteU32(c.V1 - 29356u, c.A1);
        c.A1 = 0u;
    }
    c.V0 = m.ReadU32(c.V0 - 29360u);
    m.WriteU32(c.V0, 0u);
    m.WriteU32(c.V0 + 4u, 0u);
    m.WriteU32(c.V0 + 8u, c.A1);
    m.WriteU32(c.V0 + 12u, 0u);
    }

    /// <summary>
    /// Passes A0 = start and A1 = length to the dispatched routine. Start is a constant plus 3439,
    /// rounded down to a multiple of 16, with bit 31 set. End is a global word rounded down, minus
    /// another global, plus 15, rounded down again, with bit 31 set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_init_task0(CpuContext c, IMemory m)
    {
    c.SP = c.SP - 24u;
    c.V0 = 2149515264u;
    c.V0 = c.V0 + 3439u;
    c.A2 = 4294967280u;
    c.T0 = c.V0 & c.A2;
    c.A3 = 2147483648u;
    c.T0 = c.T0 | c.A3;
    c.V1 = 2148073472u;
    c.A0 = 2148204544u;
    c.A1 = m.ReadU32(c.V1 + 4456u);
    c.V0 = m.ReadU32(c.A0 - 29352u);
    c.T1 = 0u;
    c.A1 = c.A1 & c.A2;
    c.V0 = c.A1 - c.V0;
    c.V0 = c.V0 + 15u;
    c.A1 = c.V0 & c.A2;
    c.A1 = c.A1 | c.A3;
    // Both values carry bit 31, so the signed comparison still orders them. Length is end - start
    // only when start is below end, else 0; e.g. low bits 1000 and 3000 give 2000.
    c.V0 = (uint)((int)c.T0 < (int)c.A1 ? 1 : 0);
    if (c.V0 == 0u)
    {
        m.WriteU32(c.SP + 16u, c.RA);
    }
    else
    {
        m.WriteU32(c.SP + 16u, c.RA);
        c.T1 = c.A1 - c.T0;
    }
    c.A0 = c.T0;
    c.A1 = c.T1;
    c.RA = 2148064788u;
    Dispatcher.Call(c, m, 2148064628u);
    c.RA = m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Marks the header 16 bytes before the payload pointer A0 free. It then walks back while
    /// previous blocks are also free, so S0 ends at the first free block of the run. Next it calls
    /// the dispatched routine on S0 while S0's next block exists and is free. That loop ends only
    /// if each call changes S0's next link or that block's flag.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_sdk_builtin_vec_delete_func0(CpuContext c, IMemory m)
    {
    c.SP = c.SP - 24u;
    m.WriteU32(c.SP + 20u, c.RA);
    m.WriteU32(c.SP + 16u, c.S0);
    c.V1 = m.ReadU32(c.A0 - 16u);
    c.S0 = c.A0 - 16u;
    m.WriteU32(c.S0 + 12u, 0u);
    while (c.V1 != 0u)
    {
        c.V0 = m.ReadU32(c.V1 + 12u);
        if (c.V0 != 0u)
        {
            break;
        }
        Irq.Poll(c, m); /* interrupts */
        c.S0 = c.V1;
        c.V1 = m.ReadU32(c.V1);
    }
    while (true)
    {
        c.V1 = m.ReadU32(c.S0 + 4u);
        if (c.V1 == 0u)
        {
            break;
        }
        c.V0 = m.ReadU32(c.V1 + 12u);
        if (c.V0 != 0u)
        {
            break;
        }
        Irq.Poll(c, m); /* interrupts */
        c.A0 = c.S0;
        c.RA = 2148064884u;
        Dispatcher.Call(c, m, 2148065152u);
    }
    c.RA = m.ReadU32(c.SP + 20u);
    c.S0 = m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Stores the low byte of A0 at the global cursor, advances it by one and returns 0; the buffer
    /// behind the cursor must have room for every byte written.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_sharedovr_func2_00(CpuContext c, IMemory m)
    {
    c.V1 = 2149384192u;
    c.V0 = m.ReadU32(c.V1 - 26472u);
    m.WriteU8(c.V0, (byte)c.A0);
    c.V0 = c.V0 + 1u;
    m.WriteU32(c.V1 - 26472u, c.V0);
    c.V0 = 0u;
    }

    /// <summary>
    /// Aims the global cursor that gt2_main_sharedovr_func2_00 advances at the buffer in A0. It
    /// loads a fixed address into A0 and calls a routine, leaving A1 to A3 untouched. The result is
    /// treated as a byte count: a zero byte goes at buffer + count, and the count stays in V0, e.g.
    /// 5 puts the terminator at buffer+5.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_sharedovr_sprintf_task0(CpuContext c, IMemory m)
    {
    c.SP = c.SP - 24u;
    m.WriteU32(c.SP + 16u, c.S0);
    c.S0 = c.A0;
    c.V0 = 2149384192u;
    c.A0 = 2148073472u;
    c.A0 = c.A0 - 8540u;
    m.WriteU32(c.SP + 20u, c.RA);
    m.WriteU32(c.V0 - 26472u, c.S0);
    c.RA = 2148065000u;
    Dispatcher.Call(c, m, 2148063444u);
    c.V1 = c.V0;
    c.RA = m.ReadU32(c.SP + 20u);
    c.S0 = c.S0 + c.V1;
    m.WriteU8(c.S0, (byte)0);
    c.S0 = m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Splits the block at A0 so it keeps A1 payload bytes. It does nothing when the size is below
    /// A1 + 32, which leaves room for a new header plus at least 16 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task0a_ovr_func20(CpuContext c, IMemory m)
    {
    c.A3 = c.A0;
    c.V0 = m.ReadU32(c.A3 + 8u);
    c.V1 = c.A1 + 32u;
    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
    c.A0 = c.A3 + c.A1;
    if (c.V0 != 0u)
    {
        return;
    }
    // The new header at A0 + A1 + 16 starts as a copy of the old one. It is then linked after it,
    // with a cleared flag and the remainder as size. Example: size 100 and A1 = 40 give a header
    // 56 bytes in with size 100 - 16 - 40 = 44.
    c.V0 = m.ReadU32(c.A3);
    m.WriteU32(c.A0 + 16u, c.V0);
    c.V1 = m.ReadU32(c.A3 + 4u);
    c.A2 = c.A0 + 16u;
    m.WriteU32(c.A2 + 4u, c.V1);
    c.V0 = m.ReadU32(c.A3 + 8u);
    m.WriteU32(c.A2 + 8u, c.V0);
    c.V1 = m.ReadU32(c.A3 + 12u);
    m.WriteU32(c.A2 + 12u, c.V1);
    c.V1 = m.ReadU32(c.A3 + 4u);
    m.WriteU32(c.A3 + 8u, c.A1);
    c.V0 = m.ReadU32(c.A2 + 8u);
    m.WriteU32(c.A3 + 4u, c.A2);
    m.WriteU32(c.A0 + 16u, c.A3);
    m.WriteU32(c.A2 + 12u, 0u);
    c.V0 = c.V0 - 16u;
    c.V0 = c.V0 - c.A1;
    m.WriteU32(c.A2 + 8u, c.V0);
    // The old block's former next block, if any, now links back to the new header.
    if (c.V1 != 0u)
    {
        m.WriteU32(c.V1, c.A2);
    }
    }

    /// <summary>
    /// Absorbs A0's next block: the block after it links back to A0, and A0's size grows by the
    /// absorbed size plus 16. Example: 40 and 44 give 100. The absorbed block's flag is not checked
    /// here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_sdk_builtin_vec_delete_func00(CpuContext c, IMemory m)
    {
    c.V1 = m.ReadU32(c.A0 + 4u);
    if (c.V1 != 0u)
    {
        c.V0 = m.ReadU32(c.V1 + 4u);
        if (c.V0 != 0u)
        {
            m.WriteU32(c.V0, c.A0);
        }
        m.WriteU32(c.A0 + 4u, c.V0);
        c.V0 = m.ReadU32(c.A0 + 8u);
        c.V1 = m.ReadU32(c.V1 + 8u);
        c.V0 = c.V0 + 16u;
        c.V0 = c.V0 + c.V1;
        m.WriteU32(c.A0 + 8u, c.V0);
    }
    }

    /// <summary>
    /// Each of these five routines loads a selector into T1 and calls the address in T2. Selectors
    /// 39, 24, 40 and 63 go to target 160, and puts sends 63 to target 176, with A0 to A3 passed on
    /// untouched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void bcopy(CpuContext c, IMemory m)
    {
    c.T2 = 160u;
    c.T1 = 39u;
    Dispatcher.Call(c, m, c.T2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void strncmp(CpuContext c, IMemory m)
    {
    c.T2 = 160u;
    c.T1 = 24u;
    Dispatcher.Call(c, m, c.T2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void bzero(CpuContext c, IMemory m)
    {
    c.T2 = 160u;
    c.T1 = 40u;
    Dispatcher.Call(c, m, c.T2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void printf(CpuContext c, IMemory m)
    {
    c.T2 = 160u;
    c.T1 = 63u;
    Dispatcher.Call(c, m, c.T2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void puts(CpuContext c, IMemory m)
    {
    c.T2 = 176u;
    c.T1 = 63u;
    Dispatcher.Call(c, m, c.T2);
    }
}
