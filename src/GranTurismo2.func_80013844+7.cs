/*
 * Static methods that act on a CpuContext register set and an IMemory address space, reaching
 * other routines through Dispatcher.Call on fixed or loaded addresses. func_80013844 takes an
 * object in A0, a record in A1, a pointer in A2 and a value in A3. From the A3 value it derives
 * offsets and packed three-byte values, passes them to dispatched routines, and fills the blocks
 * those routines return with halfwords and words. It then stores the record in the object and
 * calls a handler read from the record. The small wrappers move arguments behind a fixed first
 * argument, and the last method runs a pre-hook before its implementation.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013844(CpuContext c, IMemory m)
    {
        // Reserves 88 bytes and saves RA, FP and S7 through S0 at SP+48..84, which are restored at
        // the end so these registers come back unchanged. A0 to A2 go to SP+88..96, just above
        // this frame, because later calls overwrite them and they are re-read from there.
        c.SP = c.SP - 88u;
        m.WriteU32(c.SP + 84u, c.RA);
        m.WriteU32(c.SP + 80u, c.FP);
        m.WriteU32(c.SP + 76u, c.S7);
        m.WriteU32(c.SP + 72u, c.S6);
        m.WriteU32(c.SP + 68u, c.S5);
        m.WriteU32(c.SP + 64u, c.S4);
        m.WriteU32(c.SP + 60u, c.S3);
        m.WriteU32(c.SP + 56u, c.S2);
        m.WriteU32(c.SP + 52u, c.S1);
        m.WriteU32(c.SP + 48u, c.S0);
        m.WriteU32(c.SP + 88u, c.A0);
        m.WriteU32(c.SP + 92u, c.A1);
        m.WriteU32(c.SP + 96u, c.A2);

        // SP+24 keeps the word at A2+8, and S3 is that word plus 16; after the first call, S3 is
        // stored into the object at S5+16.
        c.T0 = m.ReadU32(c.A2 + 8u);
        c.S6 = c.A3;
        m.WriteU32(c.SP + 24u, c.T0);
        c.S5 = m.ReadU32(c.A0 + 452u);
        c.S3 = c.T0 + 16u;

        // With A1 zero, only the register restore runs. With A1's word at +16 zero, the block
        // below is skipped but the store-and-call step after it still runs.
        if (c.A1 != 0u)
        {
            c.V0 = m.ReadU32(c.A1 + 16u);
            c.A0 = c.S5;
            if (c.V0 != 0u)
            {
                c.A1 = 2148728832U;
                c.A1 = c.A1 - 26576u;
                c.RA = 2147563696u;
                Dispatcher.Call(c, m, 2147998336u);

                c.A0 = c.S5;
                // S4 = 34 - (S6 >> 2) with an arithmetic shift; for S6 = 128 this is 34 - 32 = 2.
                // S4 is passed in A2 here and later stored at SP+16 as a stack argument.
                c.V0 = (uint)((int)c.S6 >> 2);
                c.S4 = 34u;
                m.WriteU32(c.S5 + 16u, c.S3);
                c.T1 = m.ReadU32(c.SP + 92u);
                c.S4 = c.S4 - c.V0;
                c.A1 = m.ReadU32(c.T1 + 16u);
                c.A2 = c.S4;
                c.RA = 2147563732u;
                Dispatcher.Call(c, m, 2147921212u);

                // Shifts and adds build S0 = 245·S6, S2 = 92·S6 and S1 = 25·S6, and T1 = 3·S6 is
                // kept at SP+36. Each product shifted right by 7 gives one byte, packed low to
                // high into A1; for S6 = 128 the bytes are 245, 92 and 25.
                c.S0 = c.S6 << 4;
                c.S0 = c.S0 - c.S6;
                c.S0 = c.S0 << 2;
                c.S0 = c.S0 + c.S6;
                c.S0 = c.S0 << 2;
                c.S0 = c.S0 + c.S6;
                c.A3 = (uint)((int)c.S0 >> 7);
                c.T0 = c.S6 << 1;
                c.T1 = c.T0 + c.S6;
                c.S1 = c.T1 << 3;
                c.S2 = c.S1 - c.S6;
                c.S2 = c.S2 << 2;
                c.S7 = (uint)((int)c.S2 >> 7);
                c.S1 = c.S1 + c.S6;
                c.FP = (uint)((int)c.S1 >> 7);

                c.A0 = c.S3;
                c.A1 = c.S7 << 8;
                c.A1 = c.A3 | c.A1;
                m.WriteU32(c.SP + 28u, c.V0);
                c.V0 = c.FP << 16;
                c.A1 = c.A1 | c.V0;
                m.WriteU32(c.SP + 36u, c.T1);
                c.T1 = m.ReadU32(c.SP + 28u);
                // S3 = (352 - (S6 >> 2)) >> 1; with S6 = 128 this is (352 - 32) / 2 = 160.
                c.T0 = 352u;
                c.S3 = c.T0 - c.T1;
                c.S3 = (uint)((int)c.S3 >> 1);
                c.RA = 2147563840u;
                Dispatcher.Call(c, m, 2147995684u);

                // The same products shifted by 8 instead of 7 give half the values (122, 46 and 12
                // for S6 = 128), packed the same way and stored at S5+20. The block returned in V0
                // receives halfwords S3+1, 78, the halfword read at SP+28 (S6 >> 2) and 2.
                c.A3 = (uint)((int)c.S0 >> 8);
                c.S7 = (uint)((int)c.S2 >> 8);
                c.FP = (uint)((int)c.S1 >> 8);
                c.A0 = c.S5;
                c.V1 = c.S3 + 1u;
                m.WriteU16(c.V0, (ushort)c.V1);
                c.V1 = 78u;
                m.WriteU16(c.V0 + 2u, (ushort)c.V1);
                c.T0 = (uint)m.ReadU16(c.SP + 28u);
                c.V1 = 2u;
                m.WriteU16(c.V0 + 6u, (ushort)c.V1);
                c.V1 = c.FP << 16;
                m.WriteU16(c.V0 + 4u, (ushort)c.T0);
                c.V0 = c.S7 << 8;
                c.V0 = c.A3 | c.V0;
                c.V0 = c.V0 | c.V1;
                m.WriteU32(c.S5 + 20u, c.V0);

                c.T1 = m.ReadU32(c.SP + 92u);
                c.A2 = c.S3;
                m.WriteU32(c.SP + 16u, c.S4);
                c.A1 = m.ReadU32(c.T1 + 16u);
                c.A3 = 76u;
                c.RA = 2147563932u;
                Dispatcher.Call(c, m, 2147921040u);

                // The word at S5+20 is cleared before the second call, which passes A2 = S3+3 and
                // A3 = 79 where the first call passed S3 and 76.
                c.A0 = c.S5;
                m.WriteU32(c.A0 + 20u, 0u);
                c.T0 = m.ReadU32(c.SP + 92u);
                c.A2 = c.S3 + 3u;
                m.WriteU32(c.SP + 16u, c.S4);
                c.A1 = m.ReadU32(c.T0 + 16u);
                c.A3 = 79u;
                c.RA = 2147563964u;
                Dispatcher.Call(c, m, 2147921040u);

                c.T1 = m.ReadU32(c.SP + 92u);
                c.V1 = m.ReadU32(c.T1 + 12u);

                // Each of the three low bytes of the record's word at +12 is multiplied by S6 and
                // shifted right by 7, so S6 = 128 leaves a byte unchanged and S6 = 64 halves it.
                // The third product is left only in LO and is read from there after the saved
                // values are loaded.
                c.V0 = c.V1 & 255u;
                long product = (long)(int)c.V0 * (int)c.S6;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A2 = c.LO;

                c.V0 = (c.V1 >> 8) & 255u;
                product = (long)(int)c.V0 * (int)c.S6;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A1 = c.LO;

                c.V1 = (c.V1 >> 16) & 255u;
                product = (long)(int)c.V1 * (int)c.S6;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);

                c.T1 = m.ReadU32(c.SP + 24u);
                c.T0 = m.ReadU32(c.SP + 36u);
                c.S0 = c.T1 + 24u;
                c.A0 = c.S0;
                // (3·S6·15) >> 7 = 45·S6 >> 7 is saved at SP+28. For S6 = 128 it is 45, so the
                // halfwords written at +6/+14 and +22/+30 become 0 and 90.
                c.V0 = c.T0 << 4;
                c.V0 = c.V0 - c.T0;
                c.V0 = (uint)((int)c.V0 >> 7);
                c.A3 = (uint)((int)c.A2 >> 7);
                m.WriteU32(c.SP + 28u, c.V0);
                m.WriteU32(c.SP + 40u, c.A3);
                c.S7 = (uint)((int)c.A1 >> 7);
                c.V1 = c.LO;
                c.FP = (uint)((int)c.V1 >> 7);
                c.RA = 2147564076u;
                Dispatcher.Call(c, m, 2147999920u);

                c.A0 = c.S0;
                c.A1 = 544u;
                c.V1 = c.S7 << 8;
                c.A2 = c.FP << 16;
                c.T0 = 352u;
                c.A3 = m.ReadU32(c.SP + 40u);
                c.T1 = c.T0;
                // The returned block gets the packed byte word, ORed with a fixed high constant,
                // at +0 and +8. It gets zeros at +4, +16, +20 and +24, and 352 at +12 and +28.
                m.WriteU32(c.V0 + 24u, 0u);
                m.WriteU32(c.V0 + 16u, 0u);
                m.WriteU16(c.V0 + 20u, (ushort)0);
                m.WriteU16(c.V0 + 4u, (ushort)0);
                m.WriteU16(c.V0 + 28u, (ushort)c.T0);
                m.WriteU16(c.V0 + 12u, (ushort)c.T1);
                c.V1 = c.A3 | c.V1;
                c.V1 = c.V1 | c.A2;
                c.A2 = 973078528u;
                c.V1 = c.V1 | c.A2;
                m.WriteU32(c.V0 + 8u, c.V1);
                m.WriteU32(c.V0, c.V1);

                c.T0 = m.ReadU32(c.SP + 28u);
                c.V1 = 45u;
                c.V1 = c.V1 - c.T0;
                m.WriteU16(c.V0 + 14u, (ushort)c.V1);
                m.WriteU16(c.V0 + 6u, (ushort)c.V1);
                c.V1 = c.T0 + 45u;
                m.WriteU16(c.V0 + 30u, (ushort)c.V1);
                m.WriteU16(c.V0 + 22u, (ushort)c.V1);
                c.RA = 2147564188u;
                Dispatcher.Call(c, m, 2147998276u);
            }

            // Whether or not the block ran, the record from SP+92 is stored at object+456. A
            // nonzero word at record+8 is then called as an address, with A0 set to the object and
            // A1 set to the original A2.
            c.T0 = m.ReadU32(c.SP + 92u);
            c.T1 = m.ReadU32(c.SP + 88u);
            m.WriteU32(c.T1 + 456u, c.T0);
            c.V0 = m.ReadU32(c.T0 + 8u);
            if (c.V0 != 0u)
            {
                c.A1 = m.ReadU32(c.SP + 96u);
                c.A0 = c.T1;
                c.RA = 2147564232u;
                Dispatcher.Call(c, m, c.V0);
            }
        }

        c.RA = m.ReadU32(c.SP + 84u);
        c.FP = m.ReadU32(c.SP + 80u);
        c.S7 = m.ReadU32(c.SP + 76u);
        c.S6 = m.ReadU32(c.SP + 72u);
        c.S5 = m.ReadU32(c.SP + 68u);
        c.S4 = m.ReadU32(c.SP + 64u);
        c.S3 = m.ReadU32(c.SP + 60u);
        c.S2 = m.ReadU32(c.SP + 56u);
        c.S1 = m.ReadU32(c.SP + 52u);
        c.S0 = m.ReadU32(c.SP + 48u);
        c.SP = c.SP + 88u;
    }

    /// <summary>
    /// Moves A1 to A2 and A0 to A1, then calls with a fixed address in A0; RA is kept at SP+16
    /// across the call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013AF8(CpuContext c, IMemory m){ /*Wrapper*/
        c.SP = c.SP - 24u;
        c.V0 = c.A0;
        c.A2 = c.A1;
        c.A0 = 2148728832U;

        c.A0 = c.A0 - 26544u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.A1 = c.V0;

        c.RA = 2147564312u;
        Dispatcher.Call(c, m, 2147582028u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// The same pattern with one argument: A0 moves to A1, and the fixed A0 is loaded before a
    /// different target is called.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013B28(CpuContext c, IMemory m){ /*Wrapper*/
        c.SP = c.SP - 24u;
        c.A1 = c.A0;
        c.A0 = 2148728832U;
        m.WriteU32(c.SP + 16u, c.RA);
        c.A0 = c.A0 - 26544u;

        c.RA = 2147564352u;
        Dispatcher.Call(c, m, 2147582044u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013B50(CpuContext c, IMemory m){ /*Wrapper*/
        c.SP = c.SP - 32u;
        c.A0 = 2148728832U;
        // SP+48 after dropping 32 bytes is the caller's SP+16, so the caller's stack argument is
        // copied to this frame's SP+16 for the callee; A1 to A3 pass through unchanged.
        c.V0 = m.ReadU32(c.SP + 48u);

        c.A0 = c.A0 - 26544u;
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 16u, c.V0);

        c.RA = 2147564396u;
        Dispatcher.Call(c, m, 2147582392u);
        c.RA = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Keeps A0 in S0 across the call, then writes a fixed word into that object's first word and
    /// returns the object pointer in V0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013B7C(CpuContext c, IMemory m){ /*Wrapper*/
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);

        m.WriteU32(c.SP + 20u, c.RA);
        c.S0 = c.A0;

        c.RA = 2147564432u;
        Dispatcher.Call(c, m, 2148007564u);
        c.V0 = 2147614720U;
        c.V0 = c.V0 + 28600u;

        m.WriteU32(c.S0, c.V0);
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 20u);

        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Writes the same fixed word into the object's first word before the call rather than after
    /// it, with A0 passed on unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013BB0(CpuContext c, IMemory m){ /*Wrapper*/
        c.SP = c.SP - 24u;

        c.V0 = 2147614720U;
        c.V0 = c.V0 + 28600u;
        m.WriteU32(c.SP + 16u, c.RA);

        m.WriteU32(c.A0, c.V0);
        c.RA = 2147564488u;
        Dispatcher.Call(c, m, 2148007624u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Clears the byte at A0+0x210 and stores A1 in the word at A0+0x1D0, with no call and no stack
    /// use.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013BD8(CpuContext c, IMemory m){
        m.WriteU8(c.A0+0x210, 0x00);
        m.WriteU32(c.A0+0x1D0, c.A1);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr3_arcade_screen_first_pass_installs_car_requests(CpuContext c, IMemory m)
    {
        // When PreHook.Run returns false for ArcadeOrder.OwnerBuilt, the implementation is skipped
        // and registers and memory stay as the hook left them.
        if (!RecompOne.Runtime.Context.PreHook.Run(GT2Port.Multiplayer.ArcadeOrder.OwnerBuilt, c, m))
        {
            return;
        }
        gt2_ovr3_arcade_screen_first_pass_installs_car_requests_Impl(c, m);
    }
}
