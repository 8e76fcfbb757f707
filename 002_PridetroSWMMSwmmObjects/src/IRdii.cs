/*
 * A named object that pairs a Hydrograph name, held as a string, with a double SewerArea.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IRdii : INamedObj
    {
        string Hydrograph { get; set; }
        double SewerArea { get; set; }


    }
}
