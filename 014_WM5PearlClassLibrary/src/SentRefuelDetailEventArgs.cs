/*
 * Event data carrying a BaseResponse to handlers; the response is set at construction and its
 * property can be reassigned.
 */
using System;
using VelreNexMessageLibrary.BaseClasses;

namespace WM5PearlClassLibrary
{
    public class SentRefuelDetailEventArgs : EventArgs
    {
        private BaseResponse data;
        public BaseResponse Data
        {
            get { return data; }
            set { data = value; }
        }

        public SentRefuelDetailEventArgs(BaseResponse data)
        {
            this.data = data;
        }
    }
}
