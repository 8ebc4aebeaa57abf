using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    /// <summary>
    /// Each routine takes the emulated registers in c and the address space in m. It returns
    /// results in registers, mostly V0.
    /// </summary>
    public static partial class GranTurismo2
    {
        /// <summary>
        /// T1 must be set before the call, since the callee only sees the register values in c at
        /// the time of Dispatcher.Call. The same pattern holds for the other one-call service
        /// routines here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _bu_init(CpuContext c, IMemory m)
        {

            // 0x80086E20: ADDIU T2, ZERO, 0xA0
            c.T2 = unchecked(0u + 160u);

            // 0x80086E24: ADDIU T1, ZERO, 0x70
            c.T1 = unchecked(0u + 112u);

            // 0x80086E28: JALR T2
            // Unknown call target
            Dispatcher.Call(c, m, c.T2);
            return;
        }

        /// <summary>
        /// A0 is kept in S0 across the first call so the second call gets the same argument. The
        /// call targets 0x80087138 and 0x80086E58 are the addresses of entry_80087134 and
        /// _card_info. The 24-byte frame holds S0 at +0x10 and RA at +0x14.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _card_clear(CpuContext c, IMemory m)
        {

            // 0x80086E30: ADDIU SP, SP, -0x18
            c.SP = unchecked(c.SP + 4294967272u);

            // 0x80086E34: SW S0, 0x10(SP)
            m.WriteU32(unchecked(c.SP + 16u), c.S0);

            // 0x80086E38: SW RA, 0x14(SP)
            m.WriteU32(unchecked(c.SP + 20u), c.RA);

            // 0x80086E3C: OR S0, A0, ZERO
            c.S0 = unchecked(c.A0 | 0u);

            // 0x80086E40: JAL 0x80087138
            c.RA = 2148036108u;
            Dispatcher.Call(c, m, 2148036920u);

            // 0x80086E48: OR A0, S0, ZERO
            c.A0 = unchecked(c.S0 | 0u);

            // 0x80086E4C: ADDIU A1, ZERO, 0x3F
            c.A1 = unchecked(0u + 63u);

            // 0x80086E50: OR A2, ZERO, ZERO
            c.A2 = unchecked(0u | 0u);

            // 0x80086E54: JAL 0x80086E58
            c.RA = 2148036124u;
            Dispatcher.Call(c, m, 2148036184u);

            // LW RA, 0x14(SP)
            c.RA = unchecked(m.ReadU32(unchecked(c.SP + 20u)));

            // LW S0, 0x10(SP)
            c.S0 = unchecked(m.ReadU32(unchecked(c.SP + 16u)));

            // ADDIU SP, SP, 0x18
            c.SP = unchecked(c.SP + 24u);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _card_info(CpuContext c, IMemory m)
        {

            // 0x80086E58: ADDIU T2, ZERO, 0xA0
            c.T2 = unchecked(0u + 160u);

            // 0x80086E5C: ADDIU T1, ZERO, 0xAB
            c.T1 = unchecked(0u + 171u);

            // 0x80086E60: JALR T2
            // Unknown call target
            Dispatcher.Call(c, m, c.T2);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _card_read(CpuContext c, IMemory m)
        {

            // 0x80086F08: ADDIU T2, ZERO, 0xB0
            c.T2 = unchecked(0u + 176u);

            // 0x80086F0C: ADDIU T1, ZERO, 0x4F
            c.T1 = unchecked(0u + 79u);

            // 0x80086F10: JALR T2
            // Unknown call target
            Dispatcher.Call(c, m, c.T2);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _card_write(CpuContext c, IMemory m)
        {

            // 0x80086EE8: ADDIU T2, ZERO, 0xB0
            c.T2 = unchecked(0u + 176u);

            // 0x80086EEC: ADDIU T1, ZERO, 0x4E
            c.T1 = unchecked(0u + 78u);

            // 0x80086EF0: JALR T2
            // Unknown call target
            Dispatcher.Call(c, m, c.T2);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitCARD2(CpuContext c, IMemory m)
        {

            // 0x800873F4: ADDIU T2, ZERO, 0xB0
            c.T2 = unchecked(0u + 176u);

            // 0x800873F8: ADDIU T1, ZERO, 0x4A
            c.T1 = unchecked(0u + 74u);

            // 0x800873FC: JALR T2
            // Unknown call target
            Dispatcher.Call(c, m, c.T2);
            return;
        }

        /// <summary>
        /// Saves RA in the same 0x801C9598 slot used by _patch_card and _patch_card2. A nested call
        /// to any of these would overwrite the saved return address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _patch_card_info(CpuContext c, IMemory m)
        {

            // 0x800871F0: LUI AT, 0x801D
            c.At = 2149384192u;

            // 0x800871F4: SW RA, -0x6A68(AT)
            m.WriteU32(unchecked(c.At + 4294940056u), c.RA);

            // 0x800871F8: ADDIU T1, ZERO, 0x57
            c.T1 = unchecked(0u + 87u);

            // 0x800871FC: ADDIU T2, ZERO, 0xB0
            c.T2 = unchecked(0u + 176u);

            // 0x80087200: JALR T2
            c.RA = 2148036240u;
            // V0 from the service is treated as a table pointer. The word at its +0x16C is a base,
            // and the word at base+0x1988 is cleared.
            Dispatcher.Call(c, m, c.T2);

            // ADDIU T2, ZERO, 0x9
            c.T2 = unchecked(0u + 9u);

            // LW V0, 0x16C(V0)
            c.V0 = unchecked(m.ReadU32(unchecked(c.V0 + 364u)));

            // ADDIU V1, V0, 0x1988
            c.V1 = unchecked(c.V0 + 6536u);

            // SW ZERO, 0x0(V1)
            m.WriteU32(c.V1, 0u);

            // JAL 0x8008C908
            c.RA = 2148036264u;
            Dispatcher.Call(c, m, 2148059400u);

            // LUI RA, 0x801D
            c.RA = 2149384192u;

            // LW RA, -0x6A68(RA)
            c.RA = unchecked(m.ReadU32(unchecked(c.RA + 4294940056u)));
            return;
        }

        /// <summary>
        /// Loads the current halfword so the following routine can merge bits into it. The T0
        /// cleared here is overwritten with 0x28 before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80086EBC(CpuContext c, IMemory m)
        {

            // 0x80086EBC: LHU T7, 0xA(V1)
            c.T7 = unchecked((uint)m.ReadU16(unchecked(c.V1 + 10u)));

            // 0x80086EC0: OR T0, ZERO, ZERO
            c.T0 = unchecked(0u | 0u);

            // FALLTHROUGH

            gt2_sdk_patch_func0(c, m);
        }

        /// <summary>
        /// Read-modify-write of the halfword at V1+0xA. T7 must hold its old value, as
        /// entry_80086EBC loads it. Bits 0x12 are always set, and the ushort cast drops any bits of
        /// V0 above 15.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_sdk_patch_func0(CpuContext c, IMemory m)
        {

            // 0x80086EC4: OR T8, T7, V0
            c.T8 = unchecked(c.T7 | c.V0);

            // 0x80086EC8: ORI T9, T8, 0x12
            c.T9 = unchecked(c.T8 | 18u);

            // 0x80086ECC: SH T9, 0xA(V1)
            m.WriteU16(unchecked(c.V1 + 10u), unchecked((ushort)c.T9));

            // 0x80086ED0: ORI T0, ZERO, 0x28
            c.T0 = unchecked(0u | 40u);

            // A fixed delay of 40 passes. T0 starts at 0x28 and the loop stops when it reaches 0,
            // and interrupts are polled on each pass but the last.
            do
            {
                // 0x80086ED4: ADDIU T0, T0, -0x1
                c.T0 = unchecked(c.T0 + 4294967295u);

                // 0x80086ED8: BNE T0, ZERO, -0x4
                if(c.T0 != 0u) { Irq.Poll(c, m); continue; }
                break;
            } while (true);
        }

        /// <summary>
        /// Returns at once if bit 7 of the word at V1+0x1074 is clear. Otherwise it waits while bit
        /// 7 of the word at V1+0x1044 stays set, then calls through the word at 0x0000DFFC that
        /// _patch_card wrote. If that word was never written, the call goes wherever that memory
        /// points.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_sdk_patch_invoke_PATCH_AC(CpuContext c, IMemory m)
        {

            // 0x80086EF4: LW V0, 0x1074(V1)
            c.V0 = unchecked(m.ReadU32(unchecked(c.V1 + 4212u)));

            // 0x80086EF8: ANDI V0, V0, 0x80
            c.V0 = unchecked(c.V0 & 128u);

            // 0x80086EFC: BEQ V0, ZERO, 0x18
            if (c.V0 == 0u) { return; }

            do
            {
                // 0x80086F00: LW V0, 0x1044(V1)
                c.V0 = unchecked(m.ReadU32(unchecked(c.V1 + 4164u)));

                // 0x80086F04: ANDI V0, V0, 0x80
                c.V0 = unchecked(c.V0 & 128u);

                // 0x80086F08: BNE V0, ZERO, -0x8
                if(c.V0 != 0u) { Irq.Poll(c, m); continue; }
                // Each spin polls interrupts. A bit that only changes while interrupts are handled
                // would otherwise hold this loop forever.
                break;
            } while (true);

            // 0x80086F0C: LUI V0, 0x1
            c.V0 = 65536u;

            // 0x80086F10: LW V0, -0x2004(V0)
            c.V0 = unchecked(m.ReadU32(unchecked(c.V0 + 4294959100u)));

            // 0x80086F18: JALR V0
            // Unknown call target
            Dispatcher.Call(c, m, c.V0);
            return;
        }

        /// <summary>
        /// The target is 0xA0000000 - 0x2054 = 0x9FFFDFAC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80086F2C(CpuContext c, IMemory m)
        {

            // 0x80086F2C: LUI V0, 0xA000
            c.V0 = 2684420096u;

            // 0x80086F30: ADDIU V0, V0, -0x2054
            c.V0 = unchecked(c.V0 + 4294959020u);

            // 0x80086F38: JALR V0
            // Unknown call target
            Dispatcher.Call(c, m, c.V0);
            return;
        }

        /// <summary>
        /// The target is 0xA0000000 - 0x2080 = 0x9FFFDF80. Its low half, 0xDF80, is where
        /// _copy_memcard_patch writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80086F40(CpuContext c, IMemory m)
        {

            // 0x80086F40: LUI T0, 0xA000
            c.T0 = 2684420096u;

            // 0x80086F44: ADDIU T0, T0, -0x2080
            c.T0 = unchecked(c.T0 + 4294958976u);

            // FALLTHROUGH

            gt2_sdk_patch_func1(c, m);
        }

        /// <summary>
        /// On this path _patch_card saves RA = 0x80086F50, its own start address, as the return
        /// address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_sdk_patch_func1(CpuContext c, IMemory m)
        {

            // 0x80086F4C: JALR T0
            c.RA = 2148036432u;
            // Unknown call target
            Dispatcher.Call(c, m, c.T0);

            // FALLTHROUGH

            _patch_card(c, m);
        }

        /// <summary>
        /// Copies five words from 0x80086F2C up to 0x80086F40 into a block whose address is built
        /// from two table entries, then stores the address just past the copy at 0x0000DFFC.
        /// gt2_sdk_patch_invoke_PATCH_AC later loads that same word and calls through it, so this
        /// must run before it. The return address is kept at 0x801D0000 - 0x6A68 = 0x801C9598, not
        /// on the stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _patch_card(CpuContext c, IMemory m)
        {

            // 0x80086F50: LUI AT, 0x801D
            c.At = 2149384192u;

            // 0x80086F54: SW RA, -0x6A68(AT)
            m.WriteU32(unchecked(c.At + 4294940056u), c.RA);

            // 0x80086F58: JAL PadInit
            c.RA = 2148036452u;
            Dispatcher.Call(c, m, 2148059416u);

            // 0x80086F5C: ADDIU T1, ZERO, 0x56
            c.T1 = unchecked(0u + 86u);

            // 0x80086F60: ADDIU T2, ZERO, 0xB0
            c.T2 = unchecked(0u + 176u);

            // 0x80086F64: JALR T2
            c.RA = 2148036468u;
            // V0 after this call is used as a table base. The destination is (low half of word
            // +0x70) << 16 plus (low half of word +0x74) plus 0x28. For example, with 0x0000A000
            // and 0x00000E20 the copy starts at 0xA0000E48.
            Dispatcher.Call(c, m, c.T2);

            // 0x80086F68: LW V0, 0x18(V0)
            c.V0 = unchecked(m.ReadU32(unchecked(c.V0 + 24u)));

            // 0x80086F6C: LW V1, 0x70(V0)
            c.V1 = unchecked(m.ReadU32(unchecked(c.V0 + 112u)));

            // 0x80086F70: ANDI T1, V1, 0xFFFF
            c.T1 = unchecked(c.V1 & 65535u);

            // 0x80086F74: SLL T1, T1, 0x10
            c.T1 = unchecked(c.T1 << 16);

            // 0x80086F78: LW V1, 0x74(V0)
            c.V1 = unchecked(m.ReadU32(unchecked(c.V0 + 116u)));

            // 0x80086F7C: ANDI T2, V1, 0xFFFF
            c.T2 = unchecked(c.V1 & 65535u);

            // 0x80086F80: ADDU V1, T1, T2
            c.V1 = unchecked(c.T1 + c.T2);

            // 0x80086F84: ADDIU V0, V1, 0x28
            c.V0 = unchecked(c.V1 + 40u);

            // 0x80086F88: LUI T2, 0x8008
            c.T2 = 2148007936u;

            // 0x80086F8C: ADDIU T2, T2, 0x6F2C
            c.T2 = unchecked(c.T2 + 28460u);

            // 0x80086F90: LUI T1, 0x8008
            c.T1 = 2148007936u;

            // 0x80086F94: ADDIU T1, T1, 0x6F40
            c.T1 = unchecked(c.T1 + 28480u);

            // The end check runs after the source step but before the destination step, so exactly
            // (0x80086F40 - 0x80086F2C) / 4 = 5 words are copied. The bounds must differ by a
            // multiple of 4, or T2 never equals T1 and the loop runs on.
            do
            {
                // 0x80086F98: LW V1, 0x0(T2)
                c.V1 = unchecked(m.ReadU32(c.T2));

                // 0x80086F9C: SW V1, 0x0(V0)
                m.WriteU32(c.V0, c.V1);

                // 0x80086FA0: ADDIU T2, T2, 0x4
                c.T2 = unchecked(c.T2 + 4u);

                // 0x80086FA4: BEQ T2, T1, 0x8
                if(c.T2 == c.T1) { break; }

                // 0x80086FA8: ADDIU V0, V0, 0x4
                c.V0 = unchecked(c.V0 + 4u);
                // The poll lets pending interrupts run during the copy. It is skipped only on the
                // pass that breaks.
                Irq.Poll(c, m);
            } while (true);

            // 0x80086FB8: ADDIU V0, V0, 0x4
            c.V0 = unchecked(c.V0 + 4u);

            // 0x80086FBC: LUI AT, 0x1
            c.At = 65536u;

            // 0x80086FC0: SW V0, -0x2004(AT)
            m.WriteU32(unchecked(c.At + 4294959100u), c.V0);

            // 0x80086FC4: JAL 0x8008C908
            c.RA = 2148036564u;
            Dispatcher.Call(c, m, 2148059400u);

            // LUI RA, 0x801D
            c.RA = 2149384192u;

            // LW RA, -0x6A68(RA)
            c.RA = unchecked(m.ReadU32(unchecked(c.RA + 4294940056u)));
            return;
        }

        /// <summary>
        /// Like _patch_card, but it copies the five words 0x80086F40..0x80086F54 to consecutive
        /// words from (word at V0+0x16C)+0x9C8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _patch_card2(CpuContext c, IMemory m)
        {

            // 0x80086FDC: LUI AT, 0x801D
            c.At = 2149384192u;

            // 0x80086FE0: SW RA, -0x6A68(AT)
            m.WriteU32(unchecked(c.At + 4294940056u), c.RA);

            // 0x80086FE4: JAL PadInit
            c.RA = 2148036600u;
            Dispatcher.Call(c, m, 2148059416u);

            // 0x80086FE8: ADDIU T1, ZERO, 0x57
            c.T1 = unchecked(0u + 87u);

            // 0x80086FEC: ADDIU T2, ZERO, 0xB0
            c.T2 = unchecked(0u + 176u);

            // 0x80086FF0: JALR T2
            c.RA = 2148036616u;
            Dispatcher.Call(c, m, c.T2);

            // 0x80086FF4: LW V0, 0x16C(V0)
            c.V0 = unchecked(m.ReadU32(unchecked(c.V0 + 364u)));

            // 0x80086FF8: LW V1, 0x9C8(V0)
            c.V1 = unchecked(m.ReadU32(unchecked(c.V0 + 2504u)));

            // 0x80086FFC: LUI T2, 0x8008
            c.T2 = 2148007936u;

            // 0x80087000: ADDIU T2, T2, 0x6F40
            c.T2 = unchecked(c.T2 + 28480u);

            // 0x80087004: LUI T1, 0x8008
            c.T1 = 2148007936u;

            // 0x80087008: ADDIU T1, T1, 0x6F54
            c.T1 = unchecked(c.T1 + 28500u);

            do
            {
                // 0x8008700C: LW T0, 0x0(T2)
                c.T0 = unchecked(m.ReadU32(c.T2));

                // 0x80087010: SW T0, 0x9C8(V0)
                m.WriteU32(unchecked(c.V0 + 2504u), c.T0);

                // 0x80087014: ADDIU T2, T2, 0x4
                c.T2 = unchecked(c.T2 + 4u);

                // 0x80087018: BEQ T2, T1, 0x8
                if(c.T2 == c.T1) { break; }

                // 0x8008701C: ADDIU V0, V0, 0x4
                c.V0 = unchecked(c.V0 + 4u);
                Irq.Poll(c, m);
            } while (true);

            // 0x8008702C: ADDIU V0, V0, 0x4
            c.V0 = unchecked(c.V0 + 4u);

            // 0x80087030: JAL 0x8008C908
            c.RA = 2148036676u;
            Dispatcher.Call(c, m, 2148059400u);

            // LUI RA, 0x801D
            c.RA = 2149384192u;

            // LW RA, -0x6A68(RA)
            c.RA = unchecked(m.ReadU32(unchecked(c.RA + 4294940056u)));
            return;
        }

        /// <summary>
        /// Copies the 28 words from 0x80086EBC, where entry_80086EBC starts, up to 0x80086F2C into
        /// 0xDF80..0xDFEC. V0 then points one word past the copy, at 0xDFF0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _copy_memcard_patch(CpuContext c, IMemory m)
        {

            // The destination is a fixed low address, not taken from any register.
            c.V0 = 57216u;

            // 0x800871BC: LUI T2, 0x8008
            c.T2 = 2148007936u;

            // 0x800871C0: ADDIU T2, T2, 0x6EBC
            c.T2 = unchecked(c.T2 + 28348u);

            // 0x800871C4: LUI T1, 0x8008
            c.T1 = 2148007936u;

            // 0x800871C8: ADDIU T1, T1, 0x6F2C
            c.T1 = unchecked(c.T1 + 28460u);

            do
            {
                // 0x800871CC: LW V1, 0x0(T2)
                c.V1 = unchecked(m.ReadU32(c.T2));

                // 0x800871D0: SW V1, 0x0(V0)
                m.WriteU32(c.V0, c.V1);

                // 0x800871D4: ADDIU T2, T2, 0x4
                c.T2 = unchecked(c.T2 + 4u);

                // 0x800871D8: BEQ T2, T1, 0x8
                if(c.T2 == c.T1) { break; }

                // 0x800871DC: ADDIU V0, V0, 0x4
                c.V0 = unchecked(c.V0 + 4u);
                Irq.Poll(c, m);
            } while (true);

            // 0x800871EC: ADDIU V0, V0, 0x4
            c.V0 = unchecked(c.V0 + 4u);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StartCARD2(CpuContext c, IMemory m)
        {

            // 0x80087114: ADDIU T2, ZERO, 0xB0
            c.T2 = unchecked(0u + 176u);

            // 0x80087118: ADDIU T1, ZERO, 0x4B
            c.T1 = unchecked(0u + 75u);

            // 0x8008711C: JALR T2
            // Unknown call target
            Dispatcher.Call(c, m, c.T2);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StopCARD2(CpuContext c, IMemory m)
        {

            // 0x8008713C: ADDIU T2, ZERO, 0xB0
            c.T2 = unchecked(0u + 176u);

            // 0x80087140: ADDIU T1, ZERO, 0x4C
            c.T1 = unchecked(0u + 76u);

            // 0x80087144: JALR T2
            // Unknown call target
            Dispatcher.Call(c, m, c.T2);
            return;
        }

        /// <summary>
        /// Keeps its return address at 0x801C95A8, 16 bytes above the slot the patch routines
        /// share. Calling one of them from inside this routine does not overwrite it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _ExitCard(CpuContext c, IMemory m)
        {

            // 0x80087168: LUI AT, 0x801D
            c.At = 2149384192u;

            // 0x8008716C: SW RA, -0x6A58(AT)
            m.WriteU32(unchecked(c.At + 4294940072u), c.RA);

            // 0x80087170: JAL PadInit
            c.RA = 2148036808u;
            Dispatcher.Call(c, m, 2148059416u);

            // 0x80087174: ADDIU T1, ZERO, 0x56
            c.T1 = unchecked(0u + 86u);

            // 0x80087178: ADDIU T2, ZERO, 0xB0
            c.T2 = unchecked(0u + 176u);

            // 0x8008717C: JALR T2
            c.RA = 2148036824u;
            Dispatcher.Call(c, m, c.T2);

            // 0x80087180: LW V0, 0x18(V0)
            c.V0 = unchecked(m.ReadU32(unchecked(c.V0 + 24u)));

            // 0x80087184: LUI T2, 0x8008
            c.T2 = 2148007936u;

            // 0x80087188: ADDIU T2, T2, 0x7128
            c.T2 = unchecked(c.T2 + 28968u);

            // 0x8008718C: LUI T1, 0x8008
            c.T1 = 2148007936u;

            // 0x80087190: ADDIU T1, T1, 0x7134
            c.T1 = unchecked(c.T1 + 28980u);

            // Copies the three words 0x80087128..0x80087134, which start at entry_80087128, to
            // offset +0x70 of the table found at V0+0x18. This is the same field _patch_card reads
            // the high half of its destination from.
            do
            {
                // 0x80087194: LW V1, 0x0(T2)
                c.V1 = unchecked(m.ReadU32(c.T2));

                // 0x80087198: SW V1, 0x70(V0)
                m.WriteU32(unchecked(c.V0 + 112u), c.V1);

                // 0x8008719C: ADDIU T2, T2, 0x4
                c.T2 = unchecked(c.T2 + 4u);

                // 0x800871A0: BEQ T2, T1, 0x8
                if(c.T2 == c.T1) { break; }

                // 0x800871A4: ADDIU V0, V0, 0x4
                c.V0 = unchecked(c.V0 + 4u);
                Irq.Poll(c, m);
            } while (true);

            // 0x800871B4: ADDIU V0, V0, 0x4
            c.V0 = unchecked(c.V0 + 4u);

            // 0x800871B8: JAL 0x8008C908
            c.RA = 2148036876u;
            Dispatcher.Call(c, m, 2148059400u);

            // 0x800871BC: JAL 0x8008C948
            c.RA = 2148036884u;
            Dispatcher.Call(c, m, 2148059464u);

            // LUI RA, 0x801D
            c.RA = 2149384192u;

            // LW RA, -0x6A58(RA)
            c.RA = unchecked(m.ReadU32(unchecked(c.RA + 4294940072u)));
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80087128(CpuContext c, IMemory m)
        {

            // 0x8008712C: J _new_card
            _new_card(c, m);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80087134(CpuContext c, IMemory m)
        {

            // 0x80087138: J _new_card
            _new_card(c, m);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _new_card(CpuContext c, IMemory m)
        {

            // 0x8008713C: ADDIU T2, ZERO, 0xB0
            c.T2 = unchecked(0u + 176u);

            // 0x80087140: ADDIU T1, ZERO, 0x50
            c.T1 = unchecked(0u + 80u);

            // 0x80087144: JALR T2
            // Unknown call target
            Dispatcher.Call(c, m, c.T2);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PadInitDirect(CpuContext c, IMemory m)
        {

            LibPad.PadInitDirect(c, m);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PadStartCom(CpuContext c, IMemory m)
        {

            LibPad.PadStartCom(c, m);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PadStopCom(CpuContext c, IMemory m)
        {

            LibPad.PadStopCom(c, m);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PadGetState(CpuContext c, IMemory m)
        {

            LibPad.PadGetState(c, m);
            return;
        }

        /// <summary>
        /// Runs the tail of a caller's 24-byte frame, with RA at +0x10.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PDENT2_OBJ_B8(CpuContext c, IMemory m)
        {

            // 0x8008750C: LBU V0, 0x49(V1)
            c.V0 = unchecked((uint)m.ReadU8(unchecked(c.V1 + 73u)));
            PDENT2_OBJ_BC(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PDENT2_OBJ_BC(CpuContext c, IMemory m)
        {

            // 0x8008751C: LW RA, 0x10(SP)
            c.RA = unchecked(m.ReadU32(unchecked(c.SP + 16u)));

            // 0x80087520: ADDIU SP, SP, 0x18
            c.SP = unchecked(c.SP + 24u);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PadInfoAct(CpuContext c, IMemory m)
        {

            LibPad.PadInfoAct(c, m);
            return;
        }

        /// <summary>
        /// These five routines each read one byte, at offsets 0 to 4 of V1, and continue at
        /// 0x80087498.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PDENT4_OBJ_80(CpuContext c, IMemory m)
        {

            // 0x80087580: LBU V0, 0x0(V1)
            c.V0 = unchecked((uint)m.ReadU8(c.V1));
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148037784u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PDENT4_OBJ_8C(CpuContext c, IMemory m)
        {

            // 0x8008758C: LBU V0, 0x1(V1)
            c.V0 = unchecked((uint)m.ReadU8(unchecked(c.V1 + 1u)));
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148037784u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PDENT4_OBJ_98(CpuContext c, IMemory m)
        {

            // 0x80087598: LBU V0, 0x2(V1)
            c.V0 = unchecked((uint)m.ReadU8(unchecked(c.V1 + 2u)));
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148037784u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PDENT4_OBJ_A4(CpuContext c, IMemory m)
        {

            // 0x800875A4: LBU V0, 0x3(V1)
            c.V0 = unchecked((uint)m.ReadU8(unchecked(c.V1 + 3u)));
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148037784u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PDENT4_OBJ_B0(CpuContext c, IMemory m)
        {

            // 0x800875B0: LBU V0, 0x4(V1)
            c.V0 = unchecked((uint)m.ReadU8(unchecked(c.V1 + 4u)));
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148037784u);
        }

        /// <summary>
        /// Returns 0 in V0 through the shared epilogue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80087494(CpuContext c, IMemory m)
        {

            c.V0 = unchecked(0u | 0u);

            // 0x800874AC: J PDENT4_OBJ_C0
            PDENT4_OBJ_C0(c, m);
            return;
        }

        /// <summary>
        /// Unwinds a 32-byte frame with S0 at +0x10, S1 at +0x14 and RA at +0x18.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PDENT4_OBJ_C0(CpuContext c, IMemory m)
        {

            // 0x800874C0: LW RA, 0x18(SP)
            c.RA = unchecked(m.ReadU32(unchecked(c.SP + 24u)));

            // 0x800874C4: LW S1, 0x14(SP)
            c.S1 = unchecked(m.ReadU32(unchecked(c.SP + 20u)));

            // 0x800874C8: LW S0, 0x10(SP)
            c.S0 = unchecked(m.ReadU32(unchecked(c.SP + 16u)));

            // 0x800874CC: ADDIU SP, SP, 0x20
            c.SP = unchecked(c.SP + 32u);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PadSetAct(CpuContext c, IMemory m)
        {

            LibPad.PadSetAct(c, m);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PadSetActAlign(CpuContext c, IMemory m)
        {

            LibPad.PadSetActAlign(c, m);
            return;
        }

        /// <summary>
        /// Passes A0 through unchanged, with A1 = 0x4D, A2 = the word at A0+0x20 and A3 = 6, to
        /// 0x800881DC. RA is saved at +0x10 because the call replaces it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PDCMD2_OBJ_7C(CpuContext c, IMemory m)
        {

            // 0x800878FC: ADDIU SP, SP, -0x18
            c.SP = unchecked(c.SP + 4294967272u);

            // 0x80087900: ADDIU A1, ZERO, 0x4D
            c.A1 = unchecked(0u + 77u);
            m.WriteU32(unchecked(c.SP + 16u), c.RA);

            // 0x80087904: LW A2, 0x20(A0)
            c.A2 = unchecked(m.ReadU32(unchecked(c.A0 + 32u)));

            // 0x80087908: ADDIU A3, ZERO, 0x6
            c.A3 = unchecked(0u + 6u);

            // 0x8008790C: JAL 0x800881DC
            c.RA = 2148038028u;
            Dispatcher.Call(c, m, 2148041180u);

            // LW RA, 0x10(SP)
            c.RA = unchecked(m.ReadU32(unchecked(c.SP + 16u)));

            // ADDIU SP, SP, 0x18
            c.SP = unchecked(c.SP + 24u);
            return;
        }

        /// <summary>
        /// For each entry index T0 below the count at A0+0xE9, counts how many of the six bytes at
        /// the word at A0+0x20 equal T0. It then marks slots in A0+0x5D.. with 0xFF while that
        /// count stays below the entry's limit. With a zero count it goes to 0x80087654, which
        /// stores 0xFE at A0+0x46 and returns V0 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PDCMD2_OBJ_A4(CpuContext c, IMemory m)
        {

            // 0x800878A4: LBU V0, 0xE9(A0)
            c.V0 = unchecked((uint)m.ReadU8(unchecked(c.A0 + 233u)));

            // 0x800878AC: BEQ V0, ZERO, 0x98
            if(c.V0 == 0u)
            {
                c.T0 = unchecked(0u | 0u);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148038228u);
                return;
            }

            // 0x800878B0: OR T0, ZERO, ZERO
            c.T0 = unchecked(0u | 0u);

            // 0x800878B4: ADDIU T3, ZERO, 0xFF
            c.T3 = unchecked(0u + 255u);

            // 0x800878B8: OR T2, ZERO, ZERO
            c.T2 = unchecked(0u | 0u);

            // 0x800878BC: LW A1, 0x20(A0)
            c.A1 = unchecked(m.ReadU32(unchecked(c.A0 + 32u)));

            // 0x800878C0: OR A3, ZERO, ZERO
            c.A3 = unchecked(0u | 0u);

            // 0x800878C4: ADDIU V1, ZERO, 0x5
            c.V1 = unchecked(0u + 5u);

            // V1 runs 5 down to -1, so exactly six bytes are examined. A3 ends as the number of
            // bytes equal to T0.
            do
            {
                // 0x800878C8: LBU V0, 0x0(A1)
                c.V0 = unchecked((uint)m.ReadU8(c.A1));

                // 0x800878D0: BNE V0, T0, 0x4
                if(c.V0 != c.T0)
                {
                    // 0x800878D4: ADDIU A1, A1, 0x1
                    c.A1 = unchecked(c.A1 + 1u);
                }
                else
                {
                    c.A1 = unchecked(c.A1 + 1u);

                    // 0x800878DC: ADDIU A3, A3, 0x1
                    c.A3 = unchecked(c.A3 + 1u);
                }

                // ADDIU V1, V1, -0x1
                c.V1 = unchecked(c.V1 + 4294967295u);

                if(unchecked((int)c.V1) < 0) { break; }
                Irq.Poll(c, m);
            } while (true);

            // 0x800878E8: LW V0, 0x4(A0)
            c.V0 = unchecked(m.ReadU32(unchecked(c.A0 + 4u)));

            // 0x800878F0: ADDU V0, T2, V0
            c.V0 = unchecked(c.T2 + c.V0);

            // 0x800878F4: LBU T1, 0x2(V0)
            c.T1 = unchecked((uint)m.ReadU8(unchecked(c.V0 + 2u)));

            // 0x80087900: LW A1, 0x20(A0)
            c.A1 = unchecked(m.ReadU32(unchecked(c.A0 + 32u)));

            // 0x800878FC: BEQ T1, ZERO, 0x10
            if(c.T1 != 0u)
            {
                // 0x80087904: OR V1, ZERO, ZERO
                c.V1 = unchecked(0u | 0u);
            }
            else
            {
                // A limit byte of 0 at table+T2+2 is treated as 1. Table entries are 5 bytes apart
                // because T2 advances by 5 per entry.
                c.V1 = unchecked(0u | 0u);
                c.T1 = unchecked(0u + 1u);
            }

            c.A2 = unchecked(c.A0 | 0u);
            c.V0 = unchecked((uint)m.ReadU8(c.A1));
            if(c.V0 != c.T0)
            {
                c.A1 = unchecked(c.A1 + 1u);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148038192u);
                return;
            }

            c.A1 = unchecked(c.A1 + 1u);
            // Signed compare. For example, with a limit of 2 and only one slot holding T0, A3 = 1
            // < 2, so that slot gets 0xFF and A3 drops to 0.
            c.V0 = unchecked((int)c.A3) < unchecked((int)c.T1) ? 1u : 0u;
            if(c.V0 != 0u)
            {
                m.WriteU8(unchecked(c.A2 + 93u), unchecked((byte)c.T3));
                c.A3 = unchecked(c.A3 + 4294967295u);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148038192u);
                return;
            }

            // Once the limit is met, matching slots get T0 itself instead of 0xFF.
            m.WriteU8(unchecked(c.A2 + 93u), unchecked((byte)c.T0));
            PDCMD2_OBJ_138(c, m);
        }

        /// <summary>
        /// Restarts the six-byte count for the next entry index. The jump back here comes from
        /// PDCMD2_OBJ_138.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800875B4(CpuContext c, IMemory m)
        {

            // 0x800875B4: LW A1, 0x20(A0)
            c.A1 = unchecked(m.ReadU32(unchecked(c.A0 + 32u)));

            // 0x800875B8: OR A3, ZERO, ZERO
            c.A3 = unchecked(0u | 0u);

            // 0x800875BC: ADDIU V1, ZERO, 0x5
            c.V1 = unchecked(0u + 5u);

            do
            {
                // 0x800875C0: LBU V0, 0x0(A1)
                c.V0 = unchecked((uint)m.ReadU8(c.A1));

                // 0x800875C8: BNE V0, T0, 0x4
                if(c.V0 != c.T0)
                {
                    // 0x800875CC: ADDIU A1, A1, 0x1
                    c.A1 = unchecked(c.A1 + 1u);
                }
                else
                {
                    c.A1 = unchecked(c.A1 + 1u);

                    // 0x800875D4: ADDIU A3, A3, 0x1
                    c.A3 = unchecked(c.A3 + 1u);
                }

                // ADDIU V1, V1, -0x1
                c.V1 = unchecked(c.V1 + 4294967295u);

                if(unchecked((int)c.V1) < 0) { break; }
                Irq.Poll(c, m);
            } while (true);

            // 0x800875E0: LW V0, 0x4(A0)
            c.V0 = unchecked(m.ReadU32(unchecked(c.A0 + 4u)));

            // 0x800875E8: ADDU V0, T2, V0
            c.V0 = unchecked(c.T2 + c.V0);

            // 0x800875EC: LBU T1, 0x2(V0)
            c.T1 = unchecked((uint)m.ReadU8(unchecked(c.V0 + 2u)));

            // 0x800875F8: LW A1, 0x20(A0)
            c.A1 = unchecked(m.ReadU32(unchecked(c.A0 + 32u)));

            // 0x800875F4: BEQ T1, ZERO, 0x10
            if(c.T1 != 0u)
            {
                // 0x800875FC: OR V1, ZERO, ZERO
                c.V1 = unchecked(0u | 0u);
            }
            else
            {
                c.V1 = unchecked(0u | 0u);
                c.T1 = unchecked(0u + 1u);
            }

            c.A2 = unchecked(c.A0 | 0u);
            c.V0 = unchecked((uint)m.ReadU8(c.A1));
            if(c.V0 != c.T0)
            {
                c.A1 = unchecked(c.A1 + 1u);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148038192u);
                return;
            }

            c.A1 = unchecked(c.A1 + 1u);
            c.V0 = unchecked((int)c.A3) < unchecked((int)c.T1) ? 1u : 0u;
            if(c.V0 != 0u)
            {
                m.WriteU8(unchecked(c.A2 + 93u), unchecked((byte)c.T3));
                c.A3 = unchecked(c.A3 + 4294967295u);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148038192u);
                return;
            }

            m.WriteU8(unchecked(c.A2 + 93u), unchecked((byte)c.T0));
            PDCMD2_OBJ_138(c, m);
        }

        /// <summary>
        /// Handles one slot, at A1 and A2+0x5D. Slots whose byte differs from T0 go to 0x80087630
        /// without a write in this code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80087604(CpuContext c, IMemory m)
        {

            // 0x80087604: LBU V0, 0x0(A1)
            c.V0 = unchecked((uint)m.ReadU8(c.A1));

            // 0x8008760C: BNE V0, T0, 0x4
            if(c.V0 != c.T0)
            {
                // 0x80087610: ADDIU A1, A1, 0x1
                c.A1 = unchecked(c.A1 + 1u);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148038192u);
                return;
            }

            c.A1 = unchecked(c.A1 + 1u);
            c.V0 = unchecked((int)c.A3) < unchecked((int)c.T1) ? 1u : 0u;
            if(c.V0 != 0u)
            {
                m.WriteU8(unchecked(c.A2 + 93u), unchecked((byte)c.T3));
                c.A3 = unchecked(c.A3 + 4294967295u);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148038192u);
                return;
            }

            m.WriteU8(unchecked(c.A2 + 93u), unchecked((byte)c.T0));
            PDCMD2_OBJ_138(c, m);
        }

        /// <summary>
        /// V1 is the slot index 0..5. Below 6 it moves to the next slot at 0x80087604. After the
        /// sixth slot it moves to the next entry at 0x800875B4, and when T0 reaches the count it
        /// stores 0xFE at A0+0x46 and returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PDCMD2_OBJ_138(CpuContext c, IMemory m)
        {

            // ADDIU V1, V1, 0x1
            c.V1 = unchecked(c.V1 + 1u);

            // SLTI V0, V1, 0x6
            c.V0 = unchecked((int)c.V1) < 6 ? 1u : 0u;

            if(c.V0 != 0u)
            {
                // ADDIU A2, A2, 0x1
                c.A2 = unchecked(c.A2 + 1u);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148038148u);
                return;
            }

            c.A2 = unchecked(c.A2 + 1u);
            c.V0 = unchecked((uint)m.ReadU8(unchecked(c.A0 + 233u)));
            c.T0 = unchecked(c.T0 + 1u);
            c.V0 = unchecked((int)c.T0) < unchecked((int)c.V0) ? 1u : 0u;
            if(c.V0 != 0u)
            {
                c.T2 = unchecked(c.T2 + 5u);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148038068u);
                return;
            }

            c.T2 = unchecked(c.T2 + 5u);
            c.V0 = unchecked(0u + 254u);
            m.WriteU8(unchecked(c.A0 + 70u), unchecked((byte)c.V0));
            c.V0 = unchecked(0u | 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80087654(CpuContext c, IMemory m)
        {

            // 0x80087654: ADDIU V0, ZERO, 0xFE
            c.V0 = unchecked(0u + 254u);

            // 0x8008765C: SB V0, 0x46(A0)
            m.WriteU8(unchecked(c.A0 + 70u), unchecked((byte)c.V0));

            c.V0 = unchecked(0u | 0u);
        }

        /// <summary>
        /// Returns 1 only if bit 0 is set in both the word at +4 and the word at +0 of the block
        /// pointed to by 0x800A7710. Otherwise it returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _padIsVsync(CpuContext c, IMemory m)
        {

            // 0x800877B0: LUI V1, 0x800A
            c.V1 = 2148139008u;

            // 0x800877B4: LW V1, 0x7710(V1)
            c.V1 = unchecked(m.ReadU32(unchecked(c.V1 + 30480u)));

            // 0x800877B8: ADDIU SP, SP, -0x18
            c.SP = unchecked(c.SP + 4294967272u);
            // RA is saved because the optional hook call below replaces it.
            m.WriteU32(unchecked(c.SP + 16u), c.RA);

            // 0x800877BC: LW V0, 0x4(V1)
            c.V0 = unchecked(m.ReadU32(unchecked(c.V1 + 4u)));

            // 0x800877C0: ANDI V0, V0, 0x1
            c.V0 = unchecked(c.V0 & 1u);

            // 0x800877C4: BEQ V0, ZERO, 0x28
            if(c.V0 == 0u)
            {
                // 0x800877C8: OR V0, ZERO, ZERO
                c.V0 = unchecked(0u | 0u);
            }
            else
            {
                c.V0 = unchecked(0u | 0u);

                // 0x800877CC: LW V0, 0x0(V1)
                c.V0 = unchecked(m.ReadU32(c.V1));

                // 0x800877D0: ANDI V0, V0, 0x1
                c.V0 = unchecked(c.V0 & 1u);

                // 0x800877D4: BEQ V0, ZERO, 0x18
                if(c.V0 == 0u)
                {
                    // 0x800877D8: OR V0, ZERO, ZERO
                    c.V0 = unchecked(0u | 0u);
                }
                else
                {
                    c.V0 = unchecked(0u | 0u);

                    // 0x800877DC: LUI V0, 0x800A
                    c.V0 = 2148139008u;

                    // LW V0, 0x76C4(V0)
                    c.V0 = unchecked(m.ReadU32(unchecked(c.V0 + 30404u)));

                    // The hook word at 0x800A76C4 is called only when nonzero. V0 is 1 either way
                    // once both bits are set.
                    if(c.V0 != 0u)
                    {
                        // 0x800877E8: JALR V0
                        c.RA = 2148038332u;
                        Dispatcher.Call(c, m, c.V0);
                    }

                    c.V0 = unchecked(0u + 1u);
                }
            }

            // LW RA, 0x10(SP)
            c.RA = unchecked(m.ReadU32(unchecked(c.SP + 16u)));

            // ADDIU SP, SP, 0x18
            c.SP = unchecked(c.SP + 24u);
            return;
        }
    }
}
