using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Diagnostics;

namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
    // ------------------
    // Classes
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("CInstrument", Namespace="PyroSmartDO_1_1.xsd", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "PyroSmartDO_1_1.xsd")]
    public class CInstrument {
        
        private InstrumentTypeST instrumentTypeField;
        
        private System.Collections.Generic.List<CComponent> softwareConfigurationField;
        
        private CPyro4Calibration pyro4CalibrationField;
        
        private string nameField;
        
        private string serialNumberField;
        
        private string iPNumberField;
        
        public CInstrument() {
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
        
        [System.Xml.Serialization.XmlArray(Order=1)]
        [System.Xml.Serialization.XmlArrayItem("Component", IsNullable=false)]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("CPyro4PMTCalibration", Namespace="PyroSmartDO_1_1.xsd", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "PyroSmartDO_1_1.xsd")]
    public class CPyro4PMTCalibration {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("CPyro4PressureCalibration", Namespace="PyroSmartDO_1_1.xsd", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "PyroSmartDO_1_1.xsd")]
    public class CPyro4PressureCalibration {
        
        private System.Collections.Generic.List<CCalibrationPoint> calibrationPointField;
        
        public CPyro4PressureCalibration() {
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
}
