/*
 * Starts a program with a command line, optionally waiting for it to exit.
 */
namespace WMDeploymentLibrary.UpdateClient {
	public interface IProcess {
		void CreateProcess(string ExeName, string CmdLine);

		void CreateProcessAndWait(string exeName, string cmdLine);
	}
}
