/*
 * Runs a batch file or other program as a hidden child process with no console window and blocks
 * until it exits. The two shorter overloads only build the ProcessStartInfo and pass it to the
 * last one.
 */
using System.Diagnostics;

namespace VeldaBex.DBUpdate
{
	public static class BatCommand
	{
		public static void DoBatProcess(BatObject.BatObjectBase batObject)
		{
			DoBatProcess(batObject.FullName, batObject.WorkingPath, batObject.Parameters);
		}

		public static void DoBatProcess(string fullNameBat, string workingPath, string parameters)
		{
			DoBatProcess(new ProcessStartInfo(fullNameBat, parameters) { UseShellExecute = false, WorkingDirectory = workingPath, WindowStyle = ProcessWindowStyle.Hidden, CreateNoWindow = true });
		}

		public static void DoBatProcess(ProcessStartInfo startInfo)
		{
			var bat = new Process();

			bat.StartInfo = startInfo;

			bat.Start();

			bat.WaitForExit();
		}
	}
}
