/*
 * Contract for a rental agreement that can be checked in: read-only details of the vehicle, fuel,
 * mileage, dates, brand, drop-off location and counter products, its CheckInData, a CheckIn method
 * taking entered check-in data, and EzFuel eligibility checks.
 */
using System;
using WM5PearlClassLibrary.CounterProducts;

namespace WM5PearlClassLibrary
{
    /// <summary>
    /// Represents a rental agreement that can be checked in
    /// </summary>
    public interface IRentalAgreement
    {
        void CheckIn(CheckInData ciData);

        string Collection { get; }

        double VehicleCheckOutFuel { get; }

        double VehicleKilosPerLitre { get; }

        double VehicleTankSize { get; }

        int VehicleCheckOutMileage { get; }

        DateTime CalculatedCheckInDate { get; }

        string CheckoutDateTime { get; }

        string CheckInType { get; }

        string DocumentType { get; }

        string FuelOption { get; }

        Vehicle RAVehicle { get; }

        string ThirdPartyIndicator { get; }

        CounterProductList CounterProducts { get; }

        string RANumber { get; }

        string Brand { get; }

        string DropOffLocation { get; }

        string DropOffLocationBrand { get; }

        CheckInData CheckInData { get; }

        bool IsEzFuelEligible { get; }

        int EzFuelMileageThreshold { get; }

        /// <summary>
        /// The only member with a setter, so callers can store a distance they worked out.
        /// </summary>
        int CalculatedDistance { get; set; }

        bool EzFuelApplies();
    }
}
