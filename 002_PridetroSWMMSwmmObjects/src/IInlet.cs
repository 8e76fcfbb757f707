/*
 * A named inlet with an integer Type, documented as codes 1 to 6, and six read-only getters, one
 * for each inlet design those codes name.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 收集系统的结构（如进水口，检查孔）
    /// </summary>
    public interface IInlet : INamedObj
    {
        /// <summary>
        /// 格筛进水口1，穿孔管道或路缘坡口进水口2，
        /// 槽口排水沟3，落地篦子进水口4，落地缘石开启5， 定制型6
        /// </summary>
        int Type { get; set; }

        GrateInlet GrateInlet { get; }

        CurbOpeningInlet CurbOpeningInlet { get; }

        SlottedDrainInlet SlottedDrainInlet { get; }

        DropGrateInlet DropGrateInlet { get; }

        DropCurbInlet DropCurbInlet { get; }

        CustomInlet CustomInlet { get; }
    }
}
