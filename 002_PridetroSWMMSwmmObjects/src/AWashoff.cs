/*
 * Holds one pollutant row of a washoff entry: the pollutant name, a function string, two
 * coefficients and two efficiencies. Washoff fills rows through these setters while parsing its
 * lines, and reads them back through the getters when it writes each line. Every setter passes its
 * backing field by ref to SetProperty.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 污染物洗刷对象
    /// </summary>
    public class AWashoff : SwmmObj
    {
        /// <summary>
        /// 污染物
        /// </summary>
        public string Pollutant
        {
            get { return Convert.ToString(this._pollutant); }
            set { this.SetProperty(ref this._pollutant, value); }
        }
        /// <summary>
        /// 功能
        /// </summary>
        public string Fun
        {
            get { return Convert.ToString(this._fun); }
            set { this.SetProperty(ref this._fun, value); }
        }
        /// <summary>
        /// 系数1
        /// </summary>
        public double Coef1
        {
            get { return Convert.ToDouble(this._coef1); }
            set { this.SetProperty(ref this._coef1, value); }
        }
        /// <summary>
        /// 系数2
        /// </summary>
        public double Coef2
        {
            get { return Convert.ToDouble(this._coef2); }
            set { this.SetProperty(ref this._coef2, value); }
        }
        /// <summary>
        /// 清扫效率
        /// </summary>
        public double SweepEff
        {
            get { return Convert.ToDouble(this._sweepEff); }
            set { this.SetProperty(ref this._sweepEff, value); }
        }
        /// <summary>
        /// BMP效率
        /// </summary>
        public double BmpEff
        {
            get { return Convert.ToDouble(this._bmpEff); }
            set { this.SetProperty(ref this._bmpEff, value); }
        }

        /// <summary>
        /// The fields are typed object and read back through Convert, so a new row reports an empty
        /// pollutant, function "EMC" and 0 for every number until they are set.
        /// </summary>
        private object _pollutant = string.Empty;
        private object _fun = "EMC";
        private object _coef1 = 0.0;
        private object _coef2 = 0.0;
        private object _sweepEff = 0.0;
        private object _bmpEff = 0.0;

        internal override void ReadLine(string Line)
        {

        }
    }
}
