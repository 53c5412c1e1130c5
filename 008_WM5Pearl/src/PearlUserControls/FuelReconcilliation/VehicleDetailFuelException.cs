/*
 * Exception type that wraps a message and an inner exception and passes both unchanged to
 * BasePearlException.
 */
using System;

using VelreNexUtilities;

namespace WM5Pearl.PearlUserControls.FuelReconcilliation
{
	/// <summary>
	/// Summary description for VehicleDetailFuelException.
	/// </summary>
	public class VehicleDetailFuelException : BasePearlException
	{
		public VehicleDetailFuelException(string msg, Exception inner) : base(msg, inner)
		{
		}
	}
}
