/*
 * Drives damage recording from the keypad. Key presses move a vehicle navigator through a tree of
 * images, and each move is pushed to the view. Reaching a damage area hands the current image to
 * the edit controller. When an edit completes, the navigator and view return to the whole-vehicle
 * root. The three collaborators are shared fields that Reset sets together, and the constructor
 * calls Reset.
 */
using System;
using System.Windows.Forms;

using WM5PearlClassLibrary.Damage;
using WM5PearlClassLibrary;

namespace WM5Pearl.PearlUserControls
{

	/// <summary>
	/// Connects the damage view, the vehicle navigator and the damage edit controller.
	/// </summary>
	public class DamageViewController : Classes.IHandleKeys
	{
		/// <summary>
		/// Registered view to perform actions based on the model event
		/// </summary>
		IDamageViewPresenter vehicleView;

		/// <summary>
		/// Gets or sets the registered View
		/// </summary>
		public IDamageViewPresenter VehicleView
		{
			get { return vehicleView;  }
			set { vehicleView = value; }
		}
		
		/// <summary>
		/// Intermediary between the model (repository availability) and the q-code navigation instance
		/// </summary>
		IVehicleNavigator vehicleNavigator;

		/// <summary>
		/// Gets or sets the vehicle navigator
		/// </summary>
		public IVehicleNavigator VehicleNavigator {
			get { return vehicleNavigator;  }
			set { vehicleNavigator = value; }
		}

		DamageEditController editController;

		public DamageViewController(IDamageViewPresenter view, IVehicleNavigator navigator, DamageEditController eController)
		{
			Reset(view, navigator, eController);
		}
		
		/// <summary>
		/// Registers the view, navigator and edit controller, resets the display and subscribes to their events
		/// </summary>
		/// <param name="view"></param>
		/// <param name="navigator"></param>
		/// <param name="eController"></param>
		public void Reset(IDamageViewPresenter view, IVehicleNavigator navigator, DamageEditController eController)
		{
			// Detaching the incoming objects first, then detaching again before attaching, leaves
			// each with one handler even when Reset is called repeatedly with the same objects;
			// removal by a new delegate works because delegates compare by target and method.
			navigator.VehicleLODChanged -= new EventHandler<VehicleDisplayTypeEventArgs>(vehicleNavigator_VehicleLODChanged);
			eController.EditComplete -= new System.EventHandler(editController_EditComplete);

			vehicleView		= view;
			vehicleNavigator= navigator;
			editController = eController;
			
			Reset();
			
			vehicleNavigator.VehicleLODChanged -= new EventHandler<VehicleDisplayTypeEventArgs>(vehicleNavigator_VehicleLODChanged);
			vehicleNavigator.VehicleLODChanged += new EventHandler<VehicleDisplayTypeEventArgs>(vehicleNavigator_VehicleLODChanged);

			editController.EditComplete -= new System.EventHandler(editController_EditComplete);
			editController.EditComplete += new System.EventHandler(editController_EditComplete);
		}

		public void Reset()
		{
			// Puts the navigator at its root and redraws the view at whole-vehicle detail; runs on
			// construction, on each Reset and after each edit.
			vehicleNavigator.Home();
			vehicleView.SetImageCommand(vehicleNavigator.RootImage);
			vehicleView.SetLevelOfDetail(DamageViewState.WholeVehicle);
			vehicleView.SetOuterView(vehicleNavigator.InteriorExterior);
		}

		void editController_EditComplete(object sender, System.EventArgs e)
		{
			Reset();
		}

		void vehicleNavigator_VehicleLODChanged(object sender, VehicleDisplayTypeEventArgs e)
		{
			vehicleView.SetLevelOfDetail(e.LevelOfDetail);
			
			// Only the damage-area level starts editing; other levels just change the view's
			// detail.
			if(e.LevelOfDetail == DamageViewState.DamageArea)
			{
				editController.Start(vehicleNavigator.CurrentImage);
			}
		}

		#region Requirement for picking Interior or Exterior from the initial class
		private void ToggleExteriorInterior()
		{
			if (VehicleNavigator.IsHome)
			{
				// Anything other than "e" becomes "e"; the factory builds a fresh navigator for
				// the same vehicle and Reset rewires it.
				string newInteriorExterior =  (VehicleNavigator.InteriorExterior=="e") ? "i" : "e";
				vehicleNavigator = DamageNavigatorFactory.GetNavigatorForVehicle(vehicleNavigator.RootImage.DamagedVehicle, newInteriorExterior);
				Reset(vehicleView, vehicleNavigator, editController);
			}
		}
		#endregion
		

		#region IHandleKeys

		public void HandleKeys(KeyPressEventArgs e)
		{
			char key = e.KeyChar;
			
			try
			{
				// Upper-casing letters lets both cases match the key mappings and image command
				// keys.
				if (Char.IsLetter(key))
				{
					key = Char.ToUpper(key);
				}

				// This check is separate from the chain below, so a go-back key is still tested
				// against restart, 'W' and the image commands.
				if (Settings.KeyMappings.IsGoBackChar(key) && (!vehicleNavigator.IsHome))
				{
					DamageCommand cmd = vehicleNavigator.Back();
					vehicleView.SetImageCommand(cmd);
					e.Handled = true;
				}

				if (Settings.KeyMappings.IsRestartChar(key))
				{
					if (!vehicleNavigator.IsHome)
					{
						DamageCommand cmd = vehicleNavigator.Home();
						vehicleView.SetImageCommand(cmd);				
						e.Handled = true;
					}
				}
				else if(key == 'W'
					    && vehicleNavigator.IsHome)
				{
					ToggleExteriorInterior();
				}
				else
				{
					// Forward moves need the key to be a command of the current image and that
					// image not to be an editor command.
					bool vehicleInEditMode  = !vehicleNavigator.CurrentImage.IsEditorCommand;
				
					bool keyIsValid			= vehicleNavigator.CurrentImage.ImageCommands.ContainsKey(key.ToString());
				
					if(keyIsValid && vehicleInEditMode)
					{
						DamageCommand cmd = vehicleNavigator.Forward(key.ToString());
						vehicleView.SetImageCommand(cmd);
						e.Handled = true;
					}
				}
			}
			catch (Exception ex)
			{
				// Failures go to the error screen instead of leaving the key handler.
				Classes.WM5PearlError.ShowError(ex);
			}
		}

		#endregion
	}
}
