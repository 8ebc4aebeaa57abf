/*
 * Routines that work on a CpuContext register file and an IMemory. Arguments arrive in A0-A3, with
 * further arguments read from the caller's stack at SP+16 onward, and results return in V0. Other
 * routines are reached by numeric address through Dispatcher.Call, with RA set to the resume
 * address. Several routines share a pointer word at 0x801D0000-27476 and a guard byte at
 * 0x801D0000-26400, and they do nothing when the byte is nonzero. The string routines walk
 * zero-terminated byte sequences two bytes at a time, turn each pair into a 16-bit code through
 * 0x8007F18C, and either pass the result to a routine address stored in a context block or build a
 * positioned record for it.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

public static partial class GranTurismo2
{

    /// <summary>
    /// Stores the code 3 as a halfword at A0, then advances A0 by one halfword, A2 by 612 and A3 by
    /// 1 before continuing at 0x8006EB7C. Nothing runs after that call, so registers and V0 are
    /// whatever 0x8006EB7C leaves.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void entry_8006EBC0(CpuContext c, IMemory m)
    {
        c.A1 = 3u;
        // Only the low 16 bits are written, while A1 keeps the full value for the code at
        // 0x8006EB7C.
        m.WriteU16(c.A0, (ushort)c.A1);
        c.A0 = c.A0 + (uint)(short)2;
        c.A2 = c.A2 + (uint)(short)612;
        c.A3 = c.A3 + (uint)(short)1;
        // Pending interrupts are polled before control passes on.
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x8006EB7C);
        return;
    }

    /// <summary>
    /// Same step as entry_8006EBC0, but it stores the code 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void entry_8006EBC8(CpuContext c, IMemory m)
    {
        c.A1 = 2u;
        m.WriteU16(c.A0, (ushort)c.A1);
        c.A0 = c.A0 + (uint)(short)2;
        c.A2 = c.A2 + (uint)(short)612;
        c.A3 = c.A3 + (uint)(short)1;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x8006EB7C);
        return;
    }

    /// <summary>
    /// Same step as entry_8006EBC0, but it stores the code 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void entry_8006EBD0(CpuContext c, IMemory m)
    {
        c.A1 = 4u;
        m.WriteU16(c.A0, (ushort)c.A1);
        c.A0 = c.A0 + (uint)(short)2;
        c.A2 = c.A2 + (uint)(short)612;
        c.A3 = c.A3 + (uint)(short)1;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x8006EB7C);
        return;
    }

    /// <summary>
    /// Initialises a context block at A0 through 0x8007F0A4, 0x8007F0B4 and 0x8007F174, packs two
    /// stack arguments into its halfword at offset 14, and finally stores a routine address into
    /// the word at block+0x8000+6180.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void gt2_main_shared_racemenuarcade_func4(CpuContext c, IMemory m)
    {
        // The 56-byte frame holds S0-S6 and RA at SP+24..52, so the caller's fifth to seventh
        // arguments sit at SP+72, 76 and 80 (the caller's SP+16, 20 and 24).
        c.SP -= 56u;
        m.WriteU32(c.SP + 24u, c.S0);
        // The incoming arguments are copied into S registers because the callees may overwrite
        // A0-A3.
        c.S0 = c.A0;
        m.WriteU32(c.SP + 40u, c.S4);
        c.S4 = c.A1;
        m.WriteU32(c.SP + 44u, c.S5);
        c.S5 = c.A2;
        m.WriteU32(c.SP + 48u, c.S6);
        c.S6 = c.A3;
        m.WriteU32(c.SP + 36u, c.S3);
        c.S3 = m.ReadU32(c.SP + 72u);
        // First call arguments: the block, block+6180, block+36 and 0.
        c.A1 = c.S0 + (uint)(short)6180;
        m.WriteU32(c.SP + 28u, c.S1);
        c.S1 = m.ReadU32(c.SP + 76u);
        c.A2 = c.S0 + (uint)(short)36;
        m.WriteU32(c.SP + 32u, c.S2);
        c.S2 = m.ReadU32(c.SP + 80u);
        m.WriteU32(c.SP + 52u, c.RA);
        c.A3 = 0u;
        c.RA = 0x8006EC40;
        Dispatcher.Call(c, m, 0x8007F0A4);
        c.A0 = c.S0;
        c.A1 = c.S4;
        c.A2 = c.S5;
        c.A3 = c.S6;
        // The caller's fifth argument is forwarded as this call's fifth argument at SP+16.
        m.WriteU32(c.SP + 16u, c.S3);
        c.RA = 0x8006EC58;
        Dispatcher.Call(c, m, 0x8007F0B4);
        c.A0 = c.S0;
        // The halfword at block+14 becomes (sixth argument >> 4, sign kept) + (seventh argument <<
        // 6), truncated to 16 bits. For example, 0x300 and 2 give 0x30 + 0x80 = 0xB0.
        c.S1 = (uint)((int)c.S1 >> 4);
        c.S2 = c.S2 << 6;
        c.S1 = c.S1 + c.S2;
        m.WriteU16(c.S0 + (uint)(short)14, (ushort)c.S1);
        c.RA = 0x8006EC70;
        Dispatcher.Call(c, m, 0x8007F174);
        // 32768 comes from an unsigned halfword, so S0 moves forward by 0x8000 and the store lands
        // at block+38948. The stored value is 0x80080000-3332 = 0x8007F2FC, and gt2_main_func0110
        // later reads this word as its per-code call target.
        c.V0 = (uint)(ushort)32768;
        c.S0 = c.S0 + c.V0;
        c.V0 = 0x80080000u;
        c.V0 = c.V0 - (uint)(ushort)3332;
        m.WriteU32(c.S0 + (uint)(short)6180, c.V0);
        c.RA = m.ReadU32(c.SP + 52u);
        c.S6 = m.ReadU32(c.SP + 48u);
        c.S5 = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP += 56u;
    }

    /// <summary>
    /// Calls 0x8007F0EC and then 0x8007F148 with the same block. A0 is reloaded from S0 between the
    /// two calls because the first may change it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void gt2_main_shared_racemenuarcade_func3(CpuContext c, IMemory m)
    {
        c.SP -= 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 20u, c.RA);
        c.S0 = c.A0;
        c.RA = 0x8006ECC0;
        Dispatcher.Call(c, m, 0x8007F0EC);
        c.A0 = c.S0;
        c.RA = 0x8006ECC8;
        Dispatcher.Call(c, m, 0x8007F148);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Walks the zero-terminated string at A1 for the block at A0. Each byte pair is joined high
    /// byte first into a 16-bit code and converted by 0x8007F18C. The result is then passed as A1,
    /// with the block as A0, to the routine whose address is stored at block+0x8000+6180.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void gt2_main_func0110(CpuContext c, IMemory m)
    {
        c.SP -= 32u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A1;
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        c.V0 = (uint)m.ReadU8(c.S0);
        // An empty string (first byte zero) returns without any call.
        if (c.V0 == 0u)
        {
            c.S1 = c.A0;
        }
        else
        {
            c.S1 = c.A0;
            c.V0 = (uint)(ushort)32768;
            c.S2 = c.S1 + c.V0;
            c.A0 = c.S1;
            while (true)
            {
                c.A1 = (uint)m.ReadU8(c.S0);
                c.V0 = (uint)m.ReadU8(c.S0 + (uint)(short)1);
                c.S0 = c.S0 + (uint)(short)2;
                // For example, bytes 0x82 0x60 give A1 = 0x8260.
                c.A1 = c.A1 << 8;
                c.A1 = c.A1 | c.V0;
                c.RA = 0x8006ED24;
                Dispatcher.Call(c, m, 0x8007F18C);
                c.A0 = c.S1;
                // The target address is reloaded on every pass, so a change made during one call
                // takes effect for the next code.
                c.V1 = m.ReadU32(c.S2 + (uint)(short)6180);
                c.A1 = c.V0;
                c.RA = 0x8006ED38;
                Dispatcher.Call(c, m, c.V1);
                // Only the first byte of the next pair is tested, so the string is consumed whole
                // pairs at a time; a zero in the second byte of a pair does not end it.
                c.V0 = (uint)m.ReadU8(c.S0);
                if (c.V0 == 0u) break;
                c.A0 = c.S1;
                Irq.Poll(c, m);
            }
            c.A0 = c.S1;
        }
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    /// <summary>
    /// When the guard byte is zero, takes the block pointer from offset 8 of the structure at
    /// 0x801D0000-27476. It calls 0x8007F174 with that pointer, then calls 0x8006ECD8 twice with
    /// the fixed addresses 0x801EFB39 and 0x801EFB4A.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void gt2_main_func010(CpuContext c, IMemory m)
    {
        c.V0 = 0x801D0000u;
        c.V1 = 0x801D0000u;
        // The negative offsets are sign-extended, so the two reads come from below 0x801D0000.
        c.V0 = m.ReadU32(c.V0 + unchecked((uint)(short)-27476));
        c.V1 = (uint)m.ReadU8(c.V1 + unchecked((uint)(short)-26400));
        c.SP -= 32u;
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S1 = m.ReadU32(c.V0 + (uint)(short)8);
        // A nonzero guard byte skips every call.
        if (c.V1 == 0u)
        {
            c.A0 = c.S1;
            c.RA = 0x8006ED94;
            Dispatcher.Call(c, m, 0x8007F174);
            c.A0 = c.S1;
            // S0 keeps the first address across the call so that the second can be formed as
            // S0+17.
            c.S0 = 0x801F0000u;
            c.S0 = c.S0 - (uint)(ushort)1223;
            c.A1 = c.S0;
            c.RA = 0x8006EDA8;
            Dispatcher.Call(c, m, 0x8006ECD8);
            c.A0 = c.S1;
            c.A1 = c.S0 + (uint)(short)17;
            c.RA = 0x8006EDB4;
            Dispatcher.Call(c, m, 0x8006ECD8);
        }
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    /// <summary>
    /// Uses the same guard byte and block pointer as gt2_main_func010, but passes its own A0 as the
    /// single A1 argument to 0x8006ECD8. Only RA is saved because no S register is used.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void gt2_main_func011(CpuContext c, IMemory m)
    {
        c.SP -= 24u;
        c.V0 = 0x801D0000u;
        c.V1 = 0x801D0000u;
        c.V0 = m.ReadU32(c.V0 + unchecked((uint)(short)-27476));
        c.V1 = (uint)m.ReadU8(c.V1 + unchecked((uint)(short)-26400));
        c.A1 = c.A0;
        m.WriteU32(c.SP + 16u, c.RA);
        c.A0 = m.ReadU32(c.V0 + (uint)(short)8);
        if (c.V1 == 0u)
        {
            c.RA = 0x8006EDF8;
            Dispatcher.Call(c, m, 0x8006ECD8);
        }
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// For each code in the string at A1, gets a record from 0x8007F01C and sets its four corner
    /// points for x..x+15 and y..y+31, starting at x = A2 and y = A3; x advances 12 per code. The
    /// first argument goes to 0x8007F01C and, at the end, to 0x8007DA44 with 544.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void gt2_main_func32(CpuContext c, IMemory m)
    {
        c.SP -= 56u;
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.A0;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A2;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A3;
        c.V0 = 0x801D0000u;
        // The fifth argument (caller SP+16) turns on centring when nonzero; the sixth (caller
        // SP+20) is kept in S7.
        c.A2 = m.ReadU32(c.SP + 72u);
        c.V1 = 0x801D0000u;
        m.WriteU32(c.SP + 44u, c.S7);
        c.S7 = m.ReadU32(c.SP + 76u);
        c.V0 = m.ReadU32(c.V0 + unchecked((uint)(short)-27476));
        c.V1 = (uint)m.ReadU8(c.V1 + unchecked((uint)(short)-26400));
        m.WriteU32(c.SP + 48u, c.RA);
        m.WriteU32(c.SP + 40u, c.S6);
        m.WriteU32(c.SP + 36u, c.S5);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S5 = m.ReadU32(c.V0 + (uint)(short)8);
        // A nonzero guard byte skips all work, including the final call to 0x8007DA44.
        if (c.V1 != 0u)
        {
            c.A0 = (uint)(ushort)0;
        }
        else
        {
            c.A0 = (uint)(ushort)0;
            if (c.A2 == 0u)
            {
                c.S0 = c.A1;
            }
            else
            {
                c.S0 = c.A1;
                // The width counts 12 per pair. The loop adds 12 for every pair after the first,
                // and the add after the loop counts the first one; an empty string gives 0.
                c.V0 = (uint)m.ReadU8(c.A1);
                if (c.V0 == 0u)
                {
                    c.V1 = c.A1;
                }
                else
                {
                    c.V1 = c.A1;
                    while (true)
                    {
                        c.V1 = c.V1 + (uint)(short)2;
                        c.V0 = (uint)m.ReadU8(c.V1);
                        if (c.V0 == 0u) break;
                        c.A0 = c.A0 + (uint)(short)12;
                        Irq.Poll(c, m);
                    }
                    c.A0 = c.A0 + (uint)(short)12;
                }
                // x moves left by half the width using an arithmetic shift. For example, three
                // pairs give 36, so x goes from 100 to 82.
                c.V0 = (uint)((int)c.A0 >> 1);
                c.S1 = c.S1 - c.V0;
                c.S0 = c.A1;
            }
            // S2 is the bottom edge y+31, fixed for the whole string; S6 supplies bit 25 for the
            // third argument of 0x8007F01C.
            c.S6 = 33554432u;
            c.S2 = c.S3 + 31u;
            while (true)
            {
                c.V0 = (uint)m.ReadU8(c.S0);
                if (c.V0 == 0u) { c.A0 = c.S5; break; }
                c.A0 = c.S5;
                c.A1 = c.V0;
                c.V0 = (uint)m.ReadU8(c.S0 + (uint)(short)1);
                c.A1 = c.A1 << 8;
                c.A1 = c.A1 | c.V0;
                c.RA = 0x8006EEC4;
                Dispatcher.Call(c, m, 0x8007F18C);
                // A zero result from 0x8007F18C skips the record, but x still advances by 12.
                if (c.V0 == 0u)
                {
                    c.A0 = c.V0;
                }
                else
                {
                    c.A0 = c.V0;
                    c.A1 = c.S4;
                    // Arguments to 0x8007F01C: A0 is the converted code, A1 is the caller's first
                    // argument, and A2 is the sixth argument with bit 25 set.
                    c.A2 = c.S7 | c.S6;
                    c.RA = 0x8006EED8;
                    Dispatcher.Call(c, m, 0x8007F01C);
                    // V0 is the returned record. Corner halfwords go to offsets 4/6, 12/14, 20/22
                    // and 28/30 as (x,y), (x+15,y), (x,y+31) and (x+15,y+31).
                    c.V1 = (uint)(ushort)m.ReadU16(c.V0 + (uint)(short)18);
                    c.A0 = c.S1 + (uint)(short)15;
                    m.WriteU16(c.V0 + (uint)(short)4, (ushort)c.S1);
                    m.WriteU16(c.V0 + (uint)(short)6, (ushort)c.S3);
                    m.WriteU16(c.V0 + (uint)(short)12, (ushort)c.A0);
                    m.WriteU16(c.V0 + (uint)(short)14, (ushort)c.S3);
                    m.WriteU16(c.V0 + (uint)(short)20, (ushort)c.S1);
                    m.WriteU16(c.V0 + (uint)(short)22, (ushort)c.S2);
                    m.WriteU16(c.V0 + (uint)(short)28, (ushort)c.A0);
                    m.WriteU16(c.V0 + (uint)(short)30, (ushort)c.S2);
                    // Bits 5 and 6 of the halfword at offset 18 are forced to 01 and the other
                    // bits are kept; for example, 0x0060 becomes 0x0020.
                    c.V1 = c.V1 & 0xFF9Fu;
                    c.V1 = c.V1 | 0x0020u;
                    m.WriteU16(c.V0 + (uint)(short)18, (ushort)c.V1);
                }
                c.S1 = c.S1 + (uint)(short)12;
                c.S0 = c.S0 + (uint)(short)2;
                Irq.Poll(c, m);
            }
            c.A0 = c.S4;
            c.A1 = (uint)(ushort)544;
            c.RA = 0x8006EF24;
            Dispatcher.Call(c, m, 0x8007DA44);
        }
        c.RA = m.ReadU32(c.SP + 48u);
        c.S7 = m.ReadU32(c.SP + 44u);
        c.S6 = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 56u;
    }

    /// <summary>
    /// When the guard byte is zero, calls 0x8006ED60 and then calls 0x8006EDC8 twice, with the
    /// words at offsets 40 and 44 of the structure at 0x801D0000-27476.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void gt2_main_func01(CpuContext c, IMemory m)
    {
        c.SP -= 24u;
        c.V1 = 0x801D0000u;
        c.V1 = (uint)m.ReadU8(c.V1 + unchecked((uint)(short)-26400));
        c.V0 = 0x801D0000u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = m.ReadU32(c.V0 + unchecked((uint)(short)-27476));
        if (c.V1 != 0u)
        {
            m.WriteU32(c.SP + 20u, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 20u, c.RA);
            c.RA = 0x8006EF78;
            Dispatcher.Call(c, m, 0x8006ED60);
            // S0 is callee-saved, so the structure pointer survives the call to 0x8006ED60.
            c.A0 = m.ReadU32(c.S0 + (uint)(short)40);
            c.RA = 0x8006EF84;
            Dispatcher.Call(c, m, 0x8006EDC8);
            c.A0 = m.ReadU32(c.S0 + (uint)(short)44);
            c.RA = 0x8006EF90;
            Dispatcher.Call(c, m, 0x8006EDC8);
        }
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Same as gt2_main_func01, but it passes only the word at offset 36.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void gt2_main_func15(CpuContext c, IMemory m)
    {
        c.SP -= 24u;
        c.V1 = 0x801D0000u;
        c.V1 = (uint)m.ReadU8(c.V1 + unchecked((uint)(short)-26400));
        c.V0 = 0x801D0000u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = m.ReadU32(c.V0 + unchecked((uint)(short)-27476));
        if (c.V1 != 0u)
        {
            m.WriteU32(c.SP + 20u, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 20u, c.RA);
            c.RA = 0x8006EFC8;
            Dispatcher.Call(c, m, 0x8006ED60);
            c.A0 = m.ReadU32(c.S0 + (uint)(short)36);
            c.RA = 0x8006EFD4;
            Dispatcher.Call(c, m, 0x8006EDC8);
        }
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// When the guard byte is zero, calls 0x8006ED60 and then calls 0x8006EDC8 nine times. Each
    /// call gets A0 = 0x801EFABA (0x801F0000-1350) plus 0, 23, 48, 70, 91, 679, 662, 765 or 778.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void gt2_main_func30(CpuContext c, IMemory m)
    {
        c.V0 = 0x801D0000u;
        c.V0 = (uint)m.ReadU8(c.V0 + unchecked((uint)(short)-26400));
        c.SP -= 24u;
        m.WriteU32(c.SP + 20u, c.RA);
        if (c.V0 != 0u)
        {
            m.WriteU32(c.SP + 16u, c.S0);
        }
        else
        {
            m.WriteU32(c.SP + 16u, c.S0);
            // S0 is set before 0x8006ED60 and adjusted after it; being callee-saved, it survives
            // that call and all later ones.
            c.S0 = 0x801F0000u;
            c.RA = 0x8006F004;
            Dispatcher.Call(c, m, 0x8006ED60);
            c.S0 = c.S0 - (uint)(short)1350;
            c.A0 = c.S0;
            c.RA = 0x8006F010;
            Dispatcher.Call(c, m, 0x8006EDC8);
            c.A0 = c.S0 + (uint)(short)23;
            c.RA = 0x8006F018;
            Dispatcher.Call(c, m, 0x8006EDC8);
            c.A0 = c.S0 + (uint)(short)48;
            c.RA = 0x8006F020;
            Dispatcher.Call(c, m, 0x8006EDC8);
            c.A0 = c.S0 + (uint)(short)70;
            c.RA = 0x8006F028;
            Dispatcher.Call(c, m, 0x8006EDC8);
            c.A0 = c.S0 + (uint)(short)91;
            c.RA = 0x8006F030;
            Dispatcher.Call(c, m, 0x8006EDC8);
            c.A0 = c.S0 + (uint)(short)679;
            c.RA = 0x8006F038;
            Dispatcher.Call(c, m, 0x8006EDC8);
            c.A0 = c.S0 + (uint)(short)662;
            c.RA = 0x8006F040;
            Dispatcher.Call(c, m, 0x8006EDC8);
            c.A0 = c.S0 + (uint)(short)765;
            c.RA = 0x8006F048;
            Dispatcher.Call(c, m, 0x8006EDC8);
            c.A0 = c.S0 + (uint)(short)778;
            c.RA = 0x8006F050;
            Dispatcher.Call(c, m, 0x8006EDC8);
        }
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Takes a mode in A0, a record pointer in A1 and an index in A2, and returns V0. Mode 4
    /// computes a scaled length and offset and passes them to 0x8006A4E4, returning 0. Mode 8
    /// returns a 0/1 test of per-index bytes, and every other mode returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void gt2_main_race_func16_14(CpuContext c, IMemory m)
    {
        c.SP -= 112u;
        m.WriteU32(c.SP + 80u, c.S2);
        c.S2 = c.A0;
        c.V1 = c.A1;
        m.WriteU32(c.SP + 96u, c.S6);
        c.S6 = c.A2;
        m.WriteU32(c.SP + 88u, c.S4);
        c.S4 = 0u;
        m.WriteU32(c.SP + 100u, c.S7);
        c.S7 = c.S4;
        m.WriteU32(c.SP + 92u, c.S5);
        // S5 starts as 0x005A4A3E and becomes 0x00324052 when the byte at structure+32 is nonzero.
        // It is stored to 0x800921CC only on the mode-4 path.
        c.S5 = 0x005A0000u;
        c.V0 = 0x801D0000u;
        m.WriteU32(c.SP + 72u, c.S0);
        c.S0 = m.ReadU32(c.V0 + unchecked((uint)(short)-27476));
        c.S5 = c.S5 | 0x00004A3Eu;
        m.WriteU32(c.SP + 108u, c.RA);
        m.WriteU32(c.SP + 104u, c.FP);
        m.WriteU32(c.SP + 84u, c.S3);
        m.WriteU32(c.SP + 76u, c.S1);
        // From the record: the word at +4 plus 4 is kept at SP+64, the word at +0 becomes S1, and
        // the signed halfwords at +12, +14 and +16 go to FP, SP+68 and S3.
        c.V0 = m.ReadU32(c.V1 + (uint)(short)4);
        c.A1 = (uint)(short)m.ReadU16(c.S0 + (uint)(short)48);
        c.V0 = c.V0 + (uint)(short)4;
        m.WriteU32(c.SP + 64u, c.V0);
        c.S1 = m.ReadU32(c.V1 + (uint)(short)0);
        c.FP = (uint)(short)m.ReadU16(c.V1 + (uint)(short)12);
        c.T2 = (uint)(short)m.ReadU16(c.V1 + (uint)(short)14);
        m.WriteU32(c.SP + 68u, c.T2);
        c.S3 = (uint)(short)m.ReadU16(c.V1 + (uint)(short)16);
        c.A0 = c.SP + 32u;
        c.RA = 0x8006F0E0;
        // Runs for every mode, before the mode test, filling the local buffer at SP+32. A1 is the
        // signed halfword at offset 48 of the global structure; byte 28 of the buffer is then set
        // to 1.
        Dispatcher.Call(c, m, 0x8006AC68);
        c.V0 = 1u;
        c.A2 = c.SP + 32u;
        m.WriteU8(c.A2 + (uint)(short)28, (byte)c.V0);
        c.V0 = 4u;
        // Mode 4 falls through to the computation. Any other value below 5, and 6, return 0 with
        // nothing more done, 8 goes to the flag test, and all remaining values return 0.
        if (c.S2 == c.V0)
        {
            c.V0 = (int)c.S2 < 5 ? 1u : 0u;
        }
        else
        {
            c.V0 = (int)c.S2 < 5 ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.V0 = c.S4;
                goto L2;
            }
            else
            {
                c.V0 = c.S4;
                c.V0 = 6u;
                if (c.S2 == c.V0)
                {
                    c.V0 = 8u;
                    goto L1;
                }
                else
                {
                    c.V0 = 8u;
                    if (c.S2 == c.V0)
                    {
                        c.V0 = c.S4;
                        goto L0;
                    }
                    else
                    {
                        c.V0 = c.S4;
                        goto L2;
                    }
                }
            }
        }
        c.V1 = (uint)(short)m.ReadU16(c.S1 + (uint)(short)38);
        // V0 becomes zero only when the signed halfword at S1+38 is -1. The first term is 1 for
        // values >= 0 and the second is 1 for values below -1, so a -1 returns 0 without the call.
        c.V0 = ~(0u | c.V1);
        c.V0 = c.V0 >> 31;
        c.V1 = (int)c.V1 < -1 ? 1u : 0u;
        c.V0 = c.V0 | c.V1;
        if (c.V0 == 0u)
        {
            c.V0 = c.S4;
            goto L2;
        }
        c.V0 = c.S4;
        c.V0 = (uint)(short)m.ReadU16(c.S1 + (uint)(short)36);
        c.V1 = (uint)(short)m.ReadU16(c.S1 + (uint)(short)20);
        // r = (halfword at S1+36 << 7) / halfword at S1+20, signed; the divide runs only for a
        // nonzero divisor.
        c.V0 = c.V0 << 7;
        if (c.V1 != 0u)
        { if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); } }
        c.V0 = c.LO;
{ long _m = ((long)(int)c.V0) * ((int)c.S3 == 0 ? 0 : (long)(int)c.S3); c.LO = (uint)_m; c.HI = (uint)(_m >> 32); }
        c.V1 = c.LO;
        c.T1 = (uint)((int)c.V1 >> 7);
        if (c.T1 == 0u)
        {
            c.V0 = c.S4;
            goto L2;
        }
        c.V0 = c.S4;
        c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + (uint)(short)32);
        if (c.V0 == 0u)
        {
            c.V0 = 0x80090000u;
        }
        else
        {
            c.V0 = 0x80090000u;
            c.S5 = 0x00320000u;
            c.S5 = c.S5 | 0x00004052u;
        }
        // A0 = 0x800921BC, which is also the first argument to 0x8006A4E4; S5 goes to the word at
        // its offset 16.
        c.A0 = c.V0 + (uint)(short)8636;
        m.WriteU32(c.A0 + (uint)(short)16, c.S5);
        c.V0 = (uint)(short)m.ReadU16(c.S1 + (uint)(short)36);
        c.V1 = (uint)(short)m.ReadU16(c.S1 + (uint)(short)20);
        c.V0 = c.V0 << 7;
        // r is computed again because the multiply replaced LO.
        if (c.V1 != 0u)
        { if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); } }
        c.V0 = c.LO;
        c.V1 = (uint)(ushort)128;
        // A3 = 128-r, clamped at 0 so that any r above 128 gives 0.
        c.A3 = c.V1 - c.V0;
        if ((int)c.A3 >= 0)
        {
            c.V0 = c.A3 << 1;
        }
        else
        {
            c.V0 = c.A3 << 1;
            c.A3 = 0u;
            c.V0 = c.A3 << 1;
        }
        // The shift/add chain gives 176*A3 (3*A3, times 4, minus A3, times 16), and the >>7 makes
        // A3 = 176*A3/128. For example, A3 = 64 gives 11264 >> 7 = 88; r from 128 down to 0 spans
        // 0..176.
        c.V0 = c.V0 + c.A3;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.A3;
        c.V0 = c.V0 << 4;
        c.A3 = (uint)((int)c.V0 >> 7);
        c.V1 = c.S6 << 2;
        c.V0 = c.V1 + c.S0;
        c.V1 = c.V0;
        // The structure holds four bytes per index from offset 2192; bytes +2193 and +2192 are
        // read signed.
        c.T0 = (uint)(sbyte)m.ReadU8(c.V0 + (uint)(short)2193);
        c.V1 = (uint)(sbyte)m.ReadU8(c.V1 + (uint)(short)2192);
        // Only when byte +2193 is zero does S7 point into a 92-byte-per-entry table at
        // structure+4800, chosen by byte +2192 (3V1, times 8, minus V1, times 4 = 92*V1);
        // otherwise S7 stays 0.
        if (c.T0 != 0u)
        {
            c.V0 = c.FP + c.A3;
        }
        else
        {
            c.V0 = c.FP + c.A3;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.S0 + c.V0;
            c.S7 = c.V0 + (uint)(short)4800;
            c.V0 = c.FP + c.A3;
        }
        // Arguments to 0x8006A4E4: A1 is record word 4 plus 4, A2 is the buffer at SP+32, and A3
        // is S7. The stack arguments are FP+A3, record halfword 14, T1 and byte +2193.
        c.A1 = m.ReadU32(c.SP + 64u);
        c.T2 = m.ReadU32(c.SP + 68u);
        c.A3 = c.S7;
        m.WriteU32(c.SP + 16u, c.V0);
        m.WriteU32(c.SP + 24u, c.T1);
        m.WriteU32(c.SP + 28u, c.T0);
        m.WriteU32(c.SP + 20u, c.T2);
        c.RA = 0x8006F228;
        Dispatcher.Call(c, m, 0x8006A4E4);
        c.V0 = c.S4;
        goto L2;
        // Mode 8: when the byte at structure+32 is nonzero, the result is 1 if byte +2193 for the
        // index is zero; otherwise it is 1 if byte +2194 equals 1. The unsigned test "x < 1"
        // checks for zero.
        L0:;
        c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + (uint)(short)32);
        if (c.V0 == 0u)
        {
            c.V0 = c.S6 << 2;
        }
        else
        {
            c.V0 = c.S6 << 2;
            c.V0 = c.V0 + c.S0;
            c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + (uint)(short)2193);
            c.S4 = c.V0 < 1u ? 1u : 0u;
            goto L1;
        }
        c.V0 = c.V0 + c.S0;
        c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + (uint)(short)2194);
        c.V0 = c.V0 ^ 1u;
        c.S4 = c.V0 < 1u ? 1u : 0u;
        L1:;
        c.V0 = c.S4;
        // All paths join here with V0 as the result; S4 stays 0 except on the mode-8 path.
        L2:;
        c.RA = m.ReadU32(c.SP + 108u);
        c.FP = m.ReadU32(c.SP + 104u);
        c.S7 = m.ReadU32(c.SP + 100u);
        c.S6 = m.ReadU32(c.SP + 96u);
        c.S5 = m.ReadU32(c.SP + 92u);
        c.S4 = m.ReadU32(c.SP + 88u);
        c.S3 = m.ReadU32(c.SP + 84u);
        c.S2 = m.ReadU32(c.SP + 80u);
        c.S1 = m.ReadU32(c.SP + 76u);
        c.S0 = m.ReadU32(c.SP + 72u);
        c.SP += 112u;
    }
}
