using System.Runtime.CompilerServices;
using System.Numerics;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    /// <summary>
    /// Each routine works only on the emulated registers and memory. Arguments arrive in A0-A3 and
    /// in stack words from SP+16 up, and called routines return in V0. Saved registers are stored
    /// on entry and reloaded before return.
    /// </summary>
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Fills the record at A0 from the 12-byte block at A1. The low byte of A2 divides 409600
        /// (100*4096), and A3 is handed unchanged to both calls of 0x80030DA0. Words +12, +40 and
        /// +44 and halfwords +48 and +50 are written here; +16..+36 go to 0x80030DA0 as addresses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80030F94(CpuContext c, IMemory m)
        {
            // The 80-byte frame keeps the nine saved registers at +40..+72, so the outgoing stack
            // arguments at +16..+32 never overlap them.
            c.SP -= 80;
            m.WriteU32(c.SP + 64, c.S6);
            c.S6 = c.A0; /* move $s6 <- $a0 */
            m.WriteU32(c.SP + 52, c.S3);
            c.S3 = c.A1; /* move $s3 <- $a1 */
            m.WriteU32(c.SP + 60, c.S5);
            // High half of 0x51EB851F. With the multiply-high and a shift right by 5 it divides by
            // 100, e.g. 50<<12 = 204800 gives 2048.
            c.S5 = 1374355456u; /* lui $s5, 0x51eb */
            m.WriteU32(c.SP + 68, c.S7);
            c.S7 = c.A3; /* move $s7 <- $a3 */
            m.WriteU32(c.SP + 72, c.RA);
            m.WriteU32(c.SP + 56, c.S4);
            m.WriteU32(c.SP + 48, c.S2);
            m.WriteU32(c.SP + 44, c.S1);
            m.WriteU32(c.SP + 40, c.S0);
            c.A0 = (uint)(int)(m.ReadU8(c.S3)); /* lbu $a0, 0($s3) */
            c.S0 = c.A2; /* move $s0 <- $a2 */
            c.RA = 0x80030FD8u;
            Dispatcher.Call(c, m, 0x80030F50u); /* jal 0x80030f50 */
            // Multiplies the returned value by 3920 (16-1=15, *4+1=61, *4+1=245, *16), e.g. 2
            // gives 7840.
            c.V1 = c.V0 << 4; /* sll $v1, $v0, 4 */
            c.V1 = (uint)(c.V1 - c.V0); /* subu $v1, $v1, $v0 */
            c.V1 = c.V1 << 2; /* sll $v1, $v1, 2 */
            c.V1 = (uint)(c.V1 + c.V0); /* addu $v1, $v1, $v0 */
            c.V1 = c.V1 << 2; /* sll $v1, $v1, 2 */
            c.V1 = (uint)(c.V1 + c.V0); /* addu $v1, $v1, $v0 */
            c.V1 = c.V1 << 4; /* sll $v1, $v1, 4 */
            c.S5 = c.S5 | 34079u; /* ori $s5, $s5, 0x851f */
            m.WriteU32(c.S6 + 12, c.V1);
            c.A0 = (uint)(int)(m.ReadU8(c.S3 + 4)); /* lbu $a0, 4($s3) */
            c.A1 = 393216u; /* lui $a1, 6 */
            c.A0 = c.A0 << 12; /* sll $a0, $a0, 12 */
            {ulong m_ = (ulong)((long)(int)c.A0 * (long)(int)c.S5); c.LO = (uint)m_; c.HI = (uint)(m_ >> 32);} /* mult $a0, $s5 */
            c.A1 = c.A1 | 16384u; /* ori $a1, $a1, 0x4000 */
            c.V1 = (uint)(int)(m.ReadU8(c.S3 + 5)); /* lbu $v1, 5($s3) */
            c.S0 = c.S0 & 255u; /* andi $s0, $s0, 0xff */
            // Byte 5 times 802820, then divided by 4096: about 196 per unit, e.g. 10 gives 1960.
            // At 255 the product is still below 2^31.
            c.V0 = c.V1 << 1; /* sll $v0, $v1, 1 */
            c.V0 = (uint)(c.V0 + c.V1); /* addu $v0, $v0, $v1 */
            c.V0 = c.V0 << 4; /* sll $v0, $v0, 4 */
            c.V0 = (uint)(c.V0 + c.V1); /* addu $v0, $v0, $v1 */
            c.V0 = c.V0 << 12; /* sll $v0, $v0, 12 */
            c.V0 = (uint)(c.V0 + c.V1); /* addu $v0, $v0, $v1 */
            c.A2 = c.V0 << 2; /* sll $a2, $v0, 2 */
            // A byte shifted by 12 is never negative, so this sign word is 0 and the quotient is
            // just HI>>5.
            c.A0 = (uint)((int)(c.A0) >> 31); /* sra $a0, $a0, 31 */
            // HI must be read here, before the divide below replaces both HI and LO.
            c.T1 = c.HI;
            c.V0 = (uint)((int)c.T1 >> 5);
            c.A3 = (uint)(c.V0 - c.A0);
            // With a zero divisor no divide happens, and S4 keeps the low word of the multiply
            // above.
            if ((c.S0 != 0u))
            {
                if ((c.A1 == 2147483648u && c.S0 == 0xffffffffu)) /* safe div */
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)c.A1 / (int)c.S0);
                    c.HI = (uint)((int)c.A1 % (int)c.S0);
                }
            }
            c.S4 = c.LO;
            // Adding 4095 to a negative value before the arithmetic shift makes the shift round
            // toward zero, like a signed divide by 4096.
            if ((c.A2 & 0x80000000u) != 0)
            {
                c.A2 = c.A2 + 4095u;
            }
            c.A0 = (uint)(int)(m.ReadU8(c.S3 + 6)); /* lbu $a0, 6($s3) */
            c.A0 = c.A0 << 12; /* sll $a0, $a0, 12 */
            {ulong m_ = (ulong)((long)(int)c.A0 * (long)(int)c.S5); c.LO = (uint)m_; c.HI = (uint)(m_ >> 32);} /* mult $a0, $s5 */
            c.V1 = (uint)(int)(m.ReadU8(c.S3 + 7)); /* lbu $v1, 7($s3) */
            c.S2 = (uint)((int)(c.A2) >> 12); /* sra $s2, $a2, 12 */
            c.V0 = c.V1 << 1; /* sll $v0, $v1, 1 */
            c.V0 = (uint)(c.V0 + c.V1); /* addu $v0, $v0, $v1 */
            c.V0 = c.V0 << 4; /* sll $v0, $v0, 4 */
            c.V0 = (uint)(c.V0 + c.V1); /* addu $v0, $v0, $v1 */
            c.V0 = c.V0 << 12; /* sll $v0, $v0, 12 */
            c.V0 = (uint)(c.V0 + c.V1); /* addu $v0, $v0, $v1 */
            c.V1 = c.V0 << 2; /* sll $v1, $v0, 2 */
            c.A0 = (uint)((int)(c.A0) >> 31); /* sra $a0, $a0, 31 */
            c.T0 = c.HI;
            c.V0 = (uint)((int)c.T0 >> 5);
            if ((c.V1 & 0x80000000u) == 0)
            {
                c.S0 = (uint)(c.V0 - c.A0);
            }
            else
            {
                c.S0 = (uint)(c.V0 - c.A0);
                c.V1 = c.V1 + 4095u;
            }
            c.S1 = (uint)((int)(c.V1) >> 12); /* sra $s1, $v1, 12 */
            c.A0 = c.S4;
            // Taking the low 16 bits sign-extended leaves the quotient unchanged, since it is at
            // most 255*4096/100 = 10444.
            c.A1 = c.A3 << 16;
            c.A1 = (uint)((int)(c.A1) >> 16); /* sra $a1, $a1, 16 */
            c.RA = 0x80031140u;
            Dispatcher.Call(c, m, 0x80075A5Cu); /* jal 0x80075a5c */
            c.A0 = c.S4;
            // S0 still holds the byte-6 quotient here; it has to be read before the next line
            // overwrites S0 with the first call's result.
            c.A1 = c.S0 << 16;
            c.A1 = (uint)((int)(c.A1) >> 16); /* sra $a1, $a1, 16 */
            c.S0 = c.V0; /* move $s0 <- $v0 */
            c.RA = 0x80031154u;
            Dispatcher.Call(c, m, 0x80075A5Cu); /* jal 0x80075a5c */
            // Arguments in order: the record addresses +16, +20 and +24; the result from byte 4;
            // byte 5 scaled; the result from byte 6; byte 7 scaled; the caller's A3; and
            // 0x80046BC4. The second call repeats this for bytes 8-11, using +28..+36 and an
            // address 12 higher.
            c.A0 = c.S6 + 16;
            c.A1 = c.S6 + 20;
            c.A2 = c.S6 + 24;
            // Both call results are passed on as signed 16-bit values.
            c.S0 = c.S0 << 16; /* sll $s0, $s0, 16 */
            c.A3 = (uint)((int)(c.S0) >> 16); /* sra $a3, $s0, 16 */
            c.V0 = c.V0 << 16; /* sll $v0, $v0, 16 */
            c.V0 = (uint)((int)(c.V0) >> 16); /* sra $v0, $v0, 16 */
            m.WriteU32(c.SP + 20, c.V0);
            c.V0 = 2147745792u; /* lui $v0, 0x8004 */
            c.V0 = c.V0 + 27588u; /* addiu $v0, $v0, 0x6bc4 */
            m.WriteU32(c.SP + 16, c.S2);
            m.WriteU32(c.SP + 24, c.S1);
            m.WriteU32(c.SP + 28, c.S7);
            m.WriteU32(c.SP + 32, c.V0);
            c.RA = 0x80031190u;
            Dispatcher.Call(c, m, 0x80030DA0u); /* jal 0x80030da0 */
            c.A0 = (uint)(int)(m.ReadU8(c.S3 + 8)); /* lbu $a0, 8($s3) */
            c.A0 = c.A0 << 12; /* sll $a0, $a0, 12 */
            {ulong m_ = (ulong)((long)(int)c.A0 * (long)(int)c.S5); c.LO = (uint)m_; c.HI = (uint)(m_ >> 32);} /* mult $a0, $s5 */
            c.V1 = (uint)(int)(m.ReadU8(c.S3 + 9)); /* lbu $v1, 9($s3) */
            c.V0 = c.V1 << 1; /* sll $v0, $v1, 1 */
            c.V0 = (uint)(c.V0 + c.V1); /* addu $v0, $v0, $v1 */
            c.V0 = c.V0 << 4; /* sll $v0, $v0, 4 */
            c.V0 = (uint)(c.V0 + c.V1); /* addu $v0, $v0, $v1 */
            c.V0 = c.V0 << 12; /* sll $v0, $v0, 12 */
            c.V0 = (uint)(c.V0 + c.V1); /* addu $v0, $v0, $v1 */
            c.A2 = c.V0 << 2; /* sll $a2, $v0, 2 */
            c.A0 = (uint)((int)(c.A0) >> 31); /* sra $a0, $a0, 31 */
            c.T0 = c.HI;
            c.V0 = (uint)((int)c.T0 >> 5);
            if ((c.A2 & 0x80000000u) == 0)
            {
                c.A1 = (uint)(c.V0 - c.A0);
            }
            else
            {
                c.A1 = (uint)(c.V0 - c.A0);
                c.A2 = c.A2 + 4095u;
            }
            c.A0 = (uint)(int)(m.ReadU8(c.S3 + 10)); /* lbu $a0, 10($s3) */
            c.A0 = c.A0 << 12; /* sll $a0, $a0, 12 */
            {ulong m_ = (ulong)((long)(int)c.A0 * (long)(int)c.S5); c.LO = (uint)m_; c.HI = (uint)(m_ >> 32);} /* mult $a0, $s5 */
            c.V1 = (uint)(int)(m.ReadU8(c.S3 + 11)); /* lbu $v1, 11($s3) */
            c.S2 = (uint)((int)(c.A2) >> 12); /* sra $s2, $a2, 12 */
            c.V0 = c.V1 << 1; /* sll $v0, $v1, 1 */
            c.V0 = (uint)(c.V0 + c.V1); /* addu $v0, $v0, $v1 */
            c.V0 = c.V0 << 4; /* sll $v0, $v0, 4 */
            c.V0 = (uint)(c.V0 + c.V1); /* addu $v0, $v0, $v1 */
            c.V0 = c.V0 << 12; /* sll $v0, $v0, 12 */
            c.V0 = (uint)(c.V0 + c.V1); /* addu $v0, $v0, $v1 */
            c.V1 = c.V0 << 2; /* sll $v1, $v0, 2 */
            c.A0 = (uint)((int)(c.A0) >> 31); /* sra $a0, $a0, 31 */
            c.T0 = c.HI;
            c.V0 = (uint)((int)c.T0 >> 5);
            if ((c.V1 & 0x80000000u) == 0)
            {
                c.S0 = (uint)(c.V0 - c.A0);
            }
            else
            {
                c.S0 = (uint)(c.V0 - c.A0);
                c.V1 = c.V1 + 4095u;
            }
            c.S1 = (uint)((int)(c.V1) >> 12); /* sra $s1, $v1, 12 */
            c.A0 = c.S4;
            c.A1 = c.A1 << 16;
            c.A1 = (uint)((int)(c.A1) >> 16); /* sra $a1, $a1, 16 */
            c.RA = 0x8003123Cu;
            Dispatcher.Call(c, m, 0x80075A5Cu); /* jal 0x80075a5c */
            c.A0 = c.S4;
            c.A1 = c.S0 << 16;
            c.A1 = (uint)((int)(c.A1) >> 16); /* sra $a1, $a1, 16 */
            c.S0 = c.V0; /* move $s0 <- $v0 */
            c.RA = 0x80031250u;
            Dispatcher.Call(c, m, 0x80075A5Cu); /* jal 0x80075a5c */
            c.A0 = c.S6 + 28;
            c.A1 = c.S6 + 32;
            c.A2 = c.S6 + 36;
            c.S0 = c.S0 << 16; /* sll $s0, $s0, 16 */
            c.A3 = (uint)((int)(c.S0) >> 16); /* sra $a3, $s0, 16 */
            c.V0 = c.V0 << 16; /* sll $v0, $v0, 16 */
            c.V0 = (uint)((int)(c.V0) >> 16); /* sra $v0, $v0, 16 */
            m.WriteU32(c.SP + 20, c.V0);
            c.V0 = 2147745792u; /* lui $v0, 0x8004 */
            c.V0 = c.V0 + 27600u; /* addiu $v0, $v0, 0x6bd0 */
            m.WriteU32(c.SP + 16, c.S2);
            m.WriteU32(c.SP + 24, c.S1);
            m.WriteU32(c.SP + 28, c.S7);
            m.WriteU32(c.SP + 32, c.V0);
            c.RA = 0x8003128Cu;
            Dispatcher.Call(c, m, 0x80030DA0u); /* jal 0x80030da0 */
            // Byte 1 times 1605640, then divided by 4096 rounding toward zero: about 392 per unit,
            // e.g. 10 gives 3920.
            c.V1 = (uint)(int)(m.ReadU8(c.S3 + 1)); /* lbu $v1, 1($s3) */
            c.V0 = c.V1 << 1; /* sll $v0, $v1, 1 */
            c.V0 = (uint)(c.V0 + c.V1); /* addu $v0, $v0, $v1 */
            c.V0 = c.V0 << 4; /* sll $v0, $v0, 4 */
            c.V0 = (uint)(c.V0 + c.V1); /* addu $v0, $v0, $v1 */
            c.V0 = c.V0 << 12; /* sll $v0, $v0, 12 */
            c.V0 = (uint)(c.V0 + c.V1); /* addu $v0, $v0, $v1 */
            c.V0 = c.V0 << 3; /* sll $v0, $v0, 3 */
            if ((c.V0 & 0x80000000u) != 0)
            {
                c.V0 = c.V0 + 4095u;
            }
            c.V0 = (uint)((int)(c.V0) >> 12); /* sra $v0, $v0, 12 */
            m.WriteU32(c.S6 + 40, c.V0);
            // Byte 2 times 16056400, then divided by 4096 rounding toward zero: about 3920 per
            // unit, e.g. 10 gives 39200. Up to 133 the product stays below 2^31; from 134 on it
            // sets bit 31, is treated as negative, and the stored word is negative.
            c.V1 = (uint)(int)(m.ReadU8(c.S3 + 2)); /* lbu $v1, 2($s3) */
            c.V0 = c.V1 << 1; /* sll $v0, $v1, 1 */
            c.V0 = (uint)(c.V0 + c.V1); /* addu $v0, $v0, $v1 */
            c.V0 = c.V0 << 4; /* sll $v0, $v0, 4 */
            c.V0 = (uint)(c.V0 + c.V1); /* addu $v0, $v0, $v1 */
            c.V0 = c.V0 << 12; /* sll $v0, $v0, 12 */
            c.V0 = (uint)(c.V0 + c.V1); /* addu $v0, $v0, $v1 */
            c.V1 = c.V0 << 2; /* sll $v1, $v0, 2 */
            c.V0 = (uint)(c.V0 + c.V1); /* addu $v0, $v0, $v1 */
            c.V0 = c.V0 << 4; /* sll $v0, $v0, 4 */
            if ((c.V0 & 0x80000000u) != 0)
            {
                c.V0 = c.V0 + 4095u;
            }
            c.V0 = (uint)((int)(c.V0) >> 12); /* sra $v0, $v0, 12 */
            m.WriteU32(c.S6 + 44, c.V0);
            // Byte 3 is stored unscaled at +48 and scaled at +50.
            c.V0 = (uint)(int)(m.ReadU8(c.S3 + 3)); /* lbu $v0, 3($s3) */
            m.WriteU16(c.S6 + 48, (ushort)(c.V0 & 0xFFFF));
            // Byte 3 times 160564, then divided by 16384 rounding toward zero: about 9.8 per unit,
            // e.g. 10 gives 98.
            c.A0 = (uint)(int)(m.ReadU8(c.S3 + 3)); /* lbu $a0, 3($s3) */
            c.V0 = c.A0 << 3; /* sll $v0, $a0, 3 */
            c.V0 = (uint)(c.V0 - c.A0); /* subu $v0, $v0, $a0 */
            c.V0 = c.V0 << 5; /* sll $v0, $v0, 5 */
            c.V0 = (uint)(c.V0 - c.A0); /* subu $v0, $v0, $a0 */
            c.V1 = c.V0 << 2; /* sll $v1, $v0, 2 */
            c.V1 = (uint)(c.V1 - c.V0); /* subu $v1, $v1, $v0 */
            c.V0 = c.V1 << 4; /* sll $v0, $v1, 4 */
            c.V0 = (uint)(c.V0 - c.V1); /* subu $v0, $v0, $v1 */
            c.V0 = c.V0 << 2; /* sll $v0, $v0, 2 */
            c.V0 = (uint)(c.V0 + c.A0); /* addu $v0, $v0, $a0 */
            c.V0 = c.V0 << 2; /* sll $v0, $v0, 2 */
            if ((c.V0 & 0x80000000u) != 0)
            {
                c.V0 = c.V0 + 16383u;
            }
            c.V0 = (uint)((int)(c.V0) >> 14); /* sra $v0, $v0, 14 */
            m.WriteU16(c.S6 + 50, (ushort)(c.V0 & 0xFFFF));
            c.RA = m.ReadU32(c.SP + 72);
            c.S7 = m.ReadU32(c.SP + 68);
            c.S6 = m.ReadU32(c.SP + 64);
            c.S5 = m.ReadU32(c.SP + 60);
            c.S4 = m.ReadU32(c.SP + 56);
            c.S3 = m.ReadU32(c.SP + 52);
            c.S2 = m.ReadU32(c.SP + 48);
            c.S1 = m.ReadU32(c.SP + 44);
            c.S0 = m.ReadU32(c.SP + 40);
            c.SP += 80;
            return;
        }
        /// <summary>
        /// Updates the record at A1 from entry A3 of the tables in the block at A0 and from the
        /// byte table at A2. Halfwords +0, +2, +4 and +8 are always written; +10 only when the word
        /// at +12 is nonzero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800312FC(CpuContext c, IMemory m)
        {
            c.SP -= 40;
            m.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.A0; /* move $s2 <- $a0 */
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A1; /* move $s0 <- $a1 */
            m.WriteU32(c.SP + 28, c.S3);
            c.S3 = c.A2; /* move $s3 <- $a2 */
            m.WriteU32(c.SP + 32, c.RA);
            m.WriteU32(c.SP + 20, c.S1);
            c.A1 = m.ReadU32(c.S0 + 12);
            if ((c.A1 == 0u))
            {
                c.S1 = c.A3; /* move $s1 <- $a3 */
            }
            else
            {
                c.S1 = c.A3; /* move $s1 <- $a3 */
                c.V0 = c.S1 << 2; /* sll $v0, $s1, 2 */
                c.V0 = (uint)(c.S2 + c.V0);
                // Word table at +1076, 4 bytes per entry. Adding the sign bit before the shift
                // halves rounding toward zero, e.g. -7 gives -3.
                c.A0 = m.ReadU32(c.V0 + 1076);
                c.A2 = 0u; /* move $a2 <- $zero */
                c.V0 = c.A0 >> 31; /* srl $v0, $a0, 31 */
                c.A0 = (uint)(c.A0 + c.V0);
                c.A0 = (uint)((int)(c.A0) >> 1); /* sra $a0, $a0, 1 */
                c.RA = 0x80031350u;
                Dispatcher.Call(c, m, 0x80075E90u); /* jal 0x80075e90 */
                // The negated result's low 16 bits become +10. When +12 is zero, +10 keeps its
                // previous value.
                c.V0 = (uint)(0u - c.V0);
                m.WriteU16(c.S0 + 10, (ushort)(c.V0 & 0xFFFF));
            }
            // Halfword tables at +36 and +996 of the block, 2 bytes per entry.
            c.V0 = c.S1 << 1; /* sll $v0, $s1, 1 */
            c.T0 = (uint)(c.S2 + c.V0);
            // High half of 0x10624DD3. With the multiply-high and a shift right by 6 it divides by
            // 1000, e.g. 250<<12 = 1024000 gives 1024.
            c.A3 = 274857984u; /* lui $a3, 0x1062 */
            c.V0 = (uint)(int)(m.ReadU16(c.T0 + 996));
            c.A0 = (uint)(int)(m.ReadU16(c.T0 + 36));
            c.V1 = (uint)(int)(m.ReadU16(c.S0 + 10));
            // +8 = +10 + (t996 - t36), so +2 comes out as +10 - t36 in the low 16 bits.
            c.V0 = (uint)(c.V0 - c.A0);
            c.V1 = (uint)(c.V1 + c.V0);
            m.WriteU16(c.S0 + 8, (ushort)(c.V1 & 0xFFFF));
            c.V0 = (uint)(int)(m.ReadU16(c.T0 + 996));
            c.A2 = (uint)(c.S3 + c.S1); /* addu $a2, $s3, $s1 */
            c.A1 = (uint)(c.V1 - c.V0);
            m.WriteU16(c.S0 + 2, (ushort)(c.A1 & 0xFFFF));
            c.V0 = (uint)(int)(m.ReadU8(c.A2 + 414));
            c.A3 = c.A3 | 19923u; /* ori $a3, $a3, 0x4dd3 */
            c.V0 = c.V0 << 12; /* sll $v0, $v0, 12 */
            {ulong m_ = (ulong)((long)(int)c.V0 * (long)(int)c.A3); c.LO = (uint)m_; c.HI = (uint)(m_ >> 32);} /* mult $v0, $a3 */
            c.A0 = (uint)(short)m.ReadU16(c.T0 + 36); /* lh $a0, 36($t0) */
            c.V0 = (uint)((int)c.V0 >> 31);
            c.T1 = c.HI;
            c.V1 = (uint)((int)c.T1 >> 6);
            c.V1 = (uint)(c.V1 - c.V0);
            // +0 is +2 plus the smaller of the signed t36 and the limit from byte 414+i. For
            // example, with limit 1024, t36 of 1500 adds 1024 and t36 of 600 adds 600.
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            if ((c.V0 == 0u))
            {
                c.V0 = (uint)(c.A1 + c.V1); /* addu $v0, $a1, $v1 */
            }
            else
            {
                c.V0 = (uint)(c.A1 + c.V1); /* addu $v0, $a1, $v1 */
                c.V1 = c.A0; /* move $v1 <- $a0 */
                c.V0 = (uint)(c.A1 + c.V1);
            }
            m.WriteU16(c.S0 + 0, (ushort)(c.V0 & 0xFFFF));
            c.V0 = (uint)(int)(m.ReadU8(c.A2 + 416));
            c.V0 = c.V0 << 12; /* sll $v0, $v0, 12 */
            {ulong m_ = (ulong)((long)(int)c.V0 * (long)(int)c.A3); c.LO = (uint)m_; c.HI = (uint)(m_ >> 32);} /* mult $v0, $a3 */
            // A2 is cleared only after the byte read above and becomes the call's third argument,
            // 0.
            c.A2 = 0u; /* move $a2 <- $zero */
            c.A0 = (uint)(short)m.ReadU16(c.S0 + 50); /* lh $a0, 50($s0) */
            c.A1 = m.ReadU32(c.S0 + 12);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.T1 = c.HI;
            c.A3 = (uint)((int)c.T1 >> 6);
            c.A3 = (uint)(c.A3 - c.V0);
            c.V0 = (uint)(int)(m.ReadU16(c.T0 + 36));
            c.V1 = (uint)(int)(m.ReadU16(c.S0 + 2));
            c.V0 = (uint)(c.V0 + c.A3);
            c.V1 = (uint)(c.V1 + c.V0);
            // +4 = +2 + t36 + the limit from byte 416+i.
            m.WriteU16(c.S0 + 4, (ushort)(c.V1 & 0xFFFF));
            c.RA = 0x8003140Cu;
            Dispatcher.Call(c, m, 0x80075E90u); /* jal 0x80075e90 */
            c.V1 = (uint)(short)m.ReadU16(c.S0 + 4); /* lh $v1, 4($s0) */
            c.V1 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            // The call result caps +4: it is stored only when smaller in signed 16-bit terms.
            if ((c.V1 != 0u))
            {
                m.WriteU16(c.S0 + 4, (ushort)(c.V0 & 0xFFFF));
            }
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 40;
            return;
        }
        /// <summary>
        /// Lays out self-relative pointers in the block at A0 and returns in V0 the address just
        /// past the second 216-byte record (A0+836). Every pointer points inside the block, so this
        /// has to run again after the block is moved or copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80031440(CpuContext c, IMemory m)
        {
            c.A1 = c.A0; /* move $a1 <- $a0 */
            c.A3 = 0u; /* move $a3 <- $zero */
            c.A2 = 404u; /* addiu $a2, $zero, 404 */
            // Header at +124: +128 points to +136 and +132 to +200; +64 and +68 point to +72 and
            // +84.
            c.V1 = c.A1 + 124;
            c.V0 = c.A1 + 136;
            m.WriteU32(c.V1 + 4, c.V0);
            c.V0 = c.A1 + 200;
            m.WriteU32(c.V1 + 8, c.V0);
            c.V0 = c.A1 + 72;
            m.WriteU32(c.A1 + 64, c.V0);
            c.V0 = c.A1 + 84;
            m.WriteU32(c.A1 + 68, c.V0);
            // Two records of 216 bytes each, at +404 and +620.
            while (true)
            {
                c.V0 = (uint)((int)c.A3 < 2 ? 1 : 0);
                if ((c.V0 == 0u))
                {
                    c.V0 = (uint)(c.A1 + c.A2);
                    return;
                }
                c.V0 = (uint)(c.A1 + c.A2);
                c.A2 = c.A2 + 216u; /* addiu $a2, $a2, 216 */
                c.A3 = c.A3 + 1u; /* addiu $a3, $a3, 1 */
                // +4 and +8 point to arrays at +12 and +28, the layout func_800316F4 fills. +148
                // and +152 point to +156 and +172, repeating that layout at record offset +144.
                c.V1 = c.V0 + 12;
                m.WriteU32(c.V0 + 4, c.V1);
                c.V1 = c.V0 + 28;
                m.WriteU32(c.V0 + 8, c.V1);
                c.V1 = c.V0 + 56;
                c.A0 = c.V0 + 80;
                // +48/+52 to +56/+80 and +112/+116 to +56/+120 match the pointers func_800314DC
                // sets, with +56 shared by both.
                m.WriteU32(c.V0 + 48, c.V1);
                m.WriteU32(c.V0 + 112, c.V1);
                c.V1 = c.V0 + 120;
                m.WriteU32(c.V0 + 116, c.V1);
                c.V1 = c.V0 + 156;
                m.WriteU32(c.V0 + 148, c.V1);
                c.V1 = c.V0 + 172;
                m.WriteU32(c.V0 + 152, c.V1);
                c.V1 = c.V0 + 200;
                m.WriteU32(c.V0 + 192, c.V1);
                c.V1 = c.V0 + 208;
                m.WriteU32(c.V0 + 52, c.A0);
                m.WriteU32(c.V0 + 196, c.V1);
                Irq.Poll(c, m);
                continue;
            }
        }
        /// <summary>
        /// Builds the 16-bit tables of record T3 (9th argument) from two runs. The first uses A0,
        /// A1 and A2 with count A3; the second uses the 5th to 7th arguments with the count in the
        /// 8th. The runs share one slot, giving A3 + 8th - 1 entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800314DC(CpuContext c, IMemory m)
        {
            c.SP -= 24;
            m.WriteU32(c.SP + 16, c.S0);
            // With the 24-byte frame, the caller's stack words +16..+32 are read at +40..+56: the
            // 5th to 9th arguments.
            c.S0 = m.ReadU32(c.SP + 40);
            c.T9 = m.ReadU32(c.SP + 44);
            c.T8 = m.ReadU32(c.SP + 48);
            c.T7 = m.ReadU32(c.SP + 52);
            c.T3 = m.ReadU32(c.SP + 56);
            c.T4 = 0u; /* move $t4 <- $zero */
            m.WriteU32(c.SP + 20, c.S1);
            // First bytes of the four value sources are zeroed, and A2's first byte is copied from
            // the 7th argument. Both runs write slot A3-1, and the second run writes it last.
            // These writes make that shared slot come out the same from either run: 0 at +56 and
            // +80, and an equal value at +120.
            m.WriteU8(c.A0, 0);
            m.WriteU8(c.A1, 0);
            m.WriteU8(c.S0, 0);
            m.WriteU8(c.T9, 0);
            c.V0 = (uint)(int)(m.ReadU8(c.T8));
            c.T1 = c.T4; /* move $t1 <- $t4 */
            m.WriteU8(c.A2, (byte)c.V0);
            if ((int)c.A3 <= 0)
            {
                // +104 and +106 stay 0 unless some +80 value exceeds 0.
                m.WriteU16(c.T3 + 104, (ushort)0);
            }
            else
            {
                m.WriteU16(c.T3 + 104, (ushort)0);
                // 0x80808081, with the multiply-high added back and a shift by 7, divides by 255.
                // 0x51EB851F with a shift by 6 divides by 200.
                c.T6 = 2155872256u; /* lui $t6, 0x8080 */
                c.T6 = c.T6 | 32897u; /* ori $t6, $t6, 0x8081 */
                c.T5 = 1374355456u; /* lui $t5, 0x51eb */
                c.T5 = c.T5 | 34079u; /* ori $t5, $t5, 0x851f */
                c.V0 = (uint)(c.A0 + c.T1);
                while (true)
                {
                    c.V1 = (uint)(int)(m.ReadU8(c.V0));
                    // Negated, so +56 = -(byte<<12)/255 rounding toward zero, e.g. 255 gives
                    // -4096.
                    c.V1 = (uint)(0u - c.V1);
                    c.V1 = c.V1 << 12; /* sll $v1, $v1, 12 */
                    {ulong m_ = (ulong)((long)(int)c.V1 * (long)(int)c.T6); c.LO = (uint)m_; c.HI = (uint)(m_ >> 32);} /* mult $v1, $t6 */
                    // The first run is stored backwards: entry j goes to slot A3-1-j.
                    c.T2 = c.T1 + 1u; /* addiu $t2, $t1, 1 */
                    c.T0 = (uint)(c.A3 - c.T2);
                    c.V0 = c.T0 << 1; /* sll $v0, $t0, 1 */
                    c.T0 = (uint)(c.T3 + c.V0);
                    c.S1 = c.HI;
                    c.V0 = (uint)(c.S1 + c.V1);
                    c.V0 = (uint)((int)c.V0 >> 7); /* sra $v0, $v0, 7 */
                    c.V1 = (uint)((int)c.V1 >> 31); /* sra $v1, $v1, 31 */
                    c.V0 = (uint)(c.V0 - c.V1);
                    m.WriteU16(c.T0 + 56, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)(c.A1 + c.T1);
                    c.V0 = (uint)(int)(m.ReadU8(c.V0));
                    // +80 = (byte<<12)/200, e.g. 100 gives 2048.
                    c.V0 = c.V0 << 12; /* sll $v0, $v0, 12 */
                    {ulong m_ = (ulong)((long)(int)c.V0 * (long)(int)c.T5); c.LO = (uint)m_; c.HI = (uint)(m_ >> 32);} /* mult $v0, $t5 */
                    c.V0 = (uint)((int)c.V0 >> 31); /* sra $v0, $v0, 31 */
                    c.S1 = c.HI;
                    c.V1 = (uint)((int)c.S1 >> 6);
                    c.V1 = (uint)(c.V1 - c.V0);
                    m.WriteU16(c.T0 + 80, (ushort)(c.V1 & 0xFFFF));
                    c.V1 = c.V1 << 16; /* sll $v1, $v1, 16 */
                    c.V1 = (uint)((int)(c.V1) >> 16); /* sra $v1, $v1, 16 */
                    // T4 holds the running maximum of +80. On a strictly larger value, +104 takes
                    // that slot's +56 value, so the first of equal maxima wins.
                    c.V0 = (uint)((int)c.T4 < (int)c.V1 ? 1 : 0);
                    if ((c.V0 == 0u))
                    {
                        c.V0 = (uint)(c.A2 + c.T1);
                    }
                    else
                    {
                        c.V0 = (uint)(c.A2 + c.T1);
                        c.V0 = (uint)(int)(m.ReadU16(c.T0 + 56));
                        c.T4 = c.V1; /* move $t4 <- $v1 */
                        m.WriteU16(c.T3 + 104, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(c.A2 + c.T1);
                    }
                    c.V0 = (uint)(int)(m.ReadU8(c.V0));
                    c.V0 = c.V0 << 12; /* sll $v0, $v0, 12 */
                    {ulong m_ = (ulong)((long)(int)c.V0 * (long)(int)c.T5); c.LO = (uint)m_; c.HI = (uint)(m_ >> 32);} /* mult $v0, $t5 */
                    c.T1 = c.T2; /* move $t1 <- $t2 */
                    c.S1 = c.HI;
                    c.V0 = (uint)((int)c.S1 >> 6);
                    m.WriteU16(c.T0 + 120, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)((int)c.T1 < (int)c.A3 ? 1 : 0);
                    if ((c.V0 == 0u))
                    {
                        break;
                    }
                    c.V0 = (uint)(c.A0 + c.T1);
                    Irq.Poll(c, m);
                    continue;
                }
                c.V0 = (uint)(c.A0 + c.T1);
                // The maximum restarts at 0 for the second run, which reports into +106.
                c.T4 = 0u; /* move $t4 <- $zero */
            }
            m.WriteU16(c.T3 + 106, (ushort)0);
            if ((int)c.T7 <= 0)
            {
                c.T1 = c.T4; /* move $t1 <- $t4 */
            }
            else
            {
                c.T1 = c.T4; /* move $t1 <- $t4 */
                c.A2 = 2155872256u; /* lui $a2, 0x8080 */
                c.A2 = c.A2 | 32897u; /* ori $a2, $a2, 0x8081 */
                c.A1 = 1374355456u; /* lui $a1, 0x51eb */
                c.A1 = c.A1 | 34079u; /* ori $a1, $a1, 0x851f */
                c.V0 = (uint)(c.S0 + c.T1);
                while (true)
                {
                    c.V0 = (uint)(int)(m.ReadU8(c.V0));
                    c.V0 = c.V0 << 12; /* sll $v0, $v0, 12 */
                    {ulong m_ = (ulong)((long)(int)c.V0 * (long)(int)c.A2); c.LO = (uint)m_; c.HI = (uint)(m_ >> 32);} /* mult $v0, $a2 */
                    // The second run goes forward from slot A3-1: entry j goes to slot A3-1+j.
                    // With A3 of 0 its first entry lands one slot before the arrays.
                    c.V1 = c.T1 - 1u; /* addiu $v1, $t1, -1 */
                    c.T0 = (uint)(c.A3 + c.V1);
                    c.V1 = c.T0 << 1; /* sll $v1, $t0, 1 */
                    c.A0 = (uint)(c.T3 + c.V1);
                    c.S1 = c.HI;
                    // Not negated here, e.g. 255 gives +4096.
                    c.V0 = (uint)(c.S1 + c.V0);
                    c.V0 = (uint)((int)c.V0 >> 7); /* sra $v0, $v0, 7 */
                    m.WriteU16(c.A0 + 56, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)(c.T9 + c.T1);
                    c.V1 = (uint)(int)(m.ReadU8(c.V0));
                    c.V1 = c.V1 << 12; /* sll $v1, $v1, 12 */
                    {ulong m_ = (ulong)((long)(int)c.V1 * (long)(int)c.A1); c.LO = (uint)m_; c.HI = (uint)(m_ >> 32);} /* mult $v1, $a1 */
                    c.V1 = (uint)((int)c.V1 >> 31); /* sra $v1, $v1, 31 */
                    c.S1 = c.HI;
                    c.V0 = (uint)((int)c.S1 >> 6);
                    c.V0 = (uint)(c.V0 - c.V1);
                    m.WriteU16(c.A0 + 80, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = c.V0 << 16; /* sll $v0, $v0, 16 */
                    c.V1 = (uint)((int)(c.V0) >> 16); /* sra $v1, $v0, 16 */
                    c.V0 = (uint)((int)c.T4 < (int)c.V1 ? 1 : 0);
                    if ((c.V0 == 0u))
                    {
                        c.V0 = (uint)(c.T8 + c.T1);
                    }
                    else
                    {
                        c.V0 = (uint)(c.T8 + c.T1);
                        c.V0 = (uint)(int)(m.ReadU16(c.A0 + 56));
                        c.T4 = c.V1; /* move $t4 <- $v1 */
                        m.WriteU16(c.T3 + 106, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(c.T8 + c.T1);
                    }
                    c.V0 = (uint)(int)(m.ReadU8(c.V0));
                    c.V0 = c.V0 << 12; /* sll $v0, $v0, 12 */
                    {ulong m_ = (ulong)((long)(int)c.V0 * (long)(int)c.A1); c.LO = (uint)m_; c.HI = (uint)(m_ >> 32);} /* mult $v0, $a1 */
                    c.T1 = c.T1 + 1u; /* addiu $t1, $t1, 1 */
                    c.S1 = c.HI;
                    c.V0 = (uint)((int)c.S1 >> 6);
                    m.WriteU16(c.A0 + 120, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)((int)c.T1 < (int)c.T7 ? 1 : 0);
                    if ((c.V0 == 0u))
                    {
                        break;
                    }
                    c.V0 = (uint)(c.S0 + c.T1);
                    Irq.Poll(c, m);
                    continue;
                }
                c.V0 = (uint)(c.S0 + c.T1);
            }
            // The entry count A3 + 8th - 1 is stored at +44 and +108. +48/+52 pair +56 with +80,
            // and +112/+116 pair +56 with +120.
            c.V1 = (uint)(c.A3 + c.T7);
            c.V1 = c.V1 - 1u; /* addiu $v1, $v1, -1 */
            c.A0 = c.T3 + 56;
            c.V0 = c.T3 + 80;
            m.WriteU32(c.T3 + 52, c.V0);
            c.V0 = c.T3 + 120;
            m.WriteU16(c.T3 + 44, (ushort)(c.V1 & 0xFFFF));
            m.WriteU32(c.T3 + 48, c.A0);
            m.WriteU16(c.T3 + 108, (ushort)(c.V1 & 0xFFFF));
            m.WriteU32(c.T3 + 112, c.A0);
            m.WriteU32(c.T3 + 116, c.V0);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
        }
        /// <summary>
        /// Fills the record at A3 from the byte runs at A0 and A1, with the low byte of A2 as the
        /// count. It writes the count at +0, halfword arrays at +12 and +28, and pointers to them
        /// at +4 and +8. A count of 0 still writes the header.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800316F4(CpuContext c, IMemory m)
        {
            c.SP -= 8;
            c.T0 = 0u; /* move $t0 <- $zero */
            c.T1 = (c.A2 & 255u);
            // Entry 0 of both arrays always comes out 0, since the first source bytes are cleared
            // first.
            m.WriteU8(c.A0, 0);
            if ((c.T1 == 0u))
            {
                m.WriteU8(c.A1, 0);
            }
            else
            {
                m.WriteU8(c.A1, 0);
                c.T3 = 2155872256u; /* lui $t3, 0x8080 */
                c.T3 = c.T3 | 32897u; /* ori $t3, $t3, 0x8081 */
                c.T2 = 1374355456u; /* lui $t2, 0x51eb */
                c.T2 = c.T2 | 34079u; /* ori $t2, $t2, 0x851f */
                c.V1 = c.A3; /* move $v1 <- $a3 */
                while (true)
                {
                    c.V0 = (uint)(c.A0 + c.T0);
                    c.V0 = (uint)(int)(m.ReadU8(c.V0));
                    // Each +12 entry is (byte<<10)/255, e.g. 255 gives 1024. Each +28 entry is
                    // (byte<<12)/200, e.g. 100 gives 2048.
                    c.V0 = c.V0 << 10; /* sll $v0, $v0, 10 */
                    {ulong m_ = (ulong)((long)(int)c.V0 * (long)(int)c.T3); c.LO = (uint)m_; c.HI = (uint)(m_ >> 32);} /* mult $v0, $t3 */
                    c.T4 = c.HI;
                    c.V0 = (uint)(c.T4 + c.V0);
                    c.V0 = (uint)((int)c.V0 >> 7); /* sra $v0, $v0, 7 */
                    // The arrays start 16 bytes apart, so they stay apart only for counts up to 8.
                    m.WriteU16(c.V1 + 12, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)(c.A1 + c.T0);
                    c.V0 = (uint)(int)(m.ReadU8(c.V0));
                    c.V0 = c.V0 << 12; /* sll $v0, $v0, 12 */
                    {ulong m_ = (ulong)((long)(int)c.V0 * (long)(int)c.T2); c.LO = (uint)m_; c.HI = (uint)(m_ >> 32);} /* mult $v0, $t2 */
                    c.T0 = c.T0 + 1u; /* addiu $t0, $t0, 1 */
                    c.T4 = c.HI;
                    c.V0 = (uint)((int)c.T4 >> 6);
                    m.WriteU16(c.V1 + 28, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)((int)c.T0 < (int)c.T1 ? 1 : 0);
                    if ((c.V0 == 0u))
                    {
                        break;
                    }
                    c.V1 = c.V1 + 2; /* addiu $v1, $v1, 2 */
                    Irq.Poll(c, m);
                    continue;
                }
                c.V1 = c.V1 + 2;
            }
            c.V0 = c.A2 & 255u; /* andi $v0, $a2, 0xff */
            m.WriteU16(c.A3, (ushort)(c.V0 & 0xFFFF));
            c.V0 = c.A3 + 12;
            m.WriteU32(c.A3 + 4, c.V0);
            c.V0 = c.A3 + 28;
            m.WriteU32(c.A3 + 8, c.V0);
            c.SP += 8;
            return;
        }
    }
}
