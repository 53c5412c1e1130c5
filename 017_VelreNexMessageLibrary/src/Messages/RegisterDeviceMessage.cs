/*
 * Binds the device registration request to its response type through BaseMessage.
 */
using VelreNexMessageLibrary.BaseClasses;
using VelreNexMessageLibrary.Requests;
using VelreNexMessageLibrary.Responses;

namespace VelreNexMessageLibrary.Messages
{
    class RegisterDeviceMessage : BaseMessage<RegisterDeviceRequest, RegisterDeviceResponse>
    {
    }
}
