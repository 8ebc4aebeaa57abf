/*
 * Advances a segmented read described by the structure in A0. An 8-word header is read into a
 * stack buffer through routine 0x8007CFD4. The routine returns 0 with state untouched unless the
 * header's first halves are 352 and 21321, and returns 1 at once if flag 0x4 is set. Otherwise the
 * header's halves at +4 and +6 and its words at +8 and +16 decide the next step: start a unit,
 * continue the current one, or set flag 0x2 to mark it out of step. A matched segment reads 504
 * words to the destination at +16, and the counters are written back.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025F88(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 80;
        m.WriteU32(c.SP + 52, c.S1);
        c.S1 = c.A0;
        c.A0 = c.SP + 16;
        c.A1 = 8;
        m.WriteU32(c.SP + 76, c.RA);
        m.WriteU32(c.SP + 72, c.S6);
        m.WriteU32(c.SP + 68, c.S5);
        m.WriteU32(c.SP + 64, c.S4);
        m.WriteU32(c.SP + 60, c.S3);
        m.WriteU32(c.SP + 56, c.S2);
        m.WriteU32(c.SP + 48, c.S0);
        c.RA = 0x80025FBC;
        Dispatcher.Call(c, m, 0x8007CFD4);
        c.V1 = 352;
        c.V0 = m.ReadU16(c.SP + 16);
        c.A0 = m.ReadU16(c.SP + 18);
        if (c.V0 != c.V1)
        {
            c.V0 = 0;
        }
        else
        {
            c.V0 = 0;
            c.V0 = 21321;
            if (c.A0 != c.V0)
            {
                c.V0 = 0;
            }
            else
            {
                c.V0 = 0;
                // The fields are copied into registers and written back together at block_18:
                // flags, counter +24, saved header word +20, destination +16, table index +6,
                // count +8 and limit +10.
                c.S0 = m.ReadU32(c.S1);
                c.S4 = m.ReadU32(c.S1 + 24);
                c.S6 = m.ReadU32(c.S1 + 20);
                c.A0 = m.ReadU32(c.S1 + 16);
                c.S2 = m.ReadU16(c.S1 + 6);
                c.S5 = m.ReadU16(c.S1 + 8);
                c.T0 = m.ReadU16(c.S1 + 10);
                c.V0 = c.S0 & 4;
                if (c.V0 == 0)
                {
                    c.S3 = c.A0;
                }
                else
                {
                    c.S3 = c.A0;
                    c.V0 = 1;
                    goto block_17;
                }
                // 0x3FFFFFFF keeps the low 30 bits of the header word at buffer offset 16 (SP+32).
                c.V1 = 1073676288;
                c.V1 = c.V1 | 65535;
                c.V0 = m.ReadU32(c.SP + 32);
                c.A2 = m.ReadU32(c.SP + 24);
                c.A1 = m.ReadU16(c.SP + 20);
                c.A3 = m.ReadU16(c.SP + 22);
                // Header index 0 starts a unit and clears flag 0x2. If +8 already equals +10,
                // compared as 16-bit values, no unit starts.
                if (c.A1 != 0)
                {
                    c.T1 = c.V0 & c.V1;
                }
                else
                {
                    c.T1 = c.V0 & c.V1;
                    c.V0 = 4294967293;
                    c.S0 = c.S0 & c.V0;
                    c.V1 = c.S5 << 16;
                    c.V0 = c.T0 << 16;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = c.S2 << 16;
                        goto block_10;
                    }
                    c.V0 = c.S2 << 16;
                    // The table at +12 holds 4-byte addresses indexed by (short)S2 × 4; for
                    // example, S2 = 3 reads the table plus 12.
                    c.S6 = c.A2;
                    c.V1 = m.ReadU32(c.S1 + 12);
                    c.V0 = (uint)(((int)(c.V0)) >> 14);
                    c.V0 = c.V0 + c.V1;
                    c.A0 = m.ReadU32(c.V0);
                    c.S4 = 0;
                    goto block_15;
                }
                // While flag 0x2 is set, nonzero indices never read data until an index-0 header
                // arrives.
                c.V0 = c.S0 & 2;
                if (c.V0 != 0)
                {
                    c.V0 = (uint)((c.A2 < c.T1) ? 1 : 0);
                    goto block_12;
                }
                c.V0 = (uint)((c.A2 < c.T1) ? 1 : 0);
                // A segment is read only when its header +8 word matches the one saved at +20 and
                // its index equals the counter at +24.
                if (c.S6 != c.A2)
                {
                    goto block_12;
                }
                if (c.S4 == c.A1)
                {
                    goto block_15;
                }
                block_10:
                c.V0 = (uint)((c.A2 < c.T1) ? 1 : 0);
                // No data is read on this path. Flag 0x2 is set, and 0x4 as well once the header's
                // +8 word is not below the masked limit (unsigned compare).
                block_12:
                if (c.V0 != 0)
                {
                    c.S0 = c.S0 | 2;
                    goto block_18;
                }
                c.S0 = c.S0 | 2;
                c.S0 = c.S0 | 4;
                goto block_18;
                // Example with a segment count of 3: index 0 sets the counter to 1 and the
                // destination to a table entry plus 2016, and index 1 moves it another 2016. Index
                // 2 instead advances S2 and S5 and takes the next table entry.
                block_15:
                c.S4 = c.S4 + 1;
                c.V0 = c.A3 - 1;
                if (c.A1 != c.V0)
                {
                    // 2016 = 504 × 4, the words read per segment below.
                    c.S3 = c.A0 + 2016;
                }
                else
                {
                    c.S3 = c.A0 + 2016;
                    c.V0 = c.S2 + 1;
                    c.S2 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V1 = c.T0 << 16;
                    // S2 wraps to 0 on reaching +10, while S5 keeps counting toward it.
                    if (c.V0 != c.V1)
                    {
                        c.S5 = c.S5 + 1;
                    }
                    else
                    {
                        c.S5 = c.S5 + 1;
                        c.S2 = 0;
                    }
                    c.V0 = c.S2 << 16;
                    c.V1 = m.ReadU32(c.S1 + 12);
                    c.V0 = (uint)(((int)(c.V0)) >> 14);
                    c.V0 = c.V0 + c.V1;
                    c.S3 = m.ReadU32(c.V0);
                    // Only the last segment of a unit can set the finished flag.
                    c.V0 = (uint)((c.A2 < c.T1) ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.S0 = c.S0 | 4;
                    }
                }
                // A0 still holds this segment's destination (old +16 or the fresh table entry), so
                // the 504 words land there.
                c.A1 = 504;
                c.RA = 0x800260E8;
                Dispatcher.Call(c, m, 0x8007CFD4);
                // The result is 1 exactly when flag 0x4 is set after the update.
                block_18:
                c.V0 = c.S0 & 4;
                c.V0 = (uint)((0u < c.V0) ? 1 : 0);
                m.WriteU32(c.S1, c.S0);
                m.WriteU32(c.S1 + 24, c.S4);
                m.WriteU32(c.S1 + 20, c.S6);
                m.WriteU32(c.S1 + 16, c.S3);
                m.WriteU16(c.S1 + 6, (ushort)c.S2);
                m.WriteU16(c.S1 + 8, (ushort)c.S5);
            }
        }
        block_17:
        c.RA = m.ReadU32(c.SP + 76);
        c.S6 = m.ReadU32(c.SP + 72);
        c.S5 = m.ReadU32(c.SP + 68);
        c.S4 = m.ReadU32(c.SP + 64);
        c.S3 = m.ReadU32(c.SP + 60);
        c.S2 = m.ReadU32(c.SP + 56);
        c.S1 = m.ReadU32(c.SP + 52);
        c.S0 = m.ReadU32(c.SP + 48);
        c.SP = c.SP + 80;
        return;
    }
}
