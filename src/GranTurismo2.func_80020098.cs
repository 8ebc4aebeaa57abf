/*
 * Runs one fixed pass for the object in A0. It takes the word at A1+8, passes that word plus 8 to
 * three calls, and passes the word with S4+452 to a fourth call. When the countdown at +20 of the
 * record at A0+456 is zero, it also calls 0x80015F40 on the areas at A0+188 and A0+204. It then
 * passes those two areas the same four-halfword stack buffer.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    ///     @recompiled func_80020098 0x80020098
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80020098(CpuContext c, IMemory m)
    {
        c.SP -= 48;
        m.WriteU32(c.SP + 40, c.S4);
        c.S4 = c.A0;
        c.A0 = 0x80050000;
        c.A0 = c.A0 - 600;
        m.WriteU32(c.SP + 44, c.RA);
        m.WriteU32(c.SP + 36, c.S3);
        m.WriteU32(c.SP + 32, c.S2);
        m.WriteU32(c.SP + 28, c.S1);
        m.WriteU32(c.SP + 24, c.S0);
        c.S1 = m.ReadU32(c.A1 + 8);
        c.S3 = m.ReadU32(c.S4 + 456);
        c.S2 = m.ReadU32(c.S4 + 452);
        // S0 = word + 8 is shared by the first three calls and is held in a saved register so it
        // survives them.
        c.S0 = c.S1 + 8;
        c.A1 = c.S0;
        c.RA = 0x800200D8;
        Dispatcher.Call(c, m, 0x8006D50C);
        c.A0 = 0x800F0000;
        c.A0 = c.A0 + 1976;
        c.A1 = c.S0;
        c.RA = 0x800200E8;
        Dispatcher.Call(c, m, 0x8001CC10);
        c.A0 = 0x80050000;
        c.A0 = c.A0 - 672;
        c.A1 = c.S0;
        c.RA = 0x800200F8;
        Dispatcher.Call(c, m, 0x8006BD08);
        c.A0 = 0x800F0000;
        c.A0 = c.A0 + 5448;
        c.A1 = c.S1;
        c.A2 = c.S2;
        c.RA = 0x8002010C;
        Dispatcher.Call(c, m, 0x8001ADC4);
        c.V0 = m.ReadU32(c.S3 + 20);
        // A nonzero count, including the -1 func_8001FAA8 stores, skips the 0x80015F40 call.
        if (c.V0 != 0)
            c.A0 = c.S4 + 188;
        else
        {
            c.A0 = c.S4 + 188;
            c.A0 = m.ReadU32(c.S4 + 552);
            c.A1 = c.S4 + 188;
            c.A2 = c.S4 + 204;
            c.A3 = 0x800F0000;
            c.A3 = c.A3 + 2024;
            c.RA = 0x80020134;
            Dispatcher.Call(c, m, 0x80015F40);
            c.A0 = c.S4 + 188;
        }

        // SP+16..23 hold four halfwords (48, 180, 256, 200) above the 16-byte argument area.
        c.A1 = c.SP + 16;
        c.V0 = 48;
        m.WriteU16(c.SP + 16, (ushort)c.V0);
        c.V0 = 180;
        m.WriteU16(c.SP + 18, (ushort)c.V0);
        c.V0 = 256;
        m.WriteU16(c.SP + 20, (ushort)c.V0);
        c.V0 = 200;
        m.WriteU16(c.SP + 22, (ushort)c.V0);
        c.RA = 0x80020160;
        Dispatcher.Call(c, m, 0x8008034C);
        c.A0 = c.S4 + 204;
        // A0 and A1 are reloaded because argument registers are not kept across calls; both areas
        // get the same buffer.
        c.A1 = c.SP + 16;
        c.RA = 0x8002016C;
        Dispatcher.Call(c, m, 0x8008034C);
        c.RA = m.ReadU32(c.SP + 44);
        c.S4 = m.ReadU32(c.SP + 40);
        c.S3 = m.ReadU32(c.SP + 36);
        c.S2 = m.ReadU32(c.SP + 32);
        c.S1 = m.ReadU32(c.SP + 28);
        c.S0 = m.ReadU32(c.SP + 24);
        c.SP = c.SP + 48;
    }
}
