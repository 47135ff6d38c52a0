namespace GaldeLia.IO.Ports
{
    /// <summary>The flow control of a <see cref="SerialPort"/>.</summary>
    public enum Handshake
    {
        /// <summary>No flow control.</summary>
        None,

        /// <summary>Xon/Xoff software flow control.</summary>
        XOnXOff,

        /// <summary>Request-to-Send hardware flow control.</summary>
        RequestToSend
    }

    /// <summary>The parity bit of a <see cref="SerialPort"/>.</summary>
    public enum Parity
    {
        /// <summary>No parity bit.</summary>
        None,

        /// <summary>Odd parity.</summary>
        Odd,

        /// <summary>Even parity.</summary>
        Even
    }

    /// <summary>The stop bits of a <see cref="SerialPort"/>.</summary>
    public enum StopBits
    {
        /// <summary>One stop bit.</summary>
        One,

        /// <summary>One and a half stop bits.</summary>
        OnePointFive,

        /// <summary>Two stop bits.</summary>
        Two
    }

    /// <summary>The line errors a <see cref="SerialPort"/> reports.</summary>
    public enum SerialError
    {
        /// <summary>The hardware detected a framing error.</summary>
        Frame,

        /// <summary>A character-buffer overrun has occurred.</summary>
        Overrun,

        /// <summary>The input buffer overflowed.</summary>
        RXOver,

        /// <summary>The hardware detected a parity error.</summary>
        RXParity,

        /// <summary>The transmit buffer is full.</summary>
        TXFull
    }
}
