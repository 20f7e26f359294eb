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
	public class CThermalSettings {
        
        private decimal temperatureField;
        
        private int holdTimeSecondsField;
        
        private int maxHeaterRingHoldTimeField;
        
        private decimal heaterRingDropTemperatureField;
        
        private int maxCoolDownSecondsField;
        
        private decimal coolingCompleteTemperatureField;
        
        /// <remarks/>
        public decimal Temperature {
            get {
                return this.temperatureField;
            }
            set {
                this.temperatureField = value;
            }
        }
        
        /// <remarks/>
        public int HoldTimeSeconds {
            get {
                return this.holdTimeSecondsField;
            }
            set {
                this.holdTimeSecondsField = value;
            }
        }
        
        /// <remarks/>
        public int MaxHeaterRingHoldTime {
            get {
                return this.maxHeaterRingHoldTimeField;
            }
            set {
                this.maxHeaterRingHoldTimeField = value;
            }
        }
        
        /// <remarks/>
        public decimal HeaterRingDropTemperature {
            get {
                return this.heaterRingDropTemperatureField;
            }
            set {
                this.heaterRingDropTemperatureField = value;
            }
        }
        
        /// <remarks/>
        public int MaxCoolDownSeconds {
            get {
                return this.maxCoolDownSecondsField;
            }
            set {
                this.maxCoolDownSecondsField = value;
            }
        }
        
        /// <remarks/>
        public decimal CoolingCompleteTemperature {
            get {
                return this.coolingCompleteTemperatureField;
            }
            set {
                this.coolingCompleteTemperatureField = value;
            }
        }
    }
}
