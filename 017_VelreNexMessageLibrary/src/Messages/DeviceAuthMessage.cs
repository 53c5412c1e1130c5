/*
 * Pairs DeviceAuthRequest with DeviceAuthResponse; it adds no members, so all behaviour is
 * inherited from BaseMessage.
 */
namespace VelreNexMessageLibrary.Messages
{
    using VelreNexMessageLibrary.BaseClasses;
    using VelreNexMessageLibrary.Requests;
    using VelreNexMessageLibrary.Responses;

    internal class DeviceAuthMessage : 
		BaseMessage<DeviceAuthRequest, DeviceAuthResponse>
    {
    }
}
