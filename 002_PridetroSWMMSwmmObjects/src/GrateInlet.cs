/*
 * Holds an on-grade grate inlet's length, width, grate type, open fraction and splash velocity.
 * ReadLine parses one line of the inlet section, and ToString writes the values back after the
 * GRATE keyword, leaving the inlet name to Inlet. The last two values take part in reading and
 * writing only through the optional tokens and the GENERIC type.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 篦子雨水口数据对象类。
    /// 属性：
    ///     Parent:父对象。
    ///     Name:主要用于标识
    ///     Type：头部定义雨水口的格式（GRATE、CURB等）
    ///     Length: 篦子雨水口沿道路的长度（m）
    ///     Width: 篦子雨水口垂直于道路方向的宽度（m）
    ///     OpenFrac: 当所有篦子被堵塞时（真实篦子孔口面积表达为篦子雨水口）打开面积占整个篦子面积的百分比。默认：0.8
    ///     SplashVel: 当水溅出，不能通过孔口时，路面水流的速度。默认：远低于凹槽底部的雨水口路面低处将蓄水池水进入雨水口，即SplashVel=0
    /// </summary>
    public class GrateInlet : SwmmObj
    {

        private object _type = "P_BAR-50";
        private object _length = 0.6;
        private object _width = 0.3;
        private object _openFrac = 0.8;
        private object _splashVel = (double)0;

        public string Type
        {
            get
            { return Convert.ToString(_type); }
            set
            { SetProperty(ref _type, value); }
        }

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

        public double OpenFrac
        {
            get
            { return Convert.ToDouble(_openFrac); }
            set
            { SetProperty(ref _openFrac, value); }
        }

        public double SplashVel
        {
            get
            { return Convert.ToDouble(_splashVel); }
            set
            { SetProperty(ref _splashVel, value); }
        }

        /// <summary>
        /// 指定的行格式数据数据代入对象中。
        /// </summary>
        /// <param name="Line"></param>
        internal override void ReadLine(string Line)
        {
            string[] splited = Func.SplitLine(Line);
            _length = Double.Parse(splited[2]);
            _width = Double.Parse(splited[3]);
            _type = splited[4];
            // Tokens 5 and 6 are read together, and only when the line has at least seven tokens.
            // Otherwise open fraction and splash velocity keep their current values, which start
            // at 0.8 and 0.
            if (splited.Length > 6)
            {
                _openFrac = Double.Parse(splited[5]);
                _splashVel = Double.Parse(splited[6]);
            }
        }
        /// <summary>
        /// 获取inp文本格式。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Only a GENERIC grate carries its own open fraction and splash velocity in the
            // output. For example, the defaults give GRATE, 0.6, 0.3 and P_BAR-50 with no further
            // columns.
            if (_type.ToString() == "GENERIC")
            {
                return string.Format("{0, -16} {1, -8} {2, -8} {3, -16} {4, -8} {5, -8}", "GRATE", _length, _width, _type, _openFrac, _splashVel);
            }
            else
            {
                return string.Format("{0, -16} {1, -8} {2, -8} {3, -16}", "GRATE", _length, _width, _type);
            }
        }
    }

}
