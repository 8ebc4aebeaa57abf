/*
 * Sets the selected entry's byte at +421 to 1, advances two wrap-around counters chosen by flag
 * bits in S0, then acts on the state byte at S2+261. State 1 calls 0x80011704. State 0, and state
 * 2 in most cases, finds an item through 0x800117C4, stores a 4096-scaled position ratio globally,
 * copies the item's halfword to S2+256 and dispatches on its low nibble. The caller must set S0–S3
 * and A0; S0–S3, RA and SP are reloaded from the stack at the end.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010AFC(CpuContext c, IMemory m)
    {
        // The index at S2+268 is multiplied by 2880 through shifts and adds: index 2 gives 6, 90,
        // then 5760. The result is added to A0.
        c.V0 = (uint)m.ReadU8(c.S2 + 268);
        c.V1 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 6;
        c.V0 = c.V0 + c.A0;
        c.V1 = 1;
        m.WriteU8(c.V0 + 421, (byte)c.V1);
        // Bit 1024 of S0 cycles the byte at S2+262 over 0–8, and bit 512 cycles S2+263 over 0–2.
        // Each value resets to 0 on reaching its limit.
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
        // True only for states 0 and 1, since the state is a byte.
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
                    // In state 2, a nonzero S1 clears the state and does the lookup. Otherwise, a
                    // nonzero S3 routes to the handler.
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
                        // The index at S2+268 is chosen only when S2+259 is 0: it becomes 0 if a
                        // global signed byte is 1, and 1 otherwise.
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
            // S3 is the base minus 27392 plus 46388. S0 is the base minus 27392, plus index*2880,
            // plus 392.
            c.A1 = c.A1 - 27392;
            c.V0 = 46388;
            c.S3 = c.A1 + c.V0;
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
            // With no item, only 0x800102D8 is called with S2.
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
                // The distances from the item's start word are taken modulo the length reached
                // through S3+16. A value below the start gets the length added first.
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
                // This guards the call below against a zero span by storing 0 instead.
                if (c.T0 == 0)
                {
                    m.WriteU32(c.S0 - 29332, 0);
                }
                else
                {
                    c.A0 = c.A2;
                    // This builds the 64-bit value A2<<12 across A1 (high word) and A0 (low word),
                    // and puts T0 sign-extended in A3:A2.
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
                // The full halfword is stored, but only its low four bits select a handler. Values
                // 0–3 each call one handler with S2 and the item; other values call none.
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
        // Restores the caller's RA and S0–S3 and pops 40 bytes.
        c.RA = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }
}
