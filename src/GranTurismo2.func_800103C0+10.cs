/*
 * Updates a per-object record reached through emulated CPU registers, using a stack frame and
 * dispatched calls instead of C# locals and return values. func_800103C0 builds a 72-byte frame,
 * saves S0-S7 and RA, and runs a dispatched call on an entry chosen by a byte in the record. It
 * then takes one of two paths depending on the incoming A1, and pops the frame. The later
 * func_8001xxxx methods repeat tails of that routine and rely on the frame and registers it set
 * up. The last two methods are standalone helpers that scale a difference by a signed 64-bit
 * product.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Base for the word tables read below it, at offsets -3248, -3240, -3232 and -3224.
        /// </summary>
        const uint KART_RAM = 0x80030000u;

        /// <summary>
        /// Expects A0 to point at the record and A1 to hold a value kept in S7; when S7 is nonzero
        /// it also indexes the tables under KART_RAM. The calls at 2147987536 get A1 pointing at
        /// three words in the frame at SP+16..24.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800103C0(CpuContext c, IMemory m)
        {
            // Frame layout: SP+16..24 is a three-word scratch area passed to calls, and SP+32..64
            // holds the saved S0-S7 and RA that every epilogue in this file reads back.
            c.SP = c.SP - 72;
            m.WriteU32(c.SP + 40, c.S2);
            // S2 keeps the record pointer and S7 keeps the incoming A1 for the rest of the
            // routine, since A0 and A1 are reused as call arguments.
            c.S2 = c.A0;
            m.WriteU32(c.SP + 60, c.S7);
            c.S7 = c.A1;
            c.A1 = 2148204544u;
            m.WriteU32(c.SP + 64, c.RA);
            m.WriteU32(c.SP + 56, c.S6);
            m.WriteU32(c.SP + 52, c.S5);
            m.WriteU32(c.SP + 48, c.S4);
            m.WriteU32(c.SP + 44, c.S3);
            m.WriteU32(c.SP + 36, c.S1);
            m.WriteU32(c.SP + 32, c.S0);
            // The byte at S2+268 picks an entry 2880 bytes wide: 2b, then 3b, then 48b-3b=45b,
            // then shifted left by 6 gives 2880b. For b=2 the entry is 5760 bytes past the
            // adjusted base in A1.
            c.V0 = m.ReadU8(c.S2 + 268);
            c.A1 = c.A1 - 27392;
            c.V1 = (uint)(c.V0 << 1);
            c.V1 = (uint)(c.V1 + c.V0);
            c.V0 = (uint)(c.V1 << 4);
            c.V0 = (uint)(c.V0 - c.V1);
            c.V0 = (uint)(c.V0 << 6);
            c.A1 = (uint)(c.A1 + c.V0);
            // S0 is set to the entry plus 392 before the call and is read after it, at +1894 and
            // +1896. The call receives A0 still equal to the record pointer and A1 set to the
            // entry address.
            c.S0 = c.A1 + 392;
            c.RA = 2147550236u;
            Dispatcher.Call(c, m, 2147549692);
            // A nonzero S7 takes the table path. Because S7 is at least 1 here, S7-1 can't wrap
            // when it is used as an index below.
            if (c.S7 != 0)
            {
                m.WriteU8(c.S2 + 267, 0);
                c.S6 = m.ReadU32(c.S2 + 184);
                c.S5 = m.ReadU32(c.S2 + 188);
                // Both pairs are read as signed halfwords, so negative values keep their sign. S3
                // becomes record[196] minus entry[1894], and S1 becomes record[198] plus
                // entry[1896].
                c.V1 = (uint)(short)m.ReadU16(c.S2 + 196);
                c.V0 = (uint)(short)m.ReadU16(c.S0 + 1894);
                c.S4 = m.ReadU32(c.S2 + 192);
                c.A0 = (uint)(short)m.ReadU16(c.S2 + 198);
                c.S3 = (uint)(c.V1 - c.V0);
                c.V0 = (uint)(short)m.ReadU16(c.S0 + 1896);
                c.V1 = m.ReadU8(c.S2 + 271);
                if (c.V1 == 0)
                    c.S1 = (uint)(c.A0 + c.V0);
                else
                {
                    // When the byte at S2+271 is set, S3 is offset by 2048 and the sum in S1 is
                    // negated.
                    c.S1 = (uint)(c.A0 + c.V0);
                    c.S3 = c.S3 + 2048;
                    c.S1 = (uint)(0 - c.S1);
                }
                c.V0 = m.ReadU8(c.S2 + 259);
                if (c.V0 == 0)
                    c.S0 = c.S2 + 164;
                else
                {
                    c.S0 = c.S2 + 164;
                    // The +32 is applied after any negation. For halfwords 100 and 20 with both
                    // flags set, S1 = -(120)+32 = -88.
                    c.S1 = c.S1 + 32;
                }
                // All three calls take A0 = S2+164; both branches above give S0 the same value,
                // and only S1 differs.
                c.A0 = c.S0;
                c.RA = 2147550412;
                Dispatcher.Call(c, m, 2147987296);
                c.A0 = c.S0;
                c.A1 = c.SP + 16;
                // First triple for the call at 2147987536: the three words copied from S2+184,
                // +188 and +192.
                m.WriteU32(c.SP + 16, c.S6);
                m.WriteU32(c.SP + 20, c.S5);
                m.WriteU32(c.SP + 24, c.S4);
                c.RA = 2147550436;
                Dispatcher.Call(c, m, 2147987536);
                c.A0 = c.S0;
                c.A1 = c.S3;
                c.A2 = c.S1;
                c.A3 = 0;
                c.RA = 2147550456;
                // Passes the adjusted S3 and S1 in A1 and A2, with A3 cleared.
                Dispatcher.Call(c, m, 2147987592);
                c.V0 = m.ReadU8(c.S2 + 259);
                // The byte at S2+259 chooses between the two table pairs. Each pair reads a word
                // at 4*(S7-1) from its first base and a second word at that same offset from a
                // base 8 bytes higher.
                if (c.V0 != 0)
                {
                    c.S6 = 0;
                    c.V0 = (uint)(KART_RAM - 3232);
                    c.V1 = c.S7 - 1;
                    c.V1 = (uint)(c.V1 << 2);
                    c.V0 = (uint)(c.V1 + c.V0);
                    c.S5 = m.ReadU32(c.V0);
                    // For S7=1 the words come from KART_RAM-3232 and KART_RAM-3224. For S7=2 they
                    // come from 4 bytes further into each.
                    c.V0 = (uint)(KART_RAM - 3224);
                }
                else
                {
                    c.S6 = 0;
                    c.V0 = (uint)(KART_RAM - 3248);
                    c.V1 = c.S7 - 1;
                    c.V1 = (uint)(c.V1 << 2);
                    c.V0 = (uint)(c.V1 + c.V0);
                    c.S5 = m.ReadU32(c.V0);
                    c.V0 = (uint)(KART_RAM - 3240);
                }
                // V1 still holds 4*(S7-1) from the chosen branch, so one add serves either table.
                c.V1 = (uint)(c.V1 + c.V0);
                c.S4 = m.ReadU32(c.V1);
                c.A0 = c.S2 + 164;
                c.A1 = c.SP + 16;
                // Second triple: zero, then the two table words, sent again to the routine at
                // 2147987536 for S2+164.
                m.WriteU32(c.SP + 16, c.S6);
                m.WriteU32(c.SP + 20, c.S5);
                m.WriteU32(c.SP + 24, c.S4);
                c.RA = 2147550572;
                Dispatcher.Call(c, m, 2147987536);
            }
            else
            {
                // The zero path uses no tables, so S7 needs no range here.
                m.WriteU8(c.S2 + 267, 0);
                c.S0 = c.S2 + 164;
                c.A0 = c.S0;
                c.A1 = c.SP + 16;
                // Fixed triple (0, 52428, 0) written to the scratch area before the call.
                c.V0 = 52428u;
                m.WriteU32(c.SP + 16, 0);
                m.WriteU32(c.SP + 20, c.V0);
                m.WriteU32(c.SP + 24, 0);
                c.RA = 2147550276;
                Dispatcher.Call(c, m, 2147987536);
                c.V0 = m.ReadU8(c.S2 + 271);
                // With the flag at S2+271 set, an extra call passes 2048 in A1. Otherwise the byte
                // at S2+265 is set to 1 instead, so only the unset path writes +265.
                if (c.V0 != 0)
                {
                    c.A0 = c.S0;
                    c.A1 = 2048u;
                    c.RA = 2147550312;
                    Dispatcher.Call(c, m, 2147987788);
                    c.V0 = 1u;
                }
                else
                {
                    c.A0 = c.S0;
                    c.V0 = 1u;
                    m.WriteU8(c.S2 + 265, (byte)c.V0);
                }
                // Both sub-branches leave V0 = 1, so bytes +264 and +266 end as 1 on this path.
                m.WriteU8(c.S2 + 264, (byte)c.V0);
                m.WriteU8(c.S2 + 266, (byte)c.V0);
            }
            // Restores every saved register and releases the 72-byte frame, which undoes the
            // prologue in reverse of its stores.
            c.RA = m.ReadU32(c.SP + 64);
            c.S7 = m.ReadU32(c.SP + 60);
            c.S6 = m.ReadU32(c.SP + 56);
            c.S5 = m.ReadU32(c.SP + 52);
            c.S4 = m.ReadU32(c.SP + 48);
            c.S3 = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = c.SP + 72;
        }

        /// <summary>
        /// Resumes the zero path at the extra call. It needs A0 already set to the S2+164 value, S2
        /// pointing at the record, and the 72-byte frame from func_800103C0 in place, since it pops
        /// that frame without building one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010460(CpuContext c, IMemory m)
        {
            c.A1 = 2048u;
            c.RA = 2147550312;
            Dispatcher.Call(c, m, 2147987788);
            c.V0 = 1u;
            m.WriteU8(c.S2 + 264, (byte)c.V0);
            m.WriteU8(c.S2 + 266, (byte)c.V0);
            c.RA = m.ReadU32(c.SP + 64);
            c.S7 = m.ReadU32(c.SP + 60);
            c.S6 = m.ReadU32(c.SP + 56);
            c.S5 = m.ReadU32(c.SP + 52);
            c.S4 = m.ReadU32(c.SP + 48);
            c.S3 = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = c.SP + 72;
        }

        /// <summary>
        /// Writes whatever V0 holds on entry into bytes +264 and +266, then pops the shared frame;
        /// the caller must set V0 first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001046C(CpuContext c, IMemory m)
        {
            m.WriteU8(c.S2 + 264, (byte)c.V0);
            m.WriteU8(c.S2 + 266, (byte)c.V0);
            c.RA = m.ReadU32(c.SP + 64);
            c.S7 = m.ReadU32(c.SP + 60);
            c.S6 = m.ReadU32(c.SP + 56);
            c.S5 = m.ReadU32(c.SP + 52);
            c.S4 = m.ReadU32(c.SP + 48);
            c.S3 = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = c.SP + 72;
        }

        /// <summary>
        /// Resumes the table path after the byte at +267 is cleared. It needs S0 to hold the entry
        /// plus 392, S2 the record, S7 a nonzero index, and the saved frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010478(CpuContext c, IMemory m)
        {
            c.S6 = m.ReadU32(c.S2 + 184);
            c.S5 = m.ReadU32(c.S2 + 188);
            c.V1 = (uint)(short)m.ReadU16(c.S2 + 196);
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 1894);
            c.S4 = m.ReadU32(c.S2 + 192);
            c.A0 = (uint)(short)m.ReadU16(c.S2 + 198);
            c.S3 = (uint)(c.V1 - c.V0);
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 1896);
            c.V1 = m.ReadU8(c.S2 + 271);
            if (c.V1 == 0)
                c.S1 = (uint)(c.A0 + c.V0);
            else
            {
                c.S1 = (uint)(c.A0 + c.V0);
                c.S3 = c.S3 + 2048;
                c.S1 = (uint)(0 - c.S1);
            }
            c.V0 = m.ReadU8(c.S2 + 259);
            if (c.V0 == 0)
                c.S0 = c.S2 + 164;
            else
            {
                c.S0 = c.S2 + 164;
                c.S1 = c.S1 + 32;
            }
            c.A0 = c.S0;
            c.RA = 2147550412;
            Dispatcher.Call(c, m, 2147987296);
            c.A0 = c.S0;
            c.A1 = c.SP + 16;
            m.WriteU32(c.SP + 16, c.S6);
            m.WriteU32(c.SP + 20, c.S5);
            m.WriteU32(c.SP + 24, c.S4);
            c.RA = 2147550436;
            Dispatcher.Call(c, m, 2147987536);
            c.A0 = c.S0;
            c.A1 = c.S3;
            c.A2 = c.S1;
            c.A3 = 0;
            c.RA = 2147550456;
            Dispatcher.Call(c, m, 2147987592);
            c.V0 = m.ReadU8(c.S2 + 259);
            if (c.V0 != 0)
            {
                c.S6 = 0;
                c.V0 = (uint)(KART_RAM - 3232);
                c.V1 = c.S7 - 1;
                c.V1 = (uint)(c.V1 << 2);
                c.V0 = (uint)(c.V1 + c.V0);
                c.S5 = m.ReadU32(c.V0);
                c.V0 = (uint)(KART_RAM - 3224);
            }
            else
            {
                c.S6 = 0;
                c.V0 = (uint)(KART_RAM - 3248);
                c.V1 = c.S7 - 1;
                c.V1 = (uint)(c.V1 << 2);
                c.V0 = (uint)(c.V1 + c.V0);
                c.S5 = m.ReadU32(c.V0);
                c.V0 = (uint)(KART_RAM - 3240);
            }
            c.V1 = (uint)(c.V1 + c.V0);
            c.S4 = m.ReadU32(c.V1);
            c.A0 = c.S2 + 164;
            c.A1 = c.SP + 16;
            m.WriteU32(c.SP + 16, c.S6);
            m.WriteU32(c.SP + 20, c.S5);
            m.WriteU32(c.SP + 24, c.S4);
            c.RA = 2147550572;
            Dispatcher.Call(c, m, 2147987536);
            c.RA = m.ReadU32(c.SP + 64);
            c.S7 = m.ReadU32(c.SP + 60);
            c.S6 = m.ReadU32(c.SP + 56);
            c.S5 = m.ReadU32(c.SP + 52);
            c.S4 = m.ReadU32(c.SP + 48);
            c.S3 = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = c.SP + 72;
        }

        /// <summary>
        /// Picks up at the +32 adjustment. S1, S3 and S4-S6 must already hold the values the full
        /// routine would have computed by this point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800104B0(CpuContext c, IMemory m)
        {
            c.V0 = m.ReadU8(c.S2 + 259);
            if (c.V0 == 0)
                c.S0 = c.S2 + 164;
            else
            {
                c.S0 = c.S2 + 164;
                c.S1 = c.S1 + 32;
            }
            c.A0 = c.S0;
            c.RA = 2147550412;
            Dispatcher.Call(c, m, 2147987296);
            c.A0 = c.S0;
            c.A1 = c.SP + 16;
            m.WriteU32(c.SP + 16, c.S6);
            m.WriteU32(c.SP + 20, c.S5);
            m.WriteU32(c.SP + 24, c.S4);
            c.RA = 2147550436;
            Dispatcher.Call(c, m, 2147987536);
            c.A0 = c.S0;
            c.A1 = c.S3;
            c.A2 = c.S1;
            c.A3 = 0;
            c.RA = 2147550456;
            Dispatcher.Call(c, m, 2147987592);
            c.V0 = m.ReadU8(c.S2 + 259);
            if (c.V0 != 0)
            {
                c.S6 = 0;
                c.V0 = (uint)(KART_RAM - 3232);
                c.V1 = c.S7 - 1;
                c.V1 = (uint)(c.V1 << 2);
                c.V0 = (uint)(c.V1 + c.V0);
                c.S5 = m.ReadU32(c.V0);
                c.V0 = (uint)(KART_RAM - 3224);
            }
            else
            {
                c.S6 = 0;
                c.V0 = (uint)(KART_RAM - 3248);
                c.V1 = c.S7 - 1;
                c.V1 = (uint)(c.V1 << 2);
                c.V0 = (uint)(c.V1 + c.V0);
                c.S5 = m.ReadU32(c.V0);
                c.V0 = (uint)(KART_RAM - 3240);
            }
            c.V1 = (uint)(c.V1 + c.V0);
            c.S4 = m.ReadU32(c.V1);
            c.A0 = c.S2 + 164;
            c.A1 = c.SP + 16;
            m.WriteU32(c.SP + 16, c.S6);
            m.WriteU32(c.SP + 20, c.S5);
            m.WriteU32(c.SP + 24, c.S4);
            c.RA = 2147550572;
            Dispatcher.Call(c, m, 2147987536);
            c.RA = m.ReadU32(c.SP + 64);
            c.S7 = m.ReadU32(c.SP + 60);
            c.S6 = m.ReadU32(c.SP + 56);
            c.S5 = m.ReadU32(c.SP + 52);
            c.S4 = m.ReadU32(c.SP + 48);
            c.S3 = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = c.SP + 72;
        }

        /// <summary>
        /// Starts at the three calls on S0. The second call copies S6, S5 and S4 unchanged, so they
        /// must already hold the record words.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800104C4(CpuContext c, IMemory m)
        {
            c.A0 = c.S0;
            c.RA = 2147550412;
            Dispatcher.Call(c, m, 2147987296);
            c.A0 = c.S0;
            c.A1 = c.SP + 16;
            m.WriteU32(c.SP + 16, c.S6);
            m.WriteU32(c.SP + 20, c.S5);
            m.WriteU32(c.SP + 24, c.S4);
            c.RA = 2147550436;
            Dispatcher.Call(c, m, 2147987536);
            c.A0 = c.S0;
            c.A1 = c.S3;
            c.A2 = c.S1;
            c.A3 = 0;
            c.RA = 2147550456;
            Dispatcher.Call(c, m, 2147987592);
            c.V0 = m.ReadU8(c.S2 + 259);
            if (c.V0 != 0)
            {
                c.S6 = 0;
                c.V0 = (uint)(KART_RAM - 3232);
                c.V1 = c.S7 - 1;
                c.V1 = (uint)(c.V1 << 2);
                c.V0 = (uint)(c.V1 + c.V0);
                c.S5 = m.ReadU32(c.V0);
                c.V0 = (uint)(KART_RAM - 3224);
            }
            else
            {
                c.S6 = 0;
                c.V0 = (uint)(KART_RAM - 3248);
                c.V1 = c.S7 - 1;
                c.V1 = (uint)(c.V1 << 2);
                c.V0 = (uint)(c.V1 + c.V0);
                c.S5 = m.ReadU32(c.V0);
                c.V0 = (uint)(KART_RAM - 3240);
            }
            c.V1 = (uint)(c.V1 + c.V0);
            c.S4 = m.ReadU32(c.V1);
            c.A0 = c.S2 + 164;
            c.A1 = c.SP + 16;
            m.WriteU32(c.SP + 16, c.S6);
            m.WriteU32(c.SP + 20, c.S5);
            m.WriteU32(c.SP + 24, c.S4);
            c.RA = 2147550572;
            Dispatcher.Call(c, m, 2147987536);
            c.RA = m.ReadU32(c.SP + 64);
            c.S7 = m.ReadU32(c.SP + 60);
            c.S6 = m.ReadU32(c.SP + 56);
            c.S5 = m.ReadU32(c.SP + 52);
            c.S4 = m.ReadU32(c.SP + 48);
            c.S3 = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = c.SP + 72;
        }

        /// <summary>
        /// Takes the table pair used when the byte at S2+259 is set, with no test of that byte. The
        /// first stored word is whatever S6 holds on entry, since this tail does not clear it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001052C(CpuContext c, IMemory m)
        {
            c.V0 = (uint)(KART_RAM - 3232);
            c.V1 = c.S7 - 1;
            c.V1 = (uint)(c.V1 << 2);
            c.V0 = (uint)(c.V1 + c.V0);
            c.S5 = m.ReadU32(c.V0);
            c.V0 = (uint)(KART_RAM - 3224);
            c.V1 = (uint)(c.V1 + c.V0);
            c.S4 = m.ReadU32(c.V1);
            c.A0 = c.S2 + 164;
            c.A1 = c.SP + 16;
            m.WriteU32(c.SP + 16, c.S6);
            m.WriteU32(c.SP + 20, c.S5);
            m.WriteU32(c.SP + 24, c.S4);
            c.RA = 2147550572;
            Dispatcher.Call(c, m, 2147987536);
            c.RA = m.ReadU32(c.SP + 64);
            c.S7 = m.ReadU32(c.SP + 60);
            c.S6 = m.ReadU32(c.SP + 56);
            c.S5 = m.ReadU32(c.SP + 52);
            c.S4 = m.ReadU32(c.SP + 48);
            c.S3 = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = c.SP + 72;
        }

        /// <summary>
        /// Needs V1 = 4*(S7-1) and V0 = the second table base on entry, because it only adds them
        /// and reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001054C(CpuContext c, IMemory m)
        {
            c.V1 = (uint)(c.V1 + c.V0);
            c.S4 = m.ReadU32(c.V1);
            c.A0 = c.S2 + 164;
            c.A1 = c.SP + 16;
            m.WriteU32(c.SP + 16, c.S6);
            m.WriteU32(c.SP + 20, c.S5);
            m.WriteU32(c.SP + 24, c.S4);
            c.RA = 2147550572;
            Dispatcher.Call(c, m, 2147987536);
            c.RA = m.ReadU32(c.SP + 64);
            c.S7 = m.ReadU32(c.SP + 60);
            c.S6 = m.ReadU32(c.SP + 56);
            c.S5 = m.ReadU32(c.SP + 52);
            c.S4 = m.ReadU32(c.SP + 48);
            c.S3 = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = c.SP + 72;
        }

        /// <summary>
        /// Epilogue only: reloads the saved registers and pops the 72-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001056C(CpuContext c, IMemory m)
        {
            c.RA = m.ReadU32(c.SP + 64);
            c.S7 = m.ReadU32(c.SP + 60);
            c.S6 = m.ReadU32(c.SP + 56);
            c.S5 = m.ReadU32(c.SP + 52);
            c.S4 = m.ReadU32(c.SP + 48);
            c.S3 = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = c.SP + 72;
        }

        /// <summary>
        /// Uses a 24-byte frame that keeps S0 and RA, so the start value in A0 survives the
        /// dispatched call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010598(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            // Forms A1-A0 and multiplies it by A2 as signed 32-bit values. The full 64-bit result
            // goes into HI:LO, so no bits are lost. For 100, 300, 5 the product is 1000.
            c.A1 = (uint)(c.A1 - c.S0);
            long longProd = (long)(int)c.A1 * (int)c.A2;
            c.LO = (uint)longProd;
            c.HI = (uint)(longProd >> 32);
            c.V0 = c.A3;
            // V1 is 0 for non-negative A3 and all ones for negative A3, so A2:A3 carries A3 as a
            // signed 64-bit value.
            c.V1 = (uint)((int)c.A3 >> 31);
            c.A2 = c.V0;
            m.WriteU32(c.SP + 20, c.RA);
            c.A1 = c.HI;
            // The product is passed as a 64-bit pair, low word in A0 and high word in A1.
            c.A0 = c.LO;
            c.A3 = c.V1;
            c.RA = 2147550668;
            Dispatcher.Call(c, m, 2148032644);
            // The start value saved in S0 is added to the V0 result of the call.
            c.V0 = (uint)(c.V0 + c.S0);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Computes A0 + ((A1-A0)*A2 &gt;&gt; 12) without a frame or calls; A2 acts as a fraction
        /// out of 4096. For A0=1000, A1=3000, A2=2048 the product is 4096000, shifted gives 1000,
        /// and V0 = 2000. With A2=4096 the result is A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800105E0(CpuContext c, IMemory m)
        {
            c.A1 = (uint)(c.A1 - c.A0);
            long longProd = (long)(int)c.A1 * (int)c.A2;
            c.LO = (uint)longProd;
            c.HI = (uint)(longProd >> 32);
            c.T1 = c.HI;
            c.T0 = c.LO;
            // Joins bits 12..43 of the 64-bit product into V0. This matches an arithmetic shift,
            // so negative results round down: a product of -1 gives -1, not 0.
            c.V0 = c.T0 >> 12;
            c.A1 = c.T1 << 20;
            c.V0 = c.V0 | c.A1;
            // V1 receives the upper word of the shifted product; the later add of A0 touches only
            // V0.
            c.V1 = (uint)((int)c.T1 >> 12);
            c.V0 = (uint)(c.V0 + c.A0);
        }
    }
}
