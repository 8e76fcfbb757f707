/*
 * Holds a slotted drain inlet's length and width, 0.6 and 0.1 by default. ReadLine takes them from
 * one inlet line, and ToString writes them back after the SLOTTED keyword, leaving the inlet name
 * to Inlet.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 篦式雨水口对象类。
    /// 属性：
    ///     Parent:父对象。
    ///     Name:主要用于标识
    ///     Length: 篦式雨水口长度（m）
    ///     Width: 篦式雨水口宽度（m）
    /// </summary>
    public class SlottedDrainInlet : SwmmObj
    {
        private object _length = 0.6;
        private object _width = 0.1;
     
        public double Length
        {
            get
            { return Convert.ToDouble(_length); }
            set
            { SetProperty(ref _length, value); }
        }

        public double Width
        {
            get
            { return Convert.ToDouble(_width); }
            set
            { SetProperty(ref _width, value); }
        }
        /// <summary>
        /// 指定的行格式数据数据代入对象中。
        /// </summary>
        /// <param name="Line"></param>
        internal override void ReadLine(string Line)
        {
            string[] splited = Func.SplitLine(Line);
            // Tokens 0 and 1 are the inlet name and keyword, so length is token 2 and width token
            // 3. Extra tokens are ignored, and a shorter line throws.
            _length = Double.Parse(splited[2]);
            _width = Double.Parse(splited[3]);
        }
        /// <summary>
        /// 获取inp文本格式。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Format("{0, -16} {1, -8} {2, -8}", "SLOTTED", _length, _width);
        }
    }
}
