/*
 * Runs a small state machine kept in memory at 2149515264 + 1760, through CPU registers held in
 * CpuContext and memory reached through IMemory. The block holds a 16-bit flag word at offset 56,
 * a record index byte at 58 and 612-byte records from offset 68. Nine tiny entry points each OR
 * one bit into the flag word. gt2_main_task05_sdkevent_f2 turns those bits and the current
 * record's state byte into an event code, runs the matching step through word tables read from
 * memory and through a routine whose address sits in the record's first word, then writes state,
 * flags, index and counters back. gt2_unknown_task1A exchanges such a first word, and
 * gt2_unknown_task19 feeds nine words of the block to other routines.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>
    /// Saves S0, S1 and RA in a 32-byte frame. It calls the routine at 2148020428 with A0 =
    /// 2149515264 + 1672 and A1 = block + 40, then the routine at 2148059416. Each of the nine
    /// words from block + 4 through block + 36 is then passed in A0 to the routine at 2148059480,
    /// and the routine at 2148059464 runs last, before the saved registers are restored.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task19(CpuContext c, IMemory m) {
        // BlockID: 0x37E28AA0
        c.A0 = 2149515264u;
        c.A0 = c.A0 + 1760u;
        c.SP = c.SP - 32u;
        // SD at SP+0x10
        m.WriteU32(c.SP + 16u, c.S0);
        // S0 holds the block base across the calls because S0 and S1 are the registers this method
        // saves itself; the loop needs the called routines to leave both unchanged.
        c.S0 = c.A0;
        c.A0 = 2149515264u;
        c.A0 = c.A0 + 1672u;
        // SD at SP+0x14
        m.WriteU32(c.SP + 20u, c.S1);
        // S1 marks the loop end. Words are read from block + 4 up to but not including block + 40,
        // which gives (40 - 4) / 4 = 9 passes.
        c.S1 = c.S0 + 40u;
        // SD at SP+0x18
        m.WriteU32(c.SP + 24u, c.RA);
        c.A1 = c.S1;
        // RA is loaded before each Dispatcher.Call with the value the called routine receives as
        // its return address.
        c.RA = 2148002316u;
        Dispatcher.Call(c, m, 2148020428u);
        c.S0 = c.S0 + 4u;
        c.RA = 2148002324u;
        Dispatcher.Call(c, m, 2148059416u);
        // BlockID: 0x79EB8255
        while (true) {
            // The word is read first and the pointer advanced after, so the word at block + 36 is
            // still processed in the pass where S0 reaches block + 40.
            c.A0 = m.ReadU32(c.S0);
            c.S0 = c.S0 + 4u;
            c.RA = 2148002336u;
            Dispatcher.Call(c, m, 2148059480u);
            // The exit test sits between the call and Irq.Poll, so nine passes give eight polls.
            // S0 hits S1 exactly because both are 4-aligned offsets from the same base.
            if (c.S0 == c.S1) break;
            // BlockID: 0xE29091EC
            Irq.Poll(c, m);
        }
        // BlockID: 0xD6E23475
        c.RA = 2148002352u;
        Dispatcher.Call(c, m, 2148059464u);
        // Only RA, S1 and S0 are restored; A and V registers keep whatever the last called routine
        // left in them.
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        // implicit ret
    }

    /// <summary>
    /// Exchanges one word in a table of 612-byte records: the word at A0 + 68 + 612 * A1 is
    /// returned in V0 and replaced by A2. With A0 at the block 2149515264 + 1760, this is the
    /// record's first word, which gt2_main_task05_sdkevent_f2 loads into S5 and calls as a routine
    /// address. The call therefore installs a new routine for that record and hands back the
    /// previous one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task1A(CpuContext c, IMemory m) {
        // BlockID: 0xD16C7251
        c.V0 = c.A1 << 3;
        // Multiplies by 612 with shifts and adds: 9 * A1, then 9 * A1 + 144 * A1 = 153 * A1, then
        // times 4. For A1 = 2 the offset is 1224, and the exchanged word is at A0 + 1292.
        c.V0 = c.V0 + c.A1;
        c.V1 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.A0 = c.A0 + c.V0;
        // The read comes before the store, so V0 receives the word as it was before A2 replaced
        // it.
        c.V0 = m.ReadU32(c.A0 + 68u);
        m.WriteU32(c.A0 + 68u, c.A2);
        // implicit ret
    }

    /// <summary>
    /// Sets bit value 1 in the flag word at block + 56 and returns 0 in V0. In
    /// gt2_main_task05_sdkevent_f2 this bit gives event code 4 when the record state is 2 through 7
    /// and no higher-priority bit is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task05_sdkevent_f1(CpuContext c, IMemory m) {
        // A1 carries the bit. The read, OR and write below leave every other bit of the halfword
        // as it was.
        c.A1 = 1u;
        // BlockID: 0xAEFE5F3B
        c.A0 = 2149515264u;
        c.A0 = c.A0 + 1760u;
        c.V0 = (uint)m.ReadU16(c.A0 + 56u);
        c.V0 = c.V0 | c.A1;
        m.WriteU16(c.A0 + 56u, (ushort)c.V0);
        c.V0 = 0u;
        // implicit ret
    }

    // FUN_8007EA70 @ 0x8007EA70
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007EA70(CpuContext c, IMemory m) {
        // Same read-OR-write with bit value 2. In gt2_main_task05_sdkevent_f2, bit 2 or bit 256
        // gives event code 1 for states 2 through 7.
        c.A1 = 2u;
        // BlockID: 0xBE64AC13
        c.A0 = 2149515264u;
        c.A0 = c.A0 + 1760u;
        c.V0 = (uint)m.ReadU16(c.A0 + 56u);
        c.V0 = c.V0 | c.A1;
        m.WriteU16(c.A0 + 56u, (ushort)c.V0);
        c.V0 = 0u;
    }

    // FUN_8007EA78 @ 0x8007EA78
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007EA78(CpuContext c, IMemory m) {
        // Bit value 4 gives event code 2 for states 2 through 7, unless bit 2 or 256 is also set.
        c.A1 = 4u;
        // BlockID: 0xC9A10416
        c.A0 = 2149515264u;
        c.A0 = c.A0 + 1760u;
        c.V0 = (uint)m.ReadU16(c.A0 + 56u);
        c.V0 = c.V0 | c.A1;
        m.WriteU16(c.A0 + 56u, (ushort)c.V0);
        c.V0 = 0u;
    }

    // FUN_8007EA80 @ 0x8007EA80
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007EA80(CpuContext c, IMemory m) {
        // Bit value 8 gives event code 3 for states 2 through 7, checked after bits 2, 256 and 4.
        c.A1 = 8u;
        // BlockID: 0xE09626F3
        c.A0 = 2149515264u;
        c.A0 = c.A0 + 1760u;
        c.V0 = (uint)m.ReadU16(c.A0 + 56u);
        c.V0 = c.V0 | c.A1;
        m.WriteU16(c.A0 + 56u, (ushort)c.V0);
        c.V0 = 0u;
    }

    // FUN_8007EA88 @ 0x8007EA88
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007EA88(CpuContext c, IMemory m) {
        // Bit value 16 gives event code 4 for state 1 or 8 and above, checked last after 32, 64
        // and 128.
        c.A1 = 16u;
        // BlockID: 0x089EB777
        c.A0 = 2149515264u;
        c.A0 = c.A0 + 1760u;
        c.V0 = (uint)m.ReadU16(c.A0 + 56u);
        c.V0 = c.V0 | c.A1;
        m.WriteU16(c.A0 + 56u, (ushort)c.V0);
        c.V0 = 0u;
    }

    // FUN_8007EA90 @ 0x8007EA90
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007EA90(CpuContext c, IMemory m) {
        // Bit value 32 gives event code 1 for state 1 or 8 and above, ahead of all other bits.
        c.A1 = 32u;
        // BlockID: 0x429B703A
        c.A0 = 2149515264u;
        c.A0 = c.A0 + 1760u;
        c.V0 = (uint)m.ReadU16(c.A0 + 56u);
        c.V0 = c.V0 | c.A1;
        m.WriteU16(c.A0 + 56u, (ushort)c.V0);
        c.V0 = 0u;
    }

    // FUN_8007EA98 @ 0x8007EA98
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007EA98(CpuContext c, IMemory m) {
        // Bit value 64 gives event code 2 for state 1 or 8 and above, unless bit 32 is set.
        c.A1 = 64u;
        // BlockID: 0x607F59D5
        c.A0 = 2149515264u;
        c.A0 = c.A0 + 1760u;
        c.V0 = (uint)m.ReadU16(c.A0 + 56u);
        c.V0 = c.V0 | c.A1;
        m.WriteU16(c.A0 + 56u, (ushort)c.V0);
        c.V0 = 0u;
    }

    // FUN_8007EAA0 @ 0x8007EAA0
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007EAA0(CpuContext c, IMemory m) {
        // Bit value 128 gives event code 3 for state 1 or 8 and above, unless bit 32 or 64 is set.
        c.A1 = 128u;
        // BlockID: 0x2B311788
        c.A0 = 2149515264u;
        c.A0 = c.A0 + 1760u;
        c.V0 = (uint)m.ReadU16(c.A0 + 56u);
        c.V0 = c.V0 | c.A1;
        m.WriteU16(c.A0 + 56u, (ushort)c.V0);
        c.V0 = 0u;
    }

    // FUN_8007EAA8 @ 0x8007EAA8
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007EAA8(CpuContext c, IMemory m) {
        // Bit value 256 has the same effect as bit 2: event code 1 for states 2 through 7.
        c.A1 = 256u;
        // BlockID: 0x1AF8382C
        c.A0 = 2149515264u;
        c.A0 = c.A0 + 1760u;
        c.V0 = (uint)m.ReadU16(c.A0 + 56u);
        c.V0 = c.V0 | c.A1;
        m.WriteU16(c.A0 + 56u, (ushort)c.V0);
        c.V0 = 0u;
    }

    // gt2_main_task05_sdkevent_f2 @ 0x8007EAB0
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task05_sdkevent_f2(CpuContext c, IMemory m) {
        // BlockID: 0x13D9791C
        c.A0 = 2149515264u;
        // Runs one step for the record chosen by the byte at block + 58. An event code from 0 to 4
        // indexes a word table at 2148073472 + 1440 to pick a handler. Some handlers index a
        // second table at +1464 by state minus one, and a third table at +1496 then picks one more
        // routine call by the resulting state. Everything is written back at the end.
        c.A0 = c.A0 + 1760u;
        c.SP = c.SP - 72u;
        // SD at SP+0x48
        m.WriteU32(c.SP + 72u, c.A0);
        c.A3 = m.ReadU32(c.SP + 72u);
        // A0 = 0 is the default event code. It stays 0 for state 0 and when no tested flag bit is
        // set.
        c.A0 = 0u;
        // SD at SP+0x40
        m.WriteU32(c.SP + 64u, c.FP);
        // SD at SP+0x44
        m.WriteU32(c.SP + 68u, c.RA);
        // SD at SP+0x3C
        m.WriteU32(c.SP + 60u, c.S7);
        // SD at SP+0x38
        m.WriteU32(c.SP + 56u, c.S6);
        // SD at SP+0x34
        m.WriteU32(c.SP + 52u, c.S5);
        // SD at SP+0x30
        m.WriteU32(c.SP + 48u, c.S4);
        // SD at SP+0x2C
        m.WriteU32(c.SP + 44u, c.S3);
        // SD at SP+0x28
        m.WriteU32(c.SP + 40u, c.S2);
        // SD at SP+0x24
        m.WriteU32(c.SP + 36u, c.S1);
        // SD at SP+0x20
        m.WriteU32(c.SP + 32u, c.S0);
        // SD at SP+0x14
        m.WriteU32(c.SP + 20u, 0u);
        // BlockID: 0xE8DD3C49
        c.A3 = (uint)m.ReadU8(c.A3 + 58u);
        c.T0 = m.ReadU32(c.SP + 72u);
        // Record address = block + 68 + 612 * index, with 612 built as (9 + 144) * 4. Index 1
        // gives S1 = block + 680. The index is also saved at SP + 16 for later write-back.
        c.V0 = c.A3 << 3;
        c.V0 = c.V0 + c.A3;
        c.V1 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 68u;
        c.S1 = c.T0 + c.V0;
        // SD at SP+0x10
        m.WriteU32(c.SP + 16u, c.A3);
        // BlockID: 0xD2EBD61A
        c.S4 = (uint)m.ReadU16(c.T0 + 56u);
        // S3 is the state byte at record + 609, and S7 is the step counter word at record + 4. S4,
        // read just above, is the flag word shared by all records.
        c.S3 = (uint)m.ReadU8(c.S1 + 609u);
        c.S7 = m.ReadU32(c.S1 + 4u);
        // BlockID: 0x6300DF23
        if (c.S3 == 0u) {
            // FP is the status later written to record + 610. 1 is the default; any other value is
            // also stored at + 605 and clears the retry byte at + 611.
            c.FP = 1u;
        } else {
            // BlockID: 0xA54B624C
            c.FP = 1u;
            // Bit priority depends on state. State 1 or 8 and above tries 32, 64, 128, 16 for
            // codes 1 to 4. States 2 through 7 try 2 or 256, 4, 8, 1. The first set bit wins:
            // state 3 with flags 12 (bits 4 and 8) gives code 2.
            c.V0 = (uint)(c.S3 < 8u ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = (uint)(c.S3 < 2u ? 1 : 0);
            } else {
                // BlockID: 0xC7F61842
                c.V0 = (uint)(c.S3 < 2u ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = c.S4 & 32u;
                    goto L0;
                }
                // BlockID: 0xD6696E8E
                c.V0 = c.S4 & 32u;
                // The mask 258 tests bits 2 and 256 together, so either one yields code 1.
                c.V0 = c.S4 & 258u;
                if (c.V0 != 0u) {
                    c.V0 = c.S4 & 4u;
                    goto L1;
                }
                // BlockID: 0xED00C9D5
                c.V0 = c.S4 & 4u;
                if (c.V0 != 0u) {
                    c.V0 = c.S4 & 8u;
                    goto L3;
                }
                // BlockID: 0x5C672845
                c.V0 = c.S4 & 8u;
                if (c.V0 != 0u) {
                    c.V0 = c.S4 & 1u;
                    goto L5;
                }
                // BlockID: 0x5FFFB668
                c.V0 = c.S4 & 1u;
                goto L6;
            }
            // BlockID: 0x0E0B8413
            c.V0 = c.S4 & 32u;
            L0:;
            // BlockID: 0x6E6E58C1
            if (c.V0 == 0u) {
                c.V0 = c.S4 & 64u;
                goto L2;
            }
            // BlockID: 0x77016BB7
            c.V0 = c.S4 & 64u;
            L1:;
            // BlockID: 0x8E005270
            c.A0 = 1u;
            goto L7;
            // BlockID: 0x9BDB2543
            L2:;
            if (c.V0 == 0u) {
                c.V0 = c.S4 & 128u;
                goto L4;
            }
            // BlockID: 0xB3DB2F2C
            c.V0 = c.S4 & 128u;
            L3:;
            // BlockID: 0xC5FC8EC6
            c.A0 = 2u;
            goto L7;
            // BlockID: 0xFDCCC7D8
            L4:;
            if (c.V0 == 0u) {
                c.V0 = c.S4 & 16u;
                goto L6;
            }
            // BlockID: 0x023DDD35
            c.V0 = c.S4 & 16u;
            L5:;
            // BlockID: 0x1133CB65
            c.A0 = 3u;
            goto L7;
            // BlockID: 0x122F7317
            L6:;
            if (c.V0 == 0u) {
                // No tested bit is set, so A0 keeps 0. The bounds test is computed here because L8
                // skips the one at L7.
                c.V0 = (uint)(c.A0 < 5u ? 1 : 0);
                goto L8;
            }
            // BlockID: 0x18A08116
            c.V0 = (uint)(c.A0 < 5u ? 1 : 0);
            c.A0 = 4u;
        }
        L7:;
        // BlockID: 0x00006A0D
        c.V0 = (uint)(c.A0 < 5u ? 1 : 0);
        L8:;
        // S5 is the record's first word, used as a routine address. Every call through it below
        // first checks it for 0.
        c.S5 = m.ReadU32(c.S1);
        c.A3 = m.ReadU32(c.SP + 72u);
        c.T0 = m.ReadU32(c.SP + 72u);
        // SP + 24 and SP + 28 keep block + 60 and block + 64. These are passed in A1 and A2 to the
        // record routine; at L31 and L32 the words stored there are passed instead.
        c.A3 = c.A3 + 60u;
        c.T0 = c.T0 + 64u;
        // SD at SP+0x18
        m.WriteU32(c.SP + 24u, c.A3);
        // BlockID: 0x7151E76D
        uint dispatchTarget = 0u;
        if (c.V0 == 0u) {
            // SD at SP+0x1C
            m.WriteU32(c.SP + 28u, c.T0);
        }
        else {
            // BlockID: 0xD26CFD7E
            // SD at SP+0x1C
            m.WriteU32(c.SP + 28u, c.T0);
            c.V0 = 2148073472u;
            c.V0 = c.V0 + 1440u;
            // The event code times 4 indexes the table. The word read is matched against known
            // handler addresses, and any other value goes to Dispatcher.Call, after which the
            // method returns at once.
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            // BlockID: 0xE13506D5
            dispatchTarget = c.V0;
            switch(dispatchTarget) {
                case 0x8007EC08: goto L9;
                case 0x8007EC18: goto L10;
                case 0x8007EC6C: goto L14;
                case 0x8007ECAC: goto L15;
                case 0x8007ED14: goto L16;
                default: {
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
            }
            // A record already in a nonzero state jumps straight to the register restore, leaving
            // flags, state and counters untouched. From state 0 it moves to state 1.
            L9:;
            // BlockID: 0x3B298846
            if (c.S3 != 0u) {
                c.S3 = 1u;
                goto L34;
            }
            // BlockID: 0x0004166F
            c.S3 = 1u;
            goto L25;
            // BlockID: 0x1111228B
            L10:;
            // BlockID: 0x2115FA34
            c.V0 = (uint)m.ReadU8(c.S1 + 611u);
            // Bumps the retry byte at + 611, keeping the old value in S0. For old values 0 and 1
            // only the flags are cleared, with status 1. From the third hit on, the record routine
            // is called with code 5; a nonzero result becomes the new state, while zero or no
            // routine resets through L19 with status 5.
            c.S0 = c.V0 & 255u;
            c.V0 = c.V0 + 1u;
            // SB at S1 + 611
            m.WriteU8(c.S1 + 611u, (byte)c.V0);
            // BlockID: 0x774AAD48
            c.V0 = (uint)(c.S0 < 2u ? 1 : 0);
            if (c.V0 == 0u) {
                // BlockID: 0x874776FB
                goto L12;
            }
            // BlockID: 0x9E1F83AC
            L11:;
            // BlockID: 0x0004166D
            c.S4 = 0u;
            goto L13;
            // BlockID: 0x21598E8F
            L12:;
            if (c.S5 == 0u) {
                // BlockID: 0x87739DA2
                c.FP = 5u;
                goto L19;
            }
            // BlockID: 0xDB2628C7
            c.FP = 5u;
            c.A1 = m.ReadU32(c.SP + 24u);
            c.A2 = m.ReadU32(c.SP + 28u);
            c.A0 = c.FP;
            c.RA = 2148002904u;
            Dispatcher.Call(c, m, c.S5);
            c.S3 = c.V0;
            if (c.S3 == 0u) {
                goto L19;
            }
            // BlockID: 0x098E002F
            L13:;
            c.FP = 1u;
            goto L25;
            // BlockID: 0x68D58EBD
            L14:;
            // BlockID: 0x11086E7F
            c.V0 = (uint)m.ReadU8(c.S1 + 611u);
            // Same retry count as L10, except that the early path also polls interrupts. After the
            // third hit the record routine gets code 4, its result is ignored, and L19 resets with
            // status 4.
            c.S0 = c.V0 & 255u;
            c.V0 = c.V0 + 1u;
            // SB at S1 + 611
            m.WriteU8(c.S1 + 611u, (byte)c.V0);
            c.V0 = (uint)(c.S0 < 2u ? 1 : 0);
            if (c.V0 != 0u) {
                // BlockID: 0xEC843070
                c.S4 = 0u;
                // BlockID: 0x62AE8DBA
                Irq.Poll(c, m);
                goto L13;
            }
            // BlockID: 0x11CE9D81
            c.S4 = 0u;
            if (c.S5 == 0u) {
                // BlockID: 0xBCEB2795
                c.FP = 4u;
                goto L19;
            }
            // BlockID: 0x87778DD9
            c.FP = 4u;
            c.A1 = m.ReadU32(c.SP + 24u);
            c.A2 = m.ReadU32(c.SP + 28u);
            c.A0 = c.FP;
            c.RA = 2148002980u;
            Dispatcher.Call(c, m, c.S5);
            goto L19;
            // BlockID: 0x135FD883
            L15:;
            // States 6 and 7 with fewer than two retries call the routine at 2148036088 with the
            // byte at + 603, and set SP + 20 so the L25 table is skipped. A nonzero result stores
            // the bumped retry count and clears the flags; zero changes neither. Every other case
            // moves to state 2 with status 2, after the record routine gets code 2 if present.
            c.V0 = (uint)(c.S3 < 8u ? 1 : 0);
            if (c.V0 == 0u) {
                // BlockID: 0x942D676F
                c.FP = 2u;
            } else {
                // BlockID: 0xA1D47450
                c.FP = 2u;
                // BlockID: 0x80453F05
                c.V0 = (uint)(c.S3 < 6u ? 1 : 0);
                if (c.V0 == 0u) {
                    c.S0 = (uint)m.ReadU8(c.S1 + 611u);
                    c.V0 = (uint)(c.S0 < c.FP ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.A3 = 1u;
                    } else {
                        // BlockID: 0x806724A4
                        c.A3 = 1u;
                        c.A0 = (uint)m.ReadU8(c.S1 + 603u);
                        // SD at SP+0x14
                        m.WriteU32(c.SP + 20u, c.A3);
                        c.RA = 2148003044u;
                        Dispatcher.Call(c, m, 2148036088u);
                        // BlockID: 0xE47F3539
                        if (c.V0 == 0u) {
                            // BlockID: 0x7B2A0ACA
                            c.V0 = c.S0 + 1u;
                            Irq.Poll(c, m);
                            goto L13;
                        }
                        c.V0 = c.S0 + 1u;
                        // SB at S1 + 611
                        m.WriteU8(c.S1 + 611u, (byte)c.V0);
                        // BlockID: 0x14A294D3
                        Irq.Poll(c, m);
                        goto L11;
                    }
                }
            }
            if (c.S5 == 0u) {
                // BlockID: 0x848C7A01
                c.S3 = 2u;
                goto L25;
            }
            // BlockID: 0x944ED754
            c.S3 = 2u;
            c.A1 = m.ReadU32(c.SP + 24u);
            c.A2 = m.ReadU32(c.SP + 28u);
            c.A0 = c.FP;
            c.RA = 2148003084u;
            Dispatcher.Call(c, m, c.S5);
            c.S3 = 2u;
            goto L25;
            // BlockID: 0x9DE0168A
            L16:;
            // Unsigned S3 - 1 is below 7 only for states 1 through 7 (state 0 wraps to
            // 0xFFFFFFFF). Those states index the table at +1464, while the others simply advance
            // one state at L24. The retry byte is cleared on both paths.
            c.V1 = c.S3 - 1u;
            c.V0 = (uint)(c.V1 < 7u ? 1 : 0);
            if (c.V0 == 0u) {
                // BlockID: 0xB72F877C
                // SB at S1 + 611
                m.WriteU8(c.S1 + 611u, (byte)0);
                goto L24;
            }
            // BlockID: 0x09DFD084
            // SB at S1 + 611
            m.WriteU8(c.S1 + 611u, (byte)0);
            c.V0 = 2148073472u;
            c.V0 = c.V0 + 1464u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            // BlockID: 0xB4C429FA
            dispatchTarget = c.V0;
            switch(dispatchTarget) {
                case 0x8007ED44: goto L17;
                case 0x8007ED54: goto L18;
                case 0x8007EDB4: goto L20;
                case 0x8007EE10: goto L21;
                case 0x8007EE54: goto L22;
                case 0x8007EEBC: goto L24;
                default: {
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
            }
            // With byte + 607 clear the state becomes 3 and the run ends; with it set, the run
            // continues into L18 at state 3.
            L17:;
            // BlockID: 0xA047246E
            c.V0 = (uint)m.ReadU8(c.S1 + 607u);
            // BlockID: 0x2E84A505
            if (c.V0 == 0u) {
                // BlockID: 0xC31C8BFD
                c.S3 = 3u;
                goto L25;
            }
            // BlockID: 0xFAE889DD
            c.S3 = 3u;
            // BlockID: 0xE03BB468
            L18:;
            // A present record routine is called with code 0, and a nonzero return becomes the new
            // state. Otherwise the status is 0 when byte + 606 is set and 3 when it is clear, and
            // L19 resets.
            if (c.S5 != 0u) {
                c.A1 = m.ReadU32(c.SP + 24u);
                c.A2 = m.ReadU32(c.SP + 28u);
                c.A0 = 0u;
                c.RA = 2148003180u;
                Dispatcher.Call(c, m, c.S5);
                c.S3 = c.V0;
                // BlockID: 0xFB20DE3C
                if (c.S3 != 0u) {
                    goto L25;
                }
            }
            // BlockID: 0x07289CA1
            c.V0 = (uint)m.ReadU8(c.S1 + 606u);
            if (c.V0 != 0u) {
                c.FP = 0u;
            } else {
                // BlockID: 0x12886136
                c.FP = 0u;
                c.FP = 3u;
            }
            // BlockID: 0x13119BCE
            L19:;
            // Common reset: state and flags become 0. When byte + 604 is zero, the saved index at
            // SP + 16 is XORed with 1, so the next run uses the other of records 0 and 1.
            c.V0 = (uint)m.ReadU8(c.S1 + 604u);
            if (c.V0 != 0u) {
                c.S4 = 0u;
            } else {
                // BlockID: 0x03723746
                c.S4 = 0u;
                c.T0 = m.ReadU32(c.SP + 16u);
                c.T0 = c.T0 ^ 1u;
                // SD at SP+0x10
                m.WriteU32(c.SP + 16u, c.T0);
            }
            // BlockID: 0x00003C95
            c.S3 = c.S4;
            goto L25;
            // BlockID: 0xF8D429A0
            L20:;
            // BlockID: 0x01885E0B
            c.A3 = m.ReadU32(c.SP + 72u);
            // Only a zero result from the routine at 2148019064 together with the halfword at
            // block + 1292 equal to 17229 sets + 606, clears + 607, + 608 and S7, and advances the
            // state. Otherwise + 607 is set, the status becomes 3, and L19 resets the state to 0.
            c.A0 = c.A3 + 1292u;
            c.RA = 2148003264u;
            Dispatcher.Call(c, m, 2148019064u);
            if (c.V0 != 0u) {
                // BlockID: 0x22B39DFB
                c.V0 = 17229u;
            } else {
                // BlockID: 0x371A8FC3
                c.V0 = 17229u;
                c.T0 = m.ReadU32(c.SP + 72u);
                c.V1 = (uint)m.ReadU16(c.T0 + 1292u);
                if (c.V1 != c.V0) {
                    c.S3 = c.S3 + 1u;
                } else {
                    // BlockID: 0x3725BD84
                    c.S3 = c.S3 + 1u;
                    c.S7 = 0u;
                    c.V0 = 1u;
                    // SB at S1 + 606
                    m.WriteU8(c.S1 + 606u, (byte)c.V0);
                    // SB at S1 + 607
                    m.WriteU8(c.S1 + 607u, (byte)0);
                    // SB at S1 + 608
                    m.WriteU8(c.S1 + 608u, (byte)0);
                    goto L25;
                }
            }
            c.FP = 3u;
            c.V0 = 1u;
            // SB at S1 + 606
            m.WriteU8(c.S1 + 606u, (byte)0);
            // SB at S1 + 607
            m.WriteU8(c.S1 + 607u, (byte)c.V0);
            // SB at S1 + 608
            m.WriteU8(c.S1 + 608u, (byte)0);
            // BlockID: 0x3E2D9776
            Irq.Poll(c, m);
            goto L19;
            // BlockID: 0x3F3ABE86
            L21:;
            // Collects one word per run at record + 492 + 4 * S7, so entries 0 to 19 fill + 492
            // through + 568. A nonzero result from 2148019064 stores 0. The state holds until S7
            // reaches 20, then S7 returns to 0 and the state advances.
            c.A3 = m.ReadU32(c.SP + 72u);
            c.S0 = 0u;
            c.A0 = c.A3 + 1292u;
            c.RA = 2148003360u;
            Dispatcher.Call(c, m, 2148019064u);
            if (c.V0 != 0u) {
                // BlockID: 0x43DCF6B9
                c.V0 = c.S7 << 2;
            } else {
                c.V0 = c.S7 << 2;
                c.T0 = m.ReadU32(c.SP + 72u);
                c.S0 = m.ReadU32(c.T0 + 1292u);
            }
            // BlockID: 0x4C89C515
            c.V0 = c.S1 + c.V0;
            // SD at V0 + 492
            m.WriteU32(c.V0 + 492u, c.S0);
            c.S7 = c.S7 + 1u;
            c.V0 = 20u;
            if (c.S7 != c.V0) {
                goto L25;
            }
            // BlockID: 0x8F077ACB
            c.S7 = 0u;
            goto L24;
            // BlockID: 0x88D469F6
            L22:;
            // BlockID: 0x50065181
            c.V0 = c.S7 << 5;
            // Handles one of 15 32-byte slots per run, with slot n at record + 12 + 32 * n. The
            // last slot ends at + 492, where the L21 words begin. For S7 = 3 the slot is record +
            // 108 and A1 becomes 4.
            c.S7 = c.S7 + 1u;
            c.A3 = m.ReadU32(c.SP + 72u);
            c.V0 = c.V0 + 12u;
            c.S0 = c.S1 + c.V0;
            c.S2 = c.S0;
            c.S6 = c.A3 + 1292u;
            c.A0 = c.S6;
            c.RA = 2148003448u;
            Dispatcher.Call(c, m, 2148019064u);
            // A zero result passes slot, new count and block + 1292 to the routine at 2148018648.
            // A nonzero result passes only the slot to the routine at 2148018588.
            if (c.V0 != 0u) {
                c.A0 = c.S0;
            } else {
                // BlockID: 0x50BB766E
                c.A0 = c.S0;
                c.A1 = c.S7;
                c.A2 = c.S6;
                c.RA = 2148003468u;
                Dispatcher.Call(c, m, 2148018648u);
                // BlockID: 0xA5B36EBB
                c.V0 = 15u;
                goto L23;
            }
            c.A0 = c.S2;
            c.RA = 2148003484u;
            Dispatcher.Call(c, m, 2148018588u);
            // BlockID: 0x941C9AB1
            c.V0 = 15u;
            // BlockID: 0x0BC7F96E
            L23:;
            // After the fifteenth slot, byte + 607 is set, the routine at 2148017864 receives the
            // record, and control returns to L18 within the same run.
            if (c.S7 != c.V0) {
                c.V0 = 1u;
                goto L25;
            }
            // BlockID: 0x00004394
            c.V0 = 1u;
            // SB at S1 + 607
            m.WriteU8(c.S1 + 607u, (byte)c.V0);
            c.A0 = c.S1;
            c.RA = 2148003508u;
            Dispatcher.Call(c, m, 2148017864u);
            // BlockID: 0xF1ECD3B5
            Irq.Poll(c, m);
            goto L18;
            // BlockID: 0xF8D893F3
            L24:;
            // States the tables leave to this label just advance by one.
            c.S3 = c.S3 + 1u;
        }
        L25:;
        // SP + 20 is nonzero only after the states 6 and 7 path of L15, and then the per-state
        // call below is skipped.
        c.T0 = m.ReadU32(c.SP + 20u);
        // BlockID: 0x9EABD784
        if (c.T0 != 0u) {
            c.V1 = c.S3 - 1u;
        } else {
            // BlockID: 0x47ADC05E
            c.V1 = c.S3 - 1u;
            c.S0 = (uint)m.ReadU8(c.S1 + 603u);
            // For states 1 through 7 the table at +1496 picks one routine call, and a nonzero
            // result clears the flag word. Every call except the first one at L30 gets the byte at
            // + 603 in A0. State 0 and states 8 and above make no call and keep S4 as it is.
            c.V0 = (uint)(c.V1 < 7u ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 2148073472u;
            } else {
                c.V0 = 2148073472u;
                c.V0 = c.V0 + 1496u;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1);
                // BlockID: 0x5D8292D6
                dispatchTarget = c.V0;
                switch(dispatchTarget) {
                    case 0x8007EEFC: goto L26;
                    case 0x8007EF0C: goto L27;
                    case 0x8007EF1C: goto L28;
                    case 0x8007EF38: goto L29;
                    case 0x8007EF54: goto L30;
                    case 0x8007EF7C: goto L31;
                    case 0x8007EF9C: goto L32;
                    default: {
                        Dispatcher.Call(c, m, c.V0);
                        return;
                    }
                }
                L26:;
                // BlockID: 0x5EA1002C
                c.A0 = c.S0;
                c.RA = 2148003588u;
                Dispatcher.Call(c, m, 2148036152u);
                goto L33;
                L27:;
                // BlockID: 0x6E9CBA50
                c.A0 = c.S0;
                c.RA = 2148003604u;
                Dispatcher.Call(c, m, 2148036088u);
                goto L33;
                L28:;
                // BlockID: 0x68174134
                c.A0 = c.S0;
                c.A3 = m.ReadU32(c.SP + 72u);
                c.A1 = 0u;
                c.A2 = c.A3 + 1292u;
                c.RA = 2148003632u;
                Dispatcher.Call(c, m, 2148036168u);
                goto L33;
                L29:;
                // BlockID: 0x6BC7CB95
                c.A0 = c.S0;
                c.T0 = m.ReadU32(c.SP + 72u);
                // L29 passes S7 + 16 as A1. L30 instead passes S7 + 1 and the record to the
                // routine at 2148017740 and forwards its result as A1.
                c.A1 = c.S7 + 16u;
                c.A2 = c.T0 + 1292u;
                c.RA = 2148003660u;
                Dispatcher.Call(c, m, 2148036168u);
                goto L33;
                L30:;
                // BlockID: 0x7BEA2CD1
                c.A0 = c.S1;
                c.A1 = c.S7 + 1u;
                c.RA = 2148003680u;
                Dispatcher.Call(c, m, 2148017740u);
                c.A0 = c.S0;
                c.A3 = m.ReadU32(c.SP + 72u);
                c.A1 = c.V0;
                c.A2 = c.A3 + 1292u;
                c.RA = 2148003700u;
                Dispatcher.Call(c, m, 2148036168u);
                goto L33;
                L31:;
                // BlockID: 0x8C952A97
                c.T0 = m.ReadU32(c.SP + 24u);
                c.A3 = m.ReadU32(c.SP + 28u);
                // A1 and A2 are the words stored at block + 60 and block + 64, read through the
                // addresses saved at SP + 24 and SP + 28. L32 passes the same pair to the routine
                // at 2148036184.
                c.A1 = m.ReadU32(c.T0);
                c.A2 = m.ReadU32(c.A3);
                c.A0 = c.S0;
                c.RA = 2148003732u;
                Dispatcher.Call(c, m, 2148036168u);
                goto L33;
                L32:;
                // BlockID: 0xAA48A3FD
                c.T0 = m.ReadU32(c.SP + 24u);
                c.A3 = m.ReadU32(c.SP + 28u);
                c.A1 = m.ReadU32(c.T0);
                c.A2 = m.ReadU32(c.A3);
                c.A0 = c.S0;
                c.RA = 2148003764u;
                Dispatcher.Call(c, m, 2148036184u);
                // BlockID: 0xD2FB1C76
                L33:;
                if (c.V0 != 0u) {
                    c.S4 = 0u;
                }
            }
        }
        // Write-back happens on every path except the L9 early exit and the unknown-table exits.
        // The byte at SP + 16 goes to block + 58, S4 to the flag word (0 once an event is
        // consumed, otherwise the original bits), and state and status to + 609 and + 610.
        c.A3 = (uint)m.ReadU8(c.SP + 16u);
        c.T0 = m.ReadU32(c.SP + 72u);
        c.V0 = 1u;
        m.WriteU8(c.T0 + 58u, (byte)c.A3);
        m.WriteU16(c.T0 + 56u, (ushort)c.S4);
        // SB at S1 + 609
        m.WriteU8(c.S1 + 609u, (byte)c.S3);
        // SB at S1 + 610
        m.WriteU8(c.S1 + 610u, (byte)c.FP);
        // Status 1 stores only the counter at + 4. Any other status is also saved at + 605 and
        // resets the retry byte at + 611, so the next retry count starts from 0.
        if (c.FP == c.V0) {
            // SD at S1 + 4
            m.WriteU32(c.S1 + 4u, c.S7);
        } else {
            // BlockID: 0xBE472A2D
            // SD at S1 + 4
            m.WriteU32(c.S1 + 4u, c.S7);
            // SB at S1 + 605
            m.WriteU8(c.S1 + 605u, (byte)c.FP);
            // SB at S1 + 611
            m.WriteU8(c.S1 + 611u, (byte)0);
        }
        // BlockID: 0x15DD317C
        L34:;
        // LD at SP+0x44
        c.RA = m.ReadU32(c.SP + 68u);
        // LD at SP+0x40
        c.FP = m.ReadU32(c.SP + 64u);
        // LD at SP+0x3C
        c.S7 = m.ReadU32(c.SP + 60u);
        // LD at SP+0x38
        c.S6 = m.ReadU32(c.SP + 56u);
        // LD at SP+0x34
        c.S5 = m.ReadU32(c.SP + 52u);
        // LD at SP+0x30
        c.S4 = m.ReadU32(c.SP + 48u);
        // LD at SP+0x2C
        c.S3 = m.ReadU32(c.SP + 44u);
        // LD at SP+0x28
        c.S2 = m.ReadU32(c.SP + 40u);
        // LD at SP+0x24
        c.S1 = m.ReadU32(c.SP + 36u);
        // LD at SP+0x20
        c.S0 = m.ReadU32(c.SP + 32u);
        // Releasing the 72-byte frame puts SP back at the slot where the block base was kept.
        c.SP = c.SP + 72u;
        // implicit ret
    }
}
