using System;
using System.IO;

namespace PLR_Manager
{
    /// <summary>
    /// Appends errors to ErrorLog.txt beside the program, each entry under the time it was logged.
    /// </summary>
    public class ErrorLog
    {
        public void LogError(string error)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt");
            File.AppendAllText(file, DateTime.Now.ToString() + Environment.NewLine + error + Environment.NewLine + Environment.NewLine);
        }
    }
}
