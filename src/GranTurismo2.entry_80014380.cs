/*
 * Handles one request for the record passed in A0, using the request block passed in A1. When bit
 * 24 of the word at A1+8 is set, the command code in its low 16 bits selects a handler, and most
 * handlers end by writing a status word to record offset 444 along with fixed values at 448, 452
 * and 412. Bits 27 and 28 of the same word then trigger two more steps, and a jump table indexed
 * by the command code minus 2 picks a final handler. Nearly every path calls 0x80060840 with 0 or
 * 1, and S2 says whether the closing call with 0 is still owed. V0 returns the word at SP+44,
 * which starts at 1 and is cleared only on the fallback path at the end.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void entry_80014380(CpuContext c, IMemory m) {
    bool taken;
    // The frame is 88 bytes: saved registers sit at SP+44..84, SP+16..32 hold stack arguments for
    // 0x80014348, and SP+40 receives an output word in the result step.
    c.SP = c.SP - 88u;
    m.WriteU32(c.SP + 68u, c.S5);
    c.S5 = c.A0;
    c.T0 = 1u;
    m.WriteU32(c.SP + 84u, c.RA);
    m.WriteU32(c.SP + 80u, c.FP);
    m.WriteU32(c.SP + 76u, c.S7);
    m.WriteU32(c.SP + 72u, c.S6);
    m.WriteU32(c.SP + 64u, c.S4);
    m.WriteU32(c.SP + 60u, c.S3);
    m.WriteU32(c.SP + 56u, c.S2);
    m.WriteU32(c.SP + 52u, c.S1);
    m.WriteU32(c.SP + 48u, c.S0);
    // A1 and A2 go to the caller's slots just above the frame (SP+92, SP+96) because A1 is
    // reloaded from there after calls overwrite the registers.
    m.WriteU32(c.SP + 92u, c.A1);
    m.WriteU32(c.SP + 96u, c.A2);
    // SP+44 holds the return value, 1 unless the fallback at the end clears it; the 0x09 handler
    // also reads it as the constant 1.
    m.WriteU32(c.SP + 44u, c.T0);
    c.V0 = m.ReadU32(c.A1 + 8u);
    // S2 = 1 means the final call to 0x80060840 with 0 is still pending; the status and result
    // steps clear it after making their own call.
    c.S2 = c.T0;
    c.V1 = c.V0 >> 24;
    c.V1 = c.V1 & c.T0;
    c.T0 = 0x801D0000u;
    c.T0 = c.T0 - 0x2AACu;
    // S7 is a signed index into 164-byte entries of the table based at 0x801CD554, read from
    // offset 16408 of that base; a negative value sends the 0x98, 0x9C, 0xAD and 0xAE handlers to
    // their no-entry branches.
    c.S7 = (uint)(short)m.ReadU16(c.T0 + 16408u);
    c.FP = c.V0 & 0xFFFFu;
    // With bit 24 clear, no command handler runs and control goes straight to the flag checks.
    if (c.V1 == 0u) { goto L_flags; }

    // A two-level binary search over the handled codes: first a split at 0x9C, then at 0x50 below
    // it or 0xAE above it. The signed compares act as unsigned because FP is at most 0xFFFF.
    c.V0 = 0x9Cu;
    taken = c.FP == c.V0;
    c.V0 = ((int)c.FP < 0x9D) ? 1u : 0u;
    if (taken) { goto L_cmd9C; }
    taken = c.V0 == 0u;
    c.V0 = 0x50u;
    if (taken) { goto L_above9C; }
    taken = c.FP == c.V0;
    c.V0 = ((int)c.FP < 0x51) ? 1u : 0u;
    if (taken) { goto L_cmd50; }
    taken = c.V0 == 0u;
    c.V0 = 0x9u;
    if (taken) { goto L_above50; }
    if (c.FP == c.V0) { goto L_cmd09; }
    // Codes without a handler take their status from the word at A1+12.
    goto L_statusFromArg;

L_above50:
    c.V0 = 0x98u;
    if (c.FP == c.V0) { goto L_cmd98; }
    goto L_statusFromArg;

L_above9C:
    c.V0 = 0xAEu;
    taken = c.FP == c.V0;
    c.V0 = ((int)c.FP < 0xAF) ? 1u : 0u;
    if (taken) { goto L_cmdAE; }
    taken = c.V0 == 0u;
    c.V0 = 0xADu;
    if (taken) { goto L_aboveAE; }
    if (c.FP == c.V0) { goto L_cmdAD; }
    goto L_statusFromArg;

L_aboveAE:
    c.V0 = 0xBBu;
    // 0xBB skips the status write and goes to the flag checks.
    if (c.FP == c.V0) { goto L_flags; }
    goto L_statusFromArg;

// Record offset 462 is a small state: 0 starts a two-step sequence, 2 (set here) or 1 (set by
// 0x09) marks the second step, and any other value falls through to the status write.
L_cmd50:
    c.V1 = (uint)(short)m.ReadU16(c.S5 + 462u);
    c.V0 = 2u;
    if (c.V1 == 0u) { goto L_cmd50Idle; }
    taken = c.V1 == c.V0;
    c.S0 = 0x800B0000u;
    if (taken) { goto L_cmd50Ready; }
    goto L_setStatus;

L_cmd50Idle:
    c.V0 = 0x800B0000u;
    c.V0 = (uint)(short)m.ReadU16(c.V0 - 0x7298u);
    taken = (int)c.V0 <= 0;
    c.V0 = 2u;
    // When the halfword is zero or negative, the sequence is not started and 0x80060840 is called
    // with 0 instead.
    if (taken) { goto L_callWithZeroThenFlags; }
    m.WriteU16(c.S5 + 462u, (ushort)c.V0);
    c.A0 = 1u;
    c.RA = 0x800144A4u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060840u);
    goto L_flags;

// S0 becomes 0x800A8D68, the same address whose halfword the idle branch tested; it is passed to
// three calls below.
L_cmd50Ready:
    c.S0 = c.S0 - 0x7298u;
    // Clearing 462 ends the sequence, so the next 0x50 request starts again from idle.
    m.WriteU16(c.S5 + 462u, (ushort)0);
    c.T0 = m.ReadU32(c.SP + 92u);
    // S4 carries the status that L_setStatus stores; here it comes from A1+12.
    c.S4 = m.ReadU32(c.T0 + 12u);
    c.A0 = c.S0;
    c.RA = 0x800144C8u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80020BDCu);
    c.S3 = c.V0;
    c.A0 = c.S0;
    c.RA = 0x800144D4u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80020C00u);
    c.A0 = c.S3;
    c.A1 = c.V0;
    c.RA = 0x800144E0u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80018350u);
    c.A0 = c.S5;
    c.A1 = 1u;
    c.A2 = c.S3;
    c.A3 = c.S3;
    // Arguments 5 to 9 for 0x80014348 go on the stack: the result of 0x80018350, then -1, 0, 0,
    // -1.
    m.WriteU32(c.SP + 16u, c.V0);
    c.V0 = 0xFFFFFFFFu;
    m.WriteU32(c.SP + 20u, c.V0);
    m.WriteU32(c.SP + 24u, 0u);
    m.WriteU32(c.SP + 28u, 0u);
    m.WriteU32(c.SP + 32u, c.V0);
    c.RA = 0x8001450Cu;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80014348u);
    c.A0 = c.S0;
    c.S0 = 0x801C0000u;
    // S0 is repointed to 0x801C3080, which many helpers below take as their first argument.
    c.S0 = c.S0 + 0x3080u;
    c.RA = 0x8001451Cu;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80020C24u);
    c.A0 = c.S0;
    c.A1 = c.S3;
    c.A2 = c.V0;
    c.RA = 0x8001452Cu;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001DAA8u);
    goto L_setStatus;

L_cmd09:
    c.V0 = (uint)(short)m.ReadU16(c.S5 + 462u);
    if (c.V0 == 0u) { goto L_cmd09Idle; }
    // This compares with the word at SP+44, which is still 1 here, so state 1 selects the ready
    // branch.
    c.T0 = m.ReadU32(c.SP + 44u);
    taken = c.V0 == c.T0;
    c.V0 = 0x800B0000u;
    if (taken) { goto L_cmd09Ready; }
    goto L_setStatus;

L_cmd09Idle:
    c.V0 = 0x800B0000u;
    c.V0 = (uint)(short)m.ReadU16(c.V0 - 0x72A0u);
    taken = (int)c.V0 <= 0;
    c.A0 = 1u;
    if (taken) { goto L_callWithZeroThenFlags; }
    // The halfword read from SP+44 becomes state 462, which the ready branch later compares with
    // the word at SP+44.
    c.T0 = (uint)m.ReadU16(c.SP + 44u);
    m.WriteU16(c.S5 + 462u, (ushort)c.T0);
    c.RA = 0x8001457Cu;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060840u);
    goto L_flags;

// Shared by both idle branches: it calls 0x80060840 with 0, skips the status write and goes to the
// flag checks.
L_callWithZeroThenFlags:
    c.A0 = 0u;
    c.RA = 0x8001458Cu;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060840u);
    goto L_flags;

L_cmd09Ready:
    m.WriteU16(c.S5 + 462u, (ushort)0);
    // S1 is the entry index for this request, read from 0x800A8D62 rather than taken from S7.
    c.S1 = (uint)(short)m.ReadU16(c.V0 - 0x729Eu);
    c.T0 = m.ReadU32(c.SP + 92u);
    // Entry address = base + 164*S1 + 4, computed as ((S1*5)*8+S1)*4 + 4; for S1 = 2 this is 332
    // bytes past 0x801CD554.
    c.S0 = c.S1 << 2;
    c.S0 = c.S0 + c.S1;
    c.S0 = c.S0 << 3;
    c.S0 = c.S0 + c.S1;
    c.S0 = c.S0 << 2;
    c.S0 = c.S0 + 4u;
    c.S4 = m.ReadU32(c.T0 + 12u);
    c.T0 = 0x801D0000u;
    c.T0 = c.T0 - 0x2AACu;
    c.S0 = c.S0 + c.T0;
    // Entry fields: +140 and +0 become the third and fourth arguments, +140 and +4 go to
    // 0x80018350, and +8 is a flags word.
    c.S3 = m.ReadU32(c.S0 + 140u);
    c.S6 = m.ReadU32(c.S0);
    c.A1 = m.ReadU32(c.S0 + 4u);
    c.S2 = m.ReadU32(c.S0 + 8u);
    c.A0 = c.S3;
    c.RA = 0x800145E0u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80018350u);
    c.A0 = c.S5;
    c.A1 = 1u;
    c.A2 = c.S3;
    c.V1 = (uint)m.ReadU16(c.S0 + 162u);
    c.A3 = c.S6;
    m.WriteU32(c.SP + 16u, c.V0);
    // The seventh argument is 1 when the flags word has any bit set outside bits 8 to 12, which
    // the mask 0xFFFFE0FF clears; 0x1F00 gives 0 and 0x1F01 gives 1.
    c.V0 = 0xFFFFE0FFu;
    c.V0 = c.S2 & c.V0;
    c.V0 = (0u < c.V0) ? 1u : 0u;
    m.WriteU32(c.SP + 20u, c.S1);
    m.WriteU32(c.SP + 24u, c.V0);
    m.WriteU32(c.SP + 28u, c.S2);
    m.WriteU32(c.SP + 32u, c.V1);
    c.RA = 0x80014618u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80014348u);
    c.A0 = c.S1;
    c.RA = 0x80014620u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80017288u);
    goto L_setStatus;

// A negative S7 goes straight to status 0x80000002 and skips the 0x8001DA30 call that the other
// no-entry paths make.
L_cmd9C:
    taken = (int)c.S7 < 0;
    c.A0 = c.S7 << 2;
    if (taken) { goto L_status2; }
    c.A0 = c.A0 + c.S7;
    c.A0 = c.A0 << 3;
    c.A0 = c.A0 + c.S7;
    c.A0 = c.A0 << 2;
    c.A0 = c.A0 + 4u;
    c.T0 = 0x801D0000u;
    c.T0 = c.T0 - 0x2AACu;
    c.A0 = c.A0 + c.T0;
    c.A1 = 0x22u;
    c.RA = 0x80014658u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8005E874u);
    // A result of exactly 1 from 0x8005E874 gives status 0x8000001A; any other value moves on to
    // 0x800174AC.
    c.V0 = c.V0 ^ 1u;
    taken = c.V0 == 0u;
    c.S4 = 0x80000000u;
    if (taken) {
        c.S4 = c.S4 | 26u;
        goto L_setStatus;
    }
    c.RA = 0x8001466Cu;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800174ACu);
    taken = c.V0 == 0u;
    // The OR comes before the branch, so a zero result gives status 0x80000019; otherwise the word
    // at A1+12 overwrites S4 just below.
    c.S4 = c.S4 | 25u;
    if (taken) { goto L_setStatus; }
    c.T0 = m.ReadU32(c.SP + 92u);
    c.S4 = m.ReadU32(c.T0 + 12u);
    c.RA = 0x80014688u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800174F4u);
    c.S3 = c.V0;
    c.A0 = c.S5;
    c.A1 = 1u;
    c.A2 = c.S3;
    c.A3 = c.S3;
    c.V0 = 0xFFFFFFFFu;
    m.WriteU32(c.SP + 16u, 0u);
    m.WriteU32(c.SP + 20u, c.V0);
    m.WriteU32(c.SP + 24u, 0u);
    m.WriteU32(c.SP + 28u, 0u);
    m.WriteU32(c.SP + 32u, c.V0);
    c.RA = 0x800146B8u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80014348u);
    goto L_setStatus;

L_cmd98:
    taken = (int)c.S7 < 0;
    // This table address leaves out the +4, so offset 133 is measured from base + 164*S7.
    c.V0 = c.S7 << 2;
    if (taken) { goto L_noEntry; }
    c.V0 = c.V0 + c.S7;
    c.V0 = c.V0 << 3;
    c.V0 = c.V0 + c.S7;
    c.V0 = c.V0 << 2;
    c.T0 = 0x801D0000u;
    c.T0 = c.T0 - 0x2AACu;
    c.V0 = c.V0 + c.T0;
    c.V1 = 0x800B0000u;
    c.A0 = (uint)m.ReadU8(c.V0 + 133u);
    c.V0 = (uint)m.ReadU8(c.V1 - 0x7288u);
    // Equal bytes keep the request's status; a mismatch calls 0x8001DA30 and reports 0x8000001D.
    taken = c.A0 == c.V0;
    c.A0 = 0x801C0000u;
    if (taken) { goto L_statusFromArg; }
    c.A0 = c.A0 + 0x3080u;
    c.RA = 0x8001470Cu;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001DA30u);
    c.S4 = 0x80000000u;
    c.S4 = c.S4 | 29u;
    goto L_setStatus;

L_cmdAD:
    taken = (int)c.S7 < 0;
    // Same entry lookup and 0x80014348 call as the 0x09 ready step, but indexed by S7, with no
    // change to state 462 and no call to 0x80017288; the status comes from A1+12.
    c.S0 = c.S7 << 2;
    if (taken) { goto L_noEntry; }
    c.S0 = c.S0 + c.S7;
    c.S0 = c.S0 << 3;
    c.S0 = c.S0 + c.S7;
    c.S0 = c.S0 << 2;
    c.S0 = c.S0 + 4u;
    c.T0 = 0x801D0000u;
    c.T0 = c.T0 - 0x2AACu;
    c.S0 = c.S0 + c.T0;
    c.S3 = m.ReadU32(c.S0 + 140u);
    c.S6 = m.ReadU32(c.S0);
    c.A1 = m.ReadU32(c.S0 + 4u);
    c.S1 = m.ReadU32(c.S0 + 8u);
    c.A0 = c.S3;
    c.RA = 0x80014758u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80018350u);
    c.A0 = c.S5;
    c.A1 = 1u;
    c.A2 = c.S3;
    c.V1 = (uint)m.ReadU16(c.S0 + 162u);
    c.A3 = c.S6;
    m.WriteU32(c.SP + 16u, c.V0);
    c.V0 = 0xFFFFE0FFu;
    c.V0 = c.S1 & c.V0;
    c.V0 = (0u < c.V0) ? 1u : 0u;
    m.WriteU32(c.SP + 20u, c.S7);
    m.WriteU32(c.SP + 24u, c.V0);
    m.WriteU32(c.SP + 28u, c.S1);
    m.WriteU32(c.SP + 32u, c.V1);
    c.RA = 0x80014790u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80014348u);
    goto L_statusFromArg;

L_cmdAE:
    taken = (int)c.S7 < 0;
    c.V0 = c.S7 << 2;
    if (taken) { goto L_noEntry; }
    c.V0 = c.V0 + c.S7;
    c.V0 = c.V0 << 3;
    c.V0 = c.V0 + c.S7;
    c.V0 = c.V0 << 2;
    c.T0 = 0x801D0000u;
    c.T0 = c.T0 - 0x2AACu;
    c.V0 = c.V0 + c.T0;
    // Passes the word at base + 164*S7 + 4 to 0x80018210; a nonzero result keeps the request's
    // status, and zero gives 0x8000001E after a call to 0x8001DA30.
    c.A0 = m.ReadU32(c.V0 + 4u);
    c.RA = 0x800147C8u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80018210u);
    taken = c.V0 != 0u;
    c.A0 = 0x801C0000u;
    if (taken) { goto L_statusFromArg; }
    c.A0 = c.A0 + 0x3080u;
    c.RA = 0x800147D8u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001DA30u);
    c.S4 = 0x80000000u;
    c.S4 = c.S4 | 30u;
    goto L_setStatus;

// No-entry path for 0x98, 0xAD and 0xAE: it calls 0x8001DA30 with 0x801C3080 and then falls into
// status 0x80000002.
L_noEntry:
    c.A0 = 0x801C0000u;
    c.A0 = c.A0 + 0x3080u;
    c.RA = 0x800147F0u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001DA30u);

L_status2:
    c.S4 = 0x80000000u;
    c.S4 = c.S4 | 2u;
    goto L_setStatus;

L_statusFromArg:
    c.T0 = m.ReadU32(c.SP + 92u);
    c.S4 = m.ReadU32(c.T0 + 12u);

// Common status write: it calls 0x80060840 with 1 and clears S2 so the end does not call it again
// with 0, then sets 452 = 3, 444 = S4, 448 = 0 and 412 = 8.
L_setStatus:
    c.A0 = 1u;
    c.RA = 0x80014810u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060840u);
    c.S2 = 0u;
    c.V0 = 3u;
    m.WriteU8(c.S5 + 452u, (byte)c.V0);
    c.V0 = 8u;
    m.WriteU32(c.S5 + 444u, c.S4);
    m.WriteU32(c.S5 + 448u, 0u);
    m.WriteU16(c.S5 + 412u, (ushort)c.V0);

// Reloads the request pointer because earlier calls may have changed T0; T0 must also hold it on
// reaching L_checkBit28.
L_flags:
    c.T0 = m.ReadU32(c.SP + 92u);
    c.V1 = m.ReadU32(c.T0 + 8u);
    // The result step runs only when bit 27 is set and bits 23, 22, 21 and 20 are all clear;
    // otherwise control skips to the bit 28 check. Inside the step, a set bit 30 forces result
    // value 3.
    c.V0 = c.V1 >> 27;
    c.V0 = c.V0 & 1u;
    taken = c.V0 == 0u;
    c.V0 = c.V1 >> 23;
    if (taken) { goto L_checkBit28; }
    c.V0 = c.V0 & 1u;
    taken = c.V0 != 0u;
    // S0 = A1+12, the argument passed to the result helpers below.
    c.S0 = c.T0 + 12u;
    if (taken) { goto L_checkBit28; }
    c.V0 = c.V1 >> 22;
    c.V0 = c.V0 & 1u;
    taken = c.V0 != 0u;
    c.V0 = c.V1 >> 21;
    if (taken) { goto L_checkBit28; }
    c.V0 = c.V0 & 1u;
    taken = c.V0 != 0u;
    c.V0 = c.V1 >> 20;
    if (taken) { goto L_checkBit28; }
    c.V0 = c.V0 & 1u;
    taken = c.V0 != 0u;
    c.V0 = c.V1 >> 30;
    if (taken) { goto L_checkBit28; }
    c.V0 = c.V0 & 1u;
    if (c.V0 == 0u) { goto L_checkResult; }
    c.A0 = 1u;
    c.RA = 0x80014894u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060840u);
    c.A0 = 0x800C0000u;
    c.A0 = c.A0 + 0x1C10u;
    c.A1 = c.S0;
    c.RA = 0x800148A4u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008CEDCu);
    // V1 = 0x801EF5F0, the block that L_storeResult fills.
    c.V1 = 0x801F0000u;
    c.V1 = c.V1 - 0xA10u;
    c.V0 = 3u;
    goto L_storeResult;

L_checkResult:
    c.A0 = c.S0;
    // 0x80018608 decides which of two helpers runs; both take A1+12 and SP+40 as the address of an
    // output word.
    c.RA = 0x800148BCu;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80018608u);
    taken = c.V0 == 0u;
    c.A0 = c.S0;
    c.A1 = c.SP + 40u;
    if (taken) {
        c.RA = 0x800148DCu;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001973Cu);
    } else {
        c.RA = 0x800148CCu;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80019B88u);
    }
    c.V1 = 1u;
    // Any result other than 1 calls 0x80060840 with 0, writes the status pattern using the output
    // word at SP+40 as the status, and skips L_storeResult.
    if (c.V0 != c.V1) {
        c.A0 = 0u;
        c.RA = 0x800148F0u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060840u);
        c.S2 = 0u;
        m.WriteU32(c.S5 + 448u, 0u);
        c.V0 = m.ReadU32(c.SP + 40u);
        c.V1 = 3u;
        m.WriteU8(c.S5 + 452u, (byte)c.V1);
        c.V1 = 8u;
        m.WriteU16(c.S5 + 412u, (ushort)c.V1);
        m.WriteU32(c.S5 + 444u, c.V0);
        goto L_reloadArg;
    }
    c.A0 = 1u;
    c.RA = 0x8001491Cu;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060840u);
    c.A0 = 0x800C0000u;
    c.A0 = c.A0 + 0x1C10u;
    c.A1 = c.S0;
    c.RA = 0x8001492Cu;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008CEDCu);
    c.V1 = 0x801F0000u;
    c.V1 = c.V1 - 0xA10u;
    // Result 1 stores value 2 in the block, while the bit-30 path stores 3.
    c.V0 = 2u;

// Fills the block at V1: byte +5 = V0, word +8 from record offset 768, halfword +12 from record
// offset 2124 (764 + 1360), then sets record byte 113 to 1; S2 is cleared because 0x80060840 was
// already called with 1.
L_storeResult:
    c.A0 = c.S5 + 764u;
    m.WriteU8(c.V1 + 5u, (byte)c.V0);
    c.V0 = m.ReadU32(c.A0 + 4u);
    m.WriteU32(c.V1 + 8u, c.V0);
    c.V0 = (uint)(short)m.ReadU16(c.A0 + 1360u);
    c.S2 = 0u;
    m.WriteU16(c.V1 + 12u, (ushort)c.V0);
    c.V0 = 1u;
    m.WriteU8(c.S5 + 113u, (byte)c.V0);

// Both result paths rejoin here with T0 reloaded; the paths that skip the result step arrive with
// T0 already holding the request.
L_reloadArg:
    c.T0 = m.ReadU32(c.SP + 92u);

L_checkBit28:
    c.V0 = m.ReadU32(c.T0 + 8u);
    c.V0 = c.V0 >> 28;
    c.V0 = c.V0 & 1u;
    taken = c.V0 == 0u;
    c.V1 = c.FP - 2u;
    if (!taken) {
        c.A0 = c.T0 + 12u;
        c.RA = 0x80014988u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80013A28u);
        c.S0 = c.V0;
        c.A0 = c.S0;
        c.V0 = c.S7 << 2;
        c.V0 = c.V0 + c.S7;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S7;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 4u;
        c.T0 = 0x801D0000u;
        c.T0 = c.T0 - 0x2AACu;
        c.V0 = c.T0 + c.V0;
        c.A1 = m.ReadU32(c.V0);
        c.V0 = m.ReadU32(c.V0 + 140u);
        c.S2 = 0u;
        c.A1 = c.A1 ^ c.V0;
        // The flag is 1 when the S7 entry's words +0 and +140 differ, computed as (a XOR b) != 0.
        c.A1 = (0u < c.A1) ? 1u : 0u;
        c.RA = 0x800149CCu;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80021BECu);
        c.A0 = 1u;
        c.S1 = c.V0;
        c.RA = 0x800149D8u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060840u);
        c.A0 = 0x801C0000u;
        c.A0 = c.A0 + 0x3080u;
        c.A1 = c.S0;
        c.RA = 0x800149E8u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001DB0Cu);
        c.V0 = 3u;
        m.WriteU8(c.S5 + 460u, (byte)c.V0);
        c.V0 = 8u;
        m.WriteU32(c.S5 + 456u, c.S0);
        m.WriteU8(c.S5 + 461u, (byte)c.S1);
        m.WriteU16(c.S5 + 412u, (ushort)c.V0);
        // V1 is recomputed because the calls replaced it, and the table lookup needs it equal to
        // FP - 2.
        c.V1 = c.FP - 2u;
    }
    // The compare is unsigned, so codes 0 and 1 wrap to large values and go to L_80014DD0, as do
    // codes above 171. For FP = 0x50, V1 = 78 and the target is read from 0x800229B4 + 312.
    c.V0 = (c.V1 < 0xAAu) ? 1u : 0u;
    taken = c.V0 == 0u;
    c.V0 = 0x80020000u;
    if (taken) { goto L_80014DD0; }
    c.V0 = c.V0 + 0x29B4u;
    c.V1 = c.V1 << 2;
    c.V1 = c.V1 + c.V0;
    c.V0 = m.ReadU32(c.V1);
    // Each table word is a handler address; any value not listed is passed to the dispatcher as a
    // call target, and the method returns at once without the epilogue.
    switch (c.V0) {
        case 0x80014A2Cu: goto L_80014A2C;
        case 0x80014A68u: goto L_80014A68;
        case 0x80014AC8u: goto L_80014AC8;
        case 0x80014B2Cu: goto L_80014B2C;
        case 0x80014B58u: goto L_80014B58;
        case 0x80014BA0u: goto L_80014BA0;
        case 0x80014BF0u: goto L_80014BF0;
        case 0x80014C34u: goto L_80014C34;
        case 0x80014C78u: goto L_80014C78;
        case 0x80014CDCu: goto L_80014CDC;
        case 0x80014D0Cu: goto L_80014D0C;
        case 0x80014D40u: goto L_80014D40;
        case 0x80014D78u: goto L_80014D78;
        case 0x80014DA0u: goto L_80014DA0;
        case 0x80014DD0u: goto L_80014DD0;
        case 0x80014E2Cu: goto L_80014E2C;
        default: RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0); return;
    }

L_80014A2C:
    c.A0 = 0x801C0000u;
    c.A0 = c.A0 + 0x3080u;
    c.RA = 0x80014A38u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001DD3Cu);
    // The status comes from 0x8001D68C(S5+764), and 504 is set to 1 before that call.
    c.A0 = c.S5 + 764u;
    c.V0 = 1u;
    m.WriteU32(c.S5 + 504u, c.V0);
    c.RA = 0x80014A48u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001D68Cu);
    c.A0 = 1u;
    m.WriteU32(c.S5 + 444u, c.V0);
    c.V0 = 3u;
    m.WriteU8(c.S5 + 452u, (byte)c.V0);
    c.V0 = 8u;
    m.WriteU32(c.S5 + 448u, 0u);
    m.WriteU16(c.S5 + 412u, (ushort)c.V0);
    goto L_callCommon;

L_80014A68:
    c.A0 = c.S5 + 804u;
    c.S0 = 0x801C0000u;
    c.S0 = c.S0 + 0x3080u;
    c.S1 = c.S5 + 764u;
    c.RA = 0x80014A7Cu;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001A454u);
    // The result of 0x8001A454 is stored at 0x801C3090 (16 past 0x801C3080) before 0x8001DDAC is
    // called with 0x801C3080.
    m.WriteU32(c.S0 + 16u, c.V0);
    c.A0 = c.S0;
    c.RA = 0x80014A88u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001DDACu);
    c.S4 = c.V0;
    c.A0 = 1u;
    // A zero from 0x8001DDAC sets 504 to 1 and takes the status from 0x8001D68C instead.
    if (c.S4 == 0u) {
        c.V0 = 1u;
        m.WriteU32(c.S5 + 504u, c.V0);
        c.A0 = c.S1;
        c.RA = 0x80014AA4u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001D68Cu);
        c.S4 = c.V0;
        c.A0 = 1u;
    }
    c.V0 = 3u;
    m.WriteU8(c.S5 + 452u, (byte)c.V0);
    c.V0 = 8u;
    m.WriteU32(c.S5 + 444u, c.S4);
    m.WriteU32(c.S5 + 448u, 0u);
    m.WriteU16(c.S5 + 412u, (ushort)c.V0);
    goto L_callCommon;

L_80014AC8:
    c.S0 = 1u;
    m.WriteU32(c.S5 + 504u, c.S0);
    c.A0 = 0x801C0000u;
    c.A0 = c.A0 + 0x3080u;
    c.RA = 0x80014ADCu;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001DCD0u);
    // The result of 0x8001DCD0 picks the helper: nonzero uses 0x8001D680 and sets 448 to 1, zero
    // uses 0x8001D68C and sets 448 to 0. V0 is 8 after either branch, so the shared write to 412
    // stores 8.
    if (c.V0 != 0u) {
        c.A0 = c.S5 + 764u;
        c.RA = 0x80014AECu;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001D680u);
        m.WriteU32(c.S5 + 444u, c.V0);
        c.V0 = 3u;
        m.WriteU8(c.S5 + 452u, (byte)c.V0);
        c.V0 = 8u;
        m.WriteU32(c.S5 + 448u, c.S0);
    } else {
        c.A0 = c.S5 + 764u;
        c.RA = 0x80014B0Cu;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001D68Cu);
        m.WriteU32(c.S5 + 444u, c.V0);
        c.V0 = 3u;
        m.WriteU8(c.S5 + 452u, (byte)c.V0);
        c.V0 = 8u;
        m.WriteU32(c.S5 + 448u, 0u);
    }
    m.WriteU16(c.S5 + 412u, (ushort)c.V0);
    c.A0 = 1u;
    goto L_callCommon;

L_80014B2C:
    c.A0 = c.S5 + 764u;
    c.RA = 0x80014B34u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001D68Cu);
    c.A0 = 1u;
    m.WriteU32(c.S5 + 444u, c.V0);
    // Here 448 is set to 1, unlike the common pattern.
    c.V0 = c.A0;
    m.WriteU32(c.S5 + 448u, c.V0);
    c.V0 = 3u;
    m.WriteU8(c.S5 + 452u, (byte)c.V0);
    c.V0 = 8u;
    m.WriteU16(c.S5 + 412u, (ushort)c.V0);
    goto L_callCommon;

L_80014B58:
    c.RA = 0x80014B60u;
    // Calls 0x80014348 with 3 as its second argument instead of 1, and sets 412 to 4 without
    // writing a status.
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80017530u);
    c.S3 = c.V0;
    c.A0 = c.S5;
    c.A1 = 3u;
    c.A2 = c.S3;
    c.A3 = c.A2;
    c.V0 = 0xFFFFFFFFu;
    m.WriteU32(c.SP + 16u, 0u);
    m.WriteU32(c.SP + 20u, c.V0);
    m.WriteU32(c.SP + 24u, 0u);
    m.WriteU32(c.SP + 28u, 0u);
    m.WriteU32(c.SP + 32u, c.V0);
    c.RA = 0x80014B90u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80014348u);
    c.A0 = 1u;
    c.V0 = 4u;
    m.WriteU16(c.S5 + 412u, (ushort)c.V0);
    goto L_callCommon;

L_80014BA0:
    c.A0 = 0x801C0000u;
    c.T0 = m.ReadU32(c.SP + 92u);
    c.A0 = c.A0 + 0x3080u;
    // S3 is the word at A1+16; this handler exits directly, so 0x80060840 is not called even if S2
    // is still 1.
    c.S3 = m.ReadU32(c.T0 + 16u);
    c.A2 = 0u;
    c.A1 = c.S3;
    c.RA = 0x80014BBCu;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001DAA8u);
    c.A0 = c.S5;
    c.A1 = 1u;
    c.A2 = c.S3;
    c.A3 = c.A2;
    c.V0 = 0xFFFFFFFFu;
    m.WriteU32(c.SP + 16u, 0u);
    m.WriteU32(c.SP + 20u, c.V0);
    m.WriteU32(c.SP + 24u, 0u);
    m.WriteU32(c.SP + 28u, 0u);
    m.WriteU32(c.SP + 32u, c.V0);
    c.RA = 0x80014BE8u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80014348u);
    goto L_80014E2C;

L_80014BF0:
    c.V0 = 0x800B0000u;
    c.S0 = 0x801C0000u;
    c.S0 = c.S0 + 0x3080u;
    // Passes the index halfword at 0x800A8D62 to 0x8001DA38; the status comes from 0x8001DFEC and
    // 504 is cleared.
    c.A1 = (uint)(short)m.ReadU16(c.V0 - 0x729Eu);
    c.A0 = c.S0;
    c.RA = 0x80014C08u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001DA38u);
    c.A0 = c.S0;
    c.RA = 0x80014C10u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001DFECu);
    c.A0 = 1u;
    m.WriteU32(c.S5 + 444u, c.V0);
    c.V0 = 3u;
    m.WriteU8(c.S5 + 452u, (byte)c.V0);
    c.V0 = 8u;
    m.WriteU32(c.S5 + 504u, 0u);
    m.WriteU32(c.S5 + 448u, 0u);
    m.WriteU16(c.S5 + 412u, (ushort)c.V0);
    goto L_callCommon;

L_80014C34:
    c.V0 = 0x800B0000u;
    c.S0 = 0x801C0000u;
    c.S0 = c.S0 + 0x3080u;
    // Same as the previous handler but calls 0x8001DA98.
    c.A1 = (uint)(short)m.ReadU16(c.V0 - 0x729Eu);
    c.A0 = c.S0;
    c.RA = 0x80014C4Cu;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001DA98u);
    c.A0 = c.S0;
    c.RA = 0x80014C54u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001DFECu);
    c.A0 = 1u;
    m.WriteU32(c.S5 + 444u, c.V0);
    c.V0 = 3u;
    m.WriteU8(c.S5 + 452u, (byte)c.V0);
    c.V0 = 8u;
    m.WriteU32(c.S5 + 504u, 0u);
    m.WriteU32(c.S5 + 448u, 0u);
    m.WriteU16(c.S5 + 412u, (ushort)c.V0);
    goto L_callCommon;

L_80014C78:
    c.RA = 0x80014C80u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80018274u);
    taken = c.V0 == 0u;
    c.V0 = c.S7 << 2;
    // Goes on only when 0x80018274 returns nonzero and halfword +166 of base + 164*S7 is nonzero;
    // otherwise it ends with the zero call.
    if (taken) { goto L_callWithZero; }
    c.V0 = c.V0 + c.S7;
    c.V0 = c.V0 << 3;
    c.V0 = c.V0 + c.S7;
    c.V0 = c.V0 << 2;
    c.T0 = 0x801D0000u;
    c.T0 = c.T0 - 0x2AACu;
    c.V0 = c.V0 + c.T0;
    c.V0 = (uint)m.ReadU16(c.V0 + 166u);
    taken = c.V0 == 0u;
    c.T0 = 0x801D0000u;
    if (taken) { goto L_callWithZero; }
    c.T0 = c.T0 - 0x2AACu;
    c.V0 = m.ReadU32(c.T0 + 16404u);
    c.A0 = c.S5 + 764u;
    // Subtracts 50 from the word at base+16404 (120 becomes 70), sets state 462 to 3 and calls
    // 0x8001D104(S5+764) without writing a status.
    c.V0 = c.V0 - 50u;
    m.WriteU32(c.T0 + 16404u, c.V0);
    c.V0 = 3u;
    m.WriteU16(c.S5 + 462u, (ushort)c.V0);
    c.RA = 0x80014CD4u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001D104u);
    c.A0 = 1u;
    goto L_callCommon;

L_80014CDC:
    c.A0 = c.S5 + 764u;
    c.RA = 0x80014CE4u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001D698u);
    c.S4 = c.V0;
    c.A0 = 1u;
    // A zero from 0x8001D698 ends with the zero call instead of a status write.
    if (c.S4 == 0u) { goto L_callWithZero; }
    c.V0 = 3u;
    m.WriteU8(c.S5 + 452u, (byte)c.V0);
    c.V0 = 8u;
    m.WriteU32(c.S5 + 444u, c.S4);
    m.WriteU32(c.S5 + 448u, 0u);
    m.WriteU16(c.S5 + 412u, (ushort)c.V0);
    goto L_callCommon;

L_80014D0C:
    c.V1 = 0x801F0000u;
    c.V1 = c.V1 - 0xA10u;
    c.A0 = c.S5 + 764u;
    // Same block fill as L_storeResult but with value 0, then exits without calling 0x80060840.
    m.WriteU8(c.V1 + 5u, (byte)0);
    c.V0 = m.ReadU32(c.A0 + 4u);
    m.WriteU32(c.V1 + 8u, c.V0);
    c.V0 = (uint)(short)m.ReadU16(c.A0 + 1360u);
    m.WriteU16(c.V1 + 12u, (ushort)c.V0);
    c.V0 = 1u;
    m.WriteU8(c.S5 + 113u, (byte)c.V0);
    goto L_80014E2C;

L_80014D40:
    c.A0 = 0x801C0000u;
    c.A0 = c.A0 + 0x3080u;
    c.RA = 0x80014D4Cu;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001DFECu);
    c.S4 = c.V0;
    c.A0 = 1u;
    // A zero from 0x8001DFEC means no status write and a zero call; a nonzero value becomes the
    // status and 504 is cleared.
    if (c.S4 == 0u) { goto L_callWithZero; }
    c.V0 = 3u;
    m.WriteU8(c.S5 + 452u, (byte)c.V0);
    c.V0 = 8u;
    m.WriteU32(c.S5 + 504u, 0u);
    m.WriteU32(c.S5 + 444u, c.S4);
    m.WriteU32(c.S5 + 448u, 0u);
    m.WriteU16(c.S5 + 412u, (ushort)c.V0);
    goto L_callCommon;

// Fixed status 0x8000002E.
L_80014D78:
    c.S4 = 0x80000000u;
    c.S4 = c.S4 | 46u;
    c.A0 = 1u;
    c.V0 = 3u;
    m.WriteU8(c.S5 + 452u, (byte)c.V0);
    c.V0 = 8u;
    m.WriteU32(c.S5 + 444u, c.S4);
    m.WriteU32(c.S5 + 448u, 0u);
    m.WriteU16(c.S5 + 412u, (ushort)c.V0);
    goto L_callCommon;

L_80014DA0:
    c.T0 = m.ReadU32(c.SP + 96u);
    c.A1 = 1u;
    c.A0 = c.S5 + 804u;
    // The caller's third argument, saved at SP+96, picks the second argument: 1 when it is
    // nonzero, -1 (0xFFFFFFFF) when it is zero.
    if (c.T0 == 0u) { c.A1 = 0xFFFFFFFFu; }
    c.RA = 0x80014DC8u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001A530u);
    c.A0 = 1u;
    goto L_callCommon;

// Also the target for codes outside the table. The unsigned test FP - 20 < 51 accepts FP from 20
// to 70; for example FP = 48 gives 28, which is passed to 0x8001DB24 before 0x8001DFEC supplies
// the status.
L_80014DD0:
    c.A1 = c.FP - 20u;
    c.V0 = (c.A1 < 51u) ? 1u : 0u;
    c.S0 = 0x801C0000u;
    if (c.V0 != 0u) {
        c.S0 = c.S0 + 0x3080u;
        c.A0 = c.S0;
        c.RA = 0x80014DECu;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001DB24u);
        c.A0 = c.S0;
        c.RA = 0x80014DF4u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001DFECu);
        c.A0 = 1u;
        m.WriteU32(c.S5 + 444u, c.V0);
        c.V0 = 3u;
        m.WriteU8(c.S5 + 452u, (byte)c.V0);
        c.V0 = 8u;
        m.WriteU32(c.S5 + 504u, 0u);
        m.WriteU32(c.S5 + 448u, 0u);
        m.WriteU16(c.S5 + 412u, (ushort)c.V0);
        goto L_callCommon;
    }
    // The only place the return value is cleared, so these codes return 0; they call 0x80060840
    // with 0 only if no earlier step cleared S2.
    m.WriteU32(c.SP + 44u, 0u);
    if (c.S2 == 0u) { goto L_80014E2C; }

// Entry for paths that end with 0x80060840(0); L_callCommon expects A0 to be set already, usually
// to 1.
L_callWithZero:
    c.A0 = 0u;

L_callCommon:
    c.RA = 0x80014E2Cu;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060840u);

L_80014E2C:
    c.V0 = m.ReadU32(c.SP + 44u);
    c.RA = m.ReadU32(c.SP + 84u);
    c.FP = m.ReadU32(c.SP + 80u);
    c.S7 = m.ReadU32(c.SP + 76u);
    c.S6 = m.ReadU32(c.SP + 72u);
    c.S5 = m.ReadU32(c.SP + 68u);
    c.S4 = m.ReadU32(c.SP + 64u);
    c.S3 = m.ReadU32(c.SP + 60u);
    c.S2 = m.ReadU32(c.SP + 56u);
    c.S1 = m.ReadU32(c.SP + 52u);
    c.S0 = m.ReadU32(c.SP + 48u);
    c.SP = c.SP + 88u;
}
}
