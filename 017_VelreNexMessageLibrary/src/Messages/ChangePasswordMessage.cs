/*
 * Pairs ChangePasswordRequest with ChangePasswordResponse; it declares no members, so everything
 * it does comes from BaseMessage.
 */
namespace VelreNexMessageLibrary.Messages
{
    using System.Runtime.CompilerServices;
    using VelreNexMessageLibrary.BaseClasses;
    using VelreNexMessageLibrary.Requests;
    using VelreNexMessageLibrary.Responses;

    internal class ChangePasswordMessage : 
		BaseMessage<ChangePasswordRequest, ChangePasswordResponse>
    {
    }
}
