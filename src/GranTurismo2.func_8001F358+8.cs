/*
 * Routines that work on emulated CPU registers in a CpuContext and on emulated memory through
 * IMemory, and call other routines by address through Dispatcher.Call with RA set to the return
 * address. Most of them read a byte at 0x801D0000-0x6720 and skip all their work while it is
 * nonzero; most also fetch a shared structure pointer from 0x800B1588. func_8001F780,
 * func_8001F898 and func_8001FA24 are mode handlers: each takes a mode in A0 and returns a code in
 * V0, which is -1 when nothing else applies. They may store pointers in fields 0x24, 0x28 and 0x2C
 * of that structure before calling func_8001F73C or func_8001F6EC. Those two run func_8001F508
 * first, then pass the stored pointers one at a time to func_8001F570.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;

public static partial class GranTurismo2
{
    /// <summary>
    /// Fills a stack buffer at SP+0x20 through two calls and adjusts its fields. It passes that
    /// buffer on with offset 0x10 of the structure in word 8 of the A0 argument, then makes a call
    /// on offset 0x18 of that structure. Only when word 0x14 of the object from field 0x1C4 (under
    /// the word at 0x800B0000-0x7298) is not 1 does it fill a second buffer at SP+0x40 and run a
    /// further series of calls on both buffers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001F358(CpuContext c, IMemory m)
    {
        // The frame is 0x160 bytes. Saved registers sit at 0x140-0x15C, SP+0x10..0x1F holds
        // outgoing stack arguments, the first buffer starts at SP+0x20 and the second at SP+0x40.
        c.SP = c.SP - 0x160;
        m.WriteU32(c.SP + 0x15C, c.RA);
        m.WriteU32(c.SP + 0x158, c.S6);
        m.WriteU32(c.SP + 0x154, c.S5);
        m.WriteU32(c.SP + 0x150, c.S4);
        m.WriteU32(c.SP + 0x14C, c.S3);
        m.WriteU32(c.SP + 0x148, c.S2);
        m.WriteU32(c.SP + 0x144, c.S1);
        m.WriteU32(c.SP + 0x140, c.S0);
        // S0 is read before A0 is reused as the buffer pointer. It keeps word 8 of the argument,
        // the base for the 0x10 and 0x18 offsets below.
        c.S0 = m.ReadU32(c.A0 + 8);
        c.A0 = c.SP + 0x20;
        c.A1 = 0x1E;
        c.V1 = 0x801D0000;
        c.V0 = 0x800B0000;
        c.V0 = m.ReadU32(c.V0 - 0x7298);
        c.S1 = m.ReadU32(c.V0 + 0x1C4);
        // S6 holds 0x801D0000-0x6720, the address the other methods read their skip flag from.
        // Here it serves as a base for reads at +0x3C74 and +0x3C74+0x4014.
        c.S6 = c.V1 - 0x6720;
        c.RA = 0x8001F3A4;
        Dispatcher.Call(c, m, 0x8006AC68);
        c.A0 = c.SP + 0x20;
        c.A1 = 0x801C0000;
        c.A1 = c.A1 - 0x6A40;
        c.RA = 0x8001F3B4;
        Dispatcher.Call(c, m, 0x8007DA80);
        // V1 becomes 0xFF9FFFFF, a mask that clears bits 21 and 22 of the word at buffer+0xC.
        // OR-ing 0x200000 then sets bit 21, so that two-bit field ends as 1 whatever the earlier
        // calls left in it.
        c.V1 = 0xFF9F0000;
        c.V1 = c.V1 | 0xFFFF;
        c.A0 = 0x800B0000;
        c.A0 = c.A0 + 0x14F0;
        c.A1 = c.S0 + 0x10;
        c.S3 = c.SP + 0x20;
        c.A2 = c.S3;
        c.V0 = m.ReadU32(c.S3 + 0xC);
        // S5 keeps the constant 1. It is used for the byte at buffer+0x1C, for the comparison
        // after 0x8006D50C, and for the fifth-argument slots written later.
        c.S5 = 1;
        m.WriteU32(c.S3 + 0x10, c.A1);
        m.WriteU8(c.S3 + 0x1C, (byte)(c.S5));
        c.V0 = c.V0 & c.V1;
        c.V1 = 0x200000;
        c.V0 = c.V0 | c.V1;
        m.WriteU32(c.S3 + 0xC, c.V0);
        c.RA = 0x8001F3F4;
        Dispatcher.Call(c, m, 0x8006E5B8);
        c.A0 = 0x80050000;
        c.A0 = c.A0 - 0x3BC4;
        c.S4 = c.S0 + 0x18;
        c.A1 = c.S4;
        c.RA = 0x8001F408;
        Dispatcher.Call(c, m, 0x8006D50C);
        c.V0 = m.ReadU32(c.S1 + 0x14);
        c.S0 = c.S6 + 0x3C74;
        // The rest runs only when word 0x14 of the object loaded from field 0x1C4 at entry differs
        // from 1.
        if (c.V0 != c.S5)
        {
            // The second buffer is filled by the call at 0x8001E808 from the word at
            // S6+0x3C74+0x4014. It is then passed as A1 to both calls at 0x8006B184.
            c.S1 = c.SP + 0x40;
            c.A1 = m.ReadU32(c.S0 + 0x4014);
            c.A0 = c.S1;
            // Buffer+0x10 switches from S0+0x10 to S0+0x18, and buffer+0x14 gets 0x02604214,
            // before the buffer is reused.
            m.WriteU32(c.S3 + 0x10, c.S4);
            c.RA = 0x8001F42C;
            Dispatcher.Call(c, m, 0x8001E808);
            c.V0 = 0x2600000;
            c.V0 = c.V0 | 0x4214;
            c.A0 = c.S3;
            c.S0 = 0x801C0000;
            c.S0 = c.S0 - 0x612B;
            c.A1 = c.S0;
            c.A2 = 0x40;
            c.A3 = 0x1B8;
            m.WriteU32(c.S3 + 0x14, c.V0);
            // SP+0x10 is the callee's fifth-argument slot. The calls at 0x8006B184 also take
            // SP+0x14 (-2, from S2) and SP+0x18 (0) as sixth and seventh arguments.
            m.WriteU32(c.SP + 0x10, c.S5);
            c.RA = 0x8001F458;
            Dispatcher.Call(c, m, 0x8006AE28);
            c.A0 = c.S3;
            c.A1 = c.S1;
            c.A2 = 0x90;
            c.A3 = 0x1B8;
            c.S2 = 0xFFFFFFFE;
            m.WriteU32(c.SP + 0x10, c.S5);
            m.WriteU32(c.SP + 0x14, c.S2);
            m.WriteU32(c.SP + 0x18, 0);
            c.RA = 0x8001F47C;
            Dispatcher.Call(c, m, 0x8006B184);
            c.A0 = 0x80050000;
            c.A0 = c.A0 - 0x3BFC;
            c.A1 = c.S4;
            c.A2 = 0x20;
            c.A3 = 0x1A4;
            c.RA = 0x8001F494;
            Dispatcher.Call(c, m, 0x8006BEF4);
            c.A0 = c.S1;
            c.A1 = c.S0 + 0x4;
            // The halfword at S6+0x3C74 is sign-extended, so stored values 0x8000-0xFFFF arrive as
            // negative numbers.
            c.A2 = (uint)(short)m.ReadU16(c.S6 + 0x3C74);
            c.A3 = 0x64;
            c.RA = 0x8001F4A8;
            Dispatcher.Call(c, m, 0x8008CF34);
            // This repeats the buffer pair with A2 0x136 instead of 0x90. The following call at
            // 0x8006BEF4 uses 0x146 instead of 0x20.
            c.A0 = c.S3;
            c.A1 = c.S1;
            c.A2 = 0x136;
            c.A3 = 0x1B8;
            m.WriteU32(c.SP + 0x10, c.S5);
            m.WriteU32(c.SP + 0x14, c.S2);
            m.WriteU32(c.SP + 0x18, 0);
            c.RA = 0x8001F4C8;
            Dispatcher.Call(c, m, 0x8006B184);
            c.A0 = 0x80050000;
            c.A0 = c.A0 - 0x3BE0;
            c.A1 = c.S4;
            c.A2 = 0x146;
            c.A3 = 0x1A4;
            c.RA = 0x8001F4E0;
            Dispatcher.Call(c, m, 0x8006BEF4);
        }
        c.RA = m.ReadU32(c.SP + 0x15C);
        c.S6 = m.ReadU32(c.SP + 0x158);
        c.S5 = m.ReadU32(c.SP + 0x154);
        c.S4 = m.ReadU32(c.SP + 0x150);
        c.S3 = m.ReadU32(c.SP + 0x14C);
        c.S2 = m.ReadU32(c.SP + 0x148);
        c.S1 = m.ReadU32(c.SP + 0x144);
        c.S0 = m.ReadU32(c.SP + 0x140);
        c.SP = c.SP + 0x160;
    }

    /// <summary>
    /// When the flag byte is zero, takes word 8 of the structure at 0x800B1588 and passes it first
    /// to 0x8007F174 alone. It then passes it twice to 0x8006ECD8, with A1 set to 0x801F0000-0x4C7
    /// and to 0x11 bytes past that. With a nonzero flag only the frame is built and removed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001F508(CpuContext c, IMemory m)
    {
        c.V0 = 0x800B0000;
        c.V1 = 0x801D0000;
        c.V0 = m.ReadU32(c.V0 + 0x1588);
        c.V1 = m.ReadU8(c.V1 - 0x6720);
        c.SP = c.SP - 0x20;
        m.WriteU32(c.SP + 0x18, c.RA);
        m.WriteU32(c.SP + 0x14, c.S1);
        m.WriteU32(c.SP + 0x10, c.S0);
        // S1 keeps word 8 because A0 must be reloaded before each of the three calls.
        c.S1 = m.ReadU32(c.V0 + 8);
        if (c.V1 == 0)
        {
            c.A0 = c.S1;
            c.RA = 0x8001F53C;
            Dispatcher.Call(c, m, 0x8007F174);
            c.A0 = c.S1;
            // S0 holds the first A1 value so the second call can use S0+0x11.
            c.S0 = 0x801F0000;
            c.S0 = c.S0 - 0x4C7;
            c.A1 = c.S0;
            c.RA = 0x8001F550;
            Dispatcher.Call(c, m, 0x8006ECD8);
            c.A0 = c.S1;
            c.A1 = c.S0 + 0x11;
            c.RA = 0x8001F55C;
            Dispatcher.Call(c, m, 0x8006ECD8);
        }
        c.RA = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x20;
    }

    /// <summary>
    /// One-argument form of the 0x8006ECD8 call made by func_8001F508. The caller's A0 becomes A1,
    /// word 8 of the shared structure becomes A0, and the call is skipped while the flag byte is
    /// nonzero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001F570(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 0x18;
        c.V0 = 0x800B0000;
        c.V1 = 0x801D0000;
        c.V0 = m.ReadU32(c.V0 + 0x1588);
        c.V1 = m.ReadU8(c.V1 - 0x6720);
        // A0 is copied to A1 before being overwritten with word 8; this copy is how the argument
        // reaches the call.
        c.A1 = c.A0;
        m.WriteU32(c.SP + 0x10, c.RA);
        c.A0 = m.ReadU32(c.V0 + 8);
        if (c.V1 == 0)
        {
            c.RA = 0x8001F5A0;
            Dispatcher.Call(c, m, 0x8006ECD8);
        }
        c.RA = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
    }

    /// <summary>
    /// For each two-byte code in the sequence at A1, looks up an entry through 0x8007F18C on word 8
    /// of the shared structure. When one is found, it gets a record from 0x8007F01C and stores four
    /// coordinate pairs into it. A0 is passed to 0x8007F01C, and S1 (from A2) advances by 12 per
    /// code while S3 (from A3) stays fixed. A nonzero fifth argument requests centering, and the
    /// sixth is OR-ed with 0x2000000 into 0x8007F01C's third argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001F5B0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 0x38;
        m.WriteU32(c.SP + 0x2C, c.S7);
        c.S7 = c.A0;
        m.WriteU32(c.SP + 0x14, c.S1);
        c.S1 = c.A2;
        m.WriteU32(c.SP + 0x1C, c.S3);
        c.S3 = c.A3;
        c.V0 = 0x800B0000;
        // SP+0x48 and SP+0x4C lie 0x10 and 0x14 above the caller's SP, which are its fifth and
        // sixth argument slots.
        c.A2 = m.ReadU32(c.SP + 0x48);
        c.V1 = 0x801D0000;
        m.WriteU32(c.SP + 0x28, c.S6);
        c.S6 = m.ReadU32(c.SP + 0x4C);
        c.V0 = m.ReadU32(c.V0 + 0x1588);
        c.V1 = m.ReadU8(c.V1 - 0x6720);
        m.WriteU32(c.SP + 0x30, c.RA);
        m.WriteU32(c.SP + 0x24, c.S5);
        m.WriteU32(c.SP + 0x20, c.S4);
        m.WriteU32(c.SP + 0x18, c.S2);
        m.WriteU32(c.SP + 0x10, c.S0);
        c.S4 = m.ReadU32(c.V0 + 8);
        // A0 starts at zero because it accumulates the width in the centering pass.
        c.A0 = 0;
        if (c.V1 == 0)
        {
            c.S0 = c.A1;
            // The centering pass counts 12 per code up to a pair whose first byte is zero. For
            // example, three codes give 0x24, half of that is 18, and S1 decreases by 18. An empty
            // sequence leaves S1 unchanged.
            if (c.A2 != 0)
            {
                c.V0 = m.ReadU8(c.A1);
                c.V1 = c.A1;
                if (c.V0 != 0)
                {
                    while (true)
                    {
                        // Only the first byte of each pair is tested for the terminator.
                        c.V1 = c.V1 + 2;
                        c.V0 = m.ReadU8(c.V1);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.A0 = c.A0 + 0xC;
                        Irq.Poll(c, m);
                    }
                    // The first code is not counted inside the loop, so its 12 is added here.
                    c.A0 = c.A0 + 0xC;
                }
                c.V0 = unchecked((uint)((int)(c.A0) >> 1));
                c.S1 = c.S1 - c.V0;
                c.S0 = c.A1;
            }
            // S5 is the bit added to the sixth argument for every record. S2 is the second
            // coordinate plus 0x1F, used for the lower pair of corners.
            c.S5 = 0x2000000;
            c.S2 = c.S3 + 0x1F;
            while (true)
            {
                c.V0 = m.ReadU8(c.S0);
                c.A0 = c.S4;
                if (c.V0 == 0)
                {
                    break;
                }
                // The code is big-endian: bytes 0x12 0x34 give 0x1234.
                c.A1 = c.V0;
                c.V0 = m.ReadU8(c.S0 + 0x1);
                c.A1 = c.A1 << 8;
                c.A1 = c.A1 | c.V0;
                c.RA = 0x8001F66C;
                Dispatcher.Call(c, m, 0x8007F18C);
                c.A0 = c.V0;
                // A zero lookup result skips the record, but the position still advances by 12.
                if (c.V0 != 0)
                {
                    c.A1 = c.S7;
                    c.A2 = c.S6 | c.S5;
                    c.RA = 0x8001F680;
                    Dispatcher.Call(c, m, 0x8007F01C);
                    // The halfword at record+0x12 is read first and written last with bits 5-6
                    // cleared and bit 5 set, so its other bits are kept.
                    c.V1 = m.ReadU16(c.V0 + 0x12);
                    c.A0 = c.S1 + 0xF;
                    // The pairs at +4, +0xC, +0x14 and +0x1C are (S1,S3), (S1+0xF,S3),
                    // (S1,S3+0x1F) and (S1+0xF,S3+0x1F). Each value is truncated to 16 bits.
                    m.WriteU16(c.V0 + 0x4, (ushort)(c.S1));
                    m.WriteU16(c.V0 + 0x6, (ushort)(c.S3));
                    m.WriteU16(c.V0 + 0xC, (ushort)(c.A0));
                    m.WriteU16(c.V0 + 0xE, (ushort)(c.S3));
                    m.WriteU16(c.V0 + 0x14, (ushort)(c.S1));
                    m.WriteU16(c.V0 + 0x16, (ushort)(c.S2));
                    m.WriteU16(c.V0 + 0x1C, (ushort)(c.A0));
                    m.WriteU16(c.V0 + 0x1E, (ushort)(c.S2));
                    c.V1 = c.V1 & 0xFF9F;
                    c.V1 = c.V1 | 0x20;
                    m.WriteU16(c.V0 + 0x12, (ushort)(c.V1));
                }
                // The step is 12 whether or not a record was made, matching the width used in
                // centering.
                c.S1 = c.S1 + 0xC;
                c.S0 = c.S0 + 0x2;
                Irq.Poll(c, m);
            }
        }
        c.RA = m.ReadU32(c.SP + 0x30);
        c.S7 = m.ReadU32(c.SP + 0x2C);
        c.S6 = m.ReadU32(c.SP + 0x28);
        c.S5 = m.ReadU32(c.SP + 0x24);
        c.S4 = m.ReadU32(c.SP + 0x20);
        c.S3 = m.ReadU32(c.SP + 0x1C);
        c.S2 = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x38;
    }

    /// <summary>
    /// When the flag byte is zero, runs func_8001F508 and then passes fields 0x28 and 0x2C of the
    /// shared structure, in that order, to func_8001F570.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001F6EC(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 0x18;
        c.V1 = 0x801D0000;
        c.V1 = m.ReadU8(c.V1 - 0x6720);
        c.V0 = 0x800B0000;
        m.WriteU32(c.SP + 0x10, c.S0);
        // S0 keeps the structure pointer because the fields are read only after func_8001F508
        // returns.
        c.S0 = m.ReadU32(c.V0 + 0x1588);
        m.WriteU32(c.SP + 0x14, c.RA);
        if (c.V1 == 0)
        {
            c.RA = 0x8001F714;
            Dispatcher.Call(c, m, 0x8001F508);
            c.A0 = m.ReadU32(c.S0 + 0x28);
            c.RA = 0x8001F720;
            Dispatcher.Call(c, m, 0x8001F570);
            c.A0 = m.ReadU32(c.S0 + 0x2C);
            c.RA = 0x8001F72C;
            Dispatcher.Call(c, m, 0x8001F570);
        }
        c.RA = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
    }

    /// <summary>
    /// Same as func_8001F6EC, but uses the single field 0x24, which func_8001F898 sets before
    /// calling here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001F73C(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 0x18;
        c.V1 = 0x801D0000;
        c.V1 = m.ReadU8(c.V1 - 0x6720);
        c.V0 = 0x800B0000;
        m.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = m.ReadU32(c.V0 + 0x1588);
        m.WriteU32(c.SP + 0x14, c.RA);
        if (c.V1 == 0)
        {
            c.RA = 0x8001F764;
            Dispatcher.Call(c, m, 0x8001F508);
            c.A0 = m.ReadU32(c.S0 + 0x24);
            c.RA = 0x8001F770;
            Dispatcher.Call(c, m, 0x8001F570);
        }
        c.RA = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
    }

    /// <summary>
    /// Mode handler: A0 is the mode and V0 the result. Mode 0 passes the block at structure+0x2B0
    /// to 0x8006E388 and sets byte 0x7D of that block to 1. It then stores pointers in fields 0x28
    /// and 0x2C, runs func_8001F6EC and returns -1. Mode 1 returns 3, 2, 7 or -1 by the checks
    /// below; any other mode returns -1 with no other effect.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001F780(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 0x28;
        c.V0 = 0x800B0000;
        m.WriteU32(c.SP + 0x14, c.S1);
        c.S1 = m.ReadU32(c.V0 + 0x1588);
        m.WriteU32(c.SP + 0x18, c.S2);
        m.WriteU32(c.SP + 0x1C, c.S3);
        c.S3 = 1;
        m.WriteU32(c.SP + 0x20, c.RA);
        m.WriteU32(c.SP + 0x10, c.S0);
        // A1 is the signed halfword at +0x344. It is loaded before the mode test but used only by
        // mode 1.
        c.A1 = (uint)(short)(m.ReadU16(c.S1 + 0x344));
        c.S2 = 0xFFFFFFFF;
        if (c.A0 == c.S3)
        {
            // Indexes the halfword table whose address is in field 0xC by the signed halfword at
            // 0x10. For example, index 3 reads table+6.
            c.V0 = (uint)(short)(m.ReadU16(c.S1 + 0x10));
            c.V1 = m.ReadU32(c.S1 + 0xC);
            c.V0 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint)(short)(m.ReadU16(c.V1));
            // A nonzero table entry takes priority: the block at +0x2B0 goes to 0x8006E3FC and the
            // result is 3.
            if (c.V0 != 0)
            {
                c.A0 = c.S1 + 0x2B0;
                c.RA = 0x8001F81C;
                Dispatcher.Call(c, m, 0x8006E3FC);
                c.S2 = 3;
                c.V0 = c.S2;
            }
            else if (c.A1 != 0)
            {
                c.V0 = c.S2;
                // A positive value must equal the mode, which is 1 here, and a nonpositive one
                // must equal -1. So 1 passes 1 to 0x80060840 and -1 passes 2, and both return 2.
                // Values such as 5 or -3 return -1 without a call.
                if ((int)(c.A1) <= 0 ? c.A1 == c.S2 : c.A1 == c.A0)
                {
                    c.A0 = (int)(c.A1) <= 0 ? 2u : 1u;
                    c.S2 = 2;
                    c.RA = 0x8001F878;
                    Dispatcher.Call(c, m, 0x80060840);
                    c.V0 = c.S2;
                }
            }
            else
            {
                // A value of 0 at +0x344 passes 1 to 0x80060840 and returns 7.
                c.A0 = 1;
                c.RA = 0x8001F864;
                Dispatcher.Call(c, m, 0x80060840);
                c.S2 = 7;
                c.V0 = c.S2;
            }
        }
        else
        {
            // This is a signed compare, so negative modes also take this branch, but only mode 0
            // acts.
            c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = c.S2;
            }
            else
            {
                c.V0 = c.S2;
                c.S0 = c.S1 + 0x2B0;
                if (c.A0 == 0)
                {
                    c.A0 = c.S0;
                    c.RA = 0x8001F7CC;
                    Dispatcher.Call(c, m, 0x8006E388);
                    c.V0 = 0x801F0000;
                    c.V0 = c.V0 - 0x780;
                    m.WriteU8(c.S0 + 0x7D, (byte)(c.S3));
                    // Fields 0x28 and 0x2C are stored before func_8001F6EC, which reads them.
                    m.WriteU32(c.S1 + 0x28, c.V0);
                    c.V0 = 0x80020000;
                    c.V0 = c.V0 + 0x3D98;
                    m.WriteU32(c.S1 + 0x2C, c.V0);
                    c.RA = 0x8001F7EC;
                    Dispatcher.Call(c, m, 0x8001F6EC);
                    c.V0 = c.S2;
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 0x20);
        c.S3 = m.ReadU32(c.SP + 0x1C);
        c.S2 = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x28;
    }

    /// <summary>
    /// Mode handler on the same structure, using the word at 0x418, the halfword at 0x414 and the
    /// block at +0x3E0. Mode 0 calls 0x8006A1B4, and its result decides between two setups:
    /// preparing the block and fields 0x28/0x2C for func_8001F6EC, or setting field 0x24 for
    /// func_8001F73C. Mode 1 branches on the result of 0x8007D7CC, and mode 2 passes the block to
    /// 0x8006C174. The result is 1 only on paths that run func_8001F73C and -1 otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001F898(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 0x20;
        m.WriteU32(c.SP + 0x18, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 0x14, c.S1);
        c.S1 = 0xFFFFFFFF;
        c.V0 = 0x800B0000;
        m.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = m.ReadU32(c.V0 + 0x1588);
        c.V0 = 1;
        m.WriteU32(c.SP + 0x1C, c.RA);
        if (c.S2 == c.V0)
        {
            c.RA = 0x8001F95C;
            // Called with A0 still equal to 1.
            Dispatcher.Call(c, m, 0x8007D7CC);
            if (c.V0 != 0)
            {
                // Any result other than 0 or 1 sets halfword 0x414 to 0xFFFF and stores field
                // 0x24. It then runs func_8001F73C and returns 1.
                if (c.V0 != c.S2)
                {
                    c.V0 = 0x801F0000;
                    c.V0 = c.V0 - 0x741;
                    m.WriteU16(c.S0 + 0x414, (ushort)(c.S1));
                    m.WriteU32(c.S0 + 0x24, c.V0);
                    c.RA = 0x8001F9F8;
                    Dispatcher.Call(c, m, 0x8001F73C);
                    c.S1 = 1;
                    c.V0 = c.S1;
                }
                else
                {
                    // A result of 1 passes the block and the word at 0x801F06D8 to 0x8006C074 and
                    // returns -1.
                    c.V0 = 0x801F0000;
                    c.A1 = m.ReadU32(c.V0 + 0x6D8);
                    c.A0 = c.S0 + 0x3E0;
                    c.RA = 0x8001F97C;
                    Dispatcher.Call(c, m, 0x8006C074);
                    c.V0 = c.S1;
                }
            }
            else
            {
                // A result of 0 sets halfword 0x414 to 0xFFFF and passes the word at 0x418 as both
                // A0 and A1 to 0x8006A314.
                c.A0 = m.ReadU32(c.S0 + 0x418);
                m.WriteU16(c.S0 + 0x414, (ushort)(c.S1));
                c.A1 = c.A0;
                c.RA = 0x8001F994;
                Dispatcher.Call(c, m, 0x8006A314);
                c.V0 = 0x801F0000;
                c.V0 = c.S1;
            }
        }
        else
        {
            // For modes 2 and above only mode 2 calls anything. Negative modes reach the zero test
            // below and return -1.
            c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 2;
                if (c.S2 == c.V0)
                {
                    c.V0 = c.S1;
                    c.A0 = c.S0 + 0x3E0;
                    c.RA = 0x8001FA08;
                    Dispatcher.Call(c, m, 0x8006C174);
                    c.V0 = c.S1;
                }
                else
                {
                    c.V0 = c.S1;
                }
            }
            else
            {
                c.V0 = 2;
                c.V0 = c.S1;
                if (c.S2 == 0)
                {
                    c.A0 = m.ReadU32(c.S0 + 0x418);
                    // The word at 0x418 goes in A0 and A2, and the signed halfword at 0x10 in A1.
                    c.A1 = (uint)(short)(m.ReadU16(c.S0 + 0x10));
                    c.A2 = c.A0;
                    c.RA = 0x8001F900;
                    Dispatcher.Call(c, m, 0x8006A1B4);
                    // A zero result stores the value from 0x8006A12C at block+0x10 and 0x0090500C
                    // at +0xC before 0x8006C04C. Fields 0x28 and 0x2C are then set 0x151 bytes
                    // apart, and func_8001F6EC runs.
                    if (c.V0 == 0)
                    {
                        c.V0 = 0x801F0000;
                        c.A0 = m.ReadU32(c.S0 + 0x418);
                        c.RA = 0x8001F91C;
                        Dispatcher.Call(c, m, 0x8006A12C);
                        c.V1 = 0x900000;
                        c.V1 = c.V1 | 0x500C;
                        c.A0 = c.S0 + 0x3E0;
                        m.WriteU32(c.A0 + 0x10, c.V0);
                        m.WriteU32(c.A0 + 0xC, c.V1);
                        c.RA = 0x8001F934;
                        Dispatcher.Call(c, m, 0x8006C04C);
                        c.V0 = 0x801F0000;
                        c.V0 = c.V0 - 0x76B;
                        m.WriteU32(c.S0 + 0x28, c.V0);
                        c.V0 = c.V0 - 0x151;
                        m.WriteU32(c.S0 + 0x2C, c.V0);
                        c.RA = 0x8001F94C;
                        Dispatcher.Call(c, m, 0x8001F6EC);
                        c.V0 = c.S1;
                    }
                    else
                    {
                        // A nonzero result follows the mode-1 default path, except that halfword
                        // 0x414 is left unchanged.
                        c.V0 = 0x801F0000;
                        c.V0 = c.V0 - 0x741;
                        m.WriteU32(c.S0 + 0x24, c.V0);
                        c.RA = 0x8001F9F8;
                        Dispatcher.Call(c, m, 0x8001F73C);
                        c.S1 = 1;
                        c.V0 = c.S1;
                    }
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 0x1C);
        c.S2 = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x20;
    }

    /// <summary>
    /// Mode handler shaped like func_8001F780, keyed on the signed halfword at +0x2AC and the block
    /// at +0x218. Mode 1 returns 0xD when that halfword is 1 or -1. When it is 0, mode 1 calls
    /// 0x80060840 with 1 and returns 2; otherwise it returns -1. Mode 0 prepares the block and
    /// chooses field 0x28 from the signed halfword at offset 0; other modes return -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001FA24(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 0x28;
        c.V0 = 0x800B0000;
        m.WriteU32(c.SP + 0x14, c.S1);
        c.S1 = m.ReadU32(c.V0 + 0x1588);
        m.WriteU32(c.SP + 0x1C, c.S3);
        m.WriteU32(c.SP + 0x18, c.S2);
        c.S2 = 1;
        m.WriteU32(c.SP + 0x20, c.RA);
        m.WriteU32(c.SP + 0x10, c.S0);
        c.V0 = (uint)(short)(m.ReadU16(c.S1 + 0x2AC));
        c.S3 = 0xFFFFFFFF;
        if (c.A0 == c.S2)
        {
            if (c.V0 != 0)
            {
                // For example, 1 matches because it equals the mode and -1 is the only accepted
                // nonpositive value, while 4 or -2 leave -1.
                bool matched = (int)(c.V0) <= 0 ? c.V0 == c.S3 : c.V0 == c.A0;
                c.V0 = c.S3;
                if (matched)
                {
                    c.S3 = 0xD;
                    c.V0 = c.S3;
                }
            }
            else
            {
                c.A0 = 0x1;
                c.RA = 0x8001FAFC;
                Dispatcher.Call(c, m, 0x80060840);
                c.S3 = 0x2;
                c.V0 = c.S3;
            }
        }
        else
        {
            c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = c.S3;
            }
            else
            {
                c.V0 = c.S3;
                c.S0 = c.S1 + 0x218;
                if (c.A0 == 0)
                {
                    c.A0 = c.S0;
                    c.RA = 0x8001FA70;
                    Dispatcher.Call(c, m, 0x8006E388);
                    // Byte 0x7D is set to 1 on every mode-0 call, before the selector is checked.
                    m.WriteU8(c.S0 + 0x7D, (byte)(c.S2));
                    // Selector values 1 and 2 pick field-0x28 pointers 0x1E bytes apart, both with
                    // the same field-0x2C value as func_8001F780, and run func_8001F6EC. Any other
                    // selector value skips both.
                    c.V1 = (uint)(short)(m.ReadU16(c.S1));
                    if (c.V1 == c.S2)
                    {
                        c.V0 = 0x801C0000;
                        c.V0 = c.V0 - 0x61CD;
                        m.WriteU32(c.S1 + 0x28, c.V0);
                        c.V0 = 0x80020000;
                        c.V0 = c.V0 + 0x3D98;
                        m.WriteU32(c.S1 + 0x2C, c.V0);
                        c.RA = 0x8001FABC;
                        Dispatcher.Call(c, m, 0x8001F6EC);
                        c.V0 = c.S3;
                    }
                    else
                    {
                        c.V0 = 0x2;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 0x801C0000;
                            c.V0 = c.V0 - 0x61AF;
                            m.WriteU32(c.S1 + 0x28, c.V0);
                            c.V0 = 0x80020000;
                            c.V0 = c.V0 + 0x3D98;
                            m.WriteU32(c.S1 + 0x2C, c.V0);
                            c.RA = 0x8001FABC;
                            Dispatcher.Call(c, m, 0x8001F6EC);
                        }
                        c.V0 = c.S3;
                    }
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 0x20);
        c.S3 = m.ReadU32(c.SP + 0x1C);
        c.S2 = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x28;
    }
}
