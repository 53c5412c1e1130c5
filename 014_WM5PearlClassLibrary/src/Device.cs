/*
 * Holds a device's identity, location, brand and country. Equality and hashing use the ID, country
 * and location; Equals also checks locations, and brand is ignored by both. ChangeStation asks the
 * message service to move the device and then adopts the location and brand the service returns.
 */
using System;
using VelreNexMessageLibrary.Requests;
using VelreNexMessageLibrary.Responses;
using VelreNexMessageLibrary.ServiceFacade;

namespace WM5PearlClassLibrary
{
    public class Device
    {

        private string deviceId;
        private Country country;
        private string location;
        private string brand;
        private VelreNexMessageLibrary.Requests.Locations locations;

        public string DeviceId
        {
            get { return deviceId; }
            set { deviceId = value; }
        }
        public string Location
        {
            get { return location; }
            set { location = value; }
        }
        public string Brand
        {
            get { return brand; }
            set { brand = value; }
        }
        public VelreNexMessageLibrary.Requests.Locations Locations
        {
            get { return locations; }
            set { locations = value; }
        }
        public Country Country
        {
            get { return country; }
            set { country = value; }
        }

        public Device()
        {
        }

        #region Object overrides

        public override bool Equals(object obj)
        {
            if (!(obj is Device)) { return false; }

            Device other = (Device) obj;

            if (deviceId != other.deviceId) { return false; }
            if ((country == null) != (other.country == null)) { return false; }
            if (country != null && !country.Equals(other.country)) { return false; }
            if (location != other.location) { return false; }
            // The object casts force a reference comparison, so two Locations values match here
            // only if they are the same instance.
            if ((object)locations != (object)other.locations) { return false; }

            return true;
        }

        public override string ToString()
        {
            // Fields are joined in the order country, location, brand, ID. Null fields format as
            // empty text, and brand appears here even though equality ignores it.
            return string.Format("{0},{1},{2},{3}", country, location, brand, deviceId);
        }

        #endregion


        #region IEquatable<Device> Members

        public bool Equals(Device other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Static object.Equals handles nulls on either side and otherwise uses each field's
            // own Equals. This includes Locations, unlike the reference check in Equals(object).
            return Equals(other.deviceId, deviceId) && Equals(other.country, country) && Equals(other.location, location) && Equals(other.locations, locations);
        }

        #endregion
        /// <summary>
        /// Equal devices share ID, country and location, so leaving locations out keeps the hash
        /// consistent with both Equals methods. Example: with a null country and null location the
        /// result is ID hash × 397 × 397, wrapping silently because of unchecked.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int result = (deviceId != null ? deviceId.GetHashCode() : 0);
                result = (result*397) ^ (country != null ? country.GetHashCode() : 0);
                result = (result*397) ^ (location != null ? location.GetHashCode() : 0);
                return result;
            }
        }

        /// <summary>
        /// changes the current device's station.
        /// if this call is sucesssfull then we know the location and brand are valid
        /// for this device.  Simply set the device location and brand to the current
        /// device.  the login service handles storage as needed.
        /// </summary>
        /// <param name="location"></param>
        /// <param name="brand"></param>
        public void ChangeStation(string location, string brand)
        {
            try
            {
                // The fields change only after the call returns, and they take the service's
                // returned values rather than the arguments. Any failure is rethrown as a
                // UserException with the original as inner exception.
                ChangeStationResponse response = ServiceFacadeSingleton.ServiceFacade.ChangeStation(deviceId, location, brand);
                this.location = response.DeviceLocation;
                this.brand = response.DeviceLocationBrand;
            }
            catch (Exception ex)
            {
                throw new UserException("Error in ChangeStation. " + ex.Message, ex);
            }
        }
    }
}
