/*
 * Holds one request and response pair, with its message type and the time it was stored, as an
 * item in the history list.
 */
using System;

namespace PCMerlinMessageListener
{
    class XmlMessage
    {
        private DateTime executionTime;
        private String msgType;
        private String msgRequest;
        private String msgResponse;

        public System.DateTime ExecutionTime
        {
            get { return executionTime; }
            set { executionTime = value; }
        }

        public String MsgType
        {
            get { return msgType; }
            set { msgType = value; }
        }

        public String MsgRequest
        {
            get { return msgRequest; }
            set { msgRequest = value; }
        }

        public String MsgResponse
        {
            get { return msgResponse; }
            set { msgResponse = value; }
        }

        public override String ToString()
        {
            // The list box shows this text for each entry: the long time, then ": Message Name: "
            // and the type.
            return executionTime.ToLongTimeString() + ": Message Name: " + msgType;
        }

    }
}
