/*
 * Keeps a movable point record, passed in A0 (S2 inside the per-frame routine), moving toward a
 * target. entry_8001E22C gives every field a starting value. entry_8001E26C snaps the point to its
 * target and picks a starting velocity from a direction code, and the eight small entry points
 * each store one of those velocity choices. entry_8001E328 runs once per update: it reads input
 * words, chooses a direction and a new target, eases velocity and position toward that target, and
 * passes some input bits to two handlers. Fields: +0/+2 current point, +4 countdown, +5/+6
 * direction bytes, +8/+10 saved target, +12/+14 target, +16/+20 velocities, +24/+28 positions with
 * 8 fraction bits, +32 counter, +36 pointer.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

/// <summary>
/// Auto-generated recompiled methods for GranTurismo2.
/// </summary>
public static partial class GranTurismo2
{
    /// <summary>
    /// Resets the record at A0. The current, saved and target points all become 256,252, and the
    /// countdown, counter, pointer, velocities and fixed positions become zero. The fixed positions
    /// are not set to the target shifted left 8, but the zero countdown makes the first
    /// entry_8001E328 call overwrite them with the target.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E22C(CpuContext c, IMemory m)
    {
        c.V0 = 256u;
        m.WriteU16(c.A0 + 12u, (ushort)(c.V0));
        m.WriteU16(c.A0 + 8u, (ushort)(c.V0));
        m.WriteU16(c.A0 + 0u, (ushort)(c.V0));
        c.V0 = 252u;
        m.WriteU16(c.A0 + 14u, (ushort)(c.V0));
        m.WriteU16(c.A0 + 10u, (ushort)(c.V0));
        m.WriteU16(c.A0 + 2u, (ushort)(c.V0));
        m.WriteU8(c.A0 + 4u, (byte)((byte)0));
        m.WriteU32(c.A0 + 24u, (uint)(0x0));
        m.WriteU32(c.A0 + 28u, (uint)(0x0));
        m.WriteU32(c.A0 + 16u, (uint)(0x0));
        m.WriteU32(c.A0 + 20u, (uint)(0x0));
        m.WriteU8(c.A0 + 32u, (byte)((byte)0));
        m.WriteU32(c.A0 + 36u, (uint)(0x0));

    }

    /// <summary>
    /// Snaps the record at A0 to its target and sets a starting velocity from the direction code in
    /// A1. The target at +12/+14 is copied to the current point and, sign-extended and shifted left
    /// 8, to the fixed positions. A code from 2 to 9 selects one of eight words in a table at
    /// 0x80020000+17028. The switch then stores X velocity (A3, at +16) and Y velocity (A2, at
    /// +20), each as +10000000, -10000000 or 0. Any other code leaves both at zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E26C(CpuContext c, IMemory m)
    {
        c.V0 = (uint)m.ReadU16(c.A0 + 12u);
        c.V1 = (uint)m.ReadU16(c.A0 + 14u);
        c.A3 = 0u;
        m.WriteU16(c.A0 + 0u, (ushort)(c.V0));
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 0u);
        m.WriteU16(c.A0 + 2u, (ushort)(c.V1));
        c.V1 = (uint)(short)m.ReadU16(c.A0 + 2u);
        c.V0 = unchecked(c.V0 * (1u << ((int)(8u) & 31)));
        c.V1 = unchecked(c.V1 * (1u << ((int)(8u) & 31)));
        m.WriteU32(c.A0 + 28u, c.V1);
        c.V1 = unchecked(c.A1 - (2u));
        m.WriteU32(c.A0 + 24u, c.V0);
        c.V0 = (c.V1 < 8u ? 1u : 0u);
        // A2 starts equal to A3, which is zero, so a case that sets only one register leaves the
        // other velocity at zero.
        c.A2 = c.A3;
        if (c.V0 != 0u)
        {
            c.V0 = 0x80020000u;
            c.V0 = c.V0 + 17028u;
            c.V1 = c.V1 << ((int)((2u) & 31));
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            // The switch compares the loaded table word with the eight case addresses, so which
            // code reaches which case depends on the table contents in memory.
            uint _sw_8001E2C0 = c.V0;
            // jump table (8 cases)
            switch (_sw_8001E2C0)
            {
                case 0x8001E2C8u:
                    // 0x00980000 | 38528 is 0x00989680, which is 10000000. The 0xFF670000 | 27008
                    // pairs give 0xFF676980, which is -10000000 as a signed word.
                    c.A3 = 0x00980000u;
                    c.A3 = c.A3 | 38528u;
                    break;
                case 0x8001E2D4u:
                    c.A3 = 0x00980000u;
                    c.A3 = c.A3 | 38528u;
                    c.A2 = 0x00980000u;
                    c.A2 = c.A2 | 38528u;
                    break;
                case 0x8001E2E0u:
                    c.A3 = 0xFF670000u;
                    c.A3 = c.A3 | 27008u;
                    c.A2 = 0x00980000u;
                    c.A2 = c.A2 | 38528u;
                    break;
                case 0x8001E2E8u:
                    c.A2 = 0x00980000u;
                    c.A2 = c.A2 | 38528u;
                    break;
                case 0x8001E2F4u:
                    c.A3 = 0xFF670000u;
                    c.A3 = c.A3 | 27008u;
                    break;
                case 0x8001E300u:
                    c.A3 = 0xFF670000u;
                    c.A3 = c.A3 | 27008u;
                    c.A2 = 0xFF670000u;
                    c.A2 = c.A2 | 27008u;
                    break;
                case 0x8001E30Cu:
                    c.A3 = 0x00980000u;
                    c.A3 = c.A3 | 38528u;
                    c.A2 = 0xFF670000u;
                    c.A2 = c.A2 | 27008u;
                    break;
                case 0x8001E314u:
                    c.A2 = 0xFF670000u;
                    c.A2 = c.A2 | 27008u;
                    break;
                default:
                    // A table word that matches no case is handed to the dispatcher as a call
                    // target, and the method returns without storing either velocity.
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        m.WriteU32(c.A0 + 16u, c.A3);
        m.WriteU32(c.A0 + 20u, c.A2);

    }

    /// <summary>
    /// Stores one switch case on its own: X velocity becomes 10000000 and Y velocity is stored from
    /// A2 as received. It matches entry_8001E26C's result only when the caller has zeroed A2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E2C8(CpuContext c, IMemory m)
    {
        c.A3 = 0x00980000u;
        c.A3 = c.A3 | 38528u;
        m.WriteU32(c.A0 + 16u, c.A3);
        m.WriteU32(c.A0 + 20u, c.A2);

    }

    /// <summary>
    /// Stores 10000000 as both X and Y velocity, whatever the incoming registers hold.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E2D4(CpuContext c, IMemory m)
    {
        c.A3 = 0x00980000u;
        c.A3 = c.A3 | 38528u;
        c.A2 = 0x00980000u;
        c.A2 = c.A2 | 38528u;
        m.WriteU32(c.A0 + 16u, c.A3);
        m.WriteU32(c.A0 + 20u, c.A2);

    }

    /// <summary>
    /// Stores -10000000 as X velocity and 10000000 as Y velocity.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E2E0(CpuContext c, IMemory m)
    {
        c.A3 = 0xFF670000u;
        c.A3 = c.A3 | 27008u;
        c.A2 = 0x00980000u;
        c.A2 = c.A2 | 38528u;
        m.WriteU32(c.A0 + 16u, c.A3);
        m.WriteU32(c.A0 + 20u, c.A2);

    }

    /// <summary>
    /// Stores 10000000 as Y velocity, while X velocity is stored from A3 as received.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E2E8(CpuContext c, IMemory m)
    {
        c.A2 = 0x00980000u;
        c.A2 = c.A2 | 38528u;
        m.WriteU32(c.A0 + 16u, c.A3);
        m.WriteU32(c.A0 + 20u, c.A2);

    }

    /// <summary>
    /// Stores -10000000 as X velocity, while Y velocity comes from A2 as received.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E2F4(CpuContext c, IMemory m)
    {
        c.A3 = 0xFF670000u;
        c.A3 = c.A3 | 27008u;
        m.WriteU32(c.A0 + 16u, c.A3);
        m.WriteU32(c.A0 + 20u, c.A2);

    }

    /// <summary>
    /// Stores -10000000 as both velocities.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E300(CpuContext c, IMemory m)
    {
        c.A3 = 0xFF670000u;
        c.A3 = c.A3 | 27008u;
        c.A2 = 0xFF670000u;
        c.A2 = c.A2 | 27008u;
        m.WriteU32(c.A0 + 16u, c.A3);
        m.WriteU32(c.A0 + 20u, c.A2);

    }

    /// <summary>
    /// Stores 10000000 as X velocity and -10000000 as Y velocity.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E30C(CpuContext c, IMemory m)
    {
        c.A3 = 0x00980000u;
        c.A3 = c.A3 | 38528u;
        c.A2 = 0xFF670000u;
        c.A2 = c.A2 | 27008u;
        m.WriteU32(c.A0 + 16u, c.A3);
        m.WriteU32(c.A0 + 20u, c.A2);

    }

    /// <summary>
    /// Stores -10000000 as Y velocity, while X velocity comes from A3 as received.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E314(CpuContext c, IMemory m)
    {
        c.A2 = 0xFF670000u;
        c.A2 = c.A2 | 27008u;
        m.WriteU32(c.A0 + 16u, c.A3);
        m.WriteU32(c.A0 + 20u, c.A2);

    }

    /// <summary>
    /// Runs one update of the record in A0 using the context in A1. A nonzero A2 lets the input
    /// words at A1+376 onward take effect; zero makes them read as no input. It saves S0–S6 and RA
    /// in a 56-byte frame, and the words at SP+16 and SP+20 carry stack-passed fifth and sixth
    /// arguments to 0x8001D754.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E328(CpuContext c, IMemory m)
    {
        c.SP = unchecked(c.SP - 56u);
        m.WriteU32(c.SP + 32u, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 44u, c.S5);
        c.S5 = c.A1;
        m.WriteU32(c.SP + 48u, c.S6);
        c.S6 = c.A2;
        m.WriteU32(c.SP + 52u, c.RA);
        m.WriteU32(c.SP + 40u, c.S4);
        m.WriteU32(c.SP + 36u, c.S3);
        m.WriteU32(c.SP + 28u, c.S1);
        m.WriteU32(c.SP + 24u, c.S0);
        // The counter at +32 runs from 0 to 64. When the signed byte reaches 65 after incrementing
        // it is stored as 0, so 64 becomes 65 and is reset.
        c.V0 = (uint)m.ReadU8(c.S2 + 32u);
        c.V0 = unchecked(c.V0 + (1u));
        m.WriteU8(c.S2 + 32u, (byte)((byte)(c.V0)));
        c.V0 = unchecked(c.V0 * (1u << ((int)(24u) & 31)));
        c.V0 = (uint)((int)(c.V0) >> ((int)(24u) & 31));
        c.V0 = ((int)(c.V0) < (int)((int)(65u)) ? 1u : 0u);
        // S4 points at the input block at context+376, whose words at +0, +4 and +12 are read
        // below.
        c.S4 = unchecked(c.S5 + 376u);
        if (c.V0 == 0u)
        {
            m.WriteU8(c.S2 + 32u, (byte)((byte)0));
        }
        c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 4u);
        // A zero countdown means no move is in progress, so the point is snapped to its target and
        // both velocities are cleared, and the easing below leaves it at rest.
        if (c.V0 == 0u)
        {
            c.V0 = (uint)m.ReadU16(c.S2 + 12u);
            c.V1 = (uint)m.ReadU16(c.S2 + 14u);
            m.WriteU16(c.S2 + 0u, (ushort)(c.V0));
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 0u);
            m.WriteU32(c.S2 + 16u, (uint)(0x0));
            m.WriteU32(c.S2 + 20u, (uint)(0x0));
            m.WriteU16(c.S2 + 2u, (ushort)(c.V1));
            c.V1 = (uint)(short)m.ReadU16(c.S2 + 2u);
            c.V0 = unchecked(c.V0 * (1u << ((int)(8u) & 31)));
            c.V1 = unchecked(c.V1 * (1u << ((int)(8u) & 31)));
            m.WriteU32(c.S2 + 24u, c.V0);
            m.WriteU32(c.S2 + 28u, c.V1);
            c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 4u);
        }
        // Input is accepted only while the countdown is below 2, so a move that set it to 8 blocks
        // new input until it has fallen back to 1.
        c.V0 = ((int)(c.V0) < (int)((int)(2u)) ? 1u : 0u);
        if (c.V0 != 0u)
        {
            c.V1 = m.ReadU32(c.S4 + 4u);
            c.V0 = m.ReadU32(c.S4 + 12u);
            c.A0 = m.ReadU32(c.S5 + 376u);
            // S0 merges the input words at +4 and +12, and A0 keeps the word at +0 for the
            // perpendicular checks.
            c.S0 = c.V1 | c.V0;
            if (c.S6 == 0u)
            {
                c.A0 = 0u;
                c.S0 = c.A0;
            }
            // Bits 16, 32, 4096 and 8192 give codes 7, 9, 6 and 8. Bits 1, 2, 4 and 8 then give 2,
            // 3, 4 and 5, each replaced by 6 to 9 when A0 has a perpendicular bit; for example, S0
            // bit 1 with A0 bit 4 gives 7. Later tests override earlier ones, so the last match
            // wins.
            c.V0 = c.S0 & 16u;
            c.S1 = 0u;
            if (c.V0 != 0u) c.S1 = 0x7u;
            c.V0 = c.S0 & 32u;
            if (c.V0 != 0u) c.S1 = 0x9u;
            c.V0 = c.S0 & 4096u;
            if (c.V0 != 0u) c.S1 = 0x6u;
            c.V0 = c.S0 & 8192u;
            if (c.V0 != 0u) c.S1 = 0x8u;
            c.V0 = c.S0 & 1u;
            if (c.V0 != 0u)
            {
                c.V0 = c.A0 & 4u;
                c.S1 = 0x2u;
                if (c.V0 != 0u) c.S1 = 0x7u;
                c.V0 = c.A0 & 8u;
                if (c.V0 != 0u) c.S1 = 0x6u;
            }
            c.V0 = c.S0 & 2u;
            if (c.V0 != 0u)
            {
                c.V0 = c.A0 & 4u;
                c.S1 = 0x3u;
                if (c.V0 != 0u) c.S1 = 0x9u;
                c.V0 = c.A0 & 8u;
                if (c.V0 != 0u) c.S1 = 0x8u;
            }
            c.V0 = c.S0 & 4u;
            if (c.V0 != 0u)
            {
                c.V0 = c.A0 & 1u;
                c.S1 = 0x4u;
                if (c.V0 != 0u) c.S1 = 0x7u;
                c.V0 = c.A0 & 2u;
                if (c.V0 != 0u) c.S1 = 0x9u;
            }
            c.V0 = c.S0 & 8u;
            if (c.V0 != 0u)
            {
                c.V0 = c.A0 & 1u;
                c.S1 = 0x5u;
                if (c.V0 != 0u) c.S1 = 0x6u;
                c.V0 = c.A0 & 2u;
                if (c.V0 != 0u) c.S1 = 0x8u;
            }
            // Codes 2..9 are exactly the range entry_8001E26C accepts, and zero means no input,
            // which skips the move.
            c.A3 = c.S1;
            if (c.S1 != 0u)
            {
                // Calls 0x8001D754 with context+764, the signed target point and the code in A3,
                // plus the pointer from +36 and the value 1 as stack arguments. Its V0 result is
                // kept in S0.
                c.A0 = unchecked(c.S5 + 764u);
                c.A1 = (uint)(short)m.ReadU16(c.S2 + 12u);
                c.A2 = (uint)(short)m.ReadU16(c.S2 + 14u);
                c.V1 = m.ReadU32(c.S2 + 36u);
                c.V0 = 0x1u;
                m.WriteU32(c.SP + 20u, c.V0);
                m.WriteU32(c.SP + 16u, c.V1);
                c.RA = 0x8001E4ECu;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001D754u);
                c.S0 = c.V0;
                m.WriteU8(c.S2 + 6u, (byte)((byte)(c.S1)));
                // With a zero result, 0x80060840 gets 0 rather than 5. entry_8001E26C then snaps
                // the point and sets the code's starting velocity, and S1 becomes 1 so that +5
                // records that this move found nothing.
                if (c.S0 == 0u)
                {
                    c.A0 = 0x0u;
                    c.RA = 0x8001E500u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060840u);
                    c.A0 = c.S2;
                    c.A1 = c.S1;
                    c.RA = 0x8001E50Cu;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001E26Cu);
                    c.V0 = (uint)m.ReadU16(c.S2 + 12u);
                    c.V1 = (uint)m.ReadU16(c.S2 + 14u);
                    c.S1 = 0x1u;
                    m.WriteU16(c.S2 + 8u, (ushort)(c.V0));
                    m.WriteU16(c.S2 + 10u, (ushort)(c.V1));
                }
                else
                {
                    c.A0 = 0x5u;
                    c.RA = 0x8001E52Cu;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060840u);
                    c.V0 = (uint)m.ReadU16(c.S2 + 12u);
                    c.V1 = (uint)m.ReadU16(c.S2 + 14u);
                    m.WriteU16(c.S2 + 8u, (ushort)(c.V0));
                    m.WriteU16(c.S2 + 10u, (ushort)(c.V1));
                    // With a result, the new target is a midpoint: X is (h0 + h4) >> 1 and Y is
                    // (h2 + h6) >> 1, using signed halfwords at the result pointer. For example,
                    // 100 and 141 give 120. The old target is saved at +8/+10 first, and the
                    // pointer is kept at +36.
                    c.V0 = (uint)(short)m.ReadU16(c.S0);
                    c.V1 = (uint)(short)m.ReadU16(c.S0 + 4u);
                    c.V0 = unchecked(c.V0 + c.V1);
                    c.V0 = (uint)((int)(c.V0) >> ((int)(1u) & 31));
                    m.WriteU16(c.S2 + 12u, (ushort)(c.V0));
                    c.V0 = (uint)(short)m.ReadU16(c.S0 + 2u);
                    c.V1 = (uint)(short)m.ReadU16(c.S0 + 6u);
                    m.WriteU32(c.S2 + 36u, c.S0);
                    m.WriteU8(c.S2 + 32u, (byte)((byte)0));
                    c.V0 = unchecked(c.V0 + c.V1);
                    c.V0 = (uint)((int)(c.V0) >> ((int)(1u) & 31));
                    m.WriteU16(c.S2 + 14u, (ushort)(c.V0));
                }
                // On either path the countdown restarts at 8, and +5 records the code, or 1 when
                // nothing was found.
                c.V0 = 0x8u;
                m.WriteU8(c.S2 + 5u, (byte)((byte)(c.S1)));
                m.WriteU8(c.S2 + 4u, (byte)((byte)(c.V0)));
            }
        }
        // A running countdown drops by one on every call. From 8 it reads 7 in the same call and 6
        // in the next, and only those two readings allow a diagonal to be added. It then falls
        // through 5 to 1; at 1 input is accepted again, and once it reaches 0 the next call snaps
        // the point to its target.
        c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 4u);
        c.V1 = (uint)m.ReadU8(c.S2 + 4u);
        if (c.V0 != 0u)
        {
            c.V0 = unchecked(c.V1 - (1u));
            m.WriteU8(c.S2 + 4u, (byte)((byte)(c.V0)));
            c.V0 = unchecked(c.V0 * (1u << ((int)(24u) & 31)));
            c.V0 = (uint)((int)(c.V0) >> ((int)(24u) & 31));
            c.V0 = ((int)(c.V0) < (int)((int)(6u)) ? 1u : 0u);
            c.T0 = 0x88880000u;
            if (c.V0 == 0u)
            {
                c.S0 = m.ReadU32(c.S4);
                if (c.S6 == 0u) c.S0 = 0u;
                c.S1 = (uint)(sbyte)m.ReadU8(c.S2 + 6u);
                // A straight code 2..5 becomes a diagonal 6..9 when a perpendicular bit of the
                // word at S4+0 is set, using the same pairing as the first choice; codes that are
                // already diagonal are left unchanged.
                switch ((int)(c.S1))
                {
                    case 2:
                        c.V0 = c.S0 & 4u;
                        if (c.V0 != 0u) c.S1 = 0x7u;
                        c.V0 = c.S0 & 8u;
                        if (c.V0 != 0u) c.S1 = 0x6u;
                        break;
                    case 3:
                        c.V0 = c.S0 & 4u;
                        if (c.V0 != 0u) c.S1 = 0x9u;
                        c.V0 = c.S0 & 8u;
                        if (c.V0 != 0u) c.S1 = 0x8u;
                        break;
                    case 4:
                        c.V0 = c.S0 & 1u;
                        if (c.V0 != 0u) c.S1 = 0x7u;
                        c.V0 = c.S0 & 2u;
                        if (c.V0 != 0u) c.S1 = 0x9u;
                        break;
                    case 5:
                        c.V0 = c.S0 & 1u;
                        if (c.V0 != 0u) c.S1 = 0x6u;
                        c.V0 = c.S0 & 2u;
                        if (c.V0 != 0u) c.S1 = 0x8u;
                        break;
                }
                c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 6u);
                c.A0 = unchecked(c.S5 + 764u);
                // Only a changed code triggers a second call, this time from the saved target at
                // +8/+10 and with 0 instead of the pointer as the fifth argument.
                if (c.S1 != c.V0)
                {
                    c.A3 = c.S1;
                    c.A1 = (uint)(short)m.ReadU16(c.S2 + 8u);
                    c.A2 = (uint)(short)m.ReadU16(c.S2 + 10u);
                    c.S3 = 0x1u;
                    m.WriteU32(c.SP + 16u, (uint)(0x0));
                    m.WriteU32(c.SP + 20u, c.S3);
                    c.RA = 0x8001E68Cu;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001D754u);
                    c.S0 = c.V0;
                    // A result replaces the target with its midpoint and stores the diagonal code
                    // in both +5 and +6.
                    if (c.S0 != 0u)
                    {
                        m.WriteU8(c.S2 + 5u, (byte)((byte)(c.S1)));
                        m.WriteU8(c.S2 + 6u, (byte)((byte)(c.S1)));
                        c.V0 = (uint)(short)m.ReadU16(c.S0);
                        c.V1 = (uint)(short)m.ReadU16(c.S0 + 4u);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = (uint)((int)(c.V0) >> ((int)(c.S3) & 31));
                        m.WriteU16(c.S2 + 12u, (ushort)(c.V0));
                        c.V0 = (uint)(short)m.ReadU16(c.S0 + 2u);
                        c.V1 = (uint)(short)m.ReadU16(c.S0 + 6u);
                        m.WriteU32(c.S2 + 36u, c.S0);
                        m.WriteU8(c.S2 + 32u, (byte)((byte)0));
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = (uint)((int)(c.V0) >> ((int)(c.S3) & 31));
                        m.WriteU16(c.S2 + 14u, (ushort)(c.V0));
                    }
                    else
                    {
                        c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 5u);
                        c.T0 = 0x88880000u;
                        // Without a result, only a move that found nothing earlier (+5 equal to 1)
                        // is redone with the diagonal code; otherwise the target stays as it was.
                        if (c.V0 == c.S3)
                        {
                            c.A0 = c.S2;
                            c.A1 = c.S1;
                            c.RA = 0x8001E6F4u;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001E26Cu);
                            c.V0 = (uint)m.ReadU16(c.S2 + 12u);
                            c.V1 = (uint)m.ReadU16(c.S2 + 14u);
                            m.WriteU16(c.S2 + 8u, (ushort)(c.V0));
                            m.WriteU16(c.S2 + 10u, (ushort)(c.V1));
                        }
                    }
                }
            }
        }
        // T0 becomes 0x88888889. Taking the high word of a signed product with it, adding the
        // operand, shifting right 5 and subtracting the operand's sign bit divides by 60, rounding
        // toward zero.
        c.T0 = 0x88880000u;
        c.T0 = c.T0 | 34953u;
        c.V0 = (uint)(short)m.ReadU16(c.S2 + 12u);
        c.V1 = m.ReadU32(c.S2 + 24u);
        c.A2 = m.ReadU32(c.S2 + 16u);
        c.A1 = m.ReadU32(c.S2 + 20u);
        c.V0 = unchecked(c.V0 * (1u << ((int)(8u) & 31)));
        c.V0 = unchecked(c.V0 - c.V1);
        // The shifts form 2500*d, where d is (target<<8) minus position: d*5, then *8 minus d
        // gives 39d, *16 plus d gives 625d, and *4 gives 2500d. The next chain forms 110*v through
        // 7v and 55v.
        c.A0 = unchecked(c.V0 * (1u << ((int)(2u) & 31)));
        c.A0 = c.A0 + c.V0;
        c.A0 = unchecked(c.A0 * (1u << ((int)(3u) & 31)));
        c.A0 = c.A0 - c.V0;
        c.A0 = unchecked(c.A0 * (1u << ((int)(4u) & 31)));
        c.A0 = c.A0 + c.V0;
        c.A0 = unchecked(c.A0 * (1u << ((int)(2u) & 31)));
        c.V0 = unchecked(c.A2 * (1u << ((int)(3u) & 31)));
        c.V0 = c.V0 - c.A2;
        c.V0 = unchecked(c.V0 * (1u << ((int)(3u) & 31)));
        c.V0 = c.V0 - c.A2;
        c.V0 = unchecked(c.V0 * (1u << ((int)(1u) & 31)));
        // This gives force = 2500*d - 110*v. For example, d 0 and v 10000000, as entry_8001E26C
        // leaves them, give -1100000000, which turns the velocity into -185185 in this same
        // update.
        c.A0 = c.A0 - c.V0;
        c.V0 = (uint)(short)m.ReadU16(c.S2 + 14u);
        c.V1 = m.ReadU32(c.S2 + 28u);
        {
            var __m = (long)(int)(c.A0) * (long)(int)(c.T0);
            c.LO = (uint)__m; c.HI = (uint)((ulong)__m >> 32);
        }
        c.V0 = unchecked(c.V0 * (1u << ((int)(8u) & 31)));
        c.V0 = unchecked(c.V0 - c.V1);
        c.V1 = unchecked(c.V0 * (1u << ((int)(2u) & 31)));
        c.V1 = c.V1 + c.V0;
        c.V1 = unchecked(c.V1 * (1u << ((int)(3u) & 31)));
        c.V1 = c.V1 - c.V0;
        c.V1 = unchecked(c.V1 * (1u << ((int)(4u) & 31)));
        c.V1 = c.V1 + c.V0;
        c.V1 = unchecked(c.V1 * (1u << ((int)(2u) & 31)));
        c.V0 = unchecked(c.A1 * (1u << ((int)(3u) & 31)));
        c.V0 = c.V0 - c.A1;
        c.V0 = unchecked(c.V0 * (1u << ((int)(3u) & 31)));
        c.V0 = c.V0 - c.A1;
        c.T1 = c.HI;
        c.V0 = unchecked(c.V0 * (1u << ((int)(1u) & 31)));
        c.V1 = c.V1 - c.V0;
        {
            var __m = (long)(int)(c.V1) * (long)(int)(c.T0);
            c.LO = (uint)__m; c.HI = (uint)((ulong)__m >> 32);
        }
        // A3 becomes 0xB60B60B7, and the same high-word, add, shift-7 and sign steps divide by
        // 180. The shifts between the two divisions multiply the first quotient by 100.
        c.A3 = 0xB60B0000u;
        c.A3 = c.A3 | 24759u;
        c.V0 = c.T1 + c.A0;
        c.V0 = (uint)((int)(c.V0) >> ((int)(5u) & 31));
        c.A0 = (uint)((int)(c.A0) >> ((int)(31u) & 31));
        c.V0 = c.V0 - c.A0;
        c.A0 = unchecked(c.V0 * (1u << ((int)(1u) & 31)));
        c.A0 = c.A0 + c.V0;
        c.A0 = unchecked(c.A0 * (1u << ((int)(3u) & 31)));
        c.T3 = c.HI;
        c.A0 = c.A0 + c.V0;
        c.A0 = unchecked(c.A0 * (1u << ((int)(2u) & 31)));
        {
            var __m = (long)(int)(c.A0) * (long)(int)(c.A3);
            c.LO = (uint)__m; c.HI = (uint)((ulong)__m >> 32);
        }
        c.V0 = c.T3 + c.V1;
        c.V0 = (uint)((int)(c.V0) >> ((int)(5u) & 31));
        c.V1 = (uint)((int)(c.V1) >> ((int)(31u) & 31));
        c.V0 = c.V0 - c.V1;
        c.V1 = unchecked(c.V0 * (1u << ((int)(1u) & 31)));
        c.V1 = c.V1 + c.V0;
        c.V1 = unchecked(c.V1 * (1u << ((int)(3u) & 31)));
        c.T1 = c.HI;
        c.V1 = c.V1 + c.V0;
        c.V1 = unchecked(c.V1 * (1u << ((int)(2u) & 31)));
        {
            var __m = (long)(int)(c.V1) * (long)(int)(c.A3);
            c.LO = (uint)__m; c.HI = (uint)((ulong)__m >> 32);
        }
        c.V0 = c.T1 + c.A0;
        c.V0 = (uint)((int)(c.V0) >> ((int)(7u) & 31));
        c.A0 = (uint)((int)(c.A0) >> ((int)(31u) & 31));
        c.T3 = c.HI;
        c.V0 = c.V0 - c.A0;
        // Each velocity grows by (100*(force/60))/180, then each fixed position grows by the new
        // velocity/60. For example, target 256 with position 0 and velocity 0 gives velocity
        // 1517036, adds 25283 to the position, and sets the current point to 98. Since the
        // products are unchecked, 2500*d wraps once d exceeds 858993.
        c.A2 = unchecked(c.A2 + c.V0);
        {
            var __m = (long)(int)(c.A2) * (long)(int)(c.T0);
            c.LO = (uint)__m; c.HI = (uint)((ulong)__m >> 32);
        }
        c.V0 = c.T3 + c.V1;
        c.V0 = (uint)((int)(c.V0) >> ((int)(7u) & 31));
        c.V1 = (uint)((int)(c.V1) >> ((int)(31u) & 31));
        c.V0 = c.V0 - c.V1;
        c.A0 = c.HI;
        c.A1 = unchecked(c.A1 + c.V0);
        c.V0 = m.ReadU32(c.S2 + 24u);
        {
            var __m = (long)(int)(c.A1) * (long)(int)(c.T0);
            c.LO = (uint)__m; c.HI = (uint)((ulong)__m >> 32);
        }
        m.WriteU32(c.S2 + 16u, c.A2);
        m.WriteU32(c.S2 + 20u, c.A1);
        c.V1 = c.A0 + c.A2;
        c.V1 = (uint)((int)(c.V1) >> ((int)(5u) & 31));
        c.A2 = (uint)((int)(c.A2) >> ((int)(31u) & 31));
        c.V1 = c.V1 - c.A2;
        c.V0 = c.V0 + c.V1;
        m.WriteU32(c.S2 + 24u, c.V0);
        c.A0 = c.V0;
        c.V0 = m.ReadU32(c.S2 + 28u);
        c.T0 = c.HI;
        c.V1 = c.T0 + c.A1;
        c.V1 = (uint)((int)(c.V1) >> ((int)(5u) & 31));
        c.A1 = (uint)((int)(c.A1) >> ((int)(31u) & 31));
        c.V1 = c.V1 - c.A1;
        c.V0 = c.V0 + c.V1;
        m.WriteU32(c.S2 + 28u, c.V0);
        // Adding 255 to a negative position before the arithmetic shift makes the division by 256
        // round toward zero: -3086 gives -12, and -1 gives 0 rather than -1.
        if ((int)(c.A0) < 0) c.A0 = c.A0 + 0xFFu;
        c.V1 = m.ReadU32(c.S2 + 28u);
        c.V0 = (uint)((int)(c.A0) >> ((int)(8u) & 31));
        m.WriteU16(c.S2 + 0u, (ushort)(c.V0));
        if ((int)(c.V1) < 0) c.V1 = c.V1 + 0xFFu;
        c.V0 = (uint)((int)(c.V1) >> ((int)(8u) & 31));
        m.WriteU16(c.S2 + 2u, (ushort)(c.V0));
        // The input word at S4+4 is read again for the two handlers, and it reads as zero when A2
        // is zero.
        c.S0 = m.ReadU32(c.S4 + 4u);
        if (c.S6 == 0u) c.S0 = 0u;
        // If bit 9 or 11 is set and +36 holds a pointer, 0x80014380 receives the context, that
        // pointer and bit 9 as 0 or 1. A nonzero return marks the bits as taken.
        c.V0 = c.S0 & 2560u;
        bool selected = false;
        if (c.V0 != 0u)
        {
            c.A1 = m.ReadU32(c.S2 + 36u);
            c.A0 = c.S5;
            if (c.A1 != 0u)
            {
                c.A2 = c.S0 >> 9;
                c.A2 = c.A2 & 1u;
                c.RA = 0x8001E8E4u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80014380u);
                selected = c.V0 != 0u;
            }
        }
        // Bits 8 or 10 reach 0x800142CC only when the first handler did not run or returned zero.
        c.V0 = c.S0 & 1280u;
        if (!selected && c.V0 != 0u)
        {
            c.A0 = c.S5;
            c.RA = 0x8001E8FCu;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800142CCu);
        }
        // Restores RA and S0–S6 from the frame and releases its 56 bytes, the reverse of the
        // prologue.
        c.RA = m.ReadU32(c.SP + 52u);
        c.S6 = m.ReadU32(c.SP + 48u);
        c.S5 = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = unchecked(c.SP + 56u);

    }
}
