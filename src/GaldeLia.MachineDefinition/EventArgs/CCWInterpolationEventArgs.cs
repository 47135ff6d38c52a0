using System;
using System.Collections.ObjectModel;


namespace GaldeLia.EventArgs
{
    /// <summary>
    /// Generic counter-clockwise interpolation event (movement) args - useful though not essential for post processing out the
    /// ClearX, ClearY and TipPoint Shapes
    /// </summary>
    public sealed class CCWInterpolationEventArgs : System.EventArgs
    {
        /// <summary>
        /// Only the centre X and Y are stored, so the arc lies in the XY plane, and any Z change
        /// between start and end makes it helical.
        /// </summary>
        readonly double absoluteStartXPosition;
        readonly double absoluteStartYPosition;
        readonly double absoluteStartZPosition;
        readonly double absoluteEndXPosition;
        readonly double absoluteEndYPosition;
        readonly double absoluteEndZPosition;
        readonly double absoluteCentreXPosition;
        readonly double absoluteCentreYPosition;
        readonly double feedRate;
        /// <summary>
        /// The approximating segments share the arc's start and end and are exposed as a read-only
        /// collection, so handlers cannot add or remove segments.
        /// </summary>
        readonly System.Collections.ObjectModel.ReadOnlyCollection<LinearInterpEventArgs> approximatedLineSegments;

        /// <summary>
        /// Initializes a new instance of the <see cref="CCWInterpolationEventArgs"/> class.
        /// </summary>
        /// <param name="absoluteStartXPosition">The absolute start X position.</param>
        /// <param name="absoluteStartYPosition">The absolute start Y position.</param>
        /// <param name="absoluteStartZPosition">The absolute start Z position.</param>
        /// <param name="absoluteEndXPosition">The absolute end X position.</param>
        /// <param name="absoluteEndYPosition">The absolute end Y position.</param>
        /// <param name="absoluteEndZPosition">The absolute end Z position.</param>
        /// <param name="absoluteCentreXPosition">The absolute centre X position.</param>
        /// <param name="absoluteCentreYPosition">The absolute centre Y position.</param>
        /// <param name="feedRate">The feed rate.</param>
        /// <param name="approximatedLineSegemnts">A collection of <see cref="LinearInterpEventArgs"/> created for the simulation.  Once created saved to the NC code to replace 
        /// the CCW arc at output</param>
        public CCWInterpolationEventArgs (double absoluteStartXPosition, double absoluteStartYPosition, double absoluteStartZPosition,
                                                double absoluteEndXPosition, double absoluteEndYPosition, double absoluteEndZPosition,
                                                double absoluteCentreXPosition, double absoluteCentreYPosition, double feedRate,
                                                System.Collections.ObjectModel.ReadOnlyCollection<LinearInterpEventArgs> approximatedLineSegemnts)
        {
            this.absoluteStartXPosition = absoluteStartXPosition;
            this.absoluteStartYPosition = absoluteStartYPosition;
            this.absoluteStartZPosition = absoluteStartZPosition;
            this.absoluteEndXPosition = absoluteEndXPosition;
            this.absoluteEndYPosition = absoluteEndYPosition;
            this.absoluteEndZPosition = absoluteEndZPosition;
            this.absoluteCentreXPosition = absoluteCentreXPosition;
            this.absoluteCentreYPosition = absoluteCentreYPosition;
            this.feedRate = feedRate;
            // The reference is stored as passed; a null collection is not rejected and will reach
            // ApproximatedLineSegments as null.
            this.approximatedLineSegments = approximatedLineSegemnts;
        }

        #region Properties

        /// <summary>
        /// Gets the absolute start X.
        /// </summary>
        public double AbsStartX
        {
            get
            {
            return absoluteStartXPosition;
            }
        }

        /// <summary>
        /// Gets the absolute end X.
        /// </summary>
        public double AbsEndX
        {
            get
            {
            return absoluteEndXPosition;
            }
        }

        /// <summary>
        /// Gets the absolute start Y.
        /// </summary>
        public double AbsStartY
        {
            get
            {
            return absoluteStartYPosition;
            }
        }

        /// <summary>
        /// Gets the absolute end Y.
        /// </summary>
        public double AbsEndY
        {
            get
            {
            return absoluteEndYPosition;
            }
        }

        /// <summary>
        /// Gets the absolute start Z.
        /// </summary>
        public double AbsStartZ
        {
            get
            {
            return absoluteStartZPosition;
            }
        }

        /// <summary>
        /// Gets the absolute end Z.
        /// </summary>
        public double AbsEndZ
        {
            get
            {
            return absoluteEndZPosition;
            }
        }

        /// <summary>
        /// Gets the absolute centre X.
        /// </summary>
        public double AbsCentreX
        {
            get
            {
            return absoluteCentreXPosition;
            }
        }

        /// <summary>
        /// Gets the absolute centre Y.
        /// </summary>
        public double AbsCentreY
        {
            get
            {
            return absoluteCentreYPosition;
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
        /// Gets the radius of the intepolation.
        /// </summary>
        public double Radius
        {
            get
            {
            // The radius is measured from the start point only; an end point at a slightly
            // different distance from the centre does not affect it.
            double delta_x = absoluteStartXPosition - absoluteCentreXPosition;
            double delta_y = absoluteStartYPosition - absoluteCentreYPosition;

            // With the start at (0, 5) and the centre at (0, 0), delta_x is 0 and delta_y is 5,
            // giving a radius of 5.
            return System.Math.Sqrt (delta_x * delta_x + delta_y * delta_y);
            }
        }

        /// <summary>
        /// Gets the incremental centre X.
        /// </summary>
        public double IncrementalCentreX
        {
            get
            {
            // This is the centre offset from the start point, as used for I-style output; a start
            // at (3, 0) with the centre at (0, 0) gives -3.
            return absoluteCentreXPosition - absoluteStartXPosition;
            }
        }

        /// <summary>
        /// Gets the incremental centre Y.
        /// </summary>
        public double IncrementalCentreY
        {
            get
            {
            return absoluteCentreYPosition - absoluteStartYPosition;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the CCW interpolation is along the Z axis.
        /// </summary>
        public bool Helical
        {
            get
            {
            // Z values within 1e-08 of each other count as equal, so floating-point noise alone
            // does not turn a flat arc into a helix.
            return ! Geometry.Equality (absoluteStartZPosition, absoluteEndZPosition, Geometry.ZERO_MAX);
            }
        }

        /// <summary>
        /// Gets the angle between the start position X and Y and the Interpolation Centre X and Y
        /// The angle is measured positive in an anti-clockwise direction, in radians
        /// from the positive X-axis
        /// </summary>
        public double StartPointAngle
        {
            get
            {
            // The centre is passed first and the point second, so the angle runs from the centre
            // to the start point.
            return Geometry.CartesianToPolar (absoluteCentreXPosition, absoluteCentreYPosition, 
                absoluteStartXPosition, absoluteStartYPosition);
            }
        }

        /// <summary>
        /// Gets the angle between the end position X and Y and the Interpolation Centre X and Y
        /// <see cref="StartPointAngle"/>
        /// </summary>
        public double EndPointAngle
        {
            get
            {
            // For a counter-clockwise arc the end angle normally lies above the start angle,
            // unless the sweep crosses the angle where the range wraps.
            return Geometry.CartesianToPolar (absoluteCentreXPosition, absoluteCentreYPosition,
                absoluteEndXPosition, absoluteEndYPosition);
            }
        }
        
        /// <summary>
        /// Gets the collection of <see cref="LinearInterpEventArgs"/> replacing the arc interpolation
        /// </summary>
        public ReadOnlyCollection<LinearInterpEventArgs> ApproximatedLineSegments
        {
            get
            {
            return approximatedLineSegments;
            }
            }

        #endregion Properties
    }
}
