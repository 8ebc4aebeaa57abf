/*
 * These routines work on records reached through A0, using CpuContext registers and IMemory the
 * same way throughout. Each routine that calls out first moves SP down, saves RA and whichever of
 * S0–S2 it uses, and restores them before returning. Results come back in V0 or are written into
 * the record. gt2_main_shared_racegtarcade_funcC derives fixed-point scale factors from 16-bit
 * sizes in the record, fills several 3x3 halfword matrices, and chains three Dispatcher calls.
 * Other routines load record fields or matrices into Gte registers.
 * gt2_main_shared_racegtarcade_func770 loops over points and accumulates bit flags from the Gte
 * results.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racegtarcade_funcC(CpuContext c, IMemory m)
        {
            // Signed division with quotient in LO and remainder in HI. If the divisor is zero it
            // returns without touching LO or HI, so the caller then reads whatever LO held before.
            // 0x80000000 / -1 is handled separately because C# int division would overflow there;
            // the result is quotient 0x80000000 and remainder 0.
            static void Divide(CpuContext cpu, uint dividend, uint divisor)
            {
                if (divisor == 0u)
                {
                    return;
                }
                if (dividend == 0x80000000u && divisor == uint.MaxValue)
                {
                    cpu.LO = 0x80000000u;
                    cpu.HI = 0u;
                }
                else
                {
                    cpu.LO = (uint)((int)dividend / (int)divisor);
                    cpu.HI = (uint)((int)dividend % (int)divisor);
                }
            }

            // The 56-byte frame holds S0–S2 and RA at 40..52. Bytes 16..33 hold a 3x3 halfword
            // matrix that is built below and passed to the second Dispatcher call.
            c.SP = c.SP - 56u;
            m.WriteU32(c.SP + 44u, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 52u, c.RA);
            m.WriteU32(c.SP + 48u, c.S2);
            m.WriteU32(c.SP + 40u, c.S0);
            c.V0 = m.ReadU16(c.S1 + 4u);
            // Shifting left 16 and then arithmetic right 16 sign-extends the halfword at +4. T5
            // keeps the shifted form so that T5 >> 17 later gives half of it.
            c.T5 = c.V0 << 16;
            c.T2 = (uint)((int)c.T5 >> 16);
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 148u);
            // The ratio (value at +4 << 12) / value at +148 is 4.12 fixed point. For example, 320
            // and 160 give 1310720 / 160 = 8192, which is 2.0.
            c.A0 = c.T2 << 12;
            Divide(c, c.A0, c.V0);
            c.A0 = c.LO;
            c.V0 = m.ReadU16(c.S1 + 6u);
            c.T4 = c.V0 << 16;
            c.T0 = (uint)((int)c.T4 >> 16);
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 150u);
            c.V1 = c.T0 << 12;
            Divide(c, c.V1, c.V0);
            c.V1 = c.LO;
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 144u);
            // The value at +144 times the first ratio is kept as T3. The stack matrix later stores
            // T3 >> 12 to drop the 12 fraction bits: 10 * 8192 = 81920, and >> 12 gives 20.
            long product = (long)(int)c.V0 * (int)c.A0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T6 = c.A1;
            c.A1 = (uint)(short)m.ReadU16(c.S1 + 146u);
            c.T1 = (uint)(short)m.ReadU16(c.S1 + 152u);
            c.S2 = c.S1 + 124u;
            // A2 is stored at +112 and +108, and A2 + 16764 at +116.
            m.WriteU32(c.S1 + 112u, c.A2);
            c.V0 = c.A2 + 16764u;
            c.T3 = c.LO;
            m.WriteU32(c.S1 + 116u, c.V0);
            c.V0 = 0xFFFFF000u;
            product = (long)(int)c.A1 * (int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            // The stack matrix is laid out row by row as (A0, 0, T3>>12), (0, -V1, -(S0>>12)), (0,
            // 0, 0xF000). The last entry is -4096 as a signed halfword.
            m.WriteU16(c.SP + 18u, (ushort)0);
            m.WriteU16(c.SP + 22u, (ushort)0);
            m.WriteU16(c.SP + 28u, (ushort)0);
            m.WriteU16(c.SP + 30u, (ushort)0);
            m.WriteU16(c.SP + 32u, (ushort)c.V0);
            m.WriteU16(c.SP + 16u, (ushort)c.A0);
            c.V1 = 0u - c.V1;
            c.V0 = (uint)((int)c.T3 >> 12);
            m.WriteU16(c.SP + 24u, (ushort)c.V1);
            m.WriteU16(c.SP + 20u, (ushort)c.V0);
            c.S0 = c.LO;
            c.V0 = (uint)((int)c.S0 >> 12);
            c.V0 = 0u - c.V0;
            m.WriteU16(c.SP + 26u, (ushort)c.V0);
            // A1 becomes the larger of the two sign-extended sizes: T2 if T0 < T2, otherwise T0.
            // Half of it in 4.12 form is divided by the value at +152 and stored at +120. For
            // example, 320 >> 1 = 160, then 160 << 12 = 655360, and dividing by 160 gives 4096.
            c.V0 = (uint)((int)c.T0 < (int)c.T2 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.A1 = c.T0;
            }
            else
            {
                c.A1 = c.T2;
            }
            c.V1 = (uint)((int)c.A1 >> 1);
            c.V1 = c.V1 << 12;
            Divide(c, c.V1, c.T1);
            c.V1 = c.LO;
            // << 15 equals the size times 65536, halved.
            c.V0 = c.T2 << 15;
            m.WriteU32(c.S1 + 92u, c.V0);
            c.V0 = c.T0 << 15;
            m.WriteU32(c.S1 + 96u, c.V0);
            c.V0 = (uint)((int)c.T1 >> 1);
            m.WriteU16(c.S1 + 106u, (ushort)c.V0);
            // Half of each size, via >> 17 on the shifted form, plus the incoming A3.
            c.V0 = (uint)((int)c.T5 >> 17);
            c.A0 = c.V0 + c.A3;
            c.V0 = (uint)((int)c.T4 >> 17);
            c.A3 = c.V0 + c.A3;
            m.WriteU16(c.S1 + 100u, (ushort)c.T1);
            m.WriteU16(c.S1 + 102u, (ushort)c.T2);
            m.WriteU16(c.S1 + 104u, (ushort)c.T0);
            m.WriteU32(c.S1 + 108u, c.A2);
            m.WriteU32(c.S1 + 120u, c.V1);
            c.V1 = c.T1;
            // Whichever of the half width plus A3 and T1 is larger is set to 4096 (1.0), and the
            // other becomes their 4.12 ratio. For example, A0 = 100 and T1 = 200 give A2 = 409600
            // / 200 = 2048 and A1 = 4096. A zero divisor in the else branch leaves LO unchanged.
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = c.A0 << 12;
                Divide(c, c.V0, c.V1);
                c.A2 = c.LO;
                c.A1 = 4096u;
            }
            else
            {
                c.A2 = 4096u;
                c.V0 = c.V1 << 12;
                Divide(c, c.V0, c.A0);
                c.A1 = c.LO;
            }
            c.V0 = 0u - c.A1;
            // The matrix at +52..+68 gets rows (A1, 0, A2), (-A1, 0, A2), (0, 0, 0): two rows that
            // differ only in the sign of the first entry.
            m.WriteU16(c.S1 + 58u, (ushort)c.V0);
            c.V0 = (uint)((int)c.A3 < (int)c.V1 ? 1 : 0);
            m.WriteU16(c.S1 + 52u, (ushort)c.A1);
            m.WriteU16(c.S1 + 54u, (ushort)0);
            m.WriteU16(c.S1 + 56u, (ushort)c.A2);
            m.WriteU16(c.S1 + 60u, (ushort)0);
            m.WriteU16(c.S1 + 62u, (ushort)c.A2);
            m.WriteU16(c.S1 + 64u, (ushort)0);
            m.WriteU16(c.S1 + 66u, (ushort)0);
            m.WriteU16(c.S1 + 68u, (ushort)0);
            // Repeats the same normalisation for the half height plus A3 against T1.
            if (c.V0 != 0u)
            {
                c.V0 = c.A3 << 12;
                Divide(c, c.V0, c.V1);
                c.A2 = c.LO;
                c.T0 = 4096u;
            }
            else
            {
                c.A2 = 4096u;
                c.V0 = c.V1 << 12;
                Divide(c, c.V0, c.A3);
                c.T0 = c.LO;
            }
            c.A0 = c.S2;
            c.A1 = c.T6;
            c.V0 = 0u - c.T0;
            // The matrix at +72..+88 gets rows (0, T0, A2), (0, -T0, A2), (0, 0, 0), mirroring the
            // +52 matrix on the second entry.
            m.WriteU16(c.S1 + 72u, (ushort)0);
            m.WriteU16(c.S1 + 74u, (ushort)c.T0);
            m.WriteU16(c.S1 + 76u, (ushort)c.A2);
            m.WriteU16(c.S1 + 78u, (ushort)0);
            m.WriteU16(c.S1 + 80u, (ushort)c.V0);
            m.WriteU16(c.S1 + 82u, (ushort)c.A2);
            m.WriteU16(c.S1 + 84u, (ushort)0);
            m.WriteU16(c.S1 + 86u, (ushort)0);
            m.WriteU16(c.S1 + 88u, (ushort)0);
            // A1 still holds the caller's second argument, saved in T6. Its three words at
            // +20..+28 are negated into the record at +40..+48 for the third call.
            c.V0 = m.ReadU32(c.A1 + 20u);
            c.V1 = m.ReadU32(c.A1 + 24u);
            c.A2 = m.ReadU32(c.A1 + 28u);
            c.V0 = 0u - c.V0;
            c.V1 = 0u - c.V1;
            c.A2 = 0u - c.A2;
            m.WriteU32(c.S1 + 40u, c.V0);
            m.WriteU32(c.S1 + 44u, c.V1);
            m.WriteU32(c.S1 + 48u, c.A2);
            // First call: A0 = record + 124, A1 = the caller's second argument.
            c.RA = 2147988848u;
            Dispatcher.Call(c, m, 2148016932u);
            // Second call: record + 8, the stack matrix, and record + 124 again. S0 keeps record +
            // 8 across this call for the third call.
            c.S0 = c.S1 + 8u;
            c.A0 = c.S0;
            c.A1 = c.SP + 16u;
            c.A2 = c.S2;
            c.RA = 2147988868u;
            Dispatcher.Call(c, m, 2147989908u);
            // Third call: record + 28, record + 8, and the negated words at +40.
            c.A0 = c.S1 + 28u;
            c.A1 = c.S0;
            c.A2 = c.S1 + 40u;
            c.RA = 2147988884u;
            Dispatcher.Call(c, m, 2148017068u);
            c.RA = m.ReadU32(c.SP + 52u);
            c.S2 = m.ReadU32(c.SP + 48u);
            c.S1 = m.ReadU32(c.SP + 44u);
            c.S0 = m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 56u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_unknown_task13(CpuContext c, IMemory m)
        {
            // Builds a four-halfword block on the stack: the halfword at +0, the halfword at +2
            // offset by A1, and the halfwords at +4 and +6 each minus 1. It passes the block with
            // the word at +116 to a routine.
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 24u, c.RA);
            c.A3 = (uint)(short)m.ReadU16(c.A0);
            c.V0 = (uint)(short)m.ReadU16(c.A0 + 2u);
            c.V1 = (uint)(short)m.ReadU16(c.A0 + 4u);
            c.A2 = (uint)(short)m.ReadU16(c.A0 + 6u);
            // Only the second halfword is shifted by A1. The values are read sign-extended but
            // stored as 16-bit, so only the low 16 bits of each sum are kept.
            c.V0 = c.V0 + c.A1;
            c.V1 = c.V1 - 1u;
            c.A2 = c.A2 - 1u;
            m.WriteU16(c.SP + 16u, (ushort)c.A3);
            m.WriteU16(c.SP + 18u, (ushort)c.V0);
            m.WriteU16(c.SP + 20u, (ushort)c.V1);
            m.WriteU16(c.SP + 22u, (ushort)c.A2);
            c.A0 = m.ReadU32(c.A0 + 116u);
            c.A1 = c.SP + 16u;
            c.RA = 2147988972u;
            Dispatcher.Call(c, m, 2148017324u);
            c.RA = m.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_unknown_task15(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20u, c.RA);
            // The routine is called with the record's word at +116, and its V0 result is used as
            // an output address. S0 keeps the record across the call.
            c.A0 = m.ReadU32(c.S0 + 116u);
            c.RA = 2147989016u;
            Dispatcher.Call(c, m, 2147995684u);
            c.V1 = (uint)(short)m.ReadU16(c.S0 + 4u);
            c.A0 = (uint)(short)m.ReadU16(c.S0 + 6u);
            // Writes 0, 0 and the record's halfwords at +4 and +6 to the returned address.
            m.WriteU16(c.V0, (ushort)0);
            m.WriteU16(c.V0 + 2u, (ushort)0);
            m.WriteU16(c.V0 + 4u, (ushort)c.V1);
            m.WriteU16(c.V0 + 6u, (ushort)c.A0);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racegtarcade_func770(CpuContext c, IMemory m)
        {
            // A0 is a record with limits at +94, +96 and +98, A1 is an array of 8-byte entries,
            // and A2 is a count. The first entry is loaded before the loop. Each pass reads the
            // previous command's results, starts a command, and loads the next entry. V0 returns
            // (OR of all point flags << 16) | (AND of all point flags) | (AND of all screen
            // flags). With a count of zero no pass runs and V0 is 0xFFFFFFFF.
            c.SP = c.SP - 8u;
            c.T6 = c.A2;
            m.WriteU32(c.SP, c.S0);
            Gte.LoadWord(0, m.ReadU32(c.A1));
            Gte.LoadWord(1, m.ReadU32(c.A1 + 4u));
            c.T7 = 0u;
            Gte.Execute(1243086849u);
            c.T5 = uint.MaxValue;
            c.T4 = c.T5;
            c.S0 = m.ReadU16(c.A0 + 98u);
            c.T9 = m.ReadU16(c.A0 + 94u);
            c.T8 = m.ReadU16(c.A0 + 96u);
            c.T0 = c.A1 + 12u;
            while (true)
            {
                // V1 is updated before the exit test, so after the last pass it holds the AND
                // results that include that pass.
                c.V1 = c.T5 | c.T4;
                if (c.T6 == 0u)
                {
                    break;
                }
                c.A1 = m.ReadU32(c.T0 - 4u);
                c.A2 = m.ReadU32(c.T0);
                // Control register 31 is read before the next Gte.Execute. Its sign bit later sets
                // bit 5 of the point flags and clears the screen flags for this point.
                c.T3 = Gte.ReadControl(31);
                c.V0 = Gte.Read(9);
                c.V1 = Gte.Read(10);
                c.A0 = Gte.Read(11);
                c.T2 = Gte.Read(14);
                Gte.Execute(1246486546u);
                c.T6 = c.T6 - 1u;
                c.T0 = c.T0 + 8u;
                c.V0 = c.V0 & 65535u;
                c.V1 = c.V1 << 16;
                c.V0 = c.V0 | c.V1;
                Gte.Write(2, c.V0);
                Gte.Write(3, c.A0);
                Gte.Write(0, c.A1);
                Gte.Write(1, c.A2);
                c.V0 = Gte.Read(9);
                c.V1 = Gte.Read(10);
                Gte.Execute(1246552082u);
                // A0 - S0 shifted right logically by 31 gives 1 when the value from register 11 is
                // below the +98 limit under 32-bit wraparound. Each arithmetic >> 31 gives 0 or
                // all ones, which is then masked to a single flag bit.
                c.A0 = c.A0 - c.S0;
                c.A0 = c.A0 >> 31;
                c.V0 = (uint)((int)c.V0 >> 31);
                c.V0 = c.V0 & 2u;
                c.A0 = c.A0 | c.V0;
                c.V1 = (uint)((int)c.V1 >> 31);
                c.V1 = c.V1 & 4u;
                c.A0 = c.A0 | c.V1;
                if ((int)c.T3 < 0)
                {
                    c.A0 = c.A0 | 32u;
                }
                c.A3 = Gte.Read(9);
                c.T1 = Gte.Read(10);
                Gte.Execute(1243086849u);
                // The low and high halves of register 14 are tested separately. Bits 1 and 3 are
                // set for a negative half. Bit 2 is set when the low half is at least the +94
                // limit, and bit 4 when the high half is at least the +96 limit.
                c.V1 = c.T2 << 16;
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 = (uint)((int)c.V1 >> 31);
                c.A1 = c.V0 & 2u;
                c.V1 = (uint)((int)c.V1 < (int)c.T9 ? 1 : 0);
                c.A2 = (uint)((int)c.T2 >> 16);
                if (c.V1 == 0u)
                {
                    c.A1 = c.A1 | 4u;
                }
                c.V0 = (uint)((int)c.A3 >> 31);
                c.V0 = c.V0 & 8u;
                c.A0 = c.A0 | c.V0;
                if ((int)c.A2 < 0)
                {
                    c.A1 = c.A1 | 8u;
                }
                c.V0 = (uint)((int)c.A2 < (int)c.T8 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)((int)c.T1 >> 31);
                }
                else
                {
                    c.V0 = (uint)((int)c.T1 >> 31);
                    c.A1 = c.A1 | 16u;
                }
                c.V0 = c.V0 & 16u;
                c.A0 = c.A0 | c.V0;
                if ((int)c.T3 < 0)
                {
                    c.A1 = 0u;
                }
                // T7 gathers flags set by any point, while T5 and T4 keep only flags set by every
                // point.
                c.T7 = c.T7 | c.A0;
                c.T5 = c.T5 & c.A0;
                c.T4 = c.T4 & c.A1;
                // Polled once per pass, so long arrays still let interrupts run.
                Irq.Poll(c, m);
            }
            c.V0 = c.T7 << 16;
            c.S0 = m.ReadU32(c.SP);
            c.V0 = c.V1 | c.V0;
            c.SP = c.SP + 8u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racegtarcade_func731(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            // For example, A1 = 12, A2 = 8, A3 = 3 give A3 = 5, A1 = 4, A2 = max(4 - 2, 0) = 2,
            // and a final shift of 7. The shift is stored at +152 and the clamped value at +154.
            c.A3 = c.A2 - c.A3;
            c.A1 = c.A1 - c.A2;
            c.A2 = c.A1 - 2u;
            m.WriteU32(c.SP + 20u, c.RA);
            if ((int)c.A2 < 0)
            {
                c.A2 = 0u;
            }
            c.V0 = m.ReadU32(c.S0 + 20u);
            c.A3 = c.A3 + c.A2;
            m.WriteU16(c.S0 + 152u, (ushort)c.A3);
            m.WriteU16(c.S0 + 154u, (ushort)c.A2);
            c.V1 = m.ReadU32(c.S0 + 24u);
            c.A0 = m.ReadU32(c.S0 + 28u);
            // Arithmetic shifts keep the sign of each word. Only the low 5 bits of the shift count
            // are used, so a count of 32 or more wraps.
            c.V0 = (uint)((int)c.V0 >> ((int)c.A3 & 31));
            c.V1 = (uint)((int)c.V1 >> ((int)c.A3 & 31));
            c.A0 = (uint)((int)c.A0 >> ((int)c.A3 & 31));
            m.WriteU32(c.S0 + 128u, c.A0);
            c.A0 = c.S0 + 132u;
            c.A1 = c.S0;
            m.WriteU32(c.S0 + 120u, c.V0);
            m.WriteU32(c.S0 + 124u, c.V1);
            // The routine gets A0 = record + 132 and A1 = the record. The Gte loads below read
            // +132..+148 afterward.
            c.RA = 2147989464u;
            Dispatcher.Call(c, m, 2148017456u);
            c.A0 = m.ReadU32(c.S0 + 84u);
            c.V1 = m.ReadU32(c.S0 + 88u);
            c.V0 = m.ReadU16(c.S0 + 92u);
            // Copies record fields into Gte control registers: +84, +88 and the halfword at +92
            // into 24–26, +120..+128 into 5–7, +132..+148 into 0–4, +44..+60 into 8–12, and
            // +64..+80 into 16–20. Registers 27 and 28 are then set to 4096 and 0.
            Gte.WriteControl(24, c.A0);
            Gte.WriteControl(25, c.V1);
            Gte.WriteControl(26, c.V0);
            c.V1 = m.ReadU32(c.S0 + 120u);
            c.V0 = m.ReadU32(c.S0 + 124u);
            Gte.WriteControl(5, c.V1);
            c.V1 = m.ReadU32(c.S0 + 128u);
            Gte.WriteControl(6, c.V0);
            Gte.WriteControl(7, c.V1);
            c.V0 = m.ReadU32(c.S0 + 132u);
            c.V1 = m.ReadU32(c.S0 + 136u);
            Gte.WriteControl(0, c.V0);
            c.V0 = m.ReadU32(c.S0 + 140u);
            Gte.WriteControl(1, c.V1);
            c.V1 = m.ReadU32(c.S0 + 144u);
            Gte.WriteControl(2, c.V0);
            c.V0 = m.ReadU32(c.S0 + 148u);
            Gte.WriteControl(3, c.V1);
            Gte.WriteControl(4, c.V0);
            c.V0 = m.ReadU32(c.S0 + 44u);
            c.V1 = m.ReadU32(c.S0 + 48u);
            Gte.WriteControl(8, c.V0);
            c.V0 = m.ReadU32(c.S0 + 52u);
            Gte.WriteControl(9, c.V1);
            c.V1 = m.ReadU32(c.S0 + 56u);
            Gte.WriteControl(10, c.V0);
            c.V0 = m.ReadU32(c.S0 + 60u);
            Gte.WriteControl(11, c.V1);
            Gte.WriteControl(12, c.V0);
            c.V0 = m.ReadU32(c.S0 + 64u);
            c.V1 = m.ReadU32(c.S0 + 68u);
            Gte.WriteControl(16, c.V0);
            c.V0 = m.ReadU32(c.S0 + 72u);
            Gte.WriteControl(17, c.V1);
            c.V1 = m.ReadU32(c.S0 + 76u);
            Gte.WriteControl(18, c.V0);
            c.V0 = m.ReadU32(c.S0 + 80u);
            Gte.WriteControl(19, c.V1);
            Gte.WriteControl(20, c.V0);
            c.T0 = 4096u;
            Gte.WriteControl(27, c.T0);
            c.T0 = 0u;
            Gte.WriteControl(28, c.T0);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racegtarcade_func73(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A2;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A3;
            // A1 is shifted left by A2 - A3, using the low 5 bits as the count. S0–S2 keep A0, A2
            // and A3 across the first call.
            c.V0 = c.S1 - c.S2;
            m.WriteU32(c.SP + 28u, c.RA);
            c.A1 = c.A1 << ((int)c.V0 & 31);
            c.RA = 2147989708u;
            Dispatcher.Call(c, m, 2147988172u);
            // The second call gets the first call's V0 as A1 together with the original A0, A2 and
            // A3.
            c.A0 = c.S0;
            c.A1 = c.V0;
            c.A2 = c.S1;
            c.A3 = c.S2;
            c.RA = 2147989728u;
            Dispatcher.Call(c, m, 2147989368u);
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racegtarcade_func77(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            // A1 and A2 each point to three signed halfwords. Eight 8-byte entries from A0 + 156
            // to A0 + 212 receive every combination of the two triples, with the first component
            // alternating fastest. For example, the entry at 164 is (A2[0], A1[1], A1[2]).
            c.A3 = (uint)(short)m.ReadU16(c.A1);
            c.V1 = (uint)(short)m.ReadU16(c.A1 + 2u);
            c.V0 = (uint)(short)m.ReadU16(c.A1 + 4u);
            c.A1 = (uint)(short)m.ReadU16(c.A2);
            c.T0 = (uint)(short)m.ReadU16(c.A2 + 2u);
            c.A2 = (uint)(short)m.ReadU16(c.A2 + 4u);
            m.WriteU16(c.A0 + 164u, (ushort)c.A1);
            m.WriteU16(c.A0 + 180u, (ushort)c.A1);
            m.WriteU16(c.A0 + 196u, (ushort)c.A1);
            m.WriteU16(c.A0 + 212u, (ushort)c.A1);
            c.A1 = c.A0 + 156u;
            m.WriteU16(c.A0 + 192u, (ushort)c.A2);
            m.WriteU16(c.A0 + 200u, (ushort)c.A2);
            m.WriteU16(c.A0 + 208u, (ushort)c.A2);
            m.WriteU16(c.A0 + 216u, (ushort)c.A2);
            c.A2 = 8u;
            m.WriteU16(c.A0 + 156u, (ushort)c.A3);
            m.WriteU16(c.A0 + 158u, (ushort)c.V1);
            m.WriteU16(c.A0 + 160u, (ushort)c.V0);
            m.WriteU16(c.A0 + 166u, (ushort)c.V1);
            m.WriteU16(c.A0 + 168u, (ushort)c.V0);
            m.WriteU16(c.A0 + 172u, (ushort)c.A3);
            m.WriteU16(c.A0 + 174u, (ushort)c.T0);
            m.WriteU16(c.A0 + 176u, (ushort)c.V0);
            m.WriteU16(c.A0 + 182u, (ushort)c.T0);
            m.WriteU16(c.A0 + 184u, (ushort)c.V0);
            m.WriteU16(c.A0 + 188u, (ushort)c.A3);
            m.WriteU16(c.A0 + 190u, (ushort)c.V1);
            m.WriteU16(c.A0 + 198u, (ushort)c.V1);
            m.WriteU16(c.A0 + 204u, (ushort)c.A3);
            m.WriteU16(c.A0 + 206u, (ushort)c.T0);
            m.WriteU16(c.A0 + 214u, (ushort)c.T0);
            // Calls a routine with A0 = the record, A1 = the eight entries, and A2 = 8. This is
            // the same argument shape that gt2_main_shared_racegtarcade_func770 takes.
            c.RA = 2147989892u;
            Dispatcher.Call(c, m, 2147989056u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racegtarcade_func76(CpuContext c, IMemory m)
        {
            // V0 returns the output pointer. The five words at A1 go into Gte control registers
            // 0–4.
            c.V0 = c.A0;
            c.V1 = m.ReadU32(c.A1);
            c.A0 = m.ReadU32(c.A1 + 4u);
            Gte.WriteControl(0, c.V1);
            c.V1 = m.ReadU32(c.A1 + 8u);
            Gte.WriteControl(1, c.A0);
            c.A0 = m.ReadU32(c.A1 + 12u);
            Gte.WriteControl(2, c.V1);
            c.V1 = m.ReadU32(c.A1 + 16u);
            Gte.WriteControl(3, c.A0);
            Gte.WriteControl(4, c.V1);
            // The A2 block holds nine halfwords packed row by row into five words. The masks and
            // shifts regroup them into columns: the low half of word 0 with the high half of word
            // 1 gives column 0, and column 0's third value comes from word 3.
            c.A0 = m.ReadU32(c.A2);
            c.T1 = m.ReadU32(c.A2 + 4u);
            c.T3 = c.A0 & 65535u;
            c.V1 = m.ReadU32(c.A2 + 12u);
            c.T0 = 0xFFFF0000u;
            c.T2 = c.T1 & c.T0;
            c.T2 = c.T3 | c.T2;
            Gte.Write(0, c.T2);
            Gte.Write(1, c.V1);
            c.A3 = m.ReadU32(c.A2 + 8u);
            Gte.Execute(1246257170u);
            c.A0 = c.A0 >> 16;
            c.V1 = c.V1 >> 16;
            Gte.Write(3, c.V1);
            c.T2 = c.A3 << 16;
            c.T2 = c.A0 | c.T2;
            Gte.Write(2, c.T2);
            // Each column's three results are read from registers 9–11 before the next
            // Gte.Execute. They are stored at stride 6, so the output is a row-major 3x3 halfword
            // matrix filled one column at a time.
            c.V1 = Gte.Read(9);
            c.A0 = Gte.Read(10);
            c.A1 = Gte.Read(11);
            Gte.Execute(1246289938u);
            c.A2 = m.ReadU32(c.A2 + 16u);
            c.T3 = c.T1 & 65535u;
            c.T2 = c.A3 & c.T0;
            c.T2 = c.T3 | c.T2;
            m.WriteU16(c.V0, (ushort)c.V1);
            m.WriteU16(c.V0 + 6u, (ushort)c.A0);
            m.WriteU16(c.V0 + 12u, (ushort)c.A1);
            Gte.Write(4, c.T2);
            Gte.Write(5, c.A2);
            c.V1 = Gte.Read(9);
            c.A0 = Gte.Read(10);
            c.A1 = Gte.Read(11);
            Gte.Execute(1246322706u);
            m.WriteU16(c.V0 + 2u, (ushort)c.V1);
            m.WriteU16(c.V0 + 8u, (ushort)c.A0);
            m.WriteU16(c.V0 + 14u, (ushort)c.A1);
            c.V1 = Gte.Read(9);
            c.A0 = Gte.Read(10);
            c.A1 = Gte.Read(11);
            m.WriteU16(c.V0 + 4u, (ushort)c.V1);
            m.WriteU16(c.V0 + 10u, (ushort)c.A0);
            m.WriteU16(c.V0 + 16u, (ushort)c.A1);
        }
    }
}
