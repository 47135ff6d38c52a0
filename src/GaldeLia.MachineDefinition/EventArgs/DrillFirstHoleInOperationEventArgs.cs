using System;
using GaldeLia.Enums;


namespace GaldeLia.EventArgs
{
    /// <summary>
    /// Generic drill first hole in an operation
    /// </summary>
    public sealed class DrillFirstHoleInOperationEventArgs : System.EventArgs
    {
        /// <summary>
        /// This class holds the same fields as DrillHoleEventArgs but is raised separately for the
        /// first hole, so a handler can write the full cycle definition once.
        /// </summary>
        readonly double positionX;
        readonly double positionY;
        readonly DrillingType drillingType;
        readonly double spindleSpeed;
        /// <summary>
        /// The misspelling "intial" is part of the public property names, so renaming it would
        /// break existing handlers.
        /// </summary>
        readonly double intialRapid;
        readonly double feedFrom;
        readonly double materialSurface;
        readonly double finishDepth;
        readonly double peckAmount;
        readonly double dwell;
        readonly double feedRate;
        readonly double pitch;
        /// <summary>
        /// The retractToIntialRapid flag selects which stored height the cycle returns to.
        /// </summary>
        readonly bool retractToIntialRapid;
        readonly double toolDiameter;
        readonly Coolant coolantType;
        readonly SpindleDirection spindleDirection;
        /// <summary>
        /// The coolant string and the Coolant enum value are both stored, and nothing checks that
        /// they agree.
        /// </summary>
        readonly string coolant;
        readonly bool metric;

        /// <summary>
        /// Initializes a new instance of the <see cref="DrillFirstHoleInOperationEventArgs"/> class.
        /// </summary>
        /// <param name="positionX">The position X.</param>
        /// <param name="positionY">The position Y.</param>
        /// <param name="drillingType">Type of the drilling.</param>
        /// <param name="feedRate">The feed rate.</param>
        /// <param name="spindleSpeed">The spindle speed.</param>
        /// <param name="intialRapid">The intial rapid.</param>
        /// <param name="feedFrom">The feed from.</param>
        /// <param name="materialSurface">The material surface.</param>
        /// <param name="finishDepth">The finish depth.</param>
        /// <param name="peckAmount">The peck amount.</param>
        /// <param name="dwell">The dwell time.</param>
        /// <param name="pitch">The thread pitch.</param>
        /// <param name="retractToIntialRapid">if set to <c>true</c> [retract to intial rapid].</param>
        /// <param name="toolDiameter">The tool diameter.</param>
        /// <param name="coolantType">Type of the coolant.</param>
        /// <param name="spindleDirection">The spindle direction.</param>
        /// <param name="coolant">The coolant.</param>
        /// <param name="metric">if set to <c>true</c> [metric].</param>
        public DrillFirstHoleInOperationEventArgs(
            double positionX, double positionY, DrillingType drillingType, double feedRate, double spindleSpeed, 
            double intialRapid, double feedFrom, double materialSurface, double finishDepth, double peckAmount, 
            double dwell, double pitch, bool retractToIntialRapid, double toolDiameter, Coolant coolantType, 
            SpindleDirection spindleDirection, string coolant, bool metric)
            {
            // No value is checked against any other, so a finish depth above the material surface,
            // or a zero peck amount, is stored as given.
            this.positionX = positionX;
            this.positionY = positionY;
            this.drillingType = drillingType;
            this.feedRate = feedRate;
            this.spindleSpeed = spindleSpeed;
            this.intialRapid = intialRapid;
            this.feedFrom = feedFrom;
            this.materialSurface = materialSurface;
            this.finishDepth = finishDepth;
            this.peckAmount = peckAmount;
            this.dwell = dwell;
            this.pitch = pitch;
            this.retractToIntialRapid = retractToIntialRapid;
            this.toolDiameter = toolDiameter;
            this.coolantType = coolantType;
            this.spindleDirection = spindleDirection;
            this.coolant = coolant;
            this.metric = metric;
            }

        #region Properties

        /// <summary>
        /// Gets the position x.
        /// </summary>
        public double PositionX
        {
            get
            {
                return positionX;
            }
        }

        /// <summary>
        /// Gets the position y.
        /// </summary>
        public double PositionY
        {
            get
            {
                return positionY;
            }
        }

        /// <summary>
        /// Gets the type of the drilling
        /// </summary>
        public DrillingType DrillingType
        {
            get
            {
                return drillingType;
            }
        }

        /// <summary>
        /// Gets the feed rate.
        /// </summary>
        public double FeedRate
        {
            get
            {
                return feedRate;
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
        /// Gets the intial rapid.
        /// </summary>
        public double IntialRapid
        {
            get
            {
                return intialRapid;
            }
        }

        /// <summary>
        /// Gets the feed from.
        /// </summary>
        public double FeedFrom
        {
            get
            {
                return feedFrom;
            }
        }

        /// <summary>
        /// Gets the material surface.
        /// </summary>
        public double MaterialSurface
        {
            get
            {
                return materialSurface;
            }
        }

        /// <summary>
        /// Gets the finish depth.
        /// </summary>
        public double FinishDepth
        {
            get
            {
                return finishDepth;
            }
        }

        /// <summary>
        /// Gets the peck amount.
        /// </summary>
        public double PeckAmount
        {
            get
            {
                // The peck amount, dwell and pitch are stored whatever the drilling type, so a
                // handler reads only those that apply to the cycle it writes.
                return peckAmount;
            }
        }

        /// <summary>
        /// Gets the dwell.
        /// </summary>
        public double Dwell
        {
            get
            {
                return dwell;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [retract to intial rapid].
        /// </summary>
        public bool RetractToIntialRapid
        {
            get
            {
                return retractToIntialRapid;
            }
        }

        /// <summary>
        /// Gets the pitch.
        /// </summary>
        public double Pitch
        {
            get
            {
                return pitch;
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
        /// Gets a value indicating whether [metric].
        /// </summary>
        public bool Metric
        {
            get
            {
                return metric;
            }
        }

        #endregion Properties
    }
}
