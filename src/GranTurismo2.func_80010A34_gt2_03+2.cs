/*
 * Two routines fill one 0xD0-byte entry at base A0 plus 0x5C plus index A1 times 0xD0 and return
 * its address in V0. They take their values from A2, from A3 and from words in the caller's stack
 * area. Each routine clears the entry and sets bytes 140 and 141 only when A2 is non-negative,
 * then stores bytes 142 and 143 and words 0 and 4. It then passes the entry to routines reached
 * through Dispatcher.Call, the last of which also gets a source address that moves 0x1C0 bytes per
 * index. The first routine hands the stack word at SP+68 and entry+8 to another routine, while the
 * second copies that region from a record itself. A third method runs two pre-hooks, either of
 * which can cancel, before the build and a post-build hook.
 */
using GT2Port.Multiplayer;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010A34_gt2_03(CpuContext cpu, IMemory mem)
    {
        // The 40-byte frame keeps S0 to S3 at 16 to 28 and RA at 32, so SP+56 onward is the
        // caller's SP+16 onward, where the extra arguments are read.
        cpu.SP -= 40u;
        mem.WriteU32(cpu.SP + 24u, cpu.S2);
        cpu.S2 = cpu.A1;
        mem.WriteU32(cpu.SP + 16u, cpu.S0);
        cpu.S0 = cpu.A2;
        mem.WriteU32(cpu.SP + 28u, cpu.S3);
        cpu.S3 = cpu.A3;

        // Entry address = base + index * 0xD0 + 0x5C
        cpu.V0 = cpu.S2 << 1;
        cpu.V0 += cpu.S2;
        cpu.V0 <<= 2;
        cpu.V0 += cpu.S2;
        cpu.V0 <<= 4;
        // For index 2 this gives ((2*2+2)*4+2)*16 = 416 = 2*0xD0, and adding 0x5C yields an offset
        // of 508.
        cpu.V0 += 0x5Cu;
        mem.WriteU32(cpu.SP + 20u, cpu.S1);
        cpu.S1 = cpu.A0 + cpu.V0;
        mem.WriteU32(cpu.SP + 32u, cpu.RA);
        // This is a signed test. With A2 negative the old contents and bytes 140 and 141 stay, but
        // bytes 142 and 143 and words 0 and 4 are still overwritten below.
        if ((int)cpu.S0 >= 0)
        {
            // Clear the 0xD0-byte entry, then set its flag bytes.
            cpu.A0 = cpu.S1;
            cpu.A1 = 0u;
            cpu.A2 = 0xD0u;
            cpu.RA = 0x80010A88u;
            Dispatcher.Call(cpu, mem, 0x8008CE30u);
            cpu.V0 = 1u;
            mem.WriteU8(cpu.S1 + 140u, (byte)cpu.V0);
            mem.WriteU8(cpu.S1 + 141u, (byte)cpu.S0);
        }

        // The stack word at SP+60 becomes word 0 of the entry and is also the A0 argument for the
        // routine at 0x80060AE8.
        cpu.V0 = mem.ReadU32(cpu.SP + 60u);
        mem.WriteU8(cpu.S1 + 142u, (byte)cpu.S3);
        mem.WriteU32(cpu.S1, cpu.V0);
        cpu.A0 = cpu.V0;
        cpu.V0 = mem.ReadU32(cpu.SP + 56u);
        mem.WriteU8(cpu.S1 + 143u, (byte)cpu.V0);
        cpu.V0 = mem.ReadU32(cpu.SP + 64u);
        mem.WriteU32(cpu.S1 + 4u, cpu.V0);
        cpu.RA = 0x80010ABCu;
        Dispatcher.Call(cpu, mem, 0x80060AE8u);

        cpu.A0 = cpu.S1 + 144u;
        // The V0 result of the previous call is passed along with entry+144.
        cpu.A1 = cpu.V0;
        cpu.RA = 0x80010AC8u;
        Dispatcher.Call(cpu, mem, 0x8008CEDCu);

        // S0 keeps entry+8 so the same address can serve as A0 for the final call after this one.
        cpu.S0 = cpu.S1 + 8u;
        cpu.A0 = mem.ReadU32(cpu.SP + 68u);
        cpu.A1 = cpu.S0;
        cpu.RA = 0x80010AD8u;
        Dispatcher.Call(cpu, mem, 0x80076FC0u);

        // Source = 0x801D0000 - 0x6720 + 0x14FDA + index * 0x1C0
        cpu.V1 = 0x10000u;
        cpu.V1 |= 0x4FDAu;
        cpu.A0 = cpu.S0;
        cpu.V0 = 0x801D0000u;
        cpu.V0 -= 0x6720u;
        cpu.A1 = cpu.S2 << 3;
        cpu.A1 -= cpu.S2;
        cpu.A1 <<= 6;
        // For index 1: 0x801D0000 - 0x6720 = 0x801C98E0, plus 0x14FDA = 0x801DE8BA, plus 7*64 =
        // 0x1C0 gives 0x801DEA7A.
        cpu.A1 += cpu.V1;
        cpu.A1 += cpu.V0;
        cpu.RA = 0x80010B04u;
        Dispatcher.Call(cpu, mem, 0x800771ACu);

        // V0 returns the entry address, and each saved register comes back from the slot it was
        // written to.
        cpu.V0 = cpu.S1;
        cpu.RA = mem.ReadU32(cpu.SP + 32u);
        cpu.S3 = mem.ReadU32(cpu.SP + 28u);
        cpu.S2 = mem.ReadU32(cpu.SP + 24u);
        cpu.S1 = mem.ReadU32(cpu.SP + 20u);
        cpu.S0 = mem.ReadU32(cpu.SP + 16u);
        cpu.SP += 40u;
    }

    /// <summary>
    /// Same entry layout, but word 0 comes from word +140 of the record at the stack word SP+68, and
    /// word 4 and bytes 8..139 from the same offsets of it. The words at SP+72 and SP+76 are stored as halfwords at A0+1410 and A0+1412.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010B24(CpuContext cpu, IMemory mem)
    {
        // The 48-byte frame keeps S0 to S5 at 16 to 36 and RA at 40, so SP+64 onward is the
        // caller's SP+16 onward.
        cpu.SP -= 48u;
        mem.WriteU32(cpu.SP + 24u, cpu.S2);
        cpu.S2 = cpu.A0;
        mem.WriteU32(cpu.SP + 28u, cpu.S3);
        cpu.S3 = cpu.A2;
        mem.WriteU32(cpu.SP + 36u, cpu.S5);
        cpu.S5 = cpu.A3;
        cpu.A0 = 0x10000u;
        cpu.A0 |= 0x4FDAu;

        // Entry address = base + index * 0xD0 + 0x5C
        cpu.V0 = cpu.A1 << 1;
        cpu.V0 += cpu.A1;
        cpu.V0 <<= 2;
        cpu.V0 += cpu.A1;
        cpu.V0 <<= 4;
        cpu.V0 += 0x5Cu;
        mem.WriteU32(cpu.SP + 20u, cpu.S1);
        cpu.S1 = cpu.S2 + cpu.V0;

        // Source = 0x801D0000 - 0x6720 + 0x14FDA + index * 0x1C0
        cpu.V1 = 0x801D0000u;
        cpu.V1 -= 0x6720u;
        cpu.V0 = cpu.A1 << 3;
        cpu.V0 -= cpu.A1;
        cpu.V0 <<= 6;
        mem.WriteU32(cpu.SP + 16u, cpu.S0);
        // S0 holds the record pointer for the copy, and S4 holds the source address so that it is
        // still available for the final call.
        cpu.S0 = mem.ReadU32(cpu.SP + 68u);
        cpu.V0 += cpu.A0;
        mem.WriteU32(cpu.SP + 32u, cpu.S4);
        cpu.S4 = cpu.V0 + cpu.V1;
        mem.WriteU32(cpu.SP + 40u, cpu.RA);
        // This is the same signed test on A2 as in the first routine.
        if ((int)cpu.S3 >= 0)
        {
            // Clear the 0xD0-byte entry, then set its flag bytes.
            cpu.A0 = cpu.S1;
            cpu.A1 = 0u;
            cpu.A2 = 0xD0u;
            cpu.RA = 0x80010BA8u;
            Dispatcher.Call(cpu, mem, 0x8008CE30u);
            cpu.V0 = 1u;
            mem.WriteU8(cpu.S1 + 140u, (byte)cpu.V0);
            mem.WriteU8(cpu.S1 + 141u, (byte)cpu.S3);
        }

        mem.WriteU8(cpu.S1 + 142u, (byte)cpu.S5);
        cpu.V0 = mem.ReadU32(cpu.SP + 64u);
        cpu.A0 = cpu.S1 + 8u;
        mem.WriteU8(cpu.S1 + 143u, (byte)cpu.V0);
        cpu.V0 = mem.ReadU32(cpu.S0 + 140u);
        cpu.V1 = cpu.S0 + 8u;
        mem.WriteU32(cpu.S1, cpu.V0);
        cpu.V0 = mem.ReadU32(cpu.S0 + 4u);
        cpu.A1 = cpu.S0 + 136u;
        mem.WriteU32(cpu.S1 + 4u, cpu.V0);

        // Copy the source block in 16-byte steps.
        while (true)
        {
            // V1 walks record bytes 8 to 135 in eight 16-byte blocks and stops at +136. The break
            // happens before A0 advances, so the lines after the loop step A0 once more and copy
            // the single word at +136.
            cpu.T0 = mem.ReadU32(cpu.V1);
            cpu.T1 = mem.ReadU32(cpu.V1 + 4u);
            cpu.T2 = mem.ReadU32(cpu.V1 + 8u);
            cpu.T3 = mem.ReadU32(cpu.V1 + 12u);
            mem.WriteU32(cpu.A0, cpu.T0);
            mem.WriteU32(cpu.A0 + 4u, cpu.T1);
            mem.WriteU32(cpu.A0 + 8u, cpu.T2);
            mem.WriteU32(cpu.A0 + 12u, cpu.T3);
            cpu.V1 += 16u;
            if (cpu.V1 == cpu.A1)
                break;
            cpu.A0 += 16u;
            // Irq.Poll runs between blocks, seven times in all, and not after the last block.
            Irq.Poll(cpu, mem);
        }
        cpu.A0 += 16u;
        cpu.S0 = cpu.S1 + 8u;
        cpu.T0 = mem.ReadU32(cpu.V1);
        mem.WriteU32(cpu.A0, cpu.T0);

        // S0+122 is entry byte 130. Setting bit 0x40 only after the copy keeps the copy from
        // clearing it.
        cpu.V0 = (uint)mem.ReadU8(cpu.S0 + 122u);
        cpu.V0 |= 0x40u;
        mem.WriteU8(cpu.S0 + 122u, (byte)cpu.V0);

        // Word 0 is read back from the entry, so this call receives the value that came from
        // record+140.
        cpu.A0 = mem.ReadU32(cpu.S1);
        cpu.RA = 0x80010C34u;
        Dispatcher.Call(cpu, mem, 0x80060AE8u);

        cpu.A0 = cpu.S1 + 144u;
        cpu.A1 = cpu.V0;
        cpu.RA = 0x80010C40u;
        Dispatcher.Call(cpu, mem, 0x8008CEDCu);

        cpu.V0 = mem.ReadU32(cpu.SP + 72u);
        cpu.A0 = cpu.S0;
        // Only the low 16 bits of each stack word are kept, and they are written relative to the
        // base held in S2, outside the entry.
        mem.WriteU16(cpu.S2 + 1410u, (ushort)cpu.V0);
        cpu.V0 = mem.ReadU32(cpu.SP + 76u);
        cpu.A1 = cpu.S4;
        mem.WriteU16(cpu.S2 + 1412u, (ushort)cpu.V0);
        cpu.RA = 0x80010C5Cu;
        // Here A0 is entry+8 and A1 is the source address computed earlier into S4.
        Dispatcher.Call(cpu, mem, 0x800771ACu);

        cpu.V0 = cpu.S1;
        cpu.RA = mem.ReadU32(cpu.SP + 40u);
        cpu.S5 = mem.ReadU32(cpu.SP + 36u);
        cpu.S4 = mem.ReadU32(cpu.SP + 32u);
        cpu.S3 = mem.ReadU32(cpu.SP + 28u);
        cpu.S2 = mem.ReadU32(cpu.SP + 24u);
        cpu.S1 = mem.ReadU32(cpu.SP + 20u);
        cpu.S0 = mem.ReadU32(cpu.SP + 16u);
        cpu.SP += 48u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr3_arcade_build_race_parameters_block_720_bytes(CpuContext cpu, IMemory mem)
    {
        // A false result from either hook returns at once and skips the build and RaceBuilt. The
        // ArcadeOrder hook is checked before the DirectRace one.
        if (!PreHook.Run((Action<CpuContext, IMemory>)ArcadeOrder.ParametersBuilt, cpu, mem))
            return;
        if (!PreHook.Run((Action<CpuContext, IMemory>)DirectRace.ParametersBuilt, cpu, mem))
            return;

        gt2_ovr3_arcade_build_race_parameters_block_720_bytes_Impl(cpu, mem);
        // RaceBuilt runs only after the build has returned.
        DirectRace.RaceBuilt(cpu, mem);
    }
}
