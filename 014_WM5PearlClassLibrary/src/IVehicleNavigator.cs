using WM5PearlClassLibrary;
using System;
namespace WM5PearlClassLibrary
{
    /// <summary>
    /// <para>Provides navigation through a vehicle image set provided by the ERM.</para>
    /// </summary>
    public interface IVehicleNavigator
    {
        /// <summary>
        /// Notifies the subscriber of a LOD change based on a navigation action.
        /// </summary>
        event EventHandler<VehicleDisplayTypeEventArgs> VehicleLODChanged;

        /// <summary>
        /// Takes the provided command and drops down into the vehicle damage set.
        /// </summary>
        /// <param name="command">Drop down command.</param>
        /// <returns>Damage view at the area represented by the command.</returns>
        DamageCommand Forward(string command);

        /// <summary>
        /// Moves back up one level into the damage set.
        /// </summary>
        /// <returns>Damage view at one level above the next command.</returns>
        DamageCommand Back();

        /// <summary>
        /// Returns the current damage view to the default top-level view.
        /// </summary>
        /// <returns>Default damage view.</returns>
        DamageCommand Home();

        /// <summary>
        /// Gets the top-level DamageCommand of the damage set.
        /// </summary>
        DamageCommand RootImage
        {
            get;
        }

        /// <summary>
        /// Gets the current damage view.
        /// </summary>
        DamageCommand CurrentImage
        {
            get;
        }

        /// <summary>
        /// Gets a value indicating whether or not the current view is the default "home" view.
        /// </summary>
        bool IsHome
        {
            get;
        }

        /// <summary>
        /// Gets or sets a value indicating the interior/exterior view of the vehicle (if applicable)
        /// </summary>
        string InteriorExterior
        {
            get;
            set;
        }
    }
}
