/*
 * Updates a per-object selection byte from the low two bits of a flag word, advances two small
 * wraparound counters, then acts on a state byte. State 0, and state 2 in some cases, looks up a
 * record through a call, stores a scaled position value into a global word and dispatches on the
 * record's low four type bits. State 1, and state 2 with S3 set, makes a single reset call
 * instead. The object base is in S2, the flag word in S0, and each method ends by restoring S0 to
 * S3 and RA and popping a 40-byte frame it never allocates, so it must be entered with that frame
 * already set up. func_80010B8C and func_80010BA0 enter the same logic part-way, at the decrement
 * and increment steps.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>
    /// Full entry: reads the current value from an object slot chosen by S2+268 and may step it up
    /// or down before running the shared counter, state and dispatch logic. A0 and A1 must be
    /// loaded before the call; A1 is the upper bound for the stepping.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010B48(CpuContext c, IMemory m) {
        c.V0 = unchecked((uint)m.ReadU8(c.S2 + 268));
        // Turns the index into a byte offset of index times 2880: idx*3, then times 15 (shift 4
        // minus one copy), then shift 6. Index 2 gives 6, 90, then 5760.
        c.A0 = unchecked(c.A0 - 27392); c.V1 = unchecked(c.V0 << 1); c.V1 = unchecked((uint)(c.V1 + c.V0)); c.V0 = unchecked(c.V1 << 4); c.V0 = unchecked((uint)(c.V0 - c.V1)); c.V0 = unchecked(c.V0 << 6); c.A0 = unchecked((uint)(c.A0 + c.V0));
        // The value is read as a signed byte. Bit 0 of S0 alone selects decrement; bit 1 alone
        // selects increment; 0 or 3 leaves the value and skips the call.
        c.V1 = unchecked((uint)(c.S0 & 3)); c.V0 = 1; c.A0 = unchecked((uint)(sbyte)m.ReadU8(c.A0 + 2308));
        bool select = true;
        if (c.V1 == c.V0) {
            // Decrementing to 0 wraps around to the bound in A1, so the value stays in 1..A1.
            c.V0 = 2; c.A0 = unchecked(c.A0 - 1); if (c.A0 == 0) {c.A0 = c.A1;}
        }
        else
        {c.V0 = 2;
            if (c.V1 == c.V0) {
                c.V0 = unchecked((uint)(c.S0 & 1024)); c.A0 = unchecked(c.A0 + 1);
                // Signed compare: going past A1 wraps to 1. With A1 = 4 and a value of 4, the step
                // gives 5, 4 < 5, so A0 becomes 1.
                c.V0 = unchecked((uint)((int)c.A1 < (int)c.A0 ? 1 : 0)); if (c.V0 != 0) {c.A0 = 1;}
            }
            else
            {c.V0 = unchecked((uint)(c.S0 & 1024)); select = false;}
        }
        // Passes the stepped value in A0 to 2147551612 and stores the low byte of its V0 result
        // back as the selection index. V0 is then reloaded with bit 1024 of S0 for the counter
        // test.
        if (select) {c.RA = 2147552188; Dispatcher.Call(c, m, 2147551612); m.WriteU8((uint)(c.S2+268),unchecked((byte)c.V0)); c.V0 = unchecked((uint)(c.S0 & 1024));}
        // When bit 1024 is set, the byte at S2+262 steps through 0..8: reaching 9 writes 0
        // instead.
        if (c.V0 == 0) {c.V1 = unchecked((uint)(9)); c.V0 = unchecked((uint)(c.S0 & 512));} else
        {c.V1 = unchecked((uint)(9)); c.V0 = unchecked((uint)m.ReadU8(c.S2 + 262)); c.V0 = unchecked(c.V0 + 1); m.WriteU8((uint)(c.S2+262),unchecked((byte)c.V0)); c.V0 = (uint)(c.V0 & 255); if (c.V0 != c.V1) {c.V0 = unchecked((uint)(c.S0 & 512));}
        else
        {c.V0 = unchecked((uint)(c.S0 & 512)); m.WriteU8(c.S2 + 262, 0);}}
        // Bit 512 drives a second counter at S2+263 that cycles 0, 1, 2 and resets on reaching 3.
        if (c.V0 == 0) {c.V1 = unchecked((uint)(3));} else
        {c.V1 = unchecked((uint)(3)); c.V0 = unchecked((uint)m.ReadU8(c.S2 + 263)); c.V0 = unchecked(c.V0 + 1); m.WriteU8((uint)(c.S2+263),unchecked((byte)c.V0)); c.V0 = (uint)(c.V0 & 255); if (c.V0 == c.V1) {
                m.WriteU8(c.S2 + 263, 0);}}
        // The byte at S2+261 is a state code. State 1 goes straight to the reset call, state 0
        // runs the body, and codes above 2 do neither.
        c.V1 = unchecked((uint)m.ReadU8(c.S2 + 261)); c.A0 = 1;
        bool runBody = false;
        bool runReset = false;
        if (c.V1 == c.A0) {c.V0 = unchecked((uint)((int)c.V1 < 2 ? 1 : 0)); runReset = true;}
        else
        {c.V0 = unchecked((uint)((int)c.V1 < 2 ? 1 : 0)); if (c.V0 != 0) {c.A1 = unchecked(2148204544); runBody = c.V1 == 0;}
        else
        {c.V0 = 2;
        if (c.V1 == c.V0) {
            // In state 2 a nonzero S1 clears the state to 0 and runs the body. Otherwise a nonzero
            // S3 takes the reset path.
            if (c.S1 != 0) {m.WriteU8(c.S2 + 261, 0); c.A1 = unchecked(2148204544); runBody = true;}
            else if (c.S3 != 0) {runReset = true;}
            else
            {c.V0 = unchecked((uint)m.ReadU8(c.S2 + 259)); c.A1 = unchecked(2148204544);
                // With S2+259 clear, the index is forced to 0 when the global signed byte equals 1
                // and to 1 otherwise, before the body reads it again.
                if (c.V0 == 0) {c.V0 = unchecked(2148204544); c.V0 = unchecked((uint)(sbyte)m.ReadU8(c.V0 - 25084)); if (c.V0 == c.A0) {m.WriteU8(c.S2 + 268, 0);}
                else
                {m.WriteU8(c.S2 + 268, unchecked((byte)c.A0));}}
                runBody = true;}}}}
        if (runBody) {
        // S3 becomes a global block base. The fresh index is scaled by 2880 again to find the
        // object's slot, and the halfword and word at slot+392+1588/1584 are passed with the
        // block's word at +28 to 2147555268.
        c.A1 = unchecked(c.A1 - 27392); c.V0 = unchecked((uint)(46388)); c.S3 = unchecked((uint)(c.A1 + c.V0)); c.V0 = unchecked((uint)m.ReadU8(c.S2 + 268)); c.A0 = unchecked(m.ReadU32(c.S3 + 28)); c.V1 = unchecked(c.V0 << 1); c.V1 = unchecked((uint)(c.V1 + c.V0)); c.V0 = unchecked(c.V1 << 4); c.V0 = unchecked((uint)(c.V0 - c.V1)); c.V0 = unchecked(c.V0 << 6); c.A1 = unchecked((uint)(c.A1 + c.V0)); c.S0 = unchecked(c.A1 + 392); c.A1 = unchecked((uint)(short)m.ReadU16(c.S0 + 1588)); c.A2 = unchecked(m.ReadU32(c.S0 + 1584)); c.RA = 2147552472; Dispatcher.Call(c, m, 2147555268);
        c.S1 = c.V0;
        // A zero result from the lookup means no record, so only 2147549912 is called with the
        // object and nothing else in the body runs.
        if (c.S1 == 0){c.A0 = c.S2; c.RA = 2147552492; Dispatcher.Call(c, m, 2147549912);}
        else
        {c.A2 = unchecked(m.ReadU32(c.S0 + 1584)); c.T0 = unchecked(m.ReadU32(c.S1 + 12)); c.A0 = unchecked(m.ReadU32(c.S1 + 8)); c.V0 = unchecked(m.ReadU32(c.S3 + 16)); c.V1 = unchecked((uint)((int)c.T0 < (int)c.A0 ? 1 : 0)); c.A1 = unchecked(m.ReadU32(c.V0)); if (c.V1 == 0) {c.V0 = unchecked((uint)((int)c.A2 < (int)c.A0 ? 1 : 0));}
        else
        {c.V0 = unchecked((uint)((int)c.A2 < (int)c.A0 ? 1 : 0)); c.T0 = unchecked((uint)(c.T0 + c.A1));}
        // The record's start (+8) and end (+12) and the current position (slot word) live on a
        // ring whose length is read through the block pointer at +16. A value below start gets the
        // length added. Start 90, end 10, current 95, length 100 gives span 20 and offset 5.
        if (c.V0 != 0) {c.A2 = unchecked((uint)(c.A2 + c.A1));}
        c.T0 = unchecked((uint)(c.T0 - c.A0)); c.A2 = unchecked((uint)(c.A2 - c.A0));
        // A zero span stores 0 in the global word and skips the call, so the call never gets a
        // zero second argument.
        if (c.T0 == 0) {c.S0 = unchecked(2148204544); m.WriteU32(c.S0 - 29332,0);}
        else
        {c.S0 = unchecked(2148204544); c.A0 = c.A2; c.A1 = unchecked((uint)((int)c.A2 >> 31)); c.A2 = c.T0; c.A3 = unchecked((uint)((int)c.T0 >> 31)); c.A1 = unchecked(c.A1 << 12); c.V0 = unchecked(c.A0 >> 20); c.A1 = unchecked((uint)(c.A1 | c.V0)); c.A0 = unchecked(c.A0 << 12); c.RA = 2147552600; Dispatcher.Call(c, m, 2148032644); m.WriteU32(c.S0 - 29332,c.V0);}
        // The record's first halfword is copied to S2+256 whole, while only its low four bits pick
        // the handler.
        c.V0 = unchecked((uint)m.ReadU16(c.S1));
        c.V1 = unchecked((uint)(c.V0 & 15));
        m.WriteU16(c.S2 + 256, unchecked((ushort)c.V0));
        c.V0 = 1;
        // Types 0 to 3 each call their own handler with the object in A0 and the record in A1.
        // Types 4 to 15 call nothing.
        if (c.V1 == c.V0) {c.V0 = unchecked((uint)((int)c.V1 < 2 ? 1 : 0));
            c.A0 = c.S2; c.A1 = c.S1; c.RA = 2147552720; Dispatcher.Call(c, m, 2147553988);}
        else
        {c.V0 = unchecked((uint)((int)c.V1 < 2 ? 1 : 0));
        if (c.V0 != 0) {c.A0 = c.S2;
            if (c.V1 == 0) {c.A1 = c.S1; c.RA = 2147552700; Dispatcher.Call(c, m, 2147553704);}}
        else
        {c.V0 = 2;
        if (c.V1 == c.V0) {c.V0 = 3; c.A0 = c.S2; c.A1 = c.S1; c.RA = 2147552740; Dispatcher.Call(c, m, 2147554168);}
        else
        {c.V0 = 3; c.A0 = c.S2;
            if (c.V1 == c.V0) {c.A1 = c.S1; c.RA = 2147552756; Dispatcher.Call(c, m, 2147554664);}}}}
        }}
        // Reset path: passes only the object pointer to 2147555076.
        if (runReset) {c.A0 = c.S2; c.RA = 2147552772; Dispatcher.Call(c, m, 2147555076);}
        // Restores the saved registers in the caller's expected layout: RA at SP+32 down to S0 at
        // SP+16.
        c.RA = m.ReadU32(c.SP + 32);c.S3 = m.ReadU32(c.SP + 28);c.S2 = m.ReadU32(c.SP + 24);c.S1 = m.ReadU32(c.SP + 20);c.S0 = m.ReadU32(c.SP + 16);c.SP = unchecked(c.SP + 40);
        return;
    }

    /// <summary>
    /// Entry at the decrement step. A0 must already hold the signed current value and A1 the bound,
    /// because the read of S2+268 and the S0 &amp; 3 test are skipped.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010B8C(CpuContext c, IMemory m)
    {
        // Same wrap as the full entry: 1 steps to 0, which becomes A1, then the stepped value is
        // stored as the new index.
        c.A0 = unchecked(c.A0 - 1); if (c.A0 == 0) {c.A0 = c.A1;} c.RA = 2147552188; Dispatcher.Call(c, m, 2147551612); m.WriteU8(c.S2 + 268, unchecked((byte)c.V0)); c.V0 = unchecked((uint)(c.S0 & 1024));
        if (c.V0 == 0) { c.V1 = unchecked((uint)(9)); c.V0 = unchecked((uint)(c.S0 & 512)); }
        else
        {
            c.V1 = unchecked((uint)(9)); c.V0 = unchecked((uint)m.ReadU8(c.S2 + 262)); c.V0 = unchecked(c.V0 + 1); m.WriteU8(c.S2 + 262, unchecked((byte)c.V0)); c.V0 = (uint)(c.V0 & 255); if (c.V0 != c.V1) { c.V0 = unchecked((uint)(c.S0 & 512)); }
            else
            { c.V0 = unchecked((uint)(c.S0 & 512)); m.WriteU8(c.S2 + 262, 0); }
        }
        // Bit 512 of S0 still holds the original flag word here, because S0 is only overwritten
        // later inside the body.
        if (c.V0 == 0) { c.V1 = unchecked((uint)(3)); } else
        { c.V1 = unchecked((uint)(3)); c.V0 = unchecked((uint)m.ReadU8(c.S2 + 263)); c.V0 = unchecked(c.V0 + 1); m.WriteU8(c.S2 + 263, unchecked((byte)c.V0)); c.V0 = (uint)(c.V0 & 255); if (c.V0 == c.V1) {
                m.WriteU8(c.S2 + 263, 0);
            }
        }
        c.V1 = unchecked((uint)m.ReadU8(c.S2 + 261)); c.A0 = 1;
        bool runBody = false;
        bool runReset = false;
        if (c.V1 == c.A0) { c.V0 = unchecked((uint)((int)c.V1 < 2 ? 1 : 0)); runReset = true; }
        else
        {
            c.V0 = unchecked((uint)((int)c.V1 < 2 ? 1 : 0)); if (c.V0 != 0) {
                c.A1 = unchecked(2148204544); runBody = c.V1 == 0;
            }
            else
            {
                c.V0 = 2;
                if (c.V1 == c.V0)
                {
                    // S1 and S3 keep the values the caller supplied until the body reuses them, so
                    // the state-2 choice depends on register state at entry.
                    if (c.S1 != 0) { m.WriteU8(c.S2 + 261, 0); c.A1 = unchecked(2148204544); runBody = true; }
                    else if (c.S3 != 0) { runReset = true; }
                    else
                    {
                        c.V0 = unchecked((uint)m.ReadU8(c.S2 + 259)); c.A1 = unchecked(2148204544);
                        if (c.V0 == 0)
                        {
                            c.V0 = unchecked(2148204544); c.V0 = unchecked((uint)(sbyte)m.ReadU8(c.V0 - 25084)); if (c.V0 == c.A0) { m.WriteU8(c.S2 + 268, 0); }
                            else
                            { m.WriteU8(c.S2 + 268, unchecked((byte)c.A0)); }
                        }
                        runBody = true;
                    }
                }
            }
        }
        if (runBody)
        {
            // The slot base is rebuilt from the index just written at S2+268, not from anything
            // computed on entry.
            c.A1 = unchecked(c.A1 - 27392); c.V0 = unchecked((uint)(46388)); c.S3 = unchecked((uint)(c.A1 + c.V0)); c.V0 = unchecked((uint)m.ReadU8(c.S2 + 268)); c.A0 = unchecked(m.ReadU32(c.S3 + 28)); c.V1 = unchecked(c.V0 << 1); c.V1 = unchecked((uint)(c.V1 + c.V0)); c.V0 = unchecked(c.V1 << 4); c.V0 = unchecked((uint)(c.V0 - c.V1)); c.V0 = unchecked(c.V0 << 6); c.A1 = unchecked((uint)(c.A1 + c.V0)); c.S0 = unchecked(c.A1 + 392); c.A1 = unchecked((uint)(short)m.ReadU16(c.S0 + 1588)); c.A2 = unchecked(m.ReadU32(c.S0 + 1584)); c.RA = 2147552472; Dispatcher.Call(c, m, 2147555268);
            c.S1 = c.V0;
            if (c.S1 == 0) { c.A0 = c.S2; c.RA = 2147552492; Dispatcher.Call(c, m, 2147549912); }
            else
            { c.A2 = unchecked(m.ReadU32(c.S0 + 1584)); c.T0 = unchecked(m.ReadU32(c.S1 + 12)); c.A0 = unchecked(m.ReadU32(c.S1 + 8)); c.V0 = unchecked(m.ReadU32(c.S3 + 16)); c.V1 = unchecked((uint)((int)c.T0 < (int)c.A0 ? 1 : 0)); c.A1 = unchecked(m.ReadU32(c.V0)); if (c.V1 == 0) { c.V0 = unchecked((uint)((int)c.A2 < (int)c.A0 ? 1 : 0)); }
                else
                { c.V0 = unchecked((uint)((int)c.A2 < (int)c.A0 ? 1 : 0)); c.T0 = unchecked((uint)(c.T0 + c.A1)); }
                if (c.V0 != 0) { c.A2 = unchecked((uint)(c.A2 + c.A1)); }
                c.T0 = unchecked((uint)(c.T0 - c.A0)); c.A2 = unchecked((uint)(c.A2 - c.A0));
                // The global word at 2148204544-29332 receives 0 for an empty span, or the low
                // result word of 2148032644 otherwise.
                if (c.T0 == 0) { c.S0 = unchecked(2148204544); m.WriteU32(c.S0 - 29332, 0); }
                else
                { c.S0 = unchecked(2148204544); c.A0 = c.A2; c.A1 = unchecked((uint)((int)c.A2 >> 31)); c.A2 = c.T0; c.A3 = unchecked((uint)((int)c.T0 >> 31)); c.A1 = unchecked(c.A1 << 12); c.V0 = unchecked(c.A0 >> 20); c.A1 = unchecked((uint)(c.A1 | c.V0)); c.A0 = unchecked(c.A0 << 12); c.RA = 2147552600; Dispatcher.Call(c, m, 2148032644); m.WriteU32(c.S0 - 29332, c.V0);
                }
                c.V0 = unchecked((uint)m.ReadU16(c.S1));
                c.V1 = unchecked((uint)(c.V0 & 15));
                m.WriteU16(c.S2 + 256, unchecked((ushort)c.V0));
                c.V0 = 1;
                if (c.V1 == c.V0) { c.V0 = unchecked((uint)((int)c.V1 < 2 ? 1 : 0));
                    c.A0 = c.S2; c.A1 = c.S1; c.RA = 2147552720; Dispatcher.Call(c, m, 2147553988);
                }
                else
                {
                    c.V0 = unchecked((uint)((int)c.V1 < 2 ? 1 : 0));
                    if (c.V0 != 0) {
                        c.A0 = c.S2;
                        if (c.V1 == 0) { c.A1 = c.S1; c.RA = 2147552700; Dispatcher.Call(c, m, 2147553704); }
                    }
                    else
                    {
                        c.V0 = 2;
                        if (c.V1 == c.V0) { c.V0 = 3; c.A0 = c.S2; c.A1 = c.S1; c.RA = 2147552740; Dispatcher.Call(c, m, 2147554168); }
                        else
                        {
                            c.V0 = 3; c.A0 = c.S2;
                            if (c.V1 == c.V0) { c.A1 = c.S1; c.RA = 2147552756; Dispatcher.Call(c, m, 2147554664); }
                        }
                    }
                }
            }
        }
        // Reset and body never both run, because every path sets at most one of the two flags.
        if (runReset) { c.A0 = c.S2; c.RA = 2147552772; Dispatcher.Call(c, m, 2147555076); }
        c.RA = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = unchecked(c.SP + 40);
        return;
    }

    /// <summary>
    /// Entry at the increment step. A0 holds the current value and A1 the inclusive upper bound;
    /// the rest matches the other two methods.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010BA0(CpuContext c, IMemory m) {
        c.A0 = unchecked(c.A0 + 1);
        // Signed compare, so a negative A1 makes every stepped value wrap to 1.
        c.V0 = unchecked((uint)((int)c.A1 < (int)c.A0 ? 1 : 0));
        if (c.V0 != 0) {c.A0 = 1;}
        c.RA = 2147552188;
        Dispatcher.Call(c, m, 2147551612);
        m.WriteU8(c.S2 + 268, unchecked((byte)c.V0));
        c.V0 = unchecked((uint)(c.S0 & 1024));
        if (c.V0 == 0) {c.V1 = unchecked((uint)(9)); c.V0 = unchecked((uint)(c.S0 & 512)); }
        else
        {
            c.V1 = unchecked((uint)(9));
            c.V0 = unchecked((uint)m.ReadU8(c.S2 + 262));
            c.V0 = unchecked(c.V0 + 1);
            m.WriteU8(c.S2 + 262, unchecked((byte)c.V0));
            c.V0 = (uint)(c.V0 & 255);
            // The counter is compared after masking to a byte, so a stored 255 steps to 0 and
            // continues from there.
            if (c.V0 != c.V1) {c.V0 = unchecked((uint)(c.S0 & 512));}
            else
            {c.V0 = unchecked((uint)(c.S0 & 512)); m.WriteU8(c.S2 + 262, 0);}
        }
        if (c.V0 == 0) { c.V1 = unchecked((uint)(3)); } else
        {
            c.V1 = unchecked((uint)(3));
            c.V0 = unchecked((uint)m.ReadU8(c.S2 + 263));
            c.V0 = unchecked(c.V0 + 1);
            m.WriteU8(c.S2 + 263, unchecked((byte)c.V0));
            c.V0 = (uint)(c.V0 & 255);
            if (c.V0 == c.V1) {
                m.WriteU8(c.S2 + 263, 0);
            }
        }
        c.V1 = unchecked((uint)m.ReadU8(c.S2 + 261));
        c.A0 = 1;
        bool runBody = false;
        bool runReset = false;
        // V0 is loaded here only for the compare that follows; the state byte alone decides which
        // flag is set.
        if (c.V1 == c.A0) {c.V0 = unchecked((uint)((int)c.V1 < 2 ? 1 : 0)); runReset = true;}
        else
        {
            c.V0 = unchecked((uint)((int)c.V1 < 2 ? 1 : 0));
            if (c.V0 != 0) {
                c.A1 = unchecked(2148204544);
                runBody = c.V1 == 0;}
            else
            {
                c.V0 = 2;
                if (c.V1 == c.V0)
                {
                    if (c.S1 != 0) {m.WriteU8(c.S2 + 261, 0); c.A1 = unchecked(2148204544); runBody = true;}
                    else if (c.S3 != 0) {runReset = true;}
                    else
                    { c.V0 = unchecked((uint)m.ReadU8(c.S2 + 259));
                        c.A1 = unchecked(2148204544);
                        if (c.V0 == 0)
                        {c.V0 = unchecked(2148204544); c.V0 = unchecked((uint)(sbyte)m.ReadU8(c.V0 - 25084));
                            // The global byte is sign-extended, so only a stored value of exactly
                            // 1 selects index 0.
                            if (c.V0 == c.A0) {m.WriteU8(c.S2 + 268, 0);}
                            else
                            {m.WriteU8(c.S2 + 268, unchecked((byte)c.A0));}}
                        runBody = true;}
                }
            }
        }
        if (runBody)
        {
            c.A1 = unchecked(c.A1 - 27392);
            c.V0 = unchecked((uint)(46388));
            c.S3 = unchecked((uint)(c.A1 + c.V0));
            c.V0 = unchecked((uint)m.ReadU8(c.S2 + 268));
            c.A0 = unchecked(m.ReadU32(c.S3 + 28));
            c.V1 = unchecked(c.V0 << 1);
            c.V1 = unchecked((uint)(c.V1 + c.V0));
            c.V0 = unchecked(c.V1 << 4);
            c.V0 = unchecked((uint)(c.V0 - c.V1));
            c.V0 = unchecked(c.V0 << 6);
            c.A1 = unchecked((uint)(c.A1 + c.V0));
            c.S0 = unchecked(c.A1 + 392);
            // The halfword is sign-extended into A1, while the word at +1584 goes in A2 and is
            // read again after the call.
            c.A1 = unchecked((uint)(short)m.ReadU16(c.S0 + 1588));
            c.A2 = unchecked(m.ReadU32(c.S0 + 1584));
            c.RA = 2147552472;
            Dispatcher.Call(c, m, 2147555268);
            c.S1 = c.V0;
            if (c.S1 == 0){c.A0 = c.S2; c.RA = 2147552492; Dispatcher.Call(c, m, 2147549912);}
            else
            {c.A2 = unchecked(m.ReadU32(c.S0 + 1584));
                c.T0 = unchecked(m.ReadU32(c.S1 + 12));
                c.A0 = unchecked(m.ReadU32(c.S1 + 8));
                c.V0 = unchecked(m.ReadU32(c.S3 + 16));
                // Both comparisons are signed, so ring positions are treated as signed 32-bit
                // values.
                c.V1 = unchecked((uint)((int)c.T0 < (int)c.A0 ? 1 : 0));
                c.A1 = unchecked(m.ReadU32(c.V0));
                if (c.V1 == 0) {c.V0 = unchecked((uint)((int)c.A2 < (int)c.A0 ? 1 : 0));}
                else
                {c.V0 = unchecked((uint)((int)c.A2 < (int)c.A0 ? 1 : 0)); c.T0 = unchecked((uint)(c.T0 + c.A1));}
                if (c.V0 != 0) {c.A2 = unchecked((uint)(c.A2 + c.A1));}
                c.T0 = unchecked((uint)(c.T0 - c.A0));
                c.A2 = unchecked((uint)(c.A2 - c.A0));
                if (c.T0 == 0) {c.S0 = unchecked(2148204544); m.WriteU32(c.S0 - 29332,0);}
                else
                {c.S0 = unchecked(2148204544);
                    // Packs the offset, sign-extended to 64 bits and shifted left 12, into A1:A0,
                    // and the span, sign-extended, into A3:A2. An offset of 3 gives A0 = 12288 and
                    // A1 = 0. An offset of -1 gives A0 = 0xFFFFF000 and A1 = all ones.
                    c.A0 = c.A2; c.A1 = unchecked((uint)((int)c.A2 >> 31)); c.A2 = c.T0; c.A3 = unchecked((uint)((int)c.T0 >> 31)); c.A1 = unchecked(c.A1 << 12);
                    c.V0 = unchecked(c.A0 >> 20);
                    c.A1 = unchecked((uint)(c.A1 | c.V0));
                    c.A0 = unchecked(c.A0 << 12);
                    c.RA = 2147552600;
                    Dispatcher.Call(c, m, 2148032644);
                    m.WriteU32(c.S0 - 29332,c.V0);}
                // The type nibble is taken from the same halfword stored at S2+256, so handlers
                // see the object already updated.
                c.V0 = unchecked((uint)m.ReadU16(c.S1));c.V1 = unchecked((uint)(c.V0 & 15));m.WriteU16(c.S2 + 256,unchecked((ushort)c.V0));c.V0 = 1;if (c.V1 == c.V0) {c.V0 = unchecked((uint)((int)c.V1 < 2 ? 1 : 0));
                    c.A0 = c.S2; c.A1 = c.S1; c.RA = 2147552720; Dispatcher.Call(c, m, 2147553988);}
                else
                {c.V0 = unchecked((uint)((int)c.V1 < 2 ? 1 : 0));
                    if (c.V0 != 0) {c.A0 = c.S2;
                        if (c.V1 == 0) {c.A1 = c.S1; c.RA = 2147552700; Dispatcher.Call(c, m, 2147553704);}}
                    else
                    {c.V0 = 2;
                        // Type 2 goes to 2147554168. Type 3 is tested only after 2 fails, and the
                        // V0 = 3 load only serves that compare.
                        if (c.V1 == c.V0) {c.V0 = 3; c.A0 = c.S2; c.A1 = c.S1; c.RA = 2147552740; Dispatcher.Call(c, m, 2147554168);}
                        else
                        {c.V0 = 3; c.A0 = c.S2;
                            if (c.V1 == c.V0) {c.A1 = c.S1; c.RA = 2147552756; Dispatcher.Call(c, m, 2147554664);}}}}
            }
        }
        // The reset handler gets the object in A0; A1 and the other argument registers keep
        // whatever the earlier steps left.
        if (runReset) {c.A0 = c.S2; c.RA = 2147552772; Dispatcher.Call(c, m, 2147555076);}
        // Restoring S0 to S3 here hands the caller back its own values, undoing the body's reuse
        // of S0, S1 and S3.
        c.RA = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = unchecked(c.SP + 40);
        return;
    }

}
