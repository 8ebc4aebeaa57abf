/*
 * Runs small routines over a shared CPU register context and emulated memory. Arguments arrive in
 * A0–A3 and results leave in V0. Most routines that call others reserve a stack frame below SP,
 * save RA and the S registers they use, and restore them before returning. Several routines call
 * through a slot table whose address is an object's first word. Others fill or read records at
 * fixed global addresses, and the rest do fixed-point math, partly on the GTE coprocessor.
 * gt2_main_task_083_file_loader0 stores the table pointer and base word that gt2_unknown_task1B,
 * gt2_main_shared_arcaderace_func15 and gt2_main_race_func40 read, so those results depend on it
 * having run.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;
namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>
    /// Returns at once without touching any register or memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_sharedovr_func6_nop(CpuContext c,IMemory m )
    {
    }

    /// <summary>
    /// Moves the object pointer in A0 forward by 56 bytes and forwards to a fixed routine, so that
    /// routine works on the part of the object starting at offset 56; its V0 passes back unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_sharedovr_func1(CpuContext c,IMemory m )
    {
        c.SP = c.SP - 24;
        m.WriteU32(c.SP+16,c.RA);
        c.A0 = c.A0 + 56;
        // RA is set to the point just after the call, so the dispatched code returns here; the
        // caller's RA was saved first and is reloaded afterwards.
        c.RA = 2148011292;
        Dispatcher.Call(c,m,2148008444);
        c.RA = m.ReadU32(c.SP+16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Calls four slots of the object in A0 in a fixed order: table offsets 40, 44, 48, then 24,
    /// each with A0 holding the object. S0 keeps the object across the calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_sharedovr_func_11(CpuContext c,IMemory m )
    {
        c.SP = c.SP - 24;
        m.WriteU32(c.SP+16,c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP+20,c.RA);
        // The table address is reread from the object's first word before each call, so a callee
        // that replaces that word changes which routines the later calls reach.
        c.V0 = m.ReadU32(c.S0);
        c.V0 = m.ReadU32(c.V0 + 40);
        c.RA = 2148011348;
        // A0 still holds the object here because S0 was only copied from it; before each later
        // call A0 is reloaded from S0 because a callee may change it.
        Dispatcher.Call(c,m,c.V0);
        c.V0 = m.ReadU32(c.S0);
        c.V0 = m.ReadU32(c.V0 + 44);
        c.A0 = c.S0;
        c.RA = 2148011372;
        Dispatcher.Call(c,m,c.V0);
        c.V0 = m.ReadU32(c.S0);
        c.V0 = m.ReadU32(c.V0 + 48);
        c.A0 = c.S0;
        c.RA = 2148011396;
        Dispatcher.Call(c,m,c.V0);
        c.V0 = m.ReadU32(c.S0);
        c.V0 = m.ReadU32(c.V0 + 24);
        c.A0 = c.S0;
        c.RA = 2148011420;
        Dispatcher.Call(c,m,c.V0);
        c.RA = m.ReadU32(c.SP+20);
        c.S0 = m.ReadU32(c.SP+16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Clears byte 32 of the object in A0; gt2_main_sharedovr_funcF makes no calls while that byte
    /// is zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_sharedovr_func_16(CpuContext c,IMemory m )
    {
        m.WriteU8(c.A0+32,0);
    }

    /// <summary>
    /// Copies bit 2 of byte 35 into byte 34, then feeds object fields to four fixed routines in
    /// order. These are the full byte 35, the halfword pairs at 46/50 and 48/52, and finally byte
    /// 36.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_sharedovr_funcB(CpuContext c,IMemory m )
    {
        c.SP = c.SP - 24;
        m.WriteU32(c.SP+16,c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP+20,c.RA);
        c.V0 = m.ReadU8(c.S0 + 35);
        c.A0 = c.V0;
        // Example: byte 35 = 12 gives 12 >> 2 = 3, 3 & 1 = 1, so byte 34 becomes 1; byte 35 = 8
        // gives 2 & 1 = 0. A0 keeps the full byte for the first call.
        c.V0 = c.V0 >> 2;
        c.V0 = c.V0 & 1;
        m.WriteU8(c.S0+34,(byte)c.V0);
        c.RA = 2148011488;
        Dispatcher.Call(c,m,2147995888);
        // Halfwords are sign-extended, so 65535 arrives as 4294967295 (that is, -1).
        c.A0 = (uint)(short)m.ReadU16(c.S0 + 46);
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 50);
        c.RA = 2148011504;
        Dispatcher.Call(c,m,2147995928);
        c.A0 = (uint)(short)m.ReadU16(c.S0 + 48);
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 52);
        c.RA = 2148011520;
        Dispatcher.Call(c,m,2147996068);
        c.A0 = m.ReadU8(c.S0 + 36);
        c.RA = 2148011532;
        Dispatcher.Call(c,m,2148005936);
        c.RA = m.ReadU32(c.SP+20);
        c.S0 = m.ReadU32(c.SP+16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Compares a global word with byte 32 of the object in A0, both as signed values, and fires
    /// the object's slots 56 and 60 once the global reaches that threshold. For example, a global
    /// of 5 and byte 32 = 3 fires them, but a global of 2 does not. Each byte is cleared just
    /// before its slot is called.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_sharedovr_funcF(CpuContext c,IMemory m )
    {
        c.V0 = 2149515264;
        c.V0 = m.ReadU32(c.V0 + 1668);
        c.SP = c.SP - 32;
        m.WriteU32(c.SP+16,c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP+24,c.RA);
        m.WriteU32(c.SP+20,c.S1);
        c.V1 = m.ReadU8(c.S0 + 32);
        // Byte 31 is captured in S1 before any call, so whether slot 60 runs depends on its value
        // on entry, even if slot 56 changes it.
        c.S1 = m.ReadU8(c.S0 + 31);
        // With byte 32 at zero, no slot is called and V0 is left as 1 if the global is negative,
        // otherwise 0.
        if (c.V1 == 0) { c.V0 = (int)c.V0 < 0 ? 1u : 0; } else
        {
            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0;
            if (c.V0 == 0)
            {
                // A0 still holds the object here, so slot 56 receives it without a reload.
                c.V0 = m.ReadU32(c.S0);
                m.WriteU8(c.S0+32,0);
                c.V0 = m.ReadU32(c.V0 + 56);
                c.RA = 2148011624;
                Dispatcher.Call(c,m,c.V0);
                if (c.S1 != 0)
                {
                    c.V0 = m.ReadU32(c.S0);
                    m.WriteU8(c.S0+31,0);
                    c.V0 = m.ReadU32(c.V0 + 60);
                    c.A0 = c.S0;
                    c.RA = 2148011656;
                    Dispatcher.Call(c,m,c.V0);
                }
            }
        }
        c.RA = m.ReadU32(c.SP+24);
        c.S1 = m.ReadU32(c.SP+20);
        c.S0 = m.ReadU32(c.SP+16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Returns in V0 the address of a global word at base + 3312. When that word reads zero, it
    /// first runs two fixed routines, passing the second one that address plus two fixed addresses.
    /// When the word is nonzero, both are skipped, so the setup repeats on every call that finds
    /// the word zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_callback_double_buffer_flip_prep(CpuContext c,IMemory m )
    {
        c.V0 = 2149515264;
        c.V1 = m.ReadU32(c.V0 + 3312);
        c.SP = c.SP - 24;
        m.WriteU32(c.SP+16,c.S0);
        c.S0 = c.V0 + 3312;
        if (c.V1 != 0)
        {
            m.WriteU32(c.SP+20,c.RA);
        } else
        {
            m.WriteU32(c.SP+20,c.RA);
            c.RA = 2148011712;
            Dispatcher.Call(c,m,2148021436);
            c.A1 = 2148073472;
            c.A2 = 2149384192;
            c.A0 = c.S0;
            // A1 is its base plus 1804 and A2 is its base minus 27648, so A2 points below its
            // base.
            c.A1 = c.A1 + 1804;
            c.A2 = c.A2 - 27648;
            c.RA = 2148011736;
            Dispatcher.Call(c,m,2148031292);
        }
        // V0 carries the word's address, not its value, on both paths.
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP+20);
        c.S0 = m.ReadU32(c.SP+16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Stores A0 as the pointer to a table of 12-byte entries and A1 as a base value in two
    /// adjacent globals. The other routines add that base to entry fields and treat a zero base as
    /// "nothing loaded".
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task_083_file_loader0(CpuContext c,IMemory m )
    {
        c.V0 = 2148073472;
        m.WriteU32(c.V0 + 23228,c.A0);
        c.V0 = 2148073472;
        m.WriteU32(c.V0 + 23232,c.A1);
    }

    /// <summary>
    /// Returns in V0 the first word of entry A0 of that table, each entry being 12 bytes. Example:
    /// A0 = 5 gives 5 &lt;&lt; 1 = 10, plus 5 = 15, &lt;&lt; 2 = 60, so it reads table + 60. The
    /// caller must keep A0 within the table.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task1B(CpuContext c,IMemory m )
    {
        c.V0 = 2148073472;
        c.V1 = c.A0 << 1;
        c.V1 = c.V1 + c.A0;
        c.V0 = m.ReadU32(c.V0 + 23228);
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.V1);
    }

    /// <summary>
    /// If the stored base is zero, returns V0 = 0 and does nothing else. Otherwise it turns entry
    /// S2's words at +4 and +8 into absolute addresses by adding the base. It then calls a fixed
    /// routine, fills a record at a global base + 1296, and calls another routine with A0 = 5.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcaderace_func15(CpuContext c,IMemory m )
    {
        c.SP = c.SP - 48;
        m.WriteU32(c.SP+32,c.S2);
        c.S2 = c.A0;
        c.V0 = 2148073472;
        c.A0 = m.ReadU32(c.V0 + 23232);
        m.WriteU32(c.SP+36,c.S3);
        c.S3 = c.A1;
        m.WriteU32(c.SP+40,c.RA);
        m.WriteU32(c.SP+28,c.S1);
        if (c.A0 == 0) { m.WriteU32(c.SP+24,c.S0);
            c.V0 = 0; } else
        {
            m.WriteU32(c.SP+24,c.S0);
            c.V1 = 2148073472;
            c.V0 = c.S2 << 1;
            c.V0 = c.V0 + c.S2;
            c.V1 = m.ReadU32(c.V1 + 23228);
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            // S0 and S1 keep these two addresses across the first call; they become record words
            // 36 and 40.
            c.S0 = m.ReadU32(c.V1 + 4);
            c.S1 = m.ReadU32(c.V1 + 8);
            c.S0 = c.S0 + c.A0;
            c.S1 = c.S1 + c.A0;
            c.RA = 2148011900;
            Dispatcher.Call(c,m,2148015196);
            // A global byte shifted left by 15 is multiplied, signed, by a fixed constant. Only HI
            // is kept, the shifted byte is added back, and an arithmetic shift right by 7 follows.
            // The result is multiplied by 2252 to give a 64-bit product in HI:LO.
            c.V1 = 2155872256;
            c.V0 = 2149384192;
            c.V0 = m.ReadU8(c.V0 - 26221);
            c.V1 = c.V1 | 32897;
            c.V0 = c.V0 << 15;
            long a = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)a;
            c.HI = (uint)(a >> 32);
            c.V1 = c.HI;
            c.V0 = c.V1 + c.V0;
            c.V0 = (uint)((int)c.V0 >> 7);
            c.V1 = 2252;
            long b = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            // Record bytes: 33 gets 64, 34 gets 1, and 35 gets the entry index plus 1 (index 4
            // stores 5); word 44 is zeroed.
            c.A1 = 64;
            c.A0 = 2149515264;
            c.A0 = c.A0 + 1296;
            c.V0 = 1;
            c.V1 = c.A0 + 32;
            c.A3 = c.HI;
            c.A2 = c.LO;
            m.WriteU32(c.SP+16,c.A2);
            m.WriteU32(c.SP+20,c.A3);
            m.WriteU8(c.A0+33,(byte)c.A1);
            m.WriteU8(c.V1+2,(byte)c.V0);
            c.V0 = c.S2 + c.V0;
            m.WriteU8(c.V1+3,(byte)c.V0);
            // Byte 32 is 1 when A1 is nonzero.
            c.V0 = 0 < c.S3 ? 1u : 0;
            m.WriteU32(c.A0+36,c.S0);
            m.WriteU32(c.A0+40,c.S1);
            m.WriteU8(c.A0+32,(byte)c.V0);
            m.WriteU32(c.A0+44,0);
            c.A2 = m.ReadU32(c.SP+16);
            c.A3 = m.ReadU32(c.SP+20);
            // The 64-bit product is shifted right by 12 across both halves by joining A2 >> 12
            // with A3 << 20. Example: A3 = 1, A2 = 0 gives 1048576 = 2^32 / 4096. Only the low 16
            // bits reach halfword 24.
            c.V0 = c.A2 >> 12;
            c.A1 = c.A3 << 20;
            c.V0 = c.V0 | c.A1;
            c.V1 = (uint)((int)c.A3 >> 12);
            m.WriteU16(c.A0+24,(ushort)c.V0);
            c.A0 = 5;
            c.RA = 2148012052;
            Dispatcher.Call(c,m,2147992812);
        }
        c.RA = m.ReadU32(c.SP+40);
        c.S3 = m.ReadU32(c.SP+36);
        c.S2 = m.ReadU32(c.SP+32);
        c.S1 = m.ReadU32(c.SP+28);
        c.S0 = m.ReadU32(c.SP+24);
        c.SP = c.SP + 48;
    }

    /// <summary>
    /// For table entry A0, computes (word +8 − word +4 + 74) and multiplies it, unsigned, by a
    /// fixed constant. V0 gets the high 32 bits shifted right by 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func40(CpuContext c,IMemory m )
    {
        c.A1 = 458096640;
        c.V1 = 2148073472;
        // Index to byte offset, as in gt2_unknown_task1B: A0 = 2 gives 24.
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V1 = m.ReadU32(c.V1 + 23228);
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.A0 = m.ReadU32(c.V1 + 4);
        c.V0 = m.ReadU32(c.V1 + 8);
        c.A1 = c.A1 | 33205;
        c.V0 = c.V0 - c.A0;
        c.V0 = c.V0 + 74;
        // The 32-bit difference is treated as unsigned here, so a word +8 below word +4 wraps to a
        // large value.
        ulong a = (ulong)c.V0 * (ulong)c.A1;
        c.LO = (uint)a;
        c.HI = (uint)(a >> 32);
        c.A2 = c.HI;
        c.V0 = c.A2 >> 3;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func41_0(CpuContext c,IMemory m )
    {
    }

    /// <summary>
    /// Runs a fixed routine on the object in A0 with A1 = 0 and A2 = 16. It then sets word 8 to a
    /// fixed address and word 12 to zero, and hands the object to another routine along with the
    /// global at base + 1672.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func41(CpuContext c,IMemory m )
    {
        c.SP = c.SP - 24;
        m.WriteU32(c.SP+16,c.S0);
        c.S0 = c.A0;
        c.A1 = 0;
        m.WriteU32(c.SP+20,c.RA);
        c.A2 = 16;
        c.RA = 2148012192;
        Dispatcher.Call(c,m,2148060720);
        c.A0 = 2149515264;
        c.A0 = c.A0 + 1672;
        c.A1 = c.S0;
        c.V0 = 2148007936;
        c.V0 = c.V0 + 4220;
        // These stores come after the first call, so they stand even if that call wrote the same
        // words.
        m.WriteU32(c.A1+8,c.V0);
        m.WriteU32(c.A1+12,0);
        c.RA = 2148012224;
        Dispatcher.Call(c,m,2148020272);
        c.RA = m.ReadU32(c.SP+20);
        c.S0 = m.ReadU32(c.SP+16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Passes the object in A0, as A1, to a fixed routine, with A0 set to the same global at base +
    /// 1672 used by gt2_main_race_func41.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func13(CpuContext c,IMemory m )
    {
        c.SP = c.SP - 24;
        c.A1 = c.A0;
        c.A0 = 2149515264;
        m.WriteU32(c.SP+16,c.RA);
        c.A0 = c.A0 + 1672;
        c.RA = 2148012264;
        Dispatcher.Call(c,m,2148020428);
        c.RA = m.ReadU32(c.SP+16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Writes a word with only the top bit set into A0's first word and sets A1 = 4. It then
    /// continues to a fixed routine with A0 unchanged. RA is left as the caller set it, so that
    /// routine returns straight to this method's caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func42(CpuContext c,IMemory m )
    {
        c.V0 = 2147483648;
        m.WriteU32(c.A0,c.V0);
        c.A1 = 4;
        // Gives pending interrupts a chance to run before the hand-off.
        Irq.Poll(c,m);
        Dispatcher.Call(c,m,2148012304);
    }

    /// <summary>
    /// Treats A0 as a block with a 4-byte header whose byte 3 gives the number of words that
    /// follow. It then sends those words through gt2_main_race_func42_0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task2E(CpuContext c,IMemory m )
    {
        c.A1 = m.ReadU8(c.A0 + 3);
        c.A0 = c.A0 + 4;
        gt2_main_race_func42_0(c,m);
    }

    /// <summary>
    /// Calls a fixed routine, writes a fixed word to a fixed port at address + 4, then writes count
    /// (A1) words from A0 one by one to the port itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func42_0(CpuContext c,IMemory m )
    {
        c.SP = c.SP - 32;
        m.WriteU32(c.SP+16,c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP+20,c.S1);
        m.WriteU32(c.SP+24,c.RA);
        c.S1 = c.A1;
        c.RA = 2148012332;
        // A0 and A1 still hold the pointer and the count during this call; S0 and S1 keep them for
        // the loop.
        Dispatcher.Call(c,m,2147987248);
        c.V1 = 528482304;
        c.V1 = c.V1 | 6160;
        c.V0 = 67108864;
        m.WriteU32(c.V1+4,c.V0);
        while (true) { c.V0 = m.ReadU32(c.S0);
        c.S0 = c.S0 + 4;
        c.S1 = c.S1 - 1;
        if (c.S1 == 0) { break; };
        m.WriteU32(c.V1,c.V0);
        // Polling inside the loop lets interrupts be serviced during long transfers.
        Irq.Poll(c,m);
         }
        m.WriteU32(c.V1,c.V0);
        c.RA = m.ReadU32(c.SP+24);
        c.S1 = m.ReadU32(c.SP+20);
        c.S0 = m.ReadU32(c.SP+16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// The first routine fills an 8-byte stack buffer at SP + 16 and returns a signed shift count.
    /// The second routine receives the caller's A0 and that buffer. Its result is shifted left by
    /// the count, or arithmetic-shifted right by its negation.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func14(CpuContext c,IMemory m )
    {
        c.SP = c.SP - 32;
        m.WriteU32(c.SP+24,c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP+28,c.RA);
        c.A0 = c.SP + 16;
        c.RA = 2148012412;
        Dispatcher.Call(c,m,2148019288);
        c.A0 = c.S0;
        c.A1 = c.SP + 16;
        c.S0 = c.V0;
        c.RA = 2148012428;
        Dispatcher.Call(c,m,2148019424);
        c.V1 = c.V0;
        // Examples: count 3 and value 5 give 40; count -2 and value -20 give -5.
        if ((int)c.S0 >= 0) {
            c.V0 = c.V1 << (int)((int)c.S0 & 31);
        } else {
            // This left shift is overwritten before use; only the right shift counts on this path.
            c.V0 = c.V1 << (int)((int)c.S0 & 31);
            c.V0 = 0 - c.S0;
            c.V0 = (uint)((int)c.V1 >> ((int)c.V0 & 31));
        }
        c.RA = m.ReadU32(c.SP+28);
        c.S0 = m.ReadU32(c.SP+24);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Reads a block of signed halfwords at A1 (offsets 2 to 16) and writes three halfwords to A0
    /// at offsets 0, 2 and 4, returning A0 in V0. Offset 2 comes from one routine applied to
    /// halfword 10. The other two come from a second routine, and which inputs it gets depends on a
    /// table lookup keyed by halfword 14.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_three_angles_from_a_rotation_matrix(CpuContext c,IMemory m )
    {
        c.SP = c.SP - 32;
        m.WriteU32(c.SP+24,c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP+16,c.S0);
        c.S0 = c.A1;
        m.WriteU32(c.SP+28,c.RA);
        m.WriteU32(c.SP+20,c.S1);
        c.A0 = (uint)(short)m.ReadU16(c.S0 + 10);
        c.RA = 2148012504;
        Dispatcher.Call(c,m,2148019624);
        m.WriteU16(c.S2+2,(ushort)c.V0);
        c.A0 = (uint)(short)m.ReadU16(c.S0 + 14);
        // Takes the absolute value of halfword 14: -100 becomes 100. Magnitudes of 4096 or more
        // set V0 = 0.
        if ((int)c.A0 >= 0) {
            c.V0 = (int)c.A0 < 4096 ? 1u : 0;
        } else {
            c.V0 = (int)c.A0 < 4096 ? 1u : 0;
            c.A0 = 0 - c.A0;
            c.V0 = (int)c.A0 < 4096 ? 1u : 0;
        }
        // Out-of-range magnitudes force A0 = 0, so they take the negated-halfword path below.
        // Otherwise A0 is the signed halfword table entry at global + 2696 + 2 × magnitude.
        if (c.V0 == 0) { c.V1 = 2148139008;
            c.A0 = 0; } else
        {
            c.V1 = 2148139008;
            c.V1 = c.V1 + 2696;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.V1;
            c.A0 = (uint)(short)m.ReadU16(c.V0);
        }
        if (c.A0 != 0) { c.S1 = 0;
            c.A0 = (uint)(short)m.ReadU16(c.S0 + 6);
            c.A1 = (uint)(short)m.ReadU16(c.S0 + 8);
            c.RA = 2148012612;
            Dispatcher.Call(c,m,2148019732);
            c.S1 = c.V0;
            c.V0 = m.ReadU16(c.S0 + 4);
            c.V1 = m.ReadU16(c.S0 + 16);
        } else
        {
            // Zero lookup: offset 4 gets 0, and offset 0 comes from the negations of halfwords 2
            // and 14.
            c.S1 = 0;
            c.V0 = m.ReadU16(c.S0 + 2);
            c.V1 = m.ReadU16(c.S0 + 14);
            c.V0 = 0 - c.V0;
            c.V1 = 0 - c.V1;
        }
        // The halfwords were read unsigned and possibly negated; shifting left by 16 and
        // arithmetic right by 16 makes them signed again, so 65436 becomes -100.
        c.A0 = c.V0 << 16;
        c.A0 = (uint)((int)c.A0 >> 16);
        c.A1 = c.V1 << 16;
        c.A1 = (uint)((int)c.A1 >> 16);
        c.RA = 2148012644;
        Dispatcher.Call(c,m,2148019732);
        m.WriteU16(c.S2,(ushort)c.V0);
        c.V0 = c.S2;
        m.WriteU16(c.V0 + 4,(ushort)c.S1);
        c.RA = m.ReadU32(c.SP+28);
        c.S2 = m.ReadU32(c.SP+24);
        c.S1 = m.ReadU32(c.SP+20);
        c.S0 = m.ReadU32(c.SP+16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Returns floor(sqrt(A0) × 2^A1) in V0, building the root two input bits per step. A3 holds
    /// the root, A2 twice the root, and V1 the remainder. A0 = 0 returns 0; a negative A0 uses 16
    /// steps.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func14_10(CpuContext c,IMemory m )
    {
        if (c.A0 != 0) { c.SP = c.SP - 8;
            if ((int)c.A0 < 0) { c.T0 = 16;
            } else
            {
                c.T0 = 16;
                // The step count comes from GTE register 31: T0 = (((31 − r31) & ~1) + 2) >> 1. If
                // r31 reads 27, T0 = (4 + 2) >> 1 = 3.
                Gte.Write(30,c.A0);
                c.V0 = 31;
                c.V1 = Gte.Read(31);
                c.V0 = c.V0 - c.V1;
                c.V1 = 4294967294;
                c.V0 = c.V0 & c.V1;
                c.V0 = c.V0 + 2;
                c.T0 = (uint)((int)c.V0 >> 1); }
            c.A3 = 0;
            c.A2 = c.A3;
            c.V1 = c.A3;
            c.V0 = 32;
            c.V0 = c.V0 - c.T0;
            c.V0 = c.V0 - c.T0;
            // Shifting left by 32 − 2 × T0 puts the leading bit pair at the top: 16 with T0 = 3
            // becomes 16 << 26 = 2^30.
            c.A0 = c.A0 << (int)((int)c.V0 & 31);
            c.T0 = c.T0 - 1;
            // Runs T0 times. For 16: step 1 takes pair 1, remainder 1 − 1 = 0, root 1. Steps 2 and
            // 3 take pairs of zeros, and 0 − 5 and 0 − 9 are negative, so the remainder is
            // restored each time. The root ends at 4.
            while (true) {
                c.A3 = c.A3 << 1;
                c.V0 = c.A0 >> 30;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 | c.V0;
                c.A2 = c.A2 << 1;
                c.V0 = c.A2 + 1;
                c.V1 = c.V1 - c.V0;
                if ((int)c.V1 >= 0) { c.A0 = c.A0 << 2;
                    c.A3 = c.A3 + 1;
                    c.A2 = c.A2 + 2;
                } else
                {
                    c.A0 = c.A0 << 2;
                    c.V1 = c.V1 + c.V0;
                }
                if (c.T0 == 0) { break; };
                c.T0 = c.T0 - 1;
                Irq.Poll(c,m);
            }
            c.T0 = c.T0 - 1;
            // A1 extra steps feed in zero pairs, each adding one fractional bit to the root. When
            // A1 is 0, they are skipped.
            c.T0 = c.A1;
            if (c.T0 == 0) { c.V0 = c.A3;
            } else
            {
                c.V0 = c.A3;
                c.T0 = c.T0 - 1;
                while (true) {
                    c.V1 = c.V1 << 2;
                    c.A2 = c.A2 << 1;
                    c.V0 = c.A2 + 1;
                    c.V1 = c.V1 - c.V0;
                    if ((int)c.V1 >= 0) { c.A3 = c.A3 << 1;
                        c.A3 = c.A3 + 1;
                        c.A2 = c.A2 + 2;
                    } else
                    {
                        c.A3 = c.A3 << 1;
                        c.V1 = c.V1 + c.V0;
                    }
                    if (c.T0 == 0) { break; };
                    c.T0 = c.T0 - 1;
                    Irq.Poll(c,m);
                }
                c.T0 = c.T0 - 1;
                c.T0 = c.T0 + 1;
                c.V0 = c.A3;
            }
        } else
        {
            c.SP = c.SP - 8;
            c.V0 = 0; }
        c.SP = c.SP + 8;
    }

    /// <summary>
    /// Fills nine halfwords at A0 (offsets 0 to 16) from the angles A1, A2 and A3. It uses a global
    /// table of signed halfwords, products scaled down by 4096, and two GTE commands. The caller's
    /// A0 comes back in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racegtarcade_func7010(CpuContext c,IMemory m )
    {
        c.V0 = c.A0;
        // Angles wrap to 0–4095 and become byte offsets: 5000 gives 904, then 1808.
        c.A1 = c.A1 & 4095;
        c.A1 = c.A1 << 1;
        c.A0 = 2148073472;
        c.A0 = c.A0 + 12624;
        c.A2 = c.A2 & 4095;
        c.A2 = c.A2 << 1;
        c.A2 = c.A2 + c.A0;
        c.A1 = c.A1 + c.A0;
        // Each angle reads two entries, at its offset and 2048 bytes (1024 entries) further on.
        c.T4 = (uint)(short)m.ReadU16(c.A2);
        c.T0 = (uint)(short)m.ReadU16(c.A1);
        c.T1 = 0 - c.T4;
        long a = (long)(int)c.T0 * (long)(int)c.T1;
        c.LO = (uint)a;
        c.HI = (uint)(a >> 32);
        c.T3 = (uint)(short)m.ReadU16(c.A1 + 2048);
        c.T2 = (uint)(short)m.ReadU16(c.A2 + 2048);
        c.V1 = c.LO;
        c.V1 = (uint)((int)c.V1 >> 12);
        long b = (long)(int)c.T3 * (long)(int)c.T1;
        c.LO = (uint)b;
        c.HI = (uint)(b >> 32);
        c.A3 = c.A3 & 4095;
        c.A3 = c.A3 << 1;
        c.A3 = c.A3 + c.A0;
        c.A0 = (uint)(short)m.ReadU16(c.A3);
        c.T1 = (uint)(short)m.ReadU16(c.A3 + 2048);
        c.A1 = c.LO;
        c.A1 = (uint)((int)c.A1 >> 12);
        c.V1 = c.V1 & 65535;
        long e = (long)(int)c.T0 * (long)(int)c.T2;
        c.LO = (uint)e;
        c.HI = (uint)(e >> 32);
        c.A2 = c.T2 << 16;
        c.T0 = 0 - c.T0;
        c.A3 = c.T1 & 65535;
        // GTE control registers 0 to 4 and data registers 0 and 1 are loaded before the first
        // command, which yields halfwords 0, 6 and 12.
        Gte.WriteControl(0, c.T3);
        Gte.WriteControl(1, c.V1);
        Gte.WriteControl(2, c.A2);
        Gte.WriteControl(3, c.T0);
        Gte.WriteControl(4, c.A1);
        Gte.Write(0, c.A3);
        Gte.Write(1, c.A0);
        c.A0 = 0 - c.A0;
        c.A0 = c.A0 & 65535;
        Gte.Execute(1246257170);
        // Data registers 2 and 3 are written only after the first command, for the second one,
        // which yields halfwords 2, 8 and 14.
        Gte.Write(2, c.A0);
        Gte.Write(3, c.T1);
        // LO still holds T0 × T2 from before the GTE steps; shifted right by 12, it goes to
        // halfword 4.
        c.V1 = c.LO;
        c.V1 = (uint)((int)c.V1 >> 12);
        m.WriteU16(c.V0 + 4,(ushort)c.V1);
        long f = (long)(int)c.T3 * (long)(int)c.T2;
        c.LO = (uint)f;
        c.HI = (uint)(f >> 32);
        c.V1 = Gte.Read(9);
        c.A0 = Gte.Read(10);
        c.A1 = Gte.Read(11);
        m.WriteU16(c.V0,(ushort)c.V1);
        m.WriteU16(c.V0 + 6,(ushort)c.A0);
        Gte.Execute(1246289938);
        m.WriteU16(c.V0 + 12,(ushort)c.A1);
        // Halfword 10 is the raw table entry for angle A2; halfword 16 is (T3 × T2) >> 12.
        m.WriteU16(c.V0 + 10,(ushort)c.T4);
        c.V1 = c.LO;
        c.V1 = (uint)((int)c.V1 >> 12);
        m.WriteU16(c.V0 + 16,(ushort)c.V1);
        c.V1 = Gte.Read(9);
        c.A0 = Gte.Read(10);
        c.A1 = Gte.Read(11);
        m.WriteU16(c.V0 + 2,(ushort)c.V1);
        m.WriteU16(c.V0 + 8,(ushort)c.A0);
        m.WriteU16(c.V0 + 14,(ushort)c.A1);
    }

}
