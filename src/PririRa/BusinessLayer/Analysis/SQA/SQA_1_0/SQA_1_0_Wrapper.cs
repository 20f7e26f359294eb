/*
 * Wraps one SQAAnalysis data object and exposes its stored fields as typed values:
 * semicolon-joined strings become int, decimal and double arrays, stored warning records become
 * IRegionWarning objects, and stored enums are mapped to and from the public WarningType and
 * WarningSeverity. An instance is built from a new dispensation order, from an existing
 * SQAAnalysis, or from an XmlElement that XmlSerializer turns into an SQAAnalysis; ToXMLElement
 * takes the reverse path. The analysis state lives in _myDomainObject, so calls on one wrapper see
 * each other's changes at once. Several parameter getters store a system-dependent start value
 * when the stored one is flagged as unspecified.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;

using PririRa.DataLayer.Analysis.SQA_1_0;
using PririRa.Exceptions;
using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.Utils.Instrument;
using PririRa.BusinessLayer.BusinessObjects;

namespace PririRa.BusinessLayer.Analysis.SQA.SQA_1_0
{
    internal class SQA_1_0_Wrapper
    {

        #region Delegates

        /// <summary>
        /// The data object that backs every analysis property and method; they reach into its
        /// SQA_1_0 node and assume the child objects they touch (Result, Warnings, Parameters,
        /// DropOffCurves and so on) are present.
        /// </summary>
        private SQAAnalysis _myDomainObject;
        private PyroSmartBO _smartBusinessObject;

        #region Structures

        /// <summary>
        /// Warning contains basic information about the warning of a specific SQA analysis
        /// </summary>
        private class Warning : IRegionWarning
        {
            #region Fields (5)

            /// <summary>
            /// Set to null by the only constructor and never set again, so RegionIndex is always
            /// null for these warnings.
            /// </summary>
            private int? _regionIndex;
            private int _messageId;
            private string _message;
            private WarningSeverity _severity;
            private WarningType _warningType;

            #endregion Fields

            #region Constructors (1)

            public Warning(string message, int messageId, STWarningType type, STWarningSeverity severity)
            {
                _regionIndex = null;
                _message = string.Empty;
                _message = message;
                _messageId = messageId;
                // Both conversions throw UnsupportedStateException for a stored value that has no
                // mapping, and this aborts the enclosing GetWarnings call.
                _warningType = ToWarningType(type);
                _severity = ToWarningSeverity(severity);
            }

            #endregion Constructors

            #region Properties (5)

            public int? RegionIndex { get { return _regionIndex; } }
            public int MessageId { get { return _messageId; } }
            public string Message { get { return _message; } }
            public WarningSeverity Severity { get { return _severity; } }
            public WarningType Type { get { return _warningType; } }

            #endregion Properties
        }

        #endregion

        /// <summary>
        /// Treats two warnings as equal when their Message strings match by ordinal, case-sensitive
        /// comparison; the hash uses the same string, so Distinct groups by message text alone.
        /// </summary>
        private class WarningEqualityComparer : IEqualityComparer<IRegionWarning>
        {
            public bool Equals(IRegionWarning x, IRegionWarning y)
            {

                if (x.Message.Equals(y.Message))
                    return true;
                else
                    return false;
            }

            public int GetHashCode(IRegionWarning obj)
            {
                return obj.Message.GetHashCode();
            }
        }

        /// <summary>
        /// Treats two warnings as equal when their MessageId values match, whatever their text,
        /// severity or type.
        /// </summary>
        private class WarningIdEqualityComparer : IEqualityComparer<IRegionWarning>
        {
            public bool Equals(IRegionWarning x, IRegionWarning y)
            {

                if (x.MessageId.Equals(y.MessageId))
                    return true;
                else
                    return false;
            }

            public int GetHashCode(IRegionWarning obj)
            {
                return obj.MessageId.GetHashCode();
            }
        }

        #endregion

        #region Constructors (3)

        private SQA_1_0_Wrapper()
        {
        }

        /// <summary>
        /// The domain object must exist before DispensationOrder is assigned, because its setter
        /// writes into _myDomainObject.SQA_1_0 and also derives MultiShotDispensationOrder.
        /// </summary>
        public SQA_1_0_Wrapper(string dispOrder)
        {
            _myDomainObject = new SQAAnalysis();
            DispensationOrder = dispOrder;
        }

        /// <summary>
        /// Keeps the given instance itself rather than a copy, so changes made through this wrapper
        /// show up for every other holder of that SQAAnalysis.
        /// </summary>
        public SQA_1_0_Wrapper(SQAAnalysis setup)
        {
            _myDomainObject = setup;
        }

        public SQA_1_0_Wrapper(XmlElement xmlElement)
        {
            _myDomainObject = XMLElementToSQA_DO(xmlElement);
        }

        #endregion

        #region Business object

        public PyroSmartBO SmartBusinessObject
        {
            get { return _smartBusinessObject; }
            set { _smartBusinessObject = value; }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Serializes the element into a memory stream, rewinds it, and reads the stream back as an
        /// SQAAnalysis. A failure in the second serializer or in deserialization is rethrown as
        /// FileOperationException without the inner exception. A failure while serializing the
        /// element happens before the try block and is not wrapped.
        /// </summary>
        private static SQAAnalysis XMLElementToSQA_DO(XmlElement setupXML)
        {
            XmlSerializer ser1 = new XmlSerializer(typeof(XmlElement));
            MemoryStream memoryStream = new MemoryStream(10 * 1024);
            ser1.Serialize(memoryStream, setupXML);
            XmlSerializer ser2 = null;
            try
            {
                ser2 = new XmlSerializer(typeof(SQAAnalysis));
                // Without rewinding, the deserializer would start at the end of the freshly
                // written data and find nothing to read.
                memoryStream.Position = 0;

                SQAAnalysis bioDO = (SQAAnalysis)ser2.Deserialize(memoryStream);
                return bioDO;
            }
            catch (Exception)
            {
                throw new FileOperationException();
            }
            finally
            {
                if (memoryStream != null)
                {
                    memoryStream.Close();
                    memoryStream.Dispose();
                    memoryStream = null;
                }

                ser2 = null;
                ser1 = null;
            }
        }
        #endregion
        #region ToXMLElement

        public XmlElement ToXMLElement()
        {
            return ToXMLElement(_myDomainObject);
        }
        /// <summary>
        /// Mirror of XMLElementToSQA_DO: writes the data object as XML, rewinds, and reads it back
        /// as a generic XmlElement. There is no try block here, so serializer exceptions reach the
        /// caller as they are.
        /// </summary>
        private static XmlElement ToXMLElement(SQAAnalysis SQADO)
        {
            XmlSerializer ser1 = new XmlSerializer(typeof(SQAAnalysis));

            MemoryStream memoryStream = new MemoryStream(10 * 1024);
            ser1.Serialize(memoryStream, SQADO);

            XmlSerializer ser2 = new XmlSerializer(typeof(XmlElement));
            memoryStream.Position = 0;

            XmlElement bioDO = (XmlElement)ser2.Deserialize(memoryStream);

            if (memoryStream != null)
            {
                memoryStream.Close();
                memoryStream.Dispose();
            }

            return bioDO;

        }
        #endregion
        #region DeepCopy
        /// <summary>
        /// Makes an independent copy by round-tripping through XML, so only state that
        /// XmlSerializer writes and reads survives the copy.
        /// </summary>
        private static SQAAnalysis DeepCopy(SQAAnalysis original)
        {
            return XMLElementToSQA_DO(ToXMLElement(original));
        }
        #endregion

        /// <summary>
        /// Counts every stored warning, with no de-duplication and no severity or type filter,
        /// unlike the Distinctly methods below.
        /// </summary>
        public int NrOfGeneralWarnings()
        {
            return GetWarnings().Length;
        }

        #region Warnings

        public IRegionWarning[] GetAllWarningsDistinctly()
        {
            return GetAllWarningsDistinctlyEqualOrHigher(WarningSeverity.Ignore);
        }

        public IRegionWarning[] GetAllWarningIdsDistinctly()
        {
            return GetAllWarningsBasedOnIdsDistinctlyEqualOrHigher(WarningSeverity.Ignore);
        }

        /// <summary>
        /// Removes duplicate messages before filtering, and Distinct keeps the first occurrence of
        /// each message. For example, if message "X" is stored first as Information and later as
        /// Error, and the threshold is Error, then the Information entry wins the Distinct step,
        /// fails the filter, and "X" is left out completely. Warnings of type SQA_1_0 are always
        /// left out. The severity test uses the numeric order of the WarningSeverity values.
        /// </summary>
        public IRegionWarning[] GetAllWarningsDistinctlyEqualOrHigher(WarningSeverity warningSeverity)
        {
            IRegionWarning[] warnings = GetWarnings();
            WarningEqualityComparer warningEqualityComparer = new WarningEqualityComparer();
            IEnumerable<IRegionWarning> warningSet = warnings.Distinct(warningEqualityComparer);
            warningSet = warningSet.Where(warning => warning.Severity >= warningSeverity &&
                                                        warning.Type != WarningType.SQA_1_0);
            return warningSet.ToArray();
        }

        /// <summary>
        /// Same flow as GetAllWarningsDistinctlyEqualOrHigher, but duplicates are grouped by
        /// MessageId. The first stored warning for each id decides whether that id passes the
        /// severity and type filter.
        /// </summary>
        public IRegionWarning[] GetAllWarningsBasedOnIdsDistinctlyEqualOrHigher(WarningSeverity warningSeverity)
        {
            IRegionWarning[] warnings = GetWarnings();
            WarningIdEqualityComparer warningIdEqualityComparer = new WarningIdEqualityComparer();
            IEnumerable<IRegionWarning> warningSet = warnings.Distinct(warningIdEqualityComparer);
            warningSet = warningSet.Where(warning => warning.Severity >= warningSeverity &&
                                                        warning.Type != WarningType.SQA_1_0);
            return warningSet.ToArray();
        }

		/// <summary>
		/// Builds a fresh array of new Warning objects from the stored collection on each call, in
		/// stored order. An empty collection gives a zero-length array. Editing the result never
		/// writes back; use AddWarning to store a warning.
		/// </summary>
		public IRegionWarning[] GetWarnings()
		{
			int length = _myDomainObject.SQA_1_0.Result.Warnings.WarningCollection.Count;

			Warning[] warnings = new Warning[length];

			for (int idx = 0; idx < length; idx++)
			{
				Warning warning = new Warning(_myDomainObject.SQA_1_0.Result.Warnings.WarningCollection[idx].Message,
											  _myDomainObject.SQA_1_0.Result.Warnings.WarningCollection[idx].MessageId,
											  _myDomainObject.SQA_1_0.Result.Warnings.WarningCollection[idx].Type,
											  _myDomainObject.SQA_1_0.Result.Warnings.WarningCollection[idx].Severity);
				warnings[idx] = warning;
			}

			return warnings;
		}

        public IRegionWarning[] GetWarningsDistinctly()
        {
            IRegionWarning[] unSortedWarnings = GetWarnings();

            IEnumerable<IRegionWarning> distWarnings = unSortedWarnings.Distinct();

            return distWarnings.ToArray();
        }

        /// <summary>
        /// Appends a record to the stored collection after converting both enums to their stored
        /// forms. No duplicate check is done, so the same message can be stored more than once; the
        /// Distinctly readers remove such repeats when reading.
        /// </summary>
        public void AddWarning(string message, int messageId, WarningSeverity severity, WarningType type)
        {
            CWarning newWarning = new CWarning();
            newWarning.MessageId = messageId;
            newWarning.Message = message;
            newWarning.Severity = ToWarningSeverity(severity);
            newWarning.Type = ToWarningType(type);
            _myDomainObject.SQA_1_0.Result.Warnings.WarningCollection.Add(newWarning);
        }

        /// <summary>
        /// Maps the stored severity to the public one, value for value across the four named
        /// severities. Any other value throws UnsupportedStateException, and through the Warning
        /// constructor that aborts GetWarnings.
        /// </summary>
        public static WarningSeverity ToWarningSeverity(STWarningSeverity severity)
        {
            switch (severity)
            {
                case STWarningSeverity.Ignore:
                    return WarningSeverity.Ignore;
                case STWarningSeverity.Error:
                    return WarningSeverity.Error;
                case STWarningSeverity.Warning:
                    return WarningSeverity.Warning;
                case STWarningSeverity.Information:
                    return WarningSeverity.Information;
                default:
                    throw new UnsupportedStateException("");
            }
        }

        /// <summary>
        /// A stored type with no mapping in this direction makes GetWarnings throw
        /// UnsupportedStateException.
        /// </summary>
        public static WarningType ToWarningType(STWarningType type)
        {
            switch (type)
            {
                case STWarningType.ReagentLevel:
                    return WarningType.ReagentLevel;
                case STWarningType.UserMessage:
                    return WarningType.UserMessage;
                case STWarningType.SQA_1_0:
                    return WarningType.SQA_1_0;
                case STWarningType.VariablePosition:
                    return WarningType.VariablePosition;
                case STWarningType.NrOfALNoFound:
                    return WarningType.NrOfALNoFound;
                case STWarningType.SA:
                    return WarningType.SA;
                case STWarningType.ISU:
                    return WarningType.ISU;
                default:
                    throw new UnsupportedStateException("");
            }
        }

        #region MyRegion
        /// <summary>
        /// Reverse of the severity mapping above. The overloads share a name and differ only in
        /// parameter type, so the argument's enum type picks the direction.
        /// </summary>
        public static STWarningSeverity ToWarningSeverity(WarningSeverity severity)
        {
            switch (severity)
            {
                case WarningSeverity.Ignore:
                    return STWarningSeverity.Ignore;
                case WarningSeverity.Error:
                    return STWarningSeverity.Error;
                case WarningSeverity.Warning:
                    return STWarningSeverity.Warning;
                case WarningSeverity.Information:
                    return STWarningSeverity.Information;
                default:
                    throw new UnsupportedStateException("");
            }
        }

        /// <summary>
        /// Reverse of ToWarningType(STWarningType), covering the same seven types. An unmapped
        /// value throws here, before AddWarning changes the collection.
        /// </summary>
        public static STWarningType ToWarningType(WarningType type)
        {
            switch (type)
            {
                case WarningType.ReagentLevel:
                    return STWarningType.ReagentLevel;
                case WarningType.UserMessage:
                    return STWarningType.UserMessage;
                case WarningType.SQA_1_0:
                    return STWarningType.SQA_1_0;
                case WarningType.VariablePosition:
                    return STWarningType.VariablePosition;
                case WarningType.NrOfALNoFound:
                    return STWarningType.NrOfALNoFound;
                case WarningType.SA:
                    return STWarningType.SA;
                case WarningType.ISU:
                    return STWarningType.ISU;
                default:
                    throw new UnsupportedStateException();
            }
        }
        #endregion

        #endregion

        #region Notes

        public string Note
        {
            get { return _myDomainObject.SQA_1_0.Note; }
            set { _myDomainObject.SQA_1_0.Note = value; }
        }
        #endregion

        #region Dispensation order
        /// <summary>
        /// Setting this also recomputes and stores MultiShotDispensationOrder, so the two stay
        /// consistent only if the order is changed through this property.
        /// </summary>
        public string DispensationOrder
        {
            get { return _myDomainObject.SQA_1_0.DispOrder; }
            set
            {
                _myDomainObject.SQA_1_0.DispOrder = value;
                // A null order is stored as null, while the multi-shot conversion gets an empty
                // string in its place, so the derived field is never computed from null.
                if (value != null)
                {
                    MultiShotDispensationOrder = Analysis.ConvertDispensationOrderToMultiShotDispensationOrder(value);
                }
                else
                {
                    MultiShotDispensationOrder = Analysis.ConvertDispensationOrderToMultiShotDispensationOrder(string.Empty);
                }
            }
        }

        public string MultiShotDispensationOrder
        {
            get { return _myDomainObject.SQA_1_0.MultiShotDispOrder; }
            // Private setter: the multi-shot order is only ever derived from DispensationOrder and
            // is never set on its own.
            private set { _myDomainObject.SQA_1_0.MultiShotDispOrder = value; }
        }

        public string ShortDispensation
        {
            get { return _myDomainObject.SQA_1_0.ShortDisp; }
            set { _myDomainObject.SQA_1_0.ShortDisp = value; }
        }
        #endregion

        #region BaseCalled

        /// <summary>
        /// Assigning the original sequence also overwrites the current one. To load both, set the
        /// original first and the current second, or the edit is lost.
        /// </summary>
        public string OriginalBaseCalledSequence
        {
            get { return _myDomainObject.SQA_1_0.Result.OriginalBaseCalledSequence; }
            set
            {
                _myDomainObject.SQA_1_0.Result.OriginalBaseCalledSequence = value;
                _myDomainObject.SQA_1_0.Result.CurrentBaseCalledSequence = value;
            }
        }

        public string CurrentBaseCalledSequence
        {
            // Null is reported as an empty string, and IsBaseCalledSeqChanged relies on this.
            get { return _myDomainObject.SQA_1_0.Result.CurrentBaseCalledSequence ?? string.Empty; }
            set
            {
                _myDomainObject.SQA_1_0.Result.CurrentBaseCalledSequence = value;
            }
        }

        /// <summary>
        /// Like the sequence setter, this also resets the current quality, so a later
        /// SetCurrentQuality must follow it if an edited value should be kept.
        /// </summary>
        public void SetOriginalQuality(string qualityOfBaseCalledSequence)
        {
            _myDomainObject.SQA_1_0.Result.OriginalQuality.QualityOfBaseCalledSequence = qualityOfBaseCalledSequence;

            SetCurrentQuality(qualityOfBaseCalledSequence);
        }

        public void SetCurrentQuality(string qualityOfBaseCalledSequence)
        {
            _myDomainObject.SQA_1_0.Result.CurrentQuality.QualityOfBaseCalledSequence = qualityOfBaseCalledSequence;
        }
        #endregion

        #region NormalizedValues
        public void SetNormalizedSignalValues( string values )
        {
            _myDomainObject.SQA_1_0.NormalizedSingelValues = values;
        }

        /// <summary>
        /// Trailing semicolons are removed before the string goes to ArrayAsString.ToDecimals. A
        /// null or empty stored value is passed as an empty string, so the parser never receives
        /// null.
        /// </summary>
        public decimal[] GetNormalizedSignalValues()
        {
            decimal[] result;
            string values = _myDomainObject.SQA_1_0.NormalizedSingelValues;

            if(!string.IsNullOrEmpty(values))
            {
                values = values.TrimEnd(';');
            }
            else
            {
                values = string.Empty;
            }

            result = ArrayAsString.ToDecimals(values);
            return result;
        }


        /// <summary>
        /// Appends one curve per array entry and numbers the levels from 1, so curves[0] gets level
        /// 1 and curves[2] gets level 3. Existing curves are not removed, so calling this twice
        /// leaves two entries for each level.
        /// </summary>
        public void SetDropOffFunctions(string[] curves)
        {
            for (int i = 0; i < curves.Length; i++)
            {
                CDropOff dropOff = new CDropOff();
				
				dropOff.Level = i+1;
                dropOff.Values = curves[i];

                _myDomainObject.SQA_1_0.DropOffCurves.DropOffCurveCollection.Add(dropOff);
            }

        }

        public double[] GetDropOffFunctions(int level)
        {
            double[] result;
            string values = "";

            // The loop does not stop at the first match, so the last entry with the requested
            // level wins. After two calls of SetDropOffFunctions, level 1 returns the second
            // call's curves[0]. With no match, values stays empty and an empty string is parsed.
            for (int i = 0; i < _myDomainObject.SQA_1_0.DropOffCurves.DropOffCurveCollection.Count; i++)
            {
                if (_myDomainObject.SQA_1_0.DropOffCurves.DropOffCurveCollection[i].Level == level)
                {
                    values = _myDomainObject.SQA_1_0.DropOffCurves.DropOffCurveCollection[i].Values;
                }
            }
			
            if (!string.IsNullOrEmpty(values))
            {
                values = values.TrimEnd(';');
            }
            else
            {
                values = string.Empty;
            }
			
            result = ArrayAsString.ToDouble( values );

            return result;
        }
        #endregion

        #region Classification
        /// <summary>
        /// Joins the values with ';' (for example {3, 0, 7} becomes "3;0;7"), stores the result as
        /// the original classification and copies it to the current one. An empty array stores ""
        /// and a null array throws from the foreach.
        /// </summary>
        public void SetOriginalClassification(int[] array)
        {
            string value = "";

            foreach (int i in array)
            {
                value += i + ";";
            }

            _myDomainObject.SQA_1_0.OriginalClassification = value.TrimEnd(';');
            _myDomainObject.SQA_1_0.CurrentClassification = _myDomainObject.SQA_1_0.OriginalClassification;
        }

        /// <summary>
        /// Same joining as SetOriginalClassification, but only the current classification is
        /// replaced and the original is kept for comparison.
        /// </summary>
        public void SetCurrentClassification(int[] array)
        {
            string value = "";

            foreach (int i in array)
            {
                value += i + ";";
            }

            _myDomainObject.SQA_1_0.CurrentClassification = value.TrimEnd(';');
        }

        /// <summary>
        /// Splits on ';' and converts each part with Convert.ToInt32, so "3;0;7" gives {3, 0, 7}. A
        /// null or empty value gives an empty array, and a part that is not an integer throws
        /// FormatException.
        /// </summary>
        public int[] GetCurrentClassification()
        {
            string str = _myDomainObject.SQA_1_0.CurrentClassification;

            if (string.IsNullOrEmpty(str))
                return new int[] { };

            string[] array = str.Split(';');

            int[] arr = new int[array.Length];

            for (int i = 0; i < array.Length; i++)
            {
                arr[i] = Convert.ToInt32(array[i]);
            }
            return arr;
        }

        /// <summary>
        /// Same parsing as GetCurrentClassification, applied to the original classification.
        /// </summary>
        public int[] GetOriginalClassification()
        {
            string str = _myDomainObject.SQA_1_0.OriginalClassification;

            if (string.IsNullOrEmpty(str))
                return new int[] { };

            string[] array = str.Split(';');

            int[] arr = new int[array.Length];

            for (int i = 0; i < array.Length; i++)
            {
                arr[i] = Convert.ToInt32(array[i]);
            }
            return arr;
        }

        public string GetCurrentQualityOfBaseCalledSequence()
        {
            return _myDomainObject.SQA_1_0.Result.CurrentQuality.QualityOfBaseCalledSequence;
        }
        public string GetOriginalQualityOfBaseCalledSequence()
        {
            return _myDomainObject.SQA_1_0.Result.OriginalQuality.QualityOfBaseCalledSequence;
        }
        #endregion

        #region Quality Parameters --
        public decimal PeakReductionFactor
        {
            // Reading this property can change stored data: if the factor is flagged as
            // unspecified, the system-type start value is written into the parameters before it is
            // returned. The system type is read from SystemSettings on every call, even when it is
            // not needed.
            get
            {
                SystemType _systemType = SystemSettings.Value.SystemType;
                if (!_myDomainObject.SQA_1_0.Parameters.__APeakReductionFactorSpecified)
                    _myDomainObject.SQA_1_0.Parameters.APeakReductionFactor = Analysis.GetApeakReductionFactorStartValue(_systemType);

                return _myDomainObject.SQA_1_0.Parameters.APeakReductionFactor;
            }
            set { _myDomainObject.SQA_1_0.Parameters.APeakReductionFactor = value; }
        }

        public int QualityControlWindow
        {
            get
            {
                // Same lazy default as PeakReductionFactor, but the start value is a single
                // constant that does not depend on the system type.
                if (!_myDomainObject.SQA_1_0.Parameters.__QualityControlWindowSpecified)
                    _myDomainObject.SQA_1_0.Parameters.QualityControlWindow = Analysis.QualityControlWindowStartValue;

                return _myDomainObject.SQA_1_0.Parameters.QualityControlWindow;
            }
            set { _myDomainObject.SQA_1_0.Parameters.QualityControlWindow = value; }
        }
        #endregion

        #region Interference Parameters --
        
        public bool HomoPolymer
        {
            get
            {
                // Same lazy-default pattern: an unspecified flag is replaced by
                // Analysis.HomoPolymerStartValue on first read.
                if (!_myDomainObject.SQA_1_0.Parameters.__HomoPolymerSpecified)
                    _myDomainObject.SQA_1_0.Parameters.HomoPolymer = Analysis.HomoPolymerStartValue;

                return _myDomainObject.SQA_1_0.Parameters.HomoPolymer;
            }
            set { _myDomainObject.SQA_1_0.Parameters.HomoPolymer = value; }
        }

        public bool MinusShiftCompensation
        {
            get
            {
                // The stored field is named MinusShiftComp; its own Specified flag decides whether
                // the start value is written.
                if (!_myDomainObject.SQA_1_0.Parameters.__MinusShiftCompSpecified)
                    _myDomainObject.SQA_1_0.Parameters.MinusShiftComp = Analysis.MinusShiftCompensationStartValue;

                return _myDomainObject.SQA_1_0.Parameters.MinusShiftComp;
            }
            set { _myDomainObject.SQA_1_0.Parameters.MinusShiftComp = value; }
        }

        public bool PlusShiftCompensation
        {
            get
            {
                // Same pattern as MinusShiftCompensation, using the plus-shift flag and start
                // value.
                if (!_myDomainObject.SQA_1_0.Parameters.__PlusShiftCompSpecified)
                    _myDomainObject.SQA_1_0.Parameters.PlusShiftComp = Analysis.PlusShiftCompensationStartValue;

                return _myDomainObject.SQA_1_0.Parameters.PlusShiftComp;
            }
            set { _myDomainObject.SQA_1_0.Parameters.PlusShiftComp = value; }
        }
        #endregion
        
        #region RLUCutOff Parameters -
        public decimal RluCheckLimit
        {
            // Lazy default taken from the RLUCutOff sub-object, with a start value that depends on
            // the current system type.
            get
            {
                SystemType _systemType = SystemSettings.Value.SystemType;

                if (!_myDomainObject.SQA_1_0.Parameters.RLUCutOff.__CheckLimitSpecified )
                    _myDomainObject.SQA_1_0.Parameters.RLUCutOff.CheckLimit = Analysis.GetRLUCutOffCheckValueStartValue(_systemType);

                return _myDomainObject.SQA_1_0.Parameters.RLUCutOff.CheckLimit;
            }
            set { _myDomainObject.SQA_1_0.Parameters.RLUCutOff.CheckLimit = value; }
        }

        public decimal RluFailedLimit
        {
            // Same as RluCheckLimit, but for the failed limit, with its own flag and start value.
            get
            {
                SystemType _systemType = SystemSettings.Value.SystemType;

                if (!_myDomainObject.SQA_1_0.Parameters.RLUCutOff.__FailedLimitSpecified)
                    _myDomainObject.SQA_1_0.Parameters.RLUCutOff.FailedLimit = Analysis.GetRLUCutOffFailedValueStartValue(_systemType);

                return _myDomainObject.SQA_1_0.Parameters.RLUCutOff.FailedLimit;
            }
            set { _myDomainObject.SQA_1_0.Parameters.RLUCutOff.FailedLimit = value; }
        }
        #endregion
        
        #region KnownDispensations -

        /// <summary>
        /// Returns null when no known dispensations are stored. Otherwise the result always has one
        /// slot per character of DispensationOrder. The slots are filled from the stored list only
        /// when the counts match; if not, every slot stays -1. For example, a 4-character order
        /// with stored "1;0;2" gives {-1, -1, -1, -1}. DispensationOrder must not be null here.
        /// </summary>
        public int[] GetKnownDispensations()
        {
            if (string.IsNullOrEmpty(_myDomainObject.SQA_1_0.KnownDisp))
                return null;
            
            int[] disps = new int[DispensationOrder.Length];

            // Fill in all values with -1
            for (int i = 0; i < DispensationOrder.Length; i++)
            {
                disps[i] = -1;
            }

            string[] strDisp = _myDomainObject.SQA_1_0.KnownDisp.Split(';');
            if (strDisp.Length == DispensationOrder.Length)
            {
                int i = 0;
                foreach (string s in strDisp)
                {
                    disps[i] = Convert.ToInt32(s);
                    i++;
                }
            }
            return disps;
        }

        /// <summary>
        /// Joins the values with ';'. A null or empty array stores "", which GetKnownDispensations
        /// reads back as null, not as an empty array.
        /// </summary>
        public void SetKnownDispensations(int[] disps)
        {
            string value = "";

            if (disps != null)
            {
                foreach (int i in disps)
                {
                    value += i + ";";
                }

                value = value.TrimEnd(';');
            }
            _myDomainObject.SQA_1_0.KnownDisp = value;
        }
        #endregion

        #region NormAmp

        public double NormalizedAmplitude
        {
            get { return _myDomainObject.SQA_1_0.NormAmp; }
            set { _myDomainObject.SQA_1_0.NormAmp = value; }
        }
        #endregion 

        /// <summary>
        /// Only changes to the base-called sequence count as edits; a changed current quality or
        /// classification does not make this return true.
        /// </summary>
        public bool IsEdited()
        {
            if (IsBaseCalledSeqChanged())
                return true;

            return false;
        }

        public bool IsBaseCalledSeqChanged()
        {
            // An empty current sequence counts as unchanged even when the original is not empty. A
            // non-empty current sequence paired with a null original counts as changed.
            if (!string.IsNullOrEmpty(CurrentBaseCalledSequence) && CurrentBaseCalledSequence != OriginalBaseCalledSequence)
                return true;

            return false;
        }


        /// <summary>
        /// Returns null when no edit record exists, so callers can tell a missing record apart from
        /// a stored date.
        /// </summary>
        public DateTime? CurrentBaseCalledSequenceEditedDate()
        {
            if (_myDomainObject.SQA_1_0.Result.CurrentBaseCalledSequenceEdit != null)
                return _myDomainObject.SQA_1_0.Result.CurrentBaseCalledSequenceEdit.EditedDate;

            return null;
        }

        public string CurrentBaseCalledSequenceEditBy()
        {
            if (_myDomainObject.SQA_1_0.Result.CurrentBaseCalledSequenceEdit != null)
                return _myDomainObject.SQA_1_0.Result.CurrentBaseCalledSequenceEdit.EditedBy;

            return null;
        }

        /// <summary>
        /// Unlike the readers above, this assumes CurrentBaseCalledSequenceEdit already exists. It
        /// stamps the record with the current user's name and local time and does not compare the
        /// sequences first.
        /// </summary>
        public void SetCurrentBaseCalledSequenceEditedDateAndEditedBy()
        {
            _myDomainObject.SQA_1_0.Result.CurrentBaseCalledSequenceEdit.EditedBy = PyroSmartUser.Instance().Name;
            _myDomainObject.SQA_1_0.Result.CurrentBaseCalledSequenceEdit.EditedDate = System.DateTime.Now;
        }

        public DateTime? CurrentQualityEditedDate()
        {
            if (_myDomainObject.SQA_1_0.Result.CurrentQualityEdit != null)
                return _myDomainObject.SQA_1_0.Result.CurrentQualityEdit.EditedDate;

            return null;
        }

        public string CurrentQualityEditBy()
        {
            if (_myDomainObject.SQA_1_0.Result.CurrentQualityEdit != null)
                return _myDomainObject.SQA_1_0.Result.CurrentQualityEdit.EditedBy;

            return null;
        }

        /// <summary>
        /// Same stamping as the base-call version, applied to the quality edit record, which must
        /// also exist beforehand.
        /// </summary>
        public void SetCurrentQualityEditedDateAndEditedBy()
        {
            _myDomainObject.SQA_1_0.Result.CurrentQualityEdit.EditedBy = PyroSmartUser.Instance().Name;
            _myDomainObject.SQA_1_0.Result.CurrentQualityEdit.EditedDate = System.DateTime.Now;
        }
    }
}
