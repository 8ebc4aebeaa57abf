// Stand-in for the console's memory bus: 2 MB of RAM mirrored at 0x00000000, 0x80000000 and
// 0xA0000000, the 1 KB scratchpad at 0x1F800000, and the device registers at
// 0x1F801000-0x1F802FFF as plain storage that reads idle and ready.
using System;
using System.Buffers.Binary;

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

    // The device registers the routines poll read idle and ready whatever was written there: the
    // GPU status (0x1F801814) with its ready bits 26-28 set, each DMA channel's control word
    // (0x1F801088 + 0x10 * channel) with its busy and start bits 24 and 28 clear, and the CD-ROM's
    // interrupt flags (low bits of 0x1F801803) with nothing pending.
    private static uint Ready(uint address, uint value)
    {
        uint word = address & 0x1FFFFFFC;
        if ((word & 0xFFFFF000) != 0x1F801000)
            return value;
        int shift = (int)(address & 3) * 8;
        if (word == 0x1F801814)
            return value | 0x1C000000u >> shift;
        if (word >= 0x1F801088 && word <= 0x1F8010E8 && (word & 0xF) == 8)
            return value & ~(0x11000000u >> shift);
        if (word == 0x1F801800)
            return value & ~(0x07000000u >> shift);
        return value;
    }

    public byte ReadU8(uint address) => (byte)Ready(address, Locate(address, 1)[0]);

    public ushort ReadU16(uint address)
        => (ushort)Ready(address, BinaryPrimitives.ReadUInt16LittleEndian(Locate(address, 2)));

    public uint ReadU32(uint address) => Ready(address, BinaryPrimitives.ReadUInt32LittleEndian(Locate(address, 4)));

    public void WriteU8(uint address, byte value) => Locate(address, 1)[0] = value;

    public void WriteU16(uint address, ushort value) => BinaryPrimitives.WriteUInt16LittleEndian(Locate(address, 2), value);

    public void WriteU32(uint address, uint value) => BinaryPrimitives.WriteUInt32LittleEndian(Locate(address, 4), value);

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
