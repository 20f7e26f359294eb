/*
 * Business object for a run setup built on PyroSmartBO, created empty, from a PyroSmartDO, or from
 * a PyroSmartFA after loading; the factory uses the PyroSmartFA form when the stored type is
 * RunSetup. Its IPyroSmart members store nothing, and every setter discards the value it is given.
 */
using PririRa.Exceptions;
using PririRa.Interfaces;
using PririRa.DataLayer.RunObjects.PyroSmartDO_1_2;
using PririRa.DataLayer.FileAccessor;

namespace PririRa.BusinessLayer.BusinessObjects
{
    /// <summary>
    /// Business Object for a run setup.
    /// </summary>
    public class RunSetupBO : PyroSmartBO, IRunSetup, IPyroSmart
    {
        public RunSetupBO()
        {
        }

        public RunSetupBO(PyroSmartDO smartObj)
            : base(smartObj)
        {
        }

        public RunSetupBO(PyroSmartFA fa)
            : base(fa)
        {
        }

        /// <summary>
        /// Creates a new <see cref="RunSetupBO"/>,
        /// on combined with the supplied <see cref="PyroSmartDO"/>.
        /// </summary>
        /// <param name="smartObj">A <see cref="PyroSmartDO"/> 
        /// that defines the <see cref="RunSetupBO"/>.</param>
        /// <returns><see cref="PyroSmartBO"/></returns>
        public override PyroSmartBO CreateFromDataObject(PyroSmartDO smartObj)
        {
            // Returns a RunSetupBO, so an object built from a data object keeps the run-setup
            // type.
            PyroSmartBO bo = new RunSetupBO(smartObj);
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
                // Taken from the clock on each call, so two reads differ.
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
