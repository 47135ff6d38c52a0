namespace GaldeLia.Enums
{
    /// <summary>ARC_BREAK Enum.</summary>
    public enum ArcBreak
    {
        /// <summary>Do not break.</summary>
        DoNotBreak,

        /// <summary>Break at 180 degrees.</summary>
        BreakAt180Degrees,

        /// <summary>Break at quadrants.</summary>
        BreakAtQuadrantPoints
    }

    /// <summary>Coolant Enum.</summary>
    public enum Coolant
    {
        /// <summary>Flood.</summary>
        Flood,

        /// <summary>Through spindle.</summary>
        ThroughSpindle,

        /// <summary>Through tool.</summary>
        ThroughTool,

        /// <summary>Mist.</summary>
        Mist,

        /// <summary>Air blast.</summary>
        AirBlast,

        /// <summary>None.</summary>
        None,

        /// <summary>Custom</summary>
        Custom
    }

    /// <summary>Cutter Radius Compensation Enum.</summary>
    public enum CutterRadiusCompensation
    {
        /// <summary>None.</summary>
        None,

        /// <summary>Control tool centre.</summary>
        ControlToolCentre,

        /// <summary>Control is on path.</summary>
        Control
    }

    /// <summary>Direct Send to Control Enum.</summary>
    public enum DirectSendControl
    {
        /// <summary>Mach3.</summary>
        Mach3
    }

    /// <summary>Drilling Type Enum.</summary>
    public enum DrillingType
    {
        /// <summary>Simple drilling.</summary>
        Drilling,

        ///<summary>Drilling with peck.</summary>
        PeckDrill,

        ///<summary>Drilling with chipbreaker.</summary>
        ChipBreaker,

        ///<summary>Tapping.</summary>
        Tapping,

        ///<summary>Rigid tapping.</summary>
        RigidTapping,

        ///<summary>Boring.</summary>
        Boring,

        ///<summary>Reaming.</summary>
        Reaming,

        ///<summary>Custom cycle 1.</summary>
        CustomCycle1,

        ///<summary>Custom cycle 2.</summary>
        CustomCycle2,

        ///<summary>Custom cycle 3.</summary>
        CustomCycle3,

        ///<summary>Custom cycle 4.</summary>
        CustomCycle4,

        ///<summary>Custom cycle 5.</summary>
        CustomCycle5
    }

    /// <summary>Line Numbering Enum.</summary>
    public enum LineNumbering
    {
        /// <summary>Sequential.</summary>
        Sequentially,

        /// <summary>None sequential.</summary>
        NoneSequentially
    }

    /// <summary>Modal Enum.</summary>
    public enum Modal
    {
        /// <summary>On.</summary>
        On,

        /// <summary>Off.</summary>
        Off
    }

    /// <summary>Tool Direction ENum.</summary>
    public enum SpindleDirection
    {
        /// <summary>Clockwise.</summary>
        CW,

        /// <summary>Counter-clockwise.</summary>
        CCW
    }

    /// <summary>Tool Type Enum.</summary>
    public enum ToolType
    {
        /// <summary>Flat Mill.</summary>
        Flatmill,

        /// <summary>Face Mill.</summary>
        Facemill,

        /// <summary>Ball Nose.</summary>
        Ballnose,

        /// <summary>Bull Nose.</summary>
        Bullnose,

        /// <summary>Taper.</summary>
        Taper,

        /// <summary>User Defined.</summary>
        UserDefined,

        /// <summary>Drill.</summary>
        Drill,

        ///<summary>Reamer.</summary>
        Reamer,

        ///<summary>Tap.</summary>
        Tap,

        /// <summary>Boring.</summary>
        Bore,

        ///<summary>Countersink.</summary>
        Countersink,

        /// <summary>Center drill.</summary>
        CentreDrill,

        ///<summary>SpotDrill.</summary>
        SpotDrill
    }
}
