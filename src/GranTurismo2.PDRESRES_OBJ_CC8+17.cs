/*
 * Steps a state machine kept in a structure addressed by S0, or by A0 and A1, that reads its input
 * from a byte buffer whose address is stored at offset 60 of that structure. The methods share
 * emulated registers through CpuContext and memory through IMemory. Jumps to code outside these
 * methods go through Dispatcher.Call after an Interrupts.Irq.Poll, and calls that must come back
 * set RA to the resume address first. _padLoadActInfo lays out three tables inside a caller-given
 * buffer and stores their addresses at offsets 0, 4 and 8, sized with the same formulas as
 * _padGetActSize. The handlers chosen by byte 70 then fill two-byte, five-byte and eight-byte
 * entries indexed by the counter in byte 71, often accepting a value only when it matches the one
 * saved at offset 238 on the previous pass.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using Interrupts = RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Copies bytes 3, 4, 5 and 6 of the buffer at S0+60 into offsets 227, 228, 233 and 234 of the
    /// structure at S0, and zeroes the halfwords at 230 and 236. The pointer at offset 60 is
    /// reloaded before each read rather than kept in a register. If the halfword at 238 is nonzero,
    /// control goes to 0x800883C8; otherwise byte 235 is also cleared and control goes to
    /// 0x800884CC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PDRESRES_OBJ_CC8(CpuContext c, IMemory m) {
        c.V0 = m.ReadU32(c.S0 + 60u);
        c.V1 = m.ReadU32(c.S0 + 60u);
        c.V0 = m.ReadU8(c.V0 + 3u);
        m.WriteU8(c.S0 + 227u, (byte)c.V0);
        c.V0 = m.ReadU8(c.V1 + 4u);
        c.V1 = m.ReadU32(c.S0 + 60u);
        m.WriteU16(c.S0 + 230u, (ushort)0);
        m.WriteU8(c.S0 + 228u, (byte)c.V0);
        c.V0 = m.ReadU8(c.V1 + 5u);
        c.V1 = m.ReadU32(c.S0 + 60u);
        m.WriteU8(c.S0 + 233u, (byte)c.V0);
        c.V0 = m.ReadU8(c.V1 + 6u);
        c.V1 = m.ReadU16(c.S0 + 238u);
        m.WriteU16(c.S0 + 236u, (ushort)0);
        // Byte 234 is written on both paths; only the zero case clears byte 235.
        if (c.V1 != 0) {
            m.WriteU8(c.S0 + 234u, (byte)c.V0);
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800883C8u);
            return;
        }
        m.WriteU8(c.S0 + 234u, (byte)c.V0);
        m.WriteU8(c.S0 + 235u, (byte)0);
        Interrupts.Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800884CCu);
    }
    /// <summary>
    /// Reads a 16-bit value from the buffer and takes it only when it repeats the value saved at
    /// offset 238 on the previous pass.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8008837C(CpuContext c, IMemory m) {
        c.V1 = m.ReadU32(c.S0 + 60u);
        c.V0 = m.ReadU8(c.V1 + 2u);
        // A nonzero byte 2 or byte 3 in the buffer rejects the input: V0 becomes 0 and control
        // leaves through 0x800884D0. The same gate appears in entry_800883E4, PDRESRES_OBJ_102C
        // and entry_80088780.
        if (c.V0 != 0) {
            c.V0 = 0;
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800884D0u);
            return;
        }
        c.V0 = 0;
        c.V0 = m.ReadU8(c.V1 + 3u);
        if (c.V0 != 0) {
            c.V0 = 0;
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800884D0u);
            return;
        }
        c.V0 = 0;
        // Bytes 4 and 5 form a big-endian value: byte 4 = 0x12 and byte 5 = 0x34 give 0x1234.
        c.V0 = m.ReadU8(c.V1 + 4u);
        c.V1 = m.ReadU8(c.V1 + 5u);
        c.V0 = c.V0 << 8;
        c.A0 = c.V1 + c.V0;
        c.V1 = m.ReadU16(c.S0 + 238u);
        c.V0 = c.A0 & 65535u;
        // The halfword at 230 receives the value on both paths. On a mismatch the value is also
        // saved at 238 and V0 = 0 is returned via PDRESRES_OBJ_D60, so a value must arrive twice
        // in a row before control reaches entry_800883D0.
        if (c.V1 == c.V0) {
            m.WriteU16(c.S0 + 230u, (ushort)c.A0);
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800883D0u);
            return;
        }
        m.WriteU16(c.S0 + 230u, (ushort)c.A0);
        m.WriteU16(c.S0 + 238u, (ushort)c.A0);
        PDRESRES_OBJ_D60(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PDRESRES_OBJ_D60(CpuContext c, IMemory m) {
        c.V0 = 0;
        Interrupts.Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800884D0u);
    }
    /// <summary>
    /// Sets the halfword at 238 to 65535 and clears bytes 235 and 71, so the next comparison and
    /// the counter in byte 71 start over, then continues at 0x800884CC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800883D0(CpuContext c, IMemory m) {
        c.V0 = 65535u;
        m.WriteU16(c.S0 + 238u, (ushort)c.V0);
        m.WriteU8(c.S0 + 235u, (byte)0);
        m.WriteU8(c.S0 + 71u, (byte)0);
        Interrupts.Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800884CCu);
    }
    /// <summary>
    /// Accumulates a running total in the halfword at 236 while counting passes in byte 71 up to
    /// the limit in byte 234. It then checks the structure with 0x800884E0 and confirms the total
    /// over two rounds.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800883E4(CpuContext c, IMemory m) {
        c.V1 = m.ReadU32(c.S0 + 60u);
        c.V0 = m.ReadU8(c.V1 + 2u);
        if (c.V0 != 0) {
            c.V0 = 0;
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800884D0u);
            return;
        }
        c.V0 = 0;
        c.V0 = m.ReadU8(c.V1 + 3u);
        if (c.V0 != 0) {
            c.V0 = 0;
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800884D0u);
            return;
        }
        c.V0 = 0;
        c.A0 = m.ReadU16(c.S0 + 236u);
        c.V1 = m.ReadU8(c.V1 + 4u);
        c.V0 = m.ReadU8(c.S0 + 71u);
        // Each pass adds 8 plus byte 4 rounded up to a multiple of 4, with the mask 508 also
        // limiting that term to 9 bits. For example, byte 4 = 5 gives (5+3)&508 = 8, so the total
        // grows by 16.
        c.A0 = c.A0 + 8u;
        c.V1 = c.V1 + 3u;
        c.V1 = c.V1 & 508u;
        c.A0 = c.A0 + c.V1;
        c.V1 = m.ReadU8(c.S0 + 234u);
        // Byte 71 is stored truncated to 8 bits, and the comparison uses the same 8-bit value, so
        // 255 wraps to 0.
        c.V0 = c.V0 + 1u;
        m.WriteU8(c.S0 + 71u, (byte)c.V0);
        c.V0 = c.V0 & 255u;
        c.V0 = c.V0 < c.V1 ? 1u : 0u;
        // With fewer than byte 234 passes done, the total is stored and control returns to
        // 0x800883C8 for another pass.
        if (c.V0 != 0) {
            m.WriteU16(c.S0 + 236u, (ushort)c.A0);
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800883C8u);
            return;
        }
        m.WriteU16(c.S0 + 236u, (ushort)c.A0);
        c.A0 = c.S0;
        // RA is set to the next address so the callee returns here; A0 carries the structure
        // pointer.
        c.RA = 0x8008844Cu;
        Dispatcher.Call(c, m, 0x800884E0u);
        // A signed result of 129 or more calls the function whose address is stored at 0x800A0000
        // + 30368, then sets byte 70 to 254 and byte 73 to 2.
        c.V0 = (int)c.V0 < (int)129u ? 1u : 0u;
        if (c.V0 == 0) {
            c.V0 = 0x800A0000u;
            c.V0 = m.ReadU32(c.V0 + 30368u);
            c.A0 = c.S0;
            c.RA = 0x8008846Cu;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = 254u;
            m.WriteU8(c.S0 + 70u, (byte)c.V0);
            c.V0 = 2u;
            m.WriteU8(c.S0 + 73u, (byte)c.V0);
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800883C8u);
            return;
        }
        c.V1 = m.ReadU16(c.S0 + 236u);
        c.V0 = m.ReadU16(c.S0 + 238u);
        // Matching totals on two rounds clear offsets 238 and 235 and set byte 70 to 255 around a
        // call to 0x80088518 with A1 = S0 + 99, leaving byte 70 at 2. A differing total is saved
        // at 238, and the counter and total restart from zero with V0 = 0.
        if (c.V0 == c.V1) {
            c.V0 = 0;
        }
        else {
            c.V0 = 0;
            m.WriteU16(c.S0 + 238u, (ushort)c.V1);
            m.WriteU8(c.S0 + 71u, (byte)0);
            m.WriteU16(c.S0 + 236u, (ushort)0);
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800884D0u);
            return;
        }
        c.A0 = c.S0;
        c.V0 = 255u;
        c.A1 = c.S0 + 99u;
        m.WriteU16(c.S0 + 238u, (ushort)0);
        m.WriteU8(c.S0 + 235u, (byte)0);
        m.WriteU8(c.S0 + 70u, (byte)c.V0);
        c.RA = 0x800884C0u;
        Dispatcher.Call(c, m, 0x80088518u);
        c.V0 = 2u;
        m.WriteU8(c.S0 + 70u, (byte)c.V0);
        Interrupts.Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800883C8u);
    }
    /// <summary>
    /// Returns 1 in V0 through the epilogue PDRESRES_OBJ_E68.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PDRESRES_OBJ_E64(CpuContext c, IMemory m) {
        c.V0 = 1u;
        PDRESRES_OBJ_E68(c, m);
    }
    /// <summary>
    /// Undoes a 24-byte stack frame by restoring RA from SP+20 and S0 from SP+16, then releasing
    /// the frame. V0 is left as the caller set it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PDRESRES_OBJ_E68(CpuContext c, IMemory m) {
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Returns in V0 a byte count for the structure at A0, built from four terms. The first is byte
    /// 227 halved with rounding up, times 4. The second is byte 233 times 5, rounded up to a
    /// multiple of 4. The third is a constant 4, and the fourth is the halfword at 236. For
    /// example, byte 227 = 3, byte 233 = 2 and halfword 236 = 20 give 8 + 12 + 4 + 20 = 44. A0 and
    /// A1 are overwritten.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _padGetActSize(CpuContext c, IMemory m) {
        c.V0 = m.ReadU8(c.A0 + 227u);
        c.A1 = m.ReadU8(c.A0 + 233u);
        c.A0 = m.ReadU16(c.A0 + 236u);
        c.V0 = c.V0 + 1u;
        c.V0 = (uint)(((int)c.V0) >> 1);
        c.V0 = c.V0 << 2;
        c.V1 = c.A1 << 2;
        c.V1 = c.V1 + c.A1;
        c.V1 = c.V1 + 3u;
        // The mask 4092 clears the low two bits, completing the round-up to a multiple of 4, and
        // keeps the term below 4096.
        c.V1 = c.V1 & 4092u;
        c.V1 = c.V1 + 4u;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 + c.A0;
    }
    /// <summary>
    /// Takes the structure in A0 and a buffer address in A1, and returns 1 after laying out the
    /// tables. It returns 0 with no structure writes if A1 is 0, if the word at offset 4 is already
    /// nonzero, or if the function whose address is stored at 0x800A0000 + 30392 returns nonzero.
    /// S0, S1 and RA are saved in a 32-byte frame, which PDRESRES_OBJ_F70 releases on the success
    /// path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _padLoadActInfo(CpuContext c, IMemory m) {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A1;
        if (c.S1 == 0) {
            m.WriteU32(c.SP + 24u, c.RA);
            c.V0 = 0;
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800885D8u);
            return;
        }
        m.WriteU32(c.SP + 24u, c.RA);
        c.V0 = m.ReadU32(c.S0 + 4u);
        if (c.V0 != 0) {
            c.V0 = 0;
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800885D8u);
            return;
        }
        c.V0 = 0;
        c.V0 = 0x800A0000u;
        c.V0 = m.ReadU32(c.V0 + 30392u);
        c.RA = 0x80088558u;
        // A0 and A1 still hold the structure pointer and the buffer address for this call.
        Dispatcher.Call(c, m, c.V0);
        if (c.V0 != 0) {
            c.V0 = 0;
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800885D8u);
            return;
        }
        c.V0 = 1u;
        c.V1 = 4u;
        // The buffer address is rounded up to a multiple of 4, so 1002 becomes 1004.
        c.A1 = c.S1 + 3u;
        c.A1 = (uint)(((int)c.A1) >> 2);
        m.WriteU8(c.S0 + 73u, (byte)c.V1);
        c.V1 = 1u;
        m.WriteU8(c.S0 + 70u, (byte)c.V1);
        c.V1 = 0x80090000u;
        c.V1 = c.V1 - 31252u;
        m.WriteU32(c.S0 + 20u, c.V1);
        c.V1 = m.ReadU8(c.S0 + 227u);
        c.A0 = 0x80090000u;
        c.A0 = c.A0 - 31084u;
        m.WriteU32(c.S0 + 24u, c.A0);
        c.A0 = m.ReadU8(c.S0 + 233u);
        c.A1 = c.A1 << 2;
        // Three consecutive tables start at the aligned address. Offset 0 points at the first,
        // which is ((byte 227 + 1) >> 1) × 4 bytes long. Offset 4 points at the second, which
        // holds byte 233 five-byte entries rounded up to 4. Offset 8 points at the third. Byte 71,
        // the entry counter, restarts at 0.
        m.WriteU32(c.S0 + 0u, c.A1);
        m.WriteU8(c.S0 + 71u, (byte)0);
        c.V1 = c.V1 + 1u;
        c.V1 = (uint)(((int)c.V1) >> 1);
        c.V1 = c.V1 << 2;
        c.A1 = c.A1 + c.V1;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 + 3u;
        c.V1 = c.V1 & 4092u;
        m.WriteU32(c.S0 + 4u, c.A1);
        c.A1 = c.A1 + c.V1;
        m.WriteU32(c.S0 + 8u, c.A1);
        PDRESRES_OBJ_F70(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PDRESRES_OBJ_F70(CpuContext c, IMemory m) {
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// Dispatches on byte 70 of the structure at A0. Value 2 calls 0x80088AC0 and value 3 calls
    /// 0x80088AE0, both with A1 = byte 71. Value 4 calls 0x80088B00 with A1 = byte 71 when byte 72
    /// is zero, and 0x80088B20 otherwise. Any other value calls nothing. Each case continues at
    /// 0x80088684, and on the last path PDRESRES_OBJ_101C releases the 24-byte frame holding RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PDRESRES_OBJ_F84(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.V1 = m.ReadU8(c.A0 + 70u);
        c.V0 = 3u;
        if (c.V1 == c.V0) {
            c.V0 = c.V1 < 4u ? 1u : 0u;
            c.A1 = m.ReadU8(c.A0 + 71u);
            c.RA = 0x80088650u;
            Dispatcher.Call(c, m, 0x80088AE0u);
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80088684u);
            return;
        }
        // Values below 4 other than 3 land here, and only 2 makes a call.
        c.V0 = c.V1 < 4u ? 1u: 0u;
        if (c.V0 != 0) {
            c.V0 = 2u;
            if (c.V1 == c.V0) {
                c.A1 = m.ReadU8(c.A0 + 71u);
                c.RA = 0x8008863Cu;
                Dispatcher.Call(c, m, 0x80088AC0u);
                Interrupts.Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80088684u);
                return;
            }
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80088684u);
            return;
        }
        c.V0 = 4u;
        if (c.V1 != c.V0) {
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80088684u);
            return;
        }
        c.V0 = m.ReadU8(c.A0 + 72u);
        if (c.V0 == 0) {
            c.A1 = m.ReadU8(c.A0 + 71u);
            c.RA = 0x80088674u;
            Dispatcher.Call(c, m, 0x80088B00u);
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80088684u);
            return;
        }
        c.RA = 0x80088684u;
        Dispatcher.Call(c, m, 0x80088B20u);
        PDRESRES_OBJ_101C(c, m);
    }
    /// <summary>
    /// Restores RA from SP+16 and releases the 24-byte frame set up by PDRESRES_OBJ_F84.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PDRESRES_OBJ_101C(CpuContext c, IMemory m) {
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Runs the handler picked by byte 70 of the structure at A0, which is copied to A1 so A0 can
    /// serve as a scratch address. Value 3 goes to entry_80088780 and value 4 to entry_800888D8.
    /// Value 2 is handled here, and any other value returns 1 through 0x80088A84.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PDRESRES_OBJ_102C(CpuContext c, IMemory m) {
        c.A1 = c.A0;
        c.V1 = m.ReadU8(c.A1 + 70u);
        c.V0 = 3u;
        if (c.V1 == c.V0) {
            c.V0 = c.V1 < 4u ? 1u : 0u;
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80088780u);
            return;
        }
        c.V0 = c.V1 < 4u ? 1u : 0u;
        if (c.V0 == 0) {
            c.V0 = 4u;
            if (c.V1 == c.V0) {
                c.V0 = 1u;
                Interrupts.Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x800888D8u);
                return;
            }
            c.V0 = 1u;
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80088A84u);
            return;
        }
        c.V0 = 2u;
        if (c.V1 != c.V0) {
            c.V0 = 1u;
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80088A84u);
            return;
        }
        // For state 2, a value from the buffer is written into the two-byte table at word 0, at
        // index byte 71.
        c.V0 = 1u;
        c.V1 = m.ReadU32(c.A1 + 60u);
        c.V0 = m.ReadU8(c.V1 + 2u);
        if (c.V0 != 0) {
            c.V0 = 0;
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80088A84u);
            return;
        }
        c.V0 = 0;
        c.V0 = m.ReadU8(c.V1 + 3u);
        if (c.V0 != 0) {
            c.V0 = 0;
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80088A84u);
            return;
        }
        c.V0 = 0;
        c.A0 = m.ReadU8(c.A1 + 71u);
        c.V0 = m.ReadU32(c.A1 + 0u);
        // The entry address is word 0 plus 2 × byte 71, so byte 71 = 3 selects the halfword at
        // table + 6. The stored value is the big-endian pair of bytes 4 and 5, as in
        // entry_8008837C.
        c.A0 = c.A0 << 1;
        c.A0 = c.A0 + c.V0;
        c.V0 = m.ReadU8(c.V1 + 4u);
        c.V1 = m.ReadU8(c.V1 + 5u);
        c.V0 = c.V0 << 8;
        c.V1 = c.V1 + c.V0;
        m.WriteU16(c.A0, (ushort)c.V1);
        c.V0 = m.ReadU8(c.A1 + 71u);
        c.V1 = m.ReadU32(c.A1 + 0u);
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.V1;
        c.V1 = m.ReadU16(c.V0 + 0u);
        c.V0 = m.ReadU16(c.A1 + 238u);
        // The entry is read back and compared with the halfword at 238. A mismatch saves it there
        // and returns 0 via PDRESRES_OBJ_10E0, so an entry is confirmed only when the same value
        // arrives on two calls.
        if (c.V0 == c.V1) {
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80088750u);
            return;
        }
        m.WriteU16(c.A1 + 238u, (ushort)c.V1);
        PDRESRES_OBJ_10E0(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PDRESRES_OBJ_10E0(CpuContext c, IMemory m) {
        c.V0 = 0;
        Interrupts.Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80088A84u);
    }
    /// <summary>
    /// After a confirmed entry, clears offsets 238 and 235 and advances byte 71. While byte 71 is
    /// below byte 227 it returns 0 via 0x80088A84; after the last entry it resets byte 71 and goes
    /// to 0x80088A80. With byte 227 = 3, entries 0, 1 and 2 are filled before the reset.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80088750(CpuContext c, IMemory m) {
        c.V0 = m.ReadU8(c.A1 + 71u);
        c.V1 = m.ReadU8(c.A1 + 227u);
        m.WriteU16(c.A1 + 238u, (ushort)0);
        m.WriteU8(c.A1 + 235u, (byte)0);
        c.V0 = c.V0 + 1u;
        m.WriteU8(c.A1 + 71u, (byte)c.V0);
        c.V0 = c.V0 & 255u;
        c.V0 = c.V0 < c.V1 ? 1u : 0u;
        if (c.V0 != 0) {
            c.V0 = 0;
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80088A84u);
            return;
        }
        c.V0 = 0;
        m.WriteU8(c.A1 + 71u, (byte)0);
        Interrupts.Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80088A80u);
    }
    /// <summary>
    /// For state 3, compares the five-byte entry at word 4 + 5 × byte 71 with five fields taken
    /// from the buffer. These are byte 4, byte 5 without its top bit, byte 6, byte 7, and the top
    /// bit of byte 5 as 0 or 1. For example, byte 71 = 2 selects the entry at word 4 + 10.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80088780(CpuContext c, IMemory m) {
        c.A2 = m.ReadU32(c.A1 + 60u);
        c.V0 = m.ReadU8(c.A2 + 2u);
        if (c.V0 != 0) {
            c.V0 = 0;
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80088A84u);
            return;
        }
        c.V0 = 0;
        c.V0 = m.ReadU8(c.A2 + 3u);
        if (c.V0 != 0) {
            c.V0 = 0;
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80088A84u);
            return;
        }
        c.V0 = 0;
        c.V1 = m.ReadU8(c.A1 + 71u);
        c.A0 = m.ReadU32(c.A1 + 4u);
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.A0 = c.A0 + c.V0;
        c.V1 = m.ReadU8(c.A0 + 0u);
        c.V0 = m.ReadU8(c.A2 + 4u);
        // Any mismatch falls through to store 65535 at 238 and overwrite the entry via
        // PDRESRES_OBJ_11C4. A full match clears 238 and continues at 0x8008882C.
        if (c.V1 != c.V0) {
            c.V0 = 65535u;
        }
        else {
            c.V0 = 65535u;
            c.V0 = m.ReadU8(c.A2 + 5u);
            c.V1 = m.ReadU8(c.A0 + 1u);
            c.V0 = c.V0 & 127u;
            if (c.V1 != c.V0) {
                c.V0 = 65535u;
            }
            else {
                c.V0 = 65535u;
                c.V1 = m.ReadU8(c.A0 + 2u);
                c.V0 = m.ReadU8(c.A2 + 6u);
                if (c.V1 != c.V0) {
                    c.V0 = 65535u;
                }
                else {
                    c.V0 = 65535u;
                    c.V1 = m.ReadU8(c.A0 + 3u);
                    c.V0 = m.ReadU8(c.A2 + 7u);
                    if (c.V1 != c.V0) {
                        c.V0 = 65535u;
                    }
                    else {
                        c.V0 = 65535u;
                        c.V0 = m.ReadU8(c.A2 + 5u);
                        c.V1 = m.ReadU8(c.A0 + 4u);
                        c.V0 = (uint)(((int)c.V0) >> 7);
                        if (c.V1 != c.V0) {
                            c.V0 = 65535u;
                        }
                        else {
                            c.V0 = 65535u;
                            m.WriteU16(c.A1 + 238u, (ushort)0);
                            Interrupts.Irq.Poll(c, m);
                            Dispatcher.Call(c, m, 0x8008882Cu);
                            return;
                        }
                    }
                }
            }
        }
        m.WriteU16(c.A1 + 238u, (ushort)c.V0);
        PDRESRES_OBJ_11C4(c, m);
    }
    /// <summary>
    /// Writes the buffer fields into the entry at A0 in the layout that entry_80088780 compares;
    /// for example, byte 5 = 0x85 stores 0x05 at entry byte 1 and 1 at entry byte 4. When reached
    /// from entry_80088780, the halfword at 238 was just set to 65535, so the early exit returns 0.
    /// With 238 at zero, it instead clears byte 235 and advances byte 71, and after byte 233
    /// entries it resets bytes 71 and 72 and goes to 0x80088A80.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PDRESRES_OBJ_11C4(CpuContext c, IMemory m) {
        c.V0 = m.ReadU32(c.A1 + 60u);
        c.V0 = m.ReadU8(c.V0 + 4u);
        m.WriteU8(c.A0 + 0u, (byte)c.V0);
        c.V0 = m.ReadU32(c.A1 + 60u);
        c.V0 = m.ReadU8(c.V0 + 5u);
        c.V0 = c.V0 & 127u;
        m.WriteU8(c.A0 + 1u, (byte)c.V0);
        c.V0 = m.ReadU32(c.A1 + 60u);
        c.V0 = m.ReadU8(c.V0 + 6u);
        m.WriteU8(c.A0 + 2u, (byte)c.V0);
        c.V0 = m.ReadU32(c.A1 + 60u);
        c.V0 = m.ReadU8(c.V0 + 7u);
        m.WriteU8(c.A0 + 3u, (byte)c.V0);
        c.V0 = m.ReadU32(c.A1 + 60u);
        c.V0 = m.ReadU8(c.V0 + 5u);
        c.V0 = (uint)(((int)c.V0) >> 7);
        m.WriteU8(c.A0 + 4u, (byte)c.V0);
        c.V0 = m.ReadU16(c.A1 + 238u);
        if (c.V0 != 0) {
            c.V0 = 0;
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80088A84u);
            return;
        }
        c.V0 = 0;
        c.V0 = m.ReadU8(c.A1 + 71u);
        c.V1 = m.ReadU8(c.A1 + 233u);
        m.WriteU8(c.A1 + 235u, (byte)0);
        c.V0 = c.V0 + 1u;
        m.WriteU8(c.A1 + 71u, (byte)c.V0);
        c.V0 = c.V0 & 255u;
        c.V0 = c.V0 < c.V1 ? 1u : 0u;
        if (c.V0 != 0) {
            c.V0 = 0;
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80088A84u);
            return;
        }
        c.V0 = 0;
        m.WriteU8(c.A1 + 71u, (byte)0);
        m.WriteU8(c.A1 + 72u, (byte)0);
        Interrupts.Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80088A80u);
    }
    /// <summary>
    /// For state 4, works on the eight-byte entry at word 8 + 8 × byte 71, held in T0. A nonzero
    /// byte 2 in the buffer clears byte 72 and leaves via 0x80088748. A nonzero byte 72 skips to
    /// 0x8008896C with T0 already set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800888D8(CpuContext c, IMemory m) {
        c.A2 = m.ReadU32(c.A1 + 60u);
        c.V0 = m.ReadU8(c.A2 + 2u);
        if (c.V0 != 0) {
            m.WriteU8(c.A1 + 72u, (byte)0);
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80088748u);
            return;
        }
        c.V0 = m.ReadU8(c.A1 + 71u);
        c.V1 = m.ReadU32(c.A1 + 8u);
        c.A0 = m.ReadU8(c.A1 + 72u);
        c.V0 = c.V0 << 3;
        if (c.A0 != 0) {
            c.T0 = c.V1 + c.V0;
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x8008896Cu);
            return;
        }
        // When byte 72 is zero, buffer byte 4 is copied into both byte 72 and the entry's first
        // byte. A0 is set to the buffer address plus 5 and A3 to 3 for the code that follows.
        c.T0 = c.V1 + c.V0;
        c.V0 = m.ReadU8(c.A2 + 4u);
        c.A3 = 3u;
        m.WriteU8(c.A1 + 72u, (byte)c.V0);
        m.WriteU8(c.T0 + 0u, (byte)c.V0);
        c.V0 = m.ReadU32(c.A1 + 60u);
        c.V1 = m.ReadU8(c.A1 + 71u);
        // Entry 0 goes to 0x80088954 with V0 = byte 234 × 8 and V1 = the table address. Any later
        // entry reads the first byte and the offset-4 word of the entry 8 bytes back. That byte is
        // rounded up to a multiple of 4 before PDRESRES_OBJ_12EC, so a first byte of 6 gives 8.
        if (c.V1 != 0) {
            c.A0 = c.V0 + 5u;
        }
        else {
            c.A0 = c.V0 + 5u;
            c.V0 = m.ReadU8(c.A1 + 234u);
            c.V1 = m.ReadU32(c.A1 + 8u);
            c.V0 = c.V0 << 3;
            Interrupts.Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80088954u);
            return;
        }
        c.V0 = m.ReadU8(c.T0 - 8u);
        c.V1 = m.ReadU32(c.T0 - 4u);
        c.V0 = c.V0 + 3u;
        c.V0 = c.V0 & 508u;
        PDRESRES_OBJ_12EC(c, m);
    }
}
