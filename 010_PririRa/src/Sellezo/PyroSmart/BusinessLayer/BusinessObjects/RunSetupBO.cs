/*
 * Defines a run-setup business object on top of PyroSmartBO, built either from a version 1.1 data
 * object or from a file accessor. Both routes hand their argument to the base constructor.
 * CreateFromDataObject lets code that only knows the base type get a RunSetupBO back.
 */
using System;

namespace Sellezo.PyroSmart.BusinessLayer.BusinessObjects
{
    public class RunSetupBO : PyroSmartBO, IRunSetup, IPyroSmart
    {
        public RunSetupBO()
        {
        }
        
        public RunSetupBO(Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1.PyroSmartDO smartObj)
                    : base(smartObj)
        {
        }
        
        public RunSetupBO(Sellezo.PyroSmart.DataLayer.FileAccessor.PyroSmartFA fa) : base(fa)
        {
        }
        
        /// <summary>
        /// Wraps the given data object in a new RunSetupBO through the data-object constructor and
        /// returns it typed as the base class.
        /// </summary>
        public override PyroSmartBO CreateFromDataObject(Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1.PyroSmartDO smartObj)
        {
            PyroSmartBO pyroSmartBO = new RunSetupBO(smartObj);
            return pyroSmartBO;
        }

        public string CreatedBy
        {
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }

        /// <summary>
        /// The getter reads DateTime.Now on each call, so two reads give different local times; the
        /// setter keeps nothing.
        /// </summary>
        public DateTime CreatedDate
        {
            get
            {
                return DateTime.Now;
            }
            set
            {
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
