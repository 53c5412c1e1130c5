/*
 * Wraps the two ReadyLineData constructors: the add message takes full vehicle details, and the
 * remove message takes only MVA, registration and source. A BasePearlException thrown while
 * building is rethrown as a new one with the same message and the original as inner exception.
 * Other exceptions pass through unchanged.
 */
using WM5PearlClassLibrary;
using VelreNexUtilities;

namespace WM5Pearl.PearlUserControls.ReadyLine
{
    public static class ReadyLineDataBuilder
    {
        public static ReadyLineData BuildAddToReadyLineMessage(
            string mva,
            string regNumber,
            string bayNumber,
            string readyLine,
            int mileage,
            string fuel,
            bool smoking,
            string agentId,
            string sourceId
            ) 
        {
            try
            {
                var requestMessage = new ReadyLineData(mva, regNumber, bayNumber, readyLine, mileage, fuel, smoking, agentId, sourceId);
                return requestMessage;
            }
            catch(BasePearlException be)
            {
                throw new BasePearlException(be.Message, be);
            }

        }

        public static ReadyLineData BuildRemoveFromReadyLineMessage(
            string mva,
            string regNumber,
            string sourceId)
        {
            try
            {
                var requestMessage = new ReadyLineData(mva, regNumber, sourceId);
                return requestMessage;
            }
            catch (BasePearlException be)
            {
                throw new BasePearlException(be.Message, be);
            }
        }
    }
}
