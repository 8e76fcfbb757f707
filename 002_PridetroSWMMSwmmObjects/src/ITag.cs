/*
 * A named object that carries one string Tag value.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface ITag : INamedObj
    {
        string Tag { get; set; }

    }
}
