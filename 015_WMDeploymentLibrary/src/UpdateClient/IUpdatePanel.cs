/*
 * Write-only display values for the device ID, the current and required versions, and the time
 * update.
 */
namespace WMDeploymentLibrary.UpdateClient {
    public interface IUpdatePanel {
        string DeviceID { set; }
        string CurrentVersion { set; }
        string RequiredVersion { set; }
        string TimeUpdate { set; }
    }

}
