namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 土地利用接口
    /// </summary>
    public interface ILanduse : INamedObj, IDescription
    {
        /// <summary>
        /// 清洁间隔
        /// </summary>
        double SweepInterval { get; set; }
        /// <summary>
        /// 可用扣押的百分比
        /// </summary>
        double FracAvail { get; set; }
        /// <summary>
        /// 上次清扫
        /// </summary>
        double LastSwept { get; set; }
    }
}
