using System;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 雨水口使用
    /// </summary>
    public interface IInletUsage : INamedObj
    {
        /// <summary>
        /// 雨水口
        /// </summary>
        String Inlet { get; set; }
        /// <summary>
        /// 节点
        /// </summary>
        String Node { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        int Number { get; set; }
        /// <summary>
        /// 堵塞系数
        /// </summary>
        double Clogged { get; set; }
        /// <summary>
        /// 最大进水量
        /// </summary>
        double Qmax { get; set; }
        /// <summary>
        /// 道路局部宽度
        /// </summary>
        double ALocal { get; set; }
        /// <summary>
        /// 雨水口局部宽度
        /// </summary>
        double WLocal { get; set; }
        /// <summary>
        /// 部署
        /// </summary>
        String Placement { get; set; }
    }
}
