/*
 * Finds an active slot in a structure and fills a record from its size data, and manages small
 * flag-and-counter records. func_80017158 searches two slots of the structure in A0 for one whose
 * word equals A2 and whose flag byte is 1. It then fills a record returned by a dispatched call,
 * either at natural size or scaled by its eighth argument. Two identical groups of helpers act on
 * a record made of a flag byte, a signed halfword counter at +2 and a word at +4: they clear it,
 * start it, set the counter to -1, step the counter away from zero up to ±12, and map the counter
 * to counter*128/12. func_800174A4 reads such a record, turns its counter into a scaled index and
 * drives several dispatched calls with it.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

/// <summary>
/// Gran Turismo 2 recompiled functions.
/// </summary>
public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017158(CpuContext c, IMemory m)
    {
        // Frame is 64 bytes. After this, SP+80, +84, +88 and +92 are the caller's fifth to eighth
        // arguments, and SP+68 and SP+76 are the home slots of A1 and A3.
        c.SP = c.SP - 64u;
        m.WriteU32((c.SP + 56u), c.FP);
        c.FP = c.A0;
        m.WriteU32((c.SP + 32u), c.S2);
        // S2 = -1 means no slot was found. It stays negative unless the search below succeeds.
        c.S2 = 4294967295u;
        m.WriteU32((c.SP + 76u), c.A3);
        // A3 now holds the sixth argument, which is replicated into three bytes before each first
        // call. T0 holds the eighth argument, which selects scaled or unscaled output.
        c.A3 = m.ReadU32((c.SP + 84u));
        c.T0 = m.ReadU32((c.SP + 92u));
        c.A0 = 0u;
        m.WriteU32((c.SP + 68u), c.A1);
        c.A1 = c.FP;
        m.WriteU32((c.SP + 60u), c.RA);
        m.WriteU32((c.SP + 52u), c.S7);
        m.WriteU32((c.SP + 48u), c.S6);
        m.WriteU32((c.SP + 44u), c.S5);
        m.WriteU32((c.SP + 40u), c.S4);
        m.WriteU32((c.SP + 36u), c.S3);
        m.WriteU32((c.SP + 28u), c.S1);
        m.WriteU32((c.SP + 24u), c.S0);
        // S7 is the signed halfword at offset 0 of the structure. Its bits 0-3 and bit 4 are
        // packed into S3 below, and it is copied whole into the scaled record.
        c.S7 = (uint)((short)m.ReadU16(c.FP));
        
        // Checks slot i = 0 and then 1. A slot matches when the word at FP+20+4*i equals A2 and
        // the signed byte at FP+28+i equals 1. The first match wins, so slot 0 is preferred when
        // both match.
        while (true)
        {
            
            c.V1 = c.FP + c.A0;
            c.V0 = m.ReadU32((c.A1 + 20u));
            c.V1 = (uint)((sbyte)m.ReadU8((c.V1 + 28u)));
            c.V0 = c.V0 ^ c.A2;
            c.V0 = (uint)((c.V0) < 1u ? 1 : 0);
            c.V1 = c.V1 ^ 1u;
            c.V1 = (uint)((c.V1) < 1u ? 1 : 0);
            c.V0 = c.V0 & c.V1;
            if ((int)c.V0 != 0)
            {
                goto L1;
            }
            c.A0 = c.A0 + 1u;
            c.V0 = (uint)(((int)c.A0) < 2 ? 1 : 0);
            if (c.V0 == 0u)
            {
                break;
            }
            c.A1 = c.A1 + 4u;
            // Gives the runtime's interrupt poll a chance between iterations of the search.
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        // Reached only with no match. S2 is still -1, so L0 goes straight to the epilogue.
        c.A1 = c.A1 + 4u;
        L0:
        if ((int)c.S2 < 0)
        {
            c.V0 = c.S2 << 1;
            goto L4;
        }
        c.V0 = c.S2 << 1;
        c.V0 = c.FP + c.V0;
        c.S6 = c.S2 << 7;
        c.A0 = c.S7 & 16u;
        c.A0 = c.A0 << 10;
        // The per-slot halfwords at FP+10+2*i and FP+14+2*i act as width and height. S4 and S5
        // keep them in the top 16 bits, so >>17 yields half the sign-extended value.
        c.V1 = (uint)m.ReadU16((c.V0 + 10u));
        c.V0 = (uint)m.ReadU16((c.V0 + 14u));
        c.S4 = c.V1 << 16;
        c.S0 = (uint)(((int)c.S4) >> 16);
        c.S5 = c.V0 << 16;
        c.S1 = (uint)(((int)c.S5) >> 16);
        c.V0 = c.S7 & 15u;
        c.V0 = c.V0 << 2;
        c.V1 = c.S2 << 13;
        c.V0 = c.V0 + c.V1;
        // S3 packs (S7&15)<<2, slot<<13 and (S7&16)<<10. For example, S7=0x13 in slot 1 gives
        // 12+8192+16384=24588. It is also spilled to SP+16 for the scaled path.
        c.S3 = c.A0 | c.V0;
        // A positive eighth argument selects the scaled four-corner path at L2. Zero or a negative
        // value fills the unscaled record here.
        if ((int)c.T0 > 0)
        {
            m.WriteU16((c.SP + 16u), (ushort)c.S3);
            goto L2;
        }
        m.WriteU16((c.SP + 16u), (ushort)c.S3);
        // The sixth argument's byte is repeated into bits 0-23, so 0x80 becomes 0x808080. It is
        // passed with the saved A1 to a dispatched call whose V0 result is the record to fill.
        c.A1 = c.A3 << 8;
        c.A1 = c.A3 | c.A1;
        c.V0 = c.A3 << 16;
        c.A0 = m.ReadU32((c.SP + 68u));
        c.A1 = c.A1 | c.V0;
        c.RA = 2147578436u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148013176u);
        c.V1 = c.V0;
        c.T1 = m.ReadU32((c.SP + 76u));
        // First halfword is the fourth argument minus half the width. For example, 100 with width
        // 32 gives 84.
        c.V0 = (uint)(((int)c.S4) >> 17);
        c.V0 = c.T1 - c.V0;
        m.WriteU16((c.V1 + 0u), (ushort)c.V0);
        c.T1 = m.ReadU32((c.SP + 80u));
        c.V0 = c.T1 + 2u;
        m.WriteU16((c.V1 + 2u), (ushort)c.V0);
        c.T1 = m.ReadU32((c.SP + 88u));
        // A nonzero seventh argument overwrites the default second halfword (fifth argument + 2)
        // with the fifth argument minus half the height.
        if (c.T1 == 0u)
        {
            c.V0 = (uint)(((int)c.S5) >> 17);
        }
        else
        {
            c.V0 = (uint)(((int)c.S5) >> 17);
            c.T1 = m.ReadU32((c.SP + 80u));
            c.V0 = c.T1 - c.V0;
            m.WriteU16((c.V1 + 2u), (ushort)c.V0);
        }
        // Record bytes +4 and +5 get 0 and slot*128+1 (1 or 129). +6 gets the packed S3, and +8
        // and +10 get the full width and height. The second dispatched call receives the saved A1
        // and S7.
        c.A1 = c.S7;
        c.A0 = m.ReadU32((c.SP + 68u));
        c.V0 = c.S6 + 1u;
        m.WriteU16((c.V1 + 6u), (ushort)c.S3);
        m.WriteU8((c.V1 + 4u), (byte)0u);
        m.WriteU8((c.V1 + 5u), (byte)c.V0);
        m.WriteU16((c.V1 + 8u), (ushort)c.S0);
        m.WriteU16((c.V1 + 10u), (ushort)c.S1);
        c.RA = 2147578540u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998276u);
            goto L4;
        L1:
        c.S2 = c.A0;
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto L0;
        L2:
        ;
            // L2: width and height are each multiplied by the eighth argument as signed 32-bit
            // values. Only the low word of each product is used.
            long a = ((long)((int)c.S0) * (long)((int)c.T0));
        c.LO = (uint)a;
        c.HI = (uint)(((ulong)a) >> 32);
        c.V1 = c.LO;
            long b = ((long)((int)c.S1) * (long)((int)c.T0));
        c.LO = (uint)b;
        c.HI = (uint)(((ulong)b) >> 32);
        c.A1 = c.A3 << 8;
        c.A1 = c.A3 | c.A1;
        c.V0 = c.A3 << 16;
        c.A1 = c.A1 | c.V0;
        c.A0 = m.ReadU32((c.SP + 68u));
        c.S3 = c.LO;
        // S0 = width*scale>>8 is the horizontal half-extent, so scale 128 reproduces the unscaled
        // width. For example, width 64 gives 32, putting the edges at x-32 and x+32. S3 keeps
        // height*scale for the vertical extents.
        c.S0 = (uint)(((int)c.V1) >> 8);
        c.RA = 2147578608u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148001892u);
        // The returned record holds four 8-byte corner entries at +4, +12, +20 and +28, each an
        // x,y halfword pair followed by two bytes. Entries +4 and +20 take the left edge; +12 and
        // +28 take the right.
        c.T1 = m.ReadU32((c.SP + 76u));
        c.A1 = c.V0;
        c.V0 = c.T1 - c.S0;
        m.WriteU16((c.A1 + 20u), (ushort)c.V0);
        m.WriteU16((c.A1 + 4u), (ushort)c.V0);
        c.V0 = c.T1 + c.S0;
        m.WriteU16((c.A1 + 28u), (ushort)c.V0);
        m.WriteU16((c.A1 + 12u), (ushort)c.V0);
        // With a zero seventh argument, the top is the fifth argument + 2 and the bottom adds
        // height*scale>>7 to that. A nonzero argument centres instead: the top subtracts and the
        // bottom adds height*scale>>8. For example, height 32 at scale 128 gives y+2..y+34 or
        // y-16..y+16.
        c.T1 = m.ReadU32((c.SP + 88u));
        if (c.T1 == 0u)
        {
            c.S1 = (uint)(((int)c.S3) >> 7);
        }
        else
        {
            c.S1 = (uint)(((int)c.S3) >> 7);
            c.T1 = m.ReadU32((c.SP + 80u));
            c.V0 = (uint)(((int)c.S3) >> 8);
            c.V1 = c.T1 - c.V0;
            m.WriteU16((c.A1 + 14u), (ushort)c.V1);
            m.WriteU16((c.A1 + 6u), (ushort)c.V1);
            goto L3;
        }
        c.T1 = m.ReadU32((c.SP + 80u));
        c.V0 = c.T1 + 2u;
        m.WriteU16((c.A1 + 14u), (ushort)c.V0);
        m.WriteU16((c.A1 + 6u), (ushort)c.V0);
        c.V0 = c.S1 + 2u;
        // L3 adds the vertical extent in V0 to T1 (the fifth argument) for the bottom entries at
        // +20 and +28.
        L3:
        c.V0 = c.T1 + c.V0;
        m.WriteU16((c.A1 + 30u), (ushort)c.V0);
        m.WriteU16((c.A1 + 22u), (ushort)c.V0);
        c.A0 = c.S2 << 1;
        c.A0 = c.FP + c.A0;
        // Corner byte pairs: the first byte is 0 on the left and the width's low byte minus 1 on
        // the right. The second byte is slot*128+1 on top and the height's low byte plus slot*128
        // at the bottom. Halfwords +10 and +18 get S3 from SP+16 and S7.
        m.WriteU8((c.A1 + 24u), (byte)0u);
        m.WriteU8((c.A1 + 8u), (byte)0u);
        c.V0 = (uint)m.ReadU8((c.A0 + 10u));
        c.V1 = c.S6 + 1u;
        m.WriteU8((c.A1 + 17u), (byte)c.V1);
        m.WriteU8((c.A1 + 9u), (byte)c.V1);
        c.V0 = c.V0 - 1u;
        m.WriteU8((c.A1 + 32u), (byte)c.V0);
        m.WriteU8((c.A1 + 16u), (byte)c.V0);
        c.V0 = (uint)m.ReadU8((c.A0 + 14u));
        c.T1 = (uint)m.ReadU16((c.SP + 16u));
        c.V0 = c.V0 + c.S6;
        m.WriteU16((c.A1 + 10u), (ushort)c.T1);
        m.WriteU16((c.A1 + 18u), (ushort)c.S7);
        m.WriteU8((c.A1 + 33u), (byte)c.V0);
        m.WriteU8((c.A1 + 25u), (byte)c.V0);
        L4:
        c.RA = m.ReadU32((c.SP + 60u));
        c.FP = m.ReadU32((c.SP + 56u));
        c.S7 = m.ReadU32((c.SP + 52u));
        c.S6 = m.ReadU32((c.SP + 48u));
        c.S5 = m.ReadU32((c.SP + 44u));
        c.S4 = m.ReadU32((c.SP + 40u));
        c.S3 = m.ReadU32((c.SP + 36u));
        c.S2 = m.ReadU32((c.SP + 32u));
        c.S1 = m.ReadU32((c.SP + 28u));
        c.S0 = m.ReadU32((c.SP + 24u));
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Clears a record by setting the flag byte at +0 and the counter halfword at +2 to 0. The same
    /// layout is used by the stepping and conversion functions.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800173D4(CpuContext c, IMemory m)
    {
        m.WriteU8((c.A0 + 0u), (byte)0u);
        m.WriteU16((c.A0 + 2u), (ushort)0u);
    }

    /// <summary>
    /// Activates a record: flag 1, counter 1, and A1 stored as the word at +4. A counter of 1 lets
    /// the step function count upward.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800173E0(CpuContext c, IMemory m)
    {
        c.V0 = 1u;
        m.WriteU8((c.A0 + 0u), (byte)c.V0);
        c.V0 = 1u;
        m.WriteU16((c.A0 + 2u), (ushort)c.V0);
        m.WriteU32((c.A0 + 4u), c.A1);
    }

    /// <summary>
    /// Sets the counter to 0xFFFF, which reads as -1 signed so the step function moves it downward.
    /// The flag byte is left as it is.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800173F8(CpuContext c, IMemory m)
    {
        c.V0 = 4294967295u;
        m.WriteU16((c.A0 + 2u), (ushort)c.V0);
    }

    /// <summary>
    /// Moves an active record's counter one step away from zero, capped at ±12. Does nothing when
    /// the flag byte is not 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017404(CpuContext c, IMemory m)
    {
        c.V1 = (uint)((sbyte)m.ReadU8((c.A0 + 0u)));
        c.V0 = 1u;
        if (c.V1 == c.V0)
        {
            c.V1 = (uint)m.ReadU16((c.A0 + 2u));
            c.V0 = c.V1 - 1u;
            // Unsigned (v-1) < 11 accepts only 1..11, because 0 and negative halfwords wrap high.
            // For example, 11 becomes 12, while 12 stays 12.
            c.V0 = (uint)((c.V0) < 11u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.V1 + 1u;
            }
            else
            {
                c.V0 = c.V1 + 1u;
                m.WriteU16((c.A0 + 2u), (ushort)c.V0);
            }
            // The re-read means a counter raised in this call is positive and is not lowered.
            // Values -1..-11 step down, so -11 becomes -12 and -12 stays. Zero never moves.
            c.V1 = (uint)((short)m.ReadU16((c.A0 + 2u)));
            c.V0 = (uint)(((int)c.V1) < (-11) ? 1 : 0);
            c.V0 = c.V0 ^ 1u;
            c.V1 = c.V1 >> 31;
            c.V0 = c.V0 & c.V1;
            c.V1 = (uint)m.ReadU16((c.A0 + 2u));
            if (c.V0 == 0u)
            {
                c.V0 = c.V1 - 1u;
            }
            else
            {
                c.V0 = c.V1 - 1u;
                m.WriteU16((c.A0 + 2u), (ushort)c.V0);
            }
        }
    }

    /// <summary>
    /// Returns V0 = 0 for an inactive record. Otherwise V0 = counter*128/12 rounded toward zero,
    /// e.g. 12 gives 128, 6 gives 64 and -12 gives -128. A1 gets the sign-extended counter either
    /// way.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017460(CpuContext c, IMemory m)
    {
        c.V0 = (uint)m.ReadU16((c.A0 + 2u));
        c.V1 = (uint)((sbyte)m.ReadU8((c.A0 + 0u)));
        c.A2 = c.V0 << 16;
        c.V0 = 1u;
        if (c.V1 == c.V0)
        {
            c.A1 = (uint)(((int)c.A2) >> 16);
        }
        else
        {
            c.A1 = (uint)(((int)c.A2) >> 16);
            c.V0 = 0u;
            return;
        }
        c.V1 = 715784192u;
        c.V1 = c.V1 | 43691u;
        // A2>>9 is the sign-extended counter times 128.
        c.V0 = (uint)(((int)c.A2) >> 9);
            long a = ((long)((int)c.V0) * (long)((int)c.V1));
        c.LO = (uint)a;
        c.HI = (uint)(((ulong)a) >> 32);
        // The high product word shifted once rounds down: -1536 gives -129. Subtracting the sign
        // word (-1 for negatives) corrects this to -128.
        c.V0 = (uint)(((int)c.V0) >> 31);
        c.A3 = c.HI;
        c.V1 = (uint)(((int)c.A3) >> 1);
        c.V0 = c.V1 - c.V0;
    }

    /// <summary>
    /// Acts only when the record at A0 has flag byte 1. A1 is stored at +16 of the structure in A2.
    /// A3 and the fifth argument (S6) are passed to two dispatched calls, and the sixth argument is
    /// added to S6 for the second call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800174A4(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 128u;
        m.WriteU32((c.SP + 112u), c.S4);
        c.S4 = c.A0;
        c.T0 = c.A1;
        m.WriteU32((c.SP + 104u), c.S2);
        c.S2 = c.A2;
        m.WriteU32((c.SP + 116u), c.S5);
        c.V0 = 1u;
        m.WriteU32((c.SP + 124u), c.RA);
        m.WriteU32((c.SP + 120u), c.S6);
        m.WriteU32((c.SP + 108u), c.S3);
        m.WriteU32((c.SP + 100u), c.S1);
        m.WriteU32((c.SP + 96u), c.S0);
        c.S3 = (uint)((sbyte)m.ReadU8((c.S4 + 0u)));
        c.S6 = m.ReadU32((c.SP + 144u));
        if (c.S3 == c.V0)
        {
            
            c.S5 = c.A3;
            c.S0 = (uint)((short)m.ReadU16((c.S4 + 2u)));
            // Negative counters -12..-1 are shifted by 12 to 0..11, so both counting directions
            // share one range before scaling.
            if ((int)c.S0 >= 0)
            {
                c.V0 = 715784192u;
            }
            else
            {
                c.V0 = 715784192u;
                c.S0 = c.S0 + 12u;
            }
            c.V0 = c.V0 | 43691u;
            // S0 becomes counter*128/12 by the same division as func_80017460. For example,
            // counter 3 gives 32.
            c.A2 = c.S0 << 7;
            c.V1 = 4288610304u;
            long a = ((long)((int)c.A2) * (long)((int)c.V0));
            c.LO = (uint)a;
            c.HI = (uint)(((ulong)a) >> 32);
            c.V1 = c.V1 | 65535u;
            c.A0 = c.S2;
            c.A1 = 2148663296u;
            c.A1 = c.A1 + 14352u;
            c.V0 = m.ReadU32((c.S2 + 12u));
            c.A2 = (uint)(((int)c.A2) >> 31);
            m.WriteU32((c.S2 + 16u), c.T0);
            // The mask and then the OR force bit 21 (0x200000) on in the word at +12 and keep
            // every other bit.
            c.V0 = c.V0 & c.V1;
            c.V1 = 2097152u;
            c.V0 = c.V0 | c.V1;
            m.WriteU32((c.S2 + 12u), c.V0);
            c.T1 = c.HI;
            c.V0 = (uint)(((int)c.T1) >> 1);
            c.S0 = c.V0 - c.A2;
            c.RA = 2147579208u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998336u);
            c.A0 = 2147811328u;
            c.A0 = c.A0 - 2556u;
            c.A1 = 2147811328u;
            c.A1 = c.A1 - 2540u;
            // The scaled counter and 128 are passed with two fixed addresses. The V0 result is
            // stored at +20 of the structure.
            c.A2 = c.S0;
            c.A3 = 128u;
            c.RA = 2147579236u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147923272u);
            c.A0 = c.SP + 32u;
            // S0 is reused for a fixed address once the scaled counter has been passed. It must
            // survive both following calls.
            c.S0 = 2148532224u;
            m.WriteU32((c.S2 + 20u), c.V0);
            // The word at +4 of the record points to signed halfwords at +0 and +4. Each is passed
            // with the scratch area at SP+32, which lies below the saved registers at SP+96.
            c.V0 = m.ReadU32((c.S4 + 4u));
            c.S0 = c.S0 - 30859u;
            c.A2 = (uint)((short)m.ReadU16((c.V0 + 0u)));
            c.A1 = c.S0;
            c.RA = 2147579268u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060980u);
            c.A0 = c.S2;
            c.A1 = c.SP + 32u;
            c.A2 = c.S5;
            c.A3 = c.S6;
            // Each follow-up call takes the structure, the scratch area, the fourth argument and a
            // position, plus stack arguments 1 (the flag in S3), -2 and 0. S1 holds -2 so it
            // survives the first call.
            c.S1 = 4294967294u;
            m.WriteU32((c.SP + 16u), c.S3);
            m.WriteU32((c.SP + 20u), c.S1);
            m.WriteU32((c.SP + 24u), 0u);
            c.RA = 2147579304u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147922308u);
            c.V0 = m.ReadU32((c.S4 + 4u));
            c.A0 = c.SP + 32u;
            c.A2 = (uint)((short)m.ReadU16((c.V0 + 4u)));
            c.A1 = c.S0;
            c.RA = 2147579324u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060980u);
            c.A0 = c.S2;
            c.A1 = c.SP + 32u;
            // The second call's position is the fifth argument plus the sixth, read from SP+148.
            c.A3 = m.ReadU32((c.SP + 148u));
            c.A2 = c.S5;
            m.WriteU32((c.SP + 16u), c.S3);
            m.WriteU32((c.SP + 20u), c.S1);
            m.WriteU32((c.SP + 24u), 0u);
            c.A3 = c.S6 + c.A3;
            c.RA = 2147579360u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147922308u);
        }
        c.RA = m.ReadU32((c.SP + 124u));
        c.S6 = m.ReadU32((c.SP + 120u));
        c.S5 = m.ReadU32((c.SP + 116u));
        c.S4 = m.ReadU32((c.SP + 112u));
        c.S3 = m.ReadU32((c.SP + 108u));
        c.S2 = m.ReadU32((c.SP + 104u));
        c.S1 = m.ReadU32((c.SP + 100u));
        c.S0 = m.ReadU32((c.SP + 96u));
        c.SP = c.SP + 128u;
    }

    /// <summary>
    /// Same as func_800173D4: clears the flag and the counter.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017608(CpuContext c, IMemory m)
    {
        m.WriteU8((c.A0 + 0u), (byte)0u);
        m.WriteU16((c.A0 + 2u), (ushort)0u);
    }

    /// <summary>
    /// Same effect as func_800173E0, with the counter written before the flag.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017614(CpuContext c, IMemory m)
    {
        c.V0 = 1u;
        m.WriteU16((c.A0 + 2u), (ushort)c.V0);
        m.WriteU8((c.A0 + 0u), (byte)c.V0);
        m.WriteU32((c.A0 + 4u), c.A1);
    }

    /// <summary>
    /// Same as func_800173F8: the counter becomes -1 and the flag is kept.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017628(CpuContext c, IMemory m)
    {
        c.V0 = 4294967295u;
        m.WriteU16((c.A0 + 2u), (ushort)c.V0);
    }

    /// <summary>
    /// Same stepping as func_80017404: counters 1..11 rise, -11..-1 fall, and the limits are ±12.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017634(CpuContext c, IMemory m)
    {
        c.V1 = (uint)((sbyte)m.ReadU8((c.A0 + 0u)));
        c.V0 = 1u;
        if (c.V1 == c.V0)
        {
            c.V1 = (uint)m.ReadU16((c.A0 + 2u));
            c.V0 = c.V1 - 1u;
            c.V0 = (uint)((c.V0) < 11u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.V1 + 1u;
            }
            else
            {
                c.V0 = c.V1 + 1u;
                m.WriteU16((c.A0 + 2u), (ushort)c.V0);
            }
            c.V1 = (uint)((short)m.ReadU16((c.A0 + 2u)));
            c.V0 = (uint)(((int)c.V1) < (-11) ? 1 : 0);
            c.V0 = c.V0 ^ 1u;
            c.V1 = c.V1 >> 31;
            c.V0 = c.V0 & c.V1;
            c.V1 = (uint)m.ReadU16((c.A0 + 2u));
            if (c.V0 == 0u)
            {
                c.V0 = c.V1 - 1u;
            }
            else
            {
                c.V0 = c.V1 - 1u;
                m.WriteU16((c.A0 + 2u), (ushort)c.V0);
            }
        }
    }

    /// <summary>
    /// Same as func_80017460: returns 0 when inactive, otherwise counter*128/12 rounded toward
    /// zero.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017690(CpuContext c, IMemory m)
    {
        c.V0 = (uint)m.ReadU16((c.A0 + 2u));
        c.V1 = (uint)((sbyte)m.ReadU8((c.A0 + 0u)));
        c.A2 = c.V0 << 16;
        c.V0 = 1u;
        if (c.V1 == c.V0)
        {
            c.A1 = (uint)(((int)c.A2) >> 16);
        }
        else
        {
            c.A1 = (uint)(((int)c.A2) >> 16);
            c.V0 = 0u;
            return;
        }
        c.V1 = 715784192u;
        c.V1 = c.V1 | 43691u;
        c.V0 = (uint)(((int)c.A2) >> 9);
            long a = ((long)((int)c.V0) * (long)((int)c.V1));
        c.LO = (uint)a;
        c.HI = (uint)(((ulong)a) >> 32);
        c.V0 = (uint)(((int)c.V0) >> 31);
        c.A3 = c.HI;
        c.V1 = (uint)(((int)c.A3) >> 1);
        c.V0 = c.V1 - c.V0;
    }
}
