/*
 * Binds CheckInD2Request to CheckInD2Response through BaseMessage, adding no behaviour of its own.
 */
using VelreNexMessageLibrary.BaseClasses;
using VelreNexMessageLibrary.Requests;
using VelreNexMessageLibrary.Responses;

namespace VelreNexMessageLibrary.Messages
{
    class CheckInD2Message : BaseMessage<CheckInD2Request, CheckInD2Response>
    {
    }
}
