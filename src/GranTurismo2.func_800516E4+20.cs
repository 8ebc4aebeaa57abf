/*
 * Most methods here load sign-extended bytes from fixed memory offsets into the A1 register of the
 * shared CpuContext, then hand the same context and memory to Dispatcher.Call. The three-read
 * methods write A1 three times in a row, so each read replaces the one before and only the last
 * byte is in A1 when the dispatcher runs. func_80010000_gt2_04 instead builds a small stack frame,
 * sets two argument registers and a return address, calls a fixed target and then unwinds the
 * frame. Every method is marked NoInlining, so each stays a separate call.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {
    /// <summary>
    /// The (sbyte) cast before (uint) sign-extends the byte. A stored 0xFF becomes 0xFFFFFFFF in
    /// A1, while 0x7F stays 0x0000007F. Without the sbyte cast the byte would be zero-extended,
    /// changing every value of 0x80 or above. The reads at 1172 and 1584 still go through IMemory
    /// even though A1 is overwritten right after each.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_800516E4(CpuContext c, IMemory m) { c.A1 = (uint)(sbyte)m.ReadU8(1172); c.A1 = (uint)(sbyte)m.ReadU8(1584); c.A1 = (uint)(sbyte)m.ReadU8(2140); Dispatcher.Call(c, m, 0u); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_80051704(CpuContext c, IMemory m) { c.A1 = (uint)(sbyte)m.ReadU8(1272); c.A1 = (uint)(sbyte)m.ReadU8(1748); c.A1 = (uint)(sbyte)m.ReadU8(2204); Dispatcher.Call(c, m, 0u); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_80051724(CpuContext c, IMemory m) { c.A1 = (uint)(sbyte)m.ReadU8(1232); c.A1 = (uint)(sbyte)m.ReadU8(1688); c.A1 = (uint)(sbyte)m.ReadU8(2180); Dispatcher.Call(c, m, 0u); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_80051744(CpuContext c, IMemory m) { c.A1 = (uint)(sbyte)m.ReadU8(1208); c.A1 = (uint)(sbyte)m.ReadU8(1644); c.A1 = (uint)(sbyte)m.ReadU8(2164); Dispatcher.Call(c, m, 0u); }
    /// <summary>
    /// In every three-read method the offsets rise from first to third. The first lies between 1116
    /// and 1420, the second between 1464 and 2056, and the third between 2092 and 2300, so the
    /// reads always run in ascending address order.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_80051764(CpuContext c, IMemory m) { c.A1 = (uint)(sbyte)m.ReadU8(1160); c.A1 = (uint)(sbyte)m.ReadU8(1560); c.A1 = (uint)(sbyte)m.ReadU8(2132); Dispatcher.Call(c, m, 0u); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_80051784(CpuContext c, IMemory m) { c.A1 = (uint)(sbyte)m.ReadU8(1180); c.A1 = (uint)(sbyte)m.ReadU8(1596); c.A1 = (uint)(sbyte)m.ReadU8(2148); Dispatcher.Call(c, m, 0u); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_800517A4(CpuContext c, IMemory m) { c.A1 = (uint)(sbyte)m.ReadU8(1260); c.A1 = (uint)(sbyte)m.ReadU8(1724); c.A1 = (uint)(sbyte)m.ReadU8(2196); Dispatcher.Call(c, m, 0u); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_800517C4(CpuContext c, IMemory m) { c.A1 = (uint)(sbyte)m.ReadU8(1296); c.A1 = (uint)(sbyte)m.ReadU8(1792); c.A1 = (uint)(sbyte)m.ReadU8(2220); Dispatcher.Call(c, m, 0u); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_800517E4(CpuContext c, IMemory m) { c.A1 = (uint)(sbyte)m.ReadU8(1248); c.A1 = (uint)(sbyte)m.ReadU8(1712); c.A1 = (uint)(sbyte)m.ReadU8(2188); Dispatcher.Call(c, m, 0u); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_80051804(CpuContext c, IMemory m) { c.A1 = (uint)(sbyte)m.ReadU8(1220); c.A1 = (uint)(sbyte)m.ReadU8(1668); c.A1 = (uint)(sbyte)m.ReadU8(2172); Dispatcher.Call(c, m, 0u); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_80051824(CpuContext c, IMemory m) { c.A1 = (uint)(sbyte)m.ReadU8(1316); c.A1 = (uint)(sbyte)m.ReadU8(1832); c.A1 = (uint)(sbyte)m.ReadU8(2236); Dispatcher.Call(c, m, 0u); }
    /// <summary>
    /// This method reads the lowest offset of each of the three positions in the group, 1116, 1464
    /// and 2092.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_80051844(CpuContext c, IMemory m) { c.A1 = (uint)(sbyte)m.ReadU8(1116); c.A1 = (uint)(sbyte)m.ReadU8(1464); c.A1 = (uint)(sbyte)m.ReadU8(2092); Dispatcher.Call(c, m, 0u); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_80051884(CpuContext c, IMemory m) { c.A1 = (uint)(sbyte)m.ReadU8(1344); c.A1 = (uint)(sbyte)m.ReadU8(1880); c.A1 = (uint)(sbyte)m.ReadU8(2260); Dispatcher.Call(c, m, 0u); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_800518A4(CpuContext c, IMemory m) { c.A1 = (uint)(sbyte)m.ReadU8(1376); c.A1 = (uint)(sbyte)m.ReadU8(1984); c.A1 = (uint)(sbyte)m.ReadU8(2284); Dispatcher.Call(c, m, 0u); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_800518C4(CpuContext c, IMemory m) { c.A1 = (uint)(sbyte)m.ReadU8(1392); c.A1 = (uint)(sbyte)m.ReadU8(2008); c.A1 = (uint)(sbyte)m.ReadU8(2292); Dispatcher.Call(c, m, 0u); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_800518E4(CpuContext c, IMemory m) { c.A1 = (uint)(sbyte)m.ReadU8(1360); c.A1 = (uint)(sbyte)m.ReadU8(1936); c.A1 = (uint)(sbyte)m.ReadU8(2276); Dispatcher.Call(c, m, 0u); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_80051904(CpuContext c, IMemory m) { c.A1 = (uint)(sbyte)m.ReadU8(1408); c.A1 = (uint)(sbyte)m.ReadU8(2032); c.A1 = (uint)(sbyte)m.ReadU8(2300); Dispatcher.Call(c, m, 0u); }
    /// <summary>
    /// The third offset, 2300, is the same one func_80051904 reads last. Both methods therefore
    /// leave the same byte in A1 before dispatching, but their offsets are separate literals, so
    /// changing one leaves the other as it is.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_80051924(CpuContext c, IMemory m) { c.A1 = (uint)(sbyte)m.ReadU8(1420); c.A1 = (uint)(sbyte)m.ReadU8(2056); c.A1 = (uint)(sbyte)m.ReadU8(2300); Dispatcher.Call(c, m, 0u); }
    /// <summary>
    /// This is the single-read form: A1 gets the sign-extended byte at 1860 with no earlier reads
    /// that replace it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_80051A4C(CpuContext c, IMemory m) { c.A1 = (uint)(sbyte)m.ReadU8(1860); Dispatcher.Call(c, m, 0u); }
    /// <summary>
    /// The offset 10068 lies well above the 1116 to 2300 range the other methods read.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_80052784(CpuContext c, IMemory m) { c.A1 = (uint)(sbyte)m.ReadU8(10068); Dispatcher.Call(c, m, 0u); }
    /// <summary>
    /// SP drops by 24 before RA is stored at SP+16, which puts the slot inside the new frame. RA
    /// must be saved before it is set to 0x80010014, or the caller's return address is lost. After
    /// the call, RA is read back from the same SP+16, which holds only if SP has its pre-call value
    /// on return. SP += 24 then restores the caller's stack pointer. A1 = 0xFFFFFFFF is -1 as a
    /// signed 32-bit value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_80010000_gt2_04(CpuContext c, IMemory m) { c.SP -= 24; c.A1 = 0xFFFFFFFF; m.WriteU32(c.SP + 16, c.RA); c.A2 = 6120; c.RA = 0x80010014; Dispatcher.Call(c, m, 0x8008CE30); c.RA = m.ReadU32(c.SP + 16); c.SP += 24; }
    }
}
