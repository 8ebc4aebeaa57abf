/*
 * Runs one routine of the game on an emulated CPU state. Registers live on CpuContext, every load
 * and store goes through IMemory, and each call to another routine is a Dispatcher.Call to a
 * numeric address, with RA set first. The command in A0 selects the work, A1 is kept in FP for
 * later calls, and the result is returned in V0. All work is done on a record whose base pointer
 * is read from 0x801C94AC. Command 0 fills a table of four-byte entries in that record and a
 * header at 0x80091FE4, command 1 runs a countdown and acts on the selected entry, command 2 sets
 * up a stack structure and makes a series of helper calls, and any other command returns
 * 0xFFFFFFFF. Each path also branches on the halfword at offset 0 of the record, and most of the
 * work happens only when it is 0 or 2.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

public static partial class GranTurismo2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_func5(CpuContext c, IMemory m) {
            // Saves S0–S7, FP and RA in the top of the frame. L21 reloads them from the same slots
            // before it returns, so any path that leaves early must jump to L21 or L20 and not
            // return directly.
            c.SP -= 360;
            c.V0 = ((0x801D0000));
            m.WriteU32(c.SP + 332, c.S3);
            // S3 holds the record base for the whole routine. Every offset below that is added to
            // S3, such as 2192, 2360 or 18, is a field of this record.
            c.S3 = m.ReadU32(c.V0 - 27476);
            m.WriteU32(c.SP + 336, c.S4);
            // S4 keeps the command so it can be compared after A0 is reused. FP keeps the second
            // argument, which is later passed to the 2147937800 and 2147920488 calls.
            c.S4 = c.A0;
            m.WriteU32(c.SP + 352, c.FP);
            c.FP = c.A1;
            m.WriteU32(c.SP + 344, c.S6);
            m.WriteU32(c.SP + 340, c.S5);
            c.S5 = (((uint)(int)((short)((1 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)1)));
            m.WriteU32(c.SP + 356, c.RA);
            m.WriteU32(c.SP + 348, c.S7);
            m.WriteU32(c.SP + 328, c.S2);
            m.WriteU32(c.SP + 324, c.S1);
            m.WriteU32(c.SP + 320, c.S0);
            // S1 = S3+2360. S0 is the signed halfword at S3+2132, and command 1 uses it as a
            // selection code or entry index. S2 is the signed byte at S3+2360+512 = S3+2872, which
            // the table loops use as the entry count.
            c.S1 = (((uint)(int)((short)((1080 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2360))) + c.S3;
            c.S0 = (uint)(int)(short)m.ReadU16(c.S3 + (uint)(int)2132);
            c.S2 = (uint)(int)(sbyte)m.ReadU8((((uint)(int)((short)((488 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)512))) + c.S1);
            if (c.S4 == c.S5) {
                c.S6 = ((0xFFFFFFFF));
            } else {
                c.S6 = ((0xFFFFFFFF));
                c.V0 = (uint)((int)c.S4 < (int)2 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = (((uint)(int)((short)((2 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2)));
                } else {
                    c.V0 = (((uint)(int)((short)((2 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2)));
                    if (c.S4 == 0) {
                        c.V0 = c.S6;
                        goto L0;
                    }
                    c.V0 = c.S6;
                    goto L21;
                }
                if (c.S4 == c.V0) {
                    c.V0 = c.S6;
                    goto L9;
                }
                c.V0 = c.S6;
                goto L21;
                // Command 0 starts here. It writes 0x8008FAC8 (0x80090000−1336) into both words at
                // S3+40 and S3+44, then makes two calls with no new arguments set.
                L0:
                c.V0 = ((0x80090000));
                c.V0 = c.V0 - 1336;
                m.WriteU32(c.S3 + 40, c.V0);
                m.WriteU32(c.S3 + 44, c.V0);
                c.RA = 2147940220;
                Dispatcher.Call(c, m, 2147938128);
                c.RA = 2147940228;
                Dispatcher.Call(c, m, 2147938276);
                // Copies the signed halfword at S3+2874 to S3+2356. It then passes S3+2876 to the
                // call at 2147913704 and stores the low half of the result at S3+2358.
                c.V0 = (uint)(int)(short)m.ReadU16((((uint)(int)((short)((8306 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)514))) + c.S1);
                c.A0 = (((uint)(int)((short)((10060 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2876))) + c.S3;
                m.WriteU16((((uint)(int)((short)((10052 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2356))) + c.S3, (ushort)c.V0);
                c.RA = 2147940244;
                Dispatcher.Call(c, m, 2147913704);
                c.V1 = (((uint)(int)((short)((10052 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2356))) + c.S3;
                m.WriteU16(c.V1 + (uint)(int)2, (ushort)c.V0);
                c.V1 = (uint)(int)(short)m.ReadU16(c.S3);
                if (c.V1 == 0) {
                    c.V0 = (((uint)(int)((short)((2 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2)));
                } else {
                    c.V0 = (((uint)(int)((short)((2 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2)));
                    if (c.V1 == c.V0) {
                        c.V0 = c.S6;
                        goto L1;
                    }
                    c.V0 = c.S6;
                    goto L21;
                }
                c.S1 = 0;
                // 1<<15 is 32768, so S4 = S3+32768. The word read at S4+9892 lies at S3+42660.
                c.V0 = (((uint)(int)((short)((1 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)1))) << 15;
                c.S4 = c.S3 + c.V0;
                c.V0 = ((0x80090000));
                c.V1 = c.S2 + (uint)(int)1;
                // The header at 0x80091FE4 gets the count S2+1, which includes the closing entry.
                // The halfword six bytes later (0x80091FEA) gets S2. Command 2 later reads that
                // halfword as the index of the selected entry.
                m.WriteU16((((uint)(int)((short)((8676 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)8164))) + c.V0, (ushort)c.V1);
                c.V0 = (((uint)(int)((short)((8676 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)8164))) + c.V0;
                m.WriteU16(c.V0 + (uint)(int)6, (ushort)c.S2);
                // Visits i = 0 to S2−1. If S2 is 0 or negative the body never runs, S0 ends as 0,
                // and the closing entry is written at index 0.
                while (true) {
                    c.V0 = (uint)((int)c.S1 < (int)c.S2 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.S0 = c.S1 << 2;
                        break;
                    }
                    c.S0 = c.S1 << 2;
                    c.V0 = c.S0 + c.S3;
                    c.V1 = c.V0;
                    c.A0 = (((uint)(int)((short)((1080 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2360))) + c.S3;
                    c.A1 = c.S1;
                    // Entry i sits at S3+2192+4*i. Byte 0 is set to i and byte 1 to 0. S1 is
                    // incremented before the call, but A1 already holds the old i.
                    m.WriteU8((((uint)(int)((short)((8332 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2192))) + c.V0, (byte)c.S1);
                    m.WriteU8((((uint)(int)((short)((8333 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2193))) + c.V1, (byte)0);
                    c.A2 = m.ReadU32((((uint)(int)((short)((9892 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)9892))) + c.S4);
                    c.S1 = c.S1 + 1;
                    c.RA = 2147940364;
                    // Calls 2147914584 with (S3+2360, i, the word at S3+42660). Byte 2 becomes 1
                    // only if the result is 0, because of the unsigned test "less than 1". Byte 3
                    // keeps the low byte of the result. For example, a result of 0 stores 1 and 0,
                    // and a result of 5 stores 0 and 5.
                    Dispatcher.Call(c, m, 2147914584);
                    c.A0 = c.V0;
                    c.V0 = c.S0 + c.S3;
                    c.S0 = c.V0;
                    c.V1 = (uint)(c.A0 < (uint)1 ? 1 : 0);
                    m.WriteU8((((uint)(int)((short)((8334 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2194))) + c.V0, (byte)c.V1);
                    m.WriteU8((((uint)(int)((short)((8335 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2195))) + c.S0, (byte)c.A0);
                    // Polls interrupts once for each entry.
                    Irq.Poll(c, m);
                }
                // On exit S0 = 4*S2, so this writes the closing entry right after the last real
                // one. Its byte 0 is 0xFF and byte 1 is 1, and the same call is made with A1 =
                // 0xFFFFFFFF. Bytes 2 and 3 are derived the same way as in the loop.
                c.V0 = c.S0 + c.S3;
                c.A1 = c.V0;
                c.A0 = (((uint)(int)((short)((1080 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2360))) + c.S3;
                c.V1 = ((0xFFFFFFFF));
                m.WriteU8((((uint)(int)((short)((8332 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2192))) + c.V0, (byte)c.V1);
                c.V0 = (((uint)(int)((short)((1 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)1)));
                m.WriteU8((((uint)(int)((short)((8333 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2193))) + c.A1, (byte)c.V0);
                c.V0 = (((uint)(int)((short)((1 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)1))) << 15;
                c.V0 = c.S3 + c.V0;
                c.A2 = m.ReadU32((((uint)(int)((short)((9892 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)9892))) + c.V0);
                c.A1 = c.V1;
                c.RA = 2147940440;
                Dispatcher.Call(c, m, 2147914584);
                c.A0 = c.V0;
                c.V0 = c.S0 + c.S3;
                c.S0 = c.V0;
                c.V1 = (uint)(c.A0 < (uint)1 ? 1 : 0);
                m.WriteU8((((uint)(int)((short)((8334 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2194))) + c.V0, (byte)c.V1);
                m.WriteU8((((uint)(int)((short)((8335 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2195))) + c.S0, (byte)c.A0);
                // Command 0 always ends through L20 and returns S6, which is still 0xFFFFFFFF.
                goto L20;
                // Layout 2 builds the table without the per-entry call. The header count is again
                // S2+1, but the header index field is copied from S3+2354 instead of being set to
                // S2.
                L1:
                c.S1 = 0;
                c.A1 = (((uint)(int)((short)((1 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)1)));
                c.V0 = ((0x80090000));
                c.V1 = c.S2 + c.A1;
                m.WriteU16((((uint)(int)((short)((8676 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)8164))) + c.V0, (ushort)c.V1);
                c.V1 = (uint)(int)(short)m.ReadU16((((uint)(int)((short)((10050 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2354))) + c.S3);
                c.V0 = (((uint)(int)((short)((8676 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)8164))) + c.V0;
                m.WriteU16(c.V0 + (uint)(int)6, (ushort)c.V1);
                // Each entry i gets byte 0 = i, byte 1 = 0 and byte 2 = 1. Byte 3 is not written.
                while (true) {
                    c.V0 = (uint)((int)c.S1 < (int)c.S2 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = c.S1 << 2;
                        break;
                    }
                    c.V0 = c.S1 << 2;
                    c.V1 = c.V0 + c.S3;
                    c.A0 = c.V1;
                    c.V0 = c.V1;
                    m.WriteU8((((uint)(int)((short)((8332 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2192))) + c.V1, (byte)c.S1);
                    c.S1 = c.S1 + 1;
                    m.WriteU8((((uint)(int)((short)((8333 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2193))) + c.A0, (byte)0);
                    m.WriteU8((((uint)(int)((short)((8334 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2194))) + c.V0, (byte)c.A1);
                    Irq.Poll(c, m);
                }
                // The closing entry at index S2 gets 0xFF, 2 and 1. Byte 1 = 2 marks it, and L6
                // tests for that value.
                c.V1 = c.V0 + c.S3;
                c.A1 = c.V1;
                c.V0 = c.V1;
                c.A0 = ((0xFFFFFFFF));
                m.WriteU8((((uint)(int)((short)((8332 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2192))) + c.V1, (byte)c.A0);
                c.V1 = (((uint)(int)((short)((2 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2)));
                m.WriteU8((((uint)(int)((short)((8333 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2193))) + c.A1, (byte)c.V1);
                c.V1 = (((uint)(int)((short)((1 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)1)));
                m.WriteU8((((uint)(int)((short)((8334 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2194))) + c.V0, (byte)c.V1);
                goto L20;
            }
            // Command 1 starts here. The halfword at S3+18 is read both signed and unsigned: the
            // signed copy decides whether to count down, and the unsigned copy is decremented.
            c.V0 = (uint)(int)(short)m.ReadU16((((uint)(int)((short)((18 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)18))) + c.S3);
            c.V1 = (uint)m.ReadU16((((uint)(int)((short)((18 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)18))) + c.S3);
            // The counter only moves while it is positive. When a decrement takes it to 0, for
            // example from 1, the routine calls 2147878976 with 7 and then 2147929712 with the
            // header address. A value of 0 or below is left as it is.
            if ((int)c.V0 <= 0) {
                c.V0 = c.V1 - 1;
            } else {
                c.V0 = c.V1 - 1;
                m.WriteU16((((uint)(int)((short)((18 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)18))) + c.S3, (ushort)c.V0);
                // Shifting left by 16 keeps only the low 16 bits of the decremented value, so the
                // test matches the halfword just stored.
                c.V0 = c.V0 << 16;
                if (c.V0 == 0) {
                    c.A0 = (((uint)(int)((short)((7 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)7)));
                    c.RA = 2147940624;
                    Dispatcher.Call(c, m, 2147878976);
                    c.A0 = ((0x80090000));
                    c.A0 = (((uint)(int)((short)((8676 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)8164))) + c.A0;
                    c.RA = 2147940636;
                    Dispatcher.Call(c, m, 2147929712);
                }
            }
            // The word at S3+12 points to a halfword array, and the signed halfword at S3+16
            // indexes it, doubled for the two-byte step. For example, index 3 reads the halfword
            // at pointer+6.
            c.V0 = (uint)(int)(short)m.ReadU16((((uint)(int)((short)((16 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)16))) + c.S3);
            c.V1 = m.ReadU32((((uint)(int)((short)((12 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)12))) + c.S3);
            c.V0 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint)(int)(short)m.ReadU16(c.V1);
            // If that halfword is nonzero, the routine calls 2147929816 with the header and
            // returns 3, and the selection code in S0 is not examined.
            if (c.V0 == 0) {
                c.A0 = ((0x80090000));
            } else {
                c.A0 = ((0x80090000));
                c.A0 = (((uint)(int)((short)((8676 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)8164))) + c.A0;
                c.RA = 2147940676;
                Dispatcher.Call(c, m, 2147929816);
                c.S6 = (((uint)(int)((short)((3 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)3)));
                goto L20;
            }
            c.V0 = ((0xFFFFFFFD));
            if (c.S0 == c.V0) {
                c.V0 = (uint)((int)c.S0 < (int)-2 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.S0 < (int)-2 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = ((0xFFFFFFFC));
                } else {
                    c.V0 = ((0xFFFFFFFC));
                    if (c.S0 != c.V0) {
                        goto L4;
                    }
                    goto L3;
                }
                c.V0 = ((0xFFFFFFFE));
                if (c.S0 == c.V0) {
                    c.V0 = ((0xFFFFFFFF));
                    goto L20;
                }
                c.V0 = ((0xFFFFFFFF));
                if (c.S0 != c.V0) {
                    c.A0 = ((0x80090000));
                    goto L4;
                }
                // For code −1, the routine calls 2147929816 with the header, then 2147878976 with
                // 2. It then returns by layout: 2 for layout 0, 21 for layout 2, and 0xFFFFFFFF
                // for any other layout.
                c.A0 = ((0x80090000));
                c.A0 = (((uint)(int)((short)((8676 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)8164))) + c.A0;
                c.RA = 2147940748;
                Dispatcher.Call(c, m, 2147929816);
                c.A0 = (((uint)(int)((short)((2 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2)));
                c.RA = 2147940756;
                Dispatcher.Call(c, m, 2147878976);
                c.V1 = (uint)(int)(short)m.ReadU16(c.S3);
                if (c.V1 == 0) {
                    c.V0 = (((uint)(int)((short)((2 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2)));
                } else {
                    c.V0 = (((uint)(int)((short)((2 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2)));
                    if (c.V1 == c.V0) {
                        c.V0 = c.S6;
                        goto L2;
                    }
                    c.V0 = c.S6;
                    goto L21;
                }
                c.S6 = (((uint)(int)((short)((2 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2)));
                goto L20;
                L2:
                c.S6 = (((uint)(int)((short)((21 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)21)));
                goto L20;
            }
            // Code −3 calls 2147878976 with 6 and returns 0xFFFFFFFF.
            c.A0 = (((uint)(int)((short)((6 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)6)));
            c.RA = 2147940812;
            Dispatcher.Call(c, m, 2147878976);
            c.V0 = c.S6;
            goto L21;
            // Code −4 calls 2147878976 with 0 and returns 0xFFFFFFFF.
            L3:
            c.A0 = (((uint)(int)((short)((0 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)0)));
            c.RA = 2147940828;
            Dispatcher.Call(c, m, 2147878976);
            c.V0 = c.S6;
            goto L21;
            // Entry-index path. It calls 2147878976 with 1 and sets S1 = −1 as the default choice,
            // which is replaced by S0 only when the chosen entry qualifies.
            L4:
            c.A0 = (((uint)(int)((short)((1 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)1)));
            c.RA = 2147940844;
            Dispatcher.Call(c, m, 2147878976);
            c.V1 = (uint)(int)(short)m.ReadU16(c.S3);
            if (c.V1 == 0) {
                c.S1 = ((0xFFFFFFFF));
            } else {
                c.S1 = ((0xFFFFFFFF));
                c.V0 = (((uint)(int)((short)((2 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2)));
                if (c.V1 == c.V0) {
                    c.A0 = ((0x80090000));
                    goto L6;
                }
                c.A0 = ((0x80090000));
                goto L8;
            }
            // Layout 0 reads the signed byte at S3+2193+4*S0, which is byte 1 of entry S0. Only a
            // zero byte lets L5 copy S0 into S1.
            c.V0 = c.S0 << 2;
            c.V0 = c.V0 + c.S3;
            c.V0 = (uint)(int)(sbyte)m.ReadU8((((uint)(int)((short)((8334 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2193))) + c.V0);
            if (c.V0 != 0) {
                goto L7;
            }
            L5:
            c.S1 = c.S0;
            goto L7;
            // Layout 2 first stores S0 at S3+2354, the field that layout 2 of command 0 copies
            // into the header. A zero byte 1 selects S0. A byte 1 of 2, as in the closing entry,
            // calls 2147929816 and returns 25. Any other value keeps S1 = −1.
            L6:
            c.V0 = c.S0 << 2;
            c.V0 = c.V0 + c.S3;
            m.WriteU16((((uint)(int)((short)((10050 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2354))) + c.S3, (ushort)c.S0);
            c.V0 = (uint)(int)(sbyte)m.ReadU8((((uint)(int)((short)((8334 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2193))) + c.V0);
            if (c.V0 == 0) {
                Irq.Poll(c, m);
                goto L5;
            }
            if (c.V0 != c.V1) {
                c.A0 = ((0x80090000));
                goto L8;
            }
            c.A0 = ((0x80090000));
            c.A0 = (((uint)(int)((short)((8676 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)8164))) + c.A0;
            c.RA = 2147940956;
            Dispatcher.Call(c, m, 2147929816);
            c.S6 = (((uint)(int)((short)((25 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)25)));
            goto L20;
            // All entry-index paths meet here. The routine calls 2147929816 with the header
            // address, then branches on the signed byte at S3+32.
            L7:
            c.A0 = ((0x80090000));
            L8:
            c.A0 = (((uint)(int)((short)((8676 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)8164))) + c.A0;
            c.RA = 2147940976;
            Dispatcher.Call(c, m, 2147929816);
            c.V0 = (uint)(int)(sbyte)m.ReadU8((((uint)(int)((short)((32 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)32))) + c.S3);
            if (c.V0 == 0) {
                c.A0 = (((uint)(int)((short)((1080 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2360))) + c.S3;
            } else {
                c.A0 = (((uint)(int)((short)((1080 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2360))) + c.S3;
                c.A1 = c.S1;
                c.RA = 2147941000;
                Dispatcher.Call(c, m, 2147915228);
                c.V0 = (((uint)(int)((short)((1 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)1)));
                m.WriteU16((((uint)(int)((short)((18 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)18))) + c.S3, (ushort)c.V0);
                c.S6 = (((uint)(int)((short)((10 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)10)));
                goto L20;
            }
            // A zero byte at S3+32 stores S1 at S3+2352, sets the countdown at S3+18 to 12 and
            // returns 11. The countdown then reaches 0 on the twelfth command-1 call after this
            // one.
            c.S6 = (((uint)(int)((short)((11 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)11)));
            c.V0 = (((uint)(int)((short)((12 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)12)));
            m.WriteU16((((uint)(int)((short)((10050 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2352))) + c.S3, (ushort)c.S1);
            m.WriteU16((((uint)(int)((short)((18 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)18))) + c.S3, (ushort)c.V0);
            goto L20;
            // Command 2 starts here. It calls 2147921000 with the stack structure at SP+288 and
            // the signed halfword at S3+48.
            L9:
            c.S0 = c.SP + (uint)(int)288;
            c.A1 = (uint)(int)(short)m.ReadU16((((uint)(int)((short)((48 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)48))) + c.S3);
            c.A0 = c.S0;
            c.RA = 2147941052;
            Dispatcher.Call(c, m, 2147921000);
            // Edits the structure after that call. Byte 28 becomes 1, word 16 becomes FP, and word
            // 12 has bits 21–22 cleared (mask 0xFF9FFFFF) and bit 21 set. For example, 0x00600000
            // becomes 0x00200000.
            c.V1 = ((0xFF9F0000));
            c.V1 = c.V1 | 65535;
            c.A0 = ((0x80090000));
            c.A1 = c.A0 - 1336;
            c.T0 = (((uint)(int)((short)((96 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)96))) << 16;
            m.WriteU8((((uint)(int)((short)((28 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)28))) + c.S0, (byte)c.S5);
            c.V0 = m.ReadU32((((uint)(int)((short)((300 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)300))) + c.SP);
            m.WriteU32((((uint)(int)((short)((304 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)304))) + c.SP, c.FP);
            c.V0 = c.V0 & c.V1;
            c.V1 = (((uint)(int)((short)((32 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)32))) << 16;
            c.V0 = c.V0 | c.V1;
            m.WriteU32((((uint)(int)((short)((300 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)300))) + c.SP, c.V0);
            c.V0 = ((0x80090000));
            // V1 is the layout and V0 is the selected index from 0x80091FEA. Layout 2 goes to L12.
            // Any other nonzero layout goes straight to L16 with A1 still 0x8008FAC8.
            c.V1 = (uint)(int)(short)m.ReadU16(c.S3);
            c.V0 = (uint)(int)(short)m.ReadU16((((uint)(int)((short)((8676 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)8170))) + c.V0);
            if (c.V1 == 0) {
                c.T0 = c.T0 | (((uint)(int)((short)((24672 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)24672)));
            } else {
                c.T0 = c.T0 | (((uint)(int)((short)((24672 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)24672)));
                if (c.V1 == c.S4) {
                    c.V0 = c.V0 << 2;
                    goto L12;
                }
                c.V0 = c.V0 << 2;
                c.A0 = c.FP;
                goto L16;
            }
            // For layout 0, A2 is byte 1 of the selected entry. A value of 0 stays here, 1 goes to
            // L10, and anything else goes to L16 with A1 = 0x8008FAC8.
            c.A0 = c.V0 << 2;
            c.V0 = c.A0 + c.S3;
            c.A2 = (uint)(int)(sbyte)m.ReadU8((((uint)(int)((short)((8333 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2193))) + c.V0);
            if (c.A2 == 0) {
                c.V1 = ((0x801F0000));
            } else {
                c.V1 = ((0x801F0000));
                if (c.A2 == c.S5) {
                    c.V1 = ((0x801F0000));
                    goto L10;
                }
                c.V1 = ((0x801F0000));
                c.A0 = c.FP;
                goto L16;
            }
            // A byte 2 of 1 keeps A1 = 0x801F0000−1280 and T0 = 0x00606060. Any other byte 2 moves
            // A1 to 0x801F0000−671 and sets T0 to 0x000B2460.
            c.V0 = (uint)(int)(sbyte)m.ReadU8((((uint)(int)((short)((8334 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2194))) + c.V0);
            c.V0 = c.V0 ^ 1;
            if (c.V0 == 0) {
                c.A1 = c.V1 - 1280;
            } else {
                c.A1 = c.V1 - 1280;
                c.A1 = c.A1 + 609;
                c.T0 = (((uint)(int)((short)((11 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)11))) << 16;
                c.T0 = c.T0 | (((uint)(int)((short)((9312 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)9312)));
            }
            // A nonzero byte at S3+32 replaces the A1 chosen above with 0x801F0000−1259.
            c.V0 = (uint)(int)(sbyte)m.ReadU8((((uint)(int)((short)((32 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)32))) + c.S3);
            if (c.V0 == 0) {
                c.V0 = ((0x801F0000));
                goto L15;
            }
            c.V0 = ((0x801F0000));
            c.A1 = ((0x801F0000));
            c.A1 = c.A1 - 1259;
            c.A0 = c.FP;
            goto L16;
            // Entry with byte 1 = 1. A byte 2 of 1 gives A1 = 0x801F0000−1302 and leaves T0 alone.
            // Otherwise T0 becomes 0x000B2460 and A1 gets 614 added when byte 3 equals 1, or 631
            // added when it does not.
            L10:
            c.V0 = (uint)(int)(sbyte)m.ReadU8((((uint)(int)((short)((8334 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2194))) + c.V0);
            c.V0 = c.V0 ^ 1;
            if (c.V0 == 0) {
                c.A1 = c.V1 - 1302;
            } else {
                c.A1 = c.V1 - 1302;
                c.T0 = (((uint)(int)((short)((11 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)11))) << 16;
                c.V0 = c.A0 + c.S3;
                c.V0 = (uint)(int)(sbyte)m.ReadU8((((uint)(int)((short)((8335 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2195))) + c.V0);
                if (c.V0 != c.A2) {
                    c.T0 = c.T0 | (((uint)(int)((short)((9312 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)9312)));
                } else {
                    c.T0 = c.T0 | (((uint)(int)((short)((9312 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)9312)));
                    c.A1 = c.A1 + 614;
                    goto L11;
                }
                c.A1 = c.A1 + 631;
            }
            // A nonzero byte at S3+32 replaces A1 with 0x8008FAC8 through L14.
            L11:
            c.V0 = (uint)(int)(sbyte)m.ReadU8((((uint)(int)((short)((32 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)32))) + c.S3);
            if (c.V0 == 0) {
                c.V0 = ((0x80090000));
                goto L15;
            }
            c.V0 = ((0x80090000));
            goto L14;
            // Layout 2 looks at byte 1 of the selected entry. A value of 2, the closing-entry
            // mark, goes to L13. Any other nonzero value calls with A1 = 0x8008FAC8. Zero picks
            // 0x801F0000−1350, or −1259 when the byte at S3+32 is set.
            L12:
            c.V0 = c.V0 + c.S3;
            c.V0 = (uint)(int)(sbyte)m.ReadU8((((uint)(int)((short)((8333 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2193))) + c.V0);
            if (c.V0 != 0) {
                if (c.V0 == c.V1) {
                    c.A0 = c.FP;
                    goto L13;
                }
                c.A0 = c.FP;
                c.A2 = (((uint)(int)((short)((24 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)24)));
                goto L17;
            }
            c.V0 = ((0x801F0000));
            c.V1 = (uint)(int)(sbyte)m.ReadU8((((uint)(int)((short)((32 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)32))) + c.S3);
            if (c.V1 == 0) {
                c.A1 = c.V0 - 1350;
                goto L15;
            }
            c.A1 = c.V0 - 1350;
            c.A1 = ((0x801F0000));
            c.A1 = c.A1 - 1259;
            c.A0 = c.FP;
            goto L16;
            // The closing entry in layout 2 uses 0x801F0000−1327 unless the byte at S3+32 is set,
            // in which case it uses 0x8008FAC8.
            L13:
            c.V0 = ((0x801F0000));
            c.V1 = (uint)(int)(sbyte)m.ReadU8((((uint)(int)((short)((32 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)32))) + c.S3);
            if (c.V1 == 0) {
                c.A1 = c.V0 - 1327;
                goto L15;
            }
            c.A1 = c.V0 - 1327;
            // Shared tail. Each branch above enters at the label after the registers it has
            // already set, so the call gets A0 = FP, the chosen A1, A2 = 24, A3 = 410, 0 in the
            // first stack slot and T0 in the second.
            L14:
            c.A1 = ((0x80090000));
            c.A1 = c.A1 - 1336;
            L15:
            c.A0 = c.FP;
            L16:
            c.A2 = (((uint)(int)((short)((24 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)24)));
            L17:
            c.A3 = (((uint)(int)((short)((410 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)410)));
            m.WriteU32((((uint)(int)((short)((16 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)16))) + c.SP, (((uint)(int)((short)((0 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)0))));
            m.WriteU32((((uint)(int)((short)((20 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)20))) + c.SP, c.T0);
            c.RA = 2147941444;
            Dispatcher.Call(c, m, 2147937800);
            // S4 now holds SP+288 for the rest of the path. The call at 2147998336 gets
            // 0x801C94B4, and afterwards word 20 of the structure is set to 0x020C3060.
            c.S4 = c.SP + (uint)(int)288;
            c.A0 = c.S4;
            c.A1 = ((0x801D0000));
            c.A1 = c.A1 - 27468;
            c.RA = 2147941464;
            Dispatcher.Call(c, m, 2147998336);
            c.V1 = (((uint)0x020C0000));
            c.V1 = c.V1 | 12384;
            c.A0 = c.S4;
            c.V0 = ((0x801F0000));
            // S5 = 0x801F0000−1118 is a base for A1 in later calls: S5 itself here, then S5−71,
            // S5−46 and S5−23.
            c.S5 = c.V0 - 1118;
            c.A1 = c.S5;
            c.A2 = (((uint)(int)((short)((0 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)0)));
            m.WriteU32((((uint)(int)((short)((20 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)20))) + c.S4, c.V1);
            c.RA = 2147941500;
            // Calls 2147921212 with (S4, S5, 0). Its result is subtracted from S7 = 328 to give A2
            // for the next call. For example, a result of 100 gives A2 = 228, with A3 = 124 and 0
            // on the stack.
            Dispatcher.Call(c, m, 2147921212);
            c.A0 = c.S4;
            c.A1 = c.S5;
            c.S7 = (((uint)(int)((short)((328 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)328)));
            c.A2 = c.S7 - c.V0;
            c.A3 = (((uint)(int)((short)((124 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)124)));
            m.WriteU32((((uint)(int)((short)((16 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)16))) + c.SP, (((uint)(int)((short)((0 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)0))));
            c.RA = 2147941528;
            Dispatcher.Call(c, m, 2147921040);
            // After the shared calls, layout 0 continues below, layout 2 goes to L18, and any
            // other layout returns 0xFFFFFFFF.
            c.V1 = (uint)(int)(short)m.ReadU16(c.S3);
            if (c.V1 == 0) {
                c.V0 = (((uint)(int)((short)((2 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2)));
            } else {
                c.V0 = (((uint)(int)((short)((2 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2)));
                if (c.V1 == c.V0) {
                    c.V0 = c.S6;
                    goto L18;
                }
                c.V0 = c.S6;
                goto L21;
            }
            // Re-reads the selected index from header+6 and looks up entry byte 1. T0 is 0 when
            // byte 1 is nonzero. Otherwise T0 is a halfword taken from a 92-byte record chosen by
            // byte 0 of the entry.
            c.V0 = ((0x80090000));
            c.A0 = (((uint)(int)((short)((8676 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)8164))) + c.V0;
            c.V0 = (uint)(int)(short)m.ReadU16((((uint)(int)((short)((6 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)6))) + c.A0);
            c.V1 = c.V0 << 2;
            c.V0 = c.V1 + c.S3;
            c.V0 = (uint)(int)(sbyte)m.ReadU8((((uint)(int)((short)((8333 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2193))) + c.V0);
            if (c.V0 != 0) {
                c.T0 = (((uint)(int)((short)((0 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)0)));
            } else {
                c.T0 = (((uint)(int)((short)((0 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)0)));
                c.V0 = c.V1 + c.S3;
                c.V1 = (uint)(int)(sbyte)m.ReadU8((((uint)(int)((short)((8332 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2192))) + c.V0);
                // These steps multiply byte 0 (v) by 92: 2v+v = 3v, ×8 = 24v, −v = 23v, ×4 = 92v.
                // For example, v = 2 reads the halfword at S3+184+4882 = S3+5066.
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.S3 + c.V0;
                c.T0 = (uint)(int)(short)m.ReadU16((((uint)(int)((short)((4882 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)4882))) + c.V0);
            }
            // Scales header halfword 36 by 128 and divides it by header halfword 20. For example,
            // 3×128 = 384 and 384/4 = 96. A zero divisor skips the divide, so LO keeps its
            // previous value. The INT_MIN by −1 case is set by hand because C# would throw on it.
            c.V0 = (uint)(int)(short)m.ReadU16((((uint)(int)((short)((36 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)36))) + c.A0);
            c.V1 = (uint)(int)(short)m.ReadU16((((uint)(int)((short)((20 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)20))) + c.A0);
            c.V0 = c.V0 << 7;
            if (c.V1 != 0) {
                if (c.V0 == 2147483648 && c.V1 == 4294967295) {
                    c.LO = 0x80000000;
                    c.HI = (uint)0;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V0 = c.LO;
            c.A0 = c.S3 + (uint)(int)2356;
            c.A1 = c.FP;
            c.A2 = (((uint)(int)((short)((176 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)176)));
            c.S1 = (((uint)(int)((short)((1 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)1))) << 15;
            c.S1 = c.S3 + c.S1;
            m.WriteU32((((uint)(int)((short)((20 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)20))) + c.SP, c.T0);
            m.WriteU32((((uint)(int)((short)((16 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)16))) + c.SP, c.V0);
            c.V0 = m.ReadU32((((uint)(int)((short)((9892 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)9892))) + c.S1);
            c.A3 = (((uint)(int)((short)((450 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)450)));
            // Adding 127 and shifting right by 7 divides the word at S3+42660 by 128, rounding up.
            // For example, 256 gives 2, and both 257 and 300 give 3. The shift is logical because
            // the value is unsigned.
            c.V0 = c.V0 + (uint)(int)127;
            c.V0 = c.V0 >> 7;
            m.WriteU32((((uint)(int)((short)((24 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)24))) + c.SP, c.V0);
            c.RA = 2147941712;
            // Calls 2147920488 with (S3+2356, FP, 176, 450). The stack slots hold the quotient, T0
            // and the rounded value.
            Dispatcher.Call(c, m, 2147920488);
            c.A0 = c.S4;
            c.A1 = ((0x801D0000));
            c.A1 = c.A1 - 27436;
            c.RA = 2147941728;
            // A second call at 2147998336 with 0x801C94D4, after which word 20 of the structure is
            // set to 0x024A4136.
            Dispatcher.Call(c, m, 2147998336);
            c.V0 = (((uint)0x024A0000));
            c.V0 = c.V0 | 16694;
            c.A0 = c.SP + (uint)(int)32;
            c.S2 = (((uint)(int)((short)((1080 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2360))) + c.S3;
            m.WriteU32((((uint)(int)((short)((20 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)20))) + c.S4, c.V0);
            // S2 is reused here as S3+2360. The call at 2148060980 fills the buffer at SP+32 using
            // S5−71 and the count byte at S3+2872.
            c.A2 = (uint)(int)(sbyte)m.ReadU8((((uint)(int)((short)((488 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)512))) + c.S2);
            c.A1 = c.S5 - 71;
            c.RA = 2147941760;
            Dispatcher.Call(c, m, 2148060980);
            c.A0 = c.S4;
            c.A1 = c.SP + (uint)(int)32;
            c.A2 = (((uint)(int)((short)((1 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)1)));
            c.RA = 2147941776;
            Dispatcher.Call(c, m, 2147921212);
            c.A0 = c.S4;
            c.A1 = c.SP + (uint)(int)32;
            c.A2 = c.S7 - c.V0;
            c.A3 = (((uint)(int)((short)((420 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)420)));
            c.S0 = (((uint)(int)((short)((1 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)1)));
            m.WriteU32((((uint)(int)((short)((16 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)16))) + c.SP, c.S0);
            c.RA = 2147941804;
            Dispatcher.Call(c, m, 2147921040);
            c.A0 = (((uint)(int)((short)((10060 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2876))) + c.S3;
            c.RA = 2147941812;
            // The result of the call on S3+2876 becomes A2 for the next buffer fill, with S5−46
            // and the halfword at S3+2874 as A3.
            Dispatcher.Call(c, m, 2147913640);
            c.A0 = c.SP + (uint)(int)32;
            c.A1 = c.S5 - 46;
            c.A3 = (uint)(int)(short)m.ReadU16((((uint)(int)((short)((8306 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)514))) + c.S2);
            c.A2 = c.V0;
            c.RA = 2147941832;
            Dispatcher.Call(c, m, 2148060980);
            c.A0 = c.S4;
            c.A1 = c.SP + (uint)(int)32;
            c.A2 = c.S0;
            c.RA = 2147941848;
            Dispatcher.Call(c, m, 2147921212);
            c.A0 = c.S4;
            c.A1 = c.SP + (uint)(int)32;
            c.S2 = c.V0;
            c.A2 = c.S7 - c.S2;
            c.A3 = (((uint)(int)((short)((436 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)436)));
            m.WriteU32((((uint)(int)((short)((16 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)16))) + c.SP, c.S0);
            c.RA = 2147941876;
            Dispatcher.Call(c, m, 2147921040);
            c.A0 = c.SP + (uint)(int)32;
            c.A2 = m.ReadU32((((uint)(int)((short)((9892 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)9892))) + c.S1);
            c.A1 = c.S5 - 23;
            c.A2 = c.A2 + (uint)(int)127;
            c.A2 = c.A2 >> 7;
            c.RA = 2147941900;
            Dispatcher.Call(c, m, 2148060980);
            c.A0 = c.S4;
            c.A1 = c.SP + (uint)(int)32;
            c.A2 = c.S0;
            c.RA = 2147941916;
            Dispatcher.Call(c, m, 2147921212);
            c.A0 = c.S4;
            c.A1 = c.SP + (uint)(int)32;
            // A2 = 328 − third result − second result − 8. For example, 40 and 30 give 250. The
            // final call at L19 uses A3 = 436, the same as the second line.
            c.V0 = c.S7 - c.V0;
            c.V0 = c.V0 - c.S2;
            c.A2 = c.V0 - 8;
            goto L19;
            // Layout 2 computes T0 and the quotient the same way as layout 0. It passes T0 in both
            // the second and third stack slots of 2147920488, instead of the rounded word, and
            // makes only two buffer fills, so the last placement is just 328 minus the second
            // result.
            L18:
            c.V0 = ((0x80090000));
            c.A0 = (((uint)(int)((short)((8676 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)8164))) + c.V0;
            c.V0 = (uint)(int)(short)m.ReadU16((((uint)(int)((short)((6 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)6))) + c.A0);
            c.V1 = c.V0 << 2;
            c.V0 = c.V1 + c.S3;
            c.V0 = (uint)(int)(sbyte)m.ReadU8((((uint)(int)((short)((8333 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2193))) + c.V0);
            if (c.V0 != 0) {
                c.T0 = (((uint)(int)((short)((0 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)0)));
            } else {
                c.T0 = (((uint)(int)((short)((0 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)0)));
                c.V0 = c.V1 + c.S3;
                c.V1 = (uint)(int)(sbyte)m.ReadU8((((uint)(int)((short)((8332 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2192))) + c.V0);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.S3 + c.V0;
                c.T0 = (uint)(int)(short)m.ReadU16((((uint)(int)((short)((4882 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)4882))) + c.V0);
            }
            c.V1 = (uint)(int)(short)m.ReadU16((((uint)(int)((short)((36 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)36))) + c.A0);
            c.V0 = (uint)(int)(short)m.ReadU16((((uint)(int)((short)((20 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)20))) + c.A0);
            c.V1 = c.V1 << 7;
            if (c.V0 != 0) {
                if (c.V1 == 2147483648 && c.V0 == 4294967295) {
                    c.LO = 0x80000000;
                    c.HI = (uint)0;
                } else {
                    c.LO = (uint)((int)c.V1 / (int)c.V0);
                    c.HI = (uint)((int)c.V1 % (int)c.V0);
                }
            }
            c.V1 = c.LO;
            c.A0 = c.S3 + (uint)(int)2356;
            c.A1 = c.FP;
            c.A2 = (((uint)(int)((short)((176 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)176)));
            c.A3 = (((uint)(int)((short)((450 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)450)));
            m.WriteU32((((uint)(int)((short)((20 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)20))) + c.SP, c.T0);
            m.WriteU32((((uint)(int)((short)((24 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)24))) + c.SP, c.T0);
            m.WriteU32((((uint)(int)((short)((16 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)16))) + c.SP, c.V1);
            c.RA = 2147942072;
            Dispatcher.Call(c, m, 2147920488);
            c.A0 = c.S4;
            c.A1 = ((0x801D0000));
            c.A1 = c.A1 - 27436;
            c.RA = 2147942088;
            Dispatcher.Call(c, m, 2147998336);
            c.V0 = (((uint)0x024A0000));
            c.V0 = c.V0 | 16694;
            c.A0 = c.SP + (uint)(int)32;
            c.S1 = (((uint)(int)((short)((1080 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2360))) + c.S3;
            m.WriteU32((((uint)(int)((short)((20 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)20))) + c.S4, c.V0);
            c.A2 = (uint)(int)(sbyte)m.ReadU8((((uint)(int)((short)((488 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)512))) + c.S1);
            c.A1 = c.S5 - 71;
            c.RA = 2147942120;
            Dispatcher.Call(c, m, 2148060980);
            c.A0 = c.S4;
            c.A1 = c.SP + (uint)(int)32;
            c.A2 = (((uint)(int)((short)((1 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)1)));
            c.RA = 2147942136;
            Dispatcher.Call(c, m, 2147921212);
            c.A0 = c.S4;
            c.A1 = c.SP + (uint)(int)32;
            c.A2 = c.S7 - c.V0;
            c.A3 = (((uint)(int)((short)((420 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)420)));
            c.S0 = (((uint)(int)((short)((1 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)1)));
            m.WriteU32((((uint)(int)((short)((16 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)16))) + c.SP, c.S0);
            c.RA = 2147942164;
            Dispatcher.Call(c, m, 2147921040);
            c.A0 = (((uint)(int)((short)((10060 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)2876))) + c.S3;
            c.RA = 2147942172;
            Dispatcher.Call(c, m, 2147913640);
            c.A0 = c.SP + (uint)(int)32;
            c.A1 = c.S5 - 46;
            c.A3 = (uint)(int)(short)m.ReadU16((((uint)(int)((short)((8306 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)514))) + c.S1);
            c.A2 = c.V0;
            c.RA = 2147942192;
            Dispatcher.Call(c, m, 2148060980);
            c.A0 = c.S4;
            c.A1 = c.SP + (uint)(int)32;
            c.A2 = c.S0;
            c.RA = 2147942208;
            Dispatcher.Call(c, m, 2147921212);
            c.A0 = c.S4;
            c.A1 = c.SP + (uint)(int)32;
            c.A2 = c.S7 - c.V0;
            // Shared final call with A3 = 436 and 1 on the stack. Both layouts arrive here with A2
            // already computed.
            L19:
            c.A3 = (uint)(int)(short)436;
            m.WriteU32((((uint)(int)((short)((16 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)16))) + c.SP, c.S0);
            c.RA = 2147942232;
            Dispatcher.Call(c, m, 2147921040);
            // Paths that set S6 join here, so V0 returns S6: 0xFFFFFFFF by default, or 2, 3, 10,
            // 11, 21 or 25 from command 1.
            L20:
            c.V0 = c.S6;
            // Paths that already put their result in V0 join here. The saved registers are
            // reloaded from the frame and the 360 bytes are released before returning.
            L21:
            c.RA = m.ReadU32((((uint)(int)((short)((356 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)356))) + c.SP);
            c.FP = m.ReadU32((((uint)(int)((short)((352 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)352))) + c.SP);
            c.S7 = m.ReadU32((((uint)(int)((short)((348 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)348))) + c.SP);
            c.S6 = m.ReadU32((((uint)(int)((short)((344 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)344))) + c.SP);
            c.S5 = m.ReadU32((((uint)(int)((short)((340 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)340))) + c.SP);
            c.S4 = m.ReadU32((((uint)(int)((short)((336 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)336))) + c.SP);
            c.S3 = m.ReadU32((((uint)(int)((short)((332 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)332))) + c.SP);
            c.S2 = m.ReadU32((((uint)(int)((short)((328 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)328))) + c.SP);
            c.S1 = m.ReadU32((((uint)(int)((short)((324 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)324))) + c.SP);
            c.S0 = m.ReadU32((((uint)(int)((short)((320 & 0x8000) != 0 ? 0xFFFF : 0x0000) | (short)320))) + c.SP);
            c.SP = c.SP + (uint)(int)360;
            return;
    }
}
