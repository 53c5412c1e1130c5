/*
 * Binds the login request type to its response type through BaseMessage.
 */
using VelreNexMessageLibrary.BaseClasses;
using VelreNexMessageLibrary.Requests;
using VelreNexMessageLibrary.Responses;

namespace VelreNexMessageLibrary.Messages
{
    class LoginMessage : BaseMessage<LoginRequest, LoginResponse>
    {

    }
}
