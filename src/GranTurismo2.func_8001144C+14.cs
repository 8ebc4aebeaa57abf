/*
 * Updates a record addressed by S0 or S3, passes vectors and signed halfword triples from it to
 * routines reached through the dispatcher, and picks a code from a word table. All methods share
 * one CPU register context and memory: arguments arrive in registers, results come back in V0, LO
 * and HI, and SP tracks the stack frame. Callers must leave registers and the frame as the first
 * method of each group sets them. Later methods in each group start partway through the step
 * sequence of an earlier one, finish the same way, and release a frame they did not allocate.
 * func_80011704 maps a mode byte through a word table to a code and sends that code to one of two
 * routines; the methods after it each run one branch of that selection.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::RecompOne.Runtime.Context;
using global::RecompOne.Runtime.Dispatch;
using global::RecompOne.Runtime.Interrupts;
using global::RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Sets three flag bytes on the record at S0, writes a derived value into four table words
        /// and calls 2147549692. It then loads the record's vector and halfword triple and passes
        /// them, with S1's data, to routines 2147987296, 2147987536 and 2147987592. S2, S1 and the
        /// 72-byte frame must be set up on entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001144C(CpuContext c, IMemory m) {
            // Offsets 264 and 266 get the value 1 and offset 267 is cleared separately, so the
            // three bytes end as 1, 1, 0.
            c.V0 = 1u;
            m.WriteU8(c.S0 + (uint)264, (byte)c.V0);
            m.WriteU8(c.S0 + (uint)266, (byte)c.V0);
            m.WriteU8(c.S0 + (uint)267, (byte)0);
            // A0 is still the caller's pointer here; the next line replaces it with S0, so this
            // read must come first.
            c.V1 = m.ReadU32(c.A0 + (uint)2172);
            c.A0 = c.S0;
            // V0 becomes a fixed base address, and the four stores below alternate the negated and
            // plain value at 24-byte steps. Example: a loaded word of 100 gives 19760 at +216 and
            // +264, and 0 - 19760 at +192 and +240.
            c.V0 = 2147680256u;
            c.V0 = c.V0 - (uint)3208;
            c.V1 = c.V1 + (uint)19660;
            c.A1 = 0u - c.V1;
            m.WriteU32(c.V0 + (uint)192, c.A1);
            m.WriteU32(c.V0 + (uint)216, c.V1);
            m.WriteU32(c.V0 + (uint)240, c.A1);
            m.WriteU32(c.V0 + (uint)264, c.V1);
            // RA holds the resume address the callee expects, as before every dispatcher call
            // here.
            c.RA = 2147554440u;
            Dispatcher.Call(c, m, 2147549692u);
            // The flag must be taken from S2 before S2 is reloaded a few lines below. The test is
            // signed: S2 = 11 or any negative value keeps the triple, while 12 or more zeroes it.
            c.V0 = ((int)c.S2 < (int)12) ? 1u : 0u;
            // Each halfword is sign-extended, so 0xFFFF is passed on as -1.
            c.S7 = (uint)(short)m.ReadU16(c.S0 + (uint)196);
            c.S6 = (uint)(short)m.ReadU16(c.S0 + (uint)198);
            c.S5 = (uint)(short)m.ReadU16(c.S0 + (uint)200);
            // Three consecutive words from offset 184 become the vector passed in the second call
            // below.
            c.S2 = m.ReadU32(c.S0 + (uint)184);
            c.S3 = m.ReadU32(c.S0 + (uint)188);
            c.S4 = m.ReadU32(c.S0 + (uint)192);
            // When the flag is clear, all three halfword arguments become zero, but the vector is
            // still used.
            if (c.V0 == 0u) {
                c.S7 = 0u;
                c.S6 = c.S7;
                c.S5 = c.S7;
            }
            // From here on, S0 points 164 bytes into the record, and every following call receives
            // that address as A0.
            c.S0 = c.S0 + (uint)164;
            c.A0 = c.S0;
            c.RA = 2147554500u;
            Dispatcher.Call(c, m, 2147987296u);
            c.A0 = c.S0;
            // The vector is passed by pointer to a 12-byte scratch area at SP+16. The second
            // vector call later overwrites the same slots, so the callee must use the data before
            // returning.
            c.A1 = c.SP + (uint)16;
            m.WriteU32(c.SP + (uint)16, c.S2);
            m.WriteU32(c.SP + (uint)20, c.S3);
            m.WriteU32(c.SP + (uint)24, c.S4);
            c.RA = 2147554524u;
            Dispatcher.Call(c, m, 2147987536u);
            c.A0 = c.S0;
            c.A1 = c.S7;
            c.A2 = c.S6;
            c.A3 = c.S5;
            c.RA = 2147554544u;
            Dispatcher.Call(c, m, 2147987592u);
            // Signed halfwords at S1+12, +14 and +16 form the second triple. S1 must point at a
            // record with a three-word vector at offset 0 and halfword triples at 12 and 18.
            c.A1 = (uint)(short)m.ReadU16(c.S1 + (uint)12);
            c.A2 = (uint)(short)m.ReadU16(c.S1 + (uint)14);
            c.A3 = (uint)(short)m.ReadU16(c.S1 + (uint)16);
            c.A0 = c.S0;
            c.RA = 2147554564u;
            Dispatcher.Call(c, m, 2147987592u);
            c.A0 = c.S0;
            // The three words at S1+0..8 are copied into the same scratch area the first vector
            // used.
            c.V0 = m.ReadU32(c.S1);
            c.V1 = m.ReadU32(c.S1 + (uint)4);
            c.A2 = m.ReadU32(c.S1 + (uint)8);
            c.A1 = c.SP + (uint)16;
            m.WriteU32(c.SP + (uint)16, c.V0);
            m.WriteU32(c.SP + (uint)20, c.V1);
            m.WriteU32(c.SP + (uint)24, c.A2);
            c.RA = 2147554600u;
            Dispatcher.Call(c, m, 2147987536u);
            c.A1 = (uint)(short)m.ReadU16(c.S1 + (uint)18);
            c.A2 = (uint)(short)m.ReadU16(c.S1 + (uint)20);
            c.A3 = (uint)(short)m.ReadU16(c.S1 + (uint)22);
            c.A0 = c.S0;
            c.RA = 2147554620u;
            Dispatcher.Call(c, m, 2147987592u);
            // Restores RA and S0–S7 from SP+32..64 and releases 72 bytes; the code that ran before
            // entry must already have laid out the frame this way.
            c.RA = m.ReadU32(c.SP + (uint)64);
            c.S7 = m.ReadU32(c.SP + (uint)60);
            c.S6 = m.ReadU32(c.SP + (uint)56);
            c.S5 = m.ReadU32(c.SP + (uint)52);
            c.S4 = m.ReadU32(c.SP + (uint)48);
            c.S3 = m.ReadU32(c.SP + (uint)44);
            c.S2 = m.ReadU32(c.SP + (uint)40);
            c.S1 = m.ReadU32(c.SP + (uint)36);
            c.S0 = m.ReadU32(c.SP + (uint)32);
            c.SP = c.SP + (uint)72;
        }
        
        /// <summary>
        /// Runs the same sequence as func_8001144C but skips the three flag-byte stores, so the
        /// bytes at S0+264..267 keep their values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001145C(CpuContext c, IMemory m) {
            // As above, A0 must still hold the caller's pointer when offset 2172 is read.
            c.V1 = m.ReadU32(c.A0 + (uint)2172);
            c.A0 = c.S0;
            c.V0 = 2147680256u;
            c.V0 = c.V0 - (uint)3208;
            c.V1 = c.V1 + (uint)19660;
            c.A1 = 0u - c.V1;
            m.WriteU32(c.V0 + (uint)192, c.A1);
            m.WriteU32(c.V0 + (uint)216, c.V1);
            m.WriteU32(c.V0 + (uint)240, c.A1);
            m.WriteU32(c.V0 + (uint)264, c.V1);
            c.RA = 2147554440u;
            Dispatcher.Call(c, m, 2147549692u);
            // The S2 test again comes before S2 is reloaded, with the same cut-off at 12.
            c.V0 = ((int)c.S2 < (int)12) ? 1u : 0u;
            c.S7 = (uint)(short)m.ReadU16(c.S0 + (uint)196);
            c.S6 = (uint)(short)m.ReadU16(c.S0 + (uint)198);
            c.S5 = (uint)(short)m.ReadU16(c.S0 + (uint)200);
            c.S2 = m.ReadU32(c.S0 + (uint)184);
            c.S3 = m.ReadU32(c.S0 + (uint)188);
            c.S4 = m.ReadU32(c.S0 + (uint)192);
            if (c.V0 == 0u) {
                c.S7 = 0u;
                c.S6 = c.S7;
                c.S5 = c.S7;
            }
            // Continues exactly like func_8001144C from its S0 += 164 step onward.
            c.S0 = c.S0 + (uint)164;
            c.A0 = c.S0;
            c.RA = 2147554500u;
            Dispatcher.Call(c, m, 2147987296u);
            c.A0 = c.S0;
            c.A1 = c.SP + (uint)16;
            m.WriteU32(c.SP + (uint)16, c.S2);
            m.WriteU32(c.SP + (uint)20, c.S3);
            m.WriteU32(c.SP + (uint)24, c.S4);
            c.RA = 2147554524u;
            Dispatcher.Call(c, m, 2147987536u);
            c.A0 = c.S0;
            c.A1 = c.S7;
            c.A2 = c.S6;
            c.A3 = c.S5;
            c.RA = 2147554544u;
            Dispatcher.Call(c, m, 2147987592u);
            c.A1 = (uint)(short)m.ReadU16(c.S1 + (uint)12);
            c.A2 = (uint)(short)m.ReadU16(c.S1 + (uint)14);
            c.A3 = (uint)(short)m.ReadU16(c.S1 + (uint)16);
            c.A0 = c.S0;
            c.RA = 2147554564u;
            Dispatcher.Call(c, m, 2147987592u);
            c.A0 = c.S0;
            c.V0 = m.ReadU32(c.S1);
            c.V1 = m.ReadU32(c.S1 + (uint)4);
            c.A2 = m.ReadU32(c.S1 + (uint)8);
            c.A1 = c.SP + (uint)16;
            m.WriteU32(c.SP + (uint)16, c.V0);
            m.WriteU32(c.SP + (uint)20, c.V1);
            m.WriteU32(c.SP + (uint)24, c.A2);
            c.RA = 2147554600u;
            Dispatcher.Call(c, m, 2147987536u);
            c.A1 = (uint)(short)m.ReadU16(c.S1 + (uint)18);
            c.A2 = (uint)(short)m.ReadU16(c.S1 + (uint)20);
            c.A3 = (uint)(short)m.ReadU16(c.S1 + (uint)22);
            c.A0 = c.S0;
            c.RA = 2147554620u;
            Dispatcher.Call(c, m, 2147987592u);
            c.RA = m.ReadU32(c.SP + (uint)64);
            c.S7 = m.ReadU32(c.SP + (uint)60);
            c.S6 = m.ReadU32(c.SP + (uint)56);
            c.S5 = m.ReadU32(c.SP + (uint)52);
            c.S4 = m.ReadU32(c.SP + (uint)48);
            c.S3 = m.ReadU32(c.SP + (uint)44);
            c.S2 = m.ReadU32(c.SP + (uint)40);
            c.S1 = m.ReadU32(c.SP + (uint)36);
            c.S0 = m.ReadU32(c.SP + (uint)32);
            c.SP = c.SP + (uint)72;
        }
        
        /// <summary>
        /// Starts at the call sequence only. On entry, S0 must point at the record base (164 is
        /// added here), S2–S4 must hold the vector, S5–S7 the halfword triple and S1 the second
        /// record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800114B8(CpuContext c, IMemory m) {
            c.S0 = c.S0 + (uint)164;
            c.A0 = c.S0;
            c.RA = 2147554500u;
            Dispatcher.Call(c, m, 2147987296u);
            c.A0 = c.S0;
            c.A1 = c.SP + (uint)16;
            // The vector comes straight from S2, S3 and S4 as they stand on entry.
            m.WriteU32(c.SP + (uint)16, c.S2);
            m.WriteU32(c.SP + (uint)20, c.S3);
            m.WriteU32(c.SP + (uint)24, c.S4);
            c.RA = 2147554524u;
            Dispatcher.Call(c, m, 2147987536u);
            c.A0 = c.S0;
            c.A1 = c.S7;
            c.A2 = c.S6;
            c.A3 = c.S5;
            c.RA = 2147554544u;
            Dispatcher.Call(c, m, 2147987592u);
            c.A1 = (uint)(short)m.ReadU16(c.S1 + (uint)12);
            c.A2 = (uint)(short)m.ReadU16(c.S1 + (uint)14);
            c.A3 = (uint)(short)m.ReadU16(c.S1 + (uint)16);
            c.A0 = c.S0;
            c.RA = 2147554564u;
            Dispatcher.Call(c, m, 2147987592u);
            c.A0 = c.S0;
            c.V0 = m.ReadU32(c.S1);
            c.V1 = m.ReadU32(c.S1 + (uint)4);
            c.A2 = m.ReadU32(c.S1 + (uint)8);
            c.A1 = c.SP + (uint)16;
            m.WriteU32(c.SP + (uint)16, c.V0);
            m.WriteU32(c.SP + (uint)20, c.V1);
            m.WriteU32(c.SP + (uint)24, c.A2);
            c.RA = 2147554600u;
            Dispatcher.Call(c, m, 2147987536u);
            c.A1 = (uint)(short)m.ReadU16(c.S1 + (uint)18);
            c.A2 = (uint)(short)m.ReadU16(c.S1 + (uint)20);
            c.A3 = (uint)(short)m.ReadU16(c.S1 + (uint)22);
            c.A0 = c.S0;
            c.RA = 2147554620u;
            Dispatcher.Call(c, m, 2147987592u);
            // Same epilogue over the 72-byte frame.
            c.RA = m.ReadU32(c.SP + (uint)64);
            c.S7 = m.ReadU32(c.SP + (uint)60);
            c.S6 = m.ReadU32(c.SP + (uint)56);
            c.S5 = m.ReadU32(c.SP + (uint)52);
            c.S4 = m.ReadU32(c.SP + (uint)48);
            c.S3 = m.ReadU32(c.SP + (uint)44);
            c.S2 = m.ReadU32(c.SP + (uint)40);
            c.S1 = m.ReadU32(c.SP + (uint)36);
            c.S0 = m.ReadU32(c.SP + (uint)32);
            c.SP = c.SP + (uint)72;
        }
        
        /// <summary>
        /// Builds a 64-byte frame and forms a difference vector between an entry in a fixed table
        /// and the record at A0. Two calls reduce that vector to a value, which is then scaled,
        /// clamped and passed to 2147549320. A0 is the record (kept in S3); A1 is a second
        /// structure (kept in S4) that supplies the scale factor and the bounds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011568(CpuContext c, IMemory m) {
            c.SP = c.SP - (uint)64;
            m.WriteU32(c.SP + (uint)44, c.S3);
            c.S3 = c.A0;
            m.WriteU32(c.SP + (uint)48, c.S4);
            c.S4 = c.A1;
            c.A0 = c.S4 + (uint)28;
            m.WriteU32(c.SP + (uint)40, c.S2);
            // S2 addresses the three-word vector at offset 184 of the record; it serves as an
            // argument in two calls and as the value subtracted below.
            c.S2 = c.S3 + (uint)184;
            c.A1 = c.S2;
            m.WriteU32(c.SP + (uint)36, c.S1);
            c.S1 = 2148204544u;
            c.S1 = c.S1 - (uint)27392;
            m.WriteU32(c.SP + (uint)56, c.RA);
            m.WriteU32(c.SP + (uint)52, c.S5);
            m.WriteU32(c.SP + (uint)32, c.S0);
            // The byte at offset 268 selects a 2880-byte entry: v*3, then times 16 minus itself
            // (v*45), then times 64. Example: byte 2 gives 5760, plus 392, added to the table base
            // in S1.
            c.V1 = (uint)m.ReadU8(c.S3 + (uint)268);
            c.A2 = 46388u;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.S0 = c.V0 << 4;
            c.S0 = c.S0 - c.V0;
            c.S0 = c.S0 << 6;
            c.S0 = c.S1 + c.S0;
            c.S0 = c.S0 + (uint)392;
            // Two dependent loads: the word at entry+2168 is a pointer, and S5 takes the word at
            // offset 2160 of what it points to. S5's halfwords at 76 and 78 are read later.
            c.V0 = m.ReadU32(c.S0 + (uint)2168);
            c.S5 = m.ReadU32(c.V0 + (uint)2160);
            // S1 moves to a second address 46388 above the base; the word at its offset 16 is the
            // first argument of the second call below.
            c.S1 = c.S1 + c.A2;
            c.RA = 2147554780u;
            Dispatcher.Call(c, m, 2147555472u);
            c.A0 = m.ReadU32(c.S1 + (uint)16);
            c.A1 = (uint)m.ReadU16(c.S4 + (uint)6);
            c.A2 = c.S2;
            c.RA = 2147554796u;
            Dispatcher.Call(c, m, 2147648404u);
            // A0 can be set before the stores that follow because none of them changes it; it is
            // the first argument of the call to 2147552800.
            c.A0 = c.S3 + (uint)164;
            // V0 here is the result of the call just made, saved at offset 160 of the record.
            m.WriteU32(c.S3 + (uint)160, c.V0);
            c.V0 = m.ReadU32(c.S0 + (uint)2096);
            c.V1 = m.ReadU32(c.S3 + (uint)184);
            // From here S0 points at the entry's three-word vector at +2096. Each component minus
            // the record's matching component is written to SP+16, +20 and +24.
            c.S0 = c.S0 + (uint)2096;
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.SP + (uint)16, c.V0);
            c.V0 = m.ReadU32(c.S0 + (uint)4);
            c.V1 = m.ReadU32(c.S2 + (uint)4);
            c.S1 = c.SP + (uint)16;
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.S1 + (uint)4, c.V0);
            c.V0 = m.ReadU32(c.S0 + (uint)8);
            c.V1 = m.ReadU32(c.S2 + (uint)8);
            c.A1 = c.S1;
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.S1 + (uint)8, c.V0);
            c.V0 = m.ReadU32(c.SP + (uint)20);
            // 52428 is added to the middle component only, after the subtraction.
            c.V1 = 52428u;
            c.V0 = c.V0 + c.V1;
            m.WriteU32(c.SP + (uint)20, c.V0);
            c.RA = 2147554884u;
            Dispatcher.Call(c, m, 2147552800u);
            c.A0 = c.S1;
            c.RA = 2147554892u;
            // The returned V0 is multiplied by 27 through shifts (a*8 - a, times 4, minus a) and
            // then shifted left by 9, giving a*13824. Example: 10 becomes 138240.
            Dispatcher.Call(c, m, 2147553604u);
            c.A1 = c.V0;
            c.V0 = c.A1 << 3;
            c.V0 = c.V0 - c.A1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.A1;
            c.V1 = (uint)m.ReadU16(c.S5 + (uint)76);
            c.A1 = c.V0 << 9;
            // The halfword at S5+76 minus 16 sets the shift. A value of 20 gives an arithmetic
            // right shift by 4; 12 gives -4, which is negated into a left shift by 4. Only the low
            // five bits of the count are used.
            c.V0 = c.V1 - (uint)16;
            if ((int)c.V0 >= 0) {
                c.A1 = (uint)((int)c.A1 >> ((int)c.V0 & 31));
            } else {
                c.V0 = 0u - c.V0;
                c.A1 = c.A1 << ((int)c.V0 & 31);
            }
            c.V0 = (uint)m.ReadU16(c.S5 + (uint)78);
            // The divisor is the unsigned halfword at S5+78. When it is zero the division is
            // skipped and LO keeps whatever value it held before.
            if (c.V0 != 0u) {
                if (c.A1 == 2147483648u && c.V0 == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.A1 / (int)c.V0);
                    c.HI = (uint)((int)c.A1 % (int)c.V0);
                }
            }
            c.A1 = c.LO;
            c.V0 = (uint)m.ReadU16(c.S4 + (uint)20);
            // The 64-bit product of the quotient and the halfword at S4+20 is split into LO and
            // HI. Only LO is used, shifted right arithmetically by 12.
            long a = (long)(int)c.A1 * (long)(int)c.V0;
            c.LO = (uint)a; c.HI = (uint)((ulong)a >> 32);
            c.V1 = (uint)m.ReadU16(c.S4 + (uint)16);
            c.A0 = (uint)m.ReadU16(c.S4 + (uint)18);
            c.T1 = c.LO;
            c.A1 = (uint)((int)c.T1 >> 12);
            // Clamps the result between the halfword at S4+18 (low bound) and the one at S4+16
            // (high bound), checking the high bound first. Example: bounds 50 and 300 turn 400
            // into 300 and 20 into 50, and leave 120 unchanged.
            c.V0 = ((int)c.V1 < (int)c.A1) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = ((int)c.A1 < (int)c.A0) ? 1u : 0u;
            } else {
                c.V0 = ((int)c.A1 < (int)c.A0) ? 1u : 0u;
                c.A1 = c.V1;
                goto L0;
            }
            if (c.V0 != 0u) {
                c.A1 = c.A0;
            }
            // The clamped value is passed with the record as A0 and with A2 and A3 both zero.
            L0:
            c.A0 = c.S3;
            c.A2 = 0u;
            c.A3 = c.A2;
            c.RA = 2147555040u;
            Dispatcher.Call(c, m, 2147549320u);
            // Restores RA and S0–S5 and releases the 64-byte frame built at entry.
            c.RA = m.ReadU32(c.SP + (uint)56);
            c.S5 = m.ReadU32(c.SP + (uint)52);
            c.S4 = m.ReadU32(c.SP + (uint)48);
            c.S3 = m.ReadU32(c.SP + (uint)44);
            c.S2 = m.ReadU32(c.SP + (uint)40);
            c.S1 = m.ReadU32(c.SP + (uint)36);
            c.S0 = m.ReadU32(c.SP + (uint)32);
            c.SP = c.SP + (uint)64;
        }
        
        /// <summary>
        /// Enters the routine above at its left-shift branch. V0 must hold the negative shift count
        /// and A1 the value, with S3–S5 and the frame already in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001167C(CpuContext c, IMemory m) {
            c.V0 = 0u - c.V0;
            c.A1 = c.A1 << ((int)c.V0 & 31);
            // From here on it matches func_80011568's division, scaling, clamp and final call.
            c.V0 = (uint)m.ReadU16(c.S5 + (uint)78);
            if (c.V0 != 0u) {
                if (c.A1 == 2147483648u && c.V0 == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.A1 / (int)c.V0);
                    c.HI = (uint)((int)c.A1 % (int)c.V0);
                }
            }
            c.A1 = c.LO;
            c.V0 = (uint)m.ReadU16(c.S4 + (uint)20);
            long a = (long)(int)c.A1 * (long)(int)c.V0;
            c.LO = (uint)a; c.HI = (uint)((ulong)a >> 32);
            c.V1 = (uint)m.ReadU16(c.S4 + (uint)16);
            c.A0 = (uint)m.ReadU16(c.S4 + (uint)18);
            c.T1 = c.LO;
            c.A1 = (uint)((int)c.T1 >> 12);
            c.V0 = ((int)c.V1 < (int)c.A1) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = ((int)c.A1 < (int)c.A0) ? 1u : 0u;
            } else {
                c.V0 = ((int)c.A1 < (int)c.A0) ? 1u : 0u;
                c.A1 = c.V1;
                goto L0;
            }
            if (c.V0 != 0u) {
                c.A1 = c.A0;
            }
            L0:
            c.A0 = c.S3;
            c.A2 = 0u;
            c.A3 = c.A2;
            c.RA = 2147555040u;
            Dispatcher.Call(c, m, 2147549320u);
            c.RA = m.ReadU32(c.SP + (uint)56);
            c.S5 = m.ReadU32(c.SP + (uint)52);
            c.S4 = m.ReadU32(c.SP + (uint)48);
            c.S3 = m.ReadU32(c.SP + (uint)44);
            c.S2 = m.ReadU32(c.SP + (uint)40);
            c.S1 = m.ReadU32(c.SP + (uint)36);
            c.S0 = m.ReadU32(c.SP + (uint)32);
            c.SP = c.SP + (uint)64;
        }
        
        /// <summary>
        /// Starts at the division step. A1 must hold the shifted dividend and LO the quotient to
        /// keep if the divisor is zero, with S3–S5 and the 64-byte frame in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011684(CpuContext c, IMemory m) {
            c.V0 = (uint)m.ReadU16(c.S5 + (uint)78);
            if (c.V0 != 0u) {
                if (c.A1 == 2147483648u && c.V0 == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.A1 / (int)c.V0);
                    c.HI = (uint)((int)c.A1 % (int)c.V0);
                }
            }
            c.A1 = c.LO;
            c.V0 = (uint)m.ReadU16(c.S4 + (uint)20);
            // Same product and 12-bit arithmetic shift as in func_80011568.
            long a = (long)(int)c.A1 * (long)(int)c.V0;
            c.LO = (uint)a; c.HI = (uint)((ulong)a >> 32);
            c.V1 = (uint)m.ReadU16(c.S4 + (uint)16);
            c.A0 = (uint)m.ReadU16(c.S4 + (uint)18);
            c.T1 = c.LO;
            c.A1 = (uint)((int)c.T1 >> 12);
            c.V0 = ((int)c.V1 < (int)c.A1) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = ((int)c.A1 < (int)c.A0) ? 1u : 0u;
            } else {
                c.V0 = ((int)c.A1 < (int)c.A0) ? 1u : 0u;
                c.A1 = c.V1;
                goto L0;
            }
            if (c.V0 != 0u) {
                c.A1 = c.A0;
            }
            L0:
            c.A0 = c.S3;
            c.A2 = 0u;
            c.A3 = c.A2;
            c.RA = 2147555040u;
            Dispatcher.Call(c, m, 2147549320u);
            c.RA = m.ReadU32(c.SP + (uint)56);
            c.S5 = m.ReadU32(c.SP + (uint)52);
            c.S4 = m.ReadU32(c.SP + (uint)48);
            c.S3 = m.ReadU32(c.SP + (uint)44);
            c.S2 = m.ReadU32(c.SP + (uint)40);
            c.S1 = m.ReadU32(c.SP + (uint)36);
            c.S0 = m.ReadU32(c.SP + (uint)32);
            c.SP = c.SP + (uint)64;
        }
        
        /// <summary>
        /// Finishes the clamp: a nonzero V0 means A1 was below the low bound in A0, so A0 replaces
        /// it. The final call and epilogue then run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800116C4(CpuContext c, IMemory m) {
            if (c.V0 != 0u) {
                c.A1 = c.A0;
            }
            c.A0 = c.S3;
            c.A2 = 0u;
            c.A3 = c.A2;
            c.RA = 2147555040u;
            Dispatcher.Call(c, m, 2147549320u);
            c.RA = m.ReadU32(c.SP + (uint)56);
            c.S5 = m.ReadU32(c.SP + (uint)52);
            c.S4 = m.ReadU32(c.SP + (uint)48);
            c.S3 = m.ReadU32(c.SP + (uint)44);
            c.S2 = m.ReadU32(c.SP + (uint)40);
            c.S1 = m.ReadU32(c.SP + (uint)36);
            c.S0 = m.ReadU32(c.SP + (uint)32);
            c.SP = c.SP + (uint)64;
        }
        
        /// <summary>
        /// Runs only the final call, with the record in S3 and the value already in A1, followed by
        /// the 64-byte epilogue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800116D0(CpuContext c, IMemory m) {
            c.A0 = c.S3;
            c.A2 = 0u;
            c.A3 = c.A2;
            c.RA = 2147555040u;
            Dispatcher.Call(c, m, 2147549320u);
            c.RA = m.ReadU32(c.SP + (uint)56);
            c.S5 = m.ReadU32(c.SP + (uint)52);
            c.S4 = m.ReadU32(c.SP + (uint)48);
            c.S3 = m.ReadU32(c.SP + (uint)44);
            c.S2 = m.ReadU32(c.SP + (uint)40);
            c.S1 = m.ReadU32(c.SP + (uint)36);
            c.S0 = m.ReadU32(c.SP + (uint)32);
            c.SP = c.SP + (uint)64;
        }
        
        /// <summary>
        /// Calls 2147549848 with the record still in A0, then uses the byte at offset 270 as an
        /// index into a word table. Each recognised table value sets a code in S0. Codes 1, 2 and 0
        /// go to 2147550144; the others go to 2147554240.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011704(CpuContext c, IMemory m) {
            c.SP = c.SP - (uint)32;
            m.WriteU32(c.SP + (uint)20, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + (uint)24, c.RA);
            m.WriteU32(c.SP + (uint)16, c.S0);
            c.RA = 2147555100u;
            Dispatcher.Call(c, m, 2147549848u);
            c.V1 = (uint)m.ReadU8(c.S1 + (uint)270);
            // The comparison is unsigned, so only bytes 0–8 use the table. A byte of 9 or more
            // skips it, leaving S0 = 0, and goes to the 2147554240 call.
            c.V0 = (c.V1 < (uint)9) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.S0 = 0u;
            } else {
                c.S0 = 0u;
                c.V0 = 2147680256u;
                c.V0 = c.V0 - (uint)4456;
                // Each table entry is four bytes. Example: byte 3 reads the word at base + 12.
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1);
                uint target = c.V0;
                // A two-level search compares the table word against fixed values; a match jumps
                // to the case that sets S0.
                if (target <= 2147555192u) {
                    if (target <= 2147555160u) {
                        if (target == 2147555152u) {
                            goto L0;
                        }
                        if (target == 2147555160u) {
                            goto L1;
                        }
                    } else {
                        if (target == 2147555184u) {
                            goto L3;
                        }
                        if (target == 2147555192u) {
                            goto L4;
                        }
                    }
                } else if (target <= 2147555208u) {
                    if (target == 2147555200u) {
                        goto L5;
                    }
                    if (target == 2147555208u) {
                        goto L6;
                    }
                } else {
                    if (target == 2147555216u) {
                        goto L7;
                    }
                    if (target == 2147555224u) {
                        goto L8;
                    }
                    if (target == 2147555232u) {
                        goto L9;
                    }
                }
                // A table word that matches no case is called through the dispatcher, and the
                // method returns at once without the epilogue below.
                Dispatcher.Call(c, m, c.V0);
                return;
                L0:
                c.S0 = 1u;
                goto L2;
                L1:
                c.S0 = 2u;
                // Shared by codes 1, 2 and 0: calls 2147550144 with the record and the code, then
                // skips the other call.
                L2:
                c.A0 = c.S1;
                c.A1 = c.S0;
                c.RA = 2147555176u;
                Dispatcher.Call(c, m, 2147550144u);
                goto L11;
                L3:
                c.S0 = 12u;
                goto L10;
                // Code 0 polls pending interrupts before the shared call.
                L4:
                c.S0 = 0u;
                Irq.Poll(c, m);
                goto L2;
                L5:
                c.S0 = 7u;
                goto L10;
                L6:
                c.S0 = 8u;
                goto L10;
                L7:
                c.S0 = 9u;
                goto L10;
                L8:
                c.S0 = 10u;
                goto L10;
                L9:
                c.S0 = 11u;
            }
            // Reached by codes 7–12 and by out-of-range bytes with S0 = 0.
            L10:
            c.A0 = c.S1;
            c.A1 = c.S0;
            c.RA = 2147555248u;
            Dispatcher.Call(c, m, 2147554240u);
            // Restores RA, S0 and S1 and releases the 32-byte frame.
            L11:
            c.RA = m.ReadU32(c.SP + (uint)24);
            c.S1 = m.ReadU32(c.SP + (uint)20);
            c.S0 = m.ReadU32(c.SP + (uint)16);
            c.SP = c.SP + (uint)32;
        }
        
        /// <summary>
        /// Runs only the code 1 case: S1 must hold the record and SP must point at the 32-byte
        /// frame from func_80011704.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011750(CpuContext c, IMemory m) {
            c.S0 = 1u;
            c.A0 = c.S1;
            c.A1 = c.S0;
            c.RA = 2147555176u;
            Dispatcher.Call(c, m, 2147550144u);
            c.RA = m.ReadU32(c.SP + (uint)24);
            c.S1 = m.ReadU32(c.SP + (uint)20);
            c.S0 = m.ReadU32(c.SP + (uint)16);
            c.SP = c.SP + (uint)32;
        }
        
        /// <summary>
        /// The code 2 case, with the same entry requirements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011758(CpuContext c, IMemory m) {
            c.S0 = 2u;
            c.A0 = c.S1;
            c.A1 = c.S0;
            c.RA = 2147555176u;
            Dispatcher.Call(c, m, 2147550144u);
            c.RA = m.ReadU32(c.SP + (uint)24);
            c.S1 = m.ReadU32(c.SP + (uint)20);
            c.S0 = m.ReadU32(c.SP + (uint)16);
            c.SP = c.SP + (uint)32;
        }
        
        /// <summary>
        /// Runs the shared step with whatever code is already in S0, then the epilogue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001175C(CpuContext c, IMemory m) {
            c.A0 = c.S1;
            c.A1 = c.S0;
            c.RA = 2147555176u;
            Dispatcher.Call(c, m, 2147550144u);
            c.RA = m.ReadU32(c.SP + (uint)24);
            c.S1 = m.ReadU32(c.SP + (uint)20);
            c.S0 = m.ReadU32(c.SP + (uint)16);
            c.SP = c.SP + (uint)32;
        }
        
        /// <summary>
        /// The code 12 case, sent to 2147554240.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011770(CpuContext c, IMemory m) {
            c.S0 = 12u;
            c.A0 = c.S1;
            c.A1 = c.S0;
            c.RA = 2147555248u;
            Dispatcher.Call(c, m, 2147554240u);
            c.RA = m.ReadU32(c.SP + (uint)24);
            c.S1 = m.ReadU32(c.SP + (uint)20);
            c.S0 = m.ReadU32(c.SP + (uint)16);
            c.SP = c.SP + (uint)32;
        }
        
        /// <summary>
        /// Sets code 0 and polls interrupts, then passes control to a fixed address through the
        /// dispatcher instead of returning through its own epilogue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011778(CpuContext c, IMemory m) {
            c.S0 = 0u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147555164u);
        }
        
        /// <summary>
        /// The code 7 case, sent to 2147554240.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011780(CpuContext c, IMemory m) {
            c.S0 = 7u;
            c.A0 = c.S1;
            c.A1 = c.S0;
            c.RA = 2147555248u;
            Dispatcher.Call(c, m, 2147554240u);
            c.RA = m.ReadU32(c.SP + (uint)24);
            c.S1 = m.ReadU32(c.SP + (uint)20);
            c.S0 = m.ReadU32(c.SP + (uint)16);
            c.SP = c.SP + (uint)32;
        }
    }
}
