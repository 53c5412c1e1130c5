using System;

namespace WM5PearlClassLibrary
{
    /// <summary>
    /// This attribute is used to add a user function code to each function enumeration.
    /// This way, on a login, the functions associated with a particular user can be 
    /// determined and loaded into the program.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public class UserFunctionCodeAttribute : Attribute
    {
        private readonly string code;

        public UserFunctionCodeAttribute(string code)
        {
            this.code = code;
        }

        public string Code
        {
            get
            {
                return this.code;
            }
        }
    }
}
