/*
 * Tests TextFileLogger against real files, each in a fresh temporary folder. One test checks that
 * reports are appended in call order. The other checks that an existing log is cut to its last 500
 * lines before the new report is added.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace LoggingUtilities.Tests
{
    public class TextFileLoggerTests
    {
        private static string NewFolder()
        {
            // A GUID-named folder keeps each test's errors.log apart from the others.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void LogErrorCreatesTheFileAndKeepsEachReportInOrder()
        {
            string folder = NewFolder();
            LoggerImplementation logger = new TextFileLogger("errors.log", folder);

            logger.LogError("first");
            logger.LogError("second");

            Assert.Equal("first" + Environment.NewLine + "second", File.ReadAllText(Path.Combine(folder, "errors.log")));
        }

        [Fact]
        public void LogErrorKeepsOnlyTheLast500EntriesRead()
        {
            string folder = NewFolder();
            string path = Path.Combine(folder, "errors.log");
            File.WriteAllLines(path, Enumerable.Range(0, 620).Select(i => "line" + i));
            LoggerImplementation logger = new TextFileLogger("errors.log", folder);

            logger.LogError("new");

            string nl = Environment.NewLine;
            // With 620 lines already present, 620 - 500 = 120, so line120 to line619 survive. Each
            // keeps its newline, and "new" follows with none.
            string kept = string.Concat(Enumerable.Range(120, 500).Select(i => "line" + i + nl));
            Assert.Equal(kept + "new", File.ReadAllText(path));
        }
    }
}
