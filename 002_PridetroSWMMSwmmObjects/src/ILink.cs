/*
 * A named, described link that refers to its two end nodes by name.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface ILink : INamedObj, IDescription
    {
        string FromNode { get; set; }

        string ToNode { get; set; }
    }
}
