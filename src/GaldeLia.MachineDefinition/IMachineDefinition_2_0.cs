namespace GaldeLia
{
    /// <summary>Interface for machine definitions.</summary>
    public interface IMachineDefinition_2_0
    {
        /// <summary>Executed when the toolpath compile is complete.</summary>
        void Compiled(EventArgs.CompiledEventArgs e);

        /// <summary>Generates the General Settings portion of the NC code.</summary>
        void GeneralSettings(EventArgs.GeneralSettingsEventArgs e);

        /// <summary>Executed at the beginning of the NC code file.</summary>
        void FileStart(EventArgs.FileStartEventArgs e);

        /// <summary>Executed at the start of an operation.</summary>
        void ProgramStart(EventArgs.ProgramStartEventArgs e);

        /// <summary>Executed before the first position after a tool change.</summary>
        void ToolChange(EventArgs.ToolChangeEventArgs e);

        /// <summary>Executed immediately after a tool has been changed.</summary>
        void CancelToolChange(EventArgs.CancelToolChangeEventArgs e);

        /// <summary>Executed after tool cancellation.</summary>
        void FirstPositionAfterToolChange(EventArgs.FirstPositionAfterToolChangeEventArgs e);

        /// <summary>Executed on a rapid move.</summary>
        void RapidPositioning(EventArgs.RapidPositionEventArgs e);

        /// <summary>Executed on a linear move.</summary>
        void LinearInterpolation(EventArgs.LinearInterpEventArgs e);

        /// <summary>Executed to apply cutter radius compensation (cutter to the left).</summary>
        void ApplyCRCLeft(EventArgs.ApplyCRCLeftEventArgs e);

        /// <summary>Executed to apply cutter radius compensation (cutter to the right).</summary>
        void ApplyCRCRight(EventArgs.ApplyCRCRightEventArgs e);

        /// <summary>Executed to cancel cutter radius compensation.</summary>
        void CancelCRC(EventArgs.CancelCRCEventArgs e);

        /// <summary>Executed on counter-clockwise cutter motion.</summary>
        void CCWInterpolation(EventArgs.CCWInterpolationEventArgs e);

        /// <summary>Executed on clockwise cutter motion.</summary>
        void CWInterpolation(EventArgs.CWInterpolationEventArgs e);

        /// <summary>Executed at the first occurance of a drilled hole after a tool change.</summary>
        void DrillFirstHoleAfterToolChange(EventArgs.DrillFirstHoleAfterToolChangeEventArgs e);

        /// <summary>Executed at the first occurance of a drilled hole.</summary>
        void DrillFirstHoleInOperation(EventArgs.DrillFirstHoleInOperationEventArgs e);

        /// <summary>Executed for a drilled hole.</summary>
        void DrillHole(EventArgs.DrillHoleEventArgs e);

        /// <summary>Executed on a change in modal setting (e.g. absolute to relative).</summary>
        void Modals(EventArgs.ModalEventArgs e);

        /// <summary>Executed to cancel drilling cycles.</summary>
        void CancelDrillingCycles(EventArgs.CancelDrillingCyclesEventArgs e);

        /// <summary>Executed to terminate the operation at the the end of the tool path.</summary>
        void ProgramEnd(EventArgs.ProgramEndEventArgs e);

        /// <summary>Executed at the end of the NC code file.</summary>
        void FileEnd(EventArgs.FileEndEventArgs e);

        /// <summary>Executed at the start of the nominated sub routine.</summary>
        void SubRoutineAllStart(EventArgs.SubRoutineAllStartEventArgs e);

        /// <summary>Executed to call each operation as a subroutine.</summary>
        void SubRoutineCall(EventArgs.SubRoutineCallEventArgs e);

        /// <summary>Executed at the start of an operation that is to be created as a sub routine.</summary>
        void SubRoutineStart(EventArgs.SubRoutineStartEventArgs e);

        /// <summary>Executed at the end of an operation that is to be created as a sub routine.</summary>
        void SubRoutineEnd(EventArgs.SubRoutineEndEventArgs e);

        /// <summary>Executed at the end of the nominated sub routine.</summary>
        void SubRoutineAllEnd(EventArgs.SubRoutineAllEndEventArgs e);

        /// <summary>Executed to add a user configured input box.</summary>
        void UserConfiguredInput(EventArgs.UserConfiguredInputEventArgs e);

        /// <summary>Gets the spindle gcode.</summary>
        string CWSpindleStart { get; }

        /// <summary>Gets the spindle gcode.</summary>
        string CCWSpindleStart { get; }

        /// <summary>Gets the coolant code.</summary>
        string CoolantFlood { get; }

        /// <summary>Gets the coolant code.</summary>
        string CoolantThroughSpindle { get; }

        /// <summary>Gets the coolant code.</summary>
        string CoolantThroughTool { get; }

        /// <summary>Gets the coolant code.</summary>
        string CoolantMist { get; }

        /// <summary>Gets the coolant code.</summary>
        string CoolantAirBlast { get; }

        /// <summary>Gets the coolant code.</summary>
        string CoolantNone { get; }

        /// <summary>Gets the custom coolant code.</summary>
        string CoolantCustom { get; }
    }
}
