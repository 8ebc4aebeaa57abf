/*
 * Fills a large output record, whose address is the first argument (kept in S3), from a settings
 * record at the second argument (kept in S4). Byte and halfword settings become 4096-based
 * fixed-point values, and groups of fields are passed to other guest routines through
 * Dispatcher.Call. All state lives in the shared CpuContext registers and in IMemory; callee-saved
 * S0–S5 and RA are saved in a 128-byte stack frame and restored before V0 is set to 0. The third
 * argument (S2) adds a table-driven scaling step only when it equals 2, and the fourth (S5) is
 * forwarded to many callees. Steps must stay in order because later ones read output fields
 * written earlier, and the routine also writes back into the source record.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800319A8(CpuContext c, IMemory m) {
            // Prologue: reserves 128 bytes and saves S0–S5 and RA at SP+96..SP+120, then moves the
            // four register arguments into S3, S4, S2 and S5 so they survive the calls below. The
            // fifth argument sat at the caller's SP+16, which is the new SP+144 (128 + 16).
            c.SP = c.SP - 128u;
            m.WriteU32(c.SP + 108u, c.S3);
            c.S3 = c.A0;
            m.WriteU32(c.SP + 112u, c.S4);
            c.S4 = c.A1;
            m.WriteU32(c.SP + 104u, c.S2);
            c.S2 = c.A2;
            m.WriteU32(c.SP + 116u, c.S5);
            c.S5 = c.A3;
            c.A1 = m.ReadU32(c.SP + 144u);
            m.WriteU32(c.SP + 120u, c.RA);
            m.WriteU32(c.SP + 100u, c.S1);
            m.WriteU32(c.SP + 96u, c.S0);
            // RA is set to the guest return address before each dispatched call, as a guest
            // jump-and-link would. This first call still sees the unchanged A0 (the output
            // record), A2 and A3, with A1 replaced by the fifth argument.
            c.RA = 2147686880u;
            Dispatcher.Call(c, m, 2147683600u);
            c.V0 = (uint)m.ReadU8(c.S4 + 138u);
            c.V0 = (uint)(c.V0 < 5u ? 1 : 0);
            if (c.V0 != 0u) {
                c.A2 = 274857984u;
            } else {
                c.A2 = 274857984u;
                m.WriteU8(c.S4 + 138u, (byte)0);
            }
            // Pattern repeated throughout: a signed value is shifted left 12 (times 4096),
            // multiplied by 0x10624DD3, and the HI word is taken and shifted right 6. Subtracting
            // the sign word (x >> 31) then gives x*4096/1000 rounded toward zero. Example: 1000
            // gives 4096000/1000 = 4096, and 250 gives 1024. This first result is stored as a word
            // at output offset 0.
            c.V0 = (uint)((short)m.ReadU16(c.S4 + 8u));
            c.A2 = c.A2 | 19923u;
            c.V0 = c.V0 << 12;
            int tmp_0 = (int)c.V0;
            int tmp_1 = (int)c.A2;
            long tmp_2 = ((long)tmp_0) * ((long)tmp_1);
            c.LO = (uint)tmp_2;
            c.HI = (uint)(tmp_2 >> 32);
            // The byte at source offset 18 is kept in T0. It is used below as a percentage weight
            // (T0 and 100 − T0).
            c.T0 = (uint)m.ReadU8(c.S4 + 18u);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.HI;
            c.V1 = (uint)((int)c.V1 >> 6);
            c.V1 = c.V1 - c.V0;
            m.WriteU32(c.S3, c.V1);
            // Same /1000 conversion for the halfword at source offset 10, stored as a word at
            // output offset 4.
            c.V0 = (uint)((short)m.ReadU16(c.S4 + 10u));
            c.V0 = c.V0 << 12;
            int tmp_3 = (int)c.V0;
            int tmp_4 = (int)c.A2;
            long tmp_5 = ((long)tmp_3) * ((long)tmp_4);
            c.LO = (uint)tmp_5;
            c.HI = (uint)(tmp_5 >> 32);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.HI;
            c.V1 = (uint)((int)c.V1 >> 6);
            c.V1 = c.V1 - c.V0;
            m.WriteU32(c.S3 + 4u, c.V1);
            c.V0 = (uint)((short)m.ReadU16(c.S4 + 16u));
            c.V0 = c.V0 << 12;
            int tmp_6 = (int)c.V0;
            int tmp_7 = (int)c.A2;
            long tmp_8 = ((long)tmp_6) * ((long)tmp_7);
            c.LO = (uint)tmp_8;
            c.HI = (uint)(tmp_8 >> 32);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.HI;
            c.V1 = (uint)((int)c.V1 >> 6);
            c.V1 = c.V1 - c.V0;
            c.A0 = c.V1 << 16;
            c.A0 = (uint)((int)c.A0 >> 16);
            int tmp_9 = (int)c.A0;
            int tmp_10 = (int)c.T0;
            long tmp_11 = ((long)tmp_9) * ((long)tmp_10);
            c.LO = (uint)tmp_11;
            c.HI = (uint)(tmp_11 >> 32);
            // 0x51EB851F with the HI word shifted right 5 divides by 100. Here T0*4096 is divided
            // by 100 into T3, and the product A0 = V1*T0 is divided by 100 through the second
            // multiply.
            c.A3 = 1374355456u;
            c.A0 = c.LO;
            c.A3 = c.A3 | 34079u;
            c.V0 = c.T0 << 12;
            int tmp_12 = (int)c.V0;
            int tmp_13 = (int)c.A3;
            long tmp_14 = ((long)tmp_12) * ((long)tmp_13);
            c.LO = (uint)tmp_14;
            c.HI = (uint)(tmp_14 >> 32);
            c.T3 = c.HI;
            int tmp_15 = (int)c.A0;
            int tmp_16 = (int)c.A3;
            long tmp_17 = ((long)tmp_15) * ((long)tmp_16);
            c.LO = (uint)tmp_17;
            c.HI = (uint)(tmp_17 >> 32);
            // Splits one value by the T0 percentage. Output+22 = T0*4096/100 and output+20 = 4096
            // minus that. Output+14 = V1*T0/100 and output+12 = V1 minus that share. Example: V1 =
            // 4096 and T0 = 40 give +22 = +14 = 1638 and +20 = +12 = 2458.
            m.WriteU16(c.S3 + 16u, (ushort)c.V1);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.A1 = (uint)((int)c.T3 >> 5);
            c.A1 = c.A1 - c.V0;
            c.A0 = (uint)((int)c.A0 >> 31);
            m.WriteU16(c.S3 + 22u, (ushort)c.A1);
            c.T1 = c.HI;
            c.V0 = (uint)((int)c.T1 >> 5);
            c.V0 = c.V0 - c.A0;
            c.V1 = c.V1 - c.V0;
            m.WriteU16(c.S3 + 12u, (ushort)c.V1);
            c.V1 = 4096u;
            m.WriteU16(c.S3 + 14u, (ushort)c.V0);
            // Half of (output+14 − output+12) is computed, with the sign bit added before the
            // shift so it rounds toward zero, and stored at +46. The word at +0 is reduced by it
            // and the word at +4 is increased by it. With the example above, (1638 − 2458)/2 =
            // −410, so +0 rises by 410 and +4 falls by 410.
            c.V0 = (uint)((short)m.ReadU16(c.S3 + 14u));
            c.A0 = (uint)((short)m.ReadU16(c.S3 + 12u));
            c.V1 = c.V1 - c.A1;
            m.WriteU16(c.S3 + 20u, (ushort)c.V1);
            c.V0 = c.V0 - c.A0;
            c.V1 = c.V0 >> 31;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 1);
            m.WriteU16(c.S3 + 46u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = m.ReadU32(c.S3);
            c.A1 = (uint)((short)m.ReadU16(c.S3 + 46u));
            c.A0 = m.ReadU32(c.S3 + 4u);
            c.V1 = c.V1 - c.V0;
            c.A0 = c.A0 + c.A1;
            m.WriteU32(c.S3, c.V1);
            m.WriteU32(c.S3 + 4u, c.A0);
            c.V0 = (uint)((short)m.ReadU16(c.S4 + 12u));
            c.V0 = c.V0 << 12;
            int tmp_18 = (int)c.V0;
            int tmp_19 = (int)c.A2;
            long tmp_20 = ((long)tmp_18) * ((long)tmp_19);
            c.LO = (uint)tmp_20;
            c.HI = (uint)(tmp_20 >> 32);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.HI;
            c.V1 = (uint)((int)c.V1 >> 6);
            c.V1 = c.V1 - c.V0;
            m.WriteU16(c.S3 + 8u, (ushort)c.V1);
            // Shifting the HI word right 7 instead of 6 divides by 2000, so the source halfword at
            // offset 20 becomes x*4096/2000 at output+24.
            c.V0 = (uint)((short)m.ReadU16(c.S4 + 20u));
            c.V0 = c.V0 << 12;
            int tmp_21 = (int)c.V0;
            int tmp_22 = (int)c.A2;
            long tmp_23 = ((long)tmp_21) * ((long)tmp_22);
            c.LO = (uint)tmp_23;
            c.HI = (uint)(tmp_23 >> 32);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.HI;
            c.V1 = (uint)((int)c.V1 >> 7);
            c.V1 = c.V1 - c.V0;
            m.WriteU16(c.S3 + 24u, (ushort)c.V1);
            c.V0 = (uint)((short)m.ReadU16(c.S4 + 22u));
            c.V0 = c.V0 << 12;
            int tmp_24 = (int)c.V0;
            int tmp_25 = (int)c.A2;
            long tmp_26 = ((long)tmp_24) * ((long)tmp_25);
            c.LO = (uint)tmp_26;
            c.HI = (uint)(tmp_26 >> 32);
            c.V1 = c.HI;
            c.A1 = (uint)((short)m.ReadU16(c.S3 + 24u));
            int tmp_27 = (int)c.A1;
            int tmp_28 = (int)c.T0;
            long tmp_29 = ((long)tmp_27) * ((long)tmp_28);
            c.LO = (uint)tmp_29;
            c.HI = (uint)(tmp_29 >> 32);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.A0 = (uint)((int)c.V1 >> 7);
            c.A0 = c.A0 - c.V0;
            c.V1 = c.A0 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.A1 = c.LO;
            // The second weight is 100 − T0, so the two products below share one percentage split.
            c.V0 = 100u;
            c.V0 = c.V0 - c.T0;
            int tmp_30 = (int)c.V1;
            int tmp_31 = (int)c.V0;
            long tmp_32 = ((long)tmp_30) * ((long)tmp_31);
            c.LO = (uint)tmp_32;
            c.HI = (uint)(tmp_32 >> 32);
            c.V1 = c.LO;
            int tmp_33 = (int)c.A1;
            int tmp_34 = (int)c.A3;
            long tmp_35 = ((long)tmp_33) * ((long)tmp_34);
            c.LO = (uint)tmp_35;
            c.HI = (uint)(tmp_35 >> 32);
            c.T0 = c.HI;
            int tmp_36 = (int)c.V1;
            int tmp_37 = (int)c.A3;
            long tmp_38 = ((long)tmp_36) * ((long)tmp_37);
            c.LO = (uint)tmp_38;
            c.HI = (uint)(tmp_38 >> 32);
            m.WriteU16(c.S3 + 26u, (ushort)c.A0);
            // The HI word shifted right 4 with 0x51EB851F divides by 50. Output+18 =
            // output+24*T0/50 + output+26*(100 − T0)/50. Example: both 2048 with T0 = 40 give 1638
            // + 2457 = 4095.
            c.A1 = (uint)((int)c.A1 >> 31);
            c.A0 = (uint)((int)c.T0 >> 4);
            c.A0 = c.A0 - c.A1;
            c.V1 = (uint)((int)c.V1 >> 31);
            c.V0 = c.HI;
            c.V0 = (uint)((int)c.V0 >> 4);
            c.V0 = c.V0 - c.V1;
            c.A0 = c.A0 + c.V0;
            m.WriteU16(c.S3 + 18u, (ushort)c.A0);
            // The source halfword at offset 14 becomes output+10 by the /1000 pattern. Interleaved
            // with it, the words at output+0 and output+4 are each reduced by 128.
            c.A0 = (uint)((short)m.ReadU16(c.S4 + 14u));
            c.A0 = c.A0 << 12;
            int tmp_39 = (int)c.A0;
            int tmp_40 = (int)c.A2;
            long tmp_41 = ((long)tmp_39) * ((long)tmp_40);
            c.LO = (uint)tmp_41;
            c.HI = (uint)(tmp_41 >> 32);
            c.V0 = m.ReadU32(c.S3);
            c.A1 = 1717960704u;
            c.V0 = c.V0 - 128u;
            c.A0 = (uint)((int)c.A0 >> 31);
            m.WriteU32(c.S3, c.V0);
            c.V1 = c.HI;
            c.V0 = (uint)((int)c.V1 >> 6);
            c.V1 = m.ReadU32(c.S3 + 4u);
            c.V0 = c.V0 - c.A0;
            m.WriteU16(c.S3 + 10u, (ushort)c.V0);
            c.V1 = c.V1 - 128u;
            m.WriteU32(c.S3 + 4u, c.V1);
            // 0x66666667 with the HI word shifted right 3 divides by 20, so output+8 loses a
            // twentieth of itself. Example: 4096 − 204 = 3892.
            c.A3 = (uint)m.ReadU16(c.S3 + 8u);
            c.A1 = c.A1 | 26215u;
            c.V1 = c.A3 << 16;
            c.V0 = (uint)((int)c.V1 >> 16);
            int tmp_42 = (int)c.V0;
            int tmp_43 = (int)c.A1;
            long tmp_44 = ((long)tmp_42) * ((long)tmp_43);
            c.LO = (uint)tmp_44;
            c.HI = (uint)(tmp_44 >> 32);
            // Calls a routine with the source record, output+124 and S5, then another with the
            // source record, output+880, output+124 and S5. S0 keeps output+124 across the first
            // call so it can be passed again.
            c.S0 = c.S3 + 124u;
            c.A2 = c.S5;
            c.A0 = c.S4;
            c.A1 = c.S0;
            c.V1 = (uint)((int)c.V1 >> 31);
            c.T0 = c.HI;
            c.V0 = (uint)((int)c.T0 >> 3);
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A3 = c.A3 - c.V0;
            m.WriteU16(c.S3 + 8u, (ushort)c.A3);
            c.RA = 2147687532u;
            Dispatcher.Call(c, m, 2147963688u);
            c.A0 = c.S4;
            c.A1 = c.S3 + 880u;
            c.A2 = c.S0;
            c.A3 = c.S5;
            c.RA = 2147687552u;
            Dispatcher.Call(c, m, 2147698628u);
            c.A0 = (uint)m.ReadU8(c.S3 + 880u);
            c.S1 = c.S3 + 404u;
            c.RA = 2147687564u;
            Dispatcher.Call(c, m, 2147683608u);
            // Beyond four arguments, values go into the outgoing stack slots from SP+16 upward.
            // This call gets three source pointers (177/183/189), the byte at 176, three more
            // pointers (196/202/208), the byte at 195 and output+404.
            c.A0 = c.S4 + 177u;
            c.A1 = c.S4 + 183u;
            c.A2 = c.S4 + 189u;
            m.WriteU8(c.S3 + 29u, (byte)c.V0);
            c.A3 = (uint)m.ReadU8(c.S4 + 176u);
            c.V0 = c.S4 + 196u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = c.S4 + 202u;
            m.WriteU32(c.SP + 20u, c.V0);
            c.V0 = c.S4 + 208u;
            m.WriteU32(c.SP + 24u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S4 + 195u);
            m.WriteU32(c.SP + 32u, c.S1);
            m.WriteU32(c.SP + 28u, c.V0);
            c.RA = 2147687624u;
            Dispatcher.Call(c, m, 2147685596u);
            // The same call for a second group whose source offsets are all 38 higher, writing
            // into output+620 instead of output+404.
            c.A0 = c.S4 + 215u;
            c.A1 = c.S4 + 221u;
            c.A2 = c.S4 + 227u;
            c.A3 = (uint)m.ReadU8(c.S4 + 214u);
            c.V0 = c.S4 + 234u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = c.S4 + 240u;
            m.WriteU32(c.SP + 20u, c.V0);
            c.V0 = c.S4 + 246u;
            m.WriteU32(c.SP + 24u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S4 + 233u);
            c.S0 = c.S3 + 620u;
            m.WriteU32(c.SP + 32u, c.S0);
            m.WriteU32(c.SP + 28u, c.V0);
            c.RA = 2147687684u;
            Dispatcher.Call(c, m, 2147685596u);
            // Another routine is called twice with source pointers, a count-like byte and a
            // destination. It first uses offsets 142–151 with output+404, then offsets 159–168
            // with output+620, each with S5 as the stack argument.
            c.A0 = c.S4 + 143u;
            c.A1 = c.S4 + 151u;
            c.A2 = (uint)m.ReadU8(c.S4 + 142u);
            c.A3 = c.S1;
            m.WriteU32(c.SP + 16u, c.S5);
            c.RA = 2147687708u;
            Dispatcher.Call(c, m, 2147686132u);
            c.A0 = c.S4 + 160u;
            c.A1 = c.S4 + 168u;
            c.A2 = (uint)m.ReadU8(c.S4 + 159u);
            c.A3 = c.S0;
            m.WriteU32(c.SP + 16u, c.S5);
            c.RA = 2147687732u;
            Dispatcher.Call(c, m, 2147686132u);
            // A routine computes a value from the whole output record and it is stored at
            // output+96. If the sign-extended result is 342 or more, the stored halfword is capped
            // at 341, while V0 keeps the uncapped value.
            c.A0 = c.S3;
            c.RA = 2147687740u;
            Dispatcher.Call(c, m, 2147726744u);
            m.WriteU16(c.S3 + 96u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < 342 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A2 = 0u;
            } else {
                c.A2 = 0u;
                c.V0 = 341u;
                m.WriteU16(c.S3 + 96u, (ushort)c.V0);
            }
            // Fills two 8-entry halfword arrays at output+840 and output+856 from source bytes
            // 402..409. A2 is the index, A1 walks the output by 2 bytes, and Irq.Poll runs between
            // iterations.
            c.T0 = 256u;
            c.T1 = 1374355456u;
            c.T1 = c.T1 | 34079u;
            c.A3 = 25600u;
            c.A1 = c.S3;
            long tmp_45;
            while (true) {
                c.V0 = (uint)(c.A2 < 8u ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = c.S4 + c.A2;
                    break;
                }
                c.V0 = c.S4 + c.A2;
                c.A0 = (uint)m.ReadU8(c.V0 + 402u);
                // A zero byte is treated like 100: both entries get 256, the same values a byte of
                // 100 would give below.
                if (c.A0 == 0u) {
                    m.WriteU16(c.A1 + 840u, (ushort)c.T0);
                    m.WriteU16(c.A1 + 856u, (ushort)c.T0);
                } else {
                    if (c.A0 != 0u) {
                        // Shows the guest divide in C# terms. The MinValue / −1 pair is handled
                        // apart because C# would throw on it, and HI receives the remainder.
                        if (c.A3 == 2147483648u && c.A0 == uint.MaxValue) {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.A3 / (int)c.A0);
                            c.HI = (uint)((int)c.A3 % (int)c.A0);
                        }
                    }
                    // For byte b, output+856 gets 25600/b and output+840 gets b*256/100
                    // (0x51EB851F, HI shifted right 5). Example: b = 50 gives 512 and 128, and b =
                    // 200 gives 128 and 512.
                    c.V1 = c.LO;
                    c.V0 = c.A0 << 8;
                    int tmp_46 = (int)c.V0;
                    int tmp_47 = (int)c.T1;
                    tmp_45 = ((long)tmp_46) * ((long)tmp_47);
                    c.LO = (uint)tmp_45;
                    c.HI = (uint)(tmp_45 >> 32);
                    c.T3 = c.HI;
                    c.V0 = (uint)((int)c.T3 >> 5);
                    m.WriteU16(c.A1 + 840u, (ushort)c.V0);
                    m.WriteU16(c.A1 + 856u, (ushort)c.V1);
                }
                c.A1 = c.A1 + 2u;
                c.A2 = c.A2 + 1u;
                Irq.Poll(c, m);
            }
            // Copies source bytes 134 and 135 into stack words SP+40 and SP+44, replacing a zero
            // with 100. A1 counts to 2 and V1 walks the two slots.
            c.A1 = 0u;
            c.V0 = (uint)m.ReadU8(c.S4 + 134u);
            c.A0 = 100u;
            m.WriteU32(c.SP + 40u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S4 + 135u);
            c.V1 = c.SP + 40u;
            m.WriteU32(c.SP + 44u, c.V0);
            while (true) {
                c.V0 = m.ReadU32(c.V1);
                if (c.V0 == 0u) {
                    m.WriteU32(c.V1, c.A0);
                }
                c.A1 = c.A1 + 1u;
                c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.V1 = c.V1 + 4u;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 4u;
            c.T1 = 0u;
            c.A3 = 1374355456u;
            c.A3 = c.A3 | 34079u;
            c.A2 = c.S3;
            c.T0 = c.SP + 40u;
            long tmp_48, tmp_49, tmp_50, tmp_51;
            // For each of the two stack values v (T0 walks them), derives halfwords at output+1096
            // and +1100 (then +1098 and +1102). The values are still the raw bytes here because
            // the rescaling loop comes after.
            while (true) {
                c.V0 = (uint)((int)c.T1 < 2 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.A1 = 0u;
                    break;
                }
                c.A1 = 0u;
                c.V1 = m.ReadU32(c.T0);
                // Values of 175 or more use (v − 175)*4096/50 (HI shifted right 4), while smaller
                // ones use (v − 175)*4096/100 (HI shifted right 5), so the slope above 175 is
                // twice the slope below it.
                c.V0 = (uint)((int)c.V1 < 175 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = c.V1 - 175u;
                    c.V0 = c.V0 << 12;
                    int tmp_54 = (int)c.V0;
                    int tmp_55 = (int)c.A3;
                    tmp_49 = ((long)tmp_54) * ((long)tmp_55);
                    c.LO = (uint)tmp_49;
                    c.HI = (uint)(tmp_49 >> 32);
                    c.V0 = (uint)((int)c.V0 >> 31);
                    c.T2 = c.HI;
                    c.V1 = (uint)((int)c.T2 >> 4);
                } else {
                    c.V0 = c.V1 - 175u;
                    c.V0 = c.V0 << 12;
                    int tmp_52 = (int)c.V0;
                    int tmp_53 = (int)c.A3;
                    tmp_48 = ((long)tmp_52) * ((long)tmp_53);
                    c.LO = (uint)tmp_48;
                    c.HI = (uint)(tmp_48 >> 32);
                    c.V0 = (uint)((int)c.V0 >> 31);
                    c.T2 = c.HI;
                    c.V1 = (uint)((int)c.T2 >> 5);
                }
                c.V1 = c.V1 - c.V0;
                // Adding 4096 centres the result, and anything under 512 is raised to 512.
                // Example: v = 100 gives −75*4096/100 = −3072, plus 4096 is 1024, and v = 175
                // gives 4096.
                c.A1 = c.V1 + 4096u;
                c.V0 = (uint)((int)c.A1 < 512 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.A0 = c.A1 << 3;
                } else {
                    c.A0 = c.A1 << 3;
                    c.A1 = 512u;
                    c.A0 = c.A1 << 3;
                }
                // With A1 as above, output+1096 gets 8*A1/100 and output+1100 gets 35*A1/100
                // (9*A1*4 − A1). Example: A1 = 1024 gives 81 and 358.
                int tmp_56 = (int)c.A0;
                int tmp_57 = (int)c.A3;
                tmp_50 = ((long)tmp_56) * ((long)tmp_57);
                c.LO = (uint)tmp_50;
                c.HI = (uint)(tmp_50 >> 32);
                c.V1 = c.A0 + c.A1;
                c.T3 = c.HI;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 - c.A1;
                int tmp_58 = (int)c.V1;
                int tmp_59 = (int)c.A3;
                tmp_51 = ((long)tmp_58) * ((long)tmp_59);
                c.LO = (uint)tmp_51;
                c.HI = (uint)(tmp_51 >> 32);
                c.T0 = c.T0 + 4u;
                c.T1 = c.T1 + 1u;
                c.A0 = (uint)((int)c.A0 >> 31);
                c.V0 = (uint)((int)c.T3 >> 5);
                c.V0 = c.V0 - c.A0;
                c.V1 = (uint)((int)c.V1 >> 31);
                m.WriteU16(c.A2 + 1096u, (ushort)c.V0);
                c.A1 = c.HI;
                c.V0 = (uint)((int)c.A1 >> 5);
                c.V0 = c.V0 - c.V1;
                m.WriteU16(c.A2 + 1100u, (ushort)c.V0);
                c.A2 = c.A2 + 2u;
                Irq.Poll(c, m);
            }
            // Rescales the two stack words in place from percent to 4096 units, v*4096/100 rounded
            // toward zero, so 100 becomes 4096.
            c.A2 = 1374355456u;
            c.A2 = c.A2 | 34079u;
            c.A0 = c.SP + 40u;
            long tmp_60;
            while (true) {
                c.V1 = m.ReadU32(c.A0);
                c.V1 = c.V1 << 12;
                int tmp_61 = (int)c.V1;
                int tmp_62 = (int)c.A2;
                tmp_60 = ((long)tmp_61) * ((long)tmp_62);
                c.LO = (uint)tmp_60;
                c.HI = (uint)(tmp_60 >> 32);
                c.A1 = c.A1 + 1u;
                c.V1 = (uint)((int)c.V1 >> 31);
                c.T2 = c.HI;
                c.V0 = (uint)((int)c.T2 >> 5);
                c.V0 = c.V0 - c.V1;
                m.WriteU32(c.A0, c.V0);
                c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.A0 = c.A0 + 4u;
                Irq.Poll(c, m);
            }
            // Source bytes 382 and 383 go into SP+48 and SP+52 with zero replaced by 100. Each
            // stack value at SP+40/44 is then multiplied by its byte and divided by 100. Example:
            // 4096 and 50 give 2048.
            c.A0 = c.A0 + 4u;
            c.A1 = 0u;
            c.T0 = 100u;
            c.A3 = 1374355456u;
            c.A3 = c.A3 | 34079u;
            c.V0 = (uint)m.ReadU8(c.S4 + 382u);
            c.A2 = c.SP + 40u;
            m.WriteU32(c.SP + 48u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S4 + 383u);
            c.A0 = c.SP + 48u;
            m.WriteU32(c.SP + 52u, c.V0);
            long tmp_63, tmp_66;
            while (true) {
                c.V0 = m.ReadU32(c.A0);
                if (c.V0 == 0u) {
                    m.WriteU32(c.A0, c.T0);
                }
                c.V1 = m.ReadU32(c.A0);
                c.V0 = m.ReadU32(c.A2);
                int tmp_64 = (int)c.V1;
                int tmp_65 = (int)c.V0;
                tmp_63 = ((long)tmp_64) * ((long)tmp_65);
                c.LO = (uint)tmp_63;
                c.HI = (uint)(tmp_63 >> 32);
                c.V1 = c.LO;
                int tmp_67 = (int)c.V1;
                int tmp_68 = (int)c.A3;
                tmp_66 = ((long)tmp_67) * ((long)tmp_68);
                c.LO = (uint)tmp_66;
                c.HI = (uint)(tmp_66 >> 32);
                c.A0 = c.A0 + 4u;
                c.A1 = c.A1 + 1u;
                c.V1 = (uint)((int)c.V1 >> 31);
                c.T1 = c.HI;
                c.V0 = (uint)((int)c.T1 >> 5);
                c.V0 = c.V0 - c.V1;
                m.WriteU32(c.A2, c.V0);
                c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.A2 = c.A2 + 4u;
                Irq.Poll(c, m);
            }
            c.A2 = c.A2 + 4u;
            c.V0 = 2u;
            long tmp_69, tmp_73;
            // Only when the third argument equals 2 are the two values scaled once more by
            // percentages from a fixed global table.
            if (c.S2 != c.V0) {
                c.V1 = 2149384192u;
            } else {
                c.V1 = 2149384192u;
                c.A1 = 0u;
                c.T0 = 100u;
                c.A3 = 1374355456u;
                c.A3 = c.A3 | 34079u;
                // The table row is indexed by the byte at output+29 (one byte per index), and its
                // bytes at +4 and +8 act as the two percentages, again with zero read as 100.
                c.V0 = 2149384192u;
                c.V1 = (uint)m.ReadU8(c.S3 + 29u);
                c.V0 = c.V0 - 26464u;
                c.V1 = c.V1 + c.V0;
                c.V0 = (uint)m.ReadU8(c.V1 + 4u);
                c.A2 = c.SP + 40u;
                m.WriteU32(c.SP + 48u, c.V0);
                c.V0 = (uint)m.ReadU8(c.V1 + 8u);
                c.A0 = c.SP + 48u;
                m.WriteU32(c.SP + 52u, c.V0);
                while (true) {
                    c.V0 = m.ReadU32(c.A0);
                    if (c.V0 == 0u) {
                        m.WriteU32(c.A0, c.T0);
                    }
                    c.V1 = m.ReadU32(c.A0);
                    c.V0 = m.ReadU32(c.A2);
                    int tmp_70 = (int)c.V1;
                    int tmp_71 = (int)c.V0;
                    tmp_69 = ((long)tmp_70) * ((long)tmp_71);
                    c.LO = (uint)tmp_69;
                    c.HI = (uint)(tmp_69 >> 32);
                    c.V1 = c.LO;
                    int tmp_72 = (int)c.V1;
                    int tmp_73b = (int)c.A3;
                    tmp_73 = ((long)tmp_72) * ((long)tmp_73b);
                    c.LO = (uint)tmp_73;
                    c.HI = (uint)(tmp_73 >> 32);
                    c.A0 = c.A0 + 4u;
                    c.A1 = c.A1 + 1u;
                    c.V1 = (uint)((int)c.V1 >> 31);
                    c.T1 = c.HI;
                    c.V0 = (uint)((int)c.T1 >> 5);
                    c.V0 = c.V0 - c.V1;
                    m.WriteU32(c.A2, c.V0);
                    c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A2 = c.A2 + 4u;
                    Irq.Poll(c, m);
                }
                c.A2 = c.A2 + 4u;
                c.V1 = 2149384192u;
            }
            // Reads a halfword h at +36 from a 40-byte row of another fixed table, indexed by
            // output+29 (index*5*8). The call then gets h, the SP+40 value, 4096 − h, the SP+44
            // value and a zero stack argument.
            c.A0 = (uint)m.ReadU8(c.S3 + 29u);
            c.V1 = c.V1 - 31088u;
            c.V0 = c.A0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.A0 = (uint)((short)m.ReadU16(c.V0 + 36u));
            c.A2 = 4096u;
            m.WriteU32(c.SP + 16u, 0u);
            c.A1 = m.ReadU32(c.SP + 40u);
            c.A3 = m.ReadU32(c.SP + 44u);
            c.A2 = c.A2 - c.A0;
            c.RA = 2147688556u;
            Dispatcher.Call(c, m, 2147966712u);
            c.A0 = c.V0;
            c.A1 = 40141u;
            c.RA = 2147688568u;
            // That result is passed with the constant 40141 to another routine and kept in S1. The
            // call at 598 then gets 4096, that value and 0, and its result goes to output+54.
            Dispatcher.Call(c, m, 2147965532u);
            c.A0 = 4096u;
            c.S1 = c.V0;
            c.A1 = c.S1;
            c.A2 = 0u;
            c.RA = 2147688588u;
            Dispatcher.Call(c, m, 2147966608u);
            // A routine is run on output+512 and on output+728 with a zero second argument. The
            // two 16-bit results are sign-extended and averaged, rounding toward zero, and the
            // average is passed with S1 into a call whose result is stored at output+48.
            c.A0 = c.S3 + 512u;
            c.A1 = 0u;
            m.WriteU16(c.S3 + 54u, (ushort)c.V0);
            c.RA = 2147688604u;
            Dispatcher.Call(c, m, 2147735624u);
            c.A0 = c.S3 + 728u;
            c.A1 = 0u;
            c.S0 = c.V0;
            c.RA = 2147688620u;
            Dispatcher.Call(c, m, 2147735624u);
            c.S0 = c.S0 << 16;
            c.S0 = (uint)((int)c.S0 >> 16);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.S0 = c.S0 + c.V0;
            c.V0 = c.S0 >> 31;
            c.S0 = c.S0 + c.V0;
            c.A0 = (uint)((int)c.S0 >> 1);
            c.A1 = c.S1;
            c.RA = 2147688660u;
            Dispatcher.Call(c, m, 2147965532u);
            c.A0 = 4096u;
            c.A1 = c.V0;
            c.A2 = 0u;
            m.WriteU32(c.S3 + 48u, c.A1);
            c.RA = 2147688680u;
            // The same 4096 / value / 0 call as at 598 is applied to output+48's value, and the
            // result goes to output+52.
            Dispatcher.Call(c, m, 2147966608u);
            // Calls one routine per group. The register arguments are source pointers 283/287/301
            // and byte 282. The stack slots hold pointer 305, byte 300, the signed halfword at
            // output+1004, the final SP+40 value, output+404 and S5.
            c.A0 = c.S4 + 283u;
            m.WriteU16(c.S3 + 52u, (ushort)c.V0);
            c.A2 = (uint)m.ReadU8(c.S4 + 282u);
            c.V0 = c.S4 + 305u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S4 + 300u);
            c.A1 = c.S4 + 287u;
            m.WriteU32(c.SP + 20u, c.V0);
            c.V0 = (uint)((short)m.ReadU16(c.S3 + 1004u));
            c.A3 = c.S4 + 301u;
            m.WriteU32(c.SP + 24u, c.V0);
            c.V1 = m.ReadU32(c.SP + 40u);
            c.V0 = c.S3 + 404u;
            m.WriteU32(c.SP + 32u, c.V0);
            m.WriteU32(c.SP + 36u, c.S5);
            m.WriteU32(c.SP + 28u, c.V1);
            c.RA = 2147688748u;
            Dispatcher.Call(c, m, 2147686292u);
            // The second group uses source offsets 9 higher, output+1006, the SP+44 value and
            // output+620.
            c.A0 = c.S4 + 292u;
            c.A2 = (uint)m.ReadU8(c.S4 + 291u);
            c.V0 = c.S4 + 314u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S4 + 309u);
            c.A1 = c.S4 + 296u;
            m.WriteU32(c.SP + 20u, c.V0);
            c.V0 = (uint)((short)m.ReadU16(c.S3 + 1006u));
            c.A3 = c.S4 + 310u;
            m.WriteU32(c.SP + 24u, c.V0);
            c.V1 = m.ReadU32(c.SP + 44u);
            c.V0 = c.S3 + 620u;
            m.WriteU32(c.SP + 32u, c.V0);
            m.WriteU32(c.SP + 36u, c.S5);
            m.WriteU32(c.SP + 28u, c.V1);
            c.RA = 2147688812u;
            Dispatcher.Call(c, m, 2147686292u);
            // S2 holds the result of a call on the signed halfwords at output+8 and output+10, and
            // it is combined in turn with each of three derived values.
            c.A0 = (uint)((short)m.ReadU16(c.S3 + 8u));
            c.A1 = (uint)((short)m.ReadU16(c.S3 + 10u));
            c.S1 = 1374355456u;
            c.RA = 2147688828u;
            Dispatcher.Call(c, m, 2147965532u);
            // For each of the source bytes at 98, 136 and 137, the byte becomes b*4096/100 and a
            // word at a fixed global address is halved toward zero. Those two go into one call,
            // and that result is combined with S2 by a second call. The results are stored at
            // output+1084, +1088 and +1092.
            c.A1 = (uint)m.ReadU8(c.S4 + 98u);
            c.S1 = c.S1 | 34079u;
            c.A1 = c.A1 << 12;
            int tmp_74 = (int)c.A1;
            int tmp_75 = (int)c.S1;
            long tmp_76 = ((long)tmp_74) * ((long)tmp_75);
            c.LO = (uint)tmp_76;
            c.HI = (uint)(tmp_76 >> 32);
            c.S0 = 2147745792u;
            c.A0 = m.ReadU32(c.S0 + 28400u);
            c.S2 = c.V0;
            c.V0 = c.A0 >> 31;
            c.A0 = c.A0 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 1);
            c.A1 = (uint)((int)c.A1 >> 31);
            c.T2 = c.HI;
            c.V0 = (uint)((int)c.T2 >> 5);
            c.A1 = c.V0 - c.A1;
            c.RA = 2147688888u;
            Dispatcher.Call(c, m, 2147965532u);
            c.A0 = c.S2;
            c.A1 = c.V0;
            c.RA = 2147688900u;
            Dispatcher.Call(c, m, 2147965532u);
            m.WriteU32(c.S3 + 1084u, c.V0);
            c.A1 = (uint)m.ReadU8(c.S4 + 136u);
            c.A1 = c.A1 << 12;
            int tmp_77 = (int)c.A1;
            int tmp_78 = (int)c.S1;
            long tmp_79 = ((long)tmp_77) * ((long)tmp_78);
            c.LO = (uint)tmp_79;
            c.HI = (uint)(tmp_79 >> 32);
            c.A0 = m.ReadU32(c.S0 + 28400u);
            c.V0 = c.A0 >> 31;
            c.A0 = c.A0 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 1);
            c.A1 = (uint)((int)c.A1 >> 31);
            c.T2 = c.HI;
            c.V0 = (uint)((int)c.T2 >> 5);
            c.A1 = c.V0 - c.A1;
            c.RA = 2147688960u;
            Dispatcher.Call(c, m, 2147965532u);
            c.A0 = c.S2;
            c.A1 = c.V0;
            c.RA = 2147688972u;
            Dispatcher.Call(c, m, 2147965532u);
            m.WriteU32(c.S3 + 1088u, c.V0);
            c.A1 = (uint)m.ReadU8(c.S4 + 137u);
            c.A1 = c.A1 << 12;
            int tmp_80 = (int)c.A1;
            int tmp_81 = (int)c.S1;
            long tmp_82 = ((long)tmp_80) * ((long)tmp_81);
            c.LO = (uint)tmp_82;
            c.HI = (uint)(tmp_82 >> 32);
            c.A0 = m.ReadU32(c.S0 + 28400u);
            c.V0 = c.A0 >> 31;
            c.A0 = c.A0 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 1);
            c.A1 = (uint)((int)c.A1 >> 31);
            c.T2 = c.HI;
            c.V0 = (uint)((int)c.T2 >> 5);
            c.A1 = c.V0 - c.A1;
            c.RA = 2147689032u;
            Dispatcher.Call(c, m, 2147965532u);
            c.A0 = c.S2;
            c.A1 = c.V0;
            c.RA = 2147689044u;
            Dispatcher.Call(c, m, 2147965532u);
            // Output+1084 is raised by (output+1088 + output+1092)/10 using 0x66666667 with HI
            // shifted right 2. Example: 300 + 200 adds 50.
            c.V1 = 1717960704u;
            c.A0 = m.ReadU32(c.S3 + 1088u);
            c.V1 = c.V1 | 26215u;
            c.A0 = c.A0 + c.V0;
            int tmp_83 = (int)c.A0;
            int tmp_84 = (int)c.V1;
            long tmp_85 = ((long)tmp_83) * ((long)tmp_84);
            c.LO = (uint)tmp_85;
            c.HI = (uint)(tmp_85 >> 32);
            m.WriteU32(c.S3 + 1092u, c.V0);
            c.A0 = (uint)((int)c.A0 >> 31);
            c.V0 = m.ReadU32(c.S3 + 1084u);
            c.T2 = c.HI;
            c.V1 = (uint)((int)c.T2 >> 2);
            c.V1 = c.V1 - c.A0;
            c.V0 = c.V0 + c.V1;
            m.WriteU32(c.S3 + 1084u, c.V0);
            // Source bytes 96, 97 and 99 are each scaled by 1605640 (the shift/add chain: 3, 48,
            // 49, 200704, 200705, then ×8) and divided by 4096, which is about b*392. Example: 10
            // gives 16056400/4096 = 3920. The results go to output+1044, +1048 and +1052.
            c.V1 = (uint)m.ReadU8(c.S4 + 96u);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 12;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            if ((int)c.V0 < 0) {
                c.V0 = c.V0 + 4095u;
            }
            c.V0 = (uint)((int)c.V0 >> 12);
            m.WriteU32(c.S3 + 1044u, c.V0);
            c.V1 = (uint)m.ReadU8(c.S4 + 97u);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 12;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            if ((int)c.V0 < 0) {
                c.V0 = c.V0 + 4095u;
            }
            c.V0 = (uint)((int)c.V0 >> 12);
            m.WriteU32(c.S3 + 1048u, c.V0);
            c.V1 = (uint)m.ReadU8(c.S4 + 99u);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 12;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            if ((int)c.V0 < 0) {
                c.V0 = c.V0 + 4095u;
            }
            c.V0 = (uint)((int)c.V0 >> 12);
            m.WriteU32(c.S3 + 1052u, c.V0);
            // Only when source bytes 96 and 97 are both non-zero does a two-pass loop run. Each
            // pass computes output+1068+2i from the signed halfword at output+996+2i and the word
            // at output+1044+4i with a zero third argument. A0 is reset to 0 on every path because
            // the next loop counts with it.
            c.V0 = (uint)m.ReadU8(c.S4 + 96u);
            if (c.V0 == 0u) {
                c.A0 = 0u;
            } else {
                c.A0 = 0u;
                c.V0 = (uint)m.ReadU8(c.S4 + 97u);
                if (c.V0 == 0u) {
                    c.A2 = 1717960704u;
                } else {
                    c.A2 = 1717960704u;
                    c.S1 = 0u;
                    c.S2 = c.S3;
                    c.S0 = c.S3;
                    while (true) {
                        c.A2 = 0u;
                        c.A1 = m.ReadU32(c.S2 + 1044u);
                        c.S2 = c.S2 + 4u;
                        c.A0 = (uint)((short)m.ReadU16(c.S0 + 996u));
                        c.S1 = c.S1 + 1u;
                        c.RA = 2147689332u;
                        Dispatcher.Call(c, m, 2147966608u);
                        m.WriteU16(c.S0 + 1068u, (ushort)c.V0);
                        c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
                        if (c.V0 == 0u) {
                            break;
                        }
                        c.S0 = c.S0 + 2u;
                        Irq.Poll(c, m);
                    }
                    c.S0 = c.S0 + 2u;
                    c.A0 = 0u;
                }
            }
            // Output words +1060 and +1064 get source bytes 46 and 47 times 4096/10. Example: 5
            // gives 2048.
            c.A2 = 1717960704u;
            c.A2 = c.A2 | 26215u;
            c.A1 = c.S3;
            long tmp_86;
            while (true) {
                c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V1 = 1374355456u;
                    break;
                }
                c.V1 = 1374355456u;
                if (c.A0 == 0u) {
                    c.V1 = (uint)m.ReadU8(c.S4 + 46u);
                    c.V1 = c.V1 << 12;
                } else {
                    c.V1 = (uint)m.ReadU8(c.S4 + 47u);
                    c.V1 = c.V1 << 12;
                }
                int tmp_87 = (int)c.V1;
                int tmp_88 = (int)c.A2;
                tmp_86 = ((long)tmp_87) * ((long)tmp_88);
                c.LO = (uint)tmp_86;
                c.HI = (uint)(tmp_86 >> 32);
                c.A0 = c.A0 + 1u;
                c.V1 = (uint)((int)c.V1 >> 31);
                c.T2 = c.HI;
                c.V0 = (uint)((int)c.T2 >> 2);
                c.V0 = c.V0 - c.V1;
                m.WriteU32(c.A1 + 1060u, c.V0);
                c.A1 = c.A1 + 4u;
                Irq.Poll(c, m);
            }
            // Bytes 421, 422 and 419 become b*4096/100 at output+1112, +1114 and +1110. Bytes 418
            // and 420 become b*4096/10 at output+1108 (halfword) and output+1104 (word).
            c.V0 = (uint)m.ReadU8(c.S4 + 421u);
            c.V1 = c.V1 | 34079u;
            c.V0 = c.V0 << 12;
            int tmp_89 = (int)c.V0;
            int tmp_90 = (int)c.V1;
            long tmp_91 = ((long)tmp_89) * ((long)tmp_90);
            c.LO = (uint)tmp_91;
            c.HI = (uint)(tmp_91 >> 32);
            c.T2 = c.HI;
            c.V0 = (uint)((int)c.T2 >> 5);
            m.WriteU16(c.S3 + 1112u, (ushort)c.V0);
            c.V0 = (uint)m.ReadU8(c.S4 + 422u);
            c.V0 = c.V0 << 12;
            int tmp_92 = (int)c.V0;
            int tmp_93 = (int)c.V1;
            long tmp_94 = ((long)tmp_92) * ((long)tmp_93);
            c.LO = (uint)tmp_94;
            c.HI = (uint)(tmp_94 >> 32);
            c.A0 = 1717960704u;
            c.T2 = c.HI;
            c.V0 = (uint)((int)c.T2 >> 5);
            m.WriteU16(c.S3 + 1114u, (ushort)c.V0);
            c.V0 = (uint)m.ReadU8(c.S4 + 418u);
            c.A0 = c.A0 | 26215u;
            c.V0 = c.V0 << 12;
            int tmp_95 = (int)c.V0;
            int tmp_96 = (int)c.A0;
            long tmp_97 = ((long)tmp_95) * ((long)tmp_96);
            c.LO = (uint)tmp_97;
            c.HI = (uint)(tmp_97 >> 32);
            c.T2 = c.HI;
            c.V0 = (uint)((int)c.T2 >> 2);
            m.WriteU16(c.S3 + 1108u, (ushort)c.V0);
            c.V0 = (uint)m.ReadU8(c.S4 + 419u);
            c.V0 = c.V0 << 12;
            int tmp_98 = (int)c.V0;
            int tmp_99 = (int)c.V1;
            long tmp_100 = ((long)tmp_98) * ((long)tmp_99);
            c.LO = (uint)tmp_100;
            c.HI = (uint)(tmp_100 >> 32);
            c.T2 = c.HI;
            c.V0 = (uint)((int)c.T2 >> 5);
            m.WriteU16(c.S3 + 1110u, (ushort)c.V0);
            c.V1 = (uint)m.ReadU8(c.S4 + 420u);
            c.V1 = c.V1 << 12;
            int tmp_101 = (int)c.V1;
            int tmp_102 = (int)c.A0;
            long tmp_103 = ((long)tmp_101) * ((long)tmp_102);
            c.LO = (uint)tmp_103;
            c.HI = (uint)(tmp_103 >> 32);
            c.A0 = 3054174208u;
            c.V1 = (uint)((int)c.V1 >> 31);
            c.T2 = c.HI;
            c.V0 = (uint)((int)c.T2 >> 2);
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.S3 + 1104u, c.V0);
            // 0xB60B60B7 is negative as an int, so adding x back to the HI word and shifting right
            // 8 divides by 360. Output+56 and +58 get source bytes 94 and 95 times 4096/360.
            // Example: 90 gives 1024.
            c.V0 = (uint)m.ReadU8(c.S4 + 94u);
            c.A0 = c.A0 | 24759u;
            c.V0 = c.V0 << 12;
            int tmp_104 = (int)c.V0;
            int tmp_105 = (int)c.A0;
            long tmp_106 = ((long)tmp_104) * ((long)tmp_105);
            c.LO = (uint)tmp_106;
            c.HI = (uint)(tmp_106 >> 32);
            c.T2 = c.HI;
            c.V0 = c.T2 + c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            m.WriteU16(c.S3 + 56u, (ushort)c.V0);
            c.V0 = (uint)m.ReadU8(c.S4 + 95u);
            c.V0 = c.V0 << 12;
            int tmp_107 = (int)c.V0;
            int tmp_108 = (int)c.A0;
            long tmp_109 = ((long)tmp_107) * ((long)tmp_108);
            c.LO = (uint)tmp_109;
            c.HI = (uint)(tmp_109 >> 32);
            c.T2 = c.HI;
            c.V0 = c.T2 + c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            m.WriteU16(c.S3 + 58u, (ushort)c.V0);
            // Source byte 280 is multiplied by 5 and shifted left 13 (b*10*4096) before the /360
            // step, so 36 gives 4096 at output+98.
            c.V1 = (uint)m.ReadU8(c.S4 + 280u);
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 13;
            int tmp_110 = (int)c.V0;
            int tmp_111 = (int)c.A0;
            long tmp_112 = ((long)tmp_110) * ((long)tmp_111);
            c.LO = (uint)tmp_112;
            c.HI = (uint)(tmp_112 >> 32);
            c.T2 = c.HI;
            c.V0 = c.T2 + c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            m.WriteU16(c.S3 + 98u, (ushort)c.V0);
            // A routine is called with a byte from a fixed global address and its result is used
            // as a pointer. If bit value 4 of its halfword at +8 is set, output+98 is overwritten
            // with 1479.
            c.V0 = 2148204544u;
            c.A0 = (uint)m.ReadU8(c.V0 - 3536u);
            c.RA = 2147689720u;
            Dispatcher.Call(c, m, 2147880596u);
            c.V0 = (uint)m.ReadU16(c.V0 + 8u);
            c.V0 = c.V0 & 4u;
            if (c.V0 == 0u) {
                c.V0 = 1479u;
            } else {
                c.V0 = 1479u;
                m.WriteU16(c.S3 + 98u, (ushort)c.V0);
            }
            // The count c is source byte 68. For i < c, output+72+2i = byte[69+i]*128 and
            // output+84+2i = byte[75+i]*4096/1800 (0x91A2B3C5: add x, HI shifted right 10).
            // Example: 225 gives 512. A count of 0 skips the loop.
            c.S1 = 0u;
            c.T0 = (uint)m.ReadU8(c.S4 + 68u);
            c.A3 = c.S4 + 69u;
            c.A0 = c.T0 & 255u;
            long tmp_113;
            if (c.A0 == 0u) {
                c.A2 = c.S4 + 75u;
            } else {
                c.A2 = c.S4 + 75u;
                c.A1 = 2443313152u;
                c.A1 = c.A1 | 46021u;
                c.V1 = c.S3;
                while (true) {
                    c.V0 = c.A3 + c.S1;
                    c.V0 = (uint)m.ReadU8(c.V0);
                    c.V0 = c.V0 << 7;
                    m.WriteU16(c.V1 + 72u, (ushort)c.V0);
                    c.V0 = c.A2 + c.S1;
                    c.V0 = (uint)m.ReadU8(c.V0);
                    c.V0 = c.V0 << 12;
                    int tmp_114 = (int)c.V0;
                    int tmp_115 = (int)c.A1;
                    tmp_113 = ((long)tmp_114) * ((long)tmp_115);
                    c.LO = (uint)tmp_113;
                    c.HI = (uint)(tmp_113 >> 32);
                    c.S1 = c.S1 + 1u;
                    c.T2 = c.HI;
                    c.V0 = c.T2 + c.V0;
                    c.V0 = (uint)((int)c.V0 >> 10);
                    m.WriteU16(c.V1 + 84u, (ushort)c.V0);
                    c.V0 = (uint)((int)c.S1 < (int)c.A0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.V1 = c.V1 + 2u;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 2u;
            }
            // Output+60 stores the count, and +64 and +68 store the addresses of the two arrays
            // just filled, so readers find them through the record.
            c.S0 = (uint)((short)m.ReadU16(c.S3 + 12u));
            c.V1 = (uint)((short)m.ReadU16(c.S3 + 14u));
            c.S1 = (uint)((short)m.ReadU16(c.S3 + 24u));
            c.V0 = c.T0 & 255u;
            m.WriteU16(c.S3 + 60u, (ushort)c.V0);
            c.V0 = c.S3 + 72u;
            m.WriteU32(c.S3 + 64u, c.V0);
            c.V0 = c.S3 + 84u;
            m.WriteU32(c.S3 + 68u, c.V0);
            // S0 is the sum of the two split halves at output+12 and +14, and S1 is output+24. A
            // routine is called with (S0, S0 − S1) and then with (S0, S0 + S1), and the results
            // times 8 go to output+100 and +102.
            c.S0 = c.S0 + c.V1;
            c.A0 = c.S0;
            c.A1 = c.S0 - c.S1;
            c.RA = 2147689904u;
            Dispatcher.Call(c, m, 2148014832u);
            c.A0 = c.S0;
            c.A1 = c.A0 + c.S1;
            c.V0 = c.V0 << 3;
            m.WriteU16(c.S3 + 100u, (ushort)c.V0);
            c.RA = 2147689924u;
            Dispatcher.Call(c, m, 2148014832u);
            // Source bytes 108 and 109 are each turned into b*4096/360, negated, divided by 10,
            // and stored at output+872 and +874. Example: 90 gives 1024, then −102.
            c.A1 = 3054174208u;
            c.V0 = c.V0 << 3;
            m.WriteU16(c.S3 + 102u, (ushort)c.V0);
            c.V1 = (uint)m.ReadU8(c.S4 + 108u);
            c.A1 = c.A1 | 24759u;
            c.V1 = c.V1 << 12;
            int tmp_116 = (int)c.V1;
            int tmp_117 = (int)c.A1;
            long tmp_118 = ((long)tmp_116) * ((long)tmp_117);
            c.LO = (uint)tmp_118;
            c.HI = (uint)(tmp_118 >> 32);
            c.A0 = 1717960704u;
            c.A0 = c.A0 | 26215u;
            c.T2 = c.HI;
            c.V0 = c.T2 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 8);
            c.V1 = (uint)((int)c.V1 >> 31);
            c.V0 = c.V0 - c.V1;
            c.V0 = 0u - c.V0;
            int tmp_119 = (int)c.V0;
            int tmp_120 = (int)c.A0;
            long tmp_121 = ((long)tmp_119) * ((long)tmp_120);
            c.LO = (uint)tmp_121;
            c.HI = (uint)(tmp_121 >> 32);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.T2 = c.HI;
            c.V1 = (uint)((int)c.T2 >> 2);
            c.V1 = c.V1 - c.V0;
            m.WriteU16(c.S3 + 872u, (ushort)c.V1);
            c.V0 = (uint)m.ReadU8(c.S4 + 109u);
            c.V0 = c.V0 << 12;
            int tmp_122 = (int)c.V0;
            int tmp_123 = (int)c.A1;
            long tmp_124 = ((long)tmp_122) * ((long)tmp_123);
            c.LO = (uint)tmp_124;
            c.HI = (uint)(tmp_124 >> 32);
            c.T2 = c.HI;
            c.V1 = c.T2 + c.V0;
            c.V1 = (uint)((int)c.V1 >> 8);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.V1 - c.V0;
            c.V1 = 0u - c.V1;
            int tmp_125 = (int)c.V1;
            int tmp_126 = (int)c.A0;
            long tmp_127 = ((long)tmp_125) * ((long)tmp_126);
            c.LO = (uint)tmp_127;
            c.HI = (uint)(tmp_127 >> 32);
            c.A1 = c.S3;
            c.A0 = 0u;
            c.V1 = (uint)((int)c.V1 >> 31);
            c.T2 = c.HI;
            c.V0 = (uint)((int)c.T2 >> 2);
            c.V0 = c.V0 - c.V1;
            m.WriteU16(c.S3 + 874u, (ushort)c.V0);
            // Source bytes 398 and 399 have 128 subtracted, so 0..255 maps to −128..127, and are
            // stored at output+876 and +878.
            while (true) {
                c.V0 = c.S4 + c.A0;
                c.V0 = (uint)m.ReadU8(c.V0 + 398u);
                c.A0 = c.A0 + 1u;
                c.V0 = c.V0 - 128u;
                m.WriteU16(c.A1 + 876u, (ushort)c.V0);
                c.V0 = (uint)(c.A0 < 2u ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.A1 = c.A1 + 2u;
                Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 2u;
            // A non-zero source byte 87 is multiplied by 400 (3, 24, 25, then ×16) and passed to a
            // routine. Its result goes with 652 and 7 into a call whose result is stored at
            // output+104. When the byte is zero, output+104 is not written.
            c.V0 = (uint)m.ReadU8(c.S4 + 87u);
            if (c.V0 == 0u) {
                c.A0 = c.V0 << 1;
            } else {
                c.A0 = c.V0 << 1;
                c.A0 = c.A0 + c.V0;
                c.A0 = c.A0 << 3;
                c.A0 = c.A0 + c.V0;
                c.A0 = c.A0 << 4;
                c.RA = 2147690148u;
                Dispatcher.Call(c, m, 2147683372u);
                c.A0 = 652u;
                c.A1 = c.V0;
                c.A2 = 7u;
                c.RA = 2147690164u;
                Dispatcher.Call(c, m, 2147966608u);
                m.WriteU32(c.S3 + 104u, c.V0);
            }
            // A non-zero source byte 88 gives S2 = b*400. The signed halves at output+12 and +14
            // are each passed with S2 and 4, and the results go to output+108 and +112. A2 doubles
            // as the shift count.
            c.V0 = (uint)m.ReadU8(c.S4 + 88u);
            if (c.V0 == 0u) {
                c.A2 = 4u;
            } else {
                c.A2 = 4u;
                c.V1 = c.V0;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.S2 = c.V0 << ((int)c.A2 & 31);
                c.A0 = (uint)((short)m.ReadU16(c.S3 + 12u));
                c.A1 = c.S2;
                c.RA = 2147690220u;
                Dispatcher.Call(c, m, 2147966608u);
                c.A1 = c.S2;
                c.A0 = (uint)((short)m.ReadU16(c.S3 + 14u));
                c.A2 = 4u;
                m.WriteU32(c.S3 + 108u, c.V0);
                c.RA = 2147690240u;
                Dispatcher.Call(c, m, 2147966608u);
                m.WriteU32(c.S3 + 112u, c.V0);
            }
            // A non-zero source byte 89 times 400 goes through a routine into S2. That value is
            // combined with output+24 and +26 (third argument 4) into output+116 and +120.
            c.V0 = (uint)m.ReadU8(c.S4 + 89u);
            if (c.V0 == 0u) {
                c.A0 = c.V0 << 1;
            } else {
                c.A0 = c.V0 << 1;
                c.A0 = c.A0 + c.V0;
                c.A0 = c.A0 << 3;
                c.A0 = c.A0 + c.V0;
                c.A0 = c.A0 << 4;
                c.RA = 2147690280u;
                Dispatcher.Call(c, m, 2147683396u);
                c.S2 = c.V0;
                c.A1 = c.S2;
                c.A0 = (uint)((short)m.ReadU16(c.S3 + 24u));
                c.A2 = 4u;
                c.RA = 2147690300u;
                Dispatcher.Call(c, m, 2147966608u);
                c.A1 = c.S2;
                c.A0 = (uint)((short)m.ReadU16(c.S3 + 26u));
                c.A2 = 4u;
                m.WriteU32(c.S3 + 116u, c.V0);
                c.RA = 2147690320u;
                Dispatcher.Call(c, m, 2147966608u);
                m.WriteU32(c.S3 + 120u, c.V0);
            }
            // Fills the two 52-byte blocks at output+300 and +352 from source offsets 110 and 122,
            // with bytes 396 and 397 and S5. These are the blocks walked by the loop at 1356.
            c.A0 = c.S3 + 300u;
            c.A1 = c.S4 + 110u;
            c.A2 = (uint)m.ReadU8(c.S4 + 396u);
            c.A3 = c.S5;
            c.RA = 2147690344u;
            Dispatcher.Call(c, m, 2147684244u);
            c.A0 = c.S3 + 352u;
            c.A1 = c.S4 + 122u;
            c.A2 = (uint)m.ReadU8(c.S4 + 397u);
            c.A3 = c.S5;
            c.RA = 2147690364u;
            Dispatcher.Call(c, m, 2147684244u);
            c.A2 = 274857984u;
            c.V0 = (uint)m.ReadU8(c.S4 + 278u);
            c.A2 = c.A2 | 19923u;
            c.V0 = c.V0 << 12;
            int tmp_128 = (int)c.V0;
            int tmp_129 = (int)c.A2;
            long tmp_130 = ((long)tmp_128) * ((long)tmp_129);
            c.LO = (uint)tmp_130;
            c.HI = (uint)(tmp_130 >> 32);
            c.V1 = c.HI;
            c.V0 = (uint)((int)c.V1 >> 6);
            m.WriteU16(c.S3 + 36u, (ushort)c.V0);
            c.V1 = (uint)m.ReadU8(c.S4 + 279u);
            c.V1 = c.V1 << 12;
            int tmp_131 = (int)c.V1;
            int tmp_132 = (int)c.A2;
            long tmp_133 = ((long)tmp_131) * ((long)tmp_132);
            c.LO = (uint)tmp_133;
            c.HI = (uint)(tmp_133 >> 32);
            c.A0 = (uint)((short)m.ReadU16(c.S3 + 36u));
            c.T0 = c.HI;
            c.V0 = (uint)((short)m.ReadU16(c.S3 + 22u));
            int tmp_134 = (int)c.A0;
            int tmp_135 = (int)c.V0;
            long tmp_136 = ((long)tmp_134) * ((long)tmp_135);
            c.LO = (uint)tmp_136;
            c.HI = (uint)(tmp_136 >> 32);
            c.V1 = (uint)((int)c.V1 >> 31);
            c.A0 = (uint)((int)c.T0 >> 6);
            c.A0 = c.A0 - c.V1;
            c.V0 = c.A0 << 16;
            c.A1 = c.LO;
            c.V1 = (uint)((short)m.ReadU16(c.S3 + 20u));
            c.V0 = (uint)((int)c.V0 >> 16);
            int tmp_137 = (int)c.V0;
            int tmp_138 = (int)c.V1;
            long tmp_139 = ((long)tmp_137) * ((long)tmp_138);
            c.LO = (uint)tmp_139;
            c.HI = (uint)(tmp_139 >> 32);
            m.WriteU16(c.S3 + 38u, (ushort)c.A0);
            c.V1 = (uint)((int)c.A1 >> 12);
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 12);
            c.A1 = c.V1 + c.V0;
            c.V0 = c.A1 << 16;
            c.V1 = (uint)((int)c.V0 >> 16);
            // The blend is sign-extended into V1 and capped at 819 for the formula below.
            // Output+34 keeps the uncapped value.
            c.V0 = (uint)((int)c.V1 < 820 ? 1 : 0);
            if (c.V0 != 0u) {
                m.WriteU16(c.S3 + 34u, (ushort)c.A1);
            } else {
                m.WriteU16(c.S3 + 34u, (ushort)c.A1);
                c.V1 = 819u;
            }
            // Computes ((V1 − 225)*230/594 + 50, masked to 16 bits, − 150)*4096/1000. Here 230
            // comes from the shift chain and 594 from 0x6E5478AD with HI shifted right 8. Example:
            // V1 = 819 gives 230 + 50 − 150 = 130, so 532.
            c.A0 = 1850998784u;
            c.A0 = c.A0 | 30893u;
            c.V1 = c.V1 - 225u;
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 1;
            int tmp_140 = (int)c.V0;
            int tmp_141 = (int)c.A0;
            long tmp_142 = ((long)tmp_140) * ((long)tmp_141);
            c.LO = (uint)tmp_142;
            c.HI = (uint)(tmp_142 >> 32);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.T2 = c.HI;
            c.V1 = (uint)((int)c.T2 >> 8);
            c.V1 = c.V1 - c.V0;
            c.V1 = c.V1 + 50u;
            c.V1 = c.V1 & 65535u;
            c.V1 = c.V1 - 150u;
            c.V1 = c.V1 << 12;
            int tmp_143 = (int)c.V1;
            int tmp_144 = (int)c.A2;
            long tmp_145 = ((long)tmp_143) * ((long)tmp_144);
            c.LO = (uint)tmp_145;
            c.HI = (uint)(tmp_145 >> 32);
            c.V1 = (uint)((int)c.V1 >> 31);
            c.T2 = c.HI;
            c.V0 = (uint)((int)c.T2 >> 6);
            c.V0 = c.V0 - c.V1;
            c.S0 = c.V0;
            c.V0 = c.V0 << 16;
            // If the result's low 16 bits are negative (V1 = 225 gives −100, so −409), it counts
            // as 0. S0 is then output+34's blend plus that non-negative offset.
            if ((int)c.V0 >= 0) {
                c.S0 = c.S0 + c.A1;
            } else {
                c.S0 = c.S0 + c.A1;
                c.S0 = 0u;
                c.S0 = c.S0 + c.A1;
            }
            // S0 is sign-extended to 16 bits and passed with output+18 and then output+16, with a
            // zero third argument. Each result is halved toward zero and stored at output+30 and
            // +32.
            c.S0 = c.S0 << 16;
            c.S0 = (uint)((int)c.S0 >> 16);
            c.A0 = c.S0;
            c.A1 = (uint)((short)m.ReadU16(c.S3 + 18u));
            c.A2 = 0u;
            c.RA = 2147690652u;
            Dispatcher.Call(c, m, 2147966608u);
            c.A0 = c.S0;
            c.A2 = 0u;
            c.V1 = c.V0 >> 31;
            c.V1 = c.V1 + c.V0;
            c.A1 = (uint)((short)m.ReadU16(c.S3 + 16u));
            c.V1 = (uint)((int)c.V1 >> 1);
            m.WriteU16(c.S3 + 30u, (ushort)c.V1);
            c.RA = 2147690684u;
            Dispatcher.Call(c, m, 2147966608u);
            c.V1 = c.V0 >> 31;
            c.V1 = c.V1 + c.V0;
            c.V1 = (uint)((int)c.V1 >> 1);
            m.WriteU16(c.S3 + 32u, (ushort)c.V1);
            // A routine maps the signed source halfword at offset 90 to v, and output+40 = v*4.
            // The call at 1290 gets 4096 and the sign-extended v*4 and fills output+42. Output+40
            // with 40141 fills the word at output+1072.
            c.A0 = (uint)((short)m.ReadU16(c.S4 + 90u));
            c.RA = 2147690712u;
            Dispatcher.Call(c, m, 2147683236u);
            c.A0 = 4096u;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A1 = c.V0 << 18;
            c.A1 = (uint)((int)c.A1 >> 16);
            c.A2 = 0u;
            c.V0 = c.V0 << 2;
            m.WriteU16(c.S3 + 40u, (ushort)c.V0);
            c.RA = 2147690748u;
            Dispatcher.Call(c, m, 2147966608u);
            c.A0 = (uint)((short)m.ReadU16(c.S3 + 40u));
            c.A1 = 40141u;
            m.WriteU16(c.S3 + 42u, (ushort)c.V0);
            c.RA = 2147690764u;
            Dispatcher.Call(c, m, 2147965532u);
            // S0 = output+40 − 2*(output+348 + output+400), the value left after subtracting the
            // two doubled block fields. All the steps up to 1352 run only when S0 is positive;
            // otherwise output+44, +1076 and +1080 are left untouched.
            c.V1 = (uint)((short)m.ReadU16(c.S3 + 348u));
            c.A0 = (uint)((short)m.ReadU16(c.S3 + 400u));
            m.WriteU32(c.S3 + 1072u, c.V0);
            c.V0 = (uint)((short)m.ReadU16(c.S3 + 40u));
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 1;
            c.S0 = c.V0 - c.V1;
            if ((int)c.S0 <= 0) {
                c.A0 = 4096u;
            } else {
                c.A0 = 4096u;
                c.A1 = c.S0;
                c.A2 = 0u;
                c.RA = 2147690812u;
                Dispatcher.Call(c, m, 2147966608u);
                // S0 is combined with 40141 and then with each split weight (+22, then +20), and
                // the results go to output+1076 and +1080.
                c.A0 = c.S0;
                c.A1 = 40141u;
                m.WriteU16(c.S3 + 44u, (ushort)c.V0);
                c.RA = 2147690828u;
                Dispatcher.Call(c, m, 2147965532u);
                c.A1 = (uint)((short)m.ReadU16(c.S3 + 22u));
                c.A0 = c.V0;
                c.RA = 2147690840u;
                Dispatcher.Call(c, m, 2147965532u);
                c.A0 = c.S0;
                c.A1 = 40141u;
                m.WriteU32(c.S3 + 1076u, c.V0);
                c.RA = 2147690856u;
                Dispatcher.Call(c, m, 2147965532u);
                c.A1 = (uint)((short)m.ReadU16(c.S3 + 20u));
                c.A0 = c.V0;
                c.RA = 2147690868u;
                Dispatcher.Call(c, m, 2147965532u);
                // The call with S0, output+40 and 0 leaves its result in V0. Output+30 is then
                // multiplied by S0 and output+32 by V0, each shifted right 12 and stored back.
                c.A0 = c.S0;
                c.A1 = (uint)((short)m.ReadU16(c.S3 + 40u));
                c.A2 = 0u;
                m.WriteU32(c.S3 + 1080u, c.V0);
                c.RA = 2147690888u;
                Dispatcher.Call(c, m, 2147966608u);
                c.V1 = (uint)((short)m.ReadU16(c.S3 + 30u));
                int tmp_146 = (int)c.S0;
                int tmp_147 = (int)c.V1;
                long tmp_148 = ((long)tmp_146) * ((long)tmp_147);
                c.LO = (uint)tmp_148;
                c.HI = (uint)(tmp_148 >> 32);
                c.T0 = c.LO;
                c.V1 = (uint)((short)m.ReadU16(c.S3 + 32u));
                int tmp_149 = (int)c.V0;
                int tmp_150 = (int)c.V1;
                long tmp_151 = ((long)tmp_149) * ((long)tmp_150);
                c.LO = (uint)tmp_151;
                c.HI = (uint)(tmp_151 >> 32);
                c.V0 = (uint)((int)c.T0 >> 12);
                m.WriteU16(c.S3 + 30u, (ushort)c.V0);
                c.V1 = c.LO;
                c.V0 = (uint)((int)c.V1 >> 12);
                m.WriteU16(c.S3 + 32u, (ushort)c.V0);
            }
            // Two passes call one routine with the output record, the 52-byte block at
            // output+300+52i, the source record and the index i (0 or 1), with S5 in the stack
            // slot.
            c.S1 = 0u;
            c.S0 = 300u;
            while (true) {
                m.WriteU32(c.SP + 16u, c.S5);
                c.A0 = c.S3;
                c.A1 = c.S3 + c.S0;
                c.A2 = c.S4;
                c.A3 = c.S1;
                c.RA = 2147690968u;
                Dispatcher.Call(c, m, 2147685116u);
                c.S1 = c.S1 + 1u;
                c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.S0 = c.S0 + 52u;
                Irq.Poll(c, m);
            }
            c.S0 = c.S0 + 52u;
            // A last call receives the finished output record and S5.
            c.A0 = c.S3;
            c.A1 = c.S5;
            c.RA = 2147690996u;
            Dispatcher.Call(c, m, 2147683420u);
            // Epilogue: restores RA and S0–S5 from the frame, sets V0 to 0 and releases the 128
            // bytes, so the caller sees its saved registers unchanged.
            c.RA = m.ReadU32(c.SP + 120u);
            c.S5 = m.ReadU32(c.SP + 116u);
            c.S4 = m.ReadU32(c.SP + 112u);
            c.S3 = m.ReadU32(c.SP + 108u);
            c.S2 = m.ReadU32(c.SP + 104u);
            c.S1 = m.ReadU32(c.SP + 100u);
            c.S0 = m.ReadU32(c.SP + 96u);
            c.V0 = 0u;
            c.SP = c.SP + 128u;
        }
    }
}
