using System;

namespace GaldeLia.IO.Ports
{
    /// <summary>Raised when data has arrived at a <see cref="SerialPort"/>.</summary>
    public sealed class SerialDataReceivedEventArgs : EventArgs
    {
    }

    /// <summary>Raised when a <see cref="SerialPort"/> reports a line error.</summary>
    public sealed class SerialErrorReceivedEventArgs : EventArgs
    {
        private readonly SerialError eventType;

        /// <summary>
        /// Initializes a new instance of the <see cref="SerialErrorReceivedEventArgs"/> class.
        /// </summary>
        /// <param name="eventType">The error.</param>
        public SerialErrorReceivedEventArgs(SerialError eventType)
        {
            this.eventType = eventType;
        }

        /// <summary>Gets the error.</summary>
        public SerialError EventType
        {
            get { return eventType; }
        }
    }

    /// <summary>
    /// Thrown by <see cref="SerialPort.Write"/> when <see cref="SerialPort.DiscardOutBuffer"/> cut
    /// the write short while <see cref="SerialPort.OutBufferDiscarded"/> was set.
    /// </summary>
    [Serializable]
    public class OutputBufferDiscardedException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OutputBufferDiscardedException"/> class.
        /// </summary>
        public OutputBufferDiscardedException()
            : base("The output buffer was discarded before the write completed.")
        {
        }
    }
}
