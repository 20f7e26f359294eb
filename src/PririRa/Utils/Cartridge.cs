namespace PririRa.Utils
{
    /// <summary>
    /// Only a holder for the tip enum; it has no members of its own.
    /// </summary>
    public class Cartridge
    {
        #region Public Enums

        /// <summary>
        /// Different types of cartridge tips
        /// </summary>
        public enum NucleotideTips : int
        {
            Unknown = 0,
            NDT = 1,
            CDT = 2
        }
        #endregion Public Enums
    }
}
