namespace WM5Pearl.PearlUserControls
{
    using System.Windows.Forms;

    using WM5Pearl.Classes;

	public class LegalQuestions : BaseControl
	{

        public LegalQuestions()
        { }

        public void HandleKeys(KeyPressEventArgs keyEvent)
        { }

        protected override void Dispose( bool disposing )
		{}
	}
}
