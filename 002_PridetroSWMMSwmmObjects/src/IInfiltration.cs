/*
 * A named infiltration record that holds the parameters of every method at once, nine doubles from
 * MaxRate to CurveNum, next to an InfilMode string.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 入渗
    /// </summary>
    public interface IInfiltration : INamedObj
    {
        double MaxRate { get; set; }

        double MinRate { get; set; }

        double Decay { get; set; }

        double DryTime { get; set; }

        double MaxInfil { get; set; }

        double Suction { get; set; }

        double Conduct { get; set; }

        double InitDefic { get; set; }

        double CurveNum { get; set; }

        string InfilMode { get; set; }
    }
}
