/*
 * Event argument types for the charge pages' line controls, each carrying one value: a pressed
 * option key, typed text or a yes/no answer. Each value is set through the constructor and stays
 * writable through its property.
 */
using System;

namespace WM5Pearl.PearlUserControls
{
    public class OptionPressedEventArgs : EventArgs
    {
        #region Private Properties

        private string data;
        
        #endregion Private Properties

        #region Public Properties

        public string Data
        {
            get { return data; }
            set { data = value; }
        }

        #endregion Public Properties

        #region Public Methods

        public OptionPressedEventArgs(string data)
        {
            this.data = data;
        }

        #endregion Public Methods
    }
    /// <summary>
    /// ChargeDeduction reads Input through GetDoubleValue to get the entered cash amount.
    /// </summary>
    public class InputCompleteEventArgs : EventArgs
    {
        #region Private Properties

        private string input;
        
        #endregion Private Properties

        #region Public Properties

        public string Input
        {
            get { return input; }
            set { input = value; }
        }

        #endregion Public Properties

        #region Public Methods

        public InputCompleteEventArgs(string input)
        {
            this.input = input;
        }

        #endregion Public Methods
    }
    /// <summary>
    /// ChargeDeduction sends and records the cash payment when IsYes is true, and reverts the entry
    /// when it is false.
    /// </summary>
    public class YesNoInputEventArgs : EventArgs
    {
        #region Private Properties

        private bool isYes;
        
        #endregion Private Properties

        #region Public Properties

        public bool IsYes
        {
            get { return isYes; }
            set { isYes = value; }
        }

        #endregion Public Properties

        #region Public Methods

        public YesNoInputEventArgs(bool isYes)
        {
            this.isYes = isYes;
        }

        #endregion Public Methods
    }

}
