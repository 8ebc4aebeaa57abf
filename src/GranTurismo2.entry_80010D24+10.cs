/*
 * Walks a table of 8-byte records that starts at 0x80033DA0 (2147680256 + 15776) and ends at the
 * first record whose leading word is zero. For each record it stores a shifted 16-bit value, makes
 * two calls with the record's word, fills fields in a stack structure at SP+16 and passes that
 * structure to 0x800833E8. entry_80010D24 first makes three setup calls on the stack areas at
 * SP+104, SP+72 and SP+16. After the walk it calls 0x80010A60 with A1 = 2, reloads the saved
 * registers and raises SP by 200. The other methods start partway into that same sequence and rely
 * on the caller's registers (S0–S5, V0, SP) in place of the steps they skip; state passes only
 * through CpuContext registers and the stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>
    /// Runs the whole sequence: setup calls, record loop, closing call and register restore. SP
    /// must point at a frame of at least 200 bytes whose slots SP+168..SP+192 already hold the
    /// saved S0–S5 and RA, because this method only releases the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010D24(CpuContext c, IMemory m) {
        c.A0 = c.SP + 104u;
        // S0 = 0x80080000, and S2 = S0 - 26672 = 0x800797D0. S2 is an S register, so it is
        // expected to survive the calls and is reused as A0 for 0x8007BCA0 on every record.
        c.S0 = 2148204544u;
        c.S2 = c.S0 - 26672u;
        c.A1 = c.S2;
        // A2 = 786432 (0xC0000) completes the first setup call to 0x80080494, with A0 = SP+104 and
        // A1 = S2.
        c.A2 = 786432u;
        // RA holds the address after each call site; 2147552572 is 0x80010D3C, the address that
        // entry_80010D3C is named for.
        c.RA = 2147552572u;
        Dispatcher.Call(c, m, 0x80080494u);
        c.A0 = c.SP + 72u;
        c.A1 = 2148204544u;
        // A1 = 0x80080000 - 29348 = 0x80078D5C; with A0 = SP+72 and A2 = 256 this forms the second
        // setup call.
        c.A1 = c.A1 - 29348u;
        c.A2 = 256u;
        c.RA = 2147552592u;
        Dispatcher.Call(c, m, 0x80080088u);
        // SP+16 is the structure passed here to 0x80010A88, then to 0x800833E8 for each record and
        // to 0x80010A60 at the end; the loop's stores at SP+144..SP+160 fall at offsets 128..144
        // from it.
        c.A0 = c.SP + 16u;
        c.RA = 2147552600u;
        Dispatcher.Call(c, m, 0x80010A88u);
        c.V0 = 2147680256u;
        // S1 = 0x80033DC8. The loop stores a 16-bit value at S1+4 before each record's calls and
        // passes S1 as A2 to 0x8007BCA0.
        c.S1 = c.V0 + 15816u;
        // S5 = 160 is the base that each record's byte 7 shifts left.
        c.S5 = 160u;
        // S4 saves 0x80080000 before S0 becomes the table cursor; A1 = S4 - 26672 in the loop
        // rebuilds the same 0x800797D0 held in S2.
        c.S4 = c.S0;
        // S3 = 0x80030000, so S3 + 15808 gives the 0x80033DC0 passed as A1 in the loop.
        c.S3 = 2147680256u;
        c.V0 = 2147680256u;
        // S0 = 0x80033DA0 is the cursor; it advances by 8 for each record.
        c.S0 = c.V0 + 15776u;
        while (true) {
            c.V0 = m.ReadU32(c.S0);
            // A zero leading word marks the end of the table and that record is not processed; A0
            // is set to SP+16 for the closing call.
            if (c.V0 == 0u) {
                c.A0 = c.SP + 16u;
                break;
            }
            c.A0 = c.SP + 16u;
            c.V0 = (uint)m.ReadU8(c.S0 + 7u);
            // The shift count is byte 7 masked to 0..31, and the store keeps only 16 bits. Byte 7
            // = 0 stores 160, 1 stores 320, and 9 gives 81920, which is stored as 16384.
            c.V0 = c.S5 << ((int)(c.V0 & 31));
            m.WriteU16(c.S1 + 4u, (ushort)c.V0);
            // 0x80082FAC receives the record's leading word and 0x800797D0.
            c.A0 = m.ReadU32(c.S0);
            c.A1 = c.S4 - 26672u;
            c.RA = 2147552672u;
            Dispatcher.Call(c, m, 0x80082FACu);
            // 0x8007BCA0 receives S2, 0x80033DC0 and S1; the value at S1+4 was set for this record
            // just before.
            c.A0 = c.S2;
            c.A1 = c.S3 + 15808u;
            c.A2 = c.S1;
            c.RA = 2147552688u;
            Dispatcher.Call(c, m, 0x8007BCA0u);
            // Structure fields come from the record: SP+144 is cleared, SP+148 gets the 16-bit
            // value at record offset 4 and SP+152 the byte at offset 6.
            m.WriteU32(c.SP + 144u, 0u);
            c.V0 = (uint)m.ReadU16(c.S0 + 4u);
            m.WriteU32(c.SP + 148u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 6u);
            c.A0 = c.SP + 16u;
            m.WriteU32(c.SP + 152u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 7u);
            // S0 moves to the next record before the flag is stored, but the flag uses byte 7 that
            // was already read from the current record.
            c.S0 = c.S0 + 8u;
            // SP+160 is 1 when byte 7 is nonzero and 0 otherwise; for example, byte 7 = 3 stores
            // 1.
            c.V0 = (uint)((0u < c.V0) ? 1 : 0);
            m.WriteU32(c.SP + 160u, c.V0);
            c.RA = 2147552736u;
            Dispatcher.Call(c, m, 0x800833E8u);
            // Poll runs once per record, after all of that record's calls.
            Irq.Poll(c, m);
        }
        // Closing call to 0x80010A60 with A0 = SP+16, set on the exit branch, and A1 = 2.
        c.A1 = 2u;
        c.RA = 2147552752u;
        Dispatcher.Call(c, m, 0x80010A60u);
        // The reloads come after the last call because the loop and that call still use the
        // working S0–S5. SP is raised last so the slots are read while the frame is still in
        // place.
        c.RA = m.ReadU32(c.SP + 192u);
        c.S5 = m.ReadU32(c.SP + 188u);
        c.S4 = m.ReadU32(c.SP + 184u);
        c.S3 = m.ReadU32(c.SP + 180u);
        c.S2 = m.ReadU32(c.SP + 176u);
        c.S1 = m.ReadU32(c.SP + 172u);
        c.S0 = m.ReadU32(c.SP + 168u);
        c.SP = c.SP + 200u;
    }

    /// <summary>
    /// Same as entry_80010D24 from the A2 = 786432 step on. The caller must already have set A0 and
    /// A1 for 0x80080494, S0 = 0x80080000 and S2, because S4 is copied from S0 and S2 is passed in
    /// the loop.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010D34(CpuContext c, IMemory m) {
        c.A2 = 786432u;
        c.RA = 2147552572u;
        Dispatcher.Call(c, m, 0x80080494u);
        c.A0 = c.SP + 72u;
        c.A1 = 2148204544u;
        c.A1 = c.A1 - 29348u;
        c.A2 = 256u;
        c.RA = 2147552592u;
        Dispatcher.Call(c, m, 0x80080088u);
        c.A0 = c.SP + 16u;
        c.RA = 2147552600u;
        Dispatcher.Call(c, m, 0x80010A88u);
        c.V0 = 2147680256u;
        c.S1 = c.V0 + 15816u;
        c.S5 = 160u;
        // S4 takes whatever S0 holds on entry, so a different S0 changes the A1 that 0x80082FAC
        // receives for each record.
        c.S4 = c.S0;
        c.S3 = 2147680256u;
        c.V0 = 2147680256u;
        c.S0 = c.V0 + 15776u;
        while (true) {
            c.V0 = m.ReadU32(c.S0);
            if (c.V0 == 0u) {
                c.A0 = c.SP + 16u;
                break;
            }
            c.A0 = c.SP + 16u;
            c.V0 = (uint)m.ReadU8(c.S0 + 7u);
            c.V0 = c.S5 << ((int)(c.V0 & 31));
            m.WriteU16(c.S1 + 4u, (ushort)c.V0);
            c.A0 = m.ReadU32(c.S0);
            c.A1 = c.S4 - 26672u;
            c.RA = 2147552672u;
            Dispatcher.Call(c, m, 0x80082FACu);
            c.A0 = c.S2;
            c.A1 = c.S3 + 15808u;
            c.A2 = c.S1;
            c.RA = 2147552688u;
            Dispatcher.Call(c, m, 0x8007BCA0u);
            m.WriteU32(c.SP + 144u, 0u);
            c.V0 = (uint)m.ReadU16(c.S0 + 4u);
            m.WriteU32(c.SP + 148u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 6u);
            c.A0 = c.SP + 16u;
            m.WriteU32(c.SP + 152u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 7u);
            c.S0 = c.S0 + 8u;
            c.V0 = (uint)((0u < c.V0) ? 1 : 0);
            m.WriteU32(c.SP + 160u, c.V0);
            c.RA = 2147552736u;
            Dispatcher.Call(c, m, 0x800833E8u);
            Irq.Poll(c, m);
        }
        c.A1 = 2u;
        c.RA = 2147552752u;
        Dispatcher.Call(c, m, 0x80010A60u);
        c.RA = m.ReadU32(c.SP + 192u);
        c.S5 = m.ReadU32(c.SP + 188u);
        c.S4 = m.ReadU32(c.SP + 184u);
        c.S3 = m.ReadU32(c.SP + 180u);
        c.S2 = m.ReadU32(c.SP + 176u);
        c.S1 = m.ReadU32(c.SP + 172u);
        c.S0 = m.ReadU32(c.SP + 168u);
        c.SP = c.SP + 200u;
    }

    /// <summary>
    /// Starts at the second setup call to 0x80080088 and skips 0x80080494. Like entry_80010D34, it
    /// needs S0 and S2 from the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010D38(CpuContext c, IMemory m) {
        c.A2 = 786432u;
        c.A0 = c.SP + 72u;
        c.A1 = 2148204544u;
        c.A1 = c.A1 - 29348u;
        c.A2 = 256u;
        c.RA = 2147552592u;
        Dispatcher.Call(c, m, 0x80080088u);
        c.A0 = c.SP + 16u;
        c.RA = 2147552600u;
        Dispatcher.Call(c, m, 0x80010A88u);
        c.V0 = 2147680256u;
        c.S1 = c.V0 + 15816u;
        c.S5 = 160u;
        c.S4 = c.S0;
        c.S3 = 2147680256u;
        c.V0 = 2147680256u;
        c.S0 = c.V0 + 15776u;
        while (true) {
            c.V0 = m.ReadU32(c.S0);
            if (c.V0 == 0u) {
                c.A0 = c.SP + 16u;
                break;
            }
            c.A0 = c.SP + 16u;
            c.V0 = (uint)m.ReadU8(c.S0 + 7u);
            c.V0 = c.S5 << ((int)(c.V0 & 31));
            m.WriteU16(c.S1 + 4u, (ushort)c.V0);
            c.A0 = m.ReadU32(c.S0);
            c.A1 = c.S4 - 26672u;
            c.RA = 2147552672u;
            Dispatcher.Call(c, m, 0x80082FACu);
            c.A0 = c.S2;
            c.A1 = c.S3 + 15808u;
            c.A2 = c.S1;
            c.RA = 2147552688u;
            Dispatcher.Call(c, m, 0x8007BCA0u);
            m.WriteU32(c.SP + 144u, 0u);
            c.V0 = (uint)m.ReadU16(c.S0 + 4u);
            m.WriteU32(c.SP + 148u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 6u);
            c.A0 = c.SP + 16u;
            m.WriteU32(c.SP + 152u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 7u);
            c.S0 = c.S0 + 8u;
            c.V0 = (uint)((0u < c.V0) ? 1 : 0);
            m.WriteU32(c.SP + 160u, c.V0);
            c.RA = 2147552736u;
            Dispatcher.Call(c, m, 0x800833E8u);
            Irq.Poll(c, m);
        }
        c.A1 = 2u;
        c.RA = 2147552752u;
        Dispatcher.Call(c, m, 0x80010A60u);
        c.RA = m.ReadU32(c.SP + 192u);
        c.S5 = m.ReadU32(c.SP + 188u);
        c.S4 = m.ReadU32(c.SP + 184u);
        c.S3 = m.ReadU32(c.SP + 180u);
        c.S2 = m.ReadU32(c.SP + 176u);
        c.S1 = m.ReadU32(c.SP + 172u);
        c.S0 = m.ReadU32(c.SP + 168u);
        c.SP = c.SP + 200u;
    }

    /// <summary>
    /// Matches entry_80010D38 from A0 = SP+72 on, with the same need for S0 and S2 from the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010D3C(CpuContext c, IMemory m) {
        c.A0 = c.SP + 72u;
        c.A1 = 2148204544u;
        c.A1 = c.A1 - 29348u;
        c.A2 = 256u;
        c.RA = 2147552592u;
        Dispatcher.Call(c, m, 0x80080088u);
        c.A0 = c.SP + 16u;
        c.RA = 2147552600u;
        Dispatcher.Call(c, m, 0x80010A88u);
        c.V0 = 2147680256u;
        c.S1 = c.V0 + 15816u;
        c.S5 = 160u;
        c.S4 = c.S0;
        c.S3 = 2147680256u;
        c.V0 = 2147680256u;
        c.S0 = c.V0 + 15776u;
        while (true) {
            c.V0 = m.ReadU32(c.S0);
            if (c.V0 == 0u) {
                c.A0 = c.SP + 16u;
                break;
            }
            c.A0 = c.SP + 16u;
            c.V0 = (uint)m.ReadU8(c.S0 + 7u);
            c.V0 = c.S5 << ((int)(c.V0 & 31));
            m.WriteU16(c.S1 + 4u, (ushort)c.V0);
            c.A0 = m.ReadU32(c.S0);
            c.A1 = c.S4 - 26672u;
            c.RA = 2147552672u;
            Dispatcher.Call(c, m, 0x80082FACu);
            c.A0 = c.S2;
            c.A1 = c.S3 + 15808u;
            c.A2 = c.S1;
            c.RA = 2147552688u;
            Dispatcher.Call(c, m, 0x8007BCA0u);
            m.WriteU32(c.SP + 144u, 0u);
            c.V0 = (uint)m.ReadU16(c.S0 + 4u);
            m.WriteU32(c.SP + 148u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 6u);
            c.A0 = c.SP + 16u;
            m.WriteU32(c.SP + 152u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 7u);
            c.S0 = c.S0 + 8u;
            c.V0 = (uint)((0u < c.V0) ? 1 : 0);
            m.WriteU32(c.SP + 160u, c.V0);
            c.RA = 2147552736u;
            Dispatcher.Call(c, m, 0x800833E8u);
            Irq.Poll(c, m);
        }
        c.A1 = 2u;
        c.RA = 2147552752u;
        Dispatcher.Call(c, m, 0x80010A60u);
        c.RA = m.ReadU32(c.SP + 192u);
        c.S5 = m.ReadU32(c.SP + 188u);
        c.S4 = m.ReadU32(c.SP + 184u);
        c.S3 = m.ReadU32(c.SP + 180u);
        c.S2 = m.ReadU32(c.SP + 176u);
        c.S1 = m.ReadU32(c.SP + 172u);
        c.S0 = m.ReadU32(c.SP + 168u);
        c.SP = c.SP + 200u;
    }

    /// <summary>
    /// Starts at the call to 0x80010A88 on SP+16, so neither 0x80080494 nor 0x80080088 runs; S0 and
    /// S2 must come from the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010D4C(CpuContext c, IMemory m) {
        c.A2 = 256u;
        c.A0 = c.SP + 16u;
        c.RA = 2147552600u;
        Dispatcher.Call(c, m, 0x80010A88u);
        c.V0 = 2147680256u;
        c.S1 = c.V0 + 15816u;
        c.S5 = 160u;
        c.S4 = c.S0;
        c.S3 = 2147680256u;
        c.V0 = 2147680256u;
        c.S0 = c.V0 + 15776u;
        while (true) {
            c.V0 = m.ReadU32(c.S0);
            if (c.V0 == 0u) {
                c.A0 = c.SP + 16u;
                break;
            }
            c.A0 = c.SP + 16u;
            c.V0 = (uint)m.ReadU8(c.S0 + 7u);
            c.V0 = c.S5 << ((int)(c.V0 & 31));
            m.WriteU16(c.S1 + 4u, (ushort)c.V0);
            c.A0 = m.ReadU32(c.S0);
            c.A1 = c.S4 - 26672u;
            c.RA = 2147552672u;
            Dispatcher.Call(c, m, 0x80082FACu);
            c.A0 = c.S2;
            c.A1 = c.S3 + 15808u;
            c.A2 = c.S1;
            c.RA = 2147552688u;
            Dispatcher.Call(c, m, 0x8007BCA0u);
            m.WriteU32(c.SP + 144u, 0u);
            c.V0 = (uint)m.ReadU16(c.S0 + 4u);
            m.WriteU32(c.SP + 148u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 6u);
            c.A0 = c.SP + 16u;
            m.WriteU32(c.SP + 152u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 7u);
            c.S0 = c.S0 + 8u;
            c.V0 = (uint)((0u < c.V0) ? 1 : 0);
            m.WriteU32(c.SP + 160u, c.V0);
            c.RA = 2147552736u;
            Dispatcher.Call(c, m, 0x800833E8u);
            Irq.Poll(c, m);
        }
        c.A1 = 2u;
        c.RA = 2147552752u;
        Dispatcher.Call(c, m, 0x80010A60u);
        c.RA = m.ReadU32(c.SP + 192u);
        c.S5 = m.ReadU32(c.SP + 188u);
        c.S4 = m.ReadU32(c.SP + 184u);
        c.S3 = m.ReadU32(c.SP + 180u);
        c.S2 = m.ReadU32(c.SP + 176u);
        c.S1 = m.ReadU32(c.SP + 172u);
        c.S0 = m.ReadU32(c.SP + 168u);
        c.SP = c.SP + 200u;
    }

    /// <summary>
    /// Starts after V0 is loaded, so S1 = V0 + 15816 needs the caller to leave 0x80030000 in V0.
    /// Any other V0 moves both the 16-bit store at S1+4 and the A2 given to 0x8007BCA0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010D5C(CpuContext c, IMemory m) {
        c.S1 = c.V0 + 15816u;
        c.S5 = 160u;
        c.S4 = c.S0;
        c.S3 = 2147680256u;
        c.V0 = 2147680256u;
        c.S0 = c.V0 + 15776u;
        while (true) {
            c.V0 = m.ReadU32(c.S0);
            if (c.V0 == 0u) {
                c.A0 = c.SP + 16u;
                break;
            }
            c.A0 = c.SP + 16u;
            c.V0 = (uint)m.ReadU8(c.S0 + 7u);
            c.V0 = c.S5 << ((int)(c.V0 & 31));
            m.WriteU16(c.S1 + 4u, (ushort)c.V0);
            c.A0 = m.ReadU32(c.S0);
            c.A1 = c.S4 - 26672u;
            c.RA = 2147552672u;
            Dispatcher.Call(c, m, 0x80082FACu);
            c.A0 = c.S2;
            c.A1 = c.S3 + 15808u;
            c.A2 = c.S1;
            c.RA = 2147552688u;
            Dispatcher.Call(c, m, 0x8007BCA0u);
            m.WriteU32(c.SP + 144u, 0u);
            c.V0 = (uint)m.ReadU16(c.S0 + 4u);
            m.WriteU32(c.SP + 148u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 6u);
            c.A0 = c.SP + 16u;
            m.WriteU32(c.SP + 152u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 7u);
            c.S0 = c.S0 + 8u;
            c.V0 = (uint)((0u < c.V0) ? 1 : 0);
            m.WriteU32(c.SP + 160u, c.V0);
            c.RA = 2147552736u;
            Dispatcher.Call(c, m, 0x800833E8u);
            Irq.Poll(c, m);
        }
        c.A1 = 2u;
        c.RA = 2147552752u;
        Dispatcher.Call(c, m, 0x80010A60u);
        c.RA = m.ReadU32(c.SP + 192u);
        c.S5 = m.ReadU32(c.SP + 188u);
        c.S4 = m.ReadU32(c.SP + 184u);
        c.S3 = m.ReadU32(c.SP + 180u);
        c.S2 = m.ReadU32(c.SP + 176u);
        c.S1 = m.ReadU32(c.SP + 172u);
        c.S0 = m.ReadU32(c.SP + 168u);
        c.SP = c.SP + 200u;
    }

    /// <summary>
    /// Starts after S1 is set, so S1 and S2 must come from the caller; S5 = 160 is still set here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010D60(CpuContext c, IMemory m) {
        c.S5 = 160u;
        c.S4 = c.S0;
        c.S3 = 2147680256u;
        c.V0 = 2147680256u;
        c.S0 = c.V0 + 15776u;
        while (true) {
            c.V0 = m.ReadU32(c.S0);
            if (c.V0 == 0u) {
                c.A0 = c.SP + 16u;
                break;
            }
            c.A0 = c.SP + 16u;
            c.V0 = (uint)m.ReadU8(c.S0 + 7u);
            c.V0 = c.S5 << ((int)(c.V0 & 31));
            m.WriteU16(c.S1 + 4u, (ushort)c.V0);
            c.A0 = m.ReadU32(c.S0);
            c.A1 = c.S4 - 26672u;
            c.RA = 2147552672u;
            Dispatcher.Call(c, m, 0x80082FACu);
            c.A0 = c.S2;
            c.A1 = c.S3 + 15808u;
            c.A2 = c.S1;
            c.RA = 2147552688u;
            Dispatcher.Call(c, m, 0x8007BCA0u);
            m.WriteU32(c.SP + 144u, 0u);
            c.V0 = (uint)m.ReadU16(c.S0 + 4u);
            m.WriteU32(c.SP + 148u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 6u);
            c.A0 = c.SP + 16u;
            m.WriteU32(c.SP + 152u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 7u);
            c.S0 = c.S0 + 8u;
            c.V0 = (uint)((0u < c.V0) ? 1 : 0);
            m.WriteU32(c.SP + 160u, c.V0);
            c.RA = 2147552736u;
            Dispatcher.Call(c, m, 0x800833E8u);
            Irq.Poll(c, m);
        }
        c.A1 = 2u;
        c.RA = 2147552752u;
        Dispatcher.Call(c, m, 0x80010A60u);
        c.RA = m.ReadU32(c.SP + 192u);
        c.S5 = m.ReadU32(c.SP + 188u);
        c.S4 = m.ReadU32(c.SP + 184u);
        c.S3 = m.ReadU32(c.SP + 180u);
        c.S2 = m.ReadU32(c.SP + 176u);
        c.S1 = m.ReadU32(c.SP + 172u);
        c.S0 = m.ReadU32(c.SP + 168u);
        c.SP = c.SP + 200u;
    }

    /// <summary>
    /// Also skips S5 = 160, so the shift base in the loop is whatever S5 holds on entry. S1, S2 and
    /// S5 must come from the caller, and S4 is copied from the caller's S0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010D64(CpuContext c, IMemory m) {
        c.S4 = c.S0;
        c.S3 = 2147680256u;
        c.V0 = 2147680256u;
        c.S0 = c.V0 + 15776u;
        while (true) {
            c.V0 = m.ReadU32(c.S0);
            if (c.V0 == 0u) {
                c.A0 = c.SP + 16u;
                break;
            }
            c.A0 = c.SP + 16u;
            c.V0 = (uint)m.ReadU8(c.S0 + 7u);
            // With S5 taken from the caller, a base other than 160 changes the stored value; for
            // example, S5 = 80 with byte 7 = 1 stores 160.
            c.V0 = c.S5 << ((int)(c.V0 & 31));
            m.WriteU16(c.S1 + 4u, (ushort)c.V0);
            c.A0 = m.ReadU32(c.S0);
            c.A1 = c.S4 - 26672u;
            c.RA = 2147552672u;
            Dispatcher.Call(c, m, 0x80082FACu);
            c.A0 = c.S2;
            c.A1 = c.S3 + 15808u;
            c.A2 = c.S1;
            c.RA = 2147552688u;
            Dispatcher.Call(c, m, 0x8007BCA0u);
            m.WriteU32(c.SP + 144u, 0u);
            c.V0 = (uint)m.ReadU16(c.S0 + 4u);
            m.WriteU32(c.SP + 148u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 6u);
            c.A0 = c.SP + 16u;
            m.WriteU32(c.SP + 152u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 7u);
            c.S0 = c.S0 + 8u;
            c.V0 = (uint)((0u < c.V0) ? 1 : 0);
            m.WriteU32(c.SP + 160u, c.V0);
            c.RA = 2147552736u;
            Dispatcher.Call(c, m, 0x800833E8u);
            Irq.Poll(c, m);
        }
        c.A1 = 2u;
        c.RA = 2147552752u;
        Dispatcher.Call(c, m, 0x80010A60u);
        c.RA = m.ReadU32(c.SP + 192u);
        c.S5 = m.ReadU32(c.SP + 188u);
        c.S4 = m.ReadU32(c.SP + 184u);
        c.S3 = m.ReadU32(c.SP + 180u);
        c.S2 = m.ReadU32(c.SP + 176u);
        c.S1 = m.ReadU32(c.SP + 172u);
        c.S0 = m.ReadU32(c.SP + 168u);
        c.SP = c.SP + 200u;
    }

    /// <summary>
    /// Tests the leading word already in V0 without reading memory. Zero goes straight to the
    /// closing call and restore; nonzero processes the record at S0 once and continues at
    /// 0x80010D74. S0–S5 and the frame must be set as the loop expects.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010D78(CpuContext c, IMemory m) {
        if (c.V0 == 0u) {
            c.A0 = c.SP + 16u;
        }
        else {
            c.A0 = c.SP + 16u;
            c.V0 = (uint)m.ReadU8(c.S0 + 7u);
            c.V0 = c.S5 << ((int)(c.V0 & 31));
            m.WriteU16(c.S1 + 4u, (ushort)c.V0);
            c.A0 = m.ReadU32(c.S0);
            c.A1 = c.S4 - 26672u;
            c.RA = 2147552672u;
            Dispatcher.Call(c, m, 0x80082FACu);
            c.A0 = c.S2;
            c.A1 = c.S3 + 15808u;
            c.A2 = c.S1;
            c.RA = 2147552688u;
            Dispatcher.Call(c, m, 0x8007BCA0u);
            m.WriteU32(c.SP + 144u, 0u);
            c.V0 = (uint)m.ReadU16(c.S0 + 4u);
            m.WriteU32(c.SP + 148u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 6u);
            c.A0 = c.SP + 16u;
            m.WriteU32(c.SP + 152u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 7u);
            c.S0 = c.S0 + 8u;
            c.V0 = (uint)((0u < c.V0) ? 1 : 0);
            m.WriteU32(c.SP + 160u, c.V0);
            c.RA = 2147552736u;
            Dispatcher.Call(c, m, 0x800833E8u);
            Irq.Poll(c, m);
            // Control passes to 0x80010D74 through the dispatcher instead of looping here. The
            // return keeps this branch from also running the closing call and restore below.
            Dispatcher.Call(c, m, 0x80010D74u);
            return;
        }
        c.A1 = 2u;
        c.RA = 2147552752u;
        Dispatcher.Call(c, m, 0x80010A60u);
        c.RA = m.ReadU32(c.SP + 192u);
        c.S5 = m.ReadU32(c.SP + 188u);
        c.S4 = m.ReadU32(c.SP + 184u);
        c.S3 = m.ReadU32(c.SP + 180u);
        c.S2 = m.ReadU32(c.SP + 176u);
        c.S1 = m.ReadU32(c.SP + 172u);
        c.S0 = m.ReadU32(c.SP + 168u);
        c.SP = c.SP + 200u;
    }

    /// <summary>
    /// Processes the record at S0 once without the zero-word test, then continues at 0x80010D74. A0
    /// is first loaded with the record's leading word for 0x80082FAC and becomes SP+16 only before
    /// 0x800833E8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010D84(CpuContext c, IMemory m) {
        c.V0 = (uint)m.ReadU8(c.S0 + 7u);
        c.V0 = c.S5 << ((int)(c.V0 & 31));
        m.WriteU16(c.S1 + 4u, (ushort)c.V0);
        c.A0 = m.ReadU32(c.S0);
        c.A1 = c.S4 - 26672u;
        c.RA = 2147552672u;
        Dispatcher.Call(c, m, 0x80082FACu);
        c.A0 = c.S2;
        c.A1 = c.S3 + 15808u;
        c.A2 = c.S1;
        c.RA = 2147552688u;
        Dispatcher.Call(c, m, 0x8007BCA0u);
        m.WriteU32(c.SP + 144u, 0u);
        c.V0 = (uint)m.ReadU16(c.S0 + 4u);
        m.WriteU32(c.SP + 148u, c.V0);
        c.V0 = (uint)m.ReadU8(c.S0 + 6u);
        c.A0 = c.SP + 16u;
        m.WriteU32(c.SP + 152u, c.V0);
        c.V0 = (uint)m.ReadU8(c.S0 + 7u);
        c.S0 = c.S0 + 8u;
        c.V0 = (uint)((0u < c.V0) ? 1 : 0);
        m.WriteU32(c.SP + 160u, c.V0);
        c.RA = 2147552736u;
        Dispatcher.Call(c, m, 0x800833E8u);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80010D74u);
    }

    /// <summary>
    /// Starts after byte 7 has been read, so V0 must already hold it as the shift count. The rest
    /// matches entry_80010D84.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010D8C(CpuContext c, IMemory m) {
        c.V0 = c.S5 << ((int)(c.V0 & 31));
        m.WriteU16(c.S1 + 4u, (ushort)c.V0);
        c.A0 = m.ReadU32(c.S0);
        c.A1 = c.S4 - 26672u;
        c.RA = 2147552672u;
        Dispatcher.Call(c, m, 0x80082FACu);
        c.A0 = c.S2;
        c.A1 = c.S3 + 15808u;
        c.A2 = c.S1;
        c.RA = 2147552688u;
        Dispatcher.Call(c, m, 0x8007BCA0u);
        m.WriteU32(c.SP + 144u, 0u);
        c.V0 = (uint)m.ReadU16(c.S0 + 4u);
        m.WriteU32(c.SP + 148u, c.V0);
        c.V0 = (uint)m.ReadU8(c.S0 + 6u);
        c.A0 = c.SP + 16u;
        m.WriteU32(c.SP + 152u, c.V0);
        // Byte 7 is read again from memory for the flag, so the flag follows the record even if
        // the V0 passed in held a different value.
        c.V0 = (uint)m.ReadU8(c.S0 + 7u);
        c.S0 = c.S0 + 8u;
        c.V0 = (uint)((0u < c.V0) ? 1 : 0);
        m.WriteU32(c.SP + 160u, c.V0);
        c.RA = 2147552736u;
        Dispatcher.Call(c, m, 0x800833E8u);
        Irq.Poll(c, m);
        // As in entry_80010D84, the next record is handled at 0x80010D74, reached through the
        // dispatcher.
        Dispatcher.Call(c, m, 0x80010D74u);
    }
}
