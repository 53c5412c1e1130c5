/*
 * Four links of a damage-edit sequence, one each for selection, size, missing and confirm, all
 * with the same shape. Each has a constructor that takes an IDamageControl view, EditCancelled and
 * EditComplete events, write-only Successor, Predecessor and View properties, and EditDamage,
 * which takes a command and damage details. The setters discard their values and EditDamage is
 * empty, so no link passes work on to another.
 */
namespace WM5Pearl.PearlUserControls
{
	using System;

	using WM5Pearl.Classes;
	using WM5PearlClassLibrary;
	using WM5PearlClassLibrary.Logging;
	using WM5PearlClassLibrary.Damage;
	using WM5Pearl.PearlUserControls.Damage.DamageEditPanel;

	#region Sequence Chain of responsibility
	public class DamageSelection
	{
		public DamageSelection(IDamageControl damageSelection)
		{ }

		/// <summary>
		/// Field-like events: subscribers are stored, but nothing in these classes raises
		/// EditCancelled or EditComplete.
		/// </summary>
		public event EventHandler EditCancelled;

		public event EventHandler EditComplete;

		/// <summary>
		/// Successor and Predecessor are write-only and their values are dropped, so the order of
		/// the chain cannot be read back.
		/// </summary>
		public IDamageEditLink Successor
		{
			set{}
		}

		public IDamageEditLink Predecessor
		{
			set{}
		}

		public IDamageControl View
		{
			set{}
		}

		public void EditDamage(DamageCommand command, DamageBase damageDetails)
		{}

	}

	public class DamageEditSized
	{
		public DamageEditSized(IDamageControl damageSelection)
		{}
	        public event EventHandler EditCancelled;

		public event EventHandler EditComplete;

		public IDamageEditLink Successor
		{
			set{}
		}

		public IDamageEditLink Predecessor
		{
			set{}
		}

		public IDamageControl View
		{
			set{}
		}

		public void EditDamage(DamageCommand command, DamageBase damageDetails) 
		{}
	}

    public class DamageEditMissing
	{
        public DamageEditMissing(IDamageControl v)
        {}

		public event EventHandler EditCancelled;


		public event EventHandler EditComplete;

		public IDamageEditLink Successor
		{
			set{}
		}

		public IDamageEditLink Predecessor
		{
			set{}
		}

		public IDamageControl View
		{
			set{}
		}

        public void EditDamage(DamageCommand command, DamageBase damageDetails)
        { }

	}

	public class DamageEditConfirm
	{
        public DamageEditConfirm(IDamageControl v)
        { }

        public event EventHandler EditCancelled;

		public event EventHandler EditComplete;

		public IDamageEditLink Successor
		{
			set{}
		}

		public IDamageEditLink Predecessor
		{
			set{}
		}

		public IDamageControl View
		{
			set{}
		}
		

		public void EditDamage(DamageCommand command, DamageBase damageDetails)
		{
		}
	}
	#endregion
}
