namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// LID控制
    /// </summary>
    public interface ILidCtl : INamedObjWithCollection<ARemoval>
    {
        /// <summary>
        /// 控制模式
        /// </summary>
        string Type { get; set; }
        /// <summary>
        /// 铺设
        /// </summary>
        APavement Pavement { get; }
        /// <summary>
        /// 路面
        /// </summary>
        ASurface Surface { get; }
        /// <summary>
        /// 土壤
        /// </summary>
        ASoil Soil { get; }
        /// <summary>
        /// 存储
        /// </summary>
        AStorage Storage { get; }
        /// <summary>
        /// 排水
        /// </summary>
        ADrain Drain { get; }
        /// <summary>
        /// 排水材料
        /// </summary>
        ADrainMat DrainMat { get; }
        string RBCoverd { get; set; }
    }
}
