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
	public class CSequencing {
        
        private int nucleotideIncorporationTimeSecondsField;
        
        private int minimumAcquisitionTimeField;
        
        private CSequenceWashSequence sequenceWashSequenceField;


        /// <remarks/>
        public int NucleotideIncorporationTimeSeconds {
            get {
                return this.nucleotideIncorporationTimeSecondsField;
            }
            set {
                this.nucleotideIncorporationTimeSecondsField = value;
            }
        }
        
        /// <remarks/>
        public int MinimumAcquisitionTime {
            get {
                return this.minimumAcquisitionTimeField;
            }
            set {
                this.minimumAcquisitionTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CSequenceWashSequence SequenceWashSequence {
            get {
                return this.sequenceWashSequenceField;
            }
            set {
                this.sequenceWashSequenceField = value;
            }
        }
    }
}
