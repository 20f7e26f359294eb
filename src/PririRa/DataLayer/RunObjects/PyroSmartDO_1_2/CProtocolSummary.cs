namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
        
        private System.Nullable<int> rotorVibrationLevelField;
        
        private System.Collections.Generic.List<CInjectorContents> cartridgeContentsField;
        
        private System.Collections.Generic.List<CAssayPrimer> assayPrimersField;
        
        public CProtocolSummary() {
            this.assayPrimersField = new System.Collections.Generic.List<CAssayPrimer>();
            this.cartridgeContentsField = new System.Collections.Generic.List<CInjectorContents>();
            this.magnetControlField = new CMagnetControl();
            this.templateVolumeField = decimal.Parse("0", System.Globalization.CultureInfo.InvariantCulture);
            this.minTemplateVolumeField = decimal.Parse("0", System.Globalization.CultureInfo.InvariantCulture);
            this.maxTemplateVolumeField = decimal.Parse("0", System.Globalization.CultureInfo.InvariantCulture);
            this.bindingBeadMixVolumeField = decimal.Parse("0", System.Globalization.CultureInfo.InvariantCulture);
            this.beadMixVolumeField = decimal.Parse("0", System.Globalization.CultureInfo.InvariantCulture);
            this.bindingBufferVolumeField = decimal.Parse("0", System.Globalization.CultureInfo.InvariantCulture);
            this.primerVolumeField = decimal.Parse("2", System.Globalization.CultureInfo.InvariantCulture);
            this.primerConcentrationField = decimal.Parse("1.8", System.Globalization.CultureInfo.InvariantCulture);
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
        public System.Nullable<int> RotorVibrationLevel {
            get {
                return this.rotorVibrationLevelField;
            }
            set {
                this.rotorVibrationLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Content", IsNullable=false)]
        public System.Collections.Generic.List<CInjectorContents> CartridgeContents {
            get {
                return this.cartridgeContentsField;
            }
            set {
                this.cartridgeContentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Assay", IsNullable=false)]
        public System.Collections.Generic.List<CAssayPrimer> AssayPrimers {
            get {
                return this.assayPrimersField;
            }
            set {
                this.assayPrimersField = value;
            }
        }
    }
}
