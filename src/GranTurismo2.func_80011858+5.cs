/*
 * Copies a 132-byte block between a table entry and a shared buffer, derives fields from it, and
 * turns a packed 15-bit value into three halfwords. func_80011BE8 is the main path. It finds an
 * entry by two indices, loads the buffer at 0x80171034 from it with func_80011858, and may call
 * 0x8005EAC0 for slots 3 and 4. It then writes the buffer back with func_80011B0C_gt2_04.
 * func_80011CFC and func_80011D38 give a signed maximum and minimum, which func_80011D74_gt2_04
 * uses. Every routine takes arguments in A0–A2, returns in V0 and saves the S registers and RA it
 * uses in its stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Copies 132 bytes from the block at A1 to A0, then fills 24 halfwords at A0+6064..6116. For
    /// each, it passes a slot index in A0 and a halfword from the source in A1 to 0x80076F2C,
    /// treats the returned V0 as an address and stores one byte from there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011858(CpuContext c, IMemory m)
    {
        // A 32-byte frame holds S0, S1 and RA at SP+16..24, because the calls below may change
        // them; all three are restored before returning.
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        c.V1 = c.S0;
        c.V0 = c.S1;
        c.A0 = c.S1 + 128;
        m.WriteU32(c.SP + 24, c.RA);
        // V0 walks the source and V1 the destination, 16 bytes at a time. The loop stops once V0
        // reaches source+128, so eight chunks are copied and V1 is left on the last chunk rather
        // than past it.
        while (true) {
            c.A2 = m.ReadU32(c.V0);
            c.A3 = m.ReadU32(c.V0 + 4);
            c.T0 = m.ReadU32(c.V0 + 8);
            c.T1 = m.ReadU32(c.V0 + 12);
            m.WriteU32(c.V1, c.A2);
            m.WriteU32(c.V1 + 4, c.A3);
            m.WriteU32(c.V1 + 8, c.T0);
            m.WriteU32(c.V1 + 12, c.T1);
            c.V0 = c.V0 + 16;
            if (c.V0 == c.A0) {
                break;
            }
            c.V1 = c.V1 + 16;
            // Polls interrupts once per chunk, after the exit test, so the last chunk skips it.
            Irq.Poll(c, m);
        }
        // Moves V1 to destination+128 so the word at source+128 lands right after the copied
        // bytes, making 132 bytes in all.
        c.V1 = c.V1 + 16;
        c.A2 = m.ReadU32(c.V0);
        m.WriteU32(c.V1, c.A2);
        // Each group sets A0 to a slot index, A1 to a source halfword and RA to the return address
        // before dispatching. Offsets and indices follow no shared order: offset 18 pairs with
        // index 18, but offset 4 pairs with index 0.
        c.A1 = (uint)(m.ReadU16(c.S1 + 18));
        c.A0 = 18;
        c.RA = 0x800118C0;
        Dispatcher.Call(c, m, 0x80076F2C);
        // The returned V0 is used as a base address; most groups read the byte at +8, a few use
        // +4, +11 or +14.
        c.V0 = (uint)(m.ReadU8(c.V0 + 8));
        m.WriteU16(c.S0 + 6064, (ushort)c.V0);
        c.A1 = (uint)(m.ReadU16(c.S1 + 4));
        c.A0 = 0;
        c.RA = 0x800118D8;
        Dispatcher.Call(c, m, 0x80076F2C);
        c.V0 = (uint)(m.ReadU8(c.V0 + 8));
        m.WriteU16(c.S0 + 6066, (ushort)c.V0);
        c.A1 = (uint)(m.ReadU16(c.S1 + 6));
        c.A0 = 1;
        c.RA = 0x800118F0;
        Dispatcher.Call(c, m, 0x80076F2C);
        c.V0 = (uint)(m.ReadU8(c.V0 + 8));
        m.WriteU16(c.S0 + 6068, (ushort)c.V0);
        c.A1 = (uint)(m.ReadU16(c.S1 + 22));
        c.A0 = 22;
        c.RA = 0x80011908;
        Dispatcher.Call(c, m, 0x80076F2C);
        c.V0 = (uint)(m.ReadU8(c.V0 + 8));
        m.WriteU16(c.S0 + 6070, (ushort)c.V0);
        c.A1 = (uint)(m.ReadU16(c.S1 + 24));
        c.A0 = 23;
        c.RA = 0x80011920;
        Dispatcher.Call(c, m, 0x80076F2C);
        // This slot goes to 6072; 6074 is not written here, so the next slot goes to 6076.
        c.V0 = (uint)(m.ReadU8(c.V0 + 4));
        m.WriteU16(c.S0 + 6072, (ushort)c.V0);
        c.A1 = (uint)(m.ReadU16(c.S1 + 16));
        c.A0 = 17;
        c.RA = 0x80011938;
        Dispatcher.Call(c, m, 0x80076F2C);
        c.V0 = (uint)(m.ReadU8(c.V0 + 8));
        m.WriteU16(c.S0 + 6076, (ushort)c.V0);
        c.A1 = (uint)(m.ReadU16(c.S1 + 44));
        c.A0 = 15;
        c.RA = 0x80011950;
        Dispatcher.Call(c, m, 0x80076F2C);
        c.V0 = (uint)(m.ReadU8(c.V0 + 8));
        m.WriteU16(c.S0 + 6078, (ushort)c.V0);
        c.A1 = (uint)(m.ReadU16(c.S1 + 42));
        c.A0 = 14;
        c.RA = 0x80011968;
        Dispatcher.Call(c, m, 0x80076F2C);
        c.V0 = (uint)(m.ReadU8(c.V0 + 8));
        m.WriteU16(c.S0 + 6080, (ushort)c.V0);
        c.A1 = (uint)(m.ReadU16(c.S1 + 46));
        c.A0 = 16;
        c.RA = 0x80011980;
        Dispatcher.Call(c, m, 0x80076F2C);
        c.V0 = (uint)(m.ReadU8(c.V0 + 8));
        m.WriteU16(c.S0 + 6082, (ushort)c.V0);
        c.A1 = (uint)(m.ReadU16(c.S1 + 36));
        c.A0 = 10;
        c.RA = 0x80011998;
        Dispatcher.Call(c, m, 0x80076F2C);
        c.V0 = (uint)(m.ReadU8(c.V0 + 8));
        m.WriteU16(c.S0 + 6084, (ushort)c.V0);
        c.A1 = (uint)(m.ReadU16(c.S1 + 30));
        c.A0 = 7;
        c.RA = 0x800119B0;
        Dispatcher.Call(c, m, 0x80076F2C);
        c.V0 = (uint)(m.ReadU8(c.V0 + 8));
        m.WriteU16(c.S0 + 6086, (ushort)c.V0);
        c.A1 = (uint)(m.ReadU16(c.S1 + 32));
        c.A0 = 8;
        c.RA = 0x800119C8;
        Dispatcher.Call(c, m, 0x80076F2C);
        c.V0 = (uint)(m.ReadU8(c.V0 + 8));
        m.WriteU16(c.S0 + 6088, (ushort)c.V0);
        c.A1 = (uint)(m.ReadU16(c.S1 + 38));
        c.A0 = 11;
        c.RA = 0x800119E0;
        Dispatcher.Call(c, m, 0x80076F2C);
        c.V0 = (uint)(m.ReadU8(c.V0 + 8));
        m.WriteU16(c.S0 + 6090, (ushort)c.V0);
        c.A1 = (uint)(m.ReadU16(c.S1 + 34));
        c.A0 = 9;
        c.RA = 0x800119F8;
        Dispatcher.Call(c, m, 0x80076F2C);
        c.V0 = (uint)(m.ReadU8(c.V0 + 8));
        m.WriteU16(c.S0 + 6092, (ushort)c.V0);
        c.A1 = (uint)(m.ReadU16(c.S1 + 40));
        c.A0 = 12;
        c.RA = 0x80011A10;
        Dispatcher.Call(c, m, 0x80076F2C);
        c.V0 = (uint)(m.ReadU8(c.V0 + 8));
        m.WriteU16(c.S0 + 6094, (ushort)c.V0);
        c.A1 = (uint)(m.ReadU16(c.S1 + 50));
        c.A0 = 19;
        c.RA = 0x80011A28;
        Dispatcher.Call(c, m, 0x80076F2C);
        c.V0 = (uint)(m.ReadU8(c.V0 + 8));
        m.WriteU16(c.S0 + 6096, (ushort)c.V0);
        c.A1 = (uint)(m.ReadU16(c.S1 + 48));
        c.A0 = 20;
        c.RA = 0x80011A40;
        Dispatcher.Call(c, m, 0x80076F2C);
        c.V0 = (uint)(m.ReadU8(c.V0 + 8));
        m.WriteU16(c.S0 + 6098, (ushort)c.V0);
        c.A1 = (uint)(m.ReadU16(c.S1 + 26));
        c.A0 = 4;
        c.RA = 0x80011A58;
        Dispatcher.Call(c, m, 0x80076F2C);
        c.V0 = (uint)(m.ReadU8(c.V0 + 11));
        m.WriteU16(c.S0 + 6100, (ushort)c.V0);
        c.A1 = (uint)(m.ReadU16(c.S1 + 28));
        c.A0 = 5;
        c.RA = 0x80011A70;
        Dispatcher.Call(c, m, 0x80076F2C);
        c.V0 = (uint)(m.ReadU8(c.V0 + 14));
        m.WriteU16(c.S0 + 6102, (ushort)c.V0);
        c.A1 = (uint)(m.ReadU16(c.S1 + 52));
        c.A0 = 27;
        c.RA = 0x80011A88;
        Dispatcher.Call(c, m, 0x80076F2C);
        c.V0 = (uint)(m.ReadU8(c.V0 + 8));
        m.WriteU16(c.S0 + 6104, (ushort)c.V0);
        c.A1 = (uint)(m.ReadU16(c.S1 + 54));
        c.A0 = 28;
        c.RA = 0x80011AA0;
        Dispatcher.Call(c, m, 0x80076F2C);
        c.V0 = (uint)(m.ReadU8(c.V0 + 8));
        m.WriteU16(c.S0 + 6106, (ushort)c.V0);
        c.A1 = (uint)(m.ReadU16(c.S1 + 20));
        c.A0 = 21;
        c.RA = 0x80011AB8;
        Dispatcher.Call(c, m, 0x80076F2C);
        c.V0 = (uint)(m.ReadU8(c.V0 + 8));
        m.WriteU16(c.S0 + 6108, (ushort)c.V0);
        c.A1 = (uint)(m.ReadU16(c.S1 + 8));
        c.A0 = 2;
        c.RA = 0x80011AD0;
        Dispatcher.Call(c, m, 0x80076F2C);
        c.V0 = (uint)(m.ReadU8(c.V0 + 8));
        // Offsets 6112 and 6114 are set to zero rather than filled from a lookup.
        m.WriteU16(c.S0 + 6112, (ushort)0);
        m.WriteU16(c.S0 + 6114, (ushort)0);
        m.WriteU16(c.S0 + 6110, (ushort)c.V0);
        c.A1 = (uint)(m.ReadU16(c.S1 + 14));
        c.A0 = 13;
        c.RA = 0x80011AEC;
        Dispatcher.Call(c, m, 0x80076F2C);
        c.V0 = (uint)(m.ReadU8(c.V0 + 4));
        m.WriteU16(c.S0 + 6116, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }


    /// <summary>
    /// Copies 132 bytes from the block at A1 into A0+8. It then calls 0x8005F958 with the source
    /// and a scratch area at SP+16, and merges what it reads back from there into the halfwords at
    /// A0+148, 150 and 152.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011B0C_gt2_04(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 40;
        m.WriteU32(c.SP + 24, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 28, c.S1);
        c.S1 = c.A1;
        c.V1 = c.S0 + 8;
        c.V0 = c.S1;
        c.A0 = c.S1 + 128;
        m.WriteU32(c.SP + 32, c.RA);
        while (true) {
            c.A2 = m.ReadU32(c.V0);
            c.A3 = m.ReadU32(c.V0 + 4);
            c.T0 = m.ReadU32(c.V0 + 8);
            c.T1 = m.ReadU32(c.V0 + 12);
            m.WriteU32(c.V1, c.A2);
            m.WriteU32(c.V1 + 4, c.A3);
            m.WriteU32(c.V1 + 8, c.T0);
            m.WriteU32(c.V1 + 12, c.T1);
            c.V0 = c.V0 + 16;
            if (c.V0 == c.A0) {
                break;
            }
            c.V1 = c.V1 + 16;
            Irq.Poll(c, m);
        }
        c.V1 = c.V1 + 16;
        c.A0 = c.S1;
        // The halfwords at SP+16, 18, 20 and the byte at SP+22 are read back after the call.
        c.A1 = c.SP + 16;
        c.A2 = m.ReadU32(c.V0);
        m.WriteU32(c.V1, c.A2);
        c.RA = 0x80011B70;
        Dispatcher.Call(c, m, 0x8005F958);
        c.V0 = (uint)(m.ReadU16(c.S0 + 152));
        c.V1 = (uint)(m.ReadU16(c.SP + 18));
        // Keeps only bits 14–15 of the halfword at +152 and ORs in the SP+18 halfword; bit 15 is
        // replaced further down.
        c.V0 = c.V0 & 49152;
        c.V0 = c.V0 | c.V1;
        m.WriteU16(c.S0 + 152, (ushort)c.V0);
        c.V0 = (uint)(m.ReadU16(c.SP + 20));
        m.WriteU16(c.S0 + 150, (ushort)c.V0);
        // The merge into +148 takes two steps. The old top three bits are kept and the SP+16
        // halfword is ORed in; then the low 13 bits are kept and the SP+22 byte goes into bits
        // 13–15. Example: old 0xFFFF, halfword 0x0123 and byte 5 give 0xE123, then 0x0123 | 0xA000
        // = 0xA123. Only the byte's low three bits survive the 16-bit store.
        c.V0 = (uint)(m.ReadU16(c.S0 + 148));
        c.V1 = (uint)(m.ReadU16(c.SP + 16));
        c.V0 = c.V0 & 57344;
        c.V0 = c.V0 | c.V1;
        m.WriteU16(c.S0 + 148, (ushort)c.V0);
        c.V1 = (uint)(m.ReadU8(c.SP + 22));
        c.V0 = c.V0 & 8191;
        c.V1 = c.V1 << 13;
        c.V0 = c.V0 | c.V1;
        m.WriteU16(c.S0 + 148, (ushort)c.V0);
        // Bit 15 of +152 becomes 1 only when the signed halfword at source+6102, which
        // func_80011858 fills, is above zero; zero or a negative value clears it.
        c.V0 = (uint)(short)(m.ReadU16(c.S1 + 6102));
        c.V1 = (uint)(m.ReadU16(c.S0 + 152));
        c.V0 = (uint)((int)0 < (int)c.V0 ? 1 : 0);
        c.V1 = c.V1 & 32767;
        c.V0 = c.V0 << 15;
        c.V1 = c.V1 | c.V0;
        m.WriteU16(c.S0 + 152, (ushort)c.V1);
        c.RA = m.ReadU32(c.SP + 32);
        c.S1 = m.ReadU32(c.SP + 28);
        c.S0 = m.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }


    /// <summary>
    /// Picks a table entry by A0 and A1, reloads the buffer at 0x80171034 from it, may adjust slots
    /// 3 and 4, and writes the buffer back to the entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011BE8(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32;
        c.A3 = c.A0;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A2;
        // S1 = 0x80170000 + 4148 = 0x80171034, the buffer passed to every call below.
        c.V0 = 0x80170000;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.V0 + 4148;
        c.A0 = c.S1;
        c.V0 = 0x801D0000;
        c.V0 = c.V0 - 26400;
        // These shifts and adds give S2 = 0x801C98E0 + 15476 + 16424*A0 + 164*A1 + 4. For A0 = 1
        // and A1 = 2 the offset is 32232.
        c.V1 = c.A3 << 9;
        c.V1 = c.V1 + c.A3;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.A3;
        c.V1 = c.V1 << 3;
        c.V1 = c.V1 + 15476;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.A1 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 4;
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 28, c.RA);
        c.S2 = c.V1 + c.V0;
        c.RA = 0x80011C54;
        // S1 and S2 keep the buffer and entry pointers across these calls. The second call also
        // gets the word at S2, and the copy from S2+8 into the buffer runs after both calls.
        Dispatcher.Call(c, m, 0x80010000);
        c.A1 = m.ReadU32(c.S2);
        c.A0 = c.S1;
        c.RA = 0x80011C60;
        Dispatcher.Call(c, m, 0x80010024);
        c.A0 = c.S1;
        c.A1 = c.S2 + 8;
        c.RA = 0x80011C6C;
        Dispatcher.Call(c, m, 0x80011858);
        // A2 was saved in S0. When it is zero, 0x8005EAC0 is called for slots 3 and 4 with 0, but
        // only if buffer+6070 or buffer+6072 equals 7. When it is nonzero, both slots get 7 with
        // no test.
        if (c.S0 == 0) {
            c.A0 = c.S1;
            c.V0 = (uint)(short)(m.ReadU16(c.S1 + 6070));
            c.V1 = (uint)(short)(m.ReadU16(c.S1 + 6072));
            // XOR with 7, then the unsigned "below 1" test, gives 1 exactly when the value is 7.
            c.V0 = c.V0 ^ 7;
            c.V0 = (uint)(c.V0 < 1 ? 1 : 0);
            c.V1 = c.V1 ^ 7;
            c.V1 = (uint)(c.V1 < 1 ? 1 : 0);
            c.V0 = c.V0 | c.V1;
            if (c.V0 != 0) {
                c.A1 = 3;
                c.A2 = 0;
                c.RA = 0x80011CC0;
                Dispatcher.Call(c, m, 0x8005EAC0);
                c.A0 = c.S1;
                c.A1 = 4;
                c.A2 = 0;
                c.RA = 0x80011CD4;
                Dispatcher.Call(c, m, 0x8005EAC0);
            }
        } else {
            c.A0 = c.S1;
            c.A1 = 3;
            c.A2 = 7;
            c.RA = 0x80011C80;
            Dispatcher.Call(c, m, 0x8005EAC0);
            c.A0 = c.S1;
            c.A1 = 4;
            c.A2 = 7;
            c.RA = 0x80011CD4;
            Dispatcher.Call(c, m, 0x8005EAC0);
        }
        // Arguments are swapped relative to the earlier copy: the buffer goes back into S2+8, and
        // S2+148..152 are repacked.
        c.A0 = c.S2;
        c.A1 = 0x80170000;
        c.A1 = c.A1 + 4148;
        c.RA = 0x80011CE4;
        Dispatcher.Call(c, m, 0x80011B0C);
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }


    /// <summary>
    /// Returns in V0 the largest of A0, A1 and A2 compared as signed. Example: -1, 5, 3. A1 is not
    /// below A0, so A2 is loaded; A1 is not below A2, so 5 is returned. On ties the earlier
    /// argument wins.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011CFC(CpuContext c, IMemory m)
    {
        c.V0 = (uint)((int)c.A1 < (int)c.A0 ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);
        } else {
            c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = c.A0;
                return;
            }
            c.V0 = c.A0;
            c.V0 = c.A2;
            return;
        }
        // Leaving with V0 = A2 is the result when A2 exceeds A1.
        c.V0 = c.A2;
        c.V1 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
        if (c.V1 == 0) {
            c.V0 = c.A1;
            return;
        }
    }


    /// <summary>
    /// Mirror of func_80011CFC that returns the signed minimum. Example: 4, -2, 0. A0 is not below
    /// A1 and A2 is not below A1, so -2 is returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011D38(CpuContext c, IMemory m)
    {
        c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = (uint)((int)c.A2 < (int)c.A0 ? 1 : 0);
        } else {
            c.V0 = (uint)((int)c.A2 < (int)c.A0 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = c.A0;
                return;
            }
            c.V0 = c.A0;
            c.V0 = c.A2;
            return;
        }
        c.V0 = c.A2;
        c.V1 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
        if (c.V1 == 0) {
            c.V0 = c.A1;
            return;
        }
    }


    /// <summary>
    /// Splits the value in A0 into three 5-bit fields and writes three halfwords to A1: a hue-style
    /// angle 0–359, (max − min)/max scaled to 0–32, and the largest field.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011D74_gt2_04(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 40;
        c.V1 = c.A0;
        m.WriteU32(c.SP + 32, c.S4);
        c.S4 = c.A1;
        m.WriteU32(c.SP + 28, c.S3);
        // S3 holds bits 0–4, S1 bits 5–9 and S2 bits 10–14; bit 15 is ignored.
        c.S3 = c.V1 & 31;
        c.A0 = c.S3;
        c.V0 = c.V1 & 992;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.V0 >> 5;
        c.A1 = c.S1;
        c.V1 = c.V1 & 31744;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.V1 >> 10;
        c.A2 = c.S2;
        m.WriteU32(c.SP + 36, c.RA);
        m.WriteU32(c.SP + 16, c.S0);
        c.RA = 0x80011DBC;
        Dispatcher.Call(c, m, 0x80011CFC);
        c.A0 = c.S3;
        c.A1 = c.S1;
        c.A2 = c.S2;
        // S0 keeps the maximum; the minimum comes back in V0.
        c.S0 = c.V0;
        c.RA = 0x80011DD0;
        Dispatcher.Call(c, m, 0x80011D38);
        // A2 = ((max − min) << 5) / max. It ranges from 0 when all fields are equal to 32 when the
        // minimum is 0; a zero maximum gives 0 without dividing.
        if (c.S0 != 0) {
            c.V1 = c.V0;
            c.V0 = c.S0 - c.V1;
            c.V0 = c.V0 << 5;
            if (c.S0 != 0) {
                // Signed 0x80000000 / −1 would throw in C#, so this case yields 0x80000000 with
                // remainder 0 instead; a zero divisor leaves LO unchanged.
                if (c.V0 == 0x80000000u && c.S0 == 0xFFFFFFFFu) {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.S0);
                    c.HI = (uint)((int)c.V0 % (int)c.S0);
                }
            }
            c.A2 = c.LO;
        } else {
            c.V1 = c.V0;
            c.A2 = 0;
        }
        // When all fields are equal, A2 is zero and the angle is 0.
        if (c.A2 == 0) {
            c.A0 = 0;
        } else {
            // Here max > min, so V1 = max − min is nonzero. A3, A1 and V1 become each field's
            // distance from the maximum scaled by 32/(max − min), so a field equal to max gets 0
            // and one equal to min gets 32.
            c.A0 = 0;
            c.V0 = c.S0 - c.S3;
            c.V0 = c.V0 << 5;
            c.V1 = c.S0 - c.V1;
            if (c.V1 != 0) {
                if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.A3 = c.LO;
            c.V0 = c.S0 - c.S1;
            c.V0 = c.V0 << 5;
            if (c.V1 != 0) {
                if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.A1 = c.LO;
            c.V0 = c.S0 - c.S2;
            c.V0 = c.V0 << 5;
            if (c.V1 != 0) {
                if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V1 = c.LO;
            // Tests run for bits 0–4, then 5–9, then 10–14, so when fields tie for maximum the
            // last match decides. The results, in 1/32 sectors, are V1 − A1 (bits 0–4), A3 − V1 +
            // 64 (bits 5–9) and A1 − A3 + 128 (bits 10–14).
            if (c.S3 == c.S0) {
                c.A0 = c.V1 - c.A1;
            }
            if (c.S1 != c.S0) {
                c.V0 = c.V1 - 64;
            } else {
                c.V0 = c.V1 - 64;
                c.A0 = c.A3 - c.V0;
            }
            if (c.S2 != c.S0) {
                c.V0 = c.A0 << 4;
            } else {
                c.V0 = c.A0 << 4;
                c.V0 = c.A3 - 128;
                c.A0 = c.A1 - c.V0;
                c.V0 = c.A0 << 4;
            }
            // (A0 << 4) − A0 is A0*15, and the shift by 2 makes it A0*60.
            c.V0 = c.V0 - c.A0;
            c.A0 = c.V0 << 2;
            // Wraps A0 into 0..11519 by adding or subtracting 11520 as often as needed; the paired
            // +11520/−11520 lines cancel. Example: fields 31, 0, 16 give A1 = 32 and V1 = 15, so
            // A0 = −17. That becomes −1020 after scaling, 10500 after wrapping and 328 after the
            // shift below.
            if ((int)c.A0 >= 0) {
                c.V0 = (uint)((int)c.A0 < 11520 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.A0 < 11520 ? 1 : 0);
                c.A0 = c.A0 + 11520;
                while ((int)c.A0 < 0) {
                    c.A0 = c.A0 + 11520;
                    Irq.Poll(c, m);
                }
                c.A0 = c.A0 + 11520;
                c.A0 = c.A0 - 11520;
                c.V0 = (uint)((int)c.A0 < 11520 ? 1 : 0);
            }
            while (c.V0 == 0) {
                c.A0 = c.A0 - 11520;
                Irq.Poll(c, m);
                c.V0 = (uint)((int)c.A0 < 11520 ? 1 : 0);
            }
            c.A0 = c.A0 - 11520;
            c.A0 = c.A0 + 11520;
        }
        // The arithmetic shift by 5 maps 0..11519 onto 0..359; the scale and the maximum are
        // stored unchanged.
        c.V0 = (uint)((int)c.A0 >> 5);
        m.WriteU16(c.S4, (ushort)c.V0);
        m.WriteU16(c.S4 + 2, (ushort)c.A2);
        m.WriteU16(c.S4 + 4, (ushort)c.S0);
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }
}
