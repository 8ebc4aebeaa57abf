using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80043AE0(CpuContext c, IMemory m)
    {
        // Reserves a 0x88-byte frame. The caller's arguments are spilled just above it, A0 at
        // SP+0x88 and A1 at SP+0x8C, so every pass can reload the array start and count after
        // calls and scratch work have reused the argument registers.
        c.SP = c.SP - 0x88u;
        m.WriteU32(c.SP + 0x80u, c.FP);
        c.FP = 0u;
        // T4 and T2 both start at 0x1F800000. T4 stays fixed so that T4 plus the offset in S7
        // addresses the current slot, while T2 walks the slots directly and advances 0x34 per
        // record.
        c.T4 = 0x1F800000u;
        c.T5 = c.SP + 0x18u;
        m.WriteU32(c.SP + 0x7Cu, c.S7);
        c.S7 = c.FP;
        c.T2 = c.T4;
        m.WriteU32(c.SP + 0x88u, c.A0);
        c.T1 = c.A0;
        m.WriteU32(c.SP + 0x84u, c.RA);
        m.WriteU32(c.SP + 0x78u, c.S6);
        m.WriteU32(c.SP + 0x74u, c.S5);
        m.WriteU32(c.SP + 0x70u, c.S4);
        m.WriteU32(c.SP + 0x6Cu, c.S3);
        m.WriteU32(c.SP + 0x68u, c.S2);
        m.WriteU32(c.SP + 0x64u, c.S1);
        m.WriteU32(c.SP + 0x60u, c.S0);
        m.WriteU32(c.SP + 0x8Cu, c.A1);
        // SP+0x38 keeps the address of the local four-word array at SP+0x18..0x24; pass one
        // reloads it into S3 for each record and walks it four bytes at a time.
        m.WriteU32(c.SP + 0x38u, c.T5);
        // Pass one. FP counts records from 0 while FP < count (signed), T1 points at the record,
        // T2 at its slot and S7 holds the slot offset. A count of zero or less ends this pass and
        // every later one at once, so nothing outside the frame is written.
        while (true)
        {
            // The count is reread from the frame on each iteration because A1 is reused as an
            // argument register inside the loop.
            c.T5 = m.ReadU32(c.SP + 0x8Cu);
            c.V0 = (uint)((int)c.FP < (int)c.T5 ? 1 : 0);
            if (c.V0 == 0u)
            {
                // S0 is the record address plus 0x2C. Field offsets in these comments are from
                // that base unless they are called record offsets.
                c.S0 = c.T1 + 0x2Cu;
                break;
            }
            c.S0 = c.T1 + 0x2Cu;
            // A record whose byte at +0x786 is 7 gets no work. Its slot and mask byte keep their
            // previous contents, but the record, slot and offset walkers still advance so that
            // record i stays paired with slot i.
            c.V1 = (uint)(m.ReadU8(c.S0 + 0x786u));
            c.V0 = 0x7u;
            if (c.V1 == c.V0)
            {
                c.T3 = c.S0;
            }
            else
            {
                c.T3 = c.S0;
                // The quotient is (sign-extended halfword +0x6A0 shifted left 12) divided by
                // sign-extended halfword +0x67C. For example, values of 3 and 2 give 12288 / 2 =
                // 6144. LO receives the quotient and HI the remainder.
                c.V1 = (uint)((short)(m.ReadU16(c.S0 + 0x6A0u)));
                c.V0 = (uint)((short)(m.ReadU16(c.S0 + 0x67Cu)));
                c.V1 = (uint)(c.V1 << 12);
                if (c.V0 != 0u)
                {
                    // C# integer division of int.MinValue by -1 throws OverflowException. This
                    // pair therefore gets fixed results, quotient 0x80000000 and remainder 0,
                    // instead of running the division.
                    if (c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu)
                    {
                        c.LO = 0x80000000u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }
                c.V1 = c.LO;
                c.S4 = 0x0u;
                c.S3 = m.ReadU32(c.SP + 0x38u);
                c.S2 = c.S7;
                // The quotient is stored at slot+4 and kept in S6 as the second argument of each
                // 0x8007596C call below. Pass five reads it back from slot+4 instead of
                // recomputing it.
                m.WriteU32(c.T2 + 0x4u, c.V1);
                // Fills the local array. The words at SP+0x18 and SP+0x1C both get halfword +0x134
                // minus halfword +0x3E4, and the words at SP+0x20 and SP+0x24 both get halfword
                // +0x168 minus halfword +0x3E6. Entry k is added to the k-th call result in the
                // loop below.
                c.A0 = (uint)((short)(m.ReadU16(c.S0 + 0x3E4u)));
                c.V0 = (uint)((short)(m.ReadU16(c.S0 + 0x134u)));
                c.S1 = 0x460u;
                c.V0 = (uint)(c.V0 - c.A0);
                m.WriteU32(c.SP + 0x1Cu, c.V0);
                m.WriteU32(c.SP + 0x18u, c.V0);
                c.A0 = (uint)((short)(m.ReadU16(c.S0 + 0x3E6u)));
                c.V0 = (uint)((short)(m.ReadU16(c.S0 + 0x168u)));
                c.S6 = c.V1;
                c.V0 = (uint)(c.V0 - c.A0);
                m.WriteU32(c.SP + 0x24u, c.V0);
                m.WriteU32(c.SP + 0x20u, c.V0);
                // S5 is the word at +0x664, shared by all four sub-block computations. Pass five
                // reads it again after its correction step has run.
                c.S5 = m.ReadU32(c.S0 + 0x664u);
                // Loop over four sub-blocks of 0x68 bytes starting at +0x460, with S1 stepping
                // 0x460, 0x4C8, 0x530, 0x598. For sub-block k the argument is S5 + halfword +0x28
                // − word +0x0 − halfword +0x42, passed with the quotient to the routine at
                // 0x8007596C (called P below). The result plus local entry k goes to slot+8+4k.
                while (true)
                {
                    c.V0 = (uint)((int)c.S4 < 4 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.A1 = c.S6;
                        break;
                    }
                    c.A1 = c.S6;
                    c.V0 = (uint)(c.S0 + c.S1);
                    c.S1 = c.S1 + 0x68u;
                    c.A0 = (uint)((short)(m.ReadU16(c.V0 + 0x28u)));
                    c.V1 = m.ReadU32(c.V0 + 0x0u);
                    c.V0 = (uint)((short)(m.ReadU16(c.V0 + 0x42u)));
                    c.S4 = c.S4 + 0x1u;
                    // T1–T4 are caller-saved registers that the dispatched routine may overwrite,
                    // so they are parked at SP+0x50..0x5C and reloaded after the call. T4 is
                    // reloaded before the others because the slot store right after the call needs
                    // it.
                    m.WriteU32(c.SP + 0x50u, c.T1);
                    m.WriteU32(c.SP + 0x54u, c.T2);
                    m.WriteU32(c.SP + 0x58u, c.T3);
                    m.WriteU32(c.SP + 0x5Cu, c.T4);
                    c.A0 = (uint)(c.S5 + c.A0);
                    c.A0 = (uint)(c.A0 - c.V1);
                    c.A0 = (uint)(c.A0 - c.V0);
                    c.RA = 0x80043BF0u;
                    Dispatcher.Call(c, m, 0x8007596Cu);
                    c.A0 = m.ReadU32(c.S3 + 0x0u);
                    c.T4 = m.ReadU32(c.SP + 0x5Cu);
                    c.S3 = c.S3 + 0x4u;
                    // S2 is the slot offset plus 4k, so S2 + T4 + 8 addresses slot word k,
                    // counting from slot+8.
                    c.V1 = (uint)(c.S2 + c.T4);
                    c.V0 = (uint)(c.V0 + c.A0);
                    m.WriteU32(c.V1 + 0x8u, c.V0);
                    c.T1 = m.ReadU32(c.SP + 0x50u);
                    c.T2 = m.ReadU32(c.SP + 0x54u);
                    c.T3 = m.ReadU32(c.SP + 0x58u);
                    c.S2 = c.S2 + 0x4u;
                    Irq.Poll(c, m);
                }
                // Builds the below-threshold mask. Bit k (A3 = 1, 2, 4, 8) is set when slot word k
                // is less, as signed values, than the halfword at +0x12E + 52·(k>>1). The
                // shift-and-add sequence computes 52·(k>>1), so words 0 and 1 share the threshold
                // at +0x12E and words 2 and 3 the one at +0x162. If only words 0 and 3 are below,
                // T0 = 1 | 8 = 9.
                c.T0 = 0x0u;
                c.A3 = 0x1u;
                c.A1 = c.T0;
                c.A2 = c.S7;
                while (true)
                {
                    c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.A0 = (uint)(c.A2 + c.T4);
                        break;
                    }
                    c.A0 = (uint)(c.A2 + c.T4);
                    c.V1 = (uint)((int)c.A1 >> 1);
                    c.V0 = (uint)(c.V1 << 1);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.V0 = (uint)(c.V0 << 2);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.V0 = (uint)(c.V0 << 2);
                    c.V0 = (uint)(c.T3 + c.V0);
                    c.V1 = m.ReadU32(c.A0 + 0x8u);
                    c.V0 = (uint)((short)(m.ReadU16(c.V0 + 0x12Eu)));
                    c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    if (c.V1 != 0u)
                    {
                        c.T0 = (uint)(c.T0 | c.A3);
                    }
                    c.A3 = (uint)(c.A3 << 1);
                    c.A2 = c.A2 + 0x4u;
                    c.A1 = c.A1 + 0x1u;
                    Irq.Poll(c, m);
                }
                // The mask goes to byte +0x719. Pass five tests this byte to decide whether a
                // record is revisited, and keeps it as the previous-mask nibble.
                m.WriteU8(c.S0 + 0x719u, (byte)(c.T0));
            }
            // Advances to the next record: 0x34 bytes per slot, 0xB40 bytes per record.
            c.S7 = c.S7 + 0x34u;
            c.T2 = c.T2 + 0x34u;
            c.T1 = c.T1 + 0xB40u;
            c.FP = c.FP + 0x1u;
            Irq.Poll(c, m);
        }
        // Pass two. S5 is the slot offset and S4 the record pointer, both reset. S7 is set back to
        // 0x1F800000 because pass one left it holding a slot offset.
        c.FP = 0x0u;
        c.S7 = 0x1F800000u;
        c.S5 = c.FP;
        c.S4 = m.ReadU32(c.SP + 0x88u);
        while (true)
        {
            c.T5 = m.ReadU32(c.SP + 0x8Cu);
            c.V0 = (uint)((int)c.FP < (int)c.T5 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.S3 = c.S4 + 0x2Cu;
                break;
            }
            c.S3 = c.S4 + 0x2Cu;
            c.V1 = (uint)(m.ReadU8(c.S3 + 0x786u));
            c.V0 = 0x7u;
            if (c.V1 == c.V0)
            {
                c.S6 = c.S3;
            }
            else
            {
                c.S6 = c.S3;
                // For each sub-block k, the routine at 0x800438F0 gets the base in A0, the
                // sub-block address in A1, and slot word k from pass one in A2. A3 gets the base
                // plus 0x12C + 52·(k>>1), two bytes below the halfword pass one compared against,
                // and k itself is the fifth argument at SP+0x10.
                c.S0 = 0x0u;
                c.S2 = c.S5;
                c.S1 = 0x460u;
                c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
                while (true)
                {
                    if (c.V0 == 0u)
                    {
                        c.A0 = c.S3;
                        break;
                    }
                    c.A0 = c.S3;
                    c.A1 = (uint)(c.S3 + c.S1);
                    c.V0 = (uint)((int)c.S0 >> 1);
                    c.A3 = (uint)(c.V0 << 1);
                    c.A3 = (uint)(c.A3 + c.V0);
                    c.A3 = (uint)(c.A3 << 2);
                    c.A3 = (uint)(c.A3 + c.V0);
                    c.A3 = (uint)(c.A3 << 2);
                    c.A3 = c.A3 + 0x12Cu;
                    c.A3 = (uint)(c.S6 + c.A3);
                    c.V0 = (uint)(c.S2 + c.S7);
                    c.S2 = c.S2 + 0x4u;
                    c.A2 = m.ReadU32(c.V0 + 0x8u);
                    c.S1 = c.S1 + 0x68u;
                    // S0 is stored before it is incremented, so the callee sees k in 0..3. The
                    // loop test is repeated after the call because S0 has already moved on.
                    m.WriteU32(c.SP + 0x10u, c.S0);
                    c.S0 = c.S0 + 0x1u;
                    c.RA = 0x80043D24u;
                    Dispatcher.Call(c, m, 0x800438F0u);
                    c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
                    Irq.Poll(c, m);
                }
            }
            c.S5 = c.S5 + 0x34u;
            c.S4 = c.S4 + 0xB40u;
            c.FP = c.FP + 0x1u;
            Irq.Poll(c, m);
        }
        // Pass three. S6 is the slot offset, S5 the slot address and S4 the record pointer. For
        // each active record it forms two signed roots and two products, then writes four combined
        // words at slot+0x18..+0x24 and four copied words at slot+0x28..+0x34.
        c.FP = 0x0u;
        c.S7 = 0x1F800000u;
        c.S6 = c.FP;
        c.S5 = c.S7;
        c.S4 = m.ReadU32(c.SP + 0x88u);
        while (true)
        {
            c.T5 = m.ReadU32(c.SP + 0x8Cu);
            c.V0 = (uint)((int)c.FP < (int)c.T5 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.S1 = c.S4 + 0x2Cu;
                break;
            }
            c.S1 = c.S4 + 0x2Cu;
            c.V1 = (uint)(m.ReadU8(c.S1 + 0x786u));
            c.V0 = 0x7u;
            if (c.V1 == c.V0)
            {
                c.S0 = c.S1;
            }
            else
            {
                c.S0 = c.S1;
                // Field +0x10 of sub-block 0 minus the same field of sub-block 1 (record offsets
                // 0x49C and 0x504 are 0x2C+0x460+0x10 and 0x2C+0x4C8+0x10). The routine at
                // 0x80075BF4 receives the word at record+0x180 and the squared difference shifted
                // right by 12. Its result is negated when the difference is negative, so S2
                // carries the difference's sign.
                c.V1 = (uint)((short)(m.ReadU16(c.S4 + 0x49Cu)));
                c.V0 = (uint)((short)(m.ReadU16(c.S4 + 0x504u)));
                c.V1 = (uint)(c.V1 - c.V0);
                if ((int)c.V1 < 0)
                {
                    c.A0 = c.S4 + 0x158u;
                }
                else
                {
                    c.A0 = c.S4 + 0x158u;
                    // Only the low 32 bits of the product are used and the shift is arithmetic.
                    // For example, a difference of −64 gives 4096 >> 12 = 1. The square stays
                    // inside int range only while the difference's magnitude is at most 46340.
                    long firstSquare = (long)(int)c.V1 * (long)(int)c.V1;
                    c.LO = (uint)firstSquare;
                    c.HI = (uint)(firstSquare >> 32);
                    c.A0 = m.ReadU32(c.A0 + 0x28u);
                    c.T5 = c.LO;
                    c.A1 = (uint)((int)c.T5 >> 12);
                    c.RA = 0x80043DA0u;
                    Dispatcher.Call(c, m, 0x80075BF4u);
                    c.S2 = c.V0;
                    goto afterFirstRoot;
                }
                long firstSquareNeg = (long)(int)c.V1 * (long)(int)c.V1;
                c.LO = (uint)firstSquareNeg;
                c.HI = (uint)(firstSquareNeg >> 32);
                c.A0 = m.ReadU32(c.A0 + 0x28u);
                c.T5 = c.LO;
                c.A1 = (uint)((int)c.T5 >> 12);
                c.RA = 0x80043DBCu;
                Dispatcher.Call(c, m, 0x80075BF4u);
                // Subtracting from 0 negates the returned value; a result of 8 becomes −8
                // (0xFFFFFFF8).
                c.S2 = (uint)(0x0u - c.V0);
              afterFirstRoot:
                c.V1 = (uint)((short)(m.ReadU16(c.S1 + 0x540u)));
                c.V0 = (uint)((short)(m.ReadU16(c.S1 + 0x5A8u)));
                c.V1 = (uint)(c.V1 - c.V0);
                if ((int)c.V1 < 0)
                {
                    c.A0 = c.S0 + 0x160u;
                }
                else
                {
                    c.A0 = c.S0 + 0x160u;
                    long secondSquare = (long)(int)c.V1 * (long)(int)c.V1;
                    c.LO = (uint)secondSquare;
                    c.HI = (uint)(secondSquare >> 32);
                    c.A0 = m.ReadU32(c.A0 + 0x28u);
                    c.T5 = c.LO;
                    c.A1 = (uint)((int)c.T5 >> 12);
                    c.RA = 0x80043DECu;
                    Dispatcher.Call(c, m, 0x80075BF4u);
                    c.S3 = c.V0;
                    goto afterSecondRoot;
                }
                long secondSquareNeg = (long)(int)c.V1 * (long)(int)c.V1;
                c.LO = (uint)secondSquareNeg;
                c.HI = (uint)(secondSquareNeg >> 32);
                c.A0 = m.ReadU32(c.A0 + 0x28u);
                c.T5 = c.LO;
                c.A1 = (uint)((int)c.T5 >> 12);
                c.RA = 0x80043E08u;
                Dispatcher.Call(c, m, 0x80075BF4u);
                c.S3 = (uint)(0x0u - c.V0);
              afterSecondRoot:
                c.A1 = m.ReadU32(c.S1 + 0x728u);
                c.A0 = (uint)((short)(m.ReadU16(c.S0 + 0x1Eu)));
                c.A1 = (uint)(0x0u - c.A1);
                c.RA = 0x80043E1Cu;
                Dispatcher.Call(c, m, 0x8007596Cu);
                c.V1 = m.ReadU32(c.S1 + 0x72Cu);
                c.A1 = m.ReadU32(c.S1 + 0x734u);
                c.A0 = (uint)((short)(m.ReadU16(c.S0 + 0x20u)));
                c.S0 = c.V0;
                c.A1 = (uint)(c.A1 - c.V1);
                c.RA = 0x80043E34u;
                Dispatcher.Call(c, m, 0x8007596Cu);
                c.T0 = 0x0u;
                c.A2 = c.S1;
                c.A3 = c.S6;
                // Each of the four words combines sub-block k's word at +0x48 (w), a root, half of
                // word +0x71C for blocks 0 and 1 or +0x720 for blocks 2 and 3 (h), and both
                // products. Block 0 stores w − S2 − h + V0 + S0, block 1 w + S2 − h + V0 − S0,
                // block 2 w − S3 − h − V0 + S0, block 3 w + S3 − h − V0 − S0.
                c.V1 = m.ReadU32(c.A2 + 0x4A8u);
                c.A0 = m.ReadU32(c.A2 + 0x71Cu);
                c.V1 = (uint)(c.V1 - c.S2);
                // Adding the sign bit before the arithmetic shift halves toward zero, matching
                // signed division by 2. For example, −5 becomes (−5 + 1) >> 1 = −2, and 5 becomes
                // 2.
                c.A1 = (uint)(c.A0 >> 31);
                c.A0 = (uint)(c.A0 + c.A1);
                c.A0 = (uint)((int)c.A0 >> 1);
                c.V1 = (uint)(c.V1 - c.A0);
                c.V1 = (uint)(c.V1 + c.V0);
                c.V1 = (uint)(c.V1 + c.S0);
                m.WriteU32(c.S5 + 0x18u, c.V1);
                c.V1 = m.ReadU32(c.A2 + 0x510u);
                c.A0 = m.ReadU32(c.A2 + 0x71Cu);
                c.V1 = (uint)(c.V1 + c.S2);
                c.A1 = (uint)(c.A0 >> 31);
                c.A0 = (uint)(c.A0 + c.A1);
                c.A0 = (uint)((int)c.A0 >> 1);
                c.V1 = (uint)(c.V1 - c.A0);
                c.V1 = (uint)(c.V1 + c.V0);
                c.V1 = (uint)(c.V1 - c.S0);
                m.WriteU32(c.S5 + 0x1Cu, c.V1);
                c.V1 = m.ReadU32(c.A2 + 0x578u);
                c.A0 = m.ReadU32(c.A2 + 0x720u);
                c.V1 = (uint)(c.V1 - c.S3);
                c.A1 = (uint)(c.A0 >> 31);
                c.A0 = (uint)(c.A0 + c.A1);
                c.A0 = (uint)((int)c.A0 >> 1);
                c.V1 = (uint)(c.V1 - c.A0);
                c.V1 = (uint)(c.V1 - c.V0);
                c.V1 = (uint)(c.V1 + c.S0);
                m.WriteU32(c.S5 + 0x20u, c.V1);
                c.V1 = m.ReadU32(c.A2 + 0x5E0u);
                c.A0 = m.ReadU32(c.A2 + 0x720u);
                c.V1 = (uint)(c.V1 + c.S3);
                c.A1 = (uint)(c.A0 >> 31);
                c.A0 = (uint)(c.A0 + c.A1);
                c.A0 = (uint)((int)c.A0 >> 1);
                c.V1 = (uint)(c.V1 - c.A0);
                c.V1 = (uint)(c.V1 - c.V0);
                c.V1 = (uint)(c.V1 - c.S0);
                m.WriteU32(c.S5 + 0x24u, c.V1);
                // Copies word +0x4C of each sub-block (base + 0x4AC + 0x68k) to slot+0x28+4k. A3
                // walks the slot offset and A2 the sub-block.
                while (true)
                {
                    c.V0 = (uint)((int)c.T0 < 4 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = (uint)(c.A3 + c.S7);
                        break;
                    }
                    c.V0 = (uint)(c.A3 + c.S7);
                    c.V1 = m.ReadU32(c.A2 + 0x4ACu);
                    c.A2 = c.A2 + 0x68u;
                    c.A3 = c.A3 + 0x4u;
                    c.T0 = c.T0 + 0x1u;
                    m.WriteU32(c.V0 + 0x28u, c.V1);
                    Irq.Poll(c, m);
                }
            }
            // All three walkers advance together even for records skipped by the value-7 test.
            c.S6 = c.S6 + 0x34u;
            c.S5 = c.S5 + 0x34u;
            c.S4 = c.S4 + 0xB40u;
            c.FP = c.FP + 0x1u;
            Irq.Poll(c, m);
        }
        // Pass four. The record pointer is kept at SP+0x4C because T5 is reused as scratch, S4
        // walks slot addresses, and S7 stays 0x1F800000. The first word there is the per-record
        // value the later calls take as an argument.
        c.FP = 0x0u;
        c.S7 = 0x1F800000u;
        c.T5 = m.ReadU32(c.SP + 0x88u);
        c.S4 = c.S7;
        while (true)
        {
            m.WriteU32(c.SP + 0x4Cu, c.T5);
            c.T5 = m.ReadU32(c.SP + 0x8Cu);
            c.V0 = (uint)((int)c.FP < (int)c.T5 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 0x7u;
                break;
            }
            c.V0 = 0x7u;
            c.T5 = m.ReadU32(c.SP + 0x4Cu);
            c.S1 = c.T5 + 0x2Cu;
            c.V1 = (uint)(m.ReadU8(c.S1 + 0x786u));
            if (c.V1 == c.V0)
            {
                c.S6 = c.S1;
            }
            else
            {
                c.S6 = c.S1;
                // Halfword +0x78E selects the route; values below 2 go straight to the full update
                // further down. Otherwise the routine at 0x800357C8 receives that value and the
                // address SP+0x28 to fill, then 0x80043AA4 receives the base and that routine's
                // result. A zero result from 0x80043AA4 also falls through to the full update.
                c.V0 = (uint)(m.ReadU16(c.S1 + 0x78Eu));
                c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.A0 = (uint)(m.ReadU16(c.S1 + 0x78Eu));
                    c.A1 = c.SP + 0x28u;
                    c.RA = 0x80043F7Cu;
                    Dispatcher.Call(c, m, 0x800357C8u);
                    c.A0 = c.S1;
                    c.A1 = c.V0;
                    c.RA = 0x80043F88u;
                    Dispatcher.Call(c, m, 0x80043AA4u);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 0x2u;
                    }
                    else
                    {
                        c.V0 = 0x2u;
                        // A nonzero result from 0x80043AA4 skips the full update. Only when the
                        // word left at SP+0x28 equals 2 is halfword +0x648 first moved toward a
                        // table value. In every nonzero case 0x80044EA4 is then called and the
                        // record is finished.
                        c.V1 = m.ReadU32(c.SP + 0x28u);
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 0x801D0000u;
                        }
                        else
                        {
                            // The table value is found through the pointer word at 0x801D0000 −
                            // 0x7A98, then the word at +0x18 of what that points to. That address
                            // is offset by the signed byte +0x6B2 times 40 (the shifts form (4a +
                            // a)·8), and the word at +0x28 from there is taken.
                            c.V0 = 0x801D0000u;
                            c.A0 = (uint)((sbyte)m.ReadU8(c.S1 + 0x6B2u));
                            c.V0 = m.ReadU32(c.V0 - 0x7A98u);
                            c.V1 = (uint)(c.A0 << 2);
                            c.V1 = (uint)(c.V1 + c.A0);
                            c.V0 = m.ReadU32(c.V0 + 0x18u);
                            c.V1 = (uint)(c.V1 << 3);
                            c.V0 = (uint)(c.V0 + c.V1);
                            c.S0 = m.ReadU32(c.V0 + 0x28u);
                            c.A1 = (uint)((short)(m.ReadU16(c.S1 + 0x648u)));
                            c.A0 = c.S0;
                            c.RA = 0x80043FCCu;
                            // 0x800450E0 receives the table value and halfword +0x648. A zero
                            // result leaves +0x648 as it is.
                            Dispatcher.Call(c, m, 0x800450E0u);
                            c.A1 = c.V0;
                            if (c.A1 == 0u)
                            {
                                c.A0 = c.S1 + 0x668u;
                                goto applyAttitude;
                            }
                            c.A0 = c.S1 + 0x668u;
                            // The step size is (341·w) >> 16, where w is the word at 0x1F800000,
                            // built by shifts as 5w, 80w, 85w, 340w, 341w. With w = 4096 the step
                            // is 1396736 >> 16 = 21.
                            c.A0 = 0x1F800000u;
                            c.A0 = m.ReadU32(c.A0 + 0x0u);
                            c.V0 = (uint)(c.A0 << 2);
                            c.V0 = (uint)(c.V0 + c.A0);
                            c.V1 = (uint)(c.V0 << 4);
                            c.V0 = (uint)(c.V0 + c.V1);
                            c.V0 = (uint)(c.V0 << 2);
                            c.V0 = (uint)(c.V0 + c.A0);
                            c.V1 = (uint)((int)c.V0 >> 16);
                            // With step s and result r, r > s adds s to +0x648, r < −s subtracts
                            // s, and anything in between stores the table value itself. With s =
                            // 21, r = 100 adds 21 and r = 5 snaps +0x648 to the table value.
                            c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                c.V0 = (uint)(0x0u - c.V1);
                            }
                            else
                            {
                                c.V0 = (uint)(0x0u - c.V1);
                                c.V0 = (uint)(m.ReadU16(c.S1 + 0x648u));
                                c.V0 = (uint)(c.V0 + c.V1);
                                m.WriteU16(c.S1 + 0x648u, (ushort)(c.V0));
                                goto afterAdjust;
                            }
                            c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                            if (c.V0 != 0u)
                            {
                                c.V0 = (uint)(m.ReadU16(c.S1 + 0x648u));
                                c.V0 = (uint)(c.V0 - c.V1);
                                m.WriteU16(c.S1 + 0x648u, (ushort)(c.V0));
                            }
                            else
                            {
                                m.WriteU16(c.S1 + 0x648u, (ushort)(c.S0));
                            }
                        }
                      afterAdjust:
                        c.A0 = c.S1 + 0x668u;
                      applyAttitude:
                        c.A3 = (uint)((short)(m.ReadU16(c.S1 + 0x644u)));
                        c.V0 = (uint)((short)(m.ReadU16(c.S1 + 0x646u)));
                        c.A1 = c.S1 + 0x670u;
                        m.WriteU32(c.SP + 0x10u, c.V0);
                        c.V0 = (uint)((short)(m.ReadU16(c.S1 + 0x648u)));
                        c.A2 = c.S1 + 0x678u;
                        m.WriteU32(c.SP + 0x14u, c.V0);
                        c.RA = 0x80044068u;
                        Dispatcher.Call(c, m, 0x80044EA4u);
                        // This route advances S4 itself and jumps past the common increment at the
                        // bottom, so the slot pointer still moves once per record.
                        c.S4 = c.S4 + 0x34u;
                        goto nextCar;
                    }
                }
                // Full update. The sign-extended halfword +0x6FE becomes the word at 0x1F800000,
                // which each 0x8007598C and 0x80075B54 call below takes as an argument.
                c.V0 = (uint)((short)(m.ReadU16(c.S1 + 0x6FEu)));
                m.WriteU32(c.S7 + 0x0u, c.V0);
                // Rate +0x650 receives two deltas. The first delta is 0x8007598C(P(slot+0x18 +
                // slot+0x1C, word +0x6C) − P(slot+0x20 + slot+0x24, word +0x70)). The second is
                // the same with slot words +0x28..+0x34.
                c.V0 = m.ReadU32(c.S4 + 0x18u);
                c.A0 = m.ReadU32(c.S4 + 0x1Cu);
                c.A1 = m.ReadU32(c.S6 + 0x6Cu);
                c.A0 = (uint)(c.V0 + c.A0);
                c.RA = 0x80044090u;
                Dispatcher.Call(c, m, 0x8007596Cu);
                c.S0 = c.V0;
                c.V1 = m.ReadU32(c.S4 + 0x20u);
                c.A0 = m.ReadU32(c.S4 + 0x24u);
                c.A1 = m.ReadU32(c.S6 + 0x70u);
                c.A0 = (uint)(c.V1 + c.A0);
                c.RA = 0x800440A8u;
                Dispatcher.Call(c, m, 0x8007596Cu);
                c.A1 = m.ReadU32(c.S7 + 0x0u);
                c.A0 = (uint)(c.S0 - c.V0);
                c.RA = 0x800440B4u;
                Dispatcher.Call(c, m, 0x8007598Cu);
                c.V1 = (uint)(m.ReadU16(c.S1 + 0x650u));
                c.V1 = (uint)(c.V1 + c.V0);
                // The first delta is added with 16-bit wraparound and no clamp; only the second
                // delta goes through the rules below.
                m.WriteU16(c.S1 + 0x650u, (ushort)(c.V1));
                c.V0 = m.ReadU32(c.S4 + 0x28u);
                c.A0 = m.ReadU32(c.S4 + 0x2Cu);
                c.A1 = m.ReadU32(c.S6 + 0x6Cu);
                c.A0 = (uint)(c.V0 + c.A0);
                c.RA = 0x800440D8u;
                Dispatcher.Call(c, m, 0x8007596Cu);
                c.S0 = c.V0;
                c.V1 = m.ReadU32(c.S4 + 0x30u);
                c.A0 = m.ReadU32(c.S4 + 0x34u);
                c.A1 = m.ReadU32(c.S6 + 0x70u);
                c.A0 = (uint)(c.V1 + c.A0);
                c.RA = 0x800440F0u;
                Dispatcher.Call(c, m, 0x8007596Cu);
                c.A1 = m.ReadU32(c.S7 + 0x0u);
                c.A0 = (uint)(c.S0 - c.V0);
                c.RA = 0x800440FCu;
                Dispatcher.Call(c, m, 0x8007598Cu);
                // Let a be the sign-extended rate after the first delta and v = a + second delta.
                // If a > 0 and v < 0, or a < 0 and v > 0, the rate becomes 0 instead of changing
                // sign; otherwise v is clamped. For example, a = 100 with delta −300 stores 0, and
                // a = 16000 with delta 1000 stores 16383.
                c.A0 = (uint)((short)(m.ReadU16(c.S1 + 0x650u)));
                if ((int)c.A0 <= 0)
                {
                    c.V1 = (uint)(c.A0 + c.V0);
                }
                else
                {
                    c.V1 = (uint)(c.A0 + c.V0);
                    if ((int)c.V1 < 0) goto zeroRate650;
                }
                if ((int)c.A0 >= 0)
                {
                    c.V0 = (uint)((int)c.V1 < 16384 ? 1 : 0);
                    goto clampRate650;
                }
                c.V0 = (uint)((int)c.V1 < 16384 ? 1 : 0);
                if ((int)c.V1 <= 0) goto clampRate650;
              zeroRate650:
                m.WriteU16(c.S1 + 0x650u, (ushort)(0));
                goto integrate644;
              clampRate650:
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)((int)c.V1 < -16384 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 < -16384 ? 1 : 0);
                    c.V1 = 0x3FFFu;
                    goto storeRate650;
                }
                if (c.V0 != 0u)
                {
                    c.V1 = 0xFFFFC000u;
                }
              storeRate650:
                m.WriteU16(c.S1 + 0x650u, (ushort)(c.V1));
              integrate644:
                c.A0 = 0x1F800000u;
                c.A0 = m.ReadU32(c.A0 + 0x0u);
                c.A1 = (uint)((short)(m.ReadU16(c.S1 + 0x650u)));
                c.A2 = 0x4u;
                c.RA = 0x80044160u;
                Dispatcher.Call(c, m, 0x80075B54u);
                c.V1 = (uint)(m.ReadU16(c.S1 + 0x644u));
                c.V1 = (uint)(c.V1 + c.V0);
                m.WriteU16(c.S1 + 0x644u, (ushort)(c.V1));
                c.V1 = (uint)(c.V1 << 16);
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 = (uint)((int)c.V1 < -512 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = 0xFFFFFE00u;
                }
                else
                {
                    c.V0 = 0xFFFFFE00u;
                    // Values from −512 through 512 skip the write-back and leave the rate as it
                    // is. A sum of 600, for instance, stores 512 and clears the rate.
                    c.V0 = (uint)((int)c.V1 < 513 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 0x200u;
                        goto after644;
                    }
                    c.V0 = 0x200u;
                }
                m.WriteU16(c.S1 + 0x644u, (ushort)(c.V0));
                m.WriteU16(c.S1 + 0x650u, (ushort)(0));
              after644:
                c.V0 = m.ReadU32(c.S4 + 0x18u);
                c.A0 = m.ReadU32(c.S4 + 0x1Cu);
                c.A1 = m.ReadU32(c.S6 + 0x74u);
                c.A0 = (uint)(c.V0 - c.A0);
                c.RA = 0x800441ACu;
                Dispatcher.Call(c, m, 0x8007596Cu);
                c.S0 = c.V0;
                c.V1 = m.ReadU32(c.S4 + 0x20u);
                c.A0 = m.ReadU32(c.S4 + 0x24u);
                c.A1 = m.ReadU32(c.S6 + 0x78u);
                c.A0 = (uint)(c.V1 - c.A0);
                c.RA = 0x800441C4u;
                Dispatcher.Call(c, m, 0x8007596Cu);
                c.A1 = m.ReadU32(c.S7 + 0x0u);
                c.A0 = (uint)(c.S0 + c.V0);
                c.RA = 0x800441D0u;
                Dispatcher.Call(c, m, 0x8007598Cu);
                c.V1 = (uint)(m.ReadU16(c.S1 + 0x652u));
                c.V1 = (uint)(c.V1 + c.V0);
                m.WriteU16(c.S1 + 0x652u, (ushort)(c.V1));
                c.V0 = m.ReadU32(c.S4 + 0x28u);
                c.A0 = m.ReadU32(c.S4 + 0x2Cu);
                c.A1 = m.ReadU32(c.S6 + 0x6Cu);
                c.A0 = (uint)(c.V0 - c.A0);
                c.RA = 0x800441F4u;
                Dispatcher.Call(c, m, 0x8007596Cu);
                c.S0 = c.V0;
                c.V1 = m.ReadU32(c.S4 + 0x30u);
                c.A0 = m.ReadU32(c.S4 + 0x34u);
                c.A1 = m.ReadU32(c.S6 + 0x70u);
                c.A0 = (uint)(c.V1 - c.A0);
                c.RA = 0x8004420Cu;
                Dispatcher.Call(c, m, 0x8007596Cu);
                c.A1 = m.ReadU32(c.S7 + 0x0u);
                c.A0 = (uint)(c.S0 + c.V0);
                c.RA = 0x80044218u;
                Dispatcher.Call(c, m, 0x8007598Cu);
                // The same sign-crossing and [−16384, 16383] rules as for +0x650 apply.
                c.A0 = (uint)((short)(m.ReadU16(c.S1 + 0x652u)));
                if ((int)c.A0 <= 0)
                {
                    c.V1 = (uint)(c.A0 + c.V0);
                }
                else
                {
                    c.V1 = (uint)(c.A0 + c.V0);
                    if ((int)c.V1 < 0) goto zeroRate652;
                }
                if ((int)c.A0 >= 0)
                {
                    c.V0 = (uint)((int)c.V1 < 16384 ? 1 : 0);
                    goto clampRate652;
                }
                c.V0 = (uint)((int)c.V1 < 16384 ? 1 : 0);
                if ((int)c.V1 <= 0) goto clampRate652;
              zeroRate652:
                m.WriteU16(c.S1 + 0x652u, (ushort)(0));
                goto integrate646;
              clampRate652:
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)((int)c.V1 < -16384 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 < -16384 ? 1 : 0);
                    c.V1 = 0x3FFFu;
                    goto storeRate652;
                }
                if (c.V0 != 0u)
                {
                    c.V1 = 0xFFFFC000u;
                }
              storeRate652:
                m.WriteU16(c.S1 + 0x652u, (ushort)(c.V1));
              integrate646:
                c.A0 = 0x1F800000u;
                c.A0 = m.ReadU32(c.A0 + 0x0u);
                c.A1 = (uint)((short)(m.ReadU16(c.S1 + 0x652u)));
                c.A2 = 0x4u;
                c.RA = 0x8004427Cu;
                Dispatcher.Call(c, m, 0x80075B54u);
                c.V1 = (uint)(m.ReadU16(c.S1 + 0x646u));
                c.V1 = (uint)(c.V1 + c.V0);
                m.WriteU16(c.S1 + 0x646u, (ushort)(c.V1));
                c.V1 = (uint)(c.V1 << 16);
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 = (uint)((int)c.V1 < -512 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = 0xFFFFFE00u;
                }
                else
                {
                    c.V0 = 0xFFFFFE00u;
                    c.V0 = (uint)((int)c.V1 < 513 ? 1 : 0);
                    if (c.V0 != 0u) goto after646;
                    c.V0 = 0x200u;
                }
                m.WriteU16(c.S1 + 0x646u, (ushort)(c.V0));
                m.WriteU16(c.S1 + 0x652u, (ushort)(0));
              after646:
                c.V0 = m.ReadU32(c.S1 + 0x468u);
                c.V1 = m.ReadU32(c.S1 + 0x4D0u);
                c.A0 = m.ReadU32(c.S1 + 0x538u);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = (uint)(c.V0 + c.A0);
                c.V1 = m.ReadU32(c.S1 + 0x5A0u);
                c.A0 = (uint)((sbyte)m.ReadU8(c.S1 + 0x6B1u));
                if (c.A0 != 0u)
                {
                    c.V0 = (uint)(c.V0 + c.V1);
                }
                else
                {
                    c.V0 = (uint)(c.V0 + c.V1);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 0x1u;
                        goto afterFlag;
                    }
                    c.V0 = 0x1u;
                    m.WriteU8(c.S1 + 0x6B1u, (byte)(c.V0));
                    goto afterFlag;
                }
                if (c.V0 != 0u)
                {
                    m.WriteU8(c.S1 + 0x6B1u, (byte)(0));
                }
              afterFlag:
                c.A0 = c.S1 + 0x668u;
                c.A1 = c.S1 + 0x670u;
                c.A2 = c.S1 + 0x678u;
                c.S3 = 0x0u;
                c.A3 = (uint)((short)(m.ReadU16(c.S1 + 0x644u)));
                c.V0 = (uint)((short)(m.ReadU16(c.S1 + 0x646u)));
                c.S0 = c.S1;
                m.WriteU32(c.SP + 0x10u, c.V0);
                c.V0 = (uint)((short)(m.ReadU16(c.S1 + 0x648u)));
                c.S2 = c.S1;
                m.WriteU32(c.SP + 0x14u, c.V0);
                c.RA = 0x8004432Cu;
                Dispatcher.Call(c, m, 0x80044EA4u);
                // Scale for the first accumulation. The four slot words +0x18..+0x24 are summed
                // and passed with halfword +0x2C to 0x80075A5C. That result goes with the word at
                // 0x1F800000 to 0x8007598C, giving S5.
                c.A0 = m.ReadU32(c.S4 + 0x18u);
                c.V0 = m.ReadU32(c.S4 + 0x1Cu);
                c.A1 = (uint)((short)(m.ReadU16(c.S6 + 0x2Cu)));
                c.A0 = (uint)(c.A0 + c.V0);
                c.V0 = m.ReadU32(c.S4 + 0x20u);
                c.V1 = m.ReadU32(c.S4 + 0x24u);
                c.A0 = (uint)(c.A0 + c.V0);
                c.A0 = (uint)(c.A0 + c.V1);
                c.RA = 0x80044350u;
                Dispatcher.Call(c, m, 0x80075A5Cu);
                c.A1 = m.ReadU32(c.S7 + 0x0u);
                c.A0 = c.V0;
                c.RA = 0x8004435Cu;
                Dispatcher.Call(c, m, 0x8007598Cu);
                c.S5 = c.V0;
                // Adds P(halfword +0x678+2j, S5) to word +0x628+4j for j = 0, 1, 2. S2 walks the
                // halfwords and S0 the words, and the count is tested after the body, so the loop
                // runs three times.
                while (true)
                {
                    c.A1 = c.S5;
                    c.A0 = (uint)((short)(m.ReadU16(c.S2 + 0x678u)));
                    c.S2 = c.S2 + 0x2u;
                    c.RA = 0x80044370u;
                    Dispatcher.Call(c, m, 0x8007596Cu);
                    c.V1 = m.ReadU32(c.S0 + 0x628u);
                    c.S3 = c.S3 + 0x1u;
                    c.V1 = (uint)(c.V1 + c.V0);
                    m.WriteU32(c.S0 + 0x628u, c.V1);
                    c.V0 = (uint)((int)c.S3 < 3 ? 1 : 0);
                    if (c.V0 == 0u) break;
                    c.S0 = c.S0 + 0x4u;
                    Irq.Poll(c, m);
                }
                c.S0 = c.S0 + 0x4u;
                c.S5 = 0x0u;
                c.S0 = c.S1;
                c.S3 = c.S1;
                // Word +0x630, the third accumulator, is reduced by (40141·w) >> 16, with w the
                // word at 0x1F800000. The shifts build 7w, 223w, 669w, 10035w, 40141w; for
                // example, w = 4 gives 160564 >> 16 = 2.
                c.A0 = m.ReadU32(c.S7 + 0x0u);
                c.A2 = m.ReadU32(c.S1 + 0x630u);
                c.V0 = (uint)(c.A0 << 3);
                c.V0 = (uint)(c.V0 - c.A0);
                c.V0 = (uint)(c.V0 << 5);
                c.V0 = (uint)(c.V0 - c.A0);
                c.V1 = (uint)(c.V0 << 2);
                c.V1 = (uint)(c.V1 - c.V0);
                c.V0 = (uint)(c.V1 << 4);
                c.V0 = (uint)(c.V0 - c.V1);
                c.V0 = (uint)(c.V0 << 2);
                c.V0 = (uint)(c.V0 + c.A0);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.A2 = (uint)(c.A2 - c.V0);
                m.WriteU32(c.S1 + 0x630u, c.A2);
                // The second accumulation repeats the scheme with slot words +0x28..+0x34 and the
                // same three halfwords.
                c.A0 = m.ReadU32(c.S4 + 0x28u);
                c.V0 = m.ReadU32(c.S4 + 0x2Cu);
                c.A1 = (uint)((short)(m.ReadU16(c.S6 + 0x2Cu)));
                // S6 keeps +0x630 as it was after the reduction, for the sign test that follows
                // the second accumulation.
                c.S6 = c.A2;
                c.A0 = (uint)(c.A0 + c.V0);
                c.V0 = m.ReadU32(c.S4 + 0x30u);
                c.V1 = m.ReadU32(c.S4 + 0x34u);
                c.A0 = (uint)(c.A0 + c.V0);
                c.A0 = (uint)(c.A0 + c.V1);
                c.RA = 0x800443FCu;
                Dispatcher.Call(c, m, 0x80075A5Cu);
                c.A1 = m.ReadU32(c.S7 + 0x0u);
                c.A0 = c.V0;
                c.RA = 0x80044408u;
                Dispatcher.Call(c, m, 0x8007598Cu);
                c.S2 = c.V0;
                while (true)
                {
                    c.A1 = c.S2;
                    c.A0 = (uint)((short)(m.ReadU16(c.S3 + 0x678u)));
                    c.S3 = c.S3 + 0x2u;
                    c.RA = 0x8004441Cu;
                    Dispatcher.Call(c, m, 0x8007596Cu);
                    c.V1 = m.ReadU32(c.S0 + 0x628u);
                    c.S5 = c.S5 + 0x1u;
                    c.V1 = (uint)(c.V1 + c.V0);
                    m.WriteU32(c.S0 + 0x628u, c.V1);
                    c.V0 = (uint)((int)c.S5 < 3 ? 1 : 0);
                    if (c.V0 == 0u) break;
                    c.S0 = c.S0 + 0x4u;
                    Irq.Poll(c, m);
                }
                c.S0 = c.S0 + 0x4u;
                // If the second accumulation flipped the sign of +0x630 relative to its reduced
                // value (their XOR is negative), +0x630 is set to 0 instead.
                c.V0 = m.ReadU32(c.S1 + 0x630u);
                c.V0 = (uint)(c.V0 ^ c.S6);
                if ((int)c.V0 < 0)
                {
                    m.WriteU32(c.S1 + 0x630u, (uint)(0));
                }
            }
            // Common slot advance for the full route and for skipped records.
            c.S4 = c.S4 + 0x34u;
          nextCar:
            c.T5 = m.ReadU32(c.SP + 0x4Cu);
            c.FP = c.FP + 0x1u;
            c.T5 = c.T5 + 0xB40u;
            Irq.Poll(c, m);
        }
        // Pass five. SP+0x3C holds the local array address, SP+0x44 the slot address, SP+0x40 the
        // slot offset and SP+0x48 the record pointer. They stay in the frame because nearly every
        // register is reused inside.
        c.T5 = c.SP + 0x18u;
        m.WriteU32(c.SP + 0x3Cu, c.T5);
        c.T5 = 0x1F800000u;
        m.WriteU32(c.SP + 0x44u, c.T5);
        c.T5 = m.ReadU32(c.SP + 0x88u);
        c.FP = 0x0u;
        m.WriteU32(c.SP + 0x40u, 0x0u);
        while (true)
        {
            m.WriteU32(c.SP + 0x48u, c.T5);
            c.T5 = m.ReadU32(c.SP + 0x8Cu);
            c.V0 = (uint)((int)c.FP < (int)c.T5 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 0x7u;
                break;
            }
            c.V0 = 0x7u;
            c.T5 = m.ReadU32(c.SP + 0x48u);
            c.S5 = c.T5 + 0x2Cu;
            c.V1 = (uint)(m.ReadU8(c.S5 + 0x786u));
            if (c.V1 == c.V0)
            {
                c.S4 = c.S5;
            }
            else
            {
                c.S4 = c.S5;
                // Only records whose mask byte +0x719 is nonzero on entry to this pass are
                // revisited; the byte is rewritten below.
                c.V0 = (uint)(m.ReadU8(c.S5 + 0x719u));
                if (c.V0 != 0u)
                {
                    // 0x800431A0 runs on the base first. The slot values after it are rebuilt from
                    // the record fields, with the quotient from slot+4 and word +0x664 read fresh.
                    c.A0 = c.S5;
                    c.RA = 0x800444CCu;
                    Dispatcher.Call(c, m, 0x800431A0u);
                    c.S3 = 0x0u;
                    c.S0 = 0x460u;
                    c.S2 = m.ReadU32(c.SP + 0x3Cu);
                    c.V1 = (uint)((short)(m.ReadU16(c.S5 + 0x3E4u)));
                    c.T5 = m.ReadU32(c.SP + 0x44u);
                    c.V0 = (uint)((short)(m.ReadU16(c.S5 + 0x134u)));
                    c.S7 = m.ReadU32(c.T5 + 0x4u);
                    c.V0 = (uint)(c.V0 - c.V1);
                    m.WriteU32(c.SP + 0x1Cu, c.V0);
                    m.WriteU32(c.SP + 0x18u, c.V0);
                    c.V1 = (uint)((short)(m.ReadU16(c.S5 + 0x3E6u)));
                    c.V0 = (uint)((short)(m.ReadU16(c.S5 + 0x168u)));
                    c.S1 = m.ReadU32(c.SP + 0x40u);
                    c.V0 = (uint)(c.V0 - c.V1);
                    m.WriteU32(c.SP + 0x24u, c.V0);
                    m.WriteU32(c.SP + 0x20u, c.V0);
                    c.S6 = m.ReadU32(c.S5 + 0x664u);
                    // Rebuilds slot+8+4k with the same formula as pass one. No temporaries need to
                    // survive the call here, so nothing is parked.
                    while (true)
                    {
                        c.V0 = (uint)((int)c.S3 < 4 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.A1 = c.S7;
                            break;
                        }
                        c.A1 = c.S7;
                        c.V0 = (uint)(c.S5 + c.S0);
                        c.S0 = c.S0 + 0x68u;
                        c.S3 = c.S3 + 0x1u;
                        c.A0 = (uint)((short)(m.ReadU16(c.V0 + 0x28u)));
                        c.V1 = m.ReadU32(c.V0 + 0x0u);
                        c.V0 = (uint)((short)(m.ReadU16(c.V0 + 0x42u)));
                        c.A0 = (uint)(c.S6 + c.A0);
                        c.A0 = (uint)(c.A0 - c.V1);
                        c.A0 = (uint)(c.A0 - c.V0);
                        c.RA = 0x80044544u;
                        Dispatcher.Call(c, m, 0x8007596Cu);
                        c.A0 = m.ReadU32(c.S2 + 0x0u);
                        c.S2 = c.S2 + 0x4u;
                        c.T5 = 0x1F800000u;
                        c.V1 = (uint)(c.S1 + c.T5);
                        c.S1 = c.S1 + 0x4u;
                        c.V0 = (uint)(c.V0 + c.A0);
                        m.WriteU32(c.V1 + 0x8u, c.V0);
                        Irq.Poll(c, m);
                    }
                    // New mask bits are ORed onto the previous mask shifted left by four, so the
                    // old mask sits in the high nibble. Old 0x3 with new bits 0x1 stores 0x31, and
                    // anything above bit 7 is lost in the byte write.
                    c.T0 = 0x1u;
                    c.A1 = 0x0u;
                    c.V0 = (uint)(m.ReadU8(c.S5 + 0x719u));
                    c.A3 = m.ReadU32(c.SP + 0x40u);
                    c.A2 = (uint)(c.V0 << 4);
                    while (true)
                    {
                        c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.T5 = 0x1F800000u;
                            break;
                        }
                        c.T5 = 0x1F800000u;
                        c.A0 = (uint)(c.A3 + c.T5);
                        c.V1 = (uint)((int)c.A1 >> 1);
                        c.V0 = (uint)(c.V1 << 1);
                        c.V0 = (uint)(c.V0 + c.V1);
                        c.V0 = (uint)(c.V0 << 2);
                        c.V0 = (uint)(c.V0 + c.V1);
                        c.V0 = (uint)(c.V0 << 2);
                        c.V0 = (uint)(c.S4 + c.V0);
                        c.V1 = m.ReadU32(c.A0 + 0x8u);
                        c.V0 = (uint)((short)(m.ReadU16(c.V0 + 0x12Eu)));
                        c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                        if (c.V1 != 0u)
                        {
                            c.A2 = (uint)(c.A2 | c.T0);
                        }
                        c.T0 = (uint)(c.T0 << 1);
                        c.A3 = c.A3 + 0x4u;
                        c.A1 = c.A1 + 0x1u;
                        Irq.Poll(c, m);
                    }
                    // A zero low nibble means no value is below threshold this time, and only the
                    // shifted byte is stored; otherwise the record is corrected.
                    c.V0 = (uint)(c.A2 & 0xFu);
                    if (c.V0 == 0u)
                    {
                        m.WriteU8(c.S5 + 0x719u, (byte)(c.A2));
                    }
                    else
                    {
                        m.WriteU8(c.S5 + 0x719u, (byte)(c.A2));
                        c.S6 = 0x0u;
                        c.A1 = 0x0u;
                        c.A0 = m.ReadU32(c.SP + 0x3Cu);
                        c.A2 = m.ReadU32(c.SP + 0x40u);
                        // For k = 0..3, the local halfword at SP+0x18+2k becomes the threshold
                        // halfword minus the halfword at the start of slot word k. It is replaced
                        // by 0 when negative as a 16-bit value, which overwrites the local array
                        // with four depths p0..p3, none below 0.
                        while (true)
                        {
                            c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                c.T5 = 0x1F800000u;
                                break;
                            }
                            c.T5 = 0x1F800000u;
                            c.V1 = (uint)((int)c.A1 >> 1);
                            c.V0 = (uint)(c.V1 << 1);
                            c.V0 = (uint)(c.V0 + c.V1);
                            c.V0 = (uint)(c.V0 << 2);
                            c.V0 = (uint)(c.V0 + c.V1);
                            c.V0 = (uint)(c.V0 << 2);
                            c.V0 = (uint)(c.S4 + c.V0);
                            c.V1 = (uint)(c.A2 + c.T5);
                            c.V0 = (uint)(m.ReadU16(c.V0 + 0x12Eu));
                            c.V1 = (uint)(m.ReadU16(c.V1 + 0x8u));
                            c.V0 = (uint)(c.V0 - c.V1);
                            m.WriteU16(c.A0 + 0x0u, (ushort)(c.V0));
                            c.V0 = (uint)(c.V0 << 16);
                            if ((int)c.V0 < 0)
                            {
                                m.WriteU16(c.A0 + 0x0u, (ushort)(0));
                            }
                            c.A0 = c.A0 + 0x2u;
                            c.A2 = c.A2 + 0x4u;
                            c.A1 = c.A1 + 0x1u;
                            Irq.Poll(c, m);
                        }
                        // Averages p0 and p1 into SP+0x30 and p2 and p3 into S7. Then it forms c0
                        // = p0 + P(p2 − p0, halfword +0x14) and c1 = p1 + P(p3 − p1, halfword
                        // +0x14), each cut to 16 bits and sign-extended.
                        c.A2 = (uint)((short)(m.ReadU16(c.SP + 0x18u)));
                        c.V1 = (uint)((short)(m.ReadU16(c.SP + 0x1Au)));
                        c.A1 = (uint)((short)(m.ReadU16(c.S4 + 0x14u)));
                        c.A0 = (uint)((short)(m.ReadU16(c.SP + 0x1Cu)));
                        c.V1 = (uint)(c.A2 + c.V1);
                        c.V0 = (uint)(c.V1 >> 31);
                        c.V1 = (uint)(c.V1 + c.V0);
                        c.V0 = (uint)((short)(m.ReadU16(c.SP + 0x1Eu)));
                        c.V1 = (uint)(c.V1 >> 1);
                        m.WriteU16(c.SP + 0x30u, (ushort)(c.V1));
                        c.V0 = (uint)(c.A0 + c.V0);
                        c.V1 = (uint)(c.V0 >> 31);
                        c.V0 = (uint)(c.V0 + c.V1);
                        c.S7 = (uint)(c.V0 >> 1);
                        c.A0 = (uint)(c.A0 - c.A2);
                        c.RA = 0x8004468Cu;
                        Dispatcher.Call(c, m, 0x8007596Cu);
                        c.A1 = (uint)((short)(m.ReadU16(c.S4 + 0x14u)));
                        c.V1 = (uint)((short)(m.ReadU16(c.SP + 0x1Eu)));
                        c.A0 = (uint)((short)(m.ReadU16(c.SP + 0x1Au)));
                        c.S0 = (uint)(m.ReadU16(c.SP + 0x18u));
                        c.A0 = (uint)(c.V1 - c.A0);
                        c.S0 = (uint)(c.S0 + c.V0);
                        c.RA = 0x800446A8u;
                        Dispatcher.Call(c, m, 0x8007596Cu);
                        c.S2 = (uint)(c.S0 << 16);
                        c.V1 = (uint)(m.ReadU16(c.SP + 0x1Au));
                        c.S0 = (uint)((int)c.S2 >> 16);
                        // If c0 and c1 are both zero, +0x646 is not adjusted and S6 stays 0.
                        if (c.S0 != 0u)
                        {
                            c.V1 = (uint)(c.V1 + c.V0);
                        }
                        else
                        {
                            c.V1 = (uint)(c.V1 + c.V0);
                            c.V0 = (uint)(c.V1 << 16);
                            if (c.V0 == 0u) goto start644;
                        }
                        c.S3 = (uint)(c.V1 << 16);
                        c.S1 = (uint)((int)c.S3 >> 16);
                        // When c0 ≠ c1, the routine at 0x80081AF0 gets c0 − c1 and halfword +0x12,
                        // and its result is added to halfword +0x646; equal values add nothing. In
                        // all three cases S6 becomes half the smaller of c0 and c1. For example,
                        // c0 = 40 and c1 = 10 passes 30 and sets S6 = 5.
                        c.V0 = (uint)((int)c.S1 < (int)c.S0 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.V0 = (uint)((int)c.S0 < (int)c.S1 ? 1 : 0);
                        }
                        else
                        {
                            c.V0 = (uint)((int)c.S0 < (int)c.S1 ? 1 : 0);
                            c.A1 = (uint)((short)(m.ReadU16(c.S4 + 0x12u)));
                            c.A0 = (uint)(c.S0 - c.S1);
                            c.RA = 0x800446E8u;
                            Dispatcher.Call(c, m, 0x80081AF0u);
                            c.V1 = (uint)(c.S3 >> 31);
                            c.V1 = (uint)(c.S1 + c.V1);
                            goto apply646Delta;
                        }
                        if (c.V0 == 0u)
                        {
                            c.V0 = (uint)(c.S2 >> 31);
                            goto average646;
                        }
                        c.V0 = (uint)(c.S2 >> 31);
                        c.A1 = (uint)((short)(m.ReadU16(c.S4 + 0x12u)));
                        c.A0 = (uint)(c.S0 - c.S1);
                        c.RA = 0x80044708u;
                        Dispatcher.Call(c, m, 0x80081AF0u);
                        c.V1 = (uint)(c.S2 >> 31);
                        c.V1 = (uint)(c.S0 + c.V1);
                      apply646Delta:
                        c.A0 = (uint)(m.ReadU16(c.S5 + 0x646u));
                        c.S6 = (uint)(c.V1 >> 1);
                        c.A0 = (uint)(c.A0 + c.V0);
                        m.WriteU16(c.S5 + 0x646u, (ushort)(c.A0));
                        goto start644;
                      average646:
                        c.V0 = (uint)(c.S0 + c.V0);
                        c.S6 = (uint)(c.V0 >> 1);
                      start644:
                        c.T5 = (uint)(m.ReadU16(c.SP + 0x30u));
                        c.S2 = (uint)(c.T5 << 16);
                        c.S0 = (uint)((int)c.S2 >> 16);
                        if (c.S0 != 0u)
                        {
                            c.S3 = (uint)(c.S7 << 16);
                        }
                        else
                        {
                            c.S3 = (uint)(c.S7 << 16);
                            c.V0 = (uint)(c.S7 << 16);
                            if (c.V0 == 0u)
                            {
                                c.V0 = (uint)(c.S6 << 16);
                                goto applyHeight;
                            }
                            c.V0 = (uint)(c.S6 << 16);
                        }
                        c.S1 = (uint)((int)c.S3 >> 16);
                        c.V0 = (uint)((int)c.S1 < (int)c.S0 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.V0 = (uint)((int)c.S0 < (int)c.S1 ? 1 : 0);
                        }
                        else
                        {
                            c.V0 = (uint)((int)c.S0 < (int)c.S1 ? 1 : 0);
                            c.A1 = (uint)((short)(m.ReadU16(c.S4 + 0x10u)));
                            c.A0 = (uint)(c.S0 - c.S1);
                            c.RA = 0x8004476Cu;
                            Dispatcher.Call(c, m, 0x80081AF0u);
                            c.V1 = (uint)(c.S3 >> 31);
                            c.V1 = (uint)(c.S1 + c.V1);
                            goto apply644Delta;
                        }
                        if (c.V0 == 0u)
                        {
                            c.V0 = (uint)(c.S2 >> 31);
                            goto average644;
                        }
                        c.V0 = (uint)(c.S2 >> 31);
                        c.A1 = (uint)((short)(m.ReadU16(c.S4 + 0x10u)));
                        c.A0 = (uint)(c.S0 - c.S1);
                        c.RA = 0x8004478Cu;
                        Dispatcher.Call(c, m, 0x80081AF0u);
                        c.V1 = (uint)(c.S2 >> 31);
                        c.V1 = (uint)(c.S0 + c.V1);
                      apply644Delta:
                        c.A0 = (uint)(m.ReadU16(c.S5 + 0x644u));
                        c.V1 = (uint)(c.V1 >> 1);
                        c.A0 = (uint)(c.A0 + c.V0);
                        m.WriteU16(c.S5 + 0x644u, (ushort)(c.A0));
                        goto sumHeight;
                      average644:
                        c.V0 = (uint)(c.S0 + c.V0);
                        c.V1 = (uint)(c.V0 >> 1);
                      sumHeight:
                        c.S6 = (uint)(c.S6 + c.V1);
                        c.V0 = (uint)(c.S6 << 16);
                      applyHeight:
                        c.V1 = m.ReadU32(c.S5 + 0x664u);
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V1 = (uint)(c.V1 + c.V0);
                        m.WriteU32(c.S5 + 0x664u, c.V1);
                    }
                    // Runs for every revisited record, whether or not a correction was made. For j
                    // = 0..2, with a_j the accumulator word +0x628+4j, S4 sums 0x80075BF4(halfword
                    // +0x68C+2j, a_j) and S6 sums (halfword +0x694+2j · a_j) >> 12, keeping the
                    // low 32 bits of each product.
                    c.S6 = 0x0u;
                    c.S4 = c.S6;
                    c.S3 = c.S6;
                    c.S1 = c.S5;
                    c.S2 = c.S5;
                    while (true)
                    {
                        c.V0 = (uint)((int)c.S3 < 3 ? 1 : 0);
                        if (c.V0 == 0u) break;
                        c.S0 = m.ReadU32(c.S2 + 0x628u);
                        c.A0 = (uint)((short)(m.ReadU16(c.S1 + 0x68Cu)));
                        c.A1 = c.S0;
                        c.RA = 0x800447F8u;
                        Dispatcher.Call(c, m, 0x80075BF4u);
                        c.V1 = (uint)((short)(m.ReadU16(c.S1 + 0x694u)));
                        long weighted = (long)(int)c.V1 * (long)(int)c.S0;
                        c.LO = (uint)weighted;
                        c.HI = (uint)(weighted >> 32);
                        c.S2 = c.S2 + 0x4u;
                        c.S3 = c.S3 + 0x1u;
                        c.S4 = (uint)(c.S4 + c.V0);
                        c.S1 = c.S1 + 0x2u;
                        c.T5 = c.LO;
                        c.V0 = (uint)((int)c.T5 >> 12);
                        c.S6 = (uint)(c.S6 + c.V0);
                        Irq.Poll(c, m);
                    }
                    // The bound t = P(S4, halfword +0x690) + P(S6, halfword +0x698), capped at 0
                    // from above. The accumulator +0x630 is raised to t when it is below it. For
                    // example, t = −300 with +0x630 = −500 stores −300.
                    c.A1 = (uint)((short)(m.ReadU16(c.S5 + 0x690u)));
                    c.A0 = c.S4;
                    c.RA = 0x80044830u;
                    Dispatcher.Call(c, m, 0x8007596Cu);
                    c.A0 = c.S6;
                    c.A1 = (uint)((short)(m.ReadU16(c.S5 + 0x698u)));
                    c.S0 = c.V0;
                    c.RA = 0x80044840u;
                    Dispatcher.Call(c, m, 0x8007596Cu);
                    c.S0 = (uint)(c.S0 + c.V0);
                    if ((int)c.S0 > 0)
                    {
                        c.S0 = 0x0u;
                    }
                    c.V0 = m.ReadU32(c.S5 + 0x630u);
                    c.V0 = (uint)((int)c.V0 < (int)c.S0 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        m.WriteU32(c.S5 + 0x630u, c.S0);
                    }
                }
            }
            // Advances the slot offset, slot address and record pointer. The first two live only
            // in the frame, so each is read, incremented and written back.
            c.T5 = m.ReadU32(c.SP + 0x40u);
            c.T5 = c.T5 + 0x34u;
            m.WriteU32(c.SP + 0x40u, c.T5);
            c.T5 = m.ReadU32(c.SP + 0x44u);
            c.T5 = c.T5 + 0x34u;
            m.WriteU32(c.SP + 0x44u, c.T5);
            c.T5 = m.ReadU32(c.SP + 0x48u);
            c.FP = c.FP + 0x1u;
            c.T5 = c.T5 + 0xB40u;
            Irq.Poll(c, m);
        }
        // Restores RA, FP and S0–S7 from the frame and releases it, so those registers hold their
        // entry values on return.
        c.RA = m.ReadU32(c.SP + 0x84u);
        c.FP = m.ReadU32(c.SP + 0x80u);
        c.S7 = m.ReadU32(c.SP + 0x7Cu);
        c.S6 = m.ReadU32(c.SP + 0x78u);
        c.S5 = m.ReadU32(c.SP + 0x74u);
        c.S4 = m.ReadU32(c.SP + 0x70u);
        c.S3 = m.ReadU32(c.SP + 0x6Cu);
        c.S2 = m.ReadU32(c.SP + 0x68u);
        c.S1 = m.ReadU32(c.SP + 0x64u);
        c.S0 = m.ReadU32(c.SP + 0x60u);
        c.SP = c.SP + 0x88u;
    }
}
