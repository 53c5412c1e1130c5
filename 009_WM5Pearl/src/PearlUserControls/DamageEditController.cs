/*
 * Three damage-editing types. DamageEditControllerSingleton is abstract with only a public
 * constructor. DamageEditPanel has an indexer from EditPanelControls to IDamageControl that
 * returns null for every value. DamageEditController is built from a panel and a command; its
 * Start, both Resets and OnEditComplete are empty, and nothing raises EditComplete.
 */
namespace WM5Pearl.PearlUserControls
{
	using System;
	using System.Windows.Forms;

	using WM5Pearl.Classes;
	using WM5Pearl.Forms;
	using WM5Pearl.PearlUserControls.Damage.DamageEditPanel;
	using WM5PearlClassLibrary.Damage.Repository;
	using WM5PearlClassLibrary;
	using WM5PearlClassLibrary.Damage;


	public abstract class DamageEditControllerSingleton
	{
		public DamageEditControllerSingleton()
		{}
	}


	public class DamageEditPanel : UserControl
	{
		public IDamageControl this [EditPanelControls type]
		{ get{ return null; } }

		public void HandleKeys(KeyPressEventArgs e)
		{ }

        protected override void Dispose(bool disposing)
        {}
	}

    public class DamageEditController
    {
        public DamageEditController(DamageEditPanel panel, DamageCommand damageCommand)
        {}

        public void OnEditComplete()
        {}

        public event EventHandler EditComplete;

        public void Start(DamageCommand command)
        {}

        public void Reset()
        {}

        public void Reset(DamageEditPanel damageEditPanel, DamageCommand oldCommand)
        {}
    }
}
