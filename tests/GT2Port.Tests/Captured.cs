/*
 * Points standard output or standard error at a string writer for one call and returns all that
 * the call wrote.
 */
namespace GT2Port.Tests;

/// <summary>What a call writes to standard output or standard error.</summary>
internal static class Captured
{
    public static string Out(Action call) => Capture(call, Console.Out, Console.SetOut);

    public static string Error(Action call) => Capture(call, Console.Error, Console.SetError);

    private static string Capture(Action call, TextWriter previous, Action<TextWriter> set)
    {
        var writer = new StringWriter();
        set(writer);
        // The previous writer is put back in finally, so output after a call that throws still
        // goes where it went before.
        try
        {
            call();
        }
        finally
        {
            set(previous);
        }
        return writer.ToString();
    }
}
