/*
 * A named object with a GR collection, inherited from INamedObjWithCollection, plus eight double
 * settings such as NLeft, LeftBank, Meander and ElevMod.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface ITransect : INamedObjWithCollection<GR>
    {
        double NLeft { get; set; }
        double NRight { get; set; }
        double NChannel { get; set; }
        double LeftBank { get; set; }
        double RightBank { get; set; }
        double Meander { get; set; }
        double StationMod { get; set; }
        double ElevMod { get; set; }
    }
}
