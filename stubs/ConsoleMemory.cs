// Stand-in for the console's memory bus: 2 MB of RAM mirrored at 0x00000000, 0x80000000 and
// 0xA0000000, the 1 KB scratchpad at 0x1F800000, and the device registers at
// 0x1F801000-0x1F802FFF as plain storage that reads idle and ready.
using System;

namespace RecompOne.Runtime.Memory;

public sealed class ConsoleMemory : IMemory
{
    public const uint RamSize = 2 * 1024 * 1024;

    private readonly byte[] ram = new byte[RamSize];
    private readonly byte[] scratchpad = new byte[1024];
    private readonly byte[] devices = new byte[0x2000];

    private Span<byte> Locate(uint address, int size)
    {
        uint physical = address & 0x1FFFFFFF;
        if (physical < 0x00800000)
            return ram.AsSpan((int)(physical & (RamSize - 1)), size);
        if (physical >= 0x1F800000 && physical < 0x1F800400)
            return scratchpad.AsSpan((int)(physical - 0x1F800000), size);
        if (physical >= 0x1F801000 && physical < 0x1F803000)
            return devices.AsSpan((int)(physical - 0x1F801000), size);
        throw new InvalidOperationException($"No memory at 0x{address:X8}");
    }

    public byte ReadU8(uint address) => Locate(address, 1)[0];

    public ushort ReadU16(uint address)
    {
        var s = Locate(address, 2);
        return (ushort)(s[0] | s[1] << 8);
    }

    public uint ReadU32(uint address)
    {
        var s = Locate(address, 4);
        return (uint)(s[0] | s[1] << 8 | s[2] << 16 | s[3] << 24);
    }

    public void WriteU8(uint address, byte value) => Locate(address, 1)[0] = value;

    public void WriteU16(uint address, ushort value)
    {
        var s = Locate(address, 2);
        s[0] = (byte)value;
        s[1] = (byte)(value >> 8);
    }

    public void WriteU32(uint address, uint value)
    {
        var s = Locate(address, 4);
        s[0] = (byte)value;
        s[1] = (byte)(value >> 8);
        s[2] = (byte)(value >> 16);
        s[3] = (byte)(value >> 24);
    }

    // LWL/LWR/SWL/SWR on a little-endian bus: the aligned word holding the address is merged
    // with the register by the byte offset within it.
    public uint ReadWordLeft(uint reg, uint address)
    {
        int shift = (int)(3 - (address & 3)) * 8;
        uint word = ReadU32(address & ~3u);
        return (reg & (0x00FFFFFFu >> (24 - shift))) | (word << shift);
    }

    public uint ReadWordRight(uint reg, uint address)
    {
        int shift = (int)(address & 3) * 8;
        uint word = ReadU32(address & ~3u);
        return (reg & ~(0xFFFFFFFFu >> shift)) | (word >> shift);
    }

    public void WriteWordLeft(uint address, uint value)
    {
        int shift = (int)(3 - (address & 3)) * 8;
        uint aligned = address & ~3u;
        uint word = ReadU32(aligned);
        WriteU32(aligned, (word & ~(0xFFFFFFFFu >> shift)) | (value >> shift));
    }

    public void WriteWordRight(uint address, uint value)
    {
        int shift = (int)(address & 3) * 8;
        uint aligned = address & ~3u;
        uint word = ReadU32(aligned);
        WriteU32(aligned, (word & (0x00FFFFFFu >> (24 - shift))) | (value << shift));
    }
}
