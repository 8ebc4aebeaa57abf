/*
 * Builds four-corner records from small rectangle descriptors, and steps signed 16-bit counters
 * through ranges that have hold points. entry_8002A630 reads a counter and calls entry_8002A3E0
 * twice: once with the counter as the phase, and once with the counter minus 0x50, capped at 16,
 * so the descriptors at 0x8002F804 and 0x8002F7F8 are drawn in different phases. entry_8002A700
 * advances the same kind of counter with a step routine chosen from a global byte. It returns V0=1
 * while the counter stays in range, or 0 after clamping it. entry_8002A6D0 and entry_8002A6F8
 * reset a counter to -1 or 0. Arguments and results travel in CpuContext registers.
 * entry_8002A3E0, entry_8002A630 and entry_8002A700 save the S registers they use and RA in a
 * stack frame and restore them before returning.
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
    /// Takes A0 (passed on to 0x8007E864), two centre values in A1 and A2, a descriptor pointer in
    /// A3 and a phase as the fifth, stacked argument. It writes a four-corner record only when the
    /// phase is 0 to 79. Phases 0–15 and 64–79 take a vertical half-extent and a horizontal shear
    /// from a byte table and call 0x8006B548. Phases 16–63 use the full half-height, no shear and
    /// the value 0x6680. A negative phase, or a phase of 80 or more, writes nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8002A3E0(CpuContext c, IMemory m)
    {
        // The frame is 0x30 bytes, so the caller's fifth argument at its SP+0x10 is read here as
        // SP+0x40.
        c.SP -= 0x0030u;
        // Arguments move into S registers so they survive both calls: S6=A0, S4 and S5 the
        // centres, S3 the descriptor.
        m.WriteU32(c.SP + 0x0028u, c.S6);
        c.S6 = c.A0;
        m.WriteU32(c.SP + 0x0020u, c.S4);
        c.S4 = c.A1;
        m.WriteU32(c.SP + 0x0024u, c.S5);
        c.S5 = c.A2;
        m.WriteU32(c.SP + 0x001cu, c.S3);
        c.S3 = c.A3;
        m.WriteU32(c.SP + 0x0010u, c.S0);
        // S0 is the build flag, S1 the shear and S2 the vertical half-extent. All start at 0, so
        // any path that skips the drawing cases leaves S0 clear and writes nothing.
        c.S0 = 0x0u;
        m.WriteU32(c.SP + 0x0014u, c.S1);
        c.S1 = c.S0;
        m.WriteU32(c.SP + 0x0018u, c.S2);
        c.S2 = c.S0;
        c.A3 = m.ReadU32(c.SP + 0x0040u);
        c.A1 = c.S0;
        m.WriteU32(c.SP + 0x002cu, c.RA);
        // The signed halfword at descriptor+6 is halved toward zero. Adding the sign bit before
        // the arithmetic shift turns -5 into -4 and then -2, not -3.
        c.V0 = m.ReadU16(c.S3 + 0x0006u);
        c.A2 = c.A3;
        c.V0 <<= 16;
        c.V1 = (uint)((int)c.V0 >> 16);
        c.V0 >>= 31;
        c.V1 += c.V0;
        // A negative phase only does the halving, then falls through to the epilogue with nothing
        // written.
        if ((int)c.A2 < 0x0000u)
        {
            c.A0 = (uint)((int)c.V1 >> 1);
        }
        else
        {
            c.A0 = (uint)((int)c.V1 >> 1);
            // This is an unsigned compare, so the branch covers phases 0–15 only.
            c.V0 = (c.A2 < 0x0010u) ? 1u : 0u;
            if (c.V0 == 0x0000u)
            {
                c.V1 = 0x80030000u;
            }
            else
            {
                c.V1 = 0x80030000u;
                // The table base is 0x8002F5E8. The byte at base+(16-phase) feeds the half-extent
                // and the byte at base+phase feeds the shear, so phase 0 pairs entries 16 and 0
                // and phase 15 pairs entries 1 and 15.
                c.V1 -= 0x0A18u;
                c.V0 = 0x0010u;
                c.V0 -= c.A2;
                c.V0 += c.V1;
                c.V0 = m.ReadU8(c.V0);
                {
                    // The signed 64-bit product is split into LO and HI. Only LO is used, and a
                    // byte times a halved signed halfword is at most 255×16384, which fits.
                    long result = (long)(int)c.V0 * (long)(int)c.A0;
                    c.LO = (uint)result;
                    c.HI = (uint)(result >> 32);
                }
                c.V1 = (uint)(c.A2 + c.V1);
                c.T0 = c.LO;
                c.V0 = m.ReadU8(c.V1);
                {
                    long result = (long)(int)c.V0 * (long)(int)c.A0;
                    c.LO = (uint)result;
                    c.HI = (uint)(result >> 32);
                }
                // Arguments for 0x8006B548 are A0=0x8002F604, A1=0x8002F5FC, A2=phase and A3=16.
                // Phases 64–79 pass the same two addresses swapped.
                c.A1 = 0x80030000u;
                c.A1 -= 0x0A04u;
                c.A3 = 0x0010u;
                c.S0 = 0x1u;
                c.A0 = 0x80030000u;
                c.A0 -= 0x09FCu;
                // The half-extent is the product over 128 and the shear the product over 256,
                // using arithmetic shifts. For a byte of 128 and a half-height of 10, 1280>>7 = 10
                // and 1280>>8 = 5.
                c.S2 = (uint)((int)c.T0 >> 7);
                c.V1 = c.LO;
                c.S1 = (uint)((int)c.V1 >> 8);
                goto L_ScaleCall;
            }
            // This is a signed test on a phase already known to be 16 or more. Phases 16–63 take
            // the flat case; larger phases are rebased by 64.
            c.V0 = ((int)c.A2 < 0x0040) ? 1u : 0u;
            if (c.V0 == 0x0000u)
            {
                // A2 becomes phase-64 on both paths.
                c.A2 = c.A3 - 0x0040u;
            }
            else
            {
                c.A2 = c.A3 - 0x0040u;
                // Flat case: the vertical half-extent is the whole half-height and the shear stays
                // 0. The constant 0x6680 goes to 0x8007E864 in place of a result from 0x8006B548.
                c.S2 = c.A0;
                c.S0 = 0x1u;
                c.A1 = 0x6680u;
                goto L_Build;
            }
            // This is an unsigned test on phase-64, so only phases 64–79 continue. Phases 80 and
            // above jump to L_Build with S0 still 0.
            c.V0 = (c.A2 < 0x0010u) ? 1u : 0u;
            if (c.V0 == 0x0000u)
            {
                c.V1 = 0x80030000u;
                goto L_Build;
            }
            c.V1 = 0x80030000u;
            // This mirrors the first case. Entry base+(phase-64) gives the half-extent and entry
            // base+(16-(phase-64)) gives the shear, so phase 64 pairs entries 0 and 16.
            c.V1 -= 0x0A18u;
            c.V0 = (uint)(c.A2 + c.V1);
            c.V0 = m.ReadU8(c.V0);
            {
                long result = (long)(int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)result;
                c.HI = (uint)(result >> 32);
            }
            c.V0 = 0x0010u;
            c.V0 -= c.A2;
            c.V0 += c.V1;
            c.T0 = c.LO;
            c.V0 = m.ReadU8(c.V0);
            {
                long result = (long)(int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)result;
                c.HI = (uint)(result >> 32);
            }
            c.S0 = 0x1u;
            c.A1 = 0x80030000u;
            c.A1 -= 0x09FCu;
            c.A3 = 0x0010u;
            c.A0 = 0x80030000u;
            c.A0 -= 0x0A04u;
            c.S2 = (uint)((int)c.T0 >> 7);
            c.V1 = c.LO;
            c.V0 = (uint)((int)c.V1 >> 8);
            // Negating the shear swaps which corners below receive +S1 and which receive -S1.
            c.S1 = 0u - c.V0;
// Both table cases meet here. The V0 result of 0x8006B548 becomes A1 for 0x8007E864.
L_ScaleCall:
            c.RA = 0x8002A534u;
            Dispatcher.Call(c, m, 0x8006B548u);
            c.A1 = c.V0;
// Reached with S0=1 from the three drawing cases, or with S0=0 when the phase is 80 or more, which
// skips straight to the epilogue.
L_Build:
            if (c.S0 == 0x0000u)
            {
                c.A0 = c.S6;
            }
            else
            {
                c.A0 = c.S6;
                // The half-width is the halfword at descriptor+4, sign-extended and shifted right
                // 17 in all. Unlike the half-height above, this halving rounds toward minus
                // infinity.
                c.S0 = m.ReadU16(c.S3 + 0x0004u);
                c.S0 <<= 16;
                c.S0 = (uint)((int)c.S0 >> 17);
                c.RA = 0x8002A554u;
                // 0x8007E864 receives S6 in A0 and the chosen A1 value, and returns in V0 the
                // address of the record filled below.
                Dispatcher.Call(c, m, 0x8007E864u);
                // Corners use centres cx=S4 and cy=S5, half-width w, shear s and half-extent h.
                // The x values are +0x04=cx-w+s, +0x0C=cx+w-s, +0x14=cx-w-s and +0x1C=cx+w+s. The
                // y values are cy-h at +0x06 and +0x0E, and cy+h at +0x16 and +0x1E. For example,
                // cx=100, w=20, s=3, cy=50, h=10 gives x 83, 117, 77, 123 and y 40, 40, 60, 60.
                c.V1 = (uint)(c.S4 - c.S0);
                c.A0 = (uint)(c.V1 + c.S1);
                c.V1 -= c.S1;
                c.S0 += c.S4;
                m.WriteU16(c.V0 + 0x0014u, (ushort)c.V1);
                c.V1 = (uint)(c.S0 - c.S1);
                c.S0 += c.S1;
                m.WriteU16(c.V0 + 0x000cu, (ushort)c.V1);
                c.V1 = (uint)(c.S5 - c.S2);
                m.WriteU16(c.V0 + 0x000eu, (ushort)c.V1);
                m.WriteU16(c.V0 + 0x0006u, (ushort)c.V1);
                c.V1 = (uint)(c.S5 + c.S2);
                m.WriteU16(c.V0 + 0x0004u, (ushort)c.A0);
                m.WriteU16(c.V0 + 0x001cu, (ushort)c.S0);
                m.WriteU16(c.V0 + 0x001eu, (ushort)c.V1);
                m.WriteU16(c.V0 + 0x0016u, (ushort)c.V1);
                // The byte pairs after each coordinate pair come from the descriptor. Starts are
                // descriptor bytes 0 and 1; ends are start plus the low byte at offset 4 or 6,
                // minus 1, truncated to 8 bits. The pairs are start/start at +0x08, end/start at
                // +0x10, start/end at +0x18 and end/end at +0x20. For example, start 32 with width
                // 16 gives an end of 47.
                c.V1 = m.ReadU8(c.S3 + 0x0000u);
                m.WriteU8(c.V0 + 0x0018u, (byte)c.V1);
                m.WriteU8(c.V0 + 0x0008u, (byte)c.V1);
                c.V1 = m.ReadU8(c.S3 + 0x0000u);
                c.A0 = m.ReadU8(c.S3 + 0x0004u);
                c.V1 += c.A0;
                c.V1 -= 0x0001u;
                m.WriteU8(c.V0 + 0x0020u, (byte)c.V1);
                m.WriteU8(c.V0 + 0x0010u, (byte)c.V1);
                c.V1 = m.ReadU8(c.S3 + 0x0001u);
                m.WriteU8(c.V0 + 0x0011u, (byte)c.V1);
                m.WriteU8(c.V0 + 0x0009u, (byte)c.V1);
                c.V1 = m.ReadU8(c.S3 + 0x0001u);
                c.A0 = m.ReadU8(c.S3 + 0x0006u);
                c.V1 += c.A0;
                c.V1 -= 0x0001u;
                m.WriteU8(c.V0 + 0x0021u, (byte)c.V1);
                m.WriteU8(c.V0 + 0x0019u, (byte)c.V1);
                // Descriptor halfword 2 is copied to +0x0A. Halfword 8 goes to +0x12 with bit 0x20
                // forced on.
                c.V1 = m.ReadU16(c.S3 + 0x0002u);
                m.WriteU16(c.V0 + 0x000au, (ushort)c.V1);
                c.V1 = m.ReadU16(c.S3 + 0x0008u);
                c.V1 |= 0x0020u;
                m.WriteU16(c.V0 + 0x0012u, (ushort)c.V1);
            }
        }
        // The epilogue restores every saved register and pops the 0x30 frame on all paths,
        // including the negative-phase and out-of-range exits.
        c.RA = m.ReadU32(c.SP + 0x002cu);
        c.S6 = m.ReadU32(c.SP + 0x0028u);
        c.S5 = m.ReadU32(c.SP + 0x0024u);
        c.S4 = m.ReadU32(c.SP + 0x0020u);
        c.S3 = m.ReadU32(c.SP + 0x001cu);
        c.S2 = m.ReadU32(c.SP + 0x0018u);
        c.S1 = m.ReadU32(c.SP + 0x0014u);
        c.S0 = m.ReadU32(c.SP + 0x0010u);
        c.SP += 0x0030u;
    }

    /// <summary>
    /// Takes a counter pointer in A0 and three values in A1–A3, passed unchanged as A0–A2 to both
    /// calls of entry_8002A3E0. The first call uses descriptor 0x8002F804 with the counter as the
    /// phase. The second uses 0x8002F7F8 with the counter minus 0x50, capped at 16. A counter of 40
    /// draws the first flat and skips the second (phase -40). A counter of 88 skips the first and
    /// gives the second phase 8. A counter of 120 gives the second phase 16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8002A630(CpuContext c, IMemory m)
    {
        c.SP -= 0x0030u;
        m.WriteU32(c.SP + 0x0018u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 0x0020u, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 0x0024u, c.S3);
        c.S3 = c.A2;
        m.WriteU32(c.SP + 0x0028u, c.S4);
        c.S4 = c.A3;
        c.A0 = c.S2;
        c.A1 = c.S3;
        c.A2 = c.S4;
        c.V0 = 0x80030000u;
        m.WriteU32(c.SP + 0x001cu, c.S1);
        // S1 keeps the first descriptor address; the second descriptor sits 12 bytes below it.
        c.S1 = c.V0 - 0x07FCu;
        m.WriteU32(c.SP + 0x002cu, c.RA);
        c.V0 = (uint)(short)m.ReadU16(c.S0);
        c.A3 = c.S1;
        // The phase goes in the outgoing slot at SP+0x10, which the callee reads as its SP+0x40.
        m.WriteU32(c.SP + 0x0010u, c.V0);
        c.RA = 0x8002A680u;
        Dispatcher.Call(c, m, 0x8002A3E0u);
        // The counter is re-read because V0 is overwritten by the call.
        c.V0 = (uint)(short)m.ReadU16(c.S0);
        c.V1 = c.V0 - 0x0050u;
        // The signed test keeps any difference up to 16, negative ones included. Counters below
        // 0x50 therefore give a negative phase, and the second descriptor is skipped.
        c.V0 = ((int)c.V1 < 0x0011) ? 1u : 0u;
        if (c.V0 != 0x0000u)
        {
            c.A0 = c.S2;
        }
        else
        {
            c.A0 = c.S2;
            c.V1 = 0x0010u;
        }
        c.A1 = c.S3;
        c.A2 = c.S4;
        c.A3 = c.S1 - 0x000Cu;
        m.WriteU32(c.SP + 0x0010u, c.V1);
        c.RA = 0x8002A6B0u;
        Dispatcher.Call(c, m, 0x8002A3E0u);
        c.RA = m.ReadU32(c.SP + 0x002cu);
        c.S4 = m.ReadU32(c.SP + 0x0028u);
        c.S3 = m.ReadU32(c.SP + 0x0024u);
        c.S2 = m.ReadU32(c.SP + 0x0020u);
        c.S1 = m.ReadU32(c.SP + 0x001cu);
        c.S0 = m.ReadU32(c.SP + 0x0018u);
        c.SP += 0x0030u;
    }

    /// <summary>
    /// Stores 0xFFFF (-1 as a signed halfword) in the counter at A0, then calls 0x8002A398 with the
    /// address of the halfword after it. A counter of -1 makes entry_8002A700 return 1 without
    /// changing anything.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8002A6D0(CpuContext c, IMemory m)
    {
        c.SP -= 0x0018u;
        c.V0 = 0xFFFFFFFFu;
        m.WriteU32(c.SP + 0x0010u, c.RA);
        m.WriteU16(c.A0, (ushort)c.V0);
        c.A0 += 0x0002u;
        c.RA = 0x8002A6E8u;
        Dispatcher.Call(c, m, 0x8002A398u);
        c.RA = m.ReadU32(c.SP + 0x0010u);
        c.SP += 0x0018u;
    }

    /// <summary>
    /// Clears the halfword counter at A0 to 0, with no frame and no call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8002A6F8(CpuContext c, IMemory m)
    {
        m.WriteU16(c.A0, (ushort)0);
    }

    /// <summary>
    /// Steps the signed halfword counter at A0, using the word at A1 as flags read at offsets 0 and
    /// 4 under mask 0xA00. It returns V0=1 while the counter stays within the chosen range, or 0
    /// after setting it to the range's last value. A negative counter returns 1 untouched. The byte
    /// at 0x801D5866 picks the routine: values 1–11 index a jump table at 0x8002F218, and any other
    /// value runs the L_8002AA2C routine.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8002A700(CpuContext c, IMemory m)
    {
        c.SP -= 0x0028u;
        m.WriteU32(c.SP + 0x0010u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 0x0018u, c.S2);
        c.S2 = c.A1;
        // The base is 0x801C98E0, after the caller's A1 has been moved to S2. A1 becomes
        // base+0xC508 (0x801D5DE8), read at +4 by the first routine. S3 becomes base+0xC514
        // (0x801D5DF4), whose halfword at +2 sets a limit later.
        c.V0 = 0x801D0000u;
        c.A0 = c.V0 - 0x6720u;
        c.V0 = 0xC508u;
        c.A1 = c.A0 + c.V0;
        c.V0 = 0xC514u;
        m.WriteU32(c.SP + 0x0020u, c.RA);
        m.WriteU32(c.SP + 0x001cu, c.S3);
        m.WriteU32(c.SP + 0x0014u, c.S1);
        c.V1 = (uint)(short)m.ReadU16(c.S0);
        c.S3 = (uint)(c.A0 + c.V0);
        if ((int)c.V1 < 0x0000u)
        {
            c.V0 = 0x0001u;
        }
        else
        {
            c.V0 = 0x0001u;
            // Reads the byte at base+0xBF7C+0xA. Subtracting 1 and comparing unsigned maps 1–11 to
            // slots 0–10, while 0 (which wraps) and 12–255 fall to the default routine.
            c.V0 = 0xBF7Cu;
            c.V0 = (uint)(c.A0 + c.V0);
            c.V0 = m.ReadU8(c.V0 + 0x000Au);
            c.V1 = c.V0 - 0x0001u;
            c.V0 = (c.V1 < 0x000Bu) ? 1u : 0u;
            if (c.V0 == 0x0000u)
            {
                c.V0 = 0x80030000u;
            }
            else
            {
                c.V0 = 0x80030000u;
                c.V0 -= 0x0DE8u;
                // Each slot holds a 4-byte address. The switch maps the five addresses handled
                // here to labels; any other address goes to the dispatcher, and the method returns
                // right after that call.
                c.V1 <<= 2;
                c.V1 = (uint)(c.V1 + c.V0);
                c.V0 = m.ReadU32(c.V1);
                switch (c.V0)
                {
                    case 0x8002A780u: goto L_8002A780;
                    case 0x8002A880u: goto L_8002A880;
                    case 0x8002A8C8u: goto L_8002A8C8;
                    case 0x8002A94Cu: goto L_8002A94C;
                    case 0x8002AA2Cu: goto L_8002AA2C;
                    default: Dispatcher.Call(c, m, c.V0); return;
                }
// When the word at 0x801D5DEC is 1, this routine has hold points at 0x78 and 0x92 and a limit of
// 0x93. Otherwise it takes one step, holding at 0x1D, with a limit of 0x1E.
L_8002A780:
                c.V1 = m.ReadU32(c.A1 + 0x0004u);
                c.V0 = 0x0001u;
                if (c.V1 != c.V0)
                {
                    c.V1 = 0x001Du;
                }
                else
                {
                    c.V1 = 0x001Du;
                    c.S1 = 0x0003u;
                    // Each pass adds 1 to the counter. S1 then counts down from 3 while the word
                    // at S2 has a 0xA00 bit set, and is set to 0 when no bit is set. The counter
                    // moves 1 step without those bits and up to 3 with them.
                    while (true)
                    {
                        c.V1 = (uint)(short)m.ReadU16(c.S0);
                        c.V0 = 0x0078u;
                        // At 0x78, 0x80060840 is called with A0=3 and the counter still advances.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 0x0092u;
                        }
                        else
                        {
                            c.V0 = 0x0092u;
                            if (c.V1 != c.V0)
                            {
                                goto L_Advance1;
                            }
                            // At 0x92 the counter holds and the loop ends. Only a 0xA00 bit in the
                            // word at S2+4 makes it call 0x80060840 with 1 and step past.
                            c.V1 = m.ReadU32(c.S2 + 0x0004u);
                            c.V0 = c.V1 & 0x0A00u;
                            if (c.V0 == 0x0000u)
                            {
                                c.S1 = 0x0000u;
                                goto L_Check1;
                            }
                            c.S1 = 0x0000u;
                            c.A0 = 0x0001u;
                            c.RA = 0x8002A7C8u;
                            Dispatcher.Call(c, m, 0x80060840u);
                            c.V0 = m.ReadU16(c.S0);
                            c.V0 += 0x0001u;
                            m.WriteU16(c.S0, (ushort)c.V0);
                            goto L_Check1;
                        }
                        c.A0 = 0x0003u;
                        c.RA = 0x8002A7E4u;
                        Dispatcher.Call(c, m, 0x80060840u);
L_Advance1:
                        c.V0 = m.ReadU16(c.S0);
                        c.V1 = m.ReadU32(c.S2 + 0x0000u);
                        c.V0 += 0x0001u;
                        m.WriteU16(c.S0, (ushort)c.V0);
                        c.V0 = c.V1 & 0x0A00u;
                        if (c.V0 != 0x0000u)
                        {
                            c.S1 -= 0x0001u;
                        }
                        else
                        {
                            c.S1 -= 0x0001u;
                            c.S1 = 0x0000u;
                        }
L_Check1:
                        if ((int)c.S1 <= 0x0000)
                        {
                            break;
                        }
                        // Irq.Poll runs only between passes, never after the last one.
                        Irq.Poll(c, m);
                    }
                    // A counter above 0x93 is set to 0x93 and the method returns 0. For example,
                    // 0x93 plus one step reaches 0x94 and is pulled back.
                    c.V0 = (uint)(short)m.ReadU16(c.S0);
                    c.V0 = ((int)c.V0 < 0x0094) ? 1u : 0u;
                    if (c.V0 != 0x0000u)
                    {
                        c.V0 = 0x0093u;
                        goto L_InRange;
                    }
                    c.V0 = 0x0093u;
                    m.WriteU16(c.S0, (ushort)c.V0);
                    goto L_Clamped;
                }
                // V1 is 0x1D here, so a counter at 0x1D holds unless S2+4 has a 0xA00 bit. In that
                // case 0x80060840 is called with 1 before the step.
                c.V0 = (uint)(short)m.ReadU16(c.S0);
                c.A0 = m.ReadU16(c.S0);
                if (c.V0 != c.V1)
                {
                    c.V0 = c.A0 + 0x0001u;
                }
                else
                {
                    c.V0 = c.A0 + 0x0001u;
                    c.V1 = m.ReadU32(c.S2 + 0x0004u);
                    c.V0 = c.V1 & 0x0A00u;
                    if (c.V0 == 0x0000u)
                    {
                        goto L_Clamp2;
                    }
                    c.A0 = 0x0001u;
                    c.RA = 0x8002A854u;
                    Dispatcher.Call(c, m, 0x80060840u);
                    c.V0 = m.ReadU16(c.S0);
                    c.V0 += 0x0001u;
                }
                m.WriteU16(c.S0, (ushort)c.V0);
L_Clamp2:
                c.V0 = (uint)(short)m.ReadU16(c.S0);
                c.V0 = ((int)c.V0 < 0x001F) ? 1u : 0u;
                if (c.V0 != 0x0000u)
                {
                    c.V0 = 0x001Eu;
                    goto L_InRange;
                }
                c.V0 = 0x001Eu;
                m.WriteU16(c.S0, (ushort)c.V0);
                goto L_Clamped;
// This routine has no hold points. It takes up to three steps under the same flag rule, with A0 as
// the pass count, then clamps to 0xC6. For example, 0xC5 with flags held goes to 0xC6, 0xC7, 0xC8
// and ends at 0xC6 with V0=0.
L_8002A880:
                c.A0 = 0x0003u;
                while (true)
                {
                    c.V0 = m.ReadU16(c.S0);
                    c.V1 = m.ReadU32(c.S2 + 0x0000u);
                    c.V0 += 0x0001u;
                    m.WriteU16(c.S0, (ushort)c.V0);
                    c.V0 = c.V1 & 0x0A00u;
                    if (c.V0 != 0x0000u)
                    {
                        c.A0 -= 0x0001u;
                    }
                    else
                    {
                        c.A0 -= 0x0001u;
                        c.A0 = 0x0000u;
                    }
                    if ((int)c.A0 <= 0x0000)
                    {
                        break;
                    }
                    Irq.Poll(c, m);
                }
                c.V0 = (uint)(short)m.ReadU16(c.S0);
                c.V0 = ((int)c.V0 < 0x00C7) ? 1u : 0u;
                if (c.V0 != 0x0000u)
                {
                    c.V0 = 0x00C6u;
                    goto L_InRange;
                }
                c.V0 = 0x00C6u;
                m.WriteU16(c.S0, (ushort)c.V0);
                goto L_Clamped;
// There is one hold point at 0xE5 and a limit of 0xE6. V1 is reused for the flags word inside a
// pass, so it is reset to 0xE5 before each new pass.
L_8002A8C8:
                c.S1 = 0x0003u;
                c.V1 = 0x00E5u;
                while (true)
                {
                    c.V0 = (uint)(short)m.ReadU16(c.S0);
                    c.A0 = m.ReadU16(c.S0);
                    if (c.V0 != c.V1)
                    {
                        c.V0 = c.A0 + 0x0001u;
                    }
                    else
                    {
                        c.V0 = c.A0 + 0x0001u;
                        c.V1 = m.ReadU32(c.S2 + 0x0004u);
                        c.V0 = c.V1 & 0x0A00u;
                        if (c.V0 == 0x0000u)
                        {
                            c.S1 = 0x0000u;
                            goto L_Check3;
                        }
                        c.S1 = 0x0000u;
                        c.A0 = 0x0001u;
                        c.RA = 0x8002A8FCu;
                        Dispatcher.Call(c, m, 0x80060840u);
                        c.V0 = m.ReadU16(c.S0);
                        c.V0 += 0x0001u;
                        m.WriteU16(c.S0, (ushort)c.V0);
                        goto L_Check3;
                    }
                    // On a non-hold pass, the counter+1 computed above is stored only here, after
                    // the flags word has been read.
                    c.V1 = m.ReadU32(c.S2 + 0x0000u);
                    m.WriteU16(c.S0, (ushort)c.V0);
                    c.V0 = c.V1 & 0x0A00u;
                    if (c.V0 != 0x0000u)
                    {
                        c.S1 -= 0x0001u;
                    }
                    else
                    {
                        c.S1 -= 0x0001u;
                        c.S1 = 0x0000u;
                    }
L_Check3:
                    if ((int)c.S1 <= 0x0000)
                    {
                        break;
                    }
                    c.V1 = 0x00E5u;
                    Irq.Poll(c, m);
                }
                c.V1 = 0x00E5u;
                c.V0 = (uint)(short)m.ReadU16(c.S0);
                c.V0 = ((int)c.V0 < 0x00E7) ? 1u : 0u;
                if (c.V0 != 0x0000u)
                {
                    c.V0 = 0x00E6u;
                    goto L_InRange;
                }
                c.V0 = 0x00E6u;
                m.WriteU16(c.S0, (ushort)c.V0);
                goto L_Clamped;
// Hold points 0x13B, 0x1B9 and 0x237 wait for a 0xA00 bit at S2+4. At 0x9E, 0x8002A3A4 is called
// with the address after the counter, and the counter still steps.
L_8002A94C:
                c.S1 = 0x0003u;
                while (true)
                {
                    c.V1 = (uint)(short)m.ReadU16(c.S0);
                    c.V0 = 0x013Bu;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = ((int)c.V1 < 0x013C) ? 1u : 0u;
                    }
                    else
                    {
                        // Values of 0x13C or more are tested against 0x1B9 and 0x237; smaller
                        // values are tested against 0x9E only.
                        c.V0 = ((int)c.V1 < 0x013C) ? 1u : 0u;
                        if (c.V0 == 0x0000u)
                        {
                            c.V0 = 0x009Eu;
                        }
                        else
                        {
                            c.V0 = 0x009Eu;
                            if (c.V1 != c.V0)
                            {
                                goto L_Advance4;
                            }
                            goto L_Call4;
                        }
                        c.V0 = 0x01B9u;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 0x0237u;
                        }
                        else
                        {
                            c.V0 = 0x0237u;
                            if (c.V1 != c.V0)
                            {
                                goto L_Advance4;
                            }
                        }
                    }
                    c.V1 = m.ReadU32(c.S2 + 0x0004u);
                    c.V0 = c.V1 & 0x0A00u;
                    if (c.V0 == 0x0000u)
                    {
                        c.S1 = 0x0000u;
                        goto L_Check4;
                    }
                    c.S1 = 0x0000u;
                    c.A0 = 0x0001u;
                    c.RA = 0x8002A9A8u;
                    Dispatcher.Call(c, m, 0x80060840u);
                    c.V0 = m.ReadU16(c.S0);
                    c.V0 += 0x0001u;
                    m.WriteU16(c.S0, (ushort)c.V0);
                    goto L_Check4;
L_Call4:
                    c.A0 = c.S0 + 0x0002u;
                    c.RA = 0x8002A9C4u;
                    Dispatcher.Call(c, m, 0x8002A3A4u);
L_Advance4:
                    c.V0 = m.ReadU16(c.S0);
                    c.V1 = m.ReadU32(c.S2 + 0x0000u);
                    c.V0 += 0x0001u;
                    m.WriteU16(c.S0, (ushort)c.V0);
                    c.V0 = c.V1 & 0x0A00u;
                    if (c.V0 != 0x0000u)
                    {
                        c.S1 -= 0x0001u;
                    }
                    else
                    {
                        c.S1 -= 0x0001u;
                        c.S1 = 0x0000u;
                    }
// Every pass, held or not, calls 0x8002A3AC with the address after the counter before the exit
// test.
L_Check4:
                    c.A0 = c.S0 + 0x0002u;
                    c.RA = 0x8002A9ECu;
                    Dispatcher.Call(c, m, 0x8002A3ACu);
                    if ((int)c.S1 <= 0x0000)
                    {
                        break;
                    }
                    Irq.Poll(c, m);
                }
                // The limit depends on the signed halfword at 0x801D5DF6: below 2 it is 0x13B,
                // otherwise 0x238. A counter above the limit is set to it with V0=0. For example,
                // with a limit of 0x13B a counter of 0x13C becomes 0x13B.
                c.V0 = (uint)(short)m.ReadU16(c.S3 + 0x0002u);
                c.V0 = ((int)c.V0 < 0x0002) ? 1u : 0u;
                c.V0 ^= 0x0001u;
                if (c.V0 == 0x0000u)
                {
                    c.V1 = 0x013Bu;
                }
                else
                {
                    c.V1 = 0x013Bu;
                    c.V1 = 0x0238u;
                }
                c.V0 = (uint)(short)m.ReadU16(c.S0);
                c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                if (c.V0 == 0x0000u)
                {
                    c.V0 = 0x0000u;
                    goto L_InRange;
                }
                c.V0 = 0x0000u;
                m.WriteU16(c.S0, (ushort)c.V1);
                goto L_Exit;
            }
// This is the default routine, also reachable through the table. It holds at 0x13B, calls
// 0x8002A3A4 at 0x9E and calls 0x8002A3AC after each pass like the routine above, but clamps to
// 0x13C.
L_8002AA2C:
            c.S1 = 0x0003u;
            while (true)
            {
                c.V1 = (uint)(short)m.ReadU16(c.S0);
                c.V0 = 0x009Eu;
                if (c.V1 == c.V0)
                {
                    c.V0 = 0x013Bu;
                }
                else
                {
                    c.V0 = 0x013Bu;
                    if (c.V1 != c.V0)
                    {
                        goto L_Advance5;
                    }
                    c.V1 = m.ReadU32(c.S2 + 0x0004u);
                    c.V0 = c.V1 & 0x0A00u;
                    if (c.V0 == 0x0000u)
                    {
                        c.S1 = 0x0000u;
                        goto L_Check5;
                    }
                    c.S1 = 0x0000u;
                    c.A0 = 0x0001u;
                    c.RA = 0x8002AA64u;
                    Dispatcher.Call(c, m, 0x80060840u);
                    c.V0 = m.ReadU16(c.S0);
                    c.V0 += 0x0001u;
                    m.WriteU16(c.S0, (ushort)c.V0);
                    goto L_Check5;
                }
                c.A0 = c.S0 + 0x0002u;
                c.RA = 0x8002AA80u;
                Dispatcher.Call(c, m, 0x8002A3A4u);
L_Advance5:
                c.V0 = m.ReadU16(c.S0);
                c.V1 = m.ReadU32(c.S2 + 0x0000u);
                c.V0 += 0x0001u;
                m.WriteU16(c.S0, (ushort)c.V0);
                c.V0 = c.V1 & 0x0A00u;
                if (c.V0 != 0x0000u)
                {
                    c.S1 -= 0x0001u;
                }
                else
                {
                    c.S1 -= 0x0001u;
                    c.S1 = 0x0000u;
                }
L_Check5:
                c.A0 = c.S0 + 0x0002u;
                c.RA = 0x8002AAA8u;
                Dispatcher.Call(c, m, 0x8002A3ACu);
                if ((int)c.S1 <= 0x0000)
                {
                    break;
                }
                Irq.Poll(c, m);
            }
            c.V0 = (uint)(short)m.ReadU16(c.S0);
            c.V0 = ((int)c.V0 < 0x013D) ? 1u : 0u;
            if (c.V0 != 0x0000u)
            {
                c.V0 = 0x013Cu;
                goto L_InRange;
            }
            c.V0 = 0x013Cu;
            m.WriteU16(c.S0, (ushort)c.V0);
// Clamped exits return V0=0; in-range exits fall to L_InRange and return 1.
L_Clamped:
            c.V0 = 0x0000u;
            goto L_Exit;
L_InRange:
            c.V0 = 0x0001u;
        }
// Every labelled exit restores S0–S3 and RA and pops the 0x28-byte frame.
L_Exit:
        c.RA = m.ReadU32(c.SP + 0x0020u);
        c.S3 = m.ReadU32(c.SP + 0x001cu);
        c.S2 = m.ReadU32(c.SP + 0x0018u);
        c.S1 = m.ReadU32(c.SP + 0x0014u);
        c.S0 = m.ReadU32(c.SP + 0x0010u);
        c.SP += 0x0028u;
    }

    /// <summary>
    /// Runs the same two routines as the L_8002A780 case of entry_8002A700, with the same V0
    /// results, but has no prologue. It expects S0 to hold the counter address, S2 the flags word
    /// address and A1 the address whose word at +4 selects the routine. Its epilogue pops a
    /// 0x28-byte frame with S0–S3 and RA at SP+0x10 to SP+0x20, the layout entry_8002A700 builds.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8002A780(CpuContext c, IMemory m)
    {
        c.V1 = m.ReadU32(c.A1 + 0x0004u);
        c.V0 = 0x0001u;
        if (c.V1 != c.V0)
        {
            c.V1 = 0x001Du;
        }
        else
        {
            c.V1 = 0x001Du;
            c.S1 = 0x0003u;
            // Up to three passes. Each adds 1 to the counter while the word at S2 keeps a 0xA00
            // bit set, with hold points at 0x78 (which calls 0x80060840 with 3) and 0x92.
            while (true)
            {
                c.V1 = (uint)(short)m.ReadU16(c.S0);
                c.V0 = 0x0078u;
                if (c.V1 == c.V0)
                {
                    c.V0 = 0x0092u;
                }
                else
                {
                    c.V0 = 0x0092u;
                    if (c.V1 != c.V0)
                    {
                        goto L_Advance;
                    }
                    c.V1 = m.ReadU32(c.S2 + 0x0004u);
                    c.V0 = c.V1 & 0x0A00u;
                    if (c.V0 == 0x0000u)
                    {
                        c.S1 = 0x0000u;
                        goto L_Check;
                    }
                    c.S1 = 0x0000u;
                    c.A0 = 0x0001u;
                    c.RA = 0x8002A7C8u;
                    Dispatcher.Call(c, m, 0x80060840u);
                    c.V0 = m.ReadU16(c.S0);
                    c.V0 += 0x0001u;
                    m.WriteU16(c.S0, (ushort)c.V0);
                    goto L_Check;
                }
                c.A0 = 0x0003u;
                c.RA = 0x8002A7E4u;
                Dispatcher.Call(c, m, 0x80060840u);
L_Advance:
                c.V0 = m.ReadU16(c.S0);
                c.V1 = m.ReadU32(c.S2 + 0x0000u);
                c.V0 += 0x0001u;
                m.WriteU16(c.S0, (ushort)c.V0);
                c.V0 = c.V1 & 0x0A00u;
                if (c.V0 != 0x0000u)
                {
                    c.S1 -= 0x0001u;
                }
                else
                {
                    c.S1 -= 0x0001u;
                    c.S1 = 0x0000u;
                }
L_Check:
                if ((int)c.S1 <= 0x0000)
                {
                    break;
                }
                Irq.Poll(c, m);
            }
            // A counter above 0x93 is set to 0x93 and V0 is 0; otherwise V0 is 1.
            c.V0 = (uint)(short)m.ReadU16(c.S0);
            c.V0 = ((int)c.V0 < 0x0094) ? 1u : 0u;
            if (c.V0 != 0x0000u)
            {
                c.V0 = 0x0093u;
                goto L_InRange;
            }
            c.V0 = 0x0093u;
            m.WriteU16(c.S0, (ushort)c.V0);
            goto L_Clamped;
        }
        // One step only, and the word at S2 is not consulted. A counter at 0x1D moves on only when
        // S2+4 has a 0xA00 bit.
        c.V0 = (uint)(short)m.ReadU16(c.S0);
        c.A0 = m.ReadU16(c.S0);
        if (c.V0 != c.V1)
        {
            c.V0 = c.A0 + 0x0001u;
        }
        else
        {
            c.V0 = c.A0 + 0x0001u;
            c.V1 = m.ReadU32(c.S2 + 0x0004u);
            c.V0 = c.V1 & 0x0A00u;
            if (c.V0 == 0x0000u)
            {
                goto L_Clamp;
            }
            c.A0 = 0x0001u;
            c.RA = 0x8002A854u;
            Dispatcher.Call(c, m, 0x80060840u);
            c.V0 = m.ReadU16(c.S0);
            c.V0 += 0x0001u;
        }
        m.WriteU16(c.S0, (ushort)c.V0);
L_Clamp:
        c.V0 = (uint)(short)m.ReadU16(c.S0);
        c.V0 = ((int)c.V0 < 0x001F) ? 1u : 0u;
        if (c.V0 != 0x0000u)
        {
            c.V0 = 0x001Eu;
            goto L_InRange;
        }
        c.V0 = 0x001Eu;
        m.WriteU16(c.S0, (ushort)c.V0);
L_Clamped:
        c.V0 = 0x0000u;
        goto L_Exit;
L_InRange:
        c.V0 = 0x0001u;
L_Exit:
        c.RA = m.ReadU32(c.SP + 0x0020u);
        c.S3 = m.ReadU32(c.SP + 0x001cu);
        c.S2 = m.ReadU32(c.SP + 0x0018u);
        c.S1 = m.ReadU32(c.SP + 0x0014u);
        c.S0 = m.ReadU32(c.SP + 0x0010u);
        c.SP += 0x0028u;
    }
}
