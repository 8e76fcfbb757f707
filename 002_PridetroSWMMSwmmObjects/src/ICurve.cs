/*
 * A named, described curve that holds ACurve rows and a type string.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface ICurve : INamedObjWithCollection<ACurve>, IDescription
    {
        string Type { get; set; }
    }
}
