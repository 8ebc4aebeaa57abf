/*
 * Decodes a sequence of code-length symbols from a bitstream into an array of 32-bit entries, then
 * passes the result in two groups to 0x80083E00 and continues into 0x80084364. The decoder state
 * lives in registers: S3 is the bit buffer, S1 the bit count, S4 and S5 the input cursor and its
 * end. S0 points to a state block, and these registers are written into it before any routine that
 * may use them is called. Each symbol is found by masking the low bits of S3 to index a table of
 * 8-byte entries; the symbol selects a literal store, a repeat of the last value, or a run of
 * zeros. Optional hooks at state+0 and state+4 are called through the dispatcher, and the pointer
 * they return becomes the new state block.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime;
namespace Recompiled {
public static partial class GranTurismo2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80084F24(CpuContext c, IMemory m) // Base: 0x80084F24
    {
        // A nonzero word at state+0 is a routine to call. The live registers are first written
        // into the state block, because the callee reads and updates them there. Its V0 replaces
        // S0, so all decoder registers are then reloaded from the block it returns.
        c.V0 = m.ReadU32(c.S0+0x00000000);
        if (c.V0 == 0) {
            c.A0 = c.S0;
        }
        else {
        c.A0 = c.S0;
        m.WriteU32(c.A0+0x0000000C, c.S4);
        m.WriteU32(c.A0+0x00000010, c.S5);
        m.WriteU32(c.A0+0x00000014, c.S3);
        m.WriteU32(c.A0+0x00000018, c.S1);
        m.WriteU32(c.A0+0x00000024, c.S7);
        m.WriteU32(c.A0+0x00000028, c.FP);
        m.WriteU32(c.A0+0x00000048, c.S6);
        c.RA = 0x80084F54;
        Dispatcher.Call(c, m, c.V0);
        c.S0 = c.V0;
        c.S4 = m.ReadU32(c.S0+0x0000000C);
        c.S5 = m.ReadU32(c.S0+0x00000010);
        c.S3 = m.ReadU32(c.S0+0x00000014);
        c.S1 = m.ReadU32(c.S0+0x00000018);
        c.S7 = m.ReadU32(c.S0+0x00000024);
        c.FP = m.ReadU32(c.S0+0x00000028);
        c.S6 = m.ReadU32(c.S0+0x00000048);
        }
        // A3 is the last length stored, which symbol 16 repeats; it starts at 0. S2 counts the
        // entries written so far.
        c.A3 = 0x00000000;
        // The loop bound is the sum of the two counts at SP+0xA28 and SP+0xA24, kept at SP+0xA20.
        c.T1 = m.ReadU32(c.SP+0x00000A28);
        c.T0 = m.ReadU32(c.SP+0x00000A24);
        c.V0 = 0x00000001;
        c.T1 = c.T1 + c.T0;
        m.WriteU32(c.SP+0x00000A20, c.T1);
        // The peek mask is (1 << width) - 1, with the width taken from state+0x40. For example, a
        // width of 7 gives mask 0x7F, which indexes 128 table entries.
        c.V1 = m.ReadU32(c.S0+0x00000040);
        c.T0 = m.ReadU32(c.SP+0x00000A20);
        c.V0 = c.V0 << (int)(c.V1 & 0x1F);
        c.V0 = c.V0 - 0x0001;
        m.WriteU32(c.SP+0x00000A1C, c.V0);
        // The table base comes from state+0x38 and is cached at SP+0xA14 for the loop.
        c.T1 = m.ReadU32(c.S0+0x00000038);
        c.S2 = c.A3;
        // If the total is zero or negative, no symbols are decoded and control goes straight to
        // the table-building calls.
        if ((int)c.T0 <= 0) {
        m.WriteU32(c.SP+0x00000A14, c.T1);
        }
        else {
        m.WriteU32(c.SP+0x00000A14, c.T1);
        // A1 is the output cursor. It starts at the array pointer stored at SP+0xA2C and advances
        // 4 bytes per entry.
        c.A1 = m.ReadU32(c.SP+0x00000A2C);
        do {
        c.T1 = m.ReadU32(c.SP+0x00000A1C);
        c.T0 = m.ReadU32(c.SP+0x00000A14);
        // The masked low bits of S3 index the table, and entries are 8 bytes wide, hence the shift
        // by 3. For example, low bits 5 select the entry at base+40.
        c.V0 = c.S3 & c.T1;
        c.V0 = c.V0 << 3;
        c.A2 = c.T0 + c.V0;
        // The byte at +6 of the entry is the number of bits the code uses; those bits are dropped
        // from S3 and subtracted from S1.
        c.V1 = (uint)m.ReadU8(c.A2+0x00000006);
        c.S1 = c.S1 - c.V1;
        // S3 holds S1+16 valid bits. When S1 goes negative, 16 is added and a fresh halfword is
        // placed at bit S1. Trace: S1=3 and a 5-bit code give -2, S3 shifts right by 5, S1 becomes
        // 14, and the new halfword is ORed in shifted left by 14.
        if ((int)c.S1 >= 0) {
        c.S3 = c.S3 >> (int)(c.V1 & 0x1F);
        }
        else {
        c.S3 = c.S3 >> (int)(c.V1 & 0x1F);
        // The refill hook at state+4 runs only when the cursor S4 has reached the end S5.
        // Otherwise the next halfword is read directly from S4.
        if (c.S4 != c.S5) {
        c.S1 = c.S1 + 0x0010;
        }
        else {
        c.S1 = c.S1 + 0x0010;
        c.V0 = m.ReadU32(c.S0+0x00000004);
        c.A0 = c.S0;
        // S5 is stored in both the cursor and end slots because S4 equals S5 on this path.
        m.WriteU32(c.A0+0x0000000C, c.S5);
        m.WriteU32(c.A0+0x00000010, c.S5);
        m.WriteU32(c.A0+0x00000014, c.S3);
        m.WriteU32(c.A0+0x00000018, c.S1);
        m.WriteU32(c.A0+0x00000024, c.S7);
        m.WriteU32(c.A0+0x00000028, c.FP);
        m.WriteU32(c.A0+0x00000048, c.S6);
        // A1, A2 and A3 are still needed after the hook, so they are kept on the stack across the
        // call.
        m.WriteU32(c.SP+0x00000A34, c.A1);
        m.WriteU32(c.SP+0x00000A38, c.A2);
        m.WriteU32(c.SP+0x00000A3C, c.A3);
        c.RA = 0x80085018;
        Dispatcher.Call(c, m, c.V0);
        c.S0 = c.V0;
        c.S4 = m.ReadU32(c.S0+0x0000000C);
        c.S5 = m.ReadU32(c.S0+0x00000010);
        c.S3 = m.ReadU32(c.S0+0x00000014);
        c.S1 = m.ReadU32(c.S0+0x00000018);
        c.S7 = m.ReadU32(c.S0+0x00000024);
        c.FP = m.ReadU32(c.S0+0x00000028);
        c.S6 = m.ReadU32(c.S0+0x00000048);
        c.A3 = m.ReadU32(c.SP+0x00000A3C);
        c.A2 = m.ReadU32(c.SP+0x00000A38);
        c.A1 = m.ReadU32(c.SP+0x00000A34);
        }
        // The halfword lands just above the bits still buffered, and S4 advances by 2.
        c.V0 = (uint)m.ReadU16(c.S4);
        c.S4 = c.S4 + 0x0002;
        c.V0 = c.V0 << (int)(c.S1 & 0x1F);
        c.S3 = c.S3 | c.V0;
        }
        // The halfword at +4 of the table entry is the decoded symbol.
        c.V1 = (uint)m.ReadU16(c.A2+0x00000004);
        c.V0 = ((int)c.V1 < 16) ? 1u : 0u;
        // Symbols 0 to 15 are stored as they are and also remembered in A3.
        if (c.V0 != 0) {
        c.V0 = 0x00000010;
        c.A3 = c.V1;
        m.WriteU32(c.A1, c.V1);
        c.A1 = c.A1 + 0x0004;
        c.S2 = c.S2 + 0x0001;
        }
        else {
        c.V0 = 0x00000010;
        // Symbol 16 reads 2 extra bits n and repeats the remembered A3 n+3 times, giving 3 to 6
        // entries. A2 is not needed after this point, so only A1 and A3 are saved if a refill
        // occurs.
        if (c.V1 == c.V0) {
        c.S6 = c.S3 & 0x0003;
        c.S1 = c.S1 - 0x0002;
        if ((int)c.S1 >= 0) {
        c.S3 = c.S3 >> 2;
        }
        else {
        c.S3 = c.S3 >> 2;
        if (c.S4 != c.S5) {
        c.S1 = c.S1 + 0x0010;
        }
        else {
        c.S1 = c.S1 + 0x0010;
        c.V0 = m.ReadU32(c.S0+0x00000004);
        c.A0 = c.S0;
        m.WriteU32(c.A0+0x0000000C, c.S5);
        m.WriteU32(c.A0+0x00000010, c.S5);
        m.WriteU32(c.A0+0x00000014, c.S3);
        m.WriteU32(c.A0+0x00000018, c.S1);
        m.WriteU32(c.A0+0x00000024, c.S7);
        m.WriteU32(c.A0+0x00000028, c.FP);
        m.WriteU32(c.A0+0x00000048, c.S6);
        m.WriteU32(c.SP+0x00000A34, c.A1);
        m.WriteU32(c.SP+0x00000A3C, c.A3);
        c.RA = 0x800850C8;
        Dispatcher.Call(c, m, c.V0);
        c.S0 = c.V0;
        c.S4 = m.ReadU32(c.S0+0x0000000C);
        c.S5 = m.ReadU32(c.S0+0x00000010);
        c.S3 = m.ReadU32(c.S0+0x00000014);
        c.S1 = m.ReadU32(c.S0+0x00000018);
        c.S7 = m.ReadU32(c.S0+0x00000024);
        c.FP = m.ReadU32(c.S0+0x00000028);
        c.S6 = m.ReadU32(c.S0+0x00000048);
        c.A3 = m.ReadU32(c.SP+0x00000A3C);
        c.A1 = m.ReadU32(c.SP+0x00000A34);
        }
        c.V0 = (uint)m.ReadU16(c.S4);
        c.S4 = c.S4 + 0x0002;
        c.V0 = c.V0 << (int)(c.S1 & 0x1F);
        c.S3 = c.S3 | c.V0;
        }
        // V1 counts down from n+2 and the loop stops once it reaches -1, so n+3 entries are
        // written. For example, n=1 writes at V1 = 3, 2, 1 and 0, which is four entries.
        c.V1 = c.S6 + 0x00000002;
        c.T1 = 0xFFFFFFFF;
        if (c.V1 == c.T1) {
        c.V0 = c.S2 << 2;
        }
        else {
        // Writes are addressed as base + S2*4. A1 is advanced in step so that it still names the
        // next free slot afterwards, and S2 rises once per write, including the last one.
        c.V0 = c.S2 << 2;
        c.A0 = c.T1;
        c.T0 = m.ReadU32(c.SP+0x00000A2C);
        c.V0 = c.V0 + c.T0;
        do {
        m.WriteU32(c.V0, c.A3);
        c.V0 = c.V0 + 0x0004;
        c.A1 = c.A1 + 0x0004;
        c.V1 = c.V1 - 0x0001;
        if (c.V1 == c.A0) break;
        c.S2 = c.S2 + 0x0001;
        Irq.Poll(c, m);
        } while (true);
        c.S2 = c.S2 + 0x0001;
        }
        }
        else {
        c.S6 = c.S3 & 0x0003;
        c.V0 = 0x00000011;
        // Symbol 17 reads 3 extra bits n and writes n+3 zeros, giving 3 to 10 entries.
        if (c.V1 == c.V0) {
        c.S6 = c.S3 & 0x007F;
        c.S6 = c.S3 & 0x0007;
        c.S1 = c.S1 - 0x0003;
        if ((int)c.S1 >= 0) {
        c.S3 = c.S3 >> 3;
        }
        else {
        c.S3 = c.S3 >> 3;
        if (c.S4 != c.S5) {
        c.S1 = c.S1 + 0x0010;
        }
        else {
        c.S1 = c.S1 + 0x0010;
        c.V0 = m.ReadU32(c.S0+0x00000004);
        c.A0 = c.S0;
        m.WriteU32(c.A0+0x0000000C, c.S5);
        m.WriteU32(c.A0+0x00000010, c.S5);
        m.WriteU32(c.A0+0x00000014, c.S3);
        m.WriteU32(c.A0+0x00000018, c.S1);
        m.WriteU32(c.A0+0x00000024, c.S7);
        m.WriteU32(c.A0+0x00000028, c.FP);
        m.WriteU32(c.A0+0x00000048, c.S6);
        // Only A1 is kept across this hook. A3 is set back to 0 after the run, so its current
        // value is not needed.
        m.WriteU32(c.SP+0x00000A34, c.A1);
        c.RA = 0x80085190;
        Dispatcher.Call(c, m, c.V0);
        c.S0 = c.V0;
        c.S4 = m.ReadU32(c.S0+0x0000000C);
        c.S5 = m.ReadU32(c.S0+0x00000010);
        c.S3 = m.ReadU32(c.S0+0x00000014);
        c.S1 = m.ReadU32(c.S0+0x00000018);
        c.S7 = m.ReadU32(c.S0+0x00000024);
        c.FP = m.ReadU32(c.S0+0x00000028);
        c.S6 = m.ReadU32(c.S0+0x00000048);
        c.A1 = m.ReadU32(c.SP+0x00000A34);
        }
        c.V0 = (uint)m.ReadU16(c.S4);
        c.S4 = c.S4 + 0x0002;
        c.V0 = c.V0 << (int)(c.S1 & 0x1F);
        c.S3 = c.S3 | c.V0;
        }
        c.V1 = c.S6 + 0x00000002;
        c.T1 = 0xFFFFFFFF;
        if (c.V1 == c.T1) {
        c.V0 = c.S2 << 2;
        }
        else {
        c.V0 = c.S2 << 2;
        c.A0 = c.T1;
        c.T0 = m.ReadU32(c.SP+0x00000A2C);
        c.V0 = c.V0 + c.T0;
        do {
        m.WriteU32(c.V0, 0x00000000);
        c.V0 = c.V0 + 0x0004;
        c.A1 = c.A1 + 0x0004;
        c.V1 = c.V1 - 0x0001;
        if (c.V1 == c.A0) break;
        c.S2 = c.S2 + 0x0001;
        Irq.Poll(c, m);
        } while (true);
        c.S2 = c.S2 + 0x0001;
        }
        }
        else {
        // Any symbol above 17 reads 7 extra bits n and writes n+11 zeros, giving 11 to 138
        // entries. For example, n=0 gives V1=10 and eleven writes.
        c.S6 = c.S3 & 0x007F;
        c.S1 = c.S1 - 0x0007;
        if ((int)c.S1 >= 0) {
        c.S3 = c.S3 >> 7;
        }
        else {
        c.S3 = c.S3 >> 7;
        if (c.S4 != c.S5) {
        c.S1 = c.S1 + 0x0010;
        }
        else {
        c.S1 = c.S1 + 0x0010;
        c.V0 = m.ReadU32(c.S0+0x00000004);
        c.A0 = c.S0;
        m.WriteU32(c.A0+0x0000000C, c.S5);
        m.WriteU32(c.A0+0x00000010, c.S5);
        m.WriteU32(c.A0+0x00000014, c.S3);
        m.WriteU32(c.A0+0x00000018, c.S1);
        m.WriteU32(c.A0+0x00000024, c.S7);
        m.WriteU32(c.A0+0x00000028, c.FP);
        m.WriteU32(c.A0+0x00000048, c.S6);
        m.WriteU32(c.SP+0x00000A34, c.A1);
        c.RA = 0x80085244;
        Dispatcher.Call(c, m, c.V0);
        c.S0 = c.V0;
        c.S4 = m.ReadU32(c.S0+0x0000000C);
        c.S5 = m.ReadU32(c.S0+0x00000010);
        c.S3 = m.ReadU32(c.S0+0x00000014);
        c.S1 = m.ReadU32(c.S0+0x00000018);
        c.S7 = m.ReadU32(c.S0+0x00000024);
        c.FP = m.ReadU32(c.S0+0x00000028);
        c.S6 = m.ReadU32(c.S0+0x00000048);
        c.A1 = m.ReadU32(c.SP+0x00000A34);
        }
        c.V0 = (uint)m.ReadU16(c.S4);
        c.S4 = c.S4 + 0x0002;
        c.V0 = c.V0 << (int)(c.S1 & 0x1F);
        c.S3 = c.S3 | c.V0;
        }
        c.V1 = c.S6 + 0x0000000A;
        c.T1 = 0xFFFFFFFF;
        if (c.V1 == c.T1) {
        c.V0 = c.S2 << 2;
        }
        else {
        c.V0 = c.S2 << 2;
        c.A0 = c.T1;
        c.T0 = m.ReadU32(c.SP+0x00000A2C);
        c.V0 = c.V0 + c.T0;
        do {
        m.WriteU32(c.V0, 0x00000000);
        c.V0 = c.V0 + 0x0004;
        c.A1 = c.A1 + 0x0004;
        c.V1 = c.V1 - 0x0001;
        if (c.V1 == c.A0) break;
        c.S2 = c.S2 + 0x0001;
        Irq.Poll(c, m);
        } while (true);
        c.S2 = c.S2 + 0x0001;
        }
        }
        // After a zero run the remembered length becomes 0, so a following 16 repeats zeros.
        c.A3 = 0x00000000;
        }
        }
        // The comparison is signed. Decoding continues while the entry count S2 is below the
        // total.
        c.T1 = m.ReadU32(c.SP+0x00000A20);
        c.V0 = ((int)c.S2 < (int)c.T1) ? 1u : 0u;
        if (c.V0 == 0) break;
        Irq.Poll(c, m);
        } while (true);
        }
        // The hook at state+0 is checked again before the first table-building call.
        c.V0 = m.ReadU32(c.S0+0x00000000);
        if (c.V0 == 0) {
        c.A0 = c.S0;
        }
        else {
        c.A0 = c.S0;
        m.WriteU32(c.A0+0x0000000C, c.S4);
        m.WriteU32(c.A0+0x00000010, c.S5);
        m.WriteU32(c.A0+0x00000014, c.S3);
        m.WriteU32(c.A0+0x00000018, c.S1);
        m.WriteU32(c.A0+0x00000024, c.S7);
        m.WriteU32(c.A0+0x00000028, c.FP);
        m.WriteU32(c.A0+0x00000048, c.S6);
        c.RA = 0x800852F8;
        Dispatcher.Call(c, m, c.V0);
        c.S0 = c.V0;
        c.S4 = m.ReadU32(c.S0+0x0000000C);
        c.S5 = m.ReadU32(c.S0+0x00000010);
        c.S3 = m.ReadU32(c.S0+0x00000014);
        c.S1 = m.ReadU32(c.S0+0x00000018);
        c.S7 = m.ReadU32(c.S0+0x00000024);
        c.FP = m.ReadU32(c.S0+0x00000028);
        c.S6 = m.ReadU32(c.S0+0x00000048);
        }
        // The first call to 0x80083E00 gets the state, the array at SP+0x28 and the first count.
        // On the stack it also gets two fixed addresses and the addresses of the state+0x38 and
        // state+0x40 slots, which are the table and width this loop read from.
        c.A0 = c.S0;
        c.A1 = c.SP+0x00000028;
        c.A2 = m.ReadU32(c.SP+0x00000A28);
        c.V0 = m.ReadU32(c.S0+0x0000002C);
        c.A3 = 0x00000101;
        // The word at state+0x2C is copied to state+0x34 before the first call.
        m.WriteU32(c.S0+0x00000034, c.V0);
        c.V0 = 0x800A0000;
        c.V0 = c.V0 + 0x00006FC0;
        m.WriteU32(c.SP+0x00000010, c.V0);
        c.V0 = 0x800A0000;
        c.V0 = c.V0 + 0x00007000;
        m.WriteU32(c.SP+0x00000014, c.V0);
        c.V0 = c.S0 + 0x00000038;
        m.WriteU32(c.SP+0x00000018, c.V0);
        c.V0 = c.S0 + 0x00000040;
        m.WriteU32(c.SP+0x0000001C, c.V0);
        c.V0 = 0x00000009;
        m.WriteU32(c.SP+0x00000020, c.V0);
        c.RA = 0x80085364;
        Dispatcher.Call(c, m, 0x80083E00);
        c.V0 = m.ReadU32(c.S0+0x00000000);
        if (c.V0 == 0) {
        c.A0 = c.S0;
        }
        else {
        c.A0 = c.S0;
        m.WriteU32(c.A0+0x0000000C, c.S4);
        m.WriteU32(c.A0+0x00000010, c.S5);
        m.WriteU32(c.A0+0x00000014, c.S3);
        m.WriteU32(c.A0+0x00000018, c.S1);
        m.WriteU32(c.A0+0x00000024, c.S7);
        m.WriteU32(c.A0+0x00000028, c.FP);
        m.WriteU32(c.A0+0x00000048, c.S6);
        c.RA = 0x80085394;
        Dispatcher.Call(c, m, c.V0);
        c.S0 = c.V0;
        c.S4 = m.ReadU32(c.S0+0x0000000C);
        c.S5 = m.ReadU32(c.S0+0x00000010);
        c.S3 = m.ReadU32(c.S0+0x00000014);
        c.S1 = m.ReadU32(c.S0+0x00000018);
        c.S7 = m.ReadU32(c.S0+0x00000024);
        c.FP = m.ReadU32(c.S0+0x00000028);
        c.S6 = m.ReadU32(c.S0+0x00000048);
        }
        // The second call covers the entries after the first group. Its array pointer is the base
        // plus the first count times 4, so a count of 257 adds 1028 bytes. Its stack arguments
        // point at state+0x3C and state+0x44.
        c.A0 = c.S0;
        c.A3 = 0x00000000;
        c.V0 = 0x800A0000;
        c.V0 = c.V0 + 0x00007040;
        m.WriteU32(c.SP+0x00000010, c.V0);
        c.V0 = 0x800A0000;
        c.T0 = m.ReadU32(c.SP+0x00000A28);
        c.T1 = m.ReadU32(c.SP+0x00000A2C);
        c.A2 = m.ReadU32(c.SP+0x00000A24);
        c.V0 = c.V0 + 0x0000707C;
        m.WriteU32(c.SP+0x00000014, c.V0);
        c.V0 = c.S0 + 0x0000003C;
        m.WriteU32(c.SP+0x00000018, c.V0);
        c.V0 = c.S0 + 0x00000044;
        m.WriteU32(c.SP+0x0000001C, c.V0);
        c.V0 = 0x00000006;
        m.WriteU32(c.SP+0x00000020, c.V0);
        c.A1 = c.T0 << 2;
        c.A1 = c.T1 + c.A1;
        c.RA = 0x80085794;
        Dispatcher.Call(c, m, 0x80083E00);
        c.V0 = m.ReadU32(c.S0+0x00000000);
        if (c.V0 == 0) {
        c.A0 = c.S0;
        }
        else {
        c.A0 = c.S0;
        m.WriteU32(c.A0+0x0000000C, c.S4);
        m.WriteU32(c.A0+0x00000010, c.S5);
        m.WriteU32(c.A0+0x00000014, c.S3);
        m.WriteU32(c.A0+0x00000018, c.S1);
        m.WriteU32(c.A0+0x00000024, c.S7);
        m.WriteU32(c.A0+0x00000028, c.FP);
        m.WriteU32(c.A0+0x00000048, c.S6);
        c.RA = 0x800857C4;
        Dispatcher.Call(c, m, c.V0);
        c.S0 = c.V0;
        c.S4 = m.ReadU32(c.S0+0x0000000C);
        c.S5 = m.ReadU32(c.S0+0x00000010);
        c.S3 = m.ReadU32(c.S0+0x00000014);
        c.S1 = m.ReadU32(c.S0+0x00000018);
        c.S7 = m.ReadU32(c.S0+0x00000024);
        c.FP = m.ReadU32(c.S0+0x00000028);
        }
        // Only S4, S5, S3, S1, S7 and FP are written into the state block before 0x80084364. They
        // are reloaded from the same S0 afterwards, because this call's V0 is not taken as a new
        // state.
        c.A0 = c.S0;
        m.WriteU32(c.S0+0x00000024, c.S7);
        m.WriteU32(c.S0+0x00000028, c.FP);
        m.WriteU32(c.S0+0x0000000C, c.S4);
        m.WriteU32(c.S0+0x00000010, c.S5);
        m.WriteU32(c.S0+0x00000014, c.S3);
        m.WriteU32(c.S0+0x00000018, c.S1);
        c.RA = 0x80085800;
        Dispatcher.Call(c, m, 0x80084364);
        c.S7 = m.ReadU32(c.S0+0x00000024);
        c.FP = m.ReadU32(c.S0+0x00000028);
        c.S4 = m.ReadU32(c.S0+0x0000000C);
        c.S5 = m.ReadU32(c.S0+0x00000010);
        c.S3 = m.ReadU32(c.S0+0x00000014);
        c.S1 = m.ReadU32(c.S0+0x00000018);
        // A zero flag at SP+0xA18 hands control to 0x80084B5C with this frame still in place and
        // S6 set to the low bit of S3. Otherwise the saved registers are restored and the
        // 0xA68-byte frame is released.
        c.T1 = m.ReadU32(c.SP+0x00000A18);
        if (c.T1 == 0) {
        c.S6 = c.S3 & 0x0001;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80084B5C);
        return;
        }
        c.S6 = c.S3 & 0x0001;
        c.RA = m.ReadU32(c.SP+0x00000A64);
        c.FP = m.ReadU32(c.SP+0x00000A60);
        c.S7 = m.ReadU32(c.SP+0x00000A5C);
        c.S6 = m.ReadU32(c.SP+0x00000A58);
        c.S5 = m.ReadU32(c.SP+0x00000A54);
        c.S4 = m.ReadU32(c.SP+0x00000A50);
        c.S3 = m.ReadU32(c.SP+0x00000A4C);
        c.S2 = m.ReadU32(c.SP+0x00000A48);
        c.S1 = m.ReadU32(c.SP+0x00000A44);
        c.S0 = m.ReadU32(c.SP+0x00000A40);
        c.SP = c.SP+0x00000A68;
    }
}

}
