/*
 * Sets up and updates one object on an emulated MIPS CPU context and memory. entry_80012CD4 clears
 * the object passed in A0, fills it from a 208-byte record selected by its second argument, and
 * branches on that record's mode byte. It then passes a block of stack arguments to a further
 * routine and stores a scaled value at +1668. entry_800131AC, entry_80013244 and entry_800132D0
 * later rework the same fields: the index halfword at +12, the state halfword at +24, the pointer
 * at +28, the byte at +32 and the word at +1668. Every call goes through Dispatcher with RA
 * preset; the last two methods build a matrix layout and then run a multiplayer hook.
 */
namespace Recompiled;

using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;

public static partial class GranTurismo2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80012CD4(CpuContext c, IMemory m) {
    // Opens a 120-byte frame and spills every callee-saved register. The incoming A1 and A2 go to
    // SP+124 and SP+128 in the caller's argument area, so later code reloads them from there
    // rather than from registers.
    c.SP = c.SP - 120u;
    m.WriteU32(c.SP + 92u, c.S3);
    c.S3 = c.A0;
    c.V0 = 46388u;
    c.T0 = 2148204544u;
    c.T0 = c.T0 - 27392u;
    m.WriteU32(c.SP + 100u, c.S5);
    // S5 is the base of a shared table; the first call below gets its word at +16 and the address
    // S5+88.
    c.S5 = c.T0 + c.V0;
    m.WriteU32(c.SP + 124u, c.A1);
    c.A1 = c.S5 + 88u;
    c.V0 = 2149384192u;
    m.WriteU32(c.SP + 108u, c.S7);
    c.S7 = c.V0 - 26400u;
    m.WriteU32(c.SP + 80u, c.S0);
    c.S0 = 49020u;
    c.T1 = m.ReadU32(c.SP + 124u);
    c.S0 = c.S7 + c.S0;
    m.WriteU32(c.SP + 116u, c.RA);
    m.WriteU32(c.SP + 112u, c.FP);
    m.WriteU32(c.SP + 104u, c.S6);
    m.WriteU32(c.SP + 96u, c.S4);
    m.WriteU32(c.SP + 88u, c.S2);
    m.WriteU32(c.SP + 84u, c.S1);
    m.WriteU32(c.SP + 128u, c.A2);
    c.A0 = m.ReadU32(c.S5 + 16u);
    // Turns the second argument n into 208n + 92 (3n, 12n, 13n, then 208n), so FP points into an
    // array of 208-byte records starting at S0. For example, n = 2 gives S0 + 508.
    c.V0 = c.T1 << 1;
    c.V0 = c.V0 + c.T1;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 + c.T1;
    c.V0 = c.V0 << 4;
    c.V0 = c.V0 + 92u;
    c.FP = c.V0 + c.S0;
    c.RA = 2147560792u;
    Dispatcher.Call(c, m, 2147648136u);
    c.A0 = c.S3;
    c.A1 = 0u;
    m.WriteU32(c.SP + 56u, c.V0);
    c.S2 = (uint)(sbyte)m.ReadU8(c.S0 + 6u);
    c.A2 = 2880u;
    c.RA = 2147560816u;
    // Receives the object, 0 and 2880, and runs before any of the object's fields are written
    // below.
    Dispatcher.Call(c, m, 2148060720u);
    c.V0 = 1u;
    c.S4 = 0u;
    m.WriteU8(c.S3 + 14u, (byte)c.V0);
    c.T0 = m.ReadU32(c.SP + 128u);
    c.S1 = c.S3 + 2076u;
    c.V0 = (uint)m.ReadU8(c.T0 + 45u);
    c.T0 = 2148204544u;
    c.T0 = c.T0 - 27392u;
    c.T1 = (uint)m.ReadU16(c.SP + 124u);
    // Byte +16 becomes 1 only when the byte at offset 45 of the third argument is nonzero, because
    // S4 is still 0 here.
    c.V0 = (uint)((c.S4 < c.V0) ? 1 : 0);
    m.WriteU16(c.S3 + 12u, (ushort)c.T1);
    m.WriteU8(c.S3 + 16u, (byte)c.V0);
    c.T1 = m.ReadU32(c.SP + 124u);
    c.S6 = c.T0 + 4u;
    c.V0 = c.T1 << 2;
    c.V0 = c.V0 + c.S6;
    // Picks one word per index from a table at S6, four bytes per entry, and stores it at +2168.
    c.V0 = m.ReadU32(c.V0);
    c.A0 = c.S1;
    m.WriteU32(c.S3 + 2168u, c.V0);
    c.RA = 2147560896u;
    Dispatcher.Call(c, m, 2147987296u);
    c.S0 = (uint)m.ReadU8(c.FP + 141u);
    c.RA = 2147560908u;
    Dispatcher.Call(c, m, 2147558264u);
    // S4 stays 0 unless the shared predicate returns nonzero and bit 32 of the looked-up halfword
    // is clear. In that case the table index in S0 is forced to 2 instead of the record's byte at
    // +141.
    if (c.V0 != 0u) {
        c.A0 = (uint)m.ReadU8(c.S6 + 23852u);
        c.RA = 2147560928u;
        Dispatcher.Call(c, m, 2147880596u);
        c.V0 = (uint)m.ReadU16(c.V0 + 8u);
        c.V0 = c.V0 & 32u;
        c.S4 = (uint)((c.V0 < 1u) ? 1 : 0);
    }
    if (c.S4 != 0u) {
        c.S0 = 2u;
    }
    c.A0 = c.S1;
    // Selects a 12-byte entry from the table at S5+88: index 2 gives S5+112.
    c.A1 = c.S0 << 1;
    c.A1 = c.A1 + c.S0;
    c.A1 = c.A1 << 2;
    c.A1 = c.A1 + 88u;
    c.A1 = c.A1 + c.S5;
    c.RA = 2147560984u;
    Dispatcher.Call(c, m, 2147987536u);
    c.A0 = c.S1;
    c.S0 = 0u;
    // SP+64 and SP+72 start at 0 and keep that value unless a branch below overwrites them; they
    // feed the outgoing arguments and the +1668 product.
    m.WriteU32(c.SP + 64u, 0u);
    m.WriteU32(c.SP + 72u, 0u);
    c.T0 = m.ReadU32(c.S5 + 84u);
    c.S1 = c.S0;
    c.A1 = c.T0;
    m.WriteU32(c.SP + 60u, c.T0);
    c.RA = 2147561020u;
    Dispatcher.Call(c, m, 2147987788u);
    c.A1 = m.ReadU32(c.SP + 128u);
    c.A0 = c.S3;
    c.RA = 2147561032u;
    Dispatcher.Call(c, m, 2147581556u);
    c.A1 = m.ReadU32(c.SP + 56u);
    c.A0 = m.ReadU32(c.S5 + 16u);
    c.A2 = c.S3 + 2096u;
    c.RA = 2147561048u;
    Dispatcher.Call(c, m, 2147648404u);
    // From here S5 only holds the constant 1; the table base is no longer needed.
    c.S5 = 1u;
    m.WriteU32(c.SP + 56u, c.V0);
    c.V1 = (uint)m.ReadU8(c.FP + 142u);
    c.T1 = (uint)m.ReadU8(c.FP + 143u);
    c.S4 = 3u;
    // Dispatches on the mode byte at FP+142. Mode 3 continues inline, 2 goes to L_2 and 4 goes to
    // L_1. Every other value sets state +24 to 0 and goes to L_4. The byte at FP+143 is saved to
    // SP+68 on every path.
    if (c.V1 == c.S4) {
        m.WriteU32(c.SP + 68u, c.T1);
    }
    else {
        m.WriteU32(c.SP + 68u, c.T1);
        c.V0 = (uint)(((int)(c.V1) < 4) ? 1 : 0);
        if (c.V0 == 0u) {
            c.V0 = 2u;
        }
        else {
            c.V0 = 2u;
            if (c.V1 == c.V0) {
                c.V0 = 2147680256u;
                goto L_2;
            }
            c.V0 = 2147680256u;
            m.WriteU16(c.S3 + 24u, (ushort)0u);
            goto L_4;
        }
        c.V0 = 4u;
        if (c.V1 == c.V0) {
            c.A0 = 65536u;
            goto L_1;
        }
        c.A0 = 65536u;
        m.WriteU16(c.S3 + 24u, (ushort)0u);
        goto L_4;
    }
    c.RA = 2147561132u;
    Dispatcher.Call(c, m, 2147558264u);
    if (c.V0 != 0u) {
        c.A0 = 50852u;
    }
    else {
        c.A0 = 50852u;
        c.A0 = c.S7 + c.A0;
        m.WriteU32(c.S3 + 28u, c.A0);
        // S6+24 is the same byte as 2148204544 − 27364 that the later methods test, so A1 passes
        // whether it is nonzero.
        c.A1 = (uint)m.ReadU8(c.S6 + 24u);
        c.A2 = 17408u;
        c.A1 = (uint)((0u < c.A1) ? 1 : 0);
        c.RA = 2147561164u;
        Dispatcher.Call(c, m, 2147574712u);
        c.V0 = 2u;
        goto L_0; // branch
    }
    c.A0 = c.S3;
    c.RA = 2147561180u;
    Dispatcher.Call(c, m, 2147562052u);
    c.V0 = (uint)m.ReadU8(c.S6 + 24u);
    if (c.V0 == 0u) {
        c.V0 = 2u;
    }
    else {
        c.V0 = 2u;
        c.S0 = 2u;
    }
    // Mode 3 sets state 2, and S1 becomes 10 × S2 when the signed byte S2 is positive, 1 when it
    // is negative and 0 when it is zero. For example, S2 = 3 gives S1 = 30.
    L_0:
    if (c.S2 == 0u) {
        m.WriteU16(c.S3 + 24u, (ushort)c.V0);
    }
    else {
        m.WriteU16(c.S3 + 24u, (ushort)c.V0);
        if ((int)c.S2 <= 0) {
            c.S1 = 1u;
        }
        else {
            c.S1 = 1u;
            c.V0 = c.S2 << 2;
            c.V0 = c.V0 + c.S2;
            c.S1 = c.V0 << ((int)c.S1 & 31);
        }
    }
    c.V0 = 2149384192u;
    c.V0 = c.V0 - 26400u;
    c.V1 = 49020u;
    c.V0 = c.V0 + c.V1;
    c.V0 = (uint)m.ReadU16(c.V0 + 88u);
    // This is the only path that stores a nonzero halfword at SP+72, so the +1668 value is 0 for
    // every other mode.
    m.WriteU32(c.SP + 72u, c.V0);
    goto L_5; // branch
    // Mode 4 sets state 3. It mirrors mode 3's scaling for negative S2: S2 = −3 gives S1 = 30, a
    // positive S2 gives 1 and zero gives 0.
    L_1:
    c.A0 = c.A0 | 3004u;
    c.A0 = c.S7 + c.A0;
    m.WriteU32(c.S3 + 28u, c.A0);
    c.A1 = (uint)m.ReadU8(c.S6 + 24u);
    c.A2 = 17408u;
    c.A1 = (uint)((0u < c.A1) ? 1 : 0);
    c.RA = 2147561284u;
    Dispatcher.Call(c, m, 2147574712u);
    if (c.S2 == 0u) {
        m.WriteU16(c.S3 + 24u, (ushort)c.S4);
        goto L_5; // branch
    }
    m.WriteU16(c.S3 + 24u, (ushort)c.S4);
    if ((int)c.S2 >= 0) {
        c.S1 = 1u;
        goto L_5; // branch
    }
    c.S1 = 1u;
    c.V1 = 0u - c.S2;
    c.V0 = c.V1 << 2;
    c.V0 = c.V0 + c.V1;
    c.S1 = c.V0 << ((int)c.S1 & 31);
    goto L_5; // branch
    // Mode 2 clears a byte in shared memory and ends with state 1 at +24. S0 becomes 1 when the
    // predicate returns zero and 2 otherwise.
    L_2:
    m.WriteU8(c.V0 - 2896u, (byte)0u);
    c.RA = 2147561328u;
    Dispatcher.Call(c, m, 2147558264u);
    if (c.V0 != 0u) {
        c.A0 = 65536u;
    }
    else {
        c.A0 = 65536u;
        c.A0 = c.A0 | 3004u;
        c.A0 = c.S7 + c.A0;
        m.WriteU32(c.S3 + 28u, c.A0);
        c.A1 = 1u;
        c.A2 = 17408u;
        c.RA = 2147561360u;
        Dispatcher.Call(c, m, 2147574712u);
        c.S0 = 1u;
        goto L_3; // branch
    }
    // Computes 17688 × (signed index at +12) through the shift sequence 17, 68, 67, 2211, then ×8.
    // It adds the base offsets, so index 1 gives S7 + 50600 + 17688 + 480. entry_80013244 builds
    // the same pointer.
    c.V1 = (uint)(short)m.ReadU16(c.S3 + 12u);
    c.V0 = c.V1 << 4;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 - c.V1;
    c.V1 = c.V0 << 5;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 3;
    c.V1 = 50600u;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 + c.S7;
    c.V0 = c.V0 + 480u;
    m.WriteU32(c.S3 + 28u, c.V0);
    c.V1 = (uint)m.ReadU8(c.FP + 140u);
    // When the record byte at +140 is zero, the slot is first reset: a new word goes to +2168, two
    // calls run with A1 = 0, and byte +14 is cleared. Then byte +15 is set and the slot call is
    // repeated with A1 = 1.
    if (c.V1 != 0u) {
        c.S0 = c.V0;
    }
    else {
        c.S0 = c.V0;
        c.A0 = c.S0;
        c.A1 = 0u;
        c.T0 = 2148204544u;
        c.T0 = c.T0 - 27392u;
        c.V0 = m.ReadU32(c.T0 + 2560u);
        c.A2 = 4096u;
        m.WriteU32(c.S3 + 2168u, c.V0);
        c.RA = 2147561472u;
        Dispatcher.Call(c, m, 2147574712u);
        c.A0 = c.S0;
        c.A1 = 0u;
        c.RA = 2147561484u;
        Dispatcher.Call(c, m, 2147575760u);
        m.WriteU8(c.S3 + 14u, (byte)0u);
    }
    m.WriteU8(c.S3 + 15u, (byte)c.S5);
    c.A0 = c.S0;
    c.A1 = 1u;
    c.A2 = 4096u;
    c.RA = 2147561508u;
    Dispatcher.Call(c, m, 2147574712u);
    c.S0 = 2u;
    L_3:
    c.V0 = 1u;
    m.WriteU16(c.S3 + 24u, (ushort)c.V0);
    goto L_5; // branch
    L_4:
    c.T1 = 2u;
    m.WriteU32(c.SP + 64u, c.T1);
    // A nonzero byte at S0 base + 10 zeroes S1, which cancels the mode 3 or mode 4 value that is
    // passed negated at SP+48.
    L_5:
    c.V0 = 2149384192u;
    c.V0 = c.V0 - 26400u;
    c.V1 = 49020u;
    c.V0 = c.V0 + c.V1;
    c.V0 = (uint)m.ReadU8(c.V0 + 10u);
    if (c.V0 == 0u) {
        c.S2 = c.S3 + 44u;
    }
    else {
        c.S2 = c.S3 + 44u;
        c.S1 = 0u;
    }
    c.A2 = 2148073472u;
    c.A2 = c.A2 + 12624u;
    c.V0 = m.ReadU32(c.S3 + 2104u);
    c.A3 = m.ReadU32(c.S3 + 2096u);
    c.T0 = m.ReadU32(c.SP + 60u);
    c.A1 = m.ReadU32(c.SP + 128u);
    c.T1 = m.ReadU32(c.SP + 64u);
    c.V0 = 0u - c.V0;
    // Words at +2104 (negated) and +2096 are shifted right arithmetically by 4, so −160 becomes
    // −10 rather than a large unsigned value.
    c.V0 = (uint)((int)c.V0 >> 4);
    // Keeps the low 12 bits of the word from S5+84 and reads two signed halfwords 1024 entries
    // apart in one table. For example, 5000 gives index 904, which reads entries 904 and 1928.
    c.V1 = c.T0 & 4095u;
    // SP+16 through SP+48 are the fifth and later arguments of the call below, in the MIPS
    // stack-argument convention. A0 is object+44, A1 is the third argument and A2 is the second
    // call's result.
    m.WriteU32(c.SP + 16u, c.V0);
    c.V0 = c.V1 << 1;
    c.V0 = c.V0 + c.A2;
    c.V1 = c.V1 + 1024u;
    c.V1 = c.V1 << 1;
    c.V1 = c.V1 + c.A2;
    c.V0 = (uint)(short)m.ReadU16(c.V0);
    c.A2 = m.ReadU32(c.SP + 56u);
    c.T0 = m.ReadU32(c.SP + 68u);
    c.A0 = c.S2;
    m.WriteU32(c.SP + 20u, c.V0);
    c.V1 = (uint)(short)m.ReadU16(c.V1);
    c.A3 = (uint)((int)c.A3 >> 4);
    m.WriteU32(c.SP + 28u, c.T1);
    c.T1 = m.ReadU32(c.SP + 124u);
    c.V0 = 0u - c.S1;
    m.WriteU32(c.SP + 32u, c.T0);
    m.WriteU32(c.SP + 36u, c.S0);
    m.WriteU32(c.SP + 40u, 0u);
    m.WriteU32(c.SP + 48u, c.V0);
    m.WriteU32(c.SP + 44u, c.T1);
    m.WriteU32(c.SP + 24u, c.V1);
    c.RA = 2147561700u;
    Dispatcher.Call(c, m, 2147693444u);
    c.RA = 2147561708u;
    Dispatcher.Call(c, m, 2147558264u);
    // After the call, an extra step runs only in mode 3 when the predicate is nonzero. If the
    // shared byte at 2148204544 − 27364 is zero, it calls a routine on object+44; otherwise it
    // sets a shared word to 1.
    if (c.V0 == 0u) {
        c.V0 = 2u;
    }
    else {
        c.V0 = 2u;
        c.V1 = (uint)m.ReadU8(c.FP + 142u);
        if (c.V1 == c.V0) {
            c.V0 = 3u;
        }
        else {
            c.V0 = 3u;
            if (c.V1 != c.V0) {
                c.V0 = 589824u;
                goto L_6;
            }
            c.V0 = 589824u;
            c.V0 = 2148204544u;
            c.V0 = (uint)m.ReadU8(c.V0 - 27364u);
            if (c.V0 != 0u) {
                c.V1 = 2147680256u;
            }
            else {
                c.V1 = 2147680256u;
                c.A0 = c.S2;
                c.RA = 2147561768u;
                Dispatcher.Call(c, m, 2147743416u);
                c.V0 = 589824u;
                goto L_6; // branch
            }
            c.V0 = 1u;
            m.WriteU32(c.V1 - 2888u, c.V0);
        }
    }
    c.V0 = 589824u;
    L_6:
    c.T0 = m.ReadU32(c.SP + 72u);
    c.V0 = c.V0 | 10176u;
    // V0 is 589824 | 10176 = 600000 on every path. The 64-bit signed product is shifted right by
    // 12 across HI and LO into a 32-bit word, so a halfword of 100 stores 60000000 >> 12 = 14648.
    long product = (long)((int)(c.T0)) * (long)((int)(c.V0));
    c.LO = (uint) product;
    c.HI = (uint) (product >> 32);
    c.A0 = c.S3;
    c.T1 = c.HI;
    c.T0 = c.LO;
    c.V0 = c.T0 >> 12;
    c.A1 = c.T1 << 20;
    c.V0 = c.V0 | c.A1;
    c.V1 = (uint)((int)c.T1 >> 12);
    m.WriteU32(c.S3 + 1668u, c.V0);
    c.RA = 2147561836u;
    // These three calls run in this order on the object once every field above is set.
    Dispatcher.Call(c, m, 2147581856u);
    c.A0 = c.S3;
    c.RA = 2147561844u;
    Dispatcher.Call(c, m, 2147567092u);
    c.A0 = c.S3;
    c.RA = 2147561852u;
    Dispatcher.Call(c, m, 2147562480u);
    c.RA = m.ReadU32(c.SP + 116u);
    c.FP = m.ReadU32(c.SP + 112u);
    c.S7 = m.ReadU32(c.SP + 108u);
    c.S6 = m.ReadU32(c.SP + 104u);
    c.S5 = m.ReadU32(c.SP + 100u);
    c.S4 = m.ReadU32(c.SP + 96u);
    c.S3 = m.ReadU32(c.SP + 92u);
    c.S2 = m.ReadU32(c.SP + 88u);
    c.S1 = m.ReadU32(c.SP + 84u);
    c.S0 = m.ReadU32(c.SP + 80u);
    c.SP = c.SP + 120u;
    return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800131AC(CpuContext c, IMemory m) {
    // Makes a call on the object, then calls a routine on the pointer at +28 unless state +24 is
    // 1. In state 2 with the shared byte zero, it turns +1668 back into a halfword.
    c.SP = c.SP - 24u;
    m.WriteU32(c.SP + 16u, c.S0);
    m.WriteU32(c.SP + 20u, c.RA);
    c.S0 = c.A0;
    c.RA = 2147561920u;
    Dispatcher.Call(c, m, 2147567220u);
    c.V1 = (uint)(short)m.ReadU16(c.S0 + 24u);
    c.V0 = 1u;
    if (c.V1 == c.V0) {
        c.V0 = 2148204544u;
    }
    else {
        c.V0 = 2148204544u;
        c.A1 = (uint)m.ReadU8(c.V0 - 27364u);
        c.A0 = m.ReadU32(c.S0 + 28u);
        c.A1 = (uint)((0u < c.A1) ? 1 : 0);
        c.RA = 2147561952u;
        Dispatcher.Call(c, m, 2147575760u);
        c.V1 = (uint)(short)m.ReadU16(c.S0 + 24u);
    }
    c.V0 = 2u;
    if (c.V1 != c.V0) {
        c.V0 = 2148204544u;
    }
    else {
        c.V0 = 2148204544u;
        c.V0 = (uint)m.ReadU8(c.V0 - 27364u);
        if (c.V0 != 0u) {
            c.V1 = 1876492288u;
        }
        else {
            c.V1 = 1876492288u;
            c.V0 = m.ReadU32(c.S0 + 1668u);
            c.V1 = c.V1 | 7557u;
            c.V0 = c.V0 << 12;
            // Multiplies (word << 12) by 1876499845 and keeps the high word shifted right by 18,
            // so the combined shift is 50. Subtracting the sign bit rounds toward zero, which
            // makes this a signed divide by 600000. For example, 14648 << 12 = 59998208, which
            // gives 99.
            long product = (long)((int)(c.V0)) * (long)((int)(c.V1));
            c.LO = (uint) product;
            c.HI = (uint) (product >> 32);
            c.V1 = 2149384192u;
            c.V1 = c.V1 - 26400u;
            c.V0 = (uint)((int)c.V0 >> 31);
            c.A2 = c.HI;
            c.A0 = (uint)((int)c.A2 >> 16 >> 2);
            c.A0 = c.A0 - c.V0;
            c.V0 = 65536u;
            c.V1 = c.V1 + c.V0;
            m.WriteU16(c.V1 + 20440u, (ushort)c.A0);
        }
    }
    c.RA = m.ReadU32(c.SP + 20u);
    c.S0 = m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
    return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80013244(CpuContext c, IMemory m) {
    c.SP = c.SP - 24u;
    // Rebuilds the pointer at +28 from the index halfword at +12, with the same 17688-byte slot
    // stride as mode 2.
    c.A1 = c.A0;
    c.A0 = 2149384192u;
    m.WriteU32(c.SP + 16u, c.RA);
    c.V1 = (uint)(short)m.ReadU16(c.A1 + 12u);
    c.A0 = c.A0 - 26400u;
    c.V0 = c.V1 << 4;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 - c.V1;
    c.V1 = c.V0 << 5;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 3;
    c.V1 = 50600u;
    c.V0 = c.V0 + c.V1;
    c.V1 = 2148204544u;
    c.V1 = (uint)m.ReadU8(c.V1 - 27364u);
    // When the shared byte is zero, the slot's halfwords at +252 and +254 are cleared and byte +32
    // is left untouched. Otherwise only byte +32 is cleared.
    if (c.V1 != 0u) {
        c.V0 = c.V0 + c.A0;
    }
    else {
        c.V0 = c.V0 + c.A0;
        m.WriteU16(c.V0 + 252u, (ushort)0u);
        m.WriteU16(c.V0 + 254u, (ushort)0u);
        goto L_0; // branch
    }
    m.WriteU8(c.A1 + 32u, (byte)0u);
    L_0:
    c.A0 = c.V0 + 480u;
    c.V0 = 2148204544u;
    m.WriteU32(c.A1 + 28u, c.A0);
    c.A1 = (uint)m.ReadU8(c.V0 - 27364u);
    c.A2 = 4096u;
    c.A1 = (uint)((0u < c.A1) ? 1 : 0);
    c.RA = 2147562176u;
    Dispatcher.Call(c, m, 2147574712u);
    c.RA = m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
    return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800132D0(CpuContext c, IMemory m) {
    // Returns 1 and changes nothing when A1 is not below the signed slot halfword at +252.
    // Otherwise it selects sub-entry A1, stores it at +28 and A1 at +32, calls with 1 and 4096,
    // and returns 0.
    c.SP = c.SP - 24u;
    c.A2 = c.A0;
    c.A0 = 2149384192u;
    m.WriteU32(c.SP + 16u, c.RA);
    c.V1 = (uint)(short)m.ReadU16(c.A2 + 12u);
    c.A0 = c.A0 - 26400u;
    c.V0 = c.V1 << 4;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 - c.V1;
    c.V1 = c.V0 << 5;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 3;
    c.V1 = 50600u;
    c.V0 = c.V0 + c.V1;
    c.V1 = c.V0 + c.A0;
    c.V0 = (uint)(short)m.ReadU16(c.V1 + 252u);
    c.V0 = (uint)(((int)(c.A1) < (int)(c.V0)) ? 1 : 0);
    if (c.V0 == 0u) {
        c.A0 = c.A1 << 4;
    }
    else {
        // Computes 4348 × A1 (16, 17, 1088, 1087, then ×4), so A1 = 2 points 8696 + 480 bytes past
        // the slot.
        c.A0 = c.A1 << 4;
        c.A0 = c.A0 + c.A1;
        c.A0 = c.A0 << 6;
        c.A0 = c.A0 - c.A1;
        c.A0 = c.A0 << 2;
        c.A0 = c.A0 + c.V1;
        c.A0 = c.A0 + 480u;
        m.WriteU8(c.A2 + 32u, (byte)c.A1);
        c.A1 = 1u;
        m.WriteU32(c.A2 + 28u, c.A0);
        c.A2 = 4096u;
        c.RA = 2147562320u;
        Dispatcher.Call(c, m, 2147574712u);
        c.V0 = 0u;
        goto L_0; // branch
    }
    c.V0 = 1u;
    L_0:
    c.RA = m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
    return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr1_race_car_place_and_rotation_into_a_gte_matrix(CpuContext c, IMemory m) {
    // The three 32-bit words at source +0, +8 and +4 go to +20, +24 and +28, each multiplied by
    // 16; the word from +4 is negated first, so 5 becomes −80.
    c.V1 = m.ReadU32(c.A1);
    c.A3 = m.ReadU32(c.A1 + 8u);
    c.V0 = c.V1 << 4;
    m.WriteU32(c.A0 + 20u, c.V0);
    c.A2 = m.ReadU32(c.A1 + 4u);
    c.V0 = c.A3 << 4;
    m.WriteU32(c.A0 + 24u, c.V0);
    c.V0 = 0u - c.A2;
    c.V0 = c.V0 << 4;
    m.WriteU32(c.A0 + 28u, c.V0);
    // Nine signed halfwords from three source rows 8 bytes apart (+12, +20, +28) are reordered
    // into a packed 3x3 at +0..+16. The entries at +4, +10, +12 and +14 are negated.
    c.V1 = (uint)(short)m.ReadU16(c.A1 + 20u);
    c.A3 = (uint)(short)m.ReadU16(c.A1 + 24u);
    m.WriteU16(c.A0 + 0u, (ushort)c.V1);
    c.A2 = (uint)(short)m.ReadU16(c.A1 + 22u);
    m.WriteU16(c.A0 + 6u, (ushort)c.A3);
    c.V1 = (uint)(short)m.ReadU16(c.A1 + 28u);
    c.V0 = 0u - c.A2;
    m.WriteU16(c.A0 + 12u, (ushort)c.V0);
    c.A3 = (uint)(short)m.ReadU16(c.A1 + 32u);
    m.WriteU16(c.A0 + 2u, (ushort)c.V1);
    c.A2 = (uint)(short)m.ReadU16(c.A1 + 30u);
    m.WriteU16(c.A0 + 8u, (ushort)c.A3);
    c.V1 = (uint)(short)m.ReadU16(c.A1 + 12u);
    c.V0 = 0u - c.A2;
    m.WriteU16(c.A0 + 14u, (ushort)c.V0);
    c.A3 = (uint)(short)m.ReadU16(c.A1 + 16u);
    c.V0 = 0u - c.V1;
    m.WriteU16(c.A0 + 4u, (ushort)c.V0);
    c.A2 = (uint)(short)m.ReadU16(c.A1 + 14u);
    c.V0 = 0u - c.A3;
    m.WriteU16(c.A0 + 10u, (ushort)c.V0);
    m.WriteU16(c.A0 + 16u, (ushort)c.A2);
    return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr1_race_car_build_the_matrices_it_is_drawn_from(CpuContext c, IMemory m) {
        // The hook runs after the build, so it sees the context and memory the build leaves
        // behind.
        gt2_ovr1_race_car_build_the_matrices_it_is_drawn_from_Impl(c, m);
        GT2Port.Multiplayer.CarSync.WheelsAreBeingDrawn(c, m);
    }
}
