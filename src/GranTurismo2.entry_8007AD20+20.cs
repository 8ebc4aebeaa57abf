/*
 * Runs a batch of translated routines for a MIPS-style CPU model, each of which works on the
 * registers in the shared CpuContext and on guest memory through IMemory. Calls to other guest
 * routines go only through Dispatcher.Call with a guest address and RA set first, and routines
 * that make calls keep RA and any S registers they use in their own stack frame. Several routines
 * fill a nine-halfword block on the stack and pass it as A2 to the same dispatched routine, with
 * the target as A0 and A1. The block holds either fixed values or two entries of a halfword table.
 * Others walk tables made of a count word followed by 8-byte entries, copy or fill 32-byte blocks,
 * send values through the Gte unit, or save and restore register state through SetJmp. Both loops
 * call Irq.Poll once per pass.
 */
using System.Runtime.CompilerServices;
using GT2Port;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>
    /// Builds a 28712-byte frame, leaves A0 to A2 as the caller set them and points A3 at SP+32. It
    /// puts 8, the address SP+16416 and 12288 in the slots at SP+16, SP+20 and SP+24, where the o32
    /// convention places the fifth to seventh arguments. The frame splits cleanly: SP+32 to
    /// SP+16416 is 16384 bytes, and SP+16416 up to the saved RA at SP+28704 is exactly 12288 bytes,
    /// the size passed with that address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007AD20(CpuContext c, IMemory m) {
        c.SP = c.SP - 28712u;
        c.V0 = 8u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.V0 = c.SP + 16416u;
        m.WriteU32(c.SP + 20u, c.V0);
        c.V0 = 12288u;
        c.A3 = c.SP + 32u;
        m.WriteU32(c.SP + 28704u, c.RA);
        m.WriteU32(c.SP + 24u, c.V0);
        c.RA = 2147986760;
        Dispatcher.Call(c, m, 2147986428);
        c.RA = m.ReadU32(c.SP + 28704u);
        c.SP = c.SP + 28712u;
    }







    /// <summary>
    /// Lets the PreHook for SetJmp.SaveJmp run first; when Run returns false, the MIPS body below
    /// is skipped.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_saveregisters(CpuContext c, IMemory m) {
        if (!PreHook.Run(SetJmp.SaveJmp, c, m))
            return;
        gt2_main_saveregisters_Impl(c, m);
    }

    /// <summary>
    /// Stores twelve words at A0, in this order: RA, SP, FP, S0 to S7 and GP, at offsets 0 to 44.
    /// The buffer therefore needs 48 bytes. V0 is set to 0 as the direct return value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_saveregisters_Impl(CpuContext c, IMemory m) {
        m.WriteU32(c.A0, c.RA);
        m.WriteU32(c.A0 + 4u, c.SP);
        m.WriteU32(c.A0 + 8u, c.FP);
        m.WriteU32(c.A0 + 12u, c.S0);
        m.WriteU32(c.A0 + 16u, c.S1);
        m.WriteU32(c.A0 + 20u, c.S2);
        m.WriteU32(c.A0 + 24u, c.S3);
        m.WriteU32(c.A0 + 28u, c.S4);
        m.WriteU32(c.A0 + 32u, c.S5);
        m.WriteU32(c.A0 + 36u, c.S6);
        m.WriteU32(c.A0 + 40u, c.S7);
        m.WriteU32(c.A0 + 44u, c.GP);
        c.V0 = 0u;
    }

    /// <summary>
    /// Runs no MIPS body; the whole effect comes from SetJmp.LongJmp given the current context and
    /// memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task201_reload_regs(CpuContext c, IMemory m) {
        SetJmp.LongJmp(c, m);
    }
    /// <summary>
    /// Treats A0 as a count word followed by that many 8-byte entries, and replaces the first word
    /// of each entry with the square of that word shifted right by 14. The end pointer is A0 + 4 +
    /// count * 8, so a count of 0 touches nothing. The shift is logical: 65536 becomes 4 and then
    /// 16, while 0xFFFFC000 becomes 262143, whose square overflows and keeps only the low 32 bits.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racegtarcade_func20(CpuContext c, IMemory m) {
        c.V0 = m.ReadU32(c.A0);
        c.V1 = c.A0 + 4u;
        c.V0 = c.V0 << 3;
        c.A0 = c.V1 + c.V0;
        while(true) {
            if(c.V1 == c.A0) {
                break;
            }
            c.V0 = m.ReadU32(c.V1);
            c.V0 = c.V0 >> 14;
            // LO takes the low word of the signed 64-bit product and HI the high word, as the
            // multiply unit does; only LO is stored.
            long r_15 = ((long)((int)c.V0) * (long)((int)c.V0));
            c.LO = (uint)(r_15);
            c.HI = (uint)(r_15 >> 32);
            c.V0 = c.LO;
            m.WriteU32(c.V1, c.V0);
            c.V1 = c.V1 + 8u;
            Irq.Poll(c, m);
        }
    }
    /// <summary>
    /// Writes one slot of the same count-plus-entries layout. When A1 is below the count in a
    /// signed compare, the word at A0 + 4 + A1 * 8 gets the square of A2 shifted arithmetically
    /// right by 14. Either way V0 returns A2 &gt;&gt; 14. For A2 = 163840 the shift gives 10 and
    /// the stored word is 100. Unlike the loop above, this shift keeps the sign, so a negative A2
    /// still squares to a positive value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task12(CpuContext c, IMemory m) {
        c.V0 = m.ReadU32(c.A0);
        c.V0 = ((int)c.A1 < (int)c.V0) ? 1u : 0u;
        if(c.V0 == 0u) {
            c.V0 = ((uint)((int)c.A2 >> 14));
            return;
        }
        c.V0 = ((uint)((int)c.A2 >> 14));
        long r_3 = ((long)((int)c.V0) * (long)((int)c.V0));
        c.LO = (uint)(r_3);
        c.HI = (uint)(r_3 >> 32);
        c.V0 = c.A1 << 3;
        c.V0 = c.A0 + c.V0;
        c.V1 = c.LO;
        m.WriteU32(c.V0 + 4u, c.V1);
    }
    /// <summary>
    /// Shifts each of the three words at A1 arithmetically right by 14 and sends them to Gte
    /// registers 9 to 11. It then runs one Gte command and adds the three values read back from
    /// registers 25 to 27. The sum is multiplied by A2 and shifted right by 12, and the low 32 bits
    /// of that are multiplied by A2 again and shifted by 12, leaving a 64-bit result in V1:V0. With
    /// a sum of 4096 and A2 = 4096, both steps give 4096, so V0 is 4096 and V1 is 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racegtarcade_func74(CpuContext c, IMemory m) {
        c.SP = c.SP - 8u;
        c.V0 = m.ReadU32(c.A1);
        c.V1 = m.ReadU32(c.A1 + 8u);
        c.A0 = ((uint)((int)c.V0 >> 14));
        c.V0 = m.ReadU32(c.A1 + 4u);
        c.V1 = ((uint)((int)c.V1 >> 14));
        c.V0 = ((uint)((int)c.V0 >> 14));
        Gte.Write(9, c.A0);
        Gte.Write(10, c.V0);
        Gte.Write(11, c.V1);
        Gte.Execute(1252000808u);
        c.A0 = Gte.Read(25);
        c.V0 = Gte.Read(26);
        c.V1 = Gte.Read(27);
        c.V0 = c.A0 + c.V0;
        c.V0 = c.V0 + c.V1;
        long r_1 = ((long)((int)c.V0) * (long)((int)c.A2));
        c.LO = (uint)(r_1);
        c.HI = (uint)(r_1 >> 32);
        // A3 holds the sign of A2, either 0 or all ones, and A1 is 0. Together they turn the three
        // 32-bit multiplies below into one 64-bit product of the zero-extended low word and the
        // sign-extended A2. The A0 × A3 term subtracts A0 from the high word when A2 is negative.
        c.A3 = ((uint)((int)c.A2 >> 31));
        c.T3 = c.HI;
        c.T2 = c.LO;
        m.WriteU32(c.SP, c.T2);
        m.WriteU32(c.SP + 4u, c.T3);
        // Shifts the 64-bit T3:T2 right by 12: the low result takes T2's upper 20 bits and T3's
        // lower 12 bits. The high word computed next is dropped, since A1 is then set to 0.
        c.V0 = c.T2 >> 12;
        c.T0 = c.T3 << 20;
        c.V0 = c.V0 | c.T0;
        c.V1 = ((uint)((int)c.T3 >> 12));
        c.A0 = c.V0;
        c.A1 = 0u;
        ulong r_7 = ((ulong)(c.A0) * (ulong)(c.A2));
        c.LO = (uint)(r_7);
        c.HI = (uint)(r_7 >> 32);
        c.V1 = c.HI;
        c.V0 = c.LO;
        long r_9 = ((long)((int)c.A0) * (long)((int)c.A3));
        c.LO = (uint)(r_9);
        c.HI = (uint)(r_9 >> 32);
        c.T0 = c.LO;
        long r_11 = ((long)((int)c.A2) * (long)((int)c.A1));
        c.LO = (uint)(r_11);
        c.HI = (uint)(r_11 >> 32);
        c.V1 = c.V1 + c.T0;
        c.A0 = c.LO;
        c.V1 = c.V1 + c.A0;
        c.V0 = c.V0 >> 12;
        c.A0 = c.V1 << 20;
        c.V0 = c.V0 | c.A0;
        c.V1 = ((uint)((int)c.V1 >> 12));
        c.SP = c.SP + 8u;
    }
    /// <summary>
    /// Searches the count-plus-entries table at A0 for the first entry whose first word is greater
    /// than A1, compared unsigned. V0 returns that entry's index, or 0xFFFFFFFF when no entry
    /// qualifies, and a count of 0 returns it at once. V1 starts one entry before the table, so V1
    /// + 20 is the next entry's first word, which A3 loads one step ahead. For keys 10, 20, 30 and
    /// A1 = 15, the second pass breaks and the index is 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racegtarcade_func75(CpuContext c, IMemory m) {
        c.V1 = c.A0 - 8u;
        c.A3 = m.ReadU32(c.A0 + 4u);
        c.A2 = m.ReadU32(c.A0);
        while(true) {
            c.V0 = c.A3;
            c.A3 = m.ReadU32(c.V1 + 20u);
            if(c.A2 == 0u) {
                c.V0 = (c.A1 < c.V0) ? 1u : 0u;
                c.V0 = uint.MaxValue;
                return;
            }
            c.V0 = (c.A1 < c.V0) ? 1u : 0u;
            c.A2 = c.A2 - 1u;
            if(c.V0 != 0u) {
                break;
            }
            c.V1 = c.V1 + 8u;
            Irq.Poll(c, m);
        }
        // At the break, V1 = A0 - 8 + 8 * index, so adding 8 and shifting the distance from A0
        // right by 3 yields the index.
        c.V1 = c.V1 + 8u;
        c.V0 = c.V1 - c.A0;
        c.V0 = ((uint)((int)c.V0 >> 3));
    }
    /// <summary>
    /// Calls three guest routines in order, and the first and last share one address. No argument
    /// registers are set here, so each call sees whatever the caller or the previous call left in
    /// them. Only RA is saved, in a 24-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task0702(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.RA = 2147987264;
        Dispatcher.Call(c, m, 2148016572);
        c.RA = 2147987272;
        Dispatcher.Call(c, m, 2147992336);
        c.RA = 2147987280;
        Dispatcher.Call(c, m, 2148016572);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Fills 32 bytes at A0: the words at offsets 0, 8 and 16 get 4096 and the other five words get
    /// 0. V0 returns A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racegtarcade_func3(CpuContext c, IMemory m) {
        c.V0 = c.A0;
        c.V1 = 4096u;
        m.WriteU32(c.V0, c.V1);
        m.WriteU32(c.V0 + 4u, 0u);
        m.WriteU32(c.V0 + 8u, c.V1);
        m.WriteU32(c.V0 + 12u, 0u);
        m.WriteU32(c.V0 + 16u, c.V1);
        m.WriteU32(c.V0 + 20u, 0u);
        m.WriteU32(c.V0 + 24u, 0u);
        m.WriteU32(c.V0 + 28u, 0u);
    }
    /// <summary>
    /// Calls 2148012916 on the block at A0, then zeroes the words at offsets 20, 24 and 28 and
    /// returns the block in V0. S0 carries A0 across the call because argument registers need not
    /// survive it, and S0 itself is saved and restored in the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racegtarcade_func701(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 20u, c.RA);
        c.S0 = c.A0;
        c.RA = 2147987360;
        Dispatcher.Call(c, m, 2148012916);
        c.V0 = c.S0;
        m.WriteU32(c.V0 + 20u, 0u);
        m.WriteU32(c.V0 + 24u, 0u);
        m.WriteU32(c.V0 + 28u, 0u);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Copies the 32 bytes at A1 to A0 as eight words, reading four and then writing four at a
    /// time, and returns A0 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_funcE(CpuContext c, IMemory m) {
        c.V0 = c.A0;
        c.V1 = m.ReadU32(c.A1);
        c.A2 = m.ReadU32(c.A1 + 4u);
        c.A3 = m.ReadU32(c.A1 + 8u);
        c.T0 = m.ReadU32(c.A1 + 12u);
        m.WriteU32(c.V0, c.V1);
        m.WriteU32(c.V0 + 4u, c.A2);
        m.WriteU32(c.V0 + 8u, c.A3);
        m.WriteU32(c.V0 + 12u, c.T0);
        c.V1 = m.ReadU32(c.A1 + 16u);
        c.A2 = m.ReadU32(c.A1 + 20u);
        c.A3 = m.ReadU32(c.A1 + 24u);
        c.T0 = m.ReadU32(c.A1 + 28u);
        m.WriteU32(c.V0 + 16u, c.V1);
        m.WriteU32(c.V0 + 20u, c.A2);
        m.WriteU32(c.V0 + 24u, c.A3);
        m.WriteU32(c.V0 + 28u, c.T0);
    }
    /// <summary>
    /// Keeps the destination A0 in S0 and the source A1 in S1. It first calls 2147987536 with A0
    /// unchanged and A1 pointing 20 bytes into the source. It then calls 2147989908 with the
    /// destination as both A0 and A1 and the source as A2, and V0 returns the destination.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcaderace_funcA(CpuContext c, IMemory m) {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 24u, c.RA);
        c.A1 = c.S1 + 20u;
        c.RA = 2147987496;
        Dispatcher.Call(c, m, 2147987536);
        c.A0 = c.S0;
        c.A1 = c.S0;
        c.A2 = c.S1;
        c.RA = 2147987512;
        Dispatcher.Call(c, m, 2147989908);
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// Calls 2148016652 with A0 and A3 both set to A0 + 20, A1 set to the block at A0 and A2 set to
    /// the caller's A1, then returns the block in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racegtarcade_func4(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        c.A2 = c.A1;
        c.A0 = c.S0 + 20u;
        c.A1 = c.S0;
        m.WriteU32(c.SP + 20u, c.RA);
        c.A3 = c.A0;
        c.RA = 2147987572;
        Dispatcher.Call(c, m, 2148016652);
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Fills a local area at SP+16 through 2148012916, the routine
    /// gt2_main_shared_racegtarcade_func701 also calls. It then calls 2147989908 with the block at
    /// A0 as both A0 and A1 and the local area as A2, and V0 returns the block.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func3D(CpuContext c, IMemory m) {
        c.SP = c.SP - 48u;
        m.WriteU32(c.SP + 40u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 44u, c.RA);
        c.A0 = c.SP + 16u;
        c.RA = 2147987616;
        Dispatcher.Call(c, m, 2148012916);
        c.A0 = c.S0;
        c.A1 = c.S0;
        c.A2 = c.SP + 16u;
        c.RA = 2147987632;
        Dispatcher.Call(c, m, 2147989908);
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 44u);
        c.S0 = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 48u;
    }
    /// <summary>
    /// Reads two signed halfwords from the table at 2148073472 + 12624. A0 gets the entry at index
    /// (A1 &amp; 4095) + 1024 and V1 the entry at index A1 &amp; 4095, so the indexes span 0 to
    /// 5119; A1 = 5000 reads entries 1928 and 904. Read as three rows of three halfwords, the block
    /// at SP+16 becomes 4096, 0, 0; 0, A0, -V1; 0, V1, A0. It is passed to 2147989908 as described
    /// above.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racegtarcade_func9(CpuContext c, IMemory m) {
        c.SP = c.SP - 48u;
        m.WriteU32(c.SP + 40u, c.S0);
        c.S0 = c.A0;
        c.V1 = 2148073472u;
        c.V1 = c.V1 + 12624u;
        c.A1 = c.A1 & 4095u;
        c.V0 = c.A1 + 1024u;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.V1;
        c.A1 = c.A1 << 1;
        c.A1 = c.A1 + c.V1;
        m.WriteU32(c.SP + 44u, c.RA);
        c.A0 = (uint)((short)(m.ReadU16(c.V0)));
        c.V0 = 4096u;
        c.V1 = (uint)((short)(m.ReadU16(c.A1)));
        c.A1 = c.S0;
        c.A2 = c.SP + 16u;
        m.WriteU16(c.SP + 16u, (ushort)c.V0);
        m.WriteU16(c.SP + 18u, (ushort)0);
        m.WriteU16(c.SP + 20u, (ushort)0);
        m.WriteU16(c.SP + 22u, (ushort)0);
        m.WriteU16(c.SP + 28u, (ushort)0);
        c.V0 = 0u - c.V1;
        m.WriteU16(c.SP + 24u, (ushort)c.A0);
        m.WriteU16(c.SP + 32u, (ushort)c.A0);
        c.A0 = c.S0;
        m.WriteU16(c.SP + 26u, (ushort)c.V0);
        m.WriteU16(c.SP + 30u, (ushort)c.V1);
        c.RA = 2147987768;
        Dispatcher.Call(c, m, 2147989908);
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 44u);
        c.S0 = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 48u;
    }
    /// <summary>
    /// Uses the same table lookup as the previous routine, but 4096 sits in the middle of the
    /// block: A0, 0, V1; 0, 4096, 0; -V1, 0, A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racegtarcade_funcA(CpuContext c, IMemory m) {
        c.SP = c.SP - 48u;
        m.WriteU32(c.SP + 40u, c.S0);
        c.S0 = c.A0;
        c.V1 = 2148073472u;
        c.V1 = c.V1 + 12624u;
        c.A1 = c.A1 & 4095u;
        c.V0 = c.A1 + 1024u;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.V1;
        c.A1 = c.A1 << 1;
        c.A1 = c.A1 + c.V1;
        m.WriteU32(c.SP + 44u, c.RA);
        c.A0 = (uint)((short)(m.ReadU16(c.V0)));
        c.V0 = 4096u;
        c.V1 = (uint)((short)(m.ReadU16(c.A1)));
        c.A1 = c.S0;
        c.A2 = c.SP + 16u;
        m.WriteU16(c.SP + 18u, (ushort)0);
        m.WriteU16(c.SP + 22u, (ushort)0);
        m.WriteU16(c.SP + 24u, (ushort)c.V0);
        m.WriteU16(c.SP + 26u, (ushort)0);
        m.WriteU16(c.SP + 30u, (ushort)0);
        m.WriteU16(c.SP + 20u, (ushort)c.V1);
        c.V1 = 0u - c.V1;
        m.WriteU16(c.SP + 16u, (ushort)c.A0);
        m.WriteU16(c.SP + 32u, (ushort)c.A0);
        c.A0 = c.S0;
        m.WriteU16(c.SP + 28u, (ushort)c.V1);
        c.RA = 2147987904;
        Dispatcher.Call(c, m, 2147989908);
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 44u);
        c.S0 = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 48u;
    }
    /// <summary>
    /// Uses the same lookup again, with 4096 in the last halfword: A0, -V1, 0; V1, A0, 0; 0, 0,
    /// 4096.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcaderace_func14(CpuContext c, IMemory m) {
        c.SP = c.SP - 48u;
        m.WriteU32(c.SP + 40u, c.S0);
        c.S0 = c.A0;
        c.V1 = 2148073472u;
        c.V1 = c.V1 + 12624u;
        c.A1 = c.A1 & 4095u;
        c.V0 = c.A1 + 1024u;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.V1;
        c.A1 = c.A1 << 1;
        c.A1 = c.A1 + c.V1;
        m.WriteU32(c.SP + 44u, c.RA);
        c.A0 = (uint)((short)(m.ReadU16(c.V0)));
        c.V0 = 4096u;
        c.V1 = (uint)((short)(m.ReadU16(c.A1)));
        c.A1 = c.S0;
        c.A2 = c.SP + 16u;
        m.WriteU16(c.SP + 20u, (ushort)0);
        m.WriteU16(c.SP + 26u, (ushort)0);
        m.WriteU16(c.SP + 28u, (ushort)0);
        m.WriteU16(c.SP + 30u, (ushort)0);
        m.WriteU16(c.SP + 32u, (ushort)c.V0);
        c.V0 = 0u - c.V1;
        m.WriteU16(c.SP + 16u, (ushort)c.A0);
        m.WriteU16(c.SP + 24u, (ushort)c.A0);
        c.A0 = c.S0;
        m.WriteU16(c.SP + 18u, (ushort)c.V0);
        m.WriteU16(c.SP + 22u, (ushort)c.V1);
        c.RA = 2147988040;
        Dispatcher.Call(c, m, 2147989908);
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 44u);
        c.S0 = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 48u;
    }
    /// <summary>
    /// Places the low halfwords of A1, A2 and A3 on the diagonal of the nine-halfword block, with
    /// zeros elsewhere, and passes it to 2147989908 as the routines above do. When all three equal
    /// 4096, the block is not built and the call is skipped, and V0 returns the target at once.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func3F(CpuContext c, IMemory m) {
        c.SP = c.SP - 48u;
        m.WriteU32(c.SP + 40u, c.S0);
        c.S0 = c.A0;
        if(c.A1 != c.A2) {
            m.WriteU32(c.SP + 44u, c.RA);
        }
        else {
            m.WriteU32(c.SP + 44u, c.RA);
            if(c.A2 != c.A3) {
                c.A0 = c.S0;
            }
            else {
                c.A0 = c.S0;
                c.V0 = 4096u;
                if(c.A3 == c.V0) {
                    c.V0 = c.S0;
                    c.RA = m.ReadU32(c.SP + 44u);
                    c.S0 = m.ReadU32(c.SP + 40u);
                    c.SP = c.SP + 48u;
                    return;
                }
                c.V0 = c.S0;
            }
        }
        c.A0 = c.S0;
        m.WriteU16(c.SP + 16u, (ushort)c.A1);
        c.A1 = c.S0;
        m.WriteU16(c.SP + 24u, (ushort)c.A2);
        c.A2 = c.SP + 16u;
        m.WriteU16(c.SP + 18u, (ushort)0);
        m.WriteU16(c.SP + 20u, (ushort)0);
        m.WriteU16(c.SP + 22u, (ushort)0);
        m.WriteU16(c.SP + 26u, (ushort)0);
        m.WriteU16(c.SP + 28u, (ushort)0);
        m.WriteU16(c.SP + 30u, (ushort)0);
        m.WriteU16(c.SP + 32u, (ushort)c.A3);
        c.RA = 2147988152;
        Dispatcher.Call(c, m, 2147989908);
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 44u);
        c.S0 = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 48u;
    }
    /// <summary>
    /// Takes the words at offsets 20, 24 and 28 of A0, makes each non-negative, adds A1 to each and
    /// ORs the three sums; words 3, -5 and 0 with A1 = 0 give 7. The result goes to Gte register
    /// 30, and V0 returns 31 minus Gte register 31.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racegtarcade_func730(CpuContext c, IMemory m) {
        c.V1 = m.ReadU32(c.A0 + 20u);
        c.V0 = m.ReadU32(c.A0 + 24u);
        c.A0 = m.ReadU32(c.A0 + 28u);
        if((int)c.V1 < 0) {
            c.V1 = 0u - c.V1;
        }
        if((int)c.V0 >= 0) {
            c.V1 = c.V1 + c.A1;
        }
        else {
            c.V1 = c.V1 + c.A1;
            c.V0 = 0u - c.V0;
        }
        c.V0 = c.V0 + c.A1;
        if((int)c.A0 >= 0) {
            c.V1 = c.V1 | c.V0;
        }
        else {
            c.V1 = c.V1 | c.V0;
            c.A0 = 0u - c.A0;
        }
        c.V0 = c.A0 + c.A1;
        c.V1 = c.V1 | c.V0;
        Gte.Write(30, c.V1);
        c.V1 = 31u;
        c.V0 = Gte.Read(31);
        c.V0 = c.V1 - c.V0;
    }
    /// <summary>
    /// Takes two more arguments from the caller's stack, T1 at SP+16 and T0 at SP+20, since this
    /// routine has no frame of its own. It halves A1 + A2 and T1 + A3 with an arithmetic shift,
    /// multiplies each by 4096 and divides by T0. It stores the two quotients at offsets 144 and
    /// 146 of A0, and A2 - A1, A3 - T1 and T0 at 148 to 152, all as halfwords. For A1 = 10, A2 =
    /// 30, T1 = 0, A3 = 8 and T0 = 4096, offsets 144 to 152 get 20, 4, 20, 8 and 4096.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racegtarcade_funcB(CpuContext c, IMemory m) {
        c.V1 = c.A1 + c.A2;
        c.V1 = ((uint)((int)c.V1 >> 1));
        c.T0 = m.ReadU32(c.SP + 20u);
        c.V1 = c.V1 << 12;
        // A divisor of 0 skips the division, so LO keeps whatever it held before. The int.MinValue
        // / -1 case is set by hand because C# integer division throws OverflowException there.
        if(c.T0 != 0u) {
            if (c.V1 == 0x80000000u && c.T0 == 0xFFFFFFFFu) {
                c.LO = 0x80000000u;
                c.HI = 0;
            } else {
                c.LO = ((uint)((int)c.V1 / (int)c.T0));
                c.HI = ((uint)((int)c.V1 % (int)c.T0));
            }
        }
        c.V1 = c.LO;
        c.T1 = m.ReadU32(c.SP + 16u);
        c.V0 = c.T1 + c.A3;
        c.V0 = ((uint)((int)c.V0 >> 1));
        c.V0 = c.V0 << 12;
        if(c.T0 != 0u) {
            if (c.V0 == 0x80000000u && c.T0 == 0xFFFFFFFFu) {
                c.LO = 0x80000000u;
                c.HI = 0;
            } else {
                c.LO = ((uint)((int)c.V0 / (int)c.T0));
                c.HI = ((uint)((int)c.V0 % (int)c.T0));
            }
        }
        c.V0 = c.LO;
        c.A2 = c.A2 - c.A1;
        m.WriteU16(c.A0 + 148u, (ushort)c.A2);
        c.A3 = c.A3 - c.T1;
        m.WriteU16(c.A0 + 150u, (ushort)c.A3);
        m.WriteU16(c.A0 + 152u, (ushort)c.T0);
        m.WriteU16(c.A0 + 144u, (ushort)c.V1);
        m.WriteU16(c.A0 + 146u, (ushort)c.V0);
    }
}
