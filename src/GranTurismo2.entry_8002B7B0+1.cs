/*
 * Two register-level routines that work on a CpuContext and IMemory inside a 200-byte stack frame
 * that they never allocate but pop at the end, restoring RA, FP and S0-S7 from SP+160..196. Both
 * read a signed 16-bit value through the pointer stored at SP+200 and test it against fixed
 * thresholds to decide which Dispatcher.Call targets to run, passing along the word at SP+204 and
 * the scratch block at SP+32. entry_8002B7B0 first runs a loop of calls to 0x8002ACE0, then the
 * same tail logic that entry_8002B8A4 runs on its own with different constants. The tail picks one
 * of two layouts from a byte at 0x801D0000+22620+10 and writes four 16-bit fields into each buffer
 * returned by 0x8007D024.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Expects S4 to hold a pass count and S3, S7 and the signed-byte table at SP+128 to be set
    /// already; the value read through SP+200 is tested against a threshold that starts at 190 and
    /// rises by 16 on each pass.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8002B7B0(CpuContext c, IMemory m) {
        // S1 counts passes and indexes the byte table; because it starts at 0, a zero S4 skips the
        // loop entirely.
        c.S1 = 0u;
        // Set when the loop ends because the value fell below the threshold; V0 then still holds
        // that value and does not need to be read again.
        bool stoppedEarly = false;
        if (c.S4 != 0u)
        {
            c.S5 = c.SP + 32u;
            c.S6 = c.SP + 128u;
            c.FP = 1u;
            c.S0 = 190u;
            // Worked example: a value of 220 with S4 = 3 makes calls with A1 = 30 and then 14
            // (thresholds 190 and 206); the third pass sees 220 - 222 = -2 and stops early, so
            // only two calls are made.
            while (true)
            {
                // The pointer is re-read on every pass because the called routine may change T1.
                c.T1 = m.ReadU32(c.SP + 200u);
                c.V0 = (uint)(short)m.ReadU16(c.T1 + 0u);
                c.S2 = (uint)(c.V0 - c.S0);
                // The subtraction is unsigned, so a value below the threshold wraps around and
                // shows as negative only after the int cast.
                if ((int)c.S2 < 0) {
                    c.A1 = c.S2;
                    stoppedEarly = true;
                    break;
                }
                c.A1 = c.S2;
                c.A2 = c.S1;
                c.S0 = c.S0 + 16u;
                c.V0 = (uint)(c.S6 + c.S1);
                c.A0 = m.ReadU32(c.SP + 204u);
                // A3 is the sign-extended byte at SP+128+S1, read before S1 is incremented, so
                // pass n uses entry n.
                c.A3 = (uint)(sbyte)m.ReadU8(c.V0 + 0u);
                c.S1 = c.S1 + 1u;
                // SP+16..28 are the outgoing stack argument slots: the fifth to eighth arguments
                // are S3, S7, the SP+32 block address and the constant 1.
                m.WriteU32(c.SP + 16u, c.S3);
                m.WriteU32(c.SP + 20u, c.S7);
                m.WriteU32(c.SP + 24u, c.S5);
                m.WriteU32(c.SP + 28u, c.FP);
                c.RA = 0x8002B810u;
                Dispatcher.Call(c, m, 0x8002ACE0u);
                // The compare is signed, so a negative S4 ends the loop after its first pass.
                c.V0 = (uint)(((int)(c.S1) < (int)(c.S4)) ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                // Interrupts are polled once after each pass that continues, and never after the
                // last call or an early stop.
                Irq.Poll(c, m);
            }
        }
        // When the loop ran to its count or never ran, V0 is not a fresh copy of the value (the
        // call may have overwritten it), so the value is read again.
        if (!stoppedEarly)
        {
            c.T1 = m.ReadU32(c.SP + 200u);
            c.V0 = (uint)(short)m.ReadU16(c.T1 + 0u);
        }
        // Threshold 238: at 238 or above the block below makes three calls; below it, no calls are
        // made before the layout step.
        c.S2 = c.V0 - 238u;
        if ((int)c.S2 < 0) {
            c.V0 = 0x801C0000u;
        }
        else
        {
            c.V0 = 0x801C0000u;
            // S1 becomes the A1 argument of the 0x8006ADB4 call; a nonzero byte at SP+128 moves it
            // 23 bytes further.
            c.S1 = c.V0 + 30740u;
            c.V0 = 1310720u;
            c.V1 = (uint)(sbyte)m.ReadU8(c.SP + 128u);
            c.V0 = c.V0 | 16512u;
            // Both branches store the same word at SP+148; only the S1 offset differs.
            if (c.V1 == 0)
            {
                m.WriteU32(c.SP + 148u, c.V0);
            }
            else
            {
                m.WriteU32(c.SP + 148u, c.V0);
                c.S1 = c.S1 + 23u;
            }
            // Clamp: differences of 9 or more become 8, so a value of 242 gives 4 and a value of
            // 260 gives 8.
            c.V0 = (uint)(((int)(c.S2) < 9) ? 1 : 0);
            if (c.V0 == 0)
            {
                c.S2 = 8u;
            }
            // A1 passes the address of the word just stored at SP+148, so that store must come
            // before this call.
            c.A0 = (uint)(0x80030000u - 2556u);
            c.A1 = c.SP + 148u;
            c.A2 = c.S2;
            c.A3 = 8u;
            c.RA = 0x8002B878u;
            Dispatcher.Call(c, m, 0x8006B548u);
            c.S0 = c.SP + 32u;
            c.A0 = c.S0;
            c.A1 = 0x80090000u;
            c.A1 = c.A1 + 12604u;
            // The result of 0x8006B548 is kept at offset 20 of the SP+32 block before that block
            // is handed to the next two calls.
            m.WriteU32(c.S0 + 20u, c.V0);
            c.RA = 0x8002B890u;
            Dispatcher.Call(c, m, 0x8007DA80u);
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.A2 = 160u;
            c.A3 = 180u;
            // The fifth argument slot is set to 0 for the 0x8006ADB4 call.
            m.WriteU32(c.SP + 16u, 0u);
            c.RA = 0x8002B930u;
            Dispatcher.Call(c, m, 0x8006ADB4u);
        }
        // Picks the layout from the unsigned byte at 0x801D0000+22620+10: fullScreen is true for 1
        // and for 6 through 11, and false for 0, for 2 through 5 and for 12 or more.
        c.T1 = 0x801D0000u;
        c.T1 = c.T1 + 22620u;
        c.A1 = (uint)m.ReadU8(c.T1 + 10u);
        c.V0 = 1u;
        bool fullScreen;
        if (c.A1 == c.V0)
        {
            fullScreen = true;
        }
        else if (c.A1 == 0)
        {
            c.V0 = (uint)(((int)(c.A1) < 12) ? 1 : 0);
            fullScreen = false;
        }
        else
        {
            c.V0 = (uint)(((int)(c.A1) < 12) ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = (uint)(((int)(c.A1) < 6) ? 1 : 0);
                fullScreen = false;
            }
            else
            {
                c.V0 = (uint)(((int)(c.A1) < 6) ? 1 : 0);
                // Reached only for values 2 through 11; of these, 6 through 11 set the flag.
                fullScreen = c.V0 == 0;
            }
        }
        if (fullScreen)
        {
            c.T1 = m.ReadU32(c.SP + 200u);
            c.V0 = (uint)(short)m.ReadU16(c.T1 + 0u);
            // The distance above 158 sets a level; a value of 158 or less skips both calls in this
            // branch.
            c.S2 = c.V0 - 158u;
            if ((int)c.S2 <= 0) {
                c.V0 = (uint)(((int)(c.S2) < 17) ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)(((int)(c.S2) < 17) ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.S2 = 16u;
                }
                // Packs 6 * S2 into each of the three low bytes and 0x02 into the top byte, so S2
                // = 10 gives 60 per byte, 0x023C3C3C. The clamp to 16 keeps 6 * S2 at 96 at most,
                // so no byte carries into the next.
                c.V0 = (uint)(c.S2 << 1);
                c.V0 = (uint)(c.V0 + c.S2);
                c.V1 = (uint)(c.V0 << 1);
                c.A1 = (uint)(c.V0 << 9);
                c.A1 = (uint)(c.V1 | c.A1);
                c.V0 = (uint)(c.V0 << 17);
                c.A1 = (uint)(c.A1 | c.V0);
                c.V0 = 33554432u;
                c.A0 = m.ReadU32(c.SP + 204u);
                c.A1 = (uint)(c.A1 | c.V0);
                c.RA = 0x8002BB7Cu;
                // The returned address, copied to V1, receives four 16-bit fields at offsets 0, 2,
                // 4 and 6: 0, 0, 320 and 240.
                Dispatcher.Call(c, m, 0x8007D024u);
                c.V1 = c.V0;
                c.A1 = 64u;
                c.A0 = m.ReadU32(c.SP + 204u);
                c.V0 = 320u;
                m.WriteU16(c.V1 + 4u, (ushort)(c.V0));
                c.V0 = 240u;
                m.WriteU16(c.V1 + 0u, (ushort)(0));
                m.WriteU16(c.V1 + 2u, (ushort)(0));
                m.WriteU16(c.V1 + 6u, (ushort)(c.V0));
                // A0 and A1 were loaded before the stores, which touch only memory, so this call
                // still gets the SP+204 word and 64.
                c.RA = 0x8002BBA4u;
                Dispatcher.Call(c, m, 0x8007DA44u);
            }
        }
        else
        {
            c.T1 = m.ReadU32(c.SP + 200u);
            c.V0 = (uint)(short)m.ReadU16(c.T1 + 0u);
            // Same level as in the other branch, but packed here as 4 * S2 per byte.
            c.S2 = c.V0 - 158u;
            if ((int)c.S2 <= 0) {
                c.V0 = (uint)(((int)(c.S2) < 17) ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)(((int)(c.S2) < 17) ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.S2 = 16u;
                }
                // S2 = 10 gives 40 in each low byte, 0x02282828; the clamp keeps each byte at 64
                // or less.
                c.V1 = (uint)(c.S2 << 2);
                c.A1 = (uint)(c.S2 << 10);
                c.A1 = (uint)(c.V1 | c.A1);
                c.V0 = (uint)(c.S2 << 18);
                c.A1 = (uint)(c.A1 | c.V0);
                c.V0 = 33554432u;
                c.A0 = m.ReadU32(c.SP + 204u);
                c.A1 = (uint)(c.A1 | c.V0);
                c.RA = 0x8002BBF8u;
                Dispatcher.Call(c, m, 0x8007D024u);
                c.V1 = c.V0;
                c.A1 = 64u;
                c.A0 = m.ReadU32(c.SP + 204u);
                c.V0 = 50u;
                // The fields at offsets 0, 2, 4 and 6 become 0, 50, 320 and 190.
                m.WriteU16(c.V1 + 2u, (ushort)(c.V0));
                c.V0 = 320u;
                m.WriteU16(c.V1 + 4u, (ushort)(c.V0));
                c.V0 = 190u;
                m.WriteU16(c.V1 + 0u, (ushort)(0));
                m.WriteU16(c.V1 + 6u, (ushort)(c.V0));
                c.RA = 0x8002BC24u;
                Dispatcher.Call(c, m, 0x8007DA44u);
                // T1 is reloaded after the call. When the level was 158 or less, T1 still holds
                // the pointer read above, so the next read works on both paths.
                c.T1 = m.ReadU32(c.SP + 200u);
            }
            c.V0 = (uint)(short)m.ReadU16(c.T1 + 0u);
            // A second, independent test: a value of 150 or more adds another field block, a call
            // on the SP+32 block and a closing block.
            c.V0 = (uint)(((int)(c.V0) < 150) ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A0 = m.ReadU32(c.SP + 204u);
                c.A1 = 128u;
                c.RA = 0x8002BC4Cu;
                Dispatcher.Call(c, m, 0x8007D024u);
                c.V1 = c.V0;
                c.A0 = c.SP + 32u;
                c.A1 = 0x80090000u;
                c.A1 = c.A1 + 12604u;
                // S1 = 48 and S0 = 320 are reused for the last block after three more calls, which
                // relies on the S registers surviving those calls.
                c.S1 = 48u;
                c.S0 = 320u;
                c.V0 = 2u;
                m.WriteU16(c.V1 + 0u, (ushort)(0));
                m.WriteU16(c.V1 + 2u, (ushort)(c.S1));
                m.WriteU16(c.V1 + 4u, (ushort)(c.S0));
                m.WriteU16(c.V1 + 6u, (ushort)(c.V0));
                c.RA = 0x8002BC7Cu;
                Dispatcher.Call(c, m, 0x8007DA80u);
                c.V0 = 655360u;
                c.V0 = c.V0 | 14191u;
                c.A0 = c.SP + 32u;
                c.A2 = 160u;
                c.A1 = m.ReadU32(c.SP + 156u);
                c.A3 = 46u;
                // The word at offset 20 of the SP+32 block is replaced before the 0x8006ADB4 call,
                // which takes the word at SP+156 as A1.
                m.WriteU32(c.A0 + 20u, c.V0);
                m.WriteU32(c.SP + 16u, 0u);
                c.RA = 0x8002BCA0u;
                Dispatcher.Call(c, m, 0x8006ADB4u);
                c.A0 = m.ReadU32(c.SP + 204u);
                c.A1 = 0u;
                c.RA = 0x8002BCACu;
                // Called with A1 = 0; the fields written to its result are 0, 0, 320 and 48.
                Dispatcher.Call(c, m, 0x8007D024u);
                c.V1 = c.V0;
                m.WriteU16(c.V1 + 0u, (ushort)(0));
                m.WriteU16(c.V1 + 2u, (ushort)(0));
                m.WriteU16(c.V1 + 4u, (ushort)(c.S0));
                m.WriteU16(c.V1 + 6u, (ushort)(c.S1));
            }
        }
        // Restores the saved registers from the frame and pops its 200 bytes; every path through
        // the method ends here.
        c.RA = m.ReadU32(c.SP + 196u);
        c.FP = m.ReadU32(c.SP + 192u);
        c.S7 = m.ReadU32(c.SP + 188u);
        c.S6 = m.ReadU32(c.SP + 184u);
        c.S5 = m.ReadU32(c.SP + 180u);
        c.S4 = m.ReadU32(c.SP + 176u);
        c.S3 = m.ReadU32(c.SP + 172u);
        c.S2 = m.ReadU32(c.SP + 168u);
        c.S1 = m.ReadU32(c.SP + 164u);
        c.S0 = m.ReadU32(c.SP + 160u);
        c.SP = c.SP + 200u;
        return;

    }

    /// <summary>
    /// Runs the same tail as entry_8002B7B0 without its loop. It uses threshold 190 instead of 238,
    /// the address 0x801D0000-31574 (plus 18 when the byte at SP+128 is nonzero), the word at
    /// SP+152, and A3 = 140 for 0x8006ADB4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8002B8A4(CpuContext c, IMemory m) {
        c.T1 = m.ReadU32(c.SP + 200u);
        c.V0 = (uint)(short)m.ReadU16(c.T1 + 0u);
        // Example: a value of 195 gives S2 = 5; a value of 210 gives 20, which is clamped to 8
        // below.
        c.S2 = c.V0 - 190u;
        if ((int)c.S2 < 0) {
            c.V0 = 1310720u;
        }
        else
        {
            c.V0 = 1310720u;
            c.V0 = c.V0 | 16512u;
            c.V1 = 0x801D0000u;
            c.A0 = (uint)(sbyte)m.ReadU8(c.SP + 128u);
            c.S1 = c.V1 - 31574u;
            if (c.A0 == 0)
            {
                m.WriteU32(c.SP + 152u, c.V0);
            }
            else
            {
                m.WriteU32(c.SP + 152u, c.V0);
                c.S1 = c.S1 + 18u;
            }
            // Differences of 9 or more are clamped to 8, the same as in entry_8002B7B0.
            c.V0 = (uint)(((int)(c.S2) < 9) ? 1 : 0);
            if (c.V0 == 0)
            {
                c.S2 = 8u;
            }
            c.A0 = (uint)(0x80030000u - 2556u);
            // Passes the SP+152 word by address, so it has to be written first.
            c.A1 = c.SP + 152u;
            c.A2 = c.S2;
            c.A3 = 8u;
            c.RA = 0x8002B900u;
            Dispatcher.Call(c, m, 0x8006B548u);
            c.S0 = c.SP + 32u;
            c.A0 = c.S0;
            c.A1 = 0x80090000u;
            c.A1 = c.A1 + 12604u;
            m.WriteU32(c.S0 + 20u, c.V0);
            c.RA = 0x8002B918u;
            Dispatcher.Call(c, m, 0x8007DA80u);
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.A2 = 160u;
            c.A3 = 140u;
            m.WriteU32(c.SP + 16u, 0u);
            c.RA = 0x8002B930u;
            Dispatcher.Call(c, m, 0x8006ADB4u);
        }
        // The layout choice and both branches below match entry_8002B7B0, including the byte tests
        // and the packed per-byte values.
        c.T1 = 0x801D0000u;
        c.T1 = c.T1 + 22620u;
        c.A1 = (uint)m.ReadU8(c.T1 + 10u);
        c.V0 = 1u;
        bool fullScreen;
        if (c.A1 == c.V0)
        {
            fullScreen = true;
        }
        else if (c.A1 == 0)
        {
            c.V0 = (uint)(((int)(c.A1) < 12) ? 1 : 0);
            fullScreen = false;
        }
        else
        {
            c.V0 = (uint)(((int)(c.A1) < 12) ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = (uint)(((int)(c.A1) < 6) ? 1 : 0);
                fullScreen = false;
            }
            else
            {
                c.V0 = (uint)(((int)(c.A1) < 6) ? 1 : 0);
                fullScreen = c.V0 == 0;
            }
        }
        if (fullScreen)
        {
            c.T1 = m.ReadU32(c.SP + 200u);
            c.V0 = (uint)(short)m.ReadU16(c.T1 + 0u);
            c.S2 = c.V0 - 158u;
            if ((int)c.S2 <= 0) {
                c.V0 = (uint)(((int)(c.S2) < 17) ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)(((int)(c.S2) < 17) ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.S2 = 16u;
                }
                // Same packing as before: 6 * S2 in each low byte and 0x02 on top, so S2 = 16
                // gives 96 per byte.
                c.V0 = (uint)(c.S2 << 1);
                c.V0 = (uint)(c.V0 + c.S2);
                c.V1 = (uint)(c.V0 << 1);
                c.A1 = (uint)(c.V0 << 9);
                c.A1 = (uint)(c.V1 | c.A1);
                c.V0 = (uint)(c.V0 << 17);
                c.A1 = (uint)(c.A1 | c.V0);
                c.V0 = 33554432u;
                c.A0 = m.ReadU32(c.SP + 204u);
                c.A1 = (uint)(c.A1 | c.V0);
                c.RA = 0x8002BB7Cu;
                Dispatcher.Call(c, m, 0x8007D024u);
                c.V1 = c.V0;
                c.A1 = 64u;
                c.A0 = m.ReadU32(c.SP + 204u);
                c.V0 = 320u;
                m.WriteU16(c.V1 + 4u, (ushort)(c.V0));
                c.V0 = 240u;
                m.WriteU16(c.V1 + 0u, (ushort)(0));
                m.WriteU16(c.V1 + 2u, (ushort)(0));
                m.WriteU16(c.V1 + 6u, (ushort)(c.V0));
                c.RA = 0x8002BBA4u;
                Dispatcher.Call(c, m, 0x8007DA44u);
            }
        }
        else
        {
            c.T1 = m.ReadU32(c.SP + 200u);
            c.V0 = (uint)(short)m.ReadU16(c.T1 + 0u);
            c.S2 = c.V0 - 158u;
            if ((int)c.S2 <= 0) {
                c.V0 = (uint)(((int)(c.S2) < 17) ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)(((int)(c.S2) < 17) ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.S2 = 16u;
                }
                // 4 * S2 per byte here, so S2 = 5 gives 20 in each low byte.
                c.V1 = (uint)(c.S2 << 2);
                c.A1 = (uint)(c.S2 << 10);
                c.A1 = (uint)(c.V1 | c.A1);
                c.V0 = (uint)(c.S2 << 18);
                c.A1 = (uint)(c.A1 | c.V0);
                c.V0 = 33554432u;
                c.A0 = m.ReadU32(c.SP + 204u);
                c.A1 = (uint)(c.A1 | c.V0);
                c.RA = 0x8002BBF8u;
                Dispatcher.Call(c, m, 0x8007D024u);
                c.V1 = c.V0;
                c.A1 = 64u;
                c.A0 = m.ReadU32(c.SP + 204u);
                c.V0 = 50u;
                m.WriteU16(c.V1 + 2u, (ushort)(c.V0));
                c.V0 = 320u;
                m.WriteU16(c.V1 + 4u, (ushort)(c.V0));
                c.V0 = 190u;
                m.WriteU16(c.V1 + 0u, (ushort)(0));
                m.WriteU16(c.V1 + 6u, (ushort)(c.V0));
                c.RA = 0x8002BC24u;
                Dispatcher.Call(c, m, 0x8007DA44u);
                // Reloaded because the call may change T1; on the skipped path T1 already holds
                // the pointer.
                c.T1 = m.ReadU32(c.SP + 200u);
            }
            c.V0 = (uint)(short)m.ReadU16(c.T1 + 0u);
            // Values of 150 or more add the extra block, the SP+32 call and the closing fields 0,
            // 0, 320 and 48.
            c.V0 = (uint)(((int)(c.V0) < 150) ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A0 = m.ReadU32(c.SP + 204u);
                c.A1 = 128u;
                c.RA = 0x8002BC4Cu;
                Dispatcher.Call(c, m, 0x8007D024u);
                c.V1 = c.V0;
                c.A0 = c.SP + 32u;
                c.A1 = 0x80090000u;
                c.A1 = c.A1 + 12604u;
                c.S1 = 48u;
                c.S0 = 320u;
                c.V0 = 2u;
                m.WriteU16(c.V1 + 0u, (ushort)(0));
                m.WriteU16(c.V1 + 2u, (ushort)(c.S1));
                m.WriteU16(c.V1 + 4u, (ushort)(c.S0));
                m.WriteU16(c.V1 + 6u, (ushort)(c.V0));
                c.RA = 0x8002BC7Cu;
                Dispatcher.Call(c, m, 0x8007DA80u);
                c.V0 = 655360u;
                c.V0 = c.V0 | 14191u;
                c.A0 = c.SP + 32u;
                c.A2 = 160u;
                c.A1 = m.ReadU32(c.SP + 156u);
                c.A3 = 46u;
                m.WriteU32(c.A0 + 20u, c.V0);
                m.WriteU32(c.SP + 16u, 0u);
                c.RA = 0x8002BCA0u;
                Dispatcher.Call(c, m, 0x8006ADB4u);
                c.A0 = m.ReadU32(c.SP + 204u);
                c.A1 = 0u;
                c.RA = 0x8002BCACu;
                Dispatcher.Call(c, m, 0x8007D024u);
                c.V1 = c.V0;
                m.WriteU16(c.V1 + 0u, (ushort)(0));
                m.WriteU16(c.V1 + 2u, (ushort)(0));
                m.WriteU16(c.V1 + 4u, (ushort)(c.S0));
                m.WriteU16(c.V1 + 6u, (ushort)(c.S1));
            }
        }
        // Pops the same 200-byte frame and restores the same saved registers as entry_8002B7B0.
        c.RA = m.ReadU32(c.SP + 196u);
        c.FP = m.ReadU32(c.SP + 192u);
        c.S7 = m.ReadU32(c.SP + 188u);
        c.S6 = m.ReadU32(c.SP + 184u);
        c.S5 = m.ReadU32(c.SP + 180u);
        c.S4 = m.ReadU32(c.SP + 176u);
        c.S3 = m.ReadU32(c.SP + 172u);
        c.S2 = m.ReadU32(c.SP + 168u);
        c.S1 = m.ReadU32(c.SP + 164u);
        c.S0 = m.ReadU32(c.SP + 160u);
        c.SP = c.SP + 200u;
        return;

    }
}
