/*
 * Routines that turn a selector into a small code or a call argument. entry_800760F4 first derives
 * a halfword from the byte at S3+281 and reads a flag bit through the routine at 0x80064514. It
 * then reduces the byte at S3+81 to an index into a five-entry code-address table at 0x8008FB58,
 * and each tail stores a code from 2 to 6 at S2, which is returned in V0. func31 and func50 map a
 * 1-based A0 through tables at 0x8008FB70 and 0x8008FBE0 to an address near 0x80090000, which they
 * pass to 0x80077034. The other entry_ methods repeat single tails of these routines as separate
 * entry points; they build no frame, but unwind the one their parent built, either 56 bytes
 * holding RA and S0 to S5 or 24 bytes with RA at SP+16.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Runs inside a 56-byte frame that is already on the stack. It expects S1 and S5 to point at
    /// halfwords, S2 and S4 at bytes, and S3 at a record read at offsets 81 and 281.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800760F4(CpuContext c, IMemory m)
    {
        // This and the OR below build 0x51EB851F. A multiply-high by it followed by the arithmetic
        // shift right of 5 gives the operand divided by 100, truncated, for non-negative operands.
        c.V1 = 1374355456u;
        c.V0 = (uint)m.ReadU8(c.S3 + 281u);
        c.V1 = c.V1 | 34079u;
        // The byte is scaled by 4096 first, so the stored halfword is byte*4096/100. A byte of 50
        // gives 204800, whose high product word is 65536, and 65536>>5 = 2048. A byte of 255 gives
        // 10444.
        c.V0 = c.V0 << 12;
        // The operand stays below 2^20, so the signed 64-bit product cannot overflow.
        long prod0 = (long)(int)c.V0 * (long)(int)c.V1;
        // Only HI is read in this method; LO just mirrors the low half of the product.
        c.LO = (uint)prod0;
        c.HI = (uint)(prod0 >> 32);
        // The selector byte at S3+81 is fetched before the call and used after it.
        c.S0 = (uint)m.ReadU8(c.S3 + 81u);
        c.T0 = c.HI;
        c.V0 = (uint)((int)c.T0 >> 5);
        // Some branches below overwrite this quotient with 2048, 4096 or the result of 0x80075D10.
        m.WriteU16(c.S1, (ushort)c.V0);
        c.V0 = 1u;
        // The byte at S4 becomes 1 here; only the code-2 tail sets it back to 0.
        m.WriteU8(c.S4, (byte)c.V0);
        c.V0 = 2148204544u;
        // A0 is the byte at 0x800AF230 (0x800B0000 minus 3536). RA is set to the return point so
        // the dispatched routine resumes this flow.
        c.A0 = (uint)m.ReadU8(c.V0 - 3536u);
        c.RA = 2147967280u/*0x80076070*/;
        Dispatcher.Call(c, m, 2147880596u/*0x80064514*/);
        // The callee's V0 is used as a pointer, and only the value-4 bit of the halfword at V0+8
        // is kept.
        c.V0 = (uint)m.ReadU16(c.V0 + 8u);
        c.V0 = c.V0 & 4u;
        // With that bit clear, the selector byte is the table index unchanged: 0 to 4 pick a tail,
        // and 5 or more skip all tails.
        if (c.V0 == 0u) goto l_8007641C;
        c.V0 = 2u;
        // With the bit set, every path forces the index to 4. A selector of 2 goes straight there,
        // 0, 1 and 3 also overwrite the halfword at S1 with 2048, and 4 or more leave it alone.
        if (c.S0 != c.V0) goto l_8007634C;
        c.V0 = (int)c.S0 < 3 ? 1u : 0u;
        goto l_80076448;
        l_8007634C:
        c.V0 = (int)c.S0 < 3 ? 1u : 0u;
        if (c.V0 != 0u) goto l_80076364;
        c.V0 = 3u;
        if (c.S0 == c.V0) goto l_8007638C;
        c.S0 = 4u;
        c.V0 = c.S0 < 5u ? 1u : 0u;
        goto l_800764C0;
        l_80076364:
        c.V0 = 3u;
        if ((int)c.S0 < 0) goto l_80076448;
        l_8007638C:
        c.S0 = 4u;
        c.V0 = 2048u;
        m.WriteU16(c.S1, (ushort)c.V0);
        l_80076448:
        c.S0 = 4u;
        goto l_8007646C;
        l_8007641C:
        c.V0 = 2u;
        l_8007646C:
        c.V0 = c.S0 < 5u ? 1u : 0u;
        l_800764C0:
        if (c.V0 == 0u) goto l_800764F4;
        c.V0 = 2148073472u/*0x80090000*/;
        c.V0 -= 1192u;
        // Entries are 4-byte code addresses, so the index is scaled by 4; index 4 reads
        // 0x8008FB68.
        c.V1 = c.S0 << 2;
        c.V1 += c.V0;
        c.V0 = m.ReadU32(c.V1 + 0u);
        // Known targets run inline. Any other address goes to the dispatcher, and this method
        // returns without running its own epilogue.
        switch (c.V0)
        {
            case 2147967392u/*0x80076020*/: goto l_800764D4;
            case 2147967408u/*0x80076030*/: goto l_800764DC;
            case 2147967416u/*0x80076038*/: goto l_800764E4;
            case 2147967464u/*0x80076068*/: goto l_80076514;
            case 2147967504u/*0x80076090*/: goto l_8007655C;
        }
        Dispatcher.Call(c, m, c.V0);
        return;
        // The code-2 tail also clears the byte at S4 that was set to 1 earlier.
        l_800764D4:
        c.V0 = 2u;
        m.WriteU8(c.S2, (byte)c.V0);
        m.WriteU8(c.S4, (byte)0);
        goto l_800764FC;
        l_800764DC:
        c.V0 = 3u;
        goto l_800764EC;
        // Code-4 tail: the halfword at S1 becomes 4096 only when the byte at S3+281 is 50 or more;
        // below 50 the quotient stays. S5 gets 3136 either way.
        l_800764E4:
        c.V0 = 4u;
        m.WriteU8(c.S2, (byte)c.V0);
        c.V0 = (uint)m.ReadU8(c.S3 + 281u);
        c.V0 = c.V0 < 50u ? 1u : 0u;
        if (c.V0 != 0u) goto l_8007654C;
        c.V0 = 4096u;
        m.WriteU16(c.S1, (ushort)c.V0);
        l_8007654C:
        c.V0 = 3136u;
        m.WriteU16(c.S5, (ushort)c.V0);
        goto l_800764FC;
        // Code-5 tail: 0x80075D10 gets the sign-extended halfword from S1 in A0, 11380 in A1 and 0
        // in A2, and its V0 replaces that halfword. S5 then gets 5880.
        l_80076514:
        c.V0 = 5u;
        c.A1 = 11380u;
        m.WriteU8(c.S2, (byte)c.V0);
        c.A0 = (uint)(int)(short)m.ReadU16(c.S1);
        c.A2 = 0u;
        c.RA = 2147967488u/*0x80076080*/;
        Dispatcher.Call(c, m, 2147966608u/*0x80075D10*/);
        m.WriteU16(c.S1, (ushort)c.V0);
        c.V0 = 5880u;
        m.WriteU16(c.S5, (ushort)c.V0);
        goto l_800764FC;
        l_8007655C:
        c.V0 = 6u;
        // Codes 3 and 6 share this store, with V0 holding the code.
        l_800764EC:
        m.WriteU8(c.S2, (byte)c.V0);
        goto l_800764FC;
        l_800764F4:
        c.V0 = 2148073472u/*0x80090000*/;
        l_800764FC:
        c.V0 = (uint)m.ReadU8(c.S2);
        c.RA = m.ReadU32(c.SP + 48u);
        c.S5 = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP += 56u;
    }

    /// <summary>
    /// A standalone code-2 tail. It needs the same frame and pointer registers as entry_800760F4
    /// and unwinds that frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800761A0(CpuContext c, IMemory m)
    {
        c.V0 = 2u;
        m.WriteU8(c.S2, (byte)c.V0);
        m.WriteU8(c.S4, (byte)0);
        c.V0 = (uint)m.ReadU8(c.S2);
        c.RA = m.ReadU32(c.SP + 48u);
        c.S5 = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP += 56u;
    }

    /// <summary>
    /// A standalone code-3 tail: it stores 3 at S2 and returns it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800761B0(CpuContext c, IMemory m)
    {
        c.V0 = 3u;
        m.WriteU8(c.S2, (byte)c.V0);
        c.V0 = (uint)m.ReadU8(c.S2);
        c.RA = m.ReadU32(c.SP + 48u);
        c.S5 = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP += 56u;
    }

    /// <summary>
    /// A standalone code-4 tail, using the same threshold of 50 on the byte at S3+281 to decide
    /// whether S1 becomes 4096.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800761B8(CpuContext c, IMemory m)
    {
        c.V0 = 4u;
        m.WriteU8(c.S2, (byte)c.V0);
        c.V0 = (uint)m.ReadU8(c.S3 + 281u);
        c.V0 = c.V0 < 50u ? 1u : 0u;
        if (c.V0 != 0u) goto l_800761F0;
        c.V0 = 4096u;
        m.WriteU16(c.S1, (ushort)c.V0);
        l_800761F0:
        c.V0 = 3136u;
        m.WriteU16(c.S5, (ushort)c.V0);
        c.V0 = (uint)m.ReadU8(c.S2);
        c.RA = m.ReadU32(c.SP + 48u);
        c.S5 = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP += 56u;
    }

    /// <summary>
    /// A standalone code-5 tail. RA is set to 0x80076080 before the call, as in the inline copy.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800761E8(CpuContext c, IMemory m)
    {
        c.V0 = 5u;
        c.A1 = 11380u;
        m.WriteU8(c.S2, (byte)c.V0);
        c.A0 = (uint)(int)(short)m.ReadU16(c.S1);
        c.A2 = 0u;
        c.RA = 2147967488u/*0x80076080*/;
        Dispatcher.Call(c, m, 2147966608u/*0x80075D10*/);
        m.WriteU16(c.S1, (ushort)c.V0);
        c.V0 = 5880u;
        m.WriteU16(c.S5, (ushort)c.V0);
        c.V0 = (uint)m.ReadU8(c.S2);
        c.RA = m.ReadU32(c.SP + 48u);
        c.S5 = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP += 56u;
    }

    /// <summary>
    /// A standalone code-6 tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80076210(CpuContext c, IMemory m)
    {
        c.V0 = 6u;
        m.WriteU8(c.S2, (byte)c.V0);
        c.V0 = (uint)m.ReadU8(c.S2);
        c.RA = m.ReadU32(c.SP + 48u);
        c.S5 = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP += 56u;
    }

    /// <summary>
    /// Maps A0 values 1 to 28 through the table at 0x8008FB70. Each matched case loads A0 with an
    /// address near 0x80090000 and calls 0x80077034, with A1 and A2 passed on unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_gt_race_func31(CpuContext c, IMemory m)
    {
        c.SP -= 24u;
        // Subtracting 1 before the unsigned compare rejects both 0, which wraps to 0xFFFFFFFF, and
        // anything above 28 in one test. For example, A0 = 3 gives index 2, read at 0x8008FB78.
        c.V1 = c.A0 - 1u;
        c.V0 = c.V1 < 28u ? 1u : 0u;
        // RA is saved before the first branch because every path reloads it from SP+16.
        m.WriteU32(c.SP + 16u, c.RA);
        if (c.V0 == 0u) goto l_80076294;
        c.V0 = 2148073472u/*0x80090000*/;
        c.V0 -= 1168u;
        c.V1 = c.V1 << 2;
        c.V1 += c.V0;
        c.V0 = m.ReadU32(c.V1 + 0u);
        switch (c.V0)
        {
            case 2147967604u/*0x80076074*/: goto l_80076278;
            case 2147967616u/*0x80076080*/: goto l_80076284;
            case 2147967628u/*0x8007608C*/: goto l_80076290;
            case 2147967640u/*0x80076098*/: goto l_8007629C;
            case 2147967652u/*0x800760A4*/: goto l_800762A8;
            case 2147967664u/*0x800760B0*/: goto l_800762B4;
            case 2147967676u/*0x800760BC*/: goto l_800762C0;
            case 2147967700u/*0x800760D4*/: goto l_800762D8;
            case 2147967712u/*0x800760E0*/: goto l_800762E4;
            // Table entries that point at 0x800760F0 return without calling, the same as an
            // out-of-range A0.
            case 2147967728u/*0x800760F0*/: goto l_80076294;
        }
        Dispatcher.Call(c, m, c.V0);
        return;
        l_80076278:
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10376u;
        goto l_80076298;
        l_80076284:
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10384u;
        goto l_80076298;
        l_80076290:
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10392u;
        goto l_80076298;
        l_8007629C:
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10400u;
        goto l_80076298;
        l_800762A8:
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10456u;
        goto l_80076298;
        l_800762B4:
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10468u;
        goto l_80076298;
        // This case also writes 128 to the bytes at A2+94 and A2+95 before the call, so A2 must
        // point at writable memory here.
        l_800762C0:
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10496u;
        c.V0 = 128u;
        m.WriteU8(c.A2 + 94u, (byte)c.V0);
        m.WriteU8(c.A2 + 95u, (byte)c.V0);
        goto l_80076298;
        l_800762D8:
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10444u;
        goto l_80076298;
        l_800762E4:
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10572u;
        l_80076298:
        c.RA = 2147967728u/*0x800760F0*/;
        Dispatcher.Call(c, m, 2147972660u/*0x80077034*/);
        l_80076294:
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// A standalone copy of one func31 case. It relies on func31's 24-byte frame with RA at SP+16
    /// and pops it after the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80076274(CpuContext c, IMemory m)
    {
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10376u;
        c.RA = 2147967728u/*0x800760F0*/;
        Dispatcher.Call(c, m, 2147972660u/*0x80077034*/);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// The same pattern with offset 10384.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80076280(CpuContext c, IMemory m)
    {
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10384u;
        c.RA = 2147967728u/*0x800760F0*/;
        Dispatcher.Call(c, m, 2147972660u/*0x80077034*/);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// The same pattern with offset 10392.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007628C(CpuContext c, IMemory m)
    {
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10392u;
        c.RA = 2147967728u/*0x800760F0*/;
        Dispatcher.Call(c, m, 2147972660u/*0x80077034*/);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// The same pattern with offset 10400.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80076298(CpuContext c, IMemory m)
    {
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10400u;
        c.RA = 2147967728u/*0x800760F0*/;
        Dispatcher.Call(c, m, 2147972660u/*0x80077034*/);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// The same pattern with offset 10456.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800762A4(CpuContext c, IMemory m)
    {
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10456u;
        c.RA = 2147967728u/*0x800760F0*/;
        Dispatcher.Call(c, m, 2147972660u/*0x80077034*/);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// The same pattern with offset 10468.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800762B0(CpuContext c, IMemory m)
    {
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10468u;
        c.RA = 2147967728u/*0x800760F0*/;
        Dispatcher.Call(c, m, 2147972660u/*0x80077034*/);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// The byte-writing case: it stores 128 at A2+94 and A2+95, so A2 must be a valid pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800762BC(CpuContext c, IMemory m)
    {
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10496u;
        c.V0 = 128u;
        m.WriteU8(c.A2 + 94u, (byte)c.V0);
        m.WriteU8(c.A2 + 95u, (byte)c.V0);
        c.RA = 2147967728u/*0x800760F0*/;
        Dispatcher.Call(c, m, 2147972660u/*0x80077034*/);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// The same pattern with offset 10444.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800762D4(CpuContext c, IMemory m)
    {
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10444u;
        c.RA = 2147967728u/*0x800760F0*/;
        Dispatcher.Call(c, m, 2147972660u/*0x80077034*/);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// The same pattern with offset 10572.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800762E0(CpuContext c, IMemory m)
    {
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10572u;
        c.RA = 2147967728u/*0x800760F0*/;
        Dispatcher.Call(c, m, 2147972660u/*0x80077034*/);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Laid out like func31, but uses its own table at 0x8008FBE0 and offsets from 10600 to 10796.
    /// Its byte-writing case uses A2+158 and A2+159.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_gt_race_func50(CpuContext c, IMemory m)
    {
        c.SP -= 24u;
        // The same 1-to-28 bound: A0 of 0 wraps, and anything above 28 fails the unsigned test.
        c.V1 = c.A0 - 1u;
        c.V0 = c.V1 < 28u ? 1u : 0u;
        m.WriteU32(c.SP + 16u, c.RA);
        if (c.V0 == 0u) goto l_800762F4;
        c.V0 = 2148073472u/*0x80090000*/;
        c.V0 -= 1056u;
        c.V1 = c.V1 << 2;
        c.V1 += c.V0;
        c.V0 = m.ReadU32(c.V1 + 0u);
        switch (c.V0)
        {
            case 2147967796u/*0x80076334*/: goto l_800762F8;
            case 2147967808u/*0x80076340*/: goto l_80076304;
            case 2147967820u/*0x8007634C*/: goto l_80076310;
            case 2147967832u/*0x80076358*/: goto l_8007631C;
            case 2147967844u/*0x80076364*/: goto l_80076328;
            case 2147967856u/*0x80076370*/: goto l_80076334;
            case 2147967868u/*0x8007637C*/: goto l_80076340;
            case 2147967892u/*0x80076394*/: goto l_80076358;
            case 2147967904u/*0x800763A0*/: goto l_80076364;
            // Entries that point at 0x800763B0, and out-of-range selectors, return without calling
            // 0x80077034.
            case 2147967920u/*0x800763B0*/: goto l_800762F4;
        }
        Dispatcher.Call(c, m, c.V0);
        return;
        l_800762F8:
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10600u;
        goto l_80076318;
        l_80076304:
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10608u;
        goto l_80076318;
        l_80076310:
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10616u;
        goto l_80076318;
        l_8007631C:
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10624u;
        goto l_80076318;
        l_80076328:
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10680u;
        goto l_80076318;
        l_80076334:
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10692u;
        goto l_80076318;
        l_80076340:
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10720u;
        c.V0 = 128u;
        m.WriteU8(c.A2 + 158u, (byte)c.V0);
        m.WriteU8(c.A2 + 159u, (byte)c.V0);
        goto l_80076318;
        l_80076358:
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10668u;
        goto l_80076318;
        l_80076364:
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10796u;
        l_80076318:
        c.RA = 2147967920u/*0x800763B0*/;
        Dispatcher.Call(c, m, 2147972660u/*0x80077034*/);
        l_800762F4:
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// A standalone func50 case that relies on func50's 24-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80076334(CpuContext c, IMemory m)
    {
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10600u;
        c.RA = 2147967920u/*0x800763B0*/;
        Dispatcher.Call(c, m, 2147972660u/*0x80077034*/);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80076340(CpuContext c, IMemory m)
    {
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10608u;
        c.RA = 2147967920u/*0x800763B0*/;
        Dispatcher.Call(c, m, 2147972660u/*0x80077034*/);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007634C(CpuContext c, IMemory m)
    {
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10616u;
        c.RA = 2147967920u/*0x800763B0*/;
        Dispatcher.Call(c, m, 2147972660u/*0x80077034*/);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80076358(CpuContext c, IMemory m)
    {
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10624u;
        c.RA = 2147967920u/*0x800763B0*/;
        Dispatcher.Call(c, m, 2147972660u/*0x80077034*/);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80076364(CpuContext c, IMemory m)
    {
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10680u;
        c.RA = 2147967920u/*0x800763B0*/;
        Dispatcher.Call(c, m, 2147972660u/*0x80077034*/);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80076370(CpuContext c, IMemory m)
    {
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10692u;
        c.RA = 2147967920u/*0x800763B0*/;
        Dispatcher.Call(c, m, 2147972660u/*0x80077034*/);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// The byte-writing func50 case: it stores 128 at A2+158 and A2+159 before the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007637C(CpuContext c, IMemory m)
    {
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10720u;
        c.V0 = 128u;
        m.WriteU8(c.A2 + 158u, (byte)c.V0);
        m.WriteU8(c.A2 + 159u, (byte)c.V0);
        c.RA = 2147967920u/*0x800763B0*/;
        Dispatcher.Call(c, m, 2147972660u/*0x80077034*/);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80076394(CpuContext c, IMemory m)
    {
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10668u;
        c.RA = 2147967920u/*0x800763B0*/;
        Dispatcher.Call(c, m, 2147972660u/*0x80077034*/);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800763A0(CpuContext c, IMemory m)
    {
        c.V0 = 2148073472u/*0x80090000*/;
        c.A0 = c.V0 + 10796u;
        c.RA = 2147967920u/*0x800763B0*/;
        Dispatcher.Call(c, m, 2147972660u/*0x80077034*/);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Moves the incoming A0 into A2 so it reaches 0x80077034 as the third argument, and passes the
    /// fixed address 0x80090000+10824 as the first; A1 passes through unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_gt_race_func60(CpuContext c, IMemory m)
    {
        c.SP -= 24u;
        c.A2 = c.A0;
        c.A0 = 2148073472u/*0x80090000*/;
        m.WriteU32(c.SP + 16u, c.RA);
        c.A0 += 10824u;
        c.RA = 2147967960u/*0x800763D8*/;
        Dispatcher.Call(c, m, 2147972660u/*0x80077034*/);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }
}
