/*
 * Decodes one DEFLATE-style block header from a bit stream, then either builds code tables from
 * code lengths or copies raw bytes. The reader state lives in registers: S3 is the bit buffer, S1
 * a signed bit count, S4 a 16-bit input cursor ending at S5, and S7 an output cursor limited by
 * FP. When input runs out, the state is written into the structure at S0 and the callback stored
 * at S0+4 is dispatched. The state is then reloaded from the structure whose address it returns in
 * V0. A two-bit block type picks a dynamic path that reads code lengths, a fixed path that fills
 * preset lengths, or a stored path that copies bytes. The two length paths end with calls to
 * 0x80083e00 and then 0x80084364, and a flag saved on entry decides whether to continue at
 * 0x80084b5c or return to the caller.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Expects S0 to point at the decoder state structure and SP to already hold a 2664-byte frame,
    /// with callee-saved registers at SP+2624..SP+2660. The incoming S6 carries the flag tested at
    /// the end. Slots SP+2580..SP+2620 hold counts, a mask, a table pointer and registers that must
    /// survive a callback. SP+2604 holds the code-length array base; it is read here but never
    /// written.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80084BB8(CpuContext c, IMemory m)
    {
        // Cleared by the stored-block path and the unknown-type path, so those skip the shared
        // second 0x80083e00 call and the 0x80084364 call. Only the dynamic and fixed paths leave
        // it set.
        bool decodeCodes = true;
        // Loads one 16-bit word into S3 at bit position S1 before the header is read. This first
        // load does not compare S4 with S5.
        c.V0 = (uint)m.ReadU16(c.S4);
        c.S4 = c.S4 + 2u;
        c.V0 = c.V0 << (int)(c.S1 & 31);
        c.S3 = c.S3 | c.V0;
        // Saves the incoming S6 because S6 is reused as scratch for every field below; the end of
        // the method reads it back to choose how to leave.
        m.WriteU32(c.SP + 2584u, c.S6);
        // Every field is read the same way: mask the low N bits of S3, subtract N from S1, and
        // shift S3 right by N. When S1 goes negative, 16 is added and the next 16-bit word from S4
        // is ORed into S3 at bit position S1. Example: S1 = 1 with a 2-bit read gives -1, so S1
        // becomes 15 and the new word is shifted left by 15.
        c.S6 = c.S3 & 3u;
        c.S1 = c.S1 - 2u;
        // If S4 has reached S5 before a refill, the state is written to S0 at offsets 12, 16, 20,
        // 24, 36, 40 and 72, with S5 stored at both 12 and 16. The callback at S0+4 then runs, S0
        // becomes its V0 result, and all of those registers are reloaded from it. The same spill,
        // call and reload pattern appears at every refill site below.
        if ((int)c.S1 >= 0) { c.S3 = c.S3 >> 2; } else { c.S3 = c.S3 >> 2; if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; } else { c.S1 = c.S1 + 16u; c.V0 = m.ReadU32(c.S0 + 4u); c.A0 = c.S0; m.WriteU32(c.A0 + 12u, c.S5); m.WriteU32(c.A0 + 16u, c.S5); m.WriteU32(c.A0 + 20u, c.S3); m.WriteU32(c.A0 + 24u, c.S1); m.WriteU32(c.A0 + 36u, c.S7); m.WriteU32(c.A0 + 40u, c.FP); m.WriteU32(c.A0 + 72u, c.S6); c.RA = 0x80084c0cu; Dispatcher.Call(c, m, c.V0); c.S0 = c.V0; c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u); c.S6 = m.ReadU32(c.S0 + 72u); } c.V0 = (uint)m.ReadU16(c.S4); c.S4 = c.S4 + 2u; c.V0 = c.V0 << (int)(c.S1 & 31); c.S3 = c.S3 | c.V0; }
        // A nonzero word at S0+0 is dispatched as a hook, with the state spilled before the call
        // and reloaded after. The same check follows each 0x80083e00 call below.
        c.V0 = m.ReadU32(c.S0 + 0u);
        if (c.V0 == 0u) { c.S2 = c.S6; } else { c.S2 = c.S6; c.A0 = c.S0; m.WriteU32(c.A0 + 12u, c.S4); m.WriteU32(c.A0 + 16u, c.S5); m.WriteU32(c.A0 + 20u, c.S3); m.WriteU32(c.A0 + 24u, c.S1); m.WriteU32(c.A0 + 36u, c.S7); m.WriteU32(c.A0 + 40u, c.FP); m.WriteU32(c.A0 + 72u, c.S6); c.RA = 0x80084c70u; Dispatcher.Call(c, m, c.V0); c.S0 = c.V0; c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u); c.S6 = m.ReadU32(c.S0 + 72u); }
        // Type 2 reads three fields. Five bits plus 257 go to SP+2600, five bits plus 1 go to
        // SP+2596, and four bits plus 4 give the count of 3-bit entries that follow. Example:
        // fields 29, 31 and 15 give 286, 32 and 19.
        c.V0 = 2u;
        // Each 3-bit value is stored at the SP+2604 base plus 4 times the byte read from the table
        // at 0x800A0000+28856, indexed by S2. Entries therefore land in the order that table
        // gives, not in sequence. Each value is written in the pass that reads it, and the last
        // one is written after the break. S0+44 is copied to S0+52 before the loop.
        if (c.S2 == c.V0) { c.S6 = c.S3 & 31u; c.S1 = c.S1 - 5u; if ((int)c.S1 >= 0) { c.S3 = c.S3 >> 5; } else { c.S3 = c.S3 >> 5; if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; } else { c.S1 = c.S1 + 16u; c.V0 = m.ReadU32(c.S0 + 4u); c.A0 = c.S0; m.WriteU32(c.A0 + 12u, c.S5); m.WriteU32(c.A0 + 16u, c.S5); m.WriteU32(c.A0 + 20u, c.S3); m.WriteU32(c.A0 + 24u, c.S1); m.WriteU32(c.A0 + 36u, c.S7); m.WriteU32(c.A0 + 40u, c.FP); m.WriteU32(c.A0 + 72u, c.S6); c.RA = 0x80084cdcu; Dispatcher.Call(c, m, c.V0); c.S0 = c.V0; c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u); c.S6 = m.ReadU32(c.S0 + 72u); } c.V0 = (uint)m.ReadU16(c.S4); c.S4 = c.S4 + 2u; c.V0 = c.V0 << (int)(c.S1 & 31); c.S3 = c.S3 | c.V0; } c.S6 = c.S6 + 257u; m.WriteU32(c.SP + 2600u, c.S6); c.S6 = c.S3 & 31u; c.S1 = c.S1 - 5u; if ((int)c.S1 >= 0) { c.S3 = c.S3 >> 5; } else { c.S3 = c.S3 >> 5; if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; } else { c.S1 = c.S1 + 16u; c.V0 = m.ReadU32(c.S0 + 4u); c.A0 = c.S0; m.WriteU32(c.A0 + 12u, c.S5); m.WriteU32(c.A0 + 16u, c.S5); m.WriteU32(c.A0 + 20u, c.S3); m.WriteU32(c.A0 + 24u, c.S1); m.WriteU32(c.A0 + 36u, c.S7); m.WriteU32(c.A0 + 40u, c.FP); m.WriteU32(c.A0 + 72u, c.S6); c.RA = 0x80084d54u; Dispatcher.Call(c, m, c.V0); c.S0 = c.V0; c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u); c.S6 = m.ReadU32(c.S0 + 72u); } c.V0 = (uint)m.ReadU16(c.S4); c.S4 = c.S4 + 2u; c.V0 = c.V0 << (int)(c.S1 & 31); c.S3 = c.S3 | c.V0; } c.S6 = c.S6 + 1u; m.WriteU32(c.SP + 2596u, c.S6); c.S6 = c.S3 & 15u; c.S1 = c.S1 - 4u; if ((int)c.S1 >= 0) { c.S3 = c.S3 >> 4; } else { c.S3 = c.S3 >> 4; if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; } else { c.S1 = c.S1 + 16u; c.V0 = m.ReadU32(c.S0 + 4u); c.A0 = c.S0; m.WriteU32(c.A0 + 12u, c.S5); m.WriteU32(c.A0 + 16u, c.S5); m.WriteU32(c.A0 + 20u, c.S3); m.WriteU32(c.A0 + 24u, c.S1); m.WriteU32(c.A0 + 36u, c.S7); m.WriteU32(c.A0 + 40u, c.FP); m.WriteU32(c.A0 + 72u, c.S6); c.RA = 0x80084dccu; Dispatcher.Call(c, m, c.V0); c.S0 = c.V0; c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u); c.S6 = m.ReadU32(c.S0 + 72u); } c.V0 = (uint)m.ReadU16(c.S4); c.S4 = c.S4 + 2u; c.V0 = c.V0 << (int)(c.S1 & 31); c.S3 = c.S3 | c.V0; } c.S2 = 0u; c.V0 = m.ReadU32(c.S0 + 44u); c.A1 = c.S6 + 4u; if ((int)c.A1 <= 0) { m.WriteU32(c.S0 + 52u, c.V0); } else { m.WriteU32(c.S0 + 52u, c.V0); do { c.S6 = c.S3 & 7u; c.S1 = c.S1 - 3u; c.T1 = 0x800A0000u; c.T1 = c.T1 + 28856u; c.V0 = c.S2 + c.T1; c.S3 = c.S3 >> 3; c.V0 = (uint)m.ReadU8(c.V0); c.T0 = m.ReadU32(c.SP + 2604u); c.V0 = c.V0 << 2; if ((int)c.S1 >= 0) { c.V1 = c.T0 + c.V0; } else { c.V1 = c.T0 + c.V0; if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; } else { c.S1 = c.S1 + 16u; c.V0 = m.ReadU32(c.S0 + 4u); c.A0 = c.S0; m.WriteU32(c.A0 + 12u, c.S5); m.WriteU32(c.A0 + 16u, c.S5); m.WriteU32(c.A0 + 20u, c.S3); m.WriteU32(c.A0 + 24u, c.S1); m.WriteU32(c.A0 + 36u, c.S7); m.WriteU32(c.A0 + 40u, c.FP); m.WriteU32(c.A0 + 72u, c.S6); m.WriteU32(c.SP + 2608u, c.V1); m.WriteU32(c.SP + 2612u, c.A1); c.RA = 0x80084e74u; Dispatcher.Call(c, m, c.V0); c.S0 = c.V0; c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u); c.S6 = m.ReadU32(c.S0 + 72u); c.A1 = m.ReadU32(c.SP + 2612u); c.V1 = m.ReadU32(c.SP + 2608u); } c.V0 = (uint)m.ReadU16(c.S4); c.S4 = c.S4 + 2u; c.V0 = c.V0 << (int)(c.S1 & 31); c.S3 = c.S3 | c.V0; } c.S2 = c.S2 + 1u; c.V0 = (int)(c.S2) < (int)(c.A1) ? 1u : 0u; if (c.V0 == 0u) { break; } m.WriteU32(c.V1, c.S6); Irq.Poll(c, m); } while (true);
        m.WriteU32(c.V1, c.S6); }
        // Slots from the current count up to 19 are zeroed through the same index table. This way
        // all 19 slots hold a defined value before the first 0x80083e00 call.
        c.V0 = (int)(c.S2) < 19 ? 1u : 0u;
        while (c.V0 != 0u)
        {
            c.T1 = 0x800A0000u;
            // Polls for interrupts on every pass, as each loop in this method does.
            Irq.Poll(c, m);
            c.T1 = c.T1 + 28856u;
            c.V0 = c.S2 + c.T1;
            c.S2 = c.S2 + 1u;
            c.V0 = (uint)m.ReadU8(c.V0);
            c.T0 = m.ReadU32(c.SP + 2604u);
            c.V0 = c.V0 << 2;
            c.V0 = c.T0 + c.V0;
            m.WriteU32(c.V0, 0u);
            c.V0 = (int)(c.S2) < 19 ? 1u : 0u;
        }
        c.T1 = 0x800A0000u;
        c.A0 = c.S0;
        // Passes the array at SP+40 with 19 in both A2 and A3 and zeros in the first two stack
        // arguments. The addresses S0+56 and S0+64 go in the next two stack arguments, and 7 goes
        // in the last one. The fixed path uses the same argument layout.
        c.A1 = c.SP + 40u;
        c.A2 = 19u;
        c.A3 = c.A2;
        c.V0 = c.S0 + 56u;
        m.WriteU32(c.SP + 24u, c.V0);
        c.V0 = c.S0 + 64u;
        m.WriteU32(c.SP + 28u, c.V0);
        c.V0 = 7u;
        m.WriteU32(c.SP + 16u, 0u);
        m.WriteU32(c.SP + 20u, 0u);
        m.WriteU32(c.SP + 32u, c.V0);
        c.RA = 0x80084f24u;
        Dispatcher.Call(c, m, 0x80083e00u);
        c.V0 = m.ReadU32(c.S0 + 0u);
        if (c.V0 == 0u) { c.A0 = c.S0; } else { c.A0 = c.S0; m.WriteU32(c.A0 + 12u, c.S4); m.WriteU32(c.A0 + 16u, c.S5); m.WriteU32(c.A0 + 20u, c.S3); m.WriteU32(c.A0 + 24u, c.S1); m.WriteU32(c.A0 + 36u, c.S7); m.WriteU32(c.A0 + 40u, c.FP); m.WriteU32(c.A0 + 72u, c.S6); c.RA = 0x80084f54u; Dispatcher.Call(c, m, c.V0); c.S0 = c.V0; c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u); c.S6 = m.ReadU32(c.S0 + 72u); }
        c.A3 = 0u;
        // Stores HLIT+HDIST at SP+2592 as the number of lengths to read next. Example: 286 + 32 =
        // 318.
        c.T1 = m.ReadU32(c.SP + 2600u);
        c.T0 = m.ReadU32(c.SP + 2596u);
        c.V0 = 1u;
        c.T1 = c.T1 + c.T0;
        m.WriteU32(c.SP + 2592u, c.T1);
        // Builds a mask from the value now at S0+64, an address that was passed to 0x80083e00. A
        // value of 7 gives (1<<7)-1 = 127, which is stored at SP+2588. S0+56 is copied to SP+2580
        // and used as the lookup table base.
        c.V1 = m.ReadU32(c.S0 + 64u);
        c.T0 = m.ReadU32(c.SP + 2592u);
        c.V0 = c.V0 << (int)(c.V1 & 31);
        c.V0 = c.V0 - 1u;
        m.WriteU32(c.SP + 2588u, c.V0);
        c.T1 = m.ReadU32(c.S0 + 56u);
        c.S2 = c.A3;
        // A total of zero or less skips the decode loop. Otherwise the SP+2604 base is loaded into
        // A1 as the write cursor.
        if ((int)c.T0 <= 0) { m.WriteU32(c.SP + 2580u, c.T1); }
        else
        {
            m.WriteU32(c.SP + 2580u, c.T1);
            c.A1 = m.ReadU32(c.SP + 2604u);
            do
            {
                c.T1 = m.ReadU32(c.SP + 2588u);
                c.T0 = m.ReadU32(c.SP + 2580u);
                // Indexes the table at SP+2580 with the masked low bits of S3, using 8-byte
                // entries. The byte at +6 gives the bit count to drop, and the 16-bit field at +4
                // gives the symbol. Example: mask 127 and low bits 0x45 select entry 69, at byte
                // offset 552.
                c.V0 = c.S3 & c.T1;
                c.V0 = c.V0 << 3;
                c.A2 = c.T0 + c.V0;
                c.V1 = (uint)m.ReadU8(c.A2 + 6u);
                c.S1 = c.S1 - c.V1;
                if ((int)c.S1 >= 0) { c.S3 = c.S3 >> (int)(c.V1 & 31); } else { c.S3 = c.S3 >> (int)(c.V1 & 31); if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; } else { c.S1 = c.S1 + 16u; c.V0 = m.ReadU32(c.S0 + 4u); c.A0 = c.S0; m.WriteU32(c.A0 + 12u, c.S5); m.WriteU32(c.A0 + 16u, c.S5); m.WriteU32(c.A0 + 20u, c.S3); m.WriteU32(c.A0 + 24u, c.S1); m.WriteU32(c.A0 + 36u, c.S7); m.WriteU32(c.A0 + 40u, c.FP); m.WriteU32(c.A0 + 72u, c.S6); m.WriteU32(c.SP + 2612u, c.A1); m.WriteU32(c.SP + 2616u, c.A2); m.WriteU32(c.SP + 2620u, c.A3); c.RA = 0x80085018u; Dispatcher.Call(c, m, c.V0); c.S0 = c.V0; c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u); c.S6 = m.ReadU32(c.S0 + 72u); c.A3 = m.ReadU32(c.SP + 2620u); c.A2 = m.ReadU32(c.SP + 2616u); c.A1 = m.ReadU32(c.SP + 2612u); } c.V0 = (uint)m.ReadU16(c.S4); c.S4 = c.S4 + 2u; c.V0 = c.V0 << (int)(c.S1 & 31); c.S3 = c.S3 | c.V0; }
                // Symbols below 16 are stored directly and advance both A1 and S2. Each one is
                // also kept in A3 as the value that a later symbol 16 repeats.
                c.V1 = (uint)m.ReadU16(c.A2 + 4u);
                c.V0 = (int)(c.V1) < 16 ? 1u : 0u;
                if (c.V0 != 0u) { c.V0 = 16u; c.A3 = c.V1; m.WriteU32(c.A1, c.V1); c.A1 = c.A1 + 4u; c.S2 = c.S2 + 1u; }
                else
                {
                    c.V0 = 16u;
                    // Symbol 16 reads 2 bits and writes A3 S6+3 times, giving 3 to 6 copies. The
                    // loop starts V1 at S6+2 and stops once V1 decrements to 0xFFFFFFFF. Example:
                    // bits 1 give V1 = 3 and four stores, and S2 grows by four including the
                    // increment after the loop.
                    if (c.V1 == c.V0)
                    {
                        c.S6 = c.S3 & 3u; c.S1 = c.S1 - 2u; if ((int)c.S1 >= 0) { c.S3 = c.S3 >> 2; } else { c.S3 = c.S3 >> 2; if (c.S4 != c.S5) { c.S1 = c.S1 + c.V0; } else { c.S1 = c.S1 + c.V0; c.V0 = m.ReadU32(c.S0 + 4u); c.A0 = c.S0; m.WriteU32(c.A0 + 12u, c.S5); m.WriteU32(c.A0 + 16u, c.S5); m.WriteU32(c.A0 + 20u, c.S3); m.WriteU32(c.A0 + 24u, c.S1); m.WriteU32(c.A0 + 36u, c.S7); m.WriteU32(c.A0 + 40u, c.FP); m.WriteU32(c.A0 + 72u, c.S6); m.WriteU32(c.SP + 2612u, c.A1); m.WriteU32(c.SP + 2620u, c.A3); c.RA = 0x800850c8u; Dispatcher.Call(c, m, c.V0); c.S0 = c.V0; c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u); c.S6 = m.ReadU32(c.S0 + 72u); c.A3 = m.ReadU32(c.SP + 2620u); c.A1 = m.ReadU32(c.SP + 2612u); } c.V0 = (uint)m.ReadU16(c.S4); c.S4 = c.S4 + 2u; c.V0 = c.V0 << (int)(c.S1 & 31); c.S3 = c.S3 | c.V0; }
                        c.V1 = c.S6 + 2u; c.T1 = 0xFFFFFFFFu; if (c.V1 == c.T1) { c.V0 = c.S2 << 2; } else { c.V0 = c.S2 << 2; c.A0 = c.T1; c.T0 = m.ReadU32(c.SP + 2604u); c.V0 = c.V0 + c.T0; do { m.WriteU32(c.V0, c.A3); c.V0 = c.V0 + 4u; c.A1 = c.A1 + 4u; c.V1 = c.V1 - 1u; if (c.V1 == c.A0) { break; } c.S2 = c.S2 + 1u; Irq.Poll(c, m); } while (true); c.S2 = c.S2 + 1u; }
                    }
                    else
                    {
                        c.S6 = c.S3 & 3u;
                        c.V0 = 17u;
                        // Symbol 17 reads 3 bits and writes S6+3 zeros, from 3 to 10. Any symbol
                        // above 17 reads 7 bits and writes S6+11 zeros, from 11 to 138. Both reset
                        // A3 to 0, so a following symbol 16 repeats zero.
                        if (c.V1 == c.V0)
                        {
                            c.S6 = c.S3 & 127u; c.S6 = c.S3 & 7u; c.S1 = c.S1 - 3u; if ((int)c.S1 >= 0) { c.S3 = c.S3 >> 3; } else { c.S3 = c.S3 >> 3; if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; } else { c.S1 = c.S1 + 16u; c.V0 = m.ReadU32(c.S0 + 4u); c.A0 = c.S0; m.WriteU32(c.A0 + 12u, c.S5); m.WriteU32(c.A0 + 16u, c.S5); m.WriteU32(c.A0 + 20u, c.S3); m.WriteU32(c.A0 + 24u, c.S1); m.WriteU32(c.A0 + 36u, c.S7); m.WriteU32(c.A0 + 40u, c.FP); m.WriteU32(c.A0 + 72u, c.S6); m.WriteU32(c.SP + 2612u, c.A1); c.RA = 0x80085190u; Dispatcher.Call(c, m, c.V0); c.S0 = c.V0; c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u); c.S6 = m.ReadU32(c.S0 + 72u); c.A1 = m.ReadU32(c.SP + 2612u); } c.V0 = (uint)m.ReadU16(c.S4); c.S4 = c.S4 + 2u; c.V0 = c.V0 << (int)(c.S1 & 31); c.S3 = c.S3 | c.V0; }
                            c.V1 = c.S6 + 2u; c.T1 = 0xFFFFFFFFu; if (c.V1 == c.T1) { c.V0 = c.S2 << 2; } else { c.V0 = c.S2 << 2; c.A0 = c.T1; c.T0 = m.ReadU32(c.SP + 2604u); c.V0 = c.V0 + c.T0; do { m.WriteU32(c.V0, 0u); c.V0 = c.V0 + 4u; c.A1 = c.A1 + 4u; c.V1 = c.V1 - 1u; if (c.V1 == c.A0) { break; } c.S2 = c.S2 + 1u; Irq.Poll(c, m); } while (true); c.S2 = c.S2 + 1u; }
                            c.A3 = 0u;
                        }
                        else
                        {
                            c.S6 = c.S3 & 127u;
                            c.S1 = c.S1 - 7u;
                            if ((int)c.S1 >= 0) { c.S3 = c.S3 >> 7; } else { c.S3 = c.S3 >> 7; if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; } else { c.S1 = c.S1 + 16u; c.V0 = m.ReadU32(c.S0 + 4u); c.A0 = c.S0; m.WriteU32(c.A0 + 12u, c.S5); m.WriteU32(c.A0 + 16u, c.S5); m.WriteU32(c.A0 + 20u, c.S3); m.WriteU32(c.A0 + 24u, c.S1); m.WriteU32(c.A0 + 36u, c.S7); m.WriteU32(c.A0 + 40u, c.FP); m.WriteU32(c.A0 + 72u, c.S6); m.WriteU32(c.SP + 2612u, c.A1); c.RA = 0x80085244u; Dispatcher.Call(c, m, c.V0); c.S0 = c.V0; c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u); c.S6 = m.ReadU32(c.S0 + 72u); c.A1 = m.ReadU32(c.SP + 2612u); } c.V0 = (uint)m.ReadU16(c.S4); c.S4 = c.S4 + 2u; c.V0 = c.V0 << (int)(c.S1 & 31); c.S3 = c.S3 | c.V0; }
                            c.V1 = c.S6 + 10u;
                            c.T1 = 0xFFFFFFFFu;
                            if (c.V1 == c.T1) { c.V0 = c.S2 << 2; } else { c.V0 = c.S2 << 2; c.A0 = c.T1; c.T0 = m.ReadU32(c.SP + 2604u); c.V0 = c.V0 + c.T0; do { m.WriteU32(c.V0, 0u); c.V0 = c.V0 + 4u; c.A1 = c.A1 + 4u; c.V1 = c.V1 - 1u; if (c.V1 == c.A0) { break; } c.S2 = c.S2 + 1u; Irq.Poll(c, m); } while (true); c.S2 = c.S2 + 1u; }
                            c.A3 = 0u;
                        }
                    }
                }
                // Keeps decoding while S2 is below the total in SP+2592.
                c.T1 = m.ReadU32(c.SP + 2592u);
                c.V0 = (int)(c.S2) < (int)(c.T1) ? 1u : 0u;
                if (c.V0 == 0u) { break; }
                Irq.Poll(c, m);
            } while (true);
        }
        c.V0 = m.ReadU32(c.S0 + 0u);
        if (c.V0 == 0u) { c.A0 = c.S0; } else { c.A0 = c.S0; m.WriteU32(c.A0 + 12u, c.S4); m.WriteU32(c.A0 + 16u, c.S5); m.WriteU32(c.A0 + 20u, c.S3); m.WriteU32(c.A0 + 24u, c.S1); m.WriteU32(c.A0 + 36u, c.S7); m.WriteU32(c.A0 + 40u, c.FP); m.WriteU32(c.A0 + 72u, c.S6); c.RA = 0x800852f8u; Dispatcher.Call(c, m, c.V0); c.S0 = c.V0; c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u); c.S6 = m.ReadU32(c.S0 + 72u); }
        // Calls 0x80083e00 on the first SP+2600 lengths at SP+40, with 257 in A3. The stack
        // arguments are the tables at 0x800A0000+28608 and +28672, results at S0+56 and S0+64, and
        // 9 last. S0+44 is copied to S0+52 again before this call.
        c.A0 = c.S0;
        c.A1 = c.SP + 40u;
        c.A2 = m.ReadU32(c.SP + 2600u);
        c.V0 = m.ReadU32(c.S0 + 44u);
        c.A3 = 257u;
        m.WriteU32(c.S0 + 52u, c.V0);
        c.V0 = 0x800A0000u;
        c.V0 = c.V0 + 28608u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.V0 = 0x800A0000u;
        c.V0 = c.V0 + 28672u;
        m.WriteU32(c.SP + 20u, c.V0);
        c.V0 = c.S0 + 56u;
        m.WriteU32(c.SP + 24u, c.V0);
        c.V0 = c.S0 + 64u;
        m.WriteU32(c.SP + 28u, c.V0);
        c.V0 = 9u;
        m.WriteU32(c.SP + 32u, c.V0);
        c.RA = 0x80085364u;
        Dispatcher.Call(c, m, 0x80083e00u);
        c.V0 = m.ReadU32(c.S0 + 0u);
        if (c.V0 == 0u) { c.A0 = c.S0; } else { c.A0 = c.S0; m.WriteU32(c.A0 + 12u, c.S4); m.WriteU32(c.A0 + 16u, c.S5); m.WriteU32(c.A0 + 20u, c.S3); m.WriteU32(c.A0 + 24u, c.S1); m.WriteU32(c.A0 + 36u, c.S7); m.WriteU32(c.A0 + 40u, c.FP); m.WriteU32(c.A0 + 72u, c.S6); c.RA = 0x80085394u; Dispatcher.Call(c, m, c.V0); c.S0 = c.V0; c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u); c.S6 = m.ReadU32(c.S0 + 72u); }
        // Prepares, but does not make, the distance-length call. A1 points past the first SP+2600
        // entries of the SP+2604 array, A2 is the count from SP+2596, and A3 is 0. The stack
        // arguments are tables +28736 and +28796, results at S0+60 and S0+68, and 6 last. Example:
        // HLIT 286 moves A1 1144 bytes past the base.
        c.A0 = c.S0;
        c.A3 = 0u;
        c.V0 = 0x800A0000u;
        c.V0 = c.V0 + 28736u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.V0 = 0x800A0000u;
        c.T0 = m.ReadU32(c.SP + 2600u);
        c.T1 = m.ReadU32(c.SP + 2604u);
        c.A2 = m.ReadU32(c.SP + 2596u);
        c.V0 = c.V0 + 28796u;
        m.WriteU32(c.SP + 20u, c.V0);
        c.V0 = c.S0 + 60u;
        m.WriteU32(c.SP + 24u, c.V0);
        c.V0 = c.S0 + 68u;
        m.WriteU32(c.SP + 28u, c.V0);
        c.V0 = 6u;
        m.WriteU32(c.SP + 32u, c.V0);
        c.A1 = c.T0 << 2;
        c.A1 = c.T1 + c.A1;
        }
        else
        {
            // Type 1 takes the fixed branch and type 0 takes the else below. Any other type sets
            // A0 to 8 and clears the flag, skipping the remaining calls.
            if (c.S2 != 0u)
            {
                c.V0 = 1u;
                if (c.S2 != c.V0) { c.A0 = 8u; decodeCodes = false; }
                else
                {
                    // Fills 288 word entries at SP+1304: 8 for entries 0..143 (written downward
                    // from SP+1876), 9 for 144..255, 7 for 256..279 and 8 for 280..287. It then
                    // writes 5 into the 30 entries at SP+2456..SP+2572. It calls 0x80083e00 with
                    // 288 entries, 257 and final argument 7. It then leaves A1 = SP+2456, A2 = 30,
                    // A3 = 0 and final argument 5 for the shared call.
                    c.A0 = 8u; c.S2 = 143u; c.V0 = m.ReadU32(c.S0 + 44u); c.V1 = c.SP + 1876u; m.WriteU32(c.S0 + 52u, c.V0); do { m.WriteU32(c.V1, c.A0); c.S2 = c.S2 - 1u; if ((int)c.S2 < 0) { break; } c.V1 = c.V1 - 4u; Irq.Poll(c, m); } while (true); c.V1 = c.V1 - 4u; c.S2 = 144u; c.A0 = 9u; c.V1 = c.SP + 1880u; do { m.WriteU32(c.V1, c.A0); c.S2 = c.S2 + 1u; c.V0 = (int)(c.S2) < 256 ? 1u : 0u; if (c.V0 == 0u) { break; } c.V1 = c.V1 + 4u; Irq.Poll(c, m); } while (true); c.V1 = c.V1 + 4u; c.V0 = (int)(c.S2) < 280 ? 1u : 0u; if (c.V0 == 0u) { c.V0 = c.S2 << 2; } else { c.V0 = c.S2 << 2; c.A0 = 7u; c.V1 = c.SP + 1304u; c.V1 = c.V0 + c.V1; do { m.WriteU32(c.V1, c.A0); c.S2 = c.S2 + 1u; c.V0 = (int)(c.S2) < 280 ? 1u : 0u; if (c.V0 == 0u) { break; } c.V1 = c.V1 + 4u; Irq.Poll(c, m); } while (true); c.V1 = c.V1 + 4u; } c.V0 = (int)(c.S2) < 288 ? 1u : 0u; if (c.V0 == 0u) { c.V1 = c.SP + 1304u; } else { c.V1 = c.SP + 1304u; c.A0 = 8u; c.V0 = c.S2 << 2; c.V1 = c.V0 + c.V1; do { m.WriteU32(c.V1, c.A0); c.S2 = c.S2 + 1u; c.V0 = (int)(c.S2) < 288 ? 1u : 0u; if (c.V0 == 0u) { break; } c.V1 = c.V1 + 4u; Irq.Poll(c, m); } while (true); c.V1 = c.V1 + 4u; } c.V1 = 5u; c.S2 = 29u; c.V0 = c.SP + 2572u; do { m.WriteU32(c.V0, c.V1); c.S2 = c.S2 - 1u; if ((int)c.S2 < 0) { break; } c.V0 = c.V0 - 4u; Irq.Poll(c, m); } while (true); c.V0 = c.V0 - 4u; c.A0 = c.S0; c.A1 = c.SP + 1304u; c.A2 = 288u; c.A3 = 257u; c.V0 = 0x800A0000u; c.V0 = c.V0 + 28608u; m.WriteU32(c.SP + 16u, c.V0); c.V0 = 0x800A0000u; c.V0 = c.V0 + 28672u; m.WriteU32(c.SP + 20u, c.V0); c.V0 = c.S0 + 56u; m.WriteU32(c.SP + 24u, c.V0); c.V0 = c.S0 + 64u; m.WriteU32(c.SP + 28u, c.V0); c.V0 = 7u; m.WriteU32(c.SP + 32u, c.V0); c.RA = 0x8008574cu; Dispatcher.Call(c, m, 0x80083e00u); c.A0 = c.S0; c.A1 = c.SP + 2456u; c.A2 = 30u; c.A3 = 0u; c.V0 = 0x800A0000u; c.V0 = c.V0 + 28736u; m.WriteU32(c.SP + 16u, c.V0); c.V0 = 0x800A0000u; c.V0 = c.V0 + 28796u; m.WriteU32(c.SP + 20u, c.V0); c.V0 = c.S0 + 60u; m.WriteU32(c.SP + 24u, c.V0); c.V0 = c.S0 + 68u; m.WriteU32(c.SP + 28u, c.V0); c.V0 = 5u; m.WriteU32(c.SP + 32u, c.V0);
                }
            }
            else
            {
                // Type 0 drops S1 & 7 bits, then reads two 16-bit fields and keeps the first in
                // SP+2592 as the byte count. Example: S1 = 13 drops 5 bits, leaving S1 = 8.
                c.V0 = 1u; c.V0 = c.S1 & 7u; c.S1 = c.S1 - c.V0; if ((int)c.S1 >= 0) { c.S3 = c.S3 >> (int)(c.V0 & 31); } else { c.S3 = c.S3 >> (int)(c.V0 & 31); if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; } else { c.S1 = c.S1 + 16u; c.V0 = m.ReadU32(c.S0 + 4u); c.A0 = c.S0; m.WriteU32(c.A0 + 12u, c.S5); m.WriteU32(c.A0 + 16u, c.S5); m.WriteU32(c.A0 + 20u, c.S3); m.WriteU32(c.A0 + 24u, c.S1); m.WriteU32(c.A0 + 36u, c.S7); m.WriteU32(c.A0 + 40u, c.FP); m.WriteU32(c.A0 + 72u, c.S6); c.RA = 0x8008544cu; Dispatcher.Call(c, m, c.V0); c.S0 = c.V0; c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u); } c.V0 = (uint)m.ReadU16(c.S4); c.S4 = c.S4 + 2u; c.V0 = c.V0 << (int)(c.S1 & 31); c.S3 = c.S3 | c.V0; } c.S6 = c.S3 & 65535u; c.S1 = c.S1 - 16u; if ((int)c.S1 >= 0) { c.S3 = c.S3 >> 16; } else { c.S3 = c.S3 >> 16; if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; } else { c.S1 = c.S1 + 16u; c.V0 = m.ReadU32(c.S0 + 4u); c.A0 = c.S0; m.WriteU32(c.A0 + 12u, c.S5); m.WriteU32(c.A0 + 16u, c.S5); m.WriteU32(c.A0 + 20u, c.S3); m.WriteU32(c.A0 + 24u, c.S1); m.WriteU32(c.A0 + 36u, c.S7); m.WriteU32(c.A0 + 40u, c.FP); m.WriteU32(c.A0 + 72u, c.S6); c.RA = 0x800854b8u; Dispatcher.Call(c, m, c.V0); c.S0 = c.V0; c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u); c.S6 = m.ReadU32(c.S0 + 72u); } c.V0 = (uint)m.ReadU16(c.S4); c.S4 = c.S4 + 2u; c.V0 = c.V0 << (int)(c.S1 & 31); c.S3 = c.S3 | c.V0; } m.WriteU32(c.SP + 2592u, c.S6); c.S6 = c.S3 & 65535u; c.S1 = c.S1 - 16u; if ((int)c.S1 >= 0) { c.S3 = c.S3 >> 16; } else { c.S3 = c.S3 >> 16; if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; } else { c.S1 = c.S1 + 16u; c.V0 = m.ReadU32(c.S0 + 4u); c.A0 = c.S0; m.WriteU32(c.A0 + 12u, c.S5); m.WriteU32(c.A0 + 16u, c.S5); m.WriteU32(c.A0 + 20u, c.S3); m.WriteU32(c.A0 + 24u, c.S1); m.WriteU32(c.A0 + 36u, c.S7); m.WriteU32(c.A0 + 40u, c.FP); m.WriteU32(c.A0 + 72u, c.S6); c.RA = 0x8008552cu; Dispatcher.Call(c, m, c.V0); c.S0 = c.V0; c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u); c.S6 = m.ReadU32(c.S0 + 72u); } c.V0 = (uint)m.ReadU16(c.S4); c.S4 = c.S4 + 2u; c.V0 = c.V0 << (int)(c.S1 & 31); c.S3 = c.S3 | c.V0; }
                // Copies that many bytes to S7, 8 bits per byte. The counter in SP+2592 starts at
                // count-1 and the loop stops when it reaches 0xFFFFFFFF, so a count of 0 copies
                // nothing and a count of 3 copies three bytes. When S7 equals FP before a byte,
                // the state is spilled with FP as the output position and the callback at S0+28
                // runs before reloading.
                c.T0 = m.ReadU32(c.SP + 2592u); c.T1 = 0xFFFFFFFFu; c.T0 = c.T0 - 1u; if (c.T0 == c.T1) { m.WriteU32(c.SP + 2592u, c.T0); } else { m.WriteU32(c.SP + 2592u, c.T0); c.S2 = c.T1; do { if (c.S7 != c.FP) { c.A0 = c.S0; } else { c.A0 = c.S0; c.V0 = m.ReadU32(c.S0 + 28u); m.WriteU32(c.A0 + 12u, c.S4); m.WriteU32(c.A0 + 16u, c.S5); m.WriteU32(c.A0 + 20u, c.S3); m.WriteU32(c.A0 + 24u, c.S1); m.WriteU32(c.A0 + 36u, c.FP); m.WriteU32(c.A0 + 40u, c.FP); m.WriteU32(c.A0 + 72u, c.S6); c.RA = 0x800855a0u; Dispatcher.Call(c, m, c.V0); c.S0 = c.V0; c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u); } c.S6 = c.S3 & 255u; c.S1 = c.S1 - 8u; if ((int)c.S1 >= 0) { c.S3 = c.S3 >> 8; } else { c.S3 = c.S3 >> 8; if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; } else { c.S1 = c.S1 + 16u; c.V0 = m.ReadU32(c.S0 + 4u); c.A0 = c.S0; m.WriteU32(c.A0 + 12u, c.S5); m.WriteU32(c.A0 + 16u, c.S5); m.WriteU32(c.A0 + 20u, c.S3); m.WriteU32(c.A0 + 24u, c.S1); m.WriteU32(c.A0 + 36u, c.S7); m.WriteU32(c.A0 + 40u, c.FP); m.WriteU32(c.A0 + 72u, c.S6); c.RA = 0x800855fcu; Dispatcher.Call(c, m, c.V0); c.S0 = c.V0; c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u); c.S6 = m.ReadU32(c.S0 + 72u); } c.V0 = (uint)m.ReadU16(c.S4); c.S4 = c.S4 + 2u; c.V0 = c.V0 << (int)(c.S1 & 31); c.S3 = c.S3 | c.V0; } m.WriteU8(c.S7, (byte)c.S6); c.T0 = m.ReadU32(c.SP + 2592u); c.S7 = c.S7 + 1u; c.T0 = c.T0 - 1u; if (c.T0 == c.S2) { break; } m.WriteU32(c.SP + 2592u, c.T0); Irq.Poll(c, m); } while (true); m.WriteU32(c.SP + 2592u, c.T0); }
                decodeCodes = false;
            }
        }
        if (decodeCodes)
        {
            // Makes the shared 0x80083e00 call, using the arguments left by either the dynamic or
            // the fixed path, and then applies the S0+0 hook check.
            c.RA = 0x80085794u;
            Dispatcher.Call(c, m, 0x80083e00u);
            c.V0 = m.ReadU32(c.S0 + 0u);
            if (c.V0 == 0u) { c.A0 = c.S0; } else { c.A0 = c.S0; m.WriteU32(c.A0 + 12u, c.S4); m.WriteU32(c.A0 + 16u, c.S5); m.WriteU32(c.A0 + 20u, c.S3); m.WriteU32(c.A0 + 24u, c.S1); m.WriteU32(c.A0 + 36u, c.S7); m.WriteU32(c.A0 + 40u, c.FP); m.WriteU32(c.A0 + 72u, c.S6); c.RA = 0x800857c4u; Dispatcher.Call(c, m, c.V0); c.S0 = c.V0; c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u); }
            // Writes the reader state into S0 before 0x80084364 and reads it back afterwards.
            // Whatever that call leaves in the structure becomes the live registers; S6 is not
            // among the reloaded fields.
            c.A0 = c.S0;
            m.WriteU32(c.S0 + 36u, c.S7);
            m.WriteU32(c.S0 + 40u, c.FP);
            m.WriteU32(c.S0 + 12u, c.S4);
            m.WriteU32(c.S0 + 16u, c.S5);
            m.WriteU32(c.S0 + 20u, c.S3);
            m.WriteU32(c.S0 + 24u, c.S1);
            c.RA = 0x80085800u;
            Dispatcher.Call(c, m, 0x80084364u);
            c.S7 = m.ReadU32(c.S0 + 36u);
            c.FP = m.ReadU32(c.S0 + 40u);
            c.S4 = m.ReadU32(c.S0 + 12u);
            c.S5 = m.ReadU32(c.S0 + 16u);
            c.S3 = m.ReadU32(c.S0 + 20u);
            c.S1 = m.ReadU32(c.S0 + 24u);
        }
        // The S6 saved on entry decides the exit. Zero puts the next bit of S3 into S6, polls
        // interrupts, and continues at 0x80084b5c. Nonzero restores the ten saved registers and
        // releases the 2664-byte frame.
        c.T1 = m.ReadU32(c.SP + 2584u);
        if (c.T1 == 0u) { c.S6 = c.S3 & 1u; Irq.Poll(c, m); Dispatcher.Call(c, m, 0x80084b5cu); return; }
        c.S6 = c.S3 & 1u;
        c.RA = m.ReadU32(c.SP + 2660u);
        c.FP = m.ReadU32(c.SP + 2656u);
        c.S7 = m.ReadU32(c.SP + 2652u);
        c.S6 = m.ReadU32(c.SP + 2648u);
        c.S5 = m.ReadU32(c.SP + 2644u);
        c.S4 = m.ReadU32(c.SP + 2640u);
        c.S3 = m.ReadU32(c.SP + 2636u);
        c.S2 = m.ReadU32(c.SP + 2632u);
        c.S1 = m.ReadU32(c.SP + 2628u);
        c.S0 = m.ReadU32(c.SP + 2624u);
        c.SP = c.SP + 2664u;
        return;
    }
}
