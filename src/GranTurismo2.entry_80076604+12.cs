// ============================================================
// GranTurismo2 - slice: entry_80076604, entry_8007660C, entry_8007661C, entry_80076628, entry_80076638, entry_80076644, entry_80076650, entry_8007665C, entry_80076668, entry_80076674, entry_80076680, entry_8007668C, entry_80076698
// ~13 functions.
// ============================================================

using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled {
public static partial class GranTurismo2 {

    /// <summary>
    /// Calls a shared target with S1 = 28, S0 = 8 and the low byte of the caller's A1. If that call
    /// returns all-ones, it calls once more with an added fourth argument. When S5 is nonzero, it
    /// then writes a word through S5. The result comes back in V0, and the method unwinds a 48-byte
    /// frame before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80076604(CpuContext c, IMemory m) {
        // S1 and S0 sit in saved registers because the retry and the follow-up call reuse them as
        // arguments after earlier Dispatcher.Call invocations may have overwritten A0 to A3.
        c.S1 = 28;
        c.S0 = 8;
        c.A0 = c.S1;
        // Only the low 8 bits of A1 are kept, so A1 = 300 passes 44. S3 holds the byte so the
        // retry can pass the same value again.
        c.S3 = c.A1 & 255;
        c.A1 = c.S3;
        c.A2 = c.S0;
        // RA is loaded with the return point the call would leave. Every entry in this group loads
        // these same RA values, so all thirteen continue through one identical call sequence after
        // setting their own S1, S0 and byte.
        c.RA = 2147968708u;
        // The first call takes A0 = S1, A1 = byte and A2 = S0. A3 is not set here, so it carries
        // whatever the caller left in it. The result is kept in S2.
        Dispatcher.Call(c, m, 2147968840u);
        c.S2 = c.V0;
        // 4294967295 is uint.MaxValue, the all-ones word. A result equal to it sends control into
        // the retry branch, and later decides between storing and clearing the slot at S5.
        c.S4 = 4294967295u;
        if (c.S2 != c.S4) {
            c.A0 = 2148073472u;
        } else {
            c.A0 = 2148073472u;
            // A0 becomes the base value minus 944 and is the only argument set for the
            // intermediate call. That call's V0 becomes A3 for the retry.
            c.A0 = c.A0 - 944;
            c.RA = 2147968732u;
            Dispatcher.Call(c, m, 2147879204u);
            c.A0 = c.S1;
            c.A1 = c.S3;
            c.A2 = c.S0;
            c.A3 = c.V0;
            c.RA = 2147968752u;
            // The retry repeats the first call's three arguments plus the new A3, and its result
            // replaces S2. It can still be all-ones, which the S5 handling below checks.
            Dispatcher.Call(c, m, 2147968840u);
            c.S2 = c.V0;
        }
        // Nothing in this method assigns S5 before this test, so the value comes from the caller.
        // Zero means no output slot, and only V0 carries the result.
        if (c.S5 == 0) {
            c.V0 = c.S2;
        } else {
            // V0 is set to S2 before the inner test, so an all-ones result is still returned when
            // the slot is cleared.
            c.V0 = c.S2;
            if (c.S2 != c.S4) {
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.RA = 2147968788u;
                // The follow-up call receives S1 and the successful result S2. Its V0 is used as
                // an address, and the word 4 bytes past it is copied to the caller's slot at S5.
                Dispatcher.Call(c, m, 2147970860u);
                c.V0 = m.ReadU32(c.V0 + 4u);
                m.WriteU32(c.S5, c.V0);
                // V0 is reset to S2 because the follow-up call and the read replaced it. Callers
                // therefore get the same result whether or not they passed a slot.
                c.V0 = c.S2;
            } else {
                c.A0 = c.S1;
                // On failure the slot is written with 0, so a caller that passed S5 never keeps an
                // earlier value there.
                m.WriteU32(c.S5, 0u);
            }
        }
        // Restores RA and S0 through S5 from offsets 16 to 40 and pops 48 bytes. SP must point at
        // a frame holding those saved words on entry, or the caller's registers come back wrong.
        c.RA = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
        return;
    }

    /// <summary>
    /// Runs the same sequence with S1 = 5 and S0 = 14, but the byte is fixed at 1 instead of coming
    /// from the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007660C(CpuContext c, IMemory m) {
        c.S1 = 5;
        // A1 is forced to 1 before the mask, so the mask leaves it at 1 and the caller's A1 never
        // reaches any call.
        c.A1 = 1u;
        // S0 = 14 differs from the 8 that eleven of the thirteen entries here pass as the third
        // argument.
        c.S0 = 14;
        c.A0 = c.S1;
        c.S3 = c.A1 & 255;
        c.A1 = c.S3;
        c.A2 = c.S0;
        c.RA = 2147968708u;
        Dispatcher.Call(c, m, 2147968840u);
        c.S2 = c.V0;
        c.S4 = 4294967295u;
        if (c.S2 != c.S4) {
            c.A0 = 2148073472u;
        } else {
            c.A0 = 2148073472u;
            c.A0 = c.A0 - 944;
            c.RA = 2147968732u;
            // The retry's A3 comes from this intermediate call, exactly as in the other entries.
            Dispatcher.Call(c, m, 2147879204u);
            c.A0 = c.S1;
            c.A1 = c.S3;
            c.A2 = c.S0;
            c.A3 = c.V0;
            c.RA = 2147968752u;
            Dispatcher.Call(c, m, 2147968840u);
            c.S2 = c.V0;
        }
        if (c.S5 == 0) {
            c.V0 = c.S2;
        } else {
            c.V0 = c.S2;
            if (c.S2 != c.S4) {
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.RA = 2147968788u;
                // The word at offset 4 of the address returned here is what lands in the caller's
                // slot.
                Dispatcher.Call(c, m, 2147970860u);
                c.V0 = m.ReadU32(c.V0 + 4u);
                m.WriteU32(c.S5, c.V0);
                c.V0 = c.S2;
            } else {
                c.A0 = c.S1;
                m.WriteU32(c.S5, 0u);
            }
        }
        // Same 48-byte frame layout as every entry in this group, so each one unwinds identically.
        c.RA = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
        return;
    }

    /// <summary>
    /// Same sequence with S1 = 18 and S0 = 8. The byte is derived from the caller's A0 rather than
    /// A1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007661C(CpuContext c, IMemory m) {
        c.S1 = 18;
        // A1 is computed from A0 before the next line replaces A0 with S1. Reversing those two
        // lines would base the byte on 18 instead of the caller's value.
        c.A1 = c.A0 - 34u;
        c.S0 = 8;
        c.A0 = c.S1;
        // The mask wraps inputs below 34: A0 = 40 gives 6, A0 = 0 gives 4294967262 and so byte
        // 222, and A0 = 33 gives 255.
        c.S3 = c.A1 & 255;
        c.A1 = c.S3;
        c.A2 = c.S0;
        c.RA = 2147968708u;
        Dispatcher.Call(c, m, 2147968840u);
        c.S2 = c.V0;
        c.S4 = 4294967295u;
        if (c.S2 != c.S4) {
            c.A0 = 2148073472u;
        } else {
            c.A0 = 2148073472u;
            c.A0 = c.A0 - 944;
            c.RA = 2147968732u;
            Dispatcher.Call(c, m, 2147879204u);
            c.A0 = c.S1;
            c.A1 = c.S3;
            c.A2 = c.S0;
            c.A3 = c.V0;
            c.RA = 2147968752u;
            // The retry result overwrites S2 whether or not it succeeds.
            Dispatcher.Call(c, m, 2147968840u);
            c.S2 = c.V0;
        }
        if (c.S5 == 0) {
            c.V0 = c.S2;
        } else {
            c.V0 = c.S2;
            if (c.S2 != c.S4) {
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.RA = 2147968788u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V0 = m.ReadU32(c.V0 + 4u);
                m.WriteU32(c.S5, c.V0);
                c.V0 = c.S2;
            } else {
                c.A0 = c.S1;
                // The slot is cleared only when both the first call and the retry returned
                // all-ones.
                m.WriteU32(c.S5, 0u);
            }
        }
        c.RA = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
        return;
    }

    /// <summary>
    /// Same sequence with S1 = 4, the caller's A0 minus 17 as the byte, and S0 = 11.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80076628(CpuContext c, IMemory m) {
        c.S1 = 4;
        // A0 = 20 gives byte 3, and A0 = 273 gives 256, which masks to 0. Any two inputs 256 apart
        // therefore produce the same call.
        c.A1 = c.A0 - 17u;
        c.S0 = 11;
        c.A0 = c.S1;
        c.S3 = c.A1 & 255;
        c.A1 = c.S3;
        c.A2 = c.S0;
        c.RA = 2147968708u;
        Dispatcher.Call(c, m, 2147968840u);
        c.S2 = c.V0;
        c.S4 = 4294967295u;
        if (c.S2 != c.S4) {
            c.A0 = 2148073472u;
        } else {
            c.A0 = 2148073472u;
            c.A0 = c.A0 - 944;
            c.RA = 2147968732u;
            Dispatcher.Call(c, m, 2147879204u);
            c.A0 = c.S1;
            c.A1 = c.S3;
            c.A2 = c.S0;
            c.A3 = c.V0;
            c.RA = 2147968752u;
            Dispatcher.Call(c, m, 2147968840u);
            c.S2 = c.V0;
        }
        if (c.S5 == 0) {
            c.V0 = c.S2;
        } else {
            c.V0 = c.S2;
            if (c.S2 != c.S4) {
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.RA = 2147968788u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V0 = m.ReadU32(c.V0 + 4u);
                // The caller's slot receives the word at offset 4 of the follow-up call's returned
                // address.
                m.WriteU32(c.S5, c.V0);
                c.V0 = c.S2;
            } else {
                c.A0 = c.S1;
                m.WriteU32(c.S5, 0u);
            }
        }
        // Registers are restored only after the slot store, so S5 still holds the caller's slot
        // address when the write happens.
        c.RA = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
        return;
    }

    /// <summary>
    /// Same sequence with S1 = 17, S0 = 8 and byte A0 minus 12.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80076638(CpuContext c, IMemory m) {
        c.S1 = 17;
        // A0 = 12 gives byte 0, and A0 = 11 wraps to 255.
        c.A1 = c.A0 - 12u;
        c.S0 = 8;
        c.A0 = c.S1;
        c.S3 = c.A1 & 255;
        c.A1 = c.S3;
        c.A2 = c.S0;
        c.RA = 2147968708u;
        Dispatcher.Call(c, m, 2147968840u);
        c.S2 = c.V0;
        c.S4 = 4294967295u;
        if (c.S2 != c.S4) {
            c.A0 = 2148073472u;
        } else {
            c.A0 = 2148073472u;
            c.A0 = c.A0 - 944;
            c.RA = 2147968732u;
            Dispatcher.Call(c, m, 2147879204u);
            c.A0 = c.S1;
            c.A1 = c.S3;
            c.A2 = c.S0;
            c.A3 = c.V0;
            c.RA = 2147968752u;
            // The retry reuses S3, which still holds the byte computed at entry, because saved
            // registers keep it across the two preceding calls.
            Dispatcher.Call(c, m, 2147968840u);
            c.S2 = c.V0;
        }
        if (c.S5 == 0) {
            c.V0 = c.S2;
        } else {
            c.V0 = c.S2;
            if (c.S2 != c.S4) {
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.RA = 2147968788u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V0 = m.ReadU32(c.V0 + 4u);
                m.WriteU32(c.S5, c.V0);
                c.V0 = c.S2;
            } else {
                c.A0 = c.S1;
                m.WriteU32(c.S5, 0u);
            }
        }
        c.RA = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
        return;
    }

    /// <summary>
    /// Same sequence with S1 = 11, S0 = 8 and byte A0 minus 28.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80076644(CpuContext c, IMemory m) {
        c.S1 = 11;
        // A0 = 30 gives 2, and A0 = 27 wraps to 255.
        c.A1 = c.A0 - 28u;
        c.S0 = 8;
        c.A0 = c.S1;
        c.S3 = c.A1 & 255;
        c.A1 = c.S3;
        c.A2 = c.S0;
        c.RA = 2147968708u;
        Dispatcher.Call(c, m, 2147968840u);
        c.S2 = c.V0;
        c.S4 = 4294967295u;
        if (c.S2 != c.S4) {
            c.A0 = 2148073472u;
        } else {
            c.A0 = 2148073472u;
            c.A0 = c.A0 - 944;
            c.RA = 2147968732u;
            Dispatcher.Call(c, m, 2147879204u);
            c.A0 = c.S1;
            c.A1 = c.S3;
            c.A2 = c.S0;
            c.A3 = c.V0;
            c.RA = 2147968752u;
            Dispatcher.Call(c, m, 2147968840u);
            c.S2 = c.V0;
        }
        if (c.S5 == 0) {
            c.V0 = c.S2;
        } else {
            c.V0 = c.S2;
            if (c.S2 != c.S4) {
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.RA = 2147968788u;
                // The follow-up call runs only when S5 is nonzero and the result is not all-ones,
                // so callers without a slot skip it entirely.
                Dispatcher.Call(c, m, 2147970860u);
                c.V0 = m.ReadU32(c.V0 + 4u);
                m.WriteU32(c.S5, c.V0);
                c.V0 = c.S2;
            } else {
                c.A0 = c.S1;
                m.WriteU32(c.S5, 0u);
            }
        }
        c.RA = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
        return;
    }

    /// <summary>
    /// Same sequence with S1 = 12, S0 = 8 and byte A0 minus 45.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80076650(CpuContext c, IMemory m) {
        c.S1 = 12;
        // A0 = 300 gives 255, and A0 = 45 gives 0.
        c.A1 = c.A0 - 45u;
        c.S0 = 8;
        c.A0 = c.S1;
        c.S3 = c.A1 & 255;
        c.A1 = c.S3;
        c.A2 = c.S0;
        c.RA = 2147968708u;
        Dispatcher.Call(c, m, 2147968840u);
        c.S2 = c.V0;
        c.S4 = 4294967295u;
        if (c.S2 != c.S4) {
            c.A0 = 2148073472u;
        } else {
            c.A0 = 2148073472u;
            c.A0 = c.A0 - 944;
            c.RA = 2147968732u;
            Dispatcher.Call(c, m, 2147879204u);
            c.A0 = c.S1;
            c.A1 = c.S3;
            c.A2 = c.S0;
            c.A3 = c.V0;
            c.RA = 2147968752u;
            Dispatcher.Call(c, m, 2147968840u);
            c.S2 = c.V0;
        }
        if (c.S5 == 0) {
            c.V0 = c.S2;
        } else {
            c.V0 = c.S2;
            if (c.S2 != c.S4) {
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.RA = 2147968788u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V0 = m.ReadU32(c.V0 + 4u);
                m.WriteU32(c.S5, c.V0);
                c.V0 = c.S2;
            } else {
                c.A0 = c.S1;
                // Writing 0 here leaves V0 at all-ones, so the caller sees the failure through
                // both V0 and the cleared slot.
                m.WriteU32(c.S5, 0u);
            }
        }
        c.RA = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
        return;
    }

    /// <summary>
    /// Same sequence with S1 = 9, S0 = 8 and byte A0 minus 6.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007665C(CpuContext c, IMemory m) {
        c.S1 = 9;
        // A0 = 6 gives 0, and A0 = 5 wraps to 255.
        c.A1 = c.A0 - 6u;
        c.S0 = 8;
        c.A0 = c.S1;
        c.S3 = c.A1 & 255;
        c.A1 = c.S3;
        c.A2 = c.S0;
        c.RA = 2147968708u;
        Dispatcher.Call(c, m, 2147968840u);
        c.S2 = c.V0;
        c.S4 = 4294967295u;
        if (c.S2 != c.S4) {
            c.A0 = 2148073472u;
        } else {
            c.A0 = 2148073472u;
            c.A0 = c.A0 - 944;
            c.RA = 2147968732u;
            Dispatcher.Call(c, m, 2147879204u);
            c.A0 = c.S1;
            c.A1 = c.S3;
            c.A2 = c.S0;
            c.A3 = c.V0;
            c.RA = 2147968752u;
            Dispatcher.Call(c, m, 2147968840u);
            c.S2 = c.V0;
        }
        if (c.S5 == 0) {
            c.V0 = c.S2;
        } else {
            c.V0 = c.S2;
            if (c.S2 != c.S4) {
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.RA = 2147968788u;
                Dispatcher.Call(c, m, 2147970860u);
                // This reads a full 32-bit word, so the returned address plus 4 must be readable
                // through IMemory.
                c.V0 = m.ReadU32(c.V0 + 4u);
                m.WriteU32(c.S5, c.V0);
                c.V0 = c.S2;
            } else {
                c.A0 = c.S1;
                m.WriteU32(c.S5, 0u);
            }
        }
        c.RA = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
        return;
    }

    /// <summary>
    /// Same sequence with S1 = 20, S0 = 8 and byte A0 minus 25.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80076668(CpuContext c, IMemory m) {
        c.S1 = 20;
        // A0 = 100 gives 75, and A0 = 24 wraps to 255.
        c.A1 = c.A0 - 25u;
        c.S0 = 8;
        c.A0 = c.S1;
        c.S3 = c.A1 & 255;
        c.A1 = c.S3;
        c.A2 = c.S0;
        c.RA = 2147968708u;
        Dispatcher.Call(c, m, 2147968840u);
        c.S2 = c.V0;
        c.S4 = 4294967295u;
        if (c.S2 != c.S4) {
            c.A0 = 2148073472u;
        } else {
            c.A0 = 2148073472u;
            c.A0 = c.A0 - 944;
            c.RA = 2147968732u;
            Dispatcher.Call(c, m, 2147879204u);
            c.A0 = c.S1;
            c.A1 = c.S3;
            c.A2 = c.S0;
            c.A3 = c.V0;
            c.RA = 2147968752u;
            Dispatcher.Call(c, m, 2147968840u);
            c.S2 = c.V0;
        }
        if (c.S5 == 0) {
            c.V0 = c.S2;
        } else {
            c.V0 = c.S2;
            if (c.S2 != c.S4) {
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.RA = 2147968788u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V0 = m.ReadU32(c.V0 + 4u);
                m.WriteU32(c.S5, c.V0);
                // V0 returns to the result value, not to the word just stored.
                c.V0 = c.S2;
            } else {
                c.A0 = c.S1;
                m.WriteU32(c.S5, 0u);
            }
        }
        c.RA = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
        return;
    }

    /// <summary>
    /// Same sequence with S1 = 15, S0 = 8 and byte A0 minus 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80076674(CpuContext c, IMemory m) {
        c.S1 = 15;
        // A0 = 2 gives 0, A0 = 1 wraps to 255, and A0 = 257 gives 255 as well.
        c.A1 = c.A0 - 2u;
        c.S0 = 8;
        c.A0 = c.S1;
        c.S3 = c.A1 & 255;
        c.A1 = c.S3;
        c.A2 = c.S0;
        c.RA = 2147968708u;
        Dispatcher.Call(c, m, 2147968840u);
        c.S2 = c.V0;
        c.S4 = 4294967295u;
        if (c.S2 != c.S4) {
            c.A0 = 2148073472u;
        } else {
            c.A0 = 2148073472u;
            c.A0 = c.A0 - 944;
            c.RA = 2147968732u;
            Dispatcher.Call(c, m, 2147879204u);
            c.A0 = c.S1;
            c.A1 = c.S3;
            c.A2 = c.S0;
            c.A3 = c.V0;
            c.RA = 2147968752u;
            Dispatcher.Call(c, m, 2147968840u);
            c.S2 = c.V0;
        }
        if (c.S5 == 0) {
            c.V0 = c.S2;
        } else {
            c.V0 = c.S2;
            if (c.S2 != c.S4) {
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.RA = 2147968788u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V0 = m.ReadU32(c.V0 + 4u);
                m.WriteU32(c.S5, c.V0);
                c.V0 = c.S2;
            } else {
                c.A0 = c.S1;
                m.WriteU32(c.S5, 0u);
            }
        }
        // S5 is restored last among the registers used here, after its value served as the slot
        // address.
        c.RA = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
        return;
    }

    /// <summary>
    /// Same sequence with S1 = 19, S0 = 8 and byte A0 minus 15.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80076680(CpuContext c, IMemory m) {
        c.S1 = 19;
        // A0 = 15 gives 0, and A0 = 271 gives 256, which masks to 0 as well.
        c.A1 = c.A0 - 15u;
        c.S0 = 8;
        c.A0 = c.S1;
        c.S3 = c.A1 & 255;
        c.A1 = c.S3;
        c.A2 = c.S0;
        c.RA = 2147968708u;
        Dispatcher.Call(c, m, 2147968840u);
        c.S2 = c.V0;
        c.S4 = 4294967295u;
        if (c.S2 != c.S4) {
            c.A0 = 2148073472u;
        } else {
            c.A0 = 2148073472u;
            c.A0 = c.A0 - 944;
            c.RA = 2147968732u;
            Dispatcher.Call(c, m, 2147879204u);
            c.A0 = c.S1;
            c.A1 = c.S3;
            c.A2 = c.S0;
            c.A3 = c.V0;
            c.RA = 2147968752u;
            Dispatcher.Call(c, m, 2147968840u);
            c.S2 = c.V0;
        }
        if (c.S5 == 0) {
            c.V0 = c.S2;
        } else {
            c.V0 = c.S2;
            if (c.S2 != c.S4) {
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.RA = 2147968788u;
                // The follow-up call's second argument is the final result, taken from the retry
                // when the first call failed.
                Dispatcher.Call(c, m, 2147970860u);
                c.V0 = m.ReadU32(c.V0 + 4u);
                m.WriteU32(c.S5, c.V0);
                c.V0 = c.S2;
            } else {
                c.A0 = c.S1;
                m.WriteU32(c.S5, 0u);
            }
        }
        c.RA = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
        return;
    }

    /// <summary>
    /// Same sequence with S1 = 21, S0 = 8 and byte A0 minus 20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007668C(CpuContext c, IMemory m) {
        c.S1 = 21;
        // A0 = 20 gives 0, A0 = 21 gives 1, and A0 = 19 wraps to 255.
        c.A1 = c.A0 - 20u;
        c.S0 = 8;
        c.A0 = c.S1;
        c.S3 = c.A1 & 255;
        c.A1 = c.S3;
        c.A2 = c.S0;
        c.RA = 2147968708u;
        Dispatcher.Call(c, m, 2147968840u);
        c.S2 = c.V0;
        c.S4 = 4294967295u;
        if (c.S2 != c.S4) {
            c.A0 = 2148073472u;
        } else {
            c.A0 = 2148073472u;
            c.A0 = c.A0 - 944;
            c.RA = 2147968732u;
            Dispatcher.Call(c, m, 2147879204u);
            c.A0 = c.S1;
            c.A1 = c.S3;
            c.A2 = c.S0;
            c.A3 = c.V0;
            c.RA = 2147968752u;
            Dispatcher.Call(c, m, 2147968840u);
            c.S2 = c.V0;
        }
        if (c.S5 == 0) {
            c.V0 = c.S2;
        } else {
            c.V0 = c.S2;
            if (c.S2 != c.S4) {
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.RA = 2147968788u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V0 = m.ReadU32(c.V0 + 4u);
                m.WriteU32(c.S5, c.V0);
                c.V0 = c.S2;
            } else {
                c.A0 = c.S1;
                // The slot is cleared only when S5 is nonzero, because this branch sits inside the
                // S5 test.
                m.WriteU32(c.S5, 0u);
            }
        }
        c.RA = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
        return;
    }

    /// <summary>
    /// Same sequence with S1 = 22, S0 = 8 and byte A0 minus 38.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80076698(CpuContext c, IMemory m) {
        c.S1 = 22;
        // A0 = 40 gives 2, and A0 = 37 wraps to 255.
        c.A1 = c.A0 - 38u;
        c.S0 = 8;
        c.A0 = c.S1;
        c.S3 = c.A1 & 255;
        c.A1 = c.S3;
        c.A2 = c.S0;
        c.RA = 2147968708u;
        Dispatcher.Call(c, m, 2147968840u);
        c.S2 = c.V0;
        c.S4 = 4294967295u;
        if (c.S2 != c.S4) {
            c.A0 = 2148073472u;
        } else {
            c.A0 = 2148073472u;
            c.A0 = c.A0 - 944;
            c.RA = 2147968732u;
            Dispatcher.Call(c, m, 2147879204u);
            c.A0 = c.S1;
            c.A1 = c.S3;
            c.A2 = c.S0;
            c.A3 = c.V0;
            c.RA = 2147968752u;
            // As in every entry, the retry can still return all-ones, and that value is passed
            // straight back to the caller.
            Dispatcher.Call(c, m, 2147968840u);
            c.S2 = c.V0;
        }
        if (c.S5 == 0) {
            c.V0 = c.S2;
        } else {
            c.V0 = c.S2;
            if (c.S2 != c.S4) {
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.RA = 2147968788u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V0 = m.ReadU32(c.V0 + 4u);
                m.WriteU32(c.S5, c.V0);
                c.V0 = c.S2;
            } else {
                c.A0 = c.S1;
                m.WriteU32(c.S5, 0u);
            }
        }
        // The 48 bytes popped here must match the frame the caller's entry path reserved, since RA
        // and the saved registers come from fixed offsets within it.
        c.RA = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
        return;
    }
}
}
