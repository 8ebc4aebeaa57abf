/*
 * Builds an output block (A1, kept in S2) from a source record (A0, kept in S3 and S7). A table of
 * 8-byte entries at 2148073472+11428 drives the first phase. Each entry names a pointer field of
 * the source and a table for the shared routine 2147972660, and its code can pick a bonus that
 * compounds a running value starting at 1000. Next, two output fields are rescaled from source
 * data, five more pointer fields pass through 2147972660, and nine routines run on (source,
 * output). Finally some source fields and flags are derived and many output bytes are set to fixed
 * values. V0 returns 1.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_gt_race_func0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 64u;
        m.WriteU32(c.SP + 36u, c.S3);
        c.S3 = c.A0;
        m.WriteU32(c.SP + 32u, c.S2);
        c.S2 = c.A1;
        c.V0 = 2148073472u;
        m.WriteU32(c.SP + 44u, c.S5);
        c.S5 = c.V0 + 11428u;
        m.WriteU32(c.SP + 48u, c.S6);
        // S6 is the running value, scaled once per table entry. Its final value is stored at
        // output offset 432.
        c.S6 = 1000u;
        c.A0 = c.S2;
        c.A1 = 0u;
        c.A2 = 448u;
        m.WriteU32(c.SP + 52u, c.S7);
        c.S7 = c.S3;
        m.WriteU32(c.SP + 60u, c.RA);
        m.WriteU32(c.SP + 56u, c.FP);
        m.WriteU32(c.SP + 40u, c.S4);
        m.WriteU32(c.SP + 28u, c.S1);
        m.WriteU32(c.SP + 24u, c.S0);
        // Routine 2148060720 receives the output block, 0 and 448 before this method writes any
        // field of the block.
        c.RA = 2147971688u; Dispatcher.Call(c, m, 2148060720u);
        c.V0 = 2148073472u;
        // FP points at the 4-byte target table used by the switch below. S4 runs 2 bytes ahead of
        // S5, so S4 addresses each entry's source offset and S4+2 its table word.
        c.FP = c.V0 - 736u;
        c.S4 = c.S5 + 2u;
        uint jumpTarget;
        while (true) {
            // Entry layout: halfword code at +0, halfword source offset at +2 and word table
            // pointer at +4. A zero table pointer ends the loop, and A2 still holds the output
            // block for the first call after it.
            c.A0 = m.ReadU32(c.S4 + 2u);
            if(c.A0 == 0) {
                c.A2 = c.S2;
                break;
            }
            c.A2 = c.S2;
            c.V0 = (uint)(m.ReadU16(c.S4));
            c.V0 = c.S7 + c.V0;
            c.S0 = m.ReadU32(c.V0);
            c.A1 = c.S0;
            c.RA = 2147971740u; Dispatcher.Call(c, m, 2147972660u);
            c.V0 = (uint)(m.ReadU16(c.S5));
            // Codes 7 through 20 select slots 0 to 13, and any other code leaves the bonus S1 at
            // 0. The unsigned compare makes codes 0-6 wrap to large values and fail. Example: code
            // 9 reads the target at FP+8.
            c.V1 = c.V0 - 7u;
            c.V0 = (uint)((c.V1 < 14u) ? 1 : 0);
            if(c.V0 == 0) {
                c.S1 = 0u;
            }
            else {
                c.S1 = 0u;
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.FP;
                c.V0 = m.ReadU32(c.V0);
                jumpTarget = c.V0;
                // A target matching one of the listed addresses jumps to its case. Any other word
                // is dispatched directly, and the method returns right after.
                if(jumpTarget <= 2147971832u) { if(jumpTarget == 2147971788u) { goto L3; }; if(jumpTarget == 2147971804u) { goto L4; }; if(jumpTarget == 2147971832u) { goto L6; }; }
                else if(jumpTarget <= 2147971864u) { if(jumpTarget == 2147971852u) { goto L7; }; if(jumpTarget == 2147971864u) { goto L8; }; }
                else { if(jumpTarget == 2147971876u) { goto L9; }; if(jumpTarget == 2147971880u) { goto L10; }; }
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                return;
                L3:
                c.A0 = 2148073472u;
                c.A1 = m.ReadU32(c.S3 + 100u);
                c.A0 = c.A0 + 11772u;
                goto L5;
                L4:
                c.A0 = 2148073472u;
                c.A0 = c.A0 + 11764u;
                c.A1 = m.ReadU32(c.S3 + 92u);
                L5:
                c.A2 = c.S2;
                c.RA = 2147971824u; Dispatcher.Call(c, m, 2147972660u);
                c.V0 = 255u;
                goto L11;
                L6:
                c.A0 = 2148073472u;
                c.A0 = c.A0 + 11756u;
                c.A1 = m.ReadU32(c.S3 + 84u);
                c.A2 = c.S2;
                c.RA = 2147971852u; Dispatcher.Call(c, m, 2147972660u);
                L7:
                c.S1 = (uint)(m.ReadU8(c.S0 + 11u));
                c.V0 = 255u;
                goto L11;
                L8:
                c.S1 = (uint)(m.ReadU8(c.S0 + 18u));
                c.V0 = 255u;
                goto L11;
                L9:
                c.S1 = (uint)(m.ReadU8(c.S0 + 9u));
            }
            L10:
            c.V0 = 255u;
            L11:
            if(c.S1 != c.V0) {
                c.S1 = c.S1 + 100u;
            }
            else {
                c.S1 = c.S1 + 100u;
                c.S1 = 519u;
            }
            // S6 = S6 * S1 / 100. The multiply by the constant built in V0, the high word shifted
            // right 5 and the sign-bit subtraction together divide by 100, truncating toward zero.
            // Example: 1000 with bonus 20 gives 1000*120/100 = 1200, and a later bonus of 255
            // gives 1200*519/100 = 6228.
            c.LO = (uint)((long)(int)c.S6 * (int)c.S1);
            c.HI = (uint)(((long)(int)c.S6 * (int)c.S1) >> 32);
            c.V1 = c.LO;
            c.V0 = 1374355456u;
            c.V0 = c.V0 | 34079u;
            c.LO = (uint)((long)(int)c.V1 * (int)c.V0);
            c.HI = (uint)(((long)(int)c.V1 * (int)c.V0) >> 32);
            c.S4 = c.S4 + 8u;
            c.S5 = c.S5 + 8u;
            c.V1 = (uint)(((int)(c.V1)) >> 31);
            c.A3 = c.HI;
            c.V0 = (uint)(((int)(c.A3)) >> 5);
            c.S6 = c.V0 - c.V1;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        // Output byte 87 becomes byte 87 times halfword 8 of the record at source +60, divided by
        // 1000 through the high-word multiply and shift by 6. Example: 200 and 500 give 100.
        // Results above 255 are cut to a byte.
        c.V0 = m.ReadU32(c.S3 + 60u);
        c.A0 = (uint)(m.ReadU8(c.S2 + 87u));
        c.V1 = (uint)(m.ReadU16(c.V0 + 8u));
        c.LO = (uint)((long)(int)c.A0 * (int)c.V1);
        c.HI = (uint)(((long)(int)c.A0 * (int)c.V1) >> 32);
        c.V1 = c.LO;
        c.V0 = 274857984u;
        c.V0 = c.V0 | 19923u;
        c.LO = (uint)((long)(int)c.V1 * (int)c.V0);
        c.HI = (uint)(((long)(int)c.V1 * (int)c.V0) >> 32);
        c.V1 = c.HI;
        c.V0 = (uint)(((int)(c.V1)) >> 6);
        m.WriteU8(c.S2 + 87u, (byte)c.V0);
        // Signed output halfword 90 is scaled by byte 12 of the record at source +64, then divided
        // by 100 toward zero. Example: -150 and 50 give -75.
        c.V0 = m.ReadU32(c.S3 + 64u);
        c.A0 = (uint)((short)(m.ReadU16(c.S2 + 90u)));
        c.V1 = (uint)(m.ReadU8(c.V0 + 12u));
        c.LO = (uint)((long)(int)c.A0 * (int)c.V1);
        c.HI = (uint)(((long)(int)c.A0 * (int)c.V1) >> 32);
        c.V1 = c.LO;
        c.V0 = 1374355456u;
        c.V0 = c.V0 | 34079u;
        c.LO = (uint)((long)(int)c.V1 * (int)c.V0);
        c.HI = (uint)(((long)(int)c.V1 * (int)c.V0) >> 32);
        c.A0 = 2148073472u;
        c.V1 = (uint)(((int)(c.V1)) >> 31);
        c.A3 = c.HI;
        c.V0 = (uint)(((int)(c.A3)) >> 5);
        c.V0 = c.V0 - c.V1;
        m.WriteU16(c.S2 + 90u, (ushort)c.V0);
        // Five more 2147972660 passes pair fixed tables with source pointer fields 40, 44, 48, 52
        // and 56, each writing into the output block.
        c.A1 = m.ReadU32(c.S3 + 40u);
        c.A0 = c.A0 + 11628u;
        c.RA = 2147972064u; Dispatcher.Call(c, m, 2147972660u);
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 11660u;
        c.A1 = m.ReadU32(c.S3 + 44u);
        c.A2 = c.S2;
        c.RA = 2147972084u; Dispatcher.Call(c, m, 2147972660u);
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 10272u;
        c.A1 = m.ReadU32(c.S3 + 48u);
        c.A2 = c.S2;
        c.RA = 2147972104u; Dispatcher.Call(c, m, 2147972660u);
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 11644u;
        c.A1 = m.ReadU32(c.S3 + 52u);
        c.A2 = c.S2;
        c.RA = 2147972124u; Dispatcher.Call(c, m, 2147972660u);
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 11708u;
        c.A1 = m.ReadU32(c.S3 + 56u);
        c.A2 = c.S2;
        c.RA = 2147972144u; Dispatcher.Call(c, m, 2147972660u);
        c.A0 = c.S3;
        c.A1 = c.S2;
        c.RA = 2147972156u; Dispatcher.Call(c, m, 2147973876u);
        c.A0 = c.S3;
        c.A1 = c.S2;
        c.RA = 2147972168u; Dispatcher.Call(c, m, 2147973828u);
        c.A0 = c.S3;
        c.A1 = c.S2;
        c.RA = 2147972180u; Dispatcher.Call(c, m, 2147973804u);
        c.A0 = c.S3;
        c.A1 = c.S2;
        c.RA = 2147972192u; Dispatcher.Call(c, m, 2147973740u);
        c.A0 = c.S3;
        c.A1 = c.S2;
        c.RA = 2147972204u; Dispatcher.Call(c, m, 2147973628u);
        c.A0 = c.S3;
        c.A1 = c.S2;
        c.RA = 2147972216u; Dispatcher.Call(c, m, 2147974300u);
        c.A0 = c.S3;
        c.A1 = c.S2;
        c.RA = 2147972228u; Dispatcher.Call(c, m, 2147974444u);
        c.A0 = c.S3;
        c.A1 = c.S2;
        c.RA = 2147972240u; Dispatcher.Call(c, m, 2147974376u);
        c.A0 = c.S3;
        c.A1 = c.S2;
        c.RA = 2147972252u; Dispatcher.Call(c, m, 2147974308u);
        // When bit 1 of source byte 186 is set, source halfword 122 is copied to output halfword
        // 430, which is multiplied by 10 further down.
        c.V0 = (uint)(m.ReadU8(c.S3 + 186u));
        c.V0 = c.V0 & 1u;
        if(c.V0 != 0) {
            c.V0 = (uint)(m.ReadU16(c.S3 + 122u));
            m.WriteU16(c.S2 + 430u, (ushort)c.V0);
        }
        // Source halfword 182 and byte 184 come from the records at source +20 and +104.
        // race_func33 copies these fields onward.
        c.V0 = m.ReadU32(c.S3 + 20u);
        c.V1 = m.ReadU32(c.S3 + 104u);
        c.V0 = (uint)(m.ReadU16(c.V0 + 10u));
        m.WriteU16(c.S3 + 182u, (ushort)c.V0);
        c.V0 = (uint)(m.ReadU8(c.V1 + 8u));
        c.V1 = m.ReadU32(c.S3 + 88u);
        m.WriteU8(c.S3 + 184u, (byte)c.V0);
        c.V0 = (uint)(m.ReadU8(c.V1 + 9u));
        // A nonzero byte 9 in the record at source +88 sets bit 2 of source byte 186 and adds 4 to
        // byte 184.
        if(c.V0 != 0) {
            c.V0 = (uint)(m.ReadU8(c.S3 + 186u));
            c.V1 = (uint)(m.ReadU8(c.S3 + 184u));
            c.V0 = c.V0 | 2u;
            c.V1 = c.V1 + 4u;
            m.WriteU8(c.S3 + 186u, (byte)c.V0);
            m.WriteU8(c.S3 + 184u, (byte)c.V1);
        }
        c.V0 = (uint)(m.ReadU16(c.S2 + 430u));
        // Output halfword 432 receives S6 truncated to 16 bits. Halfword 430 becomes (v*4+v)*2, so
        // 25 becomes 250.
        m.WriteU16(c.S2 + 432u, (ushort)c.S6);
        c.V1 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 1;
        m.WriteU16(c.S2 + 430u, (ushort)c.V1);
        c.V0 = (uint)(m.ReadU8(c.S3 + 186u));
        c.V0 = c.V0 & 128u;
        // Bit 128 of source byte 186 clears output byte 426. T1 is 130 on both paths.
        if(c.V0 == 0) {
            c.T1 = 130u;
        }
        else {
            c.T1 = 130u;
            m.WriteU8(c.S2 + 426u, (byte)0);
        }
        // The remaining writes store fixed bytes. Offsets 301-306 and 310-315 receive the same
        // sequence: 0, 130, 164, 255, 200, 172.
        c.T0 = 164u;
        c.A3 = 255u;
        c.A2 = 200u;
        c.A1 = 172u;
        c.A0 = 166u;
        c.V1 = 148u;
        m.WriteU8(c.S2 + 308u, (byte)c.V1);
        m.WriteU8(c.S2 + 317u, (byte)c.V1);
        c.V1 = 40u;
        m.WriteU8(c.S2 + 307u, (byte)c.A0);
        m.WriteU8(c.S2 + 316u, (byte)c.A0);
        c.A0 = 30u;
        m.WriteU8(c.S2 + 113u, (byte)c.V1);
        m.WriteU8(c.S2 + 125u, (byte)c.V1);
        c.V1 = 70u;
        m.WriteU8(c.S2 + 116u, (byte)c.V1);
        m.WriteU8(c.S2 + 120u, (byte)c.V1);
        m.WriteU8(c.S2 + 128u, (byte)c.V1);
        m.WriteU8(c.S2 + 132u, (byte)c.V1);
        c.V1 = 6u;
        m.WriteU8(c.S2 + 114u, (byte)c.A0);
        m.WriteU8(c.S2 + 118u, (byte)c.A0);
        m.WriteU8(c.S2 + 126u, (byte)c.A0);
        m.WriteU8(c.S2 + 130u, (byte)c.A0);
        c.A0 = 8u;
        m.WriteU8(c.S2 + 68u, (byte)c.V1);
        m.WriteU8(c.S2 + 176u, (byte)c.V1);
        m.WriteU8(c.S2 + 195u, (byte)c.V1);
        m.WriteU8(c.S2 + 214u, (byte)c.V1);
        m.WriteU8(c.S2 + 233u, (byte)c.V1);
        c.V1 = 4u;
        m.WriteU8(c.S2 + 301u, (byte)0);
        m.WriteU8(c.S2 + 302u, (byte)c.T1);
        m.WriteU8(c.S2 + 303u, (byte)c.T0);
        m.WriteU8(c.S2 + 304u, (byte)c.A3);
        m.WriteU8(c.S2 + 305u, (byte)c.A2);
        m.WriteU8(c.S2 + 306u, (byte)c.A1);
        m.WriteU8(c.S2 + 310u, (byte)0);
        m.WriteU8(c.S2 + 311u, (byte)c.T1);
        m.WriteU8(c.S2 + 312u, (byte)c.T0);
        m.WriteU8(c.S2 + 313u, (byte)c.A3);
        m.WriteU8(c.S2 + 314u, (byte)c.A2);
        m.WriteU8(c.S2 + 315u, (byte)c.A1);
        m.WriteU8(c.S2 + 142u, (byte)c.A0);
        m.WriteU8(c.S2 + 159u, (byte)c.A0);
        m.WriteU8(c.S2 + 282u, (byte)c.V1);
        m.WriteU8(c.S2 + 291u, (byte)c.V1);
        m.WriteU8(c.S2 + 300u, (byte)c.V1);
        m.WriteU8(c.S2 + 309u, (byte)c.V1);
        c.V1 = 9u;
        m.WriteU8(c.S2 + 280u, (byte)c.V1);
        c.RA = m.ReadU32(c.SP + 60u);
        c.FP = m.ReadU32(c.SP + 56u);
        c.S7 = m.ReadU32(c.SP + 52u);
        c.S6 = m.ReadU32(c.SP + 48u);
        c.S5 = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.V0 = 1u;
        c.SP = c.SP + 64u;
    }

}
