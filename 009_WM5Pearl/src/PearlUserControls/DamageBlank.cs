/*
 * A plain UserControl holding nothing but a Dispose override with an empty body.
 */
namespace WM5Pearl.PearlUserControls
{
	using System.Windows.Forms;
	using WM5PearlClassLibrary;
	using WM5Pearl.Classes;
	using WM5PearlClassLibrary.Logging;
	using VelreNexMessageLibrary.Responses;

	public class DamageBlank : UserControl
	{

		#region constructor / destructor

        protected override void Dispose( bool disposing )
		{
		}
		#endregion
	}
}
