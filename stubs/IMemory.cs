// Stand-in for the recompiler runtime's memory interface: the console's address space as the
// recompiled routines load and store it.
namespace RecompOne.Runtime.Memory;

public interface IMemory
{
    byte ReadU8(uint address);
    ushort ReadU16(uint address);
    uint ReadU32(uint address);
    void WriteU8(uint address, byte value);
    void WriteU16(uint address, ushort value);
    void WriteU32(uint address, uint value);

    /// <summary>LWL: merges the word's high bytes into <paramref name="reg"/>.</summary>
    uint ReadWordLeft(uint reg, uint address);
    /// <summary>LWR: merges the word's low bytes into <paramref name="reg"/>.</summary>
    uint ReadWordRight(uint reg, uint address);
    /// <summary>SWL: stores the value's high bytes.</summary>
    void WriteWordLeft(uint address, uint value);
    /// <summary>SWR: stores the value's low bytes.</summary>
    void WriteWordRight(uint address, uint value);
}
