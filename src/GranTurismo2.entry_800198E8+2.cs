using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    // entry=0x800198e8 size=0x70 ram=0x800198e8
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800198E8(CpuContext c, IMemory m)
    {
    // c.V0 = c.S1.SignedLess(2)
    // if (c.V0 == 0)
    c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
    // Signed count check on S1. A count below 2, including any negative value, logs status
    // 0x80000000|18 and returns -3. This is the only line where this method differs from the next
    // two entries, apart from the status code it logs.
    if (c.V0 == 0u) {
        // c.V0 = 2147483648
        c.V0 = 2147483648;
    } else {
        // c.V0 = 2147483648
        c.V0 = 2147483648;
        // c.V0 = 2147483648 | 18
        c.V0 = c.V0 | 18;
        // Every early return first writes a status word to the address in S2, so the caller sees
        // both the status and the error code.
        m.WriteU32(c.S2, c.V0);
        // goto label_0xdd0
        c.V0 = 4294967293;
        goto L17;
        }
    // c.V0 = 2147483648
    c.V0 = 2147483648;
    // c.V0 = 2147483648 | 35
    c.V0 = c.V0 | 35;
    // Count accepted: status |35 is logged. The first option is bits 4-6 of the u16 at +0x1c,
    // giving 0..7; a copy is kept at SP+0x14. For example, (0x0235 & 0x70) >> 4 = 3.
    m.WriteU32(c.S2, c.V0);
    // c.V0 = memory[c.S3 + 0x1c]<u16>
    c.V0 = (uint)m.ReadU16(c.S3 + 28u);
    // memory[c.SP + 0x14] = c.V0<u16>
    m.WriteU16(c.SP + 20u, (ushort)c.V0);
    // c.V0 = c.V0 & 112
    c.V0 = c.V0 & 112;
    // c.V1 = c.V0 >> 4
    c.V1 = c.V0 >> 4;
    // c.V0 = c.V1.Less(6)
    c.V0 = (uint)(c.V1 < 6 ? 1 : 0);
    // if (c.V0 == 0)
    if (c.V0 == 0u) {
        // Modes 6 and 7 lie past the table, so they skip the first check and go on to L6. The
        // constant loaded here is unused on that path.
        c.V0 = 2147614720;
    } else {
        // Jump table base is 0x80020000 + 14836 = 0x800239F4, with one 4-byte word per mode. For
        // example, mode 3 reads 0x800239F4 + 12 = 0x80023A00. Each word is a code address, and the
        // switch below maps the known ones onto local labels.
        c.V0 = 2147614720;
        // c.V0 = c.V0 + 14836
        c.V0 = c.V0 + 14836;
        // c.V1 = c.V1 << 2
        c.V1 = c.V1 << 2;
        // c.V1 = c.V1 + c.V0
        c.V1 = c.V1 + c.V0;
        // c.V0 = memory[c.V1 + 0x0]
        c.V0 = m.ReadU32(c.V1);
        // switch (c.V0)
        uint __sw = c.V0;
        switch (__sw) {
            case 2147588508u: goto L0;
            case 2147588516u: goto L1;
            case 2147588532u: goto L2;
            case 2147588540u: goto L3;
            case 2147588548u: goto L4;
            case 2147588560u: goto L6;
            default:
                // default switch case
                // return unknown_branch(c.V0)
                Dispatcher.Call(c, m, c.V0);
                // A table word that matches none of the known labels is handed to the dispatcher,
                // and the method returns straight away. That path skips the epilogue at L17, so SP
                // and the saved registers are left as they are for whatever code runs at that
                // address.
                return;
        }
        L0:
        // c.V0 = 1
        c.V0 = 1u;
        // goto label_0x9b8
        goto L5;
        // Mode 1 is the only case that requires S4 to be zero; any non-zero S4 returns -4. The
        // table target that maps to L6 accepts any S4.
        L1:
        // if (c.S4 == 0)
        if (c.S4 == 0u) {
            // c.V0 = 4294967292
            c.V0 = 4294967292;
            // goto label_0x9c8
            goto L6;
        } else {
            // c.V0 = 4294967292
            c.V0 = 4294967292;
            // goto label_0xdd0
            goto L17;
        }
        L2:
        // c.V0 = 3
        c.V0 = 3u;
        // goto label_0x9b8
        goto L5;
        L3:
        // c.V0 = 4
        c.V0 = 4u;
        // goto label_0x9b8
        goto L5;
        L4:
        // c.V0 = 2
        c.V0 = 2u;
        // Modes 0, 2, 3 and 4 require S4 to equal 1, 3, 4 and 2 respectively. A mismatch returns
        // -4. For example, mode 4 with S4=2 passes, and mode 4 with S4=3 fails.
        L5:
        // if (c.S4 != c.V0)
        if (c.S4 != c.V0) {
            // c.V0 = 4294967292
            c.V0 = 4294967292;
            // goto label_0xdd0
            goto L17;
        } else {
            // c.V0 = 4294967292
            c.V0 = 4294967292;
            }
    }
    // Second option is bits 7-8 of the u16 at +0x1c, giving 0..3; a copy is kept at SP+0x16. For
    // example, 0x0235 & 0x180 = 0, so the value is 0. Value 1 needs S5 non-zero and value 2 needs
    // S5 zero, otherwise -5 is returned. Values 0 and 3 are not checked. Each path writes exactly
    // one status before continuing.
    L6:
    // c.V0 = memory[c.S3 + 0x1c]<u16>
    c.V0 = (uint)m.ReadU16(c.S3 + 28u);
    // memory[c.SP + 0x16] = c.V0<u16>
    m.WriteU16(c.SP + 22u, (ushort)c.V0);
    // c.V0 = c.V0 & 384
    c.V0 = c.V0 & 384;
    // c.V1 = c.V0 >> 7
    c.V1 = c.V0 >> 7;
    // c.V0 = 1
    c.V0 = 1u;
    // if (c.V1 == c.V0)
    if (c.V1 == c.V0) {
        // c.V0 = c.V1.SignedLess(2)
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
    } else {
        // c.V0 = c.V1.SignedLess(2)
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        // if (c.V0 != 0)
        if (c.V0 != 0u) {
            // c.V0 = 2147483648
            c.V0 = 2147483648;
            // goto label_0x9e8
            goto L9;
        } else {
            // c.V0 = 2147483648
            c.V0 = 2147483648;
            // c.V0 = 2
            c.V0 = 2u;
            // if (c.V1 == c.V0)
            if (c.V1 == c.V0) {
                // c.V0 = 2147483648
                c.V0 = 2147483648;
                // goto label_0x9e0
                goto L7;
            } else {
                // c.V0 = 2147483648
                c.V0 = 2147483648;
                // c.V0 = 2147483648 | 30
                c.V0 = c.V0 | 30;
                // goto label_0xa10
                goto L10;
                }
            }
    }
    // c.V0 = 2147483648
    c.V0 = 2147483648;
    // c.V0 = 2147483648 | 38
    c.V0 = c.V0 | 38;
    // if (c.S5 != 0)
    if (c.S5 != 0u) {
        // Option value 1 with S5 set logs status |38, then goes on to log |30 at L10.
        m.WriteU32(c.S2, c.V0);
        // goto label_0x9dc
        goto L8;
    } else {
        // Option value 1 with S5 zero logs status |38 and fails with -5.
        m.WriteU32(c.S2, c.V0);
        // c.V0 = 4294967291
        c.V0 = 4294967291;
        // goto label_0xdd0
        goto L17;
        }
    // Option value 2 logs status |39. A non-zero S5 fails with -5; a zero S5 falls through to log
    // |30.
    L7:
    // c.V0 = c.V0 | 39
    c.V0 = c.V0 | 39;
    m.WriteU32(c.S2, c.V0);
    // if (c.S5 != 0)
    if (c.S5 != 0u) {
        // c.V0 = 4294967291
        c.V0 = 4294967291;
        // goto label_0xdd0
        goto L17;
    } else {
        // c.V0 = 4294967291
        c.V0 = 4294967291;
        }
    L8:
    // c.V0 = 2147483648
    c.V0 = 2147483648;
    L9:
    // c.V0 = c.V0 | 30
    c.V0 = c.V0 | 30;
    // Third option is bits 9-10 of the u16 at +0x1c, giving 0..3; a copy is kept at SP+0x18. For
    // example, 0x0235 & 0x600 = 0x200, which shifts to 1. Value 1 needs S6 zero, value 2 needs S6
    // non-zero, and value 3 needs S0 non-zero; a failure returns -6. Value 0 is not checked.
    L10:
    m.WriteU32(c.S2, c.V0);
    // c.V0 = memory[c.S3 + 0x1c]<u16>
    c.V0 = (uint)m.ReadU16(c.S3 + 28u);
    // memory[c.SP + 0x18] = c.V0<u16>
    m.WriteU16(c.SP + 24u, (ushort)c.V0);
    // c.V0 = c.V0 & 1536
    c.V0 = c.V0 & 1536;
    // c.V1 = c.V0 >> 9
    c.V1 = c.V0 >> 9;
    // c.V0 = 1
    c.V0 = 1u;
    // if (c.V1 == c.V0)
    if (c.V1 == c.V0) {
        // c.V0 = c.V1.SignedLess(2)
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
    } else {
        // c.V0 = c.V1.SignedLess(2)
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        // if (c.V0 != 0)
        if (c.V0 != 0u) {
            // c.V0 = 2147483648
            c.V0 = 2147483648;
            // goto label_0xa2c
            goto L14;
        } else {
            // c.V0 = 2147483648
            c.V0 = 2147483648;
            // c.V0 = 2
            c.V0 = 2u;
            // if (c.V1 == c.V0)
            if (c.V1 == c.V0) {
                // c.V0 = 3
                c.V0 = 3u;
                // The 3 left in V0 is overwritten at L11 before it is used.
                goto L11;
            } else {
                // c.V0 = 3
                c.V0 = 3u;
                // if (c.V1 == c.V0)
                if (c.V1 == c.V0) {
                    // c.V0 = 2147483648
                    c.V0 = 2147483648;
                    // goto label_0xa50
                    goto L12;
                } else {
                    // c.V0 = 2147483648
                    c.V0 = 2147483648;
                    // c.V0 = 2147483648 | 43
                    c.V0 = c.V0 | 43;
                    // goto label_0xa58
                    goto L15;
                }
            }
            }
    }
    // c.V0 = 2147483648
    c.V0 = 2147483648;
    // c.V0 = 2147483648 | 41
    c.V0 = c.V0 | 41;
    // if (c.S6 == 0)
    if (c.S6 == 0u) {
        // Option value 1 with S6 zero logs status |41, then logs |43.
        m.WriteU32(c.S2, c.V0);
        // goto label_0xa54
        goto L13;
    } else {
        // Option value 1 with S6 non-zero logs status |41 and fails with -6.
        m.WriteU32(c.S2, c.V0);
        // c.V0 = 4294967290
        c.V0 = 4294967290;
        // goto label_0xdd0
        goto L17;
        }
    // Option value 2 logs status |40. A non-zero S6 goes on to log |43; a zero S6 fails with -6.
    L11:
    // c.V0 = 2147483648
    c.V0 = 2147483648;
    // c.V0 = 2147483648 | 40
    c.V0 = c.V0 | 40;
    // if (c.S6 != 0)
    if (c.S6 != 0u) {
        m.WriteU32(c.S2, c.V0);
        // goto label_0xa54
        goto L13;
    } else {
        m.WriteU32(c.S2, c.V0);
        // c.V0 = 4294967290
        c.V0 = 4294967290;
        // goto label_0xdd0
        goto L17;
        }
    // Option value 3 logs status |44. A zero S0 fails with -6; otherwise it falls through to log
    // |43.
    L12:
    // c.V0 = c.V0 | 44
    c.V0 = c.V0 | 44;
    m.WriteU32(c.S2, c.V0);
    // if (c.S0 == 0)
    if (c.S0 == 0u) {
        // c.V0 = 4294967290
        c.V0 = 4294967290;
        // goto label_0xdd0
        goto L17;
    } else {
        // c.V0 = 4294967290
        c.V0 = 4294967290;
        }
    L13:
    // c.V0 = 2147483648
    c.V0 = 2147483648;
    L14:
    // c.V0 = c.V0 | 43
    c.V0 = c.V0 | 43;
    // After the option status is written, the signed 16-bit field at +0x1e is checked. Only a
    // positive value that is less than FP (compared signed) fails, with -7. Zero or a negative
    // value always passes. For example, with FP=5, a field of 3 fails, 5 passes and -2 passes.
    L15:
    m.WriteU32(c.S2, c.V0);
    // c.V0 = memory[c.S3 + 0x1e]<i16>
    c.V0 = (uint)(short)m.ReadU16(c.S3 + 30u);
    // if ((int)c.V0 <= 0)
    if ((int)c.V0 <= 0) {
        // c.V0 = c.V0.SignedLess(c.FP)
        c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1 : 0);
    } else {
        // c.V0 = c.V0.SignedLess(c.FP)
        c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1 : 0);
        // if (c.V0 != 0)
        if (c.V0 != 0u) {
            // c.V0 = 4294967289
            c.V0 = 4294967289;
            // goto label_0xdd0
            goto L17;
        } else {
            // c.V0 = 4294967289
            c.V0 = 4294967289;
            }
    }
    // c.V0 = 2147483648
    c.V0 = 2147483648;
    // c.V0 = 2147483648 | 30
    c.V0 = c.V0 | 30;
    // The byte at +0x22 is the list length. When it is zero, the search is skipped and the method
    // succeeds. Otherwise it scans words at 0x800C0000 - 32408 = 0x800B8168, starting at the u16
    // index stored at +0x20. Each entry is 4 bytes; for example, start 10 reads first at
    // 0x800B8168 + 40 = 0x800B8190.
    m.WriteU32(c.S2, c.V0);
    // c.V0 = memory[c.S3 + 0x22]<u8>
    c.V0 = (uint)m.ReadU8(c.S3 + 34u);
    // if ((int)c.V0 <= 0)
    if ((int)c.V0 <= 0) {
        // c.A0 = 0
        c.A0 = 0u;
    } else {
        // c.A0 = 0
        c.A0 = 0u;
        // c.V1 = memory[c.S3 + 0x20]<u16>
        c.V1 = (uint)m.ReadU16(c.S3 + 32u);
        // c.A1 = c.V0
        c.A1 = c.V0;
        // c.V0 = 2148270080
        c.V0 = 2148270080;
        // c.A2 = c.V0 - 32408
        c.A2 = c.V0 - 32408u;
        // c.V0 = c.A0.Less(c.A1)
        c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
        // while (c.V0 != 0)
        while (true) {
            // Loop exits after all count entries have been compared without a match to S7. The V0
            // set just below is then replaced by -8. The count is one byte and the start is a u16,
            // so the highest index is 65535 + 254. Multiplied by 4, that cannot overflow 32 bits.
            if (c.V0 == 0u) {
                // c.V0 = c.V1 + c.A0
                c.V0 = c.V1 + c.A0;
                // Reaching this point means no list entry equals S7.
                break;
            }
            // c.V0 = c.V1 + c.A0
            c.V0 = c.V1 + c.A0;
            // c.V0 = c.V0 << 2
            c.V0 = c.V0 << 2;
            // c.V0 = c.V0 + c.A2
            c.V0 = c.V0 + c.A2;
            // c.V0 = memory[c.V0 + 0x0]
            c.V0 = m.ReadU32(c.V0);
            // if (c.V0 == c.S7)
            if (c.V0 == c.S7) {
                // c.A0 = c.A0 + 1
                c.A0 = c.A0 + 1u;
                // goto label_0xda0
                goto L16;
            }
            // c.A0 = c.A0 + 1
            c.A0 = c.A0 + 1u;
            // c.V0 = c.A0.Less(c.A1)
            c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
            // Interrupt test for backwards branch
            Irq.Poll(c, m);
        }
        // c.V0 = 4294967288
        c.V0 = 4294967288;
        // goto label_0xdd0
        goto L17;
    }
    // Reached either when the list is empty or when an entry equals S7. The method logs status |30
    // and returns 1, the only success value.
    L16:
    // c.V0 = 2147483648
    c.V0 = 2147483648;
    // c.V0 = 2147483648 | 30
    c.V0 = c.V0 | 30;
    m.WriteU32(c.S2, c.V0);
    // c.V0 = 1
    c.V0 = 1u;
    // Common exit for every result. This method never pushes a frame. It must therefore be entered
    // with SP already pointing at a 72-byte frame that holds RA, FP and S0-S7 at +0x20..+0x44.
    // This exit restores those registers and pops the frame, and V0 carries the result out.
    L17:
    // c.RA = memory[c.SP + 0x44]
    c.RA = m.ReadU32(c.SP + 68u);
    // c.FP = memory[c.SP + 0x40]
    c.FP = m.ReadU32(c.SP + 64u);
    // c.S7 = memory[c.SP + 0x3c]
    c.S7 = m.ReadU32(c.SP + 60u);
    // c.S6 = memory[c.SP + 0x38]
    c.S6 = m.ReadU32(c.SP + 56u);
    // c.S5 = memory[c.SP + 0x34]
    c.S5 = m.ReadU32(c.SP + 52u);
    // c.S4 = memory[c.SP + 0x30]
    c.S4 = m.ReadU32(c.SP + 48u);
    // c.S3 = memory[c.SP + 0x2c]
    c.S3 = m.ReadU32(c.SP + 44u);
    // c.S2 = memory[c.SP + 0x28]
    c.S2 = m.ReadU32(c.SP + 40u);
    // c.S1 = memory[c.SP + 0x24]
    c.S1 = m.ReadU32(c.SP + 36u);
    // c.S0 = memory[c.SP + 0x20]
    c.S0 = m.ReadU32(c.SP + 32u);
    // c.SP = c.SP + 0x48
    c.SP = c.SP + 72u;
    // return
    return;
        }

    // entry=0x800198fc size=0x70 ram=0x800198fc
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800198FC(CpuContext c, IMemory m)
    {
    // c.V0 = c.S1.SignedLess(3)
    c.V0 = (uint)((int)c.S1 < 3 ? 1 : 0);
    // if (c.V0 == 0)
    if (c.V0 == 0u) {
        // c.V0 = 2147483648
        c.V0 = 2147483648;
    } else {
        // c.V0 = 2147483648
        c.V0 = 2147483648;
        // c.V0 = 2147483648 | 20
        c.V0 = c.V0 | 20;
        // Same flow as entry_800198E8, except a count below 3 fails here, logging status
        // 0x80000000|20 and returning -3.
        m.WriteU32(c.S2, c.V0);
        // goto label_0xdd0
        c.V0 = 4294967293;
        goto L17;
        }
    // c.V0 = 2147483648
    c.V0 = 2147483648;
    // c.V0 = 2147483648 | 35
    c.V0 = c.V0 | 35;
    m.WriteU32(c.S2, c.V0);
    // c.V0 = memory[c.S3 + 0x1c]<u16>
    c.V0 = (uint)m.ReadU16(c.S3 + 28u);
    // memory[c.SP + 0x14] = c.V0<u16>
    m.WriteU16(c.SP + 20u, (ushort)c.V0);
    // c.V0 = c.V0 & 112
    c.V0 = c.V0 & 112;
    // c.V1 = c.V0 >> 4
    c.V1 = c.V0 >> 4;
    // c.V0 = c.V1.Less(6)
    c.V0 = (uint)(c.V1 < 6 ? 1 : 0);
    // if (c.V0 == 0)
    if (c.V0 == 0u) {
        c.V0 = 2147614720;
    } else {
        // Same jump table at 0x800239F4 and the same mode-to-S4 rules as in entry_800198E8.
        c.V0 = 2147614720;
        // c.V0 = c.V0 + 14836
        c.V0 = c.V0 + 14836;
        // c.V1 = c.V1 << 2
        c.V1 = c.V1 << 2;
        // c.V1 = c.V1 + c.V0
        c.V1 = c.V1 + c.V0;
        // c.V0 = memory[c.V1 + 0x0]
        c.V0 = m.ReadU32(c.V1);
        // switch (c.V0)
        uint __sw = c.V0;
        switch (__sw) {
            case 2147588508u: goto L0;
            case 2147588516u: goto L1;
            case 2147588532u: goto L2;
            case 2147588540u: goto L3;
            case 2147588548u: goto L4;
            case 2147588560u: goto L6;
            default:
                // default switch case
                // return unknown_branch(c.V0)
                Dispatcher.Call(c, m, c.V0);
                // An unknown table target leaves through the dispatcher without restoring SP or
                // the saved registers.
                return;
        }
        L0:
        // c.V0 = 1
        c.V0 = 1u;
        // goto label_0x9b8
        goto L5;
        L1:
        // if (c.S4 == 0)
        if (c.S4 == 0u) {
            // c.V0 = 4294967292
            c.V0 = 4294967292;
            // goto label_0x9c8
            goto L6;
        } else {
            // c.V0 = 4294967292
            c.V0 = 4294967292;
            // goto label_0xdd0
            goto L17;
        }
        L2:
        // c.V0 = 3
        c.V0 = 3u;
        // goto label_0x9b8
        goto L5;
        L3:
        // c.V0 = 4
        c.V0 = 4u;
        // goto label_0x9b8
        goto L5;
        L4:
        // c.V0 = 2
        c.V0 = 2u;
        L5:
        // if (c.S4 != c.V0)
        if (c.S4 != c.V0) {
            // c.V0 = 4294967292
            c.V0 = 4294967292;
            // goto label_0xdd0
            goto L17;
        } else {
            // c.V0 = 4294967292
            c.V0 = 4294967292;
            }
    }
    L6:
    // c.V0 = memory[c.S3 + 0x1c]<u16>
    c.V0 = (uint)m.ReadU16(c.S3 + 28u);
    // memory[c.SP + 0x16] = c.V0<u16>
    m.WriteU16(c.SP + 22u, (ushort)c.V0);
    // c.V0 = c.V0 & 384
    c.V0 = c.V0 & 384;
    // c.V1 = c.V0 >> 7
    c.V1 = c.V0 >> 7;
    // c.V0 = 1
    c.V0 = 1u;
    // if (c.V1 == c.V0)
    if (c.V1 == c.V0) {
        // c.V0 = c.V1.SignedLess(2)
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
    } else {
        // c.V0 = c.V1.SignedLess(2)
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        // if (c.V0 != 0)
        if (c.V0 != 0u) {
            // c.V0 = 2147483648
            c.V0 = 2147483648;
            // goto label_0x9e8
            goto L9;
        } else {
            // c.V0 = 2147483648
            c.V0 = 2147483648;
            // c.V0 = 2
            c.V0 = 2u;
            // if (c.V1 == c.V0)
            if (c.V1 == c.V0) {
                // c.V0 = 2147483648
                c.V0 = 2147483648;
                // goto label_0x9e0
                goto L7;
            } else {
                // c.V0 = 2147483648
                c.V0 = 2147483648;
                // c.V0 = 2147483648 | 30
                c.V0 = c.V0 | 30;
                // goto label_0xa10
                goto L10;
                }
            }
    }
    // c.V0 = 2147483648
    c.V0 = 2147483648;
    // c.V0 = 2147483648 | 38
    c.V0 = c.V0 | 38;
    // if (c.S5 != 0)
    if (c.S5 != 0u) {
        m.WriteU32(c.S2, c.V0);
        // goto label_0x9dc
        goto L8;
    } else {
        m.WriteU32(c.S2, c.V0);
        // c.V0 = 4294967291
        c.V0 = 4294967291;
        // goto label_0xdd0
        goto L17;
        }
    L7:
    // c.V0 = c.V0 | 39
    c.V0 = c.V0 | 39;
    m.WriteU32(c.S2, c.V0);
    // if (c.S5 != 0)
    if (c.S5 != 0u) {
        // c.V0 = 4294967291
        c.V0 = 4294967291;
        // goto label_0xdd0
        goto L17;
    } else {
        // c.V0 = 4294967291
        c.V0 = 4294967291;
        }
    L8:
    // c.V0 = 2147483648
    c.V0 = 2147483648;
    L9:
    // c.V0 = c.V0 | 30
    c.V0 = c.V0 | 30;
    L10:
    m.WriteU32(c.S2, c.V0);
    // c.V0 = memory[c.S3 + 0x1c]<u16>
    c.V0 = (uint)m.ReadU16(c.S3 + 28u);
    // memory[c.SP + 0x18] = c.V0<u16>
    m.WriteU16(c.SP + 24u, (ushort)c.V0);
    // c.V0 = c.V0 & 1536
    c.V0 = c.V0 & 1536;
    // c.V1 = c.V0 >> 9
    c.V1 = c.V0 >> 9;
    // c.V0 = 1
    c.V0 = 1u;
    // if (c.V1 == c.V0)
    if (c.V1 == c.V0) {
        // c.V0 = c.V1.SignedLess(2)
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
    } else {
        // c.V0 = c.V1.SignedLess(2)
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        // if (c.V0 != 0)
        if (c.V0 != 0u) {
            // c.V0 = 2147483648
            c.V0 = 2147483648;
            // goto label_0xa2c
            goto L14;
        } else {
            // c.V0 = 2147483648
            c.V0 = 2147483648;
            // c.V0 = 2
            c.V0 = 2u;
            // if (c.V1 == c.V0)
            if (c.V1 == c.V0) {
                // c.V0 = 3
                c.V0 = 3u;
                goto L11;
            } else {
                // c.V0 = 3
                c.V0 = 3u;
                // if (c.V1 == c.V0)
                if (c.V1 == c.V0) {
                    // c.V0 = 2147483648
                    c.V0 = 2147483648;
                    // goto label_0xa50
                    goto L12;
                } else {
                    // c.V0 = 2147483648
                    c.V0 = 2147483648;
                    // c.V0 = 2147483648 | 43
                    c.V0 = c.V0 | 43;
                    // goto label_0xa58
                    goto L15;
                }
            }
            }
    }
    // c.V0 = 2147483648
    c.V0 = 2147483648;
    // c.V0 = 2147483648 | 41
    c.V0 = c.V0 | 41;
    // if (c.S6 == 0)
    if (c.S6 == 0u) {
        m.WriteU32(c.S2, c.V0);
        // goto label_0xa54
        goto L13;
    } else {
        m.WriteU32(c.S2, c.V0);
        // c.V0 = 4294967290
        c.V0 = 4294967290;
        // goto label_0xdd0
        goto L17;
        }
    L11:
    // c.V0 = 2147483648
    c.V0 = 2147483648;
    // c.V0 = 2147483648 | 40
    c.V0 = c.V0 | 40;
    // if (c.S6 != 0)
    if (c.S6 != 0u) {
        m.WriteU32(c.S2, c.V0);
        // goto label_0xa54
        goto L13;
    } else {
        m.WriteU32(c.S2, c.V0);
        // c.V0 = 4294967290
        c.V0 = 4294967290;
        // goto label_0xdd0
        goto L17;
        }
    L12:
    // c.V0 = c.V0 | 44
    c.V0 = c.V0 | 44;
    m.WriteU32(c.S2, c.V0);
    // if (c.S0 == 0)
    if (c.S0 == 0u) {
        // c.V0 = 4294967290
        c.V0 = 4294967290;
        // goto label_0xdd0
        goto L17;
    } else {
        // c.V0 = 4294967290
        c.V0 = 4294967290;
        }
    L13:
    // c.V0 = 2147483648
    c.V0 = 2147483648;
    L14:
    // c.V0 = c.V0 | 43
    c.V0 = c.V0 | 43;
    L15:
    m.WriteU32(c.S2, c.V0);
    // c.V0 = memory[c.S3 + 0x1e]<i16>
    c.V0 = (uint)(short)m.ReadU16(c.S3 + 30u);
    // if ((int)c.V0 <= 0)
    if ((int)c.V0 <= 0) {
        // c.V0 = c.V0.SignedLess(c.FP)
        c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1 : 0);
    } else {
        // c.V0 = c.V0.SignedLess(c.FP)
        c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1 : 0);
        // if (c.V0 != 0)
        if (c.V0 != 0u) {
            // c.V0 = 4294967289
            c.V0 = 4294967289;
            // goto label_0xdd0
            goto L17;
        } else {
            // c.V0 = 4294967289
            c.V0 = 4294967289;
            }
    }
    // c.V0 = 2147483648
    c.V0 = 2147483648;
    // c.V0 = 2147483648 | 30
    c.V0 = c.V0 | 30;
    // An empty list (count byte zero) succeeds; otherwise S7 must match one of the table words at
    // 0x800B8168, or the method returns -8.
    m.WriteU32(c.S2, c.V0);
    // c.V0 = memory[c.S3 + 0x22]<u8>
    c.V0 = (uint)m.ReadU8(c.S3 + 34u);
    // if ((int)c.V0 <= 0)
    if ((int)c.V0 <= 0) {
        // c.A0 = 0
        c.A0 = 0u;
    } else {
        // c.A0 = 0
        c.A0 = 0u;
        // c.V1 = memory[c.S3 + 0x20]<u16>
        c.V1 = (uint)m.ReadU16(c.S3 + 32u);
        // c.A1 = c.V0
        c.A1 = c.V0;
        // c.V0 = 2148270080
        c.V0 = 2148270080;
        // c.A2 = c.V0 - 32408
        c.A2 = c.V0 - 32408u;
        // c.V0 = c.A0.Less(c.A1)
        c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
        // while (c.V0 != 0)
        while (true) {
            if (c.V0 == 0u) {
                // c.V0 = c.V1 + c.A0
                c.V0 = c.V1 + c.A0;
                break;
            }
            // c.V0 = c.V1 + c.A0
            c.V0 = c.V1 + c.A0;
            // c.V0 = c.V0 << 2
            c.V0 = c.V0 << 2;
            // c.V0 = c.V0 + c.A2
            c.V0 = c.V0 + c.A2;
            // c.V0 = memory[c.V0 + 0x0]
            c.V0 = m.ReadU32(c.V0);
            // if (c.V0 == c.S7)
            if (c.V0 == c.S7) {
                // c.A0 = c.A0 + 1
                c.A0 = c.A0 + 1u;
                // goto label_0xda0
                goto L16;
            }
            // c.A0 = c.A0 + 1
            c.A0 = c.A0 + 1u;
            // c.V0 = c.A0.Less(c.A1)
            c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
            // Interrupt test for backwards branch
            Irq.Poll(c, m);
        }
        // c.V0 = 4294967288
        c.V0 = 4294967288;
        // goto label_0xdd0
        goto L17;
    }
    L16:
    // c.V0 = 2147483648
    c.V0 = 2147483648;
    // c.V0 = 2147483648 | 30
    c.V0 = c.V0 | 30;
    m.WriteU32(c.S2, c.V0);
    // c.V0 = 1
    c.V0 = 1u;
    // Restores the 72-byte frame that must already exist on entry, since this method never builds
    // it.
    L17:
    // c.RA = memory[c.SP + 0x44]
    c.RA = m.ReadU32(c.SP + 68u);
    // c.FP = memory[c.SP + 0x40]
    c.FP = m.ReadU32(c.SP + 64u);
    // c.S7 = memory[c.SP + 0x3c]
    c.S7 = m.ReadU32(c.SP + 60u);
    // c.S6 = memory[c.SP + 0x38]
    c.S6 = m.ReadU32(c.SP + 56u);
    // c.S5 = memory[c.SP + 0x34]
    c.S5 = m.ReadU32(c.SP + 52u);
    // c.S4 = memory[c.SP + 0x30]
    c.S4 = m.ReadU32(c.SP + 48u);
    // c.S3 = memory[c.SP + 0x2c]
    c.S3 = m.ReadU32(c.SP + 44u);
    // c.S2 = memory[c.SP + 0x28]
    c.S2 = m.ReadU32(c.SP + 40u);
    // c.S1 = memory[c.SP + 0x24]
    c.S1 = m.ReadU32(c.SP + 36u);
    // c.S0 = memory[c.SP + 0x20]
    c.S0 = m.ReadU32(c.SP + 32u);
    // c.SP = c.SP + 0x48
    c.SP = c.SP + 72u;
    // return
    return;

        }

    // entry=0x80019910 size=0x9c ram=0x80019910
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80019910(CpuContext c, IMemory m)
    {
    // c.V0 = c.S1.SignedLess(4)
    c.V0 = (uint)((int)c.S1 < 4 ? 1 : 0);
    // if (c.V0 == 0)
    if (c.V0 == 0u) {
        // c.V0 = 2147483648
        c.V0 = 2147483648;
    } else {
        // c.V0 = 2147483648
        c.V0 = 2147483648;
        // c.V0 = 2147483648 | 22
        c.V0 = c.V0 | 22;
        // Same flow as entry_800198E8, except a count below 4 fails here, logging status
        // 0x80000000|22 and returning -3.
        m.WriteU32(c.S2, c.V0);
        // goto label_0xdd0
        c.V0 = 4294967293;
        goto L17;
        }
    // c.V0 = 2147483648
    c.V0 = 2147483648;
    // c.V0 = 2147483648 | 35
    c.V0 = c.V0 | 35;
    m.WriteU32(c.S2, c.V0);
    // c.V0 = memory[c.S3 + 0x1c]<u16>
    c.V0 = (uint)m.ReadU16(c.S3 + 28u);
    // memory[c.SP + 0x14] = c.V0<u16>
    m.WriteU16(c.SP + 20u, (ushort)c.V0);
    // c.V0 = c.V0 & 112
    c.V0 = c.V0 & 112;
    // c.V1 = c.V0 >> 4
    c.V1 = c.V0 >> 4;
    // c.V0 = c.V1.Less(6)
    c.V0 = (uint)(c.V1 < 6 ? 1 : 0);
    // if (c.V0 == 0)
    if (c.V0 == 0u) {
        c.V0 = 2147614720;
    } else {
        // Same jump table and S4 rules as the two entries above. Modes 6 and 7 skip the check.
        c.V0 = 2147614720;
        // c.V0 = c.V0 + 14836
        c.V0 = c.V0 + 14836;
        // c.V1 = c.V1 << 2
        c.V1 = c.V1 << 2;
        // c.V1 = c.V1 + c.V0
        c.V1 = c.V1 + c.V0;
        // c.V0 = memory[c.V1 + 0x0]
        c.V0 = m.ReadU32(c.V1);
        // switch (c.V0)
        uint __sw = c.V0;
        switch (__sw) {
            case 2147588508u: goto L0;
            case 2147588516u: goto L1;
            case 2147588532u: goto L2;
            case 2147588540u: goto L3;
            case 2147588548u: goto L4;
            case 2147588560u: goto L6;
            default:
                // default switch case
                // return unknown_branch(c.V0)
                Dispatcher.Call(c, m, c.V0);
                // An unknown table target leaves through the dispatcher without restoring SP or
                // the saved registers.
                return;
        }
        L0:
        // c.V0 = 1
        c.V0 = 1u;
        // goto label_0x9b8
        goto L5;
        L1:
        // if (c.S4 == 0)
        if (c.S4 == 0u) {
            // c.V0 = 4294967292
            c.V0 = 4294967292;
            // goto label_0x9c8
            goto L6;
        } else {
            // c.V0 = 4294967292
            c.V0 = 4294967292;
            // goto label_0xdd0
            goto L17;
        }
        L2:
        // c.V0 = 3
        c.V0 = 3u;
        // goto label_0x9b8
        goto L5;
        L3:
        // c.V0 = 4
        c.V0 = 4u;
        // goto label_0x9b8
        goto L5;
        L4:
        // c.V0 = 2
        c.V0 = 2u;
        L5:
        // if (c.S4 != c.V0)
        if (c.S4 != c.V0) {
            // c.V0 = 4294967292
            c.V0 = 4294967292;
            // goto label_0xdd0
            goto L17;
        } else {
            // c.V0 = 4294967292
            c.V0 = 4294967292;
            }
    }
    L6:
    // c.V0 = memory[c.S3 + 0x1c]<u16>
    c.V0 = (uint)m.ReadU16(c.S3 + 28u);
    // memory[c.SP + 0x16] = c.V0<u16>
    m.WriteU16(c.SP + 22u, (ushort)c.V0);
    // c.V0 = c.V0 & 384
    c.V0 = c.V0 & 384;
    // c.V1 = c.V0 >> 7
    c.V1 = c.V0 >> 7;
    // c.V0 = 1
    c.V0 = 1u;
    // if (c.V1 == c.V0)
    if (c.V1 == c.V0) {
        // c.V0 = c.V1.SignedLess(2)
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
    } else {
        // c.V0 = c.V1.SignedLess(2)
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        // if (c.V0 != 0)
        if (c.V0 != 0u) {
            // c.V0 = 2147483648
            c.V0 = 2147483648;
            // goto label_0x9e8
            goto L9;
        } else {
            // c.V0 = 2147483648
            c.V0 = 2147483648;
            // c.V0 = 2
            c.V0 = 2u;
            // if (c.V1 == c.V0)
            if (c.V1 == c.V0) {
                // c.V0 = 2147483648
                c.V0 = 2147483648;
                // goto label_0x9e0
                goto L7;
            } else {
                // c.V0 = 2147483648
                c.V0 = 2147483648;
                // c.V0 = 2147483648 | 30
                c.V0 = c.V0 | 30;
                // goto label_0xa10
                goto L10;
                }
            }
    }
    // c.V0 = 2147483648
    c.V0 = 2147483648;
    // c.V0 = 2147483648 | 38
    c.V0 = c.V0 | 38;
    // if (c.S5 != 0)
    if (c.S5 != 0u) {
        m.WriteU32(c.S2, c.V0);
        // goto label_0x9dc
        goto L8;
    } else {
        m.WriteU32(c.S2, c.V0);
        // c.V0 = 4294967291
        c.V0 = 4294967291;
        // goto label_0xdd0
        goto L17;
        }
    L7:
    // c.V0 = c.V0 | 39
    c.V0 = c.V0 | 39;
    m.WriteU32(c.S2, c.V0);
    // if (c.S5 != 0)
    if (c.S5 != 0u) {
        // c.V0 = 4294967291
        c.V0 = 4294967291;
        // goto label_0xdd0
        goto L17;
    } else {
        // c.V0 = 4294967291
        c.V0 = 4294967291;
        }
    L8:
    // c.V0 = 2147483648
    c.V0 = 2147483648;
    L9:
    // c.V0 = c.V0 | 30
    c.V0 = c.V0 | 30;
    L10:
    m.WriteU32(c.S2, c.V0);
    // c.V0 = memory[c.S3 + 0x1c]<u16>
    c.V0 = (uint)m.ReadU16(c.S3 + 28u);
    // memory[c.SP + 0x18] = c.V0<u16>
    m.WriteU16(c.SP + 24u, (ushort)c.V0);
    // c.V0 = c.V0 & 1536
    c.V0 = c.V0 & 1536;
    // c.V1 = c.V0 >> 9
    c.V1 = c.V0 >> 9;
    // c.V0 = 1
    c.V0 = 1u;
    // if (c.V1 == c.V0)
    if (c.V1 == c.V0) {
        // c.V0 = c.V1.SignedLess(2)
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
    } else {
        // c.V0 = c.V1.SignedLess(2)
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        // if (c.V0 != 0)
        if (c.V0 != 0u) {
            // c.V0 = 2147483648
            c.V0 = 2147483648;
            // goto label_0xa2c
            goto L14;
        } else {
            // c.V0 = 2147483648
            c.V0 = 2147483648;
            // c.V0 = 2
            c.V0 = 2u;
            // if (c.V1 == c.V0)
            if (c.V1 == c.V0) {
                // c.V0 = 3
                c.V0 = 3u;
                goto L11;
            } else {
                // c.V0 = 3
                c.V0 = 3u;
                // if (c.V1 == c.V0)
                if (c.V1 == c.V0) {
                    // c.V0 = 2147483648
                    c.V0 = 2147483648;
                    // goto label_0xa50
                    goto L12;
                } else {
                    // c.V0 = 2147483648
                    c.V0 = 2147483648;
                    // c.V0 = 2147483648 | 43
                    c.V0 = c.V0 | 43;
                    // goto label_0xa58
                    goto L15;
                }
            }
            }
    }
    // c.V0 = 2147483648
    c.V0 = 2147483648;
    // c.V0 = 2147483648 | 41
    c.V0 = c.V0 | 41;
    // if (c.S6 == 0)
    if (c.S6 == 0u) {
        m.WriteU32(c.S2, c.V0);
        // goto label_0xa54
        goto L13;
    } else {
        m.WriteU32(c.S2, c.V0);
        // c.V0 = 4294967290
        c.V0 = 4294967290;
        // goto label_0xdd0
        goto L17;
        }
    L11:
    // c.V0 = 2147483648
    c.V0 = 2147483648;
    // c.V0 = 2147483648 | 40
    c.V0 = c.V0 | 40;
    // if (c.S6 != 0)
    if (c.S6 != 0u) {
        m.WriteU32(c.S2, c.V0);
        // goto label_0xa54
        goto L13;
    } else {
        m.WriteU32(c.S2, c.V0);
        // c.V0 = 4294967290
        c.V0 = 4294967290;
        // goto label_0xdd0
        goto L17;
        }
    L12:
    // c.V0 = c.V0 | 44
    c.V0 = c.V0 | 44;
    m.WriteU32(c.S2, c.V0);
    // if (c.S0 == 0)
    if (c.S0 == 0u) {
        // c.V0 = 4294967290
        c.V0 = 4294967290;
        // goto label_0xdd0
        goto L17;
    } else {
        // c.V0 = 4294967290
        c.V0 = 4294967290;
        }
    L13:
    // c.V0 = 2147483648
    c.V0 = 2147483648;
    L14:
    // c.V0 = c.V0 | 43
    c.V0 = c.V0 | 43;
    // Only a positive field at +0x1e that is below FP fails, with -7. Zero or a negative value
    // passes.
    L15:
    m.WriteU32(c.S2, c.V0);
    // c.V0 = memory[c.S3 + 0x1e]<i16>
    c.V0 = (uint)(short)m.ReadU16(c.S3 + 30u);
    // if ((int)c.V0 <= 0)
    if ((int)c.V0 <= 0) {
        // c.V0 = c.V0.SignedLess(c.FP)
        c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1 : 0);
    } else {
        // c.V0 = c.V0.SignedLess(c.FP)
        c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1 : 0);
        // if (c.V0 != 0)
        if (c.V0 != 0u) {
            // c.V0 = 4294967289
            c.V0 = 4294967289;
            // goto label_0xdd0
            goto L17;
        } else {
            // c.V0 = 4294967289
            c.V0 = 4294967289;
            }
    }
    // c.V0 = 2147483648
    c.V0 = 2147483648;
    // c.V0 = 2147483648 | 30
    c.V0 = c.V0 | 30;
    // An empty list succeeds; otherwise a value not found among the words at 0x800B8168 returns
    // -8.
    m.WriteU32(c.S2, c.V0);
    // c.V0 = memory[c.S3 + 0x22]<u8>
    c.V0 = (uint)m.ReadU8(c.S3 + 34u);
    // if ((int)c.V0 <= 0)
    if ((int)c.V0 <= 0) {
        // c.A0 = 0
        c.A0 = 0u;
    } else {
        // c.A0 = 0
        c.A0 = 0u;
        // c.V1 = memory[c.S3 + 0x20]<u16>
        c.V1 = (uint)m.ReadU16(c.S3 + 32u);
        // c.A1 = c.V0
        c.A1 = c.V0;
        // c.V0 = 2148270080
        c.V0 = 2148270080;
        // c.A2 = c.V0 - 32408
        c.A2 = c.V0 - 32408u;
        // c.V0 = c.A0.Less(c.A1)
        c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
        // while (c.V0 != 0)
        while (true) {
            if (c.V0 == 0u) {
                // c.V0 = c.V1 + c.A0
                c.V0 = c.V1 + c.A0;
                break;
            }
            // c.V0 = c.V1 + c.A0
            c.V0 = c.V1 + c.A0;
            // c.V0 = c.V0 << 2
            c.V0 = c.V0 << 2;
            // c.V0 = c.V0 + c.A2
            c.V0 = c.V0 + c.A2;
            // c.V0 = memory[c.V0 + 0x0]
            c.V0 = m.ReadU32(c.V0);
            // if (c.V0 == c.S7)
            if (c.V0 == c.S7) {
                // c.A0 = c.A0 + 1
                c.A0 = c.A0 + 1u;
                // goto label_0xda0
                goto L16;
            }
            // c.A0 = c.A0 + 1
            c.A0 = c.A0 + 1u;
            // c.V0 = c.A0.Less(c.A1)
            c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
            // Interrupt test for backwards branch
            Irq.Poll(c, m);
        }
        // c.V0 = 4294967288
        c.V0 = 4294967288;
        // goto label_0xdd0
        goto L17;
    }
    L16:
    // c.V0 = 2147483648
    c.V0 = 2147483648;
    // c.V0 = 2147483648 | 30
    c.V0 = c.V0 | 30;
    m.WriteU32(c.S2, c.V0);
    // c.V0 = 1
    c.V0 = 1u;
    // Restores RA, FP and S0-S7 from the frame present on entry and pops 72 bytes.
    L17:
    // c.RA = memory[c.SP + 0x44]
    c.RA = m.ReadU32(c.SP + 68u);
    // c.FP = memory[c.SP + 0x40]
    c.FP = m.ReadU32(c.SP + 64u);
    // c.S7 = memory[c.SP + 0x3c]
    c.S7 = m.ReadU32(c.SP + 60u);
    // c.S6 = memory[c.SP + 0x38]
    c.S6 = m.ReadU32(c.SP + 56u);
    // c.S5 = memory[c.SP + 0x34]
    c.S5 = m.ReadU32(c.SP + 52u);
    // c.S4 = memory[c.SP + 0x30]
    c.S4 = m.ReadU32(c.SP + 48u);
    // c.S3 = memory[c.SP + 0x2c]
    c.S3 = m.ReadU32(c.SP + 44u);
    // c.S2 = memory[c.SP + 0x28]
    c.S2 = m.ReadU32(c.SP + 40u);
    // c.S1 = memory[c.SP + 0x24]
    c.S1 = m.ReadU32(c.SP + 36u);
    // c.S0 = memory[c.SP + 0x20]
    c.S0 = m.ReadU32(c.SP + 32u);
    // c.SP = c.SP + 0x48
    c.SP = c.SP + 72u;
    // return
    return;
        }
    }
