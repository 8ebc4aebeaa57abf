/*
 * Runs fixed register-and-memory sequences against a shared CpuContext and IMemory, and each
 * method can be entered at a later point of the same straight-line code. The first group reads an
 * 8-byte record at S0, copies its halfword and two bytes into stack slots, moves S0 to the next
 * record, calls out with a pointer into the stack frame, polls interrupts and passes control to a
 * fixed dispatcher target. A second group restores saved registers from a 200-byte frame and
 * releases it. gt2_ovr0_task0 and its later entries make a fixed chain of dispatched calls inside
 * a 24-byte frame and reload the saved RA at the end. All state moves through registers on c and
 * memory through m, so a later entry needs the registers and stack that the skipped steps would
 * have set up.
 */
#nullable enable
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Sets A1 from S4 and makes one call. It then loads A0..A2 from S2, S3+15808 and S1 for a
        /// second call before handling the record at S0. The second call's arguments are loaded
        /// only after the first call returns, because any dispatched call may change registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010D98(CpuContext c, IMemory m)
        {
            c.A1 = c.S4 - 26672u;
            // RA is loaded before each dispatched call, and the callee may overwrite any register,
            // so later arguments are always set after the call that precedes them.
            c.RA = 2147552672u; Dispatcher.Call(c, m, 2148020140u);
            c.A0 = c.S2;
            c.A1 = c.S3 + 15808u;
            c.A2 = c.S1;
            c.RA = 2147552688u; Dispatcher.Call(c, m, 2147990688u);
            // This path writes zero to slot SP+144 each time, so that slot starts at zero for this
            // record.
            m.WriteU32(c.SP + 144u, 0u);
            // The record layout read here is a halfword at offset 4, a byte at 6 and a byte at 7.
            // Each is zero-extended to 32 bits and stored as a full word in the frame.
            c.V0 = (uint)m.ReadU16(c.S0 + 4u);
            m.WriteU32(c.SP + 148u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 6u);
            c.A0 = c.SP + 16u;
            m.WriteU32(c.SP + 152u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 7u);
            // S0 moves forward by 8 bytes, one record, after the last field is read and before the
            // call. For example, S0 = 1000 reads bytes 1004..1007 and leaves S0 at 1008.
            c.S0 = c.S0 + 8u;
            // Turns the byte at offset 7 into a 0 or 1 flag. Any nonzero byte, such as 5, gives 1,
            // and zero gives 0.
            c.V0 = (uint)(0u < c.V0 ? 1 : 0);
            m.WriteU32(c.SP + 160u, c.V0);
            // A0 = SP+16 gives the callee a pointer into the frame. The slots written above lie
            // 128, 132, 136 and 144 bytes past it.
            c.RA = 2147552736u; Dispatcher.Call(c, m, 2148021224u);
            // Interrupts are polled before control leaves for the fixed target, once on each pass
            // through this path.
            Irq.Poll(c, m);
            // No RA is set before this last transfer, so RA still holds the value set before the
            // previous call.
            Dispatcher.Call(c, m, 2147552628u);
        }

        /// <summary>
        /// Same path as entry_80010D98 without its first call. The arguments for the remaining call
        /// come from S2, S3 and S1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010D9C(CpuContext c, IMemory m)
        {
            c.A1 = c.S4 - 26672u;
            c.A0 = c.S2;
            c.A1 = c.S3 + 15808u;
            c.A2 = c.S1;
            c.RA = 2147552688u; Dispatcher.Call(c, m, 2147990688u);
            m.WriteU32(c.SP + 144u, 0u);
            c.V0 = (uint)m.ReadU16(c.S0 + 4u);
            m.WriteU32(c.SP + 148u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 6u);
            c.A0 = c.SP + 16u;
            m.WriteU32(c.SP + 152u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 7u);
            c.S0 = c.S0 + 8u;
            c.V0 = (uint)(0u < c.V0 ? 1 : 0);
            m.WriteU32(c.SP + 160u, c.V0);
            c.RA = 2147552736u; Dispatcher.Call(c, m, 2148021224u);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147552628u);
        }

        /// <summary>
        /// Enters after A0 is loaded, so A0 must already hold the first argument for the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010DA4(CpuContext c, IMemory m)
        {
            c.A1 = c.S3 + 15808u;
            c.A2 = c.S1;
            c.RA = 2147552688u; Dispatcher.Call(c, m, 2147990688u);
            m.WriteU32(c.SP + 144u, 0u);
            c.V0 = (uint)m.ReadU16(c.S0 + 4u);
            m.WriteU32(c.SP + 148u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 6u);
            c.A0 = c.SP + 16u;
            m.WriteU32(c.SP + 152u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 7u);
            c.S0 = c.S0 + 8u;
            c.V0 = (uint)(0u < c.V0 ? 1 : 0);
            m.WriteU32(c.SP + 160u, c.V0);
            c.RA = 2147552736u; Dispatcher.Call(c, m, 2148021224u);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147552628u);
        }

        /// <summary>
        /// Only A2 is set here, so A0 and A1 must already be loaded by the code that enters at this
        /// point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010DA8(CpuContext c, IMemory m)
        {
            c.A2 = c.S1;
            c.RA = 2147552688u; Dispatcher.Call(c, m, 2147990688u);
            m.WriteU32(c.SP + 144u, 0u);
            c.V0 = (uint)m.ReadU16(c.S0 + 4u);
            m.WriteU32(c.SP + 148u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 6u);
            c.A0 = c.SP + 16u;
            m.WriteU32(c.SP + 152u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 7u);
            c.S0 = c.S0 + 8u;
            c.V0 = (uint)(0u < c.V0 ? 1 : 0);
            m.WriteU32(c.SP + 160u, c.V0);
            c.RA = 2147552736u; Dispatcher.Call(c, m, 2148021224u);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147552628u);
        }

        /// <summary>
        /// Skips the middle call. A2 is set from S1 and the record is processed at once, and
        /// nothing after this changes A2 before the final call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010DAC(CpuContext c, IMemory m)
        {
            c.A2 = c.S1;
            m.WriteU32(c.SP + 144u, 0u);
            c.V0 = (uint)m.ReadU16(c.S0 + 4u);
            m.WriteU32(c.SP + 148u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 6u);
            c.A0 = c.SP + 16u;
            m.WriteU32(c.SP + 152u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 7u);
            c.S0 = c.S0 + 8u;
            c.V0 = (uint)(0u < c.V0 ? 1 : 0);
            m.WriteU32(c.SP + 160u, c.V0);
            c.RA = 2147552736u; Dispatcher.Call(c, m, 2148021224u);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147552628u);
        }

        /// <summary>
        /// Starts at the record reads and does not clear SP+144, so that slot keeps whatever it
        /// already holds. A2 is also left as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010DB4(CpuContext c, IMemory m)
        {
            c.V0 = (uint)m.ReadU16(c.S0 + 4u);
            m.WriteU32(c.SP + 148u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 6u);
            c.A0 = c.SP + 16u;
            m.WriteU32(c.SP + 152u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 7u);
            c.S0 = c.S0 + 8u;
            c.V0 = (uint)(0u < c.V0 ? 1 : 0);
            m.WriteU32(c.SP + 160u, c.V0);
            c.RA = 2147552736u; Dispatcher.Call(c, m, 2148021224u);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147552628u);
        }

        /// <summary>
        /// Whatever V0 holds on entry is stored at SP+152. The halfword slot at SP+148 is left
        /// untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010DC4(CpuContext c, IMemory m)
        {
            c.A0 = c.SP + 16u;
            m.WriteU32(c.SP + 152u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 7u);
            c.S0 = c.S0 + 8u;
            c.V0 = (uint)(0u < c.V0 ? 1 : 0);
            m.WriteU32(c.SP + 160u, c.V0);
            c.RA = 2147552736u; Dispatcher.Call(c, m, 2148021224u);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147552628u);
        }

        /// <summary>
        /// V0 goes into SP+160 as it stands, without the 0/1 conversion, and S0 is not advanced on
        /// this path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010DD8(CpuContext c, IMemory m)
        {
            m.WriteU32(c.SP + 160u, c.V0);
            c.RA = 2147552736u; Dispatcher.Call(c, m, 2148021224u);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147552628u);
        }

        /// <summary>
        /// Only polls interrupts and transfers to the same fixed target as the other entries, with
        /// every register left as the caller set it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010DE0(CpuContext c, IMemory m)
        {
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147552628u);
        }

        /// <summary>
        /// Restores RA and S0..S5 from the 200-byte frame at offsets 168 to 192, then releases the
        /// frame. A1 is set to 2 first, and the restores do not touch it, so it stays 2 for
        /// whatever runs next.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010DEC(CpuContext c, IMemory m)
        {
            c.A1 = 2u;
            c.RA = m.ReadU32(c.SP + 192u);
            c.S5 = m.ReadU32(c.SP + 188u);
            c.S4 = m.ReadU32(c.SP + 184u);
            c.S3 = m.ReadU32(c.SP + 180u);
            c.S2 = m.ReadU32(c.SP + 176u);
            c.S1 = m.ReadU32(c.SP + 172u);
            c.S0 = m.ReadU32(c.SP + 168u);
            // SP must be raised last, because the reads above use the old SP. Adding 200 gives the
            // frame back.
            c.SP = c.SP + 200u;
        }

        /// <summary>
        /// Restores only S4 down to S0. RA and S5 are not reloaded on this path and keep whatever
        /// they hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010DF8(CpuContext c, IMemory m)
        {
            c.S4 = m.ReadU32(c.SP + 184u);
            c.S3 = m.ReadU32(c.SP + 180u);
            c.S2 = m.ReadU32(c.SP + 176u);
            c.S1 = m.ReadU32(c.SP + 172u);
            c.S0 = m.ReadU32(c.SP + 168u);
            c.SP = c.SP + 200u;
        }

        /// <summary>
        /// Restores S3..S0 only, and leaves S4, S5 and RA as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010DFC(CpuContext c, IMemory m)
        {
            c.S3 = m.ReadU32(c.SP + 180u);
            c.S2 = m.ReadU32(c.SP + 176u);
            c.S1 = m.ReadU32(c.SP + 172u);
            c.S0 = m.ReadU32(c.SP + 168u);
            c.SP = c.SP + 200u;
        }

        /// <summary>
        /// Restores just S1 and S0, then frees the same 200 bytes. The stack pointer therefore ends
        /// in the same place whichever restore entry is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010E04(CpuContext c, IMemory m)
        {
            c.S1 = m.ReadU32(c.SP + 172u);
            c.S0 = m.ReadU32(c.SP + 168u);
            c.SP = c.SP + 200u;
        }

        /// <summary>
        /// Builds a 24-byte frame, keeps the incoming RA at SP+16, runs a fixed chain of dispatched
        /// calls, then reloads RA and frees the frame. RA must be saved first because every call in
        /// the chain overwrites it. Without the reload at the end, the caller's RA value would be
        /// lost.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr0_task0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.RA = 2147552804u; Dispatcher.Call(c, m, 2147995804u);
            c.RA = 2147552812u; Dispatcher.Call(c, m, 2147982780u);
            // Each argument is loaded into A0 just before the call that takes it, since an earlier
            // call may have left any value there. The value 60 is passed to two different calls.
            c.A0 = 60u;
            c.RA = 2147552820u; Dispatcher.Call(c, m, 2147982892u);
            c.RA = 2147552828u; Dispatcher.Call(c, m, 2147982948u);
            c.A0 = 60u;
            c.RA = 2147552836u; Dispatcher.Call(c, m, 2147983084u);
            c.A0 = 4u;
            c.RA = 2147552844u; Dispatcher.Call(c, m, 2147983096u);
            c.A0 = 1u;
            c.RA = 2147552852u; Dispatcher.Call(c, m, 2147983584u);
            c.RA = 2147552860u; Dispatcher.Call(c, m, 2147911368u);
            c.RA = 2147552868u; Dispatcher.Call(c, m, 2147992636u);
            c.RA = 2147552876u; Dispatcher.Call(c, m, 2148006180u);
            c.RA = 2147552884u; Dispatcher.Call(c, m, 2148001952u);
            c.RA = 2147552892u; Dispatcher.Call(c, m, 2148009208u);
            c.RA = 2147552900u; Dispatcher.Call(c, m, 2147552492u);
            // The address is built in two steps: 2147549184 + 7480 gives 2147556664 in A0.
            c.A0 = 2147549184u;
            c.A0 = c.A0 + 7480u;
            c.RA = 2147552912u; Dispatcher.Call(c, m, 2147554452u);
            c.RA = 2147552920u; Dispatcher.Call(c, m, 2147549916u);
            c.RA = 2147552928u; Dispatcher.Call(c, m, 2147549376u);
            c.RA = 2147552936u; Dispatcher.Call(c, m, 2147551336u);
            // A0 and A1 both receive 4095 for this call, and A1 copies A0 rather than loading the
            // constant again.
            c.A0 = 4095u;
            c.A1 = c.A0;
            c.RA = 2147552948u; Dispatcher.Call(c, m, 2147983620u);
            c.A0 = 1u;
            c.RA = 2147552956u; Dispatcher.Call(c, m, 2148005936u);
            // RA is read back from the slot it was saved to. SP is then raised by the same 24
            // bytes it was lowered by, leaving SP as it was on entry.
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Same chain as gt2_ovr0_task0 but without lowering SP, so the caller must already have
        /// set up the 24-byte frame. The RA save at SP+16 then lands inside that frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010E18(CpuContext c, IMemory m)
        {
            m.WriteU32(c.SP + 16u, c.RA);
            c.RA = 2147552804u; Dispatcher.Call(c, m, 2147995804u);
            c.RA = 2147552812u; Dispatcher.Call(c, m, 2147982780u);
            c.A0 = 60u;
            c.RA = 2147552820u; Dispatcher.Call(c, m, 2147982892u);
            c.RA = 2147552828u; Dispatcher.Call(c, m, 2147982948u);
            c.A0 = 60u;
            c.RA = 2147552836u; Dispatcher.Call(c, m, 2147983084u);
            c.A0 = 4u;
            c.RA = 2147552844u; Dispatcher.Call(c, m, 2147983096u);
            c.A0 = 1u;
            c.RA = 2147552852u; Dispatcher.Call(c, m, 2147983584u);
            c.RA = 2147552860u; Dispatcher.Call(c, m, 2147911368u);
            c.RA = 2147552868u; Dispatcher.Call(c, m, 2147992636u);
            c.RA = 2147552876u; Dispatcher.Call(c, m, 2148006180u);
            c.RA = 2147552884u; Dispatcher.Call(c, m, 2148001952u);
            c.RA = 2147552892u; Dispatcher.Call(c, m, 2148009208u);
            c.RA = 2147552900u; Dispatcher.Call(c, m, 2147552492u);
            c.A0 = 2147549184u;
            c.A0 = c.A0 + 7480u;
            c.RA = 2147552912u; Dispatcher.Call(c, m, 2147554452u);
            c.RA = 2147552920u; Dispatcher.Call(c, m, 2147549916u);
            c.RA = 2147552928u; Dispatcher.Call(c, m, 2147549376u);
            c.RA = 2147552936u; Dispatcher.Call(c, m, 2147551336u);
            c.A0 = 4095u;
            c.A1 = c.A0;
            c.RA = 2147552948u; Dispatcher.Call(c, m, 2147983620u);
            c.A0 = 1u;
            c.RA = 2147552956u; Dispatcher.Call(c, m, 2148005936u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Skips the frame setup, the RA save and the first call, so SP+16 must already hold the RA
        /// that is reloaded at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010E20(CpuContext c, IMemory m)
        {
            c.RA = 2147552812u; Dispatcher.Call(c, m, 2147982780u);
            c.A0 = 60u;
            c.RA = 2147552820u; Dispatcher.Call(c, m, 2147982892u);
            c.RA = 2147552828u; Dispatcher.Call(c, m, 2147982948u);
            c.A0 = 60u;
            c.RA = 2147552836u; Dispatcher.Call(c, m, 2147983084u);
            c.A0 = 4u;
            c.RA = 2147552844u; Dispatcher.Call(c, m, 2147983096u);
            c.A0 = 1u;
            c.RA = 2147552852u; Dispatcher.Call(c, m, 2147983584u);
            c.RA = 2147552860u; Dispatcher.Call(c, m, 2147911368u);
            c.RA = 2147552868u; Dispatcher.Call(c, m, 2147992636u);
            c.RA = 2147552876u; Dispatcher.Call(c, m, 2148006180u);
            c.RA = 2147552884u; Dispatcher.Call(c, m, 2148001952u);
            c.RA = 2147552892u; Dispatcher.Call(c, m, 2148009208u);
            c.RA = 2147552900u; Dispatcher.Call(c, m, 2147552492u);
            c.A0 = 2147549184u;
            c.A0 = c.A0 + 7480u;
            c.RA = 2147552912u; Dispatcher.Call(c, m, 2147554452u);
            c.RA = 2147552920u; Dispatcher.Call(c, m, 2147549916u);
            c.RA = 2147552928u; Dispatcher.Call(c, m, 2147549376u);
            c.RA = 2147552936u; Dispatcher.Call(c, m, 2147551336u);
            c.A0 = 4095u;
            c.A1 = c.A0;
            c.RA = 2147552948u; Dispatcher.Call(c, m, 2147983620u);
            c.A0 = 1u;
            c.RA = 2147552956u; Dispatcher.Call(c, m, 2148005936u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Starts by loading 60 into A0. The first two calls of the chain are not made on this
        /// path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010E2C(CpuContext c, IMemory m)
        {
            c.A0 = 60u;
            c.RA = 2147552820u; Dispatcher.Call(c, m, 2147982892u);
            c.RA = 2147552828u; Dispatcher.Call(c, m, 2147982948u);
            c.A0 = 60u;
            c.RA = 2147552836u; Dispatcher.Call(c, m, 2147983084u);
            c.A0 = 4u;
            c.RA = 2147552844u; Dispatcher.Call(c, m, 2147983096u);
            c.A0 = 1u;
            c.RA = 2147552852u; Dispatcher.Call(c, m, 2147983584u);
            c.RA = 2147552860u; Dispatcher.Call(c, m, 2147911368u);
            c.RA = 2147552868u; Dispatcher.Call(c, m, 2147992636u);
            c.RA = 2147552876u; Dispatcher.Call(c, m, 2148006180u);
            c.RA = 2147552884u; Dispatcher.Call(c, m, 2148001952u);
            c.RA = 2147552892u; Dispatcher.Call(c, m, 2148009208u);
            c.RA = 2147552900u; Dispatcher.Call(c, m, 2147552492u);
            c.A0 = 2147549184u;
            c.A0 = c.A0 + 7480u;
            c.RA = 2147552912u; Dispatcher.Call(c, m, 2147554452u);
            c.RA = 2147552920u; Dispatcher.Call(c, m, 2147549916u);
            c.RA = 2147552928u; Dispatcher.Call(c, m, 2147549376u);
            c.RA = 2147552936u; Dispatcher.Call(c, m, 2147551336u);
            c.A0 = 4095u;
            c.A1 = c.A0;
            c.RA = 2147552948u; Dispatcher.Call(c, m, 2147983620u);
            c.A0 = 1u;
            c.RA = 2147552956u; Dispatcher.Call(c, m, 2148005936u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Starts with A0 = 60 for the later of the two calls that take 60. The earlier one and the
        /// argument-free call between them are skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010E3C(CpuContext c, IMemory m)
        {
            c.A0 = 60u;
            c.RA = 2147552836u; Dispatcher.Call(c, m, 2147983084u);
            c.A0 = 4u;
            c.RA = 2147552844u; Dispatcher.Call(c, m, 2147983096u);
            c.A0 = 1u;
            c.RA = 2147552852u; Dispatcher.Call(c, m, 2147983584u);
            c.RA = 2147552860u; Dispatcher.Call(c, m, 2147911368u);
            c.RA = 2147552868u; Dispatcher.Call(c, m, 2147992636u);
            c.RA = 2147552876u; Dispatcher.Call(c, m, 2148006180u);
            c.RA = 2147552884u; Dispatcher.Call(c, m, 2148001952u);
            c.RA = 2147552892u; Dispatcher.Call(c, m, 2148009208u);
            c.RA = 2147552900u; Dispatcher.Call(c, m, 2147552492u);
            c.A0 = 2147549184u;
            c.A0 = c.A0 + 7480u;
            c.RA = 2147552912u; Dispatcher.Call(c, m, 2147554452u);
            c.RA = 2147552920u; Dispatcher.Call(c, m, 2147549916u);
            c.RA = 2147552928u; Dispatcher.Call(c, m, 2147549376u);
            c.RA = 2147552936u; Dispatcher.Call(c, m, 2147551336u);
            c.A0 = 4095u;
            c.A1 = c.A0;
            c.RA = 2147552948u; Dispatcher.Call(c, m, 2147983620u);
            c.A0 = 1u;
            c.RA = 2147552956u; Dispatcher.Call(c, m, 2148005936u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Begins at the call that takes 1, so the calls that take 60 and 4 are not made.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010E4C(CpuContext c, IMemory m)
        {
            c.A0 = 1u;
            c.RA = 2147552852u; Dispatcher.Call(c, m, 2147983584u);
            c.RA = 2147552860u; Dispatcher.Call(c, m, 2147911368u);
            c.RA = 2147552868u; Dispatcher.Call(c, m, 2147992636u);
            c.RA = 2147552876u; Dispatcher.Call(c, m, 2148006180u);
            c.RA = 2147552884u; Dispatcher.Call(c, m, 2148001952u);
            c.RA = 2147552892u; Dispatcher.Call(c, m, 2148009208u);
            c.RA = 2147552900u; Dispatcher.Call(c, m, 2147552492u);
            c.A0 = 2147549184u;
            c.A0 = c.A0 + 7480u;
            c.RA = 2147552912u; Dispatcher.Call(c, m, 2147554452u);
            c.RA = 2147552920u; Dispatcher.Call(c, m, 2147549916u);
            c.RA = 2147552928u; Dispatcher.Call(c, m, 2147549376u);
            c.RA = 2147552936u; Dispatcher.Call(c, m, 2147551336u);
            c.A0 = 4095u;
            c.A1 = c.A0;
            c.RA = 2147552948u; Dispatcher.Call(c, m, 2147983620u);
            c.A0 = 1u;
            c.RA = 2147552956u; Dispatcher.Call(c, m, 2148005936u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Begins at a call with no argument set up here, so A0 holds whatever the caller left. RA
        /// and SP are still restored from the frame at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010E54(CpuContext c, IMemory m)
        {
            c.RA = 2147552860u; Dispatcher.Call(c, m, 2147911368u);
            c.RA = 2147552868u; Dispatcher.Call(c, m, 2147992636u);
            c.RA = 2147552876u; Dispatcher.Call(c, m, 2148006180u);
            c.RA = 2147552884u; Dispatcher.Call(c, m, 2148001952u);
            c.RA = 2147552892u; Dispatcher.Call(c, m, 2148009208u);
            c.RA = 2147552900u; Dispatcher.Call(c, m, 2147552492u);
            c.A0 = 2147549184u;
            c.A0 = c.A0 + 7480u;
            c.RA = 2147552912u; Dispatcher.Call(c, m, 2147554452u);
            c.RA = 2147552920u; Dispatcher.Call(c, m, 2147549916u);
            c.RA = 2147552928u; Dispatcher.Call(c, m, 2147549376u);
            c.RA = 2147552936u; Dispatcher.Call(c, m, 2147551336u);
            c.A0 = 4095u;
            c.A1 = c.A0;
            c.RA = 2147552948u; Dispatcher.Call(c, m, 2147983620u);
            c.A0 = 1u;
            c.RA = 2147552956u; Dispatcher.Call(c, m, 2148005936u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
    }
}
