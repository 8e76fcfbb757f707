/*
 * Declares no members; all of them come from INamedObjWithCollection<AInflow>.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IInflow : INamedObjWithCollection<AInflow>
    {
    }
}
