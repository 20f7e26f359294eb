/*
 * Read-only view of a logged run event; every member is get-only, so consumers cannot change it.
 */
using PririRa.Utils;
namespace PririRa.Interfaces
{
    public interface IEvent
    {
        string Message
        {
            get;
        }
        long TimeStamp
        {
            get;
        }
        EventType Type
        {
            get;
        }
        EventSeverity Severity
        {
            get;
        }
    }
}
