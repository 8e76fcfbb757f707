namespace Pridetro.SWMM.SwmmObjects
{
    public interface IEvent
    {
        /// <summary>
        /// 开始日期
        /// </summary>
        string StartDate { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        string StartTime { get; set; }
        /// <summary>
        /// 结束日期
        /// </summary>
        string EndDate { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        string EndTime { get; set; }
    }
}
