/*
 * Builds up to two 8-byte entries at the output pointer S2, and returns how many it kept. It
 * continues a routine whose 96-byte frame and inputs S0, S2, S4, T0, T3 and A2 are already set on
 * entry. Each pass takes the index A2+T0 and reads three byte values through offset words in the
 * tables at T3 and at 2148073472+5560, plus a halfword from 2148073472+5632. An entry is kept only
 * if its second field is less than its third. The kept count ends in V0, or -1 when the count is
 * not positive.
 */
namespace Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

public static partial class GranTurismo2
{
    // Function at 0x800602D4
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800602D4(CpuContext c, IMemory m)
    {
        // T2 and T1 point 5560 and 5632 bytes past the same base. T2 holds 12-byte rows with
        // offset words at +4 and +8, and T1 holds 2-byte values.
        c.V0 = 2148073472u;
        c.T2 = c.V0 + 5560u;
        c.V0 = 2148073472u;
        c.T1 = c.V0 + 5632u;
        // A3 selects a 32-byte record at S4+5696 plus 32 times the signed halfword at S4+6108; for
        // example, index 2 gives S4+5760.
        c.V0 = (uint)(short)m.ReadU16(c.S4 + 6108u);
        // A1 stays exactly 2 bytes past S2, since both advance by 8 together. So A1, A1+2 and A1+4
        // address fields +2, +4 and +6 of the current entry.
        c.A1 = c.S2 + 2u;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + 5696u;
        c.A3 = c.S4 + c.V0;
        while (true)
        {
            // With k = A2+T0, the word at T3+4k is an offset into S4, and (2k+k)·4 = 12k selects
            // the T2 row; for k=1 these are T3+4 and T2+12.
            c.V1 = c.A2 + c.T0;
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.T3;
            c.A0 = c.V1 << 1;
            c.V1 = c.A0 + c.V1;
            c.V0 = m.ReadU32(c.V0);
            c.V1 = c.V1 << 2;
            c.V0 = c.S4 + c.V0;
            c.V0 = (uint)m.ReadU8(c.V0);
            c.V1 = c.V1 + c.T2;
            // Field +0 gets the byte at S4 plus the T3 word. Fields +4 and +2 get bytes of the A3
            // record at the offsets held in the row's +8 and +4 words.
            m.WriteU16(c.S2, (ushort)c.V0);
            c.V0 = m.ReadU32(c.V1 + 8u);
            c.V0 = c.A3 + c.V0;
            c.V0 = (uint)m.ReadU8(c.V0);
            m.WriteU16(c.A1 + 2u, (ushort)c.V0);
            c.V0 = m.ReadU32(c.V1 + 4u);
            c.V0 = c.A3 + c.V0;
            c.V0 = (uint)m.ReadU8(c.V0);
            c.A0 = c.A0 + c.T1;
            m.WriteU16(c.A1, (ushort)c.V0);
            // The T1 halfword at offset 2k is read before the comparison and is stored as field +6
            // on both paths.
            c.V1 = (uint)m.ReadU16(c.A0);
            c.A0 = (uint)(short)m.ReadU16(c.A1 + 2u);
            c.V0 = (uint)(short)m.ReadU16(c.A1);
            // Signed comparison of field +2 against field +4. Only when +2 is smaller do the
            // pointers and the count S0 advance. Otherwise the next pass overwrites this entry, or
            // after the last pass it stays written but uncounted.
            c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
            if (c.V0 == 0u)
            {
                m.WriteU16(c.A1 + 4u, (ushort)c.V1);
            }
            else
            {
                m.WriteU16(c.A1 + 4u, (ushort)c.V1);
                c.A1 = c.A1 + 8u;
                c.S2 = c.S2 + 8u;
                c.S0 = c.S0 + 1u;
            }
            // The loop runs at least once and repeats while A2 < 2 (signed); starting from A2 = 0,
            // that is two passes.
            c.A2 = c.A2 + 1u;
            c.V0 = (uint)((int)c.A2 < 2 ? 1 : 0);
            if (c.V0 == 0u)
            {
                break;
            }
            Irq.Poll(c, m);
        }
        // A positive count is returned as is, while zero or a negative S0 becomes all ones, which
        // is -1 in V0.
        if ((int)c.S0 > 0)
        {
            c.V0 = c.S0;
        }
        else
        {
            c.V0 = c.S0;
            c.S0 = uint.MaxValue;
            c.V0 = c.S0;
        }
        // Restores RA and S0–S6 from the 96-byte frame and pops it, so the frame must have been
        // laid out with these slots before entry.
        c.RA = m.ReadU32(c.SP + 92u);
        c.S6 = m.ReadU32(c.SP + 88u);
        c.S5 = m.ReadU32(c.SP + 84u);
        c.S4 = m.ReadU32(c.SP + 80u);
        c.S3 = m.ReadU32(c.SP + 76u);
        c.S2 = m.ReadU32(c.SP + 72u);
        c.S1 = m.ReadU32(c.SP + 68u);
        c.S0 = m.ReadU32(c.SP + 64u);
        c.SP = c.SP + 96u;
    }

}
