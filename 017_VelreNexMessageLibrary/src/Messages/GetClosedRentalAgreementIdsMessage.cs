using VelreNexMessageLibrary.BaseClasses;
using VelreNexMessageLibrary.Requests;
using VelreNexMessageLibrary.Responses;

namespace VelreNexMessageLibrary.Messages
{
    /// <summary>
    /// Get the rental agreement IDs for a vehicle.
    /// </summary>
    internal class GetClosedRentalAgreementIdsMessage : BaseMessage<GetClosedRentalAgreementIdsRequest, GetClosedRentalAgreementIdsResponse>
    {
    }
}
