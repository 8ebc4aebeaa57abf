/*
 * Routines that work on a shared register set (CpuContext) and address space (IMemory): arguments
 * come in A0–A3, results go out in V0, callers load RA with the address after the call site before
 * each Dispatcher.Call, and callees that call further save RA and any S registers they use in a
 * frame cut from SP. The main routine, func_80011384, loops under control of bytes at
 * 0x801EF5F0–0x801EF5F3 and a halfword at 0x801EF5FE. Each step prepares a stack object with
 * func_80011B5C, starts it with 0x80011BB8, polls 0x800833E8 until it reports 0 or 1, closes it
 * with 0x80011B90, and picks the next step from a jump table. It also uses func_800117B4 to copy
 * two 20-byte blocks from 0x801C98E0 into 0x800A6EEC. The remaining routines rearrange their
 * arguments into records or register order for other calls, and func_8001191C ends by running a
 * callback taken from its second argument.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011384(CpuContext c, IMemory m)
    {
        // Reserves a 0x240-byte frame: RA and S0–S2 go to its top (0x230–0x23C), and the object
        // built by func_80011B5C lives at SP+0x10, whose byte at offset 0x21C is read later at
        // SP+0x22C.
        c.SP -= 0x240;
        m.WriteU32(c.SP + 0x23C, c.RA);
        m.WriteU32(c.SP + 0x238, c.S2);
        m.WriteU32(c.SP + 0x234, c.S1);
        m.WriteU32(c.SP + 0x230, c.S0);
        // Each Dispatcher.Call is preceded by loading RA with the address just past the call site,
        // so the callee sees the same return address the CPU's own call would leave.
        c.RA = 0x8001139C;
        Dispatcher.Call(c, m, 0x80011178);
        c.S0 = 0x801F0000;
        // Signed byte at 0x801F0000 - 0xA10 = 0x801EF5F0; the block below runs only while it is
        // zero and sets it to 1, so later entries skip it.
        c.V0 = (uint)(sbyte)m.ReadU8(c.S0 - 0xA10);
        if (c.V0 == 0x0)
        {
            c.RA = 0x800113B8;
            Dispatcher.Call(c, m, 0x8001636C);
            c.V0 = 0x1;
            m.WriteU8(c.S0 - 0xA10, (byte)c.V0);
            // Prepares the stack object, then passes it with A1 = 0x80050000 - 0x4700 = 0x8004B900
            // to 0x80011BB8.
            c.A0 = c.SP + 0x10;
            c.RA = 0x800113C8;
            Dispatcher.Call(c, m, 0x80011B5C);
            c.A0 = c.SP + 0x10;
            c.A1 = 0x80050000;
            c.A1 -= 0x4700;
            c.RA = 0x800113D8;
            Dispatcher.Call(c, m, 0x80011BB8);
            // Waits on 0x800833E8: a result of 2 or more, or a negative result, polls interrupts
            // and asks again; only 0 or 1 leaves the loop. With V1 = 3 the signed test 3 < 2 fails
            // and the loop repeats; with V1 = -1 the first test passes but the second fails, so it
            // also repeats.
            while (true)
            {
                c.A0 = c.SP + 0x10;
                c.RA = 0x800113E0;
                Dispatcher.Call(c, m, 0x800833E8);
                c.V1 = c.V0;
                c.V0 = (int)c.V1 < 0x2 ? 1u : 0u;
                if (c.V0 == 0x0)
                {
                    Irq.Poll(c, m);
                    continue;
                }
                if ((int)c.V1 >= 0x0)
                {
                    break;
                }
                c.A0 = c.SP + 0x10;
                Irq.Poll(c, m);
            }
            // Ends the wait with the same object and A1 = 2; every wait sequence below closes the
            // same way.
            c.A0 = c.SP + 0x10;
            c.A1 = 0x2;
            c.RA = 0x80011400;
            Dispatcher.Call(c, m, 0x80011B90);
        }
        // S0 is set before the call and adjusted after it: 0x801D0000 - 0x6720 = 0x801C98E0 is the
        // source passed to func_800117B4, then +0xB8 gives 0x801C9998, whose halfwords at +0x44
        // and +0x46 (0x801C99DC, 0x801C99DE) are zeroed after 0x800111DC returns.
        c.S0 = 0x801D0000;
        c.RA = 0x80011408;
        Dispatcher.Call(c, m, 0x8001636C);
        c.S0 -= 0x6720;
        c.A0 = c.S0;
        c.RA = 0x80011414;
        Dispatcher.Call(c, m, 0x800117B4);
        c.S0 += 0xB8;
        c.RA = 0x8001141C;
        Dispatcher.Call(c, m, 0x800111DC);
        c.V0 = 0x801F0000;
        m.WriteU16(c.S0 + 0x44, 0x0);
        m.WriteU16(c.S0 + 0x46, 0x0);
        // Signed byte at 0x801EF5F2 selects the start: 2 sets menu and goes straight to the block
        // that waits on 0x8004B2CC; any other value first takes the pass that reads the jump
        // table.
        c.V1 = (uint)(sbyte)m.ReadU8(c.V0 - 0xA0E);
        c.V0 = 0x2;
        bool menu = c.V1 == c.V0;
        if (menu)
        {
            c.V0 = (int)c.V1 < 0x3 ? 1u : 0u;
        }
        else
        {
            c.V0 = (int)c.V1 < 0x3 ? 1u : 0u;
            c.A0 = 0x1;
            // Because V1 >= 3 already implies V1 != 0, this call happens exactly when V1 is
            // non-zero: V1 = 1 or V1 = 5 calls 0x8005DA7C with A0 = 1, A1 = 0x8001172C, A2 = 0; V1
            // = 0 skips it.
            if (c.V0 == 0x0 || c.V1 != 0x0)
            {
                c.A1 = 0x80010000;
                c.A1 += 0x172C;
                c.A2 = 0x0;
                c.RA = 0x80011458;
                Dispatcher.Call(c, m, 0x8005DA7C);
            }
        }
        // The outer loop has no break; the method leaves only through the return after a
        // jump-table target outside the listed cases. Each pass ends with Irq.Poll, either at the
        // bottom or just before a continue.
        while (true)
        {
            if (!menu)
            {
                // Same prepare, start, wait and close sequence as at entry, this time with A1 =
                // 0x80050000 - 0x4388 = 0x8004BC78, followed by 0x8007F830 with A0 = 1.
                c.A0 = c.SP + 0x10;
                c.RA = 0x80011460;
                Dispatcher.Call(c, m, 0x80011B5C);
                c.A0 = c.SP + 0x10;
                c.A1 = 0x80050000;
                c.A1 -= 0x4388;
                c.RA = 0x80011470;
                Dispatcher.Call(c, m, 0x80011BB8);
                while (true)
                {
                    c.A0 = c.SP + 0x10;
                    c.RA = 0x80011478;
                    Dispatcher.Call(c, m, 0x800833E8);
                    c.V1 = c.V0;
                    c.V0 = (int)c.V1 < 0x2 ? 1u : 0u;
                    if (c.V0 == 0x0)
                    {
                        Irq.Poll(c, m);
                        continue;
                    }
                    if ((int)c.V1 >= 0x0)
                    {
                        break;
                    }
                    c.A0 = c.SP + 0x10;
                    Irq.Poll(c, m);
                }
                c.A0 = c.SP + 0x10;
                c.A1 = 0x2;
                c.RA = 0x80011498;
                Dispatcher.Call(c, m, 0x80011B90);
                c.A0 = 0x1;
                c.RA = 0x800114A0;
                Dispatcher.Call(c, m, 0x8007F830);
                c.V0 = 0x801F0000;
                // Signed byte at 0x801EF5F3 indexes an eight-entry word table at 0x80021034. The
                // test is unsigned, so a negative byte (sign-extended to 0xFFFFFFxx) or any value
                // of 8 or more keeps target at 0x80011514. Example: value 3 loads the word at
                // 0x80021034 + 12 = 0x80021040.
                c.V1 = (uint)(sbyte)m.ReadU8(c.V0 - 0xA0D);
                c.V0 = c.V1 < 0x8 ? 1u : 0u;
                uint target = 0x80011514;
                if (c.V0 == 0x0)
                {
                    c.V0 = 0x80020000;
                }
                else
                {
                    c.V0 = 0x80020000;
                    c.V0 += 0x1034;
                    c.V1 <<= 2;
                    c.V1 += c.V0;
                    c.V0 = m.ReadU32(c.V1);
                    target = c.V0;
                    // Table words matching one of the seven handled addresses run inline below;
                    // any other word is called through the dispatcher and this method returns,
                    // leaving the loop.
                    switch (target)
                    {
                        case 0x800114D4:
                        case 0x800114FC:
                        case 0x80011514:
                        case 0x80011554:
                        case 0x80011594:
                        case 0x800115DC:
                        case 0x80011624:
                            break;
                        default:
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                }
                // Stores 4 at 0x801EF5F1 and 3 at 0x801EF5F2, calls 0x8005DA3C with A0 = 4, then
                // reassigns target so control continues into the 0x80011514 wait below.
                if (target == 0x800114D4)
                {
                    c.A0 = 0x4;
                    c.V0 = 0x801F0000;
                    c.V0 -= 0xA10;
                    c.V1 = c.A0;
                    m.WriteU8(c.V0 + 0x1, (byte)c.V1);
                    c.V1 = 0x3;
                    m.WriteU8(c.V0 + 0x2, (byte)c.V1);
                    c.RA = 0x800114F4;
                    Dispatcher.Call(c, m, 0x8005DA3C);
                    target = 0x80011514;
                }
                // Stores 2 in both 0x801EF5F1 and 0x801EF5F2 and sets menu, so control drops out
                // of this block into the menu wait within the same pass.
                if (target == 0x800114FC)
                {
                    c.V0 = 0x801F0000;
                    c.V0 -= 0xA10;
                    c.V1 = 0x2;
                    m.WriteU8(c.V0 + 0x1, (byte)c.V1);
                    m.WriteU8(c.V0 + 0x2, (byte)c.V1);
                    menu = true;
                }
                else if (target == 0x80011624)
                {
                    // S2 = 0x801EF5F0, S0 = 0x800E15C0, S1 = the signed halfword at 0x801EF5FE;
                    // bytes +1 and +2 are cleared before the calls.
                    c.V0 = 0x801F0000;
                    c.S2 = c.V0 - 0xA10;
                    c.S0 = 0x800E0000;
                    c.S0 += 0x15C0;
                    c.S1 = (uint)(short)m.ReadU16(c.S2 + 0xE);
                    c.A0 = c.S0;
                    m.WriteU8(c.S2 + 0x1, (byte)0);
                    m.WriteU8(c.S2 + 0x2, (byte)0);
                    c.RA = 0x80011648;
                    // The result of 0x80020DCC is kept in S0 as the limit for the halfword
                    // counter, then 0x80020E14 gets the same base, A1 = 0x801055C0 and the current
                    // counter in A2.
                    Dispatcher.Call(c, m, 0x80020DCC);
                    c.A0 = c.S0;
                    c.A1 = 0x80100000;
                    c.A1 += 0x55C0;
                    c.S0 = c.V0;
                    c.A2 = c.S1;
                    c.RA = 0x80011660;
                    Dispatcher.Call(c, m, 0x80020E14);
                    // The counter advances by one and wraps to 0 once it is no longer below the
                    // limit: limit 5 with counter 4 gives 5, not < 5, so 0 is stored. The signed
                    // compare also resets it when the limit is 0 or negative. This case leaves
                    // menu false and runs the closing call sequence at the end of the pass.
                    c.S1 += 0x1;
                    c.S0 = (int)c.S1 < (int)c.S0 ? 1u : 0u;
                    if (c.S0 == 0x0)
                    {
                        c.S1 = 0x0;
                    }
                    m.WriteU16(c.S2 + 0xE, (ushort)c.S1);
                }
                else
                {
                    // Four wait variants differing only in A1: 0x80011514 uses 0x8004B4C4,
                    // 0x80011554 uses 0x8004B56C, 0x80011594 uses 0x8004BFD4, and the last branch,
                    // reached only by 0x800115DC, uses 0x8004C4A0.
                    if (target == 0x80011514)
                    {
                        c.A0 = c.SP + 0x10;
                        c.RA = 0x8001151C;
                        Dispatcher.Call(c, m, 0x80011B5C);
                        c.A0 = c.SP + 0x10;
                        c.A1 = 0x80050000;
                        c.A1 -= 0x4B3C;
                        c.RA = 0x8001152C;
                        Dispatcher.Call(c, m, 0x80011BB8);
                        while (true)
                        {
                            c.A0 = c.SP + 0x10;
                            c.RA = 0x80011534;
                            Dispatcher.Call(c, m, 0x800833E8);
                            c.V1 = c.V0;
                            c.V0 = (int)c.V1 < 0x2 ? 1u : 0u;
                            if (c.V0 == 0x0)
                            {
                                Irq.Poll(c, m);
                                continue;
                            }
                            if ((int)c.V1 >= 0x0)
                            {
                                break;
                            }
                            c.A0 = c.SP + 0x10;
                            Irq.Poll(c, m);
                        }
                        c.A0 = c.SP + 0x10;
                    }
                    else if (target == 0x80011554)
                    {
                        c.A0 = c.SP + 0x10;
                        c.RA = 0x8001155C;
                        Dispatcher.Call(c, m, 0x80011B5C);
                        c.A0 = c.SP + 0x10;
                        c.A1 = 0x80050000;
                        c.A1 -= 0x4A94;
                        c.RA = 0x8001156C;
                        Dispatcher.Call(c, m, 0x80011BB8);
                        while (true)
                        {
                            c.A0 = c.SP + 0x10;
                            c.RA = 0x80011574;
                            Dispatcher.Call(c, m, 0x800833E8);
                            c.V1 = c.V0;
                            c.V0 = (int)c.V1 < 0x2 ? 1u : 0u;
                            if (c.V0 == 0x0)
                            {
                                Irq.Poll(c, m);
                                continue;
                            }
                            if ((int)c.V1 >= 0x0)
                            {
                                break;
                            }
                            c.A0 = c.SP + 0x10;
                            Irq.Poll(c, m);
                        }
                        c.A0 = c.SP + 0x10;
                    }
                    else if (target == 0x80011594)
                    {
                        c.A0 = c.SP + 0x10;
                        c.RA = 0x8001159C;
                        Dispatcher.Call(c, m, 0x80011B5C);
                        c.A0 = c.SP + 0x10;
                        c.A1 = 0x80050000;
                        c.A1 -= 0x402C;
                        c.RA = 0x800115AC;
                        Dispatcher.Call(c, m, 0x80011BB8);
                        while (true)
                        {
                            c.A0 = c.SP + 0x10;
                            c.RA = 0x800115B4;
                            Dispatcher.Call(c, m, 0x800833E8);
                            c.V1 = c.V0;
                            c.V0 = (int)c.V1 < 0x2 ? 1u : 0u;
                            if (c.V0 == 0x0)
                            {
                                Irq.Poll(c, m);
                                continue;
                            }
                            if ((int)c.V1 >= 0x0)
                            {
                                break;
                            }
                            c.A0 = 0x801D0000;
                            Irq.Poll(c, m);
                        }
                        // This variant also recopies the blocks from 0x801C98E0 through
                        // func_800117B4 before closing.
                        c.A0 = 0x801D0000;
                        c.A0 -= 0x6720;
                        c.RA = 0x800115D4;
                        Dispatcher.Call(c, m, 0x800117B4);
                        c.A0 = c.SP + 0x10;
                    }
                    else
                    {
                        c.A0 = c.SP + 0x10;
                        c.RA = 0x800115E4;
                        Dispatcher.Call(c, m, 0x80011B5C);
                        c.A0 = c.SP + 0x10;
                        c.A1 = 0x80050000;
                        c.A1 -= 0x3B60;
                        c.RA = 0x800115F4;
                        Dispatcher.Call(c, m, 0x80011BB8);
                        while (true)
                        {
                            c.A0 = c.SP + 0x10;
                            c.RA = 0x800115FC;
                            Dispatcher.Call(c, m, 0x800833E8);
                            c.V1 = c.V0;
                            c.V0 = (int)c.V1 < 0x2 ? 1u : 0u;
                            if (c.V0 == 0x0)
                            {
                                Irq.Poll(c, m);
                                continue;
                            }
                            if ((int)c.V1 >= 0x0)
                            {
                                break;
                            }
                            c.A0 = c.SP + 0x10;
                            Irq.Poll(c, m);
                        }
                        c.A0 = c.SP + 0x10;
                    }
                    // All four variants share this close with A1 = 2 and restart the outer loop
                    // directly, skipping the menu block and the closing call sequence.
                    c.A1 = 0x2;
                    c.RA = 0x8001161C;
                    Dispatcher.Call(c, m, 0x80011B90);
                    Irq.Poll(c, m);
                    continue;
                }
            }
            if (menu)
            {
                // Clears menu first so the next pass returns to the jump-table path. Waits with A1
                // = 0x80050000 - 0x4D34 = 0x8004B2CC.
                menu = false;
                c.A0 = c.SP + 0x10;
                c.RA = 0x80011684;
                Dispatcher.Call(c, m, 0x80011B5C);
                c.A0 = c.SP + 0x10;
                c.A1 = 0x80050000;
                c.A1 -= 0x4D34;
                c.RA = 0x80011694;
                Dispatcher.Call(c, m, 0x80011BB8);
                while (true)
                {
                    c.A0 = c.SP + 0x10;
                    c.RA = 0x8001169C;
                    Dispatcher.Call(c, m, 0x800833E8);
                    c.V1 = c.V0;
                    c.V0 = (int)c.V1 < 0x2 ? 1u : 0u;
                    if (c.V0 == 0x0)
                    {
                        Irq.Poll(c, m);
                        continue;
                    }
                    if ((int)c.V1 >= 0x0)
                    {
                        break;
                    }
                    c.A0 = c.SP + 0x10;
                    Irq.Poll(c, m);
                }
                c.A0 = c.SP + 0x10;
                // Reads the signed byte at SP+0x10+0x21C inside the stack object once the wait
                // ends. Zero clears 0x801EF5F1 and 0x801EF5F2, closes, and restarts the loop;
                // non-zero closes and falls into the closing call sequence.
                c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 0x21C);
                if (c.V0 != 0x0)
                {
                    c.V0 = 0x801F0000;
                }
                else
                {
                    c.V0 = 0x801F0000;
                    c.A1 = 0x2;
                    c.V0 -= 0xA10;
                    m.WriteU8(c.V0 + 0x1, (byte)0);
                    m.WriteU8(c.V0 + 0x2, (byte)0);
                    c.RA = 0x800116D8;
                    Dispatcher.Call(c, m, 0x80011B90);
                    Irq.Poll(c, m);
                    continue;
                }
                c.A1 = 0x2;
                c.RA = 0x800116E8;
                Dispatcher.Call(c, m, 0x80011B90);
            }
            // Reached after the 0x80011624 case or a non-zero menu result: calls 0x80010EDC, then
            // 0x8007D23C with A0 = 1 and 2 around 0x8007F830(1), then 0x8005DA7C with A0 = 0, A1 =
            // 0x80011F64, A2 = 1, and 0x8007F830(1) again before looping.
            c.RA = 0x800116F0;
            Dispatcher.Call(c, m, 0x80010EDC);
            c.A0 = 0x1;
            c.RA = 0x800116F8;
            Dispatcher.Call(c, m, 0x8007D23C);
            c.A0 = 0x1;
            c.RA = 0x80011700;
            Dispatcher.Call(c, m, 0x8007F830);
            c.A0 = 0x2;
            c.RA = 0x80011708;
            Dispatcher.Call(c, m, 0x8007D23C);
            c.A0 = 0x0;
            c.A1 = 0x80010000;
            c.A1 += 0x1F64;
            c.A2 = 0x1;
            c.RA = 0x8001171C;
            Dispatcher.Call(c, m, 0x8005DA7C);
            c.A0 = 0x1;
            c.RA = 0x80011724;
            Dispatcher.Call(c, m, 0x8007F830);
            Irq.Poll(c, m);
        }
    }

    /// <summary>
    /// Leaf copy with no stack frame of forty bytes from A0 to 0x800A6EEC: 20 from A0+0x48..0x5B to
    /// 0x800A6EEC..0x800A6EFF and 20 from A0+0x9A..0xAD to 0x800A6F00..0x800A6F13. Each
    /// ReadWordLeft/ReadWordRight pair (offsets +3 and +0) assembles one 32-bit word whatever the
    /// alignment, which matters because A0+0x9A is not word-aligned when A0 is; stores use the same
    /// pairing. V1, A1, A2, A3 and V0 are overwritten; A0 is unchanged. With A0 = 0x801C98E0 the
    /// sources start at 0x801C9928 and 0x801C997A.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800117B4(CpuContext c, IMemory m)
    {
        c.V0 = 0x800A0000;
        c.A3 = c.V0 + 0x6EEC;
        c.V1 = m.ReadWordLeft(c.V1, c.A0 + 0x4B);
        c.V1 = m.ReadWordRight(c.V1, c.A0 + 0x48);
        c.A1 = m.ReadWordLeft(c.A1, c.A0 + 0x4F);
        c.A1 = m.ReadWordRight(c.A1, c.A0 + 0x4C);
        c.A2 = m.ReadWordLeft(c.A2, c.A0 + 0x53);
        c.A2 = m.ReadWordRight(c.A2, c.A0 + 0x50);
        m.WriteWordLeft(c.A3 + 0x3, c.V1);
        m.WriteWordRight(c.A3 + 0x0, c.V1);
        m.WriteWordLeft(c.A3 + 0x7, c.A1);
        m.WriteWordRight(c.A3 + 0x4, c.A1);
        m.WriteWordLeft(c.A3 + 0xB, c.A2);
        m.WriteWordRight(c.A3 + 0x8, c.A2);
        c.V1 = m.ReadWordLeft(c.V1, c.A0 + 0x57);
        c.V1 = m.ReadWordRight(c.V1, c.A0 + 0x54);
        c.A1 = m.ReadWordLeft(c.A1, c.A0 + 0x5B);
        c.A1 = m.ReadWordRight(c.A1, c.A0 + 0x58);
        m.WriteWordLeft(c.A3 + 0xF, c.V1);
        m.WriteWordRight(c.A3 + 0xC, c.V1);
        m.WriteWordLeft(c.A3 + 0x13, c.A1);
        m.WriteWordRight(c.A3 + 0x10, c.A1);
        // A3 is reused as a data register in the second half, so the destination base is rebuilt
        // in V0; offsets 0x14–0x27 follow straight after the first 20 bytes.
        c.V0 += 0x6EEC;
        c.V1 = m.ReadWordLeft(c.V1, c.A0 + 0x9D);
        c.V1 = m.ReadWordRight(c.V1, c.A0 + 0x9A);
        c.A1 = m.ReadWordLeft(c.A1, c.A0 + 0xA1);
        c.A1 = m.ReadWordRight(c.A1, c.A0 + 0x9E);
        c.A2 = m.ReadWordLeft(c.A2, c.A0 + 0xA5);
        c.A2 = m.ReadWordRight(c.A2, c.A0 + 0xA2);
        c.A3 = m.ReadWordLeft(c.A3, c.A0 + 0xA9);
        c.A3 = m.ReadWordRight(c.A3, c.A0 + 0xA6);
        m.WriteWordLeft(c.V0 + 0x17, c.V1);
        m.WriteWordRight(c.V0 + 0x14, c.V1);
        m.WriteWordLeft(c.V0 + 0x1B, c.A1);
        m.WriteWordRight(c.V0 + 0x18, c.A1);
        m.WriteWordLeft(c.V0 + 0x1F, c.A2);
        m.WriteWordRight(c.V0 + 0x1C, c.A2);
        m.WriteWordLeft(c.V0 + 0x23, c.A3);
        m.WriteWordRight(c.V0 + 0x20, c.A3);
        c.V1 = m.ReadWordLeft(c.V1, c.A0 + 0xAD);
        c.V1 = m.ReadWordRight(c.V1, c.A0 + 0xAA);
        m.WriteWordLeft(c.V0 + 0x27, c.V1);
        m.WriteWordRight(c.V0 + 0x24, c.V1);
        return;
    }

    /// <summary>
    /// Calls 0x8005D8A0 with its two arguments swapped (A0 = caller's A1, A1 = caller's A0), then
    /// 0x8005D768 with the caller's A1 alone. That value is carried across the first call in S0,
    /// whose previous value is saved at SP+0x10 with RA at SP+0x14 and restored before returning;
    /// V0 is whatever 0x8005D768 leaves.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011868(CpuContext c, IMemory m)
    {
        c.SP -= 0x18;
        c.V0 = c.A0;
        m.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.A1;
        c.A0 = c.S0;
        m.WriteU32(c.SP + 0x14, c.RA);
        c.A1 = c.V0;
        c.RA = 0x80011888;
        Dispatcher.Call(c, m, 0x8005D8A0);
        c.A0 = c.S0;
        c.RA = 0x80011890;
        Dispatcher.Call(c, m, 0x8005D768);
        c.RA = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
        return;
    }

    /// <summary>
    /// Finds a data block inside the structure at A0 and passes it with a four-halfword record to
    /// 0x8007BBD4, then calls 0x8007AF30.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800118A0(CpuContext c, IMemory m)
    {
        c.SP -= 0x20;
        c.V1 = c.A0;
        m.WriteU32(c.SP + 0x18, c.RA);
        // Bit 3 of the word at A0+4 decides where the block starts: clear means A0+8; set means
        // A0+8 plus the word stored at A0+8, skipping a block whose length is kept there. Example:
        // bit set and a stored length of 0x20C place it at A0+0x214.
        c.V0 = m.ReadU32(c.V1 + 0x4);
        c.V0 >>= 3;
        c.V0 &= 0x1;
        if (c.V0 == 0x0)
        {
            c.A0 = c.V1 + 0x8;
        }
        else
        {
            c.A0 = c.V1 + 0x8;
            c.V0 = m.ReadU32(c.V1 + 0x8);
            c.A0 += c.V0;
        }
        // Record at SP+0x10: (A1 & 0xF) << 6, (A1 & 0x10) << 4, then the halfwords at block+8 and
        // block+0xA. Only bits 0–4 of A1 matter; A1 = 0x13 gives 0xC0 and 0x100. The record is
        // passed as A1 while A0 still holds the block start.
        c.V0 = c.A1 & 0xF;
        c.V0 <<= 6;
        m.WriteU16(c.SP + 0x10, (ushort)c.V0);
        c.V0 = c.A1 & 0x10;
        c.V0 <<= 4;
        m.WriteU16(c.SP + 0x12, (ushort)c.V0);
        c.V0 = m.ReadU16(c.A0 + 0x8);
        m.WriteU16(c.SP + 0x14, (ushort)c.V0);
        c.V0 = m.ReadU16(c.A0 + 0xA);
        c.A1 = c.SP + 0x10;
        m.WriteU16(c.SP + 0x16, (ushort)c.V0);
        c.RA = 0x80011904;
        Dispatcher.Call(c, m, 0x8007BBD4);
        c.RA = 0x8001190C;
        Dispatcher.Call(c, m, 0x8007AF30);
        c.RA = m.ReadU32(c.SP + 0x18);
        c.SP += 0x20;
        return;
    }

    /// <summary>
    /// A0 is spilled to the caller's argument slot SP+0x40 and A2 to SP+0x48; A1 lives in FP and A3
    /// in S6 throughout. S7 = word at A2+8 plus 0x10 and S2 = 0x801C0000 - 0x6A00 = 0x801B9600 are
    /// fixed arguments to the calls below. With A1 = 0 nothing else happens; otherwise the
    /// record-building calls run only when the word at A1+0x10 is non-zero, while the store into
    /// A0's object and the optional callback run regardless.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001191C(CpuContext c, IMemory m)
    {
        c.SP -= 0x40;
        m.WriteU32(c.SP + 0x38, c.FP);
        c.FP = c.A1;
        m.WriteU32(c.SP + 0x30, c.S6);
        c.S6 = c.A3;
        c.V0 = 0x801C0000;
        m.WriteU32(c.SP + 0x3C, c.RA);
        m.WriteU32(c.SP + 0x34, c.S7);
        m.WriteU32(c.SP + 0x2C, c.S5);
        m.WriteU32(c.SP + 0x28, c.S4);
        m.WriteU32(c.SP + 0x24, c.S3);
        m.WriteU32(c.SP + 0x20, c.S2);
        m.WriteU32(c.SP + 0x1C, c.S1);
        m.WriteU32(c.SP + 0x18, c.S0);
        m.WriteU32(c.SP + 0x40, c.A0);
        m.WriteU32(c.SP + 0x48, c.A2);
        c.V1 = m.ReadU32(c.A2 + 0x8);
        c.S2 = c.V0 - 0x6A00;
        if (c.FP == 0x0)
        {
            c.S7 = c.V1 + 0x10;
        }
        else
        {
            c.S7 = c.V1 + 0x10;
            c.V0 = m.ReadU32(c.FP + 0x10);
            if (c.V0 == 0x0)
            {
                c.A0 = c.S2;
            }
            else
            {
                c.A0 = c.S2;
                c.A1 = 0x801C0000;
                c.A1 -= 0x6A10;
                c.RA = 0x80011988;
                Dispatcher.Call(c, m, 0x8007DA80);
                c.A0 = c.S2;
                // S1 = 0x22 - (S6 >> 2) with an arithmetic shift; S6 = 0x80 gives 0x22 - 0x20 = 2.
                // It goes to 0x8006AD3C and later as the stack argument of both 0x8006AC90 calls.
                c.V0 = (uint)((int)c.S6 >> 2);
                c.S1 = 0x22;
                c.S1 -= c.V0;
                m.WriteU32(c.S2 + 0x10, c.S7);
                c.A1 = m.ReadU32(c.FP + 0x10);
                c.A2 = c.S1;
                c.RA = 0x800119A8;
                Dispatcher.Call(c, m, 0x8006AD3C);
                c.S5 = c.V0;
                c.A0 = c.S7;
                // A1 = 242 * S6 >> 7, built as ((16*S6 - S6) * 8 + S6) * 2; S6 = 128 gives 242. S0
                // = (0x160 - S5) >> 1, the offset that centres a width S5 in 0x160: S5 = 100 gives
                // (352 - 100) / 2 = 126.
                c.A1 = c.S6 << 4;
                c.A1 -= c.S6;
                c.A1 <<= 3;
                c.A1 += c.S6;
                c.A1 <<= 1;
                c.A1 = (uint)((int)c.A1 >> 7);
                c.T0 = 0x160;
                c.S0 = c.T0 - c.S5;
                c.S0 = (uint)((int)c.S0 >> 1);
                c.RA = 0x800119D8;
                Dispatcher.Call(c, m, 0x8007D024);
                // S3 keeps 48 * S6 for later, and S4 = (3*S6 + 48*S6) * 2 >> 7 = 102 * S6 >> 7; S6
                // = 128 gives 102. The record returned by 0x8007D024 gets S0 + 1, 0x5C, S5 and 2
                // as four halfwords.
                c.V1 = c.S6 << 1;
                c.V1 += c.S6;
                c.S3 = c.V1 << 4;
                c.V1 += c.S3;
                c.V1 <<= 1;
                c.S4 = (uint)((int)c.V1 >> 7);
                c.A0 = c.S2;
                c.A2 = c.S0;
                c.V1 = c.S0 + 0x1;
                m.WriteU16(c.V0 + 0x0, (ushort)c.V1);
                c.V1 = 0x5C;
                m.WriteU16(c.V0 + 0x2, (ushort)c.V1);
                c.V1 = 0x2;
                m.WriteU16(c.V0 + 0x4, (ushort)c.S5);
                m.WriteU16(c.V0 + 0x6, (ushort)c.V1);
                // S4 is copied into the three low bytes of the word at 0x801B9614: S4 = 0x66 gives
                // 0x00666666. Both 0x8006AC90 calls pass A2, A3 and S1 at SP+0x10 as a fifth
                // argument; the second is moved 3 further in A2 and A3 (0x5A to 0x5D) and runs
                // with that word cleared.
                c.V0 = c.S4 << 8;
                c.V0 |= c.S4;
                c.V1 = c.S4 << 16;
                c.V0 |= c.V1;
                m.WriteU32(c.S2 + 0x14, c.V0);
                m.WriteU32(c.SP + 0x10, c.S1);
                c.A1 = m.ReadU32(c.FP + 0x10);
                c.A3 = 0x5A;
                c.RA = 0x80011A38;
                Dispatcher.Call(c, m, 0x8006AC90);
                c.A0 = c.S2;
                c.A2 = c.S0 + 0x3;
                m.WriteU32(c.A0 + 0x14, 0x0);
                m.WriteU32(c.SP + 0x10, c.S1);
                c.A1 = m.ReadU32(c.FP + 0x10);
                c.A3 = 0x5D;
                c.RA = 0x80011A54;
                Dispatcher.Call(c, m, 0x8006AC90);
                // Each of the low three bytes of the word at A1+0xC is scaled by S6 / 128 through
                // a signed 64-bit product split into LO and HI: byte 0x80 with S6 = 0x40 gives
                // 0x2000 >> 7 = 0x40. S5 = 48 * S6 >> 7, so S6 = 128 gives 48.
                c.V1 = m.ReadU32(c.FP + 0xC);
                c.V0 = c.V1 & 0xFF;
                long a = (long)(int)c.V0 * (long)(int)c.S6;
                c.LO = (uint)a;
                c.HI = (uint)(a >> 32);
                c.A1 = c.LO;
                c.V0 = c.V1 >> 8;
                c.V0 &= 0xFF;
                long b = (long)(int)c.V0 * (long)(int)c.S6;
                c.LO = (uint)b;
                c.HI = (uint)(b >> 32);
                c.V0 = c.LO;
                c.V1 = c.V1 >> 16;
                c.V1 &= 0xFF;
                long e = (long)(int)c.V1 * (long)(int)c.S6;
                c.LO = (uint)e;
                c.HI = (uint)(e >> 32);
                c.S5 = (uint)((int)c.S3 >> 7);
                c.A0 = c.S7;
                c.S0 = (uint)((int)c.A1 >> 7);
                c.S4 = (uint)((int)c.V0 >> 7);
                c.V1 = c.LO;
                c.S1 = (uint)((int)c.V1 >> 7);
                c.RA = 0x80011AA0;
                Dispatcher.Call(c, m, 0x8007E0B0);
                // The scaled bytes are packed as b0 | b1 << 8 | b2 << 16 with 0x3A in the top byte
                // and written to +0 and +8 of the record returned by 0x8007E0B0. Its halfwords get
                // 0x160 at +0xC and +0x1C, 0x30 - S5 at +6 and +0xE, and 0x30 + S5 at +0x16 and
                // +0x1E; with S5 = 48 these are 0 and 96. 0x8007DA44 then runs with A0 = S7 and A1
                // = 0x220.
                c.A0 = c.S7;
                c.A1 = 0x220;
                c.V1 = c.S4 << 8;
                c.S0 |= c.V1;
                c.S1 = c.S1 << 16;
                c.S0 |= c.S1;
                c.V1 = 0x3A000000;
                c.S0 |= c.V1;
                c.T0 = 0x160;
                c.V1 = 0x30;
                c.V1 -= c.S5;
                m.WriteU16(c.V0 + 0xE, (ushort)c.V1);
                m.WriteU16(c.V0 + 0x6, (ushort)c.V1);
                c.V1 = c.S5 + 0x30;
                m.WriteU32(c.V0 + 0x8, c.S0);
                m.WriteU32(c.V0 + 0x0, c.S0);
                m.WriteU32(c.V0 + 0x18, 0x0);
                m.WriteU32(c.V0 + 0x10, 0x0);
                m.WriteU16(c.V0 + 0x14, (ushort)0x0);
                m.WriteU16(c.V0 + 0x4, (ushort)0x0);
                m.WriteU16(c.V0 + 0x1C, (ushort)c.T0);
                m.WriteU16(c.V0 + 0xC, (ushort)c.T0);
                m.WriteU16(c.V0 + 0x1E, (ushort)c.V1);
                m.WriteU16(c.V0 + 0x16, (ushort)c.V1);
                c.RA = 0x80011B04;
                Dispatcher.Call(c, m, 0x8007DA44);
            }
            // The caller's A0, reloaded from SP+0x40, receives A1 at offset 0x1C4. If the word at
            // A1+8 is non-zero it is called as a routine address with the caller's original A2 in
            // A0.
            c.T0 = m.ReadU32(c.SP + 0x40);
            m.WriteU32(c.T0 + 0x1C4, c.FP);
            c.A1 = m.ReadU32(c.FP + 0x8);
            if (c.A1 != 0x0)
            {
                c.A0 = m.ReadU32(c.SP + 0x48);
                c.RA = 0x80011B2C;
                Dispatcher.Call(c, m, c.A1);
            }
        }
        // Restores RA, FP and S0–S7 from the frame before dropping its 0x40 bytes.
        c.RA = m.ReadU32(c.SP + 0x3C);
        c.FP = m.ReadU32(c.SP + 0x38);
        c.S7 = m.ReadU32(c.SP + 0x34);
        c.S6 = m.ReadU32(c.SP + 0x30);
        c.S5 = m.ReadU32(c.SP + 0x2C);
        c.S4 = m.ReadU32(c.SP + 0x28);
        c.S3 = m.ReadU32(c.SP + 0x24);
        c.S2 = m.ReadU32(c.SP + 0x20);
        c.S1 = m.ReadU32(c.SP + 0x1C);
        c.S0 = m.ReadU32(c.SP + 0x18);
        c.SP += 0x40;
        return;
    }

    /// <summary>
    /// Runs 0x8007FE8C on the object at A0, then stores 0x8002106C as its first word and returns
    /// the same pointer in V0. S0 carries A0 across the call and is saved at SP+0x10 with RA at
    /// SP+0x14. func_80011384 calls it on its stack object before each 0x80011BB8, so that first
    /// word is set afresh for every wait.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011B5C(CpuContext c, IMemory m)
    {
        c.SP -= 0x18;
        m.WriteU32(c.SP + 0x10, c.S0);
        m.WriteU32(c.SP + 0x14, c.RA);
        c.S0 = c.A0;
        c.RA = 0x80011B70;
        Dispatcher.Call(c, m, 0x8007FE8C);
        c.V0 = 0x80020000;
        c.V0 += 0x106C;
        m.WriteU32(c.S0 + 0x0, c.V0);
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
        return;
    }
}
