/*
 * Business object for run information built on PyroSmartBO, created empty, from a PyroSmartDO, or
 * from a PyroSmartFA after loading; the factory uses the PyroSmartFA form when the stored type is
 * RunInfo. Its IPyroSmart members hold no state, and every setter throws its value away.
 */
using PririRa.Exceptions;
using PririRa.Interfaces;
using PririRa.DataLayer.RunObjects.PyroSmartDO_1_2;
using PririRa.DataLayer.FileAccessor;

namespace PririRa.BusinessLayer.BusinessObjects
{
    /// <summary>
    /// Business Object for run information.
    /// </summary>
    public class RunInfoBO : PyroSmartBO, IRunInfo, IPyroSmart
    {
        public RunInfoBO()
        {
        }

        public RunInfoBO(PyroSmartDO smartObj)
            : base(smartObj)
        {
        }

        public RunInfoBO(PyroSmartFA fa)
            : base(fa)
        {
        }

        /// <summary>
        /// Creates a new <see cref="RunInfoBO"/>,
        /// on combined with the supplied <see cref="PyroSmartDO"/>.
        /// </summary>
        /// <param name="smartObj">A <see cref="PyroSmartDO"/> 
        /// that defines the <see cref="RunInfoBO"/>.</param>
        /// <returns><see cref="PyroSmartBO"/></returns>
        public override PyroSmartBO CreateFromDataObject(PyroSmartDO smartObj)
        {
            // Returns a RunInfoBO, so an object built from a data object keeps the run-info type.
            PyroSmartBO bo = new RunInfoBO(smartObj);
            return bo;
        }

        public string CreatedBy
        {
            get
            {
                // Empty for every instance, whatever was assigned.
                return string.Empty;
            }
            set
            {
            }
        }
        public System.DateTime CreatedDate
        {
            get
            {
                // Read from the clock on each call, so two reads differ.
                return System.DateTime.Now;
            }
            set
            {
            }
        }
        public string Name
        {
            get
            {
                // Always empty, so a name set by a caller is not kept.
                return string.Empty;
            }
            set
            {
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
            }
        }
    }
}
