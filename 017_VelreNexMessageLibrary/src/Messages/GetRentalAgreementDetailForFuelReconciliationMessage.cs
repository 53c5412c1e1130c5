/*
 * Binds the fuel-reconciliation detail request and response types to BaseMessage's shared send,
 * error-check and deserialise pipeline, adding no members.
 */
using VelreNexMessageLibrary.BaseClasses;
using VelreNexMessageLibrary.Requests;
using VelreNexMessageLibrary.Responses;

namespace VelreNexMessageLibrary.Messages
{
    internal class GetRentalAgreementDetailForFuelReconciliationMessage : BaseMessage<GetRentalAgreementDetailForFuelReconciliationRequest, GetRentalAgreementDetailForFuelReconciliationResponse>
    {
    }
}
