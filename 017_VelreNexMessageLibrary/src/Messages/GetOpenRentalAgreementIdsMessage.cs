/*
 * Pairs the open rental agreement ID request with its response type by closing BaseMessage over
 * both.
 */
using VelreNexMessageLibrary.BaseClasses;
using VelreNexMessageLibrary.Requests;
using VelreNexMessageLibrary.Responses;

namespace VelreNexMessageLibrary.Messages
{
    class GetOpenRentalAgreementIdsMessage : BaseMessage<GetOpenRentalAgreementIdsRequest, GetOpenRentalAgreementIdsResponse>
    {
    }
}
