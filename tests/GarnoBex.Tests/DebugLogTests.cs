using System.IO;
using Xunit;

namespace GarnoBex.Tests
{
    public class DebugLogTests
    {
        [Fact]
        public void ListenerEmptiesItsFileAndAppendsTimeStampedEntries()
        {
            string logPath = Path.GetTempFileName();
            File.WriteAllText(logPath, "an earlier run\n");

            MyTraceListener listener = new MyTraceListener(logPath);
            Assert.Equal("", File.ReadAllText(logPath));

            listener.WriteLine("first");
            listener.Write("second");
            listener.Write("third");

            string[] lines = File.ReadAllLines(logPath);
            Assert.Equal(2, lines.Length);
            Assert.Matches(@"^\[[^\]]+\] first$", lines[0]);
            Assert.Matches(@"^\[[^\]]+\] second,\[[^\]]+\] third,$", lines[1]);
            File.Delete(logPath);
        }
    }
}
