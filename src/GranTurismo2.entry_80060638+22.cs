/*
 * Small routines that run against a MIPS-style register context (CpuContext) and memory (IMemory),
 * taking arguments in A0-A3 and the stack slot at SP+16, returning results in V0, and reaching
 * other routines through Dispatcher.Call with RA set to the address to resume at. The entry_
 * methods each select a record by an index halfword inside the structure at S1, copy a few of its
 * bytes or halfwords into fixed slots of that structure, then restore S0-S2 and RA from an 80-byte
 * stack frame that must already hold them. The car-info routines share one table pointer kept in a
 * global word that gt2_main_arcade_func4 sets; gt2_main_shared_gtmode_func0 binary-searches that
 * table, and the others unpack offsets, counts and flags from an entry chosen by a dispatched
 * call. The remaining routines convert between numbers and five-character 6-bit codes, scan a
 * range table, and search text without regard to case, with loops calling Irq.Poll between
 * iterations.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Interrupts;
namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Selects a 16-byte record by the halfword at S1+6068 and copies its byte 12 into S1+80
        /// and S1+81; for index 3 the record starts at S1+2792+48, so the byte read is S1+2852.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80060638(CpuContext c, IMemory m)
        {
            // The index is sign-extended before scaling, so a stored 65535 acts as -1 and selects
            // the record just before the table start.
            c.V0 = (uint)((short)(ushort)((m).ReadU16(c.S1 + 6068u)));
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + 2792u;
            c.V0 = c.S1 + c.V0;
            c.V1 = (uint)((m).ReadU8(c.V0 + 12u));
            (m).WriteU8((c.S1 + 80u), (byte)(c.V1));
            // The same address is read a second time, so both destination bytes receive the value
            // at record offset 12.
            c.V0 = (uint)((m).ReadU8(c.V0 + 12u));
            (m).WriteU8((c.S1 + 81u), (byte)(c.V0));
            // Restoring must come last because S1, the structure base every access above relies
            // on, is overwritten here; the caller must have saved RA at SP+76 and S2, S1, S0 at
            // SP+72, +68, +64 of an 80-byte frame, which this pops.
            c.RA = (uint)((m).ReadU32(c.SP + 76u));
            c.S2 = (uint)((m).ReadU32(c.SP + 72u));
            c.S1 = (uint)((m).ReadU32(c.SP + 68u));
            c.S0 = (uint)((m).ReadU32(c.SP + 64u));
            c.SP += 80u;
        }

        /// <summary>
        /// Uses the 36-byte record chosen by the signed halfword at S1+6076, stride from (i*8+i)*4,
        /// so index 2 sits at S1+4632+72. It stores record halfword 26 at S1+76, copies record
        /// halfwords into the slots after S1+60, and may then overwrite S1+60 through S1+74 with
        /// eight halfwords built by dispatched calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80060664(CpuContext c, IMemory m)
        {
            c.V0 = (uint)((short)(ushort)((m).ReadU16(c.S1 + 6076u)));
            c.V1 = c.V0 << 3;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + 4632u;
            c.S2 = c.S1 + c.V1;
            c.V0 = (uint)((m).ReadU16(c.S2 + 26u));
            c.S0 = 0u;
            (m).WriteU16((c.S1 + 76u), (ushort)(c.V0));
            // The bound is fetched by a dispatched call with A0 = S1 before every comparison, so
            // it can change between passes; the comparison is signed, so a zero or negative V0
            // copies nothing.
            while (true)
            {
                c.A0 = c.S1;
                c.RA = 2147878548u;
                Dispatcher.Call(c, m, 2147874868u);
                c.V0 = (uint)(((int)c.S0 < (int)c.V0) ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V1 = c.S0 + 1u;
                    break;
                }
                // Source and destination are one slot apart: record halfword k at S2+12+2k goes to
                // S1+62+2k, so the value at S2+12 lands in S1+62 and this loop never writes S1+60.
                c.V1 = c.S0 + 1u;
                c.V0 = c.S0 << 1;
                c.S0 = c.V1;
                c.V1 = c.S0 << 1;
                c.V0 = c.V0 + c.S2;
                c.V0 = (uint)((m).ReadU16(c.V0 + 12u));
                c.V1 = c.S1 + c.V1;
                (m).WriteU16((c.V1 + 60u), (ushort)(c.V0));
                Irq.Poll(c, m);
            }
            // The call receives the structure and the signed record index; a zero V0 leaves the
            // slots filled by the first loop in place.
            c.A1 = (uint)((short)(ushort)((m).ReadU16(c.S1 + 6076u)));
            c.A0 = c.S1;
            c.RA = 2147878604u;
            Dispatcher.Call(c, m, 2147871396u);
            if (c.V0 == 0u)
            {
                c.A0 = c.S1;
            }
            else
            {
                // The callee gets three 16-byte areas at SP+16, SP+32 and SP+48, all below the
                // saved registers at SP+64; only the first one is copied back afterwards.
                c.A0 = c.S1;
                c.A1 = c.SP + 16u;
                c.A2 = c.SP + 32u;
                c.A3 = c.SP + 48u;
                c.RA = 2147878628u;
                Dispatcher.Call(c, m, 2147871132u);
                c.A1 = 0u;
                c.V1 = c.SP + 16u;
                c.A0 = c.S1;
                // Copies the halfwords at SP+16 through SP+30 to S1+60 through S1+74; A1 counts 1
                // to 8 and the test follows the store, so exactly eight stores happen.
                while (true)
                {
                    c.V0 = (uint)((m).ReadU16(c.V1));
                    c.V1 = c.V1 + 2u;
                    c.A1 = c.A1 + 1u;
                    (m).WriteU16((c.A0 + 60u), (ushort)(c.V0));
                    c.V0 = (uint)(((int)c.A1 < 8) ? 1 : 0);
                    if (c.V0 == 0u) break;
                    c.A0 = c.A0 + 2u;
                    Irq.Poll(c, m);
                }
                // Leaves A0 at S1+76, one slot past the last store, matching the pointer step
                // skipped on the final pass.
                c.A0 = c.A0 + 2u;
            }
            c.RA = (uint)((m).ReadU32(c.SP + 76u));
            c.S2 = (uint)((m).ReadU32(c.SP + 72u));
            c.S1 = (uint)((m).ReadU32(c.SP + 68u));
            c.S0 = (uint)((m).ReadU32(c.SP + 64u));
            c.SP += 80u;
        }

        /// <summary>
        /// Copies byte 33 of the same 36-byte record entry_80060664 selects (4665 = 4632 + 33) into
        /// S1+78; for index 1 the source is S1+4665+36.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80060714(CpuContext c, IMemory m)
        {
            c.V0 = (uint)((short)(ushort)((m).ReadU16(c.S1 + 6076u)));
            c.V1 = c.V0 << 3;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.S1;
            c.V0 = (uint)((m).ReadU8(c.V1 + 4665u));
            (m).WriteU8((c.S1 + 78u), (byte)(c.V0));
            c.RA = (uint)((m).ReadU32(c.SP + 76u));
            c.S2 = (uint)((m).ReadU32(c.SP + 72u));
            c.S1 = (uint)((m).ReadU32(c.SP + 68u));
            c.S0 = (uint)((m).ReadU32(c.SP + 64u));
            c.SP += 80u;
        }

        /// <summary>
        /// Picks a 28-byte record by the signed halfword at S1+6102, stride from (i*8-i)*4, based
        /// at S1+5456, and copies its bytes 18 and 21 to S1+82 and S1+83; index 2 reads S1+5512+18
        /// and S1+5512+21.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80060738(CpuContext c, IMemory m)
        {
            c.V1 = (uint)((short)(ushort)((m).ReadU16(c.S1 + 6102u)));
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + 5456u;
            c.V0 = c.S1 + c.V0;
            c.V1 = (uint)((m).ReadU8(c.V0 + 18u));
            (m).WriteU8((c.S1 + 82u), (byte)(c.V1));
            c.V0 = (uint)((m).ReadU8(c.V0 + 21u));
            (m).WriteU8((c.S1 + 83u), (byte)(c.V0));
            c.RA = (uint)((m).ReadU32(c.SP + 76u));
            c.S2 = (uint)((m).ReadU32(c.SP + 72u));
            c.S1 = (uint)((m).ReadU32(c.SP + 68u));
            c.S0 = (uint)((m).ReadU32(c.SP + 64u));
            c.SP += 80u;
        }

        /// <summary>
        /// Copies one byte from a 16-byte-stride table inside the structure, chosen by the signed
        /// halfword at S1+6104, into S1+116; index 5 reads S1+5627+80.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8006076C(CpuContext c, IMemory m)
        {
            c.V0 = (uint)((short)(ushort)((m).ReadU16(c.S1 + 6104u)));
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.S1;
            c.V0 = (uint)((m).ReadU8(c.V0 + 5627u));
            (m).WriteU8((c.S1 + 116u), (byte)(c.V0));
            c.RA = (uint)((m).ReadU32(c.SP + 76u));
            c.S2 = (uint)((m).ReadU32(c.SP + 72u));
            c.S1 = (uint)((m).ReadU32(c.SP + 68u));
            c.S0 = (uint)((m).ReadU32(c.SP + 64u));
            c.SP += 80u;
        }

        /// <summary>
        /// Same pattern as entry_8006076C with the index at S1+6106, the source byte at S1+5668+16i
        /// and the destination S1+117.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80060788(CpuContext c, IMemory m)
        {
            c.V0 = (uint)((short)(ushort)((m).ReadU16(c.S1 + 6106u)));
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.S1;
            c.V0 = (uint)((m).ReadU8(c.V0 + 5668u));
            (m).WriteU8((c.S1 + 117u), (byte)(c.V0));
            c.RA = (uint)((m).ReadU32(c.SP + 76u));
            c.S2 = (uint)((m).ReadU32(c.SP + 72u));
            c.S1 = (uint)((m).ReadU32(c.SP + 68u));
            c.S0 = (uint)((m).ReadU32(c.SP + 64u));
            c.SP += 80u;
        }

        /// <summary>
        /// Uses the 32-byte record at S1+5696+32i chosen by the signed halfword at S1+6108; this
        /// method and the next two each copy a byte pair ten bytes apart (13/23, 16/26, 19/29) into
        /// consecutive bytes from S1+110 up to S1+115.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800607A4(CpuContext c, IMemory m)
        {
            c.V0 = (uint)((short)(ushort)((m).ReadU16(c.S1 + 6108u)));
            c.V0 = c.V0 << 5;
            c.V0 = c.V0 + 5696u;
            c.V0 = c.S1 + c.V0;
            c.V1 = (uint)((m).ReadU8(c.V0 + 13u));
            (m).WriteU8((c.S1 + 110u), (byte)(c.V1));
            c.V0 = (uint)((m).ReadU8(c.V0 + 23u));
            (m).WriteU8((c.S1 + 111u), (byte)(c.V0));
            c.RA = (uint)((m).ReadU32(c.SP + 76u));
            c.S2 = (uint)((m).ReadU32(c.SP + 72u));
            c.S1 = (uint)((m).ReadU32(c.SP + 68u));
            c.S0 = (uint)((m).ReadU32(c.SP + 64u));
            c.SP += 80u;
        }

        /// <summary>
        /// Second of the three copies from the record at S1+5696+32i: bytes 16 and 26 go to S1+112
        /// and S1+113.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800607D0(CpuContext c, IMemory m)
        {
            c.V0 = (uint)((short)(ushort)((m).ReadU16(c.S1 + 6108u)));
            c.V0 = c.V0 << 5;
            c.V0 = c.V0 + 5696u;
            c.V0 = c.S1 + c.V0;
            c.V1 = (uint)((m).ReadU8(c.V0 + 16u));
            (m).WriteU8((c.S1 + 112u), (byte)(c.V1));
            c.V0 = (uint)((m).ReadU8(c.V0 + 26u));
            (m).WriteU8((c.S1 + 113u), (byte)(c.V0));
            c.RA = (uint)((m).ReadU32(c.SP + 76u));
            c.S2 = (uint)((m).ReadU32(c.SP + 72u));
            c.S1 = (uint)((m).ReadU32(c.SP + 68u));
            c.S0 = (uint)((m).ReadU32(c.SP + 64u));
            c.SP += 80u;
        }

        /// <summary>
        /// Third copy from the same record: bytes 19 and 29 go to S1+114 and S1+115, so index 1
        /// reads S1+5747 and S1+5757.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800607FC(CpuContext c, IMemory m)
        {
            c.V0 = (uint)((short)(ushort)((m).ReadU16(c.S1 + 6108u)));
            c.V0 = c.V0 << 5;
            c.V0 = c.V0 + 5696u;
            c.V0 = c.S1 + c.V0;
            c.V1 = (uint)((m).ReadU8(c.V0 + 19u));
            (m).WriteU8((c.S1 + 114u), (byte)(c.V1));
            c.V0 = (uint)((m).ReadU8(c.V0 + 29u));
            (m).WriteU8((c.S1 + 115u), (byte)(c.V0));
            c.RA = (uint)((m).ReadU32(c.SP + 76u));
            c.S2 = (uint)((m).ReadU32(c.SP + 72u));
            c.S1 = (uint)((m).ReadU32(c.SP + 68u));
            c.S0 = (uint)((m).ReadU32(c.SP + 64u));
            c.SP += 80u;
        }

        /// <summary>
        /// Reads the two-byte entry at index A0 of a fixed table and makes one or two dispatched
        /// calls to 2147977472 depending on whether its bytes match. Equal bytes give one call with
        /// that byte and 64; different bytes give two calls, the first byte with 0, then the second
        /// byte with 127. Every call gets the same base address in A0, 16384 in A3 and -1 in the
        /// stack argument slot at SP+16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_sharedovr_func3(CpuContext c, IMemory m)
        {
            c.SP -= 40u;
            c.V0 = 2148073472u;
            c.V0 = c.V0 + 5644u;
            // Entries are two bytes wide, so index 5 reads the bytes at table+10 and table+11.
            c.A0 = c.A0 << 1;
            c.A0 = c.A0 + c.V0;
            (m).WriteU32(c.SP + 36u, (c.RA));
            (m).WriteU32(c.SP + 32u, (c.S2));
            (m).WriteU32(c.SP + 28u, (c.S1));
            (m).WriteU32(c.SP + 24u, (c.S0));
            c.A1 = (uint)((m).ReadU8(c.A0));
            c.S2 = (uint)((m).ReadU8(c.A0 + 1u));
            if (c.A1 != c.S2)
            {
                c.S0 = 2149449728u;
                c.S0 += 11488u;
                // The base address and -1 are kept in S0 and S1, which this routine saved on
                // entry, so they are still at hand to set up the second call.
                c.A0 = c.S0;
                c.A2 = 0u;
                c.A3 = 16384u;
                c.S1 = uint.MaxValue;
                (m).WriteU32(c.SP + 16u, (c.S1));
                c.RA = 2147879092u;
                Dispatcher.Call(c, m, 2147977472u);
                c.A0 = c.S0;
                c.A1 = c.S2;
                c.A2 = 127u;
                c.A3 = 16384u;
                (m).WriteU32(c.SP + 16u, (c.S1));
            }
            else
            {
                c.S0 = 2149449728u;
                c.V0 = uint.MaxValue;
                (m).WriteU32(c.SP + 16u, (c.V0));
                c.A0 = 2149449728u;
                c.A0 += 11488u;
                c.A1 = c.S2;
                c.A2 = 64u;
                c.A3 = 16384u;
            }
            c.RA = 2147879120u;
            Dispatcher.Call(c, m, 2147977472u);
            c.RA = (uint)((m).ReadU32(c.SP + 36u));
            c.S2 = (uint)((m).ReadU32(c.SP + 32u));
            c.S1 = (uint)((m).ReadU32(c.SP + 28u));
            c.S0 = (uint)((m).ReadU32(c.SP + 24u));
            c.SP += 40u;
        }

        /// <summary>
        /// Turns the value in A0 into five characters at A1 followed by a zero byte and returns A1
        /// in V0. Each character is a 64-entry table lookup of one 6-bit group, taken from the low
        /// bits upward and stored from position 4 down to 0, so the first character carries bits
        /// 24-29 and anything above bit 29 is dropped. For A0 = 65 (1*64 + 1), positions 3 and 4
        /// hold table entry 1 and positions 0 to 2 hold entry 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_alphanumeric_func0(CpuContext c, IMemory m)
        {
            c.A2 = 4u;
            c.V0 = 2148073472u;
            c.T0 = c.V0 + 5664u;
            c.A3 = uint.MaxValue;
            while (true)
            {
                c.V0 = c.A0 & 63u;
                c.A0 = c.A0 >> 6;
                c.V1 = c.A1 + c.A2;
                c.V0 = c.V0 + c.T0;
                c.V0 = (uint)((m).ReadU8(c.V0));
                c.A2 = c.A2 - 1u;
                // A2 counts from 4 down to -1, and the exit test comes before the store, so the
                // character for position 0 is written after the loop.
                if (c.A2 == c.A3) break;
                (m).WriteU8(c.V1, (byte)(c.V0));
                Irq.Poll(c, m);
            }
            (m).WriteU8(c.V1, (byte)(c.V0));
            (m).WriteU8((c.A1 + 5u), 0);
            c.V0 = c.A1;
        }

        /// <summary>
        /// Packs the five characters at A0 into one number in the layout
        /// gt2_main_alphanumeric_func0 produces. Each byte, sign-extended, indexes a fixed byte
        /// table, and the value found for character k is shifted left by 24-6k (24, 18, 12, 6, 0)
        /// and OR'ed in. Values are not masked, so each table value must fit in 6 bits to stay in
        /// its own field; a byte above 127 indexes below the table start.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_hash_car_id(CpuContext c, IMemory m)
        {
            c.V0 = 2149515264u;
            c.V0 = c.V0 - 2512u;
            c.T0 = (uint)((sbyte)(m).ReadU8(c.A0));
            c.A3 = (uint)((sbyte)(m).ReadU8(c.A0 + 1u));
            c.A2 = (uint)((sbyte)(m).ReadU8(c.A0 + 2u));
            c.V1 = (uint)((sbyte)(m).ReadU8(c.A0 + 3u));
            c.A0 = (uint)((sbyte)(m).ReadU8(c.A0 + 4u));
            c.T0 = c.T0 + c.V0;
            c.A3 = c.A3 + c.V0;
            c.A2 = c.A2 + c.V0;
            c.V1 = c.V1 + c.V0;
            c.A0 = c.A0 + c.V0;
            c.A1 = (uint)((m).ReadU8(c.V1));
            c.V1 = (uint)((m).ReadU8(c.A0));
            c.V0 = (uint)((m).ReadU8(c.A2));
            c.A0 = (uint)((m).ReadU8(c.A3));
            c.A1 = c.A1 << 6;
            c.V1 = c.V1 | c.A1;
            c.V0 = c.V0 << 12;
            c.V1 = c.V1 | c.V0;
            c.A0 = c.A0 << 18;
            c.V0 = (uint)((m).ReadU8(c.T0));
            c.V1 = c.V1 | c.A0;
            c.V0 = c.V0 << 24;
            c.V0 = c.V1 | c.V0;
        }

        /// <summary>
        /// Scans a fixed table of 8-byte entries (word at +0, halfword limit at +4) for the first i
        /// whose limit is at most A0 while A0 is below the limit of entry i+1, then returns entry
        /// i's word. Comparisons are unsigned, so with limits 0, 100, 200 a key of 150 matches
        /// entry 1. Entries 0 to 1119 are tried, the limit of entry 1120 is the last one read, and
        /// if nothing matches the word of entry 0 is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_unknown_task3(CpuContext c, IMemory m)
        {
            c.A2 = 0u;
            c.V0 = 2149449728u;
            c.V1 = c.V0 - 2608u;
            c.A3 = c.V1;
            // A1 is the byte offset of entry i+1 from the table base, kept in step with V1 (entry
            // i) so each pass can read the next entry's limit.
            c.A1 = 8u;
            while (true)
            {
                c.V0 = (uint)((m).ReadU16(c.V1 + 4u));
                c.V0 = (uint)((c.A0 < c.V0) ? 1 : 0);
                // A key below entry i's own limit just moves on to the next entry, so the first
                // bracketing pair in table order wins.
                if (c.V0 != 0u)
                {
                    c.V0 = c.A1 + c.A3;
                }
                else
                {
                    c.V0 = c.A1 + c.A3;
                    c.V0 = (uint)((m).ReadU16(c.V0 + 4u));
                    c.V0 = (uint)((c.A0 < c.V0) ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.V0 = (uint)((m).ReadU32(c.V1));
                        return;
                    }
                }
                c.V1 = c.V1 + 8u;
                c.A2 = c.A2 + 1u;
                c.V0 = (uint)(((int)c.A2 < 1120) ? 1 : 0);
                if (c.V0 == 0u) break;
                c.A1 = c.A1 + 8u;
                Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 8u;
            c.V0 = 2149449728u;
            c.V0 = (m).ReadU32(c.V0 - 2608u);
        }

        /// <summary>
        /// Stores A0 in the global word that the car-info lookups below read as their table
        /// pointer, then calls 2147866784 with A0 = 1 and returns that call's V0 unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_arcade_func4(CpuContext c, IMemory m)
        {
            c.SP -= 24u;
            c.A1 = c.A0;
            c.V0 = 2149384192u;
            c.A0 = 1u;
            (m).WriteU32(c.SP + 16u, (c.RA));
            (m).WriteU32(c.V0 - 27688u, (c.A1));
            // RA is overwritten for the dispatched call, which is why it was saved at SP+16 first.
            c.RA = 2147879444u;
            Dispatcher.Call(c, m, 2147866784u);
            c.RA = (uint)((m).ReadU32(c.SP + 16u));
            c.SP += 24u;
        }

        /// <summary>
        /// Binary search over the table the global pointer refers to: the halfword at +4 is the
        /// entry count and 8-byte entries start at +8 with the key word first, sorted ascending as
        /// unsigned numbers. It returns the index of the entry equal to A0; a miss also returns 0,
        /// which a caller cannot tell apart from a hit at index 0. With keys 10, 20, 30, 40, key 30
        /// is found at mid 2 on the first probe, while key 25 narrows to lo = hi = 2 and returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_gtmode_func0(CpuContext c, IMemory m)
        {
            c.V0 = 2149384192u;
            c.T0 = (m).ReadU32(c.V0 - 27688u);
            c.A3 = 0u;
            c.A2 = (uint)((m).ReadU16(c.T0 + 4u));
            while (true)
            {
                c.V0 = c.A3 + c.A2;
                // The midpoint uses a signed shift of lo+hi; lo starts at 0 and only grows, so
                // this is plain halving.
                c.V1 = (uint)(((int)c.V0 >> 1));
                c.V0 = c.V1 << 3;
                c.V0 = c.T0 + c.V0;
                c.A1 = (uint)((m).ReadU32(c.V0 + 8u));
                c.V0 = (uint)(((int)c.A3 < (int)c.A2) ? 1 : 0);
                // The equality test runs before the empty-range check, so when lo equals hi the
                // entry at index lo is still compared.
                if (c.A0 == c.A1)
                {
                    c.V0 = c.V1;
                    return;
                }
                c.V0 = (uint)((c.A1 < c.A0) ? 1 : 0);
                if ((int)c.A3 >= (int)c.A2)
                {
                    c.V0 = 0u;
                    return;
                }
                // Keys below A0 move lo past mid; otherwise hi becomes mid, which acts as an
                // exclusive upper bound.
                if (c.V0 != 0u)
                {
                    c.A3 = c.V1 + 1u;
                }
                else
                {
                    c.A2 = c.V1;
                }
                Irq.Poll(c, m);
            }
        }

        /// <summary>
        /// Keeps the table pointer from the global in S0 and the output address A1 in S1, calls
        /// 2147879460 with the caller's A0, and uses V0 as an entry index. It reads the word at
        /// table+12+8*index, the second word of that entry given entries start at +8. The low 18
        /// bits (mask 196608|65535 = 262143) are an offset added to the table pointer and stored at
        /// the output address, and bits 18-22 plus one are returned, giving 1 to 32. A word with
        /// offset 256 and 3 in bits 18-22 stores table+256 and returns 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_carinfo_block_and_paint_count_for_car(CpuContext c, IMemory m)
        {
            c.SP -= 32u;
            c.V0 = 2149384192u;
            (m).WriteU32(c.SP + 16u, (c.S0));
            c.S0 = (m).ReadU32(c.V0 - 27688u);
            (m).WriteU32(c.SP + 20u, (c.S1));
            (m).WriteU32(c.SP + 24u, (c.RA));
            c.S1 = c.A1;
            c.RA = 2147879592u;
            Dispatcher.Call(c, m, 2147879460u);
            c.A0 = 196608u;
            c.V0 = c.V0 << 3;
            c.V0 = c.S0 + c.V0;
            c.V1 = (m).ReadU32(c.V0 + 12u);
            c.A0 = c.A0 | 65535u;
            c.V0 = c.V1 >> 18;
            c.V1 = c.V1 & c.A0;
            c.V0 = c.V0 & 31u;
            c.S0 = c.S0 + c.V1;
            (m).WriteU32(c.S1, (c.S0));
            c.RA = (uint)((m).ReadU32(c.SP + 24u));
            c.S1 = (uint)((m).ReadU32(c.SP + 20u));
            c.S0 = (uint)((m).ReadU32(c.SP + 16u));
            c.V0 = c.V0 + 1u;
            c.SP += 32u;
        }

        /// <summary>
        /// Calls 2147879560 with A1 pointing at the stack slot SP+16, then takes the word stored
        /// there as a pointer P and V0 as a count n. Returns P + 3n + 1, or 0 when P is 0; P with n
        /// = 4 gives P+13.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_carinfo_name_text_for_car(CpuContext c, IMemory m)
        {
            c.SP -= 32u;
            (m).WriteU32(c.SP + 24u, (c.RA));
            c.A1 = c.SP + 16u;
            c.RA = 2147879672u;
            Dispatcher.Call(c, m, 2147879560u);
            c.A0 = (uint)((m).ReadU32(c.SP + 16u));
            c.V1 = c.V0;
            if (c.A0 != 0u)
            {
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.A0 + c.V0;
                c.V0 = c.V0 + 1u;
            }
            else
            {
                c.V0 = 0u;
            }
            c.RA = (uint)((m).ReadU32(c.SP + 24u));
            c.SP += 32u;
        }

        /// <summary>
        /// Same index lookup as gt2_main_carinfo_block_and_paint_count_for_car, but it returns bits
        /// 23-26 of the entry's second word, a value from 0 to 15, and stores nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_arcade_func50(CpuContext c, IMemory m)
        {
            c.SP -= 24u;
            c.V0 = 2149384192u;
            (m).WriteU32(c.SP + 16u, (c.S0));
            c.S0 = (m).ReadU32(c.V0 - 27688u);
            (m).WriteU32(c.SP + 20u, (c.RA));
            c.RA = 2147879756u;
            Dispatcher.Call(c, m, 2147879460u);
            c.V0 = c.V0 << 3;
            c.RA = (uint)((m).ReadU32(c.SP + 20u));
            c.S0 = c.S0 + c.V0;
            c.V0 = (m).ReadU32(c.S0 + 12u);
            c.S0 = (uint)((m).ReadU32(c.SP + 16u));
            c.V0 = c.V0 >> 23;
            c.V0 = c.V0 & 15u;
            c.SP += 24u;
        }

        /// <summary>
        /// Calls 2147879728 and tests one bit of its result, chosen by the byte at a global
        /// address: mode 0 tests bit 0, mode 1 bit 1, mode 2 bit 3, and any other mode bit 2.
        /// Returns 1 when that bit is clear and 0 when it is set; for a result of 5 (bits 0 and 2),
        /// mode 1 returns 1 while modes 0 and 3 return 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_arcade_func5(CpuContext c, IMemory m)
        {
            c.SP -= 24u;
            (m).WriteU32(c.SP + 16u, (c.RA));
            c.RA = 2147879808u;
            Dispatcher.Call(c, m, 2147879728u);
            c.A0 = c.V0;
            c.V0 = 2149384192u;
            c.V1 = (uint)((m).ReadU8(c.V0 - 26400u));
            c.V0 = 1u;
            if (c.V1 == c.V0)
            {
                c.V0 = (uint)(((int)c.V1 < 2) ? 1 : 0);
                c.V0 = c.A0 >> 1;
                c.V0 = c.V0 ^ 1u;
            }
            else
            {
                c.V0 = (uint)(((int)c.V1 < 2) ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = 2u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = c.A0 >> 2;
                        c.V0 = c.A0 >> 3;
                        c.V0 = c.V0 ^ 1u;
                    }
                    else
                    {
                        c.V0 = c.A0 >> 2;
                        c.V0 = c.V0 ^ 1u;
                    }
                }
                else
                {
                    c.V0 = 2u;
                    if (c.V1 == 0u)
                    {
                        c.V0 = c.A0 >> 2;
                        c.V0 = c.A0 ^ 1u;
                    }
                    else
                    {
                        c.V0 = c.A0 >> 2;
                        c.V0 = c.V0 ^ 1u;
                    }
                }
            }
            // The mask keeps only the low bit, turning the shifted and inverted value into 0 or 1.
            c.V0 = c.V0 & 1u;
            c.RA = (uint)((m).ReadU32(c.SP + 16u));
            c.SP += 24u;
        }

        /// <summary>
        /// Uses the same call and stack slot as gt2_main_carinfo_name_text_for_car; with pointer P
        /// and count n it stores P at the address in A1 and P + 2n at the address in A2, so n = 4
        /// gives P and P+8. P is stored as it is, even when 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_carinfo_swatches_and_letters_for_car(CpuContext c, IMemory m)
        {
            c.SP -= 40u;
            (m).WriteU32(c.SP + 24u, (c.S0));
            c.S0 = c.A1;
            (m).WriteU32(c.SP + 28u, (c.S1));
            c.S1 = c.A2;
            (m).WriteU32(c.SP + 32u, (c.RA));
            c.A1 = c.SP + 16u;
            c.RA = 2147879948u;
            Dispatcher.Call(c, m, 2147879560u);
            c.V1 = (uint)((m).ReadU32(c.SP + 16u));
            c.A0 = c.V0 << 1;
            (m).WriteU32(c.S0, (c.V1));
            c.V1 = c.V1 + c.A0;
            (m).WriteU32(c.S1, (c.V1));
            c.RA = (uint)((m).ReadU32(c.SP + 32u));
            c.S1 = (uint)((m).ReadU32(c.SP + 28u));
            c.S0 = (uint)((m).ReadU32(c.SP + 24u));
            c.SP += 40u;
        }

        /// <summary>
        /// Adds a third output to the pattern of gt2_main_carinfo_swatches_and_letters_for_car: P,
        /// P + 2n and P + 3n go to the addresses in A1, A2 and A3. For n = 4 these are P, P+8 and
        /// P+12; P + 3n is one byte before the pointer gt2_main_carinfo_name_text_for_car returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_menuarcade_func200(CpuContext c, IMemory m)
        {
            c.SP -= 40u;
            (m).WriteU32(c.SP + 24u, (c.S0));
            c.S0 = c.A1;
            (m).WriteU32(c.SP + 28u, (c.S1));
            c.S1 = c.A2;
            (m).WriteU32(c.SP + 32u, (c.S2));
            c.S2 = c.A3;
            (m).WriteU32(c.SP + 36u, (c.RA));
            c.A1 = c.SP + 16u;
            c.RA = 2147880028u;
            Dispatcher.Call(c, m, 2147879560u);
            c.V1 = (uint)((m).ReadU32(c.SP + 16u));
            c.A0 = c.V0 << 1;
            (m).WriteU32(c.S0, (c.V1));
            c.V1 = c.V1 + c.A0;
            (m).WriteU32(c.S1, (c.V1));
            c.V1 = c.V1 + c.V0;
            (m).WriteU32(c.S2, (c.V1));
            c.RA = (uint)((m).ReadU32(c.SP + 36u));
            c.S2 = (uint)((m).ReadU32(c.SP + 32u));
            c.S1 = (uint)((m).ReadU32(c.SP + 28u));
            c.S0 = (uint)((m).ReadU32(c.SP + 24u));
            c.SP += 40u;
        }

        /// <summary>
        /// Case-insensitive search for the character A0 among the A2 bytes at A1, returning the
        /// first matching index, or 0 when none matches or A2 is zero or negative. Both sides fold
        /// ASCII A-Z to lower case through the unsigned test x-65 &lt; 26, which wraps for smaller
        /// codes so they stay unchanged; buffer bytes are sign-extended first. Searching for 'B' in
        /// "abc" returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_gtmode_task60(CpuContext c, IMemory m)
        {
            c.V0 = c.A0 - 65u;
            c.V0 = (uint)((c.V0 < 26u) ? 1 : 0);
            c.A3 = 0u;
            if (c.V0 != 0u)
            {
                c.A0 = c.A0 + 32u;
            }
            while (true)
            {
                c.V0 = (uint)(((int)c.A3 < (int)c.A2) ? 1 : 0);
                c.V0 = c.A1 + c.A3;
                if ((int)c.A3 >= (int)c.A2) break;
                c.V1 = (uint)((sbyte)(m).ReadU8(c.V0));
                c.V0 = c.V1 - 65u;
                c.V0 = (uint)((c.V0 < 26u) ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V1 = c.V1 + 32u;
                }
                c.V0 = c.A3;
                if (c.A0 == c.V1) return;
                c.A3 = c.A3 + 1u;
                Irq.Poll(c, m);
            }
            c.V0 = 0u;
        }

        /// <summary>
        /// Calls 2147879916 with the stack slots SP+16 and SP+20 as outputs, then passes the
        /// caller's A1, the word left at SP+20 and the first call's V0 to 2147880080, returning
        /// that call's V0; only the SP+20 word is forwarded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_gtmode_task6(CpuContext c, IMemory m)
        {
            c.SP -= 32u;
            (m).WriteU32(c.SP + 24u, (c.S0));
            // The caller's A1 is kept in S0, saved on entry, because the first call reuses A1 for
            // its output pointer.
            c.S0 = c.A1;
            c.A1 = c.SP + 16u;
            (m).WriteU32(c.SP + 28u, (c.RA));
            c.A2 = c.SP + 20u;
            c.RA = 2147880200u;
            Dispatcher.Call(c, m, 2147879916u);
            c.A0 = c.S0;
            c.A1 = (uint)((m).ReadU32(c.SP + 20u));
            c.A2 = c.V0;
            c.RA = 2147880216u;
            Dispatcher.Call(c, m, 2147880080u);
            c.RA = (uint)((m).ReadU32(c.SP + 28u));
            c.S0 = (uint)((m).ReadU32(c.SP + 24u));
            c.SP += 32u;
        }
    }
}
