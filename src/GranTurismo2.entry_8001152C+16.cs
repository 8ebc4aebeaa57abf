/*
 * Recompiled MIPS routines that take a short character record at A0 and fold it into one packed
 * 32-bit code in V0, plus a call tail that copies four bytes of a looked-up record into a global
 * word. The decoder first scans a zero-terminated table of 16-bit values for the record's first
 * two bytes and keeps the index in A2. It then turns bytes 2 to 4 from ASCII decimal digits into a
 * number, maps byte 6 to a small code, and shifts these fields together with byte 7. The entry_
 * methods start partway through the same instruction stream and expect the registers that the
 * skipped instructions would have set. All state passes through the shared CpuContext registers
 * and IMemory, and results are left in registers, not returned.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Loads A0 and A1 as arguments and calls the routine at 0x80011154 with RA set as a MIPS call
    /// would set it. The V0 it returns is then used as a base address, and zero skips the store.
    /// The method ends by releasing a 32-byte stack frame whose saved RA, S1 and S0 sit at SP+24,
    /// +20 and +16, so that frame must already exist on entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001152C(CpuContext c, IMemory m)
    {
        c.A0 = 2148204544; // 0x800B0000
        // 0x800B0000 - 0x71A4 gives 0x800A8E5C, and the addition below gives 0x80011DB8.
        c.A0 -= 29092; // 0x71A4
        c.A1 = 2147549184; // 0x80010000
        c.A1 += 7608; // 0x1DB8
        c.RA = 2147554624; // 0x80011540
        Dispatcher.Call(c, m, 0x80011154);
        c.A0 = c.V0;
        // A zero result means there is nothing to copy: only V1 is loaded and no memory is
        // written.
        if (c.A0 == 0)
        {
            c.V1 = 2149384192; // 0x801D0000
        }
        else
        {
            c.V1 = 2149384192; // 0x801D0000
            // The left/right pair at A0+5 and A0+2 follows the MIPS unaligned-load pattern and
            // fills V0 from the four bytes A0+2 to A0+5. Between them they replace all of V0, so
            // the base address it held does not leak into the stored word.
            c.V0 = m.ReadWordLeft(c.V0, c.A0 + 5);
            c.V0 = m.ReadWordRight(c.V0, c.A0 + 2);
            // 0x801D0000 - 27700 is 0x801C93CC. The tail entries below store to the same V1 -
            // 27700 slot.
            m.WriteU32(c.V1 - 27700, c.V0);
        }
        
        // V1 survives the epilogue and still holds 0x801D0000 for the caller. SP is raised only
        // after the three SP-relative loads, which would otherwise read the wrong slots.
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
        return;
        
    }
    
    /// <summary>
    /// Resumes after the zero check, so A0 must hold a nonzero base because bytes A0+2 to A0+5 are
    /// read without testing it. It reloads V1, then does the same store and epilogue.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011548(CpuContext c, IMemory m)
    {
        c.V1 = 2149384192; // 0x801D0000
        c.V0 = m.ReadWordLeft(c.V0, c.A0 + 5);
        c.V0 = m.ReadWordRight(c.V0, c.A0 + 2);
        m.WriteU32(c.V1 - 27700, c.V0);
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
        return;
        
    }
    
    /// <summary>
    /// Like the entry above, but V1 is not reloaded. The store lands at whatever V1 holds minus
    /// 27700, so V1 must be set before entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001154C(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadWordLeft(c.V0, c.A0 + 5);
        c.V0 = m.ReadWordRight(c.V0, c.A0 + 2);
        m.WriteU32(c.V1 - 27700, c.V0);
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
        return;
        
    }
    
    /// <summary>
    /// Performs only the store and the epilogue. V0 must already hold the assembled word, and V1
    /// the base for the target slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011558(CpuContext c, IMemory m)
    {
        m.WriteU32(c.V1 - 27700, c.V0);
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
        return;
        
    }
    
    /// <summary>
    /// Releases the 32-byte frame without reloading RA, S1 or S0, which keep the values they had on
    /// entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011568(CpuContext c, IMemory m)
    {
        c.SP += 32;
        return;
        
    }
    
    /// <summary>
    /// Pops the frame and runs the record decoder with A0 unchanged, so A0 must already point at
    /// the record. The decoder's packed result is left in V0 when this returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001156C(CpuContext c, IMemory m)
    {
        c.SP += 32;
        gt2_main_task0b04_carwheel_loader_task0(c, m);
    }
    
    /// <summary>
    /// Decodes the eight-byte record at A0 into one packed code in V0. Bytes 0 and 1 form a key
    /// that is looked up in the 16-bit table at 0x80030000 + 15824 (0x80033DD0); A2 ends as the
    /// index of the match or, on a miss, as the number of nonzero entries. Bytes 2-4 give a decimal
    /// number, byte 6 a code from 0 to 3, and byte 7 fills the low bits.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task0b04_carwheel_loader_task0(CpuContext c, IMemory m)
    {
        // A2 counts table positions. A3 only enters the packing as A3 << 4, which is zero on this
        // path.
        c.A3 = 0;
        c.A2 = c.A3;
        c.T1 = 2147680256; // 0x80030000
        // A zero entry ends the table, so this first read also detects an empty table.
        c.A1 = m.ReadU16(c.T1 + 15824);
        // Both key bytes are read sign-extended. A byte of 0x80 or more sets the upper bits of its
        // register and, through the OR, of T0, and then no zero-extended table entry can equal the
        // key.
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 1);
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0);
        c.V0 <<= 8;
        // With an empty table the search is skipped and A2 stays 0.
        if (c.A1 == 0)
        {
            c.T0 = c.V1 | c.V0;
        }
        else
        {
            c.T0 = c.V1 | c.V0;
            c.V0 = c.T1 + 15824;
            // Example: with table {0x4142, 0x4344, 0} and key 0x4344, the first pass misses,
            // advances and counts A2 = 1, and the second pass matches with A2 = 1. Key 0x4546
            // instead reaches the terminator and leaves A2 = 2, the entry count.
            while (true)
            {
                if (c.A1 == c.T0)
                {
                    // V0 still steps past the matched entry, but only A2 carries the result
                    // onward.
                    c.V0 += 2;
                    break;
                }
                c.V0 += 2;
                c.A1 = m.ReadU16(c.V0);
                if (c.A1 == 0)
                {
                    c.A2 += 1;
                    break;
                }
                c.A2 += 1;
                // Interrupts are polled once per pass of the scan, at the loop's backward branch.
                Irq.Poll(c, m);
            }
        }
        
        // Bytes 2, 3 and 4 are ASCII digits combined as 100*d2 + 10*d3 + d4 using only shifts and
        // adds. ((3*d2) << 3) + d2 is 25*d2, and << 2 gives 100*d2. For "123" this gives 100 + 20
        // + 3 = 123.
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 2);
        c.V1 -= 48;
        c.V0 = c.V1 << 1;
        c.V0 += c.V1;
        c.V0 <<= 3;
        c.V0 += c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 3);
        c.A1 = c.V0 << 2;
        c.V1 -= 48;
        // 5*d3, doubled below, gives 10*d3.
        c.V0 = c.V1 << 2;
        c.V0 += c.V1;
        c.V0 <<= 1;
        c.A1 += c.V0;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 4);
        // The '0' offset of the last digit is taken off the running sum rather than the byte,
        // which gives the same total.
        c.V0 = c.A1 - 48;
        c.A1 = c.V0 + c.V1;
        // Byte 6 selects a code in V1: '4' (52) gives 1, '5' (53) gives 2, '6' (54) gives 3, and
        // any other value gives 0. The signed test against 54 splits the comparisons, and a byte
        // of 0x80 or more reads as negative, falls into the lower half and gives 0.
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 6);
        c.V0 = 53;
        if (c.V1 == c.V0)
        {
            // T0 held the key until now and is reused for the table index, because the key is no
            // longer needed.
            c.T0 = c.A2;
            c.V1 = 2;
            c.V0 = c.A3 << 4;
        }
        else
        {
            c.T0 = c.A2;
            c.V0 = (uint)((int)c.V1 < 54 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 52;
                c.V0 = 54;
                if (c.V1 == c.V0)
                {
                    c.V1 = 0;
                    c.V1 = 3;
                }
                else
                {
                    c.V1 = 0;
                }
            }
            else
            {
                c.V0 = 52;
                if (c.V1 == c.V0)
                {
                    c.V1 = 0;
                    c.V1 = 1;
                }
                else
                {
                    c.V1 = 0;
                }
            }
            c.V0 = c.A3 << 4;
        }
        
        // The fields pack as A2 from bit 28 up, the number in bits 16-27, the byte-6 code in bits
        // 13-15 and byte 7 below. Example: A2 = 1, "123", '5' and byte 7 = 0x41 give 0x10000000 |
        // 0x7B0000 | 0x4000 | 0x41 = 0x107B4041. Any prior A3 is shifted 32 places in all and
        // drops out of V0.
        c.A3 = c.V0 | c.T0;
        c.V0 = c.A3 << 12;
        c.A3 = c.V0 | c.A1;
        c.V0 = c.A3 << 3;
        c.A3 = c.V0 | c.V1;
        // Byte 7 is ORed in sign-extended, so a value of 0x80 or more sets every bit above it in
        // V0.
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 7);
        c.V0 = c.A3 << 13;
        // The result stays in V0, and A3 keeps the packed fields before the last shift.
        c.V0 = c.V0 | c.V1;
    }
    
    /// <summary>
    /// Resumes the scan after a miss by advancing V0 and loading the next entry. A nonzero entry is
    /// counted and re-enters the loop head at 0x80011598 through the dispatcher, which finishes
    /// both the scan and the decoding. A zero entry is counted and decoded here. V0, A0, A2, A3 and
    /// T0 must hold the values the loop leaves.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001159C(CpuContext c, IMemory m)
    {
        c.V0 += 2;
        c.A1 = m.ReadU16(c.V0);
        if (c.A1 != 0)
        {
            c.A2 += 1;
            Irq.Poll(c, m);
            // The decoding completes inside this call, so V0 already holds the packed code when it
            // returns.
            Dispatcher.Call(c, m, 0x80011598);
            return;
        }
        
        // The terminator was reached, so A2 becomes the count of nonzero entries.
        c.A2 += 1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 2);
        c.V1 -= 48;
        c.V0 = c.V1 << 1;
        c.V0 += c.V1;
        c.V0 <<= 3;
        c.V0 += c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 3);
        c.A1 = c.V0 << 2;
        c.V1 -= 48;
        c.V0 = c.V1 << 2;
        c.V0 += c.V1;
        c.V0 <<= 1;
        c.A1 += c.V0;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 4);
        c.V0 = c.A1 - 48;
        c.A1 = c.V0 + c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 6);
        c.V0 = 53;
        if (c.V1 == c.V0)
        {
            c.T0 = c.A2;
            c.V1 = 2;
            c.V0 = c.A3 << 4;
        }
        else
        {
            c.T0 = c.A2;
            c.V0 = (uint)((int)c.V1 < 54 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 52;
                c.V0 = 54;
                if (c.V1 == c.V0)
                {
                    c.V1 = 0;
                    c.V1 = 3;
                }
                else
                {
                    c.V1 = 0;
                }
            }
            else
            {
                c.V0 = 52;
                if (c.V1 == c.V0)
                {
                    c.V1 = 0;
                    c.V1 = 1;
                }
                else
                {
                    c.V1 = 0;
                }
            }
            c.V0 = c.A3 << 4;
        }
        
        c.A3 = c.V0 | c.T0;
        c.V0 = c.A3 << 12;
        c.A3 = c.V0 | c.A1;
        c.V0 = c.A3 << 3;
        c.A3 = c.V0 | c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 7);
        c.V0 = c.A3 << 13;
        c.V0 = c.V0 | c.V1;
    }
    
    /// <summary>
    /// Same as the entry above, except V0 must already point at the entry to load.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800115A0(CpuContext c, IMemory m)
    {
        c.A1 = m.ReadU16(c.V0);
        if (c.A1 != 0)
        {
            c.A2 += 1;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80011598);
            return;
        }
        
        c.A2 += 1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 2);
        c.V1 -= 48;
        c.V0 = c.V1 << 1;
        c.V0 += c.V1;
        c.V0 <<= 3;
        c.V0 += c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 3);
        c.A1 = c.V0 << 2;
        c.V1 -= 48;
        c.V0 = c.V1 << 2;
        c.V0 += c.V1;
        c.V0 <<= 1;
        c.A1 += c.V0;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 4);
        c.V0 = c.A1 - 48;
        c.A1 = c.V0 + c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 6);
        c.V0 = 53;
        if (c.V1 == c.V0)
        {
            c.T0 = c.A2;
            c.V1 = 2;
            c.V0 = c.A3 << 4;
        }
        else
        {
            c.T0 = c.A2;
            c.V0 = (uint)((int)c.V1 < 54 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 52;
                c.V0 = 54;
                if (c.V1 == c.V0)
                {
                    c.V1 = 0;
                    c.V1 = 3;
                }
                else
                {
                    c.V1 = 0;
                }
            }
            else
            {
                c.V0 = 52;
                if (c.V1 == c.V0)
                {
                    c.V1 = 0;
                    c.V1 = 1;
                }
                else
                {
                    c.V1 = 0;
                }
            }
            c.V0 = c.A3 << 4;
        }
        
        c.A3 = c.V0 | c.T0;
        c.V0 = c.A3 << 12;
        c.A3 = c.V0 | c.A1;
        c.V0 = c.A3 << 3;
        c.A3 = c.V0 | c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 7);
        c.V0 = c.A3 << 13;
        c.V0 = c.V0 | c.V1;
    }
    
    /// <summary>
    /// Starts at the terminator case. It counts the last entry in A2, then decodes, so A2 and A3
    /// must hold the loop's values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800115AC(CpuContext c, IMemory m)
    {
        c.A2 += 1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 2);
        c.V1 -= 48;
        c.V0 = c.V1 << 1;
        c.V0 += c.V1;
        c.V0 <<= 3;
        c.V0 += c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 3);
        c.A1 = c.V0 << 2;
        c.V1 -= 48;
        c.V0 = c.V1 << 2;
        c.V0 += c.V1;
        c.V0 <<= 1;
        c.A1 += c.V0;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 4);
        c.V0 = c.A1 - 48;
        c.A1 = c.V0 + c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 6);
        c.V0 = 53;
        if (c.V1 == c.V0)
        {
            c.T0 = c.A2;
            c.V1 = 2;
            c.V0 = c.A3 << 4;
        }
        else
        {
            c.T0 = c.A2;
            c.V0 = (uint)((int)c.V1 < 54 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 52;
                c.V0 = 54;
                if (c.V1 == c.V0)
                {
                    c.V1 = 0;
                    c.V1 = 3;
                }
                else
                {
                    c.V1 = 0;
                }
            }
            else
            {
                c.V0 = 52;
                if (c.V1 == c.V0)
                {
                    c.V1 = 0;
                    c.V1 = 1;
                }
                else
                {
                    c.V1 = 0;
                }
            }
            c.V0 = c.A3 << 4;
        }
        
        c.A3 = c.V0 | c.T0;
        c.V0 = c.A3 << 12;
        c.A3 = c.V0 | c.A1;
        c.V0 = c.A3 << 3;
        c.A3 = c.V0 | c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 7);
        c.V0 = c.A3 << 13;
        c.V0 = c.V0 | c.V1;
    }
    
    /// <summary>
    /// V1 must already hold byte 2 of the record, sign-extended, and A0 must point at the record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800115B4(CpuContext c, IMemory m)
    {
        c.V1 -= 48;
        c.V0 = c.V1 << 1;
        c.V0 += c.V1;
        c.V0 <<= 3;
        c.V0 += c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 3);
        c.A1 = c.V0 << 2;
        c.V1 -= 48;
        c.V0 = c.V1 << 2;
        c.V0 += c.V1;
        c.V0 <<= 1;
        c.A1 += c.V0;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 4);
        c.V0 = c.A1 - 48;
        c.A1 = c.V0 + c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 6);
        c.V0 = 53;
        if (c.V1 == c.V0)
        {
            c.T0 = c.A2;
            c.V1 = 2;
            c.V0 = c.A3 << 4;
        }
        else
        {
            c.T0 = c.A2;
            c.V0 = (uint)((int)c.V1 < 54 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 52;
                c.V0 = 54;
                if (c.V1 == c.V0)
                {
                    c.V1 = 0;
                    c.V1 = 3;
                }
                else
                {
                    c.V1 = 0;
                }
            }
            else
            {
                c.V0 = 52;
                if (c.V1 == c.V0)
                {
                    c.V1 = 0;
                    c.V1 = 1;
                }
                else
                {
                    c.V1 = 0;
                }
            }
            c.V0 = c.A3 << 4;
        }
        
        c.A3 = c.V0 | c.T0;
        c.V0 = c.A3 << 12;
        c.A3 = c.V0 | c.A1;
        c.V0 = c.A3 << 3;
        c.A3 = c.V0 | c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 7);
        c.V0 = c.A3 << 13;
        c.V0 = c.V0 | c.V1;
    }
    
    /// <summary>
    /// Runs the same steps as the entry above. V1 must hold the raw byte 2 and A0 the record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800115B8(CpuContext c, IMemory m)
    {
        c.V1 -= 48;
        c.V0 = c.V1 << 1;
        c.V0 += c.V1;
        c.V0 <<= 3;
        c.V0 += c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 3);
        c.A1 = c.V0 << 2;
        c.V1 -= 48;
        c.V0 = c.V1 << 2;
        c.V0 += c.V1;
        c.V0 <<= 1;
        c.A1 += c.V0;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 4);
        c.V0 = c.A1 - 48;
        c.A1 = c.V0 + c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 6);
        c.V0 = 53;
        if (c.V1 == c.V0)
        {
            c.T0 = c.A2;
            c.V1 = 2;
            c.V0 = c.A3 << 4;
        }
        else
        {
            c.T0 = c.A2;
            c.V0 = (uint)((int)c.V1 < 54 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 52;
                c.V0 = 54;
                if (c.V1 == c.V0)
                {
                    c.V1 = 0;
                    c.V1 = 3;
                }
                else
                {
                    c.V1 = 0;
                }
            }
            else
            {
                c.V0 = 52;
                if (c.V1 == c.V0)
                {
                    c.V1 = 0;
                    c.V1 = 1;
                }
                else
                {
                    c.V1 = 0;
                }
            }
            c.V0 = c.A3 << 4;
        }
        
        c.A3 = c.V0 | c.T0;
        c.V0 = c.A3 << 12;
        c.A3 = c.V0 | c.A1;
        c.V0 = c.A3 << 3;
        c.A3 = c.V0 | c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 7);
        c.V0 = c.A3 << 13;
        c.V0 = c.V0 | c.V1;
    }
    
    /// <summary>
    /// V1 must already hold the value of the first digit, with the '0' offset removed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800115BC(CpuContext c, IMemory m)
    {
        c.V0 = c.V1 << 1;
        c.V0 += c.V1;
        c.V0 <<= 3;
        c.V0 += c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 3);
        c.A1 = c.V0 << 2;
        c.V1 -= 48;
        c.V0 = c.V1 << 2;
        c.V0 += c.V1;
        c.V0 <<= 1;
        c.A1 += c.V0;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 4);
        c.V0 = c.A1 - 48;
        c.A1 = c.V0 + c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 6);
        c.V0 = 53;
        if (c.V1 == c.V0)
        {
            c.T0 = c.A2;
            c.V1 = 2;
            c.V0 = c.A3 << 4;
        }
        else
        {
            c.T0 = c.A2;
            c.V0 = (uint)((int)c.V1 < 54 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 52;
                c.V0 = 54;
                if (c.V1 == c.V0)
                {
                    c.V1 = 0;
                    c.V1 = 3;
                }
                else
                {
                    c.V1 = 0;
                }
            }
            else
            {
                c.V0 = 52;
                if (c.V1 == c.V0)
                {
                    c.V1 = 0;
                    c.V1 = 1;
                }
                else
                {
                    c.V1 = 0;
                }
            }
            c.V0 = c.A3 << 4;
        }
        
        c.A3 = c.V0 | c.T0;
        c.V0 = c.A3 << 12;
        c.A3 = c.V0 | c.A1;
        c.V0 = c.A3 << 3;
        c.A3 = c.V0 | c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 7);
        c.V0 = c.A3 << 13;
        c.V0 = c.V0 | c.V1;
    }
    
    /// <summary>
    /// V0 must hold 25 times the first digit and V1 the raw byte 3. The shift makes 100*d2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800115D0(CpuContext c, IMemory m)
    {
        c.A1 = c.V0 << 2;
        c.V1 -= 48;
        c.V0 = c.V1 << 2;
        c.V0 += c.V1;
        c.V0 <<= 1;
        c.A1 += c.V0;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 4);
        c.V0 = c.A1 - 48;
        c.A1 = c.V0 + c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 6);
        c.V0 = 53;
        if (c.V1 == c.V0)
        {
            c.T0 = c.A2;
            c.V1 = 2;
            c.V0 = c.A3 << 4;
        }
        else
        {
            c.T0 = c.A2;
            c.V0 = (uint)((int)c.V1 < 54 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 52;
                c.V0 = 54;
                if (c.V1 == c.V0)
                {
                    c.V1 = 0;
                    c.V1 = 3;
                }
                else
                {
                    c.V1 = 0;
                }
            }
            else
            {
                c.V0 = 52;
                if (c.V1 == c.V0)
                {
                    c.V1 = 0;
                    c.V1 = 1;
                }
                else
                {
                    c.V1 = 0;
                }
            }
            c.V0 = c.A3 << 4;
        }
        
        c.A3 = c.V0 | c.T0;
        c.V0 = c.A3 << 12;
        c.A3 = c.V0 | c.A1;
        c.V0 = c.A3 << 3;
        c.A3 = c.V0 | c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 7);
        c.V0 = c.A3 << 13;
        c.V0 = c.V0 | c.V1;
    }
    
    /// <summary>
    /// A1 must hold 100*d2 and V1 the value of the second digit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800115D8(CpuContext c, IMemory m)
    {
        c.V0 = c.V1 << 2;
        c.V0 += c.V1;
        c.V0 <<= 1;
        c.A1 += c.V0;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 4);
        c.V0 = c.A1 - 48;
        c.A1 = c.V0 + c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 6);
        c.V0 = 53;
        if (c.V1 == c.V0)
        {
            c.T0 = c.A2;
            c.V1 = 2;
            c.V0 = c.A3 << 4;
        }
        else
        {
            c.T0 = c.A2;
            c.V0 = (uint)((int)c.V1 < 54 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 52;
                c.V0 = 54;
                if (c.V1 == c.V0)
                {
                    c.V1 = 0;
                    c.V1 = 3;
                }
                else
                {
                    c.V1 = 0;
                }
            }
            else
            {
                c.V0 = 52;
                if (c.V1 == c.V0)
                {
                    c.V1 = 0;
                    c.V1 = 1;
                }
                else
                {
                    c.V1 = 0;
                }
            }
            c.V0 = c.A3 << 4;
        }
        
        c.A3 = c.V0 | c.T0;
        c.V0 = c.A3 << 12;
        c.A3 = c.V0 | c.A1;
        c.V0 = c.A3 << 3;
        c.A3 = c.V0 | c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 7);
        c.V0 = c.A3 << 13;
        c.V0 = c.V0 | c.V1;
    }
    
    /// <summary>
    /// V0 must hold 4*d3 and V1 d3. The add and the shift make 10*d3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800115DC(CpuContext c, IMemory m)
    {
        c.V0 += c.V1;
        c.V0 <<= 1;
        c.A1 += c.V0;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 4);
        c.V0 = c.A1 - 48;
        c.A1 = c.V0 + c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 6);
        c.V0 = 53;
        if (c.V1 == c.V0)
        {
            c.T0 = c.A2;
            c.V1 = 2;
            c.V0 = c.A3 << 4;
        }
        else
        {
            c.T0 = c.A2;
            c.V0 = (uint)((int)c.V1 < 54 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 52;
                c.V0 = 54;
                if (c.V1 == c.V0)
                {
                    c.V1 = 0;
                    c.V1 = 3;
                }
                else
                {
                    c.V1 = 0;
                }
            }
            else
            {
                c.V0 = 52;
                if (c.V1 == c.V0)
                {
                    c.V1 = 0;
                    c.V1 = 1;
                }
                else
                {
                    c.V1 = 0;
                }
            }
            c.V0 = c.A3 << 4;
        }
        
        c.A3 = c.V0 | c.T0;
        c.V0 = c.A3 << 12;
        c.A3 = c.V0 | c.A1;
        c.V0 = c.A3 << 3;
        c.A3 = c.V0 | c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 7);
        c.V0 = c.A3 << 13;
        c.V0 = c.V0 | c.V1;
    }
    
    /// <summary>
    /// V0 must hold 5*d3 and A1 100*d2. Doubling V0 completes the tens.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800115E0(CpuContext c, IMemory m)
    {
        c.V0 <<= 1;
        c.A1 += c.V0;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 4);
        c.V0 = c.A1 - 48;
        c.A1 = c.V0 + c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 6);
        c.V0 = 53;
        if (c.V1 == c.V0)
        {
            c.T0 = c.A2;
            c.V1 = 2;
            c.V0 = c.A3 << 4;
        }
        else
        {
            c.T0 = c.A2;
            c.V0 = (uint)((int)c.V1 < 54 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 52;
                c.V0 = 54;
                if (c.V1 == c.V0)
                {
                    c.V1 = 0;
                    c.V1 = 3;
                }
                else
                {
                    c.V1 = 0;
                }
            }
            else
            {
                c.V0 = 52;
                if (c.V1 == c.V0)
                {
                    c.V1 = 0;
                    c.V1 = 1;
                }
                else
                {
                    c.V1 = 0;
                }
            }
            c.V0 = c.A3 << 4;
        }
        
        // As in the decoder, the earlier A3 is shifted out of the final V0, and only A2, A1, V1
        // and byte 7 remain.
        c.A3 = c.V0 | c.T0;
        c.V0 = c.A3 << 12;
        c.A3 = c.V0 | c.A1;
        c.V0 = c.A3 << 3;
        c.A3 = c.V0 | c.V1;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 7);
        c.V0 = c.A3 << 13;
        c.V0 = c.V0 | c.V1;
    }
}
