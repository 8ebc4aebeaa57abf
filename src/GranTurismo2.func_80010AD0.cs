/*
 * Marks one byte in the entry that the record at S2 selects, advances two wrap-around counters
 * chosen by flag bits in S0, then acts on the state byte at S2+261. State 1 calls the handler at
 * 0x80011704. State 0, and state 2 in most cases, looks up an item through 0x800117C4, stores a
 * 4096-scaled position ratio in a global word, copies the item's halfword to S2+256 and passes S2
 * and the item to one of four handlers chosen by its low four bits. The caller must set S0–S3 and
 * A0; S0–S3, RA and SP are reloaded from the stack frame at the end.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010AD0(CpuContext c, IMemory m)
    {
        // The byte at S2+268 is an entry index scaled by 2880, built as x*3, then *16 minus that,
        // then *64; for index 1 this gives 3, 45, 2880. The result is offset from A0.
        c.V0 = (uint)m.ReadU8(c.S2 + 268);
        c.V1 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 6;
        c.V0 = c.V0 + c.A0;
        // The write keeps only the low byte, so the entry's byte at +421 becomes 255.
        c.V1 = uint.MaxValue;
        m.WriteU8(c.V0 + 421, (byte)c.V1);
        // S0 bit 1024 steps the counter at S2+262 through 0–8. From 8 it goes to 9, which is
        // replaced by 0.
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
        // S0 bit 512 steps the counter at S2+263 through 0–2 in the same way.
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
        // The state byte is 0–255, so the signed test is true only for 0 and 1. State 1 goes to
        // the handler. State 0 goes to the lookup. State 2 goes through the checks below. Any
        // other state falls through to the register restore.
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
                    // A nonzero S1 resets the state to 0 before the lookup. If S1 is zero and S3
                    // is nonzero, the handler runs instead.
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
                        // When the byte at S2+259 is 0, the index at S2+268 is set from a signed
                        // global byte: 0 if that byte equals 1, otherwise 1.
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
            // S3 points to a block whose word at +28 is passed in A0. S0 points to the selected
            // entry plus 392.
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
            // A zero result means no item was found, and only 0x800102D8 runs with S2.
            c.S1 = c.V0;
            if (c.S1 == 0)
            {
                c.A0 = c.S2;
                c.RA = 0x80010CEC;
                Dispatcher.Call(c, m, 0x800102D8);
            }
            else
            {
                // A2 is read again because the call may have changed it.
                c.A2 = m.ReadU32(c.S0 + 1584);
                c.T0 = m.ReadU32(c.S1 + 12);
                c.A0 = m.ReadU32(c.S1 + 8);
                c.V0 = m.ReadU32(c.S3 + 16);
                // T0 (word at item+12) and A2 are measured from the item's start word at +8,
                // treating positions as wrapping around the length read through S3+16. With start
                // 100, end 40, position 20 and length 200, T0 becomes 140 and A2 becomes 120.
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
                // A zero span stores 0, so the call below never gets a zero divisor.
                if (c.T0 == 0)
                {
                    m.WriteU32(c.S0 - 29332, 0);
                }
                else
                {
                    c.A0 = c.A2;
                    // A1:A0 is A2 sign-extended to 64 bits and shifted left 12: A1 takes the sign
                    // bits shifted left 12, ORed with A0's top 12 bits. A3:A2 holds T0
                    // sign-extended. With offset 120 and span 140, A0 is 491520 and A1 is 0.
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
                // The low nibble picks the handler: 0, 1, 2 or 3. Values 4–15 call nothing.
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
        // Reloads the saved RA and S0–S3 from the 40-byte frame and releases it.
        c.RA = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }
}
