/*
 * Binds AuthenticationRequest to AuthenticationResponse through BaseMessage, adding no behaviour
 * of its own.
 */
using VelreNexMessageLibrary.BaseClasses;
using VelreNexMessageLibrary.Responses;
using VelreNexMessageLibrary.Requests;

namespace VelreNexMessageLibrary.Messages
{
    class AuthenticationMessage : BaseMessage<AuthenticationRequest, AuthenticationResponse>
    {

    }
}
