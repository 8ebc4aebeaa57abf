using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class GranTurismo2
{
    // Function: FN_8003D7B8 @ 0x8003D7B8
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8003D7B8(CpuContext c, IMemory m)
    {
        // Reads the two-byte entry at A0 + 38 + A1*2 and returns byte0/100 * 60000 + byte0%100 *
        // 1000 + byte1 * 10 in V0. Bytes 125 and 43 give 60000 + 25000 + 430 = 85430.
        c.V0 = 1374355456u;               // lui v0, 0x51eb (chained lui+ori)
        c.A0 = c.A0 + 38u;                // addiu a0, a0, 38
        c.A1 = c.A1 << 1;                 // sll a1, a1, 1
        c.A1 = c.A1 + c.A0;               // addu a1, a1, a0
        c.A0 = (uint)m.ReadU8(c.A1);      // lbu a0, 0(a1)
        c.V0 = c.V0 | 34079u;             // ori v0, v0, 34079
        // Multiply-high by 0x51EB851F, then >>5, gives byte0 / 100 (q). Both operands are
        // unsigned, so no sign correction follows.
        long mulu = (long)c.A0 * (long)c.V0;
        c.LO = (uint)mulu;                c.HI = (uint)(mulu >> 32);
        c.A2 = c.HI;                      // mfhi a2
        c.V1 = c.A2 >> 5;                 // srl v1, a2, 5
        c.V1 = c.V1 & 255u;               // andi v1, v1, 0xff
        c.V0 = c.V1 << 1;                 // sll v0, v1, 1
        c.V0 = c.V0 + c.V1;               // addu v0, v0, v1
        c.V0 = c.V0 << 3;                 // sll v0, v0, 3
        c.V0 = c.V0 + c.V1;               // addu v0, v0, v1
        c.V0 = c.V0 << 2;                 // sll v0, v0, 2
        // This chain builds q*100, which leaves byte0 % 100 in A0. The next chains build q*60000
        // and (byte0 % 100)*1000.
        c.A0 = c.A0 - c.V0;               // subu a0, a0, v0
        c.V0 = c.V1 << 5;                 // sll v0, v1, 5
        c.V0 = c.V0 - c.V1;               // subu v0, v0, v1
        c.V0 = c.V0 << 2;                 // sll v0, v0, 2
        c.V0 = c.V0 + c.V1;               // addu v0, v0, v1
        c.V1 = c.V0 << 4;                 // sll v1, v0, 4
        c.V1 = c.V1 - c.V0;               // subu v1, v1, v0
        c.V1 = c.V1 << 5;                 // sll v1, v1, 5
        c.A0 = c.A0 & 255u;               // andi a0, a0, 0xff
        c.V0 = c.A0 << 5;                 // sll v0, a0, 5
        c.V0 = c.V0 - c.A0;               // subu v0, v0, a0
        c.V0 = c.V0 << 2;                 // sll v0, v0, 2
        c.V0 = c.V0 + c.A0;               // addu v0, v0, a0
        c.V0 = c.V0 << 3;                 // sll v0, v0, 3
        c.A0 = (uint)m.ReadU8(c.A1 + 1u); // lbu a0, 1(a1)
        c.V1 = c.V1 + c.V0;               // addu v1, v1, v0
        c.V0 = c.A0 << 2;                 // sll v0, a0, 2
        c.V0 = c.V0 + c.A0;               // addu v0, v0, a0
        c.V0 = c.V0 << 1;                 // sll v0, v0, 1
        c.V0 = c.V1 + c.V0;               // addu v0, v1, v0
    }
}
