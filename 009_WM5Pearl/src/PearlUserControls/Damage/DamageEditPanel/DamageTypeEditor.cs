/*
 * A damage editing panel that implements IDamageControl. Its ProcessingComplete accessors store no
 * subscribers, so completion is never signalled to them, and EditDamage, Reset and HandleKeys are
 * empty.
 */
namespace WM5Pearl.PearlUserControls.Damage.DamageEditPanel
{
	using System;
	using WM5PearlClassLibrary.Damage;
    using System.Windows.Forms;

	public class DamageTypeEditor: UserControl, IDamageControl
	{
		public event EventHandler<DamageControlEventArgs> ProcessingComplete 
        {
            add{}
            remove{}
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
		{ }
	}
}
