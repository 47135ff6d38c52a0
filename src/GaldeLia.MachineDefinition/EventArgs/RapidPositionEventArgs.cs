/*
 * Carries one rapid positioning move: its absolute start and end points plus the spindle speed and
 * coolant type in force. All of these are fixed by the constructor and exposed through read-only
 * properties. Unlike the linear interpolation args there is no feed rate, so handlers take spindle
 * and coolant state from here instead.
 */
namespace GaldeLia.EventArgs
{
    using System;
    using Enums;


    /// <summary>
    /// Generic Rapid Positioning Event args
    /// </summary>
    public sealed class RapidPositionEventArgs : System.EventArgs
    {
        readonly double absoluteStartXPosition;
        readonly double absoluteStartYPosition;
        readonly double absoluteStartZPosition;
        readonly double absoluteEndXPosition;
        readonly double absoluteEndYPosition;
        readonly double absoluteEndZPosition;
        /// <summary>
        /// Spindle speed and coolant travel with each rapid move, so a handler can write them
        /// alongside the positioning move without looking up earlier state.
        /// </summary>
        readonly double spindleSpeed;
        readonly Coolant coolantType;

        /// <summary>
        /// Initializes a new instance of the <see cref="RapidPositionEventArgs"/> class.
        /// </summary>
        /// <param name="absoluteStartXPosition">The absolute start X position.</param>
        /// <param name="absoluteStartYPosition">The absolute start Y position.</param>
        /// <param name="absoluteStartZPosition">The absolute start Z position.</param>
        /// <param name="absoluteEndXPosition">The absolute end X position.</param>
        /// <param name="absoluteEndYPosition">The absolute end Y position.</param>
        /// <param name="absoluteEndZPosition">The absolute end Z position.</param>
        /// <param name="spindleSpeed">The spindle speed.</param>
        /// <param name="coolantType">Type of the coolant.</param>
        public RapidPositionEventArgs (double absoluteStartXPosition, double absoluteStartYPosition, double absoluteStartZPosition,
                                          double absoluteEndXPosition, double absoluteEndYPosition, double absoluteEndZPosition,
                                          double spindleSpeed, Coolant coolantType)
        {
          // Each value is copied as given, with no checks. Equal start and end points, which make
          // a zero-length move, are kept as they are.
          this.absoluteStartXPosition = absoluteStartXPosition;
          this.absoluteStartYPosition = absoluteStartYPosition;
          this.absoluteStartZPosition = absoluteStartZPosition;
          this.absoluteEndXPosition = absoluteEndXPosition;
          this.absoluteEndYPosition = absoluteEndYPosition;
          this.absoluteEndZPosition = absoluteEndZPosition;
          this.spindleSpeed = spindleSpeed;
          this.coolantType = coolantType;
        }

        #region Properties

      public double AbsStartX
      {
        get
        {
            return absoluteStartXPosition;
        }
      }

      public double AbsStartY
      {
        get
        {
            return absoluteStartYPosition;
        }
      }

      public double AbsStartZ
      {
        get
        {
            return absoluteStartZPosition;
        }
      }

      public double AbsEndX
      {
        get
        {
            return absoluteEndXPosition;
        }
      }

      /// <summary>
      /// AbsX is an alias for the end X, returning the same field as AbsEndX. AbsY and AbsZ
      /// likewise alias the end Y and Z, so the target of the rapid can be read under either name.
      /// </summary>
      public double AbsX
      {
        get
        {
            return absoluteEndXPosition;
        }
      }

      public double AbsEndY
      {
        get
        {
            return absoluteEndYPosition;
        }
      }

      public double AbsY
      {
        get
        {
            return absoluteEndYPosition;
        }
      }

      public double AbsEndZ
      {
        get
        {
            return absoluteEndZPosition;
        }
      }

      public double AbsZ
      {
        get
        {
            return absoluteEndZPosition;
        }
      }

      public double SpindleSpeed
      {
        get
        {
            return spindleSpeed;
        }
      }

      /// <summary>
      /// Returns the Coolant enum value passed in, not a text form; callers that need text must map
      /// it themselves.
      /// </summary>
      public Coolant CoolantType
    {
    get
        {
            return coolantType;
        }
    }

      #endregion Properties
    }
}
