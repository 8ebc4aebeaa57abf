/*
 * Fills the two pointer outputs given in A0 and A1 from the two halfwords that the global
 * structure's word at +12 points to. Both outputs first receive the same default address. The
 * first halfword, when it is 0 to 4, selects an entry in a jump table; the entry is matched to one
 * of five cases that write a fixed address to *A0. The second halfword selects the value for *A1,
 * and its case 3 writes only when A2 is nonzero. S0 records whether either output was written, and
 * the result is 0 if one was and 1 if neither was.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013EA0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 48u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A1;
            m.WriteU32(c.SP + 36u, c.S5);
            c.S5 = c.A2;
            c.V1 = 2148204544u;
            c.V0 = 2147614720u;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = m.ReadU32(c.V1 - 29224u);
            c.V0 = c.V0 + 4324u;
            m.WriteU32(c.SP + 40u, c.RA);
            m.WriteU32(c.SP + 32u, c.S4);
            m.WriteU32(c.SP + 16u, c.S0);
            // The default is the same address that func_8001407C stores at offsets 36 and 40 of
            // the global structure.
            m.WriteU32(c.S1, c.V0);
            m.WriteU32(c.S3, c.V0);
            c.V0 = m.ReadU32(c.S2 + 12u);
            c.S4 = 0u;
            c.V1 = (uint)(short)m.ReadU16(c.V0);
            // This compare is unsigned, so only 0 to 4 use the table; a negative halfword
            // sign-extends to a large value and skips to the second stage with *A0 left at the
            // default.
            c.V0 = (uint)(c.V1 < 5u ? 1 : 0);
            if (c.V0 == 0)
            {
                c.S0 = c.S4;
            }
            else
            {
                c.S0 = c.S4;
                c.V0 = 2147614720u;
                c.V0 = c.V0 + 4332u;
                // Table entry address = table base + 4 * halfword; for example halfword 3 reads
                // the word 12 bytes in.
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1);
                uint target = c.V0;
                // Each known table value maps to a local case label; a value outside these five is
                // dispatched as an address through the dispatcher.
                if (target <= 2147565356u)
                {
                    if (target == 2147565344u) goto L0;
                    if (target == 2147565356u) goto L1;
                }
                else
                {
                    if (target == 2147565368u) goto L2;
                    if (target == 2147565380u) goto L3;
                    if (target == 2147565408u) goto L4;
                }
                // jalr $v0
                Dispatcher.Call(c, m, c.V0);
                return;
            L0:
                c.V0 = 2149318656u;
                c.V0 = c.V0 - 27088u;
                goto L5;
            L1:
                c.V0 = 2149318656u;
                c.V0 = c.V0 - 26522u;
                goto L5;
            L2:
                c.V0 = 2149318656u;
                c.V0 = c.V0 - 26920u;
                goto L5;
            // This case tests first: 0x800696C4 is called with the global's +6684 area and 0, as
            // in func_80013E14. A nonzero result leaves *A0 at the default and S0 at 0; a zero
            // result writes the same address as the L1 case.
            L3:
                c.A0 = c.S2 + 6684u;
                c.A1 = 0u;
                // jal to 0x800696C4
                c.RA = 0x80013F50;
                Dispatcher.Call(c, m, 0x800696C4);
                if (c.V0 != 0)
                {
                    c.V0 = 2149318656u;
                    goto L6;
                }
                c.V0 = 2149318656u;
                c.V0 = c.V0 - 26522u;
                goto L5;
            L4:
                c.V0 = 2149318656u;
                c.V0 = c.V0 - 26834u;
            L5:
                m.WriteU32(c.S1, c.V0);
                c.S0 = 1u;
            }
        // Second stage, on the halfword at +2 of the same block. Values 1, 2, 3 (only with A2
        // nonzero) and 4 each write a different fixed address to *A1 and set S0. Values 0,
        // negatives, values above 4, and 3 with A2 zero write nothing.
        L6:
            c.V0 = m.ReadU32(c.S2 + 12u);
            c.V1 = (uint)(short)m.ReadU16(c.V0 + 2u);
            c.V0 = 2u;
            if (c.V1 == c.V0)
            {
                c.A0 = c.V1;
            }
            else
            {
                c.A0 = c.V1;
                c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = 1u;
                }
                else
                {
                    c.V0 = 1u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 2149318656u;
                        goto L9;
                    }
                    c.V0 = 2149318656u;
                    goto L11;
                }
                c.V0 = 3u;
                if (c.A0 == c.V0)
                {
                    c.V0 = 4u;
                    goto L7;
                }
                c.V0 = 4u;
                if (c.A0 == c.V0)
                {
                    c.V0 = 2149318656u;
                    goto L8;
                }
                c.V0 = 2149318656u;
                goto L11;
            }
            c.V0 = 2149318656u;
            c.V0 = c.V0 - 27051u;
            goto L10;
        L7:
            if (c.S5 == 0)
            {
                c.V0 = 2149318656u;
                goto L11;
            }
            c.V0 = 2149318656u;
            c.V0 = c.V0 - 26967u;
            goto L10;
        L8:
            c.V0 = c.V0 - 26877u;
            goto L10;
        L9:
            c.V0 = c.V0 - 26798u;
        L10:
            m.WriteU32(c.S3, c.V0);
            c.S0 = 1u;
        // Returns 0 if either stage wrote an output and 1 if both outputs stayed at the default.
        L11:
            if (c.S0 != 0)
            {
                c.V0 = c.S4;
            }
            else
            {
                c.V0 = c.S4;
                c.S4 = 1u;
                c.V0 = c.S4;
            }
            c.RA = m.ReadU32(c.SP + 40u);
            c.S5 = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 48u;
            return;
        }
    }
}
