/*
 * A named, described pattern with a settable Type and get-only Monthly, Daily, Hourly and Weekend
 * members.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IPattern : INamedObj, IDescription
    {
        string Type { get; set; }
        Monthly Monthly { get; }
        Daily Daily { get; }
        Hourly Hourly { get; }
        Weekend Weekend { get; }

    }
}
