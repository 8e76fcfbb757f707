/*
 * Holds one entry of a time series: a date string, a time string and a numeric value, stored as
 * objects and converted on each read. TimeSerie creates these entries while parsing and writes
 * them back out.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 单组时间数据
    /// </summary>
    public class ATimeSerie : SwmmObj
    {
        #region 字段
        private object _date = string.Empty;

        private object _time = string.Empty;

        /// <summary>
        /// Starts at 0.0, so Value reads as zero before anything is set.
        /// </summary>
        private object _value = 0.0;
        #endregion

        #region 属性
        public string Date
        {
            get { return Convert.ToString(_date); }
            set { SetProperty(ref _date, value); }
        }

        public string Time
        {
            get { return Convert.ToString(_time); }
            set { SetProperty(ref _time, value); }
        }

        public double Value
        {
            get { return Convert.ToDouble(_value); }
            set { SetProperty(ref _value, value); }
        }
        #endregion

        #region 方法
        internal override void ReadLine(string Line)
        {
        }

        #endregion
    }
}
