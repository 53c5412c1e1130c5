/*
 * Declares an exception type whose constructor forwards its message and inner exception to
 * BasePearlException.
 */
namespace WM5Pearl.PearlUserControls {
    using System;
    using VelreNexUtilities;

    public class DamagePictureBoxException : BasePearlException {
        public DamagePictureBoxException(String msg, Exception inner) : base(msg, inner) { }
    }
}
