/*
 * Immutable carrier for the selected tool's diameter, number and offset number, passed to a
 * handler such as IMachineDefinition_1_0.CancelDrillingCycles. The constructor copies the three
 * values into readonly fields once, and each property returns its field unchanged.
 */
namespace GaldeLia.EventArgs
{
    using System;

    public sealed class CancelDrillingCyclesEventArgs : EventArgs
    {
        #region Private fields

        private readonly double toolDiameter;
        private readonly double toolNumber;
        /// <summary>
        /// Tool and offset numbers are held as double, as in the other event arguments, so callers
        /// pass them through without conversion.
        /// </summary>
        private readonly double toolOffsetNumber;

        #endregion

        #region Constructor

        public CancelDrillingCyclesEventArgs(double toolDiameter, double toolNumber, double toolOffsetNumber)
        {
            this.toolDiameter = toolDiameter;
            this.toolNumber = toolNumber;
            this.toolOffsetNumber = toolOffsetNumber;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Diameter of tool selected.
        /// </summary>
        public double ToolDiameter
        {
            get { return toolDiameter; }
        }

        /// <summary>
        /// Tool number of tool selected.
        /// </summary>
        public double ToolNumber
        {
            get { return toolNumber; }
        }

        /// <summary>
        /// Cutter compensation number of tool selected.
        /// </summary>
        public double ToolOffsetNumber
        {
            get { return toolOffsetNumber; }
        }

        #endregion
    }
}
