namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System.Xml;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_1.xsd", IsNullable=true)]
    public class CCalibrationPoint {
        
        private int sensorField;
        
        private int actualField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Sensor {
            get {
                return this.sensorField;
            }
            set {
                this.sensorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Actual {
            get {
                return this.actualField;
            }
            set {
                this.actualField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_1.xsd", IsNullable=true)]
    public class CPyro4HeaterCalibration {
        
        private System.Collections.Generic.List<CCalibrationPoint> calibrationPointField;
        
        public CPyro4HeaterCalibration() {
            this.calibrationPointField = new System.Collections.Generic.List<CCalibrationPoint>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CalibrationPoint", Order=0)]
        public System.Collections.Generic.List<CCalibrationPoint> CalibrationPoint {
            get {
                return this.calibrationPointField;
            }
            set {
                this.calibrationPointField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_1.xsd", IsNullable=true)]
    public class CPyro4RotorCalibration {
        
        private int offsetTrimPMTField;
        
        private int offsetTrimInjectorField;
        
        private int offsetDiscAlignmentTrimField;
        
        private int offsetVibrationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int OffsetTrimPMT {
            get {
                return this.offsetTrimPMTField;
            }
            set {
                this.offsetTrimPMTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int OffsetTrimInjector {
            get {
                return this.offsetTrimInjectorField;
            }
            set {
                this.offsetTrimInjectorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int OffsetDiscAlignmentTrim {
            get {
                return this.offsetDiscAlignmentTrimField;
            }
            set {
                this.offsetDiscAlignmentTrimField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int OffsetVibration {
            get {
                return this.offsetVibrationField;
            }
            set {
                this.offsetVibrationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_1.xsd", IsNullable=true)]
    public class CPyro4InjectorCalibrationInfo {
        
        private int injectorNumberField;
        
        private int onTimeField;
        
        private int volumeField;
        
        private int pressureField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int InjectorNumber {
            get {
                return this.injectorNumberField;
            }
            set {
                this.injectorNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int OnTime {
            get {
                return this.onTimeField;
            }
            set {
                this.onTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Pressure {
            get {
                return this.pressureField;
            }
            set {
                this.pressureField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_1.xsd", IsNullable=true)]
    public class CPyro4CartridgeCalibrationInfo {
        
        private System.Collections.Generic.List<CPyro4InjectorCalibrationInfo> calibrationPointField;
        
        private int numberField;
        
        private int idField;
        
        private string serialNumberField;
        
        private int calibrationPressureField;
        
        public CPyro4CartridgeCalibrationInfo() {
            this.calibrationPointField = new System.Collections.Generic.List<CPyro4InjectorCalibrationInfo>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CalibrationPoint", Order=0)]
        public System.Collections.Generic.List<CPyro4InjectorCalibrationInfo> CalibrationPoint {
            get {
                return this.calibrationPointField;
            }
            set {
                this.calibrationPointField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SerialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int CalibrationPressure {
            get {
                return this.calibrationPressureField;
            }
            set {
                this.calibrationPressureField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_1.xsd", IsNullable=true)]
    public class CPyro4Calibration {
        
        private System.Collections.Generic.List<CPyro4CartridgeCalibrationInfo> cartridgeField;
        
        private CPyro4RotorCalibration rotorField;
        
        private CPyro4HeaterCalibration heaterField;
        
        private CPyro4PressureCalibration pressureField;
        
        private CPyro4PMTCalibration pMTField;
        
        private string calibrationDataField;
        
        public CPyro4Calibration() {
            this.pMTField = new CPyro4PMTCalibration();
            this.cartridgeField = new System.Collections.Generic.List<CPyro4CartridgeCalibrationInfo>();
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Cartridge", IsNullable=false)]
        public System.Collections.Generic.List<CPyro4CartridgeCalibrationInfo> Cartridge {
            get {
                return this.cartridgeField;
            }
            set {
                this.cartridgeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CPyro4RotorCalibration Rotor {
            get {
                return this.rotorField;
            }
            set {
                this.rotorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public CPyro4HeaterCalibration Heater {
            get {
                return this.heaterField;
            }
            set {
                this.heaterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public CPyro4PressureCalibration Pressure {
            get {
                return this.pressureField;
            }
            set {
                this.pressureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public CPyro4PMTCalibration PMT {
            get {
                return this.pMTField;
            }
            set {
                this.pMTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string CalibrationData {
            get {
                return this.calibrationDataField;
            }
            set {
                this.calibrationDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_1.xsd", IsNullable=true)]
    public class CPyro4CartridgeCalibration {
        
        private System.Collections.Generic.List<CPyro4CartridgeCalibrationInfo> cartridgeField;
        
        public CPyro4CartridgeCalibration() {
            this.cartridgeField = new System.Collections.Generic.List<CPyro4CartridgeCalibrationInfo>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Cartridge", Order=0)]
        public System.Collections.Generic.List<CPyro4CartridgeCalibrationInfo> Cartridge {
            get {
                return this.cartridgeField;
            }
            set {
                this.cartridgeField = value;
            }
        }
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class DispensationCollection : ArrayList {
        public Dispensation Add(Dispensation obj) {
            base.Add((object) obj);
            return obj;
        }
        
        public Dispensation Add() {
            return this.Add(new Dispensation());
        }
        
        public void Insert(int index, Dispensation obj) {
            base.Insert(index, (object) obj);
        }
        
        public void Remove(Dispensation obj) {
            base.Remove((object) obj);
        }
        
        public new Dispensation this[int index] {
            get {
                return (Dispensation) base[index];
            }
            set {
                base[index] = value;
            }
        }
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class CAssayPrimerCollection : ArrayList {
        public CAssayPrimer Add(CAssayPrimer obj) {
            base.Add((object) obj);
            return obj;
        }
        
        public CAssayPrimer Add() {
            return this.Add(new CAssayPrimer());
        }
        
        public void Insert(int index, CAssayPrimer obj) {
            base.Insert(index, (object) obj);
        }
        
        public void Remove(CAssayPrimer obj) {
            base.Remove((object) obj);
        }
        
        public new CAssayPrimer this[int index] {
            get {
                return (CAssayPrimer) base[index];
            }
            set {
                base[index] = value;
            }
        }
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class CWellDataCollection : ArrayList {
        public CWellData Add(CWellData obj) {
            base.Add((object) obj);
            return obj;
        }
        
        public CWellData Add() {
            return this.Add(new CWellData());
        }
        
        public void Insert(int index, CWellData obj) {
            base.Insert(index, (object) obj);
        }
        
        public void Remove(CWellData obj) {
            base.Remove((object) obj);
        }
        
        public new CWellData this[int index] {
            get {
                return (CWellData) base[index];
            }
            set {
                base[index] = value;
            }
        }
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class CWellAnalysisSetupCollection : ArrayList {
        public CWellAnalysisSetup Add(CWellAnalysisSetup obj) {
            base.Add((object) obj);
            return obj;
        }
        
        public CWellAnalysisSetup Add() {
            return this.Add(new CWellAnalysisSetup());
        }
        
        public void Insert(int index, CWellAnalysisSetup obj) {
            base.Insert(index, (object) obj);
        }
        
        public void Remove(CWellAnalysisSetup obj) {
            base.Remove((object) obj);
        }
        
        public new CWellAnalysisSetup this[int index] {
            get {
                return (CWellAnalysisSetup) base[index];
            }
            set {
                base[index] = value;
            }
        }
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class RunEventCollection : ArrayList {
        public RunEvent Add(RunEvent obj) {
            base.Add((object) obj);
            return obj;
        }
        
        public RunEvent Add() {
            return this.Add(new RunEvent());
        }
        
        public void Insert(int index, RunEvent obj) {
            base.Insert(index, (object) obj);
        }
        
        public void Remove(RunEvent obj) {
            base.Remove((object) obj);
        }
        
        public new RunEvent this[int index] {
            get {
                return (RunEvent) base[index];
            }
            set {
                base[index] = value;
            }
        }
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class ReagentDispensationCollection : ArrayList {
        public ReagentDispensation Add(ReagentDispensation obj) {
            base.Add((object) obj);
            return obj;
        }
        
        public ReagentDispensation Add() {
            return this.Add(new ReagentDispensation());
        }
        
        public void Insert(int index, ReagentDispensation obj) {
            base.Insert(index, (object) obj);
        }
        
        public void Remove(ReagentDispensation obj) {
            base.Remove((object) obj);
        }
        
        public new ReagentDispensation this[int index] {
            get {
                return (ReagentDispensation) base[index];
            }
            set {
                base[index] = value;
            }
        }
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class CWellSetupCollection : ArrayList {
        public CWellSetup Add(CWellSetup obj) {
            base.Add((object) obj);
            return obj;
        }
        
        public CWellSetup Add() {
            return this.Add(new CWellSetup());
        }
        
        public void Insert(int index, CWellSetup obj) {
            base.Insert(index, (object) obj);
        }
        
        public void Remove(CWellSetup obj) {
            base.Remove((object) obj);
        }
        
        public new CWellSetup this[int index] {
            get {
                return (CWellSetup) base[index];
            }
            set {
                base[index] = value;
            }
        }
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class CPyro4CartridgeCalibrationInfoCollection : ArrayList {
        public CPyro4CartridgeCalibrationInfo Add(CPyro4CartridgeCalibrationInfo obj) {
            base.Add((object) obj);
            return obj;
        }
        
        public CPyro4CartridgeCalibrationInfo Add() {
            return this.Add(new CPyro4CartridgeCalibrationInfo());
        }
        
        public void Insert(int index, CPyro4CartridgeCalibrationInfo obj) {
            base.Insert(index, (object) obj);
        }
        
        public void Remove(CPyro4CartridgeCalibrationInfo obj) {
            base.Remove((object) obj);
        }
        
        public new CPyro4CartridgeCalibrationInfo this[int index] {
            get {
                return (CPyro4CartridgeCalibrationInfo) base[index];
            }
            set {
                base[index] = value;
            }
        }
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class CurrentWellAnalysisSetupCollection : ArrayList {
        public CurrentWellAnalysisSetup Add(CurrentWellAnalysisSetup obj) {
            base.Add((object) obj);
            return obj;
        }
        
        public CurrentWellAnalysisSetup Add() {
            return this.Add(new CurrentWellAnalysisSetup());
        }
        
        public void Insert(int index, CurrentWellAnalysisSetup obj) {
            base.Insert(index, (object) obj);
        }
        
        public void Remove(CurrentWellAnalysisSetup obj) {
            base.Remove((object) obj);
        }
        
        public new CurrentWellAnalysisSetup this[int index] {
            get {
                return (CurrentWellAnalysisSetup) base[index];
            }
            set {
                base[index] = value;
            }
        }
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class WellAnalysisMethodResultsCollection : ArrayList {
        public WellAnalysisMethodResults Add(WellAnalysisMethodResults obj) {
            base.Add((object) obj);
            return obj;
        }
        
        public WellAnalysisMethodResults Add() {
            return this.Add(new WellAnalysisMethodResults());
        }
        
        public void Insert(int index, WellAnalysisMethodResults obj) {
            base.Insert(index, (object) obj);
        }
        
        public void Remove(WellAnalysisMethodResults obj) {
            base.Remove((object) obj);
        }
        
        public new WellAnalysisMethodResults this[int index] {
            get {
                return (WellAnalysisMethodResults) base[index];
            }
            set {
                base[index] = value;
            }
        }
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class CWellAnalysisMethodResultCollection : ArrayList {
        public CWellAnalysisMethodResult Add(CWellAnalysisMethodResult obj) {
            base.Add((object) obj);
            return obj;
        }
        
        public CWellAnalysisMethodResult Add() {
            return this.Add(new CWellAnalysisMethodResult());
        }
        
        public void Insert(int index, CWellAnalysisMethodResult obj) {
            base.Insert(index, (object) obj);
        }
        
        public void Remove(CWellAnalysisMethodResult obj) {
            base.Remove((object) obj);
        }
        
        public new CWellAnalysisMethodResult this[int index] {
            get {
                return (CWellAnalysisMethodResult) base[index];
            }
            set {
                base[index] = value;
            }
        }
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class CInjectorContentsCollection : ArrayList {
        public CInjectorContents Add(CInjectorContents obj) {
            base.Add((object) obj);
            return obj;
        }
        
        public CInjectorContents Add() {
            return this.Add(new CInjectorContents());
        }
        
        public void Insert(int index, CInjectorContents obj) {
            base.Insert(index, (object) obj);
        }
        
        public void Remove(CInjectorContents obj) {
            base.Remove((object) obj);
        }
        
        public new CInjectorContents this[int index] {
            get {
                return (CInjectorContents) base[index];
            }
            set {
                base[index] = value;
            }
        }
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class CComponentCollection : ArrayList {
        public CComponent Add(CComponent obj) {
            base.Add((object) obj);
            return obj;
        }
        
        public CComponent Add() {
            return this.Add(new CComponent());
        }
        
        public void Insert(int index, CComponent obj) {
            base.Insert(index, (object) obj);
        }
        
        public void Remove(CComponent obj) {
            base.Remove((object) obj);
        }
        
        public new CComponent this[int index] {
            get {
                return (CComponent) base[index];
            }
            set {
                base[index] = value;
            }
        }
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class CReagentDispenseCollection : ArrayList {
        public CReagentDispense Add(CReagentDispense obj) {
            base.Add((object) obj);
            return obj;
        }
        
        public CReagentDispense Add() {
            return this.Add(new CReagentDispense());
        }
        
        public void Insert(int index, CReagentDispense obj) {
            base.Insert(index, (object) obj);
        }
        
        public void Remove(CReagentDispense obj) {
            base.Remove((object) obj);
        }
        
        public new CReagentDispense this[int index] {
            get {
                return (CReagentDispense) base[index];
            }
            set {
                base[index] = value;
            }
        }
    }
}
