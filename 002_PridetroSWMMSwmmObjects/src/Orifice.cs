/*
 * Models an orifice link with its kind, offset, discharge coefficient, flap-gate flag and close
 * time. It reads these from one split line of eight tokens and writes them back in the same column
 * order. Properties convert the boxed fields on read and pass the property name to SetProperty on
 * write, while ReadLine assigns the fields directly.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 孔口对象
    /// </summary>
    public class Orifice : Link, IOrifice
    {
        /// <summary>
        /// 类型：底部、侧边
        /// </summary>
        public string Type
        {
            get { return Convert.ToString(_type); }
            set { SetProperty(ref _type, nameof(Type), value); }
        }

        /// <summary>
        /// 基于上游结点的偏移高度
        /// </summary>
        public double Offset
        {
            get { return Convert.ToDouble(_offset); }
            set { SetProperty(ref _offset, nameof(Offset), value); }
        }

        /// <summary>
        /// 排放系数
        /// </summary>
        public double DsCoef
        {
            get { return Convert.ToDouble(_dsCoef); }
            set { SetProperty(ref _dsCoef, nameof(DsCoef), value); }
        }

        /// <summary>
        /// 逆止阀
        /// </summary>
        public string FlapGate
        {
            get { return Convert.ToString(_flapGate); }
            set { SetProperty(ref _flapGate, nameof(FlapGate), value); }
        }

        /// <summary>
        /// 闸门关闭时间
        /// </summary>
        public double CloseTime
        {
            get { return Convert.ToDouble(_closeTime); }
            set { SetProperty(ref _closeTime, nameof(CloseTime), value); }
        }

        object _type = "SIDE";//类型：底部、侧边
        object _offset = 0d;//基于上游结点的偏移高度
        object _dsCoef = 0.65d;//排放系数
        object _flapGate = "NO";//逆止阀
        object _closeTime = 0d;//闸门关闭时间

        /// <summary>
        ///获取本对象的表达
        /// </summary>
        public override string ToString()
        {
            string result = "";

            // A blank or whitespace-only description writes no description line, so the result
            // starts with the name.
            if (_descrip.ToString().Trim() != "")
            {
                result = StdStrForDescription(_descrip.ToString()) + "\r\n";
            }

            // The name, both nodes, the type and the flap gate are padded to 16 characters, and
            // the offset and coefficient to 8. The close time is unpadded, and every column is
            // followed by a single space except the last.
            return result + _name.PadRight(16) + " " + _fromNode.ToString().PadRight(16) + " " + _toNode.ToString().PadRight(16) + " " + _type.ToString().PadRight(16) + " " + _offset.ToString().PadRight(8) + " " + _dsCoef.ToString().PadRight(8) + " " + _flapGate.ToString().PadRight(16) + " " + _closeTime.ToString();
        }

        internal override void ReadLine(string Line)
        {
            // Tokens are taken by position, so a line needs at least eight. Fewer throws on the
            // missing index. A non-numeric offset, coefficient or close time throws from
            // double.Parse after the name, nodes and type have already been assigned.
            string[] strs = Func.SplitLine(Line);

            _name = strs[0];
            _fromNode = strs[1];
            _toNode = strs[2];
            _type = strs[3];
            _offset = double.Parse(strs[4]);
            _dsCoef = double.Parse(strs[5]);
            _flapGate = strs[6];
            _closeTime = double.Parse(strs[7]);
        }
    }
}
