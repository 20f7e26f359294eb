namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CSequenceWashSequence {
        
        private int washEveryXNucleotidesField;
        
        private CWash washField;
        
        private System.Collections.Generic.List<CReagentDispense> postWashReagentsField;
        
        private int waitBeforeNextNucleotideDispensationSecondsField;
        
        public CSequenceWashSequence() {
            this.postWashReagentsField = new System.Collections.Generic.List<CReagentDispense>();
            this.washField = new CWash();
        }
        
        /// <remarks/>
        public int WashEveryXNucleotides {
            get {
                return this.washEveryXNucleotidesField;
            }
            set {
                this.washEveryXNucleotidesField = value;
            }
        }
        
        /// <remarks/>
        public CWash Wash {
            get {
                return this.washField;
            }
            set {
                this.washField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Reagent", IsNullable=false)]
        public System.Collections.Generic.List<CReagentDispense> PostWashReagents {
            get {
                return this.postWashReagentsField;
            }
            set {
                this.postWashReagentsField = value;
            }
        }
        
        /// <remarks/>
        public int WaitBeforeNextNucleotideDispensationSeconds {
            get {
                return this.waitBeforeNextNucleotideDispensationSecondsField;
            }
            set {
                this.waitBeforeNextNucleotideDispensationSecondsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CWash {
        
        private System.Collections.Generic.List<CWashStep> washStepsField;
        
        private int incubationField;
        
        private CSpinOffProperties spinOffField;
        
        public CWash() {
            this.spinOffField = new CSpinOffProperties();
            this.washStepsField = new System.Collections.Generic.List<CWashStep>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("WashStep", IsNullable=false)]
        public System.Collections.Generic.List<CWashStep> WashSteps {
            get {
                return this.washStepsField;
            }
            set {
                this.washStepsField = value;
            }
        }
        
        /// <remarks/>
        public int Incubation {
            get {
                return this.incubationField;
            }
            set {
                this.incubationField = value;
            }
        }
        
        /// <remarks/>
        public CSpinOffProperties SpinOff {
            get {
                return this.spinOffField;
            }
            set {
                this.spinOffField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CWashStep {
        
        private System.Collections.Generic.List<CReagentDispense> reagentsField;
        
        private int iterationsField;
        
        public CWashStep() {
            this.reagentsField = new System.Collections.Generic.List<CReagentDispense>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Reagent", IsNullable=false)]
        public System.Collections.Generic.List<CReagentDispense> Reagents {
            get {
                return this.reagentsField;
            }
            set {
                this.reagentsField = value;
            }
        }
        
        /// <remarks/>
        public int Iterations {
            get {
                return this.iterationsField;
            }
            set {
                this.iterationsField = value;
            }
        }
    }
}
