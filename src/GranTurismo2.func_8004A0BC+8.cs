/*
 * Runs a countdown kept in a record at offset 456 of the object whose pointer is the word at
 * 2149384192 - 28508. The record holds a 16-bit counter at +20 and halfwords at +22 and +24.
 * func_8004A754 and func_8004A8B8 set the counter to 20, and func_8004A0BC, func_8004A7B4 and
 * func_8004A8E8 decrement it. func_8004A55C skips one call when +22 is negative, which is the
 * value func_8004A0BC leaves after a completion step. The byte at 2149384192 - 26400 + 49020 + 10
 * picks which entries of the record at the word 2149384192 - 28512 are processed in func_8004A0BC
 * and func_8004A55C: two entries (1396, 1476) when it is zero, three (1156, 1236, 1316) otherwise.
 * Methods that call others lower SP, save the callee-saved registers they use, set RA before each
 * Dispatcher.Call, and restore everything before returning V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Runs one step of the countdown and returns V0 = S6. S6 is 1 only when the L5 or L6 path
    /// hands S3 to routine 2147779492; otherwise it is 0. The caller's A0 works as a flag: when it
    /// is zero, S5, the argument given to the two status routines, becomes 0 instead of S3 + 424.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004A0BC(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 56u;
        m.WriteU32(c.SP + 40u, c.S6);
        // S6 (the result) and S7 (completion ran) both start at 0, so any path that never sets
        // them returns 0 and skips the reset block at L7.
        c.S6 = 0u;
        c.V0 = 2149384192u;
        m.WriteU32(c.SP + 44u, c.S7);
        c.S7 = c.S6;
        m.WriteU32(c.SP + 28u, c.S3);
        // S3 is the base object, and S4 (at S3 + 456) is the counter record used throughout.
        c.S3 = m.ReadU32(c.V0 - 28508u);
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 26400u;
        c.V1 = 49020u;
        c.V0 = c.V0 + c.V1;
        m.WriteU32(c.SP + 52u, c.RA);
        m.WriteU32(c.SP + 48u, c.FP);
        m.WriteU32(c.SP + 36u, c.S5);
        m.WriteU32(c.SP + 32u, c.S4);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        // The caller's A0 goes into its home slot just above this 56-byte frame, because the later
        // calls overwrite A0 before it is tested again.
        m.WriteU32(c.SP + 56u, c.A0);
        c.V0 = (uint)m.ReadU8(c.V0 + 10u);
        c.S4 = m.ReadU32(c.S3 + 456u);
        // FP = 1 when the selector byte is 0; FP then picks the two-entry set over the three-entry
        // set in each later group.
        c.FP = (uint)(c.V0 < 1u ? 1 : 0);
        c.V0 = (uint)(short)m.ReadU16(c.S4 + 20u);
        c.V1 = (uint)m.ReadU16(c.S4 + 20u);
        // The counter is read signed for the test and unsigned for the decrement. A value of 0 or
        // below is left alone, and control goes straight to the calls at L1.
        if ((int)c.V0 <= 0)
        {
            c.S5 = c.S3 + 424u;
        }
        else
        {
            c.S5 = c.S3 + 424u;
            c.V0 = c.V1 - 1u;
            m.WriteU16(c.S4 + 20u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            // Shifting by 16 keeps only the stored 16-bit result. For example, a counter of 1
            // becomes 0 and runs the expiry block, while 5 becomes 4 and jumps to L1.
            if (c.V0 != 0u)
            {
                c.S1 = 2149384192u;
                goto L1;
            }
            c.S1 = 2149384192u;
            c.S0 = 2147876864u;
            c.S0 = c.S0 - 21056u;
            c.A0 = c.S0;
            c.RA = 2147787084u;
            // On expiry, 2147929712 runs on the block at 2147876864 - 21056, that block's halfword
            // +28 becomes 0xFFFF, and S4+22 is cleared before the entries are reset.
            Dispatcher.Call(c, m, 2147929712u);
            c.V0 = uint.MaxValue;
            m.WriteU16(c.S0 + 28u, (ushort)c.V0);
            if (c.FP == 0u)
            {
                m.WriteU16(c.S4 + 22u, (ushort)0);
            }
            else
            {
                // Each entry is reset the same way: +24 is cleared, 2147927216 is called with A0 =
                // entry + 28 and A1 = -1, and +76 is cleared. The global word is re-read each time
                // because the register that held it was turned into the entry pointer.
                m.WriteU16(c.S4 + 22u, (ushort)0);
                c.S0 = 2149384192u;
                c.S1 = m.ReadU32(c.S0 - 28512u);
                c.A1 = c.V0;
                c.A0 = c.S1 + 1424u;
                c.S1 = c.S1 + 1396u;
                m.WriteU16(c.S1 + 24u, (ushort)0);
                c.RA = 2147787128u;
                Dispatcher.Call(c, m, 2147927216u);
                c.S0 = m.ReadU32(c.S0 - 28512u);
                c.A1 = uint.MaxValue;
                m.WriteU16(c.S1 + 76u, (ushort)0);
                c.A0 = c.S0 + 1504u;
                c.S0 = c.S0 + 1476u;
                goto L0;
            }
            c.S2 = 2149384192u;
            c.S0 = m.ReadU32(c.S2 - 28512u);
            c.A1 = uint.MaxValue;
            c.A0 = c.S0 + 1184u;
            c.S0 = c.S0 + 1156u;
            m.WriteU16(c.S0 + 24u, (ushort)0);
            c.RA = 2147787180u;
            Dispatcher.Call(c, m, 2147927216u);
            c.S1 = m.ReadU32(c.S2 - 28512u);
            c.A1 = uint.MaxValue;
            m.WriteU16(c.S0 + 76u, (ushort)0);
            c.A0 = c.S1 + 1264u;
            c.S1 = c.S1 + 1236u;
            m.WriteU16(c.S1 + 24u, (ushort)0);
            c.RA = 2147787208u;
            Dispatcher.Call(c, m, 2147927216u);
            c.S0 = m.ReadU32(c.S2 - 28512u);
            c.A1 = uint.MaxValue;
            m.WriteU16(c.S1 + 76u, (ushort)0);
            c.A0 = c.S0 + 1344u;
            c.S0 = c.S0 + 1316u;
            // L0 resets the last entry of either set, so both branches share this sequence.
            L0: ;
            m.WriteU16(c.S0 + 24u, (ushort)0);
            c.RA = 2147787236u;
            Dispatcher.Call(c, m, 2147927216u);
            m.WriteU16(c.S0 + 76u, (ushort)0);
        }
        c.S1 = 2149384192u;
        // L1 runs on every call. It calls 2147925604 and 2147927424 on the entry at 1088 (the
        // second with A0 = 1088 + 28), then 2147782164 on each entry of the set, then 2147784820
        // with the entry at 868 and the word at S3 + 564.
        L1: ;
        c.S0 = m.ReadU32(c.S1 - 28512u);
        c.A0 = c.S0 + 1088u;
        c.RA = 2147787256u;
        Dispatcher.Call(c, m, 2147925604u);
        c.A0 = c.S0 + 1116u;
        c.RA = 2147787264u;
        Dispatcher.Call(c, m, 2147927424u);
        if (c.FP != 0u)
        {
            c.A0 = m.ReadU32(c.S1 - 28512u);
            c.A0 = c.A0 + 1396u;
            c.RA = 2147787284u;
            Dispatcher.Call(c, m, 2147782164u);
            c.A0 = m.ReadU32(c.S1 - 28512u);
            c.A0 = c.A0 + 1476u;
        }
        else
        {
            c.A0 = m.ReadU32(c.S1 - 28512u);
            c.A0 = c.A0 + 1156u;
            c.RA = 2147787308u;
            Dispatcher.Call(c, m, 2147782164u);
            c.A0 = m.ReadU32(c.S1 - 28512u);
            c.A0 = c.A0 + 1236u;
            c.RA = 2147787320u;
            Dispatcher.Call(c, m, 2147782164u);
            c.A0 = m.ReadU32(c.S1 - 28512u);
            c.A0 = c.A0 + 1316u;
        }
        c.S0 = 2149384192u;
        c.RA = 2147787340u;
        Dispatcher.Call(c, m, 2147782164u);
        c.A0 = m.ReadU32(c.S0 - 28512u);
        c.A1 = m.ReadU32(c.S3 + 564u);
        c.A0 = c.A0 + 868u;
        c.RA = 2147787356u;
        Dispatcher.Call(c, m, 2147784820u);
        // The caller's A0 is read back from its home slot; zero sets S5 to 0.
        c.A2 = m.ReadU32(c.SP + 56u);
        if (c.A2 == 0u)
        {
            c.S5 = 0u;
        }
        // S4+24 sets the order of the two status routines. When it equals 1, 2147930052 runs first
        // with A1 = 0, and the result of 2147935292 (given S5) is decoded. Otherwise 2147935292
        // runs first with A1 = 0, and the result of 2147930052 (given S5) is decoded.
        c.V1 = (uint)(short)m.ReadU16(c.S4 + 24u);
        c.V0 = 1u;
        if (c.V1 != c.V0)
        {
            c.A1 = 0u;
        }
        else
        {
            c.A1 = 0u;
            c.A0 = 2147876864u;
            c.A0 = c.A0 - 21056u;
            c.A1 = 0u;
            c.RA = 2147787408u;
            Dispatcher.Call(c, m, 2147930052u);
            c.A0 = m.ReadU32(c.S0 - 28512u);
            c.A1 = c.S5;
            c.A0 = c.A0 + 1620u;
            c.RA = 2147787424u;
            Dispatcher.Call(c, m, 2147935292u);
            c.S0 = c.V0;
            c.V0 = uint.MaxValue;
            // The result is decoded as follows. -1 calls 2147878976 with 2; positive values and
            // values below -3 call it with 1; both of these clear S4+24. -3 and -2 do nothing. 0
            // calls it with 3, sets S7 to 1 and S3+124 to 2, and goes to L5 with A1 = 2147876864 -
            // 20944.
            if (c.S0 != c.V0)
            {
                if ((int)c.S0 >= 0)
                {
                    c.V0 = (uint)((int)c.S0 < -3 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.S0 < -3 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.A0 = 1u;
                        goto L2;
                    }
                    c.A0 = 1u;
                    goto L7;
                }
                if (c.S0 != 0u)
                {
                    c.A0 = 1u;
                    goto L2;
                }
                c.A0 = 1u;
                c.A0 = 3u;
                c.RA = 2147787480u;
                Dispatcher.Call(c, m, 2147878976u);
                c.S7 = 1u;
                c.V0 = 2u;
                m.WriteU8(c.S3 + 124u, (byte)c.V0);
                c.A0 = c.S3;
                c.A1 = 2147876864u;
                c.A1 = c.A1 - 20944u;
                goto L5;
            }
            c.A0 = 2u;
            // L2 passes A0 to 2147878976 and clears S4+24, so the next call takes the other
            // decoding order.
            L2: ;
            c.RA = 2147787520u;
            Dispatcher.Call(c, m, 2147878976u);
            m.WriteU16(c.S4 + 24u, (ushort)0);
            goto L7;
        }
        c.A0 = m.ReadU32(c.S0 - 28512u);
        c.A0 = c.A0 + 1620u;
        c.RA = 2147787540u;
        Dispatcher.Call(c, m, 2147935292u);
        c.A0 = 2147876864u;
        c.A0 = c.A0 - 21056u;
        c.A1 = c.S5;
        c.RA = 2147787556u;
        Dispatcher.Call(c, m, 2147930052u);
        c.S0 = c.V0;
        c.V0 = 4294967293u;
        // The result is decoded as follows. -3 calls 2147878976 with 6, -2 does nothing, and -1
        // and -4 call it with 0 at L3. Any other value, including negatives below -4, is scaled by
        // 8 for L4; for example, S0 = 5 gives A0 = 40.
        if (c.S0 == c.V0)
        {
            c.V0 = (uint)((int)c.S0 < -2 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)((int)c.S0 < -2 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 4294967292u;
            }
            else
            {
                c.V0 = 4294967292u;
                if (c.S0 == c.V0)
                {
                    c.V0 = 2149384192u;
                    goto L3;
                }
                c.V0 = 2149384192u;
                c.A0 = c.S0 << 3;
                goto L4;
            }
            c.V0 = 4294967294u;
            if (c.S0 == c.V0)
            {
                c.V0 = uint.MaxValue;
                goto L7;
            }
            c.V0 = uint.MaxValue;
            if (c.S0 == c.V0)
            {
                c.V0 = 2149384192u;
                goto L3;
            }
            c.V0 = 2149384192u;
            c.A0 = c.S0 << 3;
            goto L4;
        }
        c.A0 = 6u;
        c.RA = 2147787632u;
        Dispatcher.Call(c, m, 2147878976u);
        goto L7;
        L3: ;
        c.A0 = 0u;
        c.RA = 2147787648u;
        Dispatcher.Call(c, m, 2147878976u);
        goto L7;
        L4: ;
        // L4 indexes a table of 8-byte entries whose pointer is the word at 2149384192 - 28496,
        // and reads the signed byte at entry + 5.
        c.V0 = m.ReadU32(c.V0 - 28496u);
        c.V1 = 49020u;
        c.A0 = c.A0 + c.V0;
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 26400u;
        c.V0 = c.V0 + c.V1;
        c.V1 = 2u;
        c.V0 = (uint)m.ReadU8(c.V0 + 10u);
        c.S1 = (uint)(sbyte)m.ReadU8(c.A0 + 5u);
        // This path is taken when both the selector byte and the entry byte are 2. It calls
        // 2147878976 with 1 and 2147935112 on the entry at 1620, then sets byte 1745 of the global
        // record to 1 and S4+24 to 1.
        if (c.V0 == c.V1 && c.S1 == c.V0)
        {
            c.A0 = 1u;
            c.RA = 2147787716u;
            Dispatcher.Call(c, m, 2147878976u);
            c.S0 = 2149384192u;
            c.A0 = m.ReadU32(c.S0 - 28512u);
            c.A0 = c.A0 + 1620u;
            c.RA = 2147787732u;
            Dispatcher.Call(c, m, 2147935112u);
            c.V1 = m.ReadU32(c.S0 - 28512u);
            c.V0 = 1u;
            m.WriteU8(c.V1 + 1745u, (byte)c.V0);
            m.WriteU16(c.S4 + 24u, (ushort)c.V0);
            goto L7;
        }
        // Any other entry marks completion and calls 2147878976 with 3. An entry byte of -2 hands
        // S3 and 2147876864 - 19172 to 2147779492 at L5; any other value goes to L6.
        c.S7 = 1u;
        c.A0 = 3u;
        c.RA = 2147787764u;
        Dispatcher.Call(c, m, 2147878976u);
        c.V0 = 4294967294u;
        if (c.S1 != c.V0)
        {
            c.A0 = c.S3;
            goto L6;
        }
        c.A0 = c.S3;
        c.A1 = 2147876864u;
        c.A1 = c.A1 - 19172u;
        L5: ;
        // S7 is 1 on both paths into L5, so the function returns 1.
        c.S6 = c.S7;
        c.RA = 2147787792u;
        Dispatcher.Call(c, m, 2147779492u);
        goto L7;
        L6: ;
        c.A1 = 2147876864u;
        c.A1 = c.A1 - 20944u;
        c.V0 = 2149384192u;
        c.V1 = m.ReadU32(c.V0 - 28496u);
        // The entry address is recomputed because V0 and V1 were reused; the byte written to
        // S3+124 is the same one tested in S1.
        c.V0 = c.S0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 5u);
        c.S6 = 1u;
        m.WriteU8(c.A0 + 124u, (byte)c.V0);
        c.RA = 2147787840u;
        Dispatcher.Call(c, m, 2147779492u);
        L7: ;
        // After a completion, 2147929816 runs on the block at 2147876864 - 21056. Then the entry
        // at 1088 and each entry of the FP-chosen set get the NOT of halfword +4 written into +24,
        // followed by a call to 2147927368 with A0 = entry + 28. The set entries also get 0xFFEF,
        // the low half of 4294967279, at +76.
        if (c.S7 == 0u)
        {
            c.A0 = 2147876864u;
        }
        else
        {
            c.A0 = 2147876864u;
            c.A0 = c.A0 - 21056u;
            c.RA = 2147787856u;
            Dispatcher.Call(c, m, 2147929816u);
            c.S2 = 2149384192u;
            c.A0 = m.ReadU32(c.S2 - 28512u);
            c.V1 = c.A0 + 1088u;
            c.V0 = (uint)m.ReadU16(c.V1 + 4u);
            c.A0 = c.A0 + 1116u;
            // ~(0 | x) is a plain bitwise NOT; for example, a halfword of 0x0003 stores 0xFFFC.
            c.V0 = ~(0u | c.V0);
            m.WriteU16(c.V1 + 24u, (ushort)c.V0);
            c.RA = 2147787892u;
            Dispatcher.Call(c, m, 2147927368u);
            if (c.FP != 0u)
            {
                c.A0 = m.ReadU32(c.S2 - 28512u);
                c.S0 = c.A0 + 1396u;
                c.V0 = (uint)m.ReadU16(c.S0 + 4u);
                c.A0 = c.A0 + 1424u;
                c.V0 = ~(0u | c.V0);
                m.WriteU16(c.S0 + 24u, (ushort)c.V0);
                c.RA = 2147787932u;
                Dispatcher.Call(c, m, 2147927368u);
                c.A0 = m.ReadU32(c.S2 - 28512u);
                c.S1 = 4294967279u;
                m.WriteU16(c.S0 + 76u, (ushort)c.S1);
                c.S0 = c.A0 + 1476u;
                c.V0 = (uint)m.ReadU16(c.S0 + 4u);
                c.A0 = c.A0 + 1504u;
            }
            else
            {
                c.A0 = m.ReadU32(c.S2 - 28512u);
                c.S0 = c.A0 + 1156u;
                c.V0 = (uint)m.ReadU16(c.S0 + 4u);
                c.A0 = c.A0 + 1184u;
                c.V0 = ~(0u | c.V0);
                m.WriteU16(c.S0 + 24u, (ushort)c.V0);
                c.RA = 2147787992u;
                Dispatcher.Call(c, m, 2147927368u);
                c.A0 = m.ReadU32(c.S2 - 28512u);
                c.S1 = 4294967279u;
                m.WriteU16(c.S0 + 76u, (ushort)c.S1);
                c.S0 = c.A0 + 1236u;
                c.V0 = (uint)m.ReadU16(c.S0 + 4u);
                c.A0 = c.A0 + 1264u;
                c.V0 = ~(0u | c.V0);
                m.WriteU16(c.S0 + 24u, (ushort)c.V0);
                c.RA = 2147788028u;
                Dispatcher.Call(c, m, 2147927368u);
                c.A0 = m.ReadU32(c.S2 - 28512u);
                m.WriteU16(c.S0 + 76u, (ushort)c.S1);
                c.S0 = c.A0 + 1316u;
                c.V0 = (uint)m.ReadU16(c.S0 + 4u);
                c.A0 = c.A0 + 1344u;
            }
            c.V0 = ~(0u | c.V0);
            m.WriteU16(c.S0 + 24u, (ushort)c.V0);
            c.RA = 2147788060u;
            Dispatcher.Call(c, m, 2147927368u);
            m.WriteU16(c.S0 + 76u, (ushort)c.S1);
            c.V0 = uint.MaxValue;
            // S4+22 = 0xFFFF reads as negative, which makes func_8004A55C skip 2147780436.
            m.WriteU16(c.S4 + 22u, (ushort)c.V0);
        }
        c.V0 = c.S6;
        c.RA = m.ReadU32(c.SP + 52u);
        c.FP = m.ReadU32(c.SP + 48u);
        c.S7 = m.ReadU32(c.SP + 44u);
        c.S6 = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Uses the word at A0 + 8 (kept in S4) in a series of calls. 2147935672 gets the entry at 1620
    /// with S5 + 532. 2147781728 gets the entry at 1088 with A2 = 176 and A3 = 104. 2147782276 gets
    /// each entry of the selected set with S4 + 4. 2147931404 gets the block at 2147876864 - 21056.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004A55C(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 64u;
        m.WriteU32(c.SP + 44u, c.S3);
        c.S3 = 2149384192u;
        c.V0 = m.ReadU32(c.S3 - 28512u);
        m.WriteU32(c.SP + 60u, c.RA);
        m.WriteU32(c.SP + 56u, c.S6);
        m.WriteU32(c.SP + 52u, c.S5);
        m.WriteU32(c.SP + 48u, c.S4);
        m.WriteU32(c.SP + 40u, c.S2);
        m.WriteU32(c.SP + 36u, c.S1);
        m.WriteU32(c.SP + 32u, c.S0);
        c.S4 = m.ReadU32(c.A0 + 8u);
        c.A0 = c.V0 + 1620u;
        c.V0 = 2149384192u;
        c.S5 = m.ReadU32(c.V0 - 28508u);
        c.A1 = c.S4;
        c.S1 = c.S5 + 532u;
        c.S6 = m.ReadU32(c.S5 + 456u);
        c.A2 = c.S1;
        c.RA = 2147788204u;
        Dispatcher.Call(c, m, 2147935672u);
        c.A1 = c.S4;
        c.A2 = 176u;
        c.A0 = m.ReadU32(c.S3 - 28512u);
        c.A3 = 104u;
        // SP+16 is the fifth-argument slot and is rewritten before every call that takes it.
        m.WriteU32(c.SP + 16u, c.S1);
        c.A0 = c.A0 + 1088u;
        c.RA = 2147788232u;
        Dispatcher.Call(c, m, 2147781728u);
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 26400u;
        c.V1 = 49020u;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)m.ReadU8(c.V0 + 10u);
        // A nonzero selector picks the three-entry set, with A2/A3 pairs 48/390, 168/390 and
        // 168/418. Zero picks the two-entry set, with 32/390 and 208/390, which matches the sets
        // func_8004A0BC uses.
        if (c.V0 != 0u)
        {
            c.S2 = c.S1;
        }
        else
        {
            c.S2 = c.S1;
            c.S0 = c.S4 + 4u;
            c.A1 = c.S0;
            c.A2 = 32u;
            c.A0 = m.ReadU32(c.S3 - 28512u);
            c.A3 = 390u;
            m.WriteU32(c.SP + 16u, c.S1);
            c.A0 = c.A0 + 1396u;
            c.RA = 2147788296u;
            Dispatcher.Call(c, m, 2147782276u);
            c.A1 = c.S0;
            c.A2 = 208u;
            c.A0 = m.ReadU32(c.S3 - 28512u);
            c.A3 = 390u;
            m.WriteU32(c.SP + 16u, c.S1);
            c.A0 = c.A0 + 1476u;
            goto L0;
        }
        c.S0 = c.S4 + 4u;
        c.A1 = c.S0;
        c.A2 = 48u;
        c.A0 = m.ReadU32(c.S3 - 28512u);
        c.A3 = 390u;
        m.WriteU32(c.SP + 16u, c.S2);
        c.A0 = c.A0 + 1156u;
        c.RA = 2147788356u;
        Dispatcher.Call(c, m, 2147782276u);
        c.A1 = c.S0;
        c.A2 = 168u;
        c.A0 = m.ReadU32(c.S3 - 28512u);
        c.A3 = 390u;
        m.WriteU32(c.SP + 16u, c.S2);
        c.A0 = c.A0 + 1236u;
        c.RA = 2147788384u;
        Dispatcher.Call(c, m, 2147782276u);
        c.A1 = c.S0;
        c.A2 = 168u;
        c.A0 = m.ReadU32(c.S3 - 28512u);
        c.A3 = 418u;
        m.WriteU32(c.SP + 16u, c.S2);
        c.A0 = c.A0 + 1316u;
        L0: ;
        c.RA = 2147788416u;
        Dispatcher.Call(c, m, 2147782276u);
        c.A0 = 2147876864u;
        c.A0 = c.A0 - 21056u;
        c.A1 = c.S4;
        c.RA = 2147788432u;
        Dispatcher.Call(c, m, 2147931404u);
        c.V0 = (uint)(short)m.ReadU16(c.S6 + 22u);
        // When S6+22 is 0 or above, 2147780436 gets the entries at 544 and 868, the base object's
        // +192 and +208, and 0 as the fifth argument.
        if ((int)c.V0 < 0)
        {
            c.V0 = 2149384192u;
        }
        else
        {
            c.V0 = 2149384192u;
            c.A1 = c.S5 + 192u;
            c.A3 = m.ReadU32(c.V0 - 28512u);
            c.A2 = c.S5 + 208u;
            m.WriteU32(c.SP + 16u, 0u);
            c.A0 = c.A3 + 544u;
            c.A3 = c.A3 + 868u;
            c.RA = 2147788476u;
            Dispatcher.Call(c, m, 2147780436u);
        }
        c.A0 = c.S5 + 192u;
        c.A1 = c.SP + 24u;
        c.V0 = 124u;
        // Four halfwords (124, 160, 200, 200) are built at SP+24, and that same buffer is passed
        // to 2148008780, first for +192 and then for +208.
        m.WriteU16(c.SP + 24u, (ushort)c.V0);
        c.V0 = 160u;
        m.WriteU16(c.SP + 26u, (ushort)c.V0);
        c.V0 = 200u;
        m.WriteU16(c.SP + 28u, (ushort)c.V0);
        m.WriteU16(c.SP + 30u, (ushort)c.V0);
        c.RA = 2147788516u;
        Dispatcher.Call(c, m, 2148008780u);
        c.A0 = c.S5 + 208u;
        c.A1 = c.SP + 24u;
        c.RA = 2147788528u;
        Dispatcher.Call(c, m, 2148008780u);
        c.RA = m.ReadU32(c.SP + 60u);
        c.S6 = m.ReadU32(c.SP + 56u);
        c.S5 = m.ReadU32(c.SP + 52u);
        c.S4 = m.ReadU32(c.SP + 48u);
        c.S3 = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Stores A0's low byte at 2147876864 - 20344, which func_8004A7B4 tests, and clears the byte
    /// that func_8004A738 reports.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004A718(CpuContext c, IMemory m)
    {
        c.V0 = 2147876864u;
        m.WriteU8(c.V0 - 20344u, (byte)c.A0);
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 26400u;
        c.V1 = 48324u;
        c.V0 = c.V0 + c.V1;
        m.WriteU8(c.V0 + 6u, (byte)0);
    }

    /// <summary>
    /// Returns V0 = 1 when the byte cleared by func_8004A718 is nonzero, else 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004A738(CpuContext c, IMemory m)
    {
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 26400u;
        c.V1 = 48324u;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 6u);
        // The byte is sign-extended but compared unsigned, so a byte of -1 becomes 4294967295 and
        // also gives 1.
        c.V0 = (uint)(0u < c.V0 ? 1 : 0);
    }

    /// <summary>
    /// Stores A0's low half into record +22 and sets the counter to 20. It then calls 2147839968
    /// with the global record + 2920, saves the result at 2149384192 - 28488, and passes that
    /// result to 2147812500 and then 2147812568.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004A754(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        c.V0 = 2149384192u;
        c.V0 = m.ReadU32(c.V0 - 28508u);
        c.V1 = 2149384192u;
        m.WriteU32(c.SP + 20u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        c.A1 = m.ReadU32(c.V0 + 456u);
        c.V0 = m.ReadU32(c.V1 - 28512u);
        // A0 must be stored before it is replaced with the call argument.
        m.WriteU16(c.A1 + 22u, (ushort)c.A0);
        c.A0 = c.V0 + 2920u;
        c.V0 = 20u;
        m.WriteU16(c.A1 + 20u, (ushort)c.V0);
        c.RA = 2147788680u;
        Dispatcher.Call(c, m, 2147839968u);
        c.S0 = c.V0;
        c.A0 = c.S0;
        c.V0 = 2149384192u;
        m.WriteU32(c.V0 - 28488u, c.S0);
        c.RA = 2147788700u;
        Dispatcher.Call(c, m, 2147812500u);
        c.A0 = c.S0;
        c.RA = 2147788708u;
        Dispatcher.Call(c, m, 2147812568u);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Decrements the counter only when it is positive. V0 is 0 if the counter was 0 or below or
    /// has not yet reached 0, 4 if it just hit 0 with +22 = 1, and otherwise 1 after calls to
    /// 2147779016 and 2147779492. For example, a counter of 3 stores 2 and returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004A7B4(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 2149384192u;
        c.V0 = m.ReadU32(c.S1 - 28508u);
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        c.A0 = m.ReadU32(c.V0 + 456u);
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 20u);
        c.V1 = (uint)m.ReadU16(c.A0 + 20u);
        if ((int)c.V0 <= 0)
        {
            c.A1 = 0u;
        }
        else
        {
            c.A1 = 0u;
            c.V0 = c.V1 - 1u;
            m.WriteU16(c.A0 + 20u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if (c.V0 != 0u)
            {
                c.S0 = 1u;
            }
            else
            {
                c.S0 = 1u;
                c.V0 = (uint)(short)m.ReadU16(c.A0 + 22u);
                if (c.V0 != c.S0)
                {
                    c.V0 = 2147876864u;
                }
                else
                {
                    c.V0 = 2147876864u;
                    c.A1 = 4u;
                    goto L0;
                }
                // The byte set by func_8004A718 chooses A1. When it is nonzero, the first word of
                // the global record is set to 1, and 2147876864 - 20252 or - 20216 is chosen by a
                // second byte; when it is zero, - 20180 is used.
                c.V0 = (uint)(sbyte)m.ReadU8(c.V0 - 20344u);
                if (c.V0 != 0u)
                {
                    c.A0 = 8u;
                    c.RA = 2147788840u;
                    Dispatcher.Call(c, m, 2147779016u);
                    c.V0 = 2149384192u;
                    c.V0 = m.ReadU32(c.V0 - 28512u);
                    c.V1 = 50440u;
                    m.WriteU32(c.V0, c.S0);
                    c.V0 = 2149384192u;
                    c.V0 = c.V0 - 26400u;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 1u);
                    // XOR with 1 gives zero only for a byte of exactly 1.
                    c.V0 = c.V0 ^ 1u;
                    if (c.V0 == 0u)
                    {
                        c.A0 = m.ReadU32(c.S1 - 28508u);
                        c.A1 = 2147876864u;
                        c.A1 = c.A1 - 20252u;
                    }
                    else
                    {
                        c.A0 = m.ReadU32(c.S1 - 28508u);
                        c.A1 = 2147876864u;
                        c.A1 = c.A1 - 20216u;
                    }
                }
                else
                {
                    c.A0 = 8u;
                    c.RA = 2147788928u;
                    Dispatcher.Call(c, m, 2147779016u);
                    c.A0 = m.ReadU32(c.S1 - 28508u);
                    c.A1 = 2147876864u;
                    c.A1 = c.A1 - 20180u;
                }
                c.RA = 2147788948u;
                Dispatcher.Call(c, m, 2147779492u);
                c.A1 = 1u;
            }
        }
        L0: ;
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        // A1 holds the result on each path here and is copied to V0.
        c.V0 = c.A1;
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Returns at once and touches no register or memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004A8B0(CpuContext c, IMemory m)
    {
        return;
    }

    /// <summary>
    /// Sets the counter to 20 and calls 2147779048 with the caller's A0 passed through unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004A8B8(CpuContext c, IMemory m)
    {
        c.V0 = 2149384192u;
        c.V0 = m.ReadU32(c.V0 - 28508u);
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.V1 = m.ReadU32(c.V0 + 456u);
        c.V0 = 20u;
        m.WriteU16(c.V1 + 20u, (ushort)c.V0);
        c.RA = 2147789016u;
        Dispatcher.Call(c, m, 2147779048u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Decrements the counter with no lower bound and returns 4 in V0 if the stored 16-bit result
    /// is negative, else 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004A8E8(CpuContext c, IMemory m)
    {
        c.V0 = 2149384192u;
        c.V0 = m.ReadU32(c.V0 - 28508u);
        c.V1 = m.ReadU32(c.V0 + 456u);
        c.V0 = (uint)m.ReadU16(c.V1 + 20u);
        c.V0 = c.V0 - 1u;
        m.WriteU16(c.V1 + 20u, (ushort)c.V0);
        // The shift moves bit 15 to bit 2. A counter of 0 gives 0xFFFFFFFF and returns 4, a
        // counter of 20 gives 19 and returns 0, and 0x8001 gives 0x8000 and returns 4.
        c.V0 = c.V0 >> 13;
        c.V0 = c.V0 & 4u;
    }
}
