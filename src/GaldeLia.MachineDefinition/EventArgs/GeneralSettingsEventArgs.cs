using System;
using GaldeLia.Enums;


namespace GaldeLia.EventArgs
{
    /// <summary>
    /// Generic general settings event args
    /// </summary>
    public sealed class GeneralSettingsEventArgs : System.EventArgs
    {
        /// <summary>
        /// NC Code line number to start numbering from
        /// </summary>
        private double startLineNumber;

        /// <summary>
        /// Line number increment
        /// </summary>
        private double lineNumberIncrement;

        /// <summary>
        /// Line numbering control
        /// </summary>
        private bool outputLineNumbers;

        /// <summary>
        /// Arc break control
        /// </summary>
        private ArcBreak arcBreak;

        /// <summary>
        /// Metric or imperial
        /// </summary>
        readonly bool metric;

        /// <summary>
        /// Minimum arc length
        /// </summary>
        private double minimumArcLength;

        /// <summary>
        /// Maximum arc radius
        /// </summary>
        private double maximumArcRadius;

        /// <summary>
        /// Minimum arc radius
        /// </summary>
        private double minimumArcRadius;

        /// <summary>
        /// NC Code extension including the '.'
        /// </summary>
        private string nCCodeExtension;

        /// <summary>
        /// Default file save location for NC Code
        /// </summary>
        private string defaultNcCodeSaveLocation;

        /// <summary>
        /// Chip to chip ATC time in seconds
        /// </summary>
        private double chipToChipATCTime;

        /// <summary>
        /// Rapid acceleration or deceleration
        /// </summary>
        private double rapidPositionAccelerationDeceleration;

        /// <summary>
        /// Rapid traverse rate in appropriate units
        /// </summary>
        private double rapidTraverseRate;

        /// <summary>
        /// Arc approximation by line segmemt cord height
        /// </summary>
        private double arcApproxCordHeigt;

        /// <summary>
        /// Subroutines to start at beginning
        /// </summary>
        private bool subRoutinesAtStart;

        /// <summary>
        /// Subroutines start number e.g. O1000
        /// </summary>
        private double subRoutinesStartNumber;

        /// <summary>
        /// Sub  routine number increment
        /// </summary>
        private double subRoutinesNumberIncrement;

        /// <summary>
        /// Line numbering control
        /// </summary>
        private LineNumbering lineNumbering;


        /// <summary>
        /// Initializes a new instance of the <see cref="GeneralSettingsEventArgs"/> class
        /// and sets default values.
        /// </summary>
        /// <param name="metric">if set to <c>true</c> [metric].</param>
        public GeneralSettingsEventArgs (bool metric)
        {
           
            //Metric or imperial
            this.metric = metric;
            // Every other setting keeps its field default, such as zero, false or null, until a
            // caller assigns it; only the maximum arc radius gets a value here.
            MaximumArcRadius = 100000; 
        }

        #region Properties

        /// <summary>
        /// Gets or sets the start line number from which to number subsequent lines.
        /// </summary>
        /// <value>
        /// The start line number.
        /// </value>
        public double StartLineNumber
        {
            get
            {
                return startLineNumber;
            }
            set
            {
                // No property setter validates its input, so a negative or zero value is stored
                // unchanged.
                startLineNumber = value;
            }
        }

        /// <summary>
        /// Gets or sets the line number increment.
        /// </summary>
        /// <value>
        /// The line number increment.
        /// </value>
        public double LineNumberIncrement
        {
            get
            {
                return lineNumberIncrement;
            }
            set
            {
                // A zero increment is accepted and would give every line the same number.
                lineNumberIncrement = value;
            }
        }

        /// <summary>
        /// Gets or sets the minimum length of the arc.  If shorter than this length, simulate the arc as a whole line move..
        /// </summary>
        /// <value>
        /// The length of the minimum arc.
        /// </value>
        public double MinimumArcLength
        {
            get
            {
                return minimumArcLength;
            }
            set
            {
                // Arcs shorter than this length are simulated as a single line move.
                minimumArcLength = value;
            }
        }

        /// <summary>
        /// Gets or sets the minimum radius of the arc.  If smaller than this radius, simulate the arc as a whole line move.
        /// </summary>
        /// <value>
        /// The minimum radius of the arc.
        /// </value>
        public double MinimumArcRadius
        {
            get
            {
                return minimumArcRadius;
            }
            set
            {
                // Arcs below this radius are simulated as a single line move.
                minimumArcRadius = value;
            }
        }

        /// <summary>
        /// Gets or sets the maximum radius of the arc.  If larger than this radius, simulate the arc as a whole line move.
        /// </summary>
        /// <value>
        /// The maximum radius of the arc.
        /// </value>
        public double MaximumArcRadius
        {
            get
            {
                return maximumArcRadius;
            }
            set
            {
                // Arcs above this radius are simulated as a single line move; the constructor sets
                // this to 100000 so that, with the other limits left at zero, few arcs are
                // flattened.
                maximumArcRadius = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether <c>true</c> output line numbers with NC Code.
        /// </summary>
        /// <value>
        /// <c>true</c> if [output line numbers]; otherwise, <c>false</c>.
        /// </value>
        public bool OutputLineNumbers
        {
            get
            {
                return outputLineNumbers;
            }
            set
            {
                outputLineNumbers = value;
            }
        }

        /// <summary>
        /// Gets or sets the arc break <see cref="ArcBreak"/>
        /// </summary>
        /// <value>
        /// The arc break.
        /// </value>
        public ArcBreak ArcBreak
        {
            get
            {
                return arcBreak;
            }
            set
            {
                arcBreak = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [metric].
        /// </summary>
        public bool Metric
        {
            get
            {
                // Metric can only be set through the constructor, so it cannot change after
                // construction, unlike the other settings.
                return metric;
            }
        }

        /// <summary>
        /// Gets or sets the NC code extension including '.'
        /// </summary>
        public string NcCodeExtension
        {
            get
            {
                return nCCodeExtension;
            }
            set
            {
                // The extension is expected to include the leading '.', so a caller must not add
                // another when building a file name.
                nCCodeExtension = value;
            }
        }

          /// <summary>
          /// Gets or sets the default Nc code save location.
          /// </summary>
          /// <value>
          /// The default nc code save location.
          /// </value>
          public string DefaultNcCodeSaveLocation
          {
            get
            {
                return defaultNcCodeSaveLocation;
            }
            set
            {
                defaultNcCodeSaveLocation = value;
            }
          }

          /// <summary>
          /// Gets or sets the chip to chip ATC time.
          /// </summary>
          /// <value>
          /// The chip to chip ATC time.
          /// </value>
          public double ChipToChipAtcTime
          {
            get
            {
                return chipToChipATCTime;
            }
            set
            {
                chipToChipATCTime = value;
            }
          }

          /// <summary>
          /// Gets or sets the rapid position acceleration deceleration.
          /// </summary>
          /// <value>
          /// The rapid position acceleration deceleration.
          /// </value>
          public double RapidPositionAccelerationDeceleration
          {
            get
            {
                return rapidPositionAccelerationDeceleration;
            }
            set
            {
                rapidPositionAccelerationDeceleration = value;
            }
          }

          /// <summary>
          /// Gets or sets the rapid traverse rate.
          /// </summary>
          /// <value>
          /// The rapid traverse rate.
          /// </value>
          public double RapidTraverseRate
          {
          get
            {
              return rapidTraverseRate;
            }
            set
            {
              rapidTraverseRate = value;
            }
          }

          /// <summary>
          /// Gets or sets the arc approximate cord height for interpolating arcs with lines.
          /// </summary>
          /// <value>
          /// The arc approximate cord height.
          /// </value>
          public double ArcApproxCordHeigt
          {
              get
              {
                  return arcApproxCordHeigt;
              }
              set
              {
                  // This is the chord height used to approximate arcs with line segments; a
                  // smaller value produces more segments for the same arc.
                  arcApproxCordHeigt = value;
              }
          }

          /// <summary>
          /// Gets or sets a value indicating whether sub routines should be written at the start of the program <c>true</c> or the end <c>false</c>.
          /// </summary>
          /// <value>
          /// <c>true</c> if sub routines are at the beginning of the NC code file; otherwise, <c>false</c>.
          /// </value>
          public bool SubRoutinesAtStart
          {
            get
            {
                return subRoutinesAtStart;
            }
            set
            {
                // True places the subroutines before the main program in the NC code file, and
                // false places them after it.
                subRoutinesAtStart = value;
            }
          }

          /// <summary>
          /// Gets or sets the sub routine start number e.g. 701.
          /// </summary>
          /// <value>
          /// The sub routine start number.
          /// </value>
          public double SubRoutinesStartNumber
          {
            get
            {
                return subRoutinesStartNumber;
            }
            set
            {
                // Subroutine numbers begin here and advance by SubRoutinesNumberIncrement.
                subRoutinesStartNumber = value;
            }
          }

          /// <summary>
          /// Gets or sets the subroutine number increment.
          /// </summary>
          /// <value>
          /// The subroutine number increment.
          /// </value>
          public double SubRoutinesNumberIncrement
          {
            get
            {
                return subRoutinesNumberIncrement;
            }
            set
            {
                subRoutinesNumberIncrement = value;
            }
          }

          /// <summary>
          /// Gets or sets the line numbering control.  May not be compatible with all machine control units.
          /// </summary>
          /// <value>
          /// The line numbering control.
          /// </value>
          public LineNumbering LineNumbering
          {
            get
            {
                return lineNumbering;
            }
            set
            {
                lineNumbering = value;
            }
          }

        #endregion Properties
    }
}
