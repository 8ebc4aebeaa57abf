/*
 * Runs a fixed setup sequence on a local work area inside a 200-byte stack frame, then walks a
 * zero-terminated table of 8-byte entries in memory, passes each entry through three dispatched
 * routines, and ends with one closing call. All state lives in the CpuContext registers and the
 * IMemory image. Arguments pass in A0–A2, RA holds the return address, and S0–S5 carry pointers
 * and constants across calls, so they are saved on entry and restored on exit. gt2_main_task07
 * runs the whole sequence. Each entry_ method starts partway into the same steps and relies on its
 * caller to have done the skipped ones, in particular allocating the frame and saving RA.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        // void gt2_main_task07(void)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task07(CpuContext c, IMemory m)
        {
            // Allocates the 200-byte frame. Offsets 168–192 hold saved registers, and the areas at
            // SP+16, SP+72, SP+104 and SP+144 serve as local arguments further down.
            c.SP = c.SP - 200u;

            // RA and S0–S5 are stored here so they can be restored before return. The loop keeps
            // its pointers in S registers because those values must survive the dispatched calls.
            m.WriteU32(c.SP + 192u, c.RA);

            m.WriteU32(c.SP + 188u, c.S5);

            m.WriteU32(c.SP + 184u, c.S4);

            m.WriteU32(c.SP + 180u, c.S3);

            m.WriteU32(c.SP + 176u, c.S2);

            m.WriteU32(c.SP + 172u, c.S1);

            m.WriteU32(c.SP + 168u, c.S0);

            // Each call first loads RA with the address just after its call site and then
            // dispatches by target address. The callee therefore sees the return address a
            // jump-and-link would have left.
            c.RA = 0x8001_0D10u;
            Dispatcher.Call(c, m, 0x8001_0C68u);

            // SP+16 is the work area passed to most calls here, including the one after the loop.
            // It is handled by this call and then passed again with A1 = 39 to the next one.
            c.A0 = c.SP + 16u;
            c.RA = 0x8001_0D18u;
            Dispatcher.Call(c, m, 0x8001_0A24u);

            c.A0 = c.SP + 16u;
            c.A1 = 39u;
            c.RA = 0x8001_0D24u;
            Dispatcher.Call(c, m, 0x8007_FF70u);

            // S0 = 0x800B0000, so S2 = 0x800A97D0, which the loop keeps as a fixed argument. This
            // call receives the local area at SP+104, that address, and 786432 (0xC0000) in A2.
            c.A0 = c.SP + 104u;
            c.S0 = 2148204544u;
            c.S2 = c.S0 - 26672u;
            c.A1 = c.S2;
            c.A2 = 786_432u;
            c.RA = 0x8001_0D3Cu;
            Dispatcher.Call(c, m, 0x8008_0494u);

            // A1 works out to 0x800B0000 - 29348 = 0x800A8D5C. The call receives the local area at
            // SP+72, that address, and 256.
            c.A0 = c.SP + 72u;
            c.A1 = 2148204544u;
            c.A1 = c.A1 - 29348u;
            c.A2 = 256u;
            c.RA = 0x8001_0D50u;
            Dispatcher.Call(c, m, 0x8008_0088u);

            // Last step on the SP+16 area before the table walk begins.
            c.A0 = c.SP + 16u;
            c.RA = 0x8001_0D58u;
            Dispatcher.Call(c, m, 0x8001_0A88u);

            // Loop registers are set up here. S1 = 0x80033DC8 is a record whose halfword at +4 is
            // rewritten for each entry. S3 = 0x80030000, so S3+15808 = 0x80033DC0. S4 =
            // 0x800B0000, so S4-26672 equals S2. S5 = 160 is the shift base, and S0 = 0x80033DA0
            // is the cursor into the 8-byte table.
            c.V0 = 2147680256u;
            c.S1 = c.V0 + 15816u;
            c.S5 = 160u;
            c.S4 = c.S0;
            c.S3 = 2147680256u;
            c.V0 = 2147680256u;
            c.S0 = c.V0 + 15776u;

            // Walks entries until it meets one whose first word is 0; that entry is not processed.
            // If the very first word is 0, the body never runs and only the closing call happens.
            while (true)
            {
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0u)
                {
                    // A0 is set on the exit path because the closing call after the loop takes the
                    // SP+16 area.
                    c.A0 = c.SP + 16u;
                    break;
                }

                c.A0 = c.SP + 16u;

                // The byte at entry offset +7 picks a shift: the halfword at S1+4 becomes 160 <<
                // (b & 31), truncated to 16 bits. For b = 0 that is 160, for b = 2 it is 640, and
                // for b = 9 it is 81920, stored as 16384.
                c.V0 = m.ReadU8(c.S0 + 7u);
                c.V0 = c.S5 << (int)(c.V0 & 31);
                m.WriteU16(c.S1 + 4u, (ushort)c.V0);
                // The entry's first word, already known to be nonzero, goes to 0x80082FAC together
                // with S4 - 26672 = 0x800A97D0, the same value held in S2.
                c.A0 = m.ReadU32(c.S0);
                c.A1 = c.S4 - 26672u;
                c.RA = 0x8001_0DA0u;
                Dispatcher.Call(c, m, 0x8008_2FACu);

                // Called with 0x800A97D0, 0x80033DC0 and S1 = 0x80033DC8, after the halfword at
                // S1+4 has been updated for this entry.
                c.A0 = c.S2;
                c.A1 = c.S3 + 15808u;
                c.A2 = c.S1;
                c.RA = 0x8001_0DB0u;
                Dispatcher.Call(c, m, 0x8007_BCA0u);

                // Builds argument words at SP+144..160 from the current entry: 0, the
                // zero-extended halfword at +4, the byte at +6, and 1 or 0 for whether byte +7 is
                // nonzero. SP+156 is not written here.
                m.WriteU32(c.SP + 144u, 0u);
                c.V0 = m.ReadU16(c.S0 + 4u);
                m.WriteU32(c.SP + 148u, c.V0);
                c.V0 = m.ReadU8(c.S0 + 6u);
                c.A0 = c.SP + 16u;
                m.WriteU32(c.SP + 152u, c.V0);
                c.V0 = m.ReadU8(c.S0 + 7u);
                // The cursor moves to the next 8-byte entry only after byte +7 has been read into
                // V0. Every field used in this iteration therefore comes from the current entry.
                c.S0 = c.S0 + 8u;
                // Flag example: byte +7 = 0 gives 0, and any value from 1 to 255 gives 1. Unlike
                // the shift above, the whole byte counts here, so 32 gives 1 here but shifts by 0
                // there.
                c.V0 = (uint)(0u < c.V0 ? 1 : 0);
                m.WriteU32(c.SP + 160u, c.V0);
                c.RA = 0x8001_0DE0u;
                // A0 is reloaded with SP+16 just before this call, because it held the entry's
                // first word for the earlier call.
                Dispatcher.Call(c, m, 0x8008_33E8u);

                // Irq.Poll runs once per processed entry, after all of that entry's calls and
                // before the next table word is read.
                Irq.Poll(c, m);
            }
            // The closing call on the SP+16 area with A1 = 2 is made whether or not any entries
            // were processed.
            c.A1 = 2u;
            c.RA = 0x8001_0DF0u;
            Dispatcher.Call(c, m, 0x8001_0A60u);

            // Restores RA and S0–S5 from the slots written at entry and releases the frame,
            // leaving SP as the caller had it.
            c.RA = m.ReadU32(c.SP + 192u);
            c.S5 = m.ReadU32(c.SP + 188u);
            c.S4 = m.ReadU32(c.SP + 184u);
            c.S3 = m.ReadU32(c.SP + 180u);
            c.S2 = m.ReadU32(c.SP + 176u);
            c.S1 = m.ReadU32(c.SP + 172u);
            c.S0 = m.ReadU32(c.SP + 168u);
            c.SP = c.SP + 200u;
            return;
        }

        /// <summary>
        /// Starts the sequence after the frame allocation and the RA save. The caller must already
        /// have lowered SP by 200 and stored RA at SP+192, since the exit path reloads RA from
        /// there and adds 200 back to SP. From the S5 save onward it performs the same steps as
        /// gt2_main_task07.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010CF4(CpuContext c, IMemory m)
        {
            m.WriteU32(c.SP + 188u, c.S5);
            m.WriteU32(c.SP + 184u, c.S4);
            m.WriteU32(c.SP + 180u, c.S3);
            m.WriteU32(c.SP + 176u, c.S2);
            m.WriteU32(c.SP + 172u, c.S1);
            m.WriteU32(c.SP + 168u, c.S0);

            c.RA = 0x8001_0D10u;
            Dispatcher.Call(c, m, 0x8001_0C68u);
            c.A0 = c.SP + 16u;
            c.RA = 0x8001_0D18u;
            Dispatcher.Call(c, m, 0x8001_0A24u);
            c.A0 = c.SP + 16u;
            c.A1 = 39u;
            c.RA = 0x8001_0D24u;
            Dispatcher.Call(c, m, 0x8007_FF70u);
            c.A0 = c.SP + 104u;
            c.S0 = 2148204544u;
            c.S2 = c.S0 - 26672u;
            c.A1 = c.S2;
            c.A2 = 786_432u;
            c.RA = 0x8001_0D3Cu;
            Dispatcher.Call(c, m, 0x8008_0494u);
            c.A0 = c.SP + 72u;
            c.A1 = 2148204544u;
            c.A1 = c.A1 - 29348u;
            c.A2 = 256u;
            c.RA = 0x8001_0D50u;
            Dispatcher.Call(c, m, 0x8008_0088u);
            c.A0 = c.SP + 16u;
            c.RA = 0x8001_0D58u;
            Dispatcher.Call(c, m, 0x8001_0A88u);
            c.V0 = 2147680256u;
            c.S1 = c.V0 + 15816u;
            c.S5 = 160u;
            c.S4 = c.S0;
            c.S3 = 2147680256u;
            c.V0 = 2147680256u;
            c.S0 = c.V0 + 15776u;
            // The table walk here matches gt2_main_task07 step for step, including the per-entry
            // Irq.Poll and the stop at a zero first word.
            while (true)
            {
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0u)
                {
                    c.A0 = c.SP + 16u;
                    break;
                }
                c.A0 = c.SP + 16u;
                c.V0 = (uint)m.ReadU8(c.S0 + 7u);
                c.V0 = c.S5 << (int)(c.V0 & 31);
                m.WriteU16(c.S1 + 4u, (ushort)c.V0);
                c.A0 = m.ReadU32(c.S0);
                c.A1 = c.S4 - 26672u;
                c.RA = 0x8001_0DA0u;
                Dispatcher.Call(c, m, 0x8008_2FACu);
                c.A0 = c.S2;
                c.A1 = c.S3 + 15808u;
                c.A2 = c.S1;
                c.RA = 0x8001_0DB0u;
                Dispatcher.Call(c, m, 0x8007_BCA0u);
                m.WriteU32(c.SP + 144u, 0u);
                c.V0 = (uint)m.ReadU16(c.S0 + 4u);
                m.WriteU32(c.SP + 148u, c.V0);
                c.V0 = (uint)m.ReadU8(c.S0 + 6u);
                c.A0 = c.SP + 16u;
                m.WriteU32(c.SP + 152u, c.V0);
                c.V0 = (uint)m.ReadU8(c.S0 + 7u);
                c.S0 = c.S0 + 8u;
                c.V0 = (uint)(0u < c.V0 ? 1 : 0);
                m.WriteU32(c.SP + 160u, c.V0);
                c.RA = 0x8001_0DE0u;
                Dispatcher.Call(c, m, 0x8008_33E8u);
                Irq.Poll(c, m);
            }
            c.A1 = 2u;
            c.RA = 0x8001_0DF0u;
            Dispatcher.Call(c, m, 0x8001_0A60u);
            // The RA restored here is whatever the caller left at SP+192; this entry never writes
            // that slot.
            c.RA = m.ReadU32(c.SP + 192u);
            c.S5 = m.ReadU32(c.SP + 188u);
            c.S4 = m.ReadU32(c.SP + 184u);
            c.S3 = m.ReadU32(c.SP + 180u);
            c.S2 = m.ReadU32(c.SP + 176u);
            c.S1 = m.ReadU32(c.SP + 172u);
            c.S0 = m.ReadU32(c.SP + 168u);
            c.SP = c.SP + 200u;
        }

        /// <summary>
        /// Saves only S1 and S0. Besides the frame and RA, the caller must already have stored
        /// S2–S5 at SP+176..188, because the exit path reloads all of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010D04(CpuContext c, IMemory m)
        {
            m.WriteU32(c.SP + 172u, c.S1);
            m.WriteU32(c.SP + 168u, c.S0);
            c.RA = 0x8001_0D10u;
            Dispatcher.Call(c, m, 0x8001_0C68u);
            c.A0 = c.SP + 16u;
            c.RA = 0x8001_0D18u;
            Dispatcher.Call(c, m, 0x8001_0A24u);
            c.A0 = c.SP + 16u;
            c.A1 = 39u;
            c.RA = 0x8001_0D24u;
            Dispatcher.Call(c, m, 0x8007_FF70u);
            c.A0 = c.SP + 104u;
            c.S0 = 2148204544u;
            c.S2 = c.S0 - 26672u;
            c.A1 = c.S2;
            c.A2 = 786_432u;
            c.RA = 0x8001_0D3Cu;
            Dispatcher.Call(c, m, 0x8008_0494u);
            c.A0 = c.SP + 72u;
            c.A1 = 2148204544u;
            c.A1 = c.A1 - 29348u;
            c.A2 = 256u;
            c.RA = 0x8001_0D50u;
            Dispatcher.Call(c, m, 0x8008_0088u);
            c.A0 = c.SP + 16u;
            c.RA = 0x8001_0D58u;
            Dispatcher.Call(c, m, 0x8001_0A88u);
            c.V0 = 2147680256u;
            c.S1 = c.V0 + 15816u;
            c.S5 = 160u;
            c.S4 = c.S0;
            c.S3 = 2147680256u;
            c.V0 = 2147680256u;
            c.S0 = c.V0 + 15776u;
            while (true)
            {
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0u)
                {
                    c.A0 = c.SP + 16u;
                    break;
                }
                c.A0 = c.SP + 16u;
                c.V0 = (uint)m.ReadU8(c.S0 + 7u);
                c.V0 = c.S5 << (int)(c.V0 & 31);
                m.WriteU16(c.S1 + 4u, (ushort)c.V0);
                c.A0 = m.ReadU32(c.S0);
                c.A1 = c.S4 - 26672u;
                c.RA = 0x8001_0DA0u;
                Dispatcher.Call(c, m, 0x8008_2FACu);
                c.A0 = c.S2;
                c.A1 = c.S3 + 15808u;
                c.A2 = c.S1;
                c.RA = 0x8001_0DB0u;
                Dispatcher.Call(c, m, 0x8007_BCA0u);
                m.WriteU32(c.SP + 144u, 0u);
                c.V0 = (uint)m.ReadU16(c.S0 + 4u);
                m.WriteU32(c.SP + 148u, c.V0);
                c.V0 = (uint)m.ReadU8(c.S0 + 6u);
                c.A0 = c.SP + 16u;
                m.WriteU32(c.SP + 152u, c.V0);
                c.V0 = (uint)m.ReadU8(c.S0 + 7u);
                c.S0 = c.S0 + 8u;
                c.V0 = (uint)(0u < c.V0 ? 1 : 0);
                m.WriteU32(c.SP + 160u, c.V0);
                c.RA = 0x8001_0DE0u;
                Dispatcher.Call(c, m, 0x8008_33E8u);
                Irq.Poll(c, m);
            }
            c.A1 = 2u;
            c.RA = 0x8001_0DF0u;
            Dispatcher.Call(c, m, 0x8001_0A60u);
            // S2–S5 come back from slots this entry does not write, so they hold the caller's
            // values only if the caller saved them there beforehand.
            c.RA = m.ReadU32(c.SP + 192u);
            c.S5 = m.ReadU32(c.SP + 188u);
            c.S4 = m.ReadU32(c.SP + 184u);
            c.S3 = m.ReadU32(c.SP + 180u);
            c.S2 = m.ReadU32(c.SP + 176u);
            c.S1 = m.ReadU32(c.SP + 172u);
            c.S0 = m.ReadU32(c.SP + 168u);
            c.SP = c.SP + 200u;
        }

        /// <summary>
        /// Saves only S0 at SP+168. The caller is responsible for the frame, the RA slot and the
        /// S1–S5 slots, all of which are read back before return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010D08(CpuContext c, IMemory m)
        {
            m.WriteU32(c.SP + 168u, c.S0);
            c.RA = 0x8001_0D10u;
            Dispatcher.Call(c, m, 0x8001_0C68u);
            c.A0 = c.SP + 16u;
            c.RA = 0x8001_0D18u;
            Dispatcher.Call(c, m, 0x8001_0A24u);
            c.A0 = c.SP + 16u;
            c.A1 = 39u;
            c.RA = 0x8001_0D24u;
            Dispatcher.Call(c, m, 0x8007_FF70u);
            c.A0 = c.SP + 104u;
            c.S0 = 2148204544u;
            c.S2 = c.S0 - 26672u;
            c.A1 = c.S2;
            c.A2 = 786_432u;
            c.RA = 0x8001_0D3Cu;
            Dispatcher.Call(c, m, 0x8008_0494u);
            c.A0 = c.SP + 72u;
            c.A1 = 2148204544u;
            c.A1 = c.A1 - 29348u;
            c.A2 = 256u;
            c.RA = 0x8001_0D50u;
            Dispatcher.Call(c, m, 0x8008_0088u);
            c.A0 = c.SP + 16u;
            c.RA = 0x8001_0D58u;
            Dispatcher.Call(c, m, 0x8001_0A88u);
            c.V0 = 2147680256u;
            c.S1 = c.V0 + 15816u;
            c.S5 = 160u;
            c.S4 = c.S0;
            c.S3 = 2147680256u;
            c.V0 = 2147680256u;
            c.S0 = c.V0 + 15776u;
            while (true)
            {
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0u)
                {
                    c.A0 = c.SP + 16u;
                    break;
                }
                c.A0 = c.SP + 16u;
                c.V0 = (uint)m.ReadU8(c.S0 + 7u);
                c.V0 = c.S5 << (int)(c.V0 & 31);
                m.WriteU16(c.S1 + 4u, (ushort)c.V0);
                c.A0 = m.ReadU32(c.S0);
                c.A1 = c.S4 - 26672u;
                c.RA = 0x8001_0DA0u;
                Dispatcher.Call(c, m, 0x8008_2FACu);
                c.A0 = c.S2;
                c.A1 = c.S3 + 15808u;
                c.A2 = c.S1;
                c.RA = 0x8001_0DB0u;
                Dispatcher.Call(c, m, 0x8007_BCA0u);
                m.WriteU32(c.SP + 144u, 0u);
                c.V0 = (uint)m.ReadU16(c.S0 + 4u);
                m.WriteU32(c.SP + 148u, c.V0);
                c.V0 = (uint)m.ReadU8(c.S0 + 6u);
                c.A0 = c.SP + 16u;
                m.WriteU32(c.SP + 152u, c.V0);
                c.V0 = (uint)m.ReadU8(c.S0 + 7u);
                c.S0 = c.S0 + 8u;
                c.V0 = (uint)(0u < c.V0 ? 1 : 0);
                m.WriteU32(c.SP + 160u, c.V0);
                c.RA = 0x8001_0DE0u;
                Dispatcher.Call(c, m, 0x8008_33E8u);
                Irq.Poll(c, m);
            }
            c.A1 = 2u;
            c.RA = 0x8001_0DF0u;
            Dispatcher.Call(c, m, 0x8001_0A60u);
            // The restore reads all seven slots, so every slot this entry skipped must already
            // hold the value the caller expects back.
            c.RA = m.ReadU32(c.SP + 192u);
            c.S5 = m.ReadU32(c.SP + 188u);
            c.S4 = m.ReadU32(c.SP + 184u);
            c.S3 = m.ReadU32(c.SP + 180u);
            c.S2 = m.ReadU32(c.SP + 176u);
            c.S1 = m.ReadU32(c.SP + 172u);
            c.S0 = m.ReadU32(c.SP + 168u);
            c.SP = c.SP + 200u;
        }

        /// <summary>
        /// Begins at the call that passes the SP+16 area with 39. It skips every register save and
        /// the two calls to 0x80010C68 and 0x80010A24, so the caller must have set up the frame and
        /// all seven save slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010D18(CpuContext c, IMemory m)
        {
            c.A0 = c.SP + 16u;
            c.A1 = 39u;
            c.RA = 0x8001_0D24u;
            Dispatcher.Call(c, m, 0x8007_FF70u);
            c.A0 = c.SP + 104u;
            c.S0 = 2148204544u;
            c.S2 = c.S0 - 26672u;
            c.A1 = c.S2;
            c.A2 = 786_432u;
            c.RA = 0x8001_0D3Cu;
            Dispatcher.Call(c, m, 0x8008_0494u);
            c.A0 = c.SP + 72u;
            c.A1 = 2148204544u;
            c.A1 = c.A1 - 29348u;
            c.A2 = 256u;
            c.RA = 0x8001_0D50u;
            Dispatcher.Call(c, m, 0x8008_0088u);
            c.A0 = c.SP + 16u;
            c.RA = 0x8001_0D58u;
            Dispatcher.Call(c, m, 0x8001_0A88u);
            c.V0 = 2147680256u;
            c.S1 = c.V0 + 15816u;
            c.S5 = 160u;
            c.S4 = c.S0;
            c.S3 = 2147680256u;
            c.V0 = 2147680256u;
            c.S0 = c.V0 + 15776u;
            while (true)
            {
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0u)
                {
                    c.A0 = c.SP + 16u;
                    break;
                }
                c.A0 = c.SP + 16u;
                c.V0 = (uint)m.ReadU8(c.S0 + 7u);
                c.V0 = c.S5 << (int)(c.V0 & 31);
                m.WriteU16(c.S1 + 4u, (ushort)c.V0);
                c.A0 = m.ReadU32(c.S0);
                c.A1 = c.S4 - 26672u;
                c.RA = 0x8001_0DA0u;
                Dispatcher.Call(c, m, 0x8008_2FACu);
                c.A0 = c.S2;
                c.A1 = c.S3 + 15808u;
                c.A2 = c.S1;
                c.RA = 0x8001_0DB0u;
                Dispatcher.Call(c, m, 0x8007_BCA0u);
                m.WriteU32(c.SP + 144u, 0u);
                c.V0 = (uint)m.ReadU16(c.S0 + 4u);
                m.WriteU32(c.SP + 148u, c.V0);
                c.V0 = (uint)m.ReadU8(c.S0 + 6u);
                c.A0 = c.SP + 16u;
                m.WriteU32(c.SP + 152u, c.V0);
                c.V0 = (uint)m.ReadU8(c.S0 + 7u);
                c.S0 = c.S0 + 8u;
                c.V0 = (uint)(0u < c.V0 ? 1 : 0);
                m.WriteU32(c.SP + 160u, c.V0);
                c.RA = 0x8001_0DE0u;
                Dispatcher.Call(c, m, 0x8008_33E8u);
                Irq.Poll(c, m);
            }
            c.A1 = 2u;
            c.RA = 0x8001_0DF0u;
            Dispatcher.Call(c, m, 0x8001_0A60u);
            c.RA = m.ReadU32(c.SP + 192u);
            c.S5 = m.ReadU32(c.SP + 188u);
            c.S4 = m.ReadU32(c.SP + 184u);
            c.S3 = m.ReadU32(c.SP + 180u);
            c.S2 = m.ReadU32(c.SP + 176u);
            c.S1 = m.ReadU32(c.SP + 172u);
            c.S0 = m.ReadU32(c.SP + 168u);
            c.SP = c.SP + 200u;
        }

        /// <summary>
        /// Same as entry_80010D18 but without setting A0 first. The 0x8007FF70 call therefore
        /// receives whatever A0 the caller passes rather than SP+16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010D1C(CpuContext c, IMemory m)
        {
            c.A1 = 39u;
            c.RA = 0x8001_0D24u;
            Dispatcher.Call(c, m, 0x8007_FF70u);
            c.A0 = c.SP + 104u;
            c.S0 = 2148204544u;
            c.S2 = c.S0 - 26672u;
            c.A1 = c.S2;
            c.A2 = 786_432u;
            c.RA = 0x8001_0D3Cu;
            Dispatcher.Call(c, m, 0x8008_0494u);
            c.A0 = c.SP + 72u;
            c.A1 = 2148204544u;
            c.A1 = c.A1 - 29348u;
            c.A2 = 256u;
            c.RA = 0x8001_0D50u;
            Dispatcher.Call(c, m, 0x8008_0088u);
            c.A0 = c.SP + 16u;
            c.RA = 0x8001_0D58u;
            Dispatcher.Call(c, m, 0x8001_0A88u);
            c.V0 = 2147680256u;
            c.S1 = c.V0 + 15816u;
            c.S5 = 160u;
            c.S4 = c.S0;
            c.S3 = 2147680256u;
            c.V0 = 2147680256u;
            c.S0 = c.V0 + 15776u;
            while (true)
            {
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0u)
                {
                    c.A0 = c.SP + 16u;
                    break;
                }
                c.A0 = c.SP + 16u;
                c.V0 = (uint)m.ReadU8(c.S0 + 7u);
                c.V0 = c.S5 << (int)(c.V0 & 31);
                m.WriteU16(c.S1 + 4u, (ushort)c.V0);
                c.A0 = m.ReadU32(c.S0);
                c.A1 = c.S4 - 26672u;
                c.RA = 0x8001_0DA0u;
                Dispatcher.Call(c, m, 0x8008_2FACu);
                c.A0 = c.S2;
                c.A1 = c.S3 + 15808u;
                c.A2 = c.S1;
                c.RA = 0x8001_0DB0u;
                Dispatcher.Call(c, m, 0x8007_BCA0u);
                m.WriteU32(c.SP + 144u, 0u);
                c.V0 = (uint)m.ReadU16(c.S0 + 4u);
                m.WriteU32(c.SP + 148u, c.V0);
                c.V0 = (uint)m.ReadU8(c.S0 + 6u);
                c.A0 = c.SP + 16u;
                m.WriteU32(c.SP + 152u, c.V0);
                c.V0 = (uint)m.ReadU8(c.S0 + 7u);
                c.S0 = c.S0 + 8u;
                c.V0 = (uint)(0u < c.V0 ? 1 : 0);
                m.WriteU32(c.SP + 160u, c.V0);
                c.RA = 0x8001_0DE0u;
                Dispatcher.Call(c, m, 0x8008_33E8u);
                Irq.Poll(c, m);
            }
            c.A1 = 2u;
            c.RA = 0x8001_0DF0u;
            Dispatcher.Call(c, m, 0x8001_0A60u);
            c.RA = m.ReadU32(c.SP + 192u);
            c.S5 = m.ReadU32(c.SP + 188u);
            c.S4 = m.ReadU32(c.SP + 184u);
            c.S3 = m.ReadU32(c.SP + 180u);
            c.S2 = m.ReadU32(c.SP + 176u);
            c.S1 = m.ReadU32(c.SP + 172u);
            c.S0 = m.ReadU32(c.SP + 168u);
            c.SP = c.SP + 200u;
        }

        /// <summary>
        /// Skips the 0x8007FF70 call entirely and begins with the 0x80080494 call. The A1 = 39
        /// written first is replaced by S2 before any call, so no dispatched routine sees it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010D20(CpuContext c, IMemory m)
        {
            c.A1 = 39u;
            c.A0 = c.SP + 104u;
            c.S0 = 2148204544u;
            c.S2 = c.S0 - 26672u;
            c.A1 = c.S2;
            c.A2 = 786_432u;
            c.RA = 0x8001_0D3Cu;
            Dispatcher.Call(c, m, 0x8008_0494u);
            c.A0 = c.SP + 72u;
            c.A1 = 2148204544u;
            c.A1 = c.A1 - 29348u;
            c.A2 = 256u;
            c.RA = 0x8001_0D50u;
            Dispatcher.Call(c, m, 0x8008_0088u);
            c.A0 = c.SP + 16u;
            c.RA = 0x8001_0D58u;
            Dispatcher.Call(c, m, 0x8001_0A88u);
            c.V0 = 2147680256u;
            c.S1 = c.V0 + 15816u;
            c.S5 = 160u;
            c.S4 = c.S0;
            c.S3 = 2147680256u;
            c.V0 = 2147680256u;
            c.S0 = c.V0 + 15776u;
            while (true)
            {
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0u)
                {
                    c.A0 = c.SP + 16u;
                    break;
                }
                c.A0 = c.SP + 16u;
                c.V0 = (uint)m.ReadU8(c.S0 + 7u);
                c.V0 = c.S5 << (int)(c.V0 & 31);
                m.WriteU16(c.S1 + 4u, (ushort)c.V0);
                c.A0 = m.ReadU32(c.S0);
                c.A1 = c.S4 - 26672u;
                c.RA = 0x8001_0DA0u;
                Dispatcher.Call(c, m, 0x8008_2FACu);
                c.A0 = c.S2;
                c.A1 = c.S3 + 15808u;
                c.A2 = c.S1;
                c.RA = 0x8001_0DB0u;
                Dispatcher.Call(c, m, 0x8007_BCA0u);
                m.WriteU32(c.SP + 144u, 0u);
                c.V0 = (uint)m.ReadU16(c.S0 + 4u);
                m.WriteU32(c.SP + 148u, c.V0);
                c.V0 = (uint)m.ReadU8(c.S0 + 6u);
                c.A0 = c.SP + 16u;
                m.WriteU32(c.SP + 152u, c.V0);
                c.V0 = (uint)m.ReadU8(c.S0 + 7u);
                c.S0 = c.S0 + 8u;
                c.V0 = (uint)(0u < c.V0 ? 1 : 0);
                m.WriteU32(c.SP + 160u, c.V0);
                c.RA = 0x8001_0DE0u;
                Dispatcher.Call(c, m, 0x8008_33E8u);
                Irq.Poll(c, m);
            }
            c.A1 = 2u;
            c.RA = 0x8001_0DF0u;
            Dispatcher.Call(c, m, 0x8001_0A60u);
            // As with the other entries, this restore relies on the caller having filled the
            // frame's RA and S0–S5 slots, since none are written on this path.
            c.RA = m.ReadU32(c.SP + 192u);
            c.S5 = m.ReadU32(c.SP + 188u);
            c.S4 = m.ReadU32(c.SP + 184u);
            c.S3 = m.ReadU32(c.SP + 180u);
            c.S2 = m.ReadU32(c.SP + 176u);
            c.S1 = m.ReadU32(c.SP + 172u);
            c.S0 = m.ReadU32(c.SP + 168u);
            c.SP = c.SP + 200u;
        }
    }
}
