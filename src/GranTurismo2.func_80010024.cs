/*
 * Fills one large structure, whose base address arrives in A0 and stays in S4 for the whole
 * method, with copies of fixed-size records. First it hands the caller's second argument and a
 * local buffer at SP+16 to the routine at 0x80076954. Halfword keys are then read back from that
 * buffer. Each key goes, with a small selector in A0, to the routine at 0x80076F2C, whose result
 * in V0 is read as the address of a record; that record is copied into a table inside the
 * structure, and the key is stored as a word in an array that follows the table. Most tables then
 * get more slots from keys produced by 0x80076570 (0x80076500 for one table) for a run of index
 * numbers; a negative key leaves its slot as it was. The callee-saved registers are spilled on
 * entry and restored before the 200-byte frame is released.
 */
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Inputs come in the context registers: A0 is the destination base and A1 is a value passed on
    /// to 0x80076954, 0x80076570 and 0x80076500. The method is kept out of line so it stays one
    /// call target for the dispatcher. All stores go through memory. S0 to S7, FP and RA come back
    /// restored, while V0, the argument registers and the temporaries keep whatever the last steps
    /// left in them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010024(CpuContext c, IMemory m)
    {
        // Frame layout: the callee-saved registers sit at SP+160 to SP+196, the buffer filled by
        // 0x80076954 starts at SP+16 (keys are read from SP+20 up to SP+70), and SP+152 is the
        // output area handed to 0x80076500.
        c.SP = c.SP - 200u;
        // S4 must be spilled before it is overwritten, because it holds the destination base from
        // here to the end and the caller expects its own value back.
        m.WriteU32(c.SP + 176, c.S4);
        c.S4 = c.A0;
        // SP+204 is 4 bytes past the caller's stack pointer, the MIPS home slot for a second
        // argument. Every index-based call below reloads A1 from here, because each call may
        // clobber the register.
        m.WriteU32(c.SP + 204, c.A1);
        c.A0 = c.A1;
        // Second argument of the fill routine: the local buffer whose halfwords become the keys
        // for every table below.
        c.A1 = c.SP + 16;
        m.WriteU32(c.SP + 196, c.RA);
        m.WriteU32(c.SP + 192, c.FP);
        m.WriteU32(c.SP + 188, c.S7);
        m.WriteU32(c.SP + 184, c.S6);
        m.WriteU32(c.SP + 180, c.S5);
        m.WriteU32(c.SP + 172, c.S3);
        m.WriteU32(c.SP + 168, c.S2);
        m.WriteU32(c.SP + 164, c.S1);
        m.WriteU32(c.SP + 160, c.S0);
        // RA is set to the guest address just after the call site before each dispatched call, so
        // the callee's return lands where this code carries on.
        c.RA = 0x80010064;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076954);
        // The key for the 76-byte table is read from SP+34 and held in S1 across the call, because
        // the same key is stored beside the copied record afterwards.
        c.S1 = m.ReadU16(c.SP + 34);
        c.A0 = 18;
        c.A1 = c.S1;
        c.RA = 0x80010074;
        // The returned record address is moved to V1; its byte at offset 8 picks the slot this
        // record takes in the table.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8);
        c.A1 = c.V1 + 64;
        // Slot offset is built with shifts and adds, equal to slot*76: for slot 2, ((2*4+2)*4-2)*4
        // = (40-2)*4 = 152.
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        // The table starts at base+2440; four 76-byte slots end at base+2744, which is exactly
        // where the key array starts.
        c.V0 = c.V0 + 2440;
        // Copies 16 bytes per pass, four words read before any is written. It stops once the
        // source pointer reaches record+64, so it makes four passes and moves the first 64 bytes.
        while (true)
        {
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32(c.V1 + 4);
            c.T1 = m.ReadU32(c.V1 + 8);
            c.T2 = m.ReadU32(c.V1 + 12);
            m.WriteU32(c.V0, c.A3);
            m.WriteU32(c.V0 + 4, c.T0);
            m.WriteU32(c.V0 + 8, c.T1);
            m.WriteU32(c.V0 + 12, c.T2);
            c.V1 = c.V1 + 16;
            // The break comes before the destination step, so after the loop the source is already
            // past the copied part but the destination still points at the last 16-byte block.
            if (c.V1 == c.A1)
            {
                break;
            }
            c.V0 = c.V0 + 16;
            // Polled between passes; the copy state lives only in the context registers, so it
            // carries over between passes unchanged.
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        // Catches the destination up by the step the break skipped, so the last 12 bytes land at
        // slot+64 and the copy totals 76 bytes.
        c.V0 = c.V0 + 16;
        // Loop setup: S2 counts passes, S3 is the key-array offset of slot 1 (4 bytes) and S0 the
        // table offset of slot 1 (76 bytes).
        c.S2 = 0;
        c.S3 = 4;
        c.S0 = 76;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4);
        c.T1 = m.ReadU32(c.V1 + 8);
        m.WriteU32(c.V0, c.A3);
        m.WriteU32(c.V0 + 4, c.T0);
        m.WriteU32(c.V0 + 8, c.T1);
        // A0 still holds the slot byte from offset 8, so the key goes to the same slot index:
        // base+2744+slot*4.
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 2744, c.S1);
        // Three passes, S2 = 0, 1, 2, fill slots 1 to 3 at fixed positions from S0 and S3; the
        // slot byte of these records is not read, so a record with a stored slot byte of 0 would
        // still go to slot 1, 2 or 3.
        while (true)
        {
            // Index numbers 35, 36 and 37 are passed with the saved caller value and a zero third
            // argument; the result comes back as a key in V0.
            c.A0 = c.S2 + 35;
            c.A1 = m.ReadU32(c.SP + 204);
            c.A2 = 0;
            c.RA = 0x80010108;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076570);
            c.S1 = c.V0;
            // The result is tested as a signed number; a negative key skips the lookup and the
            // copy, so that slot keeps whatever it held before.
            if ((int)c.S1 < 0)
            {
                c.A0 = 18;
            }
            else
            {
                c.A0 = 18;
                c.A1 = c.S1;
                c.RA = 0x8001011C;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                // Destination is base+2440+S0, for example base+2516 on the first pass when S0 is
                // 76.
                c.V1 = c.S4 + c.S0;
                c.V1 = c.V1 + 2440;
                c.A0 = c.V0 + 64;
                // Same four-word copy as the first record: 64 bytes in four passes, then 12
                // trailing bytes after the loop.
                while (true)
                {
                    c.A3 = m.ReadU32(c.V0);
                    c.T0 = m.ReadU32(c.V0 + 4);
                    c.T1 = m.ReadU32(c.V0 + 8);
                    c.T2 = m.ReadU32(c.V0 + 12);
                    m.WriteU32(c.V1, c.A3);
                    m.WriteU32(c.V1 + 4, c.T0);
                    m.WriteU32(c.V1 + 8, c.T1);
                    m.WriteU32(c.V1 + 12, c.T2);
                    c.V0 = c.V0 + 16;
                    if (c.V0 == c.A0)
                    {
                        break;
                    }
                    c.V1 = c.V1 + 16;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                // Catches the destination up by the skipped step so the last 12 bytes follow the
                // first 64.
                c.V1 = c.V1 + 16;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4);
                c.T1 = m.ReadU32(c.V0 + 8);
                m.WriteU32(c.V1, c.A3);
                m.WriteU32(c.V1 + 4, c.T0);
                m.WriteU32(c.V1 + 8, c.T1);
                c.V0 = c.S4 + c.S3;
                // The key array entry for this slot is base+2744+S3, so the first pass writes
                // base+2748.
                m.WriteU32(c.V0 + 2744, c.S1);
            }
            // Both offsets step on every pass, skipped or not, so later keys keep their fixed
            // slots.
            c.S3 = c.S3 + 4;
            c.S2 = c.S2 + 1;
            c.V0 = (((int)c.S2 < 3) ? 1u : 0u);
            if (c.V0 == 0)
            {
                break;
            }
            c.S0 = c.S0 + 76;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 76;
        // The 12-byte table with selector 0 takes its key from SP+20.
        c.S1 = m.ReadU16(c.SP + 20);
        c.A0 = 0;
        c.A1 = c.S1;
        c.RA = 0x80010198;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8);
        c.S2 = 0;
        // Offset slot*12 built as (slot*2+slot)*4; slot 1 gives 12, so the record goes to
        // base+2772 and its key to base+2788.
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4);
        c.T1 = m.ReadU32(c.V1 + 8);
        // Three words make the 12-byte record; the table starts at base+2760 and its key array at
        // base+2784.
        m.WriteU32(c.V0 + 2760, c.A3);
        m.WriteU32(c.V0 + 2764, c.T0);
        m.WriteU32(c.V0 + 2768, c.T1);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 2784, c.S1);
        // S0 starts at 1 and is both the index number and the slot; after the first pass S2
        // becomes 1, which is greater than 0, so the loop runs once, for index 1 into slot 1.
        c.S0 = c.S2 + 1;
        while (true)
        {
            c.A0 = c.S0;
            c.A1 = m.ReadU32(c.SP + 204);
            c.A2 = 0;
            c.RA = 0x800101EC;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076570);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 0;
            }
            else
            {
                c.A0 = 0;
                c.A1 = c.S1;
                c.RA = 0x80010200;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                // Slot offset S0*12 rebuilt inside the loop from the counter itself, not from a
                // running offset.
                c.V1 = c.S0 << 1;
                c.V1 = c.V1 + c.S0;
                c.V1 = c.V1 << 2;
                c.V1 = c.S4 + c.V1;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4);
                c.T1 = m.ReadU32(c.V0 + 8);
                m.WriteU32(c.V1 + 2760, c.A3);
                m.WriteU32(c.V1 + 2764, c.T0);
                m.WriteU32(c.V1 + 2768, c.T1);
                // The key goes to base+2784+S0*4, next to the record's 12 bytes.
                c.V0 = c.S0 << 2;
                c.V0 = c.S4 + c.V0;
                m.WriteU32(c.V0 + 2784, c.S1);
            }
            c.S2 = c.S0;
            if ((int)c.S2 > 0)
            {
                break;
            }
            c.S0 = c.S2 + 1;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        // S0 is recomputed here but is overwritten before any further use.
        c.S0 = c.S2 + 1;
        c.A0 = 1;
        c.S2 = 0;
        // The 16-byte table with selector 1 takes its key from SP+22; S3 is set to 4 before the
        // call so it can serve as the shift count below.
        c.S1 = m.ReadU16(c.SP + 22);
        c.S3 = 4;
        c.A1 = c.S1;
        c.RA = 0x80010258;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8);
        c.S0 = 16;
        // Shifting by S3, which is 4, multiplies the slot byte by 16: slot 1 gives base+2808 in
        // the table that starts at base+2792.
        c.V0 = c.A0 << ((int)((c.S3) & 31)) << 0;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4);
        c.T1 = m.ReadU32(c.V1 + 8);
        c.T2 = m.ReadU32(c.V1 + 12);
        m.WriteU32(c.V0 + 2792, c.A3);
        m.WriteU32(c.V0 + 2796, c.T0);
        m.WriteU32(c.V0 + 2800, c.T1);
        m.WriteU32(c.V0 + 2804, c.T2);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        // Key array at base+2824, right after two 16-byte slots.
        m.WriteU32(c.V0 + 2824, c.S1);
        // One pass: index 2 fills slot 1, because S2 reaches 1 and the greater-than-zero test
        // breaks the loop.
        while (true)
        {
            c.A0 = c.S2 + 2;
            c.A1 = m.ReadU32(c.SP + 204);
            c.A2 = 0;
            c.RA = 0x800102A8;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076570);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 1;
            }
            else
            {
                c.A0 = 1;
                c.A1 = c.S1;
                c.RA = 0x800102BC;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                // S0 is 16 here, the slot 1 offset in the 16-byte table.
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4);
                c.T1 = m.ReadU32(c.V0 + 8);
                c.T2 = m.ReadU32(c.V0 + 12);
                m.WriteU32(c.V1 + 2792, c.A3);
                m.WriteU32(c.V1 + 2796, c.T0);
                m.WriteU32(c.V1 + 2800, c.T1);
                m.WriteU32(c.V1 + 2804, c.T2);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 2824, c.S1);
            }
            c.S3 = c.S3 + 4;
            c.S2 = c.S2 + 1;
            if ((int)c.S2 > 0)
            {
                break;
            }
            c.S0 = c.S0 + 16;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 16;
        // Selector 22 with the key from SP+38 starts a chain. The record address is kept in S3
        // because its halfwords at +10, +12 and +14 are the keys for three more tables.
        c.S1 = m.ReadU16(c.SP + 38);
        c.A0 = 22;
        c.A1 = c.S1;
        c.RA = 0x80010308;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.S3 = c.V0;
        c.A3 = m.ReadU32(c.S3);
        c.T0 = m.ReadU32(c.S3 + 4);
        c.T1 = m.ReadU32(c.S3 + 8);
        c.T2 = m.ReadU32(c.S3 + 12);
        // No slot byte is read here: the same 16 bytes go to slot 0 (base+2832) and to base+2960
        // and base+2976, slots 8 and 9 at a 16-byte stride.
        m.WriteU32(c.S4 + 2832, c.A3);
        m.WriteU32(c.S4 + 2836, c.T0);
        m.WriteU32(c.S4 + 2840, c.T1);
        m.WriteU32(c.S4 + 2844, c.T2);
        // Key arrays use a 4-byte stride from base+2992, so base+3024 and base+3028 are slots 8
        // and 9 matching the two extra copies.
        m.WriteU32(c.S4 + 2992, c.S1);
        c.A3 = m.ReadU32(c.S3);
        c.T0 = m.ReadU32(c.S3 + 4);
        c.T1 = m.ReadU32(c.S3 + 8);
        c.T2 = m.ReadU32(c.S3 + 12);
        m.WriteU32(c.S4 + 2960, c.A3);
        m.WriteU32(c.S4 + 2964, c.T0);
        m.WriteU32(c.S4 + 2968, c.T1);
        m.WriteU32(c.S4 + 2972, c.T2);
        m.WriteU32(c.S4 + 3024, c.S1);
        c.A3 = m.ReadU32(c.S3);
        c.T0 = m.ReadU32(c.S3 + 4);
        c.T1 = m.ReadU32(c.S3 + 8);
        c.T2 = m.ReadU32(c.S3 + 12);
        m.WriteU32(c.S4 + 2976, c.A3);
        m.WriteU32(c.S4 + 2980, c.T0);
        m.WriteU32(c.S4 + 2984, c.T1);
        m.WriteU32(c.S4 + 2988, c.T2);
        m.WriteU32(c.S4 + 3028, c.S1);
        // The halfword at record+10 is the key for selector 24, whose result supplies one 4-byte
        // word.
        c.A1 = m.ReadU16(c.S3 + 10);
        c.A0 = 24;
        c.RA = 0x80010384;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        // The ReadWordLeft/ReadWordRight pair builds a 32-bit value from an address that may not
        // be 4-byte aligned, and the WriteWord pair stores it the same way; the word goes to slots
        // 0, 8 and 9 of the 4-byte table at base+3032.
        c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3);
        c.A3 = m.ReadWordRight(c.A3, c.V0);
        m.WriteWordLeft(c.S4 + 3035, c.A3);
        m.WriteWordRight(c.S4 + 3032, c.A3);
        // The source word is loaded again for each copy; V0 still holds the record address, so all
        // three copies are the same value.
        c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3);
        c.A3 = m.ReadWordRight(c.A3, c.V0);
        m.WriteWordLeft(c.S4 + 3067, c.A3);
        m.WriteWordRight(c.S4 + 3064, c.A3);
        c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3);
        c.A3 = m.ReadWordRight(c.A3, c.V0);
        m.WriteWordLeft(c.S4 + 3071, c.A3);
        m.WriteWordRight(c.S4 + 3068, c.A3);
        // The halfword at record+12 is the key for selector 25, whose 64-byte record goes to slot
        // 0 of the table at base+3072 only; slots 8 and 9 of this table are not written here.
        c.A1 = m.ReadU16(c.S3 + 12);
        c.A0 = 25;
        c.RA = 0x800103CC;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.A1 = c.S4 + 3072;
        c.V1 = c.V0;
        // ORing source and destination and keeping the low two bits checks both at once: only when
        // both are 4-byte aligned is the word path taken. A source ending in 2 gives 2, which
        // forces the unaligned path.
        c.V0 = c.V1 | c.A1;
        c.V0 = c.V0 & 3;
        if (c.V0 == 0)
        {
            // Aligned path: four passes of 16 bytes, stopping when the source reaches record+64.
            c.A0 = c.V1;
            c.V0 = c.V1 + 64;
            while (true)
            {
                c.A3 = m.ReadU32(c.A0);
                c.T0 = m.ReadU32(c.A0 + 4);
                c.T1 = m.ReadU32(c.A0 + 8);
                c.T2 = m.ReadU32(c.A0 + 12);
                m.WriteU32(c.A1, c.A3);
                m.WriteU32(c.A1 + 4, c.T0);
                m.WriteU32(c.A1 + 8, c.T1);
                m.WriteU32(c.A1 + 12, c.T2);
                c.A0 = c.A0 + 16;
                if (c.A0 == c.V0)
                {
                    break;
                }
                c.A1 = c.A1 + 16;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 16;
            // A0 is set to 26 on both paths so the next call gets selector 26 whichever copy ran.
            c.A0 = 26;
        }
        else
        {
            // Unaligned path: each 16-byte block is moved as four words, each read and written
            // through the left/right pairs, so neither side needs alignment.
            c.A0 = c.V1;
            c.V0 = c.V1 + 64;
            while (true)
            {
                c.A3 = m.ReadWordLeft(c.A3, c.A0 + 3);
                c.A3 = m.ReadWordRight(c.A3, c.A0);
                c.T0 = m.ReadWordLeft(c.T0, c.A0 + 7);
                c.T0 = m.ReadWordRight(c.T0, c.A0 + 4);
                c.T1 = m.ReadWordLeft(c.T1, c.A0 + 11);
                c.T1 = m.ReadWordRight(c.T1, c.A0 + 8);
                c.T2 = m.ReadWordLeft(c.T2, c.A0 + 15);
                c.T2 = m.ReadWordRight(c.T2, c.A0 + 12);
                m.WriteWordLeft(c.A1 + 3, c.A3);
                m.WriteWordRight(c.A1, c.A3);
                m.WriteWordLeft(c.A1 + 7, c.T0);
                m.WriteWordRight(c.A1 + 4, c.T0);
                m.WriteWordLeft(c.A1 + 11, c.T1);
                m.WriteWordRight(c.A1 + 8, c.T1);
                m.WriteWordLeft(c.A1 + 15, c.T2);
                m.WriteWordRight(c.A1 + 12, c.T2);
                c.A0 = c.A0 + 16;
                if (c.A0 == c.V0)
                {
                    break;
                }
                c.A1 = c.A1 + 16;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 16;
            c.A0 = 26;
        }
        // Loop state for slots 1 to 7: S2 counts passes and FP, S7, S6 and S5 are the slot 1
        // offsets in the 8-byte, 64-byte, 4-byte and 16-byte tables.
        c.S2 = 0;
        c.FP = 8;
        c.S7 = 64;
        c.S6 = 4;
        // S3 still holds the selector-22 record, so its halfword at +14 is the key for selector
        // 26.
        c.A1 = m.ReadU16(c.S3 + 14);
        c.S5 = 16;
        c.RA = 0x8001048C;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        // Two words, 8 bytes, read through the unaligned pairs, go to base+3712 (slot 0) and to
        // base+3776 and base+3784, slots 8 and 9 at an 8-byte stride.
        c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3);
        c.A3 = m.ReadWordRight(c.A3, c.V0);
        c.T0 = m.ReadWordLeft(c.T0, c.V0 + 7);
        c.T0 = m.ReadWordRight(c.T0, c.V0 + 4);
        m.WriteWordLeft(c.S4 + 3715, c.A3);
        m.WriteWordRight(c.S4 + 3712, c.A3);
        m.WriteWordLeft(c.S4 + 3719, c.T0);
        m.WriteWordRight(c.S4 + 3716, c.T0);
        // The same 8 bytes are read again from the unchanged V0 for each of the three
        // destinations.
        c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3);
        c.A3 = m.ReadWordRight(c.A3, c.V0);
        c.T0 = m.ReadWordLeft(c.T0, c.V0 + 7);
        c.T0 = m.ReadWordRight(c.T0, c.V0 + 4);
        m.WriteWordLeft(c.S4 + 3779, c.A3);
        m.WriteWordRight(c.S4 + 3776, c.A3);
        m.WriteWordLeft(c.S4 + 3783, c.T0);
        m.WriteWordRight(c.S4 + 3780, c.T0);
        c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3);
        c.A3 = m.ReadWordRight(c.A3, c.V0);
        c.T0 = m.ReadWordLeft(c.T0, c.V0 + 7);
        c.T0 = m.ReadWordRight(c.T0, c.V0 + 4);
        m.WriteWordLeft(c.S4 + 3787, c.A3);
        m.WriteWordRight(c.S4 + 3784, c.A3);
        m.WriteWordLeft(c.S4 + 3791, c.T0);
        m.WriteWordRight(c.S4 + 3788, c.T0);
        // Seven passes, S2 = 0 to 6, pass index numbers 39 to 45 and fill slots 1 to 7 of all four
        // linked tables; slots 8 and 9 keep the copies of slot 0 made above.
        while (true)
        {
            c.A0 = c.S2 + 39;
            c.A1 = m.ReadU32(c.SP + 204);
            c.A2 = 0;
            c.RA = 0x800104FC;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076570);
            c.S1 = c.V0;
            // There is no negative branch: a negative key skips the whole chain of four copies for
            // that slot.
            if ((int)c.S1 >= 0)
            {
                c.A0 = 22;
                c.A1 = c.S1;
                c.RA = 0x80010514;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                // S3 is replaced by the new selector-22 record, so the halfword reads at +10, +12
                // and +14 below follow this pass's record, not the first one.
                c.S3 = c.V0;
                c.V0 = c.S4 + c.S5;
                // S0 = base + S6 serves both the key array at +2992 and the 4-byte table at +3032,
                // because both have a 4-byte stride.
                c.S0 = c.S4 + c.S6;
                c.A3 = m.ReadU32(c.S3);
                c.T0 = m.ReadU32(c.S3 + 4);
                c.T1 = m.ReadU32(c.S3 + 8);
                c.T2 = m.ReadU32(c.S3 + 12);
                // On the first pass S5 is 16, so the record goes to base+2848, slot 1 of the
                // 16-byte table.
                m.WriteU32(c.V0 + 2832, c.A3);
                m.WriteU32(c.V0 + 2836, c.T0);
                m.WriteU32(c.V0 + 2840, c.T1);
                m.WriteU32(c.V0 + 2844, c.T2);
                m.WriteU32(c.S0 + 2992, c.S1);
                c.A1 = m.ReadU16(c.S3 + 10);
                c.A0 = 24;
                c.RA = 0x80010550;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3);
                c.A3 = m.ReadWordRight(c.A3, c.V0);
                m.WriteWordLeft(c.S0 + 3035, c.A3);
                m.WriteWordRight(c.S0 + 3032, c.A3);
                c.A1 = m.ReadU16(c.S3 + 12);
                c.A0 = 25;
                c.RA = 0x80010570;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                // 64-byte destination is base+3072+S7; on the first pass S7 is 64, giving
                // base+3136. The alignment check is redone every pass because both addresses
                // change.
                c.V1 = c.S4 + c.S7;
                c.V1 = c.V1 + 3072;
                c.A0 = c.V0;
                c.V0 = c.A0 | c.V1;
                c.V0 = c.V0 & 3;
                if (c.V0 == 0)
                {
                    c.V0 = c.A0 + 64;
                    while (true)
                    {
                        c.A3 = m.ReadU32(c.A0);
                        c.T0 = m.ReadU32(c.A0 + 4);
                        c.T1 = m.ReadU32(c.A0 + 8);
                        c.T2 = m.ReadU32(c.A0 + 12);
                        m.WriteU32(c.V1, c.A3);
                        m.WriteU32(c.V1 + 4, c.T0);
                        m.WriteU32(c.V1 + 8, c.T1);
                        m.WriteU32(c.V1 + 12, c.T2);
                        c.A0 = c.A0 + 16;
                        if (c.A0 == c.V0)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 16;
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 16;
                }
                else
                {
                    c.V0 = c.A0 + 64;
                    while (true)
                    {
                        c.A3 = m.ReadWordLeft(c.A3, c.A0 + 3);
                        c.A3 = m.ReadWordRight(c.A3, c.A0);
                        c.T0 = m.ReadWordLeft(c.T0, c.A0 + 7);
                        c.T0 = m.ReadWordRight(c.T0, c.A0 + 4);
                        c.T1 = m.ReadWordLeft(c.T1, c.A0 + 11);
                        c.T1 = m.ReadWordRight(c.T1, c.A0 + 8);
                        c.T2 = m.ReadWordLeft(c.T2, c.A0 + 15);
                        c.T2 = m.ReadWordRight(c.T2, c.A0 + 12);
                        m.WriteWordLeft(c.V1 + 3, c.A3);
                        m.WriteWordRight(c.V1, c.A3);
                        m.WriteWordLeft(c.V1 + 7, c.T0);
                        m.WriteWordRight(c.V1 + 4, c.T0);
                        m.WriteWordLeft(c.V1 + 11, c.T1);
                        m.WriteWordRight(c.V1 + 8, c.T1);
                        m.WriteWordLeft(c.V1 + 15, c.T2);
                        m.WriteWordRight(c.V1 + 12, c.T2);
                        c.A0 = c.A0 + 16;
                        if (c.A0 == c.V0)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 16;
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 16;
                }
                // S3 still points at this pass's selector-22 record, so offset 14 gives the key
                // for its 8-byte entry.
                c.A1 = m.ReadU16(c.S3 + 14);
                c.A0 = 26;
                c.RA = 0x80010618;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                // 8-byte destination is base+3712+FP; FP is 8 on the first pass.
                c.V1 = c.S4 + c.FP;
                c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3);
                c.A3 = m.ReadWordRight(c.A3, c.V0);
                c.T0 = m.ReadWordLeft(c.T0, c.V0 + 7);
                c.T0 = m.ReadWordRight(c.T0, c.V0 + 4);
                m.WriteWordLeft(c.V1 + 3715, c.A3);
                m.WriteWordRight(c.V1 + 3712, c.A3);
                m.WriteWordLeft(c.V1 + 3719, c.T0);
                m.WriteWordRight(c.V1 + 3716, c.T0);
            }
            // All four offsets and the counter step on every pass, whether or not the key was
            // negative.
            c.FP = c.FP + 8;
            c.S7 = c.S7 + 64;
            c.S6 = c.S6 + 4;
            c.S2 = c.S2 + 1;
            c.V0 = (((int)c.S2 < 7) ? 1u : 0u);
            if (c.V0 == 0)
            {
                break;
            }
            c.S5 = c.S5 + 16;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.S5 = c.S5 + 16;
        // Selector 23 with the key from SP+40 starts a similar chain with 12-byte records; its
        // halfwords at +6 and +8 are the keys for selectors 24 and 25, and there is no third
        // lookup.
        c.S1 = m.ReadU16(c.SP + 40);
        c.A0 = 23;
        c.A1 = c.S1;
        c.RA = 0x80010668;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.S3 = c.V0;
        c.A3 = m.ReadU32(c.S3);
        c.T0 = m.ReadU32(c.S3 + 4);
        c.T1 = m.ReadU32(c.S3 + 8);
        // The same 12 bytes go to slot 0 (base+3792) and to base+3888 and base+3900, slots 8 and 9
        // at a 12-byte stride; the keys follow at base+3912, base+3944 and base+3948.
        m.WriteU32(c.S4 + 3792, c.A3);
        m.WriteU32(c.S4 + 3796, c.T0);
        m.WriteU32(c.S4 + 3800, c.T1);
        m.WriteU32(c.S4 + 3912, c.S1);
        c.A3 = m.ReadU32(c.S3);
        c.T0 = m.ReadU32(c.S3 + 4);
        c.T1 = m.ReadU32(c.S3 + 8);
        m.WriteU32(c.S4 + 3888, c.A3);
        m.WriteU32(c.S4 + 3892, c.T0);
        m.WriteU32(c.S4 + 3896, c.T1);
        m.WriteU32(c.S4 + 3944, c.S1);
        c.A3 = m.ReadU32(c.S3);
        c.T0 = m.ReadU32(c.S3 + 4);
        c.T1 = m.ReadU32(c.S3 + 8);
        m.WriteU32(c.S4 + 3900, c.A3);
        m.WriteU32(c.S4 + 3904, c.T0);
        m.WriteU32(c.S4 + 3908, c.T1);
        m.WriteU32(c.S4 + 3948, c.S1);
        // The halfword at record+6 keys one 4-byte word, copied to slots 0, 8 and 9 of the table
        // at base+3952.
        c.A1 = m.ReadU16(c.S3 + 6);
        c.A0 = 24;
        c.RA = 0x800106CC;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3);
        c.A3 = m.ReadWordRight(c.A3, c.V0);
        m.WriteWordLeft(c.S4 + 3955, c.A3);
        m.WriteWordRight(c.S4 + 3952, c.A3);
        c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3);
        c.A3 = m.ReadWordRight(c.A3, c.V0);
        m.WriteWordLeft(c.S4 + 3987, c.A3);
        m.WriteWordRight(c.S4 + 3984, c.A3);
        c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3);
        c.A3 = m.ReadWordRight(c.A3, c.V0);
        m.WriteWordLeft(c.S4 + 3991, c.A3);
        m.WriteWordRight(c.S4 + 3988, c.A3);
        // The halfword at record+8 keys a 64-byte record, copied below to three places.
        c.A1 = m.ReadU16(c.S3 + 8);
        c.A0 = 25;
        c.RA = 0x80010714;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        // A0 holds the source address through all three copies, since each loop walks V1. The
        // destinations are base+3992, base+4504 and base+4568, slots 0, 8 and 9 at a 64-byte
        // stride.
        c.A1 = c.S4 + 3992;
        c.A0 = c.V0;
        c.V0 = c.A0 | c.A1;
        c.V0 = c.V0 & 3;
        if (c.V0 == 0)
        {
            c.V1 = c.A0;
            c.V0 = c.A0 + 64;
            while (true)
            {
                c.A3 = m.ReadU32(c.V1);
                c.T0 = m.ReadU32(c.V1 + 4);
                c.T1 = m.ReadU32(c.V1 + 8);
                c.T2 = m.ReadU32(c.V1 + 12);
                m.WriteU32(c.A1, c.A3);
                m.WriteU32(c.A1 + 4, c.T0);
                m.WriteU32(c.A1 + 8, c.T1);
                m.WriteU32(c.A1 + 12, c.T2);
                c.V1 = c.V1 + 16;
                if (c.V1 == c.V0)
                {
                    break;
                }
                c.A1 = c.A1 + 16;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 16;
            // The next destination is slot 8 at base+4504; this assignment decides where the
            // second copy goes.
            c.A1 = c.S4 + 4504;
        }
        else
        {
            c.V1 = c.A0;
            c.V0 = c.A0 + 64;
            while (true)
            {
                c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3);
                c.A3 = m.ReadWordRight(c.A3, c.V1);
                c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7);
                c.T0 = m.ReadWordRight(c.T0, c.V1 + 4);
                c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11);
                c.T1 = m.ReadWordRight(c.T1, c.V1 + 8);
                c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15);
                c.T2 = m.ReadWordRight(c.T2, c.V1 + 12);
                m.WriteWordLeft(c.A1 + 3, c.A3);
                m.WriteWordRight(c.A1, c.A3);
                m.WriteWordLeft(c.A1 + 7, c.T0);
                m.WriteWordRight(c.A1 + 4, c.T0);
                m.WriteWordLeft(c.A1 + 11, c.T1);
                m.WriteWordRight(c.A1 + 8, c.T1);
                m.WriteWordLeft(c.A1 + 15, c.T2);
                m.WriteWordRight(c.A1 + 12, c.T2);
                c.V1 = c.V1 + 16;
                if (c.V1 == c.V0)
                {
                    break;
                }
                c.A1 = c.A1 + 16;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 16;
            c.A1 = c.S4 + 4504;
        }
        // Each copy repeats the alignment check because its destination address differs.
        c.V0 = c.A0 | c.A1;
        c.V0 = c.V0 & 3;
        if (c.V0 == 0)
        {
            c.V1 = c.A0;
            c.V0 = c.A0 + 64;
            while (true)
            {
                c.A3 = m.ReadU32(c.V1);
                c.T0 = m.ReadU32(c.V1 + 4);
                c.T1 = m.ReadU32(c.V1 + 8);
                c.T2 = m.ReadU32(c.V1 + 12);
                m.WriteU32(c.A1, c.A3);
                m.WriteU32(c.A1 + 4, c.T0);
                m.WriteU32(c.A1 + 8, c.T1);
                m.WriteU32(c.A1 + 12, c.T2);
                c.V1 = c.V1 + 16;
                if (c.V1 == c.V0)
                {
                    break;
                }
                c.A1 = c.A1 + 16;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 16;
            // The third destination is slot 9 at base+4568.
            c.A1 = c.S4 + 4568;
        }
        else
        {
            c.V1 = c.A0;
            c.V0 = c.A0 + 64;
            while (true)
            {
                c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3);
                c.A3 = m.ReadWordRight(c.A3, c.V1);
                c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7);
                c.T0 = m.ReadWordRight(c.T0, c.V1 + 4);
                c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11);
                c.T1 = m.ReadWordRight(c.T1, c.V1 + 8);
                c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15);
                c.T2 = m.ReadWordRight(c.T2, c.V1 + 12);
                m.WriteWordLeft(c.A1 + 3, c.A3);
                m.WriteWordRight(c.A1, c.A3);
                m.WriteWordLeft(c.A1 + 7, c.T0);
                m.WriteWordRight(c.A1 + 4, c.T0);
                m.WriteWordLeft(c.A1 + 11, c.T1);
                m.WriteWordRight(c.A1 + 8, c.T1);
                m.WriteWordLeft(c.A1 + 15, c.T2);
                m.WriteWordRight(c.A1 + 12, c.T2);
                c.V1 = c.V1 + 16;
                if (c.V1 == c.V0)
                {
                    break;
                }
                c.A1 = c.A1 + 16;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 16;
            c.A1 = c.S4 + 4568;
        }
        c.V0 = c.A0 | c.A1;
        c.V0 = c.V0 & 3;
        if (c.V0 == 0)
        {
            c.V1 = c.A0;
            c.V0 = c.A0 + 64;
            while (true)
            {
                c.A3 = m.ReadU32(c.V1);
                c.T0 = m.ReadU32(c.V1 + 4);
                c.T1 = m.ReadU32(c.V1 + 8);
                c.T2 = m.ReadU32(c.V1 + 12);
                m.WriteU32(c.A1, c.A3);
                m.WriteU32(c.A1 + 4, c.T0);
                m.WriteU32(c.A1 + 8, c.T1);
                m.WriteU32(c.A1 + 12, c.T2);
                c.V1 = c.V1 + 16;
                if (c.V1 == c.V0)
                {
                    break;
                }
                c.A1 = c.A1 + 16;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 16;
            // S2 is reset to 0 on both paths before the selector-23 loop.
            c.S2 = 0;
        }
        else
        {
            c.V1 = c.A0;
            c.V0 = c.A0 + 64;
            while (true)
            {
                c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3);
                c.A3 = m.ReadWordRight(c.A3, c.V1);
                c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7);
                c.T0 = m.ReadWordRight(c.T0, c.V1 + 4);
                c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11);
                c.T1 = m.ReadWordRight(c.T1, c.V1 + 8);
                c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15);
                c.T2 = m.ReadWordRight(c.T2, c.V1 + 12);
                m.WriteWordLeft(c.A1 + 3, c.A3);
                m.WriteWordRight(c.A1, c.A3);
                m.WriteWordLeft(c.A1 + 7, c.T0);
                m.WriteWordRight(c.A1 + 4, c.T0);
                m.WriteWordLeft(c.A1 + 11, c.T1);
                m.WriteWordRight(c.A1 + 8, c.T1);
                m.WriteWordLeft(c.A1 + 15, c.T2);
                m.WriteWordRight(c.A1 + 12, c.T2);
                c.V1 = c.V1 + 16;
                if (c.V1 == c.V0)
                {
                    break;
                }
                c.A1 = c.A1 + 16;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 16;
            c.S2 = 0;
        }
        // Slot 1 offsets for this loop: S7 in the 64-byte table, S6 in the 4-byte key and word
        // tables, S5 in the 12-byte table.
        c.S7 = 64;
        c.S6 = 4;
        c.S5 = 12;
        // Seven passes again pass index numbers 39 to 45, the same numbers as the selector-22
        // loop, and fill slots 1 to 7 of the selector-23, 24 and 25 tables.
        while (true)
        {
            c.A0 = c.S2 + 39;
            c.A1 = m.ReadU32(c.SP + 204);
            c.A2 = 0;
            c.RA = 0x8001090C;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076570);
            c.S1 = c.V0;
            // A negative key skips the whole chain for that pass; the offsets still step below.
            if ((int)c.S1 < 0)
            {
                c.A0 = 23;
            }
            else
            {
                c.A0 = 23;
                c.A1 = c.S1;
                c.RA = 0x80010920;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                c.S3 = c.V0;
                // 12-byte destination is base+3792+S5; S5 is 12 on the first pass, giving
                // base+3804.
                c.V0 = c.S4 + c.S5;
                c.S0 = c.S4 + c.S6;
                c.A3 = m.ReadU32(c.S3);
                c.T0 = m.ReadU32(c.S3 + 4);
                c.T1 = m.ReadU32(c.S3 + 8);
                m.WriteU32(c.V0 + 3792, c.A3);
                m.WriteU32(c.V0 + 3796, c.T0);
                m.WriteU32(c.V0 + 3800, c.T1);
                m.WriteU32(c.S0 + 3912, c.S1);
                c.A1 = m.ReadU16(c.S3 + 6);
                c.A0 = 24;
                c.RA = 0x80010954;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3);
                c.A3 = m.ReadWordRight(c.A3, c.V0);
                m.WriteWordLeft(c.S0 + 3955, c.A3);
                m.WriteWordRight(c.S0 + 3952, c.A3);
                c.A1 = m.ReadU16(c.S3 + 8);
                c.A0 = 25;
                c.RA = 0x80010974;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                // 64-byte destination is base+3992+S7, with the same per-pass alignment choice as
                // before.
                c.V1 = c.S4 + c.S7;
                c.V1 = c.V1 + 3992;
                c.A0 = c.V0;
                c.V0 = c.A0 | c.V1;
                c.V0 = c.V0 & 3;
                if (c.V0 == 0)
                {
                    c.V0 = c.A0 + 64;
                    while (true)
                    {
                        c.A3 = m.ReadU32(c.A0);
                        c.T0 = m.ReadU32(c.A0 + 4);
                        c.T1 = m.ReadU32(c.A0 + 8);
                        c.T2 = m.ReadU32(c.A0 + 12);
                        m.WriteU32(c.V1, c.A3);
                        m.WriteU32(c.V1 + 4, c.T0);
                        m.WriteU32(c.V1 + 8, c.T1);
                        m.WriteU32(c.V1 + 12, c.T2);
                        c.A0 = c.A0 + 16;
                        if (c.A0 == c.V0)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 16;
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 16;
                }
                else
                {
                    c.V0 = c.A0 + 64;
                    while (true)
                    {
                        c.A3 = m.ReadWordLeft(c.A3, c.A0 + 3);
                        c.A3 = m.ReadWordRight(c.A3, c.A0);
                        c.T0 = m.ReadWordLeft(c.T0, c.A0 + 7);
                        c.T0 = m.ReadWordRight(c.T0, c.A0 + 4);
                        c.T1 = m.ReadWordLeft(c.T1, c.A0 + 11);
                        c.T1 = m.ReadWordRight(c.T1, c.A0 + 8);
                        c.T2 = m.ReadWordLeft(c.T2, c.A0 + 15);
                        c.T2 = m.ReadWordRight(c.T2, c.A0 + 12);
                        m.WriteWordLeft(c.V1 + 3, c.A3);
                        m.WriteWordRight(c.V1, c.A3);
                        m.WriteWordLeft(c.V1 + 7, c.T0);
                        m.WriteWordRight(c.V1 + 4, c.T0);
                        m.WriteWordLeft(c.V1 + 11, c.T1);
                        m.WriteWordRight(c.V1 + 8, c.T1);
                        m.WriteWordLeft(c.V1 + 15, c.T2);
                        m.WriteWordRight(c.V1 + 12, c.T2);
                        c.A0 = c.A0 + 16;
                        if (c.A0 == c.V0)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 16;
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 16;
                }
            }
            // Steps S7, S6 and the counter; S5 steps after the exit test so it stays in step on
            // the next pass.
            c.S7 = c.S7 + 64;
            c.S6 = c.S6 + 4;
            c.S2 = c.S2 + 1;
            c.V0 = (((int)c.S2 < 7) ? 1u : 0u);
            if (c.V0 == 0)
            {
                break;
            }
            c.S5 = c.S5 + 12;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.S5 = c.S5 + 12;
        // Selector 17 with the key from SP+32 fills a table of 36-byte records starting at
        // base+4632.
        c.S1 = m.ReadU16(c.SP + 32);
        c.A0 = 17;
        c.A1 = c.S1;
        c.RA = 0x80010A38;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8);
        c.A1 = c.V1 + 32;
        // Offset slot*36 is built as (slot*8+slot)*4: slot 2 gives 72, so the record lands at
        // base+4704.
        c.V0 = c.A0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.V0 = c.V0 + 4632;
        // Two 16-byte passes move 32 bytes, ending when the source reaches record+32; one more
        // word follows below.
        while (true)
        {
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32(c.V1 + 4);
            c.T1 = m.ReadU32(c.V1 + 8);
            c.T2 = m.ReadU32(c.V1 + 12);
            m.WriteU32(c.V0, c.A3);
            m.WriteU32(c.V0 + 4, c.T0);
            m.WriteU32(c.V0 + 8, c.T1);
            m.WriteU32(c.V0 + 12, c.T2);
            c.V1 = c.V1 + 16;
            if (c.V1 == c.A1)
            {
                break;
            }
            c.V0 = c.V0 + 16;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        // Catches up the destination step skipped by the break so the 36th byte range follows the
        // first 32.
        c.V0 = c.V0 + 16;
        c.S2 = 0;
        c.S3 = 4;
        c.S0 = 36;
        c.A3 = m.ReadU32(c.V1);
        m.WriteU32(c.V0, c.A3);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        // Four 36-byte slots end at base+4776, where the key array for this table starts.
        m.WriteU32(c.V0 + 4776, c.S1);
        // Three passes pass index numbers 13, 14 and 15 and fill slots 1 to 3.
        while (true)
        {
            c.A0 = c.S2 + 13;
            c.A1 = m.ReadU32(c.SP + 204);
            c.A2 = 0;
            c.RA = 0x80010AB8;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076570);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 17;
            }
            else
            {
                c.A0 = 17;
                c.A1 = c.S1;
                c.RA = 0x80010ACC;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                // Destination base+4632+S0, with S0 starting at 36 for slot 1.
                c.V1 = c.S4 + c.S0;
                c.V1 = c.V1 + 4632;
                c.A0 = c.V0 + 32;
                while (true)
                {
                    c.A3 = m.ReadU32(c.V0);
                    c.T0 = m.ReadU32(c.V0 + 4);
                    c.T1 = m.ReadU32(c.V0 + 8);
                    c.T2 = m.ReadU32(c.V0 + 12);
                    m.WriteU32(c.V1, c.A3);
                    m.WriteU32(c.V1 + 4, c.T0);
                    m.WriteU32(c.V1 + 8, c.T1);
                    m.WriteU32(c.V1 + 12, c.T2);
                    c.V0 = c.V0 + 16;
                    if (c.V0 == c.A0)
                    {
                        break;
                    }
                    c.V1 = c.V1 + 16;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                // Same catch-up as above before the last word of the 36-byte record.
                c.V1 = c.V1 + 16;
                c.A3 = m.ReadU32(c.V0);
                m.WriteU32(c.V1, c.A3);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 4776, c.S1);
            }
            c.S3 = c.S3 + 4;
            c.S2 = c.S2 + 1;
            c.V0 = (((int)c.S2 < 3) ? 1u : 0u);
            if (c.V0 == 0)
            {
                break;
            }
            c.S0 = c.S0 + 36;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 36;
        // Selector 15 with the key from SP+60 fills four 16-byte slots from base+4792, with keys
        // from base+4856.
        c.A0 = 15;
        c.S2 = 0;
        c.S1 = m.ReadU16(c.SP + 60);
        c.S3 = 4;
        c.A1 = c.S1;
        c.RA = 0x80010B44;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8);
        c.S0 = 16;
        // Shifting by S3, which holds 4, gives slot*16; slot 3 lands at base+4840.
        c.V0 = c.A0 << ((int)((c.S3) & 31)) << 0;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4);
        c.T1 = m.ReadU32(c.V1 + 8);
        c.T2 = m.ReadU32(c.V1 + 12);
        m.WriteU32(c.V0 + 4792, c.A3);
        m.WriteU32(c.V0 + 4796, c.T0);
        m.WriteU32(c.V0 + 4800, c.T1);
        m.WriteU32(c.V0 + 4804, c.T2);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 4856, c.S1);
        while (true)
        {
            // Three passes with index numbers 3, 4 and 5 fill slots 1 to 3.
            c.A0 = c.S2 + 3;
            c.A1 = m.ReadU32(c.SP + 204);
            c.A2 = 0;
            c.RA = 0x80010B94;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076570);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 15;
            }
            else
            {
                c.A0 = 15;
                c.A1 = c.S1;
                c.RA = 0x80010BA8;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4);
                c.T1 = m.ReadU32(c.V0 + 8);
                c.T2 = m.ReadU32(c.V0 + 12);
                m.WriteU32(c.V1 + 4792, c.A3);
                m.WriteU32(c.V1 + 4796, c.T0);
                m.WriteU32(c.V1 + 4800, c.T1);
                m.WriteU32(c.V1 + 4804, c.T2);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 4856, c.S1);
            }
            c.S3 = c.S3 + 4;
            c.S2 = c.S2 + 1;
            c.V0 = (((int)c.S2 < 3) ? 1u : 0u);
            if (c.V0 == 0)
            {
                break;
            }
            c.S0 = c.S0 + 16;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 16;
        // Selector 14 with the key from SP+58 fills four 12-byte slots from base+4872, with keys
        // from base+4920.
        c.A0 = 14;
        c.S2 = 0;
        c.S1 = m.ReadU16(c.SP + 58);
        c.S3 = 4;
        c.A1 = c.S1;
        c.RA = 0x80010C00;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8);
        c.S0 = 12;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4);
        c.T1 = m.ReadU32(c.V1 + 8);
        m.WriteU32(c.V0 + 4872, c.A3);
        m.WriteU32(c.V0 + 4876, c.T0);
        m.WriteU32(c.V0 + 4880, c.T1);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 4920, c.S1);
        while (true)
        {
            // Three passes with index numbers 10, 11 and 12 fill slots 1 to 3.
            c.A0 = c.S2 + 10;
            c.A1 = m.ReadU32(c.SP + 204);
            c.A2 = 0;
            c.RA = 0x80010C50;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076570);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 14;
            }
            else
            {
                c.A0 = 14;
                c.A1 = c.S1;
                c.RA = 0x80010C64;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4);
                c.T1 = m.ReadU32(c.V0 + 8);
                m.WriteU32(c.V1 + 4872, c.A3);
                m.WriteU32(c.V1 + 4876, c.T0);
                m.WriteU32(c.V1 + 4880, c.T1);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 4920, c.S1);
            }
            c.S3 = c.S3 + 4;
            c.S2 = c.S2 + 1;
            c.V0 = (((int)c.S2 < 3) ? 1u : 0u);
            if (c.V0 == 0)
            {
                break;
            }
            c.S0 = c.S0 + 12;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 12;
        // Selector 16 with the key from SP+62 fills two 12-byte slots from base+4936, with keys
        // from base+4960.
        c.A0 = 16;
        c.S2 = 0;
        c.S1 = m.ReadU16(c.SP + 62);
        c.S3 = 4;
        c.A1 = c.S1;
        c.RA = 0x80010CB4;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8);
        c.S0 = 12;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4);
        c.T1 = m.ReadU32(c.V1 + 8);
        m.WriteU32(c.V0 + 4936, c.A3);
        m.WriteU32(c.V0 + 4940, c.T0);
        m.WriteU32(c.V0 + 4944, c.T1);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 4960, c.S1);
        while (true)
        {
            // Index number 33 fills slot 1; the greater-than-zero test ends the loop after this
            // single pass.
            c.A0 = c.S2 + 33;
            c.A1 = m.ReadU32(c.SP + 204);
            c.A2 = 0;
            c.RA = 0x80010D04;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076570);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 16;
            }
            else
            {
                c.A0 = 16;
                c.A1 = c.S1;
                c.RA = 0x80010D18;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4);
                c.T1 = m.ReadU32(c.V0 + 8);
                m.WriteU32(c.V1 + 4936, c.A3);
                m.WriteU32(c.V1 + 4940, c.T0);
                m.WriteU32(c.V1 + 4944, c.T1);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 4960, c.S1);
            }
            c.S3 = c.S3 + 4;
            c.S2 = c.S2 + 1;
            if ((int)c.S2 > 0)
            {
                break;
            }
            c.S0 = c.S0 + 12;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 12;
        // Selector 10 with the key from SP+52 fills two 12-byte slots from base+4968, with keys
        // from base+4992.
        c.A0 = 10;
        c.S2 = 0;
        c.S1 = m.ReadU16(c.SP + 52);
        c.S3 = 4;
        c.A1 = c.S1;
        c.RA = 0x80010D64;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8);
        c.S0 = 12;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4);
        c.T1 = m.ReadU32(c.V1 + 8);
        m.WriteU32(c.V0 + 4968, c.A3);
        m.WriteU32(c.V0 + 4972, c.T0);
        m.WriteU32(c.V0 + 4976, c.T1);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 4992, c.S1);
        while (true)
        {
            // A single pass with index number 6 fills slot 1.
            c.A0 = c.S2 + 6;
            c.A1 = m.ReadU32(c.SP + 204);
            c.A2 = 0;
            c.RA = 0x80010DB4;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076570);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 10;
            }
            else
            {
                c.A0 = 10;
                c.A1 = c.S1;
                c.RA = 0x80010DC8;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4);
                c.T1 = m.ReadU32(c.V0 + 8);
                m.WriteU32(c.V1 + 4968, c.A3);
                m.WriteU32(c.V1 + 4972, c.T0);
                m.WriteU32(c.V1 + 4976, c.T1);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 4992, c.S1);
            }
            c.S3 = c.S3 + 4;
            c.S2 = c.S2 + 1;
            if ((int)c.S2 > 0)
            {
                break;
            }
            c.S0 = c.S0 + 12;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 12;
        // Selector 7 with the key from SP+46 fills two 12-byte slots from base+5000, with keys
        // from base+5024.
        c.A0 = 7;
        c.S2 = 0;
        c.S1 = m.ReadU16(c.SP + 46);
        c.S3 = 4;
        c.A1 = c.S1;
        c.RA = 0x80010E14;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8);
        c.S0 = 12;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4);
        c.T1 = m.ReadU32(c.V1 + 8);
        m.WriteU32(c.V0 + 5000, c.A3);
        m.WriteU32(c.V0 + 5004, c.T0);
        m.WriteU32(c.V0 + 5008, c.T1);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 5024, c.S1);
        while (true)
        {
            // A single pass with index number 32 fills slot 1.
            c.A0 = c.S2 + 32;
            c.A1 = m.ReadU32(c.SP + 204);
            c.A2 = 0;
            c.RA = 0x80010E64;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076570);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 7;
            }
            else
            {
                c.A0 = 7;
                c.A1 = c.S1;
                c.RA = 0x80010E78;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4);
                c.T1 = m.ReadU32(c.V0 + 8);
                m.WriteU32(c.V1 + 5000, c.A3);
                m.WriteU32(c.V1 + 5004, c.T0);
                m.WriteU32(c.V1 + 5008, c.T1);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 5024, c.S1);
            }
            c.S3 = c.S3 + 4;
            c.S2 = c.S2 + 1;
            if ((int)c.S2 > 0)
            {
                break;
            }
            c.S0 = c.S0 + 12;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 12;
        // Selector 8 with the key from SP+48 fills two 12-byte slots from base+5032, with keys
        // from base+5056.
        c.A0 = 8;
        c.S2 = 0;
        c.S1 = m.ReadU16(c.SP + 48);
        c.S3 = 4;
        c.A1 = c.S1;
        c.RA = 0x80010EC4;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8);
        c.S0 = 12;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4);
        c.T1 = m.ReadU32(c.V1 + 8);
        m.WriteU32(c.V0 + 5032, c.A3);
        m.WriteU32(c.V0 + 5036, c.T0);
        m.WriteU32(c.V0 + 5040, c.T1);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 5056, c.S1);
        while (true)
        {
            // A single pass with index number 9 fills slot 1.
            c.A0 = c.S2 + 9;
            c.A1 = m.ReadU32(c.SP + 204);
            c.A2 = 0;
            c.RA = 0x80010F14;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076570);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 8;
            }
            else
            {
                c.A0 = 8;
                c.A1 = c.S1;
                c.RA = 0x80010F28;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4);
                c.T1 = m.ReadU32(c.V0 + 8);
                m.WriteU32(c.V1 + 5032, c.A3);
                m.WriteU32(c.V1 + 5036, c.T0);
                m.WriteU32(c.V1 + 5040, c.T1);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 5056, c.S1);
            }
            c.S3 = c.S3 + 4;
            c.S2 = c.S2 + 1;
            if ((int)c.S2 > 0)
            {
                break;
            }
            c.S0 = c.S0 + 12;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 12;
        // Selector 11 with the key from SP+54 fills four 12-byte slots from base+5064, with keys
        // from base+5112.
        c.A0 = 11;
        c.S2 = 0;
        c.S1 = m.ReadU16(c.SP + 54);
        c.S3 = 4;
        c.A1 = c.S1;
        c.RA = 0x80010F74;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8);
        c.S0 = 12;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4);
        c.T1 = m.ReadU32(c.V1 + 8);
        m.WriteU32(c.V0 + 5064, c.A3);
        m.WriteU32(c.V0 + 5068, c.T0);
        m.WriteU32(c.V0 + 5072, c.T1);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 5112, c.S1);
        while (true)
        {
            // Three passes with index numbers 29, 30 and 31 fill slots 1 to 3.
            c.A0 = c.S2 + 29;
            c.A1 = m.ReadU32(c.SP + 204);
            c.A2 = 0;
            c.RA = 0x80010FC4;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076570);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 11;
            }
            else
            {
                c.A0 = 11;
                c.A1 = c.S1;
                c.RA = 0x80010FD8;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4);
                c.T1 = m.ReadU32(c.V0 + 8);
                m.WriteU32(c.V1 + 5064, c.A3);
                m.WriteU32(c.V1 + 5068, c.T0);
                m.WriteU32(c.V1 + 5072, c.T1);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 5112, c.S1);
            }
            c.S3 = c.S3 + 4;
            c.S2 = c.S2 + 1;
            c.V0 = (((int)c.S2 < 3) ? 1u : 0u);
            if (c.V0 == 0)
            {
                break;
            }
            c.S0 = c.S0 + 12;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 12;
        // Selector 9 with the key from SP+50 fills two 12-byte slots from base+5128, with keys
        // from base+5152.
        c.A0 = 9;
        c.S2 = 0;
        c.S1 = m.ReadU16(c.SP + 50);
        c.S3 = 4;
        c.A1 = c.S1;
        c.RA = 0x80011028;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8);
        c.S0 = 12;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4);
        c.T1 = m.ReadU32(c.V1 + 8);
        m.WriteU32(c.V0 + 5128, c.A3);
        m.WriteU32(c.V0 + 5132, c.T0);
        m.WriteU32(c.V0 + 5136, c.T1);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 5152, c.S1);
        while (true)
        {
            // A single pass with index number 7 fills slot 1.
            c.A0 = c.S2 + 7;
            c.A1 = m.ReadU32(c.SP + 204);
            c.A2 = 0;
            c.RA = 0x80011078;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076570);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 9;
            }
            else
            {
                c.A0 = 9;
                c.A1 = c.S1;
                c.RA = 0x8001108C;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4);
                c.T1 = m.ReadU32(c.V0 + 8);
                m.WriteU32(c.V1 + 5128, c.A3);
                m.WriteU32(c.V1 + 5132, c.T0);
                m.WriteU32(c.V1 + 5136, c.T1);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 5152, c.S1);
            }
            c.S3 = c.S3 + 4;
            c.S2 = c.S2 + 1;
            if ((int)c.S2 > 0)
            {
                break;
            }
            c.S0 = c.S0 + 12;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 12;
        // Selector 12 with the key from SP+56 fills 20-byte records. Here S3 holds the table
        // offset (20) and S0 the key offset (4), the reverse of the neighbouring sections.
        c.A0 = 12;
        c.S2 = 0;
        c.S1 = m.ReadU16(c.SP + 56);
        c.S3 = 20;
        c.A1 = c.S1;
        c.RA = 0x800110D8;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.A1 = c.V0;
        c.A0 = m.ReadU8(c.A1 + 8);
        c.S0 = 4;
        // V1 keeps slot*4 for the key and V0 becomes slot*20: slot 3 puts the record at base+5220
        // and its key at base+5272.
        c.V1 = c.A0 << 2;
        c.V0 = c.V1 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.V1 = c.S4 + c.V1;
        c.A3 = m.ReadU32(c.A1);
        c.T0 = m.ReadU32(c.A1 + 4);
        c.T1 = m.ReadU32(c.A1 + 8);
        c.T2 = m.ReadU32(c.A1 + 12);
        m.WriteU32(c.V0 + 5160, c.A3);
        m.WriteU32(c.V0 + 5164, c.T0);
        m.WriteU32(c.V0 + 5168, c.T1);
        m.WriteU32(c.V0 + 5172, c.T2);
        // A fifth word completes the 20-byte record; five slots span base+5160 to base+5260, where
        // the keys begin.
        c.A3 = m.ReadU32(c.A1 + 16);
        m.WriteU32(c.V0 + 5176, c.A3);
        m.WriteU32(c.V1 + 5260, c.S1);
        while (true)
        {
            // Four passes with index numbers 46 to 49 fill slots 1 to 4.
            c.A0 = c.S2 + 46;
            c.A1 = m.ReadU32(c.SP + 204);
            c.A2 = 0;
            c.RA = 0x80011138;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076570);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 12;
            }
            else
            {
                c.A0 = 12;
                c.A1 = c.S1;
                c.RA = 0x8001114C;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                c.V1 = c.S4 + c.S3;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4);
                c.T1 = m.ReadU32(c.V0 + 8);
                c.T2 = m.ReadU32(c.V0 + 12);
                m.WriteU32(c.V1 + 5160, c.A3);
                m.WriteU32(c.V1 + 5164, c.T0);
                m.WriteU32(c.V1 + 5168, c.T1);
                m.WriteU32(c.V1 + 5172, c.T2);
                c.A3 = m.ReadU32(c.V0 + 16);
                m.WriteU32(c.V1 + 5176, c.A3);
                c.V0 = c.S4 + c.S0;
                m.WriteU32(c.V0 + 5260, c.S1);
            }
            c.S3 = c.S3 + 20;
            c.S2 = c.S2 + 1;
            c.V0 = (((int)c.S2 < 4) ? 1u : 0u);
            if (c.V0 == 0)
            {
                break;
            }
            c.S0 = c.S0 + 4;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 4;
        // Selector 19 with the key from SP+66 fills three 12-byte slots from base+5280, with keys
        // from base+5316.
        c.A0 = 19;
        c.S2 = 0;
        c.S1 = m.ReadU16(c.SP + 66);
        c.S3 = 4;
        c.A1 = c.S1;
        c.RA = 0x800111B0;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8);
        c.S0 = 12;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4);
        c.T1 = m.ReadU32(c.V1 + 8);
        m.WriteU32(c.V0 + 5280, c.A3);
        m.WriteU32(c.V0 + 5284, c.T0);
        m.WriteU32(c.V0 + 5288, c.T1);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 5316, c.S1);
        while (true)
        {
            // Two passes with index numbers 16 and 17 fill slots 1 and 2.
            c.A0 = c.S2 + 16;
            c.A1 = m.ReadU32(c.SP + 204);
            c.A2 = 0;
            c.RA = 0x80011200;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076570);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 19;
            }
            else
            {
                c.A0 = 19;
                c.A1 = c.S1;
                c.RA = 0x80011214;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4);
                c.T1 = m.ReadU32(c.V0 + 8);
                m.WriteU32(c.V1 + 5280, c.A3);
                m.WriteU32(c.V1 + 5284, c.T0);
                m.WriteU32(c.V1 + 5288, c.T1);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 5316, c.S1);
            }
            c.S3 = c.S3 + 4;
            c.S2 = c.S2 + 1;
            c.V0 = (((int)c.S2 < 2) ? 1u : 0u);
            if (c.V0 == 0)
            {
                break;
            }
            c.S0 = c.S0 + 12;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 12;
        // Selector 20 with the key from SP+64 fills four 12-byte slots from base+5328, with keys
        // from base+5376.
        c.A0 = 20;
        c.S2 = 0;
        c.S1 = m.ReadU16(c.SP + 64);
        c.S3 = 4;
        c.A1 = c.S1;
        c.RA = 0x80011264;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8);
        c.S0 = 12;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4);
        c.T1 = m.ReadU32(c.V1 + 8);
        m.WriteU32(c.V0 + 5328, c.A3);
        m.WriteU32(c.V0 + 5332, c.T0);
        m.WriteU32(c.V0 + 5336, c.T1);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 5376, c.S1);
        while (true)
        {
            // Three passes with index numbers 26, 27 and 28 fill slots 1 to 3.
            c.A0 = c.S2 + 26;
            c.A1 = m.ReadU32(c.SP + 204);
            c.A2 = 0;
            c.RA = 0x800112B4;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076570);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 20;
            }
            else
            {
                c.A0 = 20;
                c.A1 = c.S1;
                c.RA = 0x800112C8;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4);
                c.T1 = m.ReadU32(c.V0 + 8);
                m.WriteU32(c.V1 + 5328, c.A3);
                m.WriteU32(c.V1 + 5332, c.T0);
                m.WriteU32(c.V1 + 5336, c.T1);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 5376, c.S1);
            }
            c.S3 = c.S3 + 4;
            c.S2 = c.S2 + 1;
            c.V0 = (((int)c.S2 < 3) ? 1u : 0u);
            if (c.V0 == 0)
            {
                break;
            }
            c.S0 = c.S0 + 12;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 12;
        // Selector 4 with the key from SP+42. S3 copies A0's value 4 as the key offset of slot 1
        // before A0 is reused.
        c.A0 = 4;
        c.S2 = 0;
        c.S1 = m.ReadU16(c.SP + 42);
        c.S3 = c.A0;
        c.A1 = c.S1;
        c.RA = 0x80011318;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.V1 = c.V0;
        // This table takes its slot from the byte at offset 11 of the record, not offset 8; slots
        // are 12 bytes from base+5392, with keys from base+5440.
        c.A0 = m.ReadU8(c.V1 + 11);
        c.S0 = 12;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4);
        c.T1 = m.ReadU32(c.V1 + 8);
        m.WriteU32(c.V0 + 5392, c.A3);
        m.WriteU32(c.V0 + 5396, c.T0);
        m.WriteU32(c.V0 + 5400, c.T1);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 5440, c.S1);
        while (true)
        {
            // Three passes with index numbers 18, 19 and 20 fill slots 1 to 3.
            c.A0 = c.S2 + 18;
            c.A1 = m.ReadU32(c.SP + 204);
            c.A2 = 0;
            c.RA = 0x80011368;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076570);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 4;
            }
            else
            {
                c.A0 = 4;
                c.A1 = c.S1;
                c.RA = 0x8001137C;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4);
                c.T1 = m.ReadU32(c.V0 + 8);
                m.WriteU32(c.V1 + 5392, c.A3);
                m.WriteU32(c.V1 + 5396, c.T0);
                m.WriteU32(c.V1 + 5400, c.T1);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 5440, c.S1);
            }
            c.S3 = c.S3 + 4;
            c.S2 = c.S2 + 1;
            c.V0 = (((int)c.S2 < 3) ? 1u : 0u);
            if (c.V0 == 0)
            {
                break;
            }
            c.S0 = c.S0 + 12;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 12;
        // Selector 5 with the key from SP+44 fills 28-byte records; S2 starts at 1 because the
        // loop below counts slots, not passes.
        c.A0 = 5;
        c.S1 = m.ReadU16(c.SP + 44);
        c.S2 = 1;
        c.A1 = c.S1;
        c.RA = 0x800113C8;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        // In this section S3 and S0 are full addresses (base+4 and base+28 for slot 1), not
        // offsets added to the base later.
        c.S3 = c.S4 + 4;
        c.V1 = c.V0;
        // The slot byte comes from offset 14. The offset is slot*28, built as (slot*8-slot)*4:
        // slot 2 gives 56, so the record lands at base+5512.
        c.A0 = m.ReadU8(c.V1 + 14);
        c.S0 = c.S4 + 28;
        c.V0 = c.A0 << 3;
        c.V0 = c.V0 - c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4);
        c.T1 = m.ReadU32(c.V1 + 8);
        c.T2 = m.ReadU32(c.V1 + 12);
        m.WriteU32(c.V0 + 5456, c.A3);
        m.WriteU32(c.V0 + 5460, c.T0);
        m.WriteU32(c.V0 + 5464, c.T1);
        m.WriteU32(c.V0 + 5468, c.T2);
        // The last three words complete the 28-byte record; five slots end at base+5596, where the
        // keys start.
        c.A3 = m.ReadU32(c.V1 + 16);
        c.T0 = m.ReadU32(c.V1 + 20);
        c.T1 = m.ReadU32(c.V1 + 24);
        m.WriteU32(c.V0 + 5472, c.A3);
        m.WriteU32(c.V0 + 5476, c.T0);
        m.WriteU32(c.V0 + 5480, c.T1);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 5596, c.S1);
        // The test runs at the top with S2 from 1 to 4, so slots 1 to 4 are filled and the loop
        // leaves with S2 at 5.
        while (true)
        {
            c.V0 = (((int)c.S2 < 5) ? 1u : 0u);
            if (c.V0 == 0)
            {
                c.A1 = c.S2 & 255;
                break;
            }
            // Unlike the other loops, this one calls 0x80076500 with the saved caller value in A0,
            // the low byte of the slot number in A1, and the local area at SP+152 in A2.
            c.A1 = c.S2 & 255;
            c.A0 = m.ReadU32(c.SP + 204);
            c.A2 = c.SP + 152;
            c.RA = 0x80011444;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076500);
            c.S1 = c.V0;
            // A negative key leaves that 28-byte slot and its key untouched.
            if ((int)c.S1 < 0)
            {
                c.A0 = 5;
            }
            else
            {
                c.A0 = 5;
                c.A1 = c.S1;
                c.RA = 0x80011458;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4);
                c.T1 = m.ReadU32(c.V0 + 8);
                c.T2 = m.ReadU32(c.V0 + 12);
                // S0 is already the slot address, so the fixed offset 5456 is added straight to
                // it.
                m.WriteU32(c.S0 + 5456, c.A3);
                m.WriteU32(c.S0 + 5460, c.T0);
                m.WriteU32(c.S0 + 5464, c.T1);
                m.WriteU32(c.S0 + 5468, c.T2);
                c.A3 = m.ReadU32(c.V0 + 16);
                c.T0 = m.ReadU32(c.V0 + 20);
                c.T1 = m.ReadU32(c.V0 + 24);
                m.WriteU32(c.S0 + 5472, c.A3);
                m.WriteU32(c.S0 + 5476, c.T0);
                m.WriteU32(c.S0 + 5480, c.T1);
                m.WriteU32(c.S3 + 5596, c.S1);
            }
            // The addresses step by one key word and one 28-byte record per pass, skipped or not.
            c.S3 = c.S3 + 4;
            c.S0 = c.S0 + 28;
            c.S2 = c.S2 + 1;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        // Selector 27 with the key from SP+68 fills two 16-byte slots from base+5616, with keys
        // from base+5648.
        c.A0 = 27;
        c.S2 = 0;
        c.S1 = m.ReadU16(c.SP + 68);
        c.S3 = 4;
        c.A1 = c.S1;
        c.RA = 0x800114BC;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8);
        c.S0 = 16;
        c.V0 = c.A0 << ((int)((c.S3) & 31)) << 0;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4);
        c.T1 = m.ReadU32(c.V1 + 8);
        c.T2 = m.ReadU32(c.V1 + 12);
        m.WriteU32(c.V0 + 5616, c.A3);
        m.WriteU32(c.V0 + 5620, c.T0);
        m.WriteU32(c.V0 + 5624, c.T1);
        m.WriteU32(c.V0 + 5628, c.T2);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 5648, c.S1);
        while (true)
        {
            // A single pass with index number 0 fills slot 1.
            c.A0 = c.S2;
            c.A1 = m.ReadU32(c.SP + 204);
            c.A2 = 0;
            c.RA = 0x8001150C;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076570);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 27;
            }
            else
            {
                c.A0 = 27;
                c.A1 = c.S1;
                c.RA = 0x80011520;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4);
                c.T1 = m.ReadU32(c.V0 + 8);
                c.T2 = m.ReadU32(c.V0 + 12);
                m.WriteU32(c.V1 + 5616, c.A3);
                m.WriteU32(c.V1 + 5620, c.T0);
                m.WriteU32(c.V1 + 5624, c.T1);
                m.WriteU32(c.V1 + 5628, c.T2);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 5648, c.S1);
            }
            c.S3 = c.S3 + 4;
            c.S2 = c.S2 + 1;
            if ((int)c.S2 > 0)
            {
                break;
            }
            c.S0 = c.S0 + 16;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 16;
        // Selector 28 with the key from SP+70 fills two 16-byte slots from base+5656, with keys
        // from base+5688.
        c.A0 = 28;
        c.S2 = 0;
        c.S1 = m.ReadU16(c.SP + 70);
        c.S3 = 4;
        c.A1 = c.S1;
        c.RA = 0x80011574;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8);
        c.S0 = 16;
        c.V0 = c.A0 << ((int)((c.S3) & 31)) << 0;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4);
        c.T1 = m.ReadU32(c.V1 + 8);
        c.T2 = m.ReadU32(c.V1 + 12);
        m.WriteU32(c.V0 + 5656, c.A3);
        m.WriteU32(c.V0 + 5660, c.T0);
        m.WriteU32(c.V0 + 5664, c.T1);
        m.WriteU32(c.V0 + 5668, c.T2);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 5688, c.S1);
        while (true)
        {
            // A single pass with index number 38 fills slot 1.
            c.A0 = c.S2 + 38;
            c.A1 = m.ReadU32(c.SP + 204);
            c.A2 = 0;
            c.RA = 0x800115C4;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076570);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 28;
            }
            else
            {
                c.A0 = 28;
                c.A1 = c.S1;
                c.RA = 0x800115D8;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4);
                c.T1 = m.ReadU32(c.V0 + 8);
                c.T2 = m.ReadU32(c.V0 + 12);
                m.WriteU32(c.V1 + 5656, c.A3);
                m.WriteU32(c.V1 + 5660, c.T0);
                m.WriteU32(c.V1 + 5664, c.T1);
                m.WriteU32(c.V1 + 5668, c.T2);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 5688, c.S1);
            }
            c.S3 = c.S3 + 4;
            c.S2 = c.S2 + 1;
            if ((int)c.S2 > 0)
            {
                break;
            }
            c.S0 = c.S0 + 16;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 16;
        // Selector 21 with the key from SP+36 fills 32-byte records; shifting the slot byte by 5
        // gives slot*32, so slot 2 lands at base+5760.
        c.A0 = 21;
        c.S2 = 0;
        c.S1 = m.ReadU16(c.SP + 36);
        c.S3 = 4;
        c.A1 = c.S1;
        c.RA = 0x8001162C;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8);
        c.S0 = 32;
        c.V0 = c.A0 << 5;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4);
        c.T1 = m.ReadU32(c.V1 + 8);
        c.T2 = m.ReadU32(c.V1 + 12);
        m.WriteU32(c.V0 + 5696, c.A3);
        m.WriteU32(c.V0 + 5700, c.T0);
        m.WriteU32(c.V0 + 5704, c.T1);
        m.WriteU32(c.V0 + 5708, c.T2);
        // The second group of four words completes the 32-byte record; six slots run from
        // base+5696 up to base+5888, where the keys start.
        c.A3 = m.ReadU32(c.V1 + 16);
        c.T0 = m.ReadU32(c.V1 + 20);
        c.T1 = m.ReadU32(c.V1 + 24);
        c.T2 = m.ReadU32(c.V1 + 28);
        m.WriteU32(c.V0 + 5712, c.A3);
        m.WriteU32(c.V0 + 5716, c.T0);
        m.WriteU32(c.V0 + 5720, c.T1);
        m.WriteU32(c.V0 + 5724, c.T2);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 5888, c.S1);
        while (true)
        {
            // Five passes with index numbers 21 to 25 fill slots 1 to 5.
            c.A0 = c.S2 + 21;
            c.A1 = m.ReadU32(c.SP + 204);
            c.A2 = 0;
            c.RA = 0x8001169C;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076570);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 21;
            }
            else
            {
                c.A0 = 21;
                c.A1 = c.S1;
                c.RA = 0x800116B0;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4);
                c.T1 = m.ReadU32(c.V0 + 8);
                c.T2 = m.ReadU32(c.V0 + 12);
                m.WriteU32(c.V1 + 5696, c.A3);
                m.WriteU32(c.V1 + 5700, c.T0);
                m.WriteU32(c.V1 + 5704, c.T1);
                m.WriteU32(c.V1 + 5708, c.T2);
                c.A3 = m.ReadU32(c.V0 + 16);
                c.T0 = m.ReadU32(c.V0 + 20);
                c.T1 = m.ReadU32(c.V0 + 24);
                c.T2 = m.ReadU32(c.V0 + 28);
                m.WriteU32(c.V1 + 5712, c.A3);
                m.WriteU32(c.V1 + 5716, c.T0);
                m.WriteU32(c.V1 + 5720, c.T1);
                m.WriteU32(c.V1 + 5724, c.T2);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 5888, c.S1);
            }
            c.S3 = c.S3 + 4;
            c.S2 = c.S2 + 1;
            c.V0 = (((int)c.S2 < 5) ? 1u : 0u);
            if (c.V0 == 0)
            {
                break;
            }
            c.S0 = c.S0 + 32;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 32;
        // The last four tables hold one record each: no slot byte, no index loop. Selector 2 with
        // the key from SP+24 copies 24 bytes to base+5912 and stores the key at base+5936.
        c.S1 = m.ReadU16(c.SP + 24);
        c.A0 = 2;
        c.A1 = c.S1;
        c.RA = 0x80011720;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.A3 = m.ReadU32(c.V0);
        c.T0 = m.ReadU32(c.V0 + 4);
        c.T1 = m.ReadU32(c.V0 + 8);
        c.T2 = m.ReadU32(c.V0 + 12);
        m.WriteU32(c.S4 + 5912, c.A3);
        m.WriteU32(c.S4 + 5916, c.T0);
        m.WriteU32(c.S4 + 5920, c.T1);
        m.WriteU32(c.S4 + 5924, c.T2);
        c.A3 = m.ReadU32(c.V0 + 16);
        c.T0 = m.ReadU32(c.V0 + 20);
        m.WriteU32(c.S4 + 5928, c.A3);
        m.WriteU32(c.S4 + 5932, c.T0);
        m.WriteU32(c.S4 + 5936, c.S1);
        // Selector 3 with the key from SP+26 copies 20 bytes to base+5940; its key goes at
        // base+5960.
        c.S1 = m.ReadU16(c.SP + 26);
        c.A0 = 3;
        c.A1 = c.S1;
        c.RA = 0x80011764;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.A3 = m.ReadU32(c.V0);
        c.T0 = m.ReadU32(c.V0 + 4);
        c.T1 = m.ReadU32(c.V0 + 8);
        c.T2 = m.ReadU32(c.V0 + 12);
        m.WriteU32(c.S4 + 5940, c.A3);
        m.WriteU32(c.S4 + 5944, c.T0);
        m.WriteU32(c.S4 + 5948, c.T1);
        m.WriteU32(c.S4 + 5952, c.T2);
        c.A3 = m.ReadU32(c.V0 + 16);
        m.WriteU32(c.S4 + 5956, c.A3);
        m.WriteU32(c.S4 + 5960, c.S1);
        // Selector 6 with the key from SP+28 copies a 76-byte record to base+5964 with the same
        // 64-plus-12 pattern as the first table.
        c.S1 = m.ReadU16(c.SP + 28);
        c.A0 = 6;
        c.A1 = c.S1;
        c.RA = 0x800117A4;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.V1 = c.S4 + 5964;
        c.A0 = c.V0 + 64;
        while (true)
        {
            c.A3 = m.ReadU32(c.V0);
            c.T0 = m.ReadU32(c.V0 + 4);
            c.T1 = m.ReadU32(c.V0 + 8);
            c.T2 = m.ReadU32(c.V0 + 12);
            m.WriteU32(c.V1, c.A3);
            m.WriteU32(c.V1 + 4, c.T0);
            m.WriteU32(c.V1 + 8, c.T1);
            m.WriteU32(c.V1 + 12, c.T2);
            c.V0 = c.V0 + 16;
            if (c.V0 == c.A0)
            {
                break;
            }
            c.V1 = c.V1 + 16;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        // Catches up the skipped destination step so the trailing 12 bytes follow at base+6028,
        // ending right before the key at base+6040.
        c.V1 = c.V1 + 16;
        c.A3 = m.ReadU32(c.V0);
        c.T0 = m.ReadU32(c.V0 + 4);
        c.T1 = m.ReadU32(c.V0 + 8);
        m.WriteU32(c.V1, c.A3);
        m.WriteU32(c.V1 + 4, c.T0);
        m.WriteU32(c.V1 + 8, c.T1);
        m.WriteU32(c.S4 + 6040, c.S1);
        // Selector 13 with the key from SP+30 copies 16 bytes to base+6044; the key follows at
        // base+6060.
        c.S1 = m.ReadU16(c.SP + 30);
        c.A0 = 13;
        c.A1 = c.S1;
        c.RA = 0x80011804;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80076F2C);
        c.A3 = m.ReadU32(c.V0);
        c.T0 = m.ReadU32(c.V0 + 4);
        c.T1 = m.ReadU32(c.V0 + 8);
        c.T2 = m.ReadU32(c.V0 + 12);
        m.WriteU32(c.S4 + 6044, c.A3);
        m.WriteU32(c.S4 + 6048, c.T0);
        m.WriteU32(c.S4 + 6052, c.T1);
        m.WriteU32(c.S4 + 6056, c.T2);
        m.WriteU32(c.S4 + 6060, c.S1);
        // Reloads the registers saved on entry, S4 among them, so the destination base does not
        // leak back to the caller. Releasing the 200-byte frame last keeps the reads inside it.
        c.RA = m.ReadU32(c.SP + 196);
        c.FP = m.ReadU32(c.SP + 192);
        c.S7 = m.ReadU32(c.SP + 188);
        c.S6 = m.ReadU32(c.SP + 184);
        c.S5 = m.ReadU32(c.SP + 180);
        c.S4 = m.ReadU32(c.SP + 176);
        c.S3 = m.ReadU32(c.SP + 172);
        c.S2 = m.ReadU32(c.SP + 168);
        c.S1 = m.ReadU32(c.SP + 164);
        c.S0 = m.ReadU32(c.SP + 160);
        c.SP = c.SP + 200;
        return;
    }
}
