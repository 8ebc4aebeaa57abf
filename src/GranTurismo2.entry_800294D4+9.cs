/*
 * Routines that act on an object whose address arrives in A0, working only through the emulated
 * register file in CpuContext and the byte-addressed IMemory, with arguments in A0-A3 and results
 * in V0. Non-leaf routines carve a frame from SP and save RA and the S registers they use.
 * entry_800297F4 calls entry_8002975C and entry_800294D4 for index 0 and then index 1, each step
 * gated by a flag bit, and entry_800294D4 in turn passes a 272-byte record to entry_800298FC and
 * entry_8002993C. entry_800299D8 resets the byte fields at object offsets 748-753 and picks a
 * requested value, and entry_80029C54 and entry_80029C60 write such a request with a flag.
 * entry_80029B60 compares the requested value with the current one on each call and dispatches
 * when they differ. Calls to other routines go through Dispatcher.Call with an absolute target
 * address, after RA is loaded with the address execution continues from.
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
        /// Handles the 272-byte record at A0 + 196 + A1 * 272, with A0 kept in S5 and the record
        /// address in S4. When record and global byte flags allow it, the record is first copied to
        /// the stack, the copy is adjusted and passed through three calls with A2 = 1. The live
        /// record then always goes through the same three calls with A2 = 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800294D4(CpuContext c, IMemory m)
        {
            // Reserves a 352-byte frame: SP+16..24 hold outgoing stack arguments, SP+32..303 the
            // record copy, SP+304..315 a scratch block, and SP+320..347 the saved S0-S5 and RA.
            c.SP = c.SP - 352u;
            m.WriteU32(c.SP + 340u, c.S5);
            c.S5 = c.A0;
            // V0 = ((A1 * 16 + A1) * 16) + 196 = A1 * 272 + 196; for A1 = 1 that is 468, so S4
            // points at the second 272-byte record after offset 196.
            c.V0 = unchecked(c.A1 << 4);
            c.V0 = unchecked(c.V0 + c.A1);
            c.V0 = unchecked(c.V0 << 4);
            c.V0 = unchecked(c.V0 + 196u);
            m.WriteU32(c.SP + 336u, c.S4);
            c.S4 = unchecked(c.S5 + c.V0);
            m.WriteU32(c.SP + 344u, c.RA);
            m.WriteU32(c.SP + 332u, c.S3);
            m.WriteU32(c.SP + 328u, c.S2);
            m.WriteU32(c.SP + 324u, c.S1);
            m.WriteU32(c.SP + 320u, c.S0);
            // A0 ends up 1 only when byte R+259 is zero, byte R+265 is nonzero, global byte G+10
            // is nonzero and global byte G+8 is 2 or more, where R is the record and G the address
            // built below. Every other path leaves A0 at 0 and skips the copy block.
            c.V0 = m.ReadU8(c.S4 + 259u);
            if (c.V0 != 0u)
            {
                c.A0 = 0u;
            }
            else
            {
                c.A0 = 0u;
                c.V0 = m.ReadU8(c.S4 + 265u);
                if (c.V0 == 0u)
                {
                    c.V0 = 2149384192u;
                }
                else
                {
                    c.V0 = 2149384192u;
                    // G = 2149384192 - 26400 + 49020, kept in V1 for the two byte reads.
                    c.V0 = unchecked(c.V0 - 26400u);
                    c.V1 = 49020u;
                    c.V1 = unchecked(c.V0 + c.V1);
                    c.V0 = m.ReadU8(c.V1 + 10u);
                    if (c.V0 != 0u)
                    {
                        c.V0 = m.ReadU8(c.V1 + 8u);
                        // ReadU8 zero-extends, so the signed compare is a plain value test: a byte
                        // of 0 or 1 gives V0 = 1 and A0 = 0, and a byte of 2 or more gives A0 = 1.
                        c.V0 = unchecked((int)(c.V0) < 2 ? 1u : 0u);
                        c.A0 = c.V0 ^ 1u;
                    }
                }
            }
            if (c.A0 == 0u)
            {
                c.V1 = c.SP + 32u;
            }
            else
            {
                c.V1 = c.SP + 32u;
                c.V0 = c.S4 + 0u;
                c.A0 = c.S4 + 272u;
                // Copies the record 16 bytes per pass from S4 to SP+32 until the source reaches
                // S4+272. That takes 17 passes, which fill SP+32..303 and stop just short of the
                // scratch block at SP+304.
                do
                {
                    c.T0 = m.ReadU32(c.V0);
                    c.T1 = m.ReadU32(c.V0 + 4u);
                    c.T2 = m.ReadU32(c.V0 + 8u);
                    c.T3 = m.ReadU32(c.V0 + 12u);
                    m.WriteU32(c.V1, c.T0);
                    m.WriteU32(c.V1 + 4u, c.T1);
                    m.WriteU32(c.V1 + 8u, c.T2);
                    m.WriteU32(c.V1 + 12u, c.T3);
                    c.V0 = c.V0 + 16u;
                    // The exit test comes before the destination step and the Irq.Poll call, so
                    // the last pass neither advances V1 nor polls.
                    if (c.V0 == c.A0) break;
                    c.V1 = c.V1 + 16u;
                    Irq.Poll(c, m);
                } while (true);
                c.V1 = c.V1 + 16u;
                // SP+196 is offset 164 inside the copy, the same offset entry_800298FC passes on
                // for a record, so the next three calls work on that part of the copy.
                c.S0 = c.SP + 196u;
                c.A0 = c.S0 + 0u;
                c.S2 = c.SP + 304u;
                c.A1 = c.S2 + 0u;
                c.V0 = 13107u;
                // Three words at SP+304 (0, 13107, 32768) are passed through A1 to the routine at
                // 2147987536, together with the copy's offset-164 block in A0.
                m.WriteU32(c.SP + 304u, 0u);
                m.WriteU32(c.S2 + 4u, c.V0);
                c.V0 = 32768u;
                m.WriteU32(c.S2 + 8u, c.V0);
                c.RA = 2147653052u;
                Dispatcher.Call(c, m, 2147987536u);
                c.A0 = c.S0 + 0u;
                c.A1 = 0u;
                // A2 = 4294967264 is -32 as a signed 32-bit value; A3 is 0.
                c.A2 = 4294967264u;
                c.A3 = c.A1 + 0u;
                c.RA = 2147653072u;
                Dispatcher.Call(c, m, 2147987592u);
                c.A0 = c.S0 + 0u;
                c.A1 = 4096u;
                c.A2 = c.A1 + 0u;
                // A1 and A2 are 4096, and A3 = 4294963200 is -4096 as a signed value.
                c.A3 = 4294963200u;
                c.RA = 2147653092u;
                Dispatcher.Call(c, m, 2147988060u);
                // The first four halfwords of the copy become 0, 0, 120, 32. S0 = 120 and S3 = 32
                // are reused below for the third and fourth halfwords of the scratch block.
                c.S1 = c.SP + 32u;
                c.A0 = c.S1 + 0u;
                // A1 = 4294967236 is -60 signed, paired with A2 = 60 and A3 = 16. The fifth to
                // seventh arguments go on the stack at SP+16, SP+20 and SP+24 as -16, 120 and
                // 32767.
                c.A1 = 4294967236u;
                c.A2 = 60u;
                c.A3 = 16u;
                c.S0 = 120u;
                c.S3 = 32u;
                c.V0 = 4294967280u;
                m.WriteU16(c.SP + 32u, unchecked((ushort)(0u)));
                m.WriteU16(c.S1 + 2u, unchecked((ushort)(0u)));
                m.WriteU16(c.S1 + 4u, unchecked((ushort)(c.S0)));
                m.WriteU16(c.S1 + 6u, unchecked((ushort)(c.S3)));
                m.WriteU32(c.SP + 16u, c.V0);
                c.V0 = 32767u;
                m.WriteU32(c.SP + 20u, c.S0);
                m.WriteU32(c.SP + 24u, c.V0);
                c.RA = 2147653160u;
                Dispatcher.Call(c, m, 2147988256u);
                c.A0 = c.S5 + 148u;
                c.A1 = c.S2 + 0u;
                c.V0 = 100u;
                // Reuses SP+304 as four halfwords 100, 20, 120, 32 and passes it with S5+148 to
                // the routine at 2148008780, the same routine entry_8002975C calls with an 8-byte
                // table entry.
                m.WriteU16(c.SP + 304u, unchecked((ushort)(c.V0)));
                c.V0 = 20u;
                m.WriteU16(c.SP + 306u, unchecked((ushort)(c.V0)));
                m.WriteU16(c.SP + 308u, unchecked((ushort)(c.S0)));
                m.WriteU16(c.SP + 310u, unchecked((ushort)(c.S3)));
                c.RA = 2147653196u;
                Dispatcher.Call(c, m, 2148008780u);
                c.A1 = 0u;
                // The routine at 2148001664 is called twice with the word at S5+156 and the block
                // at SP+304. The first call sees the block as 0, 0, 120, 32; the second sees 1, 1,
                // 118, 30, after the first two halfwords become 1 and the last two drop by 2.
                m.WriteU16(c.SP + 306u, unchecked((ushort)(0u)));
                m.WriteU16(c.SP + 304u, unchecked((ushort)(0u)));
                c.A0 = m.ReadU32(c.S5 + 156u);
                c.A2 = c.S2 + 0u;
                c.RA = 2147653220u;
                Dispatcher.Call(c, m, 2148001664u);
                c.A1 = 0u;
                c.V0 = 1u;
                m.WriteU16(c.SP + 306u, unchecked((ushort)(c.V0)));
                m.WriteU16(c.SP + 304u, unchecked((ushort)(c.V0)));
                c.V0 = m.ReadU16(c.SP + 308u);
                c.V1 = m.ReadU16(c.SP + 310u);
                // Reads back 120 and 32 and subtracts 2 from each, giving 118 and 30.
                c.V0 = unchecked(c.V0 - 2u);
                c.V1 = unchecked(c.V1 - 2u);
                m.WriteU16(c.SP + 308u, unchecked((ushort)(c.V0)));
                m.WriteU16(c.SP + 310u, unchecked((ushort)(c.V1)));
                c.A0 = m.ReadU32(c.S5 + 156u);
                c.A2 = c.S2 + 0u;
                c.RA = 2147653272u;
                Dispatcher.Call(c, m, 2148001664u);
                // With A2 = 1 the copy at SP+32 goes through entry_800298FC (target 2147653884),
                // then the routine at 2147570780, then entry_8002993C (target 2147653948). These
                // target values equal the addresses in those methods' names.
                c.A0 = c.S5 + 0u;
                c.A1 = c.S1 + 0u;
                c.A2 = 1u;
                c.RA = 2147653288u;
                Dispatcher.Call(c, m, 2147653884u);
                // A0 = 2148204544 - 27392 + 4, the same global address entry_800299D8 keeps in S2.
                c.A0 = 2148204544u;
                c.A0 = unchecked(c.A0 - 27392u);
                c.A0 = unchecked(c.A0 + 4u);
                c.A1 = c.S1 + 0u;
                c.A2 = 1u;
                c.RA = 2147653312u;
                Dispatcher.Call(c, m, 2147570780u);
                c.A0 = c.S5 + 0u;
                c.A1 = c.S1 + 0u;
                c.A2 = 1u;
                c.RA = 2147653328u;
                Dispatcher.Call(c, m, 2147653948u);
            }
            // Whatever the flags decided, the live record at S4 then goes through the same three
            // calls, this time with A2 = 0.
            c.A0 = c.S5 + 0u;
            c.A1 = c.S4 + 0u;
            c.A2 = 0u;
            c.RA = 2147653344u;
            Dispatcher.Call(c, m, 2147653884u);
            c.A0 = 2148204544u;
            c.A0 = unchecked(c.A0 - 27392u);
            c.A0 = unchecked(c.A0 + 4u);
            c.A1 = c.S4 + 0u;
            c.A2 = 0u;
            c.RA = 2147653368u;
            Dispatcher.Call(c, m, 2147570780u);
            c.A0 = c.S5 + 0u;
            c.A1 = c.S4 + 0u;
            c.A2 = 0u;
            c.RA = 2147653384u;
            Dispatcher.Call(c, m, 2147653948u);
            // Restores the saved registers and releases the 352 bytes, so callers see S0-S5, RA
            // and SP as they left them.
            c.RA = m.ReadU32(c.SP + 344u);
            c.S5 = m.ReadU32(c.SP + 340u);
            c.S4 = m.ReadU32(c.SP + 336u);
            c.S3 = m.ReadU32(c.SP + 332u);
            c.S2 = m.ReadU32(c.SP + 328u);
            c.S1 = m.ReadU32(c.SP + 324u);
            c.S0 = m.ReadU32(c.SP + 320u);
            c.SP = c.SP + 352u;
        }

        /// <summary>
        /// Calls the routine at 2147652564 with the object in A0, then entry_800294D4 (target
        /// 2147652820) with the same object and A1 = 0, so entry_800294D4 works on record 0. S0
        /// carries the object across the first call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002972C(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            m.WriteU32(c.SP + 20u, c.RA);
            c.S0 = c.A0;
            c.RA = 2147653440u;
            Dispatcher.Call(c, m, 2147652564u);
            c.A0 = c.S0;
            c.A1 = 0u;
            c.RA = 2147653452u;
            Dispatcher.Call(c, m, 2147652820u);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Copies a 16-byte constant table at 2147680256 - 3588 into SP+16..31 and selects its
        /// 8-byte entry A1. That entry goes to the routine at 2148008780 twice, once with
        /// object+164 and once with object+180.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002975C(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 48u;
            m.WriteU32(c.SP + 36u, c.S1);
            c.S1 = c.A0;
            c.V0 = 2147680256u;
            c.A0 = c.S1 + 164u;
            m.WriteU32(c.SP + 40u, c.RA);
            m.WriteU32(c.SP + 32u, c.S0);
            c.T0 = unchecked(c.V0 - 3588u);
            // Each ReadWordLeft/ReadWordRight pair assembles one 32-bit word from an address that
            // need not be 4-aligned. The WriteWordLeft/WriteWordRight pairs store it the same way,
            // so the table moves a word at a time with no alignment requirement.
            c.V1 = m.ReadWordLeft(c.V1, c.T0 + 3u);
            c.V1 = m.ReadWordRight(c.V1, c.T0 + 0u);
            c.A2 = m.ReadWordLeft(c.A2, c.T0 + 7u);
            c.A2 = m.ReadWordRight(c.A2, c.T0 + 4u);
            c.A3 = m.ReadWordLeft(c.A3, c.T0 + 11u);
            c.A3 = m.ReadWordRight(c.A3, c.T0 + 8u);
            m.WriteWordLeft(c.SP + 19u, c.V1);
            m.WriteWordRight(c.SP + 16u, c.V1);
            m.WriteWordLeft(c.SP + 23u, c.A2);
            m.WriteWordRight(c.SP + 20u, c.A2);
            m.WriteWordLeft(c.SP + 27u, c.A3);
            m.WriteWordRight(c.SP + 24u, c.A3);
            c.V1 = m.ReadWordLeft(c.V1, c.T0 + 15u);
            c.V1 = m.ReadWordRight(c.V1, c.T0 + 12u);
            m.WriteWordLeft(c.SP + 31u, c.V1);
            m.WriteWordRight(c.SP + 28u, c.V1);
            c.V0 = unchecked(c.SP + 16u);
            // S0 = SP+16 + A1 * 8, so A1 = 1 gives SP+24, the second entry. S0 keeps the entry
            // address across the first call, so the second call gets the same pointer.
            c.S0 = unchecked(c.A1 << 3);
            c.S0 = unchecked(c.S0 + c.V0);
            c.A1 = c.S0 + 0u;
            c.RA = 2147653588u;
            Dispatcher.Call(c, m, 2148008780u);
            c.A0 = unchecked(c.S1 + 180u);
            c.A1 = c.S0 + 0u;
            c.RA = 2147653600u;
            Dispatcher.Call(c, m, 2148008780u);
            c.RA = m.ReadU32(c.SP + 40u);
            c.S1 = m.ReadU32(c.SP + 36u);
            c.S0 = m.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Runs steps for the object in A0 under the flag bits in A1. Bit 0 clear runs the index-0
        /// sequence; bit 1 clear runs the index-1 sequence while preserving four global words
        /// around it. With both bits set, only the frame setup and restore happen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800297F4(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 56u;
            m.WriteU32(c.SP + 44u, c.S3);
            c.S3 = c.A0;
            m.WriteU32(c.SP + 32u, c.S0);
            c.S0 = c.A1 + 0u;
            c.V0 = c.S0 & 1u;
            m.WriteU32(c.SP + 48u, c.RA);
            m.WriteU32(c.SP + 40u, c.S2);
            if (c.V0 != 0u)
            {
                // S1 is saved on both branches because the bit-1 branch below overwrites it.
                m.WriteU32(c.SP + 36u, c.S1);
            }
            else
            {
                m.WriteU32(c.SP + 36u, c.S1);
                c.RA = 2147653668u;
                // A0 still holds the object here, since it was only copied into S3.
                Dispatcher.Call(c, m, 2147652564u);
                c.A0 = c.S3 + 0u;
                c.A1 = 0u;
                c.RA = 2147653680u;
                Dispatcher.Call(c, m, 2147653468u);
                c.A0 = c.S3 + 0u;
                c.A1 = 0u;
                c.RA = 2147653692u;
                Dispatcher.Call(c, m, 2147652820u);
                // The word at object+0 points to a table of routine addresses. Entry +48 is called
                // here with the object in A0, and entry +40 is called later.
                c.V0 = m.ReadU32(c.S3 + 0u);
                c.V0 = m.ReadU32(c.V0 + 48u);
                c.A0 = c.S3 + 0u;
                c.RA = 2147653716u;
                Dispatcher.Call(c, m, c.V0);
                c.RA = 2147653724u;
                Dispatcher.Call(c, m, 2147987248u);
                c.V0 = m.ReadU32(c.S3 + 0u);
                // Byte object+747 is 0 during the call through table entry +40 and set to 1 after
                // it returns.
                m.WriteU8(c.S3 + 747u, unchecked((byte)(0u)));
                c.V0 = m.ReadU32(c.V0 + 40u);
                c.A0 = c.S3 + 0u;
                c.RA = 2147653748u;
                Dispatcher.Call(c, m, c.V0);
                c.V0 = 1u;
                m.WriteU8(c.S3 + 747u, unchecked((byte)(c.V0)));
            }
            c.V0 = c.S0 & 2u;
            if (c.V0 != 0u)
            {
                c.A0 = c.S3 + 0u;
            }
            else
            {
                c.A0 = c.S3 + 0u;
                // S0 becomes G = 2148204544 - 27392, since the flag bits are no longer needed. S1
                // = G + 392, so S1 + 2056 is G + 2448; together with G+2452..2460 this saves four
                // consecutive words before the calls.
                c.S0 = 2148204544u;
                c.S0 = unchecked(c.S0 - 27392u);
                c.S1 = c.S0 + 392u;
                c.V1 = m.ReadU32(c.S0 + 2452u);
                c.A2 = m.ReadU32(c.S0 + 2456u);
                c.A3 = m.ReadU32(c.S0 + 2460u);
                m.WriteU32(c.SP + 16u, c.V1);
                m.WriteU32(c.SP + 20u, c.A2);
                m.WriteU32(c.SP + 24u, c.A3);
                c.S2 = m.ReadU32(c.S1 + 2056u);
                c.A1 = 1u;
                c.RA = 2147653816u;
                Dispatcher.Call(c, m, 2147653468u);
                c.A0 = c.S3 + 0u;
                c.A1 = 1u;
                c.RA = 2147653828u;
                Dispatcher.Call(c, m, 2147652820u);
                c.V1 = m.ReadU32(c.SP + 16u);
                c.A2 = m.ReadU32(c.SP + 20u);
                c.A3 = m.ReadU32(c.SP + 24u);
                // Puts back the four saved words, so the index-1 calls through entry_8002975C and
                // entry_800294D4 leave G+2448..2460 as they were.
                m.WriteU32(c.S0 + 2452u, c.V1);
                m.WriteU32(c.S0 + 2456u, c.A2);
                m.WriteU32(c.S0 + 2460u, c.A3);
                m.WriteU32(c.S1 + 2056u, c.S2);
            }
            c.RA = m.ReadU32(c.SP + 48u);
            c.S3 = m.ReadU32(c.SP + 44u);
            c.S2 = m.ReadU32(c.SP + 40u);
            c.S1 = m.ReadU32(c.SP + 36u);
            c.S0 = m.ReadU32(c.SP + 32u);
            c.SP = c.SP + 56u;
        }

        /// <summary>
        /// Forwards a record to the routine at 2147988340 with A0 = the record (from A1), A1 =
        /// record + 164 and A3 = 16. A2 is the word at object+156 when the incoming A2 is nonzero,
        /// and the word at object+172 when it is zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800298FC(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.V0 = c.A1 + 0u;
            if (c.A2 != 0u)
            {
                c.A1 = c.V0 + 164u;
                c.A2 = m.ReadU32(c.A0 + 156u);
                c.A0 = c.V0 + 0u;
            }
            else
            {
                c.A1 = c.V0 + 164u;
                c.A2 = m.ReadU32(c.A0 + 172u);
                c.A0 = c.V0 + 0u;
            }
            c.A3 = 16u;
            c.RA = 2147653932u;
            Dispatcher.Call(c, m, 2147988340u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Passes a record (A1) through two or three routines chosen by the flag in A2, which is
        /// also forwarded as an argument. With the flag set the first call gets the word at
        /// object+156 plus 16760, otherwise the word at object+188. Both variants get G + 23860 in
        /// A2, where G = 2148204544 - 27392.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002993C(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A1 + 0u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A2 + 0u;
            c.V0 = 2148204544u;
            c.V0 = unchecked(c.V0 - 27392u);
            c.A2 = c.V0 + 23860u;
            m.WriteU32(c.SP + 28u, c.RA);
            if (c.S0 != 0u)
            {
                m.WriteU32(c.SP + 20u, c.S1);
                c.V0 = m.ReadU32(c.A0 + 156u);
                c.A0 = unchecked(c.V0 + 16760u);
                c.A1 = c.S2 + 0u;
            }
            else
            {
                m.WriteU32(c.SP + 20u, c.S1);
                c.A0 = m.ReadU32(c.A0 + 188u);
                c.A1 = c.S2 + 0u;
            }
            c.A3 = c.S0 + 0u;
            c.RA = 2147654028u;
            Dispatcher.Call(c, m, 2147585308u);
            // S1 = G + 46388 is kept for the optional third call.
            c.A0 = c.S2 + 0u;
            c.V0 = 2148204544u;
            c.V0 = unchecked(c.V0 - 27392u);
            c.V1 = 46388u;
            c.S1 = unchecked(c.V0 + c.V1);
            c.A1 = c.S1 + 0u;
            c.A2 = c.S0 + 0u;
            c.RA = 2147654060u;
            Dispatcher.Call(c, m, 2147614992u);
            // The routine at 2147614764 is called only when the flag is zero. It gets the record,
            // G + 46388, and in A2 the V0 left by the previous call.
            if (c.S0 != 0u)
            {
                c.A0 = c.S2 + 0u;
            }
            else
            {
                c.A0 = c.S2 + 0u;
                c.A1 = c.S1 + 0u;
                c.A2 = c.V0 + 0u;
                c.RA = 2147654080u;
                Dispatcher.Call(c, m, 2147614764u);
            }
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Resets the byte fields at object+748..753, then picks the requested value at +750 and
        /// the byte at +753 from global state. Starting values are +748 = 0xFF, +749 = 0, +750 =
        /// 0xFF, +752 = 0xFF and +753 = 0. Byte +751 gets the result of the routine at 2148023008,
        /// taken modulo 6.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800299D8(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 4294967295u;
            m.WriteU32(c.SP + 28u, c.RA);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU8(c.S1 + 748u, unchecked((byte)(c.S0)));
            c.V0 = c.S0 + 0u;
            c.A0 = c.S1 + 112u;
            m.WriteU8(c.S1 + 750u, unchecked((byte)(c.V0)));
            c.V0 = 2148204544u;
            c.V0 = unchecked(c.V0 - 27392u);
            c.S2 = c.V0 + 4u;
            m.WriteU8(c.S1 + 749u, unchecked((byte)(0u)));
            c.RA = 2147654168u;
            Dispatcher.Call(c, m, 2148023008u);
            // V1 = 0xAAAAAAAB; the high word of the unsigned product, shifted right by 2, is V0 /
            // 6, and V0 - (V0 / 6) * 6 is the remainder. For V0 = 20: HI = 13, 13 >> 2 = 3, 3 * 6
            // = 18, and remainder 2 is stored at +751.
            c.V1 = 2863267840u;
            c.V1 = c.V1 | 43691u;
            ulong product = (ulong)c.V0 * (ulong)c.V1;
            c.LO = unchecked((uint)(product));
            c.HI = unchecked((uint)(product >> 32));
            m.WriteU8(c.S1 + 752u, unchecked((byte)(c.S0)));
            m.WriteU8(c.S1 + 753u, unchecked((byte)(0u)));
            c.A2 = c.HI + 0u;
            c.A0 = unchecked(c.A2 >> 2);
            c.V1 = unchecked(c.A0 << 1);
            c.V1 = unchecked(c.V1 + c.A0);
            c.V1 = unchecked(c.V1 << 1);
            c.V0 = unchecked(c.V0 - c.V1);
            m.WriteU8(c.S1 + 751u, unchecked((byte)(c.V0)));
            // Byte G+10, with G = 2149384192 - 26400 + 49020 as in entry_800294D4, chooses the
            // branch. A value of 3 sets +753 to 2, 7 sets it to 1, and any other value falls
            // through to the checks on the halfword at S2+28.
            c.V0 = 2149384192u;
            c.V0 = unchecked(c.V0 - 26400u);
            c.V1 = 49020u;
            c.V0 = unchecked(c.V0 + c.V1);
            c.V1 = m.ReadU8(c.V0 + 10u);
            c.V0 = 3u;
            if (c.V1 == c.V0)
            {
                c.V0 = 7u;
                c.V0 = 2u;
                m.WriteU8(c.S1 + 753u, unchecked((byte)(c.V0)));
            }
            else
            {
                c.V0 = 7u;
                if (c.V1 == c.V0)
                {
                    c.V0 = 1u;
                    m.WriteU8(c.S1 + 753u, unchecked((byte)(c.V0)));
                }
                else
                {
                    c.V0 = 1u;
                    c.V0 = m.ReadU16(c.S2 + 28u);
                    // A zero halfword at S2+28 leaves +750 at 0xFF; otherwise +750 is set to 11,
                    // 10 or 12.
                    if (c.V0 == 0u)
                    {
                        c.V0 = 2149384192u;
                    }
                    else
                    {
                        c.V0 = 2149384192u;
                        c.V0 = unchecked(c.V0 - 26400u);
                        c.V1 = 49020u;
                        c.A0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked((uint)(sbyte)m.ReadU8(c.A0 + 1408u));
                        // A nonzero signed byte at G+1408 sets +753 to 4 and picks 11.
                        if (c.V0 != 0u)
                        {
                            c.V0 = 4u;
                            m.WriteU8(c.S1 + 753u, unchecked((byte)(c.V0)));
                            c.V0 = 11u;
                        }
                        else
                        {
                            c.V0 = 4u;
                            c.V1 = m.ReadU8(c.A0 + 9u);
                            c.V0 = 1u;
                            // When byte G+9 is 1, the routine at 2148060928 gets G+68 and the
                            // fixed address 2147680256 - 3572, and A1 becomes 1 if it returns 0.
                            // A1 = 1 picks 10; otherwise 12 is picked.
                            if (c.V1 != c.V0)
                            {
                                c.A1 = 0u;
                            }
                            else
                            {
                                c.A1 = 0u;
                                c.A0 = unchecked(c.A0 + 68u);
                                c.A1 = 2147680256u;
                                c.A1 = unchecked(c.A1 - 3572u);
                                c.RA = 2147654372u;
                                Dispatcher.Call(c, m, 2148060928u);
                                c.A1 = c.V0 < 1u ? 1u : 0u;
                            }
                            if (c.A1 != 0u)
                            {
                                c.V0 = 10u;
                            }
                            else
                            {
                                c.V0 = 10u;
                                c.V0 = 12u;
                            }
                        }
                        m.WriteU8(c.S1 + 750u, unchecked((byte)(c.V0)));
                    }
                }
            }
            // Reading +750 as a signed byte makes 0xFF negative, so the next step runs only when
            // 10, 11 or 12 was picked.
            c.A0 = unchecked((uint)(sbyte)m.ReadU8(c.S1 + 750u));
            if ((int)(c.A0) < 0)
            {
                c.V0 = 2148204544u;
            }
            else
            {
                c.V0 = 2148204544u;
                c.RA = 2147654416u;
                // The picked value goes to the routine at 2148012092, and its result times 60 ((V0
                // * 16 - V0) * 4) becomes a minimum. For a result of 3, V1 = 180; if the halfword
                // at S2+28 is below 180 (signed compare), both S2+28 and S2+26 are raised to 180.
                Dispatcher.Call(c, m, 2148012092u);
                c.V1 = unchecked(c.V0 << 4);
                c.V1 = unchecked(c.V1 - c.V0);
                c.V0 = m.ReadU16(c.S2 + 28u);
                c.V1 = unchecked(c.V1 << 2);
                c.V0 = unchecked((int)(c.V0) < (int)(c.V1) ? 1u : 0u);
                if (c.V0 == 0u)
                {
                    c.V0 = 2148204544u;
                }
                else
                {
                    c.V0 = 2148204544u;
                    m.WriteU16(c.S2 + 28u, unchecked((ushort)(c.V1)));
                    m.WriteU16(c.S2 + 26u, unchecked((ushort)(c.V1)));
                }
            }
            // V0 is 2148204544 on every path here, so this reads byte G+28 (2148204544 - 27364).
            // When that byte is nonzero, +750 is forced back to 0xFF, cancelling any pick above.
            c.V0 = m.ReadU8(unchecked(c.V0 - 27364u));
            if (c.V0 == 0u)
            {
                c.V0 = 4294967295u;
            }
            else
            {
                c.V0 = 4294967295u;
                m.WriteU8(c.S1 + 750u, unchecked((byte)(c.V0)));
            }
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Reconciles byte +748 (current) with +750 (requested) on each call, using +752 as a
        /// pending value and +749 as a flag. While byte +745 is nonzero, it only calls the routine
        /// at 2147992812 with 2, and only if global byte H+355 is set, where H = 2149515264 + 1296.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80029B60(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 24u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            c.V1 = unchecked((uint)(sbyte)m.ReadU8(c.S0 + 748u));
            c.A0 = unchecked((uint)(sbyte)m.ReadU8(c.S0 + 750u));
            c.V0 = m.ReadU8(c.S0 + 745u);
            c.S1 = unchecked((uint)(sbyte)m.ReadU8(c.S0 + 752u));
            if (c.V0 == 0u)
            {
                // When requested differs from current, current takes the requested value. A
                // negative value goes to the routine at 2147992944; a non-negative one goes to the
                // routine at 2148011812 with A1 = 1 if +749 is nonzero, else 0.
                if (c.V1 != c.A0)
                {
                    if ((int)(c.A0) < 0)
                    {
                        m.WriteU8(c.S0 + 748u, unchecked((byte)(c.A0)));
                        c.RA = 2147654584u;
                        Dispatcher.Call(c, m, 2147992944u);
                    }
                    else
                    {
                        m.WriteU8(c.S0 + 748u, unchecked((byte)(c.A0)));
                        c.A1 = m.ReadU8(c.S0 + 749u);
                        c.A1 = unchecked((0u < c.A1 ? 1u : 0u));
                        c.RA = 2147654568u;
                        Dispatcher.Call(c, m, 2148011812u);
                    }
                }
                else
                {
                    // With the two equal, A0 acts as a go-ahead: 1 when current is negative or
                    // H+356 is nonzero, 0 otherwise. When both H+356 and H+358 are zero, the
                    // routine at 2147992812 is also called with 6.
                    if ((int)(c.V1) < 0)
                    {
                        c.A0 = 1u;
                    }
                    else
                    {
                        c.A0 = 1u;
                        c.V0 = 2149515264u;
                        c.V1 = unchecked(c.V0 + 1296u);
                        c.V0 = m.ReadU8(c.V1 + 356u);
                        if (c.V0 == 0u)
                        {
                            c.V0 = m.ReadU8(c.V1 + 358u);
                            if (c.V0 != 0u)
                            {
                                c.A0 = 0u;
                            }
                            else
                            {
                                c.A0 = 0u;
                                c.A0 = 6u;
                                c.RA = 2147654648u;
                                Dispatcher.Call(c, m, 2147992812u);
                                c.A0 = 0u;
                            }
                        }
                    }
                    // On go-ahead, a non-negative pending value at +752 becomes the new request
                    // with +749 = 1, and +752 is reset to 0xFF. The pending value is therefore
                    // consumed once and applied by the compare branch on a later call.
                    if (c.A0 != 0u)
                    {
                        if ((int)(c.S1) < 0)
                        {
                            c.V0 = 4294967295u;
                        }
                        else
                        {
                            c.V0 = 4294967295u;
                            m.WriteU8(c.S0 + 752u, unchecked((byte)(c.V0)));
                            c.V0 = 1u;
                            m.WriteU8(c.S0 + 750u, unchecked((byte)(c.S1)));
                            m.WriteU8(c.S0 + 749u, unchecked((byte)(c.V0)));
                        }
                    }
                }
            }
            else
            {
                c.V0 = 2149515264u;
                c.V0 = unchecked(c.V0 + 1296u);
                c.V0 = m.ReadU8(c.V0 + 355u);
                if (c.V0 != 0u)
                {
                    c.A0 = 2u;
                    c.RA = 2147654720u;
                    Dispatcher.Call(c, m, 2147992812u);
                }
            }
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Stores the low byte of A1 as the requested value at +750 and the low byte of A2 at +749,
        /// with no frame and no calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80029C54(CpuContext c, IMemory m)
        {
            m.WriteU8(c.A0 + 750u, unchecked((byte)(c.A1)));
            m.WriteU8(c.A0 + 749u, unchecked((byte)(c.A2)));
            return;
        }

        /// <summary>
        /// Requests the value saved at +751 with flag 1 by calling entry_80029C54 (target
        /// 2147654740) with A1 = byte +751 and A2 = 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80029C60(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.A1 = m.ReadU8(c.A0 + 751u);
            c.A2 = 1u;
            c.RA = 2147654772u;
            Dispatcher.Call(c, m, 2147654740u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
    }
}
