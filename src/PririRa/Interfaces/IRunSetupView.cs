namespace PririRa.Interfaces
{
    /// <summary>
    /// Run setup view, which also reacts to the run enabled state and sample layout import.
    /// </summary>
    public interface IRunSetupView : IChildRunView, IChildView
    {
        /// <summary>
        /// Method to tell the view to update Run enabled - Hence it will query RunSetupController.EnableRun()
        /// </summary>
        void UpdateRunEnabled();

        /// <summary>
        /// Imports the sample layout from the named file.
        /// </summary>
        void ImportSampleLayout(string fileName);

        /// <summary>
        /// Lets the user pick the file for the sample layout.
        /// </summary>
        void ImportSampleLayout();
    }
}
