/*
 * Fills a fixed output record from a five-byte packed state buffer, and steps an index that
 * decides whether that record is consulted. entry_80013C90 either reads the buffer through the
 * handle at offset 28 of its first argument, or builds it from a source structure and passes it to
 * 0x800166cc or 0x800167d0. In both cases it then unpacks the bytes into halfwords and bytes at
 * the output pointer. entry_80013EF0 applies a signed step to an index byte and calls
 * entry_80013C90 only when the index stays put; the other two methods are thin wrappers around it.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80013C90(CpuContext c, IMemory m)
        {
            // A0 moves to FP (the object holding the handle at +28), A1 to S5 (the source
            // structure), A2 to S7 (the output record) and A3 to S0 (the mode). S6 points at the
            // five-byte buffer at SP+16, which is passed with 0 and 5 to 0x8008ce30.
            c.SP = c.SP - 72u; m.WriteU32(c.SP + 64u, c.FP); c.FP = c.A0; m.WriteU32(c.SP + 52u, c.S5); c.S5 = c.A1; m.WriteU32(c.SP + 60u, c.S7); c.S7 = c.A2; m.WriteU32(c.SP + 32u, c.S0); c.S0 = c.A3; m.WriteU32(c.SP + 56u, c.S6); c.S6 = c.SP + 16u; c.A0 = c.S6; c.A1 = 0u; c.A2 = 5u;
            m.WriteU32(c.SP + 68u, c.RA); m.WriteU32(c.SP + 48u, c.S4); m.WriteU32(c.SP + 44u, c.S3); m.WriteU32(c.SP + 40u, c.S2); m.WriteU32(c.SP + 36u, c.S1);
            c.RA = 0x80013ce0u;
            Dispatcher.Call(c, m, 0x8008ce30u);
            // A nonzero mode reads the buffer through the handle. Zero builds it from the source.
            // Both branches end with byte 0 in S0, byte 1 in S3, byte 2 in S1, byte 3 in S2 and
            // byte 4 in S4, so the shared unpacking below sees one layout.
            if (c.S0 != 0u)
            {
                // The return slot at SP+24 starts at 0, and only this branch replaces it.
                m.WriteU32(c.SP + 24u, 0u);
                c.A0 = m.ReadU32(c.FP + 28u); c.A1 = c.S6; c.RA = 0x80013dc8u; Dispatcher.Call(c, m, 0x80016428u);
                c.S0 = (uint)m.ReadU8(c.SP + 16u); c.S3 = (uint)m.ReadU8(c.SP + 17u); c.S1 = (uint)m.ReadU8(c.SP + 18u); c.S2 = (uint)m.ReadU8(c.SP + 19u);
                c.A0 = m.ReadU32(c.FP + 28u); c.S4 = (uint)m.ReadU8(c.SP + 20u);
                // The return value is 1 when the handle is null or its halfword at +12 is above
                // zero, and 0 otherwise.
                if (c.A0 != 0u) { c.V0 = (uint)m.ReadU16(c.A0 + 12u); c.V0 = (uint)(0u < c.V0 ? 1 : 0); } else { c.V0 = 1u; }
                m.WriteU32(c.SP + 24u, c.V0); m.WriteU16(c.S7, (ushort)c.S0);
            }
            else
            {
                m.WriteU32(c.SP + 24u, 0u);
                // Bits 0, 2 and 3 of the flag halfword at +156 gate the halfwords at +158, +162
                // and +164, and set mask bits 0, 1 and 2. The last two values are shifted right by
                // 4, so they are at most 4095. Bit 10 of the word at +140 sets mask bit 3.
                c.S0 = 0u; c.S1 = c.S0; c.S2 = c.S0; c.V1 = (uint)m.ReadU16(c.S5 + 156u); c.S3 = m.ReadU32(c.S5 + 140u); c.V0 = c.V1 & 1u; c.S4 = c.S0;
                if (c.V0 != 0u)
                {
                    c.S1 = (uint)m.ReadU16(c.S5 + 158u);
                    c.S0 = 1u;
                }
                c.V0 = c.V1 & 4u;
                if (c.V0 != 0u)
                {
                    c.S2 = (uint)m.ReadU16(c.S5 + 162u);
                    c.S0 = c.S0 | 2u;
                    c.S2 = (uint)((int)c.S2 >> 4);
                }
                c.V0 = c.V1 & 8u;
                if (c.V0 != 0u)
                {
                    c.S4 = (uint)m.ReadU16(c.S5 + 164u);
                    c.S0 = c.S0 | 4u;
                    c.S4 = (uint)((int)c.S4 >> 4);
                }
                c.V0 = c.S3 & 1024u;
                if (c.V0 != 0u)
                {
                    c.S0 = c.S0 | 8u;
                }
                c.V0 = 0x801d0000u;
                // Only the low byte of the +140 word is stored as byte 1, and that low byte is all
                // the later bit tests read. The threshold is 300, or 60 when the byte at offset 10
                // of that block equals 3.
                c.V0 = c.V0 - 26400u; c.V1 = 49020u; c.V0 = c.V0 + c.V1; m.WriteU8(c.SP + 16u, (byte)c.S0); m.WriteU8(c.SP + 17u, (byte)c.S3); m.WriteU8(c.SP + 18u, (byte)c.S1); m.WriteU8(c.SP + 19u, (byte)c.S2); m.WriteU8(c.SP + 20u, (byte)c.S4); c.V1 = (uint)m.ReadU8(c.V0 + 10u); c.V0 = 3u; c.A0 = 300u;
                if (c.V1 == c.V0)
                {
                    c.A0 = 60u;
                }
                // A signed halfword below the threshold sends the buffer to 0x800166cc. At or
                // above it, 0x800167d0 is called with 0 instead. Example: a value of 100 with the
                // byte equal to 3 is not below 60, so 0x800167d0 runs.
                c.V0 = 0x800b0000u; c.V0 = (uint)m.ReadU16(c.V0 - 27358u); c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.A0 = m.ReadU32(c.FP + 28u); c.A1 = 0u;
                    c.RA = 0x80013da0u;
                    Dispatcher.Call(c, m, 0x800167d0u);
                }
                else
                {
                    c.A0 = m.ReadU32(c.FP + 28u); c.A1 = c.S6;
                    c.RA = 0x80013db4u;
                    Dispatcher.Call(c, m, 0x800166ccu);
                }
                m.WriteU16(c.S7, (ushort)c.S0);
            }
            // With mask bit 0 set, byte 2 becomes (128 - value) << 5: 0 gives 4096, 64 gives 2048
            // and 128 gives 0. Without it, bit 0 of byte 1 alone gives 2, bit 1 alone gives -2
            // (0xFFFE), and both or neither give 0.
            c.V0 = c.S0 & 1u;
            if (c.V0 != 0u)
            {
                c.V0 = 128u;
                c.V0 = c.V0 - c.S1;
                c.S1 = c.V0 << 5;
                c.V0 = c.S0 & 2u;
            }
            else
            {
                c.V0 = c.S3 & 1u;
                c.S1 = c.V0 << 1;
                c.V0 = c.S3 & 2u;
                if (c.V0 != 0u)
                {
                    c.S1 = c.S1 - 2u;
                }
                c.V0 = c.S0 & 2u;
            }
            m.WriteU16(c.S7 + 2u, (ushort)c.S1);
            // Mask bits 1 and 2 turn bytes 3 and 4 into signed halfwords looked up in the table at
            // 0x80030000 - 2860, at index times 2. Otherwise bits 2 and 3 of byte 1 yield 1 or 0.
            if (c.V0 != 0u)
            {
                c.V1 = 0x80030000u; c.V1 = c.V1 - 2860u; c.V0 = c.S2 << 1; c.V0 = c.V0 + c.V1; c.S2 = (uint)(short)m.ReadU16(c.V0);
            }
            else
            {
                c.V0 = c.S3 & 4u;
                c.S2 = (uint)(0u < c.V0 ? 1 : 0);
            }
            c.V0 = c.S0 & 4u; m.WriteU16(c.S7 + 6u, (ushort)c.S2);
            if (c.V0 != 0u)
            {
                c.V1 = 0x80030000u; c.V1 = c.V1 - 2860u; c.V0 = c.S4 << 1; c.V0 = c.V0 + c.V1; c.S4 = (uint)(short)m.ReadU16(c.V0);
            }
            else
            {
                c.V0 = c.S3 & 8u;
                c.S4 = (uint)(0u < c.V0 ? 1 : 0);
            }
            // Bits 4 and 5 of byte 1 become 0/1 flags at +10 and +9. Bit 6 minus bit 7 gives the
            // byte at +8: 1, 0, or 255 when only bit 7 is set.
            c.V0 = c.S3 & 64u; c.V1 = (uint)(0u < c.V0 ? 1 : 0); c.V0 = c.S3 & 16u; c.V0 = (uint)(0u < c.V0 ? 1 : 0); m.WriteU8(c.S7 + 10u, (byte)c.V0); c.V0 = c.S3 & 32u; c.V0 = (uint)(0u < c.V0 ? 1 : 0); m.WriteU8(c.S7 + 9u, (byte)c.V0);
            c.V0 = c.S3 & 128u; m.WriteU16(c.S7 + 4u, (ushort)c.S4);
            if (c.V0 != 0u)
            {
                c.V1 = c.V1 - 1u;
            }
            // V0 returns the SP+24 slot, then the saved registers are restored.
            m.WriteU8(c.S7 + 8u, (byte)c.V1); c.V0 = m.ReadU32(c.SP + 24u); c.RA = m.ReadU32(c.SP + 68u); c.FP = m.ReadU32(c.SP + 64u); c.S7 = m.ReadU32(c.SP + 60u); c.S6 = m.ReadU32(c.SP + 56u); c.S5 = m.ReadU32(c.SP + 52u); c.S4 = m.ReadU32(c.SP + 48u); c.S3 = m.ReadU32(c.SP + 44u); c.S2 = m.ReadU32(c.SP + 40u); c.S1 = m.ReadU32(c.SP + 36u); c.S0 = m.ReadU32(c.SP + 32u); c.SP = c.SP + 72u;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80013EF0(CpuContext c, IMemory m)
        {
            // The object goes to S2 and the output record to S5. V0 points at the block at
            // 0x800b0000 - 27392. S3 starts at 1, so the confirm step still fires when the select
            // call is skipped.
            c.SP = c.SP - 48u; m.WriteU32(c.SP + 24u, c.S2); c.S2 = c.A0; m.WriteU32(c.SP + 36u, c.S5); c.S5 = c.A1; m.WriteU32(c.SP + 28u, c.S3); c.S3 = 1u; c.A0 = 0u; c.V0 = 0x800b0000u; c.V0 = c.V0 - 27392u;
            // The signed step at +33 is read and cleared, so it is consumed even without clamping.
            // Byte +32 is the current index, and S4 is the source structure at block+40.
            m.WriteU32(c.SP + 40u, c.RA); m.WriteU32(c.SP + 32u, c.S4); m.WriteU32(c.SP + 20u, c.S1); m.WriteU32(c.SP + 16u, c.S0); c.S1 = (uint)(sbyte)m.ReadU8(c.S2 + 33u); m.WriteU8(c.S2 + 33u, 0); c.V1 = (uint)m.ReadU8(c.V0 + 28u); c.S0 = (uint)(sbyte)m.ReadU8(c.S2 + 32u); c.S4 = c.V0 + 40u;
            // Clamping runs only when block byte +28 is nonzero and 0x80012378 returns a positive
            // value.
            if (c.V1 != 0u)
            {
                c.RA = 0x80013f48u;
                Dispatcher.Call(c, m, 0x80012378u); c.A0 = (uint)(0u < c.V0 ? 1 : 0);
            }
            bool clampIndex = c.A0 != 0u;
            c.A0 = c.S0 + c.S1;
            bool indexChanged = false;
            if (clampIndex)
            {
                // The sum is clamped to 0..limit-1. Example: index 3 with step -5 gives -2,
                // clamped to 0, which is a change. Index 7 with step 2 and limit 8 gives 9,
                // clamped back to 7, which is no change.
                c.V0 = 0x801d0000u; c.V0 = c.V0 - 26400u; c.V1 = 50600u; c.V0 = c.V0 + c.V1; c.V1 = (uint)(short)m.ReadU16(c.V0 + 252u);
                c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                if ((int)c.A0 < 0)
                {
                    c.A0 = 0u;
                }
                else if (c.V0 == 0u)
                {
                    c.A0 = c.V1 - 1u;
                }
                if (c.S0 != c.A0)
                {
                    c.S0 = c.A0;
                    indexChanged = true;
                }
            }
            bool runSelect = indexChanged;
            bool runConfirm = indexChanged;
            // Only an unchanged index calls entry_80013C90. The mode comes from whether the byte
            // at 0x800b0000 - 27364 is nonzero.
            if (!indexChanged)
            {
                c.A0 = c.S2; c.A1 = c.S4;
                c.V0 = 0x800b0000u; c.A3 = (uint)m.ReadU8(c.V0 - 27364u); c.A2 = c.S5; c.A3 = (uint)(0u < c.A3 ? 1 : 0);
                c.RA = 0x80013fb0u;
                Dispatcher.Call(c, m, 0x80013c90u);
                // A nonzero result advances the index by one and enables the confirm step. The
                // select step then runs only if 0x80012378 also returns nonzero.
                if (c.V0 != 0u)
                {
                    c.RA = 0x80013fc0u;
                    Dispatcher.Call(c, m, 0x80012378u);
                    runSelect = c.V0 != 0u;
                    c.S0 = c.S0 + 1u;
                    runConfirm = true;
                }
            }
            if (runSelect)
            {
                // The word at 0x80030000 - 2888 is set to 1 before 0x800132d0 gets the object and
                // index, and that call's result replaces S3.
                c.V1 = 0x80030000u; c.V0 = 1u; m.WriteU32(c.V1 - 2888u, c.V0); c.A0 = c.S2; c.A1 = c.S0;
                c.RA = 0x80013fe0u;
                Dispatcher.Call(c, m, 0x800132d0u); c.S3 = c.V0;
            }
            if (runConfirm)
            {
                c.V1 = 1u;
                if (c.S3 != 0u)
                {
                    c.V0 = 0x800b0000u; m.WriteU8(c.V0 - 29336u, (byte)c.V1);
                }
            }
            c.RA = 0x80013ffcu;
            // The halfword at +2 of the pointer that 0x8001236c returns is incremented on every
            // call, and it wraps past 65535.
            Dispatcher.Call(c, m, 0x8001236cu); c.V1 = (uint)m.ReadU16(c.V0 + 2u); c.V1 = c.V1 + 1u; m.WriteU16(c.V0 + 2u, (ushort)c.V1); c.RA = m.ReadU32(c.SP + 40u); c.S5 = m.ReadU32(c.SP + 36u); c.S4 = m.ReadU32(c.SP + 32u); c.S3 = m.ReadU32(c.SP + 28u); c.S2 = m.ReadU32(c.SP + 24u); c.S1 = m.ReadU32(c.SP + 20u); c.S0 = m.ReadU32(c.SP + 16u); c.SP = c.SP + 48u;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80014030(CpuContext c, IMemory m)
        {
            // Passes the source at block+216 to entry_80013C90, with the mode taken from block
            // byte +28. A nonzero result sets the byte at 0x800b0000 - 29336 to 1.
            c.SP = c.SP - 24u; c.A2 = c.A1; c.A1 = 0x800b0000u; c.A1 = c.A1 - 27392u; m.WriteU32(c.SP + 16u, c.RA); c.A3 = (uint)m.ReadU8(c.A1 + 28u);
            c.A1 = c.A1 + 216u; c.A3 = (uint)(0u < c.A3 ? 1 : 0);
            c.RA = 0x80014054u;
            Dispatcher.Call(c, m, 0x80013c90u);
            c.V1 = 1u;
            if (c.V0 != 0u)
            {
                c.V0 = 0x800b0000u; m.WriteU8(c.V0 - 29336u, (byte)c.V1);
            }
            c.RA = m.ReadU32(c.SP + 16u); c.SP = c.SP + 24u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80014074(CpuContext c, IMemory m)
        {
            // Makes the same call as entry_80014030, but always with mode 1, and ignores the
            // result.
            c.SP = c.SP - 24u; c.A2 = c.A1; c.A1 = 0x800b0000u; c.A1 = c.A1 - 27392u; c.A1 = c.A1 + 216u; m.WriteU32(c.SP + 16u, c.RA); c.A3 = 1u;
            c.RA = 0x80014094u;
            Dispatcher.Call(c, m, 0x80013c90u);
            c.RA = m.ReadU32(c.SP + 16u); c.SP = c.SP + 24u;
        }
    }
}
