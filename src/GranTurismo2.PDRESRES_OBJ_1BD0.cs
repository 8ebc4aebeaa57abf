/*
 * Stores the incoming V0 into the word at S2, loads A0 with the record in S1, and continues into
 * PDRESRES_OBJ_1BD8.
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
        public static void PDRESRES_OBJ_1BD0(CpuContext c, IMemory m)
        {
            m.WriteU32(c.S2, c.V0);

            c.A0 = c.S1;

            GranTurismo2.PDRESRES_OBJ_1BD8(c, m);
        }
    }
}
