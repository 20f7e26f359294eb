namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.Collections.Generic;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_1.xsd", IsNullable=true)]
    public class CThermalDenaturation {
        
        private System.Collections.Generic.List<CReagentDispense> denaturationReagentsField;
        
        private CThermalSettings thermalDenaturationSettingsField;
        
        private CSpinOffProperties spinOffField;
        
        private System.Collections.Generic.List<CReagentDispense> coolDownReagentsField;
        
        private CWash finalWashField;
        
        public CThermalDenaturation() {
            this.finalWashField = new CWash();
            this.coolDownReagentsField = new System.Collections.Generic.List<CReagentDispense>();
            this.spinOffField = new CSpinOffProperties();
            this.thermalDenaturationSettingsField = new CThermalSettings();
            this.denaturationReagentsField = new System.Collections.Generic.List<CReagentDispense>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItem("Reagent", IsNullable=false)]
        public System.Collections.Generic.List<CReagentDispense> DenaturationReagents {
            get {
                return this.denaturationReagentsField;
            }
            set {
                this.denaturationReagentsField = value;
            }
        }
        
        /// <remarks/>
        public CThermalSettings ThermalDenaturationSettings {
            get {
                return this.thermalDenaturationSettingsField;
            }
            set {
                this.thermalDenaturationSettingsField = value;
            }
        }
        
        /// <remarks/>
        public CSpinOffProperties SpinOff {
            get {
                return this.spinOffField;
            }
            set {
                this.spinOffField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItem("Reagent", IsNullable=false)]
        public System.Collections.Generic.List<CReagentDispense> CoolDownReagents {
            get {
                return this.coolDownReagentsField;
            }
            set {
                this.coolDownReagentsField = value;
            }
        }
        
        /// <remarks/>
        public CWash FinalWash {
            get {
                return this.finalWashField;
            }
            set {
                this.finalWashField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_1.xsd", IsNullable=true)]
    public class CChemicalDenaturation {
        
        private System.Collections.Generic.List<CReagentDispense> denaturationReagentsField;
        
        private int incubationTimeSecondsField;
        
        private CWash supernatantRemovalWashField;
        
        public CChemicalDenaturation() {
            this.supernatantRemovalWashField = new CWash();
            this.denaturationReagentsField = new System.Collections.Generic.List<CReagentDispense>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItem("Reagent", IsNullable=false)]
        public System.Collections.Generic.List<CReagentDispense> DenaturationReagents {
            get {
                return this.denaturationReagentsField;
            }
            set {
                this.denaturationReagentsField = value;
            }
        }
        
        /// <remarks/>
        public int IncubationTimeSeconds {
            get {
                return this.incubationTimeSecondsField;
            }
            set {
                this.incubationTimeSecondsField = value;
            }
        }
        
        /// <remarks/>
        public CWash SupernatantRemovalWash {
            get {
                return this.supernatantRemovalWashField;
            }
            set {
                this.supernatantRemovalWashField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_1.xsd", IsNullable=true)]
    public class CTemplateBinding {
        
        private System.Collections.Generic.List<CReagentDispense> bindingReagentsField;
        
        private System.Nullable<int> heaterContactTimeSecondsField;
        
        private System.Nullable<decimal> heaterContactTemperatureField;
        
        private System.Nullable<int> heaterSpinTimeSecondsField;
        
        private System.Nullable<decimal> heaterSpinTemperatureField;
        
        private int incubationTimeSecondsField;
        
        private CWash supernatantRemovalWashField;
        
        public CTemplateBinding() {
            this.supernatantRemovalWashField = new CWash();
            this.bindingReagentsField = new System.Collections.Generic.List<CReagentDispense>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItem("Reagent", IsNullable=false)]
        public System.Collections.Generic.List<CReagentDispense> BindingReagents {
            get {
                return this.bindingReagentsField;
            }
            set {
                this.bindingReagentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> HeaterContactTimeSeconds {
            get {
                return this.heaterContactTimeSecondsField;
            }
            set {
                this.heaterContactTimeSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> HeaterContactTemperature {
            get {
                return this.heaterContactTemperatureField;
            }
            set {
                this.heaterContactTemperatureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> HeaterSpinTimeSeconds {
            get {
                return this.heaterSpinTimeSecondsField;
            }
            set {
                this.heaterSpinTimeSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> HeaterSpinTemperature {
            get {
                return this.heaterSpinTemperatureField;
            }
            set {
                this.heaterSpinTemperatureField = value;
            }
        }
        
        /// <remarks/>
        public int IncubationTimeSeconds {
            get {
                return this.incubationTimeSecondsField;
            }
            set {
                this.incubationTimeSecondsField = value;
            }
        }
        
        /// <remarks/>
        public CWash SupernatantRemovalWash {
            get {
                return this.supernatantRemovalWashField;
            }
            set {
                this.supernatantRemovalWashField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_1.xsd", IsNullable=true)]
    public class CAssayPrimer {
        
        private string nameField;
        
        private string primerNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PrimerName {
            get {
                return this.primerNameField;
            }
            set {
                this.primerNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_1.xsd", IsNullable=true)]
    public class CInjectorContents {
        
        private int cartridgeNumberField;
        
        private int injectorNumberField;
        
        private string substanceField;
        
        private bool isPrimerField;
        
        private int shotSizeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int CartridgeNumber {
            get {
                return this.cartridgeNumberField;
            }
            set {
                this.cartridgeNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int InjectorNumber {
            get {
                return this.injectorNumberField;
            }
            set {
                this.injectorNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Substance {
            get {
                return this.substanceField;
            }
            set {
                this.substanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsPrimer {
            get {
                return this.isPrimerField;
            }
            set {
                this.isPrimerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ShotSize {
            get {
                return this.shotSizeField;
            }
            set {
                this.shotSizeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_1.xsd", IsNullable=true)]
    public class CReagentList {
        
        private System.Collections.Generic.List<CReagentDispense> reagentField;
        
        public CReagentList() {
            this.reagentField = new System.Collections.Generic.List<CReagentDispense>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Reagent")]
        public System.Collections.Generic.List<CReagentDispense> Reagent {
            get {
                return this.reagentField;
            }
            set {
                this.reagentField = value;
            }
        }
    }
}
