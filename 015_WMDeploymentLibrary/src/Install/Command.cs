/*
 * An install step read from configuration that dispatches itself to a visitor, either as a file
 * action or as a process to run.
 */
using System;
using System.Xml.Serialization;

namespace WMDeploymentLibrary.Install
{
	public class Command : ConfigurationDependentElement
	{
		public static readonly string DELETE_ACTION = "Delete";
		public static readonly string CREATE_DIRECTORY_ACTION = "CreateDir";
		private string name;
		private string exe;
		private string commandLine;

		private string filePath;
		private string fileAction;

		public string FilePath
		{
			get { return filePath; }
			set { filePath = value; }
		}

		public string FileAction
		{
			get
			{
				return fileAction;
			}
			set
			{
				fileAction = value;
			}
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}


		public string Exe
		{
			get { return exe; }
			set { exe = value; }
		}

		public string CommandLine
		{
			get { return commandLine; }
			set { commandLine = value; }
		}

		/// <summary>
		/// A non-empty FileAction calls DeleteFile only for exactly Delete and CreateDirectory only
		/// for exactly CreateDir, matched case-sensitively. Any other non-empty value calls
		/// nothing, and a null or empty one calls ExecuteProcess.
		/// </summary>
		public void Visit(ICommandVisitor visitor)
		{
			if (FileAction != null && FileAction != string.Empty)
			{
				if (FileAction.Equals(DELETE_ACTION))
				{
					visitor.DeleteFile(this);
				}
				else if (FileAction.Equals(CREATE_DIRECTORY_ACTION))
				{
					visitor.CreateDirectory(this);
				}
			}
			else
			{
				visitor.ExecuteProcess(this);
			}
		}
	}
}
