/*
 * Sets up arguments in A0–A3 and in stack slots above SP on a shared register context and memory
 * image, then dispatches to routines by address. func_80020224 reads a record at A0 and a block of
 * signed halfwords passed as its fifth argument. It writes 16-bit pairs into per-slot tables
 * indexed by A2 and makes a fixed series of calls. A final call follows, set up in one of two ways
 * chosen by the value passed in A3. func_80020534 and func_80020568 fill in A2, A3 and that fifth
 * argument and call func_80020224, while the other four look up a signed halfword by A2 and
 * forward a derived address and that value to one common routine.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class GranTurismo2 {
    /// <summary>
    /// S0–S7, FP and RA are stored in an 88-byte frame and restored before returning, so the caller
    /// gets them back unchanged. A1 and A3 are also stored to the caller's argument area at SP+92
    /// and SP+100, because the branches near the end reread them after calls have overwritten the
    /// registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80020224(CpuContext c, IMemory m) {
        c.SP -= 88;
        m.WriteU32(c.SP + 56, c.S2);
	c.S2 = c.A2;
        m.WriteU32(c.SP + 84, c.RA);
        m.WriteU32(c.SP + 80, c.FP);
        m.WriteU32(c.SP + 76, c.S7);
        m.WriteU32(c.SP + 72, c.S6);
        m.WriteU32(c.SP + 68, c.S5);
        m.WriteU32(c.SP + 64, c.S4);
        m.WriteU32(c.SP + 60, c.S3);
        m.WriteU32(c.SP + 52, c.S1);
        m.WriteU32(c.SP + 48, c.S0);
        m.WriteU32(c.SP + 92, c.A1);
        m.WriteU32(c.SP + 100, c.A3);
        // S7 is the sign-extended halfword at A0+16. S5 becomes 1 when it equals A1 (their XOR is
        // zero), and it is set to 1 later for any negative A1.
        c.S7 = (uint)((short)m.ReadU16(c.A0 + 16));
        c.V1 = m.ReadU32(c.A0 + 20);
        // SP+104 here is the caller's SP+16, the fifth argument: a pointer to signed halfwords
        // read at offsets 0 to 18.
        c.S1 = m.ReadU32(c.SP + 104);
        c.V0 = c.S7 ^ c.A1;
        c.S5 = (c.V0 < 1) ? 1U : 0U;
        // Builds 44*S2 + 572 step by step: 3*S2 (kept in FP), then 12*S2, then 11*S2, then 44*S2.
        // For S2 = 2 this gives 660, which is added to the word from A0+20 and kept at SP+32.
        c.V0 = (uint)((int)c.S2 << 1);
        c.FP = c.V0 + c.S2;
        c.V0 = (uint)((int)c.FP << 2);
        c.V0 = c.V0 - c.S2;
        c.V0 = (uint)((int)c.V0 << 2);
        c.V0 = c.V0 + 572;
        c.V0 = c.V1 + c.V0;
        m.WriteU32(c.SP + 32, c.V0);
        // The halfwords at A0+10 and A0+12 are kept at SP+36 and SP+40 so they outlast the calls
        // below, since A0 is reused as scratch.
        c.T0 = (uint)((short)m.ReadU16(c.A0 + 10));
        c.S4 = m.ReadU32(c.V1 + 452);
        c.S3 = m.ReadU32(c.A0 + 4);
        c.S6 = (uint)((short)m.ReadU16(c.A0 + 8));
        m.WriteU32(c.SP + 36, c.T0);
        c.A0 = (uint)((short)m.ReadU16(c.A0 + 12));
        // Both branches store SP+40; only the negative-A1 branch also sets S5.
        if ((int)c.A1 >= 0) {
            m.WriteU32(c.SP + 40, c.A0);
        } else {
            m.WriteU32(c.SP + 40, c.A0);
            c.S5 = 1U;
        }
        // S0 = 152*S2 (5*S2*4 - S2 = 19*S2, then times 8), so S2 = 1 gives 152. SP+44 keeps 4*S2
        // for the word lookup used when A3 is 4 or 5.
        c.T0 = (uint)((int)c.S2 << 2);
        c.S0 = c.T0 + c.S2;
        c.S0 = (uint)((int)c.S0 << 2);
        c.S0 = c.S0 - c.S2;
        c.S0 = (uint)((int)c.S0 << 3);
        c.A0 = 2148466688;
        c.A0 = c.A0 + 13544;
        // The halfwords at fifth-argument offsets 16 and 18 are copied to the start of the slot
        // entry before the call. That call gets A1 = word from A0+4 and A2 = word at (A0+20)+452.
        c.A0 = c.S0 + c.A0;
        c.A1 = c.S3;
        m.WriteU32(c.SP + 44, c.T0);
        c.V0 = (uint)((short)m.ReadU16(c.S1 + 16));
        c.V1 = (uint)((short)m.ReadU16(c.S1 + 18));
        c.A2 = c.S4;
        m.WriteU16(c.A0, (ushort)c.V0);
        m.WriteU16(c.A0 + 2, (ushort)c.V1);
        c.RA = 2147615476;
        Dispatcher.Call(c, m, 2147593668);
        c.V0 = 2148466688;
        c.V0 = c.V0 + 13848;
        // The same copy goes into a second table 304 bytes past the first (13848 - 13544), using
        // the same 152*S2 slot offset.
        c.S0 = c.S0 + c.V0;
        c.A0 = c.S0;
        c.A1 = c.S3;
        c.V0 = (uint)((short)m.ReadU16(c.S1 + 16));
        c.V1 = (uint)((short)m.ReadU16(c.S1 + 18));
        c.A2 = c.S4;
        m.WriteU16(c.A0, (ushort)c.V0);
        m.WriteU16(c.A0 + 2, (ushort)c.V1);
        c.RA = 2147615520;
        Dispatcher.Call(c, m, 2147593668);
        // S0 = (24*S2 + S2)*128 = 3200*S2, so S2 = 2 gives 6400. The next three calls share A0,
        // A1, SP+16 = S4 and SP+20 = S5. They differ in the fifth-argument halfword pair (offsets
        // 0/2, 4/6, 12/14), with S6 added to the first of each pair, and in the tag 0, 2 or 3 at
        // SP+24.
        c.S0 = (uint)((int)c.FP << 3);
        c.S0 = c.S0 + c.S2;
        c.S0 = (uint)((int)c.S0 << 7);
        c.V0 = 2148466688;
        c.V0 = c.V0 + 7144;
        c.S0 = c.S0 + c.V0;
        c.A0 = c.S0;
        c.A2 = (uint)((short)m.ReadU16(c.S1));
        c.A3 = (uint)((short)m.ReadU16(c.S1 + 2));
        c.A1 = c.S3;
        m.WriteU32(c.SP + 16, c.S4);
        m.WriteU32(c.SP + 20, c.S5);
        m.WriteU32(c.SP + 24, 0);
        c.A2 = c.S6 + c.A2;
        c.RA = 2147615580;
        Dispatcher.Call(c, m, 2147588992);
        c.A0 = c.S0;
        c.A1 = c.S3;
        c.A2 = (uint)((short)m.ReadU16(c.S1 + 4));
        c.A3 = (uint)((short)m.ReadU16(c.S1 + 6));
        c.V0 = 2;
        m.WriteU32(c.SP + 16, c.S4);
        m.WriteU32(c.SP + 20, c.S5);
        m.WriteU32(c.SP + 24, c.V0);
        c.A2 = c.S6 + c.A2;
        c.RA = 2147615620;
        Dispatcher.Call(c, m, 2147588992);
        c.A0 = c.S0;
        c.A1 = c.S3;
        c.A2 = (uint)((short)m.ReadU16(c.S1 + 12));
        c.A3 = (uint)((short)m.ReadU16(c.S1 + 14));
        c.V0 = 3;
        m.WriteU32(c.SP + 16, c.S4);
        m.WriteU32(c.SP + 20, c.S5);
        m.WriteU32(c.SP + 24, c.V0);
        c.A2 = c.S6 + c.A2;
        c.RA = 2147615660;
        Dispatcher.Call(c, m, 2147588992);
        // A negative A1 skips the rest, so only the table writes and the three calls above happen.
        c.T0 = m.ReadU32(c.SP + 92);
        if ((int)c.T0 >= 0) {
            bool direct = false;
            c.T0 = m.ReadU32(c.SP + 100);
            // The A3 value picks the path: 4 or 5 take the direct setup, and anything below 4 or
            // from 6 up takes the lookup path. In the first branch the T0 < 4 test just leaves V0
            // at 0.
            c.V0 = ((int)c.T0 < 6) ? 1U : 0U;
            if (c.V0 == 0) {
                c.V0 = ((int)c.T0 < 4) ? 1U : 0U;
			} else {
                c.V0 = ((int)c.T0 < 4) ? 1U : 0U;
                if (c.V0 != 0) {
                    c.A1 = c.S3;
                } else {
                    c.A1 = c.S3;
                    c.A0 = m.ReadU32(c.SP + 32);
                    c.T0 = m.ReadU32(c.SP + 36);
                    c.V0 = 64;
                    // For 4 or 5, the final call gets A2 from a word in a table indexed by 4*S2,
                    // at +168, and A3 = S6. Its stack words are the saved A0+10 and A0+12
                    // halfwords, then 0 and 64.
                    m.WriteU32(c.SP + 28, c.V0);
                    m.WriteU32(c.SP + 16, c.T0);
                    c.T0 = m.ReadU32(c.SP + 40);
                    c.V0 = 2149318656;
                    m.WriteU32(c.SP + 20, c.T0);
                    c.T0 = m.ReadU32(c.SP + 44);
                    c.V0 = c.V0 + 13136;
                    m.WriteU32(c.SP + 24, 0);
                    c.V0 = c.T0 + c.V0;
                    c.A2 = m.ReadU32(c.V0 + 168);
                    c.A3 = c.S6;
                    direct = true;
                }
            }
            if (!direct) {
                // 2147603236 is called again before each comparison because the comparison call
                // overwrites V0. S0 becomes 1 if either call to 2148060928 returns zero.
                c.A0 = m.ReadU32(c.SP + 100);
                c.A1 = c.S7;
                c.RA = 2147615776;
                Dispatcher.Call(c, m, 2147603236);
                c.A0 = 2147614720;
                c.A0 = c.A0 + 29220;
                c.A1 = c.V0;
                c.RA = 2147615792;
                Dispatcher.Call(c, m, 2148060928);
                c.S0 = (c.V0 < 1) ? 1U : 0U;
                c.A0 = m.ReadU32(c.SP + 100);
                c.A1 = c.S7;
                c.RA = 2147615808;
                Dispatcher.Call(c, m, 2147603236);
                c.A0 = 2147614720;
                c.A0 = c.A0 + 29244;
                c.A1 = c.V0;
                c.RA = 2147615824;
                Dispatcher.Call(c, m, 2148060928);
                if (c.V0 == 0) {
                    c.S0 = 1;
                }
                // Runs only when neither comparison returned zero. The V0 from 2147603276 indexes
                // 12-byte records (V0*3*4). The halfword at +6 is sign-extended and shifted right
                // by 2 (40 gives 10), and A3 becomes the saved A0+10 halfword minus that value
                // minus 2.
                if (c.S0 == 0) {
                    c.A0 = m.ReadU32(c.SP + 100);
                    c.A1 = c.S7;
                    c.RA = 2147615856;
                    Dispatcher.Call(c, m, 2147603276);
                    c.A0 = c.S3;
                    c.A1 = (uint)((int)c.V0 << 1);
                    c.A1 = c.A1 + c.V0;
                    c.A1 = (uint)((int)c.A1 << 2);
                    c.V0 = 2147811328;
                    c.V0 = c.V0 - 2108;
                    c.A1 = c.A1 + c.V0;
                    c.A2 = c.S6;
                    c.A3 = (uint)(m.ReadU16(c.A1 + 6));
                    c.T0 = m.ReadU32(c.SP + 40);
                    c.V0 = 64;
                    m.WriteU32(c.SP + 20, c.V0);
                    c.A3 = (uint)((int)c.A3 << 16);
                    m.WriteU32(c.SP + 16, c.T0);
                    c.T0 = m.ReadU32(c.SP + 36);
                    c.A3 = (uint)((int)c.A3 >> 18);
                    c.A3 = c.T0 - c.A3;
                    c.A3 = c.A3 - 2;
                    c.RA = 2147615932;
                    Dispatcher.Call(c, m, 2147556424);
                }
                // The value from 2147603236 goes through 2147879204, and that result becomes A2
                // for the final call. SP+24 carries the S0 flag, so the final routine is told
                // whether a comparison returned zero.
                c.A0 = m.ReadU32(c.SP + 100);
                c.A1 = c.S7;
                c.RA = 2147615944;
                Dispatcher.Call(c, m, 2147603236);
                c.A0 = c.V0;
                c.RA = 2147615952;
                Dispatcher.Call(c, m, 2147879204);
                c.A1 = c.S3;
                c.A2 = c.V0;
                c.A0 = m.ReadU32(c.SP + 32);
                c.T0 = m.ReadU32(c.SP + 36);
                c.A3 = c.S6;
                m.WriteU32(c.SP + 16, c.T0);
                c.T0 = m.ReadU32(c.SP + 40);
                c.V0 = 64;
                m.WriteU32(c.SP + 24, c.S0);
                m.WriteU32(c.SP + 28, c.V0);
                m.WriteU32(c.SP + 20, c.T0);
            }
            // Both paths end in this one call, with A0 from SP+32 and A1 = S3.
            c.RA = 2147616004;
            Dispatcher.Call(c, m, 2147578200);
        }
        c.RA = m.ReadU32(c.SP + 84);
        c.FP = m.ReadU32(c.SP + 80);
        c.S7 = m.ReadU32(c.SP + 76);
        c.S6 = m.ReadU32(c.SP + 72);
        c.S5 = m.ReadU32(c.SP + 68);
        c.S4 = m.ReadU32(c.SP + 64);
        c.S3 = m.ReadU32(c.SP + 60);
        c.S2 = m.ReadU32(c.SP + 56);
        c.S1 = m.ReadU32(c.SP + 52);
        c.S0 = m.ReadU32(c.SP + 48);
        c.SP += 88;
        return;
    }

    /// <summary>
    /// Calls func_80020224 (address 2147615268) with A0 and A1 passed through, A2 = 0, and A3 = the
    /// sign-extended byte at offset 14697. The constant pointer stored at SP+16 is what
    /// func_80020224 reads at its own SP+104.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80020534(CpuContext c, IMemory m) {
        c.SP -= 32;
        c.V0 = 2147811328;
        c.V0 = c.V0 + 44;
        m.WriteU32(c.SP + 16, c.V0);
        c.V0 = 2148466688;
        c.A3 = (uint)((sbyte)m.ReadU8(c.V0 + 14697));
        m.WriteU32(c.SP + 24, c.RA);
        c.A2 = 0;
        c.RA = 2147616088;
        Dispatcher.Call(c, m, 2147615268);
        c.RA = m.ReadU32(c.SP + 24);
        c.SP += 32;
        return;
    }

    /// <summary>
    /// Matches func_80020534 except for A2 = 1, the byte at offset 14703, and a pointer 20 bytes
    /// further on (64 versus 44).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80020568(CpuContext c, IMemory m) {
        c.SP -= 32;
        c.V0 = 2147811328;
        c.V0 = c.V0 + 64;
        m.WriteU32(c.SP + 16, c.V0);
        c.V0 = 2148466688;
        c.A3 = (uint)((sbyte)m.ReadU8(c.V0 + 14703));
        m.WriteU32(c.SP + 24, c.RA);
        c.A2 = 1;
        c.RA = 2147616140;
        Dispatcher.Call(c, m, 2147615268);
        c.RA = m.ReadU32(c.SP + 24);
        c.SP += 32;
        return;
    }

    /// <summary>
    /// A2 indexes a table of signed halfwords at offset 14152, 2 bytes per entry. An entry v gives
    /// the address base-576+8+10*v, so v = 3 gives base-538. That address goes to SP+16 and v to
    /// SP+20 as stack arguments to 2147611944, with A3 set to a fixed address and A0 and A1 passed
    /// through.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002059C(CpuContext c, IMemory m) {
        c.SP -= 32;
        c.V0 = 2148466688;
        c.V0 = c.V0 + 14152;
        c.V1 = (uint)((int)c.A2 << 1);
        c.V1 = c.V1 + c.V0;
        c.A3 = 2148466688;
        m.WriteU32(c.SP + 24, c.RA);
        c.V1 = (uint)((short)m.ReadU16(c.V1));
        c.A3 = c.A3 - 576;
        c.V0 = (uint)((int)c.V1 << 2);
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 << 1);
        c.V0 = c.V0 + 8;
        c.V0 = c.V0 + c.A3;
        c.A3 = 2149384192;
        c.A3 = c.A3 - 26400;
        c.A3 = c.A3 + 15476;
        m.WriteU32(c.SP + 16, c.V0);
        m.WriteU32(c.SP + 20, c.V1);
        c.RA = 2147616236;
        Dispatcher.Call(c, m, 2147611944);
        c.RA = m.ReadU32(c.SP + 24);
        c.SP += 32;
        return;
    }

    /// <summary>
    /// Differs from func_8002059C only in the record base (+432 instead of -576) and the A3 offset
    /// (31900 instead of 15476).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800205FC(CpuContext c, IMemory m) {
        c.SP -= 32;
        c.V0 = 2148466688;
        c.V0 = c.V0 + 14152;
        c.V1 = (uint)((int)c.A2 << 1);
        c.V1 = c.V1 + c.V0;
        c.A3 = 2148466688;
        m.WriteU32(c.SP + 24, c.RA);
        c.V1 = (uint)((short)m.ReadU16(c.V1));
        c.A3 = c.A3 + 432;
        c.V0 = (uint)((int)c.V1 << 2);
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 << 1);
        c.V0 = c.V0 + 8;
        c.V0 = c.V0 + c.A3;
        c.A3 = 2149384192;
        c.A3 = c.A3 - 26400;
        c.A3 = c.A3 + 31900;
        m.WriteU32(c.SP + 16, c.V0);
        m.WriteU32(c.SP + 20, c.V1);
        c.RA = 2147616332;
        Dispatcher.Call(c, m, 2147611944);
        c.RA = m.ReadU32(c.SP + 24);
        c.SP += 32;
        return;
    }

    /// <summary>
    /// Reads the halfword 200 bytes past the table start, which is entry A2+100, and otherwise
    /// matches func_8002059C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002065C(CpuContext c, IMemory m) {
        c.SP -= 32;
        c.V0 = 2148466688;
        c.V0 = c.V0 + 14152;
        c.V1 = (uint)((int)c.A2 << 1);
        c.V1 = c.V1 + c.V0;
        c.A3 = 2148466688;
        m.WriteU32(c.SP + 24, c.RA);
        c.V1 = (uint)((short)m.ReadU16(c.V1 + 200));
        c.A3 = c.A3 - 576;
        c.V0 = (uint)((int)c.V1 << 2);
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 << 1);
        c.V0 = c.V0 + 8;
        c.V0 = c.V0 + c.A3;
        c.A3 = 2149384192;
        c.A3 = c.A3 - 26400;
        c.A3 = c.A3 + 15476;
        m.WriteU32(c.SP + 16, c.V0);
        m.WriteU32(c.SP + 20, c.V1);
        c.RA = 2147616428;
        Dispatcher.Call(c, m, 2147611944);
        c.RA = m.ReadU32(c.SP + 24);
        c.SP += 32;
        return;
    }

    /// <summary>
    /// Reads entry A2+100 like func_8002065C, but uses the +432 base and the 31900 A3 offset of
    /// func_800205FC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800206BC(CpuContext c, IMemory m) {
        c.SP -= 32;
        c.V0 = 2148466688;
        c.V0 = c.V0 + 14152;
        c.V1 = (uint)((int)c.A2 << 1);
        c.V1 = c.V1 + c.V0;
        c.A3 = 2148466688;
        m.WriteU32(c.SP + 24, c.RA);
        c.V1 = (uint)((short)m.ReadU16(c.V1 + 200));
        c.A3 = c.A3 + 432;
        c.V0 = (uint)((int)c.V1 << 2);
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 << 1);
        c.V0 = c.V0 + 8;
        c.V0 = c.V0 + c.A3;
        c.A3 = 2149384192;
        c.A3 = c.A3 - 26400;
        c.A3 = c.A3 + 31900;
        m.WriteU32(c.SP + 16, c.V0);
        m.WriteU32(c.SP + 20, c.V1);
        c.RA = 2147616524;
        Dispatcher.Call(c, m, 2147611944);
        c.RA = m.ReadU32(c.SP + 24);
        c.SP += 32;
        return;
    }
}
