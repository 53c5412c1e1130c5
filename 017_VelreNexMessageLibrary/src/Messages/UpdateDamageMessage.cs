/*
 * Binds the damage update request to its response type through BaseMessage.
 */
using VelreNexMessageLibrary.BaseClasses;
using VelreNexMessageLibrary.Requests;
using VelreNexMessageLibrary.Responses;

namespace VelreNexMessageLibrary.Messages
{
    class UpdateDamageMessage : BaseMessage<UpdateDamageRequest, UpdateDamageResponse>
    {
    }
}
