namespace PririRa.Interfaces
{
    /// <summary>
    /// Run setup window: a child view that also shows the run name and holds its controller.
    /// </summary>
    public interface IChildRunView : IChildView
    {
        /// <summary>
        /// Sets the run name one the title bar of the window
        /// </summary>
        /// <param name="text"></param>
        void SetRunName(string text);

        /// <summary>
        /// Sets the runsetup controller
        /// </summary>
        /// <param name="controller"></param>
        void SetController(IRunSetupController controller);
    }
}
