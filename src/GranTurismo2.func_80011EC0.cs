/*
 * Picks one entry from a table for an output record and avoids repeating records that are already
 * taken. The table's length comes from 0x80078138 and its words start at offset 4. An index is
 * drawn through 0x80083AE0, and draws repeat until 0x80060B70 accepts the entry. A later draw is
 * forced when the entry clashes with the caller's list of 12-byte records, within a budget of
 * retries. The chosen entry is then turned into a word, a byte and a halfword, which are written
 * to the output record. The function returns the entry's top six bits.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011EC0(CpuContext c, IMemory m)
    {
        // The first, third and fourth arguments are spilled to the caller's home area at SP+80,
        // SP+88 and SP+92 so they survive the calls below. The fifth and sixth arguments are read
        // from SP+96 (the record list) and SP+100 (its length).
        c.SP = c.SP - 80;
        c.V0 = 2148073472u;
        c.V0 = m.ReadU32(c.V0 + 10360u);
        c.V1 = 2u;
        m.WriteU32(c.SP + 76, c.RA);
        m.WriteU32(c.SP + 72, c.FP);
        m.WriteU32(c.SP + 68, c.S7);
        m.WriteU32(c.SP + 64, c.S6);
        m.WriteU32(c.SP + 60, c.S5);
        m.WriteU32(c.SP + 56, c.S4);
        m.WriteU32(c.SP + 52, c.S3);
        m.WriteU32(c.SP + 48, c.S2);
        m.WriteU32(c.SP + 44, c.S1);
        m.WriteU32(c.SP + 40, c.S0);
        m.WriteU32(c.SP + 80, c.A0);
        m.WriteU32(c.SP + 88, c.A2);
        // The lookup base S4 comes from one of two places. When the global word equals 2, it is
        // the word at the other global plus 16. Otherwise it is the second argument plus 256.
        if (c.V0 != c.V1)
        {
            m.WriteU32(c.SP + 92, c.A3);
        }
        else
        {
            m.WriteU32(c.SP + 92, c.A3);
            c.V0 = 2148073472u;
            c.V0 = m.ReadU32(c.V0 + 10352u);
            c.V0 = c.V0 + 16u;
            goto BaseReady;
        }
        c.V0 = c.A1 + 256u;
    BaseReady:
        c.S7 = 64u;
        c.A0 = m.ReadU32(c.SP + 88);
        c.S4 = c.V0;
        c.RA = 0x80011F2C;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80078138);
        c.S6 = c.V0;
        // The call's result is used as the entry count. A count of zero or less returns 0 at once
        // and leaves the output record unwritten.
        if ((int)c.S6 > 0)
        {
            c.V0 = 0u;
            goto PickEntry;
        }
        c.V0 = 0u;
        goto Epilogue;
    Retry:
        c.S7 = c.S7 - 1u;
    PickEntry:
        while (true)
        {
            c.A0 = m.ReadU32(c.SP + 92);
            c.RA = 0x80011F50;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80083AE0);
            // The index is the draw modulo the count. For example, a draw of 1000 with 7 entries
            // gives index 6, so the word is read from table+4+24.
            if (c.S6 != 0u) { c.LO = c.V0 / c.S6; c.HI = c.V0 % c.S6; }
            c.S0 = c.HI;
            c.T0 = m.ReadU32(c.SP + 88);
            c.V0 = c.S0 << 2;
            c.V0 = c.T0 + c.V0;
            c.V0 = m.ReadU32(c.V0 + 4u);
            c.A0 = c.S4;
            // The top six bits are kept as a halfword at SP+32 for the return value and later use,
            // and the low 16 bits form the id. For example, 0x0C000012 gives top bits 3 and id 18,
            // which is looked up as index 17.
            c.T0 = c.V0 >> 26;
            c.S5 = c.V0;
            c.S0 = c.S5 & 65535u;
            c.A1 = c.S0 - 1u;
            m.WriteU16(c.SP + 32, (ushort)c.T0);
            c.RA = 0x80011F84;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80078038);
            c.A0 = m.ReadU32(c.V0);
            c.RA = 0x80011F90;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060B70);
            c.V0 = c.V0 ^ 1u;
            // Drawing repeats until 0x80060B70 returns exactly 1 for the word found through the
            // base and id-1.
            if (c.V0 == 0u) break;
            c.S2 = 0u;
            Irq.Poll(c, m);
        }
        c.S2 = 0u;
        c.S3 = c.S0;
        // FP is computed once while S2 is still 0, so it means "retries remain" (S7 > 0) for the
        // whole scan.
        c.FP = (uint)((int)c.S2 < (int)c.S7 ? 1 : 0);
        c.S1 = m.ReadU32(c.SP + 96);
        while (true)
        {
            c.T0 = m.ReadU32(c.SP + 100);
            c.V0 = (uint)((int)c.S2 < (int)c.T0 ? 1 : 0);
            if (c.V0 == 0u) { c.A0 = c.S4; break; }
            c.A0 = c.S4;
            // A record clashes when its halfword at +8 equals the id, or when its word at +0
            // equals the looked-up word for this id.
            c.S0 = (uint)m.ReadU16(c.S1 + 8u);
            c.A1 = c.S3 - 1u;
            c.S0 = c.S0 ^ c.S3;
            c.S0 = (uint)(c.S0 < 1u ? 1 : 0);
            c.RA = 0x80011FD0;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80078038);
            c.V1 = m.ReadU32(c.V0);
            c.V0 = m.ReadU32(c.S1);
            c.V0 = c.V0 ^ c.V1;
            c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
            c.S0 = c.S0 | c.V0;
            if (c.S0 != 0u)
            {
                c.A0 = m.ReadU32(c.SP + 92);
                c.RA = 0x80011FFC;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80083AE0);
                // On a clash, a fresh draw whose low five bits are below 29 (29 of 32 values)
                // retries, but only while the budget lasts. Otherwise the clash is accepted. Once
                // 64 retries are spent, FP is 0 and every clash is kept.
                c.V0 = c.V0 & 31u;
                c.V0 = (uint)((int)c.V0 < 29 ? 1 : 0);
                c.V0 = c.V0 & c.FP;
                if (c.V0 != 0u)
                {
                    Irq.Poll(c, m);
                    goto Retry;
                }
            }
            c.S1 = c.S1 + 12u;
            c.S2 = c.S2 + 1u;
            Irq.Poll(c, m);
        }
        c.A1 = c.S5 & 65535u;
        c.A1 = c.A1 - 1u;
        c.RA = 0x80012028;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80078038);
        c.V1 = (uint)m.ReadU16(c.SP + 32);
        // The chosen entry's looked-up word replaces the base in S4 and becomes the output's first
        // word.
        c.S4 = m.ReadU32(c.V0);
        // When the top bits are nonzero, they index a byte table at global+5664. The byte goes
        // sign-extended to 0x80060D28 and unsigned into S0 for the output.
        if (c.V1 == 0u)
        {
            c.V0 = 2148073472u;
        }
        else
        {
            c.V0 = 2148073472u;
            c.V0 = c.V0 + 5664u;
            c.V0 = c.V1 + c.V0;
            c.A1 = (uint)m.ReadU8(c.V0);
            c.A0 = c.S4;
            c.S0 = c.A1;
            c.A1 = c.A1 << 24;
            c.A1 = (uint)((int)c.A1 >> 24);
            c.RA = 0x80012058;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060D28);
            c.V1 = c.V0;
            goto StoreResult;
        }
        c.A0 = c.S4;
        c.A1 = c.SP + 24u;
        c.A2 = c.SP + 28u;
        c.RA = 0x80012070;
        // When the top bits are zero, 0x80060BEC fills the pointers at SP+24 (halfwords) and SP+28
        // (bytes), and its result is the element count.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060BEC);
        c.S3 = c.V0;
        c.S2 = 0u;
        // At most two draws are made here. The first draw is kept if 0x80011D74 leaves a signed
        // halfword of at least 6 at SP+18. Otherwise the second draw is kept whatever it gives.
        while (true)
        {
            c.A0 = m.ReadU32(c.SP + 92);
            c.RA = 0x80012084;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80083AE0);
            if (c.S3 != 0u) { c.LO = c.V0 / c.S3; c.HI = c.V0 % c.S3; }
            c.S0 = c.HI;
            c.V0 = m.ReadU32(c.SP + 24);
            c.S1 = c.S0 << 1;
            c.V0 = c.S1 + c.V0;
            c.A0 = (uint)m.ReadU16(c.V0);
            c.A1 = c.SP + 16u;
            c.RA = 0x800120A4;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80011D74);
            c.V0 = (uint)(short)m.ReadU16(c.SP + 18);
            c.V0 = (uint)((int)c.V0 < 6 ? 1 : 0);
            if (c.V0 == 0u) { c.S2 = c.S2 + 1u; break; }
            c.S2 = c.S2 + 1u;
            c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
            if (c.V0 == 0u) break;
            Irq.Poll(c, m);
        }
        c.V0 = m.ReadU32(c.SP + 28);
        c.V1 = m.ReadU32(c.SP + 24);
        c.V0 = c.V0 + c.S0;
        c.V1 = c.S1 + c.V1;
        c.S0 = (uint)m.ReadU8(c.V0);
        c.V1 = (uint)m.ReadU16(c.V1);
    // Output layout: word +0, byte +5, halfword +6 and the entry's low 16 bits at +8. The top bits
    // saved at SP+32 become the return value.
    StoreResult:
        c.T0 = (uint)m.ReadU16(c.SP + 32);
        c.V0 = c.T0;
        c.T0 = m.ReadU32(c.SP + 80);
        m.WriteU32(c.T0, c.S4);
        m.WriteU8(c.T0 + 5u, (byte)c.S0);
        m.WriteU16(c.T0 + 6u, (ushort)c.V1);
        m.WriteU16(c.T0 + 8u, (ushort)c.S5);
    Epilogue:
        c.RA = m.ReadU32(c.SP + 76);
        c.FP = m.ReadU32(c.SP + 72);
        c.S7 = m.ReadU32(c.SP + 68);
        c.S6 = m.ReadU32(c.SP + 64);
        c.S5 = m.ReadU32(c.SP + 60);
        c.S4 = m.ReadU32(c.SP + 56);
        c.S3 = m.ReadU32(c.SP + 52);
        c.S2 = m.ReadU32(c.SP + 48);
        c.S1 = m.ReadU32(c.SP + 44);
        c.S0 = m.ReadU32(c.SP + 40);
        c.SP = c.SP + 80;
        return;
    }
}
