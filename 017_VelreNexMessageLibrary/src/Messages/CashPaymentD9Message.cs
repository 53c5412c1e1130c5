/*
 * Pairs CashPaymentD9Request with CashPaymentD9Response through BaseMessage and adds no members.
 */
using VelreNexMessageLibrary.BaseClasses;
using VelreNexMessageLibrary.Requests;
using VelreNexMessageLibrary.Responses;

namespace VelreNexMessageLibrary.Messages
{
    class CashPaymentD9Message : BaseMessage<CashPaymentD9Request, CashPaymentD9Response>
    {
    }
}
