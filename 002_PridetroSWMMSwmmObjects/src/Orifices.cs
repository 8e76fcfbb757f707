
/*
 * Orifice collection; all behavior comes from the Links<Orifice> base.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    internal class Orifices : Links<Orifice>
    {
        public Orifices(INameControl NameControl) : base(NameControl)
        {
        }
    }
}
