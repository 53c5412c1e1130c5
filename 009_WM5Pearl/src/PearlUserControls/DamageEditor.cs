/*
 * The damage editing screen. It accepts an image command, a level-of-detail state and an outer
 * view name, but those methods, the key and activation handlers and Tick all have empty bodies, so
 * none of these inputs changes what is shown. ActiveBrand returns the same fixed Brand constant as
 * the base class.
 */
namespace WM5Pearl.PearlUserControls
{
	using System.Windows.Forms;

	using WM5Pearl.Classes;
	using WM5PearlClassLibrary;
	using WM5Pearl.PearlUserControls.Damage;
	using WM5PearlClassLibrary.Logging;
	using VelreNexMessageLibrary.Responses;
	using WM5Pearl.Forms;
	using WM5Pearl.PearlUserControls.Damage.DamageEditPanel;
	using WM5PearlClassLibrary.Damage.Repository;
	using WM5PearlClassLibrary.Damage;
	using WM5PearlClassLibrary.Damage.Wrappers;
	using WM5Pearl.PearlUserControls.Damage.DamageEditPanel.DamageEditDisplayAdapters;
	using WM5PearlClassLibrary.Printing;
    using WM5PearlClassLibrary.Damage.Wrappers.ImageLODViews;

	public class DamageEditor : BaseControl
	{
        public DamageEditor()
        { }

		public override string ActiveBrand
		{
			get { return Brand.HERTZ; }	
		}

		#region Destructor

		protected override void Dispose(bool disposing)
		{
		}
		#endregion
		
		#region Methods

		public void HandleKeys(KeyPressEventArgs e)
		{ }

		protected override void OnActivate(PageActivateEventArgs args)
		{ }

		public void SetImageCommand(DamageCommand command)
			{ }

        public void SetLevelOfDetail(DamageViewState state)
        {}

        public void SetOuterView(string view)
        { }

        public void Tick()
		{ }

		#endregion
	}
}
