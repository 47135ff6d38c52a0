namespace GaldeLia
{
    using System.Globalization;

    /// <summary>
    /// Declaration of machine definition base class.
    /// This class is used to load up versioned interfaces and to supply the 
    /// boss class with a NcCodeGenerator and CultureInfo objects.
    /// </summary>
    public interface IMachineDefinitionBase
    {
        /// <summary>
        /// Gets the NC code generator.
        /// </summary>
        /// <value>The NC code.</value>
        INcCodeGenerator NcCode { get; }

        /// <summary>Gets the culture info.</summary>
        CultureInfo CultureInfo { get; }

        /// <summary>
        /// Gets the user configured input dialog.
        /// </summary>
        /// <value>The user configured input dialog.</value>
        IUserConfiguredInputDialog UserConfiguredInputDialog { get; }
    }
}
