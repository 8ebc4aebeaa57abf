/*
 * Each entry_ method is one branch of a shared routine working on the record S2 points to, and
 * every branch ends by dispatching to the same continuation address instead of returning. Most
 * branches get a value through Dispatcher.Call, turn it into text in S7 or in the stack buffer at
 * SP+40, and pass that with the signed halfwords at S2+4 and S2+6 to a second routine. S5 is
 * passed as the first argument, and S6 and S4 go in the stack slots at SP+16 and SP+20. S2, S4,
 * S5, S6, S7 and SP must already be set up by the caller. Every branch increments the counter at
 * SP+832 and polls interrupts just before it dispatches.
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
    /// Acts only when bit 18 of the word at S2+8 is set; it then may place an item centred in the
    /// box given by the four signed halfwords at S2+0, +2, +4 and +6.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001BEB4(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU32(c.S2 + 8u);
        // The shift and then the mask isolate bit 18, so 0x00040000 gives 1 and 0x00020000 gives
        // 0.
        c.V0 = c.V0 >> 18;
        c.V0 = c.V0 & 1u;
        if (c.V0 != 0u)
        {
            c.A0 = (uint)m.ReadU8(c.S2 + 74u);
            bool play;
            // Byte 0 makes the call with argument 1, byte 1 makes it with argument 0, and any
            // other byte skips the call, leaving V1 at 0 so nothing is placed.
            if (c.A0 == 0u)
            {
                c.V1 = 0u;
                c.A0 = 1u;
                play = true;
            }
            else
            {
                c.V1 = 0u;
                c.V0 = 1u;
                play = c.A0 == c.V0;
                c.A0 = 0u;
            }

            if (play)
            {
                c.RA = 2147598076u;
                Dispatcher.Call(c, m, 2147586396u);
                // The call's result decides whether the placement block below runs; zero skips it.
                c.V1 = c.V0;
            }

            if (c.V1 == 0u)
            {
                c.S0 = 2147811328u;
            }
            else
            {
                c.S0 = 2147811328u;
                c.S1 = c.S0 + 2640u;
                c.A0 = c.S5;
                // A1 is 0x808080 (8388608 | 32896); the call returns in V0 the address of a
                // three-word block that the following lines fill.
                c.A1 = 8388608u;
                c.A1 = c.A1 | 32896u;
                c.RA = 2147598108u;
                Dispatcher.Call(c, m, 2148013176u);
                c.A2 = c.V0;
                c.A1 = (uint)(short)m.ReadU16(c.S2);
                c.V1 = (uint)(short)m.ReadU16(c.S2 + 4u);
                c.A0 = (uint)(short)m.ReadU16(c.S2 + 2u);
                c.V0 = (uint)(short)m.ReadU16(c.S2 + 6u);
                // x is the midpoint of halfwords 0 and 4 minus half the signed halfword at S1+4;
                // shifting left 16 and then arithmetically right 17 sign-extends and halves in one
                // step. Example: 10 and 110 give 60, and a size of 40 gives 20, so x = 40.
                c.A1 = c.A1 + c.V1;
                c.A1 = (uint)((int)c.A1 >> 1);
                c.A0 = c.A0 + c.V0;
                c.A0 = (uint)((int)c.A0 >> 1);
                c.V1 = (uint)m.ReadU16(c.S1 + 4u);
                c.V0 = (uint)m.ReadU16(c.S1 + 6u);
                c.V1 = c.V1 << 16;
                c.V1 = (uint)((int)c.V1 >> 17);
                c.A1 = c.A1 - c.V1;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 17);
                c.A0 = c.A0 - c.V0;
                // y goes in the high 16 bits and x in the low 16 bits of the first word of the
                // block.
                c.A0 = c.A0 << 16;
                c.A1 = c.A1 + c.A0;
                m.WriteU32(c.A2, c.A1);
                // S0+2640 is the same address as S1, so the block gets the first and then the
                // second word of the S1 record after the packed position.
                c.V0 = m.ReadU32(c.S0 + 2640u);
                m.WriteU32(c.A2 + 4u, c.V0);
                c.V0 = m.ReadU32(c.S1 + 4u);
                m.WriteU32(c.A2 + 8u, c.V0);
                // The halfword at S1+8 goes with S5 to the last call.
                c.A1 = (uint)m.ReadU16(c.S1 + 8u);
                c.A0 = c.S5;
                c.RA = 2147602428u;
                Dispatcher.Call(c, m, 2147998276u);
            }
        }

        // This is the common tail: it bumps the counter at SP+832, polls interrupts, then
        // continues at the shared address rather than returning.
        c.T1 = m.ReadU32(c.SP + 832u);
        c.T1 = c.T1 + 1u;
        m.WriteU32(c.SP + 832u, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147596796u);
    }

    /// <summary>
    /// Splits one fetched value into a quotient and a remainder by 100 and passes both, with the
    /// address 2147614720+15616, to the routine at 2148060980 with S7 as its first argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001BF78(CpuContext c, IMemory m)
    {
        c.RA = 2147598208u;
        Dispatcher.Call(c, m, 2147589432u);
        c.V1 = 1374355456u;
        c.V1 = c.V1 | 34079u;
        // The high word of a multiply by 0x51EB851F, shifted right by 5 and minus the sign of V0,
        // is V0 / 100 truncated toward zero.
        var __product = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)__product;
        c.HI = (uint)(__product >> 32);
        c.A0 = c.S7;
        c.A1 = 2147614720u;
        c.A1 = c.A1 + 15616u;
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T1 = c.HI;
        c.A2 = (uint)((int)c.T1 >> 5);
        c.A2 = c.A2 - c.V1;
        // The shifts build A2*100, and subtracting it leaves the remainder: V0 = 1234 gives A2 =
        // 12 and A3 = 34, and V0 = -1234 gives -12 and -34.
        c.A3 = c.A2 << 1;
        c.A3 = c.A3 + c.A2;
        c.A3 = c.A3 << 3;
        c.A3 = c.A3 + c.A2;
        c.A3 = c.A3 << 2;
        c.A3 = c.V0 - c.A3;
        c.RA = 2147598276u;
        Dispatcher.Call(c, m, 2148060980u);
        c.A0 = c.S5;
        c.A2 = (uint)(short)m.ReadU16(c.S2 + 4u);
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
        c.A1 = c.S7;
        // The fifth and sixth arguments, S6 and S4, go in these stack slots; the callee reads them
        // from there.
        m.WriteU32(c.SP + 16u, c.S6);
        m.WriteU32(c.SP + 20u, c.S4);
        c.RA = 2147599140u;
        Dispatcher.Call(c, m, 2147613856u);
        c.T1 = m.ReadU32(c.SP + 832u);
        c.T1 = c.T1 + 1u;
        m.WriteU32(c.SP + 832u, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147596796u);
    }

    /// <summary>
    /// The first call fills two words through the out-pointers SP+816 and SP+820. Both go to a
    /// routine that fills the buffer at SP+40, and that buffer, not S7, is passed on to the routine
    /// at 2147613736.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001BFCC(CpuContext c, IMemory m)
    {
        c.A0 = c.SP + 816u;
        c.A1 = c.SP + 820u;
        c.RA = 2147598296u;
        Dispatcher.Call(c, m, 2147589624u);
        c.A1 = m.ReadU32(c.SP + 816u);
        c.A2 = m.ReadU32(c.SP + 820u);
        c.A0 = c.SP + 40u;
        c.RA = 2147598312u;
        Dispatcher.Call(c, m, 2147614220u);
        c.A0 = c.S5;
        c.A2 = (uint)(short)m.ReadU16(c.S2 + 4u);
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
        c.A1 = c.SP + 40u;
        m.WriteU32(c.SP + 16u, c.S6);
        m.WriteU32(c.SP + 20u, c.S4);
        c.RA = 2147601808u;
        Dispatcher.Call(c, m, 2147613736u);
        c.T1 = m.ReadU32(c.SP + 832u);
        c.T1 = c.T1 + 1u;
        m.WriteU32(c.SP + 832u, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147596796u);
    }

    /// <summary>
    /// The called routine's result alone is passed as A2, with the address 2147614720+15612 and S7,
    /// and then S7 is passed on with the S2 halfwords.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001BFF0(CpuContext c, IMemory m)
    {
        c.RA = 2147598328u;
        Dispatcher.Call(c, m, 2147589216u);
        c.A0 = c.S7;
        c.A1 = 2147614720u;
        c.A1 = c.A1 + 15612u;
        c.A2 = c.V0;
        c.RA = 2147599112u;
        Dispatcher.Call(c, m, 2148060980u);
        c.A0 = c.S5;
        c.A2 = (uint)(short)m.ReadU16(c.S2 + 4u);
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
        c.A1 = c.S7;
        m.WriteU32(c.SP + 16u, c.S6);
        m.WriteU32(c.SP + 20u, c.S4);
        c.RA = 2147599140u;
        Dispatcher.Call(c, m, 2147613856u);
        c.T1 = m.ReadU32(c.SP + 832u);
        c.T1 = c.T1 + 1u;
        m.WriteU32(c.SP + 832u, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147596796u);
    }

    /// <summary>
    /// Same sequence as entry_8001BFF0, except that the value comes from 2147589232.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C000(CpuContext c, IMemory m)
    {
        c.RA = 2147598344u;
        Dispatcher.Call(c, m, 2147589232u);
        c.A0 = c.S7;
        c.A1 = 2147614720u;
        c.A1 = c.A1 + 15612u;
        c.A2 = c.V0;
        c.RA = 2147599112u;
        Dispatcher.Call(c, m, 2148060980u);
        c.A0 = c.S5;
        c.A2 = (uint)(short)m.ReadU16(c.S2 + 4u);
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
        c.A1 = c.S7;
        m.WriteU32(c.SP + 16u, c.S6);
        m.WriteU32(c.SP + 20u, c.S4);
        c.RA = 2147599140u;
        Dispatcher.Call(c, m, 2147613856u);
        c.T1 = m.ReadU32(c.SP + 832u);
        c.T1 = c.T1 + 1u;
        m.WriteU32(c.SP + 832u, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147596796u);
    }

    /// <summary>
    /// Same quotient and remainder by 100 as entry_8001BF78, applied to the value from 2147589248.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C010(CpuContext c, IMemory m)
    {
        c.RA = 2147598360u;
        Dispatcher.Call(c, m, 2147589248u);
        c.V1 = 1374355456u;
        c.V1 = c.V1 | 34079u;
        var __product = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)__product;
        c.HI = (uint)(__product >> 32);
        c.A0 = c.S7;
        c.A1 = 2147614720u;
        c.A1 = c.A1 + 15616u;
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T1 = c.HI;
        c.A2 = (uint)((int)c.T1 >> 5);
        c.A2 = c.A2 - c.V1;
        c.A3 = c.A2 << 1;
        c.A3 = c.A3 + c.A2;
        c.A3 = c.A3 << 3;
        c.A3 = c.A3 + c.A2;
        c.A3 = c.A3 << 2;
        c.A3 = c.V0 - c.A3;
        c.RA = 2147598428u;
        Dispatcher.Call(c, m, 2148060980u);
        c.A0 = c.S5;
        c.A2 = (uint)(short)m.ReadU16(c.S2 + 4u);
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
        c.A1 = c.S7;
        m.WriteU32(c.SP + 16u, c.S6);
        m.WriteU32(c.SP + 20u, c.S4);
        c.RA = 2147599140u;
        Dispatcher.Call(c, m, 2147613856u);
        c.T1 = m.ReadU32(c.SP + 832u);
        c.T1 = c.T1 + 1u;
        m.WriteU32(c.SP + 832u, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147596796u);
    }

    /// <summary>
    /// Same quotient and remainder by 100 as entry_8001BF78, applied to the value from 2147589364.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C064(CpuContext c, IMemory m)
    {
        c.RA = 2147598444u;
        Dispatcher.Call(c, m, 2147589364u);
        c.V1 = 1374355456u;
        c.V1 = c.V1 | 34079u;
        var __product = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)__product;
        c.HI = (uint)(__product >> 32);
        c.A0 = c.S7;
        c.A1 = 2147614720u;
        c.A1 = c.A1 + 15616u;
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T1 = c.HI;
        c.A2 = (uint)((int)c.T1 >> 5);
        c.A2 = c.A2 - c.V1;
        c.A3 = c.A2 << 1;
        c.A3 = c.A3 + c.A2;
        c.A3 = c.A3 << 3;
        c.A3 = c.A3 + c.A2;
        c.A3 = c.A3 << 2;
        c.A3 = c.V0 - c.A3;
        c.RA = 2147598512u;
        Dispatcher.Call(c, m, 2148060980u);
        c.A0 = c.S5;
        c.A2 = (uint)(short)m.ReadU16(c.S2 + 4u);
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
        c.A1 = c.S7;
        m.WriteU32(c.SP + 16u, c.S6);
        m.WriteU32(c.SP + 20u, c.S4);
        c.RA = 2147599140u;
        Dispatcher.Call(c, m, 2147613856u);
        c.T1 = m.ReadU32(c.SP + 832u);
        c.T1 = c.T1 + 1u;
        m.WriteU32(c.SP + 832u, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147596796u);
    }

    /// <summary>
    /// Same sequence as entry_8001BFF0, except that the value comes from 2147589660.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C0B8(CpuContext c, IMemory m)
    {
        c.RA = 2147598528u;
        Dispatcher.Call(c, m, 2147589660u);
        c.A0 = c.S7;
        c.A1 = 2147614720u;
        c.A1 = c.A1 + 15612u;
        c.A2 = c.V0;
        c.RA = 2147599112u;
        Dispatcher.Call(c, m, 2148060980u);
        c.A0 = c.S5;
        c.A2 = (uint)(short)m.ReadU16(c.S2 + 4u);
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
        c.A1 = c.S7;
        m.WriteU32(c.SP + 16u, c.S6);
        m.WriteU32(c.SP + 20u, c.S4);
        c.RA = 2147599140u;
        Dispatcher.Call(c, m, 2147613856u);
        c.T1 = m.ReadU32(c.SP + 832u);
        c.T1 = c.T1 + 1u;
        m.WriteU32(c.SP + 832u, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147596796u);
    }

    /// <summary>
    /// Same as entry_8001BFCC, except that the out-pointers are SP+824 and SP+828 and the first
    /// call goes to 2147589676.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C0C8(CpuContext c, IMemory m)
    {
        c.A0 = c.SP + 824u;
        c.A1 = c.SP + 828u;
        c.RA = 2147598548u;
        Dispatcher.Call(c, m, 2147589676u);
        c.A1 = m.ReadU32(c.SP + 824u);
        c.A2 = m.ReadU32(c.SP + 828u);
        c.A0 = c.SP + 40u;
        c.RA = 2147598564u;
        Dispatcher.Call(c, m, 2147614220u);
        c.A0 = c.S5;
        c.A2 = (uint)(short)m.ReadU16(c.S2 + 4u);
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
        c.A1 = c.SP + 40u;
        m.WriteU32(c.SP + 16u, c.S6);
        m.WriteU32(c.SP + 20u, c.S4);
        c.RA = 2147601808u;
        Dispatcher.Call(c, m, 2147613736u);
        c.T1 = m.ReadU32(c.SP + 832u);
        c.T1 = c.T1 + 1u;
        m.WriteU32(c.SP + 832u, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147596796u);
    }

    /// <summary>
    /// Works only when the signed byte at 2149384192-26400+15312 is above zero; zero or a negative
    /// value goes straight to the tail. The two words stored after it feed the first output and the
    /// second output in turn.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C0EC(CpuContext c, IMemory m)
    {
        c.T1 = 2149384192u;
        c.T1 = c.T1 - 26400u;
        c.V0 = (uint)(sbyte)m.ReadU8(c.T1 + 15312u);
        if ((int)c.V0 > 0)
        {
            c.A1 = m.ReadU32(c.T1 + 15320u);
            c.S1 = m.ReadU32(c.T1 + 15316u);
            c.S0 = (uint)(short)m.ReadU16(c.S2 + 4u);
            c.A0 = c.SP + 40u;
            c.RA = 2147598616u;
            Dispatcher.Call(c, m, 2147614804u);
            c.A0 = c.S5;
            c.A1 = c.SP + 40u;
            c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
            c.A2 = c.S0;
            m.WriteU32(c.SP + 16u, c.S6);
            m.WriteU32(c.SP + 20u, c.S4);
            c.RA = 2147598644u;
            Dispatcher.Call(c, m, 2147613736u);
            c.A0 = c.S5;
            c.A1 = c.S1;
            // V0 returned by the previous call sets where the second item goes, V0+12 left of x.
            // Example: x = 200 and V0 = 40 give A2 = 148.
            c.V0 = c.V0 + 12u;
            c.A2 = c.S0 - c.V0;
            c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
            c.V0 = 1u;
            // The second call takes five stack arguments in the slots SP+16 to SP+32: S4, 1, 0, 1
            // and S6.
            m.WriteU32(c.SP + 16u, c.S4);
            m.WriteU32(c.SP + 20u, c.V0);
            m.WriteU32(c.SP + 24u, 0u);
            m.WriteU32(c.SP + 28u, c.V0);
            m.WriteU32(c.SP + 32u, c.S6);
            c.RA = 2147598984u;
            Dispatcher.Call(c, m, 2147596312u);
        }

        c.T1 = m.ReadU32(c.SP + 832u);
        c.T1 = c.T1 + 1u;
        m.WriteU32(c.SP + 832u, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147596796u);
    }

    /// <summary>
    /// Looks up a 164-byte record by the index the call returns, formats a scaled value taken from
    /// it at the saved x in S3, then passes the record's first word as a second item to the left.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C13C(CpuContext c, IMemory m)
    {
        c.S3 = (uint)(short)m.ReadU16(c.S2 + 4u);
        c.RA = 2147598664u;
        Dispatcher.Call(c, m, 2147589784u);
        // A negative index skips everything except the common tail.
        if ((int)c.V0 < 0)
        {
            c.V1 = 542113792u;
        }
        else
        {
            c.V1 = 542113792u;
            // S0 = V0*164 + 4 plus the base address; for example V0 = 2 gives offset 332.
            c.S0 = c.V0 << 2;
            c.S0 = c.S0 + c.V0;
            c.S0 = c.S0 << 3;
            c.S0 = c.S0 + c.V0;
            c.S0 = c.S0 << 2;
            c.S0 = c.S0 + 4u;
            c.T1 = 2149384192u;
            c.T1 = c.T1 - 10924u;
            c.S0 = c.S0 + c.T1;
            c.V0 = (uint)m.ReadU16(c.S0 + 152u);
            c.V1 = c.V1 | 51705u;
            // The low 14 bits are multiplied by 1000 through the shifts 31, 125 and 1000, so 5
            // becomes 5000. That product is then scaled by the high word of a multiply by
            // 0x2050C9F9, shifted right by 7 and corrected for sign.
            c.V0 = c.V0 & 16383u;
            c.A1 = c.V0 << 5;
            c.A1 = c.A1 - c.V0;
            c.A1 = c.A1 << 2;
            c.A1 = c.A1 + c.V0;
            c.A1 = c.A1 << 3;
            var __product = (long)(int)c.A1 * (long)(int)c.V1;
            c.LO = (uint)__product;
            c.HI = (uint)(__product >> 32);
            c.A0 = c.SP + 40u;
            c.S1 = m.ReadU32(c.S0);
            c.A1 = (uint)((int)c.A1 >> 31);
            c.T1 = c.HI;
            c.V0 = (uint)((int)c.T1 >> 7);
            c.A1 = c.V0 - c.A1;
            c.RA = 2147598772u;
            Dispatcher.Call(c, m, 2147614668u);
            c.A0 = c.S5;
            c.A1 = c.SP + 40u;
            c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
            c.A2 = c.S3;
            m.WriteU32(c.SP + 16u, c.S6);
            m.WriteU32(c.SP + 20u, c.S4);
            c.RA = 2147598800u;
            Dispatcher.Call(c, m, 2147613736u);
            c.A0 = c.S5;
            c.A1 = c.S1;
            c.V0 = c.V0 + 12u;
            c.A2 = c.S3 - c.V0;
            c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
            c.V1 = (uint)m.ReadU16(c.S0 + 152u);
            c.V0 = 1u;
            m.WriteU32(c.SP + 16u, c.S4);
            m.WriteU32(c.SP + 20u, c.V0);
            m.WriteU32(c.SP + 28u, c.V0);
            m.WriteU32(c.SP + 32u, c.S6);
            // Bit 15 of the same halfword goes in the third stack slot, where entry_8001C0EC
            // passes 0.
            c.V1 = c.V1 >> 15;
            m.WriteU32(c.SP + 24u, c.V1);
            c.RA = 2147598856u;
            Dispatcher.Call(c, m, 2147596312u);
        }

        c.T1 = m.ReadU32(c.SP + 832u);
        c.T1 = c.T1 + 1u;
        m.WriteU32(c.SP + 832u, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147596796u);
    }

    /// <summary>
    /// Same shape as entry_8001C0EC, but it reads the count byte and its words at offset 14984 and
    /// uses S7 with the routine at 2147613856 for the first output.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C210(CpuContext c, IMemory m)
    {
        c.T1 = 2149384192u;
        c.T1 = c.T1 - 26400u;
        c.V0 = (uint)(sbyte)m.ReadU8(c.T1 + 14984u);
        if ((int)c.V0 > 0)
        {
            c.A1 = m.ReadU32(c.T1 + 14992u);
            c.S1 = m.ReadU32(c.T1 + 14988u);
            c.S0 = (uint)(short)m.ReadU16(c.S2 + 4u);
            c.A0 = c.S7;
            c.RA = 2147598908u;
            Dispatcher.Call(c, m, 2147911476u);
            c.A0 = c.S5;
            c.A1 = c.S7;
            c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
            c.A2 = c.S0;
            m.WriteU32(c.SP + 16u, c.S6);
            m.WriteU32(c.SP + 20u, c.S4);
            c.RA = 2147598936u;
            Dispatcher.Call(c, m, 2147613856u);
            c.A0 = c.S5;
            c.A1 = c.S1;
            c.V0 = c.V0 + 12u;
            c.A2 = c.S0 - c.V0;
            c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
            c.V0 = 1u;
            m.WriteU32(c.SP + 16u, c.S4);
            m.WriteU32(c.SP + 20u, c.V0);
            m.WriteU32(c.SP + 24u, 0u);
            m.WriteU32(c.SP + 28u, c.V0);
            m.WriteU32(c.SP + 32u, c.S6);
            c.RA = 2147598984u;
            Dispatcher.Call(c, m, 2147596312u);
        }

        c.T1 = m.ReadU32(c.SP + 832u);
        c.T1 = c.T1 + 1u;
        m.WriteU32(c.SP + 832u, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147596796u);
    }

    /// <summary>
    /// Maps the codes in S3 before the call: 200 becomes 4, 201 becomes 3, 202 becomes 2 and 203
    /// becomes 1, and any other value is passed on unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C290(CpuContext c, IMemory m)
    {
        c.V0 = 201u;
        if (c.S3 == c.V0)
        {
            // The compare results put in V0 along these branches are overwritten before they are
            // used.
            c.V0 = (uint)((int)c.S3 < 202 ? 1 : 0);
            c.S3 = 3u;
        }
        else
        {
            c.V0 = (uint)((int)c.S3 < 202 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 200u;
                c.V0 = 202u;
                if (c.S3 == c.V0)
                {
                    c.V0 = 203u;
                    c.S3 = 2u;
                }
                else
                {
                    c.V0 = 203u;
                    if (c.S3 == c.V0)
                    {
                        c.S3 = 1u;
                    }
                }
            }
            else
            {
                c.V0 = 200u;
                if (c.S3 == c.V0)
                {
                    c.S3 = 4u;
                }
            }
        }

        c.A0 = c.S3;
        c.RA = 2147599092u;
        Dispatcher.Call(c, m, 2147589880u);
        c.A0 = c.S7;
        c.A1 = 2147614720u;
        c.A1 = c.A1 + 15612u;
        c.A2 = c.V0;
        c.RA = 2147599112u;
        Dispatcher.Call(c, m, 2148060980u);
        c.A0 = c.S5;
        c.A2 = (uint)(short)m.ReadU16(c.S2 + 4u);
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
        c.A1 = c.S7;
        m.WriteU32(c.SP + 16u, c.S6);
        m.WriteU32(c.SP + 20u, c.S4);
        c.RA = 2147599140u;
        Dispatcher.Call(c, m, 2147613856u);
        c.T1 = m.ReadU32(c.SP + 832u);
        c.T1 = c.T1 + 1u;
        m.WriteU32(c.SP + 832u, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147596796u);
    }

    /// <summary>
    /// Uses the returned index, when it is below 6 as a signed compare, to pick a 12-byte record
    /// from base 2147811328+2484, then places it the same way entry_8001BEB4 does.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C32C(CpuContext c, IMemory m)
    {
        c.RA = 2147599156u;
        Dispatcher.Call(c, m, 2147586500u);
        c.A0 = c.V0;
        c.V0 = (uint)((int)c.A0 < 6 ? 1 : 0);
        if (c.V0 == 0u)
        {
            // An index of 6 or more skips the placement and goes straight to the tail.
            c.V1 = c.A0 << 1;
        }
        else
        {
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            // The shifts give index*12; index 2 gives S1 = base + 2508.
            c.V1 = c.V1 << 2;
            c.V0 = 2147811328u;
            c.V0 = c.V0 + 2484u;
            c.S1 = c.V1 + c.V0;
            c.A0 = c.S5;
            c.A1 = 8388608u;
            c.A1 = c.A1 | 32896u;
            c.RA = 2147602312u;
            Dispatcher.Call(c, m, 2148013176u);
            c.A2 = c.V0;
            c.A1 = (uint)(short)m.ReadU16(c.S2);
            c.V1 = (uint)(short)m.ReadU16(c.S2 + 4u);
            c.A0 = (uint)(short)m.ReadU16(c.S2 + 2u);
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 6u);
            c.A1 = c.A1 + c.V1;
            c.A1 = (uint)((int)c.A1 >> 1);
            c.A0 = c.A0 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 1);
            c.V1 = (uint)m.ReadU16(c.S1 + 4u);
            c.V0 = (uint)m.ReadU16(c.S1 + 6u);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            c.A1 = c.A1 - c.V1;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            c.A0 = c.A0 - c.V0;
            c.A0 = c.A0 << 16;
            c.A1 = c.A1 + c.A0;
            m.WriteU32(c.A2, c.A1);
            // Unlike entry_8001BEB4, this reads the first word of the record directly from S1.
            c.V0 = m.ReadU32(c.S1);
            m.WriteU32(c.A2 + 4u, c.V0);
            c.V0 = m.ReadU32(c.S1 + 4u);
            m.WriteU32(c.A2 + 8u, c.V0);
            c.A1 = (uint)m.ReadU16(c.S1 + 8u);
            c.A0 = c.S5;
            c.RA = 2147602428u;
            Dispatcher.Call(c, m, 2147998276u);
        }

        c.T1 = m.ReadU32(c.SP + 832u);
        c.T1 = c.T1 + 1u;
        m.WriteU32(c.SP + 832u, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147596796u);
    }
}
