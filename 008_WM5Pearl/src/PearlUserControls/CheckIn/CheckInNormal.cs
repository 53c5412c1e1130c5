using WM5Pearl.PearlUserControls.Common;

namespace WM5Pearl.PearlUserControls.CheckIn
{
    /// <summary>
    /// The check-in entry screen for a normal check-in, reached from VehicleDetailCheckIn. All of
    /// its fields, checks and the check-in message come from CheckInControl.
    /// </summary>
    public class CheckInNormal : CheckInControl
    {
    }
}
