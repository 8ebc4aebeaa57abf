/*
 * Builds and searches lists of 40-byte records reached through a table whose address func_80038DA0
 * stores in a fixed global word, and also holds small helpers over an object passed in A0.
 * func_80038DA0 turns the table's list offsets into addresses, negates a positive header so that
 * this happens once, and fills fields of each record by way of calls on a running value.
 * func_80039040 reads the same global and the absolute list entries; it clamps and wraps a scaled
 * input against a total, finds the first record whose word +20 reaches it, and returns pairs from
 * two calls. func_800392AC also reads the table, so func_80038DA0 must run on a table before
 * either of the other two uses it. The remaining methods read and write fields at fixed offsets of
 * the A0 object, chaining calls whose results come back in V0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;

namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Takes a table pointer in A0 and keeps it in a fixed global word. For seven list indices
        /// read from a fixed byte table, it fills the derived fields of every record in the
        /// matching list, and its one exit returns 1 in V0. The saved registers occupy frame slots
        /// 88..124, so the scratch slots used below must stay under 88.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80038DA0(CpuContext c, IMemory m) {
            c.SP = c.SP - 128u;
            // S7 keeps this base for the whole call. Base minus 27392 plus 46388 is base plus
            // 18996, the same block that the later calls read at +16 and +88, so its word +16
            // points at the total read into S6.
            c.V0 = 2148204544u;
            m.WriteU32(c.SP + 116, c.S7);
            c.S7 = c.V0;
            c.V0 = c.S7 - 27392;
            c.V1 = 46388u;
            c.V0 = c.V0 + c.V1;
            m.WriteU32(c.SP + 124, c.RA);
            m.WriteU32(c.SP + 120, c.FP);
            m.WriteU32(c.SP + 112, c.S6);
            m.WriteU32(c.SP + 108, c.S5);
            m.WriteU32(c.SP + 104, c.S4);
            m.WriteU32(c.SP + 100, c.S3);
            m.WriteU32(c.SP + 96, c.S2);
            m.WriteU32(c.SP + 92, c.S1);
            m.WriteU32(c.SP + 88, c.S0);
            c.V1 = m.ReadU32(c.V0 + 16);
            c.S3 = 0;
            c.S6 = m.ReadU32(c.V1);
            c.T0 = 2149384192u;
            // Every later read of the table goes back through this global word, as do
            // func_80039040 and func_800392AC, so it is stored before the loop.
            m.WriteU32(c.T0 - 31384u, c.A0);
            // FP becomes half of S6 rounded toward zero: adding the sign bit first makes -5 give
            // -2 rather than -3, while 5 gives 2.
            c.V0 = c.S6 >> 31;
            c.V0 = c.S6 + c.V0;
            c.FP = (uint)(((int)(c.V0)) >> (int)1u);
            while (true) {
                // Runs for S3 = 0 to 6; each pass takes the list index S2 from the byte table and
                // works on table word +8 + 4*S2.
                c.V0 = ((int)(c.S3) < (int)(7)) ? 1u : 0u;
                if (c.V0 == 0) {
                    c.T0 = 2147745792u;
                    break;
                }
                c.T0 = 2147745792u;
                c.T0 = c.T0 + 28152;
                c.V0 = c.S3 + c.T0;
                c.T0 = 2149384192u;
                c.S2 = (uint)m.ReadU8(c.V0 + 0);
                c.V1 = m.ReadU32(c.T0 - 31384u);
                c.A2 = (uint)((int)c.S2 << (int)2u);
                c.A0 = c.V1 + c.A2;
                c.S1 = m.ReadU32(c.A0 + 8);
                // A zero entry is skipped with no call made for that index.
                if (c.S1 != 0) {
                    c.V0 = m.ReadU32(c.V1 + 0);
                    // While header word +0 is positive, the entry holds an offset from the table
                    // start and is rewritten as an address: a table at 1000 with entry 200 gets
                    // 1200. A zero or negative header leaves the entry as it is.
                    if ((int)c.V0 <= 0) {
                        c.V0 = c.V1 + c.S1;
                    }
                    else {
                        c.V0 = c.V1 + c.S1;
                        m.WriteU32(c.A0 + 8, c.V0);
                    }
                    c.T0 = 2148204544u;
                    c.T0 = c.T0 + 18996;
                    c.A1 = c.T0 + 88;
                    c.T0 = 2149384192u;
                    c.S1 = 0u;
                    c.V0 = m.ReadU32(c.T0 - 31384u);
                    c.T0 = 2148204544u;
                    c.T0 = c.T0 + 18996;
                    c.V0 = c.V0 + c.A2;
                    c.V0 = m.ReadU32(c.V0 + 8);
                    c.A0 = m.ReadU32(c.T0 + 16);
                    // The list begins with its record count, read into S5, and the records follow
                    // at S4.
                    c.S5 = m.ReadU32(c.V0 + 0);
                    c.S4 = c.V0 + 4;
                    c.RA = 2147716740u;
                    // The result of the call on block word +16 and block+88 becomes the running
                    // value at SP+56, which the per-record calls below take and, outside list 4,
                    // overwrite.
                    Dispatcher.Call(c, m, 2147648136u); c.S0 = c.S4;
                    m.WriteU32(c.SP + 56, c.V0);
                    while (true) {
                        c.V0 = ((int)(c.S1) < (int)(c.S5)) ? 1u : 0u;
                        if (c.V0 == 0) {
                            c.T0 = 4u;
                            break;
                        }
                        c.T0 = 4u;
                        c.V0 = m.ReadU32(c.S0 + 4);
                        // SP+40..48 form a three-word argument: record word +4 times 16, zero, and
                        // record word +8 times 16, so 3 and 5 give 48, 0 and 80.
                        m.WriteU32(c.SP + 44, 0u);
                        c.V0 = (uint)((int)c.V0 << (int)4u);
                        m.WriteU32(c.SP + 40, c.V0);
                        c.V0 = m.ReadU32(c.S0 + 8);
                        c.V0 = (uint)((int)c.V0 << (int)4u);
                        // List 4 passes the running value's address and SP+60 to one call. Other
                        // lists replace the running value with a call result: the first record
                        // uses a call on the three-word argument, and each later one uses a call
                        // given the first record, the record index and the list index.
                        if (c.S2 == c.T0) {
                            m.WriteU32(c.SP + 48, c.V0);
                            c.A0 = c.SP + 56;
                            c.A1 = m.ReadU32(c.S0 + 4);
                            c.A2 = m.ReadU32(c.S0 + 8);
                            c.A3 = c.SP + 60;
                            c.RA = 2147716872u;
                            Dispatcher.Call(c, m, 2147716232u); 
                        }
                        else {
                            m.WriteU32(c.SP + 48, c.V0);
                            c.A0 = c.S4;
                            if (c.S1 != 0) {
                                c.A1 = c.S1;
                                c.A2 = m.ReadU32(c.SP + 56);
                                c.A3 = c.S2;
                                c.RA = 2147716844u;
                                Dispatcher.Call(c, m, 2147714804u); m.WriteU32(c.SP + 56, c.V0);
                            }
                            else {
                                c.A0 = c.S4;
                                c.A0 = c.S7 - 27392;
                                c.A1 = m.ReadU32(c.SP + 56);
                                c.A2 = c.SP + 40;
                                c.RA = 2147716820u;
                                Dispatcher.Call(c, m, 2147649500u); m.WriteU32(c.SP + 56, c.V0);
                            }
                        }
                        c.A0 = c.S7 - 27392;
                        c.A1 = m.ReadU32(c.SP + 56);
                        c.V0 = (uint)m.ReadU16(c.SP + 56);
                        c.A2 = c.SP + 40;
                        // The low 16 bits of the running value go into record halfword +16. A call
                        // on that value and the three-word argument then fills record word +20,
                        // which func_80039040 later searches.
                        m.WriteU16(c.S0 + 16, (ushort)c.V0);
                        c.RA = 2147716896u;
                        Dispatcher.Call(c, m, 2147650668u); m.WriteU32(c.S0 + 20, c.V0);
                        c.V0 = 5u;
                        // Words +12, +28, +32 and bytes +18 and +19 are cleared first, so they
                        // stay zero for list 5 and whenever the call below returns zero.
                        m.WriteU32(c.S0 + 12, 0u);
                        m.WriteU32(c.S0 + 28, 0u);
                        m.WriteU32(c.S0 + 32, 0u);
                        m.WriteU8(c.S0 + 18, (byte)0u);
                        if (c.S2 == c.V0) {
                            m.WriteU8(c.S0 + 19, (byte)0u);
                        }
                        else {
                            m.WriteU8(c.S0 + 19, (byte)0u);
                            c.V0 = c.SP + 80;
                            // The call gets four output addresses in A0..A3 (SP+64..76) and six
                            // stack arguments at SP+16..36: the addresses SP+80 and SP+84, record
                            // words +4, +8 and +36, and the running value.
                            m.WriteU32(c.SP + 16, c.V0);
                            c.V0 = c.SP + 84;
                            m.WriteU32(c.SP + 20, c.V0);
                            c.V0 = m.ReadU32(c.S0 + 4);
                            c.A0 = c.SP + 64;
                            m.WriteU32(c.SP + 24, c.V0);
                            c.V0 = m.ReadU32(c.S0 + 8);
                            c.A1 = c.SP + 68;
                            m.WriteU32(c.SP + 28, c.V0);
                            c.V0 = m.ReadU32(c.S0 + 36);
                            c.A2 = c.SP + 72;
                            m.WriteU32(c.SP + 32, c.V0);
                            c.V0 = m.ReadU32(c.SP + 56);
                            c.A3 = c.SP + 76;
                            m.WriteU32(c.SP + 36, c.V0);
                            c.RA = 2147716996u;
                            Dispatcher.Call(c, m, 2147715552u); 
                            if (c.V0 == 0) {
                                c.T0 = 4u;
                                goto L1;
                            }
                            c.T0 = 4u;
                            // Only on a nonzero result are the outputs copied into the record;
                            // SP+84 is not copied.
                            c.V0 = (uint)m.ReadU8(c.SP + 76);
                            c.V1 = m.ReadU32(c.SP + 64);
                            c.A0 = m.ReadU32(c.SP + 68);
                            c.A1 = m.ReadU32(c.SP + 72);
                            m.WriteU8(c.S0 + 18, (byte)c.V0);
                            c.V0 = (uint)m.ReadU8(c.SP + 80);
                            m.WriteU32(c.S0 + 12, c.V1);
                            m.WriteU32(c.S0 + 28, c.A0);
                            m.WriteU32(c.S0 + 32, c.A1);
                            m.WriteU8(c.S0 + 19, (byte)c.V0);
                        }
                        c.T0 = 4u;
                        L1:
                        if (c.S2 == c.T0) {
                            c.V1 = m.ReadU32(c.S0 + 20);
                            c.V0 = ((int)(c.V1) < (int)(c.FP)) ? 1u : 0u;
                            if (c.V0 == 0) {
                                c.V0 = c.V1 + c.S6;
                            }
                            else {
                                c.V0 = c.V1 + c.S6;
                                m.WriteU32(c.S0 + 20, c.V0);
                            }
                        }
                        // Records are 40 bytes apart, the same stride that func_80039040 assumes
                        // in its address arithmetic.
                        c.S0 = c.S0 + 40;
                        c.S1 = c.S1 + 1;
                        Irq.Poll(c, m);
                    }
                }
                c.S3 = c.S3 + 1;
                Irq.Poll(c, m);
            }
            c.V0 = 2149384192u;
            c.V1 = m.ReadU32(c.V0 - 31384u);
            c.V0 = m.ReadU32(c.V1 + 0);
            // A positive header is negated here, which stops a repeat call from adding the base to
            // the entries again; a zero or negative header is left unchanged.
            if ((int)c.V0 <= 0) {
                c.V0 = 0u - c.V0;
            }
            else {
                c.V0 = 0u - c.V0;
                m.WriteU32(c.V1 + 0, c.V0);
            }
            c.RA = m.ReadU32(c.SP + 124);
            c.FP = m.ReadU32(c.SP + 120);
            c.S7 = m.ReadU32(c.SP + 116);
            c.S6 = m.ReadU32(c.SP + 112);
            c.S5 = m.ReadU32(c.SP + 108);
            c.S4 = m.ReadU32(c.SP + 104);
            c.S3 = m.ReadU32(c.SP + 100);
            c.S2 = m.ReadU32(c.SP + 96);
            c.S1 = m.ReadU32(c.SP + 92);
            c.S0 = m.ReadU32(c.SP + 88);
            c.V0 = 1u;
            c.SP = c.SP + 128;
        }
        /// <summary>
        /// Looks up a position in the list chosen by a call with argument 6 and writes results
        /// through five pointers: A0, A1, A2, A3 and the fifth argument at SP+96. The input is the
        /// sixth argument at SP+100, returned in V0 on success, while a lookup result of -1 returns
        /// 0 and writes nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80039040(CpuContext c, IMemory m) {
            c.SP = c.SP - 80u;
            m.WriteU32(c.SP + 68, c.S7);
            c.S7 = c.A0;
            m.WriteU32(c.SP + 72, c.FP);
            c.FP = c.A1;
            c.V0 = 2148204544u;
            m.WriteU32(c.SP + 48, c.S2);
            c.S2 = c.V0 - 27392;
            c.V0 = 46388u;
            m.WriteU32(c.SP + 60, c.S5);
            c.S5 = c.S2 + c.V0;
            m.WriteU32(c.SP + 76, c.RA);
            m.WriteU32(c.SP + 64, c.S6);
            m.WriteU32(c.SP + 56, c.S4);
            m.WriteU32(c.SP + 52, c.S3);
            m.WriteU32(c.SP + 44, c.S1);
            m.WriteU32(c.SP + 40, c.S0);
            // A2 and A3 go to the caller's argument slots because these registers are reused
            // before the results are written back at the end.
            m.WriteU32(c.SP + 88, c.A2);
            m.WriteU32(c.SP + 92, c.A3);
            c.V0 = m.ReadU32(c.S5 + 16);
            c.S6 = m.ReadU32(c.SP + 100);
            // S1 is the same total that func_80038DA0 halves, read through block word +16.
            c.S1 = m.ReadU32(c.V0 + 0);
            c.A0 = 6u;
            c.RA = 2147717280u;
            Dispatcher.Call(c, m, 2147703008u); c.S4 = c.V0;
            c.V0 = 4294967295u;
            if (c.S4 != c.V0) {
                // S0 is the sixth argument times 65536, so 3 becomes 196608.
                c.S0 = (uint)((int)c.S6 << (int)16u);
            }
            else {
                c.S0 = (uint)((int)c.S6 << (int)16u);
                c.V0 = 0u;
                goto L7;
            }
            c.V0 = 2149384192u;
            c.V0 = m.ReadU32(c.V0 - 31384u);
            c.V1 = (uint)((int)c.S4 << (int)2u);
            c.V0 = c.V0 + c.V1;
            // The list pointer is the absolute entry left by func_80038DA0. S2 gets the record
            // count and S3 the first record.
            c.V0 = m.ReadU32(c.V0 + 8);
            c.A0 = (uint)m.ReadU8(c.S2 + 23856);
            c.S2 = m.ReadU32(c.V0 + 0);
            c.S3 = c.V0 + 4;
            c.RA = 2147717340u;
            Dispatcher.Call(c, m, 2147880596u); 
            c.V0 = (uint)m.ReadU16(c.V0 + 8);
            // Bit value 32 of halfword +8 in the structure returned by the call picks which bounds
            // clamp S0 before it is wrapped.
            c.V0 = (uint)((int)c.V0 & 32u);
            if (c.V0 == 0) {
                c.V0 = (uint)((int)c.S2 << (int)2u);
            }
            else {
                // With the bit set, the lower bound is the last record's word +20 minus the total;
                // S2*40 - 20 past S3 reaches word +20 of record S2-1. The upper bound is element
                // n-1 of the word array at block+40, where n is block word +36, minus 1310720; the
                // constant below is -1310720 as a signed word.
                c.V0 = (uint)((int)c.S2 << (int)2u);
                c.V0 = c.V0 + c.S2;
                c.V0 = (uint)((int)c.V0 << (int)3u);
                c.V0 = c.V0 + c.S3;
                c.V0 = m.ReadU32(c.V0 - 20);
                c.V1 = c.V0 - c.S1;
                c.V0 = ((int)(c.S0) < (int)(c.V1)) ? 1u : 0u;
                if (c.V0 != 0) {
                    c.S0 = c.V1;
                }
                c.V0 = m.ReadU32(c.S5 + 36);
                c.V0 = c.V0 - 1u;
                c.V0 = (uint)((int)c.V0 << (int)2u);
                c.V0 = c.S5 + c.V0;
                c.V1 = m.ReadU32(c.V0 + 40);
                c.V0 = 4293656576u;
                c.V1 = c.V1 + c.V0;
                goto L1;
            }
            // With the bit clear, S0 is clamped to the range from 1310720 minus the total up to
            // the total minus 1310720, so a total of 2000000 gives -689280..689280. When the lower
            // clamp applies, the upper check is skipped.
            c.V0 = 4293656576u;
            c.V1 = c.S1 + c.V0;
            c.A0 = 0u - c.V1;
            c.V0 = ((int)(c.S0) < (int)(c.A0)) ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = ((int)(c.V1) < (int)(c.S0)) ? 1u : 0u;
                goto L2;
            }
            c.V0 = ((int)(c.V1) < (int)(c.S0)) ? 1u : 0u;
            c.S0 = c.A0;
            goto L3;
            L0:
            c.S5 = (uint)(short)m.ReadU16(c.A0 + 16);
            c.S1 = c.V1;
            goto L6;
            L1:
            c.V0 = ((int)(c.V1) < (int)(c.S0)) ? 1u : 0u;
            L2:
            if (c.V0 != 0) {
                c.S0 = c.V1;
            }
            L3:
            if ((int)c.S0 >= 0) {
                c.V0 = ((int)(c.S0) < (int)(c.S1)) ? 1u : 0u;
                goto L5;
            }
            c.V0 = ((int)(c.S0) < (int)(c.S1)) ? 1u : 0u;
            c.S0 = c.S0 + c.S1;
            while ((int)c.S0 < 0) {
                c.S0 = c.S0 + c.S1;
                Irq.Poll(c, m);
            }
            c.S0 = c.S0 + c.S1;
            c.S0 = c.S0 - c.S1;
            c.V0 = ((int)(c.S0) < (int)(c.S1)) ? 1u : 0u;
            goto L5;
            L4:
            c.V0 = ((int)(c.S0) < (int)(c.S1)) ? 1u : 0u;
            L5:
            if (c.V0 == 0) {
                c.S0 = c.S0 - c.S1;
                Irq.Poll(c, m);
                goto L4;
            }
            c.S0 = c.S0 - c.S1;
            c.S0 = c.S0 + c.S1;
            c.V0 = (uint)((int)c.S2 << (int)2u);
            c.V0 = c.V0 + c.S2;
            c.V0 = (uint)((int)c.V0 << (int)3u);
            c.V0 = c.V0 + c.S3;
            // The defaults come from the last record: its halfword +16, sign-extended, and index
            // S2-1. They are used when no record's word +20 reaches S0.
            c.S5 = (uint)(short)m.ReadU16(c.V0 - 24);
            c.S1 = c.S2 - 1;
            if ((int)c.S2 <= 0) {
                c.V1 = 0u;
            }
            else {
                c.V1 = 0u;
                c.A0 = c.S3;
                // Scans from the first record for the first one whose word +20 is at least S0, and
                // L0 then takes its halfword +16 and its index. With words +20 of 100, 400 and 900
                // and S0 = 300, index 1 is chosen.
                while (true) {
                    c.V0 = m.ReadU32(c.A0 + 20);
                    c.V0 = ((int)(c.V0) < (int)(c.S0)) ? 1u : 0u;
                    if (c.V0 == 0) {
                        Irq.Poll(c, m);
                        goto L0;
                    }
                    c.V1 = c.V1 + 1;
                    c.V0 = ((int)(c.V1) < (int)(c.S2)) ? 1u : 0u;
                    if (c.V0 == 0) {
                        break;
                    }
                    c.A0 = c.A0 + 40;
                    Irq.Poll(c, m);
                }
                c.A0 = c.A0 + 40;
            }
            L6:
            c.A0 = c.S4;
            c.A1 = c.S1;
            c.A2 = c.S0;
            c.A3 = c.SP + 24;
            c.V0 = c.SP + 28;
            m.WriteU32(c.SP + 16, c.V0);
            c.RA = 2147717644u;
            // The same call is made at S0 and at S0 + 655360 (10 times 65536), with outputs at
            // SP+24/28 and SP+32/36.
            Dispatcher.Call(c, m, 2147704168u); 
            c.A0 = c.S4;
            c.A1 = c.S1;
            c.A2 = 655360u;
            c.A2 = c.S0 + c.A2;
            c.A3 = c.SP + 32;
            c.V0 = c.SP + 36;
            m.WriteU32(c.SP + 16, c.V0);
            c.RA = 2147717676u;
            Dispatcher.Call(c, m, 2147704168u); 
            // A0 receives the chosen halfword value, A1 and A2 the first pair, and A3 and the
            // fifth pointer the second pair minus the first.
            m.WriteU32(c.S7 + 0, c.S5);
            c.V0 = m.ReadU32(c.SP + 24);
            m.WriteU32(c.FP + 0, c.V0);
            c.V0 = m.ReadU32(c.SP + 28);
            c.T0 = m.ReadU32(c.SP + 88);
            m.WriteU32(c.T0 + 0, c.V0);
            c.V0 = m.ReadU32(c.SP + 32);
            c.V1 = m.ReadU32(c.SP + 24);
            c.T0 = m.ReadU32(c.SP + 92);
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.T0 + 0, c.V0);
            c.A0 = m.ReadU32(c.SP + 36);
            c.V1 = m.ReadU32(c.SP + 28);
            c.A0 = c.A0 - c.V1;
            c.V1 = m.ReadU32(c.SP + 96);
            c.V0 = c.S6;
            m.WriteU32(c.V1 + 0, c.A0);
            L7:
            c.RA = m.ReadU32(c.SP + 76);
            c.FP = m.ReadU32(c.SP + 72);
            c.S7 = m.ReadU32(c.SP + 68);
            c.S6 = m.ReadU32(c.SP + 64);
            c.S5 = m.ReadU32(c.SP + 60);
            c.S4 = m.ReadU32(c.SP + 56);
            c.S3 = m.ReadU32(c.SP + 52);
            c.S2 = m.ReadU32(c.SP + 48);
            c.S1 = m.ReadU32(c.SP + 44);
            c.S0 = m.ReadU32(c.SP + 40);
            c.SP = c.SP + 80;
        }
        /// <summary>
        /// Returns 0 when table word +24 is zero and otherwise 8 minus A0, so A0 = 3 gives 5 and A0
        /// = 10 gives -2 as a signed word. The table is read through the global that func_80038DA0
        /// sets.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800392AC(CpuContext c, IMemory m) {
            c.V0 = 2149384192u;
            c.V0 = m.ReadU32(c.V0 - 31384u);
            c.V0 = m.ReadU32(c.V0 + 24);
            if (c.V0 == 0) {
                c.V0 = 8u;
            }
            else {
                c.V0 = 8u;
                c.V0 = c.V0 - c.A0;
                return;
            }
            c.V0 = 0;
        }
        /// <summary>
        /// Takes the magnitude of A0, subtracts 34133 with a floor of zero, passes that with 30 to
        /// the call, and returns the result plus 4096, capped at 4608.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800392D8(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            if ((int)c.A0 >= 0) {
                m.WriteU32(c.SP + 16, c.RA);
            }
            else {
                m.WriteU32(c.SP + 16, c.RA);
                c.A0 = 0u - c.A0;
            }
            c.V0 = 4294901760u;
            c.V0 = c.V0 | 31403u;
            // The constant built above is -34133 as a signed word, so A0 = -40000 sends 5867 to
            // the call and A0 = 20000 sends 0.
            c.A0 = c.A0 + c.V0;
            if ((int)c.A0 < 0) {
                c.A0 = 0u;
            }
            c.A1 = 30u;
            c.RA = 2147717896u;
            Dispatcher.Call(c, m, 2147965940u); 
            c.A0 = c.V0 + 4096;
            // Only the upper bound applies: a call result of 300 gives 4396, and 600 gives 4608.
            c.V0 = ((int)(c.A0) < (int)(4608)) ? 1u : 0u;
            if (c.V0 == 0) {
                c.A0 = 4608u;
            }
            c.RA = m.ReadU32(c.SP + 16);
            c.V0 = c.A0;
            c.SP = c.SP + 24;
        }
        /// <summary>
        /// Picks a value A1 from the object in A0 according to its byte +880 and flips its sign
        /// when byte +1560 is zero. A value at or below zero returns 0; otherwise the result of two
        /// chained calls is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8003932C(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20, c.RA);
            c.V1 = (uint)m.ReadU8(c.S0 + 880);
            // The byte is compared unsigned, so only 0..6 reach the jump table, while 7 and above
            // leave A1 at 0 and so return 0.
            c.V0 = (uint)(c.V1 < (uint)((int)(7)) ? 1 : 0);
            if (c.V0 == 0) {
                c.A1 = 0u;
            }
            else {
                c.A1 = 0u;
                c.V0 = 2147745792u;
                c.V0 = c.V0 + 27708;
                c.V1 = (uint)((int)c.V1 << (int)2u);
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1 + 0);
                // Each table word is an address. The four handled here continue at the cases
                // below, and any other is called through the dispatcher, after which this method
                // returns at once with V0 as that call left it.
                uint jumpTarget = c.V0;
                if (jumpTarget <= 2147718012u) {
                    if (jumpTarget == 2147718000u) goto L0;
                    if (jumpTarget == 2147718012u) goto L1;
                } 
                else {
                    if (jumpTarget == 2147718024u) goto L2;
                    if (jumpTarget == 2147718056u) goto L3;
                }
                Dispatcher.Call(c, m, c.V0); return;
                L0:
                c.A1 = m.ReadU32(c.S0 + 1592);
                goto L4;
                L1:
                c.A1 = m.ReadU32(c.S0 + 1588);
                goto L4;
                L2:
                c.V0 = m.ReadU32(c.S0 + 1588);
                c.V1 = m.ReadU32(c.S0 + 1592);
                c.V0 = c.V0 + c.V1;
                // Average of words +1588 and +1592, rounded toward zero: 7 and 2 give 4, and -7
                // and -2 give -4.
                c.V1 = c.V0 >> 31;
                c.V0 = c.V0 + c.V1;
                c.A1 = (uint)((int)(c.V0) >> (int)1u);
                goto L4;
                L3:
                c.V0 = m.ReadU32(c.S0 + 1588);
                c.A1 = m.ReadU32(c.S0 + 1592);
                // Word +1592 plus the result of a call on signed halfword +884 and the difference
                // of +1588 minus +1592.
                c.A0 = (uint)(short)m.ReadU16(c.S0 + 884);
                c.A1 = c.V0 - c.A1;
                c.RA = 2147718076u;
                Dispatcher.Call(c, m, 2147965532u); 
                c.V1 = m.ReadU32(c.S0 + 1592);
                c.A1 = c.V1 + c.V0;
            }
            L4:
            c.V0 = (uint)m.ReadU8(c.S0 + 1560);
            if (c.V0 == 0) {
                c.A1 = 0u - c.A1;
            }
            // For a positive A1, the word at +932 indexed by byte +1560 goes to the call together
            // with A1. Its result then goes to the same call again with 652 as the first argument,
            // and that second result is returned.
            if ((int)c.A1 <= 0) {
                c.V0 = 0u;
            }
            else {
                c.V0 = 0u;
                c.V0 = (uint)m.ReadU8(c.S0 + 1560);
                c.V0 = (uint)((int)c.V0 << (int)2u);
                c.V0 = c.S0 + c.V0;
                c.A0 = m.ReadU32(c.V0 + 932);
                c.RA = 2147718144u;
                Dispatcher.Call(c, m, 2147965940u); 
                c.A0 = 652u;
                c.A1 = c.V0;
                c.RA = 2147718156u;
                Dispatcher.Call(c, m, 2147965940u); 
            }
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        /// <summary>
        /// Stores a call's result on word +1572 and 60 into halfword +1708. The result is raised to at
        /// least halfword +266 minus 1, and no upper bound is applied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8003941C(CpuContext c, IMemory m) {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            c.A1 = 60u;
            m.WriteU32(c.SP + 24, c.RA);
            m.WriteU32(c.SP + 20, c.S1);
            c.V0 = (uint)m.ReadU16(c.S0 + 266);
            c.A0 = m.ReadU32(c.S0 + 1572);
            // Halfword +266 is read unsigned and compared signed, so 0 gives a floor of -1.
            c.S1 = c.V0 - 1;
            c.RA = 2147718212u;
            Dispatcher.Call(c, m, 2147965940u); c.V1 = c.V0;
            // With halfword +266 at 10 the floor is 9, so a call result of 4 is stored as 9 while
            // 20 stays 20.
            c.V0 = ((int)(c.V1) < (int)(c.S1)) ? 1u : 0u;
            if (c.V0 != 0) {
                c.V1 = c.S1;
            }
            // Only the low 16 bits are written, so 70000 would be stored as 4464.
            m.WriteU16(c.S0 + 1708, (ushort)c.V1);
            c.RA = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }
        /// <summary>
        /// Sets byte +1561 to 1 when signed halfword +1546 is nonzero and to 0 otherwise; V0 is 1
        /// on both paths.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80039470(CpuContext c, IMemory m) {
            c.V0 = (uint)(short)m.ReadU16(c.A0 + 1546);
            if (c.V0 != 0) {
                c.V0 = 1u;
            }
            else {
                c.V0 = 1u;
                m.WriteU8(c.A0 + 1561, (byte)0u);
                return;
            }
            m.WriteU8(c.A0 + 1561, (byte)c.V0);
        }
    }
}
