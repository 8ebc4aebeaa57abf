/*
 * These routines work on an object passed in A0, with fields at fixed offsets. They use CpuContext
 * registers, IMemory reads and writes, and Dispatcher.Call for each outside routine. func_800472E0
 * sets the object up and fills a table of entry pointers at +464, selected by the signed index
 * byte at +528; it then runs the selected entry's first word. func_800472D4 fills slot 0 of that
 * table and selects it. func_800474F4 is the repeating step: it bumps counters, runs an optional
 * callback at +116 and a countdown at +529, then lets the selected entry's second word pick a
 * transition through a jump table. func_80047024 fills two blocks with values scaled by A3 against
 * 128 and stores A1 into the object's +456 slot, which the other two also overwrite.
 */
namespace Recompiled;

using global::System;
using global::System.Collections.Generic;
using global::System.Runtime.CompilerServices;
using global::RecompOne.Runtime.Context;
using global::RecompOne.Runtime.Dispatch;
using global::RecompOne.Runtime.Memory;

public static partial class GranTurismo2
{
    /// <summary>
    /// Takes the object in A0, a pointer in A1 (S6), a second pointer in A2 (FP), a scale in A3
    /// (S5) and a fifth argument from the stack. When A1 is zero it does nothing beyond its own
    /// frame; otherwise it fills blocks scaled by S5/128, stores A1 into the object's +456 slot and
    /// calls A1's word +8, if nonzero, with FP.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80047024(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 96u;
        m.WriteU32(c.SP + 80u, c.S6);
        c.S6 = c.A1;
        m.WriteU32(c.SP + 88u, c.FP);
        c.FP = c.A2;
        m.WriteU32(c.SP + 76u, c.S5);
        c.S5 = c.A3;
        m.WriteU32(c.SP + 92u, c.RA);
        m.WriteU32(c.SP + 84u, c.S7);
        m.WriteU32(c.SP + 72u, c.S4);
        m.WriteU32(c.SP + 68u, c.S3);
        m.WriteU32(c.SP + 64u, c.S2);
        m.WriteU32(c.SP + 60u, c.S1);
        m.WriteU32(c.SP + 56u, c.S0);
        // A0 is parked in the caller's argument slot just above the frame because A0 is reused for
        // call arguments; it is read back from SP+96 near the end to reach the object.
        m.WriteU32(c.SP + 96u, c.A0);
        c.V0 = m.ReadU32(c.FP + 8);
        // After lowering SP by 96, SP+112 is the caller's SP+16, so S0 holds the fifth argument.
        c.S0 = m.ReadU32(c.SP + 112);
        // With A1 zero nothing is called and the object is not updated; S7 is computed but
        // restored below.
        if (c.S6 == 0)
        {
            c.S7 = c.V0 + 16;
        }
        else
        {
            c.S7 = c.V0 + 16;
            c.V0 = m.ReadU32(c.S6 + 16);
            // The part that ends with the call at A3 = 79 runs only when A1's word +16 is nonzero;
            // that word is the second argument of three of the calls in it.
            if (c.V0 == 0)
            {
                c.A0 = c.SP + 24;
            }
            else
            {
                // The block at SP+24 is handed by address to the next two calls; S2 keeps that
                // address for the later ones.
                c.A0 = c.SP + 24;
                c.A1 = 6u;
                c.RA = 2147774600u;
                Dispatcher.Call(c, m, 2147921000u);
                c.A0 = c.SP + 24;
                c.A1 = 2149384192u;
                c.A1 = c.A1 - 28368u;
                c.RA = 2147774616u;
                Dispatcher.Call(c, m, 2147998336u);
                c.S2 = c.SP + 24;
                // S7, the word at A2+8 plus 16, is stored 16 bytes into the local block.
                m.WriteU32(c.S2 + 16, c.S7);
                // S3 is 2 when the fifth argument is zero, otherwise 34 minus S5 shifted right
                // arithmetically by 2: S5 = 128 gives 34 − 32 = 2, S5 = 64 gives 18.
                if (c.S0 == 0)
                {
                    c.S3 = 2u;
                }
                else
                {
                    c.S3 = 2u;
                    c.V1 = (uint)((int)((int)(c.S5) >> (int)((int)(c.S3) & 31)));
                    c.V0 = 34u;
                    c.S3 = (uint)(c.V0 - c.V1);
                }
                c.A0 = c.S2;
                c.A1 = m.ReadU32(c.S6 + 16);
                c.A2 = c.S3;
                c.RA = 2147774660u;
                // The result in V0 is kept in S4 and subtracted from 352 below.
                Dispatcher.Call(c, m, 2147921212u);
                c.S4 = c.V0;
                c.A0 = c.S7;
                // A1 = (S5·256 − S5) >> 7, that is S5·255/128 rounded down; S5 = 128 gives 255.
                c.A1 = c.S5 << 8;
                c.A1 = (uint)(c.A1 - c.S5);
                c.A1 = (uint)((int)((int)(c.A1) >> 7));
                // S0 = (352 − S4) >> 1; with S4 = 100 this is 126. It is the third argument of
                // both later calls, plus 2 on the second.
                c.S0 = 352u;
                c.S0 = (uint)(c.S0 - c.S4);
                c.S0 = (uint)((int)((int)(c.S0) >> 1));
                c.RA = 2147774696u;
                Dispatcher.Call(c, m, 2147995684u);
                // S1 = (S5·3 + S5·48)·2 >> 7 = S5·102 >> 7; S5 = 128 gives 102.
                c.V1 = c.S5 << 1;
                c.V1 = (uint)(c.V1 + c.S5);
                c.A0 = c.V1 << 4;
                c.V1 = (uint)(c.V1 + c.A0);
                c.V1 = c.V1 << 1;
                c.S1 = (uint)((int)((int)(c.V1) >> 7));
                c.A0 = c.S2;
                c.A2 = c.S0;
                c.V1 = c.S0 + 1u;
                // V0 is the address returned by the call on S7; four halfwords go there: S0 + 1,
                // 78, S4 and 2.
                m.WriteU16(c.V0, (ushort)((ushort)(c.V1)));
                c.V1 = 78u;
                m.WriteU16(c.V0 + 2u, (ushort)((ushort)(c.V1)));
                c.V1 = 2u;
                m.WriteU16(c.V0 + 4u, (ushort)((ushort)(c.S4)));
                m.WriteU16(c.V0 + 6u, (ushort)((ushort)(c.V1)));
                // S1 is copied into bytes 0, 1 and 2 of one word stored at block +20; a value
                // above 255 would spill into the next byte.
                c.V0 = c.S1 << 8;
                c.V0 = (uint)(c.S1 | c.V0);
                c.V1 = c.S1 << 16;
                c.V0 = (uint)(c.V0 | c.V1);
                m.WriteU32(c.S2 + 20, c.V0);
                // SP+16 is the outgoing fifth-argument slot; both following calls receive S3
                // there.
                m.WriteU32(c.SP + 16, c.S3);
                c.A1 = m.ReadU32(c.S6 + 16);
                c.A3 = 76u;
                c.RA = 2147774792u;
                Dispatcher.Call(c, m, 2147921040u);
                c.A0 = c.S2;
                c.A2 = c.S0 + 2u;
                // Block word +20 is cleared before the second call, so only the first call sees
                // the replicated S1 word; the third argument moves from S0 to S0 + 2 and the
                // fourth from 76 to 79.
                m.WriteU32(c.A0 + 20, (uint)(0u));
                m.WriteU32(c.SP + 16, c.S3);
                c.A1 = m.ReadU32(c.S6 + 16);
                c.A3 = 79u;
                c.RA = 2147774820u;
                Dispatcher.Call(c, m, 2147921040u);
            }
            // Each of the three low bytes of A1's word +12 is multiplied, signed, by S5 and
            // shifted right by 7: S5 = 128 leaves a byte unchanged, while S5 = 64 turns 200 into
            // 12800 >> 7 = 100.
            c.V1 = m.ReadU32(c.S6 + 12);
            c.V0 = (uint)(c.V1 & 255u);
            var __mult_0 = (long)(int)c.V0 * (long)(int)c.S5;
            c.LO = (uint)__mult_0;
            c.HI = (uint)(__mult_0 >> 32);
            c.A2 = c.LO;
            c.V0 = c.V1 >> 8;
            c.V0 = (uint)(c.V0 & 255u);
            var __mult_1 = (long)(int)c.V0 * (long)(int)c.S5;
            c.LO = (uint)__mult_1;
            c.HI = (uint)(__mult_1 >> 32);
            c.A1 = c.LO;
            c.V1 = c.V1 >> 16;
            c.V1 = (uint)(c.V1 & 255u);
            var __mult_2 = (long)(int)c.V1 * (long)(int)c.S5;
            c.LO = (uint)__mult_2;
            c.HI = (uint)(__mult_2 >> 32);
            c.A0 = c.S7;
            // S3, S1 and S0 get scaled bytes 0, 1 and 2; S4 = (S5·48 − S5·3) >> 7 = S5·45 >> 7,
            // which is 45 for S5 = 128.
            c.S3 = (uint)((int)((int)(c.A2) >> 7));
            c.V1 = c.S5 << 1;
            c.V1 = (uint)(c.V1 + c.S5);
            c.V0 = c.V1 << 4;
            c.V0 = (uint)(c.V0 - c.V1);
            c.S4 = (uint)((int)((int)(c.V0) >> 7));
            c.S1 = (uint)((int)((int)(c.A1) >> 7));
            c.T1 = c.LO;
            c.S0 = (uint)((int)((int)(c.T1) >> 7));
            c.RA = 2147774912u;
            // A0 = S7 going in; V0 is the address of the block that the following writes fill.
            Dispatcher.Call(c, m, 2147999920u);
            c.A0 = c.S7;
            c.A1 = 544u;
            // The three scaled values are packed as bytes 0, 1 and 2 and ORed with a fixed
            // constant; the same word is stored at offsets 0 and 8.
            c.V1 = c.S1 << 8;
            c.V1 = (uint)(c.S3 | c.V1);
            c.S0 = c.S0 << 16;
            c.V1 = (uint)(c.V1 | c.S0);
            c.A2 = 973078528u;
            c.V1 = (uint)(c.V1 | c.A2);
            m.WriteU32(c.V0 + 8, c.V1);
            m.WriteU32(c.V0, c.V1);
            // Halfwords +12 and +28 get 352, +6 and +14 get 45 − S4, +22 and +30 get 45 + S4, and
            // +4, +16, +20 and +24 are zeroed; with S5 = 128 the pairs hold 0 and 90.
            c.V1 = 352u;
            m.WriteU16(c.V0 + 28, (ushort)((ushort)(c.V1)));
            m.WriteU16(c.V0 + 12, (ushort)((ushort)(c.V1)));
            c.V1 = 45u;
            c.V1 = (uint)(c.V1 - c.S4);
            m.WriteU16(c.V0 + 14, (ushort)((ushort)(c.V1)));
            m.WriteU16(c.V0 + 6, (ushort)((ushort)(c.V1)));
            c.V1 = c.S4 + 45u;
            m.WriteU32(c.V0 + 24, (uint)(0u));
            m.WriteU32(c.V0 + 16, (uint)(0u));
            m.WriteU16(c.V0 + 20, (ushort)0);
            m.WriteU16(c.V0 + 4, (ushort)0);
            m.WriteU16(c.V0 + 30, (ushort)((ushort)(c.V1)));
            m.WriteU16(c.V0 + 22, (ushort)((ushort)(c.V1)));
            c.RA = 2147775012u;
            // This call gets A0 = S7, A1 = 544 and A2 = the same constant as above, all set before
            // the writes.
            Dispatcher.Call(c, m, 2147998276u);
            // The object pointer saved on entry is reloaded because A0 was overwritten; A1 goes
            // into its +456 slot.
            c.T0 = m.ReadU32(c.SP + 96);
            m.WriteU32(c.T0 + 456, c.S6);
            // A1's word +8 is used as an optional routine address: zero skips the call, otherwise
            // it is called with A2's pointer in A0.
            c.A1 = m.ReadU32(c.S6 + 8);
            if (c.A1 != 0)
            {
                c.A0 = c.FP;
                c.RA = 2147775048u;
                Dispatcher.Call(c, m, c.A1);
            }
        }
        // Both the A1-zero path and the full path end here, reloading what the entry saved.
        c.RA = m.ReadU32(c.SP + 92);
        c.FP = m.ReadU32(c.SP + 88);
        c.S7 = m.ReadU32(c.SP + 84);
        c.S6 = m.ReadU32(c.SP + 80);
        c.S5 = m.ReadU32(c.SP + 76);
        c.S4 = m.ReadU32(c.SP + 72);
        c.S3 = m.ReadU32(c.SP + 68);
        c.S2 = m.ReadU32(c.SP + 64);
        c.S1 = m.ReadU32(c.SP + 60);
        c.S0 = m.ReadU32(c.SP + 56);
        c.SP = c.SP + 96u;
    }

    /// <summary>
    /// Calls a routine with the object in A0, then stores a fixed address in the object's first
    /// word and returns the object pointer in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80047278(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16, c.S0);
        m.WriteU32(c.SP + 20, c.RA);
        // S0 is saved and restored by this method so the object pointer survives the call.
        c.S0 = c.A0;
        c.RA = 2147775116u;
        Dispatcher.Call(c, m, 2148007564u);
        // func_800472AC stores this same value into the first word.
        c.V0 = 2147876864u;
        c.V0 = c.V0 - 22532u;
        m.WriteU32(c.S0, c.V0);
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Stores the same fixed address as func_80047278 into the object's first word, but before the
    /// call rather than after, then calls a different routine with A0 unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800472AC(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        c.V0 = 2147876864u;
        c.V0 = c.V0 - 22532u;
        // Only RA is saved, as no S register is used.
        m.WriteU32(c.SP + 16, c.RA);
        m.WriteU32(c.A0, c.V0);
        c.RA = 2147775172u;
        Dispatcher.Call(c, m, 2148007624u);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Puts A1 in slot 0 of the entry table at +464 and clears the index byte at +528, so the
    /// selected entry, at +464 + 4·index, becomes A1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800472D4(CpuContext c, IMemory m)
    {
        m.WriteU8(c.A0 + 528, (byte)((byte)(0)));
        m.WriteU32(c.A0 + 464, c.A1);
    }

    /// <summary>
    /// Sets up the object in A0 and fills six 16-byte records at +128 to +208. It starts the blocks
    /// at +224, +324 and +532, clears +112, +460, +529, +564 and +572, and runs the first word of
    /// the selected table entry with A0 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800472E0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 56u;
        m.WriteU32(c.SP + 48, c.S4);
        c.S4 = c.A0;
        m.WriteU32(c.SP + 52, c.RA);
        m.WriteU32(c.SP + 44, c.S3);
        m.WriteU32(c.SP + 40, c.S2);
        m.WriteU32(c.SP + 36, c.S1);
        m.WriteU32(c.SP + 32, c.S0);
        c.RA = 2147775236u;
        Dispatcher.Call(c, m, 2148010416u);
        c.A0 = c.S4;
        c.A1 = 100u;
        c.V0 = 2149384192u;
        c.S1 = 2u;
        // The object pointer is written to a fixed global word.
        m.WriteU32(c.V0 - 28508, c.S4);
        // S1 = 2 is written to byte +124 and reused below as a record value.
        m.WriteU8(c.S4 + 124, (byte)((byte)(c.S1)));
        c.RA = 2147775264u;
        Dispatcher.Call(c, m, 2148007792u);
        c.A0 = c.S4 + 88;
        c.A1 = 2149122048u;
        c.A1 = c.A1 - 5120u;
        c.A2 = 65536u;
        c.RA = 2147775284u;
        Dispatcher.Call(c, m, 2148009108u);
        c.S0 = c.S4 + 56;
        c.A0 = c.S0;
        c.A1 = 2149056512u;
        c.A1 = c.A1 - 7728u;
        c.A2 = 5040u;
        c.RA = 2147775308u;
        // S0 = object + 56 is the first argument of this call and of the seven calls after it.
        Dispatcher.Call(c, m, 2148008072u);
        c.A0 = c.S0;
        c.S3 = 1u;
        c.V0 = 32u;
        // The records at +128, +144, +160, +176, +192 and +208 get halfword pairs (0, 2), (1, 32),
        // (2, 32), (5, 4), (3, 280) and (4, 280); they are filled before their addresses are
        // passed below.
        m.WriteU16(c.S4 + 146, (ushort)((ushort)(c.V0)));
        m.WriteU16(c.S4 + 162, (ushort)((ushort)(c.V0)));
        c.V0 = 3u;
        m.WriteU16(c.S4 + 192, (ushort)((ushort)(c.V0)));
        c.V0 = 280u;
        c.V1 = 4u;
        m.WriteU16(c.S4 + 194, (ushort)((ushort)(c.V0)));
        m.WriteU16(c.S4 + 210, (ushort)((ushort)(c.V0)));
        c.V0 = 5u;
        m.WriteU16(c.S4 + 128, (ushort)0);
        m.WriteU16(c.S4 + 130, (ushort)((ushort)(c.S1)));
        m.WriteU16(c.S4 + 144, (ushort)((ushort)(c.S3)));
        m.WriteU16(c.S4 + 160, (ushort)((ushort)(c.S1)));
        m.WriteU16(c.S4 + 208, (ushort)((ushort)(c.V1)));
        m.WriteU16(c.S4 + 176, (ushort)((ushort)(c.V0)));
        m.WriteU16(c.S4 + 178, (ushort)((ushort)(c.V1)));
        c.RA = 2147775388u;
        Dispatcher.Call(c, m, 2148008192u);
        c.A0 = c.S0;
        c.A1 = c.S4 + 128;
        c.RA = 2147775400u;
        // The six records are passed in the order +128, +144, +160, +192, +208, +176, each with A0
        // = object + 56.
        Dispatcher.Call(c, m, 2148008116u);
        c.A0 = c.S0;
        c.A1 = c.S4 + 144;
        c.RA = 2147775412u;
        Dispatcher.Call(c, m, 2148008116u);
        c.A0 = c.S0;
        c.A1 = c.S4 + 160;
        c.RA = 2147775424u;
        Dispatcher.Call(c, m, 2148008116u);
        c.A0 = c.S0;
        c.A1 = c.S4 + 192;
        c.RA = 2147775436u;
        Dispatcher.Call(c, m, 2148008116u);
        c.A0 = c.S0;
        c.A1 = c.S4 + 208;
        c.RA = 2147775448u;
        Dispatcher.Call(c, m, 2148008116u);
        c.A0 = c.S0;
        c.A1 = c.S4 + 176;
        c.RA = 2147775460u;
        Dispatcher.Call(c, m, 2148008116u);
        c.S2 = c.S4 + 224;
        c.A0 = c.S2;
        c.A1 = 0u;
        c.S0 = 2148139008u;
        c.S0 = c.S0 + 28508u;
        c.A2 = c.S0;
        // Byte +112 is cleared, so func_800474F4 skips the routine at +116 until the byte is set.
        m.WriteU8(c.S4 + 112, (byte)((byte)(0)));
        c.RA = 2147775492u;
        // Blocks +224 and +324 are set up by the same routine with A1 = 0 and 1 and a shared
        // address in A2, then each is passed to a second routine; func_800474F4 later passes +236
        // and +336, 12 bytes into these blocks.
        Dispatcher.Call(c, m, 2148006584u);
        c.S1 = c.S4 + 324;
        c.A0 = c.S1;
        c.A1 = 1u;
        c.A2 = c.S0;
        c.RA = 2147775512u;
        Dispatcher.Call(c, m, 2148006584u);
        c.A0 = c.S2;
        c.RA = 2147775520u;
        Dispatcher.Call(c, m, 2148022788u);
        c.A0 = c.S1;
        c.RA = 2147775528u;
        Dispatcher.Call(c, m, 2148022788u);
        c.A0 = 2149384192u;
        c.A0 = c.A0 - 28500u;
        c.RA = 2147775540u;
        // func_800474F4 passes this same global address to a different routine on each call.
        Dispatcher.Call(c, m, 2147937108u);
        c.S0 = c.S4 + 532;
        c.A0 = c.S0;
        c.A1 = 6u;
        c.RA = 2147775556u;
        // The block at +532 is set up with A1 = 6, like the stack block in func_80047024, then its
        // byte +28 is set to 1.
        Dispatcher.Call(c, m, 2147921000u);
        c.A0 = 2149187584u;
        c.A0 = c.A0 - 5120u;
        c.A1 = 352u;
        c.A2 = 0u;
        c.V0 = 2149384192u;
        m.WriteU8(c.S0 + 28, (byte)((byte)(c.S3)));
        m.WriteU32(c.V0 - 28504, c.A0);
        c.V0 = 480u;
        // SP+16, +20 and +24 carry the fifth to seventh arguments, 480, 352 and 481, with A1 =
        // 352, A2 = 0 and A3 = 128 in registers.
        m.WriteU32(c.SP + 16, c.V0);
        c.V0 = c.A1;
        m.WriteU32(c.SP + 20, c.V0);
        c.V0 = 481u;
        c.A3 = 128u;
        m.WriteU32(c.SP + 24, c.V0);
        c.RA = 2147775616u;
        Dispatcher.Call(c, m, 2147937264u);
        // The index byte at +528 is sign-extended, so 0 selects +464, 1 selects +468 and −1 would
        // select +460; the selected word goes to +456, and its first word, if nonzero, is called
        // with A0 = 0.
        c.V0 = (uint)((sbyte)m.ReadU8(c.S4 + 528));
        m.WriteU32(c.S4 + 460, (uint)(0u));
        m.WriteU8(c.S4 + 529, (byte)((byte)(0)));
        c.V0 = c.V0 << 2;
        c.V0 = (uint)(c.S4 + c.V0);
        c.V1 = m.ReadU32(c.V0 + 464);
        c.V0 = (uint)((sbyte)m.ReadU8(c.S4 + 528));
        c.V0 = c.V0 << 2;
        c.V0 = (uint)(c.S4 + c.V0);
        m.WriteU32(c.S4 + 456, c.V1);
        c.V0 = m.ReadU32(c.V0 + 464);
        c.V0 = m.ReadU32(c.V0);
        if (c.V0 != 0u)
        {
            c.A0 = 0u;
            c.RA = 2147775692u;
            Dispatcher.Call(c, m, c.V0);
        }
        // func_800474F4 increments word +572 on each call, so it counts from this zero.
        m.WriteU32(c.S4 + 572, (uint)(0u));
        m.WriteU32(c.S4 + 564, (uint)(0u));
        c.RA = m.ReadU32(c.SP + 52);
        c.S4 = m.ReadU32(c.SP + 48);
        c.S3 = m.ReadU32(c.SP + 44);
        c.S2 = m.ReadU32(c.SP + 40);
        c.S1 = m.ReadU32(c.SP + 36);
        c.S0 = m.ReadU32(c.SP + 32);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// One step of the object's state: returns 1 in V0, or 0 only when the jump-table case that
    /// clears S1 is taken.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800474F4(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20, c.S1);
        m.WriteU32(c.SP + 24, c.RA);
        c.S1 = 1u;
        c.RA = 2147775760u;
        Dispatcher.Call(c, m, 2148011164u);
        c.A0 = c.S0 + 236;
        // Word +568 is incremented on each call.
        c.V0 = m.ReadU32(c.S0 + 568);
        c.A1 = c.S0 + 424;
        c.V0 = (uint)(c.V0 + c.S1);
        m.WriteU32(c.S0 + 568, c.V0);
        c.RA = 2147775784u;
        Dispatcher.Call(c, m, 2148022680u);
        c.A0 = c.S0 + 336;
        c.A1 = c.S0 + 440;
        c.RA = 2147775796u;
        Dispatcher.Call(c, m, 2148022680u);
        c.A0 = 2149384192u;
        c.A0 = c.A0 - 28500u;
        c.RA = 2147775808u;
        Dispatcher.Call(c, m, 2147937124u);
        c.V0 = m.ReadU32(c.S0 + 572);
        // Byte +112 is read sign-extended; when nonzero the routine at +116 is called with word
        // +120 and A1 = A2 = 1, and the low byte of its result replaces +112, so a zero result
        // stops later calls.
        c.V1 = (uint)((sbyte)m.ReadU8(c.S0 + 112));
        c.V0 = (uint)(c.V0 + c.S1);
        if (c.V1 == 0)
        {
            m.WriteU32(c.S0 + 572, c.V0);
        }
        else
        {
            m.WriteU32(c.S0 + 572, c.V0);
            c.A1 = c.S1;
            c.A0 = m.ReadU32(c.S0 + 120);
            c.V0 = m.ReadU32(c.S0 + 116);
            c.A2 = c.S1;
            c.RA = 2147775852u;
            Dispatcher.Call(c, m, c.V0);
            m.WriteU8(c.S0 + 112, (byte)((byte)(c.V0)));
        }
        // The countdown at +529 only runs while positive as a signed byte (1–127). After it is set
        // to 16, the next 15 calls decrement it to 15..1, copy word +460 into +456 and, if both
        // are nonzero, call that entry's second word with A0 = 0; the 16th call just brings it to
        // 0.
        c.V0 = (uint)((sbyte)m.ReadU8(c.S0 + 529));
        c.V1 = (uint)((uint)m.ReadU8(c.S0 + 529));
        if ((int)c.V0 <= 0)
        {
            c.V0 = c.V1 - 1u;
        }
        else
        {
            c.V0 = c.V1 - 1u;
            m.WriteU8(c.S0 + 529, (byte)((byte)(c.V0)));
            c.V0 = c.V0 << 24;
            if ((int)c.V0 > 0)
            {
                c.V0 = m.ReadU32(c.S0 + 460);
                if (c.V0 == 0u)
                {
                    m.WriteU32(c.S0 + 456, c.V0);
                }
                else
                {
                    m.WriteU32(c.S0 + 456, c.V0);
                    c.V0 = m.ReadU32(c.V0 + 4);
                    if (c.V0 != 0u)
                    {
                        c.A0 = 0u;
                        c.RA = 2147775928u;
                        Dispatcher.Call(c, m, c.V0);
                    }
                }
            }
        }
        // Whatever was stored above, +456 is reset to the entry selected by +528. That entry's
        // second word, if nonzero, is called with A0 = 1, and its V0 becomes the decision value,
        // or 0 when the word is zero.
        c.V0 = (uint)((sbyte)m.ReadU8(c.S0 + 528));
        c.V0 = c.V0 << 2;
        c.V0 = (uint)(c.S0 + c.V0);
        c.V1 = m.ReadU32(c.V0 + 464);
        c.V0 = (uint)((sbyte)m.ReadU8(c.S0 + 528));
        c.V0 = c.V0 << 2;
        c.V0 = (uint)(c.S0 + c.V0);
        m.WriteU32(c.S0 + 456, c.V1);
        c.V0 = m.ReadU32(c.V0 + 464);
        c.V0 = m.ReadU32(c.V0 + 4);
        if (c.V0 == 0u)
        {
            c.V1 = 0u;
        }
        else
        {
            c.V1 = 0u;
            c.A0 = 1u;
            c.RA = 2147776000u;
            Dispatcher.Call(c, m, c.V0);
            c.V1 = c.V0;
        }
        // Values 0–6 index a seven-word table at 2147876864 − 22660 whose word is matched against
        // the cases below; the unsigned compare also sends negative results to the plain return of
        // 1.
        c.V0 = (uint)(c.V1 < 7u ? 1 : 0);
        if ((int)c.V0 == 0)
        {
            c.V0 = 2147876864u;
        }
        else
        {
            c.V0 = 2147876864u;
            c.V0 = c.V0 - 22660u;
            c.V1 = c.V1 << 2;
            c.V1 = (uint)(c.V1 + c.V0);
            c.V0 = m.ReadU32(c.V1);
            // jr $v0
            var jtgt = c.V0;
            // The first three cases, and the fourth after its check, reselect the current entry,
            // call its first word and restart the countdown at 16, leaving 2, 3, 0 and 1
            // respectively in byte +530.
            switch (jtgt)
            {
                case 2147776044u:
                    c.V0 = (uint)((sbyte)m.ReadU8(c.S0 + 528));
                    c.V0 = c.V0 << 2;
                    c.V0 = (uint)(c.S0 + c.V0);
                    c.V1 = m.ReadU32(c.V0 + 464);
                    c.V0 = (uint)((sbyte)m.ReadU8(c.S0 + 528));
                    c.V0 = c.V0 << 2;
                    c.V0 = (uint)(c.S0 + c.V0);
                    m.WriteU32(c.S0 + 456, c.V1);
                    c.V0 = m.ReadU32(c.V0 + 464);
                    c.V0 = m.ReadU32(c.V0);
                    if (c.V0 != 0u)
                    {
                        c.A0 = 0u;
                        c.RA = 2147776116u;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    c.V0 = 16u;
                    m.WriteU8(c.S0 + 529, (byte)((byte)(c.V0)));
                    c.V0 = 2u;
                    m.WriteU8(c.S0 + 530, (byte)((byte)(c.V0)));
                    break;
                case 2147776136u:
                    c.V0 = (uint)((sbyte)m.ReadU8(c.S0 + 528));
                    c.V0 = c.V0 << 2;
                    c.V0 = (uint)(c.S0 + c.V0);
                    c.V1 = m.ReadU32(c.V0 + 464);
                    c.V0 = (uint)((sbyte)m.ReadU8(c.S0 + 528));
                    c.V0 = c.V0 << 2;
                    c.V0 = (uint)(c.S0 + c.V0);
                    m.WriteU32(c.S0 + 456, c.V1);
                    c.V0 = m.ReadU32(c.V0 + 464);
                    c.V0 = m.ReadU32(c.V0);
                    if (c.V0 != 0u)
                    {
                        c.A0 = 0u;
                        c.RA = 2147776208u;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    c.V0 = 16u;
                    m.WriteU8(c.S0 + 529, (byte)((byte)(c.V0)));
                    c.V0 = 3u;
                    m.WriteU8(c.S0 + 530, (byte)((byte)(c.V0)));
                    break;
                case 2147776228u:
                    c.V0 = (uint)((sbyte)m.ReadU8(c.S0 + 528));
                    c.V0 = c.V0 << 2;
                    c.V0 = (uint)(c.S0 + c.V0);
                    c.V1 = m.ReadU32(c.V0 + 464);
                    c.V0 = (uint)((sbyte)m.ReadU8(c.S0 + 528));
                    c.V0 = c.V0 << 2;
                    c.V0 = (uint)(c.S0 + c.V0);
                    m.WriteU32(c.S0 + 456, c.V1);
                    c.V0 = m.ReadU32(c.V0 + 464);
                    c.V0 = m.ReadU32(c.V0);
                    if (c.V0 != 0u)
                    {
                        c.A0 = 0u;
                        c.RA = 2147776300u;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    c.V0 = 16u;
                    m.WriteU8(c.S0 + 529, (byte)((byte)(c.V0)));
                    m.WriteU8(c.S0 + 530, (byte)((byte)(0)));
                    break;
                // Calls a routine with the object; a negative result changes nothing and returns
                // 1, otherwise the entry's first word is called with A0 = 1 rather than 0.
                case 2147776316u:
                    c.A0 = c.S0;
                    c.RA = 2147776324u;
                    Dispatcher.Call(c, m, 2147779544u);
                    if (((int)(c.V0) < 0))
                    {
                        c.V0 = c.S1;
                        break;
                    }
                    c.V0 = c.S1;
                    c.V0 = (uint)((sbyte)m.ReadU8(c.S0 + 528));
                    c.V0 = c.V0 << 2;
                    c.V0 = (uint)(c.S0 + c.V0);
                    c.V1 = m.ReadU32(c.V0 + 464);
                    c.V0 = (uint)((sbyte)m.ReadU8(c.S0 + 528));
                    c.V0 = c.V0 << 2;
                    c.V0 = (uint)(c.S0 + c.V0);
                    m.WriteU32(c.S0 + 456, c.V1);
                    c.V0 = m.ReadU32(c.V0 + 464);
                    c.V0 = m.ReadU32(c.V0);
                    if (c.V0 != 0u)
                    {
                        c.A0 = 1u;
                        c.RA = 2147776404u;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    c.V0 = 16u;
                    m.WriteU8(c.S0 + 529, (byte)((byte)(c.V0)));
                    c.V0 = 1u;
                    m.WriteU8(c.S0 + 530, (byte)((byte)(c.V0)));
                    break;
                // The only path that makes the method return 0.
                case 2147776424u:
                    c.S1 = 0u;
                    break;
                // Takes no action; the method returns 1.
                case 2147776428u:
                    break;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        // The result is S1, copied to V0 before S1 is reloaded from the frame.
        c.V0 = c.S1;
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32u;
    }
}
