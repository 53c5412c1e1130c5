namespace WM5Pearl.PearlUserControls
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// A one-letter answer box that takes only Y or N, in either case, shown in upper case.
	/// </summary>
	public class YesNoTextBox : TextBox
	{
		private bool ignoreKeys;
		private bool? value;

        public YesNoTextBox()
		{
			this.MaxLength = 1;
			this.CharacterCasing = CharacterCasing.Upper;
		}

		public YesNoTextBox(IContainer components) : this()
		{
			components.Add(this);
		}

		#region Properties

		/// <summary>
		/// When set, typed characters are not taken: the owner sets Text itself.
		/// </summary>
		public bool IngnoreKeys
		{
			set{ ignoreKeys = value; }
		}

		/// <summary>
		/// Three states: true, false, or null when there is no answer.
		/// </summary>
		public bool? Value
		{
			get { return value; }
		}

		#endregion

		/// <summary>
		/// Overrides both key and text events, so input is seen when typed and also when Text is
		/// set another way.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Control characters (Enter, Backspace) go through to the owner's handlers; Y and N
			// replace the answer and every other character is dropped.
			if (ignoreKeys)
			{
				e.Handled = true;
			}
			else if (!char.IsControl(e.KeyChar))
			{
				char answer = char.ToUpper(e.KeyChar);
				if (answer == 'Y' || answer == 'N')
				{
					this.Text = answer.ToString();
					this.SelectAll();
				}
				e.Handled = true;
			}
			base.OnKeyPress(e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			string text = this.Text.ToUpper();
			this.value = text == "Y" ? true : (text == "N" ? (bool?)false : null);
			base.OnTextChanged(e);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
	}
}
