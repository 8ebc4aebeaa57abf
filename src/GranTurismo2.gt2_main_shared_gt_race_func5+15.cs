/*
 * Fills a record of pointers with addresses inside a block, choosing which pointers by a jump
 * table. gt2_main_shared_gt_race_func5 saves five registers in a 56-byte stack frame and calls one
 * routine. It then uses A2+1 to pick a 32-bit value from a 24-entry table in emulated memory and
 * switches on that value. Each matched case computes S3 + constant + S1 × stride, stores it at a
 * fixed offset of the record at S2, and most cases also pass it to the routine at 2147967744 with
 * a small number in A0. The entry_ methods repeat single cases on a frame that is already set up,
 * and each ends by restoring the saved registers and freeing that frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Arguments arrive in A0 to A3: A0 is the block base, A1 the record to fill, A2 picks the
    /// table entry, and A3 is the element index. Nothing is returned through V0 on purpose. Every
    /// path except the default case ends in the shared epilogue, which reloads the five saved
    /// registers and frees the 56 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_gt_race_func5(CpuContext c, IMemory m)
    {
        // Frame layout: SP+16..31 is a 16-byte scratch buffer used only by the case at 2147873108,
        // SP+32..44 holds S0 to S3, and SP+48 holds RA. The epilogue and every entry_ method below
        // read these same offsets.
        c.SP = c.SP - 56u;
        m.WriteU32(c.SP + 44u, c.S3);
        // The arguments are copied into S registers before the first call because, under the MIPS
        // calling convention used here, the callee may overwrite A registers but must preserve S
        // registers.
        c.S3 = c.A0;
        m.WriteU32(c.SP + 40u, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 32u, c.S0);
        c.S0 = c.A2;
        m.WriteU32(c.SP + 36u, c.S1);
        m.WriteU32(c.SP + 48u, c.RA);
        c.S1 = c.A3;
        // RA is loaded with the continuation address before each Dispatcher.Call, so the callee
        // sees the same return address a real jump-and-link would give it.
        c.RA = 2147872880u;
        Dispatcher.Call(c, m, 2147873808u);
        // The check is unsigned, so A2 may run from -1 to 22. For A2 = -1, V1 wraps to 0 and
        // selects entry 0. For A2 = 23 or more, V1 is 24 or more and no case runs.
        c.V1 = c.S0 + 1u;
        c.V0 = (uint)(c.V1 < 24u ? 1 : 0);
        if (c.V0 == 0u)
        {
            // Out of range: V0 is set and control falls straight to the epilogue, so the record is
            // left untouched.
            c.V0 = 2148073472u;
        }
        else
        {
            c.V0 = 2148073472u;
            // Each entry is four bytes at the table base. For example, A2 = 4 gives V1 = 5, and
            // the entry is read at base + 20.
            c.V0 = c.V0 - 1744u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            // Each case label is a code address taken from the table. Several table slots may hold
            // the same address, so the number of labels is not tied to the 24 entries.
            switch (c.V0)
            {
            case 2147872924u:
            {
                // The stride is 76: S1·4, plus S1 gives 5·S1, shifted gives 20·S1, minus S1 gives
                // 19·S1, shifted gives 76·S1. For example, S1 = 2 gives S3 + 152 + 2440 = S3 +
                // 2592, which is stored at record offset 32.
                c.A1 = c.S1 << 2;
                c.A1 = c.A1 + c.S1;
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 - c.S1;
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 + 2440u;
                c.A1 = c.S3 + c.A1;
                m.WriteU32(c.S2 + 32u, c.A1);
                c.A0 = 18u;
                RegisterTable();
                break;
            }
            case 2147872964u:
            {
                // The stride is 12, from (2·S1 + S1)·4. With S1 = 3, slot 4 receives S3 + 36 +
                // 2760. The same 12-byte stride pattern recurs in most of the cases below.
                c.A1 = c.S1 << 1;
                c.A1 = c.A1 + c.S1;
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 + 2760u;
                c.A1 = c.S3 + c.A1;
                m.WriteU32(c.S2 + 4u, c.A1);
                c.A0 = 0u;
                RegisterTable();
                break;
            }
            case 2147872996u:
            {
                // The stride is 16 and the result goes to slot 8, with A0 = 1 for the call.
                c.A1 = c.S1 << 4;
                c.A1 = c.A1 + 2792u;
                c.A1 = c.S3 + c.A1;
                m.WriteU32(c.S2 + 8u, c.A1);
                c.A0 = 1u;
                RegisterTable();
                break;
            }
            case 2147873020u:
            {
                // Fills three slots (40, 44, 48) with strides 4, 64 and 8 from three separate
                // bases, and makes no call.
                c.V0 = c.S1 << 2;
                c.V0 = c.V0 + 3032u;
                c.V0 = c.S3 + c.V0;
                m.WriteU32(c.S2 + 40u, c.V0);
                c.V0 = c.S1 << 6;
                c.V0 = c.V0 + 3072u;
                c.V0 = c.S3 + c.V0;
                m.WriteU32(c.S2 + 44u, c.V0);
                c.V0 = c.S1 << 3;
                c.V0 = c.V0 + 3712u;
                c.V0 = c.S3 + c.V0;
                m.WriteU32(c.S2 + 48u, c.V0);
                break;
            }
            case 2147873072u:
            {
                // Fills slots 52 and 56 with strides 4 and 64, and makes no call.
                c.V0 = c.S1 << 2;
                c.V0 = c.V0 + 3952u;
                c.V0 = c.S3 + c.V0;
                m.WriteU32(c.S2 + 52u, c.V0);
                c.V0 = c.S1 << 6;
                c.V0 = c.V0 + 3992u;
                c.V0 = c.S3 + c.V0;
                m.WriteU32(c.S2 + 56u, c.V0);
                break;
            }
            case 2147873108u:
            {
                // The stride is 36, from (8·S1 + S1)·4. This case calls inline rather than through
                // RegisterTable because its return address and its follow-up work differ.
                c.A1 = c.S1 << 3;
                c.A1 = c.A1 + c.S1;
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 + 4632u;
                c.A1 = c.S3 + c.A1;
                m.WriteU32(c.S2 + 28u, c.A1);
                c.A0 = 17u;
                c.A2 = c.S2;
                c.RA = 2147873144u;
                Dispatcher.Call(c, m, 2147967744u);
                c.A0 = c.S3;
                c.A1 = c.S1;
                c.RA = 2147873156u;
                // Asks the routine at 2147871396 about block S3 and element S1. A zero result in
                // V0 skips the copy into the record.
                Dispatcher.Call(c, m, 2147871396u);
                if (c.V0 == 0u)
                {
                    c.A0 = c.S3;
                    break;
                }
                c.A0 = c.S3;
                c.A1 = c.SP + 16u;
                c.RA = 2147873172u;
                // Passes the scratch buffer at SP+16 as A1. The loop below reads this buffer back.
                Dispatcher.Call(c, m, 2147871036u);
                c.A0 = 0u;
                c.V1 = c.SP + 16u;
                c.A1 = c.S2;
                // Copies eight halfwords from SP+16..31 to record offsets 124..138. A0 counts 1 to
                // 8, and the exit test follows the eighth store, so exactly eight are written. A1
                // advances only when the loop continues.
                while (true)
                {
                    c.V0 = (uint)m.ReadU16(c.V1);
                    c.V1 = c.V1 + 2u;
                    c.A0 = c.A0 + 1u;
                    m.WriteU16(c.A1 + 124u, (ushort)c.V0);
                    c.V0 = (uint)((int)c.A0 < 8 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.A1 = c.A1 + 2u;
                    // Interrupts are polled between iterations, which lets pending interrupt work
                    // run inside the copy.
                    Irq.Poll(c, m);
                }
                c.A1 = c.A1 + 2u;
                break;
            }
            case 2147873220u:
            {
                // The stride is 16 and the result goes to slot 96. The remaining single-slot cases
                // follow the same pattern, differing only in base constant, stride, slot and A0
                // value.
                c.A1 = c.S1 << 4;
                c.A1 = c.A1 + 4792u;
                c.A1 = c.S3 + c.A1;
                m.WriteU32(c.S2 + 96u, c.A1);
                c.A0 = 15u;
                RegisterTable();
                break;
            }
            case 2147873244u:
            {
                c.A1 = c.S1 << 1;
                c.A1 = c.A1 + c.S1;
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 + 4872u;
                c.A1 = c.S3 + c.A1;
                m.WriteU32(c.S2 + 92u, c.A1);
                c.A0 = 14u;
                RegisterTable();
                break;
            }
            case 2147873276u:
            {
                c.A1 = c.S1 << 1;
                c.A1 = c.A1 + c.S1;
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 + 4936u;
                c.A1 = c.S3 + c.A1;
                m.WriteU32(c.S2 + 100u, c.A1);
                c.A0 = 16u;
                RegisterTable();
                break;
            }
            case 2147873308u:
            {
                c.A1 = c.S1 << 1;
                c.A1 = c.A1 + c.S1;
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 + 4968u;
                c.A1 = c.S3 + c.A1;
                m.WriteU32(c.S2 + 80u, c.A1);
                c.A0 = 10u;
                RegisterTable();
                break;
            }
            case 2147873340u:
            {
                c.A1 = c.S1 << 1;
                c.A1 = c.A1 + c.S1;
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 + 5000u;
                c.A1 = c.S3 + c.A1;
                m.WriteU32(c.S2 + 68u, c.A1);
                c.A0 = 7u;
                RegisterTable();
                break;
            }
            case 2147873372u:
            {
                c.A1 = c.S1 << 1;
                c.A1 = c.A1 + c.S1;
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 + 5032u;
                c.A1 = c.S3 + c.A1;
                m.WriteU32(c.S2 + 72u, c.A1);
                c.A0 = 8u;
                RegisterTable();
                break;
            }
            case 2147873404u:
            {
                // Three calls in a row. Only the first pointer (slot 84, A0 11) depends on S1.
                // Slot 88 (A0 12) and slot 108 (A0 19) are set to element 0 of their bases,
                // S3+5160 and S3+5280.
                c.A0 = 11u;
                c.A1 = c.S1 << 1;
                c.A1 = c.A1 + c.S1;
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 + 5064u;
                c.A1 = c.S3 + c.A1;
                c.A2 = c.S2;
                m.WriteU32(c.S2 + 84u, c.A1);
                c.RA = 2147873440u;
                Dispatcher.Call(c, m, 2147967744u);
                c.A0 = 12u;
                c.A1 = c.S3 + 5160u;
                c.A2 = c.S2;
                m.WriteU32(c.S2 + 88u, c.A1);
                c.RA = 2147873460u;
                Dispatcher.Call(c, m, 2147967744u);
                c.A0 = 19u;
                c.A1 = c.S3 + 5280u;
                c.A2 = c.S2;
                m.WriteU32(c.A2 + 108u, c.A1);
                RegisterTable();
                break;
            }
            case 2147873480u:
            {
                c.A1 = c.S1 << 1;
                c.A1 = c.A1 + c.S1;
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 + 5128u;
                c.A1 = c.S3 + c.A1;
                m.WriteU32(c.S2 + 76u, c.A1);
                c.A0 = 9u;
                RegisterTable();
                break;
            }
            case 2147873512u:
            {
                // The stride is 20, from (4·S1 + S1)·4, written to slot 88. The second step then
                // sets slot 84 to element 0 of its base (S3+5064). It also passes S3+5696 in A1
                // with A0 21, but that value is not stored in the record.
                c.A0 = 12u;
                c.A1 = c.S1 << 2;
                c.A1 = c.A1 + c.S1;
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 + 5160u;
                c.A1 = c.S3 + c.A1;
                c.A2 = c.S2;
                m.WriteU32(c.S2 + 88u, c.A1);
                c.RA = 2147873548u;
                Dispatcher.Call(c, m, 2147967744u);
                c.A0 = 21u;
                c.A1 = c.S3 + 5696u;
                c.A2 = c.S2;
                c.V0 = c.S3 + 5064u;
                m.WriteU32(c.A2 + 84u, c.V0);
                RegisterTable();
                break;
            }
            case 2147873572u:
            {
                c.A1 = c.S1 << 1;
                c.A1 = c.A1 + c.S1;
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 + 5280u;
                c.A1 = c.S3 + c.A1;
                m.WriteU32(c.S2 + 108u, c.A1);
                c.A0 = 19u;
                RegisterTable();
                break;
            }
            case 2147873604u:
            {
                c.A1 = c.S1 << 1;
                c.A1 = c.A1 + c.S1;
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 + 5328u;
                c.A1 = c.S3 + c.A1;
                m.WriteU32(c.S2 + 104u, c.A1);
                c.A0 = 20u;
                RegisterTable();
                break;
            }
            case 2147873636u:
            {
                c.A1 = c.S1 << 1;
                c.A1 = c.A1 + c.S1;
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 + 5392u;
                c.A1 = c.S3 + c.A1;
                m.WriteU32(c.S2 + 60u, c.A1);
                c.A0 = 4u;
                RegisterTable();
                break;
            }
            case 2147873668u:
            {
                // The stride is 28, from (8·S1 − S1)·4, written to slot 64.
                c.A1 = c.S1 << 3;
                c.A1 = c.A1 - c.S1;
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 + 5456u;
                c.A1 = c.S3 + c.A1;
                m.WriteU32(c.S2 + 64u, c.A1);
                c.A0 = 5u;
                RegisterTable();
                break;
            }
            case 2147873700u:
            {
                c.A1 = c.S1 << 4;
                c.A1 = c.A1 + 5616u;
                c.A1 = c.S3 + c.A1;
                m.WriteU32(c.S2 + 112u, c.A1);
                c.A0 = 27u;
                RegisterTable();
                break;
            }
            case 2147873724u:
            {
                c.A1 = c.S1 << 4;
                c.A1 = c.A1 + 5656u;
                c.A1 = c.S3 + c.A1;
                m.WriteU32(c.S2 + 116u, c.A1);
                c.A0 = 28u;
                RegisterTable();
                break;
            }
            case 2147873748u:
            {
                // The stride is 32, written to slot 36, with A0 21.
                c.A1 = c.S1 << 5;
                c.A1 = c.A1 + 5696u;
                c.A1 = c.S3 + c.A1;
                m.WriteU32(c.S2 + 36u, c.A1);
                c.A0 = 21u;
                RegisterTable();
                break;
            }
            // This label equals the return address RegisterTable loads into RA, so reaching it
            // through the table simply runs the epilogue with no stores.
            case 2147873780u:
            {
                break;
            }
            // An unknown target is dispatched as a computed jump, and this method returns without
            // running its own epilogue. The entry_ methods below restore the same slots and free
            // the same 56 bytes themselves.
            default:
            {
                Dispatcher.Call(c, m, c.V0);
                return;
            }
            }
        }
        // Restores RA and S0 to S3 from the slots written at entry, then releases the frame. The
        // order of loads does not matter, but SP must be adjusted last.
        c.RA = m.ReadU32(c.SP + 48u);
        c.S3 = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;

        // Shared tail for the cases that make one call: A0 and A1 are set by the case, A2 is the
        // record being filled, and RA points to the empty-case address that leads to the epilogue.
        void RegisterTable()
        {
            c.A2 = c.S2;
            c.RA = 2147873780u;
            Dispatcher.Call(c, m, 2147967744u);
        }
    }

    /// <summary>
    /// Runs the same steps as the stride-76 case (slot 32, A0 18) as a standalone entry point. It
    /// expects SP to point at the 56-byte frame and S1 to S3 to hold the saved arguments, and it
    /// tears the frame down at the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005F09C(CpuContext c, IMemory m)
    {
        c.A1 = c.S1 << 2;
        c.A1 = c.A1 + c.S1;
        c.A1 = c.A1 << 2;
        c.A1 = c.A1 - c.S1;
        c.A1 = c.A1 << 2;
        c.A1 = c.A1 + 2440u;
        c.A1 = c.S3 + c.A1;
        m.WriteU32(c.S2 + 32u, c.A1);
        c.A0 = 18u;
        c.A2 = c.S2;
        c.RA = 2147873780u;
        Dispatcher.Call(c, m, 2147967744u);
        c.RA = m.ReadU32(c.SP + 48u);
        c.S3 = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Same as the stride-12 case for slot 4 with A0 0, on an existing frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005F0C4(CpuContext c, IMemory m)
    {
        c.A1 = c.S1 << 1;
        c.A1 = c.A1 + c.S1;
        c.A1 = c.A1 << 2;
        c.A1 = c.A1 + 2760u;
        c.A1 = c.S3 + c.A1;
        m.WriteU32(c.S2 + 4u, c.A1);
        c.A0 = 0u;
        c.A2 = c.S2;
        c.RA = 2147873780u;
        Dispatcher.Call(c, m, 2147967744u);
        c.RA = m.ReadU32(c.SP + 48u);
        c.S3 = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Same as the stride-16 case for slot 8 with A0 1, on an existing frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005F0E4(CpuContext c, IMemory m)
    {
        c.A1 = c.S1 << 4;
        c.A1 = c.A1 + 2792u;
        c.A1 = c.S3 + c.A1;
        m.WriteU32(c.S2 + 8u, c.A1);
        c.A0 = 1u;
        c.A2 = c.S2;
        c.RA = 2147873780u;
        Dispatcher.Call(c, m, 2147967744u);
        c.RA = m.ReadU32(c.SP + 48u);
        c.S3 = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Same as the three-slot case (offsets 40, 44, 48). It makes no call before restoring the
    /// frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005F0FC(CpuContext c, IMemory m)
    {
        c.V0 = c.S1 << 2;
        c.V0 = c.V0 + 3032u;
        c.V0 = c.S3 + c.V0;
        m.WriteU32(c.S2 + 40u, c.V0);
        c.V0 = c.S1 << 6;
        c.V0 = c.V0 + 3072u;
        c.V0 = c.S3 + c.V0;
        m.WriteU32(c.S2 + 44u, c.V0);
        c.V0 = c.S1 << 3;
        c.V0 = c.V0 + 3712u;
        c.V0 = c.S3 + c.V0;
        m.WriteU32(c.S2 + 48u, c.V0);
        c.RA = m.ReadU32(c.SP + 48u);
        c.S3 = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Same as the two-slot case (offsets 52, 56). It makes no call before restoring the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005F130(CpuContext c, IMemory m)
    {
        c.V0 = c.S1 << 2;
        c.V0 = c.V0 + 3952u;
        c.V0 = c.S3 + c.V0;
        m.WriteU32(c.S2 + 52u, c.V0);
        c.V0 = c.S1 << 6;
        c.V0 = c.V0 + 3992u;
        c.V0 = c.S3 + c.V0;
        m.WriteU32(c.S2 + 56u, c.V0);
        c.RA = m.ReadU32(c.SP + 48u);
        c.S3 = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Same as the stride-36 case, including the conditional eight-halfword copy from the scratch
    /// buffer at SP+16 into record offsets 124..138.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005F154(CpuContext c, IMemory m)
    {
        c.A1 = c.S1 << 3;
        c.A1 = c.A1 + c.S1;
        c.A1 = c.A1 << 2;
        c.A1 = c.A1 + 4632u;
        c.A1 = c.S3 + c.A1;
        m.WriteU32(c.S2 + 28u, c.A1);
        c.A0 = 17u;
        c.A2 = c.S2;
        c.RA = 2147873144u;
        Dispatcher.Call(c, m, 2147967744u);
        c.A0 = c.S3;
        c.A1 = c.S1;
        c.RA = 2147873156u;
        Dispatcher.Call(c, m, 2147871396u);
        // A zero result from the routine at 2147871396 skips the copy, leaving offsets 124..138
        // unchanged.
        if (c.V0 == 0u)
        {
            c.A0 = c.S3;
        }
        else
        {
            c.A0 = c.S3;
            c.A1 = c.SP + 16u;
            c.RA = 2147873172u;
            Dispatcher.Call(c, m, 2147871036u);
            c.A0 = 0u;
            c.V1 = c.SP + 16u;
            c.A1 = c.S2;
            while (true)
            {
                c.V0 = (uint)m.ReadU16(c.V1);
                c.V1 = c.V1 + 2u;
                c.A0 = c.A0 + 1u;
                m.WriteU16(c.A1 + 124u, (ushort)c.V0);
                c.V0 = (uint)((int)c.A0 < 8 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.A1 = c.A1 + 2u;
                Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 2u;
        }
        c.RA = m.ReadU32(c.SP + 48u);
        c.S3 = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Same as the stride-16 case for slot 96 with A0 15, on an existing frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005F1C4(CpuContext c, IMemory m)
    {
        c.A1 = c.S1 << 4;
        c.A1 = c.A1 + 4792u;
        c.A1 = c.S3 + c.A1;
        m.WriteU32(c.S2 + 96u, c.A1);
        c.A0 = 15u;
        c.A2 = c.S2;
        c.RA = 2147873780u;
        Dispatcher.Call(c, m, 2147967744u);
        c.RA = m.ReadU32(c.SP + 48u);
        c.S3 = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Same as the stride-12 case for slot 92 with A0 14.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005F1DC(CpuContext c, IMemory m)
    {
        c.A1 = c.S1 << 1;
        c.A1 = c.A1 + c.S1;
        c.A1 = c.A1 << 2;
        c.A1 = c.A1 + 4872u;
        c.A1 = c.S3 + c.A1;
        m.WriteU32(c.S2 + 92u, c.A1);
        c.A0 = 14u;
        c.A2 = c.S2;
        c.RA = 2147873780u;
        Dispatcher.Call(c, m, 2147967744u);
        c.RA = m.ReadU32(c.SP + 48u);
        c.S3 = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Same as the stride-12 case for slot 100 with A0 16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005F1FC(CpuContext c, IMemory m)
    {
        c.A1 = c.S1 << 1;
        c.A1 = c.A1 + c.S1;
        c.A1 = c.A1 << 2;
        c.A1 = c.A1 + 4936u;
        c.A1 = c.S3 + c.A1;
        m.WriteU32(c.S2 + 100u, c.A1);
        c.A0 = 16u;
        c.A2 = c.S2;
        c.RA = 2147873780u;
        Dispatcher.Call(c, m, 2147967744u);
        c.RA = m.ReadU32(c.SP + 48u);
        c.S3 = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Same as the stride-12 case for slot 80 with A0 10.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005F21C(CpuContext c, IMemory m)
    {
        c.A1 = c.S1 << 1;
        c.A1 = c.A1 + c.S1;
        c.A1 = c.A1 << 2;
        c.A1 = c.A1 + 4968u;
        c.A1 = c.S3 + c.A1;
        m.WriteU32(c.S2 + 80u, c.A1);
        c.A0 = 10u;
        c.A2 = c.S2;
        c.RA = 2147873780u;
        Dispatcher.Call(c, m, 2147967744u);
        c.RA = m.ReadU32(c.SP + 48u);
        c.S3 = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Same as the stride-12 case for slot 68 with A0 7.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005F23C(CpuContext c, IMemory m)
    {
        c.A1 = c.S1 << 1;
        c.A1 = c.A1 + c.S1;
        c.A1 = c.A1 << 2;
        c.A1 = c.A1 + 5000u;
        c.A1 = c.S3 + c.A1;
        m.WriteU32(c.S2 + 68u, c.A1);
        c.A0 = 7u;
        c.A2 = c.S2;
        c.RA = 2147873780u;
        Dispatcher.Call(c, m, 2147967744u);
        c.RA = m.ReadU32(c.SP + 48u);
        c.S3 = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Same as the stride-12 case for slot 72 with A0 8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005F25C(CpuContext c, IMemory m)
    {
        c.A1 = c.S1 << 1;
        c.A1 = c.A1 + c.S1;
        c.A1 = c.A1 << 2;
        c.A1 = c.A1 + 5032u;
        c.A1 = c.S3 + c.A1;
        m.WriteU32(c.S2 + 72u, c.A1);
        c.A0 = 8u;
        c.A2 = c.S2;
        c.RA = 2147873780u;
        Dispatcher.Call(c, m, 2147967744u);
        c.RA = m.ReadU32(c.SP + 48u);
        c.S3 = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Same three-call sequence as its switch case. Only slot 84 depends on S1, while slots 88 and
    /// 108 get element 0 of their bases.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005F27C(CpuContext c, IMemory m)
    {
        c.A0 = 11u;
        c.A1 = c.S1 << 1;
        c.A1 = c.A1 + c.S1;
        c.A1 = c.A1 << 2;
        c.A1 = c.A1 + 5064u;
        c.A1 = c.S3 + c.A1;
        c.A2 = c.S2;
        m.WriteU32(c.S2 + 84u, c.A1);
        c.RA = 2147873440u;
        Dispatcher.Call(c, m, 2147967744u);
        c.A0 = 12u;
        c.A1 = c.S3 + 5160u;
        c.A2 = c.S2;
        m.WriteU32(c.S2 + 88u, c.A1);
        c.RA = 2147873460u;
        Dispatcher.Call(c, m, 2147967744u);
        c.A0 = 19u;
        c.A1 = c.S3 + 5280u;
        c.A2 = c.S2;
        m.WriteU32(c.A2 + 108u, c.A1);
        c.RA = 2147873780u;
        Dispatcher.Call(c, m, 2147967744u);
        c.RA = m.ReadU32(c.SP + 48u);
        c.S3 = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Same as the stride-12 case for slot 76 with A0 9.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005F2C8(CpuContext c, IMemory m)
    {
        c.A1 = c.S1 << 1;
        c.A1 = c.A1 + c.S1;
        c.A1 = c.A1 << 2;
        c.A1 = c.A1 + 5128u;
        c.A1 = c.S3 + c.A1;
        m.WriteU32(c.S2 + 76u, c.A1);
        c.A0 = 9u;
        c.A2 = c.S2;
        c.RA = 2147873780u;
        Dispatcher.Call(c, m, 2147967744u);
        c.RA = m.ReadU32(c.SP + 48u);
        c.S3 = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Same two-call sequence as its switch case. Slot 88 uses the stride of 20, and slot 84 is
    /// reset to S3+5064.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005F2E8(CpuContext c, IMemory m)
    {
        c.A0 = 12u;
        c.A1 = c.S1 << 2;
        c.A1 = c.A1 + c.S1;
        c.A1 = c.A1 << 2;
        c.A1 = c.A1 + 5160u;
        c.A1 = c.S3 + c.A1;
        c.A2 = c.S2;
        m.WriteU32(c.S2 + 88u, c.A1);
        c.RA = 2147873548u;
        Dispatcher.Call(c, m, 2147967744u);
        c.A0 = 21u;
        c.A1 = c.S3 + 5696u;
        c.A2 = c.S2;
        c.V0 = c.S3 + 5064u;
        m.WriteU32(c.A2 + 84u, c.V0);
        c.RA = 2147873780u;
        Dispatcher.Call(c, m, 2147967744u);
        c.RA = m.ReadU32(c.SP + 48u);
        c.S3 = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }
}
