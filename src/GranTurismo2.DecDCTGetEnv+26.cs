/*
 * Moves parameter tables between a caller's buffer and fixed offsets from the base 2148139008, and
 * drives status and control words reached through pointers kept at base+30260 to base+30316.
 * DecDCTPutEnv and DecDCTin hand a buffer to 0x80086A08 (entry_80086A08), which first waits in
 * 0x80086B24 until bit 29 of the word behind base+30312 clears, then writes its control words.
 * LIBPRESS_OBJ_440 and LIBPRESS_OBJ_560 do the same around bit 24 of the word behind base+30280.
 * Both waits time out into entry_80086C64, which reports through 0x8008DFF4 and resets the status
 * words. Several LIBPRESS_OBJ methods only restore RA and SP for a frame their caller opened, so
 * they must run as that caller's tail. The CARD routines are fixed call sequences.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Copies three blocks out of the tables at base 2148139008 into the buffer at A0: 16 words
    /// from offset 29992 go to A0+0, 16 words from 30056 go to A0+64, and 32 words from 30124 go to
    /// A0+128. The caller must therefore supply at least 256 bytes. The words at 29988 and 30120,
    /// just before the first and third blocks, are not copied. A0 comes back in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DecDCTGetEnv(CpuContext c, IMemory m)
    {
        c.A2 = c.A0;
        c.A1 = 2148139008u;
        c.A1 = c.A1 + 29992u;
        // The count starts at 15 and the loop stops after the decrement that wraps it to
        // 0xFFFFFFFF, so the body runs 16 times; Irq.Poll runs between copies but not after the
        // last.
        c.V1 = 15u;
        c.A3 = 0xFFFFFFFF;
        while (true)
        {
            c.V0 = m.ReadU32(c.A1);
            c.A1 = c.A1 + 4u;
            c.V1 = c.V1 - 1u;
            m.WriteU32(c.A2, c.V0);
            if (c.V1 == c.A3) break;
            c.A2 = c.A2 + 4u;
            Irq.Poll(c, m);
        }
        c.A2 = c.A2 + 4u;
        // A2 is rebuilt from A0 rather than carried on from the loop, so each block lands at a
        // fixed offset in the caller's buffer.
        c.A2 = c.A0 + 64u;
        c.A1 = 2148139008u;
        c.A1 = c.A1 + 30056u;
        c.V1 = 15u;
        c.A3 = 0xFFFFFFFF;
        while (true)
        {
            c.V0 = m.ReadU32(c.A1);
            c.A1 = c.A1 + 4u;
            c.V1 = c.V1 - 1u;
            m.WriteU32(c.A2, c.V0);
            if (c.V1 == c.A3) break;
            c.A2 = c.A2 + 4u;
            Irq.Poll(c, m);
        }
        c.A2 = c.A2 + 4u;
        c.A2 = c.A0 + 128u;
        c.A1 = 2148139008u;
        c.A1 = c.A1 + 30124u;
        // 31 gives 32 iterations, 128 bytes, filling A0+128 through A0+255.
        c.V1 = 31u;
        c.A3 = 0xFFFFFFFF;
        while (true)
        {
            c.V0 = m.ReadU32(c.A1);
            c.A1 = c.A1 + 4u;
            c.V1 = c.V1 - 1u;
            m.WriteU32(c.A2, c.V0);
            if (c.V1 == c.A3) break;
            c.A2 = c.A2 + 4u;
            Irq.Poll(c, m);
        }
        c.A2 = c.A2 + 4u;
        c.V0 = c.A0;
    }

    /// <summary>
    /// Writes the caller's first 64 bytes to offset 29992 and the next 64 to 30056, the reverse of
    /// the first two copies in DecDCTGetEnv; bytes from A0+128 on are not read. It then sends both
    /// tables through 0x80086A08, each with size 32 and each starting one word before its copied
    /// block, and returns the original A0 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DecDCTPutEnv(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16, c.S0);
        // S0 keeps the buffer start because the copy loop advances A0, and the start is needed
        // again for the second block and the return value.
        c.S0 = c.A0;
        c.A1 = 2148139008u;
        c.A1 = c.A1 + 29992u;
        c.V1 = 15u;
        c.A2 = 0xFFFFFFFF;
        m.WriteU32(c.SP + 20, c.RA);
        while (true)
        {
            c.V0 = m.ReadU32(c.A0);
            c.A0 = c.A0 + 4u;
            c.V1 = c.V1 - 1u;
            m.WriteU32(c.A1, c.V0);
            if (c.V1 == c.A2) break;
            c.A1 = c.A1 + 4u;
            Irq.Poll(c, m);
        }
        c.A1 = c.A1 + 4u;
        c.A1 = 2148139008u;
        c.A1 = c.A1 + 30056u;
        c.A0 = c.S0 + 64u;
        c.V1 = 15u;
        c.A2 = 0xFFFFFFFF;
        while (true)
        {
            c.V0 = m.ReadU32(c.A0);
            c.A0 = c.A0 + 4u;
            c.V1 = c.V1 - 1u;
            m.WriteU32(c.A1, c.V0);
            if (c.V1 == c.A2) break;
            c.A1 = c.A1 + 4u;
            Irq.Poll(c, m);
        }
        c.A1 = c.A1 + 4u;
        // The table address is 29988, one word before the block written at 29992, so the table's
        // leading word goes along; entry_80086A08 handles a buffer's first word apart from the
        // rest.
        c.A0 = 2148139008u;
        c.A0 = c.A0 + 29988u;
        c.A1 = 32u;
        c.RA = 0x8008678C;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086A08);
        c.A0 = 2148139008u;
        c.A0 = c.A0 + 30120u;
        c.A1 = 32u;
        c.RA = 0x8008679C;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086A08);
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Edits the header word at A0 from the mode bits in A1, then passes the buffer on. The work
    /// continues in LIBPRESS_OBJ_188 and LIBPRESS_OBJ_1B4, which reuse this method's 24-byte frame
    /// and the RA saved at SP+16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DecDCTin(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        c.V0 = c.A1 & 1;
        // When bit 0 of A1 is clear, bit 27 (134217728) of the header is set; when it is set, the
        // mask 0xF7FFFFFF built below clears that bit. For A1 = 0, the header 0x00000040 becomes
        // 0x08000040. Only the clear-bit path calls LIBPRESS_OBJ_188 directly; the other path
        // dispatches to 0x800867E0 with the new value already in V0.
        if (c.V0 == 0) { m.WriteU32(c.SP + 16, c.RA);c.V0 = m.ReadU32(c.A0);c.V1 = 134217728u;c.V0 = c.V0 | c.V1;LIBPRESS_OBJ_188(c, m);return; }
        m.WriteU32(c.SP + 16, c.RA);
        c.V1 = 4160684032u;
        c.V0 = m.ReadU32(c.A0);
        c.V1 = c.V1 | 65535u;
        c.V0 = c.V0 & c.V1;
        Irq.Poll(c, m);
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800867E0);
    }

    /// <summary>
    /// Stores the header value its caller computed, then applies bit 1 of A1 to bit 25 (33554432):
    /// a clear bit clears it through the mask 0xFDFFFFFF, a set bit sets it. It must run inside
    /// DecDCTin's frame, because LIBPRESS_OBJ_1B4 pops that frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LIBPRESS_OBJ_188(CpuContext c, IMemory m)
    {
        m.WriteU32(c.A0, c.V0);
        c.V0 = c.A1 & 2u;
        if (c.V0 == 0) { c.V1 = 33554432u;c.V1 = 4261347328u;c.V0 = m.ReadU32(c.A0);c.V1 = c.V1 | 65535u;c.V0 = c.V0 & c.V1;LIBPRESS_OBJ_1B4(c, m);return; }
        c.V1 = 33554432u;
        c.V0 = m.ReadU32(c.A0);
        c.V0 = c.V0 | c.V1;
        Irq.Poll(c, m);
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008680C);
    }

    /// <summary>
    /// Stores the final header and calls 0x80086A08 with A0 still pointing at the buffer, using the
    /// 16-bit value read at A0 as the size. It then restores RA and releases the 24-byte frame
    /// DecDCTin opened. For example, a 16-bit field of 0x0040 sends a size of 64.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LIBPRESS_OBJ_1B4(CpuContext c, IMemory m)
    {
        m.WriteU32(c.A0, c.V0);
        c.A1 = (uint)m.ReadU16(c.A0);
        c.RA = 0x8008681C;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086A08);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Opens a frame only to save RA, and forwards A0 and A1 unchanged to 0x80086A98.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DecDCTout(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16, c.RA);
        c.RA = 0x8008683C;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086A98);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// With A0 nonzero it does not wait: it calls 0x80086C4C and returns bit 29 of the result as 0
    /// or 1. With A0 zero it calls 0x80086B24 and continues at 0x80086878.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DecDCTinSync(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        if (c.A0 != 0)
        {
            m.WriteU32(c.SP + 16, c.RA);
            c.RA = 0x80086870;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086C4C);
            // For example, a result of 0x20000000 shifts down to 1; any value with bit 29 clear
            // gives 0.
            c.V0 = c.V0 >> 29;
            c.V0 = c.V0 & 1;
            LIBPRESS_OBJ_220(c, m);
            return;
        }
        m.WriteU32(c.SP + 16, c.RA);
        c.RA = 0x80086860;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086B24);
        Irq.Poll(c, m);
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086878);
    }

    /// <summary>
    /// Epilogue for the nonblocking branch of DecDCTinSync: restores RA from SP+16 and frees the 24
    /// bytes that method reserved, leaving V0 as computed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LIBPRESS_OBJ_220(CpuContext c, IMemory m)
    {
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Same shape as DecDCTinSync, but the nonblocking branch reads the word behind the pointer at
    /// base+30280 itself and returns its bit 24. The blocking branch calls 0x80086BB8 and continues
    /// at 0x800868C0. LIBPRESS_OBJ_560 waits on this same bit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DecDCToutSync(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        if (c.A0 != 0)
        {
            m.WriteU32(c.SP + 16, c.RA);
            c.V0 = 2148139008u;
            // The value at base+30280 is a pointer; the second read fetches the word it points to.
            c.V0 = m.ReadU32(c.V0 + 30280);
            c.V0 = m.ReadU32(c.V0);
            c.V0 = c.V0 >> 24;
            c.V0 = c.V0 & 1;
            LIBPRESS_OBJ_268(c, m);
            return;
        }
        m.WriteU32(c.SP + 16, c.RA);
        c.RA = 0x8008689C;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086BB8);
        Irq.Poll(c, m);
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800868C0);
    }

    /// <summary>
    /// Epilogue for DecDCToutSync's nonblocking branch, undoing its 24-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LIBPRESS_OBJ_268(CpuContext c, IMemory m)
    {
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Moves the caller's argument to A1 and calls 0x8008BCD8 with A0 = 0. DecDCToutCallback makes
    /// the same call with A0 = 1, so the two differ only in that first argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DecDCTinCallback(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16, c.RA);
        c.A1 = c.A0;
        c.A0 = 0u;
        c.RA = 0x800868E4;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008BCD8);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DecDCToutCallback(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16, c.RA);
        c.A1 = c.A0;
        c.A0 = 1u;
        c.RA = 0x80086908;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008BCD8);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// A0 selects a mode. Modes 0 and 1 both write 0x80000000 to the word behind the pointer at
    /// base+30312, zero the words behind base+30268 and base+30280, then write 0x60000000
    /// (1610612736) to the 30312 word. Mode 0 then resends both tables through 0x80086A08, as
    /// DecDCTPutEnv does, and both modes end at 0x800869F8. Any other value skips every write and
    /// continues at 0x800869EC with V0 = 0x80000000.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80086918(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        c.A1 = c.A0;
        if (c.A1 == 0)
        {
            m.WriteU32(c.SP + 16, c.RA);
            c.V1 = 2148139008u;
            c.V1 = m.ReadU32(c.V1 + 30312);
            c.V0 = 2147483648u;
            // The 0x80000000 write comes before the zeroing and the 0x60000000 write after it;
            // gt2_main_dma_mdec_func1 follows this same order.
            m.WriteU32(c.V1, c.V0);
            c.V0 = 2148139008u;
            c.V0 = m.ReadU32(c.V0 + 30268);
            c.A0 = 2148139008u;
            c.A0 = c.A0 + 29988u;
            m.WriteU32(c.V0, 0u);
            c.V0 = 2148139008u;
            c.V0 = m.ReadU32(c.V0 + 30280);
            c.A1 = 32u;
            m.WriteU32(c.V0, 0u);
            c.V1 = 2148139008u;
            c.V1 = m.ReadU32(c.V1 + 30312);
            c.V0 = 1610612736u;
            m.WriteU32(c.V1, c.V0);
            c.RA = 0x80086984;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086A08);
            c.A0 = 2148139008u;
            c.A0 = c.A0 + 30120u;
            c.A1 = 32u;
            c.RA = 0x80086994;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086A08);
            Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800869F8);
            return;
        }
        // RA is saved before the mode test, so the frame's RA slot is filled on every nonzero
        // path.
        m.WriteU32(c.SP + 16, c.RA);
        c.V0 = 1u;
        if (c.A1 == c.V0)
        {
            c.V0 = 2147483648u;
            c.V1 = 2148139008u;
            c.V1 = m.ReadU32(c.V1 + 30312);
            m.WriteU32(c.V1, c.V0);
            c.V0 = 2148139008u;
            c.V0 = m.ReadU32(c.V0 + 30268);
            m.WriteU32(c.V0, 0u);
            c.V0 = 2148139008u;
            c.V0 = m.ReadU32(c.V0 + 30280);
            m.WriteU32(c.V0, 0u);
            c.V0 = 2148139008u;
            c.V0 = m.ReadU32(c.V0 + 30280);
            c.V1 = 2148139008u;
            c.V1 = m.ReadU32(c.V1 + 30312);
            c.V0 = m.ReadU32(c.V0);
            c.V0 = 1610612736u;
            m.WriteU32(c.V1, c.V0);
            Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800869F8);
            return;
        }
        c.V0 = 2147483648u;
        Irq.Poll(c, m);
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800869EC);
    }

    /// <summary>
    /// Calls 0x8008DFF4 with A0 set to the fixed address 2148073472 + 3028. LIBPRESS_OBJ_3A0 then
    /// restores RA from SP+16 and pops 24 bytes, so this method must run inside a frame of that
    /// shape opened by its caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LIBPRESS_OBJ_394(CpuContext c, IMemory m)
    {
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 3028u;
        c.RA = 0x800869F8;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008DFF4);
        LIBPRESS_OBJ_3A0(c, m);
    }

    /// <summary>
    /// Shared epilogue: reloads RA from SP+16 and releases a 24-byte frame it did not allocate.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LIBPRESS_OBJ_3A0(CpuContext c, IMemory m)
    {
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Takes a buffer in A0 and a size in A1, waits through 0x80086B24, then writes five words
    /// reached through the pointers at base+30316, 30260, 30264, 30308 and 30268. The buffer's
    /// first word goes to the 30308 target and the address of its second word to the 30260 target,
    /// so the size describes what follows the first word. The 30268 target gets 0x01000201
    /// (16777216 | 513) last, after the other four.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80086A08(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 16, c.S0);
        m.WriteU32(c.SP + 24, c.RA);
        c.S0 = c.A1;
        c.RA = 0x80086A24;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086B24);
        c.V1 = 2148139008u;
        c.V1 = m.ReadU32(c.V1 + 30316);
        // The size becomes ((A1 >> 5) << 16) | 32. A1 = 32 gives 0x00010020. A1 = 100 puts 3 in
        // the upper half, dropping the remainder of 4, so sizes below a multiple of 32 lose their
        // low bits.
        c.S0 = c.S0 >> 5;
        c.V0 = m.ReadU32(c.V1);
        c.S0 = c.S0 << 16;
        // The OR keeps the 30316 target's existing bits and adds bits 3 and 7 (136).
        c.V0 = c.V0 | 136u;
        m.WriteU32(c.V1, c.V0);
        c.V1 = 2148139008u;
        c.V1 = m.ReadU32(c.V1 + 30260);
        c.V0 = c.S1 + 4u;
        m.WriteU32(c.V1, c.V0);
        c.V0 = 2148139008u;
        c.V0 = m.ReadU32(c.V0 + 30264);
        c.S0 = c.S0 | 32u;
        m.WriteU32(c.V0, c.S0);
        c.V1 = 2148139008u;
        c.V1 = m.ReadU32(c.V1 + 30308);
        c.V0 = m.ReadU32(c.S1);
        c.A0 = 16777216u;
        m.WriteU32(c.V1, c.V0);
        c.V0 = 2148139008u;
        c.V0 = m.ReadU32(c.V0 + 30268);
        c.A0 = c.A0 | 513u;
        m.WriteU32(c.V0, c.A0);
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Follows the pattern of entry_80086A08 with other pointers. It waits through 0x80086BB8, ORs
    /// 136 into the 30316 target and zeros the 30280 target. It writes the buffer address itself,
    /// not address+4, to the 30272 target and the same ((A1 &gt;&gt; 5) &lt;&lt; 16) | 32 size to
    /// the 30276 target, then writes 0x01000200 to the 30280 target last.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LIBPRESS_OBJ_440(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 16, c.S0);
        m.WriteU32(c.SP + 24, c.RA);
        c.S0 = c.A1;
        c.RA = 0x80086AB4;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086BB8);
        c.V1 = 2148139008u;
        c.V1 = m.ReadU32(c.V1 + 30316);
        c.V0 = m.ReadU32(c.V1);
        c.S0 = c.S0 >> 5;
        c.V0 = c.V0 | 136u;
        m.WriteU32(c.V1, c.V0);
        c.V0 = 2148139008u;
        c.V0 = m.ReadU32(c.V0 + 30280);
        c.S0 = c.S0 << 16;
        // Because the 30280 word is zeroed first and set to 0x01000200 only after the address and
        // size are written, the bit 24 that LIBPRESS_OBJ_560 and DecDCToutSync test appears only
        // once the other two words are in place.
        m.WriteU32(c.V0, 0u);
        c.V0 = 2148139008u;
        c.V0 = m.ReadU32(c.V0 + 30272);
        c.S0 = c.S0 | 32u;
        m.WriteU32(c.V0, c.S1);
        c.V0 = 2148139008u;
        c.V0 = m.ReadU32(c.V0 + 30276);
        c.V1 = 16777216u;
        m.WriteU32(c.V0, c.S0);
        c.V0 = 2148139008u;
        c.V0 = m.ReadU32(c.V0 + 30280);
        c.V1 = c.V1 | 512u;
        m.WriteU32(c.V0, c.V1);
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Waits until bit 29 (536870912) of the word behind the pointer at base+30312 is clear and
    /// returns 0 in V0, or gives up and returns 0xFFFFFFFF. The countdown lives on the stack at
    /// SP+16 and is reread after each store.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80086B24(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        c.V1 = 2148139008u;
        c.V1 = m.ReadU32(c.V1 + 30312);
        c.V0 = 1048576u;
        m.WriteU32(c.SP + 24, c.RA);
        // The counter starts at 1048576. The timeout fires on the pass that takes it to
        // 0xFFFFFFFF, after 1048576 further reads of the status word, and calls entry_80086C64
        // with the fixed address 2148073472 + 3056 before returning -1.
        m.WriteU32(c.SP + 16, c.V0);
        c.V0 = m.ReadU32(c.V1);
        c.V1 = 536870912u;
        c.V0 = c.V0 & c.V1;
        // If the bit is already clear, no loop runs and V0 = 0 goes straight to 0x80086BA8.
        if (c.V0 == 0) { c.V0 = 0u;Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086BA8);return; }
        c.V0 = 0u;
        c.A0 = 0xFFFFFFFF;
        while (true)
        {
            c.V0 = m.ReadU32(c.SP + 16);
            c.V0 = c.V0 - 1u;
            m.WriteU32(c.SP + 16, c.V0);
            c.V0 = m.ReadU32(c.SP + 16);
            if (c.V0 == c.A0) { c.A0 = 2148073472u;
            c.A0 = c.A0 + 3056u;
            c.RA = 0x80086B80;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086C64);
            c.V0 = 0xFFFFFFFF;
            Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086BA8);return; }
            c.V0 = 2148139008u;
            c.V0 = m.ReadU32(c.V0 + 30312);
            c.V0 = m.ReadU32(c.V0);
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0) { break; }
            c.V0 = 0u;
            Irq.Poll(c, m);
        }
        c.V0 = 0u;
        LIBPRESS_OBJ_550(c, m);
    }

    /// <summary>
    /// Epilogue for entry_80086B24's normal exit: restores RA from SP+24 and frees 32 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LIBPRESS_OBJ_550(CpuContext c, IMemory m)
    {
        c.RA = m.ReadU32(c.SP + 24);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Same bounded wait as entry_80086B24, but on bit 24 (16777216) of the word behind base+30280.
    /// On timeout it passes 2148073472 + 3072 to entry_80086C64. Returns 0 or 0xFFFFFFFF.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LIBPRESS_OBJ_560(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        c.V1 = 2148139008u;
        c.V1 = m.ReadU32(c.V1 + 30280);
        c.V0 = 1048576u;
        m.WriteU32(c.SP + 24, c.RA);
        m.WriteU32(c.SP + 16, c.V0);
        c.V0 = m.ReadU32(c.V1);
        c.V1 = 16777216u;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0) { c.V0 = 0u;Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086C3C);return; }
        c.V0 = 0u;
        c.A0 = 0xFFFFFFFF;
        while (true)
        {
            c.V0 = m.ReadU32(c.SP + 16);
            c.V0 = c.V0 - 1u;
            m.WriteU32(c.SP + 16, c.V0);
            c.V0 = m.ReadU32(c.SP + 16);
            if (c.V0 == c.A0) { c.A0 = 2148073472u;
            c.A0 = c.A0 + 3072u;
            c.RA = 0x80086C14;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086C64);
            c.V0 = 0xFFFFFFFF;
            Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086C3C);return; }
            c.V0 = 2148139008u;
            c.V0 = m.ReadU32(c.V0 + 30280);
            c.V0 = m.ReadU32(c.V0);
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0) { break; }
            c.V0 = 0u;
            Irq.Poll(c, m);
        }
        c.V0 = 0u;
        LIBPRESS_OBJ_5E4(c, m);
    }

    /// <summary>
    /// Normal-exit epilogue for LIBPRESS_OBJ_560, undoing its 32-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LIBPRESS_OBJ_5E4(CpuContext c, IMemory m)
    {
        c.RA = m.ReadU32(c.SP + 24);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Returns in V0 the word behind the pointer at base+30312, without opening a frame;
    /// entry_80086B24 polls bit 29 of this same word.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LIBPRESS_OBJ_5F4(CpuContext c, IMemory m)
    {
        c.V0 = 2148139008u;
        c.V0 = m.ReadU32(c.V0 + 30312);
        c.V0 = m.ReadU32(c.V0);
    }

    /// <summary>
    /// Called on a wait timeout with a fixed address in A0. It moves that address to A1 and calls
    /// 0x8008DFF4 with 2148073472 + 3088 in A0, then runs gt2_main_dma_mdec_func1, which closes
    /// this 24-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80086C64(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        c.A1 = c.A0;
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 3088u;
        m.WriteU32(c.SP + 16, c.RA);
        c.RA = 0x80086C80;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008DFF4);
        gt2_main_dma_mdec_func1(c, m);
    }

    /// <summary>
    /// Resets the status words in the same order as entry_80086918's modes 0 and 1: 0x80000000 to
    /// the 30312 target, zero to the 30268 and 30280 targets, then 0x60000000. It sets V0 = 0 and
    /// pops the frame entry_80086C64 opened. The wait loops overwrite that V0 with 0xFFFFFFFF once
    /// it returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_dma_mdec_func1(CpuContext c, IMemory m)
    {
        c.V1 = 2148139008u;
        c.V1 = m.ReadU32(c.V1 + 30312);
        c.V0 = 2147483648u;
        m.WriteU32(c.V1, c.V0);
        c.V0 = 2148139008u;
        c.V0 = m.ReadU32(c.V0 + 30268);
        m.WriteU32(c.V0, 0u);
        c.V0 = 2148139008u;
        c.V0 = m.ReadU32(c.V0 + 30280);
        m.WriteU32(c.V0, 0u);
        c.V0 = 0u;
        c.V1 = 2148139008u;
        c.V1 = m.ReadU32(c.V1 + 30280);
        c.A0 = 2148139008u;
        c.A0 = m.ReadU32(c.A0 + 30312);
        c.V1 = m.ReadU32(c.V1);
        c.V1 = 1610612736u;
        m.WriteU32(c.A0, c.V1);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Keeps A0 in S0 and runs a fixed call sequence. 0x8008C998 and 0x8008C338 get A0 = 0, and the
    /// result of 0x8008C918 is held in S1 across all later calls. If 0x8008C9B4 returns 0, the
    /// saved argument is replaced by 0 before being passed to 0x80086E68. Four more calls follow
    /// with no arguments set here. 0x8008C948 runs at the end only when the 0x8008C918 result was
    /// 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void InitCARD(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        c.A0 = 0u;
        m.WriteU32(c.SP + 24, c.RA);
        m.WriteU32(c.SP + 20, c.S1);
        c.RA = 0x80086D04;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008C998);
        c.A0 = 0u;
        c.RA = 0x80086D0C;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008C338);
        c.RA = 0x80086D14;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008C918);
        c.S1 = c.V0;
        c.RA = 0x80086D1C;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008C9B4);
        if (c.V0 == 0) { c.S0 = 0u; }
        c.A0 = c.S0;
        c.RA = 0x80086D30;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086E68);
        c.RA = 0x80086D38;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80087058);
        c.RA = 0x80086D40;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086F54);
        c.RA = 0x80086D48;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086FE8);
        c.RA = 0x80086D50;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086E78);
        c.V0 = 1u;
        if (c.S1 == c.V0) {
        c.RA = 0x80086D64;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008C948);}
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Saves the result of 0x8008C918, calls 0x80087098, then calls 0x8008C998 with A0 = 0. It
    /// calls 0x8008C948 only if the saved result was 1, the same closing step as InitCARD. V0 is 0
    /// on both branches.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StartCARD(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 20, c.RA);
        m.WriteU32(c.SP + 16, c.S0);
        c.RA = 0x80086D88;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008C918);
        c.S0 = c.V0;
        c.RA = 0x80086D90;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80087098);
        c.A0 = 0u;
        c.RA = 0x80086D98;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008C998);
        c.V0 = 1u;
        if (c.S0 != c.V0) {
        c.V0 = 0u;
        } else { c.V0 = 0u;
        c.RA = 0x80086DAC;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008C948);
        c.V0 = 0u;
        }
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Calls 0x800870A8 and then 0x800870B8, and returns 0 whatever they returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StopCARD(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16, c.RA);
        c.RA = 0x80086DD0;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800870A8);
        c.RA = 0x80086DD8;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800870B8);
        c.RA = m.ReadU32(c.SP + 16);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }
}
