/*
 * Runs translated routines on a shared CpuContext register file and IMemory, and they call one
 * another through Dispatcher.Call with RA set to the return address each call expects. The arcade
 * wrapper runs its _Impl only when a PreHook allows it. _Impl runs setup calls on a stack buffer,
 * waits on a polling routine, then picks one of five actions from a byte-indexed jump table. One
 * action copies a 724-byte block at 2149318656 + 13136, the block whose offsets 448, 580 and 712
 * entry_80011514_gt2_03 fills from a stack buffer before it pops a 376-byte frame. The other
 * routines copy a 788-byte record, build four-corner records and write a value as decimal ASCII
 * digits.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Expects SP, FP, S2 and V0 to be set by the code that enters it. It copies one 132-byte stack
    /// buffer to three places and fills a header and a per-entry table at 2149318656 + 12784. It
    /// then restores S0–S7, FP and RA from the frame and pops its 376 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011514_gt2_03(CpuContext c, IMemory m)
    {
        // The destination is 28 bytes past the incoming V0. Each pass copies 16 bytes and the loop
        // stops when V1 reaches SP+160, so 128 bytes go in 8 passes.
        c.V0 = c.V0 + 28u;
        c.V1 = c.SP + 32u;
        c.A0 = c.SP + 160u;
        while (true)
        {
            c.T2 = m.ReadU32(c.V1);
            c.T3 = m.ReadU32(c.V1 + 4u);
            c.T4 = m.ReadU32(c.V1 + 8u);
            c.T5 = m.ReadU32(c.V1 + 12u);
            m.WriteU32(c.V0, c.T2);
            m.WriteU32(c.V0 + 4u, c.T3);
            m.WriteU32(c.V0 + 8u, c.T4);
            m.WriteU32(c.V0 + 12u, c.T5);
            c.V1 = c.V1 + 16u;
            if (c.V1 == c.A0) break;
            c.V0 = c.V0 + 16u;
            Irq.Poll(c, m);
        }
        // V0 advances only when the loop continues, so after the break it still points at the last
        // 16-byte chunk. Adding 16 puts the trailing word right after it, for 132 bytes (33 words)
        // in all.
        c.V0 = c.V0 + 16u;
        c.T1 = m.ReadU32(c.V1);
        m.WriteU32(c.V0, c.T1);
        // The second copy of the same buffer goes to base + 13136 + 448 and the third goes to base
        // + 13136 + 580. Since 580 − 448 = 132, the two copies sit back to back.
        c.V0 = 2149318656u;
        c.V0 = c.V0 + 13136u;
        c.V0 = c.V0 + 448u;
        c.V1 = c.SP + 32u;
        c.A0 = c.SP + 160u;
        while (true)
        {
            c.T5 = m.ReadU32(c.V1);
            c.T1 = m.ReadU32(c.V1 + 4u);
            c.T2 = m.ReadU32(c.V1 + 8u);
            c.T3 = m.ReadU32(c.V1 + 12u);
            m.WriteU32(c.V0, c.T5);
            m.WriteU32(c.V0 + 4u, c.T1);
            m.WriteU32(c.V0 + 8u, c.T2);
            m.WriteU32(c.V0 + 12u, c.T3);
            c.V1 = c.V1 + 16u;
            if (c.V1 == c.A0) break;
            c.V0 = c.V0 + 16u;
            Irq.Poll(c, m);
        }
        c.V0 = c.V0 + 16u;
        c.T4 = m.ReadU32(c.V1);
        m.WriteU32(c.V0, c.T4);
        c.V0 = 2149318656u;
        c.V0 = c.V0 + 13136u;
        c.V0 = c.V0 + 580u;
        c.V1 = c.SP + 32u;
        c.A0 = c.SP + 160u;
        while (true)
        {
            c.T3 = m.ReadU32(c.V1);
            c.T4 = m.ReadU32(c.V1 + 4u);
            c.T5 = m.ReadU32(c.V1 + 8u);
            c.T1 = m.ReadU32(c.V1 + 12u);
            m.WriteU32(c.V0, c.T3);
            m.WriteU32(c.V0 + 4u, c.T4);
            m.WriteU32(c.V0 + 8u, c.T5);
            m.WriteU32(c.V0 + 12u, c.T1);
            c.V1 = c.V1 + 16u;
            if (c.V1 == c.A0) break;
            c.V0 = c.V0 + 16u;
            Irq.Poll(c, m);
        }
        c.V0 = c.V0 + 16u;
        // S0 = base + 12798 goes to 0x8008CEDC in A0, with FP+184 in A1. After the call S0 is
        // reused as the base for the header below.
        c.S0 = 2149318656u;
        c.S0 = c.S0 + 12798u;
        c.A0 = c.S0;
        c.A1 = c.FP + 184u;
        c.T2 = m.ReadU32(c.V1);
        m.WriteU32(c.V0, c.T2);
        // The word from SP+312 goes to base + 13848, which is 13136 + 712, right where the third
        // copy ends (580 + 132 = 712).
        c.T1 = m.ReadU32(c.SP + 312u);
        c.V0 = 2149318656u;
        m.WriteU32(c.V0 + 13848u, c.T1);
        c.RA = 2147554832u;
        Dispatcher.Call(c, m, 0x8008CEDCu);
        c.S3 = 0u;
        // The header at S1 = S0 − 14 gets the word at SP+376 at +0, the word at SP+380 at +4, the
        // halfword at FP+716 at +8, the sign-extended byte at FP+2 at +10 and the count byte at
        // S2+90 at +12. Offsets 376 and 380 lie just past this 376-byte frame.
        c.V1 = c.S0 - 14u;
        c.V0 = m.ReadU16(c.FP + 716u);
        c.S1 = c.V1;
        m.WriteU16(c.V1 + 8u, (ushort)c.V0);
        c.V0 = m.ReadU8(c.FP + 2u);
        c.T2 = m.ReadU32(c.SP + 376u);
        // Shifting left 24 and then arithmetically right 24 sign-extends the byte, so 0xFF becomes
        // −1 while 0x7F stays 127.
        c.V0 = c.V0 << 24;
        m.WriteU32(c.S0 - 14u, c.T2);
        c.T3 = m.ReadU32(c.SP + 380u);
        c.V0 = (uint)((int)c.V0 >> 24);
        m.WriteU32(c.S1 + 4u, c.T3);
        m.WriteU16(c.S1 + 10u, (ushort)c.V0);
        c.V0 = m.ReadU8(c.S2 + 90u);
        // S4 is the offset of the current entry inside the S2 structure. It starts at 92 and steps
        // by 208, so entry n begins at S2 + 92 + 208n; entry 2 is at +508.
        c.S4 = 92u;
        m.WriteU16(c.S1 + 12u, (ushort)c.V0);
        // S3 runs from 0 while it is below the byte at S2+90, which is re-read on every pass and
        // compared as signed. A count of zero writes no entries.
        while (true)
        {
            c.V0 = m.ReadU8(c.S2 + 90u);
            c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V1 = c.S2 + c.S4;
                break;
            }
            c.V1 = c.S2 + c.S4;
            // The entry's byte at +141 picks a slot at S1 + slot*8. The loop writes a word at
            // slot+80 and a halfword at slot+84, so slot 3 writes S1+104 and S1+108.
            c.S0 = m.ReadU8(c.V1 + 141u);
            // Entries 0 and 1 can take their data from another record. If the flag word at SP+316
            // (entry 0) or SP+320 (entry 1) is nonzero, the pointer at SP+324 or SP+328 supplies
            // its words at +140 and +4. Otherwise, and for every later entry, the entry's own
            // words at +0 and +4 are used.
            if (c.S3 == 0u)
            {
                c.V0 = 1u;
            }
            else
            {
                c.V0 = 1u;
                if (c.S3 == c.V0)
                    goto L0;
                c.S0 = c.S0 << 3;
                goto L2;
            }
            c.T4 = m.ReadU32(c.SP + 316u);
            if (c.T4 == 0u)
                goto L1;
            c.T5 = m.ReadU32(c.SP + 324u);
            c.S0 = c.S0 << 3;
            c.V0 = m.ReadU32(c.T5 + 140u);
            c.S0 = c.S0 + c.S1;
            m.WriteU32(c.S0 + 80u, c.V0);
            c.A0 = m.ReadU32(c.T5 + 140u);
            c.A1 = m.ReadU32(c.T5 + 4u);
            goto L3;
            L0:
            c.T1 = m.ReadU32(c.SP + 320u);
            if (c.T1 != 0u)
            {
                c.T2 = m.ReadU32(c.SP + 328u);
                c.S0 = c.S0 << 3;
                c.V0 = m.ReadU32(c.T2 + 140u);
                c.S0 = c.S0 + c.S1;
                m.WriteU32(c.S0 + 80u, c.V0);
                c.A0 = m.ReadU32(c.T2 + 140u);
                c.A1 = m.ReadU32(c.T2 + 4u);
                goto L3;
            }
            L1: ;
            c.S0 = c.S0 << 3;
            L2:
            c.V0 = m.ReadU32(c.V1);
            c.S0 = c.S0 + c.S1;
            m.WriteU32(c.S0 + 80u, c.V0);
            c.A0 = m.ReadU32(c.V1);
            c.A1 = m.ReadU32(c.V1 + 4u);
            L3: ;
            c.S4 = c.S4 + 208u;
            c.RA = 2147555080u;
            // 0x80060D28 receives the chosen pair in A0 and A1. The low 16 bits of the V0 it
            // returns go to slot+84.
            Dispatcher.Call(c, m, 0x80060D28u);
            m.WriteU16(c.S0 + 84u, (ushort)c.V0);
            c.S3 = c.S3 + 1u;
            Irq.Poll(c, m);
        }
        // The word at FP+720 is read before FP is restored, and it is stored at base + 13120. The
        // saved registers come from SP+336..372 before SP is popped by 376.
        c.V1 = m.ReadU32(c.FP + 720u);
        c.RA = m.ReadU32(c.SP + 372u);
        c.FP = m.ReadU32(c.SP + 368u);
        c.S7 = m.ReadU32(c.SP + 364u);
        c.S6 = m.ReadU32(c.SP + 360u);
        c.S5 = m.ReadU32(c.SP + 356u);
        c.S4 = m.ReadU32(c.SP + 352u);
        c.S3 = m.ReadU32(c.SP + 348u);
        c.S2 = m.ReadU32(c.SP + 344u);
        c.S1 = m.ReadU32(c.SP + 340u);
        c.S0 = m.ReadU32(c.SP + 336u);
        c.V0 = 2149318656u;
        m.WriteU32(c.V0 + 13120u, c.V1);
        c.SP = c.SP + 376u;
    }

    // ovr3 arcade main / entrypoint_run_menus_then_load_chosen_overlay
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr3_arcade_entrypoint_run_menus_then_load_chosen_overlay(CpuContext c, IMemory m)
    {
        // When PreHook.Run returns false the body is skipped, so no frame is built and none of the
        // calls below happen.
        if (!PreHook.Run(GT2Port.Multiplayer.ArcadeOrder.ArcadeEntered, c, m)) return;
        gt2_ovr3_arcade_entrypoint_run_menus_then_load_chosen_overlay_Impl(c, m);
    }

    // ovr3 arcade main / entrypoint_run_menus_then_load_chosen_overlay
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr3_arcade_entrypoint_run_menus_then_load_chosen_overlay_Impl(CpuContext c, IMemory m)
    {
        // The 1240-byte frame holds RA at +1236, S0 at +1232, a word slot at +1224 used by one
        // branch, and a buffer from SP+16 that is handed to the menu routines.
        c.SP = c.SP - 1240u;
        m.WriteU32(c.SP + 1236u, c.RA);
        m.WriteU32(c.SP + 1232u, c.S0);
        c.RA = 2147555168u;
        Dispatcher.Call(c, m, 0x80011954u);
        // The same SP+16 buffer goes to 0x80013B7C, to 0x80013BD8 (with a fixed address in A1), to
        // the polling call and to 0x80013BB0, so these calls share its state.
        c.A0 = c.SP + 16u;
        c.RA = 2147555176u;
        Dispatcher.Call(c, m, 0x80013B7Cu);
        c.A0 = c.SP + 16u;
        c.A1 = 2147811328u;
        c.A1 = c.A1 + 8640u;
        c.RA = 2147555192u;
        Dispatcher.Call(c, m, 0x80013BD8u);
        // Calls 0x800833E8 repeatedly and leaves only when it returns 0 or 1. Results of 2 or
        // more, and negative results, both repeat the call.
        while (true)
        {
            c.A0 = c.SP + 16u;
            c.RA = 2147555200u;
            Dispatcher.Call(c, m, 0x800833E8u);
            c.V1 = c.V0;
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            if (c.V0 == 0u)
            {
                Irq.Poll(c, m);
                continue;
            }
            if ((int)c.V1 >= 0)
                break;
            c.A0 = c.SP + 16u;
            Irq.Poll(c, m);
        }
        c.A0 = c.SP + 16u;
        c.A1 = 2u;
        c.RA = 2147555232u;
        Dispatcher.Call(c, m, 0x80013BB0u);
        c.V0 = 2149515264u;
        // The selector byte is read as signed and then compared unsigned against 5. A value of −1
        // becomes 0xFFFFFFFF and fails, so only 0–4 index the table and anything else jumps
        // straight to the epilogue.
        c.V1 = (uint)(sbyte)m.ReadU8(c.V0 - 2572u);
        c.V0 = (uint)(c.V1 < 5u ? 1 : 0);
        if (c.V0 != 0u)
            goto L0;
        c.V0 = 2147614720u;
        goto L7;
        L0:
        c.V0 = 2147614720u;
        c.V0 = c.V0 + 26588u;
        // The index times 4 selects a word in the table at 2147614720 + 26588; for example, index
        // 3 reads +26600.
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.V1);
        // The loaded word is a code address that is matched against five known targets. Any other
        // value is passed to the dispatcher as a jump.
        uint a = c.V0;
        if (a <= 2147555300u)
        {
            if (a == 2147555284u)
                goto L2;
            if (a == 2147555300u)
                goto L3;
        }
        else
        {
            if (a == 2147555332u)
                goto L4;
            if (a == 2147555368u)
                goto L5;
            if (a == 2147555404u)
                goto L6;
        }
        Dispatcher.Call(c, m, c.V0);
        return;
        L2: ;
        c.A0 = 1u;
        c.A1 = 2147549184u;
        c.A1 = c.A1 + 5932u;
        goto L8;
        // Clears the bytes at G+1 and G+2 (G = 2149515264 − 2576) and calls 0x8005DA3C with A0 =
        // 1. This branch never reaches 0x8005DA7C.
        L3: ;
        c.A0 = 1u;
        c.V0 = 2149515264u;
        c.V0 = c.V0 - 2576u;
        m.WriteU8(c.V0 + 1u,  0);
        m.WriteU8(c.V0 + 2u,  0);
        c.RA = 2147555324u;
        Dispatcher.Call(c, m, 0x8005DA3Cu);
        goto L7;
        // L4 and L5 differ only in A2 (1 against 0). Both clear the two bytes and call 0x8005DA7C
        // with A0 = 5 and the same A1. L2 skips the clearing and uses A0 = 1, with A2 = 0 set via
        // L8.
        L4: ;
        c.A0 = 5u;
        c.A1 = 2147549184u;
        c.A1 = c.A1 + 5344u;
        c.A2 = 1u;
        c.V0 = 2149515264u;
        c.V0 = c.V0 - 2576u;
        m.WriteU8(c.V0 + 1u,  0);
        m.WriteU8(c.V0 + 2u,  0);
        goto L9;
        L5: ;
        c.A0 = 5u;
        c.A1 = 2147549184u;
        c.A1 = c.A1 + 5344u;
        c.A2 = 0u;
        c.V0 = 2149515264u;
        c.V0 = c.V0 - 2576u;
        m.WriteU8(c.V0 + 1u,  0);
        m.WriteU8(c.V0 + 2u,  0);
        goto L9;
        L6: ;
        // The result of 0x8007D23C(0) is stored at SP+1224, and that slot's address is passed
        // twice to 0x80083AE0. S0 holds the first result across the second call. Both results and
        // base + 13136 then go to 0x80010C84.
        c.A0 = 0u;
        c.RA = 2147555412u;
        Dispatcher.Call(c, m, 0x8007D23Cu);
        m.WriteU32(c.SP + 1224u, c.V0);
        c.S0 = c.SP + 1224u;
        c.A0 = c.S0;
        c.RA = 2147555428u;
        Dispatcher.Call(c, m, 0x80083AE0u);
        c.A0 = c.S0;
        c.S0 = c.V0;
        c.RA = 2147555440u;
        Dispatcher.Call(c, m, 0x80083AE0u);
        c.A0 = c.S0;
        c.A1 = c.V0;
        c.A2 = 2149318656u;
        c.A2 = c.A2 + 13136u;
        c.RA = 2147555460u;
        Dispatcher.Call(c, m, 0x80010C84u);
        // Same wait pattern as before, with 0x80014898 and 0x800148CC working on the shared SP+16
        // buffer.
        c.A0 = c.SP + 16u;
        c.RA = 2147555468u;
        Dispatcher.Call(c, m, 0x80014898u);
        while (true)
        {
            c.A0 = c.SP + 16u;
            c.RA = 2147555476u;
            Dispatcher.Call(c, m, 0x800833E8u);
            c.V1 = c.V0;
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            if (c.V0 == 0u)
            {
                Irq.Poll(c, m);
                continue;
            }
            if ((int)c.V1 >= 0)
                break;
            c.A0 = c.SP + 16u;
            Irq.Poll(c, m);
        }
        c.A0 = c.SP + 16u;
        c.A1 = 2u;
        c.RA = 2147555508u;
        Dispatcher.Call(c, m, 0x800148CCu);
        // The destination is (2149384192 − 26400 + 50880) & ~3, rounded down to a word boundary.
        // The −26400 address is the byte that func_80011954_gt2_03 reads as its record index.
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 26400u;
        c.V1 = 50880u;
        c.V0 = c.V0 + c.V1;
        c.V1 = 4294967292u;
        c.A1 = c.V0 & c.V1;
        c.V0 = 2149318656u;
        c.A0 = c.V0 + 13136u;
        c.A2 = c.A0 + 720u;
        c.V0 = 2149515264u;
        c.V0 = c.V0 - 2576u;
        // Sets the two bytes at G+1 and G+2 to 1, where the other table branches clear them to 0.
        c.V1 = 1u;
        m.WriteU8(c.V0 + 1u,  (byte)c.V1);
        m.WriteU8(c.V0 + 2u,  (byte)c.V1);
        // Copies from base + 13136 until A0 reaches +720: 45 passes of 16 bytes plus the trailing
        // word, 724 bytes in all. This covers offsets 448, 580 and 712 written by
        // entry_80011514_gt2_03.
        while (true)
        {
            c.A3 = m.ReadU32(c.A0);
            c.T0 = m.ReadU32(c.A0 + 4u);
            c.T1 = m.ReadU32(c.A0 + 8u);
            c.T2 = m.ReadU32(c.A0 + 12u);
            m.WriteU32(c.A1, c.A3);
            m.WriteU32(c.A1 + 4u, c.T0);
            m.WriteU32(c.A1 + 8u, c.T1);
            m.WriteU32(c.A1 + 12u, c.T2);
            c.A0 = c.A0 + 16u;
            if (c.A0 == c.A2)
                break;
            c.A1 = c.A1 + 16u;
            Irq.Poll(c, m);
        }
        c.A1 = c.A1 + 16u;
        c.A3 = m.ReadU32(c.A0);
        m.WriteU32(c.A1, c.A3);
        // Calls 0x8005DA3C(3), then sets A0 = 0 and A1 = 2147549184 + 8036 and falls into the
        // shared call at L8.
        c.A0 = 3u;
        c.RA = 2147555628u;
        Dispatcher.Call(c, m, 0x8005DA3Cu);
        c.A0 = 0u;
        c.A1 = 2147549184u;
        c.A1 = c.A1 + 8036u;
        // Shared tail: L8 zeroes A2 and L9 keeps the A2 already set. Then 0x8005DA7C is called and
        // every such path reaches the epilogue at L7.
        L8: ;
        c.A2 = 0u;
        L9: ;
        c.RA = 2147555652u;
        Dispatcher.Call(c, m, 0x8005DA7Cu);
        L7: ;
        c.RA = m.ReadU32(c.SP + 1236u);
        c.S0 = m.ReadU32(c.SP + 1232u);
        c.SP = c.SP + 1240u;
    }

    /// <summary>
    /// Fills the SP+16 buffer by calling 0x80082FAC with A0 = 2147614720 + 26612. It then copies
    /// one 788-byte record, chosen by the byte at 2149384192 − 26400, to the fixed address
    /// 2148532224 − 31520. The buffer spans 6304 bytes, enough for 8 records.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011954_gt2_03(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 6328u;
        c.A0 = 2147614720u;
        c.A0 = c.A0 + 26612u;
        m.WriteU32(c.SP + 6320u, c.RA);
        c.A1 = c.SP + 16u;
        c.RA = 2147555692u;
        Dispatcher.Call(c, m, 0x80082FACu);
        c.A0 = 2148532224u;
        c.V0 = 2149384192u;
        c.V1 = m.ReadU8(c.V0 - 26400u);
        c.A0 = c.A0 - 31520u;
        // The shift-and-add chain computes index*788 through 2v, 3v, 48v, 49v, 196v, 197v and
        // 788v; index 2 gives offset 1576.
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V1 = c.SP + 16u;
        c.V1 = c.V1 + c.V0;
        // A destination that is not word-aligned is copied with left/right partial-word reads and
        // writes, and an aligned one with plain 32-bit accesses. Both loops copy 49 blocks of 16
        // bytes (784 bytes).
        c.V0 = c.A0 & 3u;
        if (c.V0 == 0u)
            goto L0;
        c.V0 = c.V1 + 784u;
        while (true)
        {
            c.A2 = m.ReadWordLeft(c.A2, c.V1 + 3u);
            c.A2 = m.ReadWordRight(c.A2, c.V1);
            c.A3 = m.ReadWordLeft(c.A3, c.V1 + 7u);
            c.A3 = m.ReadWordRight(c.A3, c.V1 + 4u);
            c.T0 = m.ReadWordLeft(c.T0, c.V1 + 11u);
            c.T0 = m.ReadWordRight(c.T0, c.V1 + 8u);
            c.T1 = m.ReadWordLeft(c.T1, c.V1 + 15u);
            c.T1 = m.ReadWordRight(c.T1, c.V1 + 12u);
            m.WriteWordLeft(c.A0 + 3u, c.A2);
            m.WriteWordRight(c.A0, c.A2);
            m.WriteWordLeft(c.A0 + 7u, c.A3);
            m.WriteWordRight(c.A0 + 4u, c.A3);
            m.WriteWordLeft(c.A0 + 11u, c.T0);
            m.WriteWordRight(c.A0 + 8u, c.T0);
            m.WriteWordLeft(c.A0 + 15u, c.T1);
            m.WriteWordRight(c.A0 + 12u, c.T1);
            c.V1 = c.V1 + 16u;
            if (c.V1 == c.V0)
                break;
            c.A0 = c.A0 + 16u;
            Irq.Poll(c, m);
        }
        c.A0 = c.A0 + 16u;
        goto L1;
        L0:
        c.V0 = c.V1 + 784u;
        while (true)
        {
            c.A2 = m.ReadU32(c.V1);
            c.A3 = m.ReadU32(c.V1 + 4u);
            c.T0 = m.ReadU32(c.V1 + 8u);
            c.T1 = m.ReadU32(c.V1 + 12u);
            m.WriteU32(c.A0, c.A2);
            m.WriteU32(c.A0 + 4u, c.A3);
            m.WriteU32(c.A0 + 8u, c.T0);
            m.WriteU32(c.A0 + 12u, c.T1);
            c.V1 = c.V1 + 16u;
            if (c.V1 == c.V0)
                break;
            c.A0 = c.A0 + 16u;
            Irq.Poll(c, m);
        }
        c.A0 = c.A0 + 16u;
        // The last word (bytes 784–787) is always copied with the left/right pair, which handles
        // either alignment.
        L1:
        c.A2 = m.ReadWordLeft(c.A2, c.V1 + 3u);
        c.A2 = m.ReadWordRight(c.A2, c.V1);
        m.WriteWordLeft(c.A0 + 3u, c.A2);
        m.WriteWordRight(c.A0, c.A2);
        c.RA = m.ReadU32(c.SP + 6320u);
        c.SP = c.SP + 6328u;
    }

    /// <summary>
    /// Reads halfwords at A1+0, +2, +4 and +6 and words at +8 and +12. It calls 0x8007E0B0 with A0
    /// passed through and writes four 8-byte corner entries into the record returned in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011A50(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = m.ReadU32(c.S2 + 8u);
        c.S1 = m.ReadU32(c.S2 + 12u);
        c.RA = 2147555960u;
        Dispatcher.Call(c, m, 0x8007E0B0u);
        // The word at +8 is copied into each of the three low bytes, so 0x12 becomes 0x121212; the
        // bytes stay separate only for values below 256. 973078528 is ORed into the first word
        // only.
        c.A0 = 973078528u;
        c.V1 = c.S0 << 8;
        c.V1 = c.S0 | c.V1;
        c.S0 = c.S0 << 16;
        c.V1 = c.V1 | c.S0;
        c.V1 = c.V1 | c.A0;
        m.WriteU32(c.V0 + 16u, c.V1);
        m.WriteU32(c.V0, c.V1);
        c.V1 = c.S1 << 8;
        c.V1 = c.S1 | c.V1;
        c.S1 = c.S1 << 16;
        c.V1 = c.V1 | c.S1;
        m.WriteU32(c.V0 + 24u, c.V1);
        m.WriteU32(c.V0 + 8u, c.V1);
        // Corner points are (h0, h2) at +4, (h0+h4, h2) at +12, (h0, h2+h6) at +20 and (h0+h4,
        // h2+h6) at +28. The first word precedes the left points and the second word the right
        // ones. For example, 10, 20, 30, 40 gives (10,20), (40,20), (10,60) and (40,60). Sums are
        // truncated to 16 bits.
        c.V1 = m.ReadU16(c.S2);
        m.WriteU16(c.V0 + 20u, (ushort)c.V1);
        m.WriteU16(c.V0 + 4u, (ushort)c.V1);
        c.V1 = m.ReadU16(c.S2);
        c.A0 = m.ReadU16(c.S2 + 4u);
        c.V1 = c.V1 + c.A0;
        m.WriteU16(c.V0 + 28u, (ushort)c.V1);
        m.WriteU16(c.V0 + 12u, (ushort)c.V1);
        c.V1 = m.ReadU16(c.S2 + 2u);
        m.WriteU16(c.V0 + 14u, (ushort)c.V1);
        m.WriteU16(c.V0 + 6u, (ushort)c.V1);
        c.V1 = m.ReadU16(c.S2 + 2u);
        c.A0 = m.ReadU16(c.S2 + 6u);
        c.V1 = c.V1 + c.A0;
        m.WriteU16(c.V0 + 30u, (ushort)c.V1);
        m.WriteU16(c.V0 + 22u, (ushort)c.V1);
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Same corner layout as func_80011A50, except the words at +8 and +12 are stored as they are,
    /// apart from 973078528 ORed into the first.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011B18(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 20u, c.RA);
        c.S0 = c.A1;
        c.RA = 2147556140u;
        Dispatcher.Call(c, m, 0x8007E0B0u);
        c.V1 = m.ReadU32(c.S0 + 8u);
        c.A0 = 973078528u;
        c.V1 = c.V1 | c.A0;
        m.WriteU32(c.V0 + 16u, c.V1);
        m.WriteU32(c.V0, c.V1);
        c.V1 = m.ReadU32(c.S0 + 12u);
        m.WriteU32(c.V0 + 24u, c.V1);
        m.WriteU32(c.V0 + 8u, c.V1);
        c.V1 = m.ReadU16(c.S0);
        m.WriteU16(c.V0 + 20u, (ushort)c.V1);
        m.WriteU16(c.V0 + 4u, (ushort)c.V1);
        c.V1 = m.ReadU16(c.S0);
        c.A0 = m.ReadU16(c.S0 + 4u);
        c.V1 = c.V1 + c.A0;
        m.WriteU16(c.V0 + 28u, (ushort)c.V1);
        m.WriteU16(c.V0 + 12u, (ushort)c.V1);
        c.V1 = m.ReadU16(c.S0 + 2u);
        m.WriteU16(c.V0 + 14u, (ushort)c.V1);
        m.WriteU16(c.V0 + 6u, (ushort)c.V1);
        c.V1 = m.ReadU16(c.S0 + 2u);
        c.A0 = m.ReadU16(c.S0 + 6u);
        c.V1 = c.V1 + c.A0;
        m.WriteU16(c.V0 + 30u, (ushort)c.V1);
        m.WriteU16(c.V0 + 22u, (ushort)c.V1);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Writes the signed value in A1 as ASCII digits at A0, followed by a zero byte. The divisors
    /// come from a table of words at 2147614720 + 29876.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011BB0(CpuContext c, IMemory m)
    {
        c.T0 = c.A0;
        // Scans from table index 7 downward for the first entry not above the value and stops at
        // index 1, so entry 0 is never read. V1 ends as the number of divisions to do.
        c.V1 = 7u;
        c.V0 = 2147614720u;
        c.V0 = c.V0 + 29876u;
        c.A0 = c.V0 + 28u;
        while (true)
        {
            c.V0 = m.ReadU32(c.A0);
            c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u)
                goto L0;
            c.V1 = c.V1 - 1u;
            if ((int)c.V1 <= 0)
                break;
            c.A0 = c.A0 - 4u;
            Irq.Poll(c, m);
        }
        c.A0 = c.A0 - 4u;
        L0:
        if ((int)c.V1 > 0)
            goto L1;
        c.A2 = c.V1;
        goto L2;
        L1:
        c.A2 = c.V1;
        c.V0 = 2147614720u;
        c.V0 = c.V0 + 29876u;
        c.V1 = c.A2 << 2;
        c.A3 = c.V1 + c.V0;
        // Each pass divides by table[A2], writes 48 + quotient, subtracts quotient*divisor and
        // steps to the next lower entry. For example, 345 with divisor 100 writes '3' and leaves
        // 45.
        while (true)
        {
            c.V0 = m.ReadU32(c.A3);
            // Division is done by hand. A zero divisor skips it, so LO keeps its earlier value.
            // int.MinValue / −1, which throws OverflowException in C#, is set directly to LO =
            // 2147483648 and HI = 0.
            if (c.V0 == 0u)
                goto L3;
            if (c.A1 != 2147483648u)
                goto L4;
            if (c.V0 != 4294967295u)
                goto L4;
            c.LO = 2147483648u;
            c.HI = 0u;
            goto L5;
            L4:
            c.LO = (uint)((int)c.A1 / (int)c.V0);
            c.HI = (uint)((int)c.A1 % (int)c.V0);
            L5: ;
            L3: ;
            c.V1 = c.LO;
            long a = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)a;
            c.HI = (uint)(a >> 32);
            c.A3 = c.A3 - 4u;
            c.A2 = c.A2 - 1u;
            c.V1 = c.V1 + 48u;
            m.WriteU8(c.T0,  (byte)c.V1);
            c.T0 = c.T0 + 1u;
            c.V0 = c.LO;
            // The subtraction for the last divisor happens after the break, so A1 holds the
            // remainder below that divisor when L2 writes it.
            if ((int)c.A2 <= 0)
                break;
            c.A1 = c.A1 - c.V0;
            Irq.Poll(c, m);
        }
        c.A1 = c.A1 - c.V0;
        L2:
        c.V0 = c.A1 + 48u;
        m.WriteU8(c.T0,  (byte)c.V0);
        m.WriteU8(c.T0 + 1u,  0);
    }
}
