/*
 * Helpers that work on emulated CPU registers (CpuContext) and memory (IMemory), taking arguments
 * in A0–A3, returning results in V0, and saving S registers and RA on the emulated stack before
 * restoring them on exit. One group builds a ring of 25 points from a 16-bit table and then emits
 * 24 three-vertex records from it, each sharing a fixed 26th point. A second group manages a
 * record with two alternating slots. func_80016E70 initializes that record and func_80016EA0
 * resets it. func_80016EE8 assigns a key and value to the next slot, func_80016DE4 and
 * func_80016CC0 push each slot's data through two dispatched calls, and func_80016FD0 advances a
 * small state machine stored in byte +37. Loops call Irq.Poll after every iteration except the
 * last.
 */
using System.Runtime.CompilerServices;
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>
    /// Stores 3000 and then 5000 into two adjacent 32-bit words at a fixed address, the lower
    /// address first; nothing is read, and V0 is left holding 5000.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static void func_80016A10_gt2_03(CpuContext c, IMemory m) {
        c.V1 = 2147811328u;
        c.V0 = 3000u;
        m.WriteU32(c.V1 - 2564u, c.V0);
        c.V1 = 2147811328u;
        c.V0 = 5000u;
        m.WriteU32(c.V1 - 2560u, c.V0);
    }
    
    /// <summary>
    /// Maps the unsigned byte at A0+670 to a code in V0: 0 gives 1, and 2, 3 and 4 give themselves.
    /// Every other value, including 1, gives 0.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static void func_80016A2C(CpuContext c, IMemory m) {
        c.V1 = (uint)m.ReadU8(c.A0 + 670u);
        c.V0 = 2u;
        if (c.V1 == c.V0) {
            c.A1 = 0u;
            c.A1 = 2u;
        } else {
            c.A1 = 0u;
            // The byte is zero-extended, so only 0 and 1 reach the lower branch; 1 takes the early
            // return with 0.
            c.V0 = ((int)c.V1 < 3) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = 3u;
                if (c.V1 == c.V0) {
                    c.V0 = 4u;
                    c.A1 = 3u;
                } else {
                    c.V0 = 4u;
                    if (c.V1 == c.V0) {
                        c.V0 = c.A1;
                        c.A1 = 4u;
                    } else {
                        c.V0 = c.A1;
                        return;
                    }
                }
            } else {
                c.V0 = 3u;
                if (c.V1 == 0u) {
                    c.V0 = c.A1;
                    c.A1 = 1u;
                } else {
                    c.V0 = c.A1;
                    return;
                }
            }
        }
        c.V0 = c.A1;
    }
    
    /// <summary>
    /// Copies five halfwords from the record at A0 to the one at A1. Offsets 980, 982, 984 and 986
    /// go to destination +0..+6 in order, and offset 622 goes to +8.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static void func_80016A98(CpuContext c, IMemory m) {
        c.V0 = (uint)m.ReadU16(c.A0 + 622u);
        m.WriteU16(c.A1 + 8u, (ushort)c.V0);
        c.V0 = (uint)m.ReadU16(c.A0 + 982u);
        m.WriteU16(c.A1 + 2u, (ushort)c.V0);
        c.V0 = (uint)m.ReadU16(c.A0 + 980u);
        m.WriteU16(c.A1 + 0u, (ushort)c.V0);
        c.V0 = (uint)m.ReadU16(c.A0 + 986u);
        m.WriteU16(c.A1 + 6u, (ushort)c.V0);
        c.V0 = (uint)m.ReadU16(c.A0 + 984u);
        m.WriteU16(c.A1 + 4u, (ushort)c.V0);
    }
    
    /// <summary>
    /// Fills 25 consecutive 12-byte records at A0, one per step index 0..24, from a table of signed
    /// 16-bit entries at a fixed address. The records occupy bytes 0..299, and the three words at
    /// +300 are then cleared as a 26th all-zero record.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static void func_80016AD4(CpuContext c, IMemory m) {
        c.T1 = 1024u;
        c.A3 = 0u;
        // T2 is a multiply-high reciprocal: HI of (A3<<12)·T2, shifted right by 2 and corrected
        // for sign, equals (A3·4096)/24. For A3 = 3 this gives 12288/24 = 512.
        c.T2 = 715784192u;
        c.T2 = c.T2 | 43691u;
        c.V0 = 2148073472u;
        c.T0 = c.V0 + 12624u;
        c.A1 = c.A0;
        while (true) {
            c.V0 = c.A3 << 12;
            long a = (long)((int)c.V0) * (long)((int)c.T2);
            c.LO = (uint)a;
            c.HI = (uint)(a >> 32);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.HI;
            c.V1 = (uint)((int)c.V1 >> 2);
            c.V1 = c.V1 - c.V0;
            // Masking wraps the index into 0..4095; A3 = 24 gives 4096, which becomes 0, so the
            // last record repeats the first.
            c.V1 = c.V1 & 4095u;
            // The value for the record's +0 word is read 1024 entries past the index; the value
            // for +8 is read at the index itself.
            c.V0 = c.V1 + 1024u;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.T0;
            c.V0 = (uint)((short)m.ReadU16(c.V0));
            long b = (long)((int)c.T1) * (long)((int)c.V0);
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 + c.T0;
            c.A2 = c.LO;
            c.V0 = (uint)((short)m.ReadU16(c.V1));
            long e = (long)((int)c.T1) * (long)((int)c.V0);
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            c.A3 = c.A3 + 1u;
            m.WriteU32(c.A1 + 4u, 0u);
            // Each entry is scaled as ((entry·1024)>>12)<<8; for entry 4096 that is 1024<<8 =
            // 262144. The +4 word is always zero.
            c.V0 = (uint)((int)c.A2 >> 12);
            c.V0 = c.V0 << 8;
            m.WriteU32(c.A1 + 0u, c.V0);
            c.V1 = c.LO;
            c.V0 = (uint)((int)c.V1 >> 12);
            c.V0 = c.V0 << 8;
            m.WriteU32(c.A1 + 8u, c.V0);
            // The exit test runs after A3 is incremented, so exactly 25 records are written before
            // the loop stops.
            c.V0 = (uint)(((int)c.A3 < 25) ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.A1 = c.A1 + 12u;
            Irq.Poll(c, m);
        }
        c.A1 = c.A1 + 12u;
        m.WriteU32(c.A0 + 308u, 0u);
        m.WriteU32(c.A0 + 304u, 0u);
        m.WriteU32(c.A0 + 300u, 0u);
    }
    
    /// <summary>
    /// Runs a setup call, then emits 24 records through dispatched calls. Each record holds a
    /// header word, a fixed vertex at base+200 (entry 25 of an 8-byte-stride array at the base),
    /// and points i and i+1 of that array.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static void func_80016B7C(CpuContext c, IMemory m) {
        c.SP = c.SP - 48u;
        c.V0 = c.A0;
        m.WriteU32(c.SP + 40u, c.S6);
        c.S6 = c.A1;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = 528482304u;
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.S2;
        c.S4 = c.S4 | 200u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 48u;
        m.WriteU32(c.SP + 44u, c.RA);
        m.WriteU32(c.SP + 36u, c.S5);
        m.WriteU32(c.SP + 28u, c.S3);
        // S0 becomes the header's top byte: 48 when A3 is zero, and 50 otherwise.
        if (c.A3 == 0u) {
            m.WriteU32(c.SP + 20u, c.S1);
        } else {
            m.WriteU32(c.SP + 20u, c.S1);
            c.S0 = 50u;
        }
        c.A0 = c.A2 + 8u;
        c.A1 = 528482304u;
        c.A2 = c.V0;
        c.A3 = 26u;
        c.RA = 2147576788u;
        Dispatcher.Call(c, m, 2148001248u);
        c.S3 = 0u;
        c.V1 = c.S0 << 24;
        // SP+64 is the caller's SP+16, so this reads a fifth, stack-passed argument that fills the
        // header's low 24 bits.
        c.V0 = m.ReadU32(c.SP + 64u);
        c.S1 = 528482304u;
        c.S1 = c.S1 | 2u;
        c.S5 = c.V1 | c.V0;
        while (true) {
            c.V0 = (uint)m.ReadU16(c.S4 + 4u);
            c.V1 = (uint)((short)m.ReadU16(c.S1 + 2u));
            c.V0 = c.V0 << 16;
            c.S0 = (uint)((int)c.V0 >> 16);
            // S0 ends as the signed maximum of the third halfword of the three vertices, for
            // example max(5, 9, 7) = 9.
            c.V0 = ((int)c.S0 < (int)c.V1) ? 1u : 0u;
            if (c.V0 != 0u) {
                c.S0 = c.V1;
            }
            c.V1 = (uint)((short)m.ReadU16(c.S1 + 10u));
            c.V0 = ((int)c.S0 < (int)c.V1) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.S0 = c.S0 << 2;
            } else {
                c.S0 = c.S0 << 2;
                c.S0 = c.V1;
                c.S0 = c.S0 << 2;
            }
            // The maximum is used as a 4-byte-stride index into the table at S6; an index of 9
            // selects S6+36.
            c.S0 = c.S6 + c.S0;
            c.A0 = c.S0;
            c.RA = 2147576884u;
            // The call receives the table slot in A0 and returns in V0 the address of the 24-byte
            // record that the following stores fill.
            Dispatcher.Call(c, m, 2148001544u);
            m.WriteU32(c.V0 + 0u, c.S5);
            c.V1 = (uint)m.ReadU16(c.S4 + 0u);
            m.WriteU16(c.V0 + 4u, (ushort)c.V1);
            c.V1 = (uint)m.ReadU16(c.S4 + 2u);
            c.A0 = c.S0;
            m.WriteU32(c.V0 + 8u, 0u);
            m.WriteU16(c.V0 + 6u, (ushort)c.V1);
            c.V1 = (uint)m.ReadU16(c.S2 + 0u);
            c.A1 = 512u;
            m.WriteU16(c.V0 + 12u, (ushort)c.V1);
            c.V1 = (uint)m.ReadU16(c.S1 + 0u);
            // S2 and S1 advance by one 8-byte point between reads, so offsets +12/+14 take point i
            // and offsets +20/+22 take point i+1.
            c.S2 = c.S2 + 8u;
            m.WriteU32(c.V0 + 16u, 0u);
            m.WriteU16(c.V0 + 14u, (ushort)c.V1);
            c.V1 = (uint)m.ReadU16(c.S2 + 0u);
            c.S1 = c.S1 + 8u;
            m.WriteU16(c.V0 + 20u, (ushort)c.V1);
            c.V1 = (uint)m.ReadU16(c.S1 + 0u);
            c.S3 = c.S3 + 1u;
            m.WriteU16(c.V0 + 22u, (ushort)c.V1);
            c.RA = 2147576972u;
            // The completed record is passed on, with the table slot in A0 and 512 in A1.
            Dispatcher.Call(c, m, 2147998276u);
            c.V0 = (uint)(((int)c.S3 < 24) ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            Irq.Poll(c, m);
        }
        c.RA = m.ReadU32(c.SP + 44u);
        c.S6 = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
        return;
    }
    
    /// <summary>
    /// Uploads two areas for slot A1 of the record at A0. A non-negative A2 picks a sub-block
    /// through the offset table at word +4; a negative A2 uses the pointer at +40 instead.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static void func_80016CC0(CpuContext c, IMemory m) {
        c.SP = c.SP - 56u;
        m.WriteU32(c.SP + 40u, c.S4);
        c.S4 = c.A0;
        m.WriteU32(c.SP + 48u, c.S6);
        c.S6 = c.A1;
        m.WriteU32(c.SP + 44u, c.S5);
        m.WriteU32(c.SP + 52u, c.RA);
        m.WriteU32(c.SP + 36u, c.S3);
        m.WriteU32(c.SP + 32u, c.S2);
        m.WriteU32(c.SP + 28u, c.S1);
        m.WriteU32(c.SP + 24u, c.S0);
        c.S1 = (uint)((short)m.ReadU16(c.S4 + 0u));
        if ((int)c.A2 >= 0) {
            c.S5 = c.S6 << 7;
            c.V0 = m.ReadU32(c.S4 + 4u);
            c.V1 = c.A2 << 2;
            c.V1 = c.V0 + c.V1;
            c.V1 = m.ReadU32(c.V1 + 4u);
            c.S3 = c.V0 + c.V1;
            c.S2 = c.S1 & 15u;
        } else {
            c.S5 = c.S6 << 7;
            c.S3 = m.ReadU32(c.S4 + 40u);
            c.S2 = c.S1 & 15u;
        }
        // Bits 0–3 of the halfword at +0 set x in steps of 64, and bit 4 adds 256 to y. For 0x13
        // with slot 1, x is 192 and y is 256+128 = 384.
        c.S2 = c.S2 << 6;
        c.S1 = c.S1 & 16u;
        c.S1 = c.S1 << 4;
        c.V0 = c.S1 + c.S5;
        c.S0 = c.S3 + 8u;
        m.WriteU16(c.SP + 16u, (ushort)c.S2);
        m.WriteU16(c.SP + 18u, (ushort)c.V0);
        c.V0 = (uint)m.ReadU16(c.S0 + 8u);
        c.A0 = c.S3;
        m.WriteU16(c.SP + 20u, (ushort)c.V0);
        c.V0 = (uint)m.ReadU16(c.S0 + 10u);
        c.A1 = c.SP + 16u;
        m.WriteU16(c.SP + 22u, (ushort)c.V0);
        // The four-halfword rectangle at SP+16 holds x, y, then the width and height read from the
        // sub-block at +16 and +18.
        c.RA = 2147577176u;
        Dispatcher.Call(c, m, 2147990556u);
        // The second rectangle lies one row lower (y+1). Its size is read from the area located by
        // adding the word at sub-block +8 to sub-block +8.
        c.V0 = c.S5 + 1u;
        c.V1 = m.ReadU32(c.S3 + 8u);
        c.S1 = c.S1 + c.V0;
        m.WriteU16(c.SP + 16u, (ushort)c.S2);
        m.WriteU16(c.SP + 18u, (ushort)c.S1);
        c.S0 = c.S0 + c.V1;
        c.V0 = (uint)m.ReadU16(c.S0 + 8u);
        c.A0 = c.S3;
        m.WriteU16(c.SP + 20u, (ushort)c.V0);
        c.V0 = (uint)m.ReadU16(c.S0 + 10u);
        c.A1 = c.SP + 16u;
        m.WriteU16(c.SP + 22u, (ushort)c.V0);
        c.RA = 2147577228u;
        Dispatcher.Call(c, m, 2147990616u);
        // Stores the second area's width times 4 and its height in the slot's halfwords at +10 and
        // +14. It then sets byte +28 to 1 and clears byte +34.
        c.V1 = c.S6 << 1;
        c.V0 = (uint)m.ReadU16(c.S0 + 8u);
        c.V1 = c.S4 + c.V1;
        c.V0 = c.V0 << 2;
        m.WriteU16(c.V1 + 10u, (ushort)c.V0);
        c.V0 = (uint)m.ReadU16(c.S0 + 10u);
        m.WriteU16(c.V1 + 14u, (ushort)c.V0);
        c.V1 = c.S4 + c.S6;
        c.V0 = 1u;
        m.WriteU8(c.V1 + 28u, (byte)c.V0);
        m.WriteU8(c.V1 + 34u, 0);
        c.RA = m.ReadU32(c.SP + 52u);
        c.S6 = m.ReadU32(c.SP + 48u);
        c.S5 = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 56u;
        return;
    }
    
    /// <summary>
    /// For each slot 0 and 1 whose byte at +34 is nonzero, dispatches to address 0x80016CC0 with A0
    /// = record, A1 = slot and A2 = the slot's signed halfword at +30. This matches func_80016CC0's
    /// parameters.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static void func_80016DE4(CpuContext c, IMemory m) {
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A0;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 0u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.S3;
        m.WriteU32(c.SP + 32u, c.RA);
        while (true) {
            c.V0 = c.S3 + c.S0;
            c.V0 = (uint)((sbyte)m.ReadU8(c.V0 + 34u));
            if (c.V0 != 0u) {
                c.A2 = (uint)((short)m.ReadU16(c.S1 + 30u));
                // A negative halfword sets S2 for good. Once set, it applies to slot 1 as well; a
                // nonzero A1 from the caller enables the call for both slots from the start.
                if ((int)c.A2 < 0) {
                    c.S2 = 1u;
                }
                if (c.S2 == 0u) {
                    c.A0 = c.S3;
                } else {
                    c.A0 = c.S3;
                    c.A1 = c.S0;
                    c.RA = 2147577412u;
                    Dispatcher.Call(c, m, 2147577024u);
                }
            }
            c.S0 = c.S0 + 1u;
            c.V0 = (uint)(((int)c.S0 < 2) ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.S1 = c.S1 + 2u;
            Irq.Poll(c, m);
        }
        c.S1 = c.S1 + 2u;
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        return;
    }
    
    /// <summary>
    /// Sets the halfword at +0, the pointer words at +4 and +40, and clears bytes +38 and +39. It
    /// then dispatches to address 0x80016EA0 to reset both slots.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static void func_80016E70(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        m.WriteU16(c.A0 + 0u, (ushort)c.A1);
        m.WriteU32(c.A0 + 4u, c.A2);
        m.WriteU32(c.A0 + 40u, c.A3);
        m.WriteU8(c.A0 + 38u, 0);
        m.WriteU8(c.A0 + 39u, 0);
        c.RA = 2147577488u;
        Dispatcher.Call(c, m, 2147577504u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }
    
    /// <summary>
    /// Clears each slot's key word at +20, its byte at +28 and its byte at +34. It then resets the
    /// slot selector at +8 and the state byte at +37.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static void func_80016EA0(CpuContext c, IMemory m) {
        c.V1 = 0u;
        c.A1 = c.A0;
        while (true) {
            m.WriteU32(c.A1 + 20u, 0u);
            c.V0 = c.A0 + c.V1;
            c.V1 = c.V1 + 1u;
            m.WriteU8(c.V0 + 28u, 0);
            m.WriteU8(c.V0 + 34u, 0);
            c.V0 = (uint)(((int)c.V1 < 2) ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.A1 = c.A1 + 4u;
            Irq.Poll(c, m);
        }
        c.A1 = c.A1 + 4u;
        // If byte +38 is set, byte +39 is raised so that func_80016FD0 sees both flags and clears
        // them.
        c.V0 = (uint)((sbyte)m.ReadU8(c.A0 + 38u));
        if (c.V0 == 0u) {
            m.WriteU8(c.A0 + 8u, 0);
        } else {
            m.WriteU8(c.A0 + 8u, 0);
            c.V0 = 1u;
            m.WriteU8(c.A0 + 39u, (byte)c.V0);
        }
        m.WriteU8(c.A0 + 37u, 0);
        return;
    }
    
    /// <summary>
    /// Switches the selector at +8 to the other slot, then stores key A2 and value A1 there unless
    /// that slot already holds the same key with byte +28 nonzero.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static void func_80016EE8(CpuContext c, IMemory m) {
        c.SP = c.SP - 48u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 36u, c.S5);
        m.WriteU32(c.SP + 40u, c.RA);
        m.WriteU32(c.SP + 32u, c.S4);
        m.WriteU32(c.SP + 28u, c.S3);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 16u, c.S0);
        c.V0 = (uint)((sbyte)m.ReadU8(c.S1 + 8u));
        c.S4 = c.A2;
        // (selector+1)&1 alternates the slot: 0 becomes 1 and 1 becomes 0. The switch happens even
        // when the store is skipped.
        c.V0 = c.V0 + 1u;
        c.S0 = c.V0 & 1u;
        c.S2 = c.S1 + c.S0;
        c.V0 = c.S0 << 2;
        c.S3 = c.S1 + c.V0;
        m.WriteU8(c.S1 + 8u, (byte)c.S0);
        c.V1 = (uint)((sbyte)m.ReadU8(c.S2 + 28u));
        c.V0 = m.ReadU32(c.S3 + 20u);
        // The store is skipped only when both conditions hold: any nonzero +28 byte, and an XOR of
        // zero, which means the keys are equal.
        c.V1 = (0u < c.V1) ? 1u : 0u;
        c.V0 = c.V0 ^ c.S4;
        c.V0 = (uint)((c.V0 < 1u) ? 1 : 0);
        c.V1 = c.V1 & c.V0;
        if (c.V1 != 0u) {
            c.S5 = c.A1;
        } else {
            c.S5 = c.A1;
            c.RA = 2147577684u;
            Dispatcher.Call(c, m, 2147577780u);
            m.WriteU8(c.S2 + 28u, 0);
            // A non-negative value marks the slot active (+34 = 1) and stores the value at +30. A
            // negative value stores 0xFFFF and sets state byte +37 to 1 instead.
            if ((int)c.S5 >= 0) {
                m.WriteU32(c.S3 + 20u, c.S4);
                c.V0 = 1u;
                m.WriteU8(c.S2 + 34u, (byte)c.V0);
                c.V0 = c.S0 << 1;
                c.V0 = c.S1 + c.V0;
                m.WriteU16(c.V0 + 30u, (ushort)c.S5);
            } else {
                m.WriteU32(c.S3 + 20u, c.S4);
                c.V0 = 1u;
                m.WriteU8(c.S1 + 37u, (byte)c.V0);
                c.V0 = c.S0 << 1;
                c.V0 = c.S1 + c.V0;
                c.V1 = uint.MaxValue;
                m.WriteU16(c.V0 + 30u, (ushort)c.V1);
            }
        }
        c.RA = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
        return;
    }
    
    /// <summary>
    /// Same tail as func_80016EA0: raises +39 when +38 is set and clears state byte +37. It returns
    /// 1 in V0 in both branches.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static void func_80016FB4(CpuContext c, IMemory m) {
        c.V0 = (uint)((sbyte)m.ReadU8(c.A0 + 38u));
        if (c.V0 == 0u) {
            c.V0 = 1u;
        } else {
            c.V0 = 1u;
            m.WriteU8(c.A0 + 39u, (byte)c.V0);
        }
        m.WriteU8(c.A0 + 37u, 0);
        return;
    }
    
    /// <summary>
    /// Advances the state byte at +37 of the record at A0, using the area at A1+548 of a second
    /// structure.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static void func_80016FD0(CpuContext c, IMemory m) {
        c.SP = c.SP - 48u;
        m.WriteU32(c.SP + 32u, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 28u, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 40u, c.RA);
        m.WriteU32(c.SP + 36u, c.S3);
        m.WriteU32(c.SP + 24u, c.S0);
        c.V0 = (uint)m.ReadU8(c.S2 + 38u);
        c.V1 = (uint)m.ReadU8(c.S2 + 39u);
        // This is a bitwise AND of the two bytes, so the shared flags are cleared only when +38
        // and +39 have a set bit in common.
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0u) {
            c.S3 = c.S1 + 548u;
        } else {
            c.S3 = c.S1 + 548u;
            m.WriteU8(c.S1 + 548u, 0);
            m.WriteU8(c.S3 + 1u, 0);
            m.WriteU8(c.S2 + 39u, 0);
            m.WriteU8(c.S1 + 550u, 0);
            m.WriteU8(c.S2 + 38u, 0);
        }
        // The state is read as a signed byte. State 2 is handled first; states above 2 follow, and
        // states below 2 come last.
        c.V1 = (uint)((sbyte)m.ReadU8(c.S2 + 37u));
        c.S0 = 2u;
        if (c.V1 == c.S0) {
            c.V0 = ((int)c.V1 < 3) ? 1u : 0u;
            c.V0 = (uint)((sbyte)m.ReadU8(c.S2 + 8u));
            c.V0 = c.V0 << 2;
            c.V0 = c.S2 + c.V0;
            c.A0 = m.ReadU32(c.V0 + 20u);
            c.RA = 2147578020u;
            Dispatcher.Call(c, m, 2147866960u);
            c.S0 = (uint)m.ReadU16(c.V0 + 6u);
            c.S0 = c.S0 + 1u;
            c.A0 = c.S0;
            c.RA = 2147578040u;
            Dispatcher.Call(c, m, 2147866444u);
            c.V1 = 2149384192u;
            // S1 is overwritten here with a global base plus an offset; S3 was derived from the
            // original S1 earlier, so it must be computed first.
            c.S1 = m.ReadU32(c.V1 - 27672u);
            c.A0 = c.S0;
            c.S1 = c.S1 + c.V0;
            c.RA = 2147578060u;
            Dispatcher.Call(c, m, 2147866524u);
            c.A0 = c.S3;
            c.A2 = c.S1;
            c.A1 = m.ReadU32(c.S2 + 40u);
            c.A3 = c.V0;
            c.RA = 2147578080u;
            Dispatcher.Call(c, m, 2147571776u);
            if (c.V0 != 0u) {
                c.V0 = (uint)m.ReadU8(c.S2 + 37u);
                c.V0 = c.V0 + 1u;
                m.WriteU8(c.S2 + 37u, (byte)c.V0);
            }
        } else {
            c.V0 = ((int)c.V1 < 3) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = 1u;
                c.V0 = 3u;
                if (c.V1 == c.V0) {
                    c.A0 = c.S3;
                    c.A1 = c.SP + 16u;
                    c.RA = 2147578104u;
                    // State 3 polls with a buffer at SP+16. A result of 0 moves back to state 2,
                    // and a result of 2 completes the step.
                    Dispatcher.Call(c, m, 2147572064u);
                    if (c.V0 != 0u) {
                        // On a result of 2 the state clears A1+550 and flag +38, marks the current
                        // slot active at +34, and moves to state 4. Any other nonzero result
                        // leaves everything unchanged.
                        if (c.V0 == c.S0) {
                            c.V1 = 1u;
                            m.WriteU8(c.S1 + 550u, 0);
                            c.V0 = (uint)((sbyte)m.ReadU8(c.S2 + 8u));
                            m.WriteU8(c.S2 + 38u, 0);
                            c.V0 = c.S2 + c.V0;
                            m.WriteU8(c.V0 + 34u, (byte)c.V1);
                            c.V0 = (uint)m.ReadU8(c.S2 + 37u);
                            c.V0 = c.V0 + 1u;
                            m.WriteU8(c.S2 + 37u, (byte)c.V0);
                        } else {
                            c.V1 = 1u;
                        }
                    } else {
                        m.WriteU8(c.S2 + 37u, (byte)c.S0);
                    }
                } else {
                    c.A0 = c.S3;
                    // Any state above 3 resets to 0.
                    m.WriteU8(c.S2 + 37u, 0);
                }
            } else {
                c.V0 = 1u;
                // State 1 waits until both byte +39 and A1+550 are zero. It then sets A1+550 and
                // +38 to 1 and moves to state 2; states 0 and negative reset to 0.
                if (c.V1 == c.V0) {
                    c.V0 = (uint)((sbyte)m.ReadU8(c.S2 + 39u));
                    if (c.V0 == 0u) {
                        c.V0 = (uint)((sbyte)m.ReadU8(c.S1 + 550u));
                        if (c.V0 == 0u) {
                            m.WriteU8(c.S1 + 550u, (byte)c.V1);
                            c.V0 = (uint)m.ReadU8(c.S2 + 37u);
                            m.WriteU8(c.S2 + 38u, (byte)c.V1);
                            c.V0 = c.V0 + 1u;
                            m.WriteU8(c.S2 + 37u, (byte)c.V0);
                        }
                    }
                } else {
                    m.WriteU8(c.S2 + 37u, 0);
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 48u;
        return;
    }
}
