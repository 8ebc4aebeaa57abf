// Stand-in for the console's geometry coprocessor (GTE), a device: it keeps its 32 data and 32
// control registers; Execute does no geometry.
namespace RecompOne.Runtime;

public static class Gte
{
    private static readonly uint[] Data = new uint[32];
    private static readonly uint[] Control = new uint[32];

    public static uint Read(int reg) => Data[reg];
    public static void Write(int reg, uint value) => Data[reg] = value;
    public static uint ReadControl(int reg) => Control[reg];
    public static void WriteControl(int reg, uint value) => Control[reg] = value;
    public static void LoadWord(int reg, uint value) => Data[reg] = value;
    public static uint StoreWord(int reg) => Data[reg];

    /// <summary>A GTE command: no geometry is done.</summary>
    public static void Execute(uint command)
    {
    }
}
