/*
 * Three routines that pass arguments in A0–A3 and the stack, get results back in V0, and reach
 * other routines through Dispatcher.Call after setting RA to the return address. func_8004C1EC
 * counts down a timer and runs three per-call updates. It then polls one of two objects, at
 * offsets -20612 and -20560 from a fixed base, and acts on the code that object returns.
 * func_8004C5C8 passes the same two objects and the same global block to a set of setup routines.
 * It calls 0x80048754 only while the halfword at +22 of that block, which func_8004C1EC writes, is
 * non-negative. func_8004C728 compares a local buffer against six table entries and returns the
 * index of the last match.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    /// <summary>Recompiled functions for GranTurismo2.</summary>
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Returns in V0 the value of S5. That is 1 only on the paths that call 0x800483A4 and 0 on
        /// every other path. A nonzero A0 lets S2+424 be passed as the second argument when
        /// polling; a zero A0 passes 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004C1EC(CpuContext c, IMemory m)
        {
            // Uses a 48-byte frame. RA and S0–S6 are saved at SP+16..44, and every labelled exit
            // restores them at L_8004C5A0.
            c.SP -= 48;
            c.V0 = (uint)(2149384192L);
            m.WriteU32(c.SP + 24, c.S2);
            // S2 holds the word at -28508 from the high base. S4 is the block pointed to by
            // S2+456, whose halfwords +20, +22 and +24 hold the timer, the enable flag and the
            // mode.
            c.S2 = m.ReadU32(c.V0 - 28508);
            m.WriteU32(c.SP + 40, c.S6);
            c.S6 = c.A0;
            m.WriteU32(c.SP + 36, c.S5);
            c.S5 = 0;
            m.WriteU32(c.SP + 44, c.RA);
            m.WriteU32(c.SP + 32, c.S4);
            m.WriteU32(c.SP + 28, c.S3);
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 16, c.S0);
            c.S4 = m.ReadU32(c.S2 + 456);
            // The signed copy is used for the test and the unsigned copy for the decrement. A
            // timer of zero or below is left unchanged.
            c.V0 = (uint)(short)m.ReadU16(c.S4 + 20);
            c.V1 = m.ReadU16(c.S4 + 20);
            c.S3 = c.S2 + 424;
            // blez $v0, L_8004C268
            if ((int)c.V0 <= 0) goto L_8004C268;
            // Shifting left by 16 tests only the low 16 bits of the new value. For example, a
            // timer of 1 becomes 0 and runs the timeout block, while 5 becomes 4 and is only
            // stored.
            c.V0 = (uint)((int)(c.V1) - 1);
            m.WriteU16(c.S4 + 20, (ushort)((c.V0 & 0xFFFF)));
            c.V0 = (uint)(c.V0 << 16);
            // bnez $v0, L_8004C268
            if (c.V0 != 0) goto L_8004C268;
            c.S0 = 2147876864u;
            c.S0 = c.S0 - 20612;
            c.A0 = c.S0;
            c.RA = 0x8004C25C;
            Dispatcher.Call(c, m, 0x8006CE70);
            c.V0 = 0xFFFFFFFF;
            // On timeout, halfword +28 of the -20612 object becomes 0xFFFF and the +22 flag
            // becomes 0. func_8004C5C8 reads a non-negative +22 as permission to call 0x80048754.
            m.WriteU16(c.S0 + 28, (ushort)((c.V0 & 0xFFFF)));
            m.WriteU16(c.S4 + 22, 0);
            L_8004C268:
            c.S0 = (uint)(2149384192L);
            c.S1 = m.ReadU32(c.S0 - 28512);
            c.A0 = c.S1 + 1764;
            c.RA = 0x8004C278;
            Dispatcher.Call(c, m, 0x8006BE64);
            c.A0 = c.S1 + 1792;
            c.RA = 0x8004C280;
            Dispatcher.Call(c, m, 0x8006C580);
            c.A0 = m.ReadU32(c.S0 - 28512);
            c.A1 = m.ReadU32(c.S2 + 564);
            c.A0 = c.A0 + 1544;
            c.RA = 0x8004C290;
            Dispatcher.Call(c, m, 0x80049874);
            // bnez $s6, L_8004C29C
            if (c.S6 != 0) goto L_8004C29C;
            // With a zero argument, the second poll call below receives 0 instead of S2+424.
            c.S3 = 0;
            L_8004C29C:
            c.V1 = (uint)(short)m.ReadU16(c.S4 + 24);
            c.V0 = 1;
            c.A0 = 2147876864u;
            // bne $v1, $v0, L_8004C37C
            if (c.V1 != c.V0) goto L_8004C37C;
            c.V1 = (uint)(2149384192L);
            c.V0 = m.ReadU16(c.V1 - 28484);
            // The global counter at -28484 cycles through 0..45. For example, 45 becomes 46, which
            // fails the < 46 test, so 0 is stored.
            c.V0 = c.V0 + 1;
            m.WriteU16(c.V1 - 28484, (ushort)((c.V0 & 0xFFFF)));
            c.V0 = (uint)(c.V0 << 16);
            c.V0 = (uint)((int)(c.V0) >> 16);
            c.V0 = (uint)((int)(c.V0) < 46 ? 1 : 0);
            // bnez $v0, L_8004C2D8
            if (c.V0 != 0) goto L_8004C2D8;
            m.WriteU16(c.V1 - 28484, (ushort)(0));
            L_8004C2D8:
            c.A0 = c.A0 - 20612;
            c.A1 = 0;
            c.RA = 0x8004C2E4;
            // Both objects go through 0x8006CFC4. The first gets 0 as A1 and the second gets S3,
            // and only the second call's V0 is kept as the decision code.
            Dispatcher.Call(c, m, 0x8006CFC4);
            c.V0 = 2147876864u;
            c.S0 = c.V0 - 20560;
            c.A0 = c.S0;
            c.A1 = c.S3;
            c.RA = 0x8004C2F8;
            Dispatcher.Call(c, m, 0x8006CFC4);
            c.A1 = c.V0;
            c.V0 = 0xFFFFFFFE;
            // beq $a1, $v0, L_8004C59C
            if (c.A1 == c.V0) goto L_8004C59C;
            // Decision codes in mode 1 are handled as follows. -2 returns 0 with no further
            // action, -3 calls 0x80060840(5), and -1 calls 0x80060840(2). Any value of 0 or above,
            // or -4 or below, falls to L_8004C360 with A0 = 1.
            c.V0 = (uint)((int)(c.A1) < -1 ? 1 : 0);
            // bnez $v0, L_8004C32C
            if (c.V0 != 0) goto L_8004C32C;
            c.V0 = 0xFFFFFFFF;
            c.A0 = 1;
            // beq $a1, $v0, L_8004C344
            if (c.A1 == c.V0) goto L_8004C344;
            c.V0 = (uint)(2149384192L);
            goto L_8004C360;
            L_8004C32C:
            c.V0 = 0xFFFFFFFD;
            c.A0 = 1;
            // beq $a1, $v0, L_8004C334
            if (c.A1 == c.V0) goto L_8004C334;
            c.V0 = (uint)(2149384192L);
            goto L_8004C360;
            L_8004C334:
            c.A0 = 5;
            c.RA = 0x8004C33C;
            Dispatcher.Call(c, m, 0x80060840);
            c.V0 = c.S5;
            goto L_8004C5A0;
            L_8004C344:
            c.A0 = 2;
            c.RA = 0x8004C34C;
            Dispatcher.Call(c, m, 0x80060840);
            // S0 still holds the -20560 object from the poll, because S0 is preserved across
            // calls. Clearing the mode makes the next entry poll the other object.
            m.WriteU16(c.S4 + 24, (ushort)(0));
            c.A0 = c.S0;
            c.RA = 0x8004C358;
            Dispatcher.Call(c, m, 0x8006CED8);
            c.V0 = c.S5;
            goto L_8004C5A0;
            L_8004C360:
            m.WriteU8(c.V0 - 26219, (byte)(c.A1 & 0xFFU));
            c.RA = 0x8004C368;
            Dispatcher.Call(c, m, 0x80060840);
            c.A0 = 2147876864u;
            c.A0 = c.A0 - 20560;
            m.WriteU16(c.S4 + 24, (ushort)(0));
            c.RA = 0x8004C378;
            Dispatcher.Call(c, m, 0x8006CED8);
            c.V0 = c.S5;
            goto L_8004C5A0;
            L_8004C37C:
            c.A0 = c.A0 - 20560;
            c.A1 = 0;
            c.RA = 0x8004C38C;
            Dispatcher.Call(c, m, 0x8006CFC4);
            c.A0 = 2147876864u;
            c.A0 = c.A0 - 20612;
            c.A1 = c.S3;
            c.RA = 0x8004C39C;
            Dispatcher.Call(c, m, 0x8006CFC4);
            c.A1 = c.V0;
            c.V0 = 0xFFFFFFFD;
            // beq $a1, $v0, L_8004C3E0
            if (c.A1 == c.V0) { c.V0 = (uint)((int)(c.A1) < -2 ? 1 : 0); goto L_8004C3E0; }
            c.V0 = (uint)((int)(c.A1) < -2 ? 1 : 0);
            // bnez $v0, L_8004C3C8
            if (c.V0 != 0) goto L_8004C3C8;
            c.V0 = 0xFFFFFFFE;
            // beq $a1, $v0, L_8004C59C
            if (c.A1 == c.V0) { c.V0 = 0xFFFFFFFF; goto L_8004C59C; }
            c.V0 = 0xFFFFFFFF;
            c.V1 = 2147876864u;
            // beq $a1, $v0, L_8004C3EC
            if (c.A1 == c.V0) goto L_8004C3EC;
            c.V1 = c.V1 - 20452;
            goto L_8004C400;
            L_8004C3C8:
            c.V0 = 0xFFFFFFFC;
            c.V1 = 2147876864u;
            // beq $a1, $v0, L_8004C3EC
            if (c.A1 == c.V0) goto L_8004C3EC;
            c.V1 = c.V1 - 20452;
            goto L_8004C400;
            L_8004C3E0:
            c.A0 = 6;
            c.RA = 0x8004C3E8;
            Dispatcher.Call(c, m, 0x80060840);
            c.V0 = c.S5;
            goto L_8004C5A0;
            L_8004C3EC:
            c.A0 = 0;
            c.RA = 0x8004C3F8;
            Dispatcher.Call(c, m, 0x80060840);
            c.V0 = c.S5;
            goto L_8004C5A0;
            L_8004C400:
            c.V0 = c.A1 << 1;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.A0 = m.ReadU8(c.V0 + 9);
            // Adds 7 to the record byte and truncates to a signed byte. The unsigned < 6 test
            // accepts only results 0..5, which are record bytes 249..254. For example, 0xFA gives
            // 1 and selects the second table entry, while a byte of 0 gives 7 and goes to
            // L_8004C540.
            c.V0 = c.A0 + 7;
            c.V0 = c.V0 << 24;
            c.V1 = (uint)((int)(c.V0) >> 24);
            c.V0 = (uint)(c.V1 < 6 ? 1 : 0);
            // S0 = 1 makes the shared tail at L_8004C558 run. Only case 0 clears it.
            c.S0 = 1;
            // beqz $v0, L_8004C540
            if (c.V0 == 0) goto L_8004C540;
            c.V0 = 2147876864u;
            c.V0 = c.V0 - 22336;
            // Each entry of the six-word table at base -22336 is read as V1*4 and matched to one
            // of the labels below.
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0)
            {
                case 0x8004C450: goto L_8004C450;
                case 0x8004C490: goto L_8004C490;
                case 0x8004C4BC: goto L_8004C4BC;
                case 0x8004C4DC: goto L_8004C4DC;
                case 0x8004C504: goto L_8004C504;
                case 0x8004C52C: goto L_8004C52C;
            }
            // A table word that matches none of the six labels is passed to the dispatcher as an
            // address.
            Dispatcher.Call(c, m, c.V0);
            return;
            // Case 0 resets the -28484 counter, calls 0x80060840(1) and sets the mode to 1. It
            // copies byte +181 of the block at -26400 into halfword +6 of the -20560 object and
            // starts that object with 0x8006CE70. S0 is 0 here, so the tail is skipped and the
            // method returns 0.
            L_8004C450:
            c.A0 = 1;
            c.V0 = (uint)(2149384192L);
            c.S0 = (uint)(2149384192L);
            c.S0 = c.S0 - 26400;
            m.WriteU16(c.V0 - 28484, (ushort)(0));
            c.RA = 0x8004C468;
            Dispatcher.Call(c, m, 0x80060840);
            c.A0 = 2147876864u;
            c.A0 = c.A0 - 20560;
            c.V0 = 1;
            m.WriteU16(c.S4 + 24, (ushort)((c.V0 & 0xFFFF)));
            c.V0 = m.ReadU8(c.S0 + 181);
            c.S0 = 0;
            m.WriteU16(c.A0 + 6, (ushort)((c.V0 & 0xFFFF)));
            c.RA = 0x8004C488;
            Dispatcher.Call(c, m, 0x8006CE70);
            goto L_8004C558;
            L_8004C490:
            c.A1 = 2147876864u;
            c.A1 = c.A1 - 11840;
            // Cases 1–5 each set S5 = 1 and call 0x800483A4 with their own second-argument
            // address. Case 1 also writes 1 to the byte at -28492. Cases 3 and 4 then pass the
            // word at -28488 to 0x80050494 or 0x800504D8.
            c.S5 = 1;
            c.V0 = (uint)(2149384192L);
            c.V1 = (uint)(2149384192L);
            c.A0 = m.ReadU32(c.V0 - 28508);
            c.V0 = c.S5;
            m.WriteU8(c.V1 - 28492, (byte)(c.V0));
            c.RA = 0x8004C4B4;
            Dispatcher.Call(c, m, 0x800483A4);
            goto L_8004C558;
            L_8004C4BC:
            c.V0 = (uint)(2149384192L);
            c.A0 = m.ReadU32(c.V0 - 28508);
            c.A1 = 2147876864u;
            c.A1 = c.A1 - 20216;
            c.S5 = 1;
            c.RA = 0x8004C4D4;
            Dispatcher.Call(c, m, 0x800483A4);
            goto L_8004C558;
            L_8004C4DC:
            c.A0 = c.S2;
            c.A1 = 2147876864u;
            c.A1 = c.A1 - 19172;
            c.RA = 0x8004C4EC;
            Dispatcher.Call(c, m, 0x800483A4);
            c.V0 = (uint)(2149384192L);
            c.A0 = m.ReadU32(c.V0 - 28488);
            c.S5 = 1;
            c.RA = 0x8004C4FC;
            Dispatcher.Call(c, m, 0x80050494);
            goto L_8004C558;
            L_8004C504:
            c.A0 = c.S2;
            c.A1 = 2147876864u;
            c.A1 = c.A1 - 19136;
            c.RA = 0x8004C514;
            Dispatcher.Call(c, m, 0x800483A4);
            c.V0 = (uint)(2149384192L);
            c.A0 = m.ReadU32(c.V0 - 28488);
            c.S5 = 1;
            c.RA = 0x8004C524;
            Dispatcher.Call(c, m, 0x800504D8);
            goto L_8004C558;
            L_8004C52C:
            c.A0 = c.S2;
            c.A1 = 2147876864u;
            c.A1 = c.A1 - 19100;
            goto L_8004C54C;
            L_8004C540:
            m.WriteU8(c.S2 + 124, (byte)(c.A0));
            c.A0 = c.S2;
            c.A1 = 2147876864u;
            c.A1 = c.A1 - 20288;
            L_8004C54C:
            c.S5 = 1;
            c.RA = 0x8004C554;
            Dispatcher.Call(c, m, 0x800483A4);
            L_8004C558:
            c.V0 = c.S5;
            // beqz $s0, L_8004C5A0
            if (c.S0 == 0) goto L_8004C5A0;
            c.A0 = 3;
            c.RA = 0x8004C564;
            Dispatcher.Call(c, m, 0x80060840);
            c.V0 = (uint)(2149384192L);
            c.A0 = m.ReadU32(c.V0 - 28512);
            c.V1 = c.A0 + 1764;
            c.V0 = m.ReadU16(c.V1 + 4);
            c.A0 = c.A0 + 1792;
            // The bitwise inverse of halfword +4 is stored at +24 of the same sub-block. For
            // example, 0x000F becomes 0xFFF0.
            c.V0 = ~c.V0;
            m.WriteU16(c.V1 + 24, (ushort)((c.V0 & 0xFFFF)));
            c.RA = 0x8004C588;
            Dispatcher.Call(c, m, 0x8006C548);
            c.A0 = 2147876864u;
            c.A0 = c.A0 - 20612;
            c.RA = 0x8004C594;
            Dispatcher.Call(c, m, 0x8006CED8);
            c.V0 = 0xFFFFFFFF;
            // Setting +22 to -1 stops func_8004C5C8 from calling 0x80048754 until a later timeout
            // sets it back to 0.
            m.WriteU16(c.S4 + 22, (ushort)((c.V0 & 0xFFFF)));
            L_8004C59C:
            c.V0 = c.S5;
            L_8004C5A0:
            c.RA = m.ReadU32(c.SP + 44);
            c.S6 = m.ReadU32(c.SP + 40);
            c.S5 = m.ReadU32(c.SP + 36);
            c.S4 = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 48;
        }

        /// <summary>
        /// S2 is the word at +8 of the structure that A0 points to, and it is passed to every setup
        /// call. S1 is the global block and S0 is its sub-block at +456. The 56-byte frame keeps
        /// the stack argument at SP+16 and a four-halfword local at SP+24.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004C5C8(CpuContext c, IMemory m)
        {
            c.SP -= 56;
            c.V0 = 2147876864u;
            m.WriteU32(c.SP + 52, c.RA);
            m.WriteU32(c.SP + 48, c.S4);
            m.WriteU32(c.SP + 44, c.S3);
            m.WriteU32(c.SP + 40, c.S2);
            m.WriteU32(c.SP + 36, c.S1);
            m.WriteU32(c.SP + 32, c.S0);
            c.S2 = m.ReadU32(c.A0 + 8);
            c.A0 = c.V0 - 20560;
            c.V0 = (uint)(2149384192L);
            c.S1 = m.ReadU32(c.V0 - 28508);
            c.S0 = m.ReadU32(c.S1 + 456);
            c.A1 = c.S2;
            c.RA = 0x8004C608;
            // 0x8006D50C is applied first to the -20560 object and, further down, to the -20612
            // object, each time with S2 as A1.
            Dispatcher.Call(c, m, 0x8006D50C);
            c.A1 = c.S2;
            c.A2 = 176;
            c.A3 = 94;
            c.S4 = (uint)(2149384192L);
            c.A0 = m.ReadU32(c.S4 - 28512);
            c.V0 = c.S1 + 532;
            // The fifth argument goes on the stack at SP+16 (S1+532). The third and fourth
            // arguments are the constants 176 and 94.
            m.WriteU32(c.SP + 16, c.V0);
            c.A0 = c.A0 + 1764;
            c.RA = 0x8004C62C;
            Dispatcher.Call(c, m, 0x80048C60);
            c.V0 = 2147876864u;
            c.S3 = c.V0 - 20612;
            c.A0 = c.S3;
            c.A1 = c.S2;
            c.RA = 0x8004C640;
            Dispatcher.Call(c, m, 0x8006D50C);
            // The +22 flag must be read before S0 is overwritten with S1. A negative flag, which
            // func_8004C1EC sets after acting on a decision, skips the 0x80048754 call.
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 22);
            c.S0 = c.S1;
            // bltz $v0, L_8004C66C
            if ((int)c.V0 < 0) goto L_8004C66C;
            c.A1 = c.S1 + 192;
            c.A3 = m.ReadU32(c.S4 - 28512);
            c.A2 = c.S1 + 208;
            // Zero is passed as the fifth, stack-held argument of 0x80048754.
            m.WriteU32(c.SP + 16, 0);
            c.A0 = c.A3 + 1220;
            c.A3 = c.A3 + 1544;
            c.RA = 0x8004C66C;
            Dispatcher.Call(c, m, 0x80048754);
            L_8004C66C:
            c.A0 = c.S0 + 192;
            c.A1 = c.SP + 24;
            c.V0 = 138;
            // Builds the four halfwords 138, 240, 200 and 200 at SP+24 and passes their address
            // with S1+192 to 0x8008034C. S1 now holds 0xC8 and keeps it across calls for the store
            // further down.
            m.WriteU16(c.SP + 24, (ushort)((c.V0 & 0xFFFF)));
            c.V0 = 0xF0;
            c.S1 = 0xC8;
            m.WriteU16(c.SP + 26, (ushort)((c.V0 & 0xFFFF)));
            m.WriteU16(c.SP + 28, (ushort)((c.S1 & 0xFFFF)));
            m.WriteU16(c.SP + 30, (ushort)((c.S1 & 0xFFFF)));
            c.RA = 0x8004C694;
            Dispatcher.Call(c, m, 0x8008034C);
            c.V0 = (uint)(short)m.ReadU16(c.S3 + 36);
            c.V1 = (uint)(short)m.ReadU16(c.S3 + 20);
            c.V0 = c.V0 << 7;
            // Divides halfword +36 of the -20612 object, shifted left by 7, by its halfword +20,
            // using signed truncation. For example, 96 and 192 give 12288/192 = 64. A divisor of 0
            // leaves LO unchanged, so the earlier LO value is used.
            if (c.V1 != 0) { long _num = (int)c.V0, _den = (int)c.V1; if (_num == int.MinValue && _den == -1) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)(int)(_num / _den); c.HI = (uint)(int)(_num % _den); } }
            c.V0 = c.LO;
            c.S0 = c.S2 + 8;
            c.A0 = c.S0;
            // Copies the quotient into the three low bytes and sets the top byte to 0x02. For
            // example, 64 gives 0x02404040; quotients above 255 overlap bits between the bytes.
            c.A1 = c.V0 << 8;
            c.A1 = c.V0 | c.A1;
            c.V0 = c.V0 << 16;
            c.A1 = c.A1 | c.V0;
            c.V0 = 0x2000000;
            c.A1 = c.A1 | c.V0;
            c.RA = 0x8004C6CC;
            // 0x80081478 returns in V0 the address of a record, whose halfword and byte fields are
            // then filled with fixed values.
            Dispatcher.Call(c, m, 0x80081478);
            c.A0 = c.S0;
            c.A1 = 0x37;
            c.V1 = 0x94;
            m.WriteU16(c.V0 + 0, (ushort)((c.V1 & 0xFFFF)));
            c.V1 = 0x6C;
            m.WriteU16(c.V0 + 2, (ushort)((c.V1 & 0xFFFF)));
            c.V1 = 0x401C;
            m.WriteU16(c.V0 + 6, (ushort)((c.V1 & 0xFFFF)));
            c.V1 = 1;
            m.WriteU8(c.V0 + 5, (byte)(c.V1));
            c.V1 = 0xBC;
            m.WriteU8(c.V0 + 4, (byte)(0));
            m.WriteU16(c.V0 + 8, (ushort)((c.V1 & 0xFFFF)));
            // S1 is still 0xC8 from the stack build above, so this field gets the same value as
            // the last two local halfwords.
            m.WriteU16(c.V0 + 10, (ushort)((c.S1 & 0xFFFF)));
            c.RA = 0x8004C708;
            // Finishes by calling 0x8007DA44 with S2+8 and the constant 0x37.
            Dispatcher.Call(c, m, 0x8007DA44);
            c.RA = m.ReadU32(c.SP + 52);
            c.S4 = m.ReadU32(c.SP + 48);
            c.S3 = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP += 56;
        }

        /// <summary>
        /// Returns in V0 an index in 0..5: the last entry of the six-word table at base -19960 for
        /// which 0x8008CF00 returned zero. If nothing matches it returns 0, the same value as a
        /// match at index 0 only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004C728(CpuContext c, IMemory m)
        {
            c.SP -= 48;
            c.A1 = c.A0;
            m.WriteU32(c.SP + 40, c.S2);
            c.S2 = 0;
            c.A0 = c.SP + 16;
            m.WriteU32(c.SP + 44, c.RA);
            m.WriteU32(c.SP + 36, c.S1);
            m.WriteU32(c.SP + 32, c.S0);
            c.RA = 0x8004C74C;
            // 0x8008CEDC receives the local buffer at SP+16 as A0 and the caller's argument as A1.
            Dispatcher.Call(c, m, 0x8008CEDC);
            c.S0 = c.S2;
            c.V0 = 2147876864u;
            c.S1 = c.V0 - 19960;
            // Byte 3 of the buffer is forced to zero before any comparison.
            m.WriteU8(c.SP + 19, (byte)(0));
            L_8004C758:
            c.A0 = m.ReadU32(c.S1 + 0);
            c.A1 = c.SP + 16;
            c.RA = 0x8004C768;
            Dispatcher.Call(c, m, 0x8008CF00);
            // bnez $v0, L_8004C79C
            if (c.V0 != 0) goto L_8004C79C;
            c.S2 = c.S0;
            L_8004C79C:
            c.S0 = c.S0 + 1;
            c.V0 = (uint)((int)(c.S0) < 6 ? 1 : 0);
            // beqz $v0, L_8004C7B0
            if (c.V0 == 0) goto L_8004C7B0;
            c.S1 = c.S1 + 4;
            // Interrupts are polled on each pass back to the top of the loop.
            Irq.Poll(c, m);
            goto L_8004C758;
            L_8004C7B0:
            c.S1 = c.S1 + 4;
            c.V0 = c.S2;
            c.RA = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP += 48;
        }
    }
}
