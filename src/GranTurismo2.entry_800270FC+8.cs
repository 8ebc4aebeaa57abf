/*
 * Turns offset fields in data blocks into absolute addresses and works through the blocks, all
 * placed at fixed offsets from a base pointer passed in A0. entry_8002743C ties the pieces
 * together. It first calls entry_800273D8, which fills the area at base+0xE5700. It then twice
 * passes a table-derived id with the destination base+46388 to 0x8005D92C, walks that area with
 * entry_800272C8, and relocates it with entry_800271C0, which in turn uses entry_800270FC and
 * entry_80027184. Finally it calls entry_8002736C, which fills base+0xE5700 again. entry_8002732C
 * stores a byte at base+23856 that entry_800274D4 later reads to pick an entry. Each method saves
 * the callee-saved registers it uses in its own stack frame and restores them before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        // entry_800270FC
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800270FC(CpuContext c, IMemory m)
        {
            // Takes a table at A0 (a u32 count, then that many u32 offsets from A0+4) and a base
            // in A1; it adds the base to each offset in place and hands each result to 0x800200BC
            // with the base. S0..S3 and RA are saved because the call may overwrite them.
            c.SP -= 40;
            m.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 28, c.S3);
            c.S3 = c.A1;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = 0;
            m.WriteU32(c.SP + 20, c.S1);
            // S1 moves one slot per pass in step with the index S0, so S1+4 always addresses the
            // entry that has just been rewritten.
            c.S1 = c.S2;
            m.WriteU32(c.SP + 32, c.RA);
            while (true)
            {
                c.V0 = m.ReadU32(c.S2 + 0);
                // The comparison is unsigned and is redone on every pass, so a count of 0 skips
                // the loop and the count is read from memory each time.
                c.V0 = (uint)(c.S0 < c.V0 ? 1 : 0);
                c.V1 = (uint)(c.S0 << 2);
                if (c.V0 == 0)
                {
                    break;
                }
                // Entry address = A0 + 4 + 4*i; for example, i=2 gives A0+12.
                c.V1 = c.V1 + c.S2;
                c.V1 = c.V1 + 4;
                c.S0 = c.S0 + 1;
                c.V0 = m.ReadU32(c.V1);
                c.A1 = c.S3;
                c.V0 = c.V0 + c.S3;
                m.WriteU32(c.V1, c.V0);
                // Reads back the offset that now holds the base, so 0x800200BC receives the
                // absolute address and not the raw offset.
                c.A0 = m.ReadU32(c.S1 + 4);
                c.S1 = c.S1 + 4;
                c.RA = 0x80027160;
                Dispatcher.Call(c, m, 0x800200BC);
                Irq.Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 40;
        }

        // entry_80027184
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80027184(CpuContext c, IMemory m)
        {
            // Leaf version of entry_800270FC: the count at A0 is a u16, it is compared as a signed
            // value, and the base in A1 is only added to each word from A0+4; no per-entry call is
            // made.
            c.A2 = 0;
            while (true)
            {
                c.V0 = (uint)m.ReadU16(c.A0 + 0);
                c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
                c.V1 = (uint)(c.A2 << 2);
                if (c.V0 == 0)
                {
                    return;
                }
                c.V1 = c.V1 + c.A0;
                c.V1 = c.V1 + 4;
                c.V0 = m.ReadU32(c.V1);
                c.A2 = c.A2 + 1;
                c.V0 = c.V0 + c.A1;
                m.WriteU32(c.V1, c.V0);
                Irq.Poll(c, m);
            }
        }

        // entry_800271C0
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800271C0(CpuContext c, IMemory m)
        {
            // Relocates a block at A0 in place by adding its own address to its offset fields,
            // then passes each sub-table to its handler with that address as the base. S2 and S3
            // both hold the block address.
            c.SP -= 40;
            m.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 28, c.S3);
            c.S3 = c.S2;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = 0;
            m.WriteU32(c.SP + 32, c.RA);
            m.WriteU32(c.SP + 16, c.S0);
            // The words at +16, +20, +24 and +28 become absolute here, before they are read again
            // further down as arguments.
            c.V0 = m.ReadU32(c.S2 + 16);
            c.V1 = m.ReadU32(c.S2 + 20);
            c.V0 = c.V0 + c.S2;
            m.WriteU32(c.S2 + 16, c.V0);
            c.V0 = m.ReadU32(c.S2 + 24);
            c.V1 = c.V1 + c.S2;
            m.WriteU32(c.S2 + 20, c.V1);
            c.V1 = m.ReadU32(c.S2 + 28);
            c.V0 = c.V0 + c.S2;
            c.V1 = c.V1 + c.S2;
            m.WriteU32(c.S2 + 24, c.V0);
            m.WriteU32(c.S2 + 28, c.V1);
            while (true)
            {
                // Relocates the 33 words from +280 to +408 (i = 0..32, address = A0 + 280 + 4*i).
                c.V0 = (uint)((int)c.S1 < 33 ? 1 : 0);
                c.V1 = (uint)(c.S1 << 2);
                if (c.V0 == 0)
                {
                    break;
                }
                c.V1 = c.V1 + c.S2;
                c.V1 = c.V1 + 280;
                c.V0 = m.ReadU32(c.V1);
                c.S1 = c.S1 + 1;
                c.V0 = c.V0 + c.S3;
                m.WriteU32(c.V1, c.V0);
                Irq.Poll(c, m);
            }
            c.A1 = c.S3;
            c.S1 = 0;
            // The word at +32 is relocated too; its result goes only to 0x80038DA0 at the end.
            c.V0 = m.ReadU32(c.S2 + 32);
            c.A0 = m.ReadU32(c.S2 + 16);
            c.V0 = c.V0 + c.S3;
            m.WriteU32(c.S2 + 32, c.V0);
            c.RA = 0x80027258;
            Dispatcher.Call(c, m, 0x80026F10);
            c.A0 = m.ReadU32(c.S2 + 20);
            c.A1 = c.S3;
            c.RA = 0x80027264;
            Dispatcher.Call(c, m, 0x80027074);
            c.A0 = m.ReadU32(c.S2 + 24);
            c.A1 = c.S3;
            c.RA = 0x80027270;
            // entry_800270FC receives the relocated pointer from +24 and the block address as the
            // base for that table's entries.
            Dispatcher.Call(c, m, 0x800270FC); // entry_800270FC
            c.S0 = c.S2;
            // Post-test loop: the call runs before the count check, so S1 counts 1..33 and
            // 0x80027008 is called 33 times, once for each word relocated above.
            while (true)
            {
                c.A0 = m.ReadU32(c.S0 + 280);
                c.A1 = c.S3;
                c.S0 = c.S0 + 4;
                c.S1 = c.S1 + 1;
                c.RA = 0x80027288;
                Dispatcher.Call(c, m, 0x80027008);
                c.V0 = (uint)((int)c.S1 < 33 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                Irq.Poll(c, m);
            }
            c.A0 = m.ReadU32(c.S2 + 28);
            c.A1 = c.S3;
            c.RA = 0x800272A0;
            Dispatcher.Call(c, m, 0x80027184); // entry_80027184
            c.A0 = m.ReadU32(c.S2 + 32);
            c.RA = 0x800272AC;
            Dispatcher.Call(c, m, 0x80038DA0);
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 40;
        }

        // entry_800272C8
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800272C8(CpuContext c, IMemory m)
        {
            c.SP -= 32;
            c.V0 = c.A0;
            m.WriteU32(c.SP + 28, c.RA);
            m.WriteU32(c.SP + 24, c.S2);
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 16, c.S0);
            // Walks a list at A0: a u32 count, then items that each start at a 4-byte boundary.
            // For each item it calls 0x8007BCA0 with A1=A2=0 and takes the returned address,
            // rounded up, as the start of the next item.
            c.S0 = m.ReadU32(c.V0 + 0);
            c.V0 = c.V0 + 4;
            c.S2 = uint.MaxValue;
            c.S1 = 0xFFFFFFFC;
            while (true)
            {
                // The count is decremented before the check against 0xFFFFFFFF, so the body runs
                // exactly count times: a count of 2 gives S0 = 1, 0 (two calls) and then -1, which
                // exits. A count of 0 exits at once.
                c.S0 = c.S0 - 1;
                c.A0 = c.V0;
                if (c.S0 == c.S2)
                {
                    break;
                }
                c.A1 = 0;
                c.A2 = c.A1;
                c.RA = 0x80027308;
                Dispatcher.Call(c, m, 0x8007BCA0);
                // Rounds up to a multiple of 4 with the mask ~3 held in S1: a return of 0x1005
                // becomes 0x1008.
                c.V0 = c.V0 + 3;
                c.V0 = c.V0 & c.S1;
                Irq.Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 32;
        }

        // entry_8002732C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8002732C(CpuContext c, IMemory m)
        {
            c.SP -= 24;
            m.WriteU32(c.SP + 16, c.S0);
            // S0 = A0+4, so the byte store below lands at A0+23856, the same byte that
            // entry_800274D4 reads as S1+23852.
            c.S0 = c.A0 + 4;
            // 0x801D0000 - 26400 + 49020 = 0x801D585C; the argument is the word at 0x801D589C.
            c.V0 = 0x801D0000;
            c.V0 = c.V0 - 26400;
            c.V1 = 49020;
            c.V0 = c.V0 + c.V1;
            m.WriteU32(c.SP + 20, c.RA);
            c.A0 = m.ReadU32(c.V0 + 64);
            c.RA = 0x80027358;
            Dispatcher.Call(c, m, 0x80060EB4);
            // Only the low byte of the result of 0x80060EB4 is kept.
            m.WriteU8(c.S0 + 23852, (byte)c.V0);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 24;
        }

        // entry_8002736C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8002736C(CpuContext c, IMemory m)
        {
            c.SP -= 32;
            m.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 20, c.S1);
            // 0xE0000 | 0x5700 = 0xE5700, the offset of the shared area also used by
            // entry_800273D8 and entry_800274D4.
            c.S1 = 917504;
            c.S1 = c.S1 | 22272;
            c.V0 = 0x801E0000;
            m.WriteU32(c.SP + 16, c.S0);
            // S0 = u16 at 0x801E2F7C plus 2*A1, so consecutive A1 values select id pairs; id S0+1
            // goes to base+0xE5700 and id S0 goes to base+23860.
            c.S0 = (uint)m.ReadU16(c.V0 + 12156);
            c.V0 = (uint)(c.A1 << 1);
            c.S1 = c.S2 + c.S1;
            c.A1 = c.S1;
            m.WriteU32(c.SP + 28, c.RA);
            c.S0 = c.S0 + c.V0;
            c.A0 = c.S0 + 1;
            c.RA = 0x800273AC;
            Dispatcher.Call(c, m, 0x8005D92C);
            c.A0 = c.S1;
            c.RA = 0x800273B4;
            // entry_800272C8 walks base+0xE5700 after the first 0x8005D92C call and before the
            // second.
            Dispatcher.Call(c, m, 0x800272C8); // entry_800272C8
            c.A0 = c.S0;
            c.A1 = c.S2 + 23860;
            c.RA = 0x800273C0;
            Dispatcher.Call(c, m, 0x8005D92C);
            c.RA = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 32;
        }

        // entry_800273D8
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800273D8(CpuContext c, IMemory m)
        {
            c.SP -= 24;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20, c.RA);
            c.A0 = c.A1;
            c.RA = 0x800273F0;
            Dispatcher.Call(c, m, 0x80060E94);
            // A1 is passed to 0x80060E94; the word at offset 4 of the record it returns is passed
            // on to 0x80060FB0, whose result becomes the id for 0x8005D92C.
            c.A0 = m.ReadU32(c.V0 + 4);
            c.RA = 0x800273FC;
            Dispatcher.Call(c, m, 0x80060FB0);
            c.V1 = 917504;
            c.V1 = c.V1 | 22272;
            c.A0 = c.V0;
            c.S0 = c.S0 + c.V1;
            c.A1 = c.S0;
            c.RA = 0x80027414;
            Dispatcher.Call(c, m, 0x8005D92C);
            c.A0 = c.S0;
            // 0x80030000 - 2744 = 0x8002F548 and 0x80030000 - 2736 = 0x8002F550 are passed as the
            // second and third arguments.
            c.A1 = 0x80030000;
            c.A1 = c.A1 - 2744;
            c.A2 = 0x80030000;
            c.A2 = c.A2 - 2736;
            c.RA = 0x8002742C;
            Dispatcher.Call(c, m, 0x8007BCA0);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 24;
        }

        // entry_8002743C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8002743C(CpuContext c, IMemory m)
        {
            c.SP -= 40;
            m.WriteU32(c.SP + 28, c.S3);
            c.S3 = c.A0;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A1;
            m.WriteU32(c.SP + 32, c.RA);
            m.WriteU32(c.SP + 24, c.S2);
            m.WriteU32(c.SP + 16, c.S0);
            c.RA = 0x80027460;
            // A0 and A1 still hold the caller's base and id at this point, so entry_800273D8
            // receives them unchanged.
            Dispatcher.Call(c, m, 0x800273D8); // entry_800273D8
            c.A0 = c.S1;
            c.RA = 0x80027468;
            Dispatcher.Call(c, m, 0x80060E94);
            c.S2 = 46388;
            c.S2 = c.S3 + c.S2;
            c.A1 = c.S2;
            c.V1 = 0x801E0000;
            // Same id scheme as entry_8002736C, but with the table at 0x801E2FC8: id S0+1 goes
            // first, and id S0 follows into the same area at base+46388.
            c.S0 = (uint)m.ReadU16(c.V1 + 12232);
            c.S1 = (uint)(c.S1 << 1);
            c.S0 = c.S0 + c.S1;
            c.A0 = c.S0 + 1;
            // S1 held the id until it was doubled above; from here on it holds the record returned
            // by 0x80060E94(id), whose u16 at +10 is later passed to entry_8002736C.
            c.S1 = c.V0;
            c.RA = 0x80027490;
            Dispatcher.Call(c, m, 0x8005D92C);
            c.A0 = c.S2;
            c.RA = 0x80027498;
            Dispatcher.Call(c, m, 0x800272C8); // entry_800272C8
            c.A0 = c.S0;
            c.A1 = c.S2;
            c.RA = 0x800274A4;
            Dispatcher.Call(c, m, 0x8005D92C);
            c.A0 = c.S2;
            c.RA = 0x800274AC;
            // entry_800271C0 runs after the last 0x8005D92C call, on the area that call was given.
            Dispatcher.Call(c, m, 0x800271C0); // entry_800271C0
            c.A1 = (uint)m.ReadU16(c.S1 + 10);
            c.A0 = c.S3;
            c.RA = 0x800274B8;
            Dispatcher.Call(c, m, 0x8002736C); // entry_8002736C
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 40;
        }

        // entry_800274D4
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800274D4(CpuContext c, IMemory m)
        {
            c.SP -= 32;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            c.V0 = 917504;
            c.V0 = c.V0 | 22272;
            c.A0 = 109;
            m.WriteU32(c.SP + 24, c.S2);
            // S2 = base+0xE5700; S1 = base+4 gives the byte at base+23856 that entry_8002732C
            // stores.
            c.S2 = c.S0 + c.V0;
            c.A1 = c.S2;
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 28, c.RA);
            c.S1 = c.S0 + 4;
            c.RA = 0x80027508;
            Dispatcher.Call(c, m, 0x8005D8A0);
            c.A0 = c.S0 + 17676;
            c.A1 = c.S2;
            c.RA = 0x80027514;
            Dispatcher.Call(c, m, 0x8002EB08);
            c.A1 = 0;
            c.S0 = 368;
            // The offset at S2+16 is added to S2 here rather than relocated in place. The entry at
            // A0+8 gets halfwords 368 and 509 at +4/+6, and the entry reached by adding the word
            // at A0+8 gets 608 and 64.
            c.A0 = m.ReadU32(c.S2 + 16);
            c.V0 = 509;
            c.A0 = c.S2 + c.A0;
            c.V1 = c.A0 + 8;
            m.WriteU16(c.V1 + 4, (ushort)c.S0);
            m.WriteU16(c.V1 + 6, (ushort)c.V0);
            c.V0 = m.ReadU32(c.A0 + 8);
            c.A2 = c.A1;
            c.V1 = c.V1 + c.V0;
            c.V0 = 608;
            m.WriteU16(c.V1 + 4, (ushort)c.V0);
            c.V0 = 64;
            m.WriteU16(c.V1 + 6, (ushort)c.V0);
            c.RA = 0x80027554;
            Dispatcher.Call(c, m, 0x8007BCA0);
            c.A0 = (uint)m.ReadU8(c.S1 + 23852);
            c.RA = 0x80027560;
            Dispatcher.Call(c, m, 0x80060E94);
            c.A0 = (uint)m.ReadU16(c.V0 + 8);
            // Selects entry 3 by default, 5 if bit 0 of the flags is set, and 4 if bit 1 is set.
            // Bit 1 is checked last, so it wins when both bits are set.
            c.V0 = c.A0 & 1;
            c.V1 = 3;
            if (c.V0 != 0)
            {
                c.V1 = 5;
            }
            c.V0 = c.A0 & 2;
            if (c.V0 != 0)
            {
                c.V1 = 4;
            }
            // V1*12 picks a 12-byte stride: entry 5 reads the offset at S2+76, entry 4 at S2+64
            // and entry 3 at S2+52.
            c.V0 = (uint)(c.V1 << 1);
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)(c.V0 << 2);
            c.V0 = c.V0 + c.S2;
            c.A1 = 0;
            c.A0 = m.ReadU32(c.V0 + 16);
            c.V0 = 511;
            c.A0 = c.S2 + c.A0;
            c.V1 = c.A0 + 8;
            m.WriteU16(c.V1 + 4, (ushort)c.S0);
            m.WriteU16(c.V1 + 6, (ushort)c.V0);
            c.V0 = m.ReadU32(c.A0 + 8);
            c.A2 = c.A1;
            c.V1 = c.V1 + c.V0;
            c.V0 = 576;
            m.WriteU16(c.V1 + 4, (ushort)c.V0);
            m.WriteU16(c.V1 + 6, 0);
            c.RA = 0x800275D0;
            Dispatcher.Call(c, m, 0x8007BCA0);
            c.RA = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 32;
        }
    }
}
