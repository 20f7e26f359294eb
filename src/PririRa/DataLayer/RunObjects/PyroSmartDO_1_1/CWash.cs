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
	public class CWash {
        
        private List<CWashStep> washStepsField;
        
        private int incubationField;
        
        private CSpinOffProperties spinOffField;
        
        public CWash() {
            this.spinOffField = new CSpinOffProperties();
            this.washStepsField = new List<CWashStep>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("WashStep", IsNullable=false)]
        public List<CWashStep> WashSteps {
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
}
