/*
 * Routines that work on the register state in c and on memory m. Two of them scan arrays of
 * records, count the entries they handle and store results into fixed tables. Another searches a
 * byte string, and another makes six dispatched calls in a fixed order. Several entry_ methods
 * begin partway through another method's instruction stream and run it to the end. Callee-saved
 * registers and RA are kept in a stack frame at SP, so an entry point that starts midway expects
 * the frame and saved values that its skipped steps would have set up. Counts build up in S2 and
 * are stored as 16-bit values at addresses offset from 2149384192, and every loop calls Irq.Poll
 * on each repeat.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Continues a record scan inside a 32-byte frame that already holds RA at SP+28 and S2,
        /// S1, S0 at SP+24, 20 and 16. A0 points at a 32-byte record and V1 holds the 2-bit flag
        /// value to skip. After the run of matching records it walks a second sequence with a
        /// stride of 288 bytes. It stores one 16-bit dispatched result per entry, counts entries in
        /// S2, writes the count out and releases the frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80011A5C(CpuContext c, IMemory m)
        {
            // The record at A0 is not retested, so scanning starts at the next one.
            c.A0 = c.A0 + 32u;
            while (true)
            {
                // Only the low two bits of the byte at offset 6 are compared with V1, and the loop
                // stops on the first record whose flag differs.
                c.V0 = (uint)m.ReadU8(c.A0 + 6u);
                c.V0 = c.V0 & 3u;
                if (c.V0 != c.V1) break;
                c.A0 = c.A0 + 32u;
                Irq.Poll(c,m);
            }
            // The two adjustments cancel, so A0 stays on the first record whose flag differs from
            // V1.
            c.A0 = c.A0 + 32u;
            c.A0 = c.A0 - 32u;
            c.V0 = (uint)m.ReadU8(c.A0 + 7u);
            // A byte below 58 at offset 7 admits the first entry: 57 gives 1 and enters the loop,
            // while 58 or more skips it.
            c.V0 = (uint)(c.V0 < 58u ? 1 : 0);
            if (c.V0 == c.ZR)
            {
                // When the first entry fails the test, nothing is written to the 16-bit table and
                // the stored count is 0.
                c.S2 = 0u;
            }
            else
            {
                c.S2 = 0u;
                // S0 walks the entries from record offset 7, and S1 is the output cursor into a
                // table of 16-bit values at 2149449728 minus 3264.
                c.S0 = c.A0 + 7u;
                c.V0 = 2149449728u;
                c.S1 = c.V0 - 3264u;
                while (true)
                {
                    c.A0 = c.S0;
                    c.RA = 2147556000u;
                    // The routine at 2147554928 gets the current entry address in A0, and the low
                    // 16 bits of its V0 result are stored at S1.
                    Dispatcher.Call(c,m,2147554928u);
                    m.WriteU16(c.S1,(ushort)c.V0);
                    c.S1 = c.S1 + 2u;
                    // Bit 128 of the byte 255 past the entry marks the last entry, which is still
                    // counted before the loop stops.
                    c.V0 = (uint)m.ReadU8(c.S0 + 255u);
                    c.V0 = c.V0 & 128u;
                    if (c.V0 != c.ZR)
                    {
                        c.S2 = c.S2 + 1u;
                        break;
                    }
                    c.S2 = c.S2 + 1u;
                    // Entries are 288 bytes apart, and a next entry whose first byte is 58 or more
                    // ends the loop without being counted. For example, three entries where the
                    // third has bit 128 set give S2 = 3.
                    c.S0 = c.S0 + 288u;
                    c.V0 = (uint)m.ReadU8(c.S0);
                    c.V0 = (uint)(c.V0 < 58u ? 1 : 0);
                    if (c.V0 == c.ZR) break;
                    Irq.Poll(c,m);
                }
            }
            c.RA = m.ReadU32(c.SP + 28u);
            c.V0 = 2149384192u;
            // The count has to be stored before S2 is reloaded from SP+24; otherwise the caller's
            // saved value would be written instead.
            m.WriteU16(c.V0 - 27716u,(ushort)c.S2);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Resumes at the loop setup with V0 already holding 2149449728, S0 on the first entry and
        /// S2 at zero or a partial count. From there it runs the same loop and frame teardown as
        /// entry_80011A5C.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80011A94(CpuContext c, IMemory m)
        {
            c.S1 = c.V0 - 3264u;
            while (true)
            {
                c.A0 = c.S0;
                c.RA = 2147556000u;
                Dispatcher.Call(c,m,2147554928u);
                m.WriteU16(c.S1,(ushort)c.V0);
                c.S1 = c.S1 + 2u;
                c.V0 = (uint)m.ReadU8(c.S0 + 255u);
                c.V0 = c.V0 & 128u;
                if (c.V0 != c.ZR)
                {
                    c.S2 = c.S2 + 1u;
                    break;
                }
                c.S2 = c.S2 + 1u;
                c.S0 = c.S0 + 288u;
                c.V0 = (uint)m.ReadU8(c.S0);
                c.V0 = (uint)(c.V0 < 58u ? 1 : 0);
                if (c.V0 == c.ZR) break;
                Irq.Poll(c,m);
            }
            c.RA = m.ReadU32(c.SP + 28u);
            c.V0 = 2149384192u;
            m.WriteU16(c.V0 - 27716u,(ushort)c.S2);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Resumes just after the byte 255 past the entry has been loaded into V0. If bit 128 is
        /// set it counts the entry and finishes. Otherwise it counts, advances S0 by 288 and, if
        /// the next first byte is below 58, passes control back to the loop at 2147555992 through
        /// the dispatcher.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80011AAC(CpuContext c, IMemory m)
        {
            c.V0 = c.V0 & 128u;
            if (c.V0 != c.ZR)
            {
                c.S2 = c.S2 + 1u;
            }
            else
            {
                c.S2 = c.S2 + 1u;
                c.S0 = c.S0 + 288u;
                c.V0 = (uint)m.ReadU8(c.S0);
                c.V0 = (uint)(c.V0 < 58u ? 1 : 0);
                if (c.V0 != c.ZR)
                {
                    Irq.Poll(c,m);
                    Dispatcher.Call(c,m,2147555992u);
                    return;
                }
            }
            c.RA = m.ReadU32(c.SP + 28u);
            c.V0 = 2149384192u;
            m.WriteU16(c.V0 - 27716u,(ushort)c.S2);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Resumes after the count has been incremented. It moves to the next 288-byte entry and
        /// either re-enters the loop at 2147555992 or, when that entry's first byte is 58 or more,
        /// writes the count and unwinds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80011ABC(CpuContext c, IMemory m)
        {
            c.S0 = c.S0 + 288u;
            c.V0 = (uint)m.ReadU8(c.S0);
            c.V0 = (uint)(c.V0 < 58u ? 1 : 0);
            if (c.V0 != c.ZR)
            {
                Irq.Poll(c,m);
                Dispatcher.Call(c,m,2147555992u);
                return;
            }
            c.RA = m.ReadU32(c.SP + 28u);
            c.V0 = 2149384192u;
            m.WriteU16(c.V0 - 27716u,(ushort)c.S2);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Finishing step only: it stores S2 as the count and restores S2, S1, S0 and SP, leaving
        /// RA as the caller set it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80011AD8(CpuContext c, IMemory m)
        {
            c.V0 = 2149384192u;
            m.WriteU16(c.V0 - 27716u,(ushort)c.S2);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Pops a 32-byte frame and then runs the whole of gt2_ovr0_task0b0_car_loader on the
        /// resulting stack pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80011AF0(CpuContext c, IMemory m)
        {
            c.SP = c.SP + 32u;
            gt2_ovr0_task0b0_car_loader(c,m);
            return;
        }
        /// <summary>
        /// Calls six routines through the dispatcher in a fixed order, inside a 24-byte frame that
        /// keeps the caller's RA at SP+16. No arguments are set between calls, so each routine sees
        /// the registers the previous one left. Each RA value is 8 more than the one before, giving
        /// every call site its own return address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_ovr0_task0b0_car_loader(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.RA = 2147556100u;
            Dispatcher.Call(c,m,2147554988u);
            c.RA = 2147556108u;
            Dispatcher.Call(c,m,2147555080u);
            c.RA = 2147556116u;
            Dispatcher.Call(c,m,2147555088u);
            c.RA = 2147556124u;
            Dispatcher.Call(c,m,2147555360u);
            c.RA = 2147556132u;
            Dispatcher.Call(c,m,2147555660u);
            c.RA = 2147556140u;
            Dispatcher.Call(c,m,2147555856u);
            // Each call setup overwrote RA, so it is reloaded from the frame before returning.
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }
        /// <summary>
        /// Resumes after the first of the six calls and runs the other five and the epilogue; the
        /// 24-byte frame with RA at SP+16 must already exist.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80011B04(CpuContext c, IMemory m)
        {
            c.RA = 2147556108u;
            Dispatcher.Call(c,m,2147555080u);
            c.RA = 2147556116u;
            Dispatcher.Call(c,m,2147555088u);
            c.RA = 2147556124u;
            Dispatcher.Call(c,m,2147555360u);
            c.RA = 2147556132u;
            Dispatcher.Call(c,m,2147555660u);
            c.RA = 2147556140u;
            Dispatcher.Call(c,m,2147555856u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Resumes after the second call and runs the last four calls and the epilogue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80011B0C(CpuContext c, IMemory m)
        {
            c.RA = 2147556116u;
            Dispatcher.Call(c,m,2147555088u);
            c.RA = 2147556124u;
            Dispatcher.Call(c,m,2147555360u);
            c.RA = 2147556132u;
            Dispatcher.Call(c,m,2147555660u);
            c.RA = 2147556140u;
            Dispatcher.Call(c,m,2147555856u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Runs only the fifth and sixth of the six calls, then the epilogue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80011B18(CpuContext c, IMemory m)
        {
            c.RA = 2147556132u;
            Dispatcher.Call(c,m,2147555660u);
            c.RA = 2147556140u;
            Dispatcher.Call(c,m,2147555856u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Epilogue only: reloads RA from SP+16 and releases the 24-byte frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80011B2C(CpuContext c, IMemory m)
        {
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Releases the 24-byte frame without touching RA.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80011B30(CpuContext c, IMemory m)
        {
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Only adds 24 to SP, leaving RA and every other register unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80011B34(CpuContext c, IMemory m)
        {
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Scans the byte string at A0 for the first byte equal to the low 8 bits of A1. It returns
        /// that byte's address in V0, or 0 if a zero byte comes first. The terminator is tested
        /// before the comparison, so searching for 0 returns 0 rather than the terminator's
        /// address. For bytes 'a','b',0 and A1 = 'b', the first XOR is nonzero, A0 advances once,
        /// and the second XOR gives 0, so that address is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_ovr0_strchr(CpuContext c, IMemory m)
        {
            while (true)
            {
                // Sign extension does not change the outcome, because the zero test covers all
                // bits and the match test masks the XOR to 8 bits.
                c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
                if (c.V0 != c.ZR)
                {
                    c.V0 = c.A1 ^ c.V0;
                }
                else
                {
                    c.V0 = c.A1 ^ c.V0;
                    c.V0 = 0u;
                    return;
                }
                c.V0 = c.V0 & 255u;
                if (c.V0 == c.ZR) break;
                c.A0 = c.A0 + 1u;
                Irq.Poll(c,m);
            }
            c.V0 = c.A0;
        }
        /// <summary>
        /// Resumes the search with the current byte already in V0. It returns A0 on a match and 0
        /// on a zero byte; otherwise it advances A0 and goes back through the dispatcher to
        /// 2147556156.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80011B44(CpuContext c, IMemory m)
        {
            if (c.V0 != c.ZR)
            {
                c.V0 = c.A1 ^ c.V0;
            }
            else
            {
                c.V0 = c.A1 ^ c.V0;
                c.V0 = 0u;
                return;
            }
            c.V0 = c.V0 & 255u;
            if (c.V0 != c.ZR)
            {
                c.A0 = c.A0 + 1u;
                Irq.Poll(c,m);
                Dispatcher.Call(c,m,2147556156u);
                return;
            }
            c.V0 = c.A0;
        }
        /// <summary>
        /// Moves to the next byte and re-enters the search at 2147556156 through the dispatcher.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80011B5C(CpuContext c, IMemory m)
        {
            c.A0 = c.A0 + 1u;
            Irq.Poll(c,m);
            Dispatcher.Call(c,m,2147556156u);
            return;
        }
        /// <summary>
        /// Returns A0 + 1 in V0 without reading memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80011B64(CpuContext c, IMemory m)
        {
            c.A0 = c.A0 + 1u;
            c.V0 = c.A0;
        }
        /// <summary>
        /// Looks up a starting record and skips any leading run of records whose flag is 1. It then
        /// handles each record up to the next one with flag 1, working on a stack buffer at SP+16
        /// filled from the record's offset-7 address. The buffer may be cut short, is then passed
        /// to a dispatched call, and the 32-bit result goes into a table. The first handled
        /// record's 16-bit field and the count of handled records are stored as 16-bit globals.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_ovr0_task0b10(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 72u;
            c.A0 = 2147549184u;
            c.A0 = c.A0 + 7660u;
            c.A1 = 0u;
            m.WriteU32(c.SP + 64u, c.RA);
            m.WriteU32(c.SP + 60u, c.S3);
            m.WriteU32(c.SP + 56u, c.S2);
            m.WriteU32(c.SP + 52u, c.S1);
            m.WriteU32(c.SP + 48u, c.S0);
            c.RA = 2147556248u;
            // The routine at 2147549412 is called with A0 = 2147549184 + 7660 and A1 = 0 and
            // returns an address whose 16-bit field at +4 serves as a record index.
            Dispatcher.Call(c,m,2147549412u);
            c.V1 = 2148204544u;
            c.V0 = (uint)m.ReadU16(c.V0 + 4u);
            c.V1 = c.V1 - 26672u;
            // Records are 32 bytes long: index 5 shifts to 160, so A0 = (2148204544 - 26672) +
            // 160.
            c.V0 = c.V0 << 5;
            c.A0 = c.V0 + c.V1;
            c.V0 = (uint)m.ReadU8(c.A0 + 6u);
            c.V1 = 1u;
            c.V0 = c.V0 & 3u;
            // If the first record's flag (low two bits of byte 6) is not 1, processing starts on
            // that record; otherwise the run of flag-1 records is skipped first.
            if (c.V0 != c.V1)
            {
                c.S2 = 0u;
            }
            else
            {
                c.S2 = 0u;
                c.A0 = c.A0 + 32u;
                while (true)
                {
                    c.V0 = (uint)m.ReadU8(c.A0 + 6u);
                    c.V0 = c.V0 & 3u;
                    if (c.V0 != c.V1) break;
                    c.A0 = c.A0 + 32u;
                    Irq.Poll(c,m);
                }
                // The two adjustments cancel, leaving A0 on the first record whose flag is not 1.
                c.A0 = c.A0 + 32u;
                c.A0 = c.A0 - 32u;
                c.S2 = 0u;
            }
            c.S3 = 1u;
            c.V0 = 2149449728u;
            // S1 is the output cursor into a table of 32-bit values at 2149449728 + 13296, and S0
            // points at offset 7 of the current record.
            c.S1 = c.V0 + 13296u;
            c.S0 = c.A0 + 7u;
            c.V1 = (uint)m.ReadU16(c.A0 + 4u);
            c.V0 = 2149384192u;
            // The 16-bit field at offset 4 of the first handled record is stored at 2149384192
            // minus 27684 before the loop starts.
            m.WriteU16(c.V0 - 27684u,(ushort)c.V1);
            while (true)
            {
                // S0 - 1 is record offset 6, so this is the same flag test: a record with flag 1
                // ends the loop without being counted, and the loop has no other exit.
                c.V0 = (uint)m.ReadU8(c.S0 - 1u);
                c.V0 = c.V0 & 3u;
                if (c.V0 == c.S3)
                {
                    c.A0 = c.SP + 16u;
                    break;
                }
                c.A0 = c.SP + 16u;
                c.A1 = c.S0;
                c.RA = 2147556376u;
                // Passes the buffer at SP+16 and the record's offset-7 address to the routine at
                // 2148060892.
                Dispatcher.Call(c,m,2148060892u);
                c.A0 = c.SP + 16u;
                c.A1 = 46u;
                c.RA = 2147556388u;
                // The routine at 2147556156 is called on the buffer with A1 = 46; a nonzero result
                // is treated as a byte address and set to zero, so the buffer ends there.
                Dispatcher.Call(c,m,2147556156u);
                if (c.V0 != c.ZR)
                {
                    m.WriteU8(c.V0,(byte)0);
                }
                c.A0 = c.SP + 16u;
                c.RA = 2147556408u;
                // The routine at 2148020228 gets the buffer, and its V0 result becomes one 32-bit
                // table entry.
                Dispatcher.Call(c,m,2148020228u);
                m.WriteU32(c.S1, c.V0);
                // Moves on to the next 32-byte record, the next 4-byte table slot and the next
                // count.
                c.S0 = c.S0 + 32u;
                c.S1 = c.S1 + 4u;
                c.S2 = c.S2 + 1u;
                Irq.Poll(c,m);
            }
            c.RA = m.ReadU32(c.SP + 64u);
            c.S3 = m.ReadU32(c.SP + 60u);
            c.V0 = 2149384192u;
            // The handled-record count goes to 2149384192 minus 27676 before S2 is restored from
            // the frame.
            m.WriteU16(c.V0 - 27676u,(ushort)c.S2);
            c.S2 = m.ReadU32(c.SP + 56u);
            c.S1 = m.ReadU32(c.SP + 52u);
            c.S0 = m.ReadU32(c.SP + 48u);
            c.SP = c.SP + 72u;
        }
        /// <summary>
        /// Runs the same body as gt2_ovr0_task0b10 but starts after the frame allocation, so SP
        /// must already point at a 72-byte frame; the registers are saved into it here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80011B74(CpuContext c, IMemory m)
        {
            c.A0 = 2147549184u;
            c.A0 = c.A0 + 7660u;
            c.A1 = 0u;
            m.WriteU32(c.SP + 64u, c.RA);
            m.WriteU32(c.SP + 60u, c.S3);
            m.WriteU32(c.SP + 56u, c.S2);
            m.WriteU32(c.SP + 52u, c.S1);
            m.WriteU32(c.SP + 48u, c.S0);
            c.RA = 2147556248u;
            Dispatcher.Call(c,m,2147549412u);
            c.V1 = 2148204544u;
            c.V0 = (uint)m.ReadU16(c.V0 + 4u);
            c.V1 = c.V1 - 26672u;
            c.V0 = c.V0 << 5;
            c.A0 = c.V0 + c.V1;
            c.V0 = (uint)m.ReadU8(c.A0 + 6u);
            c.V1 = 1u;
            c.V0 = c.V0 & 3u;
            if (c.V0 != c.V1)
            {
                c.S2 = 0u;
            }
            else
            {
                c.S2 = 0u;
                c.A0 = c.A0 + 32u;
                while (true)
                {
                    c.V0 = (uint)m.ReadU8(c.A0 + 6u);
                    c.V0 = c.V0 & 3u;
                    if (c.V0 != c.V1) break;
                    c.A0 = c.A0 + 32u;
                    Irq.Poll(c,m);
                }
                c.A0 = c.A0 + 32u;
                c.A0 = c.A0 - 32u;
                c.S2 = 0u;
            }
            c.S3 = 1u;
            c.V0 = 2149449728u;
            c.S1 = c.V0 + 13296u;
            c.S0 = c.A0 + 7u;
            c.V1 = (uint)m.ReadU16(c.A0 + 4u);
            c.V0 = 2149384192u;
            m.WriteU16(c.V0 - 27684u,(ushort)c.V1);
            while (true)
            {
                c.V0 = (uint)m.ReadU8(c.S0 - 1u);
                c.V0 = c.V0 & 3u;
                if (c.V0 == c.S3)
                {
                    c.A0 = c.SP + 16u;
                    break;
                }
                c.A0 = c.SP + 16u;
                c.A1 = c.S0;
                c.RA = 2147556376u;
                Dispatcher.Call(c,m,2148060892u);
                c.A0 = c.SP + 16u;
                c.A1 = 46u;
                c.RA = 2147556388u;
                Dispatcher.Call(c,m,2147556156u);
                if (c.V0 != c.ZR)
                {
                    m.WriteU8(c.V0,(byte)0);
                }
                c.A0 = c.SP + 16u;
                c.RA = 2147556408u;
                Dispatcher.Call(c,m,2148020228u);
                // Each 32-bit result lands 4 bytes after the previous one, so n handled records
                // fill n consecutive slots starting at 2149449728 + 13296.
                m.WriteU32(c.S1, c.V0);
                c.S0 = c.S0 + 32u;
                c.S1 = c.S1 + 4u;
                c.S2 = c.S2 + 1u;
                Irq.Poll(c,m);
            }
            c.RA = m.ReadU32(c.SP + 64u);
            c.S3 = m.ReadU32(c.SP + 60u);
            c.V0 = 2149384192u;
            m.WriteU16(c.V0 - 27676u,(ushort)c.S2);
            c.S2 = m.ReadU32(c.SP + 56u);
            c.S1 = m.ReadU32(c.SP + 52u);
            c.S0 = m.ReadU32(c.SP + 48u);
            c.SP = c.SP + 72u;
        }
        /// <summary>
        /// Starts with A0 already holding 2147549184, which this entry offsets by 7660; SP must
        /// already point at the 72-byte frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80011B78(CpuContext c, IMemory m)
        {
            c.A0 = c.A0 + 7660u;
            c.A1 = 0u;
            m.WriteU32(c.SP + 64u, c.RA);
            m.WriteU32(c.SP + 60u, c.S3);
            m.WriteU32(c.SP + 56u, c.S2);
            m.WriteU32(c.SP + 52u, c.S1);
            m.WriteU32(c.SP + 48u, c.S0);
            c.RA = 2147556248u;
            Dispatcher.Call(c,m,2147549412u);
            c.V1 = 2148204544u;
            c.V0 = (uint)m.ReadU16(c.V0 + 4u);
            c.V1 = c.V1 - 26672u;
            c.V0 = c.V0 << 5;
            c.A0 = c.V0 + c.V1;
            c.V0 = (uint)m.ReadU8(c.A0 + 6u);
            c.V1 = 1u;
            c.V0 = c.V0 & 3u;
            if (c.V0 != c.V1)
            {
                c.S2 = 0u;
            }
            else
            {
                c.S2 = 0u;
                c.A0 = c.A0 + 32u;
                while (true)
                {
                    c.V0 = (uint)m.ReadU8(c.A0 + 6u);
                    c.V0 = c.V0 & 3u;
                    if (c.V0 != c.V1) break;
                    c.A0 = c.A0 + 32u;
                    Irq.Poll(c,m);
                }
                c.A0 = c.A0 + 32u;
                c.A0 = c.A0 - 32u;
                c.S2 = 0u;
            }
            c.S3 = 1u;
            c.V0 = 2149449728u;
            c.S1 = c.V0 + 13296u;
            c.S0 = c.A0 + 7u;
            c.V1 = (uint)m.ReadU16(c.A0 + 4u);
            c.V0 = 2149384192u;
            m.WriteU16(c.V0 - 27684u,(ushort)c.V1);
            while (true)
            {
                c.V0 = (uint)m.ReadU8(c.S0 - 1u);
                c.V0 = c.V0 & 3u;
                if (c.V0 == c.S3)
                {
                    c.A0 = c.SP + 16u;
                    break;
                }
                c.A0 = c.SP + 16u;
                c.A1 = c.S0;
                c.RA = 2147556376u;
                Dispatcher.Call(c,m,2148060892u);
                c.A0 = c.SP + 16u;
                c.A1 = 46u;
                c.RA = 2147556388u;
                Dispatcher.Call(c,m,2147556156u);
                if (c.V0 != c.ZR)
                {
                    m.WriteU8(c.V0,(byte)0);
                }
                c.A0 = c.SP + 16u;
                c.RA = 2147556408u;
                Dispatcher.Call(c,m,2148020228u);
                m.WriteU32(c.S1, c.V0);
                c.S0 = c.S0 + 32u;
                c.S1 = c.S1 + 4u;
                c.S2 = c.S2 + 1u;
                Irq.Poll(c,m);
            }
            c.RA = m.ReadU32(c.SP + 64u);
            c.S3 = m.ReadU32(c.SP + 60u);
            c.V0 = 2149384192u;
            // For example, records with flags 0 and 2 followed by one with flag 1 leave a count of
            // 2 here.
            m.WriteU16(c.V0 - 27676u,(ushort)c.S2);
            c.S2 = m.ReadU32(c.SP + 56u);
            c.S1 = m.ReadU32(c.SP + 52u);
            c.S0 = m.ReadU32(c.SP + 48u);
            c.SP = c.SP + 72u;
        }
        /// <summary>
        /// Starts with A0 and A1 already set for the lookup call and RA already stored at SP+64, so
        /// only S3 to S0 are saved here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80011B84(CpuContext c, IMemory m)
        {
            m.WriteU32(c.SP + 60u, c.S3);
            m.WriteU32(c.SP + 56u, c.S2);
            m.WriteU32(c.SP + 52u, c.S1);
            m.WriteU32(c.SP + 48u, c.S0);
            c.RA = 2147556248u;
            Dispatcher.Call(c,m,2147549412u);
            c.V1 = 2148204544u;
            // The lookup's V0 is used directly as an address, and its 16-bit field at +4 picks the
            // record.
            c.V0 = (uint)m.ReadU16(c.V0 + 4u);
            c.V1 = c.V1 - 26672u;
            c.V0 = c.V0 << 5;
            c.A0 = c.V0 + c.V1;
            c.V0 = (uint)m.ReadU8(c.A0 + 6u);
            c.V1 = 1u;
            c.V0 = c.V0 & 3u;
            if (c.V0 != c.V1)
            {
                c.S2 = 0u;
            }
            else
            {
                c.S2 = 0u;
                c.A0 = c.A0 + 32u;
                while (true)
                {
                    c.V0 = (uint)m.ReadU8(c.A0 + 6u);
                    c.V0 = c.V0 & 3u;
                    if (c.V0 != c.V1) break;
                    c.A0 = c.A0 + 32u;
                    Irq.Poll(c,m);
                }
                c.A0 = c.A0 + 32u;
                c.A0 = c.A0 - 32u;
                // Both branches leave S2 at 0 before counting starts.
                c.S2 = 0u;
            }
            c.S3 = 1u;
            c.V0 = 2149449728u;
            c.S1 = c.V0 + 13296u;
            c.S0 = c.A0 + 7u;
            c.V1 = (uint)m.ReadU16(c.A0 + 4u);
            c.V0 = 2149384192u;
            m.WriteU16(c.V0 - 27684u,(ushort)c.V1);
            while (true)
            {
                c.V0 = (uint)m.ReadU8(c.S0 - 1u);
                c.V0 = c.V0 & 3u;
                if (c.V0 == c.S3)
                {
                    c.A0 = c.SP + 16u;
                    break;
                }
                c.A0 = c.SP + 16u;
                c.A1 = c.S0;
                c.RA = 2147556376u;
                Dispatcher.Call(c,m,2148060892u);
                c.A0 = c.SP + 16u;
                c.A1 = 46u;
                c.RA = 2147556388u;
                Dispatcher.Call(c,m,2147556156u);
                if (c.V0 != c.ZR)
                {
                    m.WriteU8(c.V0,(byte)0);
                }
                c.A0 = c.SP + 16u;
                c.RA = 2147556408u;
                Dispatcher.Call(c,m,2148020228u);
                m.WriteU32(c.S1, c.V0);
                c.S0 = c.S0 + 32u;
                c.S1 = c.S1 + 4u;
                c.S2 = c.S2 + 1u;
                Irq.Poll(c,m);
            }
            c.RA = m.ReadU32(c.SP + 64u);
            c.S3 = m.ReadU32(c.SP + 60u);
            c.V0 = 2149384192u;
            // The count is stored as 16 bits, so more than 65535 handled records would wrap.
            m.WriteU16(c.V0 - 27676u,(ushort)c.S2);
            c.S2 = m.ReadU32(c.SP + 56u);
            c.S1 = m.ReadU32(c.SP + 52u);
            c.S0 = m.ReadU32(c.SP + 48u);
            c.SP = c.SP + 72u;
        }
    }
}
