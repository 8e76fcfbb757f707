/*
 * Exposes four read-only Monthly adjustments (Temp, Evap, Rain, Cond) and an unnamed list of
 * subcatchment adjustments.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IAdjustment
    {
        Monthly Temp { get; }

        Monthly Evap { get; }

        Monthly Rain { get; }

        Monthly Cond { get; }

        IUnnamedObjs<SubcatchAdjustment> SubcatchAdjustments { get; }

    }
}
