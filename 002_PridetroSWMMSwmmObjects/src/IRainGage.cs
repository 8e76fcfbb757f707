/*
 * A named, described rain gage in which every setting, SCF included, is a string, so numeric
 * values are held as text.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IRainGage : INamedObj, IDescription
    {
        string Format { get; set; }
        string Interval { get; set; }
        string SCF { get; set; }
        string Source { get; set; }
        string TS { get; set; }
        string File { get; set; }
        string StaID { get; set; }
        string Units { get; set; }

    }
}
