namespace PririRa.Interfaces
{
    /// <summary>
    /// Passive view of the model; the controller calls UpdateView after each change.
    /// </summary>
    public interface IChildView
    {

        /// <summary>
        /// This method is used in the design guideline so that the
        /// view can update itself when the model is updated.
        /// This method is called from IRunSetupController
        /// </summary>
        void UpdateView();
    }
}
