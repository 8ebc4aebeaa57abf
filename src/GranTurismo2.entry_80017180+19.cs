using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Loads A3=0x15 and A2=0x16, then falls into the same two stores: 0x16 goes to A1+0 and
    /// A0-0x14 goes to A1+2. With A0=0x20, A1+2 gets 0x0C.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80017180(CpuContext c, IMemory m)
    {
        c.A3 = 0x15u;
        c.A2 = 0x16u;
        c.V0 = c.A0 - c.A3;
        c.V0 += 1;
        // sh          $v0, 0x2($a1)
        m.WriteU16(c.A1 + 0x00000002, (ushort)(c.V0));
        // sh          $a2, 0x0($a1)
        m.WriteU16(c.A1 + 0x00000000, (ushort)(c.A2));
        return;
    }
    /// <summary>
    /// Entered 8 bytes after entry_80017180, past its two constant loads, so A2 and A3 come from
    /// the caller here. Stores A2 at A1+0 and A0-A3+1 at A1+2. With A0=0x40 and A3=0x15, A1+2 gets
    /// 0x2C.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80017188(CpuContext c, IMemory m)
    {
        c.V0 = c.A0 - c.A3;
        c.V0 += 1;
        // sh          $v0, 0x2($a1)
        m.WriteU16(c.A1 + 0x00000002, (ushort)(c.V0));
        // sh          $a2, 0x0($a1)
        m.WriteU16(c.A1 + 0x00000000, (ushort)(c.A2));
        return;
    }
    /// <summary>
    /// A negative signed halfword at 0x801D156C makes this only save and restore RA, S1 and S0.
    /// Otherwise it waits, runs 0x8005F410, 0x80077214 and 0x800771AC over 0x800B4490 and the stack
    /// areas at SP+0x390, SP+0x1D0, SP+0x458 and SP+0x10, then waits again. All four areas lie
    /// below the saved registers at SP+0x4E0..0x4E8.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800171C0(CpuContext c, IMemory m)
    {
        c.V0 = 0x801D0000u;
        c.V0 = (uint)(int)(short)m.ReadU16(c.V0 + 0x0000156C);
        c.SP -= 0x4F0;
        // sw          $ra, 0x4E8($sp)
        m.WriteU32(c.SP + 0x000004E8, c.RA);
        // sw          $s1, 0x4E4($sp)
        m.WriteU32(c.SP + 0x000004E4, c.S1);
        // S0 is stored on both paths so that the shared epilogue can restore it.
        if ((int)c.V0 < 0)
        {
            // sw          $s0, 0x4E0($sp)
            m.WriteU32(c.SP + 0x000004E0, c.S0);
        }
        else
        {
            // sw          $s0, 0x4E0($sp)
            m.WriteU32(c.SP + 0x000004E0, c.S0);
            // addiu       $v0, $zero, 0x83
            c.V0 = 0x83u;
            // addiu       $v0, $v0, -0x1
            c.V0 = c.V0 - 1;
            // Busy wait of 0x83 passes (V0 from 0x82 down to 0), with interrupts polled on each
            // pass.
            while ((int)c.V0 >= 0)
            {
                // addiu       $v0, $v0, -0x1
                c.V0 = c.V0 - 1;
                Irq.Poll(c, m);
            }
            // addiu       $v0, $v0, -0x1
            c.V0 = c.V0 - 1;
            // addiu       $v0, $v0, 0x1
            c.V0 = c.V0 + 1;
            c.S0 = 0x800B0000u;
            c.S0 = c.S0 + 0x00004490;
            // addu        $a0, $zero, $s0
            c.A0 = c.S0;
            // addiu       $s1, $sp, 0x390
            c.S1 = c.SP + 0x00000390;
            // addu        $a1, $zero, $s1
            c.A1 = c.S1;
            c.RA = 0x80017208;
            // The buffer filled at SP+0x390 becomes A0 of the next call.
            Dispatcher.Call(c, m, 0x8005F410u);
            // addu        $a0, $zero, $s1
            c.A0 = c.S1;
            // addiu       $a1, $sp, 0x1D0
            c.A1 = c.SP + 0x000001D0;
            c.RA = 0x80017214;
            Dispatcher.Call(c, m, 0x80077214u);
            // addiu       $v0, $sp, 0x458
            c.V0 = c.SP + 0x00000458;
            // addiu       $v1, $s0, 0x80
            c.V1 = c.S0 + 0x00000080;
            // Copies 0x80 bytes from 0x800B4490 to SP+0x458 in 16-byte steps, stopping when S0
            // reaches V1 = start+0x80. The word at offset 0x80 is copied after the loop, for 0x84
            // bytes in all. The copy ends at SP+0x4DC, just under the saved S0 at SP+0x4E0, so a
            // longer copy would overwrite saved registers.
            while (true)
            {
                // lw          $a2, 0x0($s0)
                c.A2 = m.ReadU32(c.S0 + 0x00000000);
                // lw          $a3, 0x4($s0)
                c.A3 = m.ReadU32(c.S0 + 0x00000004);
                // lw          $t0, 0x8($s0)
                c.T0 = m.ReadU32(c.S0 + 0x00000008);
                // lw          $t1, 0xC($s0)
                c.T1 = m.ReadU32(c.S0 + 0x0000000C);
                // sw          $a2, 0x0($v0)
                m.WriteU32(c.V0 + 0x00000000, c.A2);
                // sw          $a3, 0x4($v0)
                m.WriteU32(c.V0 + 0x00000004, c.A3);
                // sw          $t0, 0x8($v0)
                m.WriteU32(c.V0 + 0x00000008, c.T0);
                // sw          $t1, 0xC($v0)
                m.WriteU32(c.V0 + 0x0000000C, c.T1);
                // addiu       $s0, $s0, 0x10
                c.S0 = c.S0 + 0x00000010;
                // The break comes before V0 advances, which is why the tail word needs the extra
                // 0x10 step below.
                if (c.S0 == c.V1) break;
                // addiu       $v0, $v0, 0x10
                c.V0 = c.V0 + 0x00000010;
                Irq.Poll(c, m);
            }
            // addiu       $v0, $v0, 0x10
            c.V0 = c.V0 + 0x00000010;
            // lw          $a2, 0x0($s0)
            c.A2 = m.ReadU32(c.S0 + 0x00000000);
            // sw          $a2, 0x0($v0)
            m.WriteU32(c.V0 + 0x00000000, c.A2);
            // addiu       $a0, $sp, 0x458
            c.A0 = c.SP + 0x00000458;
            // addiu       $a1, $sp, 0x10
            c.A1 = c.SP + 0x00000010;
            c.RA = 0x80017260;
            Dispatcher.Call(c, m, 0x800771ACu);
            // addiu       $v0, $zero, 0x1BF
            c.V0 = 0x1BFu;
            // addiu       $v0, $v0, -0x1
            c.V0 = c.V0 - 1;
            // Second wait, of 0x1BF passes.
            while ((int)c.V0 >= 0)
            {
                // addiu       $v0, $v0, -0x1
                c.V0 = c.V0 - 1;
                Irq.Poll(c, m);
            }
            // addiu       $v0, $v0, -0x1
            c.V0 = c.V0 - 1;
            // addiu       $v0, $v0, 0x1
            c.V0 = c.V0 + 1;
        }
        c.RA = m.ReadU32(c.SP + 0x000004E8);
        c.S1 = m.ReadU32(c.SP + 0x000004E4);
        c.S0 = m.ReadU32(c.SP + 0x000004E0);
        c.SP += 0x4F0;
        return;
    }
    /// <summary>
    /// Takes entry A0 of the 0xA4-byte entries based at 0x801CD554 (0x801C98E0+0x3C74). This is
    /// entry_800173E8 with A1 fixed at 0, but the results go into the structure at 0x801D5FA0.
    /// 0x80015404 runs on the target first, then 0x80015428 gets the entry's word at +4, then
    /// 0x80016C5C gets the address of entry+0xC.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80017288(CpuContext c, IMemory m)
    {
        // addiu       $sp, $sp, -0x28
        c.SP -= 0x28;
        // sw          $s3, 0x1C($sp)
        m.WriteU32(c.SP + 0x0000001C, c.S3);
        // addu        $s3, $zero, $a0
        c.S3 = c.A0;
        // sw          $s2, 0x18($sp)
        m.WriteU32(c.SP + 0x00000018, c.S2);
        c.S2 = 0x801D0000u;
        // addiu       $s2, $s2, -0x6720
        c.S2 = c.S2 - 0x00006720;
        // sw          $s1, 0x14($sp)
        m.WriteU32(c.SP + 0x00000014, c.S1);
        c.S1 = 0xC6C0u;
        // addu        $s1, $s2, $s1
        c.S1 = c.S2 + c.S1;
        // The mask clears the low two bits. 0x801C98E0+0xC6C0 = 0x801D5FA0 is already 4-byte
        // aligned, so the address is unchanged.
        c.V0 = 0xFFFFFFFCu;
        // and         $s1, $s1, $v0
        c.S1 = c.S1 & c.V0;
        // addu        $a0, $zero, $s1
        c.A0 = c.S1;
        // sw          $ra, 0x20($sp)
        m.WriteU32(c.SP + 0x00000020, c.RA);
        c.S2 = c.S2 + 0x00003C74;
        // sw          $s0, 0x10($sp)
        m.WriteU32(c.SP + 0x00000010, c.S0);
        c.RA = 0x800172C8;
        Dispatcher.Call(c, m, 0x80015404u);
        // sll         $s0, $s3, 2
        c.S0 = (uint)((int)c.S3 << 2);
        // addu        $s0, $s0, $s3
        c.S0 = c.S0 + c.S3;
        // sll         $s0, $s0, 3
        c.S0 = (uint)((int)c.S0 << 3);
        // addu        $s0, $s0, $s3
        c.S0 = c.S0 + c.S3;
        // sll         $s0, $s0, 2
        c.S0 = (uint)((int)c.S0 << 2);
        // addiu       $s0, $s0, 0x4
        c.S0 = c.S0 + 0x00000004;
        // addu        $s0, $s0, $s2
        c.S0 = c.S0 + c.S2;
        // lw          $a1, 0x0($s0)
        c.A1 = m.ReadU32(c.S0 + 0x00000000);
        // addu        $a0, $zero, $s1
        c.A0 = c.S1;
        c.RA = 0x800172F0;
        Dispatcher.Call(c, m, 0x80015428u);
        // addu        $a0, $zero, $s1
        c.A0 = c.S1;
        // addiu       $a1, $s0, 0x8
        c.A1 = c.S0 + 0x00000008;
        c.RA = 0x800172FC;
        Dispatcher.Call(c, m, 0x80016C5Cu);
        // lw          $ra, 0x20($sp)
        c.RA = m.ReadU32(c.SP + 0x00000020);
        // lw          $s3, 0x1C($sp)
        c.S3 = m.ReadU32(c.SP + 0x0000001C);
        // lw          $s2, 0x18($sp)
        c.S2 = m.ReadU32(c.SP + 0x00000018);
        // lw          $s1, 0x14($sp)
        c.S1 = m.ReadU32(c.SP + 0x00000014);
        // lw          $s0, 0x10($sp)
        c.S0 = m.ReadU32(c.SP + 0x00000010);
        // addiu       $sp, $sp, 0x28
        c.SP += 0x28;
        // jr          $ra
        return;
    }
    /// <summary>
    /// Walks the 8-byte table at 0x80050AB0 until an entry's first halfword is negative. Each entry
    /// holds signed halfwords: an index at +0, a base at +2, and offsets at +4 and +6. An entry is
    /// passed on only if the signed halfword at 0x801D5FA0+0x17B0+2*index is positive. A0 goes
    /// through unchanged, and A1 and A2 are added to the two offsets.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_display_equipped_parts(CpuContext c, IMemory m)
    {
        // addiu       $sp, $sp, -0x30
        c.SP -= 0x30;
        // sw          $s2, 0x20($sp)
        m.WriteU32(c.SP + 0x00000020, c.S2);
        // addu        $s2, $zero, $a0
        c.S2 = c.A0;
        // sw          $s3, 0x24($sp)
        m.WriteU32(c.SP + 0x00000024, c.S3);
        // addu        $s3, $zero, $a1
        c.S3 = c.A1;
        // sw          $s4, 0x28($sp)
        m.WriteU32(c.SP + 0x00000028, c.S4);
        // addu        $s4, $zero, $a2
        c.S4 = c.A2;
        c.V0 = 0x801D0000u;
        c.V0 = c.V0 + 0x00005E88;
        // addiu       $v0, $v0, 0x118
        c.V0 = c.V0 + 0x00000118;
        c.V1 = 0xFFFFFFFCu;
        // sw          $s1, 0x1C($sp)
        m.WriteU32(c.SP + 0x0000001C, c.S1);
        // and         $s1, $v0, $v1
        c.S1 = c.V0 & c.V1;
        c.V0 = 0x80050000u;
        // sw          $s0, 0x18($sp)
        m.WriteU32(c.SP + 0x00000018, c.S0);
        // addiu       $s0, $v0, 0xAB0
        c.S0 = c.V0 + 0x00000AB0;
        // sw          $ra, 0x2C($sp)
        m.WriteU32(c.SP + 0x0000002C, c.RA);
        while (true)
        {
            // lh          $v0, 0x0($s0)
            c.V0 = (uint)(int)(short)m.ReadU16(c.S0 + 0x00000000);
            // A negative index is the only exit, so the table must end with one.
            if ((int)c.V0 < 0)
            {
                c.V0 = (uint)((int)c.V0 << 1);
                break;
            }
            // addu        $v0, $v0, $v0
            c.V0 = (uint)((int)c.V0 << 1);
            // addu        $v0, $v0, $s1
            c.V0 = c.V0 + c.S1;
            // lh          $v0, 0x17B0($v0)
            c.V0 = (uint)(int)(short)m.ReadU16(c.V0 + 0x000017B0);
            if ((int)c.V0 > 0)
            {
                // The stored value is 1-based, so base+value-1 is passed. Base 0x20 with value 3
                // passes 0x22, and the result becomes A1 of 0x8001FBEC.
                c.A0 = (uint)(int)(short)m.ReadU16(c.S0 + 0x00000002);
                c.A0 = c.A0 + c.V0;
                c.A0 = c.A0 - 1;
                c.RA = 0x80017394;
                Dispatcher.Call(c, m, 0x800183B8u);
                // 0x606060 and 0 go in the fifth and sixth argument slots at SP+0x10 and SP+0x14,
                // above the 16 bytes reserved for A0-A3.
                c.V1 = 0x600000u;
                c.V1 = c.V1 | 0x00006060;
                // addu        $a0, $zero, $s2
                c.A0 = c.S2;
                c.A2 = (uint)(int)(short)m.ReadU16(c.S0 + 0x00000004);
                c.A3 = (uint)(int)(short)m.ReadU16(c.S0 + 0x00000006);
                // addu        $a1, $zero, $v0
                c.A1 = c.V0;
                // sw          $v1, 0x10($sp)
                m.WriteU32(c.SP + 0x00000010, c.V1);
                // sw          $zero, 0x14($sp)
                m.WriteU32(c.SP + 0x00000014, 0x00000000u);
                c.A2 = c.S3 + c.A2;
                c.A3 = c.S4 + c.A3;
                c.RA = 0x800173C0;
                Dispatcher.Call(c, m, 0x8001FBECu);
            }
            // addiu       $s0, $s0, 0x8
            c.S0 = c.S0 + 0x00000008;
            Irq.Poll(c, m);
        }
        // lw          $ra, 0x2C($sp)
        c.RA = m.ReadU32(c.SP + 0x0000002C);
        // lw          $s4, 0x28($sp)
        c.S4 = m.ReadU32(c.SP + 0x00000028);
        // lw          $s3, 0x24($sp)
        c.S3 = m.ReadU32(c.SP + 0x00000024);
        // lw          $s2, 0x20($sp)
        c.S2 = m.ReadU32(c.SP + 0x00000020);
        // lw          $s1, 0x1C($sp)
        c.S1 = m.ReadU32(c.SP + 0x0000001C);
        // lw          $s0, 0x18($sp)
        c.S0 = m.ReadU32(c.SP + 0x00000018);
        // addiu       $sp, $sp, 0x30
        c.SP += 0x30;
        // jr          $ra
        return;
    }
    /// <summary>
    /// Same steps as entry_80017288, but A1 picks a block with a 0x4028-byte stride and the results
    /// go into 0x800B4490. The word read is at 0x801CD554+0x4028*A1+0xA4*A0+4.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800173E8(CpuContext c, IMemory m)
    {
        // addiu       $sp, $sp, -0x20
        c.SP -= 0x20;
        // sw          $s2, 0x18($sp)
        m.WriteU32(c.SP + 0x00000018, c.S2);
        // addu        $s2, $zero, $a0
        c.S2 = c.A0;
        // sw          $s1, 0x14($sp)
        m.WriteU32(c.SP + 0x00000014, c.S1);
        c.S1 = 0x800B0000u;
        c.S1 = c.S1 + 0x00004490;
        // addu        $a0, $zero, $s1
        c.A0 = c.S1;
        c.V0 = 0x801D0000u;
        // addiu       $v0, $v0, -0x6720
        c.V0 = c.V0 - 0x00006720;
        // sw          $s0, 0x10($sp)
        m.WriteU32(c.SP + 0x00000010, c.S0);
        // sll         $s0, $a1, 9
        c.S0 = (uint)((int)c.A1 << 9);
        // addu        $s0, $s0, $a1
        c.S0 = c.S0 + c.A1;
        // sll         $s0, $s0, 2
        c.S0 = (uint)((int)c.S0 << 2);
        // addu        $s0, $s0, $a1
        c.S0 = c.S0 + c.A1;
        // sll         $s0, $s0, 3
        c.S0 = (uint)((int)c.S0 << 3);
        c.S0 = c.S0 + 0x00003C74;
        // sw          $ra, 0x1C($sp)
        m.WriteU32(c.SP + 0x0000001C, c.RA);
        // addu        $s0, $s0, $v0
        c.S0 = c.S0 + c.V0;
        c.RA = 0x80017434;
        Dispatcher.Call(c, m, 0x80015404u);
        // sll         $v0, $s2, 2
        c.V0 = (uint)((int)c.S2 << 2);
        // addu        $v0, $v0, $s2
        c.V0 = c.V0 + c.S2;
        // sll         $v0, $v0, 3
        c.V0 = (uint)((int)c.V0 << 3);
        // addu        $v0, $v0, $s2
        c.V0 = c.V0 + c.S2;
        // sll         $v0, $v0, 2
        c.V0 = (uint)((int)c.V0 << 2);
        // addiu       $v0, $v0, 0x4
        c.V0 = c.V0 + 0x00000004;
        // addu        $s0, $s0, $v0
        c.S0 = c.S0 + c.V0;
        // lw          $a1, 0x0($s0)
        c.A1 = m.ReadU32(c.S0 + 0x00000000);
        // addu        $a0, $zero, $s1
        c.A0 = c.S1;
        c.RA = 0x8001745C;
        Dispatcher.Call(c, m, 0x80015428u);
        // addu        $a0, $zero, $s1
        c.A0 = c.S1;
        // addiu       $a1, $s0, 0x8
        c.A1 = c.S0 + 0x00000008;
        c.RA = 0x80017468;
        Dispatcher.Call(c, m, 0x80016C5Cu);
        // lw          $ra, 0x1C($sp)
        c.RA = m.ReadU32(c.SP + 0x0000001C);
        // lw          $s2, 0x18($sp)
        c.S2 = m.ReadU32(c.SP + 0x00000018);
        // lw          $s1, 0x14($sp)
        c.S1 = m.ReadU32(c.SP + 0x00000014);
        // lw          $s0, 0x10($sp)
        c.S0 = m.ReadU32(c.SP + 0x00000010);
        // addiu       $sp, $sp, 0x20
        c.SP += 0x20;
        // jr          $ra
        return;
    }
    /// <summary>
    /// Sets up its own frame only to keep RA across the call. A0 and A1 reach entry_800173E8
    /// unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80017480(CpuContext c, IMemory m)
    {
        // addiu       $sp, $sp, -0x18
        c.SP -= 0x18;
        // sw          $ra, 0x10($sp)
        m.WriteU32(c.SP + 0x00000010, c.RA);
        c.RA = 0x80017490;
        Dispatcher.Call(c, m, 0x800173E8u);
        // lw          $ra, 0x10($sp)
        c.RA = m.ReadU32(c.SP + 0x00000010);
        // addiu       $sp, $sp, 0x18
        c.SP += 0x18;
        // jr          $ra
        return;
    }
    /// <summary>
    /// Returns 0x800B4490, the structure address the neighbouring routines pass to 0x8005F858.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800174A0(CpuContext c, IMemory m)
    {
        c.V0 = 0x800B0000u;
        c.V0 = c.V0 + 0x00004490;
        // jr          $ra
        return;
    }
    /// <summary>
    /// Returns 1 only when 0x8005F858 gives a positive signed value. Zero or a negative value gives
    /// 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800174AC(CpuContext c, IMemory m)
    {
        // addiu       $sp, $sp, -0x18
        c.SP -= 0x18;
        c.A0 = 0x800B0000u;
        // sw          $ra, 0x10($sp)
        m.WriteU32(c.SP + 0x00000010, c.RA);
        c.A0 = c.A0 + 0x00004490;
        c.RA = 0x800174C0;
        Dispatcher.Call(c, m, 0x8005F858u);
        // lw          $ra, 0x10($sp)
        c.RA = m.ReadU32(c.SP + 0x00000010);
        c.V0 = (uint)(0 < (int)c.V0 ? 1 : 0);
        // addiu       $sp, $sp, 0x18
        c.SP += 0x18;
        // jr          $ra
        return;
    }
    /// <summary>
    /// Returns the V0 from 0x8005F858 unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800174D0(CpuContext c, IMemory m)
    {
        // addiu       $sp, $sp, -0x18
        c.SP -= 0x18;
        c.A0 = 0x800B0000u;
        // sw          $ra, 0x10($sp)
        m.WriteU32(c.SP + 0x00000010, c.RA);
        c.A0 = c.A0 + 0x00004490;
        c.RA = 0x800174E4;
        Dispatcher.Call(c, m, 0x8005F858u);
        // lw          $ra, 0x10($sp)
        c.RA = m.ReadU32(c.SP + 0x00000010);
        // addiu       $sp, $sp, 0x18
        c.SP += 0x18;
        // jr          $ra
        return;
    }
    /// <summary>
    /// Resets the halfword index at 0x800B5C78 to 1 and returns the word at 0x800B5A04
    /// (0x800B4490+0x1574). That is the word entry_80017530 reads for index 1 (0x1558+1*0x1C), so
    /// the two agree after a reset. The V0 from 0x8005F858 is overwritten by this read.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800174F4(CpuContext c, IMemory m)
    {
        // addiu       $sp, $sp, -0x18
        c.SP -= 0x18;
        // sw          $s0, 0x10($sp)
        m.WriteU32(c.SP + 0x00000010, c.S0);
        c.S0 = 0x800B0000u;
        c.S0 = c.S0 + 0x00004490;
        // sw          $ra, 0x14($sp)
        m.WriteU32(c.SP + 0x00000014, c.RA);
        // addu        $a0, $zero, $s0
        c.A0 = c.S0;
        c.RA = 0x80017510;
        Dispatcher.Call(c, m, 0x8005F858u);
        c.A0 = 0x800B0000u;
        c.V0 = m.ReadU32(c.S0 + 0x00001574);
        // lw          $ra, 0x14($sp)
        c.RA = m.ReadU32(c.SP + 0x00000014);
        // lw          $s0, 0x10($sp)
        c.S0 = m.ReadU32(c.SP + 0x00000010);
        // addiu       $v1, $zero, 0x1
        c.V1 = 0x1u;
        m.WriteU16(c.A0 + 0x00005C78, (ushort)(c.V1));
        // addiu       $sp, $sp, 0x18
        c.SP += 0x18;
        // jr          $ra
        return;
    }
    /// <summary>
    /// Advances the halfword index at 0x800B5C78 and returns the word at
    /// 0x800B4490+0x1558+index*0x1C. Once the index exceeds the signed count from 0x8005F858 it
    /// goes back to 1, so it runs 1..count. With count 3 and a stored 3, the index becomes 4, is
    /// reset to 1, and the word at 0x800B5A04 comes back.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80017530(CpuContext c, IMemory m)
    {
        // addiu       $sp, $sp, -0x18
        c.SP -= 0x18;
        c.V0 = 0x800B0000u;
        // sw          $s0, 0x10($sp)
        m.WriteU32(c.SP + 0x00000010, c.S0);
        c.S0 = c.V0 + 0x00004490;
        // sw          $ra, 0x14($sp)
        m.WriteU32(c.SP + 0x00000014, c.RA);
        // addu        $a0, $zero, $s0
        c.A0 = c.S0;
        c.RA = 0x8001754C;
        Dispatcher.Call(c, m, 0x8005F858u);
        c.A0 = 0x800B0000u;
        c.V1 = m.ReadU16(c.A0 + 0x00005C78);
        // addiu       $v1, $v1, 0x1
        c.V1 = c.V1 + 0x1;
        // The incremented value is stored before the test and overwritten with 1 on wrap. The
        // reload below reads whichever value was stored last.
        m.WriteU16(c.A0 + 0x00005C78, (ushort)(c.V1));
        // sll         $v1, $v1, 16
        c.V1 = (uint)((int)c.V1 << 16);
        // sra         $v1, $v1, 16
        c.V1 = (uint)((int)c.V1 >> 16);
        // slt         $v0, $v0, $v1
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0u)
        {
            // addiu       $v0, $zero, 0x1
            c.V0 = 0x1u;
        }
        else
        {
            // addiu       $v0, $zero, 0x1
            c.V0 = 0x1u;
            m.WriteU16(c.A0 + 0x00005C78, (ushort)(c.V0));
        }
        c.V1 = (uint)(int)(short)m.ReadU16(c.A0 + 0x00005C78);
        // lw          $ra, 0x14($sp)
        c.RA = m.ReadU32(c.SP + 0x00000014);
        // V1*7*4 = V1*0x1C. For example, index 2 gives 0x38, which reads 0x800B4490+0x1590.
        c.V0 = (uint)((int)c.V1 << 3);
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 << 2);
        // addu        $v0, $v0, $s0
        c.V0 = c.V0 + c.S0;
        c.V0 = m.ReadU32(c.V0 + 0x00001558);
        // lw          $s0, 0x10($sp)
        c.S0 = m.ReadU32(c.SP + 0x00000010);
        // addiu       $sp, $sp, 0x18
        c.SP += 0x18;
        // jr          $ra
        return;
    }
    /// <summary>
    /// Returns 1 when the byte at 0x800B44E4 (0x800B4490+0x54) is zero, and 0 otherwise.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800175A0(CpuContext c, IMemory m)
    {
        c.V0 = 0x800B0000u;
        c.V0 = (uint)(m.ReadU8(c.V0 + 0x000044E4));
        // sltiu       $v0, $v0, 0x1
        c.V0 = (uint)(c.V0 < 0x1u ? 1 : 0);
        // jr          $ra
        return;
    }
    /// <summary>
    /// 0x800B5C66 is 0x800B4490+0x17D6, the same offset entry_80017750 tests on its own structure.
    /// Returns 1 only if that signed halfword is positive.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800175B0(CpuContext c, IMemory m)
    {
        c.V0 = 0x800B0000u;
        c.V0 = (uint)(int)(short)m.ReadU16(c.V0 + 0x00005C66);
        // slt         $v0, $zero, $v0
        c.V0 = (uint)(0 < (int)c.V0 ? 1 : 0);
        // jr          $ra
        return;
    }
    /// <summary>
    /// Returns 1 only if every checked signed halfword at 0x800B4490+0x17B0..0x17DC is zero or
    /// negative. It checks 0x17B0, 0x17B2, 0x17B4 and 0x17BC through 0x17DC, and skips 0x17B6,
    /// 0x17B8 and 0x17BA. Under the 0x17B0+2*index layout of gt2_ovr5_display_equipped_parts, those
    /// are indices 0-2 and 6-22.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800175C0(CpuContext c, IMemory m)
    {
        c.V0 = 0x800B0000u;
        c.A1 = c.V0 + 0x00004490;
        c.V0 = (uint)(int)(short)m.ReadU16(c.A1 + 0x000017B0);
        c.V1 = (uint)(int)(short)m.ReadU16(c.A1 + 0x000017B2);
        // A0 starts as 1 only when the halfword at +0x17B0 is below 1. Any later positive halfword
        // forces it to 0, and nothing sets it back to 1.
        if ((int)c.V1 <= 0)
        {
            // slti        $a0, $v0, 0x1
            c.A0 = (uint)((int)c.V0 < 0x1 ? 1 : 0);
        }
        else
        {
            // slti        $a0, $v0, 0x1
            c.A0 = (uint)((int)c.V0 < 0x1 ? 1 : 0);
            // addu        $a0, $zero, $zero
            c.A0 = 0x0u;
        }
        c.V0 = (uint)(int)(short)m.ReadU16(c.A1 + 0x000017B4);
        if ((int)c.V0 > 0)
        {
            c.A0 = 0x0u;
        }
        c.V0 = (uint)(int)(short)m.ReadU16(c.A1 + 0x000017BC);
        if ((int)c.V0 > 0)
        {
            c.A0 = 0x0u;
        }
        c.V0 = (uint)(int)(short)m.ReadU16(c.A1 + 0x000017BE);
        if ((int)c.V0 > 0)
        {
            c.A0 = 0x0u;
        }
        c.V0 = (uint)(int)(short)m.ReadU16(c.A1 + 0x000017C0);
        if ((int)c.V0 > 0)
        {
            c.A0 = 0x0u;
        }
        c.V0 = (uint)(int)(short)m.ReadU16(c.A1 + 0x000017C2);
        if ((int)c.V0 > 0)
        {
            c.A0 = 0x0u;
        }
        c.V0 = (uint)(int)(short)m.ReadU16(c.A1 + 0x000017C4);
        if ((int)c.V0 > 0)
        {
            c.A0 = 0x0u;
        }
        c.V0 = (uint)(int)(short)m.ReadU16(c.A1 + 0x000017C6);
        if ((int)c.V0 > 0)
        {
            c.A0 = 0x0u;
        }
        c.V0 = (uint)(int)(short)m.ReadU16(c.A1 + 0x000017C8);
        if ((int)c.V0 > 0)
        {
            c.A0 = 0x0u;
        }
        c.V0 = (uint)(int)(short)m.ReadU16(c.A1 + 0x000017CA);
        if ((int)c.V0 > 0)
        {
            c.A0 = 0x0u;
        }
        c.V0 = (uint)(int)(short)m.ReadU16(c.A1 + 0x000017CC);
        if ((int)c.V0 > 0)
        {
            c.A0 = 0x0u;
        }
        c.V0 = (uint)(int)(short)m.ReadU16(c.A1 + 0x000017CE);
        if ((int)c.V0 > 0)
        {
            c.A0 = 0x0u;
        }
        c.V0 = (uint)(int)(short)m.ReadU16(c.A1 + 0x000017D0);
        if ((int)c.V0 > 0)
        {
            c.A0 = 0x0u;
        }
        c.V0 = (uint)(int)(short)m.ReadU16(c.A1 + 0x000017D2);
        if ((int)c.V0 > 0)
        {
            c.A0 = 0x0u;
        }
        c.V0 = (uint)(int)(short)m.ReadU16(c.A1 + 0x000017D4);
        if ((int)c.V0 > 0)
        {
            c.A0 = 0x0u;
        }
        c.V0 = (uint)(int)(short)m.ReadU16(c.A1 + 0x000017D6);
        if ((int)c.V0 > 0)
        {
            c.A0 = 0x0u;
        }
        c.V0 = (uint)(int)(short)m.ReadU16(c.A1 + 0x000017D8);
        if ((int)c.V0 > 0)
        {
            c.A0 = 0x0u;
        }
        c.V0 = (uint)(int)(short)m.ReadU16(c.A1 + 0x000017DA);
        if ((int)c.V0 > 0)
        {
            c.A0 = 0x0u;
        }
        c.V0 = (uint)(int)(short)m.ReadU16(c.A1 + 0x000017DC);
        if ((int)c.V0 > 0)
        {
            c.A0 = 0x0u;
        }
        // addu        $v0, $a0, $zero
        c.V0 = c.A0;
        // jr          $ra
        return;
    }
    /// <summary>
    /// Builds into the structure at 0x801DA4B8 (0x801C98E0+0x10BD8, already aligned). It uses the
    /// same 0x80015404, 0x80015428, 0x80016C5C order as entry_80017288, but takes A0 and A1 from
    /// the caller, then also calls 0x80016FEC with A1. Returns 1 if the signed halfword at +0x17D6
    /// is positive afterwards.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80017750(CpuContext c, IMemory m)
    {
        // addiu       $sp, $sp, -0x20
        c.SP -= 0x20;
        // sw          $s2, 0x18($sp)
        m.WriteU32(c.SP + 0x00000018, c.S2);
        // addu        $s2, $zero, $a0
        c.S2 = c.A0;
        // sw          $s1, 0x14($sp)
        m.WriteU32(c.SP + 0x00000014, c.S1);
        // addu        $s1, $zero, $a1
        c.S1 = c.A1;
        c.V0 = 0x10000u;
        c.V0 = c.V0 | 0x00000BD8;
        // sw          $s0, 0x10($sp)
        m.WriteU32(c.SP + 0x00000010, c.S0);
        c.S0 = 0x801D0000u;
        c.S0 = c.S0 - 0x00006720;
        c.S0 = c.S0 + c.V0;
        c.V0 = 0xFFFFFFFCu;
        // and         $s0, $s0, $v0
        c.S0 = c.S0 & c.V0;
        // sw          $ra, 0x1C($sp)
        m.WriteU32(c.SP + 0x0000001C, c.RA);
        // addu        $a0, $zero, $s0
        c.A0 = c.S0;
        c.RA = 0x80017790;
        Dispatcher.Call(c, m, 0x80015404u);
        // addu        $a0, $zero, $s0
        c.A0 = c.S0;
        // addu        $a1, $zero, $s2
        c.A1 = c.S2;
        c.RA = 0x8001779C;
        Dispatcher.Call(c, m, 0x80015428u);
        // addu        $a0, $zero, $s0
        c.A0 = c.S0;
        // addu        $a1, $zero, $s1
        c.A1 = c.S1;
        c.RA = 0x800177A8;
        Dispatcher.Call(c, m, 0x80016C5Cu);
        // addu        $a0, $zero, $s0
        c.A0 = c.S0;
        // addu        $a1, $zero, $s1
        c.A1 = c.S1;
        c.RA = 0x800177B4;
        Dispatcher.Call(c, m, 0x80016FECu);
        c.V0 = (uint)(int)(short)m.ReadU16(c.S0 + 0x000017D6);
        // lw          $ra, 0x1C($sp)
        c.RA = m.ReadU32(c.SP + 0x0000001C);
        // lw          $s2, 0x18($sp)
        c.S2 = m.ReadU32(c.SP + 0x00000018);
        // lw          $s1, 0x14($sp)
        c.S1 = m.ReadU32(c.SP + 0x00000014);
        // lw          $s0, 0x10($sp)
        c.S0 = m.ReadU32(c.SP + 0x00000010);
        // slt         $v0, $zero, $v0
        c.V0 = (uint)(0 < (int)c.V0 ? 1 : 0);
        // addiu       $sp, $sp, 0x20
        c.SP += 0x20;
        // jr          $ra
        return;
    }
    /// <summary>
    /// Looks up car A0 through 0x80076F0C and 0x80077DC4 (A1=0x1E) and returns the word at
    /// record+0x44. A null record returns 0, so a caller cannot tell a failed lookup from a stored
    /// zero.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_get_car_price(CpuContext c, IMemory m)
    {
        // addiu       $sp, $sp, -0x18
        c.SP -= 0x18;
        // sw          $s0, 0x10($sp)
        m.WriteU32(c.SP + 0x00000010, c.S0);
        // sw          $ra, 0x14($sp)
        m.WriteU32(c.SP + 0x00000014, c.RA);
        c.S0 = c.A0;
        c.RA = 0x800177E8;
        // A0 still holds the car value here. S0 keeps it for the second call because A registers
        // do not survive calls.
        Dispatcher.Call(c, m, 0x80076F0Cu);
        // addu        $a0, $zero, $v0
        c.A0 = c.V0;
        // addiu       $a1, $zero, 0x1E
        c.A1 = 0x1Eu;
        // addu        $a2, $zero, $s0
        c.A2 = c.S0;
        c.RA = 0x800177F8;
        Dispatcher.Call(c, m, 0x80077DC4u);
        if (c.V0 == 0)
        {
            // addu        $v0, $zero, $zero
            c.V0 = 0x0u;
        }
        else
        {
            c.V0 = m.ReadU32(c.V0 + 0x00000044);
        }
        // lw          $ra, 0x14($sp)
        c.RA = m.ReadU32(c.SP + 0x00000014);
        // lw          $s0, 0x10($sp)
        c.S0 = m.ReadU32(c.SP + 0x00000010);
        // addiu       $sp, $sp, 0x18
        c.SP += 0x18;
        // jr          $ra
        return;
    }
    /// <summary>
    /// Uses the same lookup as gt2_ovr5_get_car_price and reads the byte at record+0x40. If that
    /// byte is zero, returns 0 and leaves A1's buffer untouched. Otherwise clears A1+0..A1+6 and
    /// walks the halfword list at 0x80050B68, which ends at a negative value. For each id it calls
    /// 0x80076570(id, car, 0), and if the result is not negative it calls 0x8005E900(id, A1). In
    /// that case it returns A1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_mark_tires_as_bought(CpuContext c, IMemory m)
    {
        // addiu       $sp, $sp, -0x28
        c.SP -= 0x28;
        // sw          $s3, 0x1C($sp)
        m.WriteU32(c.SP + 0x0000001C, c.S3);
        // addu        $s3, $zero, $a0
        c.S3 = c.A0;
        // sw          $s2, 0x18($sp)
        m.WriteU32(c.SP + 0x00000018, c.S2);
        // addu        $s2, $zero, $a1
        c.S2 = c.A1;
        // sw          $ra, 0x20($sp)
        m.WriteU32(c.SP + 0x00000020, c.RA);
        // sw          $s1, 0x14($sp)
        m.WriteU32(c.SP + 0x00000014, c.S1);
        // sw          $s0, 0x10($sp)
        m.WriteU32(c.SP + 0x00000010, c.S0);
        c.RA = 0x80017840;
        Dispatcher.Call(c, m, 0x80076F0Cu);
        // addu        $a0, $zero, $v0
        c.A0 = c.V0;
        // addiu       $a1, $zero, 0x1E
        c.A1 = 0x1Eu;
        // addu        $a2, $zero, $s3
        c.A2 = c.S3;
        c.RA = 0x80017850;
        Dispatcher.Call(c, m, 0x80077DC4u);
        c.V0 = (uint)(m.ReadU8(c.V0 + 0x00000040));
        if (c.V0 == 0)
        {
            // addiu       $v1, $zero, 0x6
            c.V1 = 0x6u;
            // addu        $v0, $zero, $zero
            c.V0 = 0x0u;
        }
        else
        {
            // addiu       $v1, $zero, 0x6
            c.V1 = 0x6u;
            c.V0 = c.S2 + c.V1;
            // The store comes before the count test, so V1 runs 6..0 and exactly 7 bytes are
            // cleared.
            while (true)
            {
                // sb          $zero, 0x0($v0)
                m.WriteU8(c.V0, 0x0);
                // addiu       $v1, $v1, -0x1
                c.V1 = c.V1 - 0x1;
                if ((int)c.V1 < 0) break;
                // addiu       $v0, $v0, -0x1
                c.V0 = c.V0 - 0x1;
                Irq.Poll(c, m);
            }
            // addiu       $v0, $v0, -0x1
            c.V0 = c.V0 - 0x1;
            c.V0 = 0x80050000u;
            c.S0 = (uint)(int)(short)m.ReadU16(c.V0 + 0x00000B68);
            // If the first value is negative the list is empty, and A1 is still returned with its
            // 7 bytes cleared.
            if ((int)c.S0 < 0)
            {
                c.S1 = c.V0 + 0x00000B68;
            }
            else
            {
                c.S1 = c.V0 + 0x00000B68;
                // addu        $a0, $zero, $s0
                c.A0 = c.S0;
                while (true)
                {
                    // addu        $a1, $zero, $s3
                    c.A1 = c.S3;
                    // addu        $a2, $zero, $zero
                    c.A2 = 0x0u;
                    c.RA = 0x800178A0;
                    Dispatcher.Call(c, m, 0x80076570u);
                    // A negative result skips 0x8005E900 for this id only, and the walk continues.
                    if ((int)c.V0 < 0)
                    {
                        // addu        $a0, $zero, $s0
                        c.A0 = c.S0;
                    }
                    else
                    {
                        // addu        $a0, $zero, $s0
                        c.A0 = c.S0;
                        // addu        $a1, $zero, $s2
                        c.A1 = c.S2;
                        c.RA = 0x800178B0;
                        Dispatcher.Call(c, m, 0x8005E900u);
                    }
                    // addiu       $s1, $s1, 0x2
                    c.S1 = c.S1 + 0x2;
                    c.S0 = (uint)(int)(short)m.ReadU16(c.S1 + 0x00000000);
                    if ((int)c.S0 < 0) break;
                    // addu        $a0, $zero, $s0
                    c.A0 = c.S0;
                    Irq.Poll(c, m);
                }
                // addu        $a0, $zero, $s0
                c.A0 = c.S0;
            }
            // addu        $v0, $zero, $s2
            c.V0 = c.S2;
        }
        // lw          $ra, 0x20($sp)
        c.RA = m.ReadU32(c.SP + 0x00000020);
        // lw          $s3, 0x1C($sp)
        c.S3 = m.ReadU32(c.SP + 0x0000001C);
        // lw          $s2, 0x18($sp)
        c.S2 = m.ReadU32(c.SP + 0x00000018);
        // lw          $s1, 0x14($sp)
        c.S1 = m.ReadU32(c.SP + 0x00000014);
        // lw          $s0, 0x10($sp)
        c.S0 = m.ReadU32(c.SP + 0x00000010);
        // addiu       $sp, $sp, 0x28
        c.SP += 0x28;
        // jr          $ra
        return;
    }
    /// <summary>
    /// Fills SP+0x10 through 0x80076954 using the caller's A0. Then it calls 0x80076F2C with
    /// A0=0x11 and A1 set to the halfword at SP+0x20. Returns 1 if the byte at result+9 is below 3,
    /// compared unsigned.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800178E4(CpuContext c, IMemory m)
    {
        // addiu       $sp, $sp, -0xA0
        c.SP -= 0xA0;
        // sw          $ra, 0x98($sp)
        m.WriteU32(c.SP + 0x00000098, c.RA);
        c.A1 = c.SP + 0x00000010;
        c.RA = 0x800178F4;
        Dispatcher.Call(c, m, 0x80076954u);
        // lhu         $a1, 0x20($sp)
        c.A1 = m.ReadU16(c.SP + 0x00000020);
        // addiu       $a0, $zero, 0x11
        c.A0 = 0x11u;
        c.RA = 0x80017900;
        Dispatcher.Call(c, m, 0x80076F2Cu);
        // lbu         $v0, 0x9($v0)
        c.V0 = (uint)(m.ReadU8(c.V0 + 0x00000009));
        // lw          $ra, 0x98($sp)
        c.RA = m.ReadU32(c.SP + 0x00000098);
        // sltiu       $v0, $v0, 0x3
        c.V0 = (uint)(c.V0 < 0x3u ? 1 : 0);
        // addiu       $sp, $sp, 0xA0
        c.SP += 0xA0;
        // jr          $ra
        return;
    }
    /// <summary>
    /// Block A2 uses the same 0x801CD554 base and 0x4028 stride as entry_800173E8. Returns -1 if
    /// the signed word at block+0x4014 is less than A1. Otherwise returns -2 if the signed halfword
    /// at block+0 equals 0x64 (100). Otherwise returns 1. The -1 test runs first, so a block
    /// failing both tests gives -1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_can_buy_car(CpuContext c, IMemory m)
    {
        c.V1 = 0x801D0000u;
        // addiu       $v1, $v1, -0x6720
        c.V1 = c.V1 - 0x00006720;
        // sll         $v0, $a2, 9
        c.V0 = (uint)((int)c.A2 << 9);
        // addu        $v0, $v0, $a2
        c.V0 = c.V0 + c.A2;
        // sll         $v0, $v0, 2
        c.V0 = (uint)((int)c.V0 << 2);
        // addu        $v0, $v0, $a2
        c.V0 = c.V0 + c.A2;
        // sll         $v0, $v0, 3
        c.V0 = (uint)((int)c.V0 << 3);
        c.V0 = c.V0 + 0x00003C74;
        // addu        $v1, $v0, $v1
        c.V1 = c.V0 + c.V1;
        // The compare is signed, so a negative stored word is below any non-negative A1.
        c.V0 = m.ReadU32(c.V1 + 0x00004014);
        // slt         $v0, $v0, $a1
        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
        if (c.V0 != 0)
        {
            // addiu       $v0, $zero, -0x1
            c.V0 = 0xFFFFFFFFu;
            // jr          $ra
            return;
        }

        // addiu       $v0, $zero, -0x1
        c.V0 = 0xFFFFFFFFu;
        c.A0 = (uint)(int)(short)m.ReadU16(c.V1 + 0x00000000);
        // addiu       $v1, $zero, 0x64
        c.V1 = 0x64u;
        if (c.A0 == c.V1)
        {
            // addiu       $v0, $zero, -0x2
            c.V0 = 0xFFFFFFFEu;
            // jr          $ra
            return;
        }

        // addiu       $v0, $zero, -0x2
        c.V0 = 0xFFFFFFFEu;
        // addiu       $v0, $zero, 0x1
        c.V0 = 0x1u;
        // jr          $ra
        return;
    }
}
