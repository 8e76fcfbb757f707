namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// An aquifer is a named object with numeric soil and water-table values. UpEvapPattern holds
    /// only a pattern name as text, not an object. Anything linking to an aquifer does so through
    /// its name.
    /// </summary>
    public interface IAquifer : INamedObj
    {
        /// <summary>
        /// 孔隙率
        /// </summary>
        double Porosity { get; set; }
        /// <summary>
        /// 凋谢点
        /// </summary>
        double Wilt { get; set; }
        /// <summary>
        /// 田地容量
        /// </summary>
        double FieldCap { get; set; }
        /// <summary>
        /// 传导性
        /// </summary>
        double Conduct { get; set; }
        /// <summary>
        /// 传导斜率
        /// </summary>
        double ConductSlope { get; set; }
        /// <summary>
        /// 张力斜率
        /// </summary>
        double TensionSlope { get; set; }
        /// <summary>
        /// 向上蒸发比例
        /// </summary>
        double UpEvapFrac { get; set; }
        /// <summary>
        /// 低蒸发深度
        /// </summary>
        double LowEvapDepth { get; set; }
        /// <summary>
        /// 低地下水损失率
        /// </summary>
        double LowGWLossRate { get; set; }
        /// <summary>
        /// 底部高程
        /// </summary>
        double BottomElev { get; set; }
        /// <summary>
        /// 水位高程
        /// </summary>
        double TableElev { get; set; }
        /// <summary>
        /// 非饱和带润湿
        /// </summary>
        double UnsatZoneMoist { get; set; }
        /// <summary>
        /// 上层蒸发使用时间模式
        /// </summary>
        string UpEvapPattern { get; set; }
    }
}
