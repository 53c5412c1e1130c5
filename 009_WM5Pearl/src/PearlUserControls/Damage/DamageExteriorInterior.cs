/*
 * A damage indicator control whose ExteriorInterior and HasDamage setters discard their values and
 * whose Flash does nothing.
 */
using System.Windows.Forms;

namespace WM5Pearl.PearlUserControls.Damage
{
	public class DamageExteriorInterior:UserControl
	{
		public string ExteriorInterior
		{
			set { } 
		}
		
		public bool HasDamage
		{
			set { } 
		}

		protected override void Dispose(bool disposing)
		{}

        public void Flash()
        {}
	}
}
