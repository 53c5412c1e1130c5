using System;

namespace WM5PearlClassLibrary.Damage
{
    /// <summary>
    /// Steps through damage diagram images from a root image, forward by command letter and back.
    /// </summary>
    public interface IVehicleNavigator
    {
        /// <summary>
        /// Raised when the vehicle level of detail changes
        /// </summary>
        event EventHandler<VehicleDisplayTypeEventArgs> VehicleLODChanged;
        /// <summary>
        /// Navigates the the command specified forward
        /// </summary>
        /// <param name="command">command to navigate</param>
        /// <returns>DamageCommand which describes new current image</returns>
        DamageCommand Forward(string command);
        /// <summary>
        /// Navigates back from the current image
        /// </summary>
        /// <returns>DamageCommand which describes new current image</returns>
        DamageCommand Back();
        /// <summary>
        /// Jumps navigation to  to root image
        /// </summary>
        /// <returns>DamageCommand which describes new current image</returns>
        DamageCommand Home();

        /// <summary>
        /// Image displayed when zoomed right out on vehicle
        /// </summary>
        DamageCommand RootImage { get; }
        /// <summary>
        /// Image currently displayed on screen
        /// </summary>
        DamageCommand CurrentImage { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is home.
        /// </summary>
        /// <value><c>true</c> if this instance is home; otherwise, <c>false</c>.</value>
        bool IsHome { get; }
        /// <summary>
        /// Gets or sets whether the interior or exterior of the vehicle is shown.
        /// </summary>
        string InteriorExterior { get; set; }
    }
}
