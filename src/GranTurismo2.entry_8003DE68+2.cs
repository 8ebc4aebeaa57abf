/*
 * Three routines that take arguments in registers A0 to A3 and return results in V0 or by writing
 * fields of the structure that A0 points to. They use 4096 as 1.0 in fixed point, so each product
 * is shifted right by 12. entry_8003DE68 scans up to four records in that structure for a minimum,
 * passes values derived from it to a dispatched call, and rescales a stored halfword by the
 * clamped result. entry_8003DFDC maps a magnitude onto the range 4096 down to 0. entry_8003E020
 * turns input fields into two bytes of the structure.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8003DE68(CpuContext c, IMemory m)
    {
        // Reserves a 24-byte frame and saves S0 and RA, which are restored on every path, because
        // S0 is reused as the base pointer and the dispatched call overwrites RA.
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.RA);
        c.V1 = m.ReadU8(c.S0 + 1561u);
        c.V0 = 1u;
        c.T8 = c.A2;
        // Work is done only when the byte at offset 1561 is 1, the word at 1808 is positive when
        // read as signed, and the halfword at 1800 is nonzero; otherwise only the registers are
        // restored.
        if (c.V1 == c.V0)
        {
            c.V0 = m.ReadU32(c.S0 + 1808u);
            c.T5 = c.S0 + 880u;
            if ((int)c.V0 > 0)
            {
                c.V0 = (uint)(short)m.ReadU16(c.S0 + 1800u);
                // A0 holds the running minimum, starting at 4096, and A2 holds the value paired
                // with it.
                c.A0 = 4096u;
                if (c.V0 != 0u)
                {
                    c.A2 = c.A0;
                    c.T1 = 0u;
                    c.T7 = 1u;
                    c.T6 = 5u;
                    c.T4 = c.S0;
                    while (true)
                    {
                        c.V0 = (uint)((int)c.T1 < 2 ? 1 : 0);
                        // The product is formed before the exit test, so after the last pass LO
                        // holds the final A2 times the original A2 argument kept in T8.
                        long product = (long)(int)c.A2 * (long)(int)c.T8;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (c.V0 == 0u) break;

                        c.V1 = m.ReadU8(c.T5);
                        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                        bool skip;
                        // The byte at S0+880 is read at the same address on every pass and decides
                        // which pass is skipped: 1 skips pass 1, 0 or 5 skip pass 0, and any other
                        // value skips neither.
                        if (c.V1 == c.T7)
                            skip = c.T1 == c.V1;
                        else if (c.V0 != 0u)
                            skip = c.V1 == 0u && c.T1 == 0u;
                        else
                            skip = c.V1 == c.T6 && c.T1 == 0u;
                        c.T3 = c.T1 << 1;

                        if (!skip)
                        {
                            c.T0 = 0u;
                            c.T2 = c.T4;
                            while (true)
                            {
                                c.V0 = (uint)((int)c.T0 < 2 ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    c.V0 = (uint)(c.T3 + c.T0);
                                    break;
                                }
                                c.V0 = (uint)(c.T3 + c.T0);
                                // Builds the index times 104 by shifts and adds (2i, 3i, 12i, 13i,
                                // then 104i); index 3 gives 312.
                                c.V1 = (uint)(c.V0 << 1);
                                c.V1 = (uint)(c.V1 + c.V0);
                                c.V1 = (uint)(c.V1 << 2);
                                c.V1 = (uint)(c.V1 + c.V0);
                                c.V1 = (uint)(c.V1 << 3);
                                c.V1 = (uint)(c.S0 + c.V1);
                                c.V0 = m.ReadU32(c.V1 + 1128u);
                                c.V1 = (uint)(short)m.ReadU16(c.V1 + 1188u);
                                c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                                // The index is 2*T1+T0, from 0 to 3. A record counts only when its
                                // word at 1128 with a 216-byte stride is nonzero and its halfword
                                // at 1188 with a 104-byte stride is below the current minimum. In
                                // that case the minimum moves to it, and A2 takes the halfword at
                                // 508 of the current pass's 216-byte block.
                                if (m.ReadU32((uint)(c.S0 + (c.T3 + c.T0) * 216u + 1128u)) != 0u && c.V0 != 0u)
                                {
                                    c.A0 = c.V1;
                                    c.A2 = (uint)(short)m.ReadU16(c.T2 + 508u);
                                }
                                c.T0 = c.T0 + 1u;
                                Irq.Poll(c, m);
                            }
                        }

                        c.T4 = c.T4 + 216u;
                        c.T1 = c.T1 + 1u;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.LO;
                    c.V0 = 4096u;
                    c.V0 = (uint)(c.V0 - c.A3);
                    long blend = (long)(int)c.A1 * (long)(int)c.V0;
                    c.LO = (uint)blend;
                    c.HI = (uint)(blend >> 32);
                    // Both products drop 12 fraction bits: A0 becomes the minimum minus
                    // A2*T8/4096, and A1 becomes A1*(4096-A3)/4096 before the call.
                    c.A2 = (uint)((int)c.V1 >> 12);
                    c.A0 = (uint)(c.A0 - c.A2);
                    c.T0 = c.LO;
                    c.A1 = (uint)((int)c.T0 >> 12);
                    c.RA = 2147737492u;
                    Dispatcher.Call(c, m, 2147965292u);
                    c.V1 = c.V0 + 4096u;
                    c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
                    // Adds 4096 to the call's V0 and clamps the sum to 0..4096. For example, a V0
                    // of -1024 gives 3072, so a halfword of 2000 at 1800 becomes 2000*3072>>12 =
                    // 1500.
                    if ((int)c.V1 < 0)
                        c.V1 = 0u;
                    else if (c.V0 == 0u)
                        c.V1 = 4096u;
                    c.V0 = (uint)(short)m.ReadU16(c.S0 + 1800u);
                    long scaled = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)scaled;
                    c.HI = (uint)(scaled >> 32);
                    c.T9 = c.LO;
                    c.V0 = (uint)((int)c.T9 >> 12);
                    m.WriteU16(c.S0 + 1800u, (ushort)((c.V0) & 0xFFFFu));
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8003DFDC(CpuContext c, IMemory m)
    {
        // Takes the magnitude of A0 and subtracts A2, returning 4096 if the difference is
        // negative. Otherwise it scales by A1 with 12 fraction bits and returns 4096 minus the
        // result, or 0 when the result exceeds 4096. For example, A0=-300, A2=100, A1=8192 gives
        // 200*8192>>12 = 400, so V0 = 3696.
        if ((int)c.A0 < 0)
            c.A0 = (uint)(0u - c.A0);
        c.A0 = (uint)(c.A0 - c.A2);
        // LO and HI are updated even when the routine returns early.
        long product = (long)(int)c.A0 * (long)(int)c.A1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if ((int)c.A0 < 0)
        {
            c.V0 = 4096u;
            return;
        }
        c.V1 = c.LO;
        c.A0 = (uint)((int)c.V1 >> 12);
        c.V0 = (uint)((int)c.A0 < 4097 ? 1 : 0);
        if (c.V0 != 0u)
        {
            c.V0 = 4096u;
            c.V0 = (uint)(c.V0 - c.A0);
            return;
        }
        c.V0 = 0u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8003E020(CpuContext c, IMemory m)
    {
        // Bit 0 of the halfword at A1 chooses how the signed halfword at A1+2 becomes the byte at
        // A0+1896. When the bit is clear the byte gets the value's sign times 100 (0 stays 0, and
        // 4294967196 is -100). When it is set the byte gets v*25>>10, so 4096 gives 100.
        c.V0 = m.ReadU16(c.A1 + 0u);
        c.V0 = c.V0 & 1u;
        if (c.V0 == 0u)
        {
            c.V0 = (uint)(short)m.ReadU16(c.A1 + 2u);
            if (c.V0 != 0u)
                c.V0 = (int)c.V0 > 0 ? 100u : 4294967196u;
        }
        else
        {
            c.V1 = (uint)(short)m.ReadU16(c.A1 + 2u);
            c.V0 = c.V1 << 1;
            c.V0 = (uint)(c.V0 + c.V1);
            c.V0 = (uint)(c.V0 << 3);
            c.V0 = (uint)(c.V0 + c.V1);
            c.V0 = (uint)((int)c.V0 >> 10);
        }
        m.WriteU8(c.A0 + 1896u, (byte)((c.V0) & 0xFFu));

        // Bit 1 chooses when the byte at A0+1789 is cleared. When the bit is set the byte is
        // cleared unless the halfword at A1+6 is 4096; when it is clear the byte is cleared only
        // if that halfword is 0. Otherwise the byte is left unchanged.
        c.V0 = m.ReadU16(c.A1 + 0u);
        c.V0 = c.V0 & 2u;
        if (c.V0 != 0u)
        {
            c.V0 = 4096u;
            c.V1 = (uint)(short)m.ReadU16(c.A1 + 6u);
            if (c.V1 != c.V0)
                m.WriteU8(c.A0 + 1789u, (byte)((0u) & 0xFFu));
        }
        else
        {
            c.V0 = (uint)(short)m.ReadU16(c.A1 + 6u);
            if (c.V0 == 0u)
                m.WriteU8(c.A0 + 1789u, (byte)((0u) & 0xFFu));
        }
    }
}
