/*
 * Moves fixed-layout blocks between a region at a fixed base address and a byte stream addressed
 * by a cursor, alongside a few small helpers. Every method works on the shared CpuContext.
 * Arguments arrive in A0–A3 and on the caller's stack from SP+16, and results leave in V0. S
 * registers and RA are saved in a stack frame and restored before returning.
 * gt2_main_race_func16_00 and gt2_main_race_func17_00 pass the cursor in A0 to the routine at
 * 2147915920 with a region address and a length, feed each returned V0 back in as the next cursor,
 * and return how far the cursor moved. gt2_main_func21 and gt2_main_func90 walk the same offsets
 * through the routine at 2147915984, and Irq.Poll runs once per loop pass so interrupts are still
 * serviced during long transfers.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

public static partial class GranTurismo2 {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func80_replay(CpuContext c, IMemory m) {
        // Opens a 40-byte frame; only RA needs saving, at SP+32, since no S register is used.
        c.SP = c.SP - 40;
        // The caller's A0 moves to A3 and A0 becomes the constant 6; A1 passes through untouched.
        c.A3 = c.A0;
        c.V0 = 5504;
        c.A2 = 2148073472;
        c.A0 = 6;
        c.A2 = c.A2 + 6840;
        m.WriteU32(c.SP + 32, c.RA);
        // The words at SP+16, +20 and +24 are the stack-passed arguments of the call at
        // 2147997272, here 0, 5504 and 0.
        m.WriteU32(c.SP + 16, (uint)(0));
        m.WriteU32(c.SP + 20, c.V0);
        m.WriteU32(c.SP + 24, (uint)(0));
        c.RA = 2147915736;
        Dispatcher.Call(c, m, 2147997272);
        // Nothing writes V0 after the call, so the callee's result is this method's result.
        c.RA = m.ReadU32(c.SP + 32);
        c.SP = c.SP + 40;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_menu_func1(CpuContext c, IMemory m) {
        // The 56-byte frame saves S0–S3 and RA, so callers see their S registers unchanged.
        c.SP = c.SP - 56;
        m.WriteU32(c.SP + 40, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 44, c.S3);
        c.S3 = c.A3;
        // Shift-and-add computes A2*92: 2*A2, +A2 = 3*A2, <<3 = 24*A2, -A2 = 23*A2, <<2 = 92*A2,
        // so A2 indexes 92-byte records from A0; A2 = 2 starts the record at A0+184.
        c.V0 = c.A2 << 1;
        c.V0 = c.V0 + c.A2;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 - c.A2;
        c.V0 = c.V0 << 2;
        c.V1 = c.V0 + c.A0;
        c.V0 = c.V1;
        m.WriteU32(c.SP + 36, c.S1);
        // SP+72 is the caller's SP+16 across this 56-byte frame, i.e. the first stack-passed
        // argument.
        c.S1 = m.ReadU32(c.SP + 72);
        c.A0 = c.A0 + 516;
        m.WriteU32(c.SP + 48, c.RA);
        m.WriteU32(c.SP + 32, c.S0);
        // The record's signed halfword at offset 2520 becomes A1 for the first call, and the word
        // at offset 2524 is kept in S0 for the second call.
        c.A1 = (uint)(short)m.ReadU16(c.V0 + 2520);
        c.S0 = m.ReadU32(c.V1 + 2524);
        c.A2 = c.S1;
        c.RA = 2147915836;
        Dispatcher.Call(c, m, 2147913552);
        // The second call uses the same callee and fixed pointer as gt2_main_func80_replay, with
        // this method's A1 and A3, and stack arguments 5504, the rounded word and the stack
        // argument plus 2.
        c.A0 = 6;
        c.A1 = c.S2;
        c.A2 = 2148073472;
        c.A2 = c.A2 + 6840;
        c.V0 = 5504;
        // Adding 127 and then masking with 0xFFFFFF80 rounds the saved word up to a multiple of
        // 128: 200 becomes 256, while 256 and 0 stay unchanged.
        c.S0 = c.S0 + 127;
        m.WriteU32(c.SP + 16, c.V0);
        c.V0 = 4294967168;
        c.S0 = c.S0 & c.V0;
        c.S1 = c.S1 + 2;
        c.A3 = c.S3;
        m.WriteU32(c.SP + 20, c.S0);
        m.WriteU32(c.SP + 24, c.S1);
        c.RA = 2147915892;
        Dispatcher.Call(c, m, 2147997272);
        // Registers are restored here, and V0 still holds the second call's result.
        c.RA = m.ReadU32(c.SP + 48);
        c.S3 = m.ReadU32(c.SP + 44);
        c.S2 = m.ReadU32(c.SP + 40);
        c.S1 = m.ReadU32(c.SP + 36);
        c.S0 = m.ReadU32(c.SP + 32);
        c.SP = c.SP + 56;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func16_000(CpuContext c, IMemory m) {
        // Keeps A0 in S1 and the length A2 in S0 across the call, which receives A0, A1 and A2
        // unchanged.
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 16, c.S0);
        m.WriteU32(c.SP + 24, c.RA);
        c.S0 = c.A2;
        c.RA = 2147915948;
        Dispatcher.Call(c, m, 2148061152);
        // (len+3) & ~3 rounds the length up to a multiple of 4, and V0 = A0 plus that value:
        // length 10 gives A0+12, length 8 gives A0+8. Callers use this V0 as the next cursor.
        c.S0 = c.S0 + 3;
        c.V0 = 4294967292;
        c.S0 = c.S0 & c.V0;
        c.V0 = c.S1 + c.S0;
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func210(CpuContext c, IMemory m) {
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 20, c.S1);
        // Works like gt2_main_race_func16_000, except that A0 and A1 are swapped before calling
        // 2148061152, so the two pointers reach that routine in the opposite order. The result is
        // still the original A0 advanced by the length rounded up to 4.
        c.S1 = c.A0;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A2;
        c.A0 = c.A1;
        m.WriteU32(c.SP + 24, c.RA);
        c.A1 = c.S1;
        c.RA = 2147916020;
        Dispatcher.Call(c, m, 2148061152);
        c.S0 = c.S0 + 3;
        c.V0 = 4294967292;
        c.S0 = c.S0 & c.V0;
        c.V0 = c.S1 + c.S0;
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func16_001(CpuContext c, IMemory m) {
        // Copies one byte from A1 to A0 (sign extension has no effect on a byte store) and returns
        // A0+4, so the byte occupies a 4-byte slot in the stream.
        c.V0 = (uint)(sbyte)m.ReadU8(c.A1);
        m.WriteU8(c.A0, (byte)(c.V0));
        c.V0 = c.A0 + 4;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func211(CpuContext c, IMemory m) {
        // Reads the byte at A0, sign-extends it and stores it as a 16-bit value at A1, so 0xFF
        // becomes 0xFFFF (-1) and 0x05 becomes 5, then returns A0+4. The shift pair repeats the
        // sign extension that the load already did.
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
        c.V0 = c.V0 << 24;
        c.V0 = (uint)(((int)c.V0) >> 24);
        m.WriteU16(c.A1, (ushort)(c.V0));
        c.V0 = c.A0 + 4;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func16_00(CpuContext c, IMemory m) {
        c.SP = c.SP - 56;
        m.WriteU32(c.SP + 44, c.S7);
        // S7 holds the starting cursor so that the result can be the number of bytes the cursor
        // advanced.
        c.S7 = c.A0;
        c.V0 = 2149384192;
        m.WriteU32(c.SP + 20, c.S1);
        // S1 is the base address for every region offset below, and the first block is 1420 bytes
        // at base+49020.
        c.S1 = c.V0 - 26400;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = 49020;
        c.S0 = c.S1 + c.S0;
        c.A1 = c.S0;
        c.A2 = 1420;
        m.WriteU32(c.SP + 48, c.RA);
        m.WriteU32(c.SP + 40, c.S6);
        m.WriteU32(c.SP + 36, c.S5);
        m.WriteU32(c.SP + 32, c.S4);
        m.WriteU32(c.SP + 28, c.S3);
        m.WriteU32(c.SP + 24, c.S2);
        c.RA = 2147916176;
        Dispatcher.Call(c, m, 2147915920);
        c.A0 = c.V0;
        // Byte 10 of that first block, read after the call, picks the layout. A value of 6 skips
        // the loop and goes to the block at base+50600; any other value loops, twice for 0 and
        // once otherwise.
        c.S4 = (uint)m.ReadU8(c.S0 + 10);
        c.V0 = 6;
        if (c.S4 == c.V0) {
            c.V0 = 2149384192;
        } else {
            c.V0 = 2149384192;
            if (c.S4 != 0) {
                c.S5 = 1;
            } else {
                c.S5 = 1;
                c.S5 = 2;
            }
            c.S3 = 0;
            c.S6 = c.S1;
            // Each pass, S2 steps through 17688-byte entries from base+50600 and S1 through
            // 448-byte entries from base+85978 (65536|20442), while S6 keeps the base.
            c.S2 = 50600;
            c.S1 = 65536;
            c.S1 = c.S1 | 20442;
            while (true) {
                c.V0 = (uint)(((int)c.S3 < (int)c.S5) ? 1 : 0);
                if (c.V0 == 0) {
                    // Loop exit sets V0 to the bytes advanced and jumps straight to the epilogue,
                    // so the section after the loop runs only for selector 6.
                    c.V0 = c.A0 - c.S7;
                    goto L0;
                }
                c.V0 = c.A0 - c.S7;
                // The 448-byte entry is transferred only when the selector is nonzero; with 0, the
                // two passes handle only the large entries.
                if (c.S4 == 0) {
                    c.A1 = c.S1 + c.S6;
                } else {
                    c.A1 = c.S1 + c.S6;
                    c.A2 = 448;
                    c.RA = 2147916256;
                    Dispatcher.Call(c, m, 2147915920);
                    c.A0 = c.V0;
                }
                // Each large entry goes out as its first 252 bytes, then a part at +252 whose
                // length is its u16 at offset 16 plus 25; a field of 100 passes 125 bytes.
                c.S0 = c.S2 + c.S6;
                c.A1 = c.S0;
                c.A2 = 252;
                c.RA = 2147916276;
                Dispatcher.Call(c, m, 2147915920);
                c.A0 = c.V0;
                c.S0 = c.S0 + 252;
                c.A1 = c.S0;
                c.S2 = c.S2 + 17688;
                c.S1 = c.S1 + 448;
                c.A2 = (uint)m.ReadU16(c.A1 + 16);
                c.S3 = c.S3 + 1;
                c.A2 = c.A2 + 25;
                c.RA = 2147916312;
                Dispatcher.Call(c, m, 2147915920);
                c.A0 = c.V0;
                Irq.Poll(c, m);

            }
        }
        // Selector 6 path: S3 = base+50600. It transfers the 252-byte header, then the byte at
        // +252 as a 4-byte slot via 2147916056.
        c.V0 = c.V0 - 26400;
        c.V1 = 50600;
        c.S3 = c.V0 + c.V1;
        c.A1 = c.S3;
        c.A2 = 252;
        c.RA = 2147916344;
        Dispatcher.Call(c, m, 2147915920);
        c.A0 = c.V0;
        c.A1 = c.S3 + 252;
        c.RA = 2147916356;
        Dispatcher.Call(c, m, 2147916056);
        c.A0 = c.V0;
        // The signed halfword at +252 is the sub-entry count, and zero or a negative count
        // transfers none. Sub-entries start at +256 with a 4348 stride, so a count of 2 covers
        // offsets 256 and 4604. Each is 224 bytes plus a part sized by its u16 at offset 16, plus
        // 25.
        c.S4 = (uint)(short)m.ReadU16(c.S3 + 252);
        c.S2 = 0;
        c.S1 = 256;
        while (true) {
            c.V0 = (uint)(((int)c.S2 < (int)c.S4) ? 1 : 0);
            if (c.V0 == 0) {
                c.S0 = c.S3 + c.S1;
                break;
            }
            c.S0 = c.S3 + c.S1;
            c.A1 = c.S0;
            c.A2 = 224;
            c.RA = 2147916396;
            Dispatcher.Call(c, m, 2147915920);
            c.A0 = c.V0;
            c.S0 = c.S0 + 224;
            c.A1 = c.S0;
            c.S1 = c.S1 + 4348;
            c.A2 = (uint)m.ReadU16(c.A1 + 16);
            c.S2 = c.S2 + 1;
            c.A2 = c.A2 + 25;
            c.RA = 2147916428;
            Dispatcher.Call(c, m, 2147915920);
            c.A0 = c.V0;
            Irq.Poll(c, m);

        }
        // The result is the cursor distance from the start: a cursor that moved from X to X+2000
        // returns 2000.
        c.V0 = c.A0 - c.S7;
        L0:;
        c.RA = m.ReadU32(c.SP + 48);
        c.S7 = m.ReadU32(c.SP + 44);
        c.S6 = m.ReadU32(c.SP + 40);
        c.S5 = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 56;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func21(CpuContext c, IMemory m) {
        c.SP = c.SP - 56;
        m.WriteU32(c.SP + 40, c.S6);
        // S6 comes from A1 and shifts which entries the loop uses. A0 is passed unchanged to the
        // first call as the cursor.
        c.S6 = c.A1;
        c.V0 = 2149384192;
        m.WriteU32(c.SP + 36, c.S5);
        c.S5 = c.V0 - 26400;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = 49020;
        c.S0 = c.S5 + c.S0;
        c.A1 = c.S0;
        c.A2 = 1420;
        m.WriteU32(c.SP + 48, c.RA);
        m.WriteU32(c.SP + 44, c.S7);
        m.WriteU32(c.SP + 32, c.S4);
        m.WriteU32(c.SP + 28, c.S3);
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 20, c.S1);
        c.RA = 2147916556;
        // Mirrors gt2_main_race_func16_00's first step: 1420 bytes at base+49020 through the
        // routine at 2147915984, with S1 tracking the returned cursor.
        Dispatcher.Call(c, m, 2147915984);
        c.S1 = c.V0;
        // The selector byte is read after that call, so the value just transferred decides the
        // layout: 6 takes the single-block path, 0 makes two passes and anything else makes one.
        c.S3 = (uint)m.ReadU8(c.S0 + 10);
        c.V0 = 6;
        if (c.S3 == c.V0) {
            c.V0 = 2149384192;
        } else {
            c.V0 = 2149384192;
            if (c.S3 != 0) {
                c.S4 = 1;
            } else {
                c.S4 = 1;
                c.S4 = 2;
            }
            c.S2 = 0;
            c.S7 = 50600;
            while (true) {
                c.V0 = (uint)(((int)c.S2 < (int)c.S4) ? 1 : 0);
                if (c.V0 == 0) {
                    // After the last pass the method jumps to the epilogue, skipping the
                    // single-block section below.
                    goto L0;
                }
                if (c.S3 == 0) {
                    c.V1 = 65536;
                } else {
                    c.V1 = 65536;
                    c.V1 = c.V1 | 20442;
                    c.A0 = c.S1;
                    c.V0 = c.S2 + c.S6;
                    // (i<<3)-i gives 7i, and <<6 gives 448i, so the 448-byte entry index is S2+S6
                    // within the array at base+85978; index 1 starts at base+86426.
                    c.A1 = c.V0 << 3;
                    c.A1 = c.A1 - c.V0;
                    c.A1 = c.A1 << 6;
                    c.A1 = c.A1 + c.V1;
                    c.A1 = c.A1 + c.S5;
                    c.A2 = 448;
                    c.RA = 2147916656;
                    Dispatcher.Call(c, m, 2147915984);
                    c.S1 = c.V0;
                }
                // The large-entry index is S2 when S6 is 0 and S2+1 otherwise.
                if (c.S6 == 0) {
                    c.V0 = c.S2;
                } else {
                    c.V0 = c.S2;
                    c.V0 = c.S2 + 1;
                }
                // Shift-and-add gives 17688*i: 17i, 68i, 67i, then 67i + 2144i = 2211i, and <<3
                // gives 17688i; index 1 lands at base+68288.
                c.S0 = c.V0 << 4;
                c.S0 = c.S0 + c.V0;
                c.S0 = c.S0 << 2;
                c.S0 = c.S0 - c.V0;
                c.V0 = c.S0 << 5;
                c.S0 = c.S0 + c.V0;
                c.S0 = c.S0 << 3;
                c.S0 = c.S0 + c.S7;
                c.S0 = c.S0 + c.S5;
                c.A0 = c.S0;
                c.RA = 2147916716;
                // The routine at 2147869436 receives the entry address before the entry's 252-byte
                // header is transferred.
                Dispatcher.Call(c, m, 2147869436);
                c.A0 = c.S1;
                c.A1 = c.S0;
                c.A2 = 252;
                c.RA = 2147916732;
                Dispatcher.Call(c, m, 2147915984);
                c.S1 = c.V0;
                if (c.S6 == 0) {
                    c.V0 = c.S2;
                } else {
                    c.V0 = c.S2;
                    c.V0 = c.S2 + 1;
                }
                c.A0 = c.S1;
                c.A1 = c.V0 << 4;
                c.A1 = c.A1 + c.V0;
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 - c.V0;
                c.V0 = c.A1 << 5;
                c.A1 = c.A1 + c.V0;
                c.A1 = c.A1 << 3;
                c.A1 = c.A1 + c.S7;
                c.A1 = c.A1 + c.S5;
                c.A1 = c.A1 + 252;
                // The variable-part length is the u16 at offset 16 of the current cursor, plus 25,
                // so it is read from the stream side rather than the region.
                c.A2 = (uint)m.ReadU16(c.A0 + 16);
                c.S2 = c.S2 + 1;
                c.A2 = c.A2 + 25;
                c.RA = 2147916808;
                Dispatcher.Call(c, m, 2147915984);
                c.S1 = c.V0;
                Irq.Poll(c, m);

            }
        }
        // Selector 6 path: prepares and fills the 252-byte header at base+50600, then the slot at
        // +252 via 2147916076. The count is the signed halfword at +252, read after that call.
        c.V0 = c.V0 - 26400;
        c.V1 = 50600;
        c.S4 = c.V0 + c.V1;
        c.A0 = c.S4;
        c.RA = 2147916836;
        Dispatcher.Call(c, m, 2147869436);
        c.A0 = c.S1;
        c.A1 = c.S4;
        c.A2 = 252;
        c.RA = 2147916852;
        Dispatcher.Call(c, m, 2147915984);
        c.A0 = c.V0;
        c.A1 = c.S4 + 252;
        c.RA = 2147916864;
        Dispatcher.Call(c, m, 2147916076);
        c.S1 = c.V0;
        c.S5 = (uint)(short)m.ReadU16(c.S4 + 252);
        c.S3 = 0;
        c.S2 = 256;
        // Runs the same sub-entry walk as gt2_main_race_func16_00 (offset 256, stride 4348),
        // except that each variable length is read from the cursor.
        while (true) {
            c.V0 = (uint)(((int)c.S3 < (int)c.S5) ? 1 : 0);
            if (c.V0 == 0) {
                c.A0 = c.S1;
                break;
            }
            c.A0 = c.S1;
            c.S0 = c.S4 + c.S2;
            c.A1 = c.S0;
            c.A2 = 224;
            c.RA = 2147916908;
            Dispatcher.Call(c, m, 2147915984);
            c.S1 = c.V0;
            c.A0 = c.S1;
            c.A1 = c.S0 + 224;
            c.S2 = c.S2 + 4348;
            c.A2 = (uint)m.ReadU16(c.A0 + 16);
            c.S3 = c.S3 + 1;
            c.A2 = c.A2 + 25;
            c.RA = 2147916940;
            Dispatcher.Call(c, m, 2147915984);
            c.S1 = c.V0;
            Irq.Poll(c, m);

        }
        L0:;
        c.RA = m.ReadU32(c.SP + 48);
        c.S7 = m.ReadU32(c.SP + 44);
        c.S6 = m.ReadU32(c.SP + 40);
        c.S5 = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 56;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func17_00(CpuContext c, IMemory m) {
        // Transfers fixed pieces in order through the routine at 2147915920: 208 bytes at
        // base+49320, 448 at base+86426 and 224 at base+68544 (68288+256). A last part at
        // base+68768 has length equal to its u16 at offset 16 plus 25. The 448-byte and later
        // pieces match the index-1 entries walked by gt2_main_race_func16_00.
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = 65536;
        c.S0 = c.S0 | 2752;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = 2149384192;
        c.S1 = c.S1 - 26400;
        c.A1 = 49320;
        c.A1 = c.S1 + c.A1;
        c.A2 = 208;
        m.WriteU32(c.SP + 28, c.RA);
        c.S0 = c.S1 + c.S0;
        c.RA = 2147917052;
        Dispatcher.Call(c, m, 2147915920);
        c.A1 = 65536;
        c.A1 = c.A1 | 20890;
        c.A0 = c.V0;
        c.A1 = c.S1 + c.A1;
        c.A2 = 448;
        c.RA = 2147917076;
        Dispatcher.Call(c, m, 2147915920);
        c.A0 = c.V0;
        c.A1 = c.S0 + 256;
        c.A2 = 224;
        c.RA = 2147917092;
        Dispatcher.Call(c, m, 2147915920);
        c.A0 = c.V0;
        c.S0 = c.S0 + 480;
        c.A2 = (uint)m.ReadU16(c.S0 + 16);
        c.A1 = c.S0;
        c.A2 = c.A2 + 25;
        c.RA = 2147917116;
        Dispatcher.Call(c, m, 2147915920);
        // Returns the cursor advance from the start saved in S2.
        c.V0 = c.V0 - c.S2;
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func90(CpuContext c, IMemory m) {
        // Handles the same four pieces in the same order through the routine at 2147915984, except
        // that the last length is read from the cursor's offset 16. Nothing is subtracted, so V0
        // stays the callee's returned cursor.
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = 65536;
        c.S1 = c.S1 | 2752;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = 2149384192;
        c.S0 = c.S0 - 26400;
        c.A1 = 49320;
        c.A1 = c.S0 + c.A1;
        c.A2 = 208;
        m.WriteU32(c.SP + 24, c.RA);
        c.S1 = c.S0 + c.S1;
        c.RA = 2147917196;
        Dispatcher.Call(c, m, 2147915984);
        c.A1 = 65536;
        c.A1 = c.A1 | 20890;
        c.A0 = c.V0;
        c.A1 = c.S0 + c.A1;
        c.A2 = 448;
        c.RA = 2147917220;
        Dispatcher.Call(c, m, 2147915984);
        c.A0 = c.V0;
        c.A1 = c.S1 + 256;
        c.A2 = 224;
        c.RA = 2147917236;
        Dispatcher.Call(c, m, 2147915984);
        c.A0 = c.V0;
        c.A2 = (uint)m.ReadU16(c.A0 + 16);
        c.A1 = c.S1 + 480;
        c.A2 = c.A2 + 25;
        c.RA = 2147917256;
        Dispatcher.Call(c, m, 2147915984);
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_menu_func2(CpuContext c, IMemory m) {
        // A2 and V1 point to base+49320, the 208-byte area also used by gt2_main_race_func17_00.
        c.V0 = 2149384192;
        c.V0 = c.V0 - 26400;
        c.V1 = 49320;
        c.A2 = c.V0 + c.V1;
        c.V1 = c.A2;
        // Copies 16 bytes per pass from A0+92 up to A0+300, which is 13 passes and 208 bytes. The
        // end test comes before the destination moves, so V1 is bumped once more after the loop.
        c.V0 = c.A0 + 92;
        c.A1 = c.A0 + 300;
        while (true) {
            c.A3 = m.ReadU32(c.V0);
            c.T0 = m.ReadU32(c.V0 + 4);
            c.T1 = m.ReadU32(c.V0 + 8);
            c.T2 = m.ReadU32(c.V0 + 12);
            m.WriteU32(c.V1, c.A3);
            m.WriteU32(c.V1 + 4, c.T0);
            m.WriteU32(c.V1 + 8, c.T1);
            m.WriteU32(c.V1 + 12, c.T2);
            c.V0 = c.V0 + 16;
            if (c.V0 == c.A1) {
                break;
            }
            c.V1 = c.V1 + 16;
            Irq.Poll(c, m);

        }
        c.V1 = c.V1 + 16;
        c.V0 = 2;
        // Byte 142 of the copied area is set to 2 after the copy, replacing whatever value was
        // copied there.
        m.WriteU8(c.A2 + 142, (byte)(c.V0));
        c.V1 = 65536;
        c.V1 = c.V1 | 2752;
        c.V0 = 2149384192;
        c.V0 = c.V0 - 26400;
        // Second copy: from A0+1580 into base+68288, 17680 bytes in 16-byte blocks plus an 8-byte
        // tail, 17688 bytes in all, the size of one large entry.
        c.V1 = c.V0 + c.V1;
        c.A0 = c.A0 + 1580;
        // If either address is not 4-byte aligned, for example a source ending in binary 10, each
        // word is moved with left/right partial accesses instead of aligned loads. Both paths then
        // share the 8-byte tail, which uses the partial form.
        c.V0 = c.A0 | c.V1;
        c.V0 = c.V0 & 3;
        if (c.V0 == 0) {
            c.V0 = c.A0 + 17680;
        } else {
            c.V0 = c.A0 + 17680;
            while (true) {
                c.A3 = m.ReadWordLeft(c.A3, c.A0 + 3);
                c.A3 = m.ReadWordRight(c.A3, c.A0);
                c.T0 = m.ReadWordLeft(c.T0, c.A0 + 7);
                c.T0 = m.ReadWordRight(c.T0, c.A0 + 4);
                c.T1 = m.ReadWordLeft(c.T1, c.A0 + 11);
                c.T1 = m.ReadWordRight(c.T1, c.A0 + 8);
                c.T2 = m.ReadWordLeft(c.T2, c.A0 + 15);
                c.T2 = m.ReadWordRight(c.T2, c.A0 + 12);
                m.WriteWordLeft(c.V1 + 3, c.A3);
                m.WriteWordRight(c.V1, c.A3);
                m.WriteWordLeft(c.V1 + 7, c.T0);
                m.WriteWordRight(c.V1 + 4, c.T0);
                m.WriteWordLeft(c.V1 + 11, c.T1);
                m.WriteWordRight(c.V1 + 8, c.T1);
                m.WriteWordLeft(c.V1 + 15, c.T2);
                m.WriteWordRight(c.V1 + 12, c.T2);
                c.A0 = c.A0 + 16;
                if (c.A0 == c.V0) {
                    break;
                }
                c.V1 = c.V1 + 16;
                Irq.Poll(c, m);

            }
            c.V1 = c.V1 + 16;
            goto L0;
        }
        while (true) {
            c.A3 = m.ReadU32(c.A0);
            c.T0 = m.ReadU32(c.A0 + 4);
            c.T1 = m.ReadU32(c.A0 + 8);
            c.T2 = m.ReadU32(c.A0 + 12);
            m.WriteU32(c.V1, c.A3);
            m.WriteU32(c.V1 + 4, c.T0);
            m.WriteU32(c.V1 + 8, c.T1);
            m.WriteU32(c.V1 + 12, c.T2);
            c.A0 = c.A0 + 16;
            if (c.A0 == c.V0) {
                break;
            }
            c.V1 = c.V1 + 16;
            Irq.Poll(c, m);

        }
        c.V1 = c.V1 + 16;
        L0:;
        c.A3 = m.ReadWordLeft(c.A3, c.A0 + 3);
        c.A3 = m.ReadWordRight(c.A3, c.A0);
        c.T0 = m.ReadWordLeft(c.T0, c.A0 + 7);
        c.T0 = m.ReadWordRight(c.T0, c.A0 + 4);
        m.WriteWordLeft(c.V1 + 3, c.A3);
        m.WriteWordRight(c.V1, c.A3);
        m.WriteWordLeft(c.V1 + 7, c.T0);
        m.WriteWordRight(c.V1 + 4, c.T0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func18(CpuContext c, IMemory m) {
        // Reads the signed byte at A0 plus a fixed address, multiplies it by 10 (x*5, then <<1),
        // and adds the u16 at 2149449728+12466 and A1. A byte of 3, a u16 of 100 and an A1 of 7
        // give 137 in V0.
        c.V0 = 2148073472;
        c.V0 = c.V0 + 7308;
        c.A0 = c.A0 + c.V0;
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
        c.A0 = 2149449728;
        c.V1 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = (uint)m.ReadU16(c.A0 + 12466);
        c.V1 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 + c.A1;
    }
}
