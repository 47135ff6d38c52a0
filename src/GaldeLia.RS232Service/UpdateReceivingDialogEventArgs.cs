/*
 * Event data carrying a byte count, stored unchecked by the constructor and still changeable by
 * any handler through the public setter.
 */
using System;
using GaldeLia.RS232Service.Enums;

namespace GaldeLia.RS232Service
{
    public sealed class UpdateReceivingDialogEventArgs : EventArgs
    {
        long bytesReceived;
        
        public UpdateReceivingDialogEventArgs(long bytesReceived)
        {
            BytesReceived = bytesReceived;
        }

        public long BytesReceived
        {
            get { return bytesReceived; }
            set { bytesReceived = value; }
        }
    }
}
