/*
 * Holds the fixed list of two-player event courses and looks them up by track code. The list keeps
 * its written order for display, while a dictionary built once from it serves exact,
 * case-sensitive lookups by code. Both lookups return a safe result for codes not in the list
 * instead of throwing.
 */
namespace GT2Port.Multiplayer;

/// <summary>A 2-player event course selectable on the host's Entry Form.</summary>
/// <param name="Code">Track code identifying the course.</param>
/// <param name="Name">Display name as shown in-game.</param>
/// <param name="Surface">Surface class of the course.</param>
public sealed record Course(string Code, string Name, CourseSurface Surface)
{
}

/// <summary>
/// Hardcoded 2-player event lineup (9 road + 12 lap + 6 dirt). Order matters:
/// it is the order in which the courses are listed.
/// </summary>
public static class CourseTable
{
    /// <summary>
    /// Returns false with course left null when the code is not listed, so callers must check the
    /// result before using course. Matching is ordinal and case-sensitive, so "gtest" does not find
    /// "Gtest". A null code throws ArgumentNullException from the dictionary.
    /// </summary>
    public static bool TryFind(string code, out Course course)
        => ByCode.TryGetValue(code, out course!);

    /// <summary>
    /// Falls back to echoing the code itself, so an unknown track still shows something readable:
    /// "laguna2p" gives "Laguna Seca Raceway", while "unknown" gives "unknown".
    /// </summary>
    public static string DisplayName(string code)
        => ByCode.TryGetValue(code, out var c) ? c.Name : code;

    /// <summary>Road, then lap, then dirt courses.</summary>
    public static IReadOnlyList<Course> All { get; } =
    [
        // ── Road ────────────────────────────────────────────────────────────────
        new Course("tahiti_t_2p",    "Tahiti Road",               CourseSurface.Tarmac),
        new Course("parma_2p",       "Midfield Raceway",          CourseSurface.Tarmac),
        new Course("2p_testline",    "High Speed Ring",           CourseSurface.Tarmac),
        new Course("speed2p",        "Super Speedway",            CourseSurface.Tarmac),
        new Course("2p_seatt_s",     "Seattle Short Course",      CourseSurface.Tarmac),
        new Course("2p_roma_short",  "Rome Short Course",         CourseSurface.Tarmac),
        new Course("2p_sprint2",     "Red Rock Valley Speedway",  CourseSurface.Tarmac),
        new Course("2p_seattle",     "Seattle Circuit",           CourseSurface.Tarmac),
        new Course("2p_roma",        "Rome Circuit",              CourseSurface.Tarmac),
        // ── Lap ─────────────────────────────────────────────────────────────────
        new Course("Gtest",          "Grindelwald",               CourseSurface.Tarmac),
        new Course("laguna2p",       "Laguna Seca Raceway",       CourseSurface.Tarmac),
        new Course("new_parmaS_2p",  "Apricot Hill Speedway",     CourseSurface.Tarmac),
        new Course("2p_mountain",    "Trial Mountain Circuit",    CourseSurface.Tarmac),
        new Course("2p_shortway",    "Clubman Stage Route 5",     CourseSurface.Tarmac),
        new Course("2p_short",       "Grand Valley East Section", CourseSurface.Tarmac),
        new Course("2p_circuit",     "Grand Valley Speedway",     CourseSurface.Tarmac),
        new Course("2p_highway",     "Special Stage Route 5",     CourseSurface.Tarmac),
        new Course("2p_autumn",      "Autumn Ring",               CourseSurface.Tarmac),
        new Course("2p_test_in2",    "Deep Forest Raceway",       CourseSurface.Tarmac),
        new Course("2p_roma_night",  "Rome-Night",                CourseSurface.Tarmac),
        new Course("2p_mini",        "Autumn Ring Mini",          CourseSurface.Tarmac),
        // ── Dirt ────────────────────────────────────────────────────────────────
        new Course("tahiti_d_new_2p","Tahiti Dirt Route 3",       CourseSurface.Dirt),
        new Course("nn_dirt_2_2p",   "Smokey Mountain South",     CourseSurface.Dirt),
        new Course("nn_dirt_3_2p",   "Green Forest Roadway",      CourseSurface.Dirt),
        new Course("no_name_dirt_2p","Smokey Mountain North",     CourseSurface.Dirt),
        new Course("pikes_2p",       "Pikes Peak Hill Climb",     CourseSurface.Dirt),
        new Course("pikes_2p_rev",   "Pikes Peak Downhill",       CourseSurface.Dirt)
    ];

    /// <summary>
    /// This must stay below All, because static initializers run in textual order and All would
    /// still be null here if the two were swapped. Each code must be unique: a repeated code makes
    /// ToDictionary throw and the whole class fail to initialize.
    /// </summary>
    private static readonly Dictionary<string, Course> ByCode =
        All.ToDictionary(c => c.Code, StringComparer.Ordinal);
}
