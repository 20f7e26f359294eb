#pragma warning disable 1591
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CSample", Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable()]
    public class CSample {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", DataType="string")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Name;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedDate", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __CreatedDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __CreatedDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedBy", DataType="string")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __CreatedBy;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="string", ElementName="Note", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Note;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Name {
            get {
                return this.__Name;
            }
            set {
                this.__Name = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime CreatedDate {
            get {
                return this.__CreatedDate;
            }
            set {
                this.__CreatedDate = value;
                this.__CreatedDateSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime CreatedDateUtc {
            get {
                return this.__CreatedDate.ToUniversalTime();
            }
            set {
                this.__CreatedDate = value.ToLocalTime();
                this.__CreatedDateSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string CreatedBy {
            get {
                return this.__CreatedBy;
            }
            set {
                this.__CreatedBy = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Note {
            get {
                return this.__Note;
            }
            set {
                this.__Note = value;
            }
        }
        
        public CSample() {
            this.__CreatedDate = System.DateTime.Now;
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="C48WellDiscLayout", Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable()]
    public class C48WellDiscLayout {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Wells", DataType="int")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __Wells;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __WellsSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Rows", DataType="int")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __Rows;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __RowsSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Columns", DataType="int")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __Columns;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __ColumnsSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="WasteWellIndexes")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __WasteWellIndexes;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Wells {
            get {
                return this.__Wells;
            }
            set {
                this.__Wells = value;
                this.__WellsSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Rows {
            get {
                return this.__Rows;
            }
            set {
                this.__Rows = value;
                this.__RowsSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Columns {
            get {
                return this.__Columns;
            }
            set {
                this.__Columns = value;
                this.__ColumnsSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string WasteWellIndexes {
            get {
                return this.__WasteWellIndexes;
            }
            set {
                this.__WasteWellIndexes = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="C96WellDiscLayout", Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable()]
    public class C96WellDiscLayout {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Wells", DataType="int")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __Wells;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __WellsSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Rows", DataType="int")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __Rows;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __RowsSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Columns", DataType="int")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __Columns;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __ColumnsSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="WasteWellIndexes")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __WasteWellIndexes;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Wells {
            get {
                return this.__Wells;
            }
            set {
                this.__Wells = value;
                this.__WellsSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Rows {
            get {
                return this.__Rows;
            }
            set {
                this.__Rows = value;
                this.__RowsSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Columns {
            get {
                return this.__Columns;
            }
            set {
                this.__Columns = value;
                this.__ColumnsSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string WasteWellIndexes {
            get {
                return this.__WasteWellIndexes;
            }
            set {
                this.__WasteWellIndexes = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CRun", Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable()]
    public class CRun {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", DataType="string")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Name;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedBy", DataType="string")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __CreatedBy;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedDate", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __CreatedDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __CreatedDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Status")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public RunStatusST __Status;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __StatusSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Type", DataType="string")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Type;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="AssayType", DataType="string")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __AssayType;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="RunType", DataType="string")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __RunType;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CRunInfo), ElementName="RunInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public CRunInfo __RunInfo;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CRunSetup), ElementName="RunSetup", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public CRunSetup __RunSetup;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CRunAnalysis), ElementName="RunAnalysis", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public CRunAnalysis __RunAnalysis;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CRunData), ElementName="RunData", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public CRunData __RunData;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="string", ElementName="Note", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Note;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CPlateLayout), ElementName="PlateLayout", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public CPlateLayout __PlateLayout;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Name {
            get {
                return this.__Name;
            }
            set {
                this.__Name = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string CreatedBy {
            get {
                return this.__CreatedBy;
            }
            set {
                this.__CreatedBy = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime CreatedDate {
            get {
                return this.__CreatedDate;
            }
            set {
                this.__CreatedDate = value;
                this.__CreatedDateSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime CreatedDateUtc {
            get {
                return this.__CreatedDate.ToUniversalTime();
            }
            set {
                this.__CreatedDate = value.ToLocalTime();
                this.__CreatedDateSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RunStatusST Status {
            get {
                return this.__Status;
            }
            set {
                this.__Status = value;
                this.__StatusSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Type {
            get {
                return this.__Type;
            }
            set {
                this.__Type = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string AssayType {
            get {
                return this.__AssayType;
            }
            set {
                this.__AssayType = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string RunType {
            get {
                return this.__RunType;
            }
            set {
                this.__RunType = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CRunInfo RunInfo {
            get {
                if ((this.__RunInfo == null)) {
                    this.__RunInfo = new CRunInfo();
                }
                return this.__RunInfo;
            }
            set {
                this.__RunInfo = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CRunSetup RunSetup {
            get {
                if ((this.__RunSetup == null)) {
                    this.__RunSetup = new CRunSetup();
                }
                return this.__RunSetup;
            }
            set {
                this.__RunSetup = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CRunAnalysis RunAnalysis {
            get {
                if ((this.__RunAnalysis == null)) {
                    this.__RunAnalysis = new CRunAnalysis();
                }
                return this.__RunAnalysis;
            }
            set {
                this.__RunAnalysis = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CRunData RunData {
            get {
                if ((this.__RunData == null)) {
                    this.__RunData = new CRunData();
                }
                return this.__RunData;
            }
            set {
                this.__RunData = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Note {
            get {
                return this.__Note;
            }
            set {
                this.__Note = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CPlateLayout PlateLayout {
            get {
                if ((this.__PlateLayout == null)) {
                    this.__PlateLayout = new CPlateLayout();
                }
                return this.__PlateLayout;
            }
            set {
                this.__PlateLayout = value;
            }
        }
        
        public CRun() {
            this.__CreatedDate = System.DateTime.Now;
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CWellSetup", Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable()]
    public class CWellSetup {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedDate", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __CreatedDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __CreatedDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", DataType="string")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Name;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="WellNr", DataType="string")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __WellNr;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="DispensationOrder", DataType="string")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __DispensationOrder;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="MultiShotDispensationOrder", DataType="string")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __MultiShotDispensationOrder;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedBy", DataType="string")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __CreatedBy;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="AlteredAfterUsedToRun", DataType="boolean")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __AlteredAfterUsedToRun;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __AlteredAfterUsedToRunSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Type", DataType="string")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Type;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="AssayType", DataType="string")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __AssayType;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="SubType", DataType="string")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __SubType;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Locked", DataType="boolean")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __Locked;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __LockedSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="string", ElementName="Note", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Note;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CWellSetupSequenceSteps), ElementName="SequenceSteps", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public CWellSetupSequenceSteps __SequenceSteps;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(WellAnalysisSetups), ElementName="WellAnalysisSetups", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public WellAnalysisSetups __WellAnalysisSetups;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime CreatedDate {
            get {
                return this.__CreatedDate;
            }
            set {
                this.__CreatedDate = value;
                this.__CreatedDateSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime CreatedDateUtc {
            get {
                return this.__CreatedDate.ToUniversalTime();
            }
            set {
                this.__CreatedDate = value.ToLocalTime();
                this.__CreatedDateSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Name {
            get {
                return this.__Name;
            }
            set {
                this.__Name = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string WellNr {
            get {
                return this.__WellNr;
            }
            set {
                this.__WellNr = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string DispensationOrder {
            get {
                return this.__DispensationOrder;
            }
            set {
                this.__DispensationOrder = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string MultiShotDispensationOrder {
            get {
                return this.__MultiShotDispensationOrder;
            }
            set {
                this.__MultiShotDispensationOrder = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string CreatedBy {
            get {
                return this.__CreatedBy;
            }
            set {
                this.__CreatedBy = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlteredAfterUsedToRun {
            get {
                return this.__AlteredAfterUsedToRun;
            }
            set {
                this.__AlteredAfterUsedToRun = value;
                this.__AlteredAfterUsedToRunSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Type {
            get {
                return this.__Type;
            }
            set {
                this.__Type = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string AssayType {
            get {
                return this.__AssayType;
            }
            set {
                this.__AssayType = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string SubType {
            get {
                return this.__SubType;
            }
            set {
                this.__SubType = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Locked {
            get {
                return this.__Locked;
            }
            set {
                this.__Locked = value;
                this.__LockedSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Note {
            get {
                return this.__Note;
            }
            set {
                this.__Note = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CWellSetupSequenceSteps SequenceSteps {
            get {
                if ((this.__SequenceSteps == null)) {
                    this.__SequenceSteps = new CWellSetupSequenceSteps();
                }
                return this.__SequenceSteps;
            }
            set {
                this.__SequenceSteps = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public WellAnalysisSetups WellAnalysisSetups {
            get {
                if ((this.__WellAnalysisSetups == null)) {
                    this.__WellAnalysisSetups = new WellAnalysisSetups();
                }
                return this.__WellAnalysisSetups;
            }
            set {
                this.__WellAnalysisSetups = value;
            }
        }
        
        public CWellSetup() {
            this.__CreatedDate = System.DateTime.Now;
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WellAnalysisSetups", Namespace="PyroSmartDO_1_2.xsd")]
    [Serializable()]
    public class WellAnalysisSetups {
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CWellAnalysisSetup), ElementName="WellAnalysisSetup", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public CWellAnalysisSetupCollection __WellAnalysisSetupCollection;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CWellAnalysisSetup), ElementName="UserWellAnalysisSetup", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public CWellAnalysisSetupCollection __UserWellAnalysisSetupCollection;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CWellAnalysisSetupCollection WellAnalysisSetupCollection {
            get {
                if ((this.__WellAnalysisSetupCollection == null)) {
                    this.__WellAnalysisSetupCollection = new CWellAnalysisSetupCollection();
                }
                return this.__WellAnalysisSetupCollection;
            }
            set {
                this.__WellAnalysisSetupCollection = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CWellAnalysisSetupCollection UserWellAnalysisSetupCollection {
            get {
                if ((this.__UserWellAnalysisSetupCollection == null)) {
                    this.__UserWellAnalysisSetupCollection = new CWellAnalysisSetupCollection();
                }
                return this.__UserWellAnalysisSetupCollection;
            }
            set {
                this.__UserWellAnalysisSetupCollection = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="C96WellPlateLayout", Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable()]
    public class C96WellPlateLayout {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Rows", DataType="int")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __Rows;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __RowsSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Columns", DataType="int")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __Columns;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __ColumnsSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Rows {
            get {
                return this.__Rows;
            }
            set {
                this.__Rows = value;
                this.__RowsSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Columns {
            get {
                return this.__Columns;
            }
            set {
                this.__Columns = value;
                this.__ColumnsSpecified = true;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="C24WellPlateLayout", Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable()]
    public class C24WellPlateLayout {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Rows", DataType="int")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __Rows;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __RowsSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Columns", DataType="int")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __Columns;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __ColumnsSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Rows {
            get {
                return this.__Rows;
            }
            set {
                this.__Rows = value;
                this.__RowsSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Columns {
            get {
                return this.__Columns;
            }
            set {
                this.__Columns = value;
                this.__ColumnsSpecified = true;
            }
        }
    }
}
#pragma warning restore 1591
