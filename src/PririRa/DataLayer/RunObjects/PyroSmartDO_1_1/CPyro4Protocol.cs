namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
    using System.Xml.Serialization;

    /// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_1.xsd", IsNullable=true)]
	public class CPyro4Protocol {
        
        private CProtocolSummary summaryField;
        
        private CTemplateBinding templateBindingField;
        
        private CChemicalDenaturation chemicalDenaturationField;
        
        private CThermalDenaturation thermalDenaturationField;
        
        private CPrimerAnnealing primerAnnealingField;
        
        private CEnzymeSoak enzymeSoakField;
        
        private CLoadESB loadESBField;
        
        private CSequencing sequencingField;
        
        private string nameField;
        
        public CPyro4Protocol() {
            this.summaryField = new CProtocolSummary();
        }
        
        public CProtocolSummary Summary {
            get {
                return this.summaryField;
            }
            set {
                this.summaryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CTemplateBinding TemplateBinding {
            get {
                return this.templateBindingField;
            }
            set {
                this.templateBindingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CChemicalDenaturation ChemicalDenaturation {
            get {
                return this.chemicalDenaturationField;
            }
            set {
                this.chemicalDenaturationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CThermalDenaturation ThermalDenaturation {
            get {
                return this.thermalDenaturationField;
            }
            set {
                this.thermalDenaturationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CPrimerAnnealing PrimerAnnealing {
            get {
                return this.primerAnnealingField;
            }
            set {
                this.primerAnnealingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CEnzymeSoak EnzymeSoak {
            get {
                return this.enzymeSoakField;
            }
            set {
                this.enzymeSoakField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CLoadESB LoadESB {
            get {
                return this.loadESBField;
            }
            set {
                this.loadESBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CSequencing Sequencing {
            get {
                return this.sequencingField;
            }
            set {
                this.sequencingField = value;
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
    }
}
