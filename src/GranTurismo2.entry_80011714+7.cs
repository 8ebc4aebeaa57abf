/*
 * Builds a table of 8-byte entries from guest memory. A first dispatched call returns a pointer
 * whose halfword at +4 selects a 32-byte record; any records whose byte 6 has low bits equal to 1
 * are skipped. From there, one entry is filled per 128-byte block until a block has bit 7 set in
 * its byte at offset 102. Each entry holds the word returned by a second dispatched call on the
 * block's byte 7, then the block's halfword at offset 4, then a zero halfword. Afterwards the
 * entry count is stored, and one extra entry past the last gets the last entry's halfword plus 4.
 * The eight methods are successive entry points into one routine, each four bytes further in, so
 * later ones skip argument setup and some register saves and share the same frame layout, tables
 * and epilogue.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;


namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>
    /// Fullest entry. It loads A0 with a fixed address and clears A1 before the first dispatched
    /// call. The epilogue adds 40 to SP and nothing here subtracts it, so the 40-byte frame must
    /// already exist on entry, with save slots at SP+16 through SP+36.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011714(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // The 32-bit argument address is built in two steps, an upper constant plus an offset of
        // 7620.
        c.A0 = 2147549184;
        c.A0 += 7620;
        c.A1 = 0;
        // RA goes to slot +36 and S4 down to S0 go to +32 through +16, four bytes apart. The
        // epilogue reads them back from these same offsets.
        m.WriteU32((c.SP + 36), c.RA);
        m.WriteU32((c.SP + 32), c.S4);
        m.WriteU32((c.SP + 28), c.S3);
        m.WriteU32((c.SP + 24), c.S2);
        m.WriteU32((c.SP + 20), c.S1);
        m.WriteU32((c.SP + 16), c.S0);
        // RA is set to the guest return address before the call, as a guest jump-and-link would
        // leave it for the callee.
        c.RA = 2147555132;
        Dispatcher.Call(c, m, 2147549412);
        c.V1 = 2148204544;
        // The callee's V0 is used as a pointer, and its halfword at +4 is a record index scaled by
        // 32 through the shift by 5. For example, index 3 gives offset 96, which is added to the
        // record table base in V1.
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 - 26672;
        c.V0 = c.V0 << 5;
        c.S0 = c.V0 + c.V1;
        // Only the low two bits of byte 6 are tested. Value 1 means skip; 0, 2 or 3 make this
        // record the starting point.
        c.V0 = m.ReadU8(c.S0 + 6);
        c.V1 = 1;
        c.V0 = c.V0 & 3;
        if(c.V0 != c.V1) {
            // S3 counts the entries written and is zeroed on both branches before the fill loop.
            c.S3 = 0;
        } else {
            c.S3 = 0;
            // The skip loop starts with the next record, so on break S0 points at the first record
            // after the selected one whose two flag bits are not 1.
            c.S0 = c.S0 + 32;
            while(true) {
                c.V0 = m.ReadU8(c.S0 + 6);
                c.V0 = c.V0 & 3;
                if(c.V0 != c.V1) {
                    break;
                }
                c.S0 = c.S0 + 32;
                Irq.Poll(c, m);
            }
            // The add and subtract of 32 cancel, leaving S0 on the record that ended the skip.
            c.S0 = c.S0 + 32;
            c.S0 = c.S0 - 32;
            c.S3 = 0;
        }
        // S0 tracks the start of the current block, S2 its byte 102 and S1 the next output entry.
        // S4 keeps the table base for the fix-up after the loop.
        c.S2 = c.S0 + 102;
        c.V0 = 2149449728;
        c.S4 = c.V0 - 2608;
        c.S1 = c.S4;
        while(true) {
            c.A0 = c.S0 + 7;
            c.RA = 2147555228;
            // The second call receives the address of byte 7 of the block, and its V0 result
            // becomes the entry's first word.
            Dispatcher.Call(c, m, 2147879204);
            m.WriteU32(c.S1, c.V0);
            // S2 - 98 equals S0 + 4, so the halfword copied into entry offset 4 comes from block
            // offset 4.
            c.V0 = m.ReadU16(c.S2 - 98);
            c.S3 = c.S3 + 1;
            m.WriteU16((c.S1 + 6), 0);
            m.WriteU16((c.S1 + 4), (ushort)c.V0);
            // The loop is tested at the bottom, so at least one entry is always written. The block
            // whose byte 102 has bit 7 set is itself included.
            c.V0 = m.ReadU8(c.S2);
            c.V0 = c.V0 & 128;
            if(c.V0 != 0) {
                // S1 also advances on the exit path, leaving it one past the last entry; only S4
                // is used for the fix-up below.
                c.S1 = c.S1 + 8;
                break;
            }
            // Blocks advance by 128 bytes here, unlike the 32-byte step of the skip loop. S0 and
            // S2 move together, so S2 stays at S0 + 102.
            c.S1 = c.S1 + 8;
            c.S2 = c.S2 + 128;
            c.S0 = c.S0 + 128;
            // The poll runs after every pointer has advanced, so the loop registers already
            // describe the next iteration when it returns.
            Irq.Poll(c, m);
        }
        c.V0 = 2149384192;
        // The count is stored as a halfword at a fixed address, keeping only S3's low 16 bits.
        m.WriteU16(c.V0 - 27704, (ushort)c.S3);
        // Shifting left and then arithmetically right by 16 sign-extends the count's low halfword.
        // Counts below 32768 are unchanged.
        c.V0 = c.S3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        // V1 = count*8 addresses the entry just past the last filled one, and V0 = (count-1)*8
        // addresses the last filled one. For count 3, the halfword at offset 20 is read and offset
        // 28 is written. The count is at least 1, so count-1 never goes negative.
        c.V1 = c.V0 << 3;
        c.V0 = c.V0 - 1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 + c.S4;
        // Only the halfword at +4 of the extra entry is written, set to the last value plus 4. Its
        // word at 0 and halfword at 6 keep whatever they held.
        c.V0 = c.V0 + 4;
        m.WriteU16((c.V1 + 4), (ushort)c.V0);
        // Reloads all six save slots and releases the 40-byte frame by raising SP.
        c.RA = m.ReadU32((c.SP + 36));
        c.S4 = m.ReadU32((c.SP + 32));
        c.S3 = m.ReadU32((c.SP + 28));
        c.S2 = m.ReadU32((c.SP + 24));
        c.S1 = m.ReadU32((c.SP + 20));
        c.S0 = m.ReadU32((c.SP + 16));
        c.SP += 40;
    }


    /// <summary>
    /// Same routine entered after the A0 load, so the first call's A0 comes from the caller, while
    /// A1 is still cleared here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001171C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        c.A1 = 0;
        m.WriteU32((c.SP + 36), c.RA);
        m.WriteU32((c.SP + 32), c.S4);
        m.WriteU32((c.SP + 28), c.S3);
        m.WriteU32((c.SP + 24), c.S2);
        m.WriteU32((c.SP + 20), c.S1);
        m.WriteU32((c.SP + 16), c.S0);
        c.RA = 2147555132;
        // The callee's V0 is read straight away as a pointer; nothing between the call and the
        // read changes it.
        Dispatcher.Call(c, m, 2147549412);
        c.V1 = 2148204544;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 - 26672;
        c.V0 = c.V0 << 5;
        c.S0 = c.V0 + c.V1;
        c.V0 = m.ReadU8(c.S0 + 6);
        c.V1 = 1;
        c.V0 = c.V0 & 3;
        if(c.V0 != c.V1) {
            c.S3 = 0;
        } else {
            c.S3 = 0;
            c.S0 = c.S0 + 32;
            while(true) {
                c.V0 = m.ReadU8(c.S0 + 6);
                c.V0 = c.V0 & 3;
                if(c.V0 != c.V1) {
                    break;
                }
                c.S0 = c.S0 + 32;
                Irq.Poll(c, m);
            }
            c.S0 = c.S0 + 32;
            c.S0 = c.S0 - 32;
            c.S3 = 0;
        }
        c.S2 = c.S0 + 102;
        c.V0 = 2149449728;
        c.S4 = c.V0 - 2608;
        c.S1 = c.S4;
        while(true) {
            c.A0 = c.S0 + 7;
            c.RA = 2147555228;
            Dispatcher.Call(c, m, 2147879204);
            m.WriteU32(c.S1, c.V0);
            c.V0 = m.ReadU16(c.S2 - 98);
            c.S3 = c.S3 + 1;
            m.WriteU16((c.S1 + 6), 0);
            m.WriteU16((c.S1 + 4), (ushort)c.V0);
            c.V0 = m.ReadU8(c.S2);
            c.V0 = c.V0 & 128;
            if(c.V0 != 0) {
                c.S1 = c.S1 + 8;
                break;
            }
            c.S1 = c.S1 + 8;
            c.S2 = c.S2 + 128;
            c.S0 = c.S0 + 128;
            Irq.Poll(c, m);
        }
        c.V0 = 2149384192;
        // Because the count is written before the extra entry is filled, the stored count never
        // includes that extra entry.
        m.WriteU16(c.V0 - 27704, (ushort)c.S3);
        c.V0 = c.S3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 3;
        c.V0 = c.V0 - 1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 + c.S4;
        c.V0 = c.V0 + 4;
        m.WriteU16((c.V1 + 4), (ushort)c.V0);
        c.RA = m.ReadU32((c.SP + 36));
        c.S4 = m.ReadU32((c.SP + 32));
        c.S3 = m.ReadU32((c.SP + 28));
        c.S2 = m.ReadU32((c.SP + 24));
        c.S1 = m.ReadU32((c.SP + 20));
        c.S0 = m.ReadU32((c.SP + 16));
        c.SP += 40;
    }


    /// <summary>
    /// Entered after both argument setups, so A0 and A1 reach the first dispatched call exactly as
    /// the caller left them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011720(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        m.WriteU32((c.SP + 36), c.RA);
        m.WriteU32((c.SP + 32), c.S4);
        m.WriteU32((c.SP + 28), c.S3);
        m.WriteU32((c.SP + 24), c.S2);
        m.WriteU32((c.SP + 20), c.S1);
        m.WriteU32((c.SP + 16), c.S0);
        c.RA = 2147555132;
        Dispatcher.Call(c, m, 2147549412);
        c.V1 = 2148204544;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 - 26672;
        c.V0 = c.V0 << 5;
        c.S0 = c.V0 + c.V1;
        c.V0 = m.ReadU8(c.S0 + 6);
        c.V1 = 1;
        c.V0 = c.V0 & 3;
        if(c.V0 != c.V1) {
            c.S3 = 0;
        } else {
            c.S3 = 0;
            c.S0 = c.S0 + 32;
            while(true) {
                c.V0 = m.ReadU8(c.S0 + 6);
                c.V0 = c.V0 & 3;
                if(c.V0 != c.V1) {
                    break;
                }
                c.S0 = c.S0 + 32;
                Irq.Poll(c, m);
            }
            c.S0 = c.S0 + 32;
            c.S0 = c.S0 - 32;
            c.S3 = 0;
        }
        c.S2 = c.S0 + 102;
        c.V0 = 2149449728;
        c.S4 = c.V0 - 2608;
        c.S1 = c.S4;
        while(true) {
            c.A0 = c.S0 + 7;
            c.RA = 2147555228;
            Dispatcher.Call(c, m, 2147879204);
            m.WriteU32(c.S1, c.V0);
            c.V0 = m.ReadU16(c.S2 - 98);
            c.S3 = c.S3 + 1;
            m.WriteU16((c.S1 + 6), 0);
            m.WriteU16((c.S1 + 4), (ushort)c.V0);
            c.V0 = m.ReadU8(c.S2);
            c.V0 = c.V0 & 128;
            if(c.V0 != 0) {
                c.S1 = c.S1 + 8;
                break;
            }
            c.S1 = c.S1 + 8;
            c.S2 = c.S2 + 128;
            c.S0 = c.S0 + 128;
            Irq.Poll(c, m);
        }
        c.V0 = 2149384192;
        // S3 here equals the number of loop iterations, one per block written into the table at
        // S4.
        m.WriteU16(c.V0 - 27704, (ushort)c.S3);
        c.V0 = c.S3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 3;
        c.V0 = c.V0 - 1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 + c.S4;
        c.V0 = c.V0 + 4;
        m.WriteU16((c.V1 + 4), (ushort)c.V0);
        c.RA = m.ReadU32((c.SP + 36));
        c.S4 = m.ReadU32((c.SP + 32));
        c.S3 = m.ReadU32((c.SP + 28));
        c.S2 = m.ReadU32((c.SP + 24));
        c.S1 = m.ReadU32((c.SP + 20));
        c.S0 = m.ReadU32((c.SP + 16));
        c.SP += 40;
    }


    /// <summary>
    /// Entered after the RA save, so slot SP+36 is not written on this path, yet the epilogue still
    /// loads RA from it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011724(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        m.WriteU32((c.SP + 32), c.S4);
        m.WriteU32((c.SP + 28), c.S3);
        m.WriteU32((c.SP + 24), c.S2);
        m.WriteU32((c.SP + 20), c.S1);
        m.WriteU32((c.SP + 16), c.S0);
        c.RA = 2147555132;
        Dispatcher.Call(c, m, 2147549412);
        c.V1 = 2148204544;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 - 26672;
        c.V0 = c.V0 << 5;
        c.S0 = c.V0 + c.V1;
        c.V0 = m.ReadU8(c.S0 + 6);
        c.V1 = 1;
        c.V0 = c.V0 & 3;
        if(c.V0 != c.V1) {
            c.S3 = 0;
        } else {
            c.S3 = 0;
            c.S0 = c.S0 + 32;
            while(true) {
                c.V0 = m.ReadU8(c.S0 + 6);
                c.V0 = c.V0 & 3;
                if(c.V0 != c.V1) {
                    break;
                }
                c.S0 = c.S0 + 32;
                Irq.Poll(c, m);
            }
            c.S0 = c.S0 + 32;
            c.S0 = c.S0 - 32;
            c.S3 = 0;
        }
        c.S2 = c.S0 + 102;
        c.V0 = 2149449728;
        c.S4 = c.V0 - 2608;
        c.S1 = c.S4;
        while(true) {
            c.A0 = c.S0 + 7;
            c.RA = 2147555228;
            // A0 is reloaded from S0 on every iteration, so the callee may change A0 freely
            // without affecting the next block.
            Dispatcher.Call(c, m, 2147879204);
            m.WriteU32(c.S1, c.V0);
            c.V0 = m.ReadU16(c.S2 - 98);
            c.S3 = c.S3 + 1;
            m.WriteU16((c.S1 + 6), 0);
            m.WriteU16((c.S1 + 4), (ushort)c.V0);
            c.V0 = m.ReadU8(c.S2);
            c.V0 = c.V0 & 128;
            if(c.V0 != 0) {
                c.S1 = c.S1 + 8;
                break;
            }
            c.S1 = c.S1 + 8;
            c.S2 = c.S2 + 128;
            c.S0 = c.S0 + 128;
            Irq.Poll(c, m);
        }
        c.V0 = 2149384192;
        m.WriteU16(c.V0 - 27704, (ushort)c.S3);
        c.V0 = c.S3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 3;
        c.V0 = c.V0 - 1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 + c.S4;
        c.V0 = c.V0 + 4;
        m.WriteU16((c.V1 + 4), (ushort)c.V0);
        c.RA = m.ReadU32((c.SP + 36));
        c.S4 = m.ReadU32((c.SP + 32));
        c.S3 = m.ReadU32((c.SP + 28));
        c.S2 = m.ReadU32((c.SP + 24));
        c.S1 = m.ReadU32((c.SP + 20));
        c.S0 = m.ReadU32((c.SP + 16));
        c.SP += 40;
    }


    /// <summary>
    /// This entry also skips the S4 save. S3 down to S0 are saved, while S4 and RA are reloaded
    /// from slots this entry leaves untouched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011728(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        m.WriteU32((c.SP + 28), c.S3);
        m.WriteU32((c.SP + 24), c.S2);
        m.WriteU32((c.SP + 20), c.S1);
        m.WriteU32((c.SP + 16), c.S0);
        c.RA = 2147555132;
        Dispatcher.Call(c, m, 2147549412);
        c.V1 = 2148204544;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 - 26672;
        c.V0 = c.V0 << 5;
        c.S0 = c.V0 + c.V1;
        c.V0 = m.ReadU8(c.S0 + 6);
        c.V1 = 1;
        c.V0 = c.V0 & 3;
        if(c.V0 != c.V1) {
            c.S3 = 0;
        } else {
            c.S3 = 0;
            c.S0 = c.S0 + 32;
            while(true) {
                c.V0 = m.ReadU8(c.S0 + 6);
                c.V0 = c.V0 & 3;
                if(c.V0 != c.V1) {
                    break;
                }
                c.S0 = c.S0 + 32;
                Irq.Poll(c, m);
            }
            c.S0 = c.S0 + 32;
            c.S0 = c.S0 - 32;
            c.S3 = 0;
        }
        c.S2 = c.S0 + 102;
        c.V0 = 2149449728;
        c.S4 = c.V0 - 2608;
        c.S1 = c.S4;
        while(true) {
            c.A0 = c.S0 + 7;
            c.RA = 2147555228;
            Dispatcher.Call(c, m, 2147879204);
            m.WriteU32(c.S1, c.V0);
            c.V0 = m.ReadU16(c.S2 - 98);
            c.S3 = c.S3 + 1;
            m.WriteU16((c.S1 + 6), 0);
            m.WriteU16((c.S1 + 4), (ushort)c.V0);
            c.V0 = m.ReadU8(c.S2);
            c.V0 = c.V0 & 128;
            if(c.V0 != 0) {
                c.S1 = c.S1 + 8;
                break;
            }
            c.S1 = c.S1 + 8;
            c.S2 = c.S2 + 128;
            c.S0 = c.S0 + 128;
            Irq.Poll(c, m);
        }
        c.V0 = 2149384192;
        // The halfword store keeps only the low 16 bits of S3, the same bits the sign-extension
        // below works on.
        m.WriteU16(c.V0 - 27704, (ushort)c.S3);
        c.V0 = c.S3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 3;
        c.V0 = c.V0 - 1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 + c.S4;
        c.V0 = c.V0 + 4;
        m.WriteU16((c.V1 + 4), (ushort)c.V0);
        c.RA = m.ReadU32((c.SP + 36));
        c.S4 = m.ReadU32((c.SP + 32));
        c.S3 = m.ReadU32((c.SP + 28));
        c.S2 = m.ReadU32((c.SP + 24));
        c.S1 = m.ReadU32((c.SP + 20));
        c.S0 = m.ReadU32((c.SP + 16));
        c.SP += 40;
    }


    /// <summary>
    /// Saves only S2, S1 and S0, although S3 and S4 are overwritten below and reloaded from their
    /// slots at the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001172C_main(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        m.WriteU32((c.SP + 24), c.S2);
        m.WriteU32((c.SP + 20), c.S1);
        m.WriteU32((c.SP + 16), c.S0);
        c.RA = 2147555132;
        Dispatcher.Call(c, m, 2147549412);
        c.V1 = 2148204544;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 - 26672;
        c.V0 = c.V0 << 5;
        c.S0 = c.V0 + c.V1;
        c.V0 = m.ReadU8(c.S0 + 6);
        c.V1 = 1;
        c.V0 = c.V0 & 3;
        if(c.V0 != c.V1) {
            c.S3 = 0;
        } else {
            c.S3 = 0;
            c.S0 = c.S0 + 32;
            while(true) {
                c.V0 = m.ReadU8(c.S0 + 6);
                c.V0 = c.V0 & 3;
                if(c.V0 != c.V1) {
                    break;
                }
                c.S0 = c.S0 + 32;
                Irq.Poll(c, m);
            }
            c.S0 = c.S0 + 32;
            c.S0 = c.S0 - 32;
            c.S3 = 0;
        }
        c.S2 = c.S0 + 102;
        c.V0 = 2149449728;
        c.S4 = c.V0 - 2608;
        c.S1 = c.S4;
        while(true) {
            c.A0 = c.S0 + 7;
            c.RA = 2147555228;
            // Loop state lives in S0 to S4 across this call; A0 is set just before it and V0 is
            // consumed just after, on each iteration.
            Dispatcher.Call(c, m, 2147879204);
            m.WriteU32(c.S1, c.V0);
            c.V0 = m.ReadU16(c.S2 - 98);
            c.S3 = c.S3 + 1;
            m.WriteU16((c.S1 + 6), 0);
            m.WriteU16((c.S1 + 4), (ushort)c.V0);
            c.V0 = m.ReadU8(c.S2);
            c.V0 = c.V0 & 128;
            if(c.V0 != 0) {
                c.S1 = c.S1 + 8;
                break;
            }
            c.S1 = c.S1 + 8;
            c.S2 = c.S2 + 128;
            c.S0 = c.S0 + 128;
            Irq.Poll(c, m);
        }
        c.V0 = 2149384192;
        m.WriteU16(c.V0 - 27704, (ushort)c.S3);
        c.V0 = c.S3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 3;
        c.V0 = c.V0 - 1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 + c.S4;
        c.V0 = c.V0 + 4;
        m.WriteU16((c.V1 + 4), (ushort)c.V0);
        c.RA = m.ReadU32((c.SP + 36));
        c.S4 = m.ReadU32((c.SP + 32));
        c.S3 = m.ReadU32((c.SP + 28));
        c.S2 = m.ReadU32((c.SP + 24));
        c.S1 = m.ReadU32((c.SP + 20));
        c.S0 = m.ReadU32((c.SP + 16));
        c.SP += 40;
    }


    /// <summary>
    /// Saves only S1 and S0 before running the same body, so S2, S3, S4 and RA come back from slots
    /// this entry did not fill.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011730(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        m.WriteU32((c.SP + 20), c.S1);
        m.WriteU32((c.SP + 16), c.S0);
        c.RA = 2147555132;
        Dispatcher.Call(c, m, 2147549412);
        c.V1 = 2148204544;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 - 26672;
        c.V0 = c.V0 << 5;
        c.S0 = c.V0 + c.V1;
        c.V0 = m.ReadU8(c.S0 + 6);
        c.V1 = 1;
        c.V0 = c.V0 & 3;
        if(c.V0 != c.V1) {
            c.S3 = 0;
        } else {
            c.S3 = 0;
            c.S0 = c.S0 + 32;
            while(true) {
                c.V0 = m.ReadU8(c.S0 + 6);
                c.V0 = c.V0 & 3;
                if(c.V0 != c.V1) {
                    break;
                }
                c.S0 = c.S0 + 32;
                Irq.Poll(c, m);
            }
            c.S0 = c.S0 + 32;
            c.S0 = c.S0 - 32;
            c.S3 = 0;
        }
        c.S2 = c.S0 + 102;
        c.V0 = 2149449728;
        c.S4 = c.V0 - 2608;
        c.S1 = c.S4;
        while(true) {
            c.A0 = c.S0 + 7;
            c.RA = 2147555228;
            Dispatcher.Call(c, m, 2147879204);
            m.WriteU32(c.S1, c.V0);
            c.V0 = m.ReadU16(c.S2 - 98);
            c.S3 = c.S3 + 1;
            m.WriteU16((c.S1 + 6), 0);
            m.WriteU16((c.S1 + 4), (ushort)c.V0);
            c.V0 = m.ReadU8(c.S2);
            c.V0 = c.V0 & 128;
            if(c.V0 != 0) {
                c.S1 = c.S1 + 8;
                break;
            }
            c.S1 = c.S1 + 8;
            c.S2 = c.S2 + 128;
            c.S0 = c.S0 + 128;
            Irq.Poll(c, m);
        }
        c.V0 = 2149384192;
        // The stored count lets other code know how many leading entries of the table at S4 this
        // pass wrote.
        m.WriteU16(c.V0 - 27704, (ushort)c.S3);
        c.V0 = c.S3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 3;
        c.V0 = c.V0 - 1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 + c.S4;
        c.V0 = c.V0 + 4;
        m.WriteU16((c.V1 + 4), (ushort)c.V0);
        c.RA = m.ReadU32((c.SP + 36));
        c.S4 = m.ReadU32((c.SP + 32));
        c.S3 = m.ReadU32((c.SP + 28));
        c.S2 = m.ReadU32((c.SP + 24));
        c.S1 = m.ReadU32((c.SP + 20));
        c.S0 = m.ReadU32((c.SP + 16));
        c.SP += 40;
    }


    /// <summary>
    /// Saves only S0, the first slot at SP+16; every later step matches the other entries.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011734(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        m.WriteU32((c.SP + 16), c.S0);
        c.RA = 2147555132;
        Dispatcher.Call(c, m, 2147549412);
        c.V1 = 2148204544;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 - 26672;
        c.V0 = c.V0 << 5;
        c.S0 = c.V0 + c.V1;
        c.V0 = m.ReadU8(c.S0 + 6);
        c.V1 = 1;
        c.V0 = c.V0 & 3;
        if(c.V0 != c.V1) {
            c.S3 = 0;
        } else {
            c.S3 = 0;
            c.S0 = c.S0 + 32;
            while(true) {
                c.V0 = m.ReadU8(c.S0 + 6);
                c.V0 = c.V0 & 3;
                if(c.V0 != c.V1) {
                    break;
                }
                c.S0 = c.S0 + 32;
                Irq.Poll(c, m);
            }
            c.S0 = c.S0 + 32;
            c.S0 = c.S0 - 32;
            c.S3 = 0;
        }
        c.S2 = c.S0 + 102;
        c.V0 = 2149449728;
        c.S4 = c.V0 - 2608;
        c.S1 = c.S4;
        while(true) {
            c.A0 = c.S0 + 7;
            c.RA = 2147555228;
            Dispatcher.Call(c, m, 2147879204);
            m.WriteU32(c.S1, c.V0);
            c.V0 = m.ReadU16(c.S2 - 98);
            c.S3 = c.S3 + 1;
            m.WriteU16((c.S1 + 6), 0);
            m.WriteU16((c.S1 + 4), (ushort)c.V0);
            c.V0 = m.ReadU8(c.S2);
            c.V0 = c.V0 & 128;
            if(c.V0 != 0) {
                c.S1 = c.S1 + 8;
                break;
            }
            c.S1 = c.S1 + 8;
            c.S2 = c.S2 + 128;
            c.S0 = c.S0 + 128;
            Irq.Poll(c, m);
        }
        c.V0 = 2149384192;
        m.WriteU16(c.V0 - 27704, (ushort)c.S3);
        c.V0 = c.S3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 3;
        c.V0 = c.V0 - 1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 + c.S4;
        c.V0 = c.V0 + 4;
        // The extra entry sits directly after the counted ones in the table at S4, at the address
        // S1 holds after the loop.
        m.WriteU16((c.V1 + 4), (ushort)c.V0);
        c.RA = m.ReadU32((c.SP + 36));
        c.S4 = m.ReadU32((c.SP + 32));
        c.S3 = m.ReadU32((c.SP + 28));
        c.S2 = m.ReadU32((c.SP + 24));
        c.S1 = m.ReadU32((c.SP + 20));
        c.S0 = m.ReadU32((c.SP + 16));
        c.SP += 40;
    }
}
