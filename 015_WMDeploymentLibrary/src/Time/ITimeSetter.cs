/*
 * Sets the device clock, either to a given time or from an ITimeService.
 */
using System;

namespace WMDeploymentLibrary.Time {

    public interface ITimeSetter {

        void SetDeviceSystemTime(DateTime time);
        void SetDeviceTimeToGMTOrDefault(ITimeService service);

        DateTime DefaultTime { get; }
    }
}
