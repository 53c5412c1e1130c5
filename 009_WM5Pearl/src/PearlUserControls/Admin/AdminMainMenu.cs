/*
 * A BaseControl screen whose constructor, Dispose, HandleKeys and OnActivate all have empty
 * bodies, so activation through InvokeActivation and key handling change nothing.
 */
using WM5Pearl.Classes;
using System.Windows.Forms;
using WM5Pearl.PearlUserControls.FuelReconcilliation;
using WM5PearlClassLibrary.Logging;
using WM5PearlClassLibrary;

namespace WM5Pearl.PearlUserControls.Admin
{
    public class AdminMainMenu : BaseControl
    {
        public AdminMainMenu()
        {}

        protected override void Dispose(bool disposing)
        {}

        #region methods
        public void HandleKeys(KeyPressEventArgs e)
        {}
        protected override void OnActivate(PageActivateEventArgs args)
        { }
        #endregion
    }
}
