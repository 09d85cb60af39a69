using System.IO;
using System.Collections.Generic;

namespace LoggingUtilities
{
    /// <summary>
    /// Keeps a bounded log file: each call rewrites it with at most the last 500 earlier lines,
    /// then the new report.
    /// </summary>
    public class TextFileLogger : LoggerImplementation
    {
        private string logFileName;
        private string logFilePath;

        public TextFileLogger(string logFileName, string logFilePath)
        {
            this.LogFileName= logFileName;
            this.LogFilePath = logFilePath;
        }
        public string LogFileName
        {
            get
            {
                return this.logFileName;
            }
            set
            {
                this.logFileName = value;
            }
        }

        public string LogFilePath
        {
            get
            {
                return this.logFilePath;
            }
            set
            {
                this.logFilePath = value;
            }
        }


        public override void LogError(string error)
        {
            //The Real error logging code 
            //First calculate the location of the exception log file and file name 
            string strFullPath = Path.Combine(logFilePath, logFileName);
            List<string> exceptionList = new List<string>();
            //The log files are limited in size, so we need to read existing log contents first 
            lock (this)
            {
                //Read all the existing contents of the exception log file and put them into a list 
                if (File.Exists(strFullPath) == true)
                {
                    // Reading happens under the lock so no other call on this instance can rewrite
                    // the file between this read and the write below.
                    using (StreamReader objFileReader = new StreamReader(strFullPath))
                    {
                        string str = null;

                        do
                        {
                            str = objFileReader.ReadLine();
                            if (str != null)
                            {
                                exceptionList.Add(str);
                            }
                        } while (str != null);
                    }
                }

                //Trim our list of exceptions to the most recent 500 so we don't go infinite 
                int start = 0;

                // Example: 620 entries read gives start 120, so entries 120 to 619 are kept.
                if (exceptionList.Count > 500)
                {
                    start = exceptionList.Count - 500;
                }

                //Save the trimmed list to the file 
                using (StreamWriter objFileWrite = new StreamWriter(strFullPath, false))
                {
                    int i;

                    // The writer was opened with append set to false, which truncates the file, so
                    // only these kept lines survive.
                    for (i = start; i < exceptionList.Count; i++)
                    {
                        objFileWrite.WriteLine(exceptionList[i]);
                    }

                    //Append our new exception to the end of the file 
                    objFileWrite.Write(error);
                }
            }
        }
    }
}
