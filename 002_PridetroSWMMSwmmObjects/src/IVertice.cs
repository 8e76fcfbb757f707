/*
 * A named object with a settable Collection of Point, the same shape as IPolygon.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IVertice : INamedObj
    {
        UnnamedObjs<Point> Collection { get; set; }
    }
}
