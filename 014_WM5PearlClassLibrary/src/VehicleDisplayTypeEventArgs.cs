/*
 * Event data carrying one DamageViewState, the level of detail that DamagedVehicleNavigator raises
 * with VehicleLODChanged when the current image's level changes or its root is reloaded.
 */
using System;
namespace WM5PearlClassLibrary {
    public class VehicleDisplayTypeEventArgs: System.EventArgs {
        private DamageViewState levelOfDetail;
        public DamageViewState LevelOfDetail {
            get { return levelOfDetail; }
            set { levelOfDetail = value; }
        }
        public VehicleDisplayTypeEventArgs(DamageViewState lod) {
            levelOfDetail = lod;
        } // VehicleDisplayTypeEventArgs
    } // public class VehicleDisplayTypeEventArgs
} // namespace WM5PearlClassLibrary
