/*
 * Register-level routines that share one CpuContext and IMemory, plus many entry points that
 * resume a routine partway through with registers already set up. One routine packs fields from
 * the record at A0 into a single 32-bit value. One parses an unsigned decimal number, and one
 * builds a byte table that maps each character of a zero-terminated string to its position. One
 * fills a list of 8-byte entries from a chain of records. Loops call Irq.Poll once per pass, some
 * entries hand the next pass to another address through Dispatcher.Call, and results come back in
 * registers, mostly V0 and A1.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Packs values into V0: bits 0–12 hold the sign-extended byte at A0+7, bits 13–15 a code
    /// chosen by the byte at A0+6, bits 16–27 a sum built in A1, and bits 28–31 A2. A3 is left
    /// holding the value before the last 13-bit shift. The incoming A3 is shifted left 32 bits in
    /// total, so none of it reaches V0. No field is masked, so a value wider than its slot sets
    /// bits in the slots above it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800115E4(CpuContext c, IMemory m) {
    // A1 becomes A1 + V0 - 0x30 + the signed byte at A0+4; for A1 = 0x20, V0 = 0x10 and a byte of
    // 5 the sum is 0x20 + 0x10 - 0x30 + 5 = 5.
    c.A1 = unchecked(c.A1 + c.V0);
    c.V1 = unchecked((uint)(sbyte)m.ReadU8(unchecked(c.A0 + 0x4)));
    c.V0 = unchecked(c.A1 - 0x30);
    c.A1 = unchecked(c.V0 + c.V1);
    // The byte at A0+6 selects the 3-bit code: 0x34 gives 1, 0x35 gives 2, 0x36 gives 3 and any
    // other value gives 0. The signed compare against 0x36 splits the search into a below half and
    // an at-or-above half.
    c.V1 = unchecked((uint)(sbyte)m.ReadU8(unchecked(c.A0 + 0x6)));
    c.V0 = 0x35;
    if (c.V1 == c.V0) goto L5_9_40;
    // T0 takes A2 on every path; the 0x35 branch sets it again at its own label because it jumps
    // past this line.
    c.T0 = c.A2;
    c.V0 = unchecked((uint)((int)(c.V1) < (int)(0x36) ? 1 : 0));
    if (c.V0 == 0u) goto L4_19_36;
    c.V0 = 0x34;
    if (c.V1 == c.V0) goto L1_10_0;
    c.V1 = 0u;
    // Every code path computes A3 << 4, either inline or at the shared label, before joining the
    // common packing tail.
    c.V0 = unchecked(c.A3 << 4);
    goto L3_17_28;
L4_19_36:
    c.V0 = 0x36;
    if (c.V1 == c.V0) goto L2_14_23;
    c.V1 = 0u;
    c.V0 = unchecked(c.A3 << 4);
    goto L3_17_28;
L1_10_0:
    c.V1 = 1u;
    goto L0_9_58;
L5_9_40:
    c.T0 = c.A2;
    c.V1 = 2u;
    goto L0_9_58;
L2_14_23:
    c.V1 = 3u;
L0_9_58:
    c.V0 = unchecked(c.A3 << 4);
L3_17_28:
    c.A3 = unchecked(c.V0 | c.T0);
    c.V0 = unchecked(c.A3 << 12);
    c.A3 = unchecked(c.V0 | c.A1);
    c.V0 = unchecked(c.A3 << 3);
    c.A3 = unchecked(c.V0 | c.V1);
    // The byte is read sign-extended, so a value of 0x80 or above sets bits 8–31 of V0 after the
    // OR.
    c.V1 = unchecked((uint)(sbyte)m.ReadU8(unchecked(c.A0 + 0x7)));
    c.V0 = unchecked(c.A3 << 13);
    c.V0 = unchecked(c.V0 | c.V1);
    }

    /// <summary>
    /// Same packing as entry_800115E4, entered one step later: A1 must already hold the sum the
    /// first step would have produced, and the byte at A0+4 is still added.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800115E8(CpuContext c, IMemory m) {
    c.V1 = unchecked((uint)(sbyte)m.ReadU8(unchecked(c.A0 + 0x4)));
    c.V0 = unchecked(c.A1 - 0x30);
    c.A1 = unchecked(c.V0 + c.V1);
    c.V1 = unchecked((uint)(sbyte)m.ReadU8(unchecked(c.A0 + 0x6)));
    c.V0 = 0x35;
    if (c.V1 == c.V0) goto L5_6_40;
    c.T0 = c.A2;
    c.V0 = unchecked((uint)((int)(c.V1) < (int)(0x36) ? 1 : 0));
    if (c.V0 == 0u) goto L4_16_36;
    c.V0 = 0x34;
    if (c.V1 == c.V0) goto L1_7_0;
    c.V1 = 0u;
    c.V0 = unchecked(c.A3 << 4);
    goto L3_14_28;
L4_16_36:
    c.V0 = 0x36;
    if (c.V1 == c.V0) goto L2_11_23;
    c.V1 = 0u;
    c.V0 = unchecked(c.A3 << 4);
    goto L3_14_28;
L1_7_0:
    c.V1 = 1u;
    goto L0_6_58;
L5_6_40:
    c.T0 = c.A2;
    c.V1 = 2u;
    goto L0_6_58;
L2_11_23:
    c.V1 = 3u;
L0_6_58:
    c.V0 = unchecked(c.A3 << 4);
L3_14_28:
    c.A3 = unchecked(c.V0 | c.T0);
    c.V0 = unchecked(c.A3 << 12);
    c.A3 = unchecked(c.V0 | c.A1);
    c.V0 = unchecked(c.A3 << 3);
    c.A3 = unchecked(c.V0 | c.V1);
    c.V1 = unchecked((uint)(sbyte)m.ReadU8(unchecked(c.A0 + 0x7)));
    c.V0 = unchecked(c.A3 << 13);
    c.V0 = unchecked(c.V0 | c.V1);
    }

    /// <summary>
    /// Entered after the byte at A0+4 has been read; V1 must hold that byte, and A1 - 0x30 + V1
    /// becomes the field placed in bits 16–27.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800115EC(CpuContext c, IMemory m) {
    c.V0 = unchecked(c.A1 - 0x30);
    c.A1 = unchecked(c.V0 + c.V1);
    c.V1 = unchecked((uint)(sbyte)m.ReadU8(unchecked(c.A0 + 0x6)));
    c.V0 = 0x35;
    if (c.V1 == c.V0) goto L5_8_40;
    c.T0 = c.A2;
    c.V0 = unchecked((uint)((int)(c.V1) < (int)(0x36) ? 1 : 0));
    if (c.V0 == 0u) goto L4_16_73;
    c.V0 = 0x34;
    if (c.V1 == c.V0) goto L1_8_61;
    c.V1 = 0u;
    c.V0 = unchecked(c.A3 << 4);
    goto L3_14_28;
L4_16_73:
    c.V0 = 0x36;
    if (c.V1 == c.V0) goto L2_11_57;
    c.V1 = 0u;
    c.V0 = unchecked(c.A3 << 4);
    goto L3_14_28;
L1_8_61:
    c.V1 = 1u;
    goto L0_6_95;
L5_8_40:
    c.T0 = c.A2;
    c.V1 = 2u;
    goto L0_6_95;
L2_11_57:
    c.V1 = 3u;
L0_6_95:
    c.V0 = unchecked(c.A3 << 4);
L3_14_28:
    c.A3 = unchecked(c.V0 | c.T0);
    c.V0 = unchecked(c.A3 << 12);
    c.A3 = unchecked(c.V0 | c.A1);
    c.V0 = unchecked(c.A3 << 3);
    c.A3 = unchecked(c.V0 | c.V1);
    c.V1 = unchecked((uint)(sbyte)m.ReadU8(unchecked(c.A0 + 0x7)));
    c.V0 = unchecked(c.A3 << 13);
    c.V0 = unchecked(c.V0 | c.V1);
    }

    /// <summary>
    /// Entered with V0 already holding A1 - 0x30 and V1 the byte from A0+4; their sum becomes the
    /// A1 field, then the byte at A0+6 is classified as in entry_800115E4.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800115F0(CpuContext c, IMemory m) {
    c.A1 = unchecked(c.V0 + c.V1);
    c.V1 = unchecked((uint)(sbyte)m.ReadU8(unchecked(c.A0 + 0x6)));
    c.V0 = 0x35;
    if (c.V1 == c.V0) goto L5_7_40;
    c.T0 = c.A2;
    c.V0 = unchecked((uint)((int)(c.V1) < (int)(0x36) ? 1 : 0));
    if (c.V0 == 0u) goto L4_15_66;
    c.V0 = 0x34;
    if (c.V1 == c.V0) goto L1_7_61;
    c.V1 = 0u;
    c.V0 = unchecked(c.A3 << 4);
    goto L3_13_28;
L4_15_66:
    c.V0 = 0x36;
    if (c.V1 == c.V0) goto L2_10_57;
    c.V1 = 0u;
    c.V0 = unchecked(c.A3 << 4);
    goto L3_13_28;
L1_7_61:
    c.V1 = 1u;
    goto L0_6_95;
L5_7_40:
    c.T0 = c.A2;
    c.V1 = 2u;
    goto L0_6_95;
L2_10_57:
    c.V1 = 3u;
L0_6_95:
    c.V0 = unchecked(c.A3 << 4);
L3_13_28:
    c.A3 = unchecked(c.V0 | c.T0);
    c.V0 = unchecked(c.A3 << 12);
    c.A3 = unchecked(c.V0 | c.A1);
    c.V0 = unchecked(c.A3 << 3);
    c.A3 = unchecked(c.V0 | c.V1);
    c.V1 = unchecked((uint)(sbyte)m.ReadU8(unchecked(c.A0 + 0x7)));
    c.V0 = unchecked(c.A3 << 13);
    c.V0 = unchecked(c.V0 | c.V1);
    }

    /// <summary>
    /// Entered with A1 already holding the final sum; only the code byte at A0+6 is read,
    /// classified and packed.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800115F4(CpuContext c, IMemory m) {
    c.V1 = unchecked((uint)(sbyte)m.ReadU8(unchecked(c.A0 + 0x6)));
    c.V0 = 0x35;
    if (c.V1 == c.V0) goto L5_6_40;
    c.T0 = c.A2;
    c.V0 = unchecked((uint)((int)(c.V1) < (int)(0x36) ? 1 : 0));
    if (c.V0 == 0u) goto L4_14_63;
    c.V0 = 0x34;
    if (c.V1 == c.V0) goto L1_6_58;
    c.V1 = 0u;
    c.V0 = unchecked(c.A3 << 4);
    goto L3_12_28;
L4_14_63:
    c.V0 = 0x36;
    if (c.V1 == c.V0) goto L2_9_54;
    c.V1 = 0u;
    c.V0 = unchecked(c.A3 << 4);
    goto L3_12_28;
L1_6_58:
    c.V1 = 1u;
    goto L0_6_91;
L5_6_40:
    c.T0 = c.A2;
    c.V1 = 2u;
    goto L0_6_91;
L2_9_54:
    c.V1 = 3u;
L0_6_91:
    c.V0 = unchecked(c.A3 << 4);
L3_12_28:
    c.A3 = unchecked(c.V0 | c.T0);
    c.V0 = unchecked(c.A3 << 12);
    c.A3 = unchecked(c.V0 | c.A1);
    c.V0 = unchecked(c.A3 << 3);
    c.A3 = unchecked(c.V0 | c.V1);
    c.V1 = unchecked((uint)(sbyte)m.ReadU8(unchecked(c.A0 + 0x7)));
    c.V0 = unchecked(c.A3 << 13);
    c.V0 = unchecked(c.V0 | c.V1);
    }

    /// <summary>
    /// Entered after the 0x35 test and after T0 has been set, with V1 holding the byte from A0+6.
    /// Because that test is skipped, 0x35 here falls through to code 0 like any unmatched value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80011604(CpuContext c, IMemory m) {
    c.V0 = unchecked((uint)((int)(c.V1) < (int)(0x36) ? 1 : 0));
    if (c.V0 == 0u) goto L4_8_14;
    c.V0 = 0x34;
    if (c.V1 == c.V0) goto L1_7_0;
    c.V1 = 0u;
    c.V0 = unchecked(c.A3 << 4);
    goto L3_12_28;
L4_8_14:
    c.V0 = 0x36;
    if (c.V1 == c.V0) goto L2_9_54;
    c.V1 = 0u;
    c.V0 = unchecked(c.A3 << 4);
    goto L3_12_28;
L1_7_0:
    c.V1 = 1u;
    goto L0_6_96;
L2_9_54:
    c.V1 = 3u;
L0_6_96:
    c.V0 = unchecked(c.A3 << 4);
L3_12_28:
    c.A3 = unchecked(c.V0 | c.T0);
    c.V0 = unchecked(c.A3 << 12);
    c.A3 = unchecked(c.V0 | c.A1);
    c.V0 = unchecked(c.A3 << 3);
    c.A3 = unchecked(c.V0 | c.V1);
    c.V1 = unchecked((uint)(sbyte)m.ReadU8(unchecked(c.A0 + 0x7)));
    c.V0 = unchecked(c.A3 << 13);
    c.V0 = unchecked(c.V0 | c.V1);
    }

    /// <summary>
    /// Tail for code 0: the caller must have set T0, A1 and A3, and only the packing and the read
    /// of A0+7 remain.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80011614(CpuContext c, IMemory m) {
    c.V1 = 0u;
    c.V0 = unchecked(c.A3 << 4);
    c.A3 = unchecked(c.V0 | c.T0);
    c.V0 = unchecked(c.A3 << 12);
    c.A3 = unchecked(c.V0 | c.A1);
    c.V0 = unchecked(c.A3 << 3);
    c.A3 = unchecked(c.V0 | c.V1);
    c.V1 = unchecked((uint)(sbyte)m.ReadU8(unchecked(c.A0 + 0x7)));
    c.V0 = unchecked(c.A3 << 13);
    c.V0 = unchecked(c.V0 | c.V1);
    }

    /// <summary>
    /// Entered with A3 already holding (original A3 &lt;&lt; 4) | T0 and V1 holding the code; packs
    /// A1, the code and the byte at A0+7.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80011650(CpuContext c, IMemory m) {
    c.V0 = unchecked(c.A3 << 12);
    c.A3 = unchecked(c.V0 | c.A1);
    c.V0 = unchecked(c.A3 << 3);
    c.A3 = unchecked(c.V0 | c.V1);
    c.V1 = unchecked((uint)(sbyte)m.ReadU8(unchecked(c.A0 + 0x7)));
    c.V0 = unchecked(c.A3 << 13);
    c.V0 = unchecked(c.V0 | c.V1);
    }

    /// <summary>
    /// Parses an unsigned decimal number from the bytes at A0, computing A1 = A1 * 10 + (byte -
    /// 0x30) while each byte is in 0x30–0x39. It then skips the first byte outside that range and
    /// returns the value in V0 and A1, with A0 just past that byte. For "42," the value goes 0, 4,
    /// 42, and A0 ends one byte past the comma. A run with no digits returns 0, and overflow wraps
    /// silently.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_task0b05_enginedata_loader_task0(CpuContext c, IMemory m) {
    c.A1 = 0u;
    goto L1_4_26;
L0_4_25:
    c.A0 = unchecked(c.A0 + 0x1);
    // Irq.Poll runs once per accepted digit, so interrupts are serviced during long digit runs.
    Irq.Poll(c, m);
    // A1 * 10 is built as ((A1 << 2) + A1) << 1; subtracting 0x30 before adding the byte in V1
    // turns the character into its digit value.
    c.V0 = unchecked(c.A1 << 2);
    c.V0 = unchecked(c.V0 + c.A1);
    c.V0 = unchecked(c.V0 << 1);
    c.V0 = unchecked(c.V0 - 0x30);
    c.A1 = unchecked(c.V0 + c.V1);
L1_4_26:
    c.V1 = unchecked((uint)(sbyte)m.ReadU8(c.A0));
    c.V0 = unchecked(c.V1 - 0x30);
    // Subtracting 0x30 and comparing unsigned with 10 accepts only 0x30–0x39. Bytes below 0x30
    // wrap to large values and bytes of 0x80 or more are sign-extended to large values, so both
    // fail.
    c.V0 = unchecked((uint)(c.V0 < 0xau ? 1 : 0));
    if (c.V0 != 0u) goto L0_4_25;
    c.A0 = unchecked(c.A0 + 0x1);
    c.V0 = c.A1;
    }

    /// <summary>
    /// Same parser entered after the first digit has been accepted. V1 must hold that digit and A0
    /// must already point at the next byte, because the first pass folds V1 in before reading
    /// memory.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80011674(CpuContext c, IMemory m) {
    c.A1 = 0u;
L0_4_25:
    c.V0 = unchecked(c.A1 << 2);
    c.V0 = unchecked(c.V0 + c.A1);
    c.V0 = unchecked(c.V0 << 1);
    c.V0 = unchecked(c.V0 - 0x30);
    c.A1 = unchecked(c.V0 + c.V1);
    c.V1 = unchecked((uint)(sbyte)m.ReadU8(c.A0));
    c.V0 = unchecked(c.V1 - 0x30);
    c.V0 = unchecked((uint)(c.V0 < 0xau ? 1 : 0));
    if (c.V0 == 0u) goto L1_4_25;
    c.A0 = unchecked(c.A0 + 0x1);
    Irq.Poll(c, m);
    goto L0_4_25;
L1_4_25:
    c.A0 = unchecked(c.A0 + 0x1);
    c.V0 = c.A1;
    }

    /// <summary>
    /// Resumes the parser mid-multiply with V0 holding A1 &lt;&lt; 2. On another digit it polls and
    /// hands the next pass to the loop at 0x80011678 through the dispatcher; on a non-digit it
    /// advances A0 and returns the value as the full parser does.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001167C(CpuContext c, IMemory m) {
    c.V0 = unchecked(c.V0 + c.A1);
    c.V0 = unchecked(c.V0 << 1);
    c.V0 = unchecked(c.V0 - 0x30);
    c.A1 = unchecked(c.V0 + c.V1);
    c.V1 = unchecked((uint)(sbyte)m.ReadU8(c.A0));
    c.V0 = unchecked(c.V1 - 0x30);
    c.V0 = unchecked((uint)(c.V0 < 0xau ? 1 : 0));
    if (c.V0 != 0u) goto L1_5_58;
    c.A0 = unchecked(c.A0 + 0x1);
    c.V0 = c.A1;
    return;
L1_5_58:
    c.A0 = unchecked(c.A0 + 0x1);
    Irq.Poll(c, m);
    Dispatcher.Call(c, m, 0x80011678u);
    }

    /// <summary>
    /// Entered with V0 holding A1 * 5, the step before the final doubling.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80011680(CpuContext c, IMemory m) {
    c.V0 = unchecked(c.V0 << 1);
    c.V0 = unchecked(c.V0 - 0x30);
    c.A1 = unchecked(c.V0 + c.V1);
    c.V1 = unchecked((uint)(sbyte)m.ReadU8(c.A0));
    c.V0 = unchecked(c.V1 - 0x30);
    c.V0 = unchecked((uint)(c.V0 < 0xau ? 1 : 0));
    if (c.V0 != 0u) goto L1_5_58;
    c.A0 = unchecked(c.A0 + 0x1);
    c.V0 = c.A1;
    return;
L1_5_58:
    c.A0 = unchecked(c.A0 + 0x1);
    Irq.Poll(c, m);
    Dispatcher.Call(c, m, 0x80011678u);
    }

    /// <summary>
    /// Entered with V0 holding A1 * 10, so only the digit adjustment and the rest of the loop
    /// remain.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80011684(CpuContext c, IMemory m) {
    c.V0 = unchecked(c.V0 - 0x30);
    c.A1 = unchecked(c.V0 + c.V1);
    c.V1 = unchecked((uint)(sbyte)m.ReadU8(c.A0));
    c.V0 = unchecked(c.V1 - 0x30);
    c.V0 = unchecked((uint)(c.V0 < 0xau ? 1 : 0));
    if (c.V0 != 0u) goto L1_4_50;
    c.A0 = unchecked(c.A0 + 0x1);
    c.V0 = c.A1;
    return;
L1_4_50:
    c.A0 = unchecked(c.A0 + 0x1);
    Irq.Poll(c, m);
    Dispatcher.Call(c, m, 0x80011678u);
    }

    /// <summary>
    /// Entered with V1 already holding the freshly read byte and A1 the value so far; only the
    /// digit test and its two outcomes run here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80011694(CpuContext c, IMemory m) {
    c.V0 = unchecked(c.V1 - 0x30);
    c.V0 = unchecked((uint)(c.V0 < 0xau ? 1 : 0));
    if (c.V0 != 0u) goto L1_3_50;
    c.A0 = unchecked(c.A0 + 0x1);
    c.V0 = c.A1;
    return;
L1_3_50:
    c.A0 = unchecked(c.A0 + 0x1);
    Irq.Poll(c, m);
    Dispatcher.Call(c, m, 0x80011678u);
    }

    /// <summary>
    /// Walks the zero-terminated string at 0x80091620 and, for each byte c at position i, stores i
    /// at 0x801EF630 + c. For c in 0x61–0x7A it also stores i at 0x801EF630 + c - 0x20, so both
    /// cases of a letter share one position, and a later repeat of a byte overwrites the earlier
    /// position. On return A1 holds the string length and A2 points at the terminator. An empty
    /// string writes nothing and leaves A1 at 0. Example: for bytes 0x61, 0x62 the slots +0x61 and
    /// +0x41 get 0, the slots +0x62 and +0x42 get 1, and A1 ends at 2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_task0b00_path_sanitizer(CpuContext c, IMemory m) {
    c.A1 = 0u;
    c.V0 = 0x80090000u;
    c.V1 = unchecked((uint)m.ReadU8(unchecked(c.V0 + 0x1620)));
    if (c.V1 == 0u) goto L6_9_13;
    c.A2 = unchecked(c.V0 + 0x1620);
    c.V0 = 0x801F0000u;
    // A3 = 0x801EF650, and every store subtracts 0x20 from A3 + c, so the table starts at
    // 0x801EF630 and c indexes it directly.
    c.A3 = unchecked(c.V0 - 0x9B0);
    goto L4_10_68;
L1_10_67:
    c.A1 = unchecked(c.A1 + 0x1);
    Irq.Poll(c, m);
L4_10_68:
    c.A0 = unchecked(c.V1 & 0xFFu);
    c.V0 = unchecked(c.A0 + c.A3);
    // (byte)A1 keeps only the low 8 bits, so positions of 256 and above wrap.
    m.WriteU8(unchecked(c.V0 - 0x20), (byte)c.A1);
    // Only bytes 0x61–0x7A pass this unsigned range test; the second store lands 0x20 below the
    // first, in the slot for c - 0x20.
    c.V0 = unchecked(c.V1 - 0x61);
    c.V0 = unchecked((uint)(c.V0 < 0x1au ? 1 : 0));
    if (c.V0 == 0u) goto L8_15_20;
    c.V0 = unchecked(c.A0 + c.A3);
    m.WriteU8(unchecked(c.V0 - 0x40), (byte)c.A1);
    goto L7_15_29;
L8_15_20:
    c.V0 = unchecked(c.A0 + c.A3);
L7_15_29:
    c.A2 = unchecked(c.A2 + 0x1);
    c.V1 = unchecked((uint)m.ReadU8(c.A2));
    // A1 advances only when another byte follows, so the increment after the loop turns the last
    // position into the count.
    if (c.V1 != 0u) goto L1_10_67;
    c.A1 = unchecked(c.A1 + 0x1);
    return;
L6_9_13:
    c.A2 = unchecked(c.V0 + 0x1620);
    }

    /// <summary>
    /// Same table build, but V0 comes from the caller as the high part of the string address (the
    /// string is read from V0 + 0x1620), and A1 is not reset, so positions start from the caller's
    /// A1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800116B4(CpuContext c, IMemory m) {
    c.V1 = unchecked((uint)m.ReadU8(unchecked(c.V0 + 0x1620)));
    if (c.V1 == 0u) goto L6_8_13;
    c.A2 = unchecked(c.V0 + 0x1620);
    c.V0 = 0x801F0000u;
    c.A3 = unchecked(c.V0 - 0x9B0);
    goto L4_9_68;
L1_9_67:
    c.A1 = unchecked(c.A1 + 0x1);
    Irq.Poll(c, m);
L4_9_68:
    c.A0 = unchecked(c.V1 & 0xFFu);
    c.V0 = unchecked(c.A0 + c.A3);
    m.WriteU8(unchecked(c.V0 - 0x20), (byte)c.A1);
    c.V0 = unchecked(c.V1 - 0x61);
    c.V0 = unchecked((uint)(c.V0 < 0x1au ? 1 : 0));
    if (c.V0 == 0u) goto L8_14_20;
    c.V0 = unchecked(c.A0 + c.A3);
    m.WriteU8(unchecked(c.V0 - 0x40), (byte)c.A1);
    goto L7_14_29;
L8_14_20:
    c.V0 = unchecked(c.A0 + c.A3);
L7_14_29:
    c.A2 = unchecked(c.A2 + 0x1);
    c.V1 = unchecked((uint)m.ReadU8(c.A2));
    if (c.V1 != 0u) goto L1_9_67;
    c.A1 = unchecked(c.A1 + 0x1);
    return;
L6_8_13:
    c.A2 = unchecked(c.V0 + 0x1620);
    }

    /// <summary>
    /// Entered with V1 holding the first nonzero byte, A2 pointing at it and A1 holding its
    /// position; sets the table base and runs the loop.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800116C4(CpuContext c, IMemory m) {
    c.V0 = 0x801F0000u;
    c.A3 = unchecked(c.V0 - 0x9B0);
    goto L4_6_38;
L1_6_37:
    c.A1 = unchecked(c.A1 + 0x1);
    Irq.Poll(c, m);
L4_6_38:
    c.A0 = unchecked(c.V1 & 0xFFu);
    c.V0 = unchecked(c.A0 + c.A3);
    m.WriteU8(unchecked(c.V0 - 0x20), (byte)c.A1);
    c.V0 = unchecked(c.V1 - 0x61);
    c.V0 = unchecked((uint)(c.V0 < 0x1au ? 1 : 0));
    if (c.V0 == 0u) goto L8_11_20;
    c.V0 = unchecked(c.A0 + c.A3);
    m.WriteU8(unchecked(c.V0 - 0x40), (byte)c.A1);
    goto L7_11_29;
L8_11_20:
    c.V0 = unchecked(c.A0 + c.A3);
L7_11_29:
    c.A2 = unchecked(c.A2 + 0x1);
    c.V1 = unchecked((uint)m.ReadU8(c.A2));
    if (c.V1 != 0u) goto L1_6_37;
    c.A1 = unchecked(c.A1 + 0x1);
    }

    /// <summary>
    /// One loop pass entered with A0 and V1 holding the current byte, A3 the table base and A2 the
    /// byte's address. Later bytes continue at 0x800116CC through the dispatcher after A1 is
    /// advanced.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800116D0(CpuContext c, IMemory m) {
    c.V0 = unchecked(c.A0 + c.A3);
    m.WriteU8(unchecked(c.V0 - 0x20), (byte)c.A1);
    c.V0 = unchecked(c.V1 - 0x61);
    c.V0 = unchecked((uint)(c.V0 < 0x1au ? 1 : 0));
    if (c.V0 == 0u) goto L4_9_20;
    c.V0 = unchecked(c.A0 + c.A3);
    m.WriteU8(unchecked(c.V0 - 0x40), (byte)c.A1);
    goto L3_9_29;
L4_9_20:
    c.V0 = unchecked(c.A0 + c.A3);
L3_9_29:
    c.A2 = unchecked(c.A2 + 0x1);
    c.V1 = unchecked((uint)m.ReadU8(c.A2));
    if (c.V1 != 0u) goto L1_5_58;
    c.A1 = unchecked(c.A1 + 0x1);
    return;
L1_5_58:
    c.A1 = unchecked(c.A1 + 0x1);
    Irq.Poll(c, m);
    Dispatcher.Call(c, m, 0x800116CCu);
    }

    /// <summary>
    /// Entered with V0 holding the lowercase range result: nonzero makes the second store for c -
    /// 0x20, zero skips it, and the rest of the pass matches entry_800116D0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800116E0(CpuContext c, IMemory m) {
    if (c.V0 == 0u) goto L4_1_10;
    c.V0 = unchecked(c.A0 + c.A3);
    m.WriteU8(unchecked(c.V0 - 0x40), (byte)c.A1);
    goto L2_2_20;
L4_1_10:
    c.V0 = unchecked(c.A0 + c.A3);
L2_2_20:
    c.A2 = unchecked(c.A2 + 0x1);
    c.V1 = unchecked((uint)m.ReadU8(c.A2));
    if (c.V1 != 0u) goto L1_3_50;
    c.A1 = unchecked(c.A1 + 0x1);
    return;
L1_3_50:
    c.A1 = unchecked(c.A1 + 0x1);
    Irq.Poll(c, m);
    Dispatcher.Call(c, m, 0x800116CCu);
    }

    /// <summary>
    /// Entered with V0 already holding A0 + A3; it makes only the second store, then moves to the
    /// next byte.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800116E8(CpuContext c, IMemory m) {
    m.WriteU8(unchecked(c.V0 - 0x40), (byte)c.A1);
    c.A2 = unchecked(c.A2 + 0x1);
    c.V1 = unchecked((uint)m.ReadU8(c.A2));
    if (c.V1 != 0u) goto L1_2_50;
    c.A1 = unchecked(c.A1 + 0x1);
    return;
L1_2_50:
    c.A1 = unchecked(c.A1 + 0x1);
    Irq.Poll(c, m);
    Dispatcher.Call(c, m, 0x800116CCu);
    }

    /// <summary>
    /// Final step of the table build: turns the last position in A1 into the string length.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800116FC(CpuContext c, IMemory m) {
    c.A1 = unchecked(c.A1 + 0x1);
    }

    /// <summary>
    /// Forwards to gt2_main_task0b01_noop_loader, whose body is empty, so neither registers nor
    /// memory change.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80011704(CpuContext c, IMemory m) {
    gt2_main_task0b01_noop_loader(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_task0b01_noop_loader(CpuContext c, IMemory m) {
    }

    /// <summary>
    /// Copies two values from each record in a chain into 8-byte entries at 0x801DF5D0 and stores
    /// the entry count as a halfword at 0x801C93C8. It first calls 0x800100E4 with A0 = 0x80011DC4
    /// and A1 = 0. The halfword at V0+4 of the result then indexes 32-byte records based at
    /// 0x800A97D0. RA and S0–S4 are saved in a 0x28-byte frame and restored before return.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr0_task0b02_carobj_loader(CpuContext c, IMemory m) {
    // The frame holds RA at +0x24 and S4 down to S0 at +0x20 to +0x10; the restores at the end
    // read the same slots, so the two lists must change together.
    c.SP = unchecked(c.SP - 0x28);
    c.A0 = 0x80010000u;
    c.A0 = unchecked(c.A0 + 0x1DC4);
    c.A1 = 0u;
    m.WriteU32(unchecked(c.SP + 0x24), unchecked(c.RA));
    m.WriteU32(unchecked(c.SP + 0x20), unchecked(c.S4));
    m.WriteU32(unchecked(c.SP + 0x1C), unchecked(c.S3));
    m.WriteU32(unchecked(c.SP + 0x18), unchecked(c.S2));
    m.WriteU32(unchecked(c.SP + 0x14), unchecked(c.S1));
    m.WriteU32(unchecked(c.SP + 0x10), unchecked(c.S0));
    c.RA = 0x8001173Cu;
    Dispatcher.Call(c, m, 0x800100E4u);
    c.V1 = 0x800B0000u;
    // V0 from the call is used as a pointer whose halfword at +4 is the record index.
    c.V0 = unchecked((uint)m.ReadU16(unchecked(c.V0 + 0x4)));
    c.V1 = unchecked(c.V1 - 0x6830);
    // Shifting the index left by 5 multiplies it by the 32-byte record size; for index 3, S0 =
    // 0x800A97D0 + 0x60 = 0x800A9830.
    c.V0 = unchecked(c.V0 << 5);
    c.S0 = unchecked(c.V0 + c.V1);
    c.V0 = unchecked((uint)m.ReadU8(unchecked(c.S0 + 0x6)));
    c.V1 = 1u;
    c.V0 = unchecked(c.V0 & 0x3u);
    // A value of 1 in the low two bits of byte +6 marks records to skip. The loop below moves S0
    // in 0x20 steps until those bits differ, and a first record that does not match is kept as is.
    if (c.V0 != c.V1) goto L1_11_67;
    c.S3 = 0u;
    c.S0 = unchecked(c.S0 + 0x20);
    goto L25_12_54;
L24_12_52:
    c.S0 = unchecked(c.S0 + 0x20);
    Irq.Poll(c, m);
L25_12_54:
    c.V0 = unchecked((uint)m.ReadU8(unchecked(c.S0 + 0x6)));
    c.V0 = unchecked(c.V0 & 0x3u);
    if (c.V0 == c.V1) goto L24_12_52;
    // The add and subtract of 0x20 cancel, so S0 stays on the record that ended the skip.
    c.S0 = unchecked(c.S0 + 0x20);
    c.S0 = unchecked(c.S0 - 0x20);
L1_11_67:
    c.S2 = unchecked(c.S0 + 0x66);
    c.V0 = 0x801E0000u;
    c.S4 = unchecked(c.V0 - 0xA30);
    c.S3 = 0u;
    c.S1 = c.S4;
L2_15_25:
    c.A0 = unchecked(c.S0 + 0x7);
    c.RA = 0x8001179Cu;
    Dispatcher.Call(c, m, 0x80060924u);
    m.WriteU32(unchecked(c.S1 + 0x0), unchecked(c.V0));
    c.V0 = unchecked((uint)m.ReadU16(unchecked(c.S2 - 0x62)));
    c.S3 = unchecked(c.S3 + 0x1);
    // Each entry is 8 bytes: the call result at +0, the halfword from S0 + 4 at +4 and zero at +6.
    m.WriteU16(unchecked(c.S1 + 0x6), 0);
    m.WriteU16(unchecked(c.S1 + 0x4), (ushort)c.V0);
    c.V0 = unchecked((uint)m.ReadU8(c.S2));
    c.V0 = unchecked(c.V0 & 0x80u);
    c.S1 = unchecked(c.S1 + 0x8);
    // Bit 0x80 of the byte at S0 + 0x66 ends the list after the current entry is written, so the
    // marked record is included and at least one entry is always written. The next record is 0x80
    // bytes on, unlike the 0x20 step of the skip loop.
    if (c.V0 != 0u) goto L13_21_63;
    c.S2 = unchecked(c.S2 + 0x80);
    c.S0 = unchecked(c.S0 + 0x80);
    Irq.Poll(c, m);
    goto L2_15_25;
L13_21_63:
    c.V0 = 0x801D0000u;
    // S3 counts the entries written; only its low 16 bits are stored.
    m.WriteU16(unchecked(c.V0 - 0x6C38), (ushort)c.S3);
    // After S3 is sign-extended from 16 bits, the +4 halfword of one more entry, at index S3 just
    // past the list, is set to the last entry's +4 value plus 4. For 3 entries, the value read at
    // 0x801DF5D0 + 0x10 + 4, plus 4, goes to 0x801DF5D0 + 0x18 + 4.
    c.V0 = unchecked(c.S3 << 16);
    c.V0 = unchecked((uint)((int)(c.V0) >> 16));
    c.V1 = unchecked(c.V0 << 3);
    c.V0 = unchecked(c.V0 - 0x1);
    c.V0 = unchecked(c.V0 << 3);
    c.V0 = unchecked(c.V0 + c.S4);
    c.V0 = unchecked((uint)m.ReadU16(unchecked(c.V0 + 0x4)));
    c.V1 = unchecked(c.V1 + c.S4);
    c.V0 = unchecked(c.V0 + 0x4);
    m.WriteU16(unchecked(c.V1 + 0x4), (ushort)c.V0);
    c.RA = m.ReadU32(unchecked(c.SP + 0x24));
    c.S4 = m.ReadU32(unchecked(c.SP + 0x20));
    c.S3 = m.ReadU32(unchecked(c.SP + 0x1C));
    c.S2 = m.ReadU32(unchecked(c.SP + 0x18));
    c.S1 = m.ReadU32(unchecked(c.SP + 0x14));
    c.S0 = m.ReadU32(unchecked(c.SP + 0x10));
    c.SP = unchecked(c.SP + 0x28);
    }

}
