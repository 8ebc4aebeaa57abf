/*
 * Builds and queues drawing packets for the objects referenced by one record. It copies a 104-byte
 * block from the object in A0 into the fixed region at 528482304 and reads two halved values from
 * a shared 16-bit table. It then turns each entry of a count-prefixed 16-bit array into a 16-byte
 * node on the stack, keeping only nodes that pass a threshold and a helper check, in a list sorted
 * by a key from another helper. A second walk over that sorted list runs geometry-engine passes
 * per object. These passes write 40-byte and 52-byte packets at a write pointer loaded from a
 * global word, and link each packet into a table slot picked from its depth. The mode flag in A2
 * selects offsets and sizes throughout; the method returns in V0 an OR of words from the filtered
 * objects and stores the advanced write pointer back into the global word.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Arguments arrive in A0 (object whose block is copied and whose offsets 160 and 164 are
    /// used), A1 (record whose word at offset 16 points at the object table) and A2 (mode flag).
    /// The 4224-byte frame keeps nodes from SP+16 up to the buffer at SP+4112, which is room for
    /// 256 nodes of 16 bytes. Locals sit at SP+4120..4180 and saved registers at SP+4184..4220.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80020110(CpuContext c, IMemory m)
    {
        // Scratch holder for every computed memory address; it carries nothing between steps.
        uint address;
        // Opens the frame; the matching release of 4224 bytes is the last step before return.
        c.SP = (uint)((int)c.SP + -4224);
        // Callee-saved registers and RA are stored here and reloaded in the epilogue, so the
        // helper calls below may use them freely.
        m.WriteU32(c.SP + 4184, c.S0);
        // S0 keeps the object pointer only until the node loop, which reuses S0 for entry values.
        c.S0 = c.A0;
        // V1 is the destination cursor for the block copy and starts at the base of the fixed
        // region.
        c.V1 = 528482304;
        // The copy source starts 8 bytes into the object.
        c.V0 = (uint)((int)c.S0 + 8);
        m.WriteU32(c.SP + 4220, c.RA);
        m.WriteU32(c.SP + 4216, c.FP);
        m.WriteU32(c.SP + 4212, c.S7);
        m.WriteU32(c.SP + 4208, c.S6);
        m.WriteU32(c.SP + 4204, c.S5);
        m.WriteU32(c.SP + 4200, c.S4);
        m.WriteU32(c.SP + 4196, c.S3);
        m.WriteU32(c.SP + 4192, c.S2);
        m.WriteU32(c.SP + 4188, c.S1);
        // The mode flag is parked in the caller's argument area, 8 bytes above this frame, and
        // reread from there whenever a branch needs it, because A2 is clobbered by the calls.
        m.WriteU32(c.SP + 4232, c.A2);
        // The word at offset 16 of the A1 record is the object table pointer; it is kept at
        // SP+4172 for the table lookups below.
        address = (uint)((int)c.A1 + 16);
        c.A1 = m.ReadU32(address);
        // A0 is the end marker for the loop: the copy stops once the source reaches object+104.
        c.A0 = (uint)((int)c.S0 + 104);
        address = (uint)((int)c.SP + 4172);
        m.WriteU32(address, c.A1);
        // Copies 16 bytes per iteration. Starting at object+8 and stopping at object+104 gives 6
        // iterations, 96 bytes to base+0..95.
        do
        {
            address = (uint)((int)c.V0 + 0);
            c.S3 = m.ReadU32(address);
            address = (uint)((int)c.V0 + 4);
            c.S5 = m.ReadU32(address);
            address = (uint)((int)c.V0 + 8);
            c.S6 = m.ReadU32(address);
            address = (uint)((int)c.V0 + 12);
            c.S7 = m.ReadU32(address);
            address = (uint)((int)c.V1 + 0);
            m.WriteU32(address, c.S3);
            address = (uint)((int)c.V1 + 4);
            m.WriteU32(address, c.S5);
            address = (uint)((int)c.V1 + 8);
            m.WriteU32(address, c.S6);
            address = (uint)((int)c.V1 + 12);
            m.WriteU32(address, c.S7);
            c.V0 = (uint)((int)c.V0 + 16);
            // The destination cursor is not advanced on the final pass, which is why it gets an
            // extra 16 after the loop.
            if (c.V0 == c.A0)
            {
                break;
            }
            c.V1 = (uint)((int)c.V1 + 16);
            // Irq.Poll is called before every repeat of every loop in this method.
            Irq.Poll(c, m);
        } while (true);
        // The tail copies 8 more bytes, object+104..111, to base+96..103, so the whole block is
        // 104 bytes. Later code reads base+44..60, base+100 and base+154 from this copy.
        c.V1 = (uint)((int)c.V1 + 16);
        c.A0 = 528482304;
        address = (uint)((int)c.V0 + 0);
        c.S3 = m.ReadU32(address);
        address = (uint)((int)c.V0 + 4);
        c.S5 = m.ReadU32(address);
        address = (uint)((int)c.V1 + 0);
        m.WriteU32(address, c.S3);
        address = (uint)((int)c.V1 + 4);
        m.WriteU32(address, c.S5);
        // Each helper call first sets RA to the return point just after the call site, then
        // dispatches by address; this one receives the base of the fixed region in A0.
        c.RA = 2147615132;
        Dispatcher.Call(c, m, 2147618360u);
        // The word at offset 8 of the object table is stored at base+928; the first GTE pass
        // indexes it as an array of 32-byte entries.
        address = (uint)((int)c.SP + 4172);
        c.S3 = m.ReadU32(address);
        address = (uint)((int)c.S3 + 8);
        c.V0 = m.ReadU32(address);
        c.At = 528482304;
        address = (uint)((int)c.At + 928);
        m.WriteU32(address, c.V0);
        c.A0 = 528482304;
        c.RA = 2147615160;
        // A second helper receives the fixed-region base in A0.
        Dispatcher.Call(c, m, 2147618436u);
        address = (uint)((int)c.SP + 4232);
        c.S5 = m.ReadU32(address);
        // With the flag set, base+920 and base+924 get 288 and 512. With it clear, they get 1152
        // and 2048, exactly four times larger.
        if (c.S5 != 0)
        {
            c.V0 = 288;
            c.At = 528482304;
            address = (uint)((int)c.At + 920);
            m.WriteU32(address, c.V0);
            c.V0 = 512;
        }
        else
        {
            c.V0 = 1152;
            c.At = 528482304;
            address = (uint)((int)c.At + 920);
            m.WriteU32(address, c.V0);
            c.V0 = 2048;
        }
        c.At = 528482304;
        address = (uint)((int)c.At + 924);
        m.WriteU32(address, c.V0);
        // The helper fills a small buffer at SP+4112 from object+164. Only its first halfword is
        // read afterwards, as an angle-like index into the 16-bit table.
        c.A0 = (uint)((int)c.SP + 4112);
        c.A1 = (uint)((int)c.S0 + 164);
        c.RA = 2147615228;
        Dispatcher.Call(c, m, 2148012464u);
        // A0 becomes the table base 2148073472+12624; this table is also read at byte offsets 512
        // and 2560 in the quad passes.
        c.A0 = 2148073472;
        address = (uint)((int)c.SP + 4112);
        c.V0 = m.ReadU16(address);
        c.A0 = (uint)((int)c.A0 + 12624);
        address = (uint)((int)c.SP + 4120);
        // SP+4120 accumulates, by OR, the word at offset 12 of each object whose node passes the
        // threshold test; it becomes the return value.
        m.WriteU32(address, 0);
        // The index is masked to 12 bits and doubled for halfword entries. For example, buffer
        // value 5000 masks to 904 and reads the entry at byte 1808.
        c.V0 = c.V0 & 4095;
        c.V0 = c.V0 << 1;
        c.V0 = (uint)((int)c.V0 + c.A0);
        c.V1 = m.ReadU16(c.V0);
        address = (uint)((int)c.SP + 4112);
        c.V0 = m.ReadU16(address);
        // S4 counts entries processed, and SP+4180 is the sorted list head, empty at the start.
        c.S4 = 0;
        address = (uint)((int)c.SP + 4180);
        m.WriteU32(address, 0);
        // Shifting left 16 then arithmetically right 17 sign-extends the halfword and halves it.
        // For example, 1000 becomes 500, and 65000 (that is, -536) becomes -268.
        c.V1 = c.V1 << 16;
        c.V1 = (uint)((int)c.V1 >> 17);
        // The second lookup uses the same index plus 1024 entries, so the two values stored at
        // base+1008 and base+1010 are 1024 entries apart in the table.
        c.V0 = c.V0 & 4095;
        c.V0 = (uint)((int)c.V0 + 1024);
        c.V0 = c.V0 << 1;
        c.V0 = (uint)((int)c.V0 + c.A0);
        c.At = 528482304;
        address = (uint)((int)c.At + 1008);
        m.WriteU16(address, (ushort)c.V1);
        c.V0 = m.ReadU16(c.V0);
        // FP is built in two steps as 6488064 OR 65535 = 6553599, the unsigned upper limit for the
        // key returned per node.
        c.FP = 6488064;
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 17);
        c.At = 528482304;
        address = (uint)((int)c.At + 1010);
        m.WriteU16(address, (ushort)c.V0);
        // The word at object+160 selects an entry of the object table at offset 12 + 4×index. The
        // pointed-to record's word at offset 160 gives the address of the 16-bit entry array.
        address = (uint)((int)c.S0 + 160);
        c.V0 = m.ReadU32(address);
        address = (uint)((int)c.SP + 4172);
        c.S6 = m.ReadU32(address);
        c.V0 = c.V0 << 2;
        c.V0 = (uint)((int)c.S6 + c.V0);
        address = (uint)((int)c.V0 + 12);
        c.V0 = m.ReadU32(address);
        c.FP = c.FP | 65535;
        address = (uint)((int)c.V0 + 160);
        c.V0 = m.ReadU32(address);
        // S1 walks the node slots, 16 bytes each, starting at SP+16.
        c.S1 = (uint)((int)c.SP + 16);
        c.S2 = c.V0;
        // The first halfword of the array is the entry count; the entries themselves start 2 bytes
        // later.
        address = (uint)((int)c.S2 + 0);
        c.S7 = m.ReadU16(address);
        address = (uint)((int)c.SP + 4168);
        m.WriteU32(address, c.S7);
        // Runs once per entry. Each iteration uses a fresh node slot even when the node is then
        // dropped, so slot addresses follow the entry index.
        do
        {
            address = (uint)((int)c.SP + 4168);
            c.S3 = m.ReadU32(address);
            // The count is compared signed, so a count of zero skips the loop and leaves the list
            // empty.
            c.V0 = ((int)c.S4 < (int)c.S3) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.A0 = 528482304;
                break;
            }
            c.A0 = 528482304;
            // S2 has advanced 2 bytes per earlier entry, so offset 2 reads entry number S4.
            address = (uint)((int)c.S2 + 2);
            c.S0 = m.ReadU16(address);
            address = (uint)((int)c.S1 + 0);
            // The node's link word is cleared first; it is overwritten if the node is inserted.
            m.WriteU32(address, 0);
            address = (uint)((int)c.SP + 4172);
            c.S5 = m.ReadU32(address);
            // The low 14 bits index the object table and the top 2 bits are kept separately. For
            // example, entry 49157 gives index 5 and top bits 3.
            c.V0 = c.S0 & 16383;
            c.V0 = c.V0 << 2;
            c.V0 = (uint)((int)c.S5 + c.V0);
            address = (uint)((int)c.V0 + 12);
            c.V0 = m.ReadU32(address);
            c.S0 = c.S0 >> 14;
            // The helper receives the fixed-region base in A0 and object+48 in A1. Its result is
            // stored at node+8 as the sort key; node+4 holds the object and node+12 the top bits.
            c.A1 = (uint)((int)c.V0 + 48);
            address = (uint)((int)c.S1 + 4);
            m.WriteU32(address, c.V0);
            c.RA = 2147615440;
            Dispatcher.Call(c, m, 2147618776u);
            address = (uint)((int)c.S1 + 8);
            m.WriteU32(address, c.V0);
            address = (uint)((int)c.S1 + 12);
            m.WriteU16(address, (ushort)c.S0);
            address = (uint)((int)c.SP + 4232);
            c.S6 = m.ReadU32(address);
            // The node goes on only if the mode flag is clear, or if the key is at most 6553599 as
            // an unsigned compare. With the flag set, a larger key drops the node before its
            // object is OR-ed in.
            c.V0 = (c.FP < c.V0) ? 1u : 0u;
            if (c.S6 == 0 || c.V0 == 0)
            {
                address = (uint)((int)c.S1 + 4);
                c.A1 = m.ReadU32(address);
                address = (uint)((int)c.SP + 4120);
                c.S7 = m.ReadU32(address);
                address = (uint)((int)c.A1 + 12);
                c.V0 = m.ReadU32(address);
                address = (uint)((int)c.SP + 4232);
                c.S3 = m.ReadU32(address);
                // The object's word at offset 12 is merged into the running OR at SP+4120 before
                // the next helper call can drop the node.
                c.S7 = c.S7 | c.V0;
                // The flag picks which part of the object the helper checks: offset 108 when set,
                // 68 when clear.
                if (c.S3 != 0)
                {
                    address = (uint)((int)c.SP + 4120);
                    m.WriteU32(address, c.S7);
                    c.A1 = (uint)((int)c.A1 + 108);
                }
                else
                {
                    address = (uint)((int)c.SP + 4120);
                    m.WriteU32(address, c.S7);
                    c.A1 = (uint)((int)c.A1 + 68);
                }
                c.A0 = 528482304;
                c.RA = 2147615520;
                // A result of 2 drops the node. Any other result is stored at node+14 and later
                // chooses which finishing routine runs for the object.
                Dispatcher.Call(c, m, 2147618500u);
                c.V1 = c.V0;
                c.V0 = 2;
                if (c.V1 != c.V0)
                {
                    address = (uint)((int)c.S1 + 14);
                    m.WriteU16(address, (ushort)c.V1);
                    address = (uint)((int)c.SP + 4180);
                    c.S5 = m.ReadU32(address);
                    // Insertion into the list sorted by key: V1 trails as the previous node and
                    // SP+4176 holds the current one. An empty list goes straight to linking with
                    // no previous node.
                    c.V1 = 0;
                    if (c.S5 == 0)
                    {
                        address = (uint)((int)c.SP + 4176);
                        m.WriteU32(address, c.S5);
                    }
                    else
                    {
                        address = (uint)((int)c.SP + 4176);
                        m.WriteU32(address, c.S5);
                        address = (uint)((int)c.S1 + 8);
                        c.A0 = m.ReadU32(address);
                        do
                        {
                            address = (uint)((int)c.SP + 4176);
                            c.S6 = m.ReadU32(address);
                            address = (uint)((int)c.S6 + 8);
                            c.V0 = m.ReadU32(address);
                            // The walk stops at the first node whose key is strictly greater, so
                            // nodes with equal keys keep their entry order. For example, keys 10,
                            // 20, 20 followed by a new 20 insert after both 20s.
                            c.V0 = (c.A0 < c.V0) ? 1u : 0u;
                            if (c.V0 != 0)
                            {
                                break;
                            }
                            c.V1 = c.S6;
                            // Reaching the tail stores a null current node, so the new node is
                            // appended.
                            c.S7 = m.ReadU32(c.S6);
                            if (c.S7 == 0)
                            {
                                address = (uint)((int)c.SP + 4176);
                                m.WriteU32(address, c.S7);
                                break;
                            }
                            address = (uint)((int)c.SP + 4176);
                            m.WriteU32(address, c.S7);
                            Irq.Poll(c, m);
                        } while (true);
                    }
                    // With no previous node, the new node becomes the head. Otherwise it is linked
                    // after the previous node, and then points on to the current node or null.
                    if (c.V1 == 0)
                    {
                        address = (uint)((int)c.SP + 4180);
                        m.WriteU32(address, c.S1);
                    }
                    else
                    {
                        address = (uint)((int)c.V1 + 0);
                        m.WriteU32(address, c.S1);
                    }
                    address = (uint)((int)c.SP + 4176);
                    c.S3 = m.ReadU32(address);
                    address = (uint)((int)c.S1 + 0);
                    m.WriteU32(address, c.S3);
                }
            }
            // Advance to the next node slot, entry and count.
            c.S1 = (uint)((int)c.S1 + 16);
            c.S2 = (uint)((int)c.S2 + 2);
            c.S4 = (uint)((int)c.S4 + 1);
            Irq.Poll(c, m);
        } while (true);
        // Two adjacent global words at 2149384192-27668 and -27664. The first is the packet write
        // pointer, copied to base+104 and written back at the end. The second, less 8192, is
        // stored at base+108.
        c.V0 = 2149384192;
        c.V1 = 2149384192;
        c.A0 = m.ReadU32(c.V0 - 27668);
        c.V0 = m.ReadU32(c.V1 - 27664);
        address = (uint)((int)c.SP + 4180);
        c.S5 = m.ReadU32(address);
        c.V0 = (uint)((int)c.V0 + -8192);
        address = (uint)((int)c.SP + 4176);
        m.WriteU32(address, c.S5);
        c.At = 528482304;
        address = (uint)((int)c.At + 104);
        m.WriteU32(address, c.A0);
        c.At = 528482304;
        address = (uint)((int)c.At + 108);
        m.WriteU32(address, c.V0);
        // Walks the sorted list from the head, one object per node, until a null link.
        do
        {
            address = (uint)((int)c.SP + 4176);
            c.S6 = m.ReadU32(address);
            if (c.S6 == 0)
            {
                c.A1 = 528482304;
                break;
            }
            c.A1 = 528482304;
            address = (uint)((int)c.S6 + 4);
            // The node supplies the object (offset 4), the top 2 bits of its entry (offset 12),
            // and the helper result kept at offset 14, which is saved at SP+4124.
            c.S0 = m.ReadU32(address);
            address = (uint)((int)c.S6 + 12);
            c.S1 = m.ReadU16(address);
            address = (uint)((int)c.S6 + 14);
            c.S7 = m.ReadU16(address);
            c.A0 = c.S0;
            address = (uint)((int)c.SP + 4124);
            m.WriteU32(address, c.S7);
            c.RA = 2147615740;
            // A helper receives the object in A0 before any packets are built for it.
            Dispatcher.Call(c, m, 2147642292u);
            address = (uint)((int)c.SP + 4232);
            c.S3 = m.ReadU32(address);
            // The data record for the passes is object+164 with the flag clear. With the flag set,
            // it is the pointer stored at object+148. It is kept at SP+4128.
            c.A0 = (uint)((int)c.S0 + 164);
            if (c.S3 != 0)
            {
                address = (uint)((int)c.S0 + 148);
                c.A0 = m.ReadU32(address);
            }
            // A global byte at 2148204544-27388+24 decides the path. When it is nonzero, the full
            // path runs. When it is zero, the full path runs only for top-bit values 0 to 2, and
            // value 3 takes the quad-only path.
            c.S5 = 2148204544;
            c.S5 = c.S5 - 27388;
            address = (uint)((int)c.S5 + 24);
            c.V0 = m.ReadU8(address);
            address = (uint)((int)c.SP + 4128);
            m.WriteU32(address, c.A0);
            if (c.V0 == 0)
            {
                c.V0 = (c.S1 < 3) ? 1u : 0u;
            }
            // The full path makes a GTE pass over the record's 16-byte items, then the quad pass,
            // then one of two finishing routines.
            if (c.V0 != 0)
            {
                // The item count is the halfword at offset 64 and the item array pointer is at
                // offset 36; a count of zero skips the pass entirely.
                address = (uint)((int)c.A0 + 64);
                c.V0 = m.ReadU16(address);
                address = (uint)((int)c.A0 + 36);
                c.T5 = m.ReadU32(address);
                c.T2 = 528482304;
                if (c.V0 != 0)
                {
                    // T6 is the end of the item array, count×16 bytes on; for example, 3 items end
                    // 48 bytes on.
                    c.V0 = c.V0 << 4;
                    c.T6 = (uint)((int)c.T5 + c.V0);
                    // T3 is the packet write cursor taken from base+104. GTE control registers 8
                    // and 9 get the two halved table values (one shifted to the high half) and 10
                    // to 12 are zeroed; they are restored after the pass.
                    address = (uint)((int)c.T2 + 104);
                    c.T3 = m.ReadU32(address);
                    address = (uint)((int)c.T2 + 1008);
                    c.V0 = m.ReadU16(address);
                    address = (uint)((int)c.T2 + 1010);
                    c.V1 = m.ReadU16(address);
                    c.V0 = c.V0 << 16;
                    Gte.WriteControl(8, c.V1);
                    Gte.WriteControl(9, c.V0);
                    c.S6 = 0;
                    Gte.WriteControl(10, c.S6);
                    Gte.WriteControl(11, c.S6);
                    Gte.WriteControl(12, c.S6);
                    // T4 tracks item+12 and T0 tracks packet+32, so the negative offsets below
                    // reach the earlier fields of each.
                    c.T4 = (uint)((int)c.T5 + 12);
                    c.T0 = (uint)((int)c.T3 + 32);
                    // Each iteration reads one 16-byte item and fills one 40-byte packet at T3.
                    // The cursors move on only when the packet passes the flag test.
                    do
                    {
                        // From the item: V0 is the word at +8 split into low and high halves, A3
                        // is the word at +0, and T1 is the word at +4.
                        address = (uint)((int)c.T4 + -4);
                        c.V0 = m.ReadU32(address);
                        address = (uint)((int)c.T5 + 0);
                        c.A3 = m.ReadU32(address);
                        address = (uint)((int)c.T4 + -8);
                        c.T1 = m.ReadU32(address);
                        c.V1 = c.V0 & 65535;
                        c.V0 = c.V0 >> 16;
                        // The low half of item+8 goes into data register 9 before the first
                        // command; its results come back in data registers 9 and 10.
                        Gte.Write(9, c.V1);
                        Gte.Execute(1246486546u);
                        // A2 is the high half of item+0, and V0 is item+4 plus the high half of
                        // item+8; both feed data registers 1, 3 and 5.
                        c.A2 = (uint)((int)c.A3 >> 16);
                        c.V0 = (uint)((int)c.T1 + (int)c.V0);
                        Gte.Write(1, c.T1);
                        Gte.Write(3, c.V0);
                        Gte.Write(5, c.V0);
                        c.A0 = Gte.Read(9);
                        c.A1 = Gte.Read(10);
                        // The two results offset the item's position in opposite directions: (x −
                        // r9, y + r10) goes to base+156 and (x + r9, y − r10) to base+164. These
                        // are the corner pairs for the next command.
                        c.V0 = (uint)((int)c.A3 - (int)c.A0);
                        c.V1 = (uint)((int)c.A2 + (int)c.A1);
                        address = (uint)((int)c.T2 + 156);
                        m.WriteU16(address, (ushort)c.V0);
                        address = (uint)((int)c.T2 + 158);
                        m.WriteU16(address, (ushort)c.V1);
                        c.V0 = (uint)((int)c.A3 + (int)c.A0);
                        c.V1 = (uint)((int)c.A2 - (int)c.A1);
                        address = (uint)((int)c.T2 + 164);
                        m.WriteU16(address, (ushort)c.V0);
                        address = (uint)((int)c.T2 + 166);
                        m.WriteU16(address, (ushort)c.V1);
                        // Vertex inputs 0 and 1 both load the first corner and input 2 the second,
                        // so the command projects three points with two of them equal.
                        address = (uint)((int)c.T2 + 156);
                        Gte.LoadWord(0, m.ReadU32(address));
                        address = (uint)((int)c.T2 + 156);
                        Gte.LoadWord(2, m.ReadU32(address));
                        address = (uint)((int)c.T2 + 164);
                        Gte.LoadWord(4, m.ReadU32(address));
                        // The high half of item+4 selects a 32-byte entry of the table at
                        // base+928; for example, value 3 reads the entry 96 bytes in. Its first
                        // three words are copied into the packet at +12, +20 and +28.
                        address = (uint)((int)c.T2 + 928);
                        c.V1 = m.ReadU32(address);
                        c.V0 = c.T1 >> 16;
                        Gte.Execute(1244135472u);
                        c.V0 = c.V0 << 5;
                        c.V0 = (uint)((int)c.V1 + (int)c.V0);
                        address = (uint)((int)c.V0 + 0);
                        c.V1 = m.ReadU32(address);
                        address = (uint)((int)c.V0 + 4);
                        c.A0 = m.ReadU32(address);
                        address = (uint)((int)c.V0 + 8);
                        c.V0 = m.ReadU32(address);
                        address = (uint)((int)c.T0 + -20);
                        m.WriteU32(address, c.V1);
                        address = (uint)((int)c.T0 + -12);
                        m.WriteU32(address, c.A0);
                        address = (uint)((int)c.T0 + -4);
                        m.WriteU32(address, c.V0);
                        // A left-word store writes part of the same third word at packet+37.
                        address = (uint)((int)c.T0 + 5);
                        m.WriteWordLeft(address, c.V0);
                        // The first command's flag register and data registers 17 to 19 are read
                        // before the next command overwrites them.
                        c.A0 = Gte.ReadControl(31);
                        c.A1 = Gte.Read(17);
                        c.T1 = Gte.Read(18);
                        c.A2 = Gte.Read(19);
                        // Input 0 is reloaded with the second corner for a one-point projection,
                        // after the first two screen results have been stored at packet+24 and
                        // packet+8.
                        address = (uint)((int)c.T2 + 164);
                        Gte.LoadWord(0, m.ReadU32(address));
                        address = (uint)((int)c.T0 + -8);
                        m.WriteU32(address, Gte.StoreWord(12));
                        address = (uint)((int)c.T0 + -24);
                        m.WriteU32(address, Gte.StoreWord(13));
                        Gte.Execute(1243086849u);
                        // A3 is the depth table at base+100. The word at item+12 goes to packet+4,
                        // and the fixed header 150994944 goes to the packet's first word.
                        address = (uint)((int)c.T2 + 100);
                        c.A3 = m.ReadU32(address);
                        address = (uint)((int)c.T4 + 0);
                        c.V1 = m.ReadU32(address);
                        c.V0 = 150994944;
                        address = (uint)((int)c.T3 + 0);
                        m.WriteU32(address, c.V0);
                        address = (uint)((int)c.T0 + -28);
                        m.WriteU32(address, c.V1);
                        c.V0 = Gte.ReadControl(31);
                        address = (uint)((int)c.T0 + -16);
                        m.WriteU32(address, Gte.StoreWord(13));
                        // The flags of both commands are OR-ed, so the packet is kept only if
                        // neither set the sign bit.
                        c.V0 = c.A0 | c.V0;
                        address = (uint)((int)c.T0 + 0);
                        m.WriteU32(address, Gte.StoreWord(14));
                        if ((int)c.V0 >= 0)
                        {
                            // The depth is the sum of data registers 17, 18 and 19 from the first
                            // command plus register 19 from the second, shifted right by the
                            // halfword at base+154 plus 5. For example, a sum of 8192 with
                            // base+154 = 0 gives 8192 >> 5 = 256.
                            c.A0 = Gte.Read(19);
                            address = (uint)((int)c.T2 + 154);
                            c.V1 = m.ReadU16(address);
                            c.V0 = (uint)((int)c.A1 + (int)c.T1);
                            c.V0 = (uint)((int)c.V0 + (int)c.A2);
                            c.V0 = (uint)((int)c.V0 + (int)c.A0);
                            c.V1 = (uint)((int)c.V1 + 5);
                            c.A1 = (uint)((int)c.V0 >> ((int)c.V1 & 31));
                            // Depths of 4096 and up are clamped to 4095, so the slot offset is at
                            // most 16380 bytes into the table.
                            c.V0 = ((int)c.A1 < 4096) ? 1u : 0u;
                            if (c.V0 != 0)
                            {
                                c.V0 = c.A1 << 2;
                            }
                            else
                            {
                                c.V0 = c.A1 << 2;
                                c.A1 = 4095;
                                c.V0 = c.A1 << 2;
                            }
                            // V0 is the chosen slot, 4 bytes per depth. The left-word accesses at
                            // offset 2 move the slot's old contents into the packet and write the
                            // packet address shifted left 8 into the slot, placing this packet in
                            // front of whatever the slot held.
                            c.V0 = (uint)((int)c.A3 + (int)c.V0);
                            c.V1 = c.T3 << 8;
                            address = (uint)((int)c.A0 + 0);
                            c.A0 = m.ReadWordLeft(address, c.V0 + 2);
                            m.WriteWordLeft(c.V0 + 2, c.V1);
                            m.WriteWordLeft(c.T3 + 2, c.A0);
                            // Only an accepted packet advances both cursors by 40; a rejected one
                            // is overwritten by the next item.
                            c.T0 = (uint)((int)c.T0 + 40);
                            c.T3 = (uint)((int)c.T3 + 40);
                        }
                        // The loop ends when the item pointer reaches the end computed from the
                        // count.
                        c.T5 = (uint)((int)c.T5 + 16);
                        if (c.T5 == c.T6)
                        {
                            break;
                        }
                        c.T4 = (uint)((int)c.T4 + 16);
                        Irq.Poll(c, m);
                    } while (true);
                    // The advanced packet cursor is published at base+104 so the quad pass appends
                    // after these packets.
                    c.T4 = (uint)((int)c.T4 + 16);
                    address = (uint)((int)c.T2 + 104);
                    m.WriteU32(address, c.T3);
                    // GTE control registers 8 to 12 are reloaded from base+44..60, words that came
                    // from the object block copied at the start.
                    address = (uint)((int)c.T2 + 44);
                    c.V0 = m.ReadU32(address);
                    address = (uint)((int)c.T2 + 48);
                    c.V1 = m.ReadU32(address);
                    Gte.WriteControl(8, c.V0);
                    address = (uint)((int)c.T2 + 52);
                    c.V0 = m.ReadU32(address);
                    Gte.WriteControl(9, c.V1);
                    address = (uint)((int)c.T2 + 56);
                    c.V1 = m.ReadU32(address);
                    Gte.WriteControl(10, c.V0);
                    address = (uint)((int)c.T2 + 60);
                    c.V0 = m.ReadU32(address);
                    Gte.WriteControl(11, c.V1);
                    Gte.WriteControl(12, c.V0);
                }
                // The quad pass reads a halfword count at record+66 and an array of 20-byte items
                // at record+40. The end is count×5×4 bytes on; for example, 3 items end 60 bytes
                // on.
                address = (uint)((int)c.SP + 4128);
                c.S7 = m.ReadU32(address);
                address = (uint)((int)c.S7 + 66);
                c.V1 = m.ReadU16(address);
                address = (uint)((int)c.S7 + 40);
                c.S2 = m.ReadU32(address);
                c.V0 = c.V1 << 2;
                if (c.V1 != 0)
                {
                    c.V0 = (uint)((int)c.V0 + (int)c.V1);
                    c.V0 = c.V0 << 2;
                    c.V0 = (uint)((int)c.S2 + (int)c.V0);
                    // S3 and S5 become the signed table entries at byte offsets 512 and 2560, that
                    // is, entries 256 and 1280, 1024 apart. They are kept at SP+4136 and SP+4140
                    // as multipliers.
                    c.S3 = 2148073472;
                    c.S3 = (uint)((int)c.S3 + 12624);
                    c.T7 = 528482304;
                    address = (uint)((int)c.T7 + 104);
                    c.T7 = m.ReadU32(address);
                    c.V1 = 528482304;
                    address = (uint)((int)c.V1 + 100);
                    c.V1 = m.ReadU32(address);
                    c.S5 = 2148073472;
                    address = (uint)((int)c.SP + 4132);
                    m.WriteU32(address, c.V0);
                    // The depth base is the table at base+100 moved back by 32 bytes, so a given
                    // depth lands 8 slots earlier than in the first pass.
                    c.V1 = (uint)((int)c.V1 + -32);
                    address = (uint)((int)c.SP + 4144);
                    m.WriteU32(address, c.V1);
                    c.S3 = (uint)(short)m.ReadU16((uint)((int)c.S3 + 512));
                    c.S5 = (uint)((int)c.S5 + 12624);
                    address = (uint)((int)c.SP + 4136);
                    m.WriteU32(address, c.S3);
                    c.S5 = (uint)(short)m.ReadU16((uint)((int)c.S5 + 2560));
                    c.S6 = 0;
                    address = (uint)((int)c.SP + 4140);
                    m.WriteU32(address, c.S5);
                    // Control register 28 is cleared, and FP, T9 and T8 hold byte constants
                    // written into every quad packet. T6 runs 49 bytes ahead of the packet cursor
                    // T7.
                    Gte.WriteControl(28, c.S6);
                    c.FP = 128;
                    c.T9 = 160;
                    c.T8 = 96;
                    c.S4 = (uint)((int)c.S2 + 16);
                    c.T6 = (uint)((int)c.T7 + 49);
                    // Each accepted item produces four 52-byte packets sharing one projected
                    // centre point and one depth slot.
                    do
                    {
                        // The item words at +0 and +4 go to vertex input 0, and the high half of
                        // +4 goes to control register 27. The word at +16 is kept as the colour
                        // source.
                        address = (uint)((int)c.S4 + -12);
                        c.V1 = m.ReadU32(address);
                        c.A1 = 528482304;
                        address = (uint)((int)c.A1 + 154);
                        c.A1 = m.ReadU16(address);
                        address = (uint)((int)c.S2 + 0);
                        c.V0 = m.ReadU32(address);
                        address = (uint)((int)c.S4 + 0);
                        c.A2 = m.ReadU32(address);
                        c.A0 = (uint)((int)c.V1 >> 16);
                        Gte.WriteControl(27, c.A0);
                        Gte.Write(0, c.V0);
                        Gte.Write(1, c.V1);
                        Gte.Execute(1243086849u);
                        // A set sign bit in the flag register skips the item without writing any
                        // packet.
                        c.V0 = Gte.ReadControl(31);
                        c.S1 = Gte.Read(19);
                        if ((int)c.V0 >= 0)
                        {
                            // Data register 19 becomes the depth, shifted by base+154 plus 3. Data
                            // register 14 is split into signed low and high halves, the centre x
                            // in A3 and y in S0.
                            c.A0 = Gte.Read(24);
                            c.V1 = Gte.Read(14);
                            c.V0 = (uint)((int)c.A1 + 3);
                            c.S1 = (uint)((int)c.S1 >> (int)(c.V0 & 31));
                            c.V0 = c.V1 << 16;
                            c.A3 = (uint)((int)c.V0 >> 16);
                            // The depth is clamped to 4095 as in the first pass.
                            c.V0 = ((int)c.S1 < 4096) ? 1u : 0u;
                            if (c.V0 != 0)
                            {
                                c.S0 = (uint)((int)c.V1 >> 16);
                            }
                            else
                            {
                                c.S0 = (uint)((int)c.V1 >> 16);
                                c.S1 = 4095;
                            }
                            // Register 24 is scaled by shifting left by base+154 and then right by
                            // 15, giving the size factor for the quads.
                            c.A0 = (uint)((int)c.A0 << (int)(c.A1 & 31));
                            c.A0 = (uint)((int)c.A0 >> 15);
                            // Each mask clears the low bits of the three colour bytes before the
                            // shift, so no bits spill between bytes. T4 is the colour halved, T3
                            // an eighth, and T5 a sixty-fourth; for example, a byte 200 gives 100,
                            // 25 and 0.
                            c.T4 = 16646144;
                            c.T4 = c.T4 | 65278;
                            c.T4 = c.A2 & c.T4;
                            c.T4 = c.T4 >> 1;
                            c.T3 = 16515072;
                            c.T3 = c.T3 | 64764;
                            c.T3 = (uint)((int)c.T4 & (int)c.T3);
                            c.T3 = c.T3 >> 2;
                            address = (uint)((int)c.SP + 4136);
                            c.S3 = m.ReadU32(address);
                            c.T5 = 16252928;
                            // The size factor is multiplied by both table entries through LO; the
                            // high part of each product is not used.
                            long mulResult12 = (long)(int)c.S3 * (long)(int)c.A0;
                            c.LO = (uint)mulResult12;
                            c.HI = (uint)(mulResult12 >> 32);
                            c.T5 = c.T5 | 63736;
                            c.T5 = (uint)((int)c.T3 & (int)c.T5);
                            c.T5 = c.T5 >> 3;
                            // The same high byte is OR-ed into all three colour words before they
                            // are written.
                            c.S5 = 1040187392;
                            c.T4 = c.T4 | c.S5;
                            c.T3 = c.T3 | c.S5;
                            address = (uint)((int)c.SP + 4140);
                            c.S3 = m.ReadU32(address);
                            c.T5 = c.T5 | c.S5;
                            // The centre point is written once into each of the four packets, at
                            // offsets 52 apart.
                            address = (uint)((int)c.T6 + -17);
                            m.WriteU16(address, (ushort)c.A3);
                            address = (uint)((int)c.T6 + 35);
                            m.WriteU16(address, (ushort)c.A3);
                            address = (uint)((int)c.T6 + 87);
                            m.WriteU16(address, (ushort)c.A3);
                            c.T0 = c.LO;
                            address = (uint)((int)c.T6 + 139);
                            m.WriteU16(address, (ushort)c.A3);
                            address = (uint)((int)c.T6 + -15);
                            m.WriteU16(address, (ushort)c.S0);
                            long mulResult13 = (long)(int)c.S3 * (long)(int)c.A0;
                            c.LO = (uint)mulResult13;
                            c.HI = (uint)(mulResult13 >> 32);
                            address = (uint)((int)c.T6 + 37);
                            m.WriteU16(address, (ushort)c.S0);
                            address = (uint)((int)c.T6 + 89);
                            m.WriteU16(address, (ushort)c.S0);
                            address = (uint)((int)c.T6 + 141);
                            m.WriteU16(address, (ushort)c.S0);
                            // Each product gives a half step (>>13) and a full step (>>12). For
                            // example, a product of 8388608 gives 1024 and 2048, so the corners
                            // lie half a step and a full step away from the centre.
                            c.A1 = (uint)((int)c.T0 >> 13);
                            c.V0 = (uint)((int)c.A3 - (int)c.A1);
                            c.T0 = (uint)((int)c.T0 >> 12);
                            address = (uint)((int)c.T6 + -41);
                            m.WriteU16(address, (ushort)c.V0);
                            address = (uint)((int)c.T6 + 11);
                            m.WriteU16(address, (ushort)c.V0);
                            c.V0 = (uint)((int)c.V0 + (int)c.T0);
                            address = (uint)((int)c.T6 + 63);
                            m.WriteU16(address, (ushort)c.V0);
                            address = (uint)((int)c.T6 + 115);
                            m.WriteU16(address, (ushort)c.V0);
                            // The second product forms the other axis the same way. The remaining
                            // vertices are the centre shifted by combinations of the two half and
                            // full steps, so the four quads surround the centre point.
                            c.T2 = c.LO;
                            c.A2 = (uint)((int)c.T2 >> 13);
                            c.A3 = (uint)((int)c.A3 - (int)c.A2);
                            c.A0 = (uint)((int)c.A3 - (int)c.A1);
                            c.T2 = (uint)((int)c.T2 >> 12);
                            c.T1 = (uint)((int)c.A3 + (int)c.T2);
                            c.V1 = (uint)((int)c.T1 - (int)c.A1);
                            address = (uint)((int)c.T6 + -29);
                            m.WriteU16(address, (ushort)c.A0);
                            c.A0 = (uint)((int)c.A0 + (int)c.T0);
                            address = (uint)((int)c.T6 + 23);
                            m.WriteU16(address, (ushort)c.V1);
                            c.V1 = (uint)((int)c.V1 + (int)c.T0);
                            c.V0 = (uint)((int)c.S0 + (int)c.A2);
                            c.A1 = (uint)((int)c.S0 - (int)c.A1);
                            address = (uint)((int)c.T6 + 127);
                            m.WriteU16(address, (ushort)c.V1);
                            c.V1 = (uint)((int)c.A1 + (int)c.A2);
                            c.T0 = (uint)((int)c.A1 + (int)c.T0);
                            c.A2 = (uint)((int)c.T0 + (int)c.A2);
                            address = (uint)((int)c.T6 + -39);
                            m.WriteU16(address, (ushort)c.V0);
                            address = (uint)((int)c.T6 + 13);
                            m.WriteU16(address, (ushort)c.V0);
                            c.V0 = (uint)((int)c.V0 - (int)c.T2);
                            address = (uint)((int)c.T6 + -27);
                            m.WriteU16(address, (ushort)c.V1);
                            c.V1 = (uint)((int)c.V1 - (int)c.T2);
                            address = (uint)((int)c.T6 + 25);
                            m.WriteU16(address, (ushort)c.A2);
                            c.A2 = (uint)((int)c.A2 - (int)c.T2);
                            address = (uint)((int)c.T6 + -5);
                            m.WriteU16(address, (ushort)c.A3);
                            address = (uint)((int)c.T6 + 47);
                            m.WriteU16(address, (ushort)c.T1);
                            address = (uint)((int)c.T6 + 75);
                            m.WriteU16(address, (ushort)c.A0);
                            address = (uint)((int)c.T6 + 99);
                            m.WriteU16(address, (ushort)c.A3);
                            address = (uint)((int)c.T6 + 151);
                            m.WriteU16(address, (ushort)c.T1);
                            address = (uint)((int)c.T6 + -3);
                            m.WriteU16(address, (ushort)c.A1);
                            address = (uint)((int)c.T6 + 49);
                            m.WriteU16(address, (ushort)c.T0);
                            address = (uint)((int)c.T6 + 65);
                            m.WriteU16(address, (ushort)c.V0);
                            address = (uint)((int)c.T6 + 77);
                            m.WriteU16(address, (ushort)c.V1);
                            address = (uint)((int)c.T6 + 101);
                            m.WriteU16(address, (ushort)c.A1);
                            address = (uint)((int)c.T6 + 117);
                            m.WriteU16(address, (ushort)c.V0);
                            address = (uint)((int)c.T6 + 129);
                            m.WriteU16(address, (ushort)c.A2);
                            address = (uint)((int)c.T6 + 153);
                            m.WriteU16(address, (ushort)c.T0);
                            // Packet one's fixed header goes to its first word, followed by the
                            // colours T3, T5, T4 and T3 at packet+4, +16, +28 and +40.
                            c.S5 = 201326592;
                            address = (uint)((int)c.T7 + 0);
                            m.WriteU32(address, c.S5);
                            address = (uint)((int)c.T6 + -45);
                            m.WriteU32(address, c.T3);
                            // Packet one's fixed halfwords 32599 and 41 and its byte pairs
                            // (160,64), (128,64), (160,96) and (128,96) are written between the
                            // colour and vertex fields.
                            c.S6 = 32599;
                            c.S7 = 41;
                            c.S3 = 64;
                            c.S5 = c.S3;
                            c.A0 = c.S1 << 2;
                            address = (uint)((int)c.T6 + -33);
                            m.WriteU32(address, c.T5);
                            address = (uint)((int)c.T6 + -21);
                            m.WriteU32(address, c.T4);
                            address = (uint)((int)c.T6 + -9);
                            m.WriteU32(address, c.T3);
                            address = (uint)((int)c.T6 + -35);
                            m.WriteU16(address, (ushort)c.S6);
                            address = (uint)((int)c.T6 + -23);
                            m.WriteU16(address, (ushort)c.S7);
                            address = (uint)((int)c.T6 + -37);
                            m.WriteU8(address, (byte)c.T9);
                            address = (uint)((int)c.T6 + -36);
                            m.WriteU8(address, (byte)c.S3);
                            address = (uint)((int)c.T6 + -25);
                            m.WriteU8(address, (byte)c.FP);
                            address = (uint)((int)c.T6 + -24);
                            m.WriteU8(address, (byte)c.S5);
                            address = (uint)((int)c.T6 + -13);
                            m.WriteU8(address, (byte)c.T9);
                            address = (uint)((int)c.T6 + -12);
                            m.WriteU8(address, (byte)c.T8);
                            address = (uint)((int)c.T6 + -1);
                            m.WriteU8(address, (byte)c.FP);
                            address = (uint)((int)c.T6 + 0);
                            m.WriteU8(address, (byte)c.T8);
                            // All four packets are linked through the same slot picked from the
                            // clamped depth, using the same left-word splice as the first pass,
                            // each in front of the one before.
                            address = (uint)((int)c.SP + 4144);
                            c.S6 = m.ReadU32(address);
                            c.V0 = c.T7 << 8;
                            c.A0 = (uint)((int)c.S6 + (int)c.A0);
                            c.V1 = m.ReadWordLeft(c.V1, c.A0 + 2);
                            m.WriteWordLeft(c.A0 + 2, c.V0);
                            m.WriteWordLeft(c.T7 + 2, c.V1);
                            // Both packet cursors move 52 bytes for each packet written.
                            c.T6 = (uint)((int)c.T6 + 52);
                            c.T7 = (uint)((int)c.T7 + 52);
                            // Packet two matches packet one except that the byte 128 becomes 191.
                            c.S7 = 201326592;
                            c.S3 = 32599;
                            c.S5 = 41;
                            c.S6 = 64;
                            address = (uint)((int)c.T7 + 0);
                            m.WriteU32(address, c.S7);
                            c.S7 = 191;
                            address = (uint)((int)c.T6 + -35);
                            m.WriteU16(address, (ushort)c.S3);
                            c.S3 = c.S6;
                            address = (uint)((int)c.T6 + -23);
                            m.WriteU16(address, (ushort)c.S5);
                            c.S5 = c.S7;
                            c.V0 = c.T7 << 8;
                            address = (uint)((int)c.T6 + -45);
                            m.WriteU32(address, c.T3);
                            address = (uint)((int)c.T6 + -33);
                            m.WriteU32(address, c.T5);
                            address = (uint)((int)c.T6 + -21);
                            m.WriteU32(address, c.T4);
                            address = (uint)((int)c.T6 + -9);
                            m.WriteU32(address, c.T3);
                            address = (uint)((int)c.T6 + -37);
                            m.WriteU8(address, (byte)c.T9);
                            address = (uint)((int)c.T6 + -36);
                            m.WriteU8(address, (byte)c.S6);
                            address = (uint)((int)c.T6 + -25);
                            m.WriteU8(address, (byte)c.S7);
                            address = (uint)((int)c.T6 + -24);
                            m.WriteU8(address, (byte)c.S3);
                            address = (uint)((int)c.T6 + -13);
                            m.WriteU8(address, (byte)c.T9);
                            address = (uint)((int)c.T6 + -12);
                            m.WriteU8(address, (byte)c.T8);
                            address = (uint)((int)c.T6 + -1);
                            m.WriteU8(address, (byte)c.S5);
                            address = (uint)((int)c.T6 + 0);
                            m.WriteU8(address, (byte)c.T8);
                            c.V1 = m.ReadWordLeft(c.V1, c.A0 + 2);
                            m.WriteWordLeft(c.A0 + 2, c.V0);
                            m.WriteWordLeft(c.T7 + 2, c.V1);
                            c.T6 = (uint)((int)c.T6 + 52);
                            c.T7 = (uint)((int)c.T7 + 52);
                            // Packet three uses 127 in place of 64 and keeps 128.
                            c.S6 = 201326592;
                            c.S7 = 32599;
                            c.S3 = 41;
                            c.S5 = 127;
                            address = (uint)((int)c.T7 + 0);
                            m.WriteU32(address, c.S6);
                            c.S6 = c.S5;
                            c.V0 = c.T7 << 8;
                            address = (uint)((int)c.T6 + -45);
                            m.WriteU32(address, c.T3);
                            address = (uint)((int)c.T6 + -33);
                            m.WriteU32(address, c.T5);
                            address = (uint)((int)c.T6 + -21);
                            m.WriteU32(address, c.T4);
                            address = (uint)((int)c.T6 + -9);
                            m.WriteU32(address, c.T3);
                            address = (uint)((int)c.T6 + -35);
                            m.WriteU16(address, (ushort)c.S7);
                            address = (uint)((int)c.T6 + -23);
                            m.WriteU16(address, (ushort)c.S3);
                            address = (uint)((int)c.T6 + -37);
                            m.WriteU8(address, (byte)c.T9);
                            address = (uint)((int)c.T6 + -36);
                            m.WriteU8(address, (byte)c.S5);
                            address = (uint)((int)c.T6 + -25);
                            m.WriteU8(address, (byte)c.FP);
                            address = (uint)((int)c.T6 + -24);
                            m.WriteU8(address, (byte)c.S6);
                            address = (uint)((int)c.T6 + -13);
                            m.WriteU8(address, (byte)c.T9);
                            address = (uint)((int)c.T6 + -12);
                            m.WriteU8(address, (byte)c.T8);
                            address = (uint)((int)c.T6 + -1);
                            m.WriteU8(address, (byte)c.FP);
                            address = (uint)((int)c.T6 + 0);
                            m.WriteU8(address, (byte)c.T8);
                            c.V1 = m.ReadWordLeft(c.V1, c.A0 + 2);
                            m.WriteWordLeft(c.A0 + 2, c.V0);
                            m.WriteWordLeft(c.T7 + 2, c.V1);
                            c.T6 = (uint)((int)c.T6 + 52);
                            c.T7 = (uint)((int)c.T7 + 52);
                            // Packet four uses both 127 and 191, completing the four combinations.
                            c.S7 = 201326592;
                            c.S3 = 32599;
                            c.S5 = 41;
                            c.S6 = 127;
                            address = (uint)((int)c.T7 + 0);
                            m.WriteU32(address, c.S7);
                            c.S7 = 191;
                            address = (uint)((int)c.T6 + -35);
                            m.WriteU16(address, (ushort)c.S3);
                            c.S3 = c.S6;
                            address = (uint)((int)c.T6 + -23);
                            m.WriteU16(address, (ushort)c.S5);
                            c.S5 = c.S7;
                            c.V0 = c.T7 << 8;
                            address = (uint)((int)c.T6 + -45);
                            m.WriteU32(address, c.T3);
                            address = (uint)((int)c.T6 + -33);
                            m.WriteU32(address, c.T5);
                            address = (uint)((int)c.T6 + -21);
                            m.WriteU32(address, c.T4);
                            address = (uint)((int)c.T6 + -9);
                            m.WriteU32(address, c.T3);
                            address = (uint)((int)c.T6 + -37);
                            m.WriteU8(address, (byte)c.T9);
                            address = (uint)((int)c.T6 + -36);
                            m.WriteU8(address, (byte)c.S6);
                            address = (uint)((int)c.T6 + -25);
                            m.WriteU8(address, (byte)c.S7);
                            address = (uint)((int)c.T6 + -24);
                            m.WriteU8(address, (byte)c.S3);
                            address = (uint)((int)c.T6 + -13);
                            m.WriteU8(address, (byte)c.T9);
                            address = (uint)((int)c.T6 + -12);
                            m.WriteU8(address, (byte)c.T8);
                            address = (uint)((int)c.T6 + -1);
                            m.WriteU8(address, (byte)c.S5);
                            address = (uint)((int)c.T6 + 0);
                            m.WriteU8(address, (byte)c.T8);
                            c.V1 = m.ReadWordLeft(c.V1, c.A0 + 2);
                            m.WriteWordLeft(c.A0 + 2, c.V0);
                            m.WriteWordLeft(c.T7 + 2, c.V1);
                            c.T6 = (uint)((int)c.T6 + 52);
                            c.T7 = (uint)((int)c.T7 + 52);
                        }
                        // The item pointer moves 20 bytes, and the loop ends at the end computed
                        // from the count.
                        address = (uint)((int)c.SP + 4132);
                        c.S6 = m.ReadU32(address);
                        c.S2 = (uint)((int)c.S2 + 20);
                        if (c.S2 == c.S6)
                        {
                            break;
                        }
                        c.S4 = (uint)((int)c.S4 + 20);
                        Irq.Poll(c, m);
                    } while (true);
                    // The advanced cursor is published at base+104 for the next object.
                    c.S4 = (uint)((int)c.S4 + 20);
                    c.At = 528482304;
                    address = (uint)((int)c.At + 104);
                    m.WriteU32(address, c.T7);
                }
                // The helper result saved from node+14 chooses the finishing routine: zero calls
                // one routine, any other value calls a different one. Both receive the record
                // address from SP+4128.
                address = (uint)((int)c.SP + 4124);
                c.S7 = m.ReadU32(address);
                if (c.S7 == 0)
                {
                    address = (uint)((int)c.SP + 4128);
                    c.A0 = m.ReadU32(address);
                    c.RA = 2147617252;
                    Dispatcher.Call(c, m, 2147618924u);
                }
                else
                {
                    address = (uint)((int)c.SP + 4128);
                    c.A0 = m.ReadU32(address);
                    c.RA = 2147617272;
                    Dispatcher.Call(c, m, 2147628280u);
                }
            }
            else
            {
                // The quad-only path skips the first GTE pass, the control-register reload and the
                // finishing call. It builds the same four packets per item, using its own locals
                // at SP+4148..4160.
                address = (uint)((int)c.A0 + 40);
                c.S2 = m.ReadU32(address);
                address = (uint)((int)c.A0 + 66);
                c.A0 = m.ReadU16(address);
                c.V0 = c.A0 << 2;
                // A zero item count leaves the write pointer untouched.
                if (c.A0 != 0)
                {
                    c.V0 = (uint)((int)c.V0 + (int)c.A0);
                    c.V0 = c.V0 << 2;
                    c.V0 = (uint)((int)c.S2 + (int)c.V0);
                    c.S3 = 2148073472;
                    c.S3 = (uint)((int)c.S3 + 12624);
                    c.T7 = 528482304;
                    address = (uint)((int)c.T7 + 104);
                    c.T7 = m.ReadU32(address);
                    c.V1 = 528482304;
                    address = (uint)((int)c.V1 + 100);
                    c.V1 = m.ReadU32(address);
                    c.S5 = 2148073472;
                    address = (uint)((int)c.SP + 4148);
                    m.WriteU32(address, c.V0);
                    c.V1 = (uint)((int)c.V1 + -32);
                    address = (uint)((int)c.SP + 4160);
                    m.WriteU32(address, c.V1);
                    c.S3 = (uint)(short)m.ReadU16((uint)((int)c.S3 + 512));
                    c.S5 = (uint)((int)c.S5 + 12624);
                    address = (uint)((int)c.SP + 4152);
                    m.WriteU32(address, c.S3);
                    c.S5 = (uint)(short)m.ReadU16((uint)((int)c.S5 + 2560));
                    c.S6 = 0;
                    address = (uint)((int)c.SP + 4156);
                    m.WriteU32(address, c.S5);
                    Gte.WriteControl(28, c.S6);
                    c.FP = 128;
                    c.T9 = 160;
                    c.T8 = 96;
                    c.S4 = (uint)((int)c.S2 + 16);
                    c.T6 = (uint)((int)c.T7 + 49);
                    do
                    {
                        address = (uint)((int)c.S4 + -12);
                        c.V1 = m.ReadU32(address);
                        c.A1 = 528482304;
                        address = (uint)((int)c.A1 + 154);
                        c.A1 = m.ReadU16(address);
                        address = (uint)((int)c.S2 + 0);
                        c.V0 = m.ReadU32(address);
                        address = (uint)((int)c.S4 + 0);
                        c.A2 = m.ReadU32(address);
                        c.A0 = (uint)((int)c.V1 >> 16);
                        Gte.WriteControl(27, c.A0);
                        Gte.Write(0, c.V0);
                        Gte.Write(1, c.V1);
                        Gte.Execute(1243086849u);
                        c.V0 = Gte.ReadControl(31);
                        c.S1 = Gte.Read(19);
                        // Same flag test, depth clamp and packet layout as the full path's quad
                        // pass.
                        if ((int)c.V0 >= 0)
                        {
                            c.A0 = Gte.Read(24);
                            c.V1 = Gte.Read(14);
                            c.V0 = (uint)((int)c.A1 + 3);
                            c.S1 = (uint)((int)c.S1 >> (int)(c.V0 & 31));
                            c.V0 = c.V1 << 16;
                            c.A3 = (uint)((int)c.V0 >> 16);
                            c.V0 = ((int)c.S1 < 4096) ? 1u : 0u;
                            if (c.V0 != 0)
                            {
                                c.S0 = (uint)((int)c.V1 >> 16);
                            }
                            else
                            {
                                c.S0 = (uint)((int)c.V1 >> 16);
                                c.S1 = 4095;
                            }
                            c.A0 = (uint)((int)c.A0 << (int)(c.A1 & 31));
                            c.A0 = (uint)((int)c.A0 >> 15);
                            c.T4 = 16646144;
                            c.T4 = c.T4 | 65278;
                            c.T4 = c.A2 & c.T4;
                            c.T4 = c.T4 >> 1;
                            c.T3 = 16515072;
                            c.T3 = c.T3 | 64764;
                            c.T3 = (uint)((int)c.T4 & (int)c.T3);
                            c.T3 = c.T3 >> 2;
                            address = (uint)((int)c.SP + 4152);
                            c.S3 = m.ReadU32(address);
                            c.T5 = 16252928;
                            long mulResult14 = (long)(int)c.S3 * (long)(int)c.A0;
                            c.LO = (uint)mulResult14;
                            c.HI = (uint)(mulResult14 >> 32);
                            c.T5 = c.T5 | 63736;
                            c.T5 = (uint)((int)c.T3 & (int)c.T5);
                            c.T5 = c.T5 >> 3;
                            c.S5 = 1040187392;
                            c.T4 = c.T4 | c.S5;
                            c.T3 = c.T3 | c.S5;
                            address = (uint)((int)c.SP + 4156);
                            c.S3 = m.ReadU32(address);
                            c.T5 = c.T5 | c.S5;
                            address = (uint)((int)c.T6 + -17);
                            m.WriteU16(address, (ushort)c.A3);
                            address = (uint)((int)c.T6 + 35);
                            m.WriteU16(address, (ushort)c.A3);
                            address = (uint)((int)c.T6 + 87);
                            m.WriteU16(address, (ushort)c.A3);
                            c.T0 = c.LO;
                            address = (uint)((int)c.T6 + 139);
                            m.WriteU16(address, (ushort)c.A3);
                            address = (uint)((int)c.T6 + -15);
                            m.WriteU16(address, (ushort)c.S0);
                            long mulResult15 = (long)(int)c.S3 * (long)(int)c.A0;
                            c.LO = (uint)mulResult15;
                            c.HI = (uint)(mulResult15 >> 32);
                            address = (uint)((int)c.T6 + 37);
                            m.WriteU16(address, (ushort)c.S0);
                            address = (uint)((int)c.T6 + 89);
                            m.WriteU16(address, (ushort)c.S0);
                            address = (uint)((int)c.T6 + 141);
                            m.WriteU16(address, (ushort)c.S0);
                            c.A1 = (uint)((int)c.T0 >> 13);
                            c.V0 = (uint)((int)c.A3 - (int)c.A1);
                            c.T0 = (uint)((int)c.T0 >> 12);
                            address = (uint)((int)c.T6 + -41);
                            m.WriteU16(address, (ushort)c.V0);
                            address = (uint)((int)c.T6 + 11);
                            m.WriteU16(address, (ushort)c.V0);
                            c.V0 = (uint)((int)c.V0 + (int)c.T0);
                            address = (uint)((int)c.T6 + 63);
                            m.WriteU16(address, (ushort)c.V0);
                            address = (uint)((int)c.T6 + 115);
                            m.WriteU16(address, (ushort)c.V0);
                            c.T2 = c.LO;
                            c.A2 = (uint)((int)c.T2 >> 13);
                            c.A3 = (uint)((int)c.A3 - (int)c.A2);
                            c.A0 = (uint)((int)c.A3 - (int)c.A1);
                            c.T2 = (uint)((int)c.T2 >> 12);
                            c.T1 = (uint)((int)c.A3 + (int)c.T2);
                            c.V1 = (uint)((int)c.T1 - (int)c.A1);
                            address = (uint)((int)c.T6 + -29);
                            m.WriteU16(address, (ushort)c.A0);
                            c.A0 = (uint)((int)c.A0 + (int)c.T0);
                            address = (uint)((int)c.T6 + 23);
                            m.WriteU16(address, (ushort)c.V1);
                            c.V1 = (uint)((int)c.V1 + (int)c.T0);
                            c.V0 = (uint)((int)c.S0 + (int)c.A2);
                            c.A1 = (uint)((int)c.S0 - (int)c.A1);
                            address = (uint)((int)c.T6 + 127);
                            m.WriteU16(address, (ushort)c.V1);
                            c.V1 = (uint)((int)c.A1 + (int)c.A2);
                            c.T0 = (uint)((int)c.A1 + (int)c.T0);
                            c.A2 = (uint)((int)c.T0 + (int)c.A2);
                            address = (uint)((int)c.T6 + -39);
                            m.WriteU16(address, (ushort)c.V0);
                            address = (uint)((int)c.T6 + 13);
                            m.WriteU16(address, (ushort)c.V0);
                            c.V0 = (uint)((int)c.V0 - (int)c.T2);
                            address = (uint)((int)c.T6 + -27);
                            m.WriteU16(address, (ushort)c.V1);
                            c.V1 = (uint)((int)c.V1 - (int)c.T2);
                            address = (uint)((int)c.T6 + 25);
                            m.WriteU16(address, (ushort)c.A2);
                            c.A2 = (uint)((int)c.A2 - (int)c.T2);
                            address = (uint)((int)c.T6 + -5);
                            m.WriteU16(address, (ushort)c.A3);
                            address = (uint)((int)c.T6 + 47);
                            m.WriteU16(address, (ushort)c.T1);
                            address = (uint)((int)c.T6 + 75);
                            m.WriteU16(address, (ushort)c.A0);
                            address = (uint)((int)c.T6 + 99);
                            m.WriteU16(address, (ushort)c.A3);
                            address = (uint)((int)c.T6 + 151);
                            m.WriteU16(address, (ushort)c.T1);
                            address = (uint)((int)c.T6 + -3);
                            m.WriteU16(address, (ushort)c.A1);
                            address = (uint)((int)c.T6 + 49);
                            m.WriteU16(address, (ushort)c.T0);
                            address = (uint)((int)c.T6 + 65);
                            m.WriteU16(address, (ushort)c.V0);
                            address = (uint)((int)c.T6 + 77);
                            m.WriteU16(address, (ushort)c.V1);
                            address = (uint)((int)c.T6 + 101);
                            m.WriteU16(address, (ushort)c.A1);
                            address = (uint)((int)c.T6 + 117);
                            m.WriteU16(address, (ushort)c.V0);
                            address = (uint)((int)c.T6 + 129);
                            m.WriteU16(address, (ushort)c.A2);
                            address = (uint)((int)c.T6 + 153);
                            m.WriteU16(address, (ushort)c.T0);
                            c.S5 = 201326592;
                            address = (uint)((int)c.T7 + 0);
                            m.WriteU32(address, c.S5);
                            address = (uint)((int)c.T6 + -45);
                            m.WriteU32(address, c.T3);
                            c.S6 = 32599;
                            c.S7 = 41;
                            c.S3 = 64;
                            c.S5 = c.S3;
                            c.A0 = c.S1 << 2;
                            address = (uint)((int)c.T6 + -33);
                            m.WriteU32(address, c.T5);
                            address = (uint)((int)c.T6 + -21);
                            m.WriteU32(address, c.T4);
                            address = (uint)((int)c.T6 + -9);
                            m.WriteU32(address, c.T3);
                            address = (uint)((int)c.T6 + -35);
                            m.WriteU16(address, (ushort)c.S6);
                            address = (uint)((int)c.T6 + -23);
                            m.WriteU16(address, (ushort)c.S7);
                            address = (uint)((int)c.T6 + -37);
                            m.WriteU8(address, (byte)c.T9);
                            address = (uint)((int)c.T6 + -36);
                            m.WriteU8(address, (byte)c.S3);
                            address = (uint)((int)c.T6 + -25);
                            m.WriteU8(address, (byte)c.FP);
                            address = (uint)((int)c.T6 + -24);
                            m.WriteU8(address, (byte)c.S5);
                            address = (uint)((int)c.T6 + -13);
                            m.WriteU8(address, (byte)c.T9);
                            address = (uint)((int)c.T6 + -12);
                            m.WriteU8(address, (byte)c.T8);
                            address = (uint)((int)c.T6 + -1);
                            m.WriteU8(address, (byte)c.FP);
                            address = (uint)((int)c.T6 + 0);
                            m.WriteU8(address, (byte)c.T8);
                            address = (uint)((int)c.SP + 4160);
                            c.S6 = m.ReadU32(address);
                            c.V0 = c.T7 << 8;
                            c.A0 = (uint)((int)c.S6 + (int)c.A0);
                            c.V1 = m.ReadWordLeft(c.V1, c.A0 + 2);
                            m.WriteWordLeft(c.A0 + 2, c.V0);
                            m.WriteWordLeft(c.T7 + 2, c.V1);
                            c.T6 = (uint)((int)c.T6 + 52);
                            c.T7 = (uint)((int)c.T7 + 52);
                            c.S7 = 201326592;
                            c.S3 = 32599;
                            c.S5 = 41;
                            c.S6 = 64;
                            address = (uint)((int)c.T7 + 0);
                            m.WriteU32(address, c.S7);
                            c.S7 = 191;
                            address = (uint)((int)c.T6 + -35);
                            m.WriteU16(address, (ushort)c.S3);
                            c.S3 = c.S6;
                            address = (uint)((int)c.T6 + -23);
                            m.WriteU16(address, (ushort)c.S5);
                            c.S5 = c.S7;
                            c.V0 = c.T7 << 8;
                            address = (uint)((int)c.T6 + -45);
                            m.WriteU32(address, c.T3);
                            address = (uint)((int)c.T6 + -33);
                            m.WriteU32(address, c.T5);
                            address = (uint)((int)c.T6 + -21);
                            m.WriteU32(address, c.T4);
                            address = (uint)((int)c.T6 + -9);
                            m.WriteU32(address, c.T3);
                            address = (uint)((int)c.T6 + -37);
                            m.WriteU8(address, (byte)c.T9);
                            address = (uint)((int)c.T6 + -36);
                            m.WriteU8(address, (byte)c.S6);
                            address = (uint)((int)c.T6 + -25);
                            m.WriteU8(address, (byte)c.S7);
                            address = (uint)((int)c.T6 + -24);
                            m.WriteU8(address, (byte)c.S3);
                            address = (uint)((int)c.T6 + -13);
                            m.WriteU8(address, (byte)c.T9);
                            address = (uint)((int)c.T6 + -12);
                            m.WriteU8(address, (byte)c.T8);
                            address = (uint)((int)c.T6 + -1);
                            m.WriteU8(address, (byte)c.S5);
                            address = (uint)((int)c.T6 + 0);
                            m.WriteU8(address, (byte)c.T8);
                            c.V1 = m.ReadWordLeft(c.V1, c.A0 + 2);
                            m.WriteWordLeft(c.A0 + 2, c.V0);
                            m.WriteWordLeft(c.T7 + 2, c.V1);
                            c.T6 = (uint)((int)c.T6 + 52);
                            c.T7 = (uint)((int)c.T7 + 52);
                            c.S6 = 201326592;
                            c.S7 = 32599;
                            c.S3 = 41;
                            c.S5 = 127;
                            address = (uint)((int)c.T7 + 0);
                            m.WriteU32(address, c.S6);
                            c.S6 = c.S5;
                            c.V0 = c.T7 << 8;
                            address = (uint)((int)c.T6 + -45);
                            m.WriteU32(address, c.T3);
                            address = (uint)((int)c.T6 + -33);
                            m.WriteU32(address, c.T5);
                            address = (uint)((int)c.T6 + -21);
                            m.WriteU32(address, c.T4);
                            address = (uint)((int)c.T6 + -9);
                            m.WriteU32(address, c.T3);
                            address = (uint)((int)c.T6 + -35);
                            m.WriteU16(address, (ushort)c.S7);
                            address = (uint)((int)c.T6 + -23);
                            m.WriteU16(address, (ushort)c.S3);
                            address = (uint)((int)c.T6 + -37);
                            m.WriteU8(address, (byte)c.T9);
                            address = (uint)((int)c.T6 + -36);
                            m.WriteU8(address, (byte)c.S5);
                            address = (uint)((int)c.T6 + -25);
                            m.WriteU8(address, (byte)c.FP);
                            address = (uint)((int)c.T6 + -24);
                            m.WriteU8(address, (byte)c.S6);
                            address = (uint)((int)c.T6 + -13);
                            m.WriteU8(address, (byte)c.T9);
                            address = (uint)((int)c.T6 + -12);
                            m.WriteU8(address, (byte)c.T8);
                            address = (uint)((int)c.T6 + -1);
                            m.WriteU8(address, (byte)c.FP);
                            address = (uint)((int)c.T6 + 0);
                            m.WriteU8(address, (byte)c.T8);
                            c.V1 = m.ReadWordLeft(c.V1, c.A0 + 2);
                            m.WriteWordLeft(c.A0 + 2, c.V0);
                            m.WriteWordLeft(c.T7 + 2, c.V1);
                            c.T6 = (uint)((int)c.T6 + 52);
                            c.T7 = (uint)((int)c.T7 + 52);
                            c.S7 = 201326592;
                            c.S3 = 32599;
                            c.S5 = 41;
                            c.S6 = 127;
                            address = (uint)((int)c.T7 + 0);
                            m.WriteU32(address, c.S7);
                            c.S7 = 191;
                            address = (uint)((int)c.T6 + -35);
                            m.WriteU16(address, (ushort)c.S3);
                            c.S3 = c.S6;
                            address = (uint)((int)c.T6 + -23);
                            m.WriteU16(address, (ushort)c.S5);
                            c.S5 = c.S7;
                            c.V0 = c.T7 << 8;
                            address = (uint)((int)c.T6 + -45);
                            m.WriteU32(address, c.T3);
                            address = (uint)((int)c.T6 + -33);
                            m.WriteU32(address, c.T5);
                            address = (uint)((int)c.T6 + -21);
                            m.WriteU32(address, c.T4);
                            address = (uint)((int)c.T6 + -9);
                            m.WriteU32(address, c.T3);
                            address = (uint)((int)c.T6 + -37);
                            m.WriteU8(address, (byte)c.T9);
                            address = (uint)((int)c.T6 + -36);
                            m.WriteU8(address, (byte)c.S6);
                            address = (uint)((int)c.T6 + -25);
                            m.WriteU8(address, (byte)c.S7);
                            address = (uint)((int)c.T6 + -24);
                            m.WriteU8(address, (byte)c.S3);
                            address = (uint)((int)c.T6 + -13);
                            m.WriteU8(address, (byte)c.T9);
                            address = (uint)((int)c.T6 + -12);
                            m.WriteU8(address, (byte)c.T8);
                            address = (uint)((int)c.T6 + -1);
                            m.WriteU8(address, (byte)c.S5);
                            address = (uint)((int)c.T6 + 0);
                            m.WriteU8(address, (byte)c.T8);
                            c.V1 = m.ReadWordLeft(c.V1, c.A0 + 2);
                            m.WriteWordLeft(c.A0 + 2, c.V0);
                            m.WriteWordLeft(c.T7 + 2, c.V1);
                            c.T6 = (uint)((int)c.T6 + 52);
                            c.T7 = (uint)((int)c.T7 + 52);
                        }
                        // Loop end and cursor publication mirror the full path.
                        address = (uint)((int)c.SP + 4148);
                        c.S6 = m.ReadU32(address);
                        c.S2 = (uint)((int)c.S2 + 20);
                        if (c.S2 == c.S6)
                        {
                            break;
                        }
                        c.S4 = (uint)((int)c.S4 + 20);
                        Irq.Poll(c, m);
                    } while (true);
                    c.S4 = (uint)((int)c.S4 + 20);
                    c.At = 528482304;
                    address = (uint)((int)c.At + 104);
                    m.WriteU32(address, c.T7);
                }
            }
            // Moves to the next node by reading its link word; a null link ends the walk.
            address = (uint)((int)c.SP + 4176);
            c.S7 = m.ReadU32(address);
            c.S7 = m.ReadU32((uint)((int)c.S7 + 0));
            address = (uint)((int)c.SP + 4176);
            m.WriteU32(address, c.S7);
            Irq.Poll(c, m);
        } while (true);
        // The return value is the OR of the offset-12 words gathered in the node loop; it is zero
        // when no node passed the threshold test.
        c.V0 = m.ReadU32((uint)((int)c.SP + 4120));
        c.A0 = 528482304;
        // The final packet write pointer is read from base+104 before the registers are restored,
        // then written back to the global word it was loaded from.
        c.A0 = m.ReadU32(c.A0 + 104);
        c.RA = m.ReadU32(c.SP + 4220);
        c.FP = m.ReadU32(c.SP + 4216);
        c.S7 = m.ReadU32(c.SP + 4212);
        c.S6 = m.ReadU32(c.SP + 4208);
        c.S5 = m.ReadU32(c.SP + 4204);
        c.S4 = m.ReadU32(c.SP + 4200);
        c.S3 = m.ReadU32(c.SP + 4196);
        c.S2 = m.ReadU32(c.SP + 4192);
        c.S1 = m.ReadU32(c.SP + 4188);
        c.S0 = m.ReadU32(c.SP + 4184);
        c.V1 = 2149384192;
        m.WriteU32(c.V1 - 27668, c.A0);
        // Releases the 4224-byte frame.
        c.SP = (uint)((int)c.SP + 4224);
        return;
    }
}
