/*
 * Builds a table of up to five pointers at 0x8005D140, then initialises an object and selects
 * lists from that table. func_80055B14 fills the table from the results of several dispatched
 * queries and returns how many entries it wrote. func_80055E90 calls it, resets fields of the
 * object in A0, selects entry 0 through func_80056000, prepares sixteen 24-byte slots from offset
 * 164, and passes func_80055D50's address with the object to another routine. Table lists hold
 * 8-byte records from their offset 16, each a word at +0 and a signed halfword id at +4;
 * func_80056000 walks one list, and func_8005613C reads a record from the list chosen by the
 * halfword at 0x801C90DC.
 */
using System.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80055B14(CpuContext c, IMemory m) {
            // Frame of 40 bytes; S0–S4 and RA are saved at SP+16..36 and reloaded from the same
            // slots at the end, so the caller's values survive the dispatched calls.
            c.SP = c.SP - 40u;
            // (0xC0000 | 0x5397) + (0x800B0000 - 0x6B00) = 0x8016E897, and the AND with 0xFFFFFFFC
            // rounds it down to 0x8016E894; this word-aligned address is passed in A0 to every
            // query below, and func_80056000 computes the same value.
            c.V1 = 786432u;
            c.V1 = c.V1 | 21399u;
            c.V0 = 2148204544u;
            c.V0 = c.V0 - 27392u;
            c.V0 = c.V0 + c.V1;
            c.V1 = 4294967292u;
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.V0 & c.V1;
            c.A0 = c.S3;
            m.WriteU32(c.SP + 36u, c.RA);
            m.WriteU32(c.SP + 32u, c.S4);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            c.RA = 2147834708u;
            // The result of this first query is kept in S2 and later used, times 4, as an index
            // into the word tables at 0x8005D100 and 0x8005D120.
            Dispatcher.Call(c, m, 2147874868u);
            c.S0 = 2147876864u;
            c.V1 = 2147876864u;
            c.V1 = c.V1 - 14624u;
            c.A0 = c.S3;
            c.S2 = c.V0;
            // S4 = 0x8005D140, the base of the pointer table; entry 0 gets the default 0x8005C6E0,
            // replaced by 0x8005C650 if the next query returns nonzero.
            c.S4 = c.S0 - 11968u;
            m.WriteU32(c.S0 - 11968u, c.V1);
            c.RA = 2147834740u;
            Dispatcher.Call(c, m, 2147874816u);
            if (c.V0 == 0u) {
                c.V0 = 2147876864u;
            } else {
                c.V0 = 2147876864u;
                c.V0 = c.V0 - 14768u;
                m.WriteU32(c.S0 - 11968u, c.V0);
            }
            // S1 is the next free table index: 1 by default, or 2 when the query below stores
            // 0x8005C770 as entry 1.
            c.S1 = 1u;
            c.A0 = c.S3;
            c.RA = 2147834768u;
            Dispatcher.Call(c, m, 2147874836u);
            if (c.V0 == 0u) {
                c.V0 = 2147876864u;
            } else {
                c.V0 = 2147876864u;
                c.V0 = c.V0 - 14480u;
                m.WriteU32(c.S4 + 4u, c.V0);
                c.S1 = 2u;
            }
            c.A0 = c.S3;
            // The entry at S1 takes the word from 0x8005D100 + 4*S2, and if the following query
            // returns nonzero it is overwritten with the word from 0x8005D120 + 4*S2; e.g. S2 = 2
            // reads 0x8005D108, then 0x8005D128.
            c.V0 = c.S1 << 2;
            c.V1 = 2147876864u;
            c.V1 = c.V1 - 12032u;
            c.S2 = c.S2 << 2;
            c.V1 = c.S2 + c.V1;
            c.V1 = m.ReadU32(c.V1);
            c.S0 = c.V0 + c.S4;
            m.WriteU32(c.S0, c.V1);
            c.RA = 2147834828u;
            Dispatcher.Call(c, m, 2147874848u);
            if (c.V0 == 0u) {
                c.V0 = 2147876864u;
            } else {
                c.V0 = 2147876864u;
                c.V0 = c.V0 - 12000u;
                c.V0 = c.S2 + c.V0;
                c.V0 = m.ReadU32(c.V0);
                m.WriteU32(c.S0, c.V0);
            }
            // The fixed pointer 0x8005CFE0 goes into the next index, and S1 is advanced past it,
            // so S1 is 3 or 4 from here on.
            c.S1 = c.S1 + 1u;
            c.V1 = c.S1 << 2;
            c.V1 = c.V1 + c.S4;
            c.V0 = 2147876864u;
            c.V0 = c.V0 - 12320u;
            m.WriteU32(c.V1, c.V0);
            c.S1 = c.S1 + 1u;
            // S0 counts records in the list at 0x8005D070; each record is 8 bytes starting at
            // offset 16, a word then a halfword id.
            c.S0 = 0u;
            c.A0 = c.S3;
            c.RA = 2147834896u;
            Dispatcher.Call(c, m, 2147875056u);
            // The two queries exclude each other: a nonzero first result writes one record with id
            // 13 (S0 = 1); otherwise a nonzero second result writes three records with ids 10, 11
            // and 12 (S0 = 3); if both are zero the list stays empty.
            if (c.V0 == 0u) {
                c.V0 = 2147876864u;
                c.A0 = c.S3;
                c.RA = 2147834944u;
                Dispatcher.Call(c, m, 2147874956u);
                if (c.V0 == 0u) {
                    c.V1 = 2147876864u;
                } else {
                    c.V1 = 2147876864u;
                    c.S0 = 3u;
                    c.V1 = c.V1 - 12176u;
                    c.V0 = 2147876864u;
                    c.V0 = c.V0 - 14864u;
                    m.WriteU32(c.V1 + 16u, c.V0);
                    c.V0 = 10u;
                    m.WriteU16(c.V1 + 20u, (ushort)c.V0);
                    c.V0 = 2147876864u;
                    c.V0 = c.V0 - 14848u;
                    m.WriteU32(c.V1 + 24u, c.V0);
                    c.V0 = 11u;
                    m.WriteU16(c.V1 + 28u, (ushort)c.V0);
                    c.V0 = 2147876864u;
                    c.V0 = c.V0 - 14832u;
                    m.WriteU32(c.V1 + 32u, c.V0);
                    c.V0 = 12u;
                    m.WriteU16(c.V1 + 36u, (ushort)c.V0);
                }
            } else {
                c.V0 = 2147876864u;
                c.S0 = 1u;
                c.V0 = c.V0 - 12176u;
                c.V1 = 2147876864u;
                c.V1 = c.V1 - 14816u;
                m.WriteU32(c.V0 + 16u, c.V1);
                c.V1 = 13u;
                m.WriteU16(c.V0 + 20u, (ushort)c.V1);
            }
            c.A0 = c.S3;
            c.RA = 2147835028u;
            Dispatcher.Call(c, m, 2147875076u);
            if (c.V0 == 0u) {
                // Each of the next two queries, when nonzero, appends one record at S0*8 + 16 (ids
                // 14 and 15) and increments S0; e.g. with S0 = 1 the id-14 record lands at
                // 0x8005D070 + 24.
                c.V1 = c.S0 << 3;
            } else {
                c.V1 = c.S0 << 3;
                c.S0 = c.S0 + 1u;
                c.V0 = 2147876864u;
                c.V0 = c.V0 - 12176u;
                c.V1 = c.V1 + c.V0;
                c.V0 = 2147876864u;
                c.V0 = c.V0 - 14800u;
                m.WriteU32(c.V1 + 16u, c.V0);
                c.V0 = 14u;
                m.WriteU16(c.V1 + 20u, (ushort)c.V0);
            }
            c.A0 = c.S3;
            c.RA = 2147835080u;
            Dispatcher.Call(c, m, 2147875096u);
            if (c.V0 == 0u) {
                c.V1 = c.S0 << 3;
            } else {
                c.V1 = c.S0 << 3;
                c.S0 = c.S0 + 1u;
                c.V0 = 2147876864u;
                c.V0 = c.V0 - 12176u;
                c.V1 = c.V1 + c.V0;
                c.V0 = 2147876864u;
                c.V0 = c.V0 - 14784u;
                m.WriteU32(c.V1 + 16u, c.V0);
                c.V0 = 15u;
                m.WriteU16(c.V1 + 20u, (ushort)c.V0);
            }
            // A terminator record with a zero word and id 0xFFFF is written at index S0 on every
            // path, so even an empty list has one.
            c.V0 = 2147876864u;
            c.A0 = c.V0 - 12176u;
            c.V0 = c.S0 << 3;
            c.V0 = c.V0 + c.A0;
            c.V1 = uint.MaxValue;
            m.WriteU32(c.V0 + 16u, 0u);
            // S0 is never negative here, so the list joins the table only when it has at least one
            // real record; the entry points to 0x8005D070 itself, with the records at offset 16.
            if ((int)c.S0 <= 0) {
                m.WriteU16(c.V0 + 20u, (ushort)c.V1);
            } else {
                m.WriteU16(c.V0 + 20u, (ushort)c.V1);
                c.V1 = 2147876864u;
                c.V1 = c.V1 - 11968u;
                c.V0 = c.S1 << 2;
                c.V0 = c.V0 + c.V1;
                m.WriteU32(c.V0, c.A0);
                c.S1 = c.S1 + 1u;
            }
            // V0 returns the number of table entries written, 3 to 5; e.g. when entry 1 came from
            // the second query and the list is non-empty, S1 ends at 5.
            c.V0 = c.S1;
            c.RA = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Runs one of several actions, chosen by the selector in A0, on slot A2 of an object
        /// reached through the structure at A1; V0 returns 1 only for one inline selector.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80055D50(CpuContext c, IMemory m) {
            c.SP = c.SP - 32u;
            c.T3 = c.A0;
            c.T2 = c.A2;
            m.WriteU32(c.SP + 24u, c.S0);
            c.S0 = 0u;
            // V0 = A2*3*8 + 164, the offset of slot A2 in an array of 24-byte slots from offset
            // 164, the layout func_80055E90 walks; e.g. slot 2 gives 212. A0 becomes that slot
            // inside the object whose address is the word at offset 44 of the object at word A1+0.
            c.V0 = c.T2 << 1;
            c.V0 = c.V0 + c.T2;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + 164u;
            m.WriteU32(c.SP + 28u, c.RA);
            // A2 and A3 carry the sign-extended halfwords at A1+12 and A1+14 into the calls below;
            // T4 keeps the word at A1+4 for the last case.
            c.A2 = (uint)(short)m.ReadU16(c.A1 + 12u);
            c.T0 = m.ReadU32(c.A1);
            c.T4 = m.ReadU32(c.A1 + 4u);
            c.V1 = m.ReadU32(c.T0 + 44u);
            c.A3 = (uint)(short)m.ReadU16(c.A1 + 14u);
            c.A0 = c.V1 + c.V0;
            // Selectors 0–8 index the word table at 0x8005AAA4 (0x80060000 - 21852); a selector of
            // 9 or more, compared unsigned, does nothing and returns 0.
            c.V0 = (uint)(c.T3 < 9u ? 1 : 0);
            if (c.V0 == 0u) {
                c.T1 = c.S0;
            } else {
                c.T1 = c.S0;
                c.V0 = 2147876864u;
                c.V0 = c.V0 - 21852u;
                c.V1 = c.T3 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1);
                // The table holds code addresses; the listed ones are handled inline, and any
                // other entry is dispatched as a call, after which the method returns at once.
                switch (c.V0) {
                    case 2147835324u:
                        // This is the only inline path that returns 1.
                        c.S0 = 1u;
                        break;
                    case 2147835332u:
                        // The word at A1+8 is passed as A1 only when the slot index equals the
                        // halfword at T0+6; otherwise A1 is 0.
                        c.V0 = (uint)(short)m.ReadU16(c.T0 + 6u);
                        if (c.T2 == c.V0) {
                            c.T1 = m.ReadU32(c.A1 + 8u);
                        }
                        c.A1 = c.T1;
                        c.RA = 2147835360u;
                        Dispatcher.Call(c, m, 2147831056u);
                        break;
                    case 2147835368u:
                        c.V0 = (uint)(short)m.ReadU16(c.T0 + 6u);
                        // Clears the halfword at slot offset 20 for every slot except the one
                        // whose index equals the halfword at T0+6.
                        if (c.V0 != c.T2) {
                            m.WriteU16(c.A0 + 20u, (ushort)0);
                        }
                        break;
                    case 2147835392u:
                        // T1 becomes 1 when the halfword at T0+38 is zero or positive, because its
                        // complement then has the sign bit set. The combined test is false only
                        // when that halfword is -1, so -1 skips this case.
                        c.V0 = (uint)(short)m.ReadU16(c.T0 + 38u);
                        c.V1 = ~(0u | c.V0);
                        c.T1 = c.V1 >> 31;
                        c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);
                        c.V0 = c.T1 | c.V0;
                        if (c.V0 != 0u) {
                            // The halfword at T0+36 shifted left by 7 is divided by the halfword
                            // at T0+20, giving a ratio in which 128 stands for 1.0; the 0x80000000
                            // / -1 pair is set directly to LO = 0x80000000 and HI = 0 so the C#
                            // division cannot overflow.
                            c.V0 = (uint)(short)m.ReadU16(c.T0 + 36u);
                            c.V1 = (uint)(short)m.ReadU16(c.T0 + 20u);
                            c.V0 = c.V0 << 7;
                            if (c.V1 != 0u) {
                                if (c.V0 == 2147483648u && c.V1 == uint.MaxValue) {
                                    c.LO = 2147483648u;
                                    c.HI = 0u;
                                } else {
                                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                                }
                            }
                            c.V1 = c.LO;
                            c.V0 = c.V1;
                            // Only a positive ratio continues; when T1 is 1, A2 is reduced by
                            // ratio - 128. Example: 3 and 2 give 384 / 2 = 192, so A2 drops by 64.
                            if ((int)c.V0 > 0) {
                                if (c.T1 == 0u) {
                                    c.V0 = c.V0 - 128u;
                                } else {
                                    c.V0 = c.V0 - 128u;
                                    c.A2 = c.A2 - c.V0;
                                }
                                // The ratio is multiplied by the halfword at A1+16 and shifted
                                // right by 7 arithmetically; 192 and 100 give 19200 >> 7 = 150.
                                // That value goes to the stack word at SP+20, and SP+16 holds 1
                                // when the slot index equals the halfword at T0+6, else 0, as the
                                // call's fifth and sixth arguments.
                                c.V0 = (uint)(short)m.ReadU16(c.A1 + 16u);
                                long product = (long)(int)c.V1 * (long)(int)c.V0;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.V0 = (uint)(short)m.ReadU16(c.T0 + 6u);
                                c.A1 = c.T4;
                                c.V0 = c.T2 ^ c.V0;
                                c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                                m.WriteU32(c.SP + 16u, c.V0);
                                c.T5 = c.LO;
                                c.V0 = (uint)((int)c.T5 >> 7);
                                m.WriteU32(c.SP + 20u, c.V0);
                                c.RA = 2147835516u;
                                Dispatcher.Call(c, m, 2147831328u);
                            }
                        }
                        break;
                    case 2147835516u:
                        break;
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            // V0 carries S0, which is 1 after the first inline selector and 0 after the others.
            c.V0 = c.S0;
            c.RA = m.ReadU32(c.SP + 28u);
            c.S0 = m.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Initialises the object at A0, storing A1 and A2 as the halfwords at offsets 0 and 2,
        /// after first building the pointer table; table entry 0 is then selected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80055E90(CpuContext c, IMemory m) {
            c.SP = c.SP - 40u;
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A0;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A1;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A2;
            // Zeroes the halfwords at 0x801C90DC, 0x801C90DE and 0x801C90E0, including the one
            // func_8005613C uses as its table index; sets the word at 0x801C90E4 to 1 and stores
            // 0x8005A9E0 in the words at 0x801C90E8 and 0x801C90EC.
            c.V0 = 2149384192u;
            m.WriteU16(c.V0 - 28448u, (ushort)0);
            c.V0 = 2149384192u;
            m.WriteU16(c.V0 - 28452u, (ushort)0);
            c.V0 = 2149384192u;
            c.V1 = 2149384192u;
            m.WriteU16(c.V0 - 28450u, (ushort)0);
            c.V0 = 1u;
            m.WriteU32(c.V1 - 28444u, c.V0);
            c.V1 = 2149384192u;
            c.V0 = 2147876864u;
            c.V0 = c.V0 - 22048u;
            m.WriteU32(c.V1 - 28440u, c.V0);
            c.V1 = 2149384192u;
            m.WriteU32(c.SP + 32u, c.RA);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.V1 - 28436u, c.V0);
            c.RA = 2147835636u;
            // The target 0x80055B14 is func_80055B14; its entry count comes back in V0, is kept in
            // S0, and is stored as the halfword at offset 8 only after func_80056000 has run.
            Dispatcher.Call(c, m, 2147834644u);
            c.A0 = c.S3;
            c.A1 = 0u;
            c.V1 = uint.MaxValue;
            // The halfword at offset 10 becomes 0xFFFF, which func_80055FE0 also writes and
            // func_80055FD0 clears; the word at 580 is zeroed before func_80056000 copies it to
            // 576.
            m.WriteU16(c.S3, (ushort)c.S0);
            c.S0 = c.V0;
            m.WriteU16(c.S3 + 2u, (ushort)c.S1);
            m.WriteU8(c.S3 + 4u, (byte)0);
            m.WriteU16(c.S3 + 10u, (ushort)c.V1);
            m.WriteU16(c.S3 + 14u, (ushort)0);
            m.WriteU16(c.S3 + 16u, (ushort)0);
            m.WriteU32(c.S3 + 580u, 0u);
            c.RA = 2147835684u;
            // 0x80056000 is func_80056000, called with the object and A1 = 0, so table entry 0 is
            // the first one selected.
            Dispatcher.Call(c, m, 2147835904u);
            c.S2 = 0u;
            c.S1 = 164u;
            m.WriteU16(c.S3 + 8u, (ushort)c.S0);
            // Calls the same routine on each of sixteen 24-byte slots at offsets 164, 188, ...
            // 524, polling interrupts between calls; the loop exits after the sixteenth call
            // without a final poll.
            while (true) {
                c.A0 = c.S3 + c.S1;
                c.RA = 2147835704u;
                Dispatcher.Call(c, m, 2147830984u);
                c.S2 = c.S2 + 1u;
                c.V0 = (uint)((int)c.S2 < 16 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.S1 = c.S1 + 24u;
                Irq.Poll(c, m);
            }
            c.S1 = c.S1 + 24u;
            c.A0 = 2147876864u;
            c.A0 = c.A0 - 11948u;
            // A1 = 0x80050000 + 0x5D50 is the address of func_80055D50; it is passed with A0 =
            // 0x8005D154 and A2 = the object to the dispatched routine.
            c.A1 = 2147811328u;
            c.A1 = c.A1 + 23888u;
            c.A2 = c.S3;
            c.RA = 2147835744u;
            Dispatcher.Call(c, m, 2147929548u);
            c.V0 = 2147876864u;
            c.V1 = uint.MaxValue;
            // After the halfword at 0x8005D1A0 is set to 0xFFFF, the seven words at 0x8005D1A4 are
            // copied to offsets 548–575 of the object. The halfword at 572 is then overwritten
            // with 0xFFFF, and func_80055FE0 later reads offset 552 and writes offset 572 of this
            // block.
            m.WriteU16(c.V0 - 11872u, (ushort)c.V1);
            c.V0 = 2147876864u;
            c.T2 = c.V0 - 11868u;
            c.A3 = m.ReadU32(c.T2);
            c.T0 = m.ReadU32(c.T2 + 4u);
            c.T1 = m.ReadU32(c.T2 + 8u);
            m.WriteU32(c.S3 + 548u, c.A3);
            m.WriteU32(c.S3 + 552u, c.T0);
            m.WriteU32(c.S3 + 556u, c.T1);
            c.A3 = m.ReadU32(c.T2 + 12u);
            c.T0 = m.ReadU32(c.T2 + 16u);
            c.T1 = m.ReadU32(c.T2 + 20u);
            m.WriteU32(c.S3 + 560u, c.A3);
            m.WriteU32(c.S3 + 564u, c.T0);
            m.WriteU32(c.S3 + 568u, c.T1);
            c.A3 = m.ReadU32(c.T2 + 24u);
            m.WriteU32(c.S3 + 572u, c.A3);
            m.WriteU16(c.S3 + 572u, (ushort)c.V1);
            c.RA = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Clears the halfwords at offsets 12, 572 and 10 of the object at A0, undoing the 0xFFFF
        /// that func_80055E90 stores at 10 and 572.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80055FD0(CpuContext c, IMemory m) {
            m.WriteU16(c.A0 + 12u, (ushort)0);
            m.WriteU16(c.A0 + 572u, (ushort)0);
            m.WriteU16(c.A0 + 10u, (ushort)0);
        }

        /// <summary>
        /// Stores the bitwise complement of the halfword at offset 552 into offset 572, and sets
        /// offset 10 to 0xFFFF; e.g. 0x0005 at 552 gives 0xFFFA.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80055FE0(CpuContext c, IMemory m) {
            c.V1 = c.A0 + 548u;
            c.V0 = (uint)m.ReadU16(c.V1 + 4u);
            c.V0 = ~(0u | c.V0);
            m.WriteU16(c.V1 + 24u, (ushort)c.V0);
            c.V0 = uint.MaxValue;
            m.WriteU16(c.A0 + 10u, (ushort)c.V0);
        }

        /// <summary>
        /// Selects pointer-table entry A1 for the object at A0 and records A1 in byte 5. Moves the
        /// word at 580 into 576 and loads 580 from the list's word at offset 8, then resolves one
        /// byte per record into offsets 146 onward.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80056000(CpuContext c, IMemory m) {
            c.SP = c.SP - 56u;
            m.WriteU32(c.SP + 32u, c.S4);
            c.S4 = c.A0;
            c.V1 = 786432u;
            c.V1 = c.V1 | 21399u;
            c.V0 = 2148204544u;
            c.V0 = c.V0 - 27392u;
            c.V0 = c.V0 + c.V1;
            c.V1 = 4294967292u;
            m.WriteU32(c.SP + 44u, c.S7);
            // S7 is the same aligned address 0x8016E894 that func_80055B14 builds, passed as A0 to
            // each lookup.
            c.S7 = c.V0 & c.V1;
            m.WriteU32(c.SP + 36u, c.S5);
            c.S5 = 0u;
            m.WriteU32(c.SP + 40u, c.S6);
            c.S6 = c.S5;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.S5;
            m.WriteU32(c.SP + 48u, c.FP);
            // FP holds the record id 8, which is handled specially below; S5 marks whether an id-8
            // lookup has been done, and S6 keeps its result.
            c.FP = 8u;
            c.V1 = 2147876864u;
            c.V1 = c.V1 - 11968u;
            c.V0 = c.A1 << 2;
            c.V0 = c.V0 + c.V1;
            m.WriteU32(c.SP + 52u, c.RA);
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            // S3 is the word at 0x8005D140 + 4*A1, so A1 must be below the count returned by
            // func_80055B14 to read a written entry.
            c.S3 = m.ReadU32(c.V0);
            c.V0 = m.ReadU32(c.S4 + 580u);
            c.S0 = c.S4;
            m.WriteU32(c.S4 + 576u, c.V0);
            c.V0 = m.ReadU32(c.S3 + 8u);
            c.S1 = c.S3;
            m.WriteU8(c.S4 + 5u, (byte)c.A1);
            m.WriteU32(c.S4 + 580u, c.V0);
            // The loop bound comes from a dispatched call with A0 = the list, repeated before
            // every iteration and compared signed. S1 walks the records 8 bytes apart from the
            // list base, reading ids at +20, while S0 walks the object's bytes at +146.
            while (true) {
                c.A0 = c.S3;
                c.RA = 2147836052u;
                Dispatcher.Call(c, m, 2147833864u);
                c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.V0 = (uint)(short)m.ReadU16(c.S1 + 20u);
                // Ids other than 8 get a lookup each time with A2 = object + 18, and the low byte
                // of the result is stored. For id 8, only the first occurrence calls and later
                // ones reuse that byte, so two id-8 records trigger one call.
                if (c.V0 != c.FP) {
                    c.A1 = c.V0;
                    c.A0 = c.S7;
                    c.A2 = c.S4 + 18u;
                    c.RA = 2147836140u;
                    Dispatcher.Call(c, m, 2147875996u);
                    m.WriteU8(c.S0 + 146u, (byte)c.V0);
                } else {
                    c.A1 = c.V0;
                    if (c.S5 != 0u) {
                        c.A0 = c.S7;
                        m.WriteU8(c.S0 + 146u, (byte)c.S6);
                    } else {
                        c.A0 = c.S7;
                        c.A1 = 8u;
                        c.A2 = c.S4 + 18u;
                        c.RA = 2147836100u;
                        Dispatcher.Call(c, m, 2147875996u);
                        m.WriteU8(c.S0 + 146u, (byte)c.V0);
                        // Shifting left, then arithmetic right by 24, sign-extends the stored
                        // byte, so S6 holds the value that later id-8 records receive.
                        c.V0 = c.V0 << 24;
                        c.S6 = (uint)((int)c.V0 >> 24);
                        c.S5 = 1u;
                    }
                }
                c.S0 = c.S0 + 1u;
                c.S1 = c.S1 + 8u;
                c.S2 = c.S2 + 1u;
                Irq.Poll(c, m);
            }
            // After the loop, the word at list offset 4 is passed to another dispatched routine.
            c.A0 = m.ReadU32(c.S3 + 4u);
            c.RA = 2147836172u;
            Dispatcher.Call(c, m, 2147829532u);
            c.RA = m.ReadU32(c.SP + 52u);
            c.FP = m.ReadU32(c.SP + 48u);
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
        /// Stores A1 in byte 6 of the object at A0 and clears its halfword at 16. Then it passes
        /// the word at offset 4 of the block addressed by record A1 of the current list to a
        /// dispatched routine.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005613C(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            c.V0 = 2149384192u;
            c.V1 = 2147876864u;
            m.WriteU32(c.SP + 16u, c.RA);
            m.WriteU8(c.A0 + 6u, (byte)c.A1);
            // The list is table[h], with h the signed halfword at 0x801C90DC that func_80055E90
            // zeroes; the record's word is read at list + 16 + A1*8, so A1 = 2 reads list + 32.
            c.V0 = (uint)(short)m.ReadU16(c.V0 - 28452u);
            c.V1 = c.V1 - 11968u;
            m.WriteU16(c.A0 + 16u, (ushort)0);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = m.ReadU32(c.V0);
            c.A1 = c.A1 << 3;
            c.V0 = c.V0 + c.A1;
            c.V0 = m.ReadU32(c.V0 + 16u);
            c.A0 = m.ReadU32(c.V0 + 4u);
            c.RA = 2147836292u;
            Dispatcher.Call(c, m, 2147829652u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
    }
}
