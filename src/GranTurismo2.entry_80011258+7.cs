/*
 * Searches a series of 2048-byte blocks for a length-prefixed record whose name passes a check,
 * working on the guest CPU registers and memory passed in. Each block comes from 0x80010F1C(S4,
 * original A1). Within a block, byte 0 of a record gives its length, byte 32 a name length and
 * byte 33 onward the name, which 0x8008D060 compares with a buffer at SP+16 set up by the
 * 0x8008CEDC and 0x8008D020 calls. A record that runs past its block's end is joined in two pieces
 * at S4+69 and checked there. V0 returns the record address, S4+69, or 0; the other methods are
 * the same routine entered at later guest addresses, relying on the registers the skipped steps
 * set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>
    /// Full entry at 0x80011258: saves callee-saved registers into a 312-byte frame, builds the
    /// compare buffer at SP+16, then scans blocks until a name check returns zero, blocks run out
    /// or a zero length byte appears.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011258(CpuContext c, IMemory m) {
        // S6 is saved before it is reused, because it must hold the caller's A1 across every later
        // call.
        m.WriteU32(c.SP + 304, c.S6);
        // S6 keeps the original second argument; each block fetch passes it as A1 to 0x80010F1C.
        c.S6 = c.A1;
        // The first call works on the stack buffer at SP+16 and takes the caller's third argument
        // as its second argument.
        c.A0 = c.SP + 16;
        c.A1 = c.A2;
        m.WriteU32(c.SP + 308, c.RA);
        m.WriteU32(c.SP + 300, c.S5);
        m.WriteU32(c.SP + 292, c.S3);
        m.WriteU32(c.SP + 288, c.S2);
        m.WriteU32(c.SP + 284, c.S1);
        m.WriteU32(c.SP + 280, c.S0);
        // RA is set to the guest address just past the call (2147553924 is 0x80011284), so the
        // dispatched routine returns to the right point.
        c.RA = 2147553924;
        Dispatcher.Call(c, m, 0x8008CEDC);
        c.A0 = c.SP + 16;
        // 2147549184 is 0x80010000; adding 7584 gives the pointer 0x80011DA0, the second argument
        // for 0x8008D020.
        c.A1 = 2147549184;
        c.A1 = c.A1 + 7584;
        c.RA = 2147553940;
        Dispatcher.Call(c, m, 0x8008D020);
        // S1 counts bytes of a split record still to copy from the next block, and S2 counts bytes
        // already copied. Both start at 0, so the first block is scanned from its start. S5 holds
        // 3 for the end-of-list flag.
        c.S2 = 0;
        c.S1 = c.S2;
        c.S5 = 3;
        // The flag byte at S4+68 is cleared on entry and set to 3 only when a zero length byte
        // ends the list.
        m.WriteU8(c.S4 + 68, 0);
        c.A0 = c.S4;
        // Loop head: each pass fetches one block through 0x80010F1C with A0 = S4 and A1 = S6.
        L_800112B8:
        c.A1 = c.S6;
        c.RA = 2147553968;
        Dispatcher.Call(c, m, 0x80010F1C);
        // The same S0 assignment appears on both paths, as a branch delay slot runs whichever way
        // the branch goes. A zero result means no block, so the routine returns 0 and leaves S4+68
        // at 0.
        if (c.V0 != 0) {
            c.S0 = c.V0 + c.S1;
        } else {
            c.S0 = c.V0 + c.S1;
            c.V0 = 0;
            goto L_80011378;
        }
        // With no split record pending, scanning starts at the block's first byte; S3 marks the
        // block's end for the overrun test.
        if (c.S1 == 0) {
            c.S3 = c.V0 + 2048;
            goto L_800112F8;
        }
        c.S3 = c.V0 + 2048;
        // Finishes a split record: the S1 bytes at the start of the new block are passed to
        // 0x8008DFC4 along with S4+69+S2, right after the S2 bytes already placed there. S0 was
        // set to block+S1 above, so the scan resumes after these bytes.
        c.A0 = c.V0;
        c.A1 = c.S2 + c.S4;
        c.A1 = c.A1 + 69;
        c.A2 = c.S1;
        c.RA = 2147554012;
        Dispatcher.Call(c, m, 0x8008DFC4);
        // Within the joined copy at S4+69, offsets 32 and 33 land at S4+101 (name length) and
        // S4+102 (name), so the check matches the in-block one.
        c.A0 = c.S4 + 102;
        c.A2 = m.ReadU8(c.S4 + 101);
        c.A1 = c.SP + 16;
        c.RA = 2147554028;
        Dispatcher.Call(c, m, 0x8008D060);
        // A nonzero check result keeps scanning the new block. Zero returns S4+69, the joined
        // copy, as the result.
        if (c.V0 != 0) {
            c.V0 = c.S4 + 69;
            goto L_800112F8;
        }
        c.V0 = c.S4 + 69;
        goto L_80011378;
        // End of list: stores 3 in the flag byte at S4+68 and returns 0.
        L_80011364:
        m.WriteU8(c.S4 + 68, (byte)c.S5);
        c.V0 = 0;
        goto L_80011378;
        // Scan step: the byte at S0 is the current record's length.
        L_800112F8:
        c.V0 = m.ReadU8(c.S0);
        // A zero length ends the list. S1 is written here only because the delay slot runs on both
        // paths.
        if (c.V0 == 0) {
            c.S1 = c.S0 + c.V0;
            Irq.Poll(c, m);

            goto L_80011364;
        } else {
            c.S1 = c.S0 + c.V0;
            // Unsigned test of whether the record's end S1 passes the block end S3. A record
            // ending exactly at S3 still counts as inside the block.
            c.V0 = c.S3 < c.S1 ? 1u : 0u;
            if (c.V0 != 0) {
                c.S2 = c.S3 - c.S0;
                goto L_80011340;
            } else {
                // The record fits, so its name (length at +32, bytes from +33) is checked in place
                // against the SP+16 buffer.
                c.S2 = c.S3 - c.S0;
                c.A0 = c.S0 + 33;
                c.A2 = m.ReadU8(c.S0 + 32);
                c.A1 = c.SP + 16;
                c.RA = 2147554100;
                Dispatcher.Call(c, m, 0x8008D060);
                // A nonzero check moves on to the next record; zero ends the search with the
                // record's own address in V0.
                if (c.V0 != 0) {
                    c.V0 = c.S0;
                    goto L_80011370;
                } else {
                    c.V0 = c.S0;
                    goto L_80011378;
                }
            }
        }
        // Split record, for example S0 = block+2040 with length 40: S1 = block+2080, S2 = 8 bytes
        // are copied now, and S1 becomes 2080-2048 = 32 bytes to take from the next block.
        L_80011340:
        c.S1 = c.S1 - c.S3;
        c.A0 = c.S0;
        c.A1 = c.S4 + 69;
        c.A2 = c.S2;
        c.RA = 2147554136;
        Dispatcher.Call(c, m, 0x8008DFC4);
        // A0 is reset to S4 because the copy call used A0; the next fetch needs S4 as its first
        // argument.
        c.A0 = c.S4;
        // Irq.Poll runs before each backward jump and before the end-of-list exit, so it is called
        // on every pass of a loop.
        Irq.Poll(c, m);

        goto L_800112B8;
        L_80011370:
        c.S0 = c.S1;
        Irq.Poll(c, m);

        goto L_800112F8;
        // Common exit: V0 already holds the result. RA and S0–S6 are reloaded from their slots,
        // including S4 from SP+296.
        L_80011378:
        c.RA = m.ReadU32(c.SP + 308);
        c.S6 = m.ReadU32(c.SP + 304);
        c.S5 = m.ReadU32(c.SP + 300);
        c.S4 = m.ReadU32(c.SP + 296);
        c.S3 = m.ReadU32(c.SP + 292);
        c.S2 = m.ReadU32(c.SP + 288);
        c.S1 = m.ReadU32(c.SP + 284);
        c.S0 = m.ReadU32(c.SP + 280);
        // Pops the 312-byte frame that the saved registers were written into.
        c.SP = c.SP + 312;
        return;
    }
    /// <summary>
    /// Enters at 0x80011264, past the S6 save, S6 = A1 and A0 = SP+16, so S6 and A0 must already
    /// hold those values and the S6 slot must already be filled. From there on it behaves like
    /// entry_80011258.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011264(CpuContext c, IMemory m) {
        c.A1 = c.A2;
        m.WriteU32(c.SP + 308, c.RA);
        m.WriteU32(c.SP + 300, c.S5);
        m.WriteU32(c.SP + 292, c.S3);
        m.WriteU32(c.SP + 288, c.S2);
        m.WriteU32(c.SP + 284, c.S1);
        m.WriteU32(c.SP + 280, c.S0);
        // Same return address as in the full entry, since this call sits at the same guest
        // address.
        c.RA = 2147553924;
        Dispatcher.Call(c, m, 0x8008CEDC);
        c.A0 = c.SP + 16;
        c.A1 = 2147549184;
        c.A1 = c.A1 + 7584;
        c.RA = 2147553940;
        Dispatcher.Call(c, m, 0x8008D020);
        c.S2 = 0;
        c.S1 = c.S2;
        // The scan state and the S4+68 flag are reset here as in the full entry, before the first
        // block fetch.
        c.S5 = 3;
        m.WriteU8(c.S4 + 68, 0);
        c.A0 = c.S4;
        L_800112B8:
        c.A1 = c.S6;
        c.RA = 2147553968;
        Dispatcher.Call(c, m, 0x80010F1C);
        if (c.V0 != 0) {
            c.S0 = c.V0 + c.S1;
        } else {
            c.S0 = c.V0 + c.S1;
            c.V0 = 0;
            goto L_80011378;
        }
        if (c.S1 == 0) {
            c.S3 = c.V0 + 2048;
            goto L_800112F8;
        }
        c.S3 = c.V0 + 2048;
        c.A0 = c.V0;
        c.A1 = c.S2 + c.S4;
        c.A1 = c.A1 + 69;
        c.A2 = c.S1;
        c.RA = 2147554012;
        Dispatcher.Call(c, m, 0x8008DFC4);
        c.A0 = c.S4 + 102;
        c.A2 = m.ReadU8(c.S4 + 101);
        c.A1 = c.SP + 16;
        c.RA = 2147554028;
        Dispatcher.Call(c, m, 0x8008D060);
        if (c.V0 != 0) {
            c.V0 = c.S4 + 69;
            goto L_800112F8;
        }
        c.V0 = c.S4 + 69;
        goto L_80011378;
        L_80011364:
        m.WriteU8(c.S4 + 68, (byte)c.S5);
        c.V0 = 0;
        goto L_80011378;
        L_800112F8:
        c.V0 = m.ReadU8(c.S0);
        if (c.V0 == 0) {
            c.S1 = c.S0 + c.V0;
            Irq.Poll(c, m);

            goto L_80011364;
        } else {
            c.S1 = c.S0 + c.V0;
            c.V0 = c.S3 < c.S1 ? 1u : 0u;
            if (c.V0 != 0) {
                c.S2 = c.S3 - c.S0;
                goto L_80011340;
            } else {
                c.S2 = c.S3 - c.S0;
                c.A0 = c.S0 + 33;
                c.A2 = m.ReadU8(c.S0 + 32);
                c.A1 = c.SP + 16;
                c.RA = 2147554100;
                Dispatcher.Call(c, m, 0x8008D060);
                if (c.V0 != 0) {
                    c.V0 = c.S0;
                    goto L_80011370;
                } else {
                    c.V0 = c.S0;
                    goto L_80011378;
                }
            }
        }
        L_80011340:
        c.S1 = c.S1 - c.S3;
        c.A0 = c.S0;
        c.A1 = c.S4 + 69;
        c.A2 = c.S2;
        c.RA = 2147554136;
        Dispatcher.Call(c, m, 0x8008DFC4);
        c.A0 = c.S4;
        Irq.Poll(c, m);

        goto L_800112B8;
        L_80011370:
        c.S0 = c.S1;
        Irq.Poll(c, m);

        goto L_800112F8;
        L_80011378:
        c.RA = m.ReadU32(c.SP + 308);
        c.S6 = m.ReadU32(c.SP + 304);
        c.S5 = m.ReadU32(c.SP + 300);
        c.S4 = m.ReadU32(c.SP + 296);
        c.S3 = m.ReadU32(c.SP + 292);
        c.S2 = m.ReadU32(c.SP + 288);
        c.S1 = m.ReadU32(c.SP + 284);
        c.S0 = m.ReadU32(c.SP + 280);
        c.SP = c.SP + 312;
        return;
    }
    /// <summary>
    /// Enters at 0x80011274, after the RA, S3, S5 and S6 saves and the argument setup. A0 and A1
    /// must already be prepared for 0x8008CEDC, and those stack slots must hold the values the exit
    /// reloads.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011274(CpuContext c, IMemory m) {
        m.WriteU32(c.SP + 288, c.S2);
        m.WriteU32(c.SP + 284, c.S1);
        m.WriteU32(c.SP + 280, c.S0);
        c.RA = 2147553924;
        Dispatcher.Call(c, m, 0x8008CEDC);
        c.A0 = c.SP + 16;
        c.A1 = 2147549184;
        c.A1 = c.A1 + 7584;
        c.RA = 2147553940;
        Dispatcher.Call(c, m, 0x8008D020);
        c.S2 = 0;
        c.S1 = c.S2;
        // From here the scan is the same as in the full entry; only the earlier steps differ.
        c.S5 = 3;
        m.WriteU8(c.S4 + 68, 0);
        c.A0 = c.S4;
        L_800112B8:
        c.A1 = c.S6;
        c.RA = 2147553968;
        Dispatcher.Call(c, m, 0x80010F1C);
        if (c.V0 != 0) {
            c.S0 = c.V0 + c.S1;
        } else {
            c.S0 = c.V0 + c.S1;
            c.V0 = 0;
            goto L_80011378;
        }
        if (c.S1 == 0) {
            c.S3 = c.V0 + 2048;
            goto L_800112F8;
        }
        c.S3 = c.V0 + 2048;
        c.A0 = c.V0;
        c.A1 = c.S2 + c.S4;
        c.A1 = c.A1 + 69;
        c.A2 = c.S1;
        c.RA = 2147554012;
        Dispatcher.Call(c, m, 0x8008DFC4);
        c.A0 = c.S4 + 102;
        c.A2 = m.ReadU8(c.S4 + 101);
        c.A1 = c.SP + 16;
        c.RA = 2147554028;
        Dispatcher.Call(c, m, 0x8008D060);
        if (c.V0 != 0) {
            c.V0 = c.S4 + 69;
            goto L_800112F8;
        }
        c.V0 = c.S4 + 69;
        goto L_80011378;
        L_80011364:
        m.WriteU8(c.S4 + 68, (byte)c.S5);
        c.V0 = 0;
        goto L_80011378;
        L_800112F8:
        c.V0 = m.ReadU8(c.S0);
        if (c.V0 == 0) {
            c.S1 = c.S0 + c.V0;
            Irq.Poll(c, m);

            goto L_80011364;
        } else {
            c.S1 = c.S0 + c.V0;
            c.V0 = c.S3 < c.S1 ? 1u : 0u;
            if (c.V0 != 0) {
                c.S2 = c.S3 - c.S0;
                goto L_80011340;
            } else {
                c.S2 = c.S3 - c.S0;
                c.A0 = c.S0 + 33;
                c.A2 = m.ReadU8(c.S0 + 32);
                c.A1 = c.SP + 16;
                c.RA = 2147554100;
                Dispatcher.Call(c, m, 0x8008D060);
                if (c.V0 != 0) {
                    c.V0 = c.S0;
                    goto L_80011370;
                } else {
                    c.V0 = c.S0;
                    goto L_80011378;
                }
            }
        }
        L_80011340:
        c.S1 = c.S1 - c.S3;
        c.A0 = c.S0;
        c.A1 = c.S4 + 69;
        c.A2 = c.S2;
        c.RA = 2147554136;
        Dispatcher.Call(c, m, 0x8008DFC4);
        c.A0 = c.S4;
        Irq.Poll(c, m);

        goto L_800112B8;
        L_80011370:
        c.S0 = c.S1;
        Irq.Poll(c, m);

        goto L_800112F8;
        L_80011378:
        c.RA = m.ReadU32(c.SP + 308);
        c.S6 = m.ReadU32(c.SP + 304);
        c.S5 = m.ReadU32(c.SP + 300);
        c.S4 = m.ReadU32(c.SP + 296);
        c.S3 = m.ReadU32(c.SP + 292);
        c.S2 = m.ReadU32(c.SP + 288);
        c.S1 = m.ReadU32(c.SP + 284);
        c.S0 = m.ReadU32(c.SP + 280);
        c.SP = c.SP + 312;
        return;
    }
    /// <summary>
    /// Enters at 0x80011280, which first stores S0, then skips the 0x8008CEDC call, starting at the
    /// 0x8008D020 call on the SP+16 buffer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011280(CpuContext c, IMemory m) {
        m.WriteU32(c.SP + 280, c.S0);
        c.A0 = c.SP + 16;
        c.A1 = 2147549184;
        c.A1 = c.A1 + 7584;
        c.RA = 2147553940;
        Dispatcher.Call(c, m, 0x8008D020);
        c.S2 = 0;
        c.S1 = c.S2;
        c.S5 = 3;
        // Clearing the flag here means any later zero-length end marker leaves 3 there and a fetch
        // failure leaves 0.
        m.WriteU8(c.S4 + 68, 0);
        c.A0 = c.S4;
        L_800112B8:
        c.A1 = c.S6;
        c.RA = 2147553968;
        Dispatcher.Call(c, m, 0x80010F1C);
        if (c.V0 != 0) {
            c.S0 = c.V0 + c.S1;
        } else {
            c.S0 = c.V0 + c.S1;
            c.V0 = 0;
            goto L_80011378;
        }
        if (c.S1 == 0) {
            c.S3 = c.V0 + 2048;
            goto L_800112F8;
        }
        c.S3 = c.V0 + 2048;
        c.A0 = c.V0;
        c.A1 = c.S2 + c.S4;
        c.A1 = c.A1 + 69;
        c.A2 = c.S1;
        c.RA = 2147554012;
        Dispatcher.Call(c, m, 0x8008DFC4);
        c.A0 = c.S4 + 102;
        c.A2 = m.ReadU8(c.S4 + 101);
        c.A1 = c.SP + 16;
        c.RA = 2147554028;
        Dispatcher.Call(c, m, 0x8008D060);
        if (c.V0 != 0) {
            c.V0 = c.S4 + 69;
            goto L_800112F8;
        }
        c.V0 = c.S4 + 69;
        goto L_80011378;
        L_80011364:
        m.WriteU8(c.S4 + 68, (byte)c.S5);
        c.V0 = 0;
        goto L_80011378;
        L_800112F8:
        c.V0 = m.ReadU8(c.S0);
        if (c.V0 == 0) {
            c.S1 = c.S0 + c.V0;
            Irq.Poll(c, m);

            goto L_80011364;
        } else {
            c.S1 = c.S0 + c.V0;
            c.V0 = c.S3 < c.S1 ? 1u : 0u;
            if (c.V0 != 0) {
                c.S2 = c.S3 - c.S0;
                goto L_80011340;
            } else {
                c.S2 = c.S3 - c.S0;
                c.A0 = c.S0 + 33;
                c.A2 = m.ReadU8(c.S0 + 32);
                c.A1 = c.SP + 16;
                c.RA = 2147554100;
                Dispatcher.Call(c, m, 0x8008D060);
                if (c.V0 != 0) {
                    c.V0 = c.S0;
                    goto L_80011370;
                } else {
                    c.V0 = c.S0;
                    goto L_80011378;
                }
            }
        }
        L_80011340:
        c.S1 = c.S1 - c.S3;
        c.A0 = c.S0;
        c.A1 = c.S4 + 69;
        c.A2 = c.S2;
        c.RA = 2147554136;
        Dispatcher.Call(c, m, 0x8008DFC4);
        c.A0 = c.S4;
        Irq.Poll(c, m);

        goto L_800112B8;
        L_80011370:
        c.S0 = c.S1;
        Irq.Poll(c, m);

        goto L_800112F8;
        L_80011378:
        c.RA = m.ReadU32(c.SP + 308);
        c.S6 = m.ReadU32(c.SP + 304);
        c.S5 = m.ReadU32(c.SP + 300);
        c.S4 = m.ReadU32(c.SP + 296);
        c.S3 = m.ReadU32(c.SP + 292);
        c.S2 = m.ReadU32(c.SP + 288);
        c.S1 = m.ReadU32(c.SP + 284);
        c.S0 = m.ReadU32(c.SP + 280);
        c.SP = c.SP + 312;
        return;
    }
    /// <summary>
    /// Enters at 0x80011288, where A0 must already be SP+16. Only A1 is loaded before 0x8008D020,
    /// then the scan state is reset.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011288(CpuContext c, IMemory m) {
        c.A1 = 2147549184;
        c.A1 = c.A1 + 7584;
        c.RA = 2147553940;
        Dispatcher.Call(c, m, 0x8008D020);
        c.S2 = 0;
        c.S1 = c.S2;
        c.S5 = 3;
        m.WriteU8(c.S4 + 68, 0);
        c.A0 = c.S4;
        L_800112B8:
        c.A1 = c.S6;
        c.RA = 2147553968;
        Dispatcher.Call(c, m, 0x80010F1C);
        if (c.V0 != 0) {
            c.S0 = c.V0 + c.S1;
        } else {
            c.S0 = c.V0 + c.S1;
            c.V0 = 0;
            goto L_80011378;
        }
        if (c.S1 == 0) {
            c.S3 = c.V0 + 2048;
            goto L_800112F8;
        }
        c.S3 = c.V0 + 2048;
        c.A0 = c.V0;
        c.A1 = c.S2 + c.S4;
        c.A1 = c.A1 + 69;
        c.A2 = c.S1;
        c.RA = 2147554012;
        Dispatcher.Call(c, m, 0x8008DFC4);
        c.A0 = c.S4 + 102;
        c.A2 = m.ReadU8(c.S4 + 101);
        c.A1 = c.SP + 16;
        c.RA = 2147554028;
        Dispatcher.Call(c, m, 0x8008D060);
        if (c.V0 != 0) {
            c.V0 = c.S4 + 69;
            goto L_800112F8;
        }
        c.V0 = c.S4 + 69;
        goto L_80011378;
        L_80011364:
        m.WriteU8(c.S4 + 68, (byte)c.S5);
        c.V0 = 0;
        goto L_80011378;
        L_800112F8:
        c.V0 = m.ReadU8(c.S0);
        if (c.V0 == 0) {
            c.S1 = c.S0 + c.V0;
            Irq.Poll(c, m);

            goto L_80011364;
        } else {
            c.S1 = c.S0 + c.V0;
            c.V0 = c.S3 < c.S1 ? 1u : 0u;
            if (c.V0 != 0) {
                c.S2 = c.S3 - c.S0;
                goto L_80011340;
            } else {
                c.S2 = c.S3 - c.S0;
                c.A0 = c.S0 + 33;
                c.A2 = m.ReadU8(c.S0 + 32);
                c.A1 = c.SP + 16;
                c.RA = 2147554100;
                Dispatcher.Call(c, m, 0x8008D060);
                if (c.V0 != 0) {
                    c.V0 = c.S0;
                    goto L_80011370;
                } else {
                    c.V0 = c.S0;
                    goto L_80011378;
                }
            }
        }
        L_80011340:
        c.S1 = c.S1 - c.S3;
        c.A0 = c.S0;
        c.A1 = c.S4 + 69;
        c.A2 = c.S2;
        c.RA = 2147554136;
        Dispatcher.Call(c, m, 0x8008DFC4);
        c.A0 = c.S4;
        Irq.Poll(c, m);

        goto L_800112B8;
        L_80011370:
        c.S0 = c.S1;
        Irq.Poll(c, m);

        goto L_800112F8;
        L_80011378:
        c.RA = m.ReadU32(c.SP + 308);
        c.S6 = m.ReadU32(c.SP + 304);
        c.S5 = m.ReadU32(c.SP + 300);
        c.S4 = m.ReadU32(c.SP + 296);
        c.S3 = m.ReadU32(c.SP + 292);
        c.S2 = m.ReadU32(c.SP + 288);
        c.S1 = m.ReadU32(c.SP + 284);
        c.S0 = m.ReadU32(c.SP + 280);
        c.SP = c.SP + 312;
        return;
    }
    /// <summary>
    /// Enters at 0x800112A4 with the scan state (S1, S2, S5, the S4+68 flag) already set. It only
    /// loads A0 = S4 before the first block fetch.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800112A4(CpuContext c, IMemory m) {
        c.A0 = c.S4;
        L_800112B8:
        c.A1 = c.S6;
        c.RA = 2147553968;
        Dispatcher.Call(c, m, 0x80010F1C);
        if (c.V0 != 0) {
            c.S0 = c.V0 + c.S1;
        } else {
            c.S0 = c.V0 + c.S1;
            c.V0 = 0;
            goto L_80011378;
        }
        if (c.S1 == 0) {
            // As in the full entry, S3 = block start + 2048 bounds every record test in this
            // block.
            c.S3 = c.V0 + 2048;
            goto L_800112F8;
        }
        c.S3 = c.V0 + 2048;
        c.A0 = c.V0;
        c.A1 = c.S2 + c.S4;
        c.A1 = c.A1 + 69;
        c.A2 = c.S1;
        c.RA = 2147554012;
        Dispatcher.Call(c, m, 0x8008DFC4);
        c.A0 = c.S4 + 102;
        c.A2 = m.ReadU8(c.S4 + 101);
        c.A1 = c.SP + 16;
        c.RA = 2147554028;
        Dispatcher.Call(c, m, 0x8008D060);
        if (c.V0 != 0) {
            c.V0 = c.S4 + 69;
            goto L_800112F8;
        }
        c.V0 = c.S4 + 69;
        goto L_80011378;
        L_80011364:
        m.WriteU8(c.S4 + 68, (byte)c.S5);
        c.V0 = 0;
        goto L_80011378;
        L_800112F8:
        c.V0 = m.ReadU8(c.S0);
        if (c.V0 == 0) {
            c.S1 = c.S0 + c.V0;
            Irq.Poll(c, m);

            goto L_80011364;
        } else {
            c.S1 = c.S0 + c.V0;
            c.V0 = c.S3 < c.S1 ? 1u : 0u;
            if (c.V0 != 0) {
                c.S2 = c.S3 - c.S0;
                goto L_80011340;
            } else {
                c.S2 = c.S3 - c.S0;
                c.A0 = c.S0 + 33;
                c.A2 = m.ReadU8(c.S0 + 32);
                c.A1 = c.SP + 16;
                c.RA = 2147554100;
                Dispatcher.Call(c, m, 0x8008D060);
                if (c.V0 != 0) {
                    c.V0 = c.S0;
                    goto L_80011370;
                } else {
                    c.V0 = c.S0;
                    goto L_80011378;
                }
            }
        }
        L_80011340:
        c.S1 = c.S1 - c.S3;
        c.A0 = c.S0;
        c.A1 = c.S4 + 69;
        c.A2 = c.S2;
        c.RA = 2147554136;
        Dispatcher.Call(c, m, 0x8008DFC4);
        c.A0 = c.S4;
        Irq.Poll(c, m);

        goto L_800112B8;
        L_80011370:
        c.S0 = c.S1;
        Irq.Poll(c, m);

        goto L_800112F8;
        L_80011378:
        c.RA = m.ReadU32(c.SP + 308);
        c.S6 = m.ReadU32(c.SP + 304);
        c.S5 = m.ReadU32(c.SP + 300);
        c.S4 = m.ReadU32(c.SP + 296);
        c.S3 = m.ReadU32(c.SP + 292);
        c.S2 = m.ReadU32(c.SP + 288);
        c.S1 = m.ReadU32(c.SP + 284);
        c.S0 = m.ReadU32(c.SP + 280);
        c.SP = c.SP + 312;
        return;
    }
    /// <summary>
    /// Entry at 0x800112B8 returns 0 in V0 and unwinds the frame without fetching a block.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800112B8(CpuContext c, IMemory m) {
        c.V0 = 0;
        c.RA = m.ReadU32(c.SP + 308);
        c.S6 = m.ReadU32(c.SP + 304);
        c.S5 = m.ReadU32(c.SP + 300);
        c.S4 = m.ReadU32(c.SP + 296);
        c.S3 = m.ReadU32(c.SP + 292);
        c.S2 = m.ReadU32(c.SP + 288);
        c.S1 = m.ReadU32(c.SP + 284);
        c.S0 = m.ReadU32(c.SP + 280);
        // Releases the same 312-byte frame as the other exits.
        c.SP = c.SP + 312;
        return;
    }
    /// <summary>
    /// Enters at 0x800112C4 in the split-record path: V0 must be the newly fetched block, with S1
    /// and S2 the remaining and already-copied byte counts.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800112C4(CpuContext c, IMemory m) {
        c.S3 = c.V0 + 2048;
        c.A0 = c.V0;
        c.A1 = c.S2 + c.S4;
        c.A1 = c.A1 + 69;
        c.A2 = c.S1;
        c.RA = 2147554012;
        // Joins the split record as in the full entry: S1 bytes from the block start go to
        // S4+69+S2.
        Dispatcher.Call(c, m, 0x8008DFC4);
        c.A0 = c.S4 + 102;
        c.A2 = m.ReadU8(c.S4 + 101);
        c.A1 = c.SP + 16;
        c.RA = 2147554028;
        Dispatcher.Call(c, m, 0x8008D060);
        if (c.V0 != 0) {
            c.V0 = c.S4 + 69;
            goto L_800112F8;
        }
        c.V0 = c.S4 + 69;
        goto L_80011378;
        L_80011364:
        m.WriteU8(c.S4 + 68, (byte)c.S5);
        c.V0 = 0;
        goto L_80011378;
        L_800112F8:
        c.V0 = m.ReadU8(c.S0);
        if (c.V0 == 0) {
            c.S1 = c.S0 + c.V0;
            Irq.Poll(c, m);

            goto L_80011364;
        } else {
            c.S1 = c.S0 + c.V0;
            // Same overrun test: a record longer than the space left before S3 goes to the split
            // path.
            c.V0 = c.S3 < c.S1 ? 1u : 0u;
            if (c.V0 != 0) {
                c.S2 = c.S3 - c.S0;
                goto L_80011340;
            } else {
                c.S2 = c.S3 - c.S0;
                c.A0 = c.S0 + 33;
                c.A2 = m.ReadU8(c.S0 + 32);
                c.A1 = c.SP + 16;
                c.RA = 2147554100;
                Dispatcher.Call(c, m, 0x8008D060);
                if (c.V0 != 0) {
                    c.V0 = c.S0;
                    goto L_80011370;
                } else {
                    c.V0 = c.S0;
                    goto L_80011378;
                }
            }
        }
        L_80011340:
        c.S1 = c.S1 - c.S3;
        c.A0 = c.S0;
        c.A1 = c.S4 + 69;
        c.A2 = c.S2;
        c.RA = 2147554136;
        Dispatcher.Call(c, m, 0x8008DFC4);
        c.A0 = c.S4;
        Irq.Poll(c, m);

        // In this copy, the next block fetch is reached by dispatching to 0x800112A8 and
        // returning, not by a local jump to the loop head. A0 was set to S4 just above for that
        // fetch.
        Dispatcher.Call(c, m, 0x800112A8);
        return;
        L_80011370:
        c.S0 = c.S1;
        Irq.Poll(c, m);

        goto L_800112F8;
        L_80011378:
        c.RA = m.ReadU32(c.SP + 308);
        c.S6 = m.ReadU32(c.SP + 304);
        c.S5 = m.ReadU32(c.SP + 300);
        c.S4 = m.ReadU32(c.SP + 296);
        c.S3 = m.ReadU32(c.SP + 292);
        c.S2 = m.ReadU32(c.SP + 288);
        c.S1 = m.ReadU32(c.SP + 284);
        c.S0 = m.ReadU32(c.SP + 280);
        c.SP = c.SP + 312;
        return;
    }
}
