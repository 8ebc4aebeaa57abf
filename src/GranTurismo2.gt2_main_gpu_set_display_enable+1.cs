/*
 * Two register-level routines that take their inputs from CpuContext registers and reach memory
 * only through IMemory. The first ORs bits 24 and 25 into the caller's A0 and stores the result as
 * one 32-bit word at a fixed address. The second sets bits in a word it reads back, makes one
 * dispatched call with A0 = 4, then fills a second fixed block with zeros, except for 4 at offset
 * 428 and 49153 at offset 426.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Dispatch.Dispatcher;

namespace Recompiled;

/// <summary>
/// Partial class containing all decompiled PS1 MIPS functions.
/// </summary>
public static partial class GranTurismo2
{
    /// <summary>
    /// Function: gt2_main_gpu_set_display_enable
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_gpu_set_display_enable(CpuContext c, IMemory m)
    {
        c.V0 = 528482304;
        c.V0 = c.V0 | 6160;
        c.V1 = 50331648;
        // Bits 24 and 25 (50331648) are forced on, and the caller's other A0 bits pass through
        // unchanged into the stored word.
        c.A0 = c.A0 | c.V1;
        m.WriteU32(c.V0 + 4, c.A0);
    }

    /// <summary>
    /// Function: gt2_sysinit_spu_setup
    /// Stack Size: 24
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_sysinit_spu_setup(CpuContext c, IMemory m)
    {
        c.A0 = 2149384192;
        c.A0 = c.A0 - 27660;
        c.SP -= 24;
        c.A0 = 528482304;
        c.A0 = c.A0 | 4224;
        c.V1 = 720896;
        c.A1 = 2148007936;
        m.WriteU32(c.SP + 16, c.RA);
        c.V0 = m.ReadU32(c.A0 + 112);
        c.A1 = c.A1 - 1792;
        // This is a read-modify-write of the word at offset 112: OR 720896 sets bits 16, 17 and 19
        // and keeps every other bit.
        c.V0 = c.V0 | c.V1;
        m.WriteU32(c.A0 + 112, c.V0);
        c.A0 = 4;
        c.RA = 2148006016;
        Call(c, m, 2148056280);
        c.V1 = 528482304;
        c.V1 = c.V1 | 7168;
        c.A0 = 528482304;
        c.A0 = c.A0 | 7168;
        c.A1 = 528482304;
        c.A1 = c.A1 | 7552;
        c.V0 = 4;
        m.WriteU16(c.V1 + 384, 0);
        m.WriteU16(c.V1 + 386, 0);
        m.WriteU16(c.V1 + 428, (ushort)c.V0);
        m.WriteU16(c.V1 + 432, 0);
        m.WriteU16(c.V1 + 434, 0);
        m.WriteU16(c.V1 + 436, 0);
        m.WriteU16(c.V1 + 438, 0);

        // The loop clears two halfwords per 16-byte stride from base|7168 up to base|7552. Those
        // ends are 384 bytes apart, so it makes 24 passes and polls interrupts between them.
        while (true)
        {
            m.WriteU16(c.A0, 0);
            m.WriteU16(c.A0 + 2, 0);
            c.A0 = c.A0 + 16;
            if (c.A0 == c.A1)
            {
                break;
            }
            c.V0 = 49153;
            Irq.Poll(c, m);
        }
        c.V0 = 49153;
        m.WriteU16(c.V1 + 388, 0);
        m.WriteU16(c.V1 + 390, 0);
        m.WriteU16(c.V1 + 400, 0);
        m.WriteU16(c.V1 + 402, 0);
        m.WriteU16(c.V1 + 404, 0);
        m.WriteU16(c.V1 + 406, 0);
        m.WriteU16(c.V1 + 408, 0);
        m.WriteU16(c.V1 + 410, 0);
        m.WriteU16(c.V1 + 426, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }
}
