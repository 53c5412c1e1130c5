/*
 * Charges exception type that hands its message and inner exception straight to
 * BasePearlException.
 */
using System;
using VelreNexUtilities;

namespace WM5Pearl.PearlUserControls.Charges
{
	public class ChargesBaseException : BasePearlException
	{
		public ChargesBaseException( string msg, Exception inner )
			:
				base( msg, inner )
		{
		}           
	}
}
