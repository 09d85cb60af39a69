using System;
using System.Linq;

namespace LoggingUtilities.Example
{
    /// <summary>
    /// Reports each text after the first word: "window" shows them in dialogs, any other first
    /// word is a folder whose example.log they are written to.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            LoggerImplementation logger;

            if (args[0] == "window")
            {
                logger = new WindowLogger("example.log", ".");
            }
            else
            {
                logger = new TextFileLogger("example.log", args[0]);
            }

            foreach (string text in args.Skip(1))
            {
                logger.LogError(text);
            }
        }
    }
}
