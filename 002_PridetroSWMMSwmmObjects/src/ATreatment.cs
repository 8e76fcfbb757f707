/*
 * Pairs a pollutant name with a treatment expression string, both stored as objects and converted
 * to strings on read. Treatment builds one per input line and writes Pollutant and then Fun back
 * in that order.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 经处理后某种污染物的当前浓度
    /// </summary>
    public class ATreatment : SwmmObj
    {
        #region 字段
        private object _pollutant = string.Empty;

        /// <summary>
        /// Fun holds the expression as Treatment.ReadLine joins it, with tokens separated by single
        /// spaces.
        /// </summary>
        private object _fun = string.Empty;
        #endregion

        #region 属性
        /// <summary>
        /// 污染物名称
        /// </summary>
        public string Pollutant
        {
            get { return Convert.ToString(_pollutant); }
            set { SetProperty(ref _pollutant, value); }
        }

        /// <summary>
        /// 处理公式
        /// </summary>
        public string Fun
        {
            get { return Convert.ToString(_fun); }
            set { SetProperty(ref _fun, value); }
        }
        #endregion

        #region 方法
        internal override void ReadLine(string Line)
        {
        }
        #endregion
    }
}
