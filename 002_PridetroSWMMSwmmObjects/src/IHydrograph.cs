/*
 * A named hydrograph tied to a rain gage and a month, with three read-only AResponse sets: short,
 * medium and long.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IHydrograph : INamedObj
    {
        string RainGage { get;  set; }

        string Month { get;  set; }

        AResponse ShortResponse { get; }

        AResponse MediumResponse { get; }

        AResponse LongResponse { get; }
    }
}
