/*
 * Named street settings. Every value is a double except Sides, which is the only int member.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IStreet : INamedObj
    {
        double Tcrown { get; set; }
        double Hcurb { get; set; }
        double Sx { get; set; }
        double NRoad { get; set; }
        double A { get; set; }
        double W { get; set; }
        double Tback { get; set; }
        double Sback { get; set; }
        double NBack { get; set; }
        int Sides { get; set; }

    }
}
