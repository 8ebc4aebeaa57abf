/*
 * These routines work on a record addressed by S2 or A0. Its byte fields at +12, +13, +14, +17,
 * +24, +26, +27 and +33 hold an index and flags, and its words at +68 and +80 are pointers.
 * func_80015DD4 passes the entry selected by the index at +13 within the block at +68 to
 * dispatched routines. func_80015E8C reads the first halfword of that block, and func_80015EB8
 * uses it as the limit when stepping the index; func_80015E5C then reloads the current entry. Each
 * entry_ method starts partway through a caller that already holds a 64-byte frame with RA and
 * S0–S3 saved at SP+40..56, and ends by unwinding that frame. func_80015F40 fills stack blocks
 * from a second record and hands them to a chain of dispatched routines.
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
    /// If V0 is nonzero on entry, writes 5 to the byte at S2+27. Either way it stores S0 in the
    /// word at S2+60 and returns 1 in V0. The epilogue reloads RA and S0–S3 from the caller's
    /// 64-byte frame and pops it, so SP must still point at that frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80015CDC(CpuContext c, IMemory m)
    {
        if (c.V0 != 0u)
        {
            c.V0 = 5u;
            m.WriteU8(c.S2 + 27u, (byte)c.V0);
        }
        else
        {
            c.V0 = 5u;
        }
        m.WriteU32(c.S2 + 60u, c.S0);
        c.V0 = 1u;
        c.RA = m.ReadU32(c.SP + 56u);
        c.S3 = m.ReadU32(c.SP + 52u);
        c.S2 = m.ReadU32(c.SP + 48u);
        c.S1 = m.ReadU32(c.SP + 44u);
        c.S0 = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// This is the tail of entry_80015CDC without the optional byte write: it stores S0 at S2+60,
    /// returns 1 and unwinds the 64-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80015CE8(CpuContext c, IMemory m)
    {
        m.WriteU32(c.S2 + 60u, c.S0);
        c.V0 = 1u;
        c.RA = m.ReadU32(c.SP + 56u);
        c.S3 = m.ReadU32(c.SP + 52u);
        c.S2 = m.ReadU32(c.SP + 48u);
        c.S1 = m.ReadU32(c.SP + 44u);
        c.S0 = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 64u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80015CF0(CpuContext c, IMemory m)
    {
        // S0 serves as the value compared with A2 and also as the byte later written to S2+26, so
        // on the working path that byte is 1.
        c.S0 = 1u;
        if (c.A2 != c.S0) {
            // Builds four halfwords at SP+32 from A3: bits 0–3 times 64, bit 4 moved up to 256,
            // then the constants 64 and 224. For A3 = 0x13 this gives 192, 256, 64, 224.
            c.A0 = c.SP + 32u;
            c.V0 = c.A3 & 15u;
            c.V0 = c.V0 << 6;
            m.WriteU16(c.SP + 32u, (ushort)c.V0);
            c.V0 = c.A3 << 4;
            c.V0 = c.V0 & 256u;
            m.WriteU16(c.SP + 34u, (ushort)c.V0);
            c.V0 = 64u;
            m.WriteU16(c.SP + 36u, (ushort)c.V0);
            c.V0 = 224u;
            m.WriteU16(c.SP + 38u, (ushort)c.V0);
            // The dispatched routine receives the SP+32 block in A0, the word at S3+4 plus 17312
            // in A1, and 0 in A2.
            c.A1 = m.ReadU32(c.S3 + 4u);
            c.A2 = 0u;
            c.A1 = c.A1 + 17312u;
            c.RA = 2147573044u;
            Dispatcher.Call(c, m, 2147990128u);
            // A zero byte at S2+17 takes the reload path; any other value writes 6 to S2+27 and
            // returns 1.
            c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 17u);
            if (c.V0 == 0u) {
                c.V0 = 6u;
                c.A0 = c.S2;
                // An index of -1 tells func_80015DD4 to reuse the index already stored at S2+13.
                c.A1 = uint.MaxValue;
                c.RA = 2147573080u;
                Dispatcher.Call(c, m, 2147573204u);
                c.V0 = 0u;
                // S0 still holds 1 here because func_80015DD4 saves and restores S0. The path
                // returns 0 with S2+26 set and S2+24 cleared.
                m.WriteU8(c.S2 + 26u, (byte)c.S0);
                m.WriteU8(c.S2 + 24u, (byte)0);
            } else {
                c.V0 = 6u;
                m.WriteU8(c.S2 + 27u, (byte)c.V0);
                c.V0 = 1u;
            }
        } else {
            // When A2 equals 1, nothing is written; the method simply returns 1.
            c.A0 = c.SP + 32u;
            c.V0 = 1u;
        }
        c.RA = m.ReadU32(c.SP + 56u);
        c.S3 = m.ReadU32(c.SP + 52u);
        c.S2 = m.ReadU32(c.SP + 48u);
        c.S1 = m.ReadU32(c.SP + 44u);
        c.S0 = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Resumes at the S2+17 test of entry_80015CF0. S0 must already hold the byte to store at
    /// S2+26, which is 1 when reached from entry_80015CF0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80015D34(CpuContext c, IMemory m)
    {
        c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 17u);
        if (c.V0 == 0u) {
            c.V0 = 6u;
            c.A0 = c.S2;
            c.A1 = uint.MaxValue;
            c.RA = 2147573080u;
            Dispatcher.Call(c, m, 2147573204u);
            c.V0 = 0u;
            m.WriteU8(c.S2 + 26u, (byte)c.S0);
            m.WriteU8(c.S2 + 24u, (byte)0);
        } else {
            c.V0 = 6u;
            m.WriteU8(c.S2 + 27u, (byte)c.V0);
            c.V0 = 1u;
        }
        c.RA = m.ReadU32(c.SP + 56u);
        c.S3 = m.ReadU32(c.SP + 52u);
        c.S2 = m.ReadU32(c.SP + 48u);
        c.S1 = m.ReadU32(c.SP + 44u);
        c.S0 = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Resumes at the reload call: runs func_80015DD4(S2, -1), then returns 0 with S2+26 set to the
    /// low byte of S0 and S2+24 cleared.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80015D4C(CpuContext c, IMemory m)
    {
        c.A0 = c.S2;
        c.A1 = uint.MaxValue;
        c.RA = 2147573080u;
        Dispatcher.Call(c, m, 2147573204u);
        c.V0 = 0u;
        m.WriteU8(c.S2 + 26u, (byte)c.S0);
        m.WriteU8(c.S2 + 24u, (byte)0);
        c.RA = m.ReadU32(c.SP + 56u);
        c.S3 = m.ReadU32(c.SP + 52u);
        c.S2 = m.ReadU32(c.SP + 48u);
        c.S1 = m.ReadU32(c.SP + 44u);
        c.S0 = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Only the final flag writes of that path remain: S2+26 receives the low byte of S0, S2+24 is
    /// cleared, and the method returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80015D58(CpuContext c, IMemory m)
    {
        c.V0 = 0u;
        m.WriteU8(c.S2 + 26u, (byte)c.S0);
        m.WriteU8(c.S2 + 24u, (byte)0);
        c.RA = m.ReadU32(c.SP + 56u);
        c.S3 = m.ReadU32(c.SP + 52u);
        c.S2 = m.ReadU32(c.SP + 48u);
        c.S1 = m.ReadU32(c.SP + 44u);
        c.S0 = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Returns 1 with no other effect when A2 is zero or the byte at S2+32 is zero. Otherwise it
    /// calls one dispatched routine, reloads the current entry with func_80015DD4(S2, -1), and
    /// returns 0 with S2+26 set to 1 and S2+24 cleared.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80015D68(CpuContext c, IMemory m)
    {
        if (c.A2 != 0u) {
            c.V0 = 1u;
            c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 32u);
            if (c.V0 == 0u) {
                c.V0 = 1u;
            } else {
                c.V0 = 1u;
                // Arguments for the call: A0 is the word at S3; A2 is the halfword at offset 20 of
                // the block that S3+16 points to; A1 is 0.
                c.V0 = m.ReadU32(c.S3 + 16u);
                c.A0 = m.ReadU32(c.S3);
                c.A2 = (uint)m.ReadU16(c.V0 + 20u);
                c.A1 = 0u;
                c.RA = 2147573140u;
                Dispatcher.Call(c, m, 2147882332u);
                c.A0 = c.S2;
                c.A1 = uint.MaxValue;
                c.RA = 2147573152u;
                Dispatcher.Call(c, m, 2147573204u);
                c.V0 = 0u;
                // This path writes the constant 1 to S2+26, whereas the entry_80015CF0 path writes
                // S0.
                c.V1 = 1u;
                m.WriteU8(c.S2 + 26u, (byte)c.V1);
                m.WriteU8(c.S2 + 24u, (byte)0);
            }
        } else {
            c.V0 = 1u;
        }
        c.RA = m.ReadU32(c.SP + 56u);
        c.S3 = m.ReadU32(c.SP + 52u);
        c.S2 = m.ReadU32(c.SP + 48u);
        c.S1 = m.ReadU32(c.SP + 44u);
        c.S0 = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Resumes at the reload call of entry_80015D68, so the byte at S2+26 becomes the constant 1
    /// rather than S0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80015D94(CpuContext c, IMemory m)
    {
        c.A0 = c.S2;
        c.A1 = uint.MaxValue;
        c.RA = 2147573152u;
        Dispatcher.Call(c, m, 2147573204u);
        c.V0 = 0u;
        c.V1 = 1u;
        m.WriteU8(c.S2 + 26u, (byte)c.V1);
        m.WriteU8(c.S2 + 24u, (byte)0);
        c.RA = m.ReadU32(c.SP + 56u);
        c.S3 = m.ReadU32(c.SP + 52u);
        c.S2 = m.ReadU32(c.SP + 48u);
        c.S1 = m.ReadU32(c.SP + 44u);
        c.S0 = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Only the closing writes of entry_80015D68's reload path remain: S2+26 = 1, S2+24 = 0, and V0
    /// = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80015DA0(CpuContext c, IMemory m)
    {
        c.V0 = 0u;
        c.V1 = 1u;
        m.WriteU8(c.S2 + 26u, (byte)c.V1);
        m.WriteU8(c.S2 + 24u, (byte)0);
        c.RA = m.ReadU32(c.SP + 56u);
        c.S3 = m.ReadU32(c.SP + 52u);
        c.S2 = m.ReadU32(c.SP + 48u);
        c.S1 = m.ReadU32(c.SP + 44u);
        c.S0 = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Returns 1 and unwinds the caller's 64-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80015DB4(CpuContext c, IMemory m)
    {
        c.V0 = 1u;
        c.RA = m.ReadU32(c.SP + 56u);
        c.S3 = m.ReadU32(c.SP + 52u);
        c.S2 = m.ReadU32(c.SP + 48u);
        c.S1 = m.ReadU32(c.SP + 44u);
        c.S0 = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Only unwinds the frame, so V0 keeps whatever the caller left in it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80015DB8(CpuContext c, IMemory m)
    {
        c.RA = m.ReadU32(c.SP + 56u);
        c.S3 = m.ReadU32(c.SP + 52u);
        c.S2 = m.ReadU32(c.SP + 48u);
        c.S1 = m.ReadU32(c.SP + 44u);
        c.S0 = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Takes the record in A0 and an index in A1; a negative A1 means "use the index stored at
    /// +13". The entry address is the word at +68 plus index*576 + 32, computed as
    /// ((i&lt;&lt;3)+i)&lt;&lt;6 = i*9*64. For index 2 this is 1184 bytes past that pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015DD4(CpuContext c, IMemory m)
    {
        // The 536-byte frame keeps S0 at SP+528 and RA at SP+532. That leaves SP+16..527 as a
        // 512-byte area, and its address goes to the first two dispatched calls.
        c.SP = c.SP - 536u;
        m.WriteU32(c.SP + 528u, c.S0);
        c.S0 = c.A0;
        c.V0 = c.A1;
        if ((int)c.V0 >= 0)
        {
            m.WriteU32(c.SP + 532u, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 532u, c.RA);
            c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 13u);
        }
        c.A0 = c.SP + 16u;
        c.A2 = 0u;
        c.A1 = c.V0 << 3;
        c.A1 = c.A1 + c.V0;
        c.A1 = c.A1 << 6;
        c.A1 = c.A1 + 32u;
        // The chosen index is stored back before the load, so a later call with -1 picks the same
        // entry. Only the low byte is kept, and reads sign-extend it, so an index must lie in
        // -128..127 to read back unchanged.
        m.WriteU8(c.S0 + 13u, (byte)c.V0);
        c.V0 = m.ReadU32(c.S0 + 68u);
        c.A3 = c.A2;
        c.A1 = c.V0 + c.A1;
        c.RA = 2147573276u;
        Dispatcher.Call(c, m, 2147907936u);
        // The second call reuses the same stack area, together with the signed byte at +12 and 0.
        c.A0 = c.SP + 16u;
        c.A1 = (uint)(sbyte)m.ReadU8(c.S0 + 12u);
        c.A2 = 0u;
        c.RA = 2147573292u;
        Dispatcher.Call(c, m, 2147907620u);
        // A nonzero byte at +17 adds a third call that gets the word at +80, the byte at +12 and
        // 1.
        c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 17u);
        if (c.V0 != 0u) {
            c.A0 = m.ReadU32(c.S0 + 80u);
            c.A1 = (uint)(sbyte)m.ReadU8(c.S0 + 12u);
            c.A2 = 1u;
            c.RA = 2147573324u;
            Dispatcher.Call(c, m, 2147907816u);
        }
        c.RA = m.ReadU32(c.SP + 532u);
        c.S0 = m.ReadU32(c.SP + 528u);
        c.SP = c.SP + 536u;
    }

    /// <summary>
    /// Resumes after the index choice. The 536-byte frame must already hold S0 and RA at SP+528 and
    /// SP+532, S0 must be the record and V0 the index. V0 is used as given, with no check for -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80015DF0(CpuContext c, IMemory m)
    {
        c.A0 = c.SP + 16u;
        c.A2 = 0u;
        c.A1 = c.V0 << 3;
        c.A1 = c.A1 + c.V0;
        c.A1 = c.A1 << 6;
        c.A1 = c.A1 + 32u;
        m.WriteU8(c.S0 + 13u, (byte)c.V0);
        c.V0 = m.ReadU32(c.S0 + 68u);
        c.A3 = c.A2;
        c.A1 = c.V0 + c.A1;
        c.RA = 2147573276u;
        Dispatcher.Call(c, m, 2147907936u);
        c.A0 = c.SP + 16u;
        c.A1 = (uint)(sbyte)m.ReadU8(c.S0 + 12u);
        c.A2 = 0u;
        c.RA = 2147573292u;
        Dispatcher.Call(c, m, 2147907620u);
        c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 17u);
        if (c.V0 != 0u) {
            c.A0 = m.ReadU32(c.S0 + 80u);
            c.A1 = (uint)(sbyte)m.ReadU8(c.S0 + 12u);
            c.A2 = 1u;
            c.RA = 2147573324u;
            Dispatcher.Call(c, m, 2147907816u);
        }
        c.RA = m.ReadU32(c.SP + 532u);
        c.S0 = m.ReadU32(c.SP + 528u);
        c.SP = c.SP + 536u;
    }

    /// <summary>
    /// Reloads the entry at the index stored in +13 by passing that index to func_80015DD4, then
    /// clears the byte at +33. func_80015EB8 sets that byte when it moves the index, so calling
    /// this afterwards applies the step.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015E5C(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.RA);
        c.A1 = (uint)(sbyte)m.ReadU8(c.S0 + 13u);
        c.RA = 2147573368u;
        Dispatcher.Call(c, m, 2147573204u);
        m.WriteU8(c.S0 + 33u, (byte)0);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Leaf routine. When the byte at A0+14 is nonzero it returns the unsigned first halfword of
    /// the block that A0+68 points to; otherwise it returns 0xFFFFFFFF.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015E8C(CpuContext c, IMemory m)
    {
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 14u);
        if (c.V0 != 0u) {
            c.V0 = m.ReadU32(c.A0 + 68u);
            c.V0 = (uint)m.ReadU16(c.V0);
        } else {
            c.V0 = uint.MaxValue;
        }
    }

    /// <summary>
    /// Takes the record in A0 and a signed step in A1. When +14 is zero it returns the -1 from
    /// func_80015E8C and changes nothing. Otherwise it adds the step to the index at +13 and wraps
    /// the sum into 0..count-1, using the halfword from func_80015E8C as count. It then stores the
    /// result, sets +33 to 1 and returns 1. With count 5 and index 3, a step of 4 gives 7, which
    /// wraps to 2; a step of -5 gives -2, which wraps to 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015EB8(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 24u, c.RA);
        c.S0 = c.A1;
        c.RA = 2147573460u;
        Dispatcher.Call(c, m, 2147573388u);
        // A0 holds the count from here on, for both the underflow and the overflow loop.
        c.V1 = (uint)(sbyte)m.ReadU8(c.S1 + 14u);
        if (c.V1 == 0u) {
            c.A0 = c.V0;
        } else {
            c.A0 = c.V0;
            c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 13u);
            c.S0 = c.S0 + c.V0;
            // A negative sum is raised by adding the count until it is non-negative. Irq.Poll runs
            // on each pass so the interrupt layer gets a turn inside the loop.
            if ((int)c.S0 < 0) {
                c.V0 = (uint)((int)c.S0 < (int)c.A0 ? 1 : 0);
                c.S0 = c.S0 + c.A0;
                while (true) {
                    if ((int)c.S0 >= 0) break;
                    c.S0 = c.S0 + c.A0;
                    Irq.Poll(c, m);
                }
                c.S0 = c.S0 + c.A0;
                c.S0 = c.S0 - c.A0;
            }
            // Signed comparison: the value is lowered by the count until it falls below the count.
            c.V0 = (uint)((int)c.S0 < (int)c.A0 ? 1 : 0);
            while (c.V0 == 0u) {
                c.S0 = c.S0 - c.A0;
                Irq.Poll(c, m);
                c.V0 = (uint)((int)c.S0 < (int)c.A0 ? 1 : 0);
            }
            c.S0 = c.S0 - c.A0;
            c.S0 = c.S0 + c.A0;
            c.V0 = 1u;
            // Only the low byte is stored, so the same -128..127 read-back range as in
            // func_80015DD4 applies.
            m.WriteU8(c.S1 + 13u, (byte)c.S0);
            m.WriteU8(c.S1 + 33u, (byte)c.V0);
        }
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// A0 is a record (kept in S5), A1 and A2 are pointers (kept in S6 and S7), and A3 is a second
    /// record (kept in S1). Nothing happens when the byte at S5+14 is zero. S0–S7 and RA are saved
    /// at SP+224..256 of a 264-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015F40(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 264u;
        m.WriteU32(c.SP + 244u, c.S5);
        c.S5 = c.A0;
        m.WriteU32(c.SP + 248u, c.S6);
        c.S6 = c.A1;
        m.WriteU32(c.SP + 252u, c.S7);
        c.S7 = c.A2;
        m.WriteU32(c.SP + 256u, c.RA);
        m.WriteU32(c.SP + 240u, c.S4);
        m.WriteU32(c.SP + 236u, c.S3);
        m.WriteU32(c.SP + 232u, c.S2);
        m.WriteU32(c.SP + 228u, c.S1);
        m.WriteU32(c.SP + 224u, c.S0);
        c.V0 = (uint)(sbyte)m.ReadU8(c.S5 + 14u);
        if (c.V0 == 0u) {
            c.S1 = c.A3;
        } else {
            // The block at SP+32 is prepared by four dispatched calls. The first gets only its
            // address, the next two get the negated signed halfwords at S1+174 and S1+172, and the
            // last gets three words copied from S1+160..168 to SP+64.
            c.S1 = c.A3;
            c.A0 = c.SP + 32u;
            c.RA = 2147573644u;
            Dispatcher.Call(c, m, 2147987296u);
            c.A1 = (uint)(short)m.ReadU16(c.S1 + 174u);
            c.A0 = c.SP + 32u;
            c.A1 = 0u - c.A1;
            c.RA = 2147573660u;
            Dispatcher.Call(c, m, 2147987788u);
            c.A1 = (uint)(short)m.ReadU16(c.S1 + 172u);
            c.A0 = c.SP + 32u;
            c.A1 = 0u - c.A1;
            c.RA = 2147573676u;
            Dispatcher.Call(c, m, 2147987652u);
            c.S2 = c.SP + 32u;
            c.A0 = c.S2;
            c.V0 = m.ReadU32(c.S1 + 160u);
            c.V1 = m.ReadU32(c.S1 + 164u);
            c.A2 = m.ReadU32(c.S1 + 168u);
            c.A1 = c.SP + 64u;
            m.WriteU32(c.SP + 64u, c.V0);
            m.WriteU32(c.SP + 68u, c.V1);
            m.WriteU32(c.SP + 72u, c.A2);
            c.RA = 2147573716u;
            Dispatcher.Call(c, m, 2147987536u);
            // Copies four signed halfwords from S1+192..198 to S1+4..10 (S3 = S1+4). The next call
            // takes S3, the halfwords at +200..204 in A1–A3, and those at +206..210 in the stack
            // argument slots SP+16..24.
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 192u);
            c.V1 = (uint)(short)m.ReadU16(c.S1 + 194u);
            c.A1 = (uint)(short)m.ReadU16(c.S1 + 196u);
            c.A2 = (uint)(short)m.ReadU16(c.S1 + 198u);
            c.S3 = c.S1 + 4u;
            m.WriteU16(c.S1 + 4u, (ushort)c.V0);
            m.WriteU16(c.S3 + 2u, (ushort)c.V1);
            m.WriteU16(c.S3 + 4u, (ushort)c.A1);
            m.WriteU16(c.S3 + 6u, (ushort)c.A2);
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 206u);
            c.A1 = (uint)(short)m.ReadU16(c.S1 + 200u);
            c.A2 = (uint)(short)m.ReadU16(c.S1 + 202u);
            c.A3 = (uint)(short)m.ReadU16(c.S1 + 204u);
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 208u);
            m.WriteU32(c.SP + 20u, c.V0);
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 210u);
            c.A0 = c.S3;
            m.WriteU32(c.SP + 24u, c.V0);
            c.RA = 2147573800u;
            Dispatcher.Call(c, m, 2147988256u);
            // Combines S3 with the SP+32 block and the word at S6+8; A3 = 16.
            c.A0 = c.S3;
            c.A1 = c.S2;
            c.A2 = m.ReadU32(c.S6 + 8u);
            c.A3 = 16u;
            c.RA = 2147573820u;
            Dispatcher.Call(c, m, 2147988340u);
            // Fills a small record at SP+80: bytes 1, 0, 0, 1 at +80..83, 64 at +84, the halfwords
            // at S5+0 and S5+2 at +86 and +88, and the word at S5+64 at +92. S4 = SP+96 is a
            // second block.
            c.V0 = 1u;
            m.WriteU8(c.SP + 80u, (byte)c.V0);
            m.WriteU8(c.SP + 81u, (byte)0);
            m.WriteU8(c.SP + 82u, (byte)0);
            m.WriteU8(c.SP + 83u, (byte)c.V0);
            c.V0 = m.ReadU32(c.S5 + 64u);
            c.S4 = c.SP + 96u;
            m.WriteU32(c.SP + 92u, c.V0);
            c.V0 = (uint)m.ReadU16(c.S5);
            c.A0 = c.S4;
            m.WriteU16(c.SP + 86u, (ushort)c.V0);
            c.V1 = (uint)m.ReadU16(c.S5 + 2u);
            c.V0 = 64u;
            m.WriteU8(c.SP + 84u, (byte)c.V0);
            m.WriteU16(c.SP + 88u, (ushort)c.V1);
            c.RA = 2147573884u;
            Dispatcher.Call(c, m, 2147987296u);
            // The word saved at SP+92 is passed to a routine whose V0 result becomes the middle
            // element of the vector (0, V0, 0) applied to the S4 block.
            c.A0 = m.ReadU32(c.SP + 92u);
            c.RA = 2147573896u;
            Dispatcher.Call(c, m, 2147882308u);
            c.A0 = c.S4;
            c.A1 = c.SP + 64u;
            m.WriteU32(c.SP + 64u, 0u);
            m.WriteU32(c.SP + 68u, c.V0);
            m.WriteU32(c.SP + 72u, 0u);
            c.RA = 2147573920u;
            Dispatcher.Call(c, m, 2147987536u);
            // The SP+80 record goes to another routine. A third block at SP+192 is then prepared,
            // and finally S3 and the SP+80 record are passed with 0.
            c.S0 = c.SP + 80u;
            c.A0 = c.S0;
            c.RA = 2147573932u;
            Dispatcher.Call(c, m, 2147882128u);
            c.A0 = c.SP + 192u;
            c.RA = 2147573940u;
            Dispatcher.Call(c, m, 2147987296u);
            c.A0 = c.S3;
            c.A1 = c.S0;
            c.A2 = 0u;
            c.RA = 2147573956u;
            Dispatcher.Call(c, m, 2147906628u);
            // When the byte at S1+212 is nonzero, the SP+32 block is rebuilt using only the S1+172
            // step, not the S1+174 one, and combined again with the word at S6+8. It then goes to
            // one more routine with S5+88, that word plus 160, S3, a flag from S1+213 and the word
            // at S1+216 in the stack slot.
            c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 212u);
            if (c.V0 != 0u) {
                c.A0 = c.S2;
                c.RA = 2147573980u;
                Dispatcher.Call(c, m, 2147987296u);
                c.A1 = (uint)(short)m.ReadU16(c.S1 + 172u);
                c.A0 = c.S2;
                c.A1 = 0u - c.A1;
                c.RA = 2147573996u;
                Dispatcher.Call(c, m, 2147987652u);
                c.A0 = c.S2;
                c.V0 = m.ReadU32(c.S1 + 160u);
                c.V1 = m.ReadU32(c.S1 + 164u);
                c.A2 = m.ReadU32(c.S1 + 168u);
                c.A1 = c.SP + 64u;
                m.WriteU32(c.SP + 64u, c.V0);
                m.WriteU32(c.SP + 68u, c.V1);
                m.WriteU32(c.SP + 72u, c.A2);
                c.RA = 2147574032u;
                Dispatcher.Call(c, m, 2147987536u);
                c.A0 = c.S3;
                c.A1 = c.S2;
                c.A2 = m.ReadU32(c.S6 + 8u);
                c.A3 = 16u;
                c.RA = 2147574052u;
                Dispatcher.Call(c, m, 2147988340u);
                c.A0 = c.S5 + 88u;
                c.A2 = c.S3;
                c.A1 = m.ReadU32(c.S6 + 8u);
                c.A3 = (uint)(sbyte)m.ReadU8(c.S1 + 213u);
                c.V0 = m.ReadU32(c.S1 + 216u);
                c.A1 = c.A1 + 160u;
                // An unsigned 0 < A3 test, so any nonzero byte, including a sign-extended negative
                // one, gives 1.
                c.A3 = (uint)(0u < c.A3 ? 1 : 0);
                m.WriteU32(c.SP + 16u, c.V0);
                c.RA = 2147574088u;
                Dispatcher.Call(c, m, 2147576700u);
            }
            // A second pass runs only when S7 is nonzero. It first rewrites the SP+80 record's
            // bytes: 2 at +80, 0 at +81 and 0 at +83.
            if (c.S7 == 0u) {
                c.A0 = c.S2;
            } else {
                c.A0 = c.S2;
                c.V0 = 2u;
                m.WriteU8(c.SP + 83u, (byte)0);
                m.WriteU8(c.SP + 80u, (byte)c.V0);
                m.WriteU8(c.SP + 81u, (byte)0);
                c.RA = 2147574116u;
                Dispatcher.Call(c, m, 2147987296u);
                c.A1 = (uint)(short)m.ReadU16(c.S1 + 174u);
                c.A0 = c.S2;
                c.A1 = 0u - c.A1;
                c.RA = 2147574132u;
                Dispatcher.Call(c, m, 2147987788u);
                // In this pass the halfword at S1+172 is passed without negation.
                c.A1 = (uint)(short)m.ReadU16(c.S1 + 172u);
                c.A0 = c.S2;
                c.RA = 2147574144u;
                Dispatcher.Call(c, m, 2147987652u);
                c.A0 = c.S2;
                c.V0 = m.ReadU32(c.S1 + 160u);
                c.V1 = m.ReadU32(c.S1 + 164u);
                c.A2 = m.ReadU32(c.S1 + 168u);
                c.A1 = c.SP + 64u;
                m.WriteU32(c.SP + 64u, c.V0);
                m.WriteU32(c.SP + 68u, c.V1);
                m.WriteU32(c.SP + 72u, c.A2);
                c.RA = 2147574180u;
                Dispatcher.Call(c, m, 2147987536u);
                c.A0 = c.S3;
                c.A1 = c.S2;
                // Negates the halfwords at offsets 2, 8 and 14 of the SP+32 block before combining
                // it with the word at S7+8.
                c.V0 = (uint)m.ReadU16(c.SP + 34u);
                c.V1 = (uint)m.ReadU16(c.SP + 46u);
                c.V0 = 0u - c.V0;
                m.WriteU16(c.SP + 34u, (ushort)c.V0);
                c.V0 = (uint)m.ReadU16(c.SP + 40u);
                c.V1 = 0u - c.V1;
                m.WriteU16(c.SP + 46u, (ushort)c.V1);
                c.V0 = 0u - c.V0;
                m.WriteU16(c.SP + 40u, (ushort)c.V0);
                c.A2 = m.ReadU32(c.S7 + 8u);
                c.A3 = 16u;
                c.RA = 2147574236u;
                Dispatcher.Call(c, m, 2147988340u);
                // Rebuilds the S4 block the same way as the first pass, but the SP+80 record is
                // not passed on again in this branch.
                c.A0 = c.S4;
                c.RA = 2147574244u;
                Dispatcher.Call(c, m, 2147987296u);
                c.A0 = m.ReadU32(c.SP + 92u);
                c.RA = 2147574256u;
                Dispatcher.Call(c, m, 2147882308u);
                c.A0 = c.S4;
                c.A1 = c.SP + 64u;
                m.WriteU32(c.SP + 64u, 0u);
                m.WriteU32(c.SP + 68u, c.V0);
                m.WriteU32(c.SP + 72u, 0u);
                c.RA = 2147574280u;
                Dispatcher.Call(c, m, 2147987536u);
            }
        }
        // Restores RA and S0–S7 and pops the 264-byte frame on every path.
        c.RA = m.ReadU32(c.SP + 256u);
        c.S7 = m.ReadU32(c.SP + 252u);
        c.S6 = m.ReadU32(c.SP + 248u);
        c.S5 = m.ReadU32(c.SP + 244u);
        c.S4 = m.ReadU32(c.SP + 240u);
        c.S3 = m.ReadU32(c.SP + 236u);
        c.S2 = m.ReadU32(c.SP + 232u);
        c.S1 = m.ReadU32(c.SP + 228u);
        c.S0 = m.ReadU32(c.SP + 224u);
        c.SP = c.SP + 264u;
    }
}
