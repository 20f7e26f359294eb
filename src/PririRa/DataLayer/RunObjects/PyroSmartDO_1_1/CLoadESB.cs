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
	public class CLoadESB {
        
        private List<CReagentDispense> eSBReagentsField;
        
        private int waitBeforeFirstNucleotideDispensationSecondsField;
        
        private bool doAutoGainField;
        
        private int targetBackgroundLevelField;

        private bool manualLoadField;


        public CLoadESB() {
            this.eSBReagentsField = new List<CReagentDispense>();
            this.doAutoGainField = false;
            this.targetBackgroundLevelField = 10;
            this.manualLoadField = false;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Reagent", IsNullable=false)]
        public List<CReagentDispense> ESBReagents {
            get {
                return this.eSBReagentsField;
            }
            set {
                this.eSBReagentsField = value;
            }
        }
        
        /// <remarks/>
        public int WaitBeforeFirstNucleotideDispensationSeconds {
            get {
                return this.waitBeforeFirstNucleotideDispensationSecondsField;
            }
            set {
                this.waitBeforeFirstNucleotideDispensationSecondsField = value;
            }
        }
        
        /// <remarks/>
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool DoAutoGain {
            get {
                return this.doAutoGainField;
            }
            set {
                this.doAutoGainField = value;
            }
        }
        
        /// <remarks/>
		[System.ComponentModel.DefaultValueAttribute(10)]
		public int TargetBackgroundLevel {
            get {
                return this.targetBackgroundLevelField;
            }
            set {
                this.targetBackgroundLevelField = value;
            }
        }
        
        /// <remarks/>
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool ManualLoad {
            get {
                return this.manualLoadField;
            }
            set {
                this.manualLoadField = value;
            }
        }
    }
}
