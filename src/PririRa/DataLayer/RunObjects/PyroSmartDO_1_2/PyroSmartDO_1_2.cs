namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    public class CReagentDispense {
        
        private string reagentField;
        
        private int shotsField;
        
        private double reagentFactorField;

        public CReagentDispense() {
            this.reagentFactorField = 1D;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Reagent {
            get {
                return this.reagentField;
            }
            set {
                this.reagentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Shots {
            get {
                return this.shotsField;
            }
            set {
                this.shotsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(1D)]
        public double ReagentFactor {
            get {
                return this.reagentFactorField;
            }
            set {
                this.reagentFactorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    public class CSpinOffProperties {
        
        private int rotorSpeedRPMField;
        
        private int timeSecondsField;
        
        public int RotorSpeedRPM {
            get {
                return this.rotorSpeedRPMField;
            }
            set {
                this.rotorSpeedRPMField = value;
            }
        }
        
        public int TimeSeconds {
            get {
                return this.timeSecondsField;
            }
            set {
                this.timeSecondsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    public class CSequencing {
        
        private int nucleotideIncorporationTimeSecondsField;
        
        private int minimumAcquisitionTimeField;
        
        private CHumidityControl humidityControlField;
        
        private CSequenceWashSequence sequenceWashSequenceField;
        
        private bool doubleAShotsField;

        public CSequencing() {
            this.doubleAShotsField = false;
        }
        
        public int NucleotideIncorporationTimeSeconds {
            get {
                return this.nucleotideIncorporationTimeSecondsField;
            }
            set {
                this.nucleotideIncorporationTimeSecondsField = value;
            }
        }
        
        public int MinimumAcquisitionTime {
            get {
                return this.minimumAcquisitionTimeField;
            }
            set {
                this.minimumAcquisitionTimeField = value;
            }
        }
        
        public CHumidityControl HumidityControl {
            get {
                return this.humidityControlField;
            }
            set {
                this.humidityControlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CSequenceWashSequence SequenceWashSequence {
            get {
                return this.sequenceWashSequenceField;
            }
            set {
                this.sequenceWashSequenceField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool DoubleAShots {
            get {
                return this.doubleAShotsField;
            }
            set {
                this.doubleAShotsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    public class CHumidityControl {
        
        private int fanOnTimeField;
        
        private int fanOffTimeField;
        
        private int lowerHumidityLimitField;
        
        private int upperHumidityLimitField;
        
        private bool evapRateControlField;
        
        public CHumidityControl() {
            this.fanOnTimeField = -1;
            this.fanOffTimeField = -1;
            this.lowerHumidityLimitField = -1;
            this.upperHumidityLimitField = -1;
            this.evapRateControlField = false;
        }
        
        public int FanOnTime {
            get {
                return this.fanOnTimeField;
            }
            set {
                this.fanOnTimeField = value;
            }
        }
        
        public int FanOffTime {
            get {
                return this.fanOffTimeField;
            }
            set {
                this.fanOffTimeField = value;
            }
        }
        
        public int LowerHumidityLimit {
            get {
                return this.lowerHumidityLimitField;
            }
            set {
                this.lowerHumidityLimitField = value;
            }
        }
        
        public int UpperHumidityLimit {
            get {
                return this.upperHumidityLimitField;
            }
            set {
                this.upperHumidityLimitField = value;
            }
        }
        
        public bool EvapRateControl {
            get {
                return this.evapRateControlField;
            }
            set {
                this.evapRateControlField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    public class CLoadESB {
        
        private System.Collections.Generic.List<CReagentDispense> eSBReagentsField;
        
        private int waitBeforeFirstNucleotideDispensationSecondsField;
        
        private bool doAutoGainField;
        
        private int targetBackgroundLevelField;
        
        private bool manualLoadField;
        
        private CHumidityControl humidityControlField;

        public CLoadESB() {
            this.eSBReagentsField = new System.Collections.Generic.List<CReagentDispense>();
            this.doAutoGainField = false;
            this.targetBackgroundLevelField = 10;
            this.manualLoadField = false;
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Reagent", IsNullable=false)]
        public System.Collections.Generic.List<CReagentDispense> ESBReagents {
            get {
                return this.eSBReagentsField;
            }
            set {
                this.eSBReagentsField = value;
            }
        }
        
        public int WaitBeforeFirstNucleotideDispensationSeconds {
            get {
                return this.waitBeforeFirstNucleotideDispensationSecondsField;
            }
            set {
                this.waitBeforeFirstNucleotideDispensationSecondsField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool DoAutoGain {
            get {
                return this.doAutoGainField;
            }
            set {
                this.doAutoGainField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(((int)(10)))]
        public int TargetBackgroundLevel {
            get {
                return this.targetBackgroundLevelField;
            }
            set {
                this.targetBackgroundLevelField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ManualLoad {
            get {
                return this.manualLoadField;
            }
            set {
                this.manualLoadField = value;
            }
        }
        
        public CHumidityControl HumidityControl {
            get {
                return this.humidityControlField;
            }
            set {
                this.humidityControlField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    public class CEnzymeSoak {
        
        private System.Collections.Generic.List<CReagentDispense> soakReagentsField;
        
        private int incubationTimeSecondsField;
        
        private CHumidityControl humidityControlField;
        
        private CWash removeReagentWashField;

        public CEnzymeSoak() {
            this.removeReagentWashField = new CWash();
            this.soakReagentsField = new System.Collections.Generic.List<CReagentDispense>();
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Reagent", IsNullable=false)]
        public System.Collections.Generic.List<CReagentDispense> SoakReagents {
            get {
                return this.soakReagentsField;
            }
            set {
                this.soakReagentsField = value;
            }
        }
        
        public int IncubationTimeSeconds {
            get {
                return this.incubationTimeSecondsField;
            }
            set {
                this.incubationTimeSecondsField = value;
            }
        }
        
        public CHumidityControl HumidityControl {
            get {
                return this.humidityControlField;
            }
            set {
                this.humidityControlField = value;
            }
        }
        
        public CWash RemoveReagentWash {
            get {
                return this.removeReagentWashField;
            }
            set {
                this.removeReagentWashField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    public class CPrimerAnnealing {
        
        private System.Collections.Generic.List<CReagentDispense> annealBufferReagentsField;
        
        private PrimerLoadingMethodST primerLoadingMethodField;
        
        private int autoLoadingShotsField;
        
        private CThermalSettings annealTemperatureSettingsField;
        
        private bool lidOpenField;
        
        private CHumidityControl humidityControlField;
        
        private CWash finalWashField;

        public CPrimerAnnealing() {
            this.annealTemperatureSettingsField = new CThermalSettings();
            this.annealBufferReagentsField = new System.Collections.Generic.List<CReagentDispense>();
            this.lidOpenField = true;
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Reagent", IsNullable=false)]
        public System.Collections.Generic.List<CReagentDispense> AnnealBufferReagents {
            get {
                return this.annealBufferReagentsField;
            }
            set {
                this.annealBufferReagentsField = value;
            }
        }
        
        public PrimerLoadingMethodST PrimerLoadingMethod {
            get {
                return this.primerLoadingMethodField;
            }
            set {
                this.primerLoadingMethodField = value;
            }
        }
        
        public int AutoLoadingShots {
            get {
                return this.autoLoadingShotsField;
            }
            set {
                this.autoLoadingShotsField = value;
            }
        }
        
        public CThermalSettings AnnealTemperatureSettings {
            get {
                return this.annealTemperatureSettingsField;
            }
            set {
                this.annealTemperatureSettingsField = value;
            }
        }
        
        public bool LidOpen {
            get {
                return this.lidOpenField;
            }
            set {
                this.lidOpenField = value;
            }
        }
        
        public CHumidityControl HumidityControl {
            get {
                return this.humidityControlField;
            }
            set {
                this.humidityControlField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    public class CThermalSettings {
        
        private decimal temperatureField;
        
        private int holdTimeSecondsField;
        
        private int maxHeaterRingHoldTimeField;
        
        private decimal heaterRingDropTemperatureField;
        
        private int maxCoolDownSecondsField;
        
        private decimal coolingCompleteTemperatureField;
        
        public decimal Temperature {
            get {
                return this.temperatureField;
            }
            set {
                this.temperatureField = value;
            }
        }
        
        public int HoldTimeSeconds {
            get {
                return this.holdTimeSecondsField;
            }
            set {
                this.holdTimeSecondsField = value;
            }
        }
        
        public int MaxHeaterRingHoldTime {
            get {
                return this.maxHeaterRingHoldTimeField;
            }
            set {
                this.maxHeaterRingHoldTimeField = value;
            }
        }
        
        public decimal HeaterRingDropTemperature {
            get {
                return this.heaterRingDropTemperatureField;
            }
            set {
                this.heaterRingDropTemperatureField = value;
            }
        }
        
        public int MaxCoolDownSeconds {
            get {
                return this.maxCoolDownSecondsField;
            }
            set {
                this.maxCoolDownSecondsField = value;
            }
        }
        
        public decimal CoolingCompleteTemperature {
            get {
                return this.coolingCompleteTemperatureField;
            }
            set {
                this.coolingCompleteTemperatureField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    public class CThermalDenaturation {
        
        private System.Collections.Generic.List<CReagentDispense> denaturationReagentsField;
        
        private CThermalSettings thermalDenaturationSettingsField;
        
        private CHumidityControl humidityControlField;
        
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Reagent", IsNullable=false)]
        public System.Collections.Generic.List<CReagentDispense> DenaturationReagents {
            get {
                return this.denaturationReagentsField;
            }
            set {
                this.denaturationReagentsField = value;
            }
        }
        
        public CThermalSettings ThermalDenaturationSettings {
            get {
                return this.thermalDenaturationSettingsField;
            }
            set {
                this.thermalDenaturationSettingsField = value;
            }
        }
        
        public CHumidityControl HumidityControl {
            get {
                return this.humidityControlField;
            }
            set {
                this.humidityControlField = value;
            }
        }
        
        public CSpinOffProperties SpinOff {
            get {
                return this.spinOffField;
            }
            set {
                this.spinOffField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Reagent", IsNullable=false)]
        public System.Collections.Generic.List<CReagentDispense> CoolDownReagents {
            get {
                return this.coolDownReagentsField;
            }
            set {
                this.coolDownReagentsField = value;
            }
        }
        
        public CWash FinalWash {
            get {
                return this.finalWashField;
            }
            set {
                this.finalWashField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    public class CChemicalDenaturation {
        
        private System.Collections.Generic.List<CReagentDispense> denaturationReagentsField;
        
        private int incubationTimeSecondsField;
        
        private CHumidityControl humidityControlField;
        
        private CWash supernatantRemovalWashField;

        public CChemicalDenaturation() {
            this.supernatantRemovalWashField = new CWash();
            this.denaturationReagentsField = new System.Collections.Generic.List<CReagentDispense>();
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Reagent", IsNullable=false)]
        public System.Collections.Generic.List<CReagentDispense> DenaturationReagents {
            get {
                return this.denaturationReagentsField;
            }
            set {
                this.denaturationReagentsField = value;
            }
        }
        
        public int IncubationTimeSeconds {
            get {
                return this.incubationTimeSecondsField;
            }
            set {
                this.incubationTimeSecondsField = value;
            }
        }
        
        public CHumidityControl HumidityControl {
            get {
                return this.humidityControlField;
            }
            set {
                this.humidityControlField = value;
            }
        }
        
        public CWash SupernatantRemovalWash {
            get {
                return this.supernatantRemovalWashField;
            }
            set {
                this.supernatantRemovalWashField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    public class CTemplateBinding {
        
        private System.Collections.Generic.List<CReagentDispense> bindingReagentsField;
        
        private System.Nullable<int> heaterContactTimeSecondsField;
        
        private System.Nullable<decimal> heaterContactTemperatureField;
        
        private System.Nullable<int> heaterSpinTimeSecondsField;
        
        private System.Nullable<decimal> heaterSpinTemperatureField;
        
        private bool lidOpenField;
        
        private CHumidityControl humidityControlField;
        
        private System.Nullable<int> rotorVibrationLevelField;
        
        private int incubationTimeSecondsField;
        
        private CWash supernatantRemovalWashField;

        public CTemplateBinding() {
            this.supernatantRemovalWashField = new CWash();
            this.bindingReagentsField = new System.Collections.Generic.List<CReagentDispense>();
            this.lidOpenField = true;
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Reagent", IsNullable=false)]
        public System.Collections.Generic.List<CReagentDispense> BindingReagents {
            get {
                return this.bindingReagentsField;
            }
            set {
                this.bindingReagentsField = value;
            }
        }
        
        public System.Nullable<int> HeaterContactTimeSeconds {
            get {
                return this.heaterContactTimeSecondsField;
            }
            set {
                this.heaterContactTimeSecondsField = value;
            }
        }
        
        public System.Nullable<decimal> HeaterContactTemperature {
            get {
                return this.heaterContactTemperatureField;
            }
            set {
                this.heaterContactTemperatureField = value;
            }
        }
        
        public System.Nullable<int> HeaterSpinTimeSeconds {
            get {
                return this.heaterSpinTimeSecondsField;
            }
            set {
                this.heaterSpinTimeSecondsField = value;
            }
        }
        
        public System.Nullable<decimal> HeaterSpinTemperature {
            get {
                return this.heaterSpinTemperatureField;
            }
            set {
                this.heaterSpinTemperatureField = value;
            }
        }
        
        public bool LidOpen {
            get {
                return this.lidOpenField;
            }
            set {
                this.lidOpenField = value;
            }
        }
        
        public CHumidityControl HumidityControl {
            get {
                return this.humidityControlField;
            }
            set {
                this.humidityControlField = value;
            }
        }
        
        public System.Nullable<int> RotorVibrationLevel {
            get {
                return this.rotorVibrationLevelField;
            }
            set {
                this.rotorVibrationLevelField = value;
            }
        }
        
        public int IncubationTimeSeconds {
            get {
                return this.incubationTimeSecondsField;
            }
            set {
                this.incubationTimeSecondsField = value;
            }
        }
        
        public CWash SupernatantRemovalWash {
            get {
                return this.supernatantRemovalWashField;
            }
            set {
                this.supernatantRemovalWashField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    public class CAssayPrimer {
        
        private string nameField;
        
        private string primerNameField;

        [System.Xml.Serialization.XmlAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute()]
        public string PrimerName {
            get {
                return this.primerNameField;
            }
            set {
                this.primerNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    public class CInjectorContents {
        
        private int cartridgeNumberField;
        
        private int injectorNumberField;
        
        private string substanceField;
        
        private bool isPrimerField;
        
        private int shotSizeField;

        [System.Xml.Serialization.XmlAttribute()]
        public int CartridgeNumber {
            get {
                return this.cartridgeNumberField;
            }
            set {
                this.cartridgeNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute()]
        public int InjectorNumber {
            get {
                return this.injectorNumberField;
            }
            set {
                this.injectorNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute()]
        public string Substance {
            get {
                return this.substanceField;
            }
            set {
                this.substanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute()]
        public bool IsPrimer {
            get {
                return this.isPrimerField;
            }
            set {
                this.isPrimerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute()]
        public int ShotSize {
            get {
                return this.shotSizeField;
            }
            set {
                this.shotSizeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=true)]
    public class CReagentList {
        
        private System.Collections.Generic.List<CReagentDispense> reagentField;
        
        public CReagentList() {
            this.reagentField = new System.Collections.Generic.List<CReagentDispense>();
        }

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
