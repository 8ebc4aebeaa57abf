/*
 * Fills a run of fields in the structure whose base arrives in A0, scaling them by the value in
 * A1. S5 holds 1138×A1 and is passed, with halfwords or table words from the structure, to the
 * routine at 2147965532, whose results fill word slots. A second value, built from 1,000,000×A1,
 * fills two halfwords. A lookup result is clamped between two limits read from the structure, then
 * scaled into a halfword. S3 and S6 both hold the base, so reads through S6 and writes through S3
 * reach the same memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003311C(CpuContext c, IMemory m)
    {
        // Open a 48-byte frame: S0–S6 and RA are saved at SP+16..44 and reloaded at the end, so
        // the code below may reuse them.
        c.SP = c.SP - 48u;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A0;
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.A1;
        m.WriteU32(c.SP + 40u, c.S6);
        c.S6 = c.S3;
        // The shift-and-add chain builds 9, 72, 71, 568 and then 569 times A1; doubling that
        // leaves S5 = 1138×A1, so A1 = 2 gives 2276.
        c.V0 = c.S4 << 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 - c.S4;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S4;
        m.WriteU32(c.SP + 36u, c.S5);
        c.S5 = c.V0 << 1;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 0u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.S3;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.S3;
        m.WriteU32(c.SP + 44u, c.RA);
        m.WriteU32(c.S3 + 1612u, 0u);
        // Three passes: each sign-extends the halfword at base+1640, +1642 or +1644 and sends it
        // with S5 to the routine at 2147965532. V0 is stored at base+1576, +1580 or +1584. S0
        // steps by 2 and S2 by 4 in step, while S1 counts to 3.
        while (true)
        {
            c.A1 = c.S5;
            c.A0 = (uint)(short)m.ReadU16(c.S0 + 1640u);
            c.S0 = c.S0 + 2u;
            c.S1 = c.S1 + 1u;
            c.RA = 2147692940u;
            Dispatcher.Call(c, m, 2147965532u);
            m.WriteU32(c.S2 + 1576u, c.V0);
            c.V0 = (uint)((c.S1 < 3u) ? 1 : 0);
            if (c.V0 == 0u)
            {
                break;
            }
            c.S2 = c.S2 + 4u;
            Irq.Poll(c, m);
        }
        c.S2 = c.S2 + 4u;
        c.A0 = 1093140480u;
        c.A0 = c.A0 | 17169u;
        // Shift-and-subtract gives 31×A1, then 1953×A1, then 15625×A1, and the final shift by 6
        // leaves 1,000,000×A1 in V0.
        c.V1 = c.S4 << 5;
        c.V1 = c.V1 - c.S4;
        c.V0 = c.V1 << 6;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = c.V0 << 6;
        // Only the high word of the signed 64-bit product is kept, shifted right 12. Subtracting
        // V0's sign (−1 when negative) adds one for negative inputs.
        long product = (long)(int)c.V0 * (long)(int)c.A0;
        c.LO = (uint)product; c.HI = (uint)(product >> 32);
        c.A0 = c.S3;
        c.A1 = c.S5;
        c.V0 = (uint)((int)c.V0 >> 31);
        c.A3 = c.HI;
        c.V1 = (uint)((int)c.A3 >> 12);
        c.V1 = c.V1 - c.V0;
        m.WriteU16(c.S3 + 1710u, (ushort)c.V1);
        m.WriteU16(c.S3 + 1784u, (ushort)c.V1);
        // The routine at 2147764424 gets the base and S5. Its low byte is saved at base+1560 and
        // indexes the word table at base+964 (index 3 reads base+976), and that entry goes with S5
        // to 2147965532.
        c.RA = 2147693032u;
        Dispatcher.Call(c, m, 2147764424u);
        m.WriteU8(c.S3 + 1560u, (byte)c.V0);
        c.V0 = c.V0 & 255u;
        c.V0 = c.V0 << 2;
        c.V0 = c.S6 + c.V0;
        c.A0 = m.ReadU32(c.V0 + 964u);
        c.A1 = c.S5;
        c.RA = 2147693060u;
        Dispatcher.Call(c, m, 2147965532u);
        c.A1 = 2290614272u;
        c.A0 = c.V0;
        m.WriteU32(c.S3 + 1572u, c.A0);
        // Lower limit: the halfword at base+266 is zero-extended and shifted left 12. It is
        // multiplied by the constant in A1, and the high word plus the shifted value is shifted
        // right 5, minus its sign, giving V1.
        c.V0 = (uint)m.ReadU16(c.S6 + 266u);
        c.A1 = c.A1 | 34953u;
        c.V0 = c.V0 << 12;
        long product2 = (long)(int)c.V0 * (long)(int)c.A1;
        c.LO = (uint)product2; c.HI = (uint)(product2 >> 32);
        c.A3 = c.HI;
        c.V1 = c.A3 + c.V0;
        c.V1 = (uint)((int)c.V1 >> 5);
        c.V0 = (uint)((int)c.V0 >> 31);
        c.V1 = c.V1 - c.V0;
        c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
        // A value at or above the lower limit is tested against the same formula applied to
        // base+264 as an upper limit. A value in range skips to L0 unchanged; all tests are
        // signed.
        if (c.V0 == 0u)
        {
            c.V0 = (uint)m.ReadU16(c.S6 + 264u);
            c.V0 = c.V0 << 12;
            long product3 = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)product3; c.HI = (uint)(product3 >> 32);
            c.A3 = c.HI;
            c.V1 = c.A3 + c.V0;
            c.V1 = (uint)((int)c.V1 >> 5);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.V1 - c.V0;
            c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
            if (c.V0 == 0u) 
            {
                goto L0;
            }
        }
        // Reached with V1 holding whichever limit was crossed, so the word at base+1572 becomes
        // that limit.
        m.WriteU32(c.S3 + 1572u, c.V1);
    L0:
        c.V1 = m.ReadU32(c.S3 + 1572u);
        // Scale by 60 (×15, then ×4) and divide by 4096, adding 4095 first when negative so the
        // shift truncates toward zero. So 100 gives 6000>>12 = 1, and −100 gives (−6000+4095)>>12
        // = −1.
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 2;
        if ((int)c.V0 >= 0)
        {
            c.V1 = (uint)((int)c.V0 >> 12);
        }
        else
        {
            c.V1 = (uint)((int)c.V0 >> 12);
            c.V0 = c.V0 + 4095u;
            c.V1 = (uint)((int)c.V0 >> 12);
        }
        m.WriteU16(c.S3 + 1708u, (ushort)c.V1);
        // Only a nonzero signed halfword at base+296 copies the result to base+1568, and also to
        // base+1570 when base+278 is nonzero. It also calls 2147962996 with base+124 and the
        // base+1708 value in A1 and A2. The call's result goes to base+1858, and 4096, 0 and the
        // base+1708 value go to base+1566, +1860 and +1862.
        c.V0 = (uint)(short)m.ReadU16(c.S6 + 296u);
        if (c.V0 == 0u)
        {
            c.S1 = 0u;
        }
        else
        {
            c.S1 = 0u;
            m.WriteU16(c.S3 + 1568u, (ushort)c.V1);
            c.V0 = (uint)(short)m.ReadU16(c.S6 + 278u);
            if (c.V0 == 0u)
            {
                c.V0 = c.V1;
            }
            else
            {
                c.V0 = c.V1;
                m.WriteU16(c.S3 + 1570u, (ushort)c.V0);
            }
            c.A1 = (uint)(short)m.ReadU16(c.S3 + 1708u);
            c.A0 = c.S6 + 124u;
            c.A2 = c.A1;
            c.RA = 2147693268u;
            Dispatcher.Call(c, m, 2147962996u);
            c.V1 = (uint)m.ReadU16(c.S3 + 1708u);
            m.WriteU16(c.S3 + 1858u, (ushort)c.V0);
            c.V0 = 4096u;
            m.WriteU16(c.S3 + 1566u, (ushort)c.V0);
            m.WriteU16(c.S3 + 1860u, (ushort)0);
            m.WriteU16(c.S3 + 1862u, (ushort)c.V1);
            c.S1 = 0u;
        }
        // S1 is zero on both paths, ready to count the next loop. V1 starts at offset 1120, the
        // first of four 104-byte records.
        c.V1 = 1120u;
        c.V0 = 1u;
        m.WriteU8(c.S3 + 1561u, (byte)c.V0);
        c.V0 = 4096u;
        m.WriteU32(c.S3 + 1700u, c.S5);
        m.WriteU32(c.S3 + 1704u, 0u);
        m.WriteU16(c.S3 + 1546u, (ushort)c.V0);
        // Each record gets S5 in its words at +24 and +44, so base+1144/1164, +1248/1268,
        // +1352/1372 and +1456/1476 are written.
        while (true)
        {
            c.V0 = (uint)((c.S1 < 4u) ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.S3 + c.V1;
                break;
            }
            c.V0 = c.S3 + c.V1;
            c.V1 = c.V1 + 104u;
            c.S1 = c.S1 + 1u;
            m.WriteU32(c.V0 + 24u, c.S5);
            m.WriteU32(c.V0 + 44u, c.S5);
            Irq.Poll(c, m);
        }
        c.S1 = 0u;
        c.S0 = c.S3;
        c.S2 = c.S0;
        // Same pattern as the first loop, for the halfwords at base+1000 and +1002, storing
        // results at base+1588 and +1592.
        while (true)
        {
            c.A1 = c.S5;
            c.A0 = (uint)(short)m.ReadU16(c.S0 + 1000u);
            c.S0 = c.S0 + 2u;
            c.S1 = c.S1 + 1u;
            c.RA = 2147693388u;
            Dispatcher.Call(c, m, 2147965532u);
            m.WriteU32(c.S2 + 1588u, c.V0);
            c.V0 = (uint)((c.S1 < 2u) ? 1 : 0);
            if (c.V0 == 0u)
            {
                break;
            }
            c.S2 = c.S2 + 4u;
            Irq.Poll(c, m);
        }
        c.S2 = c.S2 + 4u;
        // Reload the saved registers and release the frame, so the caller's S0–S6 and RA come back
        // unchanged.
        c.RA = m.ReadU32(c.SP + 44u);
        c.S6 = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
    }
}
