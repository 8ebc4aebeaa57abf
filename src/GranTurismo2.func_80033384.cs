/*
 * Prepares the structure whose base arrives in A0 through a fixed sequence of calls, returning in
 * V0 the result of the routine at 2147686824. Arguments come from A1–A3 and from caller stack
 * slots at SP+72 through SP+104, counted after the 56-byte frame opens. A2 and A3 are spilled to
 * SP+64 and SP+68, so with SP+72, +76 and +80 they form five consecutive words that can be passed
 * by address and then by value. The rest mostly stores or clears structure fields, including an
 * index found by scanning a global threshold table. One early exit skips all of that.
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
    public static void func_80033384(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 56u;
        m.WriteU32(c.SP + 24u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 28u, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 64u, c.A2);
        // The SP+84 argument feeds the first call, and SP+92 is stored as a byte at base+1118.
        // SP+100 stays in S3 and is stored at base+1116, and SP+104 stays in S4. The loads from
        // SP+72, +76 and +80 here are overwritten before use.
        c.A2 = m.ReadU32(c.SP + 84u);
        c.V0 = m.ReadU32(c.SP + 72u);
        c.V1 = m.ReadU32(c.SP + 76u);
        c.A0 = m.ReadU32(c.SP + 80u);
        c.A1 = m.ReadU32(c.SP + 92u);
        m.WriteU32(c.SP + 36u, c.S3);
        c.S3 = m.ReadU32(c.SP + 100u);
        m.WriteU32(c.SP + 32u, c.S2);
        m.WriteU32(c.SP + 40u, c.S4);
        c.S4 = m.ReadU32(c.SP + 104u);
        c.V0 = 2149384192u;
        m.WriteU32(c.SP + 48u, c.RA);
        m.WriteU32(c.SP + 44u, c.S5);
        m.WriteU32(c.SP + 68u, c.A3);
        m.WriteU8(c.S0 + 1116u, (byte)c.S3);
        m.WriteU8(c.S0 + 1118u, (byte)c.A1);
        // When this global byte equals 1 and the SP+100 argument is zero, the routine at
        // 2147683684 gets 1 in A1 instead of the SP+84 argument.
        c.V1 = (uint)m.ReadU8(c.V0 - 26462u);
        c.V0 = 1u;
        if (c.V1 != c.V0)
        {
            c.S2 = c.S0;
        }
        else
        {
            c.S2 = c.S0;
            if (c.S3 != 0u)
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                c.A2 = c.V0;
            }
        }
        c.A0 = c.S0;
        c.A1 = c.A2;
        c.RA = 2147693572u;
        Dispatcher.Call(c, m, 2147683684u);
        c.A0 = c.S2;
        c.A1 = c.S1;
        // The routine at 2147686824 gets the second argument, the signed byte at base+1117, A3 = 0
        // and the SP+96 argument as its fifth. Its result is kept in S5 and is returned on every
        // path.
        c.A2 = (uint)(sbyte)m.ReadU8(c.S0 + 1117u);
        c.V0 = m.ReadU32(c.SP + 96u);
        c.A3 = 0u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.RA = 2147693600u;
        Dispatcher.Call(c, m, 2147686824u);
        // The SP+88 argument goes to 2147683696, then 2147558264 is called. A nonzero result
        // there, with byte base+1118 equal to 2 and a nonzero result from 2147741504, returns at
        // once with S5 and leaves all later fields untouched.
        c.A0 = c.S0;
        c.A1 = m.ReadU32(c.SP + 88u);
        c.S5 = c.V0;
        c.RA = 2147693616u;
        Dispatcher.Call(c, m, 2147683696u);
        c.RA = 2147693624u;
        Dispatcher.Call(c, m, 2147558264u);
        if (c.V0 == 0u)
        {
            c.V0 = 2u;
        }
        else
        {
            c.V0 = 2u;
            c.V1 = (uint)m.ReadU8(c.S0 + 1118u);
            if (c.V1 == c.V0)
            {
                c.A0 = c.S0;
                c.RA = 2147693656u;
                Dispatcher.Call(c, m, 2147741504u);
                if (c.V0 != 0u)
                {
                    c.V0 = c.S5;
                    goto L4;
                }
                c.V0 = c.S5;
            }
        }
        // When the SP+104 argument is nonzero, 2147717184 gets the addresses of the five words at
        // SP+64..80 plus that argument. S1 becomes the sign bit of the result, 1 for negative;
        // otherwise S1 stays 0.
        m.WriteU8(c.S0 + 1933u, (byte)0);
        if (c.S4 == 0u)
        {
            c.S1 = 0u;
        }
        else
        {
            c.S1 = 0u;
            c.A0 = c.SP + 64u;
            c.A1 = c.SP + 68u;
            c.A2 = c.SP + 72u;
            c.A3 = c.SP + 76u;
            c.V0 = c.SP + 80u;
            m.WriteU32(c.SP + 16u, c.V0);
            m.WriteU32(c.SP + 20u, c.S4);
            c.RA = 2147693708u;
            Dispatcher.Call(c, m, 2147717184u);
            c.S1 = c.V0 >> 31;
        }
        // The five words, as left by that call, go by value to 2147691276 (three in A1–A3, two on
        // the stack), followed by four calls taking only the base.
        c.V0 = m.ReadU32(c.SP + 76u);
        c.A1 = m.ReadU32(c.SP + 64u);
        c.A2 = m.ReadU32(c.SP + 68u);
        c.A3 = m.ReadU32(c.SP + 72u);
        m.WriteU32(c.SP + 16u, c.V0);
        c.V0 = m.ReadU32(c.SP + 80u);
        c.A0 = c.S0;
        m.WriteU32(c.SP + 20u, c.V0);
        c.RA = 2147693748u;
        Dispatcher.Call(c, m, 2147691276u);
        c.A0 = c.S0;
        c.RA = 2147693756u;
        Dispatcher.Call(c, m, 2147692100u);
        c.A0 = c.S0;
        c.RA = 2147693764u;
        Dispatcher.Call(c, m, 2147692140u);
        c.A0 = c.S0;
        c.RA = 2147693772u;
        Dispatcher.Call(c, m, 2147691036u);
        c.A0 = c.S0;
        c.RA = 2147693780u;
        Dispatcher.Call(c, m, 2147754796u);
        if (c.S1 != 0u)
        {
            c.A0 = 0u;
        }
        else
        {
            c.A0 = 0u;
            // With S1 zero, A1 points at the count word of a global table whose entries follow it.
            // The count is first stored at base+1712.
            c.V0 = 2148204544u;
            c.V0 = c.V0 - 27392u;
            c.V1 = 46388u;
            c.V0 = c.V0 + c.V1;
            c.A2 = m.ReadU32(c.V0 + 36u);
            c.A1 = c.V0 + 36u;
            m.WriteU8(c.S0 + 1712u, (byte)c.A2);
            // Find the first entry greater than the signed word at base+1540 and record its index.
            // With count 3, entries 100, 200, 300 and a value of 150, the index is 1; a value of
            // 500 runs the loop out and leaves the count in place.
            while (true)
            {
                c.V0 = (uint)(((int)c.A0 < (int)c.A2) ? 1 : 0);
                if (c.V0 == 0u)
                {
                    goto L1;
                }
                c.V1 = m.ReadU32(c.A1 + 4u);
                c.V0 = m.ReadU32(c.S0 + 1540u);
                c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.A1 = c.A1 + 4u;
                    break;
                }
                c.A1 = c.A1 + 4u;
                c.A0 = c.A0 + 1u;
                Irq.Poll(c, m);
            }
            m.WriteU8(c.S0 + 1712u, (byte)c.A0);
        L1:
            c.V0 = (uint)m.ReadU8(c.S0 + 1712u);
            // An index differing from the count means a match and sets the halfword at base+1544
            // to 1. No match, or S1 = 1, falls through to zero both base+1712 and base+1544.
            if (c.V0 != c.A2)
            {
                c.V0 = 1u;
                goto L2;
            }
            c.V0 = 1u;
        }
        m.WriteU8(c.S0 + 1712u, (byte)0);
        m.WriteU16(c.S0 + 1544u, (ushort)0);
        goto L3;
    L2:
        m.WriteU16(c.S0 + 1544u, (ushort)c.V0);
    // Zero a run of fields, then copy the word at base+836 into both base+1936 and base+1940.
    L3:
        m.WriteU32(c.S0 + 1920u, 0u);
        m.WriteU8(c.S0 + 1928u, (byte)0);
        m.WriteU8(c.S0 + 1816u, (byte)0);
        m.WriteU16(c.S0 + 1934u, (ushort)0);
        m.WriteU8(c.S0 + 1788u, (byte)0);
        m.WriteU32(c.S0 + 1624u, 0u);
        m.WriteU8(c.S0 + 1892u, (byte)0);
        m.WriteU8(c.S0 + 1893u, (byte)0);
        c.V0 = m.ReadU32(c.S2 + 836u);
        m.WriteU32(c.S0 + 1936u, c.V0);
        c.V0 = m.ReadU32(c.S2 + 836u);
        c.A0 = c.S3;
        m.WriteU32(c.S0 + 1940u, c.V0);
        c.RA = 2147693956u;
        // The SP+100 argument goes to 2147717804, whose low byte lands in base+1714. That argument
        // plus one is stored at base+1872.
        Dispatcher.Call(c, m, 2147717804u);
        c.A0 = 6u;
        m.WriteU8(c.S0 + 1714u, (byte)c.V0);
        c.V0 = c.S3 + 1u;
        m.WriteU8(c.S0 + 1872u, (byte)c.V0);
        c.RA = 2147693976u;
        // The result of 2147703008, called with 6, goes with the base to 2147706796.
        Dispatcher.Call(c, m, 2147703008u);
        c.A0 = c.S0;
        c.A1 = c.V0;
        c.RA = 2147693988u;
        Dispatcher.Call(c, m, 2147706796u);
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 26400u;
        c.V1 = 49020u;
        c.V0 = c.V0 + c.V1;
        // 2147692828 is called with the base and a second global byte only when the first byte is
        // zero and that second byte is nonzero.
        c.V0 = (uint)m.ReadU8(c.V0 + 13u);
        if (c.V0 != 0u)
        {
            c.V1 = 2149384192u;
        }
        else
        {
            c.V1 = 2149384192u;
            c.V0 = (uint)m.ReadU8(c.V1 - 26464u);
            if (c.V0 == 0u)
            {
                c.A1 = c.V0;
            }
            else
            {
                c.A1 = c.V0;
                c.A0 = c.S0;
                c.RA = 2147694044u;
                Dispatcher.Call(c, m, 2147692828u);
            }
        }
        c.A0 = c.S0;
        c.RA = 2147694052u;
        Dispatcher.Call(c, m, 2147734060u);
        // The value saved in S5 becomes the return value.
        c.V0 = c.S5;
    L4:
        c.RA = m.ReadU32(c.SP + 48u);
        c.S5 = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 56u;
    }
}
