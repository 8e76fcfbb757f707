/*
 * A named, described series with an IsFile flag, a File string and a get-only Collection of
 * ATimeSerie.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface ITimeSerie : INamedObj, IDescription
    {
        bool IsFile { get; set; }
        string File { get; set; }
        UnnamedObjs<ATimeSerie> Collection { get;}

    }
}
