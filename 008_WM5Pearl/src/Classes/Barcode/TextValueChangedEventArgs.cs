/*
 * Event data carrying the new text of a changed value. NewText has a public setter, so any holder
 * can overwrite it after construction.
 */
using System;

namespace WM5Pearl.Classes.Barcode
{
    public class TextValueChangedEventArgs : EventArgs
    {
        private string newText;

        public string NewText
        {
            get { return newText; }
            set { newText = value; }
        }

        public TextValueChangedEventArgs( string newText )
        {
            this.newText = newText;
        }
    }
}
