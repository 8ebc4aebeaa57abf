/*
 * Updates an index, a toggle and several wrapping counters held in a state block addressed by S2,
 * then looks up an entry for the selected record and hands it to a handler chosen by the entry's
 * type. Register values live in CpuContext and memory is reached through IMemory, while other
 * routines are called by address through Dispatcher.Call, with results coming back in V0. Control
 * first applies edits driven by the flags word and a mode byte, then branches on the counter at
 * S2+261 into the lookup. The lookup stores a computed value in a global word and picks one of
 * four handlers from the entry's low 4 bits. func_80010A84 repeats the same steps from the mode
 * check onward using registers its caller already set, and both routines end by restoring RA and
 * S0–S3 from a 40-byte stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Expects S2 to point at the state block and SP to point at a frame with RA and S0–S3 saved at
    /// SP+16..SP+32. S0 receives the flags word and S1 the mode byte, and S3 is set to 1 when flag
    /// 2048 is seen; all three are read until the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010A38(CpuContext c, IMemory m)
    {
        // Forms a fixed global address as 2149384192 - 26400 + 49020; the byte at offset 10 from
        // it becomes the mode in S1.
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 26400u;
        c.A0 = 49020u;
        // Two-step load: the word at S2+156 is a pointer, and the word at offset 108 of its target
        // becomes the flags word S0 that every later bit test reads.
        c.V1 = m.ReadU32(c.S2 + 156u);
        c.V0 = c.V0 + c.A0;
        c.S0 = m.ReadU32(c.V1 + 108u);
        c.S1 = (uint)m.ReadU8(c.V0 + 10u);
        c.V1 = c.S0 & 2048u;
        // Flag 2048 bumps the counter byte at S2+261 and marks S3, and the counter wraps from 3
        // back to 0, so a value of 2 becomes 0 rather than 3.
        if (c.V1 == 0u) goto l0;
        c.V0 = (uint)m.ReadU8(c.S2 + 261u);  //lbu        $v0, 0x105($s2)
        c.V0 = c.V0 + 1u;
        m.WriteU8(c.S2 + 261u, (byte)c.V0);  //sb         $v0, 0x105($s2)
        // Masking to 8 bits matches the stored byte, so 255+1 compares as 0, not 256.
        c.V0 = c.V0 & 255u;  //andi       $v0, $v0, 0xff
        c.V0 = c.V0 ^ 3u;
        c.S3 = 1u;  //ori        $s3, $zero, 0x1
        if (c.V0 != 0u) goto l0;
        m.WriteU8(c.S2 + 261u, (byte)0);  //sb         $zero, 0x105($s2)
    l0:
        c.V0 = 6u;  //ori        $v0, $zero, 0x6
        // Mode 0 goes to the toggle at l3, mode 6 goes to the halfword check, and any other mode
        // goes to the index cycling at l4; A0 is loaded before the test because l4 needs it.
        if (c.S1 == 0u) goto l3;
        c.A0 = 2148204544u;
        if (c.S1 != c.V0) goto l4;
        c.V0 = 2148204544u;
        c.V0 = c.V0 - 27392u;
        c.A0 = c.V0 + 4u;
        // A nonzero halfword here skips every mode-6 edit and goes straight to the counter flags.
        c.V0 = (uint)m.ReadU16(c.A0 + 28u);  //lhu        $v0, 0x1c($a0)
        if (c.V0 != 0u) goto l8;
        // Exactly 16 stores 255 and exactly 4096 stores 1 into byte 421 of the selected record;
        // having both bits set or neither changes nothing.
        c.V1 = c.S0 & 4112u;  //andi       $v1, $s0, 0x1010
        c.V0 = 16u;  //ori        $v0, $zero, 0x10
        if (c.V1 == c.V0) goto l1;
        c.V0 = 4096u;
        if (c.V1 == c.V0) goto l2;
        goto l8;
    l1:
        c.V0 = (uint)m.ReadU8(c.S2 + 268u);  //lbu        $v0, 0x10c($s2)
        // Multiplies the index by 2880 using shifts: times 3, then times 15 (x<<4 minus x), then
        // times 64, so index 2 gives 6*15*64 = 5760.
        c.V1 = c.V0 << 1;  //sll        $v1, $v0, 1
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 6;
        c.V0 = c.V0 + c.A0;
        // The low byte of uint.MaxValue is 255, which is the value the byte store keeps.
        c.V1 = uint.MaxValue;
        m.WriteU8(c.V0 + 421u, (byte)c.V1);  //sb         $v1, 0x1a5($v0)
        goto l8;
    l2:
        c.V0 = (uint)m.ReadU8(c.S2 + 268u);  //lbu        $v0, 0x10c($s2)
        c.V1 = c.V0 << 1;  //sll        $v1, $v0, 1
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 6;
        c.V0 = c.V0 + c.A0;
        c.V1 = 1u;  //ori        $v1, $zero, 0x1
        m.WriteU8(c.V0 + 421u, (byte)c.V1);  //sb         $v1, 0x1a5($v0)
        goto l8;
    l3:
        c.V0 = c.S0 & 256u;
        if (c.V0 == 0u) goto l8;
        c.V0 = (uint)m.ReadU8(c.S2 + 259u);  //lbu        $v0, 0x103($s2)
        c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
        m.WriteU8(c.S2 + 259u, (byte)c.V0);  //sb         $v0, 0x103($s2)
        goto l8;
    l4:
        c.V0 = (uint)m.ReadU8(c.S2 + 268u);  //lbu        $v0, 0x10c($s2)
        // Uses the same 2880-byte stride as above, but from base - 27392 without the +4.
        c.A0 = c.A0 - 27392u;
        c.V1 = c.V0 << 1;  //sll        $v1, $v0, 1
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 6;
        c.A0 = c.A0 + c.V0;
        c.V1 = c.S0 & 3u;  //andi       $v1, $s0, 0x3
        c.V0 = 1u;  //ori        $v0, $zero, 0x1
        // The sign-extended byte at offset 2308 of the record is the current value, and S0 & 3
        // equal to 1 steps it down while 2 steps it up; 0 or 3 leaves the index unchanged.
        c.A0 = (uint)(sbyte)m.ReadU8(c.A0 + 2308u);  //lb         $a0, 0x904($a0)
        if (c.V1 == c.V0) goto l5;
        c.V0 = 2u;  //ori        $v0, $zero, 0x2
        if (c.V1 == c.V0) goto l6;
        goto l8;
    l5:
        c.V0 = 2u;  //ori        $v0, $zero, 0x2
        // Stepping down from 1 gives 0, which is replaced by the upper bound in A1, so the value
        // wraps; with A1 = 4, the value 1 becomes 4.
        c.A0 = c.A0 - 1u;
        if (c.A0 != 0u) goto l7;
        c.A0 = c.A1;  //or         $a0, $a1, $zero
        goto l7;
    l6:
        c.A0 = c.A0 + 1u;
        c.V0 = (uint)((int)c.A1 < (int)c.A0 ? 1 : 0);
        if (c.V0 == 0u) goto l7;
        c.A0 = 1u;  //ori        $a0, $zero, 0x1
    l7:
        c.RA = 2147552188u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147551612u);
        m.WriteU8(c.S2 + 268u, (byte)c.V0);  //sb         $v0, 0x10c($s2)
    l8:
        c.V0 = c.S0 & 1024u;
        c.V1 = 9u;  //ori        $v1, $zero, 0x9
        if (c.V0 == 0u) goto l9;
        c.V0 = (uint)m.ReadU8(c.S2 + 262u);  //lbu        $v0, 0x106($s2)
        c.V0 = c.V0 + 1u;
        m.WriteU8(c.S2 + 262u, (byte)c.V0);  //sb         $v0, 0x106($s2)
        c.V0 = c.V0 & 255u;  //andi       $v0, $v0, 0xff
        if (c.V0 != c.V1) goto l9;
        m.WriteU8(c.S2 + 262u, (byte)0);  //sb         $zero, 0x106($s2)
    l9:
        c.V0 = c.S0 & 512u;
        c.V1 = 3u;  //ori        $v1, $zero, 0x3
        if (c.V0 == 0u) goto l10;
        c.V0 = (uint)m.ReadU8(c.S2 + 263u);  //lbu        $v0, 0x107($s2)
        c.V0 = c.V0 + 1u;
        m.WriteU8(c.S2 + 263u, (byte)c.V0);  //sb         $v0, 0x107($s2)
        c.V0 = c.V0 & 255u;  //andi       $v0, $v0, 0xff
        if (c.V0 != c.V1) goto l10;
        m.WriteU8(c.S2 + 263u, (byte)0);  //sb         $zero, 0x107($s2)
    l10:
        c.V1 = (uint)m.ReadU8(c.S2 + 261u);  //lbu        $v1, 0x105($s2)
        c.A0 = 1u;  //ori        $a0, $zero, 0x1
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        if (c.V1 == c.A0) goto l24;
        if (c.V0 == 0u) goto l11;
        c.A1 = 2148204544u;
        if (c.V1 == 0u) goto l15;
        goto l25;
    l11:
        c.V0 = 2u;  //ori        $v0, $zero, 0x2
        if (c.V1 != c.V0) goto l25;
        // In state 2, a nonzero mode clears the counter and goes to the lookup; with mode 0, a
        // nonzero S3 (set when flag 2048 was seen) takes the l24 call instead.
        if (c.S1 == 0u) goto l12;
        m.WriteU8(c.S2 + 261u, (byte)0);  //sb         $zero, 0x105($s2)
        goto l14;
    l12:
        if (c.S3 != 0u) goto l24;
        // When S2+259 is clear, the index at S2+268 is forced from the signed global byte,
        // becoming 0 if that byte equals 1 and 1 otherwise; a nonzero S2+259 keeps the current
        // index.
        c.V0 = (uint)m.ReadU8(c.S2 + 259u);  //lbu        $v0, 0x103($s2)
        c.A1 = 2148204544u;
        if (c.V0 != 0u) goto l15;
        c.V0 = 2148204544u;
        c.V0 = (uint)(sbyte)m.ReadU8(c.V0 - 25084u);
        if (c.V0 == c.A0) goto l13;
        m.WriteU8(c.S2 + 268u, (byte)c.A0);
        goto l14;
    l13:
        m.WriteU8(c.S2 + 268u, (byte)0);
        goto l15;
    l14:
        c.A1 = 2148204544u;
    l15:
        c.A1 = c.A1 - 27392u;
        c.V0 = 46388u;
        c.S3 = c.A1 + c.V0;
        c.V0 = (uint)m.ReadU8(c.S2 + 268u);  //lbu        $v0, 0x10c($s2)
        c.A0 = m.ReadU32(c.S3 + 28u);
        c.V1 = c.V0 << 1;  //sll        $v1, $v0, 1
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 6;
        c.A1 = c.A1 + c.V0;
        c.S0 = c.A1 + 392u;
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 1588u);
        c.A2 = m.ReadU32(c.S0 + 1584u);
        c.RA = 2147552472u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147555268u);
        c.S1 = c.V0;
        // A zero result means no entry was found, so the routine at 2147549912 is called with the
        // state block in A0 and the function exits.
        if (c.S1 != 0u) goto l16;
        c.A0 = c.S2;
        c.RA = 2147552492u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147549912u);
        goto l25;
    l16:
        c.A2 = m.ReadU32(c.S0 + 1584u);
        c.T0 = m.ReadU32(c.S1 + 12u);
        c.A0 = m.ReadU32(c.S1 + 8u);
        c.V0 = m.ReadU32(c.S3 + 16u);
        // T0 and A2 are made relative to the entry's start value A0 with wraparound: a value below
        // A0 first gets the period added, read through the pointer at S3+16. With A0 = 100, a
        // period of 256 and T0 = 40, T0 becomes 296 - 100 = 196.
        c.V1 = (uint)((int)c.T0 < (int)c.A0 ? 1 : 0);
        c.A1 = m.ReadU32(c.V0);
        c.V0 = (uint)((int)c.A2 < (int)c.A0 ? 1 : 0);
        if (c.V1 == 0u) goto l17;
        c.T0 = c.T0 + c.A1;
    l17:
        if (c.V0 == 0u) goto l18;
        c.A2 = c.A2 + c.A1;
    l18:
        c.T0 = c.T0 - c.A0;
        c.A2 = c.A2 - c.A0;
        c.S0 = 2148204544u;
        // A zero span stores 0 in the global word and skips the call, so the callee never receives
        // a zero value in A2:A3.
        if (c.T0 != 0u) goto l19;
        m.WriteU32(c.S0 - 29332u, 0u);
        goto l20;
    l19:
        c.A0 = c.A2;
        c.A1 = (uint)((int)c.A2 >> 31);
        c.A2 = c.T0;
        c.A3 = (uint)((int)c.T0 >> 31);
        c.A1 = c.A1 << 12;
        c.V0 = c.A0 >> 20;
        c.A1 = c.A1 | c.V0;
        c.A0 = c.A0 << 12;
        c.RA = 2147552600u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148032644u);
        m.WriteU32(c.S0 - 29332u, c.V0);
    l20:
        c.V0 = (uint)m.ReadU16(c.S1);
        c.V1 = c.V0 & 15u;
        m.WriteU16(c.S2 + 256u, (ushort)c.V0);
        c.V0 = 1u;  //ori        $v0, $zero, 0x1
        if (c.V1 == c.V0) goto l22;
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        if (c.V0 == 0u) goto l21;
        c.A0 = c.S2;
        if (c.V1 != 0u) goto l25;
        c.A1 = c.S1;
        c.RA = 2147552700u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147553704u);
        goto l25;
    l21:
        c.V0 = 2u;  //ori        $v0, $zero, 0x2
        if (c.V1 == c.V0) goto l23;
        c.V0 = 3u;
        c.A0 = c.S2;
        if (c.V1 != c.V0) goto l25;
        c.A1 = c.S1;
        c.RA = 2147552756u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147554664u);
        goto l25;
    l22:
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.RA = 2147552720u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147553988u);
        goto l25;
    l23:
        c.V0 = 3u;
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.RA = 2147552740u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147554168u);
        goto l25;
    l24:
        c.A0 = c.S2;
        c.RA = 2147552772u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147555076u);
    l25:
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Runs the steps of func_80010A38 from its mode check onward without loading anything first.
    /// S0 (flags), S1 (mode), S2 (state block), S3 and A1 (the cycling bound) must already hold
    /// their values, and the 40-byte frame must be in place.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010A84(CpuContext c, IMemory m)
    {
        c.V0 = 6u;  //ori        $v0, $zero, 0x6
        if (c.S1 == 0u) goto l2;
        c.A0 = 2148204544u;
        if (c.S1 != c.V0) goto l3;
        c.V0 = 2148204544u;
        c.V0 = c.V0 - 27392u;
        c.A0 = c.V0 + 4u;
        // Mode-6 edits require this halfword to be zero; otherwise control jumps to the counter
        // flags.
        c.V0 = (uint)m.ReadU16(c.A0 + 28u);  //lhu        $v0, 0x1c($a0)
        if (c.V0 != 0u) goto l7;
        c.V1 = c.S0 & 4112u;  //andi       $v1, $s0, 0x1010
        c.V0 = 16u;  //ori        $v0, $zero, 0x10
        if (c.V1 == c.V0) goto l0;
        c.V0 = 4096u;
        if (c.V1 == c.V0) goto l1;
        goto l7;
    l0:
        c.V0 = (uint)m.ReadU8(c.S2 + 268u);  //lbu        $v0, 0x10c($s2)
        // The record offset is the index times 2880 (times 3, then 15, then 64), so index 1 lands
        // at 2880.
        c.V1 = c.V0 << 1;  //sll        $v1, $v0, 1
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 6;
        c.V0 = c.V0 + c.A0;
        c.V1 = uint.MaxValue;
        m.WriteU8(c.V0 + 421u, (byte)c.V1);  //sb         $v1, 0x1a5($v0)
        goto l7;
    l1:
        c.V0 = (uint)m.ReadU8(c.S2 + 268u);  //lbu        $v0, 0x10c($s2)
        c.V1 = c.V0 << 1;  //sll        $v1, $v0, 1
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 6;
        c.V0 = c.V0 + c.A0;
        c.V1 = 1u;  //ori        $v1, $zero, 0x1
        m.WriteU8(c.V0 + 421u, (byte)c.V1);  //sb         $v1, 0x1a5($v0)
        goto l7;
    l2:
        c.V0 = c.S0 & 256u;
        if (c.V0 == 0u) goto l7;
        c.V0 = (uint)m.ReadU8(c.S2 + 259u);  //lbu        $v0, 0x103($s2)
        // Because value < 1 is stored, any nonzero value becomes 0 and 0 becomes 1.
        c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
        m.WriteU8(c.S2 + 259u, (byte)c.V0);  //sb         $v0, 0x103($s2)
        goto l7;
    l3:
        c.V0 = (uint)m.ReadU8(c.S2 + 268u);  //lbu        $v0, 0x10c($s2)
        c.A0 = c.A0 - 27392u;
        c.V1 = c.V0 << 1;  //sll        $v1, $v0, 1
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 6;
        c.A0 = c.A0 + c.V0;
        c.V1 = c.S0 & 3u;  //andi       $v1, $s0, 0x3
        c.V0 = 1u;  //ori        $v0, $zero, 0x1
        // The signed byte at 2308 is kept within 1..A1 by the two branches below.
        c.A0 = (uint)(sbyte)m.ReadU8(c.A0 + 2308u);  //lb         $a0, 0x904($a0)
        if (c.V1 == c.V0) goto l4;
        c.V0 = 2u;  //ori        $v0, $zero, 0x2
        if (c.V1 == c.V0) goto l5;
        goto l7;
    l4:
        c.V0 = 2u;  //ori        $v0, $zero, 0x2
        // Going below 1 wraps to the bound in A1.
        c.A0 = c.A0 - 1u;
        if (c.A0 != 0u) goto l6;
        c.A0 = c.A1;  //or         $a0, $a1, $zero
        goto l6;
    l5:
        c.A0 = c.A0 + 1u;
        c.V0 = (uint)((int)c.A1 < (int)c.A0 ? 1 : 0);
        if (c.V0 == 0u) goto l6;
        c.A0 = 1u;  //ori        $a0, $zero, 0x1
    l6:
        c.RA = 2147552188u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147551612u);
        m.WriteU8(c.S2 + 268u, (byte)c.V0);  //sb         $v0, 0x10c($s2)
    l7:
        c.V0 = c.S0 & 1024u;
        c.V1 = 9u;  //ori        $v1, $zero, 0x9
        if (c.V0 == 0u) goto l8;
        // The counter at S2+262 cycles 0..8.
        c.V0 = (uint)m.ReadU8(c.S2 + 262u);  //lbu        $v0, 0x106($s2)
        c.V0 = c.V0 + 1u;
        m.WriteU8(c.S2 + 262u, (byte)c.V0);  //sb         $v0, 0x106($s2)
        c.V0 = c.V0 & 255u;  //andi       $v0, $v0, 0xff
        if (c.V0 != c.V1) goto l8;
        m.WriteU8(c.S2 + 262u, (byte)0);  //sb         $zero, 0x106($s2)
    l8:
        c.V0 = c.S0 & 512u;
        c.V1 = 3u;  //ori        $v1, $zero, 0x3
        if (c.V0 == 0u) goto l9;
        // The counter at S2+263 cycles 0, 1, 2.
        c.V0 = (uint)m.ReadU8(c.S2 + 263u);  //lbu        $v0, 0x107($s2)
        c.V0 = c.V0 + 1u;
        m.WriteU8(c.S2 + 263u, (byte)c.V0);  //sb         $v0, 0x107($s2)
        c.V0 = c.V0 & 255u;  //andi       $v0, $v0, 0xff
        if (c.V0 != c.V1) goto l9;
        m.WriteU8(c.S2 + 263u, (byte)0);  //sb         $zero, 0x107($s2)
    l9:
        c.V1 = (uint)m.ReadU8(c.S2 + 261u);  //lbu        $v1, 0x105($s2)
        c.A0 = 1u;  //ori        $a0, $zero, 0x1
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        if (c.V1 == c.A0) goto l23;
        if (c.V0 == 0u) goto l10;
        c.A1 = 2148204544u;
        if (c.V1 == 0u) goto l14;
        goto l24;
    l10:
        c.V0 = 2u;  //ori        $v0, $zero, 0x2
        if (c.V1 != c.V0) goto l24;
        if (c.S1 == 0u) goto l11;
        m.WriteU8(c.S2 + 261u, (byte)0);  //sb         $zero, 0x105($s2)
        goto l13;
    l11:
        if (c.S3 != 0u) goto l23;
        c.V0 = (uint)m.ReadU8(c.S2 + 259u);  //lbu        $v0, 0x103($s2)
        c.A1 = 2148204544u;
        if (c.V0 != 0u) goto l14;
        c.V0 = 2148204544u;
        c.V0 = (uint)(sbyte)m.ReadU8(c.V0 - 25084u);
        if (c.V0 == c.A0) goto l12;
        m.WriteU8(c.S2 + 268u, (byte)c.A0);
        goto l13;
    l12:
        m.WriteU8(c.S2 + 268u, (byte)0);
        goto l14;
    l13:
        c.A1 = 2148204544u;
    l14:
        c.A1 = c.A1 - 27392u;
        c.V0 = 46388u;
        c.S3 = c.A1 + c.V0;
        c.V0 = (uint)m.ReadU8(c.S2 + 268u);  //lbu        $v0, 0x10c($s2)
        c.A0 = m.ReadU32(c.S3 + 28u);
        c.V1 = c.V0 << 1;  //sll        $v1, $v0, 1
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 6;
        c.A1 = c.A1 + c.V0;
        c.S0 = c.A1 + 392u;
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 1588u);
        c.A2 = m.ReadU32(c.S0 + 1584u);
        c.RA = 2147552472u;
        // The lookup result in V0 is kept in S1, and zero sends control to the no-entry call.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147555268u);
        c.S1 = c.V0;
        if (c.S1 != 0u) goto l15;
        c.A0 = c.S2;
        c.RA = 2147552492u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147549912u);
        goto l24;
    l15:
        c.A2 = m.ReadU32(c.S0 + 1584u);
        c.T0 = m.ReadU32(c.S1 + 12u);
        c.A0 = m.ReadU32(c.S1 + 8u);
        c.V0 = m.ReadU32(c.S3 + 16u);
        // Values below the start value A0 get the period added before the subtraction, so the
        // differences stay non-negative across a wrap.
        c.V1 = (uint)((int)c.T0 < (int)c.A0 ? 1 : 0);
        c.A1 = m.ReadU32(c.V0);
        c.V0 = (uint)((int)c.A2 < (int)c.A0 ? 1 : 0);
        if (c.V1 == 0u) goto l16;
        c.T0 = c.T0 + c.A1;
    l16:
        if (c.V0 == 0u) goto l17;
        c.A2 = c.A2 + c.A1;
    l17:
        c.T0 = c.T0 - c.A0;
        c.A2 = c.A2 - c.A0;
        c.S0 = 2148204544u;
        // The zero-span guard keeps the call below from receiving a zero span.
        if (c.T0 != 0u) goto l18;
        m.WriteU32(c.S0 - 29332u, 0u);
        goto l19;
    l18:
        c.A0 = c.A2;
        c.A1 = (uint)((int)c.A2 >> 31);
        c.A2 = c.T0;
        c.A3 = (uint)((int)c.T0 >> 31);
        c.A1 = c.A1 << 12;
        c.V0 = c.A0 >> 20;
        c.A1 = c.A1 | c.V0;
        c.A0 = c.A0 << 12;
        c.RA = 2147552600u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148032644u);
        m.WriteU32(c.S0 - 29332u, c.V0);
    l19:
        c.V0 = (uint)m.ReadU16(c.S1);
        c.V1 = c.V0 & 15u;
        m.WriteU16(c.S2 + 256u, (ushort)c.V0);
        c.V0 = 1u;  //ori        $v0, $zero, 0x1
        if (c.V1 == c.V0) goto l21;
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        if (c.V0 == 0u) goto l20;
        c.A0 = c.S2;
        if (c.V1 != 0u) goto l24;
        c.A1 = c.S1;
        c.RA = 2147552700u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147553704u);
        goto l24;
    l20:
        c.V0 = 2u;  //ori        $v0, $zero, 0x2
        if (c.V1 == c.V0) goto l22;
        c.V0 = 3u;
        c.A0 = c.S2;
        if (c.V1 != c.V0) goto l24;
        c.A1 = c.S1;
        c.RA = 2147552756u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147554664u);
        goto l24;
    l21:
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.RA = 2147552720u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147553988u);
        goto l24;
    l22:
        c.V0 = 3u;
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.RA = 2147552740u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147554168u);
        goto l24;
    l23:
        c.A0 = c.S2;
        c.RA = 2147552772u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147555076u);
    l24:
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
}
