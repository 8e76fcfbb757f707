/*
 * A named object whose Collection of Point is settable, so the whole list can be replaced.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IPolygon : INamedObj
    {
        UnnamedObjs<Point> Collection { get; set; }
    }
}
