/*
 * Exception for a refused role change, thrown by ChangeUser and passed to BasePearlException.
 */
using System;
using VelreNexUtilities;

namespace WM5Pearl.PearlUserControls.Admin
{
    public class ChangeUserRoleException : BasePearlException
    {
        public ChangeUserRoleException(string msg, Exception inner) : base(msg, inner) { }
    }
}
