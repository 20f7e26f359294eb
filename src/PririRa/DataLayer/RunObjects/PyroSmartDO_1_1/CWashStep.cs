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
	public class CWashStep {
        
        private List<CReagentDispense> reagentsField;
        
        private int iterationsField;
        
        public CWashStep() {
            this.reagentsField = new List<CReagentDispense>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Reagent", IsNullable=false)]
        public List<CReagentDispense> Reagents {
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
