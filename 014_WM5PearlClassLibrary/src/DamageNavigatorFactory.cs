using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using WM5PearlClassLibrary;
using VelreNexUtilities;
using WM5PearlClassLibrary.Resources;

namespace WM5PearlClassLibrary {
    /// <summary>Creates and caches the vehicle damage navigators.</summary>
    public static class DamageNavigatorFactory {
        /// <summary>
        /// Guards cache fill and lookup, so a cached navigator is handed out and reset for its
        /// vehicle by one caller at a time.
        /// </summary>
        private static object syncLock = new object();
        /// <summary>Gets the navigator for vehicle.</summary>
        /// <param name="vehicle">The vehicle.</param>
        /// <param name="interiorExterior">The interior exterior.</param>
        /// <returns></returns>
        public static DamagedVehicleNavigator GetNavigatorForVehicle(Vehicle vehicle, string interiorExterior) {
            // Checked outside the lock to skip locking once filled; LoadAllNavigators checks again
            // under the lock.
            if (DataCache.VehicleNavigatorCache.Count == 0) {
                // A failed load is only logged and leaves the cache empty, so the lookup below
                // then throws for every key.
                LoadAllNavigators();
            } // if
            lock (syncLock) {
                // Trimmed here but not when stored, so stored keys must have no surrounding
                // spaces.
                string key = vehicle.VehicleBuildType.Trim() + interiorExterior.Trim();
                if (!DataCache.VehicleNavigatorCache.ContainsKey(key)) {
                    throw new DamageNavigatorFactoryException(string.Format("Damage Vehicle Type {0} does not exist.", key), null);
                } // if
                var navigator = DataCache.VehicleNavigatorCache[key];
                // The cached navigator is shared, so its vehicle and position change for every
                // earlier holder of it.
                navigator.HiredVehicle = vehicle;
                // Forces the start image even when the vehicle was unchanged and no rebuild
                // happened.
                navigator.Home();
                return navigator;
            }  // lock
        } // public static DamagedVehicleNavigator GetNavigatorForVehicle(Vehicle vehicle, string interiorExterior)
        /// <summary>
        /// This method will load All Vehicle Navigators from the Vehicle Types File
        /// </summary>
        public static void LoadAllNavigators() {
            DamageVehicleTypes types;
            lock (syncLock) {
                if (DataCache.VehicleNavigatorCache.Count == 0) {
                    try {
                        types = LoadVehicleTypesXML();
                        ReadVehicleTypesDataAndCreateInstances(types);
                    } catch (Exception exc) {
                        // Errors are swallowed so startup goes on; the missing navigators are
                        // reported later by GetNavigatorForVehicle.
                        TextLogger.Log("Exception loading Vehicle Details. Message is : {0}", exc.Message);
                    } // catch
                } // if
            } // lock
        } // public static void LoadAllNavigators()
        private static DamageVehicleTypes LoadVehicleTypesXML() {
            return ResourceProviderSingleton.Instance.GetXmlObject<DamageVehicleTypes>("DamageVehicleTypes.xml");
        } // private static DamageVehicleTypes LoadVehicleTypesXML()
        private static void ReadVehicleTypesDataAndCreateInstances(DamageVehicleTypes types) {
            Vehicle vehicle;
            // Throws when the file has no VehicleType elements, because the array is then null;
            // this is caught and logged by the caller.
            foreach (VehicleTypeData t in types.VehicleTypes ) {
                // A placeholder vehicle carrying only the build type, so the navigator can be
                // built before a real vehicle is given.
                vehicle = new Vehicle();
                vehicle.VehicleBuildType = t.BodyType;
                CreateNavigatorAndCacheInstance(vehicle, t.BodyType, t.CmdFile, t.Image, t.InteriorExterior);
            }// for
        } // private static void ReadVehicleTypesDataAndCreateInstances(DamageVehicleTypes types)
        private static void CreateNavigatorAndCacheInstance(Vehicle vehicle, string vbt, string cmdFile, string image, string intExt) {
            var navigator = new DamagedVehicleNavigator(vehicle, cmdFile, image, intExt);
            // A later entry with the same key replaces an earlier one, so the last duplicate in
            // the file wins.
            if (DataCache.VehicleNavigatorCache.ContainsKey(navigator.NavigatorKey)) {
                DataCache.VehicleNavigatorCache.Remove(navigator.NavigatorKey);
            } // if
            DataCache.VehicleNavigatorCache.Add(navigator.NavigatorKey, navigator);
        } // private static void CreateNavigatorAndCacheInstance
    } // public class DamageNavigatorFactory
    /// <summary>
    /// Damage Navigator Factory Exception
    /// </summary>
    public class DamageNavigatorFactoryException : VelreNexUtilities.BasePearlException {
        /// <summary>Initializes a new instance of the <see cref="DamageNavigatorFactoryException" /> class.</summary>
        /// <param name="serverMsg">server message.</param>
        /// <param name="inner">The inner.</param>
        public DamageNavigatorFactoryException(string serverMsg, System.Exception inner) : base(serverMsg, inner) { }
    } // public class DamageNavigatorFactoryException

} // namespace WM5PearlClassLibrary
