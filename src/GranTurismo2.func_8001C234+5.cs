/*
 * Computes sizes, positions and intensity values for an element described by a record whose
 * pointer arrives in A0, then hands them, with the value from A1, to routines at 0x80011A50,
 * 0x80011D74, 0x80011C48, 0x80081478 and 0x8007DA44. func_8001C234 reads these fields from that
 * record: coordinates, a scale where 128 leaves sizes unchanged, a signed step counter and a
 * duration. It also follows a pointer at +16 to a second record that supplies width, height and
 * words to copy. The counter picks one of three paths: a shrinking two-part rectangle for negative
 * counts, a ramp while the counter is below the duration, and a steady or fading value afterwards.
 * The remaining methods only write fields of the record at A0: one fills it from a source block,
 * one copies a halfword list with its count, and three set the halfwords from +18 to +24.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    // func_8001C234 at 0x8001C234
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001C234(CpuContext c, IMemory m)
    {
        // The frame is 104 bytes. Callee-saved registers, FP and RA go to SP+64..SP+100, and the
        // second argument A1 goes to the caller's slot at SP+108, so it survives every call and
        // can be reloaded as A0 for each one.
        c.SP -= 104;
        m.WriteU32(c.SP + 84, c.S5);
        // S5 keeps the record pointer for the whole function, and every field offset below is
        // relative to it.
        c.S5 = c.A0;
        m.WriteU32(c.SP + 92, c.S7);
        c.S7 = 1;
        // A0 starts at 0 and becomes 1 only in the ramp path, where the counter is below the
        // duration. It later gates the paired side draws.
        c.A0 = 0;
        m.WriteU32(c.SP + 76, c.S3);
        c.V1 = 0xFFFFFFFF;
        m.WriteU32(c.SP + 100, c.RA);
        m.WriteU32(c.SP + 96, c.FP);
        m.WriteU32(c.SP + 88, c.S6);
        m.WriteU32(c.SP + 80, c.S4);
        m.WriteU32(c.SP + 72, c.S2);
        m.WriteU32(c.SP + 68, c.S1);
        m.WriteU32(c.SP + 64, c.S0);
        m.WriteU32(c.SP + 108, c.A1);
        // S4 is the scale. The value 128 leaves sizes as stored, and any other value multiplies
        // them by S4/128.
        c.S4 = m.ReadU16(c.S5 + 14);
        c.V0 = (uint)((short)m.ReadU16(c.S5 + 20));
        c.A2 = (uint)((short)m.ReadU16(c.S5 + 2));
        // The counter at +20 is sign-extended, so a stored 0xFFFF equals -1 here, and that value
        // draws nothing and falls straight through to the epilogue.
        if (c.V0 == c.V1)
        {
            c.S3 = c.A0;
        }
        else
        {
            c.S3 = c.A0;
            // A3 is half the signed halfword at offset 4 of the linked record. Shifting left 16
            // and then arithmetically right 17 sign-extends and halves in one step, e.g. 0x0050
            // gives 40 and 0xFFB0 gives -40.
            c.V0 = m.ReadU32(c.S5 + 16);
            c.V0 = m.ReadU16(c.V0 + 4);
            c.V0 = c.V0 << 16;
            c.A3 = (uint)((int)c.V0 >> 17);
            c.V0 = 128;
            if (c.S4 != c.V0)
            {
                // This scales A3 by S4/128. Negative products get 127 added before the shift so
                // the result rounds toward zero, e.g. -20000 gives -156 rather than the -157 that
                // a bare shift would give.
                long mult64 = (long)(int)c.A3 * (long)(int)c.S4;
                c.LO = (uint)mult64;
                c.HI = (uint)(mult64 >> 32);
                c.V0 = c.LO;
                if ((int)c.V0 >= 0) { c.A3 = (uint)((int)c.V0 >> 7); } else
                {
                    c.A3 = (uint)((int)c.V0 >> 7);
                    c.V0 = c.V0 + 127;
                    c.A3 = (uint)((int)c.V0 >> 7);
                }
            }
            c.V0 = m.ReadU8(c.S5 + 4);
            // S6 (from +8) and FP (from +10) are the coordinate pair that every draw below is
            // placed around.
            c.S6 = (uint)((short)m.ReadU16(c.S5 + 8));
            c.FP = (uint)((short)m.ReadU16(c.S5 + 10));
            // Bits 5-6 of the flag byte at +4 adjust S6: the value 32 adds the half width, 64
            // subtracts it, and 0 or 96 leave it as stored.
            c.V1 = c.V0 & 96u;
            c.V0 = 32;
            if (c.V1 == c.V0)
            {
                c.V0 = 64;
                c.S6 = c.S6 + c.A3;
            }
            else
            {
                c.V0 = 64;
                if (c.V1 == c.V0) { c.S6 = c.S6 - c.A3; }
            }
            c.A1 = (uint)((short)m.ReadU16(c.S5 + 20));
            // A negative counter draws the two-part rectangle. The counter -1 was already excluded
            // above, so only values of -2 and below do any work.
            if ((int)c.A1 < 0)
            {
                c.V0 = (uint)(((int)c.A1 < (int)c.A2) ? 1 : 0);
                c.V0 = (uint)(((int)c.A1 < -1) ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = c.A2 + 1;
                }
                else
                {
                    // This maps the negative counter into the step range with A1 = counter +
                    // duration + 1, e.g. counter -5 with duration 20 gives 16.
                    c.V0 = c.A2 + 1;
                    c.A1 = c.V0 + c.A1;
                    c.V1 = m.ReadU32(c.S5 + 16);
                    c.V0 = 128;
                    // S3 is the signed width at offset 4 of the linked record, scaled by S4/128.
                    // When S4 is 128 the product is still formed, but S3 keeps its unscaled value.
                    c.S3 = (uint)((short)m.ReadU16(c.V1 + 4));
                    if (c.S4 == c.V0)
                    {
                        long mult64_2 = (long)(int)c.S3 * (long)(int)c.S4;
                        c.LO = (uint)mult64_2;
                        c.HI = (uint)(mult64_2 >> 32);
                    } else
                    {
                        long mult64_3 = (long)(int)c.S3 * (long)(int)c.S4;
                        c.LO = (uint)mult64_3;
                        c.HI = (uint)(mult64_3 >> 32);
                        c.V0 = c.LO;
                        if ((int)c.V0 >= 0) { c.S3 = (uint)((int)c.V0 >> 7); } else
                        {
                            c.S3 = (uint)((int)c.V0 >> 7);
                            c.V0 = c.V0 + 127;
                            c.S3 = (uint)((int)c.V0 >> 7);
                        }
                    }
                    // S7 = width * A1 / duration, e.g. width 64, A1 16 and duration 20 give 51,
                    // truncated.
                    long mult64_4 = (long)(int)c.S3 * (long)(int)c.A1;
                    c.LO = (uint)mult64_4;
                    c.HI = (uint)(mult64_4 >> 32);
                    c.V1 = c.LO;
                    // This emulates signed division. The 0x80000000 / -1 case is pinned so the
                    // .NET int division cannot throw, and a zero divisor leaves LO holding the
                    // product.
                    if (c.A2 != 0) { if (c.V1 == 0x80000000 && c.A2 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.V1 / (int)c.A2); c.HI = (uint)((int)c.V1 % (int)c.A2); } }
                    c.S7 = c.LO;
                    // S1 = signed halfword at +6 times A1 over the duration.
                    c.V0 = (uint)((short)m.ReadU16(c.S5 + 6));
                    long mult64_5 = (long)(int)c.V0 * (long)(int)c.A1;
                    c.LO = (uint)mult64_5;
                    c.HI = (uint)(mult64_5 >> 32);
                    c.V0 = m.ReadU32(c.S5 + 16);
                    c.V0 = m.ReadU16(c.V0 + 6);
                    c.V0 = c.V0 << 16;
                    c.V1 = c.LO;
                    // S2 is half the linked height at offset 6, and it is then scaled by S4/128
                    // with the same rounding rule as the width.
                    c.S2 = (uint)((int)c.V0 >> 17);
                    c.V0 = 128;
                    if (c.A2 != 0) { if (c.V1 == 0x80000000 && c.A2 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.V1 / (int)c.A2); c.HI = (uint)((int)c.V1 % (int)c.A2); } }
                    c.S1 = c.LO;
                    if (c.S4 == c.V0)
                    {
                        long mult64_6 = (long)(int)c.S2 * (long)(int)c.S4;
                        c.LO = (uint)mult64_6;
                        c.HI = (uint)(mult64_6 >> 32);
                    } else
                    {
                        long mult64_7 = (long)(int)c.S2 * (long)(int)c.S4;
                        c.LO = (uint)mult64_7;
                        c.HI = (uint)(mult64_7 >> 32);
                        c.V0 = c.LO;
                        if ((int)c.V0 >= 0) { c.S2 = (uint)((int)c.V0 >> 7); } else
                        {
                            c.S2 = (uint)((int)c.V0 >> 7);
                            c.V0 = c.V0 + 127;
                            c.S2 = (uint)((int)c.V0 >> 7);
                        }
                    }
                    long mult64_8 = (long)(int)c.S2 * (long)(int)c.A1;
                    c.LO = (uint)mult64_8;
                    c.HI = (uint)(mult64_8 >> 32);
                    c.V1 = c.LO;
                    if (c.A2 != 0) { if (c.V1 == 0x80000000 && c.A2 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.V1 / (int)c.A2); c.HI = (uint)((int)c.V1 % (int)c.A2); } }
                    c.A0 = c.LO;
                    // T1 = -(byte at +12) * A1 / duration, so S2 becomes the byte reduced by its
                    // step share and then doubled. For example, byte 100, A1 16 and duration 20
                    // give 100 - 80 = 20, doubled to 40.
                    c.V1 = m.ReadU8(c.S5 + 12);
                    c.V0 = 0u - c.V1;
                    long mult64_9 = (long)(int)c.V0 * (long)(int)c.A1;
                    c.LO = (uint)mult64_9;
                    c.HI = (uint)(mult64_9 >> 32);
                    c.T1 = c.LO;
                    if (c.A2 != 0) { if (c.T1 == 0x80000000 && c.A2 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.T1 / (int)c.A2); c.HI = (uint)((int)c.T1 % (int)c.A2); } }
                    c.V0 = c.LO;
                    // A2 stops holding the duration and now holds the half height minus its step
                    // share. The duration is not read again on this path.
                    c.A2 = c.S2 - c.A0;
                    c.S2 = c.V1 + c.V0;
                    c.S2 = c.S2 << 1;
                    // The doubled value is capped at 192.
                    c.V0 = (uint)(((int)c.S2 < 193) ? 1 : 0);
                    if (c.V0 == 0) { c.S2 = 192; }
                    // This builds a parameter block at SP+32: four halfwords at +32..+38 and words
                    // at +40 and +44. Its address goes to 0x80011A50 in A1.
                    c.A1 = c.SP + 32;
                    // First block: the start at +32 is S6 - halfwidth + S7, and the extent at +36
                    // is 2*halfwidth + S1 - S7. The vertical start at +34 is FP - A2 and its
                    // extent is 2*A2. The word at +40 is 0 and the word at +44 holds the capped
                    // value.
                    c.S0 = c.S6 - c.A3;
                    c.V0 = c.S0 + c.S7;
                    m.WriteU16(c.SP + 32, (ushort)c.V0);
                    c.V0 = c.A3 << 1;
                    c.V0 = c.V0 + c.S1;
                    c.A0 = m.ReadU32(c.SP + 108);
                    c.V0 = c.V0 - c.S7;
                    m.WriteU16(c.SP + 36, (ushort)c.V0);
                    c.V0 = c.FP - c.A2;
                    m.WriteU16(c.SP + 34, (ushort)c.V0);
                    c.V0 = c.A2 << 1;
                    m.WriteU16(c.SP + 38, (ushort)c.V0);
                    m.WriteU32(c.SP + 40, 0);
                    m.WriteU32(c.SP + 44, c.S2);
                    c.RA = 0x8001C448;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80011A50);
                    // The second call reuses the block. It changes only +32, to S6 - halfwidth -
                    // S1, and swaps the two words so the capped value sits at +40.
                    c.A1 = c.SP + 32;
                    c.A0 = m.ReadU32(c.SP + 108);
                    c.S0 = c.S0 - c.S1;
                    m.WriteU16(c.SP + 32, (ushort)c.S0);
                    m.WriteU32(c.SP + 40, c.S2);
                    m.WriteU32(c.SP + 44, 0);
                    c.RA = 0x8001C464;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80011A50);
                    c.A0 = m.ReadU32(c.SP + 108);
                    // The path finishes with 0x8007DA44, given the constant 32 in A1.
                    c.A1 = 32;
                    c.RA = 0x8001C77C;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA44);
                }
            }
            else
            {
                // A counter from 0 to duration-1 takes the ramp path, which computes three
                // step-proportional values and enables the paired draws.
                c.V0 = (uint)(((int)c.A1 < (int)c.A2) ? 1 : 0);
                if (c.V0 != 0)
                {
                    // With b as the byte at +12 and r = duration - counter: S2 =
                    // b*counter/duration rises, while S7 = halfword(+6)*r/duration and S3 =
                    // b*r/duration fall. For example, b 200, counter 5 and duration 20 give S2 50
                    // and S3 150.
                    c.V1 = m.ReadU8(c.S5 + 12);
                    long mult64_10 = (long)(int)c.V1 * (long)(int)c.A1;
                    c.LO = (uint)mult64_10;
                    c.HI = (uint)(mult64_10 >> 32);
                    c.T1 = c.LO;
                    if (c.A2 != 0) { if (c.T1 == 0x80000000 && c.A2 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.T1 / (int)c.A2); c.HI = (uint)((int)c.T1 % (int)c.A2); } }
                    c.S2 = c.LO;
                    c.V0 = (uint)((short)m.ReadU16(c.S5 + 6));
                    c.A1 = c.A2 - c.A1;
                    long mult64_11 = (long)(int)c.V0 * (long)(int)c.A1;
                    c.LO = (uint)mult64_11;
                    c.HI = (uint)(mult64_11 >> 32);
                    c.T1 = c.LO;
                    if (c.A2 != 0) { if (c.T1 == 0x80000000 && c.A2 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.T1 / (int)c.A2); c.HI = (uint)((int)c.T1 % (int)c.A2); } }
                    c.S7 = c.LO;
                    long mult64_12 = (long)(int)c.V1 * (long)(int)c.A1;
                    c.LO = (uint)mult64_12;
                    c.HI = (uint)(mult64_12 >> 32);
                    c.V1 = c.LO;
                    if (c.A2 != 0) { if (c.V1 == 0x80000000 && c.A2 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.V1 / (int)c.A2); c.HI = (uint)((int)c.V1 % (int)c.A2); } }
                    c.S3 = c.LO;
                    c.A0 = 1;
                }
                else
                {
                    c.V0 = m.ReadU8(c.S5 + 4);
                    // Once the counter reaches the duration, S2 starts from the byte at +12.
                    c.S2 = m.ReadU8(c.S5 + 12);
                    c.V0 = c.V0 & 1u;
                    // If bit 0 is set, S2 moves from the +13 byte back to the +12 byte over one
                    // more duration. The excess counter - duration is clamped to the duration, and
                    // S2 = b12 + (b13 - b12)*(duration - excess)/duration. For example, b12 40,
                    // b13 200, duration 20 and excess 5 give 40 + 120 = 160.
                    if (c.V0 == 0)
                    {
                        c.A1 = c.A1 - c.A2;
                    }
                    else
                    {
                        c.A1 = c.A1 - c.A2;
                        c.V0 = (uint)(((int)c.A2 < (int)c.A1) ? 1 : 0);
                        if (c.V0 != 0) { c.A1 = c.A2; }
                        c.V0 = m.ReadU8(c.S5 + 13);
                        c.A1 = c.A2 - c.A1;
                        c.V0 = c.V0 - c.S2;
                        long mult64_13 = (long)(int)c.V0 * (long)(int)c.A1;
                        c.LO = (uint)mult64_13;
                        c.HI = (uint)(mult64_13 >> 32);
                        c.V1 = c.LO;
                        if (c.A2 != 0) { if (c.V1 == 0x80000000 && c.A2 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.V1 / (int)c.A2); c.HI = (uint)((int)c.V1 % (int)c.A2); } }
                        c.V0 = c.LO;
                        c.S2 = c.S2 + c.V0;
                    }
                }
                // Bit 2 of the flag byte must be set for the paired draws. Clearing A0 here
                // cancels the ramp path's enable.
                c.V1 = m.ReadU8(c.S5 + 4);
                c.V0 = c.V1 & 4u;
                if (c.V0 != 0) { c.V0 = c.V1 & 24u; } else
                {
                    c.V0 = c.V1 & 24u;
                    c.A0 = 0;
                }
                // Flag bits 3-4 shifted left by 2 give 0, 32, 64 or 96. The word is kept at SP+56,
                // and its halfword is also kept at SP+48 for the later calls.
                c.V0 = c.V0 << 2;
                m.WriteU32(c.SP + 56, c.V0);
                c.T0 = m.ReadU16(c.SP + 56);
                c.V0 = 128;
                m.WriteU16(c.SP + 48, (ushort)c.T0);
                // S1 is the linked record pointer at +16. Its halfwords at +4, +6 and +8 and its
                // first two words feed the calls below.
                c.S1 = m.ReadU32(c.S5 + 16);
                // A scale other than 128 goes through 0x80011D74 or 0x80011C48 with S4 as a stack
                // argument. A scale of exactly 128 instead fills entries obtained from 0x80081478.
                if (c.S4 != c.V0)
                {
                    if (c.A0 == 0) { c.A1 = c.S1; } else
                    {
                        c.A1 = c.S1;
                        // The paired draws sit at S6 - S7 and S6 + S7 with FP. S3, the scale and
                        // the constant 32 are passed as stack arguments at SP+16..SP+24, and S0
                        // holds the 32 across both calls.
                        c.A2 = c.S6 - c.S7;
                        c.A3 = c.FP;
                        c.A0 = m.ReadU32(c.SP + 108);
                        c.S0 = 32;
                        m.WriteU32(c.SP + 16, c.S3);
                        m.WriteU32(c.SP + 20, c.S4);
                        m.WriteU32(c.SP + 24, c.S0);
                        c.RA = 0x8001C58C;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80011D74);
                        c.A1 = c.S1;
                        c.A2 = c.S6 + c.S7;
                        c.A0 = m.ReadU32(c.SP + 108);
                        c.A3 = c.FP;
                        m.WriteU32(c.SP + 16, c.S3);
                        m.WriteU32(c.SP + 20, c.S4);
                        m.WriteU32(c.SP + 24, c.S0);
                        c.RA = 0x8001C5AC;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80011D74);
                    }
                    // With flag bit 1 clear, the main draw uses 0x80011C48 with S2 and the scale.
                    // With it set, the draw uses 0x80011D74 with the SP+48 value as a third stack
                    // argument.
                    c.V0 = m.ReadU8(c.S5 + 4);
                    c.V0 = c.V0 & 2u;
                    if (c.V0 == 0)
                    {
                        c.A1 = c.S1;
                        c.A2 = c.S6;
                        c.A0 = m.ReadU32(c.SP + 108);
                        c.A3 = c.FP;
                        m.WriteU32(c.SP + 16, c.S2);
                        m.WriteU32(c.SP + 20, c.S4);
                        c.RA = 0x8001C600;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80011C48);
                    }
                    else
                    {
                        c.A1 = c.S1;
                        c.A2 = c.S6;
                        c.A0 = m.ReadU32(c.SP + 108);
                        c.T0 = m.ReadU16(c.SP + 48);
                        c.A3 = c.FP;
                        m.WriteU32(c.SP + 16, c.S2);
                        m.WriteU32(c.SP + 20, c.S4);
                        m.WriteU32(c.SP + 24, c.T0);
                        c.RA = 0x8001C5E0;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80011D74);
                    }
                }
                else
                {
                    if (c.A0 == 0) { c.S0 = c.S3 << 8; } else
                    {
                        // S3 is repeated into three bytes and bit 25 is set, e.g. 0x50 becomes
                        // 0x02505050.
                        c.S0 = c.S3 << 8;
                        c.S0 = c.S0 | c.S3;
                        c.V0 = c.S3 << 16;
                        c.S0 = c.S0 | c.V0;
                        c.V0 = 33554432;
                        c.S0 = c.S0 | c.V0;
                        c.A0 = m.ReadU32(c.SP + 108);
                        c.A1 = c.S0;
                        c.RA = 0x8001C630;
                        // 0x80081478 returns a pointer in V0. Three words are written there: a
                        // packed position, then the linked record's words at 0 and 4.
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80081478);
                        c.A2 = c.V0;
                        // The low half is S6 - S7 - half the +4 halfword, and the high half is FP
                        // - half the +6 halfword. For example, 100, 10, 40, 50 and 20 give 70 +
                        // (40 << 16).
                        c.A0 = c.S6 - c.S7;
                        c.V1 = m.ReadU16(c.S1 + 4);
                        c.V0 = m.ReadU16(c.S1 + 6);
                        c.V1 = c.V1 << 16;
                        c.V1 = (uint)((int)c.V1 >> 17);
                        c.A0 = c.A0 - c.V1;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 17);
                        c.V0 = c.FP - c.V0;
                        c.V0 = c.V0 << 16;
                        c.A0 = c.A0 + c.V0;
                        m.WriteU32(c.A2, c.A0);
                        c.V0 = m.ReadU32(c.S1);
                        c.A0 = m.ReadU32(c.SP + 108);
                        m.WriteU32(c.A2 + 4, c.V0);
                        c.V0 = m.ReadU32(c.S1 + 4);
                        c.A1 = c.S0;
                        m.WriteU32(c.A2 + 8, c.V0);
                        c.RA = 0x8001C680;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80081478);
                        c.A2 = c.V0;
                        // The second entry is placed the same way at S6 + S7.
                        c.A0 = c.S6 + c.S7;
                        c.V1 = m.ReadU16(c.S1 + 4);
                        c.V0 = m.ReadU16(c.S1 + 6);
                        c.V1 = c.V1 << 16;
                        c.V1 = (uint)((int)c.V1 >> 17);
                        c.A0 = c.A0 - c.V1;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 17);
                        c.V0 = c.FP - c.V0;
                        c.V0 = c.V0 << 16;
                        c.A0 = c.A0 + c.V0;
                        m.WriteU32(c.A2, c.A0);
                        c.V0 = m.ReadU32(c.S1);
                        m.WriteU32(c.A2 + 4, c.V0);
                        c.V0 = m.ReadU32(c.S1 + 4);
                        m.WriteU32(c.A2 + 8, c.V0);
                        // A1 is the linked halfword at +8 ORed with the shifted flag bits stored
                        // at SP+56.
                        c.A1 = m.ReadU16(c.S1 + 8);
                        c.T0 = m.ReadU32(c.SP + 56);
                        c.A0 = m.ReadU32(c.SP + 108);
                        c.A1 = c.A1 | c.T0;
                        c.RA = 0x8001C6E0;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA44);
                    }
                    c.V0 = m.ReadU8(c.S5 + 4);
                    c.V0 = c.V0 & 2u;
                    // Both branches leave S2 repeated in three bytes after the shared OR. Only
                    // when bit 1 is set does that OR also add 0x02000000.
                    if (c.V0 == 0)
                    {
                        c.V0 = c.S2 << 16;
                        c.A1 = c.S2 << 8;
                        c.A1 = c.S2 | c.A1;
                    } else
                    {
                        c.V0 = c.S2 << 16;
                        c.A1 = c.S2 << 8;
                        c.A1 = c.S2 | c.A1;
                        c.A1 = c.A1 | c.V0;
                        c.V0 = 33554432;
                    }
                    c.A0 = m.ReadU32(c.SP + 108);
                    c.A1 = c.A1 | c.V0;
                    c.RA = 0x8001C71C;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80081478);
                    c.A2 = c.V0;
                    // The main entry is centred on S6 and FP: the low half holds S6 minus the half
                    // width and the high half holds FP minus the half height.
                    c.V1 = m.ReadU16(c.S1 + 4);
                    c.V0 = m.ReadU16(c.S1 + 6);
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 17);
                    c.V1 = c.S6 - c.V1;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 17);
                    c.V0 = c.FP - c.V0;
                    c.V0 = c.V0 << 16;
                    c.V1 = c.V1 + c.V0;
                    m.WriteU32(c.A2, c.V1);
                    c.V0 = m.ReadU32(c.S1);
                    m.WriteU32(c.A2 + 4, c.V0);
                    c.V0 = m.ReadU32(c.S1 + 4);
                    m.WriteU32(c.A2 + 8, c.V0);
                    // The last call to 0x8007DA44 takes the linked +8 halfword ORed with the SP+48
                    // value.
                    c.A1 = m.ReadU16(c.S1 + 8);
                    c.T0 = m.ReadU16(c.SP + 48);
                    c.A0 = m.ReadU32(c.SP + 108);
                    c.A1 = c.A1 | c.T0;
                    c.RA = 0x8001C77C;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA44);
                }
            }
        }
        // The epilogue restores the callee-saved registers and RA and releases the 104-byte frame.
        // Every path reaches it, including the early exit for counter -1.
        c.RA = m.ReadU32(c.SP + 100);
        c.FP = m.ReadU32(c.SP + 96);
        c.S7 = m.ReadU32(c.SP + 92);
        c.S6 = m.ReadU32(c.SP + 88);
        c.S5 = m.ReadU32(c.SP + 84);
        c.S4 = m.ReadU32(c.SP + 80);
        c.S3 = m.ReadU32(c.SP + 76);
        c.S2 = m.ReadU32(c.SP + 72);
        c.S1 = m.ReadU32(c.SP + 68);
        c.S0 = m.ReadU32(c.SP + 64);
        c.SP += 104;
        return;
    }

    // func_8001C7AC at 0x8001C7AC
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001C7AC(CpuContext c, IMemory m)
    {
        // This fills the record at A0 from the source at A1 and the value in A2. Halfwords 0 to 6
        // are copied unchanged, source words +8 and +12 land at +32 and +36, and A2 goes to +40.
        c.V0 = m.ReadU16(c.A1);
        m.WriteU16(c.A0, (ushort)c.V0);
        c.V0 = m.ReadU16(c.A1 + 2);
        m.WriteU16(c.A0 + 2, (ushort)c.V0);
        c.V0 = m.ReadU16(c.A1 + 4);
        m.WriteU16(c.A0 + 4, (ushort)c.V0);
        c.V0 = m.ReadU16(c.A1 + 6);
        m.WriteU16(c.A0 + 6, (ushort)c.V0);
        c.V0 = m.ReadU32(c.A1 + 8);
        m.WriteU32(c.A0 + 32, c.V0);
        c.V1 = m.ReadU32(c.A1 + 12);
        c.V0 = 4294967295;
        m.WriteU32(c.A0 + 40, c.A2);
        // Halfwords +8 and +10 and byte +28 are cleared. +22 receives the low 16 bits of V0, which
        // is 0xFFFF, or -1 as signed.
        m.WriteU16(c.A0 + 8, (ushort)0);
        m.WriteU16(c.A0 + 10, (ushort)0);
        m.WriteU16(c.A0 + 22, (ushort)c.V0);
        m.WriteU8(c.A0 + 28, (byte)0);
        m.WriteU32(c.A0 + 36, c.V1);
        return;
    }

    // func_8001C80C at 0x8001C80C
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001C80C(CpuContext c, IMemory m)
    {
        // This copies A1 halfwords from A2 into consecutive halfwords from A0+12. The source
        // advances 4 bytes per item, so only the first halfword of each 4-byte element is taken. A
        // count of zero or below skips the loop.
        if ((int)c.A1 <= 0) { c.V1 = 0; } else
        {
            c.V1 = 0;
            c.A3 = c.A0;
            while (true)
            {
                c.V0 = m.ReadU16(c.A2);
                c.A2 = c.A2 + 4;
                c.V1 = c.V1 + 1;
                m.WriteU16(c.A3 + 12, (ushort)c.V0);
                // The loop exits right after the write that makes V1 equal the count, so Irq.Poll
                // runs between items but not after the last one.
                c.V0 = (uint)(((int)c.V1 < (int)c.A1) ? 1 : 0);
                if (c.V0 == 0) { break; }
                c.A3 = c.A3 + 2;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A3 = c.A3 + 2;
        }
        // The count is written at +16 after the loop, so it is the final value there even when
        // more than two copied halfwords reach that offset.
        m.WriteU16(c.A0 + 16, (ushort)c.A1);
    }

    // func_8001C83C at 0x8001C83C
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001C83C(CpuContext c, IMemory m)
    {
        // Halfwords +18 and +20 become 0xFFFF, -1 as signed, and +22 and +24 become 0.
        c.V0 = 4294967295;
        m.WriteU16(c.A0 + 18, (ushort)c.V0);
        m.WriteU16(c.A0 + 20, (ushort)c.V0);
        m.WriteU16(c.A0 + 22, (ushort)0);
        m.WriteU16(c.A0 + 24, (ushort)0);
        return;
    }

    // func_8001C854 at 0x8001C854
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001C854(CpuContext c, IMemory m)
    {
        // This raises the signed halfword at +22 to at least 12 and leaves larger values alone,
        // e.g. 5 becomes 12 and 30 stays 30.
        c.V0 = (uint)((short)m.ReadU16(c.A0 + 22));
        c.V0 = (uint)(((int)c.V0 < 12) ? 1 : 0);
        if (c.V0 == 0) { c.V0 = 12; } else
        {
            c.V0 = 12;
            m.WriteU16(c.A0 + 22, (ushort)c.V0);
        }
        // As in the reset above, +18 and +20 are set to -1 and +24 is cleared, but +22 keeps the
        // value from the raise.
        c.V0 = 4294967295;
        m.WriteU16(c.A0 + 18, (ushort)c.V0);
        m.WriteU16(c.A0 + 20, (ushort)c.V0);
        m.WriteU16(c.A0 + 24, (ushort)0);
        return;
    }

    // func_8001C880 at 0x8001C880
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001C880(CpuContext c, IMemory m)
    {
        // Only the low 16 bits are stored, so +22 becomes 0xFFEF, which is -17 as a signed
        // halfword.
        c.V0 = 4294967279;
        m.WriteU16(c.A0 + 22, (ushort)c.V0);
        return;
    }
}
