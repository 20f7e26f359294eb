/*
 * Holds a run's process settings and per-well dispensing table and moves them to and from a byte
 * buffer. Load and the (header, buffer, offset) constructor read the same fixed sequence: barcode,
 * three shorts, fourteen floats, cycle time, two flags, timeout, then a well count and that many
 * PWell records. Save writes that sequence in the same order. The nested PWell keeps eight pulse
 * times and eight addition counts indexed by reagent letter, plus a dispensing-order string.
 * CreateWells builds the table, AddDispensers and SetDispenseTimes edit ranges of it, and
 * UpdateSize recomputes Size after these edits and after barcode changes.
 */
using System;
using System.Collections;

namespace Sellezo.PyroSmart.Instrument.PyroMark.Protocol
{
	/// <summary>
	/// Summary description for ProcessParameters.
	/// </summary>
	public class ProcessParameters : Header
	{
		/// <summary>
		/// Fixes the length of each PWell's two arrays and the number of pairs PWell.Load reads;
		/// PWell.Size also depends on it through the array lengths.
		/// </summary>
		public const int NUMBER_OF_REAGENTS = 8;

		private bool _wait_for_continue = false;
		private float _timeout_before_continue = 0;
		private bool _es_dispensation = true;
		/// <summary>
		/// Starts empty, so the initial Size includes its 4-byte prefix, which makes 80 bytes with
		/// no wells.
		/// </summary>
		private string _barcode = "";
		private short _use_speaker_on_error = 0;
		private short _priming_count = 1;
		private short _priming_delay = 0;
		private float _nucleotide_priming_time = 100;
		private float _reagent_priming_time = 100;
		private float _block_temp_desired =0;
		private float _block_temp_diff_allowed =0;
		private float _nucleotide_pressure_desired =0;
		private float _nucleotide_pressure_diff_allowed =0;
		private float _reagent_pressure_desired =0;
		private float _reagent_pressure_diff_allowed =0;
		private float _reagent_priming_pressure_desired =0;
		private float _reagent_priming_pressure_diff_allowed =0;
		private float _nucleotide_priming_pressure_desired =0;
		private float _nucleotide_priming_pressure_diff_allowed =0;
		private float _mixer_speed_desired =0;
		private float _mixer_speed_diff_allowed = 0;
		private int _cycle_time = 65;
		/// <summary>
		/// Holds PWell objects. AddDispensers and SetDispenseTimes index by list position, while
		/// GetDispenseOrder searches by WellNumber.
		/// </summary>
		private ArrayList _wells = new ArrayList();


		public ProcessParameters()
		{
			MessageType = MessageTypeID.ProcessParamID;
			// Size is computed rather than fixed because the barcode and the wells vary in length.
			UpdateSize();
		}

		/// <summary>
		/// Reads the body from offset with the header already copied. It repeats Load's steps
		/// without reading the header, so the two must change together.
		/// </summary>
		public ProcessParameters(Header header, byte[] buffer, int offset):base(header)
		{
			int current_offset = offset;

			_barcode = LoadString(buffer,current_offset);
			// The offset moves by 4 plus the barcode's character count, the same amount UpdateSize
			// charges for it.
			current_offset += 4 + _barcode.Length;
			_use_speaker_on_error = BitConverter.ToInt16(buffer,current_offset);
			current_offset += 2;
			_priming_count = BitConverter.ToInt16(buffer,current_offset);
			current_offset += 2;
			_priming_delay = BitConverter.ToInt16(buffer,current_offset);
			current_offset += 2;
			_nucleotide_priming_time = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_reagent_priming_time = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_block_temp_desired = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_block_temp_diff_allowed = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_nucleotide_pressure_desired = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_nucleotide_pressure_diff_allowed = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_reagent_pressure_desired = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_reagent_pressure_diff_allowed = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_reagent_priming_pressure_desired = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_reagent_priming_pressure_diff_allowed = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_nucleotide_priming_pressure_desired = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_nucleotide_priming_pressure_diff_allowed = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_mixer_speed_desired = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_mixer_speed_diff_allowed = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_cycle_time = BitConverter.ToInt32(buffer,current_offset);
			current_offset += 4;
			// Each flag is one byte, so the timeout float starts 2 bytes after the cycle time
			// ends.
			_es_dispensation = BitConverter.ToBoolean(buffer,current_offset);
			current_offset ++;
			_wait_for_continue = BitConverter.ToBoolean(buffer, current_offset);
			current_offset ++;
			_timeout_before_continue = BitConverter.ToSingle(buffer, current_offset);
			current_offset += 4;

			// A count above int.MaxValue becomes negative after the cast, and then no wells are
			// read.
			int number_of_wells = (int) BitConverter.ToUInt32(buffer,current_offset);
			current_offset += 4;
			// Clearing first keeps the wells of a default object out of the parsed list. Each
			// PWell.Load returns its own length because the order string varies.
			_wells.Clear();
			for (int i = 0; i < number_of_wells; ++i)
			{
				PWell well = new PWell();
				current_offset += well.Load(buffer,current_offset);
				_wells.Add(well);
			}
		}

		public override int Load(byte[] buffer, int offset)
		{
			// Header bytes come first and the rest mirrors the constructor; the return value is
			// the total bytes consumed, header included.
			int current_offset = offset + base.Load(buffer,offset);
			_barcode = LoadString(buffer,current_offset);
			current_offset += 4 + _barcode.Length;
			_use_speaker_on_error = BitConverter.ToInt16(buffer,current_offset);
			current_offset += 2;
			_priming_count = BitConverter.ToInt16(buffer,current_offset);
			current_offset += 2;
			_priming_delay = BitConverter.ToInt16(buffer,current_offset);
			current_offset += 2;
			_nucleotide_priming_time = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_reagent_priming_time = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_block_temp_desired = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_block_temp_diff_allowed = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_nucleotide_pressure_desired = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_nucleotide_pressure_diff_allowed = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_reagent_pressure_desired = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_reagent_pressure_diff_allowed = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_reagent_priming_pressure_desired = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_reagent_priming_pressure_diff_allowed = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_nucleotide_priming_pressure_desired = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_nucleotide_priming_pressure_diff_allowed = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_mixer_speed_desired = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_mixer_speed_diff_allowed = BitConverter.ToSingle(buffer,current_offset);
			current_offset += 4;
			_cycle_time = BitConverter.ToInt32(buffer,current_offset);
			current_offset += 4;
			_es_dispensation = BitConverter.ToBoolean(buffer,current_offset);
			current_offset ++;
			_wait_for_continue = BitConverter.ToBoolean(buffer, current_offset);
			current_offset ++;
			_timeout_before_continue = BitConverter.ToSingle(buffer, current_offset);
			current_offset += 4;

			int number_of_wells = (int) BitConverter.ToUInt32(buffer,current_offset);
			current_offset += 4;
			_wells.Clear();
			for (int i = 0; i < number_of_wells; ++i)
			{
				PWell well = new PWell();
				current_offset += well.Load(buffer,current_offset);
				_wells.Add(well);
			}
			return current_offset - offset;
		}
	
		public override int Save(byte[] buffer, int offset)
		{
			// Writes the fields in exactly the order Load reads them. Save does not call
			// UpdateSize, so Size reflects the last edit made through the members that do call it.
			int current_offset = offset + base.Save(buffer,offset);
			current_offset += SaveString(_barcode,buffer,current_offset);
			current_offset += SaveVariable(_use_speaker_on_error,buffer,current_offset);
			current_offset += SaveVariable(_priming_count,buffer,current_offset);
			current_offset += SaveVariable(_priming_delay,buffer,current_offset);
			current_offset += SaveVariable(_nucleotide_priming_time,buffer,current_offset);
			current_offset += SaveVariable(_reagent_priming_time,buffer,current_offset);
			current_offset += SaveVariable(_block_temp_desired,buffer,current_offset);
			current_offset += SaveVariable(_block_temp_diff_allowed,buffer,current_offset);
			current_offset += SaveVariable(_nucleotide_pressure_desired,buffer,current_offset);
			current_offset += SaveVariable(_nucleotide_pressure_diff_allowed,buffer,current_offset);
			current_offset += SaveVariable(_reagent_pressure_desired,buffer,current_offset);
			current_offset += SaveVariable(_reagent_pressure_diff_allowed,buffer,current_offset);
			current_offset += SaveVariable(_reagent_priming_pressure_desired,buffer,current_offset);
			current_offset += SaveVariable(_reagent_priming_pressure_diff_allowed,buffer,current_offset);
			current_offset += SaveVariable(_nucleotide_priming_pressure_desired,buffer,current_offset);
			current_offset += SaveVariable(_nucleotide_priming_pressure_diff_allowed,buffer,current_offset);
			current_offset += SaveVariable(_mixer_speed_desired,buffer,current_offset);
			current_offset += SaveVariable(_mixer_speed_diff_allowed,buffer,current_offset);
			current_offset += SaveVariable(_cycle_time,buffer,current_offset);
			current_offset += SaveVariable(_es_dispensation,buffer,current_offset);
			current_offset += SaveVariable(_wait_for_continue,buffer,current_offset);
			current_offset += SaveVariable(_timeout_before_continue,buffer,current_offset);

			// The well count is written as an unsigned 32-bit value, which matches the ToUInt32
			// read in Load.
			current_offset += SaveVariable((uint) _wells.Count,buffer,current_offset);
			foreach (PWell well in _wells)
			{
				current_offset += well.Save(buffer,current_offset);
			}
			return current_offset - offset;
		}

		public bool WaitForContinue 
		{
			get { return _wait_for_continue; }
			set { _wait_for_continue = value; }
		}

		public float TimeoutBeforeContinue 
		{
			get { return _timeout_before_continue; }
			set { _timeout_before_continue = value; }
		}

		public bool ESDispensation
		{
			get { return _es_dispensation; }
			set { _es_dispensation = value; }
		}

		public string BarCode
		{
			get { return _barcode; }
			// Changing the barcode changes its byte length, so Size is recomputed.
			set { _barcode = value; UpdateSize();}
		}
		public short UseSpeakerOnError
		{
			get { return _use_speaker_on_error; }
			set { _use_speaker_on_error = value;}
		}
		public short PrimingCount
		{
			get { return _priming_count; }
			set { _priming_count = value;}
		}
		public short PrimingDelay
		{
			get { return _priming_delay; }
			set { _priming_delay = value;}
		}
		public float NucleotidePrimingTime
		{
			get { return _nucleotide_priming_time; }
			set { _nucleotide_priming_time = value;}
		}
		public float ReagentPrimingTime
		{
			get { return _reagent_priming_time; }
			set { _reagent_priming_time = value;}
		}

		public float BlockTemperature
		{
			get { return _block_temp_desired; }
			set { _block_temp_desired = value;}
		}
		public float BlockTempDeviation
		{
			get { return _block_temp_diff_allowed; }
			set { _block_temp_diff_allowed = value;}
		}
		public float NucleotidePressure
		{
			get { return _nucleotide_pressure_desired; }
			set { _nucleotide_pressure_desired = value;}
		}
		public float NucleotidePressureDeviation
		{
			get { return _nucleotide_pressure_diff_allowed; }
			set { _nucleotide_pressure_diff_allowed = value;}
		}
		public float ReagentPressure
		{
			get { return _reagent_pressure_desired; }
			set { _reagent_pressure_desired = value;}
		}
		public float ReagentPressureDeviation
		{
			get { return _reagent_pressure_diff_allowed; }
			set { _reagent_pressure_diff_allowed = value;}
		}
		public float ReagentPrimingPressure
		{
			get { return _reagent_priming_pressure_desired; }
			set { _reagent_priming_pressure_desired = value;}
		}
		public float ReagentPrimingPressureDeviation
		{
			get { return _reagent_priming_pressure_diff_allowed; }
			set { _reagent_priming_pressure_diff_allowed = value;}
		}
		public float NucleotidePrimingPressure
		{
			get { return _nucleotide_priming_pressure_desired; }
			set { _nucleotide_priming_pressure_desired = value;}
		}
		public float NucleotidePrimingPressureDeviation
		{
			get { return _nucleotide_priming_pressure_diff_allowed; }
			set { _nucleotide_priming_pressure_diff_allowed = value;}
		}
		public float MixerSpeed
		{
			get { return _mixer_speed_desired; }
			set { _mixer_speed_desired = value;}
		}
		public float MixerSpeedDeviation
		{
			get { return _mixer_speed_diff_allowed; }
			set { _mixer_speed_diff_allowed = value;}
		}
		public int CycleTime
		{
			get { return _cycle_time; }
			set { _cycle_time = value;}
		}

		/// <summary>
		/// Replaces the table with nr_wells_x × nr_wells_y wells numbered from 0. Each well gets
		/// the same order string and the same pulse time and addition count for all eight reagents;
		/// for example, 3 × 4 gives wells 0–11. A product of zero or less leaves the table empty.
		/// </summary>
		public void CreateWells(int nr_wells_x, int nr_wells_y, string disp_order, float pulse_time, int addition_counts)
		{
			int nr_wells = nr_wells_x * nr_wells_y;
			_wells.Clear();
			for (int i = 0; i < nr_wells; i++)
			{
				PWell well = new PWell();
				well.WellNumber = (uint)i;
				well.DispensationOrder = disp_order;
				well.PulseTime(pulse_time);
				well.AdditionCount(addition_counts);
				_wells.Add(well);
			}

			UpdateSize();
		}

		/// <summary>
		/// Walks list positions start_well_index to stop_well_index inclusive, appends dispensers
		/// to each well's order, and sets the time and count only for the letters in dispensers. A
		/// position outside the list makes the ArrayList indexer throw ArgumentOutOfRangeException,
		/// and wells changed before that stay changed.
		/// </summary>
		public void AddDispensers(int start_well_index, int stop_well_index, string dispensers, float pulse_time, int addition_count)
		{
			for (int i = start_well_index; i <= stop_well_index; i++)
			{
				PWell well = (PWell)_wells[i];
				well.AddDispensers(dispensers);
				well.PulseTime(pulse_time, dispensers);
				well.AdditionCount(addition_count, dispensers);
			}
			UpdateSize();
		}

		/// <summary>
		/// Uses the same inclusive range as AddDispensers but leaves the order strings alone, so
		/// only timings and counts change. The UpdateSize call therefore does not alter Size, since
		/// no length changes.
		/// </summary>
		public void SetDispenseTimes(int start_well, int stop_well, string dispensers, float pulse_time, int addition_count)
		{
			for (int i = start_well; i <= stop_well; i++)
			{
				PWell well = (PWell)_wells[i];
				well.PulseTime(pulse_time, dispensers);
				well.AdditionCount(addition_count, dispensers);
			}
			UpdateSize();
		}

		/// <summary>
		/// Returns the WellNumber values, boxed as uint and in list order, of wells whose order
		/// string is non-empty.
		/// </summary>
		public ArrayList GetUsedWells()
		{
			ArrayList arrlist = new ArrayList();
			foreach (PWell well in _wells)
			{
				if (well.DispensationOrder != "")
				{
					arrlist.Add(well.WellNumber);
				}
			}
			return arrlist;
		}

		/// <summary>
		/// Returns the order of the first well whose number matches, or an empty string when none
		/// does. The uint–int comparison widens both sides to long, so a negative number never
		/// matches.
		/// </summary>
		public string GetDispenseOrder(int well_number)
		{
			foreach (PWell well in _wells)
			{
				if (well.WellNumber == well_number)
				{
					return well.DispensationOrder;
				}
			}
			return "";
		}

		/// <summary>
		/// Fixed fields total 76 bytes: three shorts, fourteen floats, cycle time, two flags,
		/// timeout and the well count. Added to that are 4 plus the barcode's length and each
		/// PWell.Size. For example, barcode "AB12" and two wells with order "ACGT" give 76 + 8 + 2
		/// × 76 = 236. Callers are the constructor, the BarCode setter, CreateWells, AddDispensers
		/// and SetDispenseTimes; Load and direct PWell edits do not call it.
		/// </summary>
		private void UpdateSize()
		{
		  	uint length = 0;
			//_barcode
			if (_barcode != null)
			{
				length += (uint)(4 + _barcode.Length);
			}
			//use_speaker_om_error
			length += 2;
			//_priming_count
			length += 2;
			//_priming_delay
			length += 2;
			//_nucleotide_priming_time
			length += 4;
			//_reagent_priming_time
			length += 4;
			//_block_temp_desired
			length += 4;
			//_block_temp_diff_allowed
			length += 4;
			//_nucleotide_pressure_desired
			length += 4;
			//_nucleotide_pressure_diff_allowed
			length += 4;
			//_reagent_pressure_desired
			length += 4;
			//_reagent_pressure_diff_allowed
			length += 4;
			//_reagent_priming_pressure_desired
			length += 4;
			//_reagent_priming_pressure_diff_allowed
			length += 4;
			//_nucleotide_priming_pressure_desired
			length += 4;
			//_nucleotide_priming_pressure_diff_allowed
			length += 4;
			//_mixer_speed_desired
			length += 4;
			//_mixer_speed_diff_allowed
			length += 4;
			//_cycle_time
			length += 4;
			//_es_dispensation
			length += 1;
			//_wait_for_continue
			length += 1;
			//_timeout
			length += 4;
			//_wells size
			length += 4;

			foreach (PWell well in _wells)
			{
				length += (uint)well.Size();
			}

			Size = length;

		}


		/// <summary>
		/// Record for one well. It is written as the well number, then eight interleaved pulse-time
		/// and addition-count pairs, then the order string, taking 72 bytes plus the string's
		/// characters.
		/// </summary>
		public class PWell
		{
			private uint _well_number = 0;

			/// <summary>
			/// Both arrays are created at NUMBER_OF_REAGENTS length and zero-filled, so unset slots
			/// read and save as 0.
			/// </summary>
			private float[] _pulse_times = new float[NUMBER_OF_REAGENTS];
			private int[] _addition_count = new int[NUMBER_OF_REAGENTS];
			private string _disp_order = "";
			public PWell()
			{
			}
			/// <summary>
			/// The arrays are copied, so changing one well's timings leaves the other's alone.
			/// </summary>
			public PWell(PWell obj)
			{
				_well_number = obj._well_number;
				_pulse_times = (float[])obj._pulse_times.Clone();
				_addition_count = (int[])obj._addition_count.Clone();
				_disp_order = obj._disp_order;
			}

			public uint WellNumber
			{ 
				get { return _well_number; } 
				set { _well_number = value; }
			}
			public string DispensationOrder
			{
				get { return _disp_order; }
				set { _disp_order = value; }
			}
			/// <summary>
			/// Appends without checking for repeats, so adding "AC" twice gives an order ending in
			/// "ACAC"; timings are left unchanged.
			/// </summary>
			public void AddDispensers(string dispensers)
			{
				_disp_order += dispensers;
			}
			/// <summary>
			/// Each reagent letter has a fixed slot in both arrays, so the pairs go on the wire in
			/// the order A, C, G, T, E, S, Z, W.
			/// </summary>
			private const int A_OFFSET = 0;
			private const int C_OFFSET = 1;
			private const int G_OFFSET = 2;
			private const int T_OFFSET = 3;
			private const int E_OFFSET = 4;
			private const int S_OFFSET = 5;
			private const int Z_OFFSET = 6;
			private const int W_OFFSET = 7;
			public void PulseTime(float pulse_time)
			{
				for (int i = 0; i < NUMBER_OF_REAGENTS; i++)
				{
					_pulse_times[i] = pulse_time;
				}
			}
			/// <summary>
			/// Sets the time only for slots named by letters in dispensers. Other letters,
			/// including lowercase ones, are skipped, and a repeated letter rewrites the same slot;
			/// for example, "ACx" changes slots 0 and 1.
			/// </summary>
			public void PulseTime(float pulse_time, string dispensers)
			{
				for (int i = 0; i < dispensers.Length; i++)
				{
					switch (dispensers[i])
					{
						case 'A': _pulse_times[A_OFFSET] = pulse_time; break;
						case 'C': _pulse_times[C_OFFSET] = pulse_time; break;
						case 'G': _pulse_times[G_OFFSET] = pulse_time; break;
						case 'T': _pulse_times[T_OFFSET] = pulse_time; break;
						case 'E': _pulse_times[E_OFFSET] = pulse_time; break;
						case 'S': _pulse_times[S_OFFSET] = pulse_time; break;
						case 'Z': _pulse_times[Z_OFFSET] = pulse_time; break;
						case 'W': _pulse_times[W_OFFSET] = pulse_time; break;
						default: break;
					}
				}
			}
			/// <summary>
			/// Reads one slot by letter. Any letter outside the eight returns 0, the same value as
			/// a slot that was never set.
			/// </summary>
			public float PulseTime(char reagent)
			{
				switch (reagent)
				{
					case 'A': return _pulse_times[A_OFFSET];
					case 'C': return _pulse_times[C_OFFSET];
					case 'G': return _pulse_times[G_OFFSET];
					case 'T': return _pulse_times[T_OFFSET];
					case 'E': return _pulse_times[E_OFFSET];
					case 'S': return _pulse_times[S_OFFSET];
					case 'Z': return _pulse_times[Z_OFFSET];
					case 'W': return _pulse_times[W_OFFSET];
					default: return 0;
				}
			}
			public void AdditionCount(int count)
			{
				for (int i = 0; i < NUMBER_OF_REAGENTS; i++)
				{
					_addition_count[i] = count;
				}
			}
			/// <summary>
			/// Uses the same letter rules as PulseTime(float, string), applied to the counts.
			/// </summary>
			public void AdditionCount(int count, string reagents)
			{
				for (int i = 0; i < reagents.Length; i++)
				{
					switch (reagents[i])
					{
						case 'A': _addition_count[A_OFFSET] = count; break;
						case 'C': _addition_count[C_OFFSET] = count; break;
						case 'G': _addition_count[G_OFFSET] = count; break;
						case 'T': _addition_count[T_OFFSET] = count; break;
						case 'E': _addition_count[E_OFFSET] = count; break;
						case 'S': _addition_count[S_OFFSET] = count; break;
						case 'Z': _addition_count[Z_OFFSET] = count; break;
						case 'W': _addition_count[W_OFFSET] = count; break;
						default: break;
					}
				}
			}
			public int AdditionCount(char reagent)
			{
				switch (reagent)
				{
					case 'A': return _addition_count[A_OFFSET];
					case 'C': return _addition_count[C_OFFSET];
					case 'G': return _addition_count[G_OFFSET];
					case 'T': return _addition_count[T_OFFSET];
					case 'E': return _addition_count[E_OFFSET];
					case 'S': return _addition_count[S_OFFSET];
					case 'Z': return _addition_count[Z_OFFSET];
					case 'W': return _addition_count[W_OFFSET];
					default: return 0;
				}
			}
			/// <summary>
			/// Reads the well number, then a float time and an int count for each of the eight
			/// slots, then the order string. The returned length moves ProcessParameters.Load on to
			/// the next well.
			/// </summary>
			public int Load(byte[] buffer, int offset)
			{
				int current_offset = offset;
				_well_number = BitConverter.ToUInt32(buffer,current_offset);
				current_offset += 4;
				for ( int i = 0; i < NUMBER_OF_REAGENTS; ++i)
				{
					_pulse_times[i] = BitConverter.ToSingle(buffer,current_offset);
					current_offset += 4;
					_addition_count[i] = BitConverter.ToInt32(buffer,current_offset);
					current_offset += 4;
				}
				_disp_order = LoadString(buffer,current_offset);
				current_offset += 4 + _disp_order.Length;

				return current_offset - offset;
			}

			/// <summary>
			/// Writes the same sequence Load reads. The loop bound equals NUMBER_OF_REAGENTS
			/// because both arrays are created at that length and are replaced only by clones.
			/// </summary>
			public int Save(byte[] buffer, int offset)
			{
				int current_offset = offset;
				
				current_offset += SaveVariable(_well_number,buffer,current_offset);
				for (int i = 0; i < _pulse_times.Length; ++i)
				{
					current_offset += SaveVariable(_pulse_times[i],buffer,current_offset);
					current_offset += SaveVariable(_addition_count[i],buffer,current_offset);
				}
				current_offset += SaveString(_disp_order,buffer, current_offset);

				return current_offset - offset;
			}

			/// <summary>
			/// Adds 4 + 32 + 32 + 4 fixed bytes to the order's characters; for example, "ACGT"
			/// gives 76.
			/// </summary>
			public int Size()
			{
				int length = 0;
				// Well number
				length += 4;
				//sizeof(float)*NUMBER_OF_REAGENTS
				length += 4*_pulse_times.Length;
				//sizeof(int) * NUMBER_OF_REAGENTS
				length += 4*_addition_count.Length;
				//length last string
				length += 4;
				//the string itself
				length += _disp_order.Length;

				return length;
			}
		}
	}
}
