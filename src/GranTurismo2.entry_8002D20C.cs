/*
 * Passes the word at A1+4 and a stack buffer at SP+32 to one of two routine chains, chosen by the
 * caller's stack argument at its SP+16. When that flag is zero, it follows the same 0x80068734
 * then 0x8006B3F4 sequence as entry_8002D12C. Otherwise it fills the buffer through 0x80068CA0 and
 * 0x8008D020, overwrites the buffer's first five bytes from a fixed table when the word is all
 * ones, and passes the buffer to 0x8006B184.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>Recompiled from MIPS function: 0x8002D20C</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8002D20C(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 120u;
        // SP+136 is the caller's SP+16 slot. entry_8002D308 stores 1 there only for its 0x8002D3C4
        // case, and 0 otherwise.
        c.V0 = m.ReadU32(c.SP + 136u);
        m.WriteU32(c.SP + 100u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 96u, c.S0);
        c.S0 = c.A1;
        m.WriteU32(c.SP + 104u, c.S2);
        c.S2 = c.A2;
        m.WriteU32(c.SP + 108u, c.S3);
        c.S3 = c.A3;
        if (c.V0 == 0u)
        {
            m.WriteU32(c.SP + 112u, c.RA);
            c.A1 = m.ReadU32(c.S0 + 4u);
            c.A0 = c.SP + 32u;
            c.RA = 0x8002D2BC;
            Dispatcher.Call(c, m, 0x80068734);
            c.A0 = c.S1;
            c.A1 = c.SP + 32u;
            c.A2 = c.S2 + 3u;
            c.A3 = c.S3;
            c.V0 = 7u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = 5u;
            m.WriteU32(c.SP + 20u, c.V0);
            c.V0 = 2u;
            m.WriteU32(c.SP + 24u, 0u);
            m.WriteU32(c.SP + 28u, c.V0);
            c.RA = 0x8002D2EC;
            Dispatcher.Call(c, m, 0x8006B3F4);
        }
        else
        {
            m.WriteU32(c.SP + 112u, c.RA);
            c.A1 = m.ReadU32(c.S0 + 4u);
            c.A0 = c.SP + 32u;
            c.RA = 0x8002D248;
            Dispatcher.Call(c, m, 0x80068CA0);
            c.A0 = c.SP + 32u;
            c.A1 = 0x801C0000u;
            c.A1 = c.A1 + 27783u;
            c.RA = 0x8002D258;
            Dispatcher.Call(c, m, 0x8008D020);
            c.V0 = m.ReadU32(c.S0 + 4u);
            // NOR with zero is a plain bitwise NOT, so V0 is zero only when the word at A1+4 is
            // 0xFFFFFFFF. Any other value leaves the buffer as 0x8008D020 left it.
            c.V0 = ~(0u | c.V0);
            if (c.V0 != 0u)
            {
                c.A0 = c.S1;
            }
            else
            {
                c.A0 = c.S1;
                c.V0 = 0x80030000u;
                c.T2 = c.V0 - 3352u;
                c.V1 = m.ReadU32(c.T2);
                // A word and one byte are copied from 0x80030000-3352 over the buffer's start. The
                // byte is sign-extended and then narrowed back, so the stored byte is unchanged.
                c.T0 = (uint)(sbyte)m.ReadU8(c.T2 + 4u);
                m.WriteU32(c.SP + 32u, c.V1);
                m.WriteU8(c.SP + 36u, (byte)(c.T0));
            }
            // Unlike the zero-flag path, A2 is passed without the +3, and the stack arguments are
            // 0, 3 and 0xFFFFFFFF.
            c.A1 = c.SP + 32u;
            c.A2 = c.S2;
            c.A3 = c.S3;
            c.V0 = 3u;
            m.WriteU32(c.SP + 20u, c.V0);
            c.V0 = 4294967295u;
            m.WriteU32(c.SP + 16u, 0u);
            m.WriteU32(c.SP + 24u, c.V0);
            c.RA = 0x8002D2A8;
            Dispatcher.Call(c, m, 0x8006B184);
        }
        // RA was saved to the same slot on both paths, so one restore serves either.
        c.RA = m.ReadU32(c.SP + 112u);
        c.S3 = m.ReadU32(c.SP + 108u);
        c.S2 = m.ReadU32(c.SP + 104u);
        c.S1 = m.ReadU32(c.SP + 100u);
        c.S0 = m.ReadU32(c.SP + 96u);
        c.SP = c.SP + 120u;
        return;
    }
}
