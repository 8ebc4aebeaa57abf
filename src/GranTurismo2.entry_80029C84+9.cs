/*
 * Routines that work on an emulated CPU context and memory: arguments arrive in A0 and A1, results
 * stay in memory or in V0, RA and callee-saved registers are kept in frames on SP, and other
 * routines are reached through Dispatcher.Call by address. Two bytes at offsets -27456 and -27455
 * from the address 2148204544 act as an index and a counter: one method clears them, one steps and
 * clamps them from a flag word, and one reads them to choose and compute the word sent for each of
 * two loop entries. A signed halfword reached through A0 is set, counted up to 256, or counted
 * down by a shared step byte, with calls when it crosses 420, 360, 300 or 240, and its range
 * decides what entry_8002A19C passes to 2147921332. A negative halfword is left unchanged by every
 * method that reads it, and a negative counter makes entry_80029E80 skip its loop.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// When the halfword at A2+30 is zero, reloads it from a shared byte. Then, unless the byte at
    /// A2+24 is set, maps the byte at A0+753 to a code in A1 and calls 2147654740 with A0
    /// unchanged, that code in A1 and 0 in A2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80029C84(CpuContext c, IMemory m)
    {
        // Opens a 24-byte frame that saves only RA, at SP+16, because the dispatched call below
        // overwrites it.
        c.SP = c.SP - 24;
        c.V0 = 2148204544u;
        c.V0 = c.V0 - 27392;
        // A2 points 4 bytes past the base, and its halfword at +30 and byte at +24 are the two
        // state fields this method tests.
        c.A2 = c.V0 + 4;
        m.WriteU32((c.SP + 16), c.RA);
        c.V0 = m.ReadU16((c.A2 + 30));
        // A nonzero halfword skips all work, and V0 is not used again on that path.
        if (c.V0 != 0)
        {
            c.V0 = 2149384192u;
        }
        else
        {
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 26400;
            c.V1 = 49020u;
            c.V0 = c.V0 + c.V1;
            // The byte at offset 8 of the block at 2149384192-26400+49020 is the reload value.
            // entry_8002A0D4 subtracts the same byte from its counter, so the two routines share
            // it.
            c.V0 = m.ReadU8((c.V0 + 8));
            // A1 starts at -1. If the flag at A2+24 skips the mapping, the final test then sees a
            // negative code and zero A2 and makes no call.
            c.A1 = unchecked((uint)-1);
            m.WriteU16((c.A2 + 30), (ushort)(c.V0));
            c.V0 = m.ReadU8((c.A2 + 24));
            if (c.V0 != 0)
            {
                c.A2 = 0u;
            }
            else
            {
                c.A2 = 0u;
                // Maps the byte at A0+753 to a code: 3 gives 13, 1 gives 16, and 0, 2 and any
                // value of 4 or more give 14. For example, 1 fails the ==3 test, passes <4, equals
                // 1 and ends with A1=16.
                c.V1 = m.ReadU8((c.A0 + 753));
                c.V0 = 3u;
                if (c.V1 == c.V0)
                {
                    c.V0 = ((int)(c.V1) < (int)(4u)) ? 1u : 0u;
                }
                else
                {
                    c.V0 = ((int)(c.V1) < (int)(4u)) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.V0 = 1u;
                        goto L_80029D04;
                    }
                    c.V0 = 1u;
                    if (c.V1 != c.V0)
                    {
                        c.A1 = 14u;
                        goto L_8002A2E8;
                    }
                    c.A1 = 14u;
                    c.A1 = 16u;
                    goto L_8002A2E8;
                }
                c.A1 = 13u;
                goto L_8002A2E8;
                L_80029D04:
                c.A1 = 14u;
                L_8002A2E8:
                c.V0 = 2149384192u;
                c.V0 = c.V0 - 26400;
                c.V1 = 49020u;
                c.V0 = c.V0 + c.V1;
                // The byte at offset 10 of the same block decides whether 8 is written to A0+752.
                // Values 0 and 3 leave that byte alone, and any other value writes it.
                c.V1 = m.ReadU8((c.V0 + 10));
                if (c.V1 == 0u)
                {
                    c.V0 = 3u;
                }
                else
                {
                    c.V0 = 3u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 8u;
                    }
                    else
                    {
                        c.V0 = 8u;
                        m.WriteU8((c.A0 + 752), (byte)(c.V0));
                    }
                }
            }
            // Every path through the mapping leaves A1 at 13, 14 or 16, so the call happens
            // exactly when the mapping ran. The path that kept -1 falls through without a call.
            if ((int)(c.A1) >= 0 || c.A2 != 0)
            {
                c.A2 = 0u;
                // A0 still holds the caller's argument here, since nothing above changes it.
                c.RA = 2147654984u;
                Dispatcher.Call(c, m, 2147654740u);
            }
        }
        c.RA = m.ReadU32((c.SP + 16));
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Resets both shared bytes, base-27456 and base-27455 with base 2148204544, to zero. As a
    /// result, entry_80029E80 next runs its loop with index 0 and counter 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80029D58(CpuContext c, IMemory m)
    {
        c.V0 = 2148204544u;
        m.WriteU8((c.V0 - 27456), (byte)(0));
        c.V0 = 2148204544u;
        m.WriteU8((c.V0 - 27455), (byte)(0));
    }

    /// <summary>
    /// Advances the counter byte at base-27455 and reads a flag word from A1+108. Bits 0 and 1 of
    /// that word move the index byte at base-27456 within 0..1. Any of bits 9, 11 or 16 sets the
    /// counter to -1 and the index to 0. V0 returns 0 only when that happens with index 0;
    /// otherwise it returns 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80029D6C(CpuContext c, IMemory m)
    {
        c.A0 = 2148204544u;
        c.V0 = m.ReadU8((c.A0 - 27455));
        c.V0 = c.V0 + 1u;
        m.WriteU8((c.A0 - 27455), (byte)(c.V0));
        // The new counter byte is sign-extended so the wrap test is signed. Values count 1..30,
        // and the step that reaches 31 stores 0 instead; a stored -1 (0xFF) also steps to 0.
        c.V0 = (c.V0) << 24;
        c.V0 = (uint)((int)(c.V0) >> 24);
        c.V0 = ((int)(c.V0) < (int)(31u)) ? 1u : 0u;
        if (c.V0 != 0)
        {
            c.A1 = c.A1 + 104;
        }
        else
        {
            c.A1 = c.A1 + 104;
            m.WriteU8((c.A0 - 27455), (byte)(0));
        }
        // Both branches above added 104, so the flag word is read from the original A1 plus 108.
        c.A1 = m.ReadU32((c.A1 + 4));
        // Bit 0 lowers the index byte, clamping at 0 (0 would become -1, so 0 is stored), and
        // restarts the counter at 0.
        c.V0 = c.A1 & 1;
        if (c.V0 == 0)
        {
            c.V1 = 2148204544u;
        }
        else
        {
            c.V1 = 2148204544u;
            c.V0 = m.ReadU8((c.V1 - 27456));
            c.V0 = c.V0 - 1u;
            m.WriteU8((c.V1 - 27456), (byte)(c.V0));
            c.V0 = (c.V0) << 24;
            if ((int)(c.V0) < 0)
            {
                m.WriteU8((c.V1 - 27456), (byte)(0));
            }
            m.WriteU8((c.A0 - 27455), (byte)(0));
        }
        // Bit 1 raises the index byte, clamping at 1 (1 would become 2, so 1 is stored), and
        // restarts the counter. With both bits set the decrement runs first, so a start of either
        // 0 or 1 ends at 1.
        c.V0 = c.A1 & 2;
        if (c.V0 == 0)
        {
            c.V1 = 2148204544u;
        }
        else
        {
            c.V1 = 2148204544u;
            c.V0 = m.ReadU8((c.V1 - 27456));
            c.V0 = c.V0 + 1u;
            m.WriteU8((c.V1 - 27456), (byte)(c.V0));
            c.V0 = (c.V0) << 24;
            c.V0 = (uint)((int)(c.V0) >> 24);
            c.V0 = ((int)(c.V0) < (int)(2u)) ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.V0 = 2148204544u;
            }
            else
            {
                c.V0 = 2148204544u;
                c.V0 = 1u;
                m.WriteU8((c.V1 - 27456), (byte)(c.V0));
                c.V0 = 2148204544u;
            }
            m.WriteU8((c.V0 - 27455), (byte)(0));
        }
        // 65536|2560 tests bits 16, 11 and 9 together, and any one of them set takes this branch.
        c.V0 = 65536u;
        c.V0 = c.V0 | 2560;
        c.V0 = c.A1 & c.V0;
        if (c.V0 == 0)
        {
            c.A0 = 2148204544u;
        }
        else
        {
            c.A0 = 2148204544u;
            // The index is read sign-extended. Only 0 and 1 change state here; any other value
            // returns at once with V0 still 1.
            c.V1 = (uint)(sbyte)(m.ReadU8((c.A0 - 27456)));
            if (c.V1 == 0u)
            {
                c.V0 = 1u;
            }
            else
            {
                c.V0 = 1u;
                if (c.V1 == c.V0)
                {
                    c.V1 = 2148204544u;
                    goto L_80029E5C;
                }
                c.V1 = 2148204544u;
                return;
            }
            // Index 0: the counter becomes -1, the index stays 0, and V0 returns 0.
            c.V0 = 0u;
            m.WriteU8((c.A0 - 27456), (byte)(0));
            c.A0 = 2148204544u;
            c.V1 = unchecked((uint)-1);
            m.WriteU8((c.A0 - 27455), (byte)(c.V1));
            return;
            L_80029E5C:
            c.V0 = unchecked((uint)-1);
            m.WriteU8((c.V1 - 27455), (byte)(c.V0));
            c.V1 = 2u;
            c.V0 = 2148204544u;
            m.WriteU8((c.A0 - 27456), (byte)(0));
            m.WriteU8((c.V0 - 29336), (byte)(c.V1));
        }
        c.V0 = 1u;
    }

    /// <summary>
    /// Does nothing while the counter byte at base-27455 is negative. Otherwise it prepares a block
    /// at SP+40 through 2147921000 and 2147998336, then runs two loop entries. Each entry calls
    /// 2147921332 with a table word and a position, passes a chosen word and then a fixed word with
    /// 32 to 2147910652, and finishes with 2147998276.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80029E80(CpuContext c, IMemory m)
    {
        // The 112-byte frame saves RA, FP and S0-S7, because the loop keeps its state in
        // callee-saved registers across the dispatched calls.
        c.SP = c.SP - 112;
        m.WriteU32((c.SP + 80), c.S2);
        c.S2 = 2148204544u;
        c.V0 = (uint)(sbyte)(m.ReadU8((c.S2 - 27455)));
        m.WriteU32((c.SP + 108), c.RA);
        m.WriteU32((c.SP + 104), c.FP);
        m.WriteU32((c.SP + 100), c.S7);
        m.WriteU32((c.SP + 96), c.S6);
        m.WriteU32((c.SP + 92), c.S5);
        m.WriteU32((c.SP + 88), c.S4);
        m.WriteU32((c.SP + 84), c.S3);
        m.WriteU32((c.SP + 76), c.S1);
        m.WriteU32((c.SP + 72), c.S0);
        // S1 is the word at A0+140 and is the first argument of the per-entry calls in the loop.
        c.S1 = m.ReadU32((c.A0 + 140));
        if ((int)(c.V0) < 0)
        {
            c.S0 = c.SP + 40;
        }
        else
        {
            c.S0 = c.SP + 40;
            c.A0 = c.S0;
            c.A1 = unchecked((uint)-1);
            c.RA = 2147655372u;
            Dispatcher.Call(c, m, 2147921000u);
            c.A0 = c.S0;
            c.A1 = 2148073472u;
            c.A1 = c.A1 + 12592;
            // SP+56 is offset 16 of the block at SP+40. It receives S1 before 2147998336 is called
            // with the block and the address 2148073472+12592.
            m.WriteU32((c.SP + 56), c.S1);
            c.RA = 2147655392u;
            Dispatcher.Call(c, m, 2147998336u);
            // Stores a fixed word at block offset 20. In block offset 12 (SP+52) it clears bits 21
            // and 22 with mask 0xFF9FFFFF and then sets bit 21.
            c.V0 = 38207488u;
            c.V0 = c.V0 | 23387;
            c.V1 = 4288610304u;
            c.V1 = c.V1 | 65535;
            m.WriteU32((c.S0 + 20), c.V0);
            c.V0 = m.ReadU32((c.SP + 52));
            // The counter is re-read after the calls and capped at 14, so values 15..30 become 14,
            // keeping T0 in 0..14 for the arithmetic below.
            c.T0 = (uint)(sbyte)(m.ReadU8((c.S2 - 27455)));
            c.V0 = c.V0 & c.V1;
            c.V1 = 2097152u;
            c.V0 = c.V0 | c.V1;
            m.WriteU32((c.SP + 52), c.V0);
            c.V0 = ((int)(c.T0) < (int)(15u)) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.T0 = 14u;
            }
            // The shifts form 22*T0, 82*T0 and 132*T0. Each multiply-high by the constant in A3,
            // followed by the add, the shift by 3 and the sign correction, yields a signed
            // division by 14. Each quotient is subtracted from 242, and the three results are
            // packed as bytes 0, 1 and 2 of S7 with bit 25 set. For example, T0=7 gives
            // 242-11=231, 242-41=201 and 242-66=176; T0=0 gives 242 for all three, and T0=14 gives
            // 220, 160 and 110.
            c.A3 = 2454257664u;
            c.A3 = c.A3 | 9363;
            c.A1 = (c.T0) << 1;
            c.A1 = c.A1 + c.T0;
            c.A1 = (c.A1) << 2;
            c.A1 = c.A1 - c.T0;
            c.A1 = (c.A1) << 1;
            long m64 = (long)((int)(c.A1)) * (long)((int)(c.A3));
            c.LO = (uint)m64;
            c.HI = (uint)(m64 >> 32);
            // S0 is the entry index 0..1, and S6 walks a word table from 2147680256-2592 in steps
            // of 4. S2 and S3 start at 156 and 109 and step by 4 and 22. S4 and S5 hold the same
            // values in their upper halves, so A2 and A3 come from them by a shift.
            c.S0 = 0u;
            c.FP = 35913728u;
            c.FP = c.FP | 17040;
            c.V0 = 2147680256u;
            c.S6 = c.V0 - 2592;
            c.V1 = (c.T0) << 2;
            c.V1 = c.V1 + c.T0;
            c.V1 = (c.V1) << 3;
            c.T3 = c.HI;
            c.V1 = c.V1 + c.T0;
            c.V1 = (c.V1) << 1;
            long m67 = (long)((int)(c.V1)) * (long)((int)(c.A3));
            c.LO = (uint)m67;
            c.HI = (uint)(m67 >> 32);
            c.S5 = 7143424u;
            c.S4 = 10223616u;
            c.S3 = 109u;
            c.S2 = 156u;
            c.V0 = 100u;
            m.WriteU16((c.SP + 32), (ushort)(c.V0));
            c.V0 = 20u;
            c.A0 = (c.T0) << 5;
            c.A0 = c.A0 + c.T0;
            c.A0 = (c.A0) << 2;
            m.WriteU16((c.SP + 34), (ushort)(c.V0));
            c.T1 = c.HI;
            c.A2 = c.T3 + c.A1;
            c.A2 = (uint)((int)(c.A2) >> 3);
            long m78 = (long)((int)(c.A0)) * (long)((int)(c.A3));
            c.LO = (uint)m78;
            c.HI = (uint)(m78 >> 32);
            c.A1 = (uint)((int)(c.A1) >> 31);
            c.A2 = c.A2 - c.A1;
            c.A1 = 242u;
            c.A2 = c.A1 - c.A2;
            c.V0 = c.T1 + c.V1;
            c.V0 = (uint)((int)(c.V0) >> 3);
            c.V1 = (uint)((int)(c.V1) >> 31);
            c.V0 = c.V0 - c.V1;
            c.V0 = c.A1 - c.V0;
            c.V0 = (c.V0) << 8;
            c.A2 = c.A2 | c.V0;
            c.T0 = c.HI;
            c.V0 = c.T0 + c.A0;
            c.V0 = (uint)((int)(c.V0) >> 3);
            c.A0 = (uint)((int)(c.A0) >> 31);
            c.V0 = c.V0 - c.A0;
            c.A1 = c.A1 - c.V0;
            c.A1 = (c.A1) << 16;
            c.A2 = c.A2 | c.A1;
            c.V0 = 33554432u;
            c.S7 = c.A2 | c.V0;
            L_80029FF8:
            c.A0 = c.SP + 40;
            // For entry i, A2 = 156+4i and A3 = 109+22i+7, matching the halfwords stored at SP+28
            // and SP+30. SP+16 carries a fifth argument, 0, on the stack.
            c.A2 = (uint)((int)(c.S4) >> 16);
            c.A3 = (uint)((int)(c.S5) >> 16);
            m.WriteU16((c.SP + 28), (ushort)(c.S2));
            m.WriteU16((c.SP + 30), (ushort)(c.S3));
            m.WriteU32((c.SP + 16), 0u);
            c.A1 = m.ReadU32(c.S6);
            c.A3 = c.A3 + 7u;
            c.RA = 2147655712u;
            Dispatcher.Call(c, m, 2147921332u);
            c.T2 = 2148204544u;
            c.V0 = (uint)(sbyte)(m.ReadU8((c.T2 - 27456)));
            // Only the entry whose index equals the signed index byte at base-27456 gets the
            // computed S7 word; the other gets the fixed word in FP. FP is stored on both paths,
            // so in the equal case S7 overwrites it.
            if (c.S0 != c.V0)
            {
                m.WriteU32((c.SP + 24), c.FP);
            }
            else
            {
                m.WriteU32((c.SP + 24), c.FP);
                m.WriteU32((c.SP + 24), c.S7);
            }
            c.A0 = c.S1;
            c.A1 = c.SP + 24;
            c.A2 = 32u;
            c.RA = 2147655752u;
            // Called twice with S1, the word at SP+24 and 32: first with the chosen word, then
            // with a fixed word. 2147998276 is then called with S1 and 0.
            Dispatcher.Call(c, m, 2147910652u);
            c.V0 = 35127296u;
            c.V0 = c.V0 | 6168;
            m.WriteU32((c.SP + 24), c.V0);
            c.A0 = c.S1;
            c.A1 = c.SP + 24;
            c.A2 = 32u;
            c.RA = 2147655780u;
            Dispatcher.Call(c, m, 2147910652u);
            c.A0 = c.S1;
            c.A1 = 0u;
            c.RA = 2147655792u;
            Dispatcher.Call(c, m, 2147998276u);
            c.S6 = c.S6 + 4u;
            c.V0 = 1441792u;
            c.S5 = c.S5 + c.V0;
            c.V0 = 262144u;
            c.S4 = c.S4 + c.V0;
            c.S3 = c.S3 + 22u;
            c.S0 = c.S0 + 1u;
            // The loop runs two times, and Irq.Poll runs between the two entries so pending
            // interrupts are serviced inside the loop.
            c.V0 = ((int)(c.S0) < (int)(2u)) ? 1u : 0u;
            if (c.V0 == 0u)
            {
                goto L_8002A13C;
            }
            c.S2 = c.S2 + 4u;
            Irq.Poll(c, m);
            goto L_80029FF8;
            L_8002A13C:
            c.S2 = c.S2 + 4u;
        }
        c.RA = m.ReadU32((c.SP + 108));
        c.FP = m.ReadU32((c.SP + 104));
        c.S7 = m.ReadU32((c.SP + 100));
        c.S6 = m.ReadU32((c.SP + 96));
        c.S5 = m.ReadU32((c.SP + 92));
        c.S4 = m.ReadU32((c.SP + 88));
        c.S3 = m.ReadU32((c.SP + 84));
        c.S2 = m.ReadU32((c.SP + 80));
        c.S1 = m.ReadU32((c.SP + 76));
        c.S0 = m.ReadU32((c.SP + 72));
        c.SP = c.SP + 112;
    }

    /// <summary>
    /// Stores A1+240 in the halfword at A0. With A1=0 the value sits exactly at the lowest
    /// threshold entry_8002A0D4 tests, and A1=60 gives 300, the next one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8002A0C8(CpuContext c, IMemory m)
    {
        c.A1 = c.A1 + 240;
        m.WriteU16(c.A0, (ushort)(c.A1));
    }

    /// <summary>
    /// Counts the signed halfword at A0 down by the shared step byte and clamps it at 0. Dropping
    /// below 420, 360 or 300 calls 2147584452 with A0=0. Dropping below 240 calls it with A0=1 and
    /// then calls 2147654752 with the caller's A1. Values of 0 or less are left untouched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8002A0D4(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        m.WriteU32((c.SP + 16), c.S0);
        // S0 keeps the caller's A1, because it is passed as A0 to 2147654752 after the first call.
        c.S0 = c.A1;
        m.WriteU32((c.SP + 20), c.RA);
        c.A1 = (uint)(short)(m.ReadU16(c.A0));
        if ((int)(c.A1) <= 0)
        {
            c.V0 = 2149384192u;
        }
        else
        {
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 26400;
            c.V1 = 49020u;
            c.V0 = c.V0 + c.V1;
            c.V0 = m.ReadU8((c.V0 + 8));
            c.V1 = c.A1;
            // V1 keeps the old value for the crossing tests. A negative difference is clamped to 0
            // before the store; for example, 10 minus 25 stores 0.
            c.A1 = c.V1 - c.V0;
            if ((int)(c.A1) >= 0)
            {
                c.V0 = ((int)(c.A1) < (int)(240u)) ? 1u : 0u;
            }
            else
            {
                c.V0 = ((int)(c.A1) < (int)(240u)) ? 1u : 0u;
                c.A1 = 0u;
                c.V0 = ((int)(c.A1) < (int)(240u)) ? 1u : 0u;
            }
            if (c.V0 == 0)
            {
                m.WriteU16(c.A0, (ushort)(c.A1));
            }
            else
            {
                m.WriteU16(c.A0, (ushort)(c.A1));
                // The new value is below 240 here. If the old one was 240 or more, both calls run
                // and the method exits; for example, 250 with a step of 20 gives 230. Because it
                // exits at once, a drop from 310 to 230 reports only this crossing, not the one at
                // 300.
                c.V0 = ((int)(c.V1) < (int)(240u)) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = ((int)(c.A1) < (int)(300u)) ? 1u : 0u;
                    goto L_8002A184;
                }
                c.V0 = ((int)(c.A1) < (int)(300u)) ? 1u : 0u;
                c.A0 = 1u;
                c.RA = 2147655992u;
                Dispatcher.Call(c, m, 2147584452u);
                c.A0 = c.S0;
                c.RA = 2147656000u;
                Dispatcher.Call(c, m, 2147654752u);
                goto L_8002A190;
            }
            // Each later test fires when the new value is below a bound and the old one is not,
            // checking 300, then 360, then 420, and the first match jumps to the A0=0 call. For
            // example, 370 minus 20 gives 350, which misses 300 and matches 360.
            c.V0 = ((int)(c.A1) < (int)(300u)) ? 1u : 0u;
            L_8002A184:
            if (c.V0 == 0)
            {
                c.V0 = ((int)(c.V1) < (int)(300u)) ? 1u : 0u;
            }
            else
            {
                c.V0 = ((int)(c.V1) < (int)(300u)) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    goto L_8002A1A4;
                }
            }
            c.V0 = ((int)(c.A1) < (int)(360u)) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = ((int)(c.V1) < (int)(360u)) ? 1u : 0u;
            }
            else
            {
                c.V0 = ((int)(c.V1) < (int)(360u)) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    goto L_8002A1A4;
                }
            }
            c.V0 = ((int)(c.A1) < (int)(420u)) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = ((int)(c.V1) < (int)(420u)) ? 1u : 0u;
                goto L_8002A190;
            }
            c.V0 = ((int)(c.V1) < (int)(420u)) ? 1u : 0u;
            if (c.V0 != 0)
            {
                goto L_8002A190;
            }
            L_8002A1A4:
            c.A0 = 0u;
            c.RA = 2147656076u;
            Dispatcher.Call(c, m, 2147584452u);
        }
        L_8002A190:
        c.RA = m.ReadU32((c.SP + 20));
        c.S0 = m.ReadU32((c.SP + 16));
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Prepares a block at SP+24 and, depending on the signed halfword at A0, stores a word at
    /// block offset 20 and calls 2147921332 with position 160, 110. The string passed is either a
    /// one-character string or the address in S1. Nothing at all happens when the halfword is
    /// negative, and the final call is skipped for values of 420 or more or 88 or less.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8002A19C(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 336;
        m.WriteU32((c.SP + 320), c.S2);
        c.S2 = c.A0;
        m.WriteU32((c.SP + 324), c.S3);
        c.S3 = c.A1;
        // The byte at base-27364 chooses the address S1 passes in A1: zero keeps 2149318656+27792,
        // and nonzero adds 6123.
        c.V1 = 2148204544u;
        c.V1 = m.ReadU8((c.V1 - 27364));
        c.V0 = 2149318656u;
        m.WriteU32((c.SP + 316), c.S1);
        c.S1 = c.V0 + 27792;
        m.WriteU32((c.SP + 328), c.RA);
        if (c.V1 == 0)
        {
            m.WriteU32((c.SP + 312), c.S0);
        }
        else
        {
            m.WriteU32((c.SP + 312), c.S0);
            c.S1 = c.S1 + 6123;
        }
        c.V0 = (uint)(short)(m.ReadU16(c.S2));
        if ((int)(c.V0) < 0)
        {
            c.A0 = c.SP + 24;
        }
        else
        {
            c.A0 = c.SP + 24;
            c.A1 = unchecked((uint)-1);
            c.RA = 2147656172u;
            Dispatcher.Call(c, m, 2147921000u);
            c.V1 = 4288610304u;
            c.V1 = c.V1 | 65535;
            c.S0 = c.SP + 24;
            c.A0 = c.S0;
            c.A1 = 2148073472u;
            c.V0 = m.ReadU32((c.S0 + 12));
            c.A1 = c.A1 + 12604;
            // S3, the caller's A1, goes to block offset 16. Offset 12 gets bits 21 and 22 cleared
            // and bit 21 set, as in entry_80029E80, before 2147998336 is called with
            // 2148073472+12604.
            m.WriteU32((c.S0 + 16), c.S3);
            c.V0 = c.V0 & c.V1;
            c.V1 = 2097152u;
            c.V0 = c.V0 | c.V1;
            m.WriteU32((c.S0 + 12), c.V0);
            c.RA = 2147656224u;
            Dispatcher.Call(c, m, 2147998336u);
            // The halfword is re-read after the calls. A value of 241 or more takes the label
            // path, 121..240 the fixed-word path, and 120 or less the computed path.
            c.V1 = (uint)(short)(m.ReadU16(c.S2));
            c.V0 = ((int)(c.V1) < (int)(241u)) ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.V0 = ((int)(c.V1) < (int)(121u)) ? 1u : 0u;
            }
            else
            {
                c.V0 = ((int)(c.V1) < (int)(121u)) ? 1u : 0u;
                // The multiply-high by the constant in V0, with the add, the shift by 5 and the
                // sign correction, divides V1-240 by 60. So 241..299 gives 0, 300..359 gives 1 and
                // 360..419 gives 2, while 3 or more returns; for example, 400 gives 160/60 = 2.
                c.V0 = 2290614272u;
                c.V0 = c.V0 | 34953;
                c.V1 = c.V1 - 240u;
                long m88 = (long)((int)(c.V1)) * (long)((int)(c.V0));
                c.LO = (uint)m88;
                c.HI = (uint)(m88 >> 32);
                c.T1 = c.HI;
                c.V0 = c.T1 + c.V1;
                c.V0 = (uint)((int)(c.V0) >> 5);
                c.V1 = (uint)((int)(c.V1) >> 31);
                c.T0 = c.V0 - c.V1;
                c.V0 = ((int)(c.T0) < (int)(3u)) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V1 = 7274496u;
                    goto L_8002A390;
                }
                c.V1 = 7274496u;
                c.V1 = c.V1 | 28527;
                c.A0 = c.S0;
                c.A1 = c.SP + 56;
                c.A2 = 160u;
                c.A3 = 110u;
                // T0+49 followed by a 0 byte forms a one-character string of the ASCII digits '1'
                // to '3' at SP+56. It is passed as A1 together with a fixed word at block offset
                // 20.
                c.V0 = c.T0 + 49u;
                m.WriteU8((c.SP + 56), (byte)(c.V0));
                m.WriteU8((c.SP + 57), (byte)(0));
                m.WriteU32((c.A0 + 20), c.V1);
                goto L_8002A36C;
            }
            if (c.V0 != 0)
            {
                c.V0 = 120u;
            }
            else
            {
                c.V0 = 120u;
                // For 121..240 a fixed word goes to offset 20, and the jump skips the A0
                // assignment because A0 already holds the block address S0.
                c.V0 = 655360u;
                c.V0 = c.V0 | 14190;
                c.A0 = c.S0;
                goto L_8002A358;
            }
            // For 120 or less, T0 = 120 - V1. A T0 of 32 or more, which means V1 of 88 or less,
            // returns without the final call.
            c.T0 = c.V0 - c.V1;
            c.V0 = ((int)(c.T0) < (int)(32u)) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = ((int)(c.T0) < (int)(16u)) ? 1u : 0u;
                goto L_8002A390;
            }
            // For T0 below 16 the bytes are 110+34*T0/16, 55+89*T0/16 and 10+134*T0/16, packed as
            // bytes 0, 1 and 2. For example, T0=8 (V1=112) gives 127, 99 and 77, and T0=0 gives
            // 110, 55 and 10.
            c.V0 = ((int)(c.T0) < (int)(16u)) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = (c.T0) << 4;
            }
            else
            {
                c.V0 = (c.T0) << 4;
                c.A0 = c.V0 + c.T0;
                c.V0 = (c.A0) << 1;
                if ((int)(c.V0) < 0)
                {
                    c.V0 = c.V0 + 15;
                }
                c.V0 = (uint)((int)(c.V0) >> 4);
                c.A1 = c.V0 + 110;
                c.V0 = (c.T0) << 1;
                c.V0 = c.V0 + c.T0;
                c.V0 = (c.V0) << 2;
                c.V0 = c.V0 - c.T0;
                c.V0 = (c.V0) << 3;
                c.V1 = c.V0 + c.T0;
                if ((int)(c.V1) >= 0)
                {
                    c.V0 = (c.A0) << 2;
                }
                else
                {
                    c.V0 = (c.A0) << 2;
                    c.V1 = c.V1 + 15;
                }
                c.V0 = c.V0 - c.T0;
                c.A0 = (c.V0) << 1;
                c.V0 = (uint)((int)(c.V1) >> 4);
                if ((int)(c.A0) >= 0)
                {
                    c.V1 = c.V0 + 55;
                }
                else
                {
                    c.V1 = c.V0 + 55;
                    c.A0 = c.A0 + 15;
                }
                c.V0 = (uint)((int)(c.A0) >> 4);
                c.V0 = c.V0 + 10;
                c.V1 = (c.V1) << 8;
                c.V1 = c.A1 | c.V1;
                c.V0 = (c.V0) << 16;
                c.V1 = c.V1 | c.V0;
                c.V0 = 33554432u;
                goto L_8002A368;
            }
            // For T0 of 16..31 all three bytes equal 144-9*(T0-16): 144 at T0=16 (V1=104) down to
            // 9 at T0=31 (V1=89).
            c.T0 = c.T0 - 16u;
            c.V0 = (c.T0) << 3;
            c.V0 = c.V0 + c.T0;
            c.V1 = 144u;
            c.A1 = c.V1 - c.V0;
            c.V0 = (c.A1) << 8;
            c.V0 = c.A1 | c.V0;
            c.V1 = (c.A1) << 16;
            c.V0 = c.V0 | c.V1;
            c.V1 = 33554432u;
            // Both computed paths join here to set bit 25 before the word is stored at block
            // offset 20.
            L_8002A368:
            c.V0 = c.V0 | c.V1;
            c.A0 = c.SP + 24;
            L_8002A358:
            c.A1 = c.S1;
            c.A2 = 160u;
            c.A3 = 110u;
            m.WriteU32((c.A0 + 20), c.V0);
            L_8002A36C:
            m.WriteU32((c.SP + 16), 0u);
            c.RA = 2147656572u;
            Dispatcher.Call(c, m, 2147921332u);
        }
        L_8002A390:
        c.RA = m.ReadU32((c.SP + 328));
        c.S3 = m.ReadU32((c.SP + 324));
        c.S2 = m.ReadU32((c.SP + 320));
        c.S1 = m.ReadU32((c.SP + 316));
        c.S0 = m.ReadU32((c.SP + 312));
        c.SP = c.SP + 336;
    }

    /// <summary>
    /// Stores -1 (0xFFFF) in the halfword at A0, a value that entry_8002A0D4, entry_8002A19C and
    /// entry_8002A3AC all leave as it is.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8002A398(CpuContext c, IMemory m)
    {
        c.V0 = unchecked((uint)-1);
        m.WriteU16(c.A0, (ushort)(c.V0));
    }

    /// <summary>
    /// Stores 0 in the halfword at A0. entry_8002A0D4 treats 0 as nothing to count down, while
    /// entry_8002A3AC counts up from it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8002A3A4(CpuContext c, IMemory m)
    {
        m.WriteU16(c.A0, (ushort)(0u));
    }

    /// <summary>
    /// Counts the halfword at A0 up by one, capped at 256, unless it is negative. A negative value
    /// is not written, and V0 returns the unsigned halfword plus one, so 0xFFFF gives 65536. Every
    /// non-negative start returns 256 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8002A3AC(CpuContext c, IMemory m)
    {
        c.V0 = (uint)(short)(m.ReadU16(c.A0));
        c.V1 = m.ReadU16(c.A0);
        if ((int)(c.V0) < 0)
        {
            c.V0 = c.V1 + 1u;
            return;
        }
        c.V0 = c.V1 + 1u;
        m.WriteU16(c.A0, (ushort)(c.V0));
        // The new value is sign-extended before the cap test. So 255 becomes 256 and stays, while
        // 256 becomes 257, which is stored and then replaced by 256.
        c.V0 = (c.V0) << 16;
        c.V0 = (uint)((int)(c.V0) >> 16);
        c.V0 = ((int)(c.V0) < (int)(257u)) ? 1u : 0u;
        if (c.V0 != 0)
        {
            c.V0 = 256u;
            return;
        }
        c.V0 = 256u;
        m.WriteU16(c.A0, (ushort)(c.V0));
    }
}
