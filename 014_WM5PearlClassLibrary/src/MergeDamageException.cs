using System;
namespace WM5PearlClassLibrary {
    /// <summary>
    /// Merge Damage Exception
    /// </summary>
    public class MergeDamageException : VelreNexUtilities.BasePearlException {
        /// <summary>Initializes a new instance of the <see cref="MergeDamageException"/> class.</summary>
        /// <param name="msg">server message.</param>
        /// <param name="inner">The inner.</param>
        public MergeDamageException(string msg, System.Exception inner) : base(msg, inner) { }
    } // public class MergeDamageException
}
