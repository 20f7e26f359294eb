namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
