/*
 * A lid status event whose payload is three one-byte flags after the header: reagent chamber lid,
 * robot lid and stacker, in that order. It can be built empty for sending, filled from a header
 * that was already parsed plus the payload bytes, or loaded whole with Load. Save writes the same
 * order that both readers expect.
 */
using PririRa.Instrument.IDMD.Protocol;

namespace PririRa.IDMD.Protocol
{
    using System;

    public class LidEvent : Header
    {
        private Boolean _reagent_chamberLid_open;
        private Boolean _robot_lid_open;
        private Boolean _stacker_open;

        public LidEvent()
        {
            this.MessageType = Header.MessageTypeID.LidEventID;
            // Payload length in bytes, one per flag, not counting the header.
            this.Size = 1 + 1 + 1;
        }

        public LidEvent(Header header, Byte[] buffer, int offset) : base(header)
        {
            // Here offset points at the first payload byte rather than at the header, because the
            // header fields come from the header argument.
            int position = offset;
            this._reagent_chamberLid_open = BitConverter.ToBoolean(buffer, position++);
            this._robot_lid_open = BitConverter.ToBoolean(buffer, position++);
            this._stacker_open = BitConverter.ToBoolean(buffer, position++);
        }

        public override int Load(Byte[] buffer, int offset)
        {
            int position = offset;
            position += base.Load(buffer, position);

            // Post-increment reads each flag at the current position and then steps one byte, so
            // the three reads cover three consecutive bytes.
            this._reagent_chamberLid_open = BitConverter.ToBoolean(buffer, position++);
            this._robot_lid_open = BitConverter.ToBoolean(buffer, position++);
            this._stacker_open = BitConverter.ToBoolean(buffer, position++);

            // The result is the header length plus three; a header of h bytes gives h + 3.
            return position - offset;
        }

        public override int Save(Byte[] buffer, int offset)
        {
            int position = offset;
            position += base.Save(buffer, position);

            position += SaveVariable(this._reagent_chamberLid_open, buffer, position);
            position += SaveVariable(this._robot_lid_open, buffer, position);
            position += SaveVariable(this._stacker_open, buffer, position);

            return position - offset;
        }

        public Boolean ReagentChamberLidOpen
        {
            get
            {
                return this._reagent_chamberLid_open;
            }
            set
            {
                this._reagent_chamberLid_open = value;
            }
        }

        public Boolean RobotLidOpen
        {
            get
            {
                return this._robot_lid_open;
            }
            set
            {
                this._robot_lid_open = value;
            }
        }

        public Boolean StackerOpen
        {
            get
            {
                return this._stacker_open;
            }
            set
            {
                this._stacker_open = value;
            }
        }
    }
}
