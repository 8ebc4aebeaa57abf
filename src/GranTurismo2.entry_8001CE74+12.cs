/*
 * Six lookup entries index a table of 164-byte records by S3 minus a per-entry bias. When the
 * signed byte at offset 1 of that record is at least 1, each picks a 12-byte record from a second
 * table, builds three words at the address returned by one Dispatcher.Call and passes them on
 * through another. All six then end in the same tail, which entry_8001CFFC also runs alone: bump
 * the word at SP+832, poll interrupts and dispatch to 2147596796. The other methods work on one
 * object reached through A0: entry_8001D118 sets it up, entry_8001D104 arms a countdown at
 * +1362/+1364, and entry_8001D258 runs that countdown while advancing fields at object+1144.
 * Everything passes through CpuContext registers and IMemory, so callers must load A0, A1 and the
 * other registers each method reads before calling it.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Reads S2, S3, S5 and SP and changes V0, V1, A0–A2, T1 and, on the work path only, S1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001CE74(CpuContext c, IMemory m)
    {
        // The index is S3 - 94, and the next lines multiply it by 164 using shifts and adds: 4v,
        // 5v, 40v, 41v, 164v. For S3 = 96 the index is 2 and the byte offset 328.
        c.V0 = unchecked((uint)((int)(c.S3) - 94));
        c.V1 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 3;
        c.V1 = c.V1 + c.V0;
        c.V1 = unchecked((uint)((int)(c.V1) << 2));
        // The base is built in two steps, a 32-bit constant and then a signed adjustment. Here the
        // adjustment is -13056, and the other lookup entries differ only in this value and in the
        // S3 bias.
        c.T1 = 2149384192;
        c.T1 = unchecked((uint)((int)(c.T1) - 13056));
        c.V1 = c.V1 + c.T1;
        // The byte at record+1 is sign-extended. A 0 gives V1 = -1, and stored values 0x80..0xFF
        // (−128..−1) also go negative; all of these skip the work below. A 3 gives V1 = 2.
        c.V0 = unchecked((uint)(sbyte)m.ReadU8(c.V1 + 1));
        c.V1 = unchecked((uint)((int)(c.V0) - 1));
        if (unchecked((int)(c.V1)) < 0)
        {
            // On the negative path only V0 is set, to V1*2 (a 0 at +1 gives 0xFFFFFFFE); S1 and
            // memory are left untouched.
            c.V0 = c.V1 << 1;
        }
        else
        {
            // The second-table offset is (byte-1)*12, built as 2v, 3v, 12v. With a byte of 3 that
            // is 24 bytes past 2147811328 + 2424.
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = unchecked((uint)((int)(c.V0) << 2));
            c.T1 = 2147811328;
            c.T1 = unchecked((uint)((int)(c.T1) + 2424));
            c.S1 = c.V0 + c.T1;
            // These are the arguments for the first call: A0 = S5 and A1 = 8388608 | 32896 =
            // 0x00808080. RA is set to the return address the callee sees.
            c.A0 = c.S5;
            c.A1 = 8388608;
            c.A1 = c.A1 | 32896;
            c.RA = 2147602312;
            Dispatcher.Call(c, m, 2148013176);
            // The callee's V0 is used as the destination of the three words written below, so that
            // call must return a writable address.
            c.A2 = c.V0;
            // Two signed 16-bit pairs are averaged from S2: (S2[0]+S2[4])>>1 and (S2[2]+S2[6])>>1.
            // The shifts are arithmetic, so the results round toward minus infinity, e.g.
            // (-3+0)>>1 = -2.
            c.A1 = unchecked((uint)(short)m.ReadU16(c.S2));
            c.V1 = unchecked((uint)(short)m.ReadU16(c.S2 + 4));
            c.A0 = unchecked((uint)(short)m.ReadU16(c.S2 + 2));
            c.V0 = unchecked((uint)(short)m.ReadU16(c.S2 + 6));
            c.A1 = c.A1 + c.V1;
            c.A1 = unchecked((uint)(((int)c.A1) >> (int)(1 & 0x1F)));
            c.A0 = c.A0 + c.V0;
            c.A0 = unchecked((uint)(((int)c.A0) >> (int)(1 & 0x1F)));
            // Shifting the 16-bit field left 16 and then arithmetically right 17 sign-extends and
            // halves it in one step: 0xFFFC becomes -2 and 100 becomes 50.
            c.V1 = m.ReadU16(c.S1 + 4);
            c.V0 = m.ReadU16(c.S1 + 6);
            c.V1 = unchecked((uint)((int)(c.V1) << 16));
            c.V1 = unchecked((uint)(((int)c.V1) >> (int)(17 & 0x1F)));
            c.A1 = unchecked((uint)((int)(c.A1) - (int)(c.V1)));
            c.V0 = unchecked((uint)((int)(c.V0) << 16));
            c.V0 = unchecked((uint)(((int)c.V0) >> (int)(17 & 0x1F)));
            c.A0 = unchecked((uint)((int)(c.A0) - (int)(c.V0)));
            // The two differences are packed into one word, the second in the high half and the
            // first added into the low half. A negative low value borrows 1 from the high half
            // instead of being masked off.
            c.A0 = unchecked((uint)((int)(c.A0) << 16));
            c.A1 = c.A1 + c.A0;
            // Output layout: word 0 is the packed pair, and words 1 and 2 are copied from the
            // first eight bytes of the 12-byte record.
            m.WriteU32(c.A2, c.A1);
            c.V0 = m.ReadU32(c.S1);
            m.WriteU32(c.A2 + 4, c.V0);
            c.V0 = m.ReadU32(c.S1 + 4);
            m.WriteU32(c.A2 + 8, c.V0);
            // The second call receives A0 = S5 again and A1 = the unsigned halfword at record+8,
            // while A2 still holds the output address.
            c.A1 = m.ReadU16(c.S1 + 8);
            c.A0 = c.S5;
            c.RA = 2147602428;
            Dispatcher.Call(c, m, 2147998276);
        }
        // This tail runs on both paths: it increments the word at SP+832, polls interrupts, then
        // passes 2147596796 to Dispatcher.Call without setting RA, unlike the calls above.
        c.T1 = m.ReadU32(c.SP + 832);
        c.T1 = c.T1 + 1;
        m.WriteU32(c.SP + 832, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147596796);
    }

    /// <summary>
    /// Same steps as entry_8001CE74, with bias 105 and base adjustment -14696. Across the six
    /// lookup entries the first-table bases step down by 1640 bytes, which is ten 164-byte records.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001CE98(CpuContext c, IMemory m)
    {
        // For S3 = 105 the index is 0 and the record is the base itself. An S3 below 105 gives a
        // negative index and an address below the base, with no check.
        c.V0 = unchecked((uint)((int)(c.S3) - 105));
        c.V1 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 3;
        c.V1 = c.V1 + c.V0;
        c.V1 = unchecked((uint)((int)(c.V1) << 2));
        c.T1 = 2149384192;
        c.T1 = unchecked((uint)((int)(c.T1) - 14696));
        c.V1 = c.V1 + c.T1;
        c.V0 = unchecked((uint)(sbyte)m.ReadU8(c.V1 + 1));
        c.V1 = unchecked((uint)((int)(c.V0) - 1));
        if (unchecked((int)(c.V1)) < 0)
        {
            c.V0 = c.V1 << 1;
        }
        else
        {
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = unchecked((uint)((int)(c.V0) << 2));
            c.T1 = 2147811328;
            c.T1 = unchecked((uint)((int)(c.T1) + 2424));
            // The second table at 2147811328 + 2424 and its 12-byte stride are the same in all six
            // lookup entries; only the first lookup differs.
            c.S1 = c.V0 + c.T1;
            c.A0 = c.S5;
            c.A1 = 8388608;
            c.A1 = c.A1 | 32896;
            c.RA = 2147602312;
            Dispatcher.Call(c, m, 2148013176);
            c.A2 = c.V0;
            c.A1 = unchecked((uint)(short)m.ReadU16(c.S2));
            c.V1 = unchecked((uint)(short)m.ReadU16(c.S2 + 4));
            c.A0 = unchecked((uint)(short)m.ReadU16(c.S2 + 2));
            c.V0 = unchecked((uint)(short)m.ReadU16(c.S2 + 6));
            c.A1 = c.A1 + c.V1;
            c.A1 = unchecked((uint)(((int)c.A1) >> (int)(1 & 0x1F)));
            c.A0 = c.A0 + c.V0;
            c.A0 = unchecked((uint)(((int)c.A0) >> (int)(1 & 0x1F)));
            c.V1 = m.ReadU16(c.S1 + 4);
            c.V0 = m.ReadU16(c.S1 + 6);
            c.V1 = unchecked((uint)((int)(c.V1) << 16));
            c.V1 = unchecked((uint)(((int)c.V1) >> (int)(17 & 0x1F)));
            c.A1 = unchecked((uint)((int)(c.A1) - (int)(c.V1)));
            c.V0 = unchecked((uint)((int)(c.V0) << 16));
            c.V0 = unchecked((uint)(((int)c.V0) >> (int)(17 & 0x1F)));
            c.A0 = unchecked((uint)((int)(c.A0) - (int)(c.V0)));
            c.A0 = unchecked((uint)((int)(c.A0) << 16));
            c.A1 = c.A1 + c.A0;
            m.WriteU32(c.A2, c.A1);
            c.V0 = m.ReadU32(c.S1);
            m.WriteU32(c.A2 + 4, c.V0);
            c.V0 = m.ReadU32(c.S1 + 4);
            m.WriteU32(c.A2 + 8, c.V0);
            c.A1 = m.ReadU16(c.S1 + 8);
            c.A0 = c.S5;
            c.RA = 2147602428;
            Dispatcher.Call(c, m, 2147998276);
        }
        c.T1 = m.ReadU32(c.SP + 832);
        c.T1 = c.T1 + 1;
        m.WriteU32(c.SP + 832, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147596796);
    }

    /// <summary>
    /// Bias 83 with adjustment -16336. This is the lowest bias of the six, so S3 = 83 selects this
    /// entry's base record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001CEBC(CpuContext c, IMemory m)
    {
        c.V0 = unchecked((uint)((int)(c.S3) - 83));
        c.V1 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 3;
        c.V1 = c.V1 + c.V0;
        c.V1 = unchecked((uint)((int)(c.V1) << 2));
        c.T1 = 2149384192;
        c.T1 = unchecked((uint)((int)(c.T1) - 16336));
        c.V1 = c.V1 + c.T1;
        // Worked example: S3 = 85 gives index 2, so the byte is read at base+329. If it holds 1,
        // V1 = 0 and S1 points at the first 12-byte entry.
        c.V0 = unchecked((uint)(sbyte)m.ReadU8(c.V1 + 1));
        c.V1 = unchecked((uint)((int)(c.V0) - 1));
        if (unchecked((int)(c.V1)) < 0)
        {
            c.V0 = c.V1 << 1;
        }
        else
        {
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = unchecked((uint)((int)(c.V0) << 2));
            c.T1 = 2147811328;
            c.T1 = unchecked((uint)((int)(c.T1) + 2424));
            c.S1 = c.V0 + c.T1;
            c.A0 = c.S5;
            c.A1 = 8388608;
            c.A1 = c.A1 | 32896;
            c.RA = 2147602312;
            Dispatcher.Call(c, m, 2148013176);
            c.A2 = c.V0;
            c.A1 = unchecked((uint)(short)m.ReadU16(c.S2));
            c.V1 = unchecked((uint)(short)m.ReadU16(c.S2 + 4));
            c.A0 = unchecked((uint)(short)m.ReadU16(c.S2 + 2));
            c.V0 = unchecked((uint)(short)m.ReadU16(c.S2 + 6));
            c.A1 = c.A1 + c.V1;
            c.A1 = unchecked((uint)(((int)c.A1) >> (int)(1 & 0x1F)));
            c.A0 = c.A0 + c.V0;
            c.A0 = unchecked((uint)(((int)c.A0) >> (int)(1 & 0x1F)));
            c.V1 = m.ReadU16(c.S1 + 4);
            c.V0 = m.ReadU16(c.S1 + 6);
            c.V1 = unchecked((uint)((int)(c.V1) << 16));
            c.V1 = unchecked((uint)(((int)c.V1) >> (int)(17 & 0x1F)));
            c.A1 = unchecked((uint)((int)(c.A1) - (int)(c.V1)));
            c.V0 = unchecked((uint)((int)(c.V0) << 16));
            c.V0 = unchecked((uint)(((int)c.V0) >> (int)(17 & 0x1F)));
            c.A0 = unchecked((uint)((int)(c.A0) - (int)(c.V0)));
            c.A0 = unchecked((uint)((int)(c.A0) << 16));
            c.A1 = c.A1 + c.A0;
            m.WriteU32(c.A2, c.A1);
            c.V0 = m.ReadU32(c.S1);
            m.WriteU32(c.A2 + 4, c.V0);
            c.V0 = m.ReadU32(c.S1 + 4);
            m.WriteU32(c.A2 + 8, c.V0);
            c.A1 = m.ReadU16(c.S1 + 8);
            c.A0 = c.S5;
            c.RA = 2147602428;
            Dispatcher.Call(c, m, 2147998276);
        }
        c.T1 = m.ReadU32(c.SP + 832);
        c.T1 = c.T1 + 1;
        m.WriteU32(c.SP + 832, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147596796);
    }

    /// <summary>
    /// Bias 116 and adjustment -17976; otherwise the data path and tail are unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001CEE0(CpuContext c, IMemory m)
    {
        c.V0 = unchecked((uint)((int)(c.S3) - 116));
        c.V1 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 3;
        c.V1 = c.V1 + c.V0;
        c.V1 = unchecked((uint)((int)(c.V1) << 2));
        c.T1 = 2149384192;
        c.T1 = unchecked((uint)((int)(c.T1) - 17976));
        c.V1 = c.V1 + c.T1;
        c.V0 = unchecked((uint)(sbyte)m.ReadU8(c.V1 + 1));
        c.V1 = unchecked((uint)((int)(c.V0) - 1));
        if (unchecked((int)(c.V1)) < 0)
        {
            c.V0 = c.V1 << 1;
        }
        else
        {
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = unchecked((uint)((int)(c.V0) << 2));
            c.T1 = 2147811328;
            c.T1 = unchecked((uint)((int)(c.T1) + 2424));
            c.S1 = c.V0 + c.T1;
            c.A0 = c.S5;
            c.A1 = 8388608;
            c.A1 = c.A1 | 32896;
            c.RA = 2147602312;
            // S1, S2 and S5 are read again after this call, so the callee must leave them
            // unchanged.
            Dispatcher.Call(c, m, 2148013176);
            c.A2 = c.V0;
            c.A1 = unchecked((uint)(short)m.ReadU16(c.S2));
            c.V1 = unchecked((uint)(short)m.ReadU16(c.S2 + 4));
            c.A0 = unchecked((uint)(short)m.ReadU16(c.S2 + 2));
            c.V0 = unchecked((uint)(short)m.ReadU16(c.S2 + 6));
            c.A1 = c.A1 + c.V1;
            c.A1 = unchecked((uint)(((int)c.A1) >> (int)(1 & 0x1F)));
            c.A0 = c.A0 + c.V0;
            c.A0 = unchecked((uint)(((int)c.A0) >> (int)(1 & 0x1F)));
            c.V1 = m.ReadU16(c.S1 + 4);
            c.V0 = m.ReadU16(c.S1 + 6);
            c.V1 = unchecked((uint)((int)(c.V1) << 16));
            c.V1 = unchecked((uint)(((int)c.V1) >> (int)(17 & 0x1F)));
            c.A1 = unchecked((uint)((int)(c.A1) - (int)(c.V1)));
            c.V0 = unchecked((uint)((int)(c.V0) << 16));
            c.V0 = unchecked((uint)(((int)c.V0) >> (int)(17 & 0x1F)));
            c.A0 = unchecked((uint)((int)(c.A0) - (int)(c.V0)));
            c.A0 = unchecked((uint)((int)(c.A0) << 16));
            c.A1 = c.A1 + c.A0;
            m.WriteU32(c.A2, c.A1);
            c.V0 = m.ReadU32(c.S1);
            m.WriteU32(c.A2 + 4, c.V0);
            c.V0 = m.ReadU32(c.S1 + 4);
            m.WriteU32(c.A2 + 8, c.V0);
            c.A1 = m.ReadU16(c.S1 + 8);
            c.A0 = c.S5;
            c.RA = 2147602428;
            Dispatcher.Call(c, m, 2147998276);
        }
        c.T1 = m.ReadU32(c.SP + 832);
        c.T1 = c.T1 + 1;
        m.WriteU32(c.SP + 832, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147596796);
    }

    /// <summary>
    /// Bias 127 and adjustment -19616.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001CF04(CpuContext c, IMemory m)
    {
        c.V0 = unchecked((uint)((int)(c.S3) - 127));
        c.V1 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 3;
        c.V1 = c.V1 + c.V0;
        c.V1 = unchecked((uint)((int)(c.V1) << 2));
        c.T1 = 2149384192;
        c.T1 = unchecked((uint)((int)(c.T1) - 19616));
        c.V1 = c.V1 + c.T1;
        c.V0 = unchecked((uint)(sbyte)m.ReadU8(c.V1 + 1));
        c.V1 = unchecked((uint)((int)(c.V0) - 1));
        if (unchecked((int)(c.V1)) < 0)
        {
            c.V0 = c.V1 << 1;
        }
        else
        {
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = unchecked((uint)((int)(c.V0) << 2));
            c.T1 = 2147811328;
            c.T1 = unchecked((uint)((int)(c.T1) + 2424));
            c.S1 = c.V0 + c.T1;
            c.A0 = c.S5;
            c.A1 = 8388608;
            c.A1 = c.A1 | 32896;
            c.RA = 2147602312;
            Dispatcher.Call(c, m, 2148013176);
            c.A2 = c.V0;
            c.A1 = unchecked((uint)(short)m.ReadU16(c.S2));
            c.V1 = unchecked((uint)(short)m.ReadU16(c.S2 + 4));
            c.A0 = unchecked((uint)(short)m.ReadU16(c.S2 + 2));
            c.V0 = unchecked((uint)(short)m.ReadU16(c.S2 + 6));
            c.A1 = c.A1 + c.V1;
            c.A1 = unchecked((uint)(((int)c.A1) >> (int)(1 & 0x1F)));
            c.A0 = c.A0 + c.V0;
            c.A0 = unchecked((uint)(((int)c.A0) >> (int)(1 & 0x1F)));
            c.V1 = m.ReadU16(c.S1 + 4);
            c.V0 = m.ReadU16(c.S1 + 6);
            c.V1 = unchecked((uint)((int)(c.V1) << 16));
            c.V1 = unchecked((uint)(((int)c.V1) >> (int)(17 & 0x1F)));
            c.A1 = unchecked((uint)((int)(c.A1) - (int)(c.V1)));
            c.V0 = unchecked((uint)((int)(c.V0) << 16));
            c.V0 = unchecked((uint)(((int)c.V0) >> (int)(17 & 0x1F)));
            c.A0 = unchecked((uint)((int)(c.A0) - (int)(c.V0)));
            c.A0 = unchecked((uint)((int)(c.A0) << 16));
            c.A1 = c.A1 + c.A0;
            m.WriteU32(c.A2, c.A1);
            c.V0 = m.ReadU32(c.S1);
            m.WriteU32(c.A2 + 4, c.V0);
            c.V0 = m.ReadU32(c.S1 + 4);
            m.WriteU32(c.A2 + 8, c.V0);
            c.A1 = m.ReadU16(c.S1 + 8);
            c.A0 = c.S5;
            c.RA = 2147602428;
            Dispatcher.Call(c, m, 2147998276);
        }
        c.T1 = m.ReadU32(c.SP + 832);
        c.T1 = c.T1 + 1;
        m.WriteU32(c.SP + 832, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147596796);
    }

    /// <summary>
    /// Bias 138 and adjustment -21256, the highest bias and lowest base of the six.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001CF28(CpuContext c, IMemory m)
    {
        c.V0 = unchecked((uint)((int)(c.S3) - 138));
        c.V1 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 3;
        c.V1 = c.V1 + c.V0;
        c.V1 = unchecked((uint)((int)(c.V1) << 2));
        c.T1 = 2149384192;
        c.T1 = unchecked((uint)((int)(c.T1) - 21256));
        c.V1 = c.V1 + c.T1;
        c.V0 = unchecked((uint)(sbyte)m.ReadU8(c.V1 + 1));
        c.V1 = unchecked((uint)((int)(c.V0) - 1));
        if (unchecked((int)(c.V1)) < 0)
        {
            c.V0 = c.V1 << 1;
        }
        else
        {
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = unchecked((uint)((int)(c.V0) << 2));
            c.T1 = 2147811328;
            c.T1 = unchecked((uint)((int)(c.T1) + 2424));
            c.S1 = c.V0 + c.T1;
            c.A0 = c.S5;
            c.A1 = 8388608;
            c.A1 = c.A1 | 32896;
            c.RA = 2147602312;
            Dispatcher.Call(c, m, 2148013176);
            c.A2 = c.V0;
            c.A1 = unchecked((uint)(short)m.ReadU16(c.S2));
            c.V1 = unchecked((uint)(short)m.ReadU16(c.S2 + 4));
            c.A0 = unchecked((uint)(short)m.ReadU16(c.S2 + 2));
            c.V0 = unchecked((uint)(short)m.ReadU16(c.S2 + 6));
            c.A1 = c.A1 + c.V1;
            c.A1 = unchecked((uint)(((int)c.A1) >> (int)(1 & 0x1F)));
            c.A0 = c.A0 + c.V0;
            c.A0 = unchecked((uint)(((int)c.A0) >> (int)(1 & 0x1F)));
            c.V1 = m.ReadU16(c.S1 + 4);
            c.V0 = m.ReadU16(c.S1 + 6);
            c.V1 = unchecked((uint)((int)(c.V1) << 16));
            c.V1 = unchecked((uint)(((int)c.V1) >> (int)(17 & 0x1F)));
            c.A1 = unchecked((uint)((int)(c.A1) - (int)(c.V1)));
            c.V0 = unchecked((uint)((int)(c.V0) << 16));
            c.V0 = unchecked((uint)(((int)c.V0) >> (int)(17 & 0x1F)));
            c.A0 = unchecked((uint)((int)(c.A0) - (int)(c.V0)));
            c.A0 = unchecked((uint)((int)(c.A0) << 16));
            c.A1 = c.A1 + c.A0;
            m.WriteU32(c.A2, c.A1);
            c.V0 = m.ReadU32(c.S1);
            m.WriteU32(c.A2 + 4, c.V0);
            c.V0 = m.ReadU32(c.S1 + 4);
            m.WriteU32(c.A2 + 8, c.V0);
            c.A1 = m.ReadU16(c.S1 + 8);
            c.A0 = c.S5;
            c.RA = 2147602428;
            Dispatcher.Call(c, m, 2147998276);
        }
        // Nothing in these entries moves SP, so SP+832 must lie in a frame the caller already set
        // up.
        c.T1 = m.ReadU32(c.SP + 832);
        c.T1 = c.T1 + 1;
        m.WriteU32(c.SP + 832, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147596796);
    }

    /// <summary>
    /// Runs only the shared tail that ends each of the six lookup entries: bump the counter at
    /// SP+832, poll interrupts, dispatch to 2147596796.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001CFFC(CpuContext c, IMemory m)
    {
        c.T1 = m.ReadU32(c.SP + 832);
        c.T1 = c.T1 + 1;
        m.WriteU32(c.SP + 832, c.T1);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147596796);
    }

    /// <summary>
    /// Fills fixed fields of the block at A0 with constants and zeros; it only writes memory, calls
    /// nothing and leaves A0 as it was. entry_8001D118 dispatches 2147602576 (hex 8001D090) with A0
    /// = object+1144, so offsets 156..215 land at object+1300..1359, just short of +1360.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001D090(CpuContext c, IMemory m)
    {
        // V1 and A1 are each joined from an upper and a lower constant with OR: 5373952|21074 goes
        // to +212 and 589824|19660 to +164.
        c.V1 = 5373952;
        c.V1 = c.V1 | 21074;
        c.A1 = 589824;
        c.A1 = c.A1 | 19660;
        c.V0 = 1;
        m.WriteU8(c.A0 + 208, unchecked((byte)c.V0));
        c.V0 = 160;
        // The halfwords at +168 and +170 are the ones entry_8001D0E8 rewrites: +168 becomes 110
        // there and +170 is advanced.
        m.WriteU16(c.A0 + 168, unchecked((ushort)c.V0));
        c.V0 = 5376;
        m.WriteU16(c.A0 + 170, unchecked((ushort)c.V0));
        // The 400 stays in V0 until the final write to +204. The writes in between use literal 0,
        // V1 or A1, so their order does not change the result.
        c.V0 = 400;
        m.WriteU8(c.A0 + 209, unchecked((byte)0));
        m.WriteU32(c.A0 + 212, c.V1);
        m.WriteU16(c.A0 + 172, unchecked((ushort)0));
        m.WriteU32(c.A0 + 176, 0);
        m.WriteU32(c.A0 + 180, 0);
        m.WriteU32(c.A0 + 184, 0);
        m.WriteU32(c.A0 + 160, 0);
        m.WriteU32(c.A0 + 156, 0);
        m.WriteU32(c.A0 + 164, c.A1);
        m.WriteU16(c.A0 + 204, unchecked((ushort)c.V0));
    }

    /// <summary>
    /// Sets the halfword at A0+168 to 110 and advances the halfword at A0+170 by A1, wrapping into
    /// 0..16383. V0 ends as the new value and V1 as 110.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001D0E8(CpuContext c, IMemory m)
    {
        // The halfword is read zero-extended, so the sum combines a 0..65535 value with the full
        // 32-bit A1.
        c.V0 = m.ReadU16(c.A0 + 170);
        c.V1 = 110;
        m.WriteU16(c.A0 + 168, unchecked((ushort)c.V1));
        c.V0 = c.V0 + c.A1;
        // Masking with 0x3FFF keeps 14 bits, so 16000 + 1000 = 17000 becomes 616, and 50 with A1 =
        // -100 wraps to 16334. A stored value above 16383 is folded into range on the next call.
        c.V0 = unchecked((uint)((int)(c.V0) & 0x3FFF));
        m.WriteU16(c.A0 + 170, unchecked((ushort)c.V0));
    }

    /// <summary>
    /// Arms the countdown that entry_8001D258 runs: the flag byte at +1362 becomes 1 and the
    /// halfword counter at +1364 becomes 64.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001D104(CpuContext c, IMemory m)
    {
        c.V0 = 1;
        m.WriteU8(c.A0 + 1362, unchecked((byte)c.V0));
        c.V0 = 64;
        m.WriteU16(c.A0 + 1364, unchecked((ushort)c.V0));
    }

    /// <summary>
    /// Sets up the object at A0 from the three-word record at A1 and the value in A2, then runs a
    /// fixed sequence of dispatched calls. S0 and S1 are saved in a 32-byte frame so they can hold
    /// the record and the object across those calls, and they are restored before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001D118(CpuContext c, IMemory m)
    {
        c.SP = unchecked((uint)((int)(c.SP) - 32));
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A1;
        // V0 = 0xFFFFFFFF (-1) is stored at +8 and +12. The one at +8 is overwritten at the end,
        // while +12 keeps -1 unless a call changes it.
        c.V0 = 4294967295;
        m.WriteU32(c.SP + 24, c.RA);
        // The record's three words are copied to +28, +32 and +36. The record is read again later
        // through S0, so the memory at A1 must stay valid for the whole method.
        c.A3 = m.ReadU32(c.S0);
        c.T0 = m.ReadU32(c.S0 + 4);
        c.T1 = m.ReadU32(c.S0 + 8);
        m.WriteU32(c.S1 + 28, c.A3);
        m.WriteU32(c.S1 + 32, c.T0);
        m.WriteU32(c.S1 + 36, c.T1);
        m.WriteU32(c.S1 + 8, c.V0);
        m.WriteU32(c.S1 + 12, c.V0);
        // A fixed memory block at 2149515264 - 2576 supplies its word at +8, stored into the
        // object's +4, and its halfword at +12, stored into +1360.
        c.V0 = 2149515264;
        c.V0 = unchecked((uint)((int)(c.V0) - 2576));
        m.WriteU8(c.S1, unchecked((byte)0));
        c.V1 = m.ReadU32(c.V0 + 8);
        c.A0 = c.S1 + 40;
        m.WriteU32(c.S1 + 4, c.V1);
        c.V0 = m.ReadU16(c.V0 + 12);
        c.A1 = c.A2;
        m.WriteU32(c.S1 + 16, 0);
        m.WriteU32(c.S1 + 20, 0);
        // Clears the flag and counter that entry_8001D104 arms and entry_8001D258 counts down, so
        // a newly set-up object starts with the countdown off.
        m.WriteU8(c.S1 + 1362, unchecked((byte)0));
        m.WriteU16(c.S1 + 1364, unchecked((ushort)0));
        m.WriteU16(c.S1 + 1360, unchecked((ushort)c.V0));
        // The first call receives A0 = object+40 and A1 = the caller's A2.
        c.RA = 2147602828;
        Dispatcher.Call(c, m, 2147592948);
        // 2147602576 is 0x8001D090, the number in entry_8001D090's name, and A0 = object+1144
        // matches the offsets that method fills.
        c.A0 = c.S1 + 1144;
        c.RA = 2147602836;
        Dispatcher.Call(c, m, 2147602576);
        // The next three calls take words from the source record only: word 1 with 22720, then
        // word 0 alone, then word 2 with word 0.
        c.A0 = m.ReadU32(c.S0 + 4);
        c.A1 = 22720;
        c.RA = 2147602848;
        Dispatcher.Call(c, m, 2147618192);
        c.A0 = m.ReadU32(c.S0);
        c.RA = 2147602860;
        Dispatcher.Call(c, m, 2147618508);
        c.A0 = m.ReadU32(c.S0 + 8);
        c.A1 = m.ReadU32(c.S0);
        c.RA = 2147602876;
        Dispatcher.Call(c, m, 2147618136);
        // A0 = object and A2 = 0; A1 is the object's +4 word, which was copied from the fixed
        // block unless a call has changed it.
        c.A0 = c.S1;
        c.A1 = m.ReadU32(c.S1 + 4);
        c.A2 = 0;
        c.RA = 2147602892;
        Dispatcher.Call(c, m, 2147603148);
        // The halfword at +1360 is sign-extended. A negative value skips the call, and a value in
        // 0..32767 is passed in A0.
        c.A0 = unchecked((uint)(short)m.ReadU16(c.S1 + 1360));
        if (unchecked((int)(c.A0)) < 0)
        {
            c.V0 = 2148204544;
        }
        else
        {
            // V0 is loaded again after the call because the callee may overwrite it, and both
            // paths need it for the read below.
            c.V0 = 2148204544;
            c.RA = 2147602916;
            Dispatcher.Call(c, m, 2147585956);
            c.V0 = 2148204544;
        }
        // Reads the word at 2148204544 - 29328 into +8, replacing the -1 written near the start.
        c.V0 = m.ReadU32(c.V0 - 29328);
        m.WriteU32(c.S1 + 8, c.V0);
        // Restores RA, S1 and S0 and pops the 32 bytes, matching the prologue.
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = unchecked((uint)((int)(c.SP) + 32));
    }

    /// <summary>
    /// Takes the object in A0 and a pointer in A1 and makes one dispatched call with A1+4 and the
    /// object's +36 and +24 words. It then calls out again with A0 = object+40 only if the signed
    /// byte at object+396 is nonzero. S0 holds the object across the first call, saved in a 24-byte
    /// frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001D208(CpuContext c, IMemory m)
    {
        c.SP = unchecked((uint)((int)(c.SP) - 24));
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        // A0 has to be built from A1 here, before A1 is replaced by the object's +36 word.
        c.A0 = c.A1 + 4;
        m.WriteU32(c.SP + 20, c.RA);
        // +36 holds the third word that entry_8001D118 copies from its source record.
        c.A1 = m.ReadU32(c.S0 + 36);
        c.A2 = m.ReadU32(c.S0 + 24);
        c.RA = 2147602988;
        Dispatcher.Call(c, m, 2147620272);
        c.A0 = c.S0 + 40;
        // A0 + 356 is object+396. The byte is sign-extended, but only zero versus nonzero matters.
        c.V0 = unchecked((uint)(sbyte)m.ReadU8(c.A0 + 356));
        if (c.V0 != 0)
        {
            c.RA = 2147603016;
            Dispatcher.Call(c, m, 2147591716);
        }
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = unchecked((uint)((int)(c.SP) + 24));
    }

    /// <summary>
    /// Calls 2147602664 (0x8001D0E8, as in entry_8001D0E8's name) on object+1144 with A1 = 12. When
    /// the flag at +1362 is set, it also runs the countdown at +1364 and repeats that call with A1
    /// = 113. S0 and S1 are saved in a 32-byte frame to hold the object and object+1144.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001D258(CpuContext c, IMemory m)
    {
        c.SP = unchecked((uint)((int)(c.SP) - 32));
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.S0 + 1144;
        c.A0 = c.S1;
        m.WriteU32(c.SP + 24, c.RA);
        // Run through entry_8001D0E8's code with A0 = object+1144, this stores 110 at object+1312
        // and adds 12 to object+1314, wrapping at 16384.
        c.A1 = 12;
        c.RA = 2147603068;
        Dispatcher.Call(c, m, 2147602664);
        c.V0 = unchecked((uint)(sbyte)m.ReadU8(c.S0 + 1362));
        if (c.V0 != 0)
        {
            c.V0 = m.ReadU16(c.S0 + 1364);
            // The counter is decremented, then tested as a signed 16-bit value by moving it to the
            // top half. Starting from 64 it reaches 0 on the 64th call, which clears the flag. A
            // counter already at 0 wraps to 0xFFFF, reads as -1 and also clears it.
            c.V0 = unchecked((uint)((int)(c.V0) - 1));
            m.WriteU16(c.S0 + 1364, unchecked((ushort)c.V0));
            c.V0 = unchecked((uint)((int)(c.V0) << 16));
            if (unchecked((int)(c.V0)) > 0)
            {
                c.A0 = c.S1;
            }
            else
            {
                // When the countdown ends, the flag is cleared and the word at +60 zeroed before
                // the second call. The counter itself stays at 0, or 0xFFFF after the wrap.
                c.A0 = c.S1;
                m.WriteU8(c.S0 + 1362, unchecked((byte)0));
                m.WriteU32(c.S0 + 60, 0);
            }
            // Both countdown outcomes make this second call, including the one that ends it.
            c.A1 = 113;
            c.RA = 2147603128;
            Dispatcher.Call(c, m, 2147602664);
        }
        // Restores RA, S1 and S0 and releases the frame.
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = unchecked((uint)((int)(c.SP) + 32));
    }
}
