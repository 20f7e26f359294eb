/*
 * Maps the GT_1_0 XML analysis document onto classes that XmlSerializer reads and writes, with
 * GTAnalysis as the root. GTAnalysis holds a CGT_1_0 element, and that element holds the regions
 * found in a well, the S2A setup with its polymorphisms and alleles, and the analysis parameters.
 * Each XML attribute or element is stored in a public double-underscore field that the serializer
 * uses. A matching XmlIgnore property is the API for code. Property getters for child objects
 * create them on first read. Setters for value-type attributes also set a companion Specified
 * flag, and that flag decides whether the attribute is written.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace PririRa.DataLayer.Analysis.GT_1_0
{
	// GT_1_0 analysis data (namespace "GT_1_0"), stored in a run file as a well analysis result or setup.
	// No file held these classes; written from their users, the GT business-layer wrappers in 003,
	// with only the members those use. The collections stand in GT_1_0.cs.

	[Serializable]
	[XmlRoot("GTAnalysis", Namespace="GT_1_0", IsNullable=false)]
	public class GTAnalysis
	{
		/// <summary>
		/// XmlSerializer only maps public fields and properties, so the backing field has to be
		/// public. EditorBrowsable(Advanced) only hides it from code completion; the serializer
		/// still reads and writes it as the GT_1_0 child element of the root.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlElement("GT_1_0", Namespace="GT_1_0")] public CGT_1_0 __GT_1_0;
		/// <summary>
		/// The getter never returns null: on first read it stores a new empty CGT_1_0 in the field.
		/// After that, serializing writes an empty GT_1_0 element even if nothing was filled in. To
		/// find out whether the element was present in a loaded file, test __GT_1_0 directly,
		/// because reading the property would create it.
		/// </summary>
		[XmlIgnore] public CGT_1_0 GT_1_0 { get { if (__GT_1_0 == null) __GT_1_0 = new CGT_1_0(); return __GT_1_0; } set { __GT_1_0 = value; } }
	}

	/// <summary>
	/// Content of the GT_1_0 element: one Note attribute and the Regions, S2A and Parameters child
	/// elements. Each child is lazily created by its property in the same way as the root's GT_1_0.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="CGT_1_0", Namespace="GT_1_0")]
	public class CGT_1_0
	{
		/// <summary>
		/// Reference-type attributes such as this string need no Specified flag. A null value omits
		/// the attribute, while an empty string is written as Note="". After loading, a missing
		/// attribute leaves the field null.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("Note")] public string __Note;
		[XmlIgnore] public string Note { get { return __Note; } set { __Note = value; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlElement("Regions", Namespace="GT_1_0")] public CRegions __Regions;
		[XmlIgnore] public CRegions Regions { get { if (__Regions == null) __Regions = new CRegions(); return __Regions; } set { __Regions = value; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlElement("S2A", Namespace="GT_1_0")] public CS2A __S2A;
		[XmlIgnore] public CS2A S2A { get { if (__S2A == null) __S2A = new CS2A(); return __S2A; } set { __S2A = value; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlElement("Parameters", Namespace="GT_1_0")] public CParameters __Parameters;
		[XmlIgnore] public CParameters Parameters { get { if (__Parameters == null) __Parameters = new CParameters(); return __Parameters; } set { __Parameters = value; } }
	}

	/// <summary>
	/// Regions element of a result. It carries pattern and dispensation-order text plus counts and
	/// an overall quality as attributes. Beneath it sit one Warnings element and any number of
	/// ConstantRegion and VariableRegion elements.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="CRegions", Namespace="GT_1_0")]
	public class CRegions
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("Pattern")] public string __Pattern;
		[XmlIgnore] public string Pattern { get { return __Pattern; } set { __Pattern = value; } }
		/// <summary>
		/// XmlSerializer treats a bool member named like this one plus "Specified" as the switch
		/// for writing it. When the flag is false, CopyNumber is left out of the output. On load,
		/// the flag becomes true only if the attribute was present.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("CopyNumber")] public int __CopyNumber;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __CopyNumberSpecified;
		/// <summary>
		/// Setting through the property always raises the flag. For example, CopyNumber = 0 writes
		/// CopyNumber="0", whereas a fresh object with no assignment writes no CopyNumber at all.
		/// Writing __CopyNumber directly leaves the flag as it was, so the value can silently stay
		/// unwritten.
		/// </summary>
		[XmlIgnore] public int CopyNumber { get { return __CopyNumber; } set { __CopyNumber = value; __CopyNumberSpecified = true; } }
		/// <summary>
		/// When the attribute is absent, the enum field keeps its default, the first member
		/// Unknown, and __OverallQualitySpecified stays false. The flag is the only way to tell a
		/// stored Unknown from a missing attribute.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("OverallQuality")] public STResultQuality __OverallQuality;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __OverallQualitySpecified;
		[XmlIgnore] public STResultQuality OverallQuality { get { return __OverallQuality; } set { __OverallQuality = value; __OverallQualitySpecified = true; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("DispensationOrder")] public string __DispensationOrder;
		[XmlIgnore] public string DispensationOrder { get { return __DispensationOrder; } set { __DispensationOrder = value; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("MultiShotDispensationOrder")] public string __MultiShotDispensationOrder;
		[XmlIgnore] public string MultiShotDispensationOrder { get { return __MultiShotDispensationOrder; } set { __MultiShotDispensationOrder = value; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("AnalyzableDispensationOrderLength")] public int __AnalyzableDispensationOrderLength;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __AnalyzableDispensationOrderLengthSpecified;
		[XmlIgnore] public int AnalyzableDispensationOrderLength { get { return __AnalyzableDispensationOrderLength; } set { __AnalyzableDispensationOrderLength = value; __AnalyzableDispensationOrderLengthSpecified = true; } }
		/// <summary>
		/// Holds the region-level warnings inside a single Warnings wrapper element. The individual
		/// Warning items sit under that wrapper, not directly under Regions.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlElement("Warnings", Namespace="GT_1_0")] public CRegionsWarnings __Warnings;
		[XmlIgnore] public CRegionsWarnings Warnings { get { if (__Warnings == null) __Warnings = new CRegionsWarnings(); return __Warnings; } set { __Warnings = value; } }
		/// <summary>
		/// An XmlElement attribute on a collection field makes each item a direct ConstantRegion
		/// child of Regions, with no wrapper element. Each item is read as a CRegion.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlElement(Type=typeof(CRegion), ElementName="ConstantRegion", Namespace="GT_1_0")] public CRegionCollection __ConstantRegionCollection;
		[XmlIgnore] public CRegionCollection ConstantRegionCollection { get { if (__ConstantRegionCollection == null) __ConstantRegionCollection = new CRegionCollection(); return __ConstantRegionCollection; } set { __ConstantRegionCollection = value; } }
		/// <summary>
		/// Variable regions are written as sibling VariableRegion elements next to the
		/// ConstantRegion ones. Each is read as a CVariableRegion, so it also carries the CRegion
		/// attributes.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlElement(Type=typeof(CVariableRegion), ElementName="VariableRegion", Namespace="GT_1_0")] public CVariableRegionCollection __VariableRegionCollection;
		[XmlIgnore] public CVariableRegionCollection VariableRegionCollection { get { if (__VariableRegionCollection == null) __VariableRegionCollection = new CVariableRegionCollection(); return __VariableRegionCollection; } set { __VariableRegionCollection = value; } }
	}

	/// <summary>
	/// Produces the same XML shape as the Warnings class further down: a Warnings element
	/// containing Warning children. It is a separate type used under Regions, and only this one
	/// exposes Count.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="CRegionsWarnings", Namespace="GT_1_0")]
	public class CRegionsWarnings
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlElement(Type=typeof(CWarning), ElementName="Warning", Namespace="GT_1_0")] public CWarningCollection __WarningCollection;
		[XmlIgnore] public CWarningCollection WarningCollection { get { if (__WarningCollection == null) __WarningCollection = new CWarningCollection(); return __WarningCollection; } set { __WarningCollection = value; } }
		/// <summary>
		/// Count goes through the WarningCollection getter, so merely reading it stores a new
		/// collection in __WarningCollection when none was loaded.
		/// </summary>
		[XmlIgnore] public int Count { get { return WarningCollection.Count; } }
	}

	/// <summary>
	/// One region of the analysed sequence, identified by Pattern and Position. It also carries its
	/// own dispensation order and CompensatedTheoreticalHeights, all as attributes. Its Position
	/// uses the same Specified pattern as CopyNumber.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="CRegion", Namespace="GT_1_0")]
	public class CRegion
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("Pattern")] public string __Pattern;
		[XmlIgnore] public string Pattern { get { return __Pattern; } set { __Pattern = value; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("Position")] public int __Position;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __PositionSpecified;
		[XmlIgnore] public int Position { get { return __Position; } set { __Position = value; __PositionSpecified = true; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("DispensationOrder")] public string __DispensationOrder;
		[XmlIgnore] public string DispensationOrder { get { return __DispensationOrder; } set { __DispensationOrder = value; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("CompensatedTheoreticalHeights")] public string __CompensatedTheoreticalHeights;
		[XmlIgnore] public string CompensatedTheoreticalHeights { get { return __CompensatedTheoreticalHeights; } set { __CompensatedTheoreticalHeights = value; } }
	}

	/// <summary>
	/// Extends CRegion, so a VariableRegion element carries every CRegion attribute plus
	/// ResultType. It can also hold child Polymorphism, Sequence and Warnings elements.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="CVariableRegion", Namespace="GT_1_0")]
	public class CVariableRegion : CRegion
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("ResultType")] public STResultType __ResultType;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __ResultTypeSpecified;
		[XmlIgnore] public STResultType ResultType { get { return __ResultType; } set { __ResultType = value; __ResultTypeSpecified = true; } }
		/// <summary>
		/// Polymorphism elements here are read as CPolymorphismResult, the analysed outcome. In
		/// CS2A the same element name is read as CPolymorphismSetup, so the parent element decides
		/// which class is produced.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlElement(Type=typeof(CPolymorphismResult), ElementName="Polymorphism", Namespace="GT_1_0")] public CPolymorphismResultCollection __PolymorphismCollection;
		[XmlIgnore] public CPolymorphismResultCollection PolymorphismCollection { get { if (__PolymorphismCollection == null) __PolymorphismCollection = new CPolymorphismResultCollection(); return __PolymorphismCollection; } set { __PolymorphismCollection = value; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlElement(Type=typeof(CSequence), ElementName="Sequence", Namespace="GT_1_0")] public CSequenceCollection __SequenceCollection;
		[XmlIgnore] public CSequenceCollection SequenceCollection { get { if (__SequenceCollection == null) __SequenceCollection = new CSequenceCollection(); return __SequenceCollection; } set { __SequenceCollection = value; } }
		/// <summary>
		/// Uses the Warnings class rather than CRegionsWarnings, though the XML looks the same.
		/// Code that handles both region-level and variable-region warnings must deal with two
		/// different types.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlElement("Warnings", Namespace="GT_1_0")] public Warnings __Warnings;
		[XmlIgnore] public Warnings Warnings { get { if (__Warnings == null) __Warnings = new Warnings(); return __Warnings; } set { __Warnings = value; } }
	}

	[Serializable]
	[XmlType(TypeName="Warnings", Namespace="GT_1_0")]
	public class Warnings
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlElement(Type=typeof(CWarning), ElementName="Warning", Namespace="GT_1_0")] public CWarningCollection __WarningCollection;
		[XmlIgnore] public CWarningCollection WarningCollection { get { if (__WarningCollection == null) __WarningCollection = new CWarningCollection(); return __WarningCollection; } set { __WarningCollection = value; } }
	}

	/// <summary>
	/// A single Warning element. Severity, Type and MessageId are value types and are only written
	/// once set through their properties. Message is a string and is omitted when null.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="CWarning", Namespace="GT_1_0")]
	public class CWarning
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("Severity")] public STWarningSeverity __Severity;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __SeveritySpecified;
		[XmlIgnore] public STWarningSeverity Severity { get { return __Severity; } set { __Severity = value; __SeveritySpecified = true; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("Type")] public STWarningType __Type;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __TypeSpecified;
		[XmlIgnore] public STWarningType Type { get { return __Type; } set { __Type = value; __TypeSpecified = true; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("Message")] public string __Message;
		[XmlIgnore] public string Message { get { return __Message; } set { __Message = value; } }
		/// <summary>
		/// MessageId follows the same rule: assigning 0 through the property writes MessageId="0",
		/// while leaving it unset writes nothing.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("MessageId")] public int __MessageId;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __MessageIdSpecified;
		[XmlIgnore] public int MessageId { get { return __MessageId; } set { __MessageId = value; __MessageIdSpecified = true; } }
	}

	/// <summary>
	/// Base for positioned patterns. It is used directly for Sequence elements and inherited by the
	/// polymorphism classes, which add attributes to the same element.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="CSequence", Namespace="GT_1_0")]
	public class CSequence
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("Position")] public int __Position;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __PositionSpecified;
		[XmlIgnore] public int Position { get { return __Position; } set { __Position = value; __PositionSpecified = true; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("Pattern")] public string __Pattern;
		[XmlIgnore] public string Pattern { get { return __Pattern; } set { __Pattern = value; } }
	}

	/// <summary>
	/// Adds the SNP/InDel type and a name to the position and pattern inherited from CSequence.
	/// This class is only ever serialized through its two subclasses listed below.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="CPolymorphism", Namespace="GT_1_0")]
	public class CPolymorphism : CSequence
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("Type")] public STPolymorphismType __Type;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __TypeSpecified;
		[XmlIgnore] public STPolymorphismType Type { get { return __Type; } set { __Type = value; __TypeSpecified = true; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("Name")] public string __Name;
		[XmlIgnore] public string Name { get { return __Name; } set { __Name = value; } }
	}

	/// <summary>
	/// Result for one polymorphism. It pairs the computed ResultPattern and Quality with
	/// EditedResultPattern and EditedQuality, and records who made the edit and when. All of these
	/// are independent attributes, so setting the edited values leaves the computed ones unchanged.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="CPolymorphismResult", Namespace="GT_1_0")]
	public class CPolymorphismResult : CPolymorphism
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("ResultPattern")] public string __ResultPattern;
		[XmlIgnore] public string ResultPattern { get { return __ResultPattern; } set { __ResultPattern = value; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("Quality")] public STResultQuality __Quality;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __QualitySpecified;
		[XmlIgnore] public STResultQuality Quality { get { return __Quality; } set { __Quality = value; __QualitySpecified = true; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("EditedQuality")] public STResultQuality __EditedQuality;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __EditedQualitySpecified;
		[XmlIgnore] public STResultQuality EditedQuality { get { return __EditedQuality; } set { __EditedQuality = value; __EditedQualitySpecified = true; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("EditedResultPattern")] public string __EditedResultPattern;
		[XmlIgnore] public string EditedResultPattern { get { return __EditedResultPattern; } set { __EditedResultPattern = value; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("QualityEditedBy")] public string __QualityEditedBy;
		[XmlIgnore] public string QualityEditedBy { get { return __QualityEditedBy; } set { __QualityEditedBy = value; } }
		/// <summary>
		/// XmlSerializer writes a DateTime attribute in XML dateTime format. When it is absent on
		/// load, the field stays at DateTime's default value and __QualityEditedDateSpecified stays
		/// false.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("QualityEditedDate")] public System.DateTime __QualityEditedDate;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __QualityEditedDateSpecified;
		[XmlIgnore] public System.DateTime QualityEditedDate { get { return __QualityEditedDate; } set { __QualityEditedDate = value; __QualityEditedDateSpecified = true; } }
	}

	/// <summary>
	/// Setup form of a polymorphism. It holds an Analyze switch and the expected alleles, which are
	/// written as repeated Allele child elements.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="CPolymorphismSetup", Namespace="GT_1_0")]
	public class CPolymorphismSetup : CPolymorphism
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("Analyze")] public bool __Analyze;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __AnalyzeSpecified;
		[XmlIgnore] public bool Analyze { get { return __Analyze; } set { __Analyze = value; __AnalyzeSpecified = true; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlElement(Type=typeof(CAlleleSetup), ElementName="Allele", Namespace="GT_1_0")] public CAlleleSetupCollection __AlleleCollection;
		[XmlIgnore] public CAlleleSetupCollection AlleleCollection { get { if (__AlleleCollection == null) __AlleleCollection = new CAlleleSetupCollection(); return __AlleleCollection; } set { __AlleleCollection = value; } }
		/// <summary>
		/// Count and Add both delegate to AlleleCollection, so either one first creates the
		/// collection if it is null. Add returns whatever the collection's Add returns.
		/// </summary>
		[XmlIgnore] public int Count { get { return AlleleCollection.Count; } }
		public CAlleleSetup Add(CAlleleSetup obj) { return AlleleCollection.Add(obj); }
	}

	[Serializable]
	[XmlType(TypeName="CAllele", Namespace="GT_1_0")]
	public class CAllele
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("Name")] public string __Name;
		[XmlIgnore] public string Name { get { return __Name; } set { __Name = value; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("Pattern")] public string __Pattern;
		[XmlIgnore] public string Pattern { get { return __Pattern; } set { __Pattern = value; } }
		/// <summary>
		/// Nr is an int with the Specified pattern, so an allele that never had Nr set writes no Nr
		/// attribute.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("Nr")] public int __Nr;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __NrSpecified;
		[XmlIgnore] public int Nr { get { return __Nr; } set { __Nr = value; __NrSpecified = true; } }
	}

	/// <summary>
	/// Adds no members. Its own XmlType name lets allele setups be declared as a separate schema
	/// type while sharing Name, Pattern and Nr with CAllele.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="CAlleleSetup", Namespace="GT_1_0")]
	public class CAlleleSetup : CAllele
	{
	}

	/// <summary>
	/// S2A setup element. It has a Pattern attribute followed by Polymorphism elements, read as
	/// CPolymorphismSetup, and Sequence elements, read as CSequence, all as direct children.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="CS2A", Namespace="GT_1_0")]
	public class CS2A
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("Pattern")] public string __Pattern;
		[XmlIgnore] public string Pattern { get { return __Pattern; } set { __Pattern = value; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlElement(Type=typeof(CPolymorphismSetup), ElementName="Polymorphism", Namespace="GT_1_0")] public CPolymorphismSetupCollection __PolymorphismCollection;
		[XmlIgnore] public CPolymorphismSetupCollection PolymorphismCollection { get { if (__PolymorphismCollection == null) __PolymorphismCollection = new CPolymorphismSetupCollection(); return __PolymorphismCollection; } set { __PolymorphismCollection = value; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlElement(Type=typeof(CSequence), ElementName="Sequence", Namespace="GT_1_0")] public CSequenceCollection __SequenceCollection;
		[XmlIgnore] public CSequenceCollection SequenceCollection { get { if (__SequenceCollection == null) __SequenceCollection = new CSequenceCollection(); return __SequenceCollection; } set { __SequenceCollection = value; } }
	}

	/// <summary>
	/// Parameter block. It has two decimal attributes and six child elements, each child created on
	/// first read of its property. RLUCutOffValue is an attribute and RLUCutOff is a child element,
	/// so the two names do not collide in the XML.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="CParameters", Namespace="GT_1_0")]
	public class CParameters
	{
		/// <summary>
		/// XmlSerializer writes decimals culture-invariantly. For example, setting
		/// APeakReductionFactor = 0.5m writes APeakReductionFactor="0.5" even on a machine whose
		/// locale uses a comma as the decimal separator.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("APeakReductionFactor")] public decimal __APeakReductionFactor;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __APeakReductionFactorSpecified;
		[XmlIgnore] public decimal APeakReductionFactor { get { return __APeakReductionFactor; } set { __APeakReductionFactor = value; __APeakReductionFactorSpecified = true; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("RLUCutOffValue")] public decimal __RLUCutOffValue;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __RLUCutOffValueSpecified;
		[XmlIgnore] public decimal RLUCutOffValue { get { return __RLUCutOffValue; } set { __RLUCutOffValue = value; __RLUCutOffValueSpecified = true; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlElement("DispensationParameters", Namespace="GT_1_0")] public CDispensationParameters __DispensationParameters;
		[XmlIgnore] public CDispensationParameters DispensationParameters { get { if (__DispensationParameters == null) __DispensationParameters = new CDispensationParameters(); return __DispensationParameters; } set { __DispensationParameters = value; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlElement("SupressWarnings", Namespace="GT_1_0")] public SupressWarnings __SupressWarnings;
		[XmlIgnore] public SupressWarnings SupressWarnings { get { if (__SupressWarnings == null) __SupressWarnings = new SupressWarnings(); return __SupressWarnings; } set { __SupressWarnings = value; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlElement("SignalToNoise", Namespace="GT_1_0")] public SignalToNoise __SignalToNoise;
		[XmlIgnore] public SignalToNoise SignalToNoise { get { if (__SignalToNoise == null) __SignalToNoise = new SignalToNoise(); return __SignalToNoise; } set { __SignalToNoise = value; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlElement("StringencyLevel", Namespace="GT_1_0")] public CStringencyLevel __StringencyLevel;
		[XmlIgnore] public CStringencyLevel StringencyLevel { get { if (__StringencyLevel == null) __StringencyLevel = new CStringencyLevel(); return __StringencyLevel; } set { __StringencyLevel = value; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlElement("Quality", Namespace="GT_1_0")] public CQuality __Quality;
		[XmlIgnore] public CQuality Quality { get { if (__Quality == null) __Quality = new CQuality(); return __Quality; } set { __Quality = value; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlElement("RLUCutOff", Namespace="GT_1_0")] public RLUCutOff __RLUCutOff;
		[XmlIgnore] public RLUCutOff RLUCutOff { get { if (__RLUCutOff == null) __RLUCutOff = new RLUCutOff(); return __RLUCutOff; } set { __RLUCutOff = value; } }
	}

	/// <summary>
	/// Flags that each switch off one kind of warning, written as "true"/"false". Because every
	/// flag has a Specified companion, an explicit false written through the property can be told
	/// apart from a flag that was never set.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="SupressWarnings", Namespace="GT_1_0")]
	public class SupressWarnings
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("SaveIgnoredWarnings")] public bool __SaveIgnoredWarnings;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __SaveIgnoredWarningsSpecified;
		[XmlIgnore] public bool SaveIgnoredWarnings { get { return __SaveIgnoredWarnings; } set { __SaveIgnoredWarnings = value; __SaveIgnoredWarningsSpecified = true; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("IgnoreLowSignalToNoiseRatio")] public bool __IgnoreLowSignalToNoiseRatio;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __IgnoreLowSignalToNoiseRatioSpecified;
		[XmlIgnore] public bool IgnoreLowSignalToNoiseRatio { get { return __IgnoreLowSignalToNoiseRatio; } set { __IgnoreLowSignalToNoiseRatio = value; __IgnoreLowSignalToNoiseRatioSpecified = true; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("IgnoreInitialBaselineDrift")] public bool __IgnoreInitialBaselineDrift;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __IgnoreInitialBaselineDriftSpecified;
		[XmlIgnore] public bool IgnoreInitialBaselineDrift { get { return __IgnoreInitialBaselineDrift; } set { __IgnoreInitialBaselineDrift = value; __IgnoreInitialBaselineDriftSpecified = true; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("IgnorePossibleDispensationErrors")] public bool __IgnorePossibleDispensationErrors;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __IgnorePossibleDispensationErrorsSpecified;
		[XmlIgnore] public bool IgnorePossibleDispensationErrors { get { return __IgnorePossibleDispensationErrors; } set { __IgnorePossibleDispensationErrors = value; __IgnorePossibleDispensationErrorsSpecified = true; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("IgnoreWidePeaks")] public bool __IgnoreWidePeaks;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __IgnoreWidePeaksSpecified;
		[XmlIgnore] public bool IgnoreWidePeaks { get { return __IgnoreWidePeaks; } set { __IgnoreWidePeaks = value; __IgnoreWidePeaksSpecified = true; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("IgnoreHighPreSequencingSignal")] public bool __IgnoreHighPreSequencingSignal;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __IgnoreHighPreSequencingSignalSpecified;
		[XmlIgnore] public bool IgnoreHighPreSequencingSignal { get { return __IgnoreHighPreSequencingSignal; } set { __IgnoreHighPreSequencingSignal = value; __IgnoreHighPreSequencingSignalSpecified = true; } }
	}

	/// <summary>
	/// Three decimal limits for signal-to-noise checks, each written only after it has been set
	/// through its property.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="SignalToNoise", Namespace="GT_1_0")]
	public class SignalToNoise
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("TemplateLimit")] public decimal __TemplateLimit;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __TemplateLimitSpecified;
		[XmlIgnore] public decimal TemplateLimit { get { return __TemplateLimit; } set { __TemplateLimit = value; __TemplateLimitSpecified = true; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("PolymorphismCheckLimit")] public decimal __PolymorphismCheckLimit;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __PolymorphismCheckLimitSpecified;
		[XmlIgnore] public decimal PolymorphismCheckLimit { get { return __PolymorphismCheckLimit; } set { __PolymorphismCheckLimit = value; __PolymorphismCheckLimitSpecified = true; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("PolymorphismFailedLimit")] public decimal __PolymorphismFailedLimit;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __PolymorphismFailedLimitSpecified;
		[XmlIgnore] public decimal PolymorphismFailedLimit { get { return __PolymorphismFailedLimit; } set { __PolymorphismFailedLimit = value; __PolymorphismFailedLimitSpecified = true; } }
	}

	/// <summary>
	/// The XML type name is StringencyLevel rather than the class name. Changing the XmlType
	/// TypeName would change the schema type name without affecting attribute names.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="StringencyLevel", Namespace="GT_1_0")]
	public class CStringencyLevel
	{
		/// <summary>
		/// Level takes STStringencyLevel, which has an extra Auto member at the front.
		/// SumStringency and GenotypeStringency take STStringencyValue, which has only High, Medium
		/// and Low, so Auto cannot be stored in those two.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("Level")] public STStringencyLevel __Level;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __LevelSpecified;
		[XmlIgnore] public STStringencyLevel Level { get { return __Level; } set { __Level = value; __LevelSpecified = true; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("SumStringency")] public STStringencyValue __SumStringency;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __SumStringencySpecified;
		[XmlIgnore] public STStringencyValue SumStringency { get { return __SumStringency; } set { __SumStringency = value; __SumStringencySpecified = true; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("GenotypeStringency")] public STStringencyValue __GenotypeStringency;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __GenotypeStringencySpecified;
		[XmlIgnore] public STStringencyValue GenotypeStringency { get { return __GenotypeStringency; } set { __GenotypeStringency = value; __GenotypeStringencySpecified = true; } }
	}

	/// <summary>
	/// The XML type name is Quality. The two int thresholds here only reach the file once set
	/// through their properties.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="Quality", Namespace="GT_1_0")]
	public class CQuality
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("MaximumNrCheckedOrFailedForPassedQuality")] public int __MaximumNrCheckedOrFailedForPassedQuality;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __MaximumNrCheckedOrFailedForPassedQualitySpecified;
		[XmlIgnore] public int MaximumNrCheckedOrFailedForPassedQuality { get { return __MaximumNrCheckedOrFailedForPassedQuality; } set { __MaximumNrCheckedOrFailedForPassedQuality = value; __MaximumNrCheckedOrFailedForPassedQualitySpecified = true; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("MaximumNrFailedForCheckedQuality")] public int __MaximumNrFailedForCheckedQuality;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __MaximumNrFailedForCheckedQualitySpecified;
		[XmlIgnore] public int MaximumNrFailedForCheckedQuality { get { return __MaximumNrFailedForCheckedQuality; } set { __MaximumNrFailedForCheckedQuality = value; __MaximumNrFailedForCheckedQualitySpecified = true; } }
	}

	/// <summary>
	/// A pair of decimal limits written as attributes of the RLUCutOff element, separate from the
	/// RLUCutOffValue attribute on CParameters.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="RLUCutOff", Namespace="GT_1_0")]
	public class RLUCutOff
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("CheckLimit")] public decimal __CheckLimit;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __CheckLimitSpecified;
		[XmlIgnore] public decimal CheckLimit { get { return __CheckLimit; } set { __CheckLimit = value; __CheckLimitSpecified = true; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("FailedLimit")] public decimal __FailedLimit;
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlIgnore] public bool __FailedLimitSpecified;
		[XmlIgnore] public decimal FailedLimit { get { return __FailedLimit; } set { __FailedLimit = value; __FailedLimitSpecified = true; } }
	}

	/// <summary>
	/// Every dispensation parameter is kept as raw attribute text. Nothing in these classes parses
	/// or checks it, so the format is whatever the writer stored.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="CDispensationParameters", Namespace="GT_1_0")]
	public class CDispensationParameters
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("QualityPeaks")] public string __QualityPeaks;
		[XmlIgnore] public string QualityPeaks { get { return __QualityPeaks; } set { __QualityPeaks = value; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("NonSpecificSignalSubtraction")] public string __NonSpecificSignalSubtraction;
		[XmlIgnore] public string NonSpecificSignalSubtraction { get { return __NonSpecificSignalSubtraction; } set { __NonSpecificSignalSubtraction = value; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("NormalizationPeaks")] public string __NormalizationPeaks;
		[XmlIgnore] public string NormalizationPeaks { get { return __NormalizationPeaks; } set { __NormalizationPeaks = value; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("BlankCheck")] public string __BlankCheck;
		[XmlIgnore] public string BlankCheck { get { return __BlankCheck; } set { __BlankCheck = value; } }
		[EditorBrowsable(EditorBrowsableState.Advanced)][XmlAttribute("BlankFail")] public string __BlankFail;
		[XmlIgnore] public string BlankFail { get { return __BlankFail; } set { __BlankFail = value; } }
	}

	/// <summary>
	/// XmlSerializer writes enum members by name. Renaming a member changes the text written, and
	/// reading an attribute whose text matches no member makes deserialization throw. Reordering
	/// members keeps the XML the same but changes each member's numeric value.
	/// </summary>
	[Serializable]
	public enum STPolymorphismType { SNP, InDel }

	/// <summary>
	/// Unknown comes first, so it is the value of any quality field that was never set or loaded.
	/// </summary>
	[Serializable]
	public enum STResultQuality { Unknown, Passed, Failed, Blocked, ManuallyChecked, ManuallyFailed, ManuallyPassed }

	[Serializable]
	public enum STResultType { Single, Multi }

	/// <summary>
	/// Auto is the default for Level when the attribute is missing.
	/// </summary>
	[Serializable]
	public enum STStringencyLevel { Auto, High, Medium, Low }

	[Serializable]
	public enum STStringencyValue { High, Medium, Low }

	/// <summary>
	/// None is the first member and therefore the default severity of a Warning without a Severity
	/// attribute.
	/// </summary>
	[Serializable]
	public enum STWarningSeverity { None, Low, Medium, High }

	/// <summary>
	/// XmlSerializer matches enum names case-sensitively, so Information and INFORMATION are
	/// distinct values that each round-trip as their own spelling.
	/// </summary>
	[Serializable]
	public enum STWarningType { Information, INFORMATION, Warning, Error, Urgent, GENERAL_POLYMORPHISM, RecommendedRepeatSample, HighlyRecommendedRepeatSample, TrashRecommended }
}
