/*
 * Builds a test-dispensation command that is the header alone, with a body size of zero.
 */
using PririRa.Instrument.IDMD.Protocol;

namespace PririRa.IDMD.Protocol
{
    public class TestDispensationCmd : Header
    {
        public TestDispensationCmd()
        {
            MessageType = MessageTypeID.TestDispensationCmdID;
            Size = 0;
        }
    }
}
