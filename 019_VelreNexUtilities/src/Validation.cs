/*
 * Reports whether a receipt type is one of two net-rate codes. The check upper-cases the input to
 * ignore case, and null returns false.
 */
using System;

namespace VelreNexUtilities
{
	public class Validation
	{
		private const string TYPE_CI_NET_RATE = "CHECKIN_NETRATE";
		private const string TYPE_NET_RATE = "NETRATE";

		public static bool IsNetRate(string receiptType)
		{
            return (receiptType != null && (receiptType.ToUpper().Equals(TYPE_NET_RATE) || receiptType.ToUpper().Equals(TYPE_CI_NET_RATE)));
		}
	}
}
