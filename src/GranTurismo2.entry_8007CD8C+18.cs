/*
 * Runs a set of routines that work on a few fixed blocks in memory through a shared CpuContext
 * register file and IMemory. Arguments travel in A0–A3 and results in V0, and other routines are
 * reached by address through Dispatcher.Call after RA is set. The block at 2149515264+1296 is
 * shared by entry_8007CD8C, gt2_main_task034, gt2_main_task030 and gt2_main_task20010: task034
 * arms a countdown at +16 that task030 decrements and reloads, and the word at +128 feeds routine
 * 2147993412 on both paths. The block at 2149515264+1664 holds counters that
 * gt2_sysinit_task00_dma_vsync0 increments and gt2_main_task07200 waits on, plus a mode word at
 * +16 that task07201 writes and funcB0 and funcB1 read. The replay pair indexes 612-byte entries,
 * and the remaining helpers splice list nodes or pack bytes into buffers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Takes over mid-routine: S1 must point at the work block, S2 and S4 hold inputs, and SP
        /// must already point at a 40-byte frame with S0–S4 at SP+16..SP+32 and RA at SP+36, which
        /// is popped on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007CD8C(CpuContext c, IMemory m)
        {
            // Sets the block state before the check call: bytes +355 and +353 are cleared and +362
            // is set to 1, and gt2_main_task034 later reads +355 and +362 to choose its path.
            c.V0 = 1u;
            m.WriteU8(c.S1 + 355u, (byte)(0u));
            m.WriteU8(c.S1 + 362u, (byte)(c.V0));
            m.WriteU8(c.S1 + 353u, (byte)(0u));
            // gt2_main_task034 makes the same call to 2147994136 and treats a nonzero V0 as a
            // stop, so here only a zero result goes on to record S2.
            c.A0 = c.S1;
            c.RA = 2147995060u;
            Dispatcher.Call(c, m, 2147994136u);
            if (c.V0 == 0u)
            {
// Bit 32 of S4 decides whether S2 is only recorded at +128 or also handed to routine 2147993412 at
// once; gt2_main_task030 passes the same +128 word to that routine when its countdown reaches
// zero.
c.V0 = c.S4 & 32u;
                if (c.V0 != 0u)
                {
m.WriteU32(c.S1 + 128u, c.S2);
                }
                else
                {
m.WriteU32(c.S1 + 128u, c.S2);
                    c.A0 = c.S1;
                    c.A1 = c.S2;
                    c.RA = 2147995092u;
                    Dispatcher.Call(c, m, 2147993412u);
                }
            }
            // Every path, including a nonzero check result, restores the registers and pops the
            // frame.
            c.RA = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP += 40u;return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task034(CpuContext c, IMemory m)
        {
            // A0 is a mode whose low byte is tested against 5 and 1, and A1 points to two words
            // copied to +140 and +144; both move into S1 and S2 so they survive the calls below.
            c.A2 = c.A1;
            c.A1 = c.A0;
            c.A0 = 2149515264u;
            c.A0 += 1296u;
            // Opens a 48-byte frame; SP+16 up to the saved registers at SP+32 serves as a scratch
            // buffer that routine 2148048664 fills and the +76 callback receives.
            c.SP -= 48u;
            m.WriteU32(c.SP + 32u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 40u, c.S2);
            c.S2 = c.A2;
            m.WriteU32(c.SP + 36u, c.S1);
            c.S1 = c.A1;
            m.WriteU32(c.SP + 44u, c.RA);
            c.A0 = m.ReadU32(c.S2 + 0u);
            c.V0 = m.ReadU32(c.S2 + 4u);
            c.V1 = c.S1 & 255u;
            m.WriteU32(c.S0 + 144u, c.V0);
            c.V0 = 5u;
            bool done = false;
            // Mode 5 with bit 16 of the first word set is handed entirely to routine 2147994200
            // and skips the rest; every other combination stores the word at +140 and continues.
            if (c.V1 != c.V0)
            {
m.WriteU32(c.S0 + 140u, c.A0);
            }
            else
            {
m.WriteU32(c.S0 + 140u, c.A0);
                c.V0 = c.A0 & 16u;
                if (c.V0 != 0u)
                {
                    c.A0 = c.S0;
                    c.RA = 2147995220u;
                    Dispatcher.Call(c, m, 2147994200u);
                    done = true;
                }
            }
            if (!done)
            {
                // A nonzero result from 2147994136 ends the call; only a zero result lets mode 1
                // run the transfer below, and other modes do nothing more.
                c.A0 = c.S0;
                c.RA = 2147995236u;
                Dispatcher.Call(c, m, 2147994136u);
                if (c.V0 != 0u)
                {
c.V1 = c.S1 & 255u;
                }
                else
                {
c.V1 = c.S1 & 255u;
                    c.V0 = 1u;
                    if (c.V1 == c.V0)
                    {
c.V0 = (uint)m.ReadU8(c.S0 + 355u);
                        // S1 now holds the function address at +76; it is called later only while
                        // nonzero.
                        c.S1 = m.ReadU32(c.S0 + 76u);
                        bool proceed = true;
                        // When byte +355 equals 1 the data comes from the caller's record instead
                        // of 2148048664: bit 128 of byte S2+4 skips everything, otherwise A0
                        // points at S2+3 and the callback is disabled by zeroing S1.
                        if (c.V0 == c.V1)
                        {
c.A0 = c.SP + 16u;
                            c.V0 = (uint)m.ReadU8(c.S2 + 4u);
                            c.V0 = c.V0 & 128u;
                            if (c.V0 != 0u)
                            {
c.S1 = 0u;
                                proceed = false;
                            }
                            else
                            {
                                c.S1 = 0u;
                                c.A0 = c.S2 + 3u;
                            }
                        }
                        else
                        {
// Otherwise 2148048664 fills the scratch buffer at SP+16 with count argument 3, and that buffer
// becomes the argument for 2147992428.
c.A0 = c.SP + 16u;
                            c.A1 = 3u;
                            c.RA = 2147995280u;
                            Dispatcher.Call(c, m, 2148048664u);
                            c.A0 = c.SP + 16u;
                        }
                        if (proceed)
                        {
                            // A nonzero byte +362, which entry_8007CD8C sets to 1, skips the whole
                            // block below.
                            c.V0 = (uint)m.ReadU8(c.S0 + 362u);
                            if (c.V0 != 0u)
                            {
c.V0 = 8u;
                            }
                            else
                            {
// Arms the countdown at +16 with 8; gt2_main_task030 decrements it once per call and reloads it at
// zero.
c.V0 = 8u;
                                m.WriteU16(c.S0 + 16u, (ushort)(c.V0));
                                c.RA = 2147995336u;
                                Dispatcher.Call(c, m, 2147992428u);
                                // A1 starts at 0 so that without a callback the comparison branch
                                // runs; with a callback its V0 decides instead.
                                c.A1 = 0u;
                                if (c.S1 == 0u)
                                {
m.WriteU32(c.S0 + 96u, c.V0);
                                }
                                else
                                {
// The callback gets the value 2147992428 returned (also kept at +96) and the scratch buffer.
m.WriteU32(c.S0 + 96u, c.V0);
                                    c.A0 = c.V0;
                                    c.A1 = c.SP + 16u;
                                    c.RA = 2147995360u;
                                    Dispatcher.Call(c, m, c.S1);
                                    c.A1 = c.V0;
                                }
                                // A nonzero callback result goes to routine 2147993128; otherwise
                                // +96 is compared unsigned with +72 and 2147994088 is called with
                                // the word at +124 only when +96 >= +72. For example, +96 = 10 and
                                // +72 = 10 gives V0 = 0, so the call happens.
                                if (c.A1 != 0u)
                                {
                                    c.A0 = c.S0;
                                    c.RA = 2147995380u;
                                    Dispatcher.Call(c, m, 2147993128u);
                                }
                                else
                                {
c.V0 = m.ReadU32(c.S0 + 96u);
                                    c.V1 = m.ReadU32(c.S0 + 72u);
                                    c.V0 = (c.V0 < c.V1) ? 1u : 0u;
                                    if (c.V0 == 0u)
                                    {
c.A1 = m.ReadU32(c.S0 + 124u);
                                        c.A0 = c.S0;
                                        c.RA = 2147995424u;
                                        Dispatcher.Call(c, m, 2147994088u);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // All paths converge here to restore S0–S2 and RA and drop the 48-byte frame.
            c.RA = m.ReadU32(c.SP + 44u);
            c.S2 = m.ReadU32(c.SP + 40u);
            c.S1 = m.ReadU32(c.SP + 36u);
            c.S0 = m.ReadU32(c.SP + 32u);
            c.SP += 48u;return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task030(CpuContext c, IMemory m)
        {
            // Uses the same block as gt2_main_task034: it moves a 16-bit level at +30 by a signed
            // step at +18, then runs the countdown at +16.
            c.A0 = 2149515264u;
            c.A0 += 1296u;
            c.SP -= 32u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 24u, c.RA);
            m.WriteU32(c.SP + 16u, c.S0);
            // The step is sign-extended so negative steps lower the level; the level itself is
            // read unsigned.
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 18u);
            c.V1 = (uint)m.ReadU16(c.S1 + 30u);
            // A zero step leaves the level alone and skips the update call.
            if (c.V0 == 0u)
            {
c.V1 += c.V0;
            }
            else
            {
c.V1 += c.V0;
                // Clamps the sum: below zero becomes 0 and above 32767 becomes 32768. For example,
                // level 32000 with step 1000 gives 33000, which is replaced by 32768.
                if (((int)c.V1) >= 0)
                {
c.V0 = 32767u;
                }
                else
                {
c.V0 = 32767u;
                    c.V1 = 0u;
                }
                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                if (c.V0 == 0u)
                {
c.V0 = c.V1 & 32767u;
                }
                else
                {
c.V0 = c.V1 & 32767u;
                    c.V1 = 32768u;
                    c.V0 = c.V1 & 32767u;
                }
                // The low 15 bits are zero only at 0 or 32768, the two clamp ends, and then the
                // step at +18 is cleared so the level stays there.
                if (c.V0 != 0u)
                {
m.WriteU16(c.S1 + 30u, (ushort)(c.V1));
                }
                else
                {
m.WriteU16(c.S1 + 30u, (ushort)(c.V1));
                    m.WriteU16(c.S1 + 18u, (ushort)(0u));
                }
                // After any nonzero step, routine 2147993228 is called with the block.
                c.A0 = c.S1;
                c.RA = 2147995544u;
                Dispatcher.Call(c, m, 2147993228u);
            }
            // The countdown is read signed, and a nonzero value is simply decremented (3 is stored
            // as 2).
            c.S0 = (uint)(short)m.ReadU16(c.S1 + 16u);
            c.A1 = m.ReadU32(c.S1 + 128u);
            if (c.S0 != 0u)
            {
c.V0 = c.S0 - 1u;
            }
            else
            {
c.V0 = c.S0 - 1u;
                // At zero it reloads: S0 = 8 so 7 is stored, and a nonzero word at +128 is first
                // passed to routine 2147993412, as entry_8007CD8C does.
                if (c.A1 == 0u)
                {
c.S0 = 8u;
                }
                else
                {
c.S0 = 8u;
                    c.A0 = c.S1;
                    c.RA = 2147995576u;
                    Dispatcher.Call(c, m, 2147993412u);
                }
                c.V0 = c.S0 - 1u;
            }
            m.WriteU16(c.S1 + 16u, (ushort)(c.V0));
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP += 32u;return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdGetSector_thunk(CpuContext c, IMemory m)
        {
            // Services pending interrupts, then passes the current registers unchanged to routine
            // 2148048664, the routine gt2_main_task034 uses to fill its scratch buffer.
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148048664u);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task20010(CpuContext c, IMemory m)
        {
            // Fills fields of the block at 2149515264+1296 without calling anything: A0 goes to
            // +48, A1 as start to +36, A2 as byte length to +52, and A3 becomes a flag at +32
            // where any nonzero value (unsigned compare) gives 1.
            c.A3 = (0u < c.A3) ? 1u : 0u;
            c.V1 = 2149515264u;
            c.V1 += 1296u;
            c.V0 = 128u;
            m.WriteU8(c.V1 + 33u, (byte)(c.V0));
            // The end at +40 is the start plus the length rounded up to 2048-byte units. For
            // example, A1 = 100 and A2 = 5000 give (5000 + 2047) >> 11 = 3, so +40 = 103; a length
            // of 0 adds nothing.
            c.V0 = c.A2 + 2047u;
            c.V0 = c.V0 >> 11;
            m.WriteU32(c.V1 + 36u, c.A1);
            c.A1 += c.V0;
            m.WriteU8(c.V1 + 32u, (byte)(c.A3));
            // +44 receives the fixed address 2148007936+9588, and the halfword at +56 is reset to
            // 0.
            c.V0 = 2148007936u;
            m.WriteU32(c.V1 + 40u, c.A1);
            c.V0 += 9588u;
            m.WriteU32(c.V1 + 44u, c.V0);
            m.WriteU32(c.V1 + 48u, c.A0);
            m.WriteU16(c.V1 + 56u, (ushort)(0u));
            m.WriteU32(c.V1 + 52u, c.A2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func16_14181(CpuContext c, IMemory m)
        {
            // Splices a node taken from the free pointer at 2149384192-27668 in front of the
            // three-byte link at A0: the left-word load at A0+2 and store at V0+2 copy the old
            // link into the node, and the store of V0 << 8 at A0+2 points A0 at the node.
            c.A2 = m.ReadWordLeft(c.A2, c.A0 + 2u);
            c.A3 = 2149384192u;
            c.V0 = m.ReadU32(c.A3 - 27668u);
            // Byte +3 of the node is set to 3, and A1 XOR 1610612736 goes into the word at +4.
            c.V1 = 3u;
            m.WriteU8(c.V0 + 3u, (byte)(c.V1));
            m.WriteWordLeft(c.V0 + 2u, c.A2);
            c.V1 = c.V0 << 8;
            m.WriteWordLeft(c.A0 + 2u, c.V1);
            c.V1 = 1610612736u;
            c.A1 = c.A1 ^ c.V1;
            // The free pointer moves past the 16-byte node, and V0 returns node+8, the first word
            // after the two written ones.
            c.V1 = c.V0 + 16u;
            m.WriteU32(c.V0 + 4u, c.A1);
            c.V0 += 8u;
            m.WriteU32(c.A3 - 27668u, c.V1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcaderace_funcC0(CpuContext c, IMemory m)
        {
            // Same splice as gt2_main_race_func16_14181 but with a 24-byte node: byte +3 becomes
            // 5, +4 gets A1 XOR 671088640, the shared pointer advances by 24, and V0 returns
            // node+4.
            c.A2 = m.ReadWordLeft(c.A2, c.A0 + 2u);
            c.A3 = 2149384192u;
            c.V0 = m.ReadU32(c.A3 - 27668u);
            c.V1 = 5u;
            m.WriteU8(c.V0 + 3u, (byte)(c.V1));
            m.WriteWordLeft(c.V0 + 2u, c.A2);
            c.V1 = c.V0 << 8;
            m.WriteWordLeft(c.A0 + 2u, c.V1);
            c.V1 = 671088640u;
            c.A1 = c.A1 ^ c.V1;
            c.V1 = c.V0 + 24u;
            m.WriteU32(c.V0 + 4u, c.A1);
            c.V0 += 4u;
            m.WriteU32(c.A3 - 27668u, c.V1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_sysinit_task00_dma_vsync(CpuContext c, IMemory m)
        {
            // Prepares the block at 2149515264+1664 that the vsync routines update: it calls
            // 2148060720 with the block, 0 and 40 (the same argument pattern gt2_main_func001 uses
            // on its buffer), then zeroes the word at +8.
            c.A0 = 2149515264u;
            c.A0 += 1664u;
            c.SP -= 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A1 = 0u;
            m.WriteU32(c.SP + 20u, c.RA);
            c.A2 = 40u;
            c.RA = 2147995840u;
            Dispatcher.Call(c, m, 2148060720u);
            // S0 keeps the block address because the call above reuses A0; two setup calls follow,
            // one with 2 and 2148007936-11564, the other with 2148007936-11628.
            c.A0 = 2u;
            c.A1 = 2148007936u;
            c.A1 -= 11564u;
            m.WriteU32(c.S0 + 8u, 0u);
            c.RA = 2147995860u;
            Dispatcher.Call(c, m, 2148056280u);
            c.A0 = 2148007936u;
            c.A0 -= 11628u;
            c.RA = 2147995872u;
            Dispatcher.Call(c, m, 2148056328u);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP += 24u;return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task07201(CpuContext c, IMemory m)
        {
            // Records mode A0 at +16, where gt2_main_sharedovr_funcB0 and funcB1 read it, and
            // writes it with 134217728 ORed in to the fixed word at (528482304 | 6160) + 4.
            c.A1 = c.A0;
            c.A0 = 2149515264u;
            c.A0 += 1664u;
            c.V1 = 528482304u;
            c.V1 |= 6160u;
            c.V0 = 134217728u;
            c.V0 = c.A1 | c.V0;
            m.WriteU32(c.V1 + 4u, c.V0);
            m.WriteU32(c.A0 + 16u, c.A1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_sharedovr_funcB0(CpuContext c, IMemory m)
        {
            // Packs the two arguments, scaled by tables chosen by the mode at +16, with 100663296
            // into the same fixed word task07201 writes.
            c.A2 = c.A1;
            c.A1 = c.A0;
            c.A0 = 2149515264u;
            c.A0 += 1664u;
            // Mode bit 64 selects index 4; otherwise the low two mode bits pick index 0–3, and
            // that index reads one byte from each table at 2148073472+1312 and +1320.
            c.V1 = m.ReadU32(c.A0 + 16u);
            c.V0 = c.V1 & 64u;
            if (c.V0 != 0u)
            {
c.A0 = 4u;
            }
            else
            {
c.A0 = 4u;
                c.A0 = c.V1 & 3u;
            }
            c.V1 = 2148073472u;
            c.V1 += 1312u;
            c.V1 = c.A0 + c.V1;
            c.V0 = 2148073472u;
            c.V0 += 1320u;
            c.V0 = c.A0 + c.V0;
            c.V0 = (uint)m.ReadU8(c.V0);
            c.A0 = (uint)m.ReadU8(c.V1);
            // The low part is (first argument + second-table byte) times the first-table byte, a
            // signed product of which only the low 32 bits are kept.
            c.A1 += c.V0;
            long product_a = (long)((int)c.A1) * (long)((int)c.A0);
            c.LO = (uint)(product_a);
            c.HI = (uint)(product_a >> 32);
            // The second argument is rounded up to a multiple of 4 and scaled the same way before
            // the low part is added. For example, with 5 and a table byte of 2 and low part 10, it
            // becomes 8 * 2 + 10 = 26, shifted left 12.
            c.V1 = c.A2 + 3u;
            c.A1 = c.LO;
            c.V0 = 4294967292u;
            c.A2 = c.V1 & c.V0;
            long product_b = (long)((int)c.A2) * (long)((int)c.A0);
            c.LO = (uint)(product_b);
            c.HI = (uint)(product_b >> 32);
            c.V0 = 100663296u;
            c.A0 = 528482304u;
            c.A0 |= 6160u;
            c.V0 = c.A1 | c.V0;
            c.A2 = c.LO;
            c.A2 += c.A1;
            c.V1 = c.A2 << 12;
            c.V1 = c.V1 | c.V0;
            m.WriteU32(c.A0 + 4u, c.V1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_sharedovr_funcB1(CpuContext c, IMemory m)
        {
            // Mode bit 4 halves both arguments with arithmetic shifts (so -3 becomes -2), and mode
            // bit 8 adds 37 instead of 16 to the first.
            c.A2 = c.A1;
            c.A1 = c.A0;
            c.A0 = 2149515264u;
            c.A0 += 1664u;
            c.V0 = m.ReadU32(c.A0 + 16u);
            c.V1 = c.V0 & 4u;
            if (c.V1 == 0u)
            {
c.V0 = c.V0 & 8u;
            }
            else
            {
c.V0 = c.V0 & 8u;
                c.A1 = (uint)(((int)c.A1) >> 1);
                c.A2 = (uint)(((int)c.A2) >> 1);
            }
            if (c.V0 == 0u)
            {
c.A1 += 16u;
            }
            else
            {
c.A1 += 16u;
                c.A1 += 21u;
            }
            // The second value becomes second + first, then is shifted left 10 and ORed with the
            // first and 117440512. For example, 100 and 50 with no mode bits give 116 and 166,
            // packed as 166 << 10 | 116 | 117440512.
            c.A2 += c.A1;
            c.A0 = 528482304u;
            c.A0 |= 6160u;
            c.V1 = c.A2 << 10;
            c.V0 = 117440512u;
            c.V0 = c.A1 | c.V0;
            c.V1 = c.V1 | c.V0;
            m.WriteU32(c.A0 + 4u, c.V1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_sharedovr_funcC2(CpuContext c, IMemory m)
        {
            // Loops until bit 31 of the word at 528482304 | 6164 differs from bit 31 of the
            // snapshot at +32 taken by gt2_main_task07200, polling interrupts between reads; an
            // unchanging bit keeps it looping.
            c.A0 = 2149515264u;
            c.A0 += 1664u;
            c.A2 = 528482304u;
            c.A2 |= 6164u;
            c.V1 = m.ReadU32(c.A0 + 32u);
            c.A1 = 2147483648u;
            while (true)
            {
                c.V0 = m.ReadU32(c.A2);
                c.V0 = c.V1 ^ c.V0;
                c.V0 = c.V0 & c.A1;
                if (c.V0 != 0u)
                {
                    break;
                }
                c.V0 = c.V1 & c.A1;
                Irq.Poll(c, m);
            }
            // Afterwards it clears the wait counter at +4 and returns V0 = 1 when the snapshot's
            // bit 31 was 0, else 0.
            c.V0 = c.V1 & c.A1;
            m.WriteU32(c.A0 + 4u, 0u);
            c.V0 = (c.V0 < 1u) ? 1u : 0u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task07200(CpuContext c, IMemory m)
        {
            // Waits for A0 increments of the counter at +4, which gt2_sysinit_task00_dma_vsync0
            // raises; a negative A0 first clears the counter and waits for one, and 0 returns at
            // once.
            c.A1 = c.A0;
            c.A0 = 2149515264u;
            c.A0 += 1664u;
            if (((int)c.A1) < 0)
            {
m.WriteU32(c.A0 + 4u, 0u);
                c.A1 = 1u;
            }
            if (((int)c.A1) <= 0)
            {
c.V0 = 528482304u;
            }
            else
            {
c.V0 = 528482304u;
                // Before waiting it snapshots the word gt2_main_sharedovr_funcC2 polls into +32.
                c.V0 |= 6160u;
                c.V0 = m.ReadU32(c.V0 + 4u);
                m.WriteU32(c.A0 + 32u, c.V0);
                while (true)
                {
                    // The signed compare exits once the counter reaches A1, and Irq.Poll lets the
                    // handler run each turn. For example, A0 = 2 from a counter of 0 waits for two
                    // increments, then resets the counter to 0.
                    c.V0 = m.ReadU32(c.A0 + 4u);
                    c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    Irq.Poll(c, m);
                }
                m.WriteU32(c.A0 + 4u, 0u);
            }
            // V0 returns the running total at +0, which this routine never resets.
            c.V0 = m.ReadU32(c.A0 + 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_sysinit_task00_dma_vsync0(CpuContext c, IMemory m)
        {
            c.A0 = 2149515264u;
            c.A0 += 1664u;
            c.SP -= 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            // Raises both the total at +0 and the wait counter at +4, then calls routine
            // 2148020532 with the address of the +8 field, which gt2_sysinit_task00_dma_vsync
            // zeroes.
            c.V0 = m.ReadU32(c.A0 + 0u);
            c.V1 = m.ReadU32(c.A0 + 4u);
            c.V0 += 1u;
            c.V1 += 1u;
            m.WriteU32(c.A0 + 0u, c.V0);
            m.WriteU32(c.A0 + 4u, c.V1);
            c.A0 += 8u;
            c.RA = 2147996356u;
            Dispatcher.Call(c, m, 2148020532u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP += 24u;return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_sysinit_task00_dma_vsync1(CpuContext c, IMemory m)
        {
            c.A0 = 2149515264u;
            c.A0 += 1664u;
            c.SP -= 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            m.WriteU32(c.SP + 20u, c.RA);
            c.S0 = c.A0;
            c.RA = 2147996400u;
            // The results of routines 2148015784 and 2148015824 are kept at +24 and +28.
            Dispatcher.Call(c, m, 2148015784u);
            m.WriteU32(c.S0 + 24u, c.V0);
            c.RA = 2147996408u;
            Dispatcher.Call(c, m, 2148015824u);
            m.WriteU32(c.S0 + 28u, c.V0);
            // Clears byte +37 and increments the count at +20; a nonzero word at +12 is then
            // called as a function address, after the count is written.
            c.V0 = m.ReadU32(c.S0 + 20u);
            c.V1 = m.ReadU32(c.S0 + 12u);
            m.WriteU8(c.S0 + 37u, (byte)(0u));
            c.V0 += 1u;
            if (c.V1 == 0u)
            {
m.WriteU32(c.S0 + 20u, c.V0);
            }
            else
            {
m.WriteU32(c.S0 + 20u, c.V0);
                c.RA = 2147996444u;
                Dispatcher.Call(c, m, c.V1);
            }
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP += 24u;return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_func001(CpuContext c, IMemory m)
        {
            // S0 keeps the buffer address across the call to 2148060720 with (A0, 0, 128);
            // afterwards a header is written: halfword 17235 at 0, byte 17 at 2 and byte 1 at 3.
            c.SP -= 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A1 = 0u;
            m.WriteU32(c.SP + 20u, c.RA);
            c.A2 = 128u;
            c.RA = 2147996488u;
            Dispatcher.Call(c, m, 2148060720u);
            c.V0 = 17235u;
            m.WriteU16(c.S0 + 0u, (ushort)(c.V0));
            c.V0 = 1u;
            m.WriteU8(c.S0 + 3u, (byte)(c.V0));
            c.V0 = 17u;
            m.WriteU8(c.S0 + 2u, (byte)(c.V0));
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP += 24u;return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_func02(CpuContext c, IMemory m)
        {
            // The destination starts 4 bytes into A0, and that address, 0 and 64 are passed to
            // 2148060720 before the loop.
            c.SP -= 32u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A1;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0 + 4u;
            c.A0 = c.S0;
            c.A1 = 0u;
            m.WriteU32(c.SP + 24u, c.RA);
            c.A2 = 64u;
            c.RA = 2147996568u;
            Dispatcher.Call(c, m, 2148060720u);
            // Reads the source two bytes at a time until a pair whose first byte is 0, keeps 7
            // bits of each and joins them into one code for routine 2148030552. For example, bytes
            // 130 and 66 give (2 << 8) | 66 = 578.
            while (true)
            {
                c.V1 = (uint)m.ReadU8(c.S1 + 1u);
                c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 0u);
                c.A0 = (uint)m.ReadU8(c.S1 + 0u);
                if (c.V0 == 0u)
                {
c.A0 = c.A0 & 127u;
                    break;
                }
                c.A0 = c.A0 & 127u;
                c.A0 = c.A0 << 8;
                c.V0 = c.V1 & 127u;
                c.A0 = c.A0 | c.V0;
                c.RA = 2147996604u;
                Dispatcher.Call(c, m, 2148030552u);
                c.S1 += 2u;
                // The 16-bit result is stored high byte first and both pointers advance by 2; the
                // terminating pair writes nothing.
                c.V1 = (uint)(((int)c.V0) >> 8);
                m.WriteU8(c.S0 + 0u, (byte)(c.V1));
                m.WriteU8(c.S0 + 1u, (byte)(c.V0));
                c.S0 += 2u;
                Irq.Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP += 32u;return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_func510_replay(CpuContext c, IMemory m)
        {
            // Computes entry A0 in a table of 612-byte entries at 2149515264+1760+68 and passes
            // its address, with A1 unchanged, to routine 2148018196. For example, A0 = 2 gives
            // offset 2 * 612 + 68 = 1292.
            c.SP -= 24u;
            c.V0 = 2149515264u;
            c.V0 += 1760u;
            c.V1 = c.A0 << 3;
            c.V1 += c.A0;
            c.A0 = c.V1 << 4;
            c.V1 += c.A0;
            c.V1 = c.V1 << 2;
            c.V1 += 68u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.A0 = c.V1 + c.V0;
            c.RA = 2147996696u;
            Dispatcher.Call(c, m, 2148018196u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP += 24u;return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_func600_replay(CpuContext c, IMemory m)
        {
            // Returns a status in V0: 5 if byte +605 is set, 1 if word +0 is nonzero, 6 if byte
            // +608 is set, 7 if routine 2148018196 returns nonzero, 9 if byte +602 is below the
            // needed unit count, and 0 once a request is set up.
            c.SP -= 48u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 32u, c.S4);
            c.S4 = c.A1;
            m.WriteU32(c.SP + 36u, c.S5);
            c.S5 = c.A2;
            c.A0 = 0u;
            m.WriteU32(c.SP + 40u, c.RA);
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 20u, c.S1);
            // Routine 2148015352 is called with 0 here, and its result is passed back to it at the
            // end on every path, so all checks run between that pair of calls.
            c.RA = 2147996764u;
            Dispatcher.Call(c, m, 2148015352u);
            c.S1 = 5u;
            c.A1 = 2149515264u;
            c.A1 += 1760u;
            // Same entry address as gt2_main_func510_replay: 2149515264+1760+68+A0*612.
            c.V1 = c.S0 << 3;
            c.V1 += c.S0;
            c.A0 = c.V1 << 4;
            c.V1 += c.A0;
            c.V1 = c.V1 << 2;
            c.V1 += 68u;
            c.S0 = c.V1 + c.A1;
            c.V1 = (uint)m.ReadU8(c.S0 + 605u);
            if (c.V1 != 0u)
            {
                c.S3 = c.V0;
            }
            else
            {
                c.S3 = c.V0;
                c.V0 = m.ReadU32(c.S0 + 0u);
                if (c.V0 != 0u)
                {
                    c.S1 = 1u;
                }
                else
                {
                    c.S1 = 1u;
                    c.V0 = (uint)m.ReadU8(c.S0 + 608u);
                    if (c.V0 != 0u)
                    {
                        c.S1 = 6u;
                    }
                    else
                    {
                        c.S1 = 6u;
                        c.S1 = 7u;
                        c.A0 = c.S0;
                        c.A1 = c.S4;
                        c.RA = 2147996868u;
                        // The routine gt2_main_func510_replay calls; a nonzero V0 stops with
                        // status 7.
                        Dispatcher.Call(c, m, 2148018196u);
                        if (c.V0 != 0u)
                        {
                            c.V1 = c.S5 + 8191u;
                        }
                        else
                        {
                            // S2 is the byte count A2 rounded up to 8192-byte units, and byte +602
                            // must be at least that (signed compare). For example, 10000 gives
                            // (10000 + 8191) >> 13 = 2.
                            c.V1 = c.S5 + 8191u;
                            c.V0 = (uint)m.ReadU8(c.S0 + 602u);
                            c.S2 = c.V1 >> 13;
                            c.V0 = ((int)c.V0 < (int)c.S2) ? 1u : 0u;
                            if (c.V0 != 0u)
                            {
                                c.S1 = 9u;
                            }
                            else
                            {
                                c.S1 = 9u;
                                // On success routine 2148060892 gets 2149384192-27416 and A1, then
                                // the record at 2149515264+1712 receives the entry address, a
                                // cleared halfword +24, the byte count at +36, the unit count at
                                // +40 and 5 at +46.
                                c.A0 = 2149384192u;
                                c.A0 -= 27416u;
                                c.A1 = c.S4;
                                c.RA = 2147996912u;
                                Dispatcher.Call(c, m, 2148060892u);
                                c.S1 = 0u;
                                c.V0 = 2149515264u;
                                m.WriteU32(c.V0 + 1712u, c.S0);
                                c.V0 += 1712u;
                                c.V1 = 5u;
                                m.WriteU16(c.V0 + 24u, (ushort)(0u));
                                m.WriteU32(c.V0 + 36u, c.S5);
                                m.WriteU32(c.V0 + 40u, c.S2);
                                m.WriteU8(c.V0 + 46u, (byte)(c.V1));
                                // Word +0 of the entry now holds the fixed address
                                // 2148007936-10928, so it is nonzero and a later call for the same
                                // entry returns 1 until it is cleared.
                                c.V0 = 2148007936u;
                                c.V0 -= 10928u;
                                m.WriteU32(c.S0 + 0u, c.V0);
                            }
                        }
                    }
                }
            }
            c.A0 = c.S3;
            c.RA = 2147996968u;
            Dispatcher.Call(c, m, 2148015352u);
            c.V0 = c.S1;
            c.RA = m.ReadU32(c.SP + 40u);
            c.S5 = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP += 48u;return;
        }
    }
}
