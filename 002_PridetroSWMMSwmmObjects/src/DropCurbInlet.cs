/*
 * Holds the length and height of a drop curb inlet, 0.6 and 0.15 by default. ReadLine fills both
 * from one inlet line, and ToString writes them back after the DROP_CURB keyword without the inlet
 * name, which Inlet puts in front.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 侧石落水口雨水口对象类。
    /// 属性：
    ///     Parent:父对象。
    ///     Name:主要用于标识。
    ///     Length: 侧石落水雨水口沿道路的长度（m）
    ///     Height: 侧石落水雨水口垂直于道路方向的宽度（m）
    /// </summary>
    public class DropCurbInlet : SwmmObj
    {
        private object _length = 0.6;
        private object _height = 0.15;

        public double Length
        {
            get
            { return Convert.ToDouble(_length); }
            set
            { SetProperty(ref _length, value); }
        }

        public double Height
        {
            get
            { return Convert.ToDouble(_height); }
            set
            { SetProperty(ref _height, value); }
        }

        /// <summary>
        /// 指定的行格式数据数据代入对象中。
        /// </summary>
        /// <param name="Line"></param>
        internal override void ReadLine(string Line)
        {
            string[] splited = Func.SplitLine(Line);
            // Tokens 0 and 1 are the inlet name and keyword, so length is token 2 and height token
            // 3. A shorter line throws, and extra tokens are ignored.
            _length = Double.Parse(splited[2]);
            _height = Double.Parse(splited[3]);
        }
        /// <summary>
        /// 获取inp文本格式。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Format("{0, -16} {1, -8} {2, -8}", "DROP_CURB", _length, _height);
        }
        
    }
}
