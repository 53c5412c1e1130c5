using System;
using VelreNexMessageLibrary.Responses;

namespace WM5PearlClassLibrary
{
	/// <summary>
	/// Event arguments carrying the LoginResponse received at logon. LogonData can replace the
	/// response after construction.
	/// </summary>
	public class UserLoggedOnEventArgs : EventArgs
	{
		private LoginResponse logonData;

		public LoginResponse LogonData
		{
			get
			{
				return logonData; 
			}
			set
			{
				logonData = value; 
			}
		}

		public UserLoggedOnEventArgs(LoginResponse logonData) : base()
		{
			this.logonData = logonData;
		}
	}
}
