namespace GaldeLia.EventArgs
{
    using System;
    using System.Collections.ObjectModel;
    using GaldeLia.Enums;

    /// <summary>
    /// Payload for the first hole of a drilling cycle after a tool change, merging the tool change
    /// data with the cycle's Z levels, feeds and type.
    /// </summary>
    public sealed class DrillFirstHoleAfterToolChangeEventArgs : EventArgs
    {
        #region Private fields

        private readonly double positionX;
        private readonly double positionY;
        private readonly DrillingType drillingType;
        private readonly string toolName;
        private readonly ToolType toolType;
        private readonly double toolNumber;
        private readonly double nextToolNumber;
        private readonly string nextToolName;
        private readonly double toolDiameter;
        private readonly string toolDirection;
        private readonly double toolOffsetNumber;
        private readonly string coolant;
        private readonly int numberOfFlutes;
        private readonly string toolComments;
        private readonly double spindleSpeed;
        private readonly double intialRapid;
        private readonly double feedFrom;
        private readonly double materialSurface;
        private readonly double finishDepth;
        private readonly double peckAmount;
        private readonly double dwell;
        private readonly double feedRate;
        private readonly double pitch;
        private readonly bool retractToIntialRapid;
        private readonly Coolant coolantType;
        private readonly SpindleDirection spindleDirection;
        private readonly bool metric;
        private readonly ReadOnlyCollection<double> toolNumbers;
        private readonly ReadOnlyCollection<string> toolNames;

        #endregion

        #region Constructor

        /// <summary>
        /// Copies all scalar fields from an existing instance and attaches the tool lists, which
        /// the other constructor leaves null.
        /// </summary>
        public DrillFirstHoleAfterToolChangeEventArgs(DrillFirstHoleAfterToolChangeEventArgs drillFirstHoleAfterToolChangeEventArgs, 
                                                      ReadOnlyCollection<double> toolNumbers,
                                                      ReadOnlyCollection<string> toolNames)
        {
            this.positionX = drillFirstHoleAfterToolChangeEventArgs.positionX;
            this.positionY = drillFirstHoleAfterToolChangeEventArgs.positionY;
            this.drillingType = drillFirstHoleAfterToolChangeEventArgs.drillingType;
            this.toolName = drillFirstHoleAfterToolChangeEventArgs.toolName;
            this.toolType = drillFirstHoleAfterToolChangeEventArgs.toolType;
            this.toolNumber = drillFirstHoleAfterToolChangeEventArgs.toolNumber;
            this.nextToolNumber = drillFirstHoleAfterToolChangeEventArgs.nextToolNumber;
            this.nextToolName = drillFirstHoleAfterToolChangeEventArgs.nextToolName;
            this.toolDiameter = drillFirstHoleAfterToolChangeEventArgs.toolDiameter;
            this.toolDirection = drillFirstHoleAfterToolChangeEventArgs.toolDirection;
            this.toolOffsetNumber = drillFirstHoleAfterToolChangeEventArgs.toolOffsetNumber;
            this.coolant = drillFirstHoleAfterToolChangeEventArgs.coolant;
            this.numberOfFlutes = drillFirstHoleAfterToolChangeEventArgs.numberOfFlutes;
            this.toolComments = drillFirstHoleAfterToolChangeEventArgs.toolComments;
            this.spindleSpeed = drillFirstHoleAfterToolChangeEventArgs.spindleSpeed;
            this.intialRapid = drillFirstHoleAfterToolChangeEventArgs.intialRapid;
            this.feedFrom = drillFirstHoleAfterToolChangeEventArgs.feedFrom;
            this.materialSurface = drillFirstHoleAfterToolChangeEventArgs.materialSurface;
            this.finishDepth = drillFirstHoleAfterToolChangeEventArgs.finishDepth;
            this.peckAmount = drillFirstHoleAfterToolChangeEventArgs.peckAmount;
            this.dwell = drillFirstHoleAfterToolChangeEventArgs.dwell;
            this.feedRate = drillFirstHoleAfterToolChangeEventArgs.feedRate;
            this.pitch = drillFirstHoleAfterToolChangeEventArgs.pitch;
            this.retractToIntialRapid = drillFirstHoleAfterToolChangeEventArgs.retractToIntialRapid;
            this.toolNumbers = toolNumbers;
            // Stored by reference; the tool lists are expected to line up by index.
            this.toolNames = toolNames;
            this.coolantType = drillFirstHoleAfterToolChangeEventArgs.coolantType;
            this.spindleDirection = drillFirstHoleAfterToolChangeEventArgs.spindleDirection;
            this.metric = drillFirstHoleAfterToolChangeEventArgs.metric;
        }

        /// <summary>
        /// Argument order differs from the field order (feedRate precedes spindleSpeed here), so
        /// positional callers must follow this signature, not the field list.
        /// </summary>
        public DrillFirstHoleAfterToolChangeEventArgs(double positionX, double positionY, DrillingType drillingType, string toolName, 
                                                      ToolType toolType, double toolNumber, double nextToolNumber,
                                                      string nextToolName, double toolDiameter, string toolDirection, 
                                                      double toolOffsetNumber, string coolant, int numberOfFlutes, 
                                                      string toolComments, double feedRate, double spindleSpeed, 
                                                      double intialRapid, double feedFrom, double materialSurface, 
                                                      double finishDepth, double peckAmount, double dwell, double pitch, 
                                                      bool retractToIntialRapid, Coolant coolantType, 
                                                      SpindleDirection spindleDirection, bool metric)
        {
            this.positionX = positionX;
            this.positionY = positionY;
            this.drillingType = drillingType;
            this.toolName = toolName;
            this.toolType = toolType;
            this.toolNumber = toolNumber;
            this.nextToolNumber = nextToolNumber;
            this.nextToolName = nextToolName;
            this.toolDiameter = toolDiameter;
            this.toolDirection = toolDirection;
            this.toolOffsetNumber = toolOffsetNumber;
            this.coolant = coolant;
            this.numberOfFlutes = numberOfFlutes;
            this.toolComments = toolComments;
            this.spindleSpeed = spindleSpeed;
            this.intialRapid = intialRapid;
            this.feedFrom = feedFrom;
            this.materialSurface = materialSurface;
            this.finishDepth = finishDepth;
            this.peckAmount = peckAmount;
            this.dwell = dwell;
            this.feedRate = feedRate;
            this.pitch = pitch;
            this.retractToIntialRapid = retractToIntialRapid;
            this.coolantType = coolantType;
            this.spindleDirection = spindleDirection;
            // ToolNumbers and ToolNames stay null on this path.
            this.metric = metric;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Absolute position for X.
        /// </summary>
        public double PositionX
        {
            get { return positionX; }
        }

        /// <summary>
        /// Absolute position for Y.
        /// </summary>
        public double PositionY
        {
            get { return positionY; }
        }

        /// <summary>
        /// Type of drilling cycle to use. 
        /// Specfiy simple cycle (Peck / NonPeck), Tapping, or Boring Cycles.
        /// </summary>
        public DrillingType DrillingType
        {
            get { return drillingType; }
        }

        /// <summary>
        /// Name of tool with toolNumber.
        /// </summary>
        public string ToolName
        {
            get { return toolName; }
        }

        /// <summary>
        /// Type of tool.
        /// Ball Nose, Radiused, Drill, Chamfer, or Flat)
        /// </summary>
        public ToolType ToolType
        {
            get { return toolType; }
        }

        /// <summary>
        /// Tool number of tool to drill first hole with.
        /// </summary>
        public double ToolNumber
        {
            get { return toolNumber; }
        }

        /// <summary>
        /// Next Tool number of tool to drill first hole with.
        /// </summary>
        public double NextToolNumber
        {
            get { return nextToolNumber; }
        }

        /// <summary>
        /// Name of tool with nextToolNumber.
        /// </summary>
        public string NextToolName
        {
            get { return nextToolName; }
        }

        /// <summary>
        /// Diameter of tool to drill first hole with.
        /// </summary>
        public double ToolDiameter
        {
            get { return toolDiameter; }
        }

        /// <summary>
        /// Direction of tool to drill first hole with.
        /// </summary>
        public string ToolDirection
        {
            get { return toolDirection; }
        }

        /// <summary>
        /// Cutter compensation number of tool to drill first hole with.
        /// </summary>
        public double ToolOffsetNumber
        {
            get { return toolOffsetNumber; }
        }

        /// <summary>
        /// Coolant of tool to drill first hole with.
        /// </summary>
        public string Coolant
        {
            get { return coolant; }
        }

        /// <summary>
        /// Number of flutes of tool to drill first hole with.
        /// </summary>
        public int NumberOfFlutes
        {
            get { return numberOfFlutes; }
        }

        /// <summary>
        /// Comments of tool to drill first hole with.
        /// </summary>
        public string ToolComments
        {
            get { return toolComments; }
        }

        /// <summary>
        /// Feed rate to drill first hole with.
        /// </summary>
        public double FeedRate
        {
            get { return feedRate; }
        }

        /// <summary>
        /// Spindle speed to drill first hole with.
        /// </summary>
        public double SpindleSpeed
        {
            get { return spindleSpeed; }
        }

        /// <summary>
        /// Position to make initial rapid to before each cycle. (Z)
        /// </summary>
        public double IntialRapid
        {
            get { return intialRapid; }
        }

        /// <summary>
        /// Position to make feed to before each cycle. (Z)
        /// </summary>
        public double FeedFrom
        {
            get { return feedFrom; }
        }

        /// <summary>
        /// Material surface position. (Z)
        /// </summary>
        public double MaterialSurface
        {
            get { return materialSurface; }
        }

        /// <summary>
        /// Cut depth for each cycle. (Z)
        /// </summary>
        public double FinishDepth
        {
            get { return finishDepth; }
        }

        /// <summary>
        /// Peck amount for each cycle. (Z)
        /// </summary>
        public double PeckAmount
        {
            // A zero peck amount is passed through unchanged; handlers decide whether it means a
            // non-peck cycle.
            get { return peckAmount; }
        }

        /// <summary>
        /// Wait time after spindle has turned off in seconds.
        /// </summary>
        public double Dwell
        {
            get { return dwell; }
        }

        /// <summary>
        /// When true the cycle should retract to IntialRapid between holes rather than to FeedFrom;
        /// the flag is only carried here.
        /// </summary>
        public bool RetractToIntialRapid
        {
            get { return retractToIntialRapid; }
        }

        /// <summary>
        /// Pitch of tool to drill first hole with. Only valid if DrillingType is Tapping .
        /// </summary>
        public double Pitch
        {
            get { return pitch; }
        }

        /// <summary>
        /// Coolant type of tool to drill first hole with.
        /// </summary>
        public Coolant CoolantType
        {
            get { return coolantType; }
        }

        /// <summary>
        /// Direction of spindle of tool to drill first hole with.
        /// </summary>
        public SpindleDirection SpindleDirection
        {
            get { return spindleDirection; }
        }

        /// <summary>
        /// Indicator to specify whether measurements are metric or not.
        /// </summary>
        public bool Metric
        {
            get { return metric; }
        }

        /// <summary>
        /// List of tool numbers in Galdelia file.
        /// </summary>
        public ReadOnlyCollection<double> ToolNumbers
        {
            get { return toolNumbers; }
        }

        /// <summary>
        /// List of tool names in Galdelia file.
        /// </summary>
        public ReadOnlyCollection<string> ToolNames
        {
            get { return toolNames; }
        }

        #endregion
    }
}
