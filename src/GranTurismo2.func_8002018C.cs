/*
 * Sets fixed constants in the fields at A0+160 through +219 and in the word at A0+0, without
 * reading memory or calling anything. Any other offset is left untouched.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    ///     @recompiled func_8002018C 0x8002018C
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002018C(CpuContext c, IMemory m)
    {
        // The word stored at +216 is built by ORing an upper and a lower constant.
        c.V1 = 4194304;
        c.V1 = c.V1 | 16448;
        c.V0 = 1;
        m.WriteU8(c.A0 + 212, (byte)c.V0);
        c.V0 = 94;
        m.WriteU16(c.A0 + 172, (ushort)c.V0);
        c.V0 = 5376;
        m.WriteU16(c.A0 + 174, (ushort)c.V0);
        c.V0 = 720896;
        m.WriteU32(c.A0 + 168, c.V0);
        c.V0 = 210;
        m.WriteU16(c.A0 + 196, (ushort)c.V0);
        c.V0 = 144;
        m.WriteU16(c.A0 + 198, (ushort)c.V0);
        c.V0 = 4294967191;
        // Only the low 16 bits are stored, so this halfword holds -105 as a signed value and +206
        // below holds -17.
        m.WriteU16(c.A0 + 200, (ushort)c.V0);
        c.V0 = 105;
        m.WriteU16(c.A0 + 202, (ushort)c.V0);
        c.V0 = 67;
        m.WriteU16(c.A0 + 204, (ushort)c.V0);
        c.V0 = 4294967279;
        m.WriteU16(c.A0 + 206, (ushort)c.V0);
        c.V0 = 400;
        m.WriteU16(c.A0 + 208, (ushort)c.V0);
        // V0 keeps 32767 for the store at +210, since the stores in between use literal zeros.
        c.V0 = 32767;
        m.WriteU8(c.A0 + 213, (byte)0);
        m.WriteU32(c.A0 + 216, c.V1);
        m.WriteU16(c.A0 + 176, (ushort)0);
        m.WriteU32(c.A0 + 180, 0);
        m.WriteU32(c.A0 + 184, 0);
        m.WriteU32(c.A0 + 188, 0);
        m.WriteU32(c.A0 + 164, 0);
        m.WriteU32(c.A0 + 160, 0);
        m.WriteU16(c.A0 + 192, (ushort)0);
        m.WriteU16(c.A0 + 194, (ushort)0);
        m.WriteU16(c.A0 + 210, (ushort)c.V0);
        m.WriteU32(c.A0, 0);
    }
}
