/*
 * Five routines share one calling convention: arguments arrive in A0–A3 and results return in V0,
 * and each method moves SP down, saves RA and the S registers it uses, and restores them before
 * returning. func_800595E0 fills a record reached through the pointer word at 2149384192 - 28512,
 * using its three arguments and two word tables indexed by A0. It then hands several areas of that
 * record to other routines. func_800597C4 reduces the result of two calls modulo A0.
 * func_80059704, func_80059800 and func_80059A7C each work out three arguments and call
 * func_800595E0 with them, then set more record fields and end with one call that takes a small
 * constant.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Writes these record fields: halfword +4 = A0, +12 = A1, +16 = A2, +8 = the word at
    /// 2149384192 + 5480 minus A1, plus fixed values elsewhere. It then passes offsets 32, 112,
    /// 152, 232, 312 and 460 of the record to other routines. S0 and S1 carry the index and the
    /// 2149384192 base across those calls.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800595E0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 2149384192u;
        c.V1 = m.ReadU32(c.S1 - 28512u);
        c.V0 = 2149384192u;
        m.WriteU32(c.SP + 24u, c.RA);
        // Only the low 16 bits of A0 are stored here; the full value stays in S0 for the table
        // lookups below.
        m.WriteU16(c.V1 + 4u, (ushort)c.S0);
        c.V0 = m.ReadU32(c.V0 + 5480u);
        m.WriteU8(c.V1 + 2u, (byte)0);
        // The record pointer is read again from the global rather than reused from V1, and the
        // same reload comes before every later access.
        c.A0 = m.ReadU32(c.S1 - 28512u);
        m.WriteU32(c.V1 + 12u, c.A1);
        m.WriteU32(c.V1 + 16u, c.A2);
        m.WriteU16(c.V1, (ushort)0);
        // Offset 8 gets the global word minus A1, wrapping as unsigned: with 1000 in that word and
        // A1 = 300, 700 is stored.
        c.V0 = c.V0 - c.A1;
        c.A1 = 2147876864u;
        c.A1 = c.A1 - 11304u;
        m.WriteU32(c.V1 + 8u, c.V0);
        m.WriteU8(c.A0 + 3u, (byte)0);
        c.V1 = m.ReadU32(c.S1 - 28512u);
        c.V0 = 3u;
        c.A0 = c.V1 + 32u;
        m.WriteU32(c.V1 + 24u, c.V0);
        m.WriteU16(c.V1 + 28u, (ushort)0);
        m.WriteU16(c.V1 + 30u, (ushort)0);
        m.WriteU32(c.V1 + 520u, 0u);
        m.WriteU16(c.V1 + 524u, (ushort)0);
        // RA is loaded before each Dispatcher.Call with the value the called routine sees as its
        // return address.
        c.RA = 2147849812u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147781908u);
        c.A1 = 2147876864u;
        c.A1 = c.A1 - 11272u;
        c.V0 = 2147876864u;
        c.V0 = c.V0 - 21668u;
        // A0 becomes a byte offset: A0 = 2 gives S0 = 8, so A2 is the word at (2147876864 - 21668)
        // + 8.
        c.S0 = c.S0 << 2;
        c.V0 = c.S0 + c.V0;
        c.A0 = m.ReadU32(c.S1 - 28512u);
        c.A2 = m.ReadU32(c.V0);
        c.A0 = c.A0 + 112u;
        c.RA = 2147849852u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147927136u);
        c.A1 = 2147876864u;
        c.A1 = c.A1 - 11244u;
        c.V0 = 2147876864u;
        c.V0 = c.V0 - 21628u;
        // S0 still holds A0 * 4, so this indexes a second word table 40 bytes past the first; the
        // word chosen there is stored at record offset 132.
        c.S0 = c.S0 + c.V0;
        c.V0 = m.ReadU32(c.S1 - 28512u);
        c.V1 = m.ReadU32(c.S0);
        c.A0 = c.V0 + 152u;
        m.WriteU32(c.V0 + 132u, c.V1);
        c.RA = 2147849892u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147781908u);
        c.A1 = 2147876864u;
        c.A0 = m.ReadU32(c.S1 - 28512u);
        c.A1 = c.A1 - 11212u;
        c.A0 = c.A0 + 232u;
        c.RA = 2147849912u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147781908u);
        c.A1 = 2147876864u;
        c.A1 = c.A1 - 11152u;
        c.A2 = 0u;
        c.V1 = 2147876864u;
        c.A0 = m.ReadU32(c.S1 - 28512u);
        c.V0 = uint.MaxValue;
        // A halfword of all ones goes to a fixed address before the call on record offset 312.
        m.WriteU16(c.V1 - 11156u, (ushort)c.V0);
        c.A0 = c.A0 + 312u;
        c.RA = 2147849948u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147934668u);
        c.A1 = 2147876864u;
        c.A0 = m.ReadU32(c.S1 - 28512u);
        c.A1 = c.A1 - 11104u;
        c.A0 = c.A0 + 460u;
        c.RA = 2147849968u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147933368u);
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Reads the signed byte at B + 50440 as a count n, where B = 2149384192 - 26400. It takes S2 =
    /// n - 1 and S1 = the word at B + 48332 + 4n, calls three routines on B + 184 and B + 15476,
    /// then calls func_800595E0(n - 1, that word, 0).
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80059704(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 2149384192u;
        c.S0 = c.S0 - 26400u;
        c.V0 = 50440u;
        c.V0 = c.S0 + c.V0;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.S0 + 184u;
        c.A0 = c.S3;
        c.V1 = 48332u;
        c.V1 = c.S0 + c.V1;
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        c.A1 = (uint)(sbyte)m.ReadU8(c.V0);
        // With n = 1, S2 = 0 and S1 is read from B + 48336; with n = 0, S2 wraps to 0xFFFFFFFF and
        // the +4 below wraps the address back to B + 48332.
        c.S2 = c.A1 - 1u;
        c.V0 = c.S2 << 2;
        c.V0 = c.V0 + c.V1;
        c.S1 = m.ReadU32(c.V0 + 4u);
        c.S0 = c.S0 + 15476u;
        c.RA = 2147850076u;
        // A1 here is still the sign-extended byte n read above.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147867748u);
        c.A0 = c.S3;
        c.A1 = c.S1;
        c.RA = 2147850088u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147867804u);
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.RA = 2147850100u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147870640u);
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.A2 = 0u;
        c.RA = 2147850116u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147849696u);
        c.V0 = 2149384192u;
        c.V0 = m.ReadU32(c.V0 - 28512u);
        // Record offset 20 is cleared after func_800595E0 has filled the record; func_80059A7C
        // sets it to 1 instead.
        m.WriteU32(c.V0 + 20u, 0u);
        c.A0 = 18u;
        // The final call gets 17 when n - 1 is zero (n = 1) and 18 otherwise.
        if(c.S2 == 0u)
        {
            c.A0 = 17u;
        }
        c.RA = 2147850152u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147779016u);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Calls one routine with A0 = 0, stores its V0 in a stack word and passes that word's address
    /// to a second routine. It returns the second result modulo the original A0, so the value lies
    /// between 0 and A0 - 1. Example: a second result of 17 with A0 = 5 gives 2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800597C4(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 24u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 28u, c.RA);
        c.A0 = 0u;
        c.RA = 2147850204u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147996220u);
        c.A0 = c.SP + 16u;
        // The first result must be in the stack slot before its address is passed on.
        m.WriteU32(c.SP + 16u, c.V0);
        c.RA = 2147850216u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148023008u);
        // With A0 = 0 no division happens, and V0 receives whatever HI already held.
        if(c.S0 != 0u)
        {
            c.LO = c.V0 / c.S0;
            c.HI = (c.V0 % c.S0);
        }
        c.V0 = c.HI;
        c.RA = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Uses the first word of the table at B + 48332 and index 0 for func_800595E0 instead of
    /// reading the count byte. It loads data at two word-aligned addresses, passes two
    /// four-halfword rectangles built on the stack to other routines, fills record offsets 528–537,
    /// and then overrides some fields that func_800595E0 set.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80059800(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 568u;
        c.V0 = 2149384192u;
        m.WriteU32(c.SP + 540u, c.S1);
        c.S1 = c.V0 - 26400u;
        c.V0 = 48332u;
        m.WriteU32(c.SP + 536u, c.S0);
        c.S0 = c.S1 + c.V0;
        m.WriteU32(c.SP + 544u, c.S2);
        c.S2 = c.S1 + 15476u;
        m.WriteU32(c.SP + 564u, c.RA);
        m.WriteU32(c.SP + 560u, c.S6);
        m.WriteU32(c.SP + 556u, c.S5);
        m.WriteU32(c.SP + 552u, c.S4);
        m.WriteU32(c.SP + 548u, c.S3);
        c.A1 = m.ReadU32(c.S0);
        c.A0 = c.S2;
        c.S6 = c.A1;
        c.RA = 2147850312u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147870640u);
        // A nonzero signed byte at table offset 28 goes to func_800597C4 to pick an entry index
        // below it. Otherwise S5 stays 0, and func_800595E0 later gets 0 as its third argument.
        c.A0 = (uint)(sbyte)m.ReadU8(c.S0 + 28u);
        c.S5 = 0u;
        if(c.A0 != 0u)
        {
            c.RA = 2147850336u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147850180u);
            c.A0 = c.S2;
            // The shifts compute V0 * 164, as ((4V0 + V0) * 8 + V0) * 4. Entries start 32 bytes
            // into the table, so index 2 gives the table base + 360.
            c.A1 = c.V0 << 2;
            c.A1 = c.A1 + c.V0;
            c.A1 = c.A1 << 3;
            c.A1 = c.A1 + c.V0;
            c.A1 = c.A1 << 2;
            c.A1 = c.A1 + 32u;
            c.A1 = c.A1 + c.S0;
            c.RA = 2147850372u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147870704u);
            c.S5 = c.V0;
        }
        c.V0 = 49020u;
        c.V0 = c.S1 + c.V0;
        c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 1408u);
        // A nonzero byte at B + 50428 (B + 49020 + 1408) sets the byte at B + 533 to 1; nothing
        // here clears it.
        if(c.V0 != 0u)
        {
            m.WriteU8(c.S1 + 533u, (byte)1);
        }
        c.V0 = 1u;
        c.V1 = 720896u;
        c.V1 = c.V1 | 45975u;
        c.A0 = 32u;
        c.V0 = 2148204544u;
        c.S4 = c.V0 - 27392u;
        c.V1 = c.S4 + c.V1;
        // S3 = 0xFFFFFFFC rounds the sum down to a multiple of 4, so S2 is word-aligned; the same
        // mask is reused for S1 below.
        c.S3 = 4294967292u;
        c.S2 = c.V1 & c.S3;
        c.A1 = c.S2;
        c.RA = 2147850444u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147866784u);
        // If bit 3 of the word at S2 + 4 is set, the pointer at S2 + 8 moves forward by the word
        // stored there. The halfwords at +8 and +10 of the resulting address supply the
        // rectangle's last two fields.
        c.V0 = m.ReadU32(c.S2 + 4u);
        c.V0 = c.V0 >> 3;
        c.V0 = c.V0 & 1u;
        c.A0 = c.S2 + 8u;
        if(c.V0 != 0u)
        {
            c.V0 = m.ReadU32(c.S2 + 8u);
            c.A0 = c.A0 + c.V0;
        }
        c.V0 = 640u;
        // The stack rectangle at SP + 16 holds four halfwords: 640, 256 and the two values read
        // above.
        m.WriteU16(c.SP + 16u, (ushort)c.V0);
        c.V0 = 256u;
        m.WriteU16(c.SP + 18u, (ushort)c.V0);
        c.V0 = (uint)m.ReadU16(c.A0 + 8u);
        m.WriteU16(c.SP + 20u, (ushort)c.V0);
        c.V0 = (uint)m.ReadU16(c.A0 + 10u);
        c.A1 = c.SP + 16u;
        m.WriteU16(c.SP + 22u, (ushort)c.V0);
        c.RA = 2147850524u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147990484u);
        c.S1 = 720896u;
        c.RA = 2147850532u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147987248u);
        c.A0 = 2147876864u;
        c.A0 = c.A0 - 21680u;
        c.RA = 2147850544u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147879204u);
        c.A0 = c.V0;
        c.RA = 2147850552u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147866960u);
        c.S1 = c.S1 | 25495u;
        c.S0 = c.V0;
        c.S1 = c.S4 + c.S1;
        c.S1 = c.S1 & c.S3;
        c.A0 = (uint)m.ReadU16(c.S0 + 4u);
        c.A1 = c.S1;
        c.RA = 2147850580u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147866924u);
        // This second call gets the halfword at S0 + 4 plus one, paired with S2 instead of S1.
        c.A0 = (uint)m.ReadU16(c.S0 + 4u);
        c.A1 = c.S2;
        c.A0 = c.A0 + 1u;
        c.RA = 2147850596u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147866924u);
        c.A0 = c.S1;
        c.A1 = 25u;
        c.RA = 2147850608u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147880988u);
        c.A0 = c.SP + 16u;
        c.A1 = c.S2 + 17312u;
        c.A2 = 0u;
        // SP + 16 is reused for a second rectangle, 576, 256, 64, 224, passed with S2 + 17312.
        c.V0 = 576u;
        m.WriteU16(c.SP + 16u, (ushort)c.V0);
        c.V0 = 256u;
        m.WriteU16(c.SP + 18u, (ushort)c.V0);
        c.V0 = 64u;
        m.WriteU16(c.SP + 20u, (ushort)c.V0);
        c.V0 = 224u;
        m.WriteU16(c.SP + 22u, (ushort)c.V0);
        c.RA = 2147850656u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147990128u);
        c.RA = 2147850664u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147987248u);
        // SP + 24 starts a 512-byte local area that ends where the saved registers begin at SP +
        // 536; it is passed to two calls in turn.
        c.S0 = c.SP + 24u;
        c.A0 = c.S0;
        c.A1 = c.S2 + 32u;
        c.A2 = 0u;
        c.A3 = c.A2;
        c.RA = 2147850688u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147907936u);
        c.A0 = c.S0;
        c.A1 = 25u;
        c.A2 = 0u;
        c.RA = 2147850704u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147907620u);
        c.S0 = 2149384192u;
        c.A1 = 655360u;
        c.A2 = m.ReadU32(c.S0 - 28512u);
        c.V0 = 32u;
        c.A0 = c.A2 + 540u;
        c.V1 = c.A2 + 528u;
        // Record bytes 528–537 are filled: halfword 24616 at 528, halfword 26 at 530, the aligned
        // S1 at 532, byte 0 at 536 and byte 32 at 537.
        m.WriteU8(c.V1 + 9u, (byte)c.V0);
        c.V0 = 24616u;
        m.WriteU8(c.V1 + 8u, (byte)0);
        m.WriteU16(c.A2 + 528u, (ushort)c.V0);
        c.V0 = 26u;
        m.WriteU16(c.V1 + 2u, (ushort)c.V0);
        m.WriteU32(c.V1 + 4u, c.S1);
        c.RA = 2147850760u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147926644u);
        c.A1 = 352u;
        c.A0 = m.ReadU32(c.S0 - 28512u);
        c.A2 = 480u;
        c.A0 = c.A0 + 852u;
        c.RA = 2147850780u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147784576u);
        c.A0 = 0u;
        c.A1 = c.S6;
        c.V0 = m.ReadU32(c.S0 - 28512u);
        c.A2 = c.S5;
        m.WriteU8(c.V0 + 1064u, (byte)0);
        c.RA = 2147850804u;
        // func_800595E0 gets index 0, the first table word saved in S6, and the entry result in
        // S5.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147849696u);
        c.A0 = 9u;
        c.V1 = m.ReadU32(c.S0 - 28512u);
        c.V0 = 1u;
        // These writes must follow func_800595E0, which zeroes offsets 0 and 520. Here 520 becomes
        // 1, 20 becomes 1, and halfword 0 gets 0xFFD3.
        m.WriteU32(c.V1 + 20u, c.V0);
        m.WriteU32(c.V1 + 520u, c.V0);
        c.V0 = 4294967251u;
        m.WriteU16(c.V1, (ushort)c.V0);
        c.RA = 2147850836u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147779016u);
        c.RA = m.ReadU32(c.SP + 564u);
        c.S6 = m.ReadU32(c.SP + 560u);
        c.S5 = m.ReadU32(c.SP + 556u);
        c.S4 = m.ReadU32(c.SP + 552u);
        c.S3 = m.ReadU32(c.SP + 548u);
        c.S2 = m.ReadU32(c.SP + 544u);
        c.S1 = m.ReadU32(c.SP + 540u);
        c.S0 = m.ReadU32(c.SP + 536u);
        c.SP = c.SP + 568u;
    }

    /// <summary>
    /// Does the same count-byte and table lookup as func_80059704, with three differences. An extra
    /// call passes the signed halfword at B + 50424 and n. An entry is chosen through func_800597C4
    /// only when n is 1 and the table byte at offset 28 is nonzero. Record offset 20 is set to 1
    /// rather than cleared.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80059A7C(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 48u;
        m.WriteU32(c.SP + 40u, c.RA);
        m.WriteU32(c.SP + 36u, c.S5);
        m.WriteU32(c.SP + 32u, c.S4);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 2149384192u;
        c.S0 = c.S0 - 26400u;
        c.V0 = 50440u;
        c.V0 = c.S0 + c.V0;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.S0 + 184u;
        c.A0 = c.S1;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = (uint)(sbyte)m.ReadU8(c.V0);
        c.V0 = 48332u;
        c.S5 = c.S0 + c.V0;
        c.S4 = c.S2 - 1u;
        m.WriteU32(c.SP + 28u, c.S3);
        c.V0 = c.S4 << 2;
        c.V0 = c.V0 + c.S5;
        c.S3 = m.ReadU32(c.V0 + 4u);
        c.A1 = c.S2;
        c.RA = 2147850968u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147867748u);
        c.A0 = c.S1;
        c.A1 = c.S3;
        c.RA = 2147850980u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147867804u);
        c.A0 = c.S1;
        c.V0 = 49020u;
        c.V0 = c.S0 + c.V0;
        // The halfword is sign-extended, so values of 0x8000 and up arrive as negative 32-bit
        // numbers.
        c.A1 = (uint)(short)m.ReadU16(c.V0 + 1404u);
        c.A2 = c.S2;
        c.RA = 2147851004u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147867584u);
        c.S0 = c.S0 + 15476u;
        c.A0 = c.S0;
        c.A1 = c.S3;
        c.RA = 2147851020u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147870640u);
        c.A0 = (uint)(sbyte)m.ReadU8(c.S5 + 28u);
        if(c.A0 == 0u)
        {
            c.S1 = 0u;
        }
        else
        {
            c.S1 = 0u;
            // S4 == 0 means the count byte was 1; any other count leaves S1 = 0.
            if(c.S4 == 0u)
            {
                c.RA = 2147851052u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147850180u);
                c.A0 = c.S0;
                // This is the same V0 * 164 + 32 entry offset as in func_80059800, taken from S5,
                // the table base.
                c.A1 = c.V0 << 2;
                c.A1 = c.A1 + c.V0;
                c.A1 = c.A1 << 3;
                c.A1 = c.A1 + c.V0;
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 + 32u;
                c.A1 = c.A1 + c.S5;
                c.RA = 2147851088u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147870704u);
                c.S1 = c.V0;
            }
        }
        c.A0 = c.S4;
        c.A1 = c.S3;
        // func_800595E0 receives n - 1, the table word, and either the entry result or 0.
        c.A2 = c.S1;
        c.RA = 2147851108u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147849696u);
        c.V0 = 2149384192u;
        c.V1 = m.ReadU32(c.V0 - 28512u);
        c.V0 = 1u;
        m.WriteU32(c.V1 + 20u, c.V0);
        {
            var cond = c.S4 == 0u;
            c.A0 = 18u;
            if(cond)
            {
                c.A0 = 17u;
            }
        }
        c.RA = 2147851144u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147779016u);
        c.RA = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
    }

}
