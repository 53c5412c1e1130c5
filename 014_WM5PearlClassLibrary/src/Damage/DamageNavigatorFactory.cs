/*
 * Builds one DamagedVehicleNavigator for each body type and interior/exterior pair listed in
 * DamageVehicleTypes.xml and keeps them in the shared DataCache.VehicleNavigatorCache. A request
 * fills the cache first if it is empty, then looks up the cached navigator, points it at the
 * caller's vehicle and sends it back to its home image. The same instance is handed to every
 * caller asking for that key. syncLock serializes both loading and lookup.
 */
using System;
using System.Collections.Generic;
using WM5PearlClassLibrary.Resources;
using WM5PearlClassLibrary.Damage.DTO;

namespace WM5PearlClassLibrary.Damage
{
	public static class DamageNavigatorFactory
	{
        private static object syncLock = new object();
		/// <summary>
		/// Gets the navigator for vehicle.
		/// The same navigator instance will always be returned so that existing navigation is not lost
		/// Kind of 'singleton per vehicle'.
		/// </summary>
		/// <param name="vehicle">The vehicle.</param>
		/// <returns></returns>
		public static DamagedVehicleNavigator GetNavigatorForVehicle( Vehicle vehicle, string interiorExterior )
		{
            // Checked outside the lock to skip locking once loaded; LoadAllNavigators checks the
            // count again inside the lock so two threads cannot both load.
            if (DataCache.VehicleNavigatorCache.Count == 0)
            {
                LoadAllNavigators();
            }

            //double lock pattern for threadsafe lazy load
            lock (syncLock)
            {
                    // The key is the trimmed build type followed by the trimmed interior/exterior
                    // value, e.g. "SALOON" + "INT" gives "SALOONINT"; it has to equal a stored
                    // NavigatorKey or the call throws.
                    string key = vehicle.VehicleBuildType.Trim() + interiorExterior.Trim();
                    if (!DataCache.VehicleNavigatorCache.ContainsKey(key))
                    {
                        throw new DamageNavigatorFactoryException(String.Format("Damage Vehicle Type {0} does not exist.", key), null);
                    }
                    else
                    {
                        DamagedVehicleNavigator navigator = DataCache.VehicleNavigatorCache[key];
                        // The cached instance is shared, so each call replaces HiredVehicle and
                        // resets navigation to the root for anyone else holding it.
                        navigator.HiredVehicle = vehicle;
                        navigator.Home();
                        return navigator;
                    }
                
            }

           
		}

        public static void LoadAllNavigators()
        {
           //double lock pattern for threadsafe lazy load
            lock(syncLock)
            {
                // Exceptions of any type from reading the XML or building navigators are wrapped
                // in DamageNavigatorFactoryException with the original as inner exception.
                if (DataCache.VehicleNavigatorCache.Count == 0)
                {
                    try
                    {
                        DamageVehicleTypes types = LoadVehicleTypesXML();
                        ReadVehicleTypesDataAndCreateInstances(types);
                    }
                    catch (Exception ex)
                    {
                        throw new DamageNavigatorFactoryException("Exception loading Vehicle Details", ex);
                    }                   
                }
            }

           
        }

        private static DamageVehicleTypes LoadVehicleTypesXML()
        {
            return ResourceProviderSingleton.Instance.GetXmlObject<DamageVehicleTypes>("DamageVehicleTypes.xml");
        }

        private static void ReadVehicleTypesDataAndCreateInstances(DamageVehicleTypes types)
        {
            //For each vehicle type get all the required details and store an instance

            foreach (VehicleTypeData type in types.VehicleTypes)
            {
                // Each navigator is built around a new Vehicle carrying only the body type;
                // GetNavigatorForVehicle later sets HiredVehicle to the caller's real vehicle.
                CreateNavigatorAndCacheInstance(new Vehicle() { VehicleBuildType = type.BodyType }, type.BodyType, type.CmdFile, type.Image, type.InteriorExterior);
            }
        }

        private static void CreateNavigatorAndCacheInstance(Vehicle vehicle, string vbt, string cmdFile, string image, string intExt)
        {
            DamagedVehicleNavigator nav = new DamagedVehicleNavigator(vehicle, cmdFile, image, intExt);
            // An entry whose NavigatorKey is already cached replaces the earlier one, so when the
            // XML lists the same key twice the last entry wins.
            if (DataCache.VehicleNavigatorCache.ContainsKey(nav.NavigatorKey))
            {
                DataCache.VehicleNavigatorCache.Remove(nav.NavigatorKey);
            }
            DataCache.VehicleNavigatorCache.Add(nav.NavigatorKey, nav);
        }
    }
}
