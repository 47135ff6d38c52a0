namespace GaldeLia
{
    /// <summary>Interface for configuring a user defined input box to use in the post.</summary>
    public interface IUserConfiguredInputDialog
    {
        /// <summary>Displays the dialog.</summary>
        void Display();

        /// <summary>Adds an input box to the dialog.</summary>
        void AddInputBox(string description, int width, string defaultValue);

        /// <summary>Gets a value entered in an input box.</summary>
        string GetInputBoxValue(string description);

        /// <summary>Clears all input boxes from the dialog.</summary>
        void DeleteAllInputBoxes();
    }
}
