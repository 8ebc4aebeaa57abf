/*
 * Each public method handles one case. It loads a value, either from a record whose pointer is at
 * SP+836 (SP+880 in one case) or from a fixed address, and may reshape it with integer arithmetic.
 * It then has one routine fill or return data and passes that to a second routine, along with the
 * signed halfwords at S2 and the stack words S6 and S4. The methods share state only through
 * CpuContext registers and the caller's stack frame: S2, S4, S5, S6 and S7 must be set on entry,
 * and SP+40 and SP+552 serve as scratch buffers. Every method ends the same way: it increments the
 * word at SP+832, calls Irq.Poll, and calls 0x8001B9FC without reloading RA. Arguments follow the
 * MIPS o32 layout, with A0 to A3 in registers and the fifth and sixth at SP+16 and SP+20.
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
    /// Calls 0x800174D0 and turns its V0 into a flag with a signed compare. Results below 2,
    /// negatives included, take the else branch; results of 2 or more go straight to the shared
    /// tail with only A0 set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C35C(CpuContext c, IMemory m)
    {
        c.RA = 2147599204;
        Dispatcher.Call(c, m, 0x800174D0);
        // The signed cast matters: a V0 of 0xFFFFFFFF counts as -1, so it is less than 2.
        c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.A0 = c.S5;
        }
        else
        {
            // The V0 returned by 0x8007D024 (called with S5 and 0) is used as the address of the
            // four halfwords written next, so it must point at writable memory.
            c.A0 = c.S5;
            c.A1 = 0;
            c.RA = 2147599224;
            Dispatcher.Call(c, m, 0x8007D024);
            // Copies the first two halfwords at S2 unchanged and stores the third and fourth as
            // differences from the first and second. For S2 holding 10, 20, 110, 60 the result is
            // 10, 20, 100, 40. The differences are truncated to 16 bits on store.
            c.V1 = (uint)(short)m.ReadU16(c.S2);
            m.WriteU16(c.V0, (ushort)c.V1);
            c.V1 = (uint)(short)m.ReadU16(c.S2 + 2);
            m.WriteU16(c.V0 + 2, (ushort)c.V1);
            c.V1 = (uint)(short)m.ReadU16(c.S2 + 4);
            c.A0 = (uint)(short)m.ReadU16(c.S2);
            c.V1 = c.V1 - c.A0;
            m.WriteU16(c.V0 + 4, (ushort)c.V1);
            c.V1 = (uint)(short)m.ReadU16(c.S2 + 6);
            c.A0 = (uint)(short)m.ReadU16(c.S2 + 2);
            c.V1 = c.V1 - c.A0;
            m.WriteU16(c.V0 + 6, (ushort)c.V1);
        }
        // In the shared tail, the word at SP+832 is a counter bumped once per pass, and pending
        // interrupts get a chance to run before control moves on to 0x8001B9FC.
        c.T1 = m.ReadU32(c.SP + 832);
        c.T1 = c.T1 + 1;
        m.WriteU32(c.SP + 832, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x8001B9FC);
    }
    /// <summary>
    /// Builds a fixed address in S0, a callee-saved register, so the same pointer survives the
    /// first call and is reused as A0 for 0x8002068C alongside S5.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C3BC(CpuContext c, IMemory m)
    {
        c.S0 = 2148204544u;
        c.S0 = c.S0 - 29344u;
        c.A0 = c.S0;
        // The second and third arguments to 0x800204D8 are the constants 256 and 176; the method
        // below uses 256 and 156.
        c.A1 = 256;
        c.A2 = 176;
        c.RA = 2147599316;
        Dispatcher.Call(c, m, 0x800204D8);
        c.A0 = c.S0;
        c.A1 = c.S5;
        c.RA = 2147599328;
        Dispatcher.Call(c, m, 0x8002068C);
        c.T1 = m.ReadU32(c.SP + 832);
        c.T1 = c.T1 + 1;
        m.WriteU32(c.SP + 832, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x8001B9FC);
    }
    /// <summary>
    /// Same two-call shape as the method above, but on an address 8 bytes further on (29336
    /// subtracted instead of 29344) and using the routines at 0x800209F8 and 0x80020B70.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C3E8(CpuContext c, IMemory m)
    {
        c.S0 = 2148204544u;
        c.S0 = c.S0 - 29336u;
        c.A0 = c.S0;
        c.A1 = 256;
        c.A2 = 156;
        c.RA = 2147599360;
        Dispatcher.Call(c, m, 0x800209F8);
        c.A0 = c.S0;
        c.A1 = c.S5;
        c.RA = 2147599372;
        Dispatcher.Call(c, m, 0x80020B70);
        c.T1 = m.ReadU32(c.SP + 832);
        c.T1 = c.T1 + 1;
        m.WriteU32(c.SP + 832, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x8001B9FC);
    }
    /// <summary>
    /// Reads the word 64 bytes past a fixed address and passes it, with the stack buffer at SP+40,
    /// to 0x80020110. That buffer then becomes A1 for 0x8001FC28.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C414(CpuContext c, IMemory m)
    {
        c.T1 = 2149384192u;
        c.T1 = c.T1 - 26216u;
        c.A1 = m.ReadU32(c.T1 + 64);
        c.A0 = c.SP + 40;
        c.RA = 2147599400;
        Dispatcher.Call(c, m, 0x80020110);
        c.A0 = c.S5;
        // Unlike most methods here, this group of three takes its two halfwords from S2+4 and S2+6
        // rather than from S2+0 and S2+6.
        c.A2 = (uint)(short)m.ReadU16(c.S2 + 4);
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
        c.A1 = c.SP + 40;
        // The fifth and sixth arguments go on the stack at SP+16 and SP+20, so these stores must
        // come before the call.
        m.WriteU32(c.SP + 16, c.S6);
        m.WriteU32(c.SP + 20, c.S4);
        c.RA = 2147601808;
        Dispatcher.Call(c, m, 0x8001FC28);
        c.T1 = m.ReadU32(c.SP + 832);
        c.T1 = c.T1 + 1;
        m.WriteU32(c.SP + 832, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x8001B9FC);
    }
    /// <summary>
    /// Same as the method above, except that the word comes from a different fixed address and goes
    /// to 0x8001FCDC instead of 0x80020110.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C430(CpuContext c, IMemory m)
    {
        c.T1 = 2149384192u;
        c.T1 = c.T1 - 10924u;
        c.A1 = m.ReadU32(c.T1 + 16404);
        c.A0 = c.SP + 40;
        c.RA = 2147599428;
        Dispatcher.Call(c, m, 0x8001FCDC);
        c.A0 = c.S5;
        c.A2 = (uint)(short)m.ReadU16(c.S2 + 4);
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
        c.A1 = c.SP + 40;
        m.WriteU32(c.SP + 16, c.S6);
        m.WriteU32(c.SP + 20, c.S4);
        c.RA = 2147601808;
        Dispatcher.Call(c, m, 0x8001FC28);
        c.T1 = m.ReadU32(c.SP + 832);
        c.T1 = c.T1 + 1;
        m.WriteU32(c.SP + 832, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x8001B9FC);
    }
    /// <summary>
    /// Passes the record word at +956 to 0x8001FCDC after an unsigned right shift by 2, which is
    /// division by 4 with truncation: 1000 becomes 250, and a word with the top bit set stays a
    /// large positive number.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C44C(CpuContext c, IMemory m)
    {
        c.T1 = m.ReadU32(c.SP + 836);
        c.A1 = m.ReadU32(c.T1 + 956);
        c.A0 = c.SP + 40;
        c.A1 = c.A1 >> 2;
        c.RA = 2147599460;
        Dispatcher.Call(c, m, 0x8001FCDC);
        c.A0 = c.S5;
        c.A2 = (uint)(short)m.ReadU16(c.S2 + 4);
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
        c.A1 = c.SP + 40;
        m.WriteU32(c.SP + 16, c.S6);
        m.WriteU32(c.SP + 20, c.S4);
        c.RA = 2147601808;
        Dispatcher.Call(c, m, 0x8001FC28);
        c.T1 = m.ReadU32(c.SP + 832);
        c.T1 = c.T1 + 1;
        m.WriteU32(c.SP + 832, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x8001B9FC);
    }
    /// <summary>
    /// Passes only S5 and the constants 32 and 160 to 0x80017318; no record field is read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C46C(CpuContext c, IMemory m)
    {
        c.A0 = c.S5;
        c.A1 = 32;
        c.A2 = 160;
        c.RA = 2147599484;
        Dispatcher.Call(c, m, 0x80017318);
        c.T1 = m.ReadU32(c.SP + 832);
        c.T1 = c.T1 + 1;
        m.WriteU32(c.SP + 832, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x8001B9FC);
    }
    /// <summary>
    /// Fills the buffer at S7 using a fixed address in A1 and the record word at +920, then passes
    /// that buffer to 0x8001FC64 with the halfwords at S2+0 and S2+6.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C484(CpuContext c, IMemory m)
    {
        c.A0 = c.S7;
        c.T1 = m.ReadU32(c.SP + 836);
        c.A1 = 2149318656u;
        c.A2 = m.ReadU32(c.T1 + 920);
        c.A1 = c.A1 + 12570u;
        c.RA = 2147599516;
        Dispatcher.Call(c, m, 0x8008CF34);
        c.A0 = c.S5;
        c.A2 = (uint)(short)m.ReadU16(c.S2);
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
        c.A1 = c.S7;
        m.WriteU32(c.SP + 16, c.S6);
        m.WriteU32(c.SP + 20, c.S4);
        c.RA = 2147601668;
        Dispatcher.Call(c, m, 0x8001FC64);
        c.T1 = m.ReadU32(c.SP + 832);
        c.T1 = c.T1 + 1;
        m.WriteU32(c.SP + 832, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x8001B9FC);
    }
    /// <summary>
    /// Identical to the method above, except that the record word comes from +924.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C4B4(CpuContext c, IMemory m)
    {
        c.A0 = c.S7;
        c.T1 = m.ReadU32(c.SP + 836);
        c.A1 = 2149318656u;
        c.A2 = m.ReadU32(c.T1 + 924);
        c.A1 = c.A1 + 12570u;
        c.RA = 2147599564;
        Dispatcher.Call(c, m, 0x8008CF34);
        c.A0 = c.S5;
        c.A2 = (uint)(short)m.ReadU16(c.S2);
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
        c.A1 = c.S7;
        m.WriteU32(c.SP + 16, c.S6);
        m.WriteU32(c.SP + 20, c.S4);
        c.RA = 2147601668;
        Dispatcher.Call(c, m, 0x8001FC64);
        c.T1 = m.ReadU32(c.SP + 832);
        c.T1 = c.T1 + 1;
        m.WriteU32(c.SP + 832, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x8001B9FC);
    }
    /// <summary>
    /// Identical again, but reads the record word at +928.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C4E4(CpuContext c, IMemory m)
    {
        c.A0 = c.S7;
        c.T1 = m.ReadU32(c.SP + 836);
        c.A1 = 2149318656u;
        c.A2 = m.ReadU32(c.T1 + 928);
        c.A1 = c.A1 + 12570u;
        c.RA = 2147599612;
        Dispatcher.Call(c, m, 0x8008CF34);
        c.A0 = c.S5;
        c.A2 = (uint)(short)m.ReadU16(c.S2);
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
        c.A1 = c.S7;
        m.WriteU32(c.SP + 16, c.S6);
        m.WriteU32(c.SP + 20, c.S4);
        c.RA = 2147601668;
        Dispatcher.Call(c, m, 0x8001FC64);
        c.T1 = m.ReadU32(c.SP + 832);
        c.T1 = c.T1 + 1;
        m.WriteU32(c.SP + 832, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x8001B9FC);
    }
    /// <summary>
    /// Scales the record word at +932 by 22046 using shifts and adds, then divides by 10000 before
    /// passing the result as A2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C514(CpuContext c, IMemory m)
    {
        c.T1 = m.ReadU32(c.SP + 836);
        c.V1 = 1759182848u;
        c.V0 = m.ReadU32(c.T1 + 932);
        c.V1 = c.V1 | 35757u;
        // The shift chain produces 3v, 12v, 11v, 44v, 43v, 688v, 689v, 11024v, 11023v and finally
        // 22046v. The product wraps in 32 bits once v exceeds about 97,400 in magnitude.
        c.A2 = c.V0 << 1;
        c.A2 = c.A2 + c.V0;
        c.A2 = c.A2 << 2;
        c.A2 = c.A2 - c.V0;
        c.A2 = c.A2 << 2;
        c.A2 = c.A2 - c.V0;
        c.A2 = c.A2 << 4;
        c.A2 = c.A2 + c.V0;
        c.A2 = c.A2 << 4;
        c.A2 = c.A2 - c.V0;
        c.A2 = c.A2 << 1;
        // Multiplying by 0x68DB8BAD, keeping the high word and shifting right 12 is signed
        // division by 10000. Subtracting A2 >> 31, which is -1 for negatives, rounds toward zero.
        // For v = 1000, the result is 22046000 / 10000 = 2204.
        long a = (long)(int)c.A2 * (long)(int)c.V1;
        c.LO = (uint)a;
        c.HI = (uint)(a >> 32);
        c.A0 = c.S7;
        c.A1 = 2149515264u;
        c.A1 = c.A1 - 2367u;
        c.A2 = (uint)((int)c.A2 >> 31);
        c.T1 = c.HI;
        c.V0 = (uint)((int)c.T1 >> 12);
        c.A2 = c.V0 - c.A2;
        c.RA = 2147599732;
        Dispatcher.Call(c, m, 0x8008CF34);
        c.A0 = c.S5;
        c.A2 = (uint)(short)m.ReadU16(c.S2);
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
        c.A1 = c.S7;
        m.WriteU32(c.SP + 16, c.S6);
        m.WriteU32(c.SP + 20, c.S4);
        c.RA = 2147601668;
        Dispatcher.Call(c, m, 0x8001FC64);
        c.T1 = m.ReadU32(c.SP + 832);
        c.T1 = c.T1 + 1;
        m.WriteU32(c.SP + 832, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x8001B9FC);
    }
    /// <summary>
    /// Picks one of three fixed addresses for 0x8008CF34 based on the record word at +936. Every
    /// branch fills the buffer at SP+552, which is then passed to 0x8001FC64.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C58C(CpuContext c, IMemory m)
    {
        c.T1 = m.ReadU32(c.SP + 836);
        c.V1 = m.ReadU32(c.T1 + 936);
        // This is a signed test, so zero and negatives both take the last branch, which passes the
        // word unchanged in A2.
        if ((int)c.V1 > 0)
        {
            c.A2 = c.V1;
            // Bits 13 to 15 are split off as a value from 0 to 7 in A3; for 0x4005, A3 is 2. When
            // those bits are zero, the whole word goes out in A2.
            c.V0 = c.V1 & 57344u;
            c.A3 = (uint)((int)c.V0 >> 13);
            if (c.A3 == 0)
            {
                c.A0 = c.SP + 552;
                c.A1 = 2149318656u;
                c.A1 = c.A1 + 12575u;
                c.RA = 2147599864;
                Dispatcher.Call(c, m, 0x8008CF34);
            }
            else
            {
                c.A0 = c.SP + 552;
                // The mask 0xFFFF1FFF clears exactly those three bits, so 0x4005 passes 5 in A2
                // alongside A3 = 2.
                c.A2 = 4294901760u;
                c.A2 = c.A2 | 8191u;
                c.A1 = 2149318656u;
                c.A1 = c.A1 + 12608u;
                c.A2 = c.V1 & c.A2;
                c.RA = 2147599844;
                Dispatcher.Call(c, m, 0x8008CF34);
            }
        }
        else
        {
            c.A2 = c.V1;
            c.A0 = c.SP + 552;
            c.A1 = 2147614720u;
            c.A1 = c.A1 + 15624u;
            c.RA = 2147599796;
            Dispatcher.Call(c, m, 0x8008CF34);
        }
        c.A0 = c.S5;
        c.A2 = (uint)(short)m.ReadU16(c.S2);
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
        c.A1 = c.SP + 552;
        m.WriteU32(c.SP + 16, c.S6);
        m.WriteU32(c.SP + 20, c.S4);
        c.RA = 2147601668;
        Dispatcher.Call(c, m, 0x8001FC64);
        c.T1 = m.ReadU32(c.SP + 832);
        c.T1 = c.T1 + 1;
        m.WriteU32(c.SP + 832, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x8001B9FC);
    }
    /// <summary>
    /// Uses the record word at +940, scaled by 4, as an index into a table of 32-bit entries at a
    /// fixed address, and passes the loaded entry straight to 0x8001FC64 as A1. The index is used
    /// as is, so it must lie within the table.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C610(CpuContext c, IMemory m)
    {
        c.V0 = 2147811328u;
        c.T1 = m.ReadU32(c.SP + 836);
        c.A2 = (uint)(short)m.ReadU16(c.S2);
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
        c.V1 = m.ReadU32(c.T1 + 940);
        c.V0 = c.V0 + 4704;
        m.WriteU32(c.SP + 16, c.S6);
        m.WriteU32(c.SP + 20, c.S4);
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.A1 = m.ReadU32(c.V1);
        c.A0 = c.S5;
        c.RA = 2147599940;
        Dispatcher.Call(c, m, 0x8001FC64);
        c.T1 = m.ReadU32(c.SP + 832);
        c.T1 = c.T1 + 1;
        m.WriteU32(c.SP + 832, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x8001B9FC);
    }
    /// <summary>
    /// Calls 0x8001B2B8 and then 0x8001B338. Each takes the record pointer at SP+836 and returns a
    /// value in V0, and each result is passed as A1 to 0x8001FBEC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C64C(CpuContext c, IMemory m)
    {
        c.A0 = m.ReadU32(c.SP + 836);
        c.RA = 2147599960;
        Dispatcher.Call(c, m, 0x8001B2B8);
        c.A0 = c.S5;
        c.A2 = (uint)(short)m.ReadU16(c.S2);
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
        c.A1 = c.V0;
        m.WriteU32(c.SP + 16, c.S6);
        m.WriteU32(c.SP + 20, c.S4);
        c.RA = 2147599988;
        Dispatcher.Call(c, m, 0x8001FBEC);
        c.A0 = m.ReadU32(c.SP + 836);
        // The first 0x8001FBEC result is kept in callee-saved S0 so it survives the next call and
        // offsets the second one. The second A2 is S2+0 plus that result plus 12, so a result of
        // 40 with S2+0 at 100 gives 152.
        c.S0 = c.V0;
        c.RA = 2147600000;
        Dispatcher.Call(c, m, 0x8001B338);
        c.A0 = c.S5;
        c.A2 = (uint)(short)m.ReadU16(c.S2);
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
        c.A1 = c.V0;
        m.WriteU32(c.SP + 16, c.S6);
        m.WriteU32(c.SP + 20, c.S4);
        c.A2 = c.A2 + c.S0;
        c.A2 = c.A2 + 12;
        c.RA = 2147600036;
        Dispatcher.Call(c, m, 0x8001FBEC);
        c.T1 = m.ReadU32(c.SP + 832);
        c.T1 = c.T1 + 1;
        m.WriteU32(c.SP + 832, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x8001B9FC);
    }
    /// <summary>
    /// Reads the record words at +960 and +964 and picks one of three fixed addresses. When +960 is
    /// positive, it is passed as +960 times 1000 divided by 1014; A3 carries +964 on every path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C6AC(CpuContext c, IMemory m)
    {
        c.T1 = m.ReadU32(c.SP + 836);
        c.V1 = m.ReadU32(c.T1 + 960);
        c.V0 = m.ReadU32(c.T1 + 964);
        c.A0 = c.V1;
        if ((int)c.V1 > 0)
        {
            c.A3 = c.V0;
            // The sign of +964 only chooses between two addresses; the value in A3 is the same in
            // both.
            if ((int)c.V0 > 0)
            {
                c.V0 = 542113792u;
                c.V0 = c.V0 | 51705u;
                // The shift chain builds 1000v through 31v, 124v and 125v. It wraps once v passes
                // about 2,147,483 in magnitude.
                c.A2 = c.A0 << 5;
                c.A2 = c.A2 - c.A0;
                c.A2 = c.A2 << 2;
                c.A2 = c.A2 + c.A0;
                c.A2 = c.A2 << 3;
                // Taking the high word of the product with 0x2050C9F9, shifting right 7 and
                // correcting by the sign bit is signed division by 1014, rounded toward zero. v =
                // 1014 gives 1014000 / 1014 = 1000, and v = 5 gives 5000 / 1014 = 4.
                long b = (long)(int)c.A2 * (long)(int)c.V0;
                c.LO = (uint)b;
                c.HI = (uint)(b >> 32);
                c.A0 = c.SP + 552;
                c.A1 = 2149318656u;
                c.A1 = c.A1 + 12525u;
                c.A2 = (uint)((int)c.A2 >> 31);
                c.T1 = c.HI;
                c.V0 = (uint)((int)c.T1 >> 7);
                c.A2 = c.V0 - c.A2;
                c.RA = 2147600232;
                Dispatcher.Call(c, m, 0x8008CF34);
            }
            else
            {
                c.V0 = 542113792u;
                c.V0 = c.V0 | 51705u;
                // Same scaling as the branch above, applied to V1, which holds the same value as
                // A0 here.
                c.A2 = c.V1 << 5;
                c.A2 = c.A2 - c.V1;
                c.A2 = c.A2 << 2;
                c.A2 = c.A2 + c.V1;
                c.A2 = c.A2 << 3;
                long a = (long)(int)c.A2 * (long)(int)c.V0;
                c.LO = (uint)a;
                c.HI = (uint)(a >> 32);
                c.A0 = c.SP + 552;
                c.A1 = 2149318656u;
                c.A1 = c.A1 + 12603u;
                c.A2 = (uint)((int)c.A2 >> 31);
                c.T1 = c.HI;
                c.V0 = (uint)((int)c.T1 >> 7);
                c.A2 = c.V0 - c.A2;
                c.RA = 2147600164;
                Dispatcher.Call(c, m, 0x8008CF34);
            }
        }
        else
        {
            c.A3 = c.V0;
            c.A0 = c.SP + 552;
            c.A1 = 2147614720u;
            c.A1 = c.A1 + 15624u;
            c.RA = 2147600088;
            Dispatcher.Call(c, m, 0x8008CF34);
        }
        c.A0 = c.S5;
        c.A2 = (uint)(short)m.ReadU16(c.S2);
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
        c.A1 = c.SP + 552;
        m.WriteU32(c.SP + 16, c.S6);
        m.WriteU32(c.SP + 20, c.S4);
        c.RA = 2147601668;
        Dispatcher.Call(c, m, 0x8001FC64);
        c.T1 = m.ReadU32(c.SP + 832);
        c.T1 = c.T1 + 1;
        m.WriteU32(c.SP + 832, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x8001B9FC);
    }
    /// <summary>
    /// Takes its record from the pointer at SP+880 plus 40 and reads the word at +968. A positive
    /// value is scaled by 72329 / 10000 and split by 10 for 0x8008CF34, then a second value from
    /// 0x8001B378 goes to 0x8001FBEC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C780(CpuContext c, IMemory m)
    {
        c.T1 = m.ReadU32(c.SP + 880);
        c.S0 = c.T1 + 40;
        c.T0 = m.ReadU32(c.S0 + 968);
        if ((int)c.T0 > 0)
        {
            c.A0 = 1759182848u;
            c.A0 = c.A0 | 35757u;
            // The shift chain produces 7t, 112t and 113t, adds 452t to reach 565t, then continues
            // to 9040t, 9041t, 72328t and 72329t. It wraps once t passes about 29,690 in
            // magnitude.
            c.V0 = c.T0 << 3;
            c.V0 = c.V0 - c.T0;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.T0;
            c.V1 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.T0;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.T0;
            // Divides by 10000 in the same way as the +932 case: t = 100 gives 7232900 / 10000 =
            // 723.
            long a = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)a;
            c.HI = (uint)(a >> 32);
            c.A0 = 1717960704u;
            c.A0 = c.A0 | 26215u;
            c.V0 = (uint)((int)c.V0 >> 31);
            c.T1 = c.HI;
            c.V1 = (uint)((int)c.T1 >> 12);
            c.T0 = c.V1 - c.V0;
            // Multiplying by 0x66666667 and shifting by 2 divides by 10, rounding toward zero. A3
            // = T0 - 10*A2 is the remainder, so 723 becomes A2 = 72 and A3 = 3, and -723 becomes
            // -72 and -3.
            long b = (long)(int)c.T0 * (long)(int)c.A0;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.A1 = 2149318656u;
            c.A1 = c.A1 + 12538;
            c.A0 = c.S7;
            c.V0 = (uint)((int)c.T0 >> 31);
            c.T1 = c.HI;
            c.A2 = (uint)((int)c.T1 >> 2);
            c.A2 = c.A2 - c.V0;
            c.A3 = c.A2 << 2;
            c.A3 = c.A3 + c.A2;
            c.A3 = c.A3 << 1;
            c.A3 = c.T0 - c.A3;
            c.RA = 2147600448;
            Dispatcher.Call(c, m, 0x8008CF34);
            c.A0 = c.S5;
            c.A2 = (uint)(short)m.ReadU16(c.S2);
            c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
            c.A1 = c.S7;
            m.WriteU32(c.SP + 16, c.S6);
            m.WriteU32(c.SP + 20, c.S4);
            c.RA = 2147600476;
            Dispatcher.Call(c, m, 0x8001FC64);
            // A0 takes the record base before S0 is replaced by the 0x8001FC64 result. That result
            // then offsets the second call's A2 from S2+0.
            c.A0 = c.S0;
            c.S0 = c.V0;
            c.RA = 2147600488;
            Dispatcher.Call(c, m, 0x8001B378);
            c.A0 = c.S5;
            c.A2 = (uint)(short)m.ReadU16(c.S2);
            c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
            c.A1 = c.V0;
            m.WriteU32(c.SP + 16, c.S6);
            m.WriteU32(c.SP + 20, c.S4);
            c.A2 = c.A2 + c.S0;
            c.RA = 2147600520;
            Dispatcher.Call(c, m, 0x8001FBEC);
        }
        else
        {
            // A zero or negative count skips the arithmetic and uses the same fixed address as the
            // other methods' non-positive cases.
            c.A0 = 1759182848u;
            c.A0 = c.S7;
            c.A1 = 2147614720u;
            c.A1 = c.A1 + 15624u;
            c.RA = 2147600300;
            Dispatcher.Call(c, m, 0x8008CF34);
            c.A0 = c.S5;
            c.A2 = (uint)(short)m.ReadU16(c.S2);
            c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
            c.A1 = c.S7;
            m.WriteU32(c.SP + 16, c.S6);
            m.WriteU32(c.SP + 20, c.S4);
            c.RA = 2147601668;
            Dispatcher.Call(c, m, 0x8001FC64);
        }
        c.T1 = m.ReadU32(c.SP + 832);
        c.T1 = c.T1 + 1;
        m.WriteU32(c.SP + 832, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x8001B9FC);
    }
    /// <summary>
    /// The field at +916 is a sign-extended halfword, so 0x8000 to 0xFFFF read as negative and take
    /// the else branch. Both branches pass it in A2 and differ only in the fixed address, which is
    /// 8 bytes apart.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C890(CpuContext c, IMemory m)
    {
        c.T1 = m.ReadU32(c.SP + 836);
        c.V0 = (uint)(short)m.ReadU16(c.T1 + 916);
        if ((int)c.V0 > 0)
        {
            c.A2 = c.V0;
            c.A0 = c.SP + 552;
            c.A1 = 2147614720u;
            c.A1 = c.A1 + 15632;
            c.RA = 2147600592;
            Dispatcher.Call(c, m, 0x8008CF34);
        }
        else
        {
            c.A2 = c.V0;
            c.A0 = c.SP + 552;
            c.A1 = 2147614720u;
            c.A1 = c.A1 + 15624;
            c.RA = 2147600568;
            Dispatcher.Call(c, m, 0x8008CF34);
        }
        c.A0 = c.S5;
        c.A2 = (uint)(short)m.ReadU16(c.S2);
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
        c.A1 = c.SP + 552;
        m.WriteU32(c.SP + 16, c.S6);
        m.WriteU32(c.SP + 20, c.S4);
        c.RA = 2147601668;
        Dispatcher.Call(c, m, 0x8001FC64);
        c.T1 = m.ReadU32(c.SP + 832);
        c.T1 = c.T1 + 1;
        m.WriteU32(c.SP + 832, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x8001B9FC);
    }
}
