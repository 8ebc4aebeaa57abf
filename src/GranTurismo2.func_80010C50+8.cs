/*
 * Walks a table of records based at 0x801D585C, runs routines on the buffers at 0x800B15C0 and
 * 0x800E15C0, and builds small stack records that point into 0x800E15C0. func_80010EDC chooses a
 * path from the mode byte at base+9 and, in mode 1, from a jump-table entry. Each path stores
 * routine results in the words at 0x80072E6C and 0x80072E70 and then calls the table walkers.
 * func_80010C50 reads 0x80072E6C back, so that word must be stored before it runs. The last four
 * methods hand the buffer at 0x800E15C0 to helpers that build four-halfword records at SP+0x10 and
 * pass them to 0x8007BBD4.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Copies 64 bytes from a structure returned by the routine at 0x8007830C to 0x801C98A0, then
    /// walks the record table. Records with flag bit 6 clear go to 0x800771AC. Records with the bit
    /// set are only noted, and they make V0 return 1 instead of 0. func_80010EDC calls
    /// func_80010DC4_gt2_02 for those records only when this method returns 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010C50(CpuContext c, IMemory m)
    {
      // Opens a 0x30-byte frame, since 0xFFFFFFD0 is -0x30 in wrapping arithmetic. S0 to S5 and RA
      // go to SP+0x10 through SP+0x28 and come back from the same slots at the end.
      c.SP = unchecked(c.SP + 0xFFFFFFD0);
      c.V0 = 0x8007u << 16;
      // The argument for 0x8007830C is the word at 0x80072E6C, which func_80010EDC fills with a
      // routine's result just before it calls this method.
      c.A0 = m.ReadU32(unchecked(c.V0 + 0x2E6C));
      c.V0 = 0x801Du << 16;
      // 0x801D0000 + 0xFFFF98E0 wraps to 0x801C98E0. Adding 0xBF7C gives the table base
      // 0x801D585C, which stays in S4 for the whole method.
      c.V0 = unchecked(c.V0 + 0xFFFF98E0);
      c.V1 = 0xBF7C;
      m.WriteU32(unchecked(c.SP + 0x20), c.S4);
      c.S4 = unchecked(c.V0 + c.V1);
      // The second argument is 0x801D586C, the same address that func_80010EDC hands to
      // func_80010E6C on its lookup path.
      c.A1 = unchecked(c.S4 + 0x10);
      m.WriteU32(unchecked(c.SP + 0x1C), c.S3);
      c.S3 = 0;
      m.WriteU32(unchecked(c.SP + 0x28), c.RA);
      m.WriteU32(unchecked(c.SP + 0x24), c.S5);
      m.WriteU32(unchecked(c.SP + 0x18), c.S2);
      m.WriteU32(unchecked(c.SP + 0x14), c.S1);
      m.WriteU32(unchecked(c.SP + 0x10), c.S0);
      c.RA = 0x80010C94;
      Dispatcher.Call(c, m, 0x8007830C);

      c.V1 = 0x801Du << 16;
      // The destination 0x801C98A0 lies 0x40 bytes below 0x801C98E0, the base used for the
      // per-record arguments further down.
      c.V1 = unchecked(c.V1 + 0xFFFF98A0);
      c.A1 = c.V0;
      // The source starts at the returned pointer plus 0x44 and the loop stops at the pointer plus
      // 0x84, so exactly 0x40 bytes move in four 16-byte steps.
      c.A0 = unchecked(c.A1 + 0x44);
      // ORing source and destination and masking with 3 gives zero only when both addresses are
      // word aligned. Example: a returned pointer of 0x80100002 makes the source 0x80100046, whose
      // low bits are 2, so the unaligned branch runs.
      c.V0 = c.A0 | c.V1;
      c.V0 = c.V0 & 0x3;

      if (c.V0 == 0)
      {
          c.V0 = unchecked(c.A1 + 0x84);
          while (true)
          {
              // Aligned path: each step reads four whole words into A2, A3, T0 and T1, then writes
              // them at the same offsets.
              c.A2 = m.ReadU32(unchecked(c.A0 + 0x0));
              c.A3 = m.ReadU32(unchecked(c.A0 + 0x4));
              c.T0 = m.ReadU32(unchecked(c.A0 + 0x8));
              c.T1 = m.ReadU32(unchecked(c.A0 + 0xC));
              m.WriteU32(unchecked(c.V1 + 0x0), c.A2);
              m.WriteU32(unchecked(c.V1 + 0x4), c.A3);
              m.WriteU32(unchecked(c.V1 + 0x8), c.T0);
              m.WriteU32(unchecked(c.V1 + 0xC), c.T1);
              c.A0 = unchecked(c.A0 + 0x10);
              // The exit test comes before the destination advances and before Irq.Poll, so four
              // copy steps give only three polls.
              if (c.A0 == c.V0)
              {
                  break;
              }
              c.V1 = unchecked(c.V1 + 0x10);
              Irq.Poll(c, m);
          }
          c.V1 = unchecked(c.V1 + 0x10);
          // S2 is the record index for the walk below and starts at 0 on either branch.
          c.S2 = 0x0;
      }
      else
      {
          c.V0 = unchecked(c.A1 + 0x84);
          while (true)
          {
              // Each ReadWordLeft/ReadWordRight pair assembles one word from a possibly unaligned
              // address. The write pairs store it the same way, keeping the 16-byte layout of the
              // aligned path.
              c.A2 = m.ReadWordLeft(c.A2, unchecked(c.A0 + 0x3));
              c.A2 = m.ReadWordRight(c.A2, unchecked(c.A0 + 0x0));
              c.A3 = m.ReadWordLeft(c.A3, unchecked(c.A0 + 0x7));
              c.A3 = m.ReadWordRight(c.A3, unchecked(c.A0 + 0x4));
              c.T0 = m.ReadWordLeft(c.T0, unchecked(c.A0 + 0xB));
              c.T0 = m.ReadWordRight(c.T0, unchecked(c.A0 + 0x8));
              c.T1 = m.ReadWordLeft(c.T1, unchecked(c.A0 + 0xF));
              c.T1 = m.ReadWordRight(c.T1, unchecked(c.A0 + 0xC));
              m.WriteWordLeft(unchecked(c.V1 + 0x3), c.A2);
              m.WriteWordRight(unchecked(c.V1 + 0x0), c.A2);
              m.WriteWordLeft(unchecked(c.V1 + 0x7), c.A3);
              m.WriteWordRight(unchecked(c.V1 + 0x4), c.A3);
              m.WriteWordLeft(unchecked(c.V1 + 0xB), c.T0);
              m.WriteWordRight(unchecked(c.V1 + 0x8), c.T0);
              m.WriteWordLeft(unchecked(c.V1 + 0xF), c.T1);
              m.WriteWordRight(unchecked(c.V1 + 0xC), c.T1);
              c.A0 = unchecked(c.A0 + 0x10);
              if (c.A0 == c.V0)
              {
                  break;
              }
              c.V1 = unchecked(c.V1 + 0x10);
              Irq.Poll(c, m);
          }
          c.V1 = unchecked(c.V1 + 0x10);
          c.S2 = 0x0;
      }

      c.V0 = 0x801Du << 16;
      // S5 is 0x801C98E0. S1 starts at 0x14FDA and grows by 0x1C0 per record, and S0 starts at
      // 0x5C and grows by 0xD0. Record i is therefore at 0x801D58C0 + 0xD0*i, and its second
      // argument is 0x801DE8BA + 0x1C0*i.
      c.S5 = unchecked(c.V0 + 0xFFFF98E0);
      c.S1 = 0x1u << 16;
      c.S1 = unchecked(c.S1 | 0x4FDA);
      c.S0 = 0x5C;

      while (true)
      {
          // The count byte at base+0x5A is read again on every pass. A count of 0 processes no
          // record and returns 0.
          c.V0 = m.ReadU8(unchecked(c.S4 + 0x5A));
          // The count is read as an unsigned byte (0..255), so the signed compare against the
          // index behaves as an unsigned one.
          c.V0 = (int)c.S2 < (int)c.V0 ? 1u : 0u;
          if (c.V0 == 0)
          {
              c.V0 = unchecked(c.S4 + c.S0);
              break;
          }

          c.V0 = unchecked(c.S4 + c.S0);
          c.V0 = unchecked(c.V0 + 0x8);
          // The flag byte sits at record+0x7A. Shifting right by 6 and masking 1 isolates bit 6:
          // 0x40 gives 1 and 0xBF gives 0.
          c.V1 = m.ReadU8(unchecked(c.V0 + 0x7A));
          c.V1 = (uint)((int)c.V1 >> 6);
          c.V1 = c.V1 & 0x1;

          if (c.V1 == 0)
          {
              c.A0 = c.V0;
              c.A1 = unchecked(c.S1 + c.S5);
              c.RA = 0x80010D8C;
              Dispatcher.Call(c, m, 0x800771AC);
          }
          else
          {
              c.A0 = c.V0;
              // A set bit triggers no call here. S3 stays 1 for the rest of the walk and becomes
              // the return value.
              c.S3 = 0x1;
          }

          c.S1 = unchecked(c.S1 + 0x1C0);
          c.S0 = unchecked(c.S0 + 0xD0);
          c.S2 = unchecked(c.S2 + 0x1);
          Irq.Poll(c, m);
      }

      c.V0 = c.S3;
      c.RA = m.ReadU32(unchecked(c.SP + 0x28));
      c.S5 = m.ReadU32(unchecked(c.SP + 0x24));
      c.S4 = m.ReadU32(unchecked(c.SP + 0x20));
      c.S3 = m.ReadU32(unchecked(c.SP + 0x1C));
      c.S2 = m.ReadU32(unchecked(c.SP + 0x18));
      c.S1 = m.ReadU32(unchecked(c.SP + 0x14));
      c.S0 = m.ReadU32(unchecked(c.SP + 0x10));
      c.SP = unchecked(c.SP + 0x30);
    }


    /// <summary>
    /// Walks the same record table with the same strides as func_80010C50, but calls 0x800771AC
    /// only for records whose flag bit 6 is set, which are the ones func_80010C50 skipped. Each
    /// call gets the record in A0 and 0x801C98E0 + 0x14FDA + 0x1C0*i in A1. The method sets no
    /// result of its own.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010DC4_gt2_02(CpuContext c, IMemory m)
    {
      // Opens a 0x28-byte frame for S0 to S4 and RA.
      c.SP = unchecked(c.SP + 0xFFFFFFD8);
      c.V0 = 0x801Du << 16;
      c.V0 = unchecked(c.V0 + 0xFFFF98E0);
      c.V1 = 0xBF7C;
      m.WriteU32(unchecked(c.SP + 0x1C), c.S3);
      c.S3 = unchecked(c.V0 + c.V1);
      m.WriteU32(unchecked(c.SP + 0x18), c.S2);
      c.S2 = 0;
      m.WriteU32(unchecked(c.SP + 0x20), c.S4);
      c.S4 = c.V0;
      m.WriteU32(unchecked(c.SP + 0x14), c.S1);
      c.S1 = 0x1u << 16;
      c.S1 = unchecked(c.S1 | 0x4FDA);
      m.WriteU32(unchecked(c.SP + 0x10), c.S0);
      c.S0 = 0x5C;
      m.WriteU32(unchecked(c.SP + 0x24), c.RA);

      while (true)
      {
          c.V0 = m.ReadU8(unchecked(c.S3 + 0x5A));
          c.V0 = (int)c.S2 < (int)c.V0 ? 1u : 0u;
          if (c.V0 == 0)
          {
              c.V0 = unchecked(c.S3 + c.S0);
              break;
          }

          c.V0 = unchecked(c.S3 + c.S0);
          // A0 already holds the record address when the flag test selects a call, so only A1 has
          // to be set inside the branch.
          c.A0 = unchecked(c.V0 + 0x8);
          c.V0 = m.ReadU8(unchecked(c.A0 + 0x7A));
          c.V0 = (uint)((int)c.V0 >> 6);
          c.V0 = c.V0 & 0x1;

          if (c.V0 != 0)
          {
              c.A1 = unchecked(c.S1 + c.S4);
              c.RA = 0x80010E3C;
              Dispatcher.Call(c, m, 0x800771AC);
          }

          c.S1 = unchecked(c.S1 + 0x1C0);
          c.S0 = unchecked(c.S0 + 0xD0);
          c.S2 = unchecked(c.S2 + 0x1);
          Irq.Poll(c, m);
      }

      c.RA = m.ReadU32(unchecked(c.SP + 0x24));
      c.S4 = m.ReadU32(unchecked(c.SP + 0x20));
      c.S3 = m.ReadU32(unchecked(c.SP + 0x1C));
      c.S2 = m.ReadU32(unchecked(c.SP + 0x18));
      c.S1 = m.ReadU32(unchecked(c.SP + 0x14));
      c.S0 = m.ReadU32(unchecked(c.SP + 0x10));
      c.SP = unchecked(c.SP + 0x28);
    }


    /// <summary>
    /// Looks up the key in A0 in a zero-terminated table of 8-byte pairs at 0x80023D9C. For each
    /// pair it calls 0x8008CF00 with the key and the pair's first word, and a zero result returns
    /// the pair's second word in V0. If the table's first word is zero, or no pair gives a zero
    /// result before a zero first word, V0 is 0xA6.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010E6C(CpuContext c, IMemory m)
    {
      c.A1 = 0x8002u << 16;
      c.V0 = m.ReadU32(unchecked(c.A1 + 0x3D9C));
      c.SP = unchecked(c.SP + 0xFFFFFFE0);
      m.WriteU32(unchecked(c.SP + 0x14), c.S1);
      // The key is kept in S1 because A0 is reloaded before each call.
      c.S1 = c.A0;
      m.WriteU32(unchecked(c.SP + 0x18), c.RA);

      if (c.V0 == 0)
      {
          m.WriteU32(unchecked(c.SP + 0x10), c.S0);
          c.V0 = 0xA6;
      }
      else
      {
          m.WriteU32(unchecked(c.SP + 0x10), c.S0);
          c.S0 = unchecked(c.A1 + 0x3D9C);
          while (true)
          {
              c.A1 = m.ReadU32(unchecked(c.S0 + 0x0));
              c.A0 = c.S1;
              c.RA = 0x80010E9C;
              Dispatcher.Call(c, m, 0x8008CF00);

              // Only the first pair giving zero is used, so later pairs with an equal first word
              // are never reached.
              if (c.V0 == 0)
              {
                  c.V0 = m.ReadU32(unchecked(c.S0 + 0x4));
                  break;
              }

              // Advances to the next pair. The second pair's first word is at 0x80023DA4 and its
              // result word at 0x80023DA8.
              c.S0 = unchecked(c.S0 + 0x8);
              c.V0 = m.ReadU32(unchecked(c.S0 + 0x0));
              if (c.V0 == 0)
              {
                  c.V0 = 0xA6;
                  break;
              }
              Irq.Poll(c, m);
          }
      }

      c.RA = m.ReadU32(unchecked(c.SP + 0x18));
      c.S1 = m.ReadU32(unchecked(c.SP + 0x14));
      c.S0 = m.ReadU32(unchecked(c.SP + 0x10));
      c.SP = unchecked(c.SP + 0x20);
    }


    /// <summary>
    /// Chooses a path from the mode byte at 0x801D5865 (base+9). Mode 0 and mode 1 each call
    /// routines, store their results at 0x80072E6C and sometimes 0x80072E70, and then call the code
    /// that depends on them. Mode 1 also selects a jump-table entry from the byte at base+0xA.
    /// Modes 2 to 255 do nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010EDC(CpuContext c, IMemory m)
    {
      c.SP = unchecked(c.SP + 0xFFFFFFD8);
      c.V0 = 0x801Du << 16;
      c.V0 = unchecked(c.V0 + 0xFFFF98E0);
      c.V1 = 0xBF7C;
      m.WriteU32(unchecked(c.SP + 0x1C), c.S3);
      c.S3 = unchecked(c.V0 + c.V1);
      m.WriteU32(unchecked(c.SP + 0x24), c.RA);
      m.WriteU32(unchecked(c.SP + 0x20), c.S4);
      m.WriteU32(unchecked(c.SP + 0x18), c.S2);
      m.WriteU32(unchecked(c.SP + 0x14), c.S1);
      m.WriteU32(unchecked(c.SP + 0x10), c.S0);
      c.V1 = m.ReadU8(unchecked(c.S3 + 0x9));

      if (c.V1 == 0)
      {
          c.V0 = 0x1;
          c.A0 = 0x800Bu << 16;
          c.A0 = unchecked(c.A0 + 0x15C0);
          c.A1 = 0x3u << 16;
          c.RA = 0x80010F38;
          // The result of 0x80076E04 on 0x800B15C0 with 0x30000 must reach 0x80072E6C before
          // func_80010C50 runs, because that method reads the word back as its call argument.
          Dispatcher.Call(c, m, 0x80076E04);

          c.S0 = 0x8007u << 16;
          m.WriteU32(unchecked(c.S0 + 0x2E6C), c.V0);
          c.RA = 0x80010F44;
          Dispatcher.Call(c, m, 0x80010C50);

          // A nonzero result means some record had flag bit 6 set. In that case 0x800E15C0 with
          // 0xC8000 goes to 0x80076D74, its result replaces the word at 0x80072E6C, and
          // func_80010DC4_gt2_02 handles those records.
          if (c.V0 == 0)
          {
              c.A0 = 0x800Eu << 16;
          }
          else
          {
              c.A0 = 0x800Eu << 16;
              c.A0 = unchecked(c.A0 + 0x15C0);
              c.A1 = 0xCu << 16;
              c.A1 = unchecked(c.A1 | 0x8000);
              c.RA = 0x80010F5C;
              Dispatcher.Call(c, m, 0x80076D74);

              m.WriteU32(unchecked(c.S0 + 0x2E6C), c.V0);
              c.RA = 0x80010F64;
              Dispatcher.Call(c, m, 0x80010DC4);
          }
      }
      else
      {
          c.V0 = 0x1;
          if (c.V1 == c.V0)
          {
              c.V0 = m.ReadU8(unchecked(c.S3 + 0xA));
              // Subtracting 1 and comparing unsigned below 11 accepts sub-mode bytes 1 to 11. A 0
              // wraps to 0xFFFFFFFF and fails, like 12 to 255, and both take the default path.
              c.V1 = unchecked(c.V0 - 1);
              c.V0 = c.V1 < 11 ? 1u : 0u;

              // loadDefault stays true for an out-of-range sub-mode and for a table entry equal to
              // 0x80011088. Only the two recognised entries clear it.
              bool loadDefault = true;
              if (c.V0 == 0)
              {
                  c.V0 = 0x8002u << 16;
              }
              else
              {
                  c.V0 = 0x8002u << 16;
                  c.V0 = unchecked(c.V0 + 0x1004);
                  // The entry address is 0x80021004 + 4*(sub-mode - 1). Example: sub-mode 3 gives
                  // V1 = 2 and reads 0x8002100C.
                  c.V1 = unchecked(c.V1 << 2);
                  c.V1 = unchecked(c.V1 + c.V0);
                  c.V0 = m.ReadU32(c.V1);

                  // This entry runs 0x80076CF8 on the first buffer and stores the result at
                  // 0x80072E70. It then runs 0x80076D74 on the second buffer, stores that result
                  // at 0x80072E6C, and calls 0x800109C0.
                  if (c.V0 == 0x80010FA0)
                  {
                      loadDefault = false;
                      c.A0 = 0x800Bu << 16;
                      c.A0 = unchecked(c.A0 + 0x15C0);
                      c.A1 = 0x3u << 16;
                      c.RA = 0x80010FB0;
                      Dispatcher.Call(c, m, 0x80076CF8);

                      c.A0 = 0x800Eu << 16;
                      c.A0 = unchecked(c.A0 + 0x15C0);
                      c.A1 = 0xCu << 16;
                      c.A1 = unchecked(c.A1 | 0x8000);
                      c.V1 = 0x8007u << 16;
                      m.WriteU32(unchecked(c.V1 + 0x2E70), c.V0);
                      c.RA = 0x80010FCC;
                      Dispatcher.Call(c, m, 0x80076D74);

                      c.V1 = 0x8007u << 16;
                      m.WriteU32(unchecked(c.V1 + 0x2E6C), c.V0);
                      c.RA = 0x80010FD8;
                      Dispatcher.Call(c, m, 0x800109C0);
                  }
                  else if (c.V0 == 0x80010FE0)
                  {
                      loadDefault = false;
                      // This entry first maps the value at 0x801D586C through func_80010E6C, which
                      // gives 0xA6 when no pair matches. It passes the result and 0x800B15C0 to
                      // 0x8005D8D4, runs 0x80069DDC on the same buffer, then makes the same three
                      // calls as the entry above.
                      c.A0 = unchecked(c.S3 + 0x10);
                      c.RA = 0x80010FE8;
                      Dispatcher.Call(c, m, 0x80010E6C);

                      c.A0 = c.V0;
                      c.S0 = 0x800Bu << 16;
                      c.S0 = unchecked(c.S0 + 0x15C0);
                      c.A1 = c.S0;
                      c.RA = 0x80010FFC;
                      Dispatcher.Call(c, m, 0x8005D8D4);

                      c.A0 = c.S0;
                      c.RA = 0x80011004;
                      Dispatcher.Call(c, m, 0x80069DDC);

                      c.A0 = c.S0;
                      c.A1 = 0x3u << 16;
                      c.RA = 0x80011010;
                      Dispatcher.Call(c, m, 0x80076CF8);

                      c.A0 = 0x800Eu << 16;
                      c.A0 = unchecked(c.A0 + 0x15C0);
                      c.A1 = 0xCu << 16;
                      c.A1 = unchecked(c.A1 | 0x8000);
                      c.V1 = 0x8007u << 16;
                      m.WriteU32(unchecked(c.V1 + 0x2E70), c.V0);
                      c.RA = 0x8001102C;
                      Dispatcher.Call(c, m, 0x80076D74);

                      c.V1 = 0x8007u << 16;
                      m.WriteU32(unchecked(c.V1 + 0x2E6C), c.V0);
                      c.RA = 0x80011038;
                      Dispatcher.Call(c, m, 0x800109C0);

                      c.S2 = 0;
                      c.V0 = 0x801Du << 16;
                      c.S4 = unchecked(c.V0 + 0xFFFF98E0);
                      c.S1 = 0x1u << 16;
                      c.S1 = unchecked(c.S1 | 0x4FDA);
                      c.S0 = 0x5C;
                      c.V0 = 0x1;
                      // Writing 1 into the count byte limits the walk below to record 0 (A0
                      // 0x801D58C0, A1 0x801DE8BA), whatever its flag bit, unless a callee changes
                      // the count.
                      m.WriteU8(unchecked(c.S3 + 0x5A), (byte)c.V0);

                      while (true)
                      {
                          c.V0 = m.ReadU8(unchecked(c.S3 + 0x5A));
                          c.V0 = (int)c.S2 < (int)c.V0 ? 1u : 0u;
                          if (c.V0 == 0)
                          {
                              c.A0 = unchecked(c.S3 + c.S0);
                              break;
                          }

                          c.A0 = unchecked(c.S3 + c.S0);
                          c.A0 = unchecked(c.A0 + 0x8);
                          c.A1 = unchecked(c.S1 + c.S4);
                          c.RA = 0x80011078;
                          Dispatcher.Call(c, m, 0x800771AC);

                          c.S1 = unchecked(c.S1 + 0x1C0);
                          c.S0 = unchecked(c.S0 + 0xD0);
                          c.S2 = unchecked(c.S2 + 0x1);
                          Irq.Poll(c, m);
                      }
                  }
                  else if (c.V0 != 0x80011088)
                  {
                      // Any other table entry is used as a dispatch address, and the method
                      // returns as soon as that call comes back.
                      Dispatcher.Call(c, m, c.V0);
                      return;
                  }
              }

              if (loadDefault)
              {
                  // Default path: runs 0x80076E88 on 0x800B15C0 with 0x30000, stores the result at
                  // 0x80072E6C, then calls 0x80010B08.
                  c.A0 = 0x800Bu << 16;
                  c.A0 = unchecked(c.A0 + 0x15C0);
                  c.A1 = 0x3u << 16;
                  c.RA = 0x80011098;
                  Dispatcher.Call(c, m, 0x80076E88);

                  c.V1 = 0x8007u << 16;
                  m.WriteU32(unchecked(c.V1 + 0x2E6C), c.V0);
                  c.RA = 0x800110A4;
                  Dispatcher.Call(c, m, 0x80010B08);
              }
          }
      }

      c.RA = m.ReadU32(unchecked(c.SP + 0x24));
      c.S4 = m.ReadU32(unchecked(c.SP + 0x20));
      c.S3 = m.ReadU32(unchecked(c.SP + 0x1C));
      c.S2 = m.ReadU32(unchecked(c.SP + 0x18));
      c.S1 = m.ReadU32(unchecked(c.SP + 0x14));
      c.S0 = m.ReadU32(unchecked(c.SP + 0x10));
      c.SP = unchecked(c.SP + 0x28);
    }


    /// <summary>
    /// Swaps its two arguments. It calls 0x8005D8A0 with the incoming A1 in A0 and the incoming A0
    /// in A1, then calls 0x8005D768 with the incoming A1 alone. That value is kept in S0 so it
    /// survives the first call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800110C4(CpuContext c, IMemory m)
    {
      c.SP = unchecked(c.SP + 0xFFFFFFE8);
      c.V0 = c.A0;
      m.WriteU32(unchecked(c.SP + 0x10), c.S0);
      c.S0 = c.A1;
      c.A0 = c.S0;
      m.WriteU32(unchecked(c.SP + 0x14), c.RA);
      c.A1 = c.V0;
      c.RA = 0x800110E4;
      Dispatcher.Call(c, m, 0x8005D8A0);

      c.A0 = c.S0;
      c.RA = 0x800110EC;
      Dispatcher.Call(c, m, 0x8005D768);

      c.RA = m.ReadU32(unchecked(c.SP + 0x14));
      c.S0 = m.ReadU32(unchecked(c.SP + 0x10));
      c.SP = unchecked(c.SP + 0x18);
    }


    /// <summary>
    /// Finds a block inside the structure at A0, builds a four-halfword record at SP+0x10 from A1
    /// and that block, and passes the block and the record to 0x8007BBD4. It then calls 0x8007AF30
    /// with the registers as that call left them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800110FC(CpuContext c, IMemory m)
    {
      c.SP = unchecked(c.SP + 0xFFFFFFE0);
      c.V1 = c.A0;
      m.WriteU32(unchecked(c.SP + 0x18), c.RA);
      c.V0 = m.ReadU32(unchecked(c.V1 + 0x4));
      // When bit 3 of the word at A0+4 is set, the block is A0+8 plus the word stored at A0+8, an
      // offset measured from its own address. Example: A0 = 0x800E15C0 with 0x20 at 0x800E15C8
      // gives 0x800E15E8. When the bit is clear, the block is A0+8.
      c.V0 = c.V0 >> 3;
      c.V0 = c.V0 & 0x1;

      if (c.V0 == 0)
      {
          c.A0 = unchecked(c.V1 + 0x8);
      }
      else
      {
          c.A0 = unchecked(c.V1 + 0x8);
          c.V0 = m.ReadU32(unchecked(c.V1 + 0x8));
          c.A0 = unchecked(c.A0 + c.V0);
      }

      // The first two halfwords come from A1: its low four bits times 64, then bit 4 times 16.
      // Example: A1 = 0x1D gives 0x340 and 0x100, and A1 = 0xC gives 0x300 and 0.
      c.V0 = c.A1 & 0xF;
      c.V0 = unchecked(c.V0 << 6);
      m.WriteU16(unchecked(c.SP + 0x10), unchecked((ushort)c.V0));
      c.V0 = c.A1 & 0x10;
      c.V0 = unchecked(c.V0 << 4);
      m.WriteU16(unchecked(c.SP + 0x12), unchecked((ushort)c.V0));
      // The last two halfwords are copied from block+8 and block+0xA.
      c.V0 = m.ReadU16(unchecked(c.A0 + 0x8));
      m.WriteU16(unchecked(c.SP + 0x14), unchecked((ushort)c.V0));
      c.V0 = m.ReadU16(unchecked(c.A0 + 0xA));
      // A0 still holds the block address when 0x8007BBD4 is called.
      c.A1 = unchecked(c.SP + 0x10);
      m.WriteU16(unchecked(c.SP + 0x16), unchecked((ushort)c.V0));
      c.RA = 0x80011160;
      Dispatcher.Call(c, m, 0x8007BBD4);

      c.RA = 0x80011168;
      Dispatcher.Call(c, m, 0x8007AF30);

      c.RA = m.ReadU32(unchecked(c.SP + 0x18));
      c.SP = unchecked(c.SP + 0x20);
    }


    /// <summary>
    /// Alternates func_800110C4 and func_800110FC on the same buffer 0x800E15C0 with 0x16, 0x1D,
    /// 0xD and 0x1E, so the two records start with (0x340, 0x100) and (0x380, 0x100). It finishes
    /// by calling 0x800609F8 with 0x80023EC4 and 0xC800. func_800110FC reads the buffer as it is at
    /// that moment, so the order of the pairs decides what each record gets.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011178(CpuContext c, IMemory m)
    {
      c.SP = unchecked(c.SP + 0xFFFFFFE8);
      m.WriteU32(unchecked(c.SP + 0x10), c.S0);
      c.S0 = 0x800Eu << 16;
      c.S0 = unchecked(c.S0 + 0x15C0);
      c.A0 = c.S0;
      m.WriteU32(unchecked(c.SP + 0x14), c.RA);
      c.A1 = 0x16;
      c.RA = 0x80011198;
      Dispatcher.Call(c, m, 0x800110C4);

      c.A0 = c.S0;
      c.A1 = 0x1D;
      c.RA = 0x800111A4;
      Dispatcher.Call(c, m, 0x800110FC);

      c.A0 = c.S0;
      c.A1 = 0xD;
      c.RA = 0x800111B0;
      Dispatcher.Call(c, m, 0x800110C4);

      c.A0 = c.S0;
      c.A1 = 0x1E;
      c.RA = 0x800111BC;
      Dispatcher.Call(c, m, 0x800110FC);

      c.A0 = 0x8002u << 16;
      c.A0 = unchecked(c.A0 + 0x3EC4);
      c.A1 = 0xC800;
      c.RA = 0x800111CC;
      Dispatcher.Call(c, m, 0x800609F8);

      c.RA = m.ReadU32(unchecked(c.SP + 0x14));
      c.S0 = m.ReadU32(unchecked(c.SP + 0x10));
      c.SP = unchecked(c.SP + 0x18);
    }


    /// <summary>
    /// Uses the byte at 0x801C98E0 as an index into a halfword table at 0x80023E7C and a word table
    /// at 0x80023EA8. It feeds those entries to func_800110C4 and 0x8005D8D4, with func_800110FC
    /// calls for 0xE and 0xC between them. It ends with two records built inline and passed to
    /// 0x8007BBD4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800111DC(CpuContext c, IMemory m)
    {
      // Opens a 0x28-byte frame for S0 to S2 and RA.
      c.SP = unchecked(c.SP + 0xFFFFFFD8);
      c.V0 = 0x801Du << 16;
      c.V1 = 0x8002u << 16;
      c.V1 = unchecked(c.V1 + 0x3E7C);
      m.WriteU32(unchecked(c.SP + 0x18), c.S0);
      c.S0 = 0x800Eu << 16;
      m.WriteU32(unchecked(c.SP + 0x1C), c.S1);
      c.S1 = m.ReadU8(unchecked(c.V0 + 0xFFFF98E0));
      c.S0 = unchecked(c.S0 + 0x15C0);
      m.WriteU32(unchecked(c.SP + 0x24), c.RA);
      m.WriteU32(unchecked(c.SP + 0x20), c.S2);
      c.V0 = unchecked(c.S1 << 1);
      c.V0 = unchecked(c.V0 + c.V1);
      // The halfword entry is sign-extended before use as the second argument. Example: index 2
      // reads 0x80023E80.
      c.A1 = unchecked((uint)(int)(short)m.ReadU16(unchecked(c.V0 + 0)));
      c.A0 = c.S0;
      c.RA = 0x8001121C;
      Dispatcher.Call(c, m, 0x800110C4);

      c.A0 = c.S0;
      c.A1 = 0xE;
      c.RA = 0x80011228;
      Dispatcher.Call(c, m, 0x800110FC);

      c.A0 = 0x3E;
      c.A1 = c.S0;
      c.RA = 0x80011234;
      Dispatcher.Call(c, m, 0x8005D8D4);

      c.A0 = c.S0;
      c.A1 = 0xC;
      c.RA = 0x80011240;
      Dispatcher.Call(c, m, 0x800110FC);

      c.V0 = 0x8002u << 16;
      c.V0 = unchecked(c.V0 + 0x3EA8);
      // The word table uses a 4-byte stride, so index 2 reads 0x80023EB0.
      c.S1 = unchecked(c.S1 << 2);
      c.S1 = unchecked(c.S1 + c.V0);
      c.A0 = m.ReadU32(unchecked(c.S1 + 0));
      c.A1 = c.S0;
      c.RA = 0x8001125C;
      Dispatcher.Call(c, m, 0x8005D8D4);

      // The first inline record is (0x180, 0x1FF, halfword at 0x800E15D0, halfword at 0x800E15D2)
      // with A0 = 0x800E15C8. Unlike func_800110FC, there is no bit-3 test before using buffer+8.
      c.S1 = unchecked(c.S0 + 0x8);
      c.A0 = c.S1;
      c.A1 = unchecked(c.SP + 0x10);
      c.S2 = 0x180;
      m.WriteU16(unchecked(c.SP + 0x10), unchecked((ushort)c.S2));
      c.V1 = m.ReadU16(unchecked(c.S1 + 0x8));
      c.A2 = m.ReadU16(unchecked(c.S1 + 0xA));
      c.V0 = 0x1FF;
      m.WriteU16(unchecked(c.SP + 0x12), unchecked((ushort)c.V0));
      m.WriteU16(unchecked(c.SP + 0x14), unchecked((ushort)c.V1));
      m.WriteU16(unchecked(c.SP + 0x16), unchecked((ushort)c.A2));
      c.RA = 0x8001128C;
      Dispatcher.Call(c, m, 0x8007BBD4);

      // The second record's block is 0x800E15C8 plus the word stored there, and the record is
      // (0x180, 0, block+8, block+0xA). S2 keeps 0x180 across the first call.
      c.A0 = m.ReadU32(unchecked(c.S0 + 0x8));
      m.WriteU16(unchecked(c.SP + 0x10), unchecked((ushort)c.S2));
      m.WriteU16(unchecked(c.SP + 0x12), unchecked((ushort)0));
      c.A0 = unchecked(c.A0 + c.S1);
      c.V0 = m.ReadU16(unchecked(c.A0 + 0x8));
      m.WriteU16(unchecked(c.SP + 0x14), unchecked((ushort)c.V0));
      c.V0 = m.ReadU16(unchecked(c.A0 + 0xA));
      c.A1 = unchecked(c.SP + 0x10);
      m.WriteU16(unchecked(c.SP + 0x16), unchecked((ushort)c.V0));
      c.RA = 0x800112B8;
      Dispatcher.Call(c, m, 0x8007BBD4);

      c.RA = m.ReadU32(unchecked(c.SP + 0x24));
      c.S2 = m.ReadU32(unchecked(c.SP + 0x20));
      c.S1 = m.ReadU32(unchecked(c.SP + 0x1C));
      c.S0 = m.ReadU32(unchecked(c.SP + 0x18));
      c.SP = unchecked(c.SP + 0x28);
    }


    /// <summary>
    /// Calls 0x8005D8D4 with 0x2F and the buffer 0x800E15C0, then builds the same two inline
    /// records as func_800111DC for 0x8007BBD4. It then calls 0x8005D8D4 with 0x30 and
    /// func_800110FC with 0x1C, whose record starts with 0x300 and 0x100.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800112D0(CpuContext c, IMemory m)
    {
      c.SP = unchecked(c.SP + 0xFFFFFFD8);
      c.A0 = 0x2F;
      m.WriteU32(unchecked(c.SP + 0x18), c.S0);
      c.S0 = 0x800Eu << 16;
      c.S0 = unchecked(c.S0 + 0x15C0);
      c.A1 = c.S0;
      m.WriteU32(unchecked(c.SP + 0x24), c.RA);
      m.WriteU32(unchecked(c.SP + 0x20), c.S2);
      m.WriteU32(unchecked(c.SP + 0x1C), c.S1);
      c.RA = 0x800112F8;
      Dispatcher.Call(c, m, 0x8005D8D4);

      c.S1 = unchecked(c.S0 + 0x8);
      c.A0 = c.S1;
      c.A1 = unchecked(c.SP + 0x10);
      c.S2 = 0x180;
      m.WriteU16(unchecked(c.SP + 0x10), unchecked((ushort)c.S2));
      c.V1 = m.ReadU16(unchecked(c.S1 + 0x8));
      c.A2 = m.ReadU16(unchecked(c.S1 + 0xA));
      c.V0 = 0x1FF;
      m.WriteU16(unchecked(c.SP + 0x12), unchecked((ushort)c.V0));
      m.WriteU16(unchecked(c.SP + 0x14), unchecked((ushort)c.V1));
      m.WriteU16(unchecked(c.SP + 0x16), unchecked((ushort)c.A2));
      c.RA = 0x80011328;
      Dispatcher.Call(c, m, 0x8007BBD4);

      c.A0 = m.ReadU32(unchecked(c.S0 + 0x8));
      m.WriteU16(unchecked(c.SP + 0x10), unchecked((ushort)c.S2));
      m.WriteU16(unchecked(c.SP + 0x12), unchecked((ushort)0));
      c.A0 = unchecked(c.A0 + c.S1);
      c.V0 = m.ReadU16(unchecked(c.A0 + 0x8));
      m.WriteU16(unchecked(c.SP + 0x14), unchecked((ushort)c.V0));
      c.V0 = m.ReadU16(unchecked(c.A0 + 0xA));
      c.A1 = unchecked(c.SP + 0x10);
      m.WriteU16(unchecked(c.SP + 0x16), unchecked((ushort)c.V0));
      c.RA = 0x80011354;
      Dispatcher.Call(c, m, 0x8007BBD4);

      c.A0 = 0x30;
      c.A1 = c.S0;
      c.RA = 0x80011360;
      Dispatcher.Call(c, m, 0x8005D8D4);

      c.A0 = c.S0;
      c.A1 = 0x1C;
      c.RA = 0x8001136C;
      Dispatcher.Call(c, m, 0x800110FC);

      c.RA = m.ReadU32(unchecked(c.SP + 0x24));
      c.S2 = m.ReadU32(unchecked(c.SP + 0x20));
      c.S1 = m.ReadU32(unchecked(c.SP + 0x1C));
      c.S0 = m.ReadU32(unchecked(c.SP + 0x18));
      c.SP = unchecked(c.SP + 0x28);
    }
}
