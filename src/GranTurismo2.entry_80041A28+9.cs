/*
 * These routines work on a large record passed by address and on a shared block of words at
 * 2147745792 + 28524..28548. Three of them share a pair of 32-byte slot groups in the record,
 * selected by the byte at +1715. entry_80041AE8 fills the current group with four point pairs.
 * entry_80041C78 copies the current group into the other. entry_80041CCC packs both groups into
 * 44-byte entries, passes them to an outside routine, and picks the entry whose result halfword is
 * smallest. entry_80041E4C fills or clears the shared block, and entry_80041F68, entry_800420AC
 * and entry_80042174 read it to derive the halfword at record +1894.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class GranTurismo2 {
    /// <summary>
    /// Leaves 1 in V0 only when the signed byte at A0+1117 and the byte at A0+1926 are both zero,
    /// the shared byte is 3 or 6, and bit value 4 is clear in the halfword at offset 8 of the
    /// record the call returns. Every other path leaves 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80041A28(CpuContext c, IMemory m) {
        // The 24-byte frame saves RA and S0, because S0 carries the result across the dispatched
        // call.
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 20u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        // The byte is sign-extended, but only a zero test follows, so any nonzero value gives
        // result 0.
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 1117u);
        if (c.V0 != 0u) {
            c.S0 = 0u;
        } else {
            c.S0 = 0u;
            c.V0 = (uint)m.ReadU8(c.A0 + 1926u);
            if (c.V0 != 0u) {
                c.V0 = c.S0;
                goto L0;
            }
            c.V0 = c.S0;
            // The address is 2149384192 - 26400 + 49020; entry_80041AB8 reads the byte at +10 from
            // the same address.
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 26400u;
            c.V1 = 49020u;
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)m.ReadU8(c.V0 + 10u);
            c.V0 = 3u;
            // Both the 3 branch and the 6 branch continue; any other value exits with 0.
            if (c.V1 == c.V0) {
                c.V0 = 6u;
            } else {
                c.V0 = 6u;
                if (c.V1 != c.V0) {
                    c.V0 = c.S0;
                    goto L0;
                }
                c.V0 = c.S0;
            }
            c.V0 = 2148204544u;
            // The byte at 2148204544 - 3536 is the only argument, and the V0 returned is then used
            // as a record address.
            c.A0 = (uint)m.ReadU8(c.V0 - 3536u);
            c.RA = 2147752588u;
            Dispatcher.Call(c, m, 2147880596u);
            c.V0 = (uint)m.ReadU16(c.V0 + 8u);
            c.V0 = c.V0 & 4u;
            if (c.V0 != 0u) {
                c.V0 = c.S0;
                goto L0;
            }
            c.V0 = c.S0;
            // S0 becomes 1 only after every check has passed.
            c.S0 = 1u;
        }
        c.V0 = c.S0;
        L0:
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80041AB8(CpuContext c, IMemory m) {
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 26400u;
        c.V1 = 49020u;
        c.V0 = c.V0 + c.V1;
        c.V1 = (uint)m.ReadU8(c.V0 + 10u);
        c.V0 = 6u;
        if (c.V1 == c.V0) {
            c.V0 = c.V1 ^ 3u;
        } else {
            c.V0 = c.V1 ^ 3u;
            c.V0 = (uint)(0u < c.V0 ? 1 : 0);
            return;
        }
        c.V0 = 0u;
    }
    /// <summary>
    /// Builds four point pairs around the centre words at A0+1628/1632 and writes them into the
    /// slot group chosen by the byte at A0+1715. The two angle-style table values feed four calls
    /// to routine 2147965292 and two calls to routine 2147965388. All eight callee-saved registers
    /// hold intermediate values, so all are saved.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80041AE8(CpuContext c, IMemory m) {
        c.SP = c.SP - 56u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        c.V0 = 2148073472u;
        c.V0 = c.V0 + 12624u;
        m.WriteU32(c.SP + 48u, c.RA);
        m.WriteU32(c.SP + 44u, c.S7);
        m.WriteU32(c.SP + 40u, c.S6);
        m.WriteU32(c.SP + 36u, c.S5);
        m.WriteU32(c.SP + 32u, c.S4);
        m.WriteU32(c.SP + 28u, c.S3);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        // Only the low 12 bits are kept, doubled into a byte offset for halfword tables. A raw
        // value of 0x1005 selects entry 5, at offset 10.
        c.V1 = (uint)m.ReadU16(c.S0 + 1608u);
        c.A0 = m.ReadU32(c.S0);
        c.S1 = (uint)m.ReadU8(c.S0 + 1715u);
        c.V1 = c.V1 & 4095u;
        c.V1 = c.V1 << 1;
        c.V0 = c.V1 + c.V0;
        c.S3 = (uint)(short)m.ReadU16(c.V0);
        c.V0 = 2148073472u;
        c.V0 = c.V0 + 14672u;
        // The same offset indexes a second table that starts 2048 bytes after the first. Both
        // entries are sign-extended.
        c.V1 = c.V1 + c.V0;
        c.S2 = (uint)(short)m.ReadU16(c.V1);
        c.A1 = c.S3;
        c.RA = 2147752784u;
        // Each word at A0 and A0+4 is paired with each table value. The two results that use S3
        // are negated, in S4 and S7.
        Dispatcher.Call(c, m, 2147965292u);
        c.A1 = c.S2;
        c.A0 = m.ReadU32(c.S0);
        c.S4 = 0u - c.V0;
        c.RA = 2147752800u;
        Dispatcher.Call(c, m, 2147965292u);
        c.A1 = c.S3;
        c.A0 = m.ReadU32(c.S0 + 4u);
        c.S5 = c.V0;
        c.RA = 2147752816u;
        Dispatcher.Call(c, m, 2147965292u);
        c.A1 = c.S2;
        c.A0 = m.ReadU32(c.S0 + 4u);
        c.S7 = 0u - c.V0;
        c.RA = 2147752832u;
        Dispatcher.Call(c, m, 2147965292u);
        // These calls take the signed halfword at A0+8 with A2 = 1. S2 is used as the argument
        // before it is overwritten by the first call's result, and the second result stays in V0.
        c.A1 = c.S2;
        c.A2 = 1u;
        c.A0 = (uint)(short)m.ReadU16(c.S0 + 8u);
        c.S6 = c.V0;
        c.RA = 2147752852u;
        Dispatcher.Call(c, m, 2147965388u);
        c.A1 = c.S3;
        c.A2 = 1u;
        c.A0 = (uint)(short)m.ReadU16(c.S0 + 8u);
        c.S2 = c.V0;
        c.RA = 2147752872u;
        Dispatcher.Call(c, m, 2147965388u);
        // The slot group starts at record + byte*32; a byte of 1 puts the group 32 bytes further
        // on.
        c.S1 = c.S1 << 5;
        // The four pairs are (c1-S2+S4, c2-V0+S5), (c1+S2+S4, c2+V0+S5), (c1-S2-S7, c2-V0-S6) and
        // (c1+S2-S7, c2+V0-S6), where c1 and c2 are the words at +1628 and +1632.
        c.V1 = m.ReadU32(c.S0 + 1628u);
        c.S1 = c.S0 + c.S1;
        c.V1 = c.V1 - c.S2;
        c.V1 = c.V1 + c.S4;
        m.WriteU32(c.S1 + 1716u, c.V1);
        c.V1 = m.ReadU32(c.S0 + 1632u);
        c.V1 = c.V1 - c.V0;
        c.V1 = c.V1 + c.S5;
        m.WriteU32(c.S1 + 1720u, c.V1);
        c.V1 = m.ReadU32(c.S0 + 1628u);
        c.V1 = c.V1 + c.S2;
        c.V1 = c.V1 + c.S4;
        m.WriteU32(c.S1 + 1724u, c.V1);
        c.V1 = m.ReadU32(c.S0 + 1632u);
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 + c.S5;
        m.WriteU32(c.S1 + 1728u, c.V1);
        c.V1 = m.ReadU32(c.S0 + 1628u);
        c.V1 = c.V1 - c.S2;
        c.V1 = c.V1 - c.S7;
        m.WriteU32(c.S1 + 1732u, c.V1);
        c.V1 = m.ReadU32(c.S0 + 1632u);
        c.V1 = c.V1 - c.V0;
        c.V1 = c.V1 - c.S6;
        m.WriteU32(c.S1 + 1736u, c.V1);
        c.V1 = m.ReadU32(c.S0 + 1628u);
        c.V1 = c.V1 + c.S2;
        c.V1 = c.V1 - c.S7;
        m.WriteU32(c.S1 + 1740u, c.V1);
        c.V1 = m.ReadU32(c.S0 + 1632u);
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 - c.S6;
        m.WriteU32(c.S1 + 1744u, c.V1);
        c.RA = m.ReadU32(c.SP + 48u);
        c.S7 = m.ReadU32(c.SP + 44u);
        c.S6 = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 56u;
    }
    /// <summary>
    /// Copies the four 8-byte pairs of the current slot group into the other group. The source
    /// offset is byte*32 and the destination is (1-byte)*32, so a byte of 0 copies group 0 into
    /// group 1, and a byte of 1 copies group 1 into group 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80041C78(CpuContext c, IMemory m) {
        c.T0 = c.A0;
        c.V1 = (uint)m.ReadU8(c.T0 + 1715u);
        c.A3 = 0u;
        c.V0 = 1u;
        c.A2 = c.V1 << 5;
        c.V0 = c.V0 - c.V1;
        c.A1 = c.V0 << 5;
        while (true) {
            c.V1 = c.T0 + c.A2;
            c.A2 = c.A2 + 8u;
            c.A0 = c.T0 + c.A1;
            c.V0 = m.ReadU32(c.V1 + 1716u);
            m.WriteU32(c.A0 + 1716u, c.V0);
            c.V0 = m.ReadU32(c.V1 + 1720u);
            c.A3 = c.A3 + 1u;
            m.WriteU32(c.A0 + 1720u, c.V0);
            // A3 counts copied pairs; the loop ends after the fourth, and polls interrupts only
            // between iterations.
            c.V0 = (uint)((int)c.A3 < 4 ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.A1 = c.A1 + 8u;
            Irq.Poll(c, m);
        }
        c.A1 = c.A1 + 8u;
    }
    /// <summary>
    /// Takes the record in A0 and two output addresses in A1 and A2. It fills four 44-byte entries
    /// from both slot groups and calls routine 2147649896 on them. It then returns in V0 a bit mask
    /// of the entries whose halfword at +24 is not 4096. The index and value of the smallest such
    /// halfword go to *A2 and *A1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80041CCC(CpuContext c, IMemory m) {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A2;
        c.A2 = 0u;
        // Entries start at 528482304 + 4 and are 44 bytes apart. T0 walks the current group and A3
        // walks the other.
        c.T2 = 528482304u;
        c.T1 = 4u;
        m.WriteU32(c.SP + 28u, c.RA);
        c.V1 = (uint)m.ReadU8(c.S0 + 1715u);
        c.V0 = 1u;
        c.T0 = c.V1 << 5;
        c.V0 = c.V0 - c.V1;
        c.A3 = c.V0 << 5;
        while (true) {
            c.V0 = (uint)(c.A2 < 4u ? 1 : 0);
            if (c.V0 == 0u) {
                // A1 takes the current group's pair address before T0 advances, so each entry
                // reads the same pair index from both groups.
                c.A1 = c.S0 + c.T0;
                break;
            }
            c.A1 = c.S0 + c.T0;
            c.T0 = c.T0 + 8u;
            c.A0 = c.S0 + c.A3;
            c.V0 = m.ReadU32(c.A0 + 1716u);
            c.V1 = c.T1 + c.T2;
            // Each entry holds the other group's pair, shifted left by 4, with a zero third word
            // at +8. It then holds the current group's pair, shifted the same way, with a zero at
            // +20.
            c.V0 = c.V0 << 4;
            m.WriteU32(c.V1, c.V0);
            c.V0 = m.ReadU32(c.A0 + 1720u);
            c.A3 = c.A3 + 8u;
            m.WriteU32(c.V1 + 8u, 0u);
            c.V0 = c.V0 << 4;
            m.WriteU32(c.V1 + 4u, c.V0);
            c.V0 = m.ReadU32(c.A1 + 1716u);
            c.T1 = c.T1 + 44u;
            c.V0 = c.V0 << 4;
            m.WriteU32(c.V1 + 12u, c.V0);
            c.V0 = m.ReadU32(c.A1 + 1720u);
            c.A2 = c.A2 + 1u;
            m.WriteU32(c.V1 + 20u, 0u);
            c.V0 = c.V0 << 4;
            m.WriteU32(c.V1 + 16u, c.V0);
            Irq.Poll(c, m);
        }
        c.A2 = 528482304u;
        c.A2 = c.A2 | 4u;
        c.A0 = 2148204544u;
        // The call receives 2148204544 - 27392, the word at record+1536, and the entry base in A2.
        c.A1 = m.ReadU32(c.S0 + 1536u);
        c.A0 = c.A0 - 27392u;
        c.RA = 2147753348u;
        Dispatcher.Call(c, m, 2147649896u);
        // T0 is the best value so far, starting at 4096. T1 is its index, T2 the mask, and A3 the
        // bit for the current entry.
        c.T2 = 0u;
        c.T0 = 4096u;
        c.T1 = c.T2;
        c.A3 = 1u;
        c.A2 = c.T2;
        c.T3 = 4096u;
        c.A1 = 528482304u;
        c.A1 = c.A1 | 4u;
        while (true) {
            c.V0 = (uint)(c.A2 < 4u ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = c.T0 << 16;
                break;
            }
            c.V0 = c.T0 << 16;
            // The halfword is read signed for the comparison and unsigned for keeping as the best
            // value. T0 is later sign-extended by the <<16 then >>16 steps.
            c.V1 = (uint)(short)m.ReadU16(c.A1 + 24u);
            c.A0 = (uint)m.ReadU16(c.A1 + 24u);
            if (c.V1 == c.T3) {
                c.V0 = (uint)((int)c.V0 >> 16);
            } else {
                c.V0 = (uint)((int)c.V0 >> 16);
                // Any value other than 4096 sets its bit, but only a value strictly below the best
                // replaces it, so ties keep the earlier entry. If no value is below 4096, T1 stays
                // 0.
                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.T2 = c.T2 | c.A3;
                } else {
                    c.T2 = c.T2 | c.A3;
                    c.T1 = c.A2;
                    c.T0 = c.A0;
                }
            }
            c.A3 = c.A3 << 1;
            c.A1 = c.A1 + 44u;
            c.A2 = c.A2 + 1u;
            Irq.Poll(c, m);
        }
        c.V0 = (uint)((int)c.V0 >> 16);
        m.WriteU32(c.S1, c.T1);
        // With an empty mask, index 0 and value 4096 are still stored, the record is left
        // untouched and V0 = 0.
        if (c.T2 == 0u) {
            m.WriteU32(c.S2, c.V0);
        } else {
            m.WriteU32(c.S2, c.V0);
            c.V1 = 528482304u;
            c.V1 = c.V1 | 4u;
            // The entry address is base + 44*T1, built as ((3*T1)<<2 - T1)<<2. For T1 = 2: 6, 24,
            // 22, 88.
            c.V0 = c.T1 << 1;
            c.V0 = c.V0 + c.T1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.T1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            // The halfwords at +28 and +30 of the chosen entry are copied into record+1620 and
            // record+1622.
            c.V1 = (uint)m.ReadU16(c.V0 + 28u);
            m.WriteU16(c.S0 + 1620u, (ushort)c.V1);
            c.V1 = (uint)m.ReadU16(c.V0 + 30u);
            c.V0 = c.T2;
            m.WriteU16(c.S0 + 1622u, (ushort)c.V1);
            goto L0;
        }
        c.V0 = 0u;
        L0:
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// With A0 = 0, it clears the shared words at 28524..28544 and sets 28548 to 4096. Otherwise it
    /// derives all seven words from bytes at offsets 20..28 of the table at 2149384192 - 26464.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80041E4C(CpuContext c, IMemory m) {
        if (c.A0 == 0u) {
            c.T0 = 1374355456u;
        } else {
            c.T0 = 1374355456u;
            // Each scaled value takes the high word of a signed product with T0, shifts it right
            // by 5, and subtracts the operand's sign word. For these nonnegative operands the sign
            // word is 0.
            c.T0 = c.T0 | 34079u;
            c.V1 = 2149384192u;
            c.V1 = c.V1 - 26464u;
            c.A0 = 2147745792u;
            c.A2 = 2147745792u;
            c.A3 = (uint)m.ReadU8(c.V1 + 20u);
            c.V0 = (uint)m.ReadU8(c.V1 + 24u);
            c.A1 = (uint)m.ReadU8(c.V1 + 23u);
            // Byte 24 << 16 goes to 28528. Byte 27 << 16 goes to 28540, further down.
            c.V0 = c.V0 << 16;
            c.A1 = c.A1 << 12;
            long a = (long)(int)c.A1 * (long)(int)c.T0;
            c.LO = (uint)a;
            c.HI = (uint)(a >> 32);
            m.WriteU32(c.A0 + 28528u, c.V0);
            c.A0 = (uint)m.ReadU8(c.V1 + 25u);
            c.A1 = (uint)((int)c.A1 >> 31);
            // (x<<2)+x is 5x, then <<17. A byte of 2 gives 10<<17 = 1310720, stored at 28532. Byte
            // 28 goes through the same steps into 28544.
            c.V0 = c.A0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 17;
            m.WriteU32(c.A2 + 28532u, c.V0);
            c.A2 = 2147745792u;
            c.V0 = (uint)m.ReadU8(c.V1 + 27u);
            c.A0 = (uint)m.ReadU8(c.V1 + 26u);
            c.V0 = c.V0 << 16;
            c.A0 = c.A0 << 12;
            c.T1 = c.HI;
            m.WriteU32(c.A2 + 28540u, c.V0);
            c.V1 = (uint)m.ReadU8(c.V1 + 28u);
            long b = (long)(int)c.A0 * (long)(int)c.T0;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.A2 = 2147745792u;
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 17;
            c.V1 = 2147745792u;
            m.WriteU32(c.A2 + 28544u, c.V0);
            c.V0 = (uint)((int)c.T1 >> 5);
            c.V0 = c.V0 - c.A1;
            m.WriteU32(c.V1 + 28524u, c.V0);
            c.V1 = 2147745792u;
            c.A0 = (uint)((int)c.A0 >> 31);
            c.T3 = c.HI;
            c.V0 = (uint)((int)c.T3 >> 5);
            c.V0 = c.V0 - c.A0;
            // A zero byte at offset 20 is replaced by 100 before it is scaled into 28548.
            if (c.A3 != 0u) {
                m.WriteU32(c.V1 + 28536u, c.V0);
            } else {
                m.WriteU32(c.V1 + 28536u, c.V0);
                c.A3 = 100u;
            }
            c.V1 = c.A3 << 12;
            long e = (long)(int)c.V1 * (long)(int)c.T0;
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            c.A0 = 2147745792u;
            c.V1 = (uint)((int)c.V1 >> 31);
            c.T2 = c.HI;
            c.V0 = (uint)((int)c.T2 >> 5);
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.A0 + 28548u, c.V0);
            return;
        }
        c.V0 = 2147745792u;
        m.WriteU32(c.V0 + 28528u, 0u);
        c.V0 = 2147745792u;
        m.WriteU32(c.V0 + 28532u, 0u);
        c.V0 = 2147745792u;
        m.WriteU32(c.V0 + 28524u, 0u);
        c.V0 = 2147745792u;
        m.WriteU32(c.V0 + 28540u, 0u);
        c.V0 = 2147745792u;
        m.WriteU32(c.V0 + 28544u, 0u);
        c.V0 = 2147745792u;
        c.V1 = 2147745792u;
        m.WriteU32(c.V0 + 28536u, 0u);
        c.V0 = 4096u;
        m.WriteU32(c.V1 + 28548u, c.V0);
    }
    /// <summary>
    /// Writes the halfword at A1+1894. It writes 4096 when flag bit 16 at A1+1933 is set or A2 is
    /// negative, and 4096 + word28536 when A2 &gt; 0 or A3 is at least word28544. Between word28540
    /// and word28544 it scales word28536 by a call result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80041F68(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A1;
        m.WriteU32(c.SP + 20u, c.RA);
        c.V0 = (uint)m.ReadU8(c.S0 + 1933u);
        c.V0 = c.V0 & 16u;
        // A2 is tested signed, so values with the top bit set take the plain 4096 path.
        if (c.V0 == 0u && (int)c.A2 >= 0) {
            if ((int)c.A2 > 0) {
                c.V0 = 2147745792u;
            } else {
                c.V0 = 2147745792u;
                c.V0 = 2147745792u;
                c.T0 = m.ReadU32(c.V0 + 28544u);
                c.V0 = (uint)((int)c.A3 < (int)c.T0 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = 2147745792u;
                    goto L0;
                }
                c.V0 = 2147745792u;
            }
            c.V0 = m.ReadU32(c.V0 + 28536u);
            c.V0 = c.V0 + 4096u;
            goto L1;
            L0:
            c.V0 = 2147745792u;
            c.V1 = m.ReadU32(c.V0 + 28540u);
            c.V0 = (uint)((int)c.V1 < (int)c.A3 ? 1 : 0);
            // A3 at or below the lower bound word28540 gives 4096.
            if (c.V0 == 0u) {
                c.V0 = c.A3 - c.V1;
            } else {
                c.V0 = c.A3 - c.V1;
                // (A3 - lower) << 12 is packed as a signed 64-bit value in A1:A0, and (upper -
                // lower) is sign-extended into A3:A2. A difference of 100 gives A0 = 409600 and A1
                // = 0.
                c.A0 = c.V0;
                c.A1 = (uint)((int)c.V0 >> 31);
                c.V0 = c.T0 - c.V1;
                c.A2 = c.V0;
                c.A3 = (uint)((int)c.V0 >> 31);
                c.A1 = c.A1 << 12;
                c.V0 = c.A0 >> 20;
                c.A1 = c.A1 | c.V0;
                c.A0 = c.A0 << 12;
                c.RA = 2147753984u;
                Dispatcher.Call(c, m, 2148032644u);
                c.A0 = 2147745792u;
                c.A0 = m.ReadU32(c.A0 + 28536u);
                // Only the low word of the product with word28536 is kept. It is shifted right by
                // 12 and then added to 4096.
                long a = (long)(int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)a;
                c.HI = (uint)(a >> 32);
                c.T1 = c.LO;
                c.V0 = (uint)((int)c.T1 >> 12);
                c.V0 = c.V0 + 4096u;
                goto L1;
            }
        }
        c.V0 = 4096u;
        L1:
        m.WriteU16(c.S0 + 1894u, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// When word28536 is nonzero, it gets two values from routine 2147754940 through stack slots
    /// SP+16 and SP+20. It then runs entry_80041F68 (address 2147753832) for the record in A1 with
    /// those values, and for the record in A0 with both values negated.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80042038(CpuContext c, IMemory m) {
        c.V0 = 2147745792u;
        c.V0 = m.ReadU32(c.V0 + 28536u);
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 28u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 24u, c.S0);
        c.S0 = c.A1;
        if (c.V0 == 0u) {
            m.WriteU32(c.SP + 32u, c.RA);
        } else {
            m.WriteU32(c.SP + 32u, c.RA);
            c.A2 = c.SP + 16u;
            c.A3 = c.SP + 20u;
            c.RA = 2147754088u;
            Dispatcher.Call(c, m, 2147754940u);
            c.A0 = c.S1;
            c.A2 = m.ReadU32(c.SP + 16u);
            c.A3 = m.ReadU32(c.SP + 20u);
            c.A1 = c.S0;
            c.RA = 2147754108u;
            Dispatcher.Call(c, m, 2147753832u);
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.A2 = m.ReadU32(c.SP + 16u);
            c.A3 = m.ReadU32(c.SP + 20u);
            // Negation sends the two records down opposite branches. If the first value is 5, the
            // A1 record gets 4096 + word28536 and the A0 record gets 4096.
            c.A2 = 0u - c.A2;
            c.A3 = 0u - c.A3;
            c.RA = 2147754136u;
            Dispatcher.Call(c, m, 2147753832u);
        }
        c.RA = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Does the same work as entry_80041F68, but with the record in A0 and the values in A1 and A2.
    /// A1 has no negative shortcut: any A1 of zero or below goes on to compare A2 with word28544.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800420AC(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.RA);
        c.V0 = (uint)m.ReadU8(c.S0 + 1933u);
        c.V0 = c.V0 & 16u;
        if (c.V0 == 0u) {
            if ((int)c.A1 > 0) {
                c.V0 = 2147745792u;
            } else {
                c.V0 = 2147745792u;
                c.V0 = 2147745792u;
                c.T0 = m.ReadU32(c.V0 + 28544u);
                c.V0 = (uint)((int)c.A2 < (int)c.T0 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = 2147745792u;
                    goto L0;
                }
                c.V0 = 2147745792u;
            }
            c.V0 = m.ReadU32(c.V0 + 28536u);
            c.V0 = c.V0 + 4096u;
            goto L1;
            L0:
            c.V0 = 2147745792u;
            c.V1 = m.ReadU32(c.V0 + 28540u);
            c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = c.A2 - c.V1;
            } else {
                c.V0 = c.A2 - c.V1;
                c.A0 = c.V0;
                c.A1 = (uint)((int)c.V0 >> 31);
                c.V0 = c.T0 - c.V1;
                c.A2 = c.V0;
                c.A3 = (uint)((int)c.V0 >> 31);
                c.A1 = c.A1 << 12;
                c.V0 = c.A0 >> 20;
                c.A1 = c.A1 | c.V0;
                c.A0 = c.A0 << 12;
                c.RA = 2147754300u;
                Dispatcher.Call(c, m, 2148032644u);
                c.A0 = 2147745792u;
                c.A0 = m.ReadU32(c.A0 + 28536u);
                long a = (long)(int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)a;
                c.HI = (uint)(a >> 32);
                c.T1 = c.LO;
                c.V0 = (uint)((int)c.T1 >> 12);
                c.V0 = c.V0 + 4096u;
                goto L1;
            }
        }
        c.V0 = 4096u;
        L1:
        m.WriteU16(c.S0 + 1894u, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Writes the halfword at A0+1894. With A1 &gt; 0, or with A2 at least word28532, it writes
    /// 4096 - word28524. With A2 at or below word28528 it writes 4096. Between the two it writes
    /// 4096 minus word28524 scaled by the call result and shifted right by 12. There is no flag
    /// check.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80042174(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        if ((int)c.A1 > 0) {
            m.WriteU32(c.SP + 20u, c.RA);
        } else {
            m.WriteU32(c.SP + 20u, c.RA);
            c.V0 = 2147745792u;
            c.T0 = m.ReadU32(c.V0 + 28532u);
            c.V0 = (uint)((int)c.A2 < (int)c.T0 ? 1 : 0);
            if (c.V0 != 0u) {
                goto L0;
            }
        }
        c.V0 = 2147745792u;
        c.V1 = m.ReadU32(c.V0 + 28524u);
        c.V0 = 4096u;
        c.V0 = c.V0 - c.V1;
        goto L1;
        L0:
        c.V0 = 2147745792u;
        c.V1 = m.ReadU32(c.V0 + 28528u);
        c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
        if (c.V0 == 0u) {
            c.V0 = c.A2 - c.V1;
        } else {
            c.V0 = c.A2 - c.V1;
            // The packing and call match entry_80041F68, here using the bounds word28528 and
            // word28532.
            c.A0 = c.V0;
            c.A1 = (uint)((int)c.V0 >> 31);
            c.V0 = c.T0 - c.V1;
            c.A2 = c.V0;
            c.A3 = (uint)((int)c.V0 >> 31);
            c.A1 = c.A1 << 12;
            c.V0 = c.A0 >> 20;
            c.A1 = c.A1 | c.V0;
            c.A0 = c.A0 << 12;
            c.RA = 2147754484u;
            Dispatcher.Call(c, m, 2148032644u);
            c.A0 = 2147745792u;
            c.A0 = m.ReadU32(c.A0 + 28524u);
            long a = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)a;
            c.HI = (uint)(a >> 32);
            c.V0 = 4096u;
            c.T1 = c.LO;
            c.V1 = (uint)((int)c.T1 >> 12);
            c.V0 = c.V0 - c.V1;
            goto L1;
        }
        c.V0 = 4096u;
        L1:
        m.WriteU16(c.S0 + 1894u, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
