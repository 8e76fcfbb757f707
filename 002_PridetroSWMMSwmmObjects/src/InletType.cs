/*
 * Inlet kinds are numbered 0 to 6. MAX_INLET_TYPES is 7, which equals the count of the values
 * before it.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public enum InletType
    {
        GRATE=0,
        CURB_OPENING = 1,
        COMBINATION = 2,
        SLOTTED = 3,
        DROP_GRATE = 4,
        DROP_CURB = 5,
        CUSTOM =6,
        MAX_INLET_TYPES = 7
    } 
}
