/*
 * Event data carrying one received key character, plus a KeyProcessed flag that a handler can set
 * to report that it has dealt with the key.
 */
using System;

namespace WM5Pearl.PearlUserControls
{
    public class CommandReceivedEventArgs : EventArgs
    {
        private char key;
        private bool keyProcessed;

        public char Key
        {
            get { return this.key; }
            set { this.key = value; }
        }

        public bool KeyProcessed
        {
            get { return this.keyProcessed; }
            set { this.keyProcessed = value; }
        }

        public CommandReceivedEventArgs(char key)
        {
            this.key = key;
        }
    }
}
