using System;
using VelreNexUtilities;

namespace WM5PearlClassLibrary
{
	/// <summary>
	/// Exception raised by User operations, wrapping the original facade failure.
	/// </summary>
	public class UserException : BasePearlException
	{
		public UserException(string msg, Exception inner) : base(msg, inner)
		{
		}
	}
}
