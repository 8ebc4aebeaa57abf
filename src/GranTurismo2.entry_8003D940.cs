using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    // Function: FN_8003D940 @ 0x8003D940
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8003D940(CpuContext c, IMemory m)
    {
        // Same lookup as entry_8003D848, but one x position drives two y tables: the curve's own
        // table and the table at +8 of the struct in A1, both indexed by A0's x table. A2 is x. A3
        // and the word at SP+16 point to the u16 outputs. V0 is always 1.
        c.T2 = c.A3;                      // move t2, a3
        c.T4 = c.A2;                      // move t4, a2
        c.A2 = c.A2 << 16;                // sll a2, a2, 0x10
        c.A2 = (uint)((int)c.A2 >> 16);   // sra a2, a2, 0x10
        c.V0 = (uint)m.ReadU16(c.A0);     // lhu v0, 0(a0)
        c.A3 = m.ReadU32(c.A0 + 4u);      // lw a3, 4(a0)
        c.T3 = m.ReadU32(c.SP + 16u);     // lw t3, 16(sp)
        c.T0 = m.ReadU32(c.A0 + 8u);      // lw t0, 8(a0)
        c.V1 = c.V0 - 1u;                 // addiu v1, v0, -0x1
        c.V0 = (uint)(short)m.ReadU16(c.A3); // lh v0, 0(a3)
        c.T1 = m.ReadU32(c.A1 + 8u);      // lw t1, 8(a1)
        c.V0 = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0); // slt v0, v0, a2
        // When x is at or below x[0], both y[0] values are written unchanged. When x is at or
        // above x[count-1], both y[count-1] values are written.
        if (c.V0 == 0u) { goto L0; }
        c.A0 = c.V1 & 65535u;             // andi a0, v1, 0xffff
        goto L1;
      L0:
        c.A0 = c.V1 & 65535u;             // andi a0, v1, 0xffff
        c.V0 = (uint)m.ReadU16(c.T0);     // lhu v0, 0(t0)
        m.WriteU16(c.T2, (ushort)c.V0);   // sh v0, 0(t2)
        c.V1 = (uint)m.ReadU16(c.T1);     // lhu v1, 0(t1)
        c.V0 = 1u;                        // li v0, 1
      L2:
        m.WriteU16(c.T3, (ushort)c.V1);   // sh v1, 0(t3)
        return;
      L1:
        c.V1 = c.A0 << 1;                 // sll v1, a0, 1
        c.V0 = c.V1 + c.A3;               // addu v0, v1, a3
        c.V0 = (uint)(short)m.ReadU16(c.V0); // lh v0, 0(v0)
        c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0); // slt v0, a2, v0
        if (c.V0 != 0u) { goto L3; }
        c.V0 = c.V1 + c.T0;               // addu v0, v1, t0
        c.V0 = (uint)m.ReadU16(c.V0);     // lhu v0, 0(v0)
        m.WriteU16(c.T2, (ushort)c.V0);   // sh v0, 0(t2)
        c.V0 = c.V1 + c.T1;               // addu v0, v1, t1
        c.V1 = (uint)m.ReadU16(c.V0);     // lhu v1, 0(v0)
        c.V0 = 1u;                        // li v0, 1
        Irq.Poll(c, m); goto L2;
      L3:
        c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0); // sltu v0, v0, a0
        c.A1 = 1u;                        // li a1, 1
        if (c.V0 == 0u) { goto L4; }
        c.V1 = c.A0;                      // move v1, a0
        c.V0 = c.A1 & 65535u;             // andi v0, a1, 0xffff
      L5:
        c.V0 = c.V0 << 1;                 // sll v0, v0, 1
        c.V0 = c.V0 + c.A3;               // addu v0, v0, a3
        c.V0 = (uint)(short)m.ReadU16(c.V0); // lh v0, 0(v0)
        c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0); // slt v0, a2, v0
        if (c.V0 != 0u) { goto L4; }
        c.A1 = c.A1 + 1u;                 // addiu a1, a1, 1
        c.V0 = c.A1 & 65535u;             // andi v0, a1, 0xffff
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0); // sltu v0, v0, v1
        if (c.V0 != 0u) { c.V0 = c.A1 & 65535u; Irq.Poll(c, m); goto L5; }
        c.V0 = c.A1 & 65535u;             // andi v0, a1, 0xffff
      L4:
        c.A1 = c.A1 & 65535u;             // andi a1, a1, 0xffff
        c.A1 = c.A1 << 1;                 // sll a1, a1, 1
        c.A0 = c.A1 + c.A3;               // addu a0, a1, a3
        c.T0 = c.A1 + c.T0;               // addu t0, a1, t0
        c.A2 = c.T4 << 16;                // sll a2, t4, 0x10
        c.A2 = (uint)((int)c.A2 >> 16);   // sra a2, a2, 0x10
        c.A3 = (uint)(short)m.ReadU16(c.A0 - 2u); // lh a3, -0x2(a0)
        c.V0 = (uint)(short)m.ReadU16(c.T0); // lh v0, 0(t0)
        c.V1 = (uint)(short)m.ReadU16(c.T0 - 2u); // lh v1, -0x2(t0)
        // The offset x - x[i-1] (A2) and the span x[i] - x[i-1] (A0) serve both interpolations, so
        // both outputs sit at the same fraction of their segment. With x {0,100,200}, y1
        // {0,50,150}, y2 {10,20,40} and x = 150 the outputs are 100 and 30.
        c.A2 = c.A2 - c.A3;               // subu a2, a2, a3
        c.V0 = c.V0 - c.V1;               // subu v0, v0, v1
        long mul1 = (long)(int)c.A2 * (long)(int)c.V0; // mult a2, v0
        c.LO = (uint)mul1;                c.HI = (uint)(mul1 >> 32);
        c.A0 = (uint)(short)m.ReadU16(c.A0); // lh a0, 0(a0)
        c.V1 = c.LO;                      // mflo v1
        c.A0 = c.A0 - c.A3;               // subu a0, a0, a3
        if (c.A0 != 0u) {
            // Set by hand because .NET throws on int.MinValue / -1.
            if (c.V1 == 0x80000000u && c.A0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V1 / (int)c.A0); c.HI = (uint)((int)c.V1 % (int)c.A0); } // div v1, a0
        }
        c.V0 = c.LO;                      // mflo v0
        // y[i-1] is read unsigned here, but only the low 16 bits are stored, and they equal those
        // of the signed sum.
        c.V1 = (uint)m.ReadU16(c.T0 - 2u); // lhu v1, -0x2(t0)
        c.A1 = c.A1 + c.T1;               // addu a1, a1, t1
        c.V0 = c.V1 + c.V0;               // addu v0, v1, v0
        m.WriteU16(c.T2, (ushort)c.V0);   // sh v0, 0(t2)
        c.V0 = (uint)(short)m.ReadU16(c.A1); // lh v0, 0(a1)
        c.V1 = (uint)(short)m.ReadU16(c.A1 - 2u); // lh v1, -0x2(a1)
        c.V0 = c.V0 - c.V1;               // subu v0, v0, v1
        long mul2 = (long)(int)c.A2 * (long)(int)c.V0; // mult a2, v0
        c.LO = (uint)mul2;                c.HI = (uint)(mul2 >> 32);
        c.V1 = c.LO;                      // mflo v1
        if (c.A0 != 0u) {
            if (c.V1 == 0x80000000u && c.A0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V1 / (int)c.A0); c.HI = (uint)((int)c.V1 % (int)c.A0); } // div v1, a0
        }
        c.A0 = c.LO;                      // mflo a0
        c.V1 = (uint)m.ReadU16(c.A1 - 2u); // lhu v1, -0x2(a1)
        c.V0 = 1u;                        // li v0, 1
        c.A0 = c.V1 + c.A0;               // addu a0, v1, a0
        m.WriteU16(c.T3, (ushort)c.A0);   // sh a0, 0(t3)
        return;
    }
}
