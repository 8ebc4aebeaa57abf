/*
 * Status handlers that run against a register context and a shared record in emulated memory,
 * driven by a mode value in A0. Each gt2_main_func method builds a stack frame, loads the record
 * pointer from one fixed memory word, and branches on the mode. Mode 0 runs setup helpers and in
 * most cases stores two values at record offsets 40 and 44; mode 1 inspects the record and returns
 * a status code; every other mode returns uint.MaxValue. Several mode-1 paths read a signed
 * halfword from a table whose pointer sits at record offset 12, indexed by the halfword at offset
 * 16. The entry methods take the record in S0, put a status in V0 and normally unwind a 32-byte
 * frame that the caller must already have laid out.
 */
namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>
    /// Reads the table halfword for the current index and, when it is below 5, uses it to pick a
    /// 4-byte entry from a word table. Targets handled here set a status in S1. Any other target is
    /// run through the dispatcher, and the method then returns without unwinding the frame.
    /// Example: halfword 3 reads the entry at the table base plus 12.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80071CDC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 16u);
        c.V1 = m.ReadU32(c.S0 + 12u);
        c.V0 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V1 = (uint)(short)m.ReadU16(c.V1);
        // The compare is unsigned, so negative halfwords fail along with 5 and above. They jump to
        // L4, which returns the S1 value present on entry.
        c.V0 = (uint)(c.V1 < 5u ? 1 : 0);
        if (c.V0 == 0u) goto L4;
        c.V0 = 2148073472u;
        c.V0 = c.V0 - 1280u;
        // Entries are 4 bytes, hence the shift by 2.
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.V1);
        // The loaded word is compared only against the targets handled inline; the split at the
        // middle value just orders the comparisons.
        uint target = c.V0;
        if (target <= 2147949860u) {
            if (target == 2147949852u) goto L0;
            if (target == 2147949860u) goto L1;
        } else {
            if (target == 2147950084u) goto L2;
            if (target == 2147950092u) goto L3;
            if (target == 2147950136u) goto L4;
        }
        // An unmatched target runs via the dispatcher, and SP and the saved registers are left as
        // they are.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        return;
        L0:
        c.S1 = 5u;
        goto L4;
        L1:
        c.A0 = c.S0 + 2360u;
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 16u);
        c.S1 = 7u;
        c.RA = 2147949876u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147915460u);
        // V0 is set here because jumping to L4 instead would overwrite it with S1.
        if (c.V0 != 0u) { c.V0 = c.S1; goto L5; }
        c.V0 = c.S1;
        c.S1 = 8u;
        goto L4;
        L2:
        c.S1 = 4u;
        goto L4;
        L3:
        c.V0 = 2149515264u;
        c.V0 = c.V0 - 2164u;
        m.WriteU32(c.S0 + 36u, c.V0);
        c.RA = 2147950108u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147938208u);
        c.S1 = 1u;
        L4:
        c.V0 = c.S1;
        L5:
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Returns status 5 and unwinds the 32-byte frame, the same result as the L0 case of
    /// entry_80071CDC.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80071D1C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        c.S1 = 5u;
        c.V0 = c.S1;
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Repeats the L1 case of entry_80071CDC: calls the helper with record plus 2360 and the
    /// current index. It returns 7 on a nonzero reply and 8 on zero, then unwinds the frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80071D24(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        c.A0 = c.S0 + 2360u;
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 16u);
        c.S1 = 7u;
        c.RA = 2147949876u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147915460u);
        if (c.V0 != 0u) { c.V0 = c.S1; goto L0; }
        c.V0 = c.S1;
        c.S1 = 8u;
        c.V0 = c.S1;
        L0:
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Maps the table halfword for the current index to a status. A value of 1 keeps the incoming
    /// S1 as the result. A value of 0 calls the helper with record plus 2360 and gives 7 on a
    /// nonzero reply, else 17. A value of 2 gives 4. A value of 4 stores a value at offset 36,
    /// calls another helper and gives 1. Any other value, negatives included, gives 17.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80071D44(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 16u);
        c.V0 = m.ReadU32(c.S0 + 12u);
        c.V1 = c.A1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V1 = (uint)(short)m.ReadU16(c.V0);
        c.V0 = 1u;
        // Halfword 1 reaches L3 without touching S1, so the result is whatever S1 held on entry.
        if (c.V1 == c.V0) { c.A0 = c.V1; goto L3; }
        c.A0 = c.V1;
        // This compare is signed: negatives and 0 stay on this path, while 2 and above go to L1.
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        if (c.V0 == 0u) { c.V0 = 2u; goto L1; }
        c.V0 = 2u;
        // Negative halfwords fall through and return 17 at once, skipping the helper.
        if (c.V1 == 0u) { c.S1 = 17u; goto L0; }
        c.S1 = 17u;
        c.V0 = c.S1;
        goto L4;
        L0:
        c.A0 = c.S0 + 2360u;
        c.RA = 2147949984u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147915460u);
        if (c.V0 != 0u) { c.S1 = 7u; goto L3; }
        c.S1 = 7u;
        // A zero reply replaces the 7 with 17.
        c.S1 = 17u;
        goto L3;
        L1:
        if (c.A0 == c.V0) { c.V0 = 4u; goto L2; }
        c.V0 = 4u;
        // Halfword 3, and anything above 4, returns 17.
        if (c.A0 != c.V0) { c.S1 = 17u; goto L3; }
        c.S1 = 17u;
        c.V0 = 2149515264u;
        c.V0 = c.V0 - 2164u;
        m.WriteU32(c.S0 + 36u, c.V0);
        c.RA = 2147950108u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147938208u);
        c.S1 = 1u;
        goto L3;
        L2:
        c.S1 = 4u;
        L3:
        c.V0 = c.S1;
        L4:
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Uses the same mapping as entry_80071D44, with 22 as the default status instead of 17 and a
    /// different resume address for the helper. Example: halfword 3 returns 22, and halfword 0 with
    /// a zero helper reply also returns 22.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80071DB0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 16u);
        c.V0 = m.ReadU32(c.S0 + 12u);
        c.V1 = c.A1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V1 = (uint)(short)m.ReadU16(c.V0);
        c.V0 = 1u;
        if (c.V1 == c.V0) { c.A0 = c.V1; goto L3; }
        c.A0 = c.V1;
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        if (c.V0 == 0u) { c.V0 = 2u; goto L0; }
        c.V0 = 2u;
        if (c.V1 == 0u) { c.S1 = 22u; goto L2; }
        c.S1 = 22u;
        c.V0 = c.S1;
        goto L4;
        L0:
        if (c.A0 == c.V0) { c.V0 = 4u; goto L1; }
        c.V0 = 4u;
        // This path sets V0 itself and jumps straight to the frame restore.
        if (c.A0 != c.V0) { c.S1 = 22u; c.V0 = c.S1; goto L4; }
        c.S1 = 22u;
        c.V0 = 2149515264u;
        c.V0 = c.V0 - 2164u;
        m.WriteU32(c.S0 + 36u, c.V0);
        c.RA = 2147950108u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147938208u);
        c.S1 = 1u;
        goto L3;
        L1:
        c.S1 = 4u;
        goto L3;
        L2:
        c.A0 = c.S0 + 2360u;
        c.RA = 2147950124u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147915460u);
        if (c.V0 != 0u) { c.S1 = 7u; goto L3; }
        c.S1 = 7u;
        c.S1 = 22u;
        L3:
        c.V0 = c.S1;
        L4:
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Uses the record halfword at offset 532 as a flag. Mode 0 calls a helper on record plus 384,
    /// stores two values at offsets 40 and 44, calls another helper and returns uint.MaxValue. In
    /// mode 1, a table halfword other than 2 calls a helper on record plus 384 and returns 3. When
    /// the halfword is 2, the flag decides: 0 calls a helper with argument 1 and returns 2, 1 or -1
    /// return 39, and other flags return uint.MaxValue.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_funcB(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // The 32-byte frame holds S0, S1 and RA at 16, 20 and 24; S2 is neither saved nor restored
        // here.
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.V0 = 2149384192u;
        m.WriteU32(c.SP + 16u, c.S0);
        // All gt2_main_func methods read the record pointer from this same word.
        c.S0 = m.ReadU32(c.V0 - 27476u);
        c.V0 = 1u;
        m.WriteU32(c.SP + 24u, c.RA);
        // The flag is loaded before the mode test so that the mode-1 path already has it in A1.
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 532u);
        // S1 is set to uint.MaxValue on both sides of the branch. It is the result for every path
        // that assigns no other status.
        if (c.A0 == c.V0) { c.S1 = uint.MaxValue; goto L1; }
        c.S1 = uint.MaxValue;
        // This test is signed: negative modes and mode 0 continue, while 2 and above exit with
        // uint.MaxValue.
        c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
        if (c.V0 == 0u) { c.V0 = c.S1; goto L2; }
        c.V0 = c.S1;
        if (c.A0 != 0u) goto L2;
        c.A0 = c.S0 + 384u;
        c.RA = 2147950232u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935112u);
        c.V0 = 2149515264u;
        c.V0 = c.V0 - 2193u;
        m.WriteU32(c.S0 + 40u, c.V0);
        c.V0 = 2148073472u;
        c.V0 = c.V0 - 1336u;
        m.WriteU32(c.S0 + 44u, c.V0);
        c.RA = 2147950260u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147938128u);
        c.V0 = c.S1;
        goto L2;
        L1:
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 16u);
        c.V1 = m.ReadU32(c.S0 + 12u);
        c.V0 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V1 = (uint)(short)m.ReadU16(c.V1);
        c.V0 = 2u;
        if (c.V1 == c.V0) goto L3;
        c.A0 = c.S0 + 384u;
        c.RA = 2147950308u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935228u);
        c.S1 = 3u;
        goto L0;
        L3:
        if (c.A1 == 0u) goto L4;
        // For a non-positive flag the only match is S1, which is still uint.MaxValue (-1). For a
        // positive flag the match is A0, which still holds mode 1, so only flag 1 gives 39.
        if ((int)c.A1 <= 0) {
            c.V0 = c.S1;
            if (c.A1 == c.S1) goto L5;
            goto L2;
        }
        c.V0 = c.S1;
        if (c.A1 != c.A0) goto L2;
        c.V0 = c.S1;
        L5:
        c.S1 = 39u;
        goto L0;
        L4:
        c.A0 = 1u;
        c.RA = 2147950372u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
        c.S1 = 2u;
        L0:
        c.V0 = c.S1;
        L2:
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Reads its flag from offset 684 and works on the block at record plus 536. Mode 0 calls a
    /// helper on that block, sets the block's byte 125 to 1, stores a value at offset 40 and that
    /// value plus 33 at offset 44, calls setup and returns uint.MaxValue. In mode 1, a table
    /// halfword other than 3 calls a helper on the block and returns 3. Otherwise flag 0 returns 6
    /// and flag 1 or -1 returns 2, both after a helper call with argument 1; other flags return
    /// uint.MaxValue.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_func_14(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        c.SP = c.SP - 40u;
        c.V0 = 2149384192u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = m.ReadU32(c.V0 - 27476u);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = 1u;
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        c.A1 = (uint)(short)m.ReadU16(c.S1 + 684u);
        if (c.A0 == c.S3) { c.S2 = uint.MaxValue; goto L1; }
        c.S2 = uint.MaxValue;
        c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
        if (c.V0 == 0u) { c.V0 = c.S2; goto L2; }
        c.V0 = c.S2;
        // S0 is set on both paths; on the exit path it is discarded by the restore.
        if (c.A0 != 0u) { c.S0 = c.S1 + 536u; goto L2; }
        c.S0 = c.S1 + 536u;
        c.A0 = c.S0;
        c.RA = 2147950476u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935112u);
        c.V0 = 2149515264u;
        c.V0 = c.V0 - 2123u;
        m.WriteU8(c.S0 + 125u, (byte)c.S3);
        m.WriteU32(c.S1 + 40u, c.V0);
        c.V0 = c.V0 + 33u;
        m.WriteU32(c.S1 + 44u, c.V0);
        c.RA = 2147950504u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147938128u);
        c.V0 = c.S2;
        goto L2;
        L1:
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 16u);
        c.V1 = m.ReadU32(c.S1 + 12u);
        c.V0 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V1 = (uint)(short)m.ReadU16(c.V1);
        c.V0 = 3u;
        if (c.V1 == c.V0) goto L3;
        c.A0 = c.S1 + 536u;
        c.RA = 2147950552u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935228u);
        c.S2 = 3u;
        goto L0;
        // Flags 0, 1 and -1 all make the same helper call with argument 1 and differ only in the
        // status they return.
        L3:
        if (c.A1 == 0u) goto L4;
        if ((int)c.A1 <= 0) {
            c.V0 = c.S2;
            if (c.A1 == c.S2) goto L5;
            goto L2;
        }
        c.V0 = c.S2;
        if (c.A1 != c.A0) goto L2;
        c.V0 = c.S2;
        L5:
        c.A0 = 1u;
        c.RA = 2147950608u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
        c.S2 = 2u;
        goto L0;
        L4:
        c.A0 = 1u;
        c.RA = 2147950624u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
        c.S2 = 6u;
        L0:
        c.V0 = c.S2;
        L2:
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Keeps the mode in S1 and the result in S2. Mode 0 passes the halfword at offset 16 to a
    /// helper, stores a value at offset 40 and that value minus 170 at offset 44, calls setup and
    /// returns uint.MaxValue. Mode 1 calls a helper and branches on its reply. A zero reply returns
    /// 31 if the halfword at record offset 0 is 4, else 3. A reply of 1 returns uint.MaxValue. Any
    /// other reply stores a value at offset 36, calls another helper and returns 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_func_15(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = uint.MaxValue;
        c.V0 = 2149384192u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = m.ReadU32(c.V0 - 27476u);
        c.V0 = 1u;
        if (c.S1 == c.V0) { m.WriteU32(c.SP + 28u, c.RA); goto L1; }
        m.WriteU32(c.SP + 28u, c.RA);
        c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
        // Modes of 2 and above jump to L2, which returns S2, still uint.MaxValue.
        if (c.V0 == 0u) goto L2;
        c.V0 = c.S2;
        if (c.S1 != 0u) goto L2;
        c.A0 = (uint)(short)m.ReadU16(c.S0 + 16u);
        c.RA = 2147950736u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148005288u);
        c.V0 = 2149515264u;
        c.V0 = c.V0 - 2066u;
        m.WriteU32(c.S0 + 40u, c.V0);
        c.V0 = c.V0 - 170u;
        m.WriteU32(c.S0 + 44u, c.V0);
        c.RA = 2147950760u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147938128u);
        c.V0 = c.S2;
        goto L2;
        L1:
        c.RA = 2147950776u;
        // A0 still holds 1, so the helper receives the mode as its argument.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147997644u);
        if (c.V0 == 0u) goto L3;
        // The reply is compared with S1, which holds the mode 1.
        if (c.V0 == c.S1) goto L2;
        c.V0 = 2149515264u;
        c.V0 = c.V0 - 2041u;
        m.WriteU32(c.S0 + 36u, c.V0);
        c.RA = 2147950836u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147938208u);
        c.S2 = 1u;
        goto L2;
        L3:
        c.V1 = (uint)(short)m.ReadU16(c.S0);
        c.V0 = 4u;
        if (c.V1 != c.V0) goto L5;
        c.S2 = 3u;
        c.S2 = 31u;
        c.V0 = c.S2;
        goto L2;
        L5:
        c.S2 = 3u;
        c.V0 = c.S2;
        L2:
        c.V0 = c.S2;
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Mode 0 calls a helper with argument 0, then one on record plus 80, and clears byte 125 of
    /// that block. It then picks the value for offset 40 from the kind halfword at record offset 0:
    /// 1 to 3 picks one constant, 0 or 4 another. Any other kind returns uint.MaxValue without
    /// writing offsets 40 and 44 or calling setup. Mode 1 combines the kind, the table halfword and
    /// the flag at offset 228.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_func_1D(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.V0 = 2149384192u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = m.ReadU32(c.V0 - 27476u);
        c.V0 = 1u;
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        c.A1 = (uint)(short)m.ReadU16(c.S1 + 228u);
        if (c.A0 == c.V0) { c.S2 = uint.MaxValue; goto L4; }
        c.S2 = uint.MaxValue;
        c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
        if (c.V0 == 0u) { c.V0 = c.S2; goto L10; }
        c.V0 = c.S2;
        if (c.A0 != 0u) goto L10;
        c.A0 = 0u;
        c.RA = 2147950940u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
        c.S0 = c.S1 + 80u;
        c.A0 = c.S0;
        c.RA = 2147950952u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935112u);
        m.WriteU8(c.S0 + 125u, (byte)0);
        c.V1 = (uint)(short)m.ReadU16(c.S1);
        // Example: kind 2 goes to L2 and subtracts 1536; kind 4 goes through L1 to L0 and
        // subtracts 2326; kind 7 or -1 leaves early.
        c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
        if (c.V0 == 0u) goto L1;
        c.V0 = 2149515264u;
        if ((int)c.V1 > 0) goto L2;
        if (c.V1 == 0u) goto L0;
        c.V0 = c.S2;
        goto L10;
        L1:
        c.V0 = 4u;
        if (c.V1 != c.V0) { c.V0 = c.S2; goto L10; }
        c.V0 = 2149515264u;
        L0:
        c.V0 = c.V0 - 2326u;
        goto L3;
        L2:
        c.V0 = c.V0 - 1536u;
        L3:
        m.WriteU32(c.S1 + 40u, c.V0);
        c.V0 = 2148073472u;
        c.V0 = c.V0 - 1336u;
        m.WriteU32(c.S1 + 44u, c.V0);
        c.RA = 2147951048u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147938128u);
        c.V0 = c.S2;
        goto L10;
        L4:
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 16u);
        c.V1 = m.ReadU32(c.S1 + 12u);
        c.A0 = (uint)(short)m.ReadU16(c.S1);
        c.V0 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = (uint)((int)c.A0 < 4 ? 1 : 0);
        c.V1 = (uint)(short)m.ReadU16(c.V1);
        // Kinds 1 to 3 reach the flag test only when the table halfword is 0 or 3, and kinds 0 and
        // 4 only when it is 0. Every other kind always reaches the flag test. All remaining cases
        // call a helper on record plus 80 and return 3.
        if (c.V0 != 0u) {
            if ((int)c.A0 > 0) goto L5;
            if (c.A0 != 0u) goto L7;
        } else {
            c.V0 = 4u;
            if (c.A0 != c.V0) goto L7;
        }
        if (c.V1 != 0u) goto L6;
        goto L7;
        L5:
        c.V0 = 3u;
        if (c.V1 == 0u) goto L7;
        if (c.V1 == c.V0) goto L7;
        L6:
        c.A0 = c.S1 + 80u;
        c.RA = 2147951168u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935228u);
        c.S2 = 3u;
        goto L9;
        L7:
        if (c.A1 == 0u) goto L8;
        // V0 becomes 1 for a positive flag and uint.MaxValue for a negative one, so only flags 1
        // and -1 give 39.
        c.V0 = 1u;
        if ((int)c.A1 <= 0) c.V0 = uint.MaxValue;
        if (c.A1 != c.V0) { c.V0 = c.S2; goto L10; }
        c.S2 = 39u;
        goto L9;
        L8:
        c.A0 = 1u;
        c.RA = 2147951236u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
        c.S2 = 2u;
        L9:
        c.V0 = c.S2;
        L10:
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Mode 0 calls a helper with argument 0, then one on record plus 80, clears byte 125 of that
    /// block and returns uint.MaxValue, with no writes at offsets 40 or 44 and no setup call. In
    /// mode 1, a nonzero table halfword calls a helper on record plus 80 and returns 3. A zero
    /// halfword hands the decision to the flag at offset 228: 0 returns 2, 1 or -1 return 39,
    /// others uint.MaxValue.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_func_1F(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.V0 = 2149384192u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = m.ReadU32(c.V0 - 27476u);
        c.V0 = 1u;
        m.WriteU32(c.SP + 24u, c.RA);
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 228u);
        if (c.A0 == c.V0) { c.S1 = uint.MaxValue; goto L0; }
        c.S1 = uint.MaxValue;
        c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
        if (c.V0 == 0u) { c.V0 = c.S1; goto L1; }
        c.V0 = c.S1;
        if (c.A0 != 0u) goto L1;
        c.A0 = 0u;
        c.RA = 2147951336u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
        // S0 now points at the block, so the byte write below lands at record offset 205.
        c.S0 = c.S0 + 80u;
        c.A0 = c.S0;
        c.RA = 2147951348u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935112u);
        m.WriteU8(c.S0 + 125u, (byte)0);
        goto L2;
        L0:
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 16u);
        c.V1 = m.ReadU32(c.S0 + 12u);
        c.V0 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = (uint)(short)m.ReadU16(c.V1);
        if (c.V0 == 0u) goto L3;
        c.A0 = c.S0 + 80u;
        c.RA = 2147951396u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935228u);
        c.S1 = 3u;
        goto L2;
        L3:
        if (c.A1 == 0u) goto L4;
        if ((int)c.A1 <= 0) {
            c.V0 = c.S1;
            if (c.A1 == c.S1) goto L5;
            goto L1;
        }
        c.V0 = c.S1;
        if (c.A1 != c.A0) goto L1;
        c.V0 = c.S1;
        L5:
        c.S1 = 39u;
        goto L2;
        L4:
        c.A0 = 1u;
        c.RA = 2147951460u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
        c.S1 = 2u;
        L2:
        c.V0 = c.S1;
        L1:
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Mode 0 repeats the steps of gt2_main_func_1F, then also stores values at offsets 40 and 44
    /// and calls setup. In mode 1, a table halfword of 2 or 4 calls a helper on record plus 80 and
    /// returns 3. Any other halfword goes to the flag test: 0 returns 2, 1 or -1 return 39, others
    /// return uint.MaxValue.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_func_20(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.V0 = 2149384192u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = m.ReadU32(c.V0 - 27476u);
        c.V0 = 1u;
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        c.A1 = (uint)(short)m.ReadU16(c.S1 + 228u);
        if (c.A0 == c.V0) { c.S2 = uint.MaxValue; goto L2; }
        c.S2 = uint.MaxValue;
        c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
        if (c.V0 == 0u) { c.V0 = c.S2; goto L3; }
        c.V0 = c.S2;
        if (c.A0 != 0u) goto L3;
        c.A0 = 0u;
        c.RA = 2147951560u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
        c.S0 = c.S1 + 80u;
        c.A0 = c.S0;
        c.RA = 2147951572u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935112u);
        c.V0 = 2149515264u;
        c.V0 = c.V0 - 1641u;
        m.WriteU8(c.S0 + 125u, (byte)0);
        m.WriteU32(c.S1 + 40u, c.V0);
        c.V0 = 2148073472u;
        c.V0 = c.V0 - 1336u;
        m.WriteU32(c.S1 + 44u, c.V0);
        c.RA = 2147951604u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147938128u);
        c.V0 = c.S2;
        goto L3;
        L2:
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 16u);
        c.V1 = m.ReadU32(c.S1 + 12u);
        c.V0 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V1 = (uint)(short)m.ReadU16(c.V1);
        c.V0 = 2u;
        // Both 2 and 4 reach L4; V0 is loaded with 4 on either side so the second compare works.
        if (c.V1 == c.V0) { c.V0 = 4u; goto L4; }
        c.V0 = 4u;
        if (c.V1 != c.V0) goto L0;
        L4:
        c.A0 = c.S1 + 80u;
        c.RA = 2147951660u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935228u);
        c.S2 = 3u;
        goto L1;
        L0:
        if (c.A1 == 0u) goto L6;
        if ((int)c.A1 <= 0) {
            c.V0 = c.S2;
            if (c.A1 == c.S2) goto L5;
            goto L3;
        }
        c.V0 = c.S2;
        if (c.A1 != c.A0) goto L3;
        c.V0 = c.S2;
        L5:
        c.S2 = 39u;
        goto L1;
        L6:
        c.A0 = 1u;
        c.RA = 2147951724u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
        c.S2 = 2u;
        L1:
        c.V0 = c.S2;
        L3:
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Only sets V0 to uint.MaxValue, the default result of the mode handlers; it builds no frame
    /// and touches no memory.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func16_20(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        c.V0 = uint.MaxValue;
    }
}
