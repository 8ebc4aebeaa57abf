/*
 * Translated MIPS routines that work directly on CpuContext registers and IMemory, taking
 * arguments in A0–A3 and leaving results in V0. Routines that call others push a small frame on
 * SP, save RA and any S registers they reuse, set RA to the return address and jump through
 * Dispatcher.Call by target address. Loops call Irq.Poll on each pass so pending interrupts are
 * serviced during long scans. The routines share no state except guest memory and the registers
 * passed between them.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Copies four halfwords at A0+24..30 into two 8-byte records: A1 gets the pair from 24 and 26,
    /// A2 the pair from 28 and 30; both records get 3072 at offset 4 and 122 at offset 6.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcadegtrace_funcA(CpuContext c, IMemory m)
    {
        c.V0 = (uint)m.ReadU16((c.A0 + 24u));
        c.A3 = 3072u;
        m.WriteU16((c.A1 + 0u), (ushort)c.V0);
        c.V0 = (uint)m.ReadU16((c.A0 + 26u));
        c.V1 = 122u;
        m.WriteU16((c.A1 + 4u), (ushort)c.A3);
        m.WriteU16((c.A1 + 6u), (ushort)c.V1);
        m.WriteU16((c.A1 + 2u), (ushort)c.V0);
        c.V0 = (uint)m.ReadU16((c.A0 + 28u));
        m.WriteU16((c.A2 + 0u), (ushort)c.V0);
        c.V0 = (uint)m.ReadU16((c.A0 + 30u));
        m.WriteU16((c.A2 + 4u), (ushort)c.A3);
        m.WriteU16((c.A2 + 6u), (ushort)c.V1);
        m.WriteU16((c.A2 + 2u), (ushort)c.V0);
    }
    /// <summary>
    /// Returns in V0 the signed difference of halfwords at A0+24 and A0+34, times 16; for example
    /// 100 and 40 give 960.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcadegtrace_func2(CpuContext c, IMemory m)
    {
        c.V0 = (uint)(short)m.ReadU16((c.A0 + 24u));
        c.V1 = (uint)(short)m.ReadU16((c.A0 + 34u));
        c.V0 = (uint)((int)c.V0 - (int)c.V1);
        c.V0 = c.V0 << 4;
    }
    /// <summary>
    /// Spreads three 5-bit fields of A2 (bits 0-4, 5-9, 10-14) into bits 3-7, 11-15 and 19-23, so
    /// 0x7FFF becomes 0xF8F8F8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcadegtrace_func3(CpuContext c, IMemory m)
    {
        c.V0 = c.A2 & 31u;
        c.V0 = c.V0 << 3;
        c.V1 = c.A2 & 992u;
        c.A2 = c.A2 & 31744u;
        // The word is stored at A0 + 4*A1 + 8, so A1 acts as a word index.
        c.A1 = c.A1 << 2;
        c.A0 = (uint)((int)c.A0 + (int)c.A1);
        c.V1 = c.V1 << 6;
        c.V0 = c.V0 | c.V1;
        c.A2 = c.A2 << 9;
        c.V0 = c.V0 | c.A2;
        m.WriteU32((c.A0 + 8u), c.V0);
    }
    /// <summary>
    /// Calls 0x8005D92C with the incoming A0, then 0x8006101C with the incoming A1 and A2 as its
    /// arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_funcF(CpuContext c, IMemory m)
    {
        c.SP = (uint)((int)c.SP - 32);
        m.WriteU32((c.SP + 16u), c.S0);
        // A1 and A2 are kept in S0 and S1 because the first call may overwrite argument registers.
        c.S0 = c.A1;
        m.WriteU32((c.SP + 20u), c.S1);
        m.WriteU32((c.SP + 24u), c.RA);
        c.S1 = c.A2;
        c.RA = 0x800615A8u;
        Dispatcher.Call(c, m, 0x8005D92C);
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.RA = 0x800615B4u;
        Dispatcher.Call(c, m, 0x8006101C);
        c.RA = m.ReadU32((c.SP + 24u));
        c.S1 = m.ReadU32((c.SP + 20u));
        c.S0 = m.ReadU32((c.SP + 16u));
        c.SP = (uint)((int)c.SP + 32);
    }
    /// <summary>
    /// Calls 0x8005D92C with A0 advanced by one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func_10(CpuContext c, IMemory m)
    {
        c.SP = (uint)((int)c.SP - 24);
        m.WriteU32((c.SP + 16u), c.RA);
        c.A0 = (uint)((int)c.A0 + 1);
        c.RA = 0x800615D8u;
        Dispatcher.Call(c, m, 0x8005D92C);
        c.RA = m.ReadU32((c.SP + 16u));
        c.SP = (uint)((int)c.SP + 24);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_gt_race_func7(CpuContext c, IMemory m)
    {
        c.SP = (uint)((int)c.SP - 24);
        m.WriteU32((c.SP + 16u), c.S0);
        c.S0 = c.A1;
        // The mask 0xFFFFE0FF clears bits 8-12 of A0 before the zero test.
        c.V0 = 4294959359u;
        c.A0 = c.A0 & c.V0;
        // With no other bits set, neither call is made and V0 is 0.
        if (c.A0 == 0)
        {
            m.WriteU32((c.SP + 20u), c.RA);
            c.V0 = 0u;
        }
        else
        {
            m.WriteU32((c.SP + 20u), c.RA);
            c.RA = 0x8006160Cu;
            Dispatcher.Call(c, m, 0x80060D74);
            // The result of 0x80060D74 becomes the first argument of 0x8005D908, with the saved A1
            // as the second; V0 is then 1.
            c.A0 = c.V0;
            c.A1 = c.S0;
            c.RA = 0x80061618u;
            Dispatcher.Call(c, m, 0x8005D908);
            c.V0 = 1u;
        }
        c.RA = m.ReadU32((c.SP + 20u));
        c.S0 = m.ReadU32((c.SP + 16u));
        c.SP = (uint)((int)c.SP + 24);
    }
    /// <summary>
    /// Looks up character A1 case-insensitively in a table of bytes at A0+2 whose length is the
    /// halfword at A0, returning the index of the first match.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func_11(CpuContext c, IMemory m)
    {
        c.V0 = (uint)((int)c.A1 - 65);
        c.V0 = (c.V0 < 26u) ? 1u : 0u;
        if (c.V0 == 0)
        {
            c.A2 = 0u;
        }
        else
        {
            c.A2 = 0u;
            // Uppercase ASCII is folded to lowercase by adding 32; the table bytes get the same
            // treatment.
            c.A1 = (uint)((int)c.A1 + 32);
        }
        c.A3 = (uint)m.ReadU16((c.A0 + 0u));
        while (true)
        {
            c.V0 = ((int)c.A2 < (int)c.A3) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = (uint)((int)c.A0 + (int)c.A2);
                break;
            }
            c.V0 = (uint)((int)c.A0 + (int)c.A2);
            c.V1 = (uint)(sbyte)m.ReadU8((c.V0 + 2u));
            c.V0 = (uint)((int)c.V1 - 65);
            c.V0 = (c.V0 < 26u) ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.V1 = (uint)((int)c.V1 + 32);
            }
            if (c.V1 == c.A1)
            {
                c.V0 = c.A2;
                return;
            }
            c.V0 = c.A2;
            c.A2 = (uint)((int)c.A2 + 1);
            Irq.Poll(c, m);
        }
        // With no match, V0 is the folded character modulo the length: 'Z' becomes 122, and with
        // length 10 the result is 2.
        c.V1 = (uint)m.ReadU16((c.A0 + 0u));
        // For a zero length no division happens and V0 takes whatever HI held.
        if (c.V1 != 0)
        {
            c.LO = c.A1 / c.V1;
            c.HI = c.A1 % c.V1;
        }
        c.V0 = c.HI;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_alphanumeric_func0_caller0(CpuContext c, IMemory m)
    {
        c.SP = (uint)((int)c.SP - 24);
        c.A1 = 0x801D0000u;
        m.WriteU32((c.SP + 16u), c.RA);
        // Together these form 0x801C946C, passed as A1 to 0x800608E8 with A0 unchanged.
        c.A1 = (uint)((int)c.A1 - 27540);
        c.RA = 0x800616B4u;
        Dispatcher.Call(c, m, 0x800608E8);
        c.RA = m.ReadU32((c.SP + 16u));
        c.SP = (uint)((int)c.SP + 24);
    }
    /// <summary>
    /// Loads five words at A1 into GTE control registers 0-4, then runs each packed word of a list
    /// through the GTE and stores two result bytes per word at A2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcaderace_funcB0_gte(CpuContext c, IMemory m)
    {
        c.V1 = 0x1F800000u;
        c.T3 = 64u;
        Gte.WriteControl(5, c.T3);
        Gte.WriteControl(6, c.T3);
        c.V0 = m.ReadU32((c.A1 + 0u));
        c.A3 = m.ReadU32((c.A1 + 4u));
        Gte.WriteControl(0, c.V0);
        c.V0 = m.ReadU32((c.A1 + 8u));
        Gte.WriteControl(1, c.A3);
        c.A3 = m.ReadU32((c.A1 + 12u));
        Gte.WriteControl(2, c.V0);
        c.V0 = m.ReadU32((c.A1 + 16u));
        Gte.WriteControl(3, c.A3);
        Gte.WriteControl(4, c.V0);
        c.A1 = m.ReadU32((c.A0 + 24u));
        c.V0 = (uint)((int)c.A2 + 2);
        // The scratchpad word at 0x1F800000+116 is given A2+2, where the first real result pair
        // lands.
        m.WriteU32((c.V1 + 116u), c.V0);
        c.V0 = (uint)m.ReadU16((c.A0 + 2u));
        c.V0 = c.V0 << 2;
        // The list starts at the pointer in A0+24 and holds the halfword count at A0+2 of 4-byte
        // words; a zero count skips the loop.
        c.T2 = (uint)((int)c.A1 + (int)c.V0);
        if (c.A1 != c.T2)
        {
            c.V0 = m.ReadU32((c.A1 + 0u));
            c.A3 = m.ReadU32((c.A1 + 4u));
            // Each word holds three signed 10-bit fields at bits 2-11, 12-21 and 22-31, extracted
            // by shift left then arithmetic shift right by 22.
            c.A0 = c.V0 << 20;
            c.V1 = c.V0 << 10;
            c.A0 = (uint)((int)c.A0 >> 22);
            c.V1 = (uint)((int)c.V1 >> 22);
            c.T1 = (uint)((int)c.V0 >> 22);
            // Results lag one pass behind, so the first pair written is 0,0 and N words produce
            // N+1 pairs.
            c.T0 = 0u;
            c.V0 = c.T0;
            while (true)
            {
                Gte.Write(9, c.A0);
                Gte.Write(10, c.V1);
                Gte.Write(11, c.T1);
                c.A0 = c.A3 << 20;
                c.V1 = c.A3 << 10;
                Gte.Execute(1246330898u);
                c.T1 = (uint)((int)c.A3 >> 22);
                c.A1 = (uint)((int)c.A1 + 4);
                c.A3 = m.ReadU32((c.A1 + 4u));
                m.WriteU8((c.A2 + 0u), (byte)c.V0);
                m.WriteU8((c.A2 + 1u), (byte)c.T0);
                c.A0 = (uint)((int)c.A0 >> 22);
                c.V1 = (uint)((int)c.V1 >> 22);
                c.V0 = Gte.Read(9);
                c.T0 = Gte.Read(10);
                if (c.A1 == c.T2)
                {
                    break;
                }
                c.A2 = (uint)((int)c.A2 + 2);
                Irq.Poll(c, m);
            }
            // The last word's result is stored after the loop, in the final pair.
            c.A2 = (uint)((int)c.A2 + 2);
            m.WriteU8((c.A2 + 0u), (byte)c.V0);
            m.WriteU8((c.A2 + 1u), (byte)c.T0);
        }
    }
}
