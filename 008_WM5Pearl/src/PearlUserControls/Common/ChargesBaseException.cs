using System;
using VelreNexUtilities;

namespace WM5Pearl.PearlUserControls.Common
{
    /// <summary>
    /// This exception is thrown to indicate internal errors that can be handled to recover from an error
    /// The message from ChargesBaseException is for debug and not for display to the user.
    /// </summary>
    public class ChargesBaseException : BasePearlException
    {
        /// <summary>
        /// Ctor that should be used by callers.
        /// </summary>
        /// <param name="msg">initial Message in the exception</param>
        /// <param name="inner">inner exception if any</param>
        public ChargesBaseException(string msg, Exception inner)
            : base(msg, inner)
        {
        }
    }
}
