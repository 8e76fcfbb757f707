/*
 * A named object that owns an UnnamedObjs list of rows of type T.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface INamedObjWithCollection<T> : INamedObj where T : SwmmObj
    {

        UnnamedObjs<T> Collection { get; }
    }
}
