/*
 * Exposes a protocol document, held by a Pyro4ProtocolFA file accessor as a PyroSmartDO_1_2
 * protocol object, through business interfaces, translating its enums and giving fallback values
 * where a section is null. The constructor registers the instance with Pyro4ProtocolBoPool, stores
 * the accessor, then builds two caches from the protocol summary: a list of injector contents and
 * a per-substance reagent usage map. Load and XMLDeserialize rebuild both caches; the setters and
 * primer mapping methods do not touch them. Reagent usage adds per-reaction shots and fixed static
 * shots for every step the summary enables. Disposal releases the accessor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PririRa.DataLayer.FileAccessor;
using PririRa.DataLayer.RunObjects;
using PyroSmartDO_1_2 = PririRa.DataLayer.RunObjects.PyroSmartDO_1_2;
using PririRa.Interfaces;

namespace PririRa.BusinessLayer.BusinessObjects
{
    public class Pyro4ProtocolBO : IPyro4ProtocolBO, IDisposable, IPyro4Protocol
    {
        /// <summary>
        /// Keyed by cartridge substance name. Load and XMLDeserialize replace it with a new
        /// dictionary rather than updating it, so a caller holding the old one keeps the old
        /// numbers.
        /// </summary>
        private Dictionary<string, IReagentUsage> _reagentUsageMap;
        private List<IInjectorContents> _injectorContents;
        /// <summary>
        /// Read through FA on every access, so after Load or XMLDeserialize it yields the newly
        /// loaded protocol object.
        /// </summary>
        internal PyroSmartDO_1_2.CPyro4Protocol Protocol { get { return FA.Protocol; } }
        public string Name
        {
            get { return Protocol.Name; }
            set { Protocol.Name = value; }
        }
        public IDictionary<string, IReagentUsage> ReagentUsageMap
        {
            get { return _reagentUsageMap; }
        }
        public IList<IInjectorContents> InjectorContents
        {
            get { return _injectorContents; }
        }
        public int PrimerLoadShotCount
        {
            // Unlike the properties below, there is no null check, so a protocol without a
            // PrimerAnnealing section throws here.
            get { return FA.Protocol.PrimerAnnealing.AutoLoadingShots; }
        }

        public PrimerLoadingMethod PrimerLoadingMethod 
        { 
            get
            {
                if (Protocol != null && Protocol.PrimerAnnealing != null)
                {
                    // Any stored value outside the three cases reads back as Manual, as does a
                    // missing protocol or section.
                    switch(Protocol.PrimerAnnealing.PrimerLoadingMethod)
                    {
                        case PyroSmartDO_1_2.PrimerLoadingMethodST.Manual:
                            return PrimerLoadingMethod.Manual;
                        case PyroSmartDO_1_2.PrimerLoadingMethodST.Automatic:
                            return PrimerLoadingMethod.Automatic;
                        case PyroSmartDO_1_2.PrimerLoadingMethodST.BatchLoad:
                            return PrimerLoadingMethod.Batch;
                        default:
                            return PrimerLoadingMethod.Manual;
                    }
                }
                return PrimerLoadingMethod.Manual;
            }
            set
            {
                // With no protocol or no PrimerAnnealing section the assignment is dropped without
                // error; a value other than the three handled also leaves the stored method
                // unchanged.
                if (Protocol != null && Protocol.PrimerAnnealing != null)
                {
                    if (value == PrimerLoadingMethod.Batch)
                    {
                        Protocol.PrimerAnnealing.PrimerLoadingMethod = PyroSmartDO_1_2.PrimerLoadingMethodST.BatchLoad;
                    }
                    else if (value == PrimerLoadingMethod.Automatic)
                    {
                        Protocol.PrimerAnnealing.PrimerLoadingMethod = PyroSmartDO_1_2.PrimerLoadingMethodST.Automatic;
                    }
                    else if (value == PrimerLoadingMethod.Manual)
                    {
                        Protocol.PrimerAnnealing.PrimerLoadingMethod = PyroSmartDO_1_2.PrimerLoadingMethodST.Manual;
                    }
                }
            }
        }

        public bool AutoGain
        {
            get
            {
                if (Protocol != null && Protocol.LoadESB != null)
                {
                    return Protocol.LoadESB.DoAutoGain;
                }
                return false;
            }
            set { if (Protocol != null && Protocol.LoadESB != null) Protocol.LoadESB.DoAutoGain = value; }
        }

        public int AutoGainLevel
        {
            get
            {
                if (Protocol != null && Protocol.LoadESB != null)
                {
                    return Protocol.LoadESB.TargetBackgroundLevel;
                }
                // Fallback target level when the LoadESB section is absent; the setter in that
                // case stores nothing, so the getter keeps returning 10.
                return 10;
            }
            set { if (Protocol != null && Protocol.LoadESB != null) Protocol.LoadESB.TargetBackgroundLevel = value; }
        }

        public bool ESBManual
        {
            get
            {
                if (Protocol != null && Protocol.LoadESB != null)
                {
                    return Protocol.LoadESB.ManualLoad;
                }
                return false;
            }
            set { if (Protocol != null && Protocol.LoadESB != null) Protocol.LoadESB.ManualLoad = value; }
        }

        /// <summary>
        /// Read-only here; it reports the Sequencing setting and is false when that section is
        /// missing.
        /// </summary>
        public bool DoubleAShots
        {
            get
            {
                if (Protocol != null && Protocol.Sequencing != null)
                {
                    return Protocol.Sequencing.DoubleAShots;
                }
                return false;
            }
        }

        public string[] GetPrimerInjectors()
        {
            // Substance names of the primer injectors in cartridge order; a substance loaded in
            // two injectors appears twice.
            return Protocol.Summary.CartridgeContents.Where(x => x.IsPrimer).Select(x => x.Substance).ToArray();
        }

        public void SetPrimerMapping(string assay, string injector)
        {
            // Works as an upsert on the first entry with this assay name: SetPrimerMapping("A1",
            // "P2") then ("A1", "P3") leaves one entry mapping A1 to P3.
            var mapping = Protocol.Summary.AssayPrimers.FirstOrDefault(x => x.Name == assay);
            if (mapping == null)
            {
                mapping = new PyroSmartDO_1_2.CAssayPrimer();
                Protocol.Summary.AssayPrimers.Add(mapping);
            }
            mapping.Name = assay;
            mapping.PrimerName = injector;
        }

        public void RemovePrimerMapping(string assay)
        {
            // Removes every entry with the name, including later duplicates that SetPrimerMapping
            // would never reach.
            Protocol.Summary.AssayPrimers.RemoveAll(x => x.Name == assay);
        }

        public IDictionary<string, string> GetPrimerMappings()
        {
            Dictionary<string, string> map = new Dictionary<string,string>(Protocol.Summary.AssayPrimers.Count);
            foreach (PyroSmartDO_1_2.CAssayPrimer ap in Protocol.Summary.AssayPrimers)
            {
                // Indexer assignment means a repeated assay name does not throw; the last entry in
                // list order wins.
                map[ap.Name] = ap.PrimerName;
            }
            return map;
        }

        #region ctor
        /// <summary>
        /// Delegates to the accessor constructor, so pool registration and cache building run in
        /// one place.
        /// </summary>
        public Pyro4ProtocolBO() : this(new Pyro4ProtocolFA())
        {            
        }

        internal Pyro4ProtocolBO(PyroSmartDO_1_2.CPyro4Protocol protocol) : this(new Pyro4ProtocolFA(protocol))
        {
        }

        public Pyro4ProtocolBO(Pyro4ProtocolFA fa)
        {
            // FA must be assigned before the two cache builders run, because both read
            // FA.Protocol.Summary.
            Pyro4ProtocolBoPool.Instance().Add(this);
            _fa = fa;
            _injectorContents = CreateInjectorContents();
            _reagentUsageMap = CreateReagentUsageMap();
        }

        /// <summary>
        /// Each InjectorContent copies the four values at build time, so later edits to the summary
        /// are not seen until the next rebuild.
        /// </summary>
        private List<IInjectorContents> CreateInjectorContents()
        {
            var summary = FA.Protocol.Summary;
            List<IInjectorContents> l = new List<IInjectorContents>(summary.CartridgeContents.Count);
            foreach (var ic in summary.CartridgeContents)
            {
                l.Add(new InjectorContent(ic));
            }
            return l;
        }

        /// <summary>
        /// Every reagent named by a dispense must also appear as a cartridge substance; otherwise
        /// the map lookups below throw KeyNotFoundException. The map and the injector list are
        /// built in the constructor and rebuilt after Load and XMLDeserialize.
        /// </summary>
        private Dictionary<string, IReagentUsage> CreateReagentUsageMap()
        {
            var result = new Dictionary<string, IReagentUsage>();
            var summary = FA.Protocol.Summary;
            foreach (PyroSmartDO_1_2.CInjectorContents ic in summary.CartridgeContents)
            {
                // Every cartridge substance starts at zero shots, which is what lets the dispense
                // loops below index the map directly.
                result[ic.Substance] = new ReagentUsage();
            }

            if (summary.PerformEnzymeSoak)
            {
                PyroSmartDO_1_2.CEnzymeSoak enzymeSoak = FA.Protocol.EnzymeSoak;
                AddMapReagents(result, enzymeSoak.SoakReagents);
                AddMapWashReagents(result, enzymeSoak.RemoveReagentWash);
            }
            if (summary.PerformLoadESB)
            {
                PyroSmartDO_1_2.CLoadESB loadESB = FA.Protocol.LoadESB;
                AddMapReagents(result, loadESB.ESBReagents);
                // When both E and S are cartridge substances, each gets 8 more static shots, and
                // AB gets 12 if any ESB dispense names it; that earlier dispense already indexed
                // AB, so the key exists.
                if (result.ContainsKey("E") && result.ContainsKey("S"))
                {
                    result["E"].StaticShots += 8;
                    result["S"].StaticShots += 8;

                    if (loadESB.ESBReagents.Any(x => x.Reagent == "AB"))
                    {
                        result["AB"].StaticShots += 12;
                    }
                }
            }
            if (summary.PerformPrimerAnnealing)
            {
                PyroSmartDO_1_2.CPrimerAnnealing primerAnnealing = FA.Protocol.PrimerAnnealing;
                AddMapReagents(result, primerAnnealing.AnnealBufferReagents);
                AddMapWashReagents(result, primerAnnealing.FinalWash);
            }
            if (summary.PerformTemplateBinding)
            {
                PyroSmartDO_1_2.CTemplateBinding templateBinding = FA.Protocol.TemplateBinding;
                AddMapReagents(result, templateBinding.BindingReagents);
                AddMapWashReagents(result, templateBinding.SupernatantRemovalWash);
            }
            if (summary.PerformTemplateDenature)
            {
                // Only chemical denaturation is counted; the thermal path throws
                // NotSupportedException, which escapes the constructor, Load and XMLDeserialize
                // alike.
                if (summary.DenatureMethod == PyroSmartDO_1_2.DenatureMethodST.Chemical)
                {
                    PyroSmartDO_1_2.CChemicalDenaturation denat = FA.Protocol.ChemicalDenaturation;
                    AddMapReagents(result, denat.DenaturationReagents);
                    AddMapWashReagents(result, denat.SupernatantRemovalWash);
                }
                else
                {
                    throw new NotSupportedException("Thermal denat reagent calculations are not implemented.");
                }

            }

            return result;
        }

        /// <summary>
        /// Each dispense adds its shots per reaction and 2 static shots; with waste wells it adds
        /// twice its shots as well. Example: 3 shots gives PerReactionShots +3 and StaticShots +2,
        /// or +8 with waste wells. A null list adds nothing.
        /// </summary>
        private void AddMapReagents(IDictionary<string, IReagentUsage> map, List<PyroSmartDO_1_2.CReagentDispense> dispenses, bool includeWasteWells = false)
        {
            if (dispenses != null)
            {
                foreach (PyroSmartDO_1_2.CReagentDispense rd in dispenses)
                {
                    map[rd.Reagent].PerReactionShots += rd.Shots;
                    map[rd.Reagent].StaticShots += 2;

                    if (includeWasteWells)
                    {
                        map[rd.Reagent].StaticShots += rd.Shots * 2;
                    }

                }
            }

        }

        private void AddMapWashReagents(IDictionary<string, IReagentUsage> map, PyroSmartDO_1_2.CWash wash)
        {
            if (wash != null && wash.WashSteps != null)
            {
                foreach (PyroSmartDO_1_2.CWashStep washStep in wash.WashSteps)
                {
                    // The step's dispenses are counted once per iteration, with waste wells
                    // included; 2 iterations of a 3-shot dispense add 6 per-reaction and 16 static
                    // shots. Zero or negative iterations add nothing.
                    for (int iteration = 0; iteration < washStep.Iterations; iteration++)
                    {
                        AddMapReagents(map, washStep.Reagents, true);
                    }
                }
            }
        }
        #endregion

        #region Methods

        #region IPyro4ProtocolBO methods

        public virtual bool Load(string path)
        {
            // The caches are rebuilt only on success; when this returns false they still describe
            // the previously loaded protocol.
            bool loaded = FA.Load(path);
            if (loaded)
            {
                _injectorContents = CreateInjectorContents();
                _reagentUsageMap = CreateReagentUsageMap();
            }
            return loaded;
        }

        public string XMLSerialize()
        {
            return FA.XMLSerialize();
        }

        public void XMLDeserialize(string pyroSmartDOXML)
        {
            // If deserializing throws, the caches are left as they were; otherwise both are
            // rebuilt, with no result reported back.
            FA.XMLDeserialize(pyroSmartDOXML);
            _injectorContents = CreateInjectorContents();
            _reagentUsageMap = CreateReagentUsageMap();
        }

        public bool Save(string path)
        {
            return FA.Save(path);
        }

        public bool Save()
        {
            return FA.Save();
        }

        public void Close()
        {
            if (FA != null)
            {
                FA.Close();
            }
        }
        public string Source
        {
            get
            {
                // After Dispose the accessor is null, so Source reports an empty string instead of
                // throwing.
                if (FA == null)
                {                    
                    return string.Empty;
                }
                return FA.FilePath;
            }
        }

        #endregion
        #endregion

        #region IDisposable
        private Pyro4ProtocolFA _fa;
        protected Pyro4ProtocolFA FA
        {
            get { return _fa; }
        }

        protected bool HasData()
        {
            // Reads through FA without a null check, so it must not be called after Dispose.
            return FA.Protocol != null;
        }

        public bool IsReadOnly
        {
            get { return FA.IsReadOnly; }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing true the accessor is disposed and nulled first, so the following Close
        /// finds FA null and does nothing; on the finalizer path the accessor is kept and Close is
        /// called on it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_fa != null)
                {
                    _fa.Dispose();
                    _fa = null;
                }
            }
            Close();
        }

        /// <summary>
        /// Runs only when Dispose was not called, since Dispose suppresses finalization.
        /// </summary>
        ~Pyro4ProtocolBO() { Dispose(false); }
        #endregion

        private class InjectorContent : IInjectorContents
        {
            public int CartridgeNumber { get; set; }
            public int InjectorNumber { get; set; }
            public bool IsPrimer { get; set; }
            public string Substance { get; set; }

            public InjectorContent(PyroSmartDO_1_2.CInjectorContents c)
            {
                this.CartridgeNumber = c.CartridgeNumber;
                this.InjectorNumber = c.InjectorNumber;
                this.IsPrimer = c.IsPrimer;
                this.Substance = c.Substance;
            }

        }

        /// <summary>
        /// Both counters start at zero and are only ever added to while the map is built.
        /// </summary>
        private class ReagentUsage : IReagentUsage
        {
            public int PerReactionShots     { get; set; }
            public int StaticShots          { get; set; }
        }
    }
}
