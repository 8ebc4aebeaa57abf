/*
 * Byte-exchange routines working on the block pointed to by the word at 0x800A7714 (called P here)
 * and the word pointer at 0x800A7710 (called Q here), with per-channel state in a structure passed
 * in A0 that holds a receive buffer pointer at +60, a byte count at +68 and a second counter at
 * +69. _padSioRW and _padSioRW2 build the same 40-byte stack frame, send a byte through P+0, pick
 * up the byte waiting there, append it to the buffer and release the frame through
 * PDRESRES_OBJ_824 or PDRESRES_OBJ_AA0, which must run with SP exactly as the matching prologue
 * left it. _padSioRW2 runs on through PDRESRES_OBJ_8FC, entry_80087FB4, PDRESRES_OBJ_988 and
 * entry_8008803C, which hand timing values to each other in A0, A1, A2, A3, T0, T1, T2 and V1
 * rather than through memory. The other methods clear and acknowledge the Q and P+10 bits, wait on
 * P+4, store command fields, or branch on the mode byte at +70 of the structure.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _padSioRW(CpuContext c, IMemory m)
    {
        // Prologue: a 40-byte frame with S0 at +16, S1 at +20, S2 at +24, S3 at +28 and RA at +32.
        // PDRESRES_OBJ_824 undoes exactly this layout, so any change here must be mirrored there.
        // From here on, S0 holds the state structure (A0) and S3 holds the byte to send (A1).
        c.SP -= 40u;
        m.WriteU32((c.SP + 16u), c.S0);
        c.S0 = c.A0;
        m.WriteU32((c.SP + 28u), c.S3);
        c.S3 = c.A1;
        m.WriteU32((c.SP + 32u), c.RA);
        m.WriteU32((c.SP + 24u), c.S2);
        m.WriteU32((c.SP + 20u), c.S1);
        // A negative A1 (bit 31 set) takes a separate path. It resets +68 to 0xFF and +69 to 1,
        // stores and sends the complement of A1, and continues at 0x80087E8C without touching the
        // buffer at +60.
        if ((int)c.S3 < 0)
        {
            c.V0 = 0x800A0000u; // 2148139008
            c.V0 = m.ReadU32((c.V0 + 30484u));
            c.V1 = m.ReadU32((c.S0 + 64u));
            // The byte at P+0 is read before anything is written there, so S1 keeps the value that
            // was waiting before this exchange. It is handed on in V0 at the end.
            c.A0 = m.ReadU8((c.V0 + 0u));
            c.V0 = 0xFFu;
            // Leaving 0xFF at +68 makes the append step in PDRESRES_OBJ_988 skip its store and
            // wrap the count to 0, because 255 + 1 is truncated to a byte.
            m.WriteU8((c.S0 + 68u), (byte)c.V0);
            c.V0 = 1u;
            m.WriteU8((c.S0 + 69u), (byte)c.V0);
            // ~A1 is written as a byte, so only its low eight bits count. For example, A1 =
            // 0xFFFFFFFE sends 0x01; here that byte goes to the first byte of the buffer at +64.
            c.V0 = ~(0u | c.S3);
            m.WriteU8((c.V1 + 0u), (byte)c.V0);
            c.V1 = 0x800A0000u; // 2148139008
            c.V1 = m.ReadU32((c.V1 + 30484u));
            c.V0 = m.ReadU16((c.V1 + 4u));
            c.V0 &= 1u;
            c.S1 = c.A0 & 0xFFu;
            // Busy-waits until bit 0 of the halfword at P+4 is set, calling Irq.Poll on each pass.
            // If the bit is already set, the loop is skipped.
            if (c.V0 == 0u)
            {
                while (true)
                {
                    c.V0 = m.ReadU16((c.V1 + 4u));
                    c.V0 &= 1u;
                    if (c.V0 != 0u)
                    {
                        break;
                    }
                    Irq.Poll(c, m);
                }
            }
            // Repeats the call to 0x80088B54 until it returns nonzero in V0. On this path a
            // nonzero result means carry on, whereas in the path below it abandons the exchange
            // with -20.
            while (true)
            {
                c.RA = 0x80087D0Cu;
                Dispatcher.Call(c, m, 0x80088B54u);
                if (c.V0 != 0u)
                {
                    break;
                }
                c.V0 = ~(0u | c.S3);
                Irq.Poll(c, m);
            }
            // P is reloaded from 0x800A7714 rather than reused, and the complemented byte is now
            // written to P+0.
            c.V0 = ~(0u | c.S3);
            c.V1 = 0x800A0000u; // 2148139008
            c.V1 = m.ReadU32((c.V1 + 30484u));
            m.WriteU8((c.V1 + 0u), (byte)c.V0);
            c.V0 = c.S1;
            Irq.Poll(c, m);
            // Continues at 0x80087E8C with V0 holding the byte read at the start; the frame built
            // above is still in place at that point.
            Dispatcher.Call(c, m, 0x80087E8Cu);
            return;
        }
        // S2 is the value later written to P+14. It is 0x22 when the first buffered byte has high
        // nibble 8 and +68 counts at least 9 bytes, and 0x88 otherwise. For example, a first byte
        // of 0x81 with a count of 9 gives 0x22, while a count of 8 keeps 0x88.
        c.V0 = m.ReadU32((c.S0 + 60u));
        c.V0 = m.ReadU8((c.V0 + 0u));
        c.V1 = 8u;
        c.V0 = (uint)((int)c.V0 >> 4);
        c.S2 = 0x88u;
        if (c.V0 == c.V1)
        {
            c.V0 = m.ReadU8((c.S0 + 68u));
            c.V0 = c.V0 < 9u ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.S2 = 0x22u;
            }
        }
        // Samples the halfwords at 0x1F801120 and 0x1F801124 before any waiting.
        c.V0 = 0x1F800000u; // 528482304
        c.V0 |= 0x1120u;
        c.V1 = 0x1F800000u; // 528482304
        c.V1 |= 0x1124u;
        c.A1 = m.ReadU16((c.V0 + 0u));
        c.A2 = 0x800A0000u; // 2148139008
        c.A2 = m.ReadU32((c.A2 + 30484u));
        c.A0 = m.ReadU16((c.V1 + 0u));
        c.V1 = m.ReadU16((c.A2 + 4u));
        c.V0 = 0x1AEu;
        // Saves the limit 0x1AE at 0x801C95C0, the 0x1F801120 sample at 0x801C95BC and the
        // 0x1F801124 sample at 0x801C95C4. PDRESRES_OBJ_8FC reads the words at 0x801C95BC and
        // 0x801C95C0 back as the start value and limit of its timed wait.
        c.At = 0x801D0000u;
        m.WriteU32((c.At - 27200u), c.V0);
        c.At = 0x801D0000u;
        m.WriteU32((c.At - 27204u), c.A1);
        c.At = 0x801D0000u;
        m.WriteU32((c.At - 27196u), c.A0);
        c.V1 &= 2u;
        // Waits for bit 1 of P+4, unless it was already set in the sample taken above.
        if (c.V1 != 0u)
        {
            c.V1 = c.A2;
        }
        else
        {
            c.V1 = c.A2;
            while (true)
            {
                c.V0 = m.ReadU16((c.V1 + 4u));
                c.V0 &= 2u;
                if (c.V0 != 0u)
                {
                    break;
                }
                Irq.Poll(c, m);
            }
        }
        c.V0 = 0x800A0000u; // 2148139008
        c.V0 = m.ReadU32((c.V0 + 30484u));
        c.V1 = 0x800A0000u; // 2148139008
        c.V1 = m.ReadU32((c.V1 + 30480u));
        // The received byte is captured from P+0 before P+14 is updated and before the outgoing
        // byte is written.
        c.A0 = m.ReadU8((c.V0 + 0u));
        m.WriteU16((c.V0 + 14u), (ushort)c.S2);
        c.V0 = m.ReadU32((c.V1 + 0u));
        c.V0 &= 0x80u;
        c.S1 = c.A0 & 0xFFu;
        // Waits for bit 0x80 of the word at Q. Each pass first calls 0x80088B54, and a nonzero
        // result abandons the exchange: it continues at 0x80087E8C with V0 = -20 and nothing is
        // appended.
        if (c.V0 == 0u)
        {
            while (true)
            {
                c.RA = 0x80087DF4u;
                Dispatcher.Call(c, m, 0x80088B54u);
                if (c.V0 != 0u)
                {
                    c.V0 = unchecked((uint)-20);
                    Irq.Poll(c, m);
                    Dispatcher.Call(c, m, 0x80087E8Cu);
                    return;
                }
                c.V0 = unchecked((uint)-20);
                c.V0 = 0x800A0000u; // 2148139008
                c.V0 = m.ReadU32((c.V0 + 30480u));
                c.V0 = m.ReadU32((c.V0 + 0u));
                c.V0 &= 0x80u;
                if (c.V0 != 0u)
                {
                    break;
                }
                Irq.Poll(c, m);
            }
        }
        c.V0 = 0x800A0000u; // 2148139008
        c.V0 = m.ReadU32((c.V0 + 30484u));
        // Sends the low byte of the A1 this method was given.
        m.WriteU8((c.V0 + 0u), (byte)c.S3);
        c.V0 = 0x22u;
        // Only when S2 is 0x22 is the word at Q overwritten with 0xFFFFFF7F (-129, every bit but
        // 0x80) and bit 0x10 of the halfword at P+10 set. This is the same pair of writes
        // _padClrIntSio0 performs.
        if (c.S2 != c.V0)
        {
            c.V0 = unchecked((uint)-129);
        }
        else
        {
            c.V0 = unchecked((uint)-129);
            c.V1 = 0x800A0000u; // 2148139008
            c.V1 = m.ReadU32((c.V1 + 30480u));
            c.A0 = 0x800A0000u; // 2148139008
            c.A0 = m.ReadU32((c.A0 + 30484u));
            m.WriteU32((c.V1 + 0u), c.V0);
            c.V0 = m.ReadU16((c.A0 + 10u));
            c.V0 |= 0x10u;
            m.WriteU16((c.A0 + 10u), (ushort)c.V0);
        }
        // Appends the received byte at buffer[+68] using the count from before the increment, then
        // bumps +68 and +69 as bytes. With a count of 3, the byte goes to offset 3 and the count
        // becomes 4; a count of 255 wraps to 0. V0 returns the received byte.
        c.V0 = m.ReadU8((c.S0 + 69u));
        c.A0 = m.ReadU8((c.S0 + 68u));
        c.V1 = m.ReadU32((c.S0 + 60u));
        c.V0 = c.V0 + 1u;
        c.V1 = c.V1 + c.A0;
        m.WriteU8((c.S0 + 69u), (byte)c.V0);
        m.WriteU8((c.V1 + 0u), (byte)c.S1);
        c.V0 = m.ReadU8((c.S0 + 68u));
        c.V0 = c.V0 + 1u;
        m.WriteU8((c.S0 + 68u), (byte)c.V0);
        c.V0 = c.S1;
        PDRESRES_OBJ_824(c, m);
    }
    /// <summary>
    /// Restores S0 through S3 and RA from the 40-byte frame built by _padSioRW and pops it. It sets
    /// no result, so V0 keeps what the caller left there.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PDRESRES_OBJ_824(CpuContext c, IMemory m)
    {
        c.RA = m.ReadU32((c.SP + 32u));
        c.S3 = m.ReadU32((c.SP + 28u));
        c.S2 = m.ReadU32((c.SP + 24u));
        c.S1 = m.ReadU32((c.SP + 20u));
        c.S0 = m.ReadU32((c.SP + 16u));
        c.SP += 40u;
    }
    /// <summary>
    /// Builds the same 40-byte frame as _padSioRW and makes the same 0x88/0x22 choice, here into
    /// S1. It then waits, with no timeout, for bit 1 of P+4.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _padSioRW2(CpuContext c, IMemory m)
    {
        c.SP -= 40u;
        m.WriteU32((c.SP + 16u), c.S0);
        c.S0 = c.A0;
        m.WriteU32((c.SP + 28u), c.S3);
        c.S3 = c.A1;
        m.WriteU32((c.SP + 32u), c.RA);
        m.WriteU32((c.SP + 24u), c.S2);
        m.WriteU32((c.SP + 20u), c.S1);
        c.V0 = m.ReadU32((c.S0 + 60u));
        c.V0 = m.ReadU8((c.V0 + 0u));
        c.V1 = 8u;
        c.V0 = (uint)((int)c.V0 >> 4);
        c.S1 = 0x88u;
        if (c.V0 == c.V1)
        {
            c.V0 = m.ReadU8((c.S0 + 68u));
            c.V0 = c.V0 < 9u ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.S1 = 0x22u;
            }
        }
        c.V1 = 0x800A0000u; // 2148139008
        c.V1 = m.ReadU32((c.V1 + 30484u));
        while (true)
        {
            c.V0 = m.ReadU16((c.V1 + 4u));
            c.V0 &= 2u;
            if (c.V0 != 0u)
            {
                break;
            }
            Irq.Poll(c, m);
        }
        // Calls 0x80088B34 with A0 = 0x190 before reading the received byte from P+0.
        c.A0 = 0x190u;
        c.RA = 0x80087F24u;
        Dispatcher.Call(c, m, 0x80088B34u);
        c.A0 = 0x800A0000u; // 2148139008
        c.A0 = m.ReadU32((c.A0 + 30484u));
        c.V0 = m.ReadU8((c.A0 + 0u));
        c.V1 = m.ReadU8((c.S0 + 68u));
        c.S2 = c.V0 & 0xFFu;
        // With an empty buffer (+68 is 0) and a received byte whose high nibble is 8, P+14 is
        // forced to 0x22 and control moves to the timed wait in PDRESRES_OBJ_8FC. Every other case
        // writes S1 and continues at 0x80087F64. For example, a count of 0 with byte 0x73 writes
        // 0x88, while byte 0x82 takes the timed path.
        if (c.V1 == 0u)
        {
            c.V1 = (uint)((int)c.S2 >> 4);
            c.V0 = 8u;
            if (c.V1 == c.V0)
            {
                c.V0 = 0x22u;
                m.WriteU16((c.A0 + 14u), (ushort)c.V0);
                PDRESRES_OBJ_8FC(c, m);
                return;
            }
            c.V0 = 0x22u;
        }
        m.WriteU16((c.A0 + 14u), (ushort)c.S1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80087F64u);
    }
    /// <summary>
    /// Timed wait for bit 0x80 of the word at Q. If the bit is already set, it continues at
    /// 0x8008803C. Otherwise it loads the registers that entry_80087FB4 and PDRESRES_OBJ_988 rely
    /// on: A3, T1 and A2 get 0x1F801124, 0x1F801120 and 0x1F801128, T0 gets Q, A0 the saved start
    /// and A1 the saved limit.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PDRESRES_OBJ_8FC(CpuContext c, IMemory m)
    {
        c.V1 = 0x800A0000u; // 2148139008
        c.V1 = m.ReadU32((c.V1 + 30480u));
        c.V0 = m.ReadU32((c.V1 + 0u));
        c.V0 &= 0x80u;
        if (c.V0 != 0u)
        {
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x8008803Cu);
            return;
        }
        c.A3 = 0x1F800000u; // 528482304
        c.A3 |= 0x1124u;
        c.T1 = 0x1F800000u; // 528482304
        c.T1 |= 0x1120u;
        c.A2 = 0x1F800000u; // 528482304
        c.A2 |= 0x1128u;
        c.T2 = 0x10000u;
        c.T0 = c.V1;
        c.A0 = 0x801D0000u;
        c.A0 = m.ReadU32((c.A0 - 27204u));
        c.A1 = 0x801D0000u;
        c.A1 = m.ReadU32((c.A1 - 27200u));
        // The 0x1F801124 read is discarded; only the 0x1F801120 value, masked to 16 bits, becomes
        // the current reading in V1.
        c.V0 = m.ReadU16((c.A3 + 0u));
        c.V0 = m.ReadU16((c.T1 + 0u));
        c.V1 = c.V0 & 0xFFFFu;
        // A reading at or above the start goes to 0x80087FF0 unchanged. A reading below the start
        // is treated as wrapped: the halfword at 0x1F801128 is added when it is nonzero, otherwise
        // 0x10000. For example, start 0xFF00 with reading 0x0040 becomes 0x10040, a difference of
        // 0x140.
        c.V0 = (int)c.V1 < (int)c.A0 ? 1u : 0u;
        if (c.V0 == 0u)
        {
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80087FF0u);
            return;
        }
        c.V0 = m.ReadU16((c.A2 + 0u));
        if (c.V0 != 0u)
        {
            c.V0 = m.ReadU16((c.A2 + 0u));
            c.V1 = c.V0 + c.V1;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80087FF0u);
            return;
        }
        c.V1 = c.V1 + c.T2;
        PDRESRES_OBJ_988(c, m);
    }
    /// <summary>
    /// Re-entry point of the wait loop: it repeats the reading and wrap adjustment of
    /// PDRESRES_OBJ_8FC. It relies on A0, A2, A3, T0, T1 and T2 still holding what that method
    /// loaded, since PDRESRES_OBJ_988 dispatches back to 0x80087FB4 while bit 0x80 at Q stays
    /// clear.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80087FB4(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU16((c.A3 + 0u));
        c.V0 = m.ReadU16((c.T1 + 0u));
        c.V1 = c.V0 & 0xFFFFu;
        c.V0 = (int)c.V1 < (int)c.A0 ? 1u : 0u;
        if (c.V0 == 0u)
        {
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80087FF0u);
            return;
        }
        c.V0 = m.ReadU16((c.A2 + 0u));
        if (c.V0 != 0u)
        {
            c.V0 = m.ReadU16((c.A2 + 0u));
            c.V1 = c.V0 + c.V1;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80087FF0u);
            return;
        }
        c.V1 = c.V1 + c.T2;
        PDRESRES_OBJ_988(c, m);
    }
    /// <summary>
    /// Compares the elapsed time, taken from the adjusted reading in V1 and the start in A0,
    /// against the limit in A1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PDRESRES_OBJ_988(CpuContext c, IMemory m)
    {
        // When bit 0x200 of the halfword at 0x1F801124 is clear, the difference is divided by 8
        // with an arithmetic shift. For example, start 0x1000 and reading 0x1C00 give 0xC00 >> 3 =
        // 0x180 = 384, which is below a limit of 0x1AE = 430, so waiting continues.
        c.V0 = m.ReadU16((c.A3 + 0u));
        c.V0 &= 0x200u;
        if (c.V0 == 0u)
        {
            c.V0 = c.V1 - c.A0;
            c.V0 = (uint)((int)c.V0 >> 3);
        }
        else
        {
            c.V0 = c.V1 - c.A0;
        }
        // Reaching the limit ends the wait with V0 = -2 at 0x80088108. Otherwise, a clear bit 0x80
        // at Q loops back through 0x80087FB4.
        c.V0 = (int)c.V0 < (int)c.A1 ? 1u : 0u;
        if (c.V0 == 0u)
        {
            c.V0 = unchecked((uint)-2);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80088108u);
            return;
        }
        c.V0 = unchecked((uint)-2);
        c.V0 = m.ReadU32((c.T0 + 0u));
        c.V0 &= 0x80u;
        if (c.V0 == 0u)
        {
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80087FB4u);
            return;
        }
        // Once the bit is set, an extra step runs unless the byte at +232 is 8: if the word at
        // 0x800A76E0 is 2, it calls 0x80088B34 with A0 = 0x3C and then waits until 0x80088B54
        // returns nonzero.
        c.V1 = m.ReadU8((c.S0 + 232u));
        c.V0 = 8u;
        if (c.V1 == c.V0)
        {
            c.V0 = 2u;
        }
        else
        {
            c.V0 = 2u;
            c.V1 = 0x800A0000u; // 2148139008
            c.V1 = m.ReadU32((c.V1 + 30432u));
            if (c.V1 == c.V0)
            {
                c.A0 = 0x3Cu;
                c.RA = 0x80088068u;
                Dispatcher.Call(c, m, 0x80088B34u);
                while (true)
                {
                    c.RA = 0x80088070u;
                    Dispatcher.Call(c, m, 0x80088B54u);
                    if (c.V0 != 0u)
                    {
                        break;
                    }
                    Irq.Poll(c, m);
                }
            }
        }
        c.V0 = 0x800A0000u; // 2148139008
        c.V0 = m.ReadU32((c.V0 + 30484u));
        // Sends the low byte of S3, the A1 given to _padSioRW2.
        m.WriteU8((c.V0 + 0u), (byte)c.S3);
        c.V1 = 0x800A0000u; // 2148139008
        c.V1 = m.ReadU32((c.V1 + 30432u));
        // Q and P+10 are updated as in _padSioRW only when the word at 0x800A76E0 is 3 and the
        // received byte in S2 is 0x80.
        c.V0 = 3u;
        if (c.V1 != c.V0)
        {
            c.V0 = 0x80u;
        }
        else
        {
            c.V0 = 0x80u;
            if (c.S2 != c.V0)
            {
                c.V0 = unchecked((uint)-129);
            }
            else
            {
                c.V0 = unchecked((uint)-129);
                c.V1 = 0x800A0000u; // 2148139008
                c.V1 = m.ReadU32((c.V1 + 30480u));
                c.A0 = 0x800A0000u; // 2148139008
                c.A0 = m.ReadU32((c.A0 + 30484u));
                m.WriteU32((c.V1 + 0u), c.V0);
                c.V0 = m.ReadU16((c.A0 + 10u));
                c.V0 |= 0x10u;
                m.WriteU16((c.A0 + 10u), (ushort)c.V0);
            }
        }
        // +69 always increments. The received byte is stored at buffer[+68] only if +68 is not
        // 255, and +68 then increments as a byte, so the 0xFF left by the negative path of
        // _padSioRW becomes 0 without a store.
        c.V0 = m.ReadU8((c.S0 + 69u));
        c.V1 = m.ReadU8((c.S0 + 68u));
        c.V0 = c.V0 + 1u;
        m.WriteU8((c.S0 + 69u), (byte)c.V0);
        c.V0 = 255u;
        if (c.V1 != c.V0)
        {
            c.V1 = m.ReadU8((c.S0 + 68u));
            c.V0 = m.ReadU32((c.S0 + 60u));
            c.V0 = c.V0 + c.V1;
            m.WriteU8((c.V0 + 0u), (byte)c.S2);
        }
        c.V1 = m.ReadU8((c.S0 + 68u));
        c.V0 = c.S2;
        c.V1 = c.V1 + 1u;
        m.WriteU8((c.S0 + 68u), (byte)c.V1);
        PDRESRES_OBJ_AA0(c, m);
    }
    /// <summary>
    /// Duplicates the completion steps of PDRESRES_OBJ_988 from the +232 test onward. It is entered
    /// from PDRESRES_OBJ_8FC when bit 0x80 at Q was already set, and depends on S0, S2, S3 and the
    /// frame from _padSioRW2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8008803C(CpuContext c, IMemory m)
    {
        c.V1 = m.ReadU8((c.S0 + 232u));
        c.V0 = 8u;
        if (c.V1 == c.V0)
        {
            c.V0 = 2u;
        }
        else
        {
            c.V0 = 2u;
            c.V1 = 0x800A0000u; // 2148139008
            c.V1 = m.ReadU32((c.V1 + 30432u));
            if (c.V1 == c.V0)
            {
                c.A0 = 0x3Cu;
                c.RA = 0x80088068u;
                Dispatcher.Call(c, m, 0x80088B34u);
                while (true)
                {
                    c.RA = 0x80088070u;
                    Dispatcher.Call(c, m, 0x80088B54u);
                    if (c.V0 != 0u)
                    {
                        break;
                    }
                    Irq.Poll(c, m);
                }
            }
        }
        c.V0 = 0x800A0000u; // 2148139008
        c.V0 = m.ReadU32((c.V0 + 30484u));
        m.WriteU8((c.V0 + 0u), (byte)c.S3);
        c.V1 = 0x800A0000u; // 2148139008
        c.V1 = m.ReadU32((c.V1 + 30432u));
        c.V0 = 3u;
        if (c.V1 != c.V0)
        {
            c.V0 = 0x80u;
        }
        else
        {
            c.V0 = 0x80u;
            if (c.S2 != c.V0)
            {
                c.V0 = unchecked((uint)-129);
            }
            else
            {
                c.V0 = unchecked((uint)-129);
                c.V1 = 0x800A0000u; // 2148139008
                c.V1 = m.ReadU32((c.V1 + 30480u));
                c.A0 = 0x800A0000u; // 2148139008
                c.A0 = m.ReadU32((c.A0 + 30484u));
                m.WriteU32((c.V1 + 0u), c.V0);
                c.V0 = m.ReadU16((c.A0 + 10u));
                c.V0 |= 0x10u;
                m.WriteU16((c.A0 + 10u), (ushort)c.V0);
            }
        }
        c.V0 = m.ReadU8((c.S0 + 69u));
        c.V1 = m.ReadU8((c.S0 + 68u));
        c.V0 = c.V0 + 1u;
        m.WriteU8((c.S0 + 69u), (byte)c.V0);
        c.V0 = 255u;
        if (c.V1 != c.V0)
        {
            c.V1 = m.ReadU8((c.S0 + 68u));
            c.V0 = m.ReadU32((c.S0 + 60u));
            c.V0 = c.V0 + c.V1;
            m.WriteU8((c.V0 + 0u), (byte)c.S2);
        }
        c.V1 = m.ReadU8((c.S0 + 68u));
        c.V0 = c.S2;
        c.V1 = c.V1 + 1u;
        m.WriteU8((c.S0 + 68u), (byte)c.V1);
        PDRESRES_OBJ_AA0(c, m);
    }
    /// <summary>
    /// Performs the same register restore and 40-byte pop as PDRESRES_OBJ_824, ending the
    /// _padSioRW2 chain with the received byte in V0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PDRESRES_OBJ_AA0(CpuContext c, IMemory m)
    {
        c.RA = m.ReadU32((c.SP + 32u));
        c.S3 = m.ReadU32((c.SP + 28u));
        c.S2 = m.ReadU32((c.SP + 24u));
        c.S1 = m.ReadU32((c.SP + 20u));
        c.S0 = m.ReadU32((c.SP + 16u));
        c.SP += 40u;
    }
    /// <summary>
    /// Writes 0xFFFFFF7F to the word at Q, waits for bit 0x80 of P+4 to clear, then sets bit 0x10
    /// of P+10 and returns 1 in V0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _padClrIntSio0(CpuContext c, IMemory m)
    {
        c.SP -= 24u;
        c.V1 = 0x800A0000u; // 2148139008
        c.V1 = m.ReadU32((c.V1 + 30480u));
        c.A0 = 0x800A0000u; // 2148139008
        c.A0 = m.ReadU32((c.A0 + 30484u));
        c.V0 = unchecked((uint)-129);
        m.WriteU32((c.SP + 16u), c.RA);
        m.WriteU32((c.V1 + 0u), c.V0);
        c.V0 = m.ReadU16((c.A0 + 4u));
        c.V0 &= 0x80u;
        bool skipAck = false;
        // While bit 0x80 stays set, each pass calls 0x80088B54 and rereads P from 0x800A7714. A
        // nonzero result gives up, skipping the P+10 write and returning 0. If the bit is clear on
        // entry, no call is made.
        if (c.V0 != 0u)
        {
            while (true)
            {
                c.RA = 0x80088160u;
                Dispatcher.Call(c, m, 0x80088B54u);
                if (c.V0 != 0u)
                {
                    c.V0 = 0u;
                    skipAck = true;
                    break;
                }
                c.V0 = 0u;
                c.V0 = 0x800A0000u; // 2148139008
                c.V0 = m.ReadU32((c.V0 + 30484u));
                c.V0 = m.ReadU16((c.V0 + 4u));
                c.V0 &= 0x80u;
                if (c.V0 == 0u)
                {
                    break;
                }
                Irq.Poll(c, m);
            }
        }
        if (!skipAck)
        {
            c.A0 = 0x800A0000u; // 2148139008
            c.A0 = m.ReadU32((c.A0 + 30484u));
            c.V1 = m.ReadU16((c.A0 + 10u));
            c.V0 = 1u;
            c.V1 |= 0x10u;
            m.WriteU16((c.A0 + 10u), (ushort)c.V1);
        }
        // Restores RA and releases the 24-byte frame.
        c.RA = m.ReadU32((c.SP + 16u));
        c.SP += 24u;
    }
    /// <summary>
    /// Spins with Irq.Poll until bit 1 of the halfword at P+4 is set. There is no timeout, and P is
    /// left in V1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _padWaitRXready(CpuContext c, IMemory m)
    {
        c.V1 = 0x800A0000u; // 2148139008
        c.V1 = m.ReadU32((c.V1 + 30484u));
        while (true)
        {
            c.V0 = m.ReadU16((c.V1 + 4u));
            c.V0 &= 2u;
            if (c.V0 != 0u)
            {
                break;
            }
            Irq.Poll(c, m);
        }
    }
    /// <summary>
    /// Stores A1's low byte at A0+55, A2 as a word at A0+44 and A3's low byte at A0+54, with no
    /// frame and no other effect.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _padSetCmd(CpuContext c, IMemory m)
    {
        m.WriteU8((c.A0 + 55u), (byte)c.A1);
        m.WriteU32((c.A0 + 44u), c.A2);
        m.WriteU8((c.A0 + 54u), (byte)c.A3);
    }
    /// <summary>
    /// Branches on the mode byte at A0+70, passing A0 through unchanged. Mode 3 calls 0x80088AC0
    /// with A1 set to the byte at +228, and mode 2 calls 0x80088AAC. Mode 4 calls 0x80088B00 with
    /// A1 set to the byte at +71 and then restores through PDRESRES_OBJ_BF8. Modes 2, 3 and every
    /// other value except 4 finish at 0x80088260.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _padSendAtLoadInfo(CpuContext c, IMemory m)
    {
        c.SP -= 24u;
        m.WriteU32((c.SP + 16u), c.RA);
        c.V1 = m.ReadU8((c.A0 + 70u));
        c.V0 = 3u;
        if (c.V1 == c.V0)
        {
            c.V0 = (int)c.V1 < 4 ? 1u : 0u;
            c.A1 = m.ReadU8((c.A0 + 228u));
            c.RA = 0x8008824Cu;
            Dispatcher.Call(c, m, 0x80088AC0u);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80088260u);
            return;
        }
        c.V0 = (int)c.V1 < 4 ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.V0 = 2u;
            if (c.V1 == c.V0)
            {
                c.RA = 0x80088238u;
                Dispatcher.Call(c, m, 0x80088AACu);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80088260u);
                return;
            }
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80088260u);
            return;
        }
        c.V0 = 2u;
        c.V0 = 4u;
        if (c.V1 == c.V0)
        {
            c.A1 = m.ReadU8((c.A0 + 71u));
            c.RA = 0x80088260u;
            Dispatcher.Call(c, m, 0x80088B00u);
            PDRESRES_OBJ_BF8(c, m);
            return;
        }
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80088260u);
    }
    /// <summary>
    /// Restores RA saved at SP+16 and pops the 24-byte frame of _padSendAtLoadInfo.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PDRESRES_OBJ_BF8(CpuContext c, IMemory m)
    {
        c.RA = m.ReadU32((c.SP + 16u));
        c.SP += 24u;
    }
    /// <summary>
    /// Dispatches on the mode byte at A0+70, with the structure kept in S0 and the frame holding S0
    /// at +16 and RA at +20. Mode 3 continues at 0x8008837C, mode 4 at 0x800883E4 with V0 = 1, and
    /// values other than 2, 3 and 4 at 0x800884D0 with V0 = 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _padRecvAtLoadInfo(CpuContext c, IMemory m)
    {
        c.SP -= 24u;
        m.WriteU32((c.SP + 16u), c.S0);
        c.S0 = c.A0;
        m.WriteU32((c.SP + 20u), c.RA);
        c.V1 = m.ReadU8((c.S0 + 70u));
        c.V0 = 3u;
        if (c.V1 == c.V0)
        {
            c.V0 = (int)c.V1 < 4 ? 1u : 0u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x8008837Cu);
            return;
        }
        c.V0 = (int)c.V1 < 4 ? 1u : 0u;
        if (c.V0 == 0u)
        {
            c.V0 = 2u;
            c.V0 = 4u;
            if (c.V1 == c.V0)
            {
                c.V0 = 1u;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x800883E4u);
                return;
            }
            c.V0 = 1u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800884D0u);
            return;
        }
        c.V0 = 2u;
        if (c.V1 != c.V0)
        {
            c.V0 = 1u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800884D0u);
            return;
        }
        // In mode 2, a nonzero buffer[7] ends with V0 = 0 at 0x800884D0.
        c.V0 = 1u;
        c.A0 = m.ReadU32((c.S0 + 60u));
        c.V0 = m.ReadU8((c.A0 + 7u));
        if (c.V0 != 0u)
        {
            c.V0 = 0u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800884D0u);
            return;
        }
        c.V0 = 0u;
        // Otherwise, buffer bytes 3 to 6 are compared in order with the structure bytes at +227,
        // +228, +233 and +234, and the first mismatch stops the checks. If all four match, it
        // writes 0 to the halfword at +238 and continues at 0x80088330. Any mismatch writes 0xFFFF
        // there and goes to PDRESRES_OBJ_CC8.
        c.V1 = m.ReadU8((c.S0 + 227u));
        c.V0 = m.ReadU8((c.A0 + 3u));
        if (c.V1 == c.V0)
        {
            c.V0 = 0xFFFFu;
            c.V1 = m.ReadU8((c.S0 + 228u));
            c.V0 = m.ReadU8((c.A0 + 4u));
            if (c.V1 == c.V0)
            {
                c.V0 = 0xFFFFu;
                c.V1 = m.ReadU8((c.S0 + 233u));
                c.V0 = m.ReadU8((c.A0 + 5u));
                if (c.V1 == c.V0)
                {
                    c.V0 = 0xFFFFu;
                    c.V1 = m.ReadU8((c.S0 + 234u));
                    c.V0 = m.ReadU8((c.A0 + 6u));
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 0xFFFFu;
                        m.WriteU16((c.S0 + 238u), (ushort)0u);
                        Irq.Poll(c, m);
                        Dispatcher.Call(c, m, 0x80088330u);
                        return;
                    }
                }
            }
        }
        c.V0 = 0xFFFFu;
        m.WriteU16((c.S0 + 238u), (ushort)c.V0);
        PDRESRES_OBJ_CC8(c, m);
    }
}
