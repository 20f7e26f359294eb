/*
 * Asks the instrument for a test dispensation; header only, with body size zero.
 */
namespace Sellezo.PyroSmart.Instrument.PyroMark.Protocol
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
