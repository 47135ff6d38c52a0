namespace GaldeLia.RS232Service.Enums
{
    /// <summary>The flow control a machine uses.</summary>
    public enum Handshake
    {
        /// <summary>No flow control.</summary>
        None,

        /// <summary>Software flow control: the machine sends Xon and Xoff.</summary>
        XonXoff,

        /// <summary>Hardware flow control: Request to Send and Clear to Send.</summary>
        RequestToSend
    }

    /// <summary>The parity bit a machine uses.</summary>
    public enum Parity
    {
        /// <summary>No parity bit.</summary>
        None,

        /// <summary>Even parity.</summary>
        Even,

        /// <summary>Odd parity.</summary>
        Odd
    }

    /// <summary>The stop bits a machine uses.</summary>
    public enum StopBits
    {
        /// <summary>One stop bit.</summary>
        One,

        /// <summary>One and a half stop bits.</summary>
        OnePointFive,

        /// <summary>Two stop bits.</summary>
        Two
    }
}
