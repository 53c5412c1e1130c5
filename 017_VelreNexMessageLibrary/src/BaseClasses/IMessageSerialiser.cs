/*
 * Contract for turning a request into a string and parsing a response string into a given response
 * type.
 */
using System;

namespace VelreNexMessageLibrary.BaseClasses
{
    public interface IMessageSerialiser
    {
        string Serialise(VelreNexMessageLibrary.BaseClasses.BaseRequest request);
        VelreNexMessageLibrary.BaseClasses.BaseResponse Deserialise(string responseString, Type responseType);
    }
}
