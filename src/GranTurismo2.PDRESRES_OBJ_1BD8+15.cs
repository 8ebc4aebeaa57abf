namespace Recompiled
{
    public static partial class GranTurismo2
    {
        # region Functions

        /// <summary>
        /// Starts with S1, S5, S6 and a 48-byte stack frame already in place, because it reads
        /// those registers and PDRESRES_OBJ_1E40 pops that frame at the end. V0 ends as 0 on the
        /// completed path and as 4294967293 (-3 signed) when a wait fails. A negative result from
        /// 2148039812 leaves that result in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PDRESRES_OBJ_1BD8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Slot 30372 holds a code address, stored there by _padInitDirPort. It is called with
            // A1 = S5 and whatever A0 already holds.
            c.V0 = 2148139008;
            c.V0 = m.ReadU32(c.V0 + 30372);
            c.A1 = c.S5;
            // RA is set before each Dispatcher.Call so the called routine finds a return address
            // in the context; each call site uses its own value.
            c.RA = 2148045396;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.A0 = c.S1;
            // Only the low byte of the first call's result is passed on; for example, a result of
            // 421 arrives in A1 as 165.
            c.A1 = c.V0 & 255;
            c.RA = 2148045408;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148039812);
            // A negative signed result aborts: interrupts are polled and control goes to
            // 2148045992 with that result still in V0.
            if ((int)c.V0 < 0)
            {
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148045992);
                return;
            }
            // 528482304 | 4384 = 528486688. The halfword read from there is later stored at
            // 2149384192 - 27204.
            c.V0 = 528482304;
            c.V0 = c.V0 | 4384;
            c.A1 = (uint)m.ReadU16(c.V0);
            // Slot 30480 holds the address that receives the masked word. Slot 30484 holds the
            // status block whose halfwords at offsets 4, 10 and 14, and whose byte at offset 0,
            // the rest of the method reads.
            c.V1 = 2148139008;
            c.V1 = m.ReadU32(c.V1 + 30480);
            c.A0 = 2148139008;
            c.A0 = m.ReadU32(c.A0 + 30484);
            // 4294967167 is -129 as a signed word, so every bit is set except the one with value
            // 128.
            c.V0 = 4294967167;
            m.WriteU32(c.V1, c.V0);
            c.V0 = (uint)m.ReadU16(c.A0 + 4);
            // The words 8 and 12 bytes below the record block base 2149357000 (2149384192 - 27200
            // and -27204) receive S6 and the halfword read above.
            c.At = 2149384192;
            m.WriteU32(c.At - 27200, c.S6);
            c.At = 2149384192;
            m.WriteU32(c.At - 27204, c.A1);
            // Bit 128 of the halfword at offset 4 of the status block decides whether to wait.
            // When it is clear, the wait is skipped and the success path runs at once.
            c.V0 = c.V0 & 128;
            if (c.V0 != 0)
            {
                // Each pass calls 2148043604, and a nonzero result ends the wait as a failure with
                // A0 = 0. Otherwise the status is reread and the loop exits once bit 128 clears.
                // There is no pass limit, so only those two conditions end it.
                while (true)
                {
                    c.RA = 2148045492;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148043604);
                    if (c.V0 != 0)
                    {
                        c.A0 = 0;
                        goto L0;
                    }

                    c.A0 = 0;
                    c.V0 = 2148139008;
                    c.V0 = m.ReadU32(c.V0 + 30484);
                    c.V0 = (uint)m.ReadU16(c.V0 + 4);
                    c.V0 = c.V0 & 128;
                    if (c.V0 == 0)
                        break;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
            }

            // On success, the bit with value 16 is set in the halfword at offset 10 of the status
            // block, keeping its other bits, and A0 = 1 records the outcome that L0 tests.
            c.V1 = 2148139008;
            c.V1 = m.ReadU32(c.V1 + 30484);
            c.V0 = (uint)m.ReadU16(c.V1 + 10);
            c.A0 = 1;
            c.V0 = c.V0 | 16;
            m.WriteU16(c.V1 + 10, (ushort)c.V0);
            L0: ;
            // A0 carries the outcome of the wait. A value of 0 takes the failure exit with V0 =
            // 4294967293 (-3 signed), the same exit that entry_80089420 provides.
            if (c.A0 == 0)
            {
                c.V0 = 4294967293;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148045992);
                return;
            }

            c.V0 = 4294967293;
            c.V0 = 2148139008;
            // The counter at 30488 is decremented and stored back before it is tested. When the
            // result is 2 or more (signed), control moves on to 2148045132 and the rest of this
            // method does not run; for example, 5 becomes 4 and leaves.
            c.V0 = m.ReadU32(c.V0 + 30488);
            c.V0 = c.V0 - 1;
            c.At = 2148139008;
            m.WriteU32(c.At + 30488, c.V0);
            c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
            if (c.V0 == 0)
            {
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148045132);
                return;
            }

            // Otherwise the counter is decremented once more. The loop below runs only while the
            // new value is above 0, so a value of 0 or less goes straight to the final wait.
            c.V0 = 2148139008;
            c.V0 = m.ReadU32(c.V0 + 30488);
            c.V0 = c.V0 - 1;
            c.At = 2148139008;
            m.WriteU32(c.At + 30488, c.V0);
            if ((int)c.V0 <= 0)
            {
                c.A0 = c.S1;
            }
            else
            {
                c.A0 = c.S1;
                // S3 = 34 is the value at offset 14 of the status block that skips the
                // write-and-wait step. S2 = 60 takes the place of S6 as the word stored below the
                // record block, and S0 keeps the 528486688 address for rereading.
                c.S3 = 34;
                c.S2 = 60;
                c.S0 = 528482304;
                c.S0 = c.S0 | 4384;
                // Each pass repeats the two calls and the negative-result check. Unless offset 14
                // holds 34, it also repeats the status writes and the bit-128 wait. The counter is
                // then decremented, and the loop ends at 0 or less; entered with the counter at 2,
                // it runs two passes and leaves it at 0.
                while (true)
                {
                    c.V0 = 2148139008;
                    c.V0 = m.ReadU32(c.V0 + 30372);
                    c.A1 = c.S5;
                    c.RA = 2148045672;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    c.A0 = c.S1;
                    c.A1 = c.V0 & 255;
                    c.RA = 2148045684;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148039812);
                    if ((int)c.V0 < 0)
                    {
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148045992);
                        return;
                    }

                    c.A1 = 2148139008;
                    c.A1 = m.ReadU32(c.A1 + 30484);
                    c.V0 = (uint)m.ReadU16(c.A1 + 14);
                    // When offset 14 holds 34, the status writes and the wait are skipped
                    // entirely; V0 gets the same value in both branches.
                    if (c.V0 == c.S3)
                    {
                        c.V0 = 4294967167;
                    }
                    else
                    {
                        c.V0 = 4294967167;
                        c.A0 = (uint)m.ReadU16(c.S0);
                        c.V1 = 2148139008;
                        c.V1 = m.ReadU32(c.V1 + 30480);
                        m.WriteU32(c.V1, c.V0);
                        c.V0 = (uint)m.ReadU16(c.A1 + 4);
                        c.At = 2149384192;
                        m.WriteU32(c.At - 27200, c.S2);
                        c.At = 2149384192;
                        m.WriteU32(c.At - 27204, c.A0);
                        c.V0 = c.V0 & 128;
                        if (c.V0 != 0)
                        {
                            while (true)
                            {
                                c.RA = 2148045780;
                                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148043604);
                                if (c.V0 != 0)
                                {
                                    c.A0 = 0;
                                    goto L1;
                                }

                                c.A0 = 0;
                                c.V0 = 2148139008;
                                c.V0 = m.ReadU32(c.V0 + 30484);
                                c.V0 = (uint)m.ReadU16(c.V0 + 4);
                                c.V0 = c.V0 & 128;
                                if (c.V0 == 0)
                                    break;
                                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                            }
                        }

                        c.V1 = 2148139008;
                        c.V1 = m.ReadU32(c.V1 + 30484);
                        c.V0 = (uint)m.ReadU16(c.V1 + 10);
                        c.A0 = 1;
                        c.V0 = c.V0 | 16;
                        m.WriteU16(c.V1 + 10, (ushort)c.V0);
                        L1: ;
                        // This is the same failure exit as at L0: a nonzero result from 2148043604
                        // during this wait ends the whole routine with V0 = -3.
                        if (c.A0 == 0)
                        {
                            c.V0 = 4294967293;
                            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148045992);
                            return;
                        }
                    }

                    c.V0 = 2148139008;
                    c.V0 = m.ReadU32(c.V0 + 30488);
                    c.V0 = c.V0 - 1;
                    c.At = 2148139008;
                    m.WriteU32(c.At + 30488, c.V0);
                    if ((int)c.V0 <= 0)
                        break;
                    c.A0 = c.S1;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }

                c.A0 = c.S1;
            }

            // Busy-waits, polling interrupts, until the bit with value 2 is set in the halfword at
            // offset 4 of the status block. No timeout exists.
            c.V1 = 2148139008;
            c.V1 = m.ReadU32(c.V1 + 30484);
            while (true)
            {
                c.V0 = (uint)m.ReadU16(c.V1 + 4);
                c.V0 = c.V0 & 2;
                if (c.V0 != 0)
                    break;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }

            // The byte at S1 + 68 is a write index into the buffer whose address is at S1 + 60.
            // The old index picks the slot, and the incremented value is stored back as a byte, so
            // 255 wraps to 0. For example, with index 3 the byte at offset 0 of the status block
            // lands at buffer + 3, and the index becomes 4.
            c.V1 = (uint)m.ReadU8(c.S1 + 68);
            c.V0 = c.V1 + 1;
            m.WriteU8(c.S1 + 68, unchecked((byte)c.V0));
            c.V0 = 2148139008;
            c.V0 = m.ReadU32(c.V0 + 30484);
            c.A0 = m.ReadU32(c.S1 + 60);
            c.V0 = (uint)m.ReadU8(c.V0);
            c.V1 = c.V1 + c.A0;
            m.WriteU8(c.V1, unchecked((byte)c.V0));
            // Slot 30364, filled by _padInitDirPort, is called with A0 = 0. V0 is then set to 0
            // before the frame is popped.
            c.V0 = 2148139008;
            c.V0 = m.ReadU32(c.V0 + 30364);
            c.A0 = 0;
            c.RA = 2148045988;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.V0 = 0;
            PDRESRES_OBJ_1E40(c, m);
            return;
        }

        /// <summary>
        /// Enters part-way through PDRESRES_OBJ_1BD8, at its second counter decrement, and needs
        /// S1, S5 and the 48-byte frame already in place. It runs the same loop, final wait, buffer
        /// append and register restore; a counter of 1 drops to 0 and goes straight to the final
        /// wait.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80089324(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = 2148139008;
            c.V0 = m.ReadU32(c.V0 + 30488);
            c.V0 = c.V0 - 1;
            c.At = 2148139008;
            m.WriteU32(c.At + 30488, c.V0);
            if ((int)c.V0 <= 0)
            {
                c.A0 = c.S1;
            }
            else
            {
                c.A0 = c.S1;
                c.S3 = 34;
                c.S2 = 60;
                c.S0 = 528482304;
                c.S0 = c.S0 | 4384;
                while (true)
                {
                    c.V0 = 2148139008;
                    c.V0 = m.ReadU32(c.V0 + 30372);
                    c.A1 = c.S5;
                    c.RA = 2148045672;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    c.A0 = c.S1;
                    c.A1 = c.V0 & 255;
                    c.RA = 2148045684;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148039812);
                    if ((int)c.V0 < 0)
                    {
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148045992);
                        return;
                    }

                    c.A1 = 2148139008;
                    c.A1 = m.ReadU32(c.A1 + 30484);
                    c.V0 = (uint)m.ReadU16(c.A1 + 14);
                    if (c.V0 == c.S3)
                    {
                        c.V0 = 4294967167;
                    }
                    else
                    {
                        c.V0 = 4294967167;
                        c.A0 = (uint)m.ReadU16(c.S0);
                        c.V1 = 2148139008;
                        c.V1 = m.ReadU32(c.V1 + 30480);
                        m.WriteU32(c.V1, c.V0);
                        c.V0 = (uint)m.ReadU16(c.A1 + 4);
                        c.At = 2149384192;
                        m.WriteU32(c.At - 27200, c.S2);
                        c.At = 2149384192;
                        m.WriteU32(c.At - 27204, c.A0);
                        c.V0 = c.V0 & 128;
                        if (c.V0 != 0)
                        {
                            while (true)
                            {
                                c.RA = 2148045780;
                                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148043604);
                                if (c.V0 != 0)
                                {
                                    c.A0 = 0;
                                    goto L0;
                                }

                                c.A0 = 0;
                                c.V0 = 2148139008;
                                c.V0 = m.ReadU32(c.V0 + 30484);
                                c.V0 = (uint)m.ReadU16(c.V0 + 4);
                                c.V0 = c.V0 & 128;
                                if (c.V0 == 0)
                                    break;
                                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                            }
                        }

                        c.V1 = 2148139008;
                        c.V1 = m.ReadU32(c.V1 + 30484);
                        c.V0 = (uint)m.ReadU16(c.V1 + 10);
                        c.A0 = 1;
                        c.V0 = c.V0 | 16;
                        m.WriteU16(c.V1 + 10, (ushort)c.V0);
                        L0: ;
                        if (c.A0 == 0)
                        {
                            c.V0 = 4294967293;
                            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148045992);
                            return;
                        }
                    }

                    c.V0 = 2148139008;
                    c.V0 = m.ReadU32(c.V0 + 30488);
                    c.V0 = c.V0 - 1;
                    c.At = 2148139008;
                    m.WriteU32(c.At + 30488, c.V0);
                    if ((int)c.V0 <= 0)
                        break;
                    c.A0 = c.S1;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }

                c.A0 = c.S1;
            }

            c.V1 = 2148139008;
            c.V1 = m.ReadU32(c.V1 + 30484);
            while (true)
            {
                c.V0 = (uint)m.ReadU16(c.V1 + 4);
                c.V0 = c.V0 & 2;
                if (c.V0 != 0)
                    break;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }

            c.V1 = (uint)m.ReadU8(c.S1 + 68);
            c.V0 = c.V1 + 1;
            m.WriteU8(c.S1 + 68, unchecked((byte)c.V0));
            c.V0 = 2148139008;
            c.V0 = m.ReadU32(c.V0 + 30484);
            c.A0 = m.ReadU32(c.S1 + 60);
            c.V0 = (uint)m.ReadU8(c.V0);
            c.V1 = c.V1 + c.A0;
            m.WriteU8(c.V1, unchecked((byte)c.V0));
            c.V0 = 2148139008;
            c.V0 = m.ReadU32(c.V0 + 30364);
            c.A0 = 0;
            c.RA = 2148045988;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.V0 = 0;
            PDRESRES_OBJ_1E40(c, m);
            return;
        }

        /// <summary>
        /// This is the shared failure exit: V0 = 4294967293 (-3 signed), interrupts are polled, and
        /// control passes to 2148045992, just as the failure paths of PDRESRES_OBJ_1BD8 do.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80089420(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = 4294967293;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148045992);
            return;
        }

        /// <summary>
        /// Epilogue for the 48-byte frame: it reloads RA and S6 down to S0 from SP+44 down to SP+16
        /// in 4-byte steps, then pops the frame. A caller whose frame has any other layout would
        /// get wrong registers back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PDRESRES_OBJ_1E40(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.RA = m.ReadU32(c.SP + 44);
            c.S6 = m.ReadU32(c.SP + 40);
            c.S5 = m.ReadU32(c.SP + 36);
            c.S4 = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 48;
            return;
        }

        /// <summary>
        /// Builds a 24-byte frame that saves S0 at SP+16 and RA at SP+20, and restores both before
        /// returning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void _padInitDirPort(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 16, c.S0);
            // S0 = 2149384192 - 27192 = 2149357000, the record block base. 2148065252 is called
            // with that base and 480, which spans two records, since PDDIRRES_OBJ_158 places
            // records 240 bytes apart.
            c.S0 = 2149384192;
            c.S0 = c.S0 - 27192;
            c.A0 = c.S0;
            m.WriteU32(c.SP + 20, c.RA);
            c.A1 = 480;
            c.RA = 2148046072;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148065252);
            // Record 0 gets 2149357480 (base + 480) at offset 60 and 2149357552 (base + 552) at
            // offset 64. Record 1, which starts at base + 240, gets those two addresses plus 35 at
            // its own offsets 60 and 64, which are base + 300 and base + 304. PDRESRES_OBJ_1BD8
            // appends bytes through offset 60 of the record in S1.
            c.V0 = 2149384192;
            c.V0 = c.V0 - 26712;
            c.V1 = 2149384192;
            c.V1 = c.V1 - 26640;
            m.WriteU32(c.S0 + 60, c.V0);
            c.V0 = c.V0 + 35;
            m.WriteU32(c.S0 + 64, c.V1);
            c.V1 = c.V1 + 35;
            m.WriteU32(c.S0 + 300, c.V0);
            // Fills slots of the global area from 2148139008 + 30364 onward with code addresses
            // formed as 2148073472 minus a constant; for example, 2148073472 - 27088 = 2148046384
            // goes to slot 30364. Slots 30364 and 30372 are the ones PDRESRES_OBJ_1BD8 calls
            // through.
            c.V0 = 2148073472;
            c.V0 = c.V0 - 27088;
            c.At = 2148139008;
            m.WriteU32(c.At + 30364, c.V0);
            c.V0 = 2148073472;
            c.V0 = c.V0 - 27192;
            c.At = 2148139008;
            m.WriteU32(c.At + 30368, c.V0);
            c.V0 = 2148073472;
            c.V0 = c.V0 - 26828;
            c.At = 2148139008;
            m.WriteU32(c.At + 30372, c.V0);
            c.V0 = 2148073472;
            c.V0 = c.V0 - 26640;
            c.At = 2148139008;
            m.WriteU32(c.At + 30376, c.V0);
            c.V0 = 2148073472;
            c.V0 = c.V0 - 26004;
            c.At = 2148139008;
            m.WriteU32(c.At + 30384, c.V0);
            c.V0 = 2148073472;
            c.V0 = c.V0 - 26844;
            c.At = 2148139008;
            m.WriteU32(c.At + 30400, c.V0);
            c.V0 = 2148073472;
            c.V0 = c.V0 - 25972;
            c.At = 2148139008;
            m.WriteU32(c.At + 30388, c.V0);
            c.V0 = 2148073472;
            c.V0 = c.V0 - 24856;
            c.At = 2148139008;
            m.WriteU32(c.At + 30392, c.V0);
            // This address is stored into slot 30396 only after slot 30416 and record 1's offset
            // 304 are written. All three are distinct addresses, so the order of these stores has
            // no effect.
            c.V0 = 2148073472;
            c.V0 = c.V0 - 25700;
            c.At = 2148139008;
            // Slot 30416 keeps the record block base 2149357000.
            m.WriteU32(c.At + 30416, c.S0);
            m.WriteU32(c.S0 + 304, c.V1);
            c.At = 2148139008;
            m.WriteU32(c.At + 30396, c.V0);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Resets the record at A0 only if its byte at offset 73 is nonzero. That flag is cleared
        /// first, so a second call does nothing until the flag is set again. The reset zeroes the
        /// bytes at 70, 227, 228, 233 and 234, the halfword at 230, and the words at 0, 4, 8, 20
        /// and 24.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PDDIRRES_OBJ_F0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = (uint)m.ReadU8(c.A0 + 73);
            if (c.V0 != 0)
            {
                c.V1 = c.A0 + 93;
                c.A1 = 255;
                c.V0 = 5;
                m.WriteU8(c.A0 + 73, (byte)0);
                m.WriteU8(c.A0 + 70, (byte)0);
                m.WriteU16(c.A0 + 230, (ushort)0);
                m.WriteU32(c.A0 + 20, 0);
                m.WriteU32(c.A0 + 24, 0);
                m.WriteU8(c.A0 + 227, (byte)0);
                m.WriteU8(c.A0 + 228, (byte)0);
                m.WriteU16(c.A0 + 230, (ushort)0);
                m.WriteU8(c.A0 + 233, (byte)0);
                m.WriteU8(c.A0 + 234, (byte)0);
                m.WriteU32(c.A0 + 0, 0);
                m.WriteU32(c.A0 + 4, 0);
                m.WriteU32(c.A0 + 8, 0);
                // Fills six bytes, A0 + 93 through A0 + 98, with 255. The count starts at 5, and
                // each pass stores before decrementing, breaking once the count drops below 0, so
                // counts 5 to 0 each store once. V1 ends at A0 + 99.
                while (true)
                {
                    m.WriteU8(c.V1, unchecked((byte)c.A1));
                    c.V0 = c.V0 - 1;
                    if ((int)c.V0 < 0)
                        break;
                    c.V1 = c.V1 + 1;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }

                c.V1 = c.V1 + 1;
            }
        }

        /// <summary>
        /// Takes its argument in A0 and builds a 40-byte frame saving S0 to S3 and RA, which
        /// PDDIRRES_OBJ_228 restores. It sets S1 to the record block base 2149357000, S2 to a word
        /// table at 2148139008 + 30452, and S3 to 4294967287 (-9 signed) for comparison.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PDDIRRES_OBJ_158(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.SP = c.SP - 40;
            c.A1 = c.A0;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = 2149384192;
            c.S1 = c.S1 - 27192;
            m.WriteU32(c.SP + 28, c.S3);
            c.S3 = 4294967287;
            m.WriteU32(c.SP + 24, c.S2);
            c.S2 = 2148139008;
            c.S2 = c.S2 + 30452;
            m.WriteU32(c.SP + 32, c.RA);
            m.WriteU32(c.SP + 16, c.S0);
            // The current record index at 30428 is scaled by 240 with shifts: ((i << 4) - i) << 4
            // = 15i × 16. For example, index 1 gives 240, so S0 = base + 240.
            c.V1 = 2148139008;
            c.V1 = m.ReadU32(c.V1 + 30428);
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 4;
            // An argument of -9 sets S0 and goes straight to 2148046500, the address RA holds when
            // the second call below returns. An argument of 0 first clears the table word at S2 +
            // 4 × index and then goes to that same address. Any other argument runs 2148048392 and
            // then 2148046628 on the record, then PDDIRRES_OBJ_1CC.
            if (c.A1 == c.S3)
            {
                c.S0 = c.V0 + c.S1;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148046500);
                return;
            }

            c.S0 = c.V0 + c.S1;
            if (c.A1 != 0)
            {
                c.V0 = c.V1 << 2;
            }
            else
            {
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.S2;
                m.WriteU32(c.V0, 0);
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148046500);
                return;
            }

            c.A0 = c.S0;
            c.RA = 2148046492;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148048392);
            c.A0 = c.S0;
            c.RA = 2148046500;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148046628);
            PDDIRRES_OBJ_1CC(c, m);
            return;
        }

        /// <summary>
        /// Enters PDDIRRES_OBJ_158 after its prologue, taking the argument in A1. It relies on S1,
        /// S2, S3 and the 40-byte frame as that prologue leaves them, and then branches the same
        /// three ways.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80089660(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V1 = 2148139008;
            c.V1 = m.ReadU32(c.V1 + 30428);
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 4;
            if (c.A1 == c.S3)
            {
                c.S0 = c.V0 + c.S1;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148046500);
                return;
            }

            c.S0 = c.V0 + c.S1;
            if (c.A1 != 0)
            {
                c.V0 = c.V1 << 2;
            }
            else
            {
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.S2;
                m.WriteU32(c.V0, 0);
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148046500);
                return;
            }

            c.A0 = c.S0;
            c.RA = 2148046492;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148048392);
            c.A0 = c.S0;
            c.RA = 2148046500;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148046628);
            PDDIRRES_OBJ_1CC(c, m);
            return;
        }

        /// <summary>
        /// Clears the word at 30432 and the halfword at offset 10 of the block that slot 30532
        /// points to, then stores index + 1 at 30428. If the limit at 30448 is below the new index
        /// (signed), it finishes through PDDIRRES_OBJ_228 with V0 = 1. Otherwise it calls
        /// 2148038752 on the new record and continues at 2148046592 with A1 = 65535. For example,
        /// with a limit of 1, index 0 advances to 1 and record base + 240 is handled, while index 1
        /// advances to 2 and stops.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PDDIRRES_OBJ_1CC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = 2148139008;
            c.V0 = m.ReadU32(c.V0 + 30532);
            c.V1 = 2148139008;
            c.V1 = m.ReadU32(c.V1 + 30428);
            c.At = 2148139008;
            m.WriteU32(c.At + 30432, 0);
            m.WriteU16(c.V0 + 10, (ushort)0);
            c.V0 = 2148139008;
            c.V0 = m.ReadU32(c.V0 + 30448);
            c.V1 = c.V1 + 1;
            c.At = 2148139008;
            m.WriteU32(c.At + 30428, c.V1);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = 1;
            }
            else
            {
                c.V0 = 1;
                c.A0 = c.V1 << 4;
                c.A0 = c.A0 - c.V1;
                c.A0 = c.A0 << 4;
                c.A0 = c.A0 + c.S1;
                c.RA = 2148046580;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148038752);
                c.A1 = 65535;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148046592);
                return;
            }

            c.A1 = 65535;
            PDDIRRES_OBJ_228(c, m);
            return;
        }

        /// <summary>
        /// V0 = 0 sends control to 2148046432. Any other value reloads RA and S0 to S3 from SP+32
        /// down to SP+16 and pops the 40-byte frame of PDDIRRES_OBJ_158. PDDIRRES_OBJ_1CC arrives
        /// here with V0 = 1, so that path restores.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PDDIRRES_OBJ_228(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            if (c.V0 == 0)
            {
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148046432);
                return;
            }

            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Moves the byte at A0 + 55 to A0 + 56 and clears offset 55. PDDIRRES_OBJ_25C then takes
        /// its zero path for offset 55 until that byte is set again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80089724(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = (uint)m.ReadU8(c.A0 + 55);
            m.WriteU8(c.A0 + 55, (byte)0);
            m.WriteU8(c.A0 + 56, unchecked((byte)c.V0));
            return;
        }

        /// <summary>
        /// Looks up a byte for the record at A0, using its byte at offset 69 minus 3 as the index.
        /// A nonzero byte at offset 55 takes priority: it diverts to 2148046756 when it equals 77
        /// and to 2148046788 otherwise.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PDDIRRES_OBJ_25C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = (uint)m.ReadU8(c.A0 + 69);
            c.A1 = (uint)m.ReadU8(c.A0 + 55);
            if (c.A1 == 0)
            {
                c.V1 = c.V0 - 3;
            }
            else
            {
                c.V1 = c.V0 - 3;
                c.V0 = 77;
                if (c.A1 == c.V0)
                {
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148046756);
                    return;
                }

                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148046788);
                return;
            }

            // For indices below 6 (signed, which includes -3 to -1 from values 0 to 2, reading A0
            // + 84 to 86), a zero byte at A0 + 87 + index sends control to 2148046824 with V0 = 0.
            // Indices of 6 or more skip this check. Indices 0 to 5 map to bytes 87 to 92, just
            // before the six bytes that PDDIRRES_OBJ_F0 fills with 255.
            c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = c.A0 + c.V1;
            }
            else
            {
                c.V0 = c.A0 + c.V1;
                c.V0 = (uint)m.ReadU8(c.V0 + 87);
                if (c.V0 == 0)
                {
                    c.V0 = 0;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148046824);
                    return;
                }

                c.V0 = 0;
            }

            // The index must also be below the byte at offset 52 (signed compare), or V0 = 0 at
            // 2148046824. Otherwise the result is the byte at (word at offset 40) + index, loaded
            // by PDDIRRES_OBJ_2C0. For example, offset 69 = 5 gives index 2; with offset 52 = 4
            // and a nonzero byte at 89, V0 becomes the third byte of that table.
            c.V0 = (uint)m.ReadU8(c.A0 + 52);
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 0;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148046824);
                return;
            }

            c.V0 = 0;
            c.V0 = m.ReadU32(c.A0 + 40);
            c.V0 = c.V0 + c.V1;
            PDDIRRES_OBJ_2C0(c, m);
            return;
        }

        /// <summary>
        /// Loads the byte at the address in V0, zero-extended, as the result in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PDDIRRES_OBJ_2C0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = (uint)m.ReadU8(c.V0);
            return;
        }

        /// <summary>
        /// Checks the index in V1, as PDDIRRES_OBJ_25C computes it, against the count at offset 54.
        /// Out of range returns 255; in range forms (word at offset 44) + index in V0 and continues
        /// at 2148046744.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800897A4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = (uint)m.ReadU8(c.A0 + 54);
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 255;
                return;
            }

            c.V0 = 255;
            c.V0 = m.ReadU32(c.A0 + 44);
            c.V0 = c.V0 + c.V1;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148046744);
            return;
        }

        /// <summary>
        /// Makes the same bounds check as entry_800897A4 but returns 0 when out of range and loads
        /// the byte itself. For example, V1 = 1 with a count of 3 returns the second byte of the
        /// table at offset 44, while V1 = 3 returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800897C4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = (uint)m.ReadU8(c.A0 + 54);
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 0;
                return;
            }

            c.V0 = 0;
            c.V0 = m.ReadU32(c.A0 + 44);
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)m.ReadU8(c.V0);
            return;
        }

        /// <summary>
        /// Has no body, so calling it changes neither registers nor memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800897E8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
        }

        # endregion
    }
}
