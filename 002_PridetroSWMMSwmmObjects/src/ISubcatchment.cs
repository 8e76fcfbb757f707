/*
 * A named, described subcatchment. Its outlet, rain gage and snow pack are referred to by string,
 * and its numeric sizes are doubles.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface ISubcatchment : INamedObj, IDescription
    {
        string Outlet { get; set; }
        string RainGage { get; set; }
        double Area { get; set; }
        double Imperv { get; set; }
        double Width { get; set; }
        double Slope { get; set; }
        double CurbLen { get; set; }
        string SnowPack { get; set; }

    }
}
