/*
 * Holds a fixed arcade list of five car groups, each pairing an id and a display name with its car
 * codes. The groups come in declared order: special, classes A to C, then rally.
 */
using System.Collections.Generic;

namespace GT2Port.Multiplayer;

/// <summary>
/// Record equality compares Cars by list reference, not by contents, so two groups with equal codes
/// in separate lists are unequal.
/// </summary>
public sealed record CarGroup(string Id, string Name, IReadOnlyList<string> Cars);

public static class CarTable
{
    /// <summary>
    /// Built once at type initialization; every read returns the same instance.
    /// </summary>
    public static IReadOnlyList<CarGroup> Arcade { get; } =
    [
        new CarGroup("special", "Special",
        [
            "ldvan", "dvpgn", "bjkrn", "bistn", "frcsn", "buc9n", "usccr", "vst6n", "uv12n", "fv4gn",
        ]),
        new CarGroup("a", "Class A",
        [
            "ccrcn", "ufc9n", "io19n", "a28sn", "m2g6n", "n24vn", "s2lgn", "k2zzn",
        ]),
        new CarGroup("b", "Class B",
        [
            "ia54n", "gattn", "gb28n", "iictn", "h2s2n", "ilden", "gm32n", "ulpsn", "t291n",
        ]),
        new CarGroup("c", "Class C",
        [
            "fcx8n", "q2mcn", "umcon", "bmmgn", "gotin", "fp26n", "brmcn", "x2a8n", "gv4gn",
        ]),
        new CarGroup("rally", "Rally",
        [
            "t2cxr", "m2a5r", "s2irr", "effwr", "fp2xr", "t2rrr", "nplrr", "a2brr",
            "sirbr", "fcsrr", "ildrr", "goiir", "frmrr", "t28rr", "tcerr", "mlror",
            "mlrnr", "m2w6r", "q2xrr", "efesr", "ilstr", "fp3rr", "brm1r", "gv4rr",
        ]),
    ];
}
