#region Using Directives

using Sellezo.PyroSmart.DataLayer.DataObjects;

#endregion Using Directives

namespace Sellezo.PyroSmart.BusinessLayer.BusinessObjects
{
    /// <summary>
    /// IWellData interface
    /// </summary>
    public interface IWellData
    {
        /// <summary>
        /// Array intensities
        /// </summary>
        double[] GetInstensities();

        /// <summary>
        /// Array intensity timestamps
        /// </summary>
        int[] GetIntensityTimestamps();

        /// <summary>
        /// Dispensation order
        /// </summary>
        string GetDispensationOrder();

        /// <summary>
        /// Array dispense moments
        /// </summary>
        int[] GetDispensationMoments();

        /// <summary>
        /// SDispensation moment
        /// </summary>
        int? GetSDispensationMoment();

        /// <summary>
        /// EDispensation moment
        /// </summary>
        int? GetEDispensationMoment();

        /// <summary>
        /// Gets the dispensation order without es.
        /// </summary>
        string GetDispensationOrderWithoutES();

        /// <summary>
        /// Gets the dispensation moments without es.
        /// </summary>
        int[] GetDispensationMomentsWithoutES();
    }
}
