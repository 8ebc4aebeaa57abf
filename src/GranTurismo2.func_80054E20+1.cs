using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Reserves a 176-byte frame and saves FP, RA and S0–S7 near its top; the epilogue reloads
        /// them from the same offsets. Incoming A0 and A1 go to their home slots at SP+176 and
        /// SP+180, so they can be reread after calls that overwrite the argument registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80054E20(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 176u;
            m.WriteU32(c.SP + 168u, c.FP);
            // SP+196 is the caller's SP+20, the sixth argument slot. FP keeps that value for the
            // whole body and is passed as A2 to every call at 2147923272 and to the final call.
            c.FP = m.ReadU32(c.SP + 196u);
            m.WriteU32(c.SP + 160u, c.S6);
            c.S6 = c.A2;
            m.WriteU32(c.SP + 164u, c.S7);
            c.S7 = c.A3;
            m.WriteU32(c.SP + 176u, c.A0);
            // A local structure starts at SP+40. It is prepared by the call below with 6 in A1,
            // then filled field by field: +16 gets the second argument, +12 gets a bit edit, and
            // +20 gets the V0 results.
            c.A0 = c.SP + 40u;
            m.WriteU32(c.SP + 180u, c.A1);
            c.A1 = 6u;
            m.WriteU32(c.SP + 172u, c.RA);
            m.WriteU32(c.SP + 156u, c.S5);
            m.WriteU32(c.SP + 152u, c.S4);
            m.WriteU32(c.SP + 148u, c.S3);
            m.WriteU32(c.SP + 144u, c.S2);
            m.WriteU32(c.SP + 140u, c.S1);
            m.WriteU32(c.SP + 136u, c.S0);
            c.RA = 2147831404u;
            Dispatcher.Call(c, m, 2147921000u);
            c.S2 = c.SP + 40u;
            c.A0 = c.S2;
            c.V0 = 2149384192u;
            c.S3 = c.V0 - 28384u;
            c.T0 = m.ReadU32(c.SP + 180u);
            c.A1 = c.S3;
            m.WriteU32(c.S2 + 16u, c.T0);
            c.RA = 2147831436u;
            Dispatcher.Call(c, m, 2147998336u);
            // The mask is 0xFF9FFFFF, which clears bits 21 and 22; the OR then sets bit 21 only.
            // The two-bit field ends up as 01 whatever it held before.
            c.V1 = 4288610304u;
            c.V1 = c.V1 | 65535u;
            c.V0 = m.ReadU32(c.S2 + 12u);
            c.T0 = m.ReadU32(c.SP + 176u);
            c.V0 = c.V0 & c.V1;
            c.V1 = 2097152u;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.S2 + 12u, c.V0);
            // The low four bits of the byte at offset 8 of the first argument choose the path. 6
            // takes the first branch; 5 and 7 take the middle branch; any other value takes the
            // last branch.
            c.V0 = (uint)m.ReadU8(c.T0 + 8u);
            c.V1 = c.V0 & 15u;
            c.V0 = 6u;
            if (c.V1 == c.V0)
            {
                // S5 ends up 1 on the 6 path and on the 5/7 path, and 0 on the last path. It is
                // stored at SP+36 as the last stack argument of the final call.
                c.S5 = 1u;
                c.A0 = c.S2;
                c.A1 = 2149384192u;
                c.A1 = c.A1 - 28400u;
                c.RA = 2147831720u;
                Dispatcher.Call(c, m, 2147998336u);
                c.S1 = 2147876864u;
                c.S1 = c.S1 - 15252u;
                c.A0 = c.S1;
                c.A1 = 2147876864u;
                c.A1 = c.A1 - 15236u;
                c.A2 = c.FP;
                c.A3 = 128u;
                c.RA = 2147831752u;
                Dispatcher.Call(c, m, 2147923272u);
                c.A0 = c.S2;
                c.S0 = 2149318656u;
                c.S0 = c.S0 + 29121u;
                c.A1 = c.S0;
                c.A2 = c.S6 + 4u;
                c.A3 = c.S7;
                // The V0 from the preceding call at 2147923272 goes into field +20 of the local
                // structure before the next call reads that structure. SP+16 is the fifth outgoing
                // argument, here the constant 1.
                m.WriteU32(c.S2 + 20u, c.V0);
                m.WriteU32(c.SP + 16u, c.S5);
                c.RA = 2147831788u;
                Dispatcher.Call(c, m, 2147921332u);
                c.A0 = c.S2;
                c.A1 = c.S0 + 24u;
                c.A2 = c.S6 + 124u;
                c.A3 = c.S7;
                m.WriteU32(c.SP + 16u, c.S5);
                c.RA = 2147831812u;
                Dispatcher.Call(c, m, 2147921332u);
                c.A0 = c.S2;
                c.A1 = c.S3;
                c.RA = 2147831824u;
                Dispatcher.Call(c, m, 2147998336u);
                c.A0 = c.S1;
                c.A1 = 2147876864u;
                c.A1 = c.A1 - 15248u;
                c.A2 = c.FP;
                c.A3 = 128u;
                c.RA = 2147831848u;
                Dispatcher.Call(c, m, 2147923272u);
                c.A0 = c.S2;
                // The first argument is reloaded from its home slot because A0 now holds the local
                // structure. Its first word becomes A1 for the next call.
                c.T0 = m.ReadU32(c.SP + 176u);
                c.A2 = c.S6 + 64u;
                m.WriteU32(c.A0 + 20u, c.V0);
                m.WriteU32(c.SP + 16u, c.S5);
                c.A1 = m.ReadU32(c.T0);
                c.A3 = c.S7;
                c.RA = 2147831880u;
                Dispatcher.Call(c, m, 2147921332u);
            }
            else
            {
                c.S5 = 1u;
                // This picks which value the nibble must equal. Below 7 the target is 5; otherwise
                // it is 7. So 5 and 7 match, while 3 (compared with 5) and 8 (compared with 7)
                // fall to the last branch.
                c.V0 = (uint)((int)c.V1 < 7 ? 1 : 0);
                bool belowSeven = c.V0 != 0u;
                c.V0 = 5u;
                if (!belowSeven)
                {
                    c.V0 = 7u;
                }
                c.A1 = 2147876864u;
                if (c.V1 == c.V0)
                {
                    c.A0 = 2147876864u;
                    c.A0 = c.A0 - 15252u;
                    c.A1 = c.A1 - 15236u;
                    c.A2 = c.FP;
                    c.A3 = 128u;
                    // belowSeven here means the nibble is 5. Each ternary picks the 5-case value
                    // or the 7-case value: S0 is base+29166 or base+29121, and the second string
                    // offset is +2120 or +24.
                    c.RA = belowSeven ? 2147831564u : 2147831636u;
                    Dispatcher.Call(c, m, 2147923272u);
                    c.A0 = c.S2;
                    c.S0 = 2149318656u;
                    c.S0 = c.S0 + (belowSeven ? 29166u : 29121u);
                    c.A1 = c.S0;
                    c.A2 = c.S6 + 8u;
                    c.A3 = c.S7;
                    m.WriteU32(c.S2 + 20u, c.V0);
                    m.WriteU32(c.SP + 16u, c.S5);
                    c.RA = belowSeven ? 2147831600u : 2147831672u;
                    Dispatcher.Call(c, m, 2147921332u);
                    c.A0 = c.S2;
                    c.A1 = c.S0 + (belowSeven ? 2120u : 24u);
                    c.A2 = c.S6 + 120u;
                    c.A3 = c.S7;
                    m.WriteU32(c.SP + 16u, c.S5);
                    c.RA = 2147831696u;
                    Dispatcher.Call(c, m, 2147921332u);
                }
                else
                {
                    // S5 = 0 marks this path for the final call. A second buffer at SP+72 is used
                    // below, and S2 is repointed to it, so S0 takes over as the pointer to the
                    // structure at SP+40.
                    c.S5 = 0u;
                    c.S1 = 2147876864u;
                    c.S1 = c.S1 - 15252u;
                    c.A0 = c.S1;
                    c.A1 = 2147876864u;
                    c.A1 = c.A1 - 15248u;
                    c.A2 = c.FP;
                    c.A3 = 128u;
                    c.RA = 2147831920u;
                    Dispatcher.Call(c, m, 2147923272u);
                    c.S0 = c.SP + 40u;
                    c.A0 = c.S0;
                    c.A2 = c.S6;
                    c.S4 = 1u;
                    c.T0 = m.ReadU32(c.SP + 176u);
                    // 4294967293 is -3 as a signed word. It is stored with 1 and 0 as the sixth,
                    // fifth and seventh stack arguments for the call at 2147921728.
                    c.S3 = 4294967293u;
                    m.WriteU32(c.S0 + 20u, c.V0);
                    m.WriteU32(c.SP + 16u, c.S4);
                    m.WriteU32(c.SP + 20u, c.S3);
                    m.WriteU32(c.SP + 24u, 0u);
                    c.A1 = m.ReadU32(c.T0);
                    c.A3 = c.S7;
                    c.RA = 2147831972u;
                    Dispatcher.Call(c, m, 2147921728u);
                    c.T0 = m.ReadU32(c.SP + 176u);
                    c.S2 = c.SP + 72u;
                    // Reads the signed halfword at offset 10 and the signed byte at offset 8 of
                    // the first argument. These go with the SP+72 buffer to the routine at
                    // 2147830684, which func_800551BC also calls.
                    c.A1 = (uint)(short)m.ReadU16(c.T0 + 10u);
                    c.A2 = (uint)(sbyte)m.ReadU8(c.T0 + 8u);
                    c.A0 = c.S2;
                    c.RA = 2147831996u;
                    Dispatcher.Call(c, m, 2147830684u);
                    c.A0 = c.S1;
                    c.A1 = 2147876864u;
                    c.A1 = c.A1 - 15240u;
                    c.A2 = c.FP;
                    c.A3 = 128u;
                    c.RA = 2147832020u;
                    Dispatcher.Call(c, m, 2147923272u);
                    c.A0 = c.S0;
                    c.A1 = c.S2;
                    c.A2 = c.S6 + 80u;
                    c.A3 = c.S7;
                    m.WriteU32(c.S0 + 20u, c.V0);
                    m.WriteU32(c.SP + 16u, c.S4);
                    m.WriteU32(c.SP + 20u, c.S3);
                    m.WriteU32(c.SP + 24u, 0u);
                    c.RA = 2147832056u;
                    Dispatcher.Call(c, m, 2147922308u);
                    c.A0 = c.S1;
                    c.A1 = 2147876864u;
                    c.A1 = c.A1 - 15236u;
                    c.A2 = c.FP;
                    c.A3 = 128u;
                    c.RA = 2147832080u;
                    Dispatcher.Call(c, m, 2147923272u);
                    c.A0 = c.S0;
                    c.T0 = m.ReadU32(c.SP + 176u);
                    c.A2 = c.S6 + 84u;
                    m.WriteU32(c.A0 + 20u, c.V0);
                    // 4294967294 is -2 as a signed word. This call differs from the first
                    // 2147921728 call: its fifth argument is 0 instead of 1, and it reads the
                    // first argument's second word (offset 4) instead of the first.
                    c.V0 = 4294967294u;
                    m.WriteU32(c.SP + 16u, 0u);
                    m.WriteU32(c.SP + 20u, c.V0);
                    m.WriteU32(c.SP + 24u, 0u);
                    c.A1 = m.ReadU32(c.T0 + 4u);
                    c.A3 = c.S7;
                    c.RA = 2147832124u;
                    Dispatcher.Call(c, m, 2147921728u);
                }
            }
            // SP+192 is the caller's SP+16, the fifth argument. If it is zero, -1 (0xFFFFFFFF) is
            // passed on. Otherwise the signed halfword at offset 20 of the first argument is
            // passed, so 0xFFFE there becomes 0xFFFFFFFE.
            c.T0 = m.ReadU32(c.SP + 192u);
            c.V0 = uint.MaxValue;
            if (c.T0 != 0u)
            {
                c.T0 = m.ReadU32(c.SP + 176u);
                c.V0 = (uint)(short)m.ReadU16(c.T0 + 20u);
            }
            c.A2 = c.FP;
            c.A0 = m.ReadU32(c.SP + 180u);
            c.T0 = m.ReadU32(c.SP + 176u);
            c.A3 = c.S6 + 8u;
            // The final call gets six stack arguments in this order: S7 (the original A3), the
            // value just chosen, 112, 0, 0, and the path flag S5. A0 is the original second
            // argument, A1 the address of offset 10 in the first argument, and A3 the original A2
            // plus 8.
            m.WriteU32(c.SP + 20u, c.V0);
            c.V0 = 112u;
            m.WriteU32(c.SP + 16u, c.S7);
            m.WriteU32(c.SP + 24u, c.V0);
            m.WriteU32(c.SP + 28u, 0u);
            m.WriteU32(c.SP + 32u, 0u);
            m.WriteU32(c.SP + 36u, c.S5);
            c.A1 = c.T0 + 10u;
            c.RA = 2147832204u;
            Dispatcher.Call(c, m, 2147829772u);
            c.RA = m.ReadU32(c.SP + 172u);
            c.FP = m.ReadU32(c.SP + 168u);
            c.S7 = m.ReadU32(c.SP + 164u);
            c.S6 = m.ReadU32(c.SP + 160u);
            c.S5 = m.ReadU32(c.SP + 156u);
            c.S4 = m.ReadU32(c.SP + 152u);
            c.S3 = m.ReadU32(c.SP + 148u);
            c.S2 = m.ReadU32(c.SP + 144u);
            c.S1 = m.ReadU32(c.SP + 140u);
            c.S0 = m.ReadU32(c.SP + 136u);
            c.SP = c.SP + 176u;
        }

        /// <summary>
        /// Chooses a value from the structure passed in A1, based on the signed byte at offset 12
        /// of the structure in A0. It then forwards that value, the byte at offset 13 and the
        /// caller's A2 to the routine at 2147830684. A nonzero A3 selects an alternate byte in most
        /// cases.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800551BC(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            c.T1 = c.A0;
            c.T0 = c.A1;
            c.A0 = c.A2;
            m.WriteU32(c.SP + 16u, c.RA);
            c.V1 = (uint)(sbyte)m.ReadU8(c.T1 + 12u);
            // The signed byte is compared as unsigned, so only 0 to 23 index the table. A negative
            // byte becomes a large unsigned value, skips the table, and leaves A1 = 0.
            c.V0 = (uint)(c.V1 < 24u ? 1 : 0);
            c.A1 = 0u;
            if (c.V0 != 0u)
            {
                // The table of word-sized code addresses is at 2147876864 - 22044, indexed by the
                // byte times four. Index 3, for example, reads the word at table+12. The switch
                // maps each known address to the code found there.
                c.V0 = 2147876864u;
                c.V0 = c.V0 - 22044u;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1);
                uint t = c.V0;
                switch (t)
                {
                    case 2147832324u:
                        c.A1 = (uint)m.ReadU8(c.T0 + 97u);
                        if (c.A3 != 0u)
                        {
                            c.A1 = (uint)m.ReadU8(c.T0 + 96u);
                        }
                        break;
                    case 2147832348u:
                        c.A1 = (uint)m.ReadU8(c.T0 + 93u);
                        if (c.A3 != 0u)
                        {
                            c.A1 = (uint)m.ReadU8(c.T0 + 92u);
                        }
                        break;
                    case 2147832372u:
                        c.A1 = (uint)m.ReadU8(c.T0 + 104u);
                        if (c.A3 != 0u)
                        {
                            c.A1 = (uint)m.ReadU8(c.T0 + 100u);
                        }
                        break;
                    case 2147832396u:
                        c.A1 = (uint)m.ReadU8(c.T0 + 106u);
                        if (c.A3 != 0u)
                        {
                            c.A1 = (uint)m.ReadU8(c.T0 + 102u);
                        }
                        break;
                    case 2147832420u:
                        c.A1 = (uint)m.ReadU8(c.T0 + 91u);
                        if (c.A3 != 0u)
                        {
                            c.A1 = (uint)m.ReadU8(c.T0 + 90u);
                        }
                        break;
                    case 2147832444u:
                        // The byte is shifted down by 128 and the result is kept as a 32-bit word.
                        // 200 gives 72, and 100 gives 4294967268, which is -28 as signed.
                        c.V0 = (uint)m.ReadU8(c.T0 + 95u);
                        c.A1 = c.V0 - 128u;
                        if (c.A3 != 0u)
                        {
                            c.V0 = (uint)m.ReadU8(c.T0 + 94u);
                            c.A1 = c.V0 - 128u;
                        }
                        break;
                    case 2147832468u:
                        c.A1 = (uint)m.ReadU8(c.T0 + 109u);
                        if (c.A3 != 0u)
                        {
                            c.A1 = (uint)m.ReadU8(c.T0 + 108u);
                        }
                        break;
                    case 2147832492u:
                        c.A1 = (uint)m.ReadU8(c.T0 + 81u);
                        if (c.A3 != 0u)
                        {
                            c.A1 = (uint)m.ReadU8(c.T0 + 80u);
                        }
                        break;
                    case 2147832516u:
                        // Reads a halfword from a table at offset 60, indexed by the selector
                        // minus 8. Selector 8 reads T0+60 and selector 10 reads T0+64. The A3 flag
                        // is not checked here.
                        c.V0 = (uint)(sbyte)m.ReadU8(c.T1 + 12u);
                        c.V0 = c.V0 - 8u;
                        c.V0 = c.V0 << 1;
                        c.V0 = c.T0 + c.V0;
                        c.A1 = (uint)m.ReadU16(c.V0 + 60u);
                        break;
                    case 2147832548u:
                        c.A1 = (uint)m.ReadU8(c.T0 + 83u);
                        if (c.A3 != 0u)
                        {
                            c.A1 = (uint)m.ReadU8(c.T0 + 82u);
                        }
                        break;
                    case 2147832572u:
                        c.A1 = (uint)m.ReadU8(c.T0 + 116u);
                        break;
                    case 2147832584u:
                        c.A1 = (uint)m.ReadU8(c.T0 + 117u);
                        break;
                    // This table entry sets no value, so A1 keeps the 0 it was given before the
                    // lookup.
                    case 2147832588u:
                        break;
                    default:
                        // A table address with no matching case is handed to the dispatcher
                        // directly, and the method returns at once without running the code below.
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            // The value in A1 is passed with the byte at offset 13 of the first structure. A0
            // still holds the caller's third argument, moved there at entry.
            c.A2 = (uint)m.ReadU8(c.T1 + 13u);
            c.RA = 2147832600u;
            Dispatcher.Call(c, m, 2147830684u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
    }
}
