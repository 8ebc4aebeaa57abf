/*
 * Decides a state code for the record at A0 and starts the matching follow-up routine. It stores 4
 * or 5 from flag bits at 1786, or 3, 4 or 1 from checks on values from 0x8003D498 and 0x8003C398,
 * into byte 1878. Code 1 also writes a computed word at 1884 first. Each exit restores S0–S2 and
 * RA from the 40-byte frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class GranTurismo2
{
    // Function: FN_8003D5F8 @ 0x8003D5F8
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8003D5F8(CpuContext c, IMemory m)
    {
        // Saves S0–S2 and RA because S1, S2 and S0 are held across the nested Dispatcher calls.
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 28u, c.S1); // sw s1, 28(sp)
        c.S1 = c.A0;
        m.WriteU32(c.SP + 36u, c.RA); // sw ra, 36(sp)
        m.WriteU32(c.SP + 32u, c.S2); // sw s2, 32(sp)
        m.WriteU32(c.SP + 24u, c.S0); // sw s0, 24(sp)
        c.V0 = (uint)m.ReadU8(c.S1 + 1873u); // lbu v0, 1873(s1)
        c.A0 = 2u;                        // li a0, 2
        c.S2 = 1u;                        // li s2, 1
        // Byte 1873 equal to 1 or 2 skips all work; A0 and S2 hold those two constants for the
        // comparisons here and later.
        if (c.V0 == c.A0) { goto L2; }
        if (c.V0 == c.S2) { goto L2; }
        c.V1 = (uint)m.ReadU8(c.S1 + 1786u); // lbu v1, 1786(s1)
        c.V0 = c.V1 & c.A0;               // and v0, v1, a0
        // Bit 1 at 1786 takes priority over bit 0, so a value of 3 yields code 4.
        if (c.V0 == 0u) { goto L0; }
        c.V0 = 4u;                        // li v0, 4
        goto L1;
      L0:
        c.V0 = c.V1 & c.S2;               // and v0, v1, s2
        if (c.V0 == 0u) { goto L3; }
        c.V0 = 5u;                        // li v0, 5
      L1:
        m.WriteU8(c.S1 + 1878u, (byte)c.V0); // sb v0, 1878(s1)
        c.A0 = c.S1;                      // move a0, s1
        c.RA = 0x8003d6f0u;
        Dispatcher.Call(c, m, 0x8003D244u);
        goto L2;
      L3:
        c.V0 = 2149384192u;
        c.S0 = c.V0 - 26464u;
        c.V0 = (uint)m.ReadU8(c.S0 + 2u);
        // Continues only when byte 2 of the fixed global block equals 2.
        if (c.V0 != c.A0) { c.A0 = c.S1; goto L2; }
        c.A0 = c.S1;
        // The callee fills the two stack words at SP+16 and SP+20.
        c.A1 = c.SP + 16u;
        c.A2 = c.SP + 20u;
        c.RA = 0x8003d66cu;
        Dispatcher.Call(c, m, 0x8003D498u);
        c.V1 = (uint)m.ReadU8(c.S0 + 36u);
        // Builds bytes 36 and 37 into (b36*10+b37)<<16, e.g. 3 and 4 give 34<<16; a signed SP+20
        // above that gives code 3.
        c.V0 = c.V1 << 2;
        c.A0 = c.V0 + c.V1;
        c.V1 = (uint)m.ReadU8(c.S0 + 37u);
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.V1;
        c.V1 = m.ReadU32(c.SP + 20u);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0u) { c.V0 = 3u; goto L1; }
        c.V0 = m.ReadU32(c.SP + 16u);
        // A0 still holds b36*5, so this is b36*10 in the same <<16 scale (30<<16 for b36=3).
        c.V1 = c.A0 << 17;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0u) { goto L2; }
        c.A0 = m.ReadU32(c.S1 + 1576u);
        c.A1 = m.ReadU32(c.S1 + 1580u);
        c.A2 = m.ReadU32(c.S1 + 1584u);
        c.RA = 0x8003d6c4u;
        Dispatcher.Call(c, m, 0x8003C398u);
        c.S0 = c.V0;
        // Results of 1138 or more end without a code.
        c.V0 = (uint)((int)c.S0 < 1138 ? 1 : 0);
        if (c.V0 == 0u) { goto L2; }
        c.A0 = c.S1;
        c.RA = 0x8003d6dcu;
        Dispatcher.Call(c, m, 0x8003D458u);
        if (c.V0 != 0u) { c.V0 = 4u; goto L1; }
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 26400u;
        c.V1 = 49020u;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)m.ReadU8(c.V0 + 8u);
        c.V1 = 966131712u;
        c.V1 = c.V1 | 47223u;
        if (c.V0 != c.S2) { goto L4; }
        // Multiplies the result by 50 when the global flag byte is 1, otherwise by 100.
        c.V0 = c.S0 << 1;
        c.V0 = c.V0 + c.S0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S0;
        c.V0 = c.V0 << 1;
        goto L5;
      L4:
        c.V0 = c.S0 << 1;
        c.V0 = c.V0 + c.S0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S0;
        c.V0 = c.V0 << 2;
      L5:
        long mul0 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)mul0;                c.HI = (uint)(mul0 >> 32);
        c.V0 = (uint)((int)c.V0 >> 31);
        c.A3 = c.HI;
        c.V1 = (uint)((int)c.A3 >> 8);
        c.V1 = c.V1 - c.V0;
        c.V0 = 2147745792u;
        c.V0 = m.ReadU32(c.V0 + 28516u);
        c.V0 = c.V0 + c.V1;
        c.V1 = 2863267840u;
        c.V1 = c.V1 | 43691u;
        // Unsigned reciprocal multiply on the sum with the global word; HI>>1 is kept.
        ulong mulu = (ulong)c.V0 * (ulong)c.V1;
        c.LO = (uint)mulu;                c.HI = (uint)(mulu >> 32);
        c.A0 = c.S1;
        c.V1 = m.ReadU32(c.A0 + 1920u);
        c.V0 = 1u;
        m.WriteU8(c.A0 + 1878u, (byte)c.V0);
        c.A3 = c.HI;
        c.V0 = c.A3 >> 1;
        c.V0 = c.V0 - c.V1;
        // Word 1884 is that quotient minus word 1920, stored before 0x8003D2A0 runs.
        m.WriteU32(c.A0 + 1884u, c.V0);
        c.RA = 0x8003d7a0u;
        Dispatcher.Call(c, m, 0x8003D2A0u);
      L2:
        c.RA = m.ReadU32(c.SP + 36u);     // lw ra, 36(sp)
        c.S2 = m.ReadU32(c.SP + 32u);     // lw s2, 32(sp)
        c.S1 = m.ReadU32(c.SP + 28u);     // lw s1, 28(sp)
        c.S0 = m.ReadU32(c.SP + 24u);     // lw s0, 24(sp)
        c.SP = c.SP + 40u;
    }
}
