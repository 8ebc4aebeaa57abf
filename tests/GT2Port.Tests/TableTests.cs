/*
 * Checks the static course and car tables and the CourseId value built from a course code.
 */
using GT2Port.Multiplayer;
using Xunit;

namespace GT2Port.Tests;

public class TableTests
{
    [Fact]
    public void CoursesAreTheTwentySevenTwoPlayerCoursesRoadLapThenDirt()
    {
        Assert.Equal(27, CourseTable.All.Count);
        Assert.Equal(27, CourseTable.All.Select(c => c.Code).Distinct().Count());
        // The first 21 courses are tarmac and the remaining 6 are dirt.
        Assert.All(CourseTable.All.Take(21), c => Assert.Equal(CourseSurface.Tarmac, c.Surface));
        Assert.All(CourseTable.All.Skip(21), c => Assert.Equal(CourseSurface.Dirt, c.Surface));
    }

    [Fact]
    public void CodesAreFoundExactlyAndUnknownOnesShowAsThemselves()
    {
        Assert.True(CourseTable.TryFind("Gtest", out var course));
        Assert.Equal(course.Name, CourseTable.DisplayName("Gtest"));
        // Lookup is case-sensitive, so the lowercase spelling is not found.
        Assert.False(CourseTable.TryFind("gtest", out _));
        // An unknown code comes back unchanged as its own display name.
        Assert.Equal("foo_2p", CourseTable.DisplayName("foo_2p"));
    }

    [Fact]
    public void ArcadeCarGroupsHoldFiveCharacterCodes()
    {
        Assert.Equal(["special", "a", "b", "c", "rally"], CarTable.Arcade.Select(g => g.Id));
        // The five arcade groups hold 60 cars in all.
        Assert.Equal([10, 8, 9, 9, 24], CarTable.Arcade.Select(g => g.Cars.Count));
        Assert.All(CarTable.Arcade.SelectMany(g => g.Cars), code => Assert.Equal(5, code.Length));
    }

    [Fact]
    public void CourseIdRotatesSixBitsAtATime()
    {
        // An empty code gives zero.
        Assert.Equal(0u, CourseId.Of(""));
        // 'a' (97) is shifted six bits before 'b' (98) is added, giving 6306.
        Assert.Equal((97u << 6) + 98, CourseId.Of("ab"));
        // Seven characters shift the first one 36 bits: a rotate brings it back at bit 4.
        Assert.Equal(1u << 4, CourseId.Of("\u0001\0\0\0\0\0\0"));
    }
}
