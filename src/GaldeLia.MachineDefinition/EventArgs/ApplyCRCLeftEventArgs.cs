/*
 * Packages one move for a Cutter Radius Compensation - Left handler: the absolute start and end
 * points, feed rate, tool diameter, tool number and tool offset number. Every value is fixed by
 * the constructor and only read afterwards through the properties, so one instance can be passed
 * to several handlers without any of them changing what the others see.
 */
using System;


namespace GaldeLia.EventArgs
{
    /// <summary>
    /// Generic EventArgs to use in the ApplyCRCLeft Delegate event handler to control
    /// the application of Cutter Radius Compensation - Left.
    /// </summary>
    public sealed class ApplyCRCLeftEventArgs : System.EventArgs
    {
        readonly double absoluteStartXPosition;
        readonly double absoluteStartYPosition;
        readonly double absoluteStartZPosition;
        readonly double absoluteEndXPosition;
        readonly double absoluteEndYPosition;
        readonly double absoluteEndZPosition;
        readonly double feedRate;
        readonly double toolDiameter;
        /// <summary>
        /// Tool number and offset number are held as double, like the coordinates, so a handler
        /// that writes them as whole numbers has to round or format them itself.
        /// </summary>
        readonly double toolNumber;
        readonly double toolOffsetNumber;

        public ApplyCRCLeftEventArgs (double absoluteStartXPosition, double absoluteStartYPosition, double absoluteStartZPosition,
                                          double absoluteEndXPosition, double absoluteEndYPosition, double absoluteEndZPosition,
                                          double feedRate, double toolDiameter, double toolNumber, double toolOffsetNumber)
        {
          // The arguments are stored exactly as given, with no checks: a zero-length move, a
          // negative diameter or NaN all pass through unchanged.
          this.absoluteStartXPosition = absoluteStartXPosition;
          this.absoluteStartYPosition = absoluteStartYPosition;
          this.absoluteStartZPosition = absoluteStartZPosition;
          this.absoluteEndXPosition = absoluteEndXPosition;
          this.absoluteEndYPosition = absoluteEndYPosition;
          this.absoluteEndZPosition = absoluteEndZPosition;
          this.feedRate = feedRate;
          this.toolDiameter = toolDiameter;
          this.toolNumber = toolNumber;
          this.toolOffsetNumber = toolOffsetNumber;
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
      /// AbsX returns the end X, the same value as AbsEndX, and AbsY and AbsZ below do the same for
      /// the end Y and Z. A handler that only wants the target position of the move can read either
      /// name.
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

      public double FeedRate
      {
        get
        {
            return feedRate;
        }
      }

      public double ToolDiameter
      {
        get
        {
            return toolDiameter;
        }
      }

      public double ToolNumber
      {
        get
        {
            return toolNumber;
        }
      }

      public double ToolOffsetNumber
      {
        get
        {
            return toolOffsetNumber;
        }
      }

        #endregion Properties
    }
}
