/*
 * Holds one shared string value, CashCheckin, as a static field that can be reassigned.
 */
using System;

namespace WM5PearlClassLibrary
{
    class CheckinConstants
    {
        public CheckinConstants()
        {
        }
        public static String CashCheckin = "CASH_CHECKIN";
    }

}
