/*
 * Three routines work on a record whose base address arrives in A0. func_80034688 replaces each of
 * the two bytes at offsets 388 and 389 with its position in an eight-entry byte table at
 * 0x80046DCC. func_800346EC maps each of those bytes below 8 back to the table entry at that
 * position. In both, values outside the table pass through unchanged. func_80034740 checks the
 * bytes at offsets 426 and 427, fills eight halfwords with 0xFFFF and passes a count to a
 * dispatched routine, returning 1 in V0 when it does so and 0 otherwise.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80034688(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        c.V0 = 2147745792u;
        // 0x80040000 + 28108 gives the table base 0x80046DCC, and T0 stops the outer loop after
        // two bytes.
        c.A3 = (uint)((int)c.V0 + 28108);
        c.T0 = (uint)((int)c.A0 + 2);
L_80034698:
        c.V0 = c.A0 < c.T0 ? 1u : 0u;
        if ((int)c.V0 == 0) {
            c.V1 = 0u;
            return;
        }
        c.V1 = 0u;
        // The stored byte and each table entry are both sign-extended, so the equality test
        // compares like with like. A1 keeps the original value for the write-back if no entry
        // matches.
        c.A2 = unchecked((uint)(sbyte)m.ReadU8((uint)((int)c.A0 + 388)));
        c.A1 = c.A2;
        c.V0 = (uint)((int)c.V1 + (int)c.A3);
L_800346B0:
        c.V0 = unchecked((uint)(sbyte)m.ReadU8(c.V0));
        if (c.V0 == c.A2) {
            goto L_800346E0;
        }
        c.V1 = (uint)((int)c.V1 + 1);
        // Only indices 0 to 7 are searched, and on a miss the original byte is written back
        // unchanged.
        c.V0 = (int)c.V1 < 8 ? 1u : 0u;
        if ((int)c.V0 == 0) {
            goto L_800346D8;
        }
        c.V0 = (uint)((int)c.V1 + (int)c.A3);
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto L_800346B0;
L_800346D8:
        c.V0 = (uint)((int)c.V1 + (int)c.A3);
L_800346DC:
        m.WriteU8((uint)((int)c.A0 + 388), unchecked((byte)c.A1));
        c.A0 = (uint)((int)c.A0 + 1);
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto L_80034698;
L_800346E0:
        c.A1 = c.V1;
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto L_800346DC;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800346EC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        c.A2 = 0u;
        c.V0 = 2147745792u;
        c.A3 = (uint)((int)c.V0 + 28108);
        c.A1 = (uint)((int)c.A0 + (int)c.A2);
L_80034700:
        c.V1 = (uint)m.ReadU8((uint)((int)c.A1 + 388));
        // Only values 0 to 7 index the table, so a stored 3 becomes table[3], while 8 or more is
        // written back as it is.
        c.V0 = c.V1 < 8u ? 1u : 0u;
        if ((int)c.V0 == 0) {
            c.V0 = c.V1;
            goto L_8003471C;
        }
        c.V0 = c.V1;
        c.V0 = (uint)m.ReadU8((uint)((int)c.A1 + 388));
        c.V0 = (uint)((int)c.V0 + (int)c.A3);
        c.V0 = (uint)m.ReadU8(c.V0);
L_8003471C:
        m.WriteU8((uint)((int)c.A1 + 388), unchecked((byte)c.V0));
        c.A2 = (uint)((int)c.A2 + 1);
        c.V0 = (int)c.A2 < 2 ? 1u : 0u;
        if ((int)c.V0 == 0) {
            goto L_80034730;
        }
        c.A1 = (uint)((int)c.A0 + (int)c.A2);
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto L_80034700;
L_80034730:
        c.A1 = (uint)((int)c.A0 + (int)c.A2);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80034740(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        c.SP = (uint)((int)c.SP - 24);
        m.WriteU32((uint)((int)c.SP + 16), c.RA);
        // A zero at offset 426 or at offset 427 skips all the work and returns 0.
        c.V0 = (uint)m.ReadU8((uint)((int)c.A0 + 426));
        if (c.V0 == 0) {
            c.V0 = 0u;
            goto L_800347B8;
        }
        c.V0 = 0u;
        c.V1 = (uint)m.ReadU8((uint)((int)c.A0 + 427));
        if (c.V1 != 0) {
            goto L_80034774;
        }
        c.V0 = 255u;
        c.V0 = 0u;
        goto L_800347B8;
L_80034774:
        c.V0 = 255u;
        if (c.V1 == c.V0) {
            c.A1 = c.V0;
            goto L_80034788;
        }
        c.A1 = c.V0;
        c.V1 = (uint)m.ReadU8((uint)((int)c.A0 + 427));
        // The shift and add compute the value times 10: 3 gives (3<<2)+3 = 15, then 15<<1 = 30. A
        // value of 255 is passed on unscaled.
        c.V0 = (uint)((int)c.V1 << 2);
        c.V0 = (uint)((int)c.V0 + (int)c.V1);
        c.A1 = (uint)((int)c.V0 << 1);
L_80034788:
        c.V0 = uint.MaxValue;
        c.A2 = 7u;
        // V1+24 starts at offset 38 and steps down by 2 over eight writes, covering offsets 24 to
        // 38.
        c.V1 = (uint)((int)c.A0 + 14);
L_80034794:
        m.WriteU16((uint)((int)c.V1 + 24), unchecked((ushort)c.V0));
        c.A2 = (uint)((int)c.A2 - 1);
        if ((int)c.A2 < 0) {
            goto L_800347B4;
        }
        c.V1 = (uint)((int)c.V1 - 2);
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto L_80034794;
L_800347B4:
        c.V1 = (uint)((int)c.V1 - 2);
        c.A2 = (uint)((int)c.A0 + 24);
        // A0 is still the record, A1 holds the count and A2 holds the address of the cleared
        // halfwords.
        c.RA = 2147698608u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147961656u);
        c.V0 = 1u;
L_800347B8:
        c.RA = m.ReadU32((uint)((int)c.SP + 16));
        c.SP = (uint)((int)c.SP + 24);
    }

}
