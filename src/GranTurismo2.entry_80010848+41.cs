/*
 * Each method runs a stretch of guest code against a CpuContext register file and an IMemory
 * address space. The entry_ methods named by an address pick up a routine partway through and
 * repeat its remaining steps, so a jump into the middle does the same work. gt2_main_task0b runs
 * eight routines in a fixed order through Dispatcher.Call. gt2_sysinit_sysclock_setup writes two
 * halfwords in one block of addresses, then folds four halfwords read from neighbouring addresses
 * into one word stored at 0x801C93D4. gt2_sysinit_vsync_setup hands the start of gt2_vsync_handler
 * to the routine at 0x8008BD08 and polls interrupts until that handler's counter at 0x80011DF4
 * reaches 4. Routines with a 24-byte frame keep the caller's RA at SP+0x10, and every tail that
 * reloads RA or adds 24 to SP assumes that frame is already in place.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
#pragma warning disable CS0219
namespace Recompiled;
public static partial class GranTurismo2
{
    /// <summary>
    /// Fills a record addressed by V0: zero bytes at +1, +2 and +0x10, a zero word at +8, a zero
    /// halfword at +0xE, and the low 16 bits of V1 at +0xC. Bytes +0 and +3 are not touched, and V1
    /// keeps all 32 bits set after return.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010848(CpuContext c,IMemory m){
        c.V1=0xFFFFFFFFu;
        m.WriteU8(c.V0+0x0001u,0);/*SB ZERO,0x0001(V0)*/
        m.WriteU8(c.V0+0x0002u,0);/*SB ZERO,0x0002(V0)*/
        m.WriteU32(c.V0+0x0008u,0);/*SW ZERO,0x0008(V0)*/
        // The cast to ushort keeps only the low 16 bits, so the all-ones V1 is stored as 0xFFFF.
        m.WriteU16(c.V0+0x000cu,(ushort)c.V1);/*SH V1,0x000c(V0)*/
        m.WriteU16(c.V0+0x000eu,0);/*SH ZERO,0x000e(V0)*/
        m.WriteU8(c.V0+0x0010u,0);/*SB ZERO,0x0010(V0)*/
    }
    
    /// <summary>
    /// Same record fill without setting V1 first, so +0xC receives the low half of whatever V1 the
    /// caller left; for example, V1 = 0x00012345 stores 0x2345.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001084C(CpuContext c,IMemory m){
        m.WriteU8(c.V0+0x0001u,0);/*SB ZERO,0x0001(V0)*/
        m.WriteU8(c.V0+0x0002u,0);/*SB ZERO,0x0002(V0)*/
        m.WriteU32(c.V0+0x0008u,0);/*SW ZERO,0x0008(V0)*/
        m.WriteU16(c.V0+0x000cu,(ushort)c.V1);/*SH V1,0x000c(V0)*/
        m.WriteU16(c.V0+0x000eu,0);/*SH ZERO,0x000e(V0)*/
        m.WriteU8(c.V0+0x0010u,0);/*SB ZERO,0x0010(V0)*/
    }
    
    /// <summary>
    /// Starts the fill at the word at +8, so bytes +1 and +2 keep their prior values.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010854(CpuContext c,IMemory m){
        m.WriteU32(c.V0+0x0008u,0);/*SW ZERO,0x0008(V0)*/
        m.WriteU16(c.V0+0x000cu,(ushort)c.V1);/*SH V1,0x000c(V0)*/
        m.WriteU16(c.V0+0x000eu,0);/*SH ZERO,0x000e(V0)*/
        m.WriteU8(c.V0+0x0010u,0);/*SB ZERO,0x0010(V0)*/
    }
    
    /// <summary>
    /// Starts at +0xC with the caller's V1 low half, and the word at +8 is left as it was.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010858(CpuContext c,IMemory m){
        m.WriteU16(c.V0+0x000cu,(ushort)c.V1);/*SH V1,0x000c(V0)*/
        m.WriteU16(c.V0+0x000eu,0);/*SH ZERO,0x000e(V0)*/
        m.WriteU8(c.V0+0x0010u,0);/*SB ZERO,0x0010(V0)*/
    }
    
    /// <summary>
    /// Clears only the halfword at +0xE and the byte at +0x10.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001085C(CpuContext c,IMemory m){
        m.WriteU16(c.V0+0x000eu,0);/*SH ZERO,0x000e(V0)*/
        m.WriteU8(c.V0+0x0010u,0);/*SB ZERO,0x0010(V0)*/
    }
    
    /// <summary>
    /// Clears byte +0x10 and then goes straight into gt2_main_task0b, which builds its own frame,
    /// so the caller needs no frame here.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010864(CpuContext c,IMemory m){
        m.WriteU8(c.V0+0x0010u,0);/*SB ZERO,0x0010(V0)*/
        gt2_main_task0b(c,m);
        return;
    }
    
    /// <summary>
    /// Builds a 24-byte frame, saves RA at SP+0x10 and calls eight routines by address in a fixed
    /// order. Before each Dispatcher.Call, RA is set to the address just after that call site, so a
    /// callee that reads or saves RA sees the guest's value. All eight share one CpuContext, so any
    /// register a callee leaves set is what the next callee sees.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_task0b(CpuContext c,IMemory m){
        // SP drops by 24 before the store so that the RA slot at SP+0x10 lies inside this frame;
        // the last two lines undo both steps.
        c.SP-=24u;
        m.WriteU32(c.SP+0x0010u,c.RA);/*SW RA,0x0010(SP)*/
        c.RA=0x80010878u;
        Dispatcher.Call(c,m,0x80011AF4u);
        c.RA=0x80010880u;
        Dispatcher.Call(c,m,0x80011C70u);
        c.RA=0x80010888u;
        Dispatcher.Call(c,m,0x80011CE4u);
        c.RA=0x80010890u;
        Dispatcher.Call(c,m,0x800104A0u);
        c.RA=0x80010898u;
        Dispatcher.Call(c,m,0x800107E8u);
        c.RA=0x800108A0u;
        Dispatcher.Call(c,m,0x8001082Cu);
        c.RA=0x800108A8u;
        Dispatcher.Call(c,m,0x8001083Cu);
        c.RA=0x800108B0u;
        Dispatcher.Call(c,m,0x8001047Cu);
        // Reloading RA from the frame is needed because every call above overwrote it.
        c.RA=m.ReadU32(c.SP+0x0010u);
        c.SP+=24u;
        return;
    }
    
    /// <summary>
    /// Same sequence entered after the frame is made. The caller must already have lowered SP by
    /// 24, since this tail saves RA at SP+0x10 and still adds 24 back at the end.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001086C(CpuContext c,IMemory m){
        m.WriteU32(c.SP+0x0010u,c.RA);/*SW RA,0x0010(SP)*/
        c.RA=0x80010878u;
        Dispatcher.Call(c,m,0x80011AF4u);
        c.RA=0x80010880u;
        Dispatcher.Call(c,m,0x80011C70u);
        c.RA=0x80010888u;
        Dispatcher.Call(c,m,0x80011CE4u);
        c.RA=0x80010890u;
        Dispatcher.Call(c,m,0x800104A0u);
        c.RA=0x80010898u;
        Dispatcher.Call(c,m,0x800107E8u);
        c.RA=0x800108A0u;
        Dispatcher.Call(c,m,0x8001082Cu);
        c.RA=0x800108A8u;
        Dispatcher.Call(c,m,0x8001083Cu);
        c.RA=0x800108B0u;
        Dispatcher.Call(c,m,0x8001047Cu);
        c.RA=m.ReadU32(c.SP+0x0010u);
        c.SP+=24u;
        return;
    }
    
    /// <summary>
    /// Entered after RA is saved, so the slot at SP+0x10 must already hold the return address,
    /// which is reloaded after the eighth call.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010870(CpuContext c,IMemory m){
        c.RA=0x80010878u;
        Dispatcher.Call(c,m,0x80011AF4u);
        c.RA=0x80010880u;
        Dispatcher.Call(c,m,0x80011C70u);
        c.RA=0x80010888u;
        Dispatcher.Call(c,m,0x80011CE4u);
        c.RA=0x80010890u;
        Dispatcher.Call(c,m,0x800104A0u);
        c.RA=0x80010898u;
        Dispatcher.Call(c,m,0x800107E8u);
        c.RA=0x800108A0u;
        Dispatcher.Call(c,m,0x8001082Cu);
        c.RA=0x800108A8u;
        Dispatcher.Call(c,m,0x8001083Cu);
        c.RA=0x800108B0u;
        Dispatcher.Call(c,m,0x8001047Cu);
        c.RA=m.ReadU32(c.SP+0x0010u);
        c.SP+=24u;
        return;
    }
    
    /// <summary>
    /// Runs only the last three calls of the sequence, so the frame and the saved RA must already
    /// exist.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010894(CpuContext c,IMemory m){
        c.RA=0x800108A0u;
        Dispatcher.Call(c,m,0x8001082Cu);
        c.RA=0x800108A8u;
        Dispatcher.Call(c,m,0x8001083Cu);
        c.RA=0x800108B0u;
        Dispatcher.Call(c,m,0x8001047Cu);
        c.RA=m.ReadU32(c.SP+0x0010u);
        c.SP+=24u;
        return;
    }
    
    /// <summary>
    /// Same three calls as entry_80010894, reached from the next address.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010898(CpuContext c,IMemory m){
        c.RA=0x800108A0u;
        Dispatcher.Call(c,m,0x8001082Cu);
        c.RA=0x800108A8u;
        Dispatcher.Call(c,m,0x8001083Cu);
        c.RA=0x800108B0u;
        Dispatcher.Call(c,m,0x8001047Cu);
        c.RA=m.ReadU32(c.SP+0x0010u);
        c.SP+=24u;
        return;
    }
    
    /// <summary>
    /// Makes only the final call before reloading RA and releasing the frame.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800108A8(CpuContext c,IMemory m){
        c.RA=0x800108B0u;
        Dispatcher.Call(c,m,0x8001047Cu);
        c.RA=m.ReadU32(c.SP+0x0010u);
        c.SP+=24u;
        return;
    }
    
    /// <summary>
    /// Only the epilogue: reloads RA from SP+0x10 and releases the 24-byte frame.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800108B0(CpuContext c,IMemory m){
        c.RA=m.ReadU32(c.SP+0x0010u);
        c.SP+=24u;
        return;
    }
    
    /// <summary>
    /// Releases the frame without reloading RA, so RA must already hold the return address.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800108B4(CpuContext c,IMemory m){
        c.SP+=24u;
        return;
    }
    
    /// <summary>
    /// Releases the 24-byte frame and then runs gt2_sysinit_sysclock_setup on the caller's stack.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800108BC(CpuContext c,IMemory m){
        c.SP+=24u;
        gt2_sysinit_sysclock_setup(c,m);
        return;
    }
    
    /// <summary>
    /// Points A0, V1, A1 and A2 at 0x1F801120, 0x1F801100, 0x1F801110 and 0x1F801130. It stores
    /// three halfwords through A0, reads one halfword from each of the four addresses, and shifts
    /// them left by 0, 4, 8 and 12 in the order V1, A1, A0, A2. It XORs the shifted values into one
    /// word and stores it at 0x801C93D4, with no frame and no calls.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_sysinit_sysclock_setup(CpuContext c,IMemory m){
        c.A0=0x1F800000u;
        c.A0|=0x1120u;
        c.V1=0x1F800000u;
        c.V1|=0x1100u;
        c.A1=0x1F800000u;
        c.A1|=0x1110u;
        c.A2=0x1F800000u;
        c.A2|=0x1130u;
        c.V0=0xFFFFu;
        // The halfword at A0+4 is written twice, zero first and 0x0248 second, with the 0xFFFF
        // store to A0+8 in between; all three stores run before any read.
        m.WriteU16(c.A0+0x0004u,0);/*SH ZERO,0x0004(A0)*/
        m.WriteU16(c.A0+0x0008u,(ushort)c.V0);/*SH V0,0x0008(A0)*/
        c.V0=0x0248u;
        m.WriteU16(c.A0+0x0004u,(ushort)c.V0);/*SH V0,0x0004(A0)*/
        // The reads come after the three stores, so the halfword later read from A0 reflects
        // memory after them.
        c.V1=(uint)m.ReadU16(c.V1);
        c.V0=(uint)m.ReadU16(c.A1);
        // A1 is reused as the destination base once its halfword has been read; 0x801D0000 -
        // 0x6C2C is 0x801C93D4.
        c.A1=0x801D0000u;
        c.A0=(uint)m.ReadU16(c.A0);
        // Shifts of 4, 8 and 12 on 16-bit values overlap, so XOR decides the shared bits:
        // halfwords of 0xFFFF at V1 and A1 give 0xFFFF ^ 0xFFFF0 = 0xF000F before the other two
        // are mixed in.
        c.V0=c.V0<<4;
        c.V1^=c.V0;
        c.A0=c.A0<<8;
        c.V0=(uint)m.ReadU16(c.A2);
        c.V1^=c.A0;
        c.V0=c.V0<<12;
        c.V1^=c.V0;
        // With halfwords 1, 2, 3 and 4 from the V1, A1, A0 and A2 addresses, the word stored is 1
        // ^ 0x20 ^ 0x300 ^ 0x4000 = 0x4321.
        m.WriteU32(c.A1-0x6C2Cu,c.V1);
        return;
    }
    
    /// <summary>
    /// Entered after the first instruction, so A0 must already hold 0x1F800000, since only 0x1120
    /// is ORed in here.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800108C4(CpuContext c,IMemory m){
        c.A0|=0x1120u;
        c.V1=0x1F800000u;
        c.V1|=0x1100u;
        c.A1=0x1F800000u;
        c.A1|=0x1110u;
        c.A2=0x1F800000u;
        c.A2|=0x1130u;
        c.V0=0xFFFFu;
        m.WriteU16(c.A0+0x0004u,0);/*SH ZERO,0x0004(A0)*/
        m.WriteU16(c.A0+0x0008u,(ushort)c.V0);/*SH V0,0x0008(A0)*/
        c.V0=0x0248u;
        m.WriteU16(c.A0+0x0004u,(ushort)c.V0);/*SH V0,0x0004(A0)*/
        c.V1=(uint)m.ReadU16(c.V1);
        c.V0=(uint)m.ReadU16(c.A1);
        c.A1=0x801D0000u;
        c.A0=(uint)m.ReadU16(c.A0);
        c.V0=c.V0<<4;
        c.V1^=c.V0;
        c.A0=c.A0<<8;
        c.V0=(uint)m.ReadU16(c.A2);
        c.V1^=c.A0;
        c.V0=c.V0<<12;
        c.V1^=c.V0;
        m.WriteU32(c.A1-0x6C2Cu,c.V1);
        return;
    }
    
    /// <summary>
    /// Needs A0 at its full address and V1 already holding 0x1F800000, to which 0x1100 is ORed.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800108CC(CpuContext c,IMemory m){
        c.V1|=0x1100u;
        c.A1=0x1F800000u;
        c.A1|=0x1110u;
        c.A2=0x1F800000u;
        c.A2|=0x1130u;
        c.V0=0xFFFFu;
        m.WriteU16(c.A0+0x0004u,0);/*SH ZERO,0x0004(A0)*/
        m.WriteU16(c.A0+0x0008u,(ushort)c.V0);/*SH V0,0x0008(A0)*/
        c.V0=0x0248u;
        m.WriteU16(c.A0+0x0004u,(ushort)c.V0);/*SH V0,0x0004(A0)*/
        c.V1=(uint)m.ReadU16(c.V1);
        c.V0=(uint)m.ReadU16(c.A1);
        c.A1=0x801D0000u;
        c.A0=(uint)m.ReadU16(c.A0);
        c.V0=c.V0<<4;
        c.V1^=c.V0;
        c.A0=c.A0<<8;
        c.V0=(uint)m.ReadU16(c.A2);
        c.V1^=c.A0;
        c.V0=c.V0<<12;
        c.V1^=c.V0;
        m.WriteU32(c.A1-0x6C2Cu,c.V1);
        return;
    }
    
    /// <summary>
    /// Needs A0 and V1 already pointing at their halfwords; only A1 and A2 are built here.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800108D0(CpuContext c,IMemory m){
        c.A1=0x1F800000u;
        c.A1|=0x1110u;
        c.A2=0x1F800000u;
        c.A2|=0x1130u;
        c.V0=0xFFFFu;
        m.WriteU16(c.A0+0x0004u,0);/*SH ZERO,0x0004(A0)*/
        m.WriteU16(c.A0+0x0008u,(ushort)c.V0);/*SH V0,0x0008(A0)*/
        c.V0=0x0248u;
        m.WriteU16(c.A0+0x0004u,(ushort)c.V0);/*SH V0,0x0004(A0)*/
        c.V1=(uint)m.ReadU16(c.V1);
        c.V0=(uint)m.ReadU16(c.A1);
        c.A1=0x801D0000u;
        c.A0=(uint)m.ReadU16(c.A0);
        c.V0=c.V0<<4;
        c.V1^=c.V0;
        c.A0=c.A0<<8;
        c.V0=(uint)m.ReadU16(c.A2);
        c.V1^=c.A0;
        c.V0=c.V0<<12;
        c.V1^=c.V0;
        m.WriteU32(c.A1-0x6C2Cu,c.V1);
        return;
    }
    
    /// <summary>
    /// All four address registers must be set by the caller; this tail loads 0xFFFF and does the
    /// stores and reads.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800108E0(CpuContext c,IMemory m){
        c.V0=0xFFFFu;
        m.WriteU16(c.A0+0x0004u,0);/*SH ZERO,0x0004(A0)*/
        m.WriteU16(c.A0+0x0008u,(ushort)c.V0);/*SH V0,0x0008(A0)*/
        c.V0=0x0248u;
        m.WriteU16(c.A0+0x0004u,(ushort)c.V0);/*SH V0,0x0004(A0)*/
        c.V1=(uint)m.ReadU16(c.V1);
        c.V0=(uint)m.ReadU16(c.A1);
        c.A1=0x801D0000u;
        c.A0=(uint)m.ReadU16(c.A0);
        c.V0=c.V0<<4;
        c.V1^=c.V0;
        c.A0=c.A0<<8;
        c.V0=(uint)m.ReadU16(c.A2);
        c.V1^=c.A0;
        c.V0=c.V0<<12;
        c.V1^=c.V0;
        m.WriteU32(c.A1-0x6C2Cu,c.V1);
        return;
    }
    
    /// <summary>
    /// Stores the caller's V0 at A0+8 instead of 0xFFFF, so V0 must already hold the value meant
    /// for it.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800108E4(CpuContext c,IMemory m){
        m.WriteU16(c.A0+0x0004u,0);/*SH ZERO,0x0004(A0)*/
        m.WriteU16(c.A0+0x0008u,(ushort)c.V0);/*SH V0,0x0008(A0)*/
        c.V0=0x0248u;
        m.WriteU16(c.A0+0x0004u,(ushort)c.V0);/*SH V0,0x0004(A0)*/
        c.V1=(uint)m.ReadU16(c.V1);
        c.V0=(uint)m.ReadU16(c.A1);
        c.A1=0x801D0000u;
        c.A0=(uint)m.ReadU16(c.A0);
        c.V0=c.V0<<4;
        c.V1^=c.V0;
        c.A0=c.A0<<8;
        c.V0=(uint)m.ReadU16(c.A2);
        c.V1^=c.A0;
        c.V0=c.V0<<12;
        c.V1^=c.V0;
        m.WriteU32(c.A1-0x6C2Cu,c.V1);
        return;
    }
    
    /// <summary>
    /// Skips the zero store to A0+4 and starts by writing V0 to A0+8.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800108E8(CpuContext c,IMemory m){
        m.WriteU16(c.A0+0x0008u,(ushort)c.V0);/*SH V0,0x0008(A0)*/
        c.V0=0x0248u;
        m.WriteU16(c.A0+0x0004u,(ushort)c.V0);/*SH V0,0x0004(A0)*/
        c.V1=(uint)m.ReadU16(c.V1);
        c.V0=(uint)m.ReadU16(c.A1);
        c.A1=0x801D0000u;
        c.A0=(uint)m.ReadU16(c.A0);
        c.V0=c.V0<<4;
        c.V1^=c.V0;
        c.A0=c.A0<<8;
        c.V0=(uint)m.ReadU16(c.A2);
        c.V1^=c.A0;
        c.V0=c.V0<<12;
        c.V1^=c.V0;
        m.WriteU32(c.A1-0x6C2Cu,c.V1);
        return;
    }
    
    /// <summary>
    /// Starts with the 0x0248 store, and A0+8 keeps whatever it held.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800108EC(CpuContext c,IMemory m){
        c.V0=0x0248u;
        m.WriteU16(c.A0+0x0004u,(ushort)c.V0);/*SH V0,0x0004(A0)*/
        c.V1=(uint)m.ReadU16(c.V1);
        c.V0=(uint)m.ReadU16(c.A1);
        c.A1=0x801D0000u;
        c.A0=(uint)m.ReadU16(c.A0);
        c.V0=c.V0<<4;
        c.V1^=c.V0;
        c.A0=c.A0<<8;
        c.V0=(uint)m.ReadU16(c.A2);
        c.V1^=c.A0;
        c.V0=c.V0<<12;
        c.V1^=c.V0;
        m.WriteU32(c.A1-0x6C2Cu,c.V1);
        return;
    }
    
    /// <summary>
    /// Writes the caller's V0, not 0x0248, to A0+4 before the reads.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800108F0(CpuContext c,IMemory m){
        m.WriteU16(c.A0+0x0004u,(ushort)c.V0);/*SH V0,0x0004(A0)*/
        c.V1=(uint)m.ReadU16(c.V1);
        c.V0=(uint)m.ReadU16(c.A1);
        c.A1=0x801D0000u;
        c.A0=(uint)m.ReadU16(c.A0);
        c.V0=c.V0<<4;
        c.V1^=c.V0;
        c.A0=c.A0<<8;
        c.V0=(uint)m.ReadU16(c.A2);
        c.V1^=c.A0;
        c.V0=c.V0<<12;
        c.V1^=c.V0;
        m.WriteU32(c.A1-0x6C2Cu,c.V1);
        return;
    }
    
    /// <summary>
    /// V1 and V0 must already hold the halfwords read from 0x1F801100 and 0x1F801110, and A0 and A2
    /// must still hold their addresses; A1 is rebuilt for the store.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800108FC(CpuContext c,IMemory m){
        c.A1=0x801D0000u;
        c.A0=(uint)m.ReadU16(c.A0);
        c.V0=c.V0<<4;
        c.V1^=c.V0;
        c.A0=c.A0<<8;
        c.V0=(uint)m.ReadU16(c.A2);
        c.V1^=c.A0;
        c.V0=c.V0<<12;
        c.V1^=c.V0;
        m.WriteU32(c.A1-0x6C2Cu,c.V1);
        return;
    }
    
    /// <summary>
    /// A0 must hold the halfword already read from it, and A1 the destination base 0x801D0000.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001090C(CpuContext c,IMemory m){
        c.A0=c.A0<<8;
        c.V0=(uint)m.ReadU16(c.A2);
        c.V1^=c.A0;
        c.V0=c.V0<<12;
        c.V1^=c.V0;
        m.WriteU32(c.A1-0x6C2Cu,c.V1);
        return;
    }
    
    /// <summary>
    /// V1 must hold the value mixed so far and V0 the unshifted fourth halfword.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010918(CpuContext c,IMemory m){
        c.V0=c.V0<<12;
        c.V1^=c.V0;
        m.WriteU32(c.A1-0x6C2Cu,c.V1);
        return;
    }
    
    /// <summary>
    /// V0 must already be shifted by 12; this only finishes the XOR and stores the word.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001091C(CpuContext c,IMemory m){
        c.V1^=c.V0;
        m.WriteU32(c.A1-0x6C2Cu,c.V1);
        return;
    }
    
    /// <summary>
    /// Calls the routine at 0x8007F830 with A0 = 1, then adds one to the word at 0x80011DF4, the
    /// counter gt2_sysinit_vsync_setup waits on. The add is unsigned, so 0xFFFFFFFF wraps to zero.
    /// RA is reloaded before the increment, which never touches RA, so the order of those two lines
    /// changes nothing.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_vsync_handler(CpuContext c,IMemory m){
        c.SP-=24u;
        m.WriteU32(c.SP+0x0010u,c.RA);/*SW RA,0x0010(SP)*/
        c.A0=0x00000001u;
        c.RA=0x80010938u;
        Dispatcher.Call(c,m,0x8007F830u);
        c.V1=0x80010000u;
        c.V0=m.ReadU32(c.V1+0x1DF4u);
        c.RA=m.ReadU32(c.SP+0x0010u);
        c.V0=c.V0+1u;
        m.WriteU32(c.V1+0x1DF4u,c.V0);/*SW V0,0x1DF4(V1)*/
        c.SP+=24u;
        return;
    }
    
    /// <summary>
    /// Runs from the A0 setup onward, so the caller's frame must already hold RA at SP+0x10.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010930(CpuContext c,IMemory m){
        c.A0=0x00000001u;
        c.RA=0x80010938u;
        Dispatcher.Call(c,m,0x8007F830u);
        c.V1=0x80010000u;
        c.V0=m.ReadU32(c.V1+0x1DF4u);
        c.RA=m.ReadU32(c.SP+0x0010u);
        c.V0=c.V0+1u;
        m.WriteU32(c.V1+0x1DF4u,c.V0);/*SW V0,0x1DF4(V1)*/
        c.SP+=24u;
        return;
    }
    
    /// <summary>
    /// Sets A0 to 1 but goes straight to bumping the counter and releasing the frame, with no call
    /// to 0x8007F830.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010934(CpuContext c,IMemory m){
        c.A0=0x00000001u;
        c.V1=0x80010000u;
        c.V0=m.ReadU32(c.V1+0x1DF4u);
        c.RA=m.ReadU32(c.SP+0x0010u);
        c.V0=c.V0+1u;
        m.WriteU32(c.V1+0x1DF4u,c.V0);/*SW V0,0x1DF4(V1)*/
        c.SP+=24u;
        return;
    }
    
    /// <summary>
    /// Resumes where the call to 0x8007F830 returns: increments the counter and unwinds.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010938(CpuContext c,IMemory m){
        c.V1=0x80010000u;
        c.V0=m.ReadU32(c.V1+0x1DF4u);
        c.RA=m.ReadU32(c.SP+0x0010u);
        c.V0=c.V0+1u;
        m.WriteU32(c.V1+0x1DF4u,c.V0);/*SW V0,0x1DF4(V1)*/
        c.SP+=24u;
        return;
    }
    
    /// <summary>
    /// V0 must already hold the counter read from 0x80011DF4 and V1 must hold 0x80010000; it stores
    /// V0 + 1.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010944(CpuContext c,IMemory m){
        c.V0=c.V0+1u;
        m.WriteU32(c.V1+0x1DF4u,c.V0);/*SW V0,0x1DF4(V1)*/
        c.SP+=24u;
        return;
    }
    
    /// <summary>
    /// Stores V0 unchanged as the counter, so the caller supplies the new value.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010948(CpuContext c,IMemory m){
        m.WriteU32(c.V1+0x1DF4u,c.V0);/*SW V0,0x1DF4(V1)*/
        c.SP+=24u;
        return;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001094C(CpuContext c,IMemory m){
        c.SP+=24u;
        return;
    }
    
    /// <summary>
    /// Releases the frame and then runs gt2_sysinit_vsync_setup, which builds a new frame of its
    /// own.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010950(CpuContext c,IMemory m){
        c.SP+=24u;
        gt2_sysinit_vsync_setup(c,m);
        return;
    }
    
    /// <summary>
    /// Passes A0 = 0x80010928 to the routine at 0x8008BD08. Counting back two instructions, the SP
    /// and RA setup, from entry_80010930 places that address at the start of gt2_vsync_handler. It
    /// then loops until the counter at 0x80011DF4 is at least 4 and finally calls 0x8008BD08 again
    /// with A0 = 0.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_sysinit_vsync_setup(CpuContext c,IMemory m){
        c.SP-=24u;
        c.A0=0x80010000u;
        m.WriteU32(c.SP+0x0010u,c.RA);/*SW RA,0x0010(SP)*/
        c.A0+=0x928u;
        c.RA=0x80010968u;
        Dispatcher.Call(c,m,0x8008BD08u);
        c.V1=0x80010000u;
    // Nothing in the loop body changes the counter, so Irq.Poll on each pass is the only step here
    // that lets anything else run. Starting from 0, the loop exits only after four increments
    // bring the counter to 4.
    while(true){
        c.V0=m.ReadU32(c.V1+0x1DF4u);
        // The comparison is signed, so values from 4 to 0x7FFFFFFF end the wait, while 0x80000000
        // or more reads as negative and keeps it looping. The counter is not reset here, so a
        // value already at 4 or more ends the loop on its first check.
        c.V0=((int)c.V0<(int)0x4u)?1u:0u;
        if(c.V0==0) break;
        Irq.Poll(c,m);
    }
        c.A0=0;
        c.RA=0x80010988u;
        Dispatcher.Call(c,m,0x8008BD08u);
        c.RA=m.ReadU32(c.SP+0x0010u);
        c.SP+=24u;
        return;
    }
    
    /// <summary>
    /// Entered after SP has dropped by 24 and with A0 already holding 0x80010000; it saves RA and
    /// adds 0x928 itself.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001095C(CpuContext c,IMemory m){
        m.WriteU32(c.SP+0x0010u,c.RA);/*SW RA,0x0010(SP)*/
        c.A0+=0x928u;
        c.RA=0x80010968u;
        Dispatcher.Call(c,m,0x8008BD08u);
        c.V1=0x80010000u;
    while(true){
        c.V0=m.ReadU32(c.V1+0x1DF4u);
        c.V0=((int)c.V0<(int)0x4u)?1u:0u;
        if(c.V0==0) break;
        Irq.Poll(c,m);
    }
        c.A0=0;
        c.RA=0x80010988u;
        Dispatcher.Call(c,m,0x8008BD08u);
        c.RA=m.ReadU32(c.SP+0x0010u);
        c.SP+=24u;
        return;
    }
    
    /// <summary>
    /// Makes only the second call, with A0 = 0, then the epilogue, so the frame must already hold
    /// RA.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001097C(CpuContext c,IMemory m){
        c.A0=0;
        c.RA=0x80010988u;
        Dispatcher.Call(c,m,0x8008BD08u);
        c.RA=m.ReadU32(c.SP+0x0010u);
        c.SP+=24u;
        return;
    }
    
    /// <summary>
    /// Clears A0 and unwinds without making the second call.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010984(CpuContext c,IMemory m){
        c.A0=0;
        c.RA=m.ReadU32(c.SP+0x0010u);
        c.SP+=24u;
        return;
    }
    
    /// <summary>
    /// Releases the 24-byte frame, so RA must already be restored.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001098C(CpuContext c,IMemory m){
        c.SP+=24u;
        return;
    }
    
    /// <summary>
    /// Same frame release as entry_8001098C, reached from the next address.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80010990(CpuContext c,IMemory m){
        c.SP+=24u;
        return;
    }
}
