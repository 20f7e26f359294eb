using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml;


namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_1.xsd", IsNullable=true)]
    public class CWellSetup {
        
        private string noteField;
        
        private CWellSetupSequenceSteps sequenceStepsField;
        
        private CWellSetupWellAnalysisSetups wellAnalysisSetupsField;
        
        private System.DateTime createdDateField;
        
        private string nameField;
        
        private string wellNrField;
        
        private string dispensationOrderField;
        
        private string createdByField;
        
        private bool alteredAfterUsedToRunField;
        
        private string typeField;
        
        private bool lockedField;
        
        /// <remarks/>
        public string Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }

        /// <remarks/>
        public CWellSetupSequenceSteps SequenceSteps {
            get {
                return this.sequenceStepsField;
            }
            set {
                this.sequenceStepsField = value;
            }
        }
        
        /// <remarks/>
        public CWellSetupWellAnalysisSetups WellAnalysisSetups {
            get {
                return this.wellAnalysisSetupsField;
            }
            set {
                this.wellAnalysisSetupsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime CreatedDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WellNr {
            get {
                return this.wellNrField;
            }
            set {
                this.wellNrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DispensationOrder {
            get {
                return this.dispensationOrderField;
            }
            set {
                this.dispensationOrderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AlteredAfterUsedToRun {
            get {
                return this.alteredAfterUsedToRunField;
            }
            set {
                this.alteredAfterUsedToRunField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Locked {
            get {
                return this.lockedField;
            }
            set {
                this.lockedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="PyroSmartDO_1_1.xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CWellSetupSequenceSteps {
        
        private List<CSequenceStep> itemsField;
        
        public CWellSetupSequenceSteps() {
            this.itemsField = new List<CSequenceStep>();
        }
 
        /// <remarks/>
        [XmlElement("Wash", typeof(CSequenceWash))]
        [XmlElement("MultiDispense", typeof(CWellMultiDispensation))]
        [XmlElement("Dispense", typeof(CWellDispensation))]
        public List<CSequenceStep> Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_1.xsd", IsNullable=true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CWellDispensation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CWellMultiDispensation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CSequenceWash))]
    public class CSequenceStep {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_1.xsd", IsNullable=true)]
    public class CWellDispensation : CSequenceStep {
        
        public CWellDispensation() {
            this.shotsField = 1;
            this.waitTimeField = -1;
            this.volumeFactorField = 1D;
        }

        private NucleotideST nucleotideField;
        
        private int shotsField;
        
        private int waitTimeField;
        
        private double volumeFactorField;
        
        public CWellDispensation(char nucleotide) : this() {
            this.Nucleotide = (NucleotideST)Enum.Parse(typeof(NucleotideST), nucleotide.ToString(), true);
        }

        public CWellDispensation(string nucleotide, int numShots) : this() {
            this.Nucleotide = (NucleotideST)Enum.Parse(typeof(NucleotideST), nucleotide.ToString(), true);
            this.Shots = numShots;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public NucleotideST Nucleotide {
            get {
                return this.nucleotideField;
            }
            set {
                this.nucleotideField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(1)]
        public int Shots {
            get {
                return this.shotsField;
            }
            set {
                this.shotsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(-1)]
        public int WaitTime {
            get {
                return this.waitTimeField;
            }
            set {
                this.waitTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(1D)]
        public double VolumeFactor {
            get {
                return this.volumeFactorField;
            }
            set {
                this.volumeFactorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_1.xsd", IsNullable=true)]
    public class CWellMultiDispensation : CSequenceStep {
        
        private List<CWellDispensation> dispensationsField;

        public CWellMultiDispensation() {
            this.dispensationsField = new List<CWellDispensation>();
        }

        public CWellMultiDispensation(char nucleotide) : this() {
            this.Dispensations.Add(new CWellDispensation(nucleotide));
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Dispense", IsNullable=false)]
        public List<CWellDispensation> Dispensations {
            get {
                return this.dispensationsField;
            }
            set {
                this.dispensationsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_1.xsd", IsNullable=true)]
    public class CSequenceWash : CSequenceStep {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="PyroSmartDO_1_1.xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CWellSetupWellAnalysisSetups {
        
        private List<CWellAnalysisSetup> wellAnalysisSetupField;
        
        private List<CWellAnalysisSetup> userWellAnalysisSetupField;
        
        public CWellSetupWellAnalysisSetups() {
            this.userWellAnalysisSetupField = new List<CWellAnalysisSetup>();
            this.wellAnalysisSetupField = new List<CWellAnalysisSetup>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WellAnalysisSetup")]
        public List<CWellAnalysisSetup> WellAnalysisSetup {
            get {
                return this.wellAnalysisSetupField;
            }
            set {
                this.wellAnalysisSetupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UserWellAnalysisSetup")]
        public List<CWellAnalysisSetup> UserWellAnalysisSetup {
            get {
                return this.userWellAnalysisSetupField;
            }
            set {
                this.userWellAnalysisSetupField = value;
            }
        }
    }
}
