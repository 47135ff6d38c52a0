namespace GaldeLia
{
    /// <summary> 
    /// Defines a simple blank form in 3d space used by the simulation geometry classes.
    /// minima and maxima points assume actual cardinal extremes of the blank material e.g. square
    /// any rotations etc. to the form, orientation of the material, to accommodate machining, etc.,
    /// will have already been applied (rotated) to the absolute coordinates by the time
    /// a form of this type is created and used by the geometry classes
    /// </summary>
    public struct BlankForm
    {
        /// <summary>
        /// The constructor does not check that each minimum is below its maximum, so swapped
        /// corners are stored exactly as given.
        /// </summary>
        readonly double minimumCornerX;
        readonly double minimumCornerY;
        readonly double minimumCornerZ;

        /// <summary>
        /// With the minimum corner at (0, 0, -20) and the maximum corner at (100, 50, 0), the blank
        /// is 100 by 50 by 20 in X, Y and Z.
        /// </summary>
        readonly double maximumCornerX;
        readonly double maximumCornerY;
        readonly double maximumCornerZ;

        /// <summary>
        /// Initializes a new instance of the <see cref="BlankForm"/> struct.
        /// </summary>
        public BlankForm (double minimumCornerX, double minimumCornerY, double minimumCornerZ,
                          double maximumCornerX, double maximumCornerY, double maximumCornerZ)
        {
            // The corners are stored as given with no rotation applied, so any reorientation of
            // the material must already be in these absolute values.
            this.minimumCornerX = minimumCornerX;
            this.minimumCornerY = minimumCornerY;
            this.minimumCornerZ = minimumCornerZ;
            this.maximumCornerX = maximumCornerX;
            this.maximumCornerY = maximumCornerY;
            this.maximumCornerZ = maximumCornerZ;
        }

        #region Properties

        /// <summary>
        /// Gets the minimum corner X value of the blank.
        /// </summary>
        public double MinimumCornerX
        {
            // As a struct with readonly fields, a copy keeps its own values and nothing can change
            // a blank after it is built.
            get
            {
                return minimumCornerX;
            }
        }

        /// <summary>
        /// Gets the minimum corner Y value of the blank.
        /// </summary>
        public double MinimumCornerY
        {
            get
            {
                return minimumCornerY;
            }
        }

        /// <summary>
        /// Gets the minimum corner Z value of the blank.
        /// </summary>
        public double MinimumCornerZ
        {
            get
            {
                return minimumCornerZ;
            }
        }

        /// <summary>
        /// Gets the maximum corner X value of the blank.
        /// </summary>
        public double MaximumCornerX
        {
            get
            {
                return maximumCornerX;
            }
        }

        /// <summary>
        /// Gets the maximum corner Y value of the blank.
        /// </summary>
        public double MaximumCornerY
        {
            get
            {
                return maximumCornerY;
            }
        }

        /// <summary>
        /// Gets the maximum corner Z value of the blank.
        /// </summary>
        public double MaximumCornerZ
        {
            get
            {
                return maximumCornerZ;
            }
        }

        #endregion Properties
    }
}
