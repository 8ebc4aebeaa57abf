/*
 * Four entry points run the same update sequence on a record addressed by S2, each starting one
 * step further in. The first calls a routine and stores its result as the record's slot index at
 * offset 268; the second starts at the counters, the third expects V0 to already hold S0 & 1024,
 * and the fourth starts at the second counter. Bits 1024 and 512 of S0 advance wrapping byte
 * counters at offsets 262 and 263. The state byte at offset 261, together with S1, S3 and byte
 * 259, selects either a direct handler call or a lookup through a table of 2880-byte entries
 * indexed by byte 268. When the lookup returns a record, a wrapped-distance result goes to a
 * global word and the record's low four type bits select one of four handlers, and every path ends
 * by restoring RA and S0–S3 from a 40-byte stack frame the caller must already have laid out.
 */
#nullable disable                                                 
using System.Runtime.CompilerServices;                            
using RecompOne.Runtime.Context;                                  
using RecompOne.Runtime.Dispatch;                                 
using RecompOne.Runtime.Memory;                                   
using static RecompOne.Runtime.Dispatch.Dispatcher;               
namespace Recompiled {                                            
    public static partial class GranTurismo2 {
        // fn: func_80010BB4
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010BB4(CpuContext c, IMemory m) {
            // RA is set to the return address before each Call; the routine at 2147551612 leaves
            // its result in V0.
            c.RA = 2147552188;
            Call(c, m, 2147551612u);
            // Only the low byte of that result is kept; it becomes the slot index that the lookup
            // reads back from offset 268.
            m.WriteU8(c.S2 + 268, (byte)c.V0);
            // Bit 1024 of S0 gates the first counter, and V1 holds its wrap limit of 9.
            c.V0 = c.S0 & 1024u;
            c.V1 = 9;
            if (c.V0 == 0) 
                goto L0;
            // The counter at offset 262 cycles 0 to 8: after 8 the incremented value 9 matches V1
            // and the byte is reset to 0. The mask to 255 compares the value as stored, so a byte
            // at 255 wraps to 0 instead of being compared as 256.
            c.V0 = (uint)m.ReadU8(c.S2 + 262);
            c.V0 = c.V0 + 1;
            m.WriteU8(c.S2 + 262, (byte)c.V0);
            c.V0 = c.V0 & 255;
            if (c.V0 != c.V1) 
                goto L0;
            m.WriteU8(c.S2 + 262, 0);
        L0:
            c.V0 = c.S0 & 512;
            // Bit 512 drives a second counter at offset 263 with limit 3, so it cycles 0, 1, 2, 0.
            c.V1 = 3;
            if (c.V0 == 0) 
                goto L1;
            c.V0 = (uint)m.ReadU8(c.S2 + 263);
            c.V0 = c.V0 + 1;
            m.WriteU8(c.S2 + 263, (byte)c.V0);
            c.V0 = c.V0 & 255;
            if (c.V0 != c.V1) 
                goto L1;
            m.WriteU8(c.S2 + 263, 0);
        L1:
            c.V1 = (uint)m.ReadU8(c.S2 + 261);
            c.A0 = 1;
            if (c.V1 == c.A0) {
                c.V0 = ((int)c.V1 < 2) ? 1u : 0;
                goto L6;
            }
            c.V0 = ((int)c.V1 < 2) ? 1u : 0;
            if (c.V0 != 0) {
                // A1 is preloaded with the global base the lookup at L4_1 builds its addresses
                // from.
                c.A1 = 2148204544;
                if (c.V1 == 0) 
                    goto L4_1;
                goto L7;
            }
            c.V0 = 2;
            if (c.V1 != c.V0) 
                goto L7;
            // In state 2, a nonzero S1 resets the state to 0 and goes on to the lookup.
            if (c.S1 == 0) 
                goto L2_1;
            m.WriteU8(c.S2 + 261, 0);
            goto L4;
        // With S1 zero, a nonzero S3 takes the direct handler at L6 instead of the lookup.
        L2_1:
            if (c.S3 != 0) 
                goto L6;
            // A nonzero byte at offset 259 keeps the current slot index; otherwise the index at
            // offset 268 is rewritten from a global byte.
            c.V0 = (uint)m.ReadU8(c.S2 + 259);
            if (c.V0 != 0) {
                c.A1 = 2148204544;
                goto L4_1;
            }
            c.A1 = 2148204544;
            c.V0 = 2148204544;
            // The global byte is read sign-extended and compared with 1 (A0): if it equals 1 the
            // index becomes 0, and any other value makes it 1.
            c.V0 = (uint)(sbyte)m.ReadU8(c.V0 - 25084);
            if (c.V0 == c.A0) 
                goto L5;
            m.WriteU8(c.S2 + 268, (byte)c.A0);
            goto L4;
        L5:
            m.WriteU8(c.S2 + 268, 0);
            goto L4_1;
        // Paths that have not loaded A1 yet enter here to set the base.
        L4:
            c.A1 = 2148204544;
        L4_1:
            c.A1 = c.A1 - 27392;
            c.V0 = 46388;
            c.S3 = c.A1 + c.V0;
            c.V0 = (uint)m.ReadU8(c.S2 + 268);
            c.A0 = m.ReadU32(c.S3 + 28);
            // The index n is multiplied by 2880 with shifts: V1 = 3n, V0 = 15·V1 = 45n, then
            // shifted left by 6. For n = 1 the entry begins 2880 bytes past the table start, and
            // S0 points 392 bytes into it.
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 6;
            c.A1 = c.A1 + c.V0;
            c.S0 = c.A1 + 392;
            // The lookup gets the signed halfword at entry offset 1588 in A1 and the word at 1584
            // in A2; its V0 result, kept in S1, is a record address or zero.
            c.A1 = (uint)(short)m.ReadU16(c.S0 + 1588);
            c.A2 = m.ReadU32(c.S0 + 1584);
            c.RA = 2147552472;
            Call(c, m, 2147555268u);
            c.S1 = c.V0;
            // A zero result passes S2 to the routine at 2147549912 and returns.
            if (c.S1 != 0) 
                goto L13_1;
            c.A0 = c.S2;
            c.RA = 2147552492;
            Call(c, m, 2147549912u);
            goto L7;
        L13_1:
            c.A2 = m.ReadU32(c.S0 + 1584);
            // T0 and A0 are the words at record offsets 12 and 8, and A1 is a length read through
            // the pointer in descriptor word 16. Any position below the start A0 has A1 added, so
            // the differences below are forward distances that wrap once around a span of A1.
            c.T0 = m.ReadU32(c.S1 + 12);
            c.A0 = m.ReadU32(c.S1 + 8);
            c.V0 = m.ReadU32(c.S3 + 16);
            c.V1 = ((int)c.T0 < (int)c.A0) ? 1u : 0;
            c.A1 = m.ReadU32(c.V0);
            if (c.V1 == 0) goto L15;
            c.V0 = ((int)c.A2 < (int)c.A0) ? 1u : 0;
            c.T0 = c.T0 + c.A1;
            goto L15_1;
        L15:
            c.V0 = ((int)c.A2 < (int)c.A0) ? 1u : 0;
        L15_1:
            if (c.V0 == 0) 
                goto L16;
            c.A2 = c.A2 + c.A1;
        L16:
            c.T0 = c.T0 - c.A0;
            c.A2 = c.A2 - c.A0;
            // A zero span clears the global word instead of passing T0 to the routine at
            // 2148032644.
            if (c.T0 == 0) 
                goto L18;
            c.S0 = 2148204544;
            // A2 is copied to A0 before being overwritten with T0. A0:A1 then hold A2
            // sign-extended to 64 bits and shifted left by 12 (high word gets the sign bits plus
            // A2's top 12 bits), and A2:A3 hold T0 sign-extended. For A2 = 50 and T0 = 200 this
            // gives A0 = 204800, A1 = 0, A2 = 200, A3 = 0.
            c.A0 = c.A2;
            c.A1 = (uint)((int)c.A2 >> 31);
            c.A2 = c.T0;
            c.A3 = (uint)((int)c.T0 >> 31);
            c.A1 = c.A1 << 12;
            c.V0 = c.A0 >> 20;
            c.A1 = c.A1 | c.V0;
            c.A0 = c.A0 << 12;
            c.RA = 2147552600;
            Call(c, m, 2148032644u);
            // The routine's V0 result goes to the word 29332 below the global base, the same word
            // the zero-span case clears.
            m.WriteU32(c.S0 - 29332, c.V0);
            goto L15_2;
        L18:
            c.S0 = 2148204544;
            m.WriteU32(c.S0 - 29332, 0);
        L15_2:
            c.V0 = (uint)m.ReadU16(c.S1);
            c.V1 = c.V0 & 15;
            m.WriteU16(c.S2 + 256, (ushort)c.V0);
            c.V0 = 1;
            if (c.V1 == c.V0) {
                c.V0 = ((int)c.V1 < 2) ? 1u : 0;
                goto L20_2;
            }
            c.V0 = ((int)c.V1 < 2) ? 1u : 0;
            if (c.V0 != 0) {
                c.A0 = c.S2;
                if (c.V1 == 0) 
                    goto L20_1;
                goto L7;
            }
            c.V0 = 2;
            if (c.V1 == c.V0) {
                c.V0 = 3;
                goto L21;
            }
            c.V0 = 3;
            c.A0 = c.S2;
            if (c.V1 == c.V0) 
                goto L22;
            goto L7;
        L20_1:
            c.A1 = c.S1;
            c.RA = 2147552700;
            Call(c, m, 2147553704u);
            goto L7;
        L20_2:
            c.A0 = c.S2;
            c.A1 = c.S1;
            c.RA = 2147552720;
            Call(c, m, 2147553988u);
            goto L7;
        L21:
            c.A0 = c.S2;
            c.A1 = c.S1;
            c.RA = 2147552740;
            Call(c, m, 2147554168u);
            goto L7;
        L22:
            c.A1 = c.S1;
            c.RA = 2147552756;
            Call(c, m, 2147554664u);
            goto L7;
        // The direct handler receives only the record pointer S2.
        L6:
            c.A0 = c.S2;
            c.RA = 2147552772;
            Call(c, m, 2147555076u);
        // RA and S3 down to S0 come back from offsets 32 down to 16, then the 40-byte frame is
        // popped; these slots must have been filled before entry.
        L7:
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            return;
        }

        // fn: func_80010BC0
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010BC0(CpuContext c, IMemory m) {
            // With no preceding call, the slot index at offset 268 keeps its earlier value unless
            // state 2 rewrites it.
            c.V0 = c.S0 & 1024u;
            c.V1 = 9;
            if (c.V0 == 0) 
                goto L0;
            c.V0 = (uint)m.ReadU8(c.S2 + 262);
            c.V0 = c.V0 + 1;
            m.WriteU8(c.S2 + 262, (byte)c.V0);
            c.V0 = c.V0 & 255;
            if (c.V0 != c.V1) 
                goto L0;
            m.WriteU8(c.S2 + 262, 0);
        L0:
            c.V0 = c.S0 & 512;
            c.V1 = 3;
            if (c.V0 == 0) 
                goto L1;
            c.V0 = (uint)m.ReadU8(c.S2 + 263);
            c.V0 = c.V0 + 1;
            m.WriteU8(c.S2 + 263, (byte)c.V0);
            c.V0 = c.V0 & 255;
            if (c.V0 != c.V1) 
                goto L1;
            m.WriteU8(c.S2 + 263, 0);
        L1:
            c.V1 = (uint)m.ReadU8(c.S2 + 261);
            c.A0 = 1;
            if (c.V1 == c.A0) {
                c.V0 = ((int)c.V1 < 2) ? 1u : 0;
                goto L6;
            }
            c.V0 = ((int)c.V1 < 2) ? 1u : 0;
            if (c.V0 != 0) {
                c.A1 = 2148204544;
                if (c.V1 == 0) 
                    goto L4_1;
                goto L7;
            }
            c.V0 = 2;
            if (c.V1 != c.V0) 
                goto L7;
            if (c.S1 == 0) 
                goto L2_1;
            m.WriteU8(c.S2 + 261, 0);
            goto L4;
        L2_1:
            if (c.S3 != 0) 
                goto L6;
            c.V0 = (uint)m.ReadU8(c.S2 + 259);
            if (c.V0 != 0) {
                c.A1 = 2148204544;
                goto L4_1;
            }
            c.A1 = 2148204544;
            c.V0 = 2148204544;
            c.V0 = (uint)(sbyte)m.ReadU8(c.V0 - 25084);
            if (c.V0 == c.A0) 
                goto L5;
            m.WriteU8(c.S2 + 268, (byte)c.A0);
            goto L4;
        L5:
            m.WriteU8(c.S2 + 268, 0);
            goto L4_1;
        L4:
            c.A1 = 2148204544;
        L4_1:
            c.A1 = c.A1 - 27392;
            c.V0 = 46388;
            c.S3 = c.A1 + c.V0;
            c.V0 = (uint)m.ReadU8(c.S2 + 268);
            c.A0 = m.ReadU32(c.S3 + 28);
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 6;
            c.A1 = c.A1 + c.V0;
            c.S0 = c.A1 + 392;
            c.A1 = (uint)(short)m.ReadU16(c.S0 + 1588);
            c.A2 = m.ReadU32(c.S0 + 1584);
            c.RA = 2147552472;
            Call(c, m, 2147555268u);
            // S1 holds the record across later calls; the handlers receive it as their second
            // argument.
            c.S1 = c.V0;
            if (c.S1 != 0) 
                goto L13_1;
            c.A0 = c.S2;
            c.RA = 2147552492;
            Call(c, m, 2147549912u);
            goto L7;
        L13_1:
            c.A2 = m.ReadU32(c.S0 + 1584);
            c.T0 = m.ReadU32(c.S1 + 12);
            c.A0 = m.ReadU32(c.S1 + 8);
            c.V0 = m.ReadU32(c.S3 + 16);
            // The two signed comparisons are independent, so either position, both or neither can
            // be wrapped.
            c.V1 = ((int)c.T0 < (int)c.A0) ? 1u : 0;
            c.A1 = m.ReadU32(c.V0);
            if (c.V1 == 0) goto L15;
            c.V0 = ((int)c.A2 < (int)c.A0) ? 1u : 0;
            c.T0 = c.T0 + c.A1;
            goto L15_1;
        L15:
            c.V0 = ((int)c.A2 < (int)c.A0) ? 1u : 0;
        L15_1:
            if (c.V0 == 0) 
                goto L16;
            c.A2 = c.A2 + c.A1;
        L16:
            c.T0 = c.T0 - c.A0;
            c.A2 = c.A2 - c.A0;
            if (c.T0 == 0) 
                goto L18;
            c.S0 = 2148204544;
            c.A0 = c.A2;
            c.A1 = (uint)((int)c.A2 >> 31);
            c.A2 = c.T0;
            c.A3 = (uint)((int)c.T0 >> 31);
            c.A1 = c.A1 << 12;
            c.V0 = c.A0 >> 20;
            c.A1 = c.A1 | c.V0;
            c.A0 = c.A0 << 12;
            c.RA = 2147552600;
            Call(c, m, 2148032644u);
            m.WriteU32(c.S0 - 29332, c.V0);
            goto L15_2;
        L18:
            c.S0 = 2148204544;
            m.WriteU32(c.S0 - 29332, 0);
        L15_2:
            c.V0 = (uint)m.ReadU16(c.S1);
            c.V1 = c.V0 & 15;
            m.WriteU16(c.S2 + 256, (ushort)c.V0);
            c.V0 = 1;
            if (c.V1 == c.V0) {
                c.V0 = ((int)c.V1 < 2) ? 1u : 0;
                goto L20_2;
            }
            c.V0 = ((int)c.V1 < 2) ? 1u : 0;
            if (c.V0 != 0) {
                c.A0 = c.S2;
                if (c.V1 == 0) 
                    goto L20_1;
                goto L7;
            }
            c.V0 = 2;
            if (c.V1 == c.V0) {
                c.V0 = 3;
                goto L21;
            }
            c.V0 = 3;
            c.A0 = c.S2;
            if (c.V1 == c.V0) 
                goto L22;
            goto L7;
        L20_1:
            c.A1 = c.S1;
            c.RA = 2147552700;
            Call(c, m, 2147553704u);
            goto L7;
        L20_2:
            c.A0 = c.S2;
            c.A1 = c.S1;
            c.RA = 2147552720;
            Call(c, m, 2147553988u);
            goto L7;
        L21:
            c.A0 = c.S2;
            c.A1 = c.S1;
            c.RA = 2147552740;
            Call(c, m, 2147554168u);
            goto L7;
        L22:
            c.A1 = c.S1;
            c.RA = 2147552756;
            Call(c, m, 2147554664u);
            goto L7;
        L6:
            c.A0 = c.S2;
            c.RA = 2147552772;
            Call(c, m, 2147555076u);
        L7:
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            return;
        }

        // fn: func_80010BC4
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010BC4(CpuContext c, IMemory m) {
            // V0 is tested without being computed here, so it must already hold S0 & 1024 on
            // entry; a nonzero value advances the counter at offset 262.
            c.V1 = 9;
            if (c.V0 == 0) 
                goto L0;
            c.V0 = (uint)m.ReadU8(c.S2 + 262);
            c.V0 = c.V0 + 1;
            m.WriteU8(c.S2 + 262, (byte)c.V0);
            c.V0 = c.V0 & 255;
            if (c.V0 != c.V1) 
                goto L0;
            m.WriteU8(c.S2 + 262, 0);
        L0:
            c.V0 = c.S0 & 512;
            c.V1 = 3;
            if (c.V0 == 0) 
                goto L1;
            c.V0 = (uint)m.ReadU8(c.S2 + 263);
            c.V0 = c.V0 + 1;
            m.WriteU8(c.S2 + 263, (byte)c.V0);
            c.V0 = c.V0 & 255;
            if (c.V0 != c.V1) 
                goto L1;
            m.WriteU8(c.S2 + 263, 0);
        L1:
            c.V1 = (uint)m.ReadU8(c.S2 + 261);
            c.A0 = 1;
            if (c.V1 == c.A0) {
                c.V0 = ((int)c.V1 < 2) ? 1u : 0;
                goto L6;
            }
            c.V0 = ((int)c.V1 < 2) ? 1u : 0;
            if (c.V0 != 0) {
                c.A1 = 2148204544;
                if (c.V1 == 0) 
                    goto L4_1;
                goto L7;
            }
            c.V0 = 2;
            if (c.V1 != c.V0) 
                goto L7;
            if (c.S1 == 0) 
                goto L2_1;
            m.WriteU8(c.S2 + 261, 0);
            goto L4;
        L2_1:
            if (c.S3 != 0) 
                goto L6;
            c.V0 = (uint)m.ReadU8(c.S2 + 259);
            if (c.V0 != 0) {
                c.A1 = 2148204544;
                goto L4_1;
            }
            c.A1 = 2148204544;
            c.V0 = 2148204544;
            c.V0 = (uint)(sbyte)m.ReadU8(c.V0 - 25084);
            if (c.V0 == c.A0) 
                goto L5;
            // A0 still holds 1 from the state comparison, so this stores index 1.
            m.WriteU8(c.S2 + 268, (byte)c.A0);
            goto L4;
        L5:
            m.WriteU8(c.S2 + 268, 0);
            goto L4_1;
        L4:
            c.A1 = 2148204544;
        L4_1:
            c.A1 = c.A1 - 27392;
            c.V0 = 46388;
            c.S3 = c.A1 + c.V0;
            c.V0 = (uint)m.ReadU8(c.S2 + 268);
            // The descriptor word at offset 28 is passed unchanged as the lookup's first argument.
            c.A0 = m.ReadU32(c.S3 + 28);
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 6;
            c.A1 = c.A1 + c.V0;
            c.S0 = c.A1 + 392;
            c.A1 = (uint)(short)m.ReadU16(c.S0 + 1588);
            c.A2 = m.ReadU32(c.S0 + 1584);
            c.RA = 2147552472;
            Call(c, m, 2147555268u);
            c.S1 = c.V0;
            // From here the flow matches the other entry points: record found leads to distance
            // and handler dispatch, not found leads to the routine at 2147549912.
            if (c.S1 != 0) 
                goto L13_1;
            c.A0 = c.S2;
            c.RA = 2147552492;
            Call(c, m, 2147549912u);
            goto L7;
        L13_1:
            c.A2 = m.ReadU32(c.S0 + 1584);
            c.T0 = m.ReadU32(c.S1 + 12);
            c.A0 = m.ReadU32(c.S1 + 8);
            c.V0 = m.ReadU32(c.S3 + 16);
            c.V1 = ((int)c.T0 < (int)c.A0) ? 1u : 0;
            c.A1 = m.ReadU32(c.V0);
            if (c.V1 == 0) goto L15;
            c.V0 = ((int)c.A2 < (int)c.A0) ? 1u : 0;
            c.T0 = c.T0 + c.A1;
            goto L15_1;
        L15:
            c.V0 = ((int)c.A2 < (int)c.A0) ? 1u : 0;
        L15_1:
            if (c.V0 == 0) 
                goto L16;
            c.A2 = c.A2 + c.A1;
        L16:
            c.T0 = c.T0 - c.A0;
            c.A2 = c.A2 - c.A0;
            // A nonzero span goes to the routine at 2148032644; a zero span stores 0 directly.
            if (c.T0 == 0) 
                goto L18;
            c.S0 = 2148204544;
            c.A0 = c.A2;
            c.A1 = (uint)((int)c.A2 >> 31);
            c.A2 = c.T0;
            c.A3 = (uint)((int)c.T0 >> 31);
            c.A1 = c.A1 << 12;
            c.V0 = c.A0 >> 20;
            c.A1 = c.A1 | c.V0;
            c.A0 = c.A0 << 12;
            c.RA = 2147552600;
            Call(c, m, 2148032644u);
            m.WriteU32(c.S0 - 29332, c.V0);
            goto L15_2;
        L18:
            c.S0 = 2148204544;
            m.WriteU32(c.S0 - 29332, 0);
        L15_2:
            c.V0 = (uint)m.ReadU16(c.S1);
            c.V1 = c.V0 & 15;
            // The saved halfword at offset 256 is written on every path that reaches the handler
            // dispatch.
            m.WriteU16(c.S2 + 256, (ushort)c.V0);
            c.V0 = 1;
            if (c.V1 == c.V0) {
                c.V0 = ((int)c.V1 < 2) ? 1u : 0;
                goto L20_2;
            }
            c.V0 = ((int)c.V1 < 2) ? 1u : 0;
            if (c.V0 != 0) {
                c.A0 = c.S2;
                if (c.V1 == 0) 
                    goto L20_1;
                goto L7;
            }
            c.V0 = 2;
            if (c.V1 == c.V0) {
                c.V0 = 3;
                goto L21;
            }
            c.V0 = 3;
            c.A0 = c.S2;
            if (c.V1 == c.V0) 
                goto L22;
            goto L7;
        L20_1:
            c.A1 = c.S1;
            c.RA = 2147552700;
            Call(c, m, 2147553704u);
            goto L7;
        L20_2:
            c.A0 = c.S2;
            c.A1 = c.S1;
            c.RA = 2147552720;
            Call(c, m, 2147553988u);
            goto L7;
        L21:
            c.A0 = c.S2;
            c.A1 = c.S1;
            c.RA = 2147552740;
            Call(c, m, 2147554168u);
            goto L7;
        L22:
            c.A1 = c.S1;
            c.RA = 2147552756;
            Call(c, m, 2147554664u);
            goto L7;
        L6:
            c.A0 = c.S2;
            c.RA = 2147552772;
            Call(c, m, 2147555076u);
        L7:
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            return;
        }

        // fn: func_80010BEC
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010BEC(CpuContext c, IMemory m) {
            // Starts at the second counter, so the counter at offset 262 and bit 1024 are not
            // touched here.
            c.V0 = c.S0 & 512u;
            c.V1 = 3;
            if (c.V0 == 0) 
                goto L0;
            c.V0 = (uint)m.ReadU8(c.S2 + 263);
            c.V0 = c.V0 + 1;
            m.WriteU8(c.S2 + 263, (byte)c.V0);
            c.V0 = c.V0 & 255;
            if (c.V0 != c.V1) 
                goto L0;
            m.WriteU8(c.S2 + 263, 0);
        L0:
            c.V1 = (uint)m.ReadU8(c.S2 + 261);
            c.A0 = 1;
            if (c.V1 == c.A0) {
                c.V0 = ((int)c.V1 < 2) ? 1u : 0;
                goto L5;
            }
            c.V0 = ((int)c.V1 < 2) ? 1u : 0;
            if (c.V0 != 0) {
                c.A1 = 2148204544;
                if (c.V1 == 0) 
                    goto L3_1;
                goto L6;
            }
            c.V0 = 2;
            if (c.V1 != c.V0) 
                goto L6;
            if (c.S1 == 0) 
                goto L1_1;
            m.WriteU8(c.S2 + 261, 0);
            goto L3;
        L1_1:
            if (c.S3 != 0) 
                goto L5;
            c.V0 = (uint)m.ReadU8(c.S2 + 259);
            if (c.V0 != 0) {
                c.A1 = 2148204544;
                goto L3_1;
            }
            c.A1 = 2148204544;
            c.V0 = 2148204544;
            // The sign extension matters only for the comparison with 1; any other value, negative
            // included, selects index 1.
            c.V0 = (uint)(sbyte)m.ReadU8(c.V0 - 25084);
            if (c.V0 == c.A0) 
                goto L4;
            m.WriteU8(c.S2 + 268, (byte)c.A0);
            goto L3;
        L4:
            m.WriteU8(c.S2 + 268, 0);
            goto L3_1;
        L3:
            c.A1 = 2148204544;
        L3_1:
            c.A1 = c.A1 - 27392;
            c.V0 = 46388;
            c.S3 = c.A1 + c.V0;
            // The index byte is read fresh from memory, so a value written just above is seen
            // here.
            c.V0 = (uint)m.ReadU8(c.S2 + 268);
            c.A0 = m.ReadU32(c.S3 + 28);
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 6;
            c.A1 = c.A1 + c.V0;
            c.S0 = c.A1 + 392;
            c.A1 = (uint)(short)m.ReadU16(c.S0 + 1588);
            c.A2 = m.ReadU32(c.S0 + 1584);
            c.RA = 2147552472;
            Call(c, m, 2147555268u);
            c.S1 = c.V0;
            if (c.S1 != 0) 
                goto L12_1;
            c.A0 = c.S2;
            c.RA = 2147552492;
            Call(c, m, 2147549912u);
            goto L6;
        L12_1:
            c.A2 = m.ReadU32(c.S0 + 1584);
            c.T0 = m.ReadU32(c.S1 + 12);
            c.A0 = m.ReadU32(c.S1 + 8);
            c.V0 = m.ReadU32(c.S3 + 16);
            c.V1 = ((int)c.T0 < (int)c.A0) ? 1u : 0;
            // A1 is read through a pointer, so the wrap length can change between calls without
            // the descriptor itself changing.
            c.A1 = m.ReadU32(c.V0);
            if (c.V1 == 0) goto L14;
            c.V0 = ((int)c.A2 < (int)c.A0) ? 1u : 0;
            c.T0 = c.T0 + c.A1;
            goto L14_1;
        L14:
            c.V0 = ((int)c.A2 < (int)c.A0) ? 1u : 0;
        L14_1:
            if (c.V0 == 0) 
                goto L15;
            c.A2 = c.A2 + c.A1;
        L15:
            c.T0 = c.T0 - c.A0;
            c.A2 = c.A2 - c.A0;
            // T0 of zero means start and end positions coincide after wrapping.
            if (c.T0 == 0) 
                goto L17;
            c.S0 = 2148204544;
            c.A0 = c.A2;
            c.A1 = (uint)((int)c.A2 >> 31);
            c.A2 = c.T0;
            c.A3 = (uint)((int)c.T0 >> 31);
            c.A1 = c.A1 << 12;
            c.V0 = c.A0 >> 20;
            c.A1 = c.A1 | c.V0;
            c.A0 = c.A0 << 12;
            c.RA = 2147552600;
            Call(c, m, 2148032644u);
            m.WriteU32(c.S0 - 29332, c.V0);
            goto L15_2;
        L17:
            c.S0 = 2148204544;
            m.WriteU32(c.S0 - 29332, 0);
        L15_2:
            c.V0 = (uint)m.ReadU16(c.S1);
            // The low four bits (0 to 15) are compared as signed, but they are never negative, so
            // the below-2 test only separates 0 and 1.
            c.V1 = c.V0 & 15;
            m.WriteU16(c.S2 + 256, (ushort)c.V0);
            c.V0 = 1;
            if (c.V1 == c.V0) {
                c.V0 = ((int)c.V1 < 2) ? 1u : 0;
                goto L19_2;
            }
            c.V0 = ((int)c.V1 < 2) ? 1u : 0;
            if (c.V0 != 0) {
                c.A0 = c.S2;
                if (c.V1 == 0) 
                    goto L19_1;
                goto L6;
            }
            c.V0 = 2;
            if (c.V1 == c.V0) {
                c.V0 = 3;
                goto L20;
            }
            c.V0 = 3;
            c.A0 = c.S2;
            if (c.V1 == c.V0) 
                goto L21;
            goto L6;
        L19_1:
            c.A1 = c.S1;
            c.RA = 2147552700;
            Call(c, m, 2147553704u);
            goto L6;
        L19_2:
            c.A0 = c.S2;
            c.A1 = c.S1;
            c.RA = 2147552720;
            Call(c, m, 2147553988u);
            goto L6;
        L20:
            c.A0 = c.S2;
            c.A1 = c.S1;
            c.RA = 2147552740;
            Call(c, m, 2147554168u);
            goto L6;
        L21:
            c.A1 = c.S1;
            c.RA = 2147552756;
            Call(c, m, 2147554664u);
            goto L6;
        L5:
            c.A0 = c.S2;
            c.RA = 2147552772;
            Call(c, m, 2147555076u);
        L6:
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            return;
        }
    }                                                             
}                                                                 
