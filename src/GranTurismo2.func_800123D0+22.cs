/*
 * Routines that run on a CpuContext register file and IMemory with a MIPS-style convention:
 * arguments in A0–A2, result in V0, saved S registers and RA kept in a stack frame, and outgoing
 * calls made by address through Dispatcher.Call. A shared pointer P, read from 2148204544 -
 * 0x7298, leads to a record Q at P+0x1C4 whose +20 word is a countdown. func_800124A4,
 * func_8001255C and func_800126BC_gt2_02 set that countdown to 20, and func_800124F0,
 * func_8001258C and func_80012730 decrement it and act on the step that reaches zero. Other
 * routines fill a descriptor, start an operation and keep its result in a global. A further group
 * polls a status routine, turns its codes into 0, 1 or 2, and reports 3, 4 or 5 through
 * 2147878976.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800123D0(CpuContext c, IMemory m) {
        // The 0x18-byte frame holds the caller's S0 at +0x10 and RA at +0x14; S0 keeps the A0
        // record pointer live across the indirect call.
        c.SP = c.SP - 0x18;
        m.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 0x14, c.RA);
        // The byte at +0x70 is sign-extended, so any nonzero value, 0x80 to 0xFF included, takes
        // the call path.
        c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 0x70);
        if (!c.V0.Equals(0)) {
            c.A1 = (uint)0;
            // Calls the routine whose address is stored at +0x74, with the word at +0x78 as A0, A1
            // = 0 and A2 = 2. The flag byte is cleared only after that call returns, so a later
            // call finds it clear unless something sets it again.
            c.V0 = m.ReadU32(c.S0 + 0x74);
            c.A0 = m.ReadU32(c.S0 + 0x78);
            c.A2 = 2;
            c.RA = 2147558400;
            Dispatcher.Call(c, m, c.V0);
            m.WriteU8(c.S0 + 0x70, 0);
        } else {
            c.A1 = (uint)0;
        }
        c.RA = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012414(CpuContext c, IMemory m) {
        c.SP = c.SP - 0x18;
        m.WriteU32(c.SP + 0x10, c.RA);
        // A0 and A2 pass through unchanged; only A1 is forced to 1 before calling 2148011812.
        c.A1 = 1;
        c.RA = 2147558436;
        Dispatcher.Call(c, m, 2148011812);
        c.RA = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012434(CpuContext c, IMemory m) {
        c.SP = c.SP - 0x18;
        m.WriteU32(c.SP + 0x10, c.RA);
        // A plain forwarding wrapper: every argument register reaches 2147992944 as the caller
        // left it, and only RA needs saving.
        c.RA = 2147558468;
        Dispatcher.Call(c, m, 2147992944);
        c.RA = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012454(CpuContext c, IMemory m) {
        c.V0 = 2149318656;
        // Reads the first word of the slot at 2149318656 - 0x6a20. A zero word selects the setup
        // path.
        c.V1 = m.ReadU32(c.V0 - 0x6a20);
        c.SP = c.SP - 0x18;
        m.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.V0 - 0x6a20;
        if (c.V1.Equals(0)) {
            m.WriteU32(c.SP + 0x14, c.RA);
            c.RA = 2147558520;
            // Setup calls 2148007992 first. It then calls 2148031292 with A0 = the slot address
            // and two fixed addresses in A1 and A2, in that order.
            Dispatcher.Call(c, m, 2148007992);
            c.A1 = 2147614720;
            c.A2 = 2149515264;
            c.A0 = c.S0;
            c.A1 = c.A1 + 0x10B0;
            c.A2 = c.A2 + 0xCE0;
            c.RA = 2147558544;
            Dispatcher.Call(c, m, 2148031292);
        } else {
            m.WriteU32(c.SP + 0x14, c.RA);
        }
        // Returns the slot's address, not its contents, whether or not setup ran.
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800124A4(CpuContext c, IMemory m) {
        c.V0 = 2148204544;
        // P is the shared pointer at 2148204544 - 0x7298. The record at P+0x1C4 holds the
        // countdown at +20 and a mode word at +24.
        c.V0 = m.ReadU32(c.V0 - 0x7298);
        c.SP = c.SP - 0x18;
        m.WriteU32(c.SP + 0x10, c.RA);
        c.V1 = m.ReadU32(c.V0 + 0x1C4);
        c.V0 = 20;
        // Sets the countdown to 20 and stores A0 as the mode; func_800124F0 reads that mode when
        // the countdown expires.
        m.WriteU32(c.V1 + 20, c.V0);
        if (!c.A0.Equals(0)) {
            m.WriteU32(c.V1 + 24, c.A0);
        } else {
            // When the mode is zero, 2147618252 is also called, with A0 = the word at 2148204544 -
            // 0x7294.
            m.WriteU32(c.V1 + 24, c.A0);
            c.V0 = 2148204544;
            c.A0 = m.ReadU32(c.V0 - 0x7294);
            c.RA = 2147558616;
            Dispatcher.Call(c, m, 2147618252);
        }
        c.A0 = 0;
        c.RA = 2147558624;
        // Ends by calling func_80012414 (2147558420) with A0 = 0, which then sets A1 = 1.
        Dispatcher.Call(c, m, 2147558420);
        c.RA = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800124F0(CpuContext c, IMemory m) {
        c.V0 = 2148204544;
        c.A0 = m.ReadU32(c.V0 - 0x7298);
        c.SP = c.SP - 0x18;
        m.WriteU32(c.SP + 0x10, c.RA);
        c.V1 = m.ReadU32(c.A0 + 0x1C4);
        // The counter is compared as signed; zero or negative returns 0 without any write.
        c.V0 = m.ReadU32(c.V1 + 20);
        if (((int)c.V0 <= 0)) {
            c.A1 = 0;
        } else {
            c.A1 = 0;
            // Decrements and stores the counter; only the step that reaches zero does more. From
            // 20, calls 1 to 19 return 0, call 20 returns 4 or 1, and later calls return 0.
            c.V0 = c.V0 - 1;
            if (!c.V0.Equals(0)) {
                m.WriteU32(c.V1 + 20, c.V0);
            } else {
                m.WriteU32(c.V1 + 20, c.V0);
                c.V1 = m.ReadU32(c.V1 + 24);
                c.V0 = 1;
                // Mode 1 just returns 4. Any other mode calls 2147558048 with A0 = P and A1 =
                // 2147811328 - 0x4c8c, then returns 1.
                if (c.V1.Equals(c.V0)) {
                    c.A1 = 4;
                } else {
                    c.A1 = 4;
                    c.A1 = 2147811328;
                    c.A1 = c.A1 - 0x4c8c;
                    c.RA = 2147558720;
                    Dispatcher.Call(c, m, 2147558048);
                    c.A1 = 1;
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 0x10);
        // V0 is copied from A1, which each branch sets to 0, 4 or 1.
        c.V0 = c.A1;
        c.SP = c.SP + 0x18;
        return;
    }

    /// <summary>
    /// The body is empty: no register or memory changes, so V0 keeps whatever value the caller had
    /// there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012554(CpuContext c, IMemory m) {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001255C(CpuContext c, IMemory m) {
        c.V0 = 2148204544;
        c.V0 = m.ReadU32(c.V0 - 0x7298);
        c.SP = c.SP - 0x18;
        m.WriteU32(c.SP + 0x10, c.RA);
        c.V1 = m.ReadU32(c.V0 + 0x1C4);
        c.V0 = 20;
        // Resets the same countdown to 20 without touching the mode word. It then forwards the
        // caller's arguments to func_80012434 (2147558452).
        m.WriteU32(c.V1 + 20, c.V0);
        c.RA = 2147558780;
        Dispatcher.Call(c, m, 2147558452);
        c.RA = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001258C(CpuContext c, IMemory m) {
        // A leaf routine with no frame. It runs the same countdown as func_800124F0, but with no
        // mode check and no call.
        c.V0 = 2148204544;
        c.V0 = m.ReadU32(c.V0 - 0x7298);
        c.A0 = m.ReadU32(c.V0 + 0x1C4);
        c.V1 = m.ReadU32(c.A0 + 20);
        if ((int)c.V1 <= 0) {
            c.V0 = 0;
            return;
        }
        c.V0 = 0;
        c.V0 = c.V1 - 1;
        m.WriteU32(c.A0 + 20, c.V0);
        // Returns 4 when the decrement reaches zero and 0 otherwise. Counter 1 stores 0 and
        // returns 4; counter 5 stores 4 and returns 0.
        c.V0 = (uint)((c.V0 < 1) ? 1 : 0);
        c.V0 = c.V0 << 2;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800125C8(CpuContext c, IMemory m) {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800125D0(CpuContext c, IMemory m) {
        c.SP = c.SP - 0x20;
        m.WriteU32(c.SP + 0x14, c.S1);
        // A2 is a slot index n. S0 becomes a 20-byte record at 2148204544 - 0x7290 plus n*20,
        // built as ((n<<2)+n)<<2, so n = 3 gives +60.
        c.S1 = c.A2;
        c.V0 = c.S1 << 2;
        c.V0 = c.V0 + c.S1;
        c.V0 = c.V0 << 2;
        c.V1 = 2148204544;
        c.V1 = c.V1 - 0x7290;
        m.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.V0 + c.V1;
        // A0 is a command code. The compare is unsigned, so codes of 9 and above, negatives
        // included, skip all work and still return 1.
        c.V0 = (uint)((c.A0 < 9) ? 1 : 0);
        if (c.V0.Equals(0)) {
            m.WriteU32(c.SP + 0x18, c.RA);
        } else {
            m.WriteU32(c.SP + 0x18, c.RA);
            c.V0 = 2147614720;
            c.V0 = c.V0 + 0x10BC;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.V0;
            // Loads the code's entry from a 9-word address table at 2147614720 + 0x10BC. Each
            // listed entry equals the address of the label with the same hex name, and 0x800126A4
            // is the shared exit, so that entry does nothing.
            c.V0 = m.ReadU32(c.V1);
            uint a;
            a = c.V0;
            if (a <= 2147559004) {
                if (a == 2147558948) goto L_80012624;
                if (a == 2147558996) goto L_80012654;
                if (a == 2147559004) goto L_8001265C;
            } else if (a <= 2147559028) {
                if (a == 2147559012) goto L_80012664;
                if (a == 2147559028) goto L_80012674;
            } else {
                if (a == 2147559068) goto L_8001269C;
                if (a == 2147559076) goto L_800126A4;
            }
            // An entry that matches none of the listed addresses is run through the dispatcher
            // instead.
            Dispatcher.Call(c, m, c.V0);
            return;
            L_80012624:
            c.A0 = c.S0;
            c.A1 = 2147811328;
            c.A1 = c.A1 - 0x4e98;
            c.RA = 2147558964;
            Dispatcher.Call(c, m, 2147574676);
            // After 2147574676 runs on the record, field +0x0c gets a pointer into a
            // 12-byte-stride table at 2147811328 - 0x4efc. The offset is ((n<<1)+n)<<2, so n = 2
            // gives +24.
            c.V0 = c.S1 << 1;
            c.V0 = c.V0 + c.S1;
            c.V0 = c.V0 << 2;
            c.V1 = 2147811328;
            c.V1 = c.V1 - 0x4efc;
            c.V0 = c.V0 + c.V1;
            m.WriteU32(c.S0 + 0x0c, c.V0);
            goto L_800126A4;
            L_80012654:
            m.WriteU16(c.S0 + 0x10, 0);
            goto L_800126A4;
            L_8001265C:
            c.V0 = 4294967283;
            goto L_800126A0;
            L_8001269C:
            c.V0 = 12;
            L_800126A0:
            m.WriteU16(c.S0 + 0x10, (ushort)c.V0);
            goto L_800126A4;
            L_80012664:
            c.A0 = c.S0;
            c.RA = 2147559020;
            Dispatcher.Call(c, m, 2147574728);
            goto L_800126A4;
            L_80012674:
            c.V0 = (uint)(short)m.ReadU16(c.A1 + 0x0c);
            c.V1 = (uint)(short)m.ReadU16(c.A1 + 0x0e);
            c.A0 = c.S0;
            m.WriteU16(c.A0 + 4, (ushort)c.V0);
            m.WriteU16(c.A0 + 6, (ushort)c.V1);
            c.A1 = m.ReadU32(c.A1 + 4);
            c.A2 = 0;
            c.RA = 2147559060;
            Dispatcher.Call(c, m, 2147574800);
        }
        L_800126A4:
        c.RA = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        // Every path that reaches this exit returns 1.
        c.V0 = 1;
        c.SP = c.SP + 0x20;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800126BC_gt2_02(CpuContext c, IMemory m) {
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        c.V0 = 2148204544; 
        c.A1 = 2147549184; 
        c.A1 = c.A1 + 9680; 
        c.V0 = m.ReadU32(c.V0 - 29336); 
        c.A2 = 0; 
        m.WriteU32(c.SP + 28, c.RA); 
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 20, c.S1); 
        // S2 is the countdown record Q, since 452 equals 0x1C4. The countdown is set to 20 before
        // anything else happens.
        c.S2 = m.ReadU32(c.V0 + 452);
        c.V0 = 20; 
        m.WriteU32(c.S2 + 20, c.V0); 
        c.V0 = 2147811328; 
        c.S1 = c.V0 - 20116; 
        c.A0 = c.S1; 
        c.RA = 2147559172; 
        // Calls 2147929548 on the object at 2147811328 - 20116, with A1 = 2147549184 + 9680 and A2
        // = 0.
        Dispatcher.Call(c, m, 2147929548);
        if (c.S0 == 0) { 
            // The halfword at object+6 is cleared. With a nonzero A0 it is then replaced by the
            // low 16 bits of Q's mode word at +24.
            m.WriteU16(c.S1 + 6, 0);
        } else {
            m.WriteU16(c.S1 + 6, 0);
            c.V0 = m.ReadU32(c.S2 + 24); 
            m.WriteU16(c.S1 + 6, (ushort)c.V0);
        }
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012730(CpuContext c, IMemory m) {
        // S3 becomes P+420 when A0 is nonzero and 0 otherwise. S2 = 0 is the default result, and
        // S1 is the countdown record Q.
        c.V0 = 2148204544; c.V0 = m.ReadU32(c.V0 - 29336); c.SP = c.SP - 40; m.WriteU32(c.SP + 24, c.S2); c.S2 = 0; m.WriteU32(c.SP + 36, c.RA); m.WriteU32(c.SP + 32, c.S4); m.WriteU32(c.SP + 28, c.S3); m.WriteU32(c.SP + 20, c.S1); m.WriteU32(c.SP + 16, c.S0); c.S1 = m.ReadU32(c.V0 + 452); 
        if (c.A0 != 0) {
            c.S3 = c.V0 + 420; 
        } else {
            c.S3 = c.V0 + 420; c.S3 = c.S2; 
        }
        // A positive counter is decremented, and the step that reaches zero also calls 2147929712
        // on the object. The value is written back on every path, so a zero or negative counter is
        // stored unchanged.
        c.S0 = m.ReadU32(c.S1 + 20); 
        if ((int)c.S0 > 0) {
            c.S0 = c.S0 - 1; 
            if (!c.S0.Equals(0)) { 
                c.A0 = 2147811328; 
            } else {
                c.A0 = 2147811328; c.A0 = c.A0 - 20116; c.RA = 2147559308; Dispatcher.Call(c, m, 2147929712); 
            }
        }
        m.WriteU32(c.S1 + 20, c.S0); c.V0 = 2147811328; c.S4 = c.V0 - 20116; c.A0 = c.S4; c.A1 = c.S3; c.RA = 2147559332; Dispatcher.Call(c, m, 2147930052);
        // The result of 2147930052 (called with the object and S3) picks the outcome. -3 reports 5
        // and returns 0; -4 and -2 return 0 with no report; -1 reports 4, calls 2147929816 and
        // returns 2; any other value reports 3 and returns 1.
        c.S0 = c.V0; c.V0 = 4294967293; 
        if (c.S0.Equals(c.V0)) {
            c.V0 = ((int)c.S0 < -2) ? 1u : 0; 
        } else {
            c.V0 = ((int)c.S0 < -2) ? 1u : 0; 
            if (c.V0.Equals(0)) {
                c.V0 = 4294967292; 
            } else {
                c.V0 = 4294967292; 
                if (c.S0.Equals(c.V0)) {
                    c.V0 = c.S2; 
                    goto L_Exit;
                }
                c.V0 = c.S2; 
                goto L_Code3;
            }
            c.V0 = 4294967294; 
            if (c.S0.Equals(c.V0)) {
                // This -1 is overwritten by S2 at L_SetResult, so status -2 returns 0.
                c.V0 = 4294967295; 
                goto L_SetResult;
            }
            c.V0 = 4294967295; 
            if (!c.S0.Equals(c.V0)) {
                goto L_Code3;
            }
            goto L_Code4;
        }
        c.A0 = 5; c.RA = 2147559408; Dispatcher.Call(c, m, 2147878976); c.V0 = c.S2; 
        goto L_Exit;
        L_Code4:
        c.A0 = 4; c.RA = 2147559424; Dispatcher.Call(c, m, 2147878976); c.A0 = c.S4; c.RA = 2147559432; Dispatcher.Call(c, m, 2147929816); c.S2 = 2; 
        goto L_SetResult;
        // The code-3 path stores the status in Q's mode word and calls 2147929816. It then passes
        // P and a word from the table at 2147811328 - 20136, indexed by status*4, to 2147558048;
        // status 2 reads the entry at +8.
        L_Code3: c.A0 = 3; c.RA = 2147559448; Dispatcher.Call(c, m, 2147878976); c.A0 = 2147811328; c.A0 = c.A0 - 20116; m.WriteU32(c.S1 + 24, c.S0); c.RA = 2147559464; Dispatcher.Call(c, m, 2147929816); c.V0 = 2148204544; c.V1 = 2147811328; c.V1 = c.V1 - 20136; c.A0 = m.ReadU32(c.V0 - 29336); c.V0 = c.S0 << 2; c.V0 = c.V0 + c.V1; c.A1 = m.ReadU32(c.V0); c.S2 = 1; c.RA = 2147559500; Dispatcher.Call(c, m, 2147558048); 
        L_SetResult: 
        c.V0 = c.S2; 
        L_Exit: 
        c.RA = m.ReadU32(c.SP + 36); c.S4 = m.ReadU32(c.SP + 32); c.S3 = m.ReadU32(c.SP + 28); c.S2 = m.ReadU32(c.SP + 24); c.S1 = m.ReadU32(c.SP + 20); c.S0 = m.ReadU32(c.SP + 16); c.SP = c.SP + 40; 
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012870(CpuContext c, IMemory m) {
        c.SP = c.SP - 24; 
        m.WriteU32(c.SP + 16, c.RA); 
        // Passes the address 16 bytes into the block that the caller's record points to at +8,
        // together with the object at 2147811328 - 20116, to 2147931404.
        c.A1 = m.ReadU32(c.A0 + 8); 
        c.A0 = 2147811328; 
        c.A0 = c.A0 - 20116; 
        c.A1 = c.A1 + 16; 
        c.RA = 2147559564; 
        Dispatcher.Call(c, m, 2147931404);
        c.RA = m.ReadU32(c.SP + 16); 
        c.SP = c.SP + 24; 
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001289C(CpuContext c, IMemory m) {
        c.SP = c.SP - 24; 
        c.A2 = 2147811328; 
        // Fills a descriptor at 2147811328 - 20064. +8 holds the address 2148204544 - 29340
        // itself, +0 holds the word at 2148204544 - 29332 plus 0x40000, and +4 holds the word at
        // 2148204544 - 29344.
        c.A0 = c.A2 - 20064; 
        c.V0 = 2148204544; 
        c.V0 = c.V0 - 29340; 
        m.WriteU32(c.SP + 16, c.RA); 
        m.WriteU32(c.A0 + 8, c.V0); 
        c.V0 = 2148204544; 
        c.A1 = 262144; 
        c.V1 = 2148204544; 
        c.V0 = m.ReadU32(c.V0 - 29332); 
        c.V1 = m.ReadU32(c.V1 - 29344); 
        c.V0 = c.V0 + c.A1; 
        m.WriteU32(c.A2 - 20064, c.V0); 
        m.WriteU32(c.A0 + 4, c.V1); 
        c.RA = 2147559644; 
        // Calls 2147952716 with A0 = the descriptor and A1 = 262144. Its V0 result is stored at
        // 2148204544 - 0x7240 before 2147954412 is called.
        Dispatcher.Call(c, m, 2147952716);
        c.V1 = 2148204544; 
        m.WriteU32(c.V1 - 0x7240, c.V0); 
        c.RA = 2147559656;
        Dispatcher.Call(c, m, 2147954412);
        c.RA = m.ReadU32(c.SP + 16); 
        c.SP = c.SP + 24; 
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800128F8(CpuContext c, IMemory m) {
        c.SP = c.SP - 32; 
        m.WriteU32(c.SP + 20, c.S1); 
        c.S1 = 2148204544; 
        c.V0 = m.ReadU32(c.S1 - 29336); 
        m.WriteU32(c.SP + 16, c.S0); 
        c.S0 = 0; 
        m.WriteU32(c.SP + 24, c.RA); 
        // The argument to 2147952880 is P+420 when A0 is nonzero, else 0.
        if (c.A0 != 0) { 
            c.V0 = c.V0 + 420; 
        } else {
            c.V0 = c.V0 + 420; 
            c.V0 = c.S0; 
        }
        c.A0 = c.V0; 
        c.RA = 2147559720; 
        Dispatcher.Call(c, m, 2147952880);
        c.V1 = c.V0; 
        c.A1 = 1; 
        // Status 1 reports 4 and returns 2. Status 2 sets the byte at P+540, reports 3, calls
        // 2147558048 with P and 2147811328 - 0x4ce0, and returns 1. Every other status returns 0.
        if (c.V1.Equals(c.A1)) {
            c.V0 = ((int)c.V1 < 2) ? 1u : 0; 
        } else {
            c.V0 = ((int)c.V1 < 2) ? 1u : 0; 
            if (!c.V0.Equals(0)) {
                c.V0 = c.S0; 
                goto L_Exit;
            }
            c.V0 = c.S0; 
            c.V0 = 2; 
            if (c.V1.Equals(c.V0)) {
                c.V0 = c.S0; 
                goto L_Code3;
            }
            c.V0 = c.S0; 
            goto L_Exit;
        }
        c.A0 = 4; 
        c.RA = 2147559772; 
        Dispatcher.Call(c, m, 2147878976); 
        c.S0 = 2; 
        goto L_SetResult;
        L_Code3:
        c.A0 = 3; 
        c.V0 = m.ReadU32(c.S1 - 29336); 
        c.S0 = 1; 
        // A1 still holds 1 from the status compare, so the byte written is 1.
        m.WriteU8(c.V0 + 540, (byte)c.A1); 
        c.RA = 2147559800;
        Dispatcher.Call(c, m, 2147878976);
        c.A1 = 2147811328; 
        c.A0 = m.ReadU32(c.S1 - 29336); 
        c.A1 = c.A1 - 0x4ce0; 
        c.RA = 2147559816; 
        Dispatcher.Call(c, m, 2147558048);
        L_SetResult:
        c.V0 = c.S0; 
        L_Exit: c.RA = m.ReadU32(c.SP + 24); c.S1 = m.ReadU32(c.SP + 20); c.S0 = m.ReadU32(c.SP + 16); c.SP = c.SP + 32; 
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800129A0(CpuContext c, IMemory m) {
        c.SP = c.SP - 24; 
        m.WriteU32(c.SP + 16, c.RA); 
        // Passes only the address 16 bytes into the block at the record's +8 to 2147953528, with
        // no object argument.
        c.A0 = m.ReadU32(c.A0 + 8); 
        c.A0 = c.A0 + 16; 
        c.RA = 2147559860; 
        Dispatcher.Call(c, m, 2147953528);
        c.RA = m.ReadU32(c.SP + 16); 
        c.SP = c.SP + 24; 
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800129C4(CpuContext c, IMemory m) {
        c.SP = c.SP - 24; 
        c.A2 = 2147811328; 
        c.A0 = c.A2 - 20064; 
        c.V0 = 2148204544; 
        c.V0 = c.V0 - 29340; 
        m.WriteU32(c.SP + 16, c.RA); 
        m.WriteU32(c.A0 + 8, c.V0); 
        c.V0 = 2148204544; 
        c.A1 = 262144; 
        c.V1 = 2148204544; 
        c.V0 = m.ReadU32(c.V0 - 29332); 
        c.V1 = m.ReadU32(c.V1 - 29344); 
        c.V0 = c.V0 + c.A1; 
        m.WriteU32(c.A2 - 20064, c.V0); 
        m.WriteU32(c.A0 + 4, c.V1); 
        c.RA = 2147559940; 
        // Same setup as func_8001289C, except the result is stored at 2148204544 - 0x723c and the
        // follow-up call is 2147954464.
        Dispatcher.Call(c, m, 2147952716);
        c.V1 = 2148204544; 
        m.WriteU32(c.V1 - 0x723c, c.V0); 
        c.RA = 2147559952;
        Dispatcher.Call(c, m, 2147954464);
        c.RA = m.ReadU32(c.SP + 16); 
        c.SP = c.SP + 24; 
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012A20(CpuContext c, IMemory m) {
        c.V0 = 2148204544; 
        c.V0 = m.ReadU32(c.V0 - 29336); 
        c.SP = c.SP - 24; 
        m.WriteU32(c.SP + 16, c.S0); 
        c.S0 = 0; 
        m.WriteU32(c.SP + 20, c.RA); 
        if (c.A0 != 0) {
            c.V0 = c.V0 + 420; 
        } else {
            c.V0 = c.V0 + 420; 
            c.V0 = c.S0; 
        }
        c.A0 = c.V0; 
        c.RA = 2147560012; 
        Dispatcher.Call(c, m, 2147952880);
        c.V1 = c.V0; 
        // Status 1 reports 4 and returns 2. The V0 = 1 set for status 0 is replaced by S0, so
        // status 0 and every other status return 0.
        if (c.V1.Equals(0)) {
            c.V0 = 1; 
        } else {
            c.V0 = 1; 
            if (!c.V1.Equals(c.V0)) {
                c.V0 = c.S0; 
                goto L_Exit;
            }
            c.V0 = c.S0; 
            c.A0 = 4; 
            c.RA = 2147560040; 
            Dispatcher.Call(c, m, 2147878976); 
            c.S0 = 2; 
        }
        c.V0 = c.S0; 
        L_Exit:
        c.RA = m.ReadU32(c.SP + 20); 
        c.S0 = m.ReadU32(c.SP + 16); 
        c.SP = c.SP + 24; 
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012A80(CpuContext c, IMemory m) {
        c.SP = c.SP - 24; 
        m.WriteU32(c.SP + 16, c.RA); 
        // Same as func_800129A0, calling the same target, 2147953528.
        c.A0 = m.ReadU32(c.A0 + 8); 
        c.A0 = c.A0 + 16; 
        c.RA = 2147560084; 
        Dispatcher.Call(c, m, 2147953528);
        c.RA = m.ReadU32(c.SP + 16); 
        c.SP = c.SP + 24; 
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012AA4(CpuContext c, IMemory m) {
        c.SP = c.SP - 24; 
        c.A2 = 2147811328; 
        // This descriptor is at 2147811328 - 20036, 28 bytes above func_8001289C's. The calls are
        // 2147572984 then 2147573144, and the result is stored at 2148204544 - 0x7238.
        c.A0 = c.A2 - 20036; 
        c.V0 = 2148204544; 
        c.V0 = c.V0 - 29340; 
        m.WriteU32(c.SP + 16, c.RA); 
        m.WriteU32(c.A0 + 8, c.V0); 
        c.V0 = 2148204544; 
        c.A1 = 262144; 
        c.V1 = 2148204544; 
        c.V0 = m.ReadU32(c.V0 - 29332); 
        c.V1 = m.ReadU32(c.V1 - 29344); 
        c.V0 = c.V0 + c.A1; 
        m.WriteU32(c.A2 - 20036, c.V0); 
        m.WriteU32(c.A0 + 4, c.V1); 
        c.RA = 2147560164; 
        Dispatcher.Call(c, m, 2147572984);
        c.V1 = 2148204544; 
        m.WriteU32(c.V1 - 0x7238, c.V0); 
        c.RA = 2147560176;
        Dispatcher.Call(c, m, 2147573144);
        c.RA = m.ReadU32(c.SP + 16); 
        c.SP = c.SP + 24; 
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012B00(CpuContext c, IMemory m) {
        c.V0 = 2148204544; 
        c.V0 = m.ReadU32(c.V0 - 29336); 
        c.SP = c.SP - 24; 
        m.WriteU32(c.SP + 16, c.S0); 
        c.S0 = 0; 
        m.WriteU32(c.SP + 20, c.RA); 
        if (c.A0 != 0) {
            c.V0 = c.V0 + 420; 
        } else {
            c.V0 = c.V0 + 420; 
            c.V0 = c.S0; 
        }
        c.A0 = c.V0; 
        c.RA = 2147560236; 
        // Same status mapping as func_80012A20, but it polls 2147573184.
        Dispatcher.Call(c, m, 2147573184);
        c.V1 = c.V0; 
        if (c.V1.Equals(0)) {
            c.V0 = 1; 
        } else {
            c.V0 = 1; 
            if (!c.V1.Equals(c.V0)) {
                c.V0 = c.S0; 
                goto L_Exit;
            }
            c.V0 = c.S0; 
            c.A0 = 4; 
            c.RA = 2147560264; 
            Dispatcher.Call(c, m, 2147878976); 
            c.S0 = 2; 
        }
        c.V0 = c.S0; 
        L_Exit:
        c.RA = m.ReadU32(c.SP + 20); 
        c.S0 = m.ReadU32(c.SP + 16); 
        c.SP = c.SP + 24; 
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012B60(CpuContext c, IMemory m) {
        c.SP = c.SP - 24; 
        m.WriteU32(c.SP + 16, c.RA); 
        // Like func_800129A0, but the target is 2147573580.
        c.A0 = m.ReadU32(c.A0 + 8); 
        c.A0 = c.A0 + 16; 
        c.RA = 2147560308; 
        Dispatcher.Call(c, m, 2147573580);
        c.RA = m.ReadU32(c.SP + 16); 
        c.SP = c.SP + 24; 
        return;
    }
}
