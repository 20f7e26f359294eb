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
	public class CMagnetControl {
        
        private bool useMagneticBeadsField;
        
        private int magnetApplicationTimeSecondsField;
        
        /// <remarks/>
        public bool UseMagneticBeads {
            get {
                return this.useMagneticBeadsField;
            }
            set {
                this.useMagneticBeadsField = value;
            }
        }
        
        /// <remarks/>
        public int MagnetApplicationTimeSeconds {
            get {
                return this.magnetApplicationTimeSecondsField;
            }
            set {
                this.magnetApplicationTimeSecondsField = value;
            }
        }
    }
}
