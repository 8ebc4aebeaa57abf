// Stand-in for the recompiler runtime's dispatcher: runs the routine recompiled for an address,
// from the active overlay's table first, then the resident routines; 0xA0, 0xB0 and 0xC0 are
// the BIOS tables.
using System;
using System.Collections.Generic;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Dispatch;

/// <summary>Thrown when a call reaches an address no routine is registered for.</summary>
public sealed class MissingRoutineException(uint address)
    : Exception($"No routine at 0x{address:X8}")
{
    public uint Address { get; } = address;
}

/// <summary>
/// Thrown by a longjmp once the registers are restored: unwinds to the dispatcher call that
/// returns to <see cref="ReturnAddress"/>, the RA the setjmp saved.
/// </summary>
public sealed class LongJmpException(uint returnAddress)
    : Exception($"longjmp to 0x{returnAddress:X8}")
{
    public uint ReturnAddress { get; } = returnAddress;
}

public static class Dispatcher
{
    private static readonly Dictionary<uint, Action<CpuContext, IMemory>> Resident = new();
    private static readonly List<IOverlay> Overlays = new();

    /// <summary>The overlay whose table answers first; null before any is loaded.</summary>
    public static IOverlay ActiveOverlay { get; set; }

    public static IReadOnlyList<IOverlay> RegisteredOverlays => Overlays;

    public static void Register(uint address, Action<CpuContext, IMemory> routine) => Resident[address] = routine;

    public static void RegisterOverlay(IOverlay overlay) => Overlays.Add(overlay);

    public static void Call(CpuContext c, IMemory m, uint address)
    {
        switch (address)
        {
            case 0xA0: BiosTables.CallA0(c, m); return;
            case 0xB0: BiosTables.CallB0(c, m); return;
            case 0xC0: BiosTables.CallC0(c, m); return;
        }
        uint returnAddress = c.RA;
        try
        {
            if (ActiveOverlay != null && ActiveOverlay.Functions.TryGetValue(address, out var routine))
                routine(c, m);
            else if (Resident.TryGetValue(address, out routine))
                routine(c, m);
            else
                throw new MissingRoutineException(address);
        }
        catch (LongJmpException e) when (e.ReturnAddress == returnAddress)
        {
            // The run goes on at the return address: in the routine registered there (a
            // setjmp_resume_XXXXXXXX) when there is one, else in this call's caller.
            if (Resident.TryGetValue(returnAddress, out var resume))
                resume(c, m);
        }
    }
}
