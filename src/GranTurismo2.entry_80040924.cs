/*
 * Walks each pair of records in an array of fixed 0xb40-byte records, pairing every record only
 * with the ones before it. Two tables that use a row-of-5 layout decide whether a pair is skipped
 * and, if not, which record takes the "S6" role and which takes the "S7" role. For each remaining
 * pair it builds a small direction vector, combines fields of both records into one scalar, and
 * uses that scalar to shift word triples between the two records, add to halfword counters, set a
 * flag bit, and possibly adjust a second word triple. All values move through emulated CPU
 * registers and a 0x90-byte frame in IMemory. Loop counters and record pointers live in frame
 * slots or in S0–S7 and FP, so the Dispatcher.Call helper calls in between cannot lose them.
 * Irq.Poll is called between loop passes.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// A0 is the address of the first record and A1 is the record count. The outer index starts
        /// at 1 and the inner index at 0, so a count of 3 visits the pairs (1,0), (2,0) and (2,1).
        /// A count of 1 or less, compared signed, visits no pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80040924(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            (c.SP) = (uint)((c.SP) - (0x90));
            (c.T8) = (uint)(0x1);
            (c.T9) = (uint)((c.SP) + (0x28));
            // Frame slot 0x38 holds the outer index i. It starts at 1 because each record is
            // paired only with earlier ones.
            m.WriteU32((uint)((c.SP) + (0x38)), (uint)((c.T8)));
            (c.T8) = (uint)((c.SP) + (0x10));
            // Slot 0x48 points at three shorts at sp+0x28: x, y, and a third component that is
            // zeroed before use. This vector is rebuilt for every pair.
            m.WriteU32((uint)((c.SP) + (0x48)), (uint)((c.T9)));
            (c.T9) = (uint)((c.SP) + (0x20));
            // A0 and A1 go into the caller-reserved argument slots at sp+0x90 and sp+0x94, so the
            // loops can reload them after dispatched calls have reused the argument registers.
            m.WriteU32((uint)((c.SP) + (0x90)), ((c.A0)));
            // Slot 0x50 points at three words at sp+0x10, which are filled from the shared scalar.
            // Slot 0x4c, written just below, points at three shorts at sp+0x20.
            m.WriteU32((uint)((c.SP) + (0x50)), (uint)((c.T8)));
            (c.T8) = (uint)((c.A0) + (0xb40));
            m.WriteU32((uint)((c.SP) + (0x4c)), (uint)((c.T9)));
            (c.T9) = (uint)(0x5);
            // RA, FP and S0–S7 are saved at the top of the frame and restored before returning.
            // The body uses all of them to hold values across dispatched calls.
            m.WriteU32((uint)((c.SP) + (0x8c)), ((c.RA)));
            m.WriteU32((uint)((c.SP) + (0x88)), ((c.FP)));
            m.WriteU32((uint)((c.SP) + (0x84)), ((c.S7)));
            m.WriteU32((uint)((c.SP) + (0x80)), ((c.S6)));
            m.WriteU32((uint)((c.SP) + (0x7c)), ((c.S5)));
            m.WriteU32((uint)((c.SP) + (0x78)), ((c.S4)));
            m.WriteU32((uint)((c.SP) + (0x74)), ((c.S3)));
            m.WriteU32((uint)((c.SP) + (0x70)), ((c.S2)));
            m.WriteU32((uint)((c.SP) + (0x6c)), ((c.S1)));
            m.WriteU32((uint)((c.SP) + (0x68)), ((c.S0)));
            m.WriteU32((uint)((c.SP) + (0x94)), ((c.A1)));
            // Slot 0x5c is the address of record i (base + i*0xb40), slot 0x60 is the byte offset
            // 2*(i-1), and slot 0x64 is 5*i. All three advance together at the end of each outer
            // pass.
            m.WriteU32((uint)((c.SP) + (0x5c)), (uint)((c.T8)));
            m.WriteU32((uint)((c.SP) + (0x60)), (uint)(0x0));
            m.WriteU32((uint)((c.SP) + (0x64)), (uint)((c.T9)));
            // The outer loop runs while i < count, compared as signed ints.
            while(true)
            {
                c.T8 = m.ReadU32((uint)((c.SP) + (0x38)));
                c.T9 = m.ReadU32((uint)((c.SP) + (0x94)));
                (c.V0) = (uint)((ulong)((uint)( ((int)((c.T8)) < (int)((c.T9))) ? 1 : 0)));
                if(((c.V0) == ((uint)(0x0))))
                {
                    (c.FP) = (uint)(0x0);
                    break;
                }
                (c.FP) = (uint)(0x0);
                (c.T8) = m.ReadU32((uint)((c.SP) + (0x90)));
                // On each outer pass, the inner index j lives in FP, slot 0x58 holds 5*j, and slot
                // 0x54 holds the address of record j, starting at the array base.
                m.WriteU32((uint)((c.SP) + (0x58)), (uint)(0x0));
                m.WriteU32((uint)((c.SP) + (0x54)), (uint)((c.T8)));
                // The inner loop runs while j < i. Every path through its body raises FP by
                // exactly one.
                while(true)
                {
                    c.T9 = m.ReadU32((uint)((c.SP) + (0x38)));
                    (c.V0) = (uint)((ulong)((uint)( ((int)((c.FP)) < (int)((c.T9))) ? 1 : 0)));
                    if(((c.V0) == ((uint)(0x0))))
                    {
                        (c.T9) = 0x801d0000;
                        break;
                    }
                    (c.T9) = 0x801d0000;
                    (c.T9) = (uint)((c.T9) - (0x79f0));
                    (c.T8) = m.ReadU32((uint)((c.SP) + (0x64)));
                    (c.A0) = (uint)(0x1000);
                    (c.V0) = (uint)((c.T8) + (c.FP));
                    (c.V0) = (uint)((c.V0) << (0x1));
                    (c.V0) = (uint)((c.V0) + (c.T9));
                    (c.T8) = m.ReadU32((uint)((c.SP) + (0x58)));
                    (c.T9) = m.ReadU32((uint)((c.SP) + (0x60)));
                    (c.A1) = (uint)(System.Convert.ToInt32((short)(m.ReadU16((uint)((c.V0) + (0x0))))));
                    (c.A2) = (uint)(System.Convert.ToUInt16((ushort)(m.ReadU16((uint)((c.V0) + (0x0))))));
                    (c.V1) = (uint)((c.T8) << (0x1));
                    (c.V1) = (uint)((c.T9) + (c.V1));
                    (c.T8) = 0x801d0000;
                    (c.T8) = (uint)((c.T8) - (0x79f0));
                    (c.V1) = (uint)((c.V1) + (c.T8));
                    (c.V1) = (uint)(System.Convert.ToUInt16((ushort)(m.ReadU16((uint)((c.V1) + (0x0))))));
                    // The halfwords just read come from a table at 0x801c8610. A1 (signed) and A2
                    // (unsigned) hold entry 5*i+j, and V1 holds entry 5*j+i-1; for i=2, j=1 these
                    // are entries 11 and 6. If A1 is 0x1000 and V1 also sign-extends to 0x1000,
                    // the pair is skipped. Otherwise the signed compare below picks the smaller
                    // entry.
                    if(((ulong)(c.A1)) != ((ulong)(c.A0)))
                    {
                        (c.V0) = (uint)((c.V1) << (0x10));
                    }
                    else
                    {
                        (c.V0) = (uint)((c.V1) << (0x10));
                        (c.V0) = (uint)(((int)((c.V0)) >> (int)((byte)(0x10))));
                        if(((ulong)(c.V0)) == ((ulong)(c.A1)))
                        {
                            (c.V0) = (uint)((c.V1) << (0x10));
                            // Both entries equal 0x1000, so only j advances for this pair.
                            goto ___label_9base___;
                        }
                        (c.V0) = (uint)((c.V1) << (0x10));
                    }
                    (c.V0) = (uint)(((int)((c.V0)) >> (int)((byte)(0x10))));
                    (c.V0) = (uint)( ((int)(c.V0)) < ((int)(c.A1)) ? 1 : 0);
                    // V0 is set when entry 5*j+i-1 is below entry 5*i+j. In that case A0 takes
                    // that entry, S6 becomes record j + 0x2c, S7 becomes record i + 0x2c, and the
                    // byte index is i+5*j-1. Equal entries take the else path.
                    if(((c.V0) != ((uint)(0x0))))
                    {
                        (c.A0) = c.V1;
                    }
                    else
                    {
                        (c.A0) = c.V1;
                        (c.A0) = c.A2;
                        (c.V0) = 0x801d0000;
                        (c.V0) = (uint)((c.V0) - (0x7990));
                        (c.T9) = m.ReadU32((uint)((c.SP) + (0x5c)));
                        (c.T8) = m.ReadU32((uint)((c.SP) + (0x54)));
                        (c.S6) = (uint)((c.T9) + (0x2c));
                        (c.T9) = m.ReadU32((uint)((c.SP) + (0x64)));
                        (c.S7) = (uint)((c.T8) + (0x2c));
                        (c.V1) = (uint)((c.FP) + (c.T9));
                        // Else path: A0 is entry 5*i+j, S6 is record i + 0x2c, S7 is record j +
                        // 0x2c, and the byte index is the same 5*i+j. All field offsets below are
                        // relative to these pointers.
                        goto ___label_1base___;
                    }
                    (c.V0) = 0x801d0000;
                    (c.V0) = (uint)((c.V0) - (0x7990));
                    (c.T8) = m.ReadU32((uint)((c.SP) + (0x54)));
                    (c.T9) = m.ReadU32((uint)((c.SP) + (0x5c)));
                    (c.S6) = (uint)((c.T8) + (0x2c));
                    (c.S7) = (uint)((c.T9) + (0x2c));
                    (c.T8) = m.ReadU32((uint)((c.SP) + (0x58)));
                    (c.T9) = m.ReadU32((uint)((c.SP) + (0x38)));
                    (c.V1) = (uint)((c.T8) + (0xffffffff));
                    (c.V1) = (uint)((c.T9) + (c.V1));
                    // Both paths meet here with V1 as an index into a signed-byte table at
                    // 0x801c8670. That table uses the same index as the halfword entry that became
                    // A0.
                    ___label_1base___:
                    (c.V1) = (uint)((c.V1) + (c.V0));
                    (c.A1) = (uint)(System.Convert.ToInt32((sbyte)(m.ReadU8((uint)((c.V1) + (0x0))))));
                    (c.V0) = (uint)(0x1000);
                    (c.V0) = (uint)((c.V0) - (c.A0));
                    (c.A0) = 0x80090000;
                    (c.A0) = (uint)((c.A0) + (0x3150));
                    // Slot 0x40 keeps 0x1000 minus the smaller entry. For example, a smaller entry
                    // of 0x0c00 stores 0x0400; a smaller entry of 0x1000 stores 0.
                    m.WriteU16((uint)((c.SP) + (0x40)), System.Convert.ToUInt16((ushort)((c.V0))));
                    (c.V0) = 0x80090000;
                    (c.V1) = (uint)(System.Convert.ToUInt16((ushort)(m.ReadU16((uint)((c.S6) + (0x648))))));
                    (c.V0) = (uint)((c.V0) + (0x3950));
                    (c.V1) = (uint)((c.V1) & (0xfff));
                    (c.V1) = (uint)((c.V1) << ((int)((byte)(0x1)) % 64));
                    (c.A0) = (uint)((c.V1) + (c.A0));
                    (c.V1) = (uint)((c.V1) + (c.V0));
                    (c.V0) = (uint)(0x1);
                    (c.A0) = (uint)(System.Convert.ToUInt16((ushort)(m.ReadU16((uint)((c.A0) + (0x0))))));
                    (c.V1) = (uint)(System.Convert.ToUInt16((ushort)(m.ReadU16((uint)((c.V1) + (0x0))))));
                    // A0 and V1 now hold halfwords from tables at 0x80093150 and 0x80093950, which
                    // start 0x800 bytes apart. Both are indexed by the low 12 bits of S6's
                    // halfword at +0x648, times 2. The signed byte in A1 is a code from 0 to 3
                    // that decides how these two values become the vector's x and y.
                    if(((ulong)(c.A1)) == ((ulong)(c.V0)))
                    {
                        (c.V0) = (uint)( ((int)(c.A1)) < ((int)((uint)(0x2))) ? 1 : 0);
                    }
                    else
                    {
                        (c.V0) = (uint)( ((int)(c.A1)) < ((int)((uint)(0x2))) ? 1 : 0);
                        // A code of 2 or more goes on to the checks for 2 and 3. A code of 0 or a
                        // negative code stays on this path.
                        if(((c.V0) == ((uint)(0x0))))
                        {
                            (c.V0) = (uint)(0x2);
                        }
                        else
                        {
                            (c.V0) = (uint)(0x2);
                            // Code 0 stores x = -A0 and y = V1 at label 2. A negative code stores
                            // neither.
                            if(((ulong)(c.A1)) == ((ulong)((uint)(0x0))))
                            {
                                (c.S5) = (uint)(0x0);
                                goto ___label_2base___;
                            }
                            (c.S5) = (uint)(0x0);
                            (c.S2) = (uint)((c.S5));
                            // For a code outside 0–3, the shorts at sp+0x28 and sp+0x2a are not
                            // written on this pass and keep whatever was stored there before.
                            goto ___label_3base___;
                        }
                        // Code 2 stores x = -V1 and y = -A0 at label 4.
                        if(((ulong)(c.A1)) == ((ulong)(c.V0)))
                        {
                            (c.V0) = (uint)(0x3);
                            goto ___label_4base___;
                        }
                        (c.V0) = (uint)(0x3);
                        // Code 3 stores x = V1 and y = A0 at label 5. Any other code of 4 or more
                        // reaches label 3 without a write.
                        if(((ulong)(c.A1)) == ((ulong)(c.V0)))
                        {
                            (c.S5) = (uint)(0x0);
                            goto ___label_5base___;
                        }
                        (c.S5) = (uint)(0x0);
                        (c.S2) = (uint)((c.S5));
                        goto ___label_3base___;
                         ___label_2base___:
                        (c.V0) = (uint)((uint)((uint)(0x0)) - (c.A0));
                        m.WriteU16((uint)((c.SP) + (0x28)), System.Convert.ToUInt16((ushort)((c.V0))));
                        m.WriteU16((uint)((c.SP) + (0x2a)), System.Convert.ToUInt16((ushort)((c.V1))));
                        goto ___label_6base___;
                    }
                    (c.V0) = (uint)((uint)((uint)(0x0)) - (c.V1));
                    // Code 1 stores x = A0 and y = -V1.
                    m.WriteU16((uint)((c.SP) + (0x28)), System.Convert.ToUInt16((ushort)((c.A0))));
                    m.WriteU16((uint)((c.SP) + (0x2a)), System.Convert.ToUInt16((ushort)((c.V0))));
                    goto ___label_6base___;
                     ___label_4base___:
                    (c.V0) = (uint)((uint)((uint)(0x0)) - (c.V1));
                    m.WriteU16((uint)((c.SP) + (0x28)), System.Convert.ToUInt16((ushort)((c.V0))));
                    (c.V0) = (uint)((uint)((uint)(0x0)) - (c.A0));
                    m.WriteU16((uint)((c.SP) + (0x2a)), System.Convert.ToUInt16((ushort)((c.V0))));
                    goto ___label_6base___;
                     ___label_5base___:
                    m.WriteU16((uint)((c.SP) + (0x28)), System.Convert.ToUInt16((ushort)((c.V1))));
                    m.WriteU16((uint)((c.SP) + (0x2a)), System.Convert.ToUInt16((ushort)((c.A0))));
                     // All written cases meet here. S2 and S5 start the two accumulations at zero.
                     ___label_6base___:
                    (c.S5) = (uint)(0x0);
                    (c.S2) = (uint)((c.S5));
                     // S3 and S4 walk the word triples at +0x628 of S6 and S7, and S0 walks the
                     // vector's shorts.
                     ___label_3base___:
                    (c.S1) = (uint)((c.S5));
                    (c.S4) = (uint)((c.S7));
                    (c.S0) = m.ReadU32((uint)((c.SP) + (0x48)));
                    (c.S3) = (uint)((c.S6));
                    m.WriteU16((uint)((c.SP) + (0x2c)), System.Convert.ToUInt16((ushort)((uint)(0x0))));
                    // The loop runs three times. Each pass adds 0x80075a5c(vector[k], S6 word k)
                    // into S2 and subtracts 0x80075a5c(vector[k], S7 word k) from S5, so S5 ends
                    // as the negated sum for S7.
                    while(true)
                    {
                        (c.A1) = m.ReadU32((uint)((c.S3) + (0x628)));
                        (c.S3) = (uint)((c.S3) + (0x4));
                        (c.A0) = (uint)(System.Convert.ToInt32((short)(m.ReadU16((uint)((c.S0) + (0x0))))));
                        (c.S1) = (uint)((c.S1) + (0x1));
                        (c.RA) = 0x80040b60;
                        // RA is set to the guest return address before each dispatched call. The
                        // helper's result comes back in V0.
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, (0x80075a5c));
                        (c.S2) = (uint)((c.S2) + (c.V0));
                        (c.A1) = m.ReadU32((uint)((c.S4) + (0x628)));
                        (c.S4) = (uint)((c.S4) + (0x4));
                        (c.A0) = (uint)(System.Convert.ToInt32((short)(m.ReadU16((uint)((c.S0) + (0x0))))));
                        (c.S0) = (uint)((c.S0) + (0x2));
                        (c.RA) = 0x80040b78;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, (0x80075a5c));
                        (c.S5) = (uint)((c.S5) - (c.V0));
                        (c.V0) = (uint)( ((int)(c.S1)) < ((int)((uint)(0x3))) ? 1 : 0);
                        // S1 counts finished passes. The exit check sits after both calls, so the
                        // body runs exactly three times, and Irq.Poll runs only between passes.
                        if(((c.V0) == ((uint)(0x0))))
                        {
                            break;
                        }
                        (c.T4) = c.S2;
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                    (c.T4) = c.S2;
                    (c.T5) = (uint)(((int)((c.S2)) >> (int)((byte)(0x1f))));
                    (c.V0) = (uint)(System.Convert.ToUInt16((ushort)(m.ReadU16((uint)((c.S6) + (0x766))))));
                    (c.V0) = (uint)((c.V0) << (0x10));
                    (c.T6) = (uint)(((int)((c.V0)) >> (int)((byte)(0x10))));
                    (c.A2) = (uint)((c.T6));
                    (c.A3) = (uint)(((int)((c.V0)) >> (int)((byte)(0x1f))));
                    // This builds the 64-bit signed value S2*h6 + S5*h7, where h6 and h7 are the
                    // sign-extended halfwords at +0x766 of S6 and S7. Each 32x32 product is first
                    // taken unsigned. The signed high word is then corrected by adding the low
                    // words of each operand times the other's sign word (0 or all ones).
                    ulong unsignedProduct0 = (ulong)(c.T4) * (ulong)(c.A2);
                    c.LO = (uint)(unsignedProduct0);
                    c.HI = (uint)(unsignedProduct0 >> 32);
                    (c.T0) = (uint)((c.S5));
                    (c.T1) = (uint)(((int)((c.S5)) >> (int)((byte)(0x1f))));
                    (c.T2) = (uint)(System.Convert.ToUInt16((ushort)(m.ReadU16((uint)((c.S7) + (0x766))))));
                    (c.T2) = (uint)((c.T2) << (0x10));
                    (c.T7) = (uint)(((int)((c.T2)) >> (int)((byte)(0x10))));
                    (c.A1) = c.HI;
                    (c.A0) = c.LO;
                    (c.V0) = (uint)((c.T7));
                    (c.V1) = (uint)(((int)((c.T2)) >> (int)((byte)(0x1f))));
                    ulong unsignedProduct1 = (ulong)(c.T0) * (ulong)(c.V0);
                    c.LO = (uint)(unsignedProduct1);
                    c.HI = (uint)(unsignedProduct1 >> 32);
                    (c.T3) = c.HI;
                    (c.T2) = c.LO;
                    // These are the cross terms for the high word of S2*h6: S2 times h6's sign
                    // word, then h6 times S2's sign word.
                    long signedProduct0 = (long)(int)(c.T4) * (long)(int)(c.A3);
                    c.LO = (uint)(signedProduct0);
                    c.HI = (uint)(signedProduct0 >> 32);
                    (c.S0) = c.LO;
                    long signedProduct1 = (long)(int)(c.A2) * (long)(int)(c.T5);
                    c.LO = (uint)(signedProduct1);
                    c.HI = (uint)(signedProduct1 >> 32);
                    (c.T4) = c.LO;
                    // These are the same cross terms for S5*h7. The last one is left in LO and
                    // read back into T0 further down.
                    long signedProduct2 = (long)(int)(c.T0) * (long)(int)(c.V1);
                    c.LO = (uint)(signedProduct2);
                    c.HI = (uint)(signedProduct2 >> 32);
                    (c.T5) = c.LO;
                    long signedProduct3 = (long)(int)(c.V0) * (long)(int)(c.T1);
                    c.LO = (uint)(signedProduct3);
                    c.HI = (uint)(signedProduct3 >> 32);
                    (c.S1) = (uint)(0x0);
                    (c.S3) = m.ReadU32((uint)((c.SP) + (0x50)));
                    (c.S2) = m.ReadU32((uint)((c.SP) + (0x48)));
                    (c.T6) = (uint)((c.T6) + (c.T7));
                    (c.A2) = (uint)((c.T6));
                    (c.A3) = (uint)(((int)((c.T6)) >> (int)((byte)(0x1f))));
                    (c.A1) = (uint)((c.A1) + (c.S0));
                    (c.A1) = (uint)((c.A1) + (c.T4));
                    (c.T3) = (uint)((c.T3) + (c.T5));
                    (c.T0) = c.LO;
                    (c.T3) = (uint)((c.T3) + (c.T0));
                    (c.A0) = (uint)((c.A0) + (c.T2));
                    (c.V0) = (uint)( ((uint)((c.A0))) < ((uint)((c.T2))) ? 1 : 0);
                    (c.A1) = (uint)((c.A1) + (c.T3));
                    (c.A1) = (uint)((c.A1) + (c.V0));
                    (c.RA) = 0x80040c58;
                    // 0x80086084 receives the 64-bit sum in A0 (low) and A1 (high); the carry
                    // comes from the unsigned compare A0 < T2. It also receives h6+h7,
                    // sign-extended, in A2/A3. For example, S2=10, h6=3, S5=-4, h7=5 gives A1:A0 =
                    // 10 and A2:A3 = 8. The result in V0 is kept in S0 as the scalar s.
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, (0x80086084));
                    (c.S0) = (uint)((c.V0));
                    // This loop stores 0x80075a5c(vector[k], s) into the words at sp+0x10, sp+0x14
                    // and sp+0x18. The store comes before the exit check, so all three words are
                    // filled.
                    while(true)
                    {
                        (c.A1) = (uint)((c.S0));
                        (c.A0) = (uint)(System.Convert.ToInt32((short)(m.ReadU16((uint)((c.S2) + (0x0))))));
                        (c.S2) = (uint)((c.S2) + (0x2));
                        (c.S1) = (uint)((c.S1) + (0x1));
                        (c.RA) = 0x80040c70;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, (0x80075a5c));
                        m.WriteU32((uint)((c.S3) + (0x0)), ((c.V0)));
                        (c.V0) = (uint)( ((int)(c.S1)) < ((int)((uint)(0x3))) ? 1 : 0);
                        if(((c.V0) == ((uint)(0x0))))
                        {
                            break;
                        }
                        (c.S3) = (uint)((c.S3) + (0x4));
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                    (c.S3) = (uint)((c.S3) + (0x4));
                    // Takes |s|, then builds 164*|s| with shifts and adds: 4s+s = 5s, 8*5s+s =
                    // 41s, 4*41s = 164s. It then shifts right arithmetically by 12. For example, s
                    // = 1000 gives 164000 >> 12 = 40.
                    if(((int)((c.S0)) >= ((int)((uint)(0x0)))))
                    {
                        (c.V0) = (uint)((c.S0) << (0x2));
                    }
                    else
                    {
                        (c.V0) = (uint)((c.S0) << (0x2));
                        (c.S0) = (uint)((uint)((uint)(0x0)) - (c.S0));
                        (c.V0) = (uint)((c.S0) << (0x2));
                    }
                    (c.V0) = (uint)((c.V0) + (c.S0));
                    (c.V0) = (uint)((c.V0) << (0x3));
                    (c.V0) = (uint)((c.V0) + (c.S0));
                    (c.V0) = (uint)((c.V0) << (0x2));
                    (c.S0) = (uint)(((int)((c.V0)) >> (int)((byte)(0xc))));
                    (c.S1) = (uint)(0x0);
                    (c.V0) = (uint)(System.Convert.ToUInt16((ushort)(m.ReadU16((uint)((c.S6) + (0x740))))));
                    (c.S3) = (uint)((c.S7));
                    (c.V0) = (uint)((c.V0) + (c.S0));
                    // The same amount is added to the halfword at +0x740 of both records, wrapping
                    // at 16 bits.
                    m.WriteU16((uint)((c.S6) + (0x740)), System.Convert.ToUInt16((ushort)((c.V0))));
                    (c.V0) = (uint)(System.Convert.ToUInt16((ushort)(m.ReadU16((uint)((c.S7) + (0x740))))));
                    (c.S2) = (uint)((c.S6));
                    (c.V0) = (uint)((c.V0) + (c.S0));
                    m.WriteU16((uint)((c.S7) + (0x740)), System.Convert.ToUInt16((ushort)((c.V0))));
                    (c.V0) = (uint)(m.ReadU8((uint)((c.S6) + (0x63d))));
                    (c.S4) = m.ReadU32((uint)((c.SP) + (0x50)));
                    (c.V0) = (uint)((c.V0) | (0x2));
                    // Bit 0x02 is set in the byte at +0x63d of both records, leaving the other
                    // bits as they were.
                    m.WriteU8((uint)((c.S6) + (0x63d)), System.Convert.ToByte((byte)((c.V0))));
                    (c.V0) = (uint)(m.ReadU8((uint)((c.S7) + (0x63d))));
                    (c.S0) = m.ReadU32((uint)((c.SP) + (0x48)));
                    (c.V0) = (uint)((c.V0) | (0x2));
                    m.WriteU8((uint)((c.S7) + (0x63d)), System.Convert.ToByte((byte)((c.V0))));
                    // Three passes move a per-axis amount between the records. The amount is
                    // sp+0x10 word k plus 0x80075a5c(vector[k], 0). It is subtracted from S6's
                    // word k at +0x628 and added to S7's, so the pair's total per axis stays the
                    // same modulo 2^32.
                    while(true)
                    {
                        (c.V0) = (uint)( ((int)(c.S1)) < ((int)((uint)(0x3))) ? 1 : 0);
                        if(((c.V0) == ((uint)(0x0))))
                        {
                            (c.S5) = 0x801d0000;
                            // S5 is set to 0x801d0000 both inside the loop and on exit. The next
                            // loop reads the word at S5 - 0x7a94 (0x801c856c) and depends on that
                            // value being in place.
                            break;
                        }
                        (c.S5) = 0x801d0000;
                        (c.A1) = (uint)(0x0);
                        (c.A0) = (uint)(System.Convert.ToInt32((short)(m.ReadU16((uint)((c.S0) + (0x0))))));
                        (c.S0) = (uint)((c.S0) + (0x2));
                        (c.S1) = (uint)((c.S1) + (0x1));
                        (c.RA) = 0x80040d08;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, (0x80075a5c));
                        (c.V1) = m.ReadU32((uint)((c.S4) + (0x0)));
                        (c.S4) = (uint)((c.S4) + (0x4));
                        (c.A0) = m.ReadU32((uint)((c.S2) + (0x628)));
                        (c.V1) = (uint)((c.V1) + (c.V0));
                        (c.A0) = (uint)((c.A0) - (c.V1));
                        m.WriteU32((uint)((c.S2) + (0x628)), ((c.A0)));
                        (c.V0) = m.ReadU32((uint)((c.S3) + (0x628)));
                        (c.S2) = (uint)((c.S2) + (0x4));
                        (c.V0) = (uint)((c.V0) + (c.V1));
                        m.WriteU32((uint)((c.S3) + (0x628)), ((c.V0)));
                        (c.S3) = (uint)((c.S3) + (0x4));
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                    (c.S1) = (uint)(0x0);
                    (c.T8) = (uint)(System.Convert.ToUInt16((ushort)(m.ReadU16((uint)((c.SP) + (0x40))))));
                    (c.S0) = m.ReadU32((uint)((c.SP) + (0x4c)));
                    (c.S3) = m.ReadU32((uint)((c.SP) + (0x48)));
                    (c.S2) = m.ReadU32((uint)((c.SP) + (0x50)));
                    (c.S4) = (uint)((c.T8) << (0x10));
                    // This loop fills the shorts at sp+0x20. For each axis, 0x80075a5c is called
                    // with 0x1000 minus the smaller entry and sp+0x10 word k. That result goes
                    // with the word at 0x801c856c to 0x8007598c. The short is then increased by
                    // 0x80075b04(vector[k], 0x1000, 5).
                    while(true)
                    {
                        (c.A0) = (uint)(((int)((c.S4)) >> (int)((byte)(0x10))));
                        (c.A1) = m.ReadU32((uint)((c.S2) + (0x0)));
                        (c.S2) = (uint)((c.S2) + (0x4));
                        (c.S1) = (uint)((c.S1) + (0x1));
                        (c.RA) = 0x80040d64;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, (0x80075a5c));
                        (c.A0) = m.ReadU32((uint)((c.S5) - (0x7a94)));
                        (c.A1) = (uint)((c.V0));
                        (c.RA) = 0x80040d70;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, (0x8007598c));
                        (c.A1) = (uint)(0x1000);
                        // The first result is stored truncated to 16 bits before the second call.
                        // It is then read back and the second result is added to it.
                        m.WriteU16((uint)((c.S0) + (0x0)), System.Convert.ToUInt16((ushort)((c.V0))));
                        (c.A0) = (uint)(System.Convert.ToInt32((short)(m.ReadU16((uint)((c.S3) + (0x0))))));
                        (c.A2) = (uint)(0x5);
                        (c.RA) = 0x80040d84;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, (0x80075b04));
                        (c.V1) = (uint)(System.Convert.ToUInt16((ushort)(m.ReadU16((uint)((c.S0) + (0x0))))));
                        (c.S3) = (uint)((c.S3) + (0x2));
                        (c.V1) = (uint)((c.V1) + (c.V0));
                        m.WriteU16((uint)((c.S0) + (0x0)), System.Convert.ToUInt16((ushort)((c.V1))));
                        (c.V0) = (uint)( ((int)(c.S1)) < ((int)((uint)(0x3))) ? 1 : 0);
                        if(((c.V0) == ((uint)(0x0))))
                        {
                            break;
                        }
                        (c.S0) = (uint)((c.S0) + (0x2));
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                    (c.S0) = (uint)((c.S0) + (0x2));
                    (c.S1) = (uint)(0x0);
                    (c.A0) = m.ReadU32((uint)((c.SP) + (0x4c)));
                    (c.V1) = (uint)(0x1f800000);
                    // Each short from sp+0x20, sign-extended, is written negated to the word at
                    // 0x1f8000b4 + 4k and unchanged to 0x1f8000c4 + 4k.
                    while(true)
                    {
                        (c.V0) = (uint)( ((int)(c.S1)) < ((int)((uint)(0x3))) ? 1 : 0);
                        if(((c.V0) == ((uint)(0x0))))
                        {
                            (c.S1) = (uint)((c.S1) + (0x1));
                            break;
                        }
                        (c.S1) = (uint)((c.S1) + (0x1));
                        (c.V0) = (uint)(System.Convert.ToInt32((short)(m.ReadU16((uint)((c.A0) + (0x0))))));
                        (c.V0) = (uint)((uint)((uint)(0x0)) - (c.V0));
                        m.WriteU32((uint)((c.V1) + (0xb4)), ((c.V0)));
                        (c.V0) = (uint)(System.Convert.ToInt32((short)(m.ReadU16((uint)((c.A0) + (0x0))))));
                        (c.A0) = (uint)((c.A0) + (0x2));
                        m.WriteU32((uint)((c.V1) + (0xc4)), ((c.V0)));
                        (c.V1) = (uint)((c.V1) + (0x4));
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                    (c.A0) = (uint)((c.S6));
                    (c.A1) = (uint)(0x1f800000);
                    (c.A1) = (uint)((c.A1) | (0xb4));
                    (c.A2) = (uint)((c.SP) + (0x30));
                    (c.A3) = (uint)(0x2);
                    (c.V0) = (uint)(0x1f800000);
                    // The fourth word of each 4-word block is zeroed, so one block holds the
                    // negated values followed by 0 and the other holds the plain values followed
                    // by 0.
                    m.WriteU32((uint)((c.V0) + (0xc0)), ((uint)(0x0)));
                    m.WriteU32((uint)((c.V0) + (0xd0)), ((uint)(0x0)));
                    (c.RA) = 0x80040e00;
                    // 0x80033e6c is called first for S6 with the negated block and result slot
                    // sp+0x30, then for S7 with the plain block and slot sp+0x34, both with A3 =
                    // 2. S0 keeps the first V0 across the second call.
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, (0x80033e6c));
                    (c.A0) = (uint)((c.S7));
                    (c.A1) = (uint)(0x1f800000);
                    (c.A1) = (uint)((c.A1) | (0xc4));
                    (c.A2) = (uint)((c.SP) + (0x34));
                    (c.A3) = (uint)(0x2);
                    (c.S0) = (uint)((c.V0));
                    (c.RA) = 0x80040e1c;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, (0x80033e6c));
                    // A +0x65c word triple changes only when exactly one of the two calls returns
                    // nonzero. If both return zero or both return nonzero, control goes straight
                    // to label 9.
                    if(((c.S0) != ((uint)(0x0))))
                    {
                        if(((c.V0) != ((uint)(0x0))))
                        {
                            (c.S1) = (uint)(0x0);
                            goto ___label_9base___;
                        }
                        (c.S1) = (uint)(0x0);
                        (c.S0) = (uint)((c.S7));
                        (c.S3) = m.ReadU32((uint)((c.SP) + (0x30)));
                        (c.S2) = m.ReadU32((uint)((c.SP) + (0x4c)));
                        // First call nonzero and second zero: for each axis, S7's words at +0x65c
                        // gain 0x80075a5c(sp+0x30 word, vector[k]).
                        while(true)
                        {
                            (c.A0) = (uint)((c.S3));
                            (c.A1) = (uint)(System.Convert.ToInt32((short)(m.ReadU16((uint)((c.S2) + (0x0))))));
                            (c.S2) = (uint)((c.S2) + (0x2));
                            (c.RA) = 0x80040e48;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, (0x80075a5c));
                            (c.V1) = m.ReadU32((uint)((c.S0) + (0x65c)));
                            (c.S1) = (uint)((c.S1) + (0x1));
                            (c.V1) = (uint)((c.V1) + (c.V0));
                            m.WriteU32((uint)((c.S0) + (0x65c)), ((c.V1)));
                            (c.V0) = (uint)( ((int)(c.S1)) < ((int)((uint)(0x3))) ? 1 : 0);
                            if(((c.V0) == ((uint)(0x0))))
                            {
                                break;
                            }
                            (c.S0) = (uint)((c.S0) + (0x4));
                            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                        }
                        (c.S0) = (uint)((c.S0) + (0x4));
                        (c.FP) = (uint)((c.FP) + (0x1));
                        // This path raises FP itself and then jumps past label 9, so j advances
                        // only once.
                        goto ___label_8base___;
                    }
                    if(((ulong)(c.V0)) == ((ulong)((uint)(0x0))))
                    {
                        (c.S1) = (uint)(0x0);
                        goto ___label_9base___;
                    }
                    (c.S1) = (uint)(0x0);
                    (c.S0) = (uint)((c.S6));
                    (c.S3) = m.ReadU32((uint)((c.SP) + (0x34)));
                    (c.S2) = m.ReadU32((uint)((c.SP) + (0x4c)));
                    // Second call nonzero and first zero: for each axis, S6's words at +0x65c lose
                    // 0x80075a5c(sp+0x34 word, vector[k]).
                    while(true)
                    {
                        (c.A0) = (uint)((c.S3));
                        (c.A1) = (uint)(System.Convert.ToInt32((short)(m.ReadU16((uint)((c.S2) + (0x0))))));
                        (c.S2) = (uint)((c.S2) + (0x2));
                        (c.RA) = 0x80040e90;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, (0x80075a5c));
                        (c.V1) = m.ReadU32((uint)((c.S0) + (0x65c)));
                        (c.S1) = (uint)((c.S1) + (0x1));
                        (c.V1) = (uint)((c.V1) - (c.V0));
                        m.WriteU32((uint)((c.S0) + (0x65c)), ((c.V1)));
                        (c.V0) = (uint)( ((int)(c.S1)) < ((int)((uint)(0x3))) ? 1 : 0);
                        if(((c.V0) == ((uint)(0x0))))
                        {
                            break;
                        }
                        (c.S0) = (uint)((c.S0) + (0x4));
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                    (c.S0) = (uint)((c.S0) + (0x4));
                     // Skipped pairs and the remaining outcomes all advance j here.
                     ___label_9base___:
                    (c.FP) = (uint)((c.FP) + (0x1));
                     // Slot 0x54 moves to the next record j (+0xb40) and slot 0x58 grows by 5 to
                     // stay equal to 5*j.
                     ___label_8base___:
                    (c.T9) = m.ReadU32((uint)((c.SP) + (0x54)));
                    (c.T8) = m.ReadU32((uint)((c.SP) + (0x58)));
                    (c.T9) = (uint)((c.T9) + (0xb40));
                    (c.T8) = (uint)((c.T8) + (0x5));
                    m.WriteU32((uint)((c.SP) + (0x54)), ((c.T9)));
                    m.WriteU32((uint)((c.SP) + (0x58)), ((c.T8)));
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                (c.T9) = m.ReadU32((uint)((c.SP) + (0x5c)));
                (c.T8) = m.ReadU32((uint)((c.SP) + (0x60)));
                (c.T9) = (uint)((c.T9) + (0xb40));
                // At the end of an outer pass, the record i pointer grows by 0xb40, the 2*(i-1)
                // offset by 2, 5*i by 5, and i by 1. These keep the relations the prologue set up
                // for i = 1.
                m.WriteU32((uint)((c.SP) + (0x5c)), ((c.T9)));
                (c.T9) = m.ReadU32((uint)((c.SP) + (0x64)));
                (c.T8) = (uint)((c.T8) + (0x2));
                m.WriteU32((uint)((c.SP) + (0x60)), ((c.T8)));
                (c.T8) = m.ReadU32((uint)((c.SP) + (0x38)));
                (c.T9) = (uint)((c.T9) + (0x5));
                (c.T8) = (uint)((c.T8) + (0x1));
                m.WriteU32((uint)((c.SP) + (0x64)), ((c.T9)));
                // i is stored last. The outer test reads it back from the frame and ends the loop
                // once it reaches the count.
                m.WriteU32((uint)((c.SP) + (0x38)), ((c.T8)));
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            (c.RA) = m.ReadU32((uint)((c.SP) + (0x8c)));
            (c.FP) = m.ReadU32((uint)((c.SP) + (0x88)));
            (c.S7) = m.ReadU32((uint)((c.SP) + (0x84)));
            (c.S6) = m.ReadU32((uint)((c.SP) + (0x80)));
            (c.S5) = m.ReadU32((uint)((c.SP) + (0x7c)));
            (c.S4) = m.ReadU32((uint)((c.SP) + (0x78)));
            (c.S3) = m.ReadU32((uint)((c.SP) + (0x74)));
            (c.S2) = m.ReadU32((uint)((c.SP) + (0x70)));
            (c.S1) = m.ReadU32((uint)((c.SP) + (0x6c)));
            (c.S0) = m.ReadU32((uint)((c.SP) + (0x68)));
            (c.SP) = (uint)((c.SP) + (0x90));
        }
    }
}
