/*
 * Runs a stack buffer at SP+32 through two routines, then obtains two blocks and fills four
 * halfwords in each from A2 and A3. The routine at 0x80068734 gets the buffer with the caller's A1
 * passed through unchanged. The buffer then goes with A0, A2+3 and A3 to 0x8006B3F4. Finally
 * 0x8007D024 is called twice with the caller's two stack arguments, and each returned pointer
 * receives its halfwords.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>Recompiled from MIPS function: 0x8002D12C</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8002D12C(CpuContext c, IMemory m)
    {
        c.SP -= 72u;
        m.WriteU32(c.SP + 60u, c.S3);
        // With a 72-byte frame, SP+88 and SP+92 are the caller's stack argument slots at its SP+16
        // and SP+20; entry_8002D308 stores its own first argument and a constant there.
        c.S3 = m.ReadU32(c.SP + 88u);
        m.WriteU32(c.SP + 56u, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 48u, c.S0);
        c.S0 = c.A2;
        m.WriteU32(c.SP + 64u, c.S4);
        c.S4 = m.ReadU32(c.SP + 92u);
        c.A0 = c.SP + 32u;
        m.WriteU32(c.SP + 52u, c.S1);
        m.WriteU32(c.SP + 68u, c.RA);
        c.S1 = c.A3;
        c.RA = 0x8002D164;
        Dispatcher.Call(c, m, 0x80068734);
        c.A0 = c.S2;
        c.A1 = c.SP + 32u;
        c.V0 = 7u;
        // The words at SP+16..28 are the stack arguments for 0x8006B3F4: 7, 5, 0 and 2.
        m.WriteU32(c.SP + 16u, c.V0);
        c.V0 = 5u;
        m.WriteU32(c.SP + 20u, c.V0);
        c.V0 = 2u;
        c.A2 = c.S0 + 3u;
        c.A3 = c.S1;
        m.WriteU32(c.SP + 24u, 0u);
        m.WriteU32(c.SP + 28u, c.V0);
        c.RA = 0x8002D194;
        Dispatcher.Call(c, m, 0x8006B3F4);
        c.S0 = c.S0 - 54u;
        c.A0 = c.S3;
        c.A1 = c.S4;
        c.RA = 0x8002D1A4;
        Dispatcher.Call(c, m, 0x8007D024);
        c.V1 = c.V0;
        c.A0 = c.S3;
        c.A1 = 0u;
        c.V0 = c.S1 - 6u;
        // Values are cut to 16 bits when stored. For A2=100 and A3=50, the first block gets 46,
        // 44, 4, 4 and the second gets 45, 43, 6, 6.
        m.WriteU16(c.V1 + 2u, (ushort)(c.V0));
        c.V0 = 4u;
        m.WriteU16(c.V1 + 0u, (ushort)(c.S0));
        m.WriteU16(c.V1 + 4u, (ushort)(c.V0));
        m.WriteU16(c.V1 + 6u, (ushort)(c.V0));
        c.RA = 0x8002D1CC;
        Dispatcher.Call(c, m, 0x8007D024);
        c.V1 = c.V0;
        c.S0 = c.S0 - 1u;
        c.S1 = c.S1 - 7u;
        c.V0 = 6u;
        m.WriteU16(c.V1 + 0u, (ushort)(c.S0));
        m.WriteU16(c.V1 + 2u, (ushort)(c.S1));
        m.WriteU16(c.V1 + 4u, (ushort)(c.V0));
        m.WriteU16(c.V1 + 6u, (ushort)(c.V0));
        c.RA = m.ReadU32(c.SP + 68u);
        c.S4 = m.ReadU32(c.SP + 64u);
        c.S3 = m.ReadU32(c.SP + 60u);
        c.S2 = m.ReadU32(c.SP + 56u);
        c.S1 = m.ReadU32(c.SP + 52u);
        c.S0 = m.ReadU32(c.SP + 48u);
        c.SP = c.SP + 72u;
        return;
    }
}
