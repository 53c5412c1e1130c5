/*
 * Contracts for fetching the current GMT time and for holding a time service's URL and default
 * date.
 */
using System;

namespace WMDeploymentLibrary.Time {
    public interface ITimeService {
        DateTime GetGMT();
    }

    public interface ITimeServiceSettings {
        string Url {get;set;}
        DateTime DefaultDateTime { get; set; }
    }
}
