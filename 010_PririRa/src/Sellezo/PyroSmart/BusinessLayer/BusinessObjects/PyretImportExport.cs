/*
 * Reads a tab-separated run data text file into an IRun, and writes a run's instruction text back
 * out to a file. Import starts the run and takes a setup name from the first line, checking it
 * against setup.Name. It then hands every remaining line to ParseLine in file order and calls
 * Finish only after the last one. ParseLine picks a handler by the field count and the second
 * field: CCD lines carry well intensities, six labels carry environment readings, Disp lines carry
 * a dispensation and five-field lines carry events. Export needs no parsing, since it writes
 * RunInstruction verbatim.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.BusinessLayer.BusinessObjects
{
    #region ImportExport methods
    public class PyretImportExport
    {
        decimal[] _picture;

        bool _padWithZerosIfDataIsMissingForOneWell = true;

        public PyretImportExport(bool padWithZerosIfDataIsMissingForOneWell)
        {
            _padWithZerosIfDataIsMissingForOneWell = padWithZerosIfDataIsMissingForOneWell;
        }

        /// <summary>
        /// StreamWriter creates the file or overwrites an existing one, and the instruction text is
        /// written as-is, with no header or trailing newline added.
        /// </summary>
        public void Export(string file_name, IRun setup)
        {
            StreamWriter sw = new StreamWriter(file_name);
            sw.Write(setup.RunInstruction);
            sw.Close();
        }

        /// <summary>
        /// Calls on the run go in the order Start, then AddIntensities, AddEnvironmentData,
        /// AddDispensation or AddEvent per data line, then Finish. On an invalid first line or a
        /// cancelled name prompt, the reader is closed and the method returns after Start without
        /// calling Finish.
        /// </summary>
        public void Import(IRun setup, string pyret_file)
        {
            // Start comes before any check of the file, so the run has already been started even
            // when the import is rejected below.
            setup.Start("Imported from datfile", "Imported from datfile", "Imported from datfile", Instrument.SystemType.Unknown);

            _picture = new decimal[setup.NrWells];

            StreamReader sr = new StreamReader(System.IO.File.OpenRead(pyret_file));


            //Extract setup name from first line
            string firstLine = sr.ReadLine();
            // The name is the text after the first "tmp/" up to ".run": a first line of
            // "/x/tmp/abc.run" gives "abc.run" here and "abc" after the cut below. Without "tmp/",
            // IndexOf returns -1, so the substring starts at index 3.
            string preSetupName = firstLine.Substring(firstLine.IndexOf("tmp/") + 4);
            int lastIndex = preSetupName.IndexOf(".run");
            // With no ".run" after the start point, the file is rejected with a message before any
            // data line is read.
            if (lastIndex == -1)
            {
                sr.Close();
                MessageBox.Show("File is not a valid pyret run file.");
                return;
            }
            preSetupName = preSetupName.Substring(0, lastIndex);
            // The names are compared with ordinal, case-sensitive string equality. OK goes on to
            // read the data lines and Cancel stops the import.
            if (preSetupName != setup.Name)
            {
                if (MessageBox.Show("The Setup names of the Seup and run data don't match. Do you want to continue anyway?"
                    , ApplicationInfo.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information)
                    == DialogResult.Cancel)
                {
                    sr.Close();
                    return;
                }
            }

            // Lines are passed on strictly in file order, so the run receives step data in the
            // order the file lists it.
            while (!sr.EndOfStream)
            {
                string line = sr.ReadLine();
                ParseLine(line, setup);
            }


            sr.Close();

            setup.Finish();
        }

        /// <summary>
        /// Each line is tested against every branch in turn. The labels are distinct, so at most
        /// one three-field branch applies, and a line with any other field count or label is
        /// ignored without notice. Numbers go through XmlConvert, which uses invariant formatting
        /// with a '.' decimal point and throws FormatException for text it cannot parse.
        /// </summary>
        void ParseLine(string line, IRun setup)
        {

            string[] args = line.Split('\t');
            if (args == null)
                return;

            // The expected shape is step, "CCD" and semicolon-separated values, such as
            // "5\tCCD\t0.1;0.2;…" with 24 entries. All values are parsed before the checks below,
            // so one bad entry throws even on a line that would be dropped.
            if (args.Length == 3 && args[1] == "CCD")
            {
                string[] images = args[2].Split(';');
                ArrayList wImage = new ArrayList();
                foreach (string s in images)
                {
                    wImage.Add(XmlConvert.ToDecimal(s));
                }

                long sIndex = XmlConvert.ToInt64(args[0]);
                // A step of 0 or below, or a value count other than 24, drops the line without
                // notice.
                if (sIndex > 0 && wImage.Count == 24)
                {
                    setup.AddIntensities(wImage, sIndex);
                }

            }

            // Each of the six labels Mixer, Heater, Cooler, Module, Chamber and Press stores the
            // third field as a double of one EnvironmentDataType, keyed by the step in the first
            // field. The variable named speed holds whatever reading the label stands for.
            if (args.Length == 3 && args[1] == "Mixer")
            {
                long measurementStepIndex = XmlConvert.ToInt64(args[0]);
                double speed = XmlConvert.ToDouble(args[2]);
                setup.AddEnvironmentData(EnvironmentDataType.MixerSpeed, measurementStepIndex, speed);
            }
            if (args.Length == 3 && args[1] == "Heater")
            {
                long measurementStepIndex = XmlConvert.ToInt64(args[0]);
                double speed = XmlConvert.ToDouble(args[2]);
                setup.AddEnvironmentData(EnvironmentDataType.BlockTemperature, measurementStepIndex, speed);
            }
            if (args.Length == 3 && args[1] == "Cooler")
            {
                long measurementStepIndex = XmlConvert.ToInt64(args[0]);
                double speed = XmlConvert.ToDouble(args[2]);
                setup.AddEnvironmentData(EnvironmentDataType.CoolerTemperature, measurementStepIndex, speed);
            }
            // Module maps to EnvironmentTemperature and Chamber to ProcessChamberLidTemperature,
            // so the label text and the type name differ in these branches.
            if (args.Length == 3 && args[1] == "Module")
            {
                long measurementStepIndex = XmlConvert.ToInt64(args[0]);
                double speed = XmlConvert.ToDouble(args[2]);
                setup.AddEnvironmentData(EnvironmentDataType.EnvironmentTemperature, measurementStepIndex, speed);
            }
            if (args.Length == 3 && args[1] == "Chamber")
            {
                long measurementStepIndex = XmlConvert.ToInt64(args[0]);
                double speed = XmlConvert.ToDouble(args[2]);
                setup.AddEnvironmentData(EnvironmentDataType.ProcessChamberLidTemperature, measurementStepIndex, speed);
            }
            if (args.Length == 3 && args[1] == "Press")
            {
                long measurementStepIndex = XmlConvert.ToInt64(args[0]);
                double speed = XmlConvert.ToDouble(args[2]);
                setup.AddEnvironmentData(EnvironmentDataType.Pressure, measurementStepIndex, speed);
            }
            // The third field is split on spaces. The first token goes to PlateFormat.WellNumber
            // with the 96-well format. The second token is upper-cased and must be exactly one
            // character, because Convert.ToChar(string) throws otherwise; a token "c" becomes 'C'.
            // A field with fewer than two tokens throws IndexOutOfRangeException.
            if (args.Length == 3 && args[1] == "Disp")
            {
                long measurementStepIndex = XmlConvert.ToInt64(args[0]);
                string[] w = args[2].Split(' ');
                setup.AddDispensation(Convert.ToChar(w[1].ToUpper()), measurementStepIndex,
                    PlateFormat.WellNumber(PlateFormats.Plate_96_Wells, w[0]));
            }

            // Five-field lines are events: step, severity, event type, a fourth field that is not
            // read, and a message whose underscores become spaces. For example,
            // "12\tWarning\tLid\t-\tLid_opened" adds "Lid opened" as a Lid warning at step 12.
            if (args.Length == 5)
            {
                long measurementStepIndex = XmlConvert.ToInt64(args[0]);

                EventSeverity severity;
                // The string switches are case-sensitive, so "warning" or any unlisted text falls
                // to Unknown rather than failing; the event type below works the same way.
                switch (args[1])
                {
                    case "Information":
                        severity = EventSeverity.Information;
                        break;
                    case "Warning":
                        severity = EventSeverity.Warning;
                        break;
                    case "Error":
                        severity = EventSeverity.Error;
                        break;
                    case "Fatal":
                        severity = EventSeverity.Fatal;
                        break;
                    default:
                        severity = EventSeverity.Unknown;
                        break;
                }

                EventType eventType;
                switch (args[2])
                {
                    case "Lid":
                        eventType = EventType.Lid;
                        break;
                    case "User":
                        eventType = EventType.User;
                        break;
                    case "Instrument":
                        eventType = EventType.Instrument;
                        break;
                    case "EnvironmentData":
                        eventType = EventType.EnvironmentData;
                        break;
                    case "Recovery":
                        eventType = EventType.Recovery;
                        break;
                    default:
                        eventType = EventType.Unknown;
                        break;
                }

                setup.AddEvent(args[4].Replace('_', ' '), measurementStepIndex, eventType, severity);
            }
        }
    }
    #endregion
}
