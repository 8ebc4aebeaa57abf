/*
 * Routines that share one register context c and one memory m. Each one lowers SP to reserve a
 * stack frame and saves the S registers and RA it changes. It passes arguments in A0–A3, with
 * SP+16 and SP+20 carrying more where used, reaches other routines through Dispatcher.Call by
 * address, and restores the saved registers before it returns. Several of them work on one object
 * at 0x800F3A20: func_800257E8 sets it up, func_80025708 runs a sequence on it and sets its byte
 * at +696 to 1, and func_800257AC runs its teardown call only while that byte is non-zero, then
 * clears it. func_8002589C and func_80025904 swap a word at 0x801F068C in and back out, and
 * func_80025994 fills a block at 0x801F0510 that func_80025A50 reads.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Fills a local record at SP+24 from the object whose address is read at 0x800F39E8 (held in
    /// S1) and the caller's A0 (held in S3). It then makes a pair of calls chosen by the byte at
    /// 0x801C98E0, optionally a further sequence keyed on the result of the call on S1+52, hands
    /// the record to five sub-objects and ends with a call through the pointer at S1+4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800253AC(CpuContext c, IMemory m)
    {
        // The 88-byte frame holds the fifth and sixth call arguments at SP+16 and SP+20, the
        // record from SP+24, two words at SP+56 and SP+60 later passed by address, and saved S0–S3
        // and RA at SP+64 to SP+80.
        c.SP -= 88;
        m.WriteU32(c.SP + 76, c.S3);
        c.S3 = c.A0;
        c.V1 = 37879808;
        c.V1 |= 13866;
        c.V0 = 2148466688;
        m.WriteU32(c.SP + 68, c.S1);
        // S1 is read once and every later object offset is taken from it, so it must stay
        // unchanged across all the calls below.
        c.S1 = m.ReadU32(c.V0 + 0x39E8);
        c.A0 = c.SP + 24;
        m.WriteU32(c.SP + 80, c.RA);
        m.WriteU32(c.SP + 72, c.S2);
        m.WriteU32(c.SP + 64, c.S0);
        // The halfword is sign-extended, so 0xFFFF reaches the callee as 0xFFFFFFFF.
        c.A1 = (uint)(short)m.ReadU16(c.S1 + 48);
        c.V0 = 33554432;
        m.WriteU32(c.SP + 56, c.V0);
        m.WriteU32(c.SP + 60, c.V1);
        c.RA = 2147636208u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006AC68);
        c.A0 = c.SP + 24;
        c.A1 = 2148466688;
        c.A1 += 0x3A00;
        c.RA = 2147636224u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA80);
        c.A1 = 4288610304;
        c.A1 |= 65535;
        c.A0 = 39583744;
        c.A0 |= 21064;
        c.S0 = c.SP + 24;
        c.V1 = m.ReadU32(c.S0 + 12);
        c.V0 = 1;
        m.WriteU8(c.S0 + 28, (byte)(c.V0 >> 0));
        c.V0 = 2097152;
        m.WriteU32(c.S0 + 16, c.S3);
        m.WriteU32(c.S0 + 20, c.A0);
        // The mask 0xFF9FFFFF clears bits 21–22 and 0x00200000 then sets bit 21, so that two-bit
        // field becomes 1 and every other bit is kept; e.g. 0x00400005 becomes 0x00200005.
        c.V1 &= c.A1;
        c.V1 |= c.V0;
        c.V0 = 2149384192;
        m.WriteU32(c.S0 + 12, c.V1);
        c.V0 = m.ReadU8(c.V0 - 0x6720);
        // A zero byte at 0x801C98E0 selects two calls to 0x80024504 that take the caller's A0. A
        // non-zero byte selects two calls to 0x8006ADB4 that take the record. Both paths pass the
        // word at S1+40, then the word at S1+44, with A2 = 176.
        if (c.V0 == 0)
        {
            c.S2 = 1;
            // On this path S0 stops pointing at the record and holds a constant passed at SP+20,
            // which is why later steps address the record as SP+24 directly.
            c.S0 = 6291456;
            c.S0 |= 24672;
            c.A0 = c.S3;
            c.A2 = 176;
            m.WriteU32(c.SP + 16, c.S2);
            m.WriteU32(c.SP + 20, c.S0);
            c.A1 = m.ReadU32(c.S1 + 40);
            c.A3 = 198;
            c.RA = 2147636336u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80024504);
            c.A0 = c.S3;
            c.A2 = 176;
            // The stack arguments are written again before the second call rather than relied on
            // from the first.
            m.WriteU32(c.SP + 16, c.S2);
            m.WriteU32(c.SP + 20, c.S0);
            c.A1 = m.ReadU32(c.S1 + 44);
            c.A3 = 234;
            c.RA = 2147636364u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80024504);
        }
        else
        {
            c.S2 = 1;
            c.A0 = c.S0;
            c.A2 = 176;
            m.WriteU32(c.SP + 16, c.S2);
            c.A1 = m.ReadU32(c.S1 + 40);
            c.A3 = 214;
            c.RA = 2147636396u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006ADB4);
            c.A0 = c.S0;
            c.A2 = 176;
            m.WriteU32(c.SP + 16, c.S2);
            c.A1 = m.ReadU32(c.S1 + 44);
            c.A3 = 250;
            c.RA = 2147636420u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006ADB4);
        }
        c.A0 = c.S1 + 52;
        c.RA = 2147636428u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006BEB4);
        c.V1 = c.V0;
        // The call's result is kept in V1. Zero skips the whole block, so 0x8006BEF4 and
        // 0x8007DA44 are called only for a non-zero result.
        if (c.V1 == 0)
        {
            c.V0 = 2149384192;
        }
        else
        {
            c.V0 = 2149384192;
            c.V0 = m.ReadU8(c.V0 - 0x6720);
            if (c.V0 == 0)
            {
                c.A0 = c.SP + 56;
                c.A0 = c.S3;
                c.A2 = 28;
                // Copies the result's low byte into three byte lanes, so 0x40 gives 0x404040. Bits
                // of V1 above the low byte would spill into the neighbouring lanes through the
                // ORs.
                c.V0 = c.V1 << 8;
                c.V0 = c.V1 | c.V0;
                c.V1 = c.V1 << 16;
                // The sign-extended halfword at S1+16 indexes a word table at 0x800529DC, 4 bytes
                // per entry; index 3 reads 0x800529E8, and a negative index reads before the
                // table.
                c.A1 = (uint)(short)m.ReadU16(c.S1 + 16);
                c.V0 |= c.V1;
                m.WriteU32(c.SP + 20, c.V0);
                c.V0 = 2147811328;
                c.V0 += 0x29DC;
                m.WriteU32(c.SP + 16, 0);
                c.A1 <<= 2;
                c.A1 += c.V0;
                c.A1 = m.ReadU32(c.A1);
                c.A3 = 102;
                c.RA = 2147636520u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80024504);
                c.A0 = c.S1 + 52;
            }
            else
            {
                c.A0 = c.SP + 56;
                c.A1 = c.SP + 60;
                c.A2 = c.V1;
                c.A3 = 128;
                c.RA = 2147636544u;
                // Gets the addresses of the words at SP+56 and SP+60 plus the result from V1. Its
                // return value replaces the constant written earlier at record +20.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B548);
                c.A0 = c.SP + 24;
                c.A2 = 28;
                m.WriteU32(c.A0 + 20, c.V0);
                c.V1 = (uint)(short)m.ReadU16(c.S1 + 16);
                c.V0 = 1;
                m.WriteU32(c.SP + 16, c.V0);
                c.V0 = 2147811328;
                c.V0 += 0x29DC;
                c.V1 <<= 2;
                c.V1 += c.V0;
                c.A1 = m.ReadU32(c.V1);
                c.A3 = 126;
                c.RA = 2147636596u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006AC90);
                c.A0 = c.S1 + 52;
            }
            // Both branches leave A0 = S1+52 for this call.
            c.A1 = c.S3;
            c.A2 = 24;
            c.A3 = 110;
            c.RA = 2147636616u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006BEF4);
            c.A0 = c.S3;
            c.A1 = 544;
            c.RA = 2147636628u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA44);
        }
        c.A0 = c.S1 + 80;
        c.A1 = c.S3;
        c.A2 = c.SP + 24;
        c.RA = 2147636644u;
        // Five calls pass sub-objects at S1+80, +232, +384, +536 and +688, spaced 152 bytes apart,
        // each with the caller's A0 and the record.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006E5B8);
        c.A0 = c.S1 + 232;
        c.A1 = c.S3;
        c.A2 = c.SP + 24;
        c.RA = 2147636660u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006E5B8);
        c.A0 = c.S1 + 384;
        c.A1 = c.S3;
        c.A2 = c.SP + 24;
        c.RA = 2147636676u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006E5B8);
        c.A0 = c.S1 + 536;
        c.A1 = c.S3;
        c.A2 = c.SP + 24;
        c.RA = 2147636692u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006E5B8);
        c.A0 = c.S1 + 688;
        c.A1 = c.S3;
        c.A2 = c.SP + 24;
        c.RA = 2147636708u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006E5B8);
        c.A0 = 2;
        // An indirect call with A0 = 2. Its target is whatever the word at S1+4 holds at this
        // moment.
        c.V0 = m.ReadU32(c.S1 + 4);
        c.A1 = c.S3;
        c.RA = 2147636728u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        c.RA = m.ReadU32(c.SP + 80);
        c.S3 = m.ReadU32(c.SP + 76);
        c.S2 = m.ReadU32(c.SP + 72);
        c.S1 = m.ReadU32(c.SP + 68);
        c.S0 = m.ReadU32(c.SP + 64);
        c.SP += 88;
    }

    /// <summary>
    /// Holds its three arguments in S0–S2 across a first call that gets the same A0 with A1 = 0 and
    /// A2 = 700, then forwards all three unchanged to 0x80078790. 700 reaches past +696, the
    /// highest object offset used in these routines.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025614(CpuContext c, IMemory m)
    {
        c.SP -= 32;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A2;
        c.A1 = 0;
        m.WriteU32(c.SP + 28, c.RA);
        c.A2 = 700;
        c.RA = 2147636800u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008CE30);
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.A2 = c.S2;
        c.RA = 2147636816u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80078790);
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    /// <summary>
    /// Forwards to func_800257AC with A0 unchanged; the frame only saves RA across the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025668(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        m.WriteU32(c.SP + 16, c.RA);
        c.RA = 2147636856u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800257AC);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Calls 0x800787CC with the caller's A0 and A1 plus A2 = 0 and A3 = 1. It rounds the result up
    /// to a multiple of 4 and stores the object's +0 word plus that amount at +692; result 13
    /// becomes 16, so a base of 0x1000 gives 0x1010.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025688(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        c.A2 = 0;
        m.WriteU32(c.SP + 20, c.RA);
        c.A3 = 1;
        c.RA = 2147636900u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800787CC);
        c.V0 = c.V0 + 3;
        c.A0 = 4294967292;
        c.V1 = m.ReadU32(c.S0);
        c.V0 = c.V0 & c.A0;
        c.V1 = c.V1 + c.V0;
        // func_800257E8 calls this before func_800256CC, which reads the +692 word written here.
        m.WriteU32(c.S0 + 692, c.V1);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Calls 0x8005D8A0 with the caller's A1 first and the +692 word second, then calls 0x8007A1C4
    /// with that word alone. The word is read again after the first call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800256CC(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        c.A0 = c.A1;
        m.WriteU32(c.SP + 20, c.RA);
        c.A1 = m.ReadU32(c.S0 + 692);
        c.RA = 2147636972u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8005D8A0);
        c.A0 = m.ReadU32(c.S0 + 692);
        c.RA = 2147636984u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007A1C4);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Calls func_800257AC first, so a sequence already marked active is torn down, then makes
    /// three calls and sets +696 to 1 so the next func_800257AC tears this one down.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025708(CpuContext c, IMemory m)
    {
        c.SP -= 32;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 28, c.RA);
        m.WriteU32(c.SP + 20, c.S1);
        c.RA = 2147637032u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800257AC);
        // 0x80808081 with the add, the shift by 7 and the sign correction gives a signed divide by
        // 255. The byte at 0x801C9993 is first scaled by 16384, so 255 gives 16384, 128 gives 8224
        // and 0 gives 0; only the low 16 bits are passed.
        c.V1 = 2155872256;
        c.V0 = 2149384192;
        c.V0 = m.ReadU8(c.V0 - 0x666D);
        c.V1 |= 32897;
        c.V0 = c.V0 << 14;
        {
            long _l = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)_l;
            c.HI = (uint)(_l >> 32);
        }
        c.A3 = c.HI;
        c.A0 = c.A3 + c.V0;
        c.A0 = (uint)((int)c.A0 >> 7);
        c.V0 = (uint)((int)c.V0 >> 31);
        c.A0 = c.A0 - c.V0;
        c.A0 = c.A0 & 65535;
        c.RA = 2147637084u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007A260);
        c.S1 = c.S0 + 12;
        c.A0 = c.S1;
        // A1 = the +692 word + S2*72 + 12, since ((S2*8)+S2)*8 is 72*S2; index 2 lands 156 bytes
        // past that word's value.
        c.A1 = c.S2 << 3;
        c.A1 += c.S2;
        c.A1 <<= 3;
        c.A1 += 12;
        c.V0 = m.ReadU32(c.S0 + 692);
        // A2 is the object's +0 word; S1 = object+12 is passed to both of the next calls.
        c.A2 = m.ReadU32(c.S0);
        c.A1 = c.V0 + c.A1;
        c.RA = 2147637124u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007A300);
        c.A0 = c.S1;
        c.RA = 2147637132u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007A4A4);
        c.V0 = 1;
        m.WriteU8(c.S0 + 696, (byte)(c.V0 >> 0));
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    /// <summary>
    /// Calls 0x8007A4D8 on object+12 only when the byte at +696 is non-zero, then clears the byte
    /// either way, so a second call in a row makes no call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800257AC(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20, c.RA);
        c.V0 = m.ReadU8(c.S0 + 696);
        if (c.V0 != 0)
        {
            c.A0 = c.S0 + 12;
            c.RA = 2147637204u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007A4D8);
        }
        m.WriteU8(c.S0 + 696, (byte)0);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Runs func_80025614 on the object at 0x800F3A20 with 0x800F3CE0 and 18432, then func_80025688
    /// with 235 and func_800256CC with 234. That order matters because func_800256CC reads the +692
    /// word that func_80025688 writes. Ends by passing the word read earlier from 0x80092E74 to
    /// 0x80078950.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800257E8(CpuContext c, IMemory m)
    {
        c.SP -= 32;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = 2148466688;
        c.S0 += 0x3A20;
        c.A0 = c.S0;
        c.A1 = 2148466688;
        c.A1 += 0x3CE0;
        c.V0 = 2148073472;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = m.ReadU32(c.V0 + 0x2E74);
        m.WriteU32(c.SP + 24, c.RA);
        c.A2 = 18432;
        c.RA = 2147637276u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80025614);
        c.A0 = c.S0;
        c.A1 = 235;
        c.RA = 2147637288u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80025688);
        c.A0 = c.S0;
        c.A1 = 234;
        c.RA = 2147637300u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800256CC);
        c.A0 = c.S1;
        c.RA = 2147637308u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80078950);
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    /// <summary>
    /// Passes the shared object with index 0 to func_80025708, so the offset added to the +692 word
    /// is 12.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr3_start_the_menu_music(CpuContext c, IMemory m)
    {
        // ovr3_start_the_menu_music
        c.SP -= 24;
        c.A0 = 2148466688;
        c.A0 += 0x3A20;
        m.WriteU32(c.SP + 16, c.RA);
        c.A1 = 0;
        c.RA = 2147637352u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80025708);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Passes the shared object to func_800257AC; if the +696 byte is already zero, the only effect
    /// is clearing it again.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr3_stop_the_menu_music(CpuContext c, IMemory m)
    {
        // ovr3_stop_the_menu_music
        c.SP -= 24;
        c.A0 = 2148466688;
        m.WriteU32(c.SP + 16, c.RA);
        c.A0 += 0x3A20;
        c.RA = 2147637388u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800257AC);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Stores the object's address in the word at 0x800A8D64, zeroes its +4 word, and sets up its
    /// +8 part and its +36 part, the latter with the caller's A1. It then puts the address
    /// 0x80025E48 into 0x801F068C and keeps the previous value in the object's first word, for
    /// func_80025904 to put back.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002589C(CpuContext c, IMemory m)
    {
        c.SP -= 32;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        c.A0 = c.S0 + 8;
        c.V0 = 2148204544;
        m.WriteU32(c.SP + 24, c.RA);
        m.WriteU32(c.V0 - 0x729C, c.S0);
        m.WriteU32(c.S0 + 4, 0);
        c.RA = 2147637448u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80025EAC);
        c.A0 = c.S0 + 36;
        c.A1 = c.S1;
        c.RA = 2147637460u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800261EC);
        c.V1 = 2147614720;
        c.V0 = 2149515264;
        c.V0 += 0x680;
        c.A0 = m.ReadU32(c.V0 + 12);
        c.V1 += 0x5E48;
        m.WriteU32(c.V0 + 12, c.V1);
        m.WriteU32(c.S0, c.A0);
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    /// <summary>
    /// Writes the object's first word back into 0x801F068C, undoing func_8002589C's replacement.
    /// Called without that setup, it stores whatever +0 holds.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025904(CpuContext c, IMemory m)
    {
        c.V1 = m.ReadU32(c.A0);
        c.V0 = 2149515264;
        m.WriteU32(c.V0 + 0x68C, c.V1);
    }

    /// <summary>
    /// Writes a halfword and a word into the part at +8, which are object +18 and +20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025914(CpuContext c, IMemory m)
    {
        c.A0 = c.A0 + 8;
        m.WriteU16(c.A0 + 10, (ushort)(c.A1));
        m.WriteU32(c.A0 + 12, c.A2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025924(CpuContext c, IMemory m)
    {
        m.WriteU32(c.A0 + 0x44, c.A1);
        m.WriteU32(c.A0 + 0x48, c.A2);
    }

    /// <summary>
    /// Writes into the part at +36, which are object +52 and +56.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025930(CpuContext c, IMemory m)
    {
        c.A0 = c.A0 + 36;
        m.WriteU32(c.A0 + 16, c.A1);
        m.WriteU32(c.A0 + 20, c.A2);
    }

    /// <summary>
    /// Reads entries A1 and A1+1 of the word table at 0x80092390. Start is entry A1 plus the word
    /// at 0x801C93CC; length is the difference minus 25. Entries 1000 and 1300 with a base of
    /// 0x8000 give start 0x83E8 and length 275. A difference under 25 wraps to a huge unsigned
    /// length.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025940(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        c.V1 = 2148073472;
        c.V1 += 0x2390;
        c.V0 = c.A1 << 2;
        c.V0 += c.V1;
        c.A1 = c.A1 + 1;
        c.A1 <<= 2;
        c.A1 += c.V1;
        m.WriteU32(c.SP + 16, c.RA);
        c.A3 = m.ReadU32(c.V0);
        c.V0 = 2149384192;
        c.A2 = m.ReadU32(c.A1);
        c.A1 = m.ReadU32(c.V0 - 0x6C34);
        c.A2 = c.A2 - c.A3;
        c.A1 = c.A3 + c.A1;
        c.A2 = c.A2 - 25;
        c.RA = 2147637636u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80025994);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// After calling 0x80081C5C with its own arguments, fills the block at 0x801F0510. It puts
    /// start at +36, the inclusive end start+length−1 at +40 (start 0x1000 and length 0x100 give
    /// 0x10FF), the address 0x80025CBC at +44, and fixed values at +24 and +32..+35. A zero length
    /// stores start−1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025994(CpuContext c, IMemory m)
    {
        c.SP -= 32;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 16, c.S0);
        m.WriteU32(c.SP + 24, c.RA);
        c.S0 = c.A2;
        c.RA = 2147637680u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80081C5C);
        c.S0 = c.S1 + c.S0;
        c.S0 = c.S0 - 1;
        c.V1 = 2149515264;
        c.V1 += 0x510;
        c.V0 = 192;
        m.WriteU8(c.V1 + 33, (byte)(c.V0 >> 0));
        c.V0 = 32768;
        m.WriteU16(c.V1 + 24, (ushort)(c.V0));
        c.V0 = 1;
        c.A0 = c.V1 + 32;
        m.WriteU8(c.V1 + 32, (byte)0);
        m.WriteU32(c.V1 + 36, c.S1);
        m.WriteU32(c.V1 + 40, c.S0);
        m.WriteU8(c.A0 + 2, (byte)(c.V0 >> 0));
        c.V0 = 7;
        m.WriteU8(c.A0 + 3, (byte)(c.V0 >> 0));
        c.V0 = 2147614720;
        c.V0 += 0x5CBC;
        m.WriteU32(c.V1 + 44, c.V0);
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    /// <summary>
    /// Clears the word at +76, calls 0x80086658 with 1 and 0x800868F4 with the address 0x80025D38,
    /// then 0x80025ED0 on the part at +8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025A10(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        c.A0 = 1;
        m.WriteU32(c.SP + 20, c.RA);
        m.WriteU32(c.S0 + 76, 0);
        c.RA = 2147637804u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086658);
        c.A0 = 2147614720;
        c.A0 += 0x5D38;
        c.RA = 2147637816u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800868F4);
        c.A0 = c.S0 + 8;
        c.RA = 2147637824u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80025ED0);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Returns a code from 0 to 3 in V0, worked out between two calls to 0x80081CF8; the first
    /// call's result is handed to the second.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025A50(CpuContext c, IMemory m)
    {
        c.SP -= 32;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        c.A0 = 0;
        m.WriteU32(c.SP + 24, c.RA);
        m.WriteU32(c.SP + 20, c.S1);
        c.RA = 2147637868u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80081CF8);
        c.S1 = 1;
        c.V1 = m.ReadU16(c.S0 + 16);
        // With the halfword at +16 zero, the code is 2 if bit value 4 of the word at +8 is set,
        // else 3 if the byte at 0x801F0676 is zero, else 1. With it non-zero, the code is 0 if the
        // byte at +44 equals 2, else 1.
        if (c.V1 == 0)
        {
            c.A0 = c.V0;
            c.V0 = m.ReadU32(c.S0 + 8);
            c.V0 = c.V0 & 4;
            if (c.V0 != 0)
            {
                c.V0 = 2149515264;
                c.S1 = 2;
            }
            else
            {
                c.V0 = 2149515264;
                c.V0 += 0x510;
                c.V0 = m.ReadU8(c.V0 + 0x166);
                if (c.V0 == 0)
                    c.S1 = 3;
            }
        }
        else
        {
            c.A0 = c.V0;
            c.V1 = m.ReadU8(c.S0 + 44);
            c.V0 = 2;
            if (c.V1 == c.V0)
                c.S1 = 0;
        }
        c.RA = 2147637972u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80081CF8);
        c.V0 = c.S1;
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    /// <summary>
    /// Calls 0x800868F4 with 0, then handles the part at +36 before the part at +8, the reverse of
    /// func_8002589C's order.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025AEC(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20, c.RA);
        c.A0 = 0;
        c.RA = 2147638020u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800868F4);
        c.A0 = c.S0 + 36;
        c.RA = 2147638028u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8002632C);
        c.A0 = c.S0 + 8;
        c.RA = 2147638036u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80025F40);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Passes 6 to 0x8007C4EC; the frame only saves RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025B24(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        m.WriteU32(c.SP + 16, c.RA);
        c.A0 = 6;
        c.RA = 2147638068u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007C4EC);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }
}
