/*
 * Pairs FuelReconRequest with FuelReconResponse through BaseMessage and adds no members.
 */
using VelreNexMessageLibrary.BaseClasses;
using VelreNexMessageLibrary.Requests;
using VelreNexMessageLibrary.Responses;

namespace VelreNexMessageLibrary.Messages
{
    class FuelReconMessage : BaseMessage<FuelReconRequest, FuelReconResponse>
    {
    }
}
