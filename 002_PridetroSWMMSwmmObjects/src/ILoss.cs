/*
 * Named loss values: entry, exit and average coefficients, a FlapGate string and Seepage.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface ILoss : INamedObj
    {
        double EntryLossCoef { get; set; }

        double ExitLossCoef { get; set; }

        double AvgLossCoef { get; set; }

        string FlapGate { get; set; }

        double Seepage { get; set; }
    }
}
