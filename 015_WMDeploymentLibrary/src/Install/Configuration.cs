/*
 * Names a configuration and decides whether a comma-separated setting includes a given
 * configuration name.
 */
using System;
using System.Collections.Generic;

namespace WMDeploymentLibrary.Install {
	public class Configuration {
        private string name;

        public Configuration() { }

        public string Name {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// A null or empty setting applies to every configuration. Otherwise the match is exact and
        /// untrimmed, so "Debug, Release" does not match "Release", because the split leaves "
        /// Release".
        /// </summary>
        public static bool AppliesTo(string configuration, string setting) {
            if (setting != null && setting != string.Empty) {
                string[] settings = setting.Split(',');
                List<string> bits = new List<string>(settings);
                return bits.Contains(configuration);
            } else {
                return true;
            }
        }
	}
}
