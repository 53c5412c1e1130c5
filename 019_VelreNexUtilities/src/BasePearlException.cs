/*
 * Exception whose OriginatingErrorMessage follows the InnerException chain and returns the
 * innermost exception's message, or its own message when nothing is wrapped.
 */
using System;

namespace VelreNexUtilities {
    public class BasePearlException : Exception {

        public BasePearlException(string msg)
            : base(msg) {

        }

        public BasePearlException(string msg, Exception inner)
            : base(msg, inner) {

        }

        public string OriginatingErrorMessage {
            get {
                return this.GetRootExceptionMessage(this);
            }
        }


        /// <summary>
        /// Recurses once per nesting level, so A wrapping B wrapping C yields C's message.
        /// </summary>
        private string GetRootExceptionMessage(Exception ex) {
            if (ex.InnerException != null) {
                return GetRootExceptionMessage(ex.InnerException);
            }

            return ex.Message;
        }
    }
}
