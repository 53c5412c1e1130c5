/*
 * Pairs GetClosedRentalAgreementDetailRequest with its matching response type through BaseMessage
 * and adds no members.
 */
using VelreNexMessageLibrary.BaseClasses;
using VelreNexMessageLibrary.Requests;
using VelreNexMessageLibrary.Responses;

namespace VelreNexMessageLibrary.Messages
{
    class GetClosedRentalAgreementDetailMessage : BaseMessage<GetClosedRentalAgreementDetailRequest, GetClosedRentalAgreementDetailResponse>
    {
    }
}
