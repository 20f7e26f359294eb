/*
 * Presents a well (assay) setup document as IWellSetup by forwarding each property straight to the
 * CWellSetup in the file accessor's data object, so nothing is cached and every change goes into
 * the data that is saved. The analysis setups form a list of entries keyed by assay type and major
 * and minor version, each holding its settings as an XML element. Lookup, removal and replacement
 * all match on that triple, and reads wrap the stored entry in a WellAnalysisSetup.
 */
using PririRa.Interfaces;
using PririRa.DataLayer.RunObjects.PyroSmartDO_1_2;
using PririRa.DataLayer.FileAccessor;

namespace PririRa.BusinessLayer.BusinessObjects
{
    /// <summary>
    /// Business Object for a well setup (an assay setup); every property reads or writes
    /// FA.PyroSmartDO.WellSetup directly.
    /// </summary>
    public class WellSetupBO : PyroSmartBO, IWellSetup, IPyroSmart
    {
        public WellSetupBO()
        {
        }

        public WellSetupBO(PyroSmartDO smartObj)
            : base(smartObj)
        {
        }

        /// <summary>
        /// Used by the factory when a loaded file is of the WellSetup type.
        /// </summary>
        public WellSetupBO(PyroSmartFA fa)
            : base(fa)
        {
        }

        /// <summary>
        /// Lets base-class code build a WellSetupBO, rather than a plain PyroSmartBO, from a data
        /// object.
        /// </summary>
        public override PyroSmartBO CreateFromDataObject(PyroSmartDO smartObj)
        {
            PyroSmartBO bo = new WellSetupBO(smartObj);
            return bo;
        }

        private CWellSetup WellSetup
        {
            get { return FA.PyroSmartDO.WellSetup; }
        }

        private CWellAnalysisSetupCollection Setups
        {
            get { return WellSetup.WellAnalysisSetups.WellAnalysisSetupCollection; }
        }

        public string CreatedBy
        {
            get { return WellSetup.CreatedBy; }
            set { WellSetup.CreatedBy = value; }
        }

        public System.DateTime CreatedDate
        {
            get { return WellSetup.CreatedDate; }
            set { WellSetup.CreatedDate = value; }
        }

        public string Name
        {
            get { return WellSetup.Name; }
            set { WellSetup.Name = value; }
        }

        public string Note
        {
            get { return WellSetup.Note; }
            set { WellSetup.Note = value; }
        }

        public string DispensationOrder
        {
            get { return WellSetup.DispensationOrder; }
            set { WellSetup.DispensationOrder = value; }
        }

        public string MultiShotDispensationOrder
        {
            get { return WellSetup.MultiShotDispensationOrder; }
            set { WellSetup.MultiShotDispensationOrder = value; }
        }

        public bool Locked
        {
            get { return WellSetup.Locked; }
            set { WellSetup.Locked = value; }
        }

        public string AssayType
        {
            get { return WellSetup.AssayType; }
            set { WellSetup.AssayType = value; }
        }

        public string Type
        {
            get { return WellSetup.Type; }
            set { WellSetup.Type = value; }
        }

        public string SubType
        {
            get { return WellSetup.SubType; }
            set { WellSetup.SubType = value; }
        }

        /// <summary>
        /// Index order is the order in which entries were added, and replacing an entry moves it to
        /// the end.
        /// </summary>
        public IWellAnalysisSetup GetWellAnalysisSetup(int index)
        {
            return new WellAnalysisSetup(Setups[index]);
        }

        /// <summary>
        /// Null when the setup holds no analysis setup of that type and version.
        /// </summary>
        public IWellAnalysisSetup GetWellAnalysisSetup(string assayType, int majorVersion, int minorVersion)
        {
            foreach (CWellAnalysisSetup setup in Setups)
            {
                if (setup.AssayType == assayType && setup.Major == majorVersion && setup.Minor == minorVersion)
                {
                    return new WellAnalysisSetup(setup);
                }
            }
            return null;
        }

        public int NrWellAnalysisSetups()
        {
            return Setups.Count;
        }

        public void RemoveWellAnalysisSetup(string assayType, int majorVersion, int minorVersion)
        {
            // Walking from the end keeps the indexes not yet visited valid after RemoveAt; every
            // matching entry is removed, not just the first.
            for (int i = Setups.Count - 1; i >= 0; i--)
            {
                if (Setups[i].AssayType == assayType && Setups[i].Major == majorVersion && Setups[i].Minor == minorVersion)
                {
                    Setups.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Stores the setup as XML; one setup of the same type and version is replaced.
        /// </summary>
        public void AddOrReplaceWellAnalysisSetup(IWellAnalysisSetup wellAnalysisSetup)
        {
            // Removing first keeps at most one entry per type and version; the setup's Type is
            // matched against the stored AssayType.
            RemoveWellAnalysisSetup(wellAnalysisSetup.Type, wellAnalysisSetup.MajorVersion, wellAnalysisSetup.MinorVersion);
            CWellAnalysisSetup setup = new CWellAnalysisSetup();
            // The entry stores the settings as the XML element the setup produces, next to the
            // three key fields set below.
            setup.Any = wellAnalysisSetup.ToXMLElement();
            setup.AssayType = wellAnalysisSetup.Type;
            setup.Major = wellAnalysisSetup.MajorVersion;
            setup.Minor = wellAnalysisSetup.MinorVersion;
            Setups.Add(setup);
        }

        /// <summary>
        /// Clears only the analysis setups; the name, dispensation orders and other fields stay.
        /// </summary>
        public void RemoveAllWellAnalysisSetups()
        {
            Setups.Clear();
        }
    }
}
