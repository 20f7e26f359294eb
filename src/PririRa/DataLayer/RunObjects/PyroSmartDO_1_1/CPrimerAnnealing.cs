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
	public class CPrimerAnnealing {
        
        private List<CReagentDispense> annealBufferReagentsField;
        
        private PrimerLoadingMethodST primerLoadingMethodField;
        
        private int autoLoadingShotsField;
        
        private CThermalSettings annealTemperatureSettingsField;
        
        private CWash finalWashField;
        
        public CPrimerAnnealing() {
            this.annealTemperatureSettingsField = new CThermalSettings();
            this.annealBufferReagentsField = new List<CReagentDispense>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Reagent", IsNullable=false)]
        public List<CReagentDispense> AnnealBufferReagents {
            get {
                return this.annealBufferReagentsField;
            }
            set {
                this.annealBufferReagentsField = value;
            }
        }
        
        /// <remarks/>
        public PrimerLoadingMethodST PrimerLoadingMethod {
            get {
                return this.primerLoadingMethodField;
            }
            set {
                this.primerLoadingMethodField = value;
            }
        }
        
        /// <remarks/>
        public int AutoLoadingShots {
            get {
                return this.autoLoadingShotsField;
            }
            set {
                this.autoLoadingShotsField = value;
            }
        }
        
        /// <remarks/>
        public CThermalSettings AnnealTemperatureSettings {
            get {
                return this.annealTemperatureSettingsField;
            }
            set {
                this.annealTemperatureSettingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CWash FinalWash {
            get {
                return this.finalWashField;
            }
            set {
                this.finalWashField = value;
            }
        }
    }
}
