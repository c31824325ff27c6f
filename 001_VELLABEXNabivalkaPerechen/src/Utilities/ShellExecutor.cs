/*
 * Starts winword.exe through Process.Start, passing the given file name as its argument.
 */
using System.Diagnostics;

namespace VELLABEX.Nabivalka.Perechen.Utilities
{
    class ShellExecutor
    {
        public static void StartMSWord(string fileName) 
        {
			ProcessStartInfo startInfo = new ProcessStartInfo();
			startInfo.FileName = "winword.exe";
			// Quotes keep a path with spaces as one argument; null or empty names pass unchanged.
			startInfo.Arguments = string.IsNullOrEmpty(fileName) ? fileName : "\"" + fileName + "\"";
			System.Diagnostics.Process.Start(startInfo);
		}
	}
}
