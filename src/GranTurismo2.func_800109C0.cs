/*
 * Refreshes the block at base+49020 using the global word at +11888 as handle, the one
 * func_800104E0 picks when its second argument is nonzero. A call with that handle and block+16
 * returns a record pointer. That record's 64 bytes at +68..+131 are copied to the 64 bytes just
 * below the base. Each record counted at block+90 then has its sub-area at +8 passed, together
 * with base+85978+448*i, to the same per-record call. The block address is returned in V0.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800109C0(CpuContext c, IMemory m)
    {
        // A 40-byte frame saves S0 to S4 and RA, because the copy and record loops below reuse
        // those registers.
        c.SP = c.SP - 40u;
        c.V0 = 2148073472u;
        c.A0 = m.ReadU32(c.V0 + 11888u);
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 26400u;
        c.V1 = 49020u;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.V0 + c.V1;
        c.A1 = c.S3 + 16u;
        m.WriteU32(c.SP + 36u, c.RA);
        m.WriteU32(c.SP + 32u, c.S4);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.RA = 2147551740u;
        Dispatcher.Call(c, m, 2147975948u);
        c.V1 = 2149384192u;
        // The destination is base-64. The plain word loop is taken only when both the source at
        // record+68 and the destination are word aligned; otherwise left/right pairs are used.
        c.V1 = c.V1 - 26464u;
        c.A1 = c.V0;
        c.A0 = c.A1 + 68u;
        c.V0 = c.A0 | c.V1;
        c.V0 = c.V0 & 3u;
        if (c.V0 == 0u) { goto L_0x80010A58; }
        c.V0 = c.A1 + 132u;
    L_0x80010A48:
        c.A2 = m.ReadWordLeft(c.A2, c.A0 + 3u);
        c.A2 = m.ReadWordRight(c.A2, c.A0 + 0u);
        c.A3 = m.ReadWordLeft(c.A3, c.A0 + 7u);
        c.A3 = m.ReadWordRight(c.A3, c.A0 + 4u);
        c.T0 = m.ReadWordLeft(c.T0, c.A0 + 11u);
        c.T0 = m.ReadWordRight(c.T0, c.A0 + 8u);
        c.T1 = m.ReadWordLeft(c.T1, c.A0 + 15u);
        c.T1 = m.ReadWordRight(c.T1, c.A0 + 12u);
        m.WriteWordLeft(c.V1 + 3u, c.A2);
        m.WriteWordRight(c.V1 + 0u, c.A2);
        m.WriteWordLeft(c.V1 + 7u, c.A3);
        m.WriteWordRight(c.V1 + 4u, c.A3);
        m.WriteWordLeft(c.V1 + 11u, c.T0);
        m.WriteWordRight(c.V1 + 8u, c.T0);
        m.WriteWordLeft(c.V1 + 15u, c.T1);
        m.WriteWordRight(c.V1 + 12u, c.T1);
        c.A0 = c.A0 + 16u;
        if (c.A0 == c.V0) { goto L_0x80010B84; }
        c.V1 = c.V1 + 16u;
        Irq.Poll(c, m);
        goto L_0x80010A48;
    L_0x80010A58:
        c.V0 = c.A1 + 132u;
    L_0x80010A68:
        c.A2 = m.ReadU32(c.A0 + 0u);
        c.A3 = m.ReadU32(c.A0 + 4u);
        c.T0 = m.ReadU32(c.A0 + 8u);
        c.T1 = m.ReadU32(c.A0 + 12u);
        m.WriteU32(c.V1 + 0u, c.A2);
        m.WriteU32(c.V1 + 4u, c.A3);
        m.WriteU32(c.V1 + 8u, c.T0);
        m.WriteU32(c.V1 + 12u, c.T1);
        c.A0 = c.A0 + 16u;
        if (c.A0 == c.V0) { goto L_0x80010B84; }
        c.V1 = c.V1 + 16u;
        Irq.Poll(c, m);
        goto L_0x80010A68;
    L_0x80010B84:
        c.V1 = c.V1 + 16u;
        // S2 is the record index, S0 the record offset starting at 92, and S1 the offset 85978
        // (0x10000 | 20442) added to the base. With a count of 0 at block+90, no call is made.
        c.S2 = 0u;
        c.V0 = 2149384192u;
        c.S4 = c.V0 - 26400u;
        c.S1 = 65536u;
        c.S1 = c.S1 | 20442u;
        c.S0 = 92u;
    L_0x80010B1C:
        c.V0 = (uint)m.ReadU8(c.S3 + 90u);
        c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
        c.A0 = c.S3 + c.S0;
        if (c.V0 == 0u) { goto L_0x80010BA0; }
        c.A0 = c.A0 + 8u;
        c.A1 = c.S1 + c.S4;
        c.RA = 2147551956u;
        Dispatcher.Call(c, m, 2147971500u);
        c.S1 = c.S1 + 448u;
        c.S0 = c.S0 + 208u;
        c.S2 = c.S2 + 1u;
        Irq.Poll(c, m);
        goto L_0x80010B1C;
    L_0x80010BA0:
        c.V0 = c.S3;
        c.RA = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
}
