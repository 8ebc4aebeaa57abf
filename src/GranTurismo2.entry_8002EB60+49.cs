/*
 * Copies a 104-byte block into a fixed memory area, calls one routine through Dispatcher.Call, and
 * then walks a chain of 24-byte entries reached from A0. For each entry it transforms a position
 * with Gte and, if the result passes several range tests, writes a 40-byte record into an output
 * buffer. Each record is linked into a slot chosen from a Gte result. The buffer's write cursor
 * and end limit are two adjacent words at fixed addresses, and the cursor is stored back on exit.
 * The remaining small methods each set at most one register, or clear LO and HI, before handing
 * control to Dispatcher.Call.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using Recompiled;
using static Recompiled.GranTurismo2;
namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Uses a 64-byte stack frame. RA and S0–S7 are saved at SP+24..56, and SP+16 holds a spill
    /// copy of S5. The registers are restored from the same slots before SP is released, so any
    /// change to the frame must keep the saves and restores in step.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8002EB60(CpuContext c, IMemory m)
    {
        c.SP -= 64u;
        m.WriteU32(c.SP + 28u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 24u, c.S0);
        // S0 stays fixed for the whole call. It is the copy destination, the source of the three
        // offsets read below, the word at +100 used as a slot base, and the place where the
        // halfwords at +156/+158 are packed for Gte.
        c.S0 = 528482304u;
        c.V1 = c.S0;
        // The source runs from A1+8 up to A1+104. This makes six 16-byte chunks in the loop plus
        // an 8-byte tail, so 104 bytes land at S0+0..103.
        c.V0 = c.A1 + 8u;
        c.A1 = c.A1 + 104u;
        m.WriteU32(c.SP + 56u, c.RA);
        m.WriteU32(c.SP + 52u, c.S7);
        m.WriteU32(c.SP + 48u, c.S6);
        m.WriteU32(c.SP + 44u, c.S5);
        m.WriteU32(c.SP + 40u, c.S4);
        m.WriteU32(c.SP + 36u, c.S3);
        m.WriteU32(c.SP + 32u, c.S2);
        while (true)
        {
            c.S2 = m.ReadU32(c.V0 + 0u);
            c.S5 = m.ReadU32(c.V0 + 4u);
            c.S6 = m.ReadU32(c.V0 + 8u);
            c.S7 = m.ReadU32(c.V0 + 12u);
            m.WriteU32(c.V1 + 0u, c.S2);
            m.WriteU32(c.V1 + 4u, c.S5);
            m.WriteU32(c.V1 + 8u, c.S6);
            m.WriteU32(c.V1 + 12u, c.S7);
            c.V0 = c.V0 + 16u;
            // The test comes before V1 advances. On the last chunk V0 reaches A1+104 while V1
            // still points at S0+80, which is why the tail first adds 16.
            if (c.V0 == c.A1) break;
            c.V1 = c.V1 + 16u;
            // Irq.Poll runs between chunks, five times in all, but not after the sixth chunk.
            Irq.Poll(c, m);
        }
        c.V1 = c.V1 + 16u;
        c.A0 = c.S0;
        c.A1 = 0u;
        // A1 was just set to 0, so A2 and A3 also get 0. The call receives S0 and three zero
        // arguments.
        c.A2 = c.A1;
        c.A3 = c.A1;
        c.S2 = m.ReadU32(c.V0 + 0u);
        c.S5 = m.ReadU32(c.V0 + 4u);
        m.WriteU32(c.V1 + 0u, c.S2);
        m.WriteU32(c.V1 + 4u, c.S5);
        // RA is set to the address after the call site before dispatching, as a normal call would.
        c.RA = 0x8002EBECu;
        Dispatcher.Call(c, m, 0x8007B778u);
        // Gte control registers 5, 6, 7 and 28 are cleared before any entry is transformed below.
        Gte.WriteControl(5, 0u);
        Gte.WriteControl(6, 0u);
        Gte.WriteControl(7, 0u);
        c.S2 = 0u;
        Gte.WriteControl(28, c.S2);
        c.V0 = 0x80090000u;
        // T8 is the base of a table of signed halfwords. It is indexed twice per entry, the second
        // index 1024 entries past the first.
        c.T8 = c.V0 + 12624u;
        c.V0 = 0x801D0000u;
        // T6 is the output write cursor and T9, the next word, is the limit. Only T6 is written
        // back at the end.
        c.T6 = m.ReadU32(c.V0 - 27668u);
        c.V0 = 0x801D0000u;
        // These three words came from source offsets 40, 44 and 48 of the copied block. They are
        // added to each entry's position before scaling.
        c.S4 = m.ReadU32(c.S0 + 32u);
        c.S3 = m.ReadU32(c.S0 + 36u);
        c.S5 = m.ReadU32(c.S0 + 40u);
        c.T9 = m.ReadU32(c.V0 - 27664u);
        // A3 is kept at T6+34. The negative offsets below therefore address fields of the current
        // 40-byte record, for example A3-30 is T6+4.
        c.A3 = c.T6 + 34u;
        // S5 is spilled to SP+16 and reread into S6 inside the loop.
        m.WriteU32(c.SP + 16u, c.S5);
        // The first entry index is a signed halfword at S1+18. A negative index ends the walk at
        // once.
        c.V1 = unchecked((uint)(short)m.ReadU16(c.S1 + 18u));
        while (true)
        {
            if ((int)c.V1 < 0)
            {
                c.V0 = c.V1 << 1;
                break;
            }
            // The entry address is S1 + 24 + 24*index, built as ((index*2+index)<<3)+24. For
            // example, index 2 gives S1+72.
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + 24u;
            c.T4 = c.S1 + c.V0;
            c.A0 = m.ReadU32(c.T4 + 12u);
            c.T0 = m.ReadU32(c.T4 + 16u);
            c.T1 = unchecked((uint)(short)m.ReadU16(c.T4 + 4u));
            c.A1 = m.ReadU32(c.T4 + 20u);
            // An entry whose signed halfword at +4 is zero gets no record and goes straight to its
            // successor.
            if (c.T1 == 0)
            {
                c.V0 = c.A0 + c.S4;
            }
            else
            {
                c.V0 = c.A0 + c.S4;
                // The arithmetic shift by 10 keeps the sign. For example, a sum of -3072 becomes
                // -3.
                c.A0 = (uint)((int)c.V0 >> 10);
                c.V0 = c.T0 + c.S3;
                c.T0 = (uint)((int)c.V0 >> 10);
                c.S6 = m.ReadU32(c.SP + 16u);
                c.V1 = c.A0;
                c.V0 = c.A1 + c.S6;
                // These three branches take absolute values into V1, A2 and V0. A0, T0 and A1
                // themselves keep their signs for later use.
                if ((int)c.A0 >= 0)
                {
                    c.A1 = (uint)((int)c.V0 >> 10);
                }
                else
                {
                    c.A1 = (uint)((int)c.V0 >> 10);
                    c.V1 = 0u - c.A0;
                }
                if ((int)c.T0 >= 0)
                {
                    c.A2 = c.T0;
                }
                else
                {
                    c.A2 = c.T0;
                    c.A2 = 0u - c.T0;
                }
                if ((int)c.A1 >= 0)
                {
                    c.V0 = c.A1;
                }
                else
                {
                    c.V0 = c.A1;
                    c.V0 = 0u - c.A1;
                }
                c.V1 = c.V1 | c.A2;
                c.V1 = c.V1 | c.V0;
                c.V0 = 32767u;
                // OR-ing the magnitudes gives a value above 32767 exactly when at least one of
                // them is 32768 or more. Such entries are dropped, so all three coordinates fit in
                // signed 16 bits. For example, 300, 200 and 5 pass, while 40000 fails.
                c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                if (c.V0 == 0)
                {
                    // X and Y are packed as two halfwords so that a single word load can hand both
                    // to Gte register 0. Z goes to register 1, and the entry's +4 halfword goes to
                    // control register 27.
                    m.WriteU16(c.S0 + 156u, unchecked((ushort)c.A0));
                    m.WriteU16(c.S0 + 158u, unchecked((ushort)c.T0));
                    Gte.LoadWord(0, m.ReadU32(c.S0 + 156u));
                    Gte.Write(1, c.A1);
                    Gte.WriteControl(27, c.T1);
                    Gte.Execute(0x4A180001u);
                    // The angle-like halfword at +8 is masked to 0..4095. For example, 5000 gives
                    // 904, which reads T8+1808 into T2 and T8+3856 into T1.
                    c.V1 = unchecked((uint)(short)m.ReadU16(c.T4 + 8u));
                    c.T7 = unchecked((uint)(short)m.ReadU16(c.T4 + 0u));
                    c.V1 = c.V1 & 4095u;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.T8;
                    c.V1 = c.V1 + 1024u;
                    c.V1 = c.V1 << 1;
                    c.V1 = c.V1 + c.T8;
                    c.T2 = unchecked((uint)(short)m.ReadU16(c.V0 + 0u));
                    c.T1 = unchecked((uint)(short)m.ReadU16(c.V1 + 0u));
                    // The shift is 5 when the halfword at +0 is zero and 3 otherwise. For example,
                    // a +6 value of 200 gives T3 = 6 or 25.
                    if (c.T7 == 0)
                    {
                        c.A0 = 5u;
                    }
                    else
                    {
                        c.A0 = 5u;
                        c.A0 = 3u;
                    }
                    c.V0 = unchecked((uint)(short)m.ReadU16(c.T4 + 6u));
                    c.T5 = m.ReadU32(c.S0 + 100u);
                    c.T3 = (uint)((int)c.V0 >> ((int)c.A0 & 31));
                    // Control register 31 is read before register 14 is stored to S0+156. A
                    // negative value there ends this entry without a record.
                    c.V0 = Gte.ReadControl(31);
                    m.WriteU32(c.S0 + 156u, Gte.StoreWord(14));
                    if ((int)c.V0 >= 0)
                    {
                        c.V1 = Gte.Read(24);
                        c.A1 = Gte.Read(19);
                        c.V1 = (uint)((int)c.V1 >> 16);
                        // The high half of Gte register 24 must be below 256. Otherwise only the
                        // product is formed and the entry is skipped.
                        c.V0 = (int)c.V1 < 256 ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            long a_8002F0E0 = (long)(int)c.V1 * (long)(int)c.T2;
                            c.LO = (uint)a_8002F0E0;
                            c.HI = (uint)(a_8002F0E0 >> 32);
                        }
                        else
                        {
                            long b_8002F124 = (long)(int)c.V1 * (long)(int)c.T2;
                            c.LO = (uint)b_8002F124;
                            c.HI = (uint)(b_8002F124 >> 32);
                            c.T2 = c.LO;
                            long a_8002F150 = (long)(int)c.V1 * (long)(int)c.T1;
                            c.LO = (uint)a_8002F150;
                            c.HI = (uint)(a_8002F150 >> 32);
                            c.V0 = unchecked((uint)m.ReadU16(c.S0 + 158u));
                            c.A1 = (uint)((int)c.A1 >> 3);
                            c.V0 = c.V0 << 16;
                            c.T0 = (uint)((int)c.V0 >> 16);
                            c.V0 = (int)c.A1 < 4096 ? 1u : 0u;
                            c.V1 = unchecked((uint)m.ReadU16(c.S0 + 156u));
                            // The two table values are scaled by that factor and shifted right by
                            // 12. For example, a factor of 128 and a table value of 2048 give 64.
                            // The results, T2 and T1, are the offsets used for the corners.
                            c.T2 = (uint)((int)c.T2 >> 12);
                            c.V1 = c.V1 << 16;
                            c.A0 = (uint)((int)c.V1 >> 16);
                            c.A2 = c.LO;
                            // A1 is register 19 shifted right by 3, capped at 4095. A1*4 then
                            // picks a 4-byte slot above the word read from S0+100.
                            if (c.V0 != 0)
                            {
                                c.T1 = (uint)((int)c.A2 >> 12);
                            }
                            else
                            {
                                c.T1 = (uint)((int)c.A2 >> 12);
                                c.A1 = 4095u;
                            }
                            c.V0 = c.A1 << 2;
                            c.T5 = c.T5 + c.V0;
                            c.V0 = 0x09000000u;
                            // The record's first word gets the constant header. The byte at +7 is
                            // set, and T3 is written to bytes +4, +5 and +6.
                            m.WriteU32(c.T6 + 0u, c.V0);
                            c.V0 = 46u;
                            m.WriteU8(c.A3 - 27u, unchecked((byte)c.V0));
                            m.WriteU8(c.A3 - 30u, unchecked((byte)c.T3));
                            m.WriteU8(c.A3 - 29u, unchecked((byte)c.T3));
                            // The +0 halfword chooses between two sets of constants. These go into
                            // the words at +12, +20, +28 and +36.
                            if (c.T7 != 0)
                            {
                                m.WriteU8(c.A3 - 28u, unchecked((byte)c.T3));
                                c.A2 = 0x7F970000u;
                                c.A2 = c.A2 | 192u;
                                c.A1 = 0x00290000u;
                                c.A1 = c.A1 | 239u;
                                c.V1 = 12224u;
                                c.V0 = 12271u;
                            }
                            else
                            {
                                m.WriteU8(c.A3 - 28u, unchecked((byte)c.T3));
                                c.A2 = 0x7F960000u;
                                c.A2 = c.A2 | 128u;
                                c.A1 = 0x00290000u;
                                c.A1 = c.A1 | 159u;
                                c.V1 = 8064u;
                                c.V0 = 8095u;
                            }
                            m.WriteU32(c.A3 - 22u, c.A2);
                            // Four corners are written around the centre (A0, T0): (A0-T1+T2,
                            // T0-T2-T1) at +8, (A0+T1+T2, T0+T2-T1) at +16, (A0-T1-T2, T0-T2+T1)
                            // at +24, and (A0+T1-T2, T0+T2+T1) at +32.
                            c.A2 = c.A0 - c.T1;
                            m.WriteU32(c.A3 + 2u, c.V0);
                            c.V0 = c.A2 + c.T2;
                            m.WriteU32(c.A3 - 14u, c.A1);
                            c.A1 = c.T0 - c.T2;
                            m.WriteU16(c.A3 - 26u, unchecked((ushort)c.V0));
                            c.V0 = c.A1 - c.T1;
                            c.A0 = c.A0 + c.T1;
                            m.WriteU16(c.A3 - 24u, unchecked((ushort)c.V0));
                            c.V0 = c.A0 + c.T2;
                            m.WriteU32(c.A3 - 6u, c.V1);
                            c.V1 = c.T0 + c.T2;
                            m.WriteU16(c.A3 - 18u, unchecked((ushort)c.V0));
                            c.V0 = c.V1 - c.T1;
                            c.A2 = c.A2 - c.T2;
                            c.A1 = c.A1 + c.T1;
                            c.A0 = c.A0 - c.T2;
                            c.V1 = c.V1 + c.T1;
                            m.WriteU16(c.A3 - 16u, unchecked((ushort)c.V0));
                            c.V0 = c.T6 << 8;
                            m.WriteU16(c.A3 - 10u, unchecked((ushort)c.A2));
                            m.WriteU16(c.A3 - 8u, unchecked((ushort)c.A1));
                            m.WriteU16(c.A3 - 2u, unchecked((ushort)c.A0));
                            m.WriteU16(c.A3 + 0u, unchecked((ushort)c.V1));
                            // The old link bits in the slot at T5 are moved into the record's
                            // first word, and the record's address (T6<<8) goes into the slot.
                            // This places the new record ahead of whatever the slot held. The
                            // left-partial reads and writes touch only part of each word.
                            c.V1 = m.ReadWordLeft(c.V1, c.T5 + 2u);
                            m.WriteWordLeft(c.T5 + 2u, c.V0);
                            m.WriteWordLeft(c.T6 + 2u, c.V1);
                            c.T6 = c.T6 + 40u;
                            // The check is made only after a record is written. When the cursor
                            // reaches or passes T9, the walk stops even if more entries remain.
                            c.V0 = c.T6 < c.T9 ? 1u : 0u;
                            if (c.V0 == 0)
                            {
                                c.A3 = c.A3 + 40u;
                                break;
                            }
                            c.A3 = c.A3 + 40u;
                        }
                    }
                }
            }
            // The successor index is the signed halfword at +2 of the current entry. A negative
            // value ends the loop at the top.
            c.V1 = unchecked((uint)(short)m.ReadU16(c.T4 + 2u));
            Irq.Poll(c, m);
        }
        c.RA = m.ReadU32(c.SP + 56u);
        c.S7 = m.ReadU32(c.SP + 52u);
        c.S6 = m.ReadU32(c.SP + 48u);
        c.S5 = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.V0 = 0x801D0000u;
        // The advanced cursor is stored back so that the next caller continues after the records
        // written here.
        m.WriteU32(c.V0 - 27668u, c.T6);
        c.SP += 64u;
    }

    /// <summary>
    /// Each of these methods does nothing but pass control to Dispatcher.Call with target 0. Some
    /// first set At, V0 or V1 to a T or S register XOR a constant.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F638(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F644(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F650(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F65C(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F668(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F674(CpuContext c, IMemory m)
    {
        // Only At changes here. T1 and the other registers pass to the dispatched code as they
        // are.
        c.At = c.T1 ^ 240u;
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F680(CpuContext c, IMemory m)
    {
        c.At = c.T1 ^ 4336u;
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F68C(CpuContext c, IMemory m)
    {
        c.At = c.T1 ^ 8432u;
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F698(CpuContext c, IMemory m)
    {
        c.At = c.T1 ^ 12528u;
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F6A4(CpuContext c, IMemory m)
    {
        c.At = c.T1 ^ 16624u;
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F6B0(CpuContext c, IMemory m)
    {
        c.At = c.T1 ^ 20720u;
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F6BC(CpuContext c, IMemory m)
    {
        c.At = c.T1 ^ 24816u;
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F6C8(CpuContext c, IMemory m)
    {
        c.At = c.T1 ^ 28912u;
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F6D4(CpuContext c, IMemory m)
    {
        c.At = c.T1 ^ 33008u;
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F6E0(CpuContext c, IMemory m)
    {
        c.At = c.T1 ^ 37104u;
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F6EC(CpuContext c, IMemory m)
    {
        c.V0 = c.T1 ^ 41152u;
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F6F8(CpuContext c, IMemory m)
    {
        c.V0 = c.T1 ^ 41152u;
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F704(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F710(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F71C(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F728(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F734(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F740(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F74C(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F758(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F764(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F770(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F77C(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F788(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F794(CpuContext c, IMemory m)
    {
        c.At = c.T3 ^ 45056u;
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F79C(CpuContext c, IMemory m)
    {
        c.V0 = c.T3 ^ 45092u;
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F7A8(CpuContext c, IMemory m)
    {
        c.V1 = c.T3 ^ 45128u;
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F7B4(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F7C0(CpuContext c, IMemory m)
    {
        c.At = c.T5 ^ 45200u;
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F7CC(CpuContext c, IMemory m)
    {
        c.V0 = c.T5 ^ 45236u;
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F7D8(CpuContext c, IMemory m)
    {
        c.V1 = c.T5 ^ 51200u;
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F7E8(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F7F4(CpuContext c, IMemory m)
    {
        c.At = c.T7 ^ 51256u;
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F800(CpuContext c, IMemory m)
    {
        c.V0 = c.T7 ^ 51316u;
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F80C(CpuContext c, IMemory m)
    {
        c.V1 = c.T7 ^ 49368u;
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F814(CpuContext c, IMemory m)
    {
        // LO and HI are both set to zero before the dispatch. The other registers are left alone.
        long prod_8002F814 = 0L;
        c.LO = (uint)prod_8002F814;
        c.HI = (uint)(prod_8002F814 >> 32);
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F820(CpuContext c, IMemory m)
    {
        long prod_8002F820 = 0L;
        c.LO = (uint)prod_8002F820;
        c.HI = (uint)(prod_8002F820 >> 32);
        c.At = c.S1 ^ 51376u;
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F82C(CpuContext c, IMemory m)
    {
        long prod_8002F82C = 0L;
        c.LO = (uint)prod_8002F82C;
        c.HI = (uint)(prod_8002F82C >> 32);
        c.V0 = c.S1 ^ 54704u;
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F838(CpuContext c, IMemory m)
    {
        long prod_8002F838 = 0L;
        c.LO = (uint)prod_8002F838;
        c.HI = (uint)(prod_8002F838 >> 32);
        c.V1 = c.S1 ^ 54840u;
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F844(CpuContext c, IMemory m)
    {
        long prod_8002F844 = 0L;
        c.LO = (uint)prod_8002F844;
        c.HI = (uint)(prod_8002F844 >> 32);
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F854(CpuContext c, IMemory m)
    {
        c.At = c.S3 ^ 51400u;
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F860(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F8DC(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

    /// <summary>
    /// Unlike the methods above, the target address is taken from At at the time of the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F928(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, c.At);
    }

}
