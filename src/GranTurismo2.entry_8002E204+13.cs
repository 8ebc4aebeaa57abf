/*
 * Two routines work on the shared CPU registers and emulated memory through stack frames they
 * build by hand. The first reads a selector byte from its second argument and picks an address in
 * S3 through a jump table. It fills a local block on the stack and makes two dispatched calls that
 * use that block and S3. The twelve short methods after it each load one fixed S3 value and then
 * run the same tail as the first method, restoring and popping the first method's 88-byte frame.
 * The last routine walks a count of entries held in memory, resetting three halfwords per entry
 * and passing records to one dispatched routine while a per-object flag is zero, then sets that
 * flag and makes two closing calls.
 */
namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002E204(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Reserves 88 bytes. S0 to S5 and RA are saved at offsets 56 to 80, and SP+24 upward
            // is a local block handed to the called routines, so growing that block must not reach
            // offset 56.
            c.SP = c.SP - 88u;
            m.WriteU32(c.SP + 60u, c.S1);
            // The four incoming arguments are parked in S1, S2, S4 and S5 because the dispatched
            // calls below reuse A0 to A3. S1 ends up in the local block, S2 supplies the selector
            // byte, and S4 and S5 feed the final call.
            c.S1 = c.A0;
            m.WriteU32(c.SP + 64u, c.S2);
            c.S2 = c.A1;
            m.WriteU32(c.SP + 72u, c.S4);
            c.S4 = c.A2;
            m.WriteU32(c.SP + 76u, c.S5);
            c.S5 = c.A3;
            c.V0 = 2147680256u;
            m.WriteU32(c.SP + 68u, c.S3);
            // Default S3 for an out-of-range selector: the same base minus 3304, which lies 8
            // bytes below the jump table read further down at base minus 3296.
            c.S3 = c.V0 - 3304u;
            c.A0 = c.SP + 24u;
            // The first call gets the local block in A0 and A1 with every bit set, which is -1
            // when read as signed.
            c.A1 = 4294967295u;
            m.WriteU32(c.SP + 80u, c.RA);
            m.WriteU32(c.SP + 56u, c.S0);
            // RA is loaded with the address this call would return to under the register
            // convention. The dispatcher runs the target, and execution continues on the next
            // line.
            c.RA = 2147672648u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921000u);
            // S0 keeps the block address across the next call so the fields at +12, +16 and +20
            // can be patched after it returns.
            c.S0 = c.SP + 24u;
            c.A0 = c.S0;
            c.A1 = 2148073472u;
            c.A1 = c.A1 + 12592u;
            // The caller's first argument is stored at block+16 before the second call, so that
            // call already sees it.
            m.WriteU32(c.S0 + 16u, c.S1);
            c.RA = 2147672672u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998336u);
            // Builds the mask 0xFF9FFFFF (0xFF9F0000 OR 0xFFFF). The AND below clears only bits 21
            // and 22 of the word at block+12, so 0x00600001 becomes 0x00000001.
            c.A0 = 4288610304u;
            c.A0 = c.A0 | 65535u;
            // Assembles 0x020C1879 (0x020C0000 OR 0x1879) in V1 and writes it to block+20,
            // overwriting that field after the second call.
            c.V1 = 34340864u;
            c.V0 = m.ReadU32(c.S0 + 12u);
            c.V1 = c.V1 | 6265u;
            m.WriteU32(c.S0 + 20u, c.V1);
            c.V0 = c.V0 & c.A0;
            m.WriteU32(c.S0 + 12u, c.V0);
            // The selector byte is at offset 1936 of the second argument. Subtracting 1 maps 1 to
            // 12 onto table indexes 0 to 11.
            c.V0 = (uint)m.ReadU8(c.S2 + 1936u);
            c.V1 = c.V0 - 1u;
            // The compare is unsigned, so it also rejects 0: 0 minus 1 wraps to 0xFFFFFFFF, which
            // is not below 12. A zero byte therefore takes the default path, just like 13 or more.
            c.V0 = (uint)((c.V1 < 12u) ? 1 : 0);
            if (c.V0 == 0u)
            {
                // Out of range: S3 keeps the default set above, and execution falls through to the
                // shared tail.
                c.V0 = 2147680256u;
            }
            else
            {
                {
                    c.V0 = 2147680256u;
                    c.V0 = c.V0 - 3296u;
                    // Table entries are 4-byte words starting at base minus 3296. A selector of 5
                    // gives index 4, so the word at base minus 3296 plus 16 is read.
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = m.ReadU32(c.V1);
                    uint jumpTarget = c.V0;
                    // The word read from the table is compared against twelve code addresses 12
                    // apart. Each case sets S3 to a fixed offset from 2149318656, the same value
                    // the matching method below loads, and then falls out to the shared tail.
                    switch (jumpTarget)
                    {
                        case 2147672756u:
                            c.V0 = 2149318656u;
                            c.S3 = c.V0 + 27848u;
                            break;
                        case 2147672768u:
                            c.V0 = 2149318656u;
                            c.S3 = c.V0 + 27866u;
                            break;
                        case 2147672780u:
                            c.V0 = 2149318656u;
                            c.S3 = c.V0 + 27896u;
                            break;
                        case 2147672792u:
                            c.V0 = 2149318656u;
                            c.S3 = c.V0 + 27934u;
                            break;
                        case 2147672804u:
                            c.V0 = 2149318656u;
                            c.S3 = c.V0 + 27963u;
                            break;
                        case 2147672816u:
                            c.V0 = 2149318656u;
                            c.S3 = c.V0 + 27997u;
                            break;
                        case 2147672828u:
                            c.V0 = 2149318656u;
                            c.S3 = c.V0 + 28018u;
                            break;
                        case 2147672840u:
                            c.V0 = 2149318656u;
                            c.S3 = c.V0 + 28033u;
                            break;
                        case 2147672852u:
                            c.V0 = 2149318656u;
                            c.S3 = c.V0 + 28043u;
                            break;
                        case 2147672864u:
                            c.V0 = 2149318656u;
                            c.S3 = c.V0 + 28052u;
                            break;
                        case 2147672876u:
                            c.V0 = 2149318656u;
                            c.S3 = c.V0 + 28082u;
                            break;
                        case 2147672888u:
                            c.V0 = 2149318656u;
                            c.S3 = c.V0 + 28116u;
                            break;
                        // A table word that matches none of the cases is passed to the dispatcher
                        // as a call target. This method returns right after that call, so the tail
                        // below does not run on this path.
                        default:
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                }

            }

            // Shared tail: the local block and the chosen S3 go to the first of two calls, with A2
            // set to 0.
            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            {
                c.A2 = 0u;
                c.RA = 2147672912u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921212u);
            }

            // The next call reuses the block and S3, while V0 still holds the result of the call
            // just made.
            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            // An arithmetic shift halves the result and keeps its sign. With S4 = 160 and a result
            // of 64, A2 = 160 - 32 = 128; a result of -10 becomes -5, giving A2 = 165.
            c.V0 = (uint)(((int)c.V0) >> 1);
            c.A2 = c.S4 - c.V0;
            c.A3 = c.S5;
            // Zeroes the word at SP+16, which is the slot a fifth argument occupies under the MIPS
            // o32 convention and sits just below the local block.
            m.WriteU32(c.SP + 16u, 0u);
            {
                c.RA = 2147672940u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921040u);
            }

            {
                // Reloads every register from the offsets written on entry and pops the 88 bytes,
                // so the caller gets back its own S3 and not the chosen address.
                c.RA = m.ReadU32(c.SP + 80u);
                c.S5 = m.ReadU32(c.SP + 76u);
                c.S4 = m.ReadU32(c.SP + 72u);
                c.S3 = m.ReadU32(c.SP + 68u);
                c.S2 = m.ReadU32(c.SP + 64u);
                c.S1 = m.ReadU32(c.SP + 60u);
                c.S0 = m.ReadU32(c.SP + 56u);
                c.SP = c.SP + 88u;
                return;
            }
        }

        /// <summary>
        /// Loads S3 with 2149318656 + 27848, the value of the switch's first case, and then runs
        /// the shared tail. It must be entered with SP still at the 88-byte frame built by
        /// entry_8002E204, because it reads the saved registers and pops that frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002E2B4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = 2149318656u;
            c.S3 = c.V0 + 27848u;
            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            {
                c.A2 = 0u;
                c.RA = 2147672912u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921212u);
            }

            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            c.V0 = (uint)(((int)c.V0) >> 1);
            c.A2 = c.S4 - c.V0;
            c.A3 = c.S5;
            m.WriteU32(c.SP + 16u, 0u);
            {
                c.RA = 2147672940u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921040u);
            }

            {
                c.RA = m.ReadU32(c.SP + 80u);
                c.S5 = m.ReadU32(c.SP + 76u);
                c.S4 = m.ReadU32(c.SP + 72u);
                c.S3 = m.ReadU32(c.SP + 68u);
                c.S2 = m.ReadU32(c.SP + 64u);
                c.S1 = m.ReadU32(c.SP + 60u);
                c.S0 = m.ReadU32(c.SP + 56u);
                c.SP = c.SP + 88u;
                return;
            }
        }

        /// <summary>
        /// Same tail, entered for the switch's second case. S3 is 2149318656 + 27866, 18 bytes past
        /// the first case's value, and the same 88-byte frame must already be in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002E2C0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = 2149318656u;
            c.S3 = c.V0 + 27866u;
            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            {
                c.A2 = 0u;
                c.RA = 2147672912u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921212u);
            }

            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            c.V0 = (uint)(((int)c.V0) >> 1);
            c.A2 = c.S4 - c.V0;
            c.A3 = c.S5;
            m.WriteU32(c.SP + 16u, 0u);
            {
                c.RA = 2147672940u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921040u);
            }

            {
                c.RA = m.ReadU32(c.SP + 80u);
                c.S5 = m.ReadU32(c.SP + 76u);
                c.S4 = m.ReadU32(c.SP + 72u);
                c.S3 = m.ReadU32(c.SP + 68u);
                c.S2 = m.ReadU32(c.SP + 64u);
                c.S1 = m.ReadU32(c.SP + 60u);
                c.S0 = m.ReadU32(c.SP + 56u);
                c.SP = c.SP + 88u;
                return;
            }
        }

        /// <summary>
        /// Same tail for the third case, with S3 = 2149318656 + 27896. The frame offsets 56 to 80
        /// it restores come from entry_8002E204's opening.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002E2CC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = 2149318656u;
            c.S3 = c.V0 + 27896u;
            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            {
                c.A2 = 0u;
                c.RA = 2147672912u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921212u);
            }

            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            c.V0 = (uint)(((int)c.V0) >> 1);
            c.A2 = c.S4 - c.V0;
            c.A3 = c.S5;
            m.WriteU32(c.SP + 16u, 0u);
            {
                c.RA = 2147672940u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921040u);
            }

            {
                c.RA = m.ReadU32(c.SP + 80u);
                c.S5 = m.ReadU32(c.SP + 76u);
                c.S4 = m.ReadU32(c.SP + 72u);
                c.S3 = m.ReadU32(c.SP + 68u);
                c.S2 = m.ReadU32(c.SP + 64u);
                c.S1 = m.ReadU32(c.SP + 60u);
                c.S0 = m.ReadU32(c.SP + 56u);
                c.SP = c.SP + 88u;
                return;
            }
        }

        /// <summary>
        /// Same tail for the fourth case, with S3 = 2149318656 + 27934. Only the offset added to
        /// the base differs from its neighbours.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002E2D8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = 2149318656u;
            c.S3 = c.V0 + 27934u;
            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            {
                c.A2 = 0u;
                c.RA = 2147672912u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921212u);
            }

            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            c.V0 = (uint)(((int)c.V0) >> 1);
            c.A2 = c.S4 - c.V0;
            c.A3 = c.S5;
            m.WriteU32(c.SP + 16u, 0u);
            {
                c.RA = 2147672940u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921040u);
            }

            {
                c.RA = m.ReadU32(c.SP + 80u);
                c.S5 = m.ReadU32(c.SP + 76u);
                c.S4 = m.ReadU32(c.SP + 72u);
                c.S3 = m.ReadU32(c.SP + 68u);
                c.S2 = m.ReadU32(c.SP + 64u);
                c.S1 = m.ReadU32(c.SP + 60u);
                c.S0 = m.ReadU32(c.SP + 56u);
                c.SP = c.SP + 88u;
                return;
            }
        }

        /// <summary>
        /// Same tail for the fifth case, with S3 = 2149318656 + 27963, 29 bytes past the fourth
        /// case's value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002E2E4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = 2149318656u;
            c.S3 = c.V0 + 27963u;
            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            {
                c.A2 = 0u;
                c.RA = 2147672912u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921212u);
            }

            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            c.V0 = (uint)(((int)c.V0) >> 1);
            c.A2 = c.S4 - c.V0;
            c.A3 = c.S5;
            m.WriteU32(c.SP + 16u, 0u);
            {
                c.RA = 2147672940u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921040u);
            }

            {
                c.RA = m.ReadU32(c.SP + 80u);
                c.S5 = m.ReadU32(c.SP + 76u);
                c.S4 = m.ReadU32(c.SP + 72u);
                c.S3 = m.ReadU32(c.SP + 68u);
                c.S2 = m.ReadU32(c.SP + 64u);
                c.S1 = m.ReadU32(c.SP + 60u);
                c.S0 = m.ReadU32(c.SP + 56u);
                c.SP = c.SP + 88u;
                return;
            }
        }

        /// <summary>
        /// Same tail for the sixth case, with S3 = 2149318656 + 27997. It relies on S4 and S5 still
        /// holding the caller's third and fourth arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002E2F0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = 2149318656u;
            c.S3 = c.V0 + 27997u;
            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            {
                c.A2 = 0u;
                c.RA = 2147672912u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921212u);
            }

            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            c.V0 = (uint)(((int)c.V0) >> 1);
            c.A2 = c.S4 - c.V0;
            c.A3 = c.S5;
            m.WriteU32(c.SP + 16u, 0u);
            {
                c.RA = 2147672940u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921040u);
            }

            {
                c.RA = m.ReadU32(c.SP + 80u);
                c.S5 = m.ReadU32(c.SP + 76u);
                c.S4 = m.ReadU32(c.SP + 72u);
                c.S3 = m.ReadU32(c.SP + 68u);
                c.S2 = m.ReadU32(c.SP + 64u);
                c.S1 = m.ReadU32(c.SP + 60u);
                c.S0 = m.ReadU32(c.SP + 56u);
                c.SP = c.SP + 88u;
                return;
            }
        }

        /// <summary>
        /// Same tail for the seventh case, with S3 = 2149318656 + 28018.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002E2FC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = 2149318656u;
            c.S3 = c.V0 + 28018u;
            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            {
                c.A2 = 0u;
                c.RA = 2147672912u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921212u);
            }

            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            c.V0 = (uint)(((int)c.V0) >> 1);
            c.A2 = c.S4 - c.V0;
            c.A3 = c.S5;
            m.WriteU32(c.SP + 16u, 0u);
            {
                c.RA = 2147672940u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921040u);
            }

            {
                c.RA = m.ReadU32(c.SP + 80u);
                c.S5 = m.ReadU32(c.SP + 76u);
                c.S4 = m.ReadU32(c.SP + 72u);
                c.S3 = m.ReadU32(c.SP + 68u);
                c.S2 = m.ReadU32(c.SP + 64u);
                c.S1 = m.ReadU32(c.SP + 60u);
                c.S0 = m.ReadU32(c.SP + 56u);
                c.SP = c.SP + 88u;
                return;
            }
        }

        /// <summary>
        /// Same tail for the eighth case, with S3 = 2149318656 + 28033. The A2 passed on is again
        /// S4 minus half of the first call's V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002E308(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = 2149318656u;
            c.S3 = c.V0 + 28033u;
            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            {
                c.A2 = 0u;
                c.RA = 2147672912u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921212u);
            }

            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            c.V0 = (uint)(((int)c.V0) >> 1);
            c.A2 = c.S4 - c.V0;
            c.A3 = c.S5;
            m.WriteU32(c.SP + 16u, 0u);
            {
                c.RA = 2147672940u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921040u);
            }

            {
                c.RA = m.ReadU32(c.SP + 80u);
                c.S5 = m.ReadU32(c.SP + 76u);
                c.S4 = m.ReadU32(c.SP + 72u);
                c.S3 = m.ReadU32(c.SP + 68u);
                c.S2 = m.ReadU32(c.SP + 64u);
                c.S1 = m.ReadU32(c.SP + 60u);
                c.S0 = m.ReadU32(c.SP + 56u);
                c.SP = c.SP + 88u;
                return;
            }
        }

        /// <summary>
        /// Same tail for the ninth case, with S3 = 2149318656 + 28043.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002E314(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = 2149318656u;
            c.S3 = c.V0 + 28043u;
            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            {
                c.A2 = 0u;
                c.RA = 2147672912u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921212u);
            }

            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            c.V0 = (uint)(((int)c.V0) >> 1);
            c.A2 = c.S4 - c.V0;
            c.A3 = c.S5;
            m.WriteU32(c.SP + 16u, 0u);
            {
                c.RA = 2147672940u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921040u);
            }

            {
                c.RA = m.ReadU32(c.SP + 80u);
                c.S5 = m.ReadU32(c.SP + 76u);
                c.S4 = m.ReadU32(c.SP + 72u);
                c.S3 = m.ReadU32(c.SP + 68u);
                c.S2 = m.ReadU32(c.SP + 64u);
                c.S1 = m.ReadU32(c.SP + 60u);
                c.S0 = m.ReadU32(c.SP + 56u);
                c.SP = c.SP + 88u;
                return;
            }
        }

        /// <summary>
        /// Same tail for the tenth case, with S3 = 2149318656 + 28052, only 9 bytes past the ninth
        /// case's value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002E320(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = 2149318656u;
            c.S3 = c.V0 + 28052u;
            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            {
                c.A2 = 0u;
                c.RA = 2147672912u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921212u);
            }

            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            c.V0 = (uint)(((int)c.V0) >> 1);
            c.A2 = c.S4 - c.V0;
            c.A3 = c.S5;
            m.WriteU32(c.SP + 16u, 0u);
            {
                c.RA = 2147672940u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921040u);
            }

            {
                c.RA = m.ReadU32(c.SP + 80u);
                c.S5 = m.ReadU32(c.SP + 76u);
                c.S4 = m.ReadU32(c.SP + 72u);
                c.S3 = m.ReadU32(c.SP + 68u);
                c.S2 = m.ReadU32(c.SP + 64u);
                c.S1 = m.ReadU32(c.SP + 60u);
                c.S0 = m.ReadU32(c.SP + 56u);
                c.SP = c.SP + 88u;
                return;
            }
        }

        /// <summary>
        /// Same tail for the eleventh case, with S3 = 2149318656 + 28082.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002E32C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = 2149318656u;
            c.S3 = c.V0 + 28082u;
            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            {
                c.A2 = 0u;
                c.RA = 2147672912u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921212u);
            }

            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            c.V0 = (uint)(((int)c.V0) >> 1);
            c.A2 = c.S4 - c.V0;
            c.A3 = c.S5;
            m.WriteU32(c.SP + 16u, 0u);
            {
                c.RA = 2147672940u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921040u);
            }

            {
                c.RA = m.ReadU32(c.SP + 80u);
                c.S5 = m.ReadU32(c.SP + 76u);
                c.S4 = m.ReadU32(c.SP + 72u);
                c.S3 = m.ReadU32(c.SP + 68u);
                c.S2 = m.ReadU32(c.SP + 64u);
                c.S1 = m.ReadU32(c.SP + 60u);
                c.S0 = m.ReadU32(c.SP + 56u);
                c.SP = c.SP + 88u;
                return;
            }
        }

        /// <summary>
        /// Same tail for the twelfth and last case, with S3 = 2149318656 + 28116, the highest of
        /// the twelve offsets.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002E338(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V0 = 2149318656u;
            c.S3 = c.V0 + 28116u;
            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            {
                c.A2 = 0u;
                c.RA = 2147672912u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921212u);
            }

            c.A0 = c.SP + 24u;
            c.A1 = c.S3;
            c.V0 = (uint)(((int)c.V0) >> 1);
            c.A2 = c.S4 - c.V0;
            c.A3 = c.S5;
            m.WriteU32(c.SP + 16u, 0u);
            {
                c.RA = 2147672940u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921040u);
            }

            {
                c.RA = m.ReadU32(c.SP + 80u);
                c.S5 = m.ReadU32(c.SP + 76u);
                c.S4 = m.ReadU32(c.SP + 72u);
                c.S3 = m.ReadU32(c.SP + 68u);
                c.S2 = m.ReadU32(c.SP + 64u);
                c.S1 = m.ReadU32(c.SP + 60u);
                c.S0 = m.ReadU32(c.SP + 56u);
                c.SP = c.SP + 88u;
                return;
            }
        }

        /// <summary>
        /// Builds a 64-byte frame saving S0 to S7 and RA. S5 keeps the incoming A0 pointer, whose
        /// byte at +743 acts as a flag: while it is zero, records are passed to the dispatched
        /// routine at 2147990484, and at the end the flag is set to 1, so a later run with the same
        /// pointer does only the per-entry resets and the closing calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002E390(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.SP = c.SP - 64u;
            m.WriteU32(c.SP + 44u, c.S5);
            c.S5 = c.A0;
            c.V0 = 2147680256u;
            // Clears one byte at 2147680256 - 1948 on every run, whatever the flag says.
            m.WriteU8(c.V0 - 1948u, 0);
            c.V0 = 2149122048u;
            m.WriteU32(c.SP + 56u, c.RA);
            m.WriteU32(c.SP + 52u, c.S7);
            m.WriteU32(c.SP + 48u, c.S6);
            m.WriteU32(c.SP + 40u, c.S4);
            m.WriteU32(c.SP + 36u, c.S3);
            m.WriteU32(c.SP + 32u, c.S2);
            m.WriteU32(c.SP + 28u, c.S1);
            m.WriteU32(c.SP + 24u, c.S0);
            c.V1 = (uint)m.ReadU8(c.S5 + 743u);
            if (c.V1 != 0u)
            {
                // S4 gets the same base on both branches because the loop below reads offset words
                // from it.
                c.S4 = c.V0 - 5120u;
            }
            else
            {
                {
                    c.S4 = c.V0 - 5120u;
                    // Calls a helper with 38 and the base in A1. The words at S4 are read only
                    // after it returns.
                    c.A0 = 38u;
                    c.A1 = c.S4;
                    {
                        c.RA = 2147673060u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147866836u);
                    }

                    // The word at S4+4 is an offset from S4, and the record is at S4 + offset + 8.
                    // For example, an offset of 0x40 puts the record at S4 + 0x48.
                    c.V1 = m.ReadU32(c.S4 + 4u);
                    c.V0 = 512u;
                    // A four-halfword block is built at SP+16 to SP+22: 512, 0, then the record's
                    // halfwords at +8 and +10. The record pointer in A0 and this block in A1 are
                    // the two arguments of the call.
                    m.WriteU16(c.SP + 16u, (ushort)c.V0);
                    m.WriteU16(c.SP + 18u, 0);
                    c.V1 = c.V1 + c.S4;
                    c.A0 = c.V1 + 8u;
                    c.V0 = (uint)m.ReadU16(c.A0 + 8u);
                    m.WriteU16(c.SP + 20u, (ushort)c.V0);
                    c.V0 = (uint)m.ReadU16(c.A0 + 10u);
                    c.A1 = c.SP + 16u;
                    m.WriteU16(c.SP + 22u, (ushort)c.V0);
                    {
                        c.RA = 2147673112u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147990484u);
                    }
                }

            }

            // Loop state: S0 is the index from 0, S1 starts at 388 and S6 is the per-entry base,
            // S2 and S3 point at adjacent bytes of 12-byte entries, and S7+90 holds the entry
            // count.
            c.S0 = 0u;
            c.V0 = 2149384192u;
            c.S7 = c.V0 + 22620u;
            c.V0 = 2148204544u;
            c.S6 = c.V0 - 27388u;
            c.V0 = 2147680256u;
            c.V0 = c.V0 - 2512u;
            c.S3 = c.V0 + 1u;
            c.S2 = c.V0;
            c.S1 = 388u;
            while (true)
            {
                c.V0 = (uint)m.ReadU8(c.S7 + 90u);
                // The count byte is compared with S0 as signed, but since it is only 0 to 255 this
                // is a plain count, and a zero byte runs no iterations.
                c.V0 = (uint)(((int)c.S0 < (int)c.V0) ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.A0 = c.S1 + c.S6;
                    break;
                }
                else
                {
                    {
                        // Entry i's area is at S6 + 388 + 2880*i, so entry 2 is at S6 + 6148. Its
                        // halfwords at +2702 to +2706 are zeroed before the call that receives the
                        // index in A1.
                        c.A0 = c.S1 + c.S6;
                        c.A1 = c.S0;
                        m.WriteU16(c.A0 + 2706u, 0);
                        m.WriteU16(c.A0 + 2704u, 0);
                        m.WriteU16(c.A0 + 2702u, 0);
                        {
                            c.RA = 2147673192u;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147663236u);
                        }

                        // The flag is read again from memory on each pass. When it is nonzero, no
                        // record is passed for this entry.
                        c.V1 = (uint)m.ReadU8(c.S5 + 743u);
                        if (c.V1 != 0u)
                        {
                            c.V0 = c.V0 + 1u;
                        }
                        else
                        {
                            {
                                // The call's result V0 selects offset slot V0+1 at S4 + 4 +
                                // 4*(V0+1). A result of 0 reads S4+8 and a result of 2 reads
                                // S4+16, while slot 0 at S4+4 is the one used before the loop.
                                c.V0 = c.V0 + 1u;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.S4 + c.V0;
                                c.V0 = m.ReadU32(c.V0 + 4u);
                                c.A1 = c.S4 + c.V0;
                                c.V0 = m.ReadU32(c.A1 + 4u);
                                // Bit 3 (value 8) of the word at entry+4 decides where the record
                                // is. If it is clear, the record is at entry+8; if it is set, the
                                // word stored at entry+8 is added, so a stored 0x20 gives entry +
                                // 0x28.
                                c.V0 = c.V0 >> 3;
                                c.V0 = c.V0 & 1u;
                                if (c.V0 == 0u)
                                {
                                    c.A0 = c.A1 + 8u;
                                }
                                else
                                {
                                    {
                                        c.A0 = c.A1 + 8u;
                                        c.V0 = m.ReadU32(c.A1 + 8u);
                                        c.A0 = c.A0 + c.V0;
                                    }
                                }

                                // The first halfword is the byte at S2 shifted right by 2, plus
                                // 512: a byte of 40 gives 522. The second halfword is the
                                // following byte at S3, and the last two come from the record as
                                // before.
                                c.V0 = (uint)m.ReadU8(c.S2);
                                c.V0 = (uint)(((int)c.V0) >> 2);
                                c.V0 = c.V0 + 512u;
                                m.WriteU16(c.SP + 16u, (ushort)c.V0);
                                c.V0 = (uint)m.ReadU8(c.S3);
                                m.WriteU16(c.SP + 18u, (ushort)c.V0);
                                c.V0 = (uint)m.ReadU16(c.A0 + 8u);
                                m.WriteU16(c.SP + 20u, (ushort)c.V0);
                                c.V0 = (uint)m.ReadU16(c.A0 + 10u);
                                c.A1 = c.SP + 16u;
                                m.WriteU16(c.SP + 22u, (ushort)c.V0);
                                {
                                    c.RA = 2147673324u;
                                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147990484u);
                                }
                            }

                        }

                        // Moves on to the next entry: both byte pointers advance by 12, the entry
                        // area by 2880 and the index by 1.
                        c.S3 = c.S3 + 12u;
                        c.S2 = c.S2 + 12u;
                        c.S1 = c.S1 + 2880u;
                        c.S0 = c.S0 + 1u;
                        // The runtime services pending interrupts once per pass of the loop.
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }

                }
            }

            c.V0 = 1u;
            c.S0 = 2148204544u;
            // S0 = 2148204544 - 27392, 4 bytes below S6. The halfword at +32 goes in A1 with A0 =
            // base + 23844, and the second call gets base + 23846, two bytes further on.
            c.S0 = c.S0 - 27392u;
            // The flag is set to 1 only after the loop ends, so the record passes above run only
            // while it was still zero.
            m.WriteU8(c.S5 + 743u, (byte)c.V0);
            c.A1 = (uint)m.ReadU16(c.S0 + 32u);
            c.A0 = c.S0 + 23844u;
            {
                c.RA = 2147673372u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147655880u);
            }

            c.A0 = c.S0 + 23846u;
            {
                c.RA = 2147673380u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147657424u);
            }

            {
                // Restores all nine saved registers from the offsets written on entry and pops the
                // 64 bytes.
                c.RA = m.ReadU32(c.SP + 56u);
                c.S7 = m.ReadU32(c.SP + 52u);
                c.S6 = m.ReadU32(c.SP + 48u);
                c.S5 = m.ReadU32(c.SP + 44u);
                c.S4 = m.ReadU32(c.SP + 40u);
                c.S3 = m.ReadU32(c.SP + 36u);
                c.S2 = m.ReadU32(c.SP + 32u);
                c.S1 = m.ReadU32(c.SP + 28u);
                c.S0 = m.ReadU32(c.SP + 24u);
                c.SP = c.SP + 64u;
                return;
            }
        }
    }
}
