/*
 * Holds one process-wide DeployConfig, which the static constructor loads once from
 * DeployConfig.xml in the application folder; the config is written back to that same file only
 * when SaveConfigurationSettings is called.
 */
using VelreNexUtilities;

namespace WMDeploymentLibrary {
	public static class DeploySettings {

		static DeployConfig config;
		

        static DeploySettings() {
			string path = VelreNexUtilities.CommonFunctions.AppPath + "\\DeployConfig.xml";
        	config = Serialiser.Load<DeployConfig>(path);

        }

     

        public static DeployConfig Config {
			get { return config; }
            set { config = value; }
		}

		public static void SaveConfigurationSettings() {
			string path = VelreNexUtilities.CommonFunctions.AppPath + "\\DeployConfig.xml";
			Serialiser.Save(path, config);
		}
	}
}
