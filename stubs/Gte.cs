// Stand-in for the console's geometry coprocessor (GTE), a device: it keeps its 32 data and 32
// control registers (writing LZCS sets LZCR, the leading-bit count); Execute does no geometry.
namespace RecompOne.Runtime;

public static class Gte
{
    private static readonly uint[] Data = new uint[32];
    private static readonly uint[] Control = new uint[32];

    public static uint Read(int reg) => Data[reg];
    public static void Write(int reg, uint value)
    {
        Data[reg] = value;
        // Writing LZCS (30) sets LZCR (31) to its count of leading bits equal to the sign bit.
        if (reg == 30)
            Data[31] = (uint)System.Numerics.BitOperations.LeadingZeroCount((int)value < 0 ? ~value : value);
    }
    public static uint ReadControl(int reg) => Control[reg];
    public static void WriteControl(int reg, uint value) => Control[reg] = value;
    public static void LoadWord(int reg, uint value) => Write(reg, value);
    public static uint StoreWord(int reg) => Data[reg];

    /// <summary>A GTE command: no geometry is done.</summary>
    public static void Execute(uint command)
    {
    }
}
