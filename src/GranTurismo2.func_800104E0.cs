/*
 * Builds or refreshes a fixed block that sits 49020 bytes past a constant base, and returns the
 * block's address in V0. With a zero first argument it initialises the block: it fills a header
 * from the record passed as the third argument, then prepares six 208-byte records starting at
 * offset 92. The first two records can be seeded from 12-byte entries passed by pointer in the
 * fifth and seventh arguments. With a nonzero first argument it skips all of that and fetches a
 * record pointer through a call. Both paths then copy 64 bytes of that record to just below the
 * base. Finally, each record's sub-area at +8 is passed to the same per-record call.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800104E0(CpuContext c, IMemory m)
    {
        // The frame is 160 bytes, so incoming stack arguments are read at SP+176 (fifth), SP+180
        // (sixth) and SP+184 (seventh). A1 and A3 are spilled to their home slots at SP+164 and
        // SP+172 so they survive the calls below.
        c.SP = c.SP - 160u;
        c.V1 = c.A0;
        c.V0 = 2148073472u;
        c.A0 = m.ReadU32(c.V0 + 11884u);
        // S0 is the fixed base, the constant minus 26400. S5 is base+49020: the block that is
        // filled, walked by every loop here and returned at the end.
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 26400u;
        m.WriteU32(c.SP + 120u, c.S0);
        c.S0 = c.V0;
        c.V0 = 49020u;
        m.WriteU32(c.SP + 140u, c.S5);
        c.S5 = c.S0 + c.V0;
        c.V0 = 2148073472u;
        c.V0 = m.ReadU32(c.V0 + 11888u);
        m.WriteU32(c.SP + 152u, c.FP);
        c.FP = c.A2;
        m.WriteU32(c.SP + 156u, c.RA);
        m.WriteU32(c.SP + 148u, c.S7);
        m.WriteU32(c.SP + 144u, c.S6);
        m.WriteU32(c.SP + 136u, c.S4);
        m.WriteU32(c.SP + 132u, c.S3);
        m.WriteU32(c.SP + 128u, c.S2);
        m.WriteU32(c.SP + 124u, c.S1);
        m.WriteU32(c.SP + 164u, c.A1);
        m.WriteU32(c.SP + 172u, c.A3);
        // The second argument picks which global word becomes the handle kept at SP+100. A nonzero
        // A1 selects the word at +11888, and zero selects the one at +11884. The handle is passed
        // to most of the later calls.
        if (c.A1 == 0u) { goto skip_0; }
        c.A0 = c.V0;
    skip_0:
        m.WriteU32(c.SP + 100u, c.A0);
        // A nonzero first argument skips all initialisation and goes straight to the refresh at
        // L_0x80010B90.
        if (c.V1 != 0u) { goto L_0x80010B90; }
        c.A0 = 0u;
        m.WriteU16(c.S5 + 88u, (ushort)0);
        // The third argument is kept at SP+104 because it is passed again as A2 to the per-slot
        // call inside the record loop.
        m.WriteU32(c.SP + 104u, c.FP);
        c.RA = 2147550560u;
        Dispatcher.Call(c, m, 2147996220u);
        c.A0 = c.S5;
        c.A1 = 0u;
        c.A2 = 1420u;
        // The result of the call made with A0 = 0 is kept at SP+96. The address of that slot is
        // later passed as A3 to the per-slot calls.
        m.WriteU32(c.SP + 96u, c.V0);
        c.RA = 2147550580u;
        // This call is made with (block, 0, 1420). The 1420-byte span covers the header, the six
        // records (92 + 6*208 = 1340) and the trailer fields at 1404 to 1419 set below.
        Dispatcher.Call(c, m, 2148060720u);
        c.V0 = 2u;
        // The left/right word pair copies bytes base+1..base+8 into block bytes 0..7, so neither
        // address has to be word aligned.
        c.T0 = m.ReadWordLeft(c.T0, c.S0 + 4u);
        c.T0 = m.ReadWordRight(c.T0, c.S0 + 1u);
        c.T1 = m.ReadWordLeft(c.T1, c.S0 + 8u);
        c.T1 = m.ReadWordRight(c.T1, c.S0 + 5u);
        m.WriteWordLeft(c.S5 + 3u, c.T0);
        m.WriteWordRight(c.S5 + 0u, c.T0);
        m.WriteWordLeft(c.S5 + 7u, c.T1);
        m.WriteWordRight(c.S5 + 4u, c.T1);
        // Header bytes 8 to 11 get 2, 2, 4 and 5, and bytes 12 and 14 get 0. Byte 13 becomes 1
        // only when record byte 68 is zero, because an unsigned byte is below 1 only at 0. Byte 15
        // is copied from record byte 69.
        m.WriteU8(c.S5 + 8u, (byte)c.V0);
        m.WriteU8(c.S5 + 9u, (byte)c.V0);
        c.V0 = 4u;
        m.WriteU8(c.S5 + 10u, (byte)c.V0);
        c.V0 = 5u;
        m.WriteU8(c.S5 + 11u, (byte)c.V0);
        m.WriteU8(c.S5 + 12u, (byte)0);
        c.V0 = (uint)m.ReadU8(c.FP + 68u);
        m.WriteU8(c.S5 + 14u, (byte)0);
        c.V0 = (uint)((int)c.V0 < 1 ? 1 : 0);
        m.WriteU8(c.S5 + 13u, (byte)c.V0);
        c.V0 = (uint)m.ReadU8(c.FP + 69u);
        c.A0 = m.ReadU32(c.SP + 100u);
        m.WriteU8(c.S5 + 15u, (byte)c.V0);
        // Three handle lookups are keyed by the record's halfwords at 0, 2 and 148. Each result is
        // passed to a separate call: the first two with the block, the last with block+68.
        c.A1 = (uint)m.ReadU16(c.FP + 0u);
        c.S4 = 0u;
        c.RA = 2147550684u;
        Dispatcher.Call(c, m, 2147975532u);
        c.A0 = c.S5;
        c.A1 = c.V0;
        c.RA = 2147550696u;
        Dispatcher.Call(c, m, 2147870024u);
        c.A1 = (uint)m.ReadU16(c.FP + 2u);
        c.A0 = m.ReadU32(c.SP + 100u);
        c.RA = 2147550712u;
        Dispatcher.Call(c, m, 2147975532u);
        c.A0 = c.S5;
        c.A1 = c.V0;
        c.RA = 2147550724u;
        Dispatcher.Call(c, m, 2147870192u);
        c.A1 = (uint)m.ReadU16(c.FP + 148u);
        c.A0 = m.ReadU32(c.SP + 100u);
        c.RA = 2147550740u;
        Dispatcher.Call(c, m, 2147975532u);
        c.A0 = c.S5 + 68u;
        c.A1 = c.V0;
        c.RA = 2147550752u;
        Dispatcher.Call(c, m, 2148060892u);
        // Trailer setup: halfwords 1404, 1410 and 1412 become 0xFFFF, and halfword 1414 and byte
        // 1408 become 0. The flag word at 1416 gets bit 0 set and bits 1 and 2 cleared, since
        // 4294967289 is ~6. For example, 0x0000000E becomes 0x00000009.
        c.V1 = m.ReadU32(c.S5 + 1416u);
        c.V0 = 65535u;
        m.WriteU16(c.S5 + 1404u, (ushort)c.V0);
        m.WriteU16(c.S5 + 1410u, (ushort)c.V0);
        m.WriteU16(c.S5 + 1412u, (ushort)c.V0);
        c.V0 = 4294967289u;
        m.WriteU16(c.S5 + 1414u, (ushort)0);
        m.WriteU8(c.S5 + 1408u, (byte)0);
        c.V1 = c.V1 | 1u;
        c.V1 = c.V1 & c.V0;
        m.WriteU32(c.S5 + 1416u, c.V1);
        // S4 counts the preset 12-byte entries held in the local array at SP+24. A nonzero fifth
        // argument is copied into entry 0, and that entry's halfword at offset 8 is then cleared.
        c.T4 = m.ReadU32(c.SP + 176u);
        if (c.T4 == 0u) { goto L_0x8001081C; }
        c.S4 = 1u;
        c.T0 = m.ReadU32(c.T4 + 0u);
        c.T1 = m.ReadU32(c.T4 + 4u);
        c.T2 = m.ReadU32(c.T4 + 8u);
        m.WriteU32(c.SP + 24u, c.T0);
        m.WriteU32(c.SP + 28u, c.T1);
        m.WriteU32(c.SP + 32u, c.T2);
        m.WriteU16(c.SP + 32u, (ushort)0);
    L_0x8001081C:
        c.T4 = m.ReadU32(c.SP + 184u);
        c.V1 = c.S4 << 1;
        if (c.T4 == 0u) { goto L_0x8001087C; }
        c.V1 = c.V1 + c.S4;
        c.S4 = c.S4 + 1u;
        c.V1 = c.V1 << 2;
        c.V0 = c.SP + 24u;
        c.V0 = c.V0 + c.V1;
        c.T0 = m.ReadU32(c.T4 + 0u);
        c.T1 = m.ReadU32(c.T4 + 4u);
        c.T2 = m.ReadU32(c.T4 + 8u);
        m.WriteU32(c.V0 + 0u, c.T0);
        m.WriteU32(c.V0 + 4u, c.T1);
        m.WriteU32(c.V0 + 8u, c.T2);
        m.WriteU16(c.V0 + 8u, (ushort)0);
    L_0x8001087C:
        c.A0 = c.FP;
        c.RA = 2147550916u;
        Dispatcher.Call(c, m, 2147975480u);
        // The record count, 6, is stored at block+90, and the final loop here and in the two
        // refresh methods iterates up to that byte. SP+108 holds the local entry array base, and
        // SP+112 holds the current record offset, starting at 92.
        c.S6 = 6u;
        c.S3 = 0u;
        c.T4 = c.SP + 24u;
        c.S1 = c.T4;
        c.T0 = 92u;
        m.WriteU8(c.S5 + 90u, (byte)c.S6);
        m.WriteU32(c.SP + 108u, c.T4);
        m.WriteU32(c.SP + 112u, c.T0);
        // The per-slot loop runs S3 from 0 to 5. S1 points at the slot's 12-byte local entry and
        // S0 at its 208-byte record; the six entries exactly fill SP+24..SP+95.
        c.V0 = (uint)((int)c.S3 < (int)c.S6 ? 1 : 0);
    L_0x800108A8:
        c.S7 = 0u;
        if (c.V0 == 0u) { goto L_0x80010630; }
        c.T1 = m.ReadU32(c.SP + 112u);
        // S2 is the slot kind, later stored in record byte 142. Slot 0 is kind 3 when the fifth
        // argument is nonzero, slot 1 is kind 4 when the seventh argument is nonzero, and every
        // other slot is kind 1.
        c.S2 = 1u;
        if (c.S3 == 0u) { goto L_0x800108E4; }
        c.S0 = c.S5 + c.T1;
        c.A0 = c.S0;
        if (c.S3 == c.S2) { goto L_0x8001099C; }
        c.A1 = 0u;
        goto L_0x80010938;
    L_0x800108E4:
        c.S0 = c.S5 + c.T1;
        c.A0 = c.S0;
        c.A1 = 0u;
        c.T2 = m.ReadU32(c.SP + 176u);
        if (c.T2 == 0u) { goto L_0x8001098C; }
        c.S2 = 3u;
        goto L_0x8001098C;
    L_0x8001099C:
        c.T3 = m.ReadU32(c.SP + 184u);
        c.A1 = 0u;
        if (c.T3 == 0u) { goto L_0x80010938; }
        c.S2 = 4u;
        c.A0 = c.S0;
    L_0x8001098C:
        c.A1 = 0u;
    L_0x80010938:
        c.A2 = 208u;
        c.RA = 2147551052u;
        Dispatcher.Call(c, m, 2148060720u);
        // Slots past the preset entries (S3 >= S4) get their entry from a call. It receives the
        // entry pointer, the handle, the saved third argument, the address of SP+96, and, on the
        // stack, the array base at SP+16 and the entry index at SP+20. Its result is kept in S7.
        // For example, with only the fifth argument given, S4 starts at 1 and slots 1 to 5 call it
        // with indices 1 to 5.
        c.V0 = (uint)((int)c.S3 < (int)c.S4 ? 1 : 0);
        c.A0 = c.S1;
        if (c.V0 != 0u) { goto L_0x80010A00; }
        m.WriteU32(c.SP + 20u, c.S4);
        c.S4 = c.S4 + 1u;
        c.A1 = m.ReadU32(c.SP + 100u);
        c.A2 = m.ReadU32(c.SP + 104u);
        c.T4 = m.ReadU32(c.SP + 108u);
        c.A3 = c.SP + 96u;
        m.WriteU32(c.SP + 16u, c.T4);
        c.RA = 2147551096u;
        Dispatcher.Call(c, m, 2147549636u);
        c.S7 = c.V0;
        // Byte 4 of a generated entry is cleared, so record byte 143 ends up 0 for these slots.
        m.WriteU8(c.S1 + 4u, (byte)0);
    L_0x80010A00:
        c.V0 = m.ReadU32(c.S1 + 0u);
        m.WriteU32(c.S0 + 0u, c.V0);
        c.V1 = (uint)(sbyte)m.ReadU8(c.S1 + 5u);
        c.T0 = 1u;
        c.V0 = c.S3 + 1u;
        c.A0 = m.ReadU32(c.SP + 180u);
        c.V0 = c.S6 - c.V0;
        m.WriteU8(c.S0 + 141u, (byte)c.V0);
        // This dispatches on the kind in S2. Kinds 2 and 3 pass the fourth argument (A3, from
        // SP+172), and kind 4 passes the sixth stack argument; both then call the same routine on
        // record+8. Kind 1, and any kind above 4, take the lookup path at L_0x80010A68.
        c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
        m.WriteU8(c.S0 + 140u, (byte)c.T0);
        m.WriteU32(c.S0 + 4u, c.V1);
        if (c.V0 != 0u) { goto L_0x80010A68; }
        c.V0 = (uint)((int)c.S2 < 4 ? 1 : 0);
        if (c.V0 != 0u) { c.V0 = 4u; goto L_0x80010A58; }
        c.V0 = 4u;
        if (c.S2 != c.V0) { goto L_0x80010A68; }
        goto L_0x80010A6C;
    L_0x80010A58:
        c.A0 = m.ReadU32(c.SP + 172u);
    L_0x80010A6C:
        c.A1 = c.S0 + 8u;
        c.RA = 2147551196u;
        Dispatcher.Call(c, m, 2147971008u);
        goto L_0x80010AE4;
    L_0x80010A68:
        c.A0 = (uint)m.ReadU16(c.S1 + 8u);
        c.RA = 2147551216u;
        Dispatcher.Call(c, m, 2147969216u);
        c.A0 = c.V0;
        c.A1 = c.S0 + 8u;
        c.RA = 2147551228u;
        Dispatcher.Call(c, m, 2147970908u);
        c.A1 = (uint)m.ReadU16(c.S0 + 36u);
        c.A0 = 5u;
        c.RA = 2147551240u;
        Dispatcher.Call(c, m, 2147970860u);
        c.V1 = c.V0;
        c.V0 = (uint)m.ReadU8(c.V1 + 14u);
        c.A0 = c.S1;
        if (c.V0 == 0u) { goto L_0x80010AE4; }
        c.A2 = c.S7;
        c.A1 = m.ReadU32(c.V1 + 8u);
        c.A3 = c.SP + 96u;
        m.WriteU32(c.S0 + 0u, c.A1);
        c.RA = 2147551280u;
        Dispatcher.Call(c, m, 2147550260u);
        c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 5u);
        m.WriteU32(c.S0 + 4u, c.V0);
    L_0x80010AE4:
        c.T1 = m.ReadU32(c.SP + 164u);
        if (c.T1 == 0u) { goto L_0x80010B30; }
        c.V1 = c.S0 + 8u;
        c.V0 = (uint)m.ReadU8(c.V1 + 122u);
        c.V0 = c.V0 | 64u;
        m.WriteU8(c.V1 + 122u, (byte)c.V0);
        goto L_0x80010B38;
    L_0x80010B30:
        c.V1 = c.S0 + 8u;
    L_0x80010B38:
        m.WriteU8(c.S0 + 142u, (byte)c.S2);
        c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 4u);
        c.T2 = m.ReadU32(c.SP + 112u);
        c.S1 = c.S1 + 12u;
        c.T2 = c.T2 + 208u;
        m.WriteU32(c.SP + 112u, c.T2);
        // Record word 0 goes through a call, and the result is passed with record+144 to the same
        // call that was used on block+68 in the header.
        c.A0 = m.ReadU32(c.S0 + 0u);
        c.S3 = c.S3 + 1u;
        m.WriteU8(c.S0 + 143u, (byte)c.V0);
        c.RA = 2147551364u;
        Dispatcher.Call(c, m, 2147879656u);
        c.A0 = c.S0 + 144u;
        c.A1 = c.V0;
        c.RA = 2147551376u;
        Dispatcher.Call(c, m, 2148060892u);
        // The loop condition is recomputed before interrupts are polled and control jumps back.
        c.V0 = (uint)((int)c.S3 < (int)c.S6 ? 1 : 0);
        Irq.Poll(c, m);
        goto L_0x800108A8;
    L_0x80010B90:
        c.A0 = m.ReadU32(c.SP + 100u);
        c.A1 = c.S5 + 16u;
        c.RA = 2147551396u;
        Dispatcher.Call(c, m, 2147975948u);
        c.FP = c.V0;
    L_0x80010630:
        c.V0 = 2149384192u;
        c.A1 = c.V0 - 26464u;
        c.V1 = c.FP + 68u;
        c.V0 = c.V1 | c.A1;
        c.V0 = c.V0 & 3u;
        if (c.V0 == 0u) { goto L_0x80010660; }
        c.V0 = c.FP + 132u;
    L_0x80010650:
        c.T3 = m.ReadWordLeft(c.T3, c.V1 + 3u);
        c.T3 = m.ReadWordRight(c.T3, c.V1 + 0u);
        c.T4 = m.ReadWordLeft(c.T4, c.V1 + 7u);
        c.T4 = m.ReadWordRight(c.T4, c.V1 + 4u);
        c.T0 = m.ReadWordLeft(c.T0, c.V1 + 11u);
        c.T0 = m.ReadWordRight(c.T0, c.V1 + 8u);
        c.T1 = m.ReadWordLeft(c.T1, c.V1 + 15u);
        c.T1 = m.ReadWordRight(c.T1, c.V1 + 12u);
        m.WriteWordLeft(c.A1 + 3u, c.T3);
        m.WriteWordRight(c.A1 + 0u, c.T3);
        m.WriteWordLeft(c.A1 + 7u, c.T4);
        m.WriteWordRight(c.A1 + 4u, c.T4);
        m.WriteWordLeft(c.A1 + 11u, c.T0);
        m.WriteWordRight(c.A1 + 8u, c.T0);
        m.WriteWordLeft(c.A1 + 15u, c.T1);
        m.WriteWordRight(c.A1 + 12u, c.T1);
        c.V1 = c.V1 + 16u;
        if (c.V1 == c.V0) { goto L_0x8001078C; }
        c.A1 = c.A1 + 16u;
        Irq.Poll(c, m);
        goto L_0x80010650;
    L_0x80010660:
        c.V0 = c.FP + 132u;
    L_0x80010670:
        c.T2 = m.ReadU32(c.V1 + 0u);
        c.T3 = m.ReadU32(c.V1 + 4u);
        c.T4 = m.ReadU32(c.V1 + 8u);
        c.T0 = m.ReadU32(c.V1 + 12u);
        m.WriteU32(c.A1 + 0u, c.T2);
        m.WriteU32(c.A1 + 4u, c.T3);
        m.WriteU32(c.A1 + 8u, c.T4);
        m.WriteU32(c.A1 + 12u, c.T0);
        c.V1 = c.V1 + 16u;
        if (c.V1 == c.V0) { goto L_0x8001078C; }
        c.A1 = c.A1 + 16u;
        Irq.Poll(c, m);
        goto L_0x80010670;
    L_0x8001078C:
        c.A1 = c.A1 + 16u;
        c.S2 = 0u;
        c.V0 = 2149384192u;
        c.S3 = c.V0 - 26400u;
        c.S1 = 65536u;
        c.S1 = c.S1 | 20442u;
        c.S0 = 92u;
    L_0x800107A4:
        c.V0 = (uint)m.ReadU8(c.S5 + 90u);
        c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
        c.A0 = c.S5 + c.S0;
        if (c.V0 == 0u) { goto L_0x80010828; }
        c.A0 = c.A0 + 8u;
        c.A1 = c.S1 + c.S3;
        c.RA = 2147551612u;
        Dispatcher.Call(c, m, 2147971500u);
        c.S1 = c.S1 + 448u;
        c.S0 = c.S0 + 208u;
        c.S2 = c.S2 + 1u;
        Irq.Poll(c, m);
        goto L_0x800107A4;
    L_0x80010828:
        c.V0 = c.S5;
        c.RA = m.ReadU32(c.SP + 156u);
        c.FP = m.ReadU32(c.SP + 152u);
        c.S7 = m.ReadU32(c.SP + 148u);
        c.S6 = m.ReadU32(c.SP + 144u);
        c.S5 = m.ReadU32(c.SP + 140u);
        c.S4 = m.ReadU32(c.SP + 136u);
        c.S3 = m.ReadU32(c.SP + 132u);
        c.S2 = m.ReadU32(c.SP + 128u);
        c.S1 = m.ReadU32(c.SP + 124u);
        c.S0 = m.ReadU32(c.SP + 120u);
        c.SP = c.SP + 160u;
    }
}
