/*
 * Two damage contracts. A control edits a damage item for a command, can be reset and reports
 * completion by event. A presenter takes an image command, a level of detail and an outer view
 * string.
 */
using System;

using WM5PearlClassLibrary.Damage;

namespace WM5Pearl.PearlUserControls
{
	public interface IDamageControl
	{
		event EventHandler<DamageControlEventArgs> ProcessingComplete;

		void EditDamage(DamageCommand cmd, DamageBase damage);
		void Reset();
	}

	public interface IDamageViewPresenter
	{
		void SetImageCommand(DamageCommand imageCommand);
		void SetLevelOfDetail(DamageViewState lod);
		void SetOuterView(string exteriorInterior);
	}
}
