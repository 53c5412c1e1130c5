/*
 * Read-only vehicle and rental values for fuel inputs; the checkout date and time is a string,
 * while the calculated check-in date is a DateTime.
 */
using System;

namespace VelreNexInterfaces
{
    public interface IRentalFuelInputs
    {
        int VehicleCheckOutMileage { get; }
        double VehicleCheckOutFuel { get; }
        double VehicleKilosPerLitre { get; }
        double VehicleTankSize { get; }
        DateTime CalculatedCheckInDate { get; }
        string FuelOption { get; }
        string DocumentType { get; }
        string CheckoutDateTime { get; }
    }
}
