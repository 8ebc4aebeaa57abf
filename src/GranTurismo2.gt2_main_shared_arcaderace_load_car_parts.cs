/*
 * Fills the record in A1 (held in S0) from the record in A0 (held in S1). After an initial call on
 * the destination and a global mode check, it runs a fixed chain of lookups. Each lookup sends a
 * small selector number and a halfword id read from the destination to routine 2147970860. The V0
 * result is then passed, with the destination and one table from the 2148073472 block, to the
 * shared routine 2147972660. The final lookup's result is merged into the destination's first word
 * instead.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcaderace_load_car_parts(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A1;
        m.WriteU32(c.SP + 24u, c.RA);
        // The destination is the only argument here, the same first call arcadegt_func1 makes.
        c.A0 = c.S0;
        c.RA = 2147971040u; Dispatcher.Call(c, m, 2147969568u);
        c.V0 = 2148073472u;
        c.V1 = m.ReadU32(c.V0 + 10360u);
        c.V0 = 2u;
        // Only when the global word at 2148073472+10360 equals 2 does this set bit 64 in
        // destination byte 122 and copy source byte 58 to destination byte 121. racemenu_func7
        // stores 3 in that word, so right after it runs this branch is skipped.
        if(c.V1 == c.V0) {
            c.V0 = (uint)(m.ReadU8(c.S0 + 122u));
            c.V0 = c.V0 | 64u;
            m.WriteU8(c.S0 + 122u, (byte)c.V0);
            c.V0 = (uint)(m.ReadU8(c.S1 + 58u));
            m.WriteU8(c.S0 + 121u, (byte)c.V0);
        }
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 11188u;
        c.A1 = c.S1;
        c.A2 = c.S0;
        c.RA = 2147971108u; Dispatcher.Call(c, m, 2147972660u);
        // In each pair, the halfword at a destination offset and a selector (here 16 and 17) go to
        // 2147970860, and its V0 becomes A1 for 2147972660. The later pairs use offsets 28, 40,
        // 18, 6, 20, 14, 52 and 54 with selectors 5, 12, 18, 1, 21, 13, 27 and 28.
        c.A1 = (uint)(m.ReadU16(c.S0 + 16u));
        c.A0 = 17u;
        c.RA = 2147971120u; Dispatcher.Call(c, m, 2147970860u);
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 10400u;
        c.A1 = c.V0;
        c.A2 = c.S0;
        c.RA = 2147971140u; Dispatcher.Call(c, m, 2147972660u);
        c.A1 = (uint)(m.ReadU16(c.S0 + 28u));
        c.A0 = 5u;
        c.RA = 2147971152u; Dispatcher.Call(c, m, 2147970860u);
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 10456u;
        c.A1 = c.V0;
        c.A2 = c.S0;
        c.RA = 2147971172u; Dispatcher.Call(c, m, 2147972660u);
        c.A1 = (uint)(m.ReadU16(c.S0 + 40u));
        c.A0 = 12u;
        c.RA = 2147971184u; Dispatcher.Call(c, m, 2147970860u);
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 10468u;
        c.A1 = c.V0;
        c.A2 = c.S0;
        c.RA = 2147971204u; Dispatcher.Call(c, m, 2147972660u);
        c.A1 = (uint)(m.ReadU16(c.S0 + 18u));
        c.A0 = 18u;
        c.RA = 2147971216u; Dispatcher.Call(c, m, 2147970860u);
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 10496u;
        c.A1 = c.V0;
        c.A2 = c.S0;
        c.RA = 2147971236u; Dispatcher.Call(c, m, 2147972660u);
        c.A0 = 1u;
        c.A1 = (uint)(m.ReadU16(c.S0 + 6u));
        // Destination bytes 94 and 95 are both set to 128 before the selector-1 lookup on halfword
        // 6.
        c.V0 = 128u;
        m.WriteU8(c.S0 + 94u, (byte)c.V0);
        m.WriteU8(c.S0 + 95u, (byte)c.V0);
        c.RA = 2147971260u; Dispatcher.Call(c, m, 2147970860u);
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 10444u;
        c.A1 = c.V0;
        c.A2 = c.S0;
        c.RA = 2147971280u; Dispatcher.Call(c, m, 2147972660u);
        c.A1 = (uint)(m.ReadU16(c.S0 + 20u));
        c.A0 = 21u;
        c.RA = 2147971292u; Dispatcher.Call(c, m, 2147970860u);
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 10572u;
        c.A1 = c.V0;
        c.A2 = c.S0;
        c.RA = 2147971312u; Dispatcher.Call(c, m, 2147972660u);
        c.A1 = (uint)(m.ReadU16(c.S0 + 14u));
        c.A0 = 13u;
        c.RA = 2147971324u; Dispatcher.Call(c, m, 2147970860u);
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 10376u;
        c.A1 = c.V0;
        c.A2 = c.S0;
        c.RA = 2147971344u; Dispatcher.Call(c, m, 2147972660u);
        c.A1 = (uint)(m.ReadU16(c.S0 + 52u));
        c.A0 = 27u;
        c.RA = 2147971356u; Dispatcher.Call(c, m, 2147970860u);
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 10384u;
        c.A1 = c.V0;
        c.A2 = c.S0;
        c.RA = 2147971376u; Dispatcher.Call(c, m, 2147972660u);
        c.A1 = (uint)(m.ReadU16(c.S0 + 54u));
        c.A0 = 28u;
        c.RA = 2147971388u; Dispatcher.Call(c, m, 2147970860u);
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 10392u;
        c.A1 = c.V0;
        c.A2 = c.S0;
        c.RA = 2147971408u; Dispatcher.Call(c, m, 2147972660u);
        c.A1 = (uint)(m.ReadU16(c.S0 + 56u));
        c.A0 = 29u;
        c.RA = 2147971420u; Dispatcher.Call(c, m, 2147970860u);
        // The selector-29 result goes through no table. Bits 0-4 of its byte 7 move to bits 8-12
        // and are ORed with its first word, and the result becomes the destination's first word.
        // Example: byte 7 = 0x25 masks to 5, shifted to 0x500.
        c.V1 = (uint)(m.ReadU8(c.V0 + 7u));
        c.V0 = m.ReadU32(c.V0);
        c.V1 = c.V1 & 31u;
        c.V1 = c.V1 << 8;
        c.V0 = c.V0 | c.V1;
        m.WriteU32(c.S0, c.V0);
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

}
