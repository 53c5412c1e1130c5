/*
 * Returns one of two shared serialisers: the decorated one for response types whose direct base is
 * ChargesResponseBase, and the plain one otherwise.
 */
using VelreNexMessageLibrary.Responses;

namespace VelreNexMessageLibrary.BaseClasses
{
    public class MessageSerialiserFactory
    {
        private static readonly IMessageSerialiser serialiser = new MessageSerialiser();
        private static readonly IMessageSerialiser decoratedSerialiser = new MessageSerialiserDecorator(serialiser);

        public static IMessageSerialiser GetSerialiser(System.Type responseType)
        {
            // Only the immediate base type is compared, so a class two levels below
            // ChargesResponseBase gets the plain serialiser.
            if (responseType.BaseType == typeof(ChargesResponseBase))
            {
                return decoratedSerialiser;
            }
            return serialiser;
        }
    }
}
