/*
 * Runs MIPS-style code against a CpuContext register set and an IMemory address space. Each
 * routine saves the registers it uses into a stack frame in memory, takes arguments in A0–A3 plus
 * stack slots from SP+16, and reaches other routines through Dispatcher.Call with RA set to the
 * return address. func_8004FB30 walks up to five rows and calls func_8004F8B4 for each row whose
 * computed level is not negative, passing it a record pointer, a row index and per-row offsets.
 * func_8004F474 runs a longer fixed sequence of calls of its own. It and func_8004FB30 both read
 * the pointer word at 2149384192 - 28512 and the byte at offset 11 of the block at 2149384192 -
 * 26400 + 49020.
 */
namespace Recompiled;

using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;

public static partial class GranTurismo2
{
    #pragma warning disable CS8625

    /// <summary>
    /// S3 comes from the word at A0+8 and is the first argument of most calls here. S4 keeps the
    /// upper half 2149384192 so the global pointer at S4-28512 can be read again after each call,
    /// because memory may change in between.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    // Function: func_8004F474
    // Span: 0x8004F474-0x8004F8B0
    // Frame Size: 184
    public static void func_8004F474(CpuContext c, IMemory m)
    {
        // Allocates 184 bytes: saved registers sit at SP+144..SP+180, stack arguments at
        // SP+16..SP+24, and SP+32 is a scratch buffer filled by the call that takes it in A0.
        c.SP = c.SP - 184u;

        // Prologue: SW/SD st
        m.WriteU32(c.SP + 160u, c.S4);

        c.S4 = 2149384192;
        c.V1 = 2149384192;
        c.V1 = c.V1 - 26400;
        c.V0 = m.ReadU32(c.S4 - 28512);
        c.A3 = 49020;
        m.WriteU32(c.SP + 176u, c.FP);
        // FP = 2149384192 - 26400 + 49020. Its byte at offset 11 is read into S5 now and read
        // again directly for the call that takes A1 = 20.
        c.FP = c.V1 + c.A3;
        m.WriteU32(c.SP + 180u, c.RA);
        m.WriteU32(c.SP + 172u, c.S7);
        m.WriteU32(c.SP + 168u, c.S6);
        m.WriteU32(c.SP + 164u, c.S5);
        m.WriteU32(c.SP + 156u, c.S3);
        m.WriteU32(c.SP + 152u, c.S2);
        m.WriteU32(c.SP + 148u, c.S1);
        m.WriteU32(c.SP + 144u, c.S0);
        c.S3 = m.ReadU32(c.A0 + 8);
        c.S5 = (uint)m.ReadU8(c.FP + 11);
        c.A0 = c.V0 + 236;
        c.V0 = 2149384192;
        c.V0 = m.ReadU32(c.V0 - 28508);
        c.A1 = c.S3;
        c.S6 = m.ReadU32(c.V0 + 456);
        // S6 is the word at +456 of the second global pointer. S0 points 532 bytes into that same
        // block, at the structure prepared below.
        c.S0 = c.V0 + 532;
        c.V0 = (uint)(short)m.ReadU16(c.S6 + 26);
        c.A2 = c.S0;
        c.V0 = c.V0 ^ 1u;
        // S7 is 1 only when the halfword at S6+26 equals 1, since x ^ 1 is zero just then and only
        // zero is below 1. It later selects the alternate pair of words and the divide by three.
        c.S7 = (uint)(c.V0 < 1u ? 1 : 0);
        c.RA = 2147808492;
        Dispatcher.Call(c, m, 2147935672);
        c.A0 = m.ReadU32(c.S4 - 28512);
        c.A0 = c.A0 + 1212;
        c.RA = 2147808504;
        Dispatcher.Call(c, m, 2147925684);
        // S2 keeps the value returned for global+1212. It is the third argument of the next two
        // 2147923272 calls and of the first optional call when S6+24 is nonzero.
        c.S2 = c.V0;
        c.A0 = c.S0;
        c.A1 = 6;
        c.RA = 2147808520;
        Dispatcher.Call(c, m, 2147921000);
        c.V0 = 4288610304;
        // The mask 4288610304 | 65535 is 0xFF9FFFFF, so ANDing clears bits 21 and 22 of the word
        // at S0+12. ORing in 2097152 (bit 21) then leaves those two bits as 01 and keeps every
        // other bit.
        c.V0 = c.V0 | 65535;
        c.A0 = c.S0;
        c.A1 = 2149384192;
        c.A1 = c.A1 - 28384;
        c.V1 = m.ReadU32(c.S0 + 12);
        c.S1 = 1;
        // These fields are written after the call that took S0 and 6: byte +28 becomes 1 and word
        // +16 becomes S3.
        m.WriteU8(c.S0 + 28, (byte)(c.S1 & 0xFF));
        m.WriteU32(c.S0 + 16, c.S3);
        c.V1 = c.V1 & c.V0;
        c.V0 = 2097152;
        c.V1 = c.V1 | c.V0;
        m.WriteU32(c.S0 + 12, c.V1);
        c.RA = 2147808576;
        Dispatcher.Call(c, m, 2147998336);
        c.A0 = 2147876864;
        c.A0 = c.A0 - 20028;
        c.A1 = 2147876864;
        c.A1 = c.A1 - 20024;
        c.A2 = c.S2;
        c.A3 = 128;
        c.RA = 2147808604;
        Dispatcher.Call(c, m, 2147923272);
        c.A0 = c.S0;
        c.A1 = 2149318656;
        c.A1 = c.A1 + 28712;
        c.A2 = 340;
        c.A3 = 56;
        // The 2147923272 result is stored at S0+20 before S0 goes to 2147921448 with 340, 56 and a
        // fifth argument of 1 in SP+16.
        m.WriteU32(c.S0 + 20, c.V0);
        m.WriteU32(c.SP + 16, c.S1);
        c.RA = 2147808636;
        Dispatcher.Call(c, m, 2147921448);
        c.A0 = 2147876864;
        c.A0 = c.A0 - 20036;
        c.A1 = 2147876864;
        c.A1 = c.A1 - 20032;
        c.A2 = c.S2;
        c.A3 = 128;
        c.RA = 2147808664;
        Dispatcher.Call(c, m, 2147923272);
        c.A0 = c.S3;
        c.A1 = c.V0;
        c.RA = 2147808676;
        Dispatcher.Call(c, m, 2147995684);
        c.V1 = 56;
        // 2147995684 returns a pointer in V0, and the halfwords 0, 56, 352 and 2 fill its offsets
        // 0, 2, 4 and 6. func_8004F8B4 fills the same four offsets after the same call.
        m.WriteU16(c.V0 + 2, (ushort)c.V1);
        c.V1 = 352;
        m.WriteU16(c.V0 + 4, (ushort)c.V1);
        c.V1 = 2;
        m.WriteU16(c.V0 + 0, (ushort)0);
        m.WriteU16(c.V0 + 6, (ushort)c.V1);
        c.V0 = (uint)(short)m.ReadU16(c.S6 + 24);
        // The two extra calls are made only when the halfword at S6+24 is nonzero. Both arms set
        // S1 = S0, so the structure pointer is available as the stack argument of the two
        // 2147782276 calls.
        if (c.V0 == 0)
        {
            c.S1 = c.S0;
        }
        else
        {
            c.S1 = c.S0;
            c.A0 = c.S3;
            c.A1 = 108;
            c.A2 = 82;
            c.A3 = c.S2;
            c.RA = 2147808740;
            Dispatcher.Call(c, m, 2147798676);
            c.A0 = c.S3;
            c.A1 = 94;
            c.A2 = 104;
            c.A3 = 128;
            c.RA = 2147808760;
            Dispatcher.Call(c, m, 2147798976);
        }
        // S3 + 8 goes to 2147925748 with global+1212, 0 and 80, then to 2147998276 with 544. The
        // tail of the routine repeats this pattern on S3 + 4.
        c.S0 = c.S3 + 8;
        c.A1 = c.S0;
        c.A2 = 0;
        c.A0 = m.ReadU32(c.S4 - 28512);
        c.A3 = 80;
        c.A0 = c.A0 + 1212;
        c.RA = 2147808788;
        Dispatcher.Call(c, m, 2147925748);
        c.A0 = c.S0;
        c.A1 = 544;
        c.RA = 2147808800;
        Dispatcher.Call(c, m, 2147998276);
        c.V0 = 2147876864;
        // S0 now points at 2147876864 - 19556. Its halfwords at offsets 6, 20, 36 and 38 are read
        // after the next several calls.
        c.S0 = c.V0 - 19556;
        c.A0 = c.S0;
        c.A1 = c.S3;
        c.RA = 2147808820;
        Dispatcher.Call(c, m, 2147931404);
        c.A1 = c.S3;
        c.A2 = 120;
        c.A0 = m.ReadU32(c.S4 - 28512);
        c.A3 = 158;
        m.WriteU32(c.SP + 16, c.S1);
        c.A0 = c.A0 + 1048;
        c.RA = 2147808848;
        Dispatcher.Call(c, m, 2147782276);
        c.A1 = c.S3;
        c.A2 = 120;
        c.A0 = m.ReadU32(c.S4 - 28512);
        c.A3 = 236;
        m.WriteU32(c.SP + 16, c.S1);
        c.A0 = c.A0 + 1128;
        c.RA = 2147808876;
        Dispatcher.Call(c, m, 2147782276);
        c.A0 = m.ReadU32(c.S4 - 28512);
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 1308);
        // The halfword at global+1308 is shifted left by 7 and divided by 8 toward zero (adding 7
        // first for negatives), which gives 16 times it. S2 is 128 minus that, clamped at 0.
        // Example: 3 gives 384 >> 3 = 48, so S2 = 80; any value of 8 or more gives 0.
        c.V0 = (uint)((int)c.V0 << 7);
        if ((int)c.V0 >= 0)
        {
            c.V1 = (uint)((int)c.V0 >> 3);
        }
        else
        {
            c.V1 = (uint)((int)c.V0 >> 3);
            c.V0 = (uint)((int)c.V0 + 7);
            c.V1 = (uint)((int)c.V0 >> 3);
        }
        c.V0 = 128;
        c.S2 = c.V0 - c.V1;
        if ((int)c.S2 < 0)
        {
            c.S2 = 0;
        }
        c.A0 = c.A0 + 1212;
        c.RA = 2147808940;
        Dispatcher.Call(c, m, 2147925684);
        // The LO/HI pair holds the 64-bit product, as the MIPS multiply does. S2 times the value
        // returned for global+1212, shifted right by 7, divides by 128: with S2 = 80 and a return
        // of 64, 5120 >> 7 = 40.
        long asz = (long)(int)c.S2 * (long)(int)c.V0;
        c.LO = (uint)asz;
        c.HI = (uint)(asz >> 32);
        c.A0 = c.SP + 32;
        c.V0 = m.ReadU32(c.S4 - 28512);
        c.A1 = c.S5;
        c.A2 = (uint)(short)m.ReadU16(c.V0 + 1208);
        c.T1 = c.LO;
        c.S2 = (uint)((int)c.T1 >> 7);
        c.RA = 2147808972;
        Dispatcher.Call(c, m, 2147797648);
        c.A0 = c.S3;
        c.A1 = c.SP + 32;
        c.V0 = m.ReadU32(c.S4 - 28512);
        c.A2 = 120;
        c.V0 = (uint)(short)m.ReadU16(c.V0 + 1208);
        c.A3 = c.S2;
        m.WriteU32(c.SP + 16, c.S5);
        m.WriteU32(c.SP + 20, c.V0);
        c.RA = 2147809008;
        Dispatcher.Call(c, m, 2147801040);
        c.A0 = m.ReadU32(c.S4 - 28512);
        c.A0 = c.A0 + 1212;
        c.RA = 2147809020;
        Dispatcher.Call(c, m, 2147925684);
        // S2 is replaced by a fresh return for global+1212. The new value feeds the four
        // 2147808264 calls at 192, 214, 270 and 292, the 2147801812 call, and the optional divide
        // by three.
        c.S2 = c.V0;
        c.A0 = c.S3;
        c.A1 = 192;
        c.A2 = c.S2;
        c.RA = 2147809040;
        Dispatcher.Call(c, m, 2147808264);
        c.A0 = c.S3;
        c.A1 = 214;
        c.A2 = c.S2;
        c.RA = 2147809056;
        Dispatcher.Call(c, m, 2147808264);
        c.A0 = c.S3;
        c.A1 = 270;
        c.A2 = c.S2;
        c.RA = 2147809072;
        Dispatcher.Call(c, m, 2147808264);
        c.A0 = c.S3;
        c.A1 = 292;
        c.A2 = c.S2;
        c.RA = 2147809088;
        Dispatcher.Call(c, m, 2147808264);
        c.A0 = c.S3;
        c.A1 = 120;
        c.V0 = m.ReadU32(c.S4 - 28512);
        c.A2 = 114;
        c.V0 = (uint)(short)m.ReadU16(c.V0 + 1208);
        c.A3 = c.S2;
        m.WriteU32(c.SP + 16, c.S5);
        m.WriteU32(c.SP + 20, c.V0);
        c.RA = 2147809124;
        Dispatcher.Call(c, m, 2147801812);
        c.V1 = (uint)(short)m.ReadU16(c.S0 + 38);
        // (~x) >> 31 is 1 for x >= 0, and x < -1 is 1 below -1. V0 is therefore zero only when the
        // halfword at S0+38 is exactly -1, and only then is the block skipped.
        c.V0 = ~c.V1;
        c.V0 = c.V0 >> 31;
        c.V1 = (uint)((int)c.V1 < (int)-1 ? 1 : 0);
        c.V0 = (uint)((int)c.V0 | (int)c.V1);
        if (c.V0 == 0)
        {
            c.V1 = 5898240;
        }
        else
        {
            c.V1 = 5898240;
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 6);
            // T0 becomes the stack argument at SP+24: -1 when the halfword at S0+6 is nonzero,
            // otherwise the halfword at S6+22.
            if (c.V0 != 0)
            {
                c.T0 = 4294967295;
            }
            else
            {
                c.T0 = 4294967295;
                c.T0 = (uint)(short)m.ReadU16(c.S6 + 22);
            }
            c.V1 = (uint)(short)m.ReadU16(c.S0 + 36);
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 20);
            c.V1 = (uint)((int)c.V1 << 7);
            if (c.V0 != 0)
            {
                // Signed division of (S0+36 halfword << 7) by the S0+20 halfword. Dividing
                // int.MinValue by -1 would throw in C#, so that case sets LO = 0x80000000
                // directly. Example: 5 << 7 = 640, and 640 / 10 = 64.
                if (c.V1 == 2147483648u && c.V0 == 4294967295u)
                {
                    c.LO = 2147483648;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.V1 / (int)c.V0);
                    c.HI = (uint)((int)c.V1 % (int)c.V0);
                }
            }
            c.V1 = c.LO;
            c.A0 = c.S3;
            c.A1 = 20;
            c.V0 = m.ReadU32(c.S4 - 28512);
            c.A3 = (uint)m.ReadU8(c.FP + 11);
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 1208);
            c.A2 = 108;
            m.WriteU32(c.SP + 24, c.T0);
            m.WriteU32(c.SP + 16, c.V0);
            m.WriteU32(c.SP + 20, c.V1);
            c.RA = 2147809236;
            Dispatcher.Call(c, m, 2147797868);
            c.V1 = 5898240;
        }
        c.V1 = c.V1 | 19006;
        c.V0 = 4063232;
        c.S0 = 2149384192;
        // S0 is reloaded with 2149384192 because it held the other pointer until here. The later
        // reads at S0-28512 need the base again.
        c.A0 = m.ReadU32(c.S0 - 28512);
        c.V0 = c.V0 | 13866;
        m.WriteU32(c.A0 + 1288, c.V1);
        if (c.S7 == 0)
        {
            m.WriteU32(c.A0 + 1292, c.V0);
        }
        else
        {
            m.WriteU32(c.A0 + 1292, c.V0);
            // Multiplying by 0x55555556 and taking the high word, then subtracting S2's sign (S2
            // >> 31 is -1 for negatives), gives S2 / 3 rounded toward zero. For example 80 gives
            // 26 and -80 gives -26. Meanwhile the words at +1288 and +1292 are replaced by the
            // alternate pair.
            c.V0 = 1431633920;
            c.V0 = c.V0 | 21846;
            long bsz = (long)(int)c.S2 * (long)(int)c.V0;
            c.LO = (uint)bsz;
            c.HI = (uint)(bsz >> 32);
            c.V1 = 2490368;
            c.V1 = c.V1 | 8218;
            c.V0 = 1703936;
            c.V0 = c.V0 | 5391;
            m.WriteU32(c.A0 + 1292, c.V0);
            c.V0 = (uint)((int)c.S2 >> 31);
            m.WriteU32(c.A0 + 1288, c.V1);
            c.T1 = c.HI;
            c.S2 = (uint)((int)c.T1 - (int)c.V0);
        }
        c.V0 = (uint)(short)m.ReadU16(c.S6 + 24);
        // S3 advances by 4 in both arms. When the halfword at S6+24 is nonzero, two calls at 15
        // with 310 and 326 take the possibly divided S2.
        if (c.V0 == 0)
        {
            c.S3 = c.S3 + 4;
        }
        else
        {
            c.S3 = c.S3 + 4;
            c.A0 = c.S3;
            c.A1 = 15;
            c.A2 = 310;
            c.A3 = c.S2;
            c.RA = 2147809356;
            Dispatcher.Call(c, m, 2147799276);
            c.A0 = c.S3;
            c.A1 = 15;
            c.A2 = 326;
            c.A3 = c.S2;
            c.RA = 2147809376;
            Dispatcher.Call(c, m, 2147799788);
        }
        c.A1 = c.S3;
        c.A2 = 0;
        c.A0 = m.ReadU32(c.S0 - 28512);
        c.A3 = 300;
        c.A0 = c.A0 + 1280;
        c.RA = 2147809400;
        // This repeats the earlier pair on S3 + 4: 2147925748 with global+1280, 0 and 300, then
        // 2147998276 with 544.
        Dispatcher.Call(c, m, 2147925748);
        c.A0 = c.S3;
        c.A1 = 544;
        c.RA = 2147809412;
        Dispatcher.Call(c, m, 2147998276);

        // Epilogue: LW rt
        c.RA = m.ReadU32(c.SP + 180);
        c.FP = m.ReadU32(c.SP + 176);
        c.S7 = m.ReadU32(c.SP + 172);
        c.S6 = m.ReadU32(c.SP + 168);
        c.S5 = m.ReadU32(c.SP + 164);
        c.S4 = m.ReadU32(c.SP + 160);
        c.S3 = m.ReadU32(c.SP + 156);
        c.S2 = m.ReadU32(c.SP + 152);
        c.S1 = m.ReadU32(c.SP + 148);
        c.S0 = m.ReadU32(c.SP + 144);
        c.SP = c.SP + 184u;
        return;
    }

    /// <summary>
    /// A0 is the target (S5) and A1 is a table base or zero (FP). A2 is kept in the caller's slot
    /// at SP+192. A3 is the row index (S7). The stack words at caller SP+16, 20 and 24 become x
    /// (S2), y (S3) and a level (S6), and the level goes with 128 to each 2147923272 call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    // Function: func_8004F8B4
    // Span: 0x8004F8B4-0x8004FB2C
    // Frame Size: 184
    public static void func_8004F8B4(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 184u;

        // Prologue: SW/SD st
        m.WriteU32(c.SP + 168u, c.S6);
        // The frame is 184 bytes, so the caller's SP+24 is SP+208 here. By the same offset, SP+200
        // and SP+204 give S2 and S3.
        c.S6 = m.ReadU32(c.SP + 208);
        m.WriteU32(c.SP + 164u, c.S5);
        c.S5 = c.A0;
        m.WriteU32(c.SP + 176u, c.FP);
        c.FP = c.A1;
        m.WriteU32(c.SP + 172u, c.S7);
        c.S7 = c.A3;
        m.WriteU32(c.SP + 152u, c.S2);
        c.S2 = m.ReadU32(c.SP + 200);
        c.A0 = c.SP + 32;
        m.WriteU32(c.SP + 156u, c.S3);
        c.S3 = m.ReadU32(c.SP + 204);
        c.A1 = 6;
        m.WriteU32(c.SP + 180u, c.RA);
        m.WriteU32(c.SP + 160u, c.S4);
        m.WriteU32(c.SP + 148u, c.S1);
        m.WriteU32(c.SP + 144u, c.S0);
        // A2 is spilled to SP+192 because it is only needed in the nonzero-FP branch, after
        // several calls have reused A2.
        m.WriteU32(c.SP + 192u, c.A2);
        c.RA = 2147809544;
        Dispatcher.Call(c, m, 2147921000);
        // A local structure at SP+32 is set up with 6 and gets the same +28, +16 and +12 field
        // writes as in func_8004F474.
        c.S1 = c.SP + 32;
        c.A0 = c.S1;
        c.A1 = 2149384192;
        c.A1 = c.A1 - 28336;
        c.V0 = 1;
        m.WriteU8(c.S1 + 28, (byte)(c.V0 & 0xFF));
        m.WriteU32(c.S1 + 16, c.S5);
        c.RA = 2147809576;
        Dispatcher.Call(c, m, 2147998336);
        c.V1 = 4288610304;
        c.V1 = c.V1 | 65535;
        c.V0 = 2147876864;
        c.S4 = c.V0 - 20028;
        c.A0 = c.S4;
        c.A1 = 2147876864;
        c.A1 = c.A1 - 20000;
        c.V0 = m.ReadU32(c.S1 + 12);
        c.A3 = 128;
        c.V0 = c.V0 & c.V1;
        c.V1 = 2097152;
        c.V0 = c.V0 | c.V1;
        c.A2 = c.S6;
        m.WriteU32(c.S1 + 12, c.V0);
        c.RA = 2147809636;
        Dispatcher.Call(c, m, 2147923272);
        c.S0 = c.SP + 64;
        c.A0 = c.S0;
        c.A1 = 2147876864;
        c.A1 = c.A1 - 22148;
        // The buffer at SP+64 is filled by 2148060980 from data at 2147876864 - 22148 with S7 + 1,
        // so row 0 passes 1. It then goes out with x S2, y S3 + 12 and stack arguments 1, -2
        // (4294967294) and 0.
        c.A2 = c.S7 + 1;
        m.WriteU32(c.S1 + 20, c.V0);
        c.RA = 2147809664;
        Dispatcher.Call(c, m, 2148060980);
        c.A0 = c.S1;
        c.A1 = c.S0;
        c.A2 = c.S2;
        c.A3 = c.S3 + 12;
        c.V0 = 1;
        m.WriteU32(c.SP + 16, c.V0);
        c.V0 = 4294967294;
        m.WriteU32(c.SP + 20, c.V0);
        m.WriteU32(c.SP + 24, 0);
        c.RA = 2147809704;
        Dispatcher.Call(c, m, 2147921728);
        // A nonzero FP takes the table path. func_8004FB30 passes zero once the row index reaches
        // its count, which selects the shorter path using the fixed address 2149318656 + 28694.
        if (c.FP != 0)
        {
            // Entries are 32 bytes apart, so row 2 starts at FP + 64.
            c.A0 = c.S7 << 5;
            c.A0 = c.FP + c.A0;
            c.A1 = c.S5;
            c.A2 = c.S1;
            c.A3 = c.S2;
            m.WriteU32(c.SP + 16, c.S3);
            m.WriteU32(c.SP + 20, c.S6);
            c.RA = 2147809824;
            Dispatcher.Call(c, m, 2147784164);
            c.A0 = c.S4;
            c.A1 = 2147876864;
            c.A1 = c.A1 - 20004;
            c.A2 = c.S6;
            c.A3 = 128;
            c.RA = 2147809848;
            Dispatcher.Call(c, m, 2147923272);
            c.A0 = c.S1;
            c.A1 = 2149384192;
            c.A1 = c.A1 - 28384;
            c.S0 = c.V0;
            m.WriteU32(c.S1 + 20, c.S0);
            c.RA = 2147809872;
            Dispatcher.Call(c, m, 2147998336);
            c.A0 = c.S1;
            c.A2 = c.S2 + 302;
            c.A3 = c.S3 + 22;
            c.A1 = m.ReadU32(c.SP + 192);
            c.V0 = 2;
            m.WriteU32(c.SP + 16, c.V0);
            c.RA = 2147809900;
            Dispatcher.Call(c, m, 2147921448);
            c.A0 = c.S5;
            c.A1 = c.S0;
            c.V1 = c.S2 + 296;
            // S0 = (S2 + 296) - V0, where V0 is the 2147921448 return, captured before the next
            // call replaces V0. It becomes halfword 0 of the record, with S3 + 10, 4 and 6 at
            // offsets 2, 4 and 6.
            c.S0 = (uint)((int)c.V1 - (int)c.V0);
            c.RA = 2147809920;
            Dispatcher.Call(c, m, 2147995684);
            c.A0 = c.S5;
            c.A1 = 544;
            c.V1 = c.S3 + 10;
            m.WriteU16(c.V0 + 2, (ushort)c.V1);
            c.V1 = 4;
            m.WriteU16(c.V0 + 4, (ushort)c.V1);
            c.V1 = 6;
            m.WriteU16(c.V0 + 0, (ushort)c.S0);
            m.WriteU16(c.V0 + 6, (ushort)c.V1);
            c.RA = 2147809960;
            Dispatcher.Call(c, m, 2147998276);
            // Both arms load the upper half 2147876864 into A0 so the shared tail can form
            // 2147876864 - 20028.
            c.A0 = 2147876864;
        }
        else
        {
            c.A0 = c.S7 << 5;
            c.A0 = c.S4;
            c.A1 = 2147876864;
            c.A1 = c.A1 - 20004;
            c.A2 = c.S6;
            c.A3 = 128;
            c.RA = 2147809736;
            Dispatcher.Call(c, m, 2147923272);
            c.A0 = c.S1;
            c.A1 = 2149384192;
            c.A1 = c.A1 - 28384;
            m.WriteU32(c.S1 + 20, c.V0);
            c.RA = 2147809756;
            Dispatcher.Call(c, m, 2147998336);
            c.A0 = c.S1;
            c.A1 = 2149318656;
            c.A1 = c.A1 + 28694;
            c.A2 = c.S2 + 151;
            c.A3 = c.S3 + 16;
            c.V0 = 2;
            m.WriteU32(c.SP + 16, c.V0);
            c.RA = 2147809788;
            Dispatcher.Call(c, m, 2147921332);
            c.A0 = 2147876864;
        }
        c.A0 = c.A0 - 20028;
        c.A1 = 2147876864;
        c.A1 = c.A1 - 19996;
        c.A2 = c.S6;
        c.A3 = 128;
        c.V0 = 352;
        // A 24-byte block is built at SP+128: word 0 is the 2147923272 result, then the halfwords
        // S2 + 184, S3, 352 and 48. It is passed with its size 24 to 2147910652.
        m.WriteU16(c.SP + 136, (ushort)c.V0);
        c.V0 = 48;
        m.WriteU16(c.SP + 138, (ushort)c.V0);
        c.V0 = c.S2 + 184;
        m.WriteU16(c.SP + 132, (ushort)c.V0);
        m.WriteU16(c.SP + 134, (ushort)c.S3);
        c.RA = 2147810016;
        Dispatcher.Call(c, m, 2147923272);
        c.A0 = c.S5;
        c.A1 = c.SP + 128;
        c.A2 = 24;
        m.WriteU32(c.SP + 128, c.V0);
        c.RA = 2147810036;
        Dispatcher.Call(c, m, 2147910652);
        c.A0 = c.S5;
        c.A1 = 0;
        c.RA = 2147810048;
        // The closing 2147998276 call takes 0 where func_8004F474 passed 544.
        Dispatcher.Call(c, m, 2147998276);

        // Epilogue: LW rt
        c.RA = m.ReadU32(c.SP + 180);
        c.FP = m.ReadU32(c.SP + 176);
        c.S7 = m.ReadU32(c.SP + 172);
        c.S6 = m.ReadU32(c.SP + 168);
        c.S5 = m.ReadU32(c.SP + 164);
        c.S4 = m.ReadU32(c.SP + 160);
        c.S3 = m.ReadU32(c.SP + 156);
        c.S2 = m.ReadU32(c.SP + 152);
        c.S1 = m.ReadU32(c.SP + 148);
        c.S0 = m.ReadU32(c.SP + 144);
        c.SP = c.SP + 184u;
        return;
    }

    /// <summary>
    /// A0 passes through to every row call. A1 is the starting x, A2 the starting y, and A3 a level
    /// that drops by 4 per row. Row i gets x + 4i, y + 54i and record pointer S5 + 104 + 12i.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    // Function: func_8004FB30
    // Span: 0x8004FB30-0x8004FC34
    // Frame Size: 72
    public static void func_8004FB30(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 72u;

        // Prologue: SW/SD st
        m.WriteU32(c.SP + 60u, c.S7);
        c.S7 = c.A0;
        m.WriteU32(c.SP + 40u, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 44u, c.S3);
        c.S3 = c.A2;
        m.WriteU32(c.SP + 64u, c.FP);
        c.FP = c.A3;
        m.WriteU32(c.SP + 32u, c.S0);
        c.S0 = 0;
        c.V0 = 2149384192;
        m.WriteU32(c.SP + 36u, c.S1);
        c.S1 = 104;
        c.A1 = 2149384192;
        c.A1 = c.A1 - 26400;
        c.A2 = m.ReadU32(c.V0 - 28512);
        c.V0 = 49020;
        c.V0 = c.A1 + c.V0;
        m.WriteU32(c.SP + 68u, c.RA);
        m.WriteU32(c.SP + 56u, c.S6);
        m.WriteU32(c.SP + 52u, c.S5);
        m.WriteU32(c.SP + 48u, c.S4);
        // The byte at offset 11 indexes 1640-byte blocks. The shifts build 3a, 51a, 204a, 205a and
        // then 1640a, so with a = 2 V1 = A1 + 5144 + 3280, where A1 is 2149384192 - 26400.
        c.A0 = (uint)m.ReadU8(c.V0 + 11);
        c.S4 = c.A2 + 1340;
        c.V1 = c.A0 << 1;
        c.V1 = c.V1 + c.A0;
        c.V0 = c.V1 << 4;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 3;
        c.V1 = c.V1 + 5144;
        c.V1 = c.V1 + c.A1;
        c.A0 = (uint)(short)m.ReadU16(c.A2 + 1502);
        c.S6 = (uint)(short)m.ReadU16(c.A2 + 1500);
        // The halfword at global+1502 adds 164 bytes per unit (b, 5b, 40b, 41b, 164b). S6, from
        // +1500, is how many leading rows receive the table pointer S4.
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.S5 = c.V1 + c.V0;
        while (true)
        {
            // The loop covers S0 = 0 through 4 and polls interrupts at the end of each pass.
            c.V0 = (uint)((int)c.S0 < (int)5 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = c.S0 << 2;
                break;
            }
            c.V0 = c.S0 << 2;
            // The row level is A3 - 4*S0. A negative level skips the call, and values above 8
            // clamp to 8. Level times 16 is subtracted from x + 128 and also passed at SP+24.
            // Example A3 = 10: rows 0, 1 and 2 get 128, 96 and 32, and row 3 (-2) is skipped.
            c.V1 = (uint)((int)c.FP - (int)c.V0);
            if ((int)c.V1 < 0)
            {
                c.V0 = (uint)((int)c.V1 < (int)9 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < (int)9 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = (uint)((int)c.V1 << 7);
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 << 7);
                    c.V1 = 8;
                    c.V0 = c.V1 << 7;
                }
                if ((int)c.V0 >= 0)
                {
                    c.V1 = (uint)((int)c.V0 >> 3);
                }
                else
                {
                    c.V1 = (uint)((int)c.V0 >> 3);
                    c.V0 = (uint)((int)c.V0 + 7);
                    c.V1 = (uint)((int)c.V0 >> 3);
                }
                c.V0 = c.S2 + 128;
                c.A0 = (uint)((int)c.V0 - (int)c.V1);
                c.V0 = (uint)((int)c.S0 < (int)c.S6 ? 1 : 0);
                // Once S0 reaches S6, S4 becomes zero and stays zero for later rows, since nothing
                // restores it. From then on the callee takes its branch without the table.
                if (c.V0 == 0)
                {
                    c.S4 = 0;
                }
                m.WriteU32(c.SP + 16, c.A0);
                c.A0 = c.S7;
                c.A1 = c.S4;
                // S5 + S1 is the row's record pointer. S1 starts at 104 and grows by 12 per pass,
                // including skipped rows.
                c.A2 = (uint)((int)c.S5 + (int)c.S1);
                c.A3 = c.S0;
                m.WriteU32(c.SP + 20, c.S3);
                m.WriteU32(c.SP + 24, c.V1);
                c.RA = 2147810376;
                Dispatcher.Call(c, m, 2147809460);
            }
            c.S2 = c.S2 + 4;
            c.S3 = c.S3 + 54;
            c.S1 = c.S1 + 12;
            c.S0 = c.S0 + 1;
            Irq.Poll(c, m);
        }

        // Epilogue: LW rt
        c.RA = m.ReadU32(c.SP + 68);
        c.FP = m.ReadU32(c.SP + 64);
        c.S7 = m.ReadU32(c.SP + 60);
        c.S6 = m.ReadU32(c.SP + 56);
        c.S5 = m.ReadU32(c.SP + 52);
        c.S4 = m.ReadU32(c.SP + 48);
        c.S3 = m.ReadU32(c.SP + 44);
        c.S2 = m.ReadU32(c.SP + 40);
        c.S1 = m.ReadU32(c.SP + 36);
        c.S0 = m.ReadU32(c.SP + 32);
        c.SP = c.SP + 72u;
        return;
    }

    #pragma warning restore CS8625
}
