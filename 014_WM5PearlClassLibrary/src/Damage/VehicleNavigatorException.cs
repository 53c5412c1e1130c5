/*
 * Exception type for navigator failures, built from a message and an optional inner exception.
 */
using System;
using VelreNexUtilities;

namespace WM5PearlClassLibrary.Damage
{
	public class VehicleNavigatorException : BasePearlException
	{
		public VehicleNavigatorException(string msg, Exception inner) : base(msg, inner)
		{
		}
	}
}
