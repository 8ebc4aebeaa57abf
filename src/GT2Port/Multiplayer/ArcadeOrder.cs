using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace GT2Port.Multiplayer;

public static class ArcadeOrder
{
    public static void ArcadeEntered(CpuContext c, IMemory m)
    {
        // The arcade's menus run on both sides; what they answer is the host's (DirectRace).
    }

    public static void OwnerBuilt(CpuContext c, IMemory m)
    {
        // The selection screen's first pass installs both car requests on either side alike.
    }

    public static void ScreenConstructed(CpuContext c, IMemory m)
    {
        // The pre-race screen is used right after it is constructed: construction always runs.
    }

    /// <summary>
    /// Pre-hook of the race build (A2 the setup block): both players' cars in the room's order,
    /// packed ids of the host's car 0 at +168 and the guest's car 1 at +172, built from those ids.
    /// </summary>
    public static void ParametersBuilt(CpuContext c, IMemory m)
    {
        if (MultiplayerRoom.Current is not { HostCar: { } host, GuestCar: { } guest })
            return;
        m.WriteU32(c.A2 + 168u, PackedCarId(c, m, host));
        m.WriteU32(c.A2 + 172u, PackedCarId(c, m, guest));
        // A negative entry index at +160 / +162 has the build make the car from its id.
        m.WriteU16(c.A2 + 160u, 0xFFFF);
        m.WriteU16(c.A2 + 162u, 0xFFFF);
    }

    /// <summary>
    /// The car code packed by gt2_main_hash_car_id itself, run on the five characters written just
    /// below SP: free stack at the build's entry.
    /// </summary>
    private static uint PackedCarId(CpuContext c, IMemory m, string car)
    {
        var hash = new CpuContext { A0 = c.SP - 8u };
        for (int i = 0; i < 5; i++)
            m.WriteU8(hash.A0 + (uint)i, (byte)(i < car.Length ? car[i] : 0));
        GranTurismo2.gt2_main_hash_car_id(hash, m);
        return hash.V0;
    }
}
