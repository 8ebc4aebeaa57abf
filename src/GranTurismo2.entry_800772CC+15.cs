/*
 * Runs a block of emulated MIPS code in which every function works only on the shared register
 * context c, memory m and the emulated stack. The entry_800772xx and entry_800773xx blocks may
 * first call 0x80077634 with a table address. Each then scales S6 by a percentage taken from a
 * byte, steps S4 and S5 by 8 and passes control to 0x80077274. gt2_main_copyfunc0 walks a
 * zero-terminated list of packed 32-bit words, unpacking two 10-bit offsets, a 4-bit selector and
 * an 8-bit operation from each. The entry_800776xx/800777xx blocks are resume points inside that
 * loop and use its 0x38-byte frame and register roles.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Calls 0x80077634 with A0 = 0x80092DFC, A1 = the word at S3+0x64 and A2 = S2, with RA set
        /// to 0x800772F0. It then applies the shared percentage step to S6, using whatever S1 holds
        /// after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800772CC(CpuContext c, IMemory m)
        {
            // A0 is built in two steps, 0x80090000 and then +0x2DFC, giving 0x80092DFC.
            c.A0 = 0x80090000u;
            c.A1 = m.ReadU32(c.S3 + 0x64u);
            c.A0 = c.A0 + 0x2dfcu;
            c.A2 = c.S2;
            c.RA = 0x800772F0u;
            Dispatcher.Call(c, m, 0x80077634u);
            // 0xFF is the one special value. Any other v becomes v+100, but 0xFF becomes 0x207
            // (519) rather than 355.
            c.V0 = 0xffu;
            if (c.S1 != c.V0)
            {
                c.S1 = c.S1 + 0x64u;
            }
            else
            {
                c.S1 = c.S1 + 0x64u;
                c.S1 = 0x00000207u;
            }
            {
                // This is a signed 32x32 multiply into HI:LO, as MIPS mult does. Only LO is used
                // next, so any part of the product beyond 32 bits is lost.
                long p = (long)(int)c.S6 * (long)(int)c.S1;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
            }
            c.V1 = c.LO;
            // Multiplying by 0x51EB851F, then taking HI>>5 with the sign correction below, divides
            // by 100. For example, S6=200 with S1=120 gives LO=24000, HI=7680 and 7680>>5=240.
            c.V0 = 0x51eb0000u;
            c.V0 = c.V0 | 0x851fu;
            {
                long p = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
            }
            // S4 and S5 each step by 8 bytes on every pass through this block.
            c.S4 = c.S4 + 0x8u;
            c.S5 = c.S5 + 0x8u;
            // V1 is 0 for a non-negative product and -1 for a negative one. Subtracting it rounds
            // toward zero: -24000 gives HI>>5 = -241, and -241-(-1) = -240.
            c.V1 = (uint)((int)c.V1 >> 0x1f);
            c.A3 = c.HI;
            c.V0 = (uint)((int)c.A3 >> 0x5);
            c.S6 = c.V0 - c.V1;
            // Pending interrupts are serviced before control passes to 0x80077274.
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80077274u);
        }

        /// <summary>
        /// Same as entry_800772CC, except that A0 is 0x80092DF4 and A1 is the word at S3+0x5C. RA
        /// is again 0x800772F0, so the call returns into the shared scaling step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800772DC(CpuContext c, IMemory m)
        {
            c.A0 = 0x80090000u;
            c.A0 = c.A0 + 0x2df4u;
            c.A1 = m.ReadU32(c.S3 + 0x5cu);
            c.A2 = c.S2;
            c.RA = 0x800772F0u;
            Dispatcher.Call(c, m, 0x80077634u);
            c.V0 = 0xffu;
            // Same rule as above: v+100 for any value other than 0xFF, and 519 for 0xFF.
            if (c.S1 != c.V0)
            {
                c.S1 = c.S1 + 0x64u;
            }
            else
            {
                c.S1 = c.S1 + 0x64u;
                c.S1 = 0x00000207u;
            }
            {
                long p = (long)(int)c.S6 * (long)(int)c.S1;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
            }
            c.V1 = c.LO;
            c.V0 = 0x51eb0000u;
            c.V0 = c.V0 | 0x851fu;
            {
                // This is the signed divide-by-100 by reciprocal multiply, as in entry_800772CC.
                long p = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
            }
            c.S4 = c.S4 + 0x8u;
            c.S5 = c.S5 + 0x8u;
            c.V1 = (uint)((int)c.V1 >> 0x1f);
            c.A3 = c.HI;
            c.V0 = (uint)((int)c.A3 >> 0x5);
            c.S6 = c.V0 - c.V1;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80077274u);
        }

        /// <summary>
        /// Calls 0x80077634 with 0x80092DEC and the word at S3+0x54. Unlike the two blocks above,
        /// it reloads S1 from the byte at S0+0xB before scaling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800772F8(CpuContext c, IMemory m)
        {
            c.A0 = 0x80090000u;
            c.A0 = c.A0 + 0x2decu;
            c.A1 = m.ReadU32(c.S3 + 0x54u);
            c.A2 = c.S2;
            // 0x8007730C is the address of entry_8007730C, which repeats exactly the steps that
            // follow this call.
            c.RA = 0x8007730Cu;
            Dispatcher.Call(c, m, 0x80077634u);
            // The byte is zero-extended, so S1 is 0..255 and only 0xFF takes the 519 branch. A
            // byte of 0 gives 100, which leaves S6 unchanged unless the multiply overflows.
            c.S1 = (uint)m.ReadU8(c.S0 + 0xbu);
            c.V0 = 0xffu;
            if (c.S1 != c.V0)
            {
                c.S1 = c.S1 + 0x64u;
            }
            else
            {
                c.S1 = c.S1 + 0x64u;
                c.S1 = 0x00000207u;
            }
            {
                long p = (long)(int)c.S6 * (long)(int)c.S1;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
            }
            c.V1 = c.LO;
            c.V0 = 0x51eb0000u;
            c.V0 = c.V0 | 0x851fu;
            {
                long p = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
            }
            c.S4 = c.S4 + 0x8u;
            c.S5 = c.S5 + 0x8u;
            c.V1 = (uint)((int)c.V1 >> 0x1f);
            c.A3 = c.HI;
            c.V0 = (uint)((int)c.A3 >> 0x5);
            c.S6 = c.V0 - c.V1;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80077274u);
        }

        /// <summary>
        /// Resumes after the call made in entry_800772F8. It reads the byte at S0+0xB and scales S6
        /// the same way, without making the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007730C(CpuContext c, IMemory m)
        {
            c.S1 = (uint)m.ReadU8(c.S0 + 0xbu);
            c.V0 = 0xffu;
            if (c.S1 != c.V0)
            {
                c.S1 = c.S1 + 0x64u;
            }
            else
            {
                c.S1 = c.S1 + 0x64u;
                c.S1 = 0x00000207u;
            }
            {
                // S6 becomes S6*S1/100, truncated toward zero and computed from the low 32 bits of
                // the product.
                long p = (long)(int)c.S6 * (long)(int)c.S1;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
            }
            c.V1 = c.LO;
            c.V0 = 0x51eb0000u;
            c.V0 = c.V0 | 0x851fu;
            {
                long p = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
            }
            c.S4 = c.S4 + 0x8u;
            c.S5 = c.S5 + 0x8u;
            c.V1 = (uint)((int)c.V1 >> 0x1f);
            c.A3 = c.HI;
            c.V0 = (uint)((int)c.A3 >> 0x5);
            c.S6 = c.V0 - c.V1;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80077274u);
        }

        /// <summary>
        /// Same scaling as entry_8007730C, but the percentage comes from the byte at S0+0x12.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80077318(CpuContext c, IMemory m)
        {
            c.S1 = (uint)m.ReadU8(c.S0 + 0x12u);
            c.V0 = 0xffu;
            if (c.S1 != c.V0)
            {
                c.S1 = c.S1 + 0x64u;
            }
            else
            {
                c.S1 = c.S1 + 0x64u;
                // Here too 0xFF maps to 519 instead of 355.
                c.S1 = 0x00000207u;
            }
            {
                long p = (long)(int)c.S6 * (long)(int)c.S1;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
            }
            c.V1 = c.LO;
            c.V0 = 0x51eb0000u;
            c.V0 = c.V0 | 0x851fu;
            {
                long p = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
            }
            c.S4 = c.S4 + 0x8u;
            c.S5 = c.S5 + 0x8u;
            c.V1 = (uint)((int)c.V1 >> 0x1f);
            c.A3 = c.HI;
            c.V0 = (uint)((int)c.A3 >> 0x5);
            c.S6 = c.V0 - c.V1;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80077274u);
        }

        /// <summary>
        /// Same scaling, with the percentage taken from the byte at S0+0x9.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80077324(CpuContext c, IMemory m)
        {
            c.S1 = (uint)m.ReadU8(c.S0 + 0x9u);
            c.V0 = 0xffu;
            if (c.S1 != c.V0)
            {
                c.S1 = c.S1 + 0x64u;
            }
            else
            {
                c.S1 = c.S1 + 0x64u;
                c.S1 = 0x00000207u;
            }
            {
                long p = (long)(int)c.S6 * (long)(int)c.S1;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
            }
            c.V1 = c.LO;
            c.V0 = 0x51eb0000u;
            c.V0 = c.V0 | 0x851fu;
            {
                long p = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
            }
            c.S4 = c.S4 + 0x8u;
            c.S5 = c.S5 + 0x8u;
            c.V1 = (uint)((int)c.V1 >> 0x1f);
            c.A3 = c.HI;
            c.V0 = (uint)((int)c.A3 >> 0x5);
            c.S6 = c.V0 - c.V1;
            // Polls interrupts, then passes control to 0x80077274, as the sibling blocks do.
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80077274u);
        }

        /// <summary>
        /// Takes A0 as a pointer to a list of 32-bit words ended by a zero word, and A1 and A2 as
        /// two bases. For each word it derives two values and an (S1,S0) pair, then calls one of
        /// four routines chosen by the word's top byte. S0-S6 and RA are kept in a 0x38-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_copyfunc0(CpuContext c, IMemory m)
        {
            // The frame holds S0 at +0x18, S1 at +0x1C, S2 at +0x20, S3 at +0x24, S4 at +0x28, S5
            // at +0x2C, S6 at +0x30 and RA at +0x34. +0x10 carries a fifth argument, and the
            // entry_800776xx blocks restore from these same offsets.
            c.SP = c.SP - 0x38u;
            m.WriteU32(c.SP + 0x20u, c.S2);
            // Each register is stored before it is reused. S2 becomes the list cursor, S5 the base
            // for the middle field and S6 the base for the low field.
            c.S2 = c.A0;
            m.WriteU32(c.SP + 0x2cu, c.S5);
            c.S5 = c.A1;
            m.WriteU32(c.SP + 0x30u, c.S6);
            c.S6 = c.A2;
            m.WriteU32(c.SP + 0x1cu, c.S1);
            // S1 and S0 start at 0. If the first word's selector is 9 or more, the pair stays
            // (0,0) and any S1*S0 product is 0.
            c.S1 = 0u;
            m.WriteU32(c.SP + 0x34u, c.RA);
            m.WriteU32(c.SP + 0x28u, c.S4);
            m.WriteU32(c.SP + 0x24u, c.S3);
            m.WriteU32(c.SP + 0x18u, c.S0);
            // An empty list, whose first word is zero, skips the loop and goes straight to the
            // epilogue.
            c.V0 = m.ReadU32(c.S2);
            if (c.V0 == 0u)
            {
                c.S0 = c.S1;
            }
            else
            {
                c.S0 = c.S1;
                // S4 = 0x8008FD58 and S3 = 0x8008FD80 are bases of two tables of code addresses, 4
                // bytes per entry. The first is indexed by the selector, the second by the
                // operation.
                c.V0 = 0x80090000u;
                c.S4 = c.V0 - 0x2a8u;
                c.V0 = 0x80090000u;
                c.S3 = c.V0 - 0x280u;
                while (true)
                {
                    // A word's layout is bits 0-9 low offset, bits 10-19 middle offset, bits 20-23
                    // selector and bits 24-31 operation. For example, 0x00300C05 gives T0 = S5+3,
                    // A3 = S6+5, selector 3 and operation 0.
                    c.A0 = m.ReadU32(c.S2);
                    c.V0 = c.A0 >> 10;
                    c.V0 = c.V0 & 0x3ffu;
                    c.T0 = c.S5 + c.V0;
                    c.V0 = c.A0 & 0x3ffu;
                    c.A3 = c.S6 + c.V0;
                    c.V0 = c.A0 >> 20;
                    c.V1 = c.V0 & 0xfu;
                    // Only selectors 0-8 are looked up. Selectors 9-15 keep the (S1,S0) pair left
                    // by the previous word.
                    c.V0 = (uint)(c.V1 < 0x9u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.V1 << 2;
                    }
                    else
                    {
                        c.V0 = c.V1 << 2;
                        c.V0 = c.V0 + c.S4;
                        c.V0 = m.ReadU32(c.V0);
                        // Each known table entry sets S1 to 1, 2 or 4 and S0 to 1, 4, 6, 8 or 16;
                        // for example, 0x800776F0 gives (1,4). These are the same pairs the
                        // entry_800776xx blocks set.
                        switch (c.V0)
                        {
                            case 0x800776CCu:
                                c.S1 = 0x00000001u;
                                c.S0 = 0x00000001u;
                                break;
                            case 0x800776D8u:
                                c.S1 = 0x00000002u;
                                c.S0 = 0x00000001u;
                                break;
                            case 0x800776E4u:
                                c.S1 = 0x00000004u;
                                c.S0 = 0x00000001u;
                                break;
                            case 0x800776F0u:
                                c.S1 = 0x00000001u;
                                c.S0 = 0x00000004u;
                                break;
                            case 0x800776FCu:
                                c.S1 = 0x00000001u;
                                c.S0 = 0x00000006u;
                                break;
                            case 0x80077708u:
                                c.S1 = 0x00000001u;
                                c.S0 = 0x00000008u;
                                break;
                            case 0x80077714u:
                                c.S1 = 0x00000001u;
                                c.S0 = 0x00000010u;
                                break;
                            case 0x8007771Cu:
                                c.S1 = 0x00000002u;
                                c.S0 = 0x00000008u;
                                break;
                            case 0x80077728u:
                                c.S1 = 0x00000002u;
                                c.S0 = 0x00000010u;
                                break;
                            // An unrecognised table entry takes control, and this method returns
                            // at once, skipping the rest of the word and the register restore.
                            default:
                                Dispatcher.Call(c, m, c.V0);
                                return;
                        }
                    }

                    // Operations 0-4 go through the S3 table. Operations 5-255 do nothing except
                    // step to the next word.
                    c.V1 = c.A0 >> 24;
                    c.V0 = (uint)(c.V1 < 0x5u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.V1 << 2;
                        c.S2 = c.S2 + 0x4u;
                    }
                    else
                    {
                        c.V0 = c.V1 << 2;
                        c.V0 = c.V0 + c.S3;
                        c.V0 = m.ReadU32(c.V0);
                        switch (c.V0)
                        {
                            // Calls 0x8008DFC4 with (T0, A3, S1*S0). For example, the pair (2,8)
                            // passes 16 as the third argument.
                            case 0x80077754u:
                                {
                                    long p = (long)(int)c.S1 * (long)(int)c.S0;
                                    c.LO = (uint)p;
                                    c.HI = (uint)(p >> 32);
                                }
                                c.A0 = c.T0;
                                c.A2 = c.LO;
                                c.A1 = c.A3;
                                c.RA = 0x80077768u;
                                Dispatcher.Call(c, m, 0x8008DFC4u);
                                c.S2 = c.S2 + 0x4u;
                                break;
                            // Stores A3 at SP+0x10 as a fifth argument before A3 is overwritten.
                            // It then calls 0x800778E4 with 100, S1, S0 and T0 in A0-A3.
                            case 0x80077770u:
                                m.WriteU32(c.SP + 0x10u, c.A3);
                                c.A0 = 0x00000064u;
                                c.A1 = c.S1;
                                c.A2 = c.S0;
                                c.A3 = c.T0;
                                c.RA = 0x80077794u;
                                Dispatcher.Call(c, m, 0x800778E4u);
                                c.S2 = c.S2 + 0x4u;
                                break;
                            // Same call as the previous case, but with 1000 as the first argument
                            // instead of 100.
                            case 0x8007777Cu:
                                m.WriteU32(c.SP + 0x10u, c.A3);
                                c.A0 = 0x000003e8u;
                                c.A1 = c.S1;
                                c.A2 = c.S0;
                                c.A3 = c.T0;
                                c.RA = 0x80077794u;
                                Dispatcher.Call(c, m, 0x800778E4u);
                                c.S2 = c.S2 + 0x4u;
                                break;
                            // Calls 0x80077880 with S1, S0 and T0. The low-field value in A3 is
                            // not passed.
                            case 0x8007779Cu:
                                c.A0 = c.S1;
                                c.A1 = c.S0;
                                c.A2 = c.T0;
                                c.RA = 0x800777ACu;
                                Dispatcher.Call(c, m, 0x80077880u);
                                c.S2 = c.S2 + 0x4u;
                                break;
                            // Calls 0x80077800 with S1, T0 and A3. S0 is not passed.
                            case 0x800777B4u:
                                c.A0 = c.S1;
                                c.A1 = c.T0;
                                c.A2 = c.A3;
                                c.RA = 0x800777C4u;
                                Dispatcher.Call(c, m, 0x80077800u);
                                c.S2 = c.S2 + 0x4u;
                                break;
                            // An unrecognised operation target takes control, and this method
                            // returns without restoring registers, as with the selector table.
                            default:
                                Dispatcher.Call(c, m, c.V0);
                                return;
                        }
                    }

                    // Every handled case has already advanced S2 by 4, so this reads the next
                    // word; a zero word ends the loop.
                    c.V0 = m.ReadU32(c.S2);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    // Interrupts are polled once for each word processed, before the next one is
                    // unpacked.
                    Irq.Poll(c, m);
                }
            }
            // Restores registers from the offsets written in the prologue, then pops the 0x38-byte
            // frame.
            c.RA = m.ReadU32(c.SP + 0x34u);
            c.S6 = m.ReadU32(c.SP + 0x30u);
            c.S5 = m.ReadU32(c.SP + 0x2cu);
            c.S4 = m.ReadU32(c.SP + 0x28u);
            c.S3 = m.ReadU32(c.SP + 0x24u);
            c.S2 = m.ReadU32(c.SP + 0x20u);
            c.S1 = m.ReadU32(c.SP + 0x1cu);
            c.S0 = m.ReadU32(c.SP + 0x18u);
            c.SP = c.SP + 0x38u;
        }

        /// <summary>
        /// Resume point that sets the pair (1,1) and then handles the operation byte of A0. It
        /// relies on SP, S2 and S3 still holding gt2_main_copyfunc0's frame, list cursor and
        /// operation table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800776CC(CpuContext c, IMemory m)
        {
            c.S1 = 0x00000001u;
            c.S0 = 0x00000001u;
            c.V1 = c.A0 >> 24;
            // Operations 0-4 hand off through the S3 table and this block returns. S2 is not
            // advanced on this path.
            c.V0 = (uint)(c.V1 < 0x5 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.V1 << 2;
            }
            else
            {
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.S3;
                c.V0 = m.ReadU32(c.V0);
                Dispatcher.Call(c, m, c.V0);
                return;
            }
            // Operations 5 and above simply skip to the next word.
            c.S2 = c.S2 + 0x4u;
            c.V0 = m.ReadU32(c.S2);
            // If the next word is nonzero, interrupts are polled and the loop is re-entered at
            // 0x80077688. A zero word ends the list and falls through to the epilogue.
            if (c.V0 != 0u)
            {
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80077688u);
                return;
            }
            // Restores the same registers as gt2_main_copyfunc0's epilogue (offsets 0x18-0x34),
            // then pops 0x38 bytes.
            c.RA = m.ReadU32(c.SP + 0x34u);
            c.S6 = m.ReadU32(c.SP + 0x30u);
            c.S5 = m.ReadU32(c.SP + 0x2cu);
            c.S4 = m.ReadU32(c.SP + 0x28u);
            c.S3 = m.ReadU32(c.SP + 0x24u);
            c.S2 = m.ReadU32(c.SP + 0x20u);
            c.S1 = m.ReadU32(c.SP + 0x1cu);
            c.S0 = m.ReadU32(c.SP + 0x18u);
            c.SP = c.SP + 0x38u;
        }

        /// <summary>
        /// Same as entry_800776CC, but with the pair (2,1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800776D8(CpuContext c, IMemory m)
        {
            c.S1 = 0x00000002u;
            c.S0 = 0x00000001u;
            c.V1 = c.A0 >> 24;
            c.V0 = (uint)(c.V1 < 0x5 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.V1 << 2;
            }
            else
            {
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.S3;
                c.V0 = m.ReadU32(c.V0);
                Dispatcher.Call(c, m, c.V0);
                return;
            }
            // Advances the cursor past the skipped word before testing for the end of the list.
            c.S2 = c.S2 + 0x4u;
            c.V0 = m.ReadU32(c.S2);
            if (c.V0 != 0u)
            {
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80077688u);
                return;
            }
            c.RA = m.ReadU32(c.SP + 0x34u);
            c.S6 = m.ReadU32(c.SP + 0x30u);
            c.S5 = m.ReadU32(c.SP + 0x2cu);
            c.S4 = m.ReadU32(c.SP + 0x28u);
            c.S3 = m.ReadU32(c.SP + 0x24u);
            c.S2 = m.ReadU32(c.SP + 0x20u);
            c.S1 = m.ReadU32(c.SP + 0x1cu);
            c.S0 = m.ReadU32(c.SP + 0x18u);
            c.SP = c.SP + 0x38u;
        }

        /// <summary>
        /// Same as entry_800776CC, but with the pair (4,1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800776E4(CpuContext c, IMemory m)
        {
            c.S1 = 0x00000004u;
            c.S0 = 0x00000001u;
            c.V1 = c.A0 >> 24;
            c.V0 = (uint)(c.V1 < 0x5 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.V1 << 2;
            }
            else
            {
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.S3;
                c.V0 = m.ReadU32(c.V0);
                Dispatcher.Call(c, m, c.V0);
                return;
            }
            // Skips the word when the operation is 5 or above.
            c.S2 = c.S2 + 0x4u;
            c.V0 = m.ReadU32(c.S2);
            if (c.V0 != 0u)
            {
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80077688u);
                return;
            }
            c.RA = m.ReadU32(c.SP + 0x34u);
            c.S6 = m.ReadU32(c.SP + 0x30u);
            c.S5 = m.ReadU32(c.SP + 0x2cu);
            c.S4 = m.ReadU32(c.SP + 0x28u);
            c.S3 = m.ReadU32(c.SP + 0x24u);
            c.S2 = m.ReadU32(c.SP + 0x20u);
            c.S1 = m.ReadU32(c.SP + 0x1cu);
            c.S0 = m.ReadU32(c.SP + 0x18u);
            c.SP = c.SP + 0x38u;
        }

        /// <summary>
        /// Same as entry_800776CC, but with the pair (1,4).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800776F0(CpuContext c, IMemory m)
        {
            c.S1 = 0x00000001u;
            c.S0 = 0x00000004u;
            c.V1 = c.A0 >> 24;
            c.V0 = (uint)(c.V1 < 0x5 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.V1 << 2;
            }
            else
            {
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.S3;
                c.V0 = m.ReadU32(c.V0);
                Dispatcher.Call(c, m, c.V0);
                return;
            }
            c.S2 = c.S2 + 0x4u;
            c.V0 = m.ReadU32(c.S2);
            if (c.V0 != 0u)
            {
                // Polls interrupts once before re-entering the loop head.
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80077688u);
                return;
            }
            c.RA = m.ReadU32(c.SP + 0x34u);
            c.S6 = m.ReadU32(c.SP + 0x30u);
            c.S5 = m.ReadU32(c.SP + 0x2cu);
            c.S4 = m.ReadU32(c.SP + 0x28u);
            c.S3 = m.ReadU32(c.SP + 0x24u);
            c.S2 = m.ReadU32(c.SP + 0x20u);
            c.S1 = m.ReadU32(c.SP + 0x1cu);
            c.S0 = m.ReadU32(c.SP + 0x18u);
            c.SP = c.SP + 0x38u;
        }

        /// <summary>
        /// Same as entry_800776CC, but with the pair (1,6).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800776FC(CpuContext c, IMemory m)
        {
            c.S1 = 0x00000001u;
            c.S0 = 0x00000006u;
            c.V1 = c.A0 >> 24;
            c.V0 = (uint)(c.V1 < 0x5 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.V1 << 2;
            }
            else
            {
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.S3;
                c.V0 = m.ReadU32(c.V0);
                Dispatcher.Call(c, m, c.V0);
                return;
            }
            c.S2 = c.S2 + 0x4u;
            c.V0 = m.ReadU32(c.S2);
            if (c.V0 != 0u)
            {
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80077688u);
                return;
            }
            c.RA = m.ReadU32(c.SP + 0x34u);
            c.S6 = m.ReadU32(c.SP + 0x30u);
            c.S5 = m.ReadU32(c.SP + 0x2cu);
            c.S4 = m.ReadU32(c.SP + 0x28u);
            c.S3 = m.ReadU32(c.SP + 0x24u);
            c.S2 = m.ReadU32(c.SP + 0x20u);
            c.S1 = m.ReadU32(c.SP + 0x1cu);
            c.S0 = m.ReadU32(c.SP + 0x18u);
            c.SP = c.SP + 0x38u;
        }

        /// <summary>
        /// Same as entry_800776CC, but with the pair (1,8).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80077708(CpuContext c, IMemory m)
        {
            c.S1 = 0x00000001u;
            c.S0 = 0x00000008u;
            c.V1 = c.A0 >> 24;
            c.V0 = (uint)(c.V1 < 0x5 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.V1 << 2;
            }
            else
            {
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.S3;
                c.V0 = m.ReadU32(c.V0);
                Dispatcher.Call(c, m, c.V0);
                return;
            }
            c.S2 = c.S2 + 0x4u;
            c.V0 = m.ReadU32(c.S2);
            if (c.V0 != 0u)
            {
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80077688u);
                return;
            }
            c.RA = m.ReadU32(c.SP + 0x34u);
            c.S6 = m.ReadU32(c.SP + 0x30u);
            c.S5 = m.ReadU32(c.SP + 0x2cu);
            c.S4 = m.ReadU32(c.SP + 0x28u);
            c.S3 = m.ReadU32(c.SP + 0x24u);
            c.S2 = m.ReadU32(c.SP + 0x20u);
            c.S1 = m.ReadU32(c.SP + 0x1cu);
            c.S0 = m.ReadU32(c.SP + 0x18u);
            c.SP = c.SP + 0x38u;
        }

        /// <summary>
        /// Same as entry_800776CC, but with the pair (1,16).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80077714(CpuContext c, IMemory m)
        {
            c.S1 = 0x00000001u;
            c.S0 = 0x00000010u;
            c.V1 = c.A0 >> 24;
            c.V0 = (uint)(c.V1 < 0x5 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.V1 << 2;
            }
            else
            {
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.S3;
                c.V0 = m.ReadU32(c.V0);
                Dispatcher.Call(c, m, c.V0);
                return;
            }
            c.S2 = c.S2 + 0x4u;
            c.V0 = m.ReadU32(c.S2);
            if (c.V0 != 0u)
            {
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80077688u);
                return;
            }
            c.RA = m.ReadU32(c.SP + 0x34u);
            c.S6 = m.ReadU32(c.SP + 0x30u);
            c.S5 = m.ReadU32(c.SP + 0x2cu);
            c.S4 = m.ReadU32(c.SP + 0x28u);
            c.S3 = m.ReadU32(c.SP + 0x24u);
            c.S2 = m.ReadU32(c.SP + 0x20u);
            c.S1 = m.ReadU32(c.SP + 0x1cu);
            c.S0 = m.ReadU32(c.SP + 0x18u);
            c.SP = c.SP + 0x38u;
        }

        /// <summary>
        /// Same as entry_800776CC, but with the pair (2,8). An S1*S0 product, as in the 0x80077754
        /// case, would be 16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007771C(CpuContext c, IMemory m)
        {
            c.S1 = 0x00000002u;
            c.S0 = 0x00000008u;
            c.V1 = c.A0 >> 24;
            c.V0 = (uint)(c.V1 < 0x5 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.V1 << 2;
            }
            else
            {
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.S3;
                c.V0 = m.ReadU32(c.V0);
                Dispatcher.Call(c, m, c.V0);
                return;
            }
            c.S2 = c.S2 + 0x4u;
            c.V0 = m.ReadU32(c.S2);
            if (c.V0 != 0u)
            {
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80077688u);
                return;
            }
            c.RA = m.ReadU32(c.SP + 0x34u);
            c.S6 = m.ReadU32(c.SP + 0x30u);
            c.S5 = m.ReadU32(c.SP + 0x2cu);
            c.S4 = m.ReadU32(c.SP + 0x28u);
            c.S3 = m.ReadU32(c.SP + 0x24u);
            c.S2 = m.ReadU32(c.SP + 0x20u);
            c.S1 = m.ReadU32(c.SP + 0x1cu);
            c.S0 = m.ReadU32(c.SP + 0x18u);
            c.SP = c.SP + 0x38u;
        }

        /// <summary>
        /// Same as entry_800776CC, but with the pair (2,16), which has the largest product, 32.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80077728(CpuContext c, IMemory m)
        {
            c.S1 = 0x00000002u;
            c.S0 = 0x00000010u;
            c.V1 = c.A0 >> 24;
            c.V0 = (uint)(c.V1 < 0x5 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.V1 << 2;
            }
            else
            {
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.S3;
                c.V0 = m.ReadU32(c.V0);
                Dispatcher.Call(c, m, c.V0);
                return;
            }
            c.S2 = c.S2 + 0x4u;
            c.V0 = m.ReadU32(c.S2);
            if (c.V0 != 0u)
            {
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80077688u);
                return;
            }
            // Final restore for the last resume point; the offsets match the prologue of
            // gt2_main_copyfunc0.
            c.RA = m.ReadU32(c.SP + 0x34u);
            c.S6 = m.ReadU32(c.SP + 0x30u);
            c.S5 = m.ReadU32(c.SP + 0x2cu);
            c.S4 = m.ReadU32(c.SP + 0x28u);
            c.S3 = m.ReadU32(c.SP + 0x24u);
            c.S2 = m.ReadU32(c.SP + 0x20u);
            c.S1 = m.ReadU32(c.SP + 0x1cu);
            c.S0 = m.ReadU32(c.SP + 0x18u);
            c.SP = c.SP + 0x38u;
        }
    }
}
