// Stand-in for the recompiler runtime's overlay description: one overlay's dispatch table.
using System;
using System.Collections.Generic;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Dispatch;

public interface IOverlay
{
    string Name { get; }
    int LbaStart { get; }
    uint Base { get; }
    uint Size { get; }
    IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; }
}
