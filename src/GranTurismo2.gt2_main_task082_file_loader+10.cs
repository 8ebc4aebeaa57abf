/*
 * Resolves a slash-separated path against records held in guest memory, one component at a time,
 * as a recompiled MIPS routine whose state lives in CpuContext registers and guest memory.
 * gt2_main_task082_file_loader saves registers in a 296-byte stack frame. It copies each component
 * into a stack buffer and passes it, with a word read from the current record, to the lookup at
 * 0x8001124C. It keeps descending while the found record has bit 2 set in its byte at offset 25.
 * The entry_ methods resume that same routine partway through, so they expect the registers and
 * frame the full routine would have at that point. gt2_ovr0_vol_loader_task3 scans 2048-byte
 * sectors for a record with a matching name, and both routines use the status byte at offset 68 of
 * the object in A0, clearing it on entry and setting it to 3 on some failure paths.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>
    /// Undoes the prologue of gt2_main_task082_file_loader: reloads RA and S0–S4 from SP+272..292,
    /// where the prologue stored them, and pops the 296-byte frame. V0 is not touched, so callers
    /// set the return value first, and these offsets must stay in step with the prologue's stores.
    /// </summary>
    private static void RestoreFileLoaderFrame(CpuContext c, IMemory m) {
        c.RA = m.ReadU32(c.SP + 292u);
        c.S4 = m.ReadU32(c.SP + 288u);
        c.S3 = m.ReadU32(c.SP + 284u);
        c.S2 = m.ReadU32(c.SP + 280u);
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP += 296u;
    }

    /// <summary>
    /// Takes the base object in A0 and a NUL-terminated path in A1, and returns in V0 the lookup
    /// result for the last component, the object itself for the path "/", or 0. Example "/a/b": the
    /// slash is skipped and "a" is looked up with the word at A0+36. If that record has the
    /// directory bit, "b" is looked up with the word at record+2, and that result is returned.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_task082_file_loader(CpuContext c, IMemory m) {
        // Frame: SP+16 up to SP+272 is the component buffer, and SP+272..292 hold S0–S4 and RA.
        c.SP -= 296u;
        m.WriteU32(c.SP + 288u, c.S4);
        // The object and the path cursor live in S4 and S1 so they survive the dispatched calls,
        // which are free to reuse A0–A2.
        c.S4 = c.A0;
        m.WriteU32(c.SP + 276u, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 284u, c.S3);
        m.WriteU32(c.SP + 292u, c.RA);
        m.WriteU32(c.SP + 280u, c.S2);
        m.WriteU32(c.SP + 272u, c.S0);
        // Clearing the status byte first means a 3 left by an earlier failed call does not survive
        // a later success.
        m.WriteU8(c.S4 + 68u, 0);
        // The first path byte is sign-extended like the guest's signed byte load; 47 is '/'.
        c.V1 = (uint)(sbyte)m.ReadU8(c.S1);
        c.V0 = 47u;
        if (c.V1 != c.V0) {
            c.S3 = c.S4 + 34u;
        } else {
            // S3 = S4+34 on both branches, so the first lookup reads its word from S3+2, i.e.
            // S4+36.
            c.S3 = c.S4 + 34u;
            c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 1u);
            if (c.V0 != 0u) {
                c.S1 = c.S1 + 1u;
            } else {
                // A path that is exactly "/" returns the object itself without any lookup.
                c.S1 = c.S1 + 1u;
                c.V0 = c.S4;
                RestoreFileLoaderFrame(c, m);
                return;
            }
        }
        while (true) {
            // Each pass handles one component starting at S1. The call at 0x80011B3C gets the
            // component start and '/', and its result in S2 is used as the position of the next
            // slash, 0 when none is left.
            c.A0 = c.S1;
            c.A1 = 47u;
            // RA carries the guest return address 0x800111B0, which is where entry_800111B0
            // resumes.
            c.RA = 2147553712u;
            Dispatcher.Call(c, m, 0x80011B3Cu);
            c.S2 = c.V0;
            if (c.S2 != 0u) {
                // The component length is the distance to the slash: with S1 at "a/b" and S2 one
                // byte later, S0 is 1.
                c.S0 = c.S2 - c.S1;
            } else {
                // For the last component the length comes from the call at 0x8008CFC4 on the
                // remaining text; the subtraction just before is overwritten.
                c.S0 = c.S2 - c.S1;
                c.A0 = c.S1;
                c.RA = 2147553732u;
                Dispatcher.Call(c, m, 0x8008CFC4u);
                c.S0 = c.V0;
            }
            // 0x8008CF64 copies S0 bytes of the component into the buffer at SP+16, and the
            // terminator is then written here at SP+16+S0.
            c.A0 = c.SP + 16u;
            c.A1 = c.S1;
            c.A2 = c.S0;
            c.RA = 2147553752u;
            Dispatcher.Call(c, m, 0x8008CF64u);
            c.A2 = c.SP + 16u;
            c.V0 = c.A2 + c.S0;
            m.WriteU8(c.V0, 0);
            // The ReadWordLeft/ReadWordRight pair loads the unaligned 32-bit word at S3+2. It is
            // the lookup's second argument, with the object in A0 and the buffer still in A2.
            c.A1 = m.ReadWordLeft(c.A1, c.S3 + 5u);
            c.A1 = m.ReadWordRight(c.A1, c.S3 + 2u);
            c.A0 = c.S4;
            c.RA = 2147553780u;
            Dispatcher.Call(c, m, 0x8001124Cu);
            c.S3 = c.V0;
            // The search stops on the last component (S2 == 0), returning whatever the lookup
            // gave, or on a failed lookup, returning 0.
            if (c.S2 == 0u || c.S3 == 0u) {
                c.V0 = c.S3;
                RestoreFileLoaderFrame(c, m);
                return;
            }
            // Bit 2 of byte 25 of the found record decides the next step. If set, the search
            // continues after the slash with this record as the new base. If clear, a middle
            // component did not have the bit, so the search fails with status 3.
            c.V0 = (uint)m.ReadU8(c.S3 + 25u);
            c.V0 = c.V0 & 2u;
            if (c.V0 == 0u) {
                break;
            }
            c.S1 = c.S2 + 1u;
            // Interrupts are polled once per component.
            Irq.Poll(c, m);
        }
        // Failure tail: sets status 3, returns V0 = 0, and restores the frame inline with the same
        // offsets as RestoreFileLoaderFrame.
        c.S1 = c.S2 + 1u;
        c.V0 = 3u;
        m.WriteU8(c.S4 + 68u, (byte)c.V0);
        c.V0 = 0u;
        c.RA = m.ReadU32(c.SP + 292u);
        c.S4 = m.ReadU32(c.SP + 288u);
        c.S3 = m.ReadU32(c.SP + 284u);
        c.S2 = m.ReadU32(c.SP + 280u);
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP += 296u;
        return;
    }

    /// <summary>
    /// Resumes just after the frame is allocated and S4 saved. SP must already be 296 lower, S4
    /// must hold the object with its old value at SP+288, and A1 must hold the path; from there it
    /// behaves like the full routine.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80011160(CpuContext c, IMemory m) {
        m.WriteU32(c.SP + 276u, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 284u, c.S3);
        m.WriteU32(c.SP + 292u, c.RA);
        m.WriteU32(c.SP + 280u, c.S2);
        m.WriteU32(c.SP + 272u, c.S0);
        m.WriteU8(c.S4 + 68u, 0);
        c.V1 = (uint)(sbyte)m.ReadU8(c.S1);
        c.V0 = 47u;
        if (c.V1 != c.V0) {
            c.S3 = c.S4 + 34u;
        } else {
            c.S3 = c.S4 + 34u;
            c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 1u);
            if (c.V0 != 0u) {
                c.S1 = c.S1 + 1u;
            } else {
                c.S1 = c.S1 + 1u;
                c.V0 = c.S4;
                RestoreFileLoaderFrame(c, m);
                return;
            }
        }
        while (true) {
            c.A0 = c.S1;
            c.A1 = 47u;
            c.RA = 2147553712u;
            Dispatcher.Call(c, m, 0x80011B3Cu);
            c.S2 = c.V0;
            if (c.S2 != 0u) {
                c.S0 = c.S2 - c.S1;
            } else {
                c.S0 = c.S2 - c.S1;
                c.A0 = c.S1;
                c.RA = 2147553732u;
                Dispatcher.Call(c, m, 0x8008CFC4u);
                c.S0 = c.V0;
            }
            c.A0 = c.SP + 16u;
            c.A1 = c.S1;
            c.A2 = c.S0;
            c.RA = 2147553752u;
            Dispatcher.Call(c, m, 0x8008CF64u);
            c.A2 = c.SP + 16u;
            c.V0 = c.A2 + c.S0;
            m.WriteU8(c.V0, 0);
            c.A1 = m.ReadWordLeft(c.A1, c.S3 + 5u);
            c.A1 = m.ReadWordRight(c.A1, c.S3 + 2u);
            c.A0 = c.S4;
            c.RA = 2147553780u;
            Dispatcher.Call(c, m, 0x8001124Cu);
            c.S3 = c.V0;
            if (c.S2 == 0u || c.S3 == 0u) {
                c.V0 = c.S3;
                RestoreFileLoaderFrame(c, m);
                return;
            }
            c.V0 = (uint)m.ReadU8(c.S3 + 25u);
            c.V0 = c.V0 & 2u;
            if (c.V0 == 0u) {
                break;
            }
            c.S1 = c.S2 + 1u;
            Irq.Poll(c, m);
        }
        c.S1 = c.S2 + 1u;
        c.V0 = 3u;
        m.WriteU8(c.S4 + 68u, (byte)c.V0);
        c.V0 = 0u;
        c.RA = m.ReadU32(c.SP + 292u);
        c.S4 = m.ReadU32(c.SP + 288u);
        c.S3 = m.ReadU32(c.SP + 284u);
        c.S2 = m.ReadU32(c.SP + 280u);
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP += 296u;
        return;
    }

    /// <summary>
    /// Resumes with the whole prologue done: S4 holds the object, S1 the path, and all registers
    /// are saved in the frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80011178(CpuContext c, IMemory m) {
        m.WriteU8(c.S4 + 68u, 0);
        c.V1 = (uint)(sbyte)m.ReadU8(c.S1);
        c.V0 = 47u;
        if (c.V1 != c.V0) {
            c.S3 = c.S4 + 34u;
        } else {
            c.S3 = c.S4 + 34u;
            c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 1u);
            if (c.V0 != 0u) {
                c.S1 = c.S1 + 1u;
            } else {
                c.S1 = c.S1 + 1u;
                c.V0 = c.S4;
                RestoreFileLoaderFrame(c, m);
                return;
            }
        }
        while (true) {
            c.A0 = c.S1;
            c.A1 = 47u;
            c.RA = 2147553712u;
            Dispatcher.Call(c, m, 0x80011B3Cu);
            c.S2 = c.V0;
            if (c.S2 != 0u) {
                c.S0 = c.S2 - c.S1;
            } else {
                c.S0 = c.S2 - c.S1;
                c.A0 = c.S1;
                c.RA = 2147553732u;
                Dispatcher.Call(c, m, 0x8008CFC4u);
                c.S0 = c.V0;
            }
            c.A0 = c.SP + 16u;
            c.A1 = c.S1;
            c.A2 = c.S0;
            c.RA = 2147553752u;
            Dispatcher.Call(c, m, 0x8008CF64u);
            c.A2 = c.SP + 16u;
            c.V0 = c.A2 + c.S0;
            m.WriteU8(c.V0, 0);
            c.A1 = m.ReadWordLeft(c.A1, c.S3 + 5u);
            c.A1 = m.ReadWordRight(c.A1, c.S3 + 2u);
            c.A0 = c.S4;
            c.RA = 2147553780u;
            Dispatcher.Call(c, m, 0x8001124Cu);
            c.S3 = c.V0;
            if (c.S2 == 0u || c.S3 == 0u) {
                c.V0 = c.S3;
                RestoreFileLoaderFrame(c, m);
                return;
            }
            c.V0 = (uint)m.ReadU8(c.S3 + 25u);
            c.V0 = c.V0 & 2u;
            if (c.V0 == 0u) {
                break;
            }
            c.S1 = c.S2 + 1u;
            Irq.Poll(c, m);
        }
        c.S1 = c.S2 + 1u;
        c.V0 = 3u;
        m.WriteU8(c.S4 + 68u, (byte)c.V0);
        c.V0 = 0u;
        c.RA = m.ReadU32(c.SP + 292u);
        c.S4 = m.ReadU32(c.SP + 288u);
        c.S3 = m.ReadU32(c.SP + 284u);
        c.S2 = m.ReadU32(c.SP + 280u);
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP += 296u;
        return;
    }

    /// <summary>
    /// Resumes at the leading-slash test, with V1 already holding the first path byte and V0
    /// holding 47.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80011184(CpuContext c, IMemory m) {
        if (c.V1 != c.V0) {
            c.S3 = c.S4 + 34u;
        } else {
            c.S3 = c.S4 + 34u;
            c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 1u);
            if (c.V0 != 0u) {
                c.S1 = c.S1 + 1u;
            } else {
                c.S1 = c.S1 + 1u;
                c.V0 = c.S4;
                RestoreFileLoaderFrame(c, m);
                return;
            }
        }
        while (true) {
            c.A0 = c.S1;
            c.A1 = 47u;
            c.RA = 2147553712u;
            Dispatcher.Call(c, m, 0x80011B3Cu);
            c.S2 = c.V0;
            if (c.S2 != 0u) {
                c.S0 = c.S2 - c.S1;
            } else {
                c.S0 = c.S2 - c.S1;
                c.A0 = c.S1;
                c.RA = 2147553732u;
                Dispatcher.Call(c, m, 0x8008CFC4u);
                c.S0 = c.V0;
            }
            c.A0 = c.SP + 16u;
            c.A1 = c.S1;
            c.A2 = c.S0;
            c.RA = 2147553752u;
            Dispatcher.Call(c, m, 0x8008CF64u);
            c.A2 = c.SP + 16u;
            c.V0 = c.A2 + c.S0;
            m.WriteU8(c.V0, 0);
            c.A1 = m.ReadWordLeft(c.A1, c.S3 + 5u);
            c.A1 = m.ReadWordRight(c.A1, c.S3 + 2u);
            c.A0 = c.S4;
            c.RA = 2147553780u;
            Dispatcher.Call(c, m, 0x8001124Cu);
            c.S3 = c.V0;
            if (c.S2 == 0u || c.S3 == 0u) {
                c.V0 = c.S3;
                RestoreFileLoaderFrame(c, m);
                return;
            }
            c.V0 = (uint)m.ReadU8(c.S3 + 25u);
            c.V0 = c.V0 & 2u;
            if (c.V0 == 0u) {
                break;
            }
            c.S1 = c.S2 + 1u;
            Irq.Poll(c, m);
        }
        c.S1 = c.S2 + 1u;
        c.V0 = 3u;
        m.WriteU8(c.S4 + 68u, (byte)c.V0);
        c.V0 = 0u;
        c.RA = m.ReadU32(c.SP + 292u);
        c.S4 = m.ReadU32(c.SP + 288u);
        c.S3 = m.ReadU32(c.SP + 284u);
        c.S2 = m.ReadU32(c.SP + 280u);
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP += 296u;
        return;
    }

    /// <summary>
    /// Runs a single component, with A0 and S1 at its start. A record with the directory bit does
    /// not loop here: S1 moves past the slash, and control goes through Dispatcher.Call at
    /// 0x800111A4. The method returns right after that call without restoring the frame itself.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800111A8(CpuContext c, IMemory m) {
        c.A1 = 47u;
        c.RA = 2147553712u;
        Dispatcher.Call(c, m, 0x80011B3Cu);
        c.S2 = c.V0;
        if (c.S2 != 0u) {
            c.S0 = c.S2 - c.S1;
        } else {
            c.S0 = c.S2 - c.S1;
            c.A0 = c.S1;
            c.RA = 2147553732u;
            Dispatcher.Call(c, m, 0x8008CFC4u);
            c.S0 = c.V0;
        }
        c.A0 = c.SP + 16u;
        c.A1 = c.S1;
        c.A2 = c.S0;
        c.RA = 2147553752u;
        Dispatcher.Call(c, m, 0x8008CF64u);
        c.A2 = c.SP + 16u;
        c.V0 = c.A2 + c.S0;
        m.WriteU8(c.V0, 0);
        c.A1 = m.ReadWordLeft(c.A1, c.S3 + 5u);
        c.A1 = m.ReadWordRight(c.A1, c.S3 + 2u);
        c.A0 = c.S4;
        c.RA = 2147553780u;
        Dispatcher.Call(c, m, 0x8001124Cu);
        c.S3 = c.V0;
        if (c.S2 == 0u || c.S3 == 0u) {
            c.V0 = c.S3;
        } else {
            c.V0 = (uint)m.ReadU8(c.S3 + 25u);
            c.V0 = c.V0 & 2u;
            if (c.V0 != 0u) {
                c.S1 = c.S2 + 1u;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x800111A4u);
                return;
            }
            c.S1 = c.S2 + 1u;
            c.V0 = 3u;
            m.WriteU8(c.S4 + 68u, (byte)c.V0);
            c.V0 = 0u;
        }
        c.RA = m.ReadU32(c.SP + 292u);
        c.S4 = m.ReadU32(c.SP + 288u);
        c.S3 = m.ReadU32(c.SP + 284u);
        c.S2 = m.ReadU32(c.SP + 280u);
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP += 296u;
        return;
    }

    /// <summary>
    /// Resumes after the slash search, with its result in V0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800111B0(CpuContext c, IMemory m) {
        c.S2 = c.V0;
        if (c.S2 != 0u) {
            c.S0 = c.S2 - c.S1;
        } else {
            c.S0 = c.S2 - c.S1;
            c.A0 = c.S1;
            c.RA = 2147553732u;
            Dispatcher.Call(c, m, 0x8008CFC4u);
            c.S0 = c.V0;
        }
        c.A0 = c.SP + 16u;
        c.A1 = c.S1;
        c.A2 = c.S0;
        c.RA = 2147553752u;
        Dispatcher.Call(c, m, 0x8008CF64u);
        c.A2 = c.SP + 16u;
        c.V0 = c.A2 + c.S0;
        m.WriteU8(c.V0, 0);
        c.A1 = m.ReadWordLeft(c.A1, c.S3 + 5u);
        c.A1 = m.ReadWordRight(c.A1, c.S3 + 2u);
        c.A0 = c.S4;
        c.RA = 2147553780u;
        Dispatcher.Call(c, m, 0x8001124Cu);
        c.S3 = c.V0;
        if (c.S2 == 0u || c.S3 == 0u) {
            c.V0 = c.S3;
        } else {
            c.V0 = (uint)m.ReadU8(c.S3 + 25u);
            c.V0 = c.V0 & 2u;
            if (c.V0 != 0u) {
                c.S1 = c.S2 + 1u;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x800111A4u);
                return;
            }
            c.S1 = c.S2 + 1u;
            c.V0 = 3u;
            m.WriteU8(c.S4 + 68u, (byte)c.V0);
            c.V0 = 0u;
        }
        c.RA = m.ReadU32(c.SP + 292u);
        c.S4 = m.ReadU32(c.SP + 288u);
        c.S3 = m.ReadU32(c.SP + 284u);
        c.S2 = m.ReadU32(c.SP + 280u);
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP += 296u;
        return;
    }

    /// <summary>
    /// Resumes after the copy, with A2 = SP+16 and S0 the component length, to terminate the buffer
    /// and run the lookup.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800111DC(CpuContext c, IMemory m) {
        c.V0 = c.A2 + c.S0;
        m.WriteU8(c.V0, 0);
        c.A1 = m.ReadWordLeft(c.A1, c.S3 + 5u);
        c.A1 = m.ReadWordRight(c.A1, c.S3 + 2u);
        c.A0 = c.S4;
        c.RA = 2147553780u;
        Dispatcher.Call(c, m, 0x8001124Cu);
        c.S3 = c.V0;
        if (c.S2 == 0u || c.S3 == 0u) {
            c.V0 = c.S3;
        } else {
            c.V0 = (uint)m.ReadU8(c.S3 + 25u);
            c.V0 = c.V0 & 2u;
            if (c.V0 != 0u) {
                c.S1 = c.S2 + 1u;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x800111A4u);
                return;
            }
            c.S1 = c.S2 + 1u;
            c.V0 = 3u;
            m.WriteU8(c.S4 + 68u, (byte)c.V0);
            c.V0 = 0u;
        }
        c.RA = m.ReadU32(c.SP + 292u);
        c.S4 = m.ReadU32(c.SP + 288u);
        c.S3 = m.ReadU32(c.SP + 284u);
        c.S2 = m.ReadU32(c.SP + 280u);
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP += 296u;
        return;
    }

    /// <summary>
    /// Resumes as the lookup returns: A0 is reset to S4, then V0 is taken as the found record.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800111F0(CpuContext c, IMemory m) {
        c.A0 = c.S4;
        c.S3 = c.V0;
        if (c.S2 == 0u || c.S3 == 0u) {
            c.V0 = c.S3;
        } else {
            c.V0 = (uint)m.ReadU8(c.S3 + 25u);
            c.V0 = c.V0 & 2u;
            if (c.V0 != 0u) {
                c.S1 = c.S2 + 1u;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x800111A4u);
                return;
            }
            c.S1 = c.S2 + 1u;
            c.V0 = 3u;
            m.WriteU8(c.S4 + 68u, (byte)c.V0);
            c.V0 = 0u;
        }
        c.RA = m.ReadU32(c.SP + 292u);
        c.S4 = m.ReadU32(c.SP + 288u);
        c.S3 = m.ReadU32(c.SP + 284u);
        c.S2 = m.ReadU32(c.SP + 280u);
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP += 296u;
        return;
    }

    /// <summary>
    /// Only the lookup result in S3 is tested here, followed by the directory-bit check as in the
    /// full routine.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800111FC(CpuContext c, IMemory m) {
        if (c.S3 == 0u) {
            c.V0 = c.S3;
        } else {
            c.V0 = (uint)m.ReadU8(c.S3 + 25u);
            c.V0 = c.V0 & 2u;
            if (c.V0 != 0u) {
                c.S1 = c.S2 + 1u;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x800111A4u);
                return;
            }
            c.S1 = c.S2 + 1u;
            c.V0 = 3u;
            m.WriteU8(c.S4 + 68u, (byte)c.V0);
            c.V0 = 0u;
        }
        c.RA = m.ReadU32(c.SP + 292u);
        c.S4 = m.ReadU32(c.SP + 288u);
        c.S3 = m.ReadU32(c.SP + 284u);
        c.S2 = m.ReadU32(c.SP + 280u);
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP += 296u;
        return;
    }

    /// <summary>
    /// Final part of the epilogue: reloads S2, S1 and S0 and pops the 296-byte frame. RA, S3, S4
    /// and V0 must already be set.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80011238(CpuContext c, IMemory m) {
        c.S2 = m.ReadU32(c.SP + 280u);
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP += 296u;
        return;
    }

    /// <summary>
    /// Takes an object in A0, a value for the sector fetch in A1 and a name in A2, and returns in
    /// V0 a pointer to the matching record or 0. The name is copied to SP+16 by 0x8008CEDC, and
    /// 0x8008D020 is then called on that buffer with the address 0x80011DA0 (2147549184 + 7584).
    /// Records are read with their length at byte 0, name length at byte 32 and name at byte 33,
    /// the ISO 9660 directory record layout.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr0_vol_loader_task3(CpuContext c, IMemory m) {
        c.SP -= 312u;
        m.WriteU32(c.SP + 296u, c.S4);
        c.S4 = c.A0;
        m.WriteU32(c.SP + 304u, c.S6);
        c.S6 = c.A1;
        c.A0 = c.SP + 16u;
        c.A1 = c.A2;
        m.WriteU32(c.SP + 308u, c.RA);
        m.WriteU32(c.SP + 300u, c.S5);
        m.WriteU32(c.SP + 292u, c.S3);
        m.WriteU32(c.SP + 288u, c.S2);
        m.WriteU32(c.SP + 284u, c.S1);
        m.WriteU32(c.SP + 280u, c.S0);
        c.RA = 2147553924u;
        Dispatcher.Call(c, m, 0x8008CEDCu);
        c.A0 = c.SP + 16u;
        c.A1 = 2147549184u;
        c.A1 = c.A1 + 7584u;
        c.RA = 2147553940u;
        Dispatcher.Call(c, m, 0x8008D020u);
        // S1 counts the bytes of a split record still due from the next sector, and S2 counts
        // those already copied to S4+69; both start at 0. S5 holds the failure status 3.
        c.S2 = 0u;
        c.S1 = c.S2;
        c.S5 = 3u;
        m.WriteU8(c.S4 + 68u, 0);
        // A0 = S4 is set before the loop and again before each retry, because the loop top only
        // refreshes A1.
        c.A0 = c.S4;
        while (true) {
            c.A1 = c.S6;
            c.RA = 2147553968u;
            // 0x80010F1C(S4, S6) is expected to return the next 2048-byte sector buffer; a 0
            // result ends the search with V0 = 0.
            Dispatcher.Call(c, m, 0x80010F1Cu);
            if (c.V0 == 0u) {
                c.S0 = c.V0 + c.S1;
                c.V0 = 0u;
                break;
            }
            // S0 skips the S1 tail bytes that finish a split record, and S3 marks the end of the
            // buffer.
            c.S0 = c.V0 + c.S1;
            c.S3 = c.V0 + 2048u;
            // Completes a split record: appends S1 bytes to S4+69 after the S2 bytes already
            // there. It then compares the name at S4+102, whose length is at S4+101 (offsets 33
            // and 32 of the assembled record), against the wanted name. A 0 from 0x8008D060 means
            // a match, and S4+69 is returned.
            if (c.S1 != 0u) {
                c.A0 = c.V0;
                c.A1 = c.S2 + c.S4;
                c.A1 = c.A1 + 69u;
                c.A2 = c.S1;
                c.RA = 2147554012u;
                Dispatcher.Call(c, m, 0x8008DFC4u);
                c.A0 = c.S4 + 102u;
                c.A2 = (uint)m.ReadU8(c.S4 + 101u);
                c.A1 = c.SP + 16u;
                c.RA = 2147554028u;
                Dispatcher.Call(c, m, 0x8008D060u);
                if (c.V0 == 0u) {
                    c.V0 = c.S4 + 69u;
                    break;
                }
                c.V0 = c.S4 + 69u;
            }
            bool nextSector = false;
            while (true) {
                // A zero length byte ends the whole search, not just this sector: status 3, V0 =
                // 0.
                c.V0 = (uint)m.ReadU8(c.S0);
                if (c.V0 == 0u) {
                    c.S1 = c.S0 + c.V0;
                    Irq.Poll(c, m);
                    m.WriteU8(c.S4 + 68u, (byte)c.S5);
                    c.V0 = 0u;
                    break;
                }
                c.S1 = c.S0 + c.V0;
                // A record that ends past the buffer end is split. Example: with buffer B and a
                // 100-byte record at B+2000, S1 = B+2100 > B+2048. So S2 = 48 bytes are saved to
                // S4+69 and S1 = 52 are expected from the next sector.
                c.V0 = (uint)(c.S3 < c.S1 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.S2 = c.S3 - c.S0;
                    c.S1 = c.S1 - c.S3;
                    c.A0 = c.S0;
                    c.A1 = c.S4 + 69u;
                    c.A2 = c.S2;
                    c.RA = 2147554136u;
                    Dispatcher.Call(c, m, 0x8008DFC4u);
                    c.A0 = c.S4;
                    Irq.Poll(c, m);
                    nextSector = true;
                    break;
                }
                c.S2 = c.S3 - c.S0;
                // The record fits, so its name (length at +32, text at +33) is compared with the
                // wanted name; a match returns the record pointer S0.
                c.A0 = c.S0 + 33u;
                c.A2 = (uint)m.ReadU8(c.S0 + 32u);
                c.A1 = c.SP + 16u;
                c.RA = 2147554100u;
                Dispatcher.Call(c, m, 0x8008D060u);
                if (c.V0 == 0u) {
                    c.V0 = c.S0;
                    break;
                }
                c.V0 = c.S0;
                // On a mismatch the scan moves to the next record, which starts at S1.
                c.S0 = c.S1;
                Irq.Poll(c, m);
            }
            if (!nextSector) {
                break;
            }
        }
        // Shared exit: restores the eight saved registers from SP+280..308 and pops the 312-byte
        // frame; V0 already holds the result.
        c.RA = m.ReadU32(c.SP + 308u);
        c.S6 = m.ReadU32(c.SP + 304u);
        c.S5 = m.ReadU32(c.SP + 300u);
        c.S4 = m.ReadU32(c.SP + 296u);
        c.S3 = m.ReadU32(c.SP + 292u);
        c.S2 = m.ReadU32(c.SP + 288u);
        c.S1 = m.ReadU32(c.SP + 284u);
        c.S0 = m.ReadU32(c.SP + 280u);
        c.SP += 312u;
        return;
    }

}
