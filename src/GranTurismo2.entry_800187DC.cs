/*
 * Builds a 256-entry halfword index table at 2148204544+23680 from the pointer array at
 * 2147811328+3356, whose length is the word at 2147811328+4448. Each entry ends up holding the
 * lowest array index whose element's first byte equals the entry number, or 0 when no element has
 * that first byte. gt2_ovr5_get_event_number reads this table to find where to start its scan.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800187DC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.V0 = 2147811328U;
        // Every entry is first set to the halfword stored at the count's address. The fill runs
        // from offset 510 down to 0, which is 256 writes.
        c.V1 = (uint)m.ReadU16(c.V0 + 4448U);
        c.A0 = 255U;
        c.V0 = 2148204544U;
        c.V0 = c.V0 + 23680U;
        c.V0 = c.V0 + 510U;
        loc_8001881C:
        m.WriteU16(c.V0, (ushort)c.V1);
        c.A0 = c.A0 - 1U;
        if ((int)c.A0 < 0) goto loc_80018840;
        c.V0 = c.V0 - 2U;
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto loc_8001881C;
        loc_80018840:
        c.V0 = c.V0 - 2U;
        c.V0 = 2147811328U;
        c.V0 = m.ReadU32(c.V0 + 4448U);
        c.A0 = c.V0 - 1U;
        // A count of zero or less skips the walk.
        if ((int)c.A0 < 0) goto loc_800188E0;
        c.V0 = 2148204544U;
        c.A2 = c.V0 + 23680U;
        c.V0 = 2147811328U;
        c.V0 = c.V0 + 3356U;
        // Walks the array from the last element down, so a lower index overwrites a higher one and
        // the minimum survives. Example: with count 3 and first bytes 65, 66, 65, entry 65 ends at
        // 0 and entry 66 ends at 1.
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.V0;
        loc_80018880:
        c.V0 = m.ReadU32(c.V1);
        c.V0 = (uint)(sbyte)m.ReadU8(c.V0);
        c.V0 = c.V0 << 1;
        c.A1 = c.V0 + c.A2;
        c.V0 = (uint)(short)m.ReadU16(c.A1);
        // The signed compare changes an entry only when this index is smaller than the value it
        // already holds.
        c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
        if (c.V0 == 0U) goto loc_800188AC;
        m.WriteU16(c.A1, (ushort)c.A0);
        loc_800188AC:
        c.A0 = c.A0 - 1U;
        if ((int)c.A0 < 0) goto loc_800188E4;
        c.V1 = c.V1 - 4U;
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto loc_80018880;
        loc_800188E0:
        c.V1 = c.V1 - 4U;
        // The final pass clears to 0 any entry that is not below the count, meaning no element
        // started with that byte.
        loc_800188E4:
        c.A0 = 0U;
        c.V0 = 2147811328U;
        c.A1 = m.ReadU32(c.V0 + 4448U);
        c.V0 = 2148204544U;
        c.V1 = c.V0 + 23680U;
        loc_80018900:
        c.V0 = (uint)(short)m.ReadU16(c.V1);
        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
        if (c.V0 != 0U) goto loc_80018918;
        m.WriteU16(c.V1, (ushort)0);
        loc_80018918:
        c.A0 = c.A0 + 1U;
        c.V0 = (uint)((int)c.A0 < 256 ? 1 : 0);
        if (c.V0 == 0U) goto loc_80018930;
        c.V1 = c.V1 + 2U;
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto loc_80018900;
        loc_80018930:
        c.V1 = c.V1 + 2U;
        return;
    }
}
