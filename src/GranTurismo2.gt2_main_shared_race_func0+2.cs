/*
 * Fills a caller-supplied buffer of 8-byte entries from a large state block, picks the fill rule
 * by a selector below 17, and returns in V0 the number of entries written, or all-ones (-1) when
 * nothing applies. gt2_main_shared_race_func0 builds a 96-byte frame that saves RA and S0–S6. It
 * keeps the block pointer (A0) in S4, the output pointer (A2) in S2 and the pending result in S0,
 * then reads a code address for selector A1 from a word table in emulated memory and runs the
 * matching case inline. An address with no inline case goes to Dispatcher.Call, and that target
 * must finish the frame itself. entry_8005FCF4 and entry_8005FD6C repeat the case bodies for those
 * two addresses and then run the same epilogue, so they work only when entered inside that frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
namespace Recompiled;
public static partial class GranTurismo2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_race_func0(CpuContext c, IMemory m) {
        // Opens a 96-byte frame. Callee-saved registers go at SP+64..SP+92, and SP+16..SP+63 stays
        // free as scratch; one case uses that space for three 16-byte arrays.
        c.SP = c.SP - 96u;
        m.WriteU32(c.SP + 80u, c.S4);
        c.S4 = c.A0;
        m.WriteU32(c.SP + 72u, c.S2);
        c.S2 = c.A2;
        m.WriteU32(c.SP + 64u, c.S0);
        // Default result. All-ones (-1 as signed) is returned whenever no entry is produced,
        // including for selectors of 17 or more.
        c.S0 = uint.MaxValue;
        // The compare is unsigned, so a selector that would be negative as a signed value also
        // counts as out of range.
        c.V0 = (uint)(c.A1 < 17u ? 1 : 0);
        m.WriteU32(c.SP + 92u, c.RA);
        m.WriteU32(c.SP + 88u, c.S6);
        m.WriteU32(c.SP + 84u, c.S5);
        m.WriteU32(c.SP + 76u, c.S3);
        // S1 is saved on both paths because the shared epilogue restores it either way.
        if (c.V0 == 0u) {
            m.WriteU32(c.SP + 68u, c.S1);
        } else {
            m.WriteU32(c.SP + 68u, c.S1);
            // Each selector from 0 to 16 picks one 32-bit code address from a word table in
            // emulated memory, 4 bytes per selector. The switch runs the targets it knows inline.
            c.V0 = 2148073472u;
            c.V0 = c.V0 - 1576u;
            c.V1 = c.A1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            uint a = c.V0;
            switch (a) {
                // Needs the signed halfword count at S4+6064 to be at least 3. Below that, nothing
                // is written and the result stays -1.
                case 2147876084u:
                    c.V1 = (uint)(short)m.ReadU16(c.S4 + 6064u);
                    c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                    if (c.V0 != 0u) {
                        break;
                    }
                    // Output here is two 8-byte entries, each with halfwords at +0, +2 and +4.
                    // Source bytes are widened to halfwords without sign.
                    c.V0 = (uint)m.ReadU8(c.S4 + 96u);
                    m.WriteU16(c.S2 + 0u, (ushort)c.V0);
                    // Record address = S4 + 2440 + 76 × count, built as ((count×5)×4 − count)×4.
                    // For example, count 3 gives 228 + 2440 = 2668. The count itself picks the
                    // record; there is no loop index.
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + 2440u;
                    c.V0 = c.S4 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.V0 + 30u);
                    m.WriteU16(c.S2 + 4u, (ushort)c.V1);
                    c.V1 = (uint)m.ReadU8(c.V0 + 29u);
                    m.WriteU16(c.S2 + 2u, (ushort)c.V1);
                    c.V1 = (uint)m.ReadU8(c.S4 + 97u);
                    m.WriteU16(c.S2 + 8u, (ushort)c.V1);
                    c.V1 = (uint)m.ReadU8(c.V0 + 33u);
                    m.WriteU16(c.S2 + 12u, (ushort)c.V1);
                    c.V0 = (uint)m.ReadU8(c.V0 + 32u);
                    // Two entries were written, so the result is 2.
                    c.S0 = 2u;
                    m.WriteU16(c.S2 + 10u, (ushort)c.V0);
                    break;
                // Same shape as the previous case, but with a threshold of 2 and other offsets:
                // block +92/+93 and record +19, +20, +22, +23.
                case 2147876204u:
                    c.V1 = (uint)(short)m.ReadU16(c.S4 + 6064u);
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    if (c.V0 != 0u) {
                        break;
                    }
                    c.V0 = (uint)m.ReadU8(c.S4 + 92u);
                    m.WriteU16(c.S2 + 0u, (ushort)c.V0);
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + 2440u;
                    c.V0 = c.S4 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.V0 + 20u);
                    m.WriteU16(c.S2 + 4u, (ushort)c.V1);
                    c.V1 = (uint)m.ReadU8(c.V0 + 19u);
                    m.WriteU16(c.S2 + 2u, (ushort)c.V1);
                    c.V1 = (uint)m.ReadU8(c.S4 + 93u);
                    m.WriteU16(c.S2 + 8u, (ushort)c.V1);
                    c.V1 = (uint)m.ReadU8(c.V0 + 23u);
                    m.WriteU16(c.S2 + 12u, (ushort)c.V1);
                    c.V0 = (uint)m.ReadU8(c.V0 + 22u);
                    c.S0 = 2u;
                    m.WriteU16(c.S2 + 10u, (ushort)c.V0);
                    break;
                // Requires a positive count at S4+6064. Bytes come from block +100/+104 and record
                // +39/+53.
                case 2147876324u:
                    c.V1 = (uint)(short)m.ReadU16(c.S4 + 6064u);
                    c.V0 = (uint)((int)c.V1 > 0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.A0 = 1u;
                        break;
                    }
                    c.V0 = (uint)m.ReadU8(c.S4 + 100u);
                    m.WriteU16(c.S2 + 0u, (ushort)c.V0);
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + 2440u;
                    c.V0 = c.S4 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.V0 + 39u);
                    // In this case the middle halfword of both entries is the constant 1 instead
                    // of a record byte, and A0 holds that 1 for both stores.
                    c.A0 = 1u;
                    m.WriteU16(c.S2 + 2u, (ushort)c.A0);
                    m.WriteU16(c.S2 + 4u, (ushort)c.V1);
                    c.V1 = (uint)m.ReadU8(c.S4 + 104u);
                    m.WriteU16(c.S2 + 8u, (ushort)c.V1);
                    c.V0 = (uint)m.ReadU8(c.V0 + 53u);
                    c.S0 = 2u;
                    m.WriteU16(c.S2 + 10u, (ushort)c.A0);
                    m.WriteU16(c.S2 + 12u, (ushort)c.V0);
                    break;
                // There is no count check here. The helper at the dispatched address gets the
                // block in A0 and decides; if it returns zero in V0, the result stays -1.
                case 2147876416u:
                    c.A0 = c.S4;
                    c.RA = 2147876424u;
                    Dispatcher.Call(c, m, 2147874816u);
                    if (c.V0 == 0u) {
                        c.A0 = 1u;
                        break;
                    }
                    c.A0 = 1u;
                    c.V0 = (uint)m.ReadU8(c.S4 + 102u);
                    c.V1 = (uint)(short)m.ReadU16(c.S4 + 6064u);
                    m.WriteU16(c.S2 + 0u, (ushort)c.V0);
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + 2440u;
                    c.V0 = c.S4 + c.V0;
                    // Uses the same 76-byte record layout as the other S4+6064 cases, at offsets
                    // +46 and +60, with block bytes +102/+106 and middle halfwords fixed at 1.
                    c.V1 = (uint)m.ReadU8(c.V0 + 46u);
                    m.WriteU16(c.S2 + 2u, (ushort)c.A0);
                    m.WriteU16(c.S2 + 4u, (ushort)c.V1);
                    c.V1 = (uint)m.ReadU8(c.S4 + 106u);
                    m.WriteU16(c.S2 + 8u, (ushort)c.V1);
                    c.V0 = (uint)m.ReadU8(c.V0 + 60u);
                    c.S0 = 2u;
                    m.WriteU16(c.S2 + 10u, (ushort)c.A0);
                    m.WriteU16(c.S2 + 12u, (ushort)c.V0);
                    break;
                // Requires a positive count. Bytes come from block +90/+91 and record +9, +10,
                // +12, +13.
                case 2147876508u:
                    c.V1 = (uint)(short)m.ReadU16(c.S4 + 6064u);
                    c.V0 = (uint)((int)c.V1 > 0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.V0 = (uint)m.ReadU8(c.S4 + 90u);
                    m.WriteU16(c.S2 + 0u, (ushort)c.V0);
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + 2440u;
                    c.V0 = c.S4 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.V0 + 10u);
                    m.WriteU16(c.S2 + 4u, (ushort)c.V1);
                    c.V1 = (uint)m.ReadU8(c.V0 + 9u);
                    m.WriteU16(c.S2 + 2u, (ushort)c.V1);
                    c.V1 = (uint)m.ReadU8(c.S4 + 91u);
                    m.WriteU16(c.S2 + 8u, (ushort)c.V1);
                    c.V1 = (uint)m.ReadU8(c.V0 + 13u);
                    m.WriteU16(c.S2 + 12u, (ushort)c.V1);
                    c.V0 = (uint)m.ReadU8(c.V0 + 12u);
                    c.S0 = 2u;
                    m.WriteU16(c.S2 + 10u, (ushort)c.V0);
                    break;
                // Needs count ≥ 3. Every byte has 128 subtracted before it is stored, which turns
                // a biased byte into a signed halfword: 200 becomes 72, and 100 becomes −28
                // (0xFFE4).
                case 2147876628u:
                    c.A0 = (uint)(short)m.ReadU16(c.S4 + 6064u);
                    c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
                    if (c.V0 != 0u) {
                        break;
                    }
                    c.V1 = c.A0 << 2;
                    c.V1 = c.V1 + c.A0;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 - c.A0;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + 2440u;
                    c.V0 = (uint)m.ReadU8(c.S4 + 94u);
                    c.V1 = c.S4 + c.V1;
                    c.V0 = c.V0 - 128u;
                    m.WriteU16(c.S2 + 0u, (ushort)c.V0);
                    c.V0 = (uint)m.ReadU8(c.V1 + 16u);
                    c.V0 = c.V0 - 128u;
                    m.WriteU16(c.S2 + 4u, (ushort)c.V0);
                    c.V0 = (uint)m.ReadU8(c.V1 + 15u);
                    c.V0 = c.V0 - 128u;
                    m.WriteU16(c.S2 + 2u, (ushort)c.V0);
                    c.V0 = (uint)m.ReadU8(c.S4 + 95u);
                    c.V0 = c.V0 - 128u;
                    m.WriteU16(c.S2 + 8u, (ushort)c.V0);
                    c.V0 = (uint)m.ReadU8(c.V1 + 18u);
                    c.V0 = c.V0 - 128u;
                    m.WriteU16(c.S2 + 12u, (ushort)c.V0);
                    c.V0 = (uint)m.ReadU8(c.V1 + 17u);
                    c.S0 = 2u;
                    c.V0 = c.V0 - 128u;
                    m.WriteU16(c.S2 + 10u, (ushort)c.V0);
                    break;
                case 2147876772u:
                    c.V1 = (uint)(short)m.ReadU16(c.S4 + 6064u);
                    c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                    if (c.V0 != 0u) {
                        break;
                    }
                    c.V0 = (uint)m.ReadU8(c.S4 + 108u);
                    m.WriteU16(c.S2 + 0u, (ushort)c.V0);
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + 2440u;
                    c.V0 = c.S4 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.V0 + 67u);
                    c.A0 = 1u;
                    m.WriteU16(c.S2 + 2u, (ushort)c.A0);
                    m.WriteU16(c.S2 + 4u, (ushort)c.V1);
                    c.V1 = (uint)m.ReadU8(c.S4 + 109u);
                    m.WriteU16(c.S2 + 8u, (ushort)c.V1);
                    c.V0 = (uint)m.ReadU8(c.V0 + 71u);
                    c.S0 = 2u;
                    m.WriteU16(c.S2 + 10u, (ushort)c.A0);
                    m.WriteU16(c.S2 + 12u, (ushort)c.V0);
                    break;
                // Uses a separate count at S4+6068, which must be positive, and 16-byte records at
                // S4 + 2792 + 16 × count. Middle halfwords are fixed at 1.
                case 2147876872u:
                    c.V1 = (uint)(short)m.ReadU16(c.S4 + 6068u);
                    c.V0 = (uint)((int)c.V1 > 0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V1 = c.V1 << 4;
                        break;
                    }
                    c.V1 = c.V1 << 4;
                    c.V1 = c.V1 + 2792u;
                    c.V0 = (uint)m.ReadU8(c.S4 + 80u);
                    c.V1 = c.S4 + c.V1;
                    m.WriteU16(c.S2 + 0u, (ushort)c.V0);
                    c.V0 = (uint)m.ReadU8(c.V1 + 9u);
                    c.A0 = 1u;
                    m.WriteU16(c.S2 + 2u, (ushort)c.A0);
                    m.WriteU16(c.S2 + 4u, (ushort)c.V0);
                    c.V0 = (uint)m.ReadU8(c.S4 + 81u);
                    m.WriteU16(c.S2 + 8u, (ushort)c.V0);
                    c.V0 = (uint)m.ReadU8(c.V1 + 13u);
                    c.S0 = 2u;
                    m.WriteU16(c.S2 + 10u, (ushort)c.A0);
                    m.WriteU16(c.S2 + 12u, (ushort)c.V0);
                    break;
                // The selected record is at S4 + 4632 + 36 × count, built as ((count×8 +
                // count)×4), with the count at S4+6076 required to be at least 3. S6 keeps this
                // record for the final entry.
                case 2147876952u:
                    c.V1 = (uint)(short)m.ReadU16(c.S4 + 6076u);
                    c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                    if (c.V0 != 0u) {
                        break;
                    }
                    c.A0 = c.S4;
                    c.V0 = c.V1 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + 4632u;
                    c.S6 = c.S4 + c.V0;
                    // Three 16-byte scratch arrays on the frame (SP+16, SP+32, SP+48) are passed
                    // to the helper in A1..A3. The loop then reads halfwords from the SP+32 and
                    // SP+48 arrays.
                    c.S1 = c.SP + 32u;
                    c.S0 = c.SP + 48u;
                    c.A1 = c.SP + 16u;
                    c.A2 = c.S1;
                    c.A3 = c.S0;
                    c.RA = 2147877020u;
                    Dispatcher.Call(c, m, 2147871132u);
                    // S3 counts entries and S5 keeps the SP+48 array. S0 walks the output starting
                    // at S2+2, and it and S2 move 8 bytes on each pass.
                    c.S3 = 0u;
                    c.S5 = c.S0;
                    c.S0 = c.S2 + 2u;
                    while (true) {
                        c.A0 = c.S4;
                        c.RA = 2147877040u;
                        // The loop bound comes from this helper and is fetched again on every
                        // pass. The loop runs while S3 is below the latest value, using a signed
                        // compare.
                        Dispatcher.Call(c, m, 2147874868u);
                        c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
                        // Entry S3 uses element S3+1 of each halfword array, so element 0 is
                        // skipped. For example, pass 0 reads S4+62 and byte offset 2 of both stack
                        // arrays.
                        c.A0 = c.S3 + 1u;
                        if (c.V0 == 0u) {
                            break;
                        }
                        c.V1 = c.A0 << 1;
                        c.V0 = c.S4 + c.V1;
                        c.V0 = (uint)m.ReadU16(c.V0 + 60u);
                        m.WriteU16(c.S2 + 0u, (ushort)c.V0);
                        c.V0 = c.S5 + c.V1;
                        c.V0 = (uint)m.ReadU16(c.V0 + 0u);
                        c.V1 = c.S1 + c.V1;
                        m.WriteU16(c.S0 + 2u, (ushort)c.V0);
                        c.V0 = (uint)m.ReadU16(c.V1 + 0u);
                        m.WriteU16(c.S0 + 0u, (ushort)c.V0);
                        // Clamps the entry so that +4 is at least +0 and +2 is at most +0. If +4 <
                        // +0, +4 is raised to +0; if +0 < +2, +2 is lowered to +0. For example,
                        // +0=50, +2=60, +4=40 becomes 50, 50, 50.
                        c.V0 = (uint)(short)m.ReadU16(c.S0 + 2u);
                        c.V1 = (uint)(short)m.ReadU16(c.S2 + 0u);
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        c.V1 = (uint)m.ReadU16(c.S2 + 0u);
                        if (c.V0 != 0u) {
                            m.WriteU16(c.S0 + 2u, (ushort)c.V1);
                        }
                        c.V0 = (uint)(short)m.ReadU16(c.S2 + 0u);
                        c.V1 = (uint)(short)m.ReadU16(c.S0 + 0u);
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        c.V1 = (uint)m.ReadU16(c.S2 + 0u);
                        if (c.V0 != 0u) {
                            m.WriteU16(c.S0 + 0u, (ushort)c.V1);
                        }
                        c.S0 = c.S0 + 8u;
                        c.S2 = c.S2 + 8u;
                        c.S3 = c.A0;
                        // Services pending interrupts once per pass, so a long loop does not hold
                        // them off.
                        Irq.Poll(c, m);
                    }
                    // One more entry follows the looped ones: +0 from the block halfword at +76,
                    // and +4 and +2 from the selected record at +28 and +30.
                    c.V0 = (uint)m.ReadU16(c.S4 + 76u);
                    m.WriteU16(c.S2 + 0u, (ushort)c.V0);
                    c.V0 = (uint)m.ReadU16(c.S6 + 28u);
                    m.WriteU16(c.S2 + 4u, (ushort)c.V0);
                    c.V0 = (uint)m.ReadU16(c.S6 + 30u);
                    c.A0 = c.S4;
                    m.WriteU16(c.S2 + 2u, (ushort)c.V0);
                    c.RA = 2147877220u;
                    Dispatcher.Call(c, m, 2147874868u);
                    // The result is the helper's count plus this final entry; for example, 3
                    // looped entries give 4.
                    c.S0 = c.V0 + 1u;
                    break;
                // A single entry from the same 36-byte record layout as the previous case (bytes
                // +34/+35) plus block byte +78, under the same count ≥ 3 rule. The result is 1.
                case 2147877228u:
                    c.V1 = (uint)(short)m.ReadU16(c.S4 + 6076u);
                    c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                    if (c.V0 != 0u) {
                        break;
                    }
                    c.V0 = (uint)m.ReadU8(c.S4 + 78u);
                    m.WriteU16(c.S2 + 0u, (ushort)c.V0);
                    c.V0 = c.V1 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + 4632u;
                    c.V0 = c.S4 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.V0 + 35u);
                    m.WriteU16(c.S2 + 4u, (ushort)c.V1);
                    c.V0 = (uint)m.ReadU8(c.V0 + 34u);
                    c.S0 = 1u;
                    m.WriteU16(c.S2 + 2u, (ushort)c.V0);
                    break;
                // The count at S4+6102 must be positive. Records are 28 bytes at S4 + 5456 + 28 ×
                // count, built as (count×8 − count)×4.
                case 2147877304u:
                    c.V1 = (uint)(short)m.ReadU16(c.S4 + 6102u);
                    c.V0 = (uint)((int)c.V1 > 0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.V0 = (uint)m.ReadU8(c.S4 + 82u);
                    m.WriteU16(c.S2 + 0u, (ushort)c.V0);
                    c.V0 = c.V1 << 3;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + 5456u;
                    c.V0 = c.S4 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.V0 + 17u);
                    m.WriteU16(c.S2 + 4u, (ushort)c.V1);
                    c.V1 = (uint)m.ReadU8(c.V0 + 16u);
                    c.A0 = (uint)(short)m.ReadU16(c.S2 + 4u);
                    m.WriteU16(c.S2 + 2u, (ushort)c.V1);
                    c.V1 = (uint)m.ReadU8(c.S4 + 83u);
                    m.WriteU16(c.S2 + 8u, (ushort)c.V1);
                    c.V1 = (uint)m.ReadU8(c.V0 + 20u);
                    m.WriteU16(c.S2 + 12u, (ushort)c.V1);
                    c.V1 = (uint)m.ReadU8(c.V0 + 19u);
                    // Both entries are written either way. The result becomes 2 only if the first
                    // entry's +2 is below its +4 (signed); otherwise it stays -1 even though the
                    // buffer was filled.
                    c.V0 = (uint)(short)m.ReadU16(c.S2 + 2u);
                    c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        m.WriteU16(c.S2 + 10u, (ushort)c.V1);
                        break;
                    }
                    m.WriteU16(c.S2 + 10u, (ushort)c.V1);
                    c.S0 = 2u;
                    break;
                // The count at S4+6104 must be positive. Writes one entry from block byte +116 and
                // the 16-byte record at S4 + 5616 + 16 × count; the result is 1.
                case 2147877432u:
                    c.V1 = (uint)(short)m.ReadU16(c.S4 + 6104u);
                    c.V0 = (uint)((int)c.V1 > 0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.V0 = (uint)m.ReadU8(c.S4 + 116u);
                    m.WriteU16(c.S2 + 0u, (ushort)c.V0);
                    c.V0 = c.V1 << 4;
                    c.V0 = c.V0 + 5616u;
                    c.V0 = c.S4 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.V0 + 13u);
                    m.WriteU16(c.S2 + 4u, (ushort)c.V1);
                    c.V0 = (uint)m.ReadU8(c.V0 + 12u);
                    c.S0 = 1u;
                    m.WriteU16(c.S2 + 2u, (ushort)c.V0);
                    break;
                // Same as the previous case, with the count at S4+6106, base 5656, record bytes
                // +13/+14 and block byte +117.
                case 2147877496u:
                    c.V1 = (uint)(short)m.ReadU16(c.S4 + 6106u);
                    c.V0 = (uint)((int)c.V1 > 0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.V0 = (uint)m.ReadU8(c.S4 + 117u);
                    m.WriteU16(c.S2 + 0u, (ushort)c.V0);
                    c.V0 = c.V1 << 4;
                    c.V0 = c.V0 + 5656u;
                    c.V0 = c.S4 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.V0 + 14u);
                    m.WriteU16(c.S2 + 4u, (ushort)c.V1);
                    c.V0 = (uint)m.ReadU8(c.V0 + 13u);
                    c.S0 = 1u;
                    m.WriteU16(c.S2 + 2u, (ushort)c.V0);
                    break;
                // Uses rows k = 2 × (selector − 10) and k + 1 of three global tables; for example,
                // selector 11 uses rows 2 and 3. S0 starts at 0 and counts accepted entries.
                case 2147877564u:
                    c.V0 = c.A1 - 10u;
                    c.T0 = c.V0 << 1;
                    c.S0 = 0u;
                    c.A2 = c.S0;
                    // Three global tables share one high base. At +5536 are 4-byte offsets into
                    // the block. At +5560 are 12-byte rows whose words at +4 and +8 are offsets
                    // into a 32-byte record. At +5632 are halfwords.
                    c.V0 = 2148073472u;
                    c.T3 = c.V0 + 5536u;
                    c.V0 = 2148073472u;
                    c.T2 = c.V0 + 5560u;
                    c.V0 = 2148073472u;
                    c.T1 = c.V0 + 5632u;
                    // The 32-byte record is S4 + 5696 + 32 × count, with the count at S4+6108
                    // sign-extended. It has no range check in this case.
                    c.V0 = (uint)(short)m.ReadU16(c.S4 + 6108u);
                    c.A1 = c.S2 + 2u;
                    c.V0 = c.V0 << 5;
                    c.V0 = c.V0 + 5696u;
                    c.A3 = c.S4 + c.V0;
                    // Two passes, with A2 = 0 and 1. A1 tracks the +2 slot of the current output
                    // entry.
                    while (true) {
                        // Row k = A2 + T0 indexes 4-byte, 12-byte (k×3×4) and 2-byte table
                        // entries. For k = 3, that is table offsets 12, 36 and 6.
                        c.V1 = c.A2 + c.T0;
                        c.V0 = c.V1 << 2;
                        c.V0 = c.V0 + c.T3;
                        c.A0 = c.V1 << 1;
                        c.V1 = c.A0 + c.V1;
                        c.V0 = m.ReadU32(c.V0 + 0u);
                        c.V1 = c.V1 << 2;
                        c.V0 = c.S4 + c.V0;
                        c.V0 = (uint)m.ReadU8(c.V0 + 0u);
                        c.V1 = c.V1 + c.T2;
                        m.WriteU16(c.S2 + 0u, (ushort)c.V0);
                        c.V0 = m.ReadU32(c.V1 + 8u);
                        c.V0 = c.A3 + c.V0;
                        c.V0 = (uint)m.ReadU8(c.V0 + 0u);
                        m.WriteU16(c.A1 + 2u, (ushort)c.V0);
                        c.V0 = m.ReadU32(c.V1 + 4u);
                        c.V0 = c.A3 + c.V0;
                        c.V0 = (uint)m.ReadU8(c.V0 + 0u);
                        c.A0 = c.A0 + c.T1;
                        m.WriteU16(c.A1 + 0u, (ushort)c.V0);
                        c.V1 = (uint)m.ReadU16(c.A0 + 0u);
                        c.A0 = (uint)(short)m.ReadU16(c.A1 + 2u);
                        c.V0 = (uint)(short)m.ReadU16(c.A1 + 0u);
                        // An entry is kept only if +2 < +4 (signed); then the output pointers and
                        // count advance. Otherwise the next pass overwrites the same slot and the
                        // entry is not counted. +6 is written in both cases.
                        c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                        if (c.V0 == 0u) {
                            m.WriteU16(c.A1 + 4u, (ushort)c.V1);
                        } else {
                            m.WriteU16(c.A1 + 4u, (ushort)c.V1);
                            c.A1 = c.A1 + 8u;
                            c.S2 = c.S2 + 8u;
                            c.S0 = c.S0 + 1u;
                        }
                        c.A2 = c.A2 + 1u;
                        c.V0 = (uint)((int)c.A2 < 2 ? 1 : 0);
                        if (c.V0 == 0u) {
                            break;
                        }
                        Irq.Poll(c, m);
                    }
                    // If no entry was kept, the result becomes -1 rather than 0.
                    if ((int)c.S0 <= 0) {
                        c.S0 = uint.MaxValue;
                    }
                    break;
                // Needs the count at S4+6108 to be at least 5. Writes one entry from block byte
                // +111 and the 32-byte record (bytes +24, +25), with +6 set to 1; the result is 1.
                case 2147877788u:
                    c.V1 = (uint)(short)m.ReadU16(c.S4 + 6108u);
                    c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
                    if (c.V0 != 0u) {
                        break;
                    }
                    c.V0 = (uint)m.ReadU8(c.S4 + 111u);
                    m.WriteU16(c.S2 + 0u, (ushort)c.V0);
                    c.V0 = c.V1 << 5;
                    c.V0 = c.V0 + 5696u;
                    c.V0 = c.S4 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.V0 + 25u);
                    c.S0 = 1u;
                    m.WriteU16(c.S2 + 4u, (ushort)c.V1);
                    c.V1 = (uint)m.ReadU8(c.V0 + 24u);
                    c.V0 = c.S0;
                    m.WriteU16(c.S2 + 6u, (ushort)c.V0);
                    m.WriteU16(c.S2 + 2u, (ushort)c.V1);
                    break;
                // A table address with no inline case goes through the dispatcher, and this method
                // returns straight after, skipping the epilogue. The target must therefore set V0
                // and unwind the frame, as the two entry methods below do.
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        // V0 carries the result: the number of entries written to the A2 buffer, or -1.
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 92u);
        c.S6 = m.ReadU32(c.SP + 88u);
        c.S5 = m.ReadU32(c.SP + 84u);
        c.S4 = m.ReadU32(c.SP + 80u);
        c.S3 = m.ReadU32(c.SP + 76u);
        c.S2 = m.ReadU32(c.SP + 72u);
        c.S1 = m.ReadU32(c.SP + 68u);
        c.S0 = m.ReadU32(c.SP + 64u);
        c.SP = c.SP + 96u;
    }

    // 0x8005FCF4
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8005FCF4(CpuContext c, IMemory m) {
        // Runs the count ≥ 3 body for S4+6064 with S4, S2 and S0 as the selector method left them,
        // then unwinds that method's 96-byte frame. It only works when reached with that frame
        // still on the stack.
        c.V1 = (uint)(short)m.ReadU16(c.S4 + 6064u);
        c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
        if (c.V0 == 0u) {
            c.V0 = (uint)m.ReadU8(c.S4 + 96u);
            m.WriteU16(c.S2 + 0u, (ushort)c.V0);
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + 2440u;
            c.V0 = c.S4 + c.V0;
            c.V1 = (uint)m.ReadU8(c.V0 + 30u);
            m.WriteU16(c.S2 + 4u, (ushort)c.V1);
            c.V1 = (uint)m.ReadU8(c.V0 + 29u);
            m.WriteU16(c.S2 + 2u, (ushort)c.V1);
            c.V1 = (uint)m.ReadU8(c.S4 + 97u);
            m.WriteU16(c.S2 + 8u, (ushort)c.V1);
            c.V1 = (uint)m.ReadU8(c.V0 + 33u);
            m.WriteU16(c.S2 + 12u, (ushort)c.V1);
            c.V0 = (uint)m.ReadU8(c.V0 + 32u);
            c.S0 = 2u;
            m.WriteU16(c.S2 + 10u, (ushort)c.V0);
        }
        // The result is 2 if entries were written; otherwise it is whatever S0 held on entry.
        c.V0 = c.S0;
        // Restores registers from the slots the selector method's prologue filled, in the same
        // order as its own epilogue.
        c.RA = m.ReadU32(c.SP + 92u);
        c.S6 = m.ReadU32(c.SP + 88u);
        c.S5 = m.ReadU32(c.SP + 84u);
        c.S4 = m.ReadU32(c.SP + 80u);
        c.S3 = m.ReadU32(c.SP + 76u);
        c.S2 = m.ReadU32(c.SP + 72u);
        c.S1 = m.ReadU32(c.SP + 68u);
        c.S0 = m.ReadU32(c.SP + 64u);
        c.SP = c.SP + 96u;
    }

    // 0x8005FD6C
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8005FD6C(CpuContext c, IMemory m) {
        // Same as the preceding method, with a threshold of 2, block bytes +92/+93 and record
        // bytes +19, +20, +22, +23.
        c.V1 = (uint)(short)m.ReadU16(c.S4 + 6064u);
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        if (c.V0 == 0u) {
            c.V0 = (uint)m.ReadU8(c.S4 + 92u);
            m.WriteU16(c.S2 + 0u, (ushort)c.V0);
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + 2440u;
            c.V0 = c.S4 + c.V0;
            c.V1 = (uint)m.ReadU8(c.V0 + 20u);
            m.WriteU16(c.S2 + 4u, (ushort)c.V1);
            c.V1 = (uint)m.ReadU8(c.V0 + 19u);
            m.WriteU16(c.S2 + 2u, (ushort)c.V1);
            c.V1 = (uint)m.ReadU8(c.S4 + 93u);
            m.WriteU16(c.S2 + 8u, (ushort)c.V1);
            c.V1 = (uint)m.ReadU8(c.V0 + 23u);
            m.WriteU16(c.S2 + 12u, (ushort)c.V1);
            c.V0 = (uint)m.ReadU8(c.V0 + 22u);
            c.S0 = 2u;
            m.WriteU16(c.S2 + 10u, (ushort)c.V0);
        }
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 92u);
        c.S6 = m.ReadU32(c.SP + 88u);
        c.S5 = m.ReadU32(c.SP + 84u);
        c.S4 = m.ReadU32(c.SP + 80u);
        c.S3 = m.ReadU32(c.SP + 76u);
        c.S2 = m.ReadU32(c.SP + 72u);
        c.S1 = m.ReadU32(c.SP + 68u);
        c.S0 = m.ReadU32(c.SP + 64u);
        // Pops the frame built by the selector method's prologue, so SP must still point at it on
        // entry.
        c.SP = c.SP + 96u;
    }
}
