using System;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 侧石开孔雨水口对象类。
    /// 属性：
    ///     Parent:父对象
    ///     Name:主要用于标识。
    ///     ThroatAngle: 铅垂或倾斜的
    ///     Length: 侧石开孔沿道路的长度（m）
    ///     Height: 侧石开孔垂直于道路方向的宽度（m）
    /// </summary>
    public class CurbOpeningInlet : SwmmObj
    {
        private object _throatAngle = "VERTICAL";
        private object _length = 0.6;
        private object _height = 0.15;
        public string ThroatAngle
        {
            get
            { return Convert.ToString(_throatAngle); }
            set
            { SetProperty(ref _throatAngle, value); }
        }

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
            // Tokens 0 and 1 are the inlet name and CURB, so length is token 2, height token 3 and
            // the optional throat angle token 4; without it the angle keeps its default.
            _length = Double.Parse(splited[2]);
            _height = Double.Parse(splited[3]);
            if (splited.Length > 4)
                _throatAngle = splited[4];
        }
        /// <summary>
        /// 获取inp文本格式。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Keyword column is 16 wide, numbers 8 wide. The angle text follows in a 16-wide
            // column.
            return string.Format("{0, -16} {1, -8} {2, -8} {3, -16}", "CURB", _length, _height, _throatAngle);
        }
    }
}
