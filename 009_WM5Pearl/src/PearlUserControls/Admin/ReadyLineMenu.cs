/*
 * A BaseControl screen with empty constructor, Dispose, HandleKeys and OnActivate bodies, so
 * activation and keys change nothing.
 */
using WM5Pearl.Classes;
using System.Windows.Forms;

namespace WM5Pearl.PearlUserControls.Admin
{
    public class ReadyLineMenu : BaseControl
    {
        public ReadyLineMenu()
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
