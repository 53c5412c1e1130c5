/*
 * Pairs ChangeStationRequest with ChangeStationResponse; it declares no members, so everything it
 * does comes from BaseMessage.
 */
namespace VelreNexMessageLibrary.Messages
{
    using System.Runtime.CompilerServices;
    using VelreNexMessageLibrary.BaseClasses;
    using VelreNexMessageLibrary.Requests;
    using VelreNexMessageLibrary.Responses;

    internal class ChangeStationMessage : 
		BaseMessage<ChangeStationRequest, ChangeStationResponse>
    {
    }
}
