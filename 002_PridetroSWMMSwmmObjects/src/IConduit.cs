namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 管渠接口
    /// </summary>
    public interface IConduit : ILink
    {
        /// <summary>
        /// 长度
        /// </summary>
        double Length { get; set; }
        /// <summary>
        /// 粗糙度
        /// </summary>
        double Roughness { get; set; }
        /// <summary>
        /// 入口偏移
        /// </summary>
        double InOffset { get; set; }
        /// <summary>
        /// 出口偏移
        /// </summary>
        double OutOffset { get; set; }
        /// <summary>
        /// 初始流量
        /// </summary>
        double InitFlow { get; set; }
        /// <summary>
        /// 最大流量
        /// </summary>
        double MaxFlow { get; set; }
    }
}
