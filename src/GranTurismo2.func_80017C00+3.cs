/*
 * Four routines that work through called routines and a fixed byte block at 0x801C98E0, following
 * the MIPS convention: arguments in A0-A2, results in V0, RA set before each call, S registers
 * saved on the stack. func_80017D74 and func_80017E68 are a matched reader and writer. Each takes
 * a signed selector byte from the address in A0, accepts only 0..14, and picks a case through a
 * word table in memory: 0x80022C5C for reads and 0x80022C9C for writes. func_80017F2C uses that
 * pair to adjust a value: it reads it, adds a step chosen by a kind byte, clamps the sum, writes
 * it back and reports whether it changed. func_80017C00 separately fills four records returned by
 * repeated calls to 0x80080450 and then makes a final call.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
    // func_80017C00 (0x80017C00 - 0x80017D74)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017C00(CpuContext c, IMemory m)
    {
        // The 0x28-byte frame holds RA and S0-S4. S registers carry values across the Dispatcher
        // calls because A and V registers are not kept by callees. All six are restored from the
        // same slots before return.
        c.SP -= 0x28u;
        c.V0 = 0x80050000u;
        m.WriteU32(c.SP + 0x24u, c.RA);
        m.WriteU32(c.SP + 0x20u, c.S4);
        m.WriteU32(c.SP + 0x1Cu, c.S3);
        m.WriteU32(c.SP + 0x18u, c.S2);
        m.WriteU32(c.SP + 0x14u, c.S1);
        m.WriteU32(c.SP + 0x10u, c.S0);
        // S3 keeps the word at argument+8 for the whole routine and is passed as A0 to every later
        // call.
        c.S3 = m.ReadU32(c.A0 + 0x0008u);
        // A0 = 0x80050000 - 0x43D8 = 0x8004BC28.
        c.A0 = c.V0 - 0x43D8u;
        c.A1 = c.S3;
        c.RA = 0x80017C30u;
        Dispatcher.Call(c, m, 0x8006D50Cu);
        // The next steps compute (h << 7) / 12, truncating toward zero, from the signed halfword h
        // at 0x8004FC00 without a divide. Multiplying by 0x2AAAAAAB and keeping the high word,
        // then shifting by 1, gives /12. Subtracting V1 >> 31 (-1 for negatives) rounds negatives
        // up. Example: h = 3 gives 384, high word 64, >>1 = 32, sign 0, so the result is 32.
        c.A0 = 0x2AAA0000u;
        c.V0 = 0x80050000u;
        c.V1 = (uint)(short)m.ReadU16(c.V0 - 0x4400u);
        c.A0 = c.A0 | 0xAAABu;
        c.V1 = c.V1 << 7;
        var product = (long)(int)c.V1 * (long)(int)c.A0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.A0 = c.S3;
        c.V1 = (uint)((int)c.V1 >> 31);
        c.A2 = c.HI;
        c.V0 = (uint)((int)c.A2 >> 1);
        c.V0 -= c.V1;
        // The quotient is copied into the low three bytes: 32 (0x20) gives 0x202020. A quotient
        // above 0xFF would overlap the neighbouring bytes.
        c.S0 = c.V0 << 8;
        c.S0 = c.V0 | c.S0;
        c.V0 = c.V0 << 16;
        c.S0 = c.S0 | c.V0;
        c.A1 = c.S0;
        c.RA = 0x80017C74u;
        // Each call to 0x80080450 gets S3 and the packed S0 and returns in V0 the address of a
        // record. The stores that follow fill that record through V1.
        Dispatcher.Call(c, m, 0x80080450u);
        c.V1 = c.V0;
        c.A0 = c.S3;
        c.A1 = c.S0;
        // Each record gets a halfword tag at +0, halfwords at +8/+A, zero bytes at +C/+D, 0x7FD8
        // at +E and halfwords at +10/+12. The four records differ only in the tag (0x86, 0x96,
        // 0x88, 0x98), the +8/+A pair (each 0 or 0x100) and the +10/+12 pair.
        c.V0 = 0x86u;
        // S1 = 0x100 and S2 = 0x7FD8 serve all four records, so they must sit in registers the
        // calls preserve.
        c.S1 = 0x100u;
        c.S2 = 0x7FD8u;
        m.WriteU16(c.V1, (ushort)c.V0);
        m.WriteU16(c.V1 + 0x0008u, (ushort)0);
        m.WriteU16(c.V1 + 0x000Au, (ushort)0);
        m.WriteU8(c.V1 + 0x000Cu, (byte)0);
        m.WriteU8(c.V1 + 0x000Du, (byte)0);
        m.WriteU16(c.V1 + 0x0010u, (ushort)c.S1);
        m.WriteU16(c.V1 + 0x0012u, (ushort)c.S1);
        m.WriteU16(c.V1 + 0x000Eu, (ushort)c.S2);
        c.RA = 0x80017CB0u;
        Dispatcher.Call(c, m, 0x80080450u);
        c.V1 = c.V0;
        c.A0 = c.S3;
        c.A1 = c.S0;
        c.V0 = 0x96u;
        c.S4 = 0xE0u;
        m.WriteU16(c.V1, (ushort)c.V0);
        m.WriteU16(c.V1 + 0x0008u, (ushort)0);
        m.WriteU16(c.V1 + 0x000Au, (ushort)c.S1);
        m.WriteU8(c.V1 + 0x000Cu, (byte)0);
        m.WriteU8(c.V1 + 0x000Du, (byte)0);
        m.WriteU16(c.V1 + 0x0010u, (ushort)c.S1);
        m.WriteU16(c.V1 + 0x0012u, (ushort)c.S4);
        m.WriteU16(c.V1 + 0x000Eu, (ushort)c.S2);
        c.RA = 0x80017CE8u;
        Dispatcher.Call(c, m, 0x80080450u);
        c.V1 = c.V0;
        c.A0 = c.S3;
        c.A1 = c.S0;
        c.V0 = 0x88u;
        // S0 is overwritten with 0x60 only after its packed value was copied into A1, so the
        // fourth call at 0x80080450 still gets the packed value. The third and fourth records read
        // this 0x60 for their +10 field.
        c.S0 = 0x60u;
        m.WriteU16(c.V1, (ushort)c.V0);
        m.WriteU16(c.V1 + 0x0008u, (ushort)c.S1);
        m.WriteU16(c.V1 + 0x000Au, (ushort)0);
        m.WriteU8(c.V1 + 0x000Cu, (byte)0);
        m.WriteU8(c.V1 + 0x000Du, (byte)0);
        m.WriteU16(c.V1 + 0x0010u, (ushort)c.S0);
        m.WriteU16(c.V1 + 0x0012u, (ushort)c.S1);
        m.WriteU16(c.V1 + 0x000Eu, (ushort)c.S2);
        c.RA = 0x80017D20u;
        Dispatcher.Call(c, m, 0x80080450u);
        c.V1 = c.V0;
        c.A0 = c.S3;
        // The final call at 0x8007DA44 gets S3 and 0x280 in place of the packed value.
        c.A1 = 0x280u;
        c.V0 = 0x98u;
        m.WriteU16(c.V1, (ushort)c.V0);
        m.WriteU16(c.V1 + 0x0008u, (ushort)c.S1);
        m.WriteU16(c.V1 + 0x000Au, (ushort)c.S1);
        m.WriteU8(c.V1 + 0x000Cu, (byte)0);
        m.WriteU8(c.V1 + 0x000Du, (byte)0);
        m.WriteU16(c.V1 + 0x0010u, (ushort)c.S0);
        m.WriteU16(c.V1 + 0x0012u, (ushort)c.S4);
        m.WriteU16(c.V1 + 0x000Eu, (ushort)c.S2);
        c.RA = 0x80017D54u;
        Dispatcher.Call(c, m, 0x8007DA44u);
        c.RA = m.ReadU32(c.SP + 0x24u);
        c.S4 = m.ReadU32(c.SP + 0x20u);
        c.S3 = m.ReadU32(c.SP + 0x1Cu);
        c.S2 = m.ReadU32(c.SP + 0x18u);
        c.S1 = m.ReadU32(c.SP + 0x14u);
        c.S0 = m.ReadU32(c.SP + 0x10u);
        c.SP += 0x28u;
        return;
    }

    // func_80017D74 (0x80017D74 - 0x80017E68)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017D74(CpuContext c, IMemory m)
    {
        // The selector is the signed byte at A0. Each case then reads from the fixed block at
        // 0x801D0000 - 0x6720 = 0x801C98E0, not from A0.
        c.V0 = 0x801D0000u;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0);
        c.A0 = c.V0 - 0x6720u;
        // The compare is unsigned, so a negative selector becomes 0xFFFFFFxx and fails like any
        // value of 15 or more. Those selectors return 0 in both V0 and A1.
        c.V0 = (uint)(c.V1 < 0xFu ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.A1 = 0u;
        }
        else
        {
            c.A1 = 0u;
            c.V0 = 0x80020000u;
            c.V0 = c.V0 + 0x2C5Cu;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            // The word at 0x80022C5C + 4*selector is a case address; for example, selector 3 uses
            // the word at 0x80022C68. Which offset a selector reaches depends on the table
            // contents.
            switch (c.V0)
            {
                case 0x80017DACu:
                    c.A1 = (uint)m.ReadU8(c.A0 + 0x0002u);
                    c.V0 = c.A1;
                    return;
                case 0x80017DB8u:
                    c.A1 = (uint)m.ReadU8(c.A0 + 0x0003u);
                    c.V0 = c.A1;
                    return;
                case 0x80017DC4u:
                    c.A1 = (uint)m.ReadU8(c.A0 + 0x0004u);
                    c.V0 = c.A1;
                    return;
                case 0x80017DD0u:
                    c.A1 = (uint)m.ReadU8(c.A0 + 0x0005u);
                    c.V0 = c.A1;
                    return;
                case 0x80017DDCu:
                    c.A1 = (uint)m.ReadU8(c.A0 + 0x0006u);
                    c.V0 = c.A1;
                    return;
                // This case and the next sign-extend, so a stored 0xFF returns 0xFFFFFFFF (-1).
                // The other byte cases zero-extend.
                case 0x80017DE8u:
                    c.A1 = (uint)(sbyte)m.ReadU8(c.A0 + 0x0007u);
                    c.V0 = c.A1;
                    return;
                case 0x80017DF4u:
                    c.A1 = (uint)(sbyte)m.ReadU8(c.A0 + 0x0008u);
                    c.V0 = c.A1;
                    return;
                case 0x80017E00u:
                    c.A1 = (uint)m.ReadU8(c.A0 + 0x00AEu);
                    c.V0 = c.A1;
                    return;
                case 0x80017E0Cu:
                    c.A1 = (uint)m.ReadU8(c.A0 + 0x00AFu);
                    c.V0 = c.A1;
                    return;
                case 0x80017E18u:
                    c.A1 = (uint)m.ReadU8(c.A0 + 0x00B0u);
                    c.V0 = c.A1;
                    return;
                case 0x80017E24u:
                    c.A1 = (uint)m.ReadU8(c.A0 + 0x00B1u);
                    c.V0 = c.A1;
                    return;
                case 0x80017E30u:
                    c.A1 = (uint)m.ReadU8(c.A0 + 0x00B2u);
                    c.V0 = c.A1;
                    return;
                case 0x80017E3Cu:
                    c.A1 = (uint)m.ReadU8(c.A0 + 0x00B3u);
                    c.V0 = c.A1;
                    return;
                case 0x80017E48u:
                    c.A1 = (uint)m.ReadU8(c.A0 + 0x00B4u);
                    c.V0 = c.A1;
                    return;
                // Returns 1 when the byte at +0x36 is 0, else 0. This is the inverse of the stored
                // flag and matches the writer case that stores A1 != 1.
                case 0x80017E54u:
                    c.V0 = (uint)m.ReadU8(c.A0 + 0x0036u);
                    c.A1 = (uint)(c.V0 < 0x1u ? 1 : 0);
                    break;
                // A table entry matching no listed address is called as a routine.
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        c.V0 = c.A1;
    }

    // func_80017E68 (0x80017E68 - 0x80017F2C)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017E68(CpuContext c, IMemory m)
    {
        // Uses the same selector and block as the reader, but its table is at 0x80022C9C. A1 is
        // the value to store, and only its low byte is written.
        c.V0 = 0x801D0000u;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0);
        c.A0 = c.V0 - 0x6720u;
        c.V0 = (uint)(c.V1 < 0xFu ? 1 : 0);
        // Negative selectors and selectors above 14 store nothing and leave V0 = 0x80020000.
        if (c.V0 == 0u)
        {
            c.V0 = 0x80020000u;
            return;
        }
        c.V0 = 0x80020000u;
        c.V0 = c.V0 + 0x2C9Cu;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.V1);
        switch (c.V0)
        {
            // This case and the one writing +5 store 1 for any nonzero A1 and 0 for zero.
            case 0x80017E9Cu:
                c.V0 = (uint)(0u < c.A1 ? 1 : 0);
                m.WriteU8(c.A0 + 0x0002u, (byte)c.V0);
                return;
            case 0x80017EA8u:
                m.WriteU8(c.A0 + 0x0003u, (byte)c.A1);
                return;
            case 0x80017EB0u:
                m.WriteU8(c.A0 + 0x0004u, (byte)c.A1);
                return;
            case 0x80017EB8u:
                c.V0 = (uint)(0u < c.A1 ? 1 : 0);
                m.WriteU8(c.A0 + 0x0005u, (byte)c.V0);
                return;
            case 0x80017EC4u:
                m.WriteU8(c.A0 + 0x0006u, (byte)c.A1);
                return;
            case 0x80017ECCu:
                m.WriteU8(c.A0 + 0x0007u, (byte)c.A1);
                return;
            case 0x80017ED4u:
                m.WriteU8(c.A0 + 0x0008u, (byte)c.A1);
                return;
            case 0x80017EDCu:
                m.WriteU8(c.A0 + 0x00AEu, (byte)c.A1);
                return;
            case 0x80017EE4u:
                m.WriteU8(c.A0 + 0x00AFu, (byte)c.A1);
                return;
            case 0x80017EECu:
                m.WriteU8(c.A0 + 0x00B0u, (byte)c.A1);
                return;
            case 0x80017EF4u:
                m.WriteU8(c.A0 + 0x00B1u, (byte)c.A1);
                return;
            case 0x80017EFCu:
                m.WriteU8(c.A0 + 0x00B2u, (byte)c.A1);
                return;
            case 0x80017F04u:
                m.WriteU8(c.A0 + 0x00B3u, (byte)c.A1);
                return;
            case 0x80017F0Cu:
                m.WriteU8(c.A0 + 0x00B4u, (byte)c.A1);
                return;
            // Stores A1 != 1 into both +0x36 and +0x88. Writing 1 stores 0 and writing 0 stores 1,
            // so the reader gets back 1 and 0: a round trip for 0 and 1. Writing 2 stores 1 and
            // reads back as 0.
            case 0x80017F14u:
                c.V0 = c.A1 ^ 0x1u;
                c.V0 = (uint)(0u < c.V0 ? 1 : 0);
                m.WriteU8(c.A0 + 0x0036u, (byte)c.V0);
                m.WriteU8(c.A0 + 0x0088u, (byte)c.V0);
                return;
            default:
                Dispatcher.Call(c, m, c.V0);
                return;
        }
    }

    // func_80017F2C (0x80017F2C - 0x8001805C)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017F2C(CpuContext c, IMemory m)
    {
        // A0 points to a descriptor. Byte 0 is the selector used by the reader and writer, signed
        // byte +1 is the kind, and signed halfwords +2 and +4 are the lower limit and the
        // exclusive upper limit. A1 is the step and A2 an extra amount.
        c.SP -= 0x28u;
        m.WriteU32(c.SP + 0x18u, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 0x14u, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 0x20u, c.S4);
        m.WriteU32(c.SP + 0x24u, c.RA);
        m.WriteU32(c.SP + 0x1Cu, c.S3);
        m.WriteU32(c.SP + 0x10u, c.S0);
        c.V1 = (uint)(sbyte)m.ReadU8(c.S2 + 0x0001u);
        c.V0 = 0x2u;
        // Kind 2 computes the new value as current + A1 + A2. S3 keeps the value as read for the
        // final change test.
        if (c.V1 == c.V0)
        {
            c.S4 = c.A2;
            c.A0 = c.S2;
            c.RA = 0x80017F98u;
            Dispatcher.Call(c, m, 0x80017D74u);
            c.S0 = c.V0;
            c.S3 = c.S0;
            c.V0 = c.S1 + c.S4;
            c.V1 = (uint)(short)m.ReadU16(c.S2 + 0x0002u);
            c.S0 = c.S0 + c.V0;
        }
        else
        {
            c.S4 = c.A2;
            // Kind 3 adds A2 to the step. Kind 0, kinds above 3 and negative kinds use the step
            // alone.
            c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 0x3u;
                if (c.V1 == c.V0)
                {
                    c.S1 = c.S1 + c.S4;
                }
            }
            else
            {
                c.V0 = 0x1u;
            }

            // Kind 1 multiplies the step by 16, ignores A2, and rounds the current value to ((v +
            // 15) / 16) * 16 with truncating division. Examples: 17 gives 32, 32 stays 32, -40
            // gives -16. The first reader result, before rounding, is kept in S3.
            if (c.V1 == 0x1u)
            {
                c.A0 = c.S2;
                c.RA = 0x80017FB8u;
                Dispatcher.Call(c, m, 0x80017D74u);
                c.S1 = c.S1 << 4;
                c.A0 = c.S2;
                c.S3 = c.V0;
                c.RA = 0x80017FC8u;
                Dispatcher.Call(c, m, 0x80017D74u);
                c.V1 = c.V0;
                c.V0 = c.V1 + 0xFu;
                if ((int)c.V0 >= 0)
                {
                    c.V0 = (uint)((int)c.V0 >> 4);
                }
                else
                {
                    c.V0 = c.V1 + 0x1Eu;
                    c.V0 = (uint)((int)c.V0 >> 4);
                }
                c.S0 = c.V0 << 4;
            }
            else
            {
                // For these kinds S3 and S0 both take the value as read.
                c.A0 = c.S2;
                c.RA = 0x80017FF4u;
                Dispatcher.Call(c, m, 0x80017D74u);
                c.S0 = c.V0;
                c.S3 = c.S0;
            }

            c.V1 = (uint)(short)m.ReadU16(c.S2 + 0x0002u);
            c.S0 = c.S0 + c.S1;
        }

        // Signed clamp: a value below the +2 limit becomes that limit, and one at or above the +4
        // limit becomes that limit - 1. Example: current 5, step 3, kind 0, limits 0 and 8 gives
        // 8, which is not below 8, so 7 is stored.
        c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0u) c.S0 = c.V1;
        c.V1 = (uint)(short)m.ReadU16(c.S2 + 0x0004u);
        c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0u) c.A0 = c.S2;
        else { c.A0 = c.S2; c.S0 = c.V1 - 1u; }
        c.A1 = c.S0;
        c.RA = 0x80018034u;
        Dispatcher.Call(c, m, 0x80017E68u);
        // Returns 1 when the stored value differs from the first value read, else 0. Under kind 1,
        // rounding alone can return 1: 17 with step 0 stores 32.
        c.V0 = c.S3 ^ c.S0;
        c.V0 = (uint)(0u < c.V0 ? 1 : 0);
        c.RA = m.ReadU32(c.SP + 0x24u);
        c.S4 = m.ReadU32(c.SP + 0x20u);
        c.S3 = m.ReadU32(c.SP + 0x1Cu);
        c.S2 = m.ReadU32(c.SP + 0x18u);
        c.S1 = m.ReadU32(c.SP + 0x14u);
        c.S0 = m.ReadU32(c.SP + 0x10u);
        c.SP += 0x28u;
        return;
    }
}
