namespace VelreNexMessageLibrary
{
	using System;
	using VelreNexUtilities;

	/// <summary>
	/// Domain exceptions for the messaging layer; each passes message and inner exception to
	/// BasePearlException.
	/// </summary>
	public class RequestInvalidException : BasePearlException
	{
		public RequestInvalidException(string msg, Exception inner) : base(msg, inner){}
	}

	public class ResponseErrorException : BasePearlException
	{
		public ResponseErrorException(string msg, Exception inner) : base(msg, inner){}
	}

	public class AuthorisationRequiredException : BasePearlException
	{
		public AuthorisationRequiredException(string msg, Exception inner) : base(msg, inner){}
	}

	/// <summary>
	/// Kept apart from the credential failure so callers can react to an expired password on its
	/// own.
	/// </summary>
	public class PasswordExpiredException : BasePearlException
	{
		public PasswordExpiredException(string msg, Exception inner) : base(msg, inner){}
	}

    /// <summary>
    /// Exceptions that happen in Merlin Communications level.
    /// </summary>
    public class MessageTimeoutException : BasePearlException
    {
        /// <summary>
        /// Messaging failure when the server does not answer in time.
        /// </summary>
        public MessageTimeoutException(string msg, Exception inner) : base(msg, inner) { }
    }

    /// <summary>
    /// Exceptions that happen in Merlin Communications level.
    /// </summary>
    public class UnknownMessageException : BasePearlException
    {
        public UnknownMessageException(string msg, Exception inner) : base(msg, inner) { }
    }

    /// <summary>
    /// Exception for Invalid User credentials.
    /// </summary>
	public class InvalidUserCredentialsException : BasePearlException
	{
		public InvalidUserCredentialsException(string msg, Exception inner) : base(msg, inner){}
	}

	/// <summary>
	/// Exception for Unknown MVA.
	/// </summary>
	public class UnknownMVAException : BasePearlException
	{
		public UnknownMVAException(string msg, Exception inner) : base(msg, inner) { }
	}
}
