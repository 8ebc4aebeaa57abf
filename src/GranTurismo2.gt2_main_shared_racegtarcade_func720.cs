/*
 * Builds linked packets for one mesh whose header is at A0; the halfwords at +0, +2 and +4 count
 * vertex words, three-index faces and four-index faces, stored back to back from +28. A first loop
 * runs each vertex word through three coprocessor operations and keeps a 16-byte record per vertex
 * in a stack table. Two face loops then read index words, reject faces whose vertices all share a
 * flag, and pick a list slot from the largest +6 halfword. Each surviving face either gets a
 * packet appended at the cursor held at 0x1F800000+104 or is handed to 0x8007BCD0.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

using static RecompOne.Runtime.Gte;
using static RecompOne.Runtime.Dispatch.Dispatcher;
using static RecompOne.Runtime.Interrupts.Irq;

public static partial class GranTurismo2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racegtarcade_func720(CpuContext c, IMemory m) {
        // The 1088-byte frame holds the vertex records from SP+16 up to SP+1056, with the eight
        // saved registers above them at SP+1056..SP+1087.
        c.SP -= 1088;
        m.WriteU32(c.SP + 1072, c.S4);
        c.S4 = c.A0;
        m.WriteU32(c.SP + 1084, c.RA);
        m.WriteU32(c.SP + 1080, c.S6);
        m.WriteU32(c.SP + 1076, c.S5);
        m.WriteU32(c.SP + 1068, c.S3);
        m.WriteU32(c.SP + 1064, c.S2);
        m.WriteU32(c.SP + 1060, c.S1);
        m.WriteU32(c.SP + 1056, c.S0);
        c.V0 = (uint)m.ReadU16(c.S4);
        // With a vertex count of zero no face is read at all, even when the face counts at +2 and
        // +4 are nonzero.
        if (c.V0 == 0u) {
            c.S0 = 0x1F800000u;
        } else {
            c.S0 = 0x1F800000u;
            c.A3 = c.SP + 16u;
            c.T3 = c.S4 + 28u;
            // S2 becomes half the halfword at 0x1F800000+98; flag value 1 is set on a vertex whose
            // register-11 result is below it.
            c.S2 = (uint)m.ReadU16(c.S0 + 98u);
            c.V0 = c.SP + 32u;
            // The table base kept at +112 is SP+32, not SP+16, because the loop's stores lag one
            // pass behind its reads. The first pass fills SP+16 from whatever T0, T1, A2, T7, A1
            // and V0 held on entry, and pass k+1 completes vertex k's record at SP+32+16k.
            m.WriteU32(c.S0 + 112u, c.V0);
            c.V0 = (uint)m.ReadU16(c.S4);
            c.S2 = (uint)((int)c.S2 >> 1);
            c.V0 = c.V0 << 2;
            c.V0 = c.T3 + c.V0;
            // S3 is one word past the last vertex, so N vertex words take N+1 passes; for N = 3,
            // T3 goes S4+28, +32, +36, +40 and stops at S4+44.
            c.S3 = c.V0 + 4u;
            c.V0 = m.ReadU32(c.S4 + 28u);
            // Each vertex is one word, split into its low and high halves for data registers 0 and
            // 1 before the first operation.
            c.V1 = c.V0 & 0xFFFFu;
            c.V0 = c.V0 >> 16;
            Write(0, c.V1);
            Write(1, c.V0);
            c.T2 = m.ReadU32(c.T3 + 4u);
            Execute(0x4A180001u);
            while (true) {
                // These tests handle the previous vertex's results: stored halfwords keep their
                // sign, while T0, T1 and A2 turn into absolute values that are ORed into V0 for
                // the +12 word.
                if ((int)c.T0 >= 0) {
                    m.WriteU16(c.A3, (ushort)c.T0);
                } else {
                    m.WriteU16(c.A3, (ushort)c.T0);
                    c.T0 = 0u - c.T0;
                }
                // Flag values: 2 and 4 for negative T4 and T6 from the second operation, 8 and
                // 0x10 for negative A0 and T5 from the third, 0x20 for a negative control register
                // 31.
                if ((int)c.T4 >= 0) {
                    c.V0 = c.T0;
                } else {
                    c.V0 = c.T0;
                    c.A1 = c.A1 | 2u;
                }
                if ((int)c.T1 >= 0) {
                    m.WriteU16(c.A3 + 2u, (ushort)c.T1);
                } else {
                    m.WriteU16(c.A3 + 2u, (ushort)c.T1);
                    c.T1 = 0u - c.T1;
                }
                if ((int)c.T6 >= 0) {
                    c.V0 = c.V0 | c.T1;
                } else {
                    c.V0 = c.V0 | c.T1;
                    c.A1 = c.A1 | 4u;
                }
                if ((int)c.A2 >= 0) {
                    m.WriteU16(c.A3 + 6u, (ushort)c.A2);
                } else {
                    m.WriteU16(c.A3 + 6u, (ushort)c.A2);
                    c.A2 = 0u - c.A2;
                }
                if ((int)c.A0 >= 0) {
                    c.V0 = c.V0 | c.A2;
                } else {
                    c.V0 = c.V0 | c.A2;
                    c.A1 = c.A1 | 8u;
                }
                if ((int)c.T5 >= 0) {
                    m.WriteU32(c.A3 + 12u, c.V0);
                } else {
                    m.WriteU32(c.A3 + 12u, c.V0);
                    c.A1 = c.A1 | 0x10u;
                }
                if ((int)c.S1 >= 0) {
                    m.WriteU32(c.A3 + 8u, c.T7);
                } else {
                    m.WriteU32(c.A3 + 8u, c.T7);
                    c.A1 = c.A1 | 0x20u;
                }
                // Record layout: +0 and +2 the register 9 and 10 halfwords, +4 flags, +6 the
                // register 11 halfword, +8 the register 14 word, +12 the OR of the three absolute
                // values.
                c.T0 = Read(9);
                c.T1 = Read(10);
                c.A2 = Read(11);
                c.S1 = ReadControl(31);
                c.T7 = Read(14);
                Execute(0x4A4BE012u);
                c.V0 = c.T0 & 0xFFFFu;
                c.A0 = c.T2 & 0xFFFFu;
                c.T2 = c.T2 >> 16;
                c.V1 = c.T1 << 16;
                c.V0 = c.V0 | c.V1;
                // The low halves of registers 9 and 10 are packed into one word for data register
                // 2, and register 11 goes to register 3, before the second operation.
                Write(2, c.V0);
                Write(3, c.A2);
                c.T4 = Read(9);
                c.T6 = Read(10);
                Execute(0x4A4CE012u);
                m.WriteU16(c.A3 + 4u, (ushort)c.A1);
                // The next vertex word is loaded while this pass's last results are still being
                // read, so the following pass starts on fresh inputs.
                Write(0, c.A0);
                Write(1, c.T2);
                c.T3 = c.T3 + 4u;
                c.A3 = c.A3 + 16u;
                c.T2 = m.ReadU32(c.T3 + 4u);
                c.A0 = Read(9);
                c.T5 = Read(10);
                Execute(0x4A180001u);
                if (c.T3 == c.S3) break;
                // A1 is reassigned here, not ORed, so no flag carries from one vertex's record to
                // the next; this sets flag value 1.
                c.A1 = (uint)((int)c.A2 < (int)c.S2 ? 1u : 0u);
                Poll(c, m);
            }
            c.A1 = (uint)((int)c.A2 < (int)c.S2 ? 1u : 0u);
            // Control registers 0, 2 and 4 become 4096 and 1, 3, 5, 6 and 7 become zero before any
            // face is handled.
            WriteControl(5, 0u);
            WriteControl(6, 0u);
            WriteControl(7, 0u);
            c.At = 4096u;
            WriteControl(0, c.At);
            WriteControl(1, 0u);
            WriteControl(2, c.At);
            WriteControl(3, 0u);
            WriteControl(4, c.At);
            // Three-index faces start right after the N vertex words at S4+28+4N, and T8 marks
            // their end from the count at +2.
            c.V0 = (uint)m.ReadU16(c.S4);
            c.V1 = (uint)m.ReadU16(c.S4 + 2u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + 28u;
            c.T7 = c.S4 + c.V0;
            c.V1 = c.V1 << 2;
            // S6 is the base of 4096 list-head words (the word at +100, plus 16). A1 is the packet
            // cursor, kept in a register and written back to +104 after the loop.
            c.V0 = m.ReadU32(c.S0 + 100u);
            c.T8 = c.T7 + c.V1;
            if (c.T7 == c.T8) {
                c.S6 = c.V0 + 16u;
            } else {
                c.S6 = c.V0 + 16u;
                c.A1 = m.ReadU32(c.S0 + 104u);
                while (true) {
                    c.V0 = m.ReadU32(c.S0 + 112u);
                    // Each index word holds 6-bit vertex numbers in bits 0-5, 6-11 and 12-17,
                    // scaled to 16-byte record offsets. For example, 3 | 5<<6 | 7<<12 = 28995
                    // yields offsets 48, 80 and 112. Six bits reach 64 records, exactly the 1024
                    // bytes from SP+32 to the saved registers.
                    c.A0 = m.ReadU32(c.T7);
                    c.T0 = c.A0 << 4;
                    c.T0 = c.T0 & 0x3F0u;
                    c.T0 = c.T0 + c.V0;
                    c.A3 = (uint)((int)c.A0 >> 2);
                    c.A3 = c.A3 & 0x3F0u;
                    c.A3 = c.A3 + c.V0;
                    c.A2 = (uint)((int)c.A0 >> 8);
                    c.A2 = c.A2 & 0x3F0u;
                    c.A2 = c.A2 + c.V0;
                    c.T2 = m.ReadU32(c.T0 + 4u);
                    c.T3 = m.ReadU32(c.A3 + 4u);
                    c.T4 = m.ReadU32(c.A2 + 4u);
                    // A face is dropped when all three vertices share any flag value from 1 to
                    // 0x1F; 0x20 alone never drops one.
                    c.V0 = c.T2 & c.T3;
                    c.V0 = c.V0 & c.T4;
                    c.V0 = c.V0 & 0x1Fu;
                    if (c.V0 == 0u) {
                        c.T6 = m.ReadU32(c.T0 + 8u);
                        c.S2 = m.ReadU32(c.A3 + 8u);
                        c.S3 = m.ReadU32(c.A2 + 8u);
                        c.T1 = c.T2 | c.T3;
                        c.T1 = c.T1 | c.T4;
                        c.T5 = m.ReadU32(c.S0 + 152u);
                        // V1 becomes the largest of the three +4 words by signed compare; the top
                        // half of that word is the register-11 halfword.
                        c.V0 = (uint)((int)c.T2 < (int)c.T3 ? 1u : 0u);
                        if (c.V0 == 0u) {
                            c.V1 = c.T2;
                        } else {
                            c.V1 = c.T2;
                            c.V1 = c.T3;
                        }
                        c.V0 = (uint)((int)c.V1 < (int)c.T4 ? 1u : 0u);
                        if (c.V0 != 0u) {
                            c.V1 = c.T4;
                        }
                        // A negative maximum is forced to zero, which maps to slot 0.
                        if ((int)c.V1 >= 0) {
                            c.V1 = (uint)((int)c.V1 >> 16);
                        } else {
                            c.V1 = (uint)((int)c.V1 >> 16);
                            c.V1 = 0u;
                            c.V1 = (uint)((int)c.V1 >> 16);
                        }
                        // Slot = (max << low five bits of the word at +152) >> 13, and anything at
                        // or above 4096 becomes byte offset 16380, the last slot. For max 1000 and
                        // shift 5, 32000 >> 13 = 3, so S1 = S6 + 12.
                        c.V1 = c.V1 << ((int)c.T5 & 31);
                        c.S1 = (uint)((int)c.V1 >> 13);
                        c.At = (uint)((int)c.S1 < 4096 ? 1u : 0u);
                        if (c.At != 0u) {
                            c.S1 = c.S1 << 2;
                        } else {
                            c.S1 = c.S1 << 2;
                            c.S1 = 16380u;
                        }
                        c.S1 = c.S1 + c.S6;
                        // A0 becomes 0x00FFFFFF when bit 31 of the index word is set and zero
                        // otherwise.
                        c.A0 = (uint)((int)c.A0 >> 31);
                        c.A0 = c.A0 >> 8;
                        c.T5 = 0xFFFFFFFFu;
                        c.V1 = 0x32000000u;
                        c.V0 = c.T1 & 0x3Fu;
                        // Any flag on any vertex, 0x20 included, sends the face to 0x8007BCD0
                        // instead of building the packet here.
                        if (c.V0 != 0u) {
                            // The cursor and loop bounds are parked at +104, +920 and +924 and
                            // reloaded after the call, so the next packet goes wherever the called
                            // routine left the cursor.
                            m.WriteU32(c.S0 + 104u, c.A1);
                            m.WriteU32(c.S0 + 920u, c.T7);
                            m.WriteU32(c.S0 + 924u, c.T8);
                            m.WriteU32(c.S0 + 156u, c.S1);
                            m.WriteU32(c.S0 + 160u, c.V1);
                            m.WriteU32(c.S0 + 180u, c.A0);
                            m.WriteU32(c.S0 + 196u, c.A0);
                            m.WriteU32(c.S0 + 212u, c.T5);
                            // Fills one 16-byte block per vertex from +168 with record data, the
                            // record addresses from +232, and the slot pointer at +156; A1 = 3
                            // gives the vertex count.
                            m.WriteU32(c.S0 + 176u, c.T6);
                            m.WriteU32(c.S0 + 192u, c.S2);
                            m.WriteU32(c.S0 + 208u, c.S3);
                            m.WriteWordLeft(c.S0 + 173u, c.T2);
                            m.WriteU8(c.S0 + 183u, (byte)c.T2);
                            m.WriteWordLeft(c.S0 + 189u, c.T3);
                            m.WriteU8(c.S0 + 199u, (byte)c.T3);
                            m.WriteWordLeft(c.S0 + 205u, c.T4);
                            m.WriteU8(c.S0 + 215u, (byte)c.T4);
                            c.V0 = m.ReadU32(c.T0);
                            c.V1 = m.ReadU32(c.A3);
                            c.A0 = m.ReadU32(c.A2);
                            m.WriteU32(c.S0 + 168u, c.V0);
                            m.WriteU32(c.S0 + 184u, c.V1);
                            m.WriteU32(c.S0 + 200u, c.A0);
                            m.WriteU32(c.S0 + 232u, c.T0);
                            m.WriteU32(c.S0 + 236u, c.A3);
                            m.WriteU32(c.S0 + 240u, c.A2);
                            c.V0 = (uint)(short)m.ReadU16(c.T0 + 12u);
                            c.V1 = (uint)(short)m.ReadU16(c.A3 + 12u);
                            m.WriteU16(c.S0 + 174u, (ushort)c.V0);
                            c.V0 = (uint)(short)m.ReadU16(c.A2 + 12u);
                            m.WriteU16(c.S0 + 190u, (ushort)c.V1);
                            m.WriteU16(c.S0 + 206u, (ushort)c.V0);
                            c.A0 = c.S0;
                            c.A1 = 3u;
                            c.RA = 0x80067D04u;
                            Call(c, m, 0x8007BCD0u);
                            c.A1 = m.ReadU32(c.S0 + 104u);
                            c.T7 = m.ReadU32(c.S0 + 920u);
                            c.T8 = m.ReadU32(c.S0 + 924u);
                        } else {
                            // The header's top byte, 6, matches the six words that follow: the
                            // 0x32 word ORed with A0, then each vertex's +8 word, each preceded by
                            // A0, A0 or 0xFFFFFFFF.
                            c.V0 = 0x06000000u;
                            c.V1 = c.V1 | c.A0;
                            m.WriteU32(c.A1, c.V0);
                            c.V0 = c.A1 << 8;
                            m.WriteU32(c.A1 + 4u, c.V1);
                            m.WriteU32(c.A1 + 12u, c.A0);
                            m.WriteU32(c.A1 + 20u, c.T5);
                            m.WriteU32(c.A1 + 8u, c.T6);
                            m.WriteU32(c.A1 + 16u, c.S2);
                            m.WriteU32(c.A1 + 24u, c.S3);
                            // Links the packet in at the head of slot S1's list through 24-bit
                            // links. The slot's low three bytes go into the packet's low three
                            // bytes, and the packet's low 24 address bits go into the slot; the
                            // top byte of both words is left as it was.
                            c.V1 = m.ReadWordLeft(c.V1, c.S1 + 2u);
                            m.WriteWordLeft(c.S1 + 2u, c.V0);
                            m.WriteWordLeft(c.A1 + 2u, c.V1);
                            c.A1 = c.A1 + 28u;
                        }
                        // Each surviving face also gets a two-word packet (header 0x01000000, word
                        // 0xE1000240) linked into the same slot, so it sits ahead of the face
                        // packet in that list.
                        c.V0 = 0x01000000u;
                        c.V1 = 0xE1000000u;
                        c.V1 = c.V1 | 0x240u;
                        m.WriteU32(c.A1, c.V0);
                        c.V0 = c.A1 << 8;
                        m.WriteU32(c.A1 + 4u, c.V1);
                        c.V1 = m.ReadWordLeft(c.V1, c.S1 + 2u);
                        m.WriteWordLeft(c.S1 + 2u, c.V0);
                        m.WriteWordLeft(c.A1 + 2u, c.V1);
                        c.A1 = c.A1 + 8u;
                    }
                    c.T7 = c.T7 + 4u;
                    if (c.T7 == c.T8) break;
                    Poll(c, m);
                }
                m.WriteU32(c.S0 + 104u, c.A1);
            }
            // Four-index faces follow the three-index ones, and T7 already points past those, even
            // when that loop was skipped.
            c.V0 = (uint)m.ReadU16(c.S4 + 4u);
            c.V0 = c.V0 << 2;
            c.T8 = c.T7 + c.V0;
            if (c.T7 != c.T8) {
                c.A2 = m.ReadU32(c.S0 + 104u);
                while (true) {
                    c.V0 = m.ReadU32(c.S0 + 112u);
                    // Same field layout as before, with a fourth vertex number in bits 18-23.
                    c.A0 = m.ReadU32(c.T7);
                    c.T2 = c.A0 << 4;
                    c.T2 = c.T2 & 0x3F0u;
                    c.T2 = c.T2 + c.V0;
                    c.T1 = (uint)((int)c.A0 >> 2);
                    c.T1 = c.T1 & 0x3F0u;
                    c.T1 = c.T1 + c.V0;
                    c.T0 = (uint)((int)c.A0 >> 8);
                    c.T0 = c.T0 & 0x3F0u;
                    c.T0 = c.T0 + c.V0;
                    c.A3 = (uint)((int)c.A0 >> 14);
                    c.A3 = c.A3 & 0x3F0u;
                    c.A3 = c.A3 + c.V0;
                    c.T3 = m.ReadU32(c.T2 + 4u);
                    c.T4 = m.ReadU32(c.T1 + 4u);
                    c.T5 = m.ReadU32(c.T0 + 4u);
                    c.T6 = m.ReadU32(c.A3 + 4u);
                    c.V1 = c.T3 & c.T4;
                    c.V0 = c.T5 & c.T6;
                    c.V0 = c.V1 & c.V0;
                    c.V0 = c.V0 & 0x1Fu;
                    if (c.V0 == 0u) {
                        c.S2 = m.ReadU32(c.T2 + 8u);
                        c.S3 = m.ReadU32(c.T1 + 8u);
                        c.S5 = m.ReadU32(c.T0 + 8u);
                        c.S4 = m.ReadU32(c.A3 + 8u);
                        c.V0 = c.T3 | c.T4;
                        c.V1 = c.T5 | c.T6;
                        c.T9 = c.V0 | c.V1;
                        c.A1 = m.ReadU32(c.S0 + 152u);
                        // Takes a running signed maximum over the four +4 words, compared against
                        // T5 and then T6.
                        c.V0 = (uint)((int)c.T3 < (int)c.T4 ? 1u : 0u);
                        if (c.V0 == 0u) {
                            c.V1 = c.T3;
                        } else {
                            c.V1 = c.T3;
                            c.V1 = c.T4;
                        }
                        c.V0 = (uint)((int)c.V1 < (int)c.T5 ? 1u : 0u);
                        if (c.V0 == 0u) {
                            c.V0 = (uint)((int)c.V1 < (int)c.T6 ? 1u : 0u);
                        } else {
                            c.V0 = (uint)((int)c.V1 < (int)c.T6 ? 1u : 0u);
                            c.V1 = c.T5;
                            c.V0 = (uint)((int)c.V1 < (int)c.T6 ? 1u : 0u);
                        }
                        if (c.V0 != 0u) {
                            c.V1 = c.T6;
                        }
                        if ((int)c.V1 >= 0) {
                            c.V1 = (uint)((int)c.V1 >> 16);
                        } else {
                            c.V1 = (uint)((int)c.V1 >> 16);
                            c.V1 = 0u;
                            c.V1 = (uint)((int)c.V1 >> 16);
                        }
                        c.V1 = c.V1 << ((int)c.A1 & 31);
                        c.S1 = (uint)((int)c.V1 >> 13);
                        c.At = (uint)((int)c.S1 < 4096 ? 1u : 0u);
                        if (c.At != 0u) {
                            c.S1 = c.S1 << 2;
                        } else {
                            c.S1 = c.S1 << 2;
                            c.S1 = 16380u;
                        }
                        c.S1 = c.S1 + c.S6;
                        c.A0 = (uint)((int)c.A0 >> 31);
                        c.A0 = c.A0 >> 8;
                        c.A1 = 0xFFFFFFFFu;
                        // Header 8 matches the eight words that follow; vertex +8 words go in the
                        // order first, second, fourth, third, with 0xFFFFFFFF before the last two.
                        c.V1 = 0x3A000000u;
                        c.V0 = c.T9 & 0x3Fu;
                        if (c.V0 != 0u) {
                            m.WriteU32(c.S0 + 104u, c.A2);
                            m.WriteU32(c.S0 + 920u, c.T7);
                            m.WriteU32(c.S0 + 924u, c.T8);
                            m.WriteU32(c.S0 + 156u, c.S1);
                            m.WriteU32(c.S0 + 176u, c.S2);
                            m.WriteU32(c.S0 + 192u, c.S3);
                            m.WriteU32(c.S0 + 208u, c.S5);
                            m.WriteU32(c.S0 + 224u, c.S4);
                            m.WriteU32(c.S0 + 160u, c.V1);
                            m.WriteU32(c.S0 + 180u, c.A0);
                            m.WriteU32(c.S0 + 196u, c.A0);
                            m.WriteU32(c.S0 + 212u, c.A1);
                            m.WriteU32(c.S0 + 228u, c.A1);
                            m.WriteWordLeft(c.S0 + 173u, c.T3);
                            m.WriteU8(c.S0 + 183u, (byte)c.T3);
                            m.WriteWordLeft(c.S0 + 189u, c.T4);
                            m.WriteU8(c.S0 + 199u, (byte)c.T4);
                            m.WriteWordLeft(c.S0 + 205u, c.T5);
                            m.WriteU8(c.S0 + 215u, (byte)c.T5);
                            m.WriteWordLeft(c.S0 + 221u, c.T6);
                            m.WriteU8(c.S0 + 231u, (byte)c.T6);
                            c.V0 = m.ReadU32(c.T2);
                            c.V1 = m.ReadU32(c.T1);
                            c.A0 = m.ReadU32(c.T0);
                            c.A1 = m.ReadU32(c.A3);
                            m.WriteU32(c.S0 + 168u, c.V0);
                            m.WriteU32(c.S0 + 184u, c.V1);
                            m.WriteU32(c.S0 + 200u, c.A0);
                            m.WriteU32(c.S0 + 216u, c.A1);
                            m.WriteU32(c.S0 + 232u, c.T2);
                            m.WriteU32(c.S0 + 236u, c.T1);
                            m.WriteU32(c.S0 + 240u, c.T0);
                            m.WriteU32(c.S0 + 244u, c.A3);
                            c.V0 = (uint)(short)m.ReadU16(c.T2 + 12u);
                            c.V1 = (uint)(short)m.ReadU16(c.T1 + 12u);
                            m.WriteU16(c.S0 + 174u, (ushort)c.V0);
                            c.A0 = (uint)(short)m.ReadU16(c.T0 + 12u);
                            m.WriteU16(c.S0 + 190u, (ushort)c.V1);
                            c.V0 = (uint)(short)m.ReadU16(c.A3 + 12u);
                            m.WriteU16(c.S0 + 206u, (ushort)c.A0);
                            m.WriteU16(c.S0 + 222u, (ushort)c.V0);
                            c.A0 = c.S0;
                            // Four vertex blocks (through +216 and +244) are filled for this call,
                            // and A1 = 4 gives the count.
                            c.A1 = 4u;
                            c.RA = 0x80067F50u;
                            Call(c, m, 0x8007BCD0u);
                            c.A2 = m.ReadU32(c.S0 + 104u);
                            c.T7 = m.ReadU32(c.S0 + 920u);
                            c.T8 = m.ReadU32(c.S0 + 924u);
                        } else {
                            c.V0 = 0x08000000u;
                            c.V1 = c.V1 | c.A0;
                            m.WriteU32(c.A2, c.V0);
                            c.V0 = c.A2 << 8;
                            m.WriteU32(c.A2 + 4u, c.V1);
                            m.WriteU32(c.A2 + 8u, c.S2);
                            m.WriteU32(c.A2 + 12u, c.A0);
                            m.WriteU32(c.A2 + 16u, c.S3);
                            m.WriteU32(c.A2 + 20u, c.A1);
                            m.WriteU32(c.A2 + 24u, c.S4);
                            m.WriteU32(c.A2 + 28u, c.A1);
                            m.WriteU32(c.A2 + 32u, c.S5);
                            c.V1 = m.ReadWordLeft(c.V1, c.S1 + 2u);
                            m.WriteWordLeft(c.S1 + 2u, c.V0);
                            m.WriteWordLeft(c.A2 + 2u, c.V1);
                            c.A2 = c.A2 + 36u;
                        }
                        c.V0 = 0x01000000u;
                        c.V1 = 0xE1000000u;
                        c.V1 = c.V1 | 0x240u;
                        m.WriteU32(c.A2, c.V0);
                        c.V0 = c.A2 << 8;
                        m.WriteU32(c.A2 + 4u, c.V1);
                        c.V1 = m.ReadWordLeft(c.V1, c.S1 + 2u);
                        m.WriteWordLeft(c.S1 + 2u, c.V0);
                        m.WriteWordLeft(c.A2 + 2u, c.V1);
                        c.A2 = c.A2 + 8u;
                    }
                    c.T7 = c.T7 + 4u;
                    if (c.T7 == c.T8) break;
                    Poll(c, m);
                }
                // The cursor is written back so later packets continue after this mesh's last one.
                m.WriteU32(c.S0 + 104u, c.A2);
            }
        }
        c.RA = m.ReadU32(c.SP + 1084);
        c.S6 = m.ReadU32(c.SP + 1080);
        c.S5 = m.ReadU32(c.SP + 1076);
        // S4 was reused for a vertex word in the four-index loop, so its entry value must come
        // back from the stack.
        c.S4 = m.ReadU32(c.SP + 1072);
        c.S3 = m.ReadU32(c.SP + 1068);
        c.S2 = m.ReadU32(c.SP + 1064);
        c.S1 = m.ReadU32(c.SP + 1060);
        c.S0 = m.ReadU32(c.SP + 1056);
        c.SP = c.SP + 1088;
    }
}
