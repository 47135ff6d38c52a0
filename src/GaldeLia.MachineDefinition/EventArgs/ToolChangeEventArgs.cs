namespace GaldeLia.EventArgs
{
    using System;
    using System.Collections.ObjectModel;
    using GaldeLia.Enums;

    /// <summary>
    /// Payload for a tool change; the data of the tool being changed sits alongside the next tool's
    /// number and name, for controllers that preselect the next tool.
    /// </summary>
    public sealed class ToolChangeEventArgs : EventArgs
    {
        #region Private fields

        private readonly string toolName;
        private readonly ToolType toolType;
        private readonly double toolNumber;
        private readonly double nextToolNumber;
        private readonly string nextToolName;
        private readonly double toolDiameter;
        private readonly string direction;
        private readonly double toolOffsetNumber;
        private readonly string coolant;
        private readonly int numberOfFlutes;
        private readonly double cornerRadius;
        private readonly string comments;
        private readonly double spindleSpeed;
        private readonly ReadOnlyCollection<double> toolNumbers;
        private readonly ReadOnlyCollection<string> toolNames;
        private readonly ReadOnlyCollection<double> toolOffsets;
        private readonly bool metric;

        #endregion

        #region Constructors

        /// <summary>
        /// Copies every scalar field from an existing instance and attaches the job-wide tool
        /// lists, which the other constructor leaves null.
        /// </summary>
        public ToolChangeEventArgs(ToolChangeEventArgs toolChangeEventArgs, ReadOnlyCollection<double> toolNumbers,
                                   ReadOnlyCollection<string> toolNames, ReadOnlyCollection<double> toolOffsets)
        {
            this.toolName = toolChangeEventArgs.toolName;
            this.toolType = toolChangeEventArgs.toolType;
            this.toolNumber = toolChangeEventArgs.toolNumber;
            this.nextToolNumber = toolChangeEventArgs.nextToolNumber;
            this.nextToolName = toolChangeEventArgs.nextToolName;
            this.toolDiameter = toolChangeEventArgs.toolDiameter;
            this.direction = toolChangeEventArgs.direction;
            this.toolOffsetNumber = toolChangeEventArgs.toolOffsetNumber;
            this.coolant = toolChangeEventArgs.coolant;
            this.numberOfFlutes = toolChangeEventArgs.numberOfFlutes;
            this.cornerRadius = toolChangeEventArgs.cornerRadius;
            this.comments = toolChangeEventArgs.comments;
            this.spindleSpeed = toolChangeEventArgs.spindleSpeed;
            this.metric = toolChangeEventArgs.metric;
            this.toolNumbers = toolNumbers;
            this.toolNames = toolNames;
            // The lists are stored by reference; entries are only meaningful when ToolNumbers,
            // ToolNames and ToolOffsets line up index for index.
            this.toolOffsets = toolOffsets;
        }

        /// <summary>
        /// The tool lists stay null after this constructor, so handlers must check ToolNumbers,
        /// ToolNames and ToolOffsets for null before use.
        /// </summary>
        public ToolChangeEventArgs(string toolName, ToolType toolType, double toolNumber, double nextToolNumber,
                                   string nextToolName, double toolDiameter, string direction,
                                   double toolOffsetNumber, string coolant, int numberOfFlutes,
                                   double cornerRadius, string comments, double spindleSpeed, bool metric)
        {
            this.toolName = toolName;
            this.toolType = toolType;
            this.toolNumber = toolNumber;
            this.nextToolNumber = nextToolNumber;
            this.nextToolName = nextToolName;
            this.toolDiameter = toolDiameter;
            this.direction = direction;
            this.toolOffsetNumber = toolOffsetNumber;
            this.coolant = coolant;
            this.numberOfFlutes = numberOfFlutes;
            this.cornerRadius = cornerRadius;
            this.comments = comments;
            this.spindleSpeed = spindleSpeed;
            this.metric = metric;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Name of tool with toolNumber.
        /// </summary>
        public string ToolName
        {
            get { return toolName; }
        }

        /// <summary>
        /// Name of tool with nextToolNumber.
        /// </summary>
        public string NextToolName
        {
            get { return nextToolName; }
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
        /// Tool number of tool to cancel.
        /// </summary>
        public double ToolNumber
        {
            get { return toolNumber; }
        }

        /// <summary>
        /// Next Tool number of tool to change to.
        /// </summary>
        public double NextToolNumber
        {
            get { return nextToolNumber; }
        }

        /// <summary>
        /// Diameter of tool to cancel.
        /// </summary>
        public double ToolDiameter
        {
            get { return toolDiameter; }
        }

        /// <summary>
        /// Direction of tool to cancel.
        /// </summary>
        public string Direction
        {
            get { return direction; }
        }

        /// <summary>
        /// Cutter compensation number of tool to cancel.
        /// </summary>
        public double ToolOffsetNumber
        {
            get { return toolOffsetNumber; }
        }

        /// <summary>
        /// Coolant of tool to cancel.
        /// </summary>
        public string Coolant
        {
            get { return coolant; }
        }

        /// <summary>
        /// Number of flutes of tool to cancel.
        /// </summary>
        public int NumberOfFlutes
        {
            get { return numberOfFlutes; }
        }

        /// <summary>
        /// Corner radius of tool to cancel.
        /// </summary>
        public double CornerRadius
        {
            get { return cornerRadius; }
        }

        /// <summary>
        /// Comments of tool to cancel.
        /// </summary>
        public string Comments
        {
            get { return comments; }
        }

        /// <summary>
        /// Spindle speed of tool to cancel.
        /// </summary>
        public double SpindleSpeed
        {
            get { return spindleSpeed; }
        }

        /// <summary>
        /// List of tool numbers in Galdelia file.
        /// </summary>
        public ReadOnlyCollection<double> ToolNumbers
        {
            get { return toolNumbers; }
        }

        /// <summary>
        /// List of tool CRC's in Galdelia file.
        /// </summary>
        public ReadOnlyCollection<double> ToolOffsets
        {
            get { return toolOffsets; }
        }

        /// <summary>
        /// List of tool names in Galdelia file.
        /// </summary>
        public ReadOnlyCollection<string> ToolNames
        {
            get { return toolNames; }
        }

        /// <summary>
        /// Indicator to specify whether measurements are metric or not.
        /// </summary>
        public bool Metric
        {
            get { return metric; }
        }

        #endregion
    }
}
