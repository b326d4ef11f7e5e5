// Stand-in for the Windows event log, which this machine lacks:
// writes each entry as one line, "source: message", to standard output.
namespace System.Diagnostics
{
    public static class EventLog
    {
        public static void WriteEntry(string source, string message)
        {
            Console.WriteLine($"{source}: {message}");
        }
    }
}
