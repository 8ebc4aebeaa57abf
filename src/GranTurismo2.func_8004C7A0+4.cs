/*
 * Five routines that pass arguments through CpuContext fields (A0–A3, plus stack words from SP+16
 * up) and read each dispatched call's result from V0. Each routine saves the S fields it uses, and
 * RA, in its own frame and restores them before returning. func_8004C7A0 fills a 1420-byte block
 * at 2149406812 from a record looked up by its argument, and func_8004CA90 fills a caller's buffer
 * from a record found through a table. func_8004CB6C issues a fixed sequence of calls around local
 * stack buffers. func_8004CCF8 stores pointers into the object held at 2149355680 (offsets
 * 1240–1276), and func_8004CE94 later walks the list at offset 1240. Both of those branch on the
 * byte at 2149357792, which is also func_8004C7A0's base address.
 */
#pragma warning disable CS0649
#pragma warning disable CS0169
#pragma warning disable CS0167

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
	/// <summary>
	/// Fills the block at S4 = 2149357792 + 49020 from the record V0 returned by call 2147975948
	/// (kept in S5) and returns S4 in V0. The block is first given to call 2148060720 with (S4, 0,
	/// 1420). Its highest write is the word at S4+1416, which ends exactly at 1420.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8004C7A0(CpuContext c, IMemory m)
	{
	    // Prologue.
	    c.SP = c.SP - 48u;
	    // The 48-byte frame holds S0–S5 at SP+16..SP+36 and RA at SP+40. The epilogue reloads the
	    // same slots, so these fields come back unchanged.
	    m.WriteU32(c.SP + 20u, c.S1);
	    c.S1 = c.A0;
	    c.V0 = 2148073472u;
	    c.A1 = c.S1;
	    m.WriteU32(c.SP + 16u, c.S0);
	    // S0 = 2149384192 − 26400 = 2149357792, the base address. S4 is derived from it at +49020,
	    // and the final call's second argument at +85978.
	    c.S0 = 2149384192u;
	    c.S0 = c.S0 - 26400u;
	    m.WriteU32(c.SP + 28u, c.S3);
	    // S3 keeps the word loaded here across the later lookups. It is overwritten only after A0
	    // has been built from it at the branch below.
	    c.S3 = m.ReadU32(c.V0 + 11884u);
	    c.V0 = 49020u;
	    m.WriteU32(c.SP + 32u, c.S4);
	    c.S4 = c.S0 + c.V0;
	    m.WriteU32(c.SP + 40u, c.RA);
	    m.WriteU32(c.SP + 36u, c.S5);
	    m.WriteU32(c.SP + 24u, c.S2);
	    c.A0 = c.S3;
	    c.RA = 2147796968u;
	    // Lookup with (S3, original argument). The returned pointer goes to S5 and is the source
	    // of every S5+offset read that follows.
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147975948u);
	    c.A0 = c.S4;
	    c.A1 = 0u;
	    c.A2 = 1420u;
	    c.S5 = c.V0;
	    c.RA = 2147796988u;
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060720u);
	    c.S2 = 2u;
	    // Each Left/Right pair assembles one word. Together they copy the eight bytes at
	    // base+1..base+8 into S4..S4+7 without needing word alignment at either end.
	    c.A3 = m.ReadWordLeft(c.A3, c.S0 + 4u);
	    c.A3 = m.ReadWordRight(c.A3, c.S0 + 1u);
	    c.T0 = m.ReadWordLeft(c.T0, c.S0 + 8u);
	    c.T0 = m.ReadWordRight(c.T0, c.S0 + 5u);
	    m.WriteWordLeft(c.S4 + 3u, c.A3);
	    m.WriteWordRight(c.S4, c.A3);
	    m.WriteWordLeft(c.S4 + 7u, c.T0);
	    m.WriteWordRight(c.S4 + 4u, c.T0);
	    c.S0 = 1u;
	    c.V0 = 3u;
	    // From here S2 = 2 and S0 = 1 serve both as stored bytes and as shift amounts in the digit
	    // arithmetic below.
	    m.WriteU8(c.S4 + 8u, (byte)c.S2);
	    m.WriteU8(c.S4 + 9u, (byte)c.S0);
	    m.WriteU8(c.S4 + 10u, (byte)c.V0);
	    c.V0 = (uint)m.ReadU8(c.S5 + 68u);
	    m.WriteU8(c.S4 + 14u, (byte)0u);
	    // Unsigned compare against 1, so S4+13 gets 1 only when the byte at S5+68 is 0. Any other
	    // value gives 0.
	    c.V0 = (uint)(c.V0 < c.S0 ? 1 : 0);
	    m.WriteU8(c.S4 + 13u, (byte)c.V0);
	    // The halfwords at S5+0, S5+2 and S5+148 each pass through call 2147975532 with S3. The
	    // results go to S4, S4 and S4+68 through three different calls.
	    c.A1 = (uint)m.ReadU16(c.S5 + 0u);
	    c.A0 = c.S3;
	    c.RA = 2147797072u;
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147975532u);
	    c.A0 = c.S4;
	    c.A1 = c.V0;
	    c.RA = 2147797084u;
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147870024u);
	    c.A1 = (uint)m.ReadU16(c.S5 + 2u);
	    c.A0 = c.S3;
	    c.RA = 2147797096u;
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147975532u);
	    c.A0 = c.S4;
	    c.A1 = c.V0;
	    c.RA = 2147797108u;
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147870192u);
	    c.A1 = (uint)m.ReadU16(c.S5 + 148u);
	    c.A0 = c.S3;
	    c.RA = 2147797120u;
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147975532u);
	    c.A0 = c.S4 + 68u;
	    c.A1 = c.V0;
	    c.RA = 2147797132u;
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060892u);
	    c.A0 = c.S1;
	    c.RA = 2147797140u;
	    // The original argument, kept in S1, is passed on again, and the byte result is stored at
	    // S4+11.
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147796776u);
	    m.WriteU8(c.S4 + 11u, (byte)c.V0);
	    // Converts two characters at arg+3 and arg+4 into a number: ((d3−48)<<2 + (d3−48))<<1 =
	    // 10·(d3−48), then −48 + d4. For '4','2' this gives 40 + 2 = 42, stored as a byte at
	    // S4+12.
	    c.V1 = (uint)(sbyte)m.ReadU8(c.S1 + 3u);
	    c.V1 = c.V1 - 48u;
	    c.V0 = c.V1 << ((int)c.S2 & 31);
	    c.V0 = c.V0 + c.V1;
	    c.V0 = c.V0 << ((int)c.S0 & 31);
	    c.V1 = (uint)(sbyte)m.ReadU8(c.S1 + 4u);
	    c.V0 = c.V0 - 48u;
	    c.V0 = c.V0 + c.V1;
	    m.WriteU8(c.S4 + 12u, (byte)c.V0);
	    c.A1 = (uint)m.ReadU8(c.S5 + 69u);
	    // Three halfwords are set to 0xFFFF. The word at S4+1416 gets (old | 1) & 0xFFFFFFF9,
	    // which sets bit 0 and clears bits 1–2: 0xF becomes 0x9, and 0x6 becomes 0x1.
	    c.V1 = m.ReadU32(c.S4 + 1416u);
	    c.V0 = 4294967295u;
	    m.WriteU16(c.S4 + 1404u, (ushort)c.V0);
	    m.WriteU16(c.S4 + 1410u, (ushort)c.V0);
	    m.WriteU16(c.S4 + 1412u, (ushort)c.V0);
	    c.V0 = 2148073472u;
	    m.WriteU8(c.S4 + 90u, (byte)c.S0);
	    c.V0 = m.ReadU32(c.V0 + 10360u);
	    c.A0 = 4294967289u;
	    m.WriteU16(c.S4 + 1414u, (ushort)0u);
	    m.WriteU8(c.S4 + 1408u, (byte)0u);
	    c.V1 = c.V1 | c.S0;
	    c.V1 = c.V1 & c.A0;
	    m.WriteU32(c.S4 + 1416u, c.V1);
	    // Both paths store the byte at S5+69 to S4+15. Only A0 differs: S3+256 when the word at
	    // 2148083832 is not 2, otherwise the word at 2148083824 plus 16.
	    if (c.V0 != c.S2) {
	        m.WriteU8(c.S4 + 15u, (byte)c.A1);
	        c.A0 = c.S3 + 256u;
	    } else {
	        m.WriteU8(c.S4 + 15u, (byte)c.A1);
	        c.V0 = 2148073472u;
	        c.V0 = m.ReadU32(c.V0 + 10352u);
	        c.A0 = c.V0 + 16u;
	    }
	    // The mask 67043328|65535 = 0x03FFFFFF splits the word at S5+4. S3 takes the top 6 bits
	    // and S2 the low 26. For 0x08000010 this gives S3 = 2 and S2 = 16, so A1 = 15.
	    c.V0 = 67043328u;
	    c.S2 = m.ReadU32(c.S5 + 4u);
	    c.V0 = c.V0 | 65535u;
	    c.S3 = c.S2 >> 26;
	    c.S2 = c.S2 & c.V0;
	    c.A1 = c.S2 - 1u;
	    c.RA = 2147797300u;
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147975224u);
	    c.S0 = c.S4 + 92u;
	    c.A0 = c.S0;
	    c.A1 = 0u;
	    c.A2 = 208u;
	    c.S1 = c.V0;
	    c.RA = 2147797324u;
	    // Call 2148060720 with (S4+92, 0, 208), which covers S4+92..S4+299. The writes through S0
	    // below (up to S0+143) stay inside that range.
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060720u);
	    c.V0 = m.ReadU32(c.S1 + 0u);
	    c.A0 = c.S2;
	    m.WriteU32(c.S4 + 92u, c.V0);
	    c.V0 = 2148073472u;
	    c.V0 = c.V0 + 5664u;
	    // The top 6 bits index a byte table at 2148079136. The chosen byte is stored as a word at
	    // S4+96.
	    c.S3 = c.S3 + c.V0;
	    c.V1 = (uint)m.ReadU8(c.S3 + 0u);
	    c.V0 = 1u;
	    m.WriteU8(c.S0 + 140u, (byte)c.V0);
	    m.WriteU8(c.S0 + 141u, (byte)0u);
	    m.WriteU32(c.S0 + 4u, c.V1);
	    c.RA = 2147797372u;
	    // A0 is the low-26-bit value S2. Its result is passed, together with S4+100, to call
	    // 2147971008.
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147969216u);
	    c.A0 = c.V0;
	    c.A1 = c.S4 + 100u;
	    c.RA = 2147797384u;
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147971008u);
	    c.A1 = (uint)m.ReadU16(c.S0 + 36u);
	    c.V0 = 3u;
	    m.WriteU8(c.S0 + 142u, (byte)c.V0);
	    // A1 was zero-extended from 16 bits, so this test is true only when the halfword is 0. In
	    // every other case call 2147970860 runs with 5, and S4+92 is replaced by the word at
	    // result+8.
	    if ((int)c.A1 <= 0) {
	        m.WriteU8(c.S0 + 143u, (byte)0u);
	    } else {
	        m.WriteU8(c.S0 + 143u, (byte)0u);
	        c.A0 = 5u;
	        c.RA = 2147797412u;
	        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147970860u);
	        c.V0 = m.ReadU32(c.V0 + 8u);
	        m.WriteU32(c.S4 + 92u, c.V0);
	    }
	    c.V0 = 2149384192u;
	    c.A0 = c.V0 - 26464u;
	    c.V1 = c.S5 + 68u;
	    c.V0 = c.V1 | c.A0;
	    c.V0 = c.V0 & 3u;
	    // Copies the 64 bytes S5+68..S5+131 to 2149357728 in four 16-byte steps. Whole-word reads
	    // are used only when both addresses are multiples of 4; otherwise the Left/Right pairs
	    // handle any alignment.
	    if (c.V0 == 0u) {
	        c.V0 = c.S5 + 132u;
	        while (true) {
	            c.A3 = m.ReadU32(c.V1);
	            c.T0 = m.ReadU32(c.V1 + 4u);
	            c.T1 = m.ReadU32(c.V1 + 8u);
	            c.T2 = m.ReadU32(c.V1 + 12u);
	            m.WriteU32(c.A0, c.A3);
	            m.WriteU32(c.A0 + 4u, c.T0);
	            m.WriteU32(c.A0 + 8u, c.T1);
	            m.WriteU32(c.A0 + 12u, c.T2);
	            c.V1 = c.V1 + 16u;
	            // The end test comes before A0 advances, so after the last block A0 still points
	            // at that block's start.
	            if (c.V1 == c.V0) {
	                break;
	            }
	            c.A0 = c.A0 + 16u;
	            Irq.Poll(c, m);
	        }
	    } else {
	        c.V0 = c.S5 + 132u;
	        while (true) {
	            c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
	            c.A3 = m.ReadWordRight(c.A3, c.V1 + 0u);
	            c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
	            c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
	            c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
	            c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
	            c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
	            c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
	            m.WriteWordLeft(c.A0 + 3u, c.A3);
	            m.WriteWordRight(c.A0, c.A3);
	            m.WriteWordLeft(c.A0 + 7u, c.T0);
	            m.WriteWordRight(c.A0 + 4u, c.T0);
	            m.WriteWordLeft(c.A0 + 11u, c.T1);
	            m.WriteWordRight(c.A0 + 8u, c.T1);
	            m.WriteWordLeft(c.A0 + 15u, c.T2);
	            m.WriteWordRight(c.A0 + 12u, c.T2);
	            c.V1 = c.V1 + 16u;
	            if (c.V1 == c.V0) {
	                break;
	            }
	            c.A0 = c.A0 + 16u;
	            Irq.Poll(c, m);
	        }
	    }
	    c.A0 = c.A0 + 16u;
	    // V0 = 65536|20442 = 85978, giving A1 = 2149357792 + 85978 = 2149443770.
	    c.V0 = 65536u;
	    c.V0 = c.V0 | 20442u;
	    c.A0 = c.S4 + 100u;
	    c.A1 = 2149384192u;
	    c.A1 = c.A1 - 26400u;
	    c.A1 = c.A1 + c.V0;
	    c.RA = 2147797608u;
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147971500u);
	    // The block address S4 is the result left in V0.
	    c.V0 = c.S4;
	    // Epilogue.
	    c.RA = m.ReadU32(c.SP + 40u);
	    c.S5 = m.ReadU32(c.SP + 36u);
	    c.S4 = m.ReadU32(c.SP + 32u);
	    c.S3 = m.ReadU32(c.SP + 28u);
	    c.S2 = m.ReadU32(c.SP + 24u);
	    c.S1 = m.ReadU32(c.SP + 20u);
	    c.S0 = m.ReadU32(c.SP + 16u);
	    c.SP = c.SP + 48u;
	}

	/// <summary>
	/// Fills the buffer at A0 (S2): halfword +0, words +4/+8/+12, and two call results at +16 and
	/// +48. The source record is looked up from the table entry 2147856880 + 4·A1. A string-style
	/// call first builds a key in the local buffer SP+16..SP+31, which lies below the saved S0 at
	/// SP+32.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8004CA90(CpuContext c, IMemory m)
	{
	    // Prologue.
	    c.SP = c.SP - 56u;
	    m.WriteU32(c.SP + 40u, c.S2);
	    c.S2 = c.A0;
	    m.WriteU32(c.SP + 32u, c.S0);
	    c.S0 = c.SP + 16u;
	    c.V0 = 2147876864u;
	    c.V0 = c.V0 - 19984u;
	    // The index is scaled by 4 because the table holds one word per entry. For example, A1 = 3
	    // reads 2147856892.
	    c.A1 = c.A1 << 2;
	    c.A1 = c.A1 + c.V0;
	    m.WriteU32(c.SP + 48u, c.RA);
	    m.WriteU32(c.SP + 44u, c.S3);
	    m.WriteU32(c.SP + 36u, c.S1);
	    c.A1 = m.ReadU32(c.A1);
	    c.A0 = c.S0;
	    c.RA = 2147797708u;
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060980u);
	    c.V0 = 2148073472u;
	    c.S3 = m.ReadU32(c.V0 + 11884u);
	    c.A1 = c.S0;
	    c.A0 = c.S3;
	    c.RA = 2147797728u;
	    // Same lookup as in func_8004C7A0, with the global word at 2148084356 and the local
	    // buffer. The record pointer stays in S1.
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147975948u);
	    c.S1 = c.V0;
	    c.S0 = c.S1 + 68u;
	    c.A0 = c.S0;
	    c.V0 = (uint)m.ReadU8(c.S1 + 68u);
	    c.A1 = 1u;
	    // S0 is reused to hold S1+68. The byte there goes to the buffer's first halfword before
	    // the calls that use S0.
	    m.WriteU16(c.S2, (ushort)c.V0);
	    c.RA = 2147797756u;
	    // Three calls share A0 = S1+68 and differ only in A1 = 1, 2, 3. Their results fill the
	    // words at +4, +8 and +12 in that order.
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147735480u);
	    c.A0 = c.S0;
	    c.A1 = 2u;
	    m.WriteU32(c.S2 + 4u, c.V0);
	    c.RA = 2147797772u;
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147735480u);
	    c.A0 = c.S0;
	    c.A1 = 3u;
	    m.WriteU32(c.S2 + 8u, c.V0);
	    c.RA = 2147797788u;
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147735480u);
	    m.WriteU32(c.S2 + 12u, c.V0);
	    // The halfwords at S1+0 and S1+2 go through the same lookup as in func_8004C7A0, landing
	    // at +48 and +16 respectively.
	    c.A1 = (uint)m.ReadU16(c.S1 + 0u);
	    c.A0 = c.S3;
	    c.RA = 2147797804u;
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147975532u);
	    c.A0 = c.S2 + 48u;
	    c.A1 = c.V0;
	    c.RA = 2147797816u;
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060892u);
	    c.A1 = (uint)m.ReadU16(c.S1 + 2u);
	    c.A0 = c.S3;
	    c.RA = 2147797828u;
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147975532u);
	    c.A0 = c.S2 + 16u;
	    c.A1 = c.V0;
	    c.RA = 2147797840u;
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060892u);
	    // Epilogue.
	    c.RA = m.ReadU32(c.SP + 48u);
	    c.S3 = m.ReadU32(c.SP + 44u);
	    c.S2 = m.ReadU32(c.SP + 40u);
	    c.S1 = m.ReadU32(c.SP + 36u);
	    c.S0 = m.ReadU32(c.SP + 32u);
	    c.SP = c.SP + 56u;
	}

	/// <summary>
	/// Takes seven arguments: A0–A3, plus three more read from the caller's SP+16/20/24, which
	/// appear here as SP+192/196/200 after the 176-byte frame. A3 indexes the word table at
	/// 2147856928. A negative seventh argument skips the two calls in the middle; call 2147998276
	/// with (A0, 544) runs in every case.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8004CB6C(CpuContext c, IMemory m)
	{
	    // Prologue.
	    c.SP = c.SP - 176u;
	    m.WriteU32(c.SP + 148u, c.S3);
	    c.S3 = m.ReadU32(c.SP + 192u);
	    m.WriteU32(c.SP + 152u, c.S4);
	    c.S4 = c.A0;
	    m.WriteU32(c.SP + 156u, c.S5);
	    c.S5 = c.A1;
	    m.WriteU32(c.SP + 164u, c.S7);
	    c.S7 = c.A2;
	    m.WriteU32(c.SP + 136u, c.S0);
	    c.S0 = c.A3;
	    m.WriteU32(c.SP + 140u, c.S1);
	    c.S1 = c.SP + 96u;
	    m.WriteU32(c.SP + 144u, c.S2);
	    c.S2 = m.ReadU32(c.SP + 196u);
	    c.A0 = c.S1;
	    m.WriteU32(c.SP + 160u, c.S6);
	    c.S6 = m.ReadU32(c.SP + 200u);
	    m.WriteU32(c.SP + 168u, c.RA);
	    c.A1 = 6u;
	    c.RA = 2147797952u;
	    // SP+96 is a local buffer, so SP+108 and SP+112/116 below are its fields at +12, +16 and
	    // +20.
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921000u);
	    // The mask 0xFF9FFFFF clears bits 21–22, and the OR then sets bit 21, so the two-bit field
	    // becomes 1. For example, 0x00600000 becomes 0x00200000.
	    c.V1 = 4288610304u;
	    c.V1 = c.V1 | 65535u;
	    c.A0 = c.S1;
	    c.V0 = 1u;
	    c.A1 = 2149384192u;
	    m.WriteU8(c.S1 + 28u, (byte)c.V0);
	    c.V0 = m.ReadU32(c.SP + 108u);
	    c.A1 = c.A1 - 28368u;
	    c.V0 = c.V0 & c.V1;
	    c.V1 = 2097152u;
	    c.V0 = c.V0 | c.V1;
	    m.WriteU32(c.SP + 108u, c.V0);
	    c.RA = 2147798004u;
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998336u);
	    c.A0 = 2147876864u;
	    c.A0 = c.A0 - 20028u;
	    c.A1 = 2147876864u;
	    c.A1 = c.A1 - 20020u;
	    c.A2 = c.S2;
	    c.A3 = 128u;
	    m.WriteU32(c.SP + 112u, c.S4);
	    c.RA = 2147798036u;
	    // Same call, with A3 = 128, that func_8004CE94 makes. Here A2 is the sixth argument, and
	    // the result is stored at buffer+20.
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147923272u);
	    c.A0 = c.SP + 32u;
	    m.WriteU32(c.SP + 116u, c.V0);
	    c.V0 = 2147876864u;
	    c.V0 = c.V0 - 19936u;
	    // For example, A3 = 2 reads the word at 2147856936. The fifth argument plus 1 goes along
	    // as A2.
	    c.S0 = c.S0 << 2;
	    c.S0 = c.S0 + c.V0;
	    c.A1 = m.ReadU32(c.S0);
	    c.A2 = c.S3 + 1u;
	    c.RA = 2147798072u;
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060980u);
	    c.A0 = c.S1;
	    c.A1 = c.SP + 32u;
	    c.A2 = c.S5;
	    c.A3 = c.S7;
	    c.V0 = 2u;
	    m.WriteU32(c.SP + 16u, c.V0);
	    c.V0 = 1u;
	    m.WriteU32(c.SP + 20u, c.V0);
	    c.V0 = 4u;
	    m.WriteU32(c.SP + 24u, c.V0);
	    c.RA = 2147798116u;
	    // The extra arguments 2, 1, 4 go into this function's own SP+16/20/24, the same slots it
	    // read its own extras from. The V0 result sets the first x offset below.
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921728u);
	    if ((int)c.S6 < 0) {
	        c.S2 = c.SP + 128u;
	    } else {
	        c.S2 = c.SP + 128u;
	        c.A0 = c.S2;
	        c.A1 = c.S4;
	        // The x values are S5+V0+5 and S5−4, with y = S7−22 for both. The constant arguments 6
	        // and 4294967290 (−6) are mirror values, and 10 and S6 are passed unchanged.
	        c.A2 = c.S5 + c.V0;
	        c.A2 = c.A2 + 5u;
	        c.S1 = c.S7 - 22u;
	        c.A3 = c.S1;
	        c.V0 = 6u;
	        c.S0 = 10u;
	        m.WriteU32(c.SP + 16u, c.V0);
	        m.WriteU32(c.SP + 20u, c.S0);
	        m.WriteU32(c.SP + 24u, c.S6);
	        c.RA = 2147798172u;
	        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147924552u);
	        c.A0 = c.S2;
	        c.A1 = c.S4;
	        c.A2 = c.S5 - 4u;
	        c.A3 = c.S1;
	        c.V0 = 4294967290u;
	        m.WriteU32(c.SP + 16u, c.V0);
	        m.WriteU32(c.SP + 20u, c.S0);
	        m.WriteU32(c.SP + 24u, c.S6);
	        c.RA = 2147798208u;
	        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147924552u);
	    }
	    c.A0 = c.S4;
	    c.A1 = 544u;
	    c.RA = 2147798220u;
	    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998276u);
	    // Epilogue.
	    c.RA = m.ReadU32(c.SP + 168u);
	    c.S7 = m.ReadU32(c.SP + 164u);
	    c.S6 = m.ReadU32(c.SP + 160u);
	    c.S5 = m.ReadU32(c.SP + 156u);
	    c.S4 = m.ReadU32(c.SP + 152u);
	    c.S3 = m.ReadU32(c.SP + 148u);
	    c.S2 = m.ReadU32(c.SP + 144u);
	    c.S1 = m.ReadU32(c.SP + 140u);
	    c.S0 = m.ReadU32(c.SP + 136u);
	    c.SP = c.SP + 176u;
	}

	/// <summary>
	/// Selects an entry at S2 + 200·A0 + 20·A1. It writes its pointers into the object at
	/// 2149355680: a pointer at +1240, a count at +1276, and count pointers from +1244. When the
	/// flag byte at 2149357792 is 0, it also calls 2147937496 once per pointer, between two writes
	/// to the word at S3+32768+6180.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8004CCF8(CpuContext c, IMemory m)
	{
	    // Prologue.
	    c.SP = c.SP - 48u;
	    // 2148177152 + (786432|41879) = 2149005463, and masking with ~3 rounds it down to the
	    // multiple of 4, 2149005460.
	    c.V1 = 786432u;
	    c.V1 = c.V1 | 41879u;
	    c.V0 = 2148204544u;
	    c.V0 = c.V0 - 27392u;
	    c.V0 = c.V0 + c.V1;
	    c.V1 = 4294967292u;
	    m.WriteU32(c.SP + 24u, c.S2);
	    c.S2 = c.V0 & c.V1;
	    m.WriteU32(c.SP + 36u, c.S5);
	    c.S5 = 2149384192u;
	    // S4 = (A1·4 + A1)·4 = 20·A1, and S1 = ((A0·3)·8 + A0)·8 = 200·A0. For A0 = 1, A1 = 2 the
	    // entry lies 240 bytes past S2.
	    c.V0 = c.A1 << 2;
	    c.V0 = c.V0 + c.A1;
	    m.WriteU32(c.SP + 32u, c.S4);
	    c.S4 = c.V0 << 2;
	    c.V0 = c.A0 << 1;
	    c.V0 = c.V0 + c.A0;
	    c.V0 = c.V0 << 3;
	    c.V0 = c.V0 + c.A0;
	    m.WriteU32(c.SP + 20u, c.S1);
	    c.S1 = c.V0 << 3;
	    c.V1 = c.S4 + c.S1;
	    c.V1 = c.S2 + c.V1;
	    m.WriteU32(c.SP + 44u, c.RA);
	    m.WriteU32(c.SP + 40u, c.S6);
	    m.WriteU32(c.SP + 28u, c.S3);
	    m.WriteU32(c.SP + 16u, c.S0);
	    // Offsets stored in the entry are relative to S2. The count at entry+10 is sign-extended.
	    c.V0 = (uint)m.ReadU16(c.V1 + 8u);
	    c.A0 = m.ReadU32(c.S5 - 28512u);
	    c.V0 = c.S2 + c.V0;
	    m.WriteU32(c.A0 + 1240u, c.V0);
	    c.V0 = (uint)(short)m.ReadU16(c.V1 + 10u);
	    c.V1 = 2149384192u;
	    m.WriteU16(c.A0 + 1276u, (ushort)c.V0);
	    c.V0 = 2149384192u;
	    c.V0 = (uint)m.ReadU8(c.V0 - 26400u);
	    c.S3 = m.ReadU32(c.V1 - 28504u);
	    if (c.V0 != 0u) {
	        c.A1 = 0u;
	        c.A3 = c.S1;
	        c.A2 = c.A0;
	        c.V1 = c.S4;
	        // Stores S2 + halfword(entry+12+2i) at obj+1244+4i while i < count. A count of 0 or
	        // less stores nothing.
	        while (true) {
	            c.V0 = (uint)(short)m.ReadU16(c.A2 + 1276u);
	            c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
	            if (c.V0 == 0u) {
	                c.V0 = c.V1 + c.A3;
	                break;
	            }
	            c.V0 = c.V1 + c.A3;
	            c.V1 = c.V1 + 2u;
	            c.V0 = c.S2 + c.V0;
	            c.V0 = (uint)m.ReadU16(c.V0 + 12u);
	            c.A1 = c.A1 + 1u;
	            c.V0 = c.S2 + c.V0;
	            m.WriteU32(c.A0 + 1244u, c.V0);
	            c.A0 = c.A0 + 4u;
	            Irq.Poll(c, m);
	        }
	    } else {
	        // The word at S3+32768+6180 holds 2148014940 during the loop and 2148004604 afterward.
	        // Call 2148004212 runs first with S3.
	        c.A1 = 0u;
	        c.A0 = c.S3;
	        c.V0 = 32768u;
	        c.V0 = c.S3 + c.V0;
	        c.V1 = 2148007936u;
	        c.V1 = c.V1 + 7004u;
	        m.WriteU32(c.V0 + 6180u, c.V1);
	        c.RA = 2147798448u;
	        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148004212u);
	        c.A0 = c.S3;
	        c.S0 = 0u;
	        c.V0 = m.ReadU32(c.S5 - 28512u);
	        c.S6 = c.S1;
	        c.A1 = m.ReadU32(c.V0 + 1240u);
	        c.S1 = c.S4;
	        // The call runs before the count check, so it happens count+1 times. The first A1 is
	        // the pointer at obj+1240, and each later A1 is the entry pointer just stored.
	        while (true) {
	            c.RA = 2147798480u;
	            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147937496u);
	            // The object pointer and its count are re-read after every call rather than kept
	            // from before the loop.
	            c.A2 = m.ReadU32(c.S5 - 28512u);
	            c.V0 = (uint)(short)m.ReadU16(c.A2 + 1276u);
	            c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
	            if (c.V0 == 0u) {
	                c.A0 = c.S3;
	                break;
	            }
	            c.A0 = c.S3;
	            c.V0 = c.S1 + c.S6;
	            c.S1 = c.S1 + 2u;
	            c.V0 = c.S2 + c.V0;
	            c.V1 = c.S0 << 2;
	            c.S0 = c.S0 + 1u;
	            c.A1 = (uint)m.ReadU16(c.V0 + 12u);
	            c.V1 = c.A2 + c.V1;
	            c.A1 = c.S2 + c.A1;
	            m.WriteU32(c.V1 + 1244u, c.A1);
	            Irq.Poll(c, m);
	        }
	        c.V1 = 32768u;
	        c.V1 = c.S3 + c.V1;
	        c.V0 = 2148007936u;
	        c.V0 = c.V0 - 3332u;
	        m.WriteU32(c.V1 + 6180u, c.V0);
	    }
	    // Epilogue.
	    c.RA = m.ReadU32(c.SP + 44u);
	    c.S6 = m.ReadU32(c.SP + 40u);
	    c.S5 = m.ReadU32(c.SP + 36u);
	    c.S4 = m.ReadU32(c.SP + 32u);
	    c.S3 = m.ReadU32(c.SP + 28u);
	    c.S2 = m.ReadU32(c.SP + 24u);
	    c.S1 = m.ReadU32(c.SP + 20u);
	    c.S0 = m.ReadU32(c.SP + 16u);
	    c.SP = c.SP + 48u;
	}

	/// <summary>
	/// Does nothing beyond saving when the byte at 2149357792 is nonzero. Otherwise it walks the
	/// pair list that func_8004CCF8 stored at obj+1240. For each pair that call 2148004236
	/// resolves, it places an item at x = A1 + 12·i and y = A2.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8004CE94(CpuContext c, IMemory m)
	{
	    // Prologue.
	    c.SP = c.SP - 56u;
	    c.V1 = 2149384192u;
	    c.V1 = (uint)m.ReadU8(c.V1 - 26400u);
	    c.V0 = 2149384192u;
	    m.WriteU32(c.SP + 36u, c.S5);
	    c.S5 = m.ReadU32(c.V0 - 28504u);
	    m.WriteU32(c.SP + 48u, c.FP);
	    c.FP = c.A0;
	    m.WriteU32(c.SP + 24u, c.S2);
	    c.S2 = c.A1;
	    m.WriteU32(c.SP + 32u, c.S4);
	    c.S4 = c.A2;
	    m.WriteU32(c.SP + 52u, c.RA);
	    m.WriteU32(c.SP + 44u, c.S7);
	    m.WriteU32(c.SP + 40u, c.S6);
	    m.WriteU32(c.SP + 28u, c.S3);
	    m.WriteU32(c.SP + 20u, c.S1);
	    m.WriteU32(c.SP + 16u, c.S0);
	    if (c.V1 != 0u) {
	        // A3 is kept in the caller's slot at SP+68 (entry SP+12), so it survives the calls and
	        // is reloaded on each pass.
	        m.WriteU32(c.SP + 68u, c.A3);
	    } else {
	        m.WriteU32(c.SP + 68u, c.A3);
	        c.S7 = 2147876864u;
	        c.S6 = 2147876864u;
	        c.V0 = 2149384192u;
	        c.V0 = m.ReadU32(c.V0 - 28512u);
	        c.S3 = c.S4 + 24u;
	        // The list ends at the first pair whose first byte is 0, so an empty list performs no
	        // calls.
	        c.S1 = m.ReadU32(c.V0 + 1240u);
	        while (true) {
	            c.V0 = (uint)m.ReadU8(c.S1);
	            if (c.V0 == 0u) {
	                c.A0 = c.S5;
	                break;
	            }
	            c.A0 = c.S5;
	            c.A1 = c.V0;
	            // The pair is read big-endian: bytes 0x12, 0x34 give A1 = 0x1234.
	            c.V0 = (uint)m.ReadU8(c.S1 + 1u);
	            c.A1 = c.A1 << 8;
	            c.A1 = c.A1 | c.V0;
	            c.RA = 2147798820u;
	            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148004236u);
	            c.S0 = c.V0;
	            if (c.S0 == 0u) {
	                c.A0 = c.S7 - 20028u;
	            } else {
	                c.A0 = c.S7 - 20028u;
	                c.A1 = c.S6 - 20024u;
	                c.A2 = m.ReadU32(c.SP + 68u);
	                c.A3 = 128u;
	                c.RA = 2147798848u;
	                // Same text call as in func_8004CB6C, with A1 = 2147856840. Its result becomes
	                // A2 for call 2148003868, together with the lookup result and the first
	                // argument.
	                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147923272u);
	                c.A0 = c.S0;
	                c.A1 = c.FP;
	                c.A2 = c.V0;
	                c.RA = 2147798864u;
	                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148003868u);
	                c.V1 = (uint)m.ReadU16(c.V0 + 18u);
	                c.A0 = c.S2 + 15u;
	                // The writes form four (x,y) pairs at +4, +12, +20 and +28: (x,y), (x+15,y),
	                // (x,y+24), (x+15,y+24).
	                m.WriteU16(c.V0 + 4u, (ushort)c.S2);
	                m.WriteU16(c.V0 + 6u, (ushort)c.S4);
	                m.WriteU16(c.V0 + 12u, (ushort)c.A0);
	                m.WriteU16(c.V0 + 14u, (ushort)c.S4);
	                m.WriteU16(c.V0 + 20u, (ushort)c.S2);
	                m.WriteU16(c.V0 + 22u, (ushort)c.S3);
	                m.WriteU16(c.V0 + 28u, (ushort)c.A0);
	                m.WriteU16(c.V0 + 30u, (ushort)c.S3);
	                // 65439 = 0xFF9F clears bits 5–6, then bit 5 is set. For example, 0x0060
	                // becomes 0x0020.
	                c.V1 = c.V1 & 65439u;
	                c.V1 = c.V1 | 32u;
	                m.WriteU16(c.V0 + 18u, (ushort)c.V1);
	            }
	            // x and the list pointer advance even when the lookup returned 0, so a skipped
	            // pair still leaves a 12-unit gap.
	            c.S2 = c.S2 + 12u;
	            c.S1 = c.S1 + 2u;
	            Irq.Poll(c, m);
	        }
	    }
	    // Epilogue.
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

    }
}
