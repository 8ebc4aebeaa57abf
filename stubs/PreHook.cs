// Stand-in for the recompiler runtime's pre-hook runner: a hook runs before a routine's
// original code and may ask that the original be skipped.
using System;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Context;

public static class PreHook
{
    [ThreadStatic] private static bool skip;

    /// <summary>Runs the hook; false when the hook called <see cref="SkipOriginal"/>.</summary>
    public static bool Run(Action<CpuContext, IMemory> hook, CpuContext c, IMemory m)
    {
        skip = false;
        hook(c, m);
        bool run = !skip;
        skip = false;
        return run;
    }

    /// <summary>Called from inside a hook: the routine's original code is not to run.</summary>
    public static void SkipOriginal() => skip = true;
}
