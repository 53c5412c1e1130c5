/*
 * A document selection screen with a default constructor and one that takes a title, an icon image
 * and a destination control type. Neither constructor stores its arguments, and every method body
 * is empty.
 */
namespace WM5Pearl.PearlUserControls.Common
{
    using System.Windows.Forms;
    using System.Drawing;
    using WM5Pearl.Forms;
    using WM5Pearl.Classes;
    using WM5PearlClassLibrary.Logging;
    using System;
	using Microsoft.CompactFramework.Design;

    public class DocumentSelection : BaseControl
	{
        public DocumentSelection()
        { }

        public DocumentSelection(string title, Image icon, Type destination)
        { }

		#region Destructor
        protected override void Dispose( bool disposing )
		{}
		#endregion

		#region methods
		
        public void HandleKeys(KeyPressEventArgs e)
        { }

        protected override void OnActivate(PageActivateEventArgs args)
        { }
		#endregion
	}
}
