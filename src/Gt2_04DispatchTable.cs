/*
 * Describes the overlay gt2_04 through IOverlay: a fixed name, start value, base address and size,
 * plus a map from entry addresses to static methods that each take a CpuContext and an IMemory.
 */
using System;
using System.Collections.Generic;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

using Recompiled;

namespace Recompiled;

public sealed class Gt2_04DispatchTable : IOverlay
{
    public string Name => "gt2_04";

    public int LbaStart => 449;
    public uint Base => 0x80010000;
    /// <summary>
    /// The region runs from 0x80010000 up to 0x80012CEC, and every key in Functions, the highest
    /// being 0x80012C00, lies inside it.
    /// </summary>
    public uint Size => 0x2CEC;

    /// <summary>
    /// The map is built once per instance and matches only exact entry addresses, so an address
    /// between entries has no method.
    /// </summary>
    public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; } =
        new Dictionary<uint, Action<CpuContext, IMemory>>
        {
            [0x80010000] = GranTurismo2.func_80010000_gt2_04,
            [0x80010024] = GranTurismo2.func_80010024,
            [0x80011858] = GranTurismo2.func_80011858,
            [0x80011B0C] = GranTurismo2.func_80011B0C_gt2_04,
            [0x80011BE8] = GranTurismo2.func_80011BE8,
            [0x80011CFC] = GranTurismo2.func_80011CFC,
            [0x80011D38] = GranTurismo2.func_80011D38,
            [0x80011D74] = GranTurismo2.func_80011D74_gt2_04,
            [0x80011EC0] = GranTurismo2.func_80011EC0,
            [0x80012130] = GranTurismo2.func_80012130,
            [0x800121DC] = GranTurismo2.func_800121DC,
            [0x800126BC] = GranTurismo2.func_800126BC_gt2_04,
            [0x800127AC] = GranTurismo2.func_800127AC,
            [0x8001290C] = GranTurismo2.func_8001290C,
            [0x80012B68] = GranTurismo2.func_80012B68,
            [0x80012C00] = GranTurismo2.func_80012C00,
        };
}
