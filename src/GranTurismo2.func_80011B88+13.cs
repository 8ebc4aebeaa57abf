using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;
namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Evaluates three cubic polynomials in the fixed-point value in T1 for one 56-byte record and
    /// writes the three results as consecutive words at S2, S2+4 and S2+8. Each result is base +
    /// (((c0·t³ + c1·t² + c2·t) × scale) &gt;&gt; 24), with every product taken in 64 bits and
    /// shifted right by 24. On entry S1 must point at the record array, S0 must hold the record
    /// index, and SP must point at a 48-byte frame, which the method restores and pops at its end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011B88(CpuContext c, IMemory m)
    {
        // t² comes from the full 64-bit product. The next lines join LO>>24 with HI<<8 to keep
        // bits 24..55, which is (t·t)>>24 truncated to 32 bits. Example: t = 8388608 gives 2^46,
        // which shifts down to 4194304 in T4.
        long __t_A = (long)(int)c.T1 * (long)(int)c.T1;
        c.LO = (uint)__t_A;
        c.HI = (uint)(__t_A >> 32);
        c.T9 = c.HI;
        c.T8 = c.LO;
        // The product is also spilled to SP+16 and SP+20. Each later spill overwrites these
        // scratch slots, and nothing in this method reads them back.
        m.WriteU32(c.SP + 16u, c.T8);
        m.WriteU32(c.SP + 20u, c.T9);
        c.T4 = c.T8 >> 24;
        c.V0 = c.T9 << 8;
        c.T4 = c.T4 | c.V0;
        c.T5 = (uint)((int)c.T9 >> 24);
        // t³ is built as (T4·t)>>24 into T6. With t = 8388608 and T4 = 4194304, this gives 2^45 >>
        // 24 = 2097152.
        long __t_B = (long)(int)c.T4 * (long)(int)c.T1;
        c.LO = (uint)__t_B;
        c.HI = (uint)(__t_B >> 32);
        // T0 = S1 + S0·56 + 4, because shift left 3, subtract S0 and shift left 3 again gives
        // S0·56. For example, index 2 gives 112, so T0 = S1+116. This must run before S0 is reused
        // as a carry temporary further down.
        c.T0 = c.S0 << 3;
        c.T0 = c.T0 - c.S0;
        c.T0 = c.T0 << 3;
        c.T0 = c.T0 + 4u;
        c.T0 = c.S1 + c.T0;
        c.T9 = c.HI;
        c.T8 = c.LO;
        m.WriteU32(c.SP + 16u, c.T8);
        m.WriteU32(c.SP + 20u, c.T9);
        c.T6 = c.T8 >> 24;
        c.V0 = c.T9 << 8;
        c.T6 = c.T6 | c.V0;
        c.T7 = (uint)((int)c.T9 >> 24);

        // First component: the coefficients at T0+20, T0+24 and T0+28 multiply t³, t² and t. Each
        // product is reduced to bits 24 and up, held as a low word plus a sign-filled high word.
        c.V0 = m.ReadU32(c.T0 + 20u);
        long __t_C = (long)(int)c.V0 * (long)(int)c.T6;
        c.LO = (uint)__t_C;
        c.HI = (uint)(__t_C >> 32);
        c.A1 = c.HI;
        c.A0 = c.LO;
        c.V0 = m.ReadU32(c.T0 + 24u);
        long __t_D = (long)(int)c.V0 * (long)(int)c.T4;
        c.LO = (uint)__t_D;
        c.HI = (uint)(__t_D >> 32);
        c.T9 = c.HI;
        c.T8 = c.LO;
        m.WriteU32(c.SP + 16u, c.T8);
        m.WriteU32(c.SP + 20u, c.T9);
        c.V0 = m.ReadU32(c.T0 + 28u);
        long __t_E = (long)(int)c.V0 * (long)(int)c.T1;
        c.LO = (uint)__t_E;
        c.HI = (uint)(__t_E >> 32);
        // The scale word at T0+16 is reloaded for each component. A3 is zeroed to act as the
        // scale's high word in the 64-bit multiply below.
        c.A2 = m.ReadU32(c.T0 + 16u);
        c.A3 = 0u;
        c.A0 = c.A0 >> 24;
        c.V0 = c.A1 << 8;
        c.A0 = c.A0 | c.V0;
        c.A1 = (uint)((int)c.A1 >> 24);
        c.V0 = c.T8 >> 24;
        c.S0 = c.T9 << 8;
        c.V0 = c.V0 | c.S0;
        c.V1 = (uint)((int)c.T9 >> 24);
        // This is a 64-bit addition. The low words are added, and the unsigned compare gives the
        // carry, which is 1 when the sum wrapped below an addend. That carry is added into the sum
        // of the high words.
        c.A0 = c.A0 + c.V0;
        c.S0 = (c.A0 < c.V0) ? 1u : 0u;
        c.A1 = c.A1 + c.V1;
        c.A1 = c.A1 + c.S0;
        c.T3 = c.HI;
        c.T2 = c.LO;
        c.V0 = c.T2 >> 24;
        c.S0 = c.T3 << 8;
        c.V0 = c.V0 | c.S0;
        c.V1 = (uint)((int)c.T3 >> 24);
        c.A0 = c.A0 + c.V0;
        c.T2 = (c.A0 < c.V0) ? 1u : 0u;
        c.A1 = c.A1 + c.V1;
        c.A1 = c.A1 + c.T2;
        // The 64-bit sum A1:A0 is multiplied by the scale. The unsigned A2·A0 gives the low word
        // and the start of the high word, A2·A1 adds the cross term to the high word, and A0·A3
        // adds zero because A3 is 0.
        ulong __t_F = (ulong)c.A2 * (ulong)c.A0;
        c.LO = (uint)__t_F;
        c.HI = (uint)(__t_F >> 32);
        c.V1 = c.HI;
        c.V0 = c.LO;
        long __t_G = (long)(int)c.A2 * (long)(int)c.A1;
        c.LO = (uint)__t_G;
        c.HI = (uint)(__t_G >> 32);
        c.T2 = c.LO;
        long __t_H = (long)(int)c.A0 * (long)(int)c.A3;
        c.LO = (uint)__t_H;
        c.HI = (uint)(__t_H >> 32);
        c.V1 = c.V1 + c.T2;
        c.A0 = c.LO;
        c.V1 = c.V1 + c.A0;
        // Bits 24..55 of the scaled sum are added to the base value at T0+4, and the first result
        // is stored at S2.
        c.A0 = m.ReadU32(c.T0 + 4u);
        c.V0 = c.V0 >> 24;
        c.A1 = c.V1 << 8;
        c.V0 = c.V0 | c.A1;
        c.V1 = (uint)((int)c.V1 >> 24);
        c.A0 = c.A0 + c.V0;
        m.WriteU32(c.S2, c.A0);

        // The second component repeats the same steps with coefficients at T0+32, T0+36 and T0+40,
        // base at T0+8, and the result at S2+4.
        c.V0 = m.ReadU32(c.T0 + 32u);
        long __t_I = (long)(int)c.V0 * (long)(int)c.T6;
        c.LO = (uint)__t_I;
        c.HI = (uint)(__t_I >> 32);
        c.A1 = c.HI;
        c.A0 = c.LO;
        c.V0 = m.ReadU32(c.T0 + 36u);
        long __t_J = (long)(int)c.V0 * (long)(int)c.T4;
        c.LO = (uint)__t_J;
        c.HI = (uint)(__t_J >> 32);
        c.T9 = c.HI;
        c.T8 = c.LO;
        m.WriteU32(c.SP + 16u, c.T8);
        m.WriteU32(c.SP + 20u, c.T9);
        c.V0 = m.ReadU32(c.T0 + 40u);
        long __t_K = (long)(int)c.V0 * (long)(int)c.T1;
        c.LO = (uint)__t_K;
        c.HI = (uint)(__t_K >> 32);
        c.A2 = m.ReadU32(c.T0 + 16u);
        c.A3 = 0u;
        c.A0 = c.A0 >> 24;
        c.V0 = c.A1 << 8;
        c.A0 = c.A0 | c.V0;
        c.A1 = (uint)((int)c.A1 >> 24);
        c.V0 = c.T8 >> 24;
        c.S0 = c.T9 << 8;
        c.V0 = c.V0 | c.S0;
        c.V1 = (uint)((int)c.T9 >> 24);
        c.A0 = c.A0 + c.V0;
        c.S0 = (c.A0 < c.V0) ? 1u : 0u;
        c.A1 = c.A1 + c.V1;
        c.A1 = c.A1 + c.S0;
        c.T3 = c.HI;
        c.T2 = c.LO;
        c.V0 = c.T2 >> 24;
        c.S0 = c.T3 << 8;
        c.V0 = c.V0 | c.S0;
        c.V1 = (uint)((int)c.T3 >> 24);
        c.A0 = c.A0 + c.V0;
        c.T2 = (c.A0 < c.V0) ? 1u : 0u;
        c.A1 = c.A1 + c.V1;
        c.A1 = c.A1 + c.T2;
        ulong __t_L = (ulong)c.A2 * (ulong)c.A0;
        c.LO = (uint)__t_L;
        c.HI = (uint)(__t_L >> 32);
        c.V1 = c.HI;
        c.V0 = c.LO;
        long __t_M = (long)(int)c.A2 * (long)(int)c.A1;
        c.LO = (uint)__t_M;
        c.HI = (uint)(__t_M >> 32);
        c.T2 = c.LO;
        long __t_N = (long)(int)c.A0 * (long)(int)c.A3;
        c.LO = (uint)__t_N;
        c.HI = (uint)(__t_N >> 32);
        c.V1 = c.V1 + c.T2;
        c.A0 = c.LO;
        c.V1 = c.V1 + c.A0;
        c.A0 = m.ReadU32(c.T0 + 8u);
        c.V0 = c.V0 >> 24;
        c.A1 = c.V1 << 8;
        c.V0 = c.V0 | c.A1;
        c.V1 = (uint)((int)c.V1 >> 24);
        c.A0 = c.A0 + c.V0;
        m.WriteU32(c.S2 + 4u, c.A0);

        // The third component uses coefficients at T0+44, T0+48 and T0+52, base at T0+12, and
        // stores its result at S2+8.
        c.V0 = m.ReadU32(c.T0 + 44u);
        long __t_O = (long)(int)c.V0 * (long)(int)c.T6;
        c.LO = (uint)__t_O;
        c.HI = (uint)(__t_O >> 32);
        c.A1 = c.HI;
        c.A0 = c.LO;
        c.V0 = m.ReadU32(c.T0 + 48u);
        long __t_P = (long)(int)c.V0 * (long)(int)c.T4;
        c.LO = (uint)__t_P;
        c.HI = (uint)(__t_P >> 32);
        c.T9 = c.HI;
        c.T8 = c.LO;
        m.WriteU32(c.SP + 16u, c.T8);
        m.WriteU32(c.SP + 20u, c.T9);
        c.V0 = m.ReadU32(c.T0 + 52u);
        long __t_Q = (long)(int)c.V0 * (long)(int)c.T1;
        c.LO = (uint)__t_Q;
        c.HI = (uint)(__t_Q >> 32);
        c.A2 = m.ReadU32(c.T0 + 16u);
        c.A3 = 0u;
        c.A0 = c.A0 >> 24;
        c.V0 = c.A1 << 8;
        c.A0 = c.A0 | c.V0;
        c.A1 = (uint)((int)c.A1 >> 24);
        c.V0 = c.T8 >> 24;
        // T1 can hold the carry here because t's last use was the multiply just above.
        c.T1 = c.T9 << 8;
        c.V0 = c.V0 | c.T1;
        c.V1 = (uint)((int)c.T9 >> 24);
        c.A0 = c.A0 + c.V0;
        c.T1 = (c.A0 < c.V0) ? 1u : 0u;
        c.A1 = c.A1 + c.V1;
        c.A1 = c.A1 + c.T1;
        c.T3 = c.HI;
        c.T2 = c.LO;
        c.V0 = c.T2 >> 24;
        c.T1 = c.T3 << 8;
        c.V0 = c.V0 | c.T1;
        c.V1 = (uint)((int)c.T3 >> 24);
        c.A0 = c.A0 + c.V0;
        c.T1 = (c.A0 < c.V0) ? 1u : 0u;
        c.A1 = c.A1 + c.V1;
        c.A1 = c.A1 + c.T1;
        ulong __t_R = (ulong)c.A2 * (ulong)c.A0;
        c.LO = (uint)__t_R;
        c.HI = (uint)(__t_R >> 32);
        c.V1 = c.HI;
        c.V0 = c.LO;
        long __t_S = (long)(int)c.A2 * (long)(int)c.A1;
        c.LO = (uint)__t_S;
        c.HI = (uint)(__t_S >> 32);
        c.T1 = c.LO;
        long __t_T = (long)(int)c.A0 * (long)(int)c.A3;
        c.LO = (uint)__t_T;
        c.HI = (uint)(__t_T >> 32);
        c.V1 = c.V1 + c.T1;
        c.A0 = c.LO;
        c.V1 = c.V1 + c.A0;
        c.A0 = m.ReadU32(c.T0 + 12u);
        c.V0 = c.V0 >> 24;
        c.A1 = c.V1 << 8;
        c.V0 = c.V0 | c.A1;
        c.V1 = (uint)((int)c.V1 >> 24);
        c.A0 = c.A0 + c.V0;
        m.WriteU32(c.S2 + 8u, c.A0);

        // This restores RA and S0–S4 from SP+24 through SP+44 and pops 48 bytes. It brings back
        // the caller's S0, which the carry steps above overwrote.
        c.RA = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// This restores RA and S0–S4 from the same frame slots that func_80011B88 uses at its end,
    /// then pops 48 bytes. SP must point at a frame holding those six saves at SP+24 to SP+44.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011EA8(CpuContext c, IMemory m)
    {
        // 00011EA8  8F BF 00 2C   lw ra, 0x2c(sp)
        c.RA = m.ReadU32(c.SP + 44u);
        // 00011EAC  8F B4 00 28   lw s4, 0x28(sp)
        c.S4 = m.ReadU32(c.SP + 40u);
        // 00011EB0  8F B3 00 24   lw s3, 0x24(sp)
        c.S3 = m.ReadU32(c.SP + 36u);
        // 00011EB4  8F B2 00 20   lw s2, 0x20(sp)
        c.S2 = m.ReadU32(c.SP + 32u);
        // 00011EB8  8F B1 00 1C   lw s1, 0x1c(sp)
        c.S1 = m.ReadU32(c.SP + 28u);
        // 00011EBC  8F B0 00 18   lw s0, 0x18(sp)
        c.S0 = m.ReadU32(c.SP + 24u);
        // 00011EC4  27 BD 00 30   addiu sp, sp, 48
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Takes an object pointer in A0 and keeps it in S0 across a call that receives the same A0. It
    /// then writes the fixed address 2147680256 − 4416 into the object's first word and returns the
    /// pointer in V0, using a 24-byte frame for RA and S0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011EC8(CpuContext c, IMemory m)
    {
        // 00011EC8  27 BD FF E8   addiu sp, sp, -24
        c.SP = c.SP + 4294967272u;
        // 00011ECC  AF B0 00 10   sw s0, 0x10(sp)
        m.WriteU32(c.SP + 16u, c.S0);
        // 00011ED0  00 80 80 25   or s0, a0, zero
        c.S0 = c.A0 | c.ZERO;
        // 00011ED4  AF BF 00 14   sw ra, 0x14(sp)
        m.WriteU32(c.SP + 20u, c.RA);
        c.RA = 2147557084u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147571624u);
        c.V0 = 2147680256u;
        c.V0 = c.V0 - 4416u;
        // The store comes after the call, so this address is what the first word holds on return,
        // whatever the call left there.
        m.WriteU32(c.S0, c.V0);
        c.V0 = c.S0;
        // 00011EEC  8F BF 00 14   lw ra, 0x14(sp)
        c.RA = m.ReadU32(c.SP + 20u);
        // 00011EF0  8F B0 00 10   lw s0, 0x10(sp)
        c.S0 = m.ReadU32(c.SP + 16u);
        // 00011EF8  27 BD 00 18   addiu sp, sp, 24
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Writes the same fixed address as func_80011EC8 into the first word of the object at A0, but
    /// before the call rather than after it. It then dispatches with A0 still pointing at that
    /// object, saving only RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr1_main_task0780_caller0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        c.V0 = 2147680256u;
        c.V0 = c.V0 - 4416u;
        m.WriteU32(c.SP + 16u, c.RA);
        m.WriteU32(c.A0, c.V0);
        c.RA = 2147557140u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147571708u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Builds a temporary object in a 784-byte frame; the object runs from SP+16 up to the saved S0
    /// at SP+776. One call sets it up, a second call also receives the caller's A0 (kept in S0),
    /// and a third gets it with 2 in A1 before the frame is released.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011F24(CpuContext c, IMemory m)
    {
        // 00011F24  27 BD FC F0   addiu sp, sp, -0x310
        c.SP = c.SP - 784u;
        // 00011F28  AF B0 03 08   sw s0, 0x308(sp)
        m.WriteU32(c.SP + 776u, c.S0);
        // 00011F2C  00 80 80 25   or s0, a0, zero
        c.S0 = c.A0 | c.ZERO;
        // 00011F30  AF BF 03 0C   sw ra, 0x30c(sp)
        m.WriteU32(c.SP + 780u, c.RA);
        // 00011F34  27 A4 00 10   addiu a0, sp, 0x10
        c.A0 = c.SP + 16u;
        c.RA = 2147557180u;
        // This target is the address in func_80011EC8's name, so the local object first gets that
        // routine's setup, including the fixed address in its first word.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147557064u);
        // 00011F3C  27 A4 00 10   addiu a0, sp, 0x10
        c.A0 = c.SP + 16u;
        // 00011F40  02 00 28 25   or a1, s0, zero
        c.A1 = c.S0 | c.ZERO;
        c.RA = 2147557192u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147571748u);
        // 00011F48  27 A4 00 10   addiu a0, sp, 0x10
        c.A0 = c.SP + 16u;
        // 00011F4C  24 05 00 02   addiu a1, zero, 2
        c.A1 = c.ZERO + 2u;
        c.RA = 2147557204u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147557116u);
        // 00011F54  8F BF 03 0C   lw ra, 0x30c(sp)
        c.RA = m.ReadU32(c.SP + 780u);
        // 00011F58  8F B0 03 08   lw s0, 0x308(sp)
        c.S0 = m.ReadU32(c.SP + 776u);
        // 00011F60  27 BD 03 10   addiu sp, sp, 0x310
        c.SP = c.SP + 784u;
    }

    /// <summary>
    /// Saves S0–S4 and RA in a 40-byte frame and keeps its argument in S4. It updates a flag bit in
    /// a state block and may copy a 6120-byte region chosen by a mode byte. It then runs a fixed
    /// series of calls around storing the argument's low byte, picks a value from a second mode
    /// byte, and passes that value to the routine that gt2_ovr1_load_global_menu_overlay calls with
    /// 5.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr1_entrypoint(CpuContext c, IMemory m)
    {
        // 00011F64  27 BD FF D8   addiu sp, sp, -40
        c.SP = c.SP - 40u;
        // 00011F68  AF B4 00 20   sw s4, 0x20(sp)
        m.WriteU32(c.SP + 32u, c.S4);
        // 00011F6C  00 80 A0 25   or s4, a0, zero
        c.S4 = c.A0 | c.ZERO;
        // 00011F70  AF BF 00 24   sw ra, 0x24(sp)
        m.WriteU32(c.SP + 36u, c.RA);
        // 00011F74  AF B3 00 1C   sw s3, 0x1c(sp)
        m.WriteU32(c.SP + 28u, c.S3);
        // 00011F78  AF B2 00 18   sw s2, 0x18(sp)
        m.WriteU32(c.SP + 24u, c.S2);
        // 00011F7C  AF B1 00 14   sw s1, 0x14(sp)
        m.WriteU32(c.SP + 20u, c.S1);
        // 00011F84  AF B0 00 10   sw s0, 0x10(sp)
        m.WriteU32(c.SP + 16u, c.S0);
        c.RA = 2147557256u;
        // A0 still holds the entry argument for this call.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147650752u);
        // 00011F88  24 13 00 05   addiu s3, zero, 5
        c.S3 = c.ZERO + 5u;
        // A3 and S2 point into one state area, with S2 = A3 + 49020. A3 stays live for the copy
        // branches below.
        c.V0 = 2149384192u;
        c.A3 = c.V0 - 26400u;
        c.V0 = 49020u;
        c.S2 = c.A3 + c.V0;
        // T0 has every bit set except value 8. The flag word at S2+1416 is always written back
        // with that bit cleared, and it is set again below only if the lookup finds the tested
        // bit.
        c.T0 = 4294967287u;
        c.V0 = m.ReadU32(c.S2 + 1416u);
        c.A0 = (uint)(short)m.ReadU16(c.S2 + 1410u);
        c.A1 = (uint)(short)m.ReadU16(c.S2 + 1412u);
        c.A2 = c.V0 & c.T0;
        // (~x)>>31 is 1 exactly when the sign-extended halfword is non-negative. The lookup
        // therefore runs only when both indexes, at S2+1410 and S2+1412, are at least 0.
        c.V1 = (~c.A0) >> 31;
        c.V0 = (~c.A1) >> 31;
        c.V1 = c.V1 & c.V0;
        m.WriteU32(c.S2 + 1416u, c.A2);
        if (c.V1 != 0u) {
            // The shift-and-add chains give address = A3 + 15476 + 16424·i + 164·j, since 16424i
            // is 2053i times 8 and 164j is 41j times 4. For example, i=1 and j=2 give A3+32228,
            // and the halfword is read 156 bytes further on.
            c.V1 = c.A0 << 9;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + 15476u;
            c.V1 = c.V1 + c.A3;
            c.V0 = c.A1 << 2;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)m.ReadU16(c.V0 + 156u);
            c.V1 = c.A2 & c.T0;
            // Bit value 16384 of that halfword becomes bit value 8 of the flag word. The compare
            // yields 0 or 1, which is then shifted left 3.
            c.V0 = c.V0 & 16384u;
            c.V0 = (0u < c.V0) ? 1u : 0u;
            c.V0 = c.V0 << 3;
            c.V1 = c.V1 | c.V0;
            m.WriteU32(c.S2 + 1416u, c.V1);
        }

        // The byte at S2+10 selects the branch. Values 6 and 10 copy from A3+50880, value 1 copies
        // from A3+68568, and any other value copies nothing. Both copies go to base 2148204544 −
        // 27392 plus 807831, rounded down to a multiple of 4.
        c.V1 = (uint)m.ReadU8(c.S2 + 10u);
        c.V0 = 6u;
        if (c.V1 == c.V0 || c.V1 == 10u) {
            c.V1 = 786432u;
            c.V1 = c.V1 | 21399u;
            c.V0 = 2148204544u;
            c.V0 = c.V0 - 27392u;
            c.V0 = c.V0 + c.V1;
            c.V1 = 4294967292u;
            c.A0 = c.V0 & c.V1;
            c.V0 = 50880u;
            c.V0 = c.A3 + c.V0;
            c.V0 = c.V0 & c.V1;
            c.V1 = c.V0 + 6112u;
            // Each pass copies 16 bytes and polls interrupts between passes. The source end is
            // start + 6112, a multiple of 16, so the equality test stops the loop after 382
            // passes.
            while (true) {
                c.T1 = m.ReadU32(c.V0);
                c.T2 = m.ReadU32(c.V0 + 4u);
                c.T3 = m.ReadU32(c.V0 + 8u);
                c.T4 = m.ReadU32(c.V0 + 12u);
                m.WriteU32(c.A0, c.T1);
                m.WriteU32(c.A0 + 4u, c.T2);
                m.WriteU32(c.A0 + 8u, c.T3);
                m.WriteU32(c.A0 + 12u, c.T4);
                c.V0 = c.V0 + 16u;
                if (c.V0 == c.V1) {
                    break;
                }
                c.A0 = c.A0 + 16u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            // The break skipped the destination advance, so it is done here. Then 8 more bytes are
            // copied from the end address, making 6120 bytes in all.
            c.A0 = c.A0 + 16u;
            c.T1 = m.ReadU32(c.V0);
            c.T2 = m.ReadU32(c.V0 + 4u);
            m.WriteU32(c.A0, c.T1);
            m.WriteU32(c.A0 + 4u, c.T2);
        } else if (c.V1 == 1u) {
            c.V0 = 1u;
            c.V1 = 65536u;
            c.A0 = 786432u;
            c.A0 = c.A0 | 21399u;
            c.V1 = c.V1 | 3032u;
            c.V0 = 2148204544u;
            c.V0 = c.V0 - 27392u;
            c.V0 = c.V0 + c.A0;
            c.A0 = 4294967292u;
            c.V0 = c.V0 & c.A0;
            c.V1 = c.A3 + c.V1;
            c.V1 = c.V1 & c.A0;
            c.A0 = c.V1 + 6112u;
            while (true) {
                c.T1 = m.ReadU32(c.V1);
                c.T2 = m.ReadU32(c.V1 + 4u);
                c.T3 = m.ReadU32(c.V1 + 8u);
                c.T4 = m.ReadU32(c.V1 + 12u);
                m.WriteU32(c.V0, c.T1);
                m.WriteU32(c.V0 + 4u, c.T2);
                m.WriteU32(c.V0 + 8u, c.T3);
                m.WriteU32(c.V0 + 12u, c.T4);
                c.V1 = c.V1 + 16u;
                if (c.V1 == c.A0) {
                    break;
                }
                c.V0 = c.V0 + 16u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.V0 = c.V0 + 16u;
            c.T1 = m.ReadU32(c.V1);
            c.T2 = m.ReadU32(c.V1 + 4u);
            m.WriteU32(c.V0, c.T1);
            m.WriteU32(c.V0 + 4u, c.T2);
        } else if (c.V1 < 7u) {
            c.V0 = 1u;
            c.V1 = 65536u;
        } else {
            c.V0 = 10u;
            c.V1 = 786432u;
        }

        // These three calls run for every mode. The first gets A0 = 6, the second gets base
        // 2148204544 − 27392 in A0, and the third gets that base with A1 = 237.
        c.A0 = 6u;
        c.RA = 2147557776u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147999776u);
        c.S1 = 2148204544u;
        c.S0 = c.S1 - 27392u;
        c.A0 = c.S0;
        c.RA = 2147557792u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147576380u);
        c.A0 = c.S0;
        c.A1 = 237u;
        // The entry argument's low byte is stored at that same base between the second and third
        // calls, so only the third call runs after the store.
        m.WriteU8(c.S1 - 27392u, (byte)c.S4);
        c.RA = 2147557808u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147583912u);

        // For the byte at S2+9, values 0 and 1 call different routines with the entry argument and
        // keep the returned V0 in S3. Value 2 calls a third routine and leaves S3 at 5. Any other
        // value makes no call.
        c.V1 = (uint)m.ReadU8(c.S2 + 9u);
        c.V0 = 1u;
        c.A0 = c.V1;
        if (c.V1 == c.V0) {
            c.A0 = c.S4;
            c.RA = 2147557892u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147581212u);
            c.S3 = c.V0;
        } else if (c.V1 == 0u) {
            c.V0 = 851968u;
            c.A0 = c.S4;
            c.RA = 2147557876u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147577736u);
            c.S3 = c.V0;
        } else if (c.V1 == 2u) {
            c.V0 = 851968u;
            c.A0 = c.S4;
            c.RA = 2147557908u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147557156u);
        }
        // V0 = 851968 | 17300 = 869268, so the next call gets the base plus 869268 in A0.
        c.V0 = 851968u;
        c.V0 = c.V0 | 17300u;

        c.A0 = 2148204544u;
        c.A0 = c.A0 - 27392u;
        c.A0 = c.A0 + c.V0;
        c.RA = 2147557932u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147977128u);
        // The final target is the one gt2_ovr1_load_global_menu_overlay calls with 5. Here the
        // argument is S3, which is 5 unless a branch above replaced it.
        c.A0 = c.S3;
        c.RA = 2147557940u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147867196u);
        c.RA = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Calls the same routine as the end of gt2_ovr1_entrypoint, always with A0 = 5, saving RA in a
    /// 24-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr1_load_global_menu_overlay(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.A0 = 5u;
        c.RA = 2147557988u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147867196u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Reads the word at 2148204544 − 27440, since 4294939856 wraps to −27440. Only when that word
    /// is zero does it make one call and then a second call with that address in A0 and two fixed
    /// addresses in A1 and A2. Either way it returns the address in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80012274(CpuContext c, IMemory m)
    {
        c.V0 = 2148204544u;
        c.V1 = m.ReadU32(c.V0 + 4294939856u);
        // 8001227C: 27 BD FF E8 AF B0 00 10
        c.SP = (uint)((int)c.SP + -24);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.V0 + 4294939856u;
        // A nonzero word skips both calls; RA is still saved so the shared epilogue can restore
        // it.
        if (c.V1 != 0u) {
            // 80012288: AF BF 00 14   sw ra, 0x14(sp)
            m.WriteU32(c.SP + 20u, c.RA);
        } else {
            m.WriteU32(c.SP + 20u, c.RA);
            c.RA = 2147558040u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147574632u);
            c.A1 = 2147680256u;
            c.A2 = 2148204544u;
            c.A0 = c.S0;
            c.A1 = c.A1 - 4344u;
            c.A2 = c.A2 - 27408u;
            c.RA = 2147558064u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148031292u);
        }
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Returns the fixed address 2148204544 − 27656 in V0, 264 bytes below the base where
    /// gt2_ovr1_entrypoint stores its argument byte.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800122C4(CpuContext c, IMemory m)
    {
        c.V0 = 2148204544U;
        c.V0 = c.V0 - 27656;
    }

    /// <summary>
    /// Returns in V0 the address of entry i in an array of 4348-byte entries. The array starts 256
    /// bytes past A+50600, where A = 2149384192 − 26400, and i is the signed halfword just before
    /// it at A+50600+254. The chain goes 17i, 1088i, 1087i, 4348i, so i=3 gives the array start
    /// plus 13044.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800122D0(CpuContext c, IMemory m)
    {
        c.V1 = 2149384192U;
        c.V1 = c.V1 - 26400;
        c.V0 = 50600;
        c.V1 = c.V1 + c.V0;
        c.A0 = (uint)(short)m.ReadU16(c.V1 + 254);
        c.V1 = c.V1 + 256;
        c.V0 = c.A0 << 4;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 6;
        c.V0 = c.V0 - c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V1 + c.V0;
    }

    /// <summary>
    /// Returns an entry address from the same 4348-byte array as entry_800122D0, since 50856 =
    /// 50600 + 256. Here the index is the signed byte at B+424, where B = 2148204544 − 27392, and
    /// this happens only when the byte at B+28 is nonzero. When that byte is zero, it returns A +
    /// 68544 instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80012304(CpuContext c, IMemory m)
    {
        c.V0 = 2148204544U;
        c.V1 = c.V0 - 27392;
        c.V0 = (byte)m.ReadU8(c.V1 + 28u);
        if (c.V0 == 0u) {
            c.A0 = 2149384192U;
        } else {
            c.A0 = 2149384192U;
            c.A0 = c.A0 - 26400;
            c.V0 = 50856;
            c.V1 = (uint)(sbyte)m.ReadU8(c.V1 + 424u);
            c.A0 = c.A0 + c.V0;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 6;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.A0 + c.V0;
            return;
        }
        c.V1 = 65536;
        c.V1 = c.V1 | 3008;
        c.V0 = 2149384192U;
        c.V0 = c.V0 - 26400;
        c.V0 = c.V0 + c.V1;
    }

    /// <summary>
    /// Returns the fixed address 2148204544 − 28494 in V0 without reading memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80012360(CpuContext c, IMemory m)
    {
        c.V0 = 2148204544U;
        c.V0 = c.V0 - 28494;
    }

    /// <summary>
    /// Returns the fixed address 2148204544 − 29328 in V0 without reading memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001236C(CpuContext c, IMemory m)
    {
        c.V0 = 2148204544U;
        c.V0 = c.V0 - 29328;
    }

    /// <summary>
    /// Reads the mode byte at S2+10, the same one gt2_ovr1_entrypoint switches on, and returns 1 in
    /// V0 when it equals 6, otherwise 0. The XOR is zero only for 6, and the unsigned compare with
    /// 1 turns zero into 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80012378(CpuContext c, IMemory m)
    {
        c.V0 = 2149384192U;
        c.V0 = c.V0 - 26400;
        c.V1 = 49020;
        c.V0 = c.V0 + c.V1;
        c.V0 = (byte)m.ReadU8(c.V0 + 10u);
        c.V0 = c.V0 ^ 6u;
        c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
    }
}
