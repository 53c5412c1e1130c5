/*
 * Pairs AddUserRequest with AddUserResponse; it adds no members, so all behaviour is inherited
 * from BaseMessage.
 */
namespace VelreNexMessageLibrary.Messages
{
    using System.Runtime.CompilerServices;
    using VelreNexMessageLibrary.BaseClasses;
    using VelreNexMessageLibrary.Requests;
    using VelreNexMessageLibrary.Responses;

    internal class AddUserMessage : 
		BaseMessage<AddUserRequest, AddUserResponse>
    {
    }
}
