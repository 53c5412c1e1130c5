/*
 * Binds ReceiptStandAloneRequest to ReceiptStandAloneResponse through BaseMessage, adding no
 * behaviour of its own.
 */
using VelreNexMessageLibrary.BaseClasses;
using VelreNexMessageLibrary.Responses;
using VelreNexMessageLibrary.Requests;

namespace VelreNexMessageLibrary.Messages
{
    class ReceiptStandAloneMessage : BaseMessage<ReceiptStandAloneRequest, ReceiptStandAloneResponse>
    {
    }
}
