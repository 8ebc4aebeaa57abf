/*
 * Computes a ground height for a point on a face. entry_80027C70 saves registers in a 56-byte
 * frame, makes the point relative to a block origin read from the object at A0, and unpacks three
 * vertex addresses from the face word at A1 into a vertex table. For a face flagged as a quad, it
 * adds a fourth vertex, stores the averaged corner on the stack and uses signed cross products to
 * pick the triangle that holds the point. FinishPlaneHeight then intersects that triangle's plane
 * with the point, leaves the height in V0 and pops the frame, so it is valid only after that
 * prologue. The three small entry points pick up the triangle choice using register state set by
 * the quad path.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80027C70(CpuContext c, IMemory m)
    {
        // Frame layout: saved registers at offsets 32 to 52, the centroid's three halves at 16 to
        // 20, and a 64-bit product at 24 to 28; FinishPlaneHeight pops the same 56 bytes.
        c.SP = c.SP - 56u;
        c.A3 = 4290772992u;
        m.WriteU32(c.SP + 52u, c.RA);
        m.WriteU32(c.SP + 48u, c.S4);
        m.WriteU32(c.SP + 44u, c.S3);
        m.WriteU32(c.SP + 40u, c.S2);
        m.WriteU32(c.SP + 36u, c.S1);
        m.WriteU32(c.SP + 32u, c.S0);

        // Position relative to the block origin (x in T9, z in S0).
        c.V0 = m.ReadU32(c.A0 + 48u) & c.A3;
        c.T2 = m.ReadU32(c.A0 + 164u);
        // T9 keeps the full offset for the plane math, while T7 and later T6 are the same offsets
        // shifted right by 10 so they can be compared with vertex coordinates.
        c.T9 = m.ReadU32(c.A2) - c.V0;
        c.T7 = (uint)((int)c.T9 >> 10);
        c.V0 = m.ReadU32(c.A0 + 56u) & c.A3;
        c.V1 = m.ReadU32(c.A2 + 8u);
        c.A2 = m.ReadU32(c.A1);
        c.S0 = c.V1 - c.V0;

        // Three packed vertex indices of the face.
        c.V0 = (c.A2 & 511u) << 3;
        c.T1 = c.T2 + c.V0;
        c.V0 = (c.A2 >> 6) & 4088u;
        c.T0 = c.T2 + c.V0;
        c.V0 = (c.A2 >> 15) & 4088u;
        c.T5 = c.T2 + c.V0;

        c.V0 = 1073741824u;
        c.V1 = m.ReadU32(c.A0 + 52u);
        c.A2 = c.A2 & c.V0;
        // S1 holds the masked origin height, which is added back only at the very end.
        c.S1 = c.V1 & c.A3;
        c.V1 = m.ReadU32(c.A1 + 4u);
        c.T6 = (uint)((int)c.S0 >> 10);

        if (c.A2 != 0u)
        {
            // Quad face: use the centroid and pick the triangle that holds the point.
            c.V1 = (c.V1 & 511u) << 3;
            // The fourth vertex index comes from the low 9 bits of the second face word.
            c.T2 = c.T2 + c.V1;

            c.T3 = AverageOfCorners(c, m, 0u);
            m.WriteU16(c.SP + 16u, (ushort)c.T3);
            c.A1 = AverageOfCorners(c, m, 2u);
            m.WriteU16(c.SP + 18u, (ushort)c.A1);
            c.V0 = AverageOfCorners(c, m, 4u);
            m.WriteU16(c.SP + 20u, (ushort)c.V0);

            // A3 and A2 are the point relative to the centroid; each pair of products below forms
            // the 2D cross product of that vector with one corner's offset from the centroid.
            c.A3 = c.T7 - c.T3;
            c.A2 = c.T6 - c.A1;

            MultiplySigned(c, c.A3, LoadHalf(m, c.T1 + 2u) - c.A1);
            c.T4 = c.LO;
            MultiplySigned(c, c.A2, LoadHalf(m, c.T1) - c.T3);
            c.V1 = c.LO;
            MultiplySigned(c, c.A3, LoadHalf(m, c.T0 + 2u) - c.A1);
            c.A0 = c.LO;
            MultiplySigned(c, c.A2, LoadHalf(m, c.T0) - c.T3);
            c.T7 = c.LO;
            c.T6 = c.T5;
            c.V0 = c.T4 - c.V1;
            // Bit k of V1 marks a negative cross product for corner k (T1, T0, T5, T2 in that
            // order), so V1 ends between 0 and 15.
            c.V1 = c.V0 >> 31;
            c.V0 = c.A0 - c.T7;
            if ((int)c.V0 < 0)
            {
                c.V1 = c.V1 | 2u;
            }
            c.T4 = c.T1;

            MultiplySigned(c, c.A3, LoadHalf(m, c.T5 + 2u) - c.A1);
            c.A0 = c.LO;
            MultiplySigned(c, c.A2, LoadHalf(m, c.T5) - c.T3);
            c.T1 = c.LO;
            c.V0 = c.A0 - c.T1;
            if ((int)c.V0 < 0)
            {
                c.V1 = c.V1 | 4u;
            }

            MultiplySigned(c, c.A3, LoadHalf(m, c.T2 + 2u) - c.A1);
            c.A0 = c.LO;
            MultiplySigned(c, c.A2, LoadHalf(m, c.T2) - c.T3);
            c.T1 = c.LO;
            c.V0 = c.A0 - c.T1;
            if ((int)c.V0 < 0)
            {
                c.V1 = c.V1 | 8u;
            }

            // Subtracting one maps sign patterns 1 to 14 onto table slots 0 to 13. Pattern 0 wraps
            // to 4294967295 and 15 becomes 14, so both fail the unsigned test and keep the first
            // vertex with T0.
            c.V1 = c.V1 - 1u;
            // The plane's base vertex becomes the stored centroid, so the chosen triangle is the
            // centroid plus two corners.
            c.T5 = c.SP + 16u;
            c.V0 = (uint)(c.V1 < 14u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.T1 = c.T4;
            }
            else
            {
                c.V0 = 2147680256u - 3644u;
                c.V1 = (c.V1 << 2) + c.V0;
                c.V0 = m.ReadU32(c.V1);
                switch (c.V0)
                {
                    case 2147647112u:
                        c.T1 = c.T2;
                        c.T0 = c.T4;
                        break;
                    case 2147647124u:
                        c.T1 = c.T0;
                        c.T0 = c.T6;
                        break;
                    case 2147647136u:
                        c.T1 = c.T6;
                        c.T0 = c.T2;
                        break;
                    case 2147647148u:
                        c.T1 = c.T4;
                        break;
                    // Any other table target goes to the dispatcher, and this method returns
                    // without reaching FinishPlaneHeight.
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
        }

        FinishPlaneHeight(c, m);
    }

    /// <summary>
    /// Same as the first table case; reads T2 and T4 and expects T5 and the frame as left by the
    /// quad path of entry_80027C70.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80027E88(CpuContext c, IMemory m)
    {
        c.T1 = c.T2;
        c.T0 = c.T4;
        FinishPlaneHeight(c, m);
    }

    /// <summary>
    /// Same as the second table case; reads T0 and T6 as left by the quad path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80027E94(CpuContext c, IMemory m)
    {
        c.T1 = c.T0;
        c.T0 = c.T6;
        FinishPlaneHeight(c, m);
    }

    /// <summary>
    /// Same as the third table case; reads T6 and T2 as left by the quad path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80027EA0(CpuContext c, IMemory m)
    {
        c.T1 = c.T6;
        c.T0 = c.T2;
        FinishPlaneHeight(c, m);
    }

    // Solves the plane through the vertices at T5, T1 and T0 for the height
    // at the point (T9, S0), leaves the result in V0 and pops the frame.
    private static void FinishPlaneHeight(CpuContext c, IMemory m)
    {
        c.V1 = LoadHalf(m, c.T5);
        c.A0 = LoadHalf(m, c.T5 + 2u);
        // T4,T3 and A3,T2 are the x and z edges from the base vertex to T1 and T0; T8 minus S4
        // below is their cross product, the normal's y component.
        c.T4 = LoadHalf(m, c.T1) - c.V1;
        c.T3 = LoadHalf(m, c.T0 + 2u) - c.A0;
        MultiplySigned(c, c.T4, c.T3);
        c.T8 = c.LO;
        c.A3 = LoadHalf(m, c.T1 + 2u) - c.A0;
        c.T2 = LoadHalf(m, c.T0) - c.V1;
        MultiplySigned(c, c.A3, c.T2);

        c.V0 = LoadHalf(m, c.T5 + 4u);
        c.A2 = LoadHalf(m, c.T1 + 4u) - c.V0;
        c.A1 = LoadHalf(m, c.T0 + 4u) - c.V0;
        // Vertex coordinates are scaled by 1024 to match the unshifted point offsets in T9 and S0.
        c.V1 = c.V1 << 10;
        c.T7 = c.T9 - c.V1;
        c.A0 = c.A0 << 10;
        c.T6 = c.S0 - c.A0;
        c.S4 = c.LO;
        c.V1 = c.T8 - c.S4;
        c.S0 = c.V0 << 10;

        // A zero y component means a degenerate or vertical triangle, so the height falls back to
        // the base vertex height alone.
        if (c.V1 != 0u)
        {
            MultiplySigned(c, c.A2, c.T3);
            c.V0 = c.LO;
            MultiplySigned(c, c.A3, c.A1);
            c.T0 = c.LO;
            MultiplySigned(c, c.T4, c.A1);
            c.A3 = c.LO;
            MultiplySigned(c, c.A2, c.T2);
            c.A2 = c.LO;

            // V0 here and A3 minus A2 below are the normal's x and z components, each multiplied
            // by the point's offset from the base vertex into a 64-bit result.
            c.V0 = c.V0 - c.T0;
            MultiplySigned(c, c.T7, c.V0);
            c.A1 = c.HI;
            c.A0 = c.LO;
            c.V0 = c.A3 - c.A2;
            MultiplySigned(c, c.T6, c.V0);

            c.A2 = c.V1;
            // The divisor goes in A2 and A3, sign-extended to 64 bits; the dividend goes in A0 and
            // A1.
            c.A3 = (uint)((int)c.V1 >> 31);
            c.S3 = c.HI;
            c.S2 = c.LO;
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 28u, c.S3);

            // 64-bit sum of both terms, divided by the normal's y component.
            c.A0 = c.A0 + c.S2;
            // Carry from the low-word add: 4294967295 plus 2 wraps to 1, which is below 2, so 1 is
            // added to the high word.
            c.V0 = (uint)(c.A0 < c.S2 ? 1 : 0);
            c.A1 = c.A1 + c.S3 + c.V0;
            c.RA = 2147647388u;
            Dispatcher.Call(c, m, 2148032644u);
            c.S0 = c.V0 + c.S0;
        }

        // The height is the origin height plus the base height times 1024, plus any plane
        // correction.
        c.V0 = c.S1 + c.S0;
        c.RA = m.ReadU32(c.SP + 52u);
        c.S4 = m.ReadU32(c.SP + 48u);
        c.S3 = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }

    private static uint AverageOfCorners(CpuContext c, IMemory m, uint offset)
    {
        uint sum = LoadHalf(m, c.T1 + offset) + LoadHalf(m, c.T0 + offset)
                 + LoadHalf(m, c.T5 + offset) + LoadHalf(m, c.T2 + offset);
        // The arithmetic shift divides by four and rounds toward negative infinity, so a sum of -5
        // gives -2.
        return (uint)((int)sum >> 2);
    }

    /// <summary>
    /// Sign-extends, so a stored 65535 reads as -1.
    /// </summary>
    private static uint LoadHalf(IMemory m, uint address) => (uint)(short)m.ReadU16(address);

    private static void MultiplySigned(CpuContext c, uint left, uint right)
    {
        // Operands are treated as signed, and the full 64-bit product is split into HI (upper 32
        // bits) and LO.
        long product = (long)(int)left * (long)(int)right;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
    }
}
