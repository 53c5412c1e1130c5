/*
 * Exception whose message names a file that did not copy correctly.
 */
using System;

namespace WMDeploymentLibrary.Exceptions
{
	public class FileDidNotCopyException : Exception
	{
		public FileDidNotCopyException(string file)
			: base(file + " was not copied to destination correctly.")
		{
		}
	}
}
