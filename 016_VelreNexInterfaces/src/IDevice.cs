namespace VelreNexInterfaces
{
    /// <summary>
    /// Abstraction of the currently connected device. In this case a handheld scanner.
    /// </summary>
    public interface IDevice
    {
        /// <summary>
        /// Read-only identity of the device; MachineName below may be changed.
        /// </summary>
        string SerialNumber { get; }

        string MachineName { get; set; }

        /// <summary>
        /// Indicates whether a call is taking place to phone.
        /// </summary>
        bool PhoneIsActive { get; set; }

        /// <summary>
        /// MockDevice always returns false here.
        /// </summary>
        bool IsDynamicDevice { get; }
    }
}
