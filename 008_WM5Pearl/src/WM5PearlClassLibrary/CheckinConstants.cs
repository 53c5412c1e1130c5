/*
 * Holds two static string keys, for cash check-in and for showing accident questions.
 */
namespace WM5PearlClassLibrary
{
    class CheckinConstants
    {
        public CheckinConstants() { }
        
        public static string CashCheckin = "CASH_CHECKIN";
        public static string ShowAccidentQuestions = "SHOW_ACCIDENT_QUESTIONS";

    }
}
