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
/// Thrown by a longjmp once the registers are restored: unwinds to the innermost dispatcher call
/// entered with SP above <see cref="StackPointer"/>, the SP the setjmp saved, and the run goes on
/// at <see cref="ReturnAddress"/>, the RA it saved.
/// </summary>
public sealed class LongJmpException(uint returnAddress, uint stackPointer)
    : Exception($"longjmp to 0x{returnAddress:X8}")
{
    public uint ReturnAddress { get; } = returnAddress;

    public uint StackPointer { get; } = stackPointer;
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
        if ((ActiveOverlay == null || !ActiveOverlay.Functions.TryGetValue(address, out var routine))
            && !Resident.TryGetValue(address, out routine))
            throw new MissingRoutineException(address);
        // The SP this call was entered with lies above every frame pushed inside it.
        uint entrySp = c.SP;
        for (;;)
        {
            try
            {
                routine(c, m);
                return;
            }
            catch (LongJmpException e) when (e.StackPointer < entrySp)
            {
                // The innermost call entered above the saved SP: the call into the routine whose
                // frame the setjmp saved or, where that routine has returned, the call its caller
                // made since. The run goes on in the routine registered at the saved RA (a
                // setjmp_resume_XXXXXXXX), whose own longjmps land here again, else in this
                // call's caller.
                if (!Resident.TryGetValue(e.ReturnAddress, out routine))
                    return;
            }
        }
    }
}
