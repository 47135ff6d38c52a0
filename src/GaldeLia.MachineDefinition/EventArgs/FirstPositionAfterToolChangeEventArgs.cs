using System;
using System.Collections.ObjectModel;
using GaldeLia.Enums;


namespace GaldeLia.EventArgs
{
    /// <summary>
    /// Generic first position after tool change event args
    /// </summary>
    public sealed class FirstPositionAfterToolChangeEventArgs : System.EventArgs
    {
        /// <summary>
        /// X Position
        /// </summary>
        readonly double firstXPosition;

        /// <summary>
        /// Y Position
        /// </summary>
        readonly double firstYPosition;

        /// <summary>
        /// Z Position
        /// </summary>
        readonly double firstZPosition;

        /// <summary>
        /// Tool name being changed out of machine spindle
        /// </summary>
        readonly string toolName;

        /// <summary>
        /// Tool type being changed out of machine spindle
        /// </summary>
        readonly ToolType toolType;

        /// <summary>
        /// Tool number being changed out of machine spindle
        /// </summary>
        readonly double toolNumber;

        /// <summary>
        /// Tool number being changed into machine spindle
        /// </summary>
        readonly double nextToolNumber;

        /// <summary>
        /// Tool name being changed into machine spindle
        /// </summary>
        readonly string nextToolName;

        /// <summary>
        /// Tool diameter of the new tool
        /// </summary>
        readonly double toolDiameter;

        /// <summary>
        /// Tool direction of the new tool
        /// </summary>
        readonly string toolDirection;

        /// <summary>
        /// Tool offse number
        /// </summary>
        readonly double toolOffsetNumber;

        /// <summary>
        /// Coolant direction of the new tool
        /// </summary>
        readonly string coolant;

        /// <summary>
        /// Number of cutting flutes on the new tool
        /// </summary>
        readonly int numberOfFlutes;

        /// <summary>
        /// Tool Comment for the new tool read from the tool library
        /// </summary>
        readonly string toolComments;

        /// <summary>
        /// Spindle speed for the new tool
        /// </summary>
        readonly double spindleSpeed;

        /// <summary>
        /// Coolant type for the new tool
        /// </summary>
        readonly Coolant coolantType;

        /// <summary>
        /// Spindle direction for the new tool
        /// </summary>
        readonly SpindleDirection spindleDirection;

        /// <summary>
        /// These two lists are set only by the copy constructor; an instance built from individual
        /// values leaves both null.
        /// </summary>
        readonly ReadOnlyCollection<double> toolNumbers;

        readonly ReadOnlyCollection<string> toolNames;

        /// <summary>
        /// Initializes a new instance of the <see cref="FirstPositionAfterToolChangeEventArgs"/> class from an existing instance together with the tools, numbers and names from the toolchange operations (in document order).
        /// For use by the post processor to assign Tool numbers and names to internal toolchange macros.
        /// </summary>
        /// <param name="firstPositionAfterToolChangeEventArgs">The first position after tool change event arguments.</param>
        /// <param name="toolNumbers">The tool Numbers.</param>
        /// <param name="toolNames">The tool names.</param>
        public FirstPositionAfterToolChangeEventArgs (FirstPositionAfterToolChangeEventArgs firstPositionAfterToolChangeEventArgs, 
            ReadOnlyCollection<double> toolNumbers, ReadOnlyCollection<string> toolNames)
        {
            // The copy constructor reads the source's private fields directly, so a null source
            // throws NullReferenceException.
            this.firstXPosition = firstPositionAfterToolChangeEventArgs.firstXPosition;
            this.firstYPosition = firstPositionAfterToolChangeEventArgs.firstYPosition;
            this.firstZPosition = firstPositionAfterToolChangeEventArgs.firstZPosition;
            this.toolName = firstPositionAfterToolChangeEventArgs.toolName;
            this.toolType = firstPositionAfterToolChangeEventArgs.toolType;
            this.toolNumber = firstPositionAfterToolChangeEventArgs.toolNumber;
            // The outgoing tool is held in toolName and toolNumber, and the incoming tool in
            // nextToolName and nextToolNumber.
            this.nextToolNumber = firstPositionAfterToolChangeEventArgs.nextToolNumber;
            this.nextToolName = firstPositionAfterToolChangeEventArgs.nextToolName;
            this.toolDiameter = firstPositionAfterToolChangeEventArgs.toolDiameter;
            this.toolDirection = firstPositionAfterToolChangeEventArgs.toolDirection;
            this.toolOffsetNumber = firstPositionAfterToolChangeEventArgs.toolOffsetNumber;
            this.coolant = firstPositionAfterToolChangeEventArgs.coolant;
            this.numberOfFlutes = firstPositionAfterToolChangeEventArgs.numberOfFlutes;
            this.toolComments = firstPositionAfterToolChangeEventArgs.toolComments;
            this.spindleSpeed = firstPositionAfterToolChangeEventArgs.spindleSpeed;

            // The lists are stored by reference without being copied, and should match the
            // tool-change operations in document order.
            this.toolNumbers = toolNumbers;
            this.toolNames = toolNames;
            // The coolant type and spindle direction are copied after the lists; the order of
            // these assignments does not matter.
            this.coolantType = firstPositionAfterToolChangeEventArgs.coolantType;
            this.spindleDirection = firstPositionAfterToolChangeEventArgs.spindleDirection;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FirstPositionAfterToolChangeEventArgs"/> class.
        /// </summary>
        public FirstPositionAfterToolChangeEventArgs(
            double firstXPosition, double firstYPosition, double firstZPosition, string toolName, ToolType toolType, double toolNumber, double nextToolNumber, string nextToolName, double toolDiameter,
            string toolDirection, double toolOffsetNumber, string coolant, int numberOfFlutes, string toolComments, double spindleSpeed, Coolant coolantType, SpindleDirection spindleDirection)
            {
            // The position is the first point reached after the change, given in the same absolute
            // coordinates as the move event arguments.
            this.firstXPosition = firstXPosition;
            this.firstYPosition = firstYPosition;
            this.firstZPosition = firstZPosition;
            this.toolName = toolName;
            this.toolType = toolType;
            this.toolNumber = toolNumber;
            this.nextToolNumber = nextToolNumber;
            this.nextToolName = nextToolName;
            // The diameter, direction, offset, coolant, flutes, comments, speed, coolant type and
            // spindle direction all describe the incoming tool, not the outgoing one.
            this.toolDiameter = toolDiameter;
            this.toolDirection = toolDirection;
            this.toolOffsetNumber = toolOffsetNumber;
            // The coolant string and the Coolant enum value are independent inputs, and nothing
            // checks that they agree.
            this.coolant = coolant;
            this.numberOfFlutes = numberOfFlutes;
            this.toolComments = toolComments;
            this.spindleSpeed = spindleSpeed;
            this.coolantType = coolantType;
            this.spindleDirection = spindleDirection;
           }

        #region Properties

        /// <summary>
        /// Gets the position x.
        /// </summary>
        /// <value>The position X.</value>
        public double PositionX
        {
            get
            {
                // The position is read-only after construction, like every other value in this
                // class.
                return firstXPosition;
            }
        }

        /// <summary>
        /// Gets the position y.
        /// </summary>
        /// <value>The position Y.</value>
        public double PositionY
        {
            get
            {
                return firstYPosition;
            }
        }

        /// <summary>
        /// Gets the position z.
        /// </summary>
        /// <value>The position Z.</value>
        public double PositionZ
        {
            get
            {
                return firstZPosition;
            }
        }

        /// <summary>
        /// Gets the name of the tool.
        /// </summary>
        public string ToolName
        {
            get
            {
                return toolName;
            }
        }

        /// <summary>
        /// Gets the name of the next tool.
        /// </summary>
        public string NextToolName
        {
            get
            {
                return nextToolName;
            }
        }

        /// <summary>
        /// Gets the type of the tool.
        /// </summary>
        public ToolType ToolType
        {
            get
            {
                return toolType;
            }
        }

        /// <summary>
        /// Gets the tool number.
        /// </summary>
        public double ToolNumber
        {
            get
            {
                return toolNumber;
            }
        }

        /// <summary>
        /// Gets the next tool number.
        /// </summary>
        public double NextToolNumber
        {
            get
            {
                return nextToolNumber;
            }
        }

        /// <summary>
        /// Gets the diameter of the tool.
        /// </summary>
        public double ToolDiameter
        {
            get
            {
                return toolDiameter;
            }
        }

        /// <summary>
        /// Gets the tool direction (left or right?).
        /// </summary>
        public string ToolDirection
        {
            get
            {
                return toolDirection;
            }
        }

        /// <summary>
        /// Gets the tool offset number
        /// </summary>
        public double ToolOffsetNumber
        {
            get
            {
                return toolOffsetNumber;
            }
        }

        /// <summary>
        /// Gets the coolant.
        /// </summary>
        public string Coolant
        {
            get
            {
                return coolant;
            }
        }

        /// <summary>
        /// Gets the number of flutes.
        /// </summary>
        public int NumberOfFlutes
        {
            get
            {
                return numberOfFlutes;
            }
        }

        /// <summary>
        /// Gets the tool comments.
        /// </summary>
        public string ToolComments
        {
            get
            {
                return toolComments;
            }
        }

        /// <summary>
        /// Gets the spindle speed.
        /// </summary>
        public double SpindleSpeed
        {
            get
            {
                return spindleSpeed;
            }
        }

        /// <summary>
        /// Gets the type of the coolant.
        /// </summary>
        public Coolant CoolantType
        {
            get
            {
                return coolantType;
            }
        }

        /// <summary>
        /// Gets the spindle direction.
        /// </summary>
        public SpindleDirection SpindleDirection
        {
            get
            {
                return spindleDirection;
            }
        }

        /// <summary>
        /// Gets the tool numbers.
        /// </summary>
        /// <value>The tool numbers.</value>
        public ReadOnlyCollection<double> ToolNumbers
        {
            get
            {
                 // This property is null unless the instance was created with the copy
                 // constructor.
                 return toolNumbers;
            }
        }

        /// <summary>
        /// Gets the tool names.
        /// </summary>
        /// <value>The tool names.</value>
        public ReadOnlyCollection<string> ToolNames
        {
            get
            {
            // This property is null unless the instance was created with the copy constructor; its
            // entries line up by index with ToolNumbers.
            return toolNames;
            }
        }

        #endregion Properties
    }
}
