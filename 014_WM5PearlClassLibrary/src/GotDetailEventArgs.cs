/*
 * Event data that carries a BaseResponse to handlers; the response is given at construction and
 * can be replaced later.
 */
using System;
using VelreNexMessageLibrary.BaseClasses;

namespace WM5PearlClassLibrary
{
    public class GotDetailEventArgs : EventArgs
    {
        private BaseResponse data;
        public BaseResponse Data
        {
            get { return data; }
            set { data = value; }
        }

        public GotDetailEventArgs(BaseResponse data)
        {
            this.data = data;
        }
    }
}
