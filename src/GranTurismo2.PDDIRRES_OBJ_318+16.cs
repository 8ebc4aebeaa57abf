/*
 * Two state routines work on an object whose address arrives in A0 and is held in S0, each split
 * into methods that hand control to one another by direct calls or by Dispatcher.Call to an
 * address. PDDIRRES_OBJ_318 and its continuations walk 5-byte entries and set byte flags in the
 * six-byte span at object +87, charging costs to a shared counter at 0x800A0000+30436 that is kept
 * below 61. PDDIRRES_OBJ_5B4 acts on the state byte at +70. PDDIRRES_OBJ_6C4 and its continuations
 * copy a record into a buffer and advance that same state byte. Each prologue saves S0 at SP+16
 * and RA at SP+20 in a 24-byte frame, so its continuations run inside that open frame and must end
 * in the matching epilogue. PDDIRRES_OBJ_594 is a small leaf that uses no frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Opens the frame. After a setup call it either runs the entry-matching loop or, when halfword
    /// +230 or the word at +40 is zero, goes to 2148047208, which is entry_80089968. Every path
    /// here ends in PDDIRRES_OBJ_584.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PDDIRRES_OBJ_318(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        c.A0 = c.S0 + 87u;
        m.WriteU32(c.SP + 20u, c.RA);
        // The callee at 2148065252 gets A0 = S0+87 and A1 = 6, the same six bytes the later loops
        // write flags into. RA is set to the address just past this call.
        c.A1 = 6u;
        c.RA = 2148046860u;
        Dispatcher.Call(c, m, 2148065252u);
        c.V0 = (uint)m.ReadU16(c.S0 + 230u);
        if (c.V0 == 0u)
        {
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148047208u);
            return;
        }
        c.V0 = m.ReadU32(c.S0 + 40u);
        if (c.V0 == 0u)
        {
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148047208u);
            return;
        }
        // T1 is byte +52 capped at 6, so a 4 stays 4 and a 9 becomes 6. T1 bounds every slot loop,
        // which keeps them inside the six bytes at +87 and +93.
        c.V0 = (uint)m.ReadU8(c.S0 + 52u);
        c.V0 = (uint)(c.V0 < 7u ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.T1 = 6u;
        } else
        {
            c.T1 = 6u;
            c.T1 = (uint)m.ReadU8(c.S0 + 52u);
        }
        // Byte +233 is the number of entries. When it is zero, control goes straight to
        // 2148047452, the address of PDDIRRES_OBJ_584.
        c.V0 = (uint)m.ReadU8(c.S0 + 233u);
        if (c.V0 == 0u)
        {
            c.T0 = 0u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148047452u);
            return;
        }
        // These registers carry the loop across the continuation methods. T0 is the entry index,
        // T2 is the byte offset of the 5-byte entry in the table at word +4, T3 is the flag value
        // 1, and A2 is the match flag.
        c.T0 = 0u;
        c.T3 = 1u;
        c.T2 = 0u;
        c.V0 = m.ReadU32(c.S0 + 4u);
        c.A2 = 0u;
        // Entry byte +2 picks the mask A3. Zero tests only bit 0 of each byte at word +40, and
        // nonzero accepts any set bit.
        c.V0 = c.T2 + c.V0;
        c.V0 = (uint)m.ReadU8(c.V0 + 2u);
        if (c.V0 == 0u)
        {
            c.A3 = 1u;
        } else
        {
            c.A3 = 1u;
            c.A3 = 255u;
        }
        c.A1 = c.S0 + 93u;
        c.A0 = m.ReadU32(c.S0 + 40u);
        // With T1 zero no slot can match, so control goes to 2148047044 (PDDIRRES_OBJ_3EC) with A2
        // still 0.
        if (c.T1 == 0u)
        {
            c.V1 = 0u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148047044u);
            return;
        }
        c.V1 = 0u;
        // For slot i from 0 to T1-1, a match needs byte +93+i to equal T0 and the byte at
        // word(+40)+i to share a bit with A3. The first match jumps to entry_80089904
        // (2148047108).
        while (true)
        {
            c.V0 = (uint)m.ReadU8(c.A1);
            if (c.V0 == c.T0)
            {
                c.V0 = (uint)m.ReadU8(c.A0);
                c.V0 = c.V0 & c.A3;
                if (c.V0 != 0u)
                {
                    Irq.Poll(c, m);
                    Dispatcher.Call(c, m, 2148047108u);
                    return;
                }
            }
            c.A1 = c.A1 + 1u;
            c.V1 = c.V1 + 1u;
            c.V0 = (uint)((int)c.V1 < (int)c.T1 ? 1 : 0);
            if (c.V0 == 0u)
            {
                break;
            }
            c.A0 = c.A0 + 1u;
            Irq.Poll(c, m);
        }
        // This adds the increment that the break skipped, so A0 ends at word(+40)+T1.
        c.A0 = c.A0 + 1u;
        PDDIRRES_OBJ_3EC(c, m);
        return;
    }

    /// <summary>
    /// This is the head of each later entry pass and repeats the tail of PDDIRRES_OBJ_318.
    /// PDDIRRES_OBJ_438 and entry_8008994C jump here (2148046940) with S0, T0 to T3 and
    /// PDDIRRES_OBJ_318's frame still live.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8008985C(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU32(c.S0 + 4u);
        c.A2 = 0u;
        // T2 grows by 5 per entry, so entry 3 reads its bytes from word(+4)+15 onward.
        c.V0 = c.T2 + c.V0;
        c.V0 = (uint)m.ReadU8(c.V0 + 2u);
        if (c.V0 == 0u)
        {
            c.A3 = 1u;
        } else
        {
            c.A3 = 1u;
            c.A3 = 255u;
        }
        c.A1 = c.S0 + 93u;
        c.A0 = m.ReadU32(c.S0 + 40u);
        if (c.T1 == 0u)
        {
            c.V1 = 0u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148047044u);
            return;
        }
        c.V1 = 0u;
        while (true)
        {
            c.V0 = (uint)m.ReadU8(c.A1);
            if (c.V0 == c.T0)
            {
                c.V0 = (uint)m.ReadU8(c.A0);
                c.V0 = c.V0 & c.A3;
                if (c.V0 != 0u)
                {
                    Irq.Poll(c, m);
                    Dispatcher.Call(c, m, 2148047108u);
                    return;
                }
            }
            c.A1 = c.A1 + 1u;
            c.V1 = c.V1 + 1u;
            c.V0 = (uint)((int)c.V1 < (int)c.T1 ? 1 : 0);
            if (c.V0 == 0u)
            {
                break;
            }
            c.A0 = c.A0 + 1u;
            Irq.Poll(c, m);
        }
        c.A0 = c.A0 + 1u;
        PDDIRRES_OBJ_3EC(c, m);
        return;
    }

    /// <summary>
    /// Charges entry byte +3 to the shared counter and keeps A2 set only if the total stays below
    /// 61. For example, counter 50 with cost 8 gives 58, which is stored, and A2 stays 1. Counter
    /// 55 with cost 8 gives 63, so the counter is left unchanged and A2 becomes 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PDDIRRES_OBJ_3EC(CpuContext c, IMemory m)
    {
        // With no match, control goes to entry_8008994C (2148047180), which skips both the charge
        // and the flag writes.
        if (c.A2 == 0u)
        {
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148047180u);
            return;
        }
        c.V0 = m.ReadU32(c.S0 + 4u);
        c.V0 = c.T2 + c.V0;
        c.V1 = (uint)m.ReadU8(c.V0 + 3u);
        c.V0 = 2148139008u;
        c.V0 = m.ReadU32(c.V0 + 30436u);
        // The comparison is signed.
        c.V1 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V1 < 61 ? 1 : 0);
        if (c.V0 != 0u)
        {
            c.At = 2148139008u;
            m.WriteU32(c.At + 30436u, c.V1);
            Irq.Poll(c, m);
            // 2148047120 is PDDIRRES_OBJ_438, which the other branch calls directly. Both outcomes
            // continue there and differ only in A2.
            Dispatcher.Call(c, m, 2148047120u);
            return;
        }
        c.A2 = 0u;
        PDDIRRES_OBJ_438(c, m);
        return;
    }

    /// <summary>
    /// Target of the first slot match: sets A2 = 1 and re-enters PDDIRRES_OBJ_3EC.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80089904(CpuContext c, IMemory m)
    {
        c.A2 = 1u;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2148047044u);
    }

    /// <summary>
    /// When A2 is set, writes T3 (1) to byte +87+i for each slot i &lt; T1 whose byte +93+i equals
    /// T0, then moves to the next entry.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PDDIRRES_OBJ_438(CpuContext c, IMemory m)
    {
        if (c.A2 != 0u)
        {
            // There is no mask test here, so every slot tagged with this entry is flagged, not
            // only the one that matched.
            c.A1 = c.S0 + 93u;
            c.A0 = c.S0 + 87u;
            if (c.T1 == 0u)
            {
                c.V1 = 0u;
            } else
            {
                c.V1 = 0u;
                while (true)
                {
                    c.V0 = (uint)m.ReadU8(c.A1);
                    if (c.V0 != c.T0)
                    {
                        c.A1 = c.A1 + 1u;
                    } else
                    {
                        c.A1 = c.A1 + 1u;
                        m.WriteU8(c.A0, (byte)c.T3);
                    }
                    c.V1 = c.V1 + 1u;
                    c.V0 = (uint)((int)c.V1 < (int)c.T1 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.A0 = c.A0 + 1u;
                    Irq.Poll(c, m);
                }
                c.A0 = c.A0 + 1u;
            }
        }
        // T0 is incremented and then compared to the count. With a count of 3, T0 reaching 3 sends
        // control to the epilogue. T2 gains 5 on both branches.
        c.V0 = (uint)m.ReadU8(c.S0 + 233u);
        c.T0 = c.T0 + 1u;
        c.V0 = (uint)((int)c.T0 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0u)
        {
            c.T2 = c.T2 + 5u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148046940u);
            return;
        }
        c.T2 = c.T2 + 5u;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2148047452u);
        return;
    }

    /// <summary>
    /// Advances to the next entry on its own; PDDIRRES_OBJ_3EC reaches it when no slot matched.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8008994C(CpuContext c, IMemory m)
    {
        c.V0 = (uint)m.ReadU8(c.S0 + 233u);
        c.T0 = c.T0 + 1u;
        c.V0 = (uint)((int)c.T0 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0u)
        {
            c.T2 = c.T2 + 5u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148046940u);
            return;
        }
        c.T2 = c.T2 + 5u;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2148047452u);
        return;
    }

    /// <summary>
    /// Fallback branch that runs inside PDDIRRES_OBJ_318's frame and sets flags according to the
    /// state byte +232.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80089968(CpuContext c, IMemory m)
    {
        // The unsigned test V1-4 < 2 accepts only 4 or 5. A state of 3 wraps to 0xFFFFFFFF and
        // fails, while 6 gives 2 and fails. State 7 is also accepted by the next test.
        c.V1 = (uint)m.ReadU8(c.S0 + 232u);
        c.V0 = c.V1 - 4u;
        c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
        if (c.V0 != 0u)
        {
            c.V0 = 7u;
        } else
        {
            c.V0 = 7u;
            if (c.V1 != c.V0)
            {
                goto label_0;
            }
        }
        // When halfword +230 is zero and byte +52 is at least 2, the first byte at word +40 must
        // have its top two bits equal to 01 (0x40) and the next byte must have bit 0 set.
        c.V0 = (uint)m.ReadU16(c.S0 + 230u);
        if (c.V0 == 0u)
        {
            c.V0 = (uint)m.ReadU8(c.S0 + 52u);
            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V1 = 64u;
            } else
            {
                c.V1 = 64u;
                c.A0 = m.ReadU32(c.S0 + 40u);
                c.V0 = (uint)m.ReadU8(c.A0);
                c.V0 = c.V0 & 192u;
                if (c.V0 != c.V1)
                {
                    Irq.Poll(c, m);
                    Dispatcher.Call(c, m, 2148047452u);
                    return;
                }
                c.V0 = (uint)m.ReadU8(c.A0 + 1u);
                c.V0 = c.V0 & 1u;
                if (c.V0 == 0u)
                {
                    Irq.Poll(c, m);
                    Dispatcher.Call(c, m, 2148047452u);
                    return;
                }
                // The fixed cost is 10 against the same limit. A counter of 50 becomes 60, which
                // is accepted: bytes +87 and +88 are set to 1 and 60 is stored. A counter of 51
                // becomes 61, which is rejected and nothing is written.
                c.V0 = 2148139008u;
                c.V0 = m.ReadU32(c.V0 + 30436u);
                c.V0 = c.V0 + 10u;
                c.V0 = (uint)((int)c.V0 < 61 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = 1u;
                    Irq.Poll(c, m);
                    Dispatcher.Call(c, m, 2148047452u);
                    return;
                }
                c.V0 = 1u;
                m.WriteU8(c.S0 + 88u, (byte)c.V0);
                m.WriteU8(c.S0 + 87u, (byte)c.V0);
                c.V0 = 2148139008u;
                c.V0 = m.ReadU32(c.V0 + 30436u);
                c.V0 = c.V0 + 10u;
                c.At = 2148139008u;
                m.WriteU32(c.At + 30436u, c.V0);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148047452u);
                return;
            }
        }
// State 3 sets only +87. Any other state with halfword +230 zero sets all six bytes +87 to +92.
label_0:
        c.V1 = (uint)m.ReadU8(c.S0 + 232u);
        c.V0 = 3u;
        if (c.V1 != c.V0)
        {
            c.V0 = 1u;
        } else
        {
            c.V0 = 1u;
            m.WriteU8(c.S0 + 87u, (byte)c.V0);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148047452u);
            return;
        }
        c.V0 = (uint)m.ReadU16(c.S0 + 230u);
        if (c.V0 != 0u)
        {
            c.V0 = 1u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148047452u);
            return;
        }
        c.V0 = 1u;
        // V1 counts from 5 to 0 while writing S0+92 down to S0+87, and the loop breaks when V1
        // goes negative after the sixth write.
        c.V1 = 5u;
        c.A0 = c.S0 + 5u;
        while (true)
        {
            m.WriteU8(c.A0 + 87u, (byte)c.V0);
            c.V1 = c.V1 - 1u;
            if ((int)c.V1 < 0)
            {
                break;
            }
            c.A0 = c.A0 - 1u;
            Irq.Poll(c, m);
        }
        c.A0 = c.A0 - 1u;
        PDDIRRES_OBJ_584(c, m);
        return;
    }

    /// <summary>
    /// Epilogue of PDDIRRES_OBJ_318: restores RA and S0 and releases the 24 bytes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PDDIRRES_OBJ_584(CpuContext c, IMemory m)
    {
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }

    /// <summary>
    /// Leaf with no frame. V0 gets one of two addresses 240 apart, chosen by bits 4 to 7 of A0. For
    /// example, 0x35 gives 2149357000+240 and 0x0F gives 2149357000. A0 is left holding its masked
    /// value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PDDIRRES_OBJ_594(CpuContext c, IMemory m)
    {
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 27192u;
        c.A0 = c.A0 & 240u;
        if (c.A0 != 0u)
        {
            c.V0 = c.V0 + 240u;
        }
        return;
    }

    /// <summary>
    /// Dispatches on state byte +70. States 0 and 255 return V0 = 0 through PDDIRRES_OBJ_6B4
    /// (2148047756). State 1 calls 2148043404 with A1 = 1, state 254 calls it with A1 = 0, and
    /// states 2 to 253 go to PDDIRRES_OBJ_688 (2148047712).
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PDDIRRES_OBJ_5B4(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.RA);
        // When the record at word +60 starts with 243, a prior step runs. If state +232 is 0 or
        // +70 is 255, it calls 2148043404 with A1 = 0. If byte +73 is 2, it calls the function
        // pointer at 0x800A0000+30368 with the object before the normal dispatch.
        c.V0 = m.ReadU32(c.S0 + 60u);
        c.V1 = (uint)m.ReadU8(c.V0);
        c.V0 = 243u;
        if (c.V1 == c.V0)
        {
            c.V0 = (uint)m.ReadU8(c.S0 + 232u);
            if (c.V0 == 0u)
            {
                c.V0 = 255u;
                goto label_1;
            }
            c.V0 = 255u;
            c.V1 = (uint)m.ReadU8(c.S0 + 70u);
            if (c.V1 == c.V0)
            {
                c.V0 = 2u;
                goto label_0;
            }
            c.V0 = 2u;
            c.V1 = (uint)m.ReadU8(c.S0 + 73u);
            if (c.V1 == c.V0)
            {
                c.V0 = 2148139008u;
                c.V0 = m.ReadU32(c.V0 + 30368u);
                c.A0 = c.S0;
                c.RA = 2148047608u;
                Dispatcher.Call(c, m, c.V0);
            }
        }
        // Byte +70 never exceeds 255, so "below 2 and not 1" means 0.
        c.V1 = (uint)m.ReadU8(c.S0 + 70u);
        c.V0 = 1u;
        if (c.V1 == c.V0)
        {
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        } else
        {
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 254u;
            } else
            {
                c.V0 = 254u;
                if (c.V1 == 0u)
                {
                    c.V0 = 0u;
                    Irq.Poll(c, m);
                    Dispatcher.Call(c, m, 2148047756u);
                    return;
                }
                c.V0 = 0u;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148047712u);
                return;
            }
            if (c.V1 == c.V0)
            {
                c.V0 = 255u;
                goto label_0;
            }
            c.V0 = 255u;
            if (c.V1 == c.V0)
            {
                c.V0 = 0u;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148047756u);
                return;
            }
            c.V0 = 0u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148047712u);
            return;
        }
        // Both helper calls leave through the epilogue with V0 = 0.
        c.A0 = c.S0;
        c.A1 = 1u;
        c.RA = 2148047684u;
        Dispatcher.Call(c, m, 2148043404u);
        c.V0 = 0u;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2148047756u);
        return;
label_0:
        c.A0 = c.S0;
label_1:
        c.A1 = 0u;
        c.RA = 2148047704u;
        Dispatcher.Call(c, m, 2148043404u);
        c.V0 = 0u;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2148047756u);
        return;
    }

    /// <summary>
    /// Runs inside PDDIRRES_OBJ_5B4's frame. It calls the object's handler at word +20 with A0 =
    /// object when that word is nonzero, otherwise the routine at 2148041196, and returns V0 = 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PDDIRRES_OBJ_688(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU32(c.S0 + 20u);
        if (c.V0 != 0u)
        {
            c.A0 = c.S0;
            c.RA = 2148047736u;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = 0u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148047756u);
            return;
        }
        c.A0 = c.S0;
        c.RA = 2148047752u;
        Dispatcher.Call(c, m, 2148041196u);
        c.V0 = 0u;
        PDDIRRES_OBJ_6B4(c, m);
        return;
    }

    /// <summary>
    /// Epilogue of PDDIRRES_OBJ_5B4's frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PDDIRRES_OBJ_6B4(CpuContext c, IMemory m)
    {
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }

    /// <summary>
    /// Copies the record at word +60 into the buffer at word +48 and sets state +232 from the high
    /// nibble of the record's first byte. It then continues in PDDIRRES_OBJ_7AC with A1 holding the
    /// old +232.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PDDIRRES_OBJ_6C4(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.RA);
        c.V1 = m.ReadU32(c.S0 + 60u);
        c.V0 = (uint)m.ReadU8(c.V1);
        c.V0 = c.V0 & 240u;
        // With a zero nibble, the buffer gets 0xFF and 0x00, +232 and +53 are cleared, and the
        // global hook is called. Control then exits at 2148048376 without running
        // PDDIRRES_OBJ_7AC.
        if (c.V0 != 0u)
        {
            c.V0 = 255u;
        } else
        {
            c.V0 = 255u;
            c.V1 = m.ReadU32(c.S0 + 48u);
            m.WriteU8(c.V1, (byte)c.V0);
            c.V0 = m.ReadU32(c.S0 + 48u);
            m.WriteU8(c.V0 + 1u, (byte)0);
            m.WriteU8(c.S0 + 232u, (byte)0);
            m.WriteU8(c.S0 + 53u, (byte)0);
            c.V0 = 2148139008u;
            c.V0 = m.ReadU32(c.V0 + 30368u);
            c.RA = 2148047868u;
            Dispatcher.Call(c, m, c.V0);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148048376u);
            return;
        }
        // Nibble 15 leaves +232 unchanged, because it is written and then restored, and skips the
        // copy. Other nibbles become the new state, so a first byte of 0x52 gives 5.
        c.V0 = (uint)m.ReadU8(c.V1);
        c.V1 = 15u;
        c.A1 = (uint)m.ReadU8(c.S0 + 232u);
        c.V0 = c.V0 >> 4;
        if (c.V0 != c.V1)
        {
            m.WriteU8(c.S0 + 232u, (byte)c.V0);
        } else
        {
            m.WriteU8(c.S0 + 232u, (byte)c.V0);
            m.WriteU8(c.S0 + 232u, (byte)c.A1);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148048004u);
            return;
        }
        // Buffer byte 0 is cleared and byte 1 takes the whole first record byte. Byte +68 is the
        // length and is also stored at +53.
        c.V0 = m.ReadU32(c.S0 + 48u);
        m.WriteU8(c.V0, (byte)0);
        c.V0 = m.ReadU32(c.S0 + 60u);
        c.V1 = m.ReadU32(c.S0 + 48u);
        c.V0 = (uint)m.ReadU8(c.V0);
        c.A0 = 2u;
        m.WriteU8(c.V1 + 1u, (byte)c.V0);
        c.V0 = (uint)m.ReadU8(c.S0 + 68u);
        c.V1 = (uint)m.ReadU8(c.S0 + 68u);
        // A length of 2 or less copies nothing more. Otherwise bytes 2 to len-1 are copied, so a
        // length of 5 copies bytes 2, 3 and 4. Both pointers are reread on each pass.
        c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
        if (c.V0 == 0u)
        {
            m.WriteU8(c.S0 + 53u, (byte)c.V1);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148048004u);
            return;
        }
        m.WriteU8(c.S0 + 53u, (byte)c.V1);
        while (true)
        {
            c.V0 = m.ReadU32(c.S0 + 60u);
            c.V1 = m.ReadU32(c.S0 + 48u);
            c.V0 = c.V0 + c.A0;
            c.V0 = (uint)m.ReadU8(c.V0);
            c.V1 = c.V1 + c.A0;
            m.WriteU8(c.V1, (byte)c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 68u);
            c.A0 = c.A0 + 1u;
            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u)
            {
                break;
            }
            Irq.Poll(c, m);
        }
        PDDIRRES_OBJ_7AC(c, m);
        return;
    }

    /// <summary>
    /// Optionally calls the global hook, clears +74 and advances state byte +70. It needs A1 to
    /// hold the previous +232.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PDDIRRES_OBJ_7AC(CpuContext c, IMemory m)
    {
        // The hook runs unconditionally when record byte 1 is 0, +80 is 0, and it is not the case
        // that +70 is 1 with no handler at +20. Otherwise it runs only if +232 differs from A1.
        c.V0 = m.ReadU32(c.S0 + 60u);
        c.V0 = (uint)m.ReadU8(c.V0 + 1u);
        if (c.V0 != 0u)
        {
            c.V0 = 1u;
        } else
        {
            c.V0 = 1u;
            c.V1 = (uint)m.ReadU8(c.S0 + 70u);
            if (c.V1 == c.V0)
            {
                c.V0 = m.ReadU32(c.S0 + 20u);
                if (c.V0 == 0u)
                {
                    goto label_0;
                }
            }
            c.V0 = (uint)m.ReadU8(c.S0 + 80u);
            if (c.V0 == 0u)
            {
                goto label_1;
            }
        }
label_0:
        c.V0 = (uint)m.ReadU8(c.S0 + 232u);
        if (c.V0 == c.A1)
        {
            goto label_2;
        }
label_1:
        c.V0 = 2148139008u;
        c.V0 = m.ReadU32(c.V0 + 30368u);
        c.A0 = c.S0;
        c.RA = 2148048112u;
        Dispatcher.Call(c, m, c.V0);
label_2:
        c.A0 = (uint)m.ReadU8(c.S0 + 70u);
        c.V0 = 255u;
        c.V1 = c.A0 & 255u;
        if (c.V1 == c.V0)
        {
            m.WriteU8(c.S0 + 74u, (byte)0);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148048376u);
            return;
        }
        m.WriteU8(c.S0 + 74u, (byte)0);
        // States other than 0 and 255 exit here when byte +55 is 0.
        if (c.V1 == 0u)
        {
            c.V0 = c.A0 - 2u;
        } else
        {
            c.V0 = c.A0 - 2u;
            c.V0 = (uint)m.ReadU8(c.S0 + 55u);
            if (c.V0 == 0u)
            {
                c.V0 = c.A0 - 2u;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148048376u);
                return;
            }
            c.V0 = c.A0 - 2u;
        }
        // (state-2)&255 < 252 keeps states 2 to 253, because 0 wraps to 254 and 1 wraps to 255.
        // Those states call the hook and keep their state unless the record starts with 243.
        c.V0 = c.V0 & 255u;
        c.V0 = (uint)(c.V0 < 252u ? 1 : 0);
        if (c.V0 != 0u)
        {
            c.V0 = m.ReadU32(c.S0 + 60u);
            c.V1 = (uint)m.ReadU8(c.V0);
            c.V0 = 243u;
            if (c.V1 != c.V0)
            {
                c.V0 = 2148139008u;
                c.V0 = m.ReadU32(c.V0 + 30368u);
                c.A0 = c.S0;
                c.RA = 2148048216u;
                Dispatcher.Call(c, m, c.V0);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148048376u);
                return;
            }
        }
        // State 0 sets +73 to 1 and then becomes 1 through PDDIRRES_OBJ_8D4. State 1 clears +71
        // and becomes 2. State 254 becomes 255 through entry_80089DB8. Any other state goes to
        // PDDIRRES_OBJ_8E8 (2148048320).
        c.V1 = (uint)m.ReadU8(c.S0 + 70u);
        c.A0 = 1u;
        if (c.V1 == c.A0)
        {
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        } else
        {
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 254u;
            } else
            {
                c.V0 = 254u;
                if (c.V1 == 0u)
                {
                    goto label_3;
                }
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148048320u);
                return;
            }
            if (c.V1 == c.V0)
            {
                c.V0 = 255u;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148048312u);
                return;
            }
            c.V0 = 255u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148048320u);
            return;
    label_3:
            c.V0 = (uint)m.ReadU8(c.S0 + 70u);
            m.WriteU8(c.S0 + 73u, (byte)c.A0);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148048300u);
            return;
        }
        c.V0 = (uint)m.ReadU8(c.S0 + 70u);
        m.WriteU8(c.S0 + 71u, (byte)0);
        PDDIRRES_OBJ_8D4(c, m);
        return;
    }

    /// <summary>
    /// Stores V0+1 into +70. Callers load V0 with the current state, so 0 becomes 1 and 1 becomes
    /// 2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PDDIRRES_OBJ_8D4(CpuContext c, IMemory m)
    {
        c.V0 = c.V0 + 1u;
        m.WriteU8(c.S0 + 70u, (byte)c.V0);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2148048376u);
    }

    /// <summary>
    /// Stores V0 into +70 unchanged; the state-254 path arrives with V0 = 255.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80089DB8(CpuContext c, IMemory m)
    {
        m.WriteU8(c.S0 + 70u, (byte)c.V0);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2148048376u);
    }

    /// <summary>
    /// Calls the object's handler at word +24 with A0 = object when that word is nonzero, otherwise
    /// the routine at 2148041328. Both paths continue at, or set RA to, 2148048360.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PDDIRRES_OBJ_8E8(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU32(c.S0 + 24u);
        if (c.V0 != 0u)
        {
            c.A0 = c.S0;
            c.RA = 2148048344u;
            Dispatcher.Call(c, m, c.V0);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148048360u);
            return;
        }
        c.A0 = c.S0;
        c.RA = 2148048360u;
        Dispatcher.Call(c, m, 2148041328u);
    }

}
