/*
 * Maintains an object whose table holds up to 32 entries of 92 bytes at offsets 2440 through 5383,
 * with an entry count byte at +512, halfwords at +514 and +516, and a word at +5384 compared
 * against what 0x80083178 returns for the object. gt2_main_func00 sets the object up,
 * gt2_main_func130 tests whether an entry of a given size can be stored, gt2_main_func13 inserts
 * or replaces, gt2_main_func50 removes, gt2_main_func44 refreshes +5384, and gt2_main_func14 and
 * gt2_main_func20 verify the whole object or one entry. Object+516 is the first argument of every
 * call to 0x80068E2C, 0x80068E50, 0x80068EBC, 0x80068EE4, 0x80068FA8 and 0x80068FE8. The race
 * methods move a 32-byte field at record+32 in and out, with byte +63 marking the long copy, and
 * the replay methods forward to 0x8007D3E8, 0x8007D428 and 0x8007D658 with the fixed address
 * 0x80091AB8. Arguments arrive in A0–A3 and stack slots from SP+16, results come back in V0, and
 * loops call Irq.Poll.
 */
using System.Numerics;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Counts how many signed halfwords after a signed 16-bit count at A0 differ from 960 and
    /// returns that tally in V0. A count of zero or less returns 0 and reads no entries. Example:
    /// count 3 followed by 960, 5, 7 gives 2. On exit A0 points at the last halfword read, 2×count
    /// bytes past its start.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func140(CpuContext c, IMemory m) {
        c.A1 = 0u;
        c.V0 = (uint)(short)m.ReadU16(c.A0);
        if ((int)c.V0 <= 0) {
            c.V1 = c.A1;
        } else {
            c.V1 = c.A1;
            c.A2 = c.V0;
            while (true) {
                c.V0 = (uint)(short)m.ReadU16(c.A0 + 2);
                c.A1 = c.A1 + 1u;
                // XOR with 960 is zero only when the entry equals 960, and the unsigned 0 < x test
                // turns any other value into 1.
                c.V0 = c.V0 ^ 960u;
                c.V0 = (0u < c.V0) ? 1u : 0u;
                c.V1 = c.V1 + c.V0;
                c.V0 = ((int)c.A1 < (int)c.A2) ? 1u : 0u;
                if (c.V0 == 0u) {
                    break;
                }
                c.A0 = c.A0 + 2;
                Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 2;
        }
        c.V0 = c.V1;
    }

    /// <summary>
    /// Forwards A0 and A1 unchanged to 0x8008CEDC, saving and restoring only RA around the call; V0
    /// is whatever that call leaves.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func12(CpuContext c, IMemory m) {
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.RA);
        c.RA = 0x80069038;
        Dispatcher.Call(c, m, 0x8008CEDC);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Copies the 32-byte field at record+32 (record in A0) out to the buffer in A1, the reverse of
    /// gt2_main_race_func16_01. The signed byte at record+63, the field's last byte, picks the
    /// path: zero uses the two-argument call at 0x8008CEDC, while nonzero copies 31 bytes through
    /// 0x8008CF64 and then writes three bytes from the fixed table into dest+31..+33.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func16_1419(CpuContext c, IMemory m) {
        c.SP = c.SP - 24;
        c.V1 = c.A0;
        m.WriteU32(c.SP + 20, c.RA);
        m.WriteU32(c.SP + 16, c.S0);
        c.V0 = (uint)(sbyte)m.ReadU8(c.V1 + 63);
        if (c.V0 == 0u) {
            c.S0 = c.A1;
        } else {
            c.S0 = c.A1;
            c.A0 = c.S0;
            c.A1 = c.V1 + 32;
            c.A2 = 31u;
            c.RA = 0x80069078;
            Dispatcher.Call(c, m, 0x8008CF64u);
            // 0x80090000 − 1424 is 0x8008FA70. Those three bytes land after the 31 copied ones, so
            // the destination needs at least 34 bytes on this path.
            c.V0 = 0x80090000u;
            c.T2 = c.V0 - 1424;
            c.A3 = (uint)(sbyte)m.ReadU8(c.T2);
            c.T0 = (uint)(sbyte)m.ReadU8(c.T2 + 1);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T2 + 2);
            m.WriteU8(c.S0 + 31, (byte)c.A3);
            m.WriteU8(c.S0 + 32, (byte)c.T0);
            m.WriteU8(c.S0 + 33, (byte)c.T1);
            goto L0;
        }
        // Zero-marker path: A1 becomes record+32 and the whole copy is left to 0x8008CEDC.
        c.A0 = c.S0;
        c.A1 = c.V1 + 32;
        c.RA = 0x800690A8;
        Dispatcher.Call(c, m, 0x8008CEDC);
        L0:;
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Stores the buffer in A1 into the 32-byte field at record+32 (record in A0). The result of
    /// 0x8008CFC4 on the source picks the path: below 32 uses the two-argument call at 0x8008CEDC.
    /// Otherwise only 31 bytes are copied through 0x8008CF64 and 63 is written into record+63, the
    /// byte gt2_main_race_func16_1419 tests to choose its long path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func16_01(CpuContext c, IMemory m) {
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A1;
        m.WriteU32(c.SP + 24, c.RA);
        c.A0 = c.S0;
        c.RA = 0x800690D8;
        Dispatcher.Call(c, m, 0x8008CFC4);
        // The compare is signed, so a negative result from 0x8008CFC4 also takes the short path.
        c.V0 = ((int)c.V0 < 32) ? 1u : 0u;
        if (c.V0 == 0u) {
            c.A0 = c.S1 + 32;
        } else {
            c.A0 = c.S1 + 32;
            c.A1 = c.S0;
            c.RA = 0x800690EC;
            Dispatcher.Call(c, m, 0x8008CEDC);
            goto L0;
        }
        c.A1 = c.S0;
        c.A2 = 31u;
        c.RA = 0x80069100;
        Dispatcher.Call(c, m, 0x8008CF64);
        c.V0 = 63u;
        m.WriteU8(c.S1 + 63, (byte)c.V0);
        L0:;
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Initializes the object at A0 from the byte in A1. After the call at 0x8007D32C it stores A1
    /// at +3 and 19 at +2, and passes 0x80091ACC to 0x8007D370. It fills +96..+511 from 416 bytes
    /// starting at 0x80091AEC, clears the count at +512, and stores A1×64−43 at +514. That same
    /// value goes to 0x80068E2C with object+516.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func00(CpuContext c, IMemory m) {
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 28, c.RA);
        m.WriteU32(c.SP + 16, c.S0);
        c.RA = 0x8006913C;
        // A0 and A1 still hold the caller's object and byte here.
        Dispatcher.Call(c, m, 0x8007D32Cu);
        c.A0 = c.S1;
        c.A1 = 0x80090000u;
        c.A1 = c.A1 + 6860;
        c.V0 = 19u;
        m.WriteU8(c.S1 + 3, (byte)c.S2);
        m.WriteU8(c.S1 + 2, (byte)c.V0);
        c.RA = 0x80069158;
        Dispatcher.Call(c, m, 0x8007D370u);
        c.A0 = c.S1 + 96;
        c.A1 = 0x80090000u;
        c.A1 = c.A1 + 6892;
        c.A2 = 32u;
        c.RA = 0x8006916C;
        Dispatcher.Call(c, m, 0x8008CFE0);
        // 0x80091B0C is 0x80091AEC + 32, and destination +128 follows +96 + 32, so the 32-byte
        // call and the three 128-byte calls copy one contiguous block.
        c.A0 = c.S1 + 128;
        c.S0 = 0x80090000u;
        c.S0 = c.S0 + 6924;
        c.A1 = c.S0;
        c.A2 = 128u;
        c.RA = 0x80069184;
        Dispatcher.Call(c, m, 0x8008CFE0);
        c.A0 = c.S1 + 256;
        c.A1 = c.S0 + 128;
        c.A2 = 128u;
        c.RA = 0x80069194;
        Dispatcher.Call(c, m, 0x8008CFE0);
        c.A0 = c.S1 + 384;
        c.A1 = c.S0 + 256;
        c.A2 = 128u;
        c.RA = 0x800691A4;
        Dispatcher.Call(c, m, 0x8008CFE0);
        c.A0 = c.S1 + 516;
        // For A1 = 15: 15×64 = 960, minus 43 gives 917. Shifting left 16 and then arithmetically
        // right 16 sign-extends the low halfword, matching the 16-bit value stored at +514.
        c.S2 = c.S2 << 6;
        c.S2 = c.S2 - 43;
        c.A1 = c.S2 << 16;
        c.A1 = (uint)((int)c.A1 >> 16);
        // A zero count means the table at +2440 starts empty. gt2_main_func13 raises the count on
        // append and gt2_main_func50 lowers it.
        m.WriteU8(c.S1 + 512, (byte)0u);
        m.WriteU16(c.S1 + 514, (ushort)c.S2);
        c.RA = 0x800691C4;
        Dispatcher.Call(c, m, 0x80068E2C);
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Verifies the object at A0 and returns 1 only if every check passes, else 0. Byte +3 must be
    /// 2..15 and the signed count at +512 must be 0..32. Halfwords +514 and +516 must match, and
    /// each entry's +2520 halfword must be below +514. The entries' +2522 halfwords must sum to the
    /// result of 0x80068FE8 on object+516, and the word at +5384 must equal 0x80083178 on (object,
    /// 5384).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func14(CpuContext c, IMemory m) {
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 28, c.RA);
        m.WriteU32(c.SP + 20, c.S1);
        m.WriteU32(c.SP + 16, c.S0);
        c.V0 = (uint)m.ReadU8(c.S2 + 3);
        // S0 starts as v<16 and is forced to 0 when v<2, so 1 survives only for 2 through 15.
        c.S0 = (c.V0 < 16u) ? 1u : 0u;
        c.V0 = (c.V0 < 2u) ? 1u : 0u;
        if (c.V0 == 0u) {
            c.S0 = c.S0 & 1u;
        } else {
            c.S0 = c.S0 & 1u;
            c.S0 = 0u;
        }
        c.A1 = (uint)(sbyte)m.ReadU8(c.S2 + 512);
        // Unsigned compare on the sign-extended count: a negative count becomes a huge value and
        // fails as 33 would. 32 is the most that fits, since 2440 + 32×92 = 5384; any other count
        // returns 0 at once.
        c.V0 = (c.A1 < 33u) ? 1u : 0u;
        if (c.V0 != 0u) {
            goto L1;
        }
        L0:;
        c.V0 = 0u;
        goto L2;
        L1:;
        c.V1 = (uint)(short)m.ReadU16(c.S2 + 514);
        c.V0 = (uint)(short)m.ReadU16(c.S2 + 516);
        if (c.V1 == c.V0) {
            c.S0 = c.S0 & 1u;
        } else {
            c.S0 = c.S0 & 1u;
            c.S0 = 0u;
        }
        c.S1 = 0u;
        c.A1 = c.S1;
        c.A2 = (uint)(sbyte)m.ReadU8(c.S2 + 512);
        c.A0 = c.S1;
        // A0 is the byte offset of entry A1, stepping by 92, and S1 accumulates the entries' +2522
        // halfwords.
        while (true) {
            c.V0 = ((int)c.A1 < (int)c.A2) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = c.A0 + c.S2;
                break;
            }
            c.V0 = c.A0 + c.S2;
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 2520);
            c.V1 = (uint)(short)m.ReadU16(c.S2 + 514);
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
            // An entry whose +2520 value is not below +514 ends the check with 0 and skips the
            // remaining tests.
            if (c.V0 == 0u) {
                c.V0 = c.A0 + c.S2;
                Irq.Poll(c, m);
                goto L0;
            }
            c.V0 = c.A0 + c.S2;
            c.A0 = c.A0 + 92;
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 2522);
            c.A1 = c.A1 + 1u;
            c.S1 = c.S1 + c.V0;
            Irq.Poll(c, m);
        }
        c.A0 = c.S2 + 516;
        c.RA = 0x80069294;
        Dispatcher.Call(c, m, 0x80068FE8);
        if (c.V0 == c.S1) {
            c.S0 = c.S0 & 1u;
        } else {
            c.S0 = c.S0 & 1u;
            c.S0 = 0u;
        }
        // Recomputes the value gt2_main_func44 stores at +5384 and compares it with the stored
        // word.
        c.A0 = c.S2;
        c.A1 = 5384u;
        c.RA = 0x800692AC;
        Dispatcher.Call(c, m, 0x80083178);
        c.V1 = m.ReadU32(c.S2 + 5384);
        if (c.V1 == c.V0) {
            c.S0 = c.S0 & 1u;
        } else {
            c.S0 = c.S0 & 1u;
            c.S0 = 0u;
        }
        c.V0 = c.S0;
        L2:;
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Checks entry A1 of the object in A0 against the buffer in A2. It calls 0x80083178 with the
    /// buffer and the entry's word at +2524, the size gt2_main_func13 saved there. It returns 1 if
    /// the result equals the entry's word at +2528, else 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func20(CpuContext c, IMemory m) {
        c.SP = c.SP - 24;
        // The shift-add sequence forms A1×92 as ((A1×2 + A1)×8 − A1)×4. For A1 = 2 the steps give
        // 4, 6, 48, 46, 184. The same sequence selects an entry in the methods below.
        c.V0 = c.A1 << 1;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 - c.A1;
        c.V0 = c.V0 << 2;
        c.V1 = c.V0 + c.A0;
        c.V0 = c.V1;
        m.WriteU32(c.SP + 20, c.RA);
        m.WriteU32(c.SP + 16, c.S0);
        c.A1 = m.ReadU32(c.V0 + 2524);
        c.S0 = m.ReadU32(c.V1 + 2528);
        c.A0 = c.A2;
        c.RA = 0x80069314;
        Dispatcher.Call(c, m, 0x80083178);
        // XOR is zero only on a match, and unsigned less-than-1 turns that into 1.
        c.S0 = c.S0 ^ c.V0;
        c.V0 = (c.S0 < 1u) ? 1u : 0u;
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Returns 1 unless the byte at offset 2506 of entry A1 equals 1, in which case it returns 0.
    /// That byte sits 66 bytes into the 92-byte entry starting at 2440.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func31(CpuContext c, IMemory m) {
        c.V0 = c.A1 << 1;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 - c.A1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = (uint)m.ReadU8(c.V0 + 2506);
        c.V0 = c.V0 ^ 1u;
        c.V0 = (0u < c.V0) ? 1u : 0u;
    }

    /// <summary>
    /// Tests whether an entry of size A2 can be stored at index A1. When A1 is negative and the
    /// count at +512 is already 32, it returns 1. Otherwise it compares the value 0x80068FA8 gives
    /// for object+516 with the size in 128-byte units. A non-negative A1 first adds that entry's
    /// +2522 halfword to the value. The result is 0 when the value is at least the unit count and 2
    /// when it is smaller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func130(CpuContext c, IMemory m) {
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A2;
        m.WriteU32(c.SP + 28, c.RA);
        c.A0 = c.S2 + 516;
        c.RA = 0x80069380;
        Dispatcher.Call(c, m, 0x80068FA8u);
        c.A0 = c.V0;
        // Size 300 gives (300+127)>>7 = 3 units, and an exact 256 gives 2. The shift is logical,
        // so the size is treated as unsigned.
        c.S0 = c.S0 + 127;
        if ((int)c.S1 >= 0) {
            c.S0 = c.S0 >> 7;
        } else {
            c.S0 = c.S0 >> 7;
            c.V1 = (uint)(sbyte)m.ReadU8(c.S2 + 512);
            c.V0 = 32u;
            if (c.V1 != c.V0) {
                c.V0 = ((int)c.A0 < (int)c.S0) ? 1u : 0u;
                goto L0;
            }
            // This comparison result is discarded: a full table returns 1 whatever the value.
            c.V0 = ((int)c.A0 < (int)c.S0) ? 1u : 0u;
            c.V0 = 1u;
            goto L1;
        }
        c.V0 = c.S1 << 1;
        c.V0 = c.V0 + c.S1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 - c.S1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.S2;
        c.V0 = (uint)(short)m.ReadU16(c.V0 + 2522);
        c.A0 = c.A0 + c.V0;
        c.V0 = ((int)c.A0 < (int)c.S0) ? 1u : 0u;
        L0:;
        // Turning the 0/1 comparison into 0/2 keeps this result distinct from the full-table 1.
        c.V0 = c.V0 << 1;
        L1:;
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Stores at +5384 the result of 0x80083178 on (object, 5384), the word gt2_main_func14 later
    /// checks.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func44(CpuContext c, IMemory m) {
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20, c.RA);
        c.A1 = 5384u;
        c.RA = 0x80069404;
        Dispatcher.Call(c, m, 0x80083178);
        m.WriteU32(c.S0 + 5384, c.V0);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Inserts or replaces one table entry and returns 1, or returns 0 when a gating call refuses.
    /// Arguments are object A0, index A1 (negative appends at the current count), 92-byte source A2
    /// and pointer A3, plus stack arguments for the size and a pointer to two halfwords. The call
    /// at 0x80069358 must return 0 to proceed. An existing entry is first released through
    /// 0x80068EBC with its +2520 halfword, so a later refusal from 0x80068EE4 comes after that
    /// release.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func13(CpuContext c, IMemory m) {
        c.SP = c.SP - 56;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 44, c.S7);
        c.S7 = c.A2;
        m.WriteU32(c.SP + 48, c.FP);
        c.FP = c.A3;
        m.WriteU32(c.SP + 40, c.S6);
        // S6 is the count increment: 1 for an append, cleared to 0 on the replace path so the
        // count stays the same.
        c.S6 = 1u;
        m.WriteU32(c.SP + 36, c.S5);
        // After the 56-byte frame, SP+72 and SP+76 are the caller's SP+16 and SP+20, the fifth and
        // sixth arguments: the size and the halfword pointer.
        c.S5 = m.ReadU32(c.SP + 72);
        m.WriteU32(c.SP + 32, c.S4);
        c.S4 = m.ReadU32(c.SP + 76);
        m.WriteU32(c.SP + 52, c.RA);
        m.WriteU32(c.SP + 28, c.S3);
        m.WriteU32(c.SP + 16, c.S0);
        c.A2 = c.S5;
        c.V0 = c.S5 + 127;
        c.S3 = c.V0 >> 7;
        c.RA = 0x80069470;
        Dispatcher.Call(c, m, 0x80069358);
        if (c.V0 != 0u) {
            c.V0 = 0u;
        } else {
            c.V0 = 0u;
            if ((int)c.S1 < 0) {
                c.V0 = c.S1 << 1;
            } else {
                c.V0 = c.S1 << 1;
                c.V0 = c.V0 + c.S1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 - c.S1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.S2;
                c.A0 = c.S2 + 516;
                c.A1 = (uint)(short)m.ReadU16(c.V0 + 2520);
                c.S6 = 0u;
                c.RA = 0x800694A4;
                Dispatcher.Call(c, m, 0x80068EBCu);
                c.S0 = c.S2 + 516;
                goto L0;
            }
            // Append path: the new entry goes at the index equal to the current count.
            c.S1 = (uint)(sbyte)m.ReadU8(c.S2 + 512);
            c.S0 = c.S2 + 516;
            L0:;
            c.A0 = c.S0;
            c.A1 = c.S3;
            c.A2 = c.S4;
            c.RA = 0x800694C4;
            Dispatcher.Call(c, m, 0x80068EE4);
            // A zero result from 0x80068EE4 returns 0 before any entry bytes are written.
            if (c.V0 != 0u) {
                c.A0 = c.S0;
            } else {
                c.A0 = c.S0;
                c.V0 = 0u;
                goto L1;
            }
            c.A1 = c.S4;
            c.RA = 0x800694DC;
            Dispatcher.Call(c, m, 0x80068E50u);
            c.V0 = c.S1 << 1;
            c.V0 = c.V0 + c.S1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 - c.S1;
            c.V0 = c.V0 << 2;
            c.V0 = c.S2 + c.V0;
            c.A1 = c.V0 + 2440;
            c.A0 = c.S7;
            c.V0 = c.A0 + 80;
            // Copies 80 bytes from the source in 16-byte blocks into object+2440+index×92, then
            // the 12 bytes after. Those last 12 bytes land at +2520..+2531 and are overwritten by
            // the field stores below.
            while (true) {
                c.T0 = m.ReadU32(c.A0);
                c.T1 = m.ReadU32(c.A0 + 4);
                c.T2 = m.ReadU32(c.A0 + 8);
                c.T3 = m.ReadU32(c.A0 + 12);
                m.WriteU32(c.A1, c.T0);
                m.WriteU32(c.A1 + 4, c.T1);
                m.WriteU32(c.A1 + 8, c.T2);
                m.WriteU32(c.A1 + 12, c.T3);
                c.A0 = c.A0 + 16;
                if (c.A0 == c.V0) {
                    break;
                }
                c.A1 = c.A1 + 16;
                Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 16;
            c.S0 = c.S1 << 1;
            c.S0 = c.S0 + c.S1;
            c.S0 = c.S0 << 3;
            c.S0 = c.S0 - c.S1;
            c.S0 = c.S0 << 2;
            c.V0 = c.S0 + c.S2;
            c.V1 = c.V0;
            c.A2 = c.V0;
            c.T0 = m.ReadU32(c.A0);
            c.T1 = m.ReadU32(c.A0 + 4);
            c.T2 = m.ReadU32(c.A0 + 8);
            m.WriteU32(c.A1, c.T0);
            m.WriteU32(c.A1 + 4, c.T1);
            m.WriteU32(c.A1 + 8, c.T2);
            // +2520 takes the second halfword at the stack pointer argument and +2522 the first.
            // +2524 takes the size, and +2528 the value of 0x80083178 on (A3, size), which
            // gt2_main_func20 later compares.
            c.A1 = (uint)(short)m.ReadU16(c.S4 + 2);
            c.A0 = c.FP;
            m.WriteU16(c.V0 + 2520, (ushort)c.A1);
            c.V0 = (uint)(short)m.ReadU16(c.S4);
            c.A1 = c.S5;
            m.WriteU16(c.V1 + 2522, (ushort)c.V0);
            m.WriteU32(c.A2 + 2524, c.A1);
            c.RA = 0x80069584;
            Dispatcher.Call(c, m, 0x80083178);
            c.S0 = c.S0 + c.S2;
            c.A0 = c.S2;
            m.WriteU32(c.S0 + 2528, c.V0);
            // Adds S6, so only an append raises the count; +5384 is then recomputed the way
            // gt2_main_func44 does it.
            c.V0 = (uint)m.ReadU8(c.S2 + 512);
            c.A1 = 5384u;
            c.V0 = c.V0 + c.S6;
            m.WriteU8(c.S2 + 512, (byte)c.V0);
            c.RA = 0x800695A4;
            Dispatcher.Call(c, m, 0x80083178);
            m.WriteU32(c.S2 + 5384, c.V0);
            c.V0 = 1u;
        }
        L1:;
        c.RA = m.ReadU32(c.SP + 52);
        c.FP = m.ReadU32(c.SP + 48);
        c.S7 = m.ReadU32(c.SP + 44);
        c.S6 = m.ReadU32(c.SP + 40);
        c.S5 = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Removes entry A1 from the object at A0. It releases the entry through 0x80068EBC with its
    /// +2520 halfword, shifts every later 92-byte entry down one slot, then decrements the count at
    /// +512. Example: with count 4, removing index 1 moves entries 2 and 3 into slots 1 and 2 and
    /// leaves count 3. The word at +5384 is not touched here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func50(CpuContext c, IMemory m) {
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.S1 << 1;
        c.S0 = c.S0 + c.S1;
        c.S0 = c.S0 << 3;
        c.S0 = c.S0 - c.S1;
        c.S0 = c.S0 << 2;
        c.V0 = c.S0 + c.S2;
        m.WriteU32(c.SP + 28, c.RA);
        c.A1 = (uint)(short)m.ReadU16(c.V0 + 2520);
        c.A0 = c.S2 + 516;
        c.RA = 0x8006961C;
        Dispatcher.Call(c, m, 0x80068EBCu);
        // A1 is the offset of the next entry and S0 the base of the slot being filled; both
        // advance by 92 per step.
        c.A1 = c.S0 + 92;
        c.S0 = c.S0 + c.S2;
        while (true) {
            c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 512);
            c.V0 = c.V0 - 1u;
            // The count is re-read each step, and the loop runs while index < count−1, so the last
            // slot is the final one copied from.
            c.V0 = ((int)c.S1 < (int)c.V0) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.A0 = c.S0 + 2440;
                break;
            }
            c.A0 = c.S0 + 2440;
            c.V0 = c.S2 + c.A1;
            c.V1 = c.V0 + 2440;
            c.V0 = c.V0 + 2520;
            while (true) {
                c.A2 = m.ReadU32(c.V1);
                c.A3 = m.ReadU32(c.V1 + 4);
                c.T0 = m.ReadU32(c.V1 + 8);
                c.T1 = m.ReadU32(c.V1 + 12);
                m.WriteU32(c.A0, c.A2);
                m.WriteU32(c.A0 + 4, c.A3);
                m.WriteU32(c.A0 + 8, c.T0);
                m.WriteU32(c.A0 + 12, c.T1);
                c.V1 = c.V1 + 16;
                if (c.V1 == c.V0) {
                    break;
                }
                c.A0 = c.A0 + 16;
                Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 16;
            c.A2 = m.ReadU32(c.V1);
            c.A3 = m.ReadU32(c.V1 + 4);
            c.T0 = m.ReadU32(c.V1 + 8);
            m.WriteU32(c.A0, c.A2);
            m.WriteU32(c.A0 + 4, c.A3);
            m.WriteU32(c.A0 + 8, c.T0);
            c.A1 = c.A1 + 92;
            c.S0 = c.S0 + 92;
            c.S1 = c.S1 + 1u;
            Irq.Poll(c, m);
        }
        // Unsigned byte decrement: a count of 0 would wrap to 255.
        c.V0 = (uint)m.ReadU8(c.S2 + 512);
        c.V0 = c.V0 - 1u;
        m.WriteU8(c.S2 + 512, (byte)c.V0);
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Calls 0x8007D3E8 with the caller's A1 and the fixed address 0x80091AB8 (0x80090000 + 6840).
    /// The caller's A0 is not used.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func51_replay(CpuContext c, IMemory m) {
        c.SP = c.SP - 24;
        c.V0 = 0x80090000u;
        c.A0 = c.A1;
        m.WriteU32(c.SP + 16, c.RA);
        c.A1 = c.V0 + 6840;
        c.RA = 0x800696DC;
        Dispatcher.Call(c, m, 0x8007D3E8);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Calls 0x8007D428 with the caller's A1, 0x80091AB8, and byte +3 of the object in A0 shifted
    /// left 13, which multiplies it by 8192: a byte of 15 gives 122880.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func60_replay(CpuContext c, IMemory m) {
        c.SP = c.SP - 24;
        c.V0 = 0x80090000u;
        m.WriteU32(c.SP + 16, c.RA);
        c.A2 = (uint)m.ReadU8(c.A0 + 3);
        c.A0 = c.A1;
        c.A1 = c.V0 + 6840;
        c.A2 = c.A2 << 13;
        c.RA = 0x8006970C;
        Dispatcher.Call(c, m, 0x8007D428);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Calls 0x8007D658 with 7, the caller's A1, 0x80091AB8 and the caller's A0. Stack arguments 0,
    /// 5504 and 0 fill the callee's fifth to seventh slots; 5504 is 43×128.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func70_replay(CpuContext c, IMemory m) {
        c.SP = c.SP - 40;
        c.A3 = c.A0;
        c.V0 = 5504u;
        c.A2 = 0x80090000u;
        c.A0 = 7u;
        c.A2 = c.A2 + 6840;
        m.WriteU32(c.SP + 32, c.RA);
        m.WriteU32(c.SP + 16, 0u);
        m.WriteU32(c.SP + 20, c.V0);
        m.WriteU32(c.SP + 24, 0u);
        c.RA = 0x80069748;
        Dispatcher.Call(c, m, 0x8007D658);
        c.RA = m.ReadU32(c.SP + 32);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Works like gt2_main_func70_replay but passes the caller's A2 as the fourth argument and 5504
    /// as the fifth. The sixth is the caller's A3 rounded up to a multiple of 128 (300 becomes
    /// 384), and the seventh is the caller's own fifth stack argument plus 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func42_replay(CpuContext c, IMemory m) {
        c.SP = c.SP - 40;
        c.T0 = c.A2;
        c.V0 = 5504u;
        // SP+56 after the 40-byte frame is the caller's SP+16, its fifth argument.
        c.V1 = m.ReadU32(c.SP + 56);
        c.A3 = c.A3 + 127;
        m.WriteU32(c.SP + 16, c.V0);
        // Adding 127 and masking with 0xFFFFFF80 clears the low seven bits, rounding up to 128; an
        // exact 256 stays 256.
        c.V0 = 0xFFFFFF80u;
        c.A3 = c.A3 & c.V0;
        c.A2 = 0x80090000u;
        c.A0 = 7u;
        c.A2 = c.A2 + 6840;
        m.WriteU32(c.SP + 20, c.A3);
        c.A3 = c.T0;
        m.WriteU32(c.SP + 32, c.RA);
        c.V1 = c.V1 + 2;
        m.WriteU32(c.SP + 24, c.V1);
        c.RA = 0x8006979C;
        Dispatcher.Call(c, m, 0x8007D658);
        c.RA = m.ReadU32(c.SP + 32);
        c.SP = c.SP + 40;
    }
}
