/*
 * Runs a set of timed steps that share two records: the first is reached through the word at
 * 2149384192 - 28508, and the second through the word at 2149384192 - 28512. Both words are read
 * again on each call. The first record's pointer at +456 leads to a block whose halfword +20 is a
 * countdown. func_8004E09C, func_8004E320, func_8004E464 and func_8004E5E8 load it with 20 or 24.
 * func_8004E104, func_8004E350, func_8004E494 and func_8004E658 decrement it and do their main
 * work only when it runs out. Flag bytes 0 and 44 of the second record, byte 124 of the first, and
 * the pointer word at 2149384192 - 28480 carry state from one of these methods to another.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
public static partial class GranTurismo2
{
/// <summary>
/// Arms the countdown by storing the low 16 bits of A0 at +22 and 20 at +20, and clears flag bytes
/// 0 and 44 of the second record. It then saves second record + 2224 in the word at 2149384192 -
/// 28480, which func_8004E494 later reads, and passes that address to two routines. The second
/// routine also gets A0 = 0. S0 is callee-saved, so it still holds the address for the second call.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8004E09C(CpuContext c, IMemory m)
{
    c.V0 = 2149384192u;
    c.A1 = 2149384192u;
    c.V0 = m.ReadU32(c.V0 - 28508u);
    c.V1 = m.ReadU32(c.A1 - 28512u);
    c.SP = c.SP - 24u;
    m.WriteU32(c.SP + 20u, c.RA);
    m.WriteU32(c.SP + 16u, c.S0);
    c.A2 = m.ReadU32(c.V0 + 456u);
    m.WriteU8(c.V1 + 44u, (byte)0);
    m.WriteU8(c.V1, (byte)0);
    c.S0 = m.ReadU32(c.A1 - 28512u);
    c.V0 = 20u;
    c.S0 = c.S0 + 2224u;
    m.WriteU16(c.A2 + 22u, (ushort)c.A0);
    c.A0 = c.S0;
    m.WriteU16(c.A2 + 20u, (ushort)c.V0);
    c.V0 = 2149384192u;
    m.WriteU32(c.V0 - 28480u, c.S0);
    c.RA = 2147803368u;
    Dispatcher.Call(c, m, 2147812500u);
    c.A0 = 0u;
    c.A1 = c.S0;
    c.RA = 2147803380u;
    Dispatcher.Call(c, m, 2147812704u);
    c.RA = m.ReadU32(c.SP + 20u);
    c.S0 = m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
    return;
}

/// <summary>
/// Ticks the countdown while it is positive and returns a result in V0. The result is 0 while the
/// countdown is still running or already at zero, 4 when it reaches zero with +22 equal to 1, and 1
/// when it reaches zero otherwise. S4 points to a record at base + 49020, where base is 2149384192
/// - 26400, and its byte +11 (kept in S1) is the A0 for the helper calls below.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8004E104(CpuContext c, IMemory m)
{
    c.SP = c.SP - 48u;
    m.WriteU32(c.SP + 16u, c.S0);
    c.S0 = 0u;
    m.WriteU32(c.SP + 36u, c.S5);
    c.V1 = 2149384192u;
    c.V0 = 2149384192u;
    c.A2 = c.V0 - 26400u;
    c.A0 = m.ReadU32(c.V1 - 28508u);
    c.V0 = 49020u;
    m.WriteU32(c.SP + 32u, c.S4);
    c.S4 = c.A2 + c.V0;
    m.WriteU32(c.SP + 40u, c.RA);
    m.WriteU32(c.SP + 28u, c.S3);
    m.WriteU32(c.SP + 24u, c.S2);
    m.WriteU32(c.SP + 20u, c.S1);
    c.A1 = m.ReadU32(c.A0 + 456u);
    c.S1 = (uint)m.ReadU8(c.S4 + 11u);
    c.V0 = (uint)(short)m.ReadU16(c.A1 + 20u);
    c.V1 = (uint)m.ReadU16(c.A1 + 20u);
    c.S5 = 20u;
    // The signed read keeps a countdown that is already zero or negative from being ticked. The
    // decrement uses the unsigned copy, so only the stored 16 bits matter.
    if ((int)c.V0 > 0)
    {
        c.V0 = c.V1 - 1u;
        m.WriteU16(c.A1 + 20u, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        // Shifting left by 16 keeps only the new halfword, so this catches the exact tick to zero.
        // For example, 1 becomes 0 and triggers, while 2 becomes 1 and waits.
        if (c.V0 == 0u)
        {
            c.V0 = (uint)(short)m.ReadU16(c.A1 + 22u);
            c.V1 = 1u;
            // A value of 1 in +22, which func_8004E09C stored from its A0, ends at once with
            // result 4 and makes no further calls.
            if (c.V0 == c.V1)
            {
                c.V0 = 50440u;
                c.S0 = 4u;
            }
            else
            {
                c.V0 = 50440u;
                c.V0 = c.A2 + c.V0;
                c.V0 = m.ReadU32(c.V0 + 4u);
                // Unless the word at base + 50440 + 4 equals 1, the signed byte at 2147876864 -
                // 19504 is cleared, which forces the short path below.
                if (c.V0 != c.V1)
                {
                    c.V0 = 2147876864u;
                    m.WriteU8(c.V0 - 19504u, (byte)0);
                }
                c.V0 = 2147876864u;
                c.V0 = (uint)(sbyte)m.ReadU8(c.V0 - 19504u);
                c.A1 = 2147876864u;
                // On the short path only A1 is chosen. A0 still holds the first shared record read
                // at the start, and S5 keeps 20 for the last call.
                if (c.V0 == 0u)
                {
                    c.A1 = c.A1 - 19344u;
                }
                else
                {
                    // Each helper is called twice, with 2147802496 in between. The first pair's
                    // results go to S2 and S3, and the second pair's results go to S0 and A0.
                    c.A0 = c.S1;
                    c.RA = 2147803576u;
                    Dispatcher.Call(c, m, 2147802284u);
                    c.A0 = c.S1;
                    c.S2 = c.V0;
                    c.RA = 2147803588u;
                    Dispatcher.Call(c, m, 2147802388u);
                    c.S3 = c.V0;
                    c.RA = 2147803596u;
                    Dispatcher.Call(c, m, 2147802496u);
                    c.A0 = c.S1;
                    c.RA = 2147803604u;
                    Dispatcher.Call(c, m, 2147802284u);
                    c.A0 = c.S1;
                    c.S0 = c.V0;
                    c.RA = 2147803616u;
                    Dispatcher.Call(c, m, 2147802388u);
                    c.A0 = c.V0;
                    // When the second result of the first helper is nonzero, flag byte 0 of the
                    // second record becomes 1 only if S2 was 0.
                    if (c.S0 != 0u)
                    {
                        c.V0 = 2149384192u;
                        c.V1 = m.ReadU32(c.V0 - 28512u);
                        c.V0 = (uint)(c.S2 < 1u ? 1 : 0);
                        m.WriteU8(c.V1, (byte)c.V0);
                    }
                    if (c.A0 == 0u)
                    {
                        c.A0 = 2149384192u;
                    }
                    else
                    {
                        // Flag byte 44 becomes 1 only if S3 was 0. When it does, it is then
                        // overwritten with the low byte of 2147802884's result.
                        c.A0 = 2149384192u;
                        c.V1 = m.ReadU32(c.A0 - 28512u);
                        c.V0 = (uint)(c.S3 < 1u ? 1 : 0);
                        m.WriteU8(c.V1 + 44u, (byte)c.V0);
                        c.S0 = m.ReadU32(c.A0 - 28512u);
                        c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 44u);
                        if (c.V0 != 0u)
                        {
                            c.V0 = 2149384192u;
                            c.RA = 2147803692u;
                            Dispatcher.Call(c, m, 2147802884u);
                            m.WriteU8(c.S0 + 44u, (byte)c.V0);
                        }
                    }
                    c.V0 = 2149384192u;
                    c.V1 = m.ReadU32(c.V0 - 28512u);
                    c.V0 = (uint)m.ReadU8(c.V1);
                    c.V1 = (uint)m.ReadU8(c.V1 + 44u);
                    c.V0 = c.V0 | c.V1;
                    // If either flag byte is set, 2147802944 is called with the byte +11 value.
                    if (c.V0 != 0u)
                    {
                        c.A2 = 2149384192u;
                        c.A0 = c.S1;
                        c.RA = 2147803740u;
                        Dispatcher.Call(c, m, 2147802944u);
                    }
                    // Builds an entry address with shifts and adds: base + 5144 + 1640 * byte11 +
                    // 164 * byte12. For example, byte11 = 1 and byte12 = 2 give base + 5144 + 1640
                    // + 328 = base + 7112. A1 is base + 50608.
                    c.A2 = 2149384192u;
                    c.A2 = c.A2 - 26400u;
                    c.A1 = 50608u;
                    c.A0 = (uint)m.ReadU8(c.S4 + 11u);
                    c.A1 = c.A2 + c.A1;
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = c.V0 << 4;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + 5144u;
                    c.V1 = (uint)m.ReadU8(c.S4 + 12u);
                    c.V0 = c.V0 + c.A2;
                    c.A0 = c.V1 << 2;
                    c.A0 = c.A0 + c.V1;
                    c.A0 = c.A0 << 3;
                    c.A0 = c.A0 + c.V1;
                    c.A0 = c.A0 << 2;
                    c.A0 = c.V0 + c.A0;
                    c.RA = 2147803828u;
                    Dispatcher.Call(c, m, 2147868300u);
                    // A non-negative result picks the pointer at 2147876864 - 19308 and a last
                    // argument of 8. A negative result picks 2147876864 - 19344 and keeps 20.
                    if ((int)c.V0 >= 0)
                    {
                        c.V0 = 2149384192u;
                        c.A0 = m.ReadU32(c.V0 - 28508u);
                        c.A1 = 2147876864u;
                        c.A1 = c.A1 - 19308u;
                        c.S5 = 8u;
                    }
                    else
                    {
                        c.V0 = 2149384192u;
                        c.A0 = m.ReadU32(c.V0 - 28508u);
                        c.A1 = 2147876864u;
                        c.A1 = c.A1 - 19344u;
                    }
                }
                // Both paths reaching this point return 1. They pass the first shared record and
                // the chosen pointer to 2147779492, then S5 (20 or 8) to 2147779016.
                c.S0 = 1u;
                c.RA = 2147803880u;
                Dispatcher.Call(c, m, 2147779492u);
                c.A0 = c.S5;
                c.RA = 2147803888u;
                Dispatcher.Call(c, m, 2147779016u);
            }
        }
    }
    c.V0 = c.S0;
    c.RA = m.ReadU32(c.SP + 40u);
    c.S5 = m.ReadU32(c.SP + 36u);
    c.S4 = m.ReadU32(c.SP + 32u);
    c.S3 = m.ReadU32(c.SP + 28u);
    c.S2 = m.ReadU32(c.SP + 24u);
    c.S1 = m.ReadU32(c.SP + 20u);
    c.S0 = m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 48u;
    return;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8004E318(CpuContext c, IMemory m)
{
}

/// <summary>
/// Reloads the countdown with 20 and calls 2147779048. The body is the same as func_8004E464.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8004E320(CpuContext c, IMemory m)
{
    c.V0 = 2149384192u;
    c.V0 = m.ReadU32(c.V0 - 28508u);
    c.SP = c.SP - 24u;
    m.WriteU32(c.SP + 16u, c.RA);
    c.V1 = m.ReadU32(c.V0 + 456u);
    c.V0 = 20u;
    m.WriteU16(c.V1 + 20u, (ushort)c.V0);
    c.RA = 2147803968u;
    Dispatcher.Call(c, m, 2147779048u);
    c.RA = m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
    return;
}

/// <summary>
/// Decrements the countdown on every call with no positive check and acts only when the new
/// halfword has bit 15 set; for example, 0 becomes 65535 and triggers. It then returns 4, otherwise
/// 0. Extra work runs only when byte +124 of the first record equals 1 and byte +12 of the base +
/// 49020 record differs from the signed halfword at +1208 of the second record.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8004E350(CpuContext c, IMemory m)
{
    c.V0 = 2149384192u;
    c.A1 = m.ReadU32(c.V0 - 28508u);
    c.SP = c.SP - 96u;
    m.WriteU32(c.SP + 92u, c.RA);
    m.WriteU32(c.SP + 88u, c.S2);
    m.WriteU32(c.SP + 84u, c.S1);
    m.WriteU32(c.SP + 80u, c.S0);
    c.V1 = m.ReadU32(c.A1 + 456u);
    c.V0 = (uint)m.ReadU16(c.V1 + 20u);
    c.V0 = c.V0 - 1u;
    m.WriteU16(c.V1 + 20u, (ushort)c.V0);
    c.V0 = c.V0 << 16;
    c.A0 = 0u;
    if ((int)c.V0 < 0)
    {
        c.V1 = (uint)(sbyte)m.ReadU8(c.A1 + 124u);
        c.V0 = 1u;
        c.A0 = 4u;
        if (c.V1 == c.V0)
        {
            c.V0 = 2149384192u;
            c.S2 = c.V0 - 26400u;
            c.V0 = 49020u;
            c.S1 = c.S2 + c.V0;
            c.V0 = 2148204544u;
            c.A1 = c.V0 - 27392u;
            c.V0 = 2149384192u;
            c.A2 = m.ReadU32(c.V0 - 28512u);
            c.V1 = (uint)m.ReadU8(c.S1 + 12u);
            c.V0 = (uint)(short)m.ReadU16(c.A2 + 1208u);
            c.A0 = (uint)m.ReadU8(c.S1 + 11u);
            if (c.V1 == c.V0)
            {
                c.V0 = 1114112u;
            }
            else
            {
                // On a mismatch, clears the two bytes at 2148204544 - 27392 + 1146880 + 22272. It
                // then fetches a word from the 4-byte-entry table at 2147876864 - 19984, indexed
                // by byte +11. The 64-byte stack area at SP + 16, that word and the +1208 halfword
                // go to 2148060980, and then the area alone goes to 2147796896.
                c.V0 = 1114112u;
                c.V0 = c.V0 | 32768u;
                c.V0 = c.A1 + c.V0;
                c.S0 = c.SP + 16u;
                c.V1 = 2147876864u;
                c.V1 = c.V1 - 19984u;
                m.WriteU8(c.V0 + 22272u, (byte)0);
                m.WriteU8(c.V0 + 22273u, (byte)0);
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + c.V1;
                c.A1 = m.ReadU32(c.V0);
                c.A2 = (uint)(short)m.ReadU16(c.A2 + 1208u);
                c.A0 = c.S0;
                c.RA = 2147804168u;
                Dispatcher.Call(c, m, 2148060980u);
                c.A0 = c.S0;
                c.RA = 2147804176u;
                Dispatcher.Call(c, m, 2147796896u);
                // Copies the byte at base + 31886 into byte +235 of the base + 49020 record.
                c.V0 = (uint)m.ReadU8(c.S2 + 31886u);
                m.WriteU8(c.S1 + 235u, (byte)c.V0);
            }
            c.A0 = 4u;
        }
    }
    c.RA = m.ReadU32(c.SP + 92u);
    c.S2 = m.ReadU32(c.SP + 88u);
    c.S1 = m.ReadU32(c.SP + 84u);
    c.S0 = m.ReadU32(c.SP + 80u);
    c.V0 = c.A0;
    c.SP = c.SP + 96u;
    return;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8004E43C(CpuContext c, IMemory m)
{
}

/// <summary>
/// Passes A0 and A1 unchanged to 2147917560 and returns whatever that call leaves in V0.
/// func_8004E494 calls this method.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8004E444(CpuContext c, IMemory m)
{
    c.SP = c.SP - 24u;
    m.WriteU32(c.SP + 16u, c.RA);
    c.RA = 2147804244u;
    Dispatcher.Call(c, m, 2147917560u);
    c.RA = m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
    return;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8004E464(CpuContext c, IMemory m)
{
    c.V0 = 2149384192u;
    c.V0 = m.ReadU32(c.V0 - 28508u);
    c.SP = c.SP - 24u;
    m.WriteU32(c.SP + 16u, c.RA);
    c.V1 = m.ReadU32(c.V0 + 456u);
    c.V0 = 20u;
    m.WriteU16(c.V1 + 20u, (ushort)c.V0);
    c.RA = 2147804292u;
    Dispatcher.Call(c, m, 2147779048u);
    c.RA = m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
    return;
}

/// <summary>
/// Uses the same bit-15 expiry test as func_8004E350 and returns 4 on that call, otherwise 0. On
/// expiry it clears byte +576 of the first record and, at the end, byte +124, which is the byte
/// func_8004E350 checks for 1.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8004E494(CpuContext c, IMemory m)
{
    c.SP = c.SP - 64u;
    c.V0 = 2149384192u;
    m.WriteU32(c.SP + 32u, c.S0);
    c.S0 = 2149384192u;
    c.A2 = m.ReadU32(c.V0 - 28508u);
    c.V0 = m.ReadU32(c.S0 - 28512u);
    c.A1 = 0u;
    m.WriteU32(c.SP + 56u, c.RA);
    m.WriteU32(c.SP + 52u, c.S5);
    m.WriteU32(c.SP + 48u, c.S4);
    m.WriteU32(c.SP + 44u, c.S3);
    m.WriteU32(c.SP + 40u, c.S2);
    m.WriteU32(c.SP + 36u, c.S1);
    c.A0 = m.ReadU32(c.A2 + 456u);
    c.S3 = (uint)(short)m.ReadU16(c.V0 + 1208u);
    c.V0 = 2149384192u;
    c.V1 = (uint)m.ReadU16(c.A0 + 20u);
    c.S5 = c.A2;
    c.V1 = c.V1 - 1u;
    m.WriteU16(c.A0 + 20u, (ushort)c.V1);
    c.A0 = c.V0 - 26400u;
    c.V0 = 49020u;
    c.V1 = c.V1 << 16;
    c.S1 = c.A0 + c.V0;
    if ((int)c.V1 < 0)
    {
        c.V0 = 65536u;
        c.V0 = c.V0 | 3032u;
        c.V0 = c.A0 + c.V0;
        c.V1 = 4294967292u;
        // S2 is base + 68568 rounded down to a multiple of 4 by the mask 4294967292. S2, the
        // pointer saved by func_8004E09C and the size 4080 go to 2148061152 here, and again at the
        // end with the first two arguments swapped.
        c.S2 = c.V0 & c.V1;
        c.A1 = c.S2;
        c.S4 = 2149384192u;
        m.WriteU8(c.A2 + 576u, (byte)0);
        c.A0 = m.ReadU32(c.S4 - 28480u);
        c.A2 = 4080u;
        c.RA = 2147804452u;
        Dispatcher.Call(c, m, 2148061152u);
        c.V0 = (uint)m.ReadU8(c.S1 + 12u);
        c.V1 = 1114112u;
        // Repeats the clear, table lookup and stack-area calls of func_8004E350, under the same
        // byte +12 versus +1208 mismatch. The halfword is read once into S3, and the stack area at
        // SP + 16 is used.
        if (c.V0 != c.S3)
        {
            c.V1 = c.V1 | 32768u;
            c.V0 = 2148204544u;
            c.V0 = c.V0 - 27392u;
            c.V0 = c.V0 + c.V1;
            c.V1 = 2147876864u;
            m.WriteU8(c.V0 + 22272u, (byte)0);
            m.WriteU8(c.V0 + 22273u, (byte)0);
            c.V0 = (uint)m.ReadU8(c.S1 + 11u);
            c.V1 = c.V1 - 19984u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = m.ReadU32(c.S0 - 28512u);
            c.S0 = c.SP + 16u;
            c.A1 = m.ReadU32(c.V0);
            c.A2 = (uint)(short)m.ReadU16(c.V1 + 1208u);
            c.A0 = c.S0;
            c.RA = 2147804536u;
            Dispatcher.Call(c, m, 2148060980u);
            c.A0 = c.S0;
            c.RA = 2147804544u;
            Dispatcher.Call(c, m, 2147796896u);
        }
        // Byte +11 and the +1208 halfword go through func_8004E444. Its result becomes A0 for
        // 2147866924, with the base + 49020 record as A1, and that record is then passed alone to
        // 2147917608.
        c.A0 = (uint)m.ReadU8(c.S1 + 11u);
        c.A1 = c.S3;
        c.RA = 2147804556u;
        Dispatcher.Call(c, m, 2147804228u);
        c.A0 = c.V0;
        c.A1 = c.S1;
        c.RA = 2147804568u;
        Dispatcher.Call(c, m, 2147866924u);
        c.A0 = c.S1;
        c.RA = 2147804576u;
        Dispatcher.Call(c, m, 2147917608u);
        c.A0 = c.S2;
        c.A1 = m.ReadU32(c.S4 - 28480u);
        c.A2 = 4080u;
        c.RA = 2147804592u;
        Dispatcher.Call(c, m, 2148061152u);
        // A1 also serves as the return value: it is 0 from the start and 4 after expiry.
        c.A1 = 4u;
        m.WriteU8(c.S5 + 124u, (byte)0);
    }
    c.RA = m.ReadU32(c.SP + 56u);
    c.S5 = m.ReadU32(c.SP + 52u);
    c.S4 = m.ReadU32(c.SP + 48u);
    c.S3 = m.ReadU32(c.SP + 44u);
    c.S2 = m.ReadU32(c.SP + 40u);
    c.S1 = m.ReadU32(c.SP + 36u);
    c.S0 = m.ReadU32(c.SP + 32u);
    c.V0 = c.A1;
    c.SP = c.SP + 64u;
    return;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8004E5E0(CpuContext c, IMemory m)
{
}

/// <summary>
/// Loads the countdown with 24 and calls 2147956040 on the block at second record + 384, with the
/// pointer 2147876864 - 19792. It then sets the block's word +36 to base + 31887 and its halfwords
/// +30 and +32 to 11 and 256. The record pointer is read again after the call through S0, which
/// keeps the 2149384192 constant.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8004E5E8(CpuContext c, IMemory m)
{
    c.SP = c.SP - 24u;
    c.V0 = 2149384192u;
    m.WriteU32(c.SP + 16u, c.S0);
    c.S0 = 2149384192u;
    c.A1 = 2147876864u;
    c.V0 = m.ReadU32(c.V0 - 28508u);
    c.A0 = m.ReadU32(c.S0 - 28512u);
    c.A1 = c.A1 - 19792u;
    m.WriteU32(c.SP + 20u, c.RA);
    c.V1 = m.ReadU32(c.V0 + 456u);
    c.V0 = 24u;
    c.A0 = c.A0 + 384u;
    m.WriteU16(c.V1 + 20u, (ushort)c.V0);
    c.RA = 2147804704u;
    Dispatcher.Call(c, m, 2147956040u);
    c.V0 = 2149384192u;
    c.V0 = c.V0 - 26400u;
    c.V1 = m.ReadU32(c.S0 - 28512u);
    c.V0 = c.V0 + 31887u;
    c.V1 = c.V1 + 384u;
    m.WriteU32(c.V1 + 36u, c.V0);
    c.V0 = 11u;
    m.WriteU16(c.V1 + 30u, (ushort)c.V0);
    c.V0 = 256u;
    m.WriteU16(c.V1 + 32u, (ushort)c.V0);
    c.RA = m.ReadU32(c.SP + 20u);
    c.S0 = m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
    return;
}

/// <summary>
/// Ticks the countdown as func_8004E104 does. On the tick that reaches zero, it calls 2147956300 on
/// the second record + 384 block and stores the low half of 2148061124's result, taken on the
/// block's +36 word, into +28. On every call it then polls 2147956512 with that block and the first
/// record + 424, and the poll result decides the outcome.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8004E658(CpuContext c, IMemory m)
{
    c.V0 = 2149384192u;
    c.V0 = m.ReadU32(c.V0 - 28508u);
    c.SP = c.SP - 32u;
    m.WriteU32(c.SP + 24u, c.S2);
    m.WriteU32(c.SP + 28u, c.RA);
    m.WriteU32(c.SP + 20u, c.S1);
    m.WriteU32(c.SP + 16u, c.S0);
    c.A0 = m.ReadU32(c.V0 + 456u);
    c.S1 = c.V0 + 424u;
    c.V0 = (uint)(short)m.ReadU16(c.A0 + 20u);
    c.V1 = (uint)m.ReadU16(c.A0 + 20u);
    c.S2 = 0u;
    if ((int)c.V0 > 0)
    {
        c.V0 = c.V1 - 1u;
        m.WriteU16(c.A0 + 20u, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        if (c.V0 == 0u)
        {
            c.S0 = 2149384192u;
            c.A0 = m.ReadU32(c.S0 - 28512u);
            c.A0 = c.A0 + 384u;
            c.RA = 2147804844u;
            Dispatcher.Call(c, m, 2147956300u);
            c.S0 = m.ReadU32(c.S0 - 28512u);
            c.S0 = c.S0 + 384u;
            c.A0 = m.ReadU32(c.S0 + 36u);
            c.RA = 2147804868u;
            Dispatcher.Call(c, m, 2148061124u);
            m.WriteU16(c.S0 + 28u, (ushort)c.V0);
        }
    }
    c.S0 = 2149384192u;
    c.A0 = m.ReadU32(c.S0 - 28512u);
    c.A1 = c.S1;
    c.A0 = c.A0 + 384u;
    c.RA = 2147804892u;
    Dispatcher.Call(c, m, 2147956512u);
    c.V1 = c.V0;
    c.V0 = uint.MaxValue;
    // A result of -1 calls 2147878976 with 0 and returns 0.
    if (c.V1 == c.V0)
    {
        c.A0 = 0u;
        c.RA = 2147805116u;
        Dispatcher.Call(c, m, 2147878976u);
        c.V0 = c.S2;
    }
    else
    {
        // V0 is preset to 0, so a result other than 0 or -1 returns 0 without any calls.
        c.V0 = c.S2;
        // A result of 0 passes the entry address from func_8004E104 to 2147868412, with base +
        // 50608 and base + 31887, the value func_8004E5E8 put in +36. It then passes the block to
        // 2147956448.
        if (c.V1 == 0u)
        {
            c.A2 = 2149384192u;
            c.A2 = c.A2 - 26400u;
            c.A3 = 49020u;
            c.A3 = c.A2 + c.A3;
            c.A1 = 50608u;
            c.A0 = (uint)m.ReadU8(c.A3 + 11u);
            c.A1 = c.A2 + c.A1;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V1 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + 5144u;
            c.V0 = c.V0 + c.A2;
            c.V1 = (uint)m.ReadU8(c.A3 + 12u);
            c.A2 = c.A2 + 31887u;
            c.A0 = c.V1 << 2;
            c.A0 = c.A0 + c.V1;
            c.A0 = c.A0 << 3;
            c.A0 = c.A0 + c.V1;
            c.A0 = c.A0 << 2;
            c.A0 = c.V0 + c.A0;
            c.RA = 2147805036u;
            Dispatcher.Call(c, m, 2147868412u);
            c.A0 = m.ReadU32(c.S0 - 28512u);
            c.A0 = c.A0 + 384u;
            c.RA = 2147805048u;
            Dispatcher.Call(c, m, 2147956448u);
            c.V1 = m.ReadU32(c.S0 - 28512u);
            c.A0 = 2147876864u;
            c.V0 = (uint)m.ReadU8(c.V1 + 44u);
            c.V1 = (uint)m.ReadU8(c.V1);
            c.V0 = c.V0 | c.V1;
            c.A1 = c.A0 - 19344u;
            // If either flag byte set in func_8004E104 is nonzero, the pointer switches from
            // 2147876864 - 19344 to 2147876864 - 19272 before 2147779492 is called with the first
            // record. Then 2147878976 gets 3, and the method returns 1.
            if (c.V0 != 0u)
            {
                c.V0 = 2147876864u;
                c.A1 = c.V0 - 19272u;
            }
            c.V0 = 2149384192u;
            c.A0 = m.ReadU32(c.V0 - 28508u);
            c.S2 = 1u;
            c.RA = 2147805104u;
            Dispatcher.Call(c, m, 2147779492u);
            c.A0 = 3u;
            c.RA = 2147805116u;
            Dispatcher.Call(c, m, 2147878976u);
            c.V0 = c.S2;
        }
        else if ((int)c.V1 > 0)
        {
            c.A2 = 2149384192u;
        }
    }
    c.RA = m.ReadU32(c.SP + 28u);
    c.S2 = m.ReadU32(c.SP + 24u);
    c.S1 = m.ReadU32(c.SP + 20u);
    c.S0 = m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 32u;
    return;
}

/// <summary>
/// Reads word +8 of the record at A0 and passes it, with the second record + 384 block, to
/// 2147957500.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8004E7D8(CpuContext c, IMemory m)
{
    c.V0 = 2149384192u;
    c.V0 = m.ReadU32(c.V0 - 28512u);
    c.SP = c.SP - 24u;
    m.WriteU32(c.SP + 16u, c.RA);
    c.A1 = m.ReadU32(c.A0 + 8u);
    c.A0 = c.V0 + 384u;
    c.RA = 2147805172u;
    Dispatcher.Call(c, m, 2147957500u);
    c.RA = m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
    return;
}

/// <summary>
/// Fills fields of the record at A0 from the value in A1, using 90 as the limit. It makes no calls
/// and uses no stack frame.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8004E804(CpuContext c, IMemory m)
{
    c.V0 = 786432u;
    // The signed test A1 < 90 turns on both adjustments below. Otherwise +168 stays 786432 and
    // +176 stays 0.
    c.A2 = (uint)((int)c.A1 < 90 ? 1 : 0);
    m.WriteU32(c.A0 + 168u, c.V0);
    if (c.A2 != 0u)
    {
        // Multiplies A1 << 19 by 0xB60B60B7 and keeps the high word, adds A1 << 19, shifts right
        // by 6 and subtracts the sign bit, which works out to division by 90 rounded toward zero.
        // So +168 becomes 262144 + A1 * 524288 / 90; for example, A1 = 45 gives 524288, and A1 =
        // 90 would give 786432, the capped value.
        c.V0 = 3054174208u;
        c.V0 = c.V0 | 24759u;
        c.V1 = c.A1 << 19;
        long product = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.A3 = c.HI;
        c.V0 = c.A3 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 6);
        c.V1 = (uint)((int)c.V1 >> 31);
        c.V0 = c.V0 - c.V1;
        c.V1 = 262144u;
        c.V0 = c.V0 + c.V1;
        m.WriteU32(c.A0 + 168u, c.V0);
    }
    m.WriteU16(c.A0 + 176u, (ushort)0);
    if (c.A2 != 0u)
    {
        // +176 becomes -(6 * (90 - A1)). For example, A1 = 80 gives -60, stored as 65476.
        c.V1 = 90u;
        c.V1 = c.V1 - c.A1;
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 1;
        c.V0 = 0u - c.V0;
        m.WriteU16(c.A0 + 176u, (ushort)c.V0);
    }
    // +164 is zeroed, and +172 gets the low half of 4294967264, which is 65504 (-32 as signed).
    c.V0 = (uint)m.ReadU16(c.A0 + 174u);
    c.V1 = 4294967264u;
    m.WriteU32(c.A0 + 164u, 0u);
    m.WriteU16(c.A0 + 172u, (ushort)c.V1);
    // Advances +174 by 132 - A1 and wraps it to 0..16383. For example, 16300 with A1 = 40 gives
    // 16392, which wraps to 8.
    c.V0 = c.V0 + 132u;
    c.V0 = c.V0 - c.A1;
    c.V0 = c.V0 & 16383u;
    m.WriteU16(c.A0 + 174u, (ushort)c.V0);
    return;
}
}
}
