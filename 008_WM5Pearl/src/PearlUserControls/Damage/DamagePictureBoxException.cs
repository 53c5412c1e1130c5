/*
 * Wraps a message and an inner exception in BasePearlException, adding no members of its own.
 */
using System;
using VelreNexUtilities;
using VelreNexInterfaces;
using System.Windows.Forms;

namespace WM5Pearl.PearlUserControls.Damage
{
    public class DamagePictureBoxException : BasePearlException
    {
        public DamagePictureBoxException(String msg, Exception inner)
            : base(msg, inner)
        {

        }
    }
}
