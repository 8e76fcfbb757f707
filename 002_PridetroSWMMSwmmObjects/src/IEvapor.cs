/*
 * Holds the evaporation settings: a Source string next to the possible inputs for it, which are a
 * constant, a time series name and two Monthly sets. IsDryOnly and Recovery are kept as strings.
 * It derives from ISwmmObj, not INamedObj, so it carries no name.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IEvapor : ISwmmObj
    {
        /// <summary>
        /// 蒸发数据来源
        /// </summary>
        string Source { get; set; }
        double Constant { get; set; }
        string TimeSeries { get; set; }
        /// <summary>
        /// 按月变化，共12个值
        /// </summary>
        Monthly File { get; set; }
        /// <summary>
        /// 按月变化，共12个值
        /// </summary>
        Monthly MonthAvg { get; set; }
        string IsDryOnly { get; set; }
        string Recovery { get; set; }
    }
}
