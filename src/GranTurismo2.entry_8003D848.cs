using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    // Function: FN_8003D848 @ 0x8003D848
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8003D848(CpuContext c, IMemory m)
    {
        // Piecewise-linear lookup. A0 points to a curve: a u16 point count at +0, then x and y
        // table pointers at +4 and +8, both holding 16-bit entries. A1 is x, taken as a signed
        // 16-bit value, and the result is left in V0. The search assumes an ascending x table.
        c.T1 = c.A1;                      // move t1, a1
        c.A1 = c.A1 << 16;                // sll a1, a1, 0x10
        c.A1 = (uint)((int)c.A1 >> 16);   // sra a1, a1, 0x10
        c.V0 = (uint)m.ReadU16(c.A0);     // lhu v0, 0(a0)
        c.A3 = m.ReadU32(c.A0 + 4u);      // lw a3, 4(a0)
        c.A0 = m.ReadU32(c.A0 + 8u);      // lw a0, 8(a0)
        c.V0 = c.V0 - 1u;                 // addiu v0, v0, -0x1
        c.A2 = c.V0 & 65535u;             // andi a2, v0, 0xffff
        c.T0 = c.A2 << 1;                 // sll t0, a2, 1
        c.V1 = c.T0 + c.A3;               // addu v1, t0, a3
        c.V0 = (uint)(short)m.ReadU16(c.A3); // lh v0, 0(a3)
        c.V1 = (uint)m.ReadU16(c.V1);     // lhu v1, 0(v1)
        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0); // slt v0, v0, a1
        // When x[0] is not below x, y[0] is returned. When x is at or above x[count-1], y[count-1]
        // is returned.
        if (c.V0 != 0u) { c.V0 = c.V1 << 16; goto L0; }
        c.V0 = c.V1 << 16;                // sll v0, v1, 0x10
        c.V0 = (uint)(short)m.ReadU16(c.A0); // lh v0, 0(a0)
        return;
      L0:
        c.V0 = (uint)((int)c.V0 >> 16);   // sra v0, v0, 0x10
        c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0); // slt v0, a1, v0
        if (c.V0 != 0u) { goto L1; }
        c.V0 = c.T0 + c.A0;               // addu v0, t0, a0
        c.V0 = (uint)(short)m.ReadU16(c.V0); // lh v0, 0(v0)
        return;
      L1:
        c.V0 = (uint)(c.V0 < c.A2 ? 1 : 0); // sltu v0, v0, a2
        c.V1 = 1u;                        // li v1, 1
        if (c.V0 == 0u) { goto L4; }
      L3:
        c.V0 = c.V1 & 65535u;             // andi v0, v1, 0xffff
        c.V0 = c.V0 << 1;                 // sll v0, v0, 1
        c.V0 = c.V0 + c.A3;               // addu v0, v0, a3
        c.V0 = (uint)(short)m.ReadU16(c.V0); // lh v0, 0(v0)
        c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0); // slt v0, a1, v0
        if (c.V0 != 0u) { goto L4; }
        c.V0 = c.V1 & 65535u;             // andi v0, v1, 0xffff
        c.V1 = c.V1 + 1u;                 // addiu v1, v1, 1
        c.V0 = c.V1 & 65535u;             // andi v0, v1, 0xffff
        c.V0 = (uint)(c.V0 < c.A2 ? 1 : 0); // sltu v0, v0, a2
        if (c.V0 != 0u) { Irq.Poll(c, m); goto L3; }
      L4:
        c.V0 = c.V1 & 65535u;             // andi v0, v1, 0xffff
        c.V0 = c.V0 << 1;                 // sll v0, v0, 1
        c.A2 = c.V0 + c.A3;               // addu a2, v0, a3
        c.V0 = c.V0 + c.A0;               // addu v0, v0, a0
        c.V1 = c.T1 << 16;                // sll v1, t1, 0x10
        c.V1 = (uint)((int)c.V1 >> 16);   // sra v1, v1, 0x10
        c.A1 = (uint)(short)m.ReadU16(c.V0 - 2u); // lh a1, -0x2(v0)
        c.A0 = (uint)(short)m.ReadU16(c.A2 - 2u); // lh a0, -0x2(a2)
        c.V0 = (uint)(short)m.ReadU16(c.V0); // lh v0, 0(v0)
        // Computes y[i-1] + (x - x[i-1]) * (y[i] - y[i-1]) / (x[i] - x[i-1]), truncated toward
        // zero. With x {0,100,200}, y {0,50,150} and x = 150 this is 50 + 50*100/100 = 100.
        c.V1 = c.V1 - c.A0;               // subu v1, v1, a0
        c.V0 = c.V0 - c.A1;               // subu v0, v0, a1
        long mul0 = (long)(int)c.V1 * (long)(int)c.V0; // mult v1, v0
        c.LO = (uint)mul0;                c.HI = (uint)(mul0 >> 32);
        c.V0 = (uint)(short)m.ReadU16(c.A2); // lh v0, 0(a2)
        c.V1 = c.LO;                      // mflo v1
        c.V0 = c.V0 - c.A0;               // subu v0, v0, a0
        if (c.V0 != 0u) {
            // The int.MinValue / -1 case is set by hand because .NET throws OverflowException on
            // it.
            if (c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V1 / (int)c.V0); c.HI = (uint)((int)c.V1 % (int)c.V0); } // div v1, v0
        }
        c.V0 = c.LO;                      // mflo v0
        c.V0 = c.A1 + c.V0;               // addu v0, a1, v0
    }
}
