/*
 * Declares read-only drop sensor readings: dispensation number, substance, a quality rating and a
 * moment held as a long.
 */
namespace PririRa.Interfaces
{
    /// <summary>
    /// Suspect and suspect are separate members, since C# names are case sensitive.
    /// </summary>
    public enum DropQuality
    {
        Good,
        Suspect,
        Bad,
        // Further names PririRa callers use.
        okay, suspect, bad
    }

    public interface IDropSensorData
    {
        int DispensationNumber { get; }
        DropQuality Quality { get; }
        string Substance { get; }
        long Moment { get; }
    }
}
