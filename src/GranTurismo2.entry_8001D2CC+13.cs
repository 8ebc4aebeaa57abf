/*
 * Routines that work on a MIPS-style CPU context c and memory m: arguments arrive in A0–A3 and in
 * stack slots from SP+16, results return in V0, and saved registers are stored in a stack frame
 * and reloaded before return. Most of them walk one shared list: a signed count at 0x80060000 -
 * 29324 bounds an index, and 0x800215C8 turns each index into an entry pointer. In each entry, the
 * halfwords at +0..+6 are compared as rectangle edges, and the word at +8 holds a low 16-bit code
 * plus flag bits. entry_8001D2CC updates an object and then acts on each entry's code. The search
 * routines return a matching entry or 0 when the object's byte 0 is set. The shortest routines
 * read or set single fields.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Dispatch.Dispatcher;
using static RecompOne.Runtime.Interrupts.Irq;

#pragma warning disable CS0164

namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>UNK_8001D2CC | UNCERTAIN outbound call</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001D2CC(CpuContext c, IMemory m) {
        // A 56-byte frame. A2 is also stored at SP+64, the caller's third-argument slot, because
        // the loop reads it back after calls that overwrite A2.
        c.SP = c.SP - 56;
        m.WriteU32(c.SP + 28, c.S3);
        c.S3 = c.A0;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = 0x80060000;
        m.WriteU32(c.SP + 52, c.RA);
        m.WriteU32(c.SP + 48, c.FP);
        m.WriteU32(c.SP + 44, c.S7);
        m.WriteU32(c.SP + 40, c.S6);
        m.WriteU32(c.SP + 36, c.S5);
        m.WriteU32(c.SP + 32, c.S4);
        m.WriteU32(c.SP + 20, c.S1);
        m.WriteU32(c.SP + 64, c.A2);
        // Old values are captured before anything changes: the +28 word goes to A1, the previous
        // +4 word to S1, and the flags word at 0x80060000 - 29320 to S4, as it was on entry. S1
        // and S4 are tested after the calls.
        c.A1 = m.ReadU32(c.S3 + 28);
        c.S1 = m.ReadU32(c.S3 + 4);
        c.S4 = m.ReadU32(c.S0 - 29320);
        c.A0 = c.S2;
        // The new value from A1 replaces +4 and is passed in A0 to 0x800211FC, with the old +28
        // word in A1.
        m.WriteU32(c.S3 + 4, c.S2);
        c.RA = 0x8001D320;
        Call(c, m, 0x800211FC);
        c.A0 = m.ReadU32(c.S3 + 28);
        c.A1 = m.ReadU32(c.S3 + 36);
        c.RA = 0x8001D330;
        Call(c, m, 0x80022278);
        // Byte 0 becomes 1. The lookup routines later in this class return early while it is zero.
        // The V0 left by 0x80022278 is stored at +24 on both branches.
        c.V1 = 0x1;
        m.WriteU8(c.S3, (byte)c.V1);
        c.V1 = m.ReadU32(c.S0 - 29320);
        c.V1 = c.V1 >> 8;
        c.V1 = c.V1 & 0x1;
        // The three cases: bit 8 is now clear, so the sign of the new value decides; bit 8 is set
        // now but was clear on entry (S4), which goes to BlockB2; bit 8 was set both times, which
        // skips to the loop with +8 and +12 unchanged.
        if (c.V1 == 0) {
            m.WriteU32(c.S3 + 24, c.V0);
        } else {
            m.WriteU32(c.S3 + 24, c.V0);
            c.V0 = c.S4 >> 8;
            c.V0 = c.V0 & 0x1;
            c.V0 = c.V0 ^ 0x1;
            if (c.V0 == 0) {
                c.S2 = 0x0;
                goto BlockB5;
            }
            c.S2 = 0x0;
            goto BlockB2;
        }
        // A non-negative new value goes to BlockB3, which loads +8 from the word at 0x80060000 -
        // 29328. A negative one skips the update if the old +4 had bit 31 set, and otherwise goes
        // to BlockB2. Both blocks first move the old +8 into +12.
        if ((int)c.S2 >= 0) {
            c.V0 = 0x80000000;
            goto BlockB3;
        } else {
            c.V0 = 0x80000000;
            c.V0 = c.S1 & c.V0;
            if (c.V0 != 0) {
                c.S2 = 0x0;
                goto BlockB5;
            }
            c.S2 = 0x0;
            goto BlockB2;
        }
        BlockB2:
        c.V0 = m.ReadU32(c.S3 + 8);
        m.WriteU32(c.S3 + 8, c.S1);
        m.WriteU32(c.S3 + 12, c.V0);
        goto BlockB4;
        BlockB3:
        c.V0 = 0x80060000;
        c.V1 = m.ReadU32(c.S3 + 8);
        c.V0 = m.ReadU32(c.V0 - 29328);
        m.WriteU32(c.S3 + 12, c.V1);
        m.WriteU32(c.S3 + 8, c.V0);
        BlockB4:
        c.S2 = 0x0;
        BlockB5:
        c.FP = 0x80060000;
        c.S7 = 0x801C0000;
        c.S6 = c.S7 + 0x3080;
        c.S5 = 0x80060000;
        while (true) {
            c.V0 = m.ReadU32(c.FP - 29324);
            // A signed compare, so a count of zero or below runs no iterations.
            c.V0 = ((int)c.S2 < (int)c.V0 ? 1U : 0);
            if (c.V0 == 0) {
                c.V0 = 0x80060000;
                break;
            }
            c.V0 = 0x80060000;
            c.A0 = c.S2;
            c.RA = 0x8001D3D4;
            Call(c, m, 0x800215C8);
            c.S1 = c.V0;
            c.V0 = m.ReadU32(c.S1 + 8);
            // S0 takes the low 16-bit code of the entry's +8 word. If bit 28 is set, 0x8001AB6C
            // runs on the object's +0x28 part and then 0x8001DAF0 runs.
            c.S0 = c.V0 & 0xFFFF;
            c.V0 = c.V0 >> 28;
            c.V0 = c.V0 & 0x1;
            if (c.V0 == 0) {
                c.S4 = c.S1;
            } else {
                c.S4 = c.S1;
                c.A0 = c.S3 + 0x28;
                c.RA = 0x8001D3FC;
                Call(c, m, 0x8001AB6C);
                c.A0 = c.S7 + 0x3080;
                c.RA = 0x8001D404;
                Call(c, m, 0x8001DAF0);
            }
            // The unsigned subtract tests codes 20..70 in one compare: those give 0..50 (< 0x33),
            // and codes below 20 wrap to huge values. For example, code 25 becomes 5 and is passed
            // to both calls. S0 keeps the rebased value, so the checks below see it, and raw code
            // 29 reaches the 9 branch.
            c.V1 = c.S0 - 0x14;
            c.V0 = (c.V1 < 0x33 ? 1U : 0);
            if (c.V0 == 0) {
                c.A0 = c.S6;
            } else {
                c.A0 = c.S6;
                c.S0 = c.V1;
                c.A1 = c.S0;
                c.RA = 0x8001D420;
                Call(c, m, 0x8001DB90);
                c.A0 = c.S6;
                c.A1 = c.S0;
                c.RA = 0x8001D42C;
                Call(c, m, 0x8001DB24);
            }
            c.V0 = 0x9;
            // Code 9 passes the entry to 0x800204EC, with 0x80060000 - 29344 in A0.
            if (c.S0 != c.V0) {
                c.V0 = 0x50;
            } else {
                c.V0 = 0x50;
                c.A0 = 0x80060000;
                c.A0 = c.A0 - 29344;
                c.A1 = c.S1;
                c.RA = 0x8001D448;
                Call(c, m, 0x800204EC);
                c.V0 = 0x50;
            }
            // For code 0x50, 0x800209B0(0x80060000 - 29336, 0) runs first, but only when the saved
            // third argument is zero. Then 0x80020A0C gets that address, the entry and the byte at
            // the flags address.
            if (c.S0 == c.V0) {
                c.A3 = m.ReadU32(c.SP + 64);
                if (c.A3 != 0) {
                    c.A0 = c.S5 - 29336;
                } else {
                    c.A0 = c.S5 - 29336;
                    c.A1 = 0x0;
                    c.RA = 0x8001D46C;
                    Call(c, m, 0x800209B0);
                    c.A0 = c.S5 - 29336;
                }
                c.V0 = 0x80060000;
                c.A2 = m.ReadU8(c.V0 - 29320);
                c.A1 = c.S4;
                c.RA = 0x8001D480;
                Call(c, m, 0x80020A0C);
            }
            // Next index. Poll runs once per iteration.
            c.S2 = c.S2 + 1U;
            Poll(c, m);
        }
        // After the loop, V0 still holds 0x80060000. A byte of 0xFF at 0x80060000 - 29318 means
        // nothing to do. Otherwise, when it differs from the sign-extended halfword at +1360, it
        // goes to 0x80018FA4 and is stored there.
        c.S0 = m.ReadU8(c.V0 - 29318);
        c.V0 = c.S0 ^ 0xFF;
        if (c.V0 != 0) {
            c.V0 = (uint)(short)m.ReadU16(c.S3 + 1360);
            if (c.S0 != c.V0) {
                c.A0 = c.S0;
                c.RA = 0x8001D4B4;
                Call(c, m, 0x80018FA4);
                m.WriteU16(c.S3 + 1360, (ushort)c.S0);
            }
        }
        // Reload the saved registers and release the frame.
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

    /// <summary>UNK_8001D4E8 | UNCERTAIN outbound call</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001D4E8(CpuContext c, IMemory m) {
        // Linear search for the first entry whose zero-extended halfword at +8 equals 9 (kept in
        // S1). It returns that entry's pointer in V0, or 0 when none matches or the count is zero
        // or below.
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = 0x0;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = 0x80060000;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = 0x9;
        m.WriteU32(c.SP + 28, c.RA);
        while (true) {
            c.V0 = m.ReadU32(c.S2 - 29324);
            c.V0 = ((int)c.S0 < (int)c.V0 ? 1U : 0);
            if (c.V0 == 0) {
                // No match: return 0.
                c.V0 = 0x0;
                goto BlockB1;
            }
            c.V0 = 0x0;
            c.A0 = c.S0;
            c.RA = 0x8001D524;
            Call(c, m, 0x800215C8);
            c.V1 = c.V0;
            c.V0 = (ushort)m.ReadU16(c.V1 + 0x8);
            if (c.V0 == c.S1) {
                break;
            }
            c.S0 = c.S0 + 1U;
            Poll(c, m);
        }
        c.S0 = c.S0 + 1U;
        // A match returns the entry pointer. S0 is reloaded below, so the increment above leaves
        // no trace.
        c.V0 = c.V1;
        BlockB1:
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>UNK_8001D554 | UNCERTAIN outbound call</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001D554(CpuContext c, IMemory m) {
        // The same search as entry_8001D4E8, but for halfword code 0x50 (80), loaded into S1.
        // Returns the first matching entry, or 0.
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = 0x0;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = 0x80060000;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = 0x50;
        m.WriteU32(c.SP + 28, c.RA);
        while (true) {
            c.V0 = m.ReadU32(c.S2 - 29324);
            c.V0 = ((int)c.S0 < (int)c.V0 ? 1U : 0);
            if (c.V0 == 0) {
                // The list was exhausted, so the result is 0.
                c.V0 = 0x0;
                goto BlockB1;
            }
            c.V0 = 0x0;
            c.A0 = c.S0;
            c.RA = 0x8001D590;
            Call(c, m, 0x800215C8);
            c.V1 = c.V0;
            c.V0 = (ushort)m.ReadU16(c.V1 + 0x8);
            if (c.V0 == c.S1) {
                break;
            }
            c.S0 = c.S0 + 1U;
            Poll(c, m);
        }
        c.S0 = c.S0 + 1U;
        c.V0 = c.V1;
        BlockB1:
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>UNK_8001D5C8 | UNCERTAIN outbound call</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001D5C8(CpuContext c, IMemory m) {
        // A 64-byte frame. The caller's fifth to eighth arguments are at SP+80..92, which is the
        // caller's SP+16..28.
        c.SP = c.SP - 64;
        m.WriteU32(c.SP + 32, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 48, c.S4);
        c.S4 = c.A1;
        c.A0 = c.S0 + 0x478;
        m.WriteU32(c.SP + 52, c.S5);
        m.WriteU32(c.SP + 60, c.RA);
        m.WriteU32(c.SP + 56, c.S6);
        m.WriteU32(c.SP + 44, c.S3);
        m.WriteU32(c.SP + 40, c.S2);
        m.WriteU32(c.SP + 36, c.S1);
        // A1 and A2 are stored at +16 and +20 of the object before either call.
        m.WriteU32(c.S0 + 16, c.S4);
        m.WriteU32(c.S0 + 20, c.A2);
        c.S6 = m.ReadU32(c.SP + 80);
        c.S1 = m.ReadU32(c.SP + 84);
        c.S2 = m.ReadU32(c.SP + 88);
        c.S3 = m.ReadU32(c.SP + 92);
        c.S5 = c.A3;
        c.RA = 0x8001D618;
        // 0x8001D090 gets the part of the object at +0x478.
        Call(c, m, 0x8001D090);
        // 0x8001AC20 gets the +0x28 part in A0. Original A1 stays, A3 moves to A2, the fifth
        // argument to A3, and arguments six to eight go to the new outgoing slots SP+16..24. The
        // original A2 is only stored at +20, not passed on.
        c.A0 = c.S0 + 0x28;
        c.A1 = c.S4;
        c.A2 = c.S5;
        c.A3 = c.S6;
        m.WriteU32(c.SP + 16, c.S1);
        m.WriteU32(c.SP + 20, c.S2);
        m.WriteU32(c.SP + 24, c.S3);
        c.RA = 0x8001D638;
        Call(c, m, 0x8001AC20);
        c.RA = m.ReadU32(c.SP + 60);
        c.S6 = m.ReadU32(c.SP + 56);
        c.S5 = m.ReadU32(c.SP + 52);
        c.S4 = m.ReadU32(c.SP + 48);
        c.S3 = m.ReadU32(c.SP + 44);
        c.S2 = m.ReadU32(c.SP + 40);
        c.S1 = m.ReadU32(c.SP + 36);
        c.S0 = m.ReadU32(c.SP + 32);
        c.SP = c.SP + 64;
    }

    /// <summary>UNK_8001D680</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001D680(CpuContext c, IMemory m) {
        // Returns the +12 word, which entry_8001D2CC fills with the value +8 held before its
        // update.
        c.V0 = m.ReadU32(c.A0 + 12);
    }

    /// <summary>UNK_8001D68C</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001D68C(CpuContext c, IMemory m) {
        // Returns the +8 word of the object.
        c.V0 = m.ReadU32(c.A0 + 8);
    }

    /// <summary>UNK_8001D698 | UNCERTAIN outbound call</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001D698(CpuContext c, IMemory m) {
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.RA);
        // A zero byte 0 returns -1 without calling anything.
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
        if (c.V0 == 0) {
            c.V0 = 0xFFFFFFFF;
        } else {
            c.V0 = 0xFFFFFFFF;
            // Otherwise 0x80020F54 gets the +20 word. V0 was preset to -1, so the result is
            // whatever V0 the callee leaves.
            c.A0 = m.ReadU32(c.A0 + 20);
            c.RA = 0x8001D6BC;
            Call(c, m, 0x80020F54);
        }
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>UNK_8001D6CC | UNCERTAIN outbound call</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001D6CC(CpuContext c, IMemory m) {
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 24, c.RA);
        m.WriteU32(c.SP + 20, c.S1);
        m.WriteU32(c.SP + 16, c.S0);
        // A zero byte 0 returns 0 without walking the list.
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
        if (c.V0 != 0) {
            c.S0 = 0x0;
            goto BlockB2;
        } else {
            c.S0 = 0x0;
            c.V0 = 0x0;
            goto BlockB3;
        }
        BlockB1:
        c.V0 = c.V1;
        goto BlockB3;
        BlockB2:
        c.S1 = 0x80060000;
        while (true) {
            c.V0 = m.ReadU32(c.S1 - 29324);
            c.V0 = ((int)c.S0 < (int)c.V0 ? 1U : 0);
            if (c.V0 == 0) {
                // No entry had bit 25 set, so the result is 0.
                c.V0 = 0x0;
                break;
            }
            c.V0 = 0x0;
            c.A0 = c.S0;
            c.RA = 0x8001D71C;
            Call(c, m, 0x800215C8);
            c.V1 = c.V0;
            // Bit 25 of the entry's +8 word selects it, and BlockB1 returns the first such entry
            // in V0.
            c.V0 = m.ReadU32(c.V1 + 8);
            c.V0 = c.V0 >> 25;
            c.V0 = c.V0 & 0x1;
            if (c.V0 != 0) {
                c.S0 = c.S0 + 1U;
                Poll(c, m);
                goto BlockB1;
            }
            c.S0 = c.S0 + 1U;
            Poll(c, m);
        }
        BlockB3:
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>UNK_8001D754 | UNCERTAIN outbound call</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001D754(CpuContext c, IMemory m) {
        // A 64-byte frame. A1 and A2 (a point x, y) are spilled to the caller slots SP+68 and
        // SP+72. The fifth argument at SP+80 is an entry pointer that is skipped.
        c.SP = c.SP - 64;
        m.WriteU32(c.SP + 60, c.RA);
        m.WriteU32(c.SP + 56, c.FP);
        m.WriteU32(c.SP + 52, c.S7);
        m.WriteU32(c.SP + 48, c.S6);
        m.WriteU32(c.SP + 44, c.S5);
        m.WriteU32(c.SP + 40, c.S4);
        m.WriteU32(c.SP + 36, c.S3);
        m.WriteU32(c.SP + 32, c.S2);
        m.WriteU32(c.SP + 28, c.S1);
        m.WriteU32(c.SP + 24, c.S0);
        m.WriteU32(c.SP + 68, c.A1);
        m.WriteU32(c.SP + 72, c.A2);
        // A zero byte 0 returns 0 at once.
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
        c.FP = m.ReadU32(c.SP + 80);
        if (c.V0 != 0) {
            c.S4 = 0x0;
        } else {
            c.S4 = 0x0;
            c.V0 = 0x0;
            goto BlockB3;
        }
        // S4 is the best score and starts at 0, so only positive scores can win. S5 is the best
        // entry, and stays 0 when nothing qualifies. S3 is the index.
        c.S5 = c.S4;
        c.S3 = c.S4;
        // A3 selects a 4-byte record in the table at 0x80051274, whose two signed halfwords go to
        // S7 and S6. For example, A3 = 3 reads from 0x80051280.
        c.V1 = c.A3 << 2;
        c.V0 = 0x80050000;
        c.V0 = c.V0 + 0x1274;
        c.V1 = c.V1 + c.V0;
        c.S7 = (uint)(short)m.ReadU16(c.V1);
        c.S6 = (uint)(short)m.ReadU16(c.V1 + 2);
        while (true) {
            c.V0 = 0x80060000;
            c.V0 = m.ReadU32(c.V0 - 29324);
            c.V0 = ((int)c.S3 < (int)c.V0 ? 1U : 0);
            if (c.V0 == 0) {
                c.V0 = c.S5;
                break;
            }
            c.V0 = c.S5;
            c.A0 = c.S3;
            c.RA = 0x8001D7E0;
            Call(c, m, 0x800215C8);
            c.A0 = c.V0;
            if (c.A0 == c.FP) {
                c.S2 = c.A0;
            } else {
                c.S2 = c.A0;
                // If bit 0 of byte +11 is set, the entry skips the 0x8001B6F0 test. Otherwise that
                // call must return nonzero.
                c.V0 = m.ReadU8(c.A0 + 11);
                c.V0 = c.V0 & 0x1;
                if (c.V0 != 0) {
                    c.V1 = 0x0;
                } else {
                    c.V1 = 0x0;
                    c.RA = 0x8001D808;
                    Call(c, m, 0x8001B6F0);
                    c.V1 = (c.V0 < 0x1 ? 1U : 0);
                }
                if (c.V1 == 0) {
                    c.A0 = c.S2;
                    c.RA = 0x8001D81C;
                    // 0x8001B680 must return exactly 1, or the entry is skipped.
                    Call(c, m, 0x8001B680);
                    c.V0 = c.V0 ^ 0x1;
                    if (c.V0 != 0) {
                        c.A1 = 0x0;
                    } else {
                        c.A1 = 0x0;
                        // dx is the midpoint of halfwords +0 and +4 (arithmetic shift) minus x,
                        // and dy is the midpoint of +2 and +6 minus y. With edges (0,0,20,10) and
                        // a point (4,1): midpoints (10,5), dx 6, dy 4, so A0 = 36 + 16 = 52.
                        c.V0 = (uint)(short)m.ReadU16(c.S2);
                        c.V1 = (uint)(short)m.ReadU16(c.S2 + 4);
                        c.T0 = m.ReadU32(c.SP + 68);
                        c.V0 = c.V0 + c.V1;
                        c.V0 = (uint)((int)c.V0 >> 1);
                        c.S1 = c.V0 - c.T0;
                        long a = (long)(int)c.S1 * (long)(int)c.S1;
                        c.LO = (uint)a;
                        c.HI = (uint)(a >> 32);
                        c.V0 = (uint)(short)m.ReadU16(c.S2 + 2);
                        c.V1 = (uint)(short)m.ReadU16(c.S2 + 6);
                        c.T0 = m.ReadU32(c.SP + 72);
                        c.V0 = c.V0 + c.V1;
                        c.A0 = c.LO;
                        c.V0 = (uint)((int)c.V0 >> 1);
                        c.S0 = c.V0 - c.T0;
                        long b = (long)(int)c.S0 * (long)(int)c.S0;
                        c.LO = (uint)b;
                        c.HI = (uint)(b >> 32);
                        c.V1 = c.LO;
                        c.A0 = c.A0 + c.V1;
                        c.RA = 0x8001D870;
                        // 0x80081288 gets dx²+dy² (low 32 bits of each product). Its result d is
                        // the divisor below, and d = 0 skips the entry.
                        Call(c, m, 0x80081288);
                        c.A1 = c.V0;
                        if (c.A1 == 0) {
                            // Each offset is scaled by 4096 and divided by d. The 0x80000000 / -1
                            // case is given the result 0x80000000 instead of trapping. The inner
                            // A1 != 0 tests always pass here.
                            c.V1 = c.S1 << 12;
                        } else {
                            c.V1 = c.S1 << 12;
                            if (c.A1 != 0) {
                                if (c.V1 == 0x80000000 && c.A1 == 0xFFFFFFFF) {
                                    c.LO = 0x80000000;
                                    c.HI = 0x0;
                                } else {
                                    c.LO = (uint)((int)c.V1 / (int)c.A1);
                                    c.HI = (uint)((int)c.V1 % (int)c.A1);
                                }
                            }
                            c.V1 = c.LO;
                            c.V0 = c.S0 << 12;
                            if (c.A1 != 0) {
                                if (c.V0 == 0x80000000 && c.A1 == 0xFFFFFFFF) {
                                    c.LO = 0x80000000;
                                    c.HI = 0x0;
                                } else {
                                    c.LO = (uint)((int)c.V0 / (int)c.A1);
                                    c.HI = (uint)((int)c.V0 % (int)c.A1);
                                }
                            }
                            c.V0 = c.LO;
                            // dot = (S7·nx >> 12) + (S6·ny >> 12), and A0 = 0x1000000 / d. A
                            // negative dot leaves the entry unscored.
                            long e = (long)(int)c.S7 * (long)(int)c.V1;
                            c.LO = (uint)e;
                            c.HI = (uint)(e >> 32);
                            c.V1 = c.LO;
                            long f = (long)(int)c.S6 * (long)(int)c.V0;
                            c.LO = (uint)f;
                            c.HI = (uint)(f >> 32);
                            c.V1 = (uint)((int)c.V1 >> 12);
                            c.V0 = c.LO;
                            c.V0 = (uint)((int)c.V0 >> 12);
                            c.V1 = c.V1 + c.V0;
                            c.V0 = 0x1000000;
                            if (c.A1 != 0) {
                                if (c.V0 == 0x80000000 && c.A1 == 0xFFFFFFFF) {
                                    c.LO = 0x80000000;
                                    c.HI = 0x0;
                                } else {
                                    c.LO = (uint)((int)c.V0 / (int)c.A1);
                                    c.HI = (uint)((int)c.V0 % (int)c.A1);
                                }
                            }
                            c.A0 = c.LO;
                            if ((int)c.V1 < 0) {
                                long g = (long)(int)c.V1 * (long)(int)c.V1;
                                c.LO = (uint)g;
                                c.HI = (uint)(g >> 32);
                            } else {
                                // score = ((dot² >> 12) · A0) >> 12. The shift is done on the full
                                // 64-bit product: T0 >> 12 | T1 << 20 is its low 32 bits. Example
                                // with d = 5, dx = 3, dy = 4, S7 = 4096, S6 = 0: dot = 2457, dot²
                                // >> 12 = 1473, A0 = 3355443, product 4942567539 (over 32 bits),
                                // score 1206681.
                                long h = (long)(int)c.V1 * (long)(int)c.V1;
                                c.LO = (uint)h;
                                c.HI = (uint)(h >> 32);
                                c.V1 = c.LO;
                                c.V1 = (uint)((int)c.V1 >> 12);
                                long i = (long)(int)c.A0 * (long)(int)c.V1;
                                c.LO = (uint)i;
                                c.HI = (uint)(i >> 32);
                                c.T1 = c.HI;
                                c.T0 = c.LO;
                                m.WriteU32(c.SP + 16, c.T0);
                                m.WriteU32(c.SP + 20, c.T1);
                                c.A0 = c.T0 >> 12;
                                c.V0 = c.T1 << 20;
                                c.A0 = c.A0 | c.V0;
                                c.A1 = (uint)((int)c.T1 >> 12);
                                // Signed and strictly greater, so ties keep the earlier entry.
                                c.V0 = (int)c.S4 < (int)c.A0 ? 1U : 0;
                                if (c.V0 != 0) {
                                    c.S4 = c.A0;
                                    c.S5 = c.S2;
                                }
                            }
                        }
                    }
                }
            }
            // Advance the index, polling once per entry.
            c.S3 = c.S3 + 0x1;
            Poll(c, m);
        }
        BlockB3:
        c.RA = m.ReadU32(c.SP + 60);
        c.FP = m.ReadU32(c.SP + 56);
        c.S7 = m.ReadU32(c.SP + 52);
        c.S6 = m.ReadU32(c.SP + 48);
        c.S5 = m.ReadU32(c.SP + 44);
        c.S4 = m.ReadU32(c.SP + 40);
        c.S3 = m.ReadU32(c.SP + 36);
        c.S2 = m.ReadU32(c.SP + 32);
        c.S1 = m.ReadU32(c.SP + 28);
        c.S0 = m.ReadU32(c.SP + 24);
        c.SP = c.SP + 64;
    }

    /// <summary>UNK_8001D954 | UNCERTAIN outbound call</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001D954(CpuContext c, IMemory m) {
        // A 40-byte frame. A1 (x) is kept in S2 and A2 (y) in S3.
        c.SP = c.SP - 40;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 36, c.RA);
        m.WriteU32(c.SP + 32, c.S4);
        m.WriteU32(c.SP + 28, c.S3);
        m.WriteU32(c.SP + 20, c.S1);
        m.WriteU32(c.SP + 16, c.S0);
        // A zero byte 0 returns 0 at once.
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
        if (c.V0 != 0) {
            c.S3 = c.A2;
        } else {
            c.S3 = c.A2;
            c.V0 = 0x0;
            goto BlockB2;
        }
        c.S1 = 0x0;
        c.S4 = 0x80060000;
        while (true) {
            c.V0 = m.ReadU32(c.S4 - 29324);
            c.V0 = ((int)c.S1 < (int)c.V0 ? 1U : 0);
            if (c.V0 == 0) {
                // No entry contains the point, so the result is 0.
                c.V0 = 0x0;
                break;
            }
            c.V0 = 0x0;
            c.A0 = c.S1;
            c.RA = 0x8001D9B0;
            Call(c, m, 0x800215C8);
            c.S0 = c.V0;
            c.A0 = c.S0;
            c.RA = 0x8001D9BC;
            // Only entries for which 0x8001B6F0 returns nonzero are tested.
            Call(c, m, 0x8001B6F0);
            if (c.V0 != 0) {
                // Strict bounds on both axes: halfword +0 < x < halfword +4. For example, with
                // edges 0..20, x = 0 or 20 is rejected.
                c.V1 = (uint)(short)m.ReadU16(c.S0);
                c.V0 = (uint)(short)m.ReadU16(c.S0 + 4);
                c.V1 = ((int)c.V1 < (int)c.S2 ? 1U : 0);
                c.V0 = ((int)c.S2 < (int)c.V0 ? 1U : 0);
                c.V1 = c.V1 & c.V0;
                if (c.V1 != 0) {
                    // Then halfword +2 < y < halfword +6. The first entry that passes is returned.
                    c.V1 = (uint)(short)m.ReadU16(c.S0 + 2);
                    c.V0 = (uint)(short)m.ReadU16(c.S0 + 6);
                    c.V1 = ((int)c.V1 < (int)c.S3 ? 1U : 0);
                    c.V0 = ((int)c.S3 < (int)c.V0 ? 1U : 0);
                    c.V1 = c.V1 & c.V0;
                    if (c.V1 != 0) {
                        c.V0 = c.S0;
                        break;
                    }
                    c.V0 = c.S0;
                }
            }
            c.S1 = c.S1 + 0x1;
            Poll(c, m);
        }
        BlockB2:
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }

    /// <summary>UNK_8001DA24</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001DA24(CpuContext c, IMemory m) {
        // Clears the halfword at +0 and the word at +48.
        m.WriteU16(c.A0, (ushort)0x0);
        m.WriteU32(c.A0 + 48, 0x0);
    }

    /// <summary>UNK_8001DA30</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001DA30(CpuContext c, IMemory m) {
        // Clears only the halfword at +0 and leaves +48 as it is.
        m.WriteU16(c.A0, (ushort)0x0);
    }

    /// <summary>UNK_8001DA38 | UNCERTAIN outbound call</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001DA38(CpuContext c, IMemory m) {
        // Sets the halfword at +0 to 6 and stores A1 at +4. The shifts compute 164·A1: 4a+a = 5a,
        // then <<3 gives 40a, +a gives 41a, and <<2 gives 164a. For example, A1 = 2 gives 328. The
        // word at 0x801D0000 - 26400 + 164·A1 + 15480 goes to 0x80017A68, and its V0 is stored at
        // +48.
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        c.V0 = 0x6;
        c.A0 = 0x801D0000;
        m.WriteU32(c.SP + 20, c.RA);
        m.WriteU32(c.S0 + 4, c.A1);
        c.V1 = c.A1;
        c.A0 = c.A0 - 26400;
        m.WriteU16(c.S0, (ushort)c.V0);
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.A0 = c.A0 + c.V0;
        c.A0 = m.ReadU32(c.A0 + 15480);
        c.RA = 0x8001DA84;
        Call(c, m, 0x80017A68);
        m.WriteU32(c.S0 + 48, c.V0);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>UNK_8001DA98</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001DA98(CpuContext c, IMemory m) {
        // Sets the halfword at +0 to 7 and stores A1 at +8.
        c.V0 = 0x7;
        m.WriteU32(c.A0 + 8, c.A1);
        m.WriteU16(c.A0, (ushort)c.V0);
    }
}
