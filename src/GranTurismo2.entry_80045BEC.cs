/*
 * Runs one step of a per-record update that works on a block at S1, parameters at S5, a 144-byte
 * block at S6 and stack slots at SP, then continues at 0x80045B28 after moving S6 and the stack
 * counters on by one step. It first computes a signed value S3 from the mode byte at S5+2 and the
 * byte at S1+1561, then scales it by a word picked by the byte at S1+1560. A jump table indexed by
 * the kind byte at S5 then stores a path code in SP+36. That code selects one of three ways to
 * update the word pair at S1+1588/1592 and its halfwords at S1+1246/1454. The last stage adds
 * per-slot corrections in a two-pass loop and copies one pair word over the other when the pair's
 * difference changes sign.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
  public static partial class GranTurismo2
  {
    #region Entry entry_80045BEC
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80045BEC(CpuContext c, IMemory m)
    {
      // The four flag bytes sit 104 bytes apart (1219, 1323, 1427, 1531). The first two get bit 4
      // and the last two get bit 8, with the reads and writes interleaved.
      c.V0 = (uint)m.ReadU8(c.S1 + 1219);
      c.V1 = (uint)m.ReadU8(c.S1 + 1323);
      c.V0 = c.V0 | 4;
      m.WriteU8(c.S1 + 1219, (byte)(c.V0));
      c.V0 = (uint)m.ReadU8(c.S1 + 1427);
      c.V1 = c.V1 | 4;
      m.WriteU8(c.S1 + 1323, (byte)(c.V1));
      c.V1 = (uint)m.ReadU8(c.S1 + 1531);
      c.V0 = c.V0 | 8;
      c.V1 = c.V1 | 8;
      m.WriteU8(c.S1 + 1427, (byte)(c.V0));
      m.WriteU8(c.S1 + 1531, (byte)(c.V1));
      // Mode byte: 1 takes the branch below, 2 chooses the first call in the other branch, and any
      // other value chooses the second.
      c.V1 = (uint)m.ReadU8(c.S5 + 2);
      c.T2 = 1;
      if (c.V1 == c.T2) {
        c.A0 = c.S1;
        c.RA = 0x80045C34;
        Dispatcher.Call(c, m, 0x8004530C);
        c.V1 = (uint)m.ReadU8(c.S1 + 1561);
        if (c.V1 != 0) {
          c.S3 = c.V0;
        }
        else {
          // When the byte at S1+1561 is zero, S3 ends as 0 and the call's result is dropped.
          c.S3 = c.V0;
          c.S3 = 0;
        }
      }
      else {
        // With the byte at S1+1561 at zero, S3 keeps the value it had on entry and control goes
        // straight to L0.
        c.V0 = (uint)m.ReadU8(c.S1 + 1561);
        if (c.V0 == 0) {
          c.V0 = 2;
        }
        else {
          c.V0 = 2;
          if (c.V1 == c.V0) {
            c.A0 = c.S1;
            c.RA = 0x80045C6C;
            Dispatcher.Call(c, m, 0x80045138);
            c.S0 = c.V0;
          }
          else {
            c.A1 = (uint)(short)m.ReadU16(c.S1 + 1800);
            c.A0 = c.S1;
            c.RA = 0x80045C80;
            Dispatcher.Call(c, m, 0x800353DC);
            c.S0 = c.V0;
          }
          c.V1 = (uint)m.ReadU8(c.S1 + 1561);
          c.T1 = 1;
          // A value of 1 at S1+1561 uses the call result S0 directly as S3 and skips the
          // accumulation below.
          if (c.V1 != c.T1) {
            c.V0 = 3;
          }
          else {
            c.V0 = 3;
            c.S3 = c.S0;
            goto L0;
          }
          // V0 holds 3 here, so a value of 3 at S1+1561 takes S3 from the signed halfword at
          // S5+132.
          if (c.V1 == c.V0) {
            c.S3 = (uint)(short)m.ReadU16(c.S5 + 132);
          }
          else if ((int)c.S0 > 0) {
            // Only a positive S0 reaches this pair of calls, which are fed the difference of the
            // words at S6+124 and S6+128 together with S0.
            c.V0 = m.ReadU32(c.S6 + 124);
            c.A0 = m.ReadU32(c.S6 + 128);
            c.A0 = c.V0 - c.A0;
            c.RA = 0x80045CC8;
            Dispatcher.Call(c, m, 0x800392D8);
            c.A0 = c.V0;
            c.A1 = c.S0;
            c.RA = 0x80045CD4;
            Dispatcher.Call(c, m, 0x80075BF4);
            c.S3 = c.V0;
          }
          else {
            c.S3 = (uint)(short)m.ReadU16(c.S5 + 134);
          }
          c.V0 = m.ReadU32(c.S6 + 124);
          c.V1 = m.ReadU32(c.S6 + 128);
          // A signed test: S3 is negated when the word at S6+124 is below the word at S6+128.
          c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
          if (c.V0 != 0) {
            c.S3 = 0 - c.S3;
          }
          // The value passes through two calls, first with the word at S5+156 and then with the
          // word at 0x1F800000, and the result is added to the running word at S1+1572.
          c.A1 = m.ReadU32(c.S5 + 156);
          c.A0 = c.S0 - c.S3;
          c.RA = 0x80045D08;
          Dispatcher.Call(c, m, 0x80075A5C);
          c.A0 = 0x1F800000;
          c.A0 = m.ReadU32(c.A0);
          c.A1 = c.V0;
          c.RA = 0x80045D18;
          Dispatcher.Call(c, m, 0x80075A94);
          c.V1 = m.ReadU32(c.S1 + 1572);
          c.V1 = c.V1 + c.V0;
          m.WriteU32(c.S1 + 1572, c.V1);
        }
      }
      L0:
      c.V0 = (uint)m.ReadU8(c.S1 + 1560);
      if (c.V0 != 0) {
        // Both branches leave V0 as four times the byte at S1+1560. Only an index of zero also
        // negates S3.
        c.V0 = c.V0 << 2;
      }
      else {
        c.V0 = c.V0 << 2;
        c.S3 = 0 - c.S3;
        c.V0 = (uint)m.ReadU8(c.S1 + 1560);
        c.V0 = c.V0 << 2;
      }
      c.V0 = c.S5 + c.V0;
      // The byte at S1+1560 indexes a table of 32-bit words at S5+52. The call result becomes S3
      // at the assignment after the stack setup.
      c.A1 = m.ReadU32(c.V0 + 52);
      c.A0 = c.S3;
      c.RA = 0x80045D58;
      Dispatcher.Call(c, m, 0x80075A5C);
      // SP+16 and SP+20 receive two sums from the S6 block. SP+36 is cleared and later holds the
      // path code 0 to 3.
      c.V1 = m.ReadU32(c.S6 + 16);
      c.A0 = m.ReadU32(c.S6 + 44);
      c.V1 = c.V1 + c.A0;
      m.WriteU32(c.SP + 16, c.V1);
      c.V1 = m.ReadU32(c.S6 + 72);
      c.A0 = m.ReadU32(c.S6 + 100);
      m.WriteU32(c.SP + 36, 0);
      c.V1 = c.V1 + c.A0;
      m.WriteU32(c.SP + 20, c.V1);
      c.V1 = (uint)m.ReadU8(c.S5);
      c.S3 = c.V0;
      // An unsigned test, so kinds 7 and above skip the table and go to L8 with S0 cleared and the
      // path code 0.
      c.V0 = (uint)(c.V1 < 7u ? 1 : 0);
      uint target;
      if (c.V0 == 0) {
        c.S0 = 0;
      }
      else {
        c.S0 = 0;
        // Reads a table entry at 0x80040000 + 27932 + 4 * kind. Four of its targets map to local
        // labels.
        c.V0 = 0x80040000;
        c.V0 = c.V0 + 27932;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.V1);
        target = c.V0;
        if (target <= 0x80045DC0u) {
          if (target == 0x80045DB4u) {
            goto L1;
          }
          if (target == 0x80045DC0u) {
            goto L2;
          }
        } else {
          if (target == 0x80045DCCu) {
            goto L3;
          }
          if (target == 0x80045F50u) {
            goto L8;
          }
        }
        // A table target with no local label hands control to the dispatcher, and this method
        // returns without running the code below.
        Dispatcher.Call(c, m, c.V0);
        return;
        L1:
        c.T2 = 1;
        m.WriteU32(c.SP + 36, c.T2);
        goto L8;
        L2:
        c.T1 = 2;
        m.WriteU32(c.SP + 36, c.T1);
        goto L8;
        L3:
        c.V1 = (uint)m.ReadU8(c.S5);
        c.V0 = 6;
        if (c.V1 != c.V0) {
          c.S0 = 0;
        }
        else {
          c.S0 = 0;
          c.A0 = (uint)(short)m.ReadU16(c.S5 + 4);
          c.A1 = c.S3;
          c.RA = 0x80045DE8;
          Dispatcher.Call(c, m, 0x80075A5C);
          c.A0 = c.V0;
          goto L5;
        }
        c.V0 = 4;
        if (c.V1 != c.V0) {
          c.A0 = c.S1;
        }
        else {
          c.A0 = c.S1;
          c.A0 = (uint)(short)m.ReadU16(c.S5 + 4);
          c.V0 = 4096;
          // For kind 4, a halfword of 4096, a non-positive S3, or a 256 in the halfword spanning
          // bytes 1560 and 1561 selects the 0x7FFFFFFF marker. Otherwise A0 becomes the call
          // result of the halfword and S3.
          if (c.A0 != c.V0) {
            if ((int)c.S3 <= 0) {
              c.V0 = 256;
            }
            else {
              c.V0 = 256;
              c.V1 = (uint)m.ReadU16(c.S1 + 1560);
              if (c.V1 != c.V0) {
                goto L4;
              }
            }
          }
          // 0x7FFF0000 | 0xFFFF gives 0x7FFFFFFF. This value is tested as a marker throughout the
          // rest of the method.
          c.A0 = 2147418112;
          c.A0 = c.A0 | 65535;
          goto L5;
          L4:
          c.A1 = c.S3;
          c.RA = 0x80045E38;
          Dispatcher.Call(c, m, 0x80075BF4);
          c.A0 = c.V0;
          goto L5;
        }
        // Any other kind that lands on L3 calls a helper with S1, S3 and the two stack sums. A
        // result other than the marker is passed through a second call and halved.
        c.A2 = m.ReadU32(c.SP + 16);
        c.A3 = m.ReadU32(c.SP + 20);
        c.A1 = c.S3;
        c.RA = 0x80045E50;
        Dispatcher.Call(c, m, 0x800459A8);
        c.A0 = c.V0;
        c.V0 = 2147418112;
        c.V0 = c.V0 | 65535;
        if (c.A0 != c.V0) {
          c.A1 = c.S3;
          c.RA = 0x80045E6C;
          Dispatcher.Call(c, m, 0x80075BF4);
          // Halves toward zero by adding the sign bit before the arithmetic shift. For example, -5
          // becomes (-5 + 1) >> 1 = -2, and 5 becomes 2.
          c.V1 = c.V0 >> 31;
          c.V1 = c.V1 + c.V0;
          c.A0 = (uint)((int)c.V1 >> 1);
        }
        L5:
        c.V0 = (uint)m.ReadU8(c.S1 + 1596);
        if (c.V0 == 0) {
          c.V0 = 2147418112;
        }
        else {
          c.V0 = 2147418112;
          c.V0 = c.V0 | 65535;
          if (c.A0 != c.V0) {
            c.T2 = 3;
          }
          else {
            c.T2 = 3;
            m.WriteU32(c.SP + 36, c.T2);
            goto L6;
          }
          // Otherwise the absolute value of SP+16 - SP+20 - S3 is compared with the signed
          // halfword at S5+6. If it is larger, the byte is cleared and the path code is left
          // unchanged.
          c.V0 = m.ReadU32(c.SP + 16);
          c.V1 = m.ReadU32(c.SP + 20);
          c.V0 = c.V0 - c.V1;
          c.V1 = c.V0 - c.S3;
          if ((int)c.V1 < 0) {
            c.V1 = 0 - c.V1;
          }
          c.V0 = (uint)(short)m.ReadU16(c.S5 + 6);
          c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
          if (c.V0 == 0) {
            c.T1 = 3;
          }
          else {
            c.T1 = 3;
            m.WriteU8(c.S1 + 1596, (byte)0);
            goto L6;
          }
          m.WriteU32(c.SP + 36, c.T1);
          L6:
          c.V0 = (uint)m.ReadU8(c.S1 + 1596);
          if (c.V0 != 0) {
            goto L7;
          }
        }
        // A marker turns S0 into the halfword at S5+6, made negative when the word at S1+1592 is
        // below the word at S1+1588.
        c.V0 = 2147418112;
        c.V0 = c.V0 | 65535;
        if (c.A0 != c.V0) {
          c.S0 = c.A0;
        }
        else {
          c.S0 = c.A0;
          c.V0 = m.ReadU32(c.S1 + 1592);
          c.V1 = m.ReadU32(c.S1 + 1588);
          c.A0 = (uint)(short)m.ReadU16(c.S5 + 6);
          c.V0 = c.V0 - c.V1;
          if ((int)c.V0 >= 0) {
            c.S0 = c.A0;
          }
          else {
            c.S0 = c.A0;
            c.A0 = 0 - c.A0;
            c.S0 = c.A0;
          }
        }
        // A nonzero S0 sets path code 1, replacing any 3 written just above.
        if (c.S0 == 0) {
          c.T2 = 1;
        }
        else {
          c.T2 = 1;
          m.WriteU32(c.SP + 36, c.T2);
        }
        L7:
        c.T1 = m.ReadU32(c.SP + 36);
        // Any nonzero path code sets bit 4 again in the first two flag bytes.
        if (c.T1 != 0) {
          c.V0 = (uint)m.ReadU8(c.S1 + 1219);
          c.V1 = (uint)m.ReadU8(c.S1 + 1323);
          c.V0 = c.V0 | 4;
          c.V1 = c.V1 | 4;
          m.WriteU8(c.S1 + 1219, (byte)(c.V0));
          m.WriteU8(c.S1 + 1323, (byte)(c.V1));
        }
      }
      L8:
      c.A0 = (uint)m.ReadU8(c.S5 + 2);
      c.T2 = 1;
      long product, scaledProduct;
      // T0 stays 0 unless the mode is not 1 and the byte at S1+1561 is 1. Each multiply keeps only
      // the low 32 bits and shifts right by 12, so 4096 * 4096 >> 12 gives 4096.
      if (c.A0 == c.T2) {
        c.T0 = 0;
      }
      else {
        c.T0 = 0;
        c.V0 = (uint)m.ReadU8(c.S1 + 1561);
        if (c.V0 == c.T2) {
          c.V0 = (uint)m.ReadU8(c.S1 + 1560);
          c.V1 = (uint)(short)m.ReadU16(c.S5 + 8);
          c.V0 = c.V0 << 2;
          c.V0 = c.S5 + c.V0;
          c.V0 = m.ReadU32(c.V0 + 52);
          product = (long)(int)c.V1 * (long)(int)c.V0;
          c.LO = (uint)product;
          c.HI = (uint)(product >> 32);
          c.V0 = 2;
          c.T1 = c.LO;
          if (c.A0 != c.V0) {
            c.T0 = (uint)((int)c.T1 >> 12);
          }
          else {
            c.T0 = (uint)((int)c.T1 >> 12);
            c.V0 = m.ReadU32(c.S6 + 140);
            scaledProduct = (long)(int)c.V0 * (long)(int)c.T0;
            c.LO = (uint)scaledProduct;
            c.HI = (uint)(scaledProduct >> 32);
            c.T1 = c.LO;
            c.T0 = (uint)((int)c.T1 >> 12);
          }
        }
      }
      // Path 3.
      c.T2 = m.ReadU32(c.SP + 36);
      c.V0 = 3;
      if (c.T2 != c.V0) {
        c.V0 = 2;
      }
      else {
        c.V0 = 2;
        c.V0 = m.ReadU32(c.SP + 16);
        c.V1 = m.ReadU32(c.SP + 20);
        // Builds the 64-bit value (S3 + SP+16 + SP+20) << 16 in A1:A0, with A1 as the high word.
        // For example, -1 gives A1 = 0xFFFFFFFF and A0 = 0xFFFF0000. A2:A3 holds the sign-extended
        // sum of the words at S5+144 and S5+148 and T0.
        c.V0 = c.S3 + c.V0;
        c.V0 = c.V0 + c.V1;
        c.A0 = c.V0;
        c.A1 = (uint)((int)c.V0 >> 31);
        c.V0 = m.ReadU32(c.S5 + 144);
        c.V1 = m.ReadU32(c.S5 + 148);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 + c.T0;
        c.A2 = c.V0;
        c.A3 = (uint)((int)c.V0 >> 31);
        c.A1 = c.A1 << 16;
        c.V0 = c.A0 >> 16;
        c.A1 = c.A1 | c.V0;
        c.A0 = c.A0 << 16;
        c.RA = 0x80046008;
        Dispatcher.Call(c, m, 0x80086084);
        c.A0 = 0x1F800000;
        c.A0 = m.ReadU32(c.A0);
        c.A1 = c.V0;
        c.RA = 0x80046018;
        Dispatcher.Call(c, m, 0x80075A94);
        c.S0 = c.V0;
        // The byte at 0x801D585C + 10 is compared with the path code, which is 3 here. A match
        // with kind 5 and a signed halfword at S1+1554 of at least 3073 adds S0 to the word at
        // S1+1588 in full.
        c.T1 = 0x801D0000;
        c.T1 = c.T1 + 22620;
        c.V0 = (uint)m.ReadU8(c.T1 + 10);
        c.T2 = m.ReadU32(c.SP + 36);
        c.S2 = m.ReadU32(c.S1 + 1588);
        if (c.V0 != c.T2) {
          c.V0 = 5;
        }
        else {
          c.V0 = 5;
          c.V1 = (uint)m.ReadU8(c.S5);
          if (c.V1 == c.V0) {
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 1554);
            c.V0 = (uint)((int)c.V0 < 3073 ? 1 : 0);
            if (c.V0 != 0) {
              c.V0 = c.S2 + c.S0;
            }
            else {
              c.V0 = c.S2 + c.S0;
              m.WriteU32(c.S1 + 1588, c.V0);
              goto L9;
            }
          }
        }
        // Otherwise half of (halfword at S1+1246 + S0), rounded toward zero, is added.
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 1246);
        c.V0 = c.V0 + c.S0;
        c.V1 = c.V0 >> 31;
        c.V0 = c.V0 + c.V1;
        c.V1 = m.ReadU32(c.S1 + 1588);
        c.V0 = (uint)((int)c.V0 >> 1);
        c.V1 = c.V1 + c.V0;
        m.WriteU32(c.S1 + 1588, c.V1);
        L9:
        c.V0 = m.ReadU32(c.S6 + 4);
        c.V1 = m.ReadU32(c.S6 + 32);
        c.V0 = c.V0 + c.V1;
        c.V1 = m.ReadU32(c.S6 + 60);
        c.A0 = m.ReadU32(c.S6 + 88);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 + c.A0;
        if (c.V0 != 0) {
          c.A0 = m.ReadU32(c.S1 + 1588);
          c.A1 = c.S2;
          c.RA = 0x800460BC;
          Dispatcher.Call(c, m, 0x80075BF4);
          if ((int)c.V0 < 0 || c.S2 == 0) {
            m.WriteU32(c.S1 + 1588, 0);
            c.S0 = 0;
          }
        }
        // Both halfwords take S0 and both pair words become equal. S3/2 is then written to S6+116
        // and S6+120 at L10.
        c.V0 = m.ReadU32(c.S1 + 1588);
        m.WriteU16(c.S1 + 1454, (ushort)c.S0);
        m.WriteU16(c.S1 + 1246, (ushort)c.S0);
        m.WriteU32(c.S1 + 1592, c.V0);
        c.V0 = c.S3 >> 31;
        c.V0 = c.S3 + c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        goto L10;
      }
      // Path 2. Any other code goes to L11.
      c.T1 = m.ReadU32(c.SP + 36);
      if (c.T1 != c.V0) {
        goto L11;
      }
      // S2 becomes the midpoint of the pair, rounded toward zero, and S4 keeps that midpoint for
      // the check below.
      c.V1 = m.ReadU32(c.S1 + 1588);
      c.V0 = m.ReadU32(c.S1 + 1592);
      c.V1 = c.V1 + c.V0;
      c.V0 = c.V1 >> 31;
      c.V1 = c.V1 + c.V0;
      c.S2 = (uint)((int)c.V1 >> 1);
      c.V0 = m.ReadU32(c.SP + 16);
      c.V1 = m.ReadU32(c.SP + 20);
      c.V0 = c.S3 + c.V0;
      c.V0 = c.V0 + c.V1;
      c.A0 = c.V0;
      c.A1 = (uint)((int)c.V0 >> 31);
      c.V0 = m.ReadU32(c.S5 + 144);
      c.V1 = m.ReadU32(c.S5 + 148);
      c.V0 = c.V0 + c.V1;
      c.V0 = c.V0 + c.T0;
      c.A2 = c.V0;
      c.A3 = (uint)((int)c.V0 >> 31);
      c.A1 = c.A1 << 16;
      c.V0 = c.A0 >> 16;
      c.A1 = c.A1 | c.V0;
      c.A0 = c.A0 << 16;
      c.RA = 0x80046168;
      Dispatcher.Call(c, m, 0x80086084);
      c.A1 = 0x1F800000;
      c.A1 = m.ReadU32(c.A1);
      c.A0 = c.V0;
      c.RA = 0x80046178;
      Dispatcher.Call(c, m, 0x80075A94);
      c.S0 = c.V0;
      c.S4 = c.S2;
      c.V0 = (uint)(short)m.ReadU16(c.S1 + 1246);
      c.A0 = m.ReadU32(c.S6 + 32);
      c.V0 = c.V0 + c.S0;
      c.V1 = c.V0 >> 31;
      c.V0 = c.V0 + c.V1;
      c.V0 = (uint)((int)c.V0 >> 1);
      c.S2 = c.S2 + c.V0;
      c.V1 = m.ReadU32(c.S6 + 4);
      c.V0 = m.ReadU32(c.S6 + 60);
      c.V1 = c.V1 + c.A0;
      c.A0 = m.ReadU32(c.S6 + 88);
      c.V1 = c.V1 + c.V0;
      c.V1 = c.V1 + c.A0;
      // A negative call result on the new and old midpoints, or an old midpoint of 0, clears both
      // S2 and S0.
      if (c.V1 != 0) {
        c.A0 = c.S2;
        c.A1 = c.S4;
        c.RA = 0x800461C8;
        Dispatcher.Call(c, m, 0x80075BF4);
        if ((int)c.V0 < 0 || c.S4 == 0) {
          c.S2 = 0;
          c.S0 = c.S2;
        }
      }
      // S0 takes the pair difference before it is passed, with the signed halfword at S1+884, to
      // the call.
      c.A0 = (uint)(short)m.ReadU16(c.S1 + 884);
      c.V1 = m.ReadU32(c.S1 + 1588);
      c.V0 = m.ReadU32(c.S1 + 1592);
      m.WriteU16(c.S1 + 1246, (ushort)c.S0);
      c.S0 = c.V1 - c.V0;
      c.A1 = c.S0;
      c.RA = 0x800461FC;
      Dispatcher.Call(c, m, 0x80075A5C);
      // A2 is 0xFFFFFFFC, that is, -4 as a signed word.
      c.A2 = 4294967292;
      c.A0 = m.ReadU32(c.SP + 16);
      c.V1 = m.ReadU32(c.SP + 20);
      c.A1 = m.ReadU32(c.S5 + 152);
      c.A0 = c.A0 - c.V1;
      c.A0 = c.A0 - c.V0;
      c.RA = 0x80046218;
      Dispatcher.Call(c, m, 0x80075B04);
      c.A1 = 0x1F800000;
      c.A1 = m.ReadU32(c.A1);
      c.A0 = c.V0;
      c.RA = 0x80046228;
      Dispatcher.Call(c, m, 0x80075A94);
      c.A0 = c.V0;
      // S0 becomes half the difference plus the halved sum of the halfword at S1+1454 and the call
      // result A0. A1 keeps half the difference.
      c.V0 = c.S0 >> 31;
      c.V0 = c.S0 + c.V0;
      c.S0 = (uint)((int)c.V0 >> 1);
      c.V0 = (uint)(short)m.ReadU16(c.S1 + 1454);
      c.A1 = c.S0;
      c.V0 = c.V0 + c.A0;
      c.V1 = c.V0 >> 31;
      c.V0 = c.V0 + c.V1;
      c.V0 = (uint)((int)c.V0 >> 1);
      c.S0 = c.S0 + c.V0;
      // If the low word of A1 * S0 is negative, S0 is zeroed and the halfword at S1+1454 is set to
      // -A1.
      long signProduct = (long)(int)c.A1 * (long)(int)c.S0;
      c.LO = (uint)signProduct;
      c.HI = (uint)(signProduct >> 32);
      c.T1 = c.LO;
      if ((int)c.T1 >= 0) {
        c.V0 = c.S2 + c.S0;
      }
      else {
        c.V0 = c.S2 + c.S0;
        c.S0 = 0;
        c.A0 = 0 - c.A1;
        c.V0 = c.S2 + c.S0;
      }
      // Rebuilds the pair around the midpoint: a midpoint of 100 and S0 of 20 give 120 and 80.
      m.WriteU32(c.S1 + 1588, c.V0);
      c.V0 = c.S2 - c.S0;
      m.WriteU32(c.S1 + 1592, c.V0);
      c.V0 = c.S3 >> 31;
      c.V0 = c.S3 + c.V0;
      c.V0 = (uint)((int)c.V0 >> 1);
      m.WriteU16(c.S1 + 1454, (ushort)c.A0);
      L10:
      m.WriteU32(c.S6 + 116, c.V0);
      m.WriteU32(c.S6 + 120, c.V0);
      goto L20;
      // Path codes 0 and 1 use a second table 32 bytes after the first. Each target fills the
      // per-slot values at SP+24/28 and the S6 words at 116/120.
      L11:
      c.V1 = (uint)m.ReadU8(c.S5);
      c.V0 = (uint)(c.V1 < 7u ? 1 : 0);
      if (c.V0 == 0) {
        m.WriteU32(c.SP + 40, 0);
      }
      else {
        m.WriteU32(c.SP + 40, 0);
        // Kinds 7 and above skip the table, leaving SP+24 and SP+28 unwritten on this path.
        c.V0 = 0x80040000;
        c.V0 = c.V0 + 27964;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.V1);
        target = c.V0;
        if (target <= 0x800462E8u) {
          if (target == 0x800462CCu) {
            goto L12;
          }
          if (target == 0x800462E8u) {
            goto L13;
          }
        } else {
          if (target == 0x80046324u) {
            goto L14;
          }
          if (target == 0x80046344u) {
            goto L15;
          }
          if (target == 0x8004636Cu) {
            goto L17;
          }
        }
        // A target with no local label leaves through the dispatcher and returns.
        Dispatcher.Call(c, m, c.V0);
        return;
        L12:
        c.V0 = m.ReadU32(c.S5 + 144);
        m.WriteU32(c.SP + 28, 0);
        c.V0 = c.V0 + c.T0;
        m.WriteU32(c.SP + 24, c.V0);
        m.WriteU32(c.S6 + 116, c.S3);
        m.WriteU32(c.S6 + 120, 0);
        goto L17;
        L13:
        c.V0 = m.ReadU32(c.S5 + 144);
        c.V0 = c.V0 + c.T0;
        m.WriteU32(c.SP + 24, c.V0);
        c.V0 = m.ReadU32(c.S5 + 148);
        m.WriteU32(c.SP + 28, c.V0);
        // The first value (S6+116) is S3 minus the call result on the halfword at S1+884 and the
        // pair difference. The second (S6+120) is that call result.
        c.V0 = m.ReadU32(c.S1 + 1588);
        c.A1 = m.ReadU32(c.S1 + 1592);
        c.A0 = (uint)(short)m.ReadU16(c.S1 + 884);
        c.A1 = c.V0 - c.A1;
        c.RA = 0x80046318;
        Dispatcher.Call(c, m, 0x80075A5C);
        c.V1 = c.S3 - c.V0;
        m.WriteU32(c.S6 + 116, c.V1);
        goto L16;
        L14:
        m.WriteU32(c.SP + 24, 0);
        c.V0 = m.ReadU32(c.S5 + 148);
        c.V0 = c.V0 + c.T0;
        m.WriteU32(c.SP + 28, c.V0);
        m.WriteU32(c.S6 + 116, 0);
        m.WriteU32(c.S6 + 120, c.S3);
        goto L17;
        L15:
        c.V0 = m.ReadU32(c.S5 + 144);
        m.WriteU32(c.SP + 24, c.V0);
        c.V0 = m.ReadU32(c.S5 + 148);
        c.V0 = c.V0 + c.T0;
        m.WriteU32(c.SP + 28, c.V0);
        // Splits S3 into S0 and S3 - S0, with S0 still holding what the kind switch assigned.
        c.V0 = c.S3 - c.S0;
        m.WriteU32(c.S6 + 116, c.S0);
        L16:
        m.WriteU32(c.S6 + 120, c.V0);
      }
      L17:
      c.T2 = m.ReadU32(c.SP + 36);
      c.T1 = 1;
      if (c.T2 != c.T1) {
        c.S3 = 0;
      }
      else {
        // For path 1, SP+40 saves the pair difference so the loop's effect on its sign can be
        // checked afterwards.
        c.S3 = 0;
        c.V1 = m.ReadU32(c.S1 + 1588);
        c.V0 = m.ReadU32(c.S1 + 1592);
        c.V1 = c.V1 - c.V0;
        m.WriteU32(c.SP + 40, c.V1);
      }
      // FP and SP+44 start at the value in SP+48. FP moves by 4 each pass, so the read at
      // 0x1F800000 + FP + 116 yields the S6+116-style value and then the +120 one.
      c.T2 = m.ReadU32(c.SP + 48);
      c.S2 = c.S1;
      c.FP = c.T2;
      m.WriteU32(c.SP + 44, c.T2);
      // Two passes: S3 is 0 and then 1, and S2 steps by 4 so the pass updates the word at S1+1588
      // and then the one at S1+1592.
      while (true) {
        c.V0 = (uint)((int)c.S3 < 2 ? 1 : 0);
        if (c.V0 == 0) {
          c.V0 = c.S5 + c.S3;
          break;
        }
        c.V0 = c.S5 + c.S3;
        // The bytes at S5+10 and S5+11 enable each pass. A disabled pass leaves its pair word and
        // halfword alone.
        c.V0 = (uint)m.ReadU8(c.V0 + 10);
        if (c.V0 == 0) {
          c.S0 = 0;
        }
        else {
          c.S0 = 0;
          c.V1 = c.S3 << 2;
          c.V0 = c.SP + c.V1;
          c.V0 = m.ReadU32(c.V0 + 24);
          // S7 keeps the pair word before this pass changes it.
          c.S7 = m.ReadU32(c.S2 + 1588);
          // A zero slot value at SP+24 or SP+28 leaves the correction S0 at 0.
          if (c.V0 == 0) {
            c.S4 = c.S3 << 1;
          }
          else {
            c.S4 = c.S3 << 1;
            c.A2 = c.V0;
            c.A3 = (uint)((int)c.V0 >> 31);
            c.T1 = 0x1F800000;
            c.V0 = c.FP + c.T1;
            c.V1 = c.SP + c.V1;
            c.V0 = m.ReadU32(c.V0 + 116);
            c.V1 = m.ReadU32(c.V1 + 16);
            c.V0 = c.V0 + c.V1;
            c.A0 = c.V0;
            c.A1 = (uint)((int)c.V0 >> 31);
            c.A1 = c.A1 << 16;
            c.V0 = c.A0 >> 16;
            c.A1 = c.A1 | c.V0;
            c.A0 = c.A0 << 16;
            c.RA = 0x80046414;
            Dispatcher.Call(c, m, 0x80086084);
            c.A1 = 0x1F800000;
            c.A1 = m.ReadU32(c.A1);
            c.A0 = c.V0;
            c.RA = 0x80046424;
            Dispatcher.Call(c, m, 0x80075A94);
            c.S0 = c.V0;
          }
          // With A0 = 2 * S3 + 1 the offset is ((A0 * 3) * 4 + A0) * 8 = 104 * A0. Adding 1142
          // reaches the halfword at S1+1246 on the first pass and S1+1454 on the second.
          c.A0 = c.S4 + 1;
          c.V0 = c.A0 << 1;
          c.V0 = c.V0 + c.A0;
          c.V0 = c.V0 << 2;
          c.V0 = c.V0 + c.A0;
          c.V0 = c.V0 << 3;
          c.V0 = c.S1 + c.V0;
          c.V0 = (uint)(short)m.ReadU16(c.V0 + 1142);
          c.T1 = 0x1F800000;
          c.V0 = c.V0 + c.S0;
          c.V1 = c.V0 >> 31;
          c.V0 = c.V0 + c.V1;
          c.V1 = m.ReadU32(c.S2 + 1588);
          c.V0 = (uint)((int)c.V0 >> 1);
          c.A1 = c.V1 + c.V0;
          // The offsets work out to 56 * S3 and 28 * (2 * S3 + 1), plus 4: bytes 4 and 32 on the
          // first pass and 60 and 88 on the second, counted from 0x1F800000 plus the SP+44 value.
          c.V1 = c.S3 << 4;
          c.V1 = c.V1 - c.S4;
          c.V1 = c.V1 << 2;
          c.V0 = c.A0 << 3;
          c.V0 = c.V0 - c.A0;
          m.WriteU32(c.S2 + 1588, c.A1);
          c.T2 = m.ReadU32(c.SP + 44);
          c.V0 = c.V0 << 2;
          c.V1 = c.V1 + c.T2;
          c.V1 = c.V1 + c.T1;
          c.V0 = c.V0 + c.T2;
          c.V0 = c.V0 + c.T1;
          c.V1 = m.ReadU32(c.V1 + 4);
          c.V0 = m.ReadU32(c.V0 + 4);
          c.V1 = c.V1 + c.V0;
          if (c.V1 == 0) {
            c.A0 = c.A1;
          }
          else {
            c.A0 = c.A1;
            c.A1 = c.S7;
            c.RA = 0x800464B4;
            Dispatcher.Call(c, m, 0x80075BF4);
            // The update is kept only for a nonnegative call result with a nonzero old value.
            // Otherwise the word and the stored halfword become 0.
            if ((int)c.V0 >= 0) {
              if (c.S7 != 0) {
                c.V1 = c.S4 + 1;
                goto L18;
              }
              c.V1 = c.S4 + 1;
            }
            m.WriteU32(c.S2 + 1588, 0);
            c.S0 = 0;
          }
          c.V1 = c.S4 + 1;
          L18:
          c.V0 = c.V1 << 1;
          c.V0 = c.V0 + c.V1;
          c.V0 = c.V0 << 2;
          c.V0 = c.V0 + c.V1;
          c.V0 = c.V0 << 3;
          c.V0 = c.S1 + c.V0;
          m.WriteU16(c.V0 + 1142, (ushort)c.S0);
        }
        c.FP = c.FP + 4;
        c.S2 = c.S2 + 4;
        c.S3 = c.S3 + 1;
        Irq.Poll(c, m);
      }
      // For path 1, control reaches L19 only when the difference changes sign: from positive to
      // zero or below, or from negative to zero or above. A saved difference of zero never reaches
      // it.
      c.T2 = m.ReadU32(c.SP + 36);
      c.T1 = 1;
      if (c.T2 == c.T1) {
        c.V1 = m.ReadU32(c.S1 + 1588);
        c.V0 = m.ReadU32(c.S1 + 1592);
        c.T2 = m.ReadU32(c.SP + 40);
        if ((int)c.T2 <= 0) {
          c.V1 = c.V1 - c.V0;
        }
        else {
          c.V1 = c.V1 - c.V0;
          if ((int)c.V1 <= 0) {
            goto L19;
          }
        }
        c.T1 = m.ReadU32(c.SP + 40);
        if ((int)c.T1 >= 0 || (int)c.V1 < 0) {
          goto L20;
        }
        L19:
        c.V0 = (uint)m.ReadU8(c.S5 + 3);
        c.T2 = 1;
        c.V1 = c.T2 - c.V0;
        c.V1 = c.V1 << 2;
        c.V0 = c.V0 << 2;
        c.V0 = c.S1 + c.V0;
        c.V0 = m.ReadU32(c.V0 + 1588);
        c.V1 = c.S1 + c.V1;
        m.WriteU32(c.V1 + 1588, c.V0);
        // An unsigned test after subtracting 4 matches only kinds 4 and 5, which set the byte at
        // S1+1596 to 1.
        c.V0 = (uint)m.ReadU8(c.S5);
        c.V0 = c.V0 - 4;
        c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
        if (c.V0 == 0) {
          c.T1 = c.T2;
        }
        else {
          c.T1 = c.T2;
          m.WriteU8(c.S1 + 1596, (byte)c.T1);
        }
      }
      L20:
      c.S6 = c.S6 + 144;
      c.T2 = m.ReadU32(c.SP + 48);
      c.T1 = m.ReadU32(c.SP + 52);
      c.T2 = c.T2 + 144;
      m.WriteU32(c.SP + 48, c.T2);
      c.T2 = m.ReadU32(c.SP + 32);
      c.T1 = c.T1 + 2880;
      m.WriteU32(c.SP + 52, c.T1);
      c.T2 = c.T2 + 1;
      m.WriteU32(c.SP + 32, c.T2);
      Irq.Poll(c, m);
      Dispatcher.Call(c, m, 0x80045B28);
    }
    #endregion
  }
}
