/*
 * Holds one set of serial-link settings as plain mutable data: the port name, framing values, the
 * start and end character strings for sending and for receiving, and line-handling options. No
 * property checks, trims or defaults anything, since each get and set goes straight to its backing
 * field. A reader gets back exactly what was stored, including null strings and zero or negative
 * numbers. An instance can be built empty and filled through setters, or filled in one call by the
 * sixteen-argument constructor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using GaldeLia.RS232Service.Enums;

namespace GaldeLia.RS232Service
{
    /// <summary>
    /// Because the class is marked [Serializable], it is serialized through its private fields, so
    /// renaming or retyping a field changes the stored form. The suppression only silences the rule
    /// about a type name matching a namespace.
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public sealed class Configuration
    {
        /// <summary>
        /// Each field backs exactly one public property and is the only state the class keeps.
        /// </summary>
        string portName;
        Handshake handshake;
        /// <summary>
        /// No range check is made, so any int, including zero or a negative value, is stored as
        /// given.
        /// </summary>
        int baudRate;
        Parity parity;
        StopBits stopBits;
        int dataBits;
        string endOfLineCharacters;
        string sendingStartOfProgramCharacters;
        string sendingEndOfProgramCharacters;
        string receivingStartOfProgramCharacters;
        string receivingEndOfProgramCharacters;
        bool sendSpaces;
        bool discardNulls;
        string ignoreLinesBeginingWith;
        int lineDelay;
        bool startFromMachine;
        
        /// <summary>
        /// Leaves every field at its default: strings null, ints zero, bools false, and each enum
        /// at its zero value.
        /// </summary>
        public Configuration()
        {
        }

        /// <summary>
        /// Arguments are positional, so callers must follow this order, which differs from the
        /// property order. For example, sendingEndOfProgramCharacters comes before
        /// receivingStartOfProgramCharacters here but after it among the properties.
        /// </summary>
        public Configuration(string portname, Handshake handshake, int baudRate, Parity parity, StopBits stopBits, int dataBits,
        string endOfLineCharacters, string sendingStartOfProgramCharacters, string sendingEndOfProgramCharacters, string receivingStartOfProgramCharacters, string receivingEndOfProgramCharacters,
            bool sendSpaces, bool discardNulls, string ignoreLinesBeginingWith, int lineDelay, bool startFromMachine)
        {
            // Assignment order does not matter, because no setter has side effects or reads
            // another property.
            PortName = portname;
            DataBits = dataBits;
            StopBits = stopBits;
            Parity = parity;
            BaudRate = baudRate;
            Handshake = handshake;
            EndOfLineCharacters = endOfLineCharacters;
            SendingStartOfProgramCharacters = sendingStartOfProgramCharacters;
            SendingEndOfProgramCharacters = sendingEndOfProgramCharacters;
            ReceivingStartOfProgramCharacters = receivingStartOfProgramCharacters;
            ReceivingEndOfProgramCharacters = receivingEndOfProgramCharacters;
            SendSpaces = sendSpaces;
            DiscardNulls = discardNulls;
            IgnoreLinesBeginingWith = ignoreLinesBeginingWith;
            LineDelay = lineDelay;
            StartFromMachine = startFromMachine;
        }


        public string PortName
        {
            get { return portName; }
            set { portName = value; }
        }

        public Handshake Handshake
        {
            get { return handshake; }
            set { handshake = value; }
        }

        public int BaudRate
        {
            get { return baudRate; }
            set { baudRate = value; }
        }

        public Parity Parity
        {
            get { return parity; }
            set { parity = value; }
        }

        public StopBits StopBits
        {
            get { return stopBits; }
            set { stopBits = value; }
        }

        public int DataBits
        {
            get { return dataBits; }
            set { dataBits = value; }
        }

        public string EndOfLineCharacters
        {
            get { return endOfLineCharacters; }
            set { endOfLineCharacters = value; }
        }

        public string SendingStartOfProgramCharacters
        {
            get { return sendingStartOfProgramCharacters; }
            set { sendingStartOfProgramCharacters = value; }
        }

        public string ReceivingStartOfProgramCharacters
        {
            get { return receivingStartOfProgramCharacters; }
            set { receivingStartOfProgramCharacters = value; }
        }

        public string SendingEndOfProgramCharacters
        {
            get { return sendingEndOfProgramCharacters; }
            set { sendingEndOfProgramCharacters = value; }
        }

        public string ReceivingEndOfProgramCharacters
        {
            get { return receivingEndOfProgramCharacters; }
            set { receivingEndOfProgramCharacters = value; }
        }

        public bool SendSpaces
        {
            get { return sendSpaces; }
            set { sendSpaces = value; }
        }

        public bool DiscardNulls
        {
            get { return discardNulls; }
            set { discardNulls = value; }
        }

        public string IgnoreLinesBeginingWith
        {
            get { return ignoreLinesBeginingWith; }
            set { ignoreLinesBeginingWith = value; }
        }

        public int LineDelay
        {
            get { return lineDelay; }
            set { lineDelay = value; }
        }

        public bool StartFromMachine
        {
            get { return startFromMachine; }
            set { startFromMachine = value; }
        }

    }            
}
