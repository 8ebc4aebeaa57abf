/*
 * Takes the table entry at (word at 0x800A76D0) + S3 and passes it in A0 to the routine at
 * 0x800A76BC and then to the one at 0x800A76C0. It then continues into PDRESRES_OBJ_1BD0 with V0 =
 * -1, so -1 is stored into the word at S2.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PDRESRES_OBJ_1B94(CpuContext c, IMemory m)
        {
            c.V0 = 0x800A0000;
            c.V0 = m.ReadU32(c.V0 + 0x000076D0u);
            // S3 and S2 come from the register state, not arguments; PDRESRES_OBJ_1874 sets them
            // to a 0-or-0xF0 offset and a slot address at 0x800A76F4.
            c.S0 = c.V0 + c.S3;
            c.V0 = 0x800A0000;
            c.V0 = m.ReadU32(c.V0 + 0x000076BCu);
            c.A0 = c.S0;
            c.RA = 0x80089220u;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = 0x800A0000;
            c.V0 = m.ReadU32(c.V0 + 0x000076C0u);
            c.A0 = c.S0;
            c.RA = 0x80089234u;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = 0xFFFFFFFFu;
            PDRESRES_OBJ_1BD0(c, m);
        }
    }
}
