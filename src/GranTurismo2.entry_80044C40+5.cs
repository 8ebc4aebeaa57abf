/*
 * Routines that work on the CPU context c and memory m, taking arguments in A0–A3 and stack slots
 * and returning in V0. Two entry points scan up to four 104-byte entries from S1, compare each
 * with a 216-byte record at S3, return -1 on the first failure and then release a frame they did
 * not build. A matrix builder fills three rows of three halfwords from table lookups, products and
 * the routine at 2147965292. Two angle helpers wrap a value into -2048..2047 and take a wrapped
 * difference. The last method eases a value toward a clamped target and stores it in a 144-byte
 * record.
 */
#nullable disable
#pragma warning disable CS0164 // label is defined but never used (caused by unreachable code elimination)

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class GranTurismo2
{
    /// <summary>
    /// Expects a frame that is already in place: at exit it restores RA and S0–S3 from SP+16..32
    /// and pops 40 bytes it never pushed. A3=0 lets entries 0 and 1 skip the checks, and A2=1 sends
    /// every other entry to them. V0 ends as -1 (uint.MaxValue) on a failed check or a zero
    /// pointer. If all four entries pass, it ends as the byte at S1+1560 minus 1 on the first
    /// branch or plus 1 on the second.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80044C40(CpuContext c, IMemory m)
    {
        c.A3 = 0u;
        c.A2 = 1u;
        // The signed halfword at S1+1708 chooses the branch: the first loop runs when it is below
        // the incoming A0, and the second loop runs otherwise.
        c.V1 = (uint)(short)m.ReadU16(c.S1 + 1708u);
        c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
        c.A0 = c.S1;
        if (c.V0 == 0u) goto L_80044c90;
        c.A1 = 0u;
        c.V0 = (uint)m.ReadU8(c.S1 + 1560u);
        // T0 holds the success result; a stored byte of 0 yields 0xFFFFFFFF, which equals the
        // failure code.
        c.T0 = c.V0 - 1u;
        do
        {
            // A1 counts the entries 0..3 while A0 steps 104 bytes per entry from S1; reaching
            // index 4 returns T0.
            c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
            if (c.V0 == 0u) { c.V0 = c.T0; goto L_80044d68; }
            c.V0 = c.T0;
            // With A3 zero, indices 0 and 1 jump straight to the advance step with no check.
            if (c.A3 != 0u) goto L_80044c8c;
            c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
            if (c.V0 != 0u) goto L_80044CB4;
        L_80044c8c:
            if (c.A2 != 0u) goto L_80044ca0;
            c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
            if (c.V0 == 0u) { c.V0 = c.T0; goto L_80044d68; }
        L_80044ca0:
            c.V0 = m.ReadU32(c.A0 + 1128u);
            // The record offset is 216 × (A1>>1), built as ((V1·8−V1)·4−V1)·8, so entries 0 and 1
            // share the record at S3 and entries 2 and 3 share the one at S3+216.
            c.V1 = (uint)((int)c.A1 >> 1);
            // A zero word at entry+1128 ends the scan with -1.
            if (c.V0 == 0u) goto L_80044d4c;
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.S3 + c.V0;
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 510u);
            c.V1 = (uint)(short)m.ReadU16(c.A0 + 1188u);
            // The check fails when the record's signed halfword at +510 is below the entry's
            // halfword at +1188; equal values pass. Example: byte 5, with entries 2 and 3 both
            // passing, gives 4.
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) { c.V0 = uint.MaxValue; goto L_80044d68; }
            c.V0 = uint.MaxValue;
        L_80044CB4:
            c.A0 = c.A0 + 104u;
            c.A1 = c.A1 + 1u;
            Irq.Poll(c,m);
        } while (true);
    L_80044c90:
        c.V0 = (uint)((int)c.A1 < (int)c.V1 ? 1 : 0);
        c.A1 = 0u;
        if (c.V0 == 0u) goto L_80044d4c;
        c.V0 = (uint)m.ReadU8(c.S1 + 1560u);
        c.A0 = c.S1;
        // On this branch the byte plus 1 is the success value; 255 gives 256 because the byte is
        // widened before the add.
        c.T0 = c.V0 + 1u;
        do
        {
            c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
            if (c.V0 == 0u) { c.V0 = c.T0; goto L_80044d68; }
            c.V0 = c.T0;
            if (c.A3 != 0u) goto L_80044ce0;
            c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
            if (c.V0 != 0u) goto L_80044D64;
        L_80044ce0:
            if (c.A2 != 0u) goto L_80044cf4;
            c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
            if (c.V0 == 0u) { c.V0 = c.T0; goto L_80044d68; }
        L_80044cf4:
            c.V0 = m.ReadU32(c.A0 + 1128u);
            c.V1 = (uint)((int)c.A1 >> 1);
            if (c.V0 == 0u) goto L_80044d4c;
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.S3 + c.V0;
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 508u);
            c.V1 = (uint)(short)m.ReadU16(c.A0 + 1162u);
            // Negating one factor, flooring the product with the arithmetic shift by 12 and
            // negating again gives ceil(halfword(+1162) × halfword(+508) / 4096); for example 100
            // × 50 = 5000 gives 2.
            c.V0 = 0u - c.V0;
            { long a=(long)(int)c.V1*(long)(int)c.V0; c.LO=(uint)a; c.HI=(uint)(a>>32); }
            c.V1 = (uint)(short)m.ReadU16(c.A0 + 1188u);
            c.T1 = c.LO;
            c.V0 = (uint)((int)c.T1 >> 12);
            c.V0 = 0u - c.V0;
            // Shifting left and then arithmetically right by 16 keeps the low 16 bits as a signed
            // value, so a result above 32767 wraps negative.
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            // This check fails with -1 when the entry's halfword at +1188 is below the scaled
            // value.
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V1 != 0u) { c.V0 = uint.MaxValue; goto L_80044d68; }
            c.V0 = uint.MaxValue;
        L_80044D64:
            c.A0 = c.A0 + 104u;
            c.A1 = c.A1 + 1u;
            Irq.Poll(c,m);
        } while (true);
    L_80044d4c:
        c.V0 = uint.MaxValue;
    L_80044d68:
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Does the same two scans and the same frame release as entry_80044C40, except that A3=1, so
    /// indices 0 and 1 are checked as well. All four entries must then pass before the byte ±1
    /// result is returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80044C48(CpuContext c, IMemory m)
    {
        c.A3 = 1u;
        c.A2 = 1u;
        c.V1 = (uint)(short)m.ReadU16(c.S1 + 1708u);
        c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
        c.A0 = c.S1;
        if (c.V0 == 0u) goto L_80044c9c;
        c.A1 = 0u;
        c.V0 = (uint)m.ReadU8(c.S1 + 1560u);
        c.T0 = c.V0 - 1u;
        do
        {
            c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
            if (c.V0 == 0u) { c.V0 = c.T0; goto L_80044D78; }
            c.V0 = c.T0;
            if (c.A3 != 0u) goto L_80044c98;
            c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
            if (c.V0 != 0u) goto L_80044CC0;
        L_80044c98:
            if (c.A2 != 0u) goto L_80044cac;
            c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
            if (c.V0 == 0u) { c.V0 = c.T0; goto L_80044D78; }
        L_80044cac:
            c.V0 = m.ReadU32(c.A0 + 1128u);
            c.V1 = (uint)((int)c.A1 >> 1);
            if (c.V0 == 0u) goto L_80044D5C;
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.S3 + c.V0;
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 510u);
            c.V1 = (uint)(short)m.ReadU16(c.A0 + 1188u);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) { c.V0 = uint.MaxValue; goto L_80044D78; }
            c.V0 = uint.MaxValue;
        L_80044CC0:
            c.A0 = c.A0 + 104u;
            c.A1 = c.A1 + 1u;
            Irq.Poll(c,m);
        } while (true);
    L_80044c9c:
        c.V0 = (uint)((int)c.A1 < (int)c.V1 ? 1 : 0);
        c.A1 = 0u;
        if (c.V0 == 0u) goto L_80044D5C;
        c.V0 = (uint)m.ReadU8(c.S1 + 1560u);
        c.A0 = c.S1;
        c.T0 = c.V0 + 1u;
        do
        {
            c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
            if (c.V0 == 0u) { c.V0 = c.T0; goto L_80044D78; }
            c.V0 = c.T0;
            if (c.A3 != 0u) goto L_80044cec;
            c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
            if (c.V0 != 0u) goto L_80044D74;
        L_80044cec:
            if (c.A2 != 0u) goto L_80044d00;
            c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
            if (c.V0 == 0u) { c.V0 = c.T0; goto L_80044D78; }
        L_80044d00:
            c.V0 = m.ReadU32(c.A0 + 1128u);
            c.V1 = (uint)((int)c.A1 >> 1);
            if (c.V0 == 0u) goto L_80044D5C;
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.S3 + c.V0;
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 508u);
            c.V1 = (uint)(short)m.ReadU16(c.A0 + 1162u);
            c.V0 = 0u - c.V0;
            { long a=(long)(int)c.V1*(long)(int)c.V0; c.LO=(uint)a; c.HI=(uint)(a>>32); }
            c.V1 = (uint)(short)m.ReadU16(c.A0 + 1188u);
            c.T1 = c.LO;
            c.V0 = (uint)((int)c.T1 >> 12);
            c.V0 = 0u - c.V0;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V1 != 0u) { c.V0 = uint.MaxValue; goto L_80044D78; }
            c.V0 = uint.MaxValue;
        L_80044D74:
            c.A0 = c.A0 + 104u;
            c.A1 = c.A1 + 1u;
            Irq.Poll(c,m);
        } while (true);
    L_80044D5C:
        c.V0 = uint.MaxValue;
    L_80044D78:
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Takes three angles: A3 and the caller's stack slots at SP+16 and SP+20 (SP+72 and SP+76
    /// after this 56-byte frame). Each angle is masked to 0..4095 and doubled to index halfword
    /// tables at T1 and T0, whose bases lie 2048 bytes apart. Output rows go to the A1 pointer
    /// first, then A0, then A2. A0 and A2 are kept in the caller's argument slots SP+56 and SP+64
    /// and reloaded after each call, because those registers are reused for call arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr1_race_rotation_matrix_from_three_angles(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 56u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A1;
        c.T1 = 2148073472u;
        c.T1 = c.T1 + 12624u;
        c.T0 = 2148073472u;
        c.T0 = c.T0 + 14672u;
        c.A3 = c.A3 & 4095u;
        m.WriteU32(c.SP + 64u, c.A2);
        c.A2 = m.ReadU32(c.SP + 72u);
        c.V1 = m.ReadU32(c.SP + 76u);
        c.A3 = c.A3 << 1;
        m.WriteU32(c.SP + 52u, c.RA);
        m.WriteU32(c.SP + 48u, c.FP);
        m.WriteU32(c.SP + 44u, c.S7);
        m.WriteU32(c.SP + 40u, c.S6);
        m.WriteU32(c.SP + 36u, c.S5);
        m.WriteU32(c.SP + 32u, c.S4);
        m.WriteU32(c.SP + 28u, c.S3);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 56u, c.A0);
        c.A2 = c.A2 & 4095u;
        c.A2 = c.A2 << 1;
        c.A0 = c.A2 + c.T1;
        c.V1 = c.V1 & 4095u;
        c.V1 = c.V1 << 1;
        c.V0 = c.V1 + c.T0;
        // S3 and S4 come from the first angle, S0 and S5 from the second, and S2 and S6 from the
        // third. S3, S0 and S2 read the table at T1, and the others read the table at T0.
        c.S6 = (uint)(short)m.ReadU16(c.V0);
        c.V0 = c.A3 + c.T1;
        c.A3 = c.A3 + c.T0;
        c.A2 = c.A2 + c.T0;
        c.V1 = c.V1 + c.T1;
        c.S0 = (uint)(short)m.ReadU16(c.A0);
        c.S3 = (uint)(short)m.ReadU16(c.V0);
        c.S4 = (uint)(short)m.ReadU16(c.A3);
        c.S5 = (uint)(short)m.ReadU16(c.A2);
        c.S2 = (uint)(short)m.ReadU16(c.V1);
        c.A0 = c.S6;
        c.A1 = c.S0;
        c.RA = 2147766088u;
        // The routine at 2147965292 takes A0 and A1 and returns V0. These four calls give S7 from
        // (S6,S0), FP from (S2,S0), row A1[0] from (S6,S5) and row A1[1] from (S2,S5).
        Dispatcher.Call(c,m,2147965292u);
        c.A0 = c.S2;
        c.A1 = c.S0;
        c.S7 = c.V0;
        c.RA = 2147766104u;
        Dispatcher.Call(c,m,2147965292u);
        c.A0 = c.S6;
        c.A1 = c.S5;
        c.FP = c.V0;
        c.RA = 2147766120u;
        Dispatcher.Call(c,m,2147965292u);
        c.A0 = c.S2;
        c.A1 = c.S5;
        m.WriteU16(c.S1,(ushort)c.V0);
        c.RA = 2147766136u;
        Dispatcher.Call(c,m,2147965292u);
        { long a=(long)(int)c.S7*(long)(int)c.S3; c.LO=(uint)a; c.HI=(uint)(a>>32); }
        c.A0 = c.LO;
        c.V1 = 0u - c.S2;
        { long a=(long)(int)c.V1*(long)(int)c.S4; c.LO=(uint)a; c.HI=(uint)(a>>32); }
        // Row A1[2] is the negated second-angle entry from the T1 table.
        c.S0 = 0u - c.S0;
        m.WriteU16(c.S1 + 2u, (ushort)c.V0);
        c.V1 = c.LO;
        c.V0 = c.A0 + c.V1;
        // Adding 4095 to a negative sum before the shift by 12 rounds toward zero, as a signed
        // divide by 4096 does: -1 becomes 0 and -4097 becomes -1.
        if ((int)c.V0 < 0) goto L_80045354;
        m.WriteU16(c.S1 + 4u, (ushort)c.S0);
        goto L_80045364;
    L_80045354:
        m.WriteU16(c.S1 + 4u, (ushort)c.S0);
        c.V0 = c.V0 + 4095u;
    L_80045364:
        { long a=(long)(int)c.FP*(long)(int)c.S3; c.LO=(uint)a; c.HI=(uint)(a>>32); }
        c.V1 = c.LO;
        { long a=(long)(int)c.S6*(long)(int)c.S4; c.LO=(uint)a; c.HI=(uint)(a>>32); }
        c.T2 = m.ReadU32(c.SP + 56u);
        c.V0 = (uint)((int)c.V0 >> 12);
        m.WriteU16(c.T2,(ushort)c.V0);
        c.T0 = c.LO;
        // Row A0[1] = (FP·S3 + S6·S4)/4096; row A0[2] is the call result for (S5,S3).
        c.V0 = c.V1 + c.T0;
        if ((int)c.V0 < 0) goto L_800453A4;
        c.A0 = c.S5;
        goto L_800453B0;
    L_800453A4:
        c.A0 = c.S5;
        c.V0 = c.V0 + 4095u;
    L_800453B0:
        c.A1 = c.S3;
        c.T2 = m.ReadU32(c.SP + 56u);
        c.V0 = (uint)((int)c.V0 >> 12);
        m.WriteU16(c.T2 + 2u, (ushort)c.V0);
        c.RA = 2147766256u;
        Dispatcher.Call(c,m,2147965292u);
        { long a=(long)(int)c.S7*(long)(int)c.S4; c.LO=(uint)a; c.HI=(uint)(a>>32); }
        c.V1 = c.LO;
        { long a=(long)(int)c.S2*(long)(int)c.S3; c.LO=(uint)a; c.HI=(uint)(a>>32); }
        c.T2 = m.ReadU32(c.SP + 56u);
        c.T0 = c.LO;
        c.V1 = c.V1 + c.T0;
        if ((int)c.V1 < 0) goto L_80045404;
        m.WriteU16(c.T2 + 4u, (ushort)c.V0);
        goto L_80045410;
    L_80045404:
        m.WriteU16(c.T2 + 4u, (ushort)c.V0);
        c.V1 = c.V1 + 4095u;
    L_80045410:
        { long a=(long)(int)c.FP*(long)(int)c.S4; c.LO=(uint)a; c.HI=(uint)(a>>32); }
        c.A0 = c.LO;
        c.V0 = 0u - c.S6;
        { long a=(long)(int)c.V0*(long)(int)c.S3; c.LO=(uint)a; c.HI=(uint)(a>>32); }
        c.T2 = m.ReadU32(c.SP + 64u);
        c.V0 = (uint)((int)c.V1 >> 12);
        m.WriteU16(c.T2,(ushort)c.V0);
        c.T0 = c.LO;
        c.V0 = c.A0 + c.T0;
        if ((int)c.V0 < 0) goto L_80045450;
        c.A0 = c.S5;
        goto L_8004545C;
    L_80045450:
        c.A0 = c.S5;
        c.V0 = c.V0 + 4095u;
    L_8004545C:
        c.A1 = c.S4;
        c.T2 = m.ReadU32(c.SP + 64u);
        c.V0 = (uint)((int)c.V0 >> 12);
        m.WriteU16(c.T2 + 2u, (ushort)c.V0);
        c.RA = 2147766372u;
        Dispatcher.Call(c,m,2147965292u);
        c.T2 = m.ReadU32(c.SP + 64u);
        m.WriteU16(c.T2 + 4u, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 52u);
        c.FP = m.ReadU32(c.SP + 48u);
        c.S7 = m.ReadU32(c.SP + 44u);
        c.S6 = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 56u;
    }
    /// <summary>
    /// Wraps the signed value in A0 into -2048..2047 in steps of 4096 and returns it in V0, with A0
    /// left holding the same value. A value below -2048 gains 4096 until it is in range; any other
    /// value loses 4096 while it is 2048 or more. Examples: 5000 → 904, 2048 → -2048, -5000 → -904.
    /// Each loop step polls interrupts.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800450A0(CpuContext c, IMemory m)
    {
        c.V0 = (uint)((int)c.A0 < -2048 ? 1 : 0);
        if (c.V0 != 0u) goto L_800450C0;
        c.V0 = (uint)((int)c.A0 < 2048 ? 1 : 0);
        goto L_800450D4;
    L_800450C0:
        c.V0 = (uint)((int)c.A0 < 2048 ? 1 : 0);
        c.A0 = c.A0 + 4096u;
        do
        {
            c.V0 = (uint)((int)c.A0 < -2048 ? 1 : 0);
            if (c.V0 == 0u) break;
            c.A0 = c.A0 + 4096u;
            Irq.Poll(c,m);
        } while (true);
        // The paired +4096 and −4096 leave the value unchanged.
        c.A0 = c.A0 + 4096u;
        c.A0 = c.A0 - 4096u;
        c.V0 = c.A0;
        return;
    L_800450d0:
        c.V0 = (uint)((int)c.A0 < 2048 ? 1 : 0);
    L_800450D4:
        if (c.V0 == 0u) goto L_800450e4;
        c.A0 = c.A0 - 4096u;
        c.A0 = c.A0 + 4096u;
        c.V0 = c.A0;
        return;
    L_800450e4:
        c.A0 = c.A0 - 4096u;
        Irq.Poll(c,m);
        goto L_800450d0;
    }
    /// <summary>
    /// Passes each argument to the routine at 2147766432, which is 0x800450A0, the address in
    /// entry_800450A0's name. It subtracts the second result from the first and applies at most one
    /// ±4096 step toward -2048..2047. Example: 2000 and -2000 differ by 4000, which becomes -96. S0
    /// carries A1 across the first call and then holds the first result across the second.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800450E0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 20u, c.RA);
        c.S0 = c.A1;
        c.RA = 2147766516u;
        Dispatcher.Call(c,m,2147766432u);
        c.A0 = c.S0;
        c.S0 = c.V0;
        c.RA = 2147766528u;
        Dispatcher.Call(c,m,2147766432u);
        c.S0 = c.S0 - c.V0;
        // A difference of 2048 or more loses 4096 and one below -2048 gains 4096, so exactly 2048
        // maps to -2048.
        c.V0 = (uint)((int)c.S0 < 2048 ? 1 : 0);
        if (c.V0 == 0u) goto L_80045138;
        c.V0 = (uint)((int)c.S0 < -2048 ? 1 : 0);
        goto L_8004514C;
    L_80045138:
        c.V0 = (uint)((int)c.S0 < -2048 ? 1 : 0);
        c.S0 = c.S0 - 4096u;
        goto L_80045154;
    L_8004514C:
        if (c.V0 == 0u) goto L_80045154;
        c.V0 = c.S0;
        c.S0 = c.S0 + 4096u;
    L_80045154:
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Computes S1, stores it as a word at +140 of the 144-byte record at 528482304 + 144 ×
    /// byte(A0+1116), and stores the halfword at A0+1800 at A0+1566. It then calls the routine at
    /// 2147701564 with A0 and that halfword, and passes S1 and that result to the routine at
    /// 2147965532. That call's V0 is left as the result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80045138(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 4096u;
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 28u, c.RA);
        c.V1 = (uint)m.ReadU16(c.S2 + 1560u);
        c.V0 = 257u;
        c.S0 = c.S2 + 880u;
        // Only a halfword of exactly 257 at A0+1560 runs the computation; any other value stores
        // the default of 4096.
        if (c.V1 != c.V0) goto L_80045290;
        c.T0 = 528482304u;
        c.V0 = m.ReadU32(c.S2 + 1572u);
        c.V1 = (uint)m.ReadU8(c.S2 + 1116u);
        c.A0 = c.V0;
        // The word at A0+1572 is sign-extended, shifted left 12 and split into A1:A0 (high:low).
        // The record word at +128 is sign-extended into A3:A2, which gives two 64-bit arguments
        // for the routine at 2148032644.
        c.A1 = (uint)((int)c.V0 >> 31);
        c.A1 = c.A1 << 12;
        c.V0 = c.A0 >> 20;
        c.A1 = c.A1 | c.V0;
        c.A0 = c.A0 << 12;
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.T0;
        c.V0 = m.ReadU32(c.V0 + 128u);
        c.A2 = c.V0;
        c.A3 = (uint)((int)c.V0 >> 31);
        c.RA = 2147766700u;
        Dispatcher.Call(c,m,2148032644u);
        c.S1 = c.V0;
        // The result is capped at 4096 and then raised to at least the word at A0+940 (S0+60).
        // Because the cap is tested first, a capped value skips the floor.
        c.V0 = (uint)((int)c.S1 < 4097 ? 1 : 0);
        if (c.V0 != 0u) goto L_80045180;
        c.S1 = 4096u;
        goto L_80045194;
    L_80045180:
        c.V1 = m.ReadU32(c.S0 + 60u);
        c.V0 = (uint)((int)c.S1 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0u) goto L_80045190;
        c.V0 = 2290614272u;
        goto L_80045194;
    L_80045190:
        c.V0 = 2290614272u;
        c.S1 = c.V1;
    L_80045194:
        c.V0 = 2290614272u;
        c.V1 = (uint)m.ReadU16(c.S0 + 40u);
        // Multiplying by 0x88888889, adding the dividend to HI, shifting right 5 and subtracting
        // the sign gives a signed division by 60, here of halfword(A0+920)·4096; a halfword of 15
        // gives 1024.
        c.V0 = c.V0 | 34953u;
        c.V1 = c.V1 << 12;
        { long a=(long)(int)c.V1*(long)(int)c.V0; c.LO=(uint)a; c.HI=(uint)(a>>32); }
        c.A0 = (uint)m.ReadU8(c.S2 + 1116u);
        c.A2 = 528482304u;
        c.V0 = c.A0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.A2;
        c.T0 = m.ReadU32(c.V0 + 128u);
        c.T1 = c.HI;
        c.A1 = c.T1 + c.V1;
        c.A1 = (uint)((int)c.A1 >> 5);
        c.V1 = (uint)((int)c.V1 >> 31);
        c.V1 = c.A1 - c.V1;
        // If the quotient is below the record's +128 word, the target A3 comes from the same
        // 64-bit call on quotient<<12 and is floored at the A0+940 word without a cap. Otherwise
        // the target is 4096.
        c.V0 = (uint)((int)c.V1 < (int)c.T0 ? 1 : 0);
        if (c.V0 == 0u) goto L_800451e0;
        c.A3 = 4096u;
        c.A0 = c.V1;
        c.A1 = (uint)((int)c.V1 >> 31);
        c.A2 = c.T0;
        c.A3 = (uint)((int)c.T0 >> 31);
        c.A1 = c.A1 << 12;
        c.V0 = c.A0 >> 20;
        c.A1 = c.A1 | c.V0;
        c.A0 = c.A0 << 12;
        c.RA = 2147766864u;
        Dispatcher.Call(c,m,2148032644u);
        c.A0 = m.ReadU32(c.S0 + 60u);
        c.A3 = c.V0;
        c.V0 = (uint)((int)c.A3 < (int)c.A0 ? 1 : 0);
        if (c.V0 == 0u) goto L_800451c8;
        c.A3 = c.A0;
        goto L_800451c8;
    L_800451e0:
        c.A3 = 4096u;
    L_800451c8:
        if (c.A3 == c.S1) goto L_80045290;
        c.V0 = 528482304u;
        c.V0 = m.ReadU32(c.V0);
        c.V1 = (uint)(short)m.ReadU16(c.S2 + 1800u);
        c.V0 = c.V0 << 9;
        // The step is the signed bits 7–22 of the first word at 528482304, times
        // halfword(A0+1800), shifted right 12.
        c.A0 = (uint)((int)c.V0 >> 16);
        { long a=(long)(int)c.A0*(long)(int)c.V1; c.LO=(uint)a; c.HI=(uint)(a>>32); }
        c.V0 = (uint)((int)c.S1 < (int)c.A3 ? 1 : 0);
        c.T1 = c.LO;
        // S1 moves by the step toward A3 and is set to A3 if it passes it: 3000 toward 3500 with a
        // step of 800 reaches 3800, which is clipped to 3500.
        if (c.V0 == 0u) goto L_8004526c;
        c.A0 = (uint)((int)c.T1 >> 12);
        c.S1 = c.S1 + c.A0;
        c.V0 = (uint)((int)c.A3 < (int)c.S1 ? 1 : 0);
        goto L_80045284;
    L_8004526c:
        c.A0 = (uint)((int)c.T1 >> 12);
        c.S1 = c.S1 - c.A0;
        c.V0 = (uint)((int)c.S1 < (int)c.A3 ? 1 : 0);
    L_80045284:
        if (c.V0 == 0u) goto L_80045290;
        c.S1 = c.A3;
    L_80045290:
        c.V1 = (uint)m.ReadU8(c.S2 + 1116u);
        c.A0 = 528482304u;
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.A0;
        // Every path, including the non-257 default, reaches this store.
        m.WriteU32(c.V0 + 140u, c.S1);
        c.S0 = (uint)(short)m.ReadU16(c.S2 + 1800u);
        c.A0 = c.S2;
        c.A1 = c.S0;
        c.RA = 2147767012u;
        Dispatcher.Call(c,m,2147701564u);
        c.A0 = c.S1;
        c.A1 = c.V0;
        m.WriteU16(c.S2 + 1566u,(ushort)c.S0);
        c.RA = 2147767028u;
        Dispatcher.Call(c,m,2147965532u);
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
