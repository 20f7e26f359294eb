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
	public class CSpinOffProperties {
        
        private int rotorSpeedRPMField;
        
        private int timeSecondsField;
        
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
        public int TimeSeconds {
            get {
                return this.timeSecondsField;
            }
            set {
                this.timeSecondsField = value;
            }
        }
    }
}
