/*
 * A command message that carries two flags after the common header: whether to restore backup mode
 * and whether to report lid status. Load and Save walk the same layout in the same order, header
 * first and then one byte per flag, and each returns how many bytes it moved past offset.
 */
using PririRa.Instrument.IDMD.Protocol;
using System;

namespace PririRa.IDMD.Protocol
{
    public class InstrumentStatusCmd : Header
    {
        private Boolean _restore_backup_mode;
        private Boolean _report_lid_status;

        public InstrumentStatusCmd()
        {
            // Payload size only: one byte for each Boolean flag, so two.
            Size = 1 + 1;
            MessageType = MessageTypeID.InstrumentStatusCmdID;
        }

        public override int Load(Byte[] buffer, int offset)
        {
            int position = offset;
            position += base.Load(buffer, position);

            // BitConverter.ToBoolean reads a single byte and treats any nonzero value as true.
            _restore_backup_mode = BitConverter.ToBoolean(buffer, position);
            position++;

            _report_lid_status = BitConverter.ToBoolean(buffer, position);
            position++;

            return position - offset;
        }

        public override int Save(Byte[] buffer, int offset)
        {
            int position = offset;
            position += base.Save(buffer, position);

            position += SaveVariable(_restore_backup_mode, buffer, position);
            position += SaveVariable(_report_lid_status, buffer, position);

            return position - offset;
        }

        public Boolean RestoreBackupMode
        {
            get
            {
                return _restore_backup_mode;
            }
            set
            {
                _restore_backup_mode = value;
            }
        }

        public Boolean ReportLidStatus
        {
            get
            {
                return _report_lid_status;
            }
            set
            {
                _report_lid_status = value;
            }
        }
    }
}
