/*
 * Blends a three-word vector from a list of weighted 56-byte records and writes it through the
 * pointer passed in A1, reading the list header from the pointer in A0. It first sums the record
 * weights and scales that total by a word read from a fixed address to get a target. It then walks
 * the records to find the one the target falls inside, and the remainder within it. The remainder
 * goes with that record's weight to the routine at a fixed dispatch address, and the clamped
 * result becomes a parameter t. Each output word is the chosen record's base word plus a scaled
 * cubic in t built from that record's coefficients. With fewer than two records or a zero total,
 * the first record's base words are copied unchanged.
 */
namespace Recompiled;
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
public partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011A58(CpuContext c, IMemory m)
    {
        // Reserves a 48-byte frame: S0–S4 and RA are saved at SP+24..44 and restored at L5, and
        // SP+16..23 takes spilled 64-bit products. S1 keeps the header pointer and S2 the output
        // pointer for the whole method, because A0 and A1 are reused as temporaries.
        c.SP -= 48u;
        m.WriteU32(c.SP + 28u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 32u, c.S2);
        c.S2 = c.A1;
        c.T0 = 0u;
        m.WriteU32(c.SP + 44u, c.RA);
        m.WriteU32(c.SP + 40u, c.S4);
        m.WriteU32(c.SP + 36u, c.S3);
        m.WriteU32(c.SP + 24u, c.S0);
        // The record count is the unsigned 16-bit value at header+2. Records start at header+4, so
        // with V1 stepping from the header in 56-byte strides, each record's weight is the word at
        // V1+4.
        c.A1 = (uint)m.ReadU16(c.S1 + 2u);

        // Loop 1: sum the weights of all blocks into c.T0
        if (c.A1 == 0)
        {
            c.S0 = c.T0;
        }
        else
        {
            c.S0 = c.T0;  // $s0 = 0
            c.V1 = c.S1;
            // Adds each weight as a 32-bit word with wraparound; S0 counts records and the signed
            // compare ends the loop after exactly count passes. Irq.Poll is called between passes.
            while (true)
            {
                c.V0 = m.ReadU32(c.V1 + 4u);  // lw $v0, 4($v1)
                c.S0 += 1u;
                c.T0 += c.V0;
                c.V0 = ((int)c.S0 < (int)c.A1) ? 1u : 0u;
                if (c.V0 == 0) break;
                c.V1 += 56u;
                Irq.Poll(c, m);
            }
            // On exit V1 is advanced once more, leaving it one record past the last one summed.
            c.V1 += 56u;  // delay slot: addiu $v1, 56
        }

        // After Loop 1: c.T0 = total weight
        if (c.T0 == 0u)
        {
            // Both branches compute whether count is below 2 (signed). Only a nonzero total with a
            // count of at least 2 jumps to L0; every other case falls through to the copy,
            // including a count of zero.
            c.V0 = ((int)c.A1 < 2) ? 1u : 0u;
        }
        else
        {
            c.V0 = ((int)c.A1 < 2) ? 1u : 0u;
            if (c.V0 == 0)
            {
                // V0 becomes the base that L0 offsets by -29332 to read a word; the fall-through
                // path sets the same value.
                c.V0 = 2148204544u;  // bnel taken
                goto L0;
            }
            c.V0 = 2148204544u;
        }

        // Single block or zero total weight: copy the first block's vector
        c.S3 = m.ReadU32(c.S1 + 8u);
        c.S4 = m.ReadU32(c.S1 + 12u);
        c.T8 = m.ReadU32(c.S1 + 16u);
        m.WriteU32(c.S2,       c.S3);
        m.WriteU32(c.S2 + 4u,  c.S4);
        m.WriteU32(c.S2 + 8u,  c.T8);
        goto L5;

        L0:
        // Normal path: normalize weight_w using c.T0 and the block list
        c.V0 = m.ReadU32(c.V0 - 29332u);  // lw $v0, -29332($v0)  [constant load]
        long a = (long)(int)c.T0 * (long)(int)c.V0;
        c.LO = (uint)a; c.HI = (uint)(a >> 32);  // mult $t0,$v0
        // S0 restarts at 0 and becomes the index of the selected record.
        c.S0 = 0u;
        c.T9 = c.HI;
        c.T8 = c.LO;
        c.V0 = c.T8 >> 12;
        c.A0 = c.T9 << 20;
        c.V0 = c.V0 | c.A0;
        c.V1 = (uint)((int)c.T9 >> 12);
        // c.V1 = w_normalized = (HI:LO >> 12)

        // Loop 2: subtract block_weight[i] from c.V1, stop when c.V1 < weight[i]
        if (c.A1 == 0u)
        {
            // On this path count is at least 2, so this branch is not taken; both branches move
            // the target into V1.
            c.V1 = c.V0;  // (delay slot move)
        }
        else
        {
            c.V1 = c.V0;  // delay slot of bnez
            c.A0 = c.S1;
            // Subtracts each weight from V1 until V1 is below the current weight (signed). At that
            // point S0 is the chosen index, T0 its weight and V1 the remainder inside it. Example:
            // weights 100, 200, 300 and target 250 stop at index 1 with remainder 150 and T0 =
            // 200. If every weight is subtracted, the loop ends with S0 equal to count and T0
            // holding the last weight.
            while (true)
            {
                c.T0 = m.ReadU32(c.A0 + 4u);  // lw $t0, 4($a0) = block weight
                c.V0 = ((int)c.V1 < (int)c.T0) ? 1u : 0u;
                if (c.V0 != 0) goto L1;
                c.V1 -= c.T0;
                c.S0 += 1u;
                c.V0 = ((int)c.S0 < (int)c.A1) ? 1u : 0u;
                if (c.V0 == 0) break;  // beqz - done
                c.A0 += 56u;
                Irq.Poll(c, m);
            }
            c.A0 += 56u;  // delay slot
        }

        L1:
        if (c.T0 == 0u)
        {
            // A zero weight for the selected record skips the call and gives t = 0.
            c.A0 = c.V1;  // delay slot: move w = rest weight
        }
        else
        {
            // MUL64: $a0:$a1 = c.V1(as int64) * c.T0
            c.A0 = c.V1;
            // A0:A1 becomes the sign-extended remainder shifted left 12 as one 64-bit value, with
            // A1 taking the top 12 bits of the low word; A2:A3 is the weight sign-extended.
            // Example: remainder 150 gives A0 = 614400 and A1 = 0. The routine is called with RA
            // set to a fixed return address, and its V0 is taken as t.
            c.A1 = (uint)((int)c.V1 >> 31);
            c.A2 = c.T0;
            c.A3 = (uint)((int)c.T0 >> 31);
            c.A1 = c.A1 << 12;
            c.V0 = c.A0 >> 20;
            c.A1 = c.A1 | c.V0;
            c.A0 = c.A0 << 12;
            c.RA = 2147556188u;
            Dispatcher.Call(c, m, 2148032644u);  // jal
            c.T1 = c.V0;  // delay slot result low → w_combined
            goto L2;
        }
        c.T1 = 0u;

        L2:
        // w_combined = $t1: clamp to [0, 4096] then << 12
        if ((int)c.T1 >= 0)
        {
            // Clamps t to 0..4096 and then shifts it left 12, so the result lies in 0..16777216.
            // Example: t = 2048 gives 8388608, and t = 5000 gives 16777216.
            c.V0 = ((int)c.T1 < 4096) ? 1u : 0u;
        }
        else
        {
            c.V0 = ((int)c.T1 < 4096) ? 1u : 0u;
            // A negative t becomes 0, which L3's shift leaves at 0.
            c.T1 = 0u; // clamped below zero
            goto L3;
        }
        if (c.V0 != 0)
        {
            c.T1 = c.T1 << 12;
            goto L4;
        }
        c.T1 = c.T1 << 12;
        // 4096 replaces the shifted value just above; L3 then shifts it to 16777216.
        c.T1 = 4096u;  // clamped at 4096

        L3:
        c.T1 = c.T1 << 12;

        L4:
        // Perform MUL64(T1, T1) → $t8/$t9 → $t4:$t5
        long b = (long)(int)c.T1 * (long)(int)c.T1;
        c.LO = (uint)b; c.HI = (uint)(b >> 32);
        c.T9 = c.HI;
        c.T8 = c.LO;
        m.WriteU32(c.SP + 16u, c.T8); m.WriteU32(c.SP + 20u, c.T9);
        c.T4 = c.T8 >> 24;
        c.V0 = c.T9 << 8;
        c.T4 = c.T4 | c.V0;
        c.T5 = (uint)((int)c.T9 >> 24);
        // $t4:$t5 = (T1 * T1) >> 24
        long e = (long)(int)c.T4 * (long)(int)c.T1;
        c.LO = (uint)e; c.HI = (uint)(e >> 32);

        // $t0 = S1 + S0*56 + 4
        c.T0 = c.S0 << 3;
        c.T0 = c.T0 - c.S0;
        c.T0 = c.T0 << 3;
        c.T0 = c.T0 + 4u;
        c.T0 = c.S1 + c.T0;

        // $t6:$t7 = (T4 * T1) >> 24
        c.T9 = c.HI;
        c.T8 = c.LO;
        m.WriteU32(c.SP + 16u, c.T8); m.WriteU32(c.SP + 20u, c.T9);
        c.T6 = c.T8 >> 24;
        c.V0 = c.T9 << 8;
        c.T6 = c.T6 | c.V0;
        c.T7 = (uint)((int)c.T9 >> 24);

        // Component 0
        c.V0 = m.ReadU32(c.T0 + 20u);
        long f = (long)(int)c.V0 * (long)(int)c.T6;
        c.LO = (uint)f; c.HI = (uint)(f >> 32);
        c.A1 = c.HI;
        c.A0 = c.LO;
        c.V0 = m.ReadU32(c.T0 + 24u);
        long g = (long)(int)c.V0 * (long)(int)c.T4;
        c.LO = (uint)g; c.HI = (uint)(g >> 32);
        c.T9 = c.HI;
        c.T8 = c.LO;
        m.WriteU32(c.SP + 16u, c.T8); m.WriteU32(c.SP + 20u, c.T9);
        c.V0 = m.ReadU32(c.T0 + 28u);
        long h = (long)(int)c.V0 * (long)(int)c.T1;
        c.LO = (uint)h; c.HI = (uint)(h >> 32);

        // A2 holds the scale word with A3 zero, so the scale acts as an unsigned 32-bit multiplier
        // below.
        c.A2 = m.ReadU32(c.T0 + 16u);  // block[4]
        c.A3 = 0u;

        // Shift and combine: (c.A0 >> 24) | (c.A1 << 8) etc.
        c.A0 = c.A0 >> 24;
        c.V0 = c.A1 << 8;
        c.A0 = c.A0 | c.V0;
        c.A1 = (uint)((int)c.A1 >> 24);
        c.V0 = c.T8 >> 24;
        c.S0 = c.T9 << 8;
        c.V0 = c.V0 | c.S0;
        c.V1 = (uint)((int)c.T9 >> 24);
        c.A0 = c.A0 + c.V0;
        c.S0 = (uint)(c.A0 < c.V0 ? 1 : 0);
        c.A1 = c.A1 + c.V1;
        c.A1 = c.A1 + c.S0;

        c.T3 = c.HI;
        c.T2 = c.LO;
        c.V0 = c.T2 >> 24;
        c.S0 = c.T3 << 8;
        c.V0 = c.V0 | c.S0;
        c.V1 = (uint)((int)c.T3 >> 24);
        c.A0 = c.A0 + c.V0;
        c.T2 = (uint)(c.A0 < c.V0 ? 1 : 0);
        c.A1 = c.A1 + c.V1;
        c.A1 = c.A1 + c.T2;

        // Combine with block[4] (a2): lo(a2*a0) + hi(a2*a1) + lo(a0*a3)
        ulong i = (ulong)c.A2 * (ulong)c.A0;
        c.LO = (uint)i; c.HI = (uint)(i >> 32);
        c.V1 = c.HI;
        c.V0 = c.LO;
        long p = (long)(int)c.A2 * (long)(int)c.A1;
        c.LO = (uint)p; c.HI = (uint)(p >> 32);
        c.T2 = c.LO;
        long r = (long)(int)c.A0 * (long)(int)c.A3;
        c.LO = (uint)r; c.HI = (uint)(r >> 32);
        c.V1 = c.V1 + c.T2;
        c.A0 = c.LO;
        c.V1 = c.V1 + c.A0;

        // out[0] = (u0>>24 | u1<<8) + value at +4
        c.A0 = m.ReadU32(c.T0 + 4u);
        c.V0 = c.V0 >> 24;
        c.A1 = c.V1 << 8;
        c.V0 = c.V0 | c.A1;
        c.V1 = (uint)((int)c.V1 >> 24);
        c.A0 = c.A0 + c.V0;
        m.WriteU32(c.S2, c.A0);

        // Component 1
        c.V0 = m.ReadU32(c.T0 + 32u);
        long s = (long)(int)c.V0 * (long)(int)c.T6;
        c.LO = (uint)s; c.HI = (uint)(s >> 32);
        c.A1 = c.HI;
        c.A0 = c.LO;
        c.V0 = m.ReadU32(c.T0 + 36u);
        long v = (long)(int)c.V0 * (long)(int)c.T4;
        c.LO = (uint)v; c.HI = (uint)(v >> 32);
        c.T9 = c.HI;
        c.T8 = c.LO;
        m.WriteU32(c.SP + 16u, c.T8); m.WriteU32(c.SP + 20u, c.T9);
        c.V0 = m.ReadU32(c.T0 + 40u);
        long x = (long)(int)c.V0 * (long)(int)c.T1;
        c.LO = (uint)x; c.HI = (uint)(x >> 32);

        c.A2 = m.ReadU32(c.T0 + 16u);  // block[4]
        c.A3 = 0u;

        // (c.A0 >> 24) | (c.A1 << 8) combined
        c.A0 = c.A0 >> 24;
        c.V0 = c.A1 << 8;
        c.A0 = c.A0 | c.V0;
        c.A1 = (uint)((int)c.A1 >> 24);
        c.V0 = c.T8 >> 24;
        c.S0 = c.T9 << 8;
        c.V0 = c.V0 | c.S0;
        c.V1 = (uint)((int)c.T9 >> 24);
        c.A0 = c.A0 + c.V0;
        c.S0 = (uint)(c.A0 < c.V0 ? 1 : 0);
        c.A1 = c.A1 + c.V1;
        c.A1 = c.A1 + c.S0;

        c.T3 = c.HI;
        c.T2 = c.LO;
        c.V0 = c.T2 >> 24;
        c.S0 = c.T3 << 8;
        c.V0 = c.V0 | c.S0;
        c.V1 = (uint)((int)c.T3 >> 24);
        c.A0 = c.A0 + c.V0;
        c.T2 = (uint)(c.A0 < c.V0 ? 1 : 0);
        c.A1 = c.A1 + c.V1;
        c.A1 = c.A1 + c.T2;

        ulong @as = (ulong)c.A2 * (ulong)c.A0;
        c.LO = (uint)@as; c.HI = (uint)(@as >> 32);
        c.V1 = c.HI;
        c.V0 = c.LO;
        long at = (long)(int)c.A2 * (long)(int)c.A1;
        c.LO = (uint)at; c.HI = (uint)(at >> 32);
        c.T2 = c.LO;
        long by = (long)(int)c.A0 * (long)(int)c.A3;
        c.LO = (uint)by; c.HI = (uint)(by >> 32);
        c.V1 = c.V1 + c.T2;
        c.A0 = c.LO;
        c.V1 = c.V1 + c.A0;

        c.A0 = m.ReadU32(c.T0 + 8u);
        c.V0 = c.V0 >> 24;
        c.A1 = c.V1 << 8;
        c.V0 = c.V0 | c.A1;
        c.V1 = (uint)((int)c.V1 >> 24);
        c.A0 = c.A0 + c.V0;
        m.WriteU32(c.S2 + 4u, c.A0);

        // Component 2
        c.V0 = m.ReadU32(c.T0 + 44u);
        long @do = (long)(int)c.V0 * (long)(int)c.T6;
        c.LO = (uint)@do; c.HI = (uint)(@do >> 32);
        c.A1 = c.HI;
        c.A0 = c.LO;
        c.V0 = m.ReadU32(c.T0 + 48u);
        long id = (long)(int)c.V0 * (long)(int)c.T4;
        c.LO = (uint)id; c.HI = (uint)(id >> 32);
        c.T9 = c.HI;
        c.T8 = c.LO;
        m.WriteU32(c.SP + 16u, c.T8); m.WriteU32(c.SP + 20u, c.T9);
        c.V0 = m.ReadU32(c.T0 + 52u);
        long @if = (long)(int)c.V0 * (long)(int)c.T1;
        c.LO = (uint)@if; c.HI = (uint)(@if >> 32);

        c.A2 = m.ReadU32(c.T0 + 16u);  // block[4]
        c.A3 = 0u;

        c.A0 = c.A0 >> 24;
        c.V0 = c.A1 << 8;
        c.A0 = c.A0 | c.V0;
        c.A1 = (uint)((int)c.A1 >> 24);
        c.V0 = c.T8 >> 24;
        // t's last use is the multiplication at +52, so T1 is free to serve as shift and carry
        // scratch from here on.
        c.T1 = c.T9 << 8;
        c.V0 = c.V0 | c.T1;
        c.V1 = (uint)((int)c.T9 >> 24);
        c.A0 = c.A0 + c.V0;
        c.T1 = (uint)(c.A0 < c.V0 ? 1 : 0);
        c.A1 = c.A1 + c.V1;
        c.A1 = c.A1 + c.T1;

        c.T3 = c.HI;
        c.T2 = c.LO;
        c.V0 = c.T2 >> 24;
        c.T1 = c.T3 << 8;
        c.V0 = c.V0 | c.T1;
        c.V1 = (uint)((int)c.T3 >> 24);
        c.A0 = c.A0 + c.V0;
        c.T1 = (uint)(c.A0 < c.V0 ? 1 : 0);
        c.A1 = c.A1 + c.V1;
        c.A1 = c.A1 + c.T1;

        ulong @in = (ulong)c.A2 * (ulong)c.A0;
        c.LO = (uint)@in; c.HI = (uint)(@in >> 32);
        c.V1 = c.HI;
        c.V0 = c.LO;
        long @is = (long)(int)c.A2 * (long)(int)c.A1;
        c.LO = (uint)@is; c.HI = (uint)(@is >> 32);
        c.T1 = c.LO;
        long ms = (long)(int)c.A0 * (long)(int)c.A3;
        c.LO = (uint)ms; c.HI = (uint)(ms >> 32);
        c.V1 = c.V1 + c.T1;
        c.A0 = c.LO;
        c.V1 = c.V1 + c.A0;

        c.A0 = m.ReadU32(c.T0 + 12u);
        c.V0 = c.V0 >> 24;
        c.A1 = c.V1 << 8;
        c.V0 = c.V0 | c.A1;
        c.V1 = (uint)((int)c.V1 >> 24);
        c.A0 = c.A0 + c.V0;
        m.WriteU32(c.S2 + 8u, c.A0);

        L5:
        c.RA = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP += 48u;
    }
}
