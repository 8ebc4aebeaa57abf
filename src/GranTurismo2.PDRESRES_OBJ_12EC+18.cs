/*
 * Register-level routines that work on a shared CpuContext and IMemory. Record fields are bytes
 * and words at fixed offsets from the address in A0 or A1, and shared state sits in globals at
 * fixed addresses. One group copies bytes through a global write cursor into a record and updates
 * its counters. Another fills in a command byte and an optional one-byte parameter, while a pair
 * stores a timer stamp and a wait amount and later measures elapsed ticks against them. The rest
 * call routines whose addresses are held in globals and reshape what they return; every
 * Dispatcher.Call that ends a routine is preceded by Irq.Poll.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Adds V0 to V1 and stores the sum at T0+4 and in the cursor word at 2149384192 - 27208,
        /// which PDRESRES_OBJ_1310 reads and advances as its write address. It then counts A3 down
        /// by one before dispatching.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PDRESRES_OBJ_12EC(CpuContext c, IMemory m)
        {
            c.V1 = (uint)(c.V1 + c.V0);
            m.WriteU32(c.T0 + 4, c.V1);
            c.At = 2149384192;
            m.WriteU32(c.At - 27208, c.V1);
            c.A3 = c.A3 - 1;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148043128);
        }

        /// <summary>
        /// Sets up PDRESRES_OBJ_1310 with a count of 4 and a source address of A2 + 3. The copy
        /// loop stops when A3 reaches -1, so a count of 4 copies at most five bytes (A3 goes 4, 3,
        /// 2, 1, 0, then -1).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8008896C(CpuContext c, IMemory m)
        {
            c.A3 = 5;
            c.A0 = c.A2 + 3;
            c.A3 = c.A3 - 1;
            PDRESRES_OBJ_1310(c, m);
        }

        /// <summary>
        /// Copies bytes from A0 to the address held in the global cursor for the record at A1, then
        /// decides its counters; every exit dispatches to 2148043396. The byte at A1+72 counts
        /// bytes still expected and drops by one per byte copied, and A1+227 is the exclusive limit
        /// for the cursor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PDRESRES_OBJ_1310(CpuContext c, IMemory m)
        {
            // A3 equal to -1 means nothing to copy, so the loop is skipped and only the count
            // check below runs.
            c.V0 = 4294967295;
            bool emptied = false;
            if (c.A3 != c.V0)
            {
                c.T0 = c.A1 + 227;
                c.T2 = 65535;
                c.A2 = 2149384192;
                c.A2 = c.A2 - 27208;
                c.T1 = 4294967295;
                while (true)
                {
                    // A zero count ends copying, and the emptied flag then skips the
                    // remaining-count check and goes straight to the mismatch check at A1+238.
                    c.V0 = m.ReadU8(c.A1 + 72);
                    if (c.V0 == 0)
                    {
                        emptied = true;
                        break;
                    }
                    c.V1 = 2149384192;
                    c.V1 = m.ReadU32(c.V1 - 27208);
                    // Unsigned compare: once the cursor reaches A1+227, the counters at +71 and
                    // +72 are both cleared and nothing more is written.
                    c.V0 = (uint)(c.V1 < c.T0 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.V0 = 0;
                        m.WriteU8(c.A1 + 71, (byte)0);
                        m.WriteU8(c.A1 + 72, (byte)0);
                        Irq.Poll(c, m);
                        Dispatcher.Call(c, m, 2148043396);
                        return;
                    }
                    c.V0 = 0;
                    // The byte already at the cursor is compared with the incoming byte, and any
                    // difference sets the halfword at A1+238 to 65535, which is tested after the
                    // loop.
                    c.V1 = m.ReadU8(c.V1);
                    c.V0 = m.ReadU8(c.A0);
                    if (c.V1 != c.V0)
                    {
                        m.WriteU16(c.A1 + 238, (ushort)c.T2);
                    }
                    // Writes the source byte at the cursor and stores the cursor back advanced by
                    // one, so the global points at the next byte to fill.
                    c.V0 = m.ReadU32(c.A2);
                    c.V1 = m.ReadU8(c.A0);
                    c.A0 = c.A0 + 1;
                    m.WriteU8(c.V0, (byte)c.V1);
                    c.V0 = c.V0 + 1;
                    m.WriteU32(c.A2, c.V0);
                    // The decremented count is stored whether the loop goes on or ends because A3
                    // wrapped to -1; the store after the loop covers the second case.
                    c.V0 = m.ReadU8(c.A1 + 72);
                    c.A3 = c.A3 - 1;
                    c.V0 = c.V0 - 1;
                    if (c.A3 == c.T1)
                    {
                        break;
                    }
                    m.WriteU8(c.A1 + 72, (byte)c.V0);
                    Irq.Poll(c, m);
                }
                if (!emptied)
                {
                    m.WriteU8(c.A1 + 72, (byte)c.V0);
                }
            }
            if (!emptied)
            {
                // A nonzero count after the loop means more bytes are still expected, so the pass
                // counter and flags are left alone.
                c.V0 = m.ReadU8(c.A1 + 72);
                if (c.V0 != 0)
                {
                    c.V0 = 0;
                    Irq.Poll(c, m);
                    Dispatcher.Call(c, m, 2148043396);
                    return;
                }
                c.V0 = 0;
            }
            // A mismatch seen during copying clears both the flag and the count at +72 without
            // touching the counter at +71.
            c.V0 = m.ReadU16(c.A1 + 238);
            if (c.V0 != 0)
            {
                c.V0 = 0;
                m.WriteU16(c.A1 + 238, (ushort)0);
                m.WriteU8(c.A1 + 72, (byte)0);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148043396);
                return;
            }
            c.V0 = 0;
            // Counts completed passes in the byte at +71 and compares it, unsigned, with the limit
            // byte at +234; the mask mirrors the wrap of the byte store. With +71 = 2 and +234 = 3
            // the test 3 < 3 fails, so +73 becomes 6, +70 becomes 254 and +235 is cleared. With
            // +234 = 4, only +72 and +235 are cleared.
            c.V0 = m.ReadU8(c.A1 + 71);
            c.V1 = m.ReadU8(c.A1 + 234);
            c.V0 = c.V0 + 1;
            m.WriteU8(c.A1 + 71, (byte)c.V0);
            c.V0 = c.V0 & 255;
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 0;
                c.V1 = 6;
                m.WriteU8(c.A1 + 73, (byte)c.V1);
                c.V1 = 254;
                m.WriteU8(c.A1 + 70, (byte)c.V1);
                m.WriteU8(c.A1 + 235, (byte)0);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148043396);
                return;
            }
            c.V0 = 0;
            m.WriteU8(c.A1 + 72, (byte)0);
            m.WriteU8(c.A1 + 235, (byte)0);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148043396);
        }

        /// <summary>
        /// Returns with V0 = 1 through the empty PDRESRES_OBJ_141C, which leaves V0 as its caller
        /// set it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PDRESRES_OBJ_1418(CpuContext c, IMemory m)
        {
            c.V0 = 1;
            PDRESRES_OBJ_141C(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PDRESRES_OBJ_141C(CpuContext c, IMemory m)
        {
            return;
        }

        /// <summary>
        /// Each of these setters writes a command byte at A0+55. This one and the setters for 76,
        /// 70 and 71 store the low byte of A1 at A0+36, point the word at A0+44 to that byte and
        /// set A0+54 to 1. The setters for 69 and 75 clear +44 and +54 instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void _padCmdParaMode(CpuContext c, IMemory m)
        {
            c.V0 = 67;
            m.WriteU8(c.A0 + 55, (byte)c.V0);
            c.V0 = c.A0 + 36;
            m.WriteU32(c.A0 + 44, c.V0);
            c.V0 = 1;
            m.WriteU8(c.A0 + 36, (byte)c.A1);
            m.WriteU8(c.A0 + 54, (byte)c.V0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PDRESRES_OBJ_1444(CpuContext c, IMemory m)
        {
            // Clearing +44 and +54 drops any parameter pointer an earlier setter left on the same
            // record.
            c.V0 = 69;
            m.WriteU8(c.A0 + 55, (byte)c.V0);
            m.WriteU32(c.A0 + 44, 0u);
            m.WriteU8(c.A0 + 54, (byte)0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PDRESRES_OBJ_1458(CpuContext c, IMemory m)
        {
            c.V0 = 76;
            m.WriteU8(c.A0 + 55, (byte)c.V0);
            c.V0 = c.A0 + 36;
            m.WriteU32(c.A0 + 44, c.V0);
            c.V0 = 1;
            m.WriteU8(c.A0 + 36, (byte)c.A1);
            m.WriteU8(c.A0 + 54, (byte)c.V0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PDRESRES_OBJ_1478(CpuContext c, IMemory m)
        {
            c.V0 = 70;
            m.WriteU8(c.A0 + 55, (byte)c.V0);
            c.V0 = c.A0 + 36;
            m.WriteU32(c.A0 + 44, c.V0);
            c.V0 = 1;
            m.WriteU8(c.A0 + 36, (byte)c.A1);
            m.WriteU8(c.A0 + 54, (byte)c.V0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PDRESRES_OBJ_1498(CpuContext c, IMemory m)
        {
            c.V0 = 71;
            m.WriteU8(c.A0 + 55, (byte)c.V0);
            c.V0 = c.A0 + 36;
            m.WriteU32(c.A0 + 44, c.V0);
            c.V0 = 1;
            m.WriteU8(c.A0 + 36, (byte)c.A1);
            m.WriteU8(c.A0 + 54, (byte)c.V0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PDRESRES_OBJ_14B8(CpuContext c, IMemory m)
        {
            c.V0 = 75;
            m.WriteU8(c.A0 + 55, (byte)c.V0);
            m.WriteU32(c.A0 + 44, 0u);
            m.WriteU8(c.A0 + 54, (byte)0);
        }

        /// <summary>
        /// Stores the wait amount from A0 at 2149384192 - 27200, and the current halfword read from
        /// 528482304 | 4384 as the start stamp at 2149384192 - 27204. _padChkRC2wait measures
        /// against both, so this must run first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void _padSetRC2wait(CpuContext c, IMemory m)
        {
            c.V0 = 528482304;
            c.V0 = c.V0 | 4384;
            c.V0 = m.ReadU16(c.V0);
            c.At = 2149384192;
            m.WriteU32(c.At - 27200, c.A0);
            c.At = 2149384192;
            m.WriteU32(c.At - 27204, c.V0);
        }

        /// <summary>
        /// Builds the current stamp in A0. When the current halfword is not below the start stamp,
        /// it is used as it is and control dispatches to 2148043676.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void _padChkRC2wait(CpuContext c, IMemory m)
        {
            c.V0 = 528482304;
            c.V0 = c.V0 | 4384;
            c.V1 = m.ReadU16(c.V0);
            c.V0 = 2149384192;
            c.V0 = m.ReadU32(c.V0 - 27204);
            c.A0 = (uint)(c.V1 & 65535);
            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V1 = 528482304;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148043676);
                return;
            }
            // A value below the start means the 16-bit count has wrapped. A nonzero halfword at
            // 528482304 | 4392 is added in place of 65536 (the 65536 load is overwritten).
            // Otherwise 65536 is added, so start 65000 and current 500 give A0 = 66036, an elapsed
            // count of 1036.
            c.V1 = 528482304;
            c.V1 = c.V1 | 4392;
            c.V0 = m.ReadU16(c.V1);
            if (c.V0 != 0)
            {
                c.V0 = 65536;
                c.V0 = m.ReadU16(c.V1);
                c.A0 = (uint)(c.A0 + c.V0);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148043676);
                return;
            }
            c.V0 = 65536;
            c.A0 = (uint)(c.A0 + c.V0);
            PDRESRES_OBJ_1534(c, m);
        }

        /// <summary>
        /// With bit 512 of the halfword at 528482304 | 4388 clear, the elapsed ticks (A0 minus
        /// start) are shifted right by 3 as a signed value and dispatched with the wait amount in
        /// V1. With the bit set, the raw difference goes to PDRESRES_OBJ_1580.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PDRESRES_OBJ_1534(CpuContext c, IMemory m)
        {
            c.V0 = 528482304;
            c.V0 = c.V0 | 4388;
            c.V0 = m.ReadU16(c.V0);
            c.V0 = c.V0 & 512;
            if (c.V0 == 0)
            {
                c.V0 = 2149384192;
                c.V0 = m.ReadU32(c.V0 - 27204);
                c.V1 = 2149384192;
                c.V1 = m.ReadU32(c.V1 - 27200);
                c.V0 = (uint)(c.A0 - c.V0);
                c.V0 = (uint)((int)c.V0 >> 3);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148043752);
                return;
            }
            c.V0 = 2149384192;
            c.V0 = m.ReadU32(c.V0 - 27204);
            c.V1 = 2149384192;
            c.V1 = m.ReadU32(c.V1 - 27200);
            c.V0 = (uint)(c.A0 - c.V0);
            PDRESRES_OBJ_1580(c, m);
        }

        /// <summary>
        /// Signed compare that yields 1 once the elapsed count reaches the wait amount and 0 before
        /// it: elapsed 1036 with wait 1000 gives 1036 &lt; 1000 false, so V0 = 0 ^ 1 = 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PDRESRES_OBJ_1580(CpuContext c, IMemory m)
        {
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            c.V0 = c.V0 ^ 1;
        }

        /// <summary>
        /// Saves S0 and RA in a 24-byte frame and calls the routine whose address is stored at
        /// 2148139008 + 30388, passing the record in A0. Its V0 is kept at 2148139008 + 30492,
        /// which PDRESRES_OBJ_15D4 and PDRESRES_OBJ_16AC test. It then zeroes the byte addressed by
        /// the record's word at +60 and calls 2148039812 with A1 = -2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PDRESRES_OBJ_158C(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 16, c.S0);
            c.V0 = 2148139008;
            c.V0 = m.ReadU32(c.V0 + 30388);
            m.WriteU32(c.SP + 20, c.RA);
            c.S0 = c.A0;
            c.RA = 2148043792;
            Dispatcher.Call(c, m, c.V0);
            c.A0 = c.S0;
            c.V1 = m.ReadU32(c.S0 + 60);
            c.A1 = 4294967294;
            c.At = 2148139008;
            m.WriteU32(c.At + 30492, c.V0);
            m.WriteU8(c.V1, (byte)0);
            c.RA = 2148043820;
            Dispatcher.Call(c, m, 2148039812);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Runs the routines stored at 2148139008 + 30412 and + 30408 only when the globals at +
        /// 30428 and + 30444 are equal and the word at + 30424 is nonzero. If the result kept at +
        /// 30492 is nonzero, the record's word at +12, and that word plus 240, each go to the
        /// routine at + 30388. Finally it calls 2148040360 with the record and the command byte at
        /// +55, or 66 when that byte is zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PDRESRES_OBJ_15D4(CpuContext c, IMemory m)
        {
            c.V1 = 2148139008;
            c.V1 = m.ReadU32(c.V1 + 30428);
            c.V0 = 2148139008;
            c.V0 = m.ReadU32(c.V0 + 30444);
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            if (c.V1 != c.V0)
            {
                m.WriteU32(c.SP + 20, c.RA);
            }
            else
            {
                m.WriteU32(c.SP + 20, c.RA);
                c.V0 = 2148139008;
                c.V0 = m.ReadU32(c.V0 + 30424);
                if (c.V0 != 0)
                {
                    c.V0 = 2148139008;
                    c.V0 = m.ReadU32(c.V0 + 30412);
                    c.RA = 2148043912;
                    Dispatcher.Call(c, m, c.V0);
                    c.V0 = 2148139008;
                    c.V0 = m.ReadU32(c.V0 + 30408);
                    c.RA = 2148043932;
                    Dispatcher.Call(c, m, c.V0);
                }
            }
            c.V0 = 2148139008;
            c.V0 = m.ReadU32(c.V0 + 30492);
            if (c.V0 != 0)
            {
                c.A0 = m.ReadU32(c.S0 + 12);
                c.V0 = 2148139008;
                c.V0 = m.ReadU32(c.V0 + 30388);
                c.RA = 2148043976;
                Dispatcher.Call(c, m, c.V0);
                c.A0 = m.ReadU32(c.S0 + 12);
                c.V0 = 2148139008;
                c.V0 = m.ReadU32(c.V0 + 30388);
                c.A0 = c.A0 + 240;
                c.RA = 2148044000;
                Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = m.ReadU8(c.S0 + 55);
            if (c.V0 != 0)
            {
                c.A0 = c.S0;
                c.A1 = m.ReadU8(c.S0 + 55);
            }
            else
            {
                c.A0 = c.S0;
                c.A1 = 66;
            }
            c.RA = 2148044036;
            Dispatcher.Call(c, m, 2148040360);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Calls the routine stored at 2148139008 + 30388 twice when the result kept at + 30492 is
        /// nonzero, then calls 2148040360 and turns a non-negative result into the value stored at
        /// + 30488.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PDRESRES_OBJ_16AC(CpuContext c, IMemory m)
        {
            c.V0 = 2148139008;
            c.V0 = m.ReadU32(c.V0 + 30492);
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            if (c.V0 == 0)
            {
                m.WriteU32(c.SP + 20, c.RA);
            }
            else
            {
                m.WriteU32(c.SP + 20, c.RA);
                // Uses offsets 480 and 720 from the record's word at +12, following the 0 and 240
                // used by PDRESRES_OBJ_15D4.
                c.A0 = m.ReadU32(c.S0 + 12);
                c.V0 = 2148139008;
                c.V0 = m.ReadU32(c.V0 + 30388);
                c.A0 = c.A0 + 480;
                c.RA = 2148044104;
                Dispatcher.Call(c, m, c.V0);
                c.A0 = m.ReadU32(c.S0 + 12);
                c.V0 = 2148139008;
                c.V0 = m.ReadU32(c.V0 + 30388);
                c.A0 = c.A0 + 720;
                c.RA = 2148044128;
                Dispatcher.Call(c, m, c.V0);
            }
            // With no command byte at +55, A1 comes from the global at 2148139008 + 30440 instead
            // of 0.
            c.V0 = m.ReadU8(c.S0 + 55);
            if (c.V0 != 0)
            {
                c.A1 = 0;
            }
            else
            {
                c.A1 = 0;
                c.A1 = 2148139008;
                c.A1 = m.ReadU32(c.A1 + 30440);
            }
            c.A0 = c.S0;
            c.RA = 2148044160;
            Dispatcher.Call(c, m, 2148040360);
            // A negative result is returned untouched and leaves the global at + 30488 as it was.
            // Otherwise the low four bits, doubled, are stored there, 32 replaces zero, and V0
            // becomes 0: a result of 0x13 stores 6 and 0x10 stores 32.
            if ((int)c.V0 >= 0)
            {
                c.V0 = c.V0 & 15;
                c.V0 = c.V0 << 1;
                c.At = 2148139008;
                m.WriteU32(c.At + 30488, c.V0);
                if (c.V0 != 0u)
                {
                    c.V0 = 0;
                }
                else
                {
                    c.V0 = 0;
                    c.V0 = 32;
                    c.At = 2148139008;
                    m.WriteU32(c.At + 30488, c.V0);
                    c.V0 = 0;
                }
            }
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Picks a flag for the record in A0, may run a preparatory routine, then calls two
        /// routines in turn and maps the last result to 90, 0, -4 or a negative value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PDRESRES_OBJ_1758(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            // A0 stays 0 unless all three hold: the global at 2148139008 + 30440 is nonzero, the
            // high nibble of the byte addressed by the record's word at +60 is 8, and the byte at
            // +55 is zero. The flag goes to the global at + 30496.
            c.V0 = 2148139008;
            c.V0 = m.ReadU32(c.V0 + 30440);
            c.A0 = 0;
            if (c.V0 == 0)
            {
                m.WriteU32(c.SP + 20, c.RA);
            }
            else
            {
                m.WriteU32(c.SP + 20, c.RA);
                c.V0 = m.ReadU32(c.S0 + 60);
                c.V0 = m.ReadU8(c.V0);
                c.V1 = 8;
                c.V0 = (uint)((int)c.V0 >> 4);
                if (c.V0 == c.V1)
                {
                    c.V0 = m.ReadU8(c.S0 + 55);
                    c.A0 = (uint)(c.V0 < 1 ? 1 : 0);
                }
            }
            c.At = 2148139008;
            if (c.A0 != 0u)
            {
                m.WriteU32(c.At + 30496, c.A0);
            }
            else
            {
                m.WriteU32(c.At + 30496, c.A0);
                // When the flag is 0, the routine stored at + 30376 runs for the record only if
                // bytes +55 and +56 are zero and the byte addressed by the word at +48 is zero.
                // The word at +16 must also point back to the record itself, or byte +57 must be
                // zero.
                c.V0 = m.ReadU8(c.S0 + 55);
                if (c.V0 == 0u)
                {
                    c.V0 = m.ReadU8(c.S0 + 56);
                    if (c.V0 == 0u)
                    {
                        c.V0 = m.ReadU32(c.S0 + 16);
                        bool skip = false;
                        if (c.S0 != c.V0)
                        {
                            c.V0 = m.ReadU8(c.S0 + 57);
                            skip = c.V0 != 0u;
                        }
                        if (!skip)
                        {
                            c.V0 = m.ReadU32(c.S0 + 48);
                            c.V0 = m.ReadU8(c.V0);
                            if (c.V0 == 0u)
                            {
                                c.V0 = 2148139008;
                                c.V0 = m.ReadU32(c.V0 + 30376);
                                c.A0 = c.S0;
                                c.RA = 2148044416;
                                Dispatcher.Call(c, m, c.V0);
                            }
                        }
                    }
                }
            }
            // The flag at + 30496 is re-read as A1 for the routine stored at + 30372. The low byte
            // of that routine's result becomes A1 for 2148040360.
            c.A1 = 2148139008;
            c.A1 = m.ReadU32(c.A1 + 30496);
            c.V0 = 2148139008;
            c.V0 = m.ReadU32(c.V0 + 30372);
            c.A0 = c.S0;
            c.RA = 2148044444;
            Dispatcher.Call(c, m, c.V0);
            c.A0 = c.S0;
            c.A1 = c.V0 & 255;
            c.RA = 2148044456;
            Dispatcher.Call(c, m, 2148040360);
            // 90 and 0 are returned unchanged, any other positive value becomes -4 (4294967292)
            // and negative values pass through: 5 returns -4 and -3 returns -3.
            c.V1 = c.V0;
            c.V0 = 90;
            if (c.V1 == c.V0)
            {
                c.V0 = c.V1;
            }
            else
            {
                c.V0 = c.V1;
                if (c.V1 != 0u)
                {
                    if ((int)c.V1 >= 0)
                    {
                        c.V0 = 4294967292;
                    }
                    else
                    {
                        c.V0 = 4294967292;
                        c.V0 = c.V1;
                    }
                }
            }
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }
}
