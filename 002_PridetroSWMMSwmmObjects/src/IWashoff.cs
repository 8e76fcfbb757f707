namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// Declares no members; all of them come from INamedObjWithCollection&lt;AWashoff&gt;.
    /// </summary>
    public interface IWashoff : INamedObjWithCollection<AWashoff>
    {
    }
}
