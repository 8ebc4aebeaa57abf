/*
 * Runs on an emulated MIPS register file (CpuContext) and memory (IMemory): arguments arrive in
 * A0–A2, results leave in V0, and other routines are reached through Dispatcher.Call with RA set
 * to the return address. Routines that make calls save their S registers and RA in a frame cut
 * from SP and reload them before returning. gt2_ovr5_load_license fills a 1420-byte record at a
 * fixed address from an entry found for the byte string in A0. entry_80010368_gt2_05 fills 6
 * groups of 10 entries of 68 bytes, and entry_8001050C_gt2_05 calls it with a fixed buffer. The
 * max3 and min3 routines pick one of three signed values, and gt2_ovr5_load_replay_mode_04_task00
 * splits a 15-bit value into 5-bit fields and derives three halfwords from them.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Builds the record at S4 = base + 49020, where base is 2149384192 - 26400, and returns
        /// that address in V0. S5 holds the entry returned for the A0 string. Its halfwords at 0, 2
        /// and 148, its word at 4 and its bytes at 68 and 69 feed the record. Loops call Irq.Poll
        /// between passes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr5_load_license(CpuContext c, IMemory m)
        {
            // Uses a 48-byte frame. S0–S5 and RA are stored at SP+16..40 and reloaded at the end,
            // so callers get these registers back unchanged.
            c.SP = c.SP - 48;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            c.V0 = 2148073472;
            c.A1 = c.S1;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = 2149384192;
            c.S0 = c.S0 - 26400;
            m.WriteU32(c.SP + 28, c.S3);
            // S3 keeps this global word for the whole method. It is the first argument of the
            // first call and of every call to 2147975532.
            c.S3 = m.ReadU32(c.V0 + 11884);
            c.V0 = 49020;
            m.WriteU32(c.SP + 32, c.S4);
            c.S4 = c.S0 + c.V0;
            m.WriteU32(c.SP + 40, c.RA);
            m.WriteU32(c.SP + 36, c.S5);
            m.WriteU32(c.SP + 24, c.S2);
            c.A0 = c.S3;
            c.RA = 2147549376;
            // The call gets the global word and the A0 string. Its result becomes S5, the entry
            // read for the rest of the method.
            Dispatcher.Call(c, m, 2147975948);
            c.A0 = c.S4;
            c.A1 = 0;
            c.A2 = 1420;
            c.S5 = c.V0;
            c.RA = 2147549396;
            // The arguments are the record, 0 and 1420. Every later store into the record lies
            // inside those 1420 bytes; the highest, the word at 1416, ends exactly at 1420.
            Dispatcher.Call(c, m, 2148060720);
            c.S2 = 2;
            // The ReadWordLeft/Right and WriteWordLeft/Right pairs move a 32-bit word at any
            // alignment. Here they copy base+1..base+8 into record bytes 0..7, which need not be
            // 4-byte aligned.
            c.A3 = m.ReadWordLeft(c.A3, c.S0 + 4);
            c.A3 = m.ReadWordRight(c.A3, c.S0 + 1);
            c.T0 = m.ReadWordLeft(c.T0, c.S0 + 8);
            c.T0 = m.ReadWordRight(c.T0, c.S0 + 5);
            m.WriteWordLeft(c.S4 + 3, c.A3);
            m.WriteWordRight(c.S4, c.A3);
            m.WriteWordLeft(c.S4 + 7, c.T0);
            m.WriteWordRight(c.S4 + 4, c.T0);
            c.S0 = 1;
            c.V0 = 3;
            // Record bytes 8, 9 and 10 get 2, 1 and 3. S2 = 2 and S0 = 1 are kept afterwards as
            // shift counts and as the constant 1.
            m.WriteU8(c.S4 + 8, unchecked((byte)(c.S2)));
            m.WriteU8(c.S4 + 9, unchecked((byte)(c.S0)));
            m.WriteU8(c.S4 + 10, unchecked((byte)(c.V0)));
            c.V0 = m.ReadU8(c.S5 + 68);
            m.WriteU8(c.S4 + 14, 0);
            // This is an unsigned compare against 1, so byte 13 becomes 1 only when entry byte 68
            // is 0.
            c.V0 = unchecked((uint)(c.V0 < c.S0 ? 1 : 0));
            m.WriteU8(c.S4 + 13, unchecked((byte)(c.V0)));
            c.A1 = m.ReadU16(c.S5);
            c.A0 = c.S3;
            c.RA = 2147549480;
            // Each halfword at entry offsets 0, 2 and 148 goes with the global word to 2147975532.
            // That result is then passed to a separate routine together with the record, or with
            // record+68 for the last one.
            Dispatcher.Call(c, m, 2147975532);
            c.A0 = c.S4;
            c.A1 = c.V0;
            c.RA = 2147549492;
            Dispatcher.Call(c, m, 2147870024);
            c.A1 = m.ReadU16(c.S5 + 2);
            c.A0 = c.S3;
            c.RA = 2147549504;
            Dispatcher.Call(c, m, 2147975532);
            c.A0 = c.S4;
            c.A1 = c.V0;
            c.RA = 2147549516;
            Dispatcher.Call(c, m, 2147870192);
            c.A1 = m.ReadU16(c.S5 + 148);
            c.A0 = c.S3;
            c.RA = 2147549528;
            Dispatcher.Call(c, m, 2147975532);
            c.A0 = c.S4 + 68;
            c.A1 = c.V0;
            c.RA = 2147549540;
            Dispatcher.Call(c, m, 2148060892);
            c.A0 = c.S1;
            c.RA = 2147549548;
            // The original A0 string is passed to 2147549184, and the low byte of its result
            // becomes record byte 11.
            Dispatcher.Call(c, m, 2147549184);
            m.WriteU8(c.S4 + 11, unchecked((byte)(c.V0)));
            // Bytes 3 and 4 of the string are read as signed chars and combined as ASCII decimal
            // digits: (b3 - 48) * 10 + (b4 - 48). The times ten is built as ((x << 2) + x) << 1.
            // For digits '1' and '7' this gives 17, and only the low byte is stored, at record
            // byte 12.
            c.V1 = unchecked((uint)((sbyte)m.ReadU8(c.S1 + 3)));
            c.V1 = c.V1 - 48;
            c.V0 = c.V1 << ((int)c.S2 & 31);
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << ((int)c.S0 & 31);
            c.V1 = unchecked((uint)((sbyte)m.ReadU8(c.S1 + 4)));
            c.V0 = c.V0 - 48;
            c.V0 = c.V0 + c.V1;
            m.WriteU8(c.S4 + 12, unchecked((byte)(c.V0)));
            c.A1 = m.ReadU8(c.S5 + 69);
            c.V1 = m.ReadU32(c.S4 + 1416);
            // Halfwords 1404, 1410 and 1412 are set to 0xFFFF, while halfword 1414 and byte 1408
            // are zeroed.
            c.V0 = uint.MaxValue;
            m.WriteU16(c.S4 + 1404, unchecked((ushort)(c.V0)));
            m.WriteU16(c.S4 + 1410, unchecked((ushort)(c.V0)));
            m.WriteU16(c.S4 + 1412, unchecked((ushort)(c.V0)));
            c.V0 = 2148073472;
            m.WriteU8(c.S4 + 90, unchecked((byte)(c.S0)));
            c.V0 = m.ReadU32(c.V0 + 10360);
            // 4294967289 is ~6, so the flags word at 1416 keeps its other bits, gains bit 0 and
            // loses bits 1 and 2. For example, 0x0000000E becomes 0x00000009.
            c.A0 = 4294967289;
            m.WriteU16(c.S4 + 1414, 0);
            m.WriteU8(c.S4 + 1408, 0);
            c.V1 = c.V1 | c.S0;
            c.V1 = c.V1 & c.A0;
            m.WriteU32(c.S4 + 1416, c.V1);
            // Both branches store entry byte 69 as record byte 15. They differ only in A0 for the
            // next call: it is S3 + 256, unless the global word at +10360 equals 2, in which case
            // it is the word at +10352 plus 16.
            if (c.V0 != c.S2)
            {
                m.WriteU8(c.S4 + 15, unchecked((byte)(c.A1)));
                c.A0 = c.S3 + 256;
            }
            else
            {
                m.WriteU8(c.S4 + 15, unchecked((byte)(c.A1)));
                c.V0 = 2148073472;
                c.V0 = m.ReadU32(c.V0 + 10352);
                c.A0 = c.V0 + 16;
            }

            // The mask 0x03FFFFFF splits the entry word at offset 4 into its top 6 bits (S3) and
            // its low 26 bits (S2). The low part minus one is A1 for 2147975224. For example,
            // 0x0C000010 gives S3 = 3, S2 = 16 and A1 = 15.
            c.V0 = 67043328;
            c.S2 = m.ReadU32(c.S5 + 4);
            c.V0 = c.V0 | 65535;
            c.S3 = c.S2 >> 26;
            c.S2 = c.S2 & c.V0;
            c.A1 = c.S2 - 1;
            c.RA = 2147549708;
            Dispatcher.Call(c, m, 2147975224);
            // S0 now points at record+92, so S0+140..143 are record bytes 232..235. The 208 bytes
            // from there are passed with 0 to the same routine used for the whole record.
            c.S0 = c.S4 + 92;
            c.A0 = c.S0;
            c.A1 = 0;
            c.A2 = 208;
            c.S1 = c.V0;
            c.RA = 2147549732;
            Dispatcher.Call(c, m, 2148060720);
            // The word found at the call's result becomes the first word of this sub-block. It is
            // replaced below if the halfword at record+128 is non-zero.
            c.V0 = m.ReadU32(c.S1);
            c.A0 = c.S2;
            m.WriteU32(c.S4 + 92, c.V0);
            c.V0 = 2148073472;
            c.V0 = c.V0 + 5664;
            // The 6-bit top field indexes a byte table at 2148073472 + 5664. The byte found is
            // stored as a word at record+96.
            c.S3 = c.S3 + c.V0;
            c.V1 = m.ReadU8(c.S3);
            c.V0 = 1;
            m.WriteU8(c.S0 + 140, unchecked((byte)(c.V0)));
            m.WriteU8(c.S0 + 141, 0);
            m.WriteU32(c.S0 + 4, c.V1);
            c.RA = 2147549780;
            // The 26-bit value goes to 2147969216, and that routine's result is sent with
            // record+100 to 2147971008.
            Dispatcher.Call(c, m, 2147969216);
            c.A0 = c.V0;
            c.A1 = c.S4 + 100;
            c.RA = 2147549792;
            Dispatcher.Call(c, m, 2147971008);
            c.A1 = m.ReadU16(c.S0 + 36);
            c.V0 = 3;
            m.WriteU8(c.S0 + 142, unchecked((byte)(c.V0)));
            // A1 holds an unsigned halfword, so this signed test is true only for 0. Byte
            // record+235 is zeroed in both paths. Only for a non-zero halfword is 2147970860
            // called, with A0 = 5 and the halfword still in A1; the word at offset 8 of its result
            // then replaces the sub-block's first word.
            if ((int)c.A1 <= 0) { m.WriteU8(c.S0 + 143, 0); }
            else
            {
                m.WriteU8(c.S0 + 143, 0);
                c.A0 = 5;
                c.RA = 2147549820;
                Dispatcher.Call(c, m, 2147970860);
                c.V0 = m.ReadU32(c.V0 + 8);
                m.WriteU32(c.S4 + 92, c.V0);
            }

            // Copies the 64 bytes at entry+68..131 to 2149384192 - 26464 in 16-byte steps. If the
            // low two bits of the OR of both addresses are zero, both are 4-byte aligned and plain
            // word moves are used; otherwise the left/right pairs move each word. The loop stops
            // when the source reaches entry+132, so exactly four passes run.
            c.V0 = 2149384192;
            c.A0 = c.V0 - 26464;
            c.V1 = c.S5 + 68;
            c.V0 = c.V1 | c.A0;
            c.V0 = c.V0 & 3;
            if (c.V0 == 0)
            {
                c.V0 = c.S5 + 132;
                while (true)
                {
                    c.A3 = m.ReadU32(c.V1);
                    c.T0 = m.ReadU32(c.V1 + 4);
                    c.T1 = m.ReadU32(c.V1 + 8);
                    c.T2 = m.ReadU32(c.V1 + 12);
                    m.WriteU32(c.A0, c.A3);
                    m.WriteU32(c.A0 + 4, c.T0);
                    m.WriteU32(c.A0 + 8, c.T1);
                    m.WriteU32(c.A0 + 12, c.T2);
                    c.V1 = c.V1 + 16;
                    if (c.V1 == c.V0) { break; }

                    c.A0 = c.A0 + 16;
                    Irq.Poll(c, m);
                }
            }
            else
            {
                c.V0 = c.S5 + 132;
                while (true)
                {
                    c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3);
                    c.A3 = m.ReadWordRight(c.A3, c.V1);
                    c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7);
                    c.T0 = m.ReadWordRight(c.T0, c.V1 + 4);
                    c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11);
                    c.T1 = m.ReadWordRight(c.T1, c.V1 + 8);
                    c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15);
                    c.T2 = m.ReadWordRight(c.T2, c.V1 + 12);
                    m.WriteWordLeft(c.A0 + 3, c.A3);
                    m.WriteWordRight(c.A0, c.A3);
                    m.WriteWordLeft(c.A0 + 7, c.T0);
                    m.WriteWordRight(c.A0 + 4, c.T0);
                    m.WriteWordLeft(c.A0 + 11, c.T1);
                    m.WriteWordRight(c.A0 + 8, c.T1);
                    m.WriteWordLeft(c.A0 + 15, c.T2);
                    m.WriteWordRight(c.A0 + 12, c.T2);
                    c.V1 = c.V1 + 16;
                    if (c.V1 == c.V0) { break; }

                    c.A0 = c.A0 + 16;
                    Irq.Poll(c, m);
                }
            }

            c.A0 = c.A0 + 16;
            // 85978 (65536 | 20442) is an offset from the same base used earlier. Base + 85978 and
            // record+100 are the two arguments of the last call.
            c.V0 = 65536;
            c.V0 = c.V0 | 20442;
            c.A0 = c.S4 + 100;
            c.A1 = 2149384192;
            c.A1 = c.A1 - 26400;
            c.A1 = c.A1 + c.V0;
            c.RA = 2147550016;
            Dispatcher.Call(c, m, 2147971500);
            // The record address goes back in V0, then the saved registers are reloaded and SP is
            // raised by 48.
            c.V0 = c.S4;
            c.RA = m.ReadU32(c.SP + 40);
            c.S5 = m.ReadU32(c.SP + 36);
            c.S4 = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 48;
        }

        /// <summary>
        /// Fills 6 groups of 10 entries of 68 bytes from the A0 buffer, 4080 bytes in all. For each
        /// entry it passes the stack area at SP+16, one word from a table at 2147614720 + 17408
        /// (one word per group) and the entry index to 2148060980. It then looks that area up with
        /// the same global word and A0 selection as gt2_ovr5_load_license. The chain's last result
        /// is written at the entry start through 2148060892, and two halfwords are stored at entry
        /// offsets 64 and 66.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010368_gt2_05(CpuContext c, IMemory m)
        {
            // Uses a 96-byte frame. A0 is also saved at SP+96, the caller's argument slot, because
            // S6 advances per group while that saved copy stays the fixed start that the offset in
            // SP+52 is added to.
            c.SP = c.SP - 96;
            c.V0 = 2148204544;
            m.WriteU32(c.SP + 84, c.S7);
            c.S7 = c.V0 - 29168;
            m.WriteU32(c.SP + 80, c.S6);
            m.WriteU32(c.SP + 96, c.A0);
            c.S6 = c.A0;
            c.V0 = 2147614720;
            m.WriteU32(c.SP + 76, c.S5);
            c.S5 = c.V0 + 17408;
            m.WriteU32(c.SP + 92, c.RA);
            m.WriteU32(c.SP + 88, c.FP);
            m.WriteU32(c.SP + 72, c.S4);
            m.WriteU32(c.SP + 68, c.S3);
            m.WriteU32(c.SP + 64, c.S2);
            m.WriteU32(c.SP + 60, c.S1);
            m.WriteU32(c.SP + 56, c.S0);
            // SP+48 counts groups (0..5), and SP+52 holds each group's byte offset, which is group
            // × 680. Both are kept in memory across the calls.
            m.WriteU32(c.SP + 48, 0);
            m.WriteU32(c.SP + 52, 0);
            while (true)
            {
                c.A3 = m.ReadU32(c.SP + 48);
                c.V0 = unchecked((uint)((int)c.A3 < 6 ? 1 : 0));
                if (c.V0 == 0) { c.S1 = 0; break; }
                else
                {
                    c.S1 = 0;
                    // Within a group, S1 counts entries 0..9 and S2 is the entry offset from S6,
                    // restarting at 0. S3 is the same entry's offset from the saved start,
                    // continuing from SP+52, so S6+S2 and start+S3 address the same entry.
                    c.S4 = c.SP + 16;
                    c.FP = 2148204544;
                    c.S3 = m.ReadU32(c.SP + 52);
                    c.S2 = c.S1;
                    while (true)
                    {
                        c.V0 = unchecked((uint)((int)c.S1 < 10 ? 1 : 0));
                        if (c.V0 == 0) { c.A0 = c.S4; break; }

                        c.A0 = c.S4;
                        c.A1 = m.ReadU32(c.S5);
                        c.A2 = c.S1;
                        c.RA = 2147550192;
                        Dispatcher.Call(c, m, 2148060980);
                        c.V0 = 2148073472;
                        c.S0 = m.ReadU32(c.V0 + 11884);
                        c.A1 = c.S4;
                        c.A0 = c.S0;
                        c.RA = 2147550212;
                        Dispatcher.Call(c, m, 2147975948);
                        c.A1 = c.V0;
                        c.V0 = 2148073472;
                        c.V1 = m.ReadU32(c.V0 + 10360);
                        c.V0 = 2;
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 2148073472;
                            c.A0 = c.S0 + 256;
                        }
                        else
                        {
                            c.V0 = 2148073472;
                            c.V0 = m.ReadU32(c.V0 + 10352);
                            c.A0 = c.V0 + 16;
                        }

                        // Only the low 26 bits of the found entry's word at offset 4 are used
                        // here.
                        c.V0 = 67043328;
                        c.S0 = m.ReadU32(c.A1 + 4);
                        c.V0 = c.V0 | 65535;
                        c.S0 = c.S0 & c.V0;
                        c.A1 = c.S0 - 1;
                        c.RA = 2147550276;
                        Dispatcher.Call(c, m, 2147975224);
                        // A0 takes the 26-bit value before S0 is replaced by the lookup result.
                        // That result is read again after the next four calls.
                        c.A0 = c.S0;
                        c.S0 = c.V0;
                        c.RA = 2147550288;
                        Dispatcher.Call(c, m, 2147969216);
                        c.A1 = 2148204544;
                        c.A1 = c.A1 - 29304;
                        c.A0 = c.V0;
                        c.RA = 2147550304;
                        Dispatcher.Call(c, m, 2147971008);
                        // The fixed area at 2148204544 - 29304 is the second argument of the
                        // previous call and the first of this one. S7 and FP - 28720 then go to
                        // 2147965232.
                        c.A0 = 2148204544;
                        c.A0 = c.A0 - 29304;
                        c.A1 = c.S7;
                        c.RA = 2147550320;
                        Dispatcher.Call(c, m, 2147971500);
                        c.A0 = c.S7;
                        c.A1 = c.FP - 28720;
                        c.RA = 2147550332;
                        Dispatcher.Call(c, m, 2147965232);
                        c.A0 = m.ReadU32(c.S0);
                        // S1 is incremented here, and the loop test sees the new value, so each
                        // group gets exactly 10 entries.
                        c.S1 = c.S1 + 1;
                        c.RA = 2147550344;
                        Dispatcher.Call(c, m, 2147879656);
                        c.A0 = c.S6 + c.S2;
                        c.A1 = c.V0;
                        c.RA = 2147550356;
                        Dispatcher.Call(c, m, 2148060892);
                        // Both offsets advance by 68. The byte at S7+138 and the halfword at FP -
                        // 28720 are stored as entry halfwords 66 and 64.
                        c.S2 = c.S2 + 68;
                        c.A3 = m.ReadU32(c.SP + 96);
                        c.V0 = m.ReadU8(c.S7 + 138);
                        c.V1 = c.A3 + c.S3;
                        m.WriteU16(c.V1 + 66, unchecked((ushort)(c.V0)));
                        c.V0 = m.ReadU16(c.FP - 28720);
                        c.S3 = c.S3 + 68;
                        m.WriteU16(c.V1 + 64, unchecked((ushort)(c.V0)));
                        Irq.Poll(c, m);
                    }

                    // After 10 entries, S6 and the stored offset move 680 bytes (10 × 68), S5
                    // moves to the next table word, and the group counter is incremented in
                    // memory.
                    c.A3 = m.ReadU32(c.SP + 52);
                    c.S6 = c.S6 + 680;
                    c.A3 = c.A3 + 680;
                    m.WriteU32(c.SP + 52, c.A3);
                    c.A3 = m.ReadU32(c.SP + 48);
                    c.S5 = c.S5 + 4;
                    c.A3 = c.A3 + 1;
                    m.WriteU32(c.SP + 48, c.A3);
                }

                Irq.Poll(c, m);
            }

            c.RA = m.ReadU32(c.SP + 92);
            c.FP = m.ReadU32(c.SP + 88);
            c.S7 = m.ReadU32(c.SP + 84);
            c.S6 = m.ReadU32(c.SP + 80);
            c.S5 = m.ReadU32(c.SP + 76);
            c.S4 = m.ReadU32(c.SP + 72);
            c.S3 = m.ReadU32(c.SP + 68);
            c.S2 = m.ReadU32(c.SP + 64);
            c.S1 = m.ReadU32(c.SP + 60);
            c.S0 = m.ReadU32(c.SP + 56);
            c.SP = c.SP + 96;
        }

        /// <summary>
        /// Computes 2149384192 - 26400 + 68568 and masks it with ~3. The sum is already a multiple
        /// of 4, so the mask leaves it unchanged. It calls 2147549304 with the caller's A0
        /// untouched, then calls 2147550056, which is 0x80010368, the address in
        /// entry_80010368_gt2_05's name, with that address as A0. RA and S0 are saved because both
        /// calls overwrite them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001050C_gt2_05(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24;
            c.V0 = 65536;
            c.V0 = c.V0 | 3032;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = 2149384192;
            c.S0 = c.S0 - 26400;
            c.S0 = c.S0 + c.V0;
            c.V0 = 4294967292;
            m.WriteU32(c.SP + 20, c.RA);
            c.S0 = c.S0 & c.V0;
            c.RA = 2147550520;
            Dispatcher.Call(c, m, 2147549304);
            c.A0 = c.S0;
            c.RA = 2147550528;
            Dispatcher.Call(c, m, 2147550056);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Returns in V0 the largest of A0, A1 and A2, compared as signed ints; only V0 and V1
        /// change. For (3, 7, 5): 7 &lt; 3 fails, V0 becomes 5, then 7 &lt; 5 fails and V0 becomes
        /// 7. For (9, 2, 4): 2 &lt; 9 holds, 9 &lt; 4 fails, so the result is 9.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr5_max3(CpuContext c, IMemory m)
        {
            c.V0 = unchecked((uint)((int)c.A1 < (int)c.A0 ? 1 : 0));
            if (c.V0 == 0)
            {
                c.V0 = unchecked((uint)((int)c.A0 < (int)c.A2 ? 1 : 0));
            }
            else
            {
                // A0 is larger than A1 on this path, so the result is A0 unless A2 exceeds it.
                c.V0 = unchecked((uint)((int)c.A0 < (int)c.A2 ? 1 : 0));
                if (c.V0 == 0) { c.V0 = c.A0; return; }

                c.V0 = c.A0;
                c.V0 = c.A2;
                return;
            }

            // This is reached when A1 >= A0, and the result is the larger of A1 and A2.
            c.V0 = c.A2;
            c.V1 = unchecked((uint)((int)c.A1 < (int)c.V0 ? 1 : 0));
            if (c.V1 == 0) { c.V0 = c.A1; return; }

        }

        /// <summary>
        /// Returns in V0 the smallest of A0, A1 and A2, compared as signed ints. For (3, 7, 5): 3
        /// &lt; 7 holds, 5 &lt; 3 fails, so the result is 3. For (8, 2, 6): 8 &lt; 2 fails, V0
        /// becomes 6, then 6 &lt; 2 fails and V0 becomes 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr5_min3(CpuContext c, IMemory m)
        {
            c.V0 = unchecked((uint)((int)c.A0 < (int)c.A1 ? 1 : 0));
            if (c.V0 == 0)
            {
                c.V0 = unchecked((uint)((int)c.A2 < (int)c.A0 ? 1 : 0));
            }
            else
            {
                c.V0 = unchecked((uint)((int)c.A2 < (int)c.A0 ? 1 : 0));
                if (c.V0 == 0) { c.V0 = c.A0; return; }

                c.V0 = c.A0;
                c.V0 = c.A2;
                return;
            }

            // This is reached when A0 >= A1, and the result is the smaller of A1 and A2.
            c.V0 = c.A2;
            c.V1 = unchecked((uint)((int)c.V0 < (int)c.A1 ? 1 : 0));
            if (c.V1 == 0) { c.V0 = c.A1; return; }

        }

        /// <summary>
        /// Splits A0 into three 5-bit fields, passes them to 2147550544 and 2147550604, and writes
        /// three halfwords at A1: a value wrapped into 0..359, the spread A2, and the first call's
        /// result. The arithmetic treats the first result as the top value, held in S0, and the
        /// second as the bottom value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr5_load_replay_mode_04_task00(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 40;
            c.V1 = c.A0;
            m.WriteU32(c.SP + 32, c.S4);
            c.S4 = c.A1;
            m.WriteU32(c.SP + 28, c.S3);
            // The masks 31, 992 and 31744 with shifts 0, 5 and 10 give the low (S3), middle (S1)
            // and high (S2) fields. For example, 0x03E0 gives 0, 31 and 0.
            c.S3 = c.V1 & 31;
            c.A0 = c.S3;
            c.V0 = c.V1 & 992;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.V0 >> 5;
            c.A1 = c.S1;
            c.V1 = c.V1 & 31744;
            m.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.V1 >> 10;
            c.A2 = c.S2;
            m.WriteU32(c.SP + 36, c.RA);
            m.WriteU32(c.SP + 16, c.S0);
            c.RA = 2147550736;
            Dispatcher.Call(c, m, 2147550544);
            c.A0 = c.S3;
            c.A1 = c.S1;
            c.A2 = c.S2;
            c.S0 = c.V0;
            c.RA = 2147550756;
            Dispatcher.Call(c, m, 2147550604);
            // The spread is A2 = ((top - bottom) << 5) / top as a signed division, so top 31 and
            // bottom 0 give 32. When top is 0, no division runs and A2 is 0.
            if (c.S0 != 0)
            {
                c.V1 = c.V0;
                c.V0 = c.S0 - c.V1;
                c.V0 = c.V0 << 5;
                unchecked
                {
                    if (c.S0 != 0)
                    {
                        // In C#, int.MinValue / -1 throws OverflowException, so that pair sets LO
                        // to 0x80000000 and HI to 0 directly. A zero divisor leaves LO and HI as
                        // they were.
                        if (c.V0 == 2147483648u && c.S0 == 4294967295u)
                        {
                            c.LO = 2147483648u;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = unchecked((uint)((int)c.V0 / (int)c.S0));
                            c.HI = unchecked((uint)((int)c.V0 % (int)c.S0));
                        }
                    }
                }

                c.A2 = c.LO;
            }
            else
            {
                c.V1 = c.V0;
                c.A2 = 0;
            }

            // A non-zero A2 means top differs from bottom, so the divisor top - bottom used below
            // is never zero.
            if (c.A2 == 0) { c.A0 = 0; }
            else
            {
                c.A0 = 0;
                // A3, A1 and V1 become each field's scaled distance below the top, ((top - field)
                // << 5) / (top - bottom), for the low, middle and high fields.
                c.V0 = c.S0 - c.S3;
                c.V0 = c.V0 << 5;
                c.V1 = c.S0 - c.V1;
                unchecked
                {
                    if (c.V1 != 0)
                    {
                        if (c.V0 == 2147483648u && c.V1 == 4294967295u)
                        {
                            c.LO = 2147483648u;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = unchecked((uint)((int)c.V0 / (int)c.V1));
                            c.HI = unchecked((uint)((int)c.V0 % (int)c.V1));
                        }
                    }
                }

                c.A3 = c.LO;
                c.V0 = c.S0 - c.S1;
                c.V0 = c.V0 << 5;
                unchecked
                {
                    if (c.V1 != 0)
                    {
                        if (c.V0 == 2147483648u && c.V1 == 4294967295u)
                        {
                            c.LO = 2147483648u;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = unchecked((uint)((int)c.V0 / (int)c.V1));
                            c.HI = unchecked((uint)((int)c.V0 % (int)c.V1));
                        }
                    }
                }

                c.A1 = c.LO;
                c.V0 = c.S0 - c.S2;
                c.V0 = c.V0 << 5;
                unchecked
                {
                    if (c.V1 != 0)
                    {
                        if (c.V0 == 2147483648u && c.V1 == 4294967295u)
                        {
                            c.LO = 2147483648u;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = unchecked((uint)((int)c.V0 / (int)c.V1));
                            c.HI = unchecked((uint)((int)c.V0 % (int)c.V1));
                        }
                    }
                }

                c.V1 = c.LO;
                // The field equal to the top picks the formula. Low gives V1 - A1, middle gives A3
                // - V1 + 64, and high gives A1 - A3 + 128. Later checks overwrite A0, so on ties
                // the high field wins over the middle and the middle over the low.
                if (c.S3 == c.S0) { c.A0 = c.V1 - c.A1; }

                if (c.S1 != c.S0)
                {
                    c.V0 = c.V1 - 64;
                }
                else
                {
                    c.V0 = c.V1 - 64;
                    c.A0 = c.A3 - c.V0;
                }

                if (c.S2 != c.S0)
                {
                    c.V0 = c.A0 << 4;
                }
                else
                {
                    c.V0 = c.A0 << 4;
                    c.V0 = c.A3 - 128;
                    c.A0 = c.A1 - c.V0;
                    c.V0 = c.A0 << 4;
                }

                // (A0 << 4) - A0 is A0 × 15, and the shift by 2 makes A0 × 60. Fields 0, 31, 0
                // with top 31 and bottom 0 give A3 = 32 and V1 = 32, so A0 = 64 and then 3840.
                c.V0 = c.V0 - c.A0;
                c.A0 = c.V0 << 2;
                // Brings A0 into 0..11519 by adding 11520 while it is negative and subtracting
                // 11520 while it is at least 11520. The add and subtract pairs after each loop
                // cancel out. For example, fields 31, 0, 10 give A0 = 21 - 32 = -11, then -660,
                // which becomes 10860.
                if ((int)c.A0 >= 0)
                {
                    c.V0 = unchecked((uint)((int)c.A0 < 11520 ? 1 : 0));
                }
                else
                {
                    c.V0 = unchecked((uint)((int)c.A0 < 11520 ? 1 : 0));
                    c.A0 = c.A0 + 11520;
                    while (true)
                    {
                        if ((int)c.A0 >= 0) { break; }

                        c.A0 = c.A0 + 11520;
                        Irq.Poll(c, m);
                    }

                    c.A0 = c.A0 + 11520;
                    c.A0 = c.A0 - 11520;
                    c.V0 = unchecked((uint)((int)c.A0 < 11520 ? 1 : 0));
                }

                while (true)
                {
                    if (c.V0 != 0) { break; }

                    c.A0 = c.A0 - 11520;
                    Irq.Poll(c, m);
                    c.V0 = unchecked((uint)((int)c.A0 < 11520 ? 1 : 0));
                }

                c.A0 = c.A0 - 11520;
                c.A0 = c.A0 + 11520;
            }

            // The arithmetic shift by 5 maps 0..11519 to 0..359, so 3840 gives 120 and 10860 gives
            // 339. The halfwords at A1, A1+2 and A1+4 get this value, A2 and the top value.
            c.V0 = unchecked((uint)((int)c.A0 >> 5));
            m.WriteU16(c.S4, unchecked((ushort)(c.V0)));
            m.WriteU16(c.S4 + 2, unchecked((ushort)(c.A2)));
            m.WriteU16(c.S4 + 4, unchecked((ushort)(c.S0)));
            c.RA = m.ReadU32(c.SP + 36);
            c.S4 = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
        }
    }
}
