namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    public class CInstrument
    {
        
        private InstrumentTypeST instrumentTypeField;
        
        private System.Collections.Generic.List<CComponent> softwareConfigurationField;
        
        private CPyro4Calibration pyro4CalibrationField;
        
        private string nameField;
        
        private string serialNumberField;

        private string iPNumberField;
        public CInstrument()
        {
            this.softwareConfigurationField = new System.Collections.Generic.List<CComponent>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InstrumentTypeST InstrumentType
        {
            get
            {
                return this.instrumentTypeField;
            }
            set
            {
                this.instrumentTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Component", IsNullable=false)]
        public System.Collections.Generic.List<CComponent> SoftwareConfiguration
        {
            get
            {
                return this.softwareConfigurationField;
            }
            set
            {
                this.softwareConfigurationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public CPyro4Calibration Pyro4Calibration
        {
            get
            {
                return this.pyro4CalibrationField;
            }
            set
            {
                this.pyro4CalibrationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SerialNumber
        {
            get
            {
                return this.serialNumberField;
            }
            set
            {
                this.serialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IPNumber
        {
            get
            {
                return this.iPNumberField;
            }
            set
            {
                this.iPNumberField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    public class CPyro4PMTCalibration
    {
        
        private int gainField;
        
        private int trimField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Gain
        {
            get
            {
                return this.gainField;
            }
            set
            {
                this.gainField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Trim
        {
            get
            {
                return this.trimField;
            }
            set
            {
                this.trimField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    public class CPyro4PressureCalibration
    {
        
        private System.Collections.Generic.List<CCalibrationPoint> calibrationPointField;
        public CPyro4PressureCalibration()
        {
            this.calibrationPointField = new System.Collections.Generic.List<CCalibrationPoint>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CalibrationPoint", Order=0)]
        public System.Collections.Generic.List<CCalibrationPoint> CalibrationPoint
        {
            get
            {
                return this.calibrationPointField;
            }
            set
            {
                this.calibrationPointField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    public class CPyro4HeaterCalibration
    {
        
        private System.Collections.Generic.List<CCalibrationPoint> calibrationPointField;
        public CPyro4HeaterCalibration()
        {
            this.calibrationPointField = new System.Collections.Generic.List<CCalibrationPoint>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CalibrationPoint", Order=0)]
        public System.Collections.Generic.List<CCalibrationPoint> CalibrationPoint
        {
            get
            {
                return this.calibrationPointField;
            }
            set
            {
                this.calibrationPointField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    public class CPyro4RotorCalibration
    {
        
        private int offsetTrimPMTField;
        
        private int offsetTrimInjectorField;
        
        private int offsetDiscAlignmentTrimField;
        
        private int offsetVibrationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int OffsetTrimPMT
        {
            get
            {
                return this.offsetTrimPMTField;
            }
            set
            {
                this.offsetTrimPMTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int OffsetTrimInjector
        {
            get
            {
                return this.offsetTrimInjectorField;
            }
            set
            {
                this.offsetTrimInjectorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int OffsetDiscAlignmentTrim
        {
            get
            {
                return this.offsetDiscAlignmentTrimField;
            }
            set
            {
                this.offsetDiscAlignmentTrimField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int OffsetVibration
        {
            get
            {
                return this.offsetVibrationField;
            }
            set
            {
                this.offsetVibrationField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    public class CCalibrationPoint
    {
        
        private int sensorField;
        
        private int actualField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Sensor
        {
            get
            {
                return this.sensorField;
            }
            set
            {
                this.sensorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Actual
        {
            get
            {
                return this.actualField;
            }
            set
            {
                this.actualField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    public class CPyro4InjectorCalibrationInfo
    {
        
        private int injectorNumberField;
        
        private int onTimeField;
        
        private int volumeField;
        
        private int pressureField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int InjectorNumber
        {
            get
            {
                return this.injectorNumberField;
            }
            set
            {
                this.injectorNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int OnTime
        {
            get
            {
                return this.onTimeField;
            }
            set
            {
                this.onTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Volume
        {
            get
            {
                return this.volumeField;
            }
            set
            {
                this.volumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Pressure
        {
            get
            {
                return this.pressureField;
            }
            set
            {
                this.pressureField = value;
            }
        }
    }
}
