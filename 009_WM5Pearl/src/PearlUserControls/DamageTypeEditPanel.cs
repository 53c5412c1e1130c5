/*
 * Holds the event arguments carried by ProcessingComplete on IDamageControl implementations, along
 * with two of those controls, one for missing damage and one for selecting a damage type. Both
 * DamageControlEventArgs properties are write-only and discard their values, so a handler can read
 * neither the damage nor the cancelled flag. In both controls the ProcessingComplete accessors
 * store no handlers, and EditDamage, Reset and HandleKeys are empty.
 */
namespace WM5Pearl.PearlUserControls
{
	using System.Windows.Forms;
	using WM5PearlClassLibrary.Damage;
	using System;

	public class DamageControlEventArgs : EventArgs
	{
		public DamageBase Damage
    	{
            set  { }
        }

        public bool OperationCancelled
        {
            set  { }
        }

	}
}
namespace WM5Pearl.PearlUserControls.Damage.DamageEditPanel
{
	using System;
	using System.Windows.Forms;
	using WM5PearlClassLibrary.Damage;
	using WM5Pearl.PearlUserControls.Damage.DamageEditPanel.DamageEditDisplayAdapters;
	using WM5PearlClassLibrary.Damage.Repository;
	using WM5Pearl.Classes;
	using Microsoft.CompactFramework.Design;


	public class DamageTypeMissingEdit : UserControl, IDamageControl
	{
		public event EventHandler<DamageControlEventArgs> ProcessingComplete 
        {
            add{}
            remove{ }
        }

		protected override void Dispose(bool disposing)
		{ }

		#region Methods

		public void EditDamage(DamageCommand command, DamageBase damage)
		{ }

		public void Reset()
		{ }
		#endregion


		public void HandleKeys(KeyPressEventArgs e)
		{}
	}

    public class DamageTypeSelection : UserControl, IDamageControl
	{
        public event EventHandler<DamageControlEventArgs> ProcessingComplete
        {
            add { }
            remove { }
        }

		#region Methods

		public void EditDamage(DamageCommand command, DamageBase damage)
		{ }

		public void Reset()
		{ }

		#endregion


		public void HandleKeys(KeyPressEventArgs e)
		{ }

        protected override void Dispose(bool disposing)
        {}
    }
}
