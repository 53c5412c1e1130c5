/*
 * Pairs ResetPasswordRequest with ResetPasswordResponse; all behaviour is inherited from
 * BaseMessage.
 */
namespace VelreNexMessageLibrary.Messages
{
	using System.Runtime.CompilerServices;
	using BaseClasses;
	using Requests;
	using Responses;

	internal class ResetPasswordMessage : 
		BaseMessage<ResetPasswordRequest, ResetPasswordResponse>
	{
	}
}
