/*
 * Wraps another serialiser. Requests pass through unchanged. For responses, the charges node is
 * pulled out of the raw string first. The inner serialiser then deserialises the rest, and the
 * result is given that charge list, then extra charge items, then charge adjustments, in that
 * order.
 */
using System;
using System.Collections.Generic;

using VelreNexMessageLibrary.Charges;

namespace VelreNexMessageLibrary.BaseClasses
{
    public class MessageSerialiserDecorator : IMessageSerialiser
    {
        private readonly IMessageSerialiser decoratedSerialiser;

        public MessageSerialiserDecorator(IMessageSerialiser serialiser)
        {
            decoratedSerialiser = serialiser;
        }

        public string Serialise(BaseRequest request)
        {
            return decoratedSerialiser.Serialise(request);
        }

        public BaseResponse Deserialise(string responseString, Type responseType)
        {
            // extract the charges node from within the pearl response
            List<ChargeItem> chargesList = ChargesResponseBase.ReceiveChargesData(ref responseString);

            // responseString was passed by ref, so the inner serialiser parses the string as
            // ReceiveChargesData left it.
            BaseResponse response = decoratedSerialiser.Deserialise(responseString, responseType);

            // The cast throws InvalidCastException unless responseType yields a
            // ChargesResponseBase, so this decorator suits only charge-bearing responses.
            ChargesResponseBase typedResponse = (ChargesResponseBase)response;
            typedResponse.ChargesList = chargesList;
            typedResponse.AddAdditionalChargeItems();
            typedResponse.DoChargeAdjustments();
            return response;
        }
    }
}
