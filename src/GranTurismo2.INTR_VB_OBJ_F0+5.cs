/*
 * Manages a table of handler addresses at 0x800A8C78 and a control word reached through the
 * pointer stored at 0x800A8C74. startIntrDMA passes the table with a count of 8 to 0x8008C8E0,
 * clears the control word and passes 3 and 0x8008C6B4 to 0x8008BCA8. INTR_DMA_OBJ_1CC installs or
 * removes the handler in one slot and sets or clears that slot's bit 16+n in the control word.
 * INTR_DMA_OBJ_4C reads flags from bits 24–30, calls the nonzero handlers for slots 0–6 until no
 * flag remains, then may report the control word and a value per slot to 0x8008DFF4.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void INTR_VB_OBJ_F0(CpuContext c, IMemory m)
    {
        // Clears A1 consecutive words starting at A0. With A1 = 0 nothing is written and V0 is
        // 0xFFFFFFFF. With A1 = 3, words at A0, A0+4 and A0+8 are cleared and A0 ends at A0+12.
        if (c.A1 == 0u)
        {
            c.V0 = c.A1 - 1;
            return;
        }

        c.V0 = c.A1 - 1;
        c.V1 = 0xFFFFFFFF;

        while (true)
        {
            m.WriteU32(c.A0 + 0, 0x00000000);
            c.V0 = c.V0 - 1;
            if (c.V0 == c.V1)
            {
                break;
            }

            c.A0 = c.A0 + 0x4;
            Irq.Poll(c, m);
        }

        c.A0 = c.A0 + 0x4;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void startIntrDMA(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 0x18;
        c.A0 = 0x800B0000;
        c.A0 = c.A0 - 0x7388;
        m.WriteU32(c.SP + 0x10, c.RA);
        c.A1 = 0x8;
        c.RA = 0x8008C680;
        Dispatcher.Call(c, m, 0x8008C8E0);
        c.A0 = 0x3;
        // Loads the control word's address from 0x800A8C74 and zeroes the word, so no flag or
        // enable bit survives setup.
        c.V0 = 0x800B0000;
        c.V0 = m.ReadU32(c.V0 - 0x738C);
        c.A1 = 0x80090000;
        c.A1 = c.A1 - 0x394C;
        m.WriteU32(c.V0 + 0, 0x00000000);
        c.RA = 0x8008C69C;
        Dispatcher.Call(c, m, 0x8008BCA8);
        // Returns the fixed address 0x8008C834 in V0.
        c.V0 = 0x80090000;
        c.V0 = c.V0 - 0x37CC;
        c.RA = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void INTR_DMA_OBJ_4C(CpuContext c, IMemory m)
    {
        // Saves S0–S5 and RA in a 0x30-byte frame, since the handler calls may change any of them.
        c.V0 = 0x800B0000;
        c.V0 = m.ReadU32(c.V0 - 0x738C);
        c.SP = c.SP - 0x30;
        m.WriteU32(c.SP + 0x28, c.RA);
        m.WriteU32(c.SP + 0x24, c.S5);
        m.WriteU32(c.SP + 0x20, c.S4);
        m.WriteU32(c.SP + 0x1C, c.S3);
        m.WriteU32(c.SP + 0x18, c.S2);
        m.WriteU32(c.SP + 0x14, c.S1);
        m.WriteU32(c.SP + 0x10, c.S0);
        c.V0 = m.ReadU32(c.V0 + 0);
        c.V0 = c.V0 >> 24;
        // S1 holds the seven flags in bits 24–30; the loop shifts it right, so bit 0 of S1 always
        // belongs to slot S0.
        c.S1 = c.V0 & 0x7F;
        if (c.S1 != 0)
        {
            c.S4 = 1;
            // S3 = 0x00FFFFFF, the mask of the low 24 bits kept when a flag is acknowledged.
            c.S3 = 0xFF0000;
            c.S3 = c.S3 | 0xFFFF;
            c.S5 = 0x800B0000;
            c.S5 = c.S5 - 0x7388;
            while (true)
            {
                if (c.S1 == 0)
                {
                    c.S0 = 0;
                }
                else
                {
                    c.S0 = 0;
                    c.S2 = c.S5;

                    while (true)
                    {
                        // Only slots 0–6 are visited; once S0 reaches 7 any flags left in S1 are
                        // dropped until the outer loop rereads them.
                        c.V0 = (int)c.S0 < 7 ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            c.V0 = c.S1 & 0x1;
                            break;
                        }

                        c.V0 = c.S1 & 0x1;
                        if (c.V0 == 0)
                        {
                            c.V0 = c.S0 + 24;
                        }
                        else
                        {
                            c.V0 = c.S0 + 24;
                            c.A0 = 0x800B0000;
                            c.A0 = m.ReadU32(c.A0 - 0x738C);
                            // ANDs the control word with (1 << (n+24)) | 0x00FFFFFF; for slot 2
                            // that is 0x04FFFFFF, which keeps the low 24 bits and bit 26 and
                            // clears every other bit from 24 to 31.
                            c.V0 = c.S4 << (int)(c.V0 & 31);
                            c.V1 = m.ReadU32(c.A0 + 0);
                            c.V0 = c.V0 | c.S3;
                            c.V1 = c.V1 & c.V0;
                            m.WriteU32(c.A0 + 0, c.V1);
                            // A zero slot is skipped, so a flag with no installed handler is
                            // acknowledged without a call.
                            c.V0 = m.ReadU32(c.S2 + 0);
                            if (c.V0 != 0)
                            {
                                c.RA = 0x8008C75C;
                                Dispatcher.Call(c, m, c.V0);
                            }
                        }

                        c.S2 = c.S2 + 0x4;
                        c.S1 = c.S1 >> 1;
                        if (c.S1 == 0)
                        {
                            c.S0 = c.S0 + 1;
                            break;
                        }

                        c.S0 = c.S0 + 1;
                        Irq.Poll(c, m);
                    }
                }

                // Rereads the flags after each pass, so flags raised by a handler are served
                // before the method returns.
                c.V0 = 0x800B0000;
                c.V0 = m.ReadU32(c.V0 - 0x738C);
                c.V0 = m.ReadU32(c.V0 + 0);
                c.V0 = c.V0 >> 24;
                c.S1 = c.V0 & 0x7F;
                if (c.S1 == 0)
                {
                    break;
                }

                Irq.Poll(c, m);
            }
        }

        // Reports when the top byte is exactly 0x80 or, failing that, when bit 15 is set;
        // 0x80001234 and 0x00008000 both qualify, while 0x81000000 does not.
        c.A1 = 0x800B0000;
        c.A1 = m.ReadU32(c.A1 - 0x738C);
        c.V0 = m.ReadU32(c.A1 + 0);
        c.V1 = 0xFF000000;
        c.V0 = c.V0 & c.V1;
        c.V1 = 0x80000000;
        if (c.V0 != c.V1)
        {
            c.V0 = m.ReadU32(c.A1 + 0);
            c.V0 = c.V0 & 0x8000;
        }

        if (c.V0 != 0)
        {
            c.A0 = 0x80090000;
            c.A0 = c.A0 + 0xF44;
            c.A1 = m.ReadU32(c.A1 + 0);
            c.S0 = 0;
            c.RA = 0x8008C7DC;
            // First passes 0x80090F44 and the whole control word, then seven calls with
            // 0x80090F60, the slot index 0–6 and the word at index × 16 in the array whose address
            // is stored at 0x800A8C98.
            Dispatcher.Call(c, m, 0x8008DFF4);
            while (true)
            {
                c.A0 = 0x80090000;
                c.A0 = c.A0 + 0xF60;
                c.A1 = c.S0;
                c.V0 = 0x800B0000;
                c.V0 = m.ReadU32(c.V0 - 0x7368);
                c.V1 = c.S0 << 4;
                c.V1 = c.V1 + c.V0;
                c.A2 = m.ReadU32(c.V1 + 0);
                c.S0 = c.S0 + 1;
                c.RA = 0x8008C804;
                Dispatcher.Call(c, m, 0x8008DFF4);
                c.V0 = (int)c.S0 < 7 ? 1u : 0u;
                if (c.V0 == 0)
                {
                    break;
                }

                Irq.Poll(c, m);
            }
        }

        c.RA = m.ReadU32(c.SP + 0x28);
        c.S5 = m.ReadU32(c.SP + 0x24);
        c.S4 = m.ReadU32(c.SP + 0x20);
        c.S3 = m.ReadU32(c.SP + 0x1C);
        c.S2 = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x30;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void INTR_DMA_OBJ_1CC(CpuContext c, IMemory m)
    {
        // A0 is the slot index and A1 the new handler; V1 addresses slot 0x800A8C78 + index × 4
        // with no range check, and the old handler is returned in V0.
        c.A2 = c.A0;
        c.V1 = 0x800B0000;
        c.V1 = c.V1 - 0x7388;
        c.V0 = c.A2 << 2;
        c.V1 = c.V0 + c.V1;
        c.A3 = m.ReadU32(c.V1 + 0);
        c.A0 = c.A1;
        // Installing the handler that is already there writes nothing before the poll and the call
        // to 0x8008C8D8.
        if (c.A0 == c.A3)
        {
            c.V0 = c.A3;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x8008C8D8);
            return;
        }

        c.V0 = c.A3;
        if (c.A0 == 0)
        {
            c.V0 = 0xFF0000;
        }
        else
        {
            c.V0 = 0xFF0000;
            c.A1 = 0x800B0000;
            c.A1 = m.ReadU32(c.A1 - 0x738C);
            c.V0 = c.V0 | 0xFFFF;
            m.WriteU32(c.V1 + 0, c.A0);
            c.A0 = m.ReadU32(c.A1 + 0);
            c.V1 = c.A2 + 16;
            c.A0 = c.A0 & c.V0;
            c.V0 = 1;
            // Sets bit 16+index and bit 23 and clears the top byte. Index 2 gives bits 18 and 23.
            // The shift count is masked to 5 bits, so index 16 wraps to bit 0.
            c.V0 = c.V0 << (int)(c.V1 & 31);
            c.V1 = 0x800000;
            c.V0 = c.V0 | c.V1;
            c.A0 = c.A0 | c.V0;
            m.WriteU32(c.A1 + 0, c.A0);
            c.V0 = c.A3;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x8008C8D8);
            return;
        }

        // Removing a handler clears the slot, keeps bit 23 set, clears bit 16+index and the top
        // byte, and then runs INTR_DMA_OBJ_270 instead of 0x8008C8D8.
        c.A1 = 0x800B0000;
        c.A1 = m.ReadU32(c.A1 - 0x738C);
        c.V0 = c.V0 | 0xFFFF;
        m.WriteU32(c.V1 + 0, 0x00000000);
        c.V1 = m.ReadU32(c.A1 + 0);
        c.A0 = c.A2 + 16;
        c.V1 = c.V1 & c.V0;
        c.V0 = 0x800000;
        c.V1 = c.V1 | c.V0;
        c.V0 = 1;
        c.V0 = c.V0 << (int)(c.A0 & 31);
        c.V0 = ~(0x00000000 | c.V0);
        c.V1 = c.V1 & c.V0;
        m.WriteU32(c.A1 + 0, c.V1);
        c.V0 = c.A3;
        INTR_DMA_OBJ_270(c, m);
        return;
    }

    /// <summary>
    /// Has no body, so the removal path of INTR_DMA_OBJ_1CC does nothing after writing the control
    /// word.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void INTR_DMA_OBJ_270(CpuContext c, IMemory m)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void INTR_DMA_OBJ_278(CpuContext c, IMemory m)
    {
        // Same word-clearing loop as INTR_VB_OBJ_F0: A1 words from A0, with A0 ending one word
        // past the last one cleared.
        if (c.A1 == 0)
        {
            c.V0 = c.A1 - 1;
            return;
        }

        c.V0 = c.A1 - 1;
        c.V1 = 0xFFFFFFFF;

        while (true)
        {
            m.WriteU32(c.A0 + 0, 0x00000000);
            c.V0 = c.V0 - 1;
            if (c.V0 == c.V1)
            {
                break;
            }

            c.A0 = c.A0 + 0x4;
            Irq.Poll(c, m);
        }

        c.A0 = c.A0 + 0x4;
    }
}
