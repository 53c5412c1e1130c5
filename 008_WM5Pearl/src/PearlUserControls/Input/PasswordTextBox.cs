/*
 * Shows each entered character as an asterisk and otherwise behaves like its base text box.
 */
namespace WM5Pearl.PearlUserControls.Input
{
    public class PasswordTextBox : AlphaNumericTextBox
    {
        public PasswordTextBox()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.PasswordChar = '*';
        }
    }
}
