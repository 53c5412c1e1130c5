/*
 * Vehicle-detail check-in exception that passes its message and inner exception straight to
 * BasePearlException.
 */
using System;
using VelreNexUtilities;

namespace WM5Pearl.PearlUserControls.CheckIn
{
	public class VehicleDetailCheckInException : BasePearlException
	{
		public VehicleDetailCheckInException( string msg, Exception inner )
			:
				base( msg, inner )
		{
		}
	}
}
