/*
 * Five routines run against an emulated CPU register context c and memory m, all using one
 * convention: arguments go in A0–A3 with an extra one stored at SP+0x10, results come back in V0,
 * RA is loaded before every Dispatcher.Call, and callee-saved registers are spilled to a frame
 * carved from SP and restored before return. func_80015F4C fills a local structure at SP+0x18 from
 * the object in A0 and a global pointer, then makes a chain of dispatched calls whose arguments
 * depend on a global flag byte. func_80016254 uses that same byte to pick one of eight 3655-byte
 * records from a stack buffer filled by a call, and copies it to a fixed global address;
 * func_8001636C runs it and then one more routine. func_80016394 initialises a record from a
 * source record, including a counter at +0x10 set to -1, and func_800163C8 advances that counter.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

/// <summary>
/// Contains all the translated recompiled functions for GT2.
/// </summary>
public static partial class GranTurismo2
{
    
    // Function: func_80015F4C
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80015F4C(CpuContext c, IMemory m)
    {
        c.SP -= 0x78;
        // S4 is saved before it is reused to hold the incoming A0 object for the whole function;
        // S6 later holds that object plus 0x10.
        m.WriteU32(c.SP + 0x68, c.S4);
        c.S4 = c.A0;
        c.V1 = 37879808u;
        c.V1 |= 13866u;
        c.A0 = c.SP + 0x18;
        c.V0 = 2148204544u;
        m.WriteU32(c.SP + 0x64, c.S3);
        // S3 holds a pointer read from a fixed global word; every later S3+offset access goes
        // through this object.
        c.S3 = m.ReadU32(c.V0 - 29224u);
        c.V0 = 33554432u;
        // The caller's RA must be saved here because each dispatched call below overwrites RA.
        m.WriteU32(c.SP + 0x74, c.RA);
        m.WriteU32(c.SP + 0x70, c.S6);
        m.WriteU32(c.SP + 0x6C, c.S5);
        m.WriteU32(c.SP + 0x60, c.S2);
        m.WriteU32(c.SP + 0x5C, c.S1);
        m.WriteU32(c.SP + 0x58, c.S0);
        // These two constant words at SP+0x48 and SP+0x4C are the inputs passed to the 2147923272
        // calls later on. They only matter when the S5 branch runs.
        m.WriteU32(c.SP + 0x48, c.V0);
        m.WriteU32(c.SP + 0x4C, c.V1);
        c.A1 = (uint)(short)m.ReadU16(c.S3 + 0x2C);
        c.S6 = c.S4 + 0x10;
        c.RA = 2147573664u;
        Dispatcher.Call(c, m, 2147921000u);
        c.A0 = c.SP + 0x18;
        c.A1 = 2148204544u;
        c.A1 -= 29200;
        c.RA = 2147573680u;
        Dispatcher.Call(c, m, 2147998336u);
        c.A1 = 4288610304u;
        c.A1 |= 65535u;
        c.A0 = 39583744u;
        c.A0 |= 21064;
        c.S0 = c.SP + 0x18;
        // The word at local+0xC has its bits 21–22 forced to 01. The AND mask 0xFF9FFFFF clears
        // 0x600000, and the OR then sets 0x200000, so a field holding 0x600000 ends up holding
        // 0x200000.
        c.V1 = m.ReadU32(c.S0 + 0xC);
        c.V0 = 1u;
        m.WriteU8(c.S0 + 0x1C, (byte)(c.V0 & 0xFF));
        c.V0 = 2097152u;
        m.WriteU32(c.S0 + 0x10, c.S4);
        // local+0x14 starts with this constant; the S5 branch later overwrites it with the result
        // of the first 2147923272 call.
        m.WriteU32(c.S0 + 0x14, c.A0);
        c.V1 &= c.A1;
        c.V1 |= c.V0;
        c.V0 = 2149384192u;
        m.WriteU32(c.S0 + 0xC, c.V1);
        // This flag byte at a fixed address chooses between two call sequences here, and it also
        // selects the record index in func_80016254.
        c.V0 = (uint)(m.ReadU8(c.V0 - 26400u));
        // When the flag is nonzero, each call gets the local structure at SP+0x18 with 1 as the
        // extra argument. In the else path, the calls go to a different routine with the object S4
        // and a constant extra argument instead. The A3 values there are 16 lower (258/294 against
        // 274/310).
        if (c.V0 != 0)
        {
            c.S1 = 1;
            c.A0 = c.S0;
            c.A2 = 176u;
            m.WriteU32(c.SP + 0x10, c.S1);
            c.A1 = m.ReadU32(c.S3 + 0x24);
            c.A3 = 274u;
            c.RA = 2147573844u;
            Dispatcher.Call(c, m, 2147921332u);
            c.A0 = c.S0;
            c.A2 = 176u;
            m.WriteU32(c.SP + 0x10, c.S1);
            c.A1 = m.ReadU32(c.S3 + 0x28);
            c.A3 = 310u;
            c.RA = 2147573868u;
            Dispatcher.Call(c, m, 2147921332u);
            // Both paths leave S0 = S3+0x30, so the code after the branch does not depend on which
            // one ran.
            c.S0 = c.S3 + 0x30;
        }
        else
        {
            c.S1 = 1;
            c.S0 = 39845888u;
            c.S0 |= 24672;
            c.A0 = c.S4;
            c.A2 = 176u;
            m.WriteU32(c.SP + 0x10, c.S0);
            c.A1 = m.ReadU32(c.S3 + 0x24);
            c.A3 = 258u;
            c.RA = 2147573788u;
            Dispatcher.Call(c, m, 2147562252u);
            c.A0 = c.S4;
            c.A2 = 176u;
            m.WriteU32(c.SP + 0x10, c.S0);
            c.A1 = m.ReadU32(c.S3 + 0x28);
            c.A3 = 294u;
            c.RA = 2147573812u;
            Dispatcher.Call(c, m, 2147562252u);
            c.S0 = c.S3 + 0x30;
        }
        c.A0 = c.S0;
        c.RA = 2147573880u;
        Dispatcher.Call(c, m, 2147925684u);
        c.S5 = c.V0;
        c.S2 = c.SP + 0x48;
        // S5 holds the result of the call on S3+0x30; when it is zero, this whole sequence is
        // skipped and control goes straight to the five 2147935672 calls.
        if (c.S5 != 0)
        {
            c.A0 = c.S2;
            c.A1 = c.SP + 0x4C;
            c.A2 = c.S5;
            c.A3 = 128u;
            c.RA = 2147573912u;
            Dispatcher.Call(c, m, 2147923272u);
            c.A0 = c.SP + 0x18;
            c.A1 = 2149318656u;
            c.A1 -= 26004;
            c.A2 = 20u;
            c.A3 = 138u;
            m.WriteU32(c.A0 + 0x14, c.V0);
            m.WriteU32(c.SP + 0x10, 0);
            c.RA = 2147573944u;
            Dispatcher.Call(c, m, 2147921040u);
            c.A0 = c.S0;
            c.A1 = c.S4;
            c.A2 = 16u;
            c.A3 = 122u;
            c.RA = 2147573964u;
            Dispatcher.Call(c, m, 2147925748u);
            c.A0 = c.S4;
            c.A1 = 544u;
            c.RA = 2147573976u;
            Dispatcher.Call(c, m, 2147998276u);
            // The object at S3+0x4C is passed twice with halfword +8 at 176 and halfword +0xA
            // first at 198, then at 110. The second pair of stores is required because the callee
            // may change those fields.
            c.S0 = c.S3 + 0x4C;
            c.A0 = c.S0;
            c.A1 = c.S4;
            c.S1 = 176u;
            c.V0 = 198u;
            m.WriteU16(c.S0 + 0x8, (ushort)(c.S1 & 0xFFFF));
            m.WriteU16(c.S0 + 0xA, (ushort)(c.V0 & 0xFFFF));
            c.RA = 2147574008u;
            Dispatcher.Call(c, m, 2147925256u);
            c.A0 = c.S0;
            c.A1 = c.S4;
            c.V0 = 110u;
            m.WriteU16(c.A0 + 0x8, (ushort)(c.S1 & 0xFFFF));
            m.WriteU16(c.A0 + 0xA, (ushort)(c.V0 & 0xFFFF));
            c.RA = 2147574032u;
            Dispatcher.Call(c, m, 2147925256u);
            c.A0 = c.S4;
            c.A1 = 544u;
            c.RA = 2147574044u;
            Dispatcher.Call(c, m, 2147998276u);
            c.V1 = 39452672u;
            c.V1 |= 23130;
            c.V0 = 34865152u;
            c.V0 |= 5140;
            c.A0 = c.S2;
            c.A1 = c.SP + 0x50;
            c.A2 = c.S5;
            c.A3 = 128u;
            m.WriteU32(c.SP + 0x54, c.V0);
            c.V0 = 352u;
            // The structure at SP+0x38 is built as halfwords 0, 110, 352, 88 followed by two words
            // at +0x40 and +0x44. Those words come from the next two 2147923272 calls, which use
            // the words at SP+0x50 and SP+0x54 as inputs. S6 is then passed along with this
            // structure.
            m.WriteU16(c.SP + 0x3C, (ushort)(c.V0 & 0xFFFF));
            c.V0 = 110u;
            m.WriteU16(c.SP + 0x3A, (ushort)(c.V0 & 0xFFFF));
            c.V0 = 88u;
            m.WriteU32(c.SP + 0x50, c.V1);
            m.WriteU16(c.SP + 0x38, (ushort)0);
            m.WriteU16(c.SP + 0x3E, (ushort)(c.V0 & 0xFFFF));
            c.RA = 2147574116u;
            Dispatcher.Call(c, m, 2147923272u);
            c.A0 = c.S2;
            c.A1 = c.SP + 0x54;
            c.A2 = c.S5;
            c.A3 = 128u;
            m.WriteU32(c.SP + 0x40, c.V0);
            c.RA = 2147574140u;
            Dispatcher.Call(c, m, 2147923272u);
            c.A0 = c.S6;
            c.A1 = c.SP + 0x38;
            m.WriteU32(c.SP + 0x44, c.V0);
            c.RA = 2147574156u;
            Dispatcher.Call(c, m, 2147923684u);
            c.A0 = c.S6;
            c.A1 = 512u;
            c.RA = 2147574168u;
            Dispatcher.Call(c, m, 2147998276u);
        }
        // The same routine runs on sub-objects of S3 spaced 0x98 bytes apart (0x60, 0xF8, 0x190,
        // 0x228), each with S4 and the local structure. The fifth one, at 0x2C0, runs only after
        // the two fixed-address calls.
        c.A0 = c.S3 + 0x60;
        c.A1 = c.S4;
        c.A2 = c.SP + 0x18;
        c.RA = 2147574184u;
        Dispatcher.Call(c, m, 2147935672u);
        c.A0 = c.S3 + 0xF8;
        c.A1 = c.S4;
        c.A2 = c.SP + 0x18;
        c.RA = 2147574200u;
        Dispatcher.Call(c, m, 2147935672u);
        c.A0 = c.S3 + 0x190;
        c.A1 = c.S4;
        c.A2 = c.SP + 0x18;
        c.RA = 2147574216u;
        Dispatcher.Call(c, m, 2147935672u);
        c.A0 = c.S3 + 0x228;
        c.A1 = c.S4;
        c.A2 = c.SP + 0x18;
        c.RA = 2147574232u;
        Dispatcher.Call(c, m, 2147935672u);
        c.A0 = 2147811328u;
        c.A0 -= 18684;
        c.A1 = c.S4;
        c.A2 = c.SP + 0x18;
        c.RA = 2147574252u;
        Dispatcher.Call(c, m, 2147932920u);
        c.A0 = c.S4;
        c.A1 = 32u;
        c.RA = 2147574264u;
        Dispatcher.Call(c, m, 2147998276u);
        c.A0 = 2147811328u;
        c.A0 -= 18652;
        c.A1 = c.S6;
        c.RA = 2147574280u;
        Dispatcher.Call(c, m, 2147931404u);
        c.A0 = c.S3 + 0x2C0;
        c.A1 = c.S4;
        c.A2 = c.SP + 0x18;
        c.RA = 2147574296u;
        Dispatcher.Call(c, m, 2147935672u);
        c.A0 = 2u;
        c.V0 = m.ReadU32(c.S3 + 4u);
        c.A1 = c.S4;
        c.RA = 2147574316u;
        // This is an indirect call through the word at S3+4, with A0 = 2 and A1 = the object S4.
        Dispatcher.Call(c, m, c.V0);
        c.RA = m.ReadU32(c.SP + 0x74);
        c.S6 = m.ReadU32(c.SP + 0x70);
        c.S5 = m.ReadU32(c.SP + 0x6C);
        c.S4 = m.ReadU32(c.SP + 0x68);
        c.S3 = m.ReadU32(c.SP + 0x64);
        c.S2 = m.ReadU32(c.SP + 0x60);
        c.S1 = m.ReadU32(c.SP + 0x5C);
        c.S0 = m.ReadU32(c.SP + 0x58);
        c.SP = c.SP + 0x78;
        return;
    }

    // Function: func_80016254
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80016254(CpuContext c, IMemory m)
    {
        // The 0x7250-byte frame holds a buffer from SP+0x10 up to the saved RA at SP+0x7248. That
        // is 29240 bytes, exactly eight records of 3655 bytes.
        c.SP -= 0x7250;
        c.A0 = 2147614720u;
        c.A0 += 0x1104;
        m.WriteU32(c.SP + 0x7248, c.RA);
        // The stack buffer is passed as the second argument to this call, and the record copied
        // below is read from that buffer.
        c.A1 = c.SP + 0x10;
        c.RA = 2147574380u;
        Dispatcher.Call(c, m, 2148020140u);
        c.A0 = 2149318656u;
        c.V0 = 2149384192u;
        c.V1 = (uint)(m.ReadU8(c.V0 - 26400u));
        c.A0 -= 27088;
        // This shift/add chain computes index × 3655 without a multiply: 7×, 56×, 57×, 456×, 457×,
        // 3656×, 3655×. An index of 2 gives offset 7310 from SP+0x10, and index 7 gives 25585, the
        // last record that fits.
        c.V0 = c.V1 << 3;
        c.V0 -= c.V1;
        c.V0 <<= 3;
        c.V0 += c.V1;
        c.V0 <<= 3;
        c.V0 += c.V1;
        c.V0 <<= 3;
        c.V0 -= c.V1;
        c.V1 = c.SP + 0x10;
        c.V1 += c.V0;
        // Word copies are used only when both source and destination are 4-byte aligned. Otherwise
        // each word is moved with left/right partial accesses.
        c.V0 = c.V1 | c.A0;
        c.V0 &= 3u;
        if (c.V0 == 0)
        {
            // The loop moves 3648 bytes as 228 blocks of 16. The destination is advanced only when
            // the loop continues, so after it ends A0 still points at the last block written.
            c.V0 = c.V1 + 3648u;
            while (true)
            {
                c.A2 = m.ReadU32(c.V1 + 0u);
                c.A3 = m.ReadU32(c.V1 + 4u);
                c.T0 = m.ReadU32(c.V1 + 8u);
                c.T1 = m.ReadU32(c.V1 + 12u);
                m.WriteU32(c.A0 + 0u, c.A2);
                m.WriteU32(c.A0 + 4u, c.A3);
                m.WriteU32(c.A0 + 8u, c.T0);
                m.WriteU32(c.A0 + 12u, c.T1);
                c.V1 += 16u;
                if (c.V1 == c.V0)
                {
                    break;
                }
                c.A0 += 16u;
                Irq.Poll(c, m);
            }
        }
        else
        {
            c.V0 = c.V1 + 3648u;
            while (true)
            {
                c.A2 = m.ReadWordLeft(c.A2, c.V1 + 3u);
                c.A2 = m.ReadWordRight(c.A2, c.V1 + 0u);
                c.A3 = m.ReadWordLeft(c.A3, c.V1 + 7u);
                c.A3 = m.ReadWordRight(c.A3, c.V1 + 4u);
                c.T0 = m.ReadWordLeft(c.T0, c.V1 + 11u);
                c.T0 = m.ReadWordRight(c.T0, c.V1 + 8u);
                c.T1 = m.ReadWordLeft(c.T1, c.V1 + 15u);
                c.T1 = m.ReadWordRight(c.T1, c.V1 + 12u);
                m.WriteWordLeft(c.A0 + 3u, c.A2);
                m.WriteWordRight(c.A0 + 0u, c.A2);
                m.WriteWordLeft(c.A0 + 7u, c.A3);
                m.WriteWordRight(c.A0 + 4u, c.A3);
                m.WriteWordLeft(c.A0 + 11u, c.T0);
                m.WriteWordRight(c.A0 + 8u, c.T0);
                m.WriteWordLeft(c.A0 + 15u, c.T1);
                m.WriteWordRight(c.A0 + 12u, c.T1);
                c.V1 += 16u;
                if (c.V1 == c.V0)
                {
                    break;
                }
                c.A0 += 16u;
                Irq.Poll(c, m);
            }
        }
        // This extra 16 moves A0 past the last block. The 7-byte tail (one unaligned word plus
        // three bytes) completes the 3655-byte record.
        c.A0 += 16u;
        c.A2 = m.ReadWordLeft(c.A2, c.V1 + 3u);
        c.A2 = m.ReadWordRight(c.A2, c.V1 + 0u);
        // Sign-extending these bytes has no effect, because only the low 8 bits are written back.
        c.A3 = (uint)(sbyte)m.ReadU8(c.V1 + 4u);
        c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 5u);
        c.T1 = (uint)(sbyte)m.ReadU8(c.V1 + 6u);
        m.WriteWordLeft(c.A0 + 3u, c.A2);
        m.WriteWordRight(c.A0 + 0u, c.A2);
        m.WriteU8(c.A0 + 4u, (byte)(c.A3 & 0xFF));
        m.WriteU8(c.A0 + 5u, (byte)(c.T0 & 0xFF));
        m.WriteU8(c.A0 + 6u, (byte)(c.T1 & 0xFF));
        c.RA = m.ReadU32(c.SP + 0x7248);
        c.SP = c.SP + 0x7250;
        return;
    }

    // Function: func_8001636C
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001636C(CpuContext c, IMemory m)
    {
        c.SP -= 0x18;
        m.WriteU32(c.SP + 0x10, c.RA);
        c.RA = 2147574652u;
        // The target 2147574356 is func_80016254, so the record copy finishes before the second
        // routine runs.
        Dispatcher.Call(c, m, 2147574356u);
        c.RA = 2147574660u;
        Dispatcher.Call(c, m, 2147605000u);
        c.RA = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
        return;
    }

    // Function: func_80016394
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80016394(CpuContext c, IMemory m)
    {
        // Byte 0 and halfword 2 are copied to the same offsets, and source byte 1 goes to
        // destination +8. The counter at +0x10 is reset to 0xFFFF (-1) and halfword +0x12 is set
        // to 128.
        c.V0 = (uint)(m.ReadU8(c.A1));
        m.WriteU8(c.A0 + 0u, (byte)(c.V0 & 0xFF));
        c.V0 = (uint)(short)(m.ReadU16(c.A1 + 2u));
        m.WriteU16(c.A0 + 2u, (ushort)(c.V0 & 0xFFFF));
        c.V1 = (uint)(m.ReadU8(c.A1 + 1u));
        c.V0 = unchecked((uint)-1);
        m.WriteU16(c.A0 + 0x10u, (ushort)(c.V0 & 0xFFFF));
        c.V0 = 128u;
        m.WriteU16(c.A0 + 0x12u, (ushort)(c.V0 & 0xFFFF));
        m.WriteU8(c.A0 + 8u, (byte)(c.V1 & 0xFF));
        return;
    }

    // Function: func_800163C8
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800163C8(CpuContext c, IMemory m)
    {
        c.V0 = (uint)(short)(m.ReadU16(c.A0 + 0x10u));
        c.V1 = (uint)(m.ReadU16(c.A0 + 0x10u));
        // In the negative case, values below -1 are incremented and stored, so -3 becomes -2 and
        // then -1. At exactly -1 nothing is written, so the counter stays at the value
        // func_80016394 set.
        if ((int)(c.V0) < 0)
        {
            c.V0 = (uint)((int)(c.V0) < -1 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = c.V1 + 1;
            }
            else
            {
                c.V0 = c.V1 + 1;
                m.WriteU16(c.A0 + 0x10u, (ushort)(c.V0 & 0xFFFF));
            }
            return;
        }
        c.V0 = (uint)((int)(c.V0) < -1 ? 1 : 0);
        c.V0 = c.V1 + 1;
        // A non-negative counter is incremented and then capped at 12. 5 becomes 6, 11 becomes 12,
        // and 12 becomes 13 and is written back as 12.
        m.WriteU16(c.A0 + 0x10u, (ushort)(c.V0 & 0xFFFF));
        c.V0 <<= 16;
        c.V0 = (uint)((int)(c.V0) >> 16);
        c.V0 = (uint)((int)(c.V0) < 12 ? 1 : 0);
        if (c.V0 != 0)
        {
            // V0 is 12 on both non-negative paths, so the return value does not report whether the
            // cap was applied.
            c.V0 = 12u;
        }
        else
        {
            c.V0 = 12u;
            m.WriteU16(c.A0 + 0x10u, (ushort)(c.V0 & 0xFFFF));
        }
        return;
    }
}
