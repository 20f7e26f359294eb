/*
 * Loads a recorded run from a tab-separated text file into an IRun and writes a run's instruction
 * text back out. Import starts the run, checks the file's header against the run's name, then
 * hands every remaining line to ParseLine. ParseLine sends each line, by its tag, to the run's
 * intensity, environment, dispensation or event methods. Finish(0) then closes the run.
 */
using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.Utils.Instrument;
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace PririRa.BusinessLayer.BusinessObjects
{
	public class PyretImportExport
	{
		private decimal[] _SetData;
		private bool _DummyValuesForMissingWells;
		public PyretImportExport(bool padWithZerosIfDataIsMissingForOneWell)
		{
			_DummyValuesForMissingWells=true;
			_DummyValuesForMissingWells=padWithZerosIfDataIsMissingForOneWell;
		}

		/// <summary>
		/// Writes RunInstruction to the file as it is; StreamWriter(string) replaces any existing
		/// file of that name.
		/// </summary>
		public void Export(string file_name, IRun setup)
        {
            StreamWriter writer = new StreamWriter(file_name);
            writer.Write(setup.RunInstruction);
            writer.Close();
        }

		public void Import(IRun setup, string pyret_file)
		{	
			// Start comes before any line is read, so the Add calls from ParseLine go to this run.
			setup.Start("Loaded Run", types.files_file2, types.files_file3, SystemType.Pyret);
			_SetData = new decimal[setup.NrWells];
			
			StreamReader sr = new StreamReader(File.OpenRead(pyret_file));
			string header = sr.ReadLine();
			// The run id is the header text after the "Pyre data of" marker, cut at the first "on"
			// by the next lines.
			string setup_id = header.Substring(header.IndexOf("Pyre data of")+4);
			int endOfLine = setup_id.IndexOf("on");
			// A header without "on" is treated as an older tool's format, and the import stops
			// with a message before any data line is read.
			if(endOfLine==-1)
			{
				sr.Close();
				MessageBox.Show("Using old version of Import/Export Tool. Data file could not be imported");
				return;
			}
			setup_id = setup_id.Substring(0, endOfLine);
            // A different id does not block the import by itself: the user is asked to confirm,
            // and Cancel closes the file without reading data.
            if ((setup_id != setup.Name))
            {
                if (MessageBox.Show("Importing pyre data from: \nThis is an experimental import and there are risks associated with this action.\n\nThe original pyre data may not be overwritten by any analysis that is performed following this import.\n\nClick OK to continue with import.", ApplicationInfo.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
                {
                    sr.Close();
                    return;
                }
            }

			// Lines are parsed one at a time in file order; ParseLine skips the ones it does not
			// recognise.
			while(!sr.EndOfStream)
			{
				ParseLine(sr.ReadLine(), setup);
			}
			
			sr.Close();
			setup.Finish(0);
		}

		private void ParseLine(string line, IRun setup)
		{
			// A three-field line holds time, tag and value; a five-field line is an event. Lines
			// with any other field count, or an unknown tag, add nothing.
			string[] l = line.Split('\t');
			if(l==null) return;
			if(l.Length==3 && l[1]=="total_pyre")
			{
				string[] ss = l[2].Split(';');
				ArrayList a = new ArrayList();
				foreach(string s in ss) 
					a.Add(XmlConvert.ToDecimal(s));
				long t=XmlConvert.ToInt64(l[0]);
				// For example, "500\ttotal_pyre\t" followed by 24 semicolon-separated numbers adds
				// 24 values at time 500; 23 values or a time of 0 are dropped without error.
				if(t>0 && a.Count==24)
					setup.AddIntensities(a, t);
			}
			else if(l.Length==3 && l[1]=="Cur")
				setup.AddEnvironmentData(EnvironmentDataType.WellCurrent,XmlConvert.ToInt64(l[0]),XmlConvert.ToDouble(l[2]));
			else if(l.Length==3 && l[1]=="Source")
				setup.AddEnvironmentData(EnvironmentDataType.SourcePressure,XmlConvert.ToInt64(l[0]),XmlConvert.ToDouble(l[2]));
			else if(l.Length==3 && l[1]=="Plate_V")
				setup.AddEnvironmentData(EnvironmentDataType.PlateVoltage,XmlConvert.ToInt64(l[0]),XmlConvert.ToDouble(l[2]));
			else if(l.Length==3 && l[1]=="Plate_T")
				setup.AddEnvironmentData(EnvironmentDataType.PlateTemperature,XmlConvert.ToInt64(l[0]),XmlConvert.ToDouble(l[2]));
			else if(l.Length==3 && l[1]=="Block_T")
				setup.AddEnvironmentData(EnvironmentDataType.BlockTemperature,XmlConvert.ToInt64(l[0]),XmlConvert.ToDouble(l[2]));
			else if(l.Length==3 && l[1]=="Amb_T")
				setup.AddEnvironmentData(EnvironmentDataType.AmbientTemperature,XmlConvert.ToInt64(l[0]),XmlConvert.ToDouble(l[2]));
			else if(l.Length==3 && l[1]=="DispDone")
			{
				string[] ss =  l[2].Split(' ');
                // The value holds a well name and a dispensed character, split on a space;
                // Convert.ToChar fails unless the second part is exactly one character, and the
                // well name is numbered for a 96-well plate.
                setup.AddDispensation(Convert.ToChar(ss[1].ToUpper()), XmlConvert.ToInt64(l[0]), PlateFormat.WellNumber(PlateFormats.Plate_96, ss[0]));
			}
			else if(l.Length==5)
			{
				// Fields are time, severity, event type, an unread fourth field and the message,
				// whose underscores become spaces; an unknown severity gives None and an unknown
				// type gives Information.
				long time = XmlConvert.ToInt64(l[0]);
				EventSeverity s;
                switch (l[1])
                {
                    case "Error":       s = EventSeverity.Error; break;
                    case "Warning":     s = EventSeverity.Warning; break;
                    case "Information": s = EventSeverity.Information; break;
                    case "Success":     s = EventSeverity.Success; break;
                    default:            s = EventSeverity.None; break;
                }
				EventType et;
                switch (l[2])
                {
                    case "Restore Event": et = EventType.HistoricStart; break;
                    case "Completed": et = EventType.Completed; break;
                    case "Start": et = EventType.Start; break;
                    case "Resume": et = EventType.Resume; break;
                    case "Progress":    et = EventType.Progress; break;
                    default: et = EventType.Information; break;
                }
                setup.AddEvent(l[4].Replace('_', ' '), time, et, s);
			}
		}
	}
}
