/*
 * Drives a component stored at fixed offsets inside an object in emulated memory, using the
 * CPU-context registers for arguments and the memory interface for all data. The object base comes
 * in A0 or is held in S0. entry_80017438 initializes its sub-objects at +16, +772 and +908, and
 * entry_80017498 tears them down in reverse order; the byte at +1489 acts as a pending flag.
 * Several entries pass a data address to the +908 sub-object through the routine at 0x800472D4,
 * then poll 0x800833E8 until it reports 0 or 1. entry_80017500 picks a case from an 11-word table,
 * and the entries after it repeat those case bodies as standalone entry points that release the
 * same 32-byte frame.
 */
namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// entry_8001728C: Finishes a request sequence on the +908 sub-object of the object in S0,
        /// with A1 used as a boolean argument. With the +1489 flag clear it submits only
        /// 0x8005AE0C. With the flag set and A1 nonzero it first submits 0x8005B7A0, then one of
        /// two addresses chosen by a global halfword. Whenever the flag is set it clears it before
        /// the final submit. It releases a 24-byte frame it never allocates, so callers must enter
        /// with S0 saved at SP+16 and RA at SP+20.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8001728C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // Sign-extending the byte still leaves any nonzero value, including 0x80 and above, on
            // the flag-set path.
            c.V0 = (uint)(sbyte)m.ReadU8(c.S0+1489);
            if (c.V0 == 0) {
                c.A0 = c.S0+908;
            } else {
                c.A0 = c.S0+908;
                // A1 matters only here; when it is zero the flag is still cleared but no extra
                // requests are issued.
                if (c.A1 != 0) {
                    // 0x80060000 - 18528 = 0x8005B7A0, the first data address passed as A1 to the
                    // submit routine at 0x800472D4.
                    c.A1 = 2147876864;
                    c.A1 -= 18528;
                    // Every call here overwrites RA, which is why the epilogue reloads it from
                    // SP+20.
                    c.RA = 2147578544;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147775188u);
                    // The status result is compared signed: any value of 2 or more, and any
                    // negative value, polls interrupts and asks again. Only 0 or 1 leaves the
                    // loop; for example 3 loops, -1 loops and 1 exits. The result itself is
                    // discarded.
                    while (true) {
                        c.A0 = c.S0+908;
                        c.RA = 2147578552;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148021224u);
                        c.V1 = c.V0;
                        c.V0 = ((int)c.V1 < 2 ? 1u : 0u);
                        if (c.V0 == 0) {
                            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                        } else {
                            if ((int)c.V1 >= 0) break;
                            c.V0 = 2149384192;
                            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                        }
                    }
                    // 0x801D0000 - 26400 + 50452 = 0x801D5DF4; the signed halfword two bytes
                    // further on, at 0x801D5DF6, selects the second request.
                    c.V0 = 2149384192;
                    c.V0 -= 26400;
                    c.V1 = 50452;
                    c.V0 += c.V1;
                    c.V0 = (uint)(short)m.ReadU16(c.V0+2);
                    // A halfword below 2, negatives included, submits 0x8005D558 (0x80060000 -
                    // 10920); 2 or more submits 0x8005D4C8 (0x80060000 - 11064). For example, 1
                    // picks 0x8005D558 and 5 picks 0x8005D4C8.
                    c.V0 = ((int)c.V0 < 2 ? 1u : 0u);
                    if (c.V0 == 0) {
                        c.A1 = 2147876864;
                        c.A0 = c.S0+908;
                        c.A1 = 2147876864;
                        c.A1 -= 11064;
                    } else {
                        c.A1 = 2147876864;
                        c.A0 = c.S0+908;
                        c.A1 -= 10920;
                    }
                    c.RA = 2147578640;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147775188u);
                    while (true) {
                        c.A0 = c.S0+908;
                        c.RA = 2147578648;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148021224u);
                        c.V1 = c.V0;
                        c.V0 = ((int)c.V1 < 2 ? 1u : 0u);
                        if (c.V0 == 0) {
                            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                        } else {
                            if ((int)c.V1 >= 0) break;
                            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                        }
                    }
                }
                // The flag is cleared only after any extra requests have finished waiting, so it
                // stays set while they are in progress.
                m.WriteU8(c.S0+1489, (byte)0);
                c.A0 = c.S0+908;
            }
            // Both paths meet here with A0 = S0+908, and 0x80060000 - 20980 = 0x8005AE0C is always
            // the last request submitted.
            c.A1 = 2147876864;
            c.A1 -= 20980;
            c.RA = 2147578692;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147775188u);
            while (true) {
                c.A0 = c.S0+908;
                c.RA = 2147578700;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148021224u);
                c.V1 = c.V0;
                c.V0 = ((int)c.V1 < 2 ? 1u : 0u);
                if (c.V0 == 0) {
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                } else {
                    if ((int)c.V1 >= 0) break;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
            }
            // Releases the frame the caller set up: restores S0 and RA and pops 24 bytes.
            c.RA = m.ReadU32(c.SP+20);
            c.S0 = m.ReadU32(c.SP+16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// entry_8001736C: Passes the +1489 flag as a 0/1 argument to the routine at 0x8004DF34. It
        /// then submits 0x8005B404 (0x80060000 - 19452) to the +908 sub-object, waits for a status
        /// of 0 or 1, and clears the flag. Like entry_8001728C, it pops a 24-byte frame that the
        /// caller set up.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8001736C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            c.A0 = (uint)(sbyte)m.ReadU8(c.S0+1489);
            // The comparison is unsigned on the sign-extended byte, so every nonzero flag, even
            // 0xFF (0xFFFFFFFF after extension), yields 1.
            c.A0 = (0 < c.A0 ? 1u : 0u);
            c.RA = 2147578744;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147802932u);
            c.A0 = c.S0+908;
            c.A1 = 2147876864;
            c.A1 -= 19452;
            c.RA = 2147578760;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147775188u);
            // Same wait as elsewhere: it loops while the status is negative or at least 2.
            while (true) {
                c.A0 = c.S0+908;
                c.RA = 2147578768;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148021224u);
                c.V1 = c.V0;
                c.V0 = ((int)c.V1 < 2 ? 1u : 0u);
                if (c.V0 == 0) {
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                } else {
                    if ((int)c.V1 >= 0) break;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
            }
            // The flag is cleared after the wait on every path, even when it was already zero.
            m.WriteU8(c.S0+1489, (byte)0);
            c.RA = m.ReadU32(c.SP+20);
            c.S0 = m.ReadU32(c.SP+16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// entry_800173B0: Same shape as entry_8001728C but with a single optional request: when
        /// the +1489 flag is set and A1 is nonzero, it submits 0x8005B7A0 and waits, then clears
        /// the flag. Every path ends by submitting 0x8005D348 (0x80060000 - 11448), waiting for a
        /// status of 0 or 1, and popping the caller's 24-byte frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800173B0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            c.V0 = (uint)(sbyte)m.ReadU8(c.S0+1489);
            if (c.V0 == 0) {
                c.A0 = c.S0+908;
            } else {
                c.A0 = c.S0+908;
                if (c.A1 != 0) {
                    c.A1 = 2147876864;
                    c.A1 -= 18528;
                    c.RA = 2147578836;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147775188u);
                    while (true) {
                        c.A0 = c.S0+908;
                        c.RA = 2147578844;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148021224u);
                        c.V1 = c.V0;
                        c.V0 = ((int)c.V1 < 2 ? 1u : 0u);
                        if (c.V0 == 0) {
                            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                        } else {
                            if ((int)c.V1 >= 0) break;
                            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                        }
                    }
                }
                // Reached whenever the flag was set, whether or not A1 asked for the extra
                // request.
                m.WriteU8(c.S0+1489, (byte)0);
                c.A0 = c.S0+908;
            }
            c.A1 = 2147876864;
            c.A1 -= 11448;
            c.RA = 2147578888;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147775188u);
            // Exits only on a status of 0 or 1; other values poll interrupts and retry.
            while (true) {
                c.A0 = c.S0+908;
                c.RA = 2147578896;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148021224u);
                c.V1 = c.V0;
                c.V0 = ((int)c.V1 < 2 ? 1u : 0u);
                if (c.V0 == 0) {
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                } else {
                    if ((int)c.V1 >= 0) break;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
            }
            c.RA = m.ReadU32(c.SP+20);
            c.S0 = m.ReadU32(c.SP+16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// entry_80017438: Initializes the object whose base arrives in A0 and returns that base in
        /// V0. It saves S0, S1 and RA in a 32-byte frame and calls 0x80015EF8 with (base, base+16,
        /// caller's A1). It then stores 0x8002F110 at base+12 and initializes the sub-objects at
        /// +16, +772 and +908, in that order, through 0x800157A8, 0x80047AE4 and 0x80047278. The
        /// request entries above operate on the +908 sub-object, which is set up here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80017438(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            c.SP = c.SP - 32;
            m.WriteU32(c.SP+16, c.S0);
            c.S0 = c.A0;
            // The caller's A1 moves to A2 because A1 is reused for base+16 in the first call.
            c.A2 = c.A1;
            m.WriteU32(c.SP+20, c.S1);
            c.S1 = c.S0+16;
            m.WriteU32(c.SP+24, c.RA);
            c.A1 = c.S1;
            c.RA = 2147578972;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147573496u);
            // 0x80030000 - 3824 = 0x8002F110. It is written after the first call, so it replaces
            // anything that call left at base+12.
            c.V0 = 2147680256;
            c.V0 -= 3824;
            c.A0 = c.S1;
            m.WriteU32(c.S0+12, c.V0);
            c.RA = 2147578992;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147571624u);
            c.A0 = c.S0+772;
            c.RA = 2147579000;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147777252u);
            c.A0 = c.S0+908;
            c.RA = 2147579008;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147775096u);
            c.V0 = c.S0;
            c.RA = m.ReadU32(c.SP+24);
            c.S1 = m.ReadU32(c.SP+20);
            c.S0 = m.ReadU32(c.SP+16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// entry_80017498: Tears down an object laid out by entry_80017438, with the base in A0 and
        /// an extra argument in A1. It stores 0x8002F110 at base+12 again. It then calls
        /// 0x800472AC, 0x80047B18 and 0x800157FC on the +908, +772 and +16 sub-objects, the reverse
        /// of initialization order, each with A1 = 2. Finally it calls 0x80015F14 with the base and
        /// the caller's A1, which is kept in S1 across the calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80017498(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            c.SP = c.SP - 32;
            m.WriteU32(c.SP+16, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP+20, c.S1);
            c.S1 = c.A1;
            c.V0 = 2147680256;
            c.V0 -= 3824;
            c.A0 = c.S0+908;
            c.A1 = 2;
            m.WriteU32(c.SP+24, c.RA);
            m.WriteU32(c.S0+12, c.V0);
            c.RA = 2147579080;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147775148u);
            c.A0 = c.S0+772;
            c.A1 = 2;
            c.RA = 2147579092;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147777304u);
            c.A0 = c.S0+16;
            c.A1 = 2;
            c.RA = 2147579104;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147571708u);
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.RA = 2147579116;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147573524u);
            c.RA = m.ReadU32(c.SP+24);
            c.S1 = m.ReadU32(c.SP+20);
            c.S0 = m.ReadU32(c.SP+16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// entry_80017500: Resets per-object state and runs one case chosen by a global byte. Given
        /// the base in A0, it clears the bytes at base+1484, base+1485 and the +1489 flag, and sets
        /// base+1488 to 1. It then reads the byte at 0x801D5866, maps values 1..11 to a word in the
        /// table at 0x8002F088, and switches on that word. An unknown word is dispatched directly
        /// and this entry returns at once, skipping its own epilogue. Known cases and an
        /// out-of-range byte return 5 in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80017500(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            c.SP = c.SP - 32;
            c.V0 = c.A0+908;
            m.WriteU32(c.SP+24, c.RA);
            m.WriteU32(c.SP+20, c.S1);
            m.WriteU32(c.SP+16, c.S0);
            // These offsets are base+908+576 and +577, that is, base+1484 and base+1485.
            m.WriteU8(c.V0+576, (byte)0);
            m.WriteU8(c.V0+577, (byte)0);
            c.V0 = 1;
            c.V1 = 2149384192;
            c.V1 -= 26400;
            m.WriteU8(c.A0+1488, (byte)c.V0);
            c.V0 = 49020;
            // 0x801C98E0 + 49020 = 0x801D585C, and the selector byte sits at +10, at 0x801D5866.
            c.V0 = (uint)(c.V1 + c.V0);
            m.WriteU8(c.A0+1489, (byte)0);
            c.V0 = (uint)(byte)m.ReadU8(c.V0 + 10);
            // A1 = 0x801C98E0 + 184 = 0x801C9998, which the counter cases use at offset 72.
            c.A1 = c.V1+184;
            // Subtracting 1 and comparing unsigned below 11 accepts only bytes 1..11. Byte 0 wraps
            // to 0xFFFFFFFF and byte 12 gives 11; both skip the table and return 5.
            c.V1 = c.V0 - 1;
            c.V0 = (c.V1 < 11 ? 1u : 0u);
            if (c.V0 == 0) {
                c.V0 = 2147680256;
            } else {
                c.V0 = 2147680256;
                // The table base is 0x80030000 - 3960 = 0x8002F088; byte 1 reads the word at
                // 0x8002F088 and byte 11 the word at 0x8002F0B0.
                c.V0 -= 3960;
                c.V1 = c.V1 << 2;
                c.V1 = (uint)(c.V1 + c.V0);
                c.V0 = m.ReadU32(c.V1);
                switch (c.V0) {
                    // The label 0x8001756C matches entry_8001756C, whose body this case repeats.
                    case 2147579244u:
                        c.A1 = 786432;
                        c.A1 |= 41879;
                        c.V1 = 2147680256;
                        c.V0 = 2149384192;
                        c.V1 -= 2792;
                        c.S0 = 2148204544;
                        c.S0 -= 27392;
                        c.A1 = (uint)(c.S0 + c.A1);
                        c.V0 = (uint)(byte)m.ReadU8(c.V0 - 26400);
                        c.S1 = 4294967292;
                        c.V0 = c.V0 << 1;
                        c.V0 = (uint)(c.V0 + c.V1);
                        // The byte at 0x801C98E0 indexes signed halfwords at 0x8002F518
                        // (0x80030000 - 2792). For example, byte 3 reads the halfword at
                        // 0x8002F51E, which is passed as A0 to 0x8005D8A0.
                        c.A0 = (uint)(short)m.ReadU16(c.V0);
                        // 0x800A9500 + 0xCA397 = 0x80173897, and the -4 mask clears the low two
                        // bits, giving 0x80173894.
                        c.A1 &= c.S1;
                        c.RA = 2147579304;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147866784u);
                        c.V0 = 786432;
                        c.V0 |= 919;
                        // Reuses S1 as the -4 mask: 0x800A9500 + 0xC0397, masked, gives
                        // 0x80169894, which is passed with A1 = 40944 (0x9FF0) to 0x80076E88.
                        c.S0 += c.V0;
                        c.A0 = (uint)(c.S0 & c.S1);
                        c.A1 = 40944;
                        c.RA = 2147579328;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147970696u);
                        c.V1 = 2148073472;
                        // The result of that call is stored at 0x80092E6C.
                        m.WriteU32(c.V1+11884, c.V0);
                        break;
                    // Same body as entry_800175CC: increments the word at 0x801C99E0 (A1+72) and
                    // calls 0x80017098.
                    case 2147579340u:
                        c.V0 = m.ReadU32(c.A1 + 72);
                        c.V0 = c.V0 + 1;
                        m.WriteU32(c.A1+72, c.V0);
                        c.RA = 2147579360;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147578008u);
                        break;
                    // Same body as entry_800175E8: the counter step of the previous case, followed
                    // by a 6120-byte copy.
                    case 2147579368u:
                        c.V0 = m.ReadU32(c.A1 + 72);
                        c.V0 = c.V0 + 1;
                        m.WriteU32(c.A1+72, c.V0);
                        c.RA = 2147579388;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147578008u);
                        c.V1 = 786432;
                        c.V1 |= 21399;
                        c.A0 = 65536;
                        c.A0 |= 3032;
                        c.V0 = 2148204544;
                        c.V0 -= 27392;
                        c.V0 = (uint)(c.V0 + c.V1);
                        c.V1 = 4294967292;
                        c.A1 = (uint)(c.V0 & c.V1);
                        c.V0 = 2149384192;
                        c.V0 -= 26400;
                        c.V0 = (uint)(c.V0 + c.A0);
                        c.V0 = (uint)(c.V0 & c.V1);
                        // Copies from 0x801DA4B8 (0x801C98E0 + 0x10BD8) to 0x8016E894 (0x800A9500
                        // + 0xC5397, masked); the end pointer is 6112 bytes past the source.
                        c.V1 = c.V0+6112;
                        // Moves 16 bytes per pass and polls interrupts between passes. After 382
                        // passes the source equals the end pointer, and the loop exits before
                        // advancing the destination.
                        while (true) {
                            c.A2 = m.ReadU32(c.V0);
                            c.A3 = m.ReadU32(c.V0 + 4);
                            c.T0 = m.ReadU32(c.V0 + 8);
                            c.T1 = m.ReadU32(c.V0 + 12);
                            m.WriteU32(c.A1, c.A2);
                            m.WriteU32(c.A1+4, c.A3);
                            m.WriteU32(c.A1+8, c.T0);
                            m.WriteU32(c.A1+12, c.T1);
                            c.V0 = c.V0 + 16;
                            if (c.V0 == c.V1) break;
                            c.A1 = c.A1 + 16;
                            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                        }
                        // The last 8 bytes after the 16-byte blocks are copied here, for 6112 + 8
                        // = 6120 bytes in total.
                        c.A1 = c.A1 + 16;
                        c.A2 = m.ReadU32(c.V0);
                        c.A3 = m.ReadU32(c.V0 + 4);
                        m.WriteU32(c.A1, c.A2);
                        m.WriteU32(c.A1+4, c.A3);
                        break;
                    // Same body as entry_80017668.
                    case 2147579496u:
                        c.A0 = 6;
                        c.RA = 2147579504;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147999776u);
                        c.V1 = 1114112;
                        c.V1 |= 32768;
                        c.V0 = 2148204544;
                        c.V0 -= 27392;
                        c.V0 = (uint)(c.V0 + c.V1);
                        // 0x800A9500 + 0x118000 + 22273 = 0x801C6C01.
                        m.WriteU8(c.V0+22273, (byte)0);
                        break;
                    // Same body as entry_8001768C: an 868-byte copy, followed by the same
                    // 6120-byte copy as the earlier copying case.
                    case 2147579532u:
                        c.V1 = 786432;
                        c.V1 |= 919;
                        c.V0 = 2148204544;
                        c.V0 -= 27392;
                        c.V0 = (uint)(c.V0 + c.V1);
                        c.A0 = 4294967292;
                        c.A1 = (uint)(c.V0 & c.A0);
                        c.V0 = 2149384192;
                        c.V0 -= 26400;
                        c.V1 = 50880;
                        c.V0 = (uint)(c.V0 + c.V1);
                        c.V0 = (uint)(c.V0 & c.A0);
                        // The source is 0x801D5FA0 (0x801C98E0 + 50880) and the destination
                        // 0x80169894; 54 passes of 16 bytes cover 864 bytes.
                        c.V1 = c.V0+864;
                        while (true) {
                            c.A2 = m.ReadU32(c.V0);
                            c.A3 = m.ReadU32(c.V0 + 4);
                            c.T0 = m.ReadU32(c.V0 + 8);
                            c.T1 = m.ReadU32(c.V0 + 12);
                            m.WriteU32(c.A1, c.A2);
                            m.WriteU32(c.A1+4, c.A3);
                            m.WriteU32(c.A1+8, c.T0);
                            m.WriteU32(c.A1+12, c.T1);
                            c.V0 = c.V0 + 16;
                            if (c.V0 == c.V1) break;
                            c.A1 = c.A1 + 16;
                            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                        }
                        // One trailing word brings the first copy to 868 bytes.
                        c.A1 = c.A1 + 16;
                        c.A2 = m.ReadU32(c.V0);
                        m.WriteU32(c.A1, c.A2);
                        c.V1 = 786432;
                        c.V1 |= 21399;
                        c.A0 = 65536;
                        c.A0 |= 3032;
                        c.V0 = 2148204544;
                        c.V0 -= 27392;
                        c.V0 = (uint)(c.V0 + c.V1);
                        c.V1 = 4294967292;
                        c.A1 = (uint)(c.V0 & c.V1);
                        c.V0 = 2149384192;
                        c.V0 -= 26400;
                        c.V0 = (uint)(c.V0 + c.A0);
                        c.V0 = (uint)(c.V0 & c.V1);
                        c.V1 = c.V0+6112;
                        while (true) {
                            c.A2 = m.ReadU32(c.V0);
                            c.A3 = m.ReadU32(c.V0 + 4);
                            c.T0 = m.ReadU32(c.V0 + 8);
                            c.T1 = m.ReadU32(c.V0 + 12);
                            m.WriteU32(c.A1, c.A2);
                            m.WriteU32(c.A1+4, c.A3);
                            m.WriteU32(c.A1+8, c.T0);
                            m.WriteU32(c.A1+12, c.T1);
                            c.V0 = c.V0 + 16;
                            if (c.V0 == c.V1) break;
                            c.A1 = c.A1 + 16;
                            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                        }
                        c.A1 = c.A1 + 16;
                        c.A2 = m.ReadU32(c.V0);
                        c.A3 = m.ReadU32(c.V0 + 4);
                        m.WriteU32(c.A1, c.A2);
                        m.WriteU32(c.A1+4, c.A3);
                        break;
                    // The word 0x8001776C does no work of its own, so the epilogue runs directly.
                    case 2147579756u:
                        break;
                    default:
                        // The table word is treated as a code address and dispatched; this entry
                        // then returns without restoring registers or setting V0.
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            c.RA = m.ReadU32(c.SP+24);
            c.S1 = m.ReadU32(c.SP+20);
            c.S0 = m.ReadU32(c.SP+16);
            // 5 is returned on every path that reaches this epilogue.
            c.V0 = 5;
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// entry_8001756C: Standalone copy of the first switch case of entry_80017500. It looks up
        /// a signed halfword using the byte at 0x801C98E0 and calls 0x8005D8A0 with that halfword
        /// and 0x80173894. It then calls 0x80076E88 with 0x80169894 and 40944 and stores the result
        /// at 0x80092E6C. Finally it releases a 32-byte frame with S0, S1 and RA at SP+16, SP+20
        /// and SP+24, as entry_80017500 lays it out, and returns 5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8001756C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            c.A1 = 786432;
            c.A1 |= 41879;
            c.V1 = 2147680256;
            c.V0 = 2149384192;
            c.V1 -= 2792;
            c.S0 = 2148204544;
            c.S0 -= 27392;
            c.A1 = (uint)(c.S0 + c.A1);
            c.V0 = (uint)(byte)m.ReadU8(c.V0 - 26400);
            c.S1 = 4294967292;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)(c.V0 + c.V1);
            c.A0 = (uint)(short)m.ReadU16(c.V0);
            c.A1 &= c.S1;
            c.RA = 2147579304;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147866784u);
            c.V0 = 786432;
            c.V0 |= 919;
            // Adding 0xC0397 to 0x800A9500 and masking with -4 gives 0x80169894.
            c.S0 += c.V0;
            c.A0 = (uint)(c.S0 & c.S1);
            c.A1 = 40944;
            c.RA = 2147579328;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147970696u);
            c.V1 = 2148073472;
            m.WriteU32(c.V1+11884, c.V0);
            c.RA = m.ReadU32(c.SP+24);
            c.S1 = m.ReadU32(c.SP+20);
            c.S0 = m.ReadU32(c.SP+16);
            c.V0 = 5;
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// entry_800175CC: Increments the 32-bit word at A1+72, calls 0x80017098, then pops the
        /// 32-byte frame and returns 5. A1 must already hold the base to update. On the path from
        /// entry_80017500 it is 0x801C9998, so the counter is at 0x801C99E0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800175CC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The increment is plain unsigned arithmetic, so it wraps at 2^32.
            c.V0 = m.ReadU32(c.A1 + 72);
            c.V0 = c.V0 + 1;
            m.WriteU32(c.A1+72, c.V0);
            c.RA = 2147579360;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147578008u);
            c.RA = m.ReadU32(c.SP+24);
            c.S1 = m.ReadU32(c.SP+20);
            c.S0 = m.ReadU32(c.SP+16);
            c.V0 = 5;
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// entry_800175E8: Does the counter step of entry_800175CC, then copies 6120 bytes from
        /// 0x801DA4B8 to 0x8016E894. It returns 5 after popping the 32-byte frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800175E8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            c.V0 = m.ReadU32(c.A1 + 72);
            c.V0 = c.V0 + 1;
            m.WriteU32(c.A1+72, c.V0);
            c.RA = 2147579388;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147578008u);
            // A1 is recomputed as the copy destination, replacing the counter base.
            c.V1 = 786432;
            c.V1 |= 21399;
            c.A0 = 65536;
            c.A0 |= 3032;
            c.V0 = 2148204544;
            c.V0 -= 27392;
            c.V0 = (uint)(c.V0 + c.V1);
            c.V1 = 4294967292;
            c.A1 = (uint)(c.V0 & c.V1);
            c.V0 = 2149384192;
            c.V0 -= 26400;
            c.V0 = (uint)(c.V0 + c.A0);
            c.V0 = (uint)(c.V0 & c.V1);
            c.V1 = c.V0+6112;
            // Runs 382 passes of 16 bytes. The source pointer is checked after it advances, so the
            // destination advances only when another pass follows.
            while (true) {
                c.A2 = m.ReadU32(c.V0);
                c.A3 = m.ReadU32(c.V0 + 4);
                c.T0 = m.ReadU32(c.V0 + 8);
                c.T1 = m.ReadU32(c.V0 + 12);
                m.WriteU32(c.A1, c.A2);
                m.WriteU32(c.A1+4, c.A3);
                m.WriteU32(c.A1+8, c.T0);
                m.WriteU32(c.A1+12, c.T1);
                c.V0 = c.V0 + 16;
                if (c.V0 == c.V1) break;
                c.A1 = c.A1 + 16;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            // The last 8 bytes bring the copy to 6120 bytes.
            c.A1 = c.A1 + 16;
            c.A2 = m.ReadU32(c.V0);
            c.A3 = m.ReadU32(c.V0 + 4);
            m.WriteU32(c.A1, c.A2);
            m.WriteU32(c.A1+4, c.A3);
            c.RA = m.ReadU32(c.SP+24);
            c.S1 = m.ReadU32(c.SP+20);
            c.S0 = m.ReadU32(c.SP+16);
            c.V0 = 5;
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// entry_80017668: Calls 0x8007E020 with A0 = 6, then clears the byte at 0x801C6C01
        /// (0x800A9500 + 0x118000 + 22273). It returns 5 after popping the 32-byte frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80017668(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            c.A0 = 6;
            c.RA = 2147579504;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147999776u);
            c.V1 = 1114112;
            c.V1 |= 32768;
            c.V0 = 2148204544;
            c.V0 -= 27392;
            c.V0 = (uint)(c.V0 + c.V1);
            m.WriteU8(c.V0+22273, (byte)0);
            c.RA = m.ReadU32(c.SP+24);
            c.S1 = m.ReadU32(c.SP+20);
            c.S0 = m.ReadU32(c.SP+16);
            c.V0 = 5;
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// entry_8001768C: Performs two block copies, in this order, and returns 5. First it copies
        /// 868 bytes from 0x801D5FA0 to 0x80169894, then 6120 bytes from 0x801DA4B8 to 0x8016E894.
        /// Both loops move 16 bytes per pass and finish with a shorter tail.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8001768C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            c.V1 = 786432;
            c.V1 |= 919;
            c.V0 = 2148204544;
            c.V0 -= 27392;
            c.V0 = (uint)(c.V0 + c.V1);
            c.A0 = 4294967292;
            c.A1 = (uint)(c.V0 & c.A0);
            c.V0 = 2149384192;
            c.V0 -= 26400;
            c.V1 = 50880;
            c.V0 = (uint)(c.V0 + c.V1);
            c.V0 = (uint)(c.V0 & c.A0);
            c.V1 = c.V0+864;
            while (true) {
                c.A2 = m.ReadU32(c.V0);
                c.A3 = m.ReadU32(c.V0 + 4);
                c.T0 = m.ReadU32(c.V0 + 8);
                c.T1 = m.ReadU32(c.V0 + 12);
                m.WriteU32(c.A1, c.A2);
                m.WriteU32(c.A1+4, c.A3);
                m.WriteU32(c.A1+8, c.T0);
                m.WriteU32(c.A1+12, c.T1);
                c.V0 = c.V0 + 16;
                if (c.V0 == c.V1) break;
                c.A1 = c.A1 + 16;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            // Tail of the first copy: one word after 54 passes, 868 bytes in all.
            c.A1 = c.A1 + 16;
            c.A2 = m.ReadU32(c.V0);
            m.WriteU32(c.A1, c.A2);
            c.V1 = 786432;
            c.V1 |= 21399;
            c.A0 = 65536;
            c.A0 |= 3032;
            c.V0 = 2148204544;
            c.V0 -= 27392;
            c.V0 = (uint)(c.V0 + c.V1);
            c.V1 = 4294967292;
            c.A1 = (uint)(c.V0 & c.V1);
            c.V0 = 2149384192;
            c.V0 -= 26400;
            c.V0 = (uint)(c.V0 + c.A0);
            c.V0 = (uint)(c.V0 & c.V1);
            c.V1 = c.V0+6112;
            // The second copy has the same layout as in entry_800175E8: 382 passes, then an 8-byte
            // tail.
            while (true) {
                c.A2 = m.ReadU32(c.V0);
                c.A3 = m.ReadU32(c.V0 + 4);
                c.T0 = m.ReadU32(c.V0 + 8);
                c.T1 = m.ReadU32(c.V0 + 12);
                m.WriteU32(c.A1, c.A2);
                m.WriteU32(c.A1+4, c.A3);
                m.WriteU32(c.A1+8, c.T0);
                m.WriteU32(c.A1+12, c.T1);
                c.V0 = c.V0 + 16;
                if (c.V0 == c.V1) break;
                c.A1 = c.A1 + 16;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 16;
            c.A2 = m.ReadU32(c.V0);
            c.A3 = m.ReadU32(c.V0 + 4);
            m.WriteU32(c.A1, c.A2);
            m.WriteU32(c.A1+4, c.A3);
            // Restores the registers saved by entry_80017500 and releases its 32-byte frame.
            c.RA = m.ReadU32(c.SP+24);
            c.S1 = m.ReadU32(c.SP+20);
            c.S0 = m.ReadU32(c.SP+16);
            c.V0 = 5;
            c.SP = c.SP + 32;
        }
    }
}
