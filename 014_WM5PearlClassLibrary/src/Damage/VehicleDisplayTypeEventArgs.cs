/*
 * Event data carrying a DamageViewState level of detail, set at construction and changeable
 * afterwards through its setter.
 */
using System;

namespace WM5PearlClassLibrary.Damage
{
    public class VehicleDisplayTypeEventArgs : EventArgs
    {
        private DamageViewState levelOfDetail;
        public DamageViewState LevelOfDetail
        {
            get { return levelOfDetail; }
            set { levelOfDetail = value; }
        }

        public VehicleDisplayTypeEventArgs(DamageViewState lod)
        {
            this.levelOfDetail = lod;
        }
    }
}
