/*
 * Named snow pack settings: get-only ASnowPack parts for Plowable, Impervious and Pervious,
 * doubles for the removal depth and the fractions, and a Subcatch string.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface ISnowPack : INamedObj
    {
        ASnowPack Plowable { get; }
        ASnowPack Impervious { get; }
        ASnowPack Pervious { get; }
        double DepthRemoveBegin { get; set; } 
        double FracTransOut { get; set; }
        double FracTransToImperv { get; set; }
        double FracTransToPerv { get; set; }
        double FracConvert { get; set; }
        double FracMove { get; set; }
        string Subcatch { get; set; }

    }
}
