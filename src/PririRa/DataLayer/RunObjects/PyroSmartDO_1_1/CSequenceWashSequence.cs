namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
    using System.Xml.Serialization;
    using System.Collections.Generic;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "PyroSmartDO_1_1.xsd", IsNullable = true)]
    public class CSequenceWashSequence
    {

        private int washEveryXNucleotidesField;

        private CWash washField;

        private List<CReagentDispense> postWashReagentsField;

        private int waitBeforeNextNucleotideDispensationSecondsField;

        public CSequenceWashSequence()
        {
            this.postWashReagentsField = new List<CReagentDispense>();
            this.washField = new CWash();
        }

        /// <remarks/>
        public int WashEveryXNucleotides
        {
            get
            {
                return this.washEveryXNucleotidesField;
            }
            set
            {
                this.washEveryXNucleotidesField = value;
            }
        }

        /// <remarks/>
        public CWash Wash
        {
            get
            {
                return this.washField;
            }
            set
            {
                this.washField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Reagent", IsNullable = false)]
        public List<CReagentDispense> PostWashReagents
        {
            get
            {
                return this.postWashReagentsField;
            }
            set
            {
                this.postWashReagentsField = value;
            }
        }

        /// <remarks/>
        public int WaitBeforeNextNucleotideDispensationSeconds
        {
            get
            {
                return this.waitBeforeNextNucleotideDispensationSecondsField;
            }
            set
            {
                this.waitBeforeNextNucleotideDispensationSecondsField = value;
            }
        }
    }
}
