/*
 * Routines run against an emulated CPU context and memory. Arguments arrive in A0–A3, and any past
 * four arrive in stack words from SP+16. Results leave in V0. Routines that call others save RA
 * and the S registers they use in their own stack frame and restore them before returning. Most
 * reach shared state through two pointer words at fixed negative offsets (−28512 and −28508) from
 * one base constant, and re-read them after dispatched calls. func_80052638 passes sub-blocks of
 * the −28512 pointer (offsets 760, 840, 880, 908, 988) to setup routines, and func_8005232C
 * advances a counter and drives those same sub-blocks on each call; halfword 22 of the counter
 * object links the two.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class GranTurismo2 {

        /// <summary>
        /// Increments a signed halfword counter at offset 20 of the object at [−28508 pointer]+456,
        /// unless that object's halfword 24 is nonzero. It fires one-off actions at counts 24, 48,
        /// 60, 72, 84 and 115, writes the counter back, then runs the update calls on the shared
        /// sub-blocks. A0 is a mode argument that, with the counter, decides whether a pointer goes
        /// to 0x8006E43C. V0 returns 1 only when 0x8006E43C returned 0 or 1 and the reset block
        /// ran; otherwise it returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005232C(CpuContext c, IMemory m) {
            // Reserves a 48-byte frame; S0–S6 and RA sit in its upper words and are reloaded from
            // the same slots before SP is given back.
            c.SP = c.SP - 48u;
            c.V0 = 2149384192u;
            m.WriteU32(c.SP + 32u, c.S4);
            // S4 keeps the −28508 pointer for the whole routine; its offsets 424, 456 and 564 are
            // used below.
            c.S4 = m.ReadU32(c.V0 - 28508u);
            m.WriteU32(c.SP + 36u, c.S5);
            // S5 holds the incoming mode until the test after the update calls; then it is reused
            // for a fixed address passed to 0x800483A4.
            c.S5 = c.A0;
            m.WriteU32(c.SP + 44u, c.RA);
            m.WriteU32(c.SP + 40u, c.S6);
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            // S3 is the counter object: offset 20 is the counter, offset 24 stops counting when
            // nonzero, and offset 22 is cleared at count 24 and set to −1 after a reset.
            c.S3 = m.ReadU32(c.S4 + 456u);
            c.V0 = (uint)(short)m.ReadU16(c.S3 + 24u);
            c.S2 = (uint)(short)m.ReadU16(c.S3 + 20u);
            // With the stop halfword set the counter holds its value, so after count 115 it stays
            // at 116 and none of the cases below match. The sign extension means a stored 0xFFFF
            // reads as −1 and the increment makes it 0.
            if (c.V0 != 0u) {
                c.S6 = 0u;
            } else {
                c.S6 = 0u;
                c.S2 = c.S2 + 1u;
            }
            c.V0 = 60u;
            // The cases form a comparison tree: 60 first; values below 61 then test 24 and 48;
            // values above test 84, then 72 below it and 115 above it. Any other count takes no
            // action.
            if (c.S2 == c.V0) {
                c.V0 = (uint)((int)c.S2 < 61 ? 1 : 0);
                c.S0 = 2149384192u;
                // Count 60 calls 0x8006C4B0 with the block at offset 840 of the −28512 pointer and
                // A1 = −1, then clears halfword 904, which is offset 64 of that same block.
                c.A0 = m.ReadU32(c.S0 - 28512u);
                c.A1 = uint.MaxValue;
                c.A0 = c.A0 + 840u;
                c.RA = 2147820556u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006C4B0u);
                c.V0 = m.ReadU32(c.S0 - 28512u);
                m.WriteU16(c.V0 + 904u, (ushort)0);
                c.S0 = 2149384192u;
            } else {
                c.V0 = (uint)((int)c.S2 < 61 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = 24u;
                    if (c.S2 == c.V0) {
                        c.V0 = 48u;
                        // Count 24 clears halfword 22 of the counter object, so func_80052638
                        // stops skipping its 0x80048754 call, which it skips while that value is
                        // negative.
                        m.WriteU16(c.S3 + 22u, (ushort)0);
                        c.S0 = 2149384192u;
                    } else {
                        c.V0 = 48u;
                        // Count 48 clears halfword 24 of the 760 block, calls 0x8006C4B0 on the
                        // 788 block with A1 = −1, then clears halfword 76 of the 760 block; S0
                        // keeps the 760 address for the write after the call.
                        if (c.S2 == c.V0) {
                            c.V0 = 2149384192u;
                            c.S0 = m.ReadU32(c.V0 - 28512u);
                            c.A1 = uint.MaxValue;
                            c.A0 = c.S0 + 788u;
                            c.S0 = c.S0 + 760u;
                            m.WriteU16(c.S0 + 24u, (ushort)0);
                            c.RA = 2147820596u;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006C4B0u);
                            m.WriteU16(c.S0 + 76u, (ushort)0);
                            c.S0 = 2149384192u;
                        } else {
                            c.V0 = 2149384192u;
                            c.S0 = 2149384192u;
                        }
                    }
                } else {
                    // Count 84 clears the halfword at 2147876864 −18750, two bytes past the fixed
                    // block passed to 0x80049274 below, and halfword 1012 of the −28512 pointer.
                    c.V0 = 84u;
                    if (c.S2 == c.V0) {
                        c.V0 = 2149384192u;
                        c.V1 = m.ReadU32(c.V0 - 28512u);
                        c.V0 = 2147876864u;
                        m.WriteU16(c.V0 - 18750u, (ushort)0);
                        m.WriteU16(c.V1 + 1012u, (ushort)0);
                        c.S0 = 2149384192u;
                    } else {
                        c.V0 = (uint)((int)c.S2 < 85 ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.V0 = 72u;
                            // Count 72 repeats the count-48 steps one block later: halfword 24 of
                            // the 908 block is cleared, 0x8006C4B0 gets the 936 block with A1 =
                            // −1, and halfword 76 of the 908 block is cleared.
                            if (c.S2 == c.V0) {
                                c.V0 = 2149384192u;
                                c.S0 = m.ReadU32(c.V0 - 28512u);
                                c.A1 = uint.MaxValue;
                                c.A0 = c.S0 + 936u;
                                c.S0 = c.S0 + 908u;
                                m.WriteU16(c.S0 + 24u, (ushort)0);
                                c.RA = 2147820596u;
                                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006C4B0u);
                                m.WriteU16(c.S0 + 76u, (ushort)0);
                            }
                            c.S0 = 2149384192u;
                        } else {
                            c.V0 = 115u;
                            c.S0 = 2149384192u;
                            // Count 115 sets the stop halfword to 1, calls 0x8006E388 on the 1272
                            // block, stores byte 1 at offset 1397 and jumps the counter to 116.
                            // Trace: a stored 114 with the stop halfword clear becomes 115 here
                            // and is saved as 116, and later calls leave it there.
                            if (c.S2 == c.V0) {
                                c.A0 = m.ReadU32(c.S0 - 28512u);
                                c.S1 = 1u;
                                m.WriteU16(c.S3 + 24u, (ushort)c.S1);
                                c.A0 = c.A0 + 1272u;
                                c.RA = 2147820648u;
                                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006E388u);
                                c.V0 = m.ReadU32(c.S0 - 28512u);
                                c.S2 = 116u;
                                m.WriteU8(c.V0 + 1397u, (byte)c.S1);
                                c.S0 = 2149384192u;
                            }
                        }
                    }
                }
            }
            c.A0 = m.ReadU32(c.S0 - 28512u);
            // The counter is stored back, truncated to 16 bits, before the update calls run.
            m.WriteU16(c.S3 + 20u, (ushort)c.S2);
            c.A0 = c.A0 + 760u;
            c.RA = 2147820680u;
            // The update calls run on every path, in this order, on the blocks at 760, 840, 880
            // and 908, then on the fixed block at 2147876864 −18752, then on 988. The −28512
            // pointer is re-read before each call.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80048E14u);
            c.A0 = m.ReadU32(c.S0 - 28512u);
            c.A0 = c.A0 + 840u;
            c.RA = 2147820692u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006C580u);
            c.A0 = m.ReadU32(c.S0 - 28512u);
            c.A0 = c.A0 + 880u;
            c.RA = 2147820704u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006BE64u);
            c.A0 = m.ReadU32(c.S0 - 28512u);
            c.A0 = c.A0 + 908u;
            c.RA = 2147820716u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80048E14u);
            c.A0 = 2147876864u;
            c.A0 = c.A0 - 18752u;
            c.RA = 2147820728u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80049274u);
            c.A0 = m.ReadU32(c.S0 - 28512u);
            c.A0 = c.A0 + 988u;
            c.RA = 2147820740u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006BE64u);
            // A1 for 0x8006E43C is S4+424 only when the counter is at least 115 and the mode is
            // exactly 1. For any other mode, V1 = mode XOR 1 is nonzero and the OR forces A1 to 0.
            // Example: counter 116 with mode 1 gives 0|0, so the pointer is passed; counter 116
            // with mode 2 gives 0|3, so A1 = 0.
            c.V0 = (uint)((int)c.S2 < 115 ? 1 : 0);
            c.V1 = c.S5 ^ 1u;
            c.V0 = c.V0 | c.V1;
            c.A1 = c.S4 + 424u;
            if (c.V0 != 0u) {
                c.A1 = 0u;
            }
            c.V0 = 2147876864u;
            c.A0 = m.ReadU32(c.S0 - 28512u);
            // S5 defaults to 2147876864 −20944; a result of 0 from 0x8006E43C switches it to
            // 2147876864 −19064 before it reaches 0x800483A4.
            c.S5 = c.V0 - 20944u;
            c.A0 = c.A0 + 1272u;
            c.RA = 2147820784u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006E43Cu);
            c.V1 = c.V0;
            // Results 0 and 1 run the reset block and make the routine return 1. A result of −1
            // takes the other branch, and any other result does nothing here.
            if (c.V1 == 0u || c.V1 == 1u) {
                if (c.V1 == 0u) {
                    c.V0 = 2147876864u;
                    c.S5 = c.V0 - 19064u;
                } else {
                    c.V0 = 2149384192u;
                }
                c.S1 = 2149384192u;
                c.A0 = m.ReadU32(c.S1 - 28512u);
                c.A0 = c.A0 + 1272u;
                c.RA = 2147820876u;
                // The same 1272 block goes to 0x8006E3FC, followed by 0x80060840 with argument 3.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006E3FCu);
                c.A0 = 3u;
                c.RA = 2147820884u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060840u);
                c.A0 = m.ReadU32(c.S1 - 28512u);
                c.S0 = c.A0 + 760u;
                c.V0 = (uint)m.ReadU16(c.S0 + 4u);
                c.A0 = c.A0 + 788u;
                // Each block's halfword 24 becomes the bitwise NOT of its halfword 4; the fixed
                // block uses offsets 2 and 0 instead. Example: a stored 0x000F gives 0xFFF0. OR
                // with 0 leaves the value as read.
                c.V0 = ~(0u | c.V0);
                m.WriteU16(c.S0 + 24u, (ushort)c.V0);
                c.RA = 2147820916u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006C548u);
                c.A0 = m.ReadU32(c.S1 - 28512u);
                // S2 now holds −17, written as 0xFFEF into halfword 76 of the 760 and 908 blocks;
                // the counter was already stored, so losing it here is harmless.
                c.S2 = 4294967279u;
                m.WriteU16(c.S0 + 76u, (ushort)c.S2);
                c.A0 = c.A0 + 840u;
                c.RA = 2147820936u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006C548u);
                c.A0 = m.ReadU32(c.S1 - 28512u);
                c.S6 = 1u;
                c.V1 = c.A0 + 880u;
                c.V0 = (uint)m.ReadU16(c.V1 + 4u);
                c.S0 = c.A0 + 908u;
                c.V0 = ~(0u | c.V0);
                m.WriteU16(c.V1 + 24u, (ushort)c.V0);
                c.V0 = (uint)m.ReadU16(c.S0 + 4u);
                c.A0 = c.A0 + 936u;
                c.V0 = ~(0u | c.V0);
                m.WriteU16(c.S0 + 24u, (ushort)c.V0);
                c.RA = 2147820984u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006C548u);
                c.A0 = c.S4;
                c.V0 = 2147876864u;
                c.A1 = c.V0 - 18752u;
                m.WriteU16(c.S0 + 76u, (ushort)c.S2);
                c.V0 = (uint)m.ReadU16(c.V0 - 18752u);
                c.V1 = m.ReadU32(c.S1 - 28512u);
                c.V0 = ~(0u | c.V0);
                c.V1 = c.V1 + 988u;
                m.WriteU16(c.A1 + 2u, (ushort)c.V0);
                c.V0 = (uint)m.ReadU16(c.V1 + 4u);
                c.A1 = c.S5;
                c.V0 = ~(0u | c.V0);
                m.WriteU16(c.V1 + 24u, (ushort)c.V0);
                c.V0 = uint.MaxValue;
                // Setting halfword 22 of the counter object to −1 makes func_80052638 skip
                // 0x80048754 until count 24 clears it.
                m.WriteU16(c.S3 + 22u, (ushort)c.V0);
                c.RA = 2147821048u;
                // 0x800483A4 receives the −28508 pointer and whichever fixed address S5 ended
                // with.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800483A4u);
                c.V0 = 2149384192u;
            } else {
                c.V0 = 2149384192u;
                // A result of −1 calls 0x80060840 with 0 and keeps the return value at 0.
                if (c.V1 == uint.MaxValue) {
                    c.A0 = 0u;
                    c.RA = 2147820848u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060840u);
                    c.V0 = 2149384192u;
                }
            }
            // Every path ends with 0x80050CC4 on the 472 block, with the word at offset 564 of the
            // −28508 pointer as A1. V0 is reloaded with the base constant on each branch so this
            // read works after the earlier calls replaced V0.
            c.A0 = m.ReadU32(c.V0 - 28512u);
            c.A1 = m.ReadU32(c.S4 + 564u);
            c.A0 = c.A0 + 472u;
            c.RA = 2147821068u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80050CC4u);
            // The return value is copied from S6 before S6 is restored.
            c.V0 = c.S6;
            c.RA = m.ReadU32(c.SP + 44u);
            c.S6 = m.ReadU32(c.SP + 40u);
            c.S5 = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 48u;
            return;
        }

        /// <summary>
        /// Sets up the sub-blocks that func_8005232C later updates, working from R, the word at
        /// offset 8 of the structure in A0. Each setup call gets a sub-block of the −28512 pointer,
        /// an address within R and two numbers; some also get Q+532, where Q is the −28508 pointer.
        /// It then calls 0x800492C4, calls 0x80048754 unless halfword 22 of the counter object is
        /// negative, and finally calls 0x8008034C twice with a record built on the stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80052638(CpuContext c, IMemory m) {
            // Sets up an 88-byte frame: SP+16 to SP+39 hold outgoing stack arguments, SP+40 to
            // SP+47 hold the halfword record, and S0–S7 and RA are saved from SP+48 up.
            c.SP = c.SP - 88u;
            m.WriteU32(c.SP + 52u, c.S1);
            c.S1 = 2149384192u;
            c.V0 = m.ReadU32(c.S1 - 28512u);
            m.WriteU32(c.SP + 72u, c.S6);
            // S6 starts at 1 and is passed to 0x800492C4; it becomes 0 only for the byte values 7
            // and 8 tested below.
            c.S6 = 1u;
            m.WriteU32(c.SP + 80u, c.RA);
            m.WriteU32(c.SP + 76u, c.S7);
            m.WriteU32(c.SP + 68u, c.S5);
            m.WriteU32(c.SP + 64u, c.S4);
            m.WriteU32(c.SP + 60u, c.S3);
            m.WriteU32(c.SP + 56u, c.S2);
            m.WriteU32(c.SP + 48u, c.S0);
            // S4 = R; the addresses R, R+4 and R+8 are handed to the setup calls.
            c.S4 = m.ReadU32(c.A0 + 8u);
            c.A0 = c.V0 + 1272u;
            c.V0 = 2149384192u;
            c.S5 = m.ReadU32(c.V0 - 28508u);
            c.A1 = c.S4;
            c.S3 = c.S5 + 532u;
            // S7 is the counter object used by func_8005232C; only its halfword 22 is read here.
            c.S7 = m.ReadU32(c.S5 + 456u);
            c.A2 = c.S3;
            c.RA = 2147821200u;
            // 0x8006E5B8 gets the 1272 block, R and Q+532.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006E5B8u);
            c.S2 = c.S4 + 8u;
            c.A1 = c.S2;
            c.A2 = 40u;
            c.A0 = m.ReadU32(c.S1 - 28512u);
            c.A3 = 136u;
            // The 760, 840 and 908 setups take Q+532 as a fifth argument in the stack word at
            // SP+16; the 880 and 988 setups take four arguments.
            m.WriteU32(c.SP + 16u, c.S3);
            c.A0 = c.A0 + 760u;
            c.RA = 2147821232u;
            // Setup order: the 760 block with R+8, 40, 136; 840 with R, 176, 184; 880 with R+4,
            // 96, 136; then 0x8007DA44(R+4, 544); 908 with R+8, 40, 240; 988 with R+4, 116, 256;
            // and 0x8007DA44(R+4, 544) again.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80048E84u);
            c.A1 = c.S4;
            c.A2 = 176u;
            c.A0 = m.ReadU32(c.S1 - 28512u);
            c.A3 = 184u;
            m.WriteU32(c.SP + 16u, c.S3);
            c.A0 = c.A0 + 840u;
            c.RA = 2147821260u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006C5DCu);
            c.S0 = c.S4 + 4u;
            c.A1 = c.S0;
            c.A2 = 96u;
            c.A0 = m.ReadU32(c.S1 - 28512u);
            c.A3 = 136u;
            c.A0 = c.A0 + 880u;
            c.RA = 2147821288u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006BEF4u);
            c.A0 = c.S0;
            c.A1 = 544u;
            c.RA = 2147821300u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA44u);
            c.A1 = c.S2;
            c.A2 = 40u;
            c.A0 = m.ReadU32(c.S1 - 28512u);
            c.A3 = 240u;
            m.WriteU32(c.SP + 16u, c.S3);
            c.A0 = c.A0 + 908u;
            c.RA = 2147821328u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80048E84u);
            c.A1 = c.S0;
            c.A2 = 116u;
            c.A0 = m.ReadU32(c.S1 - 28512u);
            c.A3 = 256u;
            c.A0 = c.A0 + 988u;
            c.RA = 2147821352u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006BEF4u);
            c.A0 = c.S0;
            c.A1 = 544u;
            c.RA = 2147821364u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA44u);
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 26400u;
            c.V1 = 49020u;
            // The tested byte is at base −26400 +49020 +10, which is base +22630.
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)m.ReadU8(c.V0 + 10u);
            c.A0 = m.ReadU32(c.S1 - 28512u);
            // A3 defaults to the word at offset 12 of the −28512 pointer. Byte values 7 and 8
            // (below 9 but not below 7) switch A3 to the word at offset 8 and clear S6. Any other
            // value, such as 6 or 9, keeps the defaults.
            c.V0 = (uint)((int)c.V1 < 9 ? 1 : 0);
            c.A3 = m.ReadU32(c.A0 + 12u);
            if (c.V0 == 0u) {
                c.V0 = (uint)((int)c.V1 < 7 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < 7 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.A3 = m.ReadU32(c.A0 + 8u);
                    c.S6 = 0u;
                }
            }
            c.A0 = 2147876864u;
            c.A0 = c.A0 - 18752u;
            c.A1 = c.S4 + 4u;
            c.A2 = c.S3;
            c.V0 = 176u;
            // 0x800492C4 gets four register arguments: the fixed block at 2147876864 −18752, R+4,
            // Q+532 and the chosen A3. It also gets six stack words: 176, 272, 0, the address
            // 2147876864 −18804, S6 and 1.
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = 272u;
            m.WriteU32(c.SP + 20u, c.V0);
            c.V0 = 2147876864u;
            c.V0 = c.V0 - 18804u;
            m.WriteU32(c.SP + 28u, c.V0);
            c.V0 = 1u;
            m.WriteU32(c.SP + 24u, 0u);
            m.WriteU32(c.SP + 32u, c.S6);
            m.WriteU32(c.SP + 36u, c.V0);
            c.RA = 2147821484u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800492C4u);
            // A negative halfword 22 skips 0x80048754; func_8005232C writes −1 there after a reset
            // and 0 at count 24.
            c.V0 = (uint)(short)m.ReadU16(c.S7 + 22u);
            if ((int)c.V0 < 0) {
                c.V0 = 2149384192u;
            } else {
                c.V0 = 2149384192u;
                // 0x80048754 gets −28512 pointer +148, Q+192, Q+208 and −28512 pointer +472, plus
                // a zero stack argument.
                c.A1 = c.S5 + 192u;
                c.A3 = m.ReadU32(c.V0 - 28512u);
                c.A2 = c.S5 + 208u;
                m.WriteU32(c.SP + 16u, 0u);
                c.A0 = c.A3 + 148u;
                c.A3 = c.A3 + 472u;
                c.RA = 2147821528u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80048754u);
            }
            c.A0 = c.S5 + 192u;
            c.A1 = c.SP + 40u;
            c.V0 = 150u;
            // The four halfwords at SP+40 are 0, 150, 352 and 300 in order. The same record is
            // passed first with Q+192 and then with Q+208 to 0x8008034C.
            m.WriteU16(c.SP + 42u, (ushort)c.V0);
            c.V0 = 352u;
            m.WriteU16(c.SP + 44u, (ushort)c.V0);
            c.V0 = 300u;
            m.WriteU16(c.SP + 40u, (ushort)0);
            m.WriteU16(c.SP + 46u, (ushort)c.V0);
            c.RA = 2147821568u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008034Cu);
            c.A0 = c.S5 + 208u;
            c.A1 = c.SP + 40u;
            c.RA = 2147821580u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008034Cu);
            c.RA = m.ReadU32(c.SP + 80u);
            c.S7 = m.ReadU32(c.SP + 76u);
            c.S6 = m.ReadU32(c.SP + 72u);
            c.S5 = m.ReadU32(c.SP + 68u);
            c.S4 = m.ReadU32(c.SP + 64u);
            c.S3 = m.ReadU32(c.SP + 60u);
            c.S2 = m.ReadU32(c.SP + 56u);
            c.S1 = m.ReadU32(c.SP + 52u);
            c.S0 = m.ReadU32(c.SP + 48u);
            c.SP = c.SP + 88u;
            return;
        }

        /// <summary>
        /// Stores A0 as the first word of a pair at base −28460. If the word at base −28464 is
        /// nonzero and the byte at base −26400 is zero, it also calls 0x8007F174 on the object at
        /// base −28504. It then calls 0x8006ECD8 twice: first with the new −28460 value, then with
        /// the stored −28456 value. Otherwise only the store happens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80052838(CpuContext c, IMemory m) {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            c.V0 = 2149384192u;
            c.V1 = m.ReadU32(c.V0 - 28464u);
            c.V0 = 2149384192u;
            m.WriteU32(c.SP + 24u, c.RA);
            m.WriteU32(c.SP + 16u, c.S0);
            // The store is made on both branches, so func_800528B0 sees the new value whichever
            // way this routine goes.
            if (c.V1 == 0u) {
                m.WriteU32(c.V0 - 28460u, c.S1);
            } else {
                m.WriteU32(c.V0 - 28460u, c.S1);
                c.V0 = 2149384192u;
                c.V0 = (uint)m.ReadU8(c.V0 - 26400u);
                if (c.V0 != 0u) {
                    c.V0 = 2149384192u;
                } else {
                    c.V0 = 2149384192u;
                    c.S0 = m.ReadU32(c.V0 - 28504u);
                    c.A0 = c.S0;
                    c.RA = 2147821696u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007F174u);
                    c.A0 = c.S0;
                    c.A1 = c.S1;
                    c.RA = 2147821708u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006ECD8u);
                    c.V0 = 2149384192u;
                    c.A1 = m.ReadU32(c.V0 - 28456u);
                    c.A0 = c.S0;
                    c.RA = 2147821724u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006ECD8u);
                }
            }
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Works like func_80052838 but for the second word of the pair, at base −28456. The same
        /// two guards apply, and 0x8006ECD8 still gets the −28460 value first and this new value
        /// second, so both setters forward the pair in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800528B0(CpuContext c, IMemory m) {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            c.V0 = 2149384192u;
            c.V1 = m.ReadU32(c.V0 - 28464u);
            c.V0 = 2149384192u;
            m.WriteU32(c.SP + 24u, c.RA);
            m.WriteU32(c.SP + 16u, c.S0);
            if (c.V1 == 0u) {
                m.WriteU32(c.V0 - 28456u, c.S1);
            } else {
                m.WriteU32(c.V0 - 28456u, c.S1);
                c.V0 = 2149384192u;
                c.V0 = (uint)m.ReadU8(c.V0 - 26400u);
                if (c.V0 != 0u) {
                    c.V0 = 2149384192u;
                } else {
                    c.V0 = 2149384192u;
                    c.S0 = m.ReadU32(c.V0 - 28504u);
                    c.A0 = c.S0;
                    c.RA = 2147821816u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007F174u);
                    c.V0 = 2149384192u;
                    c.A1 = m.ReadU32(c.V0 - 28460u);
                    c.A0 = c.S0;
                    c.RA = 2147821832u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006ECD8u);
                    c.A0 = c.S0;
                    c.A1 = c.S1;
                    c.RA = 2147821844u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006ECD8u);
                }
            }
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Forwards to 0x8005EAC0 with the first three arguments rotated: a call with (x, y, z)
        /// reaches the callee as (z, x, y). A3 passes through unchanged, and V0 is left as the
        /// callee set it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80052928(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            // V0 and V1 hold the old A0 and A1 so that A0 can be overwritten first.
            c.V0 = c.A0;
            c.V1 = c.A1;
            c.A0 = c.A2;
            c.A1 = c.V0;
            m.WriteU32(c.SP + 16u, c.RA);
            c.A2 = c.V1;
            c.RA = 2147821896u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8005EAC0u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Counts consecutive nonzero words at A0+16, A0+32 and onward in 16-byte steps, stopping
        /// at the first zero or after 8 entries, and returns the count in V0. Example: nonzero
        /// words at +16 and +32 and a zero at +48 give 2; a zero at +16 gives 0. A0 is advanced as
        /// the scan proceeds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80052958(CpuContext c, IMemory m) {
            c.V1 = 0u;
            while (true) {
                c.V0 = m.ReadU32(c.A0 + 16u);
                if (c.V0 == 0u) {
                    c.V0 = c.V1;
                    return;
                }
                c.V0 = c.V1;
                c.V1 = c.V1 + 1u;
                // Once the count reaches 8 the scan ends with V0 = 8, without reading a ninth
                // word.
                c.V0 = (uint)((int)c.V1 < 8 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.A0 = c.A0 + 16u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 16u;
            c.V0 = 8u;
        }

        /// <summary>
        /// Counts the records in a list whose address is the word at offset 24 of entry A1 of a
        /// table at A0 with 16-byte entries. Records are 12 bytes apart, and the list ends at the
        /// first record whose first word is zero; there is no upper bound on the count. Example: A1
        /// = 2 selects A0+32 and reads the list address from A0+56; two nonzero records followed by
        /// a zero one return 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005298C(CpuContext c, IMemory m) {
            c.A2 = 0u;
            // A1 is shifted in place, so the caller's A1 ends as the byte offset; indices of 2^28
            // or more wrap.
            c.A1 = c.A1 << 4;
            c.A0 = c.A0 + c.A1;
            c.V1 = m.ReadU32(c.A0 + 24u);
            while (true) {
                c.V0 = m.ReadU32(c.V1);
                if (c.V0 == 0u) {
                    // V1 ends one record past the terminator.
                    c.V1 = c.V1 + 12u;
                    break;
                }
                c.V1 = c.V1 + 12u;
                c.A2 = c.A2 + 1u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.V0 = c.A2;
        }
    }
}
