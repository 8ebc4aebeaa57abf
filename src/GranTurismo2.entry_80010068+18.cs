using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Resumes with the 32-byte frame already in place, with RA, S1 and S0 saved at SP+24, +20
        /// and +16, and V0 holding the word to store at S1+8. A nonzero V0 becomes A0, with A2
        /// taken from S1+4. A zero V0 makes the first call use the block at S1+12 with A2 = 48
        /// instead. Both branches pass S0 as A1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80010068(CpuContext c, IMemory m)
        {
            // Write the value of the register V0 to address S1 + 8.
            m.WriteU32(c.S1 + 8, c.V0);
            // The word is stored before branching, so the re-read after the first call sees this
            // value or whatever that call left at S1+8.
            if (c.V0 != 0)
            {
                // Set register A0 to the value of register V0.
                c.A0 = c.V0;
                // Set register A2 to the 32-bit integer at address S1 + 4.
                c.A2 = m.ReadU32(c.S1 + 4);
                // Set register A1 to the value of register S0.
                c.A1 = c.S0;
            }
            else
            {
                // Set register A0 to the sum of S1 + 12.
                c.A0 = c.S1 + 12;
                // Set register A1 to the value of register S0.
                c.A1 = c.S0;
                // Set register A2 to the integer 48 (0x30).
                c.A2 = 48;
            }
            // Set register RA to the return address of this function (instruction after the JAL).
            c.RA = 2147549332;
            // 2147549332 is 0x80010094, the address entry_80010094 is named for. S1 and S0 are
            // callee-saved registers, so S1+8 and S1+12 still address the same block after the
            // call.
            Dispatcher.Call(c, m, 2147986292);
            // Set register A1 to the 32-bit integer at address S1 + 8.
            c.A1 = m.ReadU32(c.S1 + 8);
            // Set register A0 to the sum of S1 + 12.
            c.A0 = c.S1 + 12;
            // The word stored at S1+8 decides the second call, not V0, which may hold the first
            // call's result by now. 2147549356 below is 0x800100AC.
            if (c.A1 != 0)
            {
                // Set register A2 to the integer 48 (0x30).
                c.A2 = 48;
                // Set register RA to the return address of this function (instruction after the JAL).
                c.RA = 2147549356;
                Dispatcher.Call(c, m, 2148061152);
            }
            // Set register RA to the 32-bit integer at address SP + 24.
            c.RA = m.ReadU32(c.SP + 24);
            // Set register S1 to the 32-bit integer at address SP + 20.
            c.S1 = m.ReadU32(c.SP + 20);
            // Set register S0 to the 32-bit integer at address SP + 16.
            c.S0 = m.ReadU32(c.SP + 16);
            // Adjust the stack pointer.
            c.SP += 32;
        }

        /// <summary>
        /// Resumes the zero-V0 branch with the frame in place and the word at S1+8 already stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80010070(CpuContext c, IMemory m)
        {
            // Set register A0 to the sum of S1 + 12.
            c.A0 = c.S1 + 12;
            // Set register A1 to the value of register S0.
            c.A1 = c.S0;
            // Set register A2 to the integer 48 (0x30).
            c.A2 = 48;
            // Set register RA to the return address of this function (instruction after the JAL).
            c.RA = 2147549332;
            Dispatcher.Call(c, m, 2147986292);
            // Set register A1 to the 32-bit integer at address S1 + 8.
            c.A1 = m.ReadU32(c.S1 + 8);
            // Set register A0 to the sum of S1 + 12.
            c.A0 = c.S1 + 12;
            if (c.A1 != 0)
            {
                // Set register A2 to the integer 48 (0x30).
                c.A2 = 48;
                // Set register RA to the return address of this function (instruction after the JAL).
                c.RA = 2147549356;
                Dispatcher.Call(c, m, 2148061152);
            }
            // Set register RA to the 32-bit integer at address SP + 24.
            c.RA = m.ReadU32(c.SP + 24);
            // Set register S1 to the 32-bit integer at address SP + 20.
            c.S1 = m.ReadU32(c.SP + 20);
            // Set register S0 to the 32-bit integer at address SP + 16.
            c.S0 = m.ReadU32(c.SP + 16);
            // Adjust the stack pointer.
            c.SP += 32;
        }

        /// <summary>
        /// Same as entry_80010070, but with A0 already set to S1+12.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80010074(CpuContext c, IMemory m)
        {
            // Set register A1 to the value of register S0.
            c.A1 = c.S0;
            // Set register A2 to the integer 48 (0x30).
            c.A2 = 48;
            // Set register RA to the return address of this function (instruction after the JAL).
            c.RA = 2147549332;
            Dispatcher.Call(c, m, 2147986292);
            // Set register A1 to the 32-bit integer at address S1 + 8.
            c.A1 = m.ReadU32(c.S1 + 8);
            // Set register A0 to the sum of S1 + 12.
            c.A0 = c.S1 + 12;
            if (c.A1 != 0)
            {
                // Set register A2 to the integer 48 (0x30).
                c.A2 = 48;
                // Set register RA to the return address of this function (instruction after the JAL).
                c.RA = 2147549356;
                Dispatcher.Call(c, m, 2148061152);
            }
            // Set register RA to the 32-bit integer at address SP + 24.
            c.RA = m.ReadU32(c.SP + 24);
            // Set register S1 to the 32-bit integer at address SP + 20.
            c.S1 = m.ReadU32(c.SP + 20);
            // Set register S0 to the 32-bit integer at address SP + 16.
            c.S0 = m.ReadU32(c.SP + 16);
            // Adjust the stack pointer.
            c.SP += 32;
        }

        /// <summary>
        /// Resumes with A0 and A1 already set for the first call; only A2 remains.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80010078(CpuContext c, IMemory m)
        {
            // Set register A2 to the integer 48 (0x30).
            c.A2 = 48;
            // Set register RA to the return address of this function (instruction after the JAL).
            c.RA = 2147549332;
            Dispatcher.Call(c, m, 2147986292);
            // Set register A1 to the 32-bit integer at address S1 + 8.
            c.A1 = m.ReadU32(c.S1 + 8);
            // Set register A0 to the sum of S1 + 12.
            c.A0 = c.S1 + 12;
            if (c.A1 != 0)
            {
                // Set register A2 to the integer 48 (0x30).
                c.A2 = 48;
                // Set register RA to the return address of this function (instruction after the JAL).
                c.RA = 2147549356;
                Dispatcher.Call(c, m, 2148061152);
            }
            // Set register RA to the 32-bit integer at address SP + 24.
            c.RA = m.ReadU32(c.SP + 24);
            // Set register S1 to the 32-bit integer at address SP + 20.
            c.S1 = m.ReadU32(c.SP + 20);
            // Set register S0 to the 32-bit integer at address SP + 16.
            c.S0 = m.ReadU32(c.SP + 16);
            // Adjust the stack pointer.
            c.SP += 32;
        }

        /// <summary>
        /// Resumes with A0 and A2 already set; A1 comes from S0 as in both branches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80010088(CpuContext c, IMemory m)
        {
            // Set register A1 to the value of register S0.
            c.A1 = c.S0;
            // Set register RA to the return address of this function (instruction after the JAL).
            c.RA = 2147549332;
            Dispatcher.Call(c, m, 2147986292);
            // Set register A1 to the 32-bit integer at address S1 + 8.
            c.A1 = m.ReadU32(c.S1 + 8);
            // Set register A0 to the sum of S1 + 12.
            c.A0 = c.S1 + 12;
            if (c.A1 != 0)
            {
                // Set register A2 to the integer 48 (0x30).
                c.A2 = 48;
                // Set register RA to the return address of this function (instruction after the JAL).
                c.RA = 2147549356;
                Dispatcher.Call(c, m, 2148061152);
            }
            // Set register RA to the 32-bit integer at address SP + 24.
            c.RA = m.ReadU32(c.SP + 24);
            // Set register S1 to the 32-bit integer at address SP + 20.
            c.S1 = m.ReadU32(c.SP + 20);
            // Set register S0 to the 32-bit integer at address SP + 16.
            c.S0 = m.ReadU32(c.SP + 16);
            // Adjust the stack pointer.
            c.SP += 32;
        }

        /// <summary>
        /// Resumes after the first call; the second call depends only on the word now at S1+8.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80010090(CpuContext c, IMemory m)
        {
            // Set register A1 to the 32-bit integer at address S1 + 8.
            c.A1 = m.ReadU32(c.S1 + 8);
            // Set register A0 to the sum of S1 + 12.
            c.A0 = c.S1 + 12;
            if (c.A1 != 0)
            {
                // Set register A2 to the integer 48 (0x30).
                c.A2 = 48;
                // Set register RA to the return address of this function (instruction after the JAL).
                c.RA = 2147549356;
                Dispatcher.Call(c, m, 2148061152);
            }
            // Set register RA to the 32-bit integer at address SP + 24.
            c.RA = m.ReadU32(c.SP + 24);
            // Set register S1 to the 32-bit integer at address SP + 20.
            c.S1 = m.ReadU32(c.SP + 20);
            // Set register S0 to the 32-bit integer at address SP + 16.
            c.S0 = m.ReadU32(c.SP + 16);
            // Adjust the stack pointer.
            c.SP += 32;
        }

        /// <summary>
        /// Same body as entry_80010090; 0x80010094 is the return address given to the first call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80010094(CpuContext c, IMemory m)
        {
            // Set register A1 to the 32-bit integer at address S1 + 8.
            c.A1 = m.ReadU32(c.S1 + 8);
            // Set register A0 to the sum of S1 + 12.
            c.A0 = c.S1 + 12;
            if (c.A1 != 0)
            {
                // Set register A2 to the integer 48 (0x30).
                c.A2 = 48;
                // Set register RA to the return address of this function (instruction after the JAL).
                c.RA = 2147549356;
                Dispatcher.Call(c, m, 2148061152);
            }
            // Set register RA to the 32-bit integer at address SP + 24.
            c.RA = m.ReadU32(c.SP + 24);
            // Set register S1 to the 32-bit integer at address SP + 20.
            c.S1 = m.ReadU32(c.SP + 20);
            // Set register S0 to the 32-bit integer at address SP + 16.
            c.S0 = m.ReadU32(c.SP + 16);
            // Adjust the stack pointer.
            c.SP += 32;
        }

        /// <summary>
        /// A1 must already hold the word read from S1+8; only A0 is set here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8001009C(CpuContext c, IMemory m)
        {
            // Set register A0 to the sum of S1 + 12.
            c.A0 = c.S1 + 12;
            if (c.A1 != 0)
            {
                // Set register A2 to the integer 48 (0x30).
                c.A2 = 48;
                // Set register RA to the return address of this function (instruction after the JAL).
                c.RA = 2147549356;
                Dispatcher.Call(c, m, 2148061152);
            }
            // Set register RA to the 32-bit integer at address SP + 24.
            c.RA = m.ReadU32(c.SP + 24);
            // Set register S1 to the 32-bit integer at address SP + 20.
            c.S1 = m.ReadU32(c.SP + 20);
            // Set register S0 to the 32-bit integer at address SP + 16.
            c.S0 = m.ReadU32(c.SP + 16);
            // Adjust the stack pointer.
            c.SP += 32;
        }

        /// <summary>
        /// Makes the second call unconditionally, so the word at S1+8 must already have been
        /// checked as nonzero, with A0 and A1 loaded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800100A4(CpuContext c, IMemory m)
        {
            // Set register A2 to the integer 48 (0x30).
            c.A2 = 48;
            // Set register RA to the return address of this function (instruction after the JAL).
            c.RA = 2147549356;
            Dispatcher.Call(c, m, 2148061152);
            // Set register RA to the 32-bit integer at address SP + 24.
            c.RA = m.ReadU32(c.SP + 24);
            // Set register S1 to the 32-bit integer at address SP + 20.
            c.S1 = m.ReadU32(c.SP + 20);
            // Set register S0 to the 32-bit integer at address SP + 16.
            c.S0 = m.ReadU32(c.SP + 16);
            // Adjust the stack pointer.
            c.SP += 32;
        }

        /// <summary>
        /// Requires the 32-byte frame with RA, S1 and S0 saved at SP+24, +20 and +16.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800100A8(CpuContext c, IMemory m)
        {
            // Set register A2 to the integer 48 (0x30).
            c.A2 = 48;
            // Set register RA to the 32-bit integer at address SP + 24.
            c.RA = m.ReadU32(c.SP + 24);
            // Set register S1 to the 32-bit integer at address SP + 20.
            c.S1 = m.ReadU32(c.SP + 20);
            // Set register S0 to the 32-bit integer at address SP + 16.
            c.S0 = m.ReadU32(c.SP + 16);
            // Adjust the stack pointer.
            c.SP += 32;
        }

        /// <summary>
        /// RA is not reloaded here, so RA must already hold the saved return address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800100B0(CpuContext c, IMemory m)
        {
            // Set register S1 to the 32-bit integer at address SP + 20.
            c.S1 = m.ReadU32(c.SP + 20);
            // Set register S0 to the 32-bit integer at address SP + 16.
            c.S0 = m.ReadU32(c.SP + 16);
            // Adjust the stack pointer.
            c.SP += 32;
        }

        // Functions.

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_ovr0_task0a_ovr_entrypoint(CpuContext c, IMemory m)
        {
            // Adjust the stack pointer.
            c.SP -= 24;
            // Set register A0 to the upper half 0x801F0000.
            c.A0 = 2149515264;
            // Write the value of the register RA to address SP + 16.
            m.WriteU32(c.SP + 16, c.RA);
            // Subtract 2544 from register A0.
            c.A0 = c.A0 - 2544;
            // Set register RA to the return address of this function (instruction after the JAL).
            c.RA = 2147549396;
            // A0 is 2149515264 - 2544 = 2149512720 (0x801EF610). RA was saved at SP+16 first
            // because setting RA for the call overwrites it. The 24-byte frame leaves the 16 bytes
            // below that slot for the callee.
            Dispatcher.Call(c, m, 2147549184);
            // Set register RA to the 32-bit integer at address SP + 16.
            c.RA = m.ReadU32(c.SP + 16);
            // Adjust the stack pointer.
            c.SP += 24;
        }

        /// <summary>
        /// Resumes with the 24-byte frame in place, RA saved at SP+16 and A0 already holding
        /// 0x801F0000. The subtraction must run exactly once, or A0 is off by 2544.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800100CC(CpuContext c, IMemory m)
        {
            // Subtract 2544 from register A0.
            c.A0 = c.A0 - 2544;
            // Set register RA to the return address of this function (instruction after the JAL).
            c.RA = 2147549396;
            Dispatcher.Call(c, m, 2147549184);
            // Set register RA to the 32-bit integer at address SP + 16.
            c.RA = m.ReadU32(c.SP + 16);
            // Adjust the stack pointer.
            c.SP += 24;
        }

        /// <summary>
        /// Resolves the '/'-separated path at A0 against the directory whose first 32-byte entry is
        /// at A1. It returns the matching entry address in V0, or zero if any component is missing.
        /// The table base is 2148204544 - 26672 = 2148177872 (0x800A97D0), and it is returned as-is
        /// for the path "/". A leading '/' or a zero A1 starts the walk at that base. The 296-byte
        /// frame holds a 256-byte component buffer at SP+16..SP+271 and the saved S0-S4 and RA at
        /// SP+272..SP+292.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_ovr0_vol_search_vol_dir(CpuContext c, IMemory m)
        {
            // Adjust the stack pointer.
            c.SP -= 296;
            // Write the value of the register S0 to address SP + 272.
            m.WriteU32(c.SP + 272, c.S0);
            // Set register S0 to the value of register A0.
            c.S0 = c.A0;
            // Write the value of the register S1 to address SP + 276.
            m.WriteU32(c.SP + 276, c.S1);
            // Set register S1 to the value of register A1.
            c.S1 = c.A1;
            // Set register V0 to the upper half 0x800B0000.
            c.V0 = 2148204544;
            // Set register A1 to the difference of V0 - 26672.
            c.A1 = c.V0 - 26672;
            // Set register V1 to the integer 47 (0x2F).
            c.V1 = 47;
            // Write the value of the register RA to address SP + 292.
            m.WriteU32(c.SP + 292, c.RA);
            // Write the value of the register S4 to address SP + 288.
            m.WriteU32(c.SP + 288, c.S4);
            // Write the value of the register S3 to address SP + 284.
            m.WriteU32(c.SP + 284, c.S3);
            // Write the value of the register S2 to address SP + 280.
            m.WriteU32(c.SP + 280, c.S2);
            // Set register V0 to the signed 8-bit integer at address S0.
            c.V0 = unchecked((uint)((int)(sbyte)m.ReadU8(c.S0)));
            // Set register A0 to the 8-bit integer at address S0 + 1.
            c.A0 = m.ReadU8(c.S0 + 1);
            // rootOnly marks the "/" case, where V0 already holds the base and the walk is
            // skipped; the register restore below runs either way.
            bool rootOnly = false;
            // V0 was sign-extended, so a byte of 0x80 or above compares as negative and never
            // equals 47 ('/'). The byte at S0+1 is read before this test, so the path must have at
            // least two readable bytes.
            if (c.V0 == c.V1)
            {
                // Set register S0 to the sum of S0 + 1.
                c.S0 = c.S0 + 1;
                // A path of exactly "/" returns the base itself, with no entry comparison.
                if (c.A0 == 0)
                {
                    // Set register V0 to the value of register A1.
                    c.V0 = c.A1;
                    rootOnly = true;
                }
                else
                {
                    // Clear register S1.
                    c.S1 = 0;
                }
            }
            if (!rootOnly)
            {
                // Set register S3 to the sum of SP + 16.
                c.S3 = c.SP + 16;
                // A zero start directory falls back to the base, so an absolute path (S1 cleared
                // above) and a zero A1 both search from 0x800A97D0.
                if (c.S1 == 0)
                {
                    // Set register S1 to the value of register A1.
                    c.S1 = c.A1;
                }
                // Set register V0 to the upper half 0x800B0000.
                c.V0 = 2148204544;
                // Set register S4 to the difference of V0 - 26672.
                c.S4 = c.V0 - 26672;
                // notFound tells a missing intermediate directory, which returns zero, apart from
                // running out of '/', which leaves the last component in S0 for the final scan.
                bool notFound = false;
                // Each pass takes one directory component off the front of S0. It copies that
                // component into the buffer at SP+16, ends it with a zero byte, looks it up in
                // directory S1 and descends into it. For "a/b/c" the passes handle "a" and "b",
                // and "c" is left for the scan below. A path with no '/' skips straight to that
                // scan in the start directory.
                while (true)
                {
                    // Set register A0 to the value of register S0.
                    c.A0 = c.S0;
                    // Set register A1 to the integer 47 (0x2F).
                    c.A1 = 47;
                    // Set register RA to the return address of this function (instruction after the JAL).
                    c.RA = 2147549528;
                    // The result is used as the address of the next '/' at or after S0; zero means
                    // no '/' remains.
                    Dispatcher.Call(c, m, 2147556156);
                    // Set register S2 to the value of register V0.
                    c.S2 = c.V0;
                    // Set register A0 to the sum of SP + 16.
                    c.A0 = c.SP + 16;
                    if (c.S2 == 0)
                    {
                        // Leaving here keeps notFound false, with S0 at the final component and S1
                        // at the directory to scan.
                        break;
                    }
                    // Set register A1 to the value of register S0.
                    c.A1 = c.S0;
                    // Set register S0 to the difference of S2 - A1.
                    c.S0 = c.S2 - c.A1;
                    // Set register A2 to the value of register S0.
                    c.A2 = c.S0;
                    // Set register RA to the return address of this function (instruction after the JAL).
                    c.RA = 2147549556;
                    // The component length S2 - S0 is passed in A2, and S0 is reused to hold it.
                    // For example, with S0 at "abc/x" the '/' is three bytes on, so A2 is 3 and
                    // the zero byte is written at SP+19. Each component and its zero byte must fit
                    // in the 256 bytes at SP+16..SP+271, which lie directly below the saved S0
                    // slot at SP+272.
                    Dispatcher.Call(c, m, 2148061028);
                    // Set register S0 to the sum of S3 + S0.
                    c.S0 = c.S3 + c.S0;
                    // Write the value of the register R0 to address S0.
                    m.WriteU8(c.S0, 0);
                    // Set register A0 to the value of register S3.
                    c.A0 = c.S3;
                    // Set register A1 to the value of register S1.
                    c.A1 = c.S1;
                    // Set register RA to the return address of this function (instruction after the JAL).
                    c.RA = 2147549576;
                    // Looks up the single buffered component in directory S1; a zero V0 means no
                    // entry of that name.
                    Dispatcher.Call(c, m, 2147549412);
                    // Set register S1 to the value of register V0.
                    c.S1 = c.V0;
                    // Set register S0 to the sum of S2 + 1.
                    c.S0 = c.S2 + 1;
                    // A missing intermediate directory ends the whole lookup with zero, and the
                    // final scan is not tried. Otherwise the entry's 16-bit field at +4 is an
                    // index of 32-byte entries from the table base. Index 3 gives 3 << 5 = 96, so
                    // S1 becomes 0x800A97D0 + 96 = 0x800A9830. The largest index, 0xFFFF, reaches
                    // only 0x1FFFE0 past the base, so the sum cannot wrap.
                    if (c.S1 == 0)
                    {
                        notFound = true;
                        break;
                    }
                    // Set register V0 to the 16-bit integer at address S1 + 4.
                    c.V0 = m.ReadU16(c.S1 + 4);
                    // Shift the value of V0 to the left by 5.
                    c.V0 = c.V0 << 5;
                    // Set register S1 to the sum of V0 + S4.
                    c.S1 = c.V0 + c.S4;
                    // Test whether an interrupt should be dispatched at this point.
                    Irq.Poll(c, m);
                }
                if (notFound)
                {
                    // Clear register V0.
                    c.V0 = 0;
                }
                else
                {
                    // This is a linear scan of directory S1, 32 bytes per entry, comparing the
                    // name at entry+7 with the final component in S0. There is no entry count. The
                    // scan stops only on a match or on an entry whose byte at +6 has bit 0x80 set,
                    // so the last entry of every directory must carry that bit.
                    while (true)
                    {
                        // Set register A0 to the sum of S1 + 7.
                        c.A0 = c.S1 + 7;
                        // Set register A1 to the value of register S0.
                        c.A1 = c.S0;
                        // Set register RA to the return address of this function (instruction after the JAL).
                        c.RA = 2147549620;
                        // A zero V0 from this call is treated as equal names.
                        Dispatcher.Call(c, m, 2148060928);
                        // The match result is captured before V0 is overwritten with S1, because
                        // V0 serves as both the comparison result and the return value.
                        bool matched = c.V0 == 0;
                        // Set register V0 to the value of register S1.
                        c.V0 = c.S1;
                        // On a match V0 holds the entry address S1, which is what the caller
                        // receives.
                        if (matched)
                        {
                            break;
                        }
                        // Set register V0 to the 8-bit integer at address S1 + 6.
                        c.V0 = m.ReadU8(c.S1 + 6);
                        // Apply the bitwise AND operation on V0 with the integer 128.
                        c.V0 = c.V0 & 128;
                        // The end-of-directory bit is captured before V0 is cleared, for the same
                        // reason. The flagged entry has already been compared, so it can still
                        // match.
                        bool lastEntry = c.V0 != 0;
                        // Clear register V0.
                        c.V0 = 0;
                        // Reaching the flagged entry without a match returns zero.
                        if (lastEntry)
                        {
                            break;
                        }
                        // Set register S1 to the sum of S1 + 32.
                        c.S1 = c.S1 + 32;
                        // Test whether an interrupt should be dispatched at this point.
                        Irq.Poll(c, m);
                    }
                }
            }
            // Set register RA to the 32-bit integer at address SP + 292.
            c.RA = m.ReadU32(c.SP + 292);
            // Set register S4 to the 32-bit integer at address SP + 288.
            c.S4 = m.ReadU32(c.SP + 288);
            // Set register S3 to the 32-bit integer at address SP + 284.
            c.S3 = m.ReadU32(c.SP + 284);
            // Set register S2 to the 32-bit integer at address SP + 280.
            c.S2 = m.ReadU32(c.SP + 280);
            // Set register S1 to the 32-bit integer at address SP + 276.
            c.S1 = m.ReadU32(c.SP + 276);
            // Set register S0 to the 32-bit integer at address SP + 272.
            c.S0 = m.ReadU32(c.SP + 272);
            // Adjust the stack pointer.
            c.SP += 296;
        }

        /// <summary>
        /// Resumes the path lookup after SP was lowered by 296 and S0 saved at SP+272; A0 and A1
        /// still hold the path and the start directory. The caller's A1 is moved to S1 before A1 is
        /// overwritten with the base.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800100EC(CpuContext c, IMemory m)
        {
            // Set register S0 to the value of register A0.
            c.S0 = c.A0;
            // Write the value of the register S1 to address SP + 276.
            m.WriteU32(c.SP + 276, c.S1);
            // Set register S1 to the value of register A1.
            c.S1 = c.A1;
            // Set register V0 to the upper half 0x800B0000.
            c.V0 = 2148204544;
            // Set register A1 to the difference of V0 - 26672.
            c.A1 = c.V0 - 26672;
            // Set register V1 to the integer 47 (0x2F).
            c.V1 = 47;
            // Write the value of the register RA to address SP + 292.
            m.WriteU32(c.SP + 292, c.RA);
            // Write the value of the register S4 to address SP + 288.
            m.WriteU32(c.SP + 288, c.S4);
            // Write the value of the register S3 to address SP + 284.
            m.WriteU32(c.SP + 284, c.S3);
            // Write the value of the register S2 to address SP + 280.
            m.WriteU32(c.SP + 280, c.S2);
            // Set register V0 to the signed 8-bit integer at address S0.
            c.V0 = unchecked((uint)((int)(sbyte)m.ReadU8(c.S0)));
            // Set register A0 to the 8-bit integer at address S0 + 1.
            c.A0 = m.ReadU8(c.S0 + 1);
            bool rootOnly = false;
            if (c.V0 == c.V1)
            {
                // Set register S0 to the sum of S0 + 1.
                c.S0 = c.S0 + 1;
                if (c.A0 == 0)
                {
                    // Set register V0 to the value of register A1.
                    c.V0 = c.A1;
                    rootOnly = true;
                }
                else
                {
                    // Clear register S1.
                    c.S1 = 0;
                }
            }
            if (!rootOnly)
            {
                // Set register S3 to the sum of SP + 16.
                c.S3 = c.SP + 16;
                if (c.S1 == 0)
                {
                    // Set register S1 to the value of register A1.
                    c.S1 = c.A1;
                }
                // Set register V0 to the upper half 0x800B0000.
                c.V0 = 2148204544;
                // Set register S4 to the difference of V0 - 26672.
                c.S4 = c.V0 - 26672;
                bool notFound = false;
                while (true)
                {
                    // Set register A0 to the value of register S0.
                    c.A0 = c.S0;
                    // Set register A1 to the integer 47 (0x2F).
                    c.A1 = 47;
                    // Set register RA to the return address of this function (instruction after the JAL).
                    c.RA = 2147549528;
                    Dispatcher.Call(c, m, 2147556156);
                    // Set register S2 to the value of register V0.
                    c.S2 = c.V0;
                    // Set register A0 to the sum of SP + 16.
                    c.A0 = c.SP + 16;
                    if (c.S2 == 0)
                    {
                        break;
                    }
                    // Set register A1 to the value of register S0.
                    c.A1 = c.S0;
                    // Set register S0 to the difference of S2 - A1.
                    c.S0 = c.S2 - c.A1;
                    // Set register A2 to the value of register S0.
                    c.A2 = c.S0;
                    // Set register RA to the return address of this function (instruction after the JAL).
                    c.RA = 2147549556;
                    Dispatcher.Call(c, m, 2148061028);
                    // Set register S0 to the sum of S3 + S0.
                    c.S0 = c.S3 + c.S0;
                    // Write the value of the register R0 to address S0.
                    m.WriteU8(c.S0, 0);
                    // Set register A0 to the value of register S3.
                    c.A0 = c.S3;
                    // Set register A1 to the value of register S1.
                    c.A1 = c.S1;
                    // Set register RA to the return address of this function (instruction after the JAL).
                    c.RA = 2147549576;
                    Dispatcher.Call(c, m, 2147549412);
                    // Set register S1 to the value of register V0.
                    c.S1 = c.V0;
                    // Set register S0 to the sum of S2 + 1.
                    c.S0 = c.S2 + 1;
                    if (c.S1 == 0)
                    {
                        notFound = true;
                        break;
                    }
                    // Set register V0 to the 16-bit integer at address S1 + 4.
                    c.V0 = m.ReadU16(c.S1 + 4);
                    // Shift the value of V0 to the left by 5.
                    c.V0 = c.V0 << 5;
                    // Set register S1 to the sum of V0 + S4.
                    c.S1 = c.V0 + c.S4;
                    // Test whether an interrupt should be dispatched at this point.
                    Irq.Poll(c, m);
                }
                if (notFound)
                {
                    // Clear register V0.
                    c.V0 = 0;
                }
                else
                {
                    while (true)
                    {
                        // Set register A0 to the sum of S1 + 7.
                        c.A0 = c.S1 + 7;
                        // Set register A1 to the value of register S0.
                        c.A1 = c.S0;
                        // Set register RA to the return address of this function (instruction after the JAL).
                        c.RA = 2147549620;
                        Dispatcher.Call(c, m, 2148060928);
                        bool matched = c.V0 == 0;
                        // Set register V0 to the value of register S1.
                        c.V0 = c.S1;
                        if (matched)
                        {
                            break;
                        }
                        // Set register V0 to the 8-bit integer at address S1 + 6.
                        c.V0 = m.ReadU8(c.S1 + 6);
                        // Apply the bitwise AND operation on V0 with the integer 128.
                        c.V0 = c.V0 & 128;
                        bool lastEntry = c.V0 != 0;
                        // Clear register V0.
                        c.V0 = 0;
                        if (lastEntry)
                        {
                            break;
                        }
                        // Set register S1 to the sum of S1 + 32.
                        c.S1 = c.S1 + 32;
                        // Test whether an interrupt should be dispatched at this point.
                        Irq.Poll(c, m);
                    }
                }
            }
            // Set register RA to the 32-bit integer at address SP + 292.
            c.RA = m.ReadU32(c.SP + 292);
            // Set register S4 to the 32-bit integer at address SP + 288.
            c.S4 = m.ReadU32(c.SP + 288);
            // Set register S3 to the 32-bit integer at address SP + 284.
            c.S3 = m.ReadU32(c.SP + 284);
            // Set register S2 to the 32-bit integer at address SP + 280.
            c.S2 = m.ReadU32(c.SP + 280);
            // Set register S1 to the 32-bit integer at address SP + 276.
            c.S1 = m.ReadU32(c.SP + 276);
            // Set register S0 to the 32-bit integer at address SP + 272.
            c.S0 = m.ReadU32(c.SP + 272);
            // Adjust the stack pointer.
            c.SP += 296;
        }

        /// <summary>
        /// Resumes with S0 and S1 already saved at SP+272 and SP+276, and with S0 already holding
        /// the path; A1 still holds the start directory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800100F4(CpuContext c, IMemory m)
        {
            // Set register S1 to the value of register A1.
            c.S1 = c.A1;
            // Set register V0 to the upper half 0x800B0000.
            c.V0 = 2148204544;
            // Set register A1 to the difference of V0 - 26672.
            c.A1 = c.V0 - 26672;
            // Set register V1 to the integer 47 (0x2F).
            c.V1 = 47;
            // Write the value of the register RA to address SP + 292.
            m.WriteU32(c.SP + 292, c.RA);
            // Write the value of the register S4 to address SP + 288.
            m.WriteU32(c.SP + 288, c.S4);
            // Write the value of the register S3 to address SP + 284.
            m.WriteU32(c.SP + 284, c.S3);
            // Write the value of the register S2 to address SP + 280.
            m.WriteU32(c.SP + 280, c.S2);
            // Set register V0 to the signed 8-bit integer at address S0.
            c.V0 = unchecked((uint)((int)(sbyte)m.ReadU8(c.S0)));
            // Set register A0 to the 8-bit integer at address S0 + 1.
            c.A0 = m.ReadU8(c.S0 + 1);
            bool rootOnly = false;
            if (c.V0 == c.V1)
            {
                // Set register S0 to the sum of S0 + 1.
                c.S0 = c.S0 + 1;
                if (c.A0 == 0)
                {
                    // Set register V0 to the value of register A1.
                    c.V0 = c.A1;
                    rootOnly = true;
                }
                else
                {
                    // Clear register S1.
                    c.S1 = 0;
                }
            }
            if (!rootOnly)
            {
                // Set register S3 to the sum of SP + 16.
                c.S3 = c.SP + 16;
                if (c.S1 == 0)
                {
                    // Set register S1 to the value of register A1.
                    c.S1 = c.A1;
                }
                // Set register V0 to the upper half 0x800B0000.
                c.V0 = 2148204544;
                // Set register S4 to the difference of V0 - 26672.
                c.S4 = c.V0 - 26672;
                bool notFound = false;
                while (true)
                {
                    // Set register A0 to the value of register S0.
                    c.A0 = c.S0;
                    // Set register A1 to the integer 47 (0x2F).
                    c.A1 = 47;
                    // Set register RA to the return address of this function (instruction after the JAL).
                    c.RA = 2147549528;
                    Dispatcher.Call(c, m, 2147556156);
                    // Set register S2 to the value of register V0.
                    c.S2 = c.V0;
                    // Set register A0 to the sum of SP + 16.
                    c.A0 = c.SP + 16;
                    if (c.S2 == 0)
                    {
                        break;
                    }
                    // Set register A1 to the value of register S0.
                    c.A1 = c.S0;
                    // Set register S0 to the difference of S2 - A1.
                    c.S0 = c.S2 - c.A1;
                    // Set register A2 to the value of register S0.
                    c.A2 = c.S0;
                    // Set register RA to the return address of this function (instruction after the JAL).
                    c.RA = 2147549556;
                    Dispatcher.Call(c, m, 2148061028);
                    // Set register S0 to the sum of S3 + S0.
                    c.S0 = c.S3 + c.S0;
                    // Write the value of the register R0 to address S0.
                    m.WriteU8(c.S0, 0);
                    // Set register A0 to the value of register S3.
                    c.A0 = c.S3;
                    // Set register A1 to the value of register S1.
                    c.A1 = c.S1;
                    // Set register RA to the return address of this function (instruction after the JAL).
                    c.RA = 2147549576;
                    Dispatcher.Call(c, m, 2147549412);
                    // Set register S1 to the value of register V0.
                    c.S1 = c.V0;
                    // Set register S0 to the sum of S2 + 1.
                    c.S0 = c.S2 + 1;
                    if (c.S1 == 0)
                    {
                        notFound = true;
                        break;
                    }
                    // Set register V0 to the 16-bit integer at address S1 + 4.
                    c.V0 = m.ReadU16(c.S1 + 4);
                    // Shift the value of V0 to the left by 5.
                    c.V0 = c.V0 << 5;
                    // Set register S1 to the sum of V0 + S4.
                    c.S1 = c.V0 + c.S4;
                    // Test whether an interrupt should be dispatched at this point.
                    Irq.Poll(c, m);
                }
                if (notFound)
                {
                    // Clear register V0.
                    c.V0 = 0;
                }
                else
                {
                    while (true)
                    {
                        // Set register A0 to the sum of S1 + 7.
                        c.A0 = c.S1 + 7;
                        // Set register A1 to the value of register S0.
                        c.A1 = c.S0;
                        // Set register RA to the return address of this function (instruction after the JAL).
                        c.RA = 2147549620;
                        Dispatcher.Call(c, m, 2148060928);
                        bool matched = c.V0 == 0;
                        // Set register V0 to the value of register S1.
                        c.V0 = c.S1;
                        if (matched)
                        {
                            break;
                        }
                        // Set register V0 to the 8-bit integer at address S1 + 6.
                        c.V0 = m.ReadU8(c.S1 + 6);
                        // Apply the bitwise AND operation on V0 with the integer 128.
                        c.V0 = c.V0 & 128;
                        bool lastEntry = c.V0 != 0;
                        // Clear register V0.
                        c.V0 = 0;
                        if (lastEntry)
                        {
                            break;
                        }
                        // Set register S1 to the sum of S1 + 32.
                        c.S1 = c.S1 + 32;
                        // Test whether an interrupt should be dispatched at this point.
                        Irq.Poll(c, m);
                    }
                }
            }
            // Set register RA to the 32-bit integer at address SP + 292.
            c.RA = m.ReadU32(c.SP + 292);
            // Set register S4 to the 32-bit integer at address SP + 288.
            c.S4 = m.ReadU32(c.SP + 288);
            // Set register S3 to the 32-bit integer at address SP + 284.
            c.S3 = m.ReadU32(c.SP + 284);
            // Set register S2 to the 32-bit integer at address SP + 280.
            c.S2 = m.ReadU32(c.SP + 280);
            // Set register S1 to the 32-bit integer at address SP + 276.
            c.S1 = m.ReadU32(c.SP + 276);
            // Set register S0 to the 32-bit integer at address SP + 272.
            c.S0 = m.ReadU32(c.SP + 272);
            // Adjust the stack pointer.
            c.SP += 296;
        }

        /// <summary>
        /// Resumes with S0 holding the path, S1 holding the start directory, and both callers'
        /// values already saved in the frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800100F8(CpuContext c, IMemory m)
        {
            // Set register V0 to the upper half 0x800B0000.
            c.V0 = 2148204544;
            // Set register A1 to the difference of V0 - 26672.
            c.A1 = c.V0 - 26672;
            // Set register V1 to the integer 47 (0x2F).
            c.V1 = 47;
            // Write the value of the register RA to address SP + 292.
            m.WriteU32(c.SP + 292, c.RA);
            // Write the value of the register S4 to address SP + 288.
            m.WriteU32(c.SP + 288, c.S4);
            // Write the value of the register S3 to address SP + 284.
            m.WriteU32(c.SP + 284, c.S3);
            // Write the value of the register S2 to address SP + 280.
            m.WriteU32(c.SP + 280, c.S2);
            // Set register V0 to the signed 8-bit integer at address S0.
            c.V0 = unchecked((uint)((int)(sbyte)m.ReadU8(c.S0)));
            // Set register A0 to the 8-bit integer at address S0 + 1.
            c.A0 = m.ReadU8(c.S0 + 1);
            bool rootOnly = false;
            if (c.V0 == c.V1)
            {
                // Set register S0 to the sum of S0 + 1.
                c.S0 = c.S0 + 1;
                if (c.A0 == 0)
                {
                    // Set register V0 to the value of register A1.
                    c.V0 = c.A1;
                    rootOnly = true;
                }
                else
                {
                    // Clear register S1.
                    c.S1 = 0;
                }
            }
            if (!rootOnly)
            {
                // Set register S3 to the sum of SP + 16.
                c.S3 = c.SP + 16;
                if (c.S1 == 0)
                {
                    // Set register S1 to the value of register A1.
                    c.S1 = c.A1;
                }
                // Set register V0 to the upper half 0x800B0000.
                c.V0 = 2148204544;
                // Set register S4 to the difference of V0 - 26672.
                c.S4 = c.V0 - 26672;
                bool notFound = false;
                while (true)
                {
                    // Set register A0 to the value of register S0.
                    c.A0 = c.S0;
                    // Set register A1 to the integer 47 (0x2F).
                    c.A1 = 47;
                    // Set register RA to the return address of this function (instruction after the JAL).
                    c.RA = 2147549528;
                    Dispatcher.Call(c, m, 2147556156);
                    // Set register S2 to the value of register V0.
                    c.S2 = c.V0;
                    // Set register A0 to the sum of SP + 16.
                    c.A0 = c.SP + 16;
                    if (c.S2 == 0)
                    {
                        break;
                    }
                    // Set register A1 to the value of register S0.
                    c.A1 = c.S0;
                    // Set register S0 to the difference of S2 - A1.
                    c.S0 = c.S2 - c.A1;
                    // Set register A2 to the value of register S0.
                    c.A2 = c.S0;
                    // Set register RA to the return address of this function (instruction after the JAL).
                    c.RA = 2147549556;
                    Dispatcher.Call(c, m, 2148061028);
                    // Set register S0 to the sum of S3 + S0.
                    c.S0 = c.S3 + c.S0;
                    // Write the value of the register R0 to address S0.
                    m.WriteU8(c.S0, 0);
                    // Set register A0 to the value of register S3.
                    c.A0 = c.S3;
                    // Set register A1 to the value of register S1.
                    c.A1 = c.S1;
                    // Set register RA to the return address of this function (instruction after the JAL).
                    c.RA = 2147549576;
                    Dispatcher.Call(c, m, 2147549412);
                    // Set register S1 to the value of register V0.
                    c.S1 = c.V0;
                    // Set register S0 to the sum of S2 + 1.
                    c.S0 = c.S2 + 1;
                    if (c.S1 == 0)
                    {
                        notFound = true;
                        break;
                    }
                    // Set register V0 to the 16-bit integer at address S1 + 4.
                    c.V0 = m.ReadU16(c.S1 + 4);
                    // Shift the value of V0 to the left by 5.
                    c.V0 = c.V0 << 5;
                    // Set register S1 to the sum of V0 + S4.
                    c.S1 = c.V0 + c.S4;
                    // Test whether an interrupt should be dispatched at this point.
                    Irq.Poll(c, m);
                }
                if (notFound)
                {
                    // Clear register V0.
                    c.V0 = 0;
                }
                else
                {
                    while (true)
                    {
                        // Set register A0 to the sum of S1 + 7.
                        c.A0 = c.S1 + 7;
                        // Set register A1 to the value of register S0.
                        c.A1 = c.S0;
                        // Set register RA to the return address of this function (instruction after the JAL).
                        c.RA = 2147549620;
                        Dispatcher.Call(c, m, 2148060928);
                        bool matched = c.V0 == 0;
                        // Set register V0 to the value of register S1.
                        c.V0 = c.S1;
                        if (matched)
                        {
                            break;
                        }
                        // Set register V0 to the 8-bit integer at address S1 + 6.
                        c.V0 = m.ReadU8(c.S1 + 6);
                        // Apply the bitwise AND operation on V0 with the integer 128.
                        c.V0 = c.V0 & 128;
                        bool lastEntry = c.V0 != 0;
                        // Clear register V0.
                        c.V0 = 0;
                        if (lastEntry)
                        {
                            break;
                        }
                        // Set register S1 to the sum of S1 + 32.
                        c.S1 = c.S1 + 32;
                        // Test whether an interrupt should be dispatched at this point.
                        Irq.Poll(c, m);
                    }
                }
            }
            // Set register RA to the 32-bit integer at address SP + 292.
            c.RA = m.ReadU32(c.SP + 292);
            // Set register S4 to the 32-bit integer at address SP + 288.
            c.S4 = m.ReadU32(c.SP + 288);
            // Set register S3 to the 32-bit integer at address SP + 284.
            c.S3 = m.ReadU32(c.SP + 284);
            // Set register S2 to the 32-bit integer at address SP + 280.
            c.S2 = m.ReadU32(c.SP + 280);
            // Set register S1 to the 32-bit integer at address SP + 276.
            c.S1 = m.ReadU32(c.SP + 276);
            // Set register S0 to the 32-bit integer at address SP + 272.
            c.S0 = m.ReadU32(c.SP + 272);
            // Adjust the stack pointer.
            c.SP += 296;
        }

        /// <summary>
        /// Resumes on the "/" path with A1 holding the table base, which becomes the result in V0;
        /// the full 296-byte frame must be in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80010128(CpuContext c, IMemory m)
        {
            // Set register S0 to the sum of S0 + 1.
            c.S0 = c.S0 + 1;
            // Set register V0 to the value of register A1.
            c.V0 = c.A1;
            // Set register RA to the 32-bit integer at address SP + 292.
            c.RA = m.ReadU32(c.SP + 292);
            // Set register S4 to the 32-bit integer at address SP + 288.
            c.S4 = m.ReadU32(c.SP + 288);
            // Set register S3 to the 32-bit integer at address SP + 284.
            c.S3 = m.ReadU32(c.SP + 284);
            // Set register S2 to the 32-bit integer at address SP + 280.
            c.S2 = m.ReadU32(c.SP + 280);
            // Set register S1 to the 32-bit integer at address SP + 276.
            c.S1 = m.ReadU32(c.SP + 276);
            // Set register S0 to the 32-bit integer at address SP + 272.
            c.S0 = m.ReadU32(c.SP + 272);
            // Adjust the stack pointer.
            c.SP += 296;
        }

        /// <summary>
        /// Resumes where the start directory was zero. A1 must already hold the table base and S0
        /// the path, with the full 296-byte frame and saved registers in place. S1 is taken from A1
        /// unconditionally here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8001013C(CpuContext c, IMemory m)
        {
            // Set register S3 to the sum of SP + 16.
            c.S3 = c.SP + 16;
            // Set register S1 to the value of register A1.
            c.S1 = c.A1;
            // Set register V0 to the upper half 0x800B0000.
            c.V0 = 2148204544;
            // Set register S4 to the difference of V0 - 26672.
            c.S4 = c.V0 - 26672;
            bool notFound = false;
            // Same component walk as gt2_ovr0_vol_search_vol_dir, using the buffer at SP+16 of
            // that frame.
            while (true)
            {
                // Set register A0 to the value of register S0.
                c.A0 = c.S0;
                // Set register A1 to the integer 47 (0x2F).
                c.A1 = 47;
                // Set register RA to the return address of this function (instruction after the JAL).
                c.RA = 2147549528;
                Dispatcher.Call(c, m, 2147556156);
                // Set register S2 to the value of register V0.
                c.S2 = c.V0;
                // Set register A0 to the sum of SP + 16.
                c.A0 = c.SP + 16;
                if (c.S2 == 0)
                {
                    break;
                }
                // Set register A1 to the value of register S0.
                c.A1 = c.S0;
                // Set register S0 to the difference of S2 - A1.
                c.S0 = c.S2 - c.A1;
                // Set register A2 to the value of register S0.
                c.A2 = c.S0;
                // Set register RA to the return address of this function (instruction after the JAL).
                c.RA = 2147549556;
                Dispatcher.Call(c, m, 2148061028);
                // Set register S0 to the sum of S3 + S0.
                c.S0 = c.S3 + c.S0;
                // Write the value of the register R0 to address S0.
                m.WriteU8(c.S0, 0);
                // Set register A0 to the value of register S3.
                c.A0 = c.S3;
                // Set register A1 to the value of register S1.
                c.A1 = c.S1;
                // Set register RA to the return address of this function (instruction after the JAL).
                c.RA = 2147549576;
                Dispatcher.Call(c, m, 2147549412);
                // Set register S1 to the value of register V0.
                c.S1 = c.V0;
                // Set register S0 to the sum of S2 + 1.
                c.S0 = c.S2 + 1;
                if (c.S1 == 0)
                {
                    notFound = true;
                    break;
                }
                // Set register V0 to the 16-bit integer at address S1 + 4.
                c.V0 = m.ReadU16(c.S1 + 4);
                // Shift the value of V0 to the left by 5.
                c.V0 = c.V0 << 5;
                // Set register S1 to the sum of V0 + S4.
                c.S1 = c.V0 + c.S4;
                // Test whether an interrupt should be dispatched at this point.
                Irq.Poll(c, m);
            }
            if (notFound)
            {
                // Clear register V0.
                c.V0 = 0;
            }
            else
            {
                // Same end-of-directory rule as above: the scan ends only on a match or on bit
                // 0x80 of the byte at entry+6.
                while (true)
                {
                    // Set register A0 to the sum of S1 + 7.
                    c.A0 = c.S1 + 7;
                    // Set register A1 to the value of register S0.
                    c.A1 = c.S0;
                    // Set register RA to the return address of this function (instruction after the JAL).
                    c.RA = 2147549620;
                    Dispatcher.Call(c, m, 2148060928);
                    bool matched = c.V0 == 0;
                    // Set register V0 to the value of register S1.
                    c.V0 = c.S1;
                    if (matched)
                    {
                        break;
                    }
                    // Set register V0 to the 8-bit integer at address S1 + 6.
                    c.V0 = m.ReadU8(c.S1 + 6);
                    // Apply the bitwise AND operation on V0 with the integer 128.
                    c.V0 = c.V0 & 128;
                    bool lastEntry = c.V0 != 0;
                    // Clear register V0.
                    c.V0 = 0;
                    if (lastEntry)
                    {
                        break;
                    }
                    // Set register S1 to the sum of S1 + 32.
                    c.S1 = c.S1 + 32;
                    // Test whether an interrupt should be dispatched at this point.
                    Irq.Poll(c, m);
                }
            }
            // Set register RA to the 32-bit integer at address SP + 292.
            c.RA = m.ReadU32(c.SP + 292);
            // Set register S4 to the 32-bit integer at address SP + 288.
            c.S4 = m.ReadU32(c.SP + 288);
            // Set register S3 to the 32-bit integer at address SP + 284.
            c.S3 = m.ReadU32(c.SP + 284);
            // Set register S2 to the 32-bit integer at address SP + 280.
            c.S2 = m.ReadU32(c.SP + 280);
            // Set register S1 to the 32-bit integer at address SP + 276.
            c.S1 = m.ReadU32(c.SP + 276);
            // Set register S0 to the 32-bit integer at address SP + 272.
            c.S0 = m.ReadU32(c.SP + 272);
            // Adjust the stack pointer.
            c.SP += 296;
        }
    }
}
