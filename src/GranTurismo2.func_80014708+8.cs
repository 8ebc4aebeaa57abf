/*
 * Routines that work on an emulated CPU state (CpuContext registers) and memory (IMemory). Each
 * routine except the two wrappers lowers SP to build a frame, saves RA and any S registers it
 * overwrites, and restores them before returning. Arguments arrive in A0–A3 plus stack slots from
 * SP+16, and results go back in V0. Other routines are reached through Dispatcher.Call with a
 * numeric target after RA is loaded, so caller and callee share one register file and memory
 * instead of C# parameters. One wrapper lets PreHook.Run skip the screen-construct body, and the
 * other reports the pre-race answer to DirectRace.PreRaceScreenAnswered after its body runs.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {
            /// <summary>
            /// Takes a source object in A0 and a descriptor in A1. It copies 104 bytes from A0+8
            /// onward to the fixed address placed in S1 and fills packed fields from the descriptor
            /// at S1+920..943. It then runs a chain of dispatched calls on that block and finally
            /// writes the word at S1+104 back to the global slot it was loaded from.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void func_80014708(CpuContext c, IMemory m) {
                // 64-byte frame; RA and S0–S3 are saved at SP+40..56 because every one of them is
                // overwritten below and restored at the end.
                c.SP = c.SP - 64;
                m.WriteU32(c.SP + 52, c.S3);
                c.S3 = c.A0;
                m.WriteU32(c.SP + 40, c.S0);
                c.S0 = c.A1;
                m.WriteU32(c.SP + 44, c.S1);
                // S1 keeps this fixed block address for the rest of the routine; it is the copy
                // destination and the A0 of three later calls.
                c.S1 = 528482304;
                c.V1 = c.S1;
                c.V0 = c.S3 + 8;
                c.A0 = c.S3 + 104;
                m.WriteU32(c.SP + 56, c.RA);
                m.WriteU32(c.SP + 48, c.S2);
                // Copies 16 bytes per pass from V0 to V1. V0 runs A0+8, +24, … and the loop breaks
                // on reaching A0+104, so six passes move 96 bytes. V1 advances only when the loop
                // continues, hence the extra step after it. Irq.Poll runs between passes, five
                // times in all.
                while (true) {
                    c.T0 = m.ReadU32(c.V0);
                    c.T1 = m.ReadU32(c.V0 + 4);
                    c.T2 = m.ReadU32(c.V0 + 8);
                    c.T3 = m.ReadU32(c.V0 + 12);
                    m.WriteU32(c.V1, c.T0);
                    m.WriteU32(c.V1 + 4, c.T1);
                    m.WriteU32(c.V1 + 8, c.T2);
                    m.WriteU32(c.V1 + 12, c.T3);
                    c.V0 = c.V0 + 16;
                    if (c.V0 == c.A0) {
                        break;
                    }
                    c.V1 = c.V1 + 16;
                    Irq.Poll(c, m);
                }
                // Tail of the copy: the 8 bytes at A0+104..111 land at S1+96..103, for 104 bytes
                // in total.
                c.V1 = c.V1 + 16;
                c.T0 = m.ReadU32(c.V0);
                c.T1 = m.ReadU32(c.V0 + 4);
                m.WriteU32(c.V1, c.T0);
                m.WriteU32(c.V1 + 4, c.T1);
                // All descriptor fields are read before any store: a word at +12, bytes at +1, +2
                // and +4, and halfwords at +6 and +8.
                c.A3 = m.ReadU32(c.S0 + 12);
                c.V0 = m.ReadU8(c.S0 + 1);
                c.V1 = m.ReadU8(c.S0 + 2);
                c.A0 = m.ReadU8(c.S0 + 4);
                c.A2 = m.ReadU16(c.S0 + 6);
                c.A1 = m.ReadU16(c.S0 + 8);
                // Byte +1 goes into the top byte of S1+924 and byte +2 into bits 16..23 of S1+928;
                // both words are otherwise zero.
                m.WriteU8(c.S1 + 920, 0);
                c.V0 = c.V0 << 24;
                c.V1 = c.V1 << 16;
                m.WriteU32(c.S1 + 928, c.V1);
                // The byte at +4 is repeated into the three low bytes, so 0x40 becomes 0x404040.
                // After ORing in the two top bytes, this gives 0x26404040 at S1+932 and 0x2E404040
                // at S1+936.
                c.V1 = c.A0 << 8;
                c.V1 = c.A0 | c.V1;
                m.WriteU32(c.S1 + 924, c.V0);
                c.V0 = c.A0 << 16;
                c.V1 = c.V1 | c.V0;
                c.V0 = 637534208;
                c.V0 = c.V1 | c.V0;
                m.WriteU32(c.S1 + 932, c.V0);
                c.V0 = 771751936;
                c.V1 = c.V1 | c.V0;
                // Halfword +8 is stored at S1+942 with bit 5 (value 32) forced on; halfword +6
                // goes to S1+940 unchanged.
                c.A1 = c.A1 | 32;
                c.S2 = c.A3 + 2152;
                m.WriteU32(c.S1 + 936, c.V1);
                m.WriteU16(c.S1 + 940, (ushort)c.A2);
                // Both branches store the same S1+942. They differ only in the flag byte at
                // S1+921: 0 when descriptor byte +4 is zero, and 0xFF (the low byte of 4294967295)
                // otherwise.
                if (c.A0 == 0) {
                    m.WriteU16(c.S1 + 942, (ushort)c.A1);
                    m.WriteU8(c.S1 + 921, 0);
                } else {
                    m.WriteU16(c.S1 + 942, (ushort)c.A1);
                    c.V0 = 4294967295;
                    m.WriteU8(c.S1 + 921, (byte)c.V0);
                }
                // S0 is advanced past the first 16 bytes of the descriptor and kept, because the
                // next call also receives it in A2.
                c.A0 = c.S1;
                c.S0 = c.S0 + 16;
                c.A1 = c.S0;
                c.RA = 2147567612;
                Dispatcher.Call(c, m, 2147987464);
                // SP+16 is a local buffer handed to this call; it stays live and is passed again
                // to the last call if that one runs.
                c.A0 = c.SP + 16;
                c.A1 = c.S3 + 124;
                c.A2 = c.S0;
                c.RA = 2147567628;
                Dispatcher.Call(c, m, 2147989908);
                // S2 was set to descriptor word +12 plus 2152, so S0 becomes the word 2160 bytes
                // past that pointer. The halfwords at its +78 and +76 and the constant 12 go to
                // the next call.
                c.S0 = m.ReadU32(c.S2 + 8);
                c.A0 = c.S1;
                c.A1 = m.ReadU16(c.S0 + 78);
                c.A2 = m.ReadU16(c.S0 + 76);
                c.A3 = 12;
                c.RA = 2147567652;
                Dispatcher.Call(c, m, 2147989664);
                c.A0 = c.S1;
                // S2 now holds a global base. The adjacent words at base-27668 and base-27664 go
                // into S1+104 and S1+108, the second reduced by 8192. Words +20 and +24 of the S0
                // record go into S1+112 and S1+116.
                c.S2 = 2149384192;
                c.V0 = m.ReadU32(c.S0 + 20);
                c.V1 = m.ReadU32(c.S2 - 27668);
                c.A1 = c.S0 + 60;
                m.WriteU32(c.S1 + 112, c.V0);
                c.V0 = 2149384192;
                c.A3 = m.ReadU32(c.S0 + 24);
                c.V0 = m.ReadU32(c.V0 - 27664);
                c.A2 = c.S0 + 68;
                m.WriteU32(c.S1 + 104, c.V1);
                c.V0 = c.V0 - 8192;
                m.WriteU32(c.S1 + 108, c.V0);
                m.WriteU32(c.S1 + 116, c.A3);
                c.RA = 2147567712;
                Dispatcher.Call(c, m, 2147989752);
                // Only the low 5 bits of the call's V0 result are tested. The extra call with the
                // S0 record and the SP+16 buffer runs only when all five are zero, so a result of
                // 32 triggers it and 33 skips it.
                c.V0 = c.V0 & 31;
                if (c.V0 != 0) {
                    c.A0 = c.S0;
                } else {
                    c.A0 = c.S0;
                    c.A1 = c.SP + 16;
                    c.RA = 2147567732;
                    Dispatcher.Call(c, m, 2147892980);
                }
                // The word at S1+104, possibly changed by the calls, is written back to
                // base-27668. This must happen before S2 is restored from the stack, since S2
                // still holds that base.
                c.V0 = m.ReadU32(c.S1 + 104);
                c.RA = m.ReadU32(c.SP + 56);
                c.S3 = m.ReadU32(c.SP + 52);
                c.S1 = m.ReadU32(c.SP + 44);
                c.S0 = m.ReadU32(c.SP + 40);
                m.WriteU32(c.S2 - 27668, c.V0);
                c.S2 = m.ReadU32(c.SP + 48);
                c.SP = c.SP + 64;
                return;
            }
            /// <summary>
            /// PreHook.Run for ArcadeOrder.ScreenConstructed decides first. When it returns false
            /// the body is skipped, leaving registers and memory as the hook left them.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void gt2_ovr3_arcade_construct_screen_vtable_80027010_just_before_the_race(CpuContext c, IMemory m) {
                if (!PreHook.Run(GT2Port.Multiplayer.ArcadeOrder.ScreenConstructed, c, m)) {
                    return;
                }
                gt2_ovr3_arcade_construct_screen_vtable_80027010_just_before_the_race_Impl(c, m);
            }
            /// <summary>
            /// Runs the dispatched routine on the A0 object, then writes 2147614720+28688 into the
            /// object's first word and returns the object pointer in V0. S0 holds the pointer
            /// across the call. The store comes after the call, so it replaces any value the call
            /// wrote at that word.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void gt2_ovr3_arcade_construct_screen_vtable_80027010_just_before_the_race_Impl(CpuContext c, IMemory m) {
                c.SP = c.SP - 24;
                m.WriteU32(c.SP + 16, c.S0);
                m.WriteU32(c.SP + 20, c.RA);
                c.S0 = c.A0;
                c.RA = 2147567788;
                Dispatcher.Call(c, m, 2148007564);
                c.V0 = 2147614720;
                c.V0 = c.V0 + 28688;
                m.WriteU32(c.S0, c.V0);
                c.V0 = c.S0;
                c.RA = m.ReadU32(c.SP + 20);
                c.S0 = m.ReadU32(c.SP + 16);
                c.SP = c.SP + 24;
                return;
            }
            /// <summary>
            /// Stores the same first-word value as the body above, but before its dispatched call,
            /// and passes A0 through unchanged. Only RA needs saving, since no S register is
            /// touched.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void func_800148CC(CpuContext c, IMemory m) {
                c.SP = c.SP - 24;
                c.V0 = 2147614720;
                c.V0 = c.V0 + 28688;
                m.WriteU32(c.SP + 16, c.RA);
                m.WriteU32(c.A0, c.V0);
                c.RA = 2147567844;
                Dispatcher.Call(c, m, 2148007624);
                c.RA = m.ReadU32(c.SP + 16);
                c.SP = c.SP + 24;
                return;
            }
            /// <summary>
            /// Sets up the A0 object through dispatched calls on it and on its sub-objects at +88
            /// and +56, and registers four halfword pairs with the +56 sub-object. It then fills
            /// two local buffers and handles two more entries only when a global halfword equals 6.
            /// Finally it unpacks two global words into fields at +408..427.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void func_800148F4(CpuContext c, IMemory m) {
                // 576-byte frame. This code uses SP+16..23 as a four-halfword record, passes SP+24
                // onward as a buffer, and saves S0–S7 and RA at SP+536..571.
                c.SP = c.SP - 576;
                m.WriteU32(c.SP + 548, c.S3);
                c.S3 = c.A0;
                m.WriteU32(c.SP + 568, c.RA);
                m.WriteU32(c.SP + 564, c.S7);
                m.WriteU32(c.SP + 560, c.S6);
                m.WriteU32(c.SP + 556, c.S5);
                m.WriteU32(c.SP + 552, c.S4);
                m.WriteU32(c.SP + 544, c.S2);
                m.WriteU32(c.SP + 540, c.S1);
                m.WriteU32(c.SP + 536, c.S0);
                c.RA = 2147567908;
                Dispatcher.Call(c, m, 2148010416);
                c.A0 = c.S3;
                c.A1 = 1;
                c.RA = 2147567920;
                Dispatcher.Call(c, m, 2148007792);
                c.A0 = c.S3 + 88;
                c.A1 = 2148728832;
                c.A1 = c.A1 - 26528;
                // A2 is built in two steps: 393216|24576 = 417792 here, and 131072|45056 = 176128
                // for the next call.
                c.A2 = 393216;
                c.A2 = c.A2 | 24576;
                c.RA = 2147567944;
                Dispatcher.Call(c, m, 2148009108);
                c.S0 = c.S3 + 56;
                c.A0 = c.S0;
                c.A1 = 2148532224;
                c.A1 = c.A1 - 30720;
                c.A2 = 131072;
                c.A2 = c.A2 | 45056;
                c.RA = 2147567972;
                Dispatcher.Call(c, m, 2148008072);
                // Four halfword pairs go into the object: (1,4) at +376, (2,4256) at +344,
                // (3,4256) at +360 and (4,1) at +392. A1=4 and A2=1 are still in their registers
                // when the next call runs. S7 keeps 2 for the store at +410 at the end.
                c.A0 = c.S0;
                c.A2 = 1;
                c.A1 = 4;
                c.S7 = 2;
                c.V1 = 4256;
                c.V0 = 3;
                m.WriteU16(c.S3 + 376, (ushort)c.A2);
                m.WriteU16(c.S3 + 378, (ushort)c.A1);
                m.WriteU16(c.S3 + 344, (ushort)c.S7);
                m.WriteU16(c.S3 + 346, (ushort)c.V1);
                m.WriteU16(c.S3 + 360, (ushort)c.V0);
                m.WriteU16(c.S3 + 362, (ushort)c.V1);
                m.WriteU16(c.S3 + 392, (ushort)c.A1);
                m.WriteU16(c.S3 + 394, (ushort)c.A2);
                c.RA = 2147568032;
                Dispatcher.Call(c, m, 2148008192);
                // Each pair is passed by address, with the +56 sub-object, to the same routine in
                // the order +376, +344, +360, +392, which is not the storage order.
                c.A0 = c.S0;
                c.A1 = c.S3 + 376;
                c.RA = 2147568044;
                Dispatcher.Call(c, m, 2148008116);
                c.A0 = c.S0;
                c.A1 = c.S3 + 344;
                c.RA = 2147568056;
                Dispatcher.Call(c, m, 2148008116);
                c.A0 = c.S0;
                c.A1 = c.S3 + 360;
                c.RA = 2147568068;
                Dispatcher.Call(c, m, 2148008116);
                c.A0 = c.S0;
                c.A1 = c.S3 + 392;
                c.RA = 2147568080;
                Dispatcher.Call(c, m, 2148008116);
                c.A0 = 28;
                c.RA = 2147568088;
                Dispatcher.Call(c, m, 2147999776);
                c.A0 = 2148663296;
                c.A0 = c.A0 + 14368;
                c.A1 = 5;
                c.RA = 2147568104;
                Dispatcher.Call(c, m, 2147880988);
                // S4 points to the record at SP+16 holding 320, 0, 64, 224. It is passed with the
                // global address in S0 and A2 = 0; that address is reused below minus 17280.
                c.S4 = c.SP + 16;
                c.A0 = c.S4;
                c.S0 = 2149187584;
                c.S0 = c.S0 - 15904;
                c.A1 = c.S0;
                c.A2 = 0;
                c.V0 = 320;
                m.WriteU16(c.SP + 16, (ushort)c.V0);
                c.V0 = 64;
                m.WriteU16(c.SP + 20, (ushort)c.V0);
                c.V0 = 224;
                m.WriteU16(c.SP + 18, 0);
                m.WriteU16(c.SP + 22, (ushort)c.V0);
                c.RA = 2147568160;
                Dispatcher.Call(c, m, 2147990128);
                c.S5 = 2149318656;
                c.RA = 2147568168;
                Dispatcher.Call(c, m, 2147987248);
                // SP+24 is passed first with S0-17280 and two zeros, then with 5 and 0.
                c.S1 = c.SP + 24;
                c.A0 = c.S1;
                c.A1 = c.S0 - 17280;
                c.A2 = 0;
                c.A3 = c.A2;
                c.RA = 2147568192;
                Dispatcher.Call(c, m, 2147907936);
                c.A0 = c.S1;
                c.A1 = 5;
                c.A2 = 0;
                c.RA = 2147568208;
                Dispatcher.Call(c, m, 2147907620);
                c.S6 = c.S5 + 12784;
                // The halfword at S6+10 is read sign-extended, and only the value 6 runs the block
                // below. S2 = 448 is set on both paths but used only inside it.
                c.V1 = (uint)(short)m.ReadU16(c.S6 + 10);
                c.V0 = 6;
                if (c.V1 != c.V0) {
                    c.S2 = 448;
                } else {
                    // Reuses the SP+16 record: 448 and 256, then the halfwords at +8 and +10 of
                    // the entry at S1+8, where S1 is the pointer stored at S6+336. The second call
                    // uses 448 and 257 and the entry found by adding the word at S1+8 to the first
                    // entry's address.
                    c.S2 = 448;
                    m.WriteU16(c.SP + 16, (ushort)c.S2);
                    c.S1 = m.ReadU32(c.S6 + 336);
                    c.V0 = 256;
                    m.WriteU16(c.SP + 18, (ushort)c.V0);
                    c.S0 = c.S1 + 8;
                    c.V0 = m.ReadU16(c.S0 + 8);
                    c.A1 = c.S4;
                    m.WriteU16(c.SP + 20, (ushort)c.V0);
                    c.V0 = m.ReadU16(c.S0 + 10);
                    c.A0 = c.S1;
                    m.WriteU16(c.SP + 22, (ushort)c.V0);
                    c.RA = 2147568276;
                    Dispatcher.Call(c, m, 2147990556);
                    c.V1 = m.ReadU32(c.S1 + 8);
                    c.V0 = 257;
                    m.WriteU16(c.SP + 16, (ushort)c.S2);
                    m.WriteU16(c.SP + 18, (ushort)c.V0);
                    c.S0 = c.S0 + c.V1;
                    c.V0 = m.ReadU16(c.S0 + 8);
                    c.A0 = c.S1;
                    m.WriteU16(c.SP + 20, (ushort)c.V0);
                    c.V0 = m.ReadU16(c.S0 + 10);
                    c.A1 = c.S4;
                    m.WriteU16(c.SP + 22, (ushort)c.V0);
                    c.RA = 2147568324;
                    Dispatcher.Call(c, m, 2147990616);
                }
                // The global words at S6 and S6+4 are unpacked the same way: the halfword's low 12
                // bits, bits 4..12 of the word minus 256, and the word's low 2 bits. A word whose
                // bits 4..12 hold 291 stores 35, while zero there stores -256, written as halfword
                // 0xFF00.
                c.V0 = m.ReadU16(c.S5 + 12784);
                c.V0 = c.V0 & 4095;
                m.WriteU16(c.S3 + 420, (ushort)c.V0);
                c.V0 = m.ReadU32(c.S5 + 12784);
                c.V0 = c.V0 >> 4;
                c.V0 = c.V0 & 511;
                c.V0 = c.V0 - 256;
                m.WriteU16(c.S3 + 424, (ushort)c.V0);
                c.V0 = m.ReadU32(c.S5 + 12784);
                c.V0 = c.V0 & 3;
                m.WriteU32(c.S3 + 412, c.V0);
                c.V0 = m.ReadU16(c.S6 + 4);
                c.V0 = c.V0 & 4095;
                m.WriteU16(c.S3 + 422, (ushort)c.V0);
                c.V0 = m.ReadU32(c.S6 + 4);
                c.V0 = c.V0 >> 4;
                c.V0 = c.V0 & 511;
                c.V0 = c.V0 - 256;
                m.WriteU16(c.S3 + 426, (ushort)c.V0);
                c.V1 = m.ReadU32(c.S6 + 4);
                // +408 starts at 16 and +410 at 2. The pre-race answer body counts +408 down and
                // sets +410 to 3 when given the same object.
                c.V0 = 16;
                m.WriteU16(c.S3 + 408, (ushort)c.V0);
                m.WriteU16(c.S3 + 410, (ushort)c.S7);
                c.V1 = c.V1 & 3;
                m.WriteU32(c.S3 + 416, c.V1);
                c.RA = m.ReadU32(c.SP + 568);
                c.S7 = m.ReadU32(c.SP + 564);
                c.S6 = m.ReadU32(c.SP + 560);
                c.S5 = m.ReadU32(c.SP + 556);
                c.S4 = m.ReadU32(c.SP + 552);
                c.S3 = m.ReadU32(c.SP + 548);
                c.S2 = m.ReadU32(c.SP + 544);
                c.S1 = m.ReadU32(c.SP + 540);
                c.S0 = m.ReadU32(c.SP + 536);
                c.SP = c.SP + 576;
                return;
            }
            /// <summary>
            /// Forwards to one dispatched routine with the argument registers as received, saving
            /// RA around the call.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void func_80014B68(CpuContext c, IMemory m) {
                c.SP = c.SP - 24;
                m.WriteU32(c.SP + 16, c.RA);
                c.RA = 2147568504;
                Dispatcher.Call(c, m, 2148007664);
                c.RA = m.ReadU32(c.SP + 16);
                c.SP = c.SP + 24;
                return;
            }
            /// <summary>
            /// The body always runs first, so DirectRace.PreRaceScreenAnswered is called with V0
            /// already holding the 0 or 1 answer.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void gt2_ovr3_prerace_screen_say_whether_to_continue(CpuContext c, IMemory m) {
                gt2_ovr3_prerace_screen_say_whether_to_continue_Impl(c, m);
                GT2Port.Multiplayer.DirectRace.PreRaceScreenAnswered(c, m);
            }
            /// <summary>
            /// Returns 1 in V0 while the 16-bit counter at A0+408 is still nonnegative after being
            /// decremented. Once the counter is negative, it returns 0 only if the byte at A0+29
            /// equals 1. Each call also sets A0+410 to 3.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void gt2_ovr3_prerace_screen_say_whether_to_continue_Impl(CpuContext c, IMemory m) {
                c.SP = c.SP - 24;
                m.WriteU32(c.SP + 16, c.S0);
                m.WriteU32(c.SP + 20, c.RA);
                c.S0 = c.A0;
                c.RA = 2147568540;
                Dispatcher.Call(c, m, 2148011164);
                c.V0 = m.ReadU16(c.S0 + 408);
                c.V1 = 3;
                m.WriteU16(c.S0 + 410, (ushort)c.V1);
                // The halfword is read unsigned, decremented and stored as 16 bits; shifting left
                // 16 moves its sign bit to bit 31 for the signed test. Starting from 16, calls
                // 1–16 leave 15..0 and return 1. The 17th stores 0xFFFF, which tests negative.
                c.V0 = c.V0 - 1;
                m.WriteU16(c.S0 + 408, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                if ((int)c.V0 >= 0) {
                    c.V0 = 1;
                } else {
                    c.A0 = m.ReadU8(c.S0 + 29);
                    c.V1 = 1;
                    if (c.A0 == c.V1) {
                        c.V0 = 0;
                    } else {
                        c.V0 = 1;
                    }
                }
                c.RA = m.ReadU32(c.SP + 20);
                c.S0 = m.ReadU32(c.SP + 16);
                c.SP = c.SP + 24;
                return;
            }
            /// <summary>
            /// Takes four register and three stack arguments and reshapes two of them with
            /// fixed-point arithmetic. By the mode in A2 (0–3), it passes A1 through a run of
            /// dispatched calls with a mode-specific three-word vector, then makes one final call
            /// on A0. Any other mode skips the final call.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void func_80014BE0(CpuContext c, IMemory m) {
                c.SP = c.SP - 80;
                m.WriteU32(c.SP + 56, c.S2);
                // After this 80-byte frame, SP+96, +100 and +104 are the caller's SP+16, +20 and
                // +24, the fifth to seventh arguments; they land in S2, S4 and S3.
                c.S2 = m.ReadU32(c.SP + 96);
                m.WriteU32(c.SP + 60, c.S3);
                c.S3 = m.ReadU32(c.SP + 104);
                m.WriteU32(c.SP + 72, c.S6);
                c.S6 = c.A0;
                m.WriteU32(c.SP + 52, c.S1);
                c.S1 = c.A1;
                m.WriteU32(c.SP + 68, c.S5);
                c.S5 = c.A2;
                m.WriteU32(c.SP + 48, c.S0);
                c.S0 = c.A3;
                m.WriteU32(c.SP + 64, c.S4);
                c.S4 = m.ReadU32(c.SP + 100);
                m.WriteU32(c.SP + 76, c.RA);
                c.A0 = c.S1;
                c.RA = 2147568680;
                Dispatcher.Call(c, m, 2147987296);
                // S3 becomes 110*S3/100, truncated toward zero. The shifts build 7x, 56x, 55x and
                // 110x. Multiplying by the constant in V1, keeping HI shifted right 5 and
                // subtracting the sign bit divides by 100. So 100 gives 11000 and then 110, while
                // -5 gives -550 and then -5.
                c.V1 = 1374355456;
                c.V1 = c.V1 | 34079;
                c.V0 = c.S3 << 3;
                c.V0 = c.V0 - c.S3;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 - c.S3;
                c.V0 = c.V0 << 1;
                long scaleProduct = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)scaleProduct;
                c.HI = (uint)(scaleProduct >> 32);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.V1 = (uint)((int)c.T0 >> 5);
                c.S3 = c.V1 - c.V0;
                // A3 up to 2048 is measured from 1024, above that from 3072, and the difference
                // goes to the call: 1500 passes -476, and 3000 passes 72. The call's V0 is
                // multiplied by the fifth argument.
                c.V0 = (uint)((int)c.S0 < 2049 ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = 1024;
                } else {
                    c.V0 = 3072;
                }
                c.A0 = c.V0 - c.S0;
                c.RA = 2147568752;
                Dispatcher.Call(c, m, 2148061568);
                // Only the low 32 bits of the product are kept. Adding 1023 to a negative value
                // before the arithmetic shift makes the divide by 1024 round toward zero, so -1
                // gives 0.
                long distanceProduct = (long)(int)c.S2 * (long)(int)c.V0;
                c.LO = (uint)distanceProduct;
                c.HI = (uint)(distanceProduct >> 32);
                c.A1 = c.LO;
                if ((int)c.A1 >= 0) {
                    c.V0 = (uint)((int)c.S0 < 2049 ? 1 : 0);
                } else {
                    c.V0 = (uint)((int)c.S0 < 2049 ? 1 : 0);
                    c.A1 = c.A1 + 1023;
                }
                // Maps A3 piecewise: 1748*A3/2048+150 up to 2048, and 1748*(A3-2048)/2048+2198
                // above, with +2047 rounding negatives toward zero. The shifts build 1748x via 7x,
                // 28x, 27x, 108x, 109x, 436x and 437x. So 1024 maps to 1024, 2048 to 1898, and
                // 3072 to 3072.
                if (c.V0 != 0) {
                    c.S2 = (uint)((int)c.A1 >> 10);
                    c.V0 = c.S0 << 3;
                    c.V0 = c.V0 - c.S0;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.S0;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.S0;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.S0;
                    c.V0 = c.V0 << 2;
                    if ((int)c.V0 < 0) {
                        c.V0 = c.V0 + 2047;
                    }
                    c.V0 = (uint)((int)c.V0 >> 11);
                    c.A0 = c.V0 + 150;
                } else {
                    c.S2 = (uint)((int)c.A1 >> 10);
                    c.V1 = c.S0 - 2048;
                    c.V0 = c.V1 << 3;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    if ((int)c.V0 < 0) {
                        c.V0 = c.V0 + 2047;
                    }
                    c.V0 = (uint)((int)c.V0 >> 11);
                    c.A0 = c.V0 + 2198;
                }
                // drawModel is cleared only for modes outside 0..3, including negative ones. Each
                // drawn mode passes A1 and S2 to the first call, the SP+32 vector to the second
                // and the mapped A3 to the last. In between, modes 0 and 3 pass 150 and mode 1
                // passes 20; mode 2 skips that call.
                c.V0 = 1;
                bool drawModel = true;
                if (c.S5 == c.V0) {
                    c.S0 = c.A0;
                    c.A0 = c.S1;
                    c.A1 = c.S2;
                    c.RA = 2147569076;
                    Dispatcher.Call(c, m, 2147987924);
                    c.A0 = c.S1;
                    c.A1 = c.SP + 32;
                    c.V0 = 655;
                    m.WriteU32(c.SP + 32, c.V0);
                    c.V0 = 4294960743;
                    m.WriteU32(c.SP + 36, c.V0);
                    c.V0 = 4294574080;
                    m.WriteU32(c.SP + 40, c.V0);
                    c.RA = 2147569112;
                    Dispatcher.Call(c, m, 2147987536);
                    c.A0 = c.S1;
                    c.A1 = 20;
                    c.RA = 2147569124;
                    Dispatcher.Call(c, m, 2147987652);
                    c.A0 = c.S1;
                    c.A1 = c.S0;
                    c.RA = 2147569136;
                    Dispatcher.Call(c, m, 2147987788);
                    // The final call's arguments are the first argument in A0, -S4 in A1, S4 in
                    // A2, S3 in A3 and -S3 in the SP+16 slot. V0 carries 300 into SP+20.
                    c.A0 = c.S6;
                    c.A1 = 0 - c.S4;
                    c.A2 = c.S4;
                    c.A3 = c.S3;
                    c.V0 = 0 - c.A3;
                    m.WriteU32(c.SP + 16, c.V0);
                    c.V0 = 300;
                } else {
                    c.S0 = c.A0;
                    // The signed test lets negative modes and mode 0 both reach here; only 0
                    // continues.
                    c.V0 = (uint)((int)c.S5 < 2 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.A0 = c.S1;
                        if (c.S5 == 0) {
                            c.A1 = c.S2;
                            c.RA = 2147568980;
                            Dispatcher.Call(c, m, 2147987924);
                            c.A0 = c.S1;
                            c.A1 = c.SP + 32;
                            c.V0 = 4294639616;
                            m.WriteU32(c.SP + 32, 0);
                            m.WriteU32(c.SP + 36, 0);
                            m.WriteU32(c.SP + 40, c.V0);
                            c.RA = 2147569008;
                            Dispatcher.Call(c, m, 2147987536);
                            c.A0 = c.S1;
                            c.A1 = 150;
                            c.RA = 2147569020;
                            Dispatcher.Call(c, m, 2147987652);
                            c.A0 = c.S1;
                            c.A1 = c.S0;
                            c.RA = 2147569032;
                            Dispatcher.Call(c, m, 2147987788);
                            c.A0 = c.S6;
                            c.A1 = 0 - c.S4;
                            c.A2 = c.S4;
                            c.A3 = c.S3;
                            c.V0 = 0 - c.A3;
                            m.WriteU32(c.SP + 16, c.V0);
                            c.V0 = 300;
                        } else {
                            drawModel = false;
                        }
                    } else {
                        c.V0 = 2;
                        c.A0 = c.S1;
                        if (c.S5 == c.V0) {
                            c.A1 = c.S2;
                            c.RA = 2147569176;
                            Dispatcher.Call(c, m, 2147987924);
                            c.A0 = c.S1;
                            c.A1 = c.SP + 32;
                            c.V0 = 4294946980;
                            m.WriteU32(c.SP + 32, c.V0);
                            c.V0 = 4294937805;
                            m.WriteU32(c.SP + 36, c.V0);
                            c.V0 = 4294639616;
                            m.WriteU32(c.SP + 40, c.V0);
                            c.RA = 2147569212;
                            Dispatcher.Call(c, m, 2147987536);
                            c.A0 = c.S1;
                            c.A1 = c.S0;
                            c.RA = 2147569224;
                            Dispatcher.Call(c, m, 2147987788);
                            c.A0 = c.S6;
                            c.A1 = 0 - c.S4;
                            c.A2 = c.S4;
                            c.A3 = c.S3;
                            c.V0 = 0 - c.A3;
                            m.WriteU32(c.SP + 16, c.V0);
                            c.V0 = 300;
                        } else {
                            c.V0 = 3;
                            if (c.S5 == c.V0) {
                                c.A1 = c.S2;
                                c.RA = 2147569264;
                                Dispatcher.Call(c, m, 2147987924);
                                c.A0 = c.S1;
                                c.A1 = c.SP + 32;
                                c.V0 = 13107;
                                m.WriteU32(c.SP + 36, c.V0);
                                c.V0 = 4294705152;
                                m.WriteU32(c.SP + 32, 0);
                                m.WriteU32(c.SP + 40, c.V0);
                                c.RA = 2147569296;
                                Dispatcher.Call(c, m, 2147987536);
                                c.A0 = c.S1;
                                c.A1 = 150;
                                c.RA = 2147569308;
                                Dispatcher.Call(c, m, 2147987652);
                                c.A0 = c.S1;
                                c.A1 = c.S0;
                                c.RA = 2147569320;
                                Dispatcher.Call(c, m, 2147987788);
                                c.A0 = c.S6;
                                c.A1 = 0 - c.S4;
                                c.A2 = c.S4;
                                c.A3 = c.S3;
                                c.V0 = 0 - c.A3;
                                m.WriteU32(c.SP + 16, c.V0);
                                // Mode 3 is the only one that passes 200 instead of 300.
                                c.V0 = 200;
                            } else {
                                drawModel = false;
                            }
                        }
                    }
                }
                // The final call gets the mode's V0 at SP+20 and 32767 at SP+24 as its sixth and
                // seventh arguments.
                if (drawModel) {
                    m.WriteU32(c.SP + 20, c.V0);
                    c.V0 = 32767;
                    m.WriteU32(c.SP + 24, c.V0);
                    c.RA = 2147569364;
                    Dispatcher.Call(c, m, 2147988256);
                }
                c.RA = m.ReadU32(c.SP + 76);
                c.S6 = m.ReadU32(c.SP + 72);
                c.S5 = m.ReadU32(c.SP + 68);
                c.S4 = m.ReadU32(c.SP + 64);
                c.S3 = m.ReadU32(c.SP + 60);
                c.S2 = m.ReadU32(c.SP + 56);
                c.S1 = m.ReadU32(c.SP + 52);
                c.S0 = m.ReadU32(c.SP + 48);
                c.SP = c.SP + 80;
                return;
            }
    }
}
