/*
 * Ties a named groundwater entry to an Aquifer and a Node by name. It holds surface elevation,
 * three coefficients, two exponents and surface water depth as doubles, and keeps its remaining
 * elevation and moisture fields as strings.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IGroundWater : INamedObj
    {
        string Aquifer { get; set; }
        string Node { get; set; }

        double SurfElev { get; set; }

        double A1Coef { get; set; }

        double B1Exp { get; set; }
        double A2Coef { get; set; }

        double B2Exp { get; set; }
        double A3Coef { get; set; }

        double SurfWaterDepth { get; set; }
        string ThresTabElev { get; set; }
        string BottomElev { get; set; }
        string InitWaterTabElev { get; set; }

        string UnsatZoneMoist { get; set; }
    }
}
