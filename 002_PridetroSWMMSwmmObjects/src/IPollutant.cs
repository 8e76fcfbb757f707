/*
 * Named pollutant settings: numeric values are doubles, while SnowOnly is a string flag and
 * CoPollut is a string reference paired with the CoFrac double.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IPollutant : INamedObj
    {
        string Unit { get; set; }
        double Crain { get; set; }
        double Cgw { get; set; }
        double Crdii { get; set; }
        double Cdwf { get; set; }
        double Cinit { get; set; }
        double DecayCoef { get; set; }
        string SnowOnly { get; set; }
        string CoPollut { get; set; }
        double CoFrac { get; set; }

    }
}
