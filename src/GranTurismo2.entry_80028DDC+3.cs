/*
 * Four routines share one calling model: each takes the CPU register context and memory, saves the
 * callee-saved registers it uses in a stack frame, and reaches other routines through
 * Dispatcher.Call with arguments in A0–A3 and the result in V0. Each restores those registers
 * before returning. entry_80028DDC and entry_80029064 loop once per entry, counted by the byte at
 * offset 23853 from the same fixed address, and poll interrupts on every loop back edge.
 * entry_800292A0 updates the flag byte at offset 746 of the object in A0 and rewrites two blocks
 * at offsets 196 and 468, which are 272 bytes apart. entry_800293D4 reads that flag to choose
 * which calls to make on the same two blocks.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>
    /// Builds a 112-byte frame, then for each counted entry i runs a fixed chain of calls and a
    /// four-step inner loop. The per-entry state lives in stack slots and S6: SP+48 is i, SP+60
    /// walks the caller's A0 array in 4-byte steps, SP+64 grows by 20480, SP+68 grows by 208 from
    /// 92, and S6 counts down from 26. For entry 2 that gives SP+64 = 40960, SP+68 = 508 and S6 =
    /// 24.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80028DDC(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 112u;
        m.WriteU32(c.SP + 72u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 108u, c.RA);
        m.WriteU32(c.SP + 104u, c.FP);
        m.WriteU32(c.SP + 100u, c.S7);
        m.WriteU32(c.SP + 96u, c.S6);
        m.WriteU32(c.SP + 92u, c.S5);
        m.WriteU32(c.SP + 88u, c.S4);
        m.WriteU32(c.SP + 84u, c.S3);
        m.WriteU32(c.SP + 80u, c.S2);
        m.WriteU32(c.SP + 76u, c.S1);
        m.WriteU32(c.SP + 48u, 0u);
        // The byte at offset 23852 of the argument is passed to the first call. Its result is kept
        // in S7 and read at offsets 8 through 22 for the rest of the method.
        c.A0 = m.ReadU8(c.S0 + 23852u);
        c.T0 = c.SP + 16u;
        m.WriteU32(c.SP + 56u, c.T0);
        c.RA = 2147651104u;
        Dispatcher.Call(c, m, 2147880596u);
        c.S7 = c.V0;
        // The halfwords at S7+12, +20 and +16 each go through the same call and land in SP+16,
        // SP+20 and SP+24. SP+28 is zeroed, so this is a four-word array whose address is kept in
        // SP+56.
        c.A0 = m.ReadU16(c.S7 + 12u);
        c.T1 = c.SP + 32u;
        m.WriteU32(c.SP + 52u, c.T1);
        c.RA = 2147651124u;
        Dispatcher.Call(c, m, 2148013364u);
        m.WriteU32(c.SP + 16u, c.V0);
        c.A0 = m.ReadU16(c.S7 + 20u);
        m.WriteU32(c.SP + 64u, 0u);
        c.RA = 2147651140u;
        Dispatcher.Call(c, m, 2148013364u);
        m.WriteU32(c.SP + 20u, c.V0);
        c.A0 = m.ReadU16(c.S7 + 16u);
        c.T0 = 92u;
        m.WriteU32(c.SP + 68u, c.T0);
        c.RA = 2147651160u;
        Dispatcher.Call(c, m, 2148013364u);
        m.WriteU32(c.SP + 24u, c.V0);
        c.V0 = 2149122048u;
        m.WriteU32(c.SP + 28u, 0u);
        // The raw halfwords at S7+14, +22 and +18 fill SP+32, SP+36 and SP+40, with 4096 in SP+44.
        // This second four-word array is addressed from SP+52, and the inner loop reads entry k of
        // both arrays together.
        c.V1 = m.ReadU16(c.S7 + 14u);
        // FP is a fixed base for the rest of the method; S3 sits 45984 bytes above it, and S5 is
        // derived from it for each entry.
        c.FP = c.V0 - 5120u;
        m.WriteU32(c.SP + 32u, c.V1);
        c.V0 = m.ReadU16(c.S7 + 22u);
        c.S6 = 26u;
        m.WriteU32(c.SP + 60u, c.S0);
        m.WriteU32(c.SP + 36u, c.V0);
        c.V1 = m.ReadU16(c.S7 + 18u);
        c.V0 = 4096u;
        m.WriteU32(c.SP + 44u, c.V0);
        m.WriteU32(c.SP + 40u, c.V1);
        // The counter is compared signed against the count byte, so a count of zero skips the body
        // entirely and only the register restore runs.
        while (true) {
            c.T1 = 2148204544u;
            c.T1 = c.T1 - 27388u;
            c.V0 = m.ReadU8(c.T1 + 23853u);
            c.T0 = m.ReadU32(c.SP + 48u);
            c.V0 = (int)c.T0 < (int)c.V0 ? 1u : 0u;
            if (c.V0 == 0u) {
                c.T0 = 2149384192u;
                break;
            }
            c.T0 = 2149384192u;
            c.T1 = m.ReadU32(c.SP + 68u);
            // S1 points into a table at the fixed base plus 22620, stepping 208 bytes per entry
            // from offset 92. Words +0 and +4 feed the next calls, and word +8 feeds the later
            // test.
            c.T0 = c.T0 + 22620u;
            c.S1 = c.T1 + c.T0;
            c.A0 = m.ReadU32(c.S1);
            c.S2 = m.ReadU32(c.S1 + 4u);
            c.RA = 2147651276u;
            Dispatcher.Call(c, m, 2147866960u);
            c.V1 = 720896u;
            c.V1 = c.V1 | 25492u;
            c.T0 = 2148204544u;
            c.T0 = c.T0 - 27392u;
            c.A2 = c.S6;
            c.T1 = m.ReadU32(c.SP + 64u);
            // S0 becomes the halfword at offset 4 of the returned pointer, plus 2 when bit 0 of
            // the halfword at S7+8 is set.
            c.S0 = m.ReadU16(c.V0 + 4u);
            c.V1 = c.T1 + c.V1;
            // S4 is a per-entry address, 20480 bytes apart between entries. It is stored into the
            // caller's array through SP+60, passed to the next call, and passed again to the last
            // call of every inner step.
            c.S4 = c.V1 + c.T0;
            c.A1 = c.S4;
            c.V1 = m.ReadU16(c.S7 + 8u);
            c.T1 = m.ReadU32(c.SP + 60u);
            c.V1 = c.V1 & 1u;
            c.V1 = c.V1 << 1;
            c.S0 = c.S0 + c.V1;
            c.A0 = c.S0;
            m.WriteU32(c.T1, c.S4);
            c.RA = 2147651348u;
            Dispatcher.Call(c, m, 2147882380u);
            c.A0 = c.S0;
            c.A1 = c.FP;
            c.V0 = 45984u;
            c.S3 = c.FP + c.V0;
            c.RA = 2147651368u;
            Dispatcher.Call(c, m, 2147882440u);
            c.A0 = c.FP + 17312u;
            c.A1 = c.S6;
            c.RA = 2147651380u;
            Dispatcher.Call(c, m, 2147907724u);
            c.A0 = c.FP;
            c.A1 = c.S2;
            c.RA = 2147651392u;
            Dispatcher.Call(c, m, 2147882548u);
            c.S0 = c.S3 + 512u;
            c.A1 = c.S0;
            // The index returned for S2 is scaled by 576 and offset by 32 from FP: an index of 2
            // gives S5 = FP + 1184.
            c.V1 = c.V0 << 3;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 6;
            c.V1 = c.V1 + 32u;
            c.A0 = m.ReadU32(c.S1 + 8u);
            c.S5 = c.V1 + c.FP;
            c.RA = 2147651428u;
            Dispatcher.Call(c, m, 2147882472u);
            // Only a nonzero result runs the two extra calls: one with S5, S3+532 and 32, the
            // other with S3+512, S6 and 0.
            if (c.V0 == 0u) {
                c.A0 = c.S5;
            }
            else {
                c.A0 = c.S5;
                c.A1 = c.S3 + 532u;
                c.A2 = 32u;
                c.RA = 2147651448u;
                Dispatcher.Call(c, m, 2148061152u);
                c.A0 = c.S0;
                c.A1 = c.S6;
                c.A2 = 0u;
                c.RA = 2147651464u;
                Dispatcher.Call(c, m, 2147907816u);
            }
            // The inner loop runs k from 0 to 3, with S1 and S2 stepping through the two stack
            // arrays together. Steps 0 to 2 pass S5 and entry k of each array to one routine; step
            // 3 passes S3, 0 and 512 to a different routine.
            c.S0 = 0u;
            c.S2 = m.ReadU32(c.SP + 52u);
            c.S1 = m.ReadU32(c.SP + 56u);
            c.V0 = (int)c.S0 < 3 ? 1u : 0u;
            while (true) {
                if (c.V0 == 0u) {
                    c.A0 = c.S3;
                    c.A1 = 0u;
                    c.A2 = 512u;
                    c.RA = 2147651524u;
                    Dispatcher.Call(c, m, 2148060720u);
                    c.A0 = c.S3;
                }
                else {
                    c.A0 = c.S3;
                    c.A2 = m.ReadU32(c.S1);
                    c.A3 = m.ReadU32(c.S2);
                    c.A1 = c.S5;
                    c.RA = 2147651504u;
                    Dispatcher.Call(c, m, 2147907936u);
                    c.A0 = c.S3;
                }
                c.A1 = c.S6;
                c.A2 = c.S0;
                c.RA = 2147651540u;
                // Whichever branch ran, each step then calls with S3, S6 and k, and afterwards
                // with S4, k and the halfword now at S3.
                Dispatcher.Call(c, m, 2147907620u);
                c.A0 = c.S4;
                c.A1 = c.S0;
                c.A2 = m.ReadU16(c.S3);
                c.S2 = c.S2 + 4u;
                c.S1 = c.S1 + 4u;
                c.S0 = c.S0 + 1u;
                c.RA = 2147651568u;
                Dispatcher.Call(c, m, 2147882332u);
                // The exit test checks k < 4 after the increment, so the body runs for k = 0, 1, 2
                // and 3. V0 is then reset to k < 3 for the branch at the top of the loop.
                c.V0 = (int)c.S0 < 4 ? 1u : 0u;
                if (c.V0 == 0u) {
                    break;
                }
                c.V0 = (int)c.S0 < 3 ? 1u : 0u;
                Irq.Poll(c, m);
            }
            c.V0 = (int)c.S0 < 3 ? 1u : 0u;
            // Advances the per-entry state: S6 down by 1, the caller-array pointer up by 4, the
            // two offsets up by 20480 and 208, and the counter up by 1.
            c.S6 = c.S6 - 1u;
            c.T0 = m.ReadU32(c.SP + 60u);
            c.T1 = m.ReadU32(c.SP + 64u);
            c.T0 = c.T0 + 4u;
            m.WriteU32(c.SP + 60u, c.T0);
            c.T0 = m.ReadU32(c.SP + 68u);
            c.T1 = c.T1 + 20480u;
            m.WriteU32(c.SP + 64u, c.T1);
            c.T1 = m.ReadU32(c.SP + 48u);
            c.T0 = c.T0 + 208u;
            c.T1 = c.T1 + 1u;
            m.WriteU32(c.SP + 68u, c.T0);
            m.WriteU32(c.SP + 48u, c.T1);
            Irq.Poll(c, m);
        }
        c.RA = m.ReadU32(c.SP + 108u);
        c.FP = m.ReadU32(c.SP + 104u);
        c.S7 = m.ReadU32(c.SP + 100u);
        c.S6 = m.ReadU32(c.SP + 96u);
        c.S5 = m.ReadU32(c.SP + 92u);
        c.S4 = m.ReadU32(c.SP + 88u);
        c.S3 = m.ReadU32(c.SP + 84u);
        c.S2 = m.ReadU32(c.SP + 80u);
        c.S1 = m.ReadU32(c.SP + 76u);
        c.S0 = m.ReadU32(c.SP + 72u);
        c.SP = c.SP + 112u;
    }

    /// <summary>
    /// Takes A0 as the base of an entry array and keeps A1, A2 and A3 in S6, S7 and FP. A fifth
    /// argument is read from the caller's stack, which is SP+120 once the 104-byte frame is in
    /// place. When the byte at the fixed flag address is zero, the method only saves and restores
    /// registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80029064(CpuContext c, IMemory m)
    {
        c.V0 = 2149384192u;
        c.V0 = m.ReadU8(c.V0 - 26223u);
        c.SP = c.SP - 104u;
        m.WriteU32(c.SP + 88u, c.S6);
        c.S6 = c.A1;
        m.WriteU32(c.SP + 92u, c.S7);
        c.S7 = c.A2;
        m.WriteU32(c.SP + 96u, c.FP);
        c.FP = c.A3;
        m.WriteU32(c.SP + 100u, c.RA);
        m.WriteU32(c.SP + 84u, c.S5);
        m.WriteU32(c.SP + 80u, c.S4);
        m.WriteU32(c.SP + 76u, c.S3);
        m.WriteU32(c.SP + 72u, c.S2);
        m.WriteU32(c.SP + 68u, c.S1);
        if (c.V0 == 0u) {
            m.WriteU32(c.SP + 64u, c.S0);
        }
        else {
            m.WriteU32(c.SP + 64u, c.S0);
            c.S2 = 0u;
            c.V0 = 2148204544u;
            c.T1 = c.V0 - 27388u;
            c.T0 = 4294967295u;
            // The first pass builds an 8-byte pair per entry starting at SP+16. Both words start
            // at -1 and change only when byte 14 of the entry is set. Entries are 2880 bytes
            // apart, starting 388 bytes past A0.
            c.A2 = c.SP + 16u;
            c.A3 = 388u;
            while (true) {
                c.V0 = m.ReadU8(c.T1 + 23853u);
                c.V0 = (int)c.S2 < (int)c.V0 ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.A1 = c.A0 + c.A3;
                    break;
                }
                c.A1 = c.A0 + c.A3;
                m.WriteU32(c.A2, c.T0);
                m.WriteU32(c.A2 + 4u, c.T0);
                c.V0 = m.ReadU8(c.A1 + 14u);
                if (c.V0 != 0u) {
                    // Each coordinate is the signed halfword times 163, shifted right
                    // arithmetically by 12, plus 48, then added to A2 or A3. For a halfword of
                    // 1000: 163000 >> 12 = 39, and adding 48 gives 87 past A2.
                    c.V1 = (uint)(short)m.ReadU16(c.A1 + 2098u);
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = (uint)((int)c.V0 >> 12);
                    c.V0 = c.V0 + 48u;
                    c.V0 = c.S7 + c.V0;
                    m.WriteU32(c.A2, c.V0);
                    c.V1 = (uint)(short)m.ReadU16(c.A1 + 2106u);
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = (uint)((int)c.V0 >> 12);
                    c.V0 = c.V0 + 48u;
                    c.V0 = c.FP + c.V0;
                    m.WriteU32(c.A2 + 4u, c.V0);
                }
                c.A2 = c.A2 + 8u;
                c.A3 = c.A3 + 2880u;
                c.S2 = c.S2 + 1u;
                Irq.Poll(c, m);
            }
            c.S2 = 0u;
            c.V0 = 2148204544u;
            c.S5 = c.V0 - 27388u;
            c.S4 = 2u;
            // The second pass skips any pair whose first word is negative, which includes the -1
            // the first pass left behind. The entry whose index equals the fifth argument passes
            // 255 as the second argument; the others pass 65280.
            c.S0 = c.SP + 16u;
            while (true) {
                c.V0 = m.ReadU8(c.S5 + 23853u);
                c.V0 = (int)c.S2 < (int)c.V0 ? 1u : 0u;
                if (c.V0 == 0u) {
                    // On exit S1 is reset to the start of the pair array, so the third pass walks
                    // the pairs from the beginning.
                    c.S1 = c.SP + 16u;
                    break;
                }
                c.S1 = c.SP + 16u;
                c.S1 = m.ReadU32(c.S0);
                c.S3 = m.ReadU32(c.S0 + 4u);
                if ((int)c.S1 >= 0) {
                    c.T2 = m.ReadU32(c.SP + 120u);
                    if (c.S2 != c.T2) {
                        c.A1 = 65280u;
                    }
                    else {
                        c.A1 = 65280u;
                        c.A1 = 255u;
                    }
                    c.A0 = c.S6;
                    c.RA = 2147652016u;
                    Dispatcher.Call(c, m, 2147995684u);
                    // The returned pointer receives the halfwords x-1, y-1, 2 and 2.
                    c.V1 = c.S1 - 1u;
                    m.WriteU16(c.V0, (ushort)c.V1);
                    c.V1 = c.S3 - 1u;
                    m.WriteU16(c.V0 + 2u, (ushort)c.V1);
                    m.WriteU16(c.V0 + 4u, (ushort)c.S4);
                    m.WriteU16(c.V0 + 6u, (ushort)c.S4);
                }
                c.S0 = c.S0 + 8u;
                c.S2 = c.S2 + 1u;
                Irq.Poll(c, m);
            }
            c.S2 = 0u;
            c.V0 = 2148204544u;
            c.S5 = c.V0 - 27388u;
            // The third pass goes over the same pairs with a second argument of 0 and writes x-2,
            // y-2, 4 and 4 instead.
            c.S4 = 4u;
            while (true) {
                c.V0 = m.ReadU8(c.S5 + 23853u);
                c.V0 = (int)c.S2 < (int)c.V0 ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.A0 = c.S6;
                    break;
                }
                c.A0 = c.S6;
                c.S0 = m.ReadU32(c.S1);
                c.S3 = m.ReadU32(c.S1 + 4u);
                if ((int)c.S0 >= 0) {
                    c.A1 = 0u;
                    c.RA = 2147652112u;
                    Dispatcher.Call(c, m, 2147995684u);
                    c.V1 = c.S0 - 2u;
                    m.WriteU16(c.V0, (ushort)c.V1);
                    c.V1 = c.S3 - 2u;
                    m.WriteU16(c.V0 + 2u, (ushort)c.V1);
                    m.WriteU16(c.V0 + 4u, (ushort)c.S4);
                    m.WriteU16(c.V0 + 6u, (ushort)c.S4);
                }
                c.S1 = c.S1 + 8u;
                c.S2 = c.S2 + 1u;
                Irq.Poll(c, m);
            }
            // A0 still holds S6 from the third pass's exit path. The returned pointer gets
            // halfword 9 at +0, A2 and A3 at +8 and +10, bytes 0 and 144 at +12 and +13, and 96 at
            // +16 and +18.
            c.A1 = 8388608u; // 0x800000
            c.A1 = c.A1 | 32896u;
            c.RA = 2147652160u;
            Dispatcher.Call(c, m, 2148009040u);
            c.V1 = 9u;
            m.WriteU16(c.V0, (ushort)c.V1);
            c.V1 = 144u;
            m.WriteU8(c.V0 + 13u, (byte)c.V1);
            c.V1 = 32535u;
            m.WriteU16(c.V0 + 14u, (ushort)c.V1);
            c.V1 = 96u;
            m.WriteU16(c.V0 + 8u, (ushort)c.S7);
            m.WriteU16(c.V0 + 10u, (ushort)c.FP);
            m.WriteU8(c.V0 + 12u, (byte)0);
            m.WriteU16(c.V0 + 16u, (ushort)c.V1);
            m.WriteU16(c.V0 + 18u, (ushort)c.V1);
        }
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
    }

    /// <summary>
    /// Updates the flag at S1+746 from the bytes at S1+455 and S1+727, which sit at offset 259 of
    /// the blocks at +196 and +468. When the flag is clear and the global byte is zero, either byte
    /// being nonzero sets the flag. When the flag is set, either byte being zero clears it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800292A0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 16u, c.S0);
        c.V0 = m.ReadU8(c.S1 + 746u);
        // A0 records whether the flag was set on entry. It stays untouched until the later call
        // decision, because no call happens before then.
        c.A0 = 0u < c.V0 ? 1u : 0u;
        if (c.A0 == 0u) {
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 26400u;
            c.V1 = 49020u;
            c.V0 = c.V0 + c.V1;
            c.V0 = m.ReadU8(c.V0 + 10u);
            if (c.V0 == 0u) {
                c.V0 = m.ReadU8(c.S1 + 455u);
                uint v1sel0 = (c.V0 != 0u) ? 1u : 0u;
                c.V1 = v1sel0;
                if (v1sel0 == 0u) {
                    c.V0 = m.ReadU8(c.S1 + 727u);
                    if (c.V0 != 0u) {
                        c.V1 = 1u;
                    }
                }
                if (c.V1 == 0u) {
                    c.V0 = c.S1 + 196u;
                }
                else {
                    c.V0 = c.S1 + 196u;
                    c.V1 = 1u;
                    // Setting the flag writes 0 at offset 268 of the first block and 1 at offset
                    // 268 of the second. In both blocks it writes 1 at offset 259 and 0 at offset
                    // 261.
                    m.WriteU8(c.V0 + 268u, (byte)0);
                    m.WriteU8(c.V0 + 259u, (byte)c.V1);
                    m.WriteU8(c.V0 + 261u, (byte)0);
                    c.V0 = c.S1 + 468u;
                    m.WriteU8(c.V0 + 268u, (byte)c.V1);
                    m.WriteU8(c.V0 + 259u, (byte)c.V1);
                    m.WriteU8(c.V0 + 261u, (byte)0);
                    m.WriteU8(c.S1 + 746u, (byte)c.V1);
                }
            }
        }
        else {
            // Clearing the flag does not depend on the global byte.
            c.V0 = 2149384192u;
            c.V0 = m.ReadU8(c.S1 + 455u);
            uint v1sel1 = (c.V0 == 0u) ? 1u : 0u;
            c.V1 = v1sel1;
            if (v1sel1 == 0u) {
                c.V0 = m.ReadU8(c.S1 + 727u);
                if (c.V0 == 0u) {
                    c.V1 = 1u;
                }
            }
            if (c.V1 == 0u) {
                c.V0 = c.S1 + 196u;
            }
            else {
                c.V0 = c.S1 + 196u;
                c.V1 = 2u;
                // Clearing writes 0 at offset 259 and 2 at offset 261 of both blocks, and leaves
                // offset 268 as it was.
                m.WriteU8(c.V0 + 259u, (byte)0);
                m.WriteU8(c.V0 + 261u, (byte)c.V1);
                c.V0 = c.S1 + 468u;
                m.WriteU8(c.V0 + 259u, (byte)0);
                m.WriteU8(c.V0 + 261u, (byte)c.V1);
                m.WriteU8(c.S1 + 746u, (byte)0);
            }
        }
        // S0 is the flag after the update. If the flag was set on entry, the first call runs with
        // A1 = 2 when the flag is now clear and A1 = 0 when it is still set. If the flag is now
        // clear, the second call also runs. Going from clear to set makes neither call.
        c.V0 = m.ReadU8(c.S1 + 746u);
        c.S0 = 0u < c.V0 ? 1u : 0u;
        if (c.A0 == 0u) {
            c.S2 = c.S0;
        }
        else {
            c.S2 = c.S0;
            c.A0 = c.S1;
            c.A1 = c.S0 < 1u ? 1u : 0u;
            c.A1 = c.A1 << 1;
            c.RA = 2147652520u;
            Dispatcher.Call(c, m, 2147653620u);
        }
        if (c.S0 == 0u) {
            c.A0 = c.S1;
            c.RA = 2147652536u;
            Dispatcher.Call(c, m, 2147653420u);
        }
        // Offset 747 ends up holding the updated flag as 0 or 1.
        m.WriteU8(c.S1 + 747u, (byte)c.S2);
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Chooses calls for the object in A0 from its flags: a set byte at +745 adds a leading call,
    /// and the global byte together with flag +746 selects one of three paths.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800293D4(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        c.V0 = m.ReadU8(c.S1 + 745u);
        if (c.V0 == 0u) {
            c.V0 = 2149384192u;
        }
        else {
            c.V0 = 2149384192u;
            c.RA = 2147652608u;
            Dispatcher.Call(c, m, 2147655296u);
            c.V0 = 2149384192u;
        }
        c.V0 = c.V0 - 26400u;
        c.V1 = 49020u;
        c.V0 = c.V0 + c.V1;
        // This is the same global byte that entry_800292A0 tests before it will set the flag.
        c.V0 = m.ReadU8(c.V0 + 10u);
        if (c.V0 == 0u) {
            c.S0 = c.S1 + 196u;
            c.V0 = m.ReadU8(c.S1 + 746u);
            if (c.V0 == 0u) {
                c.A0 = c.S1;
                c.A2 = c.A0 + 196u;
                c.V0 = m.ReadU8(c.A2 + 268u);
                c.A1 = 2148204544u;
                c.A1 = c.A1 - 27392u;
                // The byte at S1+464 selects a 2880-byte entry starting at offset 392 from the
                // fixed base; the shifts compute v*2880, so v = 1 gives base+3272.
                c.V1 = c.V0 << 1;
                c.V1 = c.V1 + c.V0;
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 6;
                c.A1 = c.A1 + c.V0;
                c.A1 = c.A1 + 392u;
                c.RA = 2147652800u;
                Dispatcher.Call(c, m, 2147673660u);
            }
            else {
                c.A0 = c.S1;
                // With the flag set, the same routine runs twice: once with entry 0 and the block
                // at +196, then with entry 1 (392+2880 = 3272) and the block at +468.
                c.S0 = 2148204544u;
                c.S0 = c.S0 - 27392u;
                c.A1 = c.S0 + 392u;
                c.A2 = c.S1 + 196u;
                c.RA = 2147652724u;
                Dispatcher.Call(c, m, 2147674376u);
                c.A0 = c.S1;
                c.A1 = c.S0 + 3272u;
                c.A2 = c.A0 + 468u;
                c.RA = 2147652740u;
                Dispatcher.Call(c, m, 2147674376u);
            }
        }
        else {
            c.S0 = c.S1 + 196u;
            c.A1 = m.ReadU8(c.S0 + 268u);
            c.A0 = c.S1;
            c.RA = 2147652652u;
            // Here the byte at S1+464 is passed first and re-read after the call. The call with
            // entry 0 and the block at +196 follows only if that byte is zero afterwards.
            Dispatcher.Call(c, m, 2147674136u);
            c.V0 = m.ReadU8(c.S0 + 268u);
            c.A0 = c.S1;
            if (c.V0 == 0u) {
                c.A1 = 2148204544u;
                c.A1 = c.A1 - 27392u;
                c.A1 = c.A1 + 392u;
                c.A2 = c.S0;
                c.RA = 2147652800u;
                Dispatcher.Call(c, m, 2147673660u);
            }
        }
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
