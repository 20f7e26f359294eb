using System;

using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;
using Sellezo.PyroSmart.DataLayer.FileAccessor;

namespace Sellezo.PyroSmart.BusinessLayer.BusinessObjects
{
    /// <summary>
    /// RunInfoBO class. A business object for the RunInfoDO.
    /// </summary>
    public class RunInfoBO : PyroSmartBO, IRunInfo, IPyroSmart
    {
        /// <summary>
        /// Construct a new RunInfoBO
        /// </summary>
        public RunInfoBO()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="smartObj">PyroSmartDO object</param>
        public RunInfoBO(PyroSmartDO smartObj)
            : base(smartObj)
        {
        }

        /// <summary>
        /// Construct a new RunInfoBO with a specific pyroSmartFA
        /// </summary>
        /// <param name="fa">Specific PyroSmartFA</param>
        public RunInfoBO(PyroSmartFA fa)
            : base(fa)
        {
        }

        /// <summary>
        /// Allows to a PyroSmartBO object's to act as a Factory for creating a true object of the same type
        /// </summary>
        /// <param name="smartObj">PyroSmartDO object</param>
        /// <returns>PyroSmartBO object</returns>
        public override PyroSmartBO CreateFromDataObject(PyroSmartDO smartObj)
        {
            PyroSmartBO ret = new RunInfoBO(smartObj);
            return ret;
        }
        #region IRunInfo Members ------------------------------------------------

        #region "Properties"

        /// <summary>
        /// These IRunInfo members store nothing. Setters discard the value and getters return fixed
        /// values, so a value written here is never read back or saved.
        /// </summary>
        public string CreatedBy
        {
            get
            {
                return string.Empty;
            }
            set
            {
                // do nothing
            }
        }

        public DateTime CreatedDate
        {
            get
            {
                // This returns the current local time on every read, so two reads can differ and
                // neither reflects when the run was created.
                return DateTime.Now;
            }
            set
            {
                // do nothing
            }
        }

        public string Name
        {
            get
            {
                return string.Empty;
            }
            set
            {
                // do nothing
            }
        }

        public string Note
        {
            get
            {
                return string.Empty;
            }
            set
            {
                // do nothing
            }
        }

        #endregion
        #endregion

    }
}
