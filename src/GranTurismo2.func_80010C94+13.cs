/*
 * Looks up an entry for the record at S2 in a table of 2880-byte slots. It then passes the current
 * position's offset within the entry's cyclic span, scaled by 4096, together with the span length
 * to 0x80086084, and stores the result at 0x800A8D6C. Finally it hands the entry to one of four
 * handlers, chosen by the low four bits of the entry's first halfword. func_80010C94 runs the
 * whole path; the other methods begin part way through it and need the registers that the skipped
 * steps would have set, and func_80010E04 is only the shared exit. All paths share the CpuContext
 * registers and the memory in m, and each exit restores RA and S0–S3 from the frame at SP and pops
 * 40 bytes, so SP must point at a frame holding those saved values. When the lookup returns zero,
 * the record goes to 0x800102D8 instead.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Collections.Concurrent;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading.Channels;
using static System.Net.Mime.MediaTypeNames;

using RecompOne.Runtime.Dispatch;
namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Full entry: S2 must point at a record whose byte at +268 picks the slot, and SP must
        /// point at the saved-register frame; A1 is built here from 0x800B0000 rather than taken
        /// from the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010C94(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
        // A1 becomes 0x800B0000 - 27392 = 0x800A9500, the base of the slot table, and S3 becomes
        // that plus 46388 = 0x800B4A34, a separate block read at +16 and +28.
        c.A1 = 0x800B0000u;
        c.A1 = c.A1 - 27392u;
        c.V0 = 46388u;
        c.S3 = c.A1 + c.V0;
        c.V0 = (uint)(m.ReadU8(c.S2 + 268u));
        c.A0 = m.ReadU32(c.S3 + 28u);
        // Multiplies the slot index by 2880 using shifts: x*3, then times 15 (shift by 4 minus
        // once) for x*45, then times 64. For index 2 this gives 6, 90 and 5760, so S0 = 0x800A9500
        // + 5760 + 392.
        c.V1 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 6;
        c.A1 = c.A1 + c.V0;
        c.S0 = c.A1 + 392u;
        // Arguments for 0x800117C4: A0 is the word at S3+28, A1 is the halfword at S0+1588
        // sign-extended, and A2 is the word at S0+1584.
        c.A1 = (uint)(short)(m.ReadU16(c.S0 + 1588u));
        c.A2 = m.ReadU32(c.S0 + 1584u);
        // RA is written before each call so that it holds the resume address while the callee
        // runs.
        c.RA = 0x80010CD8;
        Dispatcher.Call(c, m, 0x800117C4);
        // S1 keeps the returned entry pointer across the later calls. Zero sends the record at S2
        // to 0x800102D8 and then straight to the exit, skipping both the store at 0x800A8D6C and
        // the type dispatch.
        c.S1 = c.V0;
        if (c.S1 == 0)
        {
        c.A0 = c.S2;
        c.RA = 0x80010CEC;
        Dispatcher.Call(c, m, 0x800102D8);
        }
        else
        {
        // A2 is read again because it was an argument to the call above, and its value after that
        // call is not relied on.
        c.A2 = m.ReadU32(c.S0 + 1584u);
        // T0 is the end and A0 the start of the entry's span (words at S1+12 and S1+8); A1 is the
        // period, read through the pointer stored at S3+16.
        c.T0 = m.ReadU32(c.S1 + 12u);
        c.A0 = m.ReadU32(c.S1 + 8u);
        c.V0 = m.ReadU32(c.S3 + 16u);
        // A signed compare: an end below the start means the span wraps past the period.
        c.V1 = (uint)(((int)c.T0) < ((int)c.A0) ? 1 : 0);
        c.A1 = m.ReadU32(c.V0);
        if (c.V1 == 0)
        {
        c.V0 = (uint)(((int)c.A2) < ((int)c.A0) ? 1 : 0);
        }
        else
        {
        c.V0 = (uint)(((int)c.A2) < ((int)c.A0) ? 1 : 0);
        // Unwraps the end by adding one period. Start 900, end 100 and period 1000 give T0 = 1100,
        // which becomes 200 after the start is subtracted.
        c.T0 = c.T0 + c.A1;
        }
        // The current position gets the same treatment: position 50 with start 900 becomes 1050,
        // then 150.
        if (c.V0 != 0)
        {
        c.A2 = c.A2 + c.A1;
        }
        // Both values are now offsets from the start of the span.
        c.T0 = c.T0 - c.A0;
        c.A2 = c.A2 - c.A0;
        // A zero span length skips the call and stores 0 at 0x800B0000 - 29332 = 0x800A8D6C.
        if (c.T0 == 0)
        {
        c.S0 = 0x800B0000u;
        }
        else
        {
        // S0 is reused as the base for that store, so the slot pointer it held is gone after this
        // point.
        c.S0 = 0x800B0000u;
        c.A0 = c.A2;
        // Builds a 64-bit signed value in A1:A0 equal to the offset times 4096. A1 takes the sign
        // bits shifted up by 12, ORed with the top 12 bits of A0, and A0 is shifted left by 12.
        // Offset 150 gives 0:614400; offset -1 gives 0xFFFFFFFF:0xFFFFF000.
        c.A1 = (uint)((int)c.A2 >> 31);
        // A3:A2 holds the span length sign-extended to 64 bits, which is 0:200 in the running
        // example.
        c.A2 = c.T0;
        c.A3 = (uint)((int)c.T0 >> 31);
        c.A1 = c.A1 << 12;
        c.V0 = c.A0 >> 20;
        c.A1 = c.A1 | c.V0;
        c.A0 = c.A0 << 12;
        c.RA = 0x80010D58;
        Dispatcher.Call(c, m, 0x80086084);
        // The result in V0 is stored at 0x800A8D6C, and the jump that follows keeps it from being
        // overwritten with 0.
        m.WriteU32(c.S0 - 29332u, c.V0);
        goto L0;
        }
        m.WriteU32(c.S0 - 29332u, 0u);
        L0:;
        // The entry's first halfword is copied to S2+256, and its low four bits, 0 to 15, choose
        // the handler.
        c.V0 = (uint)(m.ReadU16(c.S1));
        c.V1 = c.V0 & 15u;
        m.WriteU16(c.S2 + 256u, (ushort)c.V0);
        c.V0 = 1u;
        // Type 1 leaves this chain and reaches the 0x800112C4 call after the else block.
        if (c.V1 == c.V0)
        {
        c.V0 = (uint)(((int)c.V1) < 2 ? 1 : 0);
        }
        else
        {
        // Since V1 is at most 15, a value below 2 that is not 1 can only be 0, which goes to
        // 0x800111A8.
        c.V0 = (uint)(((int)c.V1) < 2 ? 1 : 0);
        if (c.V0 != 0)
        {
        if (c.V1 == 0)
        {
        c.A0 = c.S2;
        goto L1;
        }
        c.A0 = c.S2;
        goto L4;
        }
        // Type 2 goes to 0x80011378 and type 3 to 0x80011568; types 4 to 15 skip every handler and
        // only return.
        c.V0 = 2u;
        if (c.V1 == c.V0)
        {
        c.V0 = 3u;
        goto L2;
        }
        c.V0 = 3u;
        if (c.V1 == c.V0)
        {
        c.A0 = c.S2;
        goto L3;
        }
        c.A0 = c.S2;
        goto L4;
        L1:;
        // Every handler receives the record S2 in A0 and the entry S1 in A1.
        c.A1 = c.S1;
        c.RA = 0x80010DBC;
        Dispatcher.Call(c, m, 0x800111A8);
        goto L4;
        }
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.RA = 0x80010DD0;
        Dispatcher.Call(c, m, 0x800112C4);
        goto L4;
        L2:;
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.RA = 0x80010DE4;
        Dispatcher.Call(c, m, 0x80011378);
        goto L4;
        L3:;
        c.A1 = c.S1;
        c.RA = 0x80010DF4;
        Dispatcher.Call(c, m, 0x80011568);
        }
        L4:;
        // Shared exit: RA comes from SP+32, S3 to S0 from SP+28 down to SP+16, and the 40-byte
        // frame is released.
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        return;
        }

        /// <summary>
        /// Same path as func_80010C94, but it keeps the caller's A1 instead of loading 0x800B0000.
        /// The table base is therefore A1 - 27392, and S3 is that value plus 46388.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010C98(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
        c.A1 = c.A1 - 27392u;
        c.V0 = 46388u;
        c.S3 = c.A1 + c.V0;
        // The slot byte at S2+268 is scaled by 2880 exactly as in func_80010C94, so S2 must
        // already point at the record.
        c.V0 = (uint)(m.ReadU8(c.S2 + 268u));
        c.A0 = m.ReadU32(c.S3 + 28u);
        c.V1 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 6;
        c.A1 = c.A1 + c.V0;
        c.S0 = c.A1 + 392u;
        c.A1 = (uint)(short)(m.ReadU16(c.S0 + 1588u));
        c.A2 = m.ReadU32(c.S0 + 1584u);
        c.RA = 0x80010CD8;
        Dispatcher.Call(c, m, 0x800117C4);
        c.S1 = c.V0;
        if (c.S1 == 0)
        {
        c.A0 = c.S2;
        c.RA = 0x80010CEC;
        Dispatcher.Call(c, m, 0x800102D8);
        }
        else
        {
        // From here on the code matches func_80010C94: reload the position, unwrap end and
        // position modulo the period, store the call result or 0, then dispatch on the type.
        c.A2 = m.ReadU32(c.S0 + 1584u);
        c.T0 = m.ReadU32(c.S1 + 12u);
        c.A0 = m.ReadU32(c.S1 + 8u);
        c.V0 = m.ReadU32(c.S3 + 16u);
        c.V1 = (uint)(((int)c.T0) < ((int)c.A0) ? 1 : 0);
        c.A1 = m.ReadU32(c.V0);
        if (c.V1 == 0)
        {
        c.V0 = (uint)(((int)c.A2) < ((int)c.A0) ? 1 : 0);
        }
        else
        {
        c.V0 = (uint)(((int)c.A2) < ((int)c.A0) ? 1 : 0);
        c.T0 = c.T0 + c.A1;
        }
        if (c.V0 != 0)
        {
        c.A2 = c.A2 + c.A1;
        }
        c.T0 = c.T0 - c.A0;
        c.A2 = c.A2 - c.A0;
        if (c.T0 == 0)
        {
        c.S0 = 0x800B0000u;
        }
        else
        {
        c.S0 = 0x800B0000u;
        c.A0 = c.A2;
        c.A1 = (uint)((int)c.A2 >> 31);
        c.A2 = c.T0;
        c.A3 = (uint)((int)c.T0 >> 31);
        c.A1 = c.A1 << 12;
        c.V0 = c.A0 >> 20;
        c.A1 = c.A1 | c.V0;
        c.A0 = c.A0 << 12;
        c.RA = 0x80010D58;
        Dispatcher.Call(c, m, 0x80086084);
        m.WriteU32(c.S0 - 29332u, c.V0);
        goto L0;
        }
        m.WriteU32(c.S0 - 29332u, 0u);
        L0:;
        c.V0 = (uint)(m.ReadU16(c.S1));
        c.V1 = c.V0 & 15u;
        m.WriteU16(c.S2 + 256u, (ushort)c.V0);
        c.V0 = 1u;
        if (c.V1 == c.V0)
        {
        c.V0 = (uint)(((int)c.V1) < 2 ? 1 : 0);
        }
        else
        {
        c.V0 = (uint)(((int)c.V1) < 2 ? 1 : 0);
        if (c.V0 != 0)
        {
        if (c.V1 == 0)
        {
        c.A0 = c.S2;
        goto L1;
        }
        c.A0 = c.S2;
        goto L4;
        }
        c.V0 = 2u;
        if (c.V1 == c.V0)
        {
        c.V0 = 3u;
        goto L2;
        }
        c.V0 = 3u;
        if (c.V1 == c.V0)
        {
        c.A0 = c.S2;
        goto L3;
        }
        c.A0 = c.S2;
        goto L4;
        L1:;
        c.A1 = c.S1;
        c.RA = 0x80010DBC;
        Dispatcher.Call(c, m, 0x800111A8);
        goto L4;
        }
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.RA = 0x80010DD0;
        Dispatcher.Call(c, m, 0x800112C4);
        goto L4;
        L2:;
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.RA = 0x80010DE4;
        Dispatcher.Call(c, m, 0x80011378);
        goto L4;
        L3:;
        c.A1 = c.S1;
        c.RA = 0x80010DF4;
        Dispatcher.Call(c, m, 0x80011568);
        }
        L4:;
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        return;
        }

        /// <summary>
        /// Starts after a successful lookup. S1 must hold the nonzero entry pointer, S0 the slot
        /// pointer plus 392, S3 the block pointer and S2 the record, because none of them is set
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010CF4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
        // With S0 = slot + 392 this reads the same position word that the lookup passed in A2.
        c.A2 = m.ReadU32(c.S0 + 1584u);
        c.T0 = m.ReadU32(c.S1 + 12u);
        c.A0 = m.ReadU32(c.S1 + 8u);
        c.V0 = m.ReadU32(c.S3 + 16u);
        c.V1 = (uint)(((int)c.T0) < ((int)c.A0) ? 1 : 0);
        c.A1 = m.ReadU32(c.V0);
        if (c.V1 == 0)
        {
        c.V0 = (uint)(((int)c.A2) < ((int)c.A0) ? 1 : 0);
        }
        else
        {
        c.V0 = (uint)(((int)c.A2) < ((int)c.A0) ? 1 : 0);
        c.T0 = c.T0 + c.A1;
        }
        if (c.V0 != 0)
        {
        c.A2 = c.A2 + c.A1;
        }
        c.T0 = c.T0 - c.A0;
        c.A2 = c.A2 - c.A0;
        if (c.T0 == 0)
        {
        c.S0 = 0x800B0000u;
        }
        else
        {
        c.S0 = 0x800B0000u;
        c.A0 = c.A2;
        c.A1 = (uint)((int)c.A2 >> 31);
        c.A2 = c.T0;
        c.A3 = (uint)((int)c.T0 >> 31);
        c.A1 = c.A1 << 12;
        c.V0 = c.A0 >> 20;
        c.A1 = c.A1 | c.V0;
        c.A0 = c.A0 << 12;
        c.RA = 0x80010D58;
        Dispatcher.Call(c, m, 0x80086084);
        m.WriteU32(c.S0 - 29332u, c.V0);
        goto L0;
        }
        m.WriteU32(c.S0 - 29332u, 0u);
        L0:;
        c.V0 = (uint)(m.ReadU16(c.S1));
        c.V1 = c.V0 & 15u;
        m.WriteU16(c.S2 + 256u, (ushort)c.V0);
        c.V0 = 1u;
        if (c.V1 == c.V0)
        {
        c.V0 = (uint)(((int)c.V1) < 2 ? 1 : 0);
        }
        else
        {
        c.V0 = (uint)(((int)c.V1) < 2 ? 1 : 0);
        if (c.V0 != 0)
        {
        if (c.V1 == 0)
        {
        c.A0 = c.S2;
        goto L1;
        }
        c.A0 = c.S2;
        goto L4;
        }
        c.V0 = 2u;
        if (c.V1 == c.V0)
        {
        c.V0 = 3u;
        goto L2;
        }
        c.V0 = 3u;
        if (c.V1 == c.V0)
        {
        c.A0 = c.S2;
        goto L3;
        }
        c.A0 = c.S2;
        goto L4;
        L1:;
        c.A1 = c.S1;
        c.RA = 0x80010DBC;
        Dispatcher.Call(c, m, 0x800111A8);
        goto L4;
        }
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.RA = 0x80010DD0;
        Dispatcher.Call(c, m, 0x800112C4);
        goto L4;
        L2:;
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.RA = 0x80010DE4;
        Dispatcher.Call(c, m, 0x80011378);
        goto L4;
        L3:;
        c.A1 = c.S1;
        c.RA = 0x80010DF4;
        Dispatcher.Call(c, m, 0x80011568);
        L4:;
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        return;
        }

        /// <summary>
        /// Starts at the position unwrap. V0 must be the flag from comparing position A2 with start
        /// A0, A1 the period, and T0 the end already unwrapped; S1 and S2 must be set for the
        /// dispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010D18(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
        if (c.V0 != 0)
        {
        c.A2 = c.A2 + c.A1;
        }
        // S0 is set to 0x800B0000 in both branches below, so its incoming value does not matter on
        // this path.
        c.T0 = c.T0 - c.A0;
        c.A2 = c.A2 - c.A0;
        if (c.T0 == 0)
        {
        c.S0 = 0x800B0000u;
        }
        else
        {
        c.S0 = 0x800B0000u;
        c.A0 = c.A2;
        c.A1 = (uint)((int)c.A2 >> 31);
        c.A2 = c.T0;
        c.A3 = (uint)((int)c.T0 >> 31);
        c.A1 = c.A1 << 12;
        c.V0 = c.A0 >> 20;
        c.A1 = c.A1 | c.V0;
        c.A0 = c.A0 << 12;
        c.RA = 0x80010D58;
        Dispatcher.Call(c, m, 0x80086084);
        m.WriteU32(c.S0 - 29332u, c.V0);
        goto L0;
        }
        m.WriteU32(c.S0 - 29332u, 0u);
        L0:;
        c.V0 = (uint)(m.ReadU16(c.S1));
        c.V1 = c.V0 & 15u;
        m.WriteU16(c.S2 + 256u, (ushort)c.V0);
        c.V0 = 1u;
        if (c.V1 == c.V0)
        {
        c.V0 = (uint)(((int)c.V1) < 2 ? 1 : 0);
        }
        else
        {
        c.V0 = (uint)(((int)c.V1) < 2 ? 1 : 0);
        if (c.V0 != 0)
        {
        if (c.V1 == 0)
        {
        c.A0 = c.S2;
        goto L1;
        }
        c.A0 = c.S2;
        goto L4;
        }
        c.V0 = 2u;
        if (c.V1 == c.V0)
        {
        c.V0 = 3u;
        goto L2;
        }
        c.V0 = 3u;
        if (c.V1 == c.V0)
        {
        c.A0 = c.S2;
        goto L3;
        }
        c.A0 = c.S2;
        goto L4;
        L1:;
        c.A1 = c.S1;
        c.RA = 0x80010DBC;
        Dispatcher.Call(c, m, 0x800111A8);
        goto L4;
        }
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.RA = 0x80010DD0;
        Dispatcher.Call(c, m, 0x800112C4);
        goto L4;
        L2:;
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.RA = 0x80010DE4;
        Dispatcher.Call(c, m, 0x80011378);
        goto L4;
        L3:;
        c.A1 = c.S1;
        c.RA = 0x80010DF4;
        Dispatcher.Call(c, m, 0x80011568);
        L4:;
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        return;
        }

        /// <summary>
        /// Starts with both values unwrapped and turns T0 and A2 into offsets from start A0. For
        /// example, T0 = 1100, A2 = 1050 and A0 = 900 give 200 and 150.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010D24(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
        c.T0 = c.T0 - c.A0;
        c.A2 = c.A2 - c.A0;
        if (c.T0 == 0)
        {
        c.S0 = 0x800B0000u;
        }
        else
        {
        c.S0 = 0x800B0000u;
        c.A0 = c.A2;
        // The same 4096 scaling as above; a position offset of 2 puts 0:8192 in A1:A0.
        c.A1 = (uint)((int)c.A2 >> 31);
        c.A2 = c.T0;
        c.A3 = (uint)((int)c.T0 >> 31);
        c.A1 = c.A1 << 12;
        c.V0 = c.A0 >> 20;
        c.A1 = c.A1 | c.V0;
        c.A0 = c.A0 << 12;
        c.RA = 0x80010D58;
        Dispatcher.Call(c, m, 0x80086084);
        m.WriteU32(c.S0 - 29332u, c.V0);
        goto L0;
        }
        m.WriteU32(c.S0 - 29332u, 0u);
        L0:;
        c.V0 = (uint)(m.ReadU16(c.S1));
        c.V1 = c.V0 & 15u;
        m.WriteU16(c.S2 + 256u, (ushort)c.V0);
        c.V0 = 1u;
        if (c.V1 == c.V0)
        {
        c.V0 = (uint)(((int)c.V1) < 2 ? 1 : 0);
        }
        else
        {
        c.V0 = (uint)(((int)c.V1) < 2 ? 1 : 0);
        if (c.V0 != 0)
        {
        if (c.V1 == 0)
        {
        c.A0 = c.S2;
        goto L1;
        }
        c.A0 = c.S2;
        goto L4;
        }
        c.V0 = 2u;
        if (c.V1 == c.V0)
        {
        c.V0 = 3u;
        goto L2;
        }
        c.V0 = 3u;
        if (c.V1 == c.V0)
        {
        c.A0 = c.S2;
        goto L3;
        }
        c.A0 = c.S2;
        goto L4;
        L1:;
        c.A1 = c.S1;
        c.RA = 0x80010DBC;
        Dispatcher.Call(c, m, 0x800111A8);
        goto L4;
        }
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.RA = 0x80010DD0;
        Dispatcher.Call(c, m, 0x800112C4);
        goto L4;
        L2:;
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.RA = 0x80010DE4;
        Dispatcher.Call(c, m, 0x80011378);
        goto L4;
        L3:;
        c.A1 = c.S1;
        c.RA = 0x80010DF4;
        Dispatcher.Call(c, m, 0x80011568);
        L4:;
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        return;
        }

        /// <summary>
        /// Stores 0 at S0 - 29332, as the zero-length case does, then runs the type dispatch. S0
        /// must equal 0x800B0000 for the store to land at 0x800A8D6C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010D60(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
        m.WriteU32(c.S0 - 29332u, 0u);
        c.V0 = (uint)(m.ReadU16(c.S1));
        c.V1 = c.V0 & 15u;
        // S1 and S2 must be valid on entry, because they are used here without being set.
        m.WriteU16(c.S2 + 256u, (ushort)c.V0);
        c.V0 = 1u;
        if (c.V1 == c.V0)
        {
        c.V0 = (uint)(((int)c.V1) < 2 ? 1 : 0);
        }
        else
        {
        c.V0 = (uint)(((int)c.V1) < 2 ? 1 : 0);
        if (c.V0 != 0)
        {
        if (c.V1 == 0)
        {
        c.A0 = c.S2;
        goto L0;
        }
        c.A0 = c.S2;
        goto L3;
        }
        c.V0 = 2u;
        if (c.V1 == c.V0)
        {
        c.V0 = 3u;
        goto L1;
        }
        c.V0 = 3u;
        if (c.V1 == c.V0)
        {
        c.A0 = c.S2;
        goto L2;
        }
        c.A0 = c.S2;
        goto L3;
        L0:;
        c.A1 = c.S1;
        c.RA = 0x80010DBC;
        Dispatcher.Call(c, m, 0x800111A8);
        goto L3;
        }
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.RA = 0x80010DD0;
        Dispatcher.Call(c, m, 0x800112C4);
        goto L3;
        L1:;
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.RA = 0x80010DE4;
        Dispatcher.Call(c, m, 0x80011378);
        goto L3;
        L2:;
        c.A1 = c.S1;
        c.RA = 0x80010DF4;
        Dispatcher.Call(c, m, 0x80011568);
        L3:;
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        return;
        }

        /// <summary>
        /// Runs only the type dispatch and leaves 0x800A8D6C unchanged; S1 must point at the entry
        /// and S2 at the record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010D64(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
        c.V0 = (uint)(m.ReadU16(c.S1));
        c.V1 = c.V0 & 15u;
        m.WriteU16(c.S2 + 256u, (ushort)c.V0);
        c.V0 = 1u;
        if (c.V1 == c.V0)
        {
        c.V0 = (uint)(((int)c.V1) < 2 ? 1 : 0);
        }
        else
        {
        c.V0 = (uint)(((int)c.V1) < 2 ? 1 : 0);
        if (c.V0 != 0)
        {
        if (c.V1 == 0)
        {
        c.A0 = c.S2;
        goto L0;
        }
        c.A0 = c.S2;
        goto L3;
        }
        c.V0 = 2u;
        if (c.V1 == c.V0)
        {
        c.V0 = 3u;
        goto L1;
        }
        c.V0 = 3u;
        if (c.V1 == c.V0)
        {
        c.A0 = c.S2;
        goto L2;
        }
        c.A0 = c.S2;
        goto L3;
        L0:;
        c.A1 = c.S1;
        c.RA = 0x80010DBC;
        Dispatcher.Call(c, m, 0x800111A8);
        goto L3;
        }
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.RA = 0x80010DD0;
        Dispatcher.Call(c, m, 0x800112C4);
        goto L3;
        L1:;
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.RA = 0x80010DE4;
        Dispatcher.Call(c, m, 0x80011378);
        goto L3;
        L2:;
        c.A1 = c.S1;
        c.RA = 0x80010DF4;
        Dispatcher.Call(c, m, 0x80011568);
        L3:;
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        return;
        }

        /// <summary>
        /// Enters with the type already in V1 and sets A0 itself: 2 calls 0x80011378, 3 calls
        /// 0x80011568, and any other value only returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010D98(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
        c.V0 = 2u;
        if (c.V1 == c.V0)
        {
        // Type 2 falls out of this branch into the 0x80011378 call below.
        c.V0 = 3u;
        }
        else
        {
        c.V0 = 3u;
        if (c.V1 == c.V0)
        {
        c.A0 = c.S2;
        goto L0;
        }
        c.A0 = c.S2;
        goto L1;
        }
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.RA = 0x80010DE4;
        Dispatcher.Call(c, m, 0x80011378);
        goto L1;
        L0:;
        c.A1 = c.S1;
        c.RA = 0x80010DF4;
        Dispatcher.Call(c, m, 0x80011568);
        L1:;
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        return;
        }

        /// <summary>
        /// Calls 0x800111A8 with A1 = S1 but does not set A0, so the caller must already have
        /// placed the record pointer there; it then restores the saved registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010DB4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
        c.A1 = c.S1;
        c.RA = 0x80010DBC;
        Dispatcher.Call(c, m, 0x800111A8);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        return;
        }

        /// <summary>
        /// Calls 0x800112C4 with the record S2 and the entry S1, then restores RA and S0–S3 and
        /// pops the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010DC4_gt2_01(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.RA = 0x80010DD0;
        Dispatcher.Call(c, m, 0x800112C4);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        return;
        }

        /// <summary>
        /// Calls 0x80011378 with the record S2 and the entry S1, then takes the shared exit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010DD8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.RA = 0x80010DE4;
        Dispatcher.Call(c, m, 0x80011378);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        return;
        }

        /// <summary>
        /// Like func_80010DB4, but for 0x80011568: only A1 is set, so A0 comes from the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010DEC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
        c.A1 = c.S1;
        c.RA = 0x80010DF4;
        Dispatcher.Call(c, m, 0x80011568);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        return;
        }

        /// <summary>
        /// Calls 0x80011704 with only the record S2 in A0, a target none of the type handlers above
        /// use, then exits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010DFC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
        c.A0 = c.S2;
        c.RA = 0x80010E04;
        Dispatcher.Call(c, m, 0x80011704);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        return;
        }

        /// <summary>
        /// Only the shared exit; SP must still point at the frame holding the saved RA and S0–S3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010E04(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        return;
        }
    }
}
