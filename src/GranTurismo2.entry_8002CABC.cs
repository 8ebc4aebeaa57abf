/*
 * Continues a guest routine on the shared CpuContext and IMemory. It passes a context block at
 * SP+32 and a scratch byte buffer at SP+64 through a chain of Dispatcher calls: first a header,
 * then either a run of entries from the record array at [SP+136] or one selected entry, then an
 * optional computed value. S7 then picks, through a 12-entry address table, a block that turns one
 * or two numbers into a byte string of digit values ending in 0xFF. That block writes one 12-byte
 * item per byte. S4 grows by 9 per emitted row and S5 by 8 per digit; every path except an
 * unmatched table target ends by restoring the saved registers and popping the 192-byte frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void entry_8002CABC(CpuContext c, IMemory m)
  {
    // S4 starts at S6+50 and is the row value passed as A3 to the row calls below. FP starts at 6,
    // so FP-1 gives the list size of 5.
    c.S4 = (c.S6 + 50);
    c.FP = ((uint)6);
    c.A0 = (c.SP + 32);
    c.A1 = (2149318656);
    c.A1 = (c.A1 + 27748);
    c.A2 = (c.S5 + 4);
    c.A3 = (c.S6 + 38);
    m.WriteU32(c.SP + 16, 0U);
    // Before each call, RA gets the guest address that follows the call, as a jump-and-link would,
    // and control then passes through Dispatcher.
    c.RA = (2147666656);
    Dispatcher.Call(c, m, 0x8006AC90);
    c.A2 = (2147680256);
    c.A1 = (c.A2 - 1824);
    c.V1 = (c.S5 + 2);
    c.A0 = (m.ReadU32(c.SP + 192));
    c.V0 = (c.V0 + 5);
    // Three halfwords go to 0x8002F8E0, whose address A1 also holds: S5+2 at +0, S6+33 at +2, and
    // the previous call's result plus 5 at +4.
    m.WriteU16(c.A2 - 1824, (ushort)(((ushort)c.V1)));
    m.WriteU16(c.A1 + 4, (ushort)(((ushort)c.V0)));
    c.V0 = (c.S6 + 33);
    m.WriteU16(c.A1 + 2, (ushort)(((ushort)c.V0)));
    c.RA = (2147666696);
    Dispatcher.Call(c, m, 0x8006B77C);
    c.V0 = (2148204544);
    c.T0 = (m.ReadU32(c.SP + 136));
    // A zero byte at 0x800A951C selects the list path; a nonzero byte selects the single-entry
    // path.
    c.V0 = ((uint)m.ReadU8(c.V0 - 27364));
    // S3 is the signed 16-bit count at offset 4 of the record array whose base is stored at
    // [SP+136].
    c.S3 = ((uint)((short)m.ReadU16(c.T0 + 4)));
    if (c.V0 == 0)
    {
      // The first index is count-5, or count-6 when [SP+140] is nonzero. The loop therefore covers
      // at most the last five or six entries: with count 3 and a zero flag, indices -2 and -1 are
      // skipped and 0..2 are processed.
      c.T0 = (m.ReadU32(c.SP + 140));
      if (c.T0 == 0)
      {
        c.V1 = (c.FP - 1);
      }
      else
      {
        c.V1 = (c.FP - 1);
        c.V0 = (c.S3 - 1);
        c.V0 = ((uint)(c.V0 - c.V1));
        goto L0;
      }

      c.V0 = ((uint)(c.S3 - c.V1));

    L0:
      c.S2 = (c.V0);
      c.S1 = (c.SP + 64);
      c.FP = ((uint)2);
      // FP is reused as the constant 2. The shifts give S0 = S2*20+8, the offset of the word at +8
      // in 20-byte records; index 3 gives 68.
      c.V0 = ((uint)(c.S2 << ((int)(c.FP & 31))));
      c.V0 = ((uint)(c.V0 + c.S2));
      c.V0 = ((uint)(c.V0 << ((int)(c.FP & 31))));
      c.S0 = (c.V0 + 8);
      while (true)
      {
        c.V0 = ((uint)(((int)c.S2 < (int)c.S3) ? 1 : 0));
        if (c.V0 == 0)
        {
          break;
        }

        // Negative indices only advance S0 and S2, so a short array emits fewer rows.
        if ((int)c.S2 >= 0)
        {
          c.T0 = (m.ReadU32(c.SP + 136));
          c.V0 = ((uint)(c.T0 + c.S0));
          c.A1 = (m.ReadU32(c.V0));
          c.A0 = (c.S1);
          c.RA = (2147666944);
          // The record's word goes with the SP+64 buffer to 0x80068734. The buffer is then handed
          // to 0x8006B3F4 at S5+70, S4, with stack arguments 7, 5, 0 and FP (2).
          Dispatcher.Call(c, m, 0x80068734);
          c.A0 = (c.SP + 32);
          c.A1 = (c.S1);
          c.A2 = (c.S5 + 70);
          c.A3 = (c.S4);
          c.T0 = 7;
          m.WriteU32(c.SP + 16, c.T0);
          c.T0 = 5;
          m.WriteU32(c.SP + 20, c.T0);
          m.WriteU32(c.SP + 24, 0U);
          m.WriteU32(c.SP + 28, c.FP);
          c.RA = (2147666988);
          Dispatcher.Call(c, m, 0x8006B3F4);
          c.S4 = (c.S4 + 9);
        }

        c.S0 = (c.S0 + 20);
        c.S2 = (c.S2 + 1);
        // Irq.Poll is called once per iteration, whether or not a row was emitted.
        Irq.Poll(c, m);
      }
    }
    else
    {
      // Single-entry path: the value from 0x8003D1E4 (given [SP+196]+44), less one, is passed with
      // the array base to 0x8005E378. Its result goes through 0x80068734 into the SP+64 buffer.
      c.T0 = (m.ReadU32(c.SP + 196));
      c.A0 = (c.T0 + 44);
      c.RA = (2147667016);
      Dispatcher.Call(c, m, 0x8003D1E4);
      c.A0 = (m.ReadU32(c.SP + 136));
      c.A1 = (c.V0 - 1);
      c.RA = (2147667028);
      Dispatcher.Call(c, m, 0x8005E378);
      c.S0 = (c.SP + 64);
      c.A0 = (c.S0);
      c.A1 = (c.V0);
      c.RA = (2147667044);
      Dispatcher.Call(c, m, 0x80068734);
      c.A0 = (c.SP + 32);
      c.A1 = (c.S0);
      c.S3 = (c.S5 + 70);
      c.A2 = (c.S3);
      c.A3 = (c.S4);
      // The constants 7, 5 and 2 are kept in S2, S1 and S0 and written again to the stack argument
      // slots before the second row call.
      c.S2 = 7;
      c.S1 = 5;
      c.S0 = 2;
      m.WriteU32(c.SP + 16, c.S2);
      m.WriteU32(c.SP + 20, c.S1);
      m.WriteU32(c.SP + 24, 0U);
      m.WriteU32(c.SP + 28, c.S0);
      c.RA = (2147667096);
      Dispatcher.Call(c, m, 0x8006B3F4);
      c.A0 = (c.SP + 32);
      c.A1 = (2147680256);
      c.A1 = (c.A1 - 3464);
      // The second item's A2 is S5+70 minus the value the first 0x8006B3F4 call returned; a return
      // of 24 gives S5+46.
      c.V0 = (c.V0 - 70);
      c.A2 = ((uint)(c.S5 - c.V0));
      c.A3 = (c.S4);
      m.WriteU32(c.SP + 16, c.S2);
      m.WriteU32(c.SP + 20, c.S1);
      m.WriteU32(c.SP + 24, 0U);
      m.WriteU32(c.SP + 28, c.S0);
      c.RA = (2147667140);
      Dispatcher.Call(c, m, 0x8006B3F4);
      c.A0 = (c.SP + 32);
      c.A1 = (2147680256);
      c.A1 = (c.A1 - 3460);
      c.A2 = (c.S3);
      c.A3 = (c.S4);
      m.WriteU32(c.SP + 16, 0U);
      c.RA = (2147667168);
      Dispatcher.Call(c, m, 0x8006AC90);
      // A single row step covers all three calls of this path.
      c.S4 = (c.S4 + 9);
    }

    // Only when [SP+140] is zero does an extra row come from a computed number.
    c.T0 = (m.ReadU32(c.SP + 140));
    if (c.T0 != 0)
    {
      c.V0 = ((uint)((c.S7 < (uint)12) ? 1 : 0));
    }
    else
    {
      c.V0 = ((uint)((c.S7 < (uint)12) ? 1U : 0U));
      c.V0 = (2147745792);
      c.V1 = (m.ReadU32(c.V0 + 28516));
      c.V0 = (2863267840);
      c.V0 = ((uint)(c.V0 | 43691));
      // Multiplying unsigned by 0xAAAAAAAB and keeping HI shifted right by one divides the word at
      // 0x80046F64 by 3; 300 gives 100.
      ulong a_1 = (ulong)c.V1 * (ulong)c.V0;
      c.LO = ((uint)a_1);
      c.HI = ((uint)(a_1 >> 32));
      c.A0 = (2443313152);
      c.V0 = (2147680256);
      c.V1 = ((uint)m.ReadU8(c.V0 - 1948));
      c.A0 = ((uint)(c.A0 | 46021));
      // The low four bits n of the byte at 0x8002F864 become 1000*n through ((n*32-n)*4+n)*8; n=3
      // gives 3000.
      c.V1 = ((uint)(c.V1 & 15));
      c.V0 = ((uint)(c.V1 << 5));
      c.V0 = ((uint)(c.V0 - c.V1));
      c.V0 = ((uint)(c.V0 << 2));
      c.A2 = (c.HI);
      c.V0 = ((uint)(c.V0 + c.V1));
      c.V0 = ((uint)(c.V0 << 3));
      // The signed multiply by 0x91A2B3C5, followed by adding the multiplicand to HI, shifting
      // right 9 and subtracting the sign, divides 1000*n by 900 toward zero; 3000 gives 3.
      long b_1 = (long)((int)c.V0) * (long)((int)c.A0);
      c.LO = ((uint)b_1);
      c.HI = ((uint)(b_1 >> 32));
      c.T0 = (m.ReadU32(c.SP + 196));
      c.S0 = (c.SP + 64);
      c.A1 = (m.ReadU32(c.T0 + 1964));
      c.A0 = (c.S0);
      c.V1 = ((uint)(c.A2 >> 1));
      // The argument for 0x80068734 is (word/3) minus the word at [SP+196]+1964, plus 1000*n/900.
      c.A2 = ((uint)(c.V1 - c.A1));
      c.T1 = (c.HI);
      c.A1 = ((uint)(c.T1 + c.V0));
      c.A1 = ((uint)((int)c.A1 >> 9));
      c.V0 = ((uint)((int)c.V0 >> 31));
      c.A1 = ((uint)(c.A1 - c.V0));
      c.A1 = ((uint)(c.A2 + c.A1));
      c.RA = (2147667308);
      Dispatcher.Call(c, m, 0x80068734);
      c.A0 = (c.SP + 32);
      c.A1 = (c.S0);
      c.A2 = (c.S5 + 70);
      c.A3 = (c.S4);
      c.V0 = 7;
      m.WriteU32(c.SP + 16, c.V0);
      c.V0 = 5;
      m.WriteU32(c.SP + 20, c.V0);
      c.V0 = 2;
      m.WriteU32(c.SP + 24, 0U);
      m.WriteU32(c.SP + 28, c.V0);
      c.RA = (2147667356);
      Dispatcher.Call(c, m, 0x8006B3F4);
      // V0 holds S7<12 (unsigned) on both paths, so an S7 of 12 or more, including any negative
      // value, skips the table.
      c.V0 = ((uint)((c.S7 < (uint)12) ? 1 : 0));
    }

    if (c.V0 == 0)
    {
      c.V0 = (2147680256);
    }
    else
    {
      c.V0 = (2147680256);
      c.V0 = (c.V0 - 3400);
      // Entry S7 of the table at 0x8002F2B8 is a guest address. 0x8002D028 leads straight to the
      // epilogue and 0x8002CDC4 runs the block below. Any other target is called through
      // Dispatcher, and this method then returns at once without restoring registers or SP.
      c.V1 = ((uint)(c.S7 << 2));
      c.V1 = ((uint)(c.V1 + c.V0));
      c.V0 = (m.ReadU32(c.V1));
      if (c.V0 != 2147667396)
      {
        if (c.V0 != 2147668008)
        {
          Dispatcher.Call(c, m, c.V0);
          return;
        }
      }
      else
      {
        // Two more calls act on the SP+32 block. A2 then becomes min([SP+144], max(1, signed
        // halfword at [SP+196]+1588)).
        c.A0 = (c.SP + 32);
        c.A1 = (2149318656);
        c.A1 = (c.A1 + 27728);
        c.A2 = (c.S5 + 4);
        c.A3 = (c.S6 + 8);
        m.WriteU32(c.SP + 16, 0U);
        c.RA = (2147667424);
        Dispatcher.Call(c, m, 0x8006AC90);
        c.A0 = (c.SP + 32);
        c.A1 = (2148073472);
        c.A1 = (c.A1 + 12592);
        c.RA = (2147667440);
        Dispatcher.Call(c, m, 0x8007DA80);
        c.T0 = (m.ReadU32(c.SP + 196));
        c.A2 = ((uint)((short)m.ReadU16(c.T0 + 1588)));
        if ((int)c.A2 <= 0)
        {
          c.A2 = ((uint)(1));
        }

        c.T0 = (m.ReadU32(c.SP + 144));
        c.V0 = ((uint)(((int)c.T0 < (int)c.A2) ? 1 : 0));
        if (c.V0 == 0)
        {
          c.S1 = (c.SP + 64);
        }
        else
        {
          c.S1 = (c.SP + 64);
          c.A2 = (c.T0);
        }

        // S5 first moves by 12. An S7 of 1, 6 or 10 takes the single-number path; every other S7
        // takes the two-number path with 0x66666667 in V0.
        c.V0 = 6;
        if (c.S7 == c.V0)
        {
          c.S5 = (c.S5 + 12);
        }
        else
        {
          c.S5 = (c.S5 + 12);
          c.V0 = ((uint)(((int)c.S7 < 7) ? 1 : 0));
          if (c.V0 == 0)
          {
            c.V0 = ((uint)(1));
          }
          else
          {
            c.V0 = ((uint)(1));
            if (c.S7 == c.V0)
            {
              c.V0 = ((uint)(1717960704));
              goto L5;
            }

            c.V0 = ((uint)(1717960704));
            c.V0 = ((uint)(c.V0 | 26215));
            goto L7;
          }

          c.V0 = ((uint)(10));
          if (c.S7 != c.V0)
          {
            c.V0 = ((uint)(1717960704));
            goto L6;
          }

          c.V0 = ((uint)(1717960704));
        }

      L5:
        c.V0 = ((uint)(((int)c.A2 < 1000) ? 1 : 0));
        if (c.V0 != 0)
        {
          c.S3 = (c.SP + 128);
        }
        else
        {
          c.S3 = (c.SP + 128);
          c.A2 = ((uint)(999));
        }

        c.A0 = (c.S3);
        c.A1 = (2147680256);
        c.A1 = (c.A1 - 3456);
        c.RA = (2147667576);
        Dispatcher.Call(c, m, 0x8008CF34);
        c.A0 = (c.S3);
        c.RA = (2147667584);
        Dispatcher.Call(c, m, 0x8008CFC4);
        c.S0 = (c.V0);
        if ((int)c.S0 <= 0)
        {
          c.S2 = ((uint)(0));
        }
        else
        {
          c.S2 = ((uint)(0));
          c.A0 = (c.S3);
          // Each of the S0 bytes, minus 48, is stored to the SP+64 buffer, turning ASCII '0'..'9'
          // into 0..9; S1 ends at SP+64+S0.
          while (true)
          {
            c.V0 = ((uint)(c.A0 + c.S2));
            c.V0 = ((uint)m.ReadU8(c.V0));
            c.S2 = (c.S2 + 1);
            c.V0 = (c.V0 - 48);
            m.WriteU8(c.S1, (byte)(((byte)c.V0)));
            c.V0 = ((uint)(((int)c.S2 < (int)c.S0) ? 1 : 0));
            if (c.V0 == 0)
            {
              break;
            }

            c.S1 = (c.S1 + 1);
            Irq.Poll(c, m);
          }

          c.S1 = (c.S1 + 1);
        }

        // S5 gains 8 for each unused place out of four: a count of 3 adds 8, and a count of 1 adds
        // 24.
        c.V0 = ((uint)(4));
        c.V0 = ((uint)(c.V0 - c.S0));
        c.V0 = ((uint)(c.V0 << 3));
        c.S5 = ((uint)(c.S5 + c.V0));
        goto L9;

      L6:
        c.V0 = ((uint)(c.V0 | 26215));

      L7:
        long f_1 = (long)((int)c.A2) * (long)((int)c.V0);
        c.LO = ((uint)f_1);
        c.HI = ((uint)(f_1 >> 32));
        c.V0 = ((uint)((int)c.A2 >> 31));
        c.T0 = (c.HI);
        c.V1 = ((uint)((int)c.T0 >> 2));
        c.S0 = ((uint)(c.V1 - c.V0));
        // A zero tens digit is not written; S5 gains 8 instead, so the units digit keeps its
        // place.
        if (c.S0 != 0)
        {
          m.WriteU8(c.S1, (byte)(((byte)c.S0)));
          c.S1 = (c.S1 + 1);
        }
        else
        {
          c.S5 = (c.S5 + 8);
        }

        c.V0 = ((uint)(1717960704));
        c.T0 = (m.ReadU32(c.SP + 144));
        c.V0 = ((uint)(c.V0 | 26215));
        long g_1 = (long)((int)c.T0) * (long)((int)c.V0);
        c.LO = ((uint)g_1);
        c.HI = ((uint)(g_1 >> 32));
        // The units digit is A2 minus 10*tens, with 10*tens built as (tens*4+tens)*2; the byte 11
        // follows between the two numbers.
        c.V0 = ((uint)(c.S0 << 2));
        c.V0 = ((uint)(c.V0 + c.S0));
        c.V0 = ((uint)(c.V0 << 1));
        c.V0 = ((uint)(c.A2 - c.V0));
        m.WriteU8(c.S1, (byte)(((byte)c.V0)));
        c.S1 = (c.S1 + 1);
        c.V0 = 11;
        m.WriteU8(c.S1, (byte)(((byte)c.V0)));
        c.T0 = (c.HI);
        c.V1 = ((uint)((int)c.T0 >> 2));
        c.T0 = (m.ReadU32(c.SP + 144));
        c.V0 = ((uint)((int)c.T0 >> 31));
        c.S0 = ((uint)(c.V1 - c.V0));
        // [SP+144] is split the same way, with its tens digit skipped when zero. For example, A2
        // of 7 and [SP+144] of 12 yield 7, 11, 1, 2, plus one extra 8 added to S5.
        if (c.S0 == 0)
        {
          c.S1 = (c.S1 + 1);
        }
        else
        {
          c.S1 = (c.S1 + 1);
          m.WriteU8(c.S1, (byte)(((byte)c.S0)));
          c.S1 = (c.S1 + 1);
        }

        c.V0 = ((uint)(c.S0 << 2));
        c.V0 = ((uint)(c.V0 + c.S0));
        c.T0 = (m.ReadU32(c.SP + 144));
        c.V0 = ((uint)(c.V0 << 1));
        c.V0 = ((uint)(c.T0 - c.V0));
        m.WriteU8(c.S1, (byte)(((byte)c.V0)));
        c.S1 = (c.S1 + 1);

      L9:
        c.V0 = ((uint)(uint.MaxValue));
        m.WriteU8(c.S1, (byte)(((byte)c.V0)));
        c.S0 = ((uint)((sbyte)m.ReadU8(c.SP + 64)));
        if ((int)c.S0 < 0)
        {
          c.S1 = (c.SP + 65);
        }
        else
        {
          c.S1 = (c.SP + 65);
          c.V0 = (2147680256);
          c.S2 = (c.V0 - 2292);
          c.S4 = (c.S2 + 2);
          c.S3 = (c.S2 - 4);
          while (true)
          {
            c.A1 = ((uint)(2621440));
            c.A0 = (m.ReadU32(c.SP + 192));
            c.A1 = ((uint)(c.A1 | 16504));
            c.RA = (2147667872);
            // Byte k gets a 12-byte destination from 0x80081478 (given [SP+192]) and is filled
            // from 12-byte record k at 0x8002F708; k=3 means offset 36.
            Dispatcher.Call(c, m, 0x80081478);
            c.A0 = ((uint)(c.S0 << 1));
            c.A0 = ((uint)(c.A0 + c.S0));
            c.A0 = ((uint)(c.A0 << 2));
            c.V1 = ((uint)(c.A0 + c.S2));
            c.A2 = (c.V0);
            c.V0 = ((uint)(c.A0 + c.S4));
            c.A0 = ((uint)(c.A0 + c.S3));
            c.V1 = ((uint)m.ReadU16(c.V1));
            c.V0 = ((uint)m.ReadU16(c.V0));
            // The signed halfwords at record +4 and +6 are halved by the shift pairs. The low half
            // of the first word is S5 minus the first; the high half is S6 minus (second minus
            // 19).
            c.V1 = ((uint)(c.V1 << 16));
            c.V1 = ((uint)((int)c.V1 >> 17));
            c.V1 = ((uint)(c.S5 - c.V1));
            c.V0 = ((uint)(c.V0 << 16));
            c.V0 = ((uint)((int)c.V0 >> 17));
            c.V0 = (c.V0 - 19);
            c.V0 = ((uint)(c.S6 - c.V0));
            c.V0 = ((uint)(c.V0 << 16));
            c.V1 = ((uint)(c.V1 + c.V0));
            m.WriteU32(c.A2, c.V1);
            // Record words +0 and +4 are copied to destination +4 and +8, and S5 advances 8 per
            // byte.
            c.V0 = (m.ReadU32(c.A0));
            m.WriteU32(c.A2 + 4, c.V0);
            c.V0 = (m.ReadU32(c.A0 + 4));
            c.S5 = (c.S5 + 8);
            m.WriteU32(c.A2 + 8, c.V0);
            c.S0 = ((uint)((sbyte)m.ReadU8(c.S1)));
            if ((int)c.S0 < 0)
            {
              break;
            }

            c.S1 = (c.S1 + 1);
            Irq.Poll(c, m);
          }

          c.S1 = (c.S1 + 1);
        }

        c.V0 = (2147680256);
        // The halfword at 0x8002F710 goes with [SP+192] to 0x8007DA44. Its return address,
        // 0x8002D028, is the same value the table test sends straight to the epilogue.
        c.A1 = ((uint)m.ReadU16(c.V0 - 2288));
        c.A0 = (m.ReadU32(c.SP + 192));
        c.RA = (2147668008);
        Dispatcher.Call(c, m, 0x8007DA44);
      }
    }

    // RA, FP and S7..S0 are reloaded from SP+152..188 and the 192-byte frame is popped, so the
    // [SP+192] and [SP+196] slots read earlier lie just above this frame.
    c.RA = (m.ReadU32(c.SP + 188));
    c.FP = (m.ReadU32(c.SP + 184));
    c.S7 = (m.ReadU32(c.SP + 180));
    c.S6 = (m.ReadU32(c.SP + 176));
    c.S5 = (m.ReadU32(c.SP + 172));
    c.S4 = (m.ReadU32(c.SP + 168));
    c.S3 = (m.ReadU32(c.SP + 164));
    c.S2 = (m.ReadU32(c.SP + 160));
    c.S1 = (m.ReadU32(c.SP + 156));
    c.S0 = (m.ReadU32(c.SP + 152));
    c.SP = (c.SP + 192);
  }
}
