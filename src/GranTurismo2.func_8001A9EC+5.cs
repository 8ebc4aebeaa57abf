/*
 * Measures the width of a text string and manages a record with three sub-records at offsets 4, 48
 * and 92. The record also holds shared state at 136–145: a value byte at 136, a signed halfword
 * counter at 140, a countdown at 142 and flag bits at 144. func_8001AAB4 fills the fields that
 * func_8001AC84 reads each call. func_8001ABF4, func_8001AC40 and func_8001AC5C reset or stop the
 * counter. Each method takes arguments in A0/A1, returns in V0, and saves and restores the
 * registers it uses in its stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Returns in V0 the summed width of the zero-terminated string whose address is at A0+32.
        /// Digits and spaces each add the fixed width byte at A1+8. Other characters add what
        /// 0x8007DC78 returns. The signed spacing byte at A0+10 is added after every character, the
        /// last included. Example: "1 " with width 8 and spacing 1 gives 8+1+8+1 = 18; an empty
        /// string returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A9EC(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 48;
            m.WriteU32(c.SP + 28, c.S3);
            c.S3 = c.A0;
            m.WriteU32(c.SP + 32, c.S4);
            c.S4 = c.A1;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = 0;
            m.WriteU32(c.SP + 40, c.RA);
            m.WriteU32(c.SP + 36, c.S5);
            m.WriteU32(c.SP + 24, c.S2);
            m.WriteU32(c.SP + 20, c.S1);
            c.A1 = m.ReadU32(c.S3 + 28);
            c.S1 = m.ReadU32(c.S3 + 32);
            c.A0 = c.S4;
            c.RA = 0x8001AA28;
            Dispatcher.Call(c, m, 0x8007DA80);
            // A0 keeps the character zero-extended for the digit test and V0 sign-extended for the
            // end test. S1 is moved past the character, so it points at the following one.
            c.A0 = m.ReadU8(c.S1);
            c.V0 = (uint)(sbyte)m.ReadU8(c.S1);
            c.S2 = m.ReadU8(c.S4 + 8);
            if (c.V0 != 0)
            {
                c.S1 = c.S1 + 1;
                c.S5 = 0x20;
                while (true)
                {
                    bool fixedWidth;
                    // Unsigned compare: bytes below '0' wrap to large values, so only 48–57 give
                    // 1.
                    c.V0 = c.A0 - 48;
                    c.V0 = c.V0 < 10 ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = c.A0 << 24;
                        fixedWidth = true;
                    }
                    else
                    {
                        c.V0 = c.A0 << 24;
                        c.A1 = (uint)((int)c.V0 >> 24);
                        fixedWidth = c.A1 == c.S5;
                    }
                    if (fixedWidth)
                    {
                        c.S0 = (uint)(c.S0 + c.S2);
                    }
                    else
                    {
                        // A2 holds the character after the current one, so the returned width can
                        // depend on the pair. For the last character, A2 is the terminating zero.
                        c.A2 = (uint)(sbyte)m.ReadU8(c.S1);
                        c.A0 = c.S4;
                        c.RA = 0x8001AA70;
                        Dispatcher.Call(c, m, 0x8007DC78);
                        c.S0 = (uint)(c.S0 + c.V0);
                    }
                    // The spacing is loaded before the end test, so V0 still holds it when the
                    // terminator breaks out of the loop.
                    c.A0 = m.ReadU8(c.S1);
                    c.V0 = (uint)(sbyte)m.ReadU8(c.S3 + 10);
                    c.V1 = (uint)(sbyte)m.ReadU8(c.S1);
                    c.S1 = c.S1 + 1;
                    if (c.V1 == 0)
                    {
                        break;
                    }
                    c.S0 = (uint)(c.S0 + c.V0);
                    Irq.Poll(c, m);
                }
                // Adds the spacing for the final character, which the break skipped.
                c.S0 = (uint)(c.S0 + c.V0);
            }
            else
            {
                c.S1 = c.S1 + 1;
            }
            c.V0 = c.S0;
            c.RA = m.ReadU32(c.SP + 40);
            c.S5 = m.ReadU32(c.SP + 36);
            c.S4 = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 48;
            return;
        }

        /// <summary>
        /// Bits 2–3 of the halfword at A1+14 pick the bytes at +139 and +138. A value of 8 gives
        /// 96/24, 12 gives 128/24, and 0 or 4 gives 80/12. Each sub-record is set up by 0x80019FE4,
        /// then takes the word at A1+0, +4 or +8 at its offset 32.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001AAB4(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 48;
            m.WriteU32(c.SP + 28, c.S3);
            m.WriteU32(c.SP + 32, c.S4);
            c.S4 = c.A1;
            m.WriteU32(c.SP + 40, c.RA);
            m.WriteU32(c.SP + 36, c.S5);
            m.WriteU32(c.SP + 24, c.S2);
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 16, c.S0);
            c.V0 = m.ReadU16(c.S4 + 14);
            c.S5 = m.ReadU32(c.S4 + 20);
            c.V1 = c.V0 & 12;
            c.S3 = c.A0;
            if (c.V1 == 8)
            {
                c.V1 = 96;
                c.V0 = 24;
            }
            else if (c.V1 == 12)
            {
                c.V1 = 128;
                c.V0 = 24;
            }
            else
            {
                c.V1 = 80;
                c.V0 = 12;
            }
            c.S1 = c.S3 + 4;
            c.A0 = c.S1;
            // A1 becomes 0x8004F6D0. Before the call, the word from A1+20 is stored at its offset
            // 16, and the address is passed as the first sub-record's second argument.
            c.A1 = 0x80050000;
            c.A1 = c.A1 - 2352;
            m.WriteU8(c.S3 + 139, (byte)c.V1);
            m.WriteU8(c.S3 + 138, (byte)c.V0);
            m.WriteU32(c.A1 + 16, c.S5);
            c.RA = 0x8001AB4C;
            Dispatcher.Call(c, m, 0x80019FE4);
            // The second and third sub-records get a zero second argument. They then share these
            // fields: the word from A1+20 at offset 28, 64 at offset 12, and the signed byte from
            // A1+16 at offset 10.
            c.S0 = c.S3 + 48;
            c.A0 = c.S0;
            c.V0 = m.ReadU32(c.S4);
            c.A1 = 0;
            m.WriteU32(c.S1 + 32, c.V0);
            c.RA = 0x8001AB64;
            Dispatcher.Call(c, m, 0x80019FE4);
            c.S1 = c.S3 + 92;
            c.A0 = c.S1;
            m.WriteU32(c.S0 + 28, c.S5);
            c.V0 = (uint)(sbyte)m.ReadU8(c.S4 + 16);
            c.S2 = 64;
            m.WriteU16(c.S0 + 12, (ushort)c.S2);
            m.WriteU8(c.S0 + 10, (byte)c.V0);
            c.V0 = m.ReadU32(c.S4 + 4);
            c.A1 = 0;
            m.WriteU32(c.S0 + 32, c.V0);
            c.RA = 0x8001AB90;
            Dispatcher.Call(c, m, 0x80019FE4);
            m.WriteU32(c.S1 + 28, c.S5);
            c.V0 = (uint)(sbyte)m.ReadU8(c.S4 + 16);
            m.WriteU16(c.S1 + 12, (ushort)c.S2);
            m.WriteU8(c.S1 + 10, (byte)c.V0);
            c.V0 = m.ReadU32(c.S4 + 8);
            m.WriteU32(c.S1 + 32, c.V0);
            c.V0 = m.ReadU8(c.S4 + 12);
            // Sets the counter to 0xFFFF, which is -1, the value func_8001AC84 leaves unchanged.
            // Clears the countdown and byte +137, and copies the flags from A1+14.
            m.WriteU8(c.S3 + 136, (byte)c.V0);
            c.V1 = m.ReadU16(c.S4 + 14);
            c.V0 = uint.MaxValue;
            m.WriteU16(c.S3 + 140, (ushort)c.V0);
            m.WriteU16(c.S3 + 142, 0);
            m.WriteU8(c.S3 + 137, 0);
            m.WriteU16(c.S3 + 144, (ushort)c.V1);
            c.RA = m.ReadU32(c.SP + 40);
            c.S5 = m.ReadU32(c.SP + 36);
            c.S4 = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 48;
            return;
        }

        /// <summary>
        /// Zeroing the counter at the end makes the next func_8001AC84 call take its non-negative
        /// path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001ABF4(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            c.A0 = c.S0 + 4;
            m.WriteU32(c.SP + 20, c.RA);
            c.A1 = 0x3C;
            c.RA = 0x8001AC10;
            Dispatcher.Call(c, m, 0x8001A0F4);
            c.A0 = c.S0 + 48;
            c.A1 = uint.MaxValue;
            c.RA = 0x8001AC1C;
            Dispatcher.Call(c, m, 0x8001A0F4);
            c.A0 = c.S0 + 92;
            c.A1 = uint.MaxValue;
            c.RA = 0x8001AC28;
            Dispatcher.Call(c, m, 0x8001A0F4);
            m.WriteU16(c.S0 + 140, 0);
            m.WriteU16(c.S0 + 142, 0);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Offset 36 of each sub-record is at 40, 84 and 128.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001AC40(CpuContext c, IMemory m)
        {
            c.V0 = uint.MaxValue;
            m.WriteU16(c.A0 + 140, (ushort)c.V0);
            m.WriteU16(c.A0 + 142, 0);
            m.WriteU16(c.A0 + 40, (ushort)c.V0);
            m.WriteU16(c.A0 + 84, (ushort)c.V0);
            m.WriteU16(c.A0 + 128, (ushort)c.V0);
            return;
        }

        /// <summary>
        /// 0xFFEF is -17 as a halfword. func_8001AC84 raises it by one on each of its next 16
        /// calls, stopping at -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001AC5C(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24;
            c.V0 = 0xFFFFFFEF;
            m.WriteU32(c.SP + 16, c.RA);
            m.WriteU16(c.A0 + 140, (ushort)c.V0);
            c.A0 = c.A0 + 4;
            c.RA = 0x8001AC74;
            Dispatcher.Call(c, m, 0x8001A18C);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// If the counter is negative, only the first sub-record goes to 0x8001A1C4, and -2 is
        /// returned. Otherwise all three sub-records are updated, and V0 is chosen in order. It is
        /// -2 if unchanged, -3 if the value byte changed, and the new value if bit 0x200 or 0x800
        /// is set. A set bit 0x100 or 0x400 overrides these with -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001AC84(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 24, c.RA);
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 140);
            c.V1 = m.ReadU16(c.S0 + 140);
            c.S1 = 0xFFFFFFFE;
            // Only values below -1 are incremented, so -1 is a resting value.
            if ((int)c.V0 < 0)
            {
                c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = c.V1 + 1;
                    m.WriteU16(c.S0 + 140, (ushort)c.V0);
                }
                else
                {
                    c.V0 = c.V1 + 1;
                }
                c.A0 = c.S0 + 4;
                c.RA = 0x8001ACC0;
                Dispatcher.Call(c, m, 0x8001A1C4);
                c.V0 = 0xFFFFFFFE;
            }
            else
            {
                // After the counter wraps, it cycles through 12–71, and flag bit 0x80 is cleared
                // on each wrap. Example: 71 becomes 72 and is stored as 12.
                c.V0 = c.V1 + 1;
                m.WriteU16(c.S0 + 140, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V0 < 72 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V1 = 12;
                }
                else
                {
                    c.V0 = 12;
                    c.V1 = m.ReadU16(c.S0 + 144);
                    m.WriteU16(c.S0 + 140, (ushort)c.V0);
                    c.V0 = c.V1 & 65407;
                    m.WriteU16(c.S0 + 144, (ushort)c.V0);
                }
                // The countdown is decremented only while positive, so it stops at 0.
                c.V0 = (uint)(short)m.ReadU16(c.S0 + 142);
                c.V1 = m.ReadU16(c.S0 + 142);
                if ((int)c.V0 > 0)
                {
                    c.V0 = c.V1 - 1;
                    m.WriteU16(c.S0 + 142, (ushort)c.V0);
                }
                else
                {
                    c.V0 = c.V1 - 1;
                }
                // The word at A1+4 holds request bits. Bit 4 asks for value 0, and bit 8 asks for
                // 1 and overrides bit 4. With neither bit, the value at +136 is kept.
                if (c.A1 != 0)
                {
                    c.A0 = (uint)(sbyte)m.ReadU8(c.S0 + 136);
                    c.A1 = m.ReadU32(c.A1 + 4);
                    c.V0 = c.A1 & 4;
                    if (c.V0 != 0)
                    {
                        c.V1 = c.A0;
                        c.A0 = 0;
                    }
                    else
                    {
                        c.V1 = c.A0;
                    }
                    c.V0 = c.A1 & 8;
                    if (c.V0 != 0)
                    {
                        c.A0 = 1;
                    }
                    // On a change, the counter is capped at 12, the countdown restarts at 6 and
                    // flag bit 0x80 is set. Example: value 0 with bits 0x208 becomes 1 and returns
                    // 1, because bit 0x200 is set.
                    if (c.A0 != c.V1)
                    {
                        c.V0 = c.A1 & 2560;
                        c.V0 = (uint)(short)m.ReadU16(c.S0 + 140);
                        c.V0 = (uint)((int)c.V0 < 12 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.S1 = 0xFFFFFFFD;
                        } else
                        {
                            c.S1 = 0xFFFFFFFD;
                            c.V0 = 12;
                            m.WriteU16(c.S0 + 140, (ushort)c.V0);
                        }
                        c.V0 = m.ReadU16(c.S0 + 144);
                        c.V1 = 6;
                        m.WriteU16(c.S0 + 142, (ushort)c.V1);
                        c.V0 = c.V0 | 128;
                        m.WriteU16(c.S0 + 144, (ushort)c.V0);
                        c.V0 = c.A1 & 2560;
                    }
                    else
                    {
                        c.V0 = c.A1 & 2560;
                    }
                    // The new value is stored in both cases.
                    if (c.V0 == 0)
                    {
                        m.WriteU8(c.S0 + 136, (byte)c.A0);
                    }
                    else
                    {
                        m.WriteU8(c.S0 + 136, (byte)c.A0);
                        c.S1 = c.A0;
                    }
                    c.V0 = c.A1 & 1280;
                    if (c.V0 != 0)
                    {
                        c.S1 = uint.MaxValue;
                    }
                }
                // The sub-records are updated in order: +4, +48, then +92.
                c.A0 = c.S0 + 4;
                c.RA = 0x8001AD9C;
                Dispatcher.Call(c, m, 0x8001A1C4);
                c.A0 = c.S0 + 48;
                c.RA = 0x8001ADA4;
                Dispatcher.Call(c, m, 0x8001A1C4);
                c.A0 = c.S0 + 92;
                c.RA = 0x8001ADAC;
                Dispatcher.Call(c, m, 0x8001A1C4);
                c.V0 = c.S1;
            }
            c.RA = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
            return;
        }

    }
}
