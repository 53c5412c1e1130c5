/*
 * Pairs VehicleIdDamageRequest with VehicleIdDamageResponse through BaseMessage and adds no
 * members.
 */
using VelreNexMessageLibrary.BaseClasses;
using VelreNexMessageLibrary.Requests;
using VelreNexMessageLibrary.Responses;

namespace VelreNexMessageLibrary.Messages
{
    class VehicleIdDamageMessage : BaseMessage<VehicleIdDamageRequest, VehicleIdDamageResponse>
    {
    }
}
