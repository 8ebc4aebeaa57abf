/*
 * Fills the fixed work area at 528482304 from the object in A0 and the descriptor in A1, then
 * resolves an entry index. When several checks pass, it runs a series of dispatched routines over
 * the chosen entry. It returns that index in V0, or -1 when the lookup fails. Nine halfwords of a
 * stack buffer, filled by a dispatched call, are scaled before two further dispatched calls use
 * them. Callee-saved registers are spilled because they carry the object, descriptor, table, index
 * and level across the calls.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2 {
    // GranTurismo2::gt2_main_shared_racegtarcade_func7
    // SP: 96, reads_gp: false, writes_gp: false
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racegtarcade_func7(CpuContext c, IMemory m) {
        c.SP = c.SP - 96u;
        m.WriteU32(c.SP + 80u, c.S6);
        c.S6 = c.A0;
        m.WriteU32(c.SP + 64u, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 60u, c.S1);
        c.S1 = 528482304u;
        c.V1 = c.S1;
        c.V0 = c.S6 + 8u;
        c.A0 = c.S6 + 104u;
        m.WriteU32(c.SP + 92u, c.RA);
        m.WriteU32(c.SP + 88u, c.FP);
        m.WriteU32(c.SP + 84u, c.S7);
        m.WriteU32(c.SP + 76u, c.S5);
        m.WriteU32(c.SP + 72u, c.S4);
        m.WriteU32(c.SP + 68u, c.S3);
        m.WriteU32(c.SP + 56u, c.S0);
        // A2 is stored at SP+104, just above this 96-byte frame, so the flag can still be read
        // after the dispatched calls.
        m.WriteU32(c.SP + 104u, c.A2);
        // Copies 16 bytes per pass from A0+8 into the work area, stopping after six passes when
        // the source reaches A0+104. The last 8 bytes are moved after the loop, 104 bytes in all.
        while (true) {
            c.T0 = m.ReadU32(c.V0);
            c.T1 = m.ReadU32(c.V0 + 4u);
            c.T2 = m.ReadU32(c.V0 + 8u);
            c.T3 = m.ReadU32(c.V0 + 12u);
            m.WriteU32(c.V1, c.T0);
            m.WriteU32(c.V1 + 4u, c.T1);
            m.WriteU32(c.V1 + 8u, c.T2);
            m.WriteU32(c.V1 + 12u, c.T3);
            c.V0 = c.V0 + 16u;
            if (c.V0 == c.A0) {
                break;
            }
            c.V1 = c.V1 + 16u;
            Irq.Poll(c, m);
        }
        // The loop exits before advancing V1, so this step lands on work area +96.
        c.V1 = c.V1 + 16u;
        c.A0 = c.S1;
        c.S7 = c.S2 + 16u;
        c.A1 = c.S7;
        c.T0 = m.ReadU32(c.V0);
        c.T1 = m.ReadU32(c.V0 + 4u);
        m.WriteU32(c.V1, c.T0);
        m.WriteU32(c.V1 + 4u, c.T1);
        c.RA = 2147906776u;
        Dispatcher.Call(c, m, 2147987464u);
        c.S5 = 0u;
        // From the descriptor, word +12 is the table base, and bytes +0, +1, +2, +4 and halfwords
        // +6, +8 feed the work area and the index choice.
        c.S4 = m.ReadU32(c.S2 + 12u);
        c.S3 = (uint)m.ReadU8(c.S2);
        c.FP = (uint)m.ReadU8(c.S2 + 1u);
        c.V1 = (uint)m.ReadU8(c.S2 + 2u);
        c.A0 = (uint)m.ReadU8(c.S2 + 4u);
        c.A1 = (uint)m.ReadU16(c.S2 + 6u);
        c.A2 = (uint)m.ReadU16(c.S2 + 8u);
        c.T0 = m.ReadU32(c.SP + 104u);
        // Work area byte +920 becomes 0xFF when the saved A2 is nonzero and 0 otherwise; byte +921
        // follows the same rule for descriptor byte +4.
        if (c.T0 == 0u) {
            c.S0 = c.S4 + 2152u;
        } else {
            c.S0 = c.S4 + 2152u;
            c.V0 = 4294967295;
            m.WriteU8(c.S1 + 920u, (byte)c.V0);
            goto L_40;
        }
        m.WriteU8(c.S1 + 920u, (byte)0);
    L_40:
        c.V0 = c.FP << 24;
        m.WriteU32(c.S1 + 924u, c.V0);
        c.V0 = c.V1 << 16;
        c.V1 = c.A0 << 8;
        // Descriptor byte +4 is copied into the low three bytes and given two different top bytes.
        // A value of 0x40 stores 0x26404040 at +932 and 0x2E404040 at +936.
        c.V1 = c.A0 | c.V1;
        m.WriteU32(c.S1 + 928u, c.V0);
        c.V0 = c.A0 << 16;
        c.V1 = c.V1 | c.V0;
        c.V0 = 637534208u;
        c.V0 = c.V1 | c.V0;
        m.WriteU32(c.S1 + 932u, c.V0);
        c.V0 = 771751936u;
        c.V1 = c.V1 | c.V0;
        // Bit 5 (32) is forced on in descriptor halfword +8 before it is stored at +942.
        c.V0 = c.A2 | 32u;
        m.WriteU32(c.S1 + 936u, c.V1);
        m.WriteU16(c.S1 + 940u, (ushort)c.A1);
        if (c.A0 == 0) {
            m.WriteU16(c.S1 + 942u, (ushort)c.V0);
        } else {
            m.WriteU16(c.S1 + 942u, (ushort)c.V0);
            c.V0 = 4294967295;
            m.WriteU8(c.S1 + 921u, (byte)c.V0);
            goto L_A8;
        }
        m.WriteU8(c.S1 + 921u, (byte)0);
    L_A8:
        if (c.S3 != 0) {
            c.S3 = c.S3 - 1u;
        } else {
            c.S3 = c.S3 - 1u;
            c.A0 = c.S0;
            c.A2 = m.ReadU32(c.S6 + 120u);
            c.A1 = c.S1 | 20u;
            c.RA = 2147906952u;
            Dispatcher.Call(c, m, 2147987000u);
            c.S5 = c.V0;
            c.A0 = c.S0;
            c.A1 = c.S5;
            c.RA = 2147906968u;
            Dispatcher.Call(c, m, 2147987188u);
            c.S3 = c.V0;
            c.V0 = 4294967295;
            // A lookup result of -1 returns at once with V0 still -1, before the stack buffer is
            // filled or the global word is touched.
            if (c.S3 != c.V0) {
                c.A0 = c.SP + 24u;
                goto L_CC;
            }
            c.A0 = c.SP + 24u;
            goto L_18C;
        }
        c.A0 = c.SP + 24u;
    L_CC:
        c.A1 = c.S6 + 124u;
        c.A2 = c.S2 + 16u;
        c.RA = 2147907008u;
        Dispatcher.Call(c, m, 2147989908u);
        // The entry pointer is the word at table + 2160 + 8 * index; for example, index 2 reads
        // table + 2176.
        c.V0 = c.S3 << 3;
        c.V0 = c.V0 + 4u;
        c.V0 = c.S0 + c.V0;
        c.S0 = m.ReadU32(c.V0 + 4u);
        c.A0 = c.S1;
        c.A1 = (uint)m.ReadU16(c.S0 + 78u);
        c.A2 = (uint)m.ReadU16(c.S0 + 76u);
        c.A3 = 12u;
        c.RA = 2147907044u;
        Dispatcher.Call(c, m, 2147989664u);
        c.A0 = c.S1;
        c.V0 = m.ReadU32(c.S0 + 20u);
        c.A1 = c.S0 + 60u;
        m.WriteU32(c.S1 + 112u, c.V0);
        c.V0 = m.ReadU32(c.S0 + 24u);
        c.A2 = c.S0 + 68u;
        m.WriteU32(c.S1 + 116u, c.V0);
        c.RA = 2147907076u;
        Dispatcher.Call(c, m, 2147989752u);
        // Only a result whose low five bits are all zero continues. Otherwise the routine returns
        // the index at once.
        c.A1 = c.V0;
        c.V0 = c.A1 & 31;
        if (c.V0 != 0) {
            m.WriteU32(c.SP + 48u, c.S0);
        } else {
            m.WriteU32(c.SP + 48u, c.S0);
            // The global word at 2149384192 - 27668 is parked in work area +104, and whatever +104
            // holds at the end is written back to it. The next global word, minus 8192, goes to
            // +108.
            c.V0 = 2149384192u;
            c.V0 = m.ReadU32(c.V0 - 27668u);
            m.WriteU32(c.S1 + 104u, c.V0);
            c.V0 = 2149384192u;
            c.V0 = m.ReadU32(c.V0 - 27664u);
            c.V1 = (uint)m.ReadU16(c.SP + 24u);
            c.V0 = c.V0 - 8192u;
            // Each of the nine halfwords at SP+24 to SP+40 is sign-extended and arithmetically
            // shifted right by 3, so 64 becomes 8 and -20 becomes -3. The fourth, fifth and sixth
            // halfwords are also negated.
            c.V1 = c.V1 << 16;
            m.WriteU32(c.S1 + 108u, c.V0);
            c.V0 = (uint)m.ReadU16(c.SP + 26u);
            c.V1 = (uint)((int)c.V1 >> 19);
            m.WriteU16(c.SP + 24u, (ushort)c.V1);
            c.V1 = (uint)m.ReadU16(c.SP + 28u);
            c.A0 = (uint)m.ReadU16(c.SP + 38u);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 19);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 19);
            m.WriteU16(c.SP + 26u, (ushort)c.V0);
            c.V0 = (uint)m.ReadU16(c.SP + 30u);
            c.A0 = c.A0 << 16;
            m.WriteU16(c.SP + 28u, (ushort)c.V1);
            c.V1 = (uint)m.ReadU16(c.SP + 32u);
            c.A0 = (uint)((int)c.A0 >> 19);
            m.WriteU16(c.SP + 38u, (ushort)c.A0);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 19);
            c.V0 = 0u - c.V0;
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 19);
            m.WriteU16(c.SP + 30u, (ushort)c.V0);
            c.V0 = (uint)m.ReadU16(c.SP + 34u);
            c.V1 = 0u - c.V1;
            m.WriteU16(c.SP + 32u, (ushort)c.V1);
            c.V1 = (uint)m.ReadU16(c.SP + 36u);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 19);
            c.V0 = 0u - c.V0;
            c.V1 = c.V1 << 16;
            m.WriteU16(c.SP + 34u, (ushort)c.V0);
            c.V0 = (uint)m.ReadU16(c.SP + 40u);
            c.V1 = (uint)((int)c.V1 >> 19);
            m.WriteU16(c.SP + 36u, (ushort)c.V1);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 19);
            m.WriteU16(c.SP + 40u, (ushort)c.V0);
            // Bits 16 to 21 of the earlier result decide which of two dispatched routines receives
            // the entry and the scaled buffer.
            c.V0 = c.A1 >> 16;
            c.V0 = c.V0 & 63;
            if (c.V0 != 0) {
                c.A0 = c.S0;
            } else {
                c.A0 = c.S0;
                c.A1 = c.SP + 24u;
                c.RA = 2147907304u;
                Dispatcher.Call(c, m, 2147882904u);
                c.V0 = (uint)(c.S5 < 9216u ? 1 : 0);
                goto L_500;
            }
            // The entry is reloaded from SP+48, which holds the same value as S0.
            c.A0 = m.ReadU32(c.SP + 48u);
            c.A1 = c.SP + 24u;
            c.RA = 2147907324u;
            Dispatcher.Call(c, m, 2147892980u);
            c.V0 = (uint)(c.S5 < 9216u ? 1 : 0);
        // The four-call block runs only when S5 is below 9216 and descriptor byte +1 is below 3.
        L_500:
            if (c.V0 == 0) {
                c.V0 = (uint)((int)c.FP < 3 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.FP < 3 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = (uint)(c.S5 < 2304u ? 1 : 0);
                } else {
                    // S0 becomes a level from S5: below 576 gives 0, below 2304 gives 1, otherwise
                    // 2. S5 = 1000 gives 1, and a directly chosen index (S5 = 0) gives 0.
                    c.V0 = (uint)(c.S5 < 2304u ? 1 : 0);
                    if (c.V0 == 0) {
                        c.S0 = 2u;
                    } else {
                        c.S0 = 2u;
                        c.S0 = 1u;
                    }
                    c.V0 = (uint)(c.S5 < 576u ? 1 : 0);
                    if (c.V0 == 0) {
                        c.A0 = c.S6;
                    } else {
                        c.A0 = c.S6;
                        c.S0 = 0u;
                    }
                    c.A1 = c.S7;
                    c.A2 = c.S2 + 48u;
                    // Before the first call, the table word at +8 + 4 * (descriptor byte +1) is
                    // stored at work area +944.
                    c.V0 = c.FP << 2;
                    c.V0 = c.S4 + c.V0;
                    c.V0 = m.ReadU32(c.V0 + 8u);
                    c.A3 = c.S4;
                    // Each of the four calls gets the object, the descriptor + 16, a descriptor
                    // block at +48, +64, +80 or +96, and the table. It also gets the level and a
                    // part number from 0 to 3 on the stack at SP+16 and SP+20.
                    m.WriteU32(c.SP + 16u, c.S0);
                    m.WriteU32(c.SP + 20u, 0u);
                    m.WriteU32(c.S1 + 944u, c.V0);
                    c.RA = 2147907412u;
                    Dispatcher.Call(c, m, 2147905776u);
                    c.A0 = c.S6;
                    c.A1 = c.S7;
                    c.A2 = c.S2 + 64u;
                    c.A3 = c.S4;
                    c.V0 = 1u;
                    m.WriteU32(c.SP + 16u, c.S0);
                    m.WriteU32(c.SP + 20u, c.V0);
                    c.RA = 2147907444u;
                    Dispatcher.Call(c, m, 2147905776u);
                    c.A0 = c.S6;
                    c.A1 = c.S7;
                    c.A2 = c.S2 + 80u;
                    c.A3 = c.S4;
                    c.V0 = 2u;
                    m.WriteU32(c.SP + 16u, c.S0);
                    m.WriteU32(c.SP + 20u, c.V0);
                    c.RA = 2147907476u;
                    Dispatcher.Call(c, m, 2147905776u);
                    c.A0 = c.S6;
                    c.A1 = c.S7;
                    c.A2 = c.S2 + 96u;
                    c.A3 = c.S4;
                    c.V0 = 3u;
                    m.WriteU32(c.SP + 16u, c.S0);
                    m.WriteU32(c.SP + 20u, c.V0);
                    c.RA = 2147907508u;
                    Dispatcher.Call(c, m, 2147905776u);
                }
            }
            // When descriptor byte +3 is nonzero, one more dispatched call gets the object,
            // descriptor and table, provided the index is below 2 or byte +1 equals 3.
            c.V0 = (uint)m.ReadU8(c.S2 + 3u);
            if (c.V0 == 0) {
                c.V0 = (uint)((int)c.S3 < 2 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.S3 < 2 ? 1 : 0);
                if (c.V0 != 0) {
                    c.A0 = c.S6;
                } else {
                    c.A0 = c.S6;
                    c.V0 = 3u;
                    if (c.FP != c.V0) {
                        goto L_4E4;
                    }
                }
                c.A1 = c.S2;
                c.A2 = c.S4;
                c.RA = 2147907556u;
                Dispatcher.Call(c, m, 2147909636u);
            }
        L_4E4:
            c.V1 = m.ReadU32(c.S1 + 104u);
            c.V0 = 2149384192u;
            m.WriteU32(c.V0 - 27668u, c.V1);
        }
        // The index is returned both on the normal path and when the five-bit check fails.
        c.V0 = c.S3;
    L_18C:
        c.RA = m.ReadU32(c.SP + 92u);
        c.FP = m.ReadU32(c.SP + 88u);
        c.S7 = m.ReadU32(c.SP + 84u);
        c.S6 = m.ReadU32(c.SP + 80u);
        c.S5 = m.ReadU32(c.SP + 76u);
        c.S4 = m.ReadU32(c.SP + 72u);
        c.S3 = m.ReadU32(c.SP + 68u);
        c.S2 = m.ReadU32(c.SP + 64u);
        c.S1 = m.ReadU32(c.SP + 60u);
        c.S0 = m.ReadU32(c.SP + 56u);
        c.SP = c.SP + 96u;
        return;
    }
}
