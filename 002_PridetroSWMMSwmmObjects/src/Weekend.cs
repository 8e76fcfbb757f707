/*
 * Weekend pattern values, using the same twenty-four-hour layout as Hourly.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public class Weekend : Hourly
    {
    }
}
