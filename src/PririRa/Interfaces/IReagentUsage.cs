/*
 * Settable shot counts for a reagent, per reaction and static.
 */
namespace PririRa.Interfaces
{
    public interface IReagentUsage
    {
        int PerReactionShots { get; set; }
        int StaticShots { get; set; }
    }
}
