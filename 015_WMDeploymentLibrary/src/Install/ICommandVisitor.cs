/*
 * One method for each command kind, so that each Command can dispatch to its handler.
 */
namespace WMDeploymentLibrary.Install {
	public interface ICommandVisitor {
		void ExecuteProcess(Command command);

		void DeleteFile(Command command);

		void CreateDirectory(Command command);
	}
}
