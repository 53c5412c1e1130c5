/*
 * Lists functions a user may be granted, each tagged with a UserFunctionCode attribute holding its
 * text code; members are numbered 0 to 8.
 */
namespace WM5PearlClassLibrary
{
    /// <summary>
    /// Functions a user may be allowed to perform
    /// </summary>
    public enum UsersAvailableFunction
    {
        /// <summary>
        /// Value 0, so an unset field of this enum reads as Default.
        /// </summary>
        [UserFunctionCode("Default")]
        Default = 0,
        [UserFunctionCode("PRT_RCPT")]
        PrintReceipt = 1,
        [UserFunctionCode("RES_PAS")]
        ResetPassword = 2,
        [UserFunctionCode("ADD_USER")]
        AddUser = 3,
        [UserFunctionCode("MOD_USER")]
        ModifyUser = 4,
        [UserFunctionCode("DEL_USER")]
        DeleteUser = 5,
        [UserFunctionCode("MOD_PAY")]
        MOD_PAY = 6,
        [UserFunctionCode("MOD_CASH")]
        ModifyCash = 7,
        [UserFunctionCode("STD_CI")]
        CheckInCheckOut = 8
    }
}
