using GaldeLia.EventArgs;

namespace GaldeLia
{
    /// <summary>
    /// Versioned Machine Definition interface.
    /// </summary>
    public interface IMachineDefinition_1_0
    {
        #region Literal methods

        /// <summary>
        /// Performed on compilation event.
        /// </summary>
        /// <param name="e">Event args</param>
        void Compiled(CompiledEventArgs e);

        /// <summary>
        /// Performed on a general settings event.
        /// </summary>
        /// <param name="e">Event args</param>
        void GeneralSettings(GeneralSettingsEventArgs e);

        /// <summary>
        /// Performed on a program or file start event.
        /// </summary>
        /// <param name="e">Event args</param>
        void ProgramStart(ProgramStartEventArgs e);

        /// <summary>
        /// Performed on a tool change event.
        /// </summary>
        /// <param name="e">Event args</param>
        void ToolChange(ToolChangeEventArgs e);

        /// <summary>
        /// Performed on a cancel tool change event.
        /// </summary>
        /// <param name="e">Event args</param>
        void CancelToolChange(CancelToolChangeEventArgs e);

        /// <summary>
        /// Performed for the first position after a tool change.
        /// </summary>
        /// <param name="e">Event args</param>
        void FirstPositionAfterToolChange(FirstPositionAfterToolChangeEventArgs e);

        /// <summary>
        /// Performed for a rapid positioning (G0) move.
        /// </summary>
        /// <param name="e">Event args</param>
        void RapidPositioning(RapidPositionEventArgs e);

        /// <summary>
        /// Performed for a linear interpolation (G1) move.
        /// </summary>
        /// <param name="e">Event args</param>
        void LinearInterpolation(LinearInterpEventArgs e);

        /// <summary>
        /// Performed on a cutter radius compensation left event.
        /// </summary>
        /// <param name="e">Event args</param>
        void ApplyCRCLeft(ApplyCRCLeftEventArgs e);

        /// <summary>
        /// Performed on a cutter radius compensation right event.
        /// </summary>
        /// <param name="e">Event args</param>
        void ApplyCRCRight(ApplyCRCRightEventArgs e);

        /// <summary>
        /// Performed on a cutter radius compensation cancel event.
        /// </summary>
        /// <param name="e">Event args</param>
        void CancelCRC(CancelCRCEventArgs e);

        /// <summary>
        /// Performed for a counter clock wise interpolation (G3) move.
        /// </summary>
        /// <param name="e">Event args</param>
        void CCWInterpolation(CCWInterpolationEventArgs e);

        /// <summary>
        /// Performed for a clock wise interpolation (G2) move.
        /// </summary>
        /// <param name="e">Event args</param>
        void CWInterpolation(CWInterpolationEventArgs e);

        /// <summary>
        /// Performed for a penetration cycle pattern after a tool change.
        /// </summary>
        /// <param name="e">Event args</param>
        void DrillFirstHoleAfterToolChange(DrillFirstHoleAfterToolChangeEventArgs e);

        /// <summary>
        /// Performed for a penetration cycle pattern after the first penetration
        /// after a tool change has been completed.
        /// </summary>
        /// <param name="e">Event args</param>
        void DrillFirstHoleInOperation(DrillFirstHoleInOperationEventArgs e);

        /// <summary>
        /// Performed for a penetration cycle event.
        /// </summary>
        /// <param name="e">Event args</param>
        void DrillHole(DrillHoleEventArgs e);

        /// <summary>
        /// Performed for a modal values event.
        /// </summary>
        /// <param name="e">Event args</param>
        void Modals(ModalEventArgs e);

        /// <summary>
        /// Performed on a cancel drilling cycle event.
        /// </summary>
        /// <param name="e">Event args</param>
        void CancelDrillingCycles(CancelDrillingCyclesEventArgs e);

        /// <summary>
        /// Performed on a program or file end event.
        /// </summary>
        /// <param name="e">Event args</param>
        void ProgramEnd(ProgramEndEventArgs e);

        /// <summary>
        /// Performed on a user configured input event.
        /// </summary>
        /// <param name="e">Event args</param>
        void UserConfiguredInput(UserConfiguredInputEventArgs e);

        #endregion
        
        #region Coolant strings

        /// <summary>Gets the C W spindle start.</summary>
        string CWSpindleStart { get; }

        /// <summary>Gets the C C W spindle start.</summary>
        string CCWSpindleStart { get; }

        /// <summary>Gets the coolant flood.</summary>
        string CoolantFlood { get; }

        /// <summary>Gets the coolant through spindle.</summary>
        string CoolantThroughSpindle { get; }

        /// <summary>Gets the coolant through tool.</summary>
        string CoolantThroughTool { get; }

        /// <summary>Gets the coolant mist.</summary>
        string CoolantMist { get; }

        /// <summary>Gets the coolant air blast.</summary>
        string CoolantAirBlast { get; }

        /// <summary>Gets the coolant none.</summary>
        string CoolantNone { get; }

        /// <summary>Gets the coolant custom.</summary>
        string CoolantCustom { get; }

        #endregion
    }
}
