/*
 * Toggles a flag byte, advances two wrap-around counters from bits in S0, then acts on the state
 * byte at S2+261. State 1 calls 0x80011704. State 0, and state 2 in most cases, looks up an item
 * through 0x800117C4, stores a 4096-scaled position ratio in a global word, records the item's
 * halfword at S2+256 and calls one of four handlers by its low nibble. S0–S3 must be set by the
 * caller and are reloaded from the stack with RA before SP is advanced by 40.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010B28(CpuContext c, IMemory m)
    {
        // S0 bit 256 flips S2+259: 0 becomes 1, and any nonzero value becomes 0. Because this runs
        // first, a flip here changes the state-2 check of S2+259 below.
        c.V0 = c.S0 & 256;
        if (c.V0 != 0)
        {
            c.V0 = (uint)m.ReadU8(c.S2 + 259);
            c.V0 = (uint)(((c.V0 < 1)? 1: 0));
            m.WriteU8(c.S2 + 259, (byte)c.V0);
        }
        // These counters wrap at 9 and at 3, so S2+262 stays in 0–8 and S2+263 in 0–2 when they
        // start in range.
        c.V0 = c.S0 & 1024;
        c.V1 = 9;
        if (c.V0 != 0)
        {
            c.V0 = (uint)m.ReadU8(c.S2 + 262);
            c.V0 = c.V0 + 1;
            m.WriteU8(c.S2 + 262, (byte)c.V0);
            c.V0 = c.V0 & 255;
            if (c.V0 == c.V1)
                m.WriteU8(c.S2 + 262, (byte)0);
        }
        c.V0 = c.S0 & 512;
        c.V1 = 3;
        if (c.V0 != 0)
        {
            c.V0 = (uint)m.ReadU8(c.S2 + 263);
            c.V0 = c.V0 + 1;
            m.WriteU8(c.S2 + 263, (byte)c.V0);
            c.V0 = c.V0 & 255;
            if (c.V0 == c.V1)
                m.WriteU8(c.S2 + 263, (byte)0);
        }
        c.V1 = (uint)m.ReadU8(c.S2 + 261);
        c.A0 = 1;
        // A signed test on a byte is true only for 0 and 1. States above 2 do nothing further.
        c.V0 = (uint)(((int)c.V1 < 2) ? 1 : 0);
        bool lookup = false;
        bool fallback = c.V1 == c.A0;
        if (!fallback)
        {
            if (c.V0 != 0)
            {
                c.A1 = 2148204544;
                lookup = c.V1 == 0;
            }
            else
            {
                c.V0 = 2;
                if (c.V1 == c.V0)
                {
                    // A nonzero S1 resets the state to 0 and takes the lookup path.
                    if (c.S1 != 0)
                    {
                        m.WriteU8(c.S2 + 261, (byte)0);
                        c.A1 = 2148204544;
                        lookup = true;
                    }
                    else if (c.S3 != 0)
                    {
                        fallback = true;
                    }
                    else
                    {
                        c.V0 = (uint)m.ReadU8(c.S2 + 259);
                        c.A1 = 2148204544;
                        // The index at S2+268 is set to 0 when a global signed byte equals 1,
                        // otherwise to 1.
                        if (c.V0 == 0)
                        {
                            c.V0 = 2148204544;
                            c.V0 = (uint)(sbyte)m.ReadU8(c.V0 - 25084);
                            if (c.V0 == c.A0)
                                m.WriteU8(c.S2 + 268, (byte)0);
                            else
                                m.WriteU8(c.S2 + 268, (byte)c.A0);
                        }
                        lookup = true;
                    }
                }
            }
        }
        if (lookup)
        {
            c.A1 = c.A1 - 27392;
            c.V0 = 46388;
            c.S3 = c.A1 + c.V0;
            // index*2880 is built by shifts: index 1 gives 3, 45, 2880. It selects an entry, and
            // the entry's half at +1588 and word at +1584 are passed on.
            c.V0 = (uint)m.ReadU8(c.S2 + 268);
            c.A0 = m.ReadU32(c.S3 + 28);
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 6;
            c.A1 = c.A1 + c.V0;
            c.S0 = c.A1 + 392;
            c.A1 = (uint)(short)m.ReadU16(c.S0 + 1588);
            c.A2 = m.ReadU32(c.S0 + 1584);
            c.RA = 0x80010CD8;
            Dispatcher.Call(c, m, 0x800117C4);
            c.S1 = c.V0;
            // A zero result sends S2 to 0x800102D8 and skips the rest.
            if (c.S1 == 0)
            {
                c.A0 = c.S2;
                c.RA = 0x80010CEC;
                Dispatcher.Call(c, m, 0x800102D8);
            }
            else
            {
                c.A2 = m.ReadU32(c.S0 + 1584);
                c.T0 = m.ReadU32(c.S1 + 12);
                c.A0 = m.ReadU32(c.S1 + 8);
                c.V0 = m.ReadU32(c.S3 + 16);
                // Positions below the start at item+8 are wrapped by adding the length read
                // through S3+16, so both distances are measured forward from the start.
                c.V1 = (uint)(((int)c.T0 < (int)c.A0) ? 1 : 0);
                c.A1 = m.ReadU32(c.V0);
                c.V0 = (uint)(((int)c.A2 < (int)c.A0) ? 1 : 0);
                if (c.V1 != 0)
                    c.T0 = c.T0 + c.A1;
                if (c.V0 != 0)
                    c.A2 = c.A2 + c.A1;
                c.T0 = c.T0 - c.A0;
                c.A2 = c.A2 - c.A0;
                c.S0 = 2148204544;
                // A span of 0 stores 0 and skips the call.
                if (c.T0 == 0)
                {
                    m.WriteU32(c.S0 - 29332, 0);
                }
                else
                {
                    c.A0 = c.A2;
                    // The offset is passed as a 64-bit value shifted left 12 in A1:A0, and the
                    // span sign-extended in A3:A2.
                    c.A1 = (uint)((int)c.A2 >> 31);
                    c.A2 = c.T0;
                    c.A3 = (uint)((int)c.T0 >> 31);
                    c.A1 = c.A1 << 12;
                    c.V0 = c.A0 >> 20;
                    c.A1 = c.A1 | c.V0;
                    c.A0 = c.A0 << 12;
                    c.RA = 0x80010D58;
                    Dispatcher.Call(c, m, 0x80086084);
                    m.WriteU32(c.S0 - 29332, c.V0);
                }
                c.V0 = (uint)m.ReadU16(c.S1);
                // Only low-nibble values 0 to 3 select a handler; 4–15 call none.
                c.V1 = c.V0 & 15;
                m.WriteU16(c.S2 + 256, (ushort)c.V0);
                c.V0 = 1;
                if (c.V1 == c.V0)
                {
                    c.V0 = (uint)(((int)c.V1 < 2) ? 1 : 0);
                    c.A0 = c.S2;
                    c.A1 = c.S1;
                    c.RA = 0x80010DD0;
                    Dispatcher.Call(c, m, 0x800112C4);
                }
                else
                {
                    c.V0 = (uint)(((int)c.V1 < 2) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.A0 = c.S2;
                        if (c.V1 == 0)
                        {
                            c.A1 = c.S1;
                            c.RA = 0x80010DBC;
                            Dispatcher.Call(c, m, 0x800111A8);
                        }
                    }
                    else
                    {
                        c.V0 = 2;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 3;
                            c.A0 = c.S2;
                            c.A1 = c.S1;
                            c.RA = 0x80010DE4;
                            Dispatcher.Call(c, m, 0x80011378);
                        }
                        else
                        {
                            c.V0 = 3;
                            c.A0 = c.S2;
                            if (c.V1 == c.V0)
                            {
                                c.A1 = c.S1;
                                c.RA = 0x80010DF4;
                                Dispatcher.Call(c, m, 0x80011568);
                            }
                        }
                    }
                }
            }
        }
        else if (fallback)
        {
            c.A0 = c.S2;
            c.RA = 0x80010E04;
            Dispatcher.Call(c, m, 0x80011704);
        }
        // Reloads RA and S0–S3 saved in the frame and pops its 40 bytes.
        c.RA = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }
}
