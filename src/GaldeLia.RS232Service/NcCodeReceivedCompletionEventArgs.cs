/*
 * Event data carrying one received NC code string, stored unchecked and still replaceable
 * afterward through the public setter.
 */
using System;

namespace GaldeLia.RS232Service
{
    public sealed class NcCodeReceivedCompletionEventArgs: EventArgs
    {
        string ncCode;
 
        public NcCodeReceivedCompletionEventArgs(string ncCode)
        {
            NcCode = ncCode;
        }

        public string NcCode
        {
            get { return ncCode; }
            set { ncCode = value; }
        }

    }
}
