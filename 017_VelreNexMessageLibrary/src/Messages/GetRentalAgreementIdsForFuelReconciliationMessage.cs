/*
 * Pairs the fuel reconciliation id-list request with its response; it adds no members, so all
 * behaviour is inherited from BaseMessage.
 */
namespace VelreNexMessageLibrary.Messages
{
    using VelreNexMessageLibrary.BaseClasses;
    using VelreNexMessageLibrary.Requests;
    using VelreNexMessageLibrary.Responses;

    internal class GetRentalAgreementIdsForFuelReconciliationMessage : 
		BaseMessage<GetRentalAgreementIdsForFuelReconciliationRequest, GetRentalAgreementIdsForFuelReconciliationResponse>
    {
    }
}
