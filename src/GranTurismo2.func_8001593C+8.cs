/*
 * Runs a small state machine kept in a shared state block. The block's address is stored in the
 * global word at 0x800A8DD8 (0x800B0000 - 0x7228), which func_80015CF8 sets from the first word of
 * its argument record. entry_80015B6C_gt2_02 fills the block from constant tables and initialises
 * five sub-blocks, and func_80015D98 runs that and then enters state 0. func_80015B08 stores a
 * state index at block+0 and a handler address at block+4, then calls the handler with A0 = 0.
 * func_80015DC0 refreshes the block, calls the stored handler with A0 = 1, and passes each
 * returned value back into func_80015B08 until a handler returns -1 or 0x16. func_8001593C and
 * func_80015A30 take A0 = 0 or 1 and return -1, 2 or 0x16, and func_80015B00 always returns -1.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class GranTurismo2
    {

		/// <summary>
		/// With A0 = 0 it resets the sub-block at block+0x2C0 and returns -1. With A0 = 1 it maps
		/// that sub-block's status halfword at block+0x354 to a result: status 0 calls 0x80060840
		/// with 1 and returns 2, status 1 or -1 returns 0x16, and any other status returns -1. Any
		/// other A0 returns -1 without writing outside the stack frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001593C(CpuContext c, IMemory m)
        {
            // Uses a 32-byte frame with S0, S1, S2 and RA saved at +16..+28 and restored at ret,
            // so every exit path has to go through ret.
            c.SP -= 32;
            m.WriteU32(c.SP + 24, c.S2);
            c.V0 = 0x800B0000U;
            m.WriteU32(c.SP + 20, c.S1);
            // S1 = state block pointer read from the global at 0x800A8DD8.
            c.S1 = m.ReadU32((uint)((int)c.V0 - 0x7228));
            c.V0 = 0x1;
            m.WriteU32(c.SP + 28, c.RA);
            m.WriteU32(c.SP + 16, c.S0);
            // This is the signed status that func_80015DC0 stores after its 0x8006E43C call on
            // block+0x2C0; sign extension makes 0xFFFF compare as -1.
            c.V1 = (uint)(short)m.ReadU16(c.S1 + 0x354);
            if (c.A0 == c.V0)
            {
                c.S2 = 0xFFFFFFFF;
                goto block_16;
            }
            c.S2 = 0xFFFFFFFF;
            // This is a signed test, so A0 >= 2 returns -1 at once. A negative A0 passes it but
            // still returns -1 below because it is not 0.
            c.V0 = 2 > (int)(c.A0) ? 1U : 0U;
            if (c.V0 == 0)
            {
                c.V0 = c.S2;
                goto ret;
            }        
            c.V0 = c.S2;
            if (c.A0 == 0)
            {
                goto block_13;
            }        
            c.V1 = c.S1 + 0x30;
            goto ret;
            // On the A0 = 0 path, each of the two records at block+0x30 and block+0x4C gets the
            // bitwise NOT of one halfword stored into another (NOR with zero is NOT), e.g. 0x0003
            // at +0x34 gives 0xFFFC at +0x48.
            block_13:
            c.V1 = c.S1 + 0x30;
            c.V0 = m.ReadU16(c.V1 + 0x4);
            c.V0 = ~(0x0U | c.V0);
            m.WriteU16(c.V1 + 0x18, (ushort)c.V0);
            c.V1 = c.S1 + 0x4C;
            c.V0 = m.ReadU16(c.V1 + 0x10);
            // Passes 7 to 0x80060840 here, while the status-0 path at block_19 passes 1.
            c.A0 = 0x7U;
            c.V0 = ~(0x0U | c.V0);
            m.WriteU16(c.V1 + 0x12, (ushort)c.V0);
            c.RA = 0x800159A4;
		Dispatcher.Call(c, m, 0x80060840);
            // S0 holds the sub-block address across the call so the byte at block+0x33D
            // (sub-block+0x7D) can be cleared after 0x8006E388 returns.
            c.S0 = c.S1 + 0x2C0;
            c.A0 = c.S0;
            c.RA = 0x800159B0;
		Dispatcher.Call(c, m, 0x8006E388);
            // block+0x24 gets 0x801C0000 - 0x66E4 = 0x801B991C and block+0x28 gets 0x800210E4. In
            // this file, every write of these two words is followed by a call to 0x80013430.
            c.V0 = 0x801C0000U;
            c.V0 = c.V0 - 0x66E4;
            m.WriteU8(c.S0 + 0x7D, 0);
            m.WriteU32(c.S1 + 0x24, c.V0);
            c.V0 = 0x80020000U;
            c.V0 = c.V0 + 0x10E4;
            m.WriteU32(c.S1 + 0x28, c.V0);
            c.RA = 0x800159D0;
		Dispatcher.Call(c, m, 0x80013430);
            c.V0 = c.S2;
            goto ret;
            // This is the A0 = 1 path, so the V1 != A0 test below means "status is not 1". Traces:
            // status 0 goes to block_19 and returns 2; status 1 returns 0x16; status -1 goes
            // through block_22 and returns 0x16; status 5 or -3 returns -1.
            block_16:
            if (c.V1 == 0)
            {
                goto block_19;
            }        
            if ((int)(c.V1) <= 0)
            {
                goto block_22;
            }        
            if (c.V1 != c.A0)
            {
                c.V0 = c.S2;
                goto ret;
            }        
            goto block_29;
            block_19:
            c.A0 = 0x1;
            c.RA = 0x80015A10;
		Dispatcher.Call(c, m, 0x80060840);
            c.S2 = 0x2;
            // This exit is shared by results 2 and 0x16, and V0 must be copied from S2 before ret
            // reloads the caller's S2.
            block_21:
            c.V0 = c.S2;
            goto ret;
            block_22:
            if (c.V1 == c.S2)
            {
                goto block_29;
            }        
            c.V0 = c.S2;
            goto ret;
            block_29:
            c.S2 = 0x16;
            goto block_21;
            // Restores the saved registers; V0 already holds the result on every path that reaches
            // here.
            ret:
            c.RA = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 32;
            return;
        }

		/// <summary>
		/// Has the same shape and the same status-to-result mapping as func_8001593C, but works on
		/// the sub-block at block+0xF8, whose status halfword is at block+0x18C. On the A0 = 0 path
		/// it calls 0x80060840 with 0, leaves the records at block+0x30 and block+0x4C alone, sets
		/// block+0x24 to 0x801EFB39 and sets block+0x28 to 0x117 less (0x801EFA22).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015A30(CpuContext c, IMemory m)
        {
            c.SP -= 32;
            m.WriteU32(c.SP + 24, c.S2);
            c.V0 = 0x800B0000U;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = m.ReadU32((uint)((int)c.V0 - 0x7228));
            c.V0 = 0x1;
            m.WriteU32(c.SP + 28, c.RA);
            m.WriteU32(c.SP + 16, c.S0);
            // This status is stored by func_80015DC0 from the 0x8006E43C call on block+0xF8.
            c.V1 = (uint)(short)m.ReadU16(c.S1 + 0x18C);
            if (c.A0 == c.V0)
            {
                c.S2 = 0xFFFFFFFF;
                goto block_16;
            }
            c.S2 = 0xFFFFFFFF;
            c.V0 = 2 > (int)(c.A0) ? 1U : 0U;
            if (c.V0 == 0)
            {
                c.V0 = c.S2;
                goto ret;
            }        
            c.V0 = c.S2;
            if (c.A0 == 0)
            {
                goto block_13;
            }        
            goto ret;
            block_13:
            c.A0 = 0;
            c.RA = 0x80015A78;
		Dispatcher.Call(c, m, 0x80060840);
            // S0 keeps the sub-block address so the byte at block+0x175 (sub-block+0x7D) can be
            // cleared after the call.
            c.S0 = c.S1 + 0xF8;
            c.A0 = c.S0;
            c.RA = 0x80015A84;
		Dispatcher.Call(c, m, 0x8006E388);
            c.V0 = 0x801F0000U;
            c.V0 = c.V0 - 0x4C7;
            m.WriteU8(c.S0 + 0x7D, 0);
            m.WriteU32(c.S1 + 0x24, c.V0);
            c.V0 = c.V0 - 0x117;
            m.WriteU32(c.S1 + 0x28, c.V0);
            c.RA = 0x80015AA0;
		Dispatcher.Call(c, m, 0x80013430);
            c.V0 = c.S2;
            goto ret;
            // Status 0 calls 0x80060840 with 1 and returns 2, status 1 or -1 returns 0x16, and any
            // other status returns -1.
            block_16:
            if (c.V1 == 0)
            {
                goto block_19;
            }        
            if ((int)(c.V1) <= 0)
            {
                goto block_22;
            }        
            if (c.V1 != c.A0)
            {
                c.V0 = c.S2;
                goto ret;
            }        
            goto block_29;
            block_19:
            c.A0 = 0x1;
            c.RA = 0x80015AE0;
		Dispatcher.Call(c, m, 0x80060840);
            c.S2 = 0x2;
            // This is the shared exit for 2 and 0x16; V0 is taken from S2 before ret restores S2.
            block_21:
            c.V0 = c.S2;
            goto ret;
            block_22:
            if (c.V1 == c.S2)
            {
                goto block_29;
            }        
            c.V0 = c.S2;
            goto ret;
            block_29:
            c.S2 = 0x16;
            goto block_21;
            ret:
            c.RA = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 32;
            return;
        }

		/// <summary>
		/// This is the idle handler: it returns -1, which func_80015DC0 treats as no further state
		/// change. func_80015B08 installs it for any negative index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015B00(CpuContext c, IMemory m)
        {
            c.V0 = 0xFFFFFFFF;
            return;
        }

		/// <summary>
		/// Switches state by storing a handler address at block+4 and the index's low 16 bits at
		/// block+0. It then calls that handler with A0 = 0 and A1 = 0, and the handler's V0 is left
		/// as this function's result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015B08(CpuContext c, IMemory m)
        {
            c.V0 = 0x800B0000U;
            // A1 = state block pointer from the global at 0x800A8DD8.
            c.A1 = m.ReadU32((uint)((int)c.V0 - 0x7228));
            c.SP -= 24;
            // This is a signed test, so a negative index selects func_80015B00; e.g. A0 = -1
            // (0xFFFFFFFF) stores 0xFFFF at block+0.
            if ((int)(c.A0) >= 0)
            {
                goto block_3;
            }        
            m.WriteU32(c.SP + 16, c.RA);
            c.V0 = 0x80010000U;
            c.V0 = c.V0 + 0x5B00;
            goto block_4;
            block_3:
            m.WriteU32(c.SP + 16, c.RA);
            // A non-negative index reads a 4-byte entry from the table at 0x8004B7D8; e.g. index 3
            // reads 0x8004B7D8 + 12 = 0x8004B7E4.
            c.V0 = 0x80050000U;
            c.V0 = c.V0 - 0x4828;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            block_4:
            m.WriteU32(c.A1 + 0x4, c.V0);
            m.WriteU16(c.A1, (ushort)c.A0);
            c.A0 = 0;
            // The handler address is reloaded from block+4 and called through the dispatcher, so
            // the new state's handler runs once with A0 = 0 straight away.
            c.V0 = m.ReadU32(c.A1 + 0x4);
            c.A1 = c.A0;
            c.RA = 0x80015B5C;
		Dispatcher.Call(c, m, c.V0);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
        }

		/// <summary>
		/// Builds the initial state block. It copies fixed records from tables near 0x8004B614 into
		/// block+0x30 and block+0x4C and initialises the sub-blocks at +0x60, +0xF8, +0x190, +0x228
		/// and +0x2C0 with 0x8006E1CC. It also sets up the objects at 0x8004B704 and 0x8004B724 and
		/// copies 56 bytes to block+0x35C. It ends by setting block+0x24 and +0x28 to 0x800210E4
		/// and calling 0x80013430.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80015B6C_gt2_02(CpuContext c, IMemory m)
        {
            // Uses a 24-byte frame with S0 at +16 and RA at +20; entry_80015BBC_gt2_02 pops this
            // same layout.
            c.SP -= 24;
            c.A1 = 0x80050000U;
            c.A1 = c.A1 - 0x49BC;
            c.V0 = 0x800B0000U;
            c.A2 = 0;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = m.ReadU32((uint)((int)c.V0 - 0x7228));
            c.V0 = 0x80050000U;
            c.V1 = 0xFFFFFFFF;
            m.WriteU32(c.SP + 20, c.RA);
            c.A0 = c.S0 + 0x60;
            // Seven words (28 bytes) from 0x8004B614 are copied to block+0x30..+0x4B, three words
            // at a time.
            c.T2 = c.V0 - 0x49EC;
            c.A3 = m.ReadU32(c.T2);
            c.T0 = m.ReadU32(c.T2 + 0x4);
            c.T1 = m.ReadU32(c.T2 + 0x8);
            m.WriteU32(c.S0 + 0x30, c.A3);
            m.WriteU32(c.S0 + 0x34, c.T0);
            m.WriteU32(c.S0 + 0x38, c.T1);
            c.A3 = m.ReadU32(c.T2 + 0xC);
            c.T0 = m.ReadU32(c.T2 + 0x10);
            c.T1 = m.ReadU32(c.T2 + 0x14);
            m.WriteU32(c.S0 + 0x3C, c.A3);
            m.WriteU32(c.S0 + 0x40, c.T0);
            m.WriteU32(c.S0 + 0x44, c.T1);
            c.A3 = m.ReadU32(c.T2 + 0x18);
            m.WriteU32(c.S0 + 0x48, c.A3);
            c.V0 = 0x80050000U;
            // The halfword at block+0x48 is then overwritten with 0xFFFF (V1 = -1); func_80015DC0
            // checks this halfword's sign before rewriting it.
            m.WriteU16(c.S0 + 0x48, (ushort)c.V1);
            // Five words from 0x8004B630 are copied to block+0x4C..+0x5F, and +0x5E is then set to
            // 0xFFFF the same way.
            c.T2 = c.V0 - 0x49D0;
            c.A3 = m.ReadU32(c.T2);
            c.T0 = m.ReadU32(c.T2 + 0x4);
            c.T1 = m.ReadU32(c.T2 + 0x8);
            m.WriteU32(c.S0 + 0x4C, c.A3);
            m.WriteU32(c.S0 + 0x50, c.T0);
            m.WriteU32(c.S0 + 0x54, c.T1);
            c.A3 = m.ReadU32(c.T2 + 0xC);
            c.T0 = m.ReadU32(c.T2 + 0x10);
            m.WriteU32(c.S0 + 0x58, c.A3);
            m.WriteU32(c.S0 + 0x5C, c.T0);
            m.WriteU16(c.S0 + 0x5E, (ushort)c.V1);
            c.RA = 0x80015C14;
		// The first 0x8006E1CC call gets A0 = block+0x60, A1 = 0x8004B644 and A2 = 0, which were
		// loaded before the copies. The following sub-blocks are 0x98 bytes apart, and the first
		// four source records are 0x30 bytes apart.
		Dispatcher.Call(c, m, 0x8006E1CC);
            c.A0 = c.S0 + 0xF8;
            c.A1 = 0x80050000U;
            c.A1 = c.A1 - 0x498C;
            c.A2 = 0;
            c.RA = 0x80015C28;
		Dispatcher.Call(c, m, 0x8006E1CC);
            c.A0 = c.S0 + 0x190;
            c.A1 = 0x80050000U;
            c.A1 = c.A1 - 0x495C;
            c.A2 = 0;
            c.RA = 0x80015C3C;
		Dispatcher.Call(c, m, 0x8006E1CC);
            c.A0 = c.S0 + 0x228;
            c.A1 = 0x80050000U;
            c.A1 = c.A1 - 0x492C;
            c.A2 = 0;
            c.RA = 0x80015C50;
		Dispatcher.Call(c, m, 0x8006E1CC);
            c.A0 = 0x80050000U;
            c.A0 = c.A0 - 0x48FC;
            c.RA = 0x80015C5C;
		Dispatcher.Call(c, m, 0x8006D9C8);
            c.A0 = 0x80050000U;
            c.A0 = c.A0 - 0x48DC;
            c.A1 = 0x80010000U;
            c.A1 = c.A1 + 0x3AA4;
            c.A2 = 0;
            c.RA = 0x80015C74;
		// 0x8006CDCC is called with A0 = 0x8004B724, A1 = 0x80013AA4 and A2 = 0.
		Dispatcher.Call(c, m, 0x8006CDCC);
            c.A0 = c.S0 + 0x2C0;
            c.A1 = 0x80050000U;
            c.A1 = c.A1 - 0x48A8;
            c.A2 = 0;
            c.RA = 0x80015C88;
		Dispatcher.Call(c, m, 0x8006E1CC);
            // In the copy loop, V0 walks the source from 0x8004B788 and A0 marks start + 0x30. The
            // exit test runs before V1 advances, so three 16-byte chunks are copied. block_13 then
            // advances V1 and copies 8 more bytes, giving 56 bytes at block+0x35C..+0x393.
            c.V1 = c.S0 + 0x35C;
            c.V0 = 0x80050000U;
            c.V0 = c.V0 - 0x4878;
            c.A0 = c.V0 + 0x30;
            block_11:
            c.A3 = m.ReadU32(c.V0);
            c.T0 = m.ReadU32(c.V0 + 0x4);
            c.T1 = m.ReadU32(c.V0 + 0x8);
            c.T2 = m.ReadU32(c.V0 + 0xC);
            m.WriteU32(c.V1,c.A3);
            m.WriteU32(c.V1 + 0x4,c.T0);
            m.WriteU32(c.V1 + 0x8,c.T1);
            m.WriteU32(c.V1 + 0xC,c.T2);
            c.V0 = c.V0 + 0x10;
            if (c.V0 == c.A0)
            {
                goto block_13;
            }        
            c.V1 = c.V1 + 0x10;
            // Irq.Poll is called on each loop back-edge, which is twice for this three-chunk copy.
            Irq.Poll(c, m);
            goto block_11;
            block_13:
            c.V1 = c.V1 + 0x10;
            c.A3 = m.ReadU32(c.V0);
            c.T0 = m.ReadU32(c.V0 + 0x4);
            m.WriteU32(c.V1, c.A3);
            m.WriteU32(c.V1 + 0x4, c.T0);
            c.V0 = 0x80020000U;
            c.V0 = c.V0 + 0x10E4;
            // Both words get the same value, 0x800210E4, before 0x80013430 is called.
            m.WriteU32(c.S0 + 0x24, c.V0);
            m.WriteU32(c.S0 + 0x28, c.V0);
            c.RA = 0x80015CE8;
		Dispatcher.Call(c, m, 0x80013430);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
        }

		/// <summary>
		/// Picks up entry_80015B6C_gt2_02's sequence partway through the first table copy, so it
		/// needs that function's registers and frame. It expects S0 = state block, T2 = 0x8004B614,
		/// A3 and T0 = that table's fourth and fifth words, and V1 = 0xFFFFFFFF. A0, A1 and A2 must
		/// be ready for the first 0x8006E1CC call, and a 24-byte frame must hold S0 at SP+16 and RA
		/// at SP+20, which it pops on return.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80015BBC_gt2_02(CpuContext c, IMemory m)
        {
            // Only the word at T2+0x14 is loaded here; the two words stored before it come in
            // through A3 and T0.
            c.T1 = m.ReadU32(c.T2 + 0x14);
            m.WriteU32(c.S0 + 0x3C, c.A3);
            m.WriteU32(c.S0 + 0x40, c.T0);
            m.WriteU32(c.S0 + 0x44, c.T1);
            c.A3 = m.ReadU32(c.T2 + 0x18);
            m.WriteU32(c.S0 + 0x48, c.A3);
            c.V0 = 0x80050000U;
            m.WriteU16(c.S0 + 0x48, (ushort)c.V1);
            c.T2 = c.V0 - 0x49D0;
            c.A3 = m.ReadU32(c.T2);
            c.T0 = m.ReadU32(c.T2 + 0x4);
            c.T1 = m.ReadU32(c.T2 + 0x8);
            m.WriteU32(c.S0 + 0x4C, c.A3);
            m.WriteU32(c.S0 + 0x50, c.T0);
            m.WriteU32(c.S0 + 0x54, c.T1);
            c.A3 = m.ReadU32(c.T2 + 0xC);
            c.T0 = m.ReadU32(c.T2 + 0x10);
            m.WriteU32(c.S0 + 0x58, c.A3);
            m.WriteU32(c.S0 + 0x5C, c.T0);
            m.WriteU16(c.S0 + 0x5E, (ushort)c.V1);
            c.RA = 0x80015C14;
		Dispatcher.Call(c, m, 0x8006E1CC);
            c.A0 = c.S0 + 0xF8;
            c.A1 = 0x80050000U;
            c.A1 = c.A1 - 0x498C;
            c.A2 = 0;
            c.RA = 0x80015C28;
		Dispatcher.Call(c, m, 0x8006E1CC);
            c.A0 = c.S0 + 0x190;
            c.A1 = 0x80050000U;
            c.A1 = c.A1 - 0x495C;
            c.A2 = 0;
            c.RA = 0x80015C3C;
		Dispatcher.Call(c, m, 0x8006E1CC);
            c.A0 = c.S0 + 0x228;
            c.A1 = 0x80050000U;
            c.A1 = c.A1 - 0x492C;
            c.A2 = 0;
            c.RA = 0x80015C50;
		Dispatcher.Call(c, m, 0x8006E1CC);
            c.A0 = 0x80050000U;
            c.A0 = c.A0 - 0x48FC;
            c.RA = 0x80015C5C;
		Dispatcher.Call(c, m, 0x8006D9C8);
            c.A0 = 0x80050000U;
            c.A0 = c.A0 - 0x48DC;
            c.A1 = 0x80010000U;
            c.A1 = c.A1 + 0x3AA4;
            c.A2 = 0;
            c.RA = 0x80015C74;
		Dispatcher.Call(c, m, 0x8006CDCC);
            c.A0 = c.S0 + 0x2C0;
            c.A1 = 0x80050000U;
            c.A1 = c.A1 - 0x48A8;
            c.A2 = 0;
            c.RA = 0x80015C88;
		Dispatcher.Call(c, m, 0x8006E1CC);
            // Same 56-byte copy into block+0x35C..+0x393 as in entry_80015B6C_gt2_02.
            c.V1 = c.S0 + 0x35C;
            c.V0 = 0x80050000U;
            c.V0 = c.V0 - 0x4878;
            c.A0 = c.V0 + 0x30;
            block_11:
            c.A3 = m.ReadU32(c.V0);
            c.T0 = m.ReadU32(c.V0 + 0x4);
            c.T1 = m.ReadU32(c.V0 + 0x8);
            c.T2 = m.ReadU32(c.V0 + 0xC);
            m.WriteU32(c.V1,c.A3);
            m.WriteU32(c.V1 + 0x4,c.T0);
            m.WriteU32(c.V1 + 0x8,c.T1);
            m.WriteU32(c.V1 + 0xC,c.T2);
            c.V0 = c.V0 + 0x10;
            if (c.V0 == c.A0)
            {
                goto block_13;
            }        
            c.V1 = c.V1 + 0x10;
            Irq.Poll(c, m);
            goto block_11;
            block_13:
            c.V1 = c.V1 + 0x10;
            c.A3 = m.ReadU32(c.V0);
            c.T0 = m.ReadU32(c.V0 + 0x4);
            m.WriteU32(c.V1, c.A3);
            m.WriteU32(c.V1 + 0x4, c.T0);
            c.V0 = 0x80020000U;
            c.V0 = c.V0 + 0x10E4;
            m.WriteU32(c.S0 + 0x24, c.V0);
            m.WriteU32(c.S0 + 0x28, c.V0);
            c.RA = 0x80015CE8;
		Dispatcher.Call(c, m, 0x80013430);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
        }

		/// <summary>
		/// Installs a new state block. A0 points to a record whose word 0 is the block address, and
		/// the 12-byte records pointed to by its words +0xC, +0x10 and +0x14 are copied to the
		/// globals at 0x800A8E00, 0x800A8DE0 and 0x800A8DF0. Record words +4 and +8 go to block+8
		/// and block+0xC, and the halfword at +0x18 goes to block+0x2C. The block address is stored
		/// in the 0x800A8DD8 global that every other function here reads, and V0 returns block +
		/// 0x246D4.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015CF8(CpuContext c, IMemory m)
        {
            c.V0 = m.ReadU32(c.A0);
            c.A1 = m.ReadU32(c.A0 + 0xC);
            c.V1 = 0x800B0000U;
            c.T1 = c.V1 - 0x7200;
            c.A2 = m.ReadU32(c.A1);
            c.A3 = m.ReadU32(c.A1 + 0x4);
            c.T0 = m.ReadU32(c.A1 + 0x8);
            m.WriteU32(c.T1,c.A2);
            m.WriteU32(c.T1 + 0x4,c.A3);
            m.WriteU32(c.T1 + 0x8,c.T0);
            c.A1 = m.ReadU32(c.A0 + 0x10);
            c.V1 = 0x800B0000U;
            c.T1 = c.V1 - 0x7220;
            c.A2 = m.ReadU32(c.A1);
            c.A3 = m.ReadU32(c.A1 + 0x4);
            c.T0 = m.ReadU32(c.A1 + 0x8);
            m.WriteU32(c.T1,c.A2);
            m.WriteU32(c.T1 + 0x4,c.A3);
            m.WriteU32(c.T1 + 0x8,c.T0);
            c.A1 = m.ReadU32(c.A0 + 0x14);
            c.V1 = 0x800B0000U;
            c.T1 = c.V1 - 0x7210;
            c.A2 = m.ReadU32(c.A1);
            c.A3 = m.ReadU32(c.A1 + 0x4);
            c.T0 = m.ReadU32(c.A1 + 0x8);
            m.WriteU32(c.T1,c.A2);
            m.WriteU32(c.T1 + 0x4,c.A3);
            m.WriteU32(c.T1 + 0x8,c.T0);
            c.V1 = m.ReadU32(c.A0 + 0x4);
            c.A1 = 0x20000;
            m.WriteU32(c.V0 + 0x8,c.V1);
            c.V1 = m.ReadU32(c.A0 + 0x8);
            // 0x20000 | 0x46D4 = 0x246D4 is the offset added for the return value; e.g. block
            // 0x80100000 gives 0x801246D4.
            c.A1 = c.A1 | 0x46D4;
            m.WriteU32(c.V0 + 0xC,c.V1);
            c.A0 = m.ReadU16(c.A0 + 0x18);
            c.V1 = 0x800B0000U;
            // The global pointer is updated only after block+8 and block+0xC are written, and
            // before block+0x2C.
            m.WriteU32(c.V1 - 0x7228, c.V0);
            m.WriteU16(c.V0 + 0x2C,(ushort)c.A0);
            c.V0 = c.V0 + c.A1;
            return;        
        }

		/// <summary>
		/// Initialises the block through entry_80015B6C_gt2_02 (at 0x80015B6C), then enters state 0
		/// through func_80015B08, so handler 0 runs once with A0 = 0. Both callees read the
		/// 0x800A8DD8 global, so it has to be set before this runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015D98(CpuContext c, IMemory m)
        {
            c.SP -= 24;
            m.WriteU32(c.SP + 16, c.RA);
            c.RA = 0x80015DA8;
		Dispatcher.Call(c, m, 0x80015B6C);
            c.A0 = 0;
            c.RA = 0x80015DB0;
		Dispatcher.Call(c, m, 0x80015B08);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
        }

		/// <summary>
		/// Runs one update. It copies three words of the input record (A0, which may be 0) into the
		/// block and refreshes every sub-block with A1 = that record, storing each status halfword.
		/// It then calls the current handler with A0 = 1 and follows any state changes. Returns 1
		/// when a handler returns 0x16 (after switching to the idle state), or 0 once a handler
		/// returns -1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015DC0(CpuContext c, IMemory m)
        {
            c.SP -= 32;
            c.V0 = 0x800B0000U;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = m.ReadU32((uint)((int)c.V0 - 0x7228));
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 24, c.S2);
            c.S2 = 0;
            m.WriteU32(c.SP + 28, c.RA);
            // +0x1C and +0x14 are cleared first so a null record leaves them at 0; +0x18 is
            // cleared on both paths.
            m.WriteU32(c.S0 + 0x1C, 0);
            m.WriteU32(c.S0 + 0x14, 0);
            if (c.S1 == 0)
            {
                goto block_9;
            }        
            m.WriteU32(c.S0 + 0x18, 0);
            // Record word 0 goes to +0x18, word 1 to +0x14 and word 3 (offset 0xC) to +0x1C; word
            // 2 is not copied.
            c.V0 = m.ReadU32(c.S1);
            m.WriteU32(c.S0 + 0x18, c.V0);
            c.V0 = m.ReadU32(c.S1 + 0x4);
            m.WriteU32(c.S0 + 0x14, c.V0);
            c.V0 = m.ReadU32(c.S1 + 0xC);
            m.WriteU32(c.S0 + 0x1C, c.V0);
            goto block_13;
            block_9:
            m.WriteU32(c.S0 + 0x18, 0);
            block_13:
            c.A0 = c.S0 + 0x30;
            c.RA = 0x80015E20;
		// 0x8006BE64 is called on block+0x30, then 0x8006BCB8 on block+0x4C.
		Dispatcher.Call(c, m, 0x8006BE64);
            c.A0 = c.S0 + 0x4C;
            c.RA = 0x80015E28;
		Dispatcher.Call(c, m, 0x8006BCB8);
            c.A0 = c.S0 + 0x60;
            c.A1 = c.S1;
            c.RA = 0x80015E34;
		Dispatcher.Call(c, m, 0x8006E43C);
            c.A0 = c.S0 + 0xF8;
            c.A1 = c.S1;
            // Each status write stores the V0 of the previous call, so the result for the
            // sub-block at X lands at X + 0x94: +0x60 → +0xF4, +0xF8 → +0x18C, +0x190 → +0x224,
            // +0x228 → +0x2BC, +0x2C0 → +0x354. func_80015A30 and func_8001593C read the +0x18C
            // and +0x354 halfwords.
            m.WriteU16(c.S0 + 0xF4, (ushort)c.V0);
            c.RA = 0x80015E44;
		Dispatcher.Call(c, m, 0x8006E43C);
            c.A0 = c.S0 + 0x190;
            c.A1 = c.S1;
            m.WriteU16(c.S0 + 0x18C, (ushort)c.V0);
            c.RA = 0x80015E54;
		Dispatcher.Call(c, m, 0x8006E43C);
            c.A0 = c.S0 + 0x228;
            c.A1 = c.S1;
            m.WriteU16(c.S0 + 0x224, (ushort)c.V0);
            c.RA = 0x80015E64;
		Dispatcher.Call(c, m, 0x8006E43C);
            c.A0 = 0x80050000U;
            c.A0 = c.A0 - 0x48FC;
            c.A1 = c.S1;
            m.WriteU16(c.S0 + 0x2BC, (ushort)c.V0);
            c.RA = 0x80015E78;
		Dispatcher.Call(c, m, 0x8006D9DC);
            c.A0 = 0x80050000U;
            c.A0 = c.A0 - 0x48DC;
            c.A1 = c.S1;
            // The results of 0x8006D9DC and 0x8006CFC4 are stored at +0x356 and +0x358.
            m.WriteU16(c.S0 + 0x356, (ushort)c.V0);
            c.RA = 0x80015E8C;
		Dispatcher.Call(c, m, 0x8006CFC4);
            c.A0 = c.S0 + 0x2C0;
            c.A1 = c.S1;
            m.WriteU16(c.S0 + 0x358, (ushort)c.V0);
            c.RA = 0x80015E9C;
		Dispatcher.Call(c, m, 0x8006E43C);
            c.A0 = 0x1;
            c.V1 = m.ReadU32(c.S0 + 0x4);
            c.A1 = 0x0;
            m.WriteU16(c.S0 + 0x354, (ushort)c.V0);
            c.RA = 0x80015EB0;
		// Calls the handler stored at block+4 with A0 = 1 and A1 = 0; its V0 is the first value
		// the loop checks.
		Dispatcher.Call(c, m, c.V1);
            c.A0 = c.V0;
            // A value of -1 ends the loop with S2 = 0, and 0x16 resets and ends it with 1. Any
            // other value goes to func_80015B08 as the next state index, and the new handler's A0
            // = 0 result is checked next. E.g. a handler returns 2, state 2's handler returns -1,
            // and the function returns 0.
            while (true)
            {
                c.V0 = 0xFFFFFFFF;
                if (c.A0 == c.V0)
                {
                    c.V0 = 0x16;
                    break;
                }
                c.V0 = 0x16;
                if (c.A0 != c.V0)
                {
                    c.V1 = c.S0 + 0x30;
                }
                else
                {
                    c.V1 = c.S0 + 0x30;
                    // If the halfword at block+0x48 is negative (it is 0xFFFF after
                    // entry_80015B6C_gt2_02), the NOT writes are skipped. Otherwise they are the
                    // same writes func_8001593C makes for A0 = 0.
                    c.V0 = (uint)(short)m.ReadU16(c.V1 + 0x18);
                    if ((int)(c.V0) < 0)
                    {
                        c.V0 = 0x80020000U;
                    }
                    else
                    {
                        c.V0 = 0x80020000U;
                        c.V0 = m.ReadU16(c.V1 + 0x4);
                        c.V0 = ~(0x0U | c.V0);
                        m.WriteU16(c.V1 + 0x18, (ushort)c.V0);
                        c.V1 = c.S0 + 0x4C;
                        c.V0 = m.ReadU16(c.V1 + 0x10);
                        c.V0 = ~(0x0U | c.V0);
                        m.WriteU16(c.V1 + 0x12, (ushort)c.V0);
                        c.V0 = 0x80020000U;
                    }
                    // Both words are set to 0x800210E4 before 0x80013430 is called, as in
                    // entry_80015B6C_gt2_02.
                    c.V0 = c.V0 + 0x10E4;
                    m.WriteU32(c.S0 + 0x24, c.V0);
                    m.WriteU32(c.S0 + 0x28, c.V0);
                    c.RA = 0x80015F10;
		Dispatcher.Call(c, m, 0x80013430);
                    // Index -1 installs func_80015B00, so later updates return 0 until
                    // func_80015B08 is called with another index; its -1 return is not checked
                    // here.
                    c.A0 = uint.MaxValue;
                    c.RA = 0x80015F18;
		Dispatcher.Call(c, m, 0x80015B08);
                    c.S2 = 0x1;
                    break;
                }
                c.RA = 0x80015F28;
		// A0 still holds the handler's returned value here, which is used as the next state index.
		Dispatcher.Call(c, m, 0x80015B08);
                c.A0 = c.V0;
                // Interrupts are polled once per state change.
                Irq.Poll(c, m);
            }
            // The result is 0 unless the 0x16 branch set S2 to 1.
            c.V0 = c.S2;
            c.RA = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 32;
            return;
        }
    }
}
