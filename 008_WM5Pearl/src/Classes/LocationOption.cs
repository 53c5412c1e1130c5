/*
 * Presents each rental location as a lettered menu option, and when one is picked makes it the
 * current location. The location named by that option is copied into Settings, the service facade
 * and DataCache.
 */
using System.Collections.Generic;
using WM5PearlClassLibrary;
using VelreNexMessageLibrary.Requests;
using WMVehicleInventoryServiceFacade;

namespace WM5Pearl.Classes
{
    class LocationOption : MenuOption
    {
        private readonly Locations locationList = new Locations();
        
        public LocationOption(Locations locations)
        {
            // A null argument is stored here as well, so locationList can end up null;
            // LoadOptionList builds its child options this way.
            if (locationList == null) { return; }

            locationList = locations;
            listType = ListType.Normal;
        }

        internal override List<MenuOption> LoadOptionList(string headerLineContent)
        {
            List<MenuOption> options = new List<MenuOption>();
            // Letters start at 65, which is 'A'; each location in turn takes the next character,
            // so the third location gets 'C'.
            int letter = 65;
            
            foreach (Location loc in locationList.RentalLocations)
            {
                char c = (char)letter;
                MenuOption option = new LocationOption(null)
                                        {
                                            Code = "",
                                            Name = loc.RentalLocationMnemonic,
                                            Brand = loc.RentalLocationBrand,
                                            Letter = c.ToString(),
                                            AssociatedObject = loc
                                        };
                letter++;
                options.Add(option);
            }

            return options;
        }

        internal override void HandleOptionSelection()
        {
            // The cast throws unless AssociatedObject holds a Location, as the options built in
            // LoadOptionList do.
            Location location = (Location)AssociatedObject;
            // The new Location copies only the brand and mnemonic from the selected one.
            Settings.CurrentLocation = new Location { RentalLocationBrand = location.RentalLocationBrand, RentalLocationMnemonic = location.RentalLocationMnemonic };
            ServiceFacadeSingleton.ServiceFacade.Location = Settings.CurrentLocation.RentalLocationMnemonic;
            ServiceFacadeSingleton.ServiceFacade.Brand = Settings.CurrentLocation.RentalLocationBrand;
            DataCache.CurrentBrand = Settings.CurrentLocation.RentalLocationBrand;
        }
    }
}
