/*
 * Holds the curve name for a custom inlet: ReadLine takes it from token 2 of an inlet line, and
 * ToString writes it back after the CUSTOM keyword.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 自定义雨水口对象类。
    /// 属性：
    ///     Parent:父对象。
    ///     Name:主要用于标识。
    ///     Curve: 曲线名
    /// </summary>
    public class CustomInlet : SwmmObj
    {
        private object _curve = "";
       
        public string Curve
        {
            get
            { return Convert.ToString(_curve); }
            set
            { SetProperty(ref _curve, value); }
        }
       
        /// <summary>
        /// 指定的行格式数据数据代入对象中。
        /// </summary>
        /// <param name="Line"></param>
        internal override void ReadLine(string Line)
        {
            string[] splited = Func.SplitLine(Line);
            _curve = splited[2];
        }
        /// <summary>
        /// 获取inp文本格式。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Only the keyword and curve name are written; Inlet puts the inlet name in front.
            return string.Format("{0, -16} {1, -8}", "CUSTOM", _curve);
        }
    }
}
