/*
 * Starts programs through native CoreDll calls on a device, either without waiting or blocking
 * until the program exits. ProcessInfo receives the process and thread handles from the native
 * call and closes them when disposed, so each call wraps it in using.
 */
using System;
using System.Runtime.InteropServices;

namespace WMDeploymentLibrary.UpdateClient
{
	public class Process:IProcess
	{

		public class ProcessInfo : IDisposable
		{
			internal ProcessInfo() { }

			#region IDisposable Members

			/// <summary>
			/// Because this is an explicit implementation, Dispose is reached through using or an
			/// IDisposable cast. Zero handles, such as ones never filled in, are skipped.
			/// </summary>
			void IDisposable.Dispose()
			{
				if (hProcess != IntPtr.Zero) Process.CloseHandle(hProcess);
				if (hThread != IntPtr.Zero) Process.CloseHandle(hThread);
			}

			#endregion

			public IntPtr hProcess;
			public IntPtr hThread;
			public int ProcessId;
			public int ThreadId;
		}

		[DllImport("CoreDll.DLL", SetLastError = true)]
		private static extern int CreateProcess(
			string imageName,
			string cmdLine,
			IntPtr lpProcessAttributes,
			IntPtr lpThreadAttributes,
			bool boolInheritHandles,
			int dwCreationFlags,
			IntPtr lpEnvironment,
			IntPtr lpszCurrentDir,
			IntPtr lpsiStartInfo,
			ProcessInfo pi);

		[DllImport("CoreDll.dll")]
		private static extern int GetLastError();

		[DllImport("CoreDll.dll")]
		private static extern int GetExitCodeProcess(IntPtr hProcess, out int exitcode);

		[DllImport("CoreDll.dll")]
		private static extern int CloseHandle(IntPtr hProcess);

		[DllImport("CoreDll.dll")]
		private static extern IntPtr ActivateDevice(string lpszDevKey, int dwClientInfo);
		
		[DllImport("CoreDll.dll")]
		private static extern int WaitForSingleObject(IntPtr Handle, int Wait);

		#region IProcess Members

		public void CreateProcess(string ExeName, string CmdLine)
		{
			using (ProcessInfo pi = new ProcessInfo())
			{
				CreateProcess(ExeName, CmdLine, System.IntPtr.Zero,
					System.IntPtr.Zero, false,
					0, System.IntPtr.Zero,
					System.IntPtr.Zero,
					System.IntPtr.Zero, pi);
			}
		}

		public void CreateProcessAndWait(string exeName, string cmdLine)
		{
			using (ProcessInfo pi = new Process.ProcessInfo())
			{
				int exitCode = 0;
				int INFINITE = -1;

				// A non-zero result means the process started. Only then does it wait with no
				// timeout on the process handle and read the exit code, while a failed start
				// returns at once.
				if (CreateProcess(exeName, cmdLine, System.IntPtr.Zero,
					System.IntPtr.Zero, false,
					0, System.IntPtr.Zero,
					System.IntPtr.Zero,
					System.IntPtr.Zero, pi) != 0)
				{
					WaitForSingleObject(pi.hProcess, INFINITE);
					GetExitCodeProcess(pi.hProcess, out exitCode);
				}
			}
		}

		#endregion
		
	}
}
