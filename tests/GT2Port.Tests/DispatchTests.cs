/*
 * Runs recompiled routines on hand-built memory, by address through the dispatcher or directly,
 * and checks what they leave: a word fill, a matrix transpose, a list insert and a frame release.
 */
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using Xunit;

namespace GT2Port.Tests;

public class DispatchTests
{
    [Fact]
    public void ResidentRoutineRunsByItsAddress()
    {
        Boot.Register();
        var m = new ConsoleMemory();
        var c = new CpuContext { SP = 0x801FFFF0 };
        for (uint i = 0; i < 4; i++)
            m.WriteU32(0x80100000 + 4 * i, 0xDEADBEEF);
        c.A0 = 0x80100000;
        c.A1 = 3;
        // 0x8008C314 writes zero to A1 words from A0.
        Dispatcher.Call(c, m, 0x8008C314);
        // Only three words are cleared; the fourth keeps 0xDEADBEEF.
        Assert.Equal([0u, 0u, 0u, 0xDEADBEEF], Enumerable.Range(0, 4).Select(i => m.ReadU32(0x80100000 + 4 * (uint)i)));
    }

    [Fact]
    public void InPlaceTransposeSwapsTheOffDiagonalPairs()
    {
        var m = new ConsoleMemory();
        for (uint i = 0; i < 9; i++)
            m.WriteU16(0x80100000 + 2 * i, (ushort)(i + 1));
        // Source and destination are the same 3x3 row-major halfword matrix holding 1 to 9;
        // entries 1 and 3, 2 and 6, and 5 and 7 swap, and the diagonal 1, 5, 9 stays.
        GranTurismo2.gt2_main_shared_racegtarcade_funcC0(new CpuContext { A0 = 0x80100000, A1 = 0x80100000 }, m);
        Assert.Equal([1, 4, 7, 2, 5, 8, 3, 6, 9], Enumerable.Range(0, 9).Select(i => (int)m.ReadU16(0x80100000 + 2 * (uint)i)));
    }

    [Fact]
    public void InsertingBeforeAGreaterKeyKeepsTheRestOfTheList()
    {
        var m = new ConsoleMemory();
        // Head at 0x80100000 -> node key 5 at 0x80100010; the new node has key 3.
        m.WriteU32(0x80100000, 0x80100010);
        m.WriteU16(0x80100010, 5);
        m.WriteU16(0x80100020, 3);
        GranTurismo2.gt2_main_task0750(new CpuContext { A0 = 0x80100000, A1 = 0x80100020 }, m);
        // The head now points at the new node, and the new node's link at +4 points at the key-5
        // node.
        Assert.Equal(0x80100020u, m.ReadU32(0x80100000));
        Assert.Equal(0x80100010u, m.ReadU32(0x80100024));
    }

    [Fact]
    public void PadSendInState4ReleasesItsFrame()
    {
        var m = new ConsoleMemory();
        m.WriteU8(0x80100000 + 70, 4);
        var c = new CpuContext { SP = 0x801FFFF0, RA = 0x80001234, A0 = 0x80100000 };
        HookTests.Lacking(0x80088B00);
        try
        {
            GranTurismo2._padSendAtLoadInfo(c, m);
        }
        finally
        {
            Dispatcher.ActiveOverlay = null;
        }
        Assert.Equal(0x801FFFF0u, c.SP);
        Assert.Equal(0x80001234u, c.RA);
    }
}
