/*
 * Names the five infiltration methods as a nested internal enumeration.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    internal static class Enums
    {
        public enum Infiltration
        {
            HORTON, MOD_HORTON, GREEN_AMPT, MOD_GREEN_AMPT, CURVE_NUM
        }     
    }
}
