/*
 * Error screen showing a message and a system-error text; the restart, clear-fields, go-back and
 * Enter keys all return to the previous screen via GoBack.
 */
using System;
using System.Windows.Forms;
using WM5Pearl.Classes;


namespace WM5Pearl.PearlUserControls
{
	public partial class ErrorControl : BaseControl, IHandleKeys
	{
		public ErrorControl()
		{
			InitializeComponent();

			// Focus starts on the read-only message box.
			this.firstFocusControl = this.textMessage;
		}

		public void HandleKeys( KeyPressEventArgs e )
		{
			if ( WM5PearlClassLibrary.Settings.KeyMappings.IsRestartChar( e.KeyChar )
				|| WM5PearlClassLibrary.Settings.KeyMappings.IsClearFieldsChar( e.KeyChar )
				|| WM5PearlClassLibrary.Settings.KeyMappings.IsGoBackChar( e.KeyChar )
				|| WM5PearlClassLibrary.Settings.KeyMappings.IsEnterChar( e.KeyChar ) )
			{
				e.Handled = true;
				GoBack();
			}
		}

		public override void Initialise( object[] args )
		{
			// Expects exactly two arguments, the message and then the system error text, each
			// turned into text with ToString.
			if ( args.Length != 2 )
				throw new ArgumentException( string.Format( "Wrong number of arguments passed to error control.  Expected 2 but was passed {0}", args.Length ) );

			textMessage.Text = args[0].ToString();
			systemErrorLabel.Text = args[1].ToString();
		}
	}
}
