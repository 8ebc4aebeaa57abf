/*
 * Runs routines over a block of 16-bit fields reached through the pointer stored at
 * 0x800A0000+30484, using CpuContext as the register file, IMemory for every load and store, and
 * Dispatcher.Call for every call or jump to code outside these methods. _padIntPad checks a status
 * bit, bumps two capped counters, and then repeatedly hands a 240-byte-stride table entry to a
 * routine until the limit at +30448 falls below the index at +30428. PDRESRES_OBJ_52C runs one
 * step of a per-entry sequence, picked from the function table at +30500 by the step counter at
 * +30432. _padInitSioMode rewrites the block and drains a per-index countdown, then writes a byte
 * to offset 0 and runs a fixed call sequence; the entry_ methods and PDRESRES_OBJ_404/480 repeat
 * that exchange. PDRESRES_OBJ_1E8, 518 and 60C only restore registers and pop the frames opened by
 * _padIntPad, _padInitSioMode and PDRESRES_OBJ_52C, so each must only be entered while its frame
 * is open.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled {
    public static partial class GranTurismo2 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _padIntPad(CpuContext c, IMemory m) {
            c.V1 = 2148139008u; // 0x800A0000
            c.V1 = m.ReadU32(c.V1 + 30484);
            // Opens a 24-byte frame with RA at SP+16; PDRESRES_OBJ_1E8 pops it at the end, and it
            // is still open when control leaves through the early tail jumps below.
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 16, c.RA);
            c.V0 = (uint)m.ReadU16(c.V1 + 10);
            c.V0 = c.V0 & 2;
            // When bit value 2 of the field at +10 is set, the whole field is cleared and the
            // method leaves before the counters or the table loop run.
            if (c.V0 != 0) {
                m.WriteU16(c.V1 + 10, (ushort)0);
                // Irq.Poll precedes every Dispatcher.Call used as a jump and every loop back edge
                // in this file, giving the interrupt layer a chance to run; keep that pairing when
                // adding exits.
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148038736u); return;
            }
            c.V1 = 2148139008u; // 0x800A0000
            c.V1 = m.ReadU32(c.V1 + 30444);
            c.V0 = 1;
            c.At = 2148139008u; // 0x800A0000
            // Word +30476 gets 1 on both paths; only a nonzero word at +30444 also touches the
            // counter at 0x801D0000-27616.
            if (c.V1 == 0) {
                m.WriteU32(c.At + 30476, c.V0);
            } else {
                m.WriteU32(c.At + 30476, c.V0);
                c.A0 = 2149384192u; // 0x801D0000
                c.A0 = c.A0 - 27616;
                c.V1 = m.ReadU32(c.A0);
                // Saturating increment: the counter is stored back only while its old value is
                // below 150 (signed), so 149 becomes 150 and then stays 150; the V1+1 computed in
                // the other branch is dropped.
                c.V0 = (int)c.V1 < 150 ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = c.V1 + 1;
                } else {
                    c.V0 = c.V1 + 1;
                    m.WriteU32(c.A0, c.V0);
                }
            }
            c.V0 = 2148139008u; // 0x800A0000
            c.V0 = m.ReadU32(c.V0 + 30448);
            // Same capped counter one word higher (0x801D0000-27612), bumped only when word +30448
            // is zero.
            if (c.V0 == 0) {
                c.A0 = 2149384192u; // 0x801D0000
                c.A0 = c.A0 - 27612;
                c.V1 = m.ReadU32(c.A0);
                c.V0 = (int)c.V1 < 150 ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = c.V1 + 1;
                } else {
                    c.V0 = c.V1 + 1;
                    m.WriteU32(c.A0, c.V0);
                }
            }
            c.V0 = 2148139008u; // 0x800A0000
            c.V0 = m.ReadU32(c.V0 + 30420);
            // A zero word at +30420 means no table work at all; exit at once.
            if (c.V0 == 0) {
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148038736u); return;
            }
            c.V1 = 2148139008u; // 0x800A0000
            c.V1 = m.ReadU32(c.V1 + 30444);
            c.V0 = 2148139008u; // 0x800A0000
            c.V0 = m.ReadU32(c.V0 + 30448);
            // If the limit at +30448 is below the index read from +30444 (signed compare), no
            // entry is processed and the method exits.
            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
            if (c.V0 != 0) {
                c.A0 = c.V1 << 4;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148038736u); return;
            }
            // Entry address = table base (word +30416) + index × 240: (V1<<4) - V1 is 15×V1 and
            // the next <<4 makes it 240×V1, so index 2 gives base+480.
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.V0 = 2148139008u; // 0x800A0000
            c.V0 = m.ReadU32(c.V0 + 30416);
            c.A0 = c.A0 << 4;
            c.At = 2148139008u; // 0x800A0000
            // Resets the step counter at +30432 that PDRESRES_OBJ_52C reads, and copies the
            // starting index from +30444 into +30428 before the first entry is passed on.
            m.WriteU32(c.At + 30432, 0);
            c.At = 2148139008u; // 0x800A0000
            m.WriteU32(c.At + 30428, c.V1);
            c.A0 = c.V0 + c.A0;
            c.RA = 2148038596u; // 0x800877c4
            Dispatcher.Call(c, m, 2148038752u);
            // A zero result is reported through the function pointer stored at +30364 with 65535
            // in A0; processing continues either way.
            if (c.V0 == 0) {
                c.V0 = 2148139008u; // 0x800A0000
                c.V0 = m.ReadU32(c.V0 + 30364);
                c.A0 = 65535;
                c.RA = 2148038624u; // 0x800877e0
                Dispatcher.Call(c, m, c.V0);
            }
            c.V1 = 2148139008u; // 0x800A0000
            c.V1 = m.ReadU32(c.V1 + 30428);
            c.V0 = 2148139008u; // 0x800A0000
            c.V0 = m.ReadU32(c.V0 + 30448);
            c.At = 2148139008u; // 0x800A0000
            m.WriteU32(c.At + 30436, 0);
            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
            if (c.V0 == 0) {
                // The loop never advances the index itself; each pass re-reads +30428 and +30448,
                // so it ends only once called code leaves the limit below the index, otherwise it
                // keeps calling on the same entry.
                while (true) {
                    c.A0 = c.V1 << 4;
                    c.A0 = c.A0 - c.V1;
                    c.V0 = 2148139008u; // 0x800A0000
                    c.V0 = m.ReadU32(c.V0 + 30416);
                    c.A0 = c.A0 << 4;
                    c.A0 = c.V0 + c.A0;
                    c.RA = 2148038688u; // 0x80087820
                    Dispatcher.Call(c, m, 2148039572u);
                    c.V1 = 2148139008u; // 0x800A0000
                    c.V1 = m.ReadU32(c.V1 + 30428);
                    c.V0 = 2148139008u; // 0x800A0000
                    c.V0 = m.ReadU32(c.V0 + 30448);
                    c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                    if (c.V0 != 0) {
                        break;
                    }
                    Irq.Poll(c, m);
                }
            }
            c.V1 = 2148139008u; // 0x800A0000
            c.V1 = m.ReadU32(c.V1 + 30484);
            c.V0 = 136;
            // Writes 136 to the field at +14, the value _padInitSioMode also stores there, then
            // falls into the epilogue, which returns 0 in V0.
            m.WriteU16(c.V1 + 14, (ushort)c.V0);
            PDRESRES_OBJ_1E8(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PDRESRES_OBJ_1E8(CpuContext c, IMemory m) {
            // Epilogue for the 24-byte frame of _padIntPad: restores RA from SP+16, sets V0 to 0
            // and pops SP.
            c.RA = m.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _padInitSioMode(CpuContext c, IMemory m) {
            // Opens a 32-byte frame saving S0, S1 and RA at SP+16/20/24; S0 holds the caller's A0
            // pointer throughout and in the entry_ methods, and PDRESRES_OBJ_518 pops the frame.
            c.SP = c.SP - 32;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            c.V1 = 2148139008u; // 0x800A0000
            c.V1 = m.ReadU32(c.V1 + 30484);
            c.V0 = 64;
            m.WriteU32(c.SP + 24, c.RA);
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU16(c.V1 + 10, (ushort)c.V0);
            c.V0 = 13;
            m.WriteU16(c.V1 + 10, (ushort)0);
            m.WriteU16(c.V1 + 8, (ushort)c.V0);
            c.V0 = 136;
            m.WriteU16(c.V1 + 14, (ushort)c.V0);
            c.V1 = (uint)m.ReadU8(c.S0 + 232);
            c.V0 = 8;
            // A0 is 80 when the byte at S0+232 equals 8 and 145 otherwise; the first assignment in
            // the else branch is overwritten at once.
            if (c.V1 != c.V0) {
                c.A0 = 145;
            } else {
                c.A0 = 145;
                c.A0 = 80;
            }
            c.RA = 2148038836u; // 0x800878b4
            Dispatcher.Call(c, m, 2148043572u);
            c.V0 = 2148139008u; // 0x800A0000
            c.V0 = m.ReadU32(c.V0 + 30428);
            c.A0 = 2148139008u; // 0x800A0000
            c.A0 = m.ReadU32(c.A0 + 30484);
            // The field at +10 gets 12291 when the index at +30428 is nonzero and 4099 when it is
            // zero.
            if (c.V0 == 0) {
                c.V1 = 4099;
            } else {
                c.V1 = 4099;
                c.V1 = 12291;
            }
            // Reads the word for this index from the array at 0x800A0000+30452 (4 bytes each); a
            // negative value skips all countdown work, zero goes straight to the reset check and a
            // positive value enters the loop.
            c.V0 = c.V0 << 2;
            m.WriteU16(c.A0 + 10, (ushort)c.V1);
            c.At = 2148139008u; // 0x800A0000
            c.At = c.At + c.V0;
            c.V0 = m.ReadU32(c.At + 30452);
            c.V1 = 2148139008u; // 0x800A0000
            if ((int)c.V0 < 0) {
                c.V1 = c.V1 + 30452;
            } else {
                c.V1 = c.V1 + 30452;
                if ((int)c.V0 > 0) {
                    c.S1 = c.V1;
                    // Countdown: decrement the entry, then call the pointer at +30396 with A0 =
                    // word at S0+12 plus 240 × new value; repeats while the re-read entry stays
                    // above 0, so from 3 it calls at offsets 480, 240 and 0.
                    while (true) {
                        c.V1 = 2148139008u; // 0x800A0000
                        c.V1 = m.ReadU32(c.V1 + 30428);
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 + c.S1;
                        c.V0 = m.ReadU32(c.V1);
                        c.V0 = c.V0 - 1;
                        c.A0 = c.V0 << 4;
                        c.A0 = c.A0 - c.V0;
                        c.A0 = c.A0 << 4;
                        m.WriteU32(c.V1, c.V0);
                        c.V0 = m.ReadU32(c.S0 + 12);
                        c.V1 = 2148139008u; // 0x800A0000
                        c.V1 = m.ReadU32(c.V1 + 30396);
                        c.A0 = c.V0 + c.A0;
                        c.RA = 2148038980u; // 0x80087944
                        Dispatcher.Call(c, m, c.V1);
                        c.V0 = 2148139008u; // 0x800A0000
                        c.V0 = m.ReadU32(c.V0 + 30428);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.S1;
                        c.V0 = m.ReadU32(c.V0);
                        if ((int)c.V0 <= 0) {
                            break;
                        }
                        Irq.Poll(c, m);
                    }
                }
                // An entry still at 0 is set to uint.MaxValue, and the pointers at +30396 and
                // +30400 are each called with A0 = S0; an entry left nonzero skips this.
                c.V0 = 2148139008u; // 0x800A0000
                c.V0 = m.ReadU32(c.V0 + 30428);
                c.V1 = 2148139008u; // 0x800A0000
                c.V1 = c.V1 + 30452;
                c.V0 = c.V0 << 2;
                c.A1 = c.V0 + c.V1;
                c.V0 = m.ReadU32(c.A1);
                if (c.V0 != 0) {
                    c.V1 = uint.MaxValue;
                } else {
                    c.V1 = uint.MaxValue;
                    c.A0 = c.S0;
                    c.V0 = 2148139008u; // 0x800A0000
                    c.V0 = m.ReadU32(c.V0 + 30396);
                    m.WriteU32(c.A1, c.V1);
                    c.RA = 2148039080u; // 0x800879a8
                    Dispatcher.Call(c, m, c.V0);
                    c.V0 = 2148139008u; // 0x800A0000
                    c.V0 = m.ReadU32(c.V0 + 30400);
                    c.A0 = c.S0;
                    c.RA = 2148039100u; // 0x800879bc
                    Dispatcher.Call(c, m, c.V0);
                }
            }
            c.V1 = 2148139008u; // 0x800A0000
            c.V1 = m.ReadU32(c.V1 + 30484);
            c.V0 = (uint)m.ReadU16(c.V1 + 4);
            c.V0 = c.V0 & 512;
            // Bit value 512 of the field at +4 is tested twice: clear on the first test exits at
            // once, clear after +10 gets bit 16 set exits through another target with V0 loaded
            // with 4294967167.
            if (c.V0 == 0) {
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148039516u); return;
            }
            c.V0 = (uint)m.ReadU16(c.V1 + 10);
            c.V0 = c.V0 | 16;
            m.WriteU16(c.V1 + 10, (ushort)c.V0);
            c.V0 = (uint)m.ReadU16(c.V1 + 4);
            c.V0 = c.V0 & 512;
            if (c.V0 == 0) {
                c.V0 = 4294967167;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148039500u); return;
            }
            c.V0 = 4294967167;
            // Calls the 2148043604 routine until it returns nonzero; A0 is set to 2000 on each
            // retry and again after the loop for the following call.
            while (true) {
                c.RA = 2148039176u; // 0x80087a08
                Dispatcher.Call(c, m, 2148043604u);
                if (c.V0 != 0) {
                    break;
                }
                c.A0 = 2000;
                Irq.Poll(c, m);
            }
            c.A0 = 2000;
            c.V1 = 2148139008u; // 0x800A0000
            c.V1 = m.ReadU32(c.V1 + 30484);
            c.V0 = 1;
            // Writes 1 to the byte at offset 0, then runs the sequence shared with
            // PDRESRES_OBJ_404 and 480: the 2148043572 routine, then 2148040996, whose zero result
            // exits through 2148039552 with V0 = 0.
            m.WriteU8(c.V1, (byte)c.V0);
            c.RA = 2148039204u; // 0x80087a24
            Dispatcher.Call(c, m, 2148043572u);
            c.RA = 2148039212u; // 0x80087a2c
            Dispatcher.Call(c, m, 2148040996u);
            if (c.V0 == 0) {
                c.V0 = 0;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148039552u); return;
            }
            c.V0 = 0;
            c.RA = 2148039228u; // 0x80087a3c
            // On a nonzero result, 2148041140 runs, the byte at offset 0 is read back into V0, and
            // 2148043572 is called with 430 before the tail jump.
            Dispatcher.Call(c, m, 2148041140u);
            c.V0 = 2148139008u; // 0x800A0000
            c.V0 = m.ReadU32(c.V0 + 30484);
            c.A0 = 430;
            c.V0 = (uint)m.ReadU8(c.V0);
            c.RA = 2148039252u; // 0x80087a54
            Dispatcher.Call(c, m, 2148043572u);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148039276u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80087A5C(CpuContext c, IMemory m) {
            // A nonzero result from the 2148043604 routine exits with V0 = 0 through 2148039552;
            // zero falls into the bit test of PDRESRES_OBJ_404.
            c.RA = 2148039268u; // 0x80087a64
            Dispatcher.Call(c, m, 2148043604u);
            if (c.V0 != 0) {
                c.V0 = 0;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148039552u); return;
            }
            c.V0 = 0;
            PDRESRES_OBJ_404(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PDRESRES_OBJ_404(CpuContext c, IMemory m) {
            // Two loads: +30480 holds a pointer, and bit value 128 of the word it points to
            // decides whether to go on; when clear it jumps to 2148039260 with A0 = 60.
            c.V0 = 2148139008u; // 0x800A0000
            c.V0 = m.ReadU32(c.V0 + 30480);
            c.V0 = m.ReadU32(c.V0);
            c.V0 = c.V0 & 128;
            if (c.V0 == 0) {
                c.A0 = 60;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148039260u); return;
            }
            c.A0 = 60;
            c.V1 = 2148139008u; // 0x800A0000
            c.V1 = m.ReadU32(c.V1 + 30484);
            c.V0 = 66;
            // Same exchange as the end of _padInitSioMode, but with byte 66 and A0 = 60 for the
            // first call.
            m.WriteU8(c.V1, (byte)c.V0);
            c.RA = 2148039328u; // 0x80087aa0
            Dispatcher.Call(c, m, 2148043572u);
            c.RA = 2148039336u; // 0x80087aa8
            Dispatcher.Call(c, m, 2148040996u);
            if (c.V0 == 0) {
                c.V0 = 0;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148039552u); return;
            }
            c.V0 = 0;
            c.RA = 2148039352u; // 0x80087ab8
            Dispatcher.Call(c, m, 2148041140u);
            c.V0 = 2148139008u; // 0x800A0000
            c.V0 = m.ReadU32(c.V0 + 30484);
            c.A0 = 430;
            c.V0 = (uint)m.ReadU8(c.V0);
            c.RA = 2148039376u; // 0x80087ad0
            Dispatcher.Call(c, m, 2148043572u);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148039400u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80087AD8(CpuContext c, IMemory m) {
            // Same early-exit test as entry_80087A5C, leading into PDRESRES_OBJ_480.
            c.RA = 2148039392u; // 0x80087ae0
            Dispatcher.Call(c, m, 2148043604u);
            if (c.V0 != 0) {
                c.V0 = 0;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148039552u); return;
            }
            c.V0 = 0;
            PDRESRES_OBJ_480(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PDRESRES_OBJ_480(CpuContext c, IMemory m) {
            // Same bit-128 test as PDRESRES_OBJ_404; when clear it jumps to 2148039384 with A0 =
            // 60.
            c.V0 = 2148139008u; // 0x800A0000
            c.V0 = m.ReadU32(c.V0 + 30480);
            c.V0 = m.ReadU32(c.V0);
            c.V0 = c.V0 & 128;
            if (c.V0 == 0) {
                c.A0 = 60;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148039384u); return;
            }
            c.A0 = 60;
            c.V1 = 2148139008u; // 0x800A0000
            c.V1 = m.ReadU32(c.V1 + 30484);
            c.V0 = 1;
            // Byte 1 goes to offset 0; unlike the other two exchanges, the byte read back lands in
            // V1, and V0 is 0 when leaving through 2148039552.
            m.WriteU8(c.V1, (byte)c.V0);
            c.RA = 2148039452u; // 0x80087b1c
            Dispatcher.Call(c, m, 2148043572u);
            c.RA = 2148039460u; // 0x80087b24
            Dispatcher.Call(c, m, 2148040996u);
            if (c.V0 == 0) {
                c.V0 = 0;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148039552u); return;
            }
            c.V0 = 0;
            c.RA = 2148039476u; // 0x80087b34
            Dispatcher.Call(c, m, 2148041140u);
            c.V1 = 2148139008u; // 0x800A0000
            c.V1 = m.ReadU32(c.V1 + 30484);
            c.V0 = 0;
            c.V1 = (uint)m.ReadU8(c.V1);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148039552u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80087B4C(CpuContext c, IMemory m) {
            // Stores the incoming V0 into the word addressed by the pointer at +30480, then runs
            // the same flag check as entry_80087B5C.
            c.V1 = 2148139008u; // 0x800A0000
            c.V1 = m.ReadU32(c.V1 + 30480);
            m.WriteU32(c.V1, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 80);
            if (c.V0 == 0) {
                c.V0 = 1;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148039552u); return;
            }
            c.V0 = 1;
            c.V1 = (uint)m.ReadU8(c.S0 + 55);
            if (c.V1 != 0) {
                c.V0 = 0;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148039552u); return;
            }
            c.V0 = 0;
            c.V0 = 1;
            PDRESRES_OBJ_518(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80087B5C(CpuContext c, IMemory m) {
            // Returns 1 in V0 when byte S0+80 is 0; otherwise 0 when byte S0+55 is nonzero and 1
            // when it is 0, so +80 = 5 with +55 = 0 gives 1.
            c.V0 = (uint)m.ReadU8(c.S0 + 80);
            if (c.V0 == 0) {
                c.V0 = 1;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148039552u); return;
            }
            c.V0 = 1;
            c.V1 = (uint)m.ReadU8(c.S0 + 55);
            if (c.V1 != 0) {
                c.V0 = 0;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148039552u); return;
            }
            c.V0 = 0;
            c.V0 = 1;
            PDRESRES_OBJ_518(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PDRESRES_OBJ_518(CpuContext c, IMemory m) {
            // Epilogue for the 32-byte frame of _padInitSioMode: restores RA, S1 and S0 and pops
            // SP, leaving V0 as the preceding code set it.
            c.RA = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PDRESRES_OBJ_52C(CpuContext c, IMemory m) {
            // Opens a 24-byte frame (S0 at SP+16, RA at SP+20) that PDRESRES_OBJ_60C closes; S0
            // keeps the entry pointer passed in A0.
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            c.A1 = 2148139008u; // 0x800A0000
            c.A1 = c.A1 + 30432;
            m.WriteU32(c.SP + 20, c.RA);
            // The step counter at +30432 selects a function pointer from the table at
            // 0x800A0000+30500, 4 bytes per step, and is advanced before the call, so step 0 calls
            // the first pointer and leaves 1.
            c.V1 = m.ReadU32(c.A1);
            c.V0 = c.V1 << 2;
            c.At = 2148139008u; // 0x800A0000
            c.At = c.At + c.V0;
            c.V0 = m.ReadU32(c.At + 30500);
            c.V1 = c.V1 + 1;
            m.WriteU32(c.A1, c.V1);
            c.RA = 2148039632u; // 0x80087bd0
            Dispatcher.Call(c, m, c.V0);
            c.A0 = c.V0;
            // A negative result (signed) skips all step handling and goes to the pointer at +30364
            // with that result still in A0.
            if ((int)c.A0 >= 0) {
                c.V1 = 2148139008u; // 0x800A0000
                c.V1 = m.ReadU32(c.V1 + 30432);
                // The counter was advanced before the call, so it reads 0 here only if called code
                // reset it; then the check below is skipped.
                if (c.V1 == 0) {
                    c.V0 = 3;
                } else {
                    c.V0 = 3;
                    bool acknowledged = false;
                    // At step 3, a byte of 128 at the address held in S0+60 counts as
                    // acknowledged; any other step or byte runs the 2148043572 and 2148040996 pair
                    // and reports a zero result through +30364 with A0 = 4294967293.
                    if (c.V1 == c.V0) {
                        c.V0 = m.ReadU32(c.S0 + 60);
                        c.V1 = (uint)m.ReadU8(c.V0);
                        c.V0 = 128;
                        acknowledged = c.V1 == c.V0;
                    }
                    if (!acknowledged) {
                        c.A0 = 60;
                        c.RA = 2148039704u; // 0x80087c18
                        Dispatcher.Call(c, m, 2148043572u);
                        c.RA = 2148039712u; // 0x80087c20
                        Dispatcher.Call(c, m, 2148040996u);
                        if (c.V0 == 0) {
                            c.V0 = 2148139008u; // 0x800A0000
                            c.V0 = m.ReadU32(c.V0 + 30364);
                            c.A0 = 4294967293;
                            c.RA = 2148039740u; // 0x80087c3c
                            Dispatcher.Call(c, m, c.V0);
                        }
                    }
                    c.V1 = 2148139008u; // 0x800A0000
                    c.V1 = m.ReadU32(c.V1 + 30432);
                }
                // Below 5 (signed) the counter stays; at 5 or more it is written back one lower,
                // so a counter that reached 5 after slot 4 is set to 4 and slot 4 runs again next
                // time. V0 holds counter−1 on both paths.
                c.V0 = (int)c.V1 < 5 ? 1u : 0u;
                if (c.V0 != 0) {
                    c.V0 = c.V1 - 1;
                    Irq.Poll(c, m);
                    Dispatcher.Call(c, m, 2148039796u); return;
                }
                c.V0 = c.V1 - 1;
                c.At = 2148139008u; // 0x800A0000
                m.WriteU32(c.At + 30432, c.V0);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148039796u); return;
            }
            // Failure path: the pointer at +30364 is called with the negative status in A0, then
            // PDRESRES_OBJ_60C pops the frame.
            c.V0 = 2148139008u; // 0x800A0000
            c.V0 = m.ReadU32(c.V0 + 30364);
            c.RA = 2148039796u; // 0x80087c74
            Dispatcher.Call(c, m, c.V0);
            PDRESRES_OBJ_60C(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PDRESRES_OBJ_60C(CpuContext c, IMemory m) {
            // Epilogue for the frame of PDRESRES_OBJ_52C: restores RA from SP+20 and S0 from
            // SP+16, then pops 24 bytes.
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }
}
