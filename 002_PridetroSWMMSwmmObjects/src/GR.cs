/*
 * Holds one cross-section point as a station and an elevation, both starting at 0.0. Transect
 * reads these from GR lines elevation first, then station, and writes them back in that same
 * order.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 断面GR数据
    /// </summary>
    public class GR : SwmmObj
    {
        #region 字段
        /// <summary>
        /// Both fields are stored as object and converted to double on each get.
        /// </summary>
        private object _station;

        private object _elevation;
        #endregion

        #region 属性
        /// <summary>
        /// 断面起点距值
        /// </summary>
        public double Station
        {
            get { return Convert.ToDouble(_station); }
            set { SetProperty(ref _station, value); }
        }

        /// <summary>
        /// 断面河床高程
        /// </summary>
        public double Elevation
        {
            get { return Convert.ToDouble(_elevation); }
            set { SetProperty(ref _elevation, value); }
        }
        #endregion

        public GR()
        {
            _station = 0.0;
            _elevation = 0.0;
        }
        #region 方法
        internal override void ReadLine(string Line)
        {
        }
        #endregion
    }
}
