/*
 * The arguments BaseControl.InvokeActivation builds for OnActivate: the key that led to the page,
 * if any, whether this is its first activation, and whether it comes at the end of a transaction.
 * The setters are internal, so only this assembly can fill them.
 */
namespace WM5Pearl.PearlUserControls
{
    using System;

    public class PageActivateEventArgs:EventArgs
    {
        private char? keyPressed;
        private bool isFirstActivation;
        private bool isEndOfTransaction;

        public char? KeyPressed
        {
            get{return keyPressed;}
            internal set{keyPressed = value;}
        }

        public bool IsFirstActivation
        {
            get { return isFirstActivation; }
            internal set { isFirstActivation = value; }
        }

        public bool IsEndOfTransaction
        {
            get { return isEndOfTransaction; }
            internal set { isEndOfTransaction = value; }
        }
    }
}
