using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;

namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2
{
    public class Pyro4ProtocolLoader
    {
        private static XmlSerializer _xmlSerializer;
        public Pyro4ProtocolLoader()
        {
            if (_xmlSerializer == null)
            {
                _xmlSerializer = new XmlSerializer(typeof(CPyro4Protocol));
            }
        }

        public CPyro4Protocol XmlDeserialize(Stream iStream)
        {
            iStream.Position = 0;
            object obj = _xmlSerializer.Deserialize(iStream);
            return obj as CPyro4Protocol;
        }
    }

    // ------------------
    // Classes
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="PyroSmartDO_1_2.xsd")]
    public class CWellSetupSequenceSteps {
        
        private System.Collections.Generic.List<CSequenceStep> itemsField;
        
        private bool customisedField;
        
        [System.Xml.Serialization.XmlElementAttribute("Dispense", typeof(CWellDispensation))]
        [System.Xml.Serialization.XmlElementAttribute("Wash", typeof(CSequenceWash))]
        [System.Xml.Serialization.XmlElementAttribute("MultiDispense", typeof(CWellMultiDispensation))]
        public System.Collections.Generic.List<CSequenceStep> Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Customised
        {
            get
            {
                return this.customisedField;
            }
            set
            {
                this.customisedField = value;
            }
        }
        
        public CWellSetupSequenceSteps() {
            this.itemsField = new System.Collections.Generic.List<CSequenceStep>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CWellDispensation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CWellMultiDispensation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CSequenceWash))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("CSequenceStep", Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "PyroSmartDO_1_2.xsd")]
    public class CSequenceStep {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("CWellDispensation", Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "PyroSmartDO_1_2.xsd")]
    public class CWellDispensation : CSequenceStep {
        
        private NucleotideST nucleotideField;
        
        private int shotsField;
        
        private int waitTimeField;
        
        private double volumeFactorField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public NucleotideST Nucleotide
        {
            get
            {
                return this.nucleotideField;
            }
            set
            {
                this.nucleotideField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(1)]
        public int Shots
        {
            get
            {
                return this.shotsField;
            }
            set
            {
                this.shotsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(-1)]
        public int WaitTime
        {
            get
            {
                return this.waitTimeField;
            }
            set
            {
                this.waitTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(1D)]
        public double VolumeFactor
        {
            get
            {
                return this.volumeFactorField;
            }
            set
            {
                this.volumeFactorField = value;
            }
        }
        
        public CWellDispensation() {
            this.shotsField = 1;
            this.waitTimeField = -1;
            this.volumeFactorField = 1D;
        }
        
        public CWellDispensation(char nucleotide)
            : this() {
            this.Nucleotide = (NucleotideST)Enum.Parse(typeof(NucleotideST), nucleotide.ToString(), true);
        }
        
        public CWellDispensation(string nucleotide, int numShots)
            : this() {
            this.Nucleotide = (NucleotideST)Enum.Parse(typeof(NucleotideST), nucleotide.ToString(), true);
            this.Shots = numShots;
        }
        
        public CWellDispensation(string nucleotide, double volFactor)
            : this() {
            this.Nucleotide = (NucleotideST)Enum.Parse(typeof(NucleotideST), nucleotide.ToString(), true);
            this.VolumeFactor = volFactor;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("CWellMultiDispensation", Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "PyroSmartDO_1_2.xsd")]
    public class CWellMultiDispensation : CSequenceStep {
        
        private System.Collections.Generic.List<CWellDispensation> dispensationsField;
        
        [System.Xml.Serialization.XmlArrayAttribute()]
        [System.Xml.Serialization.XmlArrayItemAttribute("Dispense", IsNullable=false)]
        public System.Collections.Generic.List<CWellDispensation> Dispensations
        {
            get
            {
                return this.dispensationsField;
            }
            set
            {
                this.dispensationsField = value;
            }
        }
        
        public CWellMultiDispensation() {
            this.dispensationsField = new System.Collections.Generic.List<CWellDispensation>();
        }
        
        public CWellMultiDispensation(char nucleotide) :
                this() {
            this.Dispensations.Add(new CWellDispensation(nucleotide));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("CSequenceWash", Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "PyroSmartDO_1_2.xsd")]
    public class CSequenceWash : CSequenceStep {
    }
}
