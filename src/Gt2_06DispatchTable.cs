/*
 * Maps entry addresses of the overlay named gt2_06 to the C# methods that run the code at those
 * addresses. It also reports where that overlay sits: its start block, load base and byte size.
 * The map is built once in a static field and returned unchanged through Functions, so every
 * instance shares the same map. Each handler takes the CPU context and memory and works on them
 * directly; this class keeps no state of its own beyond the map.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using GT2Port;

namespace Recompiled;

/// <summary>
/// Sealed, so no subclass can change these fixed values; it meets IOverlay through read-only,
/// expression-bodied properties alone.
/// </summary>
public sealed class Gt2_06DispatchTable : IOverlay
{
    /// <summary>
    /// Keys are absolute addresses, not offsets from Base; for example 0x80010068 lies 0x68, or
    /// 104, bytes past Base. With the indexer form of the initializer, a repeated key would
    /// silently replace the earlier handler instead of throwing, so each address must appear once.
    /// Every key here lies at or above Base and below Base plus Size, 0x800120E0.
    /// </summary>
    private static readonly IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> _functions = new Dictionary<uint, Action<CpuContext, IMemory>>
    {
        [0x80010000] = GranTurismo2.gt2_ovr6_fill_memory,
        [0x80010068] = GranTurismo2.gt2_ovr6_task00,
        [0x80010078] = GranTurismo2.gt2_ovr6_large_task00,
        [0x80010088] = GranTurismo2.gt2_ovr6_large_task01,
        [0x80010094] = GranTurismo2.gt2_ovr6_large_task02,
        [0x800100a4] = GranTurismo2.gt2_ovr6_main_task200110_caller0,
        [0x800100f8] = GranTurismo2.gt2_ovr6_main_task200110_caller00,
        [0x80010174] = GranTurismo2.gt2_ovr6_large_task03,
        [0x800101b4] = GranTurismo2.gt2_ovr6_callback_task0,
        [0x80010250] = GranTurismo2.gt2_ovr6_dctout_callback_task0,
        [0x80010288] = GranTurismo2.gt2_ovr6_task2001110_caller0,
        [0x800102a8] = GranTurismo2.gt2_ovr6_DecDCT_inout_caller0,
        [0x80010318] = GranTurismo2.gt2_ovr6_DecDCT_inout_caller020,
        [0x800103a8] = GranTurismo2.gt2_ovr6_DecDCT_inout_caller01,
        [0x800103f4] = GranTurismo2.gt2_ovr6_DecDCT_inout_caller02,
        [0x80010420] = GranTurismo2.gt2_ovr6_main_task200110_caller000,
        [0x80010450] = GranTurismo2.gt2_ovr6_main_task200110_caller0000,
        [0x8001049c] = GranTurismo2.gt2_ovr6_decdctout_caller0,
        [0x800104c4] = GranTurismo2.gt2_ovr6_decdctout_user0,
        [0x800105ac] = GranTurismo2.gt2_ovr6_fill_memory_task0,
        [0x800105d4] = GranTurismo2.gt2_ovr6_fill_memory_task00,
        [0x80010610] = GranTurismo2.gt2_ovr6_memset_caller0,
        [0x80010634] = GranTurismo2.gt2_ovr6_callback_task1,
        [0x800106a4] = GranTurismo2.gt2_ovr6_dctout_callback_task00,
        [0x800106ec] = GranTurismo2.gt2_ovr6_cdgetsector_task0,
        [0x80010894] = GranTurismo2.gt2_ovr6_DecDCT_inout_caller0200,
        [0x8001090c] = GranTurismo2.gt2_ovr6_DecDCT_inout_caller0201,
        [0x80010950] = GranTurismo2.gt2_ovr6_memset_caller1,
        [0x80010994] = GranTurismo2.gt2_ovr6_DecDCT_inout_caller00,
        [0x800109e4] = GranTurismo2.gt2_ovr6_DecDCT_inout,
        [0x80010a90] = GranTurismo2.gt2_ovr6_dct_reset_handler,
        [0x80010ac0] = GranTurismo2.gt2_ovr6_arcadevideo_func0_gte,
        [0x80010d38] = GranTurismo2.gt2_ovr6_vol_buffer_user0,
        [0x80010d78] = GranTurismo2.gt2_ovr6_gpu_task0,
        [0x80010da8] = GranTurismo2.gt2_ovr6_gpu_task0_caller0,
        [0x80010e2c] = GranTurismo2.gt2_ovr6_large_task04,
        [0x80010e64] = GranTurismo2.gt2_ovr6_task07100_caller0,
        [0x80010f2c] = GranTurismo2.gt2_ovr6_sharedovr_funcE_caller0,
        [0x80010f78] = GranTurismo2.gt2_ovr6_large_task0,
        [0x8001102c] = GranTurismo2.gt2_ovr6_task7,
        [0x800111cc] = GranTurismo2.gt2_ovr6_nop4,
        [0x800111d4] = GranTurismo2.gt2_ovr6_task5,
        [0x80011290] = GranTurismo2.gt2_ovr6_task0,
        [0x800112d4] = GranTurismo2.gt2_ovr6_nop0,
        [0x800112dc] = GranTurismo2.gt2_ovr6_nop1,
        [0x800112e4] = GranTurismo2.gt2_ovr6_nop2,
        [0x800112ec] = GranTurismo2.gt2_ovr6_nop3,
        [0x800112f4] = GranTurismo2.gt2_ovr6_task2,
        [0x80011314] = GranTurismo2.gt2_ovr6_task6,
        [0x80011328] = GranTurismo2.gt2_ovr6_task10,
        [0x800113a8] = GranTurismo2.gt2_ovr6_task30,
        [0x80011430] = GranTurismo2.gt2_ovr6_task31,
        [0x800114b8] = GranTurismo2.gt2_ovr6_entrypoint0,
        [0x800114cc] = GranTurismo2.entry_800114CC_gt2_06,
        [0x800114e0] = GranTurismo2.gt2_ovr6_exit_to_menu,
        [0x8001151c] = GranTurismo2.gt2_ovr6_task4,
    };

    public string Name => "gt2_06";
    /// <summary>
    /// Fixed start block for this overlay, the same for every instance.
    /// </summary>
    public int LbaStart => 471;

    public uint Base => 0x80010000;
    /// <summary>
    /// Size in bytes: 8416 is 0x20E0, so the overlay spans from 0x80010000 up to but not including
    /// 0x800120E0.
    /// </summary>
    public uint Size => 8416;

    /// <summary>
    /// Returns the shared static map through the read-only dictionary interface, so callers can
    /// look entries up but get no Add or Remove members; each call returns the same object.
    /// </summary>
    public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions => _functions;
}
