using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Tells the loop in gt2_switchtable_user0 what to do after one command word has been
        /// handled.
        /// </summary>
        private enum SwitchtableUser0Step
        {
            /// <summary>
            /// Read the next word, but first force the state byte at offset 358 back to 1, because
            /// these paths leave V0 holding an arbitrary value.
            /// </summary>
            Restart,
            /// <summary>
            /// Read the next word and write V0 to the state byte; every path that returns this sets
            /// V0 to 1 first, so the byte still ends up as 1.
            /// </summary>
            Fetch,
            /// <summary>
            /// Leave the loop and run the register restore and stack pop at the end of
            /// gt2_switchtable_user0.
            /// </summary>
            Finish,
            /// <summary>
            /// Return from gt2_switchtable_user0 straight away, skipping its register restore,
            /// after control has been passed to an address read from a jump table.
            /// </summary>
            Leave
        }

        /// <summary>
        /// A0 is the structure base, which is kept in S0, and A1 is the first command word's
        /// address, which is kept in S1; a null A1 skips straight to the queued-stream check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_switchtable_user0(CpuContext c, IMemory m)
        {
            // The 32-byte frame holds S0 at SP+16, S1 at SP+20 and RA at SP+24, and the entry_
            // methods that finish a stream read these same slots back.
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A1;
            m.WriteU32(c.SP + 24u, c.RA);
            // Clears the last command code (354), the wait resume pointer (128) and the hand-off
            // resume pointer (124), so that stale values from an earlier run are not used.
            m.WriteU8(c.S0 + 354u, (byte)0);
            m.WriteU32(c.S0 + 128u, 0u);
            m.WriteU32(c.S0 + 124u, 0u);
            // With A1 zero the first pass goes directly to the queued-stream path without reading
            // a word.
            bool fetch = c.S1 != 0u;
            bool restart = true;
            while (true)
            {
                if (fetch)
                {
                    if (restart)
                        c.V0 = 1u;
                    m.WriteU8(c.S0 + 358u, (byte)c.V0);
                    // Reads one word, moves S1 past it and keeps a copy at offset 136, so that
                    // handlers see S1 already pointing at any operand that follows.
                    c.V0 = m.ReadU32(c.S1);
                    c.S1 = c.S1 + 4u;
                    m.WriteU32(c.S0 + 136u, c.V0);
                    // A zero word, like a null start pointer, drops to the end-of-stream code
                    // below.
                    if (c.V0 != 0u)
                    {
                        SwitchtableUser0Step step = RunSwitchtableUser0Command(c, m);
                        if (step == SwitchtableUser0Step.Leave)
                            return;
                        if (step == SwitchtableUser0Step.Finish)
                            break;
                        // Fetch clears the restart flag, so on the next pass the state byte is
                        // written from V0 rather than forced to 1.
                        restart = step == SwitchtableUser0Step.Restart;
                        continue;
                    }
                }
                // End of stream: whatever happens next, the following pass reads a word again.
                fetch = true;
                // Takes the queued stream pointer and then clears it along with the state byte and
                // the word at 76, so the same queued stream is never taken twice.
                c.S1 = m.ReadU32(c.S0 + 132u);
                m.WriteU8(c.S0 + 358u, (byte)0);
                m.WriteU32(c.S0 + 76u, 0u);
                m.WriteU32(c.S0 + 132u, 0u);
                // No queued stream: the routine whose address is stored at offset 20 is called
                // with the structure still in S0, and the loop ends.
                if (c.S1 == 0u)
                {
                    c.V0 = m.ReadU32(c.S0 + 20u);
                    c.RA = 2147993512u; // 0x8007C7A8
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    break;
                }
                // A queued stream exists: pending interrupts are serviced, and reading restarts at
                // the new pointer with the state byte forced to 1.
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                restart = true;
            }
            // Undoes the prologue in reverse order; the Leave path never gets here.
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Decodes the word in V0, using the structure in S0, the stream position in S1 and the low
        /// five bits kept in V1.
        /// </summary>
        private static SwitchtableUser0Step RunSwitchtableUser0Command(CpuContext c, IMemory m)
        {
            c.V1 = c.V0 & 31u;
            // Top bit clear: the low five bits form a code that is handed off and ends the stream
            // for now, with S1 stored at offset 124 as the resume point.
            if ((int)c.V0 >= 0)
            {
                m.WriteU32(c.S0 + 124u, c.S1);
                c.A0 = c.V1;
                c.A1 = 0u;
                // Only codes 2, 13, 14 and 20 get a second argument, a pointer to a word at offset
                // 108, 112, 116 or 120; any other code passes zero. For example, word 0x0000000D
                // gives A0 = 13 and A1 = S0 + 112.
                if (c.A0 == 2u)
                    c.A1 = c.S0 + 108u;
                if (c.A0 == 13u)
                    c.A1 = c.S0 + 112u;
                if (c.A0 == 14u)
                    c.A1 = c.S0 + 116u;
                if (c.A0 == 20u)
                    c.A1 = c.S0 + 120u;
                // State 3 marks the structure as handed off, and offset 354 keeps the code.
                c.V0 = 3u;
                m.WriteU8(c.S0 + 358u, (byte)c.V0);
                m.WriteU8(c.S0 + 354u, (byte)c.V1);
                c.RA = 2147993604u; // 0x8007C804
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148049412u);
                return SwitchtableUser0Step.Finish;
            }
            // Top bit set: bits 27 to 30 pick one of five handlers and the low 16 bits, kept in
            // A2, are its operand. For example, 0x88000005 shifted right by 27 is 17, masked with
            // 15 gives index 1, and A2 is 5.
            c.A2 = c.V0 & 65535u;
            c.V0 = c.V0 >> 27;
            c.V1 = c.V0 & 15u;
            // Indexes 5 to 15 are skipped without effect, and the next word is read.
            c.V0 = (c.V1 < 5u) ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.V0 = 1u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                return SwitchtableUser0Step.Fetch;
            }
            c.V0 = 1u;
            // Each entry is four bytes, so index 1 reads the word at 0x80090000 + 696 + 4.
            c.V0 = 2148073472u; // 0x80090000
            c.V0 = c.V0 + 696u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            // The cases compare the loaded table entry with fixed handler addresses; an entry that
            // matches none of them is called directly.
            switch (c.V0)
            {
                case 2147993668u:
                    return RunSwitchtableUser0SubCommand(c, m);
                case 2147993976u:
                    // Keeps only the low byte of the operand.
                    m.WriteU8(c.S0 + 350u, (byte)c.A2);
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    return SwitchtableUser0Step.Restart;
                case 2147993984u:
                    // Calls a fixed routine with the structure and the 16-bit operand.
                    c.A0 = c.S0;
                    c.A1 = c.A2;
                    c.RA = 2147993996u; // 0x8007C98C
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147993364u);
                    c.V0 = 1u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    return SwitchtableUser0Step.Fetch;
                case 2147994004u:
                    // Calls the same routine as the previous case, but ORs the operand with the
                    // byte at offset 65 first.
                    c.A1 = (uint)m.ReadU8(c.S0 + 65u);
                    c.A0 = c.S0;
                    c.A1 = c.A2 | c.A1;
                    c.RA = 2147994020u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147993364u);
                    c.V0 = 1u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    return SwitchtableUser0Step.Fetch;
                case 2147994028u:
                    // An operand of zero reloads offset 96 from offset 68, and any other operand
                    // keeps offset 96 as it is. The chosen value and a pointer to offset 108 are
                    // then passed to a fixed routine.
                    c.A0 = m.ReadU32(c.S0 + 96u);
                    if (c.A2 == 0u)
                        c.A0 = m.ReadU32(c.S0 + 68u);
                    m.WriteU32(c.S0 + 96u, c.A0);
                    c.A1 = c.S0 + 108u;
                    c.RA = 2147994060u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147992516u);
                    c.V0 = 1u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    return SwitchtableUser0Step.Fetch;
                default:
                    // Control goes to the table entry itself, and the caller returns at once.
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    return SwitchtableUser0Step.Leave;
            }
        }

        /// <summary>
        /// Handles handler index 0 of the outer table, using the 16-bit operand in A2 as an index
        /// from 0 to 9 into a second table at 0x80090000 + 720.
        /// </summary>
        private static SwitchtableUser0Step RunSwitchtableUser0SubCommand(CpuContext c, IMemory m)
        {
            // Operands of 10 or more are skipped without effect, and the next word is read.
            c.V0 = (c.A2 < 10u) ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.V0 = 1u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                return SwitchtableUser0Step.Fetch;
            }
            c.V0 = 1u;
            c.V0 = 2148073472u; // 0x80090000
            c.V0 = c.V0 + 720u;
            // Operand 3, for example, reads the entry at 0x80090000 + 720 + 12.
            c.V1 = c.A2 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0)
            {
                case 2147993452u:
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    return SwitchtableUser0Step.Restart;
                case 2147993712u:
                    // Waits on the byte at offset 352; FinishSwitchtableUser0Wait decides whether
                    // the stream continues or stops.
                    c.V0 = (uint)m.ReadU8(c.S0 + 352u);
                    return FinishSwitchtableUser0Wait(c, m);
                case 2147993724u:
                    // Unconditional jump: the word after the command becomes the new read
                    // position.
                    c.S1 = m.ReadU32(c.S1);
                    c.V0 = 1u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    return SwitchtableUser0Step.Fetch;
                case 2147993736u:
                    // Conditional jump on the signed byte at offset 64. A nonzero byte moves
                    // reading to the target in the next word; a zero byte skips that target and
                    // sets the flag at offset 356.
                    c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 64u);
                    c.V1 = m.ReadU32(c.S1);
                    c.S1 = c.S1 + 4u;
                    if (c.V0 != 0u)
                    {
                        c.S1 = c.V1;
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                        return SwitchtableUser0Step.Restart;
                    }
                    c.V0 = 1u;
                    m.WriteU8(c.S0 + 356u, (byte)c.V0);
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    return SwitchtableUser0Step.Fetch;
                case 2147993772u:
                    // Copies the eight words at offsets 32 to 60 into offsets 64 to 92, in two
                    // groups of four registers.
                    c.A3 = m.ReadU32(c.S0 + 32u);
                    c.T0 = m.ReadU32(c.S0 + 36u);
                    c.T1 = m.ReadU32(c.S0 + 40u);
                    c.T2 = m.ReadU32(c.S0 + 44u);
                    m.WriteU32(c.S0 + 64u, c.A3);
                    m.WriteU32(c.S0 + 68u, c.T0);
                    m.WriteU32(c.S0 + 72u, c.T1);
                    m.WriteU32(c.S0 + 76u, c.T2);
                    c.A3 = m.ReadU32(c.S0 + 48u);
                    c.T0 = m.ReadU32(c.S0 + 52u);
                    c.T1 = m.ReadU32(c.S0 + 56u);
                    c.T2 = m.ReadU32(c.S0 + 60u);
                    m.WriteU32(c.S0 + 80u, c.A3);
                    m.WriteU32(c.S0 + 84u, c.T0);
                    m.WriteU32(c.S0 + 88u, c.T1);
                    m.WriteU32(c.S0 + 92u, c.T2);
                    // The just-copied word at 76 is moved into offset 104 and then cleared, and
                    // bytes 66 and 67 of the copy go to offsets 112 and 113. Flag 359 is set and
                    // flag 356 is cleared.
                    c.A1 = m.ReadU32(c.S0 + 76u);
                    c.V1 = (uint)m.ReadU8(c.S0 + 66u);
                    c.A0 = (uint)m.ReadU8(c.S0 + 67u);
                    c.V0 = 1u;
                    m.WriteU32(c.S0 + 76u, 0u);
                    m.WriteU8(c.S0 + 359u, (byte)c.V0);
                    m.WriteU8(c.S0 + 356u, (byte)0);
                    m.WriteU8(c.S0 + 112u, (byte)c.V1);
                    m.WriteU8(c.S0 + 113u, (byte)c.A0);
                    m.WriteU32(c.S0 + 104u, c.A1);
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    return SwitchtableUser0Step.Fetch;
                case 2147993880u:
                    // Puts the word kept at offset 104 back into offset 76 and sets the flag at
                    // offset 357.
                    c.V1 = m.ReadU32(c.S0 + 104u);
                    c.V0 = 1u;
                    m.WriteU8(c.S0 + 357u, (byte)c.V0);
                    m.WriteU32(c.S0 + 76u, c.V1);
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    return SwitchtableUser0Step.Fetch;
                case 2147993900u:
                    // Writes 0x2000 to the halfword at offset 18.
                    c.V0 = 8192u;
                    m.WriteU16(c.S0 + 18u, (ushort)c.V0);
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    return SwitchtableUser0Step.Restart;
                case 2147993912u:
                    c.V1 = (uint)m.ReadU16(c.S0 + 30u);
                    c.V0 = 1u;
                    m.WriteU8(c.S0 + 362u, (byte)c.V0);
                    // Only the low 16 bits are stored, so the halfword at offset 18 becomes
                    // 0xE000.
                    c.V0 = 4294959104u;
                    m.WriteU16(c.S0 + 18u, (ushort)c.V0);
                    if (c.V1 == 0u)
                    {
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                        return SwitchtableUser0Step.Restart;
                    }
                    // When the halfword at offset 30 is nonzero, it waits on the byte at offset
                    // 353 in the same way as the wait on offset 352.
                    c.V0 = (uint)m.ReadU8(c.S0 + 353u);
                    return FinishSwitchtableUser0Wait(c, m);
                case 2147993968u:
                    m.WriteU8(c.S0 + 351u, (byte)0);
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    return SwitchtableUser0Step.Restart;
                case 2147994068u:
                    // Stops reading without recording a resume point.
                    return SwitchtableUser0Step.Finish;
                default:
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    return SwitchtableUser0Step.Leave;
            }
        }

        /// <summary>
        /// V0 holds the awaited byte. Zero lets the stream continue, and any other value stops it.
        /// </summary>
        private static SwitchtableUser0Step FinishSwitchtableUser0Wait(CpuContext c, IMemory m)
        {
            if (c.V0 == 0u)
            {
                c.V0 = 1u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                return SwitchtableUser0Step.Fetch;
            }
            c.V0 = 1u;
            c.V0 = 4u;
            // Writes 4 to the halfword at offset 16 and stores S1, which already points past the
            // command, at offset 128 as the resume point.
            m.WriteU16(c.S0 + 16u, (ushort)c.V0);
            m.WriteU32(c.S0 + 128u, c.S1);
            return SwitchtableUser0Step.Finish;
        }

        /// <summary>
        /// Standalone form of RunSwitchtableUser0SubCommand's table dispatch, without the case at
        /// the same address as that method's first case and without the offset-351 case; both of
        /// those fall into the default call. Index overflow continues at a fixed address instead of
        /// returning Fetch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007C844(CpuContext c, IMemory m)
        {
            c.V0 = (c.A2 < 10u) ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.V0 = 1u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147993456u);
                return;
            }
            c.V0 = 1u;
            c.V0 = 2148073472u; // 0x80090000
            c.V0 = c.V0 + 720u;
            c.V1 = c.A2 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0)
            {
                case 2147993712u:
                    entry_8007C870(c, m);
                    return;
                case 2147993724u:
                    entry_8007C87C(c, m);
                    return;
                case 2147993736u:
                    entry_8007C888(c, m);
                    return;
                case 2147993772u:
                    entry_8007C8AC(c, m);
                    return;
                case 2147993880u:
                    entry_8007C918(c, m);
                    return;
                case 2147993900u:
                    entry_8007C92C(c, m);
                    return;
                case 2147993912u:
                    entry_8007C938(c, m);
                    return;
                case 2147994068u:
                    // Restores the registers from the 32-byte frame of gt2_switchtable_user0, so
                    // it is only valid while that frame is on the stack.
                    c.RA = m.ReadU32(c.SP + 24u);
                    c.S1 = m.ReadU32(c.SP + 20u);
                    c.S0 = m.ReadU32(c.SP + 16u);
                    c.SP = c.SP + 32u;
                    return;
                default:
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }

        /// <summary>
        /// Same wait on the byte at offset 352 as the sub-command case. The stop path also pops the
        /// 32-byte frame and restores S0, S1 and RA, and the continue path goes to a fixed address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007C870(CpuContext c, IMemory m)
        {
            c.V0 = (uint)m.ReadU8(c.S0 + 352u);
            if (c.V0 == 0u)
            {
                c.V0 = 1u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147993456u);
                return;
            }
            c.V0 = 1u;
            c.V0 = 4u;
            m.WriteU16(c.S0 + 16u, (ushort)c.V0);
            m.WriteU32(c.S0 + 128u, c.S1);
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Same unconditional jump as the sub-command case, ending in a call to a fixed address
        /// instead of a Fetch return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007C87C(CpuContext c, IMemory m)
        {
            c.S1 = m.ReadU32(c.S1);
            c.V0 = 1u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147993456u);
        }

        /// <summary>
        /// Same conditional jump on offset 64. The taken branch and the fall-through end by calling
        /// two different fixed addresses, which match the Restart and Fetch outcomes of the
        /// sub-command case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007C888(CpuContext c, IMemory m)
        {
            c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 64u);
            c.V1 = m.ReadU32(c.S1);
            c.S1 = c.S1 + 4u;
            if (c.V0 != 0u)
            {
                c.S1 = c.V1;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147993452u);
                return;
            }
            c.V0 = 1u;
            m.WriteU8(c.S0 + 356u, (byte)c.V0);
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147993456u);
        }

        /// <summary>
        /// Same eight-word copy and offset 104, 112, 113, 356 and 359 updates as the sub-command
        /// case, followed by a call to a fixed address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007C8AC(CpuContext c, IMemory m)
        {
            c.A3 = m.ReadU32(c.S0 + 32u);
            c.T0 = m.ReadU32(c.S0 + 36u);
            c.T1 = m.ReadU32(c.S0 + 40u);
            c.T2 = m.ReadU32(c.S0 + 44u);
            m.WriteU32(c.S0 + 64u, c.A3);
            m.WriteU32(c.S0 + 68u, c.T0);
            m.WriteU32(c.S0 + 72u, c.T1);
            m.WriteU32(c.S0 + 76u, c.T2);
            c.A3 = m.ReadU32(c.S0 + 48u);
            c.T0 = m.ReadU32(c.S0 + 52u);
            c.T1 = m.ReadU32(c.S0 + 56u);
            c.T2 = m.ReadU32(c.S0 + 60u);
            m.WriteU32(c.S0 + 80u, c.A3);
            m.WriteU32(c.S0 + 84u, c.T0);
            m.WriteU32(c.S0 + 88u, c.T1);
            m.WriteU32(c.S0 + 92u, c.T2);
            c.A1 = m.ReadU32(c.S0 + 76u);
            c.V1 = (uint)m.ReadU8(c.S0 + 66u);
            c.A0 = (uint)m.ReadU8(c.S0 + 67u);
            c.V0 = 1u;
            m.WriteU32(c.S0 + 76u, 0u);
            m.WriteU8(c.S0 + 359u, (byte)c.V0);
            m.WriteU8(c.S0 + 356u, (byte)0);
            m.WriteU8(c.S0 + 112u, (byte)c.V1);
            m.WriteU8(c.S0 + 113u, (byte)c.A0);
            m.WriteU32(c.S0 + 104u, c.A1);
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147993456u);
        }

        /// <summary>
        /// Same restore of offset 76 from offset 104 as the sub-command case, setting flag 357.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007C918(CpuContext c, IMemory m)
        {
            c.V1 = m.ReadU32(c.S0 + 104u);
            c.V0 = 1u;
            m.WriteU8(c.S0 + 357u, (byte)c.V0);
            m.WriteU32(c.S0 + 76u, c.V1);
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147993456u);
        }

        /// <summary>
        /// Writes 0x2000 to offset 18, like the sub-command case, and then calls the fixed address
        /// that its Restart paths use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007C92C(CpuContext c, IMemory m)
        {
            c.V0 = 8192u;
            m.WriteU16(c.S0 + 18u, (ushort)c.V0);
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147993452u);
        }

        /// <summary>
        /// Same logic as the sub-command case that writes 0xE000 to offset 18. A nonzero wait byte
        /// at offset 353 pops the 32-byte frame and restores S0, S1 and RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007C938(CpuContext c, IMemory m)
        {
            c.V1 = (uint)m.ReadU16(c.S0 + 30u);
            c.V0 = 1u;
            m.WriteU8(c.S0 + 362u, (byte)c.V0);
            c.V0 = 4294959104u;
            m.WriteU16(c.S0 + 18u, (ushort)c.V0);
            if (c.V1 == 0u)
            {
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147993452u);
                return;
            }
            c.V0 = (uint)m.ReadU8(c.S0 + 353u);
            if (c.V0 == 0u)
            {
                c.V0 = 1u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147993456u);
                return;
            }
            c.V0 = 1u;
            c.V0 = 4u;
            m.WriteU16(c.S0 + 16u, (ushort)c.V0);
            m.WriteU32(c.S0 + 128u, c.S1);
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Clears the byte at offset 351, which RunSwitchtableUser0SubCommand does in its
        /// offset-351 case, then calls a fixed address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007C970(CpuContext c, IMemory m)
        {
            m.WriteU8(c.S0 + 351u, (byte)0);
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147993452u);
        }

        /// <summary>
        /// Standalone form of the command case that stores the operand's low byte at offset 350.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007C978(CpuContext c, IMemory m)
        {
            m.WriteU8(c.S0 + 350u, (byte)c.A2);
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147993452u);
        }

        /// <summary>
        /// Standalone form of the command case that passes the structure and the operand to a fixed
        /// routine.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007C980(CpuContext c, IMemory m)
        {
            c.A0 = c.S0;
            c.A1 = c.A2;
            c.RA = 2147993996u; // 0x8007C98C
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147993364u);
            c.V0 = 1u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147993456u);
        }

        /// <summary>
        /// Standalone form of the command case that ORs the operand with the byte at offset 65
        /// before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007C994(CpuContext c, IMemory m)
        {
            c.A1 = (uint)m.ReadU8(c.S0 + 65u);
            c.A0 = c.S0;
            c.A1 = c.A2 | c.A1;
            c.RA = 2147994020u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147993364u);
            c.V0 = 1u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147993456u);
        }

        /// <summary>
        /// Standalone form of the command case that picks offset 96 or offset 68 by whether the
        /// operand is zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007C9AC(CpuContext c, IMemory m)
        {
            c.A0 = m.ReadU32(c.S0 + 96u);
            if (c.A2 == 0u)
                c.A0 = m.ReadU32(c.S0 + 68u);
            m.WriteU32(c.S0 + 96u, c.A0);
            c.A1 = c.S0 + 108u;
            c.RA = 2147994060u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147992516u);
            c.V0 = 1u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147993456u);
        }

        /// <summary>
        /// Stores A1 at offset 124 of the structure in A0 whatever its state; only when the state
        /// byte at 358 is not 3 does it then call a fixed routine with A0 and A1 unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task0341(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.V1 = (uint)m.ReadU8(c.A0 + 358u);
            c.V0 = 3u;
            m.WriteU32(c.A0 + 124u, c.A1);
            if (c.V1 != c.V0)
            {
                c.RA = 2147994120u; // 0x8007CA08
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147993412u);
            }
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Starts the stream queued at offset 132 of the structure in A0 when the state byte at 358
        /// is not 3 and the queued pointer is nonzero. The queue is cleared before the call, so the
        /// same stream is started only once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task033_switchtable_invoker(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            c.V1 = 3u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.V0 = (uint)m.ReadU8(c.A0 + 358u);
            c.A1 = m.ReadU32(c.A0 + 132u);
            bool running = c.V0 == c.V1;
            // Returns 0 in V0 when nothing is started. V0 is set to 1 after the call whatever the
            // called routine left there.
            c.V0 = 0u;
            if (!running && c.A1 != 0u)
            {
                m.WriteU32(c.A0 + 132u, 0u);
                c.RA = 2147994180u; // 0x8007CA44
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147993412u);
                c.V0 = 1u;
            }
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
    }
}
