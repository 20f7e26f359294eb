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
	public class CEnzymeSoak {
        
        private List<CReagentDispense> soakReagentsField;
        
        private int incubationTimeSecondsField;
        
        private CWash removeReagentWashField;
        
        public CEnzymeSoak() {
            this.removeReagentWashField = new CWash();
            this.soakReagentsField = new List<CReagentDispense>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Reagent", IsNullable=false)]
        public List<CReagentDispense> SoakReagents {
            get {
                return this.soakReagentsField;
            }
            set {
                this.soakReagentsField = value;
            }
        }
        
        /// <remarks/>
        public int IncubationTimeSeconds {
            get {
                return this.incubationTimeSecondsField;
            }
            set {
                this.incubationTimeSecondsField = value;
            }
        }
        
        /// <remarks/>
        public CWash RemoveReagentWash {
            get {
                return this.removeReagentWashField;
            }
            set {
                this.removeReagentWashField = value;
            }
        }
    }
}
