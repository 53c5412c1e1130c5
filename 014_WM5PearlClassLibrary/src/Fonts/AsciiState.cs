using System;

namespace WM5PearlClassLibrary.Fonts
{
    /// <summary>
    /// Printer string state used while characters match plain ASCII; on the first one that does
    /// not, it switches the builder to ExtendedAsciiState.
    /// </summary>
    public class AsciiState : IPrinterStringBuilderState
    {
        #region Use only original ASCII characters

        public void ChangeFontIfNecessary( bool sameInAscii, int printerStringIndex, IPrinterStringBuilder builder )
        {
            if ( !sameInAscii )
            {
                // The mapped-font character is appended before the state change, so it is written
                // under the old state.
                builder.AppendMappedFont( printerStringIndex );
                builder.State = new ExtendedAsciiState();
            }
        }

        public override bool Equals( object obj )
        {
            // All AsciiState instances are equal because the type carries no data.
            return ( obj is AsciiState ) ;
        }

        public bool Equals( AsciiState other )
        {
            return !Object.ReferenceEquals( null, other );
        }

        /// <summary>
        /// A constant hash keeps equal instances consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash code for all instances are the same as for them to hash 
            // to the same equality bucket.
            return 0;
        }

        #endregion
    }
}
