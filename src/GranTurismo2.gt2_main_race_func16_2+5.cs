/*
 * Sets up and runs a menu-like block reached through a shared pointer, emulating a CPU through
 * register fields on CpuContext and reads and writes on IMemory. gt2_main_shared_racemenu_func6
 * stores that pointer in the word at 2149384192 − 27476 and fills it from a descriptor. Every
 * other method here reads the pointer back from that word, so func6 has to run first.
 * gt2_main_race_func16_1 initializes the block's records from static tables, func16_0 and func17_0
 * fill the record at offset 7876, and func16_2 stores a handler at offset 4.
 * gt2_main_shared_racemenu_func5 refreshes the records, calls that handler and polls until a
 * closing code arrives.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Picks the handler that func5 later calls through offset 4 of the shared block, stores
        /// the selector at offset 2 and invokes the handler once. A non-negative A0 indexes a table
        /// of words at 2148073472 + 8660, so A0 = 3 reads the entry at +8672. A negative A0 selects
        /// the fixed address 2147942400 + 9356 instead. Only the low 16 bits of A0 are kept, so −1
        /// is stored as 0xFFFF.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func16_2(CpuContext c, IMemory m)
        {
            c.V0 = 2149384192u;
            c.A1 = m.ReadU32(c.V0 - 27476u);
            c.SP = c.SP - 24u;
            // The signed cast sends any value with the top bit set to the fixed-handler branch.
            if ((int)c.A0 >= 0)
            {
                // RA is saved in both branches because the handler call below overwrites it.
                m.WriteU32(c.SP + 16u, c.RA);
                c.V0 = 2148073472u;
                c.V0 = c.V0 + 8660u;
                c.V1 = c.A0 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1);
            }
            else
            {
                m.WriteU32(c.SP + 16u, c.RA);
                c.V0 = 2147942400u;
                c.V0 = c.V0 + 9356u;
            }
            m.WriteU32(c.A1 + 4u, c.V0);
            m.WriteU16(c.A1 + 2u, (ushort)c.A0);
            c.A0 = 0u;
            // The address is read back from offset 4 while A1 still holds the block pointer. A1 is
            // then reused, so the handler runs with A0 and A1 both zero.
            c.V0 = m.ReadU32(c.A1 + 4u);
            c.A1 = c.A0;
            c.RA = 2147951848u;
            Dispatcher.Call(c, m, c.V0);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Prepares the record at block offset 7876 with mode byte 0. The call to 2147916104
        /// receives block + 9892, and its V0 result is stored at block + 42660 (S1 + 32768 + 9892).
        /// The record is then initialized by 2147913768 with a static table argument and filled
        /// from the fixed area at 2149406812 (2149384192 − 26400 + 49020). Finally it is passed to
        /// 2147913912 together with that area + 236.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func16_0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            c.V0 = 2149384192u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 2149384192u;
            c.S0 = c.S0 - 26400u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = m.ReadU32(c.V0 - 27476u);
            c.V0 = 49020u;
            c.S0 = c.S0 + c.V0;
            m.WriteU32(c.SP + 28u, c.RA);
            m.WriteU32(c.SP + 24u, c.S2);
            c.A0 = c.S1 + 9892u;
            c.RA = 2147951916u;
            Dispatcher.Call(c, m, 2147916104u);
            // S2 is taken from the unmodified block pointer before S1 is moved up by 32768 for the
            // store below.
            c.S2 = c.S1 + 7876u;
            c.A0 = c.S2;
            c.A1 = 2148073472u;
            c.A1 = c.A1 - 1260u;
            c.V1 = 32768u;
            c.S1 = c.S1 + c.V1;
            m.WriteU32(c.S1 + 9892u, c.V0);
            c.RA = 2147951948u;
            Dispatcher.Call(c, m, 2147913768u);
            // Bytes 9 and 10 of the fixed area go to record bytes 64 and 65, and record byte 66 is
            // cleared to 0.
            c.V0 = (uint)m.ReadU8(c.S0 + 9u);
            m.WriteU8(c.S2 + 64u, (byte)c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 10u);
            m.WriteU8(c.S2 + 66u, (byte)0);
            m.WriteU8(c.S2 + 65u, (byte)c.V0);
            // Words at area offsets 64 and 92 become record words 68 and 72, completing the fields
            // before the final call.
            c.V0 = m.ReadU32(c.S0 + 64u);
            c.A0 = c.S2;
            m.WriteU32(c.A0 + 68u, c.V0);
            c.V0 = m.ReadU32(c.S0 + 92u);
            c.A1 = c.S0 + 236u;
            m.WriteU32(c.A0 + 72u, c.V0);
            c.RA = 2147952000u;
            Dispatcher.Call(c, m, 2147913912u);
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Mirrors func16_0 field for field. It differs only in its first callee (2147916992
        /// instead of 2147916104) and in writing 1 to record byte 66, where func16_0 writes 0. Its
        /// first result also lands at block + 42660, so whichever of the two ran last owns that
        /// word.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func17_0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            c.V0 = 2149384192u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 2149384192u;
            c.S0 = c.S0 - 26400u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = m.ReadU32(c.V0 - 27476u);
            c.V0 = 49020u;
            c.S0 = c.S0 + c.V0;
            m.WriteU32(c.SP + 28u, c.RA);
            m.WriteU32(c.SP + 24u, c.S2);
            c.A0 = c.S1 + 9892u;
            c.RA = 2147952076u;
            Dispatcher.Call(c, m, 2147916992u);
            c.S2 = c.S1 + 7876u;
            c.A0 = c.S2;
            c.A1 = 2148073472u;
            c.A1 = c.A1 - 1260u;
            c.V1 = 32768u;
            c.S1 = c.S1 + c.V1;
            m.WriteU32(c.S1 + 9892u, c.V0);
            c.RA = 2147952108u;
            Dispatcher.Call(c, m, 2147913768u);
            c.V0 = (uint)m.ReadU8(c.S0 + 9u);
            m.WriteU8(c.S2 + 64u, (byte)c.V0);
            c.V1 = (uint)m.ReadU8(c.S0 + 10u);
            // Byte 66 gets 1 here; this is the only stored value that differs from func16_0.
            c.V0 = 1u;
            m.WriteU8(c.S2 + 66u, (byte)c.V0);
            m.WriteU8(c.S2 + 65u, (byte)c.V1);
            c.V0 = m.ReadU32(c.S0 + 64u);
            c.A0 = c.S2;
            m.WriteU32(c.A0 + 68u, c.V0);
            c.V0 = m.ReadU32(c.S0 + 92u);
            c.A1 = c.S0 + 236u;
            m.WriteU32(c.A0 + 72u, c.V0);
            c.RA = 2147952164u;
            Dispatcher.Call(c, m, 2147913912u);
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Initializes the shared block from static tables near 2148073472. Seven words from +7912
        /// are copied to block offsets 52–76. Then 2147934668 is called, with A2 = 0, for eleven
        /// 152-byte records from offset 80 through 1600, each paired with its own table entry
        /// spaced 48 bytes apart. The record at 1752 is set up separately by 2147956040, and
        /// 2147938128 is called last.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func16_1(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            c.A1 = 2148073472u;
            c.A1 = c.A1 + 7940u;
            c.V0 = 2149384192u;
            c.A2 = 0u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = m.ReadU32(c.V0 - 27476u);
            c.V0 = 2148073472u;
            m.WriteU32(c.SP + 24u, c.RA);
            m.WriteU32(c.SP + 16u, c.S0);
            c.A0 = c.S1 + 80u;
            c.T2 = c.V0 + 7912u;
            c.A3 = m.ReadU32(c.T2);
            c.T0 = m.ReadU32(c.T2 + 4u);
            c.T1 = m.ReadU32(c.T2 + 8u);
            m.WriteU32(c.S1 + 52u, c.A3);
            m.WriteU32(c.S1 + 56u, c.T0);
            m.WriteU32(c.S1 + 60u, c.T1);
            c.A3 = m.ReadU32(c.T2 + 12u);
            c.T0 = m.ReadU32(c.T2 + 16u);
            c.T1 = m.ReadU32(c.T2 + 20u);
            m.WriteU32(c.S1 + 64u, c.A3);
            m.WriteU32(c.S1 + 68u, c.T0);
            m.WriteU32(c.S1 + 72u, c.T1);
            c.A3 = m.ReadU32(c.T2 + 24u);
            m.WriteU32(c.S1 + 76u, c.A3);
            c.V0 = uint.MaxValue;
            // Writing 16 bits over the word just copied replaces only the halfword at offset 76
            // with 0xFFFF. Read as signed, that is −1, so func5's complement step leaves it
            // untouched until a non-negative value is stored there.
            m.WriteU16(c.S1 + 76u, (ushort)c.V0);
            c.RA = 2147952308u;
            // This is the first record set-up, using A0 = block + 80 and A1 = table + 7940 loaded
            // above. Each later call moves the record by 152 and the table by 48: 232/7988,
            // 384/8036, 536/8084.
            Dispatcher.Call(c, m, 2147934668u);
            c.A0 = c.S1 + 232u;
            c.A1 = 2148073472u;
            c.A1 = c.A1 + 7988u;
            c.A2 = 0u;
            c.RA = 2147952328u;
            Dispatcher.Call(c, m, 2147934668u);
            c.A0 = c.S1 + 384u;
            c.A1 = 2148073472u;
            c.A1 = c.A1 + 8036u;
            c.A2 = 0u;
            c.RA = 2147952348u;
            Dispatcher.Call(c, m, 2147934668u);
            c.A0 = c.S1 + 536u;
            c.A1 = 2148073472u;
            c.A1 = c.A1 + 8084u;
            c.A2 = 0u;
            c.RA = 2147952368u;
            Dispatcher.Call(c, m, 2147934668u);
            c.A0 = 2148073472u;
            c.A0 = c.A0 + 8132u;
            c.RA = 2147952380u;
            // Between the fourth and fifth records, two calls work on the static tables at +8132
            // and +8164 rather than on the block. func5 refreshes the same two tables.
            Dispatcher.Call(c, m, 2147932616u);
            c.A0 = 2148073472u;
            c.A0 = c.A0 + 8164u;
            c.A1 = 2147942400u;
            c.A1 = c.A1 - 4000u;
            c.A2 = 0u;
            c.RA = 2147952404u;
            Dispatcher.Call(c, m, 2147929548u);
            c.A0 = c.S1 + 688u;
            c.A1 = 2148073472u;
            c.A1 = c.A1 + 8216u;
            c.A2 = 0u;
            c.RA = 2147952424u;
            Dispatcher.Call(c, m, 2147934668u);
            c.A0 = c.S1 + 840u;
            c.A1 = 2148073472u;
            c.A1 = c.A1 + 8264u;
            c.A2 = 0u;
            c.RA = 2147952444u;
            Dispatcher.Call(c, m, 2147934668u);
            c.A0 = c.S1 + 992u;
            c.A1 = 2148073472u;
            c.A1 = c.A1 + 8312u;
            c.A2 = 0u;
            c.RA = 2147952464u;
            Dispatcher.Call(c, m, 2147934668u);
            // copy a 48-byte table in 16-byte steps
            c.V1 = c.S1 + 2136u;
            c.V0 = 2148073472u;
            c.V0 = c.V0 + 8552u;
            c.A0 = c.V0 + 48u;
            // V0 steps through 8552, 8568 and 8584. After the third copy it equals A0 (table +
            // 8600), and the loop exits before V1 advances.
            while (true)
            {
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4u);
                c.T1 = m.ReadU32(c.V0 + 8u);
                c.T2 = m.ReadU32(c.V0 + 12u);
                m.WriteU32(c.V1, c.A3);
                m.WriteU32(c.V1 + 4u, c.T0);
                m.WriteU32(c.V1 + 8u, c.T1);
                m.WriteU32(c.V1 + 12u, c.T2);
                c.V0 = c.V0 + 16u;
                if (c.V0 == c.A0)
                {
                    break;
                }
                c.V1 = c.V1 + 16u;
                // Interrupts are polled between 16-byte chunks, not after the last one.
                Irq.Poll(c, m);
            }
            // V1 is advanced here because the break skipped it. The last 8 bytes from table + 8600
            // then land at block + 2184, making 56 bytes copied in all.
            c.V1 = c.V1 + 16u;
            c.A0 = c.S1 + 1144u;
            c.A1 = 2148073472u;
            c.A1 = c.A1 + 8360u;
            c.A2 = 0u;
            c.A3 = m.ReadU32(c.V0);
            c.T0 = m.ReadU32(c.V0 + 4u);
            m.WriteU32(c.V1, c.A3);
            m.WriteU32(c.V1 + 4u, c.T0);
            c.RA = 2147952560u;
            Dispatcher.Call(c, m, 2147934668u);
            c.A0 = c.S1 + 1296u;
            c.A1 = 2148073472u;
            c.A1 = c.A1 + 8408u;
            c.A2 = 0u;
            c.RA = 2147952580u;
            Dispatcher.Call(c, m, 2147934668u);
            c.A0 = c.S1 + 1448u;
            c.A1 = 2148073472u;
            c.A1 = c.A1 + 8456u;
            c.A2 = 0u;
            c.RA = 2147952600u;
            Dispatcher.Call(c, m, 2147934668u);
            c.A0 = c.S1 + 1600u;
            c.A1 = 2148073472u;
            c.A1 = c.A1 + 8504u;
            c.A2 = 0u;
            c.RA = 2147952620u;
            Dispatcher.Call(c, m, 2147934668u);
            c.S0 = c.S1 + 1752u;
            c.A0 = c.S0;
            c.A1 = 2148073472u;
            // The halfword at block offset 48, stored by func6 from its descriptor, is written
            // into the static table at +8616. That table is then passed along with the record at
            // 1752.
            c.V0 = (uint)m.ReadU16(c.S1 + 48u);
            c.A1 = c.A1 + 8608u;
            m.WriteU16(c.A1 + 8u, (ushort)c.V0);
            c.RA = 2147952648u;
            Dispatcher.Call(c, m, 2147956040u);
            c.V0 = c.S1 + 1874u;
            // After its set-up call, the record at 1752 gets a pointer to the byte at block +
            // 1874, which is cleared below. It also gets halfwords 31 and 256 at its offsets 30
            // and 32.
            m.WriteU32(c.S0 + 36u, c.V0);
            c.V0 = 31u;
            m.WriteU16(c.S0 + 30u, (ushort)c.V0);
            c.V0 = 256u;
            m.WriteU16(c.S0 + 32u, (ushort)c.V0);
            c.V0 = 2148073472u;
            c.V0 = c.V0 - 1336u;
            m.WriteU8(c.S1 + 1874u, (byte)0);
            // Offsets 40 and 44 both get the same address. func5 stores this value again before
            // each of its own calls to 2147938128.
            m.WriteU32(c.S1 + 40u, c.V0);
            m.WriteU32(c.S1 + 44u, c.V0);
            c.RA = 2147952696u;
            Dispatcher.Call(c, m, 2147938128u);
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Installs the shared block. The first word of the descriptor at A0 becomes the block
        /// pointer, stored at 2149384192 − 27476. Three 12-byte records, reached through descriptor
        /// pointers at +12, +16 and +20, are copied to globals at 2149384192 minus 27436, 27468 and
        /// 27452. Descriptor words +4 and +8 go to block offsets 8 and 12. The halfword at +24 goes
        /// to block offset 48. The method is a leaf: it makes no calls and uses no stack.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racemenu_func6(CpuContext c, IMemory m)
        {
            c.A1 = m.ReadU32(c.A0);
            c.V1 = m.ReadU32(c.A0 + 12u);
            c.V0 = 2149384192u;
            c.T1 = c.V0 - 27436u;
            c.A2 = m.ReadU32(c.V1);
            c.A3 = m.ReadU32(c.V1 + 4u);
            c.T0 = m.ReadU32(c.V1 + 8u);
            m.WriteU32(c.T1, c.A2);
            m.WriteU32(c.T1 + 4u, c.A3);
            m.WriteU32(c.T1 + 8u, c.T0);
            c.V1 = m.ReadU32(c.A0 + 16u);
            c.V0 = 2149384192u;
            c.T1 = c.V0 - 27468u;
            c.A2 = m.ReadU32(c.V1);
            c.A3 = m.ReadU32(c.V1 + 4u);
            c.T0 = m.ReadU32(c.V1 + 8u);
            m.WriteU32(c.T1, c.A2);
            m.WriteU32(c.T1 + 4u, c.A3);
            m.WriteU32(c.T1 + 8u, c.T0);
            c.V1 = m.ReadU32(c.A0 + 20u);
            c.V0 = 2149384192u;
            c.T1 = c.V0 - 27452u;
            c.A2 = m.ReadU32(c.V1);
            c.A3 = m.ReadU32(c.V1 + 4u);
            c.T0 = m.ReadU32(c.V1 + 8u);
            m.WriteU32(c.T1, c.A2);
            m.WriteU32(c.T1 + 4u, c.A3);
            m.WriteU32(c.T1 + 8u, c.T0);
            c.V0 = m.ReadU32(c.A0 + 4u);
            m.WriteU32(c.A1 + 8u, c.V0);
            c.V0 = m.ReadU32(c.A0 + 8u);
            m.WriteU32(c.A1 + 12u, c.V0);
            c.V0 = 2149384192u;
            // The block pointer is published only after the 12-byte copies are done.
            m.WriteU32(c.V0 - 27476u, c.A1);
            c.V0 = 42668u;
            c.V1 = (uint)m.ReadU16(c.A0 + 24u);
            c.V0 = c.A1 + c.V0;
            m.WriteU16(c.A1 + 48u, (ushort)c.V1);
        }

        /// <summary>
        /// Refreshes the shared block from the optional input at A0 and waits for a result code.
        /// Words 20, 24 and 28 and byte 32 are cleared, then filled from input words 0, 4 and 12
        /// when A0 is non-zero. Each record set up by func16_1 is passed with the input to a
        /// refresh routine, and its 16-bit result is stored 4 bytes before the next record (80 →
        /// 228, 232 → 380). The handler at offset 4 is called with A0 = 1. The method returns 1 for
        /// code 39, 2 for 40 and 0 for −1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racemenu_func5(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            c.V0 = 2149384192u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = m.ReadU32(c.V0 - 27476u);
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = 0u;
            m.WriteU32(c.SP + 28u, c.RA);
            m.WriteU32(c.S0 + 28u, 0u);
            m.WriteU32(c.S0 + 20u, 0u);
            m.WriteU32(c.S0 + 24u, 0u);
            m.WriteU8(c.S0 + 32u, (byte)0);
            // A null input skips both the copy and the dispatch on the halfword at offset 0.
            if (c.S1 != 0u)
            {
                c.A0 = m.ReadU32(c.S1);
                c.V1 = (uint)(short)m.ReadU16(c.S0);
                m.WriteU32(c.S0 + 24u, c.A0);
                c.V0 = m.ReadU32(c.S1 + 4u);
                m.WriteU32(c.S0 + 20u, c.V0);
                c.V0 = m.ReadU32(c.S1 + 12u);
                m.WriteU32(c.S0 + 28u, c.V0);
                // The unsigned compare admits only 0–5. A negative halfword sign-extends to a
                // large value and, like 6 or more, falls through with no dispatch.
                c.V0 = (uint)(c.V1 < 6u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = 2148073472u;
                }
                else
                {
                    c.V0 = 2148073472u;
                    c.V0 = c.V0 - 1248u;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = m.ReadU32(c.V1);
                    uint switch_operand = c.V0;
                    // For this entry, the flag at offset 32 becomes 1 only when both bits of 4112
                    // are set in input word 0. For example, 4112 masks and XORs to 0, giving flag
                    // 1, while 16 alone leaves 4096, giving flag 0.
                    if (switch_operand == 2147953012u)
                    {
                        c.V0 = c.A0 & 4112u;
                        c.V0 = c.V0 ^ 4112u;
                        c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                        m.WriteU8(c.S0 + 32u, (byte)c.V0);
                    }
                    else if (switch_operand != 2147953028u)
                    {
                        Dispatcher.Call(c, m, c.V0);
                        return;
                    }
                }
            }
            c.A0 = c.S0 + 52u;
            c.RA = 2147953036u;
            Dispatcher.Call(c, m, 2147925604u);
            c.A0 = c.S0 + 80u;
            c.A1 = c.S1;
            c.RA = 2147953048u;
            Dispatcher.Call(c, m, 2147935292u);
            c.A0 = c.S0 + 232u;
            c.A1 = c.S1;
            // Each result store comes after the next call's arguments are set but before that call
            // runs, so V0 still holds the previous routine's return value.
            m.WriteU16(c.S0 + 228u, (ushort)c.V0);
            c.RA = 2147953064u;
            Dispatcher.Call(c, m, 2147935292u);
            c.A0 = c.S0 + 384u;
            c.A1 = c.S1;
            m.WriteU16(c.S0 + 380u, (ushort)c.V0);
            c.RA = 2147953080u;
            Dispatcher.Call(c, m, 2147935292u);
            c.A0 = c.S0 + 536u;
            c.A1 = c.S1;
            m.WriteU16(c.S0 + 532u, (ushort)c.V0);
            c.RA = 2147953096u;
            Dispatcher.Call(c, m, 2147935292u);
            c.A0 = 2148073472u;
            c.A0 = c.A0 + 8132u;
            c.A1 = c.S1;
            m.WriteU16(c.S0 + 684u, (ushort)c.V0);
            c.RA = 2147953116u;
            // The two static tables from func16_1 are refreshed with A1 = input. Their results go
            // to offsets 2130 and 2132.
            Dispatcher.Call(c, m, 2147932636u);
            c.A0 = 2148073472u;
            c.A0 = c.A0 + 8164u;
            c.A1 = c.S1;
            m.WriteU16(c.S0 + 2130u, (ushort)c.V0);
            c.RA = 2147953136u;
            Dispatcher.Call(c, m, 2147930052u);
            c.A0 = c.S0 + 688u;
            c.A1 = c.S1;
            m.WriteU16(c.S0 + 2132u, (ushort)c.V0);
            c.RA = 2147953152u;
            Dispatcher.Call(c, m, 2147935292u);
            c.A0 = c.S0 + 840u;
            c.A1 = c.S1;
            m.WriteU16(c.S0 + 836u, (ushort)c.V0);
            c.RA = 2147953168u;
            Dispatcher.Call(c, m, 2147935292u);
            c.A0 = c.S0 + 992u;
            c.A1 = c.S1;
            m.WriteU16(c.S0 + 988u, (ushort)c.V0);
            c.RA = 2147953184u;
            Dispatcher.Call(c, m, 2147935292u);
            c.A0 = c.S0 + 1752u;
            c.A1 = c.S1;
            m.WriteU16(c.S0 + 1140u, (ushort)c.V0);
            c.RA = 2147953200u;
            // The record at 1752 has its own refresh routine, and its result is stored at offset
            // 1872.
            Dispatcher.Call(c, m, 2147956512u);
            c.A0 = c.S0 + 1144u;
            c.A1 = c.S1;
            m.WriteU16(c.S0 + 1872u, (ushort)c.V0);
            c.RA = 2147953216u;
            Dispatcher.Call(c, m, 2147935292u);
            c.A0 = c.S0 + 1296u;
            c.A1 = c.S1;
            m.WriteU16(c.S0 + 1292u, (ushort)c.V0);
            c.RA = 2147953232u;
            Dispatcher.Call(c, m, 2147935292u);
            c.A0 = c.S0 + 1448u;
            c.A1 = c.S1;
            m.WriteU16(c.S0 + 1444u, (ushort)c.V0);
            c.RA = 2147953248u;
            Dispatcher.Call(c, m, 2147935292u);
            c.A0 = c.S0 + 1600u;
            c.A1 = c.S1;
            m.WriteU16(c.S0 + 1596u, (ushort)c.V0);
            c.RA = 2147953264u;
            Dispatcher.Call(c, m, 2147935292u);
            c.A0 = 1u;
            // This handler pointer was stored at offset 4 by func16_2.
            c.V1 = m.ReadU32(c.S0 + 4u);
            c.A1 = 0u;
            m.WriteU16(c.S0 + 1748u, (ushort)c.V0);
            c.RA = 2147953284u;
            Dispatcher.Call(c, m, c.V1);
            c.A0 = c.V0;
            // poll until the input code is 39, 40 or -1
            while (true)
            {
                c.V0 = 39u;
                // Codes 39 and 40 run the same closing sequence and differ only in the result left
                // in S2. Code −1 leaves the loop with S2 still 0.
                if (c.A0 == c.V0)
                {
                    c.V0 = (uint)((int)c.A0 < 40 ? 1 : 0);
                    c.V1 = c.S0 + 52u;
                    c.V0 = (uint)(short)m.ReadU16(c.V1 + 24u);
                    // The halfword at block + 76 is replaced by the complement of the halfword at
                    // block + 56 only if it is non-negative. For example, a value of 5 at offset
                    // 56 gives 0xFFFA.
                    if ((int)c.V0 >= 0)
                    {
                        c.V0 = (uint)m.ReadU16(c.V1 + 4u);
                        c.V0 = ~(0u | c.V0);
                        m.WriteU16(c.V1 + 24u, (ushort)c.V0);
                    }
                    c.V0 = 2148073472u;
                    c.V0 = c.V0 - 1336u;
                    m.WriteU32(c.S0 + 40u, c.V0);
                    m.WriteU32(c.S0 + 44u, c.V0);
                    c.RA = 2147953400u;
                    Dispatcher.Call(c, m, 2147938128u);
                    c.A0 = uint.MaxValue;
                    c.RA = 2147953408u;
                    // After the closing call, 2147951764 runs once more with A0 = −1 before the
                    // loop ends.
                    Dispatcher.Call(c, m, 2147951764u);
                    c.S2 = 1u;
                    break;
                }
                // The signed compare splits the remaining codes. Below 40, only −1 stops the loop;
                // at 40 or above, only 40 does. Every other code falls through to another poll.
                c.V0 = (uint)((int)c.A0 < 40 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = uint.MaxValue;
                    if (c.A0 == c.V0)
                    {
                        break;
                    }
                    c.V0 = c.S2;
                }
                else
                {
                    c.V0 = uint.MaxValue;
                    c.V0 = 40u;
                    c.V1 = c.S0 + 52u;
                    if (c.A0 == c.V0)
                    {
                        c.V0 = (uint)(short)m.ReadU16(c.V1 + 24u);
                        if ((int)c.V0 >= 0)
                        {
                            c.V0 = (uint)m.ReadU16(c.V1 + 4u);
                            c.V0 = ~(0u | c.V0);
                            m.WriteU16(c.V1 + 24u, (ushort)c.V0);
                        }
                        c.V0 = 2148073472u;
                        c.V0 = c.V0 - 1336u;
                        m.WriteU32(c.S0 + 40u, c.V0);
                        m.WriteU32(c.S0 + 44u, c.V0);
                        c.RA = 2147953468u;
                        Dispatcher.Call(c, m, 2147938128u);
                        c.A0 = uint.MaxValue;
                        c.RA = 2147953476u;
                        Dispatcher.Call(c, m, 2147951764u);
                        c.S2 = 2u;
                        break;
                    }
                }
                c.RA = 2147953492u;
                // 2147951764 receives the current code in A0, and its return value becomes the
                // next code to test.
                Dispatcher.Call(c, m, 2147951764u);
                c.A0 = c.V0;
                Irq.Poll(c, m);
            }
            // The result code 0, 1 or 2 is returned in V0.
            c.V0 = c.S2;
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

    }
}
