using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace GaldeLia.IO.Ports
{
    /// <summary>
    /// A serial port for the RS232 transfers. It hands on to the framework's
    /// <see cref="System.IO.Ports.SerialPort"/>, and does itself what the transfers need and not
    /// every runtime's port does: while open it watches the port for data, keeps what arrives in
    /// its own buffer (without 0 bytes when <see cref="DiscardNull"/> is set) and raises
    /// <see cref="DataReceived"/>; a <see cref="Write"/> that <see cref="DiscardOutBuffer"/> cuts
    /// short fails.
    /// </summary>
    public class SerialPort
    {
        #region Fields

        /// <summary>How often the port is checked for data, in milliseconds.</summary>
        private const int PollInterval = 5;

        /// <summary>How long one byte may wait to be written before the write checks for a discard, in milliseconds.</summary>
        private const int WriteWait = 100;

        private readonly System.IO.Ports.SerialPort port;
        private readonly Queue<byte> received = new Queue<byte>();
        private Thread pollThread;
        private volatile bool polling;
        private volatile bool writing;
        private volatile bool discardRequested;
        private bool discardNull;
        private bool outBufferDiscarded;

        #endregion

        #region Events

        /// <summary>Occurs when data has arrived; it is raised on the port's own thread.</summary>
        public event EventHandler<SerialDataReceivedEventArgs> DataReceived;

        /// <summary>Occurs when the port reports a line error.</summary>
        public event EventHandler<SerialErrorReceivedEventArgs> ErrorReceived;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SerialPort"/> class.
        /// </summary>
        public SerialPort()
        {
            port = new System.IO.Ports.SerialPort();
            port.WriteTimeout = WriteWait;
            port.ErrorReceived += PortErrorReceived;
        }

        #endregion

        #region Properties

        /// <summary>Gets or sets the name of the port.</summary>
        public string PortName
        {
            get { return port.PortName; }
            set { port.PortName = value; }
        }

        /// <summary>Gets or sets the baud rate.</summary>
        public int BaudRate
        {
            get { return port.BaudRate; }
            set { port.BaudRate = value; }
        }

        /// <summary>Gets or sets the number of data bits.</summary>
        public int DataBits
        {
            get { return port.DataBits; }
            set { port.DataBits = value; }
        }

        /// <summary>Gets or sets the parity.</summary>
        public Parity Parity
        {
            get { return (Parity)Enum.Parse(typeof(Parity), port.Parity.ToString()); }
            set { port.Parity = (System.IO.Ports.Parity)Enum.Parse(typeof(System.IO.Ports.Parity), value.ToString()); }
        }

        /// <summary>Gets or sets the stop bits.</summary>
        public StopBits StopBits
        {
            get { return (StopBits)Enum.Parse(typeof(StopBits), port.StopBits.ToString()); }
            set { port.StopBits = (System.IO.Ports.StopBits)Enum.Parse(typeof(System.IO.Ports.StopBits), value.ToString()); }
        }

        /// <summary>Gets or sets the flow control.</summary>
        public Handshake Handshake
        {
            get { return (Handshake)Enum.Parse(typeof(Handshake), port.Handshake.ToString()); }
            set { port.Handshake = (System.IO.Ports.Handshake)Enum.Parse(typeof(System.IO.Ports.Handshake), value.ToString()); }
        }

        /// <summary>Gets or sets a value indicating whether Request to Send is raised.</summary>
        public bool RtsEnable
        {
            get { return port.RtsEnable; }
            set { port.RtsEnable = value; }
        }

        /// <summary>Gets or sets a value indicating whether Data Terminal Ready is raised.</summary>
        public bool DtrEnable
        {
            get { return port.DtrEnable; }
            set { port.DtrEnable = value; }
        }

        /// <summary>Gets or sets a value indicating whether received 0 bytes are dropped.</summary>
        public bool DiscardNull
        {
            get { return discardNull; }
            set { discardNull = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the out buffer is being discarded on purpose,
        /// so that a write cut short by <see cref="DiscardOutBuffer"/> throws
        /// <see cref="OutputBufferDiscardedException"/>.
        /// </summary>
        public bool OutBufferDiscarded
        {
            get { return outBufferDiscarded; }
            set { outBufferDiscarded = value; }
        }

        /// <summary>Gets a value indicating whether the port is open.</summary>
        public bool IsOpen
        {
            get { return port.IsOpen; }
        }

        /// <summary>Gets the number of received bytes waiting to be read.</summary>
        public int BytesToRead
        {
            get
            {
                lock (received)
                {
                    return received.Count;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>Gets the names of the serial ports of this computer.</summary>
        /// <returns>The port names.</returns>
        public static string[] GetPortNames()
        {
            return System.IO.Ports.SerialPort.GetPortNames();
        }

        /// <summary>Opens the port and starts watching it for data.</summary>
        public void Open()
        {
            port.Open();
            polling = true;
            pollThread = new Thread(Poll);
            pollThread.IsBackground = true;
            pollThread.Start();
        }

        /// <summary>Stops watching the port and closes it.</summary>
        public void Close()
        {
            polling = false;
            if (pollThread != null && pollThread != Thread.CurrentThread)
            {
                pollThread.Join();
            }
            pollThread = null;
            port.Close();
        }

        /// <summary>
        /// Writes the text as ASCII. The write waits while the machine holds the line (Xoff), and
        /// fails when <see cref="DiscardOutBuffer"/> is called meanwhile.
        /// </summary>
        /// <param name="text">The text to write.</param>
        public void Write(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            discardRequested = false;
            writing = true;
            try
            {
                int written = 0;
                while (written < bytes.Length)
                {
                    if (discardRequested)
                    {
                        if (OutBufferDiscarded)
                        {
                            throw new OutputBufferDiscardedException();
                        }
                        throw new IOException("The write was cut short by discarding the out buffer.");
                    }

                    try
                    {
                        // One byte at a time: a byte that times out has not been written, so the
                        // write can go on from it.
                        port.Write(bytes, written, 1);
                        written++;
                    }
                    catch (TimeoutException)
                    {
                    }
                }
            }
            finally
            {
                writing = false;
            }
        }

        /// <summary>
        /// Reads received bytes into the buffer; it never waits for more to arrive.
        /// </summary>
        /// <param name="buffer">The buffer to fill.</param>
        /// <param name="offset">Where in the buffer to start.</param>
        /// <param name="count">The most bytes to read.</param>
        /// <returns>The number of bytes read.</returns>
        public int Read(byte[] buffer, int offset, int count)
        {
            lock (received)
            {
                int read = System.Math.Min(count, received.Count);
                for (int index = 0; index < read; index++)
                {
                    buffer[offset + index] = received.Dequeue();
                }
                return read;
            }
        }

        /// <summary>Discards the bytes not yet sent, cutting a write in progress short.</summary>
        public void DiscardOutBuffer()
        {
            if (writing)
            {
                discardRequested = true;
            }
            port.DiscardOutBuffer();
        }

        /// <summary>
        /// Moves what arrives at the port into the receive buffer and raises DataReceived, until the
        /// port is closed. It reads only what is there, so it never blocks in the framework's Read.
        /// </summary>
        private void Poll()
        {
            byte[] chunk = new byte[4096];
            while (polling)
            {
                int available = port.BytesToRead;
                if (available > 0)
                {
                    int read = port.Read(chunk, 0, System.Math.Min(available, chunk.Length));
                    int kept = 0;
                    lock (received)
                    {
                        for (int index = 0; index < read; index++)
                        {
                            if (chunk[index] != 0 || !DiscardNull)
                            {
                                received.Enqueue(chunk[index]);
                                kept++;
                            }
                        }
                    }
                    if (kept > 0 && DataReceived != null)
                    {
                        DataReceived(this, new SerialDataReceivedEventArgs());
                    }
                }
                else
                {
                    Thread.Sleep(PollInterval);
                }
            }
        }

        /// <summary>Hands on the framework port's line errors.</summary>
        private void PortErrorReceived(object sender, System.IO.Ports.SerialErrorReceivedEventArgs e)
        {
            if (ErrorReceived == null)
            {
                return;
            }

            SerialError error;
            switch (e.EventType)
            {
                case System.IO.Ports.SerialError.Frame:
                    error = SerialError.Frame;
                    break;
                case System.IO.Ports.SerialError.Overrun:
                    error = SerialError.Overrun;
                    break;
                case System.IO.Ports.SerialError.RXOver:
                    error = SerialError.RXOver;
                    break;
                case System.IO.Ports.SerialError.RXParity:
                    error = SerialError.RXParity;
                    break;
                default:
                    error = SerialError.TXFull;
                    break;
            }
            ErrorReceived(this, new SerialErrorReceivedEventArgs(error));
        }

        #endregion
    }
}
