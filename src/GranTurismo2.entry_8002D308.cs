/*
 * Runs a chain of routines on a local record at SP+24, choosing which ones by a selector byte read
 * from a fixed address. The record is set up through 0x8006AC68 and 0x8007DA80. A selector below
 * 10 then indexes a table of code addresses, and each case sets the flags S5, S6 and FP and the
 * pointer S7, or makes extra calls. A shared tail calls 0x8006AE28 and 0x8006B77C around a
 * halfword triple at 0x80030000-1824, then makes further calls chosen by those flags. S3 and S4
 * (the incoming A2 and A3) are the base values offset throughout.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>Recompiled from MIPS function: 0x8002D308</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8002D308(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 104u;
        m.WriteU32(c.SP + 76u, c.S3);
        c.S3 = c.A2;
        m.WriteU32(c.SP + 80u, c.S4);
        c.S4 = c.A3;
        m.WriteU32(c.SP + 88u, c.S6);
        // S5 and S6 start at 1, and FP and S7 at 0. So a selector of 10 or more, or table entry
        // 0x8002D53C, runs the S5 and S6 branches and skips entry_8002D20C.
        c.S6 = 1u;
        m.WriteU32(c.SP + 84u, c.S5);
        c.S5 = c.S6;
        m.WriteU32(c.SP + 96u, c.FP);
        c.FP = 0u;
        m.WriteU32(c.SP + 92u, c.S7);
        c.S7 = c.FP;
        // A0 is parked in the caller's first-argument home slot (SP+104 after the 104-byte frame)
        // because A0 is reused for every call. It is later passed as A0 to 0x8006B77C and as a
        // stack argument to entry_8002D12C.
        m.WriteU32(c.SP + 104u, c.A0);
        c.A0 = c.SP + 24u;
        c.V0 = 0x801D0000u;
        c.V0 = c.V0 - 26400u;
        c.V1 = 49020u;
        m.WriteU32(c.SP + 72u, c.S2);
        // S2 is a fixed address built from two constants. Byte +10 is the selector, and bytes +11
        // and +12 are indices used by case 0x8002D420.
        c.S2 = c.V0 + c.V1;
        m.WriteU32(c.SP + 100u, c.RA);
        m.WriteU32(c.SP + 68u, c.S1);
        m.WriteU32(c.SP + 64u, c.S0);
        // The SP+56 flag starts at 0. Only case 0x8002D3C4 sets it to 1, and it becomes
        // entry_8002D20C's stack argument.
        m.WriteU32(c.SP + 56u, 0u);
        c.S1 = (uint)(m.ReadU8(c.S2 + 10u));
        c.A1 = 4294967295u;
        c.RA = 0x8002D374;
        Dispatcher.Call(c, m, 0x8006AC68);
        c.S0 = c.SP + 24u;
        c.A0 = c.S0;
        c.A1 = 0x80090000u;
        c.T0 = m.ReadU32(c.SP + 104u);
        c.A1 = c.A1 + 12580u;
        // The record's word +16 takes the saved first argument before the 0x8007DA80 call, and its
        // word +20 takes a constant after it.
        m.WriteU32(c.S0 + 16u, c.T0);
        c.RA = 0x8002D390;
        Dispatcher.Call(c, m, 0x8007DA80);
        c.V0 = 0x280000u;
        c.V0 = c.V0 | 16504u;
        m.WriteU32(c.S0 + 20u, c.V0);
        // Selectors of 10 and above bypass the table and keep the default flags; the V0 set in
        // that branch is not used later.
        c.V0 = (c.S1 < 10u) ? 1u : 0u;
        bool skipDrawing = false;
        if (c.V0 == 0u)
        {
            c.V0 = 0x80030000u;
        }
        else
        {
            c.V0 = 0x80030000u;
            c.V0 = c.V0 - 3344u;
            // Each table entry is a 4-byte word at 0x80030000-3344 + selector*4; for example,
            // selector 3 reads offset 12. Each word is a code address and is matched against the
            // entry points below.
            c.V1 = c.S1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0)
            {
            // These flag settings match entry_8002D3C4: S5=S6=0, FP=1, SP+56=1, and S7 set to
            // 15316 bytes past the base 0x801D0000-26400.
            case 0x8002D3C4u:
                c.T0 = 1u;
                m.WriteU32(c.SP + 56u, c.T0);
                c.S5 = 0u;
                c.S6 = c.S5;
                c.FP = c.T0;
                c.V0 = 0x801D0000u;
                c.V0 = c.V0 - 26400u;
                c.S7 = c.V0 + 15316u;
                break;
            // Same as 0x8002D3C4 except SP+56 stays 0, so entry_8002D20C takes its zero-flag path.
            // Case 0x8002D404 differs from this one only in the S7 offset.
            case 0x8002D3E8u:
                c.S5 = 0u;
                c.S6 = c.S5;
                c.FP = 1u;
                c.V0 = 0x801D0000u;
                c.V0 = c.V0 - 26400u;
                c.S7 = c.V0 + 14988u;
                break;
            case 0x8002D404u:
                c.S5 = 0u;
                c.S6 = c.S5;
                c.FP = 1u;
                c.V0 = 0x801D0000u;
                c.V0 = c.V0 - 26400u;
                c.S7 = c.V0 + 15152u;
                break;
            case 0x8002D420u:
                // S5 and S6 are cleared and FP stays 0, so after these calls the tail runs only
                // its first 0x8006AE28/0x8006B77C pair.
                c.S6 = 0u;
                c.S5 = c.S6;
                c.A0 = c.SP + 24u;
                c.A2 = c.S3;
                c.A3 = c.S4 + 32u;
                c.S0 = 0x801D0000u;
                c.V1 = (uint)(m.ReadU8(c.S2 + 11u));
                c.S0 = c.S0 - 26400u;
                // The shifts and adds compute A1 = base + 5144 + 1640*b11 + 164*b12 + 4. The b11
                // term is ((b11*3*17)*4 + b11)*8, and the b12 term is (b12*5*8 + b12)*4. For b11=1
                // and b12=2 this gives base+7116.
                c.A1 = c.V1 << 1;
                c.A1 = c.A1 + c.V1;
                c.V0 = c.A1 << 4;
                c.A1 = c.A1 + c.V0;
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 + c.V1;
                c.A1 = c.A1 << 3;
                c.A1 = c.A1 + 5144u;
                c.V1 = (uint)(m.ReadU8(c.S2 + 12u));
                c.A1 = c.A1 + c.S0;
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.A1 = c.A1 + c.V0;
                c.A1 = c.A1 + 4u;
                c.RA = 0x8002D488;
                Dispatcher.Call(c, m, 0x8002D058);
                c.V0 = 0x80090000u;
                c.A1 = 49036u;
                c.A0 = m.ReadU32(c.V0 + 11884u);
                // S0 still holds the base, so A1 is base+49036. The result plus 68 is kept in S0
                // across the three lookups below.
                c.A1 = c.S0 + c.A1;
                c.RA = 0x8002D49C;
                Dispatcher.Call(c, m, 0x8007830C);
                c.S0 = c.V0 + 68u;
                c.A0 = c.S0;
                c.A1 = 1u;
                c.RA = 0x8002D4AC;
                // The three blocks differ only in the index passed to 0x8003D7B8 (1, 2, 3), the
                // constant at SP+20, and A3, which is S4+58, S4+67 and S4+76. Each lookup result
                // becomes entry_8002D12C's A1.
                Dispatcher.Call(c, m, 0x8003D7B8);
                c.V1 = 0x640000u;
                c.V1 = c.V1 | 49376u;
                c.A0 = c.SP + 24u;
                c.A1 = c.V0;
                c.A2 = c.S3;
                c.T0 = m.ReadU32(c.SP + 104u);
                c.A3 = c.S4 + 58u;
                m.WriteU32(c.SP + 20u, c.V1);
                // SP+16 and SP+20 become entry_8002D12C's S3 and S4, which it forwards to
                // 0x8007D024.
                m.WriteU32(c.SP + 16u, c.T0);
                c.RA = 0x8002D4D4;
                Dispatcher.Call(c, m, 0x8002D12C);
                c.A0 = c.S0;
                c.A1 = 2u;
                c.RA = 0x8002D4E0;
                Dispatcher.Call(c, m, 0x8003D7B8);
                c.V1 = 0xE00000u;
                c.V1 = c.V1 | 49264u;
                c.A0 = c.SP + 24u;
                c.A1 = c.V0;
                c.A2 = c.S3;
                c.T0 = m.ReadU32(c.SP + 104u);
                c.A3 = c.S4 + 67u;
                m.WriteU32(c.SP + 20u, c.V1);
                m.WriteU32(c.SP + 16u, c.T0);
                c.RA = 0x8002D508;
                Dispatcher.Call(c, m, 0x8002D12C);
                c.A0 = c.S0;
                c.A1 = 3u;
                c.RA = 0x8002D514;
                Dispatcher.Call(c, m, 0x8003D7B8);
                c.V1 = 0x100000u;
                c.V1 = c.V1 | 20640u;
                c.A0 = c.SP + 24u;
                c.A1 = c.V0;
                c.A2 = c.S3;
                c.T0 = m.ReadU32(c.SP + 104u);
                c.A3 = c.S4 + 76u;
                m.WriteU32(c.SP + 20u, c.V1);
                m.WriteU32(c.SP + 16u, c.T0);
                c.RA = 0x8002D53C;
                Dispatcher.Call(c, m, 0x8002D12C);
                break;
            // Entry 0x8002D53C goes straight to the tail with the default flags.
            case 0x8002D53Cu:
                break;
            // Entry 0x8002D634 skips the tail and only restores the frame.
            case 0x8002D634u:
                skipDrawing = true;
                break;
            default:
                // Any other address is run through the dispatcher, and this method returns at once
                // without its epilogue. The target must then finish the body and restore the saved
                // registers and SP, as entry_8002D3C4 and entry_8002D3E8 do.
                Dispatcher.Call(c, m, c.V0);
                return;
            }
        }
        if (!skipDrawing)
        {
            c.A0 = c.SP + 24u;
            c.V0 = 0x801C0000u;
            // S2 is reassigned here, so the selector base it held is no longer available.
            c.S2 = c.V0 + 27762u;
            c.A1 = c.S2;
            c.A2 = c.S3;
            c.A3 = c.S4 + 20u;
            m.WriteU32(c.SP + 16u, 0u);
            c.RA = 0x8002D55C;
            // The stack argument is 0. The result V1 sets the triple at 0x80030000-1824: +0 = S3 -
            // V1 - 2, +4 = V1 + 5, +2 = S4 + 15. With S3=200 and V1=60, this gives 138, 65 and
            // S4+15.
            Dispatcher.Call(c, m, 0x8006AE28);
            c.V1 = c.V0;
            c.S1 = 0x80030000u;
            c.S0 = c.S1 - 1824u;
            c.A1 = c.S0;
            c.V0 = c.S3 - c.V1;
            c.A0 = m.ReadU32(c.SP + 104u);
            c.V0 = c.V0 - 2u;
            m.WriteU16(c.S1 - 1824u, (ushort)(c.V0));
            c.V0 = c.V1 + 5u;
            m.WriteU16(c.S0 + 4u, (ushort)(c.V0));
            c.V0 = c.S4 + 15u;
            m.WriteU16(c.S0 + 2u, (ushort)(c.V0));
            c.RA = 0x8002D590;
            // The triple is shared static storage passed as A1; the second pair overwrites it
            // before its own 0x8006B77C call.
            Dispatcher.Call(c, m, 0x8006B77C);
            // S5 gates both this second pair (text address S2+7, offsets S4+58 and S4+53) and the
            // 0x8002D058 call at S4+70 below.
            if (c.S5 == 0u)
            {
                // Setting A0 in an empty branch has no effect, since every later call sets A0
                // again.
                c.A0 = c.SP + 24u;
            }
            else
            {
                c.A0 = c.SP + 24u;
                c.A1 = c.S2 + 7u;
                c.A2 = c.S3;
                c.A3 = c.S4 + 58u;
                m.WriteU32(c.SP + 16u, 0u);
                c.RA = 0x8002D5AC;
                Dispatcher.Call(c, m, 0x8006AE28);
                c.V1 = c.V0;
                c.A1 = c.S0;
                c.V0 = c.S3 - c.V1;
                c.A0 = m.ReadU32(c.SP + 104u);
                c.V0 = c.V0 - 2u;
                m.WriteU16(c.S1 - 1824u, (ushort)(c.V0));
                c.V0 = c.V1 + 5u;
                m.WriteU16(c.A1 + 4u, (ushort)(c.V0));
                c.V0 = c.S4 + 53u;
                m.WriteU16(c.A1 + 2u, (ushort)(c.V0));
                c.RA = 0x8002D5D8;
                Dispatcher.Call(c, m, 0x8006B77C);
            }
            if (c.S6 == 0u)
            {
                c.A0 = c.SP + 24u;
            }
            else
            {
                c.A0 = c.SP + 24u;
                c.V0 = 0x800B0000u;
                // A1 is the word loaded from 0x800B0000-27356, not that address itself.
                c.A1 = m.ReadU32(c.V0 - 27356u);
                c.A2 = c.S3;
                c.A3 = c.S4 + 32u;
                c.RA = 0x8002D5F4;
                Dispatcher.Call(c, m, 0x8002D058);
            }
            if (c.S5 == 0u)
            {
                c.A0 = c.SP + 24u;
            }
            else
            {
                c.A0 = c.SP + 24u;
                c.T0 = 0x801D0000u;
                c.T0 = c.T0 + 24200u;
                c.A1 = c.T0 + 208u;
                c.A2 = c.S3;
                c.A3 = c.S4 + 70u;
                c.RA = 0x8002D614;
                Dispatcher.Call(c, m, 0x8002D058);
            }
            // Only the 0x8002D3C4, 0x8002D3E8 and 0x8002D404 cases set FP. The S7 pointer and
            // SP+56 flag set there feed entry_8002D20C.
            if (c.FP == 0u)
            {
                c.A0 = c.SP + 24u;
            }
            else
            {
                c.A0 = c.SP + 24u;
                c.A1 = c.S7;
                c.A2 = c.S3;
                c.T0 = m.ReadU32(c.SP + 56u);
                c.A3 = c.S4 + 32u;
                m.WriteU32(c.SP + 16u, c.T0);
                c.RA = 0x8002D634;
                Dispatcher.Call(c, m, 0x8002D20C);
            }
        }
        // Restores all ten saved registers; the dispatcher's early return skips this.
        c.RA = m.ReadU32(c.SP + 100u);
        c.FP = m.ReadU32(c.SP + 96u);
        c.S7 = m.ReadU32(c.SP + 92u);
        c.S6 = m.ReadU32(c.SP + 88u);
        c.S5 = m.ReadU32(c.SP + 84u);
        c.S4 = m.ReadU32(c.SP + 80u);
        c.S3 = m.ReadU32(c.SP + 76u);
        c.S2 = m.ReadU32(c.SP + 72u);
        c.S1 = m.ReadU32(c.SP + 68u);
        c.S0 = m.ReadU32(c.SP + 64u);
        c.SP = c.SP + 104u;
        return;
    }
}
