/*
 * Advances a state machine kept in the structure whose address is read from a fixed global, and
 * returns a status code in V0; -1 means no branch set one. A0 chooses the mode: 0 first resets the
 * structure and then steps like mode 1, and any other value except 1 returns -1 at once. A step
 * reads the state at offset 0 and branches through a word table. Several states then pick a
 * halfword from the list at offset 12 by the index at offset 16 to choose a result block. The
 * prologue saves S0, S1, S2 and RA in a 32-byte frame, which every exit except the Dispatcher.Call
 * fallbacks unwinds.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_funcA(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        // S1 carries the return code; it stays -1 unless a branch sets another.
        c.S1 = 4294967295u;
        c.V0 = 2149384192u;
        m.WriteU32(c.SP + 16u, c.S0);
        // S0 keeps the structure address for the whole method, including the block at S0 + 32768
        // used by the call checks.
        c.S0 = m.ReadU32(c.V0 - 27476u);
        c.V0 = 1u;
        m.WriteU32(c.SP + 28u, c.RA);
        if (c.A0 == c.V0)
        {
            m.WriteU32(c.SP + 24u, c.S2);
            goto L_8004D258;
        }
        m.WriteU32(c.SP + 24u, c.S2);
        // This test is signed: modes 2 and up, and negative modes through the next check, return
        // -1 with no other effect.
        c.V0 = unchecked((int)c.A0 < 2) ? 1u : 0u;
        if (c.V0 == 0u)
        {
            c.V0 = c.S1;
            goto L_8004DA08;
        }
        c.V0 = c.S1;
        if (c.A0 != 0u)
        {
            goto L_8004DA08;
        }
        // The mode 0 reset writes fixed addresses to offsets 40 and 44 and clears the halfword at
        // 76, then joins the mode 1 step.
        c.V0 = 2149515264u;
        c.V0 = c.V0 - 2266u;
        m.WriteU32(c.S0 + 40u, c.V0);
        c.V0 = 2148073472u;
        c.V0 = c.V0 - 1336u;
        m.WriteU16(c.S0 + 76u, (ushort)0);
        m.WriteU32(c.S0 + 44u, c.V0);
        c.RA = 2147949452u;
        Dispatcher.Call(c, m, 2147938128u);
        goto L_8004D258;
        L_8004D258:
        c.V1 = unchecked((uint)(short)m.ReadU16(c.S0));
        // This test is unsigned, so any state outside 0..5, negative ones included, returns -1.
        c.V0 = c.V1 < 6u ? 1u : 0u;
        if (c.V0 == 0u)
        {
            goto L_8004D9F4;
        }
        c.V0 = 2148073472u;
        c.V0 = c.V0 - 1328u;
        // Entries are 4 bytes, so state 3 reads the table base plus 12.
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.V1);
        switch (c.V0)
        {
            case 2147949500u: goto L_8004D30C;
            case 2147949564u: goto L_8004D46C;
            case 2147949668u: goto L_8004D65C;
            case 2147949788u: goto L_8004D904;
            case 2147949852u: goto L_8004D740;
            case 2147949892u: goto L_8004D79C;
            case 2147950000u: goto L_8004D9B8;
            case 2147950084u: goto L_8004D930;
            case 2147950092u: goto L_8004D9A0;
            case 2147950136u: goto L_8004D9F4;
            // A word not listed here is handed to Dispatcher.Call, and the method returns at once,
            // skipping the restore at the end.
            default: Dispatcher.Call(c, m, c.V0); return;
        }
        // Reads a second-level value from the list and, for 0..4, branches through another word
        // table to one of the shared result blocks.
        L_8004D30C:
        c.V0 = unchecked((uint)(short)m.ReadU16(c.S0 + 16u));
        c.V1 = m.ReadU32(c.S0 + 12u);
        c.V0 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V1 = unchecked((uint)(short)m.ReadU16(c.V1));
        c.V0 = c.V1 < 5u ? 1u : 0u;
        if (c.V0 == 0u)
        {
            goto L_8004D9F4;
        }
        c.V0 = 2148073472u;
        c.V0 = c.V0 - 1304u;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.V1);
        switch (c.V0)
        {
            case 2147949564u: goto L_8004D46C;
            case 2147949852u: goto L_8004D740;
            case 2147950084u: goto L_8004D930;
            case 2147950092u: goto L_8004D9A0;
            case 2147950136u: goto L_8004D9F4;
            default: Dispatcher.Call(c, m, c.V0); return;
        }
        // Passes the word at S0 + 32768 + 9896 and the index to a call; a nonzero result returns
        // 29.
        L_8004D46C:
        c.V0 = 32768u;
        c.S2 = c.S0 + c.V0;
        c.A0 = m.ReadU32(c.S2 + 9896u);
        c.A1 = unchecked((uint)(short)m.ReadU16(c.S0 + 16u));
        c.S1 = 29u;
        c.RA = 2147949588u;
        Dispatcher.Call(c, m, 2147918036u);
        if (c.V0 != 0u)
        {
            c.V0 = c.S1;
            goto L_8004DA08;
        }
        c.V0 = c.S1;
        c.A1 = 2149515264u;
        c.A1 = c.A1 + 1760u;
        c.V1 = unchecked((uint)(short)m.ReadU16(c.S0 + 16u));
        c.A0 = m.ReadU32(c.S2 + 9896u);
        // Computes 612 times the index through shifts and adds (9x, plus 144x, times 4). Index 2
        // gives 1224, so the byte comes from the fixed base + 1760 + 1224 + 670.
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A1;
        c.S0 = m.ReadU8(c.V0 + 670u);
        c.S1 = 32u;
        c.RA = 2147949648u;
        Dispatcher.Call(c, m, 2147917824u);
        // This compare is signed: a byte below the call's result returns 9, otherwise 32.
        c.S0 = unchecked((int)c.S0 < (int)c.V0 ? 1u : 0u);
        if (c.S0 == 0u)
        {
            c.V0 = c.S1;
            goto L_8004DA08;
        }
        c.V0 = c.S1;
        c.S1 = 9u;
        goto L_8004D9F4;
        // Maps the list value: 1 keeps -1, 0 returns 34 or 36 depending on a call, 2 returns 4,
        // and 4 takes the store-and-call path that returns 1.
        L_8004D65C:
        c.A1 = unchecked((uint)(short)m.ReadU16(c.S0 + 16u));
        c.V0 = m.ReadU32(c.S0 + 12u);
        c.V1 = c.A1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V1 = unchecked((uint)(short)m.ReadU16(c.V0));
        c.V0 = 1u;
        if (c.V1 == c.V0)
        {
            c.A0 = c.V1;
            goto L_8004D9F4;
        }
        c.A0 = c.V1;
        // Negative values end at 36, along with 3 and values above 4.
        c.V0 = unchecked((int)c.V1) < 2 ? 1u : 0u;
        if (c.V0 == 0u)
        {
            c.V0 = 2u;
            goto L_8004D6F4;
        }
        c.V0 = 2u;
        if (c.V1 == 0u)
        {
            c.S1 = 36u;
            goto L_8004D6AC;
        }
        c.S1 = 36u;
        c.V0 = c.S1;
        goto L_8004DA08;
        L_8004D6AC:
        c.V0 = 32768u;
        c.V0 = c.S0 + c.V0;
        c.A0 = m.ReadU32(c.V0 + 9896u);
        c.S1 = 34u;
        c.RA = 2147949772u;
        Dispatcher.Call(c, m, 2147918036u);
        if (c.V0 != 0u)
        {
            c.V0 = c.S1;
            goto L_8004DA08;
        }
        c.V0 = c.S1;
        c.S1 = 36u;
        goto L_8004D9F4;
        L_8004D6F4:
        if (c.A0 == c.V0)
        {
            c.V0 = 4u;
            goto L_8004D930;
        }
        c.V0 = 4u;
        if (c.A0 != c.V0)
        {
            c.S1 = 36u;
            goto L_8004D9F4;
        }
        c.S1 = 36u;
        c.V0 = 2149515264u;
        goto L_8004D9A4;
        L_8004D740:
        c.S1 = 5u;
        goto L_8004D9F4;
        // Passes the address S0+2360 and the index to a call: a nonzero result returns 7, and zero
        // returns 8.
        L_8004D784:
        c.A0 = c.S0 + 2360u;
        c.A1 = unchecked((uint)(short)m.ReadU16(c.S0 + 16u));
        c.S1 = 7u;
        c.RA = 2147949876u;
        Dispatcher.Call(c, m, 2147915460u);
        if (c.V0 != 0u)
        {
            c.V0 = c.S1;
            goto L_8004DA08;
        }
        c.V0 = c.S1;
        c.S1 = 8u;
        goto L_8004D9F4;
        // Uses the same mapping as L_8004D65C with 17 as the default; value 0 calls with S0+2360
        // and returns 7 on nonzero, 17 on zero.
        L_8004D79C:
        c.A1 = unchecked((uint)(short)m.ReadU16(c.S0 + 16u));
        c.V0 = m.ReadU32(c.S0 + 12u);
        c.V1 = c.A1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V1 = unchecked((uint)(short)m.ReadU16(c.V0));
        c.V0 = 1u;
        if (c.V1 == c.V0)
        {
            c.A0 = c.V1;
            goto L_8004D9F4;
        }
        c.A0 = c.V1;
        c.V0 = unchecked((int)c.V1) < 2 ? 1u : 0u;
        if (c.V0 == 0u)
        {
            c.V0 = 2u;
            goto L_8004D88C;
        }
        c.V0 = 2u;
        if (c.V1 == 0u)
        {
            c.S1 = 17u;
            goto L_8004D7F8;
        }
        c.S1 = 17u;
        c.V0 = c.S1;
        goto L_8004DA08;
        L_8004D7F8:
        c.A0 = c.S0 + 2360u;
        c.RA = 2147949984u;
        Dispatcher.Call(c, m, 2147915460u);
        if (c.V0 != 0u)
        {
            c.S1 = 7u;
            goto L_8004D9F4;
        }
        c.S1 = 7u;
        c.S1 = 17u;
        goto L_8004D9F4;
        L_8004D88C:
        if (c.A0 == c.V0)
        {
            c.V0 = 4u;
            goto L_8004D930;
        }
        c.V0 = 4u;
        if (c.A0 != c.V0)
        {
            c.S1 = 17u;
            goto L_8004D9F4;
        }
        c.S1 = 17u;
        c.V0 = 2149515264u;
        goto L_8004D9A4;
        // This state's second-level dispatch uses a third word table; its switch also lists
        // L_8004D784.
        L_8004D904:
        c.V0 = unchecked((uint)(short)m.ReadU16(c.S0 + 16u));
        c.V1 = m.ReadU32(c.S0 + 12u);
        c.V0 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V1 = unchecked((uint)(short)m.ReadU16(c.V1));
        c.V0 = c.V1 < 5u ? 1u : 0u;
        if (c.V0 == 0u)
        {
            goto L_8004D9F4;
        }
        c.V0 = 2148073472u;
        c.V0 = c.V0 - 1280u;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.V1);
        switch (c.V0)
        {
            case 2147949852u: goto L_8004D740;
            case 2147949860u: goto L_8004D784;
            case 2147950084u: goto L_8004D930;
            case 2147950092u: goto L_8004D9A0;
            case 2147950136u: goto L_8004D9F4;
            default: Dispatcher.Call(c, m, c.V0); return;
        }
        L_8004D930:
        c.S1 = 4u;
        goto L_8004D9F4;
        // L_8004D6F4 and L_8004D88C load the same high address into V0 and enter at L_8004D9A4.
        L_8004D9A0:
        c.V0 = 2149515264u;
        L_8004D9A4:
        c.V0 = c.V0 - 2164u;
        // Offset 36 now holds a fixed address, which gt2_main_func_11 reads from the same
        // structure as a call argument; this path returns 1.
        m.WriteU32(c.S0 + 36u, c.V0);
        c.RA = 2147950108u;
        Dispatcher.Call(c, m, 2147938208u);
        c.S1 = 1u;
        goto L_8004D9F4;
        // Uses the same mapping again with 22 as the default; value 4 enters through L_8004D9A0,
        // which builds the same address.
        L_8004D9B8:
        c.A1 = unchecked((uint)(short)m.ReadU16(c.S0 + 16u));
        c.V0 = m.ReadU32(c.S0 + 12u);
        c.V1 = c.A1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V1 = unchecked((uint)(short)m.ReadU16(c.V0));
        c.V0 = 1u;
        if (c.V1 == c.V0)
        {
            c.A0 = c.V1;
            goto L_8004D9F4;
        }
        c.A0 = c.V1;
        c.V0 = unchecked((int)c.V1) < 2 ? 1u : 0u;
        if (c.V0 == 0u)
        {
            c.V0 = 2u;
            goto L_8004DA14;
        }
        c.V0 = 2u;
        if (c.V1 == 0u)
        {
            c.S1 = 22u;
            goto L_8004DA0C;
        }
        c.S1 = 22u;
        c.V0 = c.S1;
        goto L_8004DA08;
        L_8004DA0C:
        c.A0 = c.S0 + 2360u;
        c.RA = 2147950124u;
        Dispatcher.Call(c, m, 2147915460u);
        if (c.V0 != 0u)
        {
            c.S1 = 7u;
            goto L_8004D9F4;
        }
        c.S1 = 7u;
        c.S1 = 22u;
        goto L_8004D9F4;
        L_8004DA14:
        if (c.A0 == c.V0)
        {
            c.V0 = 4u;
            goto L_8004D930;
        }
        c.V0 = 4u;
        if (c.A0 == c.V0)
        {
            c.S1 = 22u;
            goto L_8004D9A0;
        }
        c.S1 = 22u;
        c.V0 = c.S1;
        goto L_8004DA08;
        // Shared exits: the first copies S1 into V0, and L_8004DA08 restores the saved registers
        // and pops the frame, leaving V0 as the result.
        L_8004D9F4:
        c.V0 = c.S1;
        L_8004DA08:
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
