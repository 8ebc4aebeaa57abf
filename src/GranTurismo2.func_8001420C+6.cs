/*
 * Six routines share one calling shape: A0 selects a phase, where 0 runs a setup branch, 1 runs a
 * checking branch, and other values, negatives included, return -1 at once. The one exception is
 * func_800148C8, where phase 2 runs one extra call. In func_8001420C and func_80014424 the phase-0
 * branch then continues into the code that phase 1 runs. Each routine loads the same base record
 * from a fixed global word and works on its fields, chiefly the words at +32, +36 and +40, which
 * are written just before calls to routine 2147562624 or 2147562544, and the halfword at offset 2
 * of the record pointed to by +12. Each saves the S registers it uses and RA in its own frame,
 * restores them on every exit, and leaves -1 or a small code in V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Phase 0 may rewrite two halfword fields, then phases 0 and 1 both fill +36/+40, set the
        /// +540 word, and pick a result from the offset-2 halfword of the +12 record and from the
        /// +548 halfword read on entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001420C(CpuContext c, IMemory m)
        {
    // Opens a 48-byte frame; S0–S3 and RA go into slots 24–40 and are read back at L4, which every
    // path reaches, so new exits must jump to L4.
    c.SP = c.SP - 48u;
    m.WriteU32(c.SP + 28u, c.S1);
    c.V0 = 2148204544u;
    m.WriteU32(c.SP + 24u, c.S0);
    // S0 keeps the base record read from the global word at V0 - 29224; every later field offset
    // in this function is taken from it.
    c.S0 = m.ReadU32(c.V0 - 29224u);
    c.V0 = 1u;
    m.WriteU32(c.SP + 40u, c.RA);
    m.WriteU32(c.SP + 36u, c.S3);
    m.WriteU32(c.SP + 32u, c.S2);
    // S3 takes the sign-extended +548 halfword at entry, so the final choice at L1 uses this early
    // value even if later calls change the field.
    c.S3 = (uint)(int)(short)m.ReadU16(c.S0 + 548u);
    // A0 == 1 skips setup, A0 == 0 runs it, and everything else reaches L4 with V0 = -1 and no
    // further work.
    if(c.A0 == c.V0)
    {
        c.S1 = uint.MaxValue;
    }
    else
    {
        c.S1 = uint.MaxValue;
        // Signed compare: A0 = 5 gives 0 here and returns -1, while A0 = -1 gives 1, then fails
        // the zero test below and also returns -1.
        c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
        if(c.V0 == 0)
        {
            c.V0 = c.S1;
            goto L4;
        }
        c.V0 = c.S1;
        if(c.A0 != 0)
        {
            c.V1 = c.S0 + 48u;
            goto L4;
        }
        c.V1 = c.S0 + 48u;
        c.V0 = (uint)(int)(short)m.ReadU16(c.V1 + 24u);
        // When the signed +72 halfword is non-negative, it becomes the bitwise NOT of +52, and +94
        // becomes the NOT of +92; for example, +52 = 0 makes +72 read back as -1, so a later phase
        // 0 skips this rewrite.
        if((int)c.V0 >= 0)
        {
            c.V0 = (uint)m.ReadU16(c.V1 + 4u);
            c.V0 = ~(0u | c.V0);
            m.WriteU16(c.V1 + 24u, (ushort)c.V0);
            c.V1 = c.S0 + 76u;
            c.V0 = (uint)m.ReadU16(c.V1 + 16u);
            c.V0 = ~(0u | c.V0);
            m.WriteU16(c.V1 + 18u, (ushort)c.V0);
        }
        c.V0 = m.ReadU32(c.S0 + 12u);
        c.V1 = (uint)(int)(short)m.ReadU16(c.V0 + 2u);
        c.V0 = 3u;
        // A value of 3 ends phase 0 early with result 3, skipping the call below and the shared
        // tail.
        if(c.V1 == c.V0)
        {
            c.S1 = 3u;
            goto L3;
        }
        c.A0 = c.S0 + 400u;
        c.RA = 2147566252u; // 0x800142AC
        Dispatcher.Call(c, m, 2147935112u);
    }
    // Routine 2147565216 receives two stack-slot addresses and A2 = 1; its V0, kept in S2, decides
    // how +36/+40 are filled and which +540 value is used.
    c.A0 = c.SP + 16u;
    c.A1 = c.SP + 20u;
    c.A2 = 1u;
    c.RA = 2147566268u; // 0x800142BC
    Dispatcher.Call(c, m, 2147565216u);
    c.S2 = c.V0;
    // If S2 is zero, the two words left in the stack slots go to +36 and +40; otherwise +36 gets a
    // fixed value and +40 that value plus 25.
    if(c.S2 != 0)
    {
        c.V0 = 2149318656u;
    }
    else
    {
        c.V0 = 2149318656u;
        c.V0 = m.ReadU32(c.SP + 16u);
        c.V1 = m.ReadU32(c.SP + 20u);
        m.WriteU32(c.S0 + 36u, c.V0);
        m.WriteU32(c.S0 + 40u, c.V1);
        goto L0;
    }
    c.V0 = c.V0 - 26590u;
    m.WriteU32(c.S0 + 36u, c.V0);
    c.V0 = c.V0 + 25u;
    m.WriteU32(c.S0 + 40u, c.V0);
L0:
    c.RA = 2147566324u; // 0x800142F4
    Dispatcher.Call(c, m, 2147562544u);
    // The +540 word gets the first OR'd constant; it is replaced by the second only when S2 is
    // zero and the signed byte at +525 (offset 125 of the +400 block) is zero.
    c.V0 = 41943040u;
    c.V0 = c.V0 | 16396u;
    c.V1 = c.S0 + 400u;
    if(c.S2 != 0)
    {
        m.WriteU32(c.V1 + 140u, c.V0);
    }
    else
    {
        m.WriteU32(c.V1 + 140u, c.V0);
        c.V0 = (uint)(sbyte)m.ReadU8(c.V1 + 125u);
        if(c.V0 != 0)
        {
            c.V0 = 34078720u;
        }
        else
        {
            c.V0 = 34078720u;
            c.V0 = c.V0 | 2096u;
            m.WriteU32(c.V1 + 140u, c.V0);
        }
    }
    // The offset-2 halfword is reread after the calls, so its current value decides: 0 leads to
    // the routine 2147915460 check, 3 returns 3 after two calls, and any other value goes to L1.
    c.V0 = m.ReadU32(c.S0 + 12u);
    c.V1 = (uint)(int)(short)m.ReadU16(c.V0 + 2u);
    if(c.V1 == 0)
    {
        c.V0 = 3u;
    }
    else
    {
        c.V0 = 3u;
        if(c.V1 != c.V0) goto L1;
        c.A0 = 7u;
        c.RA = 2147566408u; // 0x80014348
        Dispatcher.Call(c, m, 2147878976u);
        c.A0 = c.S0 + 400u;
        c.RA = 2147566416u; // 0x80014350
        Dispatcher.Call(c, m, 2147935228u);
        c.S1 = 3u;
        goto L3;
    }
    c.A0 = c.S0 + 1164u;
    c.A1 = 1u;
    c.RA = 2147566436u; // 0x80014364
    // If routine 2147915460 on the +1164 block with A1 = 1 returns zero, the +400 block goes to
    // routine 2147935228 and the result is 5; otherwise the choice falls to S3 at L1.
    Dispatcher.Call(c, m, 2147915460u);
    if(c.V0 == 0)
    {
        c.A0 = c.S0 + 400u;
        c.RA = 2147566452u; // 0x80014374
        Dispatcher.Call(c, m, 2147935228u);
        c.S1 = 5u;
        goto L3;
    }
L1:
    if(c.S3 != 0)
    {
        if((int)c.S3 > 0)
        {
            c.V0 = 1u;
        }
        else
        {
            c.V0 = 1u;
            c.V0 = uint.MaxValue;
            if(c.S3 == c.V0)
            {
                c.V0 = c.S1;
                goto L2;
            }
            c.V0 = c.S1;
            goto L4;
        }
        if(c.S3 != c.V0)
        {
            c.V0 = c.S1;
            goto L4;
        }
        c.V0 = c.S1;
    L2:
        c.A0 = c.S0 + 400u;
        c.RA = 2147566512u; // 0x800143B0
        Dispatcher.Call(c, m, 2147935228u);
        c.S1 = 22u;
    }
    else
    {
        // A nonzero reply from routine 2147565076 leads to calls that end with 9 if routine
        // 2147915460 then reports nonzero, else 5; a zero reply calls 2147878976 with A0 = 0 and
        // returns -1.
        c.A0 = 1u;
        c.RA = 2147566528u; // 0x800143C0
        Dispatcher.Call(c, m, 2147565076u);
        if(c.V0 != 0)
        {
            c.A0 = 1u;
            c.RA = 2147566544u; // 0x800143D0
            Dispatcher.Call(c, m, 2147878976u);
            c.A0 = c.S0 + 400u;
            c.RA = 2147566552u; // 0x800143D8
            Dispatcher.Call(c, m, 2147935228u);
            c.S1 = 9u;
            c.RA = 2147566560u; // 0x800143E0
            Dispatcher.Call(c, m, 2147563204u);
            c.A0 = c.S0 + 1164u;
            c.A1 = 1u;
            c.RA = 2147566572u; // 0x800143EC
            Dispatcher.Call(c, m, 2147915460u);
            if(c.V0 != 0)
            {
                c.V0 = c.S1;
                goto L4;
            }
            c.V0 = c.S1;
            c.S1 = 5u;
        }
        else
        {
            c.A0 = 0u;
            c.RA = 2147566596u; // 0x80014404
            Dispatcher.Call(c, m, 2147878976u);
        }
    }
// L3 copies a result kept in S1 into V0; paths entering at L4 have set V0 themselves.
L3:
    c.V0 = c.S1;
L4:
    c.RA = m.ReadU32(c.SP + 40u);
    c.S3 = m.ReadU32(c.SP + 36u);
    c.S2 = m.ReadU32(c.SP + 32u);
    c.S1 = m.ReadU32(c.SP + 28u);
    c.S0 = m.ReadU32(c.SP + 24u);
    c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Phase 0 passes the +552 block to routine 2147935112, sets its offset-125 byte to 1,
        /// fills +36/+40, clears +72 and +94, then joins phase 1, which decides from the offset-2
        /// halfword of the +12 record and the +700 halfword read on entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014424(CpuContext c, IMemory m)
        {
    c.SP = c.SP - 40u;
    c.V0 = 2148204544u;
    m.WriteU32(c.SP + 20u, c.S1);
    c.S1 = m.ReadU32(c.V0 - 29224u);
    m.WriteU32(c.SP + 28u, c.S3);
    m.WriteU32(c.SP + 32u, c.S4);
    // S4 = 1 serves three purposes: the phase test, the byte stored at offset 125 of the +552
    // block, and the value +700 is matched against.
    c.S4 = 1u;
    m.WriteU32(c.SP + 36u, c.RA);
    m.WriteU32(c.SP + 24u, c.S2);
    m.WriteU32(c.SP + 16u, c.S0);
    // This halfword is read before the phase-0 setup runs, so the later test sees the entry value.
    c.S2 = (uint)(int)(short)m.ReadU16(c.S1 + 700u);
    if(c.A0 == c.S4)
    {
        c.S3 = uint.MaxValue;
    }
    else
    {
        c.S3 = uint.MaxValue;
        c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
        if(c.V0 == 0)
        {
            c.V0 = c.S3;
            goto L1;
        }
        c.V0 = c.S3;
        if(c.A0 != 0)
        {
            c.S0 = c.S1 + 552u;
            goto L1;
        }
        c.S0 = c.S1 + 552u;
        c.A0 = c.S0;
        c.RA = 2147566708u; // 0x80014474
        Dispatcher.Call(c, m, 2147935112u);
        c.V0 = 2149318656u;
        c.V0 = c.V0 - 26432u;
        m.WriteU8(c.S0 + 125u, (byte)c.S4);
        m.WriteU32(c.S1 + 36u, c.V0);
        c.V0 = 2149515264u;
        c.V0 = c.V0 - 2090u;
        m.WriteU32(c.S1 + 40u, c.V0);
        c.RA = 2147566740u; // 0x80014494
        Dispatcher.Call(c, m, 2147562544u);
        m.WriteU16(c.S1 + 72u, (ushort)0);
        m.WriteU16(c.S1 + 94u, (ushort)0);
    }
    c.V0 = m.ReadU32(c.S1 + 12u);
    c.V1 = (uint)(int)(short)m.ReadU16(c.V0 + 2u);
    c.V0 = 3u;
    // Any value other than 3 sends the +552 block to routine 2147935228 and returns 2, whatever S2
    // holds.
    if(c.V1 != c.V0)
    {
        c.A0 = c.S1 + 552u;
        c.RA = 2147566780u; // 0x800144BC
        Dispatcher.Call(c, m, 2147935228u);
        c.S3 = 2u;
    }
    else if(c.S2 != 0)
    {
        // S2 = -1 or 1 gives 22, other nonzero values return -1, and zero calls routine 2147878976
        // with A0 = 1 and returns 4; for example, S2 = -2 fails the -1 test and exits with -1.
        if((int)c.S2 <= 0)
        {
            if(c.S2 == c.S3)
            {
                c.V0 = c.S3;
                goto L0;
            }
            c.V0 = c.S3;
            goto L1;
        }
        if(c.S2 != c.S4)
        {
            c.V0 = c.S3;
            goto L1;
        }
        c.V0 = c.S3;
    L0:
        c.S3 = 22u;
    }
    else
    {
        c.A0 = 1u;
        c.RA = 2147566844u; // 0x800144FC
        Dispatcher.Call(c, m, 2147878976u);
        c.S3 = 4u;
    }
    c.V0 = c.S3;
L1:
    c.RA = m.ReadU32(c.SP + 36u);
    c.S4 = m.ReadU32(c.SP + 32u);
    c.S3 = m.ReadU32(c.SP + 28u);
    c.S2 = m.ReadU32(c.SP + 24u);
    c.S1 = m.ReadU32(c.SP + 20u);
    c.S0 = m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Phase 0 returns 1 if routine 2148005288 (A0 = 1) is nonzero; otherwise it fills +36/+40,
        /// calls 2147562544 and returns -1. Phase 1 maps routine 2147997644's result: 0 gives 5, 1
        /// gives -1, and any other value stores +32, calls 2147562624 and returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014524(CpuContext c, IMemory m)
        {
    c.SP = c.SP - 32u;
    m.WriteU32(c.SP + 16u, c.S0);
    // The phase value stays in S0 and is later compared with routine 2147997644's result, so a
    // result equal to the phase value 1 returns -1.
    c.S0 = c.A0;
    m.WriteU32(c.SP + 24u, c.S2);
    c.S2 = uint.MaxValue;
    c.V0 = 2148204544u;
    m.WriteU32(c.SP + 20u, c.S1);
    c.S1 = m.ReadU32(c.V0 - 29224u);
    c.V0 = 1u;
    if(c.S0 == c.V0)
    {
        m.WriteU32(c.SP + 28u, c.RA);
    }
    else
    {
        m.WriteU32(c.SP + 28u, c.RA);
        c.V0 = (uint)((int)c.S0 < 2 ? 1 : 0);
        if(c.V0 == 0)
        {
            c.V0 = c.S2;
            goto L3;
        }
        c.V0 = c.S2;
        if(c.S0 != 0) goto L3;
        c.A0 = 1u;
        c.RA = 2147566956u; // 0x8001456C
        Dispatcher.Call(c, m, 2148005288u);
        if(c.V0 != 0)
        {
            // The V0 load before this jump is overwritten: L1 sets S2 to 1, so the result is 1 and
            // nothing is written.
            c.V0 = 2149318656u;
            goto L1;
        }
        c.V0 = 2149318656u;
        c.V0 = c.V0 - 24623u;
        m.WriteU32(c.S1 + 36u, c.V0);
        c.V0 = 2149515264u;
        c.V0 = c.V0 - 2236u;
        m.WriteU32(c.S1 + 40u, c.V0);
        c.RA = 2147566988u; // 0x8001458C
        Dispatcher.Call(c, m, 2147562544u);
        c.V0 = c.S2;
        goto L3;
    }
    c.RA = 2147567004u; // 0x8001459C
    Dispatcher.Call(c, m, 2147997644u);
    if(c.V0 != 0)
    {
        // S0 is 1 in this branch, so a result of 1 returns -1 with no writes, while a result such
        // as 2 stores +32 and returns 1.
        if(c.V0 != c.S0)
        {
            c.V0 = 2149318656u;
            goto L0;
        }
        c.V0 = 2149318656u;
        c.V0 = c.S2;
        goto L3;
    }
    c.S2 = 5u;
    goto L2;
L0:
    c.V0 = c.V0 - 24580u;
    m.WriteU32(c.S1 + 32u, c.V0);
    c.RA = 2147567048u; // 0x800145C8
    Dispatcher.Call(c, m, 2147562624u);
L1:
    c.S2 = 1u;
L2:
    c.V0 = c.S2;
L3:
    c.RA = m.ReadU32(c.SP + 28u);
    c.S2 = m.ReadU32(c.SP + 24u);
    c.S1 = m.ReadU32(c.SP + 20u);
    c.S0 = m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Phase 0 returns 6 when a global byte is below 3; otherwise it fills a halfword table
        /// (offsets 4 and 6 with 3, 8 with the byte, 28 with 0), sets +36/+40, clears +72/+94 and
        /// returns -1. Phase 1 returns 2 when the offset-2 halfword is nonzero, otherwise it picks
        /// 7, -1 or 22 from the +854 halfword.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800145E8(CpuContext c, IMemory m)
        {
    c.SP = c.SP - 32u;
    m.WriteU32(c.SP + 20u, c.S1);
    c.V0 = 2148204544u;
    m.WriteU32(c.SP + 16u, c.S0);
    c.S0 = m.ReadU32(c.V0 - 29224u);
    c.V0 = 1u;
    m.WriteU32(c.SP + 24u, c.RA);
    // A1 holds the signed +854 halfword from entry; the phase-1 path that tests it makes no call
    // before the test.
    c.A1 = (uint)(int)(short)m.ReadU16(c.S0 + 854u);
    if(c.A0 == c.V0)
    {
        c.S1 = uint.MaxValue;
    }
    else
    {
        c.S1 = uint.MaxValue;
        c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
        if(c.V0 == 0)
        {
            c.V0 = c.S1;
            goto L2;
        }
        c.V0 = c.S1;
        if(c.A0 != 0) goto L2;
        c.V0 = 2149515264u;
        c.A0 = (uint)m.ReadU8(c.V0 + 3042u);
        // The byte is read unsigned, so only 0, 1 or 2 pass this test and return 6.
        c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
        if(c.V0 == 0)
        {
            c.V0 = 2147811328u;
        }
        else
        {
            c.V0 = 2147811328u;
            c.S1 = 6u;
            goto L1;
        }
        // The table base is V0 - 18684; later writes to 2147811328 - 18656 land on this table's
        // offset 28.
        c.V0 = c.V0 - 18684u;
        c.V1 = 3u;
        m.WriteU16(c.V0 + 6u, (ushort)c.V1);
        m.WriteU16(c.V0 + 8u, (ushort)c.A0);
        m.WriteU16(c.V0 + 4u, (ushort)c.V1);
        m.WriteU16(c.V0 + 28u, (ushort)0);
        c.V0 = 2149318656u;
        c.V0 = c.V0 - 24533u;
        m.WriteU32(c.S0 + 36u, c.V0);
        c.V0 = 2147614720u;
        c.V0 = c.V0 + 4324u;
        m.WriteU32(c.S0 + 40u, c.V0);
        c.RA = 2147567224u; // 0x80014678
        Dispatcher.Call(c, m, 2147562544u);
        m.WriteU16(c.S0 + 72u, (ushort)0);
        m.WriteU16(c.S0 + 94u, (ushort)0);
        goto L1;
    }
    c.V0 = m.ReadU32(c.S0 + 12u);
    c.V0 = (uint)(int)(short)m.ReadU16(c.V0 + 2u);
    if(c.V0 == 0)
    {
        c.V0 = 2147811328u;
    }
    else
    {
        c.V0 = 2147811328u;
        // When the halfword is nonzero, -1 from S1 goes into the table's offset-28 halfword and
        // the result is 2.
        m.WriteU16(c.V0 - 18656u, (ushort)c.S1);
        c.S1 = 2u;
        goto L1;
    }
    // Values of -4 or below, or 0 and above, give 7; -3 and -2 return -1 with no write; exactly -1
    // gives 22. Trace A1 = 5: not below -3, not below -1, and not -1, so it reaches L0.
    c.V0 = (uint)((int)c.A1 < -3 ? 1 : 0);
    if(c.V0 != 0)
    {
        c.V1 = 2147811328u;
    }
    else
    {
        c.V1 = 2147811328u;
        c.V0 = (uint)((int)c.A1 < -1 ? 1 : 0);
        if(c.V0 != 0)
        {
            c.V0 = c.S1;
            goto L2;
        }
        c.V0 = c.S1;
        if(c.A1 != c.S1)
        {
            c.V0 = uint.MaxValue;
            goto L0;
        }
        c.V0 = uint.MaxValue;
        c.V0 = 2147811328u;
        m.WriteU16(c.V0 - 18656u, (ushort)c.S1);
        c.S1 = 22u;
        goto L1;
    }
    c.V0 = uint.MaxValue;
// L0 stores -1 into the table's offset-28 halfword, then passes the +1164 block to routine
// 2147914012 and returns 7.
L0:
    m.WriteU16(c.V1 - 18656u, (ushort)c.V0);
    c.A0 = c.S0 + 1164u;
    c.RA = 2147567336u; // 0x800146E8
    Dispatcher.Call(c, m, 2147914012u);
    c.S1 = 7u;
L1:
    c.V0 = c.S1;
L2:
    c.RA = m.ReadU32(c.SP + 24u);
    c.S1 = m.ReadU32(c.SP + 20u);
    c.S0 = m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Phase 0 calls 2147878976 with A0 = 0, passes the +96 block to 2147935112, clears its
        /// offset-125 byte, sets +36/+40, calls 2147562544 and returns -1. Phase 1 returns 2 either
        /// way the offset-2 test goes, except that a zero halfword lets the +244 value give 22 (for
        /// 1 or -1) or -1 (other nonzero).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014704(CpuContext c, IMemory m)
        {
    c.SP = c.SP - 32u;
    m.WriteU32(c.SP + 24u, c.S2);
    c.V0 = 2148204544u;
    m.WriteU32(c.SP + 20u, c.S1);
    c.S1 = m.ReadU32(c.V0 - 29224u);
    c.V0 = 1u;
    m.WriteU32(c.SP + 28u, c.RA);
    m.WriteU32(c.SP + 16u, c.S0);
    // V1 holds the signed +244 halfword; no call runs before phase 1 tests it.
    c.V1 = (uint)(int)(short)m.ReadU16(c.S1 + 244u);
    if(c.A0 == c.V0)
    {
        c.S2 = uint.MaxValue;
    }
    else
    {
        c.S2 = uint.MaxValue;
        c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
        if(c.V0 == 0)
        {
            c.V0 = c.S2;
            goto L1;
        }
        c.V0 = c.S2;
        if(c.A0 != 0) goto L1;
        c.A0 = 0u;
        c.RA = 2147567436u; // 0x8001474C
        Dispatcher.Call(c, m, 2147878976u);
        c.S0 = c.S1 + 96u;
        c.A0 = c.S0;
        c.RA = 2147567448u; // 0x80014758
        Dispatcher.Call(c, m, 2147935112u);
        c.V0 = 2149318656u;
        c.V0 = c.V0 - 26385u;
        m.WriteU8(c.S0 + 125u, (byte)0);
        m.WriteU32(c.S1 + 36u, c.V0);
        c.V0 = 2147614720u;
        c.V0 = c.V0 + 4324u;
        m.WriteU32(c.S1 + 40u, c.V0);
        c.RA = 2147567480u; // 0x80014778
        Dispatcher.Call(c, m, 2147562544u);
        c.V0 = c.S2;
        goto L1;
    }
    c.V0 = m.ReadU32(c.S1 + 12u);
    c.V0 = (uint)(int)(short)m.ReadU16(c.V0 + 2u);
    if(c.V0 != 0)
    {
        c.A0 = c.S1 + 96u;
        c.RA = 2147567520u; // 0x800147A0
        Dispatcher.Call(c, m, 2147935228u);
        c.S2 = 2u;
    }
    else if(c.V1 != 0)
    {
        if((int)c.V1 <= 0)
        {
            if(c.V1 == c.S2)
            {
                c.V0 = c.S2;
                goto L0;
            }
            c.V0 = c.S2;
            goto L1;
        }
        // A0 still holds the phase value 1, so this tests V1 against 1; changing A0 earlier would
        // change the test.
        if(c.V1 != c.A0)
        {
            c.V0 = c.S2;
            goto L1;
        }
        c.V0 = c.S2;
    L0:
        c.S2 = 22u;
    }
    else
    {
        c.A0 = 1u;
        c.RA = 2147567584u; // 0x800147E0
        Dispatcher.Call(c, m, 2147878976u);
        c.S2 = 2u;
    }
    c.V0 = c.S2;
L1:
    c.RA = m.ReadU32(c.SP + 28u);
    c.S2 = m.ReadU32(c.SP + 24u);
    c.S1 = m.ReadU32(c.SP + 20u);
    c.S0 = m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Phase 0 calls routine 2147915500 on the +1164 block with A1 = 1, fills +36/+40, calls
        /// 2147562544, and returns 1 if the first call was nonzero, else -1. Phase 1 maps routine
        /// 2147997644's result: 0 gives 8, 1 gives -1, and other values store +32, call 2147562624
        /// and return 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014800(CpuContext c, IMemory m)
        {
    c.SP = c.SP - 32u;
    m.WriteU32(c.SP + 16u, c.S0);
    c.S0 = c.A0;
    m.WriteU32(c.SP + 24u, c.S2);
    c.S2 = uint.MaxValue;
    c.V0 = 2148204544u;
    m.WriteU32(c.SP + 20u, c.S1);
    c.S1 = m.ReadU32(c.V0 - 29224u);
    c.V0 = 1u;
    if(c.S0 == c.V0)
    {
        m.WriteU32(c.SP + 28u, c.RA);
    }
    else
    {
        m.WriteU32(c.SP + 28u, c.RA);
        c.V0 = (uint)((int)c.S0 < 2 ? 1 : 0);
        if(c.V0 == 0)
        {
            c.V0 = c.S2;
            goto L2;
        }
        c.V0 = c.S2;
        if(c.S0 != 0)
        {
            c.A0 = c.S1 + 1164u;
            goto L2;
        }
        c.A0 = c.S1 + 1164u;
        c.A1 = 1u;
        c.RA = 2147567688u; // 0x80014848
        Dispatcher.Call(c, m, 2147915500u);
        if(c.V0 == 0)
        {
            c.V0 = 2149318656u;
        }
        else
        {
            c.V0 = 2149318656u;
            // Only S2 depends on the reply; the +36/+40 writes and the call run in both cases.
            c.S2 = 1u;
        }
        c.V0 = c.V0 - 24484u;
        m.WriteU32(c.S1 + 36u, c.V0);
        c.V0 = 2149515264u;
        c.V0 = c.V0 - 2236u;
        m.WriteU32(c.S1 + 40u, c.V0);
        c.RA = 2147567724u; // 0x8001486C
        Dispatcher.Call(c, m, 2147562544u);
        c.V0 = c.S2;
        goto L2;
    }
    c.RA = 2147567740u; // 0x8001487C
    Dispatcher.Call(c, m, 2147997644u);
    if(c.V0 != 0)
    {
        // S0 is 1 here, so a result of 1 returns -1 with no writes.
        if(c.V0 != c.S0)
        {
            c.V0 = 2149318656u;
            goto L0;
        }
        c.V0 = 2149318656u;
        c.V0 = c.S2;
        goto L2;
    }
    c.S2 = 8u;
    goto L1;
L0:
    c.V0 = c.V0 - 24431u;
    m.WriteU32(c.S1 + 32u, c.V0);
    c.RA = 2147567784u; // 0x800148A8
    Dispatcher.Call(c, m, 2147562624u);
    c.S2 = 1u;
L1:
    c.V0 = c.S2;
L2:
    c.RA = m.ReadU32(c.SP + 28u);
    c.S2 = m.ReadU32(c.SP + 24u);
    c.S1 = m.ReadU32(c.SP + 20u);
    c.S0 = m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Phase 0 calls routines 2147914732 and 2147915548 on the +1164 block. A nonzero reply
        /// from the second stores +32 and returns 1; zero sets two +860 words, runs 2147926092,
        /// sets +36/+40 and returns -1. Phase 1 maps 2147997644's result to 2, -1 or 1, and phase 2
        /// calls 2147926388 and returns -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800148C8(CpuContext c, IMemory m)
        {
    c.SP = c.SP - 32u;
    m.WriteU32(c.SP + 16u, c.S0);
    c.S0 = c.A0;
    m.WriteU32(c.SP + 24u, c.S2);
    c.S2 = uint.MaxValue;
    c.V0 = 2148204544u;
    m.WriteU32(c.SP + 20u, c.S1);
    c.S1 = m.ReadU32(c.V0 - 29224u);
    c.V0 = 1u;
    if(c.S0 == c.V0)
    {
        m.WriteU32(c.SP + 28u, c.RA);
    }
    else
    {
        m.WriteU32(c.SP + 28u, c.RA);
        // Phase 2 goes to L3 and phase 0 to L0; other values return -1. For example, A0 = 3 fails
        // the below-2 test, differs from 2, and exits.
        c.V0 = (uint)((int)c.S0 < 2 ? 1 : 0);
        if(c.V0 == 0)
        {
            c.V0 = 2u;
        }
        else
        {
            c.V0 = 2u;
            if(c.S0 == 0)
            {
                c.V0 = c.S2;
                goto L0;
            }
            c.V0 = c.S2;
            goto L5;
        }
        if(c.S0 == c.V0)
        {
            c.V0 = c.S2;
            goto L3;
        }
        c.V0 = c.S2;
        goto L5;
    L0:
        c.S0 = c.S1 + 1164u;
        c.A0 = c.S0;
        c.RA = 2147567916u; // 0x8001492C
        Dispatcher.Call(c, m, 2147914732u);
        c.A0 = c.S0;
        c.A1 = 1u;
        c.RA = 2147567928u; // 0x80014938
        Dispatcher.Call(c, m, 2147915548u);
        if(c.V0 == 0)
        {
            c.V0 = 2149318656u;
        }
        else
        {
            c.V0 = 2149318656u;
            c.V0 = c.V0 - 26473u;
            goto L2;
        }
        // Stores 5388 at +876 and the OR of the two constants at +872 (offsets 16 and 12 of the
        // +860 block) before routine 2147926092 receives that block.
        c.V1 = 786432u;
        c.V1 = c.V1 | 20624u;
        c.A0 = c.S1 + 860u;
        c.V0 = 5388u;
        m.WriteU32(c.A0 + 16u, c.V0);
        m.WriteU32(c.A0 + 12u, c.V1);
        c.RA = 2147567972u; // 0x80014964
        Dispatcher.Call(c, m, 2147926092u);
        c.V0 = 2149318656u;
        c.V0 = c.V0 - 24661u;
        m.WriteU32(c.S1 + 36u, c.V0);
        c.V0 = 2149515264u;
        c.V0 = c.V0 - 2236u;
        m.WriteU32(c.S1 + 40u, c.V0);
        c.RA = 2147568000u; // 0x80014980
        Dispatcher.Call(c, m, 2147562544u);
        c.V0 = c.S2;
        goto L5;
    }
    c.RA = 2147568016u; // 0x80014990
    Dispatcher.Call(c, m, 2147997644u);
    if(c.V0 != 0)
    {
        if(c.V0 != c.S0)
        {
            c.V0 = 2149318656u;
            goto L1;
        }
        // A result of 1 loads A1 from a fixed global word and passes it, with the +860 block, to
        // routine 2147926132, returning -1.
        c.V0 = 2149318656u;
        c.V0 = 2149515264u;
        c.A1 = m.ReadU32(c.V0 + 1752u);
        c.A0 = c.S1 + 860u;
        c.RA = 2147568048u; // 0x800149B0
        Dispatcher.Call(c, m, 2147926132u);
        c.V0 = c.S2;
        goto L5;
    }
    // A zero result stores the low 16 bits of S2, that is 0xFFFF, at +912 before S2 becomes 2.
    m.WriteU16(c.S1 + 912u, (ushort)c.S2);
    c.S2 = 2u;
    goto L4;
// This path and the phase-0 nonzero case meet at L2 with the same V0 - 26473 value, which goes to
// +32 before routine 2147562624.
L1:
    c.V0 = c.V0 - 26473u;
    m.WriteU16(c.S1 + 912u, (ushort)c.S2);
L2:
    m.WriteU32(c.S1 + 32u, c.V0);
    c.RA = 2147568084u; // 0x800149D4
    Dispatcher.Call(c, m, 2147562624u);
    c.S2 = 1u;
    goto L4;
// Only phase 2 reaches L3; S2 is still -1 there, so L4 returns -1.
L3:
    c.A0 = c.S1 + 860u;
    c.RA = 2147568100u; // 0x800149E4
    Dispatcher.Call(c, m, 2147926388u);
L4:
    c.V0 = c.S2;
L5:
    c.RA = m.ReadU32(c.SP + 28u);
    c.S2 = m.ReadU32(c.SP + 24u);
    c.S1 = m.ReadU32(c.SP + 20u);
    c.S0 = m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 32u;
        }
    }
}
