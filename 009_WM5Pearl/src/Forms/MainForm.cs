/*
 * The form is sized for a 240 by 320 screen with DPI scaling. InitializeComponent runs in the
 * constructor and creates merlinMainControl, which the Load, Activated and KeyDown handlers all
 * use, so those handlers depend on that call having run first.
 */
using WM5PearlClassLibrary;
namespace WM5Pearl.Forms
{
    using System.Resources;
	using System.Windows.Forms;

    using WM5Pearl.Classes;
    using WM5Pearl.Initialisation;
    using WM5Pearl.Navigation;
    using WM5Pearl.PearlUserControls;
    using WM5Pearl.PearlUserControls.Login;
    using VelreNexMessageLibrary;
    using VelreNexUtilities;
	using WM5PearlClassLibrary.Logon;


	/// <summary>
	/// The handheld's window: it hosts the shared MerlinControl and hands it the device
	/// initialiser, passing on Load, Activated and every key.
	/// </summary>
	public class MainForm : Form
	{
		/// <summary>
		/// Created in InitializeComponent and docked to fill the whole client area.
		/// </summary>
		private MerlinControl merlinMainControl;

		#region constuctor

		public MainForm()
		{
			this.InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose(disposing);
		}
		#endregion

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// Builds a new initialiser each time Load is raised; a form raises Load once, before
			// it is first shown.
			this.merlinMainControl.LoadHandler(new MerlinDeviceInitialiser());
		}

		private void MainForm_Activated(object sender, System.EventArgs e)
		{
			// Activated fires each time the form regains focus, not only on first show, so the
			// handler must cope with repeated calls.
			this.merlinMainControl.ActivatedHandler();
		}

		/// <summary>
		/// KeyPreview is on, so the form sees each key before the focused child.
		/// </summary>
		private void MainForm_KeyDown(object sender, KeyEventArgs e)
		{
			this.merlinMainControl.KeyDownHandler(e);
		}

		private void InitializeComponent()
		{
			this.merlinMainControl = new MerlinControl();
			this.SuspendLayout();
			// 
			// merlinMainControl
			// 
			this.merlinMainControl.Dock = DockStyle.Fill;
			this.merlinMainControl.Location = new System.Drawing.Point(0, 0);
			this.merlinMainControl.Name = "merlinMainControl";
			this.merlinMainControl.Size = new System.Drawing.Size(240, 320);
			this.merlinMainControl.TabIndex = 0;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(240, 320);
			this.Controls.Add(this.merlinMainControl);
			this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.KeyPreview = true;
			this.Name = "MainForm";
			this.Text = "Merlin";
			this.Activated += new System.EventHandler(this.MainForm_Activated);
			this.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.ResumeLayout(false);
		}
	}
}
