namespace PririRa.BusinessLayer.BusinessObjects
{
    /// <summary>
    /// Marks the business object of a run setup document.
    /// </summary>
    public interface IRunSetup
    {
    }

    /// <summary>
    /// Marks the business object of a run information document.
    /// </summary>
    public interface IRunInfo
    {
    }
}
