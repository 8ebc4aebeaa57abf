/*
 * Runs one tick of a screen-state object whose address arrives in A0, steps a countdown at +0x212,
 * and calls the handler picked by the signed index at +0x210. It returns 1 in V0 to keep going, or
 * 0 once the handler's result has led to a code byte being written to 0x801EF5F4. entry_8001424C
 * resumes the same tick after the optional callback at +0x74, inside the frame the first method
 * set up. func_8001448C and func_80014560 turn the countdown and the direction byte at +0x214 into
 * offsets and into two weights that sum to 128. func_8001466C waits on a poll at +0x224, and
 * func_800146B8 hands out a global block, setting it up first if needed.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

public static partial class GranTurismo2
{
    /// <summary>
    /// S2 holds the object and S3 holds the result for the whole body, and both are saved in the
    /// 0x28-byte frame. S3 starts at 1 and is cleared only by the four jump-table cases that write
    /// a code byte. Before each Dispatcher.Call, RA is loaded with the address of the step that
    /// follows that call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void
    gt2_ovr3_arcade_screen_tick_car_requests_and_say_whether_to_continue_Impl(CpuContext c, IMemory m)
    {
        // Frame layout: S0 to S3 go at +0x10 to +0x1C and RA at +0x20. entry_8001424C reloads
        // these same slots, so the layout must stay identical in both methods.
        c.SP -= 0x28;
        m.WriteU32(c.SP + 0x18, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 0x1C, c.S3);
        c.S3 = 1;
        m.WriteU32(c.SP + 0x20, c.RA);
        m.WriteU32(c.SP + 0x14, c.S1);
        m.WriteU32(c.SP + 0x10, c.S0);
        c.RA = 0x800141DC;
        Dispatcher.Call(c, m, 0x80080C9C);
        // +0x21C is a tick counter that goes up by S3 (1 at this point) on each call. It is
        // unsigned, so it wraps on 32-bit overflow.
        c.A0 = c.S2 + 0xE8;
        c.V0 = m.ReadU32(c.S2 + 0x21C);
        c.A1 = c.S2 + 0x1A4;
        c.V0 += c.S3;
        m.WriteU32(c.S2 + 0x21C, c.V0);
        c.RA = 0x800141F4;
        Dispatcher.Call(c, m, 0x80083998);
        c.A0 = c.S2 + 0x14C;
        c.A1 = c.S2 + 0x1B4;
        c.RA = 0x80014200;
        Dispatcher.Call(c, m, 0x80083998);
        // A0 becomes 0x800A8D60 (0x800B0000 - 0x72A0).
        c.A0 = 0x800B0000;
        c.A0 = c.A0 - 0x72A0;
        c.RA = 0x8001420C;
        Dispatcher.Call(c, m, 0x8006EB64);
        // A0 becomes 0x800EFD58, and the word that call returns in V0 is kept at +0x238.
        c.A0 = 0x800F0000;
        c.A0 = c.A0 - 0x2A8;
        c.A1 = c.S2;
        c.RA = 0x8001421C;
        Dispatcher.Call(c, m, 0x800136F8);
        m.WriteU32(c.S2 + 0x238, c.V0);
        // +0x220 is incremented in both branches below; the byte at +0x70 only decides whether the
        // callback also runs.
        c.V0 = m.ReadU32(c.S2 + 0x220);
        c.V1 = (uint)((sbyte)m.ReadU8(c.S2 + 0x70));
        c.V0 += c.S3;
        if (c.V1 == 0)
        {
            m.WriteU32(c.S2 + 0x220, c.V0);
        }
        else
        {
            // When the signed byte at +0x70 is nonzero, the function pointer at +0x74 is called
            // with A0 = the word at +0x78 and A1 = A2 = 1. The low byte of its V0 replaces the
            // +0x70 byte, so a zero return turns the callback off for later ticks.
            m.WriteU32(c.S2 + 0x220, c.V0);
            c.A1 = c.S3;
            c.A0 = m.ReadU32(c.S2 + 0x78);
            c.V0 = m.ReadU32(c.S2 + 0x74);
            c.A2 = c.S3;
            c.RA = 0x8001424C;
            Dispatcher.Call(c, m, c.V0);
            m.WriteU8(c.S2 + 0x70, (byte)c.V0);
        }
        // +0x212 is a signed 16-bit countdown. When it is positive it drops by one; if it is still
        // positive afterwards, the word at +0x1CC is copied to +0x1C8, and that block's second
        // word (+4), when nonzero, is called with (object, 0). For example, 16 becomes 15 and
        // calls; 1 becomes 0 and skips the call; 0 or less is left unchanged.
        c.V0 = (uint)((short)m.ReadU16(c.S2 + 0x212));
        c.V1 = (uint)(m.ReadU16(c.S2 + 0x212));
        if ((int)c.V0 <= 0)
        {
            c.V0 = c.V1 - 0x1;
        }
        else
        {
            c.V0 = c.V1 - 0x1;
            m.WriteU16(c.S2 + 0x212, (ushort)c.V0);
            // Moving the new 16-bit value into the top half lets the signed test check that
            // halfword's own sign.
            c.V0 <<= 16;
            if ((int)c.V0 > 0)
            {
                c.V0 = m.ReadU32(c.S2 + 0x1CC);
                if (c.V0 == 0)
                {
                    m.WriteU32(c.S2 + 0x1C8, c.V0);
                }
                else
                {
                    m.WriteU32(c.S2 + 0x1C8, c.V0);
                    c.V0 = m.ReadU32(c.V0 + 0x4);
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S2;
                    }
                    else
                    {
                        c.A0 = c.S2;
                        c.A1 = 0;
                        c.RA = 0x80014298;
                        Dispatcher.Call(c, m, c.V0);
                    }
                }
            }
        }
        // The signed byte at +0x210 indexes a table of 4-byte block pointers at +0x1D0; index 2,
        // for example, reads +0x1D8. The chosen pointer is stored at +0x1C8 before its handler
        // runs. If the block's second word (+4) is zero, the result counts as 0.
        c.V0 = (uint)((sbyte)m.ReadU8(c.S2 + 0x210));
        c.V0 <<= 2;
        c.V0 = c.S2 + c.V0;
        c.V1 = m.ReadU32(c.V0 + 0x1D0);
        c.V0 = (uint)((sbyte)m.ReadU8(c.S2 + 0x210));
        c.V0 <<= 2;
        c.V0 = c.S2 + c.V0;
        m.WriteU32(c.S2 + 0x1C8, c.V1);
        c.V0 = m.ReadU32(c.V0 + 0x1D0);
        c.V0 = m.ReadU32(c.V0 + 0x4);
        if (c.V0 == 0)
        {
            c.V1 = 0;
        }
        else
        {
            c.V1 = 0;
            c.A0 = c.S2;
            c.A1 = 1;
            c.RA = 0x800142E4;
            Dispatcher.Call(c, m, c.V0);
            c.V1 = c.V0;
        }
        // The comparison is unsigned, so negative results count as large. Results below 7 index
        // the jump table at 0x80026F98; 7 or more go straight to the part updates with the return
        // value still 1.
        c.V0 = (uint)(c.V1 < 0x7u ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = 0x80020000;
        }
        else
        {
            c.V0 = 0x80020000;
            c.V0 += 0x6F98;
            c.V1 <<= 2;
            c.V1 += c.V0;
            c.V0 = m.ReadU32(c.V1);
            uint ra = c.V0;
            // The loaded table word is matched against the known case addresses. Any other value
            // is dispatched as a call, and the method returns at once.
            if (ra <= 0x800143D4u)
            {
                if (ra == 0x80014310u) goto l13340;
                else if (ra == 0x80014368u) goto l13368;
                else if (ra == 0x800143D4u) goto l13378;
            } else if (ra <= 0x800143ECu) {
                if (ra == 0x800143E0u) goto l13448;
                else if (ra == 0x800143ECu) goto l134A0;
            } else {
                if (ra == 0x800143F8u) goto l134E8;
                else if (ra == 0x80014408u) goto l00013488;
            }
            Dispatcher.Call(c, m, c.V0);
            return;
            // Case 0x80014310 reloads the current table block and calls its first word (+0) with
            // (object, 0). It then restarts the countdown at 16 and clears the direction byte at
            // +0x214; S3 stays 1.
            l13340:
            c.V0 = (uint)((sbyte)m.ReadU8(c.S2 + 0x210));
            c.V0 <<= 2;
            c.V0 = c.S2 + c.V0;
            c.V1 = m.ReadU32(c.V0 + 0x1D0);
            c.V0 = (uint)((sbyte)m.ReadU8(c.S2 + 0x210));
            c.V0 <<= 2;
            c.V0 = c.S2 + c.V0;
            m.WriteU32(c.S2 + 0x1C8, c.V1);
            c.V0 = m.ReadU32(c.V0 + 0x1D0);
            c.V0 = m.ReadU32(c.V0 + 0x0);
            if (c.V0 == 0)
            {
                c.A0 = c.S2;
            }
            else
            {
                c.A0 = c.S2;
                c.A1 = 0;
                c.RA = 0x80014358;
                Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = 0x10;
            m.WriteU16(c.S2 + 0x212, (ushort)c.V0);
            m.WriteU8(c.S2 + 0x214, (byte)0);
            goto l00013488;
            // Case 0x80014368 calls 0x800157F4 with the object, and a negative result goes
            // straight to the updates. Otherwise it matches the previous case but passes 1 to the
            // handler and sets +0x214 to 1, so func_8001448C moves its offsets the opposite way.
            l13368:
            c.A0 = c.S2;
            c.RA = 0x80014370;
            Dispatcher.Call(c, m, 0x800157F4);
            if ((int)c.V0 < 0)
            {
                c.S0 = 0;
                // This jump lands past the S0 reset, which makes no difference because S0 was just
                // set to 0.
                goto l0001348C;
            }
            c.S0 = 0;
            c.V0 = (uint)((sbyte)m.ReadU8(c.S2 + 0x210));
            c.V0 <<= 2;
            c.V0 = c.S2 + c.V0;
            c.V1 = m.ReadU32(c.V0 + 0x1D0);
            c.V0 = (uint)((sbyte)m.ReadU8(c.S2 + 0x210));
            c.V0 <<= 2;
            c.V0 = c.S2 + c.V0;
            m.WriteU32(c.S2 + 0x1C8, c.V1);
            c.V0 = m.ReadU32(c.V0 + 0x1D0);
            c.V0 = m.ReadU32(c.V0 + 0x0);
            if (c.V0 == 0)
            {
                c.A0 = c.S2;
            }
            else
            {
                c.A0 = c.S2;
                c.A1 = 0x1;
                c.RA = 0x800143C0;
                Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = 0x10;
            m.WriteU16(c.S2 + 0x212, (ushort)c.V0);
            c.V0 = 0x1;
            m.WriteU8(c.S2 + 0x214, (byte)c.V0);
            goto l00013488;
            // The four cases from here write code 0, 1, 2 or 3 to the byte at 0x801EF5F4
            // (0x801F0000 - 0xA0C) and clear S3, so the method returns 0. Case 0x80014408 instead
            // goes to the updates with no write.
            l13378:
            c.V0 = 0x801F0000;
            m.WriteU8(c.V0 - 0xA0C, (byte)0);
            goto l00013458;
            l13448:
            c.V1 = 0x801F0000;
            c.V0 = 0x1;
            goto l13450;
            l134A0:
            c.V1 = 0x801F0000;
            c.V0 = 0x2;
            goto l13450;
            l134E8:
            c.V1 = 0x801F0000;
            c.V0 = 0x3;
            l13450:
            m.WriteU8(c.V1 - 0xA0C, (byte)c.V0);
            l00013458:
            c.S3 = 0;
        }
        l00013488:
        c.S0 = 0;
        l0001348C:
        c.S1 = 0x23C;
        // Calls 0x80016FD0 on two 0x2C-byte blocks, at +0x23C and then +0x268, each time with the
        // object as the second argument. Irq.Poll runs only between the two iterations.
        do
        {
            c.A0 = c.S2 + c.S1;
            c.A1 = c.S2;
            c.RA = 0x8001441C;
            Dispatcher.Call(c, m, 0x80016FD0);
            c.S0 += 0x1;
            c.V0 = (uint)((int)c.S0 < 0x2 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.S1 += 0x2C;
            Irq.Poll(c, m);
        } while(true);
        c.S1 += 0x2C;
        c.S0 = 0;
        c.S1 = c.S2;
        // Passes the words at +0x228 and +0x22C, each paired with the object, to 0x80016640; S1
        // moves 4 bytes per step.
        do
        {
            c.A0 = m.ReadU32(c.S1 + 0x228);
            c.A1 = c.S2;
            c.S1 += 0x4;
            c.S0 += 0x1;
            c.RA = 0x80014448;
            Dispatcher.Call(c, m, 0x80016640);
            c.V0 = (uint)((int)c.S0 < 0x2 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.A0 = c.S2 + 0x294;
            Irq.Poll(c, m);
        } while(true);
        // Finally, 0x80017D18 is called on +0x294 and 0x80018078 on the global at 0x80129850, each
        // given the object as the second argument.
        c.A0 = c.S2 + 0x294;
        c.A1 = c.S2;
        c.RA = 0x8001445C;
        Dispatcher.Call(c, m, 0x80017D18);
        c.A0 = 0x80130000;
        c.A0 = c.A0 - 0x67B0;
        c.A1 = c.S2;
        c.RA = 0x8001446C;
        Dispatcher.Call(c, m, 0x80018078);
        // The chosen result becomes the return value before the saved registers are reloaded from
        // the frame.
        c.V0 = c.S3;
        c.RA = m.ReadU32(c.SP + 0x20);
        c.S3 = m.ReadU32(c.SP + 0x1C);
        c.S2 = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP += 0x28;
    }

    /// <summary>
    /// Continues a tick of the method above from the point where the +0x74 callback returns (RA
    /// 0x8001424C), first storing that callback's V0 byte at +0x70. It builds no frame of its own:
    /// it assumes SP, S2 = object, S3 and the saved registers in the 0x28-byte frame are already in
    /// place, and it pops that frame at the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void
    entry_8001424C(CpuContext c, IMemory m)
    {
        m.WriteU8(c.S2 + 0x70, (byte)c.V0);
        c.V0 = (uint)((short)m.ReadU16(c.S2 + 0x212));
        c.V1 = (uint)(m.ReadU16(c.S2 + 0x212));
        if ((int)c.V0 <= 0)
        {
            c.V0 = c.V1 - 0x1;
        }
        else
        {
            c.V0 = c.V1 - 0x1;
            m.WriteU16(c.S2 + 0x212, (ushort)c.V0);
            c.V0 <<= 16;
            if ((int)c.V0 > 0)
            {
                c.V0 = m.ReadU32(c.S2 + 0x1CC);
                if (c.V0 == 0)
                {
                    m.WriteU32(c.S2 + 0x1C8, c.V0);
                }
                else
                {
                    m.WriteU32(c.S2 + 0x1C8, c.V0);
                    c.V0 = m.ReadU32(c.V0 + 0x4);
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S2;
                    }
                    else
                    {
                        c.A0 = c.S2;
                        c.A1 = 0;
                        c.RA = 0x80014298;
                        Dispatcher.Call(c, m, c.V0);
                    }
                }
            }
        }
        c.V0 = (uint)((sbyte)m.ReadU8(c.S2 + 0x210));
        c.V0 <<= 2;
        c.V0 = c.S2 + c.V0;
        c.V1 = m.ReadU32(c.V0 + 0x1D0);
        c.V0 = (uint)((sbyte)m.ReadU8(c.S2 + 0x210));
        c.V0 <<= 2;
        c.V0 = c.S2 + c.V0;
        m.WriteU32(c.S2 + 0x1C8, c.V1);
        c.V0 = m.ReadU32(c.V0 + 0x1D0);
        c.V0 = m.ReadU32(c.V0 + 0x4);
        if (c.V0 == 0)
        {
            c.V1 = 0;
        }
        else
        {
            c.V1 = 0;
            c.A0 = c.S2;
            c.A1 = 1;
            c.RA = 0x800142E4;
            Dispatcher.Call(c, m, c.V0);
            c.V1 = c.V0;
        }
        // This is the same jump-table dispatch as in the method above. Only the label names
        // differ, and each target writes the same code and result.
        c.V0 = (uint)(c.V1 < 0x7u ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = 0x80020000;
        }
        else
        {
            c.V0 = 0x80020000;
            c.V0 += 0x6F98;
            c.V1 <<= 2;
            c.V1 += c.V0;
            c.V0 = m.ReadU32(c.V1);
            uint ra = c.V0;
            if (ra <= 0x800143D4u)
            {
                if (ra == 0x80014310u) goto l13340;
                else if (ra == 0x80014368u) goto l13368;
                else if (ra == 0x800143D4u) goto l13378;
            } else if (ra <= 0x800143ECu) {
                if (ra == 0x800143E0u) goto l13448;
                else if (ra == 0x800143ECu) goto l13468;
            } else {
                if (ra == 0x800143F8u) goto l13488;
                else if (ra == 0x80014408u) goto l00013488;
            }
            Dispatcher.Call(c, m, c.V0);
            return;
            l13340:
            c.V0 = (uint)((sbyte)m.ReadU8(c.S2 + 0x210));
            c.V0 <<= 2;
            c.V0 = c.S2 + c.V0;
            c.V1 = m.ReadU32(c.V0 + 0x1D0);
            c.V0 = (uint)((sbyte)m.ReadU8(c.S2 + 0x210));
            c.V0 <<= 2;
            c.V0 = c.S2 + c.V0;
            m.WriteU32(c.S2 + 0x1C8, c.V1);
            c.V0 = m.ReadU32(c.V0 + 0x1D0);
            c.V0 = m.ReadU32(c.V0 + 0x0);
            if (c.V0 == 0)
            {
                c.A0 = c.S2;
            }
            else
            {
                c.A0 = c.S2;
                c.A1 = 0;
                c.RA = 0x80014358;
                Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = 0x10;
            m.WriteU16(c.S2 + 0x212, (ushort)c.V0);
            m.WriteU8(c.S2 + 0x214, (byte)0);
            goto l00013488;
            l13368:
            c.A0 = c.S2;
            c.RA = 0x80014370;
            Dispatcher.Call(c, m, 0x800157F4);
            if ((int)c.V0 < 0)
            {
                c.S0 = 0;
                goto l0001348C;
            }
            c.S0 = 0;
            c.V0 = (uint)((sbyte)m.ReadU8(c.S2 + 0x210));
            c.V0 <<= 2;
            c.V0 = c.S2 + c.V0;
            c.V1 = m.ReadU32(c.V0 + 0x1D0);
            c.V0 = (uint)((sbyte)m.ReadU8(c.S2 + 0x210));
            c.V0 <<= 2;
            c.V0 = c.S2 + c.V0;
            m.WriteU32(c.S2 + 0x1C8, c.V1);
            c.V0 = m.ReadU32(c.V0 + 0x1D0);
            c.V0 = m.ReadU32(c.V0 + 0x0);
            if (c.V0 == 0)
            {
                c.A0 = c.S2;
            }
            else
            {
                c.A0 = c.S2;
                c.A1 = 0x1;
                c.RA = 0x800143C0;
                Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = 0x10;
            m.WriteU16(c.S2 + 0x212, (ushort)c.V0);
            c.V0 = 0x1;
            m.WriteU8(c.S2 + 0x214, (byte)c.V0);
            goto l00013488;
            l13378:
            c.V0 = 0x801F0000;
            m.WriteU8(c.V0 - 0xA0C, (byte)0);
            goto l00013458;
            l13448:
            c.V1 = 0x801F0000;
            c.V0 = 0x1;
            goto l00013450;
            l13468:
            c.V1 = 0x801F0000;
            c.V0 = 0x2;
            goto l00013450;
            l13488:
            c.V1 = 0x801F0000;
            c.V0 = 0x3;
            l00013450:
            m.WriteU8(c.V1 - 0xA0C, (byte)c.V0);
            l00013458:
            c.S3 = 0;
        }
        l00013488:
        c.S0 = 0;
        l0001348C:
        c.S1 = 0x23C;
        do
        {
            c.A0 = c.S2 + c.S1;
            c.A1 = c.S2;
            c.RA = 0x8001441C;
            Dispatcher.Call(c, m, 0x80016FD0);
            c.S0 += 0x1;
            c.V0 = (uint)((int)c.S0 < 0x2 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.S1 += 0x2C;
            Irq.Poll(c, m);
        } while(true);
        c.S1 += 0x2C;
        c.S0 = 0;
        c.S1 = c.S2;
        do
        {
            c.A0 = m.ReadU32(c.S1 + 0x228);
            c.A1 = c.S2;
            c.S1 += 0x4;
            c.S0 += 0x1;
            c.RA = 0x80014448;
            Dispatcher.Call(c, m, 0x80016640);
            c.V0 = (uint)((int)c.S0 < 0x2 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.A0 = c.S2 + 0x294;
            Irq.Poll(c, m);
        } while(true);
        c.A0 = c.S2 + 0x294;
        c.A1 = c.S2;
        c.RA = 0x8001445C;
        Dispatcher.Call(c, m, 0x80017D18);
        c.A0 = 0x80130000;
        c.A0 = c.A0 - 0x67B0;
        c.A1 = c.S2;
        c.RA = 0x8001446C;
        Dispatcher.Call(c, m, 0x80018078);
        c.V0 = c.S3;
        c.RA = m.ReadU32(c.SP + 0x20);
        c.S3 = m.ReadU32(c.SP + 0x1C);
        c.S2 = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP += 0x28;
    }

    /// <summary>
    /// Fills two 8-byte records of four halfwords, at A1 and A2, from the object in A0. Both
    /// records get 0 at +0, 352 at +4 and 480 at +6. Each +2 field is derived from the countdown h
    /// at +0x212 and the direction byte at +0x214.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void
    func_8001448C(CpuContext c, IMemory m)
    {
        c.V0 = (uint)352;
        m.WriteU16(c.A2 + 0x4, (ushort)c.V0);
        m.WriteU16(c.A1 + 0x4, (ushort)c.V0);
        c.V0 = (uint)480;
        m.WriteU16(c.A2 + 0x6, (ushort)c.V0);
        m.WriteU16(c.A1 + 0x6, (ushort)c.V0);
        c.V0 = (uint)((sbyte)m.ReadU8(c.A0 + 0x214));
        if (c.V0 != 0)
        {
            c.V1 = (uint)16;
        }
        else
        {
            c.V1 = (uint)16;
            // With +0x214 zero, A1+2 = 200h/16 and A2+2 = 5(h-16). For example, h=16 gives 200 and
            // 0, h=8 gives 100 and -40, and h=0 gives 0 and -80.
            m.WriteU16(c.A2 + 0x0, (ushort)0);
            m.WriteU16(c.A1 + 0x0, (ushort)0);
            c.V1 = (uint)((short)m.ReadU16(c.A0 + 0x212));
            // The shifts and adds build 200h (3h, then 24h, 25h, 200h) without using a multiply.
            c.V0 = c.V1 << 0x1;
            c.V0 += c.V1;
            c.V0 <<= 3;
            c.V0 += c.V1;
            c.V0 <<= 3;
            // Adding 15 before the arithmetic shift makes the divide by 16 round toward zero for
            // negative values. For example, -200 becomes -185, and -185 >> 4 gives -12 rather than
            // -13.
            if ((int)c.V0 < 0)
            {
                c.V0 = c.V0 + 0xF;
            }
            c.V0 = (uint)((int)c.V0 >> 4);
            m.WriteU16(c.A1 + 0x2, (ushort)c.V0);
            c.V1 = (uint)((short)m.ReadU16(c.A0 + 0x212));
            c.V1 = c.V1 - 16;
            c.V0 = c.V1 << 0x2;
            c.V0 += c.V1;
            m.WriteU16(c.A2 + 0x2, (ushort)c.V0);
            return;
        }
        // With the flag set, the signs flip: A2+2 = 5(16-h), using V1 = 16 from above, and A1+2 =
        // -200h/16. So h=16 gives 0 and -200, and h=0 gives 80 and 0.
        m.WriteU16(c.A2 + 0x0, (ushort)0);
        m.WriteU16(c.A1 + 0x0, (ushort)0);
        c.V0 = (uint)((short)m.ReadU16(c.A0 + 0x212));
        c.V1 = c.V1 - c.V0;
        c.V0 = c.V1 << 0x2;
        c.V0 += c.V1;
        m.WriteU16(c.A2 + 0x2, (ushort)c.V0);
        c.V1 = (uint)((short)m.ReadU16(c.A0 + 0x212));
        c.V1 = 0 - c.V1;
        c.V0 = c.V1 << 0x1;
        c.V0 += c.V1;
        c.V0 <<= 3;
        c.V0 += c.V1;
        c.V0 <<= 3;
        if ((int)c.V0 < 0)
        {
            c.V0 = c.V0 + 0xF;
        }
        c.V0 = (uint)((int)c.V0 >> 4);
        m.WriteU16(c.A1 + 0x2, (ushort)c.V0);
    }

    /// <summary>
    /// Builds the two records through func_8001448C in the stack slots SP+0x10 and SP+0x18. It then
    /// processes two blocks, at +0x9C and +0x8C, with weights w and 128 - w derived from the
    /// countdown h at +0x212.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void
    func_80014560(CpuContext c, IMemory m)
    {
        c.SP -= 0x38;
        m.WriteU32(c.SP + 0x24, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 0x30, c.RA);
        m.WriteU32(c.SP + 0x2C, c.S3);
        m.WriteU32(c.SP + 0x28, c.S2);
        m.WriteU32(c.SP + 0x20, c.S0);
        c.RA = 0x80014580;
        Dispatcher.Call(c, m, 0x80080D04);
        c.A0 = c.S1;
        c.A1 = c.SP + 0x10;
        c.S2 = c.SP + 0x18;
        c.A2 = c.S2;
        c.RA = 0x80014594;
        Dispatcher.Call(c, m, 0x8001448C);
        c.V0 = (uint)((short)m.ReadU16(c.S1 + 0x212));
        // w = (h * 128) / 16, rounded toward zero, which equals 8h. So h=16 gives 128 and h=4
        // gives 32, making the partner weight 128 - w equal to 0 and 96.
        c.A3 = (uint)(c.V0 << 0x7);
        if ((int)c.A3 < 0)
        {
            c.A3 = c.A3 + 0xF;
        }
        // While h is positive, the block pointer at +0x1CC is processed with weight w into +0x9C,
        // and the result is then paired with the SP+0x18 record. When h is 0 or less, this half is
        // skipped.
        if ((int)c.V0 <= 0)
        {
            c.S3 = (uint)((int)c.A3 >> 4);
        }
        else
        {
            c.S3 = (uint)((int)c.A3 >> 4);
            c.A0 = c.S1;
            c.A1 = m.ReadU32(c.S1 + 0x1cc);
            c.S0 = c.S1 + 0x9C;
            c.A2 = c.S0;
            c.A3 = c.S3;
            c.RA = 0x800145CC;
            Dispatcher.Call(c, m, 0x80013844);
            c.A0 = c.S0;
            c.A1 = c.S2;
            c.RA = 0x800145D8;
            Dispatcher.Call(c, m, 0x8008034C);
        }
        // The current table block (+0x1D0 indexed by the byte at +0x210) always gets weight 128 -
        // w into +0x8C, paired with the SP+0x10 record. At h=0 that weight is the full 128.
        c.A0 = c.S1;
        c.S0 = c.S1 + 0x8C;
        c.A2 = c.S0;
        c.V0 = (uint)((sbyte)m.ReadU8(c.S1 + 0x210));
        c.A3 = 128;
        c.V0 <<= 2;
        c.V0 = c.S1 + c.V0;
        c.A1 = m.ReadU32(c.V0 + 0x1D0);
        c.A3 = c.A3 - c.S3;
        c.RA = 0x80014600;
        Dispatcher.Call(c, m, 0x80013844);
        c.A0 = c.S0;
        c.A1 = c.SP + 0x10;
        c.RA = 0x8001460C;
        Dispatcher.Call(c, m, 0x8008034C);
        // 0x8007D024 is called with the word at +0xB4 and 0. The address it returns in V0 is given
        // the halfwords 0, 0, 352 and 480, while A0 and A1 are loaded ahead for the next call.
        c.A0 = m.ReadU32(c.S1 + 0xb4);
        c.A1 = 0;
        c.RA = 0x80014618;
        Dispatcher.Call(c, m, 0x8007D024);
        c.A0 = 0x80130000;
        c.A0 = c.A0 - 0x67B0;
        c.A1 = c.S1;
        c.V1 = (uint)352;
        m.WriteU16(c.V0 + 0x4, (ushort)c.V1);
        c.V1 = (uint)480;
        m.WriteU16(c.V0 + 0x0, (ushort)0);
        m.WriteU16(c.V0 + 0x2, (ushort)0);
        m.WriteU16(c.V0 + 0x6, (ushort)c.V1);
        c.RA = 0x80014640;
        Dispatcher.Call(c, m, 0x80018170);
        // At the end, +0x218 takes a copy of the global word at 0x801F0698.
        c.V0 = 0x801F0000;
        c.V0 = m.ReadU32(c.V0 + 0x698);
        m.WriteU32(c.S1 + 0x218, c.V0);
        c.RA = m.ReadU32(c.SP + 0x30);
        c.S3 = m.ReadU32(c.SP + 0x2C);
        c.S2 = m.ReadU32(c.SP + 0x28);
        c.S1 = m.ReadU32(c.SP + 0x24);
        c.S0 = m.ReadU32(c.SP + 0x20);
        c.SP += 0x38;
    }

    /// <summary>
    /// Calls 0x8007FEF0 with the object still in A0, then 0x8007FB38 on its blocks at +0xDC and
    /// +0x140. It then repeats 0x8001589C on +0x224 until that call returns nonzero, polling
    /// interrupts between tries. If that call never returns nonzero, this method never returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void
    func_8001466C(CpuContext c, IMemory m)
    {
        c.SP -= 0x18;
        m.WriteU32(c.SP + 0x10, c.S0);
        m.WriteU32(c.SP + 0x14, c.RA);
        c.S0 = c.A0;
        c.RA = 0x80014680;
        Dispatcher.Call(c, m, 0x8007FEF0);
        c.A0 = c.S0 + 0xdc;
        c.RA = 0x80014688;
        Dispatcher.Call(c, m, 0x8007FB38);
        c.A0 = c.S0 + 0x140;
        c.RA = 0x80014690;
        Dispatcher.Call(c, m, 0x8007FB38);
        while (true)
        {
            c.A0 = c.S0 + 0x224;
            c.RA = 0x80014698;
            Dispatcher.Call(c, m, 0x8001589C);
            if (c.V0 != 0)
            {
                break;
            }
            Irq.Poll(c, m);
        }
        c.RA = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }

    /// <summary>
    /// The body is empty, so registers, stack and memory are left as they were.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void
    func_800146B0(CpuContext c, IMemory m)
    {
    }

    /// <summary>
    /// Returns the address 0x80123800 in V0. When the word at that address is zero, it first calls
    /// 0x80080038 and then 0x80085B3C with that address, 0x80026FFC and 0x801F0CE0. A nonzero word
    /// skips both calls, so setup runs again on any call that still finds zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void
    func_800146B8(CpuContext c, IMemory m)
    {
        c.V0 = 0x80120000;
        c.V1 = m.ReadU32(c.V0 + 0x3800);
        c.SP -= 0x18;
        m.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.V0 + 0x3800;
        if (c.V1 != 0)
        {
            m.WriteU32(c.SP + 0x14, c.RA);
        } else {
            m.WriteU32(c.SP + 0x14, c.RA);
            c.RA = 0x800146DC;
            Dispatcher.Call(c, m, 0x80080038);
            c.A1 = 0x80020000;
            c.A2 = 0x801F0000;
            c.A0 = c.S0;
            c.A1 = c.A1 + 0x6FFC;
            c.A2 = c.A2 + 0xCE0;
            c.RA = 0x800146F4;
            Dispatcher.Call(c, m, 0x80085B3C);
        }
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }
}
