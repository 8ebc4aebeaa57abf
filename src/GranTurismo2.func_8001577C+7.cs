/*
 * Several small routines work on a structure whose address arrives in A0. func_8001577C runs a
 * callback only when it is armed. func_800157C0 and func_800157F4 push and pop words on a stack
 * with a byte index at +528, slots from +464 and a copy of the top entry at +460. func_80015834,
 * func_80015840, func_8001589C and func_80015960 read a two-byte state (first byte at +0, step at
 * +1) and return a status in V0. entry_80015AB4 is meant to be called repeatedly: it steps byte
 * +27 through transfer, copy and setup stages, and returns 1 while work remains and 0 when it
 * finishes.
 */
namespace Recompiled
{
    public static partial class GranTurismo2
    {
        // FUN_8001577C  --  if the flag byte at +112 is set, call the
        //                   function stored at +116 with the argument at
        //                   +120, then clear the flag.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001577C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.SP = c.SP - 24u;
            // S0 holds the structure pointer across the dispatched call. S0 and RA are saved in
            // the 24-byte frame and restored at the end, so the caller sees them unchanged.
            m.WriteU32(c.SP + 16, c.S0); c.S0 = c.A0;
            m.WriteU32(c.SP + 20, c.RA);
            // The flag is read as a signed byte but only compared with zero, so any nonzero value
            // from 1 to 255 arms the call.
            c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 112u);
            // A1 is zeroed before the test, so it is 0 on return even when no call is made.
            c.A1 = 0u; // delay slot in original
            if (c.V0 == 0u) goto L6;
            // The call target is a word stored in the structure itself. The callee gets A0 = word
            // at +120, A1 = 0 and A2 = 2.
            c.V0 = m.ReadU32(c.S0 + 116u);
            c.A0 = m.ReadU32(c.S0 + 120u);
            c.A2 = 2u;
            c.RA = 0x800157AC;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            // The flag is cleared only after the callback returns, so it still reads as set while
            // the callback runs. Each arming yields one call.
            m.WriteU8(c.S0 + 112u, (byte)0);
            L6:
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24u;
        }

        // FUN_800157C0  --  push: copy the entry of the current slot
        //                   (table at +464, index byte at +528) to +460,
        //                   advance the index and store A1 in the new slot.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800157C0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The index is read twice: the signed copy addresses the current slot, and the
            // unsigned copy is incremented and stored back.
            c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 528u);
            c.V0 = (uint)m.ReadU8(c.A0 + 528u);
            // The slot address is A0 + 464 + 4*index. For example, index 2 reads the word at +472.
            c.V1 = c.V1 << 2;
            c.V1 = c.A0 + c.V1;
            c.V1 = m.ReadU32(c.V1 + 464u);
            c.V0 = c.V0 + 1u;
            m.WriteU8(c.A0 + 528u, (byte)c.V0);
            c.V0 = c.V0 << 24;
            // Shifting left 24 and then arithmetically right 22 sign-extends the new index's low
            // byte and multiplies it by 4 in one step. For example, a new index of 3 gives 12, so
            // A1 is written at +476. A byte of 0x80 gives -512.
            c.V0 = (uint)((int)c.V0 >> 22);
            // The entry that was on top before the push is copied to +460 before the new value is
            // written.
            m.WriteU32(c.A0 + 460u, c.V1);
            c.A0 = c.A0 + c.V0;
            m.WriteU32(c.A0 + 464u, c.A1);
        }

        // FUN_800157F4  --  pop: if the index byte at +528 is > 0, copy
        //                   the entry of the current slot to +460 and
        //                   step the index back, returning the new index.
        //                   Otherwise return 0xFFFFFFFF.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800157F4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.A1 = c.A0;
            // The index is signed. A value of 0, or a byte from 0x80 to 0xFF (which reads as
            // negative), takes the early exit: it returns 0xFFFFFFFF and writes nothing.
            c.V1 = (uint)(sbyte)m.ReadU8(c.A1 + 528u);
            if ((int)c.V1 <= 0) { c.V1 = c.V1 << 2; c.V0 = 0xFFFFFFFFu; return; }
            c.V1 = c.V1 << 2;
            c.V1 = c.A1 + c.V1;
            c.A0 = (uint)m.ReadU8(c.A1 + 528u);
            c.V1 = m.ReadU32(c.V1 + 464u);
            // The decrement is done on the unsigned copy, and the result is sign-extended into V0
            // as the return value. For example, index 3 copies the slot at +476 to +460, stores 2
            // and returns 2. Index 1 returns 0, so a successful pop can also return 0.
            c.A0 = c.A0 - 1u;
            c.V0 = c.A0 << 24;
            c.V0 = (uint)((int)c.V0 >> 24);
            // Only the index moves back; the popped slot keeps its word.
            m.WriteU32(c.A1 + 460u, c.V1);
            m.WriteU8(c.A1 + 528u, (byte)c.A0);
        }

        // FUN_80015834  --  clear the two state bytes at A0.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80015834(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // After this, func_80015840 given the same pointer passes its first-byte test on its
            // next call.
            m.WriteU8(c.A0 + 0u, (byte)0);
            m.WriteU8(c.A0 + 1u, (byte)0);
        }

        // FUN_80015840  --  if the first state byte is still clear, call
        //                   0x8007CFDC with the shifted arguments, set the
        //                   state bytes to 1 and 3 and return 1; otherwise
        //                   return 0.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80015840(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.SP = c.SP - 24u;
            // The state pointer moves to S0. A1 to A3 shift down into A0 to A2, and A3 becomes 0,
            // so 0x8007CFDC receives the caller's second to fourth arguments followed by zero.
            m.WriteU32(c.SP + 16, c.S0); c.S0 = c.A0;
            c.A0 = c.A1; c.A1 = c.A2;
            m.WriteU32(c.SP + 20, c.RA);
            // The byte is read signed and compared only with zero. Any nonzero value returns 0
            // without making the call.
            c.V0 = (uint)(sbyte)m.ReadU8(c.S0);
            c.A2 = c.A3;
            if (c.V0 != 0u) goto L1;
            c.A3 = 0u;
            c.RA = 0x80015870;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007CFDCu);
            // The value 1 serves both as the return value and as the new first byte. Both state
            // writes happen only after the call returns.
            c.V0 = 1u; c.V1 = c.V0;
            m.WriteU8(c.S0 + 0u, (byte)c.V1);
            c.V1 = 3u;
            m.WriteU8(c.S0 + 1u, (byte)c.V1);
            goto L4;
            L1:
            c.V0 = 0u;
            L4:
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24u;
        }

        // FUN_8001589C  --  step the state byte at +1.
        //   5    -> poll 0x8007C570; on success reset both bytes, return 1
        //   6    -> reset both bytes, return 1
        //   else -> if the first byte is clear and the flag at 0x801F0676
        //           is clear, zero the state and return 1; otherwise set
        //           the bytes to 1 and 5 and return 0
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001589C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 16, c.S0); c.S0 = c.A0;
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 24, c.RA);
            // The step byte is read signed, and only the exact values 5 and 6 are treated
            // specially.
            c.V1 = (uint)(sbyte)m.ReadU8(c.S0 + 1u);
            c.V0 = 5u;
            // S1 is zeroed on both paths. It becomes the return value when the poll fails or when
            // the bytes are set to 1 and 5.
            if (c.V1 == c.V0) { c.S1 = 0u; goto L1; }
            c.S1 = 0u;
            c.V0 = 6u;
            if (c.V1 != c.V0) goto L2;
            goto L0;
            L2:
            c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 0u);
            if (c.V0 != 0u) goto L5;
            // 0x801F0000 + 1296 + 358 = 0x801F0676, the flag address named in the header.
            c.V0 = 2149515264u;
            c.V0 = c.V0 + 1296u;
            c.V0 = (uint)m.ReadU8(c.V0 + 358u);
            // Only when both the first byte and the flag are zero does the call return 1 from this
            // branch, after zeroing the step byte.
            if (c.V0 != 0u) goto L5;
            m.WriteU8(c.S0 + 1u, (byte)0);
            c.V0 = 1u;
            goto L7;
            L5:
            c.V0 = 1u;
            m.WriteU8(c.S0 + 0u, (byte)c.V0);
            c.V0 = 5u;
            m.WriteU8(c.S0 + 1u, (byte)c.V0);
            goto L3;
            L1:
            c.RA = 0x800158DC;
            // A0 still holds the structure pointer here. Only a return of exactly 1 counts as
            // success; any other value returns 0 and leaves the step at 5.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007C570u);
            c.V1 = 1u;
            if (c.V0 == c.V1) goto L6;
            c.V0 = c.S1;
            goto L7;
            L6:
            c.V0 = c.S1;
            // The step is incremented and then zeroed at L0 along with the first byte, so a
            // successful poll ends with both bytes zero and a return of 1.
            c.V0 = (uint)m.ReadU8(c.S0 + 1u);
            c.V0 = c.V0 + c.V1;
            m.WriteU8(c.S0 + 1u, (byte)c.V0);
            L0:
            c.S1 = 1u;
            m.WriteU8(c.S0 + 1u, (byte)0);
            m.WriteU8(c.S0 + 0u, (byte)0);
            L3:
            c.V0 = c.S1;
            L7:
            c.RA = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 32u;
        }

        // FUN_80015960  --  step the state byte at +1 through the jump
        //                   table at 0x80027068. A1 receives 0xFFFFFFFF,
        //                   or the word at 0x801F0564 in the waiting
        //                   state. Returns 1 while busy, 2 or 0 when the
        //                   sequence ends.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80015960(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 16, c.S0); c.S0 = c.A0;
            c.V0 = 0xFFFFFFFFu;
            m.WriteU32(c.SP + 24, c.RA);
            m.WriteU32(c.SP + 20, c.S1);
            // *A1 receives 0xFFFFFFFF before any state check. Every path except L_L3 leaves that
            // value in place.
            m.WriteU32(c.A1, c.V0);
            c.V1 = (uint)(sbyte)m.ReadU8(c.S0 + 1u);
            // The comparison is unsigned, so negative step bytes count as large. Those, and steps
            // of 7 or more, go straight to L_L8 and return 1 with nothing changed.
            c.V0 = (c.V1 < 7u ? 1u : 0u);
            c.S1 = 1u;
            if (c.V0 == 0u) goto L_L8;
            c.V0 = 0x80020000u;
            // 0x80020000 + 28776 = 0x80027068. The word at 4*step is a code address, which is
            // matched against the labels below.
            c.V0 = c.V0 + 28776u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            uint state = c.V0;
            if (state <= 0x800159FCu)
            {
                if (state == 0x800159B0u) goto L_L0;
                if (state == 0x800159ECu) goto L_L1;
                if (state == 0x800159FCu) goto L_L2;
            }
            else if (state <= 0x80015A64u)
            {
                if (state == 0x80015A1Cu) goto L_L3;
                if (state == 0x80015A64u) goto L_L4;
            }
            else
            {
                if (state == 0x80015A88u) goto L_L5;
                if (state == 0x80015A94u) goto L_L6;
            }
            // A table word that matches no label is passed to the dispatcher, and the function
            // returns right after that call.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            return;

            L_L0:
            c.V0 = 2149515264u;
            c.V0 = c.V0 + 1296u;
            c.V0 = (uint)m.ReadU8(c.V0 + 358u);
            // When the flag is clear, the poll is skipped and the code jumps straight to L_L2 with
            // the step unchanged.
            if (c.V0 == 0u) goto L_L2;
            c.RA = 0x800159D0u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007C570u);
            c.V1 = 1u;
            if (c.V0 != c.V1) goto L_L8;
            c.V0 = (uint)m.ReadU8(c.S0 + 1u);
            c.V0 = c.V0 + c.V1;
            // This falls through into L_L1, which adds one more, so a successful poll advances the
            // step by two before the L_L2 calls.
            m.WriteU8(c.S0 + 1u, (byte)c.V0);
            L_L1:
            c.V0 = (uint)m.ReadU8(c.S0 + 1u);
            c.V0 = c.V0 + 1u;
            m.WriteU8(c.S0 + 1u, (byte)c.V0);
            L_L2:
            c.RA = 0x80015A04u;
            // Both calls run every time L_L2 is reached; the second one gets A0 = 7. A nonzero
            // result sets the step to 4, replacing any increment made above.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80081C5Cu);
            c.A0 = 7u;
            c.RA = 0x80015A0Cu;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007C4ECu);
            if (c.V0 == 0u) goto L_L8;
            c.V0 = 4u;
            m.WriteU8(c.S0 + 1u, (byte)c.V0);
            goto L_L8;

            L_L3:
            c.V0 = 2149515264u;
            c.V0 = c.V0 + 1296u;
            // The word at 0x801F0510 + 84 overwrites the 0xFFFFFFFF in *A1. This is the only path
            // that leaves A1 pointing at another value.
            c.V1 = m.ReadU32(c.V0 + 84u);
            m.WriteU32(c.A1, c.V1);
            c.V0 = (uint)m.ReadU8(c.V0 + 358u);
            if (c.V0 != 0u) goto L_L8;
            // V0 is set to 1 before the call to 0x80081C94. A zero result ends the sequence
            // through L_L5 with a return of 2; a nonzero result sets step 3 and returns 1.
            c.V0 = c.S1;
            c.RA = 0x80015A48u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80081C94u);
            if (c.V0 == 0u) goto L_L5;
            c.V0 = 3u;
            m.WriteU8(c.S0 + 1u, (byte)c.V0);
            goto L_L8;

            L_L4:
            c.RA = 0x80015A6Cu;
            // When the poll returns 1, the step is incremented and then zeroed at L_L5, which ends
            // the sequence with a return of 2.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007C570u);
            c.V1 = 1u;
            if (c.V0 != c.V1) goto L_L8;
            c.V0 = (uint)m.ReadU8(c.S0 + 1u);
            c.V0 = c.V0 + c.V1;
            m.WriteU8(c.S0 + 1u, (byte)c.V0);
            L_L5:
            c.S1 = 2u;
            m.WriteU8(c.S0 + 1u, (byte)0);
            goto L_L7;

            L_L6:
            c.S1 = 0u;

            L_L7:
            m.WriteU8(c.S0 + 0u, (byte)0);

            L_L8:
            c.V0 = c.S1;

            c.RA = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 32u;
        }

        // FUN_80015AB4  --  step the state byte at +27 through the jump
        //                   table at 0x80027088. Returns 0 when A1 is zero
        //                   or the sequence completes, otherwise 1.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80015AB4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.SP = c.SP - 64u;
            // S2 holds the structure, and S3 = S2 + 64 points to a block of words at +0, +4, +8,
            // +12, +16 and +20 that the stage calls read.
            m.WriteU32(c.SP + 48, c.S2); c.S2 = c.A0;
            m.WriteU32(c.SP + 52, c.S3);
            m.WriteU32(c.SP + 56, c.RA);
            m.WriteU32(c.SP + 44, c.S1);
            m.WriteU32(c.SP + 40, c.S0);
            // A3 is loaded once as the signed byte at +12. The copy stage passes it as an
            // argument, and the setup stage takes bits from it.
            c.A3 = (uint)(sbyte)m.ReadU8(c.S2 + 12u);
            c.S3 = c.S2 + 64u;
            // When A1 is zero, the code clears byte +24 and returns 0 without touching the step at
            // +27.
            if (c.A1 != 0u) goto L2;
            m.WriteU8(c.S2 + 24u, (byte)0);
            c.V0 = 0u;
            goto L9_ret;

            L2:
            c.V1 = (uint)(sbyte)m.ReadU8(c.S2 + 27u);
            c.V0 = (c.V1 < 7u ? 1u : 0u);
            if (c.V0 == 0u) goto L9;
            c.V0 = 0x80020000u;
            // 0x80020000 + 28808 = 0x80027088. A step that is negative or 7 or more returns 1
            // above without using the table.
            c.V0 = c.V0 + 28808u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            uint state = c.V0;
            if (state <= 0x80015BCCu)
            {
                if (state == 0x80015B18u) goto L3;
                if (state == 0x80015B74u) goto L4;
                if (state == 0x80015BCCu) goto L_copy;
            }
            else if (state <= 0x80015C94u)
            {
                if (state == 0x80015C34u) goto L5;
                if (state == 0x80015C94u) goto L6;
            }
            else
            {
                if (state == 0x80015CF0u) goto L7;
                if (state == 0x80015D68u) goto L_clear;
            }
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            return;

            // first transfer of the block at +36/+40
            L3:
            c.S0 = 0x800u;
            // Every stage except setup returns 1 when A2 is zero, leaving the step unchanged.
            if (c.A2 == 0u) goto L9;
            c.A0 = m.ReadU32(c.S2 + 40u);
            c.V0 = (c.A0 < c.S0 ? 1u : 0u);
            if (c.V0 == 0u) goto L_3;
            c.S0 = c.A0;
            L_3:
            c.V0 = m.ReadU32(c.S2 + 36u);
            c.V0 = (c.V0 < c.S0 ? 1u : 0u);
            if (c.V0 != 0u) goto L9;
            c.V0 = 1u;
            // The step is set to 1 before the call. The third argument is the word at 0x80050000 -
            // 2564 = 0x8004F5FC.
            m.WriteU8(c.S2 + 27u, (byte)c.V0);
            c.V0 = 0x80050000u;
            c.A0 = m.ReadU32(c.S3 + 8u);
            c.A1 = m.ReadU32(c.S3 + 0u);
            c.A2 = m.ReadU32(c.V0 - 2564u);
            c.A3 = m.ReadU32(c.S3 + 20u);
            c.RA = 0x80015B6Cu;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80083BD4u);
            // The progress word at +60 is reset to 0 once the first transfer has been issued.
            m.WriteU32(c.S2 + 60u, 0u);
            goto L9;

            // following transfers of the block at +36/+40
            L4:
            if (c.A2 == 0u) goto L9;
            c.V0 = 0x80050000u;
            c.V1 = m.ReadU32(c.S2 + 60u);
            c.V0 = m.ReadU32(c.V0 - 2564u);
            c.A0 = m.ReadU32(c.S2 + 40u);
            // The next threshold is +60 plus the word at 0x8004F5FC, capped at +40. For example,
            // with +60 = 0x800, a word of 0x800 and +40 = 0xC00, S0 = 0xC00, so the call waits
            // until +36 reaches 0xC00.
            c.S0 = c.V1 + c.V0;
            c.V0 = (c.A0 < c.S0 ? 1u : 0u);
            if (c.V0 == 0u) goto L_4;
            c.S0 = c.A0;
            L_4:
            c.V0 = m.ReadU32(c.S2 + 36u);
            c.V0 = (c.V0 < c.S0 ? 1u : 0u);
            if (c.V0 != 0u) goto L9;
            c.V0 = 1u;
            c.RA = 0x80015BBCu;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80083CACu);
            // A nonzero result from 0x80083CAC sets the step to 2. Either way, L_store records S0
            // in +60.
            if (c.V0 == 0u) goto L_store;
            c.V0 = 2u;
            m.WriteU8(c.S2 + 27u, (byte)c.V0);
            goto L_store;

            // copy stage
            L_copy:
            if (c.A2 == 0u) goto L9;
            c.V0 = 1u;
            c.A0 = m.ReadU32(c.S3 + 0u);
            c.A1 = c.A3;
            c.RA = 0x80015BE0u;
            // The first call receives S3[0] and the byte from +12.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006101Cu);
            c.A1 = c.SP + 16u;
            c.S1 = c.SP + 24u;
            c.V1 = 0x80090000u;
            c.V1 = c.V1 + 6768u;
            // The signed halfword at +1092, times 2, indexes a halfword table at 0x80091A70. The
            // value read is kept in S0 across the next call.
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 1092u);
            c.A0 = m.ReadU32(c.S3 + 0u);
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.V1;
            c.S0 = (uint)(short)m.ReadU16(c.V0);
            c.A2 = c.S1;
            c.RA = 0x80015C0Cu;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80061504u);
            c.A1 = c.SP + 16u;
            // These stores come after the call to 0x80061504, which received SP+16 and SP+24. The
            // call to 0x80061308 therefore sees the table value at both halfwords.
            m.WriteU16(c.SP + 30u, (ushort)c.S0);
            m.WriteU16(c.SP + 22u, (ushort)c.S0);
            c.A0 = m.ReadU32(c.S3 + 0u);
            c.A2 = c.S1;
            c.A0 = c.A0 + 64u;
            c.RA = 0x80015C28u;
            // 0x80061308 receives S3[0] + 64 and the two stack buffers, and the step then becomes
            // 3.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80061308u);
            c.V0 = 3u;
            m.WriteU8(c.S2 + 27u, (byte)c.V0);
            goto L9;

            // first transfer of the block at +44/+48
            L5:
            c.S0 = 0x800u;
            if (c.A2 == 0u) goto L9;
            c.A0 = m.ReadU32(c.S2 + 48u);
            c.V0 = (c.A0 < c.S0 ? 1u : 0u);
            if (c.V0 == 0u) goto L_3_;
            c.S0 = c.A0;
            L_3_:
            c.V0 = m.ReadU32(c.S2 + 44u);
            c.V0 = (c.V0 < c.S0 ? 1u : 0u);
            if (c.V0 != 0u) goto L9;
            // The third argument comes from 0x80050000 - 2560 = 0x8004F600. Here the step becomes
            // 4 only after the call.
            c.V0 = 0x80050000u;
            c.A0 = m.ReadU32(c.S3 + 12u);
            c.A1 = m.ReadU32(c.S3 + 4u);
            c.A2 = m.ReadU32(c.V0 - 2560u);
            c.A3 = m.ReadU32(c.S3 + 20u);
            c.RA = 0x80015C84u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80083BD4u);
            c.V0 = 4u;
            m.WriteU8(c.S2 + 27u, (byte)c.V0);
            m.WriteU32(c.S2 + 60u, 0u);
            goto L9;

            // following transfers of the block at +44/+48
            L6:
            if (c.A2 == 0u) goto L9;
            c.V0 = 0x80050000u;
            c.V1 = m.ReadU32(c.S2 + 60u);
            c.V0 = m.ReadU32(c.V0 - 2560u);
            c.A0 = m.ReadU32(c.S2 + 48u);
            c.S0 = c.V1 + c.V0;
            c.V0 = (c.A0 < c.S0 ? 1u : 0u);
            if (c.V0 == 0u) goto L_4_;
            c.S0 = c.A0;
            L_4_:
            c.V0 = m.ReadU32(c.S2 + 44u);
            c.V0 = (c.V0 < c.S0 ? 1u : 0u);
            if (c.V0 != 0u) goto L9;
            c.V0 = 1u;
            c.RA = 0x80015CDCu;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80083CACu);
            if (c.V0 == 0u) goto L_store;
            // A nonzero result sets the step to 5. The threshold is still stored through L_store.
            c.V0 = 5u;
            m.WriteU8(c.S2 + 27u, (byte)c.V0);
            L_store:
            m.WriteU32(c.S2 + 60u, c.S0);
            goto L9;

            // area setup
            L7:
            c.S0 = 1u;
            c.A0 = c.SP + 32u;
            // Setup skips only when A2 is exactly 1, whereas the other stages skip when A2 is
            // zero.
            if (c.A2 == c.S0) goto L9;
            // The low four bits of A3, times 64, go to SP+32. Bit 4 of A3, shifted to 256 or 0,
            // goes to SP+34. For example, A3 = 0x13 gives 192 and 256. The values 0x40 and 0xE0
            // are fixed.
            c.V0 = (c.A3 & 15u) << 6;
            m.WriteU16(c.SP + 32u, (ushort)c.V0);
            c.V0 = ((c.A3 << 4) & 256u);
            m.WriteU16(c.SP + 34u, (ushort)c.V0);
            c.V0 = 0x40u;
            m.WriteU16(c.SP + 36u, (ushort)c.V0);
            c.V0 = 0xE0u;
            m.WriteU16(c.SP + 38u, (ushort)c.V0);
            c.A1 = m.ReadU32(c.S3 + 4u);
            c.A2 = 0u;
            // 0x8007BA70 receives a pointer to the four halfwords, S3[4] + 0x43A0, and 0.
            c.A1 = c.A1 + 0x43A0u;
            c.RA = 0x80015D34u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007BA70u);
            // When byte +17 is zero, the call finishes here: it calls 0x80015DD4(S2, -1), sets +26
            // to 1 (S0 is still 1) and +24 to 0, and returns 0 with the step unchanged. Otherwise
            // the step becomes 6 and the call returns 1.
            c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 17u);
            if (c.V0 != 0u) goto L7_next;
            c.V0 = 6u;
            c.A0 = c.S2;
            c.A1 = 0xFFFFFFFFu;
            c.RA = 0x80015D58u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80015DD4u);
            c.V0 = 0u;
            m.WriteU8(c.S2 + 26u, (byte)c.S0);
            m.WriteU8(c.S2 + 24u, (byte)0);
            goto L9_ret;
            L7_next:
            c.V0 = 6u;
            m.WriteU8(c.S2 + 27u, (byte)c.V0);
            goto L9;

            // final stage
            L_clear:
            if (c.A2 == 0u) goto L9;
            // This stage needs both A2 and byte +32 to be nonzero; otherwise it returns 1.
            c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 32u);
            if (c.V0 == 0u) goto L9;
            c.V0 = m.ReadU32(c.S3 + 16u);
            c.A0 = m.ReadU32(c.S3 + 0u);
            // 0x8006155C receives S3[0], 0, and the halfword at S3[16] + 20.
            c.A2 = (uint)m.ReadU16(c.V0 + 20u);
            c.A1 = 0u;
            c.RA = 0x80015D94u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006155Cu);
            c.A0 = c.S2;
            c.A1 = 0xFFFFFFFFu;
            c.RA = 0x80015DA0u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80015DD4u);
            // This ends the same way as the setup path: +26 = 1, +24 = 0, return 0.
            c.V0 = 0u;
            c.V1 = 1u;
            m.WriteU8(c.S2 + 26u, (byte)c.V1);
            m.WriteU8(c.S2 + 24u, (byte)0);
            goto L9_ret;

            L9:
            c.V0 = 1u;
            L9_ret:
            c.RA = m.ReadU32(c.SP + 56);
            c.S3 = m.ReadU32(c.SP + 52);
            c.S2 = m.ReadU32(c.SP + 48);
            c.S1 = m.ReadU32(c.SP + 44);
            c.S0 = m.ReadU32(c.SP + 40);
            c.SP = c.SP + 64u;
        }
    }
}
