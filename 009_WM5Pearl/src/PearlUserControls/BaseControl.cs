/*
 * The base class for the program's screens. Navigation goes out through events: NavigateTo stamps
 * the control as sender and raises ScreenOpened, and SwitchOnPhone raises ScannerEnabled with a
 * scanner configuration key. Activation comes in through InvokeActivation, which packs its flags
 * into PageActivateEventArgs for the overridable OnActivate. Subclasses change behaviour by
 * overriding ActiveBrand, PageHeaderRequired, OnActivate, OnLastSelectedOption and Initialise.
 */
namespace WM5Pearl.PearlUserControls
{
	using System.Windows.Forms;
	using WM5Pearl.Classes;
	using Microsoft.CompactFramework.Design;

    [DesktopCompatible(true)]
	public class BaseControl : System.Windows.Forms.UserControl
	{
	    private ControlState currentState = ControlState.New;

		/// <summary>
		/// True unless a subclass overrides it.
		/// </summary>
		public virtual bool PageHeaderRequired
		{
            get { return true; }
		}

	    /// <summary>
	    /// Write-only: the assigned option is not stored, and setting it only calls
	    /// OnLastSelectedOption.
	    /// </summary>
	    public MenuOption LastSelectedOption
		{
			set
			{
				OnLastSelectedOption();
			}
		}

		/// <summary>
		/// Returns a fixed Brand constant here; subclasses override it, some with the brand of the
		/// current agreement.
		/// </summary>
		public virtual string ActiveBrand
		{
			get{return Brand.HERTZ;}
		}

	    #region Events
        public event CloseFormDelegate ScreenClosed;
        public event OpenFormDelegate ScreenOpened;
        public event EnableScannerDelegate ScannerEnabled;
        public event SendDisabledDelegate SendDisabled;
		
        #endregion

		#region Methods

        /// <summary>
        /// Passes false for the end-of-transaction flag.
        /// </summary>
        public void InvokeActivation(bool firstActivation, char? keyPressed)
        {
            InvokeActivation(firstActivation, keyPressed, false);
        }

        public void InvokeActivation(bool firstActivation, char? keyPressed, bool isEndOfTranasctionMessaging)
        {
            PageActivateEventArgs args;
            args = new PageActivateEventArgs();
            args.KeyPressed = keyPressed;
            args.IsFirstActivation = firstActivation;
            args.IsEndOfTransaction = isEndOfTranasctionMessaging;
            this.OnActivate(args);
        }

		protected virtual void OnActivate(PageActivateEventArgs args)
		{}
		
		public void NavigateTo(NavigationParameters navParms)
		{
			OpenFormDelegate navTo;

			// A null parameter set is ignored, and no event is raised.
			if(navParms == null)
			{
				return;
			}
			// Overwrites any sender the caller set.
			navParms.Sender = this;
			navTo = ScreenOpened;
			if(navTo != null)
			{
				ScreenOpened(navParms);
			}
		}

		protected virtual void OnLastSelectedOption()
		{}

        protected void SwitchOffPhone()
        {
        }

        protected void SwitchOnPhone()
        {
            SwitchOnPhone(false, false);
        }

        /// <summary>
        /// When checkPhoneIfRequired is true, SwitchOnPhoneIfRequired runs first. The key sent is
        /// then IMMEDIATE, or IMMEDIATE_NO_PHONE_CHECK when immediateEnableAlreadyCheckedPhone is
        /// true. For example, (true, true) runs the check and sends IMMEDIATE_NO_PHONE_CHECK, while
        /// the parameterless overload sends IMMEDIATE with no check.
        /// </summary>
        protected void SwitchOnPhone(bool checkPhoneIfRequired, bool immediateEnableAlreadyCheckedPhone)
        {
            MerlinBarcodeConfigurationContainer.BarcodeConfigurationKey config;
            if (checkPhoneIfRequired == true)
            {
                SwitchOnPhoneIfRequired();
            }
            if (immediateEnableAlreadyCheckedPhone == false)
            {
                config = MerlinBarcodeConfigurationContainer.BarcodeConfigurationKey.IMMEDIATE;
            }
            else
            {
                config = MerlinBarcodeConfigurationContainer.BarcodeConfigurationKey.IMMEDIATE_NO_PHONE_CHECK;
            }
            // With no subscriber, the key is chosen but nothing is raised.
            if (ScannerEnabled != null)
            {
                ScannerEnabled(config);
            }
        }

        protected void SwitchOnPhoneIfRequired()
        {
        }
			
		public virtual void Initialise(object[] init){}
		

        protected override void Dispose(bool disposeAll)
        {
            base.Dispose(disposeAll);
        }
		#endregion

	}
}
