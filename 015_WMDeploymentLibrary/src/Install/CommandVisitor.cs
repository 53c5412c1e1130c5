/*
 * Carries out install commands that Command.Visit dispatches to it: running a program and waiting
 * for it to finish, deleting a file if it is present, or making sure a directory exists.
 */
using WMDeploymentLibrary.FileHelper;
using WMDeploymentLibrary.UpdateClient;

namespace WMDeploymentLibrary.Install {
	public class CommandVisitor : ICommandVisitor {

		#region Command Visitor

		public void ExecuteProcess(Command command) {
			ProcessSingleton.Instance.CreateProcessAndWait(command.Exe,command.CommandLine);
		}

		public void DeleteFile(Command command){
			DirectoryHelper.DeleteIfPresent(command.FilePath);
		}

		public void CreateDirectory(Command command){
			DirectoryHelper.EnsureDirectoryExists(new FilePath(command.FilePath));
		}

		#endregion
	}
}
