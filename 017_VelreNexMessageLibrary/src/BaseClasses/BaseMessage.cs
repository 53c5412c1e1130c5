using System;
using System.Xml;
using VelreNexMessageLibrary.Transport;
using BrivoBex;
using VelreNexUtilities;

namespace VelreNexMessageLibrary.BaseClasses
{
    /// <summary>
    /// All messages in Pearl for the MPD inherit from this base class
    /// </summary>
    public abstract class BaseMessage<TRequest, TResponse>
        where TRequest : BaseRequest
        where TResponse : BaseResponse
    {
        /// <summary>
        /// Values compared against response.Authorised and response.Error; they must match the
        /// server's strings exactly, including case.
        /// </summary>
        private const string AuthorisationRequiredError = "reqd";
        private const string PasswordExpiredError = "pwd_exp";
        private const string LogonFailError = "fail";
        private const string InvalidMVAError = "INVALID MVA NUMBER"; 

        /// <summary>
        /// A static field in a generic class, so each TRequest/TResponse pair gets its own
        /// serialiser, created on first use of that type.
        /// </summary>
        private static IMessageSerialiser serialiser = MessageSerialiserFactory.GetSerialiser(typeof(TResponse));
        
        /// <summary>
        /// Serialiser to convert classes into messages
        /// </summary>
        protected static IMessageSerialiser Serialiser
        {
            get { return serialiser; }
            set { serialiser = value; }
        }

        /// <summary>
        /// Sends the next message in the sequence
        /// </summary>
        public static TResponse SendMessage(TRequest messageDetail)
        {
            return DoSendMessage(messageDetail);
        }

        /// <summary>
        /// Performs the call to the server and validates the response
        /// </summary>
        private static TResponse DoSendMessage(TRequest messageDetail)
        {
            TResponse response = default(TResponse);

            // The order matters: the raw data is checked for emptiness and for an lrs/err element
            // before deserialisation, and errors in the typed response are checked after it.
            try
            {
                var messageToSend = BuildMessage(messageDetail);
                var data = GetData(messageDetail, messageToSend);
                CheckForEmptyOrInvalidResponse(data);
                response = ReceiveMessage(data);

                CheckForErrors(response);
            }
            catch (System.Net.WebException ex)
            {    
                // CheckForTimeout always throws, so the default response below is returned only if
                // no exception occurs at any step.
                CheckForTimeout(ex);
            }

            return response;
        }

        /// <summary>
        /// Gets response
        /// </summary>
        /// <param name="messageDetail"></param>
        /// <param name="message"></param>
        private static string GetData(TRequest messageDetail, string message)
        {
            var key = messageDetail.GetType().FullName;
            // Timing stops only when HttpPost returns; if it throws, StopTiming is skipped for
            // this key.
            MessageTimerSingleton.MessageTimer.StartTiming(key);
            string data = HttpFacadeSingleton.HttpFacade.HttpPost(messageDetail.RequestUrl, message);
            MessageTimerSingleton.MessageTimer.StopTiming(key);

            return data;
        }

        /// <summary>
        /// Checks to see if the exception returned was a message timeout and throws a
        /// specific exception in this case
        /// </summary>
        /// <param name="ex">The web exception</param>
        private static void CheckForTimeout(System.Net.WebException ex)
        {
            if (ex.Status == System.Net.WebExceptionStatus.Timeout)
            {
                throw new MessageTimeoutException("Message Timed Out.", ex);
            }

            throw new UnknownMessageException("Web Exception in SendMessage: " + ex.Message, ex);
        }

        /// <summary>
        /// Checks the response object for error codes and throws appropriate exceptions
        /// </summary>
        /// <param name="response"></param>
        private static void CheckForErrors(TResponse response)
        {
            // The order of checks sets precedence: authorisation and password state come before
            // the MVA error and any generic error text.
            if (AuthorisationRequiredError.Equals(response.Authorised))
            {
                throw new AuthorisationRequiredException("Message returned Authorisation Request. Retry request or Logon again.", null);
            }
            if (PasswordExpiredError.Equals(response.Authorised))
            {
                throw new PasswordExpiredException("Your password has expired.  You will be forwarded to the password reset page.", null);
            } 
            if (LogonFailError.Equals(response.Authorised))
            {
                // A logon failure with this exact error text is reported as a
                // ResponseErrorException rather than as bad credentials.
                if ("Password Expired".Equals(response.Error))
                {
                    throw new ResponseErrorException("This password has expired. To set the station, please log in with an active password.", null);
                }

                throw new InvalidUserCredentialsException(!String.IsNullOrEmpty(response.Error) ? response.Error : "The user name or password were incorrect.", null);
            }
            // A prefix match, so any extra text after "INVALID MVA NUMBER" still maps to
            // UnknownMVAException.
            if (response.Error != null && response.Error.StartsWith(InvalidMVAError))
            {
                throw new UnknownMVAException("The MVA was not recognised", null);
            }
            if (!CommonFunctions.IsEmptyString(response.Error))
            {
                throw new ResponseErrorException("Message Request Returned an Error: " + response.Error, null);
            }
        }

        /// <summary>
        /// Checks to see if the data returned has anything useful
        /// </summary>
        /// <param name="responseData"></param>
        private static void CheckForEmptyOrInvalidResponse(string responseData)
        {
            try
            {
                if (String.IsNullOrEmpty(responseData))
                {
                    throw new UnknownMessageException("No data returned from the server", null);
                }

                var newDocument = new XmlDocument();
                // With a null resolver, LoadXml does not fetch external DTDs or entities
                // referenced by the server reply.
                newDocument.XmlResolver = null;
                newDocument.LoadXml(responseData);
                var errElement = newDocument.SelectSingleNode("//lrs/err");
                if (errElement != null && !String.IsNullOrEmpty(errElement.InnerXml))
                {
                    throw new UnknownMessageException(errElement.InnerXml, null);
                }
            }
            catch (Exception ex)
            {
                // This also catches and rewraps the exceptions thrown above, so every failure
                // leaves with the "Error in ResponseValidator" prefix.
                throw new UnknownMessageException("Error in ResponseValidator: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Builds an XML request
        /// </summary>
        private static string BuildMessage(TRequest messageDetail)
        {
            return serialiser.Serialise(messageDetail);
        }

        /// <summary>
        /// Expects an XML response - populates the members of this document.
        /// </summary>
        private static TResponse ReceiveMessage(string responseData)
        {
            try
            {
                return (TResponse)serialiser.Deserialise(responseData, typeof(TResponse));
            }
            catch (Exception ex)
            {
                throw new UnknownMessageException("Error in ReceiveMessage: " + ex.Message, ex);
            }
        }
    }
}
