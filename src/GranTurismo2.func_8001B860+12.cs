/*
 * Routines that work on a CpuContext and an IMemory. The first four arguments arrive in A0–A3,
 * later ones in words the caller left at its SP+16 and up, and results come back in V0. Each
 * routine that makes calls lowers SP to reserve a frame and saves RA plus any S or FP registers it
 * will change. It sets RA before each Dispatcher.Call, then restores everything and raises SP by
 * the same amount, so the caller's registers come back unchanged. The larger routines feed a stack
 * buffer through a fixed chain of dispatched calls. The small ones index fixed-stride records and
 * turn a byte from them into a flag, 0–3, or -1.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled {
	public static partial class GranTurismo2 {
		/// <summary>
		/// Stores A1 into the word at A0+4, then calls the routine at 2147596280 with A0 and A1
		/// unchanged. The 24-byte frame exists only to keep RA at SP+16, because setting RA for the
		/// dispatched call overwrites the caller's return address.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001B860(CpuContext c, IMemory m) {
			c.SP = c.SP - 24u;
			m.WriteU32(c.SP + 16u, c.RA);
			m.WriteU32(c.A0 + 4u, c.A1);
			c.RA = 2147596400u; Dispatcher.Call(c, m, 2147596280u);
			c.RA = m.ReadU32(c.SP + 16u);
			c.SP = c.SP + 24u;
		}

		/// <summary>
		/// Same as the routine above, except that A1 is stored at A0+0 instead of A0+4; both reach
		/// the same callee.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001B880(CpuContext c, IMemory m) {
			c.SP = c.SP - 24u;
			m.WriteU32(c.SP + 16u, c.RA);
			m.WriteU32(c.A0, c.A1);
			c.RA = 2147596432u; Dispatcher.Call(c, m, 2147596280u);
			c.RA = m.ReadU32(c.SP + 16u);
			c.SP = c.SP + 24u;
		}

		/// <summary>
		/// Builds a buffer at SP+24 and runs two rounds on it. Each round calls 2147998336 with the
		/// buffer, then a lookup (2147923272) whose V0 is stored at buffer+20, then a placement
		/// call relative to the caller's A2 and A3. A1 is kept at buffer+16.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001B8A0(CpuContext c, IMemory m) {
			c.SP = c.SP - 88u;
			m.WriteU32(c.SP + 76u, c.S5);
			// SP has already dropped by 88, so SP+104 is the caller's SP+16, the fifth argument;
			// SP+108 and SP+112 are the sixth and seventh.
			c.S5 = m.ReadU32(c.SP + 104u);
			c.V0 = m.ReadU32(c.SP + 112u);
			m.WriteU32(c.SP + 60u, c.S1);
			c.S1 = c.A1;
			m.WriteU32(c.SP + 80u, c.S6);
			c.S6 = c.A2;
			m.WriteU32(c.SP + 68u, c.S3);
			c.S3 = c.A3;
			m.WriteU32(c.SP + 72u, c.S4);
			// S4 becomes the fourth argument of both lookups: 128 when the seventh argument is
			// negative as a signed value, 384 otherwise (0 gives 384, -1 gives 128). S0 is saved
			// on both paths.
			c.S4 = 128u;
			m.WriteU32(c.SP + 84u, c.RA);
			m.WriteU32(c.SP + 64u, c.S2);
			if ((int)c.V0 < 0) {
				m.WriteU32(c.SP + 56u, c.S0);
			} else {
				m.WriteU32(c.SP + 56u, c.S0);
				c.S4 = 384u;
			}
			c.A0 = c.SP + 24u;
			c.A1 = 30u;
			// Initialises the buffer with A1 = 30; buffer+12 is read only after this call, so its
			// fields are patched afterwards.
			c.RA = 2147596528u; Dispatcher.Call(c, m, 2147921000u);
			// 4288610304 | 65535 is a mask with only bits 21 and 22 clear. Combined with the OR of
			// 2097152 below, the word at buffer+12 keeps every other bit and gets bits 22..21 set
			// to 01.
			c.V1 = 4288610304u;
			c.V1 = c.V1 | 65535u;
			c.S0 = c.SP + 24u;
			c.A0 = c.S0;
			c.A1 = 2149318656u;
			c.V0 = m.ReadU32(c.S0 + 12u);
			c.A1 = c.A1 - 27104u;
			m.WriteU32(c.S0 + 16u, c.S1);
			c.V0 = c.V0 & c.V1;
			c.V1 = 2097152u;
			c.V0 = c.V0 | c.V1;
			m.WriteU32(c.S0 + 12u, c.V0);
			c.RA = 2147596580u; Dispatcher.Call(c, m, 2147998336u);
			c.S1 = 2147811328u;
			c.S1 = c.S1 - 15588u;
			c.A0 = c.S1;
			c.A1 = 2147811328u;
			c.A1 = c.A1 - 15544u;
			c.A2 = c.S5;
			c.A3 = c.S4;
			// Lookup with two fixed addresses, the fifth argument and S4. Its V0 must be written
			// to buffer+20 before the buffer is passed on.
			c.RA = 2147596612u; Dispatcher.Call(c, m, 2147923272u);
			c.A0 = c.S0;
			// First placement uses A2 - 118 and A3 + 44, with the sixth argument in A1 and a stack
			// word of 1 at SP+16. S3 keeps A3 + 44 so the second round reuses it.
			c.A2 = c.S6 - 118u;
			c.S3 = c.S3 + 44u;
			c.A3 = c.S3;
			c.A1 = m.ReadU32(c.SP + 108u);
			c.S2 = 1u;
			m.WriteU32(c.S0 + 20u, c.V0);
			m.WriteU32(c.SP + 16u, c.S2);
			c.RA = 2147596648u; Dispatcher.Call(c, m, 2147921040u);
			c.A0 = c.S0;
			c.A1 = 2149318656u;
			c.A1 = c.A1 - 27200u;
			c.RA = 2147596664u; Dispatcher.Call(c, m, 2147998336u);
			c.A0 = c.S1;
			c.A1 = 2147811328u;
			c.A1 = c.A1 - 15552u;
			c.A2 = c.S5;
			c.A3 = c.S4;
			c.RA = 2147596688u; Dispatcher.Call(c, m, 2147923272u);
			c.A0 = c.S0;
			c.A1 = 2149318656u;
			c.A1 = c.A1 - 24046u;
			// Second round places at A2 + 110 with the same A3 + 44 and a fixed address in A1,
			// through routine 2147921448 instead.
			c.A2 = c.S6 + 110u;
			c.A3 = c.S3;
			// A0 equals the buffer here, so this is again buffer+20.
			m.WriteU32(c.A0 + 20u, c.V0);
			m.WriteU32(c.SP + 16u, c.S2);
			c.RA = 2147596720u; Dispatcher.Call(c, m, 2147921448u);
			c.RA = m.ReadU32(c.SP + 84u);
			c.S6 = m.ReadU32(c.SP + 80u);
			c.S5 = m.ReadU32(c.SP + 76u);
			c.S4 = m.ReadU32(c.SP + 72u);
			c.S3 = m.ReadU32(c.SP + 68u);
			c.S2 = m.ReadU32(c.SP + 64u);
			c.S1 = m.ReadU32(c.SP + 60u);
			c.S0 = m.ReadU32(c.SP + 56u);
			c.SP = c.SP + 88u;
		}

		/// <summary>
		/// Prepares a buffer at SP+32 like the routine above, then runs five lookup-and-place
		/// rounds: one at A2 - 118, two at A2 + 72 with offsets A3 + 30 and A3 + 50, and two at A2
		/// + 110 on those offsets. Before each of the last two, the word at A0+0 or A0+4 is handed
		/// with a fixed address and a second buffer at SP+64 to routine 2148060980. Stack arguments
		/// are read at SP+192, +196 and +200 (fifth to seventh).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001B9D8(CpuContext c, IMemory m) {
			c.SP = c.SP - 176u;
			m.WriteU32(c.SP + 136u, c.S0);
			c.S0 = c.A1;
			m.WriteU32(c.SP + 152u, c.S4);
			c.S4 = c.A2;
			m.WriteU32(c.SP + 156u, c.S5);
			c.S5 = c.A3;
			c.V1 = m.ReadU32(c.SP + 196u);
			c.T0 = 128u;
			m.WriteU32(c.SP + 160u, c.S6);
			c.S6 = c.T0;
			m.WriteU32(c.SP + 172u, c.RA);
			m.WriteU32(c.SP + 168u, c.FP);
			m.WriteU32(c.SP + 164u, c.S7);
			m.WriteU32(c.SP + 148u, c.S3);
			m.WriteU32(c.SP + 144u, c.S2);
			m.WriteU32(c.SP + 140u, c.S1);
			// After the 176-byte drop, SP+176 is the caller's SP+0; A0 is parked there so it can
			// be reread for the later A0+0 and A0+4 loads.
			m.WriteU32(c.SP + 176u, c.A0);
			// Picks two values from the sixth argument, S6 and the word at SP+128. Negative gives
			// 128 and 128; 0 gives S6 = 128 and slot 384; 1 gives 384 and 128; 2 or more gives 384
			// and 384. S6 feeds the second and fourth lookups, the slot the third and fifth, and
			// the first lookup always gets 128.
			if ((int)c.V1 < 0) {
				m.WriteU32(c.SP + 128u, c.T0);
			} else {
				m.WriteU32(c.SP + 128u, c.T0);
				c.T0 = 384u;
				m.WriteU32(c.SP + 128u, c.T0);
				if (c.V1 == 0u) {
					c.S6 = c.T0;
					c.S6 = 128u;
				} else {
					c.S6 = c.T0;
					c.V0 = 1u;
					if (c.V1 == c.V0) {
						c.T0 = 128u;
						m.WriteU32(c.SP + 128u, c.T0);
					}
				}
			}
			c.A0 = c.SP + 32u;
			c.A1 = 30u;
			// Same buffer preparation as the routine above, including the bits 22..21 := 01 patch
			// of buffer+12 and A1 stored at buffer+16.
			c.RA = 2147596904u; Dispatcher.Call(c, m, 2147921000u);
			c.V1 = 4288610304u;
			c.V1 = c.V1 | 65535u;
			c.S2 = c.SP + 32u;
			c.A0 = c.S2;
			c.A1 = 2149318656u;
			c.V0 = m.ReadU32(c.S2 + 12u);
			c.A1 = c.A1 - 27104u;
			m.WriteU32(c.S2 + 16u, c.S0);
			c.V0 = c.V0 & c.V1;
			c.V1 = 2097152u;
			c.V0 = c.V0 | c.V1;
			m.WriteU32(c.S2 + 12u, c.V0);
			c.RA = 2147596956u; Dispatcher.Call(c, m, 2147998336u);
			c.S3 = 2147811328u;
			c.S3 = c.S3 - 15588u;
			c.A0 = c.S3;
			c.A1 = 2147811328u;
			c.A1 = c.A1 - 15544u;
			c.A2 = m.ReadU32(c.SP + 192u);
			c.A3 = 128u;
			c.RA = 2147596988u; Dispatcher.Call(c, m, 2147923272u);
			c.A0 = c.S2;
			c.A2 = c.S4 - 118u;
			c.A1 = m.ReadU32(c.SP + 200u);
			c.A3 = c.S5 + 44u;
			m.WriteU32(c.S2 + 20u, c.V0);
			c.T0 = 1u;
			m.WriteU32(c.SP + 16u, c.T0);
			c.RA = 2147597020u; Dispatcher.Call(c, m, 2147921040u);
			c.A0 = c.S2;
			c.A1 = 2149318656u;
			c.A1 = c.A1 - 27200u;
			c.RA = 2147597036u; Dispatcher.Call(c, m, 2147998336u);
			// FP = A2 + 72 and S5 = A3 + 30 form the next offset pair. S7 later adds 20 to S5, and
			// FP later becomes A2 + 110, so both offsets A3 + 30 and A3 + 50 are used at A2 + 72
			// and A2 + 110.
			c.FP = c.S4 + 72u;
			c.S5 = c.S5 + 30u;
			c.A0 = c.S3;
			c.S1 = 2147811328u;
			c.S1 = c.S1 - 15552u;
			c.A1 = c.S1;
			c.A2 = m.ReadU32(c.SP + 192u);
			c.A3 = c.S6;
			c.RA = 2147597072u; Dispatcher.Call(c, m, 2147923272u);
			c.A0 = c.S2;
			c.S0 = 2149318656u;
			// S0 holds 2149318656 - 24059, and the next placement passes S0 + 5, so the two share
			// a base.
			c.S0 = c.S0 - 24059u;
			c.A1 = c.S0;
			c.A2 = c.FP;
			c.A3 = c.S5;
			m.WriteU32(c.S2 + 20u, c.V0);
			c.T0 = 1u;
			m.WriteU32(c.SP + 16u, c.T0);
			c.RA = 2147597112u; Dispatcher.Call(c, m, 2147921448u);
			c.A0 = c.S3;
			c.A2 = m.ReadU32(c.SP + 192u);
			c.A3 = m.ReadU32(c.SP + 128u);
			c.A1 = c.S1;
			c.RA = 2147597132u; Dispatcher.Call(c, m, 2147923272u);
			c.A0 = c.S2;
			c.A1 = c.S0 + 5u;
			c.A2 = c.FP;
			c.S7 = c.S5 + 20u;
			c.A3 = c.S7;
			m.WriteU32(c.S2 + 20u, c.V0);
			c.T0 = 1u;
			m.WriteU32(c.SP + 16u, c.T0);
			c.RA = 2147597168u; Dispatcher.Call(c, m, 2147921448u);
			c.FP = c.S4 + 110u;
			c.S4 = c.SP + 64u;
			c.A0 = c.S4;
			c.S1 = 2147614720u;
			// Reloads the parked A0 and passes its first word; the second pass below uses the word
			// at A0+4.
			c.T0 = m.ReadU32(c.SP + 176u);
			c.S1 = c.S1 + 11644u;
			c.A2 = m.ReadU32(c.T0);
			c.A1 = c.S1;
			c.RA = 2147597204u; Dispatcher.Call(c, m, 2148060980u);
			c.A0 = c.S3;
			c.S0 = 2147811328u;
			c.S0 = c.S0 - 15548u;
			c.A1 = c.S0;
			c.A2 = m.ReadU32(c.SP + 192u);
			c.A3 = c.S6;
			c.RA = 2147597232u; Dispatcher.Call(c, m, 2147923272u);
			c.A0 = c.S2;
			c.A1 = c.S4;
			c.A2 = c.FP;
			c.A3 = c.S5;
			m.WriteU32(c.S2 + 20u, c.V0);
			c.T0 = 1u;
			// These rounds pass three stack words instead of one: 1, 4294967294 (-2 when signed)
			// and 0 at SP+16, +20 and +24, before calling 2147922308.
			c.S5 = 4294967294u;
			m.WriteU32(c.SP + 16u, c.T0);
			m.WriteU32(c.SP + 20u, c.S5);
			m.WriteU32(c.SP + 24u, 0u);
			c.RA = 2147597276u; Dispatcher.Call(c, m, 2147922308u);
			c.T0 = m.ReadU32(c.SP + 176u);
			c.A0 = c.S4;
			c.A2 = m.ReadU32(c.T0 + 4u);
			c.A1 = c.S1;
			c.RA = 2147597296u; Dispatcher.Call(c, m, 2148060980u);
			c.A0 = c.S3;
			c.A2 = m.ReadU32(c.SP + 192u);
			c.A3 = m.ReadU32(c.SP + 128u);
			c.A1 = c.S0;
			c.RA = 2147597316u; Dispatcher.Call(c, m, 2147923272u);
			c.A0 = c.S2;
			c.A1 = c.S4;
			c.A2 = c.FP;
			c.A3 = c.S7;
			// A0 is the buffer here, so the lookup result again lands at buffer+20.
			m.WriteU32(c.A0 + 20u, c.V0);
			c.T0 = 1u;
			m.WriteU32(c.SP + 16u, c.T0);
			m.WriteU32(c.SP + 20u, c.S5);
			m.WriteU32(c.SP + 24u, 0u);
			c.RA = 2147597356u; Dispatcher.Call(c, m, 2147922308u);
			c.RA = m.ReadU32(c.SP + 172u);
			c.FP = m.ReadU32(c.SP + 168u);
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
		/// First calls routine 2147596760 with A0, A1, the caller's A3 and fifth argument in A2/A3,
		/// and the sixth, eighth and caller's A2 as stack words. It then emits four-halfword
		/// records, all derived from A3 - 128 and the fifth argument, between calls to 2147998276
		/// with 32 and then 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001BC5C(CpuContext c, IMemory m) {
			c.SP = c.SP - 96u;
			m.WriteU32(c.SP + 88u, c.FP);
			c.FP = m.ReadU32(c.SP + 112u);
			m.WriteU32(c.SP + 72u, c.S4);
			c.S4 = c.A1;
			m.WriteU32(c.SP + 80u, c.S6);
			c.S6 = m.ReadU32(c.SP + 116u);
			c.V0 = m.ReadU32(c.SP + 124u);
			m.WriteU32(c.SP + 92u, c.RA);
			m.WriteU32(c.SP + 84u, c.S7);
			m.WriteU32(c.SP + 76u, c.S5);
			m.WriteU32(c.SP + 68u, c.S3);
			m.WriteU32(c.SP + 64u, c.S2);
			m.WriteU32(c.SP + 60u, c.S1);
			m.WriteU32(c.SP + 56u, c.S0);
			c.V1 = m.ReadU32(c.A0 + 4u);
			c.T0 = m.ReadU32(c.A0);
			c.S1 = c.A3;
			m.WriteU32(c.SP + 24u, c.A2);
			c.A2 = c.S1;
			// S5 = A3 - 128 is the base for the first fields below. SP+44 adds the seventh
			// argument, S3 adds the word at A0+4, and SP+48 adds the word at A0+0. Example: A3 =
			// 200, seventh = 10, words 90 and 30 give S5 = 72, SP+44 = 82, S3 = 102, SP+48 = 162.
			c.S5 = c.S1 - 128u;
			c.T1 = m.ReadU32(c.SP + 120u);
			c.A3 = c.FP;
			c.S7 = c.FP - 6u;
			c.T1 = c.S5 + c.T1;
			c.S3 = c.S5 + c.V1;
			c.T0 = c.S5 + c.T0;
			m.WriteU32(c.SP + 16u, c.S6);
			m.WriteU32(c.SP + 20u, c.V0);
			m.WriteU32(c.SP + 44u, c.T1);
			m.WriteU32(c.SP + 48u, c.T0);
			c.RA = 2147597532u; Dispatcher.Call(c, m, 2147596760u);
			c.A0 = 2147811328u;
			c.A0 = c.A0 - 15588u;
			c.S0 = 2147811328u;
			c.S0 = c.S0 - 15576u;
			c.A1 = c.S0;
			c.A2 = c.S6;
			c.A3 = 128u;
			// Halfwords at SP+32..38 become A3 - 129, FP - 7, 258, 14. The second use of this
			// block below is A3 - 130, FP - 8, 260, 16: one lower in the first two fields and two
			// larger in the last two.
			c.V0 = c.S1 - 129u;
			m.WriteU16(c.SP + 32u, (ushort)c.V0);
			c.V0 = 258u;
			m.WriteU16(c.SP + 36u, (ushort)c.V0);
			c.V0 = c.FP - 7u;
			m.WriteU16(c.SP + 34u, (ushort)c.V0);
			c.V0 = 14u;
			m.WriteU16(c.SP + 38u, (ushort)c.V0);
			c.RA = 2147597596u; Dispatcher.Call(c, m, 2147923272u);
			c.A0 = c.S4;
			c.A1 = c.V0;
			c.S2 = c.SP + 32u;
			c.A2 = c.S2;
			c.RA = 2147597616u; Dispatcher.Call(c, m, 2148001664u);
			c.A0 = 2147811328u;
			c.A0 = c.A0 - 15588u;
			c.A1 = c.S0;
			c.A2 = c.S6;
			c.A3 = 128u;
			// S1 is no longer needed as the caller's A3, so it is reused for A3 - 130.
			c.S1 = c.S1 - 130u;
			c.V0 = 260u;
			m.WriteU16(c.SP + 36u, (ushort)c.V0);
			c.V0 = c.FP - 8u;
			m.WriteU16(c.SP + 34u, (ushort)c.V0);
			c.V0 = 16u;
			m.WriteU16(c.SP + 32u, (ushort)c.S1);
			m.WriteU16(c.SP + 38u, (ushort)c.V0);
			c.RA = 2147597672u; Dispatcher.Call(c, m, 2147923272u);
			c.A0 = c.S4;
			c.A1 = c.V0;
			c.A2 = c.S2;
			c.RA = 2147597688u; Dispatcher.Call(c, m, 2148001664u);
			c.A0 = c.S4;
			c.A1 = 32u;
			// Called with 32 here and with 0 at the end, bracketing the records that follow.
			c.RA = 2147597700u; Dispatcher.Call(c, m, 2147998276u);
			c.T1 = m.ReadU32(c.SP + 120u);
			// Skipped when the seventh argument is negative as a signed value; otherwise one more
			// record is filled and routine 2147924360 is called.
			if ((int)c.T1 < 0) {
				c.A0 = 2147811328u;
			} else {
				c.A0 = 2147811328u;
				c.A0 = c.A0 - 15584u;
				c.A1 = 2147811328u;
				c.A1 = c.A1 - 15556u;
				c.A2 = c.S6;
				c.A3 = 128u;
				c.RA = 2147597740u; Dispatcher.Call(c, m, 2147923272u);
				c.A0 = c.S4;
				c.A1 = c.V0;
				// Returns a record address in V0. Its halfwords at +0, +2, +4 and +6 are filled
				// next with S5 + seventh argument, FP - 6, 1 and 12.
				c.RA = 2147597752u; Dispatcher.Call(c, m, 2147995684u);
				c.V1 = c.V0;
				c.A0 = c.SP + 40u;
				c.A1 = c.S4;
				c.A3 = c.FP - 22u;
				c.A2 = m.ReadU32(c.SP + 44u);
				c.V0 = 1u;
				m.WriteU16(c.V1 + 4u, (ushort)c.V0);
				c.V0 = 12u;
				m.WriteU16(c.V1 + 6u, (ushort)c.V0);
				c.V0 = 3u;
				m.WriteU16(c.V1 + 2u, (ushort)c.S7);
				m.WriteU16(c.V1, (ushort)c.A2);
				m.WriteU32(c.SP + 16u, c.V0);
				c.V0 = 14u;
				m.WriteU32(c.SP + 20u, c.V0);
				m.WriteU32(c.SP + 24u, 0u);
				// Passes SP+40, S4, S5 + seventh argument and FP - 22, with stack words 3, 14 and
				// 0.
				c.RA = 2147597820u; Dispatcher.Call(c, m, 2147924360u);
			}
			c.A0 = 2147811328u;
			c.A0 = c.A0 - 15588u;
			c.A1 = 2147811328u;
			c.A1 = c.A1 - 15572u;
			c.A2 = c.S6;
			c.A3 = 128u;
			c.RA = 2147597848u; Dispatcher.Call(c, m, 2147923272u);
			c.A0 = c.S4;
			c.A1 = c.V0;
			c.RA = 2147597860u; Dispatcher.Call(c, m, 2147995684u);
			c.V1 = c.V0;
			c.A0 = 2147811328u;
			c.A0 = c.A0 - 15588u;
			c.A1 = 2147811328u;
			c.A1 = c.A1 - 15568u;
			c.A2 = c.S6;
			c.A3 = 128u;
			// Three records follow, each with second field FP - 6 and fourth field 12. Their first
			// and third fields are (S5, S3 - S5), (S3, SP+48 value - S3) and (S5, 256); the
			// example above gives (72, 30), (102, 60) and (72, 256). Values are cut to 16 bits
			// when stored.
			c.V0 = c.S3 - c.S5;
			c.S0 = 12u;
			m.WriteU16(c.V1, (ushort)c.S5);
			m.WriteU16(c.V1 + 4u, (ushort)c.V0);
			m.WriteU16(c.V1 + 2u, (ushort)c.S7);
			m.WriteU16(c.V1 + 6u, (ushort)c.S0);
			c.RA = 2147597916u; Dispatcher.Call(c, m, 2147923272u);
			c.A0 = c.S4;
			c.A1 = c.V0;
			c.RA = 2147597928u; Dispatcher.Call(c, m, 2147995684u);
			c.V1 = c.V0;
			c.A0 = 2147811328u;
			c.A0 = c.A0 - 15588u;
			c.A1 = 2147811328u;
			c.A1 = c.A1 - 15580u;
			c.A2 = c.S6;
			m.WriteU16(c.V1, (ushort)c.S3);
			c.T1 = m.ReadU32(c.SP + 48u);
			c.A3 = 128u;
			c.V0 = c.T1 - c.S3;
			m.WriteU16(c.V1 + 4u, (ushort)c.V0);
			m.WriteU16(c.V1 + 2u, (ushort)c.S7);
			m.WriteU16(c.V1 + 6u, (ushort)c.S0);
			c.RA = 2147597984u; Dispatcher.Call(c, m, 2147923272u);
			c.A0 = c.S4;
			c.A1 = c.V0;
			c.RA = 2147597996u; Dispatcher.Call(c, m, 2147995684u);
			c.V1 = c.V0;
			c.A0 = c.S4;
			c.A1 = 0u;
			c.V0 = 256u;
			m.WriteU16(c.V1, (ushort)c.S5);
			m.WriteU16(c.V1 + 4u, (ushort)c.V0);
			m.WriteU16(c.V1 + 2u, (ushort)c.S7);
			m.WriteU16(c.V1 + 6u, (ushort)c.S0);
			c.RA = 2147598032u; Dispatcher.Call(c, m, 2147998276u);
			c.RA = m.ReadU32(c.SP + 92u);
			c.FP = m.ReadU32(c.SP + 88u);
			c.S7 = m.ReadU32(c.SP + 84u);
			c.S6 = m.ReadU32(c.SP + 80u);
			c.S5 = m.ReadU32(c.SP + 76u);
			c.S4 = m.ReadU32(c.SP + 72u);
			c.S3 = m.ReadU32(c.SP + 68u);
			c.S2 = m.ReadU32(c.SP + 64u);
			c.S1 = m.ReadU32(c.SP + 60u);
			c.S0 = m.ReadU32(c.SP + 56u);
			c.SP = c.SP + 96u;
		}

		/// <summary>
		/// Returns in V0 the byte at offset 32 of the A0-th 82-byte record starting at 2149384192 -
		/// 26400. The shifts compute ((A0*5)*8 + A0)*2 = 82*A0; for example, A0 = 3 reads base +
		/// 246 + 32.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001BF00(CpuContext c, IMemory m) {
			c.V1 = 2149384192u;
			c.V1 = c.V1 - 26400u;
			c.V0 = c.A0 << 2;
			c.V0 = c.V0 + c.A0;
			c.V0 = c.V0 << 3;
			c.V0 = c.V0 + c.A0;
			c.V0 = c.V0 << 1;
			c.V0 = c.V0 + c.V1;
			c.V0 = (uint)m.ReadU8(c.V0 + 32u);
		}

		/// <summary>
		/// Same 82-byte record indexing as the routine above, reading the byte at offset 34.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001BF2C(CpuContext c, IMemory m) {
			c.V1 = 2149384192u;
			c.V1 = c.V1 - 26400u;
			c.V0 = c.A0 << 2;
			c.V0 = c.V0 + c.A0;
			c.V0 = c.V0 << 3;
			c.V0 = c.V0 + c.A0;
			c.V0 = c.V0 << 1;
			c.V0 = c.V0 + c.V1;
			c.V0 = (uint)m.ReadU8(c.V0 + 34u);
		}

		/// <summary>
		/// Same indexing, reading the byte at offset 35.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001BF58(CpuContext c, IMemory m) {
			c.V1 = 2149384192u;
			c.V1 = c.V1 - 26400u;
			c.V0 = c.A0 << 2;
			c.V0 = c.V0 + c.A0;
			c.V0 = c.V0 << 3;
			c.V0 = c.V0 + c.A0;
			c.V0 = c.V0 << 1;
			c.V0 = c.V0 + c.V1;
			c.V0 = (uint)m.ReadU8(c.V0 + 35u);
		}

		/// <summary>
		/// Calls routine 2147598080 and maps its result r. If r is below 128 as a signed value, it
		/// returns -1 (4294967295). Otherwise it returns r - 128 when that is below 4, else -1. For
		/// example, 130 gives 2, 131 gives 3, 132 gives -1 and 40 gives -1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001BF84(CpuContext c, IMemory m) {
			c.SP = c.SP - 24u;
			m.WriteU32(c.SP + 16u, c.RA);
			c.RA = 2147598228u; Dispatcher.Call(c, m, 2147598080u);
			c.V1 = c.V0;
			c.V0 = (uint)((int)c.V1 < 128 ? 1 : 0);
			if (c.V0 != 0u) {
				c.V0 = 4294967295u;
			} else {
				c.V0 = 4294967295u;
				c.A0 = c.V1 - 128u;
				// Unsigned compare; because r is at least 128 here, A0 cannot be negative.
				c.V1 = (uint)(c.A0 < 4u ? 1 : 0);
				if (c.V1 != 0u) {
					c.V0 = c.A0;
				}
			}
			c.RA = m.ReadU32(c.SP + 16u);
			c.SP = c.SP + 24u;
		}

		/// <summary>
		/// Same mapping as the routine above, applied to the result of routine 2147598124.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001BFC8(CpuContext c, IMemory m) {
			c.SP = c.SP - 24u;
			m.WriteU32(c.SP + 16u, c.RA);
			c.RA = 2147598296u; Dispatcher.Call(c, m, 2147598124u);
			c.V1 = c.V0;
			c.V0 = (uint)((int)c.V1 < 128 ? 1 : 0);
			if (c.V0 != 0u) {
				c.V0 = 4294967295u;
			} else {
				c.V0 = 4294967295u;
				c.A0 = c.V1 - 128u;
				c.V1 = (uint)(c.A0 < 4u ? 1 : 0);
				if (c.V1 != 0u) {
					c.V0 = c.A0;
				}
			}
			c.RA = m.ReadU32(c.SP + 16u);
			c.SP = c.SP + 24u;
		}

		/// <summary>
		/// Same mapping, applied to the result of routine 2147598168.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001C00C(CpuContext c, IMemory m) {
			c.SP = c.SP - 24u;
			m.WriteU32(c.SP + 16u, c.RA);
			c.RA = 2147598364u; Dispatcher.Call(c, m, 2147598168u);
			c.V1 = c.V0;
			c.V0 = (uint)((int)c.V1 < 128 ? 1 : 0);
			if (c.V0 != 0u) {
				c.V0 = 4294967295u;
			} else {
				c.V0 = 4294967295u;
				c.A0 = c.V1 - 128u;
				c.V1 = (uint)(c.A0 < 4u ? 1 : 0);
				if (c.V1 != 0u) {
					c.V0 = c.A0;
				}
			}
			c.RA = m.ReadU32(c.SP + 16u);
			c.SP = c.SP + 24u;
		}

		/// <summary>
		/// Finds the A0-th 100-byte record in a table whose base pointer is read from memory at
		/// 2148204544 - 29336, since ((A0*3)*8 + A0)*4 = 100*A0. If byte 222 of that record is 2,
		/// it returns 1 when routine 2147598080 yields at least 128 (signed) and 0 otherwise. Any
		/// other byte returns 0 without the call. For example, A0 = 2 reads base + 200 + 222.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001C050(CpuContext c, IMemory m) {
			c.SP = c.SP - 24u;
			c.V1 = 2148204544u;
			c.V0 = c.A0 << 1;
			c.V0 = c.V0 + c.A0;
			c.V0 = c.V0 << 3;
			c.V0 = c.V0 + c.A0;
			c.V1 = m.ReadU32(c.V1 - 29336u);
			c.V0 = c.V0 << 2;
			m.WriteU32(c.SP + 16u, c.RA);
			c.V0 = c.V0 + c.V1;
			c.V1 = (uint)m.ReadU8(c.V0 + 222u);
			c.V0 = 2u;
			if (c.V1 == c.V0) {
				// A0 still holds the index, so the called routine receives the same argument.
				c.RA = 2147598480u; Dispatcher.Call(c, m, 2147598080u);
				// A signed less-than followed by XOR 1 turns the result into an "at least 128"
				// flag.
				c.V0 = (uint)((int)c.V0 < 128 ? 1 : 0);
				c.V0 = c.V0 ^ 1u;
			} else {
				c.V0 = 0u;
			}
			c.RA = m.ReadU32(c.SP + 16u);
			c.SP = c.SP + 24u;
		}

		/// <summary>
		/// Same record check as the routine above, but the value tested against 128 comes from
		/// routine 2147598124.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001C0B0(CpuContext c, IMemory m) {
			c.SP = c.SP - 24u;
			c.V1 = 2148204544u;
			c.V0 = c.A0 << 1;
			c.V0 = c.V0 + c.A0;
			c.V0 = c.V0 << 3;
			c.V0 = c.V0 + c.A0;
			c.V1 = m.ReadU32(c.V1 - 29336u);
			c.V0 = c.V0 << 2;
			m.WriteU32(c.SP + 16u, c.RA);
			c.V0 = c.V0 + c.V1;
			c.V1 = (uint)m.ReadU8(c.V0 + 222u);
			c.V0 = 2u;
			if (c.V1 == c.V0) {
				c.RA = 2147598576u; Dispatcher.Call(c, m, 2147598124u);
				c.V0 = (uint)((int)c.V0 < 128 ? 1 : 0);
				c.V0 = c.V0 ^ 1u;
			} else {
				c.V0 = 0u;
			}
			c.RA = m.ReadU32(c.SP + 16u);
			c.SP = c.SP + 24u;
		}
	}
}
