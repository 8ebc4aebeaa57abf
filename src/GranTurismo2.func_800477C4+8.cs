/*
 * Routines that work on an object whose address arrives in A0, reading and writing its fields
 * through IMemory, passing arguments in A0 to A3 and results in V0 of the shared CpuContext, and
 * reaching other routines by address through Dispatcher.Call. func_800477C4 fills two
 * four-halfword rectangles from the signed bytes at offsets 530 and 529. func_800479AC passes
 * those rectangles to two calls of the routine at 0x80047024, with weights taken from the same
 * byte at 529. func_80047B40 sets up a member at +128 and clears the fields at +130 to +134, which
 * func_80047CAC reads on each call and partly sets so that some of its calls fire once.
 * func_80047C88 and gt2_ovr1_race_mode_is_one_or_six_to_ten test one global byte and return 0 or
 * 1, and func_80047CAC uses the first of them.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {

        /// <summary>
        /// Writes two rectangles of four halfwords each, at A1 and A2, and every path gives their
        /// +4 and +6 fields 352 and 480. The sign-extended byte at A0+530 is the mode: it picks
        /// which of the +0 and +2 fields gets an offset and which gets zero. The sign-extended byte
        /// at A0+529, called s below, sets the size of the offset. Modes 0 and 1 fill +2 and zero
        /// +0. Modes 2 and 3 fill +0 and zero +2. Every other value, negatives included, follows
        /// the mode 1 path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800477C4(CpuContext c, IMemory m) {
            c.V0 = 352;
            m.WriteU16(c.A2 + 4, (ushort)c.V0);
            m.WriteU16(c.A1 + 4, (ushort)c.V0);
            c.V0 = 480;
            m.WriteU16(c.A2 + 6, (ushort)c.V0);
            m.WriteU16(c.A1 + 6, (ushort)c.V0);
            // Read as sbyte, so a stored byte of 0x80 or above compares as negative in the signed
            // tests below.
            c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 530);
            c.V0 = 1;
            if (c.V1 == c.V0) {
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            } else {
                // Reached for every mode except 1. The signed less-than-2 test sends 0 and all
                // negative values into this block: 0 jumps to its own path, and negatives zero
                // A2+0 and join the mode 1 path.
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = 2;
                    if (c.V1 == 0) goto L_ModeZero;
                    m.WriteU16(c.A2, (ushort)(uint)0);
                    goto L_800478F0;
                }
                c.V0 = 2;
                // Handles modes 3 and up. Mode 3 loads 16 for the 16 - s subtraction at
                // L_80047874, while 4 and above zero A2+0 and share the mode 1 path.
                if (c.V1 != c.V0) {
                    c.V0 = 3;
                    if (c.V1 == c.V0) {
                        c.V1 = 16;
                        goto L_80047874;
                    }
                    c.V1 = 16;
                    m.WriteU16(c.A2, (ushort)(uint)0);
                    goto L_800478F0;
                }
                c.V0 = 3;
                m.WriteU16(c.A2 + 2, (ushort)(uint)0);
                m.WriteU16(c.A1 + 2, (ushort)(uint)0);
                // Mode 2 sets A1+0 = 200 * s / 16 and A2+0 = 100 * (s - 16) / 16. The
                // shift-and-add steps build 3s, then 24s, then 25s, and the last shift scales that
                // to 200s. With s = 3, A1+0 is 600 / 16 = 37 and A2+0 is -1300 / 16 = -81.
                c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 529);
                c.V0 = c.V1 << 1;
                c.V0 = (uint)unchecked((int)(int)c.V0 + (int)(int)c.V1);
                c.V0 = c.V0 << 3;
                c.V0 = (uint)unchecked((int)(int)c.V0 + (int)(int)c.V1);
                c.V0 = c.V0 << 3;
                // Adds 15 to a negative value before the arithmetic shift by 4, so the divide by
                // 16 rounds toward zero. For -1300 this gives -1285 >> 4 = -81 rather than -82.
                if (unchecked((int)(int)c.V0 < 0)) c.V0 = (uint)unchecked((int)(int)c.V0 + 15);
                c.V0 = (uint)unchecked((int)c.V0 >> 4);
                m.WriteU16(c.A1, (ushort)c.V0);
                // The byte is read again because V1 was overwritten above. Subtracting 16 makes
                // the value negative for any s below 16.
                c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 529);
                c.V1 = c.V1 - 16;
                c.V0 = c.V1 << 1;
                c.V0 = (uint)unchecked((int)(int)c.V0 + (int)(int)c.V1);
                c.V0 = c.V0 << 3;
                c.V0 = (uint)unchecked((int)(int)c.V0 + (int)(int)c.V1);
                // A shift by 2 here, not 3, makes the factor 100, half of the 200 used for A1.
                c.V0 = c.V0 << 2;
                if (unchecked((int)(int)c.V0 < 0)) c.V0 = (uint)unchecked((int)(int)c.V0 + 15);
                c.V0 = (uint)unchecked((int)c.V0 >> 4);
                m.WriteU16(c.A2, (ushort)c.V0);
                return;
            // Mode 3 mirrors mode 2 with negated inputs, using the 16 placed in V1 before the
            // jump: A2+0 = 100 * (16 - s) / 16 and A1+0 = 200 * (-s) / 16. With s = 3 these are 81
            // and -37.
            L_80047874:
                m.WriteU16(c.A2 + 2, (ushort)(uint)0);
                m.WriteU16(c.A1 + 2, (ushort)(uint)0);
                c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 529);
                c.V1 = (uint)unchecked((int)(int)c.V1 - (int)(int)c.V0);
                c.V0 = c.V1 << 1;
                c.V0 = (uint)unchecked((int)(int)c.V0 + (int)(int)c.V1);
                c.V0 = c.V0 << 3;
                c.V0 = (uint)unchecked((int)(int)c.V0 + (int)(int)c.V1);
                c.V0 = c.V0 << 2;
                if (unchecked((int)(int)c.V0 < 0)) c.V0 = (uint)unchecked((int)(int)c.V0 + 15);
                c.V0 = (uint)unchecked((int)c.V0 >> 4);
                m.WriteU16(c.A2, (ushort)c.V0);
                c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 529);
                // With s = 3 the product is -600, which the bias turns into -585 and the shift
                // into -37.
                c.V1 = (uint)(0 - (int)(int)c.V1);
                c.V0 = c.V1 << 1;
                c.V0 = (uint)unchecked((int)(int)c.V0 + (int)(int)c.V1);
                c.V0 = c.V0 << 3;
                c.V0 = (uint)unchecked((int)(int)c.V0 + (int)(int)c.V1);
                c.V0 = c.V0 << 3;
                if (unchecked((int)(int)c.V0 < 0)) c.V0 = (uint)unchecked((int)(int)c.V0 + 15);
                c.V0 = (uint)unchecked((int)c.V0 >> 4);
                m.WriteU16(c.A1, (ushort)c.V0);
                return;
            // Mode 0 fills the +2 fields: A1+2 = 200 * s / 16, and A2+2 = 5 * (s - 16), which is
            // multiplied only, with no divide. With s = 3 these are 37 and -65.
            L_ModeZero:
                m.WriteU16(c.A2, (ushort)(uint)0);
                m.WriteU16(c.A1, (ushort)(uint)0);
                c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 529);
                c.V0 = c.V1 << 1;
                c.V0 = (uint)unchecked((int)(int)c.V0 + (int)(int)c.V1);
                c.V0 = c.V0 << 3;
                c.V0 = (uint)unchecked((int)(int)c.V0 + (int)(int)c.V1);
                c.V0 = c.V0 << 3;
                if (unchecked((int)(int)c.V0 < 0)) c.V0 = (uint)unchecked((int)(int)c.V0 + 15);
                c.V0 = (uint)unchecked((int)c.V0 >> 4);
                m.WriteU16(c.A1 + 2, (ushort)c.V0);
                c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 529);
                c.V1 = c.V1 - 16;
                c.V0 = c.V1 << 2;
                c.V0 = (uint)unchecked((int)(int)c.V0 + (int)(int)c.V1);
                m.WriteU16(c.A2 + 2, (ushort)c.V0);
                return;
            }
            // Mode 1 path. The negative and mode-4-and-up branches zero A2+0 themselves and enter
            // below this write, at L_800478F0.
            m.WriteU16(c.A2, (ushort)(uint)0);
        L_800478F0:
            m.WriteU16(c.A1, (ushort)(uint)0);
            // Sets A2+2 = 5 * (16 - s) and A1+2 = 200 * (-s) / 16. With s = 3 these are 65 and
            // -37.
            c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 529);
            c.V1 = 16;
            c.V1 = (uint)unchecked((int)(int)c.V1 - (int)(int)c.V0);
            c.V0 = c.V1 << 2;
            c.V0 = (uint)unchecked((int)(int)c.V0 + (int)(int)c.V1);
            m.WriteU16(c.A2 + 2, (ushort)c.V0);
            c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 529);
            c.V1 = (uint)(0 - (int)(int)c.V1);
            c.V0 = c.V1 << 1;
            c.V0 = (uint)unchecked((int)(int)c.V0 + (int)(int)c.V1);
            c.V0 = c.V0 << 3;
            c.V0 = (uint)unchecked((int)(int)c.V0 + (int)(int)c.V1);
            c.V0 = c.V0 << 3;
            if (unchecked((int)(int)c.V0 < 0)) c.V0 = (uint)unchecked((int)(int)c.V0 + 15);
            c.V0 = (uint)unchecked((int)c.V0 >> 4);
            m.WriteU16(c.A1 + 2, (ushort)c.V0);
        }


        /// <summary>
        /// Builds the two rectangles of func_800477C4 on the stack, with SP+24 as A1 and SP+32 as
        /// A2. For each of two member blocks, it calls the routine at 0x80047024 with a weight,
        /// then passes the block and one rectangle to the routine at 0x8008034C. The weights come
        /// from the byte at +529: w = 8 * s for the block at +160 and 128 - w for the block at
        /// +144, so s = 4 gives 32 and 96. The +160 block is handled only when s is positive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800479AC(CpuContext c, IMemory m) {
            unchecked {
            // Opens a 64-byte frame and saves RA and S0 to S3, which are reloaded from the same
            // slots before the frame is released.
            c.SP -= 64;
            m.WriteU32(c.SP + 44, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 56, c.RA);
            m.WriteU32(c.SP + 52, c.S3);
            m.WriteU32(c.SP + 48, c.S2);
            m.WriteU32(c.SP + 40, c.S0);
            // RA gets the address after the call, as a jal would, before Dispatcher.Call runs the
            // target.
            c.RA = 0x800479CC;
            Dispatcher.Call(c, m, 0x80080D04);
            c.A0 = c.S1;
            c.A1 = c.SP + 24;
            // S3 holds the second rectangle's address across the calls below. S registers are
            // saved and restored by this routine, while callees may change the A registers.
            c.S3 = c.SP + 32;
            c.A2 = c.S3;
            c.RA = 0x800479E0;
            Dispatcher.Call(c, m, 0x800477C4);
            c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 529);
            // s * 128 divided by 16 is exactly 8 * s, because s * 128 is a multiple of 16, so the
            // bias never changes the result. For example, s = -2 gives -256, which becomes -16.
            c.A3 = c.V0 << 7;
            if ((int)c.A3 < 0) c.A3 = (uint)((int)c.A3 + 15);
            // S2 is set on both branches because later code subtracts it from 128 whether or not
            // the +160 block is processed.
            if ((int)c.V0 <= 0) {
                c.S2 = (uint)((int)c.A3 >> 4);
            } else {
                c.S2 = (uint)((int)c.A3 >> 4);
                c.RA = 0x80047A1C;
                c.A0 = c.S1;
                c.S0 = c.S1 + 160u;
                c.A2 = c.S0;
                c.A1 = m.ReadU32(c.S1 + 460u);
                c.A3 = c.S2;
                // The word at SP+16 is the fifth-argument slot of the MIPS o32 convention. This
                // call passes 0 there and the later one passes 1.
                m.WriteU32(c.SP + 16, 0u);
                Dispatcher.Call(c, m, 0x80047024);
                c.RA = 0x80047A28;
                c.A0 = c.S0;
                c.A1 = c.S3;
                Dispatcher.Call(c, m, 0x8008034C);
            }
            c.RA = 0x80047A58;
            c.A0 = c.S1;
            c.S0 = c.S1 + 144u;
            c.A2 = c.S0;
            c.A3 = 128;
            // The sign-extended byte at +528 indexes a table of four-byte words starting at +464,
            // so index 2 reads +472.
            c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 528);
            // When s is positive, the two weights add up to 128. When s is 0 or less, S2 is 8 * s,
            // so this weight is 128 - 8 * s, for example 128 when s = 0.
            c.A3 = (uint)unchecked((int)(int)c.A3 - (int)(int)c.S2);
            c.V0 = c.V0 << 2;
            c.V0 = (uint)unchecked((int)(int)c.S1 + (int)(int)c.V0);
            c.A1 = m.ReadU32(c.V0 + 464u);
            c.V0 = 1;
            m.WriteU32(c.SP + 16, c.V0);
            Dispatcher.Call(c, m, 0x80047024);
            c.RA = 0x80047A64;
            c.A0 = c.S0;
            c.A1 = c.SP + 24;
            Dispatcher.Call(c, m, 0x8008034C);
            c.RA = 0x80047A70;
            c.A0 = m.ReadU32(c.S1 + 184);
            c.A1 = 0;
            // The V0 result of this call is used as the address of a four-halfword rectangle,
            // which is then set to 0, 0, 352, 480.
            Dispatcher.Call(c, m, 0x8007D024);
            c.V1 = 352;
            m.WriteU16(c.V0 + 4, (ushort)c.V1);
            c.V1 = 0x801F0000u;
            c.A0 = m.ReadU32(c.V1 + 1688);
            c.V1 = 480;
            m.WriteU16(c.V0, (ushort)(uint)0);
            m.WriteU16(c.V0 + 2, (ushort)(uint)0);
            m.WriteU16(c.V0 + 6, (ushort)c.V1);
            // Copies a global word into +564. The load comes before the 480 store so that A0 holds
            // the word while V1 is reused.
            m.WriteU32(c.S1 + 564, c.A0);
            c.RA = m.ReadU32(c.SP + 56);
            c.S3 = m.ReadU32(c.SP + 52);
            c.S2 = m.ReadU32(c.SP + 48);
            c.S1 = m.ReadU32(c.SP + 44);
            c.S0 = m.ReadU32(c.SP + 40);
            c.SP += 64;
            return;
            }
        }


        /// <summary>
        /// Calls the routine at 0x8007FEF0 on the object, then the routine at 0x8007FB38 on the
        /// members at +224 and +324, in that order. S0 keeps the object address because A0 is
        /// replaced for each member.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80047AB0(CpuContext c, IMemory m) {
            unchecked {
            c.SP -= 24;
            m.WriteU32(c.SP + 16, c.S0);
            m.WriteU32(c.SP + 20, c.RA);
            c.S0 = c.A0;
            c.RA = 0x80047AC4;
            Dispatcher.Call(c, m, 0x8007FEF0);
            c.A0 = c.S0 + 224u;
            c.RA = 0x80047ACC;
            Dispatcher.Call(c, m, 0x8007FB38);
            c.A0 = c.S0 + 324u;
            c.RA = 0x80047AD4;
            Dispatcher.Call(c, m, 0x8007FB38);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
            }
        }


        /// <summary>
        /// Calls the routine at 0x8007FE8C on the object in A0, then writes the constant that
        /// func_80047B18 also stores into the object's first word, and returns the object address
        /// in V0. The store comes after the call, so whatever that call left at offset 0 is
        /// overwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80047AE4(CpuContext c, IMemory m) {
            unchecked {
            c.SP -= 24;
            m.WriteU32(c.SP + 16, c.S0);
            m.WriteU32(c.SP + 20, c.RA);
            c.S0 = c.A0;
            c.RA = 0x80047AF8;
            Dispatcher.Call(c, m, 0x8007FE8C);
            c.V0 = 0x80060000u;
            c.V0 = c.V0 - 22604;
            m.WriteU32(c.S0, c.V0);
            c.V0 = c.S0;
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
            }
        }


        /// <summary>
        /// Stores the same constant as func_80047AE4 into the object's first word, then calls the
        /// routine at 0x8007FEC8 with A0 still holding the object, so the callee already sees the
        /// new value. Only RA is saved, because nothing here is needed after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80047B18(CpuContext c, IMemory m) {
            unchecked {
            c.SP -= 24;
            c.V0 = 0x80060000u;
            c.V0 = c.V0 - 22604;
            m.WriteU32(c.SP + 16, c.RA);
            m.WriteU32(c.A0, c.V0);
            c.RA = 0x80047B30;
            Dispatcher.Call(c, m, 0x8007FEC8);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
            }
        }


        /// <summary>
        /// Sets up the object in A0. It runs the routines at 0x800809B0, 0x8005D768 (with 13, then
        /// 57) and 0x8007FF70. It then sets up the members at +88 and +56 from fixed global
        /// addresses and sizes, and also the member at +128 when the byte at +135 is zero. Finally
        /// it clears the halfword at +130 and the bytes at +132 to +134, which func_80047CAC reads
        /// and sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80047B40(CpuContext c, IMemory m) {
            unchecked {
            c.SP -= 40;
            m.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 32, c.RA);
            m.WriteU32(c.SP + 28, c.S3);
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 16, c.S0);
            c.RA = 0x80047B60;
            Dispatcher.Call(c, m, 0x800809B0);
            c.A0 = 13;
            c.RA = 0x80047B68;
            Dispatcher.Call(c, m, 0x8005D768);
            c.A0 = 57;
            c.V0 = 0x80190000u;
            // S3 keeps this global address until the +128 setup uses it as the second argument.
            // func_80047CAC also reads from this address.
            c.S3 = c.V0 - 5120;
            c.RA = 0x80047B78;
            Dispatcher.Call(c, m, 0x8005D768);
            c.A0 = c.S2;
            c.A1 = 1;
            c.RA = 0x80047B84;
            Dispatcher.Call(c, m, 0x8007FF70);
            c.A0 = c.S2 + 88u;
            c.A1 = 0x801C0000u;
            c.A1 = c.A1 - 21504;
            c.A2 = 4098;
            c.RA = 0x80047B98;
            Dispatcher.Call(c, m, 0x80080494);
            c.S0 = c.S2 + 56u;
            c.A0 = c.S0;
            c.A1 = 0x80180000u;
            c.A1 = c.A1 - 7728;
            c.A2 = 5040;
            c.RA = 0x80047BB0;
            Dispatcher.Call(c, m, 0x80080088);
            c.A0 = c.S0;
            c.V0 = 2;
            // The halfwords at +112 and +114 are set to 0 and 2 before the 0x80080100 call, so
            // they hold those values when their address reaches 0x800800B4.
            m.WriteU16(c.S2 + 112, (ushort)(uint)0);
            m.WriteU16(c.S2 + 114, (ushort)c.V0);
            c.RA = 0x80047BC4;
            Dispatcher.Call(c, m, 0x80080100);
            c.A0 = c.S0;
            c.A1 = c.S2 + 112u;
            c.RA = 0x80047BD0;
            Dispatcher.Call(c, m, 0x800800B4);
            // The byte at +135 also selects the branch in func_80047CAC. The +128 member is set up
            // here only when that byte is zero.
            c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 135);
            if (c.V0 != 0) {
                c.S0 = c.S2 + 128u;
            } else {
                c.S0 = c.S2 + 128u;
                c.A0 = c.S0;
                c.RA = 0x80047BE8;
                Dispatcher.Call(c, m, 0x80048418);
                c.A0 = 13;
                c.RA = 0x80047BF0;
                Dispatcher.Call(c, m, 0x8005D718);
                c.V1 = 0x801D0000u;
                c.S1 = m.ReadU32(c.V1 - 27672);
                c.A0 = 13;
                // S1 is built from the first call's V0 before the next call replaces V0. It
                // becomes the third argument, and the second call's V0 becomes the fourth.
                c.S1 = (uint)unchecked((int)(int)c.S1 + (int)(int)c.V0);
                c.RA = 0x80047C04;
                Dispatcher.Call(c, m, 0x8005D768);
                c.A0 = c.S0;
                c.A1 = c.S3;
                c.A2 = c.S1;
                c.A3 = c.V0;
                c.RA = 0x80047C18;
                Dispatcher.Call(c, m, 0x80048424);
            }
            // These clears run on both branches, so each setup leaves +130, +132 and the one-shot
            // flags at +133 and +134 at zero.
            m.WriteU8(c.S2 + 132, (byte)(uint)0);
            m.WriteU8(c.S2 + 133, (byte)(uint)0);
            m.WriteU8(c.S2 + 134, (byte)(uint)0);
            m.WriteU16(c.S2 + 130, (ushort)(uint)0);
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 40;
            return;
            }
        }


        /// <summary>
        /// Returns 1 in V0 when the unsigned global byte is 1 or in the range 6 to 10, and 0
        /// otherwise. For 1, the first test falls through to A0 = 1. The values 0, 2 to 5 and 11 or
        /// more jump to the return with A0 still 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr1_race_mode_is_one_or_six_to_ten(CpuContext c, IMemory m) {
            unchecked {
            c.V0 = 0x801D0000u;
            c.V0 -= 26400;
            c.V1 = 49020;
            c.V0 += c.V1;
            c.V1 = (uint)m.ReadU8(c.V0 + 10);
            c.V0 = 1;
            if (c.V1 == c.V0) {
                c.A0 = 0;
            } else {
                c.A0 = 0;
                if (c.V1 == 0) {
                    c.V0 = (uint)((int)c.V1 < 11 ? 1 : 0);
                    goto L_8008069C;
                }
                c.V0 = (uint)((int)c.V1 < 11 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
                    goto L_8008069C;
                }
                c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
                if (c.V0 != 0) goto L_8008069C;
            }
            c.A0 = 1;
        L_8008069C:
            c.V0 = c.A0;
            return;
            }
        }


        /// <summary>
        /// Returns 1 in V0 when the global byte read by gt2_ovr1_race_mode_is_one_or_six_to_ten
        /// equals 3, and 0 otherwise. The XOR gives zero only for 3, and the unsigned less-than-1
        /// test turns that zero into 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80047C88(CpuContext c, IMemory m) {
            unchecked {
            c.V0 = 0x801D0000u;
            c.V0 -= 26400;
            c.V1 = 49020;
            c.V0 += c.V1;
            c.V0 = (uint)m.ReadU8(c.V0 + 10);
            c.V0 ^= 3;
            c.V0 = (uint)(c.V0 < 0x0001u ? 1 : 0);
            return;
            }
        }


        /// <summary>
        /// Runs on each call for the object set up by func_80047B40 and branches on the signed byte
        /// at +135. For 1, it calls 0x8007E020 with 6, submits one stack block through 0x800810F8
        /// and 0x8007AF30, and returns. Any value other than 0 or 1 returns at once. For 0, it
        /// submits two blocks unless the halfword at +130 is nonzero, then runs up to three
        /// one-shot calls guarded by the flags at +133 and +134.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80047CAC(CpuContext c, IMemory m) {
            unchecked {
            c.SP -= 56;
            m.WriteU32(c.SP + 44, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 48, c.RA);
            m.WriteU32(c.SP + 40, c.S0);
            c.V1 = (uint)(sbyte)m.ReadU8(c.S1 + 135);
            if (c.V1 == 0) {
                c.V0 = 1;
            } else {
                c.V0 = 1;
                if (c.V1 != c.V0) goto L_Return;
                c.A0 = 6;
                c.RA = 0x80047CE0;
                Dispatcher.Call(c, m, 0x8007E020);
                // The block at SP+16 has six halfwords, filled from SP+20 to SP+30, and its
                // address is passed in A0. The bytes at SP+16 to SP+19 are not written.
                c.A0 = c.SP + 16;
                c.V0 = 0x200;
                m.WriteU16(c.SP + 20, (ushort)c.V0);
                c.V0 = 0x140;
                c.V1 = 0x100;
                m.WriteU16(c.SP + 24, (ushort)c.V0);
                c.V0 = 0x40;
                m.WriteU16(c.SP + 22, (ushort)(uint)0);
                m.WriteU16(c.SP + 26, (ushort)c.V1);
                m.WriteU16(c.SP + 28, (ushort)c.V0);
                m.WriteU16(c.SP + 30, (ushort)c.V1);
                c.RA = 0x80047D10;
                Dispatcher.Call(c, m, 0x800810F8);
                c.RA = 0x80047D18;
                Dispatcher.Call(c, m, 0x8007AF30);
                goto L_Return;
            }
            // A nonzero halfword at +130 skips the two block submissions but not the flag checks
            // that follow them.
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 130);
            if (c.V0 != 0) {
                c.A0 = c.SP + 16;
            } else {
                c.A0 = c.SP + 16;
                c.V0 = 0xF0;
                c.S0 = 0x140;
                m.WriteU16(c.SP + 20, (ushort)(uint)0);
                m.WriteU16(c.SP + 22, (ushort)(uint)0);
                m.WriteU16(c.SP + 24, (ushort)(uint)0);
                m.WriteU16(c.SP + 26, (ushort)c.V0);
                m.WriteU16(c.SP + 28, (ushort)c.S0);
                m.WriteU16(c.SP + 30, (ushort)c.V0);
                c.RA = 0x80047D54;
                Dispatcher.Call(c, m, 0x800810F8);
                c.RA = 0x80047D5C;
                Dispatcher.Call(c, m, 0x8007AF30);
                // A0 is set to SP+16 again because the calls above may change the argument
                // registers. The same block is then refilled with the second set of values.
                c.A0 = c.SP + 16;
                c.V1 = 0x100;
                c.V0 = 0x200;
                m.WriteU16(c.SP + 24, (ushort)c.V0);
                c.V0 = 0x40;
                m.WriteU16(c.SP + 20, (ushort)c.S0);
                m.WriteU16(c.SP + 22, (ushort)c.V1);
                m.WriteU16(c.SP + 26, (ushort)(uint)0);
                m.WriteU16(c.SP + 28, (ushort)c.V0);
                m.WriteU16(c.SP + 30, (ushort)c.V1);
                c.RA = 0x80047D80;
                Dispatcher.Call(c, m, 0x800810F8);
                c.RA = 0x80047D88;
                Dispatcher.Call(c, m, 0x8007AF30);
            }
            // Runs when +133 is zero and the signed byte at +132 is above zero. +133 is then set
            // to 1, so this runs once until func_80047B40 clears it.
            c.V1 = (uint)(sbyte)m.ReadU8(c.S1 + 133);
            c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 132);
            c.V1 = (uint)(c.V1 < 0x0001u ? 1 : 0);
            c.V0 = (uint)(0 < (int)(int)c.V0 ? 1 : 0);
            c.V1 = c.V1 & c.V0;
            if (c.V1 == 0) {
                c.V0 = 0x80190000u;
            } else {
                c.V0 = 0x80190000u;
                c.V1 = c.V0 - 5120;
                c.V0 = m.ReadU32(c.V1 + 4);
                // Bit 3 of the word at global+4 chooses the address. When the bit is clear, A0 is
                // global+8 itself. When it is set, the word stored at global+8 is added to that
                // address as a relative offset, so a stored 0x40 gives global+0x48.
                c.V0 = c.V0 >> 3;
                c.V0 = c.V0 & 1;
                if (c.V0 == 0) {
                    c.A0 = c.V1 + 8u;
                } else {
                    c.A0 = c.V1 + 8u;
                    c.V0 = m.ReadU32(c.V1 + 8);
                    c.A0 = (uint)unchecked((int)c.V0 + (int)c.A0);
                }
                // Fills the block at SP+32 with 0x180, 0 and the two halfwords at A0+8 and A0+10,
                // and passes it in A1, with A0 still holding the chosen address.
                c.V0 = 0x180;
                m.WriteU16(c.SP + 32, (ushort)c.V0);
                m.WriteU16(c.SP + 34, (ushort)(uint)0);
                c.V0 = (uint)m.ReadU16(c.A0 + 8);
                m.WriteU16(c.SP + 36, (ushort)c.V0);
                c.V0 = (uint)m.ReadU16(c.A0 + 10);
                c.A1 = c.SP + 32;
                m.WriteU16(c.SP + 38, (ushort)c.V0);
                c.RA = 0x80047DFC;
                Dispatcher.Call(c, m, 0x8007BBD4);
                c.V0 = 1;
                m.WriteU8(c.S1 + 133, (byte)c.V0);
            }
            c.RA = 0x80047E0C;
            // The routine at 0x80047C44 is called only for its V0 result, and a nonzero result
            // enables the check below.
            Dispatcher.Call(c, m, 0x80047C44);
            if (c.V0 != 0) {
                c.V1 = (uint)(sbyte)m.ReadU8(c.S1 + 134);
                c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 132);
                // Fires when +134 is zero and +132 is 4 or more. The XOR with 1 turns the
                // less-than-4 result into at-least-4.
                c.V1 = (uint)(c.V1 < 0x0001u ? 1 : 0);
                c.V0 = (uint)((int)c.V0 < 4 ? 1 : 0);
                c.V0 = c.V0 ^ 1;
                c.V1 = c.V1 & c.V0;
                if (c.V1 == 0) {
                    c.A0 = 0x80190000u;
                } else {
                    c.A0 = 0x80190000u;
                    c.A0 = c.A0 - 5120;
                    c.A1 = 22;
                    c.RA = 0x80047E40;
                    Dispatcher.Call(c, m, 0x80046FB0);
                    c.V0 = 1;
                    // Setting +134 here also blocks the later check guarded by func_80047C88, so
                    // the call at 0x80046FB0 with 22 runs at most once until func_80047B40 clears
                    // the flag.
                    m.WriteU8(c.S1 + 134, (byte)c.V0);
                }
            }
            c.RA = 0x80047E50;
            // Same one-shot check as above, entered when func_80047C88 reports that the global
            // byte equals 3.
            Dispatcher.Call(c, m, 0x80047C88);
            if (c.V0 != 0) {
                c.V1 = (uint)(sbyte)m.ReadU8(c.S1 + 134);
                c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 132);
                c.V1 = (uint)(c.V1 < 0x0001u ? 1 : 0);
                c.V0 = (uint)((int)c.V0 < 4 ? 1 : 0);
                c.V0 = c.V0 ^ 1;
                c.V1 = c.V1 & c.V0;
                if (c.V1 == 0) {
                    c.A0 = 0x80190000u;
                } else {
                    c.A0 = 0x80190000u;
                    c.A0 = c.A0 - 5120;
                    c.A1 = 22;
                    c.RA = 0x80047E84;
                    Dispatcher.Call(c, m, 0x80046FB0);
                    c.V0 = 1;
                    m.WriteU8(c.S1 + 134, (byte)c.V0);
                }
            }
        // The early exits and the end of the state 0 path both arrive here, where RA, S1 and S0
        // are restored and the 56-byte frame is released.
        L_Return:
            c.RA = m.ReadU32(c.SP + 48);
            c.S1 = m.ReadU32(c.SP + 44);
            c.S0 = m.ReadU32(c.SP + 40);
            c.SP += 56;
            return;
            }
        }
    }
}
