/*
 * Text box that accepts digits and at most one decimal point, and blocks all keys while IgnoreKeys
 * is true. Its Text getter pads a leading or trailing point, e.g. ".5" reads as "0.5" and "12." as
 * "12.00".
 */
using System;
using System.Windows.Forms;

namespace WM5Pearl.PearlUserControls.Input
{
	public class NumericTextBox : FilteringTextBox
	{
		private bool ignoreKeys = false;
		public bool IgnoreKeys
		{
			get { return ignoreKeys; }
			set { ignoreKeys = value; }
		}

		protected override void OnKeyPress( KeyPressEventArgs e )
		{
			if ( !this.ignoreKeys )
			{
				// A digit at MaxAllowedCharacters stays blocked, because the later branches do not
				// reset Handled for digits.
				if ( Char.IsNumber( e.KeyChar ) && ( this.TextLength >= this.MaxAllowedCharacters ) )
					e.Handled = true;

				if ( Char.IsLetter( e.KeyChar ) || ( e.KeyChar == ' ' ) )
				{
					e.Handled = true;
				}
				else if ( !char.IsNumber( e.KeyChar ) && !DeviceChar.IsSpecialKey( e.KeyChar ) )
				{
					bool ErrorKey = true;

					// A point is allowed only when the text has none yet, so "1.2" refuses another
					// ".".
					if ( e.KeyChar == '.' )
					{
						ErrorKey = false;
						if ( base.Text.IndexOf( '.' ) >= 0 )
							ErrorKey = true;
					}

					e.Handled = ErrorKey;
				}

				base.OnKeyPress( e );
			}
			else
			{
				e.Handled = true;
			}
		}

		public override string Text
		{
			get
			{
				string value = base.Text;
				string returnvalue = value;
				if ( value.StartsWith( "." ) )
					returnvalue = "0" + value;
				else if ( value.EndsWith( "." ) )
					returnvalue = value + "00";
				return returnvalue;
			}
			set
			{
				if ( value == string.Empty || value == null )
				{
					base.Text = "";
					return;
				}
				// Only text that Double.Parse accepts is stored, kept exactly as typed; "abc"
				// clears the box.
				double? returnvalue = null;
				try
				{
					returnvalue = Double.Parse( value );
				}
				catch
				{
				}
				finally
				{
					if ( returnvalue.HasValue )
						base.Text = value;
					else
						base.Text = "";
				}
			}
		}
	} // Klasse
} // Namespace
