/*
 * Guest-CPU routines that work only through the shared CpuContext registers and IMemory address
 * space. One computes a count from two 16-bit fields and stores it. gt2_main_task0b3 fills a
 * 0xB6-byte block at 0x801C98E0 from fixed tables, then passes a series of fixed-stride
 * sub-records of that area to other routines through Dispatcher.Call. Each entry_ method starts
 * one of these sequences partway in, so it needs the registers and stack frame that the skipped
 * steps would have set. Before every Dispatcher.Call the return address goes into RA, and saved
 * registers are reloaded from the frame just before SP is raised.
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
    /// Adds 0x10 to A0, runs the routine at 0x80010228, then unwinds a 0x18-byte frame that holds
    /// the saved RA at SP+0x14 and S0 at SP+0x10. RA is first set to 0x8001046C, whose remaining
    /// steps are the same ones entry_8001046C performs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010460(CpuContext c, IMemory m)
    {
        c.A0 = unchecked(c.A0 + 0x10);
        c.RA = 0x8001046C;
        Dispatcher.Call(c, m, 0x80010228);
        // The frame must already have been built by the caller; this load replaces the RA that was
        // set for the call.
        c.RA = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP = unchecked(c.SP + 0x18);
    }

    /// <summary>
    /// Only the unwinding tail: reloads RA and S0 from the 0x18-byte frame and releases it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001046C(CpuContext c, IMemory m)
    {
        c.RA = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP = unchecked(c.SP + 0x18);
    }

    /// <summary>
    /// Starts one step later, so S0 is reloaded but RA keeps whatever the caller left in it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010470(CpuContext c, IMemory m)
    {
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP = unchecked(c.SP + 0x18);
    }

    /// <summary>
    /// Releases the 0x18-byte frame without reloading any register, then goes straight on into
    /// gt2_main_task0b7.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010478(CpuContext c, IMemory m)
    {
        c.SP = unchecked(c.SP + 0x18);
        gt2_main_task0b7(c, m);
    }

    /// <summary>
    /// Stores (u16 at 0x801E30BA) − (u16 at 0x801E30B8) − 1 as a 32-bit word at 0x801C93C4. For
    /// example, 10 and 3 give 6. The subtraction is unsigned and unchecked, so two equal fields
    /// give 0xFFFFFFFF rather than an error.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task0b7(CpuContext c, IMemory m)
    {
        c.V0 = 0x801E0000;
        c.V0 = unchecked(c.V0 + 0x2EF0);
        c.V1 = m.ReadU16(c.V0 + 0x1CA);
        c.V0 = m.ReadU16(c.V0 + 0x1C8);
        c.A0 = 0x801D0000;
        c.V1 = unchecked(c.V1 - c.V0);
        c.V1 = unchecked(c.V1 - 0x1);
        // 0x801D0000 − 0x6C3C = 0x801C93C4. A0 still holds 0x801D0000 on return, and V0 and V1
        // keep the loaded field and the result.
        m.WriteU32(c.A0 - 0x6C3C, c.V1);
    }

    /// <summary>
    /// Same computation, but the base comes from the caller in V0, which must already hold the
    /// record address (0x801E2EF0 on the gt2_main_task0b7 path).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010484(CpuContext c, IMemory m)
    {
        c.V1 = m.ReadU16(c.V0 + 0x1CA);
        c.V0 = m.ReadU16(c.V0 + 0x1C8);
        c.A0 = 0x801D0000;
        c.V1 = unchecked(c.V1 - c.V0);
        c.V1 = unchecked(c.V1 - 0x1);
        m.WriteU32(c.A0 - 0x6C3C, c.V1);
    }

    /// <summary>
    /// Expects the two loaded fields already in V1 (upper) and V0 (lower), and does only the
    /// subtraction and the store.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001048C(CpuContext c, IMemory m)
    {
        c.A0 = 0x801D0000;
        c.V1 = unchecked(c.V1 - c.V0);
        c.V1 = unchecked(c.V1 - 0x1);
        m.WriteU32(c.A0 - 0x6C3C, c.V1);
    }

    /// <summary>
    /// Writes V1 to A0 − 0x6C3C using whatever the caller left in both registers, then runs
    /// gt2_main_task0b3 from its start.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001049C(CpuContext c, IMemory m)
    {
        m.WriteU32(c.A0 - 0x6C3C, c.V1);
        gt2_main_task0b3(c, m);
    }

    /// <summary>
    /// Reserves a 0x28-byte frame, saves S0–S4 and RA, and works on the area based at 0x801C98E0.
    /// First it calls 0x8008CE30 with (base, 0, 0xB6) and writes two 0x52-byte records and
    /// header/trailer bytes into the first 0xB6 bytes. Then it passes sub-records further up to
    /// four other routines. The saved registers are reloaded in the reverse of the save layout
    /// before the frame is released.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task0b3(CpuContext c, IMemory m)
    {
        c.SP = unchecked(c.SP - 0x28);
        c.V0 = 0x801D0000;
        m.WriteU32(c.SP + 0x14, c.S1);
        // S1 keeps the base 0x801C98E0 through the first loop and the byte writes that follow;
        // later stages rebuild the same base in S3, S1 and S4 because the called routines may
        // change registers.
        c.S1 = unchecked(c.V0 - 0x6720);
        c.A0 = c.S1;
        c.A1 = 0x0;
        c.A2 = 0xB6;
        m.WriteU32(c.SP + 0x24, c.RA);
        m.WriteU32(c.SP + 0x20, c.S4);
        m.WriteU32(c.SP + 0x1C, c.S3);
        m.WriteU32(c.SP + 0x18, c.S2);
        m.WriteU32(c.SP + 0x10, c.S0);
        // RA must hold the return address before every Dispatcher.Call. Each call site uses its
        // own value.
        c.RA = 0x800104D4;
        Dispatcher.Call(c, m, 0x8008CE30);
        c.S2 = 0x0;
        c.T0 = 0x80090000;
        c.A3 = 0x80090000;
        c.A2 = 0x80090000;
        c.A1 = 0x80090000;
        c.A0 = 0x800A0000;
        // V1 is the offset of the record being filled: 0xA on the first pass and 0xA + 0x52 = 0x5C
        // on the second, so the records occupy base+0xA..0x5B and base+0x5C..0xAD.
        c.V1 = 0xA;

        // Runs exactly twice (S2 = 0 and 1). Both records receive identical copies, because the
        // source addresses in T0, A3, A2, A1 and A0 never change.
        while (true)
        {
            c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
            if (c.V0 == 0x0)
            {
                c.V0 = unchecked(c.S1 + c.V1);
                break;
            }
            c.V0 = unchecked(c.S1 + c.V1);
            c.V1 = unchecked(c.V1 + 0x52);
            c.T4 = unchecked(c.T0 + 0x1570);
            // Each Left/Right pair (Left at addr+3, Right at addr+0) moves one 32-bit word, so
            // source and destination need not be 4-byte aligned. Each 11-byte field is copied as
            // two words plus three single bytes.
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 0x3);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 0x0);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 0x7);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 0x4);
            // The byte is sign-extended here and truncated again when stored, so the copied value
            // is unchanged.
            c.T3 = (uint)((sbyte)m.ReadU8(c.T4 + 0x8));
            m.WriteWordLeft(c.V0 + 0x3, c.T1);
            m.WriteWordRight(c.V0 + 0x0, c.T1);
            m.WriteWordLeft(c.V0 + 0x7, c.T2);
            m.WriteWordRight(c.V0 + 0x4, c.T2);
            m.WriteU8(c.V0 + 0x8, (byte)c.T3);
            c.T1 = (uint)((sbyte)m.ReadU8(c.T4 + 0x9));
            c.T2 = (uint)((sbyte)m.ReadU8(c.T4 + 0xA));
            m.WriteU8(c.V0 + 0x9, (byte)c.T1);
            m.WriteU8(c.V0 + 0xA, (byte)c.T2);
            // The four 11-byte source fields at 0x80091570, 0x8009157C, 0x80091588 and 0x80091594
            // are back to back, and they land back to back at record offsets 0x0, 0xB, 0x16 and
            // 0x21.
            c.T4 = unchecked(c.A3 + 0x157C);
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 0x3);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 0x0);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 0x7);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 0x4);
            c.T3 = (uint)((sbyte)m.ReadU8(c.T4 + 0x8));
            m.WriteWordLeft(c.V0 + 0xE, c.T1);
            m.WriteWordRight(c.V0 + 0xB, c.T1);
            m.WriteWordLeft(c.V0 + 0x12, c.T2);
            m.WriteWordRight(c.V0 + 0xF, c.T2);
            m.WriteU8(c.V0 + 0x13, (byte)c.T3);
            c.T1 = (uint)((sbyte)m.ReadU8(c.T4 + 0x9));
            c.T2 = (uint)((sbyte)m.ReadU8(c.T4 + 0xA));
            m.WriteU8(c.V0 + 0x14, (byte)c.T1);
            m.WriteU8(c.V0 + 0x15, (byte)c.T2);
            c.T4 = unchecked(c.A2 + 0x1588);
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 0x3);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 0x0);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 0x7);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 0x4);
            c.T3 = (uint)((sbyte)m.ReadU8(c.T4 + 0x8));
            m.WriteWordLeft(c.V0 + 0x19, c.T1);
            m.WriteWordRight(c.V0 + 0x16, c.T1);
            m.WriteWordLeft(c.V0 + 0x1D, c.T2);
            m.WriteWordRight(c.V0 + 0x1A, c.T2);
            m.WriteU8(c.V0 + 0x1E, (byte)c.T3);
            c.T1 = (uint)((sbyte)m.ReadU8(c.T4 + 0x9));
            c.T2 = (uint)((sbyte)m.ReadU8(c.T4 + 0xA));
            m.WriteU8(c.V0 + 0x1F, (byte)c.T1);
            m.WriteU8(c.V0 + 0x20, (byte)c.T2);
            c.T4 = unchecked(c.A1 + 0x1594);
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 0x3);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 0x0);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 0x7);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 0x4);
            c.T3 = (uint)((sbyte)m.ReadU8(c.T4 + 0x8));
            m.WriteWordLeft(c.V0 + 0x24, c.T1);
            m.WriteWordRight(c.V0 + 0x21, c.T1);
            m.WriteWordLeft(c.V0 + 0x28, c.T2);
            m.WriteWordRight(c.V0 + 0x25, c.T2);
            m.WriteU8(c.V0 + 0x29, (byte)c.T3);
            c.T1 = (uint)((sbyte)m.ReadU8(c.T4 + 0x9));
            c.T2 = (uint)((sbyte)m.ReadU8(c.T4 + 0xA));
            m.WriteU8(c.V0 + 0x2A, (byte)c.T1);
            m.WriteU8(c.V0 + 0x2B, (byte)c.T2);
            // A 20-byte field at 0x800A6ED8 goes to record offsets 0x3E..0x51. Record bytes
            // 0x2C..0x3D are not written by this loop.
            c.T4 = unchecked(c.A0 + 0x6ED8);
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 0x3);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 0x0);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 0x7);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 0x4);
            c.T3 = m.ReadWordLeft(c.T3, c.T4 + 0xB);
            c.T3 = m.ReadWordRight(c.T3, c.T4 + 0x8);
            m.WriteWordLeft(c.V0 + 0x41, c.T1);
            m.WriteWordRight(c.V0 + 0x3E, c.T1);
            m.WriteWordLeft(c.V0 + 0x45, c.T2);
            m.WriteWordRight(c.V0 + 0x42, c.T2);
            m.WriteWordLeft(c.V0 + 0x49, c.T3);
            m.WriteWordRight(c.V0 + 0x46, c.T3);
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 0xF);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 0xC);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 0x13);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 0x10);
            m.WriteWordLeft(c.V0 + 0x4D, c.T1);
            m.WriteWordRight(c.V0 + 0x4A, c.T1);
            m.WriteWordLeft(c.V0 + 0x51, c.T2);
            m.WriteWordRight(c.V0 + 0x4E, c.T2);
            c.S2 = unchecked(c.S2 + 0x1);
            // Irq.Poll runs once per pass, after the counter update and before the next test; the
            // later loops follow the same pattern.
            Irq.Poll(c, m);
        }

        c.S2 = 0x0;
        c.V0 = 0x801D0000;
        c.S3 = unchecked(c.V0 - 0x6720);
        c.S0 = 0x3C74;
        c.A0 = 0x1;
        c.V1 = c.A0;
        c.V0 = 0xF0;
        // These header and trailer bytes stay inside the 0xB6 span: base+0, 4 and 8 get 1; base+2
        // and 5 get 0; base+3 and 6 get 2; base+0xAE and 0xAF get 0; base+0xB1, 0xB2 and 0xB5 get
        // 1; base+0xB3 gets 0xF0 and base+0xB4 gets 0xC0. Offsets 1, 7 and 0xB0 are left as the
        // earlier call made them.
        m.WriteU8(c.S1 + 0xB3, (byte)c.V0);
        c.V0 = 0xC0;
        m.WriteU8(c.S1 + 0xB4, (byte)c.V0);
        // V0 = base + 1, so the V0 + n stores below land at base + n + 1.
        c.V0 = unchecked(c.S1 + c.A0);
        m.WriteU8(c.S1 + 0xB1, (byte)c.V1);
        m.WriteU8(c.S1 + 0xB2, (byte)c.V1);
        m.WriteU8(c.S1 + 0xB5, (byte)c.V1);
        c.V1 = 0x2;
        m.WriteU8(c.S1 + 0x0, (byte)c.A0);
        m.WriteU8(c.S1 + 0xAE, 0x0);
        m.WriteU8(c.S1 + 0xAF, 0x0);
        m.WriteU8(c.V0 + 0x1, 0x0);
        m.WriteU8(c.V0 + 0x2, (byte)c.V1);
        m.WriteU8(c.V0 + 0x3, (byte)c.A0);
        m.WriteU8(c.V0 + 0x4, 0x0);
        m.WriteU8(c.V0 + 0x5, (byte)c.V1);
        m.WriteU8(c.V0 + 0x7, (byte)c.A0);

        // Two calls to 0x80010798, with A0 = base + 0x3C74 and then base + 0x3C74 + 0x4028 = base
        // + 0x7C9C.
        while (true)
        {
            c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
            if (c.V0 == 0x0)
            {
                // V0 is set to 0x801E0000 on both the exit path and the loop path, so the next
                // stage can always derive 0x801E18E0 from it.
                c.V0 = 0x801E0000;
                break;
            }
            c.V0 = 0x801E0000;
            c.A0 = unchecked(c.S0 + c.S3);
            c.RA = 0x800106C0;
            Dispatcher.Call(c, m, 0x80010798);
            c.S0 = unchecked(c.S0 + 0x4028);
            c.S2 = unchecked(c.S2 + 0x1);
            Irq.Poll(c, m);
        }

        c.S2 = 0x0;
        c.S3 = unchecked(c.V0 + 0x18E0);
        c.V0 = 0x801D0000;
        c.S1 = unchecked(c.V0 - 0x6720);
        c.S0 = 0x218;

        // The count is the u16 at 0x801E18E6, re-read before every comparison, so a callee that
        // changes it changes how many calls follow. A count of 0 makes no call. The nth call (from
        // 0) gets base + 0x218 + 0x24·n.
        while (true)
        {
            c.V0 = m.ReadU16(c.S3 + 0x6);
            c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0x0)
            {
                c.V0 = 0x801D0000;
                break;
            }
            c.V0 = 0x801D0000;
            c.A0 = unchecked(c.S0 + c.S1);
            c.RA = 0x800106FC;
            Dispatcher.Call(c, m, 0x8005DD68);
            c.S0 = unchecked(c.S0 + 0x24);
            c.S2 = unchecked(c.S2 + 0x1);
            Irq.Poll(c, m);
        }

        c.S2 = 0x0;
        c.S4 = unchecked(c.V0 - 0x6720);
        c.S3 = 0x1418;

        // Six outer passes of ten inner calls to 0x8005DE1C. Because 10 × 0xA4 = 0x668, each outer
        // step of 0x668 continues exactly where the inner steps stopped. The 60 sub-records are
        // therefore contiguous from base+0x1418, with the last at base+0x39E4, ending at
        // base+0x3A88.
        while (true)
        {
            c.V0 = (uint)((int)c.S2 < 6 ? 1 : 0);
            if (c.V0 == 0x0)
            {
                c.S1 = 0x0;
                break;
            }
            c.S1 = 0x0;
            c.S0 = unchecked(c.S3 + c.S4);

            while (true)
            {
                c.V0 = (uint)((int)c.S1 < 0xA ? 1 : 0);
                if (c.V0 == 0x0)
                {
                    break;
                }
                c.A0 = c.S0;
                c.RA = 0x80010738;
                Dispatcher.Call(c, m, 0x8005DE1C);
                c.S0 = unchecked(c.S0 + 0xA4);
                c.S1 = unchecked(c.S1 + 0x1);
                Irq.Poll(c, m);
            }

            // S3 is the per-group offset, and S4 holds the base across the calls.
            c.S3 = unchecked(c.S3 + 0x668);
            c.S2 = unchecked(c.S2 + 0x1);
            Irq.Poll(c, m);
        }

        // The three 0x8005E07C calls take the next three 0xA4-byte slots after the 60 above:
        // base+0x3A88, +0x3B2C and +0x3BD0.
        c.S0 = 0x801D0000;
        c.S0 = unchecked(c.S0 - 0x6720);
        c.A0 = unchecked(c.S0 + 0x3A88);
        c.RA = 0x80010760;
        Dispatcher.Call(c, m, 0x8005E07C);
        c.A0 = unchecked(c.S0 + 0x3B2C);
        c.RA = 0x80010768;
        Dispatcher.Call(c, m, 0x8005E07C);
        c.A0 = unchecked(c.S0 + 0x3BD0);
        c.RA = 0x80010770;
        Dispatcher.Call(c, m, 0x8005E07C);
        // base+0xB8 is the first 4-byte-aligned address past the 0xB6-byte block filled at the
        // start.
        c.A0 = unchecked(c.S0 + 0xB8);
        c.RA = 0x80010778;
        Dispatcher.Call(c, m, 0x800107B4);
        // Reloads the caller's RA and S0–S4 from the layout used at entry and releases the
        // 0x28-byte frame, so the caller sees those registers unchanged.
        c.RA = m.ReadU32(c.SP + 0x24);
        c.S4 = m.ReadU32(c.SP + 0x20);
        c.S3 = m.ReadU32(c.SP + 0x1C);
        c.S2 = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP = unchecked(c.SP + 0x28);
    }

    /// <summary>
    /// Performs the same work as gt2_main_task0b3 from its second step onward. It skips the frame
    /// reservation, so SP must already be lowered by 0x28, and V0 must hold 0x801D0000 to give the
    /// base 0x801C98E0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800104A8(CpuContext c, IMemory m)
    {
        // These saves go into a frame this method did not reserve. The closing lines still add
        // 0x28 to SP, so the caller's frame setup must match.
        m.WriteU32(c.SP + 0x14, c.S1);
        c.S1 = unchecked(c.V0 - 0x6720);
        c.A0 = c.S1;
        c.A1 = 0x0;
        c.A2 = 0xB6;
        m.WriteU32(c.SP + 0x24, c.RA);
        m.WriteU32(c.SP + 0x20, c.S4);
        m.WriteU32(c.SP + 0x1C, c.S3);
        m.WriteU32(c.SP + 0x18, c.S2);
        m.WriteU32(c.SP + 0x10, c.S0);
        c.RA = 0x800104D4;
        // Same call as in gt2_main_task0b3: 0x8008CE30 with (base, 0, 0xB6), returning to
        // 0x800104D4.
        Dispatcher.Call(c, m, 0x8008CE30);
        c.S2 = 0x0;
        c.T0 = 0x80090000;
        c.A3 = 0x80090000;
        c.A2 = 0x80090000;
        c.A1 = 0x80090000;
        c.A0 = 0x800A0000;
        c.V1 = 0xA;

        while (true)
        {
            c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
            if (c.V0 == 0x0)
            {
                // On exit V0 holds base + 0xA + 2·0x52 = base + 0xFE. It is overwritten before its
                // next use.
                c.V0 = unchecked(c.S1 + c.V1);
                break;
            }
            c.V0 = unchecked(c.S1 + c.V1);
            c.V1 = unchecked(c.V1 + 0x52);
            c.T4 = unchecked(c.T0 + 0x1570);
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 0x3);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 0x0);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 0x7);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 0x4);
            c.T3 = (uint)((sbyte)m.ReadU8(c.T4 + 0x8));
            m.WriteWordLeft(c.V0 + 0x3, c.T1);
            m.WriteWordRight(c.V0 + 0x0, c.T1);
            m.WriteWordLeft(c.V0 + 0x7, c.T2);
            m.WriteWordRight(c.V0 + 0x4, c.T2);
            m.WriteU8(c.V0 + 0x8, (byte)c.T3);
            c.T1 = (uint)((sbyte)m.ReadU8(c.T4 + 0x9));
            c.T2 = (uint)((sbyte)m.ReadU8(c.T4 + 0xA));
            m.WriteU8(c.V0 + 0x9, (byte)c.T1);
            m.WriteU8(c.V0 + 0xA, (byte)c.T2);
            c.T4 = unchecked(c.A3 + 0x157C);
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 0x3);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 0x0);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 0x7);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 0x4);
            c.T3 = (uint)((sbyte)m.ReadU8(c.T4 + 0x8));
            m.WriteWordLeft(c.V0 + 0xE, c.T1);
            m.WriteWordRight(c.V0 + 0xB, c.T1);
            m.WriteWordLeft(c.V0 + 0x12, c.T2);
            m.WriteWordRight(c.V0 + 0xF, c.T2);
            m.WriteU8(c.V0 + 0x13, (byte)c.T3);
            c.T1 = (uint)((sbyte)m.ReadU8(c.T4 + 0x9));
            c.T2 = (uint)((sbyte)m.ReadU8(c.T4 + 0xA));
            m.WriteU8(c.V0 + 0x14, (byte)c.T1);
            m.WriteU8(c.V0 + 0x15, (byte)c.T2);
            c.T4 = unchecked(c.A2 + 0x1588);
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 0x3);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 0x0);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 0x7);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 0x4);
            c.T3 = (uint)((sbyte)m.ReadU8(c.T4 + 0x8));
            m.WriteWordLeft(c.V0 + 0x19, c.T1);
            m.WriteWordRight(c.V0 + 0x16, c.T1);
            m.WriteWordLeft(c.V0 + 0x1D, c.T2);
            m.WriteWordRight(c.V0 + 0x1A, c.T2);
            m.WriteU8(c.V0 + 0x1E, (byte)c.T3);
            c.T1 = (uint)((sbyte)m.ReadU8(c.T4 + 0x9));
            c.T2 = (uint)((sbyte)m.ReadU8(c.T4 + 0xA));
            m.WriteU8(c.V0 + 0x1F, (byte)c.T1);
            m.WriteU8(c.V0 + 0x20, (byte)c.T2);
            c.T4 = unchecked(c.A1 + 0x1594);
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 0x3);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 0x0);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 0x7);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 0x4);
            c.T3 = (uint)((sbyte)m.ReadU8(c.T4 + 0x8));
            m.WriteWordLeft(c.V0 + 0x24, c.T1);
            m.WriteWordRight(c.V0 + 0x21, c.T1);
            m.WriteWordLeft(c.V0 + 0x28, c.T2);
            m.WriteWordRight(c.V0 + 0x25, c.T2);
            m.WriteU8(c.V0 + 0x29, (byte)c.T3);
            c.T1 = (uint)((sbyte)m.ReadU8(c.T4 + 0x9));
            c.T2 = (uint)((sbyte)m.ReadU8(c.T4 + 0xA));
            m.WriteU8(c.V0 + 0x2A, (byte)c.T1);
            m.WriteU8(c.V0 + 0x2B, (byte)c.T2);
            c.T4 = unchecked(c.A0 + 0x6ED8);
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 0x3);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 0x0);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 0x7);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 0x4);
            c.T3 = m.ReadWordLeft(c.T3, c.T4 + 0xB);
            c.T3 = m.ReadWordRight(c.T3, c.T4 + 0x8);
            m.WriteWordLeft(c.V0 + 0x41, c.T1);
            m.WriteWordRight(c.V0 + 0x3E, c.T1);
            m.WriteWordLeft(c.V0 + 0x45, c.T2);
            m.WriteWordRight(c.V0 + 0x42, c.T2);
            m.WriteWordLeft(c.V0 + 0x49, c.T3);
            m.WriteWordRight(c.V0 + 0x46, c.T3);
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 0xF);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 0xC);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 0x13);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 0x10);
            m.WriteWordLeft(c.V0 + 0x4D, c.T1);
            m.WriteWordRight(c.V0 + 0x4A, c.T1);
            m.WriteWordLeft(c.V0 + 0x51, c.T2);
            m.WriteWordRight(c.V0 + 0x4E, c.T2);
            c.S2 = unchecked(c.S2 + 0x1);
            Irq.Poll(c, m);
        }

        c.S2 = 0x0;
        c.V0 = 0x801D0000;
        c.S3 = unchecked(c.V0 - 0x6720);
        c.S0 = 0x3C74;
        c.A0 = 0x1;
        c.V1 = c.A0;
        c.V0 = 0xF0;
        // The same fixed header and trailer bytes as in gt2_main_task0b3 are written here.
        m.WriteU8(c.S1 + 0xB3, (byte)c.V0);
        c.V0 = 0xC0;
        m.WriteU8(c.S1 + 0xB4, (byte)c.V0);
        c.V0 = unchecked(c.S1 + c.A0);
        m.WriteU8(c.S1 + 0xB1, (byte)c.V1);
        m.WriteU8(c.S1 + 0xB2, (byte)c.V1);
        m.WriteU8(c.S1 + 0xB5, (byte)c.V1);
        c.V1 = 0x2;
        m.WriteU8(c.S1 + 0x0, (byte)c.A0);
        m.WriteU8(c.S1 + 0xAE, 0x0);
        m.WriteU8(c.S1 + 0xAF, 0x0);
        m.WriteU8(c.V0 + 0x1, 0x0);
        m.WriteU8(c.V0 + 0x2, (byte)c.V1);
        m.WriteU8(c.V0 + 0x3, (byte)c.A0);
        m.WriteU8(c.V0 + 0x4, 0x0);
        m.WriteU8(c.V0 + 0x5, (byte)c.V1);
        m.WriteU8(c.V0 + 0x7, (byte)c.A0);

        while (true)
        {
            c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
            if (c.V0 == 0x0)
            {
                c.V0 = 0x801E0000;
                break;
            }
            c.V0 = 0x801E0000;
            c.A0 = unchecked(c.S0 + c.S3);
            c.RA = 0x800106C0;
            Dispatcher.Call(c, m, 0x80010798);
            c.S0 = unchecked(c.S0 + 0x4028);
            c.S2 = unchecked(c.S2 + 0x1);
            Irq.Poll(c, m);
        }

        c.S2 = 0x0;
        // 0x801E0000 + 0x18E0 = 0x801E18E0, whose u16 at +6 bounds the next loop.
        c.S3 = unchecked(c.V0 + 0x18E0);
        c.V0 = 0x801D0000;
        c.S1 = unchecked(c.V0 - 0x6720);
        c.S0 = 0x218;

        while (true)
        {
            // The bound is re-read from memory before every comparison, as in gt2_main_task0b3.
            c.V0 = m.ReadU16(c.S3 + 0x6);
            c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0x0)
            {
                c.V0 = 0x801D0000;
                break;
            }
            c.V0 = 0x801D0000;
            c.A0 = unchecked(c.S0 + c.S1);
            c.RA = 0x800106FC;
            Dispatcher.Call(c, m, 0x8005DD68);
            c.S0 = unchecked(c.S0 + 0x24);
            c.S2 = unchecked(c.S2 + 0x1);
            Irq.Poll(c, m);
        }

        c.S2 = 0x0;
        c.S4 = unchecked(c.V0 - 0x6720);
        c.S3 = 0x1418;

        while (true)
        {
            c.V0 = (uint)((int)c.S2 < 6 ? 1 : 0);
            if (c.V0 == 0x0)
            {
                c.S1 = 0x0;
                break;
            }
            c.S1 = 0x0;
            c.S0 = unchecked(c.S3 + c.S4);

            while (true)
            {
                // The inner loop walks ten 0xA4-byte sub-records, and the outer loop walks six
                // groups. Together they reach base+0x1418 through base+0x39E4.
                c.V0 = (uint)((int)c.S1 < 0xA ? 1 : 0);
                if (c.V0 == 0x0)
                {
                    break;
                }
                c.A0 = c.S0;
                c.RA = 0x80010738;
                Dispatcher.Call(c, m, 0x8005DE1C);
                c.S0 = unchecked(c.S0 + 0xA4);
                c.S1 = unchecked(c.S1 + 0x1);
                Irq.Poll(c, m);
            }

            c.S3 = unchecked(c.S3 + 0x668);
            c.S2 = unchecked(c.S2 + 0x1);
            Irq.Poll(c, m);
        }

        c.S0 = 0x801D0000;
        c.S0 = unchecked(c.S0 - 0x6720);
        // The three single calls cover the 0xA4-byte slots right after the 60 walked above.
        c.A0 = unchecked(c.S0 + 0x3A88);
        c.RA = 0x80010760;
        Dispatcher.Call(c, m, 0x8005E07C);
        c.A0 = unchecked(c.S0 + 0x3B2C);
        c.RA = 0x80010768;
        Dispatcher.Call(c, m, 0x8005E07C);
        c.A0 = unchecked(c.S0 + 0x3BD0);
        c.RA = 0x80010770;
        Dispatcher.Call(c, m, 0x8005E07C);
        c.A0 = unchecked(c.S0 + 0xB8);
        c.RA = 0x80010778;
        // The last call receives base+0xB8. After it the saved registers are reloaded and SP rises
        // by 0x28.
        Dispatcher.Call(c, m, 0x800107B4);
        c.RA = m.ReadU32(c.SP + 0x24);
        c.S4 = m.ReadU32(c.SP + 0x20);
        c.S3 = m.ReadU32(c.SP + 0x1C);
        c.S2 = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP = unchecked(c.SP + 0x28);
    }
}
