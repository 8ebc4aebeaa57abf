/*
 * Two routines that work on tables in emulated memory through a shared CpuContext register set,
 * plus methods that each resume one of them from a later step, with registers as the earlier steps
 * left them. The first walks 64-byte records at S1 until one has bit 0x80 set in its first byte.
 * It then fills each zero halfword at offset 6 of an 8-byte-entry table with a value read from
 * S2+4. The second, gt2_ovr0_task0b04_carwheel_loader, picks a 32-byte record by an index, skips
 * records whose flag byte has low two bits equal to 1, turns each following record into a word
 * through the routine at 0x80011570, and stores how many words it wrote. Both end by reloading
 * registers from one 0x20-byte frame layout (RA at SP+0x1C, S2 at +0x18, S1 at +0x14, S0 at
 * +0x10), so every tail method must pop exactly that frame.
 */
using GT2Port;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Runs from the record-scan step to the end of the first routine. V1, S0, S1 and S2 come
        /// in from earlier steps, and S1 points at the current 64-byte record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800118C0(CpuContext c, IMemory m)
        {
            // A zero V1 means there is no entry to update, so the halfword copy from S1-0x22 to
            // V1+6 is skipped.
            if((c.V1 != 0))
            {
                c.V0 = (uint)m.ReadU16(c.S1 - 0x22u);
                m.WriteU16((c.V1 + 0x6u), (ushort)(c.V0));
            }
            // Bit 0x80 of the record's first byte marks the last record: when set, scanning stops
            // and the table fill runs.
            c.V0 = (uint)m.ReadU8(c.S1 + 0x0u);
            c.V0 &= 0x80u;
            if((c.V0 != 0))
            {
                // Step past the last record before finishing, so S1 ends one record beyond it.
                c.S1 = (uint)((c.S1 + 0x40u));
            }
            else
            {
                // Not the last record: move both record pointers on by one 64-byte record and hand
                // control to the scan step at 0x80011890, which repeats this test. This method
                // does no more work on that path.
                c.S1 = (uint)((c.S1 + 0x40u));
                c.S0 = (uint)((c.S0 + 0x40u));

                // Polls interrupts before each backward jump of the scan.
                Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80011890u);
                return;
            }
            // The entry count is a signed halfword. The (short) cast sign-extends it, so values
            // 0x8000 and above read as negative and, like zero, skip the loop.
            c.V0 = 0x801d0000u;
            c.V0 = (uint)(short)m.ReadU16(c.V0 - 0x6c38u);
            // A2 is the fill value. It is read once before the loop, so every empty slot gets the
            // same value.
            c.A2 = (uint)m.ReadU16((c.S2 + 0x4u));
            if((int)c.V0 <= 0)
            {
                c.A0 = 0x0u;
            }
            else
            {
                // A0 counts entries and A1 holds the count. V1 walks a table with an 8-byte
                // stride, starting at 0x801e0000 - 0xa30.
                c.A0 = 0x0u;
                c.A1 = c.V0;
                c.V0 = 0x801e0000u;
                c.V1 = c.V0 - 0xa30u;

                while(true) {
                    c.V0 = (uint)m.ReadU16((c.V1 + 0x6u));
                    // Only slots whose halfword at +6 is still zero get the fill value; nonzero
                    // slots keep theirs.
                    if((c.V0 == 0))
                    {
                        m.WriteU16((c.V1 + 0x6u), (ushort)(c.A2));
                    }
                    c.A0 = c.A0 + 0x1u;
                    // Signed compare of the counter against the count. The loop body runs before
                    // the test because the count is known to be positive here. Example: a count of
                    // 3 visits base, base+8 and base+16, and breaks when A0 reaches 3.
                    c.V0 = (uint)((int)(c.A0) < (int)(c.A1)? 1 : 0);

                    if((c.V0 == 0)) break;
                    c.V1 = c.V1 + 0x8u;

                    Irq.Poll(c, m);
                }
                // V1 is advanced once more after the last pass, so it ends 8 bytes past the last
                // entry visited (base+24 for a count of 3).
                c.V1 = (uint)((c.V1 + 0x8u));
            }
            // Reload the saved registers from the 0x20-byte frame and pop it; the caller continues
            // through the restored RA.
            c.RA = m.ReadU32((c.SP + 0x1cu));
            c.S2 = m.ReadU32((c.SP + 0x18u));
            c.S1 = m.ReadU32((c.SP + 0x14u));
            c.S0 = m.ReadU32((c.SP + 0x10u));
            c.SP = (uint)((c.SP + 0x20u));
        }

        /// <summary>
        /// Resumes just after the V1 check, with V0 already holding the halfword to store, so the
        /// store at V1+6 is unconditional here. The rest matches entry_800118C0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800118D0(CpuContext c, IMemory m)
        {
            m.WriteU16((c.V1 + 0x6u), (ushort)(c.V0));
            c.V0 = (uint)m.ReadU8(c.S1 + 0x0u);
            c.V0 &= 0x80u;
            if((c.V0 != 0))
            {
                c.S1 = (uint)((c.S1 + 0x40u));
            }
            else
            {
                c.S1 = (uint)((c.S1 + 0x40u));
                c.S0 = (uint)((c.S0 + 0x40u));

                Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80011890u);
                return;
            }
            c.V0 = 0x801d0000u;
            c.V0 = (uint)(short)m.ReadU16(c.V0 - 0x6c38u);
            c.A2 = (uint)m.ReadU16((c.S2 + 0x4u));
            if((int)c.V0 <= 0)
            {
                c.A0 = 0x0u;
            }
            else
            {
                c.A0 = 0x0u;
                c.A1 = c.V0;
                c.V0 = 0x801e0000u;
                c.V1 = c.V0 - 0xa30u;

                while(true) {
                    c.V0 = (uint)m.ReadU16((c.V1 + 0x6u));
                    if((c.V0 == 0))
                    {
                        m.WriteU16((c.V1 + 0x6u), (ushort)(c.A2));
                    }
                    c.A0 = c.A0 + 0x1u;
                    c.V0 = (uint)((int)(c.A0) < (int)(c.A1)? 1 : 0);

                    if((c.V0 == 0)) break;
                    c.V1 = c.V1 + 0x8u;

                    Irq.Poll(c, m);
                }
                c.V1 = (uint)((c.V1 + 0x8u));
            }
            c.RA = m.ReadU32((c.SP + 0x1cu));
            c.S2 = m.ReadU32((c.SP + 0x18u));
            c.S1 = m.ReadU32((c.SP + 0x14u));
            c.S0 = m.ReadU32((c.SP + 0x10u));
            c.SP = (uint)((c.SP + 0x20u));
        }

        /// <summary>
        /// Resumes with V0 already loaded from the first byte of the current record, so only the
        /// 0x80 test and what follows run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800118D8(CpuContext c, IMemory m)
        {
            c.V0 &= 0x80u;
            if((c.V0 != 0))
            {
                c.S1 = (uint)((c.S1 + 0x40u));
            }
            else
            {
                c.S1 = (uint)((c.S1 + 0x40u));
                c.S0 = (uint)((c.S0 + 0x40u));

                Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80011890u);
                return;
            }
            c.V0 = 0x801d0000u;
            c.V0 = (uint)(short)m.ReadU16(c.V0 - 0x6c38u);
            c.A2 = (uint)m.ReadU16((c.S2 + 0x4u));
            if((int)c.V0 <= 0)
            {
                c.A0 = 0x0u;
            }
            else
            {
                c.A0 = 0x0u;
                c.A1 = c.V0;
                c.V0 = 0x801e0000u;
                c.V1 = c.V0 - 0xa30u;

                while(true) {
                    c.V0 = (uint)m.ReadU16((c.V1 + 0x6u));
                    if((c.V0 == 0))
                    {
                        m.WriteU16((c.V1 + 0x6u), (ushort)(c.A2));
                    }
                    c.A0 = c.A0 + 0x1u;
                    c.V0 = (uint)((int)(c.A0) < (int)(c.A1)? 1 : 0);

                    if((c.V0 == 0)) break;
                    c.V1 = c.V1 + 0x8u;

                    Irq.Poll(c, m);
                }
                c.V1 = (uint)((c.V1 + 0x8u));
            }
            c.RA = m.ReadU32((c.SP + 0x1cu));
            c.S2 = m.ReadU32((c.SP + 0x18u));
            c.S1 = m.ReadU32((c.SP + 0x14u));
            c.S0 = m.ReadU32((c.SP + 0x10u));
            c.SP = (uint)((c.SP + 0x20u));
        }

        /// <summary>
        /// The not-last-record path alone: advance S1 and S0 by one 64-byte record, then continue
        /// the scan at 0x80011890.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800118E4(CpuContext c, IMemory m)
        {
            c.S1 = (uint)((c.S1 + 0x40u));
            c.S0 = (uint)((c.S0 + 0x40u));

            Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80011890u);
        }

        /// <summary>
        /// Advances only S0 before rejoining the scan at 0x80011890. S1 keeps whatever value the
        /// incoming path gave it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800118E8(CpuContext c, IMemory m)
        {
            c.S0 = (uint)((c.S0 + 0x40u));

            Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80011890u);
        }

        /// <summary>
        /// Advances S0 by 0x40, then runs the count load, table fill and epilogue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800118EC(CpuContext c, IMemory m)
        {
            c.S0 = (uint)((c.S0 + 0x40u));
            c.V0 = 0x801d0000u;
            c.V0 = (uint)(short)m.ReadU16(c.V0 - 0x6c38u);
            c.A2 = (uint)m.ReadU16((c.S2 + 0x4u));
            if((int)c.V0 <= 0)
            {
                c.A0 = 0x0u;
            }
            else
            {
                c.A0 = 0x0u;
                c.A1 = c.V0;
                c.V0 = 0x801e0000u;
                c.V1 = c.V0 - 0xa30u;

                while(true) {
                    c.V0 = (uint)m.ReadU16((c.V1 + 0x6u));
                    if((c.V0 == 0))
                    {
                        m.WriteU16((c.V1 + 0x6u), (ushort)(c.A2));
                    }
                    c.A0 = c.A0 + 0x1u;
                    c.V0 = (uint)((int)(c.A0) < (int)(c.A1)? 1 : 0);

                    if((c.V0 == 0)) break;
                    c.V1 = c.V1 + 0x8u;

                    Irq.Poll(c, m);
                }
                c.V1 = (uint)((c.V1 + 0x8u));
            }
            c.RA = m.ReadU32((c.SP + 0x1cu));
            c.S2 = m.ReadU32((c.SP + 0x18u));
            c.S1 = m.ReadU32((c.SP + 0x14u));
            c.S0 = m.ReadU32((c.SP + 0x10u));
            c.SP = (uint)((c.SP + 0x20u));
        }

        /// <summary>
        /// Resumes with V0 already holding the sign-extended entry count. It reads the fill value
        /// from S2+4, then runs the table fill and epilogue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800118F8(CpuContext c, IMemory m)
        {
            c.A2 = (uint)m.ReadU16((c.S2 + 0x4u));
            if((int)c.V0 <= 0)
            {
                c.A0 = 0x0u;
            }
            else
            {
                c.A0 = 0x0u;
                c.A1 = c.V0;
                c.V0 = 0x801e0000u;
                c.V1 = c.V0 - 0xa30u;

                while(true) {
                    c.V0 = (uint)m.ReadU16((c.V1 + 0x6u));
                    if((c.V0 == 0))
                    {
                        m.WriteU16((c.V1 + 0x6u), (ushort)(c.A2));
                    }
                    c.A0 = c.A0 + 0x1u;
                    c.V0 = (uint)((int)(c.A0) < (int)(c.A1)? 1 : 0);

                    if((c.V0 == 0)) break;
                    c.V1 = c.V1 + 0x8u;

                    Irq.Poll(c, m);
                }
                c.V1 = (uint)((c.V1 + 0x8u));
            }
            c.RA = m.ReadU32((c.SP + 0x1cu));
            c.S2 = m.ReadU32((c.SP + 0x18u));
            c.S1 = m.ReadU32((c.SP + 0x14u));
            c.S0 = m.ReadU32((c.SP + 0x10u));
            c.SP = (uint)((c.SP + 0x20u));
        }

        /// <summary>
        /// Resumes inside the fill loop, with V0 holding the current slot's halfword. Each further
        /// pass is not looped here: it is handed to 0x80011910 with V1 stepped to the next slot.
        /// Only the final pass falls through to the epilogue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80011918(CpuContext c, IMemory m)
        {
            // A zero halfword means the slot is empty and takes A2.
            if((c.V0 == 0))
            {
                m.WriteU16((c.V1 + 0x6u), (ushort)(c.A2));
            }
            c.A0 = c.A0 + 0x1u;
            c.V0 = (uint)((int)(c.A0) < (int)(c.A1)? 1 : 0);

            // A0 < A1 means more slots remain.
            if((c.V0 != 0))
            {
                c.V1 = c.V1 + 0x8u;

                Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80011910u);
                return;
            }

            // V1 gets the same final +8 that the in-method loops apply.
            c.V1 = (uint)((c.V1 + 0x8u));
            c.RA = m.ReadU32((c.SP + 0x1cu));
            c.S2 = m.ReadU32((c.SP + 0x18u));
            c.S1 = m.ReadU32((c.SP + 0x14u));
            c.S0 = m.ReadU32((c.SP + 0x10u));
            c.SP = (uint)((c.SP + 0x20u));
        }

        /// <summary>
        /// Resumes at the slot write itself, so the current slot is filled whatever its halfword
        /// held. Counting then continues as in entry_80011918.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001191C(CpuContext c, IMemory m)
        {
            m.WriteU16((c.V1 + 0x6u), (ushort)(c.A2));
            c.A0 = c.A0 + 0x1u;
            c.V0 = (uint)((int)(c.A0) < (int)(c.A1)? 1 : 0);

            if((c.V0 != 0))
            {
                c.V1 = c.V1 + 0x8u;

                Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80011910u);
                return;
            }

            c.V1 = (uint)((c.V1 + 0x8u));
            c.RA = m.ReadU32((c.SP + 0x1cu));
            c.S2 = m.ReadU32((c.SP + 0x18u));
            c.S1 = m.ReadU32((c.SP + 0x14u));
            c.S0 = m.ReadU32((c.SP + 0x10u));
            c.SP = (uint)((c.SP + 0x20u));
        }

        /// <summary>
        /// Resumes with V0 already holding the A0 &lt; A1 result: nonzero continues the fill at
        /// 0x80011910, and zero finishes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001192C(CpuContext c, IMemory m)
        {
            if((c.V0 != 0))
            {
                c.V1 = c.V1 + 0x8u;

                Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80011910u);
                return;
            }

            c.V1 = (uint)((c.V1 + 0x8u));
            c.RA = m.ReadU32((c.SP + 0x1cu));
            c.S2 = m.ReadU32((c.SP + 0x18u));
            c.S1 = m.ReadU32((c.SP + 0x14u));
            c.S0 = m.ReadU32((c.SP + 0x10u));
            c.SP = (uint)((c.SP + 0x20u));
        }

        /// <summary>
        /// Epilogue tail without the RA reload: restores S2, S1 and S0 and pops the 0x20-byte
        /// frame, leaving RA as it stands.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80011938(CpuContext c, IMemory m)
        {
            c.S2 = m.ReadU32((c.SP + 0x18u));
            c.S1 = m.ReadU32((c.SP + 0x14u));
            c.S0 = m.ReadU32((c.SP + 0x10u));
            c.SP = (uint)((c.SP + 0x20u));
        }

        /// <summary>
        /// Restores S1 and S0 only, then pops the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001193C(CpuContext c, IMemory m)
        {
            c.S1 = m.ReadU32((c.SP + 0x14u));
            c.S0 = m.ReadU32((c.SP + 0x10u));
            c.SP = (uint)((c.SP + 0x20u));
        }

        /// <summary>
        /// Pops the 0x20-byte frame without restoring any register.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80011944(CpuContext c, IMemory m)
        {
            c.SP = (uint)((c.SP + 0x20u));
        }

        /// <summary>
        /// Builds a list of words from a run of 32-byte records and stores its length. The record
        /// index is the halfword at offset 4 of the pointer returned by the routine at 0x800100e4,
        /// which is called with A0 = 0x80011dd8 and A1 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr0_task0b04_carwheel_loader(CpuContext c, IMemory m)
        {
            // Set up the 0x20-byte frame and save RA, S2, S1 and S0 at the offsets that every
            // epilogue here reads back.
            c.SP = c.SP - 0x20u;
            c.A0 = 0x80010000u;
            c.A0 += 0x1dd8u;
            c.A1 = 0x0u;
            m.WriteU32((c.SP + 0x1cu),c.RA);
            m.WriteU32((c.SP + 0x18u),c.S2);
            m.WriteU32((c.SP + 0x14u),c.S1);
            m.WriteU32((c.SP + 0x10u),c.S0);
            // RA is loaded with the resume address before the call, as the called code expects.
            // 0x80011970 is also where entry_80011970 begins.
            c.RA = 0x80011970u;
            Dispatcher.Call(c, m, 0x800100e4u);
            c.V1 = 0x800b0000u;
            // Index times 32 plus the table base gives the record address. Example: index 2 gives
            // 2 << 5 = 0x40, so the record starts 64 bytes past 0x800b0000 - 0x6830.
            c.V0 = (uint)m.ReadU16(c.V0 + 0x4u);
            c.V1 = c.V1 - 0x6830u;
            c.V0 <<= 0x5;
            c.A0 = (uint)(c.V0 + c.V1);
            // Byte +6 of a record carries flags: low two bits equal to 1 mark a record to skip,
            // and bit 0x80 marks the last record.
            c.V0 = (uint)m.ReadU8(c.A0 + 0x6u);
            c.V1 = 0x1u;
            c.V0 &= 0x3u;

            // A record whose low bits are not 1 is used as it is. Otherwise the following records
            // are skipped one by one until the first whose low bits differ.
            if(c.V0 != c.V1) {
                c.S2 = 0x0u;
            }
            else {
                c.S2 = 0x0u;
                c.A0 = c.A0 + 0x20u;

                while(true) {
                    c.V0 = (uint)m.ReadU8((c.A0 + 0x6u));
                    c.V0 &= 0x3u;

                    if(c.V0 != c.V1) {
                        break;
                    }
                    c.A0 = c.A0 + 0x20u;

                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }

                c.A0 = c.A0 + 0x20u;
                c.A0 = c.A0 - 0x20u;
                c.S2 = 0x0u;
            }
            // S0 points at byte +7 of the first record used, so S0 - 1 is its flag byte. S1 is the
            // output cursor at 0x801e0000 + 0x30f0, with four bytes per entry.
            c.S0 = c.A0 + 0x7u;
            c.V0 = 0x801e0000u;
            c.S1 = c.V0 + 0x30f0u;

            while(true) {
                // Each pass hands the record's +7 address to 0x80011570 and writes the V0 result
                // as one word to the output list.
                c.A0 = c.S0;
                c.RA = 0x800119ccu;
                Dispatcher.Call(c, m, 0x80011570u);
                m.WriteU32((c.S1), c.V0);
                c.S1 = (uint)((c.S1 + 4));
                // The last-record bit is tested after the write, so the flagged record is itself
                // converted and counted. At least one word is always written.
                c.V0 = (uint)m.ReadU8(c.S0 - 0x1u);
                c.V0 &= 0x80u;

                // Example: with flags 0x01, 0x01, 0x00, 0x80 from the chosen record on, the first
                // two records are skipped and the next two are converted. S2 ends at 2 and two
                // words are written.
                if(c.V0 != 0) {
                    c.S2 = (uint)((c.S2 + 0x1u));
                    break;
                }
                c.S2 = (uint)((c.S2 + 0x1u));
                c.S0 = (uint)((c.S0 + 0x20u));

                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            // The count of written words is stored as a halfword at 0x801d0000 - 0x6c4c before the
            // saved registers come back.
            c.RA = m.ReadU32(c.SP + 0x1cu);
            c.V0 = 0x801d0000u;
            m.WriteU16(c.V0 - 0x6c4cu, (ushort)(c.S2));
            c.S2 = m.ReadU32((c.SP + 0x18));
            c.S1 = m.ReadU32((c.SP + 0x14));
            c.S0 = m.ReadU32((c.SP + 0x10));
            c.SP = (uint)((c.SP + 0x20));
            return;
        }

        /// <summary>
        /// Resumes with SP already lowered and A0 holding the upper half that the loader loads
        /// (0x80010000). It adds the low part, then continues exactly as the loader does from
        /// there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80011954(CpuContext c, IMemory m)
        {
            c.A0 = c.A0 + 0x1dd8u;
            c.A1 = 0x0u;
            m.WriteU32((c.SP + 0x1cu),c.RA);
            m.WriteU32((c.SP + 0x18u),c.S2);
            m.WriteU32((c.SP + 0x14u),c.S1);
            m.WriteU32((c.SP + 0x10u),c.S0);
            c.RA = 0x80011970u;
            Dispatcher.Call(c, m, 0x800100e4u);
            c.V1 = 0x800b0000u;
            c.V0 = (uint)m.ReadU16(c.V0 + 0x4u);
            c.V1 = c.V1 - 0x6830u;
            c.V0 <<= 0x5;
            c.A0 = (uint)(c.V0 + c.V1);
            c.V0 = (uint)m.ReadU8(c.A0 + 0x6u);
            c.V1 = 0x1u;
            c.V0 &= 0x3u;

            if(c.V0 != c.V1) {
                c.S2 = 0x0u;
            }
            else {
                c.S2 = 0x0u;
                c.A0 = c.A0 + 0x20u;

                while(true) {
                    c.V0 = (uint)m.ReadU8((c.A0 + 0x6u));
                    c.V0 &= 0x3u;

                    if(c.V0 != c.V1) {
                        break;
                    }
                    c.A0 = c.A0 + 0x20u;

                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }

                c.A0 = c.A0 + 0x20u;
                c.A0 = c.A0 - 0x20u;
                c.S2 = 0x0u;
            }
            c.S0 = c.A0 + 0x7u;
            c.V0 = 0x801e0000u;
            c.S1 = c.V0 + 0x30f0u;

            while(true) {
                c.A0 = c.S0;
                c.RA = 0x800119ccu;
                Dispatcher.Call(c, m, 0x80011570u);
                m.WriteU32((c.S1), c.V0);
                c.S1 = (uint)((c.S1 + 4));
                c.V0 = (uint)m.ReadU8(c.S0 - 0x1u);
                c.V0 &= 0x80u;

                if(c.V0 != 0) {
                    c.S2 = (uint)((c.S2 + 0x1u));
                    break;
                }
                c.S2 = (uint)((c.S2 + 0x1u));
                c.S0 = (uint)((c.S0 + 0x20u));

                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP + 0x1cu);
            c.V0 = 0x801d0000u;
            m.WriteU16(c.V0 - 0x6c4cu, (ushort)(c.S2));
            c.S2 = m.ReadU32((c.SP + 0x18));
            c.S1 = m.ReadU32((c.SP + 0x14));
            c.S0 = m.ReadU32((c.SP + 0x10));
            c.SP = (uint)((c.SP + 0x20));
            return;
        }

        /// <summary>
        /// Resumes after the 0x800100e4 call, with V0 holding its returned pointer; this is the
        /// address the loader puts in RA for that call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80011970(CpuContext c, IMemory m)
        {
            c.V1 = 0x800b0000u;
            c.V0 = (uint)m.ReadU16(c.V0 + 0x4u);
            c.V1 = c.V1 - 0x6830u;
            c.V0 <<= 0x5;
            c.A0 = (uint)(c.V0 + c.V1);
            c.V0 = (uint)m.ReadU8(c.A0 + 0x6u);
            c.V1 = 0x1u;
            c.V0 &= 0x3u;

            if(c.V0 != c.V1) {
                c.S2 = 0x0u;
            }
            else {
                c.S2 = 0x0u;
                c.A0 = c.A0 + 0x20u;

                while(true) {
                    c.V0 = (uint)m.ReadU8((c.A0 + 0x6u));
                    c.V0 &= 0x3u;

                    if(c.V0 != c.V1) {
                        break;
                    }
                    c.A0 = c.A0 + 0x20u;

                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }

                c.A0 = c.A0 + 0x20u;
                c.A0 = c.A0 - 0x20u;
                c.S2 = 0x0u;
            }
            c.S0 = c.A0 + 0x7u;
            c.V0 = 0x801e0000u;
            c.S1 = c.V0 + 0x30f0u;

            while(true) {
                c.A0 = c.S0;
                c.RA = 0x800119ccu;
                Dispatcher.Call(c, m, 0x80011570u);
                m.WriteU32((c.S1), c.V0);
                c.S1 = (uint)((c.S1 + 4));
                c.V0 = (uint)m.ReadU8(c.S0 - 0x1u);
                c.V0 &= 0x80u;

                if(c.V0 != 0) {
                    c.S2 = (uint)((c.S2 + 0x1u));
                    break;
                }
                c.S2 = (uint)((c.S2 + 0x1u));
                c.S0 = (uint)((c.S0 + 0x20u));

                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP + 0x1cu);
            c.V0 = 0x801d0000u;
            m.WriteU16(c.V0 - 0x6c4cu, (ushort)(c.S2));
            c.S2 = m.ReadU32((c.SP + 0x18));
            c.S1 = m.ReadU32((c.SP + 0x14));
            c.S0 = m.ReadU32((c.SP + 0x10));
            c.SP = (uint)((c.SP + 0x20));
            return;
        }

        /// <summary>
        /// Resumes with V0 already holding index &lt;&lt; 5 and V1 holding the table base, and
        /// forms the record address from them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80011980(CpuContext c, IMemory m)
        {
            c.A0 = (uint)(c.V0 + c.V1);
            c.V0 = (uint)m.ReadU8(c.A0 + 0x6u);
            c.V1 = 0x1u;
            c.V0 &= 0x3u;

            if(c.V0 != c.V1) {
                c.S2 = 0x0u;
            }
            else {
                c.S2 = 0x0u;
                c.A0 = c.A0 + 0x20u;

                while(true) {
                    c.V0 = (uint)m.ReadU8((c.A0 + 0x6u));
                    c.V0 &= 0x3u;

                    if(c.V0 != c.V1) {
                        break;
                    }
                    c.A0 = c.A0 + 0x20u;

                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }

                c.A0 = c.A0 + 0x20u;
                c.A0 = c.A0 - 0x20u;
                c.S2 = 0x0u;
            }
            c.S0 = c.A0 + 0x7u;
            c.V0 = 0x801e0000u;
            c.S1 = c.V0 + 0x30f0u;

            while(true) {
                c.A0 = c.S0;
                c.RA = 0x800119ccu;
                Dispatcher.Call(c, m, 0x80011570u);
                m.WriteU32((c.S1), c.V0);
                c.S1 = (uint)((c.S1 + 4));
                c.V0 = (uint)m.ReadU8(c.S0 - 0x1u);
                c.V0 &= 0x80u;

                if(c.V0 != 0) {
                    c.S2 = (uint)((c.S2 + 0x1u));
                    break;
                }
                c.S2 = (uint)((c.S2 + 0x1u));
                c.S0 = (uint)((c.S0 + 0x20u));

                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP + 0x1cu);
            c.V0 = 0x801d0000u;
            m.WriteU16(c.V0 - 0x6c4cu, (ushort)(c.S2));
            c.S2 = m.ReadU32((c.SP + 0x18));
            c.S1 = m.ReadU32((c.SP + 0x14));
            c.S0 = m.ReadU32((c.SP + 0x10));
            c.SP = (uint)((c.SP + 0x20));
            return;
        }

        /// <summary>
        /// Resumes with A0 already at the chosen record, then runs the flag test, the skip and the
        /// conversion steps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80011984(CpuContext c, IMemory m)
        {
            c.V0 = (uint)m.ReadU8(c.A0 + 0x6u);
            c.V1 = 0x1u;
            c.V0 &= 0x3u;

            if(c.V0 != c.V1) {
                c.S2 = 0x0u;
            }
            else {
                c.S2 = 0x0u;
                c.A0 = c.A0 + 0x20u;

                while(true) {
                    c.V0 = (uint)m.ReadU8((c.A0 + 0x6u));
                    c.V0 &= 0x3u;

                    if(c.V0 != c.V1) {
                        break;
                    }
                    c.A0 = c.A0 + 0x20u;

                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }

                c.A0 = c.A0 + 0x20u;
                c.A0 = c.A0 - 0x20u;
                c.S2 = 0x0u;
            }
            c.S0 = c.A0 + 0x7u;
            c.V0 = 0x801e0000u;
            c.S1 = c.V0 + 0x30f0u;

            while(true) {
                c.A0 = c.S0;
                c.RA = 0x800119ccu;
                Dispatcher.Call(c, m, 0x80011570u);
                m.WriteU32((c.S1), c.V0);
                c.S1 = (uint)((c.S1 + 4));
                c.V0 = (uint)m.ReadU8(c.S0 - 0x1u);
                c.V0 &= 0x80u;

                if(c.V0 != 0) {
                    c.S2 = (uint)((c.S2 + 0x1u));
                    break;
                }
                c.S2 = (uint)((c.S2 + 0x1u));
                c.S0 = (uint)((c.S0 + 0x20u));

                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP + 0x1cu);
            c.V0 = 0x801d0000u;
            m.WriteU16(c.V0 - 0x6c4cu, (ushort)(c.S2));
            c.S2 = m.ReadU32((c.SP + 0x18));
            c.S1 = m.ReadU32((c.SP + 0x14));
            c.S0 = m.ReadU32((c.SP + 0x10));
            c.SP = (uint)((c.SP + 0x20));
            return;
        }

        /// <summary>
        /// Resumes inside the skip loop, with V0 holding a record's flag byte and V1 holding the
        /// value 1. A match steps A0 to the next record and hands the next test to 0x8001199c.
        /// Otherwise the current record starts the conversion loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800119A4(CpuContext c, IMemory m)
        {
            c.V0 &= 0x3u;

            if(c.V0 == c.V1) {
                c.A0 = c.A0 + 0x20u;

                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001199cu);
                return;
            }

            c.A0 = c.A0 + 0x20u;
            c.A0 = c.A0 - 0x20u;
            c.S2 = 0x0u;
            c.S0 = c.A0 + 0x7u;
            c.V0 = 0x801e0000u;
            c.S1 = c.V0 + 0x30f0u;

            while(true) {
                c.A0 = c.S0;
                c.RA = 0x800119ccu;
                Dispatcher.Call(c, m, 0x80011570u);
                m.WriteU32((c.S1), c.V0);
                c.S1 = (uint)((c.S1 + 4));
                c.V0 = (uint)m.ReadU8(c.S0 - 0x1u);
                c.V0 &= 0x80u;

                if(c.V0 != 0) {
                    c.S2 = (uint)((c.S2 + 0x1u));
                    break;
                }
                c.S2 = (uint)((c.S2 + 0x1u));
                c.S0 = (uint)((c.S0 + 0x20u));

                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP + 0x1cu);
            c.V0 = 0x801d0000u;
            m.WriteU16(c.V0 - 0x6c4cu, (ushort)(c.S2));
            c.S2 = m.ReadU32((c.SP + 0x18));
            c.S1 = m.ReadU32((c.SP + 0x14));
            c.S0 = m.ReadU32((c.SP + 0x10));
            c.SP = (uint)((c.SP + 0x20));
            return;
        }

        /// <summary>
        /// Resumes once skipping is done, with A0 at the first record to convert. It runs the
        /// conversion loop, stores the count and pops the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800119AC(CpuContext c, IMemory m)
        {
            c.A0 = c.A0 + 0x20u;
            c.A0 = c.A0 - 0x20u;
            c.S2 = 0x0u;
            c.S0 = (uint)((c.A0 + 0x7u));
            c.V0 = 0x801e0000u;
            c.S1 = (uint)((c.V0 + 0x30f0u));

            while(true) {
                c.A0 = (uint)((c.S0));
                c.RA = 0x800119ccu;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80011570u);
                m.WriteU32((c.S1), c.V0);
                c.S1 = (uint)((c.S1 + 4));
                c.V0 = (uint)m.ReadU8((c.S0 - 0x1u));
                c.V0 &= 0x80u;
                if((c.V0 != 0))
                {
                    // S2 is incremented on both exits, so it equals the number of words written to
                    // the list at S1.
                    c.S2 = (uint)((c.S2 + 0x1u));
                    break;
                }

                c.S2 = (uint)((c.S2 + 0x1u));
                c.S0 = (uint)((c.S0 + 0x20u));

                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.RA = m.ReadU32((c.SP + 0x1cu));
            c.V0 = 0x801d0000u;
            // This halfword is the same count that every variant of the loader stores.
            m.WriteU16(c.V0 - 0x6c4cu, (ushort)(c.S2));
            c.S2 = m.ReadU32((c.SP + 0x18));
            c.S1 = m.ReadU32((c.SP + 0x14));
            c.S0 = m.ReadU32((c.SP + 0x10));
            c.SP = (uint)((c.SP + 0x20));
            return;
        }
    }
}
