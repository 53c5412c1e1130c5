namespace WM5Pearl.PearlUserControls.Damage.DamageEditPanel
{
	using System;
    using System.Windows.Forms;
    using WM5PearlClassLibrary.Damage;
    using WM5Pearl.PearlUserControls.Damage.DamageEditPanel.DamageEditDisplayAdapters;
	using WM5Pearl.Classes;
	using WM5PearlClassLibrary.Damage.Repository;
	using WM5PearlClassLibrary.Printing;


	/// <summary>
	/// UserControl to permit damage parts to be assigned to 
	/// a damage item before associating them with the item
	/// </summary>

	public class DamageConfirmation : UserControl, IDamageControl
	{

		/// <summary>
		/// Follows the same IDamageControl contract as the other edit panels.
		/// </summary>
		public event EventHandler<DamageControlEventArgs> ProcessingComplete 
        {
            add{}
            remove{}
        }

		#region Methods

		public void EditDamage(DamageCommand command, DamageBase damage)
		{ }

		public void Reset()
		{}

		#endregion

		public void HandleKeys(KeyPressEventArgs e)
		{}

        protected override void Dispose(bool disposing)
        {}
    }
}
