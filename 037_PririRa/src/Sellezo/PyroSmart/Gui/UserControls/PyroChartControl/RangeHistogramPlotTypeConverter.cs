/*
 * Converts RangeHistogramPlot values to and from text for property editing, and describes them for
 * designer code serialization. ConvertTo writes each timestamp with its intensity pair as "(t, (a,
 * b))" in invariant culture, separated by ", ". ConvertFrom strips whitespace, finds each triple
 * with a regular expression and loads the lists into a new plot through SetValues. For code
 * serialization, the converter supplies an InstanceDescriptor for the parameterless constructor.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Text.RegularExpressions;

using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Gui.UserControls.PyroChartControl
{
    class RangeHistogramPlotTypeConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Returning true for InstanceDescriptor lets designer code serialization request a
        /// constructor description instead of a string.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            if (destType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
            {
                return true;
            }

            return base.CanConvertTo(context, destType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            if (destType == typeof(string) && value is RangeHistogramPlot)
            {
                StringBuilder builder = new StringBuilder();

                RangeHistogramPlot rangeHistogramPlot = (RangeHistogramPlot)value;

                // A plot with no values produces an empty string.
                if (rangeHistogramPlot.NrOfValues > 0)
                {
                    // Every entry except the last gets a trailing ", " separator, so the final
                    // entry is appended separately below without one.
                    for (int i = 0; i < rangeHistogramPlot.NrOfValues - 1; i++)
                    {
                        builder.Append("(" + rangeHistogramPlot.TimeStamps[i].ToString(CultureInfo.InvariantCulture) + ", (" +
                                             rangeHistogramPlot.IntensityPairs[i].Value1.ToString(CultureInfo.InvariantCulture) + ", " + rangeHistogramPlot.IntensityPairs[i].Value2.ToString(CultureInfo.InvariantCulture) + ")), ");

                    }
                    {
                        // Example: values (1, (2, 3)) and (4, (5, 6)) yield "(1, (2, 3)), (4, (5,
                        // 6))".
                        builder.Append("(" + rangeHistogramPlot.TimeStamps[rangeHistogramPlot.NrOfValues - 1].ToString(CultureInfo.InvariantCulture) +
                                          ", (" + rangeHistogramPlot.IntensityPairs[rangeHistogramPlot.NrOfValues - 1].Value1.ToString(CultureInfo.InvariantCulture) +
                                          ", " + rangeHistogramPlot.IntensityPairs[rangeHistogramPlot.NrOfValues - 1].Value2.ToString(CultureInfo.InvariantCulture) +
                                            "))");
                    }
                }

                return builder.ToString();
            }
            
            if (destType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
            {
                System.Reflection.ConstructorInfo ci = typeof(RangeHistogramPlot).GetConstructor(System.Type.EmptyTypes);
                // isComplete is false, so the serializer treats the parameterless constructor as
                // only a partial description of the plot.
                return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, null, false);
            }

            return base.ConvertTo(context, culture, value, destType);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }
            else
            {
                return base.CanConvertFrom(context, sourceType);
            }
        }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                // Both lists are filled in step, so index i in one list always pairs with index i
                // in the other.
                List<float> timeStamps = new List<float>();
                List<ValuePair<float, float>> intensityPairs = new List<ValuePair<float, float>>();

                string s = (string)value;
                // Stripping spaces and tabs removes the blanks that ConvertTo writes after commas,
                // which lets the pattern assume tightly packed text.
                s = s.Replace(" ", "");
                s = s.Replace("\t", "");

                // Strings shorter than two characters, including empty ones, fall through to
                // base.ConvertFrom.
                if (s.Length > 1)           // atleast for one datapair
                {
                    // This regular expression contain a list of optimal chart points
                    // "(tt.tt,(xxx.xx,yyyy.yy)), (tt.tt,(xxx.xx, yyyy.yy))"
                    Regex timeIntensityPairRegEx = new Regex(@"[(](?<timestamp>[0-9]{1,}[.]{0,}[0-9]{0,})" +
                                                             @"[,][(](?<intensity1>[0-9]{1,}[.]{0,}[0-9]{0,})" +
                                                             @"[,](?<intensity2>[0-9]{1,}[.]{0,}[0-9]{0,})[)][)]");

                    MatchCollection timeIntensityPairs = timeIntensityPairRegEx.Matches(s);

                    foreach (Match match in timeIntensityPairs)
                    {
                        // Parsing with the invariant culture matches the "." decimal separator
                        // that ConvertTo writes.
                        timeStamps.Add(float.Parse(match.Groups["timestamp"].Value.ToString(), CultureInfo.InvariantCulture));
                        intensityPairs.Add(new ValuePair<float, float>(float.Parse(match.Groups["intensity1"].Value.ToString(), CultureInfo.InvariantCulture),
                                                                       float.Parse(match.Groups["intensity2"].Value.ToString(), CultureInfo.InvariantCulture)));
                    }

                    {
                        // If nothing matched, the returned plot is built from two empty lists
                        // rather than being null.
                        RangeHistogramPlot ret = new RangeHistogramPlot();
                        ret.SetValues(timeStamps, intensityPairs);
                        return ret;
                    }
                }
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
