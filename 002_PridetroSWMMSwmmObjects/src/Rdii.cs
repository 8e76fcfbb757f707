/*
 * Holds one RDII entry: a unit hydrograph name and a sewer area for the object whose name it
 * carries. It reads from and writes to a single three-column line: name, hydrograph, area.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 折减及入渗入流单位（Rainfall-Dependent I&I Unit）类
    /// </summary>
    public class Rdii : NamedObj,IRdii
    {
        private object _hydrograph = "";
        /// <summary>
        /// 单位水文线名称
        /// </summary>
        public string Hydrograph
        {
            get { return Convert.ToString(_hydrograph); }
            set
            {
                SetProperty(ref _hydrograph, value);
            }
        }

        private object _sewerArea = 0.0;
        /// <summary>
        /// 对应排水管系统的节点汇水面积
        /// </summary>
        public Double SewerArea
        {
            get { return Convert.ToDouble(_sewerArea); }
            set
            {
                SetProperty(ref _sewerArea, value);
            }
        }

        /// <summary>
        /// 复写ToString方法
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return _name.PadRight(16) + " " + _hydrograph.ToString ().PadRight(16) + " " + _sewerArea.ToString();
        }

        /// <summary>
        /// Needs three tokens. The area goes through double.Parse, so a non-numeric area throws
        /// after the name and hydrograph have already been assigned.
        /// </summary>
        internal override void ReadLine(string Line)
        {
            var TempArr = Func.SplitLine(Line);
            _name = TempArr[0];
            _hydrograph = TempArr[1];
            _sewerArea = double.Parse(TempArr[2]);
        }
    }
}
