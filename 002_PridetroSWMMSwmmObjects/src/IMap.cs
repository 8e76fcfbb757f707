/*
 * The map extent as minimum and maximum X and Y, plus a Unit string.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IMap
    {
        double XMin { get; set; }

        double YMin { get; set; }

        double XMax { get; set; }

        double YMax { get; set; }

        string Unit { get; set; }
    }
}
