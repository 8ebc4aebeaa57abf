using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    // Function: FN_8003DAA8 @ 0x8003DAA8
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8003DAA8(CpuContext c, IMemory m)
    {
        // Works on the struct in A0. The base factor is a*a >> 12, where a = |word at +1700| >> 5.
        // In these >>12 products, 4096 stands for 1.0. The routine writes a short to +1818 and
        // words to +1820 and +1824.
        c.A2 = c.A0;                      // move a2, a0
        c.V0 = m.ReadU32(c.A2 + 1700u);   // lw v0, 1700(a2)
        if ((int)c.V0 < 0) { goto L0; }
        c.T0 = c.A2;                      // move t0, a2
        goto L1;
      L0:
        c.T0 = c.A2;                      // move t0, a2
        c.V0 = 0u - c.V0;                 // subu v0, $zero, v0
      L1:
        c.V0 = (uint)((int)c.V0 >> 5);    // sra v0, v0, 5
        long mul0 = (long)(int)c.V0 * (long)(int)c.V0; // mult v0, v0
        c.LO = (uint)mul0;                c.HI = (uint)(mul0 >> 32);
        c.V1 = (uint)(short)m.ReadU16(c.A2 + 1908u); // lh v1, 1908(a2)
        c.T1 = c.LO;                      // mflo t1
        // A nonzero short at +1908 raises the u16 at +1910 by (+1908 * word at 0x1F800000) >> 16,
        // capped at 4096. A zero short lowers it by that word / 64, floored at 0. Each path clamps
        // one side only.
        if (c.V1 != 0u) { goto L2; }
        c.A3 = (uint)((int)c.T1 >> 12);   // sra a3, t1, 0xc
        goto L3;
      L2:
        c.A3 = (uint)((int)c.T1 >> 12);   // sra a3, t1, 0xc
        c.V0 = 528482304u;                // lui v0, 0x1f80
        c.V0 = m.ReadU32(c.V0);           // lw v0, 0(v0)
        long mul1 = (long)(int)c.V1 * (long)(int)c.V0; // mult v1, v0
        c.LO = (uint)mul1;                c.HI = (uint)(mul1 >> 32);
        c.V0 = (uint)m.ReadU16(c.A2 + 1910u); // lhu v0, 1910(a2)
        c.T1 = c.LO;                      // mflo t1
        c.V1 = (uint)((int)c.T1 >> 16);   // sra v1, t1, 0x10
        c.V0 = c.V0 + c.V1;               // addu v0, v0, v1
        m.WriteU16(c.A2 + 1910u, (ushort)c.V0); // sh v0, 1910(a2)
        c.V0 = c.V0 << 16;                // sll v0, v0, 0x10
        c.V0 = (uint)((int)c.V0 >> 16);   // sra v0, v0, 0x10
        c.V0 = (uint)((int)c.V0 < 4097 ? 1 : 0); // slti v0, v0, 0x1001
        if (c.V0 != 0u) { goto L5; }
        c.V0 = 4096u;                     // li v0, 0x1000
        m.WriteU16(c.A2 + 1910u, (ushort)c.V0); // sh v0, 1910(a2)
        goto L5;
      L3:
        c.V1 = 528482304u;                // lui v1, 0x1f80
        c.V1 = m.ReadU32(c.V1);           // lw v1, 0(v1)
        if ((int)c.V1 < 0) { goto L6; }
        goto L7;
      L6:
        c.V1 = c.V1 + 63u;                // addiu v1, v1, 0x3f
      L7:
        c.V0 = (uint)m.ReadU16(c.A2 + 1910u); // lhu v0, 1910(a2)
        c.V1 = (uint)((int)c.V1 >> 6);    // sra v1, v1, 6
        c.V0 = c.V0 - c.V1;               // subu v0, v0, v1
        m.WriteU16(c.A2 + 1910u, (ushort)c.V0); // sh v0, 1910(a2)
        c.V0 = c.V0 << 16;                // sll v0, v0, 0x10
        if ((int)c.V0 >= 0) { goto L5; }
        m.WriteU16(c.A2 + 1910u, (ushort)0); // sh $zero, 1910(a2)
      L5:
        c.V1 = 2147745792u;               // lui v1, 0x8004
        c.V0 = 4096u;                     // li v0, 0x1000
        c.V1 = m.ReadU32(c.V1 + 28404u);  // lw v1, 28404(v1)
        c.A0 = (uint)(short)m.ReadU16(c.T0 + 1910u); // lh a0, 1910(t0)
        // Blend k + ((4096 - k) * (4096 - s) >> 12), with k the global word and s the +1910 value.
        // s = 0 gives 4096 and s = 4096 gives k; k = 2048 with s = 1024 gives 3584.
        c.A1 = c.V0 - c.V1;               // subu a1, v0, v1
        c.V0 = c.V0 - c.A0;               // subu v0, v0, a0
        long mul2 = (long)(int)c.A1 * (long)(int)c.V0; // mult a1, v0
        c.LO = (uint)mul2;                c.HI = (uint)(mul2 >> 32);
        c.T1 = c.LO;                      // mflo t1
        c.V0 = (uint)((int)c.T1 >> 12);   // sra v0, t1, 0xc
        c.V1 = c.V1 + c.V0;               // addu v1, v1, v0
        long mul3 = (long)(int)c.V1 * (long)(int)c.A3; // mult v1, a3
        c.LO = (uint)mul3;                c.HI = (uint)(mul3 >> 32);
        c.T1 = c.LO;                      // mflo t1
        c.V0 = m.ReadU32(c.A2 + 1084u);   // lw v0, 1084(a2)
        c.A3 = (uint)((int)c.T1 >> 12);   // sra a3, t1, 0xc
        long mul4 = (long)(int)c.V0 * (long)(int)c.A3; // mult v0, a3
        c.LO = (uint)mul4;                c.HI = (uint)(mul4 >> 32);
        c.V0 = m.ReadU32(c.T0 + 1700u);   // lw v0, 1700(t0)
        c.T1 = c.LO;                      // mflo t1
        // For a positive product, the value stored at +1818 takes the sign opposite to the word at
        // +1700, with zero counted as positive.
        if ((int)c.V0 >= 0) { goto L9; }
        c.V1 = (uint)((int)c.T1 >> 12);   // sra v1, t1, 0xc
        goto L10;
      L9:
        c.V1 = (uint)((int)c.T1 >> 12);   // sra v1, t1, 0xc
        c.V1 = 0u - c.V1;                 // subu v1, $zero, v1
      L10:
        m.WriteU16(c.T0 + 1818u, (ushort)c.V1); // sh v1, 1818(t0)
        c.A1 = 0u;                        // move a1, zero
        c.V1 = c.T0;                      // move v1, t0
        c.A0 = c.A2;                      // move a0, a2
      // Two passes: the words at +1088 and +1092, times the blended factor and >>12, go to +1820
      // and +1824. The factor used here does not include the +1084 multiply.
      L11:
        c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0); // slti v0, a1, 2
        if (c.V0 == 0u) { goto L12; }
        c.A1 = c.A1 + 1u;                 // addiu a1, a1, 1
        c.V0 = m.ReadU32(c.A0 + 1088u);   // lw v0, 1088(a0)
        long mul5 = (long)(int)c.V0 * (long)(int)c.A3; // mult v0, a3
        c.LO = (uint)mul5;                c.HI = (uint)(mul5 >> 32);
        c.A0 = c.A0 + 4u;                 // addiu a0, a0, 4
        c.T1 = c.LO;                      // mflo t1
        c.V0 = (uint)((int)c.T1 >> 12);   // sra v0, t1, 0xc
        m.WriteU32(c.V1 + 1820u, c.V0);   // sw v0, 1820(v1)
        c.V1 = c.V1 + 4u;                 // addiu v1, v1, 4
        Irq.Poll(c, m); goto L11;
      L12:
        c.A1 = c.A1 + 1u;                 // addiu a1, a1, 1
        return;
    }
}
