/*
 * A BaseControl screen whose ActiveBrand is a fixed Brand constant. It overrides
 * OnLastSelectedOption with an empty body, so assigning LastSelectedOption has no effect, and
 * OnActivate and Tick are empty.
 */
namespace WM5Pearl.PearlUserControls.ViewClosedDocuments
{
	using System.Windows.Forms;
	using WM5Pearl.Classes;

	public class ViewConfirmClosed : BaseControl
	{

		#region constructor / destructor
        public ViewConfirmClosed()
		{}
		
        protected override void Dispose( bool disposing )
		{}
		#endregion

		#region Properties

		public override string ActiveBrand
		{get{return Brand.HERTZ;}}
		#endregion

		#region Methods
	
		protected override void OnActivate(PageActivateEventArgs args)
		{}
		
        protected override void OnLastSelectedOption()
        {}

        public void Tick() { }

		#endregion

	}
}
