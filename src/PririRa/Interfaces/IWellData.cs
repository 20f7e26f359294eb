using System;
namespace PririRa.Interfaces
{
    /// <summary>
    /// Exposes data and access methods for a specific Well
    /// </summary>
    public interface IWellData
    {

        /// <summary>
        /// Gets an array with all the intensity values for this well
        /// </summary>
        /// <returns></returns>
        double[] GetInstensities();

        /// <summary>
        /// Gets an array with all the timestamps for the well
        /// </summary>
        /// <returns></returns>
        int[] GetIntensityTimestamps();

        /// <summary>
        /// Gets the dispensationOrder for the well
        /// </summary>
        /// <returns></returns>
        string GetDispensationOrder();


        /// <summary>
        /// Gets the moment or dispensations in each well in the Dispensation order
        /// 0 -> no dispensation in that well
        /// >0 -> datapoint for that dispensation
        /// </summary>
        /// <returns></returns>
        int[] GetDispensationMoments();

        /// <summary>
        /// Moment when S was dispensed. If null then S was not dispensed
        /// </summary>
        /// <returns></returns>
        Nullable<int> GetSDispensationMoment();

        /// <summary>
        /// Moment when E was dispensed. If null then E was not dispensed
        /// </summary>
        /// <returns></returns>
        Nullable<int> GetEDispensationMoment();

        /// <summary>
        /// Gets an array with all the dispensationOrder for this well
        /// </summary>
        /// <returns></returns>
        string GetDispensationOrderWithoutES();

        /// <summary>
        /// Gets the moment or dispensations in each well in the Dispensation order
        /// 0 -> no dispensation in that well
        /// >0 -> datapoint for that dispensation
        /// </summary>
        /// <returns></returns>
        int[] GetDispensationMomentsWithoutES();
    }
}
