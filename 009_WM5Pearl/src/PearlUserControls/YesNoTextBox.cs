namespace WM5Pearl.PearlUserControls
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class YesNoTextBox : TextBox
	{
        public YesNoTextBox()
		{}

		public YesNoTextBox(IContainer components)
		{}

		#region Properties

		public bool IngnoreKeys
		{
			set{ }
		}

		/// <summary>
		/// Three states: true, false, or null when there is no answer.
		/// </summary>
		public bool? Value
		{
			get { return null; }
		}

		#endregion

		/// <summary>
		/// Overrides both key and text events, so input is seen when typed and also when Text is
		/// set another way.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{}

		protected override void OnTextChanged(EventArgs e)
		{}

		protected override void Dispose(bool disposing)
		{}
	}
}
