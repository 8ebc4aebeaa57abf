/*
 * These routines set up and advance a structure whose signed halfword at offset 76 is a step
 * counter, and fill caller-supplied records from that structure and from other parameter blocks.
 * func_80048D14 builds the structure from a descriptor: it copies a 28-byte global template,
 * overlays descriptor fields, and sets the halfwords at 24 and 76 to -1. It must run before the
 * next two routines can rely on the counter and the flags at 78. func_80048E14 makes two calls on
 * the structure and advances the counter at 76. func_80048E84 reads that counter and those flags
 * to decide which calls fill its record, func_800490F8 fills a record from a parameter block, and
 * func_80049274 advances a counter clamped to a stored limit. All of them work on a MIPS-style
 * register context and take any fifth or later argument from the caller's stack area starting at
 * SP+16.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Takes the destination structure in A0 and a descriptor in A1. Its writes come only from the
    /// descriptor, the 28-byte global template at base-21532, and the global block right after the
    /// template at base-21504.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80048D14(CpuContext c, IMemory m)
    {
        // RA and S0–S3 are saved in the 40-byte frame and restored at the end, so the caller gets
        // them back unchanged even though this routine reuses them and overwrites RA for the call.
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A1;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = 2147876864u;
        c.A1 = 2147876864u;
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 24u, c.S2);
        // Descriptor halfword 24 becomes the flags at destination offset 78, which func_80048E84
        // tests with masks 3 and 4.
        c.V0 = m.ReadU16(c.S0 + 24u);
        c.A1 = c.A1 - 21504u;
        m.WriteU16(c.S1 + 78u, (ushort)c.V0);
        c.V1 = m.ReadU16(c.S0 + 30u);
        // Descriptor halfword 30 is written into the template at offset 4 before the template is
        // copied below, so it also lands at destination offset 4. It is also written at offset 2
        // of the block after the template, which is passed to the call.
        c.V0 = c.S3 - 21532u;
        m.WriteU16(c.V0 + 4u, (ushort)c.V1);
        c.V0 = m.ReadU16(c.S0 + 30u);
        c.S2 = c.S1 + 28u;
        m.WriteU16(c.A1 + 2u, (ushort)c.V0);
        // The call receives the destination's sub-block at offset 28, the block after the template
        // and descriptor word 8. After it returns, descriptor word 12 goes 20 bytes into that
        // sub-block, which is destination offset 48.
        c.A2 = m.ReadU32(c.S0 + 8u);
        c.A0 = c.S2;
        c.RA = 2147781996u;
        Dispatcher.Call(c, m, 2147927136u);
        c.V0 = m.ReadU32(c.S0 + 12u);
        m.WriteU32(c.S2 + 20u, c.V0);
        // Copies the template's seven words to destination offsets 0–27, then overwrites parts of
        // them: words 8 and 12 from descriptor words 0 and 4, halfword 24 with -1, and halfword 0
        // from descriptor halfword 28.
        c.T2 = c.S3 - 21532u;
        c.A3 = m.ReadU32(c.T2);
        c.T0 = m.ReadU32(c.T2 + 4u);
        c.T1 = m.ReadU32(c.T2 + 8u);
        m.WriteU32(c.S1, c.A3);
        m.WriteU32(c.S1 + 4u, c.T0);
        m.WriteU32(c.S1 + 8u, c.T1);
        c.A3 = m.ReadU32(c.T2 + 12u);
        c.T0 = m.ReadU32(c.T2 + 16u);
        c.T1 = m.ReadU32(c.T2 + 20u);
        m.WriteU32(c.S1 + 12u, c.A3);
        m.WriteU32(c.S1 + 16u, c.T0);
        m.WriteU32(c.S1 + 20u, c.T1);
        c.A3 = m.ReadU32(c.T2 + 24u);
        m.WriteU32(c.S1 + 24u, c.A3);
        c.V0 = m.ReadU32(c.S0);
        m.WriteU32(c.S1 + 8u, c.V0);
        c.V0 = m.ReadU32(c.S0 + 4u);
        m.WriteU32(c.S1 + 12u, c.V0);
        c.V0 = m.ReadU16(c.S0 + 28u);
        // Truncated to 0xFFFF, which reads back as -1 when signed. At offset 76 this is the
        // counter value that func_80048E14 never changes.
        c.V1 = uint.MaxValue;
        m.WriteU16(c.S1 + 24u, (ushort)c.V1);
        m.WriteU16(c.S1, (ushort)c.V0);
        // Word 68 is the value func_80048E84 passes in A1 on each flag path. The structure address
        // plus 72 is what it passes as A0 to its first call.
        c.V0 = m.ReadU32(c.S0 + 16u);
        m.WriteU32(c.S1 + 68u, c.V0);
        c.V0 = m.ReadU32(c.S0 + 20u);
        m.WriteU16(c.S1 + 76u, (ushort)c.V1);
        m.WriteU32(c.S1 + 72u, c.V0);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Calls one routine on the sub-block at offset 28 and another on the structure itself, then
    /// advances the counter at offset 76.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80048E14(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.RA);
        c.A0 = c.S0 + 28u;
        c.RA = 2147782188u;
        Dispatcher.Call(c, m, 2147927424u);
        c.A0 = c.S0;
        c.RA = 2147782196u;
        Dispatcher.Call(c, m, 2147925604u);
        // Counter rules: 0 and above counts up and stops at 16, -1 stays unchanged, and -2 or
        // below counts up toward -1. For example 15→16, 16→17 clamped back to 16, -3→-2, -2→-1,
        // and -1 is left as it is.
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 76u);
        c.V1 = m.ReadU16(c.S0 + 76u);
        if ((int)c.V0 >= 0) {
        c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);
        c.V0 = c.V1 + 1u;
        m.WriteU16(c.S0 + 76u, (ushort)c.V0);
        // The shift pair sign-extends the stored halfword so that the compare with 17 is signed.
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)((int)c.V0 < 17 ? 1 : 0);
            // Both branches set V0 to 16, but only the branch for a value of 17 or more stores it
            // back.
            if (c.V0 != 0u) {
                c.V0 = 16u;
            } else {
                c.V0 = 16u;
                m.WriteU16(c.S0 + 76u, (ushort)c.V0);
            }
        } else {
        c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);
            // The sum is stored only when the old value is below -1. At exactly -1 it is computed
            // but not written.
            if (c.V0 == 0u) {
                c.V0 = c.V1 + 1u;
            } else {
                c.V0 = c.V1 + 1u;
                m.WriteU16(c.S0 + 76u, (ushort)c.V0);
            }
        }
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// A0 is the structure, A1 a destination address kept in S2, A2 and A3 two coordinates kept in
    /// S5 and S6. The record kept in S0 is the fifth argument, at the caller's SP+16 (this frame is
    /// 128 bytes).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80048E84(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 128u;
        m.WriteU32(c.SP + 108u, c.S3);
        c.S3 = c.A0;
        m.WriteU32(c.SP + 104u, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 116u, c.S5);
        m.WriteU32(c.SP + 120u, c.S6);
        c.S6 = c.A3;
        m.WriteU32(c.SP + 124u, c.RA);
        m.WriteU32(c.SP + 112u, c.S4);
        m.WriteU32(c.SP + 100u, c.S1);
        m.WriteU32(c.SP + 96u, c.S0);
        // A counter of -2 or below becomes its ones' complement (-n-1), so -3 gives 2 and -2 gives
        // 1. Values -1 and 0 fail the positive test and skip the block, while 1–16 pass unchanged.
        c.A3 = (uint)(short)m.ReadU16(c.S3 + 76u);
        c.S0 = m.ReadU32(c.SP + 144u);
        c.V0 = (uint)((int)c.A3 < -1 ? 1 : 0);
        if (c.V0 == 0u) {
        c.S5 = c.A2;
        } else {
        c.S5 = c.A2;
        c.A3 = ~(0u | c.A3);
        }
        if ((int)c.A3 <= 0) {
        c.V1 = 4288610304u;
        c.A0 = c.S3 + 28u;
        } else {
        // Clears bits 21 and 22 of record word 12 with mask 0xFF9FFFFF, then sets bit 21.
        // func_800490F8 writes the same two bits from its own argument.
        c.V1 = 4288610304u;
        c.V1 = c.V1 | 65535u;
        c.A0 = c.S3 + 72u;
        c.A1 = 2147876864u;
        c.A1 = c.A1 - 21476u;
        // A2 = 16 - A3, so a counter of 16 gives 0 and a counter of 1 gives 15. The call gets the
        // structure address plus 72, a global block and 16, and its result goes to record offset
        // 20.
        c.A2 = 16u;
        c.A2 = c.A2 - c.A3;
        c.V0 = m.ReadU32(c.S0 + 12u);
        c.A3 = 16u;
        m.WriteU32(c.S0 + 16u, c.S2);
        c.V0 = c.V0 & c.V1;
        c.V1 = 2097152u;
        c.V0 = c.V0 | c.V1;
        m.WriteU32(c.S0 + 12u, c.V0);
        c.RA = 2147782412u;
        Dispatcher.Call(c, m, 2147923272u);
        m.WriteU32(c.S0 + 20u, c.V0);
        // Three-way choice on flags & 3: 0 takes the first path, 1 the innermost else, and 2 or 3
        // the middle path.
        c.V0 = m.ReadU16(c.S3 + 78u);
        c.V0 = c.V0 & 3u;
        if (c.V0 == 0u) {
        c.S1 = 1u;
        c.A0 = c.S0;
        c.A1 = 2149384192u;
        c.A1 = c.A1 - 28336u;
        c.RA = 2147782572u;
        Dispatcher.Call(c, m, 2147998336u);
        c.A0 = c.S0;
        c.A1 = m.ReadU32(c.S3 + 68u);
        c.A2 = 1u;
        c.RA = 2147782588u;
        Dispatcher.Call(c, m, 2147921212u);
        // X is S5 plus the signed halfword at structure offset 0, minus the previous call's result
        // plus 6. Y is S6+13 and the stack argument is 1.
        c.A0 = c.S0;
        c.A3 = c.S6 + 13u;
        c.A2 = (uint)(short)m.ReadU16(c.S3);
        c.V0 = c.V0 + 6u;
        m.WriteU32(c.SP + 16u, c.S1);
        c.A1 = m.ReadU32(c.S3 + 68u);
        c.A2 = c.S5 + c.A2;
        c.A2 = c.A2 - c.V0;
        c.RA = 2147782624u;
        Dispatcher.Call(c, m, 2147921040u);
        c.A0 = c.S3 + 28u;
        } else {
        c.S1 = 1u;
            if (c.V0 != c.S1) {
        c.A0 = c.S0;
        c.A1 = 2149384192u;
        c.A1 = c.A1 - 28384u;
        c.RA = 2147782644u;
        Dispatcher.Call(c, m, 2147998336u);
        c.A0 = c.S0;
        // X is S5 plus the signed halfword at offset 0, minus 6, and Y is S6+9. The stack
        // arguments are 1, -2 (4294967294) and 0.
        c.A3 = c.S6 + 9u;
        c.A2 = (uint)(short)m.ReadU16(c.S3);
        c.V0 = 4294967294u;
        m.WriteU32(c.SP + 16u, c.S1);
        m.WriteU32(c.SP + 20u, c.V0);
        m.WriteU32(c.SP + 24u, 0u);
        c.A1 = m.ReadU32(c.S3 + 68u);
        c.A2 = c.S5 + c.A2;
        c.A2 = c.A2 - 6u;
        c.RA = 2147782688u;
        Dispatcher.Call(c, m, 2147922308u);
        c.A0 = c.S3 + 28u;
            } else {
        c.A0 = c.S0;
        c.A1 = 2149384192u;
        c.A1 = c.A1 - 28384u;
        c.RA = 2147782456u;
        Dispatcher.Call(c, m, 2147998336u);
        // Fills the local buffer at SP+32 from structure word 68 and passes it on with 6 and 5.
        // The returned value plus 6 is subtracted from X as in the flags-0 path, and 6, 5, 0, 0 go
        // on the stack.
        c.A1 = m.ReadU32(c.S3 + 68u);
        c.A0 = c.SP + 32u;
        c.RA = 2147782468u;
        Dispatcher.Call(c, m, 2147911476u);
        c.A0 = c.S0;
        c.A1 = c.SP + 32u;
        c.A2 = 6u;
        c.A3 = 5u;
        m.WriteU32(c.SP + 16u, 0u);
        c.RA = 2147782492u;
        Dispatcher.Call(c, m, 2147922784u);
        c.A0 = c.S0;
        c.A1 = c.SP + 32u;
        c.A3 = c.S6 + 9u;
        c.A2 = (uint)(short)m.ReadU16(c.S3);
        c.V1 = 6u;
        m.WriteU32(c.SP + 16u, c.V1);
        c.V1 = 5u;
        c.V0 = c.V0 + 6u;
        m.WriteU32(c.SP + 20u, c.V1);
        m.WriteU32(c.SP + 24u, 0u);
        m.WriteU32(c.SP + 28u, 0u);
        c.A2 = c.S5 + c.A2;
        c.A2 = c.A2 - c.V0;
        c.RA = 2147782548u;
        Dispatcher.Call(c, m, 2147922456u);
        c.A0 = c.S3 + 28u;
            }
        }
        }
        // Every path, including the skipped block, arrives here with A0 set to the sub-block at
        // offset 28. The call gets S2, S5+6 and S6+9, with the record as its stack argument.
        c.A1 = c.S2;
        c.A2 = c.S5 + 6u;
        c.A3 = c.S6 + 9u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.RA = 2147782712u;
        Dispatcher.Call(c, m, 2147927516u);
        // Y is S6 minus half the signed halfword at structure offset 2. The <<16 then arithmetic
        // >>17 sign-extends and halves it, so 20 gives 10 and 0xFFEC (-20) gives -10; with S6 =
        // 100 and 20, Y is 90.
        c.A0 = c.S3;
        c.S4 = c.S2 + 4u;
        c.A1 = c.S4;
        c.A3 = (uint)m.ReadU16(c.S3 + 2u);
        c.A2 = c.S5;
        c.A3 = c.A3 << 16;
        c.A3 = (uint)((int)c.A3 >> 17);
        c.A3 = c.S6 - c.A3;
        c.RA = 2147782748u;
        Dispatcher.Call(c, m, 2147925748u);
        c.A0 = c.S4;
        c.A1 = 544u;
        c.RA = 2147782760u;
        Dispatcher.Call(c, m, 2147998276u);
        c.V0 = m.ReadU16(c.S3 + 78u);
        c.V0 = c.V0 & 4u;
        // With flag bit 4 set, words 8, 12 and 20 are held in S0–S2 while they are replaced by the
        // combined constant, 0 and 0. The call pair is then repeated with 576 instead of 544, and
        // the saved words are written back. S0 no longer holds the record by this point.
        if (c.V0 == 0u) {
        c.V0 = 46137344u;
        } else {
        c.V0 = 46137344u;
        c.V0 = c.V0 | 49344u;
        c.A0 = c.S3;
        c.A1 = c.S4;
        c.S0 = m.ReadU32(c.S3 + 8u);
        c.S1 = m.ReadU32(c.S3 + 12u);
        c.S2 = m.ReadU32(c.S3 + 20u);
        c.A3 = (uint)m.ReadU16(c.S3 + 2u);
        c.A2 = c.S5;
        m.WriteU32(c.S3 + 8u, c.V0);
        m.WriteU32(c.S3 + 12u, 0u);
        m.WriteU32(c.S3 + 20u, 0u);
        c.A3 = c.A3 << 16;
        c.A3 = (uint)((int)c.A3 >> 17);
        c.A3 = c.S6 - c.A3;
        c.RA = 2147782840u;
        Dispatcher.Call(c, m, 2147925748u);
        c.A0 = c.S4;
        c.A1 = 576u;
        c.RA = 2147782852u;
        Dispatcher.Call(c, m, 2147998276u);
        m.WriteU32(c.S3 + 8u, c.S0);
        m.WriteU32(c.S3 + 12u, c.S1);
        m.WriteU32(c.S3 + 20u, c.S2);
        }
        c.RA = m.ReadU32(c.SP + 124u);
        c.S6 = m.ReadU32(c.SP + 120u);
        c.S5 = m.ReadU32(c.SP + 116u);
        c.S4 = m.ReadU32(c.SP + 112u);
        c.S3 = m.ReadU32(c.SP + 108u);
        c.S2 = m.ReadU32(c.SP + 104u);
        c.S1 = m.ReadU32(c.SP + 100u);
        c.S0 = m.ReadU32(c.SP + 96u);
        c.SP = c.SP + 128u;
    }

    /// <summary>
    /// A0 (S5) is a source whose word 0 fills a local buffer, A1 is stored at record offset 16, A2
    /// (S2) is the record, A3 (S4) is X. Y (S6), a parameter block (S3) and a two-bit value (S0)
    /// come from the caller's SP+16, +20 and +24.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800490F8(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 80u;
        m.WriteU32(c.SP + 60u, c.S3);
        c.S3 = m.ReadU32(c.SP + 100u);
        m.WriteU32(c.SP + 68u, c.S5);
        c.S5 = c.A0;
        m.WriteU32(c.SP + 52u, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 56u, c.S2);
        c.S2 = c.A2;
        m.WriteU32(c.SP + 64u, c.S4);
        c.S4 = c.A3;
        m.WriteU32(c.SP + 72u, c.S6);
        c.S6 = m.ReadU32(c.SP + 96u);
        m.WriteU32(c.SP + 76u, c.RA);
        m.WriteU32(c.SP + 48u, c.S0);
        c.A1 = m.ReadU32(c.S3 + 16u);
        c.S0 = m.ReadU32(c.SP + 104u);
        c.A0 = c.S2;
        c.RA = 2147782980u;
        Dispatcher.Call(c, m, 2147998336u);
        c.V1 = 4288610304u;
        c.V1 = c.V1 | 65535u;
        // Same bit field as in func_80048E84: (S0 & 3) << 21 replaces bits 21–22 of record word
        // 12, so 2 sets 0x400000.
        c.S0 = c.S0 & 3u;
        c.V0 = m.ReadU32(c.S2 + 12u);
        c.S0 = c.S0 << 21;
        m.WriteU32(c.S2 + 16u, c.S1);
        c.V0 = c.V0 & c.V1;
        c.V0 = c.V0 | c.S0;
        m.WriteU32(c.S2 + 12u, c.V0);
        c.A1 = m.ReadU32(c.S5);
        c.A0 = c.SP + 32u;
        c.RA = 2147783028u;
        Dispatcher.Call(c, m, 2147911476u);
        // The call gets the buffer and parameter halfwords 8 and 10, and its result is subtracted
        // from X for the next call. That call takes the same two halfwords on the stack, and
        // parameter word 0 is first stored at record offset 20.
        c.A0 = c.S2;
        c.A2 = (uint)(short)m.ReadU16(c.S3 + 8u);
        c.A3 = (uint)(short)m.ReadU16(c.S3 + 10u);
        c.A1 = c.SP + 32u;
        m.WriteU32(c.SP + 16u, 0u);
        c.RA = 2147783052u;
        Dispatcher.Call(c, m, 2147922784u);
        c.A0 = c.S2;
        c.V1 = m.ReadU32(c.S3);
        c.A1 = c.SP + 32u;
        m.WriteU32(c.S2 + 20u, c.V1);
        c.V1 = (uint)(short)m.ReadU16(c.S3 + 8u);
        c.A2 = c.S4 - c.V0;
        m.WriteU32(c.SP + 16u, c.V1);
        c.V0 = (uint)(short)m.ReadU16(c.S3 + 10u);
        c.A3 = c.S6;
        m.WriteU32(c.SP + 24u, 0u);
        m.WriteU32(c.SP + 28u, 0u);
        m.WriteU32(c.SP + 20u, c.V0);
        c.RA = 2147783104u;
        Dispatcher.Call(c, m, 2147922456u);
        // The second part runs only when the signed halfword at S5+4 is 0 or more.
        c.V0 = (uint)(short)m.ReadU16(c.S5 + 4u);
        if ((int)c.V0 < 0) {
        c.A0 = c.SP + 32u;
        } else {
        c.A0 = c.SP + 32u;
        // X is reduced by parameter halfword 12. The call's result is kept in S1, and later X = S4
        // + S1 + 6, so a result of 30 with S4 = 50 gives 86.
        c.S0 = 2149318656u;
        c.S0 = c.S0 + 27728u;
        c.V0 = (uint)(short)m.ReadU16(c.S3 + 12u);
        c.A1 = c.S0;
        c.S4 = c.S4 - c.V0;
        c.RA = 2147783144u;
        Dispatcher.Call(c, m, 2148060892u);
        c.A0 = c.S2;
        c.A1 = c.S0;
        c.A2 = c.S4;
        c.A3 = c.S6;
        c.V0 = m.ReadU32(c.S3 + 4u);
        c.S0 = 1u;
        m.WriteU32(c.S2 + 20u, c.V0);
        m.WriteU32(c.SP + 16u, c.S0);
        c.RA = 2147783180u;
        Dispatcher.Call(c, m, 2147921040u);
        c.A0 = c.SP + 32u;
        // Fills the local buffer again from a second global and the halfword at S5+4, then passes
        // it with parameter halfword 14 on the stack.
        c.A1 = 2147876864u;
        c.A1 = c.A1 - 22428u;
        c.A2 = (uint)(short)m.ReadU16(c.S5 + 4u);
        c.S1 = c.V0;
        c.RA = 2147783204u;
        Dispatcher.Call(c, m, 2148060980u);
        c.A0 = c.S2;
        c.A1 = c.SP + 32u;
        c.A2 = c.S4 + c.S1;
        c.A2 = c.A2 + 6u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.V0 = (uint)(short)m.ReadU16(c.S3 + 14u);
        c.A3 = c.S6;
        m.WriteU32(c.SP + 24u, 0u);
        m.WriteU32(c.SP + 20u, c.V0);
        c.RA = 2147783244u;
        Dispatcher.Call(c, m, 2147921728u);
        }
        c.RA = m.ReadU32(c.SP + 76u);
        c.S6 = m.ReadU32(c.SP + 72u);
        c.S5 = m.ReadU32(c.SP + 68u);
        c.S4 = m.ReadU32(c.SP + 64u);
        c.S3 = m.ReadU32(c.SP + 60u);
        c.S2 = m.ReadU32(c.SP + 56u);
        c.S1 = m.ReadU32(c.SP + 52u);
        c.S0 = m.ReadU32(c.SP + 48u);
        c.SP = c.SP + 80u;
    }

    /// <summary>
    /// A0 points to a halfword limit at offset 0 and a signed counter at offset 2. Negative
    /// counters follow the same rules as func_80048E14.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80049274(CpuContext c, IMemory m)
    {
        // At 0 or above the counter is incremented and clamped to the limit. For a limit of 10,
        // 9→10 and 10→11→10. At -1 it returns without writing, and below -1 it stores the
        // incremented value.
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 2u);
        c.V1 = m.ReadU16(c.A0 + 2u);
        if ((int)c.V0 >= 0) {
        c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);
        } else {
        c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = c.V1 + 1u;
                return;
            }
        c.V0 = c.V1 + 1u;
        m.WriteU16(c.A0 + 2u, (ushort)c.V0);
        return;
        }
        c.V0 = c.V1 + 1u;
        m.WriteU16(c.A0 + 2u, (ushort)c.V0);
        // The signed new value is compared with the signed limit. When it is not below the limit,
        // the limit's raw bits are stored in its place.
        c.V0 = c.V0 << 16;
        c.V1 = (uint)(short)m.ReadU16(c.A0);
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        c.V1 = m.ReadU16(c.A0);
        if (c.V0 == 0u) {
        m.WriteU16(c.A0 + 2u, (ushort)c.V1);
        }
    }
}
