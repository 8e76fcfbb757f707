/*
 * Declares no members; all of them come from INamedObjWithCollection<ACoverage>.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface ICoverage : INamedObjWithCollection<ACoverage>
    {
    }
}
