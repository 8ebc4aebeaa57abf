/*
 * Three routines that work on an emulated register context and memory.
 * gt2_ovr5_load_replay_mode_04 has two paths. One rebuilds a 1420-byte block at a fixed address: a
 * 16-byte header, three derived fields, a flag word and six 208-byte entries. The other takes its
 * header source from a single call. Both paths then copy 64 header bytes and run a finishing call
 * on each entry. gt2_ovr5_load_replay_mode_04_task0 picks an index from the value returned by
 * 0x80083AE0 and rejects picks that clash with earlier 12-byte entries while a budget lasts. It
 * then writes a record as word +0, byte +5, halfword +6 and halfword +8.
 * gt2_ovr5_load_replay_mode_04_task1 redoes only the byte +5 and halfword +6 step for a
 * caller-given mode.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;
using Irq = RecompOne.Runtime.Interrupts.Irq;
using CpuContext = RecompOne.Runtime.Context.CpuContext;
using IMemory = RecompOne.Runtime.Memory.IMemory;

namespace Recompiled
{

public static partial class GranTurismo2
{
    /// <summary>
    /// Fills the record at A0. A1 is a fallback base and A2 a table whose count comes from
    /// 0x80078038's neighbour 0x80078138. A3 is handed to 0x80083AE0. The fifth and sixth stack
    /// arguments are an array of 12-byte entries and its length. V0 returns the top six bits of the
    /// chosen table word, or 0 when the count is not positive, in which case the record is left
    /// untouched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_load_replay_mode_04_task0(CpuContext c, IMemory m)
    {
        // Saved registers sit at 40..76, the chosen word's top bits at 32 and out-parameters at
        // 16..28. A0, A2 and A3 are spilled to the caller's slots at 80, 88 and 92 so they can be
        // reloaded after calls.
        c.SP -= 80;
        c.V0 = 2148073472;
        c.V0 = m.ReadU32(c.V0 + 10360);
        c.V1 = 2;
        m.WriteU32(c.SP + 76, c.RA);
        m.WriteU32(c.SP + 72, c.FP);
        m.WriteU32(c.SP + 68, c.S7);
        m.WriteU32(c.SP + 64, c.S6);
        m.WriteU32(c.SP + 60, c.S5);
        m.WriteU32(c.SP + 56, c.S4);
        m.WriteU32(c.SP + 52, c.S3);
        m.WriteU32(c.SP + 48, c.S2);
        m.WriteU32(c.SP + 44, c.S1);
        m.WriteU32(c.SP + 40, c.S0);
        m.WriteU32(c.SP + 80, c.A0);
        m.WriteU32(c.SP + 88, c.A2);
        // Only when the global word equals 2 is the base another global plus 16; otherwise it is
        // A1 + 256. S4 keeps this base for every lookup through 0x80078038.
        if (c.V0 == c.V1)
        {
            m.WriteU32(c.SP + 92, c.A3);
            c.V0 = 2148073472;
            c.V0 = m.ReadU32(c.V0 + 10352);
            c.V0 = c.V0 + 16;
        }
        else
        {
            m.WriteU32(c.SP + 92, c.A3);
            c.V0 = c.A1 + 256;
        }
        // S7 is the rejection budget: at most 64 picks can be thrown away for clashing with an
        // earlier entry.
        c.S7 = 64;
        c.A0 = m.ReadU32(c.SP + 88);
        c.S4 = c.V0;
        // RA is set before every Dispatcher.Call to the point that call returns to.
        c.RA = 2147551104;
        Dispatcher.Call(c, m, 0x80078138);
        c.S6 = c.V0;
        // Signed test, so a count with its top bit set also ends the routine with V0 = 0.
        if ((int)c.S6 <= 0)
        {
            c.V0 = 0;
            goto l_loc_0000289C;
        }
        c.V0 = 0;
        goto l_loc_00002890;
        // Reached only from a rejected pick; one unit of budget is spent before picking again.
        l_loc_0000288C: /* EC */
        c.S7 = c.S7 - 1;
        l_loc_00002890: /* F0 */
        while (true)
        {
            c.A0 = m.ReadU32(c.SP + 92);
            c.RA = 2147551140;
            Dispatcher.Call(c, m, 0x80083AE0);
            // A zero divisor leaves LO and HI unchanged; only HI, the remainder, is used. S6 is
            // positive here, so the index is the returned value mod S6, e.g. 1003 with 7 entries
            // gives 2.
            if (c.S6 != 0)
            {
                c.LO = c.V0 / c.S6;
                c.HI = c.V0 % c.S6;
            }
            c.S0 = c.HI;
            c.T0 = m.ReadU32(c.SP + 88);
            c.V0 = c.S0 << 2;
            c.V0 = c.T0 + c.V0;
            // Table words start at offset 4, so index i reads table + 4 + 4*i. The top six bits
            // (word >> 26) are saved as the mode, and the low 16 bits minus one go to 0x80078038.
            c.V0 = m.ReadU32(c.V0 + 4);
            c.A0 = c.S4;
            c.T0 = c.V0 >> 26;
            c.S5 = c.V0;
            c.S0 = c.S5 & 0x0000FFFF;
            c.A1 = c.S0 - 1;
            m.WriteU16(c.SP + 32, (ushort) c.T0);
            c.RA = 2147551192;
            Dispatcher.Call(c, m, 0x80078038);
            c.A0 = m.ReadU32(c.V0);
            c.RA = 2147551204;
            Dispatcher.Call(c, m, 0x80060B70);
            // A pick is kept only when 0x80060B70 returns exactly 1; any other value loops back
            // for a new pick without spending budget.
            c.V0 = c.V0 ^ 1;
            if (c.V0 == 0)
            {
                break;
            }
            c.S2 = 0;
            // Irq.Poll is called at each backward jump of every loop in these routines.
            Irq.Poll(c, m);
        }
        // S3 keeps the candidate's low 16 bits. FP is recomputed here after each rejection, so
        // once S7 reaches 0 no clash is rejected.
        c.S2 = 0;
        c.S3 = c.S0;
        c.FP = (((int)c.S2 < (int)c.S7) ? 1u : 0u);
        c.S1 = m.ReadU32(c.SP + 96);
        while (true)
        {
            c.T0 = m.ReadU32(c.SP + 100);
            c.V0 = (((int)c.S2 < (int)c.T0) ? 1u : 0u);
            if (c.V0 == 0)
            {
                c.A0 = c.S4;
                break;
            }
            c.A0 = c.S4;
            c.S0 = (uint)m.ReadU16(c.S1 + 8);
            c.A1 = c.S3 - 1;
            c.S0 = c.S0 ^ c.S3;
            // A clash is either the same halfword +8 as the candidate, or the same word +0 as the
            // one 0x80078038 yields for the candidate; that lookup is repeated for every entry.
            c.S0 = ((c.S0 < 1) ? 1u : 0u);
            c.RA = 2147551268;
            Dispatcher.Call(c, m, 0x80078038);
            c.V1 = m.ReadU32(c.V0);
            c.V0 = m.ReadU32(c.S1);
            c.V0 = c.V0 ^ c.V1;
            c.V0 = ((c.V0 < 1) ? 1u : 0u);
            c.S0 = c.S0 | c.V0;
            if (c.S0 != 0)
            {
                c.A0 = m.ReadU32(c.SP + 92);
                c.RA = 2147551312;
                Dispatcher.Call(c, m, 0x80083AE0);
                // Even with budget left, a clash is rejected only when the low five bits of a
                // fresh 0x80083AE0 value are below 29. Values 29 to 31 keep the candidate and the
                // scan continues.
                c.V0 = c.V0 & 31;
                c.V0 = (((int)c.V0 < 29) ? 1u : 0u);
                c.V0 = c.V0 & c.FP;
                if (c.V0 != 0)
                {
                    Irq.Poll(c, m);
                    goto l_loc_0000288C; /* EC */
                }
            }
            c.S1 = c.S1 + 12;
            c.S2 = c.S2 + 1;
            Irq.Poll(c, m);
        }
        // The candidate's word is fetched again into S4; it becomes record word +0.
        c.A1 = c.S5 & 0x0000FFFF;
        c.A1 = c.A1 - 1;
        c.RA = 2147551356;
        Dispatcher.Call(c, m, 0x80078038);
        c.V1 = (uint) m.ReadU16(c.SP + 32);
        c.S4 = m.ReadU32(c.V0);
        // A nonzero mode, at most 63 after the 26-bit shift, indexes the table at offset 5664. The
        // unsigned byte becomes record byte +5, and its sign-extended form goes to 0x80060D28,
        // whose result becomes halfword +6.
        if (c.V1 == 0)
        {
            c.V0 = 2148073472;
        }
        else
        {
            c.V0 = 2148073472;
            c.V0 = c.V0 + 5664;
            c.V0 = c.V1 + c.V0;
            c.A1 = (uint) m.ReadU8(c.V0 + 0000);
            c.A0 = c.S4;
            c.S0 = c.A1;
            c.A1 = c.A1 << 24;
            c.A1 = (uint) (((int)c.A1) >> 24);
            c.RA = 2147551404;
            Dispatcher.Call(c, m, 0x80060D28);
            c.V1 = c.V0;
            goto l_loc_00002A44;
        }
        // For mode 0, 0x80060BEC returns a count and fills two list pointers that share one index:
        // halfwords at SP+24 and bytes at SP+28.
        c.A0 = c.S4;
        c.A1 = c.SP + 24;
        c.A2 = c.SP + 28;
        c.RA = 2147551428;
        Dispatcher.Call(c, m, 0x80060BEC);
        c.S3 = c.V0;
        c.S2 = 0;
        while (true)
        {
            c.A0 = m.ReadU32(c.SP + 92);
            c.RA = 2147551448;
            Dispatcher.Call(c, m, 0x80083AE0);
            // With a zero count the divide is skipped and HI keeps its earlier value.
            if (c.S3 != 0)
            {
                c.LO = c.V0 / c.S3;
                c.HI = c.V0 % c.S3;
            }
            c.S0 = c.HI;
            c.V0 = m.ReadU32(c.SP + 24);
            c.S1 = c.S0 << 1;
            c.V0 = c.S1 + c.V0;
            c.A0 = (uint) m.ReadU16(c.V0 + 0000);
            c.A1 = c.SP + 16;
            c.RA = 2147551480;
            // Each pick's halfword goes to 0x800105C8 with a buffer at SP+16. A signed field at
            // SP+18 of 6 or more keeps that pick at once. A first pick below 6 is replaced by a
            // second pick, which is kept whatever it yields.
            Dispatcher.Call(c, m, 0x800105C8);
            c.V0 = (uint) (short) m.ReadU16(c.SP + 18);
            c.V0 = (((int)c.V0 < 6) ? 1u : 0u);
            if (c.V0 == 0)
            {
                c.S2 = c.S2 + 1;
                break;
            }
            c.S2 = c.S2 + 1;
            c.V0 = (((int)c.S2 < 2) ? 1u : 0u);
            if (c.V0 == 0)
            {
                break;
            }
            Irq.Poll(c, m);
        }
        // S0 and S1 still hold the kept index and twice it, so byte list[i] and halfword list[i]
        // come from the same pick.
        c.V0 = m.ReadU32(c.SP + 28);
        c.V1 = m.ReadU32(c.SP + 24);
        c.V0 = c.V0 + c.S0;
        c.V1 = c.S1 + c.V1;
        c.S0 = (uint) m.ReadU8(c.V0 + 0000);
        c.V1 = (uint) m.ReadU16(c.V1 + 0000);
        // The record gets word +0 from S4, byte +5, halfword +6, and halfword +8 from the low 16
        // bits of the table word; bytes +4 and +7 are not written. V0 returns the saved mode.
        l_loc_00002A44: /* 284 */
        c.T0 = (uint) m.ReadU16(c.SP + 32);
        c.V0 = c.T0;
        c.T0 = m.ReadU32(c.SP + 80);
        m.WriteU32(c.T0 + 0x0000, c.S4);
        m.WriteU8(c.T0 + 0x0005, (byte) c.S0);
        m.WriteU16(c.T0 + 0x0006, (ushort) c.V1);
        m.WriteU16(c.T0 + 0x0008, (ushort) c.S5);
        // Common exit; the non-positive-count path jumps here with V0 = 0.
        l_loc_0000289C: /* F4 */
        c.RA = m.ReadU32(c.SP + 76);
        c.FP = m.ReadU32(c.SP + 72);
        c.S7 = m.ReadU32(c.SP + 68);
        c.S6 = m.ReadU32(c.SP + 64);
        c.S5 = m.ReadU32(c.SP + 60);
        c.S4 = m.ReadU32(c.SP + 56);
        c.S3 = m.ReadU32(c.SP + 52);
        c.S2 = m.ReadU32(c.SP + 48);
        c.S1 = m.ReadU32(c.SP + 44);
        c.S0 = m.ReadU32(c.SP + 40);
        c.SP = c.SP + 80;
    }

    /// <summary>
    /// Redoes bytes +5 and +6..+7 of the record at A0, as the end of task0 does. Mode 0 in A2 picks
    /// one index from 0x80060BEC's lists using 0x80083AE0 on A3; any other mode uses the table byte
    /// at A2 &amp; 63. Word +0 and halfword +8 are left unchanged, and A1 is the value passed to
    /// the list or table call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_load_replay_mode_04_task1(CpuContext c, IMemory m)
    {
        c.SP -= 40;
        m.WriteU32(c.SP + 28, c.S1);
        c.S1 = c.A0;
        c.A0 = c.A1;
        m.WriteU32(c.SP + 24, c.S0);
        c.S0 = c.A3;
        if (c.A2 == 0)
        {
            m.WriteU32(c.SP + 32, c.RA);
            c.A1 = c.SP + 16;
            c.A2 = c.SP + 20;
            c.RA = 2147551712;
            Dispatcher.Call(c, m, 0x80060BEC);
            c.A0 = c.S0;
            c.S0 = c.V0;
            c.RA = 2147551724;
            Dispatcher.Call(c, m, 0x80083AE0);
            if (c.S0 != 0)
            {
                c.LO = c.V0 / c.S0;
                c.HI = c.V0 % c.S0;
            }
            // The remainder picks the shared index; e.g. value 17 with count 5 gives index 2,
            // reading byte list[2] and the halfword at list offset 4.
            c.V1 = c.HI;
            c.V0 = m.ReadU32(c.SP + 20);
            c.V0 = c.V0 + c.V1;
            c.S0 = (uint) m.ReadU8(c.V0 + 0000);
            c.V0 = m.ReadU32(c.SP + 16);
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint) m.ReadU16(c.V1 + 0000);
            m.WriteU8(c.S1 + 0x0005, (byte) c.S0);
        } else
        {
            m.WriteU32(c.SP + 32, c.RA);
            c.V0 = 2148073472;
            c.V0 = c.V0 + 5664;
            // Only the low six bits of the mode index the table, so mode 65 reads the same byte as
            // mode 1.
            c.V1 = c.A2 & 63;
            c.V1 = c.V1 + c.V0;
            c.A1 = (uint) m.ReadU8(c.V1 + 0000);
            c.S0 = c.A1;
            c.A1 = c.A1 << 24;
            c.A1 = (uint) (((int)c.A1) >> 24);
            c.RA = 2147551692;
            Dispatcher.Call(c, m, 0x80060D28);
            m.WriteU8(c.S1 + 0x0005, (byte) c.S0);
        }
        // V0 holds the list halfword in mode 0 and the result of 0x80060D28 otherwise.
        m.WriteU16(c.S1 + 0x0006, (ushort) c.V0);
        c.RA = m.ReadU32(c.SP + 32);
        c.S1 = m.ReadU32(c.SP + 28);
        c.S0 = m.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// A0 selects the path. A1 chooses which global is kept at SP+100 and sets a flag bit in each
    /// entry. A2 is the source pointer for the rebuild. A3 and the sixth stack argument are copy
    /// sources, and the fifth and seventh stack arguments are optional 12-byte presets. V0 returns
    /// the block address S5.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_load_replay_mode_04(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 160;
        c.V1 = c.A0;
        c.V0 = 2148073472;
        c.A0 = m.ReadU32(c.V0 + 11884);
        // S0 is the start of a fixed area and S5 lies 49020 bytes into it; the 64-byte header
        // target sits 64 bytes before S0.
        c.V0 = 2149384192;
        c.V0 = c.V0 - 26400;
        m.WriteU32(c.SP + 120, c.S0);
        c.S0 = c.V0;
        c.V0 = 49020;
        m.WriteU32(c.SP + 140, c.S5);
        c.S5 = c.S0 + c.V0;
        c.V0 = 2148073472;
        c.V0 = m.ReadU32(c.V0 + 11888);
        m.WriteU32(c.SP + 152, c.FP);
        c.FP = c.A2;
        m.WriteU32(c.SP + 156, c.RA);
        m.WriteU32(c.SP + 148, c.S7);
        m.WriteU32(c.SP + 144, c.S6);
        m.WriteU32(c.SP + 136, c.S4);
        m.WriteU32(c.SP + 132, c.S3);
        m.WriteU32(c.SP + 128, c.S2);
        m.WriteU32(c.SP + 124, c.S1);
        m.WriteU32(c.SP + 164, c.A1);
        // A nonzero A1 swaps in the word at offset 11888 as the value later passed to 0x8007816C
        // and 0x80010714.
        if (c.A1 == 0)
        {
            m.WriteU32(c.SP + 172, c.A3);
        }
        else
        {
            m.WriteU32(c.SP + 172, c.A3);
            c.A0 = c.V0;
        }
        // A nonzero A0 skips the rebuild and goes straight to 0x8007830C; both paths keep the
        // selected value at SP+100.
        if (c.V1 != 0)
        {
            m.WriteU32(c.SP + 100, c.A0);
        }
        else
        {
            m.WriteU32(c.SP + 100, c.A0);
            c.A0 = 0;
            m.WriteU16(c.S5 + 88, (ushort) 0);
            m.WriteU32(c.SP + 104, c.FP);
            c.RA = 2147551920;
            // The result of 0x8007D23C is kept at SP+96, and that slot's address is later passed
            // as A3 to 0x80010714 and 0x80010984.
            Dispatcher.Call(c, m, 0x8007D23C);
            c.A0 = c.S5;
            c.A1 = 0;
            c.A2 = 1420;
            m.WriteU32(c.SP + 96, c.V0);
            c.RA = 2147551940;
            // Called with the block, 0 and 1420, before bytes 0..15 are written; each entry later
            // gets the same call with 0 and 208.
            Dispatcher.Call(c, m, 0x8008CE30);
            c.V0 = 2;
            // Paired left and right word accesses move bytes S0+1..S0+8 into S5+0..S5+7 whatever
            // the alignment.
            c.T0 = m.ReadWordLeft(c.T0, c.S0 + 4);
            c.T0 = m.ReadWordRight(c.T0, c.S0 + 1);
            c.T1 = m.ReadWordLeft(c.T1, c.S0 + 8);
            c.T1 = m.ReadWordRight(c.T1, c.S0 + 5);
            m.WriteWordLeft(c.S5 + 3, c.T0);
            m.WriteWordRight(c.S5 + 0, c.T0);
            m.WriteWordLeft(c.S5 + 7, c.T1);
            m.WriteWordRight(c.S5 + 4, c.T1);
            // Bytes 8..15 become 2, 2, 4, 5 and 0, then 1 if the byte at A2+68 is 0 (else 0), then
            // 0, then the byte at A2+69.
            m.WriteU8(c.S5 + 8, (byte) c.V0);
            m.WriteU8(c.S5 + 9, (byte) c.V0);
            c.V0 = 4;
            m.WriteU8(c.S5 + 10, (byte) c.V0);
            c.V0 = 5;
            m.WriteU8(c.S5 + 11, (byte) c.V0);
            m.WriteU8(c.S5 + 12, (byte) 0);
            c.V0 = (uint) m.ReadU8(c.FP + 68);
            m.WriteU8(c.S5 + 14, (byte) 0);
            c.V0 = ((c.V0 < 1) ? 1u : 0u);
            m.WriteU8(c.S5 + 13, (byte) c.V0);
            c.V0 = (uint) m.ReadU8(c.FP + 69);
            c.A0 = m.ReadU32(c.SP + 100);
            m.WriteU8(c.S5 + 15, (byte) c.V0);
            c.A1 = (uint) m.ReadU16(c.FP + 0);
            c.S4 = 0;
            c.RA = 2147552044;
            // Source halfwords at offsets 0, 2 and 0x94 are each converted by 0x8007816C with the
            // SP+100 value. The results go to 0x8005E548 and 0x8005E5F0 on the block, and to
            // 0x8008CEDC at block+68.
            Dispatcher.Call(c, m, 0x8007816C);
            c.A0 = c.S5;
            c.A1 = c.V0;
            c.RA = 2147552056;
            Dispatcher.Call(c, m, 0x8005E548);
            c.A1 = (uint) m.ReadU16(c.FP + 0x0002);
            c.A0 = m.ReadU32(c.SP + 100);
            c.RA = 2147552072;
            Dispatcher.Call(c, m, 0x8007816C);
            c.A0 = c.S5;
            c.A1 = c.V0;
            c.RA = 2147552084;
            Dispatcher.Call(c, m, 0x8005E5F0);
            c.A1 = (uint) m.ReadU16(c.FP + 0x0094);
            c.A0 = m.ReadU32(c.SP + 100);
            c.RA = 2147552100;
            Dispatcher.Call(c, m, 0x8007816C);
            c.A0 = c.S5 + 68;
            c.A1 = c.V0;
            c.RA = 2147552112;
            Dispatcher.Call(c, m, 0x8008CEDC);
            // Halfwords 1404, 1410 and 1412 become 0xFFFF, and halfword 1414 and byte 1408 become
            // 0. Word 1416 gets bit 0 set and bits 1 and 2 cleared, e.g. 0x06 becomes 0x01.
            c.V1 = m.ReadU32(c.S5 + 1416);
            c.V0 = 0xFFFFFFFF;
            m.WriteU16(c.S5 + 1404, (ushort) c.V0);
            m.WriteU16(c.S5 + 1410, (ushort) c.V0);
            m.WriteU16(c.S5 + 1412, (ushort) c.V0);
            c.V0 = 0xFFFFFFF9;
            m.WriteU16(c.S5 + 1414, (ushort) 0);
            m.WriteU8(c.S5 + 1408, (byte) 0);
            c.V1 = c.V1 | 1;
            c.V1 = c.V1 & c.V0;
            m.WriteU32(c.S5 + 1416, c.V1);
            // A non-null fifth stack argument is copied as preset entry 0 with its halfword +8
            // zeroed; S4 counts presets.
            c.T4 = m.ReadU32(c.SP + 176);
            if (c.T4 != 0)
            {
                c.S4 = 1;
                c.T0 = m.ReadU32(c.T4 + 0);
                c.T1 = m.ReadU32(c.T4 + 4);
                c.T2 = m.ReadU32(c.T4 + 8);
                m.WriteU32(c.SP + 24, c.T0);
                m.WriteU32(c.SP + 28, c.T1);
                m.WriteU32(c.SP + 32, c.T2);
                m.WriteU16(c.SP + 32, (ushort) 0);
            }
            // The seventh stack argument goes into the next free preset slot, so without a fifth
            // argument it lands in entry 0. S4 ends as 0, 1 or 2.
            c.T4 = m.ReadU32(c.SP + 184);
            if (c.T4 == 0)
            {
                c.V1 = c.S4 << 1;
            }
            else
            {
                c.V1 = c.S4 << 1;
                c.V1 = c.V1 + c.S4;
                c.S4 = c.S4 + 1;
                c.V1 = c.V1 << 2;
                c.V0 = c.SP + 24;
                c.V0 = c.V0 + c.V1;
                c.T0 = m.ReadU32(c.T4 + 0);
                c.T1 = m.ReadU32(c.T4 + 4);
                c.T2 = m.ReadU32(c.T4 + 8);
                m.WriteU32(c.V0 + 0, c.T0);
                m.WriteU32(c.V0 + 4, c.T1);
                m.WriteU32(c.V0 + 8, c.T2);
                m.WriteU16(c.V0 + 8, (ushort) 0);
            }
            c.A0 = c.FP;
            c.RA = 2147552276;
            Dispatcher.Call(c, m, 0x80078138);
            // Six 208-byte entries are built, the first at block offset 92. SP+112 holds the
            // running offset and SP+108 the base of the 12-byte scratch entries at SP+24.
            c.S6 = 6;
            c.S3 = 0;
            c.T4 = c.SP + 24;
            c.S1 = c.T4;
            c.T0 = 92;
            m.WriteU8(c.S5 + 90, (byte) c.S6);
            m.WriteU32(c.SP + 108, c.T4);
            m.WriteU32(c.SP + 112, c.T0);
            c.V0 = (((int)c.S3 < (int)c.S6) ? 1u : 0u);
            while (true)
            {
                if (c.V0 == 0)
                {
                    c.S7 = 0;
                    goto l_copy_header;
                }
                c.S7 = 0;
                c.T1 = m.ReadU32(c.SP + 112);
                c.S2 = 1;
                // S2 is the entry kind. Entry 0 is kind 3 when the fifth argument was given, entry
                // 1 is kind 4 when the seventh was given, and all others are kind 1.
                if (c.S3 == 0)
                {
                    c.S0 = c.S5 + c.T1;
                }
                else
                {
                    c.S0 = c.S5 + c.T1;
                    if (c.S3 == c.S2)
                    {
                        c.A0 = c.S0;
                        goto l_check_second_source;
                    }
                    c.A0 = c.S0;
                    c.A1 = 0;
                    goto l_clear_entry_args;
                }
                c.T2 = m.ReadU32(c.SP + 176);
                if (c.T2 == 0)
                {
                    c.A0 = c.S0;
                    goto l_clear_entry;
                }
                c.A0 = c.S0;
                c.S2 = 3;
                goto l_clear_entry;
                l_check_second_source:
                c.T3 = m.ReadU32(c.SP + 184);
                if (c.T3 == 0)
                {
                    c.A1 = 0;
                    goto l_clear_entry_args;
                }
                c.A1 = 0;
                c.S2 = 4;
                c.A0 = c.S0;
                l_clear_entry:
                c.A1 = 0;
                l_clear_entry_args:
                c.A2 = 208;
                c.RA = 2147552412;
                Dispatcher.Call(c, m, 0x8008CE30);
                // Entries below S4 are presets and used as they are. The rest are filled by
                // 0x80010714, which gets the scratch entry, the SP+100 value, the source, the
                // SP+96 address, the scratch base and the count filled so far; its result in S7 is
                // later passed to 0x80010984.
                c.V0 = (((int)c.S3 < (int)c.S4) ? 1u : 0u);
                if (c.V0 != 0)
                {
                    c.A0 = c.S1;
                }
                else
                {
                    c.A0 = c.S1;
                    m.WriteU32(c.SP + 20, c.S4);
                    c.S4 = c.S4 + 1;
                    c.A1 = m.ReadU32(c.SP + 100);
                    c.A2 = m.ReadU32(c.SP + 104);
                    c.T4 = m.ReadU32(c.SP + 108);
                    c.A3 = c.SP + 96;
                    m.WriteU32(c.SP + 16, c.T4);
                    c.RA = 2147552456;
                    Dispatcher.Call(c, m, 0x80010714);
                    c.S7 = c.V0;
                    m.WriteU8(c.S1 + 4, (byte) 0);
                }
                c.V0 = m.ReadU32(c.S1);
                m.WriteU32(c.S0, c.V0);
                // Each entry gets the scratch word at +0 and its signed byte +5 widened into word
                // +4. Byte +141 gets 5 minus the index (5 for the first entry, 0 for the last) and
                // byte +140 gets 1.
                c.V1 = (uint) (sbyte) m.ReadU8(c.S1 + 5);
                c.T0 = 1;
                c.V0 = c.S3 + 1;
                c.A0 = m.ReadU32(c.SP + 180);
                c.V0 = c.S6 - c.V0;
                m.WriteU8(c.S0 + 141, (byte) c.V0);
                // Kind 1 builds its body from tables. Kinds 2 and 3 copy from the fourth argument
                // at SP+172, and kind 4 from the sixth stack argument, through 0x80076FC0 into
                // entry+8.
                c.V0 = (((int)c.S2 < 2) ? 1u : 0u);
                m.WriteU8(c.S0 + 140, (byte) c.T0);
                if (c.V0 != 0)
                {
                    m.WriteU32(c.S0 + 4, c.V1);
                }
                else
                {
                    m.WriteU32(c.S0 + 4, c.V1);
                    c.V0 = (((int)c.S2 < 4) ? 1u : 0u);
                    if (c.V0 != 0)
                    {
                        c.V0 = 4;
                    }
                    else
                    {
                        c.V0 = 4;
                        if (c.S2 != c.V0)
                        {
                            goto l_build_from_table;
                        }
                        goto l_copy_source;
                    }
                    c.A0 = m.ReadU32(c.SP + 172);
                    // Kind 4 arrives here with A0 still holding the SP+180 value loaded before the
                    // kind test.
                    l_copy_source:
                    c.A1 = c.S0 + 8;
                    c.RA = 2147552556;
                    Dispatcher.Call(c, m, 0x80076FC0);
                    goto l_entry_done;
                }
                l_build_from_table:
                c.A0 = (uint) m.ReadU16(c.S1 + 8);
                c.RA = 2147552576;
                Dispatcher.Call(c, m, 0x800768C0);
                c.A0 = c.V0;
                c.A1 = c.S0 + 8;
                c.RA = 2147552588;
                Dispatcher.Call(c, m, 0x80076F5C);
                c.A1 = (uint) m.ReadU16(c.S0 + 36);
                c.A0 = 5;
                c.RA = 2147552600;
                Dispatcher.Call(c, m, 0x80076F2C);
                c.V1 = c.V0;
                c.V0 = (uint) m.ReadU8(c.V1 + 14);
                if (c.V0 == 0)
                {
                    c.A0 = c.S1;
                }
                else
                {
                    c.A0 = c.S1;
                    c.A2 = c.S7;
                    c.A1 = m.ReadU32(c.V1 + 8);
                    c.A3 = c.SP + 96;
                    m.WriteU32(c.S0, c.A1);
                    c.RA = 2147552640;
                    Dispatcher.Call(c, m, 0x80010984);
                    c.V0 = (uint) (sbyte) m.ReadU8(c.S1 + 5);
                    m.WriteU32(c.S0 + 4, c.V0);
                }
                l_entry_done:
                c.T1 = m.ReadU32(c.SP + 164);
                if (c.T1 == 0)
                {
                    c.V1 = c.S0 + 8;
                }
                else
                {
                    c.V1 = c.S0 + 8;
                    c.V0 = (uint) m.ReadU8(c.V1 + 122);
                    c.V0 = c.V0 | 64;
                    m.WriteU8(c.V1 + 122, (byte) c.V0);
                }
                // Byte +142 keeps the kind. Byte +143 takes the scratch entry's signed byte +4,
                // read before S1 moves on; freshly filled entries had it zeroed after 0x80010714.
                m.WriteU8(c.S0 + 142, (byte) c.S2);
                c.V0 = (uint) (sbyte) m.ReadU8(c.S1 + 4);
                c.T2 = m.ReadU32(c.SP + 112);
                c.S1 = c.S1 + 12;
                c.T2 = c.T2 + 208;
                m.WriteU32(c.SP + 112, c.T2);
                c.A0 = m.ReadU32(c.S0);
                c.S3 = c.S3 + 1;
                m.WriteU8(c.S0 + 143, (byte) c.V0);
                c.RA = 2147552724;
                // Entry word +0 goes through 0x80060AE8 and the result to 0x8008CEDC at entry+144,
                // the same pairing used at block+68.
                Dispatcher.Call(c, m, 0x80060AE8);
                c.A0 = c.S0 + 144;
                c.A1 = c.V0;
                c.RA = 2147552736;
                Dispatcher.Call(c, m, 0x8008CEDC);
                c.V0 = (((int)c.S3 < (int)c.S6) ? 1u : 0u);
                Irq.Poll(c, m);
            }
        }
        // Reached only when A0 was nonzero. 0x8007830C, given the SP+100 value and block+16,
        // supplies the pointer whose bytes 68..131 form the header; the rebuild path uses A2
        // instead.
        c.A0 = m.ReadU32(c.SP + 100);
        c.A1 = c.S5 + 16;
        c.RA = 2147552756;
        Dispatcher.Call(c, m, 0x8007830C);
        c.FP = c.V0;
        l_copy_header:
        c.V0 = 2149384192;
        c.A1 = c.V0 - 26464;
        c.V1 = c.FP + 68;
        c.V0 = c.V1 | c.A1;
        c.V0 = c.V0 & 3;
        // If both addresses are 4-byte aligned, plain words are copied; otherwise left and right
        // word pairs copy the same bytes. Each pass moves 16 bytes, four passes in all.
        if (c.V0 == 0)
        {
            c.V0 = c.FP + 132;
            while (true)
            {
                c.T2 = m.ReadU32(c.V1 + 0);
                c.T3 = m.ReadU32(c.V1 + 4);
                c.T4 = m.ReadU32(c.V1 + 8);
                c.T0 = m.ReadU32(c.V1 + 12);
                m.WriteU32(c.A1 + 0, c.T2);
                m.WriteU32(c.A1 + 4, c.T3);
                m.WriteU32(c.A1 + 8, c.T4);
                m.WriteU32(c.A1 + 12, c.T0);
                c.V1 = c.V1 + 16;
                if (c.V1 == c.V0)
                {
                    break;
                }
                c.A1 = c.A1 + 16;
                Irq.Poll(c, m);
            }
        }
        else
        {
            c.V0 = c.FP + 132;
            while (true)
            {
                c.T3 = m.ReadWordLeft(c.T3, c.V1 + 3);
                c.T3 = m.ReadWordRight(c.T3, c.V1 + 0);
                c.T4 = m.ReadWordLeft(c.T4, c.V1 + 7);
                c.T4 = m.ReadWordRight(c.T4, c.V1 + 4);
                c.T0 = m.ReadWordLeft(c.T0, c.V1 + 11);
                c.T0 = m.ReadWordRight(c.T0, c.V1 + 8);
                c.T1 = m.ReadWordLeft(c.T1, c.V1 + 15);
                c.T1 = m.ReadWordRight(c.T1, c.V1 + 12);
                m.WriteWordLeft(c.A1 + 3, c.T3);
                m.WriteWordRight(c.A1 + 0, c.T3);
                m.WriteWordLeft(c.A1 + 7, c.T4);
                m.WriteWordRight(c.A1 + 4, c.T4);
                m.WriteWordLeft(c.A1 + 11, c.T0);
                m.WriteWordRight(c.A1 + 8, c.T0);
                m.WriteWordLeft(c.A1 + 15, c.T1);
                m.WriteWordRight(c.A1 + 12, c.T1);
                c.V1 = c.V1 + 16;
                if (c.V1 == c.V0)
                {
                    break;
                }
                c.A1 = c.A1 + 16;
                Irq.Poll(c, m);
            }
        }
        c.A1 = c.A1 + 16;
        c.S2 = 0;
        c.V0 = 2149384192;
        c.S3 = c.V0 - 26400;
        c.S1 = 0x00010000;
        c.S1 = c.S1 | 0x4FDA;
        // Byte 90 of the block sets the entry count: 6 after a rebuild, otherwise its current
        // value. Entry i+8, at block offset 100 + 208*i, is paired with S3 + 85978 + 448*i; e.g.
        // entry 2 uses 516 and 86874.
        c.S0 = 92;
        while (true)
        {
            c.V0 = (uint) m.ReadU8(c.S5 + 90);
            c.V0 = (((int)c.S2 < (int)c.V0) ? 1u : 0u);
            if (c.V0 == 0)
            {
                c.A0 = c.S5 + c.S0;
                break;
            }
            c.A0 = c.S5 + c.S0;
            c.A0 = c.A0 + 8;
            c.A1 = c.S1 + c.S3;
            c.RA = 2147552972;
            Dispatcher.Call(c, m, 0x800771AC);
            c.S1 = c.S1 + 448;
            c.S0 = c.S0 + 208;
            c.S2 = c.S2 + 1;
            Irq.Poll(c, m);
        }
        // V0 returns the block address S5.
        c.V0 = c.S5;
        c.RA = m.ReadU32(c.SP + 156);
        c.FP = m.ReadU32(c.SP + 152);
        c.S7 = m.ReadU32(c.SP + 148);
        c.S6 = m.ReadU32(c.SP + 144);
        c.S5 = m.ReadU32(c.SP + 140);
        c.S4 = m.ReadU32(c.SP + 136);
        c.S3 = m.ReadU32(c.SP + 132);
        c.S2 = m.ReadU32(c.SP + 128);
        c.S1 = m.ReadU32(c.SP + 124);
        c.S0 = m.ReadU32(c.SP + 120);
        c.SP = c.SP + 160;
    }
}
}
