/*
 * Works on raw memory through the CpuContext registers and IMemory, in two groups of routines.
 * func_800176D4 takes a record whose first byte must be 1 and scales its signed halfword at offset
 * 2. It then makes five passes of calls that step FP by 60, and ends with one or two more calls
 * whose four layout halfwords it writes into a buffer returned by another call. The other methods
 * share a second record: func_80017B7C fills it and its slot array at offset 32, and func_80017C1C
 * (also reached through func_80017C60) resets it through func_80017C80 and sets its state halfword
 * at offset 16 to 1. func_80017D18 advances that state and sets byte 25, which func_80017A14 needs
 * before it leaves its state 0; func_80017A14 in turn sets byte 28, which func_80017D18 waits for.
 * func_80017CD4 turns the key at offset 20 into an index into the table that func_80017B7C walked.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
namespace Recompiled {
    public static partial class GranTurismo2 {
        // 0x800176D4: func_800176D4
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800176D4(CpuContext c, IMemory m) {
            // The frame is 336 bytes. Offsets 296 to 332 save S0 to S7, FP and RA, offset 288
            // keeps the fifth argument, 32 onward is a scratch buffer, and 16 to 28 carry stack
            // arguments for outgoing calls.
            c.SP -= 336;
            m.WriteU32(c.SP + 316, c.S5);
            c.S5 = c.A2;
            m.WriteU32(c.SP + 328, c.FP);
            c.FP = c.A3;
            // After the frame is made, SP+352 is the caller's SP+16, which holds the fifth
            // argument; S3 and S4 are that value plus 24 and plus 48.
            c.T0 = m.ReadU32(c.SP + 352);
            c.V0 = 1;
            m.WriteU32(c.SP + 332, c.RA);
            m.WriteU32(c.SP + 324, c.S7);
            m.WriteU32(c.SP + 320, c.S6);
            m.WriteU32(c.SP + 312, c.S4);
            m.WriteU32(c.SP + 308, c.S3);
            m.WriteU32(c.SP + 304, c.S2);
            m.WriteU32(c.SP + 300, c.S1);
            m.WriteU32(c.SP + 296, c.S0);
            // A0 and A1 are parked in the caller's argument slots so the later blocks can reload
            // them after calls that may change the argument registers.
            m.WriteU32(c.SP + 336, c.A0);
            m.WriteU32(c.SP + 340, c.A1);
            c.S3 = c.T0 + 24;
            m.WriteU32(c.SP + 288, c.T0);
            c.V1 = (uint)(sbyte)(m.ReadU8(c.A0 + 0));
            c.S4 = c.T0 + 48;
            // Only a record whose first signed byte is 1 is processed; any other value goes
            // straight to the epilogue.
            if (c.V1 != c.V0) goto L_80017D04;
            c.S7 = (uint)(short)(m.ReadU16(c.A0 + 2));
            // A negative halfword is raised by 12 once before scaling, so -1 becomes 11.
            if ((int)c.S7 >= 0) goto L_80017724;
            c.V0 = 715784192;
            c.S7 = c.S7 + 12;
            goto L_80017728;
        L_80017724:
            c.V0 = 715784192;
        L_80017728:
            c.V0 = c.V0 | 43691;
            c.V1 = 4288610304;
            c.V1 = c.V1 | 65535;
            c.A0 = c.S5;
            c.A1 = 2148663296;
            c.A1 = c.A1 + 14352;
            c.S1 = 0;
            // S7 is multiplied by 128 and divided by 12 through the high word of a multiply, a
            // further shift by 1 and subtraction of the sign bit, which rounds toward zero: 5
            // gives 640, HI 106, result 53.
            c.A2 = c.S7 << 7;
            long product = (long)(int)c.A2 * (int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V0 = 2147811328;
            c.S2 = c.V0;
            c.S6 = 5;
            c.A2 = (uint)((int)c.A2 >> 31);
            // The word at S5+12 keeps every bit except 21 and 22, which end up 0 and 1: the mask
            // clears 0x00600000 and the OR sets 0x00200000. S5+16 receives the second argument.
            c.V0 = m.ReadU32(c.S5 + 12);
            c.T0 = m.ReadU32(c.SP + 340);
            c.V0 = c.V0 & c.V1;
            c.V1 = 2097152;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.S5 + 16, c.T0);
            m.WriteU32(c.S5 + 12, c.V0);
            c.T0 = c.HI;
            c.V0 = (uint)((int)c.T0 >> 1);
            c.S7 = c.V0 - c.A2;
            // RA holds the return point that the dispatched routine sees.
            c.RA = 2147579812;
            Dispatcher.Call(c, m, 0x8007DA80);
            // S2 keeps the base constant so later calls can rebuild the same first argument (base
            // minus 2556). The second argument is base minus 2552 here, minus 2548 on the fifth
            // pass and minus 2544 after the loop.
            c.A0 = c.S2 - 2556;
            c.A1 = 2147811328;
            c.A1 = c.A1 - 2552;
            c.A2 = c.S7;
            c.A3 = 128;
            c.RA = 2147579836;
            Dispatcher.Call(c, m, 0x8006B548);
            // S5+20 holds the latest result of this call and is overwritten each time the call is
            // repeated.
            m.WriteU32(c.S5 + 20, c.V0);
        L_80017820:
            c.V0 = (uint)(((int)c.S1 < 5) ? 1 : 0);
            if (c.V0 != 0) goto L_80017850;
            c.V0 = (uint)(((int)c.S1 < 4) ? 1 : 0);
            goto L_800178F8;
        L_80017850:
            c.V0 = (uint)(((int)c.S1 < 4) ? 1 : 0);
            // Each pass reloads the pointer at offset 4 of the first argument and the word it
            // points to; that word is S0 unless a call replaces it.
            c.T0 = m.ReadU32(c.SP + 336);
            c.A0 = m.ReadU32(c.T0 + 4);
            c.S0 = m.ReadU32(c.A0 + 0);
            // Passes 0 to 3 replace S0 with the result of a call given that pointer and the pass
            // number, while pass 4 keeps the raw word.
            if (c.V0 == 0) goto L_80017890;
            c.T0 = 4;
            c.A1 = c.S1;
            c.RA = 2147579888;
            Dispatcher.Call(c, m, 0x8005DD94);
            c.S0 = c.V0;
            // T0 is set again after the call, because the call may change it and the next test
            // compares S1 with T0.
            c.T0 = 4;
            goto L_8001789C;
        L_80017890:
            c.T0 = 4;
        L_8001789C:
            if (c.S1 != c.T0) goto L_800178BC;
            c.A0 = c.SP + 32;
            c.A0 = c.S2 - 2556;
            c.T0 = 2147811328;
            c.A1 = c.T0 - 2548;
            c.A2 = c.S7;
            c.A3 = 128;
            c.RA = 2147579928;
            Dispatcher.Call(c, m, 0x8006B548);
            m.WriteU32(c.S5 + 20, c.V0);
        L_800178BC:
            c.A0 = c.SP + 32;
            c.A1 = c.S0;
            c.RA = 2147579944;
            Dispatcher.Call(c, m, 0x80068734);
            c.A0 = c.S5;
            c.A1 = c.SP + 32;
            c.A2 = c.FP;
            c.A3 = c.S4;
            c.T0 = 6;
            m.WriteU32(c.SP + 16, c.T0);
            m.WriteU32(c.SP + 20, c.S6);
            m.WriteU32(c.SP + 24, 0);
            m.WriteU32(c.SP + 28, 0);
            c.RA = 2147579984;
            Dispatcher.Call(c, m, 0x8006B3F4);
            // FP advances 60 per pass, so the five passes use A3, A3+60 and so on up to A3+240,
            // and FP ends at A3+300.
            c.FP = c.FP + 60;
            c.S1 = c.S1 + 1;
            // Irq.Poll runs once per pass before the jump back.
            Irq.Poll(c, m);
            goto L_80017820;
        L_800178F8:
            c.T0 = m.ReadU32(c.SP + 336);
            c.V1 = m.ReadU32(c.T0 + 4);
            c.V0 = m.ReadU32(c.V1 + 0);
            c.V0 = ~(0 | c.V0);
            c.FP = c.FP - 57;
            if (c.V0 == 0) goto L_80017CF0;
            // The word at offset 20 of the pointed-to block goes to a call whose result becomes A1
            // of the first 0x8006AE28 call.
            c.A0 = m.ReadU32(c.V1 + 20);
            c.S2 = 2147811328;
            c.RA = 2147580044;
            Dispatcher.Call(c, m, 0x80060AE8);
            c.S2 = c.S2 - 2556;
            c.A0 = c.S2;
            c.S1 = 2147811328;
            c.S1 = c.S1 - 2544;
            c.A1 = c.S1;
            c.A2 = c.S7;
            c.A3 = 128;
            c.S0 = c.V0;
            c.RA = 2147580080;
            Dispatcher.Call(c, m, 0x8006B548);
            c.S6 = c.V0;
            c.A0 = c.S5;
            c.A1 = c.S0;
            c.A2 = c.FP;
            c.A3 = c.S3;
            m.WriteU32(c.S5 + 20, c.S6);
            // Both 0x8006AE28 calls here pass 1 as their fifth argument and return a value S0,
            // which is subtracted from FP in the layout written afterwards.
            c.T0 = 1;
            m.WriteU32(c.SP + 16, c.T0);
            c.RA = 2147580116;
            Dispatcher.Call(c, m, 0x8006AE28);
            c.S0 = c.V0;
            c.A0 = m.ReadU32(c.SP + 340);
            c.A1 = c.S6;
            c.RA = 2147580132;
            // The call taking the second argument and the new S5+20 value returns a pointer to
            // four halfwords, filled with FP - S0 - 8, S3 - 12, 4 and 6. For example, FP 253 and
            // S0 40 give 205, and a fifth argument of 100 gives 112.
            Dispatcher.Call(c, m, 0x8007D024);
            c.V1 = c.V0;
            c.A1 = 544;
            c.V0 = c.FP - c.S0;
            c.A0 = m.ReadU32(c.SP + 340);
            c.V0 = c.V0 - 8;
            m.WriteU16(c.V1 + 0, (ushort)c.V0);
            // S3 is read for its fifth-argument-plus-24 value before S4 and S3 are reused for the
            // constants 4 and 6, so the second block must take its base from SP+288 instead.
            c.V0 = c.S3 - 12;
            c.S4 = 4;
            c.S3 = 6;
            m.WriteU16(c.V1 + 2, (ushort)c.V0);
            m.WriteU16(c.V1 + 4, (ushort)c.S4);
            m.WriteU16(c.V1 + 6, (ushort)c.S3);
            c.RA = 2147580184;
            // The block ends with a call given the second argument and 544.
            Dispatcher.Call(c, m, 0x8007DA44);
            c.A0 = c.S2;
            c.A1 = c.S1;
            c.T0 = m.ReadU32(c.SP + 336);
            c.A2 = c.S7;
            // The second block uses the address at offset 24 of the pointed-to record as A1 and
            // the unmodified fifth argument as A3, 24 less than the first block, with the same FP.
            c.S0 = m.ReadU32(c.T0 + 4);
            c.A3 = 128;
            c.S0 = c.S0 + 24;
            c.RA = 2147580216;
            Dispatcher.Call(c, m, 0x8006B548);
            c.S6 = c.V0;
            c.A0 = c.S5;
            c.A1 = c.S0;
            c.A3 = m.ReadU32(c.SP + 288);
            c.A2 = c.FP;
            m.WriteU32(c.A0 + 20, c.S6);
            c.T0 = 1;
            m.WriteU32(c.SP + 16, c.T0);
            c.RA = 2147580252;
            Dispatcher.Call(c, m, 0x8006AE28);
            c.S0 = c.V0;
            c.A0 = m.ReadU32(c.SP + 340);
            c.A1 = c.S6;
            c.RA = 2147580268;
            Dispatcher.Call(c, m, 0x8007D024);
            c.V1 = c.V0;
            c.V0 = c.FP - c.S0;
            c.A0 = m.ReadU32(c.SP + 340);
            c.V0 = c.V0 - 8;
            m.WriteU16(c.V1 + 0, (ushort)c.V0);
            c.T0 = m.ReadU32(c.SP + 288);
            c.A1 = 544;
            c.V0 = c.T0 - 12;
            m.WriteU16(c.V1 + 2, (ushort)c.V0);
            m.WriteU16(c.V1 + 4, (ushort)c.S4);
            m.WriteU16(c.V1 + 6, (ushort)c.S3);
            c.RA = 2147580316;
            Dispatcher.Call(c, m, 0x8007DA44);
            goto L_80017D04;
        L_80017CF0:
            c.A0 = 2147811328;
            c.A0 = c.A0 - 2556;
            c.A1 = 2147811328;
            c.A1 = c.A1 - 2544;
            c.A2 = c.S7;
            c.A3 = 128;
            c.RA = 2147580352;
            Dispatcher.Call(c, m, 0x8006B548);
            c.A0 = c.S5;
            c.A1 = 2148532224;
            c.A1 = c.A1 - 30949;
            c.A2 = c.FP;
            c.A3 = c.S3;
            m.WriteU32(c.A0 + 20, c.V0);
            c.V0 = 1;
            m.WriteU32(c.SP + 16, c.V0);
            c.RA = 2147580388;
            Dispatcher.Call(c, m, 0x8006AE28);
        L_80017D04:
            c.RA = m.ReadU32(c.SP + 332);
            c.FP = m.ReadU32(c.SP + 328);
            c.S7 = m.ReadU32(c.SP + 324);
            c.S6 = m.ReadU32(c.SP + 320);
            c.S5 = m.ReadU32(c.SP + 316);
            c.S4 = m.ReadU32(c.SP + 312);
            c.S3 = m.ReadU32(c.SP + 308);
            c.S2 = m.ReadU32(c.SP + 304);
            c.S1 = m.ReadU32(c.SP + 300);
            c.S0 = m.ReadU32(c.SP + 296);
            c.SP = c.SP + 336;
            return;
        }
        // 0x80017A14: func_80017A14
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80017A14(CpuContext c, IMemory m) {
            c.SP -= 56;
            m.WriteU32(c.SP + 40, c.S4);
            c.S4 = c.A0;
            m.WriteU32(c.SP + 48, c.RA);
            m.WriteU32(c.SP + 44, c.S5);
            m.WriteU32(c.SP + 36, c.S3);
            m.WriteU32(c.SP + 32, c.S2);
            m.WriteU32(c.SP + 28, c.S1);
            m.WriteU32(c.SP + 24, c.S0);
            // S2 is the sign-extended low byte of the halfword at offset 0, and S0 keeps that byte
            // in its top 8 bits for a bit test later; S3 is the pointer at offset 12.
            c.V0 = (uint)(short)(m.ReadU16(c.S4 + 0));
            c.S3 = m.ReadU32(c.S4 + 12);
            c.S0 = c.V0 << 24;
            c.S2 = (uint)((int)c.S0 >> 24);
            // When A1 is 0, byte 26 is cleared and 0 is returned without touching the state byte.
            if (c.A1 != 0) goto L_80017A3C;
            m.WriteU8(c.S4 + 26, (byte)(0));
            c.V0 = 0;
            goto L_80017C24;
        L_80017A3C:
            c.V1 = (uint)(sbyte)(m.ReadU8(c.S4 + 29));
            c.S5 = 1;
            c.V0 = (uint)(((int)c.V1 < 2) ? 1 : 0);
            if (c.V1 == c.S5) goto L_80017A80;
            if (c.V0 == 0) goto L_80017C18;
            if (c.V1 == 0) goto L_80017A68;
            c.V0 = 1;
            goto L_80017C24;
        L_80017A68:
            c.V0 = 1;
            if (c.A2 == 0) goto L_80017C24;
            c.V0 = (uint)(sbyte)(m.ReadU8(c.S4 + 25));
            if (c.V0 == 0) goto L_80017C20;
            c.V0 = 1;
            m.WriteU8(c.S4 + 29, (byte)(c.S5));
            goto L_80017C24;
        L_80017A80:
            c.A0 = c.S3;
            if (c.A2 == 0) goto L_80017C20;
            c.A1 = m.ReadU32(c.S4 + 8);
            c.A2 = 18864;
            c.A1 = c.A1 + 16;
            c.RA = 2147580620;
            Dispatcher.Call(c, m, 0x80083D0C);
            c.V0 = 2;
            m.WriteU8(c.S4 + 29, (byte)(c.V0));
            goto L_80017C20;
        L_80017C18:
            c.V0 = 2;
            if (c.V1 != c.V0) goto L_80017C20;
            c.S2 = c.S2 & 15;
            if (c.A2 == c.S5) goto L_80017C20;
            goto L_80017C2C;
        L_80017C20:
            c.V0 = 1;
        L_80017C24:
            c.RA = m.ReadU32(c.SP + 48);
            c.S5 = m.ReadU32(c.SP + 44);
            c.S4 = m.ReadU32(c.SP + 40);
            c.S3 = m.ReadU32(c.SP + 36);
            c.S2 = m.ReadU32(c.SP + 32);
            c.S1 = m.ReadU32(c.SP + 28);
            c.S0 = m.ReadU32(c.SP + 24);
            c.SP = c.SP + 56;
            return;
        L_80017C2C:
            c.S2 = c.S2 << 6;
            c.S0 = (uint)((int)c.S0 >> 20);
            c.S0 = c.S0 & 256;
            // The four halfwords at SP+16 are S2, S0, and the halfwords at offsets 16 and 18 of
            // the S3 block.
            c.S1 = c.S3 + 8;
            m.WriteU16(c.SP + 16, (ushort)(c.S2));
            m.WriteU16(c.SP + 18, (ushort)(c.S0));
            c.V0 = (uint)(m.ReadU16(c.S1 + 8));
            c.A0 = c.S3;
            m.WriteU16(c.SP + 20, (ushort)(c.V0));
            c.V0 = (uint)(m.ReadU16(c.S1 + 10));
            c.A1 = c.SP + 16;
            m.WriteU16(c.SP + 22, (ushort)(c.V0));
            c.RA = 2147580692;
            Dispatcher.Call(c, m, 0x8007BC1C);
            // The second call uses S0 + 1 (257 or 1) and the halfwords at S3+16 and S3+18, each
            // plus the word at S3+8.
            c.V0 = m.ReadU32(c.S3 + 8);
            c.S0 = c.S0 + 1;
            m.WriteU16(c.SP + 16, (ushort)(c.S2));
            m.WriteU16(c.SP + 18, (ushort)(c.S0));
            c.S1 = c.S1 + c.V0;
            c.V0 = (uint)(m.ReadU16(c.S1 + 8));
            c.A0 = c.S3;
            m.WriteU16(c.SP + 20, (ushort)(c.V0));
            c.V0 = (uint)(m.ReadU16(c.S1 + 10));
            c.A1 = c.SP + 16;
            m.WriteU16(c.SP + 22, (ushort)(c.V0));
            c.RA = 2147580740;
            Dispatcher.Call(c, m, 0x8007BC58);
            // The final step sets byte 28 to 1, which func_80017D18 waits on, clears byte 26 and
            // returns 0; byte 29 stays 2.
            c.V0 = 0;
            m.WriteU8(c.S4 + 28, (byte)(c.S5));
            m.WriteU8(c.S4 + 26, (byte)(0));
            goto L_80017C24;
        }
        // 0x80017B7C: func_80017B7C
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80017B7C(CpuContext c, IMemory m) {
            c.SP -= 40;
            // After the 40-byte frame, SP+56 is the caller's fifth argument, which is stored at
            // offset 12.
            c.V0 = m.ReadU32(c.SP + 56);
            m.WriteU32(c.SP + 24, c.S2);
            c.S2 = 0;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 28, c.S3);
            c.S3 = c.A2;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.S3;
            m.WriteU32(c.SP + 32, c.RA);
            // The header is filled: the halfword at 0 from A1, the table pointer A2 at 4, A3 at 8,
            // state 16 = 0, and zeros at bytes 24, 26, 27, 30 and 31. Bytes 25, 28 and 29 are not
            // written here.
            m.WriteU16(c.S0 + 0, (ushort)(c.A1));
            m.WriteU32(c.S0 + 4, c.S3);
            m.WriteU32(c.S0 + 8, c.A3);
            m.WriteU16(c.S0 + 16, (ushort)(0));
            m.WriteU8(c.S0 + 24, (byte)(0));
            m.WriteU8(c.S0 + 26, (byte)(0));
            m.WriteU8(c.S0 + 27, (byte)(0));
            m.WriteU8(c.S0 + 30, (byte)(0));
            m.WriteU8(c.S0 + 31, (byte)(0));
            m.WriteU32(c.S0 + 12, c.V0);
        L_80017C28:
            c.V0 = m.ReadU32(c.S3 + 0);
            c.V0 = (uint)(((int)c.S2 < (int)c.V0) ? 1 : 0);
            if (c.V0 == 0) goto L_80017CD0;
            // Entry i's word at table + 16*(i+1) is added to the table start, and the call's
            // result goes to the record at 32 + 4*i. A count of 3 fills offsets 32, 36 and 40.
            c.S2 = c.S2 + 1;
            c.A0 = m.ReadU32(c.S1 + 16);
            c.S1 = c.S1 + 16;
            c.A0 = c.S3 + c.A0;
            c.RA = 2147580916;
            Dispatcher.Call(c, m, 0x80083004);
            m.WriteU32(c.S0 + 32, c.V0);
            c.S0 = c.S0 + 4;
            Irq.Poll(c, m);
            goto L_80017C28;
        L_80017CD0:
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            return;
        }
        // 0x80017C1C: func_80017C1C
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80017C1C(CpuContext c, IMemory m) {
            // func_80017C80 is called first because it zeroes the state halfword; only after it is
            // the key stored at offset 20 and the state set to 1, so swapping the order would
            // leave the record stopped.
            c.SP -= 32;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 24, c.RA);
            // S1 keeps A2 across the call, which may change argument registers.
            c.S1 = c.A2;
            c.RA = 2147580984;
            Dispatcher.Call(c, m, 0x80017C80);
            c.V0 = 1;
            m.WriteU32(c.S0 + 20, c.S1);
            m.WriteU16(c.S0 + 16, (ushort)(c.V0));
            m.WriteU8(c.S0 + 25, (byte)(0));
            m.WriteU8(c.S0 + 24, (byte)(0));
            c.RA = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
            return;
        }
        // 0x80017C60: func_80017C60
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80017C60(CpuContext c, IMemory m) {
            // Passes its arguments unchanged to func_80017C1C, saving only RA around the call.
            c.SP -= 24;
            m.WriteU32(c.SP + 16, c.RA);
            c.RA = 2147581040;
            Dispatcher.Call(c, m, 0x80017C1C);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
        // 0x80017C80: func_80017C80
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80017C80(CpuContext c, IMemory m) {
            c.SP -= 24;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20, c.RA);
            c.V0 = (uint)(sbyte)(m.ReadU8(c.S0 + 26));
            // A0 takes A1 before the branch, so the call on the byte-26 path receives the second
            // argument; byte 24 is cleared on both paths.
            c.A0 = c.A1;
            if (c.V0 != 0) goto L_80017CBC;
            m.WriteU8(c.S0 + 24, (byte)(0));
            goto L_80017CC8;
        L_80017CBC:
            m.WriteU8(c.S0 + 24, (byte)(0));
            c.RA = 2147581096;
            Dispatcher.Call(c, m, 0x8001577C);
        L_80017CC8:
            c.V0 = (uint)(sbyte)(m.ReadU8(c.S0 + 30));
            if (c.V0 != 0) goto L_80017CE8;
            m.WriteU8(c.S0 + 27, (byte)(0));
            goto L_80017CF4;
        L_80017CE8:
            m.WriteU8(c.S0 + 27, (byte)(0));
            c.V0 = 1;
            m.WriteU8(c.S0 + 31, (byte)(c.V0));
        L_80017CF4:
            m.WriteU16(c.S0 + 16, (ushort)(0));
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
        // 0x80017CD4: func_80017CD4
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80017CD4(CpuContext c, IMemory m) {
            // Takes the count from the start of the table at offset 4 and compares the slots at 32
            // + 4*i with A1, with no frame.
            c.V0 = m.ReadU32(c.A0 + 4);
            c.V1 = 0;
            c.A2 = m.ReadU32(c.V0 + 0);
        L_80017D00:
            c.V0 = (uint)(((int)c.V1 < (int)c.A2) ? 1 : 0);
            if (c.V0 == 0) goto L_80017D34;
            c.V0 = m.ReadU32(c.A0 + 32);
            if (c.V0 != c.A1) goto L_80017D24;
            c.A0 = c.A0 + 4;
            c.V0 = c.V1;
            return;
        L_80017D24:
            c.A0 = c.A0 + 4;
            c.V1 = c.V1 + 1;
            Irq.Poll(c, m);
            goto L_80017D00;
        L_80017D34:
            c.V0 = 0;
            return;
        }
        // 0x80017D18: func_80017D18
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80017D18(CpuContext c, IMemory m) {
            c.SP -= 48;
            m.WriteU32(c.SP + 28, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 32, c.S2);
            c.S2 = c.A1;
            m.WriteU32(c.SP + 40, c.RA);
            m.WriteU32(c.SP + 36, c.S3);
            m.WriteU32(c.SP + 24, c.S0);
            // Bytes 30 and 31 are ANDed bitwise, so both at 1 gives 1 and takes this path, while 1
            // and 2 give 0. The path clears A1+548, 549 and 550 and the record's bytes 30 and 31,
            // and leaves the state halfword as it is.
            c.V0 = (uint)(m.ReadU8(c.S1 + 30));
            c.V1 = (uint)(m.ReadU8(c.S1 + 31));
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0) goto L_80017D90;
            c.S3 = c.S2 + 548;
            m.WriteU8(c.S2 + 548, (byte)(0));
            m.WriteU8(c.S3 + 1, (byte)(0));
            m.WriteU8(c.S1 + 31, (byte)(0));
            m.WriteU8(c.S2 + 550, (byte)(0));
            m.WriteU8(c.S1 + 30, (byte)(0));
            goto L_80019344;
        L_80017D90:
            c.S3 = c.S2 + 548;
            // While byte 27 is set, each call makes one check with A1, a constant and the record;
            // a nonzero result sets byte 26 and clears 27.
            c.V0 = (uint)(sbyte)(m.ReadU8(c.S1 + 27));
            c.A0 = c.S2;
            if (c.V0 == 0) goto L_80017DCC;
            c.A1 = 2147549184;
            c.A1 = c.A1 + 31252;
            c.A2 = c.S1;
            c.RA = 2147581320;
            Dispatcher.Call(c, m, 0x80015750);
            if (c.V0 != 0) goto L_80017DC0;
            c.V0 = 1;
            goto L_80017DCC;
        L_80017DC0:
            c.V0 = 1;
            m.WriteU8(c.S1 + 26, (byte)(c.V0));
            m.WriteU8(c.S1 + 27, (byte)(0));
        L_80017DCC:
            c.V0 = (uint)(m.ReadU16(c.S1 + 16));
            c.V0 = c.V0 - 1;
            c.V0 = c.V0 << 16;
            c.V1 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((c.V1 < 11) ? 1 : 0);
            if (c.V0 != 0) goto L_80017DEC;
            c.V0 = 2147614720;
            goto L_800181B8;
        L_80017DEC:
            c.V0 = 2147614720;
            c.V0 = c.V0 + 28872;
            // Table entries are 4 bytes wide. The word read is matched against the known labels,
            // and any other target is run through Dispatcher.Call and the method returns.
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0) {
                case 0x80017DD4: goto L_80017DD4;
                case 0x80017E18: goto L_80017E18;
                case 0x80017E78: goto L_80017E78;
                case 0x80017EC0: goto L_80017EC0;
                case 0x80017ED0: goto L_80017ED0;
                case 0x80017EE4: goto L_80017EE4;
                default: Dispatcher.Call(c, m, c.V0); return;
            }
        L_80017DD4:
            c.V0 = (uint)(sbyte)(m.ReadU8(c.S1 + 31));
            if (c.V0 != 0) goto L_80019344;
            c.V0 = (uint)(sbyte)(m.ReadU8(c.S2 + 550));
            if (c.V0 == 0) goto L_80017DF8;
            c.V0 = 1;
            goto L_80019344;
        L_80017DF8:
            c.V0 = 1;
            m.WriteU8(c.S2 + 550, (byte)(c.V0));
            c.V1 = (uint)(m.ReadU16(c.S1 + 16));
            m.WriteU8(c.S1 + 30, (byte)(c.V0));
            m.WriteU8(c.S1 + 27, (byte)(c.V0));
            m.WriteU8(c.S1 + 28, (byte)(0));
            m.WriteU8(c.S1 + 29, (byte)(0));
            c.V1 = c.V1 + 1;
            m.WriteU16(c.S1 + 16, (ushort)(c.V1));
            goto L_80019344;
        L_80017E18:
            c.A1 = m.ReadU32(c.S1 + 20);
            c.A0 = c.S1;
            c.RA = 2147581476;
            Dispatcher.Call(c, m, 0x80017CD4);
            c.A0 = 33;
            c.S0 = c.V0;
            c.RA = 2147581488;
            Dispatcher.Call(c, m, 0x8005D718);
            // A2 is the word at a fixed address plus the result of the call with 33, plus the
            // entry's word at 12.
            c.A0 = c.S3;
            c.V1 = 2149384192;
            c.A2 = m.ReadU32(c.V1 - 27672);
            c.S0 = c.S0 << 4;
            c.A2 = c.A2 + c.V0;
            c.V0 = m.ReadU32(c.S1 + 4);
            c.A1 = m.ReadU32(c.S1 + 8);
            c.V0 = c.V0 + c.S0;
            c.V1 = m.ReadU32(c.V0 + 12);
            c.A3 = m.ReadU32(c.V0 + 8);
            c.A2 = c.A2 + c.V1;
            c.RA = 2147581536;
            Dispatcher.Call(c, m, 0x80015840);
            // A zero result keeps the state, so this step repeats on the next call; a nonzero
            // result advances the state and falls into the next step in the same call.
            if (c.V0 == 0) goto L_80019344;
            c.V0 = (uint)(m.ReadU16(c.S1 + 16));
            c.V0 = c.V0 + 1;
            m.WriteU16(c.S1 + 16, (ushort)(c.V0));
        L_80017E78:
            c.A0 = c.S3;
            c.A1 = c.SP + 16;
            c.RA = 2147581572;
            Dispatcher.Call(c, m, 0x80015960);
            c.V1 = c.V0;
            if (c.V1 == 0) goto L_80017F18;
            c.V0 = 2;
            if (c.V1 == c.V0) goto L_80017F1C;
            c.V1 = 1;
            goto L_80019344;
        L_80017F18:
            c.V0 = 2;
            m.WriteU16(c.S1 + 16, (ushort)(c.V0));
            goto L_80019344;
        L_80017F1C:
            c.V1 = 1;
            m.WriteU8(c.S2 + 550, (byte)(0));
            c.V0 = (uint)(m.ReadU16(c.S1 + 16));
            m.WriteU8(c.S1 + 30, (byte)(0));
            m.WriteU8(c.S1 + 25, (byte)(c.V1));
            goto L_80017FD4;
        L_80017EC0:
            c.V0 = (uint)(sbyte)(m.ReadU8(c.S1 + 28));
            if (c.V0 == 0) goto L_80019344;
        L_80017ED0:
            c.V0 = (uint)(m.ReadU16(c.S1 + 16));
        L_80017FD4:
            c.V0 = c.V0 + 1;
            m.WriteU16(c.S1 + 16, (ushort)(c.V0));
            goto L_80019344;
        L_80017EE4:
            c.V0 = 1;
            m.WriteU8(c.S1 + 24, (byte)(c.V0));
        L_800181B8:
            m.WriteU16(c.S1 + 16, (ushort)(0));
        L_80019344:
            c.RA = m.ReadU32(c.SP + 40);
            c.S3 = m.ReadU32(c.SP + 36);
            c.S2 = m.ReadU32(c.SP + 32);
            c.S1 = m.ReadU32(c.SP + 28);
            c.S0 = m.ReadU32(c.SP + 24);
            c.SP = c.SP + 48;
            return;
        }
    }
}
