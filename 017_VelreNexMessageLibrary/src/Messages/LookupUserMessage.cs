/*
 * Binds LookupUserRequest to LookupUserResponse through BaseMessage, adding no behaviour of its
 * own.
 */
using VelreNexMessageLibrary.BaseClasses;
using VelreNexMessageLibrary.Requests;
using VelreNexMessageLibrary.Responses;

namespace VelreNexMessageLibrary.Messages
{
    class LookupUserMessage : BaseMessage<LookupUserRequest, LookupUserResponse>
    {

    }
}
