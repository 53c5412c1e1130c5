/*
 * Pairs ViewClosedSubmitVCR4Request with ViewClosedSubmitVCR4Response through BaseMessage and adds
 * no members.
 */
using VelreNexMessageLibrary.BaseClasses;
using VelreNexMessageLibrary.Requests;
using VelreNexMessageLibrary.Responses;

namespace VelreNexMessageLibrary.Messages
{
    class ViewClosedSubmitVCR4Message : BaseMessage<ViewClosedSubmitVCR4Request, ViewClosedSubmitVCR4Response>
    {
    }
}
