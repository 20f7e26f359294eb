/*
 * Holds a process parameters message: a fixed block of priming, temperature, pressure, mixer and
 * timing settings, followed by a list of per-well records. Each well record has a dispensation
 * order string and per-reagent pulse times and addition counts. Load and Save walk a byte buffer
 * field by field in the same order after the base header, and each returns the bytes it consumed
 * or wrote, so calls can be chained at an offset. UpdateSize recomputes the byte count of
 * everything after the header from that same layout and stores it in Size; the constructor, the
 * BarCode setter and the well-editing methods call it after changing content. Wells are created
 * with CreateWells before AddDispensers and SetDispenseTimes edit them by list index.
 */
using System;
using PririRa.Instrument.IDMD.Protocol;
using System.Collections;

namespace PririRa.IDMD.Protocol
{
    /// <summary>
    /// Derives from Header, whose Load and Save run first, so the header bytes sit in the buffer
    /// before these fields.
    /// </summary>
    public class ProcessParameters : Header
    {
        /// <summary>
        /// One well's record. The reagent letters A, C, G, T, E, S, Z and W map to slots 0 to 7 of
        /// both arrays. The setters ignore any other character, and the getters return 0 for it.
        /// </summary>
        public class PWell
        {
            /// <summary>
            /// Slot index for each reagent letter. These are the same numbers the switch statements
            /// below use as literals, and Load and Save store the slots in this order.
            /// </summary>
            private const int A_value = 0;
            private const int C_value = 1;
            private const int G_value = 2;
            private const int T_value = 3;
            private const int E_value = 4;
            private const int S_value = 5;
            private const int Z_value = 6;
            private const int W_value = 7;
            /// <summary>
            /// Fixes both arrays at eight entries, so Load, Save and Size always handle eight
            /// pulse/count pairs per well.
            /// </summary>
            private const int NR_OF_PARAMETERS = 8;

            private uint m_well_number;
            private float[] m_pulse_times;
            private int[] m_addition_counts;
            /// <summary>
            /// Sequence of reagent letters for this well. An empty string marks the well as unused
            /// in GetUsedWells.
            /// </summary>
            private string m_dispensers;

            public PWell ()
            {
                m_pulse_times = new float [NR_OF_PARAMETERS];
                m_addition_counts = new int [NR_OF_PARAMETERS];
                m_dispensers = "";
            }

            /// <summary>
            /// The arrays are cloned, so later edits to the copy leave obj's arrays untouched. The
            /// string can be shared because strings are immutable.
            /// </summary>
            public PWell ( PWell obj )
            {
                m_pulse_times = new float [NR_OF_PARAMETERS];
                m_addition_counts = new int [NR_OF_PARAMETERS];
                m_dispensers = "";

                m_well_number = obj.m_well_number;
                m_pulse_times = (float[])obj.m_pulse_times.Clone ();
                m_addition_counts = (int[])obj.m_addition_counts.Clone ();
                m_dispensers = obj.m_dispensers;
            }

            public uint WellNumber
            {
                get
                {
                    return m_well_number;
                }
                set
                {
                    m_well_number = value;
                }
            }

            public string DispensationOrder
            {
                get
                {
                    return m_dispensers;
                }
                set
                {
                    m_dispensers = value;
                }
            }

            /// <summary>
            /// Appends rather than replaces: calling it twice with "AC" gives "ACAC", so a letter
            /// can appear more than once in the order. It changes no pulse times or counts by
            /// itself.
            /// </summary>
            public void AddDispensers( string dispensers )
            {
                m_dispensers += dispensers;
            }

            /// <summary>
            /// Writes the same pulse time into all eight reagent slots.
            /// </summary>
            public void PulseTime ( float pulse_time )
            {
                for ( int i = 0; i < m_pulse_times.Length; i++ )
                {
                    m_pulse_times [i] = pulse_time;
                }
            }

            /// <summary>
            /// Updates the pulse times of the dispensers specified in dispensers.
            /// </summary>
            public void PulseTime ( float pulse_time, string dispensers )
            {
                // Each letter of dispensers selects one slot. Letters outside the eight are
                // skipped, a repeated letter writes the same value again, and an empty string
                // changes nothing. Example: pulse_time 2.5 with "AGX" sets slots 0 and 2 to 2.5.
                for ( int i = 0; i < dispensers.Length; i++ )
                {
                    switch ( dispensers [i] )
                    {
                        case 'A':
                            m_pulse_times [0] = pulse_time;
                            break;

                        case 'C':
                            m_pulse_times [1] = pulse_time;
                            break;

                        case 'G':
                            m_pulse_times [2] = pulse_time;
                            break;

                        case 'T':
                            m_pulse_times [3] = pulse_time;
                            break;

                        case 'E':
                            m_pulse_times [4] = pulse_time;
                            break;

                        case 'S':
                            m_pulse_times [5] = pulse_time;
                            break;

                        case 'Z':
                            m_pulse_times [6] = pulse_time;
                            break;

                        case 'W':
                            m_pulse_times [7] = pulse_time;
                            break;
                    }
                }
            }

            /// <summary>
            /// Returns 0 for a letter with no slot, which cannot be told apart from a slot that
            /// holds 0.
            /// </summary>
            public float PulseTime ( char reagent )
            {
                switch ( reagent )
                {
                    case 'A': return m_pulse_times [0];
                    case 'C': return m_pulse_times [1];
                    case 'G': return m_pulse_times [2];
                    case 'T': return m_pulse_times [3];
                    case 'E': return m_pulse_times [4];
                    case 'S': return m_pulse_times [5];
                    case 'Z': return m_pulse_times [6];
                    case 'W': return m_pulse_times [7];
                }

                return 0;
            }

            /// <summary>
            /// Writes the same addition count into all eight reagent slots.
            /// </summary>
            public void AdditionCount ( int count )
            {
                for ( int i = 0; i < NR_OF_PARAMETERS; i++ )
                {
                    m_addition_counts [i] = count;
                }
            }

            /// <summary>
            /// Same letter-to-slot rules as the two-argument PulseTime. Example: count 3 with "TW"
            /// sets slots 3 and 7 to 3 and leaves the rest unchanged.
            /// </summary>
            public void AdditionCount ( int count, string reagents )
            {
                for ( int i = 0; i < reagents.Length; i++ )
                {
                    switch ( reagents [i] )
                    {
                        case 'A':
                            m_addition_counts [0] = count;
                            break;

                        case 'C':
                            m_addition_counts [1] = count;
                            break;

                        case 'G':
                            m_addition_counts [2] = count;
                            break;

                        case 'T':
                            m_addition_counts [3] = count;
                            break;

                        case 'E':
                            m_addition_counts [4] = count;
                            break;

                        case 'S':
                            m_addition_counts [5] = count;
                            break;

                        case 'Z':
                            m_addition_counts [6] = count;
                            break;

                        case 'W':
                            m_addition_counts [7] = count;
                            break;
                    }
                }
            }

            /// <summary>
            /// Returns 0 for a letter with no slot, as the char overload of PulseTime does.
            /// </summary>
            public int AdditionCount ( char reagent )
            {
                switch ( reagent )
                {
                    case 'A': return m_addition_counts [0];
                    case 'C': return m_addition_counts [1];
                    case 'G': return m_addition_counts [2];
                    case 'T': return m_addition_counts [3];
                    case 'E': return m_addition_counts [4];
                    case 'S': return m_addition_counts [5];
                    case 'Z': return m_addition_counts [6];
                    case 'W': return m_addition_counts [7];
                }

                return 0;
            }

            /// <summary>
            /// Reads, starting at offset, the record that Save writes, and returns the number of
            /// bytes read. The layout is the well number (4 bytes), then for each of the eight
            /// slots a float pulse time followed by an int count, then the order string. For "ACGT"
            /// that is 4 + 8 * 8 = 68 fixed bytes plus 4 + 4 for the string, 76 in all, matching
            /// Size. BitConverter reads in the machine's byte order.
            /// </summary>
            public int Load ( byte [] buffer, int offset )
            {
                int index = offset;
                m_well_number = BitConverter.ToUInt32 ( buffer, index ); index += 4;

                for ( int i = 0; i < NR_OF_PARAMETERS; i++ )
                {
                    m_pulse_times [i] = BitConverter.ToSingle ( buffer, index ); index += 4;
                    m_addition_counts [i] = BitConverter.ToInt32 ( buffer, index ); index += 4;
                }

                // The cursor moves past the 4-byte length and one byte for each character of the
                // string LoadString returned.
                m_dispensers = LoadString ( buffer, index ); index += (4 + m_dispensers.Length);
                return index - offset;
            }

            /// <summary>
            /// Must write in exactly the order Load reads. The pulse time and count for each slot
            /// are interleaved, not all pulse times first. Returns the bytes written.
            /// </summary>
            public int Save ( byte [] buffer, int offset )
            {
                int index = offset;
                index += SaveVariable ( m_well_number, buffer, index );

                for ( int i = 0; i < NR_OF_PARAMETERS; i++ )
                {
                    index += SaveVariable ( m_pulse_times [i], buffer, index );
                    index += SaveVariable ( m_addition_counts [i], buffer, index );
                }

                index += SaveString ( m_dispensers, buffer, index );
                return index - offset;
            }

            /// <summary>
            /// Byte count of what Save writes: 72 fixed bytes plus the order length, for example 76
            /// for "ACGT". The interleaving in Save does not change this total.
            /// </summary>
            public int Size ()
            {
                int size = 0;

                size += 4;       // uint    - m_well_number
                size += 4 * m_pulse_times.Length;     // float   - m_pulse_times
                size += 4 * m_addition_counts.Length;         // int     - m_addition_counts
                size += 4;               // string  - length of the string
                size += m_dispensers.Length; // string  - m_dispensers

                return size;
            }
        }

        /// <summary>
        /// Equals the eight reagent slots each PWell holds.
        /// </summary>
        public const int NUMBER_OF_REAGENTS = 8;

        private bool m_wait_for_continue;
        private float m_timeout;
        private bool m_es_dispensation;
        private string m_barcode;
        private short m_use_speaker_on_error;
        private short m_priming_count;
        private short m_priming_delay;
        private float m_nucleotide_priming_time;
        private float m_reagent_priming_time;
        private float m_block_temp;
        private float m_block_temp_deviation;
        private float m_nucleotide_pressure;
        private float m_nucleotide_pressure_deviation;
        private float m_reagent_pressure;
        private float m_reagent_pressure_deviation;
        private float m_reagent_priming_pressure;
        private float m_reagent_priming_pressure_deviation;
        private float m_nucleotide_priming_pressure;
        private float m_nucleotide_priming_pressure_deviation;
        private float m_mixer_speed;
        private float m_mixer_speed_deviation;
        private int m_cycle_time;
        /// <summary>
        /// Holds PWell objects. A well's position in this list is the index AddDispensers and
        /// SetDispenseTimes use. That index can differ from the well's WellNumber, because Load
        /// keeps wells in the order they are stored.
        /// </summary>
        private ArrayList m_pwell_list;

        /// <summary>
        /// Fields not set here start at zero or false. UpdateSize runs last, so Size covers the
        /// empty barcode and empty well list: 4 + 76 = 80 bytes.
        /// </summary>
        public ProcessParameters ()
        {
            // default values
            m_es_dispensation = true;
            m_barcode = "";
            m_priming_count = 1;
            m_nucleotide_priming_time = 100.0F;
            m_reagent_priming_time = 100.0F;
            m_cycle_time = 65;

            m_pwell_list = new ArrayList ();
            MessageType = MessageTypeID.ProcessParamID;
            UpdateSize ();
        }

        /// <summary>
        /// Reads the header through base.Load, then this body in the order Save writes it. Every
        /// field, including the constructor's defaults, is overwritten. Returns the total bytes
        /// read, header included.
        /// </summary>
        public override int Load ( byte [] buffer, int offset )
        {
            int index = offset;
            index += base.Load ( buffer, index );

            m_barcode = LoadString ( buffer, index ); index += (4 + m_barcode.Length);
            m_use_speaker_on_error = BitConverter.ToInt16 ( buffer, index ); index += 2;
            m_priming_count = BitConverter.ToInt16 ( buffer, index ); index += 2;
            m_priming_delay = BitConverter.ToInt16 ( buffer, index ); index += 2;
            m_nucleotide_priming_time = BitConverter.ToSingle ( buffer, index ); index += 4;
            m_reagent_priming_time = BitConverter.ToSingle ( buffer, index ); index += 4;
            m_block_temp = BitConverter.ToSingle ( buffer, index ); index += 4;
            m_block_temp_deviation = BitConverter.ToSingle ( buffer, index ); index += 4;
            m_nucleotide_pressure = BitConverter.ToSingle ( buffer, index ); index += 4;
            m_nucleotide_pressure_deviation = BitConverter.ToSingle ( buffer, index ); index += 4;
            m_reagent_pressure = BitConverter.ToSingle ( buffer, index ); index += 4;
            m_reagent_pressure_deviation = BitConverter.ToSingle ( buffer, index ); index += 4;
            m_reagent_priming_pressure = BitConverter.ToSingle ( buffer, index ); index += 4;
            m_reagent_priming_pressure_deviation = BitConverter.ToSingle ( buffer, index ); index += 4;
            m_nucleotide_priming_pressure = BitConverter.ToSingle ( buffer, index ); index += 4;
            m_nucleotide_priming_pressure_deviation = BitConverter.ToSingle ( buffer, index ); index += 4;
            m_mixer_speed = BitConverter.ToSingle ( buffer, index ); index += 4;
            m_mixer_speed_deviation = BitConverter.ToSingle ( buffer, index ); index += 4;
            m_cycle_time = BitConverter.ToInt32 ( buffer, index ); index += 4;
            // Each bool takes one byte, and any non-zero byte reads as true.
            m_es_dispensation = BitConverter.ToBoolean ( buffer, index ); index++;
            m_wait_for_continue = BitConverter.ToBoolean ( buffer, index ); index++;
            m_timeout = BitConverter.ToSingle ( buffer, index ); index += 4;
            // Well count, read as a 4-byte int. A count of zero leaves the list empty.
            int count = BitConverter.ToInt32 ( buffer, index ); index += 4;
            // Cleared so that loading into a reused instance replaces its wells instead of
            // appending to them.
            m_pwell_list.Clear ();

            for ( int i = 0; i < count; i++ )
            {
                PWell well = new PWell ();
                index += well.Load ( buffer, index );
                m_pwell_list.Add ( well );
            }

            return index - offset;
        }

        /// <summary>
        /// Returns the total bytes written, header included. From offset, the buffer must have room
        /// for the header plus the Size bytes that UpdateSize counts.
        /// </summary>
        public override int Save ( byte [] buffer, int offset )
        {
            int index = offset;
            index += base.Save ( buffer, index );

            index += SaveString ( m_barcode, buffer, index );
            index += SaveVariable ( m_use_speaker_on_error, buffer, index );
            index += SaveVariable ( m_priming_count, buffer, index );
            index += SaveVariable ( m_priming_delay, buffer, index );
            index += SaveVariable ( m_nucleotide_priming_time, buffer, index );
            index += SaveVariable ( m_reagent_priming_time, buffer, index );
            index += SaveVariable ( m_block_temp, buffer, index );
            index += SaveVariable ( m_block_temp_deviation, buffer, index );
            index += SaveVariable ( m_nucleotide_pressure, buffer, index );
            index += SaveVariable ( m_nucleotide_pressure_deviation, buffer, index );
            index += SaveVariable ( m_reagent_pressure, buffer, index );
            index += SaveVariable ( m_reagent_pressure_deviation, buffer, index );
            index += SaveVariable ( m_reagent_priming_pressure, buffer, index );
            index += SaveVariable ( m_reagent_priming_pressure_deviation, buffer, index );
            index += SaveVariable ( m_nucleotide_priming_pressure, buffer, index );
            index += SaveVariable ( m_nucleotide_priming_pressure_deviation, buffer, index );
            index += SaveVariable ( m_mixer_speed, buffer, index );
            index += SaveVariable ( m_mixer_speed_deviation, buffer, index );
            index += SaveVariable ( m_cycle_time, buffer, index );
            index += SaveVariable ( m_es_dispensation, buffer, index );
            index += SaveVariable ( m_wait_for_continue, buffer, index );
            index += SaveVariable ( m_timeout, buffer, index );

            // Written as a 4-byte count, which Load reads back with ToInt32 before reading that
            // many well records.
            index += SaveVariable ( (uint)m_pwell_list.Count, buffer, index );
            foreach ( PWell w in m_pwell_list )
            {
                index += w.Save ( buffer, index );
            }

            return index - offset;
        }

        public bool WaitForContinue
        {
            get
            {
                return m_wait_for_continue;
            }
            set
            {
                m_wait_for_continue = value;
            }
        }

        public float TimeoutBeforeContinue
        {
            get
            {
                return m_timeout;
            }
            set
            {
                m_timeout = value;
            }
        }

        public bool ESDispensation
        {
            get
            {
                return m_es_dispensation;
            }
            set
            {
                m_es_dispensation = value;
            }
        }

        public string BarCode
        {
            get
            {
                return m_barcode;
            }
            set
            {
                m_barcode = value;
                // The barcode's length changes the encoded size, so Size is recomputed here.
                UpdateSize ();
            }
        }

        public short UseSpeakerOnError
        {
            get
            {
                return m_use_speaker_on_error;
            }
            set
            {
                m_use_speaker_on_error = value;
            }
        }

        public short PrimingCount
        {
            get
            {
                return m_priming_count;
            }
            set
            {
                m_priming_count = value;
            }
        }

        public short PrimingDelay
        {
            get
            {
                return m_priming_delay;
            }
            set
            {
                m_priming_delay = value;
            }
        }

        public float NucleotidePrimingTime
        {
            get
            {
                return m_nucleotide_priming_time;
            }
            set
            {
                m_nucleotide_priming_time = value;
            }
        }

        public float ReagentPrimingTime
        {
            get
            {
                return m_reagent_priming_time;
            }
            set
            {
                m_reagent_priming_time = value;
            }
        }

        public float BlockTemperature
        {
            get
            {
                return m_block_temp;
            }
            set
            {
                m_block_temp = value;
            }
        }

        public float BlockTempDeviation
        {
            get
            {
                return m_block_temp_deviation;
            }
            set
            {
                m_block_temp_deviation = value;
            }
        }

        public float NucleotidePressure
        {
            get
            {
                return m_nucleotide_pressure;
            }
            set
            {
                m_nucleotide_pressure = value;
            }
        }

        public float NucleotidePressureDeviation
        {
            get
            {
                return m_nucleotide_pressure_deviation;
            }
            set
            {
                m_nucleotide_pressure_deviation = value;
            }
        }

        public float ReagentPressure
        {
            get
            {
                return m_reagent_pressure;
            }
            set
            {
                m_reagent_pressure = value;
            }
        }

        public float ReagentPressureDeviation
        {
            get
            {
                return m_reagent_pressure_deviation;
            }
            set
            {
                m_reagent_pressure_deviation = value;
            }
        }

        public float ReagentPrimingPressure
        {
            get
            {
                return m_reagent_priming_pressure;
            }
            set
            {
                m_reagent_priming_pressure = value;
            }
        }

        public float ReagentPrimingPressureDeviation
        {
            get
            {
                return m_reagent_priming_pressure_deviation;
            }
            set
            {
                m_reagent_priming_pressure_deviation = value;
            }
        }

        public float NucleotidePrimingPressure
        {
            get
            {
                return m_nucleotide_priming_pressure;
            }
            set
            {
                m_nucleotide_priming_pressure = value;
            }
        }

        public float NucleotidePrimingPressureDeviation
        {
            get
            {
                return m_nucleotide_priming_pressure_deviation;
            }
            set
            {
                m_nucleotide_priming_pressure_deviation = value;
            }
        }

        public float MixerSpeed
        {
            get
            {
                return m_mixer_speed;
            }
            set
            {
                m_mixer_speed = value;
            }
        }

        public float MixerSpeedDeviation
        {
            get
            {
                return m_mixer_speed_deviation;
            }
            set
            {
                m_mixer_speed_deviation = value;
            }
        }

        public int CycleTime
        {
            get
            {
                return m_cycle_time;
            }
            set
            {
                m_cycle_time = value;
            }
        }

        /// <summary>
        /// Create wells.
        /// </summary>
        public void CreateWells ( int nr_wells_x, int nr_wells_y, string disp_order, float pulse_time, int addition_counts )
        {
            // For example, 8 by 12 gives 96 wells numbered 0 to 95. A zero or negative product
            // creates none.
            int count = nr_wells_x * nr_wells_y;

            //  create
            m_pwell_list.Clear ();

            for ( int i = 0; i < count; i++ )
            {
                PWell pwell = new PWell ();
                pwell.WellNumber = (uint)i;
                pwell.DispensationOrder = disp_order;
                // Every well starts with the same pulse time and count in all eight slots,
                // whichever letters disp_order contains.
                pwell.PulseTime ( pulse_time );
                pwell.AdditionCount ( addition_counts );
                m_pwell_list.Add ( pwell );
            }
            UpdateSize ();
        }

        /// <summary>
        /// Works over an inclusive range of list indices. If start is greater than stop it does
        /// nothing, and an index outside the list throws from the ArrayList indexer. For each well,
        /// the letters are appended to its order, and only those letters' slots get the new pulse
        /// time and count.
        /// </summary>
        public void AddDispensers ( int start_well_index, int stop_well_index, string dispensers, float pulse_time, int addition_count )
        {
            for ( int i = start_well_index; i <= stop_well_index; i++ )
            {
                PWell pwell = (PWell)m_pwell_list [i];
                pwell.AddDispensers ( dispensers );
                pwell.PulseTime ( pulse_time, dispensers );
                pwell.AdditionCount ( addition_count, dispensers );
            }
            UpdateSize ();
        }

        /// <summary>
        /// Like AddDispensers over the same inclusive index range, but the order strings are left
        /// as they are. Only the slots named by dispensers change.
        /// </summary>
        public void SetDispenseTimes ( int start_well, int stop_well, string dispensers, float pulse_time, int addition_count )
        {
            for ( int i = start_well; i <= stop_well; i++ )
            {
                PWell pwell = (PWell)m_pwell_list [i];
                pwell.PulseTime ( pulse_time, dispensers );
                pwell.AdditionCount ( addition_count, dispensers );
            }
            UpdateSize ();
        }

        /// <summary>
        /// Collects the WellNumber, boxed as a uint, of each well whose order is non-empty, in list
        /// order. The result is empty if there are no wells.
        /// </summary>
        public ArrayList GetUsedWells ()
        {
            ArrayList al = new ArrayList ();
            foreach ( PWell w in m_pwell_list )
            {
                if ( w.DispensationOrder != "" )
                {
                    al.Add ( w.WellNumber );
                }
            }
            return al;
        }

        /// <summary>
        /// Searches by WellNumber, not by list index, and the first match wins. The int argument
        /// and the uint WellNumber are both widened to long for the comparison, so a negative
        /// number never matches. Returns "" when nothing matches.
        /// </summary>
        public string GetDispenseOrder ( int well_number )
        {
            foreach ( PWell w in m_pwell_list )
            {
                if ( w.WellNumber == well_number )
                    return w.DispensationOrder;
            }

            return "";
        }

        /// <summary>
        /// Counts every byte Save writes after the header, field by field in the same order. The
        /// fixed fields total 76 bytes, the barcode adds 4 plus its length, and each well adds its
        /// own Size. Example: an empty barcode and one well with order "ACGT" give 4 + 76 + 76 =
        /// 156.
        /// </summary>
        private void UpdateSize ()
        {
            uint size = 0;

            // A null barcode adds no bytes to the count.
            if ( m_barcode != null )
            {
                size += (uint)(4 + m_barcode.Length);           // string  - m_barcode
            }

            size += 2;           // short   - m_use_speaker_on_error
            size += 2;           // short   - m_priming_count
            size += 2;           // short   - m_priming_delay
            size += 4;           // float   - m_nucleotide_priming_time
            size += 4;           // float   - m_reagent_priming_time
            size += 4;           // float   - m_block_temp
            size += 4;           // float   - m_block_temp_deviation
            size += 4;           // float   - m_nucleotide_pressure
            size += 4;           // float   - m_nucleotide_pressure_deviation
            size += 4;           // float   - m_reagent_pressure
            size += 4;           // float   - m_reagent_pressure_deviation
            size += 4;           // float   - m_reagent_priming_pressure
            size += 4;           // float   - m_reagent_priming_pressure_deviation
            size += 4;           // float   - m_nucleotide_priming_pressure
            size += 4;           // float   - m_nucleotide_priming_pressure_deviation
            size += 4;           // float   - m_mixer_speed
            size += 4;           // float   - m_mixer_speed_deviation
            size += 4;           // int     - m_cycle_time
            size += 1;           // bool    - m_es_dispensation
            size += 1;           // bool    - m_wait_for_continue
            size += 4;           // float   - m_timeout
            size += 4;           // uint    - number of PWells

            // Each well's contribution depends on its current order length, so this sum must be
            // redone after order strings change.
            foreach ( PWell w in m_pwell_list )
            {
                size += (uint)w.Size ();
            }

            Size = size;
        }
    }
}
