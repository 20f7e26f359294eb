namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
    using System.Xml.Serialization;
    using System.Collections.Generic;

    /// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_1.xsd", IsNullable=true)]
	public class CProtocolSummary {
        
        private decimal templateVolumeField;
        
        private decimal minTemplateVolumeField;
        
        private decimal maxTemplateVolumeField;
        
        private decimal bindingBeadMixVolumeField;
        
        private decimal beadMixVolumeField;
        
        private decimal bindingBufferVolumeField;
        
        private decimal primerVolumeField;
        
        private decimal primerConcentrationField;
        
        private int rotorSpeedRPMField;
        
        private CMagnetControl magnetControlField;
        
        private int reagentTestShotIdleFireTimeSecondsField;
        
        private int nucleotideTestShotIdleFireTimeSecondsField;
        
        private bool performTemplateBindingField;
        
        private bool performTemplateDenatureField;
        
        private DenatureMethodST denatureMethodField;
        
        private bool performEnzymeSoakField;
        
        private bool performPrimerAnnealingField;
        
        private bool performLoadESBField;
        
        private bool performSequenceField;
        
        private List<CInjectorContents> cartridgeContentsField;
        
        private List<CAssayPrimer> assayPrimersField;
        
        public CProtocolSummary() {
            this.assayPrimersField = new List<CAssayPrimer>();
            this.cartridgeContentsField = new List<CInjectorContents>();
            this.magnetControlField = new CMagnetControl();
            this.templateVolumeField = ((decimal)(0));
            this.minTemplateVolumeField = ((decimal)(0));
            this.maxTemplateVolumeField = ((decimal)(0));
            this.bindingBeadMixVolumeField = ((decimal)(0));
            this.beadMixVolumeField = ((decimal)(0));
            this.bindingBufferVolumeField = ((decimal)(0));
            this.primerVolumeField = ((decimal)(2));
            this.primerConcentrationField = ((decimal)(1.8m));
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal TemplateVolume {
            get {
                return this.templateVolumeField;
            }
            set {
                this.templateVolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal MinTemplateVolume {
            get {
                return this.minTemplateVolumeField;
            }
            set {
                this.minTemplateVolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal MaxTemplateVolume {
            get {
                return this.maxTemplateVolumeField;
            }
            set {
                this.maxTemplateVolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal BindingBeadMixVolume {
            get {
                return this.bindingBeadMixVolumeField;
            }
            set {
                this.bindingBeadMixVolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal BeadMixVolume {
            get {
                return this.beadMixVolumeField;
            }
            set {
                this.beadMixVolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal BindingBufferVolume {
            get {
                return this.bindingBufferVolumeField;
            }
            set {
                this.bindingBufferVolumeField = value;
            }
        }
        
        /// <remarks/>
        public decimal PrimerVolume {
            get {
                return this.primerVolumeField;
            }
            set {
                this.primerVolumeField = value;
            }
        }
        
        /// <remarks/>
        public decimal PrimerConcentration {
            get {
                return this.primerConcentrationField;
            }
            set {
                this.primerConcentrationField = value;
            }
        }
        
        /// <remarks/>
        public int RotorSpeedRPM {
            get {
                return this.rotorSpeedRPMField;
            }
            set {
                this.rotorSpeedRPMField = value;
            }
        }
        
        /// <remarks/>
        public CMagnetControl MagnetControl {
            get {
                return this.magnetControlField;
            }
            set {
                this.magnetControlField = value;
            }
        }
        
        /// <remarks/>
        public int ReagentTestShotIdleFireTimeSeconds {
            get {
                return this.reagentTestShotIdleFireTimeSecondsField;
            }
            set {
                this.reagentTestShotIdleFireTimeSecondsField = value;
            }
        }
        
        /// <remarks/>
        public int NucleotideTestShotIdleFireTimeSeconds {
            get {
                return this.nucleotideTestShotIdleFireTimeSecondsField;
            }
            set {
                this.nucleotideTestShotIdleFireTimeSecondsField = value;
            }
        }
        
        /// <remarks/>
        public bool PerformTemplateBinding {
            get {
                return this.performTemplateBindingField;
            }
            set {
                this.performTemplateBindingField = value;
            }
        }
        
        /// <remarks/>
        public bool PerformTemplateDenature {
            get {
                return this.performTemplateDenatureField;
            }
            set {
                this.performTemplateDenatureField = value;
            }
        }
        
        /// <remarks/>
        public DenatureMethodST DenatureMethod {
            get {
                return this.denatureMethodField;
            }
            set {
                this.denatureMethodField = value;
            }
        }
        
        /// <remarks/>
        public bool PerformEnzymeSoak {
            get {
                return this.performEnzymeSoakField;
            }
            set {
                this.performEnzymeSoakField = value;
            }
        }
        
        /// <remarks/>
        public bool PerformPrimerAnnealing {
            get {
                return this.performPrimerAnnealingField;
            }
            set {
                this.performPrimerAnnealingField = value;
            }
        }
        
        /// <remarks/>
        public bool PerformLoadESB {
            get {
                return this.performLoadESBField;
            }
            set {
                this.performLoadESBField = value;
            }
        }
        
        /// <remarks/>
        public bool PerformSequence {
            get {
                return this.performSequenceField;
            }
            set {
                this.performSequenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Content", IsNullable=false)]
        public List<CInjectorContents> CartridgeContents {
            get {
                return this.cartridgeContentsField;
            }
            set {
                this.cartridgeContentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Assay", IsNullable=false)]
        public List<CAssayPrimer> AssayPrimers {
            get {
                return this.assayPrimersField;
            }
            set {
                this.assayPrimersField = value;
            }
        }
    }
}
